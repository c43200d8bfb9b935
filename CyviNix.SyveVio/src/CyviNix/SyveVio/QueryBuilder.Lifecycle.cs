/*
 * Builds and tears down the query builder user control, and converts between SQL text and the
 * in-memory query. BuildControls creates the SQL context, metadata container and structure, the
 * query and the option objects, and in visual mode also the trees, search box, splitters and tab
 * control, then loads an empty SELECT. SQL enters through ApplySql or SetSqlFromText: text that is
 * not a SELECT can put the control in sleep mode, and parsed statements are held in
 * loadingStatement until ApplyPendingStatement loads them. GetCurrentSql goes the other way.
 * SQLChanging guards these paths against re-entry, and Dispose detaches every handler
 * BuildControls attached before freeing its objects.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;

namespace CyviNix.SyveVio
{
	public partial class QueryBuilder : UserControl
	{
		#region Public properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Options of the Metadata Tree.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public DatabaseSchemaTreeOptions DatabaseSchemaTreeOptions
		{
			get { return this.databaseSchemaTreeOptions; }
			// The setter hands the value to the existing instance's Assign and keeps that
			// instance, so the Updated handler attached in BuildControls stays connected.
			set { this.databaseSchemaTreeOptions.Assign(value); }
		}

		[Description("Options of the Query Column List.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public QueryColumnListOptions QueryColumnListOptions
		{
			get { return this.columnListSettings; }
			set { this.columnListSettings.Assign(value); }
		}

		[Description("Options of current Metadata Structure.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MetadataStructureOptions MetadataStructureOptions
		{
			get
			{
				// Unlike the two option properties above, this getter and setter go straight
				// through to metadataStructure.Options.
				return this.metadataStructure.Options;
			}
			set
			{
				this.metadataStructure.Options = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Using this property you can save or restore the SQL query and layout of data source objects on the design pane.")]
		[Browsable(false)]
		public string LayoutSQL
		{
			get
			{
				// Hidden from designer serialization, so the layout is only saved or restored when
				// code reads or writes this property at run time.
				return this.SaveLayoutXml();
			}

			set
			{
				this.LoadLayoutXml(value);
			}
		}

		internal bool IsControlDesignerHosted
		{
			get
			{
				return Helpers.IsControlDesignerHosted(this);
			}
		}

		[Browsable(false)]
		public bool SleepMode
		{
			// Backed by isRefreshing; SetSleepMode and the sleep-mode branches of ApplySql and
			// SetSqlFromText decide its state.
			get { return this.isRefreshing; }
		}

		[Localizable(true)]
		[Browsable(false)]
		internal string SleepModeSql
		{
			get { return this.searchText; }
			// Writing this passes the text to ApplySearchText instead of parsing it as SQL.
			set { this.ApplySearchText(value); }
		}

		public static bool UseDevExpressControls
		{
			get { return isToolboxRegistered; }
			set { isToolboxRegistered = value; }
		}

		public static bool OverrideDevExpressThemeColors
		{
			get { return isDesignerRegistered; }
			set { isDesignerRegistered = value; }
		}

		[DefaultValue(null)]
		public IExpressionEditor ExpressionEditor
		{
			get
			{
				return this.expressionEditor;
			}

			set
			{
				this.expressionEditor = value;

				// Links the editor back to this control only when it points elsewhere, so an
				// editor already linked here is left unchanged.
				if (this.expressionEditor != null && this.expressionEditor.QueryBuilder != this)
					this.expressionEditor.QueryBuilder = this;

				this.ScheduleSubQueryRefresh();
			}
		}

		[Localizable(true)]
		[DefaultValue(false)]
		[Category("Appearance")]
		public bool RightToLeftLayout
		{
			get
			{
				return this.isDisposing;
			}

			set
			{
				// Acts only on a real change; each child control is checked for null because in
				// non-visual mode BuildControls never creates them.
				if (value != this.isDisposing)
				{
					this.isDisposing = value;
					if (this.tabControl != null)
						this.tabControl.RightToLeftLayout = value;
					if (this.queryStructureTree != null)
						this.queryStructureTree.RightToLeftLayout = value;
					if (this.databaseSchemaTree != null)
						this.databaseSchemaTree.RightToLeftLayout = value;

					this.RaiseQueryChanged();
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool SQLChanging
		{
			// Re-entry guard: ApplySql and SetSqlFromText return at once while it is true, so an
			// update that raises SQL change notifications cannot restart the load.
			get { return this.isDragInProgress; }
			set { this.isDragInProgress = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UserQueries UserQueries
		{
			get
			{
				return this.userQueries;
			}
		}
		#endregion

		/// <summary>
		/// Creation order matters: the metadata container needs the SQL context, the structure
		/// needs the container, and the tree controller and node sorter need the structure and tree
		/// options that exist by then.
		/// </summary>
		private void BuildControls()
		{
			this.sqlContext = new BaseSQLContext(null);
			this.SQLContext.SyntaxProviderChanged +=
				new EventHandler(this.OnSyntaxProviderChanged);

			this.metadataContainer = new MetadataContainer(this.SQLContext);
			this.metadataContainer.Assigned +=
				new EventHandler(this.OnMetadataChanged);

			this.metadataStructure = new MetadataStructure();
			this.metadataStructure.MetadataItem = this.metadataContainer;

			this.SQLContext.MetadataContainer = this.metadataContainer;
			this.query = new Query(this);
			this.parameterList = new ParameterList(this);
			this.sqlGenerationOptions = new SQLGenerationOptions(null);
			this.behaviorOptions = new BehaviorOptions(null);
			this.addObjectFormOptions = new AddObjectFormOptions(this);
			this.visualOptions = new VisualOptions(null);
			this.panesConfigurationOptions = new PanesConfigurationOptions(null);
			this.designPaneOptions = new DesignPaneOptions(null);
			this.dataSourceOptions = new DataSourceOptions(null);
			this.columnListSettings = new QueryColumnListOptions(null);
			this.databaseSchemaTreeOptions = new DatabaseSchemaTreeOptions();

			if (!this.IsNonVisualMode)
			{
				// Filled only while the list is empty, so repeated calls add nothing twice. Images
				// take indices in insertion order, starting at 0 with the empty image, so
				// inserting or reordering one shifts every later index.
				if (DefaultImageList.Images.Count == 0)
				{
					DefaultImageList.ColorDepth = ColorDepth.Depth32Bit;
					DefaultImageList.ImageSize = new Size(16, 16);
					DefaultImageList.TransparentColor = Color.Magenta;

					DefaultImageList.Images.Add(Properties.Resources.empty);
					// Graphic objects
					DefaultImageList.Images.Add(Properties.Resources.server_database);
					DefaultImageList.Images.Add(Properties.Resources.database);
					DefaultImageList.Images.Add(Properties.Resources.schema);
					DefaultImageList.Images.Add(Properties.Resources.package);
					DefaultImageList.Images.Add(Properties.Resources.table2);
					DefaultImageList.Images.Add(Properties.Resources.view);
					DefaultImageList.Images.Add(Properties.Resources.procedure);
					DefaultImageList.Images.Add(Properties.Resources.synonym);
					DefaultImageList.Images.Add(Properties.Resources.relation);
					DefaultImageList.Images.Add(Properties.Resources.key_field);
					DefaultImageList.Images.Add(Properties.Resources.field);
					DefaultImageList.Images.Add(Properties.Resources.fields);
					DefaultImageList.Images.Add(Properties.Resources.folder);
					DefaultImageList.Images.Add(Properties.Resources.filter16x16);
					DefaultImageList.Images.Add(Properties.Resources.mo_virtual);
					DefaultImageList.Images.Add(Properties.Resources.field_virtual);

					DefaultImageList.Images.Add(Properties.Resources.QueryIcon);

					DefaultImageList.Images.Add(Properties.Resources.unknown);
				}

				this.tabControl = ControlFactory.GetTabControl(this);
				this.tabControl.Dock = DockStyle.Fill;
				this.tabControl.RightToLeftLayout = this.RightToLeftLayout;

				this.leftPane = new Panel();
				this.queryStructureTree = ControlFactory.GetCustomTreeView();

				this.leftSplitter = ControlFactory.GetSplitter();
				this.metadataPanel = new Panel();
				this.databaseSchemaTree = ControlFactory.GetCustomTreeView();

				this.rightSplitter = ControlFactory.GetSplitter();

				this.userQueries = new UserQueries(this);

				this.bottomSplitter = ControlFactory.GetSplitter();

				this.searchBox = ControlFactory.GetSearchBox();
				this.searchBox.Dock = DockStyle.Top;
				this.searchBox.TextBoxTextChanged += this.OnSearchDelayElapsed;
				this.searchBox.TextBoxKeyDown += this.OnSearchKeyDown;
				this.searchBox.ClearButtonClick += this.OnSearchStopTimerTick;

				// Searching is wired through a 500 ms WinForms timer plus the search box events;
				// Dispose stops the timer and detaches all of these handlers.
				this.searchTimer = new System.Windows.Forms.Timer();
				this.searchTimer.Interval = 500;
				this.searchTimer.Tick += this.OnSearchTextChanged;

				// construct the query structure tree binder
				this.queryStructureTreeSettings = new QueryTreeBinder(this);
				this.queryStructureTreeSettings.Tree = this.queryStructureTree;

				// Datasources tree
				this.databaseSchemaTreeController = new MetadataStructureTreeController(this);
				this.databaseSchemaTreeController.TreeView = this.databaseSchemaTree;
				this.databaseSchemaTreeController.Structure = this.metadataStructure;

				// Set up the Datasources Tree nodesorter
				this.databaseSchemaTree.AllowEdit = false;
				this.databaseSchemaTree.TreeViewNodeSorter = new MetadataTreeComparer(this.databaseSchemaTreeOptions, this.databaseSchemaTreeController);

				this.databaseSchemaTree.NodeDoubleClick += this.AddSelectedObjectToQuery;
				this.databaseSchemaTree.KeyPress += this.OnSearchKeyPress;

				// Layout is suspended while children are added and docked, so the panes are
				// arranged once when ResumeLayout(true) runs.
				this.leftPane.SuspendLayout();
				this.metadataPanel.SuspendLayout();
				this.SuspendLayout();

				this.leftPane.Controls.Add(this.queryStructureTree.GetControl());
				this.leftPane.Dock = DockStyle.Left;
				this.leftPane.Size = new Size(this.PanesConfigurationOptions.LeftTreePaneWidth, 100);
				this.leftPane.BorderStyle = BorderStyle.FixedSingle;
				this.leftPane.SizeChanged += this.OnLeftTreePaneResized;

				this.metadataPanel.Controls.Add(this.databaseSchemaTree.GetControl());
				this.metadataPanel.Controls.Add(this.searchBox.GetControl());
				this.metadataPanel.Dock = DockStyle.Right;
				this.metadataPanel.Size = new Size(this.PanesConfigurationOptions.RightTreePaneWidth, 100);
				this.metadataPanel.BorderStyle = BorderStyle.FixedSingle;
				this.metadataPanel.SizeChanged += this.OnRightTreePaneResized;

				this.rightSplitter.Dock = DockStyle.Right;
				this.metadataPanel.Controls.Add(this.bottomSplitter.GetControl());
				this.metadataPanel.Controls.Add(this.userQueries.GetControl());
				this.userQueries.GetControl().Dock = DockStyle.Bottom;
				this.userQueries.GetControl().Size = new Size(this.PanesConfigurationOptions.RightTreePaneWidth, this.PanesConfigurationOptions.UserQueriesPaneHeight);
				this.bottomSplitter.Dock = DockStyle.Bottom;
				this.userQueries.GetControl().SizeChanged += this.OnUserQueriesPaneResized;

				this.UpdateTabIcons();

				// WinForms docks controls in reverse order of addition. Adding the Fill tab
				// control first means it is docked last and takes whatever space the side panes
				// and splitters leave.
				this.Controls.Add(this.tabControl.GetControl());
				this.Controls.Add(this.leftSplitter.GetControl());
				this.Controls.Add(this.leftPane);
				this.Controls.Add(this.rightSplitter.GetControl());
				this.Controls.Add(this.metadataPanel);
				this.Name = "";
				this.Size = new Size(400, 300);
				this.leftPane.ResumeLayout(false);
				this.metadataPanel.ResumeLayout(false);
				this.ResumeLayout(true);

				// Both handlers are called once here because their Updated subscriptions are
				// attached only at the end of this method.
				this.OnPanesConfigurationChanged(this, EventArgs.Empty);
				this.OnDatabaseSchemaTreeOptionsChanged(this, EventArgs.Empty);
			}

			this.ResetSubQueryNameCounter();

			// The initial empty SELECT loads inside BeginUpdate/EndUpdate, and EndUpdate still
			// runs if loading throws.
			this.BeginUpdate();

			try
			{
				SQLSelectStatement AST = new SQLSelectStatement(this.SQLContext);
				this.query.LoadFromAST(AST);
				this.activeSubQuery = this.query;
				this.query.ActiveUnionSubquery = this.query.Add();
			}
			finally
			{
				this.EndUpdate();
			}

			// Options change handlers are attached last, so building the controls and the initial
			// query does not fire them.
			this.sqlGenerationOptions.Updated += this.OnSqlGenerationOptionsChanged;
			this.behaviorOptions.Updated += this.OnAltNamesOptionChanged;
			this.visualOptions.Updated += this.OnTabsOptionsChanged;
			this.panesConfigurationOptions.Updated += this.OnPanesConfigurationChanged;
			this.databaseSchemaTreeOptions.Updated += this.OnDatabaseSchemaTreeOptionsChanged;
		}

		protected override void OnLoad(EventArgs e)
		{
			// Query controls are created on first load and only in visual mode.
			if (!this.IsNonVisualMode && !this.IsInitialized)
				this.CreateQueryControls();

			// If IsProcessRunning is true, an outdated build calls UpdateTrialRecord(true), and
			// otherwise an expired trial period calls UpdateTrialRecord(false). If it is false, an
			// outdated build shows the about box.
			if (this.IsProcessRunning())
			{
				if (this.IsBuildOutdated())
					this.UpdateTrialRecord(true);
				else
					if (this.IsTrialPeriodOver())
						this.UpdateTrialRecord(false);
			}
			else
				if (this.IsBuildOutdated())
					ShowAboutBox();

			// The base call comes last, so Load subscribers see the controls created above.
			base.OnLoad(e);
		}

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The flag is set and destroyingHandler is raised before anything is freed, so
				// subscribers still see a complete object.
				this.disposed = true;

				// Event: Disposed
				if (this.destroyingHandler != null)
					this.destroyingHandler(this, EventArgs.Empty);

				if (this.backgroundWorker != null)
				{
					// A busy worker gets a cancel request and busyEvent is signalled before the
					// worker is freed.
					if (this.backgroundWorker.IsBusy)
					{
						this.backgroundWorker.CancelAsync();
						this.busyEvent.Set();
					}

					Helpers.Free(ref this.backgroundWorker);
				}

				Helpers.Free(ref this.queryStructureTreeSettings);

				if (this.searchBox != null)
				{
					this.searchBox.TextBoxTextChanged -= this.OnSearchDelayElapsed;
					this.searchBox.TextBoxKeyDown -= this.OnSearchKeyDown;
					this.searchBox.ClearButtonClick -= this.OnSearchStopTimerTick;
				}

				if (this.searchTimer != null)
				{
					this.searchTimer.Stop();
					this.searchTimer.Tick -= this.OnSearchTextChanged;
					Helpers.Free(ref this.searchTimer);
				}

				if (this.databaseSchemaTree != null)
				{
					this.databaseSchemaTree.NodeDoubleClick -= this.AddSelectedObjectToQuery;
					this.databaseSchemaTree.KeyPress -= this.OnSearchKeyPress;
				}

				if (this.leftPane != null)
					this.leftPane.SizeChanged -= this.OnLeftTreePaneResized;

				if (this.metadataPanel != null)
					this.metadataPanel.SizeChanged -= this.OnRightTreePaneResized;

				// Drops the cached SELECT and marks parameters invalid before the query they were
				// built from is freed.
				this.ResetParameters();

				// Free the query
				if (this.query != null)
					this.query.DestroyControls();

				// The query's controls are destroyed first, then the query is freed.
				Helpers.Free(ref this.query);

				Helpers.Free(ref this.metadataStructure);

				// Handlers are detached before each object is freed, so a freed object keeps no
				// reference back to this control.
				if (this.metadataContainer != null)
				{
					this.metadataContainer.Assigned -= this.OnMetadataChanged;
					Helpers.Free(ref this.metadataContainer);
				}

				if (this.sqlContext != null)
				{
					this.sqlContext.SyntaxProviderChanged -= this.OnSyntaxProviderChanged;
					Helpers.Free(ref this.sqlContext);
				}

				this.DisposePendingControls();

				// dispose the tab control
				if (this.tabControl != null)
					this.tabControl.Dispose();

				// free the local options
				if (this.sqlGenerationOptions != null)
				{
					this.sqlGenerationOptions.Updated -= this.OnSqlGenerationOptionsChanged;
					Helpers.Free(ref this.sqlGenerationOptions);
				}

				if (this.behaviorOptions != null)
				{
					this.behaviorOptions.Updated -= this.OnAltNamesOptionChanged;
					Helpers.Free(ref this.behaviorOptions);
				}

				if (this.visualOptions != null)
				{
					this.visualOptions.Updated -= this.OnTabsOptionsChanged;
					Helpers.Free(ref this.visualOptions);
				}

				if (this.panesConfigurationOptions != null)
				{
					this.panesConfigurationOptions.Updated -= this.OnPanesConfigurationChanged;
					Helpers.Free(ref this.panesConfigurationOptions);
				}

				if (this.databaseSchemaTreeOptions != null)
				{
					this.databaseSchemaTreeOptions.Updated -= this.OnDatabaseSchemaTreeOptionsChanged;
					Helpers.Free(ref this.databaseSchemaTreeOptions);
				}

				// Free additional
				Helpers.Free(ref this.addObjectFormOptions);
				Helpers.Free(ref this.designPaneOptions);
				Helpers.Free(ref this.dataSourceOptions);
				Helpers.Free(ref this.columnListSettings);

				Helpers.Free(ref this.busyEvent);
				Helpers.Free(ref this.backgroundWorker);
			}

			base.Dispose(disposing);
		}
		#endregion

		/// <summary>
		/// Loads children on demand and expands recursively; nLevels counts the node itself. With
		/// nLevels 3, the root expands, its children are expanded with 2, their children with 1,
		/// and the recursion stops there. Nodes with no metadata item are skipped along with their
		/// subtree.
		/// </summary>
		internal void ExpandTreeNodes(MetadataStructureTreeController qb, object node, int nLevels)
		{
			MetadataStructureItem item = qb.GetMetadataStructureItemByTreeNode(node);

			if (item == null)
				return;

			item.LoadChildItems();
			qb.TreeView.SetNodeExpanded(node, true);

			if (nLevels <= 1)
				return;

			nLevels--;
			object child = qb.TreeView.GetNodeFirstChild(node);
			while (child != null)
			{
				ExpandTreeNodes(qb, child, nLevels);
				child = qb.TreeView.GetNodeNextSibling(child);
			}
		}

		/// <summary>
		/// Causes the QueryBuilder to retrieve the latest information about tables, views, et.al. from the server.
		/// </summary>
		/// <remarks>
		/// When it's called, the QueryBuilder refreshes the current metadata structure
		/// </remarks>
		public void InitializeDatabaseSchemaTree()
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// Fails before any server call when no syntax provider is set.
				if (this.SQLContext.SyntaxProvider == null)
					throw new QueryBuilderException(Helpers.Localizer.GetString("_StrNoSyntaxProviders", Constants.strNoSyntaxProvider));

				this.SQLContext.SyntaxProvider.DetectServerProps(this.SQLContext);

				using (new UpdateRegion(this.metadataStructure))
				{
					// The refresh and expansion run inside one UpdateRegion on the structure.
					this.metadataStructure.Refresh();

					if (this.DatabaseSchemaTree != null)
					{
						int nDefaultExpandLevel = this.DatabaseSchemaTreeOptions.DefaultExpandLevel;
						// DefaultExpandLevel -1 means no limit (int.MaxValue). Otherwise one is
						// added for the root, so level 0 expands only the root and level 2 expands
						// the root plus two levels below it.
						int nLevels = nDefaultExpandLevel == -1 ? int.MaxValue : nDefaultExpandLevel + 1;
						this.ExpandTreeNodes(this.databaseSchemaTreeController, this.DatabaseSchemaTree.RootNode, nLevels);
					}
				}
			}
			finally
			{
				// The wait cursor is restored even on failure. RefreshDatasourcesMetadata sits
				// outside the try, so it is skipped when an exception escapes.
				Cursor.Current = Cursors.Default;
			}
			this.RefreshDatasourcesMetadata();
		}

		private BaseSyntaxProvider GetSyntaxProvider()
		{
			// Returns null when there is no context, so callers get no exception before
			// BuildControls has run.
			if (this.SQLContext == null)
				return null;
			else
				return this.SQLContext.SyntaxProvider;
		}

		private void SetSyntaxProvider(BaseSyntaxProvider value)
		{
			this.SQLContext.SyntaxProvider = value;
		}

		private bool GetOfflineMode()
		{
			return this.metadataContainer.OfflineMode;
		}

		private void SetOfflineMode(bool value)
		{
			this.metadataContainer.OfflineMode = value;
		}

		private string GetCurrentSql()
		{
			// Pending edits in the active column list control are committed first, so the
			// generated SQL includes them.
			if (!this.IsDisposing && this.ActiveSubQuery.ActiveUnionSubquery.QueryColumnList.QueryColumnListControl != null)
				this.ActiveSubQuery.ActiveUnionSubquery.QueryColumnList.QueryColumnListControl.CommitChanges();

			// In sleep mode the stored text is returned unparsed.
			if (this.SleepMode)
				return this.SleepModeSql;
			else
			{
				// Rebuilds cachedSelect and the parameter list when HasCachedSelect reports none.
				if (!this.HasCachedSelect())
					this.SyncParameterList();

				// An empty result AST gives "" instead of generated SQL.
				if (Helpers.IsQueryEmpty(this.ResultQueryAST))
					return "";
				else
					return this.query.GetResultSQL(this.SQLContext.SQLBuilderExpressionForServer);
			}
		}

		private void ApplySql(string value)
		{
			if (this.IsDisposing || this.SQLChanging)
				return;

			this.SQLChanging = true;

			// Null becomes empty so the Trim and parse below never see null.
			if (value == null)
				value = string.Empty;

			// Only with AllowSleepMode, and only for non-blank text that is not a SELECT: the text
			// is stored through ApplySearchText and no parse is attempted.
			if (this.BehaviorOptions.AllowSleepMode && !string.IsNullOrEmpty(value.Trim()) && !IsSelectStatement(value))
			{
				this.SetSleepMode(true);
				this.ApplySearchText(value);
				return;
			}

			this.SetSleepMode(false);
			this.loadingStatement = this.ParseSelectStatement(value);
			if (this.loadingStatement == null)
				return;

			// Both sides are regenerated with the same builder, so a change in whitespace or
			// formatting alone still compares equal and nothing is reloaded.
			string sCurrentSQL = this.query.GetResultSQL(this.SQLContext.SQLBuilderExpressionForServer);
			if (this.loadingStatement.GetSQL(this.SQLContext.SQLBuilderExpressionForServer) == sCurrentSQL)
			{
				// the same query string was specified
				this.loadingStatement = null;
				return;
			}

			// When the control is parented and has a handle, the load is posted to the message
			// loop through BeginInvoke. Otherwise it runs now. SQLChanging is cleared at the end
			// of ApplyPendingStatement.
			if (this.Parent != null && this.IsHandleCreated)
				this.BeginInvoke(new System.Windows.Forms.MethodInvoker(this.ApplyPendingStatement));
			else
				this.ApplyPendingStatement();
		}

		/// <summary>
		/// Synchronous counterpart of ApplySql: the statement is applied immediately, and
		/// SQLChanging is cleared in finally on every path.
		/// </summary>
		private void SetSqlFromText(string value)
		{
			if (this.SQLChanging)
				return;

			this.SQLChanging = true;
			try
			{
				if (this.BehaviorOptions.AllowSleepMode && value != null && value.Trim() != "" && !IsSelectStatement(value))
				{
					this.SetSleepMode(true);
					this.ApplySearchText(value);
				}
				else
				{
					this.SetSleepMode(false);
					SQLSelectStatement AST = this.ParseSelectStatement(value);
					if (AST != null)
					{
						string sCurrentSQL = this.query.GetResultSQL(this.SQLContext.SQLBuilderExpressionForServer);
						if (AST.GetSQL(this.SQLContext.SQLBuilderExpressionForServer) != sCurrentSQL)
						{
							// Any statement still pending from ApplySql is disposed before it is
							// replaced.
							if (this.loadingStatement != null)
								this.loadingStatement.Dispose();

							this.loadingStatement = AST;
							this.ApplyPendingStatement();
							this.loadingStatement = null;
						}
						else
						{
							// the same query string was specified
							this.RefreshDatasourcesMetadata();

							AST.Dispose();
						}
					}
				}
			}
			finally
			{
				this.SQLChanging = false;
			}
		}

		private void ApplyPendingStatement()
		{
			// Returns at once when nothing is pending, such as when a posted call runs after
			// another path has already applied or cleared the statement.
			if (this.loadingStatement == null)
				return;

			this.BeginUpdate();
			try
			{
				// A snapshot of the current query tree is taken before the reset and applied to
				// the reloaded query afterwards; it is disposed in finally.
				QueryTreeNode snapshot = QueryTreeBuilder.BuildSnapshot(this.query);
				try
				{
					this.ResetQuery();
					this.query.LoadFromAST(this.loadingStatement);
					// Cleared right after loading, so the same statement is never loaded twice.
					this.loadingStatement = null;

					if (this.Parent != null)
						this.query.RequestAlignUnionNavbar();

					QueryTreeBuilder.ApplySnapshot(this.query, snapshot);
				}
				finally
				{
					snapshot.Dispose();
				}
			}
			finally
			{
				this.EndUpdate();
			}

			this.UpdateVisibleSubQueries();
			this.SQLChanging = false;
		}

		private void SetActiveSubQuery(SubQuery value)
		{
			if (this.activeSubQuery != value)
			{
				this.activeSubQuery = value;

				if (this.extendedSubqueries && this.activeSubQuery != null)
				{
					// Control creation and tab selection apply only in extended subquery mode; the
					// focus event and refresh request below run on every change.
					if (!this.IsDisposing && this.activeSubQuery.ControlsCreated)
						this.activeSubQuery.CreateControls();

					this.tabControl.SelectedTab = this.activeSubQuery.QueryPage;
					if (this.activeSubQuery.ActiveUnionSubquery != null)
						this.activeSubQuery.UpdateActiveUnionSubQueryControls();
				}

				this.FireControlOwnerFocusedEvent(this.ActiveSubQuery);
				this.RequestSubQueryRefresh();
			}
		}

		private bool IsSuspended()
		{
			// True while nestingLevel is above zero.
			return this.nestingLevel > 0;
		}

		private void OnSyntaxProviderChanged(object sender, EventArgs e)
		{
			BaseSyntaxProvider value = this.SyntaxProvider;

			if (value != null)
			{
				// A new provider schedules a refresh and, outside sleep mode, notifies the query
				// so its SQL is updated. Removing the provider clears the control.
				this.ScheduleRefresh();
				if (!this.SleepMode)
					this.Query.NotifySQLUpdated();
			}
			else
			{
				this.Clear();
			}
		}

		private void OnMetadataChanged(object sender, EventArgs e)
		{
			this.RefreshDatasourcesMetadata();
		}

		internal void ReleaseFromSleep()
		{
			// awakeHandler receives Cancel by reference and may veto leaving sleep mode; it is
			// raised only while in sleep mode and not loading a query.
			bool Cancel = false;

			if (this.SleepMode && !this.isLoadingQuery)
			{
				if (this.awakeHandler != null)
					this.awakeHandler(this, ref Cancel);
			}

			if (!Cancel)
			{
				if (!this.isLoadingQuery)
					this.SetSleepMode(false);

				this.ResetParameters();

				// Checked again after each step, since ResetParameters and FireViewRefreshedEvent
				// can run code that disposes the control.
				if (this.IsDisposing)
					return;

				this.FireViewRefreshedEvent();
				if (this.IsDisposing)
					return;

				if (this.IsHandleCreated)
				{
					this.BeginInvoke
					((System.Windows.Forms.MethodInvoker)delegate()
					{
						this.DisposePendingControls();
					});
				}
			}
			else
			{
				// On a veto, the control is cleared later through BeginInvoke, and only while
				// still in sleep mode with a handle.
				if (this.SleepMode && this.IsHandleCreated)
				{
					this.BeginInvoke
					((System.Windows.Forms.MethodInvoker)delegate()
					{
						this.ClearSilently();
					});
				}
			}
		}

		private void ResetParameters()
		{
			Helpers.Free(ref this.cachedSelect);

			if (this.parameterList != null)
				this.parameterList.SetParametersInvalid();
		}

		/// <summary>
		/// Takes the query's ResultAST as cachedSelect and restores column prefixes and fixes up
		/// the tree before parameters are read from it. The parameter list is recreated if Dispose
		/// has freed it.
		/// </summary>
		internal void SyncParameterList()
		{
			ArrayList booleanExpressions = new ArrayList();
			ArrayList distinctAndTopItems = new ArrayList();
			this.cachedSelect = (SQLSelectStatement)this.query.ResultAST;
			this.cachedSelect.RestoreColumnPrefixRecursive(true);
			this.cachedSelect.PrepareAndFixupRecursive(booleanExpressions, distinctAndTopItems, true);

			if (this.parameterList == null)
				this.parameterList = new ParameterList(this);

			this.parameterList.ReloadParameterListFromAST(this.cachedSelect);
		}

		private void ScheduleRefresh()
		{
			// Posts DisposePendingControls to the message loop; without a handle nothing is
			// scheduled.
			if (this.IsDisposing)
				return;

			if (this.IsHandleCreated)
				this.BeginInvoke
				((System.Windows.Forms.MethodInvoker)delegate()
				{
					this.DisposePendingControls();
				});
		}

		public static void ShowAboutDialog()
		{
			// The dialog is modal and is disposed when it closes.
			using (AboutDialog aboutBox = new AboutDialog())
				aboutBox.ShowDialog();
		}

		private void OnAboutRequested(object sender, System.EventArgs e)
		{
			ShowAboutDialog();
		}

		private IAddObjectForm CreateAddObjectForm()
		{
			return ControlFactory.GetAddObjectForm(this);
		}
	}
}
