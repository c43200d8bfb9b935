/*
 * Loads the column metadata for one object from a per-schema table kept in serverProps, and fills
 * that table on first use. The cache key joins the server, database and schema names, so after
 * FillFieldsCacheMsSql runs once, every object in the same schema shares one DataTable. Rows for
 * the object are picked by their _name column and handed to a MetadataFieldsFetcherFromDatatable.
 * Its column-name mapping differs between objects with no server and objects reached through a
 * server. The method returns false when the schema or database is missing or when loading throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace CyviNix.SyveVio
{
	public static partial class LoadMetadataHelpers
	{
		public static bool LoadFieldsMsSqlCache(MetadataList fields, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			MetadataItem item = fields.Parent.Object;
			string objectName = item.Name;
			MetadataNamespace schema = item.Schema;
			// Without a schema or database the cache key can't be formed, so the method reports
			// false instead of loading.
			if (schema == null)
			{
				return false;
			}
			string schemaName = schema.Name;
			MetadataItem database = item.Database;
			if (database == null)
			{
				return false;
			}
			string databaseName = database.Name;
			string nameSQL = database.GetNameSQL(fields.SQLContext.SQLBuilderExpressionForServer) + ".";
			MetadataItem server = item.Server;
			// A missing server gives an empty name, so local keys start with ":". For example,
			// database Sales and schema dbo give ":Sales.dbo" followed by the resource suffix.
			string serverName = (server != null) ? server.Name : string.Empty;
			string key = serverName + ":" + databaseName + "." + schemaName + ResourceStrings.GetInternedString("", 62751);
			if (!serverProps.ContainsKey(key))
			{
				FillFieldsCacheMsSql(fields.SQLContext, fields, serverName, databaseName, nameSQL, schemaName, loadingOptions, serverProps);
			}
			// The lookup and cast sit outside any try, so they rely on the fill call having stored
			// a DataTable under this key.
			DataTable datatable = (DataTable)serverProps[key];
			// Single quotes are doubled so that a name such as O'Brien stays one literal inside
			// the RowFilter expression.
			string filterName = (objectName != null) ? objectName.Replace("'", "''") : null;
			if (server == null)
			{
				// In the local layout, the nullable, identity and computed flags count as set only
				// when their column equals 1.
				DataView dataView = new DataView(datatable)
				{
					RowFilter = "[_name]='" + filterName + "'"
				};
				MetadataFieldsFetcherFromDatatable metadataFieldsFetcherFromDatatable = new MetadataFieldsFetcherFromDatatable(fields.SQLContext);
				metadataFieldsFetcherFromDatatable.Datatable = dataView.ToTable();
				metadataFieldsFetcherFromDatatable.NameFieldName = "name";
				metadataFieldsFetcherFromDatatable.ServerTypeFieldName = "type_name";
				metadataFieldsFetcherFromDatatable.SizeFieldName = "length";
				metadataFieldsFetcherFromDatatable.PrecisionFieldName = "prec";
				metadataFieldsFetcherFromDatatable.NullableFieldName = "isnullable";
				metadataFieldsFetcherFromDatatable.NullableValue = 1;
				metadataFieldsFetcherFromDatatable.PrimaryFieldName = "is_identity";
				metadataFieldsFetcherFromDatatable.PrimaryValue = 1;
				metadataFieldsFetcherFromDatatable.ReadOnlyFieldName = "is_computed";
				metadataFieldsFetcherFromDatatable.ReadOnlyValue = 1;
				metadataFieldsFetcherFromDatatable.DescriptionFieldName = "review";
				try
				{
					// Any exception from loading is swallowed and reported as false.
					metadataFieldsFetcherFromDatatable.LoadFields(fields);
					return true;
				}
				catch
				{
					return false;
				}
			}
			// Server-qualified objects use another column set, which maps a default value but no
			// identity or computed columns.
			DataView dataView2 = new DataView(datatable)
			{
				RowFilter = "[_name]='" + filterName + "'"
			};
			MetadataFieldsFetcherFromDatatable metadataFieldsFetcherFromDatatable2 = new MetadataFieldsFetcherFromDatatable(fields.SQLContext);
			metadataFieldsFetcherFromDatatable2.Datatable = dataView2.ToTable();
			metadataFieldsFetcherFromDatatable2.NameFieldName = "FIELD_NAME";
			metadataFieldsFetcherFromDatatable2.ServerTypeFieldName = "FIELD_DATA_TYPE";
			metadataFieldsFetcherFromDatatable2.SizeFieldName = "FIELD_CHARACTER_SIZE";
			metadataFieldsFetcherFromDatatable2.PrecisionFieldName = "NUMERIC_PRECISION";
			metadataFieldsFetcherFromDatatable2.DefaultValueFieldName = "FIELD_DEF_VALUE";
			metadataFieldsFetcherFromDatatable2.NullableFieldName = "FIELD_NULLABLE";
			metadataFieldsFetcherFromDatatable2.NullableValue = 1;
			metadataFieldsFetcherFromDatatable2.DescriptionFieldName = "FIELD_DESCRIPTION";
			try
			{
				metadataFieldsFetcherFromDatatable2.LoadFields(fields);
				return true;
			}
			catch
			{
				return false;
			}
		}
	}
}
