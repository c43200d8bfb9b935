/*
 * Provides a tool window that keeps a tree of saved user queries and folders beside a QueryBuilder
 * and lets the user save, reload, rename, move and delete them. Saved queries are MetadataObject
 * items of type UserQuery in the QueryBuilder's metadata container. The folder layout lives in a
 * separate MetadataStructure whose items point to those objects, and the nested
 * StructureTreeController binds that structure to the tree control. Handlers are wired in the
 * constructor and unhooked in Dispose; most edits change the structure and then unload and reload
 * child items so the tree rebuilds. The XML property and the ExportToXML/ImportFromXML overloads
 * serialise the queries together with the folder structure, and IsModified records unsaved edits.
 */
namespace CyviNix.SyveVio
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;
	using System.Xml;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Implements a user queries tool window for QueryBuilder.
    /// </summary>
    public class UserQueries : IDisposable
    {
        /// <summary>
        /// Binds _UserQueries to _tree and maps tree nodes to MetadataStructureItem objects and
        /// back. Every handler goes through it to find which item a node shows, or which node shows
        /// an item after a reload.
        /// </summary>
        private MetadataStructureTreeController _FolderTreeController;
        /// <summary>
        /// Root of the folder structure. Folder items carry only a Caption and no MetadataItem,
        /// while query items carry the MetadataItem they stand for. Nodes with no parent node
        /// belong directly to this root.
        /// </summary>
        private MetadataStructure _UserQueries;

        /// <summary>
        /// Toolbar view that hosts the tree; its button enabled flags are kept in step with the
        /// SQL, the selection and the syntax provider.
        /// </summary>
        private IUserQueriesView _view;
        private ICustomTreeView _tree;

        /// <summary>
        /// Gets the associated QueryBuilder.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public QueryBuilder QueryBuilder { get; private set; }

        /// <summary>
        /// Gets or sets the user queries tree as XML string.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string XML
        {
            // Builds the string by running the same stream export that file export uses, so both
            // give identical XML.
            get
            {
                return ExportToXMLString();
            }
            set
            {
                // Assigning replaces all current user queries, because the import clears
                // everything first, and it resets IsModified to false.
                ImortFromXMLString(value);
            }
        }

        /// <summary>
        /// Set to true by rename, new folder, save new, save to selected and delete; set to false
        /// by Clear and by a successful import.
        /// </summary>
        bool _IsModified;

        /// <summary>
        /// Gets or sets a value indicating whether the user queries tree modified.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsModified
        {
            get
            {
                return _IsModified;
            }
            set
            {
                _IsModified = value;
            }
        }

        /// <summary>
        /// Initializes UserQueries instance.
        /// </summary>
        /// <param name="queryBuilder">Owner QueryBuilder.</param>
        public UserQueries(QueryBuilder queryBuilder)
        {
            // Assigned first because every later step in the constructor reads the QueryBuilder.
            this.QueryBuilder = queryBuilder;

            IsModified = false;

            // Creating user queries folder structure for tree.
            _UserQueries = new MetadataStructure();
            // The structure is rooted at the metadata container, and the filter admits only
            // UserQuery objects. AllowChildAutoItems is false, so only items added explicitly by
            // this class appear, and fields are hidden beneath query nodes.
            _UserQueries.MetadataItem = this.QueryBuilder.MetadataContainer;
            _UserQueries.AllowChildAutoItems = false;
            _UserQueries.Options.ShowFields = false;
            _UserQueries.MetadataFilter.Add().ObjectTypes = MetadataType.UserQuery;

            // Creating tree.
            _tree = ControlFactory.GetCustomTreeView();
            // Editing stays off except for a single edit started by F2, the Rename menu item or
            // creating a new item. TreeAfterEdit and TreeMouseDown switch it off again.
            _tree.AllowEdit = false;
            _tree.AllowDrop = true;
            _tree.ImageList = QueryBuilder.DefaultImageList;
            _tree.Dock = DockStyle.Fill;

            // Each subscription here has a matching unsubscription in Dispose, so a handler added
            // here needs its removal added there too.
            _tree.NodeDoubleClick += TreeNodeDoubleClick;
            _tree.KeyDown += TreeKeyDown;
            _tree.NodeFocused += TreeNodeFocused;
            _tree.AfterEdit += TreeAfterEdit;
            _tree.MouseUp += TreeMouseUp;
            _tree.StartDrag += TreeStartDrag;
            _tree.DragOver += TreeDragOver;
            _tree.DragDrop += TreeDragDrop;
            _tree.MouseDown += TreeMouseDown;

            // Creating toolbar and other controls.
            _view = ControlFactory.GetUserQueriesView();
            _view.Dock = DockStyle.Bottom;
            _view.TreeView = _tree;
            // The toolbar is disabled while no syntax provider is set; SyntaxProviderChanged keeps
            // this flag current afterwards.
            _view.ToolbarEnabled = this.QueryBuilder.SyntaxProvider != null;

            _view.NewFolderButtonClick += NewFolderClick;
            _view.SaveNewButtonClick += SaveNewQueryClick;
            _view.SaveToSelectedButtonClick += SaveSelectedQueryClick;

            _view.DeleteButtonClick += DeleteClick;

            // Uses the nested controller so that item events and the base controller's own drag
            // start do nothing; this class starts drags itself in TreeStartDrag.
            _FolderTreeController = new StructureTreeController(this.QueryBuilder);
            // Every later node-to-item lookup depends on both the tree and the structure being
            // attached to the controller here.
            _FolderTreeController.TreeView = _tree;
            _FolderTreeController.Structure = _UserQueries;

            this.QueryBuilder.SQLContext.SyntaxProviderChanged += SyntaxProviderChanged;
            this.QueryBuilder.SQLUpdated += SQLChanged;
            this.QueryBuilder.VisualOptions.Updated += VisualOptionsUpdated;
            // Sets the toolbar images once at construction; later option changes arrive through
            // VisualOptionsUpdated.
            RefreshToolbar();
        }

        /// <summary>
        /// Releases all resources used by the <see cref="UserQueries" />.
        /// </summary>
        public void Dispose()
        {
            // SQLContext and VisualOptions are null-checked before unhooking, so Dispose still
            // completes when either has already been cleared; the SQLUpdated unhook reads
            // QueryBuilder directly.
            if (QueryBuilder.SQLContext != null)
                QueryBuilder.SQLContext.SyntaxProviderChanged -= SyntaxProviderChanged;
            this.QueryBuilder.SQLUpdated -= SQLChanged;
            if (this.QueryBuilder.VisualOptions != null)
                this.QueryBuilder.VisualOptions.Updated -= VisualOptionsUpdated;

            _view.NewFolderButtonClick -= NewFolderClick;
            _view.SaveNewButtonClick -= SaveNewQueryClick;
            _view.SaveToSelectedButtonClick -= SaveSelectedQueryClick;
            _view.DeleteButtonClick -= DeleteClick;

            _tree.NodeDoubleClick -= TreeNodeDoubleClick;
            _tree.KeyDown -= TreeKeyDown;
            _tree.NodeFocused -= TreeNodeFocused;
            _tree.AfterEdit -= TreeAfterEdit;
            _tree.MouseUp -= TreeMouseUp;
            _tree.StartDrag -= TreeStartDrag;
            _tree.DragOver -= TreeDragOver;
            _tree.DragDrop -= TreeDragDrop;
            _tree.MouseDown -= TreeMouseDown;

            // The tree, the view and the structure are released through Helpers.Free, and each
            // field is passed by reference.
            Helpers.Free<ICustomTreeView>(ref _tree);

            Helpers.Free<IUserQueriesView>(ref _view);

            Helpers.Free<MetadataStructure>(ref _UserQueries);
        }

        /// <summary>
        /// Handles the SyntaxProviderChanged event of the SQL context.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void SyntaxProviderChanged(object sender, System.EventArgs e)
        {
            // Re-evaluated on every provider change, so assigning a provider later enables the
            // toolbar and clearing it disables the toolbar.
            _view.ToolbarEnabled = QueryBuilder.SyntaxProvider != null;
        }

        /// <summary>
        /// Hndles the SQLChanged event of the QueryBuilder control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void SQLChanged(object sender, System.EventArgs e)
        {
            // Saving as new only needs non-empty SQL. Saving into the selection also needs the
            // selected node to resolve to a query, and folders resolve to null.
            _view.SaveNewButtonEnabled = (QueryBuilder.SQL.Length > 0);
            _view.SaveToSelectedButtonEnabled = (QueryBuilder.SQL.Length > 0) && (GetMetadataItemBySelectedNode() != null);
        }

        /// <summary>
        /// Hndles the VisualOptions's Updated event of the QueryBuilder control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void VisualOptionsUpdated(object sender, EventArgs e)
        {
            RefreshToolbar();
        }

        /// <summary>
        /// Refreshes the toolbar.
        /// </summary>
        private void RefreshToolbar()
        {
            // A toolbar image list supplied in the visual options takes priority; otherwise a
            // fresh list of four 16x16, 32-bit images is built from resources each time.
            if (this.QueryBuilder.VisualOptions.UserQueriesToolbarImageList != null)
            {
                _view.ToolbarImageList = this.QueryBuilder.VisualOptions.UserQueriesToolbarImageList;
                return;
            }
            ImageList imageList = new ImageList();
            imageList.ColorDepth = ColorDepth.Depth32Bit;
            imageList.ImageSize = new Size(16, 16);
            imageList.TransparentColor = Color.Transparent;
            imageList.Images.Add(CyviNix.SyveVio.Properties.Resources.folder_plus);
            imageList.Images.Add(CyviNix.SyveVio.Properties.Resources.disk_plus);
            imageList.Images.Add(CyviNix.SyveVio.Properties.Resources.disk);
            imageList.Images.Add(CyviNix.SyveVio.Properties.Resources.trash_bin);
            _view.ToolbarImageList = imageList;
        }

        /// <summary>
        /// Gets the tree node that user selected last.
        /// </summary>
        /// <returns>Selected tree node or null if there no selected node.</returns>
        private object GetSelectedNode()
        {
            // Only the first entry of SelectedNodes is used, even when several nodes are selected;
            // no selection or an empty array gives null.
            object[] selected = _view.TreeView.SelectedNodes;
            if (selected != null && selected.Length > 0)
                return selected[0];
            return null;
        }

        /// <summary>
        /// Gets the MetadataStructureItem that owner of the tree node that user selected last.
        /// </summary>
        /// <returns>Selected MetadataStructureItem or null if there no selected item.</returns>
        private MetadataStructureItem GetMetadataStructureItemBySelectedNode()
        {
            // Returns null when nothing is selected, and otherwise whatever the controller maps
            // the node to, which may itself be null.
            object node = GetSelectedNode();
            if (node != null)
                return _FolderTreeController.GetMetadataStructureItemByTreeNode(node);
            return null;
        }

        /// <summary>
        /// Gets the MetadataItem that owner of the tree node that user selected last.
        /// </summary>
        /// <returns>Selected MetadataItem or null if there no selected item.</returns>
        private MetadataItem GetMetadataItemBySelectedNode()
        {
            // The result is null in three cases: no selection, a node without a structure item, or
            // a folder item. Only query nodes give a value.
            MetadataStructureItem structureItem = GetMetadataStructureItemBySelectedNode();
            if (structureItem != null)
                return (structureItem.MetadataItem);
            return null;
        }

        private void TreeNodeFocused(ICustomTreeView treeView, object node)
        {
            // Delete applies to any focused node, folder or query, while save-to-selected applies
            // only to query nodes. This check does not look at the SQL length, unlike SQLChanged.
            _view.SaveToSelectedButtonEnabled = (GetMetadataItemBySelectedNode() != null);
            _view.DeleteButtonEnabled = (node != null);
        }

        /// <summary>
        /// Called when an in-place edit ends. The structure item behind the node decides whether a
        /// query or a folder is being renamed.
        /// </summary>
        private void TreeAfterEdit(ICustomTreeView treeView, object node, string newName)
        {
            //for renaming
            MetadataStructureItem structureItem = _FolderTreeController.GetMetadataStructureItemByTreeNode(node);
            // For a query, the MetadataItem is renamed and MetadataName is refreshed from its new
            // full name so the structure item still refers to it; a folder only changes its
            // Caption. IsModified is set only when the name really changes.
            if (structureItem.MetadataItem != null)
            {
                MetadataItem md = structureItem.MetadataItem;
                if (md.Name != newName)
                {
                    md.Name = newName;
                    structureItem.MetadataName = md.NameFull;
                    IsModified = true;
                }
            }
            else
            {
                if (structureItem.Caption != newName)
                {
                    structureItem.Caption = newName;
                    IsModified = true;
                }
            }
            // Editing is switched off after every edit so that a later click does not start
            // another one.
            _tree.AllowEdit = false;
        }

        private void TreeNodeDoubleClick(ICustomTreeView treeView, object node)
        {
            // Double-clicking a query adds its object as a data source to the active union
            // subquery; double-clicking a folder or any node without a query expands that node.
            MetadataItem item = GetMetadataItemBySelectedNode();
            if (item != null)
            {
                UnionSubQuery subquery = this.QueryBuilder.ActiveSubQuery.ActiveUnionSubquery;
                // The object is added and linked inside an UpdateRegion on the subquery, which
                // ends when the using block is left.
                using (new UpdateRegion(subquery))
                {
                    // The cast holds for items created here, because SaveNewQueryClick and ReadXml
                    // both create MetadataObject instances. If the add returns null, no links are
                    // made.
                    DataSource source = subquery.AddObject((MetadataObject)item);
                    if (source != null)
                    {
                        // Each behaviour option independently adds foreign-key links, links by
                        // identical field names, or the linked objects themselves for the new
                        // source.
                        if (this.QueryBuilder.BehaviorOptions.CreateLinksFromForeignKeys)
                        {
                            subquery.AddFKLinksForObject(source);
                        }
                        if (this.QueryBuilder.BehaviorOptions.CreateLinksByIdenticalFieldNames)
                        {
                            subquery.AddIdenticalFieldsLinksForObject((DataSourceObject)source);
                        }
                        if (this.QueryBuilder.BehaviorOptions.AddLinkedObjects)
                        {
                            subquery.AddLinkedObjectsFor(source);
                        }
                    }
                }
            }
            else
                treeView.SetNodeExpanded(node, true);
        }

        /// <summary>
        /// F2 renames the selected node, Delete acts like the Delete button, and Insert acts like
        /// Save New. The key is marked handled even when F2 finds nothing selected.
        /// </summary>
        private void TreeKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    {
                        object node = GetSelectedNode();
                        if (node != null)
                        {
                            _tree.AllowEdit = true;
                            _tree.EditNode(node);
                        }
                        e.Handled = true;
                        break;
                    }
                case Keys.Delete:
                    {
                        DeleteClick(this, System.EventArgs.Empty);
                        e.Handled = true;
                        break;
                    }
                case Keys.Insert:
                    {
                        SaveNewQueryClick(this, System.EventArgs.Empty);
                        e.Handled = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// Any mouse press withdraws edit permission, so only an explicit rename or a new item can
        /// put a node into editing.
        /// </summary>
        private void TreeMouseDown(object sender, MouseEventArgs e)
        {
            _tree.AllowEdit = false;
        }

        /// <summary>
        /// A right-click shows the context menu only when the selection resolves to a structure
        /// item. The menu acts on the selected node, not on the node under the cursor.
        /// </summary>
        private void TreeMouseUp(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Right:
                    {
                        MetadataStructureItem structureItem = GetMetadataStructureItemBySelectedNode();

                        if (structureItem != null)
                        {
                            ICustomContextMenu contextMenu = ControlFactory.GetCustomContextMenu();
                            contextMenu.AddItem(Helpers.Localizer.GetString("UQRename", Constants.strRename), OnRenameItemClick, false, true, null, null);
                            // The reload entry is enabled only for query items, since folders have
                            // no saved layout to load.
                            contextMenu.AddItem(Helpers.Localizer.GetString("UQReload", Constants.strEditSubMenu), OnLoadQueryClick, false, structureItem.MetadataItem != null, null, null);
                            QueryBuilder.ShowContextMenu(contextMenu, _tree.GetControl(), null, e.Location);
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// The drag data always carries the structure item. Queries also put their MetadataItem
        /// into MetadataDragged, and folders add nothing there.
        /// </summary>
        private void TreeStartDrag(object sender, EventArgs e)
        {
            MetadataStructureItem structureItem = GetMetadataStructureItemBySelectedNode();
            if (structureItem != null)
            {
                MetadataDragObject drag = new MetadataDragObject();
                if (structureItem.MetadataItem != null)
                    drag.MetadataDragged.Add(structureItem.MetadataItem);
                drag.DraggedStructureItems.Add(structureItem);

                // The tree offers copy, move and link, but TreeDragOver only ever accepts Move.
                _tree.DoDragDrop(drag, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link);
            }
        }

        private void TreeDragOver(object sender, DragEventArgs e)
        {
            // The effect starts as None and becomes Move only when the first dragged structure
            // item belongs to this _UserQueries, so drags from other trees are refused here.
            e.Effect = DragDropEffects.None;
            IDataObject dataObject = e.Data;

            if (dataObject != null)
            {
                if (e.Data.GetDataPresent(typeof(MetadataDragObject)))
                {
                    MetadataDragObject dragObject = (MetadataDragObject)e.Data.GetData(typeof(MetadataDragObject));
                    if (dragObject.DraggedStructureItems.Count > 0)
                    {
                        if (ReferenceEquals(dragObject.DraggedStructureItems[0].Structure, _UserQueries))
                        {
                            e.Effect = DragDropEffects.Move;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves an item by cloning it: the clone copies the dragged item through Assign, the
        /// original is removed from its parent, and the clone is placed at the target. Node
        /// references are then looked up again because reloading children rebuilds the nodes.
        /// </summary>
        private void TreeDragDrop(object sender, DragEventArgs e)
        {
            IDataObject dataObject = e.Data;

            if (dataObject != null)
            {
                if (e.Data.GetDataPresent(typeof(MetadataDragObject)))
                {
                    MetadataDragObject dragObject = (MetadataDragObject)e.Data.GetData(typeof(MetadataDragObject));
                    _tree.BeginUpdate();
                    try
                    {
                        MetadataStructureItem draggedItem = dragObject.DraggedStructureItems[0];
                        object dragged = _FolderTreeController.GetTreeNodeByStructureItem(draggedItem);
                        object target = _tree.GetNodeAtMousePos();

                        // Dropping on empty space or onto the dragged node itself changes nothing.
                        if (target != null && target != dragged)
                        {
                            MetadataStructureItem targetItem = (MetadataStructureItem)_tree.GetNodeTag(target);

                            // When the target is a folder, the clone becomes its last child and
                            // the folder is expanded. When the target is a query, the clone goes
                            // before the target in the target's parent.
                            if (targetItem.MetadataItem == null)
                            {
                                MetadataStructureItem cloneItem = new MetadataStructureItem(false);
                                cloneItem.Assign(draggedItem);

                                draggedItem.Parent.Items.Remove(draggedItem);

                                targetItem.Items.Add(cloneItem);
                                // Unloading and reloading the target's children rebuilds its nodes
                                // so that they match the changed Items list.
                                targetItem.UnloadChildItems();
                                targetItem.LoadChildItems();

                                object newtarget = _FolderTreeController.GetTreeNodeByStructureItem(targetItem);

                                _tree.SetNodeExpanded(newtarget, true);

                                newtarget = _FolderTreeController.GetTreeNodeByStructureItem(cloneItem);

                                _tree.SetNodeSelected(newtarget);

                                // Returning inside the try block still runs the finally block, so
                                // EndUpdate is always called.
                                return;
                            }
                            else
                            {
                                MetadataStructureItem cloneItem = new MetadataStructureItem(false);
                                cloneItem.Assign(draggedItem);

                                draggedItem.Parent.Items.Remove(draggedItem);

                                // The index is taken after the removal, so a move within one
                                // parent lands correctly. Example: with items [A,B,C], dragging A
                                // onto C removes A to give [B,C], IndexOf(C) is 1, and the insert
                                // gives [B,A,C].
                                int i = targetItem.Parent.Items.IndexOf(targetItem);
                                targetItem.Parent.Items.Insert(i, cloneItem);

                                targetItem.Parent.UnloadChildItems();
                                targetItem.Parent.LoadChildItems();

                                object newtarget = _FolderTreeController.GetTreeNodeByStructureItem(targetItem);
                                // Expands the parent of the target's rebuilt node so the inserted
                                // clone is visible.
                                _tree.SetNodeExpanded(_tree.GetNodeParent(newtarget), true);

                                newtarget = _FolderTreeController.GetTreeNodeByStructureItem(cloneItem);

                                _tree.SetNodeSelected(newtarget);
                            }
                        }
                    }
                    finally
                    {
                        _tree.EndUpdate();
                    }
                }
            }
        }

        /// <summary>
        /// Has the same effect as F2: it enables editing for one edit of the selected node.
        /// </summary>
        private void OnRenameItemClick(object sender, EventArgs e)
        {
            object node = GetSelectedNode();
            if (node != null)
            {
                _tree.AllowEdit = true;
                _tree.EditNode(node);
            }
        }

        /// <summary>
        /// Restores the builder from the query's UserData, which holds the LayoutSQL captured when
        /// the query was saved; folders have no item and are ignored.
        /// </summary>
        private void OnLoadQueryClick(object sender, EventArgs e)
        {
            MetadataItem item = GetMetadataItemBySelectedNode();
            if (item != null)
                QueryBuilder.LayoutSQL = item.UserData;
        }

        /// <summary>
        /// A folder is a structure item with no MetadataItem and a localized default caption.
        /// AddNode places it, and editing starts at once so the user can name it. IsModified is set
        /// even when no node comes back.
        /// </summary>
        private void NewFolderClick(object sender, EventArgs e)
        {
            MetadataStructureItem newItem = new MetadataStructureItem(false);
            newItem.Caption = Helpers.Localizer.GetString("UQNewFolder", Constants.strNewFolder);
            newItem.ImageIndex = (int)DefaultImages.UserQueriesFolder;
            object newNode = AddNode(newItem);
            IsModified = true;
            if (newNode != null)
            {
                _tree.AllowEdit = true;
                _tree.EditNode(newNode);
            }
        }

        private void SaveNewQueryClick(object sender, EventArgs e)
        {
            // Refuses to save a query with a CTE when the syntax provider does not support CTEs in
            // subqueries, and shows a message instead.
            if (this.QueryBuilder.Query.IsQueryWithCTE && !this.QueryBuilder.SyntaxProvider.IsSupportSubQueryCTE())
            {
                MessageBox.Show(Helpers.Localizer.GetString("UQCannotSaveQuery", Constants.strCannotSaveQuery));
                return;
            }

            MetadataObject item = new MetadataObject(this.QueryBuilder.MetadataContainer.Items, MetadataType.UserQuery);
            using (new UpdateRegion(item))
            {
                item.Name = GetUniqueName(Helpers.Localizer.GetString("UQNewQuery", Constants.strNewQuery));
                item.Expression = String.Format("/* SQL\r\n{0}\r\n*/", this.QueryBuilder.SQL);
                item.UserData = this.QueryBuilder.LayoutSQL;
            }
            // Added to the container only after all of its fields have been set inside the update
            // region.
            this.QueryBuilder.MetadataContainer.Items.Add(item);

            // The structure item refers to the object both by reference and by its full name, and
            // it gets the user query image.
            MetadataStructureItem newItem = new MetadataStructureItem(false);
            using (new UpdateRegion(newItem))
            {
                newItem.MetadataItem = item;
                newItem.MetadataName = item.NameFull;
                newItem.ImageIndex = (int)DefaultImages.UserQuery;
            }
            object newNode = AddNode(newItem);

            IsModified = true;
            if (newNode != null)
            {
                _tree.AllowEdit = true;
                _tree.EditNode(newNode);
            }
        }

        /// <summary>
        /// Decides where a new item goes, then rebuilds that level and selects the new node. With
        /// nothing selected, the root node is used. If the chosen node has no structure item, is a
        /// query, or is a collapsed folder, the item is added to the node's parent structure, or to
        /// _UserQueries when there is no parent node. Only an expanded folder receives the item as
        /// its last child.
        /// </summary>
        private object AddNode(MetadataStructureItem newItem)
        {
            object newNode = null;
            object selectedNode = GetSelectedNode();
            _tree.BeginUpdate();
            try
            {
                object parentNode;
                if (selectedNode == null)
                    selectedNode = _tree.RootNode;
                MetadataStructureItem structureItem = _FolderTreeController.GetMetadataStructureItemByTreeNode(selectedNode);
                if (structureItem == null)
                {
                    parentNode = _tree.GetNodeParent(selectedNode);
                    MetadataStructureItem parentStructureItem = parentNode == null ? _UserQueries : _FolderTreeController.GetMetadataStructureItemByTreeNode(parentNode);

                    parentStructureItem.Items.Add(newItem);
                    parentStructureItem.UnloadChildItems();
                    parentStructureItem.LoadChildItems();

                    if (parentNode != null)
                        _tree.SetNodeExpanded(parentNode, true);

                    // The new node is looked up after the reload and selected so that the caller's
                    // EditNode targets it; it stays null if the lookup fails.
                    newNode = _FolderTreeController.GetTreeNodeByStructureItem(newItem);
                    _tree.SetNodeSelected(newNode);
                }
                else if (structureItem.MetadataItem != null)
                {
                    parentNode = _tree.GetNodeParent(selectedNode);
                    MetadataStructureItem parentStructureItem = parentNode == null ? _UserQueries : _FolderTreeController.GetMetadataStructureItemByTreeNode(parentNode);

                    parentStructureItem.Items.Add(newItem);
                    parentStructureItem.UnloadChildItems();
                    parentStructureItem.LoadChildItems();

                    if (parentNode != null)
                        _tree.SetNodeExpanded(parentNode, true);

                    newNode = _FolderTreeController.GetTreeNodeByStructureItem(newItem);
                    _tree.SetNodeSelected(newNode);
                }
                else if (!_tree.IsNodeExpanded(selectedNode))
                {
                    parentNode = _tree.GetNodeParent(selectedNode);
                    MetadataStructureItem parentStructureItem = parentNode == null ? _UserQueries : _FolderTreeController.GetMetadataStructureItemByTreeNode(parentNode);

                    parentStructureItem.Items.Add(newItem);
                    parentStructureItem.UnloadChildItems();
                    parentStructureItem.LoadChildItems();

                    if (parentNode != null)
                        _tree.SetNodeExpanded(parentNode, true);

                    newNode = _FolderTreeController.GetTreeNodeByStructureItem(newItem);
                    _tree.SetNodeSelected(newNode);
                }
                else
                {
                    // An expanded folder gets the item as its last child, and the folder is kept
                    // expanded so the new node is visible.
                    structureItem.Items.Add(newItem);
                    structureItem.UnloadChildItems();
                    structureItem.LoadChildItems();
                    _tree.SetNodeExpanded(selectedNode, true);

                    newNode = _FolderTreeController.GetTreeNodeByStructureItem(newItem);
                    _tree.SetNodeSelected(newNode);
                }
            }
            finally
            {
                // EndUpdate runs even when adding or reloading throws, so the tree never stays in
                // update mode.
                _tree.EndUpdate();
            }
            return newNode;
        }

        /// <summary>
        /// Returns nameBase unchanged when no user query in the container has exactly that name;
        /// the comparison is ordinal and case-sensitive. Otherwise it builds candidates from
        /// nameBase and a counter that starts at 1 and rises until a candidate matches no existing
        /// name.
        /// </summary>
        private string GetUniqueName(string nameBase)
        {
            // The list is read once, before the loop; each candidate is checked against the whole
            // list.
            List<MetadataObject> items = this.QueryBuilder.MetadataContainer.Items.GetItems<MetadataObject>(MetadataType.UserQuery);
            string uniqueName = nameBase;
            for (int i = 1; ; i++)
            {
                bool found = false;
                foreach (MetadataObject item in items)
                {
                    if (item.Name == uniqueName)
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                    break;
                uniqueName = nameBase + "_" + i.ToString(CultureInfo.InvariantCulture)+ ")";
            }

            return uniqueName;
        }

        /// <summary>
        /// Overwrites the selected query's Expression and UserData in the same format that
        /// SaveNewQueryClick uses. Folders and an empty selection are ignored.
        /// </summary>
        private void SaveSelectedQueryClick(object sender, EventArgs e)
        {
            MetadataItem item = GetMetadataItemBySelectedNode();
            if (item != null)
            {
                ((MetadataObject)item).Expression = String.Format("/* SQL\r\n{0}\r\n*/", this.QueryBuilder.SQL);
                item.UserData = this.QueryBuilder.LayoutSQL;
                IsModified = true;
            }
        }

        private void DeleteClick(object sender, EventArgs e)
        {
            object selectedNode = GetSelectedNode();
            if (selectedNode != null)
            {
                object parentNode;
                MetadataStructureItem parentStructureItem;
                // The parent is found before removal, because the selected node's structure item
                // is gone afterwards. Top-level nodes fall back to _UserQueries.
                parentNode = _tree.GetNodeParent(selectedNode);
                if (parentNode != null)
                    parentStructureItem = _FolderTreeController.GetMetadataStructureItemByTreeNode(parentNode);
                else
                    parentStructureItem = _UserQueries;

                MetadataStructureItem structureItem = _FolderTreeController.GetMetadataStructureItemByTreeNode(selectedNode);
                // For a query, the MetadataObject is also removed from its owner's item list, so
                // it leaves the container and later exports.
                if (structureItem.MetadataItem != null)
                    structureItem.MetadataItem.Parent.Items.Remove(structureItem.MetadataItem);
                structureItem.Parent.Items.Remove(structureItem);
                IsModified = true;
                // After unloading the parent's children, the tree is refilled from the parent
                // node, or from the root node when there is none, to a depth of 1.
                parentStructureItem.UnloadChildItems();

                this.QueryBuilder.RecursiveFill(_FolderTreeController, parentNode ?? _tree.RootNode, 1);
            }
        }

        /// <summary>
        /// Clears user queries tree.
        /// </summary>
        public void Clear()
        {
            // Removes every UserQuery object from its owner's items and empties the folder
            // structure, then clears IsModified. The tree is not refilled here; ImportFromXML does
            // that after reading.
            List<MetadataObject> items = this.QueryBuilder.MetadataContainer.Items.GetItems<MetadataObject>(MetadataType.UserQuery);
            foreach (MetadataObject item in items)
            {
                item.Parent.Items.Remove(item);
            }
            _UserQueries.Items.Clear();
            IsModified = false;
        }

        /// <summary>
        /// Writes to <see cref="XmlWriter" /> user queries structure.
        /// </summary>
        /// <param name="writer">The <see cref="XmlWriter" /> instance.</param>
        internal void WriteXml(XmlWriter writer)
        {
            // Writes a UserQueries element that holds a Queries element with every user query
            // object, followed by the folder structure. ReadXml expects the same nesting.
            writer.WriteStartElement(Constants.XmlUserQueries);
            {
                writer.WriteStartElement(Constants.XmlQueries);
                {
                    List<MetadataObject> items = this.QueryBuilder.MetadataContainer.Items.GetItems<MetadataObject>(MetadataType.UserQuery);
                    for (int i = 0; i < items.Count; i++)
                    {
                        items[i].WriteXMLNode(writer, null);
                    }
                }
                writer.WriteEndElement();

                _UserQueries.WriteXMLNode(writer);
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads user queries structure from <see cref="XmlReader" />.
        /// </summary>
        /// <param name="reader">The <see cref="XmlReader" /> instance.</param>
        internal void ReadXml(XmlReader reader)
        {
            // Skips ahead to a UserQueries start element and then walks its descendants. On each
            // pass of the inner loop, the reader is also handed to _UserQueries.ReadXMLNode at its
            // current position.
            while (reader.Read())
            {
                if (reader.IsStartElement())
                {
                    if (reader.LocalName == Constants.XmlUserQueries)
                    {
                        int oldDepth = reader.Depth;
                        while (reader.Read())
                        {
                            // The loop ends at the first node no deeper than the UserQueries
                            // element, that is, at its end tag or at anything after it.
                            if (reader.Depth <= oldDepth)
                                break;

                            if (reader.IsStartElement())
                            {
                                if (reader.LocalName == Constants.XmlQueries)
                                {
                                    int dataBaseDepth = reader.Depth;
                                    // Reads the Queries subtree only while nodes are deeper than
                                    // Queries. Each UserQuery element becomes a new MetadataObject
                                    // that is read first and then added to the container.
                                    while (reader.Read() && reader.Depth > dataBaseDepth)
                                    {
                                        if (reader.IsStartElement() && reader.LocalName == Constants.XmlUserQuery)
                                        {
                                            MetadataObject item = new MetadataObject(this.QueryBuilder.MetadataContainer.Items, MetadataType.UserQuery);
                                            item.ReadXMLNode(reader);
                                            this.QueryBuilder.MetadataContainer.Items.Add(item);
                                        }
                                    }
                                }
                            }

                            _UserQueries.ReadXMLNode(reader);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the user queries tree as XML string.
        /// </summary>
        /// <returns>User queries tree as XML string.</returns>
        private string ExportToXMLString()
        {
            // Any failure is rethrown as a QueryBuilderException that keeps the original message
            // and exception.
            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    ExportToXML(stream);
                    // The stream is rewound so that the reader starts at the first written byte.
                    stream.Position = 0;
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new QueryBuilderException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Imports user queries tree from XML string.
        /// </summary>
        /// <param name="xmlString">User queries tree as XML string.</param>
        private void ImortFromXMLString(string xmlString)
        {
            // The string is encoded as UTF-8 bytes before it is parsed.
            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(xmlString)))
            {
                ImportFromXML(stream);
            }
        }

        /// <summary>
        /// Exports user queries tree to XML file.
        /// </summary>
        /// <param name="fileName">File name</param>
        public void ExportToXML(string fileName)
        {
            try
            {
                // FileMode.Create replaces an existing file with the same name.
                using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    ExportToXML(stream);
                    stream.Close();
                }
            }
            catch (Exception ex)
            {
                throw new QueryBuilderException(ex.Message, ex);
            }

        }

        /// <summary>
        /// Exports user queries tree to XML stream.
        /// </summary>
        /// <param name="stream">XML stream.</param>
        public void ExportToXML(Stream stream)
        {
            // An XmlWriter closes its target stream only when CloseOutput is set, and these
            // settings leave it unset. Callers such as ExportToXMLString can therefore still
            // rewind and read the stream.
            XmlWriter writer = null;

            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.IndentChars = "\t";

                writer = XmlWriter.Create(stream, settings);

                WriteXml(writer);
            }
            catch (Exception ex)
            {
                // Failures while writing are wrapped with a resource key as the message and the
                // original exception as the inner one.
                throw new QueryBuilderException("UQCannotImportFromIo", ex);
            }
            finally
            {
                // The writer is flushed and closed in finally, so buffered output is written even
                // when WriteXml throws.
                if (writer != null)
                {
                    writer.Flush();
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Imports user queries tree from XML file.
        /// </summary>
        /// <param name="fileName">File name.</param>
        public void ImportFromXML(string fileName)
        {
            try
            {
                // FileMode.Open fails when the file does not exist; that error is wrapped like
                // every other one.
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    ImportFromXML(stream);
                    stream.Close();
                }
            }
            catch (Exception ex)
            {
                throw new QueryBuilderException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Imports user queries tree from XML stream.
        /// </summary>
        /// <param name="stream">XML stream.</param>
        public void ImportFromXML(Stream stream)
        {
            // Runs in a fixed order: suspend tree updates, open an update region on the container,
            // clear, then read. If reading throws, EndUpdate still runs but the refill below is
            // skipped, and the earlier Clear has already taken effect.
            _tree.BeginUpdate();
            try
            {
                using (new UpdateRegion(this.QueryBuilder.MetadataContainer))
                {
                    Clear();
                    XmlReader reader = null;
                    try
                    {
                        // Only the XmlReader is closed; the reader does not own the caller's
                        // stream, and the stream stays open for the caller.
                        reader = XmlReader.Create(stream);
                        ReadXml(reader);
                    }
                    catch (Exception ex)
                    {
                        throw new QueryBuilderException("UQCannotExportToIo", ex);
                    }
                    finally
                    {
                        if (reader != null)
                        {
                            reader.Close();
                        }
                    }
                }
            }
            finally
            {
                _tree.EndUpdate();
            }
            // After a successful read, the tree is refilled from the root to full depth
            // (int.MaxValue), so every imported folder level is built.
            IsModified = false;
            _UserQueries.UnloadChildItems();
            this.QueryBuilder.RecursiveFill(_FolderTreeController, _tree.RootNode, int.MaxValue);
        }

        /// <summary>
        /// Returns control associated with IUserQueriesView.
        /// </summary>
        /// <returns>Control.</returns>
        public Control GetControl()
        {
            // Returns the view's control, which already contains the tree because the constructor
            // set the view's TreeView.
            return _view.GetControl();
        }

        /// <summary>
        /// A controller whose item event and drag start handlers do nothing, so that this window
        /// handles those interactions itself.
        /// </summary>
        private class StructureTreeController : MetadataStructureTreeController
        {
            public StructureTreeController(QueryBuilder queryBuilder) : base(queryBuilder)
            {
            }

            /// <summary>
            /// Item events raised through the base controller are ignored by this window.
            /// </summary>
            internal override void HandleItemEvent(object sender, EventArgs e)
            {
            }

            // the user queries view starts its own drag (TreeStartDrag)
            internal override void HandleStartDrag(object sender, EventArgs e)
            {
            }
        }
    }
}
