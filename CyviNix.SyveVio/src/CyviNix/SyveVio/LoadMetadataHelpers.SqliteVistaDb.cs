/*
 * Loads database metadata, and probes which server is connected, for Informix, SQLite, VistaDB and
 * Teradata. Each loader first checks which server, database and schema parts its parent list has;
 * if the shape is not one it handles, it returns false without querying. Otherwise it runs a
 * catalog query and returns true. Queries either go through a fetcher object, which is configured
 * by setting field names and then calling LoadMetadata, or read rows directly from ExecSQL. Names
 * placed inside SQL literals have their single quotes doubled. The probe functions map the outcome
 * of a test query to a SyntaxSupportsConectedServer value, and return Unknown when the provider
 * cannot execute SQL.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Helper functions to implement specific logic to load metadata
    /// </summary>
    public static partial class LoadMetadataHelpers
    {
        /// <summary>
        /// Implementation for Informix
        /// </summary>
        public static bool LoadForeignKeysInformix(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            // The parent of the foreign-key list is the table whose keys are wanted, and its
            // schema and name filter the query down to that table's referential ('R') constraints.
            MetadataObject metadataObject = foreignKeys.Parent.Object;
            MetadataNamespace mnsSchema = metadataObject.Schema;

            // http://www.sqlmag.com/Articles/PrintArticle.aspx?ArticleID=39787&printmode=true
            // http://publib.boulder.ibm.com/infocenter/iiidoc/v10/topic/com.ibm.sqlr.doc/sqlrmst43.htm
            new MetadataForeignKeysFetcherFromQuery(foreignKeys, loadingOptions)
            {
                // Schema and table names are embedded as literals with single quotes doubled, so
                // O'Brien becomes 'O''Brien'; a null name becomes an empty string. Rows are
                // ordered by constraint id and then by referenced column number, so each key's
                // columns arrive grouped and in column order for the fetcher's ordinal field.
                Query = string.Format(@"SELECT 
sysone.owner pkowner, sysone.constrname pkconstr, sysone.tabname pktable, syscon.constrid,
sysone.colname pkcol, systwo.tabname fktable, systwo.colname fkcol, sysr.delrule, syscon.idxname,
sysone.colno ordinal
FROM sysconstraints syscon, sysreferences sysr, sysindexes sysidx, 
systables systwo, syscolumns sysfk, systables sysone, syscolumns sysprimary
WHERE (((systwo.owner = '{0}') AND (systwo.tabname = '{1}')) AND (syscon.constrtype = 'R')) AND (syscon.constrid = sysr.constrid) 
AND (sysidx.tabid = syscon.tabid) 
AND (sysidx.idxname = syscon.idxname) AND  (systwo.tabid = syscon.tabid) AND (sysfk.tabid = systwo.tabid) 
AND (sysfk.colno = ANY (1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16)) AND (sysidx.part1 = sysfk.colno)
OR (sysidx.part2 = sysfk.colno) OR (sysidx.part3 = sysfk.colno) OR (sysidx.part4 = sysfk.colno) OR (sysidx.part5 = sysfk.colno)
OR (sysidx.part6 = sysfk.colno) OR (sysidx.part7 = sysfk.colno) OR (sysidx.part8 = sysfk.colno) OR (sysidx.part9 = sysfk.colno) OR sysidx.part10 = sysfk.colno
OR sysidx.part11 = sysfk.colno OR sysidx.part12 = sysfk.colno OR sysidx.part13 = sysfk.colno OR sysidx.part14 = sysfk.colno
OR sysidx.part15 = sysfk.colno OR sysidx.part16 = sysfk.colno) 
AND (sysone.tabid = syscon.ptabid) AND (sysone.tabid = sysprimary.tabid) 
AND (sysprimary.colno = ANY (1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16))
AND (sysidx.part1 = sysprimary.colno) OR (sysidx.part2 = sysprimary.colno) OR (sysidx.part3 = sysprimary.colno) 
OR (sysidx.part4 = sysprimary.colno) OR (sysidx.part5 = sysprimary.colno) 
OR (sysidx.part6 = sysprimary.colno) OR (sysidx.part7 = sysprimary.colno) OR (sysidx.part8 = sysprimary.colno) 
OR (sysidx.part9 = sysprimary.colno) OR sysidx.part10 = sysprimary.colno OR sysidx.part11 = sysprimary.colno 
OR sysidx.part12 = sysprimary.colno OR sysidx.part13 = sysprimary.colno OR sysidx.part14 = sysprimary.colno OR sysidx.part15 = sysprimary.colno OR sysidx.part16 = sysprimary.colno
ORDER BY syscon.constrid, sysone.colno ", (mnsSchema.Name ?? string.Empty).Replace("'", "''"), (metadataObject.Name ?? string.Empty).Replace("'", "''")),
                PkSchemaFieldName = @"pkowner",
                PkNameFieldName = @"pkconstr",
                PkFieldName = @"pkcol",
                FkFieldName = @"fkcol",
                OrdinalFieldName = @"ordinal",
                TrimSpaces = true
            }.LoadMetadata();
            // True is returned however many keys the fetcher added, including none.
            return true;
        }

        /// <summary>
        /// Implementation for Informix
        /// </summary>
        public static bool LoadReferencingObjectNamesInformix(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            // queries to list referencing objects can be found at 
            // http://publib.boulder.ibm.com/infocenter/iiidoc/v10/topic/com.ibm.sqlr.doc/sqlrmst49.htm

            MetadataNamespace server = forObject.Server;
            MetadataNamespace database = forObject.Database;
            MetadataNamespace schema = forObject.Schema;

            // Only a reference with just a schema part is handled; a server or database part, or a
            // missing schema, returns false before any query runs.
            if (server != null)
                return false;
            if (database != null)
                return false;
            if (schema == null)
                return false;

            // The object name fills the tabname literal and the schema name fills the owner
            // literal, both with single quotes doubled.
            String querySQL = String.Format(@"SELECT t.tabname, t.owner FROM systables t, sysreferences r WHERE (((r.ptabid = ( SELECT tabid FROM systables WHERE tabname = '{0}' AND owner = '{1}')) AND t.tabid = r.ptabid))",
                (forObject.Name ?? string.Empty).Replace("'", "''"), (schema.Name ?? string.Empty).Replace("'", "''"));

            // The using block closes the reader even though the method returns from inside it.
            using (IDataReader dr = forObject.SQLContext.MetadataProvider.ExecSQL(querySQL, false))
            {
                int ownerOrdinal = dr.GetOrdinal(@"tabname");
                int nameOrdinal = dr.GetOrdinal(@"owner");

                // Each row adds one two-part qualified name to the list, with an Objects part and
                // a Schema part. Rows are not checked for duplicates, so repeated references add
                // repeated names.
                while (dr.Read())
                {
                    string sName = dr.GetString(nameOrdinal);
                    string sOwner = dr.GetString(ownerOrdinal);
                    MetadataQualifiedName mqnReference = new MetadataQualifiedName();
                    mqnReference.Add(sName, MetadataType.Objects);
                    mqnReference.Add(sOwner, MetadataType.Schema);

                    list.Add(mqnReference);
                }


                // True is returned even when the query yields no rows.
                return true;
            }
        }

        /// <summary>
        /// Utility function to detect connected server
        /// </summary>
        public static SyntaxSupportsConectedServer IsConnectedServerIsSQLite(BaseMetadataProvider metadataProvider)
        {
            // The reader is declared outside the try so that the finally block can close it on
            // every path.
            IDataReader dr = null;
            if (metadataProvider.CanExecSQL)
            {
                try
                {
                    dr = metadataProvider.ExecSQL(@"PRAGMA database_list;", false);
                    if (dr == null)
                        return SyntaxSupportsConectedServer.No;
                    else
                        return SyntaxSupportsConectedServer.Yes;
                }
                catch (Exception)
                {
                    return SyntaxSupportsConectedServer.No;
                }
                finally
                {
                    // The finally block runs after the return value has been chosen, so the reader
                    // is closed on the Yes, No and exception paths alike.
                    if ((dr != null) && (!dr.IsClosed))
                        dr.Close();
                }
            }
            // We do not known if server is connected
            return SyntaxSupportsConectedServer.Unknown;
        }

        /// <summary>
        /// Implementation for SQLite
        /// </summary>
        public static bool LoadDatabasesSQLite(MetadataList databases, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            if (databases.Parent.Server == null)
            {
                using (MetadataNamespacesFetcherFromQuery mcp = new MetadataNamespacesFetcherFromQuery(databases, MetadataType.Database, loadingOptions))
                {
                    mcp.Query = @"PRAGMA database_list;";
                    mcp.NameFieldName = @"name";
                    mcp.DefaultNamespaces.Add(@"main");
                    mcp.LoadMetadata();
                }
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// Implementation for SQLite
        /// </summary>
        public static bool LoadObjectsSQLite(MetadataList objects, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            // Objects are loaded only for a database with no server and no schema part; any other
            // parent shape returns false.
            MetadataNamespace mnsDatabase = objects.Parent.Database;
            MetadataNamespace mnsServer = objects.Parent.Server;

            if (mnsServer != null)
                return false;
            if (mnsDatabase == null)
                return false;
            if (objects.Parent.Schema != null)
                return false;

            // The prefix qualifies sqlite_master with the database, so an attached database named
            // aux reads aux.sqlite_master. For main the prefix is dropped, and the comparison
            // ignores case, so MAIN. is dropped too.
            string prefix = mnsDatabase.GetNameSQL(mnsDatabase.SQLContext.SQLBuilderExpressionForServer) + @".";
            string database = prefix;
            if (String.Compare(prefix, @"main.", StringComparison.InvariantCultureIgnoreCase) == 0)
                database = @"";

            // The query keeps only rows whose type is table or view, so indexes and triggers never
            // reach the fetcher. Those two type strings are then mapped to table and view objects.
            MetadataObjectFetcherFromQuery metadataProvider = new MetadataObjectFetcherFromQuery(objects, loadingOptions);
            metadataProvider.Query = @"SELECT name as name, type as type FROM " + database + @"sqlite_master WHERE type IN ('table','view')";
            metadataProvider.NameFieldName = @"name";
            metadataProvider.TypeFieldName = @"type";
            metadataProvider.TableType = @"table";
            metadataProvider.ViewType = @"view";

            metadataProvider.LoadMetadata();
            return true;
        }

        /// <summary>
        /// Utility function to detect connected server
        /// </summary>
        public static SyntaxSupportsConectedServer IsConnectedServerIsVistaDB(BaseMetadataProvider metadataProvider)
        {
            IDataReader dr = null;
            if (metadataProvider.CanExecSQL)
            {
                try
                {
                    // The result is Yes only when the first column of the first row contains
                    // VistaDB; the match is case-sensitive. A query that runs but returns no row,
                    // no columns or other text gives Maybe, and an exception gives No.
                    dr = metadataProvider.ExecSQL(@"SELECT @@version", false);
                    if ((dr != null) && dr.Read())
                    {
                        if (dr.FieldCount > 0)
                            if (Convert.ToString(dr.GetValue(0)).Contains(@"VistaDB"))
                                return SyntaxSupportsConectedServer.Yes;
                    }
                    return SyntaxSupportsConectedServer.Maybe;
                }
                catch (Exception)
                {
                    return SyntaxSupportsConectedServer.No;
                }
                finally
                {
                    if ((dr != null) && !dr.IsClosed)
                        dr.Close();
                }
            }
            // We do not known if server is connected
            return SyntaxSupportsConectedServer.Unknown;
        }

        /// <summary>
        /// Utility function to detect connected server
        /// </summary>
        public static SyntaxSupportsConectedServer IsConnectedServerIsTeradata(BaseMetadataProvider metadataProvider)
        {
            // Unlike the other probes, this one rejects a null provider with an exception instead
            // of failing on first use.
            if (metadataProvider == null)
                throw new ArgumentNullException(@"metadataProvider");
            if (metadataProvider.CanExecSQL)
                try
                {
                    // A row from dbc.sessioninfo exposing a Session# or SessionNo column means
                    // Yes. An empty result gives No, and any exception, including one raised by
                    // the column lookup, gives No.
                    using (IDataReader dr = metadataProvider.ExecSQL(@"SELECT * FROM dbc.sessioninfo", false))
                    {
                        if ((dr != null) && dr.Read())
                        {
                            if (dr.GetOrdinal(@"Session#") >= 0 || dr.GetOrdinal(@"SessionNo") >= 0)
                                return SyntaxSupportsConectedServer.Yes;
                        }
                        return SyntaxSupportsConectedServer.No;
                    }
                }
                catch (Exception)
                {
                    return SyntaxSupportsConectedServer.No;
                }

            // We do not known if server is connected
            return SyntaxSupportsConectedServer.Unknown;
        }

        /// <summary>
        /// Implementation for Teradata
        /// </summary>
        public static bool LoadSchemasTeradata(MetadataList schemas, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            // Schemas are loaded only when the parent has no server and no database part.
            ParametersTableChecker checker = new ParametersTableChecker();

            if (schemas.Parent.Server != null)
                return false;
            if (schemas.Parent.Database != null)
                return false;

            // The checker needs the SQL context before its HasParametersTable method can be used
            // as the factory on the next line.
            checker.Context = schemas.Parent.SQLContext;

            // The flag is stored under HasSystemSchemas in serverProps, so that dictionary carries
            // it between calls.
            bool hasSystemSchemas = GetOrAddCached<bool>(serverProps, @"HasSystemSchemas", new ResultFactory<bool>(checker.HasParametersTable));

            // loading system schemas
            using (MetadataNamespacesFetcherFromQuery mcp = new MetadataNamespacesFetcherFromQuery(schemas, MetadataType.Schema, loadingOptions))
            {
                // When the flag is true, four more names join the IN list, giving ('DBC',
                // 'SysAdmin', 'SystemFe', 'SYSLIB', 'SYSUDTLIB', 'SYSUIF', 'SYSSP'); otherwise
                // only the first three are queried.
                mcp.Query = string.Format(@"SELECT DatabaseName FROM DBC.Databases WHERE DatabaseName IN ('DBC', 'SysAdmin', 'SystemFe'{0}) ORDER BY 1", hasSystemSchemas ? @", 'SYSLIB', 'SYSUDTLIB', 'SYSUIF', 'SYSSP'" : ""
                    );
                mcp.NameFieldName = @"DatabaseName";
                // Trimming strips padding from the returned names before they are matched against
                // the system list.
                mcp.TrimSpaces = true;
                // The system list holds both upper-case and mixed-case spellings of some names,
                // such as SYSADMIN and SysAdmin, and it covers more names than the query can
                // return.
                mcp.SystemNamespaces.Add(@"DBC");
                mcp.SystemNamespaces.Add(@"SYSADMIN");
                mcp.SystemNamespaces.Add(@"SYSLIB");
                mcp.SystemNamespaces.Add(@"SYSSP");
                mcp.SystemNamespaces.Add(@"SYSTEMFE");
                mcp.SystemNamespaces.Add(@"SYSUDTLIB");
                mcp.SystemNamespaces.Add(@"SYSUIF");
                mcp.SystemNamespaces.Add(@"TDQCD");
                mcp.SystemNamespaces.Add(@"SYSSPATIAL");
                mcp.SystemNamespaces.Add(@"TD_SYSFNLIB");
                mcp.SystemNamespaces.Add(@"SYSJDBCUIF");
                mcp.SystemNamespaces.Add(@"SYSJDBCFN");
                mcp.SystemNamespaces.Add(@"SYSJDBC");
                mcp.SystemNamespaces.Add(@"SystemFe");
                mcp.SystemNamespaces.Add(@"Crashdumps");
                mcp.SystemNamespaces.Add(@"SysAdmin");
                mcp.SystemNamespaces.Add(@"TDStats");
                
                mcp.LoadMetadata();
            }

            // loading default schemas
            using (MetadataNamespacesFetcherFromQuery mcp = new MetadataNamespacesFetcherFromQuery(schemas, MetadataType.Schema, loadingOptions))
            {
                // A second fetcher adds to the same schemas list. The session's initial database
                // is loaded with AllDefault set, so it is marked as the default schema.
                mcp.Query = @"SELECT INITIALDATABASE FROM DBC.SESSIONINFO";
                mcp.NameFieldName = @"INITIALDATABASE";
                mcp.TrimSpaces = true;
                mcp.AllDefault = true;
                mcp.LoadMetadata();
            }
            // True is returned once both fetchers have run, regardless of how many schemas they
            // added.
            return true;
        }
    }
}
