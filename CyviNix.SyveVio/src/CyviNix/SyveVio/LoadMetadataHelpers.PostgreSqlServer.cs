using System;
using System.Collections.Generic;
using System.Data;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Contains class implementations for loading metadata
	/// </summary>
	public static partial class LoadMetadataHelpers
	{
		/// <summary>
		/// Loads foreign keys by SQL query for oracle server
		/// </summary>
		/// <remarks>
		/// Default query has detail and all rights. If all rights is not allowed, this method tries subquery
		/// </remarks>
		/// <param name="foreignKeys">List for saving of foreign keys definitions</param>
		/// <param name="loadingOptions">Specifies sets of loaded objects</param>
		/// <param name="serverProps">Supports server properties dictionary</param>
		/// <returns>Whether loading is supported. foreignKeys hasn't beet touched if returned false</returns>
		public static bool LoadForeignKeysOracleQuery(
			MetadataList foreignKeys,
			MetadataLoadingOptions loadingOptions,
			IDictionary<string, object> serverProps)
		{
			var server = foreignKeys.Parent.Server;

			var serverName = server != null
				? "@" + server.GetNameSQL(server.SQLContext.SQLBuilderExpressionForServer)
				: "";

			var schemaName = foreignKeys.Parent.Schema != null
				? foreignKeys.Parent.Schema.Name
				: foreignKeys.SQLContext.SyntaxProvider.GetEmptySchemaName();

			var tableName = foreignKeys.Parent.Name;

			if (!serverProps.ContainsKey(ServerPropName.IsOracleDbaLogged))
				serverProps.Add(
					ServerPropName.IsOracleDbaLogged,
					CalcserverPropsOracleIsDba(foreignKeys.SQLContext));

			var isDba = (bool)serverProps[ServerPropName.IsOracleDbaLogged];

			new MetadataForeignKeysFetcherFromQuery(foreignKeys, loadingOptions) {
					Query = string.Format(isDba ? OracleQueryTemplateDba : OracleQueryTemplateFull, serverName, EscapeSqlLiteral(schemaName), EscapeSqlLiteral(tableName)),
					PkSchemaFieldName = "PKSCHEMA",
					PkNameFieldName = "PKCONSTRAINT",
					PkFieldName = "PKCOLNAME",
					FkFieldName = "FKCOLNAME",
					OrdinalFieldName = "POSITION"
			  	}.LoadMetadata();

			return true;
		}

		public static bool LoadReferencingObjectNamesOracle(
			UpdatableObjectList<MetadataQualifiedName> list, 
			MetadataObject forObject,
			MetadataLoadingOptions loadingOptions,
			IDictionary<string, object> serverProps)
		{
			var server = forObject.Server;

			var owner = forObject.Schema;

			if (owner == null)
				return false;

			var serverName = server != null
				? ("@" + server.GetNameSQL(server.SQLContext.SQLBuilderExpressionForServer))
				: "";

			var query = string.Format(OracleFetchReferencingObjetcsFormatStr, serverName, EscapeSqlLiteral(forObject.Name), EscapeSqlLiteral(owner.Name));

			using (var reader = forObject.SQLContext.MetadataProvider.ExecSQL(query, false))
			{

				var serverQualifiedName = server != null
					? new MetadataQualifiedNamePart(server, false)
					: null ;

				var nameOrdIndex = reader.GetOrdinal("NAME");
				var ownerOrdIndex = reader.GetOrdinal("OWNER");

				while (reader.Read())
				{
					var name = reader.GetString(nameOrdIndex);
					var ownerName = reader.GetString(ownerOrdIndex);

					var ownerQualifiedName = new MetadataQualifiedName();
					ownerQualifiedName.Add(name, MetadataType.Objects);
					ownerQualifiedName.Add(ownerName, MetadataType.Schema);

					if (serverQualifiedName != null)
						ownerQualifiedName.Add(serverQualifiedName);

					list.Add(ownerQualifiedName);
				}

				return true;
			}
		}

		/// <summary>
		/// Cheks whether connected MS Access database has remote server connected
		/// </summary>
		/// <param name="metadataProvider">Metadata provider to check</param>
		/// <returns>Whether the server is connected with remote server</returns>
		public static SyntaxSupportsConectedServer IsConnectedServerIsMSAccess(BaseMetadataProvider metadataProvider)
		{
			// default - unchecked
			IDataReader reader = null;
			
			if (metadataProvider != null && metadataProvider.CanExecSQL)
			{
				try
				{
					reader = metadataProvider.ExecSQL("select MSysObjects.ForeignName from MSysObjects where id = False", false);

					if (reader != null && reader.Read() && reader.GetOrdinal("ForeignName") >= 0)
						return reader.IsDBNull(reader.GetOrdinal("ForeignName")) 
							       ? SyntaxSupportsConectedServer.Maybe 
							       : SyntaxSupportsConectedServer.Yes;

					return SyntaxSupportsConectedServer.No;
				}
				catch // catches Jet simple errors
				{
					// in case of error we suppose that it can't access connected servers
					// no reason to drop an exception
					return SyntaxSupportsConectedServer.No;
				}
				finally
				{
					if (reader != null && !reader.IsClosed)
						reader.Close();
				}
			}

			return SyntaxSupportsConectedServer.Unknown;
		}

		/// <summary>
		/// Checks whether database server is a PostgreSQL server
		/// </summary>
		/// <param name="metadataProvider">Metadata provider to check</param>
		/// <returns>A flag to determine whether the server is PostgreSQL it can be checked by different ways</returns>
		public static SyntaxSupportsConectedServer IsConnectedServerIsPostgreSQL(BaseMetadataProvider metadataProvider)
		{
			// default - unchecked
			IDataReader reader = null;

			if (metadataProvider.CanExecSQL)
			{
				try
				{
					reader = metadataProvider.ExecSQL("select version();", false);
					
					if (reader != null && reader.Read())
					{
						if (Convert.ToString(reader.GetValue(0)) == "PostgreSQL ")
							return SyntaxSupportsConectedServer.Yes;
					}

					return SyntaxSupportsConectedServer.Maybe;
				}
				catch
				{
					// in case of error we suppose that it can't access connected servers
					// no reason to drop an exception
					return SyntaxSupportsConectedServer.No;
				}
				finally
				{
					if (reader != null && !reader.IsClosed)
						reader.Close();
				}
			}

			return SyntaxSupportsConectedServer.Unknown;
		}

		/// <summary>
		/// Loads databases list enabled on PostgreSQL server 
		/// </summary>
		/// <param name="databases">List for saving of databases colletion</param>
		/// <returns>Whether loading is supported. schemas hasn't beet touched if returned false</returns>
		public static bool LoadDatabasesPostgreSQL(MetadataList databases, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			if (databases.Parent.Server == null)
			{
				using (var databaseFetcher = new MetadataNamespacesFetcherFromQuery(databases, MetadataType.Database, loadingOptions)
				                             	{
				                             		Query = "select datname AS schema_name, pg_get_userbyid(datdba) AS schema_owner, '' AS comments, datname = current_database() AS is_default from pg_database where false = datistemplate",
				                             		NameFieldName = "schema_name",
				                             		DefaultFieldName = "is_default"
				                             	})

					try
					{
						databaseFetcher.LoadMetadata();
						return true;
					}
					catch
					{
						// fallback
						return false;
					}
			}

			return false;
		}

		/// <summary>
		/// Loads schemas list enabled on PostgreSQL server 
		/// </summary>
		/// <param name="schemas">List for saving of schemas colletion</param>
		/// <returns>Whether loading is supported. schemas hasn't beet touched if returned false</returns>
		public static bool LoadSchemasPostgreSQL(
			MetadataList schemas,
			MetadataLoadingOptions loadingOptions,
			IDictionary<string, object> serverProps)
		{
			var database = schemas.Parent.Database;

			// schemas of a database live under its node; the root holds none of its own
			if (database == null)
				return true;

			if (database != null)
			{
				if (database.Server == null)
				{
					string requestedSystemClause = database.GetNameSQL(database.SQLContext.SQLBuilderExpressionForServer) + ".";

					using (MetadataNamespacesFetcherFromQuery schemaFetcher = new MetadataNamespacesFetcherFromQuery(
						schemas, MetadataType.Schema, loadingOptions))
					{
						schemaFetcher.Query = string.Format(
							@"select nspname AS schema_name, pg_get_userbyid(nspowner) AS schema_owner, d.description AS comments, nspname LIKE 'pg\_%' OR nspname LIKE 'information\_schema' AS system_object, nspname = current_schema() AS is_default from {0}pg_catalog.pg_namespace LEFT JOIN {0}pg_catalog.pg_description d ON d.objoid = oid",
							requestedSystemClause);
						schemaFetcher.NameFieldName = "schema_name";
						schemaFetcher.DefaultFieldName = "is_default";
						schemaFetcher.SystemFieldName = "system_object";
						try
						{
							schemaFetcher.LoadMetadata();
							return true;
						}
						catch
						{
							// fallback
							return false;
						}
					}
				}
			}

			return false;
		}

	}
}
