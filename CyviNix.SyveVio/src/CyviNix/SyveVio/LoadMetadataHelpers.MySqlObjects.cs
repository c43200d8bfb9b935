/*
 * Loads MySQL metadata (tables and views, columns, foreign keys and the tables that reference a
 * given table) and probes an Oracle server for its connection kind, version and host name, all by
 * running SQL through the context's metadata provider. Most loaders build one query, set the
 * result column names a fetcher should read, and let that fetcher fill the MetadataList passed in.
 * The referencing-names loader reads its data reader directly instead. Identifiers enter queries
 * through GetNameSQL with the server's SQL builder, and names used as string literals go through
 * EscapeSqlLiteral.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CyviNix.SyveVio
{
    public static partial class LoadMetadataHelpers
    {
        public static bool LoadObjectsMySQL(MetadataList objects, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            // Without SQL execution nothing can be queried, so false is returned and the list is
            // left untouched.
            if (!objects.SQLContext.MetadataProvider.CanExecSQL)
                return false;

            var database = objects.Parent.Database;
            // objects of a database live under its node; the root holds none of its own
            if (database == null)
                return true;
            // Servers reporting a version value of 50000 or more take the SHOW FULL TABLES path,
            // which also returns a type and comment column per object; lower values fall through
            // to the older query below.
            if (CalcServerVersionMySQL(objects.SQLContext.MetadataProvider) >= 50000)
            {
                // SHOW FULL TABLES names its first column after the unquoted database name, so for
                // database shop the name column is Tables_in_shop.
                var databaseName = database != null ? database.Name : string.Empty;
                new MetadataObjectFetcherFromQuery(objects, loadingOptions)
                {
                    // The type column's value decides whether each row becomes a table, system
                    // table, view or system view through the four type strings set below, and
                    // Table_comment becomes the description.
                    Query = "show full tables from " + database.GetNameSQL(objects.SQLContext.SQLBuilderExpressionForServer) + " where (table_type = 'BASE TABLE' or table_type = 'VIEW' or table_type = 'System Versioned' || table_type = 'SYSTEM VIEW')",
                    NameFieldName = "Tables_in_" + databaseName,
                    TypeFieldName = "Table_type",
                    TableType = "BASE TABLE",
                    SystemTableType = "SYSTEM VERSIONED",
                    ViewType = "VIEW",
                    SystemViewType = "SYSTEM VIEW",
                    DescriptionFieldName = "Table_comment"
                }.LoadMetadata();
                return true;
            }

            // This path returns no type information, so DefaultObjectType makes every loaded row a
            // table.
            var database2 = database != null ? database.GetNameSQL(objects.SQLContext.SQLBuilderExpressionForServer) : string.Empty;
            var loader = new ObjectFetcherWithoutNameField(objects, loadingOptions, serverProps)
            {
                Query = "show databases like '" + database2,
                DefaultObjectType = MetadataType.Table
            };
            loader.LoadMetadata();

            return true;
        }

        public static bool LoadFieldsMySQL(MetadataList fields, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            var database = fields.Parent.Database;
            // The object is qualified with its database when one exists; for database shop and
            // table orders the query targets shop.orders, quoted however GetNameSQL quotes them.
            var objectNameSQL = (database != null) ? (database.GetNameSQL(fields.SQLContext.SQLBuilderExpressionForServer) + ".") : "";
            objectNameSQL += fields.Parent.GetNameSQL(fields.SQLContext.SQLBuilderExpressionForServer);
            // SHOW FIELDS marks non-nullable columns with NO in Null and primary key columns with
            // PRI in Key, which the mappings below turn into flags.
            new MetadataFieldsFetcherFromQuery(fields.SQLContext)
            {
                Query = "show fields from " + objectNameSQL,
                NameFieldName = "Field",
                ServerTypeFieldName = "Type",
                DefaultValueFieldName = "Default",
                NullableFieldName = "Null",
                NonNullableValue = "NO",
                PrimaryFieldName = "Key",
                PrimaryValue = "PRI"
            }.LoadFields(fields);
            return true;
        }

        /// <summary>
        /// Unlike LoadFieldsMySQL, this reads information_schema.COLUMNS, which also supplies size,
        /// precision, scale and the column comment.
        /// </summary>
        public static bool LoadFieldsMySQL5(MetadataList fields, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            var metadataObject = fields.Parent.Object;
            var database = metadataObject.Database;
            // A missing database becomes an empty TABLE_SCHEMA literal in the filter.
            var databaseName = (database == null) ? string.Empty : database.Name;
            var fetcher = new MetadataFieldsFetcherFromQuery(fields.SQLContext)
            {
                Query =
                    "select COLUMN_NAME as 'Column', DATA_TYPE as 'Type',CHARACTER_MAXIMUM_LENGTH as 'Size',NUMERIC_PRECISION as 'Precision',NUMERIC_SCALE as 'Scale',COLUMN_DEFAULT as 'Default',IS_NULLABLE as 'Nullable',COLUMN_KEY as 'Key',COLUMN_COMMENT from information_schema.COLUMNS where TABLE_NAME = '" + EscapeSqlLiteral(metadataObject.Name) + "' and TABLE_SCHEMA = '" + EscapeSqlLiteral(databaseName) + "'",
                NameFieldName = "Column",
                ServerTypeFieldName = "Type",
                SizeFieldName = "Size",
                PrecisionFieldName = "Precision",
                ScaleFieldName = "Scale",
                DefaultValueFieldName = "Default",
                NullableFieldName = "Nullable",
                NonNullableValue = "NO",
                PrimaryFieldName = "Key"
            };
            fetcher.PrimaryValue = "PRI";
            fetcher.DescriptionFieldName = "COLUMN_COMMENT";
            // Any exception from running or reading the query is turned into a false result
            // instead of propagating.
            try
            {
                fetcher.LoadFields(fields);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool LoadForeignKeysMySQL(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            var name = foreignKeys.Parent.Name;
            var database = foreignKeys.Parent.Database;
            var databaseName = database != null ? database.Name : string.Empty;
            // Only rows with a referenced table are key-column rows of foreign keys. Table1 and
            // Column1 are the referenced side, Column2 is the local column, and Order keeps the
            // columns of a multi-column key in sequence.
            new MetadataForeignKeysFetcherFromQuery(foreignKeys, loadingOptions)
            {
                Query = "SELECT TABLE_SCHEMA as 'Database2',TABLE_NAME as 'Table2',COLUMN_NAME as 'Column2',REFERENCED_TABLE_NAME as 'Table1',REFERENCED_COLUMN_NAME as 'Column1',ORDINAL_POSITION as 'Order',CONSTRAINT_NAME as 'Constraint' FROM information_schema.KEY_COLUMN_USAGE WHERE TABLE_NAME = '" + EscapeSqlLiteral(name) + "' AND TABLE_SCHEMA = '" + EscapeSqlLiteral(databaseName) + "' AND REFERENCED_TABLE_NAME IS NOT NULL",
                PkDatabaseFieldName = "Database2",
                PkNameFieldName = "Table1",
                PkFieldName = "Column1",
                FkFieldName = "Column2",
                OrdinalFieldName = "Order"
            }.LoadMetadata();

            return true;
        }

        public static bool LoadReferencingObjectNamesMySql(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            var server = forObject.Server;
            var database = forObject.Database;
            var schema = forObject.Schema;
            // Only an object qualified as database.object, with no server and no schema part, is
            // handled; anything else returns false without querying.
            if (server != null || database == null || schema != null)
                return false;

            // The query finds rows in the same database whose foreign keys point at this object,
            // one row per key column.
            var query = string.Format("select REFERENCED_TABLE_NAME referenced_table_name2, TABLE_NAME as table1, TABLE_SCHEMA AS table_schema2 FROM information_schema.KEY_COLUMN_USAGE WHERE REFERENCED_TABLE_NAME = '{0}' AND TABLE_SCHEMA='{1}'", EscapeSqlLiteral(forObject.Name), EscapeSqlLiteral(database.Name));
            var dataReader = forObject.SQLContext.MetadataProvider.ExecSQL(query, false);
            try
            {
                var ordinal = dataReader.GetOrdinal("table1");
                var ordinal2 = dataReader.GetOrdinal("table_schema2");
                while (dataReader.Read())
                {
                    var databaseName = dataReader.GetString(ordinal2);
                    var tableName = dataReader.GetString(ordinal);
                    // Each result is qualified from the object outward: the table name first, then
                    // its database.
                    var name = new MetadataQualifiedName();
                    name.Add(tableName, MetadataType.Objects);
                    name.Add(databaseName, MetadataType.Database);
                    list.Add(name);
                }

                return true;
            }
            finally
            {
                // Disposal happens in finally, so the reader is released even when GetOrdinal or
                // GetString throws.
                dataReader?.Dispose();
            }
        }

        public static SyntaxSupportsConectedServer IsConnectedServerIsOracle(BaseMetadataProvider metadataProvider)
        {
            // Unknown means the question could not be asked at all, as opposed to No, which means
            // the probe query failed.
            if (!metadataProvider.CanExecSQL)
                return SyntaxSupportsConectedServer.Unknown;

            IDataReader dataReader = null;
            try
            {
                // The WHERE 1=0 filter removes every row, so the probe mainly tests whether DUAL
                // can be queried; a query that runs reaches Maybe, and any exception yields No.
                dataReader = metadataProvider.ExecSQL("SELECT * FROM DUAL WHERE 1=0", false);
                while (dataReader != null && dataReader.Read())
                {
                    if (dataReader.FieldCount <= 0) break;

                    if (Convert.ToString(dataReader.GetValue(0)).Contains("Dummy"))
                        return SyntaxSupportsConectedServer.Yes;
                    break;
                }

                return SyntaxSupportsConectedServer.Maybe;
            }
            catch
            {
                return SyntaxSupportsConectedServer.No;
            }
            finally
            {
                // The reader is closed here on every exit path, including the early return of Yes
                // inside the loop.
                if (dataReader != null && !dataReader.IsClosed)
                    dataReader.Close();
            }
        }

        public static int CalcServerVersionOracle(BaseMetadataProvider metadataProvider)
        {
            var result = ServerVersionOracleDefault;
            // A missing provider or one that cannot run SQL yields the default version without
            // querying.
            if (metadataProvider == null || !metadataProvider.CanExecSQL)
                return ServerVersionOracleDefault;

            IDataReader dataReader = null;
            try
            {
                dataReader = metadataProvider.ExecSQL("SELECT * FROM V$VERSION", false);
                // Only the first row of V$VERSION is read, and its BANNER column is the source of
                // the version.
                dataReader.Read();
                var ordinal = dataReader.GetOrdinal("BANNER");
                if (ordinal == -1) return ServerVersionOracleDefault;

                try
                {
                    var banner = Convert.ToString(dataReader.GetValue(ordinal));
                    var i = 0;
                    // The index is moved past what SkipSeparators skips, then the digits GetDigits
                    // returns from there are parsed as the version number.
                    Helpers.SkipSeparators(banner, ref i);
                    if (int.TryParse(Helpers.GetDigits(banner, ref i), out result))
                    {
                        // A parsed value is clamped into the range from ServerVersionOracleMin to
                        // ServerVersionOracleMax. For example, a value below the minimum becomes
                        // the minimum.
                        if (result < ServerVersionOracleMin) result = ServerVersionOracleMin;
                        if (result > ServerVersionOracleMax) result = ServerVersionOracleMax;
                    }
                    else
                    {
                        // Text with no parsable leading digits falls back to the default, as do
                        // exceptions while reading the banner (inner catch) or running the query
                        // (outer catch).
                        result = ServerVersionOracleDefault;
                    }
                }
                catch
                {
                    result = ServerVersionOracleDefault;
                }
            }
            catch
            {
                result = ServerVersionOracleDefault;
            }
            finally
            {
                if (dataReader != null && !dataReader.IsClosed)
                    dataReader.Close();
            }

            return result;
        }

        public static bool LoadServersOracle(MetadataList servers, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            // Servers are loaded only for a list whose parent has no parent of its own, i.e. at
            // the top of the hierarchy; otherwise false is returned.
            if (servers.Parent.Parent != null)
                return false;

            // The fetcher is disposed when the method exits, whether it returns true or false.
            using var metadataNamespacesFetcherFromQuery = new MetadataNamespacesFetcherFromQuery(servers, MetadataType.Server, loadingOptions)
            {
                Query = "SELECT LOWER(SYS_CONTEXT('USERENV', 'SERVER_HOST')) AS instance",
                NameFieldName = "instance"
            };
            try
            {
                metadataNamespacesFetcherFromQuery.LoadMetadata();
                return true;
            }
            catch
            {
                return false;
            }
        }

    }
}
