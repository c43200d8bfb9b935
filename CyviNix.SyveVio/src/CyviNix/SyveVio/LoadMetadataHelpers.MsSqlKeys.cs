/*
 * Loads SQL Server metadata through system procedures and INFORMATION_SCHEMA views: foreign keys
 * through sp_fkeys, the names of tables that reference an object, a probe of
 * INFORMATION_SCHEMA.ROUTINES, and the table and view list from INFORMATION_SCHEMA.TABLES. Each
 * loader builds its SQL from the parent object's schema and database names, then runs it through a
 * fetcher object or the provider's ExecSQL. The three loaders return false when their
 * preconditions fail or when any exception occurs, and true otherwise. The methods share no state
 * and need no call order.
 */
using System.Collections.Generic;
using System.Data;

namespace CyviNix.SyveVio
{
    public static partial class LoadMetadataHelpers
    {
        /// <summary>
        /// Loads the foreign keys of the parent table by calling sp_fkeys with the table name, the
        /// schema name and the database name as its arguments.
        /// </summary>
        public static bool LoadForeignKeysMsSql2000Query(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            var tableName = foreignKeys.Parent.Name;
            var schemaName = foreignKeys.Parent.Schema;

            // Despite its name, this holds the schema's name and becomes the owner argument; it is
            // an empty string when the parent has no schema.
            var catalogName = schemaName == null ? string.Empty : schemaName.Name;
            var catalogObj = foreignKeys.Parent.Database;
            var dbName = catalogObj == null ? string.Empty : catalogObj.Name;
            // The database's SQL name plus a dot prefixes sp_fkeys so that it runs in that
            // database; with no database the prefix is empty and the call is left unqualified.
            var dbNameSQL = catalogObj == null ? "" : catalogObj.GetNameSQL(foreignKeys.SQLContext.SQLBuilderExpressionForServer) + ".";

            // A parent that has a server skips the query and gets the final false.
            if (foreignKeys.Parent.Server == null)
            {
                // The Pk*FieldName, FkFieldName and OrdinalFieldName properties tell the fetcher
                // which result columns hold the referenced server, database, schema, constraint
                // and column, the referencing column, and the key position.
                var fetcher = new MetadataForeignKeysFetcherFromQuery(foreignKeys, loadingOptions)
                {
                    Query = string.Format(
@"SELECT 
    TABLE_NAME = PK_TABLE_NAME, 
    COLUMN_NAME = PK_COLUMN_NAME,
    TABLE_CATALOG = PK_TABLE_QUALIFIER,
    TABLE_SCHEMA = PK_TABLE_OWNER,   
    CONSTRAINT_NAME = PK_NAME,       
    SERVER_NAME = ''             
FROM {0}sp_fkeys {1}, {2}, {3}", dbNameSQL, tableName, catalogName, dbName),
                    PkServerFieldName = "SERVER_NAME",
                    PkDatabaseFieldName = "TABLE_CATALOG",
                    PkSchemaFieldName = "TABLE_SCHEMA",
                    PkNameFieldName = "CONSTRAINT_NAME",
                    PkFieldName = "COLUMN_NAME",
                    FkFieldName = "FKCOLUMN_NAME",
                    OrdinalFieldName = "ORDINAL"
                };
                // Any exception from fetching is swallowed and reported as false.
                try
                {
                    fetcher.LoadMetadata();
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Adds to list one qualified name for each row that sp_fkeys returns for forObject. It
        /// needs both a schema and a database and returns false without either. On an error it also
        /// returns false, but names added before the failure stay in list.
        /// </summary>
        public static bool LoadReferencingObjectNamesMsSql(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            var forObjectServer = forObject.Server;
            var forObjectDatabase = forObject.Database;
            var forObjectSchema = forObject.Schema;
            if (forObjectSchema == null || forObjectDatabase == null)
                return false;
            else
            {
                var fullName = forObjectDatabase.GetQualifiedNameSQL(null, forObject.SQLContext.SQLBuilderExpressionForServer) + ".";
                // The object name and schema name go in as sp_fkeys' first two arguments, the
                // primary-key table and its owner, so each row names a table whose foreign key
                // points at forObject.
                var selectReferencingTablesSQL = string.Format(@"exec {0}sp_fkeys {1}, {2}", fullName, forObject.Name, forObjectSchema.Name);

                try
                {
                    using (var dataReader = forObject.SQLContext.MetadataProvider.ExecSQL(selectReferencingTablesSQL, false))
                    {
                        // The server and database parts are built once, outside the loop, and
                        // added to every name.
                        var serverPart = forObjectServer != null ? new MetadataQualifiedNamePart(forObjectServer, false) : null;
                        var databasePart = new MetadataQualifiedNamePart(forObjectDatabase, false);

                        // If a column is missing, GetOrdinal throws, and the catch turns that into
                        // false.
                        var schemaOrdinal = dataReader.GetOrdinal("FKTABLE_OWNER");
                        var nameOrdinal = dataReader.GetOrdinal("FKTABLE_NAME");
                        while (dataReader.Read())
                        {
                            var name = dataReader.GetString(nameOrdinal);
                            var schema = dataReader.GetString(schemaOrdinal);

                            // Parts are added from the most specific to the least: object, schema,
                            // database, then the server when there is one.
                            var qualifiedName = new MetadataQualifiedName();
                            qualifiedName.Add(name, MetadataType.Objects);
                            qualifiedName.Add(schema, MetadataType.Schema);
                            qualifiedName.Add(databasePart);
                            if (serverPart != null)
                                qualifiedName.Add(serverPart);

                            list.Add(qualifiedName);
                        }

                        return true;
                    }
                }
                catch
                {
                    return false;
                }                            
            }
        }

        /// <summary>
        /// Returns Yes when a query on INFORMATION_SCHEMA.ROUTINES returns a reader with at least
        /// one column. It returns No for a null reader, zero columns or any exception, and Unknown
        /// when the provider cannot execute SQL.
        /// </summary>
        public static SyntaxSupportsConectedServer IsConnectedServerIsMSSQLCompact(BaseMetadataProvider metadataProvider)
        {
            IDataReader testDataReader = null;

            if (metadataProvider.CanExecSQL)
            {
                try
                {
                    testDataReader = metadataProvider.ExecSQL(
@"SELECT  *
                    FROM 	 INFORMATION_SCHEMA.ROUTINES", false);

                    if ((testDataReader != null) && (testDataReader.FieldCount > 0))
                        return SyntaxSupportsConectedServer.Yes;
                    else
                        return SyntaxSupportsConectedServer.No;
                }
                catch
                {
                    return SyntaxSupportsConectedServer.No;                                        
                }
                finally
                {
                    // This runs on every exit path, including the returns above, and closes the
                    // reader unless it is already closed.
                    if ((testDataReader != null) && (!testDataReader.IsClosed))
                        testDataReader.Close();
                }
            }

            return SyntaxSupportsConectedServer.Unknown;
        }

        /// <summary>
        /// Runs only for a parent with no schema, database or server, and loads every table and
        /// view listed in INFORMATION_SCHEMA.TABLES.
        /// </summary>
        public static bool LoadObjectsMsSqlCompact(MetadataList objects, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            var parent = objects.Parent;
            var schemaName = parent.Schema;
            var databaseName = parent.Database;

            if (schemaName == null && databaseName == null && parent.Server == null)
            {                
                // The CASE passes 'TABLE' and 'VIEW' through unchanged; any other TABLE_TYPE gives
                // a NULL TYPE.
                var fetcher = new MetadataObjectFetcherFromQuery(objects, loadingOptions)
                {
                    Query =
@"SELECT TABLE_NAME AS NAME,
                CASE TABLE_TYPE
            WHEN 'TABLE' THEN 'TABLE'
            WHEN 'VIEW' THEN 'VIEW'
		END AS TYPE
    FROM
        INFORMATION_SCHEMA.TABLES",
                    NameFieldName = "NAME",
                    TypeFieldName = "TYPE",
                    TableType = new[] { "TABLE" },
                    SystemTableType = new[] { "INTERNAL TABLE" },                    
                    ViewType = new[] { "VIEW" },
                    SystemViewType = new[] { "SQL_INTERNAL_INF_SCHEMA_TABLE" },
                    DefaultObjectType = MetadataType.Table
                };
                // Any exception from fetching is reported as false.
                try
                {
                    fetcher.LoadMetadata();
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            return false;
        }
    }
}
