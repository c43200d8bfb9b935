using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Class ControlOwner uses as owner for UI elements.
	/// 
	/// ControlOwner class is the base class for other UI classes.
	/// 
	///   * It provides support for the following actions:
	///   * Creation of Control object for itself
	///   * Destroying Control object for itself
	///   * Setting parameters to the created Control (for example size, position...).
	///   
	/// There is no Size and Position attributes of Control because descendants usually
	/// have more than one Control. Descendants should provide the necessary interfaces for
	/// manipulating the Controls. For correct creation and destruction of Control objects
	/// the following circumstances will be taken into account:
	/// 
	///  * SQLContext should be active for this object.
	///  * QueryBuilder, SQLContext and Owner of this onject should be inserted into the
	///    tree of controls.
	/// </summary>
	[ToolboxItem(false)]
	public class ControlOwner : IDisposable
	{
		/// <summary>
		/// Raised when this object is going to be destroyed.
		/// </summary>
		public event EventHandler Destroying;

		/// <summary>
		/// Raised when this object and all its descendats has been updated.
		/// </summary>
		public event EventHandler AfterUpdated;

		internal readonly List<ControlOwner> children = new List<ControlOwner>();

		/// <summary>
		/// Parent object.
		/// </summary>
		public ControlOwner Owner
		{
			get { return _owner; }
			set { _owner = value; }
		}
		private BaseSQLContext _sqlContext;
		private ControlOwner _owner;
		private QueryBuilder _queryBuilder;
		
		private readonly ArrayList _subQueryList = new ArrayList();

		/// <summary>
		/// Collection of related UI elements
		/// </summary>
		internal readonly List<Control> controls = new List<Control>();

		/// <summary>
		/// Query Builder of this object.
		/// </summary>
		public QueryBuilder QueryBuilder
		{
			get { return _queryBuilder; }
		}
		/// <summary>
		/// SQLContext of this object.
		/// </summary>
		public BaseSQLContext SQLContext
		{
			get { return _sqlContext; }
		}

		/// <summary>
		/// Count of child objects.
		/// </summary>
		public int ChildrenCount
		{
			get { return children.Count; }
		}
		/// <summary>
		/// true if UI elements already created
		/// </summary>
		public bool ControlsCreated
		{
			get { return _controlsCreated; }
		}
		/// <summary>
		/// Count of UI elements.
		/// </summary>
		public int ControlsCount
		{
			get { return GetControlsCount(); }
		}
		private bool _controlsCreated;

		private readonly ArrayList _updateChildren = new ArrayList();
		private ControlOwner _updateParent;

		/// <summary>
		/// Parent object for updating.
		/// </summary>
		public ControlOwner UpdateParent
		{
            get { return _updateParent; }
            set { SetUpdateParent(value); }
		}

		private int _beginUpdateCount;
        /// <summary>
        /// Both receive counters are raised together. The self counter drops before the rebuild
        /// runs and the other drops afterwards, so SetUpdateParent sees the depth still awaiting
        /// processing.
        /// </summary>
        private int _receiveSQLUpdatedCount;
        private int _receiveSQLUpdatedCount_SelfCounter;
        private AstNode _internalResultNodes;
        private int _beginResultASTCount;
        private bool _sqlUpdated;
        private bool _isDisposing;

        public bool IsUpdating
        {
            get
            {
                return IsUpdatingInternal();
            }
        }

        protected internal AstNode ResultASTInternal
        {
            get 
            {
                return GetInternalResultNodes();
            }
        }

        public AstNode ResultAST
        {
            get 
            {
                return GetExternalResultNodes();
            }
        }

        public bool IsDisposing
        {
            get { return _isDisposing; }
            set { _isDisposing = value; }
        }

		/// <summary>
		/// Argument constructor.
		/// </summary>
		/// <param name="owner">Parent object.</param>
		/// <param name="updateParent">Parent object for updating.</param>
		/// <param name="queryBuilder">Query Builder of this object.</param>
		public ControlOwner(
				ControlOwner owner, 
				ControlOwner updateParent,
				QueryBuilder queryBuilder)
		{
			// Added to the owner's children before the update parent is attached. queryBuilder is
			// dereferenced here, so it must not be null.
			_owner = owner;
			if(_owner != null)
				_owner.AddChild(this);
			_queryBuilder = queryBuilder;
			_sqlContext = queryBuilder.SQLContext;

			// Uses the property so registration and counter alignment in SetUpdateParent take
			// place.
			UpdateParent = updateParent;
		}

		/// <summary>
		/// Release the object.
		/// </summary>
		public virtual void Dispose()
		{
			IsDisposing = true;

			// Raised before anything is torn down, so handlers still see the controls, children
			// and context.
			if(Destroying != null)
			{
				EventHandler handlerList = Destroying;
				if(handlerList != null)
					handlerList(this, EventArgs.Empty);
			}

			// Controls must be destroyed first
			if(ControlsCreated)
				DestroyControls();

			// Release children
			foreach(ControlOwner child in new List<ControlOwner>(children))
				child.Dispose();
			children.Clear();

			// Set through the property so this object is unregistered and its open update levels
			// are handed back before the AST is released.
			UpdateParent = null;
                
			// Release our AST nodes
			DisposeResultAST();
				
			if(Owner != null)
				Owner.RemoveChild(this);
			_owner = null;
			_sqlContext = null;
			_queryBuilder = null;

			_subQueryList.Clear();
		}

		~ControlOwner()
		{
		}

		private bool AddChild(ControlOwner obj)
		{
			children.Add(obj);
			return IsUpdating;
		}

		private void RemoveChild(ControlOwner obj)
		{
			children.Remove(obj);
		}

		private Control GetControlAt(int index)
		{
			if(controls.Count > index)
				return controls[index];
			return null;
		}

        /// <summary>
        /// Built lazily and cached until DisposeResultAST clears it.
        /// </summary>
        private AstNode GetInternalResultNodes()
        {
		    if (_internalResultNodes == null)
			    _internalResultNodes = CreateResultAST();
            return _internalResultNodes;
        }

        /// <summary>
        /// Callers get the result of Clone, not the cached node, which DisposeResultAST may dispose
        /// after an update.
        /// </summary>
        private AstNode GetExternalResultNodes()
        {
            AstNode r = ResultASTInternal;
            if (r != null)
                r = r.Clone(SQLContext);
            return r;
        }

        public string GetResultSQL()
        {
           return GetResultSQL(SQLContext.SQLBuilderExpression);
        }

        public string GetResultSQL(SQLBuilder builder)
        {
            AstNode an = GetInternalResultNodes();
            // An object with no AST yields an empty string.
            return an == null ? "" : an.SimpleSQL(builder);
        }
        
        private bool IsUpdatingInternal()
        {
            return _receiveSQLUpdatedCount > 0;
        }

        /// <summary>
        /// Update levels are forwarded up the UpdateParent chain. Only the top object starts
        /// receiving, and that fans out down through the registered update children.
        /// </summary>
        private void BeginResultAST()
        {
            _beginResultASTCount++;
            if(UpdateParent == null)
                BeginReceiveSQLUpdated();
            else
                UpdateParent.BeginResultAST();
        }

        private void EndResultAST()
        {
            _beginResultASTCount--;
            ControlOwner updateParent = UpdateParent;
            if(updateParent == null)
                EndReceiveSQLUpdated();
            else
               updateParent.EndResultAST();
        }

        private void BeginReceiveSQLUpdated()
        {
            _receiveSQLUpdatedCount++;
            _receiveSQLUpdatedCount_SelfCounter++;
            for(int i = 0; i < _updateChildren.Count; i++)
                (((ControlOwner)_updateChildren[i])).BeginReceiveSQLUpdated();
        }

        /// <summary>
        /// Closing one receive level. Registered update children are closed first, in reverse order
        /// of registration. The SQL rebuild runs only when this is the last open level (count is 1)
        /// and something was marked. The count is decreased in the finally block, so a throwing
        /// handler still leaves the counters balanced.
        /// </summary>
        private void EndReceiveSQLUpdated()
        {
            try
            {
                for(int i = _updateChildren.Count - 1; i >= 0; i--)
                {
                    ControlOwner child = (ControlOwner)_updateChildren[i];
                    child.EndReceiveSQLUpdated();
                }
                _receiveSQLUpdatedCount_SelfCounter--;
                if(_receiveSQLUpdatedCount == 1 && _sqlUpdated)
                {
                    // Handlers may call NotifySQLUpdated again and set _sqlUpdated. The loop
                    // repeats until a pass ends with no new change.
                    do
                    {
                        try
                        {
                            DoSQLUpdated();
                        }
                        finally
                        {
                            // Cleared even when DoSQLUpdated throws, so a failed rebuild is not
                            // retried on every later EndUpdate.
                            _sqlUpdated = false;
                        }

                        // Drops the cached AST so the next read builds it again from the updated
                        // state.
                        DisposeResultAST();

                        DoAfterUpdated();

                        if(AfterUpdated != null)
                            AfterUpdated(this, EventArgs.Empty);
                    }
                    while(_sqlUpdated);
                }
            }
            finally
            {
                _receiveSQLUpdatedCount--;
            }
        }

        internal void DisposeResultAST() 
        {
            if(_internalResultNodes != null)
                _internalResultNodes.Dispose();
            _internalResultNodes = null;
        }

        /// <summary>
        /// Creation of an AST - the starting point for computing the resulting SQL
        /// </summary>
		protected virtual AstNode CreateResultAST()
		{
		    return null;
		}

		/// <summary>
		/// wheter it possible to create controls
		/// </summary>
		public virtual bool CanCreateControls()
		{
			// An object with no Owner never creates controls.
			return Owner != null ? Owner.ControlsCreated : false;
		}

		/// <summary>
		/// Creation of UI element.
		/// </summary>
		/// <param name="i">Index of element.</param>
		/// <returns>Created UI element.</returns>
		protected virtual Control CreateControlInternal(int i)
		{
			return null;
		}
		/// <summary>
		/// Save properties of UI element.
		/// </summary>
		/// <param name="i">Index of element.</param>
		protected virtual void SaveControlParams(int i)
		{
		}
		/// <summary>
		/// Restore properties of UI element.
		/// </summary>
		/// <param name="i">Index of element.</param>
		protected virtual void RestoreControlParams(int i)
		{
		}
		/// <summary>
		/// Update UI element.
		/// </summary>
		/// <param name="i">Index of element.</param>
		protected virtual void UpdateContolParams(int i)
		{
		}
		/// <summary>
		/// Make UI element visible.
		/// </summary>
		/// <param name="i">Index of element.</param>
		protected virtual bool MakeVisible(int i)
		{
			return true;
		}

		/// <summary>
		/// Create UI elements.
		/// </summary>
		protected void DoCreateControls()
		{
            // The loop below assigns by index, so controls must already hold ControlsCount entries
            // here.
            Helpers.oiy(controls, ControlsCount, false);

            for (int i = 0; i < ControlsCount; i++)
            {
                controls[i] = CreateControlInternal(i);
                RestoreControlParams(i);

                this.QueryBuilder.OnControlCreated(this, controls[i]);

                if (MakeVisible(i))
                    // Make visible
                    controls[i].Visible = true;
            }
		    
		    // Set before the children are created, because a child's CanCreateControls checks
		    // Owner.ControlsCreated.
		    _controlsCreated = true;

			// Ask children to create their own elements
			foreach(ControlOwner child in children)
			    child.CreateControls();
		}

		/// <summary>
		/// Destroy UI elements.
		/// </summary>
		protected void DoDestroyControls()
		{
            try
            {
                // Children are destroyed first, in reverse order. The flag is cleared in the
                // finally block even if a child throws.
                for (int i = children.Count - 1; i >= 0; i--)
                {
                    ControlOwner child = children[i];
                    child.DestroyControls();
                }
            }
            finally
            {
                _controlsCreated = false;
            }

            for (int i = ControlsCount - 1; i >= 0; i--)
            {
                Control control = controls[i];
                if (control != null)
                {
                    // Parameters are saved before the control is hidden and detached. The control
                    // is queued on the QueryBuilder rather than disposed here. The old parent is
                    // invalidated so the vacated area is repainted.
                    QueryBuilder.OnControlDestroying(this, controls[i]);
                    SaveControlParams(i);
                    controls[i].Hide();
                    if (controls[i].Parent != null)
                        controls[i].Parent.Invalidate();
                    controls[i].Parent = null;
                    QueryBuilder.pendingDisposeControls.Add(controls[i]);
                    controls[i] = null;
                }
            }
			controls.Clear();
		}

		/// <summary>
		/// Update the properties of UI elements.
		/// </summary>
		public void DoUpdateContolParams()
		{
			// Skipped while disposing or before creation. Null slots are skipped.
			if(!IsDisposing && ControlsCreated)
			{
				// write values of properties in UI elements
                for (int i = 0; i < ControlsCount && ControlsCount > 0; i++)
                {
                    if (controls[i] != null)
                        UpdateContolParams(i);
                }

                // Ask children to do the same
                foreach (ControlOwner child in children)
					child.DoUpdateContolParams();
            }
		}
		/// <summary>
		/// Return count of elements.
		/// </summary>
		/// <returns>Count of elements.</returns>
		protected virtual int GetControlsCount()
		{
			return 0;
		}

		/// <summary>
		/// Register child object for updating.
		/// </summary>
		/// <param name="child">child object for updating.</param>
		protected void RegisterUpdateChild(ControlOwner child)
		{
			// Registering the same child twice has no effect.
			if (_updateChildren.IndexOf(child) == -1)
				_updateChildren.Add(child);
		}

		/// <summary>
		/// Unregister child object for updating.
		/// </summary>
		/// <param name="child">child object for updating.</param>
		protected void UnregisterUpdateChild(ControlOwner child)
		{
			_updateChildren.Remove(child);
		}

        protected virtual void DoSQLUpdated()
        {
        }

		/// <summary>
		/// Update the sentence of SQL.
		/// </summary>
		protected virtual void DoAfterUpdated()
		{
			// Propagates to the Owner chain. Skipped while disposing so a tree being torn down
			// does not rebuild.
			if (!IsDisposing && Owner != null)
				Owner.NotifySQLUpdated();
		}

		/// <summary>
		/// Move the subqueries of the given AST into proxy objects.
		/// </summary>
		/// <param name="ast"></param>
		protected internal virtual void LoadSubQueries(AstNode ast) 
		{
			if (ast != null)
			{
				ParseState state = new ParseState();
				state.Owner = this;
				state.Node = ast;
				state.Builder = this.QueryBuilder;
				ast.MoveSubQueryInProxyRecursive(state, typeof(SubSelectStatementProxy));
			}
		}

		// Methods related to custom subqueries
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void CollectSubqueryProxiesByRootNode(IList list, AstNode rootNode) 
		{
			foreach (SubSelectStatementProxy proxy in _subQueryList) 
			{
				if (proxy.cdn == rootNode) 
				{
					list.Add(proxy);
				}
			}
		}

        protected int GetSubqueryCountByRootNode(AstNode rootNode) 
		{
			List<SubQuery> list = new List<SubQuery>();
            try
            {
			    CollectSubqueryProxiesByRootNode(list, rootNode);
			    return list.Count;
            }
            finally
            {
                list.Clear();
            }
		}
		protected void ShowSubQueriesPopup(Point pos, ArrayList subQueries) 
		{
 			this.QueryBuilder.PopupMenuClear();
			foreach (SubSelectStatementProxy subQuery in subQueries) 
			{
				AstNode subNode = subQuery.GenerateASTTree(SQLContext);
				
				this.QueryBuilder.PopupMenuAddItem(
                    null,
					Helpers.oiu(subNode.SimpleSQL(SQLContext.SQLBuilderExpression)),
					new EventHandler(EditSubquery),
                    false,
                    false,
                    true,
					subQuery);
		    }
			this.QueryBuilder.PopupMenuCompleted();
			this.QueryBuilder.PopupMenuPopup(this.QueryBuilder, this, pos);
		}
		protected void EditSubquery(object sender, EventArgs e)
		{
			if (sender is MenuItem)
				QueryBuilder.ActiveSubQuery = ((SubSelectStatementProxy)((MenuItem)sender).Tag).SubQuery;
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnEditPropsEvent(Object sender, EventArgs e)
		{
			EditProps();
		}

		internal virtual void RemoveEvent(Object sender, EventArgs e)
		{
 		    Dispose();
		}
		protected virtual void GetASTChildren(ArrayList l)
		{
		}

		protected void GetASTChildrenForSubtree(ArrayList l)
		{
		    GetASTChildren(l);
			foreach(ControlOwner child in children)
				child.GetASTChildrenForSubtree(l);
		}

		/// <summary>
		/// Notify object that datasource is being destroyed.
		/// </summary>
		/// <param name="datasource">datasource.</param>
		protected virtual bool NotifyDatasourceDestroyingInternal(DataSource datasource)
		{
			return false;
		}

		/// <summary>
		/// Notify object that datasource is being destroyed.
		/// </summary>
		/// <param name="datasource">datasource.</param>
		public bool NotifyDatasourceDestroying(DataSource datasource)
		{
			// Runs inside one update so any number of child removals cause one rebuild. Children
			// are walked backwards because Dispose removes the child from children. A true result
			// tells the caller to dispose this object.
			BeginUpdate();
			try
			{
				bool fResult = NotifyDatasourceDestroyingInternal(datasource);
				if(!fResult)
				{
					for(int i = children.Count - 1; i >= 0; i--)
						if(children[i].NotifyDatasourceDestroying(datasource))
						{
							children[i].Dispose();
							NotifySQLUpdated();
						}
				}
				return fResult;
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		/// Notify object that ds1 has been replaced by ds2.
		/// </summary>
		/// <param name="datasourceFrom">datasource 1.</param>
		/// <param name="datasourceTo">datasource 2.</param>
		protected virtual void NotifyDatasourceReplacedInternal(DataSource datasourceFrom, DataSource datasourceTo)
		{
		}

		/// <summary>
		/// Notify object that ds1 has been replaced by ds2.
		/// </summary>
		/// <param name="datasourceFrom">datasource 1.</param>
		/// <param name="datasourceTo">datasource 2.</param>
        protected virtual void NotifyDatasourceReplaced(DataSource datasourceFrom, DataSource datasourceTo)
		{
			BeginUpdate();
			try
			{
				NotifyDatasourceReplacedInternal(datasourceFrom, datasourceTo);
				for(int i = ChildrenCount - 1; i >= 0; i--)
				{
					// Reference comparison; the object being replaced is not notified about
					// itself.
					if(children[i] != datasourceFrom)
						children[i].NotifyDatasourceReplaced(datasourceFrom, datasourceTo);
				}
			}
			finally
			{
				EndUpdate();
			}
		}
		
		/// <summary>
		/// Create UI elements.
		/// </summary>
		public virtual void CreateControls()
		{
            if(!ControlsCreated)
                DoCreateControls();
		}
		
		/// <summary>
		/// Destroy UI elements.
		/// </summary>
		public virtual void DestroyControls()
		{
            if(ControlsCreated)
                DoDestroyControls();
		}

		/// <summary>
		/// Begin update.
		/// </summary>
		public void BeginUpdate()
		{
			// Only the 0 to 1 transition is forwarded. Three nested BeginUpdate calls open one
			// result level, and the third EndUpdate closes it.
			_beginUpdateCount++;
			if(_beginUpdateCount == 1)
				BeginResultAST();
		}

		/// <summary>
		/// End update.
		/// </summary>
		public void EndUpdate()
		{
			_beginUpdateCount--;
			if(_beginUpdateCount == 0)
				EndResultAST();
		}

		/// <summary>
		/// Update the sentence of SQL.
		/// </summary>
		public void NotifySQLUpdated()
		{
			// The while with an immediate break acts as an if. An update is opened only when none
			// is in progress, so the flag set below is handled when that update ends.
			bool fBeginUpdate = false;
			while(!IsUpdating)
			{
				BeginUpdate();
				fBeginUpdate = true;
				break;
			}
			try
			{
				_sqlUpdated = true;

				// Marks every object up the UpdateParent chain, not the Owner chain.
				if(UpdateParent != null)
					UpdateParent.NotifySQLUpdated();
			}
			finally
			{
				if (fBeginUpdate)
					EndUpdate();
			}
		}

		/// <summary>
		/// Call dialog for editing properties of Object.
		/// </summary>
		public virtual void EditProps()
		{
			BaseSyntaxProvider provider = SQLContext.SyntaxProvider;
			// The loop acts as a breakable block and runs at most once. A handler that sets dirty
			// cancels the dialog. A null form type also leaves without a dialog.
			while(provider != null)
			{
				bool dirty = false;
                this.QueryBuilder.OnBeforePropertiesDialog(this, ref dirty);
				if(dirty)
					break;

				Type SyntaxProviderFormClass = SQLContext.SyntaxProvider.GetEditPropsFormClass(this);
				if(SyntaxProviderFormClass == null)
					break;

				// Activator.CreateInstance needs a public parameterless constructor on the form
				// class.
				IBasePropertiesForm EditForm = (IBasePropertiesForm)Activator.CreateInstance(SyntaxProviderFormClass);

				BeginUpdate();
				try
				{
					if(EditForm.Edit(this, SQLContext))
					{
						NotifySQLUpdated();
                        this.QueryBuilder.OnAfterPropertiesDialog(this);
					}
				}
				finally
				{
					// EndUpdate comes before the form is disposed, so a rebuild caused by the edit
					// runs while the form still exists.
					EndUpdate();
					EditForm.Dispose();
				}

				break;
			}
		}
		
		/// <summary>
		/// Return Context Menu
		/// </summary>
		public virtual ContextMenu GetPopupMenu()
		{
			return null;
		}

		/// <summary>
		/// Verification the attachment to the object-orientated tree objects.
		/// </summary>
		/// <param name="Obj">Checking object</param>
		/// <returns>true if attached</returns>
		private bool HasCommonOwner(ControlOwner Obj)
		{
		    ControlOwner current = Obj;

		    // Walks up from Obj until it reaches this object's Owner. When Owner is null, the walk
		    // ends at null and the method returns true.
		    while (current != null && current != Owner)
                current = current.Owner;

            return current == Owner;
		}

		/// <summary>
		/// Set parent object for updating.
		/// </summary>
		/// <param name="updateParent">Parent object for updating.</param>
		private void SetUpdateParent(ControlOwner updateParent) 
		{
			// Moves this object's open update state from the old update parent to the new one. It
			// unregisters from the old parent first, so the old parent's EndReceiveSQLUpdated does
			// not reach back into this object while being closed.
			ControlOwner prevUpdateParent = _updateParent, newUpdateParent = updateParent;
			if(prevUpdateParent == newUpdateParent)
				return;

			if(prevUpdateParent != null)
				prevUpdateParent.UnregisterUpdateChild(this);

			// Each open BeginResultAST level on this object is reopened on the new parent and
			// closed on the old one. The new one is opened first, so the two chains are never both
			// unbalanced.
			for(int i = 0; i < _beginResultASTCount; i++)
			{
				if(newUpdateParent != null)
					newUpdateParent.BeginResultAST();
				if(prevUpdateParent != null)
					prevUpdateParent.EndResultAST();
			}
			// Raises this object's receive depth to the new parent's own depth. For example, at
			// depth 0 under a parent whose self counter is 2, BeginReceiveSQLUpdated runs twice.
			if(newUpdateParent != null)
				for(int i = _receiveSQLUpdatedCount; i < newUpdateParent._receiveSQLUpdatedCount_SelfCounter; i++)
					BeginReceiveSQLUpdated();
			// Lowers the receive depth until it no longer exceeds the old parent's self counter.
			if(prevUpdateParent != null)
				for(int i = _receiveSQLUpdatedCount; i > prevUpdateParent._receiveSQLUpdatedCount_SelfCounter; i--)
					EndReceiveSQLUpdated();

			_updateParent = updateParent;

			if(_updateParent != null)
				_updateParent.RegisterUpdateChild(this);
		}

		/// <summary>
		/// Update the sentence of SQL.
		/// </summary>
		public void NotifySQLUpdatedRecursive() 
		{
			// Marks this object and every registered update child, then the UpdateParent chain,
			// all inside one update so the SQL is rebuilt once.
			bool fBeginUpdate = !IsUpdating;
			if(fBeginUpdate)
				BeginUpdate();
			try
			{
				_sqlUpdated = true;

				for(int i = 0; i < _updateChildren.Count; i++)
					((ControlOwner)_updateChildren[i]).NotifySQLUpdatedRecursive();

				if(UpdateParent != null)
					UpdateParent.NotifySQLUpdated();
			}
			finally
			{
				if (fBeginUpdate)
					EndUpdate();
			}
		}

        /// <summary>
        /// Gets a list of all CTEs in scope
        /// </summary>
        public virtual void GatherPrepareAndFixupContext( ArrayList cteList, ArrayList fromSourceList, bool inclParentQueryFromSources)
        {
            // Acts as an if: the whole request is delegated to the owner, and a root adds nothing.
            while (_owner != null)
            {
                _owner.GatherPrepareAndFixupContext(cteList, fromSourceList, inclParentQueryFromSources);
                break;
            }
        }

		/// <summary>
		/// Event handler. Occurs when language changed.
		/// </summary>
		internal virtual void LanguageChanged()
		{
			foreach(ControlOwner child in children)
				child.LanguageChanged();
		}
		internal void RegisterSubQueryProxy(SubSelectStatementProxy subQuery) 
		{
			_subQueryList.Add(subQuery);
		}
		internal void UnregisterSubQueryProxy(SubSelectStatementProxy subQuery) 
		{
			_subQueryList.Remove(subQuery);
		}

        /// <summary>
        /// List of data sources that this Select Statement can see
        /// </summary>
        internal virtual void CollectVisibleDataSources(System.Collections.Generic.List<DataSource> dataSourceList)
        {
            if (Owner != null)
            {
                // A data source's own scope excludes itself. It is removed after its owner has
                // collected the visible list.
                if (Owner is DataSource)
                {
                    Owner.CollectVisibleDataSources(dataSourceList);
                    dataSourceList.Remove((DataSource)Owner);
                }
                else
                    Owner.CollectVisibleDataSources(dataSourceList);
            }
        }

		/// <summary>
		/// list of CTEs residing within the lexical scope of this node
		/// </summary>
		internal virtual void CollectVisibleCTE(System.Collections.Generic.List<SQLWithClauseItem> cteList)
		{
			// Acts as an if: CTE visibility comes only from the owner chain.
			while (_owner != null)
			{
				_owner.CollectVisibleCTE(cteList);
				break;
			}
		}

        public System.Collections.Generic.List<DataSource> GetVisibleDataSources()
        {
            System.Collections.Generic.List<DataSource> list = new System.Collections.Generic.List<DataSource>();
            CollectVisibleDataSources(list);
            return list;
        }
		internal System.Collections.Generic.List<SQLWithClauseItem> GetVisibleCTEList()
        {
            System.Collections.Generic.List<SQLWithClauseItem> list = new System.Collections.Generic.List<SQLWithClauseItem>();
            CollectVisibleCTE(list);
            return list;
        }

        internal void MarkAsDisposing()
        {
            _isDisposing = true;
            foreach(ControlOwner item in children)
                item.MarkAsDisposing();
        }
	}
}
