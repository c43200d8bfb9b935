/*
 * Loads metadata through catalog queries for DB2 and Sybase ASA. For DB2 it loads foreign keys and
 * the names in SYSIBM.SYSTABLES rows of type 'R' that point at a given table. For Sybase ASA it
 * checks the server version and loads database names, schemas, objects and columns. Each loader
 * first checks the list's owner chain (server, database, schema) and returns false when it does
 * not fit. Otherwise it builds SQL with names passed through EscapeSqlLiteral, tells a fetcher or
 * reader loop which result columns to read, and fills the list. The version check turns any
 * failure into No.
 */
using System;
using System.Collections.Generic;
using System.Data;

using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
    static public partial class LoadMetadataHelpers
    {
        public static bool LoadForeignKeysDb2Query(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            MetadataObject obj = foreignKeys.Parent.Object;
            MetadataNamespace schema = obj.Schema;
            MetadataNamespace database = obj.Database;
            // Needs a database and a schema, and no server.
            if (foreignKeys.Parent.Server != null || schema == null || database == null)
            {
                return false;
            }
            string objectNameSeparator = foreignKeys.SQLContext.SyntaxProvider.GetObjectNameSeparator();
            // The database is put in front of SYSIBM only when the separator is ".". Database
            // SALES gives "SALES.", so the query reads SALES.SYSIBM.SYSFOREIGNKEYS.
            string databasePrefix = (objectNameSeparator == ".") ? (database.GetNameSQL(foreignKeys.SQLContext.SQLBuilderExpressionForServer) + ".") : string.Empty;
            MetadataForeignKeysFetcherFromQuery metadataForeignKeysFetcherFromQuery = new MetadataForeignKeysFetcherFromQuery(foreignKeys, loadingOptions);
            // The ORDER BY groups rows by referenced key and lists each key's columns by COLNO, so
            // a key's columns arrive together and in order.
            metadataForeignKeysFetcherFromQuery.Query = string.Format("SELECT KEYS.REFERENCED_CREATOR AS PKTABLE_SCHEMA, \t\tKEYS.REFERENCED_TBNAME AS PKTABLE_NAME, \t\tKEYS.REFERENCED_NAME AS PK_NAME, \t\tIX.COLNAMES AS PKCOLUMN_NAME, \t\tCOLS.NAME AS FKCOLUMN_NAME, \t\tCOLS.COLNO AS KEY_SEQ \t\t\tFROM {0}SYSIBM.SYSFOREIGNKEYS KEYS \t\t\tINNER JOIN {0}SYSIBM.SYSINDEXES IX ON COALESCE(KEYS.REFERRED_CREATOR,'SYSIBM') = IX.CREATOR AND KEYS.REFERENCED_NAME = IX.NAME \t\t\tINNER JOIN {0}SYSIBM.SYSCOLUMNS COLS ON KEYS.CREATOR = COLS.TBCREATOR AND KEYS.TBNAME = COLS.TBNAME AND KEYS.COLNAME = COLS.NAME \t\tWHERE KEYS.CREATOR = '{1}' AND KEYS.TBNAME = '{2}' \t\t\n\t\tORDER BY KEYS.REFERENCED_CREATOR, KEYS.REFERENCED_NAME, COLS.COLNO", new object[]
            {
                databasePrefix,
                EscapeSqlLiteral(schema.Name),
                EscapeSqlLiteral(obj.Name),
                objectNameSeparator,
                database.Name
            });
            // These names tell the fetcher which result columns hold each part of a key.
            // LoadMetadata then runs the query and fills the list.
            metadataForeignKeysFetcherFromQuery.PkDatabaseFieldName = "PKTABLE_CAT";
            metadataForeignKeysFetcherFromQuery.PkSchemaFieldName = "PKTABLE_SCHEM";
            metadataForeignKeysFetcherFromQuery.PkNameFieldName = "PK_NAME";
            metadataForeignKeysFetcherFromQuery.PkFieldName = "PKCOLUMN_NAME";
            metadataForeignKeysFetcherFromQuery.FkFieldName = "FKCOLUMN_NAME";
            metadataForeignKeysFetcherFromQuery.OrdinalFieldName = "KEY_SEQ";
            metadataForeignKeysFetcherFromQuery.LoadMetadata();
            return true;
        }

        /// <summary>
        /// Adds one qualified name per matching row and leaves existing entries in place. Returns
        /// false when the object has a server or lacks a database or schema.
        /// </summary>
        public static bool LoadReferencingObjectNamesDb2(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            MetadataNamespace database = forObject.Database;
            MetadataNamespace schema = forObject.Schema;
            MetadataNamespace server = forObject.Server;
            if (server != null)
            {
                return false;
            }
            if (database == null || schema == null)
            {
                return false;
            }
            string objectNameSeparator = forObject.SQLContext.SyntaxProvider.GetObjectNameSeparator();
            string databasePrefix;
            if (!(objectNameSeparator == "."))
            {
                databasePrefix = string.Empty;
            }
            else
            {
                // Unlike the foreign-key loader, this prefix uses the qualified SQL name of the
                // database.
                databasePrefix = database.GetQualifiedNameSQL(null, forObject.SQLContext.SQLBuilderExpressionForServer) + ".";
            }
            // Matches SYSTABLES rows of type 'R' whose TBNAME and TBCREATOR are the given object
            // and schema, ordered by owner and then by name.
            string sql = string.Format("SELECT NAME AS REFERENCED_NAME, CREATOR AS REFERENCED_OWNER FROM {0}SYSIBM.SYSTABLES WHERE TBNAME = '{1}' AND TBCREATOR = '{2}' AND TABLETYPE = 'R' ORDER BY CREATOR, NAME", new object[]
            {
                databasePrefix,
                EscapeSqlLiteral(forObject.Name),
                EscapeSqlLiteral(schema.Name),
                objectNameSeparator
            });
            // The reader is disposed in the finally block whether the loop ends normally or
            // throws.
            IDataReader dataReader = forObject.SQLContext.MetadataProvider.ExecSQL(sql, false);
            try
            {
                // One database part is built before the loop and added to every name.
                MetadataQualifiedNamePart metadataQualifiedNamePart = new MetadataQualifiedNamePart(database, false);
                // GetOrdinal throws when a column is absent; the exception leaves the method after
                // finally has run.
                int ownerIndex = dataReader.GetOrdinal("REFERENCED_OWNER");
                int nameIndex = dataReader.GetOrdinal("REFERENCED_NAME");
                while (dataReader.Read())
                {
                    string objectName = dataReader.GetString(nameIndex);
                    string schemaName = dataReader.GetString(ownerIndex);
                    // Parts are added from the innermost outwards: object, then schema, then
                    // database.
                    MetadataQualifiedName metadataQualifiedName = new MetadataQualifiedName();
                    metadataQualifiedName.Add(objectName, MetadataType.Objects);
                    metadataQualifiedName.Add(schemaName, MetadataType.Schema);
                    metadataQualifiedName.Add(metadataQualifiedNamePart);
                    list.Add(metadataQualifiedName);
                }
                return true;
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Dispose();
                }
            }
        }

        public static SyntaxSupportsConectedServer IsConnectedServerIsSybaseASA(BaseMetadataProvider metadataProvider)
        {
            IDataReader reader = null;
            try
            {
                reader = metadataProvider.ExecSQL("select @@version", false);
                // An empty result, a result with no columns, or any other version text gives No.
                if ((reader != null) && reader.Read() && ((reader.FieldCount > 0) && Convert.ToString(reader.GetValue(0)).Contains("Adaptive Server Anywhere")))
                {
                    return SyntaxSupportsConectedServer.Yes;
                }
                return SyntaxSupportsConectedServer.No;
            }
            catch
            {
                // Any error, such as a server that rejects @@version, also gives No instead of
                // propagating.
                return SyntaxSupportsConectedServer.No;
            }
            finally
            {
                // The reader is closed only when one was obtained and is still open.
                if ((reader != null) && !reader.IsClosed)
                {
                    reader.Close();
                }
            }
        }

        public static bool LoadDatabasesSybaseASA(MetadataList databases, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            // Works only when there is no server. The return inside the using block still disposes
            // the fetcher.
            if (databases.Parent.Server == null)
            {
                using (MetadataNamespacesFetcherFromQuery fetcher = new MetadataNamespacesFetcherFromQuery(databases, MetadataType.Database, loadingOptions))
                {
                    fetcher.Query = "SELECT DBName from SYSALL databases";
                    fetcher.NameFieldName = "DBName";
                    // The database name column also serves as the default-name column.
                    fetcher.DefaultFieldName = "DBName";
                    fetcher.LoadMetadata();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Needs a database and no server. Schema names are read from that database's
        /// SYS.ALLOBJECTS.
        /// </summary>
        public static bool LoadSchemasSybaseASA(MetadataList schemas, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            MetadataNamespace database = schemas.Parent.Database;
            MetadataNamespace server = schemas.Parent.Server;
            if (server != null)
            {
                return false;
            }
            if (database == null)
            {
                return false;
            }
            // The database's SQL name is put in front of SYS.ALLOBJECTS so that the catalog of
            // that database is read.
            string nameSQL = database.GetNameSQL(database.SQLContext.SQLBuilderExpressionForServer);
            bool result;
            using (MetadataNamespacesFetcherFromQuery metadataNamespacesFetcherFromQuery = new MetadataNamespacesFetcherFromQuery(schemas, MetadataType.Schema, loadingOptions))
            {
                // A row is kept when user_name equals NAME, or equals NAME with "_dbo" removed.
                // NAME SALES_dbo with user_name SALES qualifies, and distinct drops repeats.
                metadataNamespacesFetcherFromQuery.Query = string.Format(" \r\n\t\t\t\t\t\t\t\tselect distinct NAME as SCHEMA_NAME from {0}.SYS.ALLOBJECTS where user_name = REPLACE(NAME, '_dbo', '') or user_name = NAME", nameSQL);
                metadataNamespacesFetcherFromQuery.NameFieldName = "SCHEMA_NAME";
                metadataNamespacesFetcherFromQuery.DefaultFieldName = "SCHEMA_NAME";
                // SYS and INFORMATION_SCHEMA are registered with the fetcher as system namespaces.
                metadataNamespacesFetcherFromQuery.SystemNamespaces.Add("SYS");
                metadataNamespacesFetcherFromQuery.SystemNamespaces.Add("INFORMATION_SCHEMA");
                metadataNamespacesFetcherFromQuery.LoadMetadata();
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Needs a database and a schema, and no server. The fetcher sorts rows into tables and
        /// views by the type column.
        /// </summary>
        public static bool LoadObjectsSybaseASA(MetadataList objects, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            MetadataNamespace database = objects.Parent.Database;
            MetadataNamespace schema = objects.Parent.Schema;
            MetadataNamespace server = objects.Parent.Server;
            if (server != null)
            {
                return false;
            }
            if (database == null || schema == null)
            {
                return false;
            }
            string nameSQL = database.GetNameSQL(database.SQLContext.SQLBuilderExpressionForServer);
            MetadataObjectFetcherFromQuery metadataObjectFetcherFromQuery = new MetadataObjectFetcherFromQuery(objects, loadingOptions);
            // Keeps rows whose user_name is the schema name, or equals USER_NAME with "_dbo"
            // removed.
            metadataObjectFetcherFromQuery.Query = string.Format("select name, type from {0}.sys.allobjects where user_name = REPLACE(USER_NAME, '_dbo', '') or user_name = '{1}'", nameSQL, EscapeSqlLiteral(schema.Name));
            metadataObjectFetcherFromQuery.NameFieldName = "name";
            metadataObjectFetcherFromQuery.TypeFieldName = "type";
            // Type "U" is given as the table type, and 2 and 21 as the view types.
            metadataObjectFetcherFromQuery.TableType = "U";
            metadataObjectFetcherFromQuery.ViewType = new int[]
            {
                2,
                21
            };
            metadataObjectFetcherFromQuery.LoadMetadata();
            return true;
        }

        /// <summary>
        /// Needs a database and a schema, and no server. Columns come from the database's
        /// SYS.COLUMNS for the object's table name.
        /// </summary>
        public static bool LoadFieldsSybaseASA(MetadataList fields, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            MetadataItem metadataObject = fields.Parent.Object;
            MetadataNamespace schema = metadataObject.Schema;
            MetadataNamespace database = metadataObject.Database;
            if (fields.Parent.Server != null || schema == null)
            {
                return false;
            }
            if (database == null)
            {
                return false;
            }
            string nameSQL = database.GetNameSQL(fields.SQLContext.SQLBuilderExpressionForServer);
            MetadataFieldsFetcherFromQuery metadataFieldsFetcherFromQuery = new MetadataFieldsFetcherFromQuery(fields.SQLContext);
            // "_dbo" is removed from the schema name before it is compared with user_name: schema
            // SALES_dbo matches user_name SALES, and SALES matches itself.
            metadataFieldsFetcherFromQuery.Query = string.Format("select COLUMN_NAME, DATA_TYPE, LENGTH as SIZE, DEFAULT_VALUE, NULLS from {0}.SYS.COLUMNS where user_name = REPLACE('{1}', '_dbo', '') and TABLE_NAME = '{2}'", nameSQL, EscapeSqlLiteral(schema.Name), EscapeSqlLiteral(metadataObject.Name));
            metadataFieldsFetcherFromQuery.NameFieldName = "COLUMN_NAME";
            metadataFieldsFetcherFromQuery.ServerTypeFieldName = "DATA_TYPE";
            metadataFieldsFetcherFromQuery.SizeFieldName = "SIZE";
            metadataFieldsFetcherFromQuery.DefaultValueFieldName = "DEFAULT_VALUE";
            metadataFieldsFetcherFromQuery.NullableFieldName = "NULLS";
            // A column is nullable when NULLS is "Y". A PRIMARY_KEY value of "P" marks a key
            // column.
            metadataFieldsFetcherFromQuery.NullableValue = "Y";
            metadataFieldsFetcherFromQuery.PrimaryFieldName = "PRIMARY_KEY";
            metadataFieldsFetcherFromQuery.PrimaryValue = "P";
            metadataFieldsFetcherFromQuery.LoadFields(fields);
            return true;
        }

    }

}
