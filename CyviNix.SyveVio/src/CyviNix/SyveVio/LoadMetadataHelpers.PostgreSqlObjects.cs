/*
 * Loads PostgreSQL aggregates, tables and views, and the columns of one table into metadata lists
 * by querying the system catalogs for the parent's schema. Each loader runs only when the list's
 * parent has no server set. A loader returns true after its query has run. It returns false when
 * the parent doesn't qualify, and the object and field loaders also return false when loading
 * throws. Aggregates are read row by row here, while objects and fields pass their query and
 * result-column names to fetcher classes that read the rows.
 */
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

			// Both a database and a schema are required; without either, nothing is queried and
			// the caller gets false.
			if (aggregates.Parent.Server == null && database != null && schema != null)
			{
				// Doubling single quotes keeps the name inside the SQL string literal, so a'b
				// becomes a''b.
				var schemaName = schema.Name?.Replace("'", "''");
				var sql = $@"SELECT object_name FROM (SELECT n.nspname AS namespace, p.proname AS object_name FROM pg_catalog.pg_proc p INNER JOIN pg_catalog.pg_namespace n ON n.oid = p.pronamespace INNER JOIN pg_catalog.pg_aggregate a ON a.aggfnoid = p.oid) AS object_aggregate_list WHERE namespace = '{schemaName}'";

				using (var reader = aggregates.SQLContext.MetadataProvider.ExecSQL(sql, false))
				{
					// The ordinal is looked up once, before the loop, rather than on every row.
					var nameOrdinal = reader.GetOrdinal("object_name");

					while (reader.Read())
					{
						var name = reader.GetString(nameOrdinal);

						// An aggregate already in the list with this name is kept as is, so
						// repeated loads or overloads that share a name produce only one entry.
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
				// The CASE maps relkind 'v' and 'm' to VIEW and 'f' to FOREIGN TABLE, and the
				// remaining filtered kinds 'r' and 'p' fall through to TABLE.
				string query = $@"SELECT object_name, object_type, object_description FROM (SELECT n.nspname AS namespace, c.relname AS object_name, CASE c.relkind WHEN 'v' THEN 'VIEW' WHEN 'm' THEN 'VIEW' WHEN 'f' THEN 'FOREIGN TABLE' ELSE 'TABLE' END AS object_type, pg_catalog.obj_description(c.oid, 'pg_class') AS object_description FROM pg_catalog.pg_class c INNER JOIN pg_catalog.pg_namespace n ON n.oid = c.relnamespace WHERE c.relkind IN ('r', 'p', 'v', 'm', 'f')) AS object_list WHERE namespace = '{objects.Parent.Schema?.Name?.Replace("'", "''")}'";

				// Values in object_type are matched against the ViewType and TableType lists, and
				// anything unmatched is loaded as DefaultObjectType.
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
					// Any exception from loading is reported as false instead of being thrown.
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
				string query = $@"SELECT column_name, column_type, column_length, column_precision, column_scale, default_value, is_nullable, is_primary_key, column_description FROM (SELECT c.table_schema AS namespace, c.table_name, c.column_name, c.data_type AS column_type, c.character_maximum_length AS column_length, c.numeric_precision AS column_precision, c.numeric_scale AS column_scale, c.column_default AS default_value, c.is_nullable = 'YES' AS is_nullable, EXISTS (SELECT 1 FROM information_schema.table_constraints tc INNER JOIN information_schema.key_column_usage k ON k.constraint_schema = tc.constraint_schema AND k.constraint_name = tc.constraint_name WHERE tc.constraint_type = 'PRIMARY KEY' AND tc.table_schema = c.table_schema AND tc.table_name = c.table_name AND k.column_name = c.column_name) AS is_primary_key, pg_catalog.col_description(format('%I.%I', c.table_schema, c.table_name)::regclass, c.ordinal_position::integer) AS column_description, c.ordinal_position FROM information_schema.columns c) AS column_list WHERE namespace = '{fields.Parent.Schema?.Name?.Replace("'", "''")}' AND table_name = '{fields.Parent.Name?.Replace("'", "''")}' ORDER BY ordinal_position";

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
					NullableValue = true,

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
					// As with objects, a loading failure turns into false.
					return false;
				}
			}

			return false;
		}
	}
}
