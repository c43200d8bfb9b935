/*
 * Loads the foreign keys that reference one SQL Server table, either from a per-schema cached
 * DataTable or from a direct per-table catalog query. The cache path builds a key
 * "server!database!schema" into the shared serverProps dictionary and fills it once through
 * LoadCachedDataTable. It then filters the rows by PK_TABLE for the current table and hands them
 * to a datatable fetcher. The query path formats one catalog query for the table's four-part name
 * and hands it to a query fetcher. Both paths map column names onto fetcher properties and turn
 * any exception from loading into false.
 */
using System;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Contains functions for metadata loading that are shared between QueryBuilder.NET Editions.
	/// </summary>
	public static partial class LoadMetadataHelpers
	{
		/// <summary>
		/// Doubles single quotes so a value can sit inside a '...' SQL literal or DataView filter
		/// literal; for example O'Brien becomes O''Brien. A null value passes through as null
		/// instead of throwing.
		/// </summary>
		static string EscapeSqlLiteral(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Runs the catalog query once and stores the whole result under the same
		/// "server!database!schema" key that LoadForeignKeysMsSql2005Cache builds. Because the key
		/// is added with Add, the caller checks ContainsKey first so the same key is not added
		/// twice.
		/// </summary>
		static void LoadCachedDataTable(BaseSQLContext sqlContext, MetadataList foreignKeys, string serverName, string databaseName, string databaseNameEsc, string schemaName, MetadataLoadingOptions loadingOptions, System.Collections.Generic.IDictionary<string, object> serverProps)
		{
			// Only the {0} placeholder appears in this text, so only databaseNameEsc is
			// substituted. String.Format accepts the remaining arguments and does not use them.
			string Sql = string.Format(
@"SELECT NULL AS ""{0}"", cast(fk_info.[object_id] as BINARY(16)) as FK_OBJECT_ID, Const_key.name AS PK_NAME, 
    object_name(fk_info.referenced_object_id) as PK_TABLE,fk_info.ordinal,
    (CASE WHEN fk_info.is_disabled=0 THEN 1 ELSE 0 END) AS FK_ENABLED, 
    Object_name( fk_info.parent_object_id ) FK_TABLE_NAME,
    cast(fk_info.referenced_object_id as BINARY(16)) as PK_OBJECT_ID,
    cast(fk_info.constraint_object_id as BINARY(16)) as PK_CONSTRAINT_OBJECT_ID,
    fk_info.parent_column_id as FK_COLUMN_ID, 
    [COLUMN_NAME] = col_name( fk_info.parent_object_id, fk_info.parent_column_id ), 
    i.index_id as PK_COLUMN_ID, 
    [COLUMN_NAME] = col_name( fk_info.Referenced_object_id, fk_info.Referenced_column_id ), 
    Const_key.[object_id] AS CONSTRAINT_ID   
FROM sys.foreign_key_columns AS fk_info INNER JOIN sys.indexes AS i ON ( fk_info.[referenced_object_id] = i.[object_id] )
    INNER JOIN sys.foreign_keys AS Const_key ON (Const_key.object_id = fk_info.constraint_object_id)
WHERE (fk_info.referenced_object_id IN ('{0}'))
ORDER BY fk_info.constraint_object_id, ordinal", databaseNameEsc, String.Empty, EscapeSqlLiteral(schemaName), EscapeSqlLiteral(databaseName), EscapeSqlLiteral(serverName));


			using (System.Data.IDataReader Reader = sqlContext.MetadataProvider.ExecSQL(Sql, false))
			{
				System.Data.DataTable DT = new System.Data.DataTable();
				// DataTable.Load reads every row before the using block disposes the reader, so
				// the stored table does not depend on the open connection.
				DT.Load(Reader);
				// For example, with no server, database "Sales" and schema "dbo", the key is
				// "!Sales!dbo".
				serverProps.Add(serverName + '!' + databaseName + '!' + schemaName, DT);
			}
		}

		/// <summary>
		/// Loads data for the given Metadata collection from the cached data, using the Microsoft SQL syntax.
		/// </summary>
		public static bool LoadForeignKeysMsSql2005Cache(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions, System.Collections.Generic.IDictionary<string, object> serverProps)
		{
			string TableName = foreignKeys.Parent.Name;
			// A missing schema, database or server becomes an empty string, so the cache key keeps
			// its two separators in every case.
			string SchemaName = foreignKeys.Parent.Schema != null ? foreignKeys.Parent.Schema.Name : String.Empty;
			string DatabaseName = foreignKeys.Parent.Database != null ? foreignKeys.Parent.Database.Name : String.Empty;
			// Holds the database name as quoted by GetNameSQL plus a trailing dot, or an empty
			// string when there is no database. It is used as a prefix for sys.* names.
			string DatabaseNameEsc = foreignKeys.Parent.Database != null ? foreignKeys.Parent.Database.GetNameSQL(foreignKeys.SQLContext.SQLBuilderExpressionForServer) + "." : "";
			string ServerName = foreignKeys.Parent.Server != null ? foreignKeys.Parent.Server.Name : String.Empty;

			string Id = ServerName + '!' + DatabaseName + '!' + SchemaName;

			// Only the first table of a given server, database and schema pays for the round trip;
			// later tables reuse the stored table.
			if (!serverProps.ContainsKey(Id))
				LoadCachedDataTable(foreignKeys.SQLContext, foreignKeys, ServerName, DatabaseName, DatabaseNameEsc, SchemaName, loadingOptions, serverProps);

			System.Data.DataTable DT = ((System.Data.DataTable)serverProps[Id]);
			// A null entry stored under the key makes the method report failure without querying
			// again.
			if (DT == null)
				return false;
			System.Data.DataView DV = new System.Data.DataView(DT);
		    // Keeps only the cached rows whose referenced table is the current table; quote
		    // doubling keeps names with apostrophes valid in the filter expression.
		    DV.RowFilter = "PK_TABLE = '" + EscapeSqlLiteral(TableName) + "'";
            
			MetadataForeignKeysFetcherFromDatatable  AMetadataForeignKeysBindingMsSQLDataProvider = new MetadataForeignKeysFetcherFromDatatable(foreignKeys, loadingOptions);
			// ToTable copies the filtered rows into a new table, so the cached table stays whole
			// for the next table of the same schema.
			AMetadataForeignKeysBindingMsSQLDataProvider.Datatable = DV.ToTable();
			// These properties tell the fetcher which column to read for each part of a key.
			AMetadataForeignKeysBindingMsSQLDataProvider.PkServerFieldName = "PK_SERVER";
			AMetadataForeignKeysBindingMsSQLDataProvider.PkDatabaseFieldName = "PK_DATABASE";
			AMetadataForeignKeysBindingMsSQLDataProvider.PkSchemaFieldName = "PK_SCHEMA";
			AMetadataForeignKeysBindingMsSQLDataProvider.PkNameFieldName = "PK_NAME";
			AMetadataForeignKeysBindingMsSQLDataProvider.PkFieldName = "PK_COLUMN_NAME";
			AMetadataForeignKeysBindingMsSQLDataProvider.FkFieldName = "FK_COLUMN_NAME";
			AMetadataForeignKeysBindingMsSQLDataProvider.OrdinalFieldName = "ORDINAL";

			// Any exception from loading is swallowed and reported as false, so the caller learns
			// only whether this route worked.
			try
			{
				AMetadataForeignKeysBindingMsSQLDataProvider.LoadMetadata();
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Loads data for the given Metadata collection from Microsoft SQL Server 2005 (or above).
		/// </summary>
		public static bool LoadForeignKeysMsSql2005Query(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions, System.Collections.Generic.IDictionary<string, object> serverProps)
		{
			string TableName = foreignKeys.Parent.Name;
			string SchemaName = foreignKeys.Parent.Schema != null ? foreignKeys.Parent.Schema.Name : String.Empty;
			string DatabaseName = foreignKeys.Parent.Database != null ? foreignKeys.Parent.Database.Name : String.Empty;
			string DatabaseNameEsc = foreignKeys.Parent.Database != null ? foreignKeys.Parent.Database.GetNameSQL(foreignKeys.SQLContext.SQLBuilderExpressionForServer) + "." : "";
			string ServerName = foreignKeys.Parent.Server != null ? foreignKeys.Parent.Server.Name : String.Empty;
            MetadataForeignKeysFetcherFromQuery AMetadataForeignKeysBindingMsSQLDataProvider = new MetadataForeignKeysFetcherFromQuery(foreignKeys, loadingOptions);
			// The {0} prefix points the catalog views at the table's database.
			// OBJECT_ID('{4}.{3}.{2}.{1}') narrows the result to keys referencing this one table.
			// The ordering groups each constraint's columns together in ordinal order.
			AMetadataForeignKeysBindingMsSQLDataProvider.Query =
@"SELECT
fk_info.[object_id] as FK_OBJECT_ID,
fk_info.parent_object_id as FK_TABLE_ID,
object_name(fk_info.parent_object_id) as FK_TABLE_NAME,
fk_info.referenced_object_id as PK_TABLE_ID,
object_name(fk_info.referenced_object_id) as PK_TABLE,
fk_info.parent_column_id as FK_COLUMN_ID,
col_name( fk_info.parent_object_id, fk_info.parent_column_id ) AS FK_COLUMN_NAME,
i.index_id as PK_COLUMN_ID,
col_name( fk_info.Referenced_object_id, fk_info.Referenced_column_id ) AS PK_COLUMN_NAME,
Const_key.name AS PK_NAME,
Const_key.object_id AS PK_CONSTRAINT_OBJECT_ID,
Const_key.object_id AS CONSTRAINT_ID,
ORDINAL,
(case when fk_info.is_disabled = 0 then 1 else 0 end) as FK_ENABLED
FROM {0}sys.foreign_key_columns fk_info
INNER JOIN {0}sys.indexes i ON (fk_info.[referenced_object_id] = i.[object_id])
INNER JOIN {0}sys.foreign_keys Const_key ON (Const_key.object_id = fk_info.constraint_object_id)
WHERE (fk_info.referenced_object_id= OBJECT_ID('{4}.{3}.{2}.{1}'))
ORDER BY fk_info.constraint_object_id, ordinal";

			// Replaces the template with the filled text. For example, with no server, database
			// "Sales", schema "dbo" and table "Orders", the WHERE clause reads
			// OBJECT_ID('.Sales.dbo.Orders').
			AMetadataForeignKeysBindingMsSQLDataProvider.Query = String.Format(AMetadataForeignKeysBindingMsSQLDataProvider.Query, DatabaseNameEsc, EscapeSqlLiteral(TableName), EscapeSqlLiteral(SchemaName), EscapeSqlLiteral(DatabaseName), EscapeSqlLiteral(ServerName));
			AMetadataForeignKeysBindingMsSQLDataProvider.PkServerFieldName = "PK_SERVER";
			AMetadataForeignKeysBindingMsSQLDataProvider.PkDatabaseFieldName = "PK_DATABASE";
			AMetadataForeignKeysBindingMsSQLDataProvider.PkSchemaFieldName = "PK_SCHEMA";
			AMetadataForeignKeysBindingMsSQLDataProvider.PkNameFieldName = "PK_NAME";
			AMetadataForeignKeysBindingMsSQLDataProvider.PkFieldName = "PK_COLUMN_NAME";
			AMetadataForeignKeysBindingMsSQLDataProvider.FkFieldName = "FK_COLUMN_NAME";
			AMetadataForeignKeysBindingMsSQLDataProvider.OrdinalFieldName = "ORDINAL";

			try
			{
				AMetadataForeignKeysBindingMsSQLDataProvider.LoadMetadata();
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Loading foreign keys from cached data of Microsoft SQL Server 2000 (and below) is not supported; always returns false.
		/// </summary>
		public static bool LoadForeignKeysMsSql2000Cache(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions, System.Collections.Generic.IDictionary<string, object> serverProps)
		{
			// Always reports failure, so this cache route never loads anything for such servers.
			return false;
		}
	};
}
