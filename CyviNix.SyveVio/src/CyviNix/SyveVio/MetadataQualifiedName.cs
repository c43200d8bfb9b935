using System.Collections.Generic;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Provides storage for qualified name parts. 
    /// </summary>
    public class MetadataQualifiedName : BatchUpdatableBase, IList<MetadataQualifiedNamePart>
    {
        private readonly List<MetadataQualifiedNamePart> _names;

        /// <summary>
        /// Gets name part count
        /// </summary>
        public int Count
        {
            get
            {
                return _names.Count;
            }
        }

        /// <summary>
        /// Always returns false
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// Gets or sets qualified name part by its index
        /// </summary>
        /// <param name="index">Zero-based index of <see cref="MetadataQualifiedNamePart"/></param>
        /// <returns><see cref="MetadataQualifiedNamePart"/></returns>
        public MetadataQualifiedNamePart this[int index]
        {
            get
            {
                return _names[index];
            }
            set
            {
                SetItem(index, value);
            }
        }


        /// <summary>
        /// Creates instance of MetadataQualifiedName object
        /// </summary>
        public MetadataQualifiedName()
        {
            _names = new List<MetadataQualifiedNamePart>();
        }

        /// <summary>
        /// Creates instance of MetadataQualifiedName object
        /// </summary>
        /// <param name="name">Qualified name to split into parts and insert into current <see cref="MetadataQualifiedName"/></param>
        public MetadataQualifiedName(string name)
            : this()
        {
            Add(name);
        }

        /// <summary>
        /// Creates instance of MetadataQualifiedName object
        /// </summary>
        /// <param name="names"><see cref="IEnumerable{MetadataQualifiedNamePart}"/> of qualified name parts</param>
        public MetadataQualifiedName(IEnumerable<MetadataQualifiedNamePart> names)
        {
            _names = new List<MetadataQualifiedNamePart>(names);
        }

        /// <summary>
        /// Creates instance of MetadataQualifiedName object
        /// </summary>
        /// <param name="names"><see cref="IEnumerable{String}"/> of qualified name parts query</param>
        public MetadataQualifiedName(IEnumerable<string> names)
            : this()
        {
            using (GetUpdateRegion())
                foreach (var name in names)
                    Add(name);
        }

        /// <summary>
        /// Creates instance of MetadataQualifiedName object
        /// </summary>
        /// <param name="entities"><see cref="IEnumerable{MetadataItem}"/> to get names for qualified name parts</param>
        /// <param name="useAltNames">Determine whatever to use alternative names</param>
        public MetadataQualifiedName(IEnumerable<MetadataItem> entities, bool useAltNames)
            : this()
        {
            using (GetUpdateRegion())
                foreach (var entity in entities)
                    Add(entity, useAltNames);
        }

        /// <summary>
        /// Add range of <see cref="MetadataQualifiedNamePart"/> instances to end of current <see cref="MetadataQualifiedName"/>
        /// </summary>
        /// <param name="source"><see cref="IEnumerable{MetadataQualifiedNamePart}"/> of <see cref="MetadataQualifiedNamePart"/>, to add to <see cref="MetadataQualifiedName"/></param>
        public void Assign(IEnumerable<MetadataQualifiedNamePart> source)
        {
            using (GetUpdateRegion())
            {
                Clear();
                _names.AddRange(source);
                NotifyUpdated();
            }
        }

        private void SetItem(int index, MetadataQualifiedNamePart item)
        {
            using (GetUpdateRegion())
            {
                _names[index] = item;
                NotifyUpdated();
            }
        }

        /// <summary>
        /// Determine whatever <see cref="MetadataQualifiedName"/> is null or empty
        /// </summary>
        /// <param name="name"><see cref="MetadataQualifiedName"/> to test</param>
        /// <returns>Returns <c>true</c> if reference is null, or contains no names, otherwise <c>false</c></returns>
        public static bool IsNullOrEmpty(MetadataQualifiedName name)
        {
            return name == null || name.Count == 0;
        }

        /// <summary>
        /// Add <see cref="MetadataQualifiedNamePart"/> to <see cref="MetadataQualifiedName"/> specifying part's name
        /// </summary>
        /// <param name="name">Qualified name part name</param>
        public void Add(string name)
        {
            Add(new MetadataQualifiedNamePart(name));
        }

        /// <summary>
        /// Add <see cref="MetadataQualifiedNamePart"/> to <see cref="MetadataQualifiedName"/> specifying part's name and type
        /// </summary>
        /// <param name="name">Qualified name part name</param>
        /// <param name="type">Qualified name part type</param>
        public void Add(string name, MetadataType type)
        {
            Add(new MetadataQualifiedNamePart(name, type));
        }

        /// <summary>
        /// Add <see cref="MetadataQualifiedNamePart"/> to <see cref="MetadataQualifiedName"/> based on <see cref="MetadataItem"/>.
        /// </summary>
        /// <param name="item"><see cref="MetadataItem"/> to get name for qualified name part</param>
        /// <param name="useAltNames">Determine whatever to use alternative name</param>
        public void Add(MetadataItem item, bool useAltNames)
        {
            Add(new MetadataQualifiedNamePart(item, useAltNames));
        }

        /// <summary>
        /// Add <see cref="MetadataQualifiedNamePart"/> to <see cref="MetadataQualifiedName"/>
        /// </summary>
        /// <param name="item">Qualified name part to add to current <see cref="MetadataQualifiedName"/> instance</param>
        public void Add(MetadataQualifiedNamePart item)
        {
            using (GetUpdateRegion())
            {
                _names.Add(item);
                NotifyUpdated();
            }
        }

        /// <summary>
        /// Gets <see cref="IEnumerator{MetadataQualifiedNamePart}"/> for collection <see cref="MetadataQualifiedNamePart"/>
        /// </summary>
        /// <returns><see cref="IEnumerator{MetadataQualifiedNamePart}"/> for collection <see cref="MetadataQualifiedNamePart"/></returns>
       public IEnumerator<MetadataQualifiedNamePart> GetEnumerator()
        {
            return _names.GetEnumerator();
        }

       System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
       {
           return GetEnumerator();
       }

        /// <summary>
       /// Remove all <see cref="MetadataQualifiedNamePart"/> from current <see cref="MetadataQualifiedName"/> instance
        /// </summary>
        public void Clear()
        {
            using (GetUpdateRegion())
            {
                _names.Clear();
                NotifyUpdated();
            }
        }

        /// <summary>
        /// Determine whether a <see cref="MetadataQualifiedNamePart"/> is in the current <see cref="MetadataQualifiedName"/>
        /// </summary>
        /// <param name="item">Qualifed name part to find</param>
        /// <returns>Returns <c>true</c> if <see cref="MetadataQualifiedNamePart"/> is contained current <see cref="MetadataQualifiedName"/>, otherwise <c>false</c></returns>
        public bool Contains(MetadataQualifiedNamePart item)
        {
            return _names.Contains(item);
        }

        /// <summary>
        /// Copies the entire <see cref="MetadataQualifiedName"/> to a compatible one-dimensional <see cref="System.Array"/>.
        /// </summary>
        /// <param name="array">Array with type <see cref="MetadataQualifiedNamePart"/> of each element to copy to</param>
        /// <param name="arrayIndex">Zero-based index of array to copy to</param>
        public void CopyTo(MetadataQualifiedNamePart[] array, int arrayIndex)
        {
            _names.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Remove <see cref="MetadataQualifiedNamePart"/> from current <see cref="MetadataQualifiedName"/>
        /// </summary>
        /// <param name="item">Qualified name part to remove</param>
        /// <returns>Return <c>true</c> if item has been successfully removed</returns>
        public bool Remove(MetadataQualifiedNamePart item)
        {
            using (GetUpdateRegion())
            {
                bool result = _names.Remove(item);
                NotifyUpdated();
                return result;
            }
        }

        /// <summary>
        /// Determines the index of a specific <see cref="MetadataQualifiedNamePart"/> in the <see cref="MetadataQualifiedName"/>
        /// </summary>
        /// <param name="item">The <see cref="MetadataQualifiedNamePart"/> to find index of</param>
        /// <returns>Zero-based index of <see cref="MetadataQualifiedNamePart"/>; otherwise -1</returns>
        public int IndexOf(MetadataQualifiedNamePart item)
        {
            return _names.IndexOf(item);
        }

        /// <summary>
        /// Inserts an <see cref="MetadataQualifiedNamePart"/> to the <see cref="MetadataQualifiedName"/> at the specified index.
        /// </summary>
        /// <param name="index">Zero-based inserting point</param>
        /// <param name="item"><see cref="MetadataQualifiedNamePart"/> to insert</param>
        public void Insert(int index, MetadataQualifiedNamePart item)
        {
            using (GetUpdateRegion())
            {
                _names.Insert(index, item);
                NotifyUpdated();
            }
        }

        /// <summary>
        /// Removes the <see cref="MetadataQualifiedNamePart"/> at the specified index.
        /// </summary>
        /// <param name="index">Zero-based index of <see cref="MetadataQualifiedNamePart"/> to remove</param>
        public void RemoveAt(int index)
        {
            using (GetUpdateRegion())
            {
                _names.RemoveAt(index);
                NotifyUpdated();
            }
        }

        /// <summary>
        /// Parses simple qualified SQL identifier to parts) in current QualifiedName instance
        /// </summary>
        /// <param name="sqlContext">Parent SQL context</param>
        /// <param name="value">Simple qualified SQL identifier to parse</param>
        public void Parse(BaseSQLContext sqlContext, string value)
        {
            using (SQLQualifiedName sqname = sqlContext.ParseQualifiedNameQuoteIfNeed(value))
            using (MetadataQualifiedName mqname = sqlContext.SyntaxProvider.GetMetadataQualifiedNameFromSQLQualifiedName(sqname))
            {
                Assign(mqname);
            }
        }
    }
}
