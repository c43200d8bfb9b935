/*
 * Shows the metadata objects of a MetadataContainer (tables, views, procedures and synonyms) as a
 * WinForms tree, grouped under database, schema and type folder nodes as the QueryBuilder's
 * MetadataTreeOptions direct. The user can add those objects to the active union subquery by
 * double-clicking or dragging them. A container update or an options update calls ReloadNodes,
 * which copies and sorts the objects and passes each one to AddNode as a NodeBuildInfo. CreateNode
 * then walks the grouping steps through FindChildNode, which reuses or creates the folder nodes;
 * the leaf node's Tag holds the MetadataObject, and the drag, double-click, rename and tooltip
 * code all read it from there. ReloadNodes reads MetadataContainer without a null check, so a
 * container must be assigned before any reload can run.
 */
using CyviNix.SyveVio.Syntax.Ast;
using CyviNix.SyveVio.Web.Extenders;
using System.Collections.Generic;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Kept out of the designer toolbox; the tree is built in code and needs a QueryBuilder passed
	/// to its constructor.
	/// </summary>
	[ToolboxItem(false)]
	public sealed class MetadataTree : TreeView, IMetadataTree
	{
		private QueryBuilder _queryBuilder;
		private MetadataContainer _metadataContainer;
		/// <summary>
		/// Created once in the constructor so the same delegate instance can be registered and
		/// later unregistered with whichever container is current.
		/// </summary>
		private EventHandler _metadataContainerEventHandler;
		/// <summary>
		/// Area around the mouse-down point that the pointer must leave before a drag starts;
		/// Rectangle.Empty means no drag is armed.
		/// </summary>
		private Rectangle _dragRectangle;
		/// <summary>
		/// Node whose tooltip is currently shown; it stops repeated popups for the same node and
		/// shortens the timer delay while a tooltip is up.
		/// </summary>
		private TreeNode _toolTipNode;

		private readonly ToolTip _toolTip;
		/// <summary>
		/// Delays the tooltip after the mouse moves, so a tooltip appears only once the pointer
		/// rests.
		/// </summary>
		private readonly Timer _tooltipPopupTimer;

		public QueryBuilder QueryBuilder
		{
			get { return _queryBuilder; }
			set { _queryBuilder = value; }
		}

		public MetadataContainer MetadataContainer
		{
			get { return _metadataContainer; }
			// Goes through SetMetadataContainer so the update subscription moves from the old
			// container to the new one.
			set { SetMetadataContainer(value); }
		}

		public bool IsEmpty
		{
			get { return Nodes.Count == 0; }
		}

        bool IMetadataTree.FlatBorder
        {
            get { return BorderStyle == BorderStyle.FixedSingle; }
            // True selects a single-line border; false selects the 3D border.
            set { BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.Fixed3D; }
        }

        /// <summary>
        /// The queryBuilder must not be null, because its MetadataTreeOptions are subscribed to at
        /// the end of the constructor.
        /// </summary>
        public MetadataTree(QueryBuilder queryBuilder)
		{
			_queryBuilder = queryBuilder;

			HideSelection = false;
			LabelEdit = false;
			ShowNodeToolTips = true;

			Dock = DockStyle.Fill;

			_toolTip = new ToolTip();
			_toolTip.Popup += toolTip_Popup;

			_tooltipPopupTimer = new Timer { Interval = 300 };
			_tooltipPopupTimer.Tick += tooltipPopupTimer_Tick;

			_metadataContainerEventHandler = metadataContainer_Updated;

			// A change to the options forces a full rebuild, even when the container reports no
			// updated objects.
			QueryBuilder.MetadataTreeOptions.RegisterUpdateNotification(MetadataLoadingOptions_Updated);
		}

	    Control IMetadataTree.GetControl()
	    {
	        return this;
	    }

		protected override void Dispose(bool disposing)
		{
			_toolTip.Popup -= toolTip_Popup;
			_tooltipPopupTimer.Tick -= tooltipPopupTimer_Tick;

			// Unsubscribes from the current container; clearing the handler afterwards keeps a
			// second Dispose call from repeating this.
			if (_metadataContainerEventHandler != null)
			{
				if (MetadataContainer != null)
					MetadataContainer.UnregisterUpdateNotification(_metadataContainerEventHandler);
				_metadataContainerEventHandler = null;
			}

			base.Dispose(disposing);
		}

		private void MetadataLoadingOptions_Updated(object sender, EventArgs e)
		{
			ReloadNodes(true);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Selects the node under the cursor on any mouse button, so later double-click and
			// drag code can work on SelectedNode.
			TreeNode overNode = GetNodeAt(e.X, e.Y);
			SelectedNode = overNode;

			if (SelectedNode != null)
			{
				Size dragSize = SystemInformation.DragSize;
				// Centers a drag-sized box on the click. For example, with a 4x4 drag size, a
				// click at (100,50) gives a rectangle at (98,48) of size 4x4.
				_dragRectangle = new Rectangle(new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);
			}
			else
				_dragRectangle = Rectangle.Empty;

			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Releasing the button disarms the drag, so moving later with the button held does not
			// start one.
			_dragRectangle = Rectangle.Empty; ;
			base.OnMouseUp(e);
		}

		protected override void OnDragOver(DragEventArgs e)
		{
			// The tree only acts as a drag source; it refuses every drop onto itself.
			e.Effect = DragDropEffects.None;
			base.OnDragOver(e);
		}

		#region node managment methods

		private void SetMetadataContainer(MetadataContainer container)
		{
			if (_metadataContainer != null)
				_metadataContainer.UnregisterUpdateNotification(_metadataContainerEventHandler);

			_metadataContainer = container;

			// The new container must not be null; it is dereferenced here to register for updates.
			_metadataContainer.RegisterUpdateNotification(_metadataContainerEventHandler);

		}

		private void metadataContainer_Updated(object sender, EventArgs e)
		{
			// Skips the rebuild while the control is being disposed.
			if (!Disposing)
				ReloadNodes();
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			// Acts only for a leaf node that carries a metadata object, and only when an active
			// union subquery exists to receive it.
			if (SelectedNode != null && SelectedNode.Nodes.Count == 0 && SelectedNode.Tag != null && QueryBuilder.ActiveSubQuery != null && QueryBuilder.ActiveSubQuery.ActiveUnionSubquery != null)
			{
				// Checks that the double-click landed on the selected node itself and not on empty
				// space beside it.
				if (GetNodeAt(PointToClient(MousePosition)) == SelectedNode)
					using (new CursorKeeper(Cursors.WaitCursor))
						AddDataSourceFromNode(SelectedNode);
			}
			base.OnDoubleClick(e);
		}

		/// <summary>
		/// For a folder node (nodeTag null), it looks for an existing untagged child with the same
		/// text under parent, or among the root nodes when parent is null, and reuses it. Otherwise
		/// it appends a new node. A tagged leaf is therefore always added as a new node. For
		/// example, two tables in schema dbo share one dbo folder: the second lookup finds the
		/// folder the first one created.
		/// </summary>
		private TreeNode FindChildNode(TreeNode parent, string nodeText, int imageIndex, object nodeTag)
		{
			if (nodeTag == null && parent != null)
			{
				TreeNode node = parent.FirstNode;
				while (node != null)
				{
					if (node.Tag == null && node.Text == nodeText)
					{
						node.Tag = nodeTag;
						node.ImageIndex = imageIndex;
						node.SelectedImageIndex = imageIndex;

						return node;
					}

					node = node.NextNode;
				}
			}
			else if (nodeTag == null)
			{
				if (Nodes.Count > 0)
				{
					TreeNode node = Nodes[0];
					while (node != null)
					{
						if (node.Tag == null && node.Text == nodeText)
						{
							node.Tag = nodeTag;
							node.ImageIndex = imageIndex;
							node.SelectedImageIndex = imageIndex;

							return node;
						}

						node = node.NextNode;
					}
				}
			}

			TreeNode newNode;
			if (parent != null)
				newNode = parent.Nodes.Add(nodeText);
			else
				newNode = Nodes.Add(nodeText);

			newNode.Tag = nodeTag;
			newNode.ImageIndex = imageIndex;
			newNode.SelectedImageIndex = imageIndex;

			return newNode;
		}

		private TreeNode CreateDatabaseChild(TreeNode parentNode, MetadataObject metadataObject, NodeBuildInfo param, bool displayLinksForDatabase)
		{
			// When every object shares one database and the single database node is to be hidden,
			// the database level is skipped and the object stays under the parent.
			if(displayLinksForDatabase)
				return parentNode;

			string text;
			// The label is the database name, with the link name after dbLinkChar when a link is
			// present. With only a link, it is dbLinkChar and the link. With neither, it is the
			// localized current-database text.
			if (!Helpers.IsQualifiedNameEmpty(metadataObject.Database))
			{
				text = metadataObject.Database.SimpleSQL(QueryBuilder.SQLContext.SQLBuilderMetadata);
				if (metadataObject.DBLink.Count > 0)
					text = text + Syntax.Constants.dbLinkChar + metadataObject.DBLink.SimpleSQL(metadataObject.SQLContext.SQLBuilderMetadata);
			}
			else if (metadataObject.DBLink.Count > 0)
				text = Syntax.Constants.dbLinkChar + metadataObject.DBLink.SimpleSQL(metadataObject.SQLContext.SQLBuilderMetadata);
			else
				text = Helpers.Localizer.GetString("strCurrentDatabase", Helpers.strMetadataTreeCurrentDatabase);
			return FindChildNode(parentNode, text, param.DatabaseImageIndex, null);
		}

		/// <summary>
		/// An object with a schema gets a schema folder. Without one, it uses the provider's
		/// empty-schema name when the provider supports schemas and returns such a name. Otherwise
		/// no schema level is added.
		/// </summary>
		private TreeNode CreateSchemaChild(TreeNode parentNode, MetadataObject metadataObject, NodeBuildInfo param)
		{
			if(!metadataObject.Schema.IsEmpty())
				return FindChildNode(parentNode, metadataObject.Schema.SimpleSQL(this.QueryBuilder.SQLContext.SQLBuilderMetadata), param.SchemaImageIndex, null);

			if (this.QueryBuilder.SyntaxProvider.IsSupportSchemas())
			{
				var emptySchemaName = this.QueryBuilder.SyntaxProvider.GetEmptySchemaName(this.QueryBuilder.SQLContext);
				
				if (emptySchemaName != null)
					return FindChildNode(parentNode, emptySchemaName.SimpleSQL(this.QueryBuilder.SQLContext.SQLBuilderMetadata), param.SchemaImageIndex, null);

				return parentNode;
			}

			return parentNode;
		}

		private TreeNode CreateTypeChild(TreeNode parentNode, NodeBuildInfo param)
		{
			return FindChildNode(parentNode, param.GroupText, param.GroupImageIndex, null);
		}

		/// <summary>
		/// Starts from null, meaning the root collection, and each grouping step descends one
		/// folder. For Database then Schema, it finds or creates the database folder at the root,
		/// then the schema folder inside it. An empty step list leaves curNode null, so the object
		/// lands at the root.
		/// </summary>
		private TreeNode CreateNode(MetadataObject metadataObject, CreateNodeAction[] nodeGroups, NodeBuildInfo param, bool displayLinksForDatabase)
		{
			TreeNode curNode = null;

			foreach (CreateNodeAction nodeGroup in nodeGroups)
			{
				switch (nodeGroup)
				{
					case CreateNodeAction.Type:
						curNode = CreateTypeChild(curNode, param);
						break;
					case CreateNodeAction.Database:
						curNode = CreateDatabaseChild(curNode, metadataObject, param, displayLinksForDatabase);
						break;
					case CreateNodeAction.Schema:
						curNode = CreateSchemaChild(curNode, metadataObject, param);
						break;
				}
			}

			return curNode;
		}

		private void AddNode(NodeBuildInfo nc, bool displayLinksForDatabase)
		{
			if (!nc.Object.Visible)
				return;

			// System objects are shown only when ShowSystemObjects is set, and user objects only
			// when ShowUserObjects is set.
			if (nc.Object.System ? !nc.ShowSystemObjects : !nc.ShowUserObjects)
				return;

			TreeNode newNode;
			string strName;

			// The grouping type sets the folder path and the leaf label. Groupings that include a
			// schema level label the leaf with the bare object name, because the folders already
			// show the schema. The rest use GetNameAsString. In every case, a non-empty AltName
			// wins when alternative names are enabled.
			switch (QueryBuilder.MetadataTreeOptions.GroupingType)
			{
				case ObjectsGroupingType.Database:
					newNode = CreateNode(nc.Object, new[] { CreateNodeAction.Database }, nc, displayLinksForDatabase);
					strName = QueryBuilder.SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(nc.Object.AltName)
						? nc.Object.AltName
						: nc.Object.GetNameAsString(false, true, true, QueryBuilder.SQLContext.SQLBuilderMetadata);
					break;

				case ObjectsGroupingType.Type:
					newNode = CreateNode(nc.Object, new CreateNodeAction[] { CreateNodeAction.Type }, nc, displayLinksForDatabase);
					strName = QueryBuilder.SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(nc.Object.AltName)
						? nc.Object.AltName
						: nc.Object.GetNameAsString(true, true, true, QueryBuilder.SQLContext.SQLBuilderMetadata);
					break;

				case ObjectsGroupingType.DatabaseType:
					newNode = CreateNode(nc.Object, new[] { CreateNodeAction.Database, CreateNodeAction.Type }, nc, displayLinksForDatabase);
					strName = QueryBuilder.SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(nc.Object.AltName)
						? nc.Object.AltName
						: nc.Object.GetNameAsString(false, true, true, QueryBuilder.SQLContext.SQLBuilderMetadata);
					break;

				case ObjectsGroupingType.DatabaseSchema:
					newNode = CreateNode(nc.Object, new[] { CreateNodeAction.Database, CreateNodeAction.Schema }, nc, displayLinksForDatabase);
					strName = QueryBuilder.SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(nc.Object.AltName)
						? nc.Object.AltName
						: nc.Object.Name.SimpleSQL(QueryBuilder.SQLContext.SQLBuilderMetadata);
					break;

				case ObjectsGroupingType.TypeDatabase:
					newNode = CreateNode(nc.Object, new[] { CreateNodeAction.Type, CreateNodeAction.Database }, nc, displayLinksForDatabase);
					strName = QueryBuilder.SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(nc.Object.AltName)
						? nc.Object.AltName
						: nc.Object.GetNameAsString(false, true, true, QueryBuilder.SQLContext.SQLBuilderMetadata);
					break;

				case ObjectsGroupingType.DatabaseSchemaType:
					newNode = CreateNode(nc.Object, new[] { CreateNodeAction.Database, CreateNodeAction.Schema, CreateNodeAction.Type }, nc, displayLinksForDatabase);
					strName = QueryBuilder.SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(nc.Object.AltName)
						? nc.Object.AltName
						: nc.Object.Name.SimpleSQL(QueryBuilder.SQLContext.SQLBuilderMetadata);
					break;

				case ObjectsGroupingType.DatabaseTypeSchema:
					newNode = CreateNode(nc.Object, new[] { CreateNodeAction.Database, CreateNodeAction.Type, CreateNodeAction.Schema }, nc, displayLinksForDatabase);
					strName = QueryBuilder.SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(nc.Object.AltName)
						? nc.Object.AltName
						: nc.Object.Name.SimpleSQL(QueryBuilder.SQLContext.SQLBuilderMetadata);
					break;

				case ObjectsGroupingType.TypeDatabaseSchema:
					newNode = CreateNode(nc.Object, new[] { CreateNodeAction.Type, CreateNodeAction.Database, CreateNodeAction.Schema }, nc, displayLinksForDatabase);
					strName = QueryBuilder.SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(nc.Object.AltName)
						? nc.Object.AltName
						: nc.Object.Name.SimpleSQL(QueryBuilder.SQLContext.SQLBuilderMetadata);
					break;

				default:
					newNode = CreateNode(nc.Object, new CreateNodeAction[] {}, nc, displayLinksForDatabase);
					strName = QueryBuilder.SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(nc.Object.AltName)
						? nc.Object.AltName
						: nc.Object.GetNameAsString(true, true, true, QueryBuilder.SQLContext.SQLBuilderMetadata);
					break;
			}

			// Adds the object as a new leaf under the folder chosen above, with the system or user
			// image.
			if (nc.Object.System)
				this.FindChildNode(newNode, strName, nc.SystemObjectImageIndex, nc.Object);
			else
				this.FindChildNode(newNode, strName, nc.UserObjectImageIndex, nc.Object);
		}

		// Returns True if all database names are equal
		private static bool IsAllMetadataObjectsHaveEqueDatabase(IList<MetadataObject> metadataObjects)
		{
			// A list of zero or one objects counts as single-database. Otherwise each database is
			// compared with the first one through its SQLContext, and the first mismatch returns
			// false.
			var objCount = metadataObjects.Count;
			if (objCount > 1)
			{
				var curDBName = metadataObjects[0].Database;
				for (var i = 1; i < metadataObjects.Count; i++)
				{
					if (!curDBName.SQLContext.IsQualifiedNamesEqual(curDBName, metadataObjects[i].Database))
						return false;
				}
				return true;
			}

			return true;
		}

		public void ReloadNodes()
		{
			// The non-forced reload rebuilds only when the container reports updated objects.
			ReloadNodes(false);
		}

		public void ReloadNodes(bool forceReload)
		{
			// Returns early during disposal, when nothing has changed and the reload is not
			// forced, or when no syntax provider is available, because the name formatting below
			// needs one.
			if (QueryBuilder.IsDisposing || Disposing)
				return;

			if ((!MetadataContainer.ObjectsUpdated) && (!forceReload))
				return;

			if (QueryBuilder.SyntaxProvider == null)
				return;

			// create list of metadata
			var metadata = new List<MetadataObject>();
			// Sorts a copy so the container's own order is left unchanged; for any other sorting
			// type, the container order is kept.
			metadata.Capacity = MetadataContainer.Count;
			for (int i = 0; i < MetadataContainer.Count; i++)
				metadata.Add(MetadataContainer[i]);

			// sort as necessary
			switch (QueryBuilder.MetadataTreeOptions.SortingType)
			{
				case ObjectsSortingType.Name:
					metadata.Sort(new SortByNameCompare());
					break;
				case ObjectsSortingType.TypeName:
					metadata.Sort(new SortByTypeNameCompare());
					break;
				case ObjectsSortingType.SchemaTypeName:
					metadata.Sort(new SortBySchemaTypeNameCompare());
					break;
			}

			bool displayLinksForDatabase;

			// The database level is hidden only when the option asks for it and all objects turn
			// out to share one database.
			if (!QueryBuilder.MetadataTreeOptions.HideSingleDatabaseNode)
				displayLinksForDatabase = false;
			else
				displayLinksForDatabase = IsAllMetadataObjectsHaveEqueDatabase(metadata);

			using (new CursorKeeper(Cursors.WaitCursor))
			{
				// rebuild tree
				try
				{
					// Repainting is suspended during the rebuild; the finally block makes sure
					// EndUpdate runs even if building a node throws.
					BeginUpdate();

					// The selection is cleared before the nodes are removed; the interface Clear
					// is skipped while the QueryBuilder is disposing.
					SelectedNode = null;
					((IMetadataTree)this).Clear();


					// Each group folder uses the custom text from the options when it is set, and
					// the localized default otherwise.
					string tablesText;
					if (string.IsNullOrEmpty(QueryBuilder.MetadataTreeOptions.TablesNodeText))
						tablesText = Helpers.Localizer.GetString("strTablesNodeText", Helpers.strMetadataTreeTablesNodeText);
					else
						tablesText = QueryBuilder.MetadataTreeOptions.TablesNodeText;

					string viewsText;
					if (string.IsNullOrEmpty(QueryBuilder.MetadataTreeOptions.ViewsNodeText))
						viewsText = Helpers.Localizer.GetString("strViewsNodeText", Helpers.strMetadataTreeViewsNodeText);
					else
						viewsText = QueryBuilder.MetadataTreeOptions.ViewsNodeText;

					string proceduresText;
					if (string.IsNullOrEmpty(QueryBuilder.MetadataTreeOptions.ProceduresNodeText))
						proceduresText = Helpers.Localizer.GetString("strProceduresNodeText", Helpers.strMetadataTreeProceduresNodeText);
					else
						proceduresText = QueryBuilder.MetadataTreeOptions.ProceduresNodeText;

					string synonymsText;
					if (string.IsNullOrEmpty(QueryBuilder.MetadataTreeOptions.SynonymsNodeText))
						synonymsText = Helpers.Localizer.GetString("strSynonymsNodeText", Helpers.strMetadataTreeSynonymsNodeText);
					else
						synonymsText = QueryBuilder.MetadataTreeOptions.SynonymsNodeText;

					// Each object's kind selects its group text, visibility flags and image
					// indexes; objects of any other kind are not shown.
					for (int i = 0; i < metadata.Count; i++)
					{
						if (metadata[i] is MetadataTable)
						{
							AddNode(new NodeBuildInfo(
								metadata[i],
								tablesText,
								QueryBuilder.MetadataTreeOptions.ShowUserTables,
								QueryBuilder.MetadataTreeOptions.ShowSystemTables,
								QueryBuilder.MetadataTreeOptions.DatabaseImageIndex,
								QueryBuilder.MetadataTreeOptions.SchemaImageIndex,
								QueryBuilder.MetadataTreeOptions.TablesNodeImageIndex,
								QueryBuilder.MetadataTreeOptions.UserTablesImageIndex,
								QueryBuilder.MetadataTreeOptions.SystemTablesImageIndex),
							displayLinksForDatabase);
						}
						else
						if (metadata[i] is MetadataView)
						{
							AddNode(new NodeBuildInfo(
								metadata[i],
								viewsText,
								QueryBuilder.MetadataTreeOptions.ShowUserViews,
								QueryBuilder.MetadataTreeOptions.ShowSystemViews,
								QueryBuilder.MetadataTreeOptions.DatabaseImageIndex,
								QueryBuilder.MetadataTreeOptions.SchemaImageIndex,
								QueryBuilder.MetadataTreeOptions.ViewsNodeImageIndex,
								QueryBuilder.MetadataTreeOptions.UserViewsImageIndex,
								QueryBuilder.MetadataTreeOptions.SystemViewsImageIndex),
							displayLinksForDatabase);
						}
						else
						if (metadata[i] is MetadataProcedure)
						{
							AddNode(new NodeBuildInfo(
								metadata[i],
								proceduresText,
								QueryBuilder.MetadataTreeOptions.ShowUserProcedures,
								QueryBuilder.MetadataTreeOptions.ShowSystemProcedures,
								QueryBuilder.MetadataTreeOptions.DatabaseImageIndex,
								QueryBuilder.MetadataTreeOptions.SchemaImageIndex,
								QueryBuilder.MetadataTreeOptions.ProceduresNodeImageIndex,
								QueryBuilder.MetadataTreeOptions.UserProceduresImageIndex,
								QueryBuilder.MetadataTreeOptions.SystemProceduresImageIndex),
							displayLinksForDatabase);
						}
						else
						if (metadata[i] is MetadataSynonym)
						{
							AddNode(new NodeBuildInfo(
								metadata[i],
								synonymsText,
								QueryBuilder.MetadataTreeOptions.ShowUserSynonyms,
								QueryBuilder.MetadataTreeOptions.ShowSystemSynonyms,
								QueryBuilder.MetadataTreeOptions.DatabaseImageIndex,
								QueryBuilder.MetadataTreeOptions.SchemaImageIndex,
								QueryBuilder.MetadataTreeOptions.SynonymsNodeImageIndex,
								QueryBuilder.MetadataTreeOptions.UserSynonymsImageIndex,
								QueryBuilder.MetadataTreeOptions.SystemSynonymsImageIndex),
							displayLinksForDatabase);
						}
					}

					// Expand tree
					if (Nodes.Count > 0)
					{
						// A negative DefaultExpandLevel expands everything. Otherwise each root is
						// expanded to that depth: 0 expands nothing, 1 expands only the roots, and
						// 2 expands the roots and their children.
						if (QueryBuilder.MetadataTreeOptions.DefaultExpandLevel < 0)
							ExpandAll();
						else
						{
							var pNode = Nodes[0];
							while (pNode != null)
							{
								ExpandNodes(pNode, 1, QueryBuilder.MetadataTreeOptions.DefaultExpandLevel);
								pNode = pNode.NextNode;
							}
						}

						// Scrolls back to the first root after the rebuild.
						TopNode = Nodes[0];
					}
				}
				finally
				{
					EndUpdate();
				}
			}
		}

		/// <summary>
		/// Level counts from 1 at the root. The node is expanded when level is at most expandLevel,
		/// and its children are visited only while level is below expandLevel.
		/// </summary>
		private static void ExpandNodes(TreeNode node, int level, int expandLevel)
		{
			if (level > expandLevel)
				return;

			node.Expand();

			if (level < expandLevel)
			{
				var childNode = node.FirstNode;
				while (childNode != null)
				{
					ExpandNodes(childNode, level + 1, expandLevel);
					childNode = childNode.NextNode;
				}
			}
		}

		#endregion

		#region Data source creation

		DataSource IMetadataTree.AddMetadataObject(MetadataObject mObject)
		{
			// Places the object at the canvas origin.
			return ((IMetadataTree)this).AddMetadataObjectAt(mObject, new Point(0, 0));
		}

		/// <summary>
		/// Adds the object to the active union subquery with updates suspended, so EndUpdate runs
		/// even on failure. ActiveSubQuery must not be null here. A procedure is added by full
		/// name, with an alias made from its unquoted name plus a resource suffix; any other object
		/// is added directly. When a data source results, links are added as LinkOptions direct.
		/// Relation links and identical-field links apply only to a DataSourceObject, while linked
		/// objects apply to any data source. A null result gets no links and is returned as null.
		/// </summary>
		DataSource IMetadataTree.AddMetadataObjectAt(MetadataObject mObject, Point canvasPoint)
		{
			var sq = QueryBuilder.ActiveSubQuery.ActiveUnionSubquery;
			sq.BeginUpdate();
			try
			{
				DataSource ds;
				if(mObject is MetadataProcedure)
				{
					ds = sq.AddStoredProcAt(mObject.FullNameStr, canvasPoint, mObject.NameStrNotQuoted + Resources.STR_METADATATREE_INVOCATION);
					if (ds != null)
					{
						if (ds is DataSourceObject)
						{
							if (QueryBuilder.LinkOptions.CreateLinksFromRelations)
								sq.AddFKLinksForObject(ds);
							if (QueryBuilder.LinkOptions.CreateLinksByIdenticalFieldNames)
								sq.AddIdenticalFieldsLinksForObject((DataSourceObject)ds);
						}
						if (QueryBuilder.LinkOptions.AddLinkedObjects)
							sq.AddLinkedObjectsFor(ds);
					}
				}
				else
				{
					ds = sq.AddObjectAt(mObject, canvasPoint);
					if (ds != null)
					{
						if(ds is DataSourceObject)
						{
							if (QueryBuilder.LinkOptions.CreateLinksFromRelations)
								sq.AddFKLinksForObject(ds);
							if (QueryBuilder.LinkOptions.CreateLinksByIdenticalFieldNames)
								sq.AddIdenticalFieldsLinksForObject((DataSourceObject)ds);
						}
						if (QueryBuilder.LinkOptions.AddLinkedObjects)
							sq.AddLinkedObjectsFor(ds);
					}
				}
				return ds;
			}
			finally
			{
				sq.EndUpdate();
			}
		}

		private DataSource AddDataSourceFromNode(TreeNode node)
		{
			return AddDataSourceFromNode(node, new Point(0, 0));
		}

		/// <summary>
		/// Folder nodes have no Tag and return null; a leaf's Tag must be a MetadataObject.
		/// </summary>
		private DataSource AddDataSourceFromNode(TreeNode node, Point canvasPoint)
		{
			if (node.Tag != null)
				return ((IMetadataTree)this).AddMetadataObjectAt((MetadataObject)node.Tag, canvasPoint);
			return null;
		}

		#endregion

		protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
		{
			// Folder nodes cannot be renamed. A null label means the edit was cancelled, so
			// nothing changes.
			if (e.Node.Tag != null)
			{
				if (e.Label != null)
				{
					var mobject = (MetadataObject)e.Node.Tag;

					string s = e.Label;
					// The edited text becomes the object's AltName, which AddNode shows on later
					// rebuilds when alternative names are enabled.
					mobject.AltName = s;

					// An empty label leaves AltName empty, cancels the edit and restores the plain
					// object name. AddNode then falls back to the generated name as well.
					if (String.IsNullOrEmpty(e.Label))
					{
						e.CancelEdit = true;
						e.Node.Text = ((MetadataObject)e.Node.Tag).Name.SimpleSQL(QueryBuilder.SQLContext.SQLBuilderMetadata);
					}
				}
			}
			else
				e.CancelEdit = true;

			base.OnAfterLabelEdit(e);
		}

		#region Implementation of IMetadataTree

		void IMetadataTree.Clear()
		{
			// Does nothing once the QueryBuilder is gone or disposing.
			if (QueryBuilder == null || QueryBuilder.IsDisposing)
				return;

			SelectedNode = null;
			Nodes.Clear();
		}

		void IMetadataTree.AllowEditing(bool allow)
		{
			// Controls whether leaf labels can be edited, which sets AltName through
			// OnAfterLabelEdit.
			LabelEdit = allow;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			// A drag starts when the left button is held, the drag was armed on mouse-down, the
			// pointer has left that area and the selected node carries a metadata object.
			if (SelectedNode != null)
			{
				if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
				{
					if (_dragRectangle != Rectangle.Empty)
					{
						// If mouse moved outside of drag rectangle
						if (!_dragRectangle.Contains(e.X, e.Y))
						{
							// Start metadata object drag
							if (SelectedNode.Tag != null)
							{
								// The MetadataObject itself is the drag data. Returning here skips
								// both the tooltip timer and the base handler for this move.
								DoDragDrop(SelectedNode.Tag, DragDropEffects.Copy);
								return;
							}
						}
					}
				}
			}

			_tooltipPopupTimer.Stop();

			// Waits 300 ms before the first tooltip. While a tooltip is showing, 1 ms lets it
			// follow the pointer to a new node almost at once.
			_tooltipPopupTimer.Interval = _toolTipNode == null ? 300 : 1;
			_tooltipPopupTimer.Start();

			base.OnMouseMove(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			_toolTip.Hide(this);
			// Resetting the node makes the next hover wait the full delay again.
			_toolTipNode = null;
			base.OnMouseLeave(e);
		}

		private void tooltipPopupTimer_Tick(object sender, EventArgs e)
		{
			// Stopped at once so each timer start gives a single tick.
			_tooltipPopupTimer.Stop();
			var pt = PointToClient(MousePosition);
			var hittest = HitTest(pt);
			if (hittest.Node != null)
			{
				// Hovering the node that already has the tooltip leaves it as it is.
				if (hittest.Node == _toolTipNode)
					return;

				_toolTipNode = hittest.Node;
				var metaObj = hittest.Node.Tag as MetadataObject;
				var tipText = string.Empty;
				// Prefers the long description, then the short one, and otherwise uses an empty
				// text.
				if (metaObj != null && !string.IsNullOrEmpty(metaObj.LongDescription))
					tipText = metaObj.LongDescription;
				else if (metaObj != null && !string.IsNullOrEmpty(metaObj.ShortDescription))
					tipText = metaObj.ShortDescription;

				// The QueryBuilder handler may replace the text through the ref argument; this
				// also runs for folder nodes, where metaObj is null.
				QueryBuilder.OnGetMetadataTreeToolTipText(metaObj, ref tipText);

				// Shows the text offset 20 pixels right and 10 down from the cursor; an empty text
				// hides any tooltip.
				if (!string.IsNullOrEmpty(tipText))
					_toolTip.Show(tipText, this, pt.X + 20, pt.Y + 10);
				else
					_toolTip.Hide(this);
			}
		}

		private void toolTip_Popup(object sender, PopupEventArgs e)
		{
			// A tooltip wider than 400 pixels is resized to the preferred size that a temporary
			// Label with 5-pixel padding reports for the same text, given a 400-pixel proposed
			// width.
			if (e.ToolTipSize.Width > 400)
			{
				using (var temp = new Label())
				{
					temp.Text = _toolTip.GetToolTip(this);
					temp.Padding = new Padding(5);
					e.ToolTipSize = temp.GetPreferredSize(new Size(400, 20));
				}
			}
		}

		#endregion

		#region Implementation of IMetadataTree

		ImageList IMetadataTree.ImageList
		{
			get { return ImageList; }
			set { ImageList = value; }
		}

		void IMetadataTree.BeginUpdate()
		{
			BeginUpdate();
		}

		void IMetadataTree.EndUpdate()
		{
			EndUpdate();
		}

		#endregion

		/// <summary>
		/// Bundles one object with the group text, visibility flags and image indexes for its kind,
		/// so AddNode handles tables, views, procedures and synonyms the same way.
		/// </summary>
		private struct NodeBuildInfo
		{
			public readonly MetadataObject Object;
			public readonly string GroupText;
			public readonly bool ShowUserObjects;
			public readonly bool ShowSystemObjects;
			public readonly int DatabaseImageIndex;
			public readonly int SchemaImageIndex;
			public readonly int GroupImageIndex;
			public readonly int UserObjectImageIndex;
			public readonly int SystemObjectImageIndex;

			public NodeBuildInfo(MetadataObject metadataObject, string groupText, bool showUserObjects, bool showSystemObjects,
				int databaseImageIndex, int schemaImageIndex, int groupImageIndex, int userObjectImageIndex, int systemObjectImageIndex)
			{
				Object = metadataObject;
				GroupText = groupText;
				ShowUserObjects = showUserObjects;
				ShowSystemObjects = showSystemObjects;
				DatabaseImageIndex = databaseImageIndex;
				SchemaImageIndex = schemaImageIndex;
				GroupImageIndex = groupImageIndex;
				UserObjectImageIndex = userObjectImageIndex;
				SystemObjectImageIndex = systemObjectImageIndex;
			}
		}
	}
}
