/*
 * Fetches Oracle scope-map rows once per schema and server, caches them as a DataTable in the
 * shared serverProps dictionary, and hands a copy filtered to one table to a foreign-key fetcher.
 * LoadForeignKeysOracleCache builds the cache key and calls LoadOracleMetadataTable only when that
 * key is absent. It then filters the cached rows by the parent object's name. Cached results are
 * reused only when callers pass the same serverProps instance across calls.
 */
using System;
using System.Data;

using System.Collections.Generic;

namespace CyviNix.SyveVio
{
	public static partial class LoadMetadataHelpers
    {
		#region Private Methods

        /// <summary>
        /// Chooses the all_scope_map or user_scope_map query using a flag cached in serverProps,
        /// runs it, and stores the full result under schemaName + owner + "_DataTable". Add throws
        /// if that key already exists, so callers must check for it first.
        /// </summary>
        private static void LoadOracleMetadataTable(BaseSQLContext context, MetadataList tbls, string owner, string schemaName, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            string objectsFilterPredicate = loadingOptions.GenerateFilterSQLForObjects(context, tbls, MetadataType.Table, ResourceStrings.GetInternedString("", 59827));
            string predicateComponent;
            if (String.IsNullOrEmpty(objectsFilterPredicate))
                predicateComponent = string.Empty;
            else
                predicateComponent = " AND " + objectsFilterPredicate + ResourceStrings.GetInternedString("", 63127);

            string query;
            // The flag is computed once through CalcserverPropsOracleIsDba and reused by later
            // calls that share serverProps.
            if (!serverProps.ContainsKey(ResourceStrings.GetInternedString("", 57692)))
                serverProps.Add(ResourceStrings.GetInternedString("", 57692), CalcserverPropsOracleIsDba(context));

            if ((bool)serverProps[ResourceStrings.GetInternedString("", 57692)])
            {
                query = "SELECT object_owner, object_name, scope_table_owner, scope_table_name FROM all_scope_map WHERE object_owner='{0}' AND scope_table_owner='{1}'" + predicateComponent + ResourceStrings.GetInternedString("", 58315);
            }
            else
            {
                query = "SELECT object_owner, object_name, scope_table_owner, scope_table_name FROM user_scope_map WHERE 1=1" + predicateComponent + ResourceStrings.GetInternedString("", 58315);
            }

            // Single quotes are doubled before substitution. Owner fills object_owner ({0}) and
            // schemaName fills scope_table_owner ({1}); the user_scope_map query uses neither
            // placeholder.
            query = string.Format(query, (owner ?? string.Empty).Replace("'", "''"), (schemaName ?? string.Empty).Replace("'", "''"));
            using (IDataReader r = context.MetadataProvider.ExecSQL(query, false))
            {
                DataTable dataTable = new DataTable();
                dataTable.Load(r);
                serverProps.Add(schemaName + owner + "_DataTable", dataTable);
            }
        }

		#endregion
		#region Public Methods

        public static bool LoadForeignKeysOracleCache(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
            MetadataNamespace server = foreignKeys.Parent.Server;
            string serverOwner;
            if (server != null)
                serverOwner = "@" + server.GetNameSQL(server.SQLContext.SQLBuilderExpressionForServer);
            else
                serverOwner = string.Empty;

            string schema = foreignKeys.Parent.Schema != null ? foreignKeys.Parent.Schema.Name : foreignKeys.SQLContext.SyntaxProvider.GetEmptySchemaName();
            string object_name = foreignKeys.Parent.Name;
          
            // Must equal the key LoadOracleMetadataTable writes, which it does because schema and
            // serverOwner are passed as schemaName and owner. For example, schema "HR" with no
            // server gives "HR_DataTable".
            string schemaKey = schema + serverOwner + "_DataTable";
            if (!serverProps.ContainsKey(schemaKey))
            {
                LoadOracleMetadataTable(foreignKeys.SQLContext, foreignKeys, serverOwner, schema, loadingOptions, serverProps);
            }

            DataView cacheData = new DataView((DataTable)serverProps[schemaKey]);
            // Keeps only rows whose scope table is this parent object, with quotes doubled for
            // DataView filter syntax. ToTable then copies those rows into a new table.
            cacheData.RowFilter = "Scope_Table_Name = '" + (object_name ?? string.Empty).Replace("'", "''") + "'";
            var loader = new MetadataForeignKeysFetcherFromDatatable(foreignKeys, loadingOptions);
            loader.Datatable = cacheData.ToTable();
            // Maps scope-map columns onto the fetcher's roles, where some roles share a single
            // column.
            loader.PkSchemaFieldName = "SCOPE_TABLE_OWNER";
            loader.PkNameFieldName = "OBJECT_NAME";
            loader.PkFieldName = "OBJECT_NAME";
            loader.FkFieldName = "SCOPE_TABLE_NAME";
            loader.OrdinalFieldName = "SCOPE_TABLE_NAME";
            loader.LoadMetadata();

            return true;
        }
		#endregion
    }
}
