/*
 * Reads catalog metadata for PostgreSQL and Firebird by running SQL text against the metadata
 * provider, either directly through a data reader or through fetcher objects that map named result
 * columns onto metadata entries. The PostgreSQL loaders build queries from the owning object's
 * schema and name, passing each through EscapeSqlLiteral before placing it between single quotes.
 * They report success as a bool, returning false both when the object has a server part and when
 * the query throws. The Firebird probe classifies a provider by whether a context query succeeds,
 * and the Firebird loader fills one list with tables, views and procedures only at the top level
 * of the hierarchy.
 */
using System;
using System.Data;
using System.Collections.Generic;
 
namespace CyviNix.SyveVio
{
    public static partial class LoadMetadataHelpers
    {
        #region PostgreSql
        /// <summary>
        /// Declines with false whenever the parent carries a server qualifier; otherwise the result
        /// is whatever the query path reports. serverProps is not read here.
        /// </summary>
        public static bool LoadForeignKeysPostgreSql(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions,
            IDictionary<string, object> serverProps)
        {
            if (foreignKeys.Parent.Server != null)
            {
                return false;
            }
            return LoadForeignKeysPostgreSqlThroughQuery(foreignKeys, loadingOptions);
        }
        /// <summary>
        /// Lists each foreign-key constraint (contype 'f') defined on the parent table, with the
        /// referenced table's schema and name plus the column lists on both sides.
        /// </summary>
        private static bool LoadForeignKeysPostgreSqlThroughQuery(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
        {
            string serverName = "";
            if (foreignKeys.Parent.Database != null)
            {
                MetadataNamespace server = foreignKeys.Parent.Database;
                if (server != null)
                {
                    serverName = server.GetNameSQL(server.SQLContext.SQLBuilderExpressionForServer) + ".";
                }
            }

            // Without a schema part the namespace filter receives an empty name rather than being
            // dropped from the WHERE clause.
            string schemaName = foreignKeys.Parent.Schema != null ? foreignKeys.Parent.Schema.Name : "";
            string tableName = foreignKeys.Parent.Object.Name;

            MetadataForeignKeysFetcherFromQuery fetcher = new MetadataForeignKeysFetcherFromQuery(foreignKeys, loadingOptions);
            // Each column list walks the positions of the constraint's key array with
            // generate_subscripts, joins pg_attribute on the matching attribute number and
            // aggregates the names with string_agg ordered by position, so a two-column key on (a,
            // b) comes back as "a;b" in declaration order. pg_class and pg_namespace appear twice:
            // unaliased for the constrained table that the WHERE clause filters, and as rc/rn for
            // the referenced table. The catalog column is always null.
            fetcher.Query = string.Format(
                "SELECT null AS \"PK_CATALOG (DB)\" " +
                ", rn.nspname AS \"PK_SCHEMA\" " +
                ", rc.relname AS \"PK_NAME\" " +
                ", (SELECT string_agg(a.attname, ';' ORDER BY k.i) FROM generate_subscripts(con.confkey, 1) AS k(i) " +
                "INNER JOIN pg_attribute a ON a.attrelid = con.confrelid AND a.attnum = con.confkey[k.i]) AS \"PK_TABLE\" " +
                ", (SELECT string_agg(a.attname, ';' ORDER BY k.i) FROM generate_subscripts(con.conkey, 1) AS k(i) " +
                "INNER JOIN pg_attribute a ON a.attrelid = con.conrelid AND a.attnum = con.conkey[k.i]) AS \"FK_COLUMN\" " +
                "FROM" +
                "    pg_constraint con " +
                "    INNER JOIN pg_class ON con.conrelid=pg_class.oid " +
                "    INNER JOIN pg_namespace ON pg_namespace.oid=pg_class.relnamespace " +
                "    INNER JOIN pg_class rc ON rc.oid=con.confrelid " +
                "    INNER JOIN pg_namespace rn ON rn.oid=rc.relnamespace " +
                "WHERE " +
                "    con.contype='f' " +
                "    AND pg_namespace.nspname=" + " '{1}' " +
                "AND pg_class.relname=" + " '{2}' " +
                "ORDER BY con.conname",
                serverName, EscapeSqlLiteral(schemaName), EscapeSqlLiteral(tableName));

            // These names must match the quoted aliases in the query text exactly, including the
            // space and parentheses in the catalog alias.
            fetcher.PkDatabaseFieldName = "PK_CATALOG (DB)";
            fetcher.PkSchemaFieldName = "PK_SCHEMA";
            fetcher.PkNameFieldName = "PK_NAME";
            fetcher.PkFieldName = "PK_TABLE";
            fetcher.FkFieldName = "FK_COLUMN";
            fetcher.FieldsSeparator = ",";

            // Any exception while fetching is swallowed and reported as false rather than
            // propagated.
            try
            {
                // Try to load foreign keys with fetcher
                fetcher.LoadMetadata();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Finds relations owning rewrite rules, such as views, that depend on this object:
        /// pg_depend rows of class pg_rewrite with deptype 'n' that point at the object's pg_class
        /// row are mapped back through the rule's ev_class to the dependent relation.
        /// </summary>
        public static bool LoadReferencingObjectNamesPostgreSql(UpdatableObjectList<MetadataQualifiedName> list,
            MetadataObject forObject, MetadataLoadingOptions loadingOptions,
            IDictionary<string, object> serverProps)
        {
            MetadataNamespace database = forObject.Database;
            MetadataNamespace schema = forObject.Schema;
            // Requires both a database and a schema part and no server part; serverProps is not
            // read.
            if (forObject.Server != null || database == null || schema == null)
            {
                return false;
            }

            string sql = string.Format(
                @"SELECT sd.relname AS foreigntable, sn.nspname AS foreignschema FROM pg_depend d 
JOIN pg_rewrite r ON r.oid = d.objid
JOIN pg_class dc ON dc.oid = d.refobjid
JOIN pg_namespace dn ON dn.oid = dc.relnamespace
JOIN pg_class sd ON sd.oid = r.ev_class
JOIN pg_namespace sn ON sn.oid = sd.relnamespace
WHERE d.classid = 'pg_rewrite'::regclass AND d.refclassid = 'pg_class'::regclass AND d.deptype = 'n'
AND dc.relname = '{0}' AND dn.nspname = '{1}'",
                EscapeSqlLiteral(forObject.Name), EscapeSqlLiteral(schema.Name));

            try
            {
                using (IDataReader reader = forObject.SQLContext.MetadataProvider.ExecSQL(sql, false))
                {
                    // One name part wrapping the object's database is shared by every qualified
                    // name built below, because the query returns only schema and relation names.
                    MetadataQualifiedNamePart dbPart = new MetadataQualifiedNamePart(database, false);

                    // Ordinals are resolved once by alias before the loop rather than on each row.
                    int colSchemaIndex = reader.GetOrdinal("foreignschema");
                    int colNameIndex = reader.GetOrdinal("foreigntable");

                    while (reader.Read())
                    {
                        string name = reader.GetString(colNameIndex);
                        string schemaName = reader.GetString(colSchemaIndex);

                        // Parts are added innermost first: object name, then schema, then
                        // database.
                        MetadataQualifiedName qname = new MetadataQualifiedName();
                        qname.Add(name, MetadataType.Objects);
                        qname.Add(schemaName, MetadataType.Schema);
                        qname.Add(dbPart);

                        list.Add(qname);
                    }
                    // An empty result still returns true; false comes only from the guard or from
                    // an exception.
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }


        #endregion

        #region Firebird

        /// <summary>
        /// Probes with a Firebird-specific context call: Yes when ExecSQL returns a non-null
        /// reader, No when it returns null or throws, and Unknown when the provider cannot run SQL
        /// at all.
        /// </summary>
        public static SyntaxSupportsConectedServer IsConnectedServerIsFirebird(BaseMetadataProvider metadataProvider)
        {
            if (metadataProvider.CanExecSQL)
            {
                IDataReader reader = null;
                try
                {
                    reader = metadataProvider.ExecSQL("SELECT rdb$get_context('SYSTEM', 'SERVER_PROCESS_ID')", false);
                    if (reader != null)
                        return SyntaxSupportsConectedServer.Yes;
                    return SyntaxSupportsConectedServer.No;
                }
                catch (Exception)
                {
                    return SyntaxSupportsConectedServer.No;
                }
                finally
                {
                    // The reader is closed here on every path out of the try, including the Yes
                    // return, since it is never handed to the caller.
                    if (reader != null && !reader.IsClosed)
                        reader.Close();
                }
            }
            return SyntaxSupportsConectedServer.Unknown;
        }

        /// <summary>
        /// Runs only when the parent has no server, database or schema part; otherwise nothing is
        /// loaded and false is returned.
        /// </summary>
        public static bool LoadObjectsFirebird(MetadataList objects, MetadataLoadingOptions loadingOptions, IDictionary<string,object> serverProps)
        {
            bool result = false;
            if (objects.Parent.Server == null && objects.Parent.Database == null && objects.Parent.Schema == null)
            {
                MetadataObjectFetcherFromQuery fetcher1 = new MetadataObjectFetcherFromQuery(objects, loadingOptions);
                // Tables are the rdb$relations rows with a null view BLR and system flag 0.
                // TrimSpaces is set because Firebird returns these names in fixed-width CHAR
                // columns padded with trailing blanks.
                fetcher1.Query =
                    "select" +
                    " rdb$relation_name as TABLE_NAME," +
                    " rdb$system_flag as SYSTEM_FLAG," +
                    " rdb$description as DESCRIPTION" +
                    " from" +
                    " rdb$relations" +
                    " where rdb$view_blr is null" +
                    " and rdb$system_flag = 0";

                fetcher1.NameFieldName = "TABLE_NAME";
                fetcher1.SystemFieldName = "SYSTEM_FLAG";
                fetcher1.SystemFieldValue = 1;
                fetcher1.DescriptionFieldName = "DESCRIPTION";
                fetcher1.TrimSpaces = true;
                fetcher1.DefaultObjectType = MetadataType.Table;
                fetcher1.LoadMetadata();

                // result turns true once the table fetch returns; an exception from any of the
                // three fetchers is not caught here and propagates to the caller.
                result = true;

                // load views
                MetadataObjectFetcherFromQuery fetcher2 = new MetadataObjectFetcherFromQuery(objects, loadingOptions);
                // Views are the same rows with a non-null view BLR, loaded into the same list with
                // View as the default type.
                fetcher2.Query =
                    "select" +
                    " rdb$relation_name as VIEW_NAME," +
                    " rdb$system_flag as SYSTEM_FLAG," +
                    " rdb$description as DESCRIPTION" +
                    " from" +
                    " rdb$relations" +
                    " where rdb$view_blr is not null" +
                    " and rdb$system_flag = 0";

                fetcher2.NameFieldName = "VIEW_NAME";
                fetcher2.SystemFieldName = "SYSTEM_FLAG";
                fetcher2.SystemFieldValue = 1;
                fetcher2.DefaultObjectType = MetadataType.View;
                fetcher2.DescriptionFieldName = "DESCRIPTION";
                fetcher2.TrimSpaces = true;
                fetcher2.LoadMetadata();

                // load procedures
                MetadataObjectFetcherFromQuery fetcher3 = new MetadataObjectFetcherFromQuery(objects, loadingOptions);
                // Procedures are read with no system-flag filter, so every row of rdb$procedures
                // is listed.
                fetcher3.Query =
                    "select" +
                    " rdb$procedure_name as PROCEDURE_NAME," +
                    " rdb$description as DESCRIPTION" +
                    " from" +
                    " rdb$procedures";

                fetcher3.NameFieldName = "PROCEDURE_NAME";
                fetcher3.DefaultObjectType = MetadataType.Procedure;
                fetcher3.TrimSpaces = true;
                fetcher3.DescriptionFieldName = "DESCRIPTION";
                fetcher3.LoadMetadata();
            }
            return result;
        }

        #endregion
    }
}
