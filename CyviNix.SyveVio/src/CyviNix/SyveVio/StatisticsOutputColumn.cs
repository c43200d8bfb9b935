using System;
using System.Collections.Generic;
using System.Data;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Contains statistics information on a query's output column. 
    /// </summary>
    public class StatisticsOutputColumn
    {
        #region Variables

        private readonly QueryColumnListItem m_queryColumnListItem;
        private readonly string m_expression;
        private readonly string m_columnAlias;
        private readonly string m_fieldName;
        private readonly string m_objectAlias;
        private readonly string m_objectName;
        private readonly MetadataField m_metadataField;
        private readonly MetadataObject m_metadataObject;
        private readonly DataSource m_dataSource;
        private readonly DataSource m_originDataSource;
        private readonly MetadataField m_originMetadataField;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the source to which an output column is associated.
        /// </summary>
        public QueryColumnListItem QueryColumnListItem
        {
            get { return m_queryColumnListItem; }
        }
        
        /// <summary>
        /// Gets an output column expression.
        /// </summary>
        public string Expression
        {
            get { return m_expression; }
        }

        /// <summary>
        /// Gets an output column column alias if any, otherwise empty string.
        /// </summary>
        public string ColumnAlias
        {
            get { return m_columnAlias; }
        }

        /// <summary>
        /// Gets an output column EffectiveColumnName.
        /// </summary>
        public string ColumnName
        {
            get
            {
                if (String.IsNullOrEmpty(ColumnAlias))
                    return FieldName;
                else
                    return ColumnAlias;
            }
        }

        /// <summary>
        /// Gets an output column field name if any, otherwise empty string.
        /// </summary>
        public string FieldName
        {
            get { return m_fieldName; }
        }

        /// <summary>
        /// Gets an output column object alias if any, otherwise empty string.
        /// </summary>
        public string ObjectAlias
        {
            get { return m_objectAlias; }
        }

        /// <summary>
        /// Gets an output column object name if any, otherwise empty string.
        /// </summary>
        public string ObjectName
        {
            get { return m_objectName; }
        }

        /// <summary>
        /// Gets output column database type.
        /// </summary>
        public DbType FieldType
        {
            get
            {
                if (m_metadataField != null)
                    return m_metadataField.FieldType;

                if (m_queryColumnListItem != null)
                {
                    if (m_queryColumnListItem.Expression is SQLExpressionItem)
                        return ((SQLExpressionItem)(m_queryColumnListItem.Expression)).DataType;
                }

                return DbType.Object;
            }
        }

        /// <summary>
        /// Gets output column database type name.
        /// </summary>
        public string FieldTypeName
        {
            get
            {
                if (m_metadataField != null)
                    return m_metadataField.FieldTypeName;
 
                if (m_queryColumnListItem != null)
                {
                    if (m_queryColumnListItem.Expression is SQLExpressionItem)
                        return ((SQLExpressionItem)(m_queryColumnListItem.Expression)).DataTypeName;
                }

                return String.Empty;
            }
        }

        /// <summary>
        /// Gets output column medatada if any, otherwise null.
        /// </summary>
        public MetadataField MetadataField
        {
            get { return m_metadataField; }
        }

        /// <summary>
        /// Gets output column medatada object if any, otherwise null.
        /// </summary>
        public MetadataObject MetadataObject
        {
            get { return m_metadataObject; }
        }

        /// <summary>
        /// Gets output column datasource object if any, otherwise null.
        /// </summary>
        public DataSource DataSource
        {
            get { return m_dataSource; }
        }

        /// <summary>
        /// Gets output column object name in query.
        /// </summary>
        public string ObjectNameInQuery
        {
            get
            {
                if (DataSource != null)
                    return DataSource.NameInQuery;

                return !String.IsNullOrEmpty(ObjectAlias) ? ObjectAlias : ObjectName;
            }
        }

        /// <summary>
        /// Gets an output column datasource object if any, otherwise null. This is the reference to real datasource to which object belongs.
        /// </summary>
        public DataSource OriginDataSource
        {
            get { return m_originDataSource; }
        }

        /// <summary>
        /// Gets an output column medatada field if any, otherwise null. This is the reference to real metadata field.
        /// </summary>
        public MetadataField OriginMetadataField
        {
            get { return m_originMetadataField; }
        }

        /// <summary>
        /// Gets an output column medatada object if any, otherwise null. This is the reference to real metadata object.
        /// </summary>
        public MetadataObject OriginMetadataObject
        {
            get
            {
                return OriginDataSource != null ? OriginDataSource.MetadataObject : null;
            }
        }

        #endregion

        #region Ctors

        public StatisticsOutputColumn(QueryColumnListItem queryColumnListItem, string expression, string columnAlias, string fieldName, string objectAlias, string objectName, MetadataField metadataField, MetadataObject metadataObject, DataSource dataSource)
        {
            m_queryColumnListItem = queryColumnListItem;
            m_expression = expression;
            m_columnAlias = columnAlias;
            m_fieldName = fieldName;
            m_objectAlias = objectAlias;
            m_objectName = objectName;
            m_metadataField = metadataField;
            m_metadataObject = metadataObject;
            m_dataSource = dataSource;

            var pair = GetRealMetadataInfo();

            m_originDataSource = pair.Key;
            m_originMetadataField = pair.Value;
        }
        #endregion

        private KeyValuePair<DataSource, MetadataField> GetRealMetadataInfo()
        {
            if (DataSource != null && DataSource.MetadataObject != null)
                return new KeyValuePair<DataSource, MetadataField>(DataSource, MetadataField);

            SubQuery subQuery = null;

            if (DataSource is DataSourceQuery &&
                ((DataSourceQuery)DataSource).Query != null &&
                    MetadataField != null)
            {
                subQuery = ((DataSourceQuery)DataSource).Query;
            }

            if (DataSource is DataSourceObject &&
                ((DataSourceObject)DataSource).SubQueryCTE != null &&
                    MetadataField != null)
            {
                subQuery = ((DataSourceObject)DataSource).SubQueryCTE;
            }

            if (subQuery != null)
            {
                foreach (var outputColumn in subQuery.Statistics.OutputColumns)
                {
                    if (outputColumn.ColumnName == MetadataField.Name)
                        return new KeyValuePair<DataSource,MetadataField>(outputColumn.OriginDataSource, outputColumn.OriginMetadataField);
                }
            }

            return new KeyValuePair<DataSource, MetadataField>(null, null);
        }
    }
}
