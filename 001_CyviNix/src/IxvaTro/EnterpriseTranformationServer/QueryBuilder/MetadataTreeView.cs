/*
 * Shows the database objects held in a metadata container as a tree whose grouping, sorting,
 * filtering and captions come from a tree-options object. RefreshMetadata refills the container
 * through the metadata provider using the filter. Update notifications from the container and from
 * the options both lead to ReloadNodes. ReloadNodes copies and sorts the objects and passes each
 * one to LoadObject, which uses LoadNodes and the CreateOrAdd helpers to find or create database,
 * schema and type group nodes before it adds the object's own node. Mouse handling supplies a
 * right-click menu, lists fields under tables, views and synonyms, and starts a copy drag of the
 * selected node.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CyviNix.SyveVio;
using CyviNix.SyveVio.Property_Pages;

namespace IxvaTro.EnterpriseTranformationServer.QueryBuilder
{
	/// <summary>
	/// Represents a control which is used to display metadata information in a tree view.
	/// This information can be filtered and sorted according to the settings. Metadata information is loaded from 
	/// the associated BaseMetadataProvider with the help of MetadataContainer.
	/// </summary>
    public class MetadataTreeView : TreeView
    {
		/// <summary>
		/// Backing field for SQLContext; LoadObject and CreateOrAddDatabaseNode read its
		/// SQLBuilderMetadata for every node name, so it must be set before ReloadNodes builds any
		/// object node.
		/// </summary>
		private BaseSQLContext fSQLContext;

		/// <summary>
		/// SQL Context to use for query parsing.
		/// </summary>
		[DescriptionAttribute("SQL Context to use for query parsing.")]
		public BaseSQLContext SQLContext
		{
			get { return fSQLContext; }
			set { fSQLContext = value; }
		}

		private MetadataContainer fMetadataContainer;
		/// <summary>
		/// Delegate held so Dispose and SetMetadataContainer can unregister exactly the handler
		/// that was registered on the container.
		/// </summary>
		private EventHandler fUpdateEventHandler;
		private MetadataTreeViewOptions fMetadataTreeOptions;
		/// <summary>
		/// Rectangle centred on the last left-button press over a node; a move that leaves it
		/// starts a drag, and Rectangle.Empty means no drag is pending.
		/// </summary>
		private Rectangle fDragBoxFromMouseDown;

		private MetadataFilter fMetadataFilter;

		private BaseSyntaxProvider fSyntaxProvider;

		private IContainer components;
		
		/// <summary>
		/// SQL dialect to use for query parsing.
		/// </summary>
        [Description("SQL dialect to use for query parsing.")]
        public BaseSyntaxProvider SyntaxProvider
		{
			get { return fSyntaxProvider; }
			set { fSyntaxProvider = value; }
		}

		private BaseMetadataProvider fMetadataProvider;
		/// <summary>
		/// Database connection provider.
		/// </summary>
        [Description("Database connection provider.")]
        public BaseMetadataProvider MetadataProvider
		{
			get { return fMetadataProvider; }
			set { fMetadataProvider = value; }
		}

		/// <summary>
		/// Database object filter to use during the retrieving of database objects.
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Database object filter to use during the retrieving of database objects.")]
        public MetadataFilter MetadataFilter
		{
			get { return fMetadataFilter; }
			// Replaces the filter object; RefreshMetadata reads it on its next call.
			set { SetMetadataFilter(value); }
		}

		/// <summary>
		/// Collection of the metadata(database objects) displayed in the tree view, expandable nodes.
		/// </summary>
		public MetadataContainer MetadataContainer
		{
			get { return fMetadataContainer; }
			// Goes through SetMetadataContainer so that the update notification moves from the old
			// container to the new one.
			set { SetMetadataContainer(value); }
		}

        /// <summary>
        /// Options of the Metadata Tree.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Options of the Metadata Tree.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public MetadataTreeViewOptions MetadataTreeOptions
        {
            get { return fMetadataTreeOptions; }
            // The options are copied into the existing object rather than replaced, so its
            // registered update notification stays attached.
            set { SetTreeOptionsMetadata(value); }
        }

		/// <summary>
		/// Creates an instance of MetadataTreeView and initializes it. 
		/// </summary>
		public MetadataTreeView()
		{
			// Assigned through the property setter, which registers fUpdateEventHandler with the
			// new container; at this point that field has not yet been set.
			MetadataContainer = new MetadataContainer(null, new BaseSQLContext(null));
           
			fMetadataFilter = new MetadataFilter();
			
			fMetadataTreeOptions = new MetadataTreeViewOptions();
            fMetadataTreeOptions.ShowUserTables = true;

			// Stored so that Dispose and later container swaps can unregister the container
			// handler.
			fUpdateEventHandler = MetadataContainerUpdated;
			MetadataContainer.RegisterUpdateNotification(MetadataContainerUpdated);
			// Any change to the options rebuilds the tree with forceReload set, because grouping,
			// sorting or captions may differ even when the objects are unchanged.
			MetadataTreeOptions.RegisterUpdateNotification(MetadataTreeOptions_Update);
			
			this.ShowNodeToolTips = true;
		}

		/// <summary>
		/// Expands root and then recurses into its children with currentLevel + 1 until lastLevel
		/// is reached. For example, with currentLevel 1 and lastLevel 2, the node and each direct
		/// child are expanded and grandchildren stay collapsed. With lastLevel 0 nothing is
		/// expanded, because 1 &lt;= 0 is false.
		/// </summary>
		private void ExpandNode(TreeNode root, int currentLevel, int lastLevel)
		{
			if (currentLevel <= lastLevel)
			{
				root.Expand();

				// Children are visited only while below lastLevel; at the last level the node is
				// expanded but its subtree is left alone.
				if (currentLevel < lastLevel)
					for (TreeNode node = root.FirstNode; node != null; node = node.NextNode)
						ExpandNode(node, currentLevel + 1, lastLevel);
			}
			
		}
		
		private void SetMetadataFilter(MetadataFilter Value)
		{
			fMetadataFilter = Value;
		}
		
		/// <summary>
		/// Retrieves metadata (that metadata container contains) from the MetadataProvider according to the filter.
		/// </summary>
		public void RefreshMetadata()
		{
			// Shows the wait cursor for the load; the outer finally restores it even when an
			// exception is thrown.
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				// Brackets the refill so container notifications are grouped until EndUpdate,
				// which the inner finally reaches even when one of the checks below throws.
				MetadataContainer.BeginUpdate();
				try
				{
					// Both providers are required; a missing one throws before the container is
					// cleared, so the old contents survive.
					if (SyntaxProvider == null)
						throw new Exception(Helpers.strNoSyntaxProvider);

					if (MetadataProvider == null)
						throw new Exception(Helpers.strNoMetadataProvider);

					// Clears, reloads through the filter, then sorts, so the container holds only
					// the freshly loaded objects in name order.
					MetadataContainer.Clear();
					MetadataContainer.LoadMetadataByFilter(MetadataFilter, null);
					MetadataContainer.SortByNames();
				}
				finally
				{
					MetadataContainer.EndUpdate();
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

        private void SetTreeOptionsMetadata(MetadataTreeViewOptions Value)
		{
			// A null value is ignored, which keeps the current options and their notification
			// registration.
			if (Value != null)
			{
				fMetadataTreeOptions.Assign(Value);
			}
		}

		private void MetadataTreeOptions_Update(object sender, EventArgs e)
		{
			ReloadNodes(true);
		}

		/// <summary>
		/// Releases the unmanaged resources used by the MetadataTreeView and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">True to release both managed and unmanaged resources; False to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			// Unregisters only when the handler is still held, and clears it so a second Dispose
			// call does not unregister again.
			if (fUpdateEventHandler != null)
			{
				if (MetadataContainer != null)
					MetadataContainer.UnregisterUpdateNotification(fUpdateEventHandler);
				
				fUpdateEventHandler = null;
			}

			base.Dispose(disposing);
		}

        /// <summary>
        /// Initiates the drag and drop operation if the user drags with the left pointer device button held down.
        /// </summary>
        /// <param name="e">A <see cref="System.Windows.Forms.MouseEventArgs">MouseEventArgs</see> that contains the event data.</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {

            // Any button press selects the node under the pointer first, so the menu items and the
            // drag both act on that node; a click on empty space sets SelectedNode to null.
            SelectedNode = GetNodeAt(new Point(e.X, e.Y));
            if (e.Button == MouseButtons.Left)
            {
                if (SelectedNode != null)
                {
                    // Builds a box of the system drag size centred on the press point. If DragSize
                    // is 4x4 and the press is at (100,50), the box spans (98,48) to (102,52), and
                    // a move beyond it starts the drag.
                    Size dragSize = SystemInformation.DragSize;
                    fDragBoxFromMouseDown = new Rectangle(
                        new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)),
                        dragSize);
                }
                else
                    fDragBoxFromMouseDown = Rectangle.Empty;
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A fresh menu is built on each right click, so its items reflect the node
                // selected at that moment.
                ContextMenu mnu = new ContextMenu();
                MenuItem mi;

                if (SelectedNode != null && SelectedNode.Tag != null)
                {
                    // Object Details is offered only for tables, views and synonyms, the kinds
                    // whose fields mnuOpenTable_Click lists.
                    if (SelectedNode.Tag is MetadataTable ||
                        SelectedNode.Tag is MetadataView ||
                        SelectedNode.Tag is MetadataSynonym)
                    {
                        mi = new MenuItem("Object Details");
                        mi.Click += new EventHandler(mnuOpenTable_Click);
                        mnu.MenuItems.Add(mi);
                    }
                }

                MenuItem itmExpandAll = new MenuItem();
                itmExpandAll.Text = "Expand All Nodes";
                itmExpandAll.Click += new EventHandler(miExpandAll_Click);
                mnu.MenuItems.Add(itmExpandAll);

                MenuItem itmCollapseAll = new MenuItem();
                itmCollapseAll.Text = "Collapse All Nodes";
                itmCollapseAll.Click += new EventHandler(miCollapseAll_Click);
                mnu.MenuItems.Add(itmCollapseAll);

                MenuItem itmProperties = new MenuItem();
                itmProperties.Text = "Properties";
                itmProperties.Click += new EventHandler(miProperties_Click);
                mnu.MenuItems.Add(itmProperties);

                // Shows the menu at the click point in this control's coordinates.
                mnu.Show(this, e.Location);


            }

            base.OnMouseDown(e);
        }

        private void miProperties_Click(object sender, EventArgs e)
        {
            // The properties form receives the live options object, so edits there can trigger
            // MetadataTreeOptions_Update and rebuild the tree.
            MetadataTreePropertiesForm frm = new MetadataTreePropertiesForm(MetadataTreeOptions);
            frm.Show();
        }

        private void miCollapseAll_Click(object sender, EventArgs e)
        {
            // BeginUpdate and EndUpdate suppress redrawing while every node changes state, so the
            // tree repaints once.
            BeginUpdate();
            CollapseAll();
            EndUpdate();
        }

        private void miExpandAll_Click(object sender, EventArgs e)
        {
            BeginUpdate();
            ExpandAll();
            EndUpdate();
        }
		
		/// <summary>
		/// Terminates a drag-and-drop operation with arguments specified in a System.Windows.Forms.MouseEventArgs class.
		/// </summary>
		/// <param name="e">A <see cref="System.Windows.Forms.MouseEventArgs">MouseEventArgs</see> that contains the event data.</param>
		protected override void OnMouseUp(MouseEventArgs e)
		{			
			// Clears the pending drag box so a later move with the button released cannot start a
			// drag.
			fDragBoxFromMouseDown = Rectangle.Empty;
			
			base.OnMouseUp(e);
		}

		/// <summary>
		/// Raises the MouseMove event and the Left pointer dragging operation.
		/// </summary>
		/// <param name="e">An instance of MouseEventArgs</param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
            // If the mouse moves outside the rectangle, start the drag operation.
            if (SelectedNode != null && ((e.Button & MouseButtons.Left) == MouseButtons.Left) && (fDragBoxFromMouseDown != Rectangle.Empty) && (!fDragBoxFromMouseDown.Contains(e.X, e.Y)))
            {
                // Starts a copy drag carrying the TreeNode itself, so a drop target reads the
                // metadata object from the node's Tag.
                this.DoDragDrop(SelectedNode, DragDropEffects.Copy);
            }

            base.OnMouseMove(e);
		}

		private void mnuOpenTable_Click(object sender, EventArgs e)
		{
			// Acts only when the selected node's Tag is a MetadataObject; the menu item that calls
			// this handler is added only for table, view and synonym tags.
			if (SelectedNode != null &&
				SelectedNode.Tag is MetadataObject)
			{
				// Existing children are removed first, so choosing Object Details again replaces
				// the field list instead of appending to it.
				SelectedNode.Nodes.Clear();
				MetadataObject tableToOpen = SelectedNode.Tag as MetadataObject;
				if (tableToOpen != null)
				{
					// Fields are loaded only once, when the collection exists but is not yet
					// loaded; the wait cursor is restored in finally even when LoadFields throws.
					if (tableToOpen.Fields != null &&
						!tableToOpen.Fields.Loaded)
					{
						try
						{
							this.Cursor = Cursors.WaitCursor;
							
							tableToOpen.LoadFields();
						}
						finally
						{
							this.Cursor = Cursors.Default;
						}
					}
					
					// Suppresses redrawing while the field nodes are added; EndUpdate follows the
					// loop.
					BeginUpdate();
					
					for(int i = 0; i < tableToOpen.Fields.Count; i++)
					{
						MetadataField temp = tableToOpen.Fields[i];
						if (temp != null)
						{
							TreeNode item = new TreeNode();
							// Caption joins the field name and type, for example a field id of
							// type int gives "id [int]"; the tooltip repeats name, type, size,
							// nullability and description on separate lines.
							item.Text = temp.NameStr + " [" + temp.FieldType + "]";
							item.Tag = temp;
                            item.ToolTipText = "Name: " + temp.Name +
                                               "\r\nField Type: " + temp.FieldType +
                                               "\r\nSize: " + temp.Size +
                                               " \r\nIsNullable: " + temp.Nullable +
                                                " \r\nDescription:" + temp.LongDescription;

							// Every field node uses image 8 of the tree's image list, whatever the
							// options say.
							item.ImageIndex = 8;
							item.SelectedImageIndex = 8;
							
							SelectedNode.Nodes.Add(item);
							SelectedNode.Expand();
						}
					}
					
					EndUpdate();
				}
			}
		}
		
		/// <summary>
		/// Raises the DragOver event.
		/// </summary>
		/// <param name="drgevent">A DragEventArgs that contains the event data.</param>
		protected override void OnDragOver(DragEventArgs drgevent)
		{
			// Refuses drops onto this tree, including its own dragged nodes, unless a DragOver
			// handler attached through the base call changes the effect.
			drgevent.Effect = DragDropEffects.None;
			base.OnDragOver (drgevent);
		}

		private void SetMetadataContainer(MetadataContainer AMetadataContainer)
		{
			// Unregisters the old container's notification before switching, so an old container
			// cannot rebuild this tree later.
			if (fMetadataContainer != null)
			{
				fMetadataContainer.UnregisterUpdateNotification(fUpdateEventHandler);
			}

			fMetadataContainer = AMetadataContainer;

			fMetadataContainer.RegisterUpdateNotification(fUpdateEventHandler);
		}
		
		private void MetadataContainerUpdated(object sender, EventArgs e)
		{
			// A non-forced reload, so nodes are rebuilt only when the container reports
			// ObjectsUpdated, and never while the control is disposing.
			if (!this.Disposing)
				ReloadNodes(false);
		}

		/// <summary>
		/// Raises the DoubleClick event.
		/// </summary>
		/// <param name="e">An instance of EventArgs passed to OnDoubleClick().</param>
		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
		}

		/// <summary>
		/// Finds or creates a child of AWhere, or a root node when AWhere is null. When AObject is
		/// null, the node is a group node: an existing child with a null Tag and the same text is
		/// reused, so objects from one database or schema share one node. When AObject is not null,
		/// a new node is always added, so each object gets its own node even if names repeat.
		/// </summary>
		private TreeNode GetItemWithName(TreeNode AWhere, string AName, int AImageIndex, Object AObject)
		{
			TreeNode temp;
			
			if (AObject == null)
			{
				if (AWhere != null)
					temp = AWhere.FirstNode;
				else if (Nodes.Count > 0)
						temp = Nodes[0];
				else
					temp = null;

				while (temp != null)
				{
					// Only untagged nodes are matched, so a group node is never merged with an
					// object node of the same text.
					if (temp.Tag == null)
						if (temp.Text == AName)
						{
							temp.Tag = AObject; //assign the link
							temp.ImageIndex = AImageIndex;
							temp.SelectedImageIndex = AImageIndex;
							return temp;
						}

					temp = temp.NextNode;
				}
			}
			
			TreeNode newNode;
			if (AWhere != null)
				newNode = AWhere.Nodes.Add(AName);
			else
				newNode = Nodes.Add(AName);
			
			newNode.Tag = AObject; //assign the link
			newNode.ImageIndex = AImageIndex;
			newNode.SelectedImageIndex = AImageIndex;
			
			return newNode;
		}

		private TreeNode CreateOrAddDatabaseNode(TreeNode parent, MetadataObject obj, MetadataTreeView.Parameters p, bool allObjectsFromOneDatabaseFlag)
		{
			if (allObjectsFromOneDatabaseFlag)
				return parent;

			string databaseDisplayName;
			
			if (Helpers.IsQualifiedNameEmpty(obj.Database))
			{
				if (obj.DBLink.IsEmpty())
					databaseDisplayName = Helpers.Localizer.GetString("strMetadataTreeCurrentDatabase", Helpers.strMetadataTreeCurrentDatabase);
				else
					databaseDisplayName = "@" + obj.DBLink.SimpleSQL(obj.SQLContext.SQLBuilderMetadata);
			}
			else
			{
				databaseDisplayName = obj.Database.SimpleSQL(SQLContext.SQLBuilderMetadata);

				if (!obj.DBLink.IsEmpty())
					databaseDisplayName += "@" + obj.DBLink.SimpleSQL(obj.SQLContext.SQLBuilderMetadata);
			}

			return GetItemWithName(parent, databaseDisplayName, p.DatabaseIndex, null);
		}

		private TreeNode CreateOrAddSchemaNode(TreeNode AParent, MetadataObject AObject, MetadataTreeView.Parameters p)
		{
			TreeNode temp;
			// Objects without a schema stay directly under the parent, so no empty schema node
			// appears.
			if (!AObject.Schema.IsEmpty())
				temp = GetItemWithName(AParent, AObject.SchemaStrNotQuoted, p.SchemaIndex, null);
			else
				temp = AParent;
			
			return temp;
		}

		private TreeNode CreateOrAddTypeNode(TreeNode AParent, MetadataTreeView.Parameters p)
		{
			// Group node for the object kind, for example the Tables caption, found or created
			// under AParent.
			TreeNode temp = GetItemWithName(AParent, p.GroupName, p.TypeIndex, null);
			return temp;
		}
		
        /// <summary>
        /// Depth-first: each node is added before its descendants, so the list comes out in
        /// pre-order.
        /// </summary>
        private void CollectNodesRecursive(TreeNodeCollection tnc, ref List<TreeNode> nodelist)
        {
            foreach (TreeNode node in tnc)
            {
                nodelist.Add(node);
                CollectNodesRecursive(node.Nodes, ref nodelist);
            }
        }
		
		/// <summary>
		/// Visits every subtree first and then removes node from tnc at each level, so node is
		/// removed from whichever collection holds it.
		/// </summary>
		private void RemoveNodeRecursive(TreeNodeCollection tnc, TreeNode node)
		{
			foreach(TreeNode item in tnc)
				if (item != null)
					RemoveNodeRecursive(item.Nodes, node);

            tnc.Remove(node);
		}
	
		/// <summary>
		/// Compares every object's database with the first one's. Lists with zero or one item count
		/// as one database, and the first difference returns false at once.
		/// </summary>
		private bool AreAllObjectsFromOneDatabase(List<MetadataObject> list)
		{
			bool abInto;
			if (list.Count > 1)
			{
				SQLQualifiedName lastDB = list[0].Database;
				
				for (int i = 1; i < list.Count; i++)
				{
					abInto = lastDB.SQLContext.IsQualifiedNamesEqual(lastDB, list[i].Database);
					if (!abInto)
						return abInto;
				}

				abInto = true;
			}
			else
				abInto = true;

			return abInto;
		}

		/// <summary>
		/// Creates the hierarchical list of tree nodes in accordance with metadata that MetadataContainer contains.
		/// </summary>
		/// <param name="forceReload">True, if need reloading.</param>
		public void ReloadNodes(bool forceReload)
		{
			// Skipped during disposal, because the handlers can fire while the control is being
			// torn down.
			if (this.Disposing) return;

			// Without force, the tree is rebuilt only when the container reports that its objects
			// changed; without a syntax provider, nothing is rebuilt at all.
			if (forceReload || MetadataContainer.ObjectsUpdated)
			{
				if (SyntaxProvider != null)
				{
                    // Copies the container into a list so it can be sorted for display without
                    // reordering the container itself.
                    List<MetadataObject> items = new List<MetadataObject>();
                    items.Capacity = MetadataContainer.Count;
					int i;
					
					for (i = 0; i < MetadataContainer.Count; i++)
						items.Add(MetadataContainer[i]);

					// Any sorting type other than the three listed keeps the container's order.
					switch (MetadataTreeOptions.SortingType)
					{
						case ObjectsSortingType.Name:
							items.Sort(new SortByNameCompare());
							break;

						case ObjectsSortingType.TypeName:
							items.Sort(new SortByTypeNameCompare());
							break;

						case ObjectsSortingType.SchemaTypeName:
							items.Sort(new SortBySchemaTypeNameCompare());
							break;
					}

                    bool allFromOneDatabase;
                    // The single-database check runs only when the option asks for it; with false,
                    // CreateOrAddDatabaseNode always adds a database level.
                    if (MetadataTreeOptions.HideSingleDatabaseNode)
						allFromOneDatabase = AreAllObjectsFromOneDatabase(items);
                    else
						allFromOneDatabase = false;

					try
					{
						// The whole rebuild runs between BeginUpdate and EndUpdate, with EndUpdate
						// in finally, so an exception during loading does not leave the tree
						// frozen.
						BeginUpdate();
						Nodes.Clear();
						
						string tablesNodeText;
                        // An empty caption option falls back to the localized default text; the
                        // same rule applies to the views, procedures and synonyms captions below.
                        if (string.IsNullOrEmpty(MetadataTreeOptions.TablesNodeText))
							tablesNodeText = Helpers.Localizer.GetString("strTables", "Tables");
                        else
                            tablesNodeText = MetadataTreeOptions.TablesNodeText;

						string viewsNodeText;
                        if (string.IsNullOrEmpty(MetadataTreeOptions.ViewsNodeText))
							viewsNodeText = Helpers.Localizer.GetString("strViews", "Views");
                        else
                            viewsNodeText = MetadataTreeOptions.ViewsNodeText;

						string proceduresNodeText;
                        if (string.IsNullOrEmpty(MetadataTreeOptions.ProceduresNodeText))
							proceduresNodeText = Helpers.Localizer.GetString("strProcedures", "Procedures");
                        else
                            proceduresNodeText = MetadataTreeOptions.ProceduresNodeText;

						string synonymsNodeText;
                        if (string.IsNullOrEmpty(MetadataTreeOptions.SynonymsNodeText))
							synonymsNodeText = Helpers.Localizer.GetString("strSynonyms", "Synonyms");
                        else
                            synonymsNodeText = MetadataTreeOptions.SynonymsNodeText;

						MetadataTreeView.Parameters p;
						for (i = 0; i < items.Count; i++)
						{
							// Each object kind is paired with its own caption, show flags and
							// image indexes; objects of any other kind are not shown.
							if (items[i] is MetadataTable)
							{
                                p = new Parameters(items[i],
                                                   tablesNodeText,
                                                   MetadataTreeOptions.ShowUserTables,
                                                   MetadataTreeOptions.ShowSystemTables,
                                                   MetadataTreeOptions.DatabaseImageIndex,
                                                   MetadataTreeOptions.SchemaImageIndex,
                                                   MetadataTreeOptions.TablesNodeImageIndex,
                                                   MetadataTreeOptions.UserTablesImageIndex,
                                                   MetadataTreeOptions.SystemTablesImageIndex);
								LoadObject(p, allFromOneDatabase);
								continue;
							}

							if (items[i] is MetadataView)
							{
                                p = new Parameters(items[i],
                                                   viewsNodeText,
                                                   MetadataTreeOptions.ShowUserViews,
                                                   MetadataTreeOptions.ShowSystemViews,
                                                   MetadataTreeOptions.DatabaseImageIndex,
                                                   MetadataTreeOptions.SchemaImageIndex,
                                                   MetadataTreeOptions.ViewsNodeImageIndex,
                                                   MetadataTreeOptions.UserViewsImageIndex,
                                                   MetadataTreeOptions.SystemViewsImageIndex);
								LoadObject(p, allFromOneDatabase);
								continue;
							}

							if (items[i] is MetadataProcedure)
							{
                                p = new Parameters(items[i],
                                                   proceduresNodeText,
                                                   MetadataTreeOptions.ShowUserProcedures,
                                                   MetadataTreeOptions.ShowSystemProcedures,
                                                   MetadataTreeOptions.DatabaseImageIndex,
                                                   MetadataTreeOptions.SchemaImageIndex,
                                                   MetadataTreeOptions.ProceduresNodeImageIndex,
                                                   MetadataTreeOptions.UserProceduresImageIndex,
                                                   MetadataTreeOptions.SystemProceduresImageIndex);
								LoadObject(p, allFromOneDatabase);
								continue;
							}
							
							if (items[i] is MetadataSynonym)
							{
                                p = new Parameters(items[i],
                                                   synonymsNodeText,
                                                   MetadataTreeOptions.ShowUserSynonyms,
                                                   MetadataTreeOptions.ShowSystemSynonyms,
                                                   MetadataTreeOptions.DatabaseImageIndex,
                                                   MetadataTreeOptions.SchemaImageIndex,
                                                   MetadataTreeOptions.SynonymsNodeImageIndex,
                                                   MetadataTreeOptions.UserSynonymsImageIndex,
                                                   MetadataTreeOptions.SystemSynonymsImageIndex);
								LoadObject(p, allFromOneDatabase);
								continue;
							}
						}
						
						if (Nodes.Count > 0)
						{
                            // A negative DefaultExpandLevel expands everything; otherwise each
                            // root node is expanded down to that level. For example, level 1
                            // expands only the roots, and level 0 expands nothing.
                            if (MetadataTreeOptions.DefaultExpandLevel < 0)
								ExpandAll();
							else
							{
								for (TreeNode node = Nodes[0]; node != null; node = node.NextNode)
									ExpandNode(node, 1, MetadataTreeOptions.DefaultExpandLevel);
							}
							
							// Scrolls the tree back to the first root node after the rebuild.
							TopNode = Nodes[0];
						}
					}
					finally
					{
						EndUpdate();
					}
				}
			}
		}
		
		private void LoadObject(MetadataTreeView.Parameters p, bool allObjectsFromOneDatabaseFlag)
		{
			// Hidden objects are skipped before the user and system filters are checked.
			if (!p.Obj.Visible)
				return; 
			
			// User objects appear only when ShowUserObjects is set, and system objects only when
			// ShowSystemObjects is set.
			if ((!p.Obj.System && p.ShowUserObjects) || 
				(p.Obj.System && p.ShowSystemObjects))
			{
				TreeNode lastItem;
                string nodeName;
                
				// Each grouping type is a list of group levels applied from the root down. For
				// example, DatabaseSchemaType places a table under database, then schema, then the
				// Tables node. The default case uses no levels, so the object becomes a root node.
				switch (MetadataTreeOptions.GroupingType)
				{
					case ObjectsGroupingType.Database:
						lastItem = LoadNodes(p.Obj, new CreateNodeAction[] {CreateNodeAction.Database}, p, allObjectsFromOneDatabaseFlag);
                        // AltName replaces the generated name only when alternate names are
                        // enabled and AltName is not empty; the same rule applies in every case
                        // below.
                        if (SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(p.Obj.AltName))
                            nodeName = p.Obj.AltName;
                        else
                            nodeName = p.Obj.GetNameAsString(false, true, true, SQLContext.SQLBuilderMetadata);
						break;
						
					case ObjectsGroupingType.Type:
						lastItem = LoadNodes(p.Obj, new CreateNodeAction[] {CreateNodeAction.Type}, p, allObjectsFromOneDatabaseFlag);
                        if (SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(p.Obj.AltName))
                            nodeName = p.Obj.AltName;
                        else
                            nodeName = p.Obj.GetNameAsString(true, true, true, SQLContext.SQLBuilderMetadata);
						break;
						
					case ObjectsGroupingType.DatabaseType:
						lastItem = LoadNodes(p.Obj, new CreateNodeAction[] {CreateNodeAction.Database, CreateNodeAction.Type}, p, allObjectsFromOneDatabaseFlag);
                        if (SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(p.Obj.AltName))
                            nodeName = p.Obj.AltName;
                        else
                            nodeName = p.Obj.GetNameAsString(false, true, true, SQLContext.SQLBuilderMetadata);
                        break;
						
					case ObjectsGroupingType.DatabaseSchema:
						lastItem = LoadNodes(p.Obj, new CreateNodeAction[] {CreateNodeAction.Database, CreateNodeAction.Schema}, p, allObjectsFromOneDatabaseFlag);
						// Groupings that include a schema level show only the object's Name part
						// rather than the GetNameAsString form.
						if (SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(p.Obj.AltName))
							nodeName = p.Obj.AltName;
						else
							nodeName = p.Obj.Name.SimpleSQL(SQLContext.SQLBuilderMetadata);
						break;

                    case ObjectsGroupingType.TypeDatabase:
						lastItem = LoadNodes(p.Obj, new CreateNodeAction[] {CreateNodeAction.Type, CreateNodeAction.Database}, p, allObjectsFromOneDatabaseFlag);
                        if (SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(p.Obj.AltName))
                            nodeName = p.Obj.AltName;
                        else
                            nodeName = p.Obj.GetNameAsString(false, true, true, SQLContext.SQLBuilderMetadata);
                        break;
						
					case ObjectsGroupingType.DatabaseSchemaType:
						lastItem = LoadNodes(p.Obj, new CreateNodeAction[] {CreateNodeAction.Database, CreateNodeAction.Schema, CreateNodeAction.Type}, p, allObjectsFromOneDatabaseFlag);
						if (SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(p.Obj.AltName))
							nodeName = p.Obj.AltName;
						else
							nodeName = p.Obj.Name.SimpleSQL(SQLContext.SQLBuilderMetadata);
						break;
						
					case ObjectsGroupingType.DatabaseTypeSchema:
						lastItem = LoadNodes(p.Obj, new CreateNodeAction[] {CreateNodeAction.Database, CreateNodeAction.Type, CreateNodeAction.Schema}, p, allObjectsFromOneDatabaseFlag);
						if (SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(p.Obj.AltName))
							nodeName = p.Obj.AltName;
						else
							nodeName = p.Obj.Name.SimpleSQL(SQLContext.SQLBuilderMetadata);
						break;

                    case ObjectsGroupingType.TypeDatabaseSchema:
						lastItem = LoadNodes(p.Obj, new CreateNodeAction[] {CreateNodeAction.Type, CreateNodeAction.Database, CreateNodeAction.Schema}, p, allObjectsFromOneDatabaseFlag);
						if (SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(p.Obj.AltName))
							nodeName = p.Obj.AltName;
						else
							nodeName = p.Obj.Name.SimpleSQL(SQLContext.SQLBuilderMetadata);
						break;
                        
					default:
						lastItem = LoadNodes(p.Obj, new CreateNodeAction[] {}, p, allObjectsFromOneDatabaseFlag);
                        if (SQLContext.SQLBuilderMetadata.UseAltNames && !string.IsNullOrEmpty(p.Obj.AltName))
                            nodeName = p.Obj.AltName;
                        else
                            nodeName = p.Obj.GetNameAsString(true, true, true, SQLContext.SQLBuilderMetadata);
						break;
				}
				
				// The object's node is always new and tagged with the object, and it takes the
				// user or system image according to the object's System flag.
				if (!p.Obj.System)
					lastItem = GetItemWithName(lastItem, nodeName, p.UserObjectIndex, p.Obj);
				else
					lastItem = GetItemWithName(lastItem, nodeName, p.SystemObjectIndex, p.Obj);
			}
		}

		/// <summary>
		/// Bundles one object with the caption, show flags and image indexes of its kind, so
		/// LoadObject and the node helpers need no per-kind branches.
		/// </summary>
		private struct Parameters
		{
			public MetadataObject Obj;
			public string GroupName;
			public bool ShowUserObjects;
			public bool ShowSystemObjects;

			public int DatabaseIndex;
			public int SchemaIndex;
			public int TypeIndex;
			
			public int UserObjectIndex;
			public int SystemObjectIndex;
			
			public Parameters(MetadataObject obj, string groupName, bool showUserObjects, bool showSystemObjects, int databaseIndex, int schemaIndex, int typeIndex, int userObjectIndex, int systemObjectIndex)
			{
				Obj = obj;
				GroupName = groupName;
				ShowUserObjects = showUserObjects;
				ShowSystemObjects = showSystemObjects;
				DatabaseIndex = databaseIndex;
				SchemaIndex = schemaIndex;
				TypeIndex = typeIndex;
				UserObjectIndex = userObjectIndex;
				SystemObjectIndex = systemObjectIndex;
			}
		}

		/// <summary>
		/// Applies the actions in array order, each time using the node returned by the previous
		/// one as the parent. The walk starts from null, so the first level is created at the root.
		/// A helper that returns its parent unchanged, such as a hidden database or an empty
		/// schema, skips that level. An empty array returns null, which places the object at the
		/// root.
		/// </summary>
		private TreeNode LoadNodes(MetadataObject obj, CreateNodeAction[] actions, MetadataTreeView.Parameters p, bool allObjectsFromOneDatabaseFlag)
		{
			TreeNode node = null;
			
			for(int i = actions.GetLowerBound(0); i <= actions.GetUpperBound(0); i++)
			{
				switch(actions[i])
				{
					case CreateNodeAction.Type:
						node = CreateOrAddTypeNode(node, p);
						break;
						
					case CreateNodeAction.Database:
						node = CreateOrAddDatabaseNode(node, obj, p, allObjectsFromOneDatabaseFlag);
						break;
						
					case CreateNodeAction.Schema:
						node = CreateOrAddSchemaNode(node, obj, p);
						break;
				}
			}
			return node;
		}

		#region AddMetadata* methods
		
		/// <summary>
		/// Reserved for internal purposes only.
		/// Not intended for direct use.
		/// </summary>
		/// <param name="AMetadataObject">MetadataObject</param>
		/// <returns>DataSource</returns>
		public DataSource AddMetadataObject(MetadataObject AMetadataObject)
		{
			// Delegates with the point (0,0).
			return AddMetadataObjectAt(AMetadataObject, new Point(0, 0));
		}
		
		/// <summary>
		/// Reserved for internal purposes only.
		/// </summary>
		/// <param name="AMetadataObject">MetadataObject</param>
		/// <param name="APoint">Point</param>
		/// <returns>DataSource</returns>
		public DataSource AddMetadataObjectAt(MetadataObject AMetadataObject, Point APoint)
		{
			return null;
		}

		/// <summary>
		/// Reserved for internal purposes only.
		/// </summary>
		/// <param name="ANode">TreeNode</param>
		/// <returns>DataSource</returns>
		public DataSource AddMetadataObjectFromNode(TreeNode ANode)
		{
			// Delegates with the point (0,0).
			return AddMetadataObjectFromNodeAt(ANode, new Point(0, 0));
		}

		/// <summary>
		/// Reserved for internal purposes only.
		/// </summary>
		/// <param name="ANode">TreeNode</param>
		/// <param name="APoint">Point</param>
		/// <returns>DataSource</returns>
		public DataSource AddMetadataObjectFromNodeAt(TreeNode ANode, Point APoint)
		{
			// A node with a null Tag returns null; a non-null Tag is cast to MetadataObject, so
			// any other Tag type throws InvalidCastException.
			if (ANode.Tag != null)
				return AddMetadataObjectAt((MetadataObject)ANode.Tag, APoint);
			else
				return null;
		}
		
		#endregion

		private void InitializeComponent()
		{
			components = new Container();
		}
    }
}
