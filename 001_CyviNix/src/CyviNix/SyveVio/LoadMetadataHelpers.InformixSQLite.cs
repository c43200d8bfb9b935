/*
 * Probes a connected server and reads catalog metadata for Informix, SQLite, VistaDB and Teradata
 * by running fixed SQL through the context's metadata provider. The detection methods return a
 * SyntaxSupportsConectedServer value: Unknown when the provider cannot execute SQL, and No when
 * the probe query throws. Most loaders set up a query fetcher with the SQL and the result column
 * names it should read, call ValidateQuery, and only then let it fill the caller's container or
 * collection. The bool result tells the caller whether this path handled the request, so false
 * means nothing was loaded here.
 */
using System;
using System.Data;


namespace CyviNix.SyveVio
{
    public static partial class LoadMetadataHelpers
    {
        #region Informix
        public static bool LoadMetadataRelationsInformix(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
        {
            if (sqlContext.MetadataProvider == null || !sqlContext.MetadataProvider.CanExecSQL)
                return false;

            // Relations are loaded only when no database qualifier is given and every Informix
            // catalog table the query joins exists. If any is missing, the method returns false
            // before a query is built.
            if (!Helpers.IsQualifiedNameEmpty(database) || !sqlContext.IsTableExists("systables") || !sqlContext.IsTableExists("sysconstraints") || !sqlContext.IsTableExists("sysforeign") || !sqlContext.IsTableExists("syscolumns") || !sqlContext.IsTableExists("sysindices"))
                return false;

            MetadataRelationsFetcherFromQuery fetcher = new MetadataRelationsFetcherFromQuery(sqlContext);
            // Each foreign key constraint is joined to the primary side through systables on
            // F.primary. Its index parts part1 to part16 are matched against column numbers on
            // both tables, giving one row per column pair. The owner columns are turned from null
            // into an empty string, so schema names are never null.
            fetcher.Query = @"
SELECT CASE WHEN C.owner is null then N'' ELSE C.owner END PrimaryKeySchemaName,
       C.constrname PrimaryKeyName,
       F.constrname FK_OBJECT_ID,
       CASE WHEN T.owner is null then N'' ELSE T.owner END PrimaryTableSchemaName,
       T.tabname PrimaryTable,
       CASE WHEN U.owner is null then N'' ELSE U.owner END ReferencedTableSchemaName,
       U.tabname ReferenceTable,
       colno RelationColumnID, C1.colname [Primary], C2.colname Reference
FROM sysconstraints C
     INNER JOIN sysforeign F ON C.idxname = F.idxname
     INNER JOIN systables T ON C.tabid = T.tabid
     INNER JOIN systables U ON F.primary = U.constrname
     INNER JOIN sysindices I ON T.tabid = I.tabid AND I.idxname = C.idxname
     INNER JOIN syscolumns C1 ON colno IN (part1, part2, part3, part4, part5, part6, part7, part8, part9, part10, part11, part12, part13, part14, part15, part16) AND C1.tabid = C.tabid
     INNER JOIN syscolumns C2 ON colno IN (part1, part2, part3, part4, part5, part6, part7, part8, part9, part10, part11, part12, part13, part14, part15, part16) AND C2.tabid = U.tabid AND C1.colno = C2.colno";
            // These names must match the column aliases in the query above. The fetcher reads each
            // row's primary and foreign sides and the column order by these names.
            fetcher.PkSchemaFieldName = "PrimaryKeySchemaName";
            fetcher.PkNameFieldName = "PrimaryKeyName";
            fetcher.PkFieldName = "Primary";
            fetcher.FkSchemaFieldName = "ReferencedTableSchemaName";
            fetcher.FkNameFieldName = "FK_OBJECT_ID";
            fetcher.FkFieldName = "Reference";
            fetcher.OrdinalFieldName = "RelationColumnID";
            // Leading and trailing spaces are removed from the values read, so names taken from
            // the catalog compare equal to their unpadded forms.
            fetcher.TrimSpaces = true;
            // If validation fails, the method returns false and leaves metadataContainer
            // unchanged.
            if (!fetcher.ValidateQuery())
                return false;

            fetcher.LoadMetadata(metadataContainer, metadataFilter, database);

            return true;
        }

        public static bool GetSchemaListInformix(BaseSQLContext sqlContext, SQLIdentifiersCollection schemasList, SQLQualifiedName fromDatabase)
        {
            // Schemas are listed only for the current database. A non-empty fromDatabase makes the
            // method return false so that another path can handle it.
            if (!sqlContext.MetadataProvider.CanExecSQL || !Helpers.IsQualifiedNameEmpty(fromDatabase))
                return false;

            MetadataSchemasFetcherFromQuery fetcher = new MetadataSchemasFetcherFromQuery(sqlContext);
            fetcher.Query = @"SELECT DISTINCT USER Name FROM systables WHERE owner is not null AND USER = Name";
            fetcher.NameFieldName = "Name";
            if (!fetcher.ValidateQuery())
                return false;

            fetcher.LoadSchemas(schemasList);

            return true;
        }

        /// <summary>
        /// Maps the server's major version to 8, 9, 10 or 11. When the version cannot be queried,
        /// or the query fails, it falls back to 11.
        /// </summary>
        public static int CalcServerVersionInformix(BaseMetadataProvider metadataProvider)
        {
            if (metadataProvider != null && metadataProvider.CanExecSQL)
            {
                try
                {
                    using (IDataReader dataReader = metadataProvider.ExecSQL(@"SELECT dbinfo('version','major') FROM systables WHERE tabid = 1", false))
                    {
                        dataReader.Read();
                        // Versions 8 to 11 are returned as they are. In the default branch, for
                        // example, 12 is above 10 and gives 11, while 7 gives 8.
                        switch (dataReader.GetInt32(0))
                        {
                            case 8:
                                return 8;
                            case 9:
                                return 9;
                            case 10:
                                return 10;
                            case 11:
                                return 11;
                            default:
                                if (dataReader.GetInt32(0) > 10)
                                    return 11;
                                else
                                    return 8;
                        }
                    }
                }
                catch
                {
                    // Any failure while executing or reading, including an empty result, gives the
                    // newest supported level, 11.
                    return 11;
                }
            }
            else
                return 11;

        }
        #endregion

        #region SQLite
        public static SyntaxSupportsConectedServer IsConnectedServerIsSQLite(BaseMetadataProvider metadataProvider)
        {
            // Unknown tells the caller that no probe was run, which is different from a probe that
            // ran and did not match.
            if (!metadataProvider.CanExecSQL)
                return SyntaxSupportsConectedServer.Unknown;

            IDataReader r = null;
            try
            {
                // Only the outcome of executing sqlite_version() decides the answer and no row is
                // read. A non-null reader gives Yes, and a null reader or an exception gives No.
                r = metadataProvider.ExecSQL("SELECT sqlite_version()", false);
                if (r == null)
                    return SyntaxSupportsConectedServer.No;
                return SyntaxSupportsConectedServer.Yes;
            }
            catch
            {
                return SyntaxSupportsConectedServer.No;
            }
            finally
            {
                // The reader is closed in finally, so it is released on the Yes, No and exception
                // paths alike.
                if (r != null)
                    if (!r.IsClosed)
                        r.Close();
            }
        }

        public static bool LoadMetadataObjectsSQLite(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
        {
            // An internal connection is opened first when the provider supports one, so the SQL
            // check below can pass.
            if (sqlContext.MetadataProvider != null && sqlContext.MetadataProvider.CanCreateInternalConnection())
                sqlContext.MetadataProvider.Connect();

            if (sqlContext.MetadataProvider != null && sqlContext.MetadataProvider.CanExecSQL)
            {
                String databaseName;
                // An empty qualifier, or "main" in any letter case such as "MAIN", selects
                // SQLite's main database. Any other value is inserted into the query as the schema
                // prefix of sqlite_master.
                if (Helpers.IsQualifiedNameEmpty(database) || String.Compare(database.QualifiedNameForServer, "main", true) == 0)
                    databaseName = "main";
                else
                    databaseName = database.QualifiedNameForServer;

                MetadataObjectFetcherFromQuery fetcher = new MetadataObjectFetcherFromQuery(sqlContext);
                // The type is upper-cased in the inner select, and rows named sqlite_sequence or
                // View3x are left out before sorting by name.
                fetcher.Query = "SELECT * FROM (SELECT name, upper(type) type from " + databaseName + ".sqlite_master) where name <> 'sqlite_sequence' and name <> 'View3x' order by name";
                fetcher.MetadataFilter = metadataFilter;
                fetcher.NameFieldName = "name";
                fetcher.TypeFieldName = "type";
                fetcher.TableType = new string[] { "TABLE" };
                fetcher.ViewType = new string[] { "view" };
                fetcher.TrimSpaces = true;

                if (!fetcher.ValidateQuery())
                    return false;

                fetcher.LoadMetadata(metadataContainer, metadataFilter, database);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns a one-part qualified name "main" built on the context, without querying the
        /// server.
        /// </summary>
        public static SQLQualifiedName GetDefaultDatabaseNameSQLite(BaseSQLContext sqlContext)
        {
            SQLQualifiedName name = new SQLQualifiedName(sqlContext);
            name.AddName("main", false);
            return name;
        }

        public static bool GetDatabaseListSQLite(BaseSQLContext sqlContext, SQLQualifiedNameList databaseList)
        {
            if (sqlContext.MetadataProvider != null && sqlContext.MetadataProvider.CanExecSQL)
            {
                if (!sqlContext.MetadataProvider.Connected)
                    sqlContext.MetadataProvider.Connect();
                try
                {
                    MetadataDatabasesFetcherFromQuery fetcher = new MetadataDatabasesFetcherFromQuery(sqlContext);
                    // This query returns one row for each database attached to the SQLite
                    // connection, and the fetcher reads its Name column.
                    fetcher.Query = "SELECT Name FROM PRAGMA_DATABASE_LIST";
                    fetcher.NameFieldName = "Name";
                    if (!fetcher.ValidateQuery())
                        return false;

                    fetcher.LoadDatabases(databaseList);
                    return true;
                }
                catch { }
            }
            return false;
        }
        #endregion

        #region VistaDB
        public static SyntaxSupportsConectedServer IsConnectedServerIsVistaDB(BaseMetadataProvider metadataProvider)
        {
            if (!metadataProvider.CanExecSQL)
                return SyntaxSupportsConectedServer.Unknown;

            IDataReader r = null;
            try
            {
                r = metadataProvider.ExecSQL("SELECT @@VERSION", false);
                // Yes requires a first row whose first value contains "VistaDB". An empty result
                // or a different version string gives Maybe, because the query succeeded without
                // confirming the server.
                if (r != null && r.Read() && r.FieldCount > 0)
                {
                    if (Convert.ToString(r.GetValue(0)).Contains("VistaDB"))
                        return SyntaxSupportsConectedServer.Yes;
                }
                // Maybe is returned when @@VERSION runs but gives no row or does not mention
                // VistaDB. An exception gives No instead.
                return SyntaxSupportsConectedServer.Maybe;
            }
            catch
            {
                return SyntaxSupportsConectedServer.No;
            }
            finally
            {
                if (r != null)
                    if (!r.IsClosed)
                        r.Close();
            }
        }
        #endregion

        #region Teradata
        public static SyntaxSupportsConectedServer IsConnectedServerIsTeradata(BaseMetadataProvider metadataProvider)
        {
            if (!metadataProvider.CanExecSQL)
                return SyntaxSupportsConectedServer.Unknown;

            try
            {
                using (IDataReader r = metadataProvider.ExecSQL(@"select * from DBC.DBASE", false))
                {
                    // The server counts as Teradata when DBC.DBASE can be queried, has a row and
                    // exposes an Owner column. IDataReader.GetOrdinal throws for a missing column,
                    // and the catch below turns that into No.
                    if (r != null && r.Read() && r.GetOrdinal("Owner") >= 0)
                        return SyntaxSupportsConectedServer.Yes;
                    else
                        return SyntaxSupportsConectedServer.No;
                }
            }
            catch
            {
                return SyntaxSupportsConectedServer.No;
            }
        }

        public static bool GetDefaultSchemaNamesTeradata(BaseSQLContext sqlContext, SQLIdentifiersCollection defaultSchemaNames)
        {
            if (sqlContext.MetadataProvider != null)
            {
                if (sqlContext.MetadataProvider.CanExecSQL)
                {
                    try
                    {
                        // The current user is used as the default schema, with surrounding spaces
                        // trimmed.
                        using (IDataReader res = sqlContext.MetadataProvider.ExecSQL(@"SELECT USER", false))
                            if (res.Read())
                                defaultSchemaNames.AddIdentifier(Convert.ToString(res.GetValue(0)).Trim());
                        // True is returned even when SELECT USER yields no row, in which case
                        // defaultSchemaNames stays unchanged.
                        return true;
                    }
                    catch
                    {
                    }
                }
            }
            // False is returned when there is no provider, when SQL cannot be executed, or when
            // the query threw.
            return false;
        }

        public static bool GetSchemaListTeradata(BaseSQLContext sqlContext, SQLIdentifiersCollection schemasList, SQLQualifiedName fromDatabase)
        {
            if (sqlContext.MetadataProvider.CanExecSQL)
            {
                MetadataSchemasFetcherFromQuery fetcher = new MetadataSchemasFetcherFromQuery(sqlContext);
                // Each distinct DatabaseName in DBC.TABLES is treated as a schema, with padding
                // trimmed.
                fetcher.Query = "SELECT DISTINCT(DatabaseName) FROM DBC.TABLES";
                fetcher.TrimSpaces = true;
                fetcher.NameFieldName = "DatabaseName";

                // No ValidateQuery is called here. Any failure inside LoadSchemas is caught and
                // reported as false, though schemasList may already have been partly filled.
                try
                {
                    fetcher.LoadSchemas(schemasList);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }
        #endregion
    }
}
