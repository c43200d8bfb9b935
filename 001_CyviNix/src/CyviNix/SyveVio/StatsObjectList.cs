/*
 * Holds an ordered list of StatsObject entries that share one BaseSyntaxProvider, and merges
 * entries without duplicates. FindObject matches by MetadataObject reference or, when that is
 * null, by qualified name. AddObjectIfNotExists and AddObjects build on it and return how many
 * entries were appended. Assign rebuilds the list from another list and then takes over its
 * provider.
 */
using System.Windows.Forms;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
    public class StatsObjectList
    {
        public readonly List<StatsObject> Items;
        BaseSyntaxProvider fSyntaxProvider;

        public BaseSyntaxProvider SyntaxProvider
        {
            get { return fSyntaxProvider; }
            set { SetSyntaxProvider(value); }
        }

        #region TStatsObjectList

        #region PropertyAccess

        #region Count

        public int Count { get { return getCount(); } }

        int getCount()
        {
            return Items.Count;
        }
        #endregion

        #region Items0
        public StatsObject this[int index]
        {
            get
            {
                return Items[index];
            }
        }
        #endregion
        #endregion

        #region Methods

        #region Create

        public StatsObjectList(BaseSyntaxProvider ASyntaxProvider)
        {
            fSyntaxProvider = ASyntaxProvider;
            Items = new List<StatsObject>();
        }
        #endregion

        #region FindObject
        /// <summary>
        /// With a MetadataObject, only reference equality counts and AName is ignored. Without one,
        /// only entries that also lack a MetadataObject are compared by name, so a name-only lookup
        /// never matches an entry backed by metadata.
        /// </summary>
        StatsObject FindObject(MetadataObject AMetadataObject, SQLQualifiedName AName)
        {
            StatsObject result;

            if (AMetadataObject != null)
            {
                for (int i = 0; i < Count; i++)
                {
                    result = Items[i];
                    if (ReferenceEquals(result.MetadataObject, AMetadataObject))
                        return result;
                }
                result = null;
            }
            else
            {
                for (int i = 0; i < Count; i++)
                {
                    result = Items[i];
                    if ((result.MetadataObject == null) && (SyntaxProvider.IsQualifiedNamesEqual(result.Name, AName)))
                        return result;
                }
                result = null;

            }
            return result;
        }
        #endregion

        #region SetSyntaxProvider
        /// <summary>
        /// Existing entries get the new provider too, so every entry stays on the list's provider.
        /// </summary>
        void SetSyntaxProvider(BaseSyntaxProvider ASyntaxProvider)
        {
            fSyntaxProvider = ASyntaxProvider;
            for (int i = 0; i < Count; i++)
            {
                Items[i].SyntaxProvider = SyntaxProvider;
            }
        }
        #endregion

        #region Assign

        public void Assign(object ASource)
        {
            if (ASource is StatsObjectList)
            {
                // Entries are rebuilt from each source entry's object and name with this list's
                // provider, and the provider setter below then replaces it on all of them.
                Clear();
                for (int i = 0; i < ((StatsObjectList)ASource).Count; i++)
                {
                    StatsObject o = ((StatsObjectList)ASource)[i];
                    AddObject(o.MetadataObject, o.Name);
                }
                SyntaxProvider = ((StatsObjectList)ASource).SyntaxProvider;
            }
        }
        #endregion

        #region AddObject
        public StatsObject AddObject(MetadataObject AMetadataObject, SQLQualifiedName AName)
        {
            StatsObject result = new StatsObject(SyntaxProvider, AMetadataObject, AName);
            Items.Add(result);
            return result;
        }


        /// <summary>
        /// Returns 1 if a new entry was appended and 0 if FindObject found a match.
        /// </summary>
        public int AddObjectIfNotExists(MetadataObject AMetadataObject, SQLQualifiedName AName)
        {
            if (FindObject(AMetadataObject, AName) == null)
            {
                AddObject(AMetadataObject, AName);
                return 1;
            }
            else
                return 0;
        }

        /// <summary>
        /// Adds up the 0 or 1 results. For example, a source with entries A and B, where B already
        /// exists here, appends only A and returns 1.
        /// </summary>
        public int AddObjects(StatsObjectList AStatsObjects)
        {
            int result = 0;
            for (int i = 0; i < AStatsObjects.Count; i++)
            {
                StatsObject so = AStatsObjects[i];
                result += AddObjectIfNotExists(so.MetadataObject, so.Name);
            }
            return result;
        }
        #endregion

        #region Clear
        public void Clear()
        {
            Items.Clear();
        }
        #endregion

        #endregion 

        #endregion
    }
}
