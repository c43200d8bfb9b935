/*
 * Provides a base data-source component that tracks an open flag, opens data readers for queries
 * and copies reader schema rows into column definition lists. Opening goes through OpenConnection
 * and CloseConnection, which flip a private flag and raise paired before and after events. The
 * reader methods run PrepareConnection, open if needed, then call the overridable CreateReader.
 * LoadColumns, LoadTableColumns and the Try/Load wrappers turn each non-hidden schema row into a
 * FieldDefinition through UpdateFieldFromSchemaRow. Most other virtual members are empty or clear
 * their list, leaving real behaviour to subclasses.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Collections;
using System.Data;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Windows.Forms;

	/// <summary>
	///     Base component that opens data readers over a data source and loads column schemas from them.
	/// </summary>
	[ToolboxItem(false)]
	internal class DbComponent : Component{
        /// <summary>
        /// Backs IsOpen in the base class; set by SetOpenFlag and cleared by ClearOpenFlag.
        /// </summary>
        private bool _modified;
        /// <summary>
        /// Items queued through AddPending; HasPendingItems reports true while it holds at least
        /// one entry.
        /// </summary>
        private readonly ArrayList _dependants = new ArrayList();
        internal event EventHandler Opening;
        internal event EventHandler Opened;
        internal event EventHandler Closing;
        internal event EventHandler Closed;
        /// <summary>
        /// Hides Component.Disposed, so handlers added through this class are raised only by the
        /// Dispose override, and only when disposing is true.
        /// </summary>
        internal new event EventHandler Disposed;
        
        // returns true if column schemas may be loaded
        [Browsable(false)]
        internal bool SchemaEnabled {
            get {return ComputeSchemaEnabled();}
        }
        
        // returns true if pending items have been added
        [Browsable(false)]
        internal bool HasPendingItems{
            get {return ContainsPending();}
        }
        // sets the opened state of the library
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal bool IsOpen{
            // Reads through the virtual GetOpenFlag, so a subclass can report its own open state.
            get {return GetOpenFlag();}
            // Routes through SetOpen, which only opens or closes when the value differs from the
            // current state.
            set {SetOpen(value);}
        }
        // the name of the component's type
        [Browsable(false)]
        internal string TypeName {
            get {return GetTypeName();}
        }
        // returns the connection of the library; null in the base implementation
        [Browsable(false)]
        internal virtual IDbConnection Connection {
            get {return null;}
            // The base setter ignores the assigned value, and the getter always returns null.
            set {value = null;}
        }
        protected override void Dispose(bool disposing)
        {
            // The event fires before base.Dispose runs, so handlers still see the component before
            // base cleanup.
            if (disposing)
                if (Disposed != null)
                    Disposed(this, EventArgs.Empty);
            base.Dispose(disposing);
        }
        ~DbComponent() {        }        
        private void SetOpen(bool value)
        {
            // Setting the current value again is a no-op and raises no events.
            if (value == IsOpen)
                return;
            if (value)
                OpenConnection();
            else
                CloseConnection();
        }
        protected virtual bool ComputeSchemaEnabled()        {
            return true;
        }
        protected virtual bool GetOpenFlag()
        {
            return _modified;
        }
        protected virtual void SetOpenFlag()
        {
            _modified = true;
        }
        protected virtual void ClearOpenFlag()
        {
            _modified = false;
        }
        protected virtual void PrepareConnection()
        {            
        }
        /// <summary>
        /// Appends without a duplicate check, so the same object can be queued more than once.
        /// </summary>
        protected void AddPending(object s)
        {
            _dependants.Add(s);
        }
        protected void ClearPending()
        {
            _dependants.Clear();
        }
        protected bool ContainsPending()
        {
            return _dependants.Count > 0;
        }
        // opens a reader for the query, connecting first if needed
        internal virtual IDataReader OpenReader(string query, bool schemaOnly)
        {                        
            // Subclasses prepare first, then the component opens if needed, so CreateReader can
            // assume an open state.
            PrepareConnection();
            if (!IsOpen)
                OpenConnection();
            try
            {
                // Any exception from CreateReader propagates to the caller unchanged.
                return CreateReader(query, schemaOnly);
            }
            catch (Exception e)
            {
                throw ;
            }
        }
        // creates the reader; overridden by subclasses
        protected virtual IDataReader CreateReader(string query, bool schemaOnly)
        {
            return null;
        }
        /// <summary>
        /// Executes the query and reads at most one row, only to surface errors; the reader is
        /// closed in the finally block whether or not Read throws.
        /// </summary>
        protected virtual void ProbeReader(string query)
        {
            IDataReader idr = null;
            try
            {
                idr = CreateReader(query, false);
                idr.Read();

            }
            finally { if (idr != null && !idr.IsClosed) idr.Close(); }
        }
        /// <summary>
        /// Follows the same steps as OpenReader but is not virtual; LoadTableColumns reaches it
        /// through the session's Database.
        /// </summary>
        internal IDataReader GetReader(string query, bool schemaOnly)
        {
            PrepareConnection();
            if (!IsOpen)
                OpenConnection();
            try
            {
                return CreateReader(query, schemaOnly);
            }
            catch (Exception e)
            {
                throw;
            }
        }
        internal void ValidateQuery(string query)
        {
            PrepareConnection();
            if (!IsOpen)
                OpenConnection();
            try
            {
                ProbeReader(query);
            }
            catch (Exception e)
            {
                // Any failure, whatever its type, is rethrown as a ProcessingException whose
                // translated message is formatted with the query and the original exception
                // message.
                throw new ProcessingException(string.Format(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 61354), SqlHelpers.QueryFailedError), query, e.Message));
            }            
        }
        internal virtual void FinishBuild(DataSession columnConfigurationDocument, ClauseCollection2 columnConfiguration)
        {            
            // The base build step only disposes the configuration's items.
            columnConfiguration.DisposeItems();                        
        }
        internal virtual void ValidateRelations(DataSession columnConfigurationDoc, EmitInfo columnConfig, FilterRuleList parentDataTableConfig, ClauseList2 columnIdentifiers)
        {
            // The base implementation always throws: one message when no relation columns are
            // given, another naming the first identifier's HeadText otherwise.
            if (columnIdentifiers==null || columnIdentifiers.Count==0)
                throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 61722), SqlHelpers.NoRelationColumnsError));
            else
                throw new ProcessingException(string.Format(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 59957), SqlHelpers.RelationNotCheckedError), columnIdentifiers.HeadText));
        }
        internal virtual void LoadColumns(DataSession columnConfigurationDoc, string query, FieldDefinitionList databaseSchemaColumnList)
        {            
            // The outer suspension is released in the outer finally, so it is resumed even when
            // the method returns early or the query is empty.
            databaseSchemaColumnList.AddSuspension();
            try
            {
                // Clearing happens before the checks, so with schema disabled, an empty query or a
                // failed reader the list ends up empty.
                databaseSchemaColumnList.ClearItems();
                if (SchemaEnabled && !string.IsNullOrEmpty(query))
                {
                    try
                    {
                        // Passes true for schemaOnly, asking the subclass reader for column
                        // metadata rather than data.
                        IDataReader idr = OpenReader(query, true);
                        try
                        {
                            DataTable dt = idr.GetSchemaTable();
                            // A second, nested suspension wraps the row loop; each AddSuspension
                            // here is matched by its own Resume.
                            databaseSchemaColumnList.AddSuspension();
                            try
                            {
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    // A row is kept when the schema table has no IsHidden column,
                                    // the value is DBNull, or it converts to false; only rows
                                    // explicitly marked hidden are skipped.
                                    if (dt.Columns.IndexOf("IsHidden") == -1 || dt.Rows[i]["IsHidden"] == System.DBNull.Value || System.Convert.ToBoolean(dt.Rows[i]["IsHidden"]) == false)
                                        databaseSchemaColumnList.AddFieldFromRow(dt.Rows[i]);
                                }
                                // Marked dirty only after every row was added; if GetSchemaTable
                                // or a row throws, the catch below returns without setting it.
                                databaseSchemaColumnList.IsDirty = true;
                            }
                            finally { databaseSchemaColumnList.Resume(); }
                        }
                        finally { if (idr != null && !idr.IsClosed) idr.Close(); }
                        // Both the success path and the catch return, and either way the outer
                        // finally still resumes the list.
                        return;
                    }
                    catch { return; }
                }
            }
            finally { databaseSchemaColumnList.Resume(); }
        }
        // returns the name of the component's type; subclasses may override it
        internal virtual string GetTypeName()
        {            
            // Uses the runtime type, so a subclass reports its own class name without overriding.
            return this.GetType().Name;
        }
        internal virtual bool IsTransactional()
        {
            return false;
        }
        internal virtual void ResetPending()
        {
            ClearPending();
        }
        internal virtual UserControl CreateHostControl(Component value)
        {
            return null;
        }
        // method which raises the Opening and Opened events
        internal void OpenConnection()
        {
            // Calling it while already open raises no events.
            if (IsOpen)
                return;
            // Opening handlers run while IsOpen is still false; Opened handlers run after the flag
            // is set.
            if (Opening != null)
                Opening(this, EventArgs.Empty);
            SetOpenFlag();
            if (Opened != null)
                Opened(this, EventArgs.Empty);
        }
        // method which raises the Closing and Closed events
        internal void CloseConnection()
        {
            if (!IsOpen)
                return;
            // Closing handlers still see IsOpen as true; Closed handlers see it as false.
            if (Closing != null)
                Closing(this, EventArgs.Empty);
            ClearOpenFlag();
            if (Closed != null)
                Closed(this, EventArgs.Empty);
        }
        // overridden ToString implementation - the type name is returned.
        public override string ToString()
        {
            return GetTypeName(); 
        }
        internal virtual ClauseList2 LoadRelations(DataSession columnConfigurationDoc)
        {            
            return null;
        }
        
        internal virtual void FinalizeSchema(DataSession columnConfigurationDoc, ItemList columnIdentifiers)
        {            
            columnIdentifiers.ClearItems();
        }
        internal virtual void ApplyRelations(DataSession columnConfigurationDoc, EmitInfo columnConfig, FilterRuleList parentDataTableConfig, ClauseList2 columnIdentifiers)
        {
        }
        
        private void UpdateFieldFromSchemaRow(DataRow schemaRow, FieldDefinition col)
        {
            // The column name is wrapped in the connection's Title and Caption strings; for
            // example, with Title "[" and Caption "]", column Id becomes "[Id]". The same
            // composition is used for lookup in LoadTableColumns, so both must stay in sync.
            col.NameText = col.Context.Connection.Title + Convert.ToString(schemaRow["ColumnName"]) + col.Context.Connection.Caption;
            // Type.GetType is called with throwOnError false, so an unresolvable type name yields
            // null instead of throwing; ToDbType then receives that null.
            col.DataType = SqlHelpers.ToDbType(System.Type.GetType(Convert.ToString(schemaRow["DataType"]), false, false));
            // ColumnName, DataType and ColumnSize are read without an existence check, so a schema
            // table lacking one of them throws here, which the callers catch.
            col.Size = Convert.ToInt32(schemaRow["ColumnSize"]);
            // The optional properties below are set only when their schema column exists and the
            // value is not DBNull; otherwise the field keeps its previous value.
            if(schemaRow.Table.Columns.IndexOf(StringDecoder.Decode("", 60013))!=-1 && schemaRow[StringDecoder.Decode("", 60013)]!=System.DBNull.Value)
                col.Precision = Convert.ToInt32(schemaRow[StringDecoder.Decode("", 60013)]);
            if(schemaRow.Table.Columns.IndexOf(StringDecoder.Decode("", 60377))!=-1 && schemaRow[StringDecoder.Decode("", 60377)]!=System.DBNull.Value)
                col.Scale = Convert.ToInt32(schemaRow[StringDecoder.Decode("", 60377)]);
            if(schemaRow.Table.Columns.IndexOf("AllowDBNull")!=-1 && schemaRow["AllowDBNull"]!=System.DBNull.Value)
                col.AllowNull = Convert.ToInt32(schemaRow["AllowDBNull"])>0;
            if(schemaRow.Table.Columns.IndexOf(StringDecoder.Decode("", 60438))!=-1 && schemaRow[StringDecoder.Decode("", 60438)]!=System.DBNull.Value)
                col.IsIdentity = Convert.ToInt32(schemaRow[StringDecoder.Decode("", 60438)])>0;
            if(schemaRow.Table.Columns.IndexOf("IsKey")!=-1 && schemaRow["IsKey"]!=System.DBNull.Value)
                col.IsKey = Convert.ToBoolean(schemaRow["IsKey"]);
        }
        // this is the default method called to import the column schema of a single table or query
        internal virtual void LoadTableColumns(DataSession columnConfigurationDoc, ReportItem tableConfig)
        {                        
            IDataReader schemaDataReader = null;            
            // The reference name with an empty argument is the query for the whole table; with
            // none there is nothing to import.
            string query = tableConfig.GetReferenceName("");
            if(string.IsNullOrEmpty(query))
            {
                return;
            }
            bool importedSchemaFromReadData = false;                    
            try
            {                                
                // Reads through the session's Database rather than this instance, so the
                // configured data source's overrides are used.
                schemaDataReader = columnConfigurationDoc.Database.GetReader(query, true);            
                DataTable schemaTable = schemaDataReader.GetSchemaTable();
                for(int i=0;i<schemaTable.Rows.Count;i++)
                {                
                    if(schemaTable.Columns.IndexOf("IsHidden")==-1 || schemaTable.Rows[i]["IsHidden"]==System.DBNull.Value || System.Convert.ToBoolean(schemaTable.Rows[i]["IsHidden"])==false)
                    {
                        string colName = columnConfigurationDoc.Connection.Title + Convert.ToString(schemaTable.Rows[i]["ColumnName"]) + columnConfigurationDoc.Connection.Caption;
                        // An existing field with the composed name is updated in place; otherwise
                        // a new one is appended, so repeated imports don't duplicate known
                        // columns.
                        int index = tableConfig.Conditions.FindFieldIndex(colName);                               
                        if(index!=-1)
                        {
                            FieldDefinition col = tableConfig.Conditions[index];
                            UpdateFieldFromSchemaRow(schemaTable.Rows[i], col);
                        }
                        else                        
                        {
                            FieldDefinition col =tableConfig.Conditions.AddNew();                           
                            UpdateFieldFromSchemaRow(schemaTable.Rows[i], col);
                        }
                    }
                }            
                tableConfig.Conditions.IsDirty = true;
                // Set only when every row was processed; any exception from reading or updating
                // leaves it false and triggers the per-column fallback below.
                importedSchemaFromReadData= true;
             }    
            catch
             {                                 
              importedSchemaFromReadData= false;                                                                        
            }
            finally{if(schemaDataReader != null && !schemaDataReader.IsClosed) schemaDataReader.Close();}
            // After a successful import IsDirty was just set, so the fallback loop runs then only
            // if the list is empty or IsDirty did not stay set.
            if(importedSchemaFromReadData == false || tableConfig.Conditions.IsDirty ==false || tableConfig.Conditions.Count <= 0)
            {                
                string pkTableName;
                FieldDefinition col;
                for(int i=0;i<tableConfig.Conditions.Count;i++)
                {
                    col = tableConfig.Conditions[i];
                    // Each existing field is resolved separately by its label, and only the first
                    // schema row of its query is applied to it.
                    pkTableName = tableConfig.GetReferenceName(col.Name.LabelText);
                    if(!string.IsNullOrEmpty(pkTableName))
                    {   try
                        {
                            // The same reader variable is reused; each iteration closes its own
                            // reader in the finally before the next one is opened.
                            schemaDataReader = columnConfigurationDoc.Database.GetReader(pkTableName, true);
                            DataTable schemaTable = schemaDataReader.GetSchemaTable();
                            if(schemaTable.Rows.Count>0)                        
                               this.UpdateFieldFromSchemaRow(schemaTable.Rows[0], col);                        
                            // Reached only when GetReader and GetSchemaTable succeed, even if the
                            // schema table has no rows; failures are ignored so one bad column
                            // doesn't stop the rest.
                            tableConfig.Conditions.IsDirty = true;
                        }
                        catch{}
                        finally {if(schemaDataReader != null && !schemaDataReader.IsClosed) schemaDataReader.Close();}
                    }
                }
            }
        }

        /// <summary>
        /// The procedure, function, view and parameter loaders all delegate to LoadTableColumns in
        /// the base class, so a subclass can override any one of them separately.
        /// </summary>
        internal virtual void LoadProcedureColumns(DataSession columnConfigDoc, ProcedureNode tblConfig)
        {
            LoadTableColumns(columnConfigDoc, tblConfig);
        }        
        internal virtual void LoadFunctionColumns(DataSession columnConfigDoc, FunctionNode queryConfig)
        {
            LoadTableColumns(columnConfigDoc, queryConfig);
        }
        internal virtual void LoadViewColumns(DataSession columnConfigDoc, ParameterOwner pTableConfig)
        {
            LoadTableColumns(columnConfigDoc, pTableConfig);
        }        
        internal virtual void LoadParameterColumns(DataSession columnConfigDoc, RecordSet query)
        {
            LoadTableColumns(columnConfigDoc, query);
        }                
        internal virtual void PrepareViewColumns(DataSession columnConfigDoc, ParameterOwner pTableConfig)
        {            
        }
        internal virtual void TryLoadProcedureColumns(DataSession columnConfigurationDoc, ProcedureNode gdtConfig)
        {            
            // Each Try method checks SchemaEnabled before delegating, and does nothing when schema
            // loading is disabled.
            if(SchemaEnabled)
                LoadProcedureColumns(columnConfigurationDoc, gdtConfig);
        }
        internal virtual void TryLoadFunctionColumns(DataSession columnConfigurationDoc, FunctionNode gdtConfig)
        {            
            if(SchemaEnabled)
                LoadFunctionColumns(columnConfigurationDoc, gdtConfig);
        }
        internal virtual void LoadViewSchema(DataSession columnConfigurationDoc, ParameterOwner pt)
        {
            if(!this.SchemaEnabled)
                return;
            // Preparation and loading run inside one suspension that the finally block always
            // resumes, even if either step throws.
            pt.AddSuspension();            
            try
            {
                PrepareViewColumns(columnConfigurationDoc, pt);                
                LoadViewColumns(columnConfigurationDoc, pt);
            }
            finally{pt.Resume();}
        }                
        internal virtual void TryLoadParameterColumns(DataSession columnConfigurationDoc, RecordSet query)
        {            
            if(SchemaEnabled)
                LoadParameterColumns(columnConfigurationDoc, query);
        }        

        internal virtual void ApplyConstraints(DataSession columnConfigDoc, ItemList columnIdentifiers, string columnConfigName)
        {
            // Resolves the name to a clause list, then calls the virtual overload below, so
            // subclass overrides of that overload also apply to name-based calls.
            ClauseList2 cols = columnConfigDoc.LookupTableOrQualified(columnConfigName);
            ApplyConstraints(columnConfigDoc, columnIdentifiers, cols);
        }

        internal virtual void ApplyConstraints(DataSession columnConfigDoc, ItemList columnIdentifiers, ClauseList2 cols)
        {
            // The base implementation ignores the resolved columns and only clears the identifier
            // list.
            columnIdentifiers.ClearItems();
        } 

        public DbComponent()
        {
        }
    }
