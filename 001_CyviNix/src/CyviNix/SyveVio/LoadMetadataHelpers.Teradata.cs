/*
 * Loads schema metadata by running SQL queries through the context's metadata provider, setting up
 * generic query-based fetchers with the result column names they read. The object loader sorts
 * rows into tables and views by a kind code and marks a fixed set of schemas as system schemas.
 * The relations loader maps parent and child columns into foreign keys. Both public methods return
 * false when the provider is missing or cannot execute SQL, or when loading throws, and true
 * otherwise.
 */
namespace CyviNix.SyveVio
{
	public static partial class LoadMetadataHelpers
	{
		public static bool LoadMetadataObjectsTeradata(BaseSQLContext sqlContext, MetadataContainer metadataContainer,
			MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			if (sqlContext.MetadataProvider != null && sqlContext.MetadataProvider.CanExecSQL)
			{
				var loader = new MetadataObjectFetcherFromQuery(sqlContext);
				loader.TrimSpaces = true;
				loader.Query = "query to enum table";
				loader.MetadataFilter = metadataFilter;
				loader.SchemaFieldName = "DatabaseName";
				loader.NameFieldName = "TableName";
				loader.TypeFieldName = "TableKind";
				// A TableKind value of T marks a row as a table and V as a view.
				loader.TableType = "T";
				loader.ViewType = "V";
				loader.ShortDescriptionFieldName = "CommentString";

				// Schemas named here are treated as system schemas by the fetcher.
				loader.SystemSchemaNames.AddIdentifier("CrashDumps");
				loader.SystemSchemaNames.AddIdentifier("Default");
				loader.SystemSchemaNames.AddIdentifier("External_AP");
				loader.SystemSchemaNames.AddIdentifier("EXTUSER");
				loader.SystemSchemaNames.AddIdentifier("Extuser_128");
				loader.SystemSchemaNames.AddIdentifier("Extuser_64");
				loader.SystemSchemaNames.AddIdentifier("LockLogShredder");
				loader.SystemSchemaNames.AddIdentifier("pdcrinfo");
				loader.SystemSchemaNames.AddIdentifier("SQLJ");
				loader.SystemSchemaNames.AddIdentifier("SYSBAR");
				loader.SystemSchemaNames.AddIdentifier("SYSJDBC");
				loader.SystemSchemaNames.AddIdentifier("SysAdmin");
				loader.SystemSchemaNames.AddIdentifier("SystemFe");

				try
				{
					loader.LoadMetadata(metadataContainer, metadataFilter, database);
					return true;
				}
				catch
				{
					// Any exception from loading becomes false, so callers cannot tell a failed
					// query from an unavailable provider.
					return false;
				}
			}
			return false;
		}

		public static bool LoadMetadataRelationsTeradata(BaseSQLContext sqlContext, MetadataContainer metadataContainer,
			MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			if (sqlContext.MetadataProvider != null && sqlContext.MetadataProvider.CanExecSQL)
			{
				var constraintsLoader = new MetadataRelationsFetcherFromQuery(sqlContext);
				constraintsLoader.Query = "query to enum foreign keys";
				constraintsLoader.PkSchemaFieldName = "PARENTDB";
				constraintsLoader.PkNameFieldName = "PARENTTABLE";
				constraintsLoader.PkFieldName = "PARENTCOLUMN";
				constraintsLoader.FkSchemaFieldName = "CHILDDB";
				constraintsLoader.FkNameFieldName = "CHILDTABLE";
				constraintsLoader.FkFieldName = "CHILDCOLUMN";
				// The column position gives each column's place within a multi-column key.
				constraintsLoader.OrdinalFieldName = "COLUMNPOSITION";
				constraintsLoader.TrimSpaces = true;
				try
				{
					constraintsLoader.LoadMetadata(metadataContainer, metadataFilter, database);
					return true;
				}
				catch
				{
					return false;
				}
			}
			return false;
		}

		/// <summary>
		/// Both fields must be set before LoadDatabasesByQuery is called, because it reads
		/// SqlContext and adds the loaded database names to TargetNames.
		/// </summary>
		private sealed class DatabaseListContext
		{
			public BaseSQLContext SqlContext;
			public SQLQualifiedNameList TargetNames;

			public bool LoadDatabasesByQuery(string query, string nameFieldName)
			{
				if (SqlContext.MetadataProvider != null && SqlContext.MetadataProvider.CanExecSQL)
				{
					var databasesLoader = new MetadataDatabasesFetcherFromQuery(SqlContext);
					databasesLoader.Query = query;
					databasesLoader.NameFieldName = nameFieldName;
					// A query that fails validation returns false before anything is added to
					// TargetNames.
					if (!databasesLoader.ValidateQuery())
					{
						return false;
					}
					databasesLoader.LoadDatabases(TargetNames);
					return true;
				}
				return false;
			}
		}
	}
}
