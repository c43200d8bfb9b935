/*
 * Enumerates metadata objects from in-memory lists of object name strings. Callers fill
 * UserObjects, SystemObjects or AllObjects before Init. Init merges the user and system names into
 * AllObjects without duplicates and then completes whichever of the two lists is empty. NextRecord
 * walks AllObjects by index, and the overrides parse and classify the name at the current
 * position.
 */
using System.Collections;

namespace CyviNix.SyveVio
{
    public class MetadataObjectsFetcherFromStringLists : BaseMetadataObjectsFetcher
    {
        /// <summary>
        /// Starts at -1, so the first NextRecord moves to index 0 of AllObjects.
        /// </summary>
        private int _currRecord = -1;

        private ArrayList _userObjects;
        private ArrayList _systemObjects;
        private ArrayList _allObjects;
        
        public ArrayList UserObjects
        {
            get { return this._userObjects; }
        }

        public ArrayList SystemObjects
        {
            get { return this._systemObjects; }
        }

        public ArrayList AllObjects
        {
            get { return this._allObjects; }
        }
        
        public MetadataObjectsFetcherFromStringLists(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
            _userObjects = new ArrayList();
            _systemObjects = new ArrayList();
            _allObjects = new ArrayList();
        }

        /// <summary>
        /// Merges user names, then system names, into AllObjects, skipping entries already present.
        /// An empty list then receives every merged name absent from the other list, which only
        /// adds names placed directly in AllObjects. Example: with AllObjects ["x"], UserObjects
        /// ["a"] and SystemObjects empty, AllObjects becomes ["x","a"] and SystemObjects becomes
        /// ["x"].
        /// </summary>
        public override void Init()
        {
            for (int i = 0; i < UserObjects.Count; i++)
                {
                    string s = (string) UserObjects[i];
                    if (this.AllObjects.IndexOf(s) == -1)
                        this.AllObjects.Add(s);
                }
                for (int i = 0; i < SystemObjects.Count; i++)
                {
                    string s = (string)SystemObjects[i];
                    if (this.AllObjects.IndexOf(s) == -1)
                        this.AllObjects.Add(s);
                }

                if (UserObjects.Count == 0)
                for (int i = 0; i < AllObjects.Count; i++)
                {
                    string s = (string) AllObjects[i];
                    if (this.SystemObjects.IndexOf(s) == -1)
                        this.UserObjects.Add(s);
                }
			if (SystemObjects.Count == 0)
				for (int i = 0; i < AllObjects.Count; i++)
				{
					string s = (string) AllObjects[i];
					if (this.UserObjects.IndexOf(s) == -1)
						this.SystemObjects.Add(s);
				}
        }

        protected override bool CalcSystemFlag()
        {
            // A name is system when it is absent from UserObjects; ArrayList.IndexOf compares with
            // Equals, so the string match is exact and case-sensitive.
            return UserObjects.IndexOf(AllObjects[_currRecord]) == -1;
        }

        protected override void CalcObjectName(AstTokenIdentifier schema, AstTokenIdentifier name)
        {
            // Throws a localized AstException when the string cannot be parsed. Part 1 goes to the
            // schema only when it exists, and part 0 goes to the name.
            SQLQualifiedName qn = SQLContext.ParseQualifiedName((string)AllObjects[_currRecord]);
            if (qn != null)
            {
                if (qn.Count > 1)
                    schema.Assign(qn[1]);
            }
			else 
				throw new AstException(Helpers.Localizer.GetString("strBadObjectName", Helpers.strBadObjectName));

            if (qn.Count > 0)
                name.Assign(qn[0]);
        }

        protected override bool NextRecord()
        {
            // Advances only while a next element exists, so _currRecord never passes the last
            // index.
            if ((_currRecord < (AllObjects.Count - 1)))
            {
                _currRecord++;
                return true;
            }
            else
                return false;
        }
}
}
