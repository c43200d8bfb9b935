using System;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents an owner of the query tables and context objects in the query. Allow nesting of query objects.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class ControlOwner : IBatchUpdatable, IUpdatable, IDisposeNotification, IDisposable
	{
		private BaseSQLContext sqlContext;
		private ControlOwner owner;
		private readonly List<ControlOwner> children = new List<ControlOwner>();
		private QueryBuilder queryBuilder;
		private AstNode resultAst;
		internal readonly List<Control> controls = new List<Control>();
		private bool controlsCreated;
		private ControlOwner updateParent;
		private int updateCount;
		private int chainUpdateCount;
		private int updateDepth;
		private int updateLevel;
		private bool sqlUpdatePending;
		private ArrayList updateChildren = new ArrayList();
		private bool isDisposing;
		private List<SubSelectStatementProxy> subQueryProxies = new List<SubSelectStatementProxy>();
		private QueryStatistics statistics;
		private object tag;

		/// <summary>
		/// Initializes this instance of ControlOwner.
		/// </summary>
		/// <param name="owner">Initializes the <see cref="ControlOwner.Owner"/> property.</param>
		/// <param name="updateParent">Initializes the <see cref="UpdateParent"/> property.</param>
		/// <param name="queryBuilder">Initializes the links between query objects.</param>
		public ControlOwner(ControlOwner owner, ControlOwner updateParent, QueryBuilder queryBuilder)
		{
			this.owner = owner;
			if (this.owner != null)
				this.owner.AddChild(this);

			this.queryBuilder = queryBuilder;

			// queryBuilder must not be null. The SQL context is captured once here and is not
			// refreshed later.
			sqlContext = queryBuilder.SQLContext;
			UpdateParent = updateParent;
		}
		/// <summary>
		/// Free resources.
		/// </summary>
		public virtual void Dispose()
		{
			// Every descendant is flagged first, so that updates started during teardown do not
			// propagate to the owner (see DoAfterUpdated).
			MarkDisposing();

			if (Disposing != null)
				Disposing(this, EventArgs.Empty);

			if (ControlsCreated)
				DestroyControls();

			// Iterates over a copy because each child's Dispose removes it from this list through
			// RemoveChild.
			foreach (ControlOwner item in new List<ControlOwner>(children))
				item.Dispose();
			children.Clear();

			// Detaching from the update parent hands over or leaves any open chain updates before
			// the references are cleared.
			UpdateParent = null;

			FreeResultAST();
			// Owner is read before it is cleared just below, so the child link can still be
			// removed.
			if (Owner != null)
				Owner.RemoveChild(this);

			Helpers.Free(ref statistics);
			owner = null;

			sqlContext = null;
			queryBuilder = null;

			subQueryProxies.Clear();
		}

		~ControlOwner()
		{
		}

		#region Internal

		private bool AddChild(ControlOwner child)
		{
			children.Add(child);
			// Returns whether this parent is currently updating. The constructor ignores the
			// result.
			return IsUpdating;
		}

		private void RemoveChild(ControlOwner child)
		{
			children.Remove(child);
		}

		private Control GetControl(int index)
		{
			if (controls.Count <= index)
				return null;
			else
				return controls[index];
		}

		private AstNode GetOrCreateResultAST()
		{
			AstNode result = resultAst;
			if (result == null)
			{
				resultAst = CreateResultAST();
				result = resultAst;
			}
			return result;
		}

		private AstNode GetResultASTInternal()
		{
			return GetOrCreateResultAST();
		}

		private AstNode CloneResultAST()
		{
			// Clone works against the current SQL context, so callers get a tree they own and must
			// dispose, and the cache stays intact.
			AstNode nullNode = ResultASTInternal;
			return nullNode != null ? nullNode.Clone(SQLContext) : nullNode;
		}
		#endregion
		/// <summary>
		/// Gets the query representation of this object.
		/// </summary>
		/// <returns>Query representation of this object.</returns>
		public string GetResultSQL()
		{
			return GetResultSQL(SQLContext.SQLBuilderExpression);
		}

		/// <summary>
		/// Gets the query representation of this object using specified <see cref="SQLBuilder"/>.
		/// </summary>
		/// <returns>Query representation of this object.</returns>
		public string GetResultSQL(SQLBuilder builder)
		{
			AstNode nullNode = GetOrCreateResultAST();
			// An object without a syntax tree produces an empty string, not null.
			return nullNode != null ? nullNode.GetSQL(builder) : "";
		}

		private bool GetIsUpdating()
		{
			return updateLevel > 0;
		}

		/// <summary>
		/// Chain counters are raised on every object along the UpdateParent chain, but only the
		/// root enters an update level. Its level then spreads down to the registered update
		/// children.
		/// </summary>
		private void BeginChainUpdate()
		{
			chainUpdateCount++;
			if (UpdateParent != null)
			{
				UpdateParent.BeginChainUpdate();
				return;
			}

			EnterUpdateLevel();
		}

		private void EndChainUpdate()
		{
			chainUpdateCount--;
			if (UpdateParent != null)
			{
				UpdateParent.EndChainUpdate();
				return;
			}

			LeaveUpdateLevel();
		}

		private void EnterUpdateLevel()
		{
			updateLevel++;

			// UpdateBeginning fires only on the first level. Nested entries just raise the
			// counters.
			if (updateLevel == 1)
			{
				if (UpdateBeginning != null)
					UpdateBeginning(this, EventArgs.Empty);
			}
			updateDepth++;

			for (int i = 0; i < updateChildren.Count; ++i)
				((ControlOwner)updateChildren[i]).EnterUpdateLevel();
		}

		private void LeaveUpdateLevel()
		{
			try
			{
				// Children are left in reverse registration order, the mirror of EnterUpdateLevel,
				// so their flushes run before this object's own flush.
				for (int i = updateChildren.Count - 1; i >= 0; --i)
					((ControlOwner)updateChildren[i]).LeaveUpdateLevel();

				updateDepth--;

				if (updateLevel == 1)
				{
					// The loop repeats because handlers run inside the flush can call
					// NotifySQLUpdated again and set the flag. A flush happens only when the
					// outermost level is left.
					while (sqlUpdatePending)
					{
						try
						{
							DoSQLUpdated();
						}
						finally
						{
							// Cleared in finally so that an exception from DoSQLUpdated cannot
							// leave the flag set and repeat the loop forever.
							sqlUpdatePending = false;
						}

						// The cached syntax tree and the statistics become stale after an SQL
						// change, so both are dropped before DoAfterUpdated tells the owner.
						FreeResultAST();
						InvalidateStatisticsIfCreated();
						DoAfterUpdated();

						if (Updated != null)
							Updated(this, EventArgs.Empty);
					}

					if (UpdateEnded != null)
						UpdateEnded(this, EventArgs.Empty);
				}
			}
			finally
			{
				// Decremented in finally so the level stays balanced even when a handler throws.
				// While the flush runs, updateLevel is still 1 and IsUpdating is true, so
				// NotifySQLUpdated calls made from handlers only set the pending flag.
				updateLevel--;
			}
		}

		internal void FreeResultAST()
		{
			Helpers.Free(ref resultAst);
		}
		#region Virtuals
		/// <summary>
		/// Protected. Creates the abstract syntax tree for this object.
		/// </summary>
		/// <returns>New abstract syntax tree or null if none.</returns>
		protected virtual AstNode CreateResultAST()
		{
			return null;
		}

		/// <summary>
		/// Checks if controls can be created for this object.
		/// </summary>
		/// <returns>True if controls can be created, false otherwise.</returns>
		public virtual bool CanCreateControls()
		{
			return Owner != null && Owner.ControlsCreated;
		}

		/// <summary>
		/// Protected. Creates controls for this object.
		/// </summary>
		/// <param name="i"></param>
		/// <returns>New control or null if none.</returns>
		protected virtual Control CreateControlInternal(int i)
		{
			return null;
		}

		/// <summary>
		/// Saves the control state (if it was present).
		/// </summary>
		protected virtual void SaveControlState(int i)
		{
		}

		/// <summary>
		/// Restores the control state (if saved).
		/// </summary>
		protected virtual void RestoreControlState(int i)
		{
		}

		/// <summary>
		/// Makes the specified control visible. This can be overriden to return False to remain control invisible.
		/// </summary>
		protected virtual bool MakeVisible(int i)
		{
			return true;
		}
		/// <summary>
		/// Protected. Creates all controls for this object.
		/// </summary>
		protected void DoCreateControls()
		{
			// Resizes the list to ControlsCount slots, which are then filled by index.
			Helpers.IListSetSize(controls, ControlsCount, false);
			for (int i = 0; i < ControlsCount; i++)
			{
				controls[i] = CreateControlInternal(i);
				RestoreControlState(i);
				QueryBuilder.FireControlCreatedEvent(this, controls[i]);
				// MakeVisible must return false for any slot where CreateControlInternal can
				// return null, otherwise setting Visible throws.
				if (MakeVisible(i))
					controls[i].Visible = true;
			}

			// Set before the children are created, because CanCreateControls in a child checks the
			// owner's ControlsCreated.
			controlsCreated = true;

			foreach (ControlOwner item in Children)
				item.CreateControls();
		}

		/// <summary>
		/// Protected. Destroys all controls for this object.
		/// </summary>
		protected void DoDestroyControls()
		{
			// controlsCreated is cleared even when a child's destruction throws. If that happens,
			// this object's own controls are skipped.
			try
			{
				for (int i = Children.Count - 1; i >= 0; --i)
					Children[i].DestroyControls();
			}
			finally
			{
				controlsCreated = false;
			}

			// Controls are released in reverse creation order. Null slots, from
			// CreateControlInternal returning null, are skipped.
			for (int i = ControlsCount - 1; i >= 0; --i)
			{
				Control ctrl = controls[i];
				if (ctrl != null)
				{
					QueryBuilder.FireControlDestroyingEvent(this, ctrl);
					SaveControlState(i);
					ctrl.Hide();
					ctrl.Parent = null;
					// Controls are handed to the QueryBuilder's DestroyedControls list rather than
					// disposed here.
					QueryBuilder.DestroyedControls.Add(ctrl);
					controls[i] = null;
				}
			}
			controls.Clear();
		}

		/// <summary>
		/// Returns the controls count required for this object.
		/// </summary>
		/// <returns>Controls count</returns>
		protected virtual int GetControlsCount()
		{
			return 0;
		}

		#region Dependencies
		/// <summary>
		/// Registers the parent-child link between this object and the specified.
		/// </summary>
		/// <param name="child">The child object of the parent-child relation.</param>
		protected void RegisterUpdateChild(ControlOwner child)
		{
			if (updateChildren.IndexOf(child) == -1)
				updateChildren.Add(child);
		}

		/// <summary>
		/// Unregisters the parent-child link between this object and the specified.
		/// </summary>
		/// <param name="child">The child object of the parent-child relation.</param>
		protected void UnregisterUpdateChild(ControlOwner child)
		{
			updateChildren.Remove(child);
		}
		#endregion

		/// <summary>
		/// This method is called during SQL update.
		/// </summary>
		protected virtual void DoSQLUpdated()
		{
		}

		/// <summary>
		/// This method is called when the SQL update is finished.
		/// </summary>
		protected virtual void DoAfterUpdated()
		{
			if (Owner != null && !IsDisposing)
				Owner.NotifySQLUpdated();
		}
		#endregion
		/// <summary>
		/// Scans the AST and extract sub-queries from it.
		/// </summary>
		/// <param name="ast"> The ast. </param>
		protected internal virtual void LoadSubQueries(AstNode ast)
		{
			if (ast != null)
				ast.MoveSubQueryInProxyRecursive(new BuilderContext() { Owner = this, RootNode = ast, QueryBuilder = QueryBuilder }, typeof(SubSelectStatementProxy));
		}

		/// <summary>
		/// Get the list of subquery proxies, which are originate from the specified root node.
		/// </summary>
		/// <param name="list">The list, where result set will be stored into</param>
		/// <param name="rootNode">The root node, from which originate the subqueries</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void CollectSubqueryProxiesByRootNode(IList list, AstNode rootNode)
		{
			foreach (var i in subQueryProxies)
			{
				if (i.astNode != rootNode)
					continue;
				list.Add(i);
			}
		}
		/// <summary>
		/// Gets the count of owned subqueries.
		/// </summary>
		protected internal int GetSubqueryCountByRootNode(AstNode rootNode)
		{
			var subQueries = new List<SubSelectStatementProxy>();
			try
			{
				CollectSubqueryProxiesByRootNode(subQueries, rootNode);
				return subQueries.Count;
			}
			finally
			{
				// Cleared in finally only to release references. The count is read before that.
				subQueries.Clear();
			}
		}
		/// <summary>
		/// Shows popup menu with list of owned suegueries. When user selects a menu item, the corresponding subquery will be opened for active editing.
		/// </summary>
		/// <param name="pos">Specified position of the menu</param>
		/// <param name="subQueries">List of subqueries.</param>
		protected void ShowSubQueriesPopup(Point pos, IList subQueries)
		{
			var popup = ControlFactory.GetCustomContextMenu();

			foreach (SubSelectStatementProxy item in subQueries)
				popup.AddItem(Helpers.TruncateIdentifier(item.GenerateASTTree(SQLContext).GetSQL(SQLContext.SQLBuilderExpression)),
					EditSubqueryHandler, false, true, null, item);

			QueryBuilder.ShowContextMenu(popup, QueryBuilder, this, pos);
		}
		/// <summary>
		/// A menu item event handler for edit an owned subquery.
		/// </summary>
		protected void EditSubqueryHandler(object sender, EventArgs e)
		{
			if (sender is ICustomMenuItem)
				QueryBuilder.ActiveSubQuery = ((SubSelectStatementProxy)((ICustomMenuItem)sender).Tag).SubQuery;
		}

		/// <summary>
		/// An internal event handler for edit props event.
		/// </summary>
		public void OnEditPropsEvent(object sender, EventArgs e)
		{
			EditProps();
		}
		internal virtual void DisposeInUpdateRegion(object sender, EventArgs e)
		{
			using (new UpdateRegion(QueryBuilder.Query))
				Dispose();
		}

		/// <summary>
		/// Protected. Gets AST children. This method is used by ast.AbstractSyntaxTree.
		/// </summary>
		/// <seealso cref="GetASTChildrenForSubtree" />
		protected virtual void GetASTChildren(IList l)
		{
		}

		/// <summary>
		/// Protected. Recursive version of GetASTChildren. 
		/// This method is same as GetASTChildren but also gets the children of the sub-queries.
		/// </summary>
		/// <seealso cref="GetASTChildren" />
		protected void GetASTChildrenForSubtree(IList l)
		{
			GetASTChildren(l);

			foreach (ControlOwner item in Children)
				item.GetASTChildrenForSubtree(l);
		}

		#region Datasource
		/// <summary>
		/// Notifications DataSource object is going to be destroyed. UI objects (such as DataTable etc.) should process this by destroyed itself (and return True).
		/// </summary>
		/// <param name="datasource">DataSource object to be destroyed.</param>
		/// <returns>True if this object was destroyed, false otherwise.</returns>
		protected virtual bool NotifyDatasourceDestroyingInternal(DataSource datasource)
		{
			return false;
		}

		/// <summary>
		/// Notifies DataSource object is going to be destroyed. 
		/// This routine will be send the notification all up in the AST-tree (because the owner could get itself disposed while processing this).
		/// </summary>
		/// <param name="datasource">DataSource object to be destroyed.</param>
		/// <returns>True if the object for this datasource is destroyed, false otherwise. </returns>
		public bool NotifyDatasourceDestroying(DataSource datasource)
		{
			// Runs inside an update region so the several SQL notifications below are flushed
			// once, when the region ends.
			using (new UpdateRegion(this))
			{
				bool result = NotifyDatasourceDestroyingInternal(datasource);
				if (result)
					return result;

				// Walks backwards because a matching child is disposed and removed from the list
				// during the loop. The owner that destroys itself returns true and skips its
				// children.
				for (int i = children.Count - 1; i >= 0; --i)
					if (children[i].NotifyDatasourceDestroying(datasource))
					{
						children[i].Dispose();
						NotifySQLUpdated();
					}
				return result;
			}
		}

		/// <summary>
		/// Protected. Notifications DataSource object was replaced by another. UI objects (such as ISelectColumnsDocument) should process this by replacing link to datasource.
		/// </summary>
		/// <param name="datasourceFrom">Previous DataSource object</param>
		/// <param name="datasourceTo">New DataSource object</param>
		protected virtual void NotifyDatasourceReplacedInternal(DataSource datasourceFrom, DataSource datasourceTo)
		{
		}

		/// <summary>
		/// Protected. Notifies DataSource object was replaced by another. 
		/// This routine will be send the notification all up in the AST-tree (because the owner could get itself disposed while processing this).
		/// </summary>
		/// <param name="datasourceFrom">Previous DataSource object</param>
		/// <param name="datasourceTo">New DataSource object</param>
		protected virtual void NotifyDatasourceReplaced(DataSource datasourceFrom, DataSource datasourceTo)
		{
			using (new UpdateRegion(this))
			{
				NotifyDatasourceReplacedInternal(datasourceFrom, datasourceTo);
				for (int i = children.Count - 1; i >= 0; --i)
				{
					ControlOwner child = children[i];
					// This compares a ControlOwner with a DataSource by reference. It skips
					// recursing into the data source object that is being replaced.
					if (child != datasourceFrom)
						children[i].NotifyDatasourceReplaced(datasourceFrom, datasourceTo);
				}
			}
		}
		#endregion

		/// <summary>
		/// Creates controls for this object if they were not created yet.
		/// </summary>
		public void CreateControls()
		{
			if (!ControlsCreated)
				DoCreateControls();
		}

		/// <summary>
		/// Destroys controls of this object if they were created.
		/// </summary>
		public void DestroyControls()
		{
			if (ControlsCreated)
				DoDestroyControls();
		}

		/// <summary>
		/// Gets the parent object which contains this object.
		/// </summary>
		public ControlOwner Owner
		{
			get
			{
				return owner;
			}
			set
			{
				owner = value;
			}
		}

		/// <summary>
		/// Gets the QueryBuilder object which this object belongs to.
		/// </summary>
		/// <seealso cref="QueryBuilder"/>
		public QueryBuilder QueryBuilder
		{
			get
			{
				return queryBuilder;
			}
		}

		/// <summary>
		/// Returns the settings of the underlying database.
		/// </summary>
		/// <seealso cref="BaseSQLContext"/>
		public BaseSQLContext SQLContext
		{
			get
			{
				return sqlContext;
			}
		}
		/// <summary>
		/// Checks whether controls was created for this object.
		/// </summary>
		public bool ControlsCreated
		{
			get
			{
				return controlsCreated;
			}
		}
		/// <summary>
		/// Gets the controls count required for this object.
		/// </summary>
		public int ControlsCount
		{
			get
			{
				return GetControlsCount();
			}
		}

		/// <summary>
		/// Gets or sets the parent of the changes buffering for this object.
		/// </summary>
		public ControlOwner UpdateParent
		{
			get
			{
				return updateParent;
			}
			set
			{
				SetUpdateParent(value);
			}
		}

		/// <summary>
		/// Checks whether the changes buffering is enabled for this object.
		/// </summary>
		public bool IsUpdating
		{
			get
			{
				return GetIsUpdating();
			}
		}
		/// <summary>
		/// Returns the abstrsct query tree for the active statement which this
		/// object represents.
		/// </summary>
		protected internal AstNode ResultASTInternal
		{
			get
			{
				return GetResultASTInternal();
			}
		}

		/// <summary>
		/// Returns the abstrsct query tree for the active statement which this
		/// object represents.
		/// </summary>
		public AstNode ResultAST
		{
			get
			{
				return CloneResultAST();
			}
		}
		/// <summary>
		/// Gets the value which determines whether the object is being destroyed now.
		/// </summary>
		[Browsable(false)]
		public bool IsDisposing
		{
			get
			{
				return isDisposing;
			}
			protected set
			{
				isDisposing = value;
			}
		}
		/// <summary>
		/// Gets the collection of child objects.
		/// </summary>
		public IList<ControlOwner> Children
		{
			get
			{
				return children.AsReadOnly();
			}
		}
		/// <summary>
		/// Gets the query statistics for this object.
		/// </summary>
		public QueryStatistics Statistics
		{
			get
			{
				return GetStatistics();
			}
		}

		/// <summary>
		/// Gets the query structure representation as an XML string.
		/// </summary>
		/// <seealso cref="QueryStatistics" />
		/// <seealso cref="Statistics"/>
		public string StructureXml
		{
			get
			{
				return GetStructureXml();
			}
		}

		/// <summary>
		/// Gets or sets the tag object of this instance of ControlOwner.
		/// </summary>
		public object Tag
		{
			get
			{
				return tag;
			}
			set
			{
				tag = value;
			}
		}

		private QueryStatistics GetStatistics()
		{
			// Locks on this instance so the statistics object is created only once under
			// concurrent access. Other members are not locked.
			lock (this)
			{
				if (statistics == null)
					statistics = new QueryStatistics(this);
				return statistics;
			}
		}

		private void InvalidateStatisticsIfCreated()
		{
			if (statistics != null)
				statistics.InvalidateStatistics();
		}
		/// <summary>
		/// Forces gathering of query statistics.
		/// </summary>
		/// <remarks>
		/// Statistics are gathered automatically when you call the most objects methods, so there is rarely a need to use this method. It can only be used in some rare scenarios when you need immediate access to the structure summary.
		/// </remarks>
		internal void EnsureStatisticsValid()
		{
			if (Statistics.IsStatisticsValid)
				return;

			// ResultAST returns a clone, so the fix-up below does not change the cached tree. The
			// clone is disposed when the using block ends.
			var result = ResultAST;
			if (result == null)
				return;

			using (result)
			{
				var ctes = new ArrayList();
				var fromSources = new ArrayList();
				GatherPrepareAndFixupContext(ctes, fromSources, true);

				result.RestoreColumnPrefixRecursive(true);
				result.PrepareAndFixupRecursive(ctes, fromSources, true);

				using (AstStatistics stat = new AstStatistics(result))
					Statistics.ReloadStatistics(stat);
			}
		}

		private string GetStructureXml()
		{
			// Works on a cloned tree. An object without a syntax tree gives an empty string.
			using (AstNode result = ResultAST)
			{
				if (result == null)
					return "";

				var ctes = new ArrayList();
				var fromSources = new ArrayList();
				GatherPrepareAndFixupContext(ctes, fromSources, true);

				result.RestoreColumnPrefixRecursive(true);
				result.PrepareAndFixupRecursive(ctes, fromSources, true);

				var doc = new XmlDocument();
				EnsureStatisticsValid();

				// A separate builder copies the server expression settings, so turning off virtual
				// object expansion leaves the shared context builder unchanged.
				SQLBuilder builder = new SQLBuilderFast(null);
				try
				{
					builder.Assign(SQLContext.SQLBuilderExpressionForServer);
					builder.ExpandVirtualObjects = false;

					SqlAstXmlWriter.WriteAstToXml(result, builder, doc);
				}
				finally
				{
					builder.Dispose();
				}
				return doc.OuterXml;
			}
		}

		/// <summary>
		/// Gathers and prepares
		/// </summary>
		/// <param name="cteList">Output</param>
		/// <param name="fromSourceList">Output</param>
		/// <param name="inclParentQueryFromSources">Whether to include the query from sources from parent levels or not.</param>
		public virtual void GatherPrepareAndFixupContext(IList cteList, IList fromSourceList, bool inclParentQueryFromSources)
		{
			if (Owner != null)
				Owner.GatherPrepareAndFixupContext(cteList, fromSourceList, inclParentQueryFromSources);

			return;
		}

		internal virtual void ProcessChildrenRecursive()
		{
			foreach (ControlOwner item in Children)
				item.ProcessChildrenRecursive();
		}


		internal void RegisterSubQueryProxy(SubSelectStatementProxy proxy)
		{
			subQueryProxies.Add(proxy);
		}

		internal void UnregisterSubQueryProxy(SubSelectStatementProxy proxy)
		{
			subQueryProxies.Remove(proxy);
		}
		internal virtual void CollectVisibleDataSources(List<DataSource> a)
		{
			if (owner != null)
			{
				owner.CollectVisibleDataSources(a);
				// A data source is not visible to objects that it owns itself, so it is removed
				// after the ancestors add their entries.
				if (owner is DataSource)
					a.Remove((DataSource)owner);
			}
		}

		internal virtual void CollectWithClauseItems(List<SQLWithClauseItem> a)
		{
			if (owner != null)
				owner.CollectWithClauseItems(a);
		}

		/// <summary>
		/// Returns the list of data sources visible in this object including parent objects.
		/// </summary>
		/// <returns>List of data sources visible in this object including parent objects.</returns>
		/// <remarks>
		/// Visible means that object could reference the datasource.
		/// For example, regular ON clauses could reference the Table datasources, while subquery
		/// conditions could reference the external datasources as well.
		/// </remarks>
		public List<DataSource> GetVisibleDataSources()
		{
			var a = new List<DataSource>();
			CollectVisibleDataSources(a);
			return a;
		}
		/// <summary>
		/// Returns the Common Table Expressions (CTE) visible in this object.
		/// </summary>
		/// <returns>The list of items from the WITH clause</returns>
		internal List<SQLWithClauseItem> GetWithClauseItems()
		{
			var a = new List<SQLWithClauseItem>();
			CollectWithClauseItems(a);
			return a;
		}

		/// <summary>
		/// Called when the object is going to be destroyed. Begins the destruction process.
		/// </summary>
		/// <remarks>
		/// The whole destruction  process is split into the 2 steps.
		/// First, this method recursively sets IsDisposing on the objects.
		/// Next, Dispose() is called recursively.
		/// IsDisposing need to be set because some objects call other objects Dispose() on Resize etc., which, in turn, leads to normal SQL updates.
		/// </remarks>
		internal void MarkDisposing()
		{
			isDisposing = true;
			foreach (ControlOwner item in Children)
				item.MarkDisposing();
		}

		/// <summary>
		/// Occurs before the update of this object.
		/// </summary>
		public event EventHandler UpdateBeginning;

		/// <summary>
		/// Occurs after the update of this object.
		/// </summary>
		public event EventHandler UpdateEnded;

		/// <summary>
		/// Occurs when this object is disposed.
		/// </summary>
		public event EventHandler Disposing;

		/// <summary>
		/// Occurs when this object is updated.
		/// </summary>
		public event EventHandler Updated;

		/// <summary>
		/// Increments internal counters and invalidates SQL structure of
		/// the containing query.
		/// You should call this method when you does custom changes of
		/// instances of query objects.
		/// This method cannot say you the date of the changes so consider the
		/// documentation for your classes you've inherited from this one.
		/// For example, the structure of <see cref="TableQuery1"/> is rebuilt
		/// when you change <see cref="TableQuery1.DataSource"/> property,
		/// not when you insert/remove rows in the table grid.
		/// </summary>
		public void NotifyUpdated()
		{
			NotifySQLUpdated();
		}

		#region Utility functions
		/// <summary>
		/// Collect all direct childs.
		/// </summary>
		/// <typeparam name="T">Type of the searchable object.</typeparam>
		/// <param name="destCollection">The destination collection.</param>
		public void CollectChildren<T>(ICollection<T> destCollection) where T : ControlOwner
		{
			foreach (ControlOwner child in Children)
			{
				T objChild = child as T;
				if (objChild != null)
					destCollection.Add(objChild);
			}
		}

		/// <summary>
		/// Get all direct childs.
		/// </summary>
		/// <typeparam name="T">Type of the searchable object.</typeparam>
		/// <returns>The collection</returns>
		public IList<T> GetChildren<T>() where T : ControlOwner
		{
			List<T> result = new List<T>();
			CollectChildren(result);
			return result;
		}
		/// <summary>
		/// Collect all childs (even recursively).
		/// </summary>
		/// <typeparam name="T">Type of the searchable object.</typeparam>
		/// <param name="destCollection">The destination collection.</param>
		/// <param name="crossSubqueriesBoundary">Value determines that search will interrupt on SubQueries boundaries.</param>
		public void CollectChildrenRecursive<T>(ICollection<T> destCollection, bool crossSubqueriesBoundary) where T : ControlOwner
		{
			foreach (ControlOwner child in Children)
			{
				T objChild = child as T;
				if (objChild != null)
					destCollection.Add(objChild);

				// When crossSubqueriesBoundary is false, SubQuery children are still collected,
				// but nothing below them is searched.
				if (crossSubqueriesBoundary || !(child is SubQuery))
					child.CollectChildrenRecursive<T>(destCollection, crossSubqueriesBoundary);
			}
		}

		/// <summary>
		/// Get all childs (even recursively).
		/// </summary>
		/// <typeparam name="T">Type of the searchable object.</typeparam>
		/// <param name="crossSubqieriesBoundary">Value determines that search will interrupt on SubQueries boundaries.</param>
		/// <returns>The collection</returns>
		public IList<T> GetChildrenRecursive<T>(bool crossSubqieriesBoundary) where T : ControlOwner
		{
			List<T> result = new List<T>();
			CollectChildrenRecursive(result, crossSubqieriesBoundary);
			return result;
		}
		#endregion
		/// <summary>
		/// Begins the changes buffering for this object.
		/// </summary>
		public void BeginUpdate()
		{
			// Only the outer BeginUpdate joins the chain. Nested calls just count, so calls must
			// be paired with EndUpdate or the chain never flushes.
			updateCount++;
			if (updateCount == 1)
				BeginChainUpdate();
		}

		/// <summary>
		/// Ends the changes buffering for this object.
		/// </summary>
		public void EndUpdate()
		{
			updateCount--;
			if (updateCount == 0)
				EndChainUpdate();
		}

		/// <summary>
		/// Notifies that the object's SQL has been updated.
		/// </summary>
		public void NotifySQLUpdated()
		{
			// Opens a temporary update when none is active, so the pending flag is flushed when
			// that update ends. Inside an active update the flag waits for the outer EndUpdate.
			bool beginUpdate = !IsUpdating;
			if (beginUpdate)
				BeginUpdate();

			try
			{
				sqlUpdatePending = true;
				// Marks every ancestor along the update chain as pending, so each one flushes its
				// own SQL-updated steps.
				if (UpdateParent != null)
					UpdateParent.NotifySQLUpdated();
			}
			finally
			{
				if (beginUpdate)
					EndUpdate();
			}
		}
		/// <summary>
		/// Displays a properties window for this object.
		/// </summary>
		public virtual void EditProps()
		{
			var provider = SQLContext.SyntaxProvider;
			// The loop body runs at most once. Every path returns or breaks.
			while (provider != null)
			{
				bool isBeforeInvoking = false;
				QueryBuilder.FireBeforePropertiesDialogEvent(this, ref isBeforeInvoking);
				// A handler of BeforePropertiesDialog can set the flag to stop the built-in properties
				// form from being shown.
				if (isBeforeInvoking)
					return;

				var formType = SQLContext.SyntaxProvider.GetEditPropsFormClass(this);
				if (formType == null)
					break;

				IBasePropertiesForm form = (IBasePropertiesForm)Activator.CreateInstance(formType);
				try
				{
					// The form edits inside an update region, so changes made in the dialog are
					// flushed together when it closes.
					using (new UpdateRegion(this))
						if (form.Edit(this, SQLContext))
						{
							NotifySQLUpdated();
							QueryBuilder.FireAfterPropertiesDialogEvent(this);
						}
					break;
				}
				finally
				{
					if (form != null)
						form.Dispose();
				}
			}
		}

		/// <summary>
		/// Returns popup menu for this object.
		/// </summary>
		/// <returns>Popup menu for this menu or null if none.</returns>
		public virtual ICustomContextMenu GetPopupMenu()
		{
			return null;
		}
		#region Internal
		/// <summary>
		/// Initializes the parent of the changes buffering for this object. It is used for initialization from the object owner.
		/// </summary>
		protected ControlOwner InitUpdatingParentFromOwner(object owner)
		{
			// A non-ControlOwner owner gives a null update parent, so changes are not buffered
			// through it.
			if (owner is ControlOwner)
				return (ControlOwner)owner;
			else
				return null;
		}

		private bool IsInOwnerChain(ControlOwner item)
		{
			var o = item;
			// Walks up the owner chain from item until it reaches this object's Owner. This relies
			// on that ancestor being in the chain; otherwise the walk reaches a null owner and
			// dereferences it.
			while (o != Owner)
				o = o.Owner;
			return o == Owner;
		}

		private void SetUpdateParent(ControlOwner value)
		{
			ControlOwner oldParent = updateParent;
			if (oldParent == value)
				return;

			// Unregistering first means the level changes below do not cascade back into this
			// object through the old parent's child list.
			if (updateParent != null)
				updateParent.UnregisterUpdateChild(this);

			// Moves every open chain update from the old parent to the new one. The new chain is
			// begun before the old one is ended, so a root does not drop to level zero and flush
			// in between.
			for (int i = 0; i < chainUpdateCount; ++i)
			{
				if (value != null)
					value.BeginChainUpdate();
				if (oldParent != null)
					oldParent.EndChainUpdate();
			}

			if (value != null)
			{
				// Raises this object's update level to match the new parent's depth, so buffering
				// already open on the new parent also covers this object. Example: parent depth 2
				// and own level 0 means two calls to EnterUpdateLevel.
				for (int i = updateLevel; i < value.updateDepth; ++i)
					EnterUpdateLevel();
			}

			if (oldParent != null)
			{
				// Undoes levels that were entered only because of the old parent, down to its
				// depth. Example: own level 3 and old parent depth 1 means two calls to
				// LeaveUpdateLevel.
				for (int i = updateLevel; i > oldParent.updateDepth; --i)
					LeaveUpdateLevel();
			}

			updateParent = value;
			if (updateParent != null)
				updateParent.RegisterUpdateChild(this);
		}
		#endregion
		/// <summary>
		/// Recursively notifies that the object's SQL has been updated.
		/// </summary>
		public void NotifySQLUpdatedRecursive()
		{
			bool beginUpdate = !IsUpdating;
			if (beginUpdate)
				BeginUpdate();

			try
			{
				// Marks this object and, recursively, every registered update child as pending
				// before the parent is notified.
				sqlUpdatePending = true;

				for (int i = 0; i < updateChildren.Count; i++)
					((ControlOwner)updateChildren[i]).NotifySQLUpdatedRecursive();

				if (UpdateParent != null)
					UpdateParent.NotifySQLUpdated();
			}
			finally
			{
				if (beginUpdate)
					EndUpdate();
			}
		}
	}
}
