/*
 * A metadata provider that reads MySQL catalog data through a MySqlConnection: tables and views,
 * foreign keys and the database list, and it runs SQL for the base class. The connection is either
 * assigned from outside or created by CreateAndBindInternalConnectionObj, and
 * CreateConnectionEditFrame hands that same object to MySQLConnectionEditForm for editing. The
 * query methods connect on demand only when NeedForceConnectPerExec is set, while the two schema
 * loaders call Connect whenever the provider is disconnected. GetDefaultDatabaseName caches the
 * result of SELECT DATABASE() in fDefaultDatabases, and LoadDatabases uses it to mark the default
 * namespace.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;

namespace CyviNix.SyveVio
{
	/// <summary>
	///  MySQL Connection-based queries metadata provider
	/// </summary>
	/// <remarks>
	/// <b>Internal connection requirements.</b><br/><br/>
	/// The MySQLMetadataProvider component provides internal
	/// <see cref="MySql.Data.MySqlClient.MySqlConnection"/> object by default.<br/>
	/// To specify <see cref="MySql.Data.MySqlClient.MySqlConnection"/> object placed on the form by other component
	/// use the <see cref="Connection"/> property.<br/><br/>
	/// </remarks>
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(MySQLMetadataProvider))]
	public class MySQLMetadataProvider : BaseMetadataProvider
	{
		MySql.Data.MySqlClient.MySqlConnection fConnection;
		/// <summary>
		/// Cached default database; stays null until GetDefaultDatabaseName succeeds, and is
		/// disposed together with the provider.
		/// </summary>
		SQLQualifiedName fDefaultDatabases;

		//==========================================================================

		static MySQLMetadataProvider()
		{
			//register this metadata provider some global class (help class) available at runtime
			//to be accessible at design-time for create and use it from metadata providers list editor   
			Helpers.MetadataProviderList.RegisterMetadataProvider(typeof(MySQLMetadataProvider));
		}

		public MySQLMetadataProvider() : base()
		{
		}

		/// <summary>
		/// The container must not be null, since Add is called on it directly.
		/// </summary>
		public MySQLMetadataProvider(System.ComponentModel.IContainer container)
			: this()
		{
			container.Add(this);
		}
		protected override void Dispose(bool disposing)
		{
			if (fDefaultDatabases != null)
			{
				fDefaultDatabases.Dispose();
				fDefaultDatabases = null;
			}

			base.Dispose(disposing);
		}

		//==========================================================================

		/// <summary>
		/// Defines a connection to a data source
		/// </summary>
		[Browsable(true)]
        public override IDbConnection Connection
		{
			get { return fConnection; }
			set { SetConnection(value); }
		}

		void SetConnection(IDbConnection conn)
		{
			if (fConnection != conn)
			{
                // The cast throws InvalidCastException for any IDbConnection that is not a
                // MySqlConnection; a null value passes the cast and clears the provider's
                // connection.
                fConnection = (MySql.Data.MySqlClient.MySqlConnection)conn;
			}
		}

		//==========================================================================

		protected override bool IsConnected()
		{
			// ConnectionState is a flags enum, so only the Open bit is tested; a connection that
			// is Open and also Executing or Fetching still counts as connected.
			return ((Connection != null) && ((Connection.State & ConnectionState.Open) == ConnectionState.Open));
		}

		protected override void DoConnect()
		{

            // Each while runs at most once because of its break: with no connection
            // CheckConnectionSet throws, and otherwise the base step runs before Open.
            while (Connection == null)
            {
                CheckConnectionSet();
                break;
            }
            while (Connection != null)
            {
                base.DoConnect();
                Connection.Open();
                break;
            }
        }

		/// <summary>
		/// Same shape as DoConnect, with the base step running before Close.
		/// </summary>
		protected override void DoDisconnect()
		{
            while (Connection == null)
            {
                CheckConnectionSet();
                break;
            }
            while (Connection != null)
            {
                base.DoDisconnect();
                Connection.Close();
                break;
            }
		}

		protected override void CheckConnectionSet()
		{
			if (Connection == null)
				throw(new Exception(string.Format(
					Helpers.Localizer.GetString("strConnectionIsNotSet", Helpers.strNoConnectionObject), "OleDbConnection")));
		}

		protected override IDataReader PrepareSQLDatasetInternal(string sql, bool schemaOnly)
		{
			
			try
			{
				MySql.Data.MySqlClient.MySqlDataReader reader;
				// With NeedForceConnectPerExec set, continue re-tests Connected after Connect, so
				// the loop ends once the connection reports open; without it the loop exits at
				// once and the command is created on the connection as it is.
				while(!Connected )
				{
					if (this.NeedForceConnectPerExec)
					{
						while (Connection == null)
						{
							CheckConnectionSet();
							break;
						}

						while (Connection != null)
						{
							Connect();
							break;
						}

						continue;
					}
					else break;
				}

				//create a command object 
                MySql.Data.MySqlClient.MySqlCommand cmd = fConnection.CreateCommand();
				//prepare the command
				cmd.CommandText = sql;
                // Schema-only mode returns column and key metadata without rows; either way the
                // reader is returned open and the caller must close it.
                if (schemaOnly)
                {
                    // retrieve schema information only.
                    reader = cmd.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo);
                }

                else
				//get the reader object

				reader = cmd.ExecuteReader();

				return reader;
			}
			catch (Exception e)
			{
				// Any failure, including a missing connection, is rethrown with the SQL text and
				// the inner message, keeping the original exception as InnerException.
				throw(new Exception(string.Format(
                    Helpers.Localizer.GetString("strErrorExecQuery", Helpers.strErrorExecQuery), sql, e.Message), e));
			}
		}

		protected override void ExecSQLInternal(string sql)
		{
			try
			{
				while(!Connected)
				{
					if (this.NeedForceConnectPerExec)
					{
					
						while (Connection == null)
						{
							CheckConnectionSet();
							break;
						}

						while (Connection != null)
						{
							Connect();
							break;
						}

						continue;
					}
					else break;
				}

                MySql.Data.MySqlClient.MySqlCommand cmd = fConnection.CreateCommand();
				cmd.CommandText = sql;
				//try to execute the query
				cmd.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				// Same message as in PrepareSQLDatasetInternal, but no inner exception is attached
				// here.
				throw(new Exception(string.Format(
					Helpers.Localizer.GetString("strErrorExecQuery", Helpers.strErrorExecQuery), sql, e.Message))); 
			}

          
		}

		//==========================================================================

        /// <summary>
        /// Gets the default database on the specified connection from the provided context.
        /// </summary>
        /// <param name="sqlContext"> The provided sql context </param> 
        /// <returns> Returns the default database </returns> 
        public SQLQualifiedName GetDefaultDatabaseName(BaseSQLContext sqlContext)
        {
            IDataReader reader = null;

            // The loop body returns at once, so it acts as an if: later calls reuse the cached
            // object without querying.
            while (fDefaultDatabases != null)
            {
                // If the Default Database exists, return result
                return fDefaultDatabases;

            }
            // Assigned before the query, so a successful run that returns NULL (no database
            // selected) caches an empty name instead of querying again each time.
            fDefaultDatabases = new SQLQualifiedName(sqlContext);

            // Get the default database
            try
            {
                reader = base.ExecSQL("SELECT DATABASE()", false);

                // Fill the list of default databases
                if (reader.Read())
                {
                    while (reader.FieldCount > 0)
                    {
                        while (!reader.IsDBNull(0))
                        {
                            fDefaultDatabases.AddName(reader.GetString(0), false);
                            break;
                        }

                        break;
                    }
                }
            }
            catch
            {
                // On any failure the cache is cleared, so this call returns null and the next call
                // queries again.
                fDefaultDatabases = null;
            }

            finally
            {
                // The reader is closed only if the query produced one and it is still open.
                while (reader != null)
                {
                    if (reader.IsClosed == false)
                        // Close the data reader.
                        reader.Close();

                    break;
                }
            }
            return fDefaultDatabases;
        }

		public override void LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
		{
			//dynamically connect
			while (!Connected)
			{
				// The break makes this a single Connect attempt rather than a retry loop.
				Connect();
				break;
			}

			// objects of the database node being loaded (the connection's database where the syntax has no databases)
			if (objects.Parent.Database == null && objects.SQLContext.SyntaxProvider.IsSupportDatabases())
				return;
			string database = objects.Parent.Database != null ? objects.Parent.Database.Name : fConnection.Database;

			try
			{
				//load all metadataobjects using schema information
                DataTable schema = fConnection.GetSchema("Tables", new string[] { null, database });

				{
					//create the Datatable fetcher
					MetadataObjectFetcherFromDatatable fetcher = 
                        new MetadataObjectFetcherFromDatatable(objects, loadingOptions);

					fetcher.NameFieldName = "TABLE_NAME";
					fetcher.TypeFieldName = "TABLE_TYPE";
                    // TABLE_TYPE values are matched against these lists; views are loaded
                    // separately from the Views collection below.
                    fetcher.TableType = new string[] { "BASE TABLE" };
					fetcher.SystemTableType = new string[] { "SYSTEM TABLE" };
					fetcher.Datatable = schema;
					fetcher.LoadMetadata();
				}

				{
                    DataTable viewSchema = fConnection.GetSchema("Views", new string[] { null, database });
					MetadataObjectFetcherFromDatatable fetcher = 
                        new MetadataObjectFetcherFromDatatable(objects, loadingOptions);

					//create the Datatable fetcher
					{
						//set properties
						fetcher.NameFieldName = "TABLE_NAME";
						fetcher.Datatable = viewSchema;
						// The Views rows are read without a type column, so every row is loaded as
						// a view.
						fetcher.DefaultObjectType = MetadataType.View;
						fetcher.LoadMetadata();
					}
				}
			}
			catch(MySql.Data.MySqlClient.MySqlException ex)
			{
				throw(ex);
			}
			catch(Exception ex)
			{
				throw(ex);
			}
		}

		public override void LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
		{
			//dynamically connect
			while(!Connected)
			{
				Connect();
				break;
			}

			// foreign keys of the table being loaded; MySql.Data names the collection "Foreign Key Columns"
			MetadataObject table = foreignKeys.Parent.Object;
			// Falls back to the connection's current database when the table object carries none.
			string database = table.Database != null ? table.Database.Name : fConnection.Database;

			try
			{
				//load all metadata objects using schema information
                DataTable schema = fConnection.GetSchema("Foreign Key Columns", new string[] { null, database, table.Name });
				// Sorting by constraint and then by ordinal keeps each key's columns together and
				// in order, for example all columns of one constraint as positions 1, 2 and so on.
				schema.DefaultView.Sort = "CONSTRAINT_NAME, ORDINAL_POSITION";
				{
					MetadataForeignKeysFetcherFromDatatable fetcher = 
                        new MetadataForeignKeysFetcherFromDatatable(foreignKeys, loadingOptions);
					// The referenced schema column goes to the schema field or to the database
					// field, depending on what the syntax provider supports.
					if (foreignKeys.SQLContext.SyntaxProvider.IsSupportSchemas())
						fetcher.PkSchemaFieldName = "REFERENCED_TABLE_SCHEMA";
					else
						fetcher.PkDatabaseFieldName = "REFERENCED_TABLE_SCHEMA";
					fetcher.PkNameFieldName = "REFERENCED_TABLE_NAME";
					fetcher.PkFieldName = "REFERENCED_COLUMN_NAME";
					fetcher.FkFieldName = "COLUMN_NAME";
					fetcher.OrdinalFieldName = "ORDINAL_POSITION";
					fetcher.ForeignKeyIdFieldName = "CONSTRAINT_NAME";

					// ToTable copies the rows in the view's sorted order, because the fetcher
					// reads a DataTable and not the view.
					fetcher.Datatable = schema.DefaultView.ToTable();
					fetcher.LoadMetadata();
				}
			}
			catch(MySql.Data.MySqlClient.MySqlException ex)
			{
				throw(ex);
			}
			catch(Exception ex)
			{
				throw(ex);
			}
		}

		//==========================================================================

		public override void LoadDatabases(MetadataList databases, MetadataLoadingOptions loadingOptions)
		{
			// Without SQL execution the database list comes from the base class instead of SHOW
			// DATABASES.
			if (CanExecSQL)
			{
				using (MetadataNamespacesFetcherFromQuery fetcher =
					new MetadataNamespacesFetcherFromQuery(databases, MetadataType.Database, loadingOptions))
				{
					fetcher.Query = "SHOW DATABASES";
					fetcher.NameFieldName = "Database";

					// The default database comes from the cache after the first call; when the
					// lookup failed, no default namespace is marked.
					SQLQualifiedName defaultDatabase = GetDefaultDatabaseName(databases.SQLContext);
					if (defaultDatabase != null)
						fetcher.DefaultNamespaces.Add(defaultDatabase.QualifiedName);

					fetcher.LoadMetadata();
					// Returning inside the using still disposes the fetcher before leaving the
					// method.
					return;
				}
			}
			base.LoadDatabases(databases, loadingOptions);

		}

		//==========================================================================

		/// <exclude/>
		public override string GetMetadataProviderDescription()
		{
			return "MySQL Connection-based database metadata provider.";
		}

		/// <exclude/>
		public override bool CanCreateInternalConnection()
		{
			return true;
		}

		/// <exclude/>
		protected override void CreateAndBindInternalConnectionObj()
		{
			base.CreateAndBindInternalConnectionObj();
            // The base step runs first; the new connection starts with an empty connection string
            // until it is set, for example through the edit frame.
            this.Connection = new MySql.Data.MySqlClient.MySqlConnection();
			AddInternalConnectionObject(Connection);
		}

		protected override System.Windows.Forms.UserControl CreateConnectionEditFrame(System.ComponentModel.Component owner)
		{
            MySQLConnectionEditForm editfrm = new MySQLConnectionEditForm();
			// The frame gets the same object, so edits made in it change this provider's
			// connection string directly.
			editfrm.Connection = fConnection;
			return editfrm;
		}
	}
}
