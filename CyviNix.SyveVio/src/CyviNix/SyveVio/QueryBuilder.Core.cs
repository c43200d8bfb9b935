using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	public partial class QueryBuilder : System.Windows.Forms.UserControl
	{
		#region Members

		private readonly bool isNonVisualMode ;
		private readonly SubQueryList subQueries = new SubQueryList() ;
		private readonly List<Control> pendingControls = new List<Control>() ;
		private int subQueryNameCounter ;
		private ManualResetEvent busyEvent = new ManualResetEvent(true) ;
		private string webSessionId ;
		private System.EventHandler sqlUpdatedHandler ;
		private System.EventHandler queryColumnListUpdatedHandler ;
		private CteTabRenamingEventHandler cteTabRenamingHandler ;
		private CteTabRenamedEventHandler cteTabRenamedHandler ;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates the control with its panes.
		/// </summary>
		public QueryBuilder() : this(false)
		{
		}

		/// <summary>
		/// Creates the control; with nonVisualMode set it builds the query model only, without panes.
		/// </summary>
		public QueryBuilder(bool nonVisualMode)
		{
			this.isNonVisualMode = nonVisualMode;

			if (DefaultImageList == null)
				DefaultImageList = new ImageList();

			this.BuildControls();
			this.query.Updated += this.OnQuerySQLUpdated;
		}

		#endregion

		#region Public properties

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public BaseSQLContext SQLContext
		{
			get { return this.sqlContext; }
		}

		[DefaultValue(null)]
		[Description("Syntax provider of the query.")]
		public BaseSyntaxProvider SyntaxProvider
		{
			get { return this.GetSyntaxProvider(); }
			set { this.SetSyntaxProvider(value); }
		}

		[DefaultValue(null)]
		[Description("Metadata provider used to load metadata from the database.")]
		public BaseMetadataProvider MetadataProvider
		{
			get { return this.SQLContext.MetadataProvider; }
			set { this.SQLContext.MetadataProvider = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MetadataContainer MetadataContainer
		{
			get { return this.metadataContainer; }
			set { this.metadataContainer.Assign(value); }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MetadataStructure MetadataStructure
		{
			get { return this.metadataStructure; }
			set { this.metadataStructure.Assign(value); }
		}

		[DefaultValue(false)]
		[Description("When set, metadata is taken from the container only and never loaded from the database.")]
		public bool OfflineMode
		{
			get { return this.GetOfflineMode(); }
			set { this.SetOfflineMode(value); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public MetadataLoadingOptions MetadataLoadingOptions
		{
			get { return this.metadataContainer.LoadingOptions; }
			set { this.metadataContainer.LoadingOptions = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string SQL
		{
			get { return this.GetCurrentSql(); }
			set { this.SetSqlFromText(value); }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Query Query
		{
			get { return this.query; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SubQuery ActiveSubQuery
		{
			get { return this.activeSubQuery; }
			set { this.SetActiveSubQuery(value); }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SQLSelectStatement ResultQueryAST
		{
			get { return this.EnsureSelectStatement(); }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ParameterList Parameters
		{
			get { return this.GetParameterList(); }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public QueryStatistics QueryStatistics
		{
			get { return this.query.Statistics; }
		}

		[Browsable(false)]
		public SubQueryList SubQueries
		{
			get { return this.subQueries; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public PanesConfigurationOptions PanesConfigurationOptions
		{
			get { return this.panesConfigurationOptions; }
			set { this.panesConfigurationOptions.Assign(value); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public BehaviorOptions BehaviorOptions
		{
			get { return this.behaviorOptions; }
			set { this.behaviorOptions.Assign(value); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public VisualOptions VisualOptions
		{
			get { return this.visualOptions; }
			set { this.visualOptions.Assign(value); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public DesignPaneOptions DesignPaneOptions
		{
			get { return this.designPaneOptions; }
			set { this.designPaneOptions.Assign(value); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public DataSourceOptions DataSourceOptions
		{
			get { return this.dataSourceOptions; }
			set { this.dataSourceOptions.Assign(value); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public AddObjectFormOptions AddObjectFormOptions
		{
			get { return this.addObjectFormOptions; }
			set { this.addObjectFormOptions.Assign(value); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SQLGenerationOptions SQLGenerationOptions
		{
			get { return this.sqlGenerationOptions; }
			set { this.sqlGenerationOptions.Assign(value); }
		}

		/// <summary>
		/// Options of the query structure tree; they belong to its tree binder, so in non-visual mode there are none.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public QueryStructureTreeOptions QueryStructureTreeOptions
		{
			get { return this.queryStructureTreeSettings != null ? this.queryStructureTreeSettings.TreeOptions : null; }
			set
			{
				if (this.queryStructureTreeSettings != null)
					this.queryStructureTreeSettings.TreeOptions = value;
			}
		}

		/// <summary>
		/// The tab control that shows a tab page per sub-query.
		/// </summary>
		internal ICustomTabControl Tabs
		{
			get { return this.tabControl; }
		}

		[Browsable(false)]
		public ICustomTreeView DatabaseSchemaTree
		{
			get { return this.databaseSchemaTree; }
		}

		[Browsable(false)]
		public bool IsDisposing
		{
			get { return this.disposed; }
		}

		[Browsable(false)]
		public bool IsNonVisualMode
		{
			get { return this.isNonVisualMode; }
		}

		[Browsable(false)]
		public bool IsInitialized
		{
			get { return this.extendedSubqueries; }
		}

		[Browsable(false)]
		public bool IsUpdating
		{
			get { return this.IsSuspended(); }
		}

		/// <summary>
		/// Controls taken off their owners; they are disposed later by DisposePendingControls.
		/// </summary>
		internal List<Control> DestroyedControls
		{
			get { return this.pendingControls; }
		}

		#endregion

		#region Public events

		/// <summary>
		/// Occurs after the SQL of the query has changed.
		/// </summary>
		public event System.EventHandler SQLUpdated
		{
			add { this.sqlUpdatedHandler += value; }
			remove { this.sqlUpdatedHandler -= value; }
		}

		/// <summary>
		/// Occurs after the query column list of the active union sub-query has changed.
		/// </summary>
		public event System.EventHandler QueryColumnListUpdated
		{
			add { this.queryColumnListUpdatedHandler += value; }
			remove { this.queryColumnListUpdatedHandler -= value; }
		}

		/// <summary>
		/// Occurs after the language of the user interface has changed.
		/// </summary>
		public event System.EventHandler LanguageChanged
		{
			add { this.languageChangedHandler += value; }
			remove { this.languageChangedHandler -= value; }
		}

		/// <summary>
		/// Occurs when the control has a message for the user; without a handler a message box is shown.
		/// </summary>
		public event UserMessageEventHandler UserMessage
		{
			add { this.userMessageHandler += value; }
			remove { this.userMessageHandler -= value; }
		}

		/// <summary>
		/// Occurs before a common table expression is renamed from its tab; a handler can cancel the renaming.
		/// </summary>
		public event CteTabRenamingEventHandler CteTabRenaming
		{
			add { this.cteTabRenamingHandler += value; }
			remove { this.cteTabRenamingHandler -= value; }
		}

		/// <summary>
		/// Occurs after a common table expression was renamed from its tab.
		/// </summary>
		public event CteTabRenamedEventHandler CteTabRenamed
		{
			add { this.cteTabRenamedHandler += value; }
			remove { this.cteTabRenamedHandler -= value; }
		}

		#endregion

		#region Methods

		internal void OnCteTabRenaming(SubQuery subQuery, ref bool cancel)
		{
			if (this.cteTabRenamingHandler != null)
				this.cteTabRenamingHandler(subQuery, ref cancel);
		}

		internal void OnCteTabRenamed(SubQuery subQuery)
		{
			if (this.cteTabRenamedHandler != null)
				this.cteTabRenamedHandler(subQuery);
		}

		/// <summary>
		/// Binds the control to a web session; the key is kept for the lifetime of the control.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public void InitWebSession(string sessionId)
		{
			this.webSessionId = sessionId;
		}

		/// <summary>
		/// Loads the child items of a node's structure item and makes their nodes, nLevels deep.
		/// </summary>
		internal void RecursiveFill(MetadataStructureTreeController controller, object node, int nLevels)
		{
			MetadataStructureItem item = controller.GetMetadataStructureItemByTreeNode(node);
			if (item == null)
				return;

			item.LoadChildItems();
			controller.FillNode(node);

			if (nLevels <= 1)
				return;

			for (object child = controller.TreeView.GetNodeFirstChild(node); child != null; child = controller.TreeView.GetNodeNextSibling(child))
				this.RecursiveFill(controller, child, nLevels - 1);
		}

		internal void FireQueryColumnListUpdatedEvent()
		{
			if (this.queryColumnListUpdatedHandler != null)
				this.queryColumnListUpdatedHandler(this, EventArgs.Empty);
		}

		private void OnQuerySQLUpdated(object sender, EventArgs e)
		{
			this.ResetParameters();

			if (this.sqlUpdatedHandler != null)
				this.sqlUpdatedHandler(this, EventArgs.Empty);
		}

		#endregion
	}
}
