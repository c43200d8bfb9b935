namespace CyviNix.SyveVio {
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    /// <summary>
    /// Provides SyveVio specific structures and methods.
    /// </summary>
    public static partial class LoadMetadataHelpers {
        /// <summary>
        /// The LoadSchemasDB2 procedure loads schemas from IBM DB2.
        /// </summary>
        public static bool LoadSchemasDB2(MetadataList schemas, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps) {
            MetadataNamespace database = schemas.Parent.Database;

            if (database == null) {
                return false;
            }

            string objectNameSeparator = schemas.SQLContext.SyntaxProvider.GetObjectNameSeparator();

            string catalogNameSQL;

            if (objectNameSeparator == ".") {
                catalogNameSQL =
                    database.GetNameSQL(database.SQLContext.SQLBuilderExpressionForServer) + ".";
            }
            else {
                catalogNameSQL = string.Empty;
            }

            using (var loader = new MetadataNamespacesFetcherFromQuery(schemas, MetadataType.Schema, loadingOptions)) {
                loader.Query = string.Format(@"
SELECT DISTINCT SCHEMA_NAME AS NAME,
                NULL AS DEFAULT_SCHEMA
FROM {0}QSYS2.SYSSCHEMAS
WHERE LEFT(SCHEMA_NAME, 1) <> 'Q'
  AND SCHEMA_NAME NOT LIKE 'SYS%'
",
                    catalogNameSQL,
                    objectNameSeparator);

                loader.TrimSpaces = true;
                loader.NameFieldName = "NAME";
                loader.DefaultFieldName = "DEFAULT_SCHEMA";

                loader.SystemNamespaces.Add("QSYS");
                loader.SystemNamespaces.Add("QSYS2");
                loader.SystemNamespaces.Add("SYSTEM");
                loader.SystemNamespaces.Add("SYSIBM");
                loader.SystemNamespaces.Add("SYSIBMADM");
                loader.SystemNamespaces.Add("SYSTOOLS");
                loader.SystemNamespaces.Add("SYSCAT");
                loader.SystemNamespaces.Add("SYSFUN");
                loader.SystemNamespaces.Add("SYSPROC");
                loader.SystemNamespaces.Add("SYSSTAT");
                loader.SystemNamespaces.Add("QMETADATA");

                loader.LoadMetadata();
            }

            return true;
        }

        /// <summary>
        /// The LoadObjectsDB2 procedure loads DB2 objects (tables, views and synonyms) from IBM DB2.
        /// </summary>
        public static bool LoadObjectsDB2(MetadataList objects, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps) {
            MetadataNamespace schema = objects.Parent.Schema;
            MetadataNamespace database = objects.Parent.Database;
            MetadataNamespace server = objects.Parent.Server;

            if (server != null) {
                return false;
            }

            if (schema == null || database == null) {
                return false;
            }

            string objectNameSeparator = objects.SQLContext.SyntaxProvider.GetObjectNameSeparator();

            string catalogNameSQL = ((objectNameSeparator == ".") ?
                database.GetNameSQL(objects.SQLContext.SQLBuilderExpressionForServer) + "." : "");

            string schemaName = (schema.Name ?? string.Empty).Replace("'", "''");

            var loader = new MetadataObjectFetcherFromQuery(objects, loadingOptions);
            loader.Query = string.Format(@"
SELECT TABLE_NAME AS NAME,
       CASE WHEN TABLE_TYPE = 'BASE TABLE' THEN 'TABLE'
            WHEN TABLE_TYPE = 'T'          THEN 'TABLE'
            WHEN TABLE_TYPE IN ('V', 'L')  THEN 'VIEW'
            WHEN TABLE_TYPE IN ('SYNONYM', 'ALIAS', 'A') THEN 'SYNONYM'
            ELSE TABLE_TYPE
       END AS TYPE,
       TABLE_TEXT AS DESCRIPTION
FROM {0}QSYS2.SYSTABLES
WHERE TABLE_SCHEMA = '{1}'
  AND TABLE_TYPE IN ('T', 'V', 'L', 'A')     -- Exclude QDDS
  AND LEFT(TABLE_NAME, 1) <> 'Q'             -- Exclude Q% System Tables
  AND TABLE_NAME NOT LIKE 'SYS%'             -- Exclude SYS% System Tables
  AND DEFINITION_TYPE IN ('D', 'Y', 'A', 'F')  -- Exclude other Files
",
                catalogNameSQL,
                schemaName,
                objectNameSeparator);

            loader.NameFieldName = "NAME";
            loader.TypeFieldName = "TYPE";
            loader.DescriptionFieldName = "DESCRIPTION";
            loader.TableType = "TABLE";
            loader.SystemTableType = "SYSTEM TABLE";
            loader.ViewType = "VIEW";
            loader.SynonymType = "SYNONYM";
            loader.TrimSpaces = true;

            try {
                loader.LoadMetadata();
            }
            catch {
                return false;
            }

            loader = new MetadataObjectFetcherFromQuery(objects, loadingOptions);
            loader.Query = string.Format(@"
SELECT TABLE_NAME AS NAME,
       TABLE_OWNER AS REFERENCED_SCHEMA, TABLE_NAME AS REFERENCED_NAME
FROM {0}QSYS2.SYSSYNONYMS
WHERE SYSTEM_TABLE_SCHEMA = '{1}' -- Schema name here
",
                catalogNameSQL,
                schemaName,
                objectNameSeparator);

            loader.NameFieldName = "NAME";
            loader.ReferencedSchemaFieldName = "REFERENCED_SCHEMA";
            loader.ReferencedNameFieldName = "REFERENCED_NAME";
            loader.DefaultObjectType = MetadataType.Synonym;
            loader.TrimSpaces = true;

            try {
                loader.LoadMetadata();
            }
            catch {
            }

            // loading stored procedures

            loader = new MetadataObjectFetcherFromQuery(objects, loadingOptions);
            loader.Query = string.Format(@"
SELECT DISTINCT ROUTINE_NAME AS NAME,
                ROUTINE_TYPE AS TYPE
FROM {0}QSYS2.SYSROUTINES
WHERE ROUTINE_SCHEMA = '{1}'                   -- Schema name here
  AND LEFT(ROUTINE_NAME, 1) <> 'Q'              -- Exclude Q% System Tables
  AND (ROUTINE_NAME NOT LIKE 'SYS%'             -- Exclude SYS% System Tables
       OR ROUTINE_NAME NOT LIKE 'QSYS%')        -- Exclude QSYS% Tables
  AND ROUTINE_TYPE IN ('SCALAR', 'TABLE', 'PROCEDURE', 'FUNCTION')
  AND (ROUTINE_NAME NOT LIKE 'SYS%'             -- Exclude SYS% System Tables
       OR ROUTINE_NAME LIKE 'QSYS%')            -- Exclude QSYS% Tables
",
                catalogNameSQL,
                schemaName,
                objectNameSeparator);

            loader.NameFieldName = "NAME";
            loader.DefaultObjectType = MetadataType.Procedure;
            loader.TrimSpaces = true;

            try {
                loader.LoadMetadata();
            }
            catch {
            }

            return true;
        }

        /// <summary>
        /// The LoadObjectsDB2usingQSYS2 procedure loads DB2 objects (tables, views and synonyms) from IBM DB2.
        /// </summary>
        public static bool LoadObjectsDB2usingQSYS2(MetadataList objects, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps) {
            MetadataNamespace schema = objects.Parent.Schema;
            MetadataNamespace database = objects.Parent.Database;
            MetadataNamespace server = objects.Parent.Server;

            if (server != null) {
                return false;
            }

            if (schema == null || database == null) {
                return false;
            }

            string objectNameSeparator = objects.SQLContext.SyntaxProvider.GetObjectNameSeparator();

            string catalogNameSQL = ((objectNameSeparator == ".") ?
                database.GetNameSQL(objects.SQLContext.SQLBuilderExpressionForServer) + "." : "");

            string schemaName = (schema.Name ?? string.Empty).Replace("'", "''");

            var loader = new MetadataObjectFetcherFromQuery(objects, loadingOptions);
            loader.Query = string.Format(@"
SELECT TABLE_NAME AS NAME,
       CASE WHEN TABLE_TYPE = 'BASE TABLE' THEN 'TABLE'
            WHEN TABLE_TYPE = 'T'          THEN 'TABLE'
            WHEN TABLE_TYPE IN ('V', 'L')  THEN 'VIEW'
            WHEN TABLE_TYPE IN ('SYNONYM', 'A') THEN 'SYNONYM'
       END AS TYPE
FROM {0}QSYS2.SYSTABLES
WHERE TABLE_SCHEMA = '{1}'
",
                catalogNameSQL,
                schemaName,
                objectNameSeparator);

            loader.NameFieldName = "NAME";
            loader.TypeFieldName = "TYPE";
            loader.TableType = "TABLE";
            loader.ViewType = "VIEW";
            loader.SynonymType = "SYNONYM";
            loader.TrimSpaces = true;

            try {
                loader.LoadMetadata();
            }
            catch {
                return false;
            }

            // loading stored procedures
            loader = new MetadataObjectFetcherFromQuery(objects, loadingOptions);
            loader.Query = string.Format(@"
SELECT ROUTINE_NAME AS NAME
FROM {0}QSYS2.SYSROUTINES
WHERE ROUTINE_SCHEMA = '{1}'
",
                catalogNameSQL,
                schemaName,
                objectNameSeparator);

            loader.NameFieldName = "NAME";
            loader.DefaultObjectType = MetadataType.Procedure;
            loader.TrimSpaces = true;

            try {
                loader.LoadMetadata();
            }
            catch {
            }

            return true;
        }

        /// <summary>
        /// Loads the fields and triggers of the parent object into the server properties.
        /// </summary>
        private static void LoadObjectDataTables(BaseSQLContext syntaxContext, MetadataList objects, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps) {
            MetadataObject obj = objects.Parent.Object;
            MetadataNamespace schema = obj.Schema;
            MetadataNamespace database = obj.Database;

            if (obj.Server != null || schema == null || database == null) {
                return;
            }

            string objectNameSeparator = objects.SQLContext.SyntaxProvider.GetObjectNameSeparator();

            string catalogNameSQL = ((objectNameSeparator == ".") ?
                database.GetNameSQL(objects.SQLContext.SQLBuilderExpressionForServer) + "." : "");

            string query = string.Format(@"
SELECT COLUMN_NAME AS NAME
FROM {0}QSYS2.SYSCOLUMNS
WHERE TABLE_SCHEMA = '{1}'
  AND TABLE_NAME = '{2}'",
                catalogNameSQL,
                (schema.Name ?? string.Empty).Replace("'", "''"),
                (obj.Name ?? string.Empty).Replace("'", "''"),
                objectNameSeparator);

            System.Data.DataTable fields;

            using (var reader = syntaxContext.MetadataProvider.ExecSQL(query, false)) {
                fields = new System.Data.DataTable();
                fields.Load(reader);
                serverProps.Add(catalogNameSQL + schema.Name + ".Fields", fields);
            }

            if (obj.Type == MetadataType.Synonym) {
                return;
            }

            string triggersQuery = string.Format(@"
SELECT TRIGGER_NAME AS NAME
FROM {0}QSYS2.SYSTRIGGERS
WHERE TRIGGER_SCHEMA = '{1}'
  AND TABLE_NAME = '{2}'",
                catalogNameSQL,
                (schema.Name ?? string.Empty).Replace("'", "''"),
                (obj.Name ?? string.Empty).Replace("'", "''"),
                objectNameSeparator);

            using (var reader = syntaxContext.MetadataProvider.ExecSQL(triggersQuery, false)) {
                DataTable triggers = new DataTable();
                triggers.Load(reader);
                serverProps.Add(catalogNameSQL + schema.Name + ".Triggers", triggers);
            }
        }
    }
}
