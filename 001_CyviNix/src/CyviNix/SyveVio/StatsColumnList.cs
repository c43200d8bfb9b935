/*
 * Holds an ordered list of StatsColumn entries that all share one BaseSyntaxProvider. Each entry
 * is identified by MetadataObject/MetadataField references or by qualified names. FindColumn
 * chooses its matching rule from which references are null. AddColumnIfNotExists uses it to avoid
 * duplicates and reports 1 or 0, and AddColumns sums those results to count how many entries a
 * merge appended. Assign rebuilds the list from another list's entry data and then adopts that
 * list's provider.
 */
using System.Windows.Forms;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
    public class StatsColumnList
    {
        public readonly List<StatsColumn> Items;
        BaseSyntaxProvider fSyntaxProvider;

        public BaseSyntaxProvider SyntaxProvider
        {
            get { return fSyntaxProvider; }
            set { SetSyntaxProvider(value); }
        }

        #region TStatsColumnList

        #region PropertyAccess

        #region Count

        public int Count { get { return getCount(); } }

        int getCount()
        {
            return Items.Count;
        }
        #endregion

        #region Items0
        public StatsColumn this[int index]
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

        public StatsColumnList(BaseSyntaxProvider ASyntaxProvider)
        {
            fSyntaxProvider = ASyntaxProvider;
            Items = new List<StatsColumn>();
        }
        #endregion

        #region SetSyntaxProvider
        /// <summary>
        /// Stores the provider and then copies it into every existing column, so old entries and
        /// those later made by AddColumn use the same provider.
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
            if (ASource is StatsColumnList)
            {
                // Columns are recreated from the source's four identifying values rather than
                // shared. They are built with this list's current provider, and the SyntaxProvider
                // setter below then switches them to the source's provider.
                Clear();
                for (int i = 0; i < ((StatsColumnList)ASource).Count; i++)
                {
                    StatsColumn c = ((StatsColumnList)ASource)[i];
                    AddColumn(c.MetadataObject, c.ObjectName, c.MetadataField, c.Name);
                }
                SyntaxProvider = ((StatsColumnList)ASource).SyntaxProvider;
            }
        }
        #endregion

        #region FindColumn
        public StatsColumn FindColumn(MetadataObject AMetadataObject, SQLQualifiedName AObjectName, MetadataField AMetadataField, SQLQualifiedName AName)
        {
            StatsColumn column;

            // References take priority over names. With both a MetadataObject and a MetadataField,
            // both are matched by reference. With only the object, it is matched by reference and
            // the column name by the provider's rules. With only the field, the object name is
            // matched by rules and the field by reference. With neither, both names are compared
            // by rules. The first match in list order is returned; otherwise the result is null.
            if (AMetadataObject != null)
            {
                if (AMetadataField != null)
                {
                    for (int i = 0; i < Count; i++)
                    {
                        column = Items[i];
                        if (ReferenceEquals(column.MetadataObject, AMetadataObject) && ReferenceEquals(column.MetadataField, AMetadataField))
                        {
                            return column;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < Count; i++)
                    {
                        column = Items[i];
                        if (ReferenceEquals(column.MetadataObject, AMetadataObject) && SyntaxProvider.IsQualifiedNamesEqual(column.Name, AName))
                        {
                            return column;
                        }
                    }
                }
            }
            else if (AMetadataField != null)
            {
                for (int i = 0; i < Count; i++)
                {
                    column = Items[i];
                    if (SyntaxProvider.IsQualifiedNamesEqual(column.ObjectName, AObjectName) && ReferenceEquals(column.MetadataField, AMetadataField))
                    {
                        return column;
                    }
                }
            }
            else
            {
                for (int i = 0; i < Count; i++)
                {
                    column = Items[i];
                    if (SyntaxProvider.IsQualifiedNamesEqual(column.ObjectName, AObjectName) && SyntaxProvider.IsQualifiedNamesEqual(column.Name, AName))
                    {
                        return column;
                    }
                }
            }
            column = null;
            return column;

        }
        #endregion

        #region AddColumn
        public StatsColumn AddColumn(MetadataObject AMetadataObject, SQLQualifiedName AObjectName, MetadataField AMetadataField, SQLQualifiedName AName)
        {
            StatsColumn result = new StatsColumn(SyntaxProvider, AMetadataObject, AObjectName, AMetadataField, AName);
            Items.Add(result);
            return result;
        }

        /// <summary>
        /// Returns 1 when a new column was appended and 0 when FindColumn already found one, so
        /// callers can add the results up.
        /// </summary>
        public int AddColumnIfNotExists(MetadataObject AMetadataObject, SQLQualifiedName AObjectName, MetadataField AMetadataField, SQLQualifiedName AName)
        {
            if (FindColumn(AMetadataObject, AObjectName, AMetadataField, AName) == null)
            {
                AddColumn(AMetadataObject, AObjectName, AMetadataField, AName);
                return 1;
            }
            else
                return 0;
        }

        /// <summary>
        /// Example: merging a source of three columns, one of which already matches here, appends
        /// two columns and returns 2; the source list is left unchanged.
        /// </summary>
        public int AddColumns(StatsColumnList AStatsColumns)
        {
            int result = 0;
            for (int i = 0; i < AStatsColumns.Count; i++)
            {
                StatsColumn c = AStatsColumns[i];
                result += AddColumnIfNotExists(c.MetadataObject, c.ObjectName, c.MetadataField, c.Name);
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
