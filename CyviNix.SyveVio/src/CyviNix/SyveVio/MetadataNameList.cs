using System;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Provides collection of metadata names with look-up of names
    /// </summary>
    public class MetadataNameList : UpdatableStringList
    {
        private BaseSQLContext _sqlContext;

        /// <summary>
        /// Parent <see cref="BaseSQLContext"/>
        /// </summary>
        public BaseSQLContext SQLContext
        {
            get
            {
                return _sqlContext;
            }
        }

        /// <summary>
        /// Creates MetadataNameList instance
        /// </summary>
        /// <param name="sqlContext">Parent SQLContext</param>
        public MetadataNameList(BaseSQLContext sqlContext)
            : base()
        {
            _sqlContext = sqlContext;
        }

        /// <summary>
        /// Compare current metadata names list with other
        /// </summary>
        /// <param name="right">Metadata name list to compare</param>
        /// <returns>less than zero if the current metadata names list precedes right; greater than zero if the current names list follows right; and zero if the two are identical</returns>
        public int Compare(MetadataNameList right)
        {
            int count = Math.Min(Count, right.Count);

            for (int j = 0; j < count; j++)
            {
                int cmp = SQLContext.SyntaxProvider.CompareNames(this[j], right[j]);
                if (cmp != 0)
                    return cmp;
            }

            if (Count > right.Count)
                return 1;
            if (Count == right.Count)
                return 0;

            return -1;
        }

        public int FindIndex(string name)
        {
            for (int i = 0; i < Count; i++)
                if (SQLContext.SyntaxProvider.CompareNames(this[i], name) == 0)
                    return i;
                
            return -1;
        }

        public bool Find(string name)
        {
            return FindIndex(name) != -1;
        }
    }
}
