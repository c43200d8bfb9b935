/*
 * Shows the objects of a metadata container as a grouped, sorted tree and hands a chosen object to
 * the query builder when it is double-clicked or dragged out. Setting MetadataContainer subscribes
 * MetadataUpdated, and both container updates and option changes lead to ReloadNodes. ReloadNodes
 * copies and sorts the objects, then for each one AddObjectNode builds the chain of parent nodes
 * through CreateParentNodes and adds a leaf. FindOrAddNode reuses group nodes that have the same
 * text. Leaves carry their MetadataObject in Tag while group nodes keep a null Tag, and that
 * difference governs double-click, dragging, tooltips and caption editing. The mouse handlers
 * share dragBox and hoverNode, and a timer shows tooltips after the mouse pauses.
 */
using System;
using System.Data;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.ComponentModel;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using System.Collections.Generic;
using DevExpress.XtraEditors.Container;
namespace CyviNix.SyveVio
{

	[ToolboxItem(false)]
	public sealed partial class DevExpressMetadataTree : TreeList, IMetadataTree
	{
		/// <summary>
		/// The constructor reads MetadataTreeOptions from this builder straight away, so it must be
		/// non-null when the tree is created; options, SQL context, syntax provider and active
		/// subquery all come from it.
		/// </summary>
		private QueryBuilder currentQueryBuilder;
		private MetadataContainer currentMetadataContainer;
		/// <summary>
		/// One delegate instance is kept so that exactly this handler can be unregistered from the
		/// old container when the container changes or the tree is disposed.
		/// </summary>
		private EventHandler metadataUpdateHandler;
		/// <summary>
		/// A box of the system drag size centred on the last mouse-down point over a node; Empty
		/// means no press on a node, and a drag starts only when a left-button move leaves the box.
		/// </summary>
		private Rectangle dragBox;
		/// <summary>
		/// The node whose tooltip was last handled; it stops the same node from being shown again
		/// and chooses the timer delay in TreeMouseMove.
		/// </summary>
		private TreeListNode hoverNode;
		private readonly ToolTip toolTip;
		private readonly Timer toolTipTimer;

		public QueryBuilder QueryBuilder
		{
			get
			{
				return currentQueryBuilder;
			}
			set
			{
				currentQueryBuilder = value;
			}
		}


		public MetadataContainer MetadataContainer
		{
			get
			{
				return currentMetadataContainer;
			}
			set
			{
				// Goes through SetMetadataContainer so the update subscription moves from the old
				// container to the new one.
				SetMetadataContainer(value);
			}
		}


		public bool IsEmpty
		{
			get
			{
				// Counts every node, group nodes included, so a tree with only group captions is
				// not empty.
				return AllNodesCount == 0;
			}
		}

		public bool FlatBorder
		{
			get
			{
				return BorderStyle == BorderStyles.Flat;
			}
			set
			{
				BorderStyle = value ? BorderStyles.Flat : BorderStyles.Default;
			}
		}

		public ImageList ImageList
		{
			get
			{
				return (ImageList)this.SelectImageList;
			}
			set
			{
				SelectImageList = value;
			}
		}

		public override Color BackColor
		{
			get
			{
				return Appearance.Empty.BackColor;
			}
			set
			{
				// The empty area and the rows get the same colour so the blank space below the
				// last node matches the rows.
				Appearance.Empty.BackColor = value;
				Appearance.Row.BackColor = value;
			}
		}

		/// <summary>
		/// Sets up a read-only, single-select tree with no headers, grid lines or indicator, and
		/// one unnamed column whose cell text is read with GetDisplayText(0) and written with
		/// SetValue(0).
		/// </summary>
		public DevExpressMetadataTree(QueryBuilder queryBuilder)
		{
			currentQueryBuilder = queryBuilder;
			Dock = DockStyle.Fill;
			OptionsBehavior.Editable = false;
			OptionsBehavior.AllowIncrementalSearch = true;
			OptionsSelection.EnableAppearanceFocusedRow = false;
			OptionsSelection.InvertSelection = true;
			OptionsSelection.MultiSelect = false;
			OptionsView.ShowColumns = false;
			OptionsView.ShowHorzLines = false;
			OptionsView.ShowVertLines = false;
			OptionsView.ShowIndicator = false;
			// Column 0 is the only column, and all node text in this class is stored in it.
			Columns.Add();
			Columns[0].Caption = "";
			Columns[0].VisibleIndex = 0;
			toolTip = new ToolTip();
			toolTip.Popup += new PopupEventHandler(ToolTipPopup);
			toolTipTimer = new Timer();
			// A 300 ms pause before the first tooltip; TreeMouseMove switches to 1 ms once a node
			// has been handled so moving between nodes updates almost at once.
			toolTipTimer.Interval = 300;
			toolTipTimer.Tick += new EventHandler(ToolTipTimerTick);
			metadataUpdateHandler = new EventHandler(MetadataUpdated);
			// A change to the tree options triggers a forced reload, even when the container
			// reports no changed objects.
			QueryBuilder.MetadataTreeOptions.RegisterUpdateNotification(new EventHandler(OptionsUpdated));
			MouseDown += new MouseEventHandler(TreeMouseDown);
			MouseUp += new MouseEventHandler(TreeMouseUp);
			MouseMove += new MouseEventHandler(TreeMouseMove);
			MouseLeave += new EventHandler(TreeMouseLeave);
			DragOver += new DragEventHandler(TreeDragOver);
			DoubleClick += new EventHandler(TreeDoubleClick);
			CellValueChanged += new CellValueChangedEventHandler(TreeCellValueChanged);
		}

		/// <summary>
		/// Removing a new delegate instance works because delegates compare equal when target and
		/// method match. The container's notification is dropped only if a container was ever set.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			toolTip.Popup -= new PopupEventHandler(ToolTipPopup);
			toolTipTimer.Tick -= new EventHandler(ToolTipTimerTick);
			MouseDown -= new MouseEventHandler(TreeMouseDown);
			MouseUp -= new MouseEventHandler(TreeMouseUp);
			MouseMove -= new MouseEventHandler(TreeMouseMove);
			MouseLeave -= new EventHandler(TreeMouseLeave);
			DragOver -= new DragEventHandler(TreeDragOver);
			DoubleClick -= new EventHandler(TreeDoubleClick);
			CellValueChanged -= new CellValueChangedEventHandler(TreeCellValueChanged);
			if (metadataUpdateHandler != null)
			{
				if (MetadataContainer != null)
					MetadataContainer.UnregisterUpdateNotification(metadataUpdateHandler);
				metadataUpdateHandler = null;
			}
			base.Dispose(disposing);
		}

		Control IMetadataTree.GetControl()
		{
			return this;
		}

		private void OptionsUpdated(object sender, EventArgs e)
		{
			// Passes true so the tree is rebuilt even when the container's ObjectsUpdated flag is
			// false.
			ReloadNodes(true);
		}

		/// <summary>
		/// Selects the node under the cursor so later moves and double-clicks find it through
		/// Selection[0], and arms the drag box. For example, with a drag size of 4x4 and a press at
		/// (100,50), the box becomes (98,48,4,4).
		/// </summary>
		private void TreeMouseDown(object sender, MouseEventArgs e)
		{
			TreeListHitInfo hitInfo = CalcHitInfo(e.Location);
			TreeListNode node = hitInfo.Node;
			if (node == null)
			{
				// A press on empty space disarms dragging, so a move afterwards cannot drag the
				// node that was selected earlier.
				dragBox = Rectangle.Empty;
				return;
			}
			node.Selected = true;
			Size dragSize = SystemInformation.DragSize;
			dragBox = new Rectangle(new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);
		}

		private void TreeMouseUp(object sender, MouseEventArgs e)
		{
			dragBox = Rectangle.Empty;
		}

		private void TreeDragOver(object sender, DragEventArgs e)
		{
			// The tree serves only as a drag source and refuses anything dropped onto it.
			e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// The old container is unregistered before the swap so its updates no longer reload this
		/// tree; the new container is registered at once, so c must not be null.
		/// </summary>
		private void SetMetadataContainer(MetadataContainer c)
		{
			if (currentMetadataContainer != null)
				currentMetadataContainer.UnregisterUpdateNotification(metadataUpdateHandler);
			currentMetadataContainer = c;
			currentMetadataContainer.RegisterUpdateNotification(metadataUpdateHandler);
		}

		private void MetadataUpdated(object sender, EventArgs e)
		{
			// Container updates during teardown are ignored; passing false reloads only if the
			// container marks its objects as updated.
			if (!Disposing)
				ReloadNodes(false);
		}

		/// <summary>
		/// Acts only on a leaf that carries a metadata object and only when an active union
		/// subquery can receive it. The cursor must still be over that node, so a double-click
		/// elsewhere does not add the node selected earlier. The finally block restores the cursor
		/// even if adding throws.
		/// </summary>
		private void TreeDoubleClick(object sender, EventArgs e)
		{
			TreeListNode selNode = null;
			if (Selection.Count > 0)
				selNode = Selection[0];
			TreeListNode lastNode = selNode;
			if (lastNode != null && lastNode.Nodes.Count == 0 && lastNode.Tag != null && this.QueryBuilder.ActiveSubQuery != null && this.QueryBuilder.ActiveSubQuery.ActiveUnionSubquery != null && CalcHitInfo(PointToClient(MousePosition)).Node == lastNode)
			{
				Cursor.Current = Cursors.WaitCursor;
				try
				{
					AddNodeObject(lastNode);
				}
				finally
				{
					Cursor.Current = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// For group nodes (objInfo null), scans the children of parentNode, or the roots when it
		/// is null, for an untagged node with the same text and reuses it, so objects of one
		/// database, schema or type share a branch. For example, asking twice for "Tables" under
		/// one database node returns the first node. Object leaves are always appended, so two
		/// objects with the same text get separate leaves.
		/// </summary>
		private TreeListNode FindOrAddNode(TreeListNode parentNode, string displayText, int imageIndex, object objInfo)
		{
			string txt = displayText;
			if (objInfo == null)
			{
				TreeListNode node;
				if (parentNode == null)
					node = Nodes.Count > 0 ? Nodes[0] : null;
				else
					node = parentNode.FirstNode;
				while (node != null)
				{
					if (node.Tag == null && node.GetDisplayText(0) == txt)
					{
						node.Tag = objInfo;
						// A reused group node takes the image index of the latest request.
						node.ImageIndex = imageIndex;
						node.SelectImageIndex = imageIndex;
						return node;
					}
					node = node.NextNode;
				}
			}
			TreeListNode result = AppendNode(new object[] { txt }, parentNode);
			result.Tag = objInfo;
			result.ImageIndex = imageIndex;
			result.SelectImageIndex = imageIndex;
			return result;
		}

		/// <summary>
		/// Returning parentNode unchanged when hidden removes the database level from the path. The
		/// caption is the database name with the DBLink text appended when present, the DBLink text
		/// alone when there is no database, or a localized current-database caption when there are
		/// neither.
		/// </summary>
		private TreeListNode AddDatabaseNode(TreeListNode parentNode, MetadataObject obj, NodeParams state, bool hideDatabaseNode)
		{
			if (hideDatabaseNode)
				return parentNode;
			string txt;
			if (!Helpers.IsQualifiedNameEmpty(obj.Database))
			{
				txt = ((AstNode)obj.Database).SimpleSQL(this.QueryBuilder.SQLContext.SQLBuilderMetadata);
				if (obj.DBLink.Count > 0)
					txt = txt + "].." + ((AstNode)obj.DBLink).SimpleSQL(obj.SQLContext.SQLBuilderMetadata);
			}
			else if (obj.DBLink.Count != 0)
				txt = "].." + ((AstNode)obj.DBLink).SimpleSQL(obj.SQLContext.SQLBuilderMetadata);
			else
				txt = Helpers.Localizer.GetString("rsMetadataTreeCurrentDatabase", Helpers.strMetadataTreeCurrentDatabase);
			return FindOrAddNode(parentNode, txt, state.DatabaseImage, null);
		}

		/// <summary>
		/// An object without a schema gets the provider's empty-schema name as its schema caption
		/// when the syntax supports schemas and supplies such a name; otherwise no schema level is
		/// added and parentNode is returned.
		/// </summary>
		private TreeListNode AddSchemaNode(TreeListNode parentNode, MetadataObject obj, NodeParams state)
		{
			TreeListNode result;
			if (!obj.Schema.IsEmpty())
				result = FindOrAddNode(parentNode, ((AstNode)obj.Schema).SimpleSQL(this.QueryBuilder.SQLContext.SQLBuilderMetadata), state.SchemaImage, null);
			else if (this.QueryBuilder.SyntaxProvider.IsSupportSchemas())
			{
				AstTokenIdentifier emptySchemaName = this.QueryBuilder.SyntaxProvider.GetEmptySchemaName(this.QueryBuilder.SQLContext);
				if (emptySchemaName != null)
					result = FindOrAddNode(parentNode, ((AstNode)emptySchemaName).SimpleSQL(this.QueryBuilder.SQLContext.SQLBuilderMetadata), state.SchemaImage, null);
				else
					result = parentNode;
			}
			else
				result = parentNode;
			return result;
		}

		private TreeListNode AddGroupNode(TreeListNode parentNode, NodeParams state)
		{
			return FindOrAddNode(parentNode, state.NodeText, state.GroupImage, null);
		}

		/// <summary>
		/// Starts at the root (null) and applies the actions in array order, each returning the
		/// parent for the next one, so the array order is the nesting order. For example,
		/// {Database, Type} gives database node &gt; "Tables" &gt; object, and an empty array
		/// returns null so the object becomes a root node.
		/// </summary>
		private TreeListNode CreateParentNodes(MetadataObject obj, CreateNodeAction[] nodeCreateActions, NodeParams state, bool hideDatabaseNode)
		{
			TreeListNode foundNode = null;
			for (int nodeCreateActionsIndex = nodeCreateActions.GetLowerBound(0); nodeCreateActionsIndex <= nodeCreateActions.GetUpperBound(0); nodeCreateActionsIndex ++)
			{
				CreateNodeAction action = nodeCreateActions[nodeCreateActionsIndex];
				switch (action)
				{
					case CreateNodeAction.Type:
						foundNode = AddGroupNode(foundNode, state);
						break;
					case CreateNodeAction.Database:
						foundNode = AddDatabaseNode(foundNode, obj, state, hideDatabaseNode);
						break;
					case CreateNodeAction.Schema:
						foundNode = AddSchemaNode(foundNode, obj, state);
						break;
				}
			}
			return foundNode;
		}

		/// <summary>
		/// Skips hidden objects and objects excluded by the user or system flags, then picks the
		/// parent path and the leaf caption from the grouping type. In every case AltName wins when
		/// UseAltNames is on and AltName is not empty. Groupings with a Schema level otherwise show
		/// the SimpleSQL of Name; the rest use GetNameAsString, whose first argument is true only
		/// for ogtTypes and the default case.
		/// </summary>
		private void AddObjectNode(NodeParams state, bool hideDatabaseNode)
		{
			TreeListNode parentNode;
			string displayText;
			if (!state.MetadataEntry.Visible)
				return;
			// System objects need ShowSystem and user objects need ShowUser; otherwise the object
			// gets no node.
			if (state.MetadataEntry.System ? !state.ShowSystem : !state.ShowUser)
				return;
			switch (this.QueryBuilder.MetadataTreeOptions.GroupingType)
			{
				case ObjectsGroupingType.ogtDatabases:
					parentNode = CreateParentNodes(state.MetadataEntry, new CreateNodeAction[]
						{
							CreateNodeAction.Database
						}, state, hideDatabaseNode);
					if (this.QueryBuilder.SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(state.MetadataEntry.AltName))
						displayText = state.MetadataEntry.AltName;
					else
						displayText = state.MetadataEntry.GetNameAsString(false, true, true, this.QueryBuilder.SQLContext.SQLBuilderMetadata);
					break;
				case ObjectsGroupingType.ogtTypes:
					parentNode = CreateParentNodes(state.MetadataEntry, new CreateNodeAction[]
						{
							CreateNodeAction.Type
						}, state, hideDatabaseNode);
					if (this.QueryBuilder.SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(state.MetadataEntry.AltName))
						displayText = state.MetadataEntry.AltName;
					else
						displayText = state.MetadataEntry.GetNameAsString(true, true, true, this.QueryBuilder.SQLContext.SQLBuilderMetadata);
					break;
				case ObjectsGroupingType.ogtDatabasesTypes:
					parentNode = CreateParentNodes(state.MetadataEntry, new CreateNodeAction[]
						{
							CreateNodeAction.Database,
							CreateNodeAction.Type
						}, state, hideDatabaseNode);
					if (this.QueryBuilder.SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(state.MetadataEntry.AltName))
						displayText = state.MetadataEntry.AltName;
					else
						displayText = state.MetadataEntry.GetNameAsString(false, true, true, this.QueryBuilder.SQLContext.SQLBuilderMetadata);
					break;
				case ObjectsGroupingType.ogtDatabasesSchemas:
					parentNode = CreateParentNodes(state.MetadataEntry, new CreateNodeAction[]
						{
							CreateNodeAction.Database,
							CreateNodeAction.Schema
						}, state, hideDatabaseNode);
					if (this.QueryBuilder.SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(state.MetadataEntry.AltName))
						displayText = state.MetadataEntry.AltName;
					else
						displayText = ((AstNode)state.MetadataEntry.Name).SimpleSQL(this.QueryBuilder.SQLContext.SQLBuilderMetadata);
					break;
				case ObjectsGroupingType.ogtTypesDatabases:
					parentNode = CreateParentNodes(state.MetadataEntry, new CreateNodeAction[]
						{
							CreateNodeAction.Type,
							CreateNodeAction.Database
						}, state, hideDatabaseNode);
					if (this.QueryBuilder.SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(state.MetadataEntry.AltName))
						displayText = state.MetadataEntry.AltName;
					else
						displayText = state.MetadataEntry.GetNameAsString(false, true, true, this.QueryBuilder.SQLContext.SQLBuilderMetadata);
					break;
				case ObjectsGroupingType.ogtDatabasesSchemasTypes:
					parentNode = CreateParentNodes(state.MetadataEntry, new CreateNodeAction[]
						{
							CreateNodeAction.Database,
							CreateNodeAction.Schema,
							CreateNodeAction.Type
						}, state, hideDatabaseNode);
					if (this.QueryBuilder.SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(state.MetadataEntry.AltName))
						displayText = state.MetadataEntry.AltName;
					else
						displayText = ((AstNode)state.MetadataEntry.Name).SimpleSQL(this.QueryBuilder.SQLContext.SQLBuilderMetadata);
					break;
				case ObjectsGroupingType.ogtDatabasesTypesSchemas:
					parentNode = CreateParentNodes(state.MetadataEntry, new CreateNodeAction[]
						{
							CreateNodeAction.Database,
							CreateNodeAction.Type,
							CreateNodeAction.Schema
						}, state, hideDatabaseNode);
					if (this.QueryBuilder.SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(state.MetadataEntry.AltName))
						displayText = state.MetadataEntry.AltName;
					else
						displayText = ((AstNode)state.MetadataEntry.Name).SimpleSQL(this.QueryBuilder.SQLContext.SQLBuilderMetadata);
					break;
				case ObjectsGroupingType.ogtTypesDatabasesSchemas:
					parentNode = CreateParentNodes(state.MetadataEntry, new CreateNodeAction[]
						{
							CreateNodeAction.Type,
							CreateNodeAction.Database,
							CreateNodeAction.Schema
						}, state, hideDatabaseNode);
					if (this.QueryBuilder.SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(state.MetadataEntry.AltName))
						displayText = state.MetadataEntry.AltName;
					else
						displayText = ((AstNode)state.MetadataEntry.Name).SimpleSQL(this.QueryBuilder.SQLContext.SQLBuilderMetadata);
					break;
				default:
					parentNode = CreateParentNodes(state.MetadataEntry, new CreateNodeAction[]
						{
						}, state, hideDatabaseNode);
					if (this.QueryBuilder.SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(state.MetadataEntry.AltName))
						displayText = state.MetadataEntry.AltName;
					else
						displayText = state.MetadataEntry.GetNameAsString(true, true, true, this.QueryBuilder.SQLContext.SQLBuilderMetadata);
					break;
			}
			// The leaf is tagged with its metadata object, which marks it as addable, draggable
			// and editable, unlike group nodes.
			if (state.MetadataEntry.System)
				FindOrAddNode(parentNode, displayText, state.SystemImage, state.MetadataEntry);
			else
				FindOrAddNode(parentNode, displayText, state.UserImage, state.MetadataEntry);
		}

		/// <summary>
		/// Compares every object's Database with the first one. Lists of zero or one object count
		/// as a single database; for example, three objects all in database A give true, and one in
		/// B gives false.
		/// </summary>
		private static bool IsSingleDatabase(IList<MetadataObject> list)
		{
			if (list.Count > 1)
			{
				SQLQualifiedName qName = list[0].Database;
				for (int i = 1; i < list.Count; i ++)
				{
					if (!qName.SQLContext.IsQualifiedNamesEqual(qName, list[i].Database))
					{
						return false;
					}
				}
			}
			return true;
		}

		public void ReloadNodes()
		{
			ReloadNodes(false);
		}

		/// <summary>
		/// Does nothing while the builder or the tree is being disposed, or when there is no syntax
		/// provider. Without forceReload it also waits until the container reports updated objects.
		/// The objects are copied into a list so sorting never reorders the container.
		/// </summary>
		public void ReloadNodes(bool forceReload)
		{
			if (!QueryBuilder.IsDisposing && !Disposing)
				if (forceReload || MetadataContainer.ObjectsUpdated)
				{
					if (QueryBuilder.SyntaxProvider != null)
					{
						List<MetadataObject> sortedList = new List<MetadataObject>();
						sortedList.Capacity = MetadataContainer.Count;
						for (int metadataObjectsIndex = 0; metadataObjectsIndex < MetadataContainer.Count; metadataObjectsIndex ++)
							sortedList.Add(MetadataContainer[metadataObjectsIndex]);
						// ostNone still sorts by name; any sorting type not listed here keeps the
						// container order.
						switch (QueryBuilder.MetadataTreeOptions.SortingType)
						{
							case ObjectsSortingType.ostNone:
								sortedList.Sort(new SortByNameCompare());
								break;
							case ObjectsSortingType.ostType:
								sortedList.Sort(new SortByTypeNameCompare());
								break;
							case ObjectsSortingType.ostSchemaType:
								sortedList.Sort(new SortBySchemaTypeNameCompare());
								break;
						}
						bool hideDatabaseNode;
						// The database level is hidden only when the option is on and every
						// object, visible or not, shares one database.
						if (QueryBuilder.MetadataTreeOptions.HideSingleDatabaseNode)
							hideDatabaseNode = IsSingleDatabase(sortedList);
						else
							hideDatabaseNode = false;
						// BeginUpdate and BeginUnboundLoad are paired with the End calls in
						// finally, so painting and loading resume even if building a node throws.
						try
						{
							Cursor.Current = Cursors.WaitCursor;
							BeginUpdate();
							BeginUnboundLoad();
							// The selection is cleared before the nodes so that Selection[0] never
							// points at a removed node.
							Selection.Clear();
							ClearNodes();
							// Each type group caption comes from the options, or when that is
							// empty, from the localizer with an English fallback text.
							string tablesNodeText;
							if (string.IsNullOrEmpty(QueryBuilder.MetadataTreeOptions.TablesNodeText))
								tablesNodeText = Helpers.Localizer.GetString("rsMetadataTreeTablesNodeText", "Tables");
							else
								tablesNodeText = QueryBuilder.MetadataTreeOptions.TablesNodeText;
							string viewsNodeText;
							if (string.IsNullOrEmpty(QueryBuilder.MetadataTreeOptions.ViewsNodeText))
								viewsNodeText = Helpers.Localizer.GetString("rsMetadataTreeViewsNodeText", "Views");
							else
								viewsNodeText = QueryBuilder.MetadataTreeOptions.ViewsNodeText;
							string proceduresNodeText;
							if (string.IsNullOrEmpty(QueryBuilder.MetadataTreeOptions.ProceduresNodeText))
								proceduresNodeText = Helpers.Localizer.GetString("rsMetadataTreeStoredProceduresNodeText", "Stored Procedures");
							else
								proceduresNodeText = QueryBuilder.MetadataTreeOptions.ProceduresNodeText;
							string synonymsNodeText;
							if (string.IsNullOrEmpty(QueryBuilder.MetadataTreeOptions.SynonymsNodeText))
								synonymsNodeText = Helpers.Localizer.GetString("rsMetadataTreeSynonymsNodeText", "Synonyms");
							else
								synonymsNodeText = QueryBuilder.MetadataTreeOptions.SynonymsNodeText;
							// Each object is routed by its class to that type's caption,
							// visibility flags and images; objects of any other class get no node.
							for (int metaInfoIndex = 0; metaInfoIndex < sortedList.Count; metaInfoIndex++)
							{
								if (sortedList[metaInfoIndex] is MetadataTable)
								{
									AddObjectNode(new NodeParams(sortedList[metaInfoIndex], tablesNodeText, QueryBuilder.MetadataTreeOptions.ShowUserTables, QueryBuilder.MetadataTreeOptions.ShowSystemTables, QueryBuilder.MetadataTreeOptions.DatabaseImageIndex, QueryBuilder.MetadataTreeOptions.SchemaImageIndex, QueryBuilder.MetadataTreeOptions.TablesNodeImageIndex, QueryBuilder.MetadataTreeOptions.UserTablesImageIndex, QueryBuilder.MetadataTreeOptions.SystemTablesImageIndex), hideDatabaseNode);
								}
								else if (sortedList[metaInfoIndex] is MetadataView)
								{
									AddObjectNode(new NodeParams(sortedList[metaInfoIndex], viewsNodeText, QueryBuilder.MetadataTreeOptions.ShowUserViews, QueryBuilder.MetadataTreeOptions.ShowSystemViews, QueryBuilder.MetadataTreeOptions.DatabaseImageIndex, QueryBuilder.MetadataTreeOptions.SchemaImageIndex, QueryBuilder.MetadataTreeOptions.ViewsNodeImageIndex, QueryBuilder.MetadataTreeOptions.UserViewsImageIndex, QueryBuilder.MetadataTreeOptions.SystemViewsImageIndex), hideDatabaseNode);
								}
								else if (sortedList[metaInfoIndex] is MetadataProcedure)
								{
									AddObjectNode(new NodeParams(sortedList[metaInfoIndex], proceduresNodeText, QueryBuilder.MetadataTreeOptions.ShowUserProcedures, QueryBuilder.MetadataTreeOptions.ShowSystemProcedures, QueryBuilder.MetadataTreeOptions.DatabaseImageIndex, QueryBuilder.MetadataTreeOptions.SchemaImageIndex, QueryBuilder.MetadataTreeOptions.ProceduresNodeImageIndex, QueryBuilder.MetadataTreeOptions.UserProceduresImageIndex, QueryBuilder.MetadataTreeOptions.SystemProceduresImageIndex), hideDatabaseNode);
								}
								else if (sortedList[metaInfoIndex] is MetadataSynonym)
								{
									AddObjectNode(new NodeParams(sortedList[metaInfoIndex], synonymsNodeText, QueryBuilder.MetadataTreeOptions.ShowUserSynonyms, QueryBuilder.MetadataTreeOptions.ShowSystemSynonyms, QueryBuilder.MetadataTreeOptions.DatabaseImageIndex, QueryBuilder.MetadataTreeOptions.SchemaImageIndex, QueryBuilder.MetadataTreeOptions.SynonymsNodeImageIndex, QueryBuilder.MetadataTreeOptions.UserSynonymsImageIndex, QueryBuilder.MetadataTreeOptions.SystemSynonymsImageIndex), hideDatabaseNode);
								}
							}
							if (Nodes.Count > 0)
							{
								// A negative DefaultExpandLevel expands everything. Otherwise each
								// root is expanded to that depth; for example, level 2 opens the
								// roots and their children, and level 0 leaves all nodes
								// collapsed.
								if (QueryBuilder.MetadataTreeOptions.DefaultExpandLevel < 0)
								{
									ExpandAll();
								}
								else
								{
									TreeListNode node = Nodes[0];
									while (node != null)
									{
										ExpandToLevel(node, 1, QueryBuilder.MetadataTreeOptions.DefaultExpandLevel);
										node = node.NextNode;
									}
								}
								// After a rebuild the view scrolls back to the first node.
								TopVisibleNodeIndex = 0;
							}
						}
						finally
						{
							EndUnboundLoad();
							EndUpdate();
							Cursor.Current = Cursors.Default;
						}
					}
				}
		}

		/// <summary>
		/// deep counts from 1 at the root. A node is expanded when deep is at most maxDeep, and its
		/// children are visited only while deep is below maxDeep, so recursion stops at maxDeep.
		/// </summary>
		private static void ExpandToLevel(TreeListNode node, int deep, int maxDeep)
		{
			if (deep > maxDeep)
				return;
			node.Expanded = true;
			if (deep < maxDeep)
			{
				TreeListNode nestedObjectsNode = node.FirstNode;
				while (nestedObjectsNode != null)
				{
					ExpandToLevel(nestedObjectsNode, deep + 1, maxDeep);
					nestedObjectsNode = nestedObjectsNode.NextNode;
				}
			}
		}

		DataSource IMetadataTree.AddMetadataObject(MetadataObject metadataObject)
		{
			// Uses the origin as the reference point because no drop position exists.
			return ((IMetadataTree)this).AddMetadataObjectAt(metadataObject, new Point(0, 0));
		}

		private DataSource AddNodeObject(TreeListNode node)
		{
			return AddNodeObjectAt(node, new Point(0, 0));
		}

		/// <summary>
		/// Group nodes have no Tag, so they add nothing and yield null.
		/// </summary>
		private DataSource AddNodeObjectAt(TreeListNode node, Point refPt)
		{
			if (node.Tag != null)
				return ((IMetadataTree)this).AddMetadataObjectAt((MetadataObject)node.Tag, refPt);
			return null;
		}

		/// <summary>
		/// Once editing is allowed, the edited text of a leaf becomes its object's AltName, and
		/// group nodes are ignored. Clearing the text puts the SimpleSQL of the object's Name back
		/// into the cell, so the node never shows an empty caption.
		/// </summary>
		private void TreeCellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			if (e.Node.Tag != null)
			{
				if (e.Value != null)
				{
					((MetadataObject)e.Node.Tag).AltName = (string)e.Value;
					if (string.IsNullOrEmpty((string)e.Value))
						e.Node.SetValue(0, ((MetadataObject)e.Node.Tag).Name.SimpleSQL(this.QueryBuilder.SQLContext.SQLBuilderMetadata));
				}
			}
		}

		void IMetadataTree.Clear()
		{
			// Nodes are left alone while there is no builder or it is being disposed.
			if (this.QueryBuilder != null && !this.QueryBuilder.IsDisposing)
			{
				Selection.Clear();
				ClearNodes();
			}
		}

		void IMetadataTree.AllowEditing(bool allow)
		{
			OptionsBehavior.Editable = allow;
		}

		/// <summary>
		/// With the left button held and the cursor outside dragBox, drags the selected leaf's
		/// metadata object as a Copy; group nodes cannot be dragged. Every move restarts the
		/// tooltip timer so the tooltip appears only after the mouse rests.
		/// </summary>
		private void TreeMouseMove(object sender, MouseEventArgs e)
		{
			TreeListNode selNode = null;
			if (Selection.Count > 0)
				selNode = Selection[0];
			TreeListNode lastNode = selNode;
			if (lastNode != null)
			{
				if ((e.Button & MouseButtons.Left) == MouseButtons.Left && dragBox != Rectangle.Empty && !dragBox.Contains(e.X, e.Y) && lastNode.Tag != null)
				{
					DoDragDrop(lastNode.Tag, DragDropEffects.Copy);
				}
			}
			toolTipTimer.Stop();
			toolTipTimer.Interval = hoverNode == null ? 300 : 1;
			toolTipTimer.Start();
		}

		private void TreeMouseLeave(object sender, EventArgs e)
		{
			// Clearing hoverNode makes the next entry wait 300 ms again and lets the same node
			// show its tooltip again.
			hoverNode = null;
			toolTip.Hide(this);
		}

		/// <summary>
		/// The timer fires once per pause. A pause over empty space or over the node already
		/// handled leaves the tooltip as it is. The text is the long description, else the short
		/// one, and the builder's hook may replace it; for group nodes obj is null and the hook is
		/// still called.
		/// </summary>
		private void ToolTipTimerTick(object sender, EventArgs e)
		{
			toolTipTimer.Stop();
			Point newMousePosition = PointToClient(MousePosition);
			TreeListHitInfo tliHit = CalcHitInfo(newMousePosition);
			if (tliHit.Node == null)
				return;
			if (tliHit.Node == hoverNode)
				return;
			hoverNode = tliHit.Node;
			MetadataObject obj = tliHit.Node.Tag as MetadataObject;
			string text = "";
			if (obj != null)
			{
				if (!string.IsNullOrEmpty(obj.LongDescription))
					text = obj.LongDescription;
				else if (!string.IsNullOrEmpty(obj.ShortDescription))
					text = obj.ShortDescription;
			}
			this.QueryBuilder.OnGetMetadataTreeToolTipText(obj, ref text);
			if (!string.IsNullOrEmpty(text))
				toolTip.Show(text, this, newMousePosition.X + 20, newMousePosition.Y + 10);
			else
				toolTip.Hide(this);
		}

		/// <summary>
		/// A tooltip wider than 400 px is resized to the preferred size of a Label with the same
		/// text and 5 px padding when offered 400 by 20. The label is disposed after it has been
		/// measured.
		/// </summary>
		private void ToolTipPopup(object sender, PopupEventArgs e)
		{
			if (e.ToolTipSize.Width > 400)
			{
				using (Label measureLabel = new Label())
				{
					measureLabel.Text = toolTip.GetToolTip(this);
					measureLabel.Padding = new Padding(5);
					Size maxSize = new Size(400, 20);
					Size preferredSize = measureLabel.GetPreferredSize(maxSize);
					e.ToolTipSize = preferredSize;
				}
			}
		}

		/// <summary>
		/// Holds what AddObjectNode needs for one object: the object, its type group caption, the
		/// user and system visibility flags, and the images for each tree level. ReloadNodes
		/// creates a new one for each object.
		/// </summary>
		private struct NodeParams
		{
			public readonly MetadataObject MetadataEntry;
			public readonly string NodeText;
			public readonly bool ShowUser;
			public readonly bool ShowSystem;
			public readonly int DatabaseImage;
			public readonly int SchemaImage;
			public readonly int GroupImage;
			public readonly int UserImage;
			public readonly int SystemImage;

			public NodeParams(MetadataObject obj, string captionForNode, bool showUserObjects, bool showSystemObjects, int databaseImageIndex, int schemaImageIndex, int nodeImageIndex, int userObjectImageIndex, int systemObjectImageIndex)
			{
				MetadataEntry = obj;
				NodeText = captionForNode;
				ShowUser = showUserObjects;
				ShowSystem = showSystemObjects;
				DatabaseImage = databaseImageIndex;
				SchemaImage = schemaImageIndex;
				GroupImage = nodeImageIndex;
				UserImage = userObjectImageIndex;
				SystemImage = systemObjectImageIndex;
			}
		}
	}
}
