/*
 * Fills the field list of an Oracle table or view in one of two ways. The cached way keeps a
 * per-schema DataTable of columns in the shared serverProps dictionary. It fills that table
 * through LoadSchemaTable when the key is absent, then filters its rows down to one object. The
 * query way builds a catalog query over ALL_TAB_COLUMNS and runs it for each object. Both build an
 * "@" server suffix when the object sits behind a server, hand the column names to a fetcher that
 * creates the fields, and always return true.
 */
using System;
using System.Runtime.CompilerServices;

namespace CyviNix.SyveVio
{
    using System.Collections.Generic;
    using System.Data;

    public static partial class LoadMetadataHelpers
    {
        /// <summary>
        /// Reads columns from a DataTable held in serverProps, and runs the schema-wide load only
        /// when the cache key is missing.
        /// </summary>
        public static bool LoadFieldsOracleCache(MetadataList fields, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            MetadataNamespace server = fields.Parent.Server;
            string serverPrefix = string.Empty;
            if (server != null)
            {
                // The suffix is appended to catalog names. For example, a server whose SQL name is
                // LINK1 gives "@LINK1".
                serverPrefix = "@" + server.GetNameSQL(server.SQLContext.SQLBuilderExpressionForServer);
            }
            MetadataNamespace schema = fields.Parent.Schema;
            // With no schema, the syntax provider's empty-schema name is used to build the cache
            // key.
            string schemaName = (schema != null) ? schema.Name : fields.SQLContext.SyntaxProvider.GetEmptySchemaName();
            string objectName = fields.Parent.Object.Name;
            // Example: schema HR with server LINK1 gives the key "HR@LINK1\FIELD". Without a
            // server the key is "HR\FIELD".
            string cacheKey = (schemaName + serverPrefix) + @"\FIELD";
            if (!serverProps.ContainsKey(cacheKey))
            {
                LoadSchemaTable(fields.SQLContext, fields, serverPrefix, schemaName, loadingOptions, serverProps);
            }
            // Single quotes in the object name are doubled so the RowFilter literal stays closed:
            // O'NEIL becomes 'O''NEIL'. A null name filters on the empty string.
            DataView view = new DataView((DataTable)serverProps[cacheKey]) {
                RowFilter = "object_name = '" + (objectName ?? string.Empty).Replace("'", "''") + "'"
            };
            // ToTable copies only the filtered rows into a new table for the fetcher. The nullable
            // column is matched against "Y", and DBNull in PrimaryKey is the non-primary value.
            new MetadataFieldsFetcherFromDatatable(fields.SQLContext) { 
                Datatable = view.ToTable(), NameFieldName = "column_name", ServerTypeFieldName = "data_type", SizeFieldName = "data_length", PrecisionFieldName = "data_precision", ScaleFieldName = "data_scale", DefaultValueFieldName = "DATA_DEFAULT", NullableFieldName = "nullable", NullableValue = "Y", PrimaryFieldName = "PrimaryKey", NonPrimaryValue = DBNull.Value, 
                DescriptionFieldName = "COMMENTS"
            }.LoadFields(fields);
            return true;
        }

        /// <summary>
        /// Queries the catalog on every call. Only the privilege check is kept in serverProps,
        /// under "CalcServerProps".
        /// </summary>
        public static bool LoadFieldsOracleQuery(MetadataList fields, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            MetadataNamespace server = fields.Parent.Server;
            string serverPrefix = string.Empty;
            if (server != null)
            {
                serverPrefix = "@" + server.GetNameSQL(server.SQLContext.SQLBuilderExpressionForServer);
            }
            MetadataNamespace schema = fields.Parent.Schema;
            string schemaName = (schema != null) ? schema.Name : fields.SQLContext.SyntaxProvider.GetEmptySchemaName();
            string objectName = fields.Parent.Object.Name;
            MetadataFieldsFetcherFromQuery fetcher = new MetadataFieldsFetcherFromQuery(fields.SQLContext);
            if (!serverProps.ContainsKey("CalcServerProps"))
            {
                serverProps.Add("CalcServerProps", CalcserverPropsOracleIsDba(fields.SQLContext));
            }
            bool isDba = (bool) serverProps["CalcServerProps"];
            // The first form is used when the check passed. It counts, for each column, the
            // unique-index and primary-key entries under SYS that name it. The second form takes
            // PrimaryKey from a count over USER_TAB_COLUMNS. {0} is the server suffix, {1} the
            // owner and {2} the table, each with quotes doubled.
            fetcher.Query = string.Format(isDba ? "SELECT \r\n       COLUMN_NAME, DATA_TYPE, DATA_LENGTH, DATA_PRECISION, DATA_SCALE, NULLABLE, DATA_DEFAULT, \r\n       (SELECT COUNT(1) \r\n          FROM (SELECT ai.TABLE_OWNER AS OWNER, ai.TABLE_NAME AS TABLE_NAME, ic.COLUMN_NAME AS COLUMN_NAME \r\n                  FROM  SYS.ALL_IND_COLUMNS{0} ic \r\n                        INNER JOIN SYS.ALL_INDEXES{0} ai ON ic.INDEX_OWNER = ai.OWNER AND ic.INDEX_NAME = ai.INDEX_NAME \r\n                WHERE ai.UNIQUENESS = 'UNIQUE' \r\n                UNION  \r\n                SELECT c.OWNER AS OWNER, c.TABLE_NAME AS TABLE_NAME, cc.COLUMN_NAME AS COLUMN_NAME \r\n                FROM  SYS.ALL_CONSTRAINTS{0} c \r\n                      INNER JOIN SYS.ALL_CONS_COLUMNS{0} cc ON c.TABLE_NAME = cc.TABLE_NAME AND c.CONSTRAINT_NAME = cc.CONSTRAINT_NAME \r\n                WHERE c.CONSTRAINT_TYPE = 'P' \r\n               ) u \r\n         WHERE u.OWNER = s.OWNER AND u.TABLE_NAME =s.TABLE_NAME AND u.COLUMN_NAME = s.COLUMN_NAME \r\n       ) AS PrimaryKey \r\nFROM ALL_TAB_COLUMNS{0} s \r\nWHERE TABLE_NAME = '{2}' AND s.OWNER = '{1}'" : "SELECT COLUMN_NAME, DATA_TYPE, DATA_LENGTH, DATA_PRECISION, DATA_SCALE, NULLABLE, DATA_DEFAULT, \r\n       (SELECT COUNT(0) FROM USER_TAB_COLUMNS{0} Where TABLE_NAME = '{2}' AND OWNER = '{1}') AS PrimaryKey \r\nFROM ALL_TAB_COLUMNS{0} s\r\nWHERE TABLE_NAME = '{2}' AND s.OWNER = '{1}'", serverPrefix, (schemaName ?? string.Empty).Replace("'", "''"), (objectName ?? string.Empty).Replace("'", "''"));
            fetcher.NameFieldName = "column_name";
            fetcher.ServerTypeFieldName = "data_type";
            fetcher.SizeFieldName = "data_length";
            fetcher.PrecisionFieldName = "data_precision";
            fetcher.ScaleFieldName = "data_scale";
            fetcher.DefaultValueFieldName = "DATA_DEFAULT";
            fetcher.NullableFieldName = "nullable";
            fetcher.NullableValue = "Y";
            fetcher.PrimaryFieldName = "PrimaryKey";
            fetcher.NonPrimaryValue = DBNull.Value;
            fetcher.DescriptionFieldName = "COMMENTS";
            fetcher.LoadFields(fields);
            return true;
        }

        public static bool CalcserverPropsOracleIsDba(BaseSQLContext sqlContext)
        {
            // The caller caches this result in serverProps, and it decides which query form is
            // used.
            return sqlContext.IsTableExists(@"SYS\ALL_CONSTRAINTS");
        }
    }
}
