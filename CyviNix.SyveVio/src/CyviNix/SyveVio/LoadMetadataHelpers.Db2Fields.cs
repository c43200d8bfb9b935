/*
 * Loads column, primary-key and foreign-key metadata for Db2 objects into MetadataList
 * collections, either by filtering per-schema DataTables kept in the serverProps dictionary or by
 * running catalog queries directly. The cache paths build a key from the server-root prefix, the
 * schema name and a suffix such as "|FIELDS"; if the key is missing they fill the dictionary
 * first, and they return false if it is still missing. Rows are filtered by table name and handed
 * to fetcher objects that map result columns onto field or key properties. Columns are always
 * loaded before primary keys, and synonyms get their primary keys from their base table, found
 * through the SYNONYMS catalog view. Every public method returns false and loads nothing when a
 * server is set or the schema or database is null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Provides helper methods for loading metadata
    /// </summary>
    public static partial class LoadMetadataHelpers
    {
        /// <summary>
        /// Loads fields for Db2 using metadata cache
        /// </summary>
        public static bool LoadFieldsDb2Cache(MetadataList fields, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            var parent = fields.Parent.Object;
            var schema = parent.Schema;
            var database = parent.Database;

            // Objects reached through a server, or lacking a schema or database, cannot be keyed
            // or qualified below, so false tells the caller nothing was loaded here.
            if (parent.Server != null || schema == null || database == null)
            {
                return false;
            }

            var objectNameSep = fields.SQLContext.SyntaxProvider.GetObjectNameSeparator();

            // The database prefix is used only when the separator is a dot. For example, if the
            // database renders as SAMPLE and the schema is APP, the cache key is
            // "SAMPLE.APP|FIELDS"; with any other separator it is "APP|FIELDS".
            var serverRoot = objectNameSep == STR_DOT ? database.GetNameSQL(fields.SQLContext.SQLBuilderExpressionForServer) + STR_DOT : string.Empty;

            var fixtablename = serverRoot + schema.Name + "|FIELDS";
            // One cache table serves every object in the schema, so it is filled only on the first
            // request and reused for later tables.
            if (!serverProps.ContainsKey(fixtablename))
            {
                LoadObjectDataTables(fields.SQLContext, fields, loadingOptions, serverProps);
            }

            // Checked again because the loader may return without adding this key, and indexing a
            // missing key would throw.
            if (!serverProps.ContainsKey(fixtablename))
            {
                return false;
            }

            // The cached table holds the whole schema, so rows are narrowed to this object.
            // EscapeLiteral doubles quotes so a name such as O'Hara stays inside the filter
            // literal as O''Hara.
            var fieldsDataView = new DataView((DataTable)serverProps[fixtablename]) { RowFilter = "TABLE_NAME = '" + EscapeLiteral(parent.Name) + "'" };

            // The filtered copy is passed as a detached table, and each property names a column in
            // it; a NULLABLE value of 1 is the one that counts as nullable.
            var fieldsFetcher = new MetadataFieldsFetcherFromDatatable(fields.SQLContext)
            {
                Datatable = fieldsDataView.ToTable(),
                NameFieldName = "COLUMN_NAME",
                ServerTypeFieldName = "DATA_TYPE",
                SizeFieldName = "SIZE_COLUMN",
                ScaleFieldName = "SCALE_COLUMN",
                NullableFieldName = "NULLABLE",
                NullableValue = 1,
                DescriptionFieldName = "REMARKS"
            };
            // Columns must be loaded before the primary-key pass below, which feeds the same
            // fields list.
            fieldsFetcher.LoadFields(fields);

            string tablename;
            // Synonyms skip the cached key table and use the query branch, which resolves the base
            // table.
            if (parent.Type != MetadataType.Synonym)
            {
                // load primary keys using cache
                tablename = serverRoot + schema.Name + "|PRIMARYKEYS";
                // Same fill-once pattern as the fields table, under the "|PRIMARYKEYS" key.
                if (!serverProps.ContainsKey(tablename))
                {
                    LoadObjectDataTables(fields.SQLContext, fields, loadingOptions, serverProps);
                }

                // Returning false here leaves the columns already loaded above in the list.
                if (!serverProps.ContainsKey(tablename))
                {
                    return false;
                }

                var fdv = new DataView((DataTable)serverProps[tablename]) { RowFilter = "TABLE_NAME = '" + EscapeLiteral(parent.Name) + "'" };

                // Name and primary marker both read COLUMN_NAME, with DBNull set as the value
                // meaning not primary.
                var fieldsFetcherFromDatatable = new MetadataFieldsFetcherFromDatatable(fields.SQLContext)
                {
                    Datatable = fdv.ToTable(),
                    NameFieldName = "COLUMN_NAME",
                    PrimaryFieldName = "COLUMN_NAME",
                    NonPrimaryValue = DBNull.Value
                };
                fieldsFetcherFromDatatable.LoadFields(fields);
            }
            else
            {
                // The query looks up the synonym's base schema and base name in SYNONYMS, using
                // the synonym's own schema and escaped name. It takes the base table's TYPE 'P'
                // constraint from TABCONST and selects that constraint's columns from KEYCOLUSE.
                var fieldsDatatableFetcher = new MetadataFieldsFetcherFromQuery(fields.SQLContext);
                fieldsDatatableFetcher.Query = 
                        String.Format(@"SELECT COLNAME FROM {0}{1}.KEYCOLUSE " +
                                      "WHERE TABSCHEMA = " +
                                      "(SELECT BASE_TABSCHEMA FROM {0}{1}.SYNONYMS " +
                                      "WHERE TABSCHEMA = '{1}' AND TABNAME = '{2}') " +
                                      "AND TABNAME = " +
                                      "(SELECT BASE_TABNAME FROM {0}{1}.SYNONYMS " +
                                      "WHERE TABSCHEMA = '{1}' AND TABNAME = '{2}') " +
                                      "AND CONSTNAME = " +
                                      "(SELECT CONSTNAME FROM " + STR_PERCENT + "{0}{1}.TABCONST " +
                                      "WHERE TABSCHEMA = " +
                                      "(SELECT BASE_TABSCHEMA FROM {0}{1}.SYNONYMS " +
                                      "WHERE TABSCHEMA = '{1}' AND TABNAME = '{2}') " +
                                      "AND TABNAME = " +
                                      "(SELECT BASE_TABNAME FROM {0}{1}.SYNONYMS " +
                                      "WHERE TABSCHEMA = '{1}' AND TABNAME = '{2}') " +
                                      "AND TYPE = 'P')",
                                            serverRoot,
                                            schema.Name,
                                            EscapeLiteral(parent.Name),
                                            objectNameSep);
                fieldsDatatableFetcher.NameFieldName = "COLUMN_NAME";
                fieldsDatatableFetcher.PrimaryFieldName = "COLUMN_NAME";
                fieldsDatatableFetcher.NonPrimaryValue = DBNull.Value;
                fieldsDatatableFetcher.LoadFields(fields);
            }
            // Reached only after both the column pass and the primary-key pass have run.
            return true;
        }

        /// <summary>
        /// Loads fields for Db2 using query
        /// </summary>
        public static bool LoadFieldsDb2Query(MetadataList fields, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            // Same guard and prefix as the cache variant, but it always queries the catalog and
            // never reads or writes serverProps.
            var parent = fields.Parent.Object;
            var schema = parent.Schema;
            var database = parent.Database;

            if (parent.Server != null || schema == null || database == null)
            {
                return false;
            }

            var objectNameSep = fields.SQLContext.SyntaxProvider.GetObjectNameSeparator();
            var serverRoot = objectNameSep == STR_DOT
                                 ? database.GetNameSQL(fields.SQLContext.SQLBuilderExpressionForServer) +
                                   STR_DOT
                                 : string.Empty;
            var fieldsAdoFetcher = new MetadataFieldsFetcherFromQuery(fields.SQLContext);
            // For DECIMAL the size is PRECISION and the scale is SCALE; for any other type the
            // size is LENGTH and the scale is NULL, since the CASE has no ELSE. For example,
            // DECIMAL(10,2) yields size 10 and scale 2, and VARCHAR(50) yields size 50 with no
            // scale.
            fieldsAdoFetcher.Query = string.Format(@"SELECT COLNAME, TYPENAME, " +
                                                   "CASE WHEN TYPENAME = 'DECIMAL' THEN PRECISION ELSE LENGTH END, " +
                                                   "CASE WHEN TYPENAME = 'DECIMAL' THEN SCALE END, NULLS CAST, " +
                                                   "REMARKS FROM {0}{1}.COLUMNS WHERE TABSCHEMA = '{1}' AND TABNAME = '{2}'",
                                                   serverRoot,
                                                   schema.Name,
                                                   EscapeLiteral(parent.Name),
                                                   objectNameSep);
            fieldsAdoFetcher.NameFieldName = "COLUMN_NAME";
            fieldsAdoFetcher.ServerTypeFieldName = "DATA_TYPE";
            fieldsAdoFetcher.SizeFieldName = "SIZE_COLUMN";
            fieldsAdoFetcher.ScaleFieldName = "SCALE_COLUMN";
            fieldsAdoFetcher.NullableFieldName = "NULLABLE";
            fieldsAdoFetcher.NullableValue = 1;
            fieldsAdoFetcher.DescriptionFieldName = "REMARKS";
            // Columns are loaded first so the primary-key query below applies to fields already in
            // the list.
            fieldsAdoFetcher.LoadFields(fields);

            // load primary keys using query
            var primFieldsFetcher = new MetadataFieldsFetcherFromQuery(fields.SQLContext);
            // Tables and views are matched by their own schema and name; synonyms first resolve
            // BASE_TABSCHEMA and BASE_TABNAME through SYNONYMS, so the keys come from the
            // underlying table.
            primFieldsFetcher.Query = parent.Type != MetadataType.Synonym
                                          ? string.Format(@"SELECT COLNAME FROM {0}{1}.KEYCOLUSE " +
                                                          "WHERE TABSCHEMA = '{1}' " +
                                                          "AND TABNAME = '{2}' " +
                                                          "AND CONSTNAME = " +
                                                          "(SELECT CONSTNAME FROM " + STR_PERCENT + "{0}{1}.TABCONST " +
                                                          "WHERE TABSCHEMA = '{1}' " +
                                                          "AND TABNAME = '{2}' " +
                                                          "AND TYPE = 'P')",
                                                          serverRoot,
                                                          schema.Name,
                                                          EscapeLiteral(parent.Name),
                                                          objectNameSep)
                                          : string.Format(@"SELECT COLNAME FROM {0}{1}.KEYCOLUSE " +
                                                          "WHERE TABSCHEMA = " +
                                                          "(SELECT BASE_TABSCHEMA FROM {0}{1}.SYNONYMS " +
                                                          "WHERE TABSCHEMA = '{1}' AND TABNAME = '{2}') " +
                                                          "AND TABNAME = " +
                                                          "(SELECT BASE_TABNAME FROM {0}{1}.SYNONYMS " +
                                                          "WHERE TABSCHEMA = '{1}' AND TABNAME = '{2}') " +
                                                          "AND CONSTNAME = " +
                                                          "(SELECT CONSTNAME FROM " + STR_PERCENT + "{0}{1}.TABCONST " +
                                                          "WHERE TABSCHEMA = " +
                                                          "(SELECT BASE_TABSCHEMA FROM {0}{1}.SYNONYMS " +
                                                          "WHERE TABSCHEMA = '{1}' AND TABNAME = '{2}') " +
                                                          "AND TABNAME = " +
                                                          "(SELECT BASE_TABNAME FROM {0}{1}.SYNONYMS " +
                                                          "WHERE TABSCHEMA = '{1}' AND TABNAME = '{2}') " +
                                                          "AND TYPE = 'P')",
                                                          serverRoot,
                                                          schema.Name,
                                                          EscapeLiteral(parent.Name),
                                                          objectNameSep);
            primFieldsFetcher.NameFieldName = "COLUMN_NAME";
            primFieldsFetcher.PrimaryFieldName = "COLUMN_NAME";
            primFieldsFetcher.NonPrimaryValue = DBNull.Value;
            // Uses the same marker settings as the cache path: COLUMN_NAME for name and primary
            // flag, DBNull meaning not primary.
            primFieldsFetcher.LoadFields(fields);

            // True once both queries have been handed to their fetchers.
            return true;
        }

        /// <summary>
        /// Loads the foreign keys cache table
        /// </summary>
        private static void CacheForeignKeysTable(BaseSQLContext sqlContext, MetadataList fields, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            // Runs one catalog query and stores the whole result under the schema's "|FOREIGNKEYS"
            // key. Dictionary Add throws if the key already exists, so callers must check for the
            // key first, as LoadForeignKeysDb2Cache does.
            var parent = fields.Parent.Object;
            var schema = parent.Schema;
            var database = parent.Database;

            var serverName = fields.Parent.Server;
            // Returns without storing anything, so the caller's second key check sees no table and
            // returns false.
            if (serverName != null || schema == null || database == null)
            {
                return;
            }

            var objectNameSep = fields.SQLContext.SyntaxProvider.GetObjectNameSeparator();

            string serverRoot;
            if (objectNameSep == STR_DOT)
            {
                serverRoot = database.GetNameSQL(fields.SQLContext.SQLBuilderExpressionForServer) + STR_DOT;
            }
            else
            {
                serverRoot = string.Empty;
            }

            var metadataQuery = String.Format(@"SELECT * FROM {0}{1}.{2}.{3}", serverRoot, schema.Name, null, objectNameSep, database.Name);
            // The reader is disposed after DataTable.Load has read it fully, so the stored table
            // has no open connection behind it.
            using (var rdr = sqlContext.MetadataProvider.ExecSQL(metadataQuery, false))
            {
                var datatable = new DataTable();
                datatable.Load(rdr);
                serverProps.Add(serverRoot + schema.Name + "|FOREIGNKEYS", datatable);
            }
        }

        /// <summary>
        /// Loads foreign keys for Db2 using cache
        /// </summary>
        public static bool LoadForeignKeysDb2Cache(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            var parent = foreignKeys.Parent.Object;
            var schema = parent.Schema;
            var database = parent.Database;

            // Here the server is read from the list's parent, not from the parent object.
            var serverName = foreignKeys.Parent.Server;

            if (serverName != null || schema == null || database == null)
                return false;

            var objectNameSep = foreignKeys.SQLContext.SyntaxProvider.GetObjectNameSeparator();

            var serverRoot = objectNameSep == STR_DOT
                                 ? database.GetNameSQL(foreignKeys.SQLContext.SQLBuilderExpressionForServer) +
                                   STR_DOT
                                 : string.Empty;

            var fkTableName = serverRoot + schema.Name + "|FOREIGNKEYS";
            // Filled once per schema and reused for every later table in that schema.
            if (!serverProps.ContainsKey(fkTableName))
            {
                CacheForeignKeysTable(foreignKeys.SQLContext, foreignKeys, loadingOptions, serverProps);
            }

            // Guards against the cache step returning early without storing a table.
            if (!serverProps.ContainsKey(fkTableName))
            {
                return false;
            }

            // Keeps only the rows whose foreign-key table is this object.
            var fkDataView = new DataView((DataTable)serverProps[fkTableName]) { RowFilter = "FK_TABLE__NAME = '" + EscapeLiteral(parent.Name) + "'" };

            // Maps the referenced table's catalog, schema and name, the paired primary and foreign
            // key columns, and KEY_SEQ as the ordinal that orders columns within a key.
            var fkDerivator = new MetadataForeignKeysFetcherFromDatatable(foreignKeys, loadingOptions)
            {
                Datatable = fkDataView.ToTable(),
                PkDatabaseFieldName = "PK_TABLE_CAT",
                PkSchemaFieldName = "PK_TABLE_SCHEM",
                PkNameFieldName = "PK_TABLE_NAME",
                PkFieldName = "PK_COLUMN_NAME",
                FkFieldName = "FK_COLUMN_NAME",
                OrdinalFieldName = "KEY_SEQ"
            };

            // The fetcher was built with the foreignKeys list and loading options, so LoadMetadata
            // takes no arguments.
            fkDerivator.LoadMetadata();
            return true;
        }

        private static string EscapeLiteral(string value)
        {
            // A null name stays null. Each single quote becomes two, so a value such as it's
            // becomes it''s inside a quoted SQL or filter literal.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
