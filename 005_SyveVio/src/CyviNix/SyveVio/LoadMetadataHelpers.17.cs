using System.Collections.Generic;
using System.Data;

namespace CyviNix.SyveVio
{
	public static partial class LoadMetadataHelpers
	{
		public static bool LoadAggregatesPostgreSql(MetadataList aggregates, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			var database = aggregates.Parent.Database;
			var schema = aggregates.Parent.Schema;

			if (aggregates.Parent.Server == null && database != null && schema != null)
			{
				var schemaName = schema.Name?.Replace("'", "''");
				var sql = $@"SELECT object_name FROM object_aggregate_list WHERE namespace = '{schemaName}'";

				using (var reader = aggregates.SQLContext.MetadataProvider.ExecSQL(sql, false))
				{
					var nameOrdinal = reader.GetOrdinal("object_name");

					while (reader.Read())
					{
						var name = reader.GetString(nameOrdinal);

						var aggregate = aggregates.FindItem<MetadataAggregate>(name, MetadataType.Aggregate);

						if (aggregate == null)
						{
							aggregate = new MetadataAggregate(aggregates)
							{
								Name = name
							};
							aggregates.Add(aggregate);
						}
					}
				}

				return true;
			}

			return false;
		}

		public static bool LoadObjectsPostgreSQL(MetadataList objects,
			MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			if (objects.Parent.Server == null)
			{
				var dbExpression = objects.Parent.Database != null ? objects.Parent.Database.GetNameSQL(objects.Parent.Database.SQLContext.SQLBuilderExpressionForServer) + "." : "";
				string query = $@"SELECT object_name, object_type, object_description FROM object_list WHERE namespace = '{objects.Parent.Schema?.Name?.Replace("'", "''")}'";

				var fetcher = new MetadataObjectsFetcherFromQuery(objects, loadingOptions)
				{
					Query = query,
					NameFieldName = "object_name",
					TypeFieldName = "object_type",
					ViewType = new[] { "VIEW", "SYSTEM VIEW" },
					TableType = new[] { "TABLE", "TEMPORARY TABLE", "FOREIGN TABLE" },
					DefaultObjectType = MetadataType.Table,
					DescriptionFieldName = "object_description"
				};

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

			return false;
		}


		public static bool LoadFieldsPostgreSQL(MetadataList fields,
			MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			if (fields.Parent.Server == null)
			{
				var dbExpression = fields.Parent.Database != null ? fields.Parent.Database.GetNameSQL(fields.Parent.Database.SQLContext.SQLBuilderExpressionForServer) + "." : "";
				string query = $@"SELECT column_name, column_type, column_length, column_precision, column_scale, default_value, is_nullable, is_primary_key, column_description FROM column_list WHERE namespace = '{fields.Parent.Schema?.Name?.Replace("'", "''")}' AND table_name = '{fields.Parent.Name?.Replace("'", "''")}' ORDER BY ordinal_position";

				var fetcher = new MetadataFieldsFetcherFromQuery(fields.SQLContext)
				{
					Query = query,
					NameFieldName = "column_name",
					ServerTypeFieldName = "column_type",
					SizeFieldName = "column_length",
					PrecisionFieldName = "column_precision",
					ScaleFieldName = "column_scale",
					DefaultValueFieldName = "default_value",
					NullableFieldName = "is_nullable",
					NonNullableValue = true,

					PrimaryFieldName = "is_primary_key",
					PrimaryValue = true,

					DescriptionFieldName = "column_description"
				};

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

			return false;
		}
	}
}
