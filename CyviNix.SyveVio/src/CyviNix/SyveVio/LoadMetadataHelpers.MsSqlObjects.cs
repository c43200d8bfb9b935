// SYVEVIO ASSEMBLY
// ----------------------------

#region Imports

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO.Compression;
using System.Reflection.Emit;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.XPath;

#endregion

namespace CyviNix.SyveVio
{
    static public partial class LoadMetadataHelpers
    {
        /// <summary>
        /// Without a server item, this delegates to LoadDatabases. When LoadDefaultDatabaseOnly is
        /// set it makes one call; otherwise it tries "database_id" on 2005 and later and falls back
        /// to "dbid" when that returns false. With a server item and version 2005 or later, it
        /// queries the linked server's master.sys.databases directly.
        /// </summary>
        static public bool LoadDatabasesMSSQL(MetadataList databases, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            // The version is queried anew on every call and decides which route is taken below.
            int version = CalcServerVersionMSSQL(databases.Parent.SQLContext.MetadataProvider);
            MetadataNamespace srv = databases.Parent.Server;
            if (srv == null)
            {
                if (loadingOptions.LoadDefaultDatabaseOnly)
                    return LoadDatabases(databases, loadingOptions, "", "name", "comment");

                // The && short-circuits, so servers older than 2005 go straight to the "dbid"
                // call.
                if (version >= ServerVersionMSSQL2005 && LoadDatabases(databases, loadingOptions, "database_id", "name", "comment"))
                    return true;

                return LoadDatabases(databases, loadingOptions, "dbid", "name", "comment");
            }

            // The if governs the whole using statement, so with a server item and a version before
            // 2005 nothing is fetched and the method returns false.
            if (version >= ServerVersionMSSQL2005)
            using (MetadataNamespacesFetcherFromQuery fetcher = new MetadataNamespacesFetcherFromQuery(databases, MetadataType.Database, loadingOptions))
            {
                // The name is selected twice; the DbName alias is the one used as the name field.
                // The server part is quoted by GetNameSQL.
                fetcher.Query = "SELECT d.[name], d.[name] AS DbName, d.database_id, d.[comment] FROM " + srv.GetNameSQL(databases.Parent.SQLContext.SQLBuilderExpressionForServer) + ".master.sys.databases AS d ORDER BY d.name";
                fetcher.NameFieldName = "DbName";
                fetcher.DescriptionFieldName = "comment";
                // These names are handed to the fetcher as system namespaces.
                fetcher.SystemNamespaces.Add("master");
                fetcher.SystemNamespaces.Add("model");
                fetcher.SystemNamespaces.Add("msdb");
                fetcher.SystemNamespaces.Add("tempdb");
                fetcher.SystemNamespaces.Add("distribution");
                try
                {
                    fetcher.LoadMetadata();
                    return true;
                }
                catch
                {
                    // On failure the list gets one unnamed database item, unless one is already
                    // there, and the method still reports success.
                    if (databases.FindItem<MetadataNamespace>("", MetadataType.Database) == null)
                        databases.Add(new MetadataNamespace(databases, MetadataType.Database));

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// A database parent is required. On the local server this switches to the database with
        /// USE and reads sys.schemas. With a server item on 2005 or later, it reads sysusers of
        /// that server's database. Every other case returns false.
        /// </summary>
        static public bool LoadSchemasMSSQL(MetadataList schemas, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            MetadataNamespace db = schemas.Parent.Database;
            if (db != null)
            {
                int version = CalcServerVersionMSSQL(schemas.Parent.SQLContext.MetadataProvider);

                MetadataNamespace srv = schemas.Parent.Server;
                if (srv == null)
                {
                    string dbName = db.Name;
                    string dbNameSQL = db.GetNameSQL(schemas.Parent.SQLContext.SQLBuilderExpressionForServer) + ".";
                    // Both variants read sys.schemas; they differ only in selecting schema_id on
                    // 2005 and later or uid before that.
                    string queryFormat = version >= ServerVersionMSSQL2005
                        ? "USE {0}; SELECT CONVERT(nvarchar(512), name) COLLATE database_default as name, schema_id FROM sys.schemas"
                        : "USE {0}; SELECT CONVERT(nvarchar(512), name) COLLATE database_default as name, uid FROM sys.schemas";

                    using (MetadataNamespacesFetcherFromQuery fetcher = new MetadataNamespacesFetcherFromQuery(schemas, MetadataType.Schema, loadingOptions))
                    {
                        // Only {0} appears in either format, so dbName is passed but not
                        // substituted.
                        fetcher.Query = String.Format(queryFormat, dbNameSQL, dbName);
                        fetcher.NameFieldName = "name";
                        fetcher.DefaultFieldName = "comment";
                        fetcher.SystemNamespaces.Add("sys");
                        fetcher.SystemNamespaces.Add("INFORMATION_SCHEMA");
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
                }
                else if (version >= ServerVersionMSSQL2005)
                {
                    // This prefix becomes "[name].[" when the database has a name, with ']'
                    // doubled (a]b becomes [a]]b].[). When the database has no name it is just
                    // "[".
                    string dbSuffix = !String.IsNullOrEmpty(db.Name) ? "[" + EscapeBracketedName(db.Name) + "].[" : "[";

                    using (MetadataNamespacesFetcherFromQuery fetcher = new MetadataNamespacesFetcherFromQuery(schemas, MetadataType.Schema, loadingOptions))
                    {
                        fetcher.Query = string.Format("SELECT CONVERT(nvarchar(512), name) COLLATE database_default as name, uid FROM {0}.{1}sysusers",
                                                      srv.GetNameSQL(schemas.Parent.SQLContext.SQLBuilderExpressionForServer), dbSuffix);
                        fetcher.NameFieldName = "name";
                        fetcher.SystemNamespaces.Add("sys");
                        fetcher.SystemNamespaces.Add("INFORMATION_SCHEMA");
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
                }
            }

            return false;
        }

        /// <summary>
        /// Needs both a schema and its database, otherwise returns false. On the local server it
        /// runs the LoadContext callbacks for objects, procedures and synonyms. With a server item
        /// it runs one sysobjects query through a fetcher.
        /// </summary>
        static public bool LoadObjectsMSSQL(MetadataList objects, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            // The context carries the list and options that the three callbacks below read.
            LoadContext context = new LoadContext();
            context.Metadata = objects;
            context.LoadingOptions = loadingOptions;

            MetadataNamespace schema = context.Metadata.Parent.Schema;
            if (schema != null)
            {
                MetadataNamespace db = schema.Database;
                if (db != null)
                {
                    MetadataNamespace srv = context.Metadata.Parent.Server;
                    if (srv == null)
                    {
                        MetadataLoadCallback fetchObjects = new MetadataLoadCallback(context.TryLoadObjects);
                        MetadataLoadCallback fetchProcedures = new MetadataLoadCallback(context.TryLoadProcedures);
                        MetadataLoadCallback fetchSynonyms = new MetadataLoadCallback(context.TryLoadSynonyms);

                        string dbNameSQL = db.GetNameSQL(context.Metadata.SQLContext.SQLBuilderExpressionForServer) + ".";
                        string schemaName = schema.Name;
                        int version = CalcServerVersionMSSQL(context.Metadata.SQLContext.MetadataProvider);

                        // Procedures and synonyms are loaded only after objects succeed; their
                        // results are ignored, and the method returns the objects result alone.
                        bool result = fetchObjects(schemaName, dbNameSQL, version);
                        if (result)
                        {
                            fetchProcedures(schemaName, dbNameSQL, version);
                            fetchSynonyms(schemaName, dbNameSQL, version);
                        }
                        return result;
                    }
                    else
                    {
                        // Gives "[name]." with ']' doubled, or an empty string when the database
                        // has no name.
                        string dbName = String.IsNullOrEmpty(db.Name) ? "" : "[" + EscapeBracketedName(db.Name) + "].";
                        // The schema name is bracketed and then quote-doubled, because it is
                        // compared as the literal '{2}' in the query.
                        string schemaName = String.IsNullOrEmpty(schema.Name) ? "" : ("[" + schema.Name + "].").Replace("'", "''");

                        MetadataObjectFetcherFromQuery fetcher = new MetadataObjectFetcherFromQuery(context.Metadata, context.LoadingOptions);
                        // The query treats a 'P' row whose parent object is TF, IF or FN as that
                        // function type. It keeps V, P, FN, TF and IF objects, plus S objects that
                        // have syscomments rows, and only those whose owner name equals '{2}'.
                        fetcher.Query = string.Format(
                            "USE {0}; SELECT CONVERT(nvarchar(512), so.name) COLLATE database_default as name, " +
                            "(CASE WHEN so.xtype = 'P' AND EXISTS (SELECT * FROM {0}sys.objects o2 WHERE o2.object_id = so.parent_obj AND o2.type = 'TF') THEN 'TF' " +
                            "WHEN so.xtype = 'P' AND EXISTS (SELECT * FROM {0}sys.objects o2 WHERE o2.object_id = so.parent_obj AND o2.type = 'IF') THEN 'IF' " +
                            "WHEN so.xtype = 'P' AND EXISTS (SELECT * FROM {0}sys.objects o2 WHERE o2.object_id = so.parent_obj AND o2.type = 'FN') THEN 'FN' ELSE so.xtype END) AS xtype " +
                            "FROM {0}dbo.sysobjects so WHERE (xtype IN ('V', 'P', 'FN', 'TF', 'IF') OR ((xtype = 'S') AND ((SELECT COUNT(*) FROM {0}syscomments a2 WHERE a2.id = so.id) > 0))) AND " +
                            "CASE WHEN so.xtype = 'P' AND NOT EXISTS (SELECT * FROM {0}sys.objects o2 WHERE o2.object_id = so.parent_obj AND o2.type = 'TR') THEN USER_NAME(so.uid) ELSE (SELECT USER_NAME(o.uid) FROM {0}dbo.sysobjects o WHERE o.id = so.parent_obj) END = '{2}'",
                            srv.GetNameSQL(context.Metadata.SQLContext.SQLBuilderExpressionForServer), dbName, schemaName);

                        fetcher.NameFieldName = "name";
                        fetcher.TypeFieldName = "xtype";
                        // These type codes tell the fetcher how to classify each row's xtype
                        // value: "U" as a table, "IT" and "S" as system tables, and "V" as a view.
                        fetcher.TableType = "U";
                        fetcher.SystemTableType = new string[] { "IT", "S" };
                        fetcher.ViewType = "V";
                        fetcher.SystemViewType = "SYSTEM_VIEW";
                        fetcher.SynonymType = "SYNONYM";
                        fetcher.DescriptionFieldName = "comment";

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
                }
            }

            return false;
        }

        /// <summary>
        /// Doubles ']' so a name fits inside [...]; for example a]b becomes a]]b. Callers check for
        /// null or empty names first, because Replace cannot run on null.
        /// </summary>
        private static string EscapeBracketedName(string name)
        {
            return name.Replace("]", "]]");
        }
    }
}
