/*
 * Loads database, schema, table, view and routine-parameter metadata from the standard
 * INFORMATION_SCHEMA views, and probes whether a connected server accepts SQL-92 syntax. Each
 * loader returns true when it has handled the list and false when its preconditions fail, so the
 * caller can try another approach. Most loaders build a query, map its columns through the
 * fetcher's field-name properties and call LoadMetadata, which fills the list; parameters are
 * instead read row by row. Version constants give each server family's major-version range and
 * default, and GetOrAddCached memoizes computed values in the shared property dictionary.
 */
#region Using directives

using System;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;


#endregion

namespace CyviNix.SyveVio
{
	public static partial class LoadMetadataHelpers
	{
		/// <summary>
		/// Major version numbers for each release; Min and Max bound the range 7 to 12, and Default
		/// equals Max.
		/// </summary>
		public const int ServerVersionMSSQL7 = 7;
		public const int ServerVersionMSSQL2000 = 8;
		public const int ServerVersionMSSQL2005 = 9;
		public const int ServerVersionMSSQL2008 = 10;
		public const int ServerVersionMSSQL2012 = 11;
		public const int ServerVersionMSSQL2014 = 12;
		public const int ServerVersionMSSQLMin = 7;
		public const int ServerVersionMSSQLMax = 12;
		public const int ServerVersionMSSQLDefault = 12;

		public const int ServerVersionOracle7 = 7;
		public const int ServerVersionOracle8 = 8;
		public const int ServerVersionOracle9 = 9;
		public const int ServerVersionOracle10 = 10;
		public const int ServerVersionOracle11 = 11;
		public const int ServerVersionOracle12 = 12;
		public const int ServerVersionOracleMin = 7;
		public const int ServerVersionOracleMax = 12;
		public const int ServerVersionOracleDefault = 12;
		public const string serverPropsOracle_IsDba = "IsDba";

		public const int ServerVersionInformixDS8 = 8;
		public const int ServerVersionInformixDS9 = 9;
		public const int ServerVersionInformixDS10 = 10;
		public const int ServerVersionInformixDS11 = 11;
		public const int ServerVersionInformixMin = 8;
		public const int ServerVersionInformixMax = 11;
		public const int ServerVersionInformixDefault = 11;

		/// <summary>
		/// Calls cachedFunc only when name is absent and stores the result, so later calls with the
		/// same key return the stored value, including a stored null. The cast throws if a value of
		/// another type was stored under the same key.
		/// </summary>
		static T GetOrAddCached<T>(IDictionary<string, object> serverProps, string name, ResultFactory<T> cachedFunc)
		{
			object value;
			if (!serverProps.TryGetValue(name, out value))
			{
				value = cachedFunc();
				serverProps[name] = value;
			}

			return (T)value;
		}

		/// <summary>
		/// Doubles each delimiter so the value can sit between that delimiter pair; for example
		/// O'Neil with a single quote becomes O''Neil, and a]b with a closing bracket becomes a]]b.
		/// Null passes through unchanged.
		/// </summary>
		static string EscapeQuotes(string value, string quote)
		{
			return value == null ? value : value.Replace(quote, quote + quote);
		}

		/// <summary>
		/// The probe combines a derived table with an alias, WHERE and ORDER BY. The result is Yes
		/// if it returns columns, Maybe if the reader is null or empty, No on any exception, and
		/// Unknown when there is no provider or it cannot run SQL.
		/// </summary>
		public static SyntaxSupportsConectedServer IsConnectedServerIsSQL92(BaseMetadataProvider metadataProvider)
		{
			if (metadataProvider != null && metadataProvider.CanExecSQL)
			{
				IDataReader reader = null;
				try
				{
					reader = metadataProvider.ExecSQL("SELECT * FROM (SELECT 1 AS colFrom) AS tblFrom WHERE (colFrom > 0) ORDER BY colFrom", false);
					if (reader != null && reader.FieldCount > 0)
						return SyntaxSupportsConectedServer.Yes;
					else
						return SyntaxSupportsConectedServer.Maybe;
				}
				catch
				{
					return SyntaxSupportsConectedServer.No;
				}
				finally
				{
					// Runs on every path, including after each return, so the probe reader is
					// never left open.
					if (reader != null && !reader.IsClosed)
						reader.Close();
				}
			}

			return SyntaxSupportsConectedServer.Unknown;
		}

		// SQL92
		public static bool LoadDatabasesSQL92(MetadataList databases, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			// Only runs when there is no linked server in the parent chain.
			if (databases.Parent.Server == null)
			{
				MetadataNamespacesFetcherFromQuery fetcher =
					new MetadataNamespacesFetcherFromQuery(databases, MetadataType.Database, loadingOptions);
				using (fetcher)
				{
					// Every row gets a literal 0 as its default flag, so this query never marks a
					// database as the default.
					fetcher.Query = "SELECT CATALOG_NAME AS " + SQLUtils.MakeIdentifier("name") + ", 0 AS " + SQLUtils.MakeIdentifier("default") + " FROM INFORMATION_SCHEMA.SCHEMATA";
					fetcher.NameFieldName = "name";
					fetcher.DefaultFieldName = "default";

					fetcher.LoadMetadata();
					return true;
				}
			}

			return false;
		}

		public static bool LoadSchemasSQL92(MetadataList schemas, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			MetadataNamespace server = schemas.Parent.Server;
			if (server == null)
			{
				MetadataNamespace database = schemas.Parent.Database;
				// With a database parent, the view is qualified by that database's SQL name, for
				// example Sales.INFORMATION_SCHEMA.SCHEMATA; without one, the current database's
				// view is read.
				string databaseNameSql = database != null ? database.GetNameSQL(schemas.SQLContext.SQLBuilderExpressionForServer) + "." : "";
				string databaseName = database != null ? database.Name : "";

				MetadataNamespacesFetcherFromQuery fetcher =
					new MetadataNamespacesFetcherFromQuery(schemas, MetadataType.Schema, loadingOptions);
				using (fetcher)
				{
					fetcher.Query = "SELECT " + SQLUtils.MakeString(databaseName) + " AS " + SQLUtils.MakeIdentifier("c_name") + ", " + "CATALOG_NAME AS " + SQLUtils.MakeIdentifier("cat_nam") + ", SCHEMA_NAME AS " + SQLUtils.MakeIdentifier("name")
						+ " FROM " + databaseNameSql + "INFORMATION_SCHEMA.SCHEMATA";

					fetcher.NameFieldName = "name";

					// Flags the INFORMATION_SCHEMA schema itself as a system namespace.
					fetcher.SystemNamespaces.Add("INFORMATION_SCHEMA");

					fetcher.LoadMetadata();
					return true;
				}
			}

			return false;
		}

		public static bool LoadObjectsSql92(MetadataList objects, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			bool res = false;

			// Returns false without querying when the TABLES view is not available.
			if (objects.Parent.SQLContext.IsTableExists("INFORMATION_SCHEMA.TABLES"))
			{
				string schemaName = objects.Parent.Schema != null ? objects.Parent.Schema.Name : "";
				string databaseName = objects.Parent.Database != null ? objects.Parent.Database.Name : "";
				string databaseNameSql = objects.Parent.Database != null ? objects.Parent.Database.GetNameSQL(objects.SQLContext.SQLBuilderExpressionForServer) + "." : "";

				MetadataObjectFetcherFromQuery fetcher = new MetadataObjectFetcherFromQuery(objects, loadingOptions);
				fetcher.Query = "SELECT TABLE_NAME AS " + SQLUtils.MakeIdentifier("name")
						+ ", TABLE_TYPE AS " + SQLUtils.MakeIdentifier("type") + " "
						+ "FROM " + databaseNameSql + "INFORMATION_SCHEMA.TABLES WHERE TABLE_CATALOG = " + SQLUtils.MakeString(databaseName)
							+ " AND TABLE_SCHEMA = " + SQLUtils.MakeString(schemaName);

				fetcher.NameFieldName = "name";
				fetcher.TypeFieldName = "type";

				// Rows whose TABLE_TYPE is BASE TABLE or TABLE load as tables, and SYSTEM TABLE
				// rows load as system tables.
				fetcher.TableType = new string[] { "BASE TABLE", "TABLE" };
				fetcher.SystemTableType = new string[] { "SYSTEM TABLE" };

				fetcher.LoadMetadata();

				res = true;

				// Views are loaded in a second pass into the same list; the result stays true even
				// when the VIEWS view is absent.
				if (objects.Parent.SQLContext.IsTableExists("INFORMATION_SCHEMA.VIEWS"))
				{
					fetcher = new MetadataObjectFetcherFromQuery(objects, loadingOptions);
					fetcher.Query = "SELECT TABLE_NAME AS " + SQLUtils.MakeIdentifier("name") + " "
							+ "FROM " + databaseNameSql + "INFORMATION_SCHEMA.VIEWS WHERE TABLE_CATALOG = " + SQLUtils.MakeString(databaseName)
								+ " AND TABLE_SCHEMA = " + SQLUtils.MakeString(schemaName);
					fetcher.NameFieldName = "name";

					// The VIEWS query has no type column, so each of its rows is typed as a view.
					fetcher.DefaultObjectType = MetadataType.View;

					fetcher.LoadMetadata();
				}
			}

			return res;
		}

		/// <summary>
		/// Adds the names of a routine's parameters. It needs both a schema and a database and no
		/// server, and otherwise returns false.
		/// </summary>
		public static bool LoadParamsSQL99(MetadataList _params, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			MetadataItem obj = _params.Parent.Object;
			string objectName = obj.Name;

			MetadataItem schema = obj.Schema;
			if (schema == null)
				return false;

			MetadataItem database = obj.Database;
			if (database == null)
				return false;

			if (obj.Server != null)
				return false;

			BaseMetadataProvider metadataProvider = _params.SQLContext.MetadataProvider;
			// The database name goes inside brackets and the other names inside N'' Unicode
			// literals; escaping keeps a bracket or quote in a name from ending its delimiter.
			string sql = string.Format("SELECT PARAMETER_NAME AS [name] "
				+ "FROM [{0}].INFORMATION_SCHEMA.PARAMETERS "
				+ "WHERE SPECIFIC_SCHEMA = N'{1}' "
				+ "AND SPECIFIC_NAME = N'{2}'", EscapeQuotes(database.Name, "]"),
											EscapeQuotes(schema.Name, "'"),
											EscapeQuotes(objectName, "'"));
			try
			{
				using (IDataReader reader = metadataProvider.ExecSQL(sql, false))
				{
					if (reader != null && reader.FieldCount > 0)
					{
						int field = Helpers.FindFieldIndexInDataReader(reader, "name");

						while (reader.Read())
						{
							string name = reader.GetString(field);
							// Existing parameters are kept and only unseen names are added, so
							// repeated loads do not create duplicates.
							MetadataParameter param = _params.FindItem<MetadataParameter>(name);
							if (param == null)
							{
								param = new MetadataParameter(_params);
								param.Name = name;
								_params.Add(param);
							}
						}

						// Returns true whenever the query produced columns, even with zero rows.
						// Any exception during the query yields false instead.
						return true;
					}
				}
			}
			catch { return false; }

			// Reached when the reader is null or has no fields.
			return false;
		}

	}
}
