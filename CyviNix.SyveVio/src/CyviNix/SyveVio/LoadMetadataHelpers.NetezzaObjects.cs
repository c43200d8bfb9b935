using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data.OleDb;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Provides a set of static methods for loading metadata.
    /// </summary>
    public static partial class LoadMetadataHelpers
    {
        /// <summary>
        /// Loads the list of Netezza databases.
        /// </summary>
        public static bool LoadDatabasesNetezza(MetadataList databases, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
			// Netezza doesn't support cross-database queries so it is not allowed
			// to expand server union item in the 'Databases' list and so only the
			// current database is allowed to be loaded
			if (databases.Parent.Server != null)
				return false;

			using (MetadataNamespacesFetcherFromQuery namespacesFromQuery = new MetadataNamespacesFetcherFromQuery(databases,
				MetadataType.Database, loadingOptions))
			{
				namespacesFromQuery.Query = @"select SYSTEM_INTERNAL_FIELD, DATABASE, 1 from _v_database";
				namespacesFromQuery.NameFieldName = @"DATABASE";	// database name
				namespacesFromQuery.DefaultFieldName = @"SYSTEM_INTERNAL_FIELD";	// 'default' flag

				try
				{
					// start fetching
					namespacesFromQuery.LoadMetadata();

					// success
					return true;
				}
				catch
				{
					// failed
					return false;
				}
			}
		}

		/// <summary>
		/// Loads the list of Netezza schemas.
		/// </summary>
		public static bool LoadSchemasNetezza(MetadataList schemas, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			// Netezza doesn't support cross-database queries so it is not allowed
			// to expand database union item in the 'Schemas' list and so only the
			// current database is allowed to be loaded
			MetadataNamespace database = schemas.Parent.Database;

			if (database != null)
			{
				if (database.Server != null)
					return false;

				string databaseName = database.GetNameSQL(database.SQLContext.SQLBuilderExpressionForServer);
				string defaultSchemaName = database.Name;

				using (MetadataNamespacesFetcherFromQuery namespacesFromQuery = new MetadataNamespacesFetcherFromQuery(schemas,
					MetadataType.Schema, loadingOptions))
				{
					namespacesFromQuery.Query = String.Format(@"select distinct schema, 'Default', '1' from {0}._v_schema", databaseName, defaultSchemaName);
					namespacesFromQuery.NameFieldName = @"SCHEMA";
					namespacesFromQuery.DefaultFieldName = @"Default";

					try
					{
						// start fetching
						namespacesFromQuery.LoadMetadata();
					}
					catch
					{ }
				}

				// Then also try 'show schemas for' syntax.
				using (MetadataNamespacesFetcherFromQuery namespacesFromQuery = new MetadataNamespacesFetcherFromQuery(schemas,
					MetadataType.Schema, loadingOptions))
				{
					namespacesFromQuery.Query = String.Format(@"show schemas for {0}", defaultSchemaName);
					namespacesFromQuery.NameFieldName = @"SCHEMA";
					namespacesFromQuery.DefaultFieldName = @"Default";

					try
					{
						// start fetching
						namespacesFromQuery.LoadMetadata();

						// success
						return true;
					}
					catch
					{
						// failed
						return false;
					}
				}
			}

			return false;
		}

        /// <summary>
		/// Loads the list of Netezza tables and views.
		/// </summary>
		public static bool LoadObjectsNetezza(MetadataList objects, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
			// Netezza doesn't support cross-database queries so it is not allowed
			// to expand server union and database union items in the 'Tables, Views'
			// list and so only the current database and schema are allowed to be loaded
			MetadataNamespace server = objects.Parent.Server;
            MetadataNamespace database = objects.Parent.Database;
            MetadataNamespace schemaNamespace = objects.Parent.Schema;

            if (server != null)
                return false;

            if (database != null && schemaNamespace != null)
            {
                string databaseName = database.GetNameSQL(database.SQLContext.SQLBuilderExpressionForServer);
                string defaultDatabaseName = EscapeSqlLiteral(database.Name);
                string schemaName = EscapeSqlLiteral(schemaNamespace.Name);

                MetadataObjectFetcherFromQuery objectsFromQuery = new MetadataObjectFetcherFromQuery(objects, loadingOptions);

				objectsFromQuery.Query = String.Format(@"select distinct OBJNAME TABLENAME, DATABASE, SCHEMA, OBJTYPE, DESCRIPTION " +
					"from {0}_v_objects where DATABASE = '{1}' and SCHEMA = '{2}'",
					databaseName, defaultDatabaseName, schemaName);

				objectsFromQuery.NameFieldName = @"TABLENAME";	// object name
				objectsFromQuery.TypeFieldName = @"OBJTYPE";		// object type

				objectsFromQuery.TableType = "'TABLE'";
				objectsFromQuery.SystemTableType = new string[] { "'SYSTEM TABLE'", "'SYSTEM VIEW'" };
				objectsFromQuery.ViewType = "'VIEW'";
				objectsFromQuery.SystemViewType = new string[2] { "'MATView'", "'TEMPORARY VIEW'" };
				objectsFromQuery.DefaultObjectType = MetadataType.Table;

				objectsFromQuery.DescriptionFieldName = @"DESCRIPTION";	// object description

				try
				{
					// start fetching
					objectsFromQuery.LoadMetadata();

					// success
					return true;
				}
				catch
				{
					// failed
					return false;
				}
			}

			return false;
		}

		/// <summary>
		/// Loads the list of fields of a Netezza table or view.
		/// </summary>
		public static bool LoadFieldsNetezza(MetadataList fields, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
        {
			// Netezza doesn't support cross-database queries so it is not allowed
			// to expand server union and database union items in the fields items of
			// the field list and so only the current database and schema are
			// allowed to be loaded
			MetadataNamespace server = fields.Parent.Server;
			MetadataNamespace database = fields.Parent.Database;
			MetadataNamespace schema = fields.Parent.Schema;

			if (server != null)
				return false;

			if (database != null && schema != null)
			{
				string databaseName = database.GetNameSQL(database.SQLContext.SQLBuilderExpressionForServer);
				string defaultDatabaseName = EscapeSqlLiteral(database.Name);
				string schemaName = EscapeSqlLiteral(schema.Name);
				string _objectName = EscapeSqlLiteral(fields.Parent.Name);

				MetadataFieldsFetcherFromQuery fieldsFromQuery1 = new MetadataFieldsFetcherFromQuery(fields.SQLContext);
				fieldsFromQuery1.Query = String.Format(@"select ATTNAME, FORMAT_TYPE, ATTYPEMOD, max(CX_LEN), max(CX_PREC), max(CX_SCALE), ATTNOTNULL,
					    ATTDESC from {0}_v_relation_column where DATABASE = '{1}' and SCHEMA = '{2}' and
						(NAME = '{3}' or VIEWNAME = '{3}' or OBJID = '{3}') group by ATTNAME, FORMAT_TYPE,
						ATTTYPEMOD, ATTNOTNULL, ATTDESC order by ATTNUM can", databaseName, defaultDatabaseName, schemaName, _objectName);

				fieldsFromQuery1.NameFieldName = @"ATTNAME";
				fieldsFromQuery1.ServerTypeFieldName = @"FORMAT_TYPE";
				fieldsFromQuery1.SizeFieldName = @"max (CX_LEN)";
				fieldsFromQuery1.PrecisionFieldName = @"max (CX_PREC)";
				fieldsFromQuery1.ScaleFieldName = @"max (CX_SCALE)";
				fieldsFromQuery1.NullableFieldName = @"ATTNOTNULL";
				fieldsFromQuery1.NullableValue = 1;
				fieldsFromQuery1.DescriptionFieldName = @"ATTDESC";

				try
				{
					fieldsFromQuery1.LoadFields(fields);
				}
				catch
				{
					return false;
				}

				MetadataFieldsFetcherFromQuery fieldsFromQuery2 = new MetadataFieldsFetcherFromQuery(fields.SQLContext);
				fieldsFromQuery2.Query = String.Format(@"select ATTNAME, USEKEY, '' from {0}_v_relation_keydata where DATABASE = '{1}' and SCHEMA = '{2}' and " +
						"(NAME = '{3}' or VIEWNAME = '{3}' or OBJID = '{3}')", databaseName, defaultDatabaseName, schemaName, _objectName);

				fieldsFromQuery2.NameFieldName = @"ATTNAME";
				fieldsFromQuery2.PrimaryFieldName = @"ATTNAME";
				fieldsFromQuery2.NonPrimaryValue = System.DBNull.Value;

				try
				{
					fieldsFromQuery2.LoadFields(fields);
				}
				catch
				{
					return false;
				}

				return true;
			}

			return false;
		}

		/// <summary>
		/// Loads the list of foreign keys of a Netezza table or view.
		/// </summary>
		public static bool LoadForeignKeysNetezza(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions,
			IDictionary<string, object> serverProps)
		{
			// Netezza doesn't support cross-database queries so it is not allowed
			// to expand server union and database union items in the 'Foreign keys'
			// list and so only the current database and schema are allowed to be loaded
			MetadataNamespace server = foreignKeys.Parent.Server;
			MetadataNamespace database = foreignKeys.Parent.Database;
			MetadataNamespace schemaNamespace = foreignKeys.Parent.Schema;

			if (server != null)
				return false;

			if (database != null && schemaNamespace != null)
			{
				string databaseName = database.GetNameSQL(database.SQLContext.SQLBuilderExpressionForServer);
				string defaultDatabaseName = EscapeSqlLiteral(database.Name);
				string schemaName = EscapeSqlLiteral(schemaNamespace.Name);
				string _objectName = EscapeSqlLiteral(foreignKeys.Parent.Object.Name);

				MetadataForeignKeysFetcherFromQuery foreignKeysFromQuery = new MetadataForeignKeysFetcherFromQuery(foreignKeys, loadingOptions);

				foreignKeysFromQuery.Query = string.Format(@"select distinct DATABASE, SCHEMA, TABLENAME, ATTNAME, OBJID from {0}_v_relation_keydata " +
					"where DATABASE = '{1}' and SCHEMA = '{2}' and (NAME = '{3}' or VIEWNAME = '{3}' or OBJID = '{3}')",
					databaseName, defaultDatabaseName, schemaName, _objectName);

				foreignKeysFromQuery.PkDatabaseFieldName = @"DATABASE";	// primary key database
				foreignKeysFromQuery.PkSchemaFieldName = @"SCHEMA";	// primary key schema
				foreignKeysFromQuery.PkNameFieldName = @"TABLENAME";	// primary key table
				foreignKeysFromQuery.PkFieldName = @"OBJID";	// primary key field
				foreignKeysFromQuery.FkFieldName = @"ATTNAME";	// foreign key field

				try
				{
					// start fetching
					foreignKeysFromQuery.LoadMetadata();

					// success
					return true;
				}
				catch
				{
					// failed
					return false;
				}
			}

			return false;
		}

		/// <summary>
		/// Loads the names of the Netezza objects that reference the given object.
		/// </summary>
		public static bool LoadReferencingObjectNamesNetezza(UpdatableObjectList<MetadataQualifiedName> list,
			MetadataObject forObject, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			// Netezza doesn't support cross-database queries so it is not allowed
			// to expand server union and database union items in the 'Objects referencing this object'
			// list and so only the current database and schema are allowed to be loaded
			MetadataNamespace server = forObject.Server;
			MetadataNamespace database = forObject.Database;
			MetadataNamespace schemaNamespace = forObject.Schema;

			if (server != null)
				return false;

			if (database != null && schemaNamespace != null)
			{
				string databaseName = database.GetNameSQL(database.SQLContext.SQLBuilderExpressionForServer);
				string defaultDatabaseName = EscapeSqlLiteral(database.Name);
				string schemaName = EscapeSqlLiteral(schemaNamespace.Name);
				string _objectName = EscapeSqlLiteral(forObject.Name);

				string query = string.Format(@"select distinct DATABASE, SCHEMA, TABLENAME, ATTNAME, OBJID from {0}_v_relation_keydata " +
					"where DATABASE = '{1}' and SCHEMA = '{2}' and (NAME = '{3}' or VIEWNAME = '{3}' or OBJID = '{3}')",
					databaseName, defaultDatabaseName, schemaName, _objectName);

				try
				{
					// execute query on server
					using (IDataReader reader = forObject.SQLContext.MetadataProvider.ExecSQL(query, false))
					{
						// define field indices - optimization for select all fields
						int ordDATABASE = reader.GetOrdinal("DATABASE");
						int ordSCHEMA = reader.GetOrdinal("SCHEMA");
						int ordTABLENAME = reader.GetOrdinal("TABLENAME");

						// fetch fields one by one
						while (reader.Read())
						{
							string tableName = reader.GetString(ordTABLENAME);
							string schemaName2 = reader.GetString(ordSCHEMA);
							string databaseName2 = reader.GetString(ordDATABASE);

							// make qualified name
							MetadataQualifiedName qualifiedName = new MetadataQualifiedName();
							qualifiedName.Add(tableName, MetadataType.Objects);
							qualifiedName.Add(schemaName2, MetadataType.Schema);
							qualifiedName.Add(databaseName2, MetadataType.Database);

							// add item to the list
							list.Add(qualifiedName);
						}
					}

					return true;
				}
				catch
				{
					// no items
				}
			}

			return false;
		}

		/// <summary>
		/// Checks whether the connected server answers the probe query.
		/// </summary>
		/// <param name="metadataProvider">The metadata provider connected to the server.</param>
		/// <returns>The <see cref="SyntaxSupportsConectedServer.Yes"/> value if the probe query returned a row.<br/>
		/// Returns the <see cref="SyntaxSupportsConectedServer.No"/> value if it returned no rows or failed.<br/>
		/// If the provider can't execute SQL then the <see cref="SyntaxSupportsConectedServer.Unknown"/> value is returned.</returns>
		/// <seealso cref="CyviNix.SyveVio.SyntaxSupportsConectedServer"/>
		public static SyntaxSupportsConectedServer IsConnectedServerIsHana(BaseMetadataProvider metadataProvider)
		{
			if (metadataProvider == null)
				throw new ArgumentException("'metadataConnection' can't be null.");

			if (!metadataProvider.CanExecSQL)
				return SyntaxSupportsConectedServer.Unknown;

			try
			{
				using (IDataReader reader = metadataProvider.ExecSQL("select OBJID from _v_objects where cx_db_supported_caps = 'promptable_table' limit 1", false))
				{
					if ((reader != null) && reader.Read())
						return SyntaxSupportsConectedServer.Yes;
					else
						return SyntaxSupportsConectedServer.No;
				}
			}
			catch
			{
				return SyntaxSupportsConectedServer.No;
			}
		}

		/// <summary>
		/// Loads the list of SAP HANA schemas.
		/// </summary>
		public static bool LoadSchemasHana(MetadataList schemas, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			// Schemas are loaded only when neither a database nor a server
			// union item is expanded
			MetadataNamespace database = schemas.Parent.Database;
			MetadataNamespace server = schemas.Parent.Server;

			if ((database != null) || (server != null))
				return false;

			using (MetadataNamespacesFetcherFromQuery namespacesFromQuery = new MetadataNamespacesFetcherFromQuery(schemas,
				MetadataType.Schema, loadingOptions))
			{
				namespacesFromQuery.Query = "select SCHEMA_NAME from SYS_REPO.SCHEMA_NAMES where SCHEMA_OWNER <> 'SYS'";
				namespacesFromQuery.NameFieldName = "SCHEMA_NAME";

				// start fetching
				namespacesFromQuery.LoadMetadata();

                // add schema 'PUBLIC' if it is missing
                if (schemas.FindItem<MetadataNamespace>("PUBLIC") == null)
				{
					MetadataNamespace ns = new MetadataNamespace(schemas, MetadataType.Schema);
					ns.Name = "PUBLIC";

					schemas.Add(ns);
				}
			}

			using (MetadataNamespacesFetcherFromQuery namespacesFromQuery = new MetadataNamespacesFetcherFromQuery(schemas,
				MetadataType.Schema, loadingOptions))
			{
				namespacesFromQuery.Query = "select distinct SYS.CURRENT_USER from SYS.DUMMY";
				namespacesFromQuery.NameFieldName = "SCHEMA_NAME";
				namespacesFromQuery.DefaultFieldName = "SCHEMA_NAME";

				// start fetching
				namespacesFromQuery.LoadMetadata();
			}

			return true;
		}

	}
}
