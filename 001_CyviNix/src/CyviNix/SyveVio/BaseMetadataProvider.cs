using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using CyviNix.SyveVio.Provider;
using CyviNix.SyveVio.View;

namespace CyviNix.SyveVio
{
	#region BaseMetadataProvider
	/// <summary>
	/// Provides the database-specific functionality to access to the metadata. Implements IMetadataProvider.
	/// </summary>
    [ToolboxItem(false)]
    public class BaseMetadataProvider : Component
	{
	    readonly ArrayList _internalConnectionObjects = new ArrayList();
	    private bool _connected;

		#region events
		/// <summary>
		/// Occurs before connection
		/// </summary>
		public event EventHandler BeforeConnect;
		/// <summary>
		/// Occurs after connection
		/// </summary>
		public event EventHandler AfterConnect;
		/// <summary>
		/// Occurs before disconnection
		/// </summary>
		public event EventHandler BeforeDisconnect;
		/// <summary>
		/// Occurs after disconnection
		/// </summary>
		public event EventHandler AfterDisconnect;
		/// <summary>
		/// Occurs before the connection is closed
		/// </summary>
		public event EventHandler Destroyed;
		/// <summary>
		/// Occurs before sql string execution
		/// </summary>
		public event SqlNotificationDelegate BeforeSqlExec;
		/// <summary>
		/// Occurs after sql string execution
		/// </summary>
		public event SqlNotificationDelegate AfterSqlExec;

		/// <summary>
		/// Called by a descendant class to invoke an event handler of the BeforeSqlExec event.
		/// </summary>
		/// <param name="sql">Sql string which is about to be executed</param>
		/// <param name="schemaOnly">If true, only the record set schema will be executed (that is performed with queries like 'select ... from ... where 0=1')</param>
		protected void DoBeforeSqlExec(string sql, bool schemaOnly)
		{
			if (BeforeSqlExec != null)
				BeforeSqlExec(this, new SqlNotificationArgs(sql, schemaOnly));
		}

		/// <summary>
		/// Called by a descendant class to invoke an event handler of the AfterSqlExec event.
		/// </summary>
		/// <param name="sql">Sql string which is about to be executed</param>
		/// <param name="schemaOnly">If true, only the record set schema will be executed (that is performed with queries like 'select ... from ... where 0=1')</param>
		protected void DoAfterSqlExec(string sql, bool schemaOnly)
		{
			if (AfterSqlExec != null)
				AfterSqlExec(this, new SqlNotificationArgs(sql, schemaOnly));
		}
		#endregion events

		#region public properties

		/// <summary>
		/// Return if the metadata provider can execute SQL (i.e. if connections is established).
		/// THIS PROPERTY IS NOT FOR PUBLIC USE
		/// </summary>
		/// <exclude/>
		[Browsable(false)]
		public bool CanExecSQL
		{
			get
			{
				return GetCanExecSQL();
			}
		}

		/// <summary>
		/// Indicates whether the metadata provider was created with the helper connection object.
		/// </summary>
		/// <exclude/>
		[Browsable(false)]
		public bool ConnectionObjectsCreated
		{
			get
			{
				return this.GetConnectionObjectsCreated();
			}
		}

	    /// <summary>
		/// Gets or sets a value inidicating whether the metadata provider is connected to the database
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Connected
		{
			get
			{
				return IsConnected();
			}
			set
			{
				SetConnectedProp(value);
			}
		}

		/// <summary>
		/// The description of the current metadata provider
		/// </summary>
		/// <exclude/>
		[Browsable(false)]
		public string Description
		{
			get
			{
				return GetMetadataProviderDescription();
			}
		}

		/// <summary>
		/// Connection object
		/// </summary>
		/// <exclude/>
		[Browsable(false)]
		public virtual IDbConnection Connection
		{
			get
			{
				return null;
			}
			set {}
		}

		#endregion public properties

		#region overridden public methods
		/// <summary>
		/// Destroy the provider instance and its helper connection object if any
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (Destroyed != null)
					Destroyed(this, EventArgs.Empty);
			}
			
			base.Dispose(disposing);
		}

		/// <summary>
		/// Destructor for BaseMetadataProvider
		/// </summary>
		~BaseMetadataProvider ()
		{

		}
		#endregion overridden public methods

		#region private methods
		private void SetConnectedProp(bool value)
		{
			if (value == Connected)
				return;

			if (value)
				Connect();
			else
				Disconnect();
		}
		#endregion private methods

		#region protected methods
		/// <summary>
		/// Called by a descendant class to override the default behavior of the CanExecSQL property
		/// </summary>
		protected virtual bool GetCanExecSQL()
		{
			return true;
		}

		/// <summary>
		/// Called by a descendant class to override the default behavior of the Connected property
		/// </summary>
		protected virtual bool IsConnected()
		{
			return _connected;
		}

		/// <summary>
		/// Performs actual connect. Descendants of the metadata provider must override this method
		/// </summary>
		protected virtual void DoConnect()
		{
			_connected = true;
		}

		/// <summary>
		/// Performs actual disconnect. Descendants of the metadata provider must override this method
		/// </summary>
		protected virtual void DoDisconnect()
		{
			_connected = false;
		}

		/// <summary>
		/// Check if the connection is set up, if not - throw an exception
		/// </summary>
		protected virtual void CheckConnectionSet()
		{

		}

		/// <summary>
		/// Add an internal connection object to the internal connection object list
		/// </summary>
		protected void AddInternalConnectionObject(object obj)
		{
			_internalConnectionObjects.Add(obj);
		}

		/// <summary>
		/// Clear the internal connection object list
		/// </summary>
		protected void ClearInternalConnectionObjects()
		{
			_internalConnectionObjects.Clear();
		}

		/// <summary>
		/// Check if helper connection objects list contains any objects
		/// </summary>
		protected bool GetConnectionObjectsCreated()
		{
			return _internalConnectionObjects.Count > 0;
		}

		#endregion protected methods

		#region public methods
		/// <summary>
		/// Execute a SQL statement
		/// </summary>
		public virtual IDataReader PrepareSQLDataset(string sql, bool schemaOnly)
		{
			CheckConnectionSet();

			if (!Connected)
				Connect();

			IDataReader res = null;

			try
			{
				DoBeforeSqlExec(sql, schemaOnly);
				res = PrepareSQLDatasetInternal(sql, schemaOnly);
				DoAfterSqlExec(sql, schemaOnly);
			}
			catch ( Exception )
			{
				throw;
			}

			return res;
		}

		/// <summary>
		/// Execute a SQL statement
		/// </summary>
		protected virtual IDataReader PrepareSQLDatasetInternal(string sql, bool schemaOnly)
		{
			return null;
		}

		/// <summary>
		/// Execute a SQL statement
		/// </summary>
		protected virtual void ExecSQLInternal(string sql)
		{
			IDataReader reader = null;
			try
			{
				reader = PrepareSQLDatasetInternal(sql, false);
				reader.Read();
			}	
			finally
			{
				if (reader != null && !reader.IsClosed)
					reader.Close();
			}
		}
			
		/// <summary>
		/// Execute a SQL statement
		/// </summary>
		public IDataReader ExecSQL(string sq, bool schemaOnly)
		{
			CheckConnectionSet();

			if (!Connected)
				Connect();

			IDataReader res = null;
			
			try
			{
				DoBeforeSqlExec(sq, schemaOnly);
				res = PrepareSQLDatasetInternal(sq, schemaOnly);
				DoAfterSqlExec(sq, schemaOnly);
			}
			catch ( Exception )
			{
				throw;
			}

			return res;
		}
			
		/// <summary>
		/// Execute a SQL statement that does not return a result
		/// </summary>
		public void ExecSQLNoResult(string sql)
		{
			CheckConnectionSet();

			if (!Connected)
				Connect();

			try
			{
				DoBeforeSqlExec(sql, false);
				ExecSQLInternal(sql);
				DoAfterSqlExec(sql, false);
			}
			catch (Exception e)
			{
				throw new AstException(string.Format(Helpers.Localizer.GetString("ErrorExecQuery", Helpers.strErrorExecQuery), sql, e.Message));
			}
		}

		/// <summary>
		/// Get the list of available databases
		/// </summary>
		/// <param name="sqlContext">The SQLContext instance</param>
		/// <param name="databaseList">Returns list of database names</param>
		public virtual void GetDatabaseList( BaseSQLContext sqlContext, SQLQualifiedNameList databaseList)
		{
			databaseList.Clear();
		}

		/// <summary>
		/// Gether the metadata for specified database. If database name is omitted, the method collects databases listing
		/// </summary>
		public virtual void LoadMetadataObjects(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			if (database == null || database.Count == 0)
				throw new AstException(Helpers.Localizer.GetString("MetaProviderCantLoadMetadata", Helpers.strMetaProviderCantLoadMetadata));
			else
				throw new AstException(string.Format(Helpers.Localizer.GetString("MetaProviderCantLoadMetadataForDatabase", Helpers.strMetaProviderCantLoadMetadataForDatabase), database.QualifiedName));
		}
		
		/// <summary>
		/// Parse the query and get the field list for the select statement in that query
		/// </summary>
		public virtual void LoadFieldsForQuery(BaseSQLContext sqlContext, string query, MetadataFieldList fieldList)
		{
			fieldList.BeginUpdate();
			try
			{
				// load fields from driver
				fieldList.Clear();
				if (CanExecSQL && query != null && query != "")
				{
					try
					{
						IDataReader reader = PrepareSQLDataset(query, true);
						try
						{
							DataTable tbl = reader.GetSchemaTable();
		
							// assign columns to fields
							fieldList.BeginUpdate();
							try
							{
								for (int i = 0; i < tbl.Rows.Count; i++)
									if ((tbl.Columns.IndexOf("IsHidden") == -1) || (tbl.Rows[i]["IsHidden"] == DBNull.Value) || !Convert.ToBoolean(tbl.Rows[i]["IsHidden"]))
										fieldList.AddField(tbl.Rows[i]);
		
								fieldList.Loaded = true;
							}	
							finally
							{
								fieldList.EndUpdate();
							}
						}
						finally
						{
							if (reader != null && !reader.IsClosed)
								reader.Close();
						}
					}
					catch
					{
					}
				}
			}	
			finally
			{
				fieldList.EndUpdate();
			}
		}

		/// <summary>
		/// Returns the description of the current metadata provider
		/// </summary>
		public virtual string GetMetadataProviderDescription()
		{
			return GetType().Name;
		}

		/// <summary>
		/// Returns a value indicating whether it is possible to create helper connection object.
		/// </summary>
		/// <exclude/>
		public virtual bool CanCreateInternalConnection()
		{
			return false;
		}

		/// <summary>
		/// Creates helper connection object and bind it to the current instance of the metadata provider
		/// </summary>
		/// <exclude/>
		public virtual void CreateAndBindInternalConnectionObj()
		{
			ClearInternalConnectionObjects();
		}

		/// <summary>
		/// Creates a new connection edit frame
		/// </summary>
		/// <param name="owner">Owner component</param>
		/// <exclude/>
		public virtual UserControl CreateConnectionEditFrame(Component owner)
		{
			return null;
		}

		/// <summary>
		/// Performs connection
		/// </summary>
		public void Connect()
		{
			if (!Connected)
			{
				if (BeforeConnect != null)
					BeforeConnect(this, EventArgs.Empty);

				DoConnect();

				if (AfterConnect != null)
					AfterConnect(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Performs disconnection
		/// </summary>
		public void Disconnect()
		{
			if (Connected)
			{
				if (BeforeDisconnect != null)
					BeforeDisconnect(this, EventArgs.Empty);

				DoDisconnect();

				if (AfterDisconnect != null)
					AfterDisconnect(this, EventArgs.Empty);
			}
		}


		/// <summary>
		/// Current provider interface implementation description
		/// </summary>
		public override string ToString()
		{
			return GetMetadataProviderDescription();
		}

        /// <summary>
        /// Returns the default database name for the current connection and user
        /// </summary>
        /// <param name="sqlContext">The SQLContext instance</param>
        public virtual SQLQualifiedName GetDefaultDatabaseName(BaseSQLContext sqlContext)
        {
            return null;
        }

        /// <summary>
        /// Returns default schema names for the specified database.
        /// How the database name will be specified depends on the DBMS.
        /// For example in MS SQL Server you need to specify not only the database name but also the database user name,
        /// in Oracle example the database name specifies the user name, etc.
        /// Note that for some DBMS there can be more then one schema name returned, e.g. for Oracle
        /// this method also returns all the synonyms for the specified database name
        /// </summary>
        /// <param name="sqlContext">The SQLContext instance</param>
        /// <param name="defaultSchemaNames">Returns default schema names</param>
        public virtual void GetDefaultSchemaNames(BaseSQLContext sqlContext, SQLIdentifiersCollection defaultSchemaNames)
        {
            defaultSchemaNames.Clear();
        }

		/// <summary>
		/// Gether relations between the objects of the specified database.
		/// </summary>
		/// <param name="sqlContext">The SQLContext instance</param>
		/// <param name="metadataContainer">The MetadataContainer instance</param>
		/// <param name="metadataFilter">The MetadataFilter instance</param>
		/// <param name="database">Database name to gether the metadata relations for</param>
        public virtual void LoadMetadataRelations(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
        {

		}

        void SetMetadataFieldProperties( DataRow tbl, MetadataField field)
        {
            field.NameStr = field.SQLContext.SyntaxProvider.QuoteBegin + Convert.ToString(tbl["ColumnName"]) + field.SQLContext.SyntaxProvider.QuoteEnd;

            field.FieldType = Helpers.TypeToDbType(Type.GetType(Convert.ToString(tbl["DataType"]), false, false));
    
            field.Size = Convert.ToInt32(tbl["ColumnSize"]);
            
            if ( tbl.Table.Columns.IndexOf("NumericPrecision") != -1 && tbl["NumericPrecision"] != DBNull.Value )
                field.Precision = Convert.ToInt32(tbl["NumericPrecision"]);
            
            if (tbl.Table.Columns.IndexOf("NumericScale") != -1 && tbl["NumericScale"] != DBNull.Value)
                field.Scale = Convert.ToInt32(tbl["NumericScale"]);    

            if (tbl.Table.Columns.IndexOf("AllowDBNull") != -1 && tbl["AllowDBNull"] != DBNull.Value)
                field.Nullable = Convert.ToInt32(tbl["AllowDBNull"]) > 0;

            if (tbl.Table.Columns.IndexOf("IsReadOnly") != -1 && tbl["IsReadOnly"] != DBNull.Value)
                field.ReadOnly = Convert.ToInt32(tbl["IsReadOnly"]) > 0;

            if (!field.PrimaryKey && (tbl.Table.Columns.IndexOf("IsKey") != -1) && (tbl["IsKey"] != DBNull.Value))
                field.PrimaryKey = Convert.ToBoolean(tbl["IsKey"]);

        }

		/// <summary>
		/// Load the field list from database, if the driver doesn't provide the SchemaTable hort otherwise
		/// </summary>
		/// <param name="sqlContext">The SQLContext instance</param>
		/// <param name="metadataObject">The metadata object to load the field list for</param>
		public virtual void LoadFieldsForObjectFromDriver(BaseSQLContext sqlContext, MetadataObject metadataObject)
		{
            string sQuery = metadataObject.GetQueryToLoadFields(string.Empty);
            bool fQueryFailed = String.IsNullOrEmpty(sQuery);

			IDataReader reader = null;
		    bool fLoadByColumn = fQueryFailed;
			// try to load fields for the entire table/view
			if (!fQueryFailed)
			{
				try
				{
					reader = sqlContext.MetadataProvider.ExecSQL(sQuery, true);
					DataTable tbl = reader.GetSchemaTable();
	
					// assign columns to fields
					for (int i = 0; i < tbl.Rows.Count; i++)
					    if ((tbl.Columns.IndexOf("IsHidden") == -1) || (tbl.Rows[i]["IsHidden"] == DBNull.Value) || !Convert.ToBoolean(tbl.Rows[i]["IsHidden"]))
					    {
					        string sColumnName = sqlContext.SyntaxProvider.QuoteBegin + Convert.ToString(tbl.Rows[i]["ColumnName"]) + sqlContext.SyntaxProvider.QuoteEnd;
					        int i_f = metadataObject.Fields.FindFieldByName(sColumnName);
                            if (i_f != -1)
					        {
					            MetadataField field = metadataObject.Fields[i_f];
					            SetMetadataFieldProperties(tbl.Rows[i], field);
					        }
					        else // new field
					        {
                                MetadataField field = metadataObject.Fields.Add();
                                SetMetadataFieldProperties(tbl.Rows[i], field);
					        }   
					    }
	
					metadataObject.Fields.Loaded = true;
				}
				catch
				{
				    fLoadByColumn = true;
				}
				finally
				{
					if (reader != null && !reader.IsClosed)
						reader.Close();
				}

			    
			}

			// column by column metadata fields load
             
		    if (fLoadByColumn && metadataObject.Fields.Loaded && metadataObject.Fields.Count > 0)
		    {
		        for (int i_field = 0; i_field < metadataObject.Fields.Count; i_field++)
		        {
		            MetadataField metaField = metadataObject.Fields[i_field];
				    sQuery = metadataObject.GetQueryToLoadFields(metaField.Name.QualifiedNameForServer);
				    
		            if (!String.IsNullOrEmpty(sQuery))
		            {
                        try
                        {
                            reader = sqlContext.MetadataProvider.ExecSQL(sQuery, true);
                            DataTable tbl = reader.GetSchemaTable();

                            if (tbl.Rows.Count > 0)
                                    SetMetadataFieldProperties (tbl.Rows[0], metaField);

                            metadataObject.Fields.Loaded = true;
                        }
                        catch
                        {
                        }
                        finally
                        {
                            if (reader != null && !reader.IsClosed)
                                reader.Close();
                        }
                    }
		        }    
		    }
		}

		/// <summary>
		/// Load the field list of the table from database, if the driver doesn't provide the SchemaTable hort otherwise
		/// </summary>
		/// <param name="sqlContext">The SQLContext instance</param>
		/// <param name="metadataTable">The metadata table to load the fields for</param>
		public virtual void LoadFieldsForTableFromDriver(BaseSQLContext sqlContext, MetadataTable metadataTable)
		{
			LoadFieldsForObjectFromDriver(sqlContext, metadataTable);
		}

		/// <summary>
		/// Load the field list of the view from database, if the driver doesn't provide the SchemaTable hort otherwise
		/// </summary>
		/// <param name="sqlContext">The SQLContext instance</param>
		/// <param name="metadataView">The metadata view to load the field list for</param>
		public virtual void LoadFieldsForViewFromDriver(BaseSQLContext sqlContext, MetadataView metadataView)
		{
			LoadFieldsForObjectFromDriver(sqlContext, metadataView);
		}

		/// <summary>
		/// Load the field list of the stored procedure from database, if the driver doesn't provide the SchemaTable hort otherwise
		/// </summary>
		/// <param name="sqlContext">The SQLContext instance</param>
		/// <param name="metadataProcedure">The metadata procedure to load the field list for</param>
		public virtual void LoadFieldsForProcedureFromDriver(BaseSQLContext sqlContext, MetadataProcedure metadataProcedure)
		{
			LoadFieldsForObjectFromDriver(sqlContext, metadataProcedure);
		}

		/// <summary>
		/// Load the field list of the synonym from database, if the driver doesn't provide the SchemaTable hort otherwise
		/// </summary>
		/// <param name="sqlContext">The SQLContext instance</param>
		/// <param name="metadataSynonym">The metadata synonym to load the field list for</param>
		public virtual void LoadFieldsForSynonymFromDriver(BaseSQLContext sqlContext, MetadataSynonym metadataSynonym)
		{
			LoadFieldsForObjectFromDriver(sqlContext, metadataSynonym);
		}

		/// <summary>
		/// Loads parameter list for the specified stored procedure
		/// </summary>
		/// <param name="sqlContext">The SQLContext instance</param>
		/// <param name="metadataProcedure">The metadata procedure to load the parameter list for</param>
		public virtual void LoadParamsForProcedureFromDriver(BaseSQLContext sqlContext, MetadataProcedure metadataProcedure)
		{
			// do nothing
		}

		/// <summary>
		/// Loads the field and constraint lists in the specified table
		/// </summary>
		/// <param name="sqlContext">The SQLContext instance</param>
		/// <param name="metadataTable">The metadata table to load the fields and constraints for</param>
		public virtual void LoadMetadataForTable(BaseSQLContext sqlContext, MetadataTable metadataTable)
		{
			if (CanExecSQL)
				LoadFieldsForTableFromDriver(sqlContext, metadataTable);
		}

		/// <summary>
		/// Loads the field and constraint lists in the specified view
		/// </summary>
		/// <param name="sqlContext">The SQLContext instance</param>
		/// <param name="metadataView">The metadata view to load the fields and constraints for</param>
		public virtual void LoadMetadataForView(BaseSQLContext sqlContext, MetadataView metadataView)
		{
			if (CanExecSQL)
				LoadFieldsForViewFromDriver(sqlContext, metadataView);
		}

		/// <summary>
		/// Loads the parameter and field lists in the specified stored procedure
		/// </summary>
		/// <param name="sqlContext">The SQLContext instance</param>
		/// <param name="metadataProcedure">The metadata procedure to load the parameters and fields for</param>
		public virtual void LoadMetadataForProcedure(BaseSQLContext sqlContext, MetadataProcedure metadataProcedure)
		{
			if (CanExecSQL)
			{	
				metadataProcedure.BeginUpdate();
				try
				{
					LoadParamsForProcedureFromDriver(sqlContext, metadataProcedure);
					LoadFieldsForProcedureFromDriver(sqlContext, metadataProcedure);
				}
				finally
				{
					metadataProcedure.EndUpdate();
				}
			}
		}

		/// <summary>
		/// Loads the field list in the specified synonym
		/// </summary>
		/// <param name="sqlContext">The SQLContext instance</param>
		/// <param name="metadataSynonym">The metadata synonym to load the fields for</param>
		public virtual void LoadMetadataForSynonym(BaseSQLContext sqlContext, MetadataSynonym metadataSynonym)
		{
			if (CanExecSQL)
				LoadFieldsForSynonymFromDriver(sqlContext, metadataSynonym);
		}

		/// <summary>
		/// Get the list of available schemas for the current connection
		/// </summary>
        /// <param name="sqlContext">The SQLContext instance</param>
		/// <param name="schemaList">Returns list of schema names</param>
        /// <param name="fromDatabase">The database to gether the schema from</param>
		public virtual void GetSchemaList(BaseSQLContext sqlContext, SQLIdentifiersCollection schemaList, string fromDatabase)
		{
		    SQLQualifiedName databaseName = sqlContext.ParseQualifiedNameQuoteIfNeed(fromDatabase);

            GetSchemaList(sqlContext, schemaList, databaseName);
		}

        /// <summary>
        /// Get the list of available schemas for the current connection
        /// </summary>
        /// <param name="sqlContext">The SQLContext instance</param>
        /// <param name="schemaList">Returns list of schema names</param>
        /// <param name="fromDatabase">The database to gether the schema from</param>
        public virtual void GetSchemaList(BaseSQLContext sqlContext, SQLIdentifiersCollection schemaList, SQLQualifiedName fromDatabase)
        {
            schemaList.Clear();
        }
		#endregion public methods
	}
	#endregion BaseMetadataProvider
}
