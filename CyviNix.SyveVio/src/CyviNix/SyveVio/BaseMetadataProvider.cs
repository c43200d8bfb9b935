/*
 * Abstract component that tracks a connection flag, raises events around connecting, disconnecting
 * and each SQL statement, and fills metadata field lists from the schema of readers it obtains.
 * Connect and Disconnect wrap the overridable DoConnect and DoDisconnect between their Before and
 * After events, and the Connected property goes through them. ExecSQL, ExecSQLNoResult and
 * PrepareSQLDataset each connect first when not connected, then call PrepareSQLDatasetInternal or
 * ExecSQLInternal between BeforeSqlExec and AfterSqlExec. LoadFieldsForQuery and LoadFields run
 * schema-only queries and merge each returned column into the list by name, creating fields that
 * are not there yet.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Text;

namespace CyviNix.SyveVio
{
	
	/// <summary>
	/// Hidden from the designer toolbox; being abstract, the class cannot be placed there anyway.
	/// </summary>
	[ToolboxItem(false)]
	public abstract class BaseMetadataProvider : Component
	{

		/// <summary>
		/// Read by the default IsConnected and changed only by the default DoConnect and
		/// DoDisconnect, so an override of one of the three has to agree with the others.
		/// </summary>
		private bool _connected;

		/// <summary>
		/// Filled by derived classes through AddInternalConnectionObject; here only its count is
		/// read, to report ConnectionObjectsCreated.
		/// </summary>
		private readonly ArrayList internalConnectionObjects = new ArrayList();
		
		/// <summary>
		/// Matches the DefaultValue(30) on CommandTimeout, so a designer serializes the property
		/// only when it differs from 30.
		/// </summary>
		private int _commandTimeout = 30;

		protected BaseMetadataProvider()
		{

			
		}

		//destructor
		~BaseMetadataProvider()
		{


		}

		/// <summary>
		/// Acts only when the requested state differs from the current one, so setting Connected to
		/// its present value raises no events; otherwise Connect or Disconnect runs and fires its
		/// events.
		/// </summary>
		private void SetConnected(bool value)
		{
			if (value !=  Connected)
			{
				if (value)
				{
					Connect();
				}
				else
				{
					Disconnect();
				}
			}
		}

		protected virtual bool GetCanExecSQL()
		{
			// With the base Connection getter returning null, this is false until a derived class
			// overrides Connection or this method.
			return Connection != null;
		}

		protected virtual bool IsConnected()
		{
			return _connected;
		}

		protected virtual void DoConnect()
		{
			_connected = true;
		}

		protected virtual void DoDisconnect()
		{
			_connected = false;
		}

		protected virtual void CheckConnectionSet()
		{



		}

		protected void AddInternalConnectionObject(object obj)
		{
			internalConnectionObjects.Add(obj);
		}

		protected void ClearInternalConnectionObjects()
		{
			internalConnectionObjects.Clear();
		}

		protected bool GetConnectionObjectsCreated()
		{
			return internalConnectionObjects.Count > 0;
		}

		/// <summary>
		/// Connects on demand, then gets a reader from PrepareSQLDatasetInternal between the two
		/// SQL events; a connection opened here stays open after the call, and on an exception
		/// AfterSqlExec is not raised.
		/// </summary>
		protected virtual IDataReader PrepareSQLDataset(string sql, bool schemaOnly)
		{
			CheckConnectionSet();

			var wasConnected = Connected;
			if (!wasConnected)
			{
				Connect();
			}

			IDataReader result = null;
			try
			{
				DoBeforeSqlExec(sql, schemaOnly);
				result = PrepareSQLDatasetInternal(sql, schemaOnly);
				DoAfterSqlExec(sql, schemaOnly);
			}
			catch (Exception ex)
			{
				throw ex;
			}

			return result;
		}

		/// <summary>
		/// Returns null by default, so callers that read from the result depend on a derived
		/// override; LoadFieldsForQuery and LoadFields pass schemaOnly true and use only column
		/// names, types and the schema table.
		/// </summary>
		protected virtual IDataReader PrepareSQLDatasetInternal(string sql, bool schemaOnly)
		{
			return null;
		}

		/// <summary>
		/// Gets a reader for the statement and advances it once with Read, closing it in finally
		/// whether or not Read succeeds.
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
				if ((reader != null) && !reader.IsClosed)
					reader.Close();
			}
		}
		#region " Events interception "

		public event System.EventHandler BeforeConnect;

		public event System.EventHandler AfterConnect;

		public event System.EventHandler BeforeDisconnect;

		public event System.EventHandler AfterDisconnect;

		#endregion

		#region " SQL events "

		public event SqlNotificationDelegate BeforeSqlExec;
		public event SqlNotificationDelegate AfterSqlExec;

		protected void DoBeforeSqlExec(string sql, bool schemaOnly)
		{
			// Raised before the statement with the SQL text and schema flag in
			// SqlNotificationArgs; no arguments object is created when no handler is attached.
			if (BeforeSqlExec != null)
				BeforeSqlExec(this, new SqlNotificationArgs(sql, schemaOnly));
		}

		protected void DoAfterSqlExec(string sql, bool schemaOnly)
		{
			if (AfterSqlExec != null)
				AfterSqlExec(this, new SqlNotificationArgs(sql, schemaOnly));
		}

		#endregion

		/// <summary>
		/// The reader goes back to the caller, who has to close it; as in PrepareSQLDataset, the
		/// connection is opened when needed and left open.
		/// </summary>
		public IDataReader ExecSQL(string sql, bool schemaOnly)
		{
			CheckConnectionSet();

			var wasConnected = Connected;
			if (!wasConnected)
			{
				Connect();
			}

			try
			{
				DoBeforeSqlExec(sql, schemaOnly);
				IDataReader reader = PrepareSQLDatasetInternal(sql, schemaOnly);
				DoAfterSqlExec(sql, schemaOnly);
				return reader;
			}
			catch (Exception)
			{
				throw;
			}

		}

		/// <summary>
		/// Same connect-then-notify order as ExecSQL but with no result returned.
		/// </summary>
		public void ExecSQLNoResult(string sql)
		{
			CheckConnectionSet();

			var wasConnected = Connected;
			if (!wasConnected)
			{
				Connect();
			}

			try
			{
				DoBeforeSqlExec(sql, false);
				ExecSQLInternal(sql);
				DoAfterSqlExec(sql, false);
			}
			catch (Exception e)
			{
				// Any failure, including one from an event handler, is rethrown as AstException
				// whose message is the localized ErrorExecQuery text formatted with the SQL and
				// the original message.
				throw new AstException(string.Format(Helpers.Localizer.GetString("ErrorExecQuery", Constants.strErrorExecQuery), sql, e.Message));
			}
		}
		
		protected internal virtual void LoadFieldsForQuery(string query, MetadataList fieldList)
		{
			// The whole load runs in one update region of the list; because the list is cleared
			// first, a missing query or a provider that cannot run SQL leaves it empty.
			using (fieldList.GetUpdateRegion())
			{
				fieldList.Clear();

				if (!CanExecSQL || string.IsNullOrEmpty(query))
					return;

				// Every failure is swallowed, so after an error the list keeps whatever fields
				// were added up to that point and is not marked loaded.
				try
				{
					IDataReader reader = PrepareSQLDataset(query, true);

					try
					{
						// place all field names to field list
						for (var i = 0; i < reader.FieldCount; i++)
						{
							// The first pass takes names and CLR types from the reader itself; a
							// type that cannot be mapped leaves FieldType unchanged.
							var fieldName = reader.GetName(i);
							var field = fieldList.FindItem<MetadataField>(fieldName);
							if (field == null)
							{
								field = new MetadataField(fieldList, MetadataType.Field);
								field.Name = fieldName;
								fieldList.Add(field);
							}
							try
							{
								field.FieldType = Helpers.TypeToDbType(reader.GetFieldType(i));
							}
							catch
							{
							}
						}

						// now try to retrieve detail info for these fields from schema table
						var schemaTable = reader.GetSchemaTable();
						using (var fieldsWithMetadataLock = fieldList.GetUpdateRegion())
						{
							for (var i = 0; i < schemaTable.Rows.Count; i++)
							{
								var row = schemaTable.Rows[i];
								// A row flagged IsKeyColumn true is skipped; when the schema table
								// has no such column or the value is DBNull, the row is used.
								if (!((schemaTable.Columns.IndexOf("IsKeyColumn") != -1) && (schemaTable.Rows[i]["IsKeyColumn"] != DBNull.Value) && System.Convert.ToBoolean(schemaTable.Rows[i]["IsKeyColumn"])))
								{
									var fieldName = System.Convert.ToString(row["ColumnName"]);
									var field = fieldList.FindItem<MetadataField>(fieldName);
									if (field == null)
									{
										field = new MetadataField(fieldList, MetadataType.Field);
										field.Name = fieldName;
										fieldList.Add(field);
									}

									// Fields found in the first pass are reused here by name, so
									// the schema row refines the same object rather than adding a
									// duplicate.
									field.Assign(row);
								}
							}

							// Marked loaded only after both passes finish without an exception.
							fieldList.SetLoaded(MetadataType.Field, true);
						}
					}
					finally
					{
						if ((reader != null) && !reader.IsClosed)
							reader.Close();
					}
				}
				catch
				{
				}
			}
		}
		
		public virtual string GetMetadataProviderDescription()
		{
			// Defaults to the runtime class name; Description and ToString both return it.
			return GetType().Name;
		}

		public virtual bool CanCreateInternalConnection()
		{
			return false;
		}

		protected internal virtual void CreateAndBindInternalConnectionObj()
		{
			// The base version only clears the registered objects, which turns
			// ConnectionObjectsCreated false.
			ClearInternalConnectionObjects();
		}

		protected internal virtual UserControl CreateConnectionEditFrame(Component owner)
		{
			return null;
		}

		/// <summary>
		/// Does nothing when already connected; otherwise raises BeforeConnect, calls DoConnect,
		/// then AfterConnect, and if DoConnect throws AfterConnect is not raised.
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
		/// Mirror of Connect: only acts when connected, and AfterDisconnect is skipped if
		/// DoDisconnect throws.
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

		[Browsable(false)]
		public bool CanExecSQL
		{
			get
			{
				return GetCanExecSQL();
			}
		}
		
		[Browsable(false)]
		public bool ConnectionObjectsCreated
		{
			get
			{
				return GetConnectionObjectsCreated();
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Connected
		{
			get
			{
				return IsConnected();
			}
			set
			{
				SetConnected(value);
			}
		}
		
		[Browsable(false)]
		public string Description
		{
			get
			{
				return GetMetadataProviderDescription();
			}
		}
		
		[Browsable(false)]
		public virtual IDbConnection Connection
		{
			get
			{
				// Null here makes the default CanExecSQL false.
				return null;
			}
			set
			{
				value = null;
			}
		}

		[Browsable(true)]
		[DefaultValue(30)]
		public int CommandTimeout
		{
			get
			{
				// Only stored and returned; nothing in this class passes it to a command.
				return _commandTimeout;
			}
			set
			{
				_commandTimeout = value;
			}
		}
		
		/// <summary>
		/// When set, a provider that finds itself disconnected at the time of a statement connects again
		/// before running it.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(false)]
		public bool NeedForceConnectPerExec { get; set; }

		public override string ToString()
		{
			return GetMetadataProviderDescription();
		}


		/// <summary>
		/// Always overwrites name and type, but fills size, precision, scale, Nullable, ReadOnly
		/// and PrimaryKey only while they still hold 0 or false, so values set earlier are kept;
		/// optional columns are read only when the table has them and the value is not DBNull.
		/// </summary>
		private void FillMetadataFieldFromDataRow(DataRow row, MetadataField metadataField, MetadataLoadingOptions loadingOptions)
		{
			{
				metadataField.Name = System.Convert.ToString(row["ColumnName"]);
				// DataType holds a type name; Type.GetType with throwOnError false returns null
				// for a name it cannot resolve, and that null is what TypeToDbType receives.
				metadataField.FieldType = Helpers.TypeToDbType(System.Type.GetType(System.Convert.ToString(row["DataType"]), false, false));
				if ((metadataField.Size == 0))
				{
					metadataField.Size = System.Convert.ToInt64(row["ColumnSize"]);
				}

				// With IgnoreNumericPrecisionForNonNumericTypes set, precision and scale are
				// copied only for types in NumericTypes; a string column then keeps precision 0.
				if (!loadingOptions.IgnoreNumericPrecisionForNonNumericTypes || Helpers.NumericTypes.Contains(metadataField.FieldType))
				{
					if (metadataField.Precision == 0 && row.Table.Columns.IndexOf("NumericPrecision") != -1)
					{
						if (row["NumericPrecision"] != DBNull.Value)
							metadataField.Precision = System.Convert.ToInt32(row["NumericPrecision"]);
					}

					if (metadataField.Scale == 0 && row.Table.Columns.IndexOf("NumericScale") != -1)
					{
						if (row["NumericScale"] != DBNull.Value)
							metadataField.Scale = System.Convert.ToInt32(row["NumericScale"]);
					}
				}
				
				if (!metadataField.Nullable && row.Table.Columns.IndexOf("AllowDBNull") != -1)
				{
					if (row["AllowDBNull"] != DBNull.Value)
						metadataField.Nullable = System.Convert.ToInt32(row["AllowDBNull"]) > 0;
				}

				if (!metadataField.ReadOnly  && row.Table.Columns.IndexOf("IsReadOnly") != -1)
				{
					if (row["IsReadOnly"] != DBNull.Value)
						metadataField.ReadOnly = System.Convert.ToInt32(row["IsReadOnly"]) > 0;
				}

				if (!metadataField.PrimaryKey && row.Table.Columns.IndexOf("IsKey") != -1)
				{
					if (row["IsKey"] != DBNull.Value)
						metadataField.PrimaryKey = System.Convert.ToBoolean(row["IsKey"]);
				}
			}
		}

		/// <summary>
		/// This and the other loaders below do nothing by default; a provider supporting that level
		/// overrides the matching method.
		/// </summary>
		public virtual void LoadServers(MetadataList servers, MetadataLoadingOptions loadingOptions)
		{
			
		}

		public virtual void LoadDatabases(MetadataList databases, MetadataLoadingOptions loadingOptions)
		{
			
		}

		public virtual void LoadSchemas(MetadataList schemas, MetadataLoadingOptions loadingOptions)
		{
			
		}
		
		public virtual void LoadPackages(MetadataList packages, MetadataLoadingOptions loadingOptions)
		{
			
		}
		
		public virtual void LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
		{
			
		}
		
		public virtual void LoadParams(MetadataList @params, MetadataLoadingOptions loadingOptions)
		{
			
		}

		/// <summary>
		/// Load object fields, including data types, by executing the syntax provider's query for the object
		/// </summary>
		public virtual void LoadFields(MetadataList fields, MetadataLoadingOptions loadingOptions)
		{
			BaseSyntaxProvider syntaxProvider = fields.SQLContext.SyntaxProvider;

            var ds = default(IDataReader);
            {
				var objName = fields.Parent.Object.GetQualifiedNameSQL(null, fields.SQLContext.SQLBuilderExpressionForServer);
                var fieldsLoadResult = false;
				string sql;

				MetadataObject parentObj = fields.Parent.Object;
				// For a procedure, one placeholder per parameter is joined with the template
				// separator; three parameters give placeholder, separator, placeholder, separator,
				// placeholder.
				if ((parentObj.Type == MetadataType.Procedure))
				{
					StringBuilder paramList = new StringBuilder();

					foreach (MetadataParameter param in parentObj.Items.Parameters)
					{
						if (paramList.Length != 0)
						{
							paramList.Append(MetadataConstants.ParamsQueryTemplateSeparator);
						}
						paramList.Append(MetadataConstants.ParamsQueryTemplatePlaceholderName);
					}
					// If the procedure itself lists no parameters, those carried by the field list
					// are used instead.
					if (paramList.Length == 0)
					{
						foreach (MetadataParameter par in fields.Parameters)
						{
							if (paramList.Length != 0)
								paramList.Append(MetadataConstants.ParamsQueryTemplateSeparator);
							paramList.Append(MetadataConstants.ParamsQueryTemplatePlaceholderName);
						}
					}

					// The empty first argument requests the whole object; the per-field retry
					// below passes one field name in that position.
					sql = syntaxProvider.GetQueryToLoadFieldsForProcedure("", objName, paramList.ToString());
				}
				else
				{
					sql = syntaxProvider.GetQueryToLoadFieldsForObject("", objName);
				}

				if (!string.IsNullOrEmpty(sql))
				{
					try
					{
						// Runs through the provider held by the SQL context, which need not be
						// this instance.
						ds = fields.SQLContext.MetadataProvider.ExecSQL(sql, true);

						var schemaTable = ds.GetSchemaTable();
						// Schema rows come first, so a newly created field receives its name and
						// DB type from FillMetadataFieldFromDataRow.
						for (int i = 0; i <= schemaTable.Rows.Count - 1; i++)
						{
							if (!((schemaTable.Columns.IndexOf("IsKeyColumn") != -1) && schemaTable.Rows[i]["IsKeyColumn"] != DBNull.Value && System.Convert.ToBoolean(schemaTable.Rows[i]["IsKeyColumn"])))
							{
								var fieldName = System.Convert.ToString(schemaTable.Rows[i]["ColumnName"]);
								var field = fields.FindItem<MetadataField>(fieldName);
								if (field == null)
								{
									field = new MetadataField(fields, MetadataType.Field);
									fields.Add(field);
								}
								FillMetadataFieldFromDataRow(schemaTable.Rows[i], field, loadingOptions);
							}
						}

						//get dataset types for loaded fields
						for (int i = 0; i <= ds.FieldCount - 1; i++)
						{
							var fieldName = ds.GetName(i);
							var field = fields.FindItem<MetadataField>(fieldName);
							// The second pass only replaces types still DbType.Object, as happens
							// when the DataType name could not be resolved.
							if (field != null && field.FieldType == DbType.Object)
							{
								var fieldType = ds.GetFieldType(i);
								field.FieldType = Helpers.TypeToDbType(fieldType);
							}
						}

						fields.SetLoaded(MetadataType.Field, true);
						fieldsLoadResult = true;
					}
					catch
					{
						// Any failure in the single query sends control to the per-field retry
						// below.
						fieldsLoadResult = false;
					}
					finally
					{
						if ((ds != null) && !ds.IsClosed)
							ds.Close();
					}
				}
				else
				{
					fieldsLoadResult = false;
				}


                // The retry only touches a list already marked loaded and non-empty, querying each
                // field on its own and ignoring failures of individual fields.
                if (!fieldsLoadResult)
                {
					//let's try to Select every field separately
					if (fields.IsLoaded(MetadataType.Field) && fields.Count > 0)
					{
						foreach (MetadataItem metadataItem in fields)
						{
							var field = metadataItem as MetadataField;
							if (field != null)
							{
								sql = fields.SQLContext.SyntaxProvider.GetQueryToLoadFieldsForObject(metadataItem.Name, objName);

								if (!string.IsNullOrEmpty(sql))
								{
									try
									{
										ds = fields.SQLContext.MetadataProvider.ExecSQL(sql, true);

										var schemaTable = ds.GetSchemaTable();
										if (schemaTable.Rows.Count > 0)
										{
											// Only the first schema row is used, since the query
											// names a single field.
											FillMetadataFieldFromDataRow(schemaTable.Rows[0], field, loadingOptions);
										}

										//get dataset types for loaded fields
										if (field.FieldType == DbType.Object)
										{
											// Ordinal 0 is the single field that the per-field
											// query returns.
											var fieldType = ds.GetFieldType(0);
											field.FieldType = Helpers.TypeToDbType(fieldType);
										}

										fields.SetLoaded(MetadataType.Field, true);									
									}
									catch
									{
									}
									finally
									{
										if ((ds != null) && !ds.IsClosed)
											ds.Close();
									}
								}
							}
						}
					}
				}
			}
		}

		public virtual void LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
		{
			
		}

		public virtual bool GetReferencingObjectNames(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions)
		{
			// Returns false without touching the list.
			return false;
		}

		protected string MetadataProviderName()
		{
			return this.GetType().Name;
		}
		
		public void EnsureConnected()
		{
			// Connect repeats this check, so the connect events fire only when a connection is
			// actually made.
			if (!Connected)
				Connect();
		}
	}

}
