/*
 * Loads database metadata for Sybase ASE and Informix servers by running catalog queries through
 * query-driven fetchers. Each loader first checks that the metadata provider can execute SQL. It
 * then gives a fetcher the query text and the names of the result columns to read, validates the
 * query, and only then loads the results into the supplied container or list. A probe method
 * checks for Informix by querying the sysmaster database and reports Maybe, No or Unknown rather
 * than a definite yes. Each loader returns false when SQL cannot be run or the query fails
 * validation.
 */
using System.Collections.Generic;
using System.Data;


namespace CyviNix.SyveVio
{
    public static partial class LoadMetadataHelpers
    {
        #region Load metadata for Sybase ASE
        /// <summary>
        /// Reads foreign-key relations from sysreferences joined to sysindexes, one row per key
        /// column, ordered by constraint id so the rows of one foreign key are adjacent. Returns
        /// true only when the query validated and the data loaded, and false when SQL execution is
        /// unavailable.
        /// </summary>
        public static bool LoadMetadataRelationsSybaseASE(BaseSQLContext sqlContext, MetadataContainer metadataContainer,
            MetadataFilter metadataFilter, SQLQualifiedName database)
        {
            bool res = false;

            if (sqlContext.MetadataProvider.CanExecSQL)
            {
                SQLQualifiedName defaultDatabase = GetDefaultDatabaseNameSybase(sqlContext);
                string dbNames;
                string dbFiter;

                // A database prefix is used only when a target database is given, the default is
                // known and the two differ. For example, target sales with default master gives
                // dbNames "sales" and dbFiter "sales.", while a target equal to the default leaves
                // both empty, so the query runs against the current database.
                if (!Helpers.IsQualifiedNameEmpty(database) && !Helpers.IsQualifiedNameEmpty(defaultDatabase) &&
                    !sqlContext.IsQualifiedNamesEqual(database, defaultDatabase))
                {
                    dbNames = database.QualifiedName;
                    dbFiter = dbNames + ".";
                }
                else
                {
                    dbNames = "";
                    dbFiter = "";
                }

                MetadataRelationsFetcherFromQuery fetcher = new MetadataRelationsFetcherFromQuery(sqlContext);
                // Placeholder {0} receives the prefix with its trailing dot and {1} the bare
                // database name; the where clause keeps references whose foreign or referenced
                // database is the current one, db_id().
                fetcher.Query = string.Format(
@"select pk_database = db_name({0}o1.fkeyrelid),
	pk_schema =  user_name(o1.uid),
	pk_name = object_name(o1.id, {1}),
	pk_field = index_col(object_name(o1.id, {0}), o2.pindid, o2.pkeyid),
	fk_database = db_name({0}o2.fkeyrelid),
	fk_schema =  user_name(o2.uid),
	fk_name = object_name(o2.id, {1}),
	fk_field = index_col(object_name(o2.id, {1}), o2.indid, o2.keyid),
	fk = o2.constrid
from {0}.dbo.sysreferences o2
left outer join {0}.dbo.sysindexes o1 on o2.reftabid = o1.id and o2.indid = o1.indid
where (o2.frgndbid = db_id() or {0}o2.fkeyrelid = db_id())
order by fk
", dbFiter, dbNames);
                // These names must match the column aliases in the query above, because the
                // fetcher is told to read result columns by these names.
                fetcher.PkDatabaseFieldName = "pk_database";
                fetcher.PkSchemaFieldName = "pk_schema";
                fetcher.PkNameFieldName = "pk_name";
                fetcher.PkFieldName = "pk_field";
                fetcher.FkDatabaseFieldName = "fk_database";
                fetcher.FkSchemaFieldName = "fk_schema";
                fetcher.FkNameFieldName = "fk_name";
                fetcher.FkFieldName = "fk_field";
                fetcher.ForeignKeyIdFieldName = "fk";

                // Loading runs only after the query validates; a failed validation returns false
                // at once.
                if (fetcher.ValidateQuery())
                {
                    fetcher.LoadMetadata(metadataContainer, metadataFilter, database);
                    res = true;
                }
                else
                    return false;
                defaultDatabase.Dispose();
            }
            return res;
        }
        #endregion

        #region Load metadata for Sybase ASE 12.5
        /// <summary>
        /// Gets list of schemas from Sybase ASE database.
        /// </summary>
        /// <param name="schemasList">List of schemas to fill</param>
        /// <param name="fromDatabase">Database to extract schemas. Can be empty.</param>
        /// <returns>True if list of schemas is retrieved successfully</returns>
        public static bool GetSchemaListSybase(BaseSQLContext sqlContext, SQLIdentifiersCollection schemasList, 
            SQLQualifiedName fromDatabase)
        {

            // Only the current database is handled: a non-empty fromDatabase, or a provider that
            // cannot execute SQL, falls through to false. Schemas are taken as user names from
            // sysusers, excluding guest and public.
            if (sqlContext.MetadataProvider.CanExecSQL)
            {
                if (Helpers.IsQualifiedNameEmpty(fromDatabase))
                {
                    MetadataSchemasFetcherFromQuery fetcher = new MetadataSchemasFetcherFromQuery(sqlContext);
                    fetcher.Query = @"select name from sysusers where name not in ('guest', 'public')";
                    fetcher.NameFieldName = "name";

                    if (fetcher.ValidateQuery())
                    {
                        fetcher.LoadSchemas(schemasList);
                    }
                    else
                        return false;
                    return true;
                }
            }
            return false;
        }

        #region IsConnectedServerIsInformix
        /// <summary>
        /// Checks if connected server is Informix
        /// </summary>
        /// <param name="metadataProvider"></param>
        /// <returns></returns>
        public static SyntaxSupportsConectedServer IsConnectedServerIsInformix(BaseMetadataProvider metadataProvider)
        {
            // Declared outside the try so the finally block can close it on every exit path.
            IDataReader reader = null;

            if (metadataProvider.CanExecSQL)
            {
                try
                {
                    // The sysmaster: prefix and the dbinfo call target Informix. A returned reader
                    // yields only Maybe, and any exception is treated as No. Unknown is returned
                    // when SQL cannot be executed at all.
                    reader = metadataProvider.ExecSQL("sysmaster:select dbinfo('PDQPRIORITY') from sysdbinfo", false);
                    if (reader != null)
                        return SyntaxSupportsConectedServer.Maybe;
                    else
                        return SyntaxSupportsConectedServer.No;
                }
                catch
                {
                    return SyntaxSupportsConectedServer.No;
                }
                finally
                {
                    if (reader != null && !reader.IsClosed)
                    {
                        reader.Close();
                    }
                }
            }

            return SyntaxSupportsConectedServer.Unknown;
        }
        #endregion

        #region Load metadata for Informix
        public static bool LoadMetadataObjectsInformix(BaseSQLContext sqlContext, MetadataContainer metadataContainer,
            MetadataFilter metadataFilter, SQLQualifiedName database)
        {
            // Connects when the provider can create an internal connection, before the checks
            // below that run SQL.
            if (sqlContext.MetadataProvider != null && sqlContext.MetadataProvider.CanCreateInternalConnection())
            {
                sqlContext.MetadataProvider.Connect();
            }

            // Only the current database is supported, and only when a systables table exists;
            // otherwise the method returns false.
            if (sqlContext.MetadataProvider != null && sqlContext.MetadataProvider.CanExecSQL &&
                Helpers.IsQualifiedNameEmpty(database) && sqlContext.IsTableExists("systables"))
            {
                InformixMetadataObjectFetcherFromQuery fetcher = new InformixMetadataObjectFetcherFromQuery(sqlContext);
                // The union merges tables, views and functions (procedures with isproc 'f') into
                // three columns. A union takes its column names from the first select, so view and
                // procedure names also arrive under tabname, which is why NameFieldName is set to
                // tabname.
                fetcher.Query = "select owner, tabname, 'T' as abstracttype from systables union select owner, viewname, 'V' as abstracttype from sysviews union select owner, procname, 'F' as abstracttype from sysprocedures where isproc ='f'";
                fetcher.MetadataFilter = metadataFilter;
                fetcher.SchemaFieldName = "owner";
                fetcher.NameFieldName = "tabname";
                fetcher.TypeFieldName = "abstracttype";
                fetcher.TrimSpaces = true;
                // The owner informix is registered as a system schema name for this fetcher.
                fetcher.SystemSchemaNames.AddIdentifier("informix");

                if (fetcher.ValidateQuery())
                {
                    fetcher.LoadMetadata(metadataContainer, metadataFilter, database);
                }
                else
                    return false;

                return true;
            }

            return false;
        }
        #endregion
        #endregion
    }
}
