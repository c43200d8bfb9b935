/*
 * Shows a metadata container as a tree that loads on demand, a second tree for an editable custom
 * metadata structure, and a properties panel that hosts an editor frame for the selected node.
 * Init stores the container and structure, builds both root nodes and wires the handlers. Each
 * unloaded node carries one placeholder child so it can be expanded, and the BeforeExpand handlers
 * replace that child with real items. The one-shot m_fixedExpading flag, shared by both trees,
 * lets the "new item" commands add a child without the next expansion wiping it. RefreshButtons
 * swaps property frames on selection or focus, and an Application.Idle handler recomputes which
 * commands are enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CyviNix.SyveVio.Properties;

namespace CyviNix.SyveVio
{
  /// <summary>
  /// Represents a control for browsing, inspecting, and modifying all stored MetadataContainer metadata.
  /// </summary>
  /// <remarks>
  /// Custom user interfaces can be implemented for the metadata editor using this control.
  /// </remarks>
  [ToolboxItem(false)]
  public sealed class MetadataEditorControl : UserControl
  {
    /// <summary>
    /// Occurs when the metadata editor is starting the load of the MetadataContainer.
    /// </summary>
    /// <remarks>
    /// If the metadata editor is being used in a background thread, the event's handler should be implemented using delegation.
    /// </remarks>
    public event EventHandler LoadStart;
    /// <summary>
    /// Occurs within the loop of the MetadataContainer loading, after each node of the metadata tree is expanded.
    /// Also can be hooked to provide a progress bar for the loading process.
    /// </summary>
    /// <remarks>
    /// If the metadata editor is being used in a background thread, the event's handler should be implemented using delegation.
    /// </remarks>
    public event EventHandler LoadStep;
    /// <summary>
    /// Occurs when the metadata editor has completed the loading of the MetadataContainer.
    /// </summary>
    /// <remarks>
    /// If the metadata editor is being used in a background thread, the event's handler should be implemented using delegation.
    /// </remarks>
    public event EventHandler LoadFinish;
    /// <summary>
    /// Occurs when the metadata editor need to show the message.
    /// </summary>
    /// <remarks>
    /// If the metadata editor is being used in a background thread, the event's handler should be implemented using delegation.
    /// </remarks>
    public event MessageHandler ShowMessage;

    /// <summary>
    /// Set once in Init and read by nearly every handler; Init dereferences it right away, so a
    /// null container fails there.
    /// </summary>
    private MetadataContainer _metadataContainer;
    /// <summary>
    /// Root of the right-hand tree. When it is null, RefreshCustomStructure leaves that tree empty,
    /// but the options drop-down handlers still dereference it.
    /// </summary>
    private MetadataStructure _customStructure;
    private BaseSQLContext _sqlContext;
    private MetadataEditorOptions _options;
    /// <summary>
    /// One-shot flag read by both BeforeExpand handlers. It is set when a parent still reports
    /// collapsed after Expand(), so the next expansion in either tree skips its clear-and-reload
    /// once and keeps the child just added.
    /// </summary>
    private bool m_fixedExpading;
    /// <summary>
    /// Set by StopLoading and polled, then reset, by the expand-all loop in
    /// btnLoadMetadataTree_Click after each DoEvents call.
    /// </summary>
    private bool _stopLoadingRequested;
    /// <summary>
    /// Copied from the Async menu item when metadata is analyzed. MakeMaintenanceStructure reads it
    /// to mark items non-dynamic and to clear filters.
    /// </summary>
    private bool _async;
    /// <summary>
    /// Holds the Tag of the structure-tree node that was selected at Ctrl+C or Ctrl+X. It is kept
    /// only in this field and is not placed on the system clipboard.
    /// </summary>
    private object clipboardTemplate;

    /// <summary>
    /// Owns the context menus and the tooltip. Dispose releases it only when disposing is true.
    /// </summary>
    private IContainer components;
    private ContextMenuStrip contextMenuNewMetadataItem;
    private ToolStripMenuItem btnNewDatabase;
    private ToolStripMenuItem btnNewSchema;
    private ToolStripSeparator separatorNewMetadata1;
    private ToolStripMenuItem btnNewTable;
    private ToolStripMenuItem btnNewView;
    private ToolStripMenuItem btnNewProcedure;
    private ToolStripMenuItem btnNewSynonym;
    private ToolStripMenuItem btnNewVirtualObject;
    private ToolStripSeparator separatorNewMetadata2;
    private ToolStripMenuItem btnNewField;
    private ToolStripMenuItem btnNewForeignKey;
    private ToolStripMenuItem btnNewVirtualField;
    private ContextMenuStrip contextMenuNewStructureItem;
    private ToolStripMenuItem btnNewFolder;
    private ToolStripMenuItem btnNewMetadataFilter;
    private ToolStripMenuItem btnNewStructureItem;
    private ToolStripDropDownButton btnNewMetadataItem;
    private ToolStripDropDownButton btnNewCustomStructureItem;
    private SplitContainer splitContainerOuter;
    private Panel panelMetadataTree;
    private Panel panelTreeDatabaseSchema;
    public TreeView treeDatabaseSchema;
    private Panel panelMetadataTreeToolbar;
    private ToolStrip toolbarTreeDatabaseSchema;
    private ToolStripButton btnLoadMetadataTree;
    private ToolStripSeparator separatorMetadataTree1;
    private ToolStripButton btnDeleteTreeItem;
    private ToolStripSeparator separatorMetadataTree2;
    private ToolStripDropDownButton btnTreeOptions;
    private ToolStripMenuItem itemShowUserObjects;
    private ToolStripMenuItem itemShowSystemObjects;
    private ToolStripSeparator separatorTreeOptions;
    private ToolStripMenuItem itemShowTables;
    private ToolStripMenuItem itemShowViews;
    private ToolStripMenuItem itemShowProcedures;
    private ToolStripMenuItem itemShowSynonyms;
    private ToolStripSeparator separatorMetadataTree3;
    private ToolStripLabel lblSearchTreeDatabaseSchema;
    private ToolStripTextBox txtSearchTreeDatabaseSchema;
    public SplitContainer splitContainerInner;
    private Panel panelCustomStructure;
    private Panel panelTvCustomStructure;
    private TreeView tvCustomStructure;
    private Panel panelCustomStructureToolbar;
    private ToolStrip toolbarCustomStructure;
    private ToolStripButton btnDeleteStructureItem;
    private ToolStripSeparator separatorCustomStructure;
    private ToolStripLabel lblSearchCustomStructure;
    private ToolStripTextBox txtSearchCustomStructureFindText;
    private Panel panelPropertiesContainer;
    private Panel panelProperties;
    private Panel panelPropertiesHeader;
    private Label lblProperties;
    private Panel panelMetadataHeader;
    private Label lblMetadataHeader;
    private Panel panelCustomStructureHeader;
    private Label lblCustomStructureHeader;
    private Button btnSaveXML;
    private Button btnOpenXML;
    private Panel panelMetadataButtons;
    private ToolTip toolTip;
    private Panel panelCustomStructureButtons;
    private Button btnSaveCustomStructureXML;
    private Button btnOpenCustomStructureXML;
    private ToolStripDropDownButton btnOptionsCustomStructure;
    private ToolStripMenuItem toolStripMenuItemGroupByServers;
    private ToolStripMenuItem toolStripMenuItemGroupByDatabases;
    private ToolStripMenuItem toolStripMenuItemGroupBySchemas;
    private ToolStripMenuItem toolStripMenuItemGroupByTypes;
    private ToolStripSeparator separatorOptions2;
    private ToolStripMenuItem toolStripMenuItemAnalyzeMetadata;
    private ToolStripSeparator separatorOptions1;
    private ToolStripMenuItem toolStripMenuItemAsync;
    private ToolStripMenuItem toolStripMenuItemDeleteItems;

    /// <summary>
    /// The setter only copies values into this instance, so the object returned by the getter stays
    /// the same for the control's lifetime.
    /// </summary>
    private MetadataLoadingOptions _metadataLoadingOptions = new MetadataLoadingOptions(null);
    /// <summary>
    /// Specifies the options that indicate what type of metadata should be loaded.
    /// </summary>
    public MetadataLoadingOptions MetadataLoadingOptions
    {
      get
      {
        return _metadataLoadingOptions;
      }

      set
      {
        // Values are copied with Assign instead of replacing the reference, so callers that hold
        // the object from the getter see the change.
        _metadataLoadingOptions.Assign(value);
      }
    }

    /// <summary>
    /// Gets or sets the options this instance of metadata editor.
    /// </summary>
    public MetadataEditorOptions Options
    {
      get
      {
        return _options;
      }

      set
      {
        // Only the HideStructurePane flag changes layout here. The other flags are just stored.
        bool hideStructurePane = (value & MetadataEditorOptions.HideStructurePane) != 0;

        // Showing the pane again widens the control by the remembered splitter distance and then
        // restores that distance. The -1 sentinel means the pane was never hidden, so no width is
        // added.
        if (!hideStructurePane && splitContainerInner.Panel1Collapsed)
        {
          if (_structurePaneSplitterDistance != -1)
            Width += _structurePaneSplitterDistance;

          splitContainerInner.Panel1Collapsed = false;

          if (_structurePaneSplitterDistance != -1)
            splitContainerInner.SplitterDistance = _structurePaneSplitterDistance;
        }
        else if (hideStructurePane && !splitContainerInner.Panel1Collapsed)
        {
          // The splitter distance must be saved before collapsing, because the width shrinks by
          // that amount. For example, with the splitter at 336 and a width of 1009, hiding leaves
          // a width of 673, and showing again returns the width to 1009 with the splitter at 336.
          _structurePaneSplitterDistance = splitContainerInner.SplitterDistance;

          splitContainerInner.Panel1Collapsed = true;

          Width -= _structurePaneSplitterDistance;
        }

        // The new flags are stored after the layout has changed, so the setter compares the
        // requested state with the live Panel1Collapsed value rather than with the old _options.
        _options = value;
      }
    }

    /// <summary>
    /// One shared collection is assigned as the auto-complete source of every StructureItemEditor
    /// name box that RefreshButtons creates.
    /// </summary>
    AutoCompleteStringCollection autoCompleteForClassGUID = new AutoCompleteStringCollection();
    /// <summary>
    /// Stays -1 until the structure pane is first hidden through Options.
    /// </summary>
    private int _structurePaneSplitterDistance = -1;

    /// <summary>
    /// Initializes a new instance of the MetadataEditorControl class.
    /// </summary>
    public MetadataEditorControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Initializes the metadata editor control.
    /// </summary>
    public void Init(MetadataContainer metadataContainer, MetadataStructure customStructure)
    {
      // The SQL context is taken from the container, so the container must not be null. The
      // syntax-provider checks below act on this same context.
      _sqlContext = metadataContainer.SQLContext;

      _metadataContainer = metadataContainer;
      _customStructure = customStructure;
      treeDatabaseSchema.ImageList = QueryBuilder.DefaultImageList;
      tvCustomStructure.ImageList = QueryBuilder.DefaultImageList;

      // A generic provider is installed when none is set, so the code that loads and edits the
      // tree always has a provider to call.
      if (_sqlContext.SyntaxProvider == null)
      {
        _sqlContext.SyntaxProvider = new GenericSyntaxProvider();
      }

      for (int j = 0; j < Helpers.SyntaxProviderList.Count; j++)
      {
        var syntaxProviderInstance = (BaseSyntaxProvider)Activator.CreateInstance(Helpers.SyntaxProviderList[j]);
      }

      BaseSyntaxProvider provider = _sqlContext.SyntaxProvider;
      if (provider is AutoSyntaxProvider)
      {
        provider = (provider as AutoSyntaxProvider).DetectedSyntaxProvider;
      }

      // Turning off AutoClose keeps the options drop-down open while the user toggles several
      // check items. DropDownItemClicked closes it explicitly after an action.
      btnOptionsCustomStructure.DropDown.AutoClose = false;

      // the trees fill their nodes on expanding: connected before the roots are expanded (Mono expands at once)
      treeDatabaseSchema.BeforeExpand += treeDatabaseSchema_BeforeExpand;
      tvCustomStructure.BeforeExpand += tvCustomStructure_BeforeExpand;

      // Both trees are built under a wait cursor. The finally block restores the default cursor
      // even when loading throws.
      try
      {
        Cursor = Cursors.WaitCursor;
        LoadMetadataTree();
        RefreshCustomStructure();
        RefreshButtons();
      }
      finally
      {
        Cursor = Cursors.Default;
      }

      // Giving the tree focus matters because RefreshButtons only shows a page for the tree that
      // contains focus. The GotFocus handler, connected below, refreshes the page again later.
      treeDatabaseSchema.Select();

      //
      // Connect event handlers
      //

      // Import / export buttons
      btnSaveXML.Click += btnSaveXML_Click;
      btnOpenXML.Click += btnOpenXML_Click;
      btnSaveCustomStructureXML.Click += btnSaveCustomStructureXML_Click;
      btnOpenCustomStructureXML.Click += btnOpenCustomStructureXML_Click;

      // MetadataTreePanel
      btnLoadMetadataTree.Click += btnLoadMetadataTree_Click;
      btnDeleteTreeItem.Click += btnDeleteTreeItem_Click;
      txtSearchTreeDatabaseSchema.KeyDown += txtSearchTreeDatabaseSchema_KeyDown;
      treeDatabaseSchema.BeforeLabelEdit += treeDatabaseSchema_BeforeLabelEdit;
      treeDatabaseSchema.AfterLabelEdit += treeDatabaseSchema_AfterLabelEdit;
      treeDatabaseSchema.DrawNode += treeDatabaseSchema_DrawNode;
      treeDatabaseSchema.AfterSelect += treeDatabaseSchema_AfterSelect;
      treeDatabaseSchema.KeyDown += treeDatabaseSchema_KeyDown;
      treeDatabaseSchema.MouseClick += treeDatabaseSchema_MouseClick;
      treeDatabaseSchema.GotFocus += treeDatabaseSchema_GotFocus;
      treeDatabaseSchema.ItemDrag += treeDatabaseSchema_ItemDrag;
      treeDatabaseSchema.DragOver += treeDatabaseSchema_DragOver;

      // MetadataTreeToolbarPanel
      btnNewDatabase.Click += btnNewDatabase_Click;
      btnNewSchema.Click += btnNewSchema_Click;
      btnNewTable.Click += btnNewTable_Click;
      btnNewView.Click += btnNewView_Click;
      btnNewProcedure.Click += btnNewProcedure_Click;
      btnNewSynonym.Click += btnNewSynonym_Click;
      btnNewField.Click += btnNewField_Click;
      btnNewForeignKey.Click += btnNewForeignKey_Click;
      btnNewVirtualObject.Click += btnNewVirtualObject_Click;
      btnNewVirtualField.Click += btnNewVirtualField_Click;
      //
      itemShowUserObjects.Click += itemOption_Click;
      itemShowSystemObjects.Click += itemOption_Click;
      itemShowTables.Click += itemOption_Click;
      itemShowViews.Click += itemOption_Click;
      itemShowProcedures.Click += itemOption_Click;
      itemShowSynonyms.Click += itemOption_Click;

      // MetadataPropertiesPanel
      panelProperties.Paint += panelProperties_Paint;

      // CustomStructureToolbarPanel
      btnNewFolder.Click += btnNewFolder_Click;
      btnNewStructureItem.Click += btnNewStructureItem_Click;
      btnNewMetadataFilter.Click += btnNewMetadataFilter_Click;

      // CustomStructurePanel
      tvCustomStructure.BeforeLabelEdit += tvCustomStructure_BeforeLabelEdit;
      tvCustomStructure.AfterLabelEdit += tvCustomStructure_AfterLabelEdit;
      tvCustomStructure.DrawNode += tvCustomStructure_DrawNode;
      tvCustomStructure.AfterSelect += tvCustomStructure_AfterSelect;
      tvCustomStructure.KeyDown += tvCustomStructure_KeyDown;
      tvCustomStructure.MouseClick += tvCustomStructure_MouseClick;
      tvCustomStructure.ItemDrag += tvCustomStructure_ItemDrag;
      tvCustomStructure.DragDrop += tvCustomStructure_DragDrop;
      tvCustomStructure.DragOver += tvCustomStructure_DragOver;
      tvCustomStructure.GotFocus += tvCustomStructure_GotFocus;

      btnDeleteStructureItem.Click += btnDeleteStructureItem_Click;
      txtSearchCustomStructureFindText.KeyDown += txtSearchCustomStructureFindText_KeyDown;
      btnNewCustomStructureItem.DropDownOpening += btnNewCustomStructureItem_DropDownOpening;
      btnOptionsCustomStructure.DropDownOpening += btnOptionsCustomStructure_DropDownOpening;
      btnOptionsCustomStructure.DropDownItemClicked += btnOptionsCustomStructure_DropDownItemClicked;

      // Host application form events
      Application.Idle += ApplicationIdle;
    }

    /// <summary>
    /// Releases the unmanaged resources used by the control and optionally releases the managed resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      //
      // Disconnect event handlers
      //

      // Host application form events
      Application.Idle -= ApplicationIdle;

      // Import / export buttons
      btnSaveXML.Click -= btnSaveXML_Click;
      btnOpenXML.Click -= btnOpenXML_Click;
      btnSaveCustomStructureXML.Click -= btnSaveCustomStructureXML_Click;
      btnOpenCustomStructureXML.Click -= btnOpenCustomStructureXML_Click;

      // MetadataTreePanel
      btnLoadMetadataTree.Click -= btnLoadMetadataTree_Click;
      btnDeleteTreeItem.Click -= btnDeleteTreeItem_Click;
      txtSearchTreeDatabaseSchema.KeyDown -= txtSearchTreeDatabaseSchema_KeyDown;
      treeDatabaseSchema.BeforeLabelEdit -= treeDatabaseSchema_BeforeLabelEdit;
      treeDatabaseSchema.AfterLabelEdit -= treeDatabaseSchema_AfterLabelEdit;
      treeDatabaseSchema.BeforeExpand -= treeDatabaseSchema_BeforeExpand;
      treeDatabaseSchema.DrawNode -= treeDatabaseSchema_DrawNode;
      treeDatabaseSchema.AfterSelect -= treeDatabaseSchema_AfterSelect;
      treeDatabaseSchema.KeyDown -= treeDatabaseSchema_KeyDown;
      treeDatabaseSchema.MouseClick -= treeDatabaseSchema_MouseClick;
      treeDatabaseSchema.GotFocus -= treeDatabaseSchema_GotFocus;
      treeDatabaseSchema.ItemDrag -= treeDatabaseSchema_ItemDrag;
      treeDatabaseSchema.DragOver -= treeDatabaseSchema_DragOver;

      // MetadataTreeToolbarPanel
      btnNewDatabase.Click -= btnNewDatabase_Click;
      btnNewSchema.Click -= btnNewSchema_Click;
      btnNewTable.Click -= btnNewTable_Click;
      btnNewView.Click -= btnNewView_Click;
      btnNewProcedure.Click -= btnNewProcedure_Click;
      btnNewSynonym.Click -= btnNewSynonym_Click;
      btnNewField.Click -= btnNewField_Click;
      btnNewForeignKey.Click -= btnNewForeignKey_Click;
      btnNewVirtualObject.Click -= btnNewVirtualObject_Click;
      btnNewVirtualField.Click -= btnNewVirtualField_Click;
      //
      itemShowUserObjects.Click -= itemOption_Click;
      itemShowSystemObjects.Click -= itemOption_Click;
      itemShowTables.Click -= itemOption_Click;
      itemShowViews.Click -= itemOption_Click;
      itemShowProcedures.Click -= itemOption_Click;
      itemShowSynonyms.Click -= itemOption_Click;

      // MetadataPropertiesPanel
      panelProperties.Paint -= panelProperties_Paint;

      // CustomStructureToolbarPanel
      btnNewFolder.Click -= btnNewFolder_Click;
      btnNewStructureItem.Click -= btnNewStructureItem_Click;
      btnNewMetadataFilter.Click -= btnNewMetadataFilter_Click;

      // CustomStructurePanel
      tvCustomStructure.BeforeLabelEdit -= tvCustomStructure_BeforeLabelEdit;
      tvCustomStructure.AfterLabelEdit -= tvCustomStructure_AfterLabelEdit;
      tvCustomStructure.BeforeExpand -= tvCustomStructure_BeforeExpand;
      tvCustomStructure.DrawNode -= tvCustomStructure_DrawNode;
      tvCustomStructure.AfterSelect -= tvCustomStructure_AfterSelect;
      tvCustomStructure.KeyDown -= tvCustomStructure_KeyDown;
      tvCustomStructure.MouseClick -= tvCustomStructure_MouseClick;
      tvCustomStructure.ItemDrag -= tvCustomStructure_ItemDrag;
      tvCustomStructure.DragDrop -= tvCustomStructure_DragDrop;
      tvCustomStructure.DragOver -= tvCustomStructure_DragOver;
      tvCustomStructure.KeyDown -= tvCustomStructure_KeyDown;
      tvCustomStructure.GotFocus -= tvCustomStructure_GotFocus;

      btnDeleteStructureItem.Click -= btnDeleteStructureItem_Click;
      txtSearchCustomStructureFindText.KeyDown -= txtSearchCustomStructureFindText_KeyDown;
      btnNewCustomStructureItem.DropDownOpening -= btnNewCustomStructureItem_DropDownOpening;
      btnOptionsCustomStructure.DropDownOpening -= btnOptionsCustomStructure_DropDownOpening;
      btnOptionsCustomStructure.DropDownItemClicked -= btnOptionsCustomStructure_DropDownItemClicked;

      // Child controls added to Controls are disposed by base.Dispose. The components container
      // holds the menus and the tooltip.
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Stops the current load process of the metadata tree.
    /// </summary>
    /// <remarks>Should be used in background thread scenario only.</remarks>
    public void StopLoading()
    {
      // Only raises a flag. The load loop sees it after its next DoEvents call, so the current
      // node finishes expanding first.
      _stopLoadingRequested = true;
    }

    /// <summary>
    /// Loads the metadata tree opened by the metadata editor.
    /// </summary>
    public void LoadMetadataTree()
    {
      // Painting is suspended while the tree is cleared and rebuilt. The finally block resumes it
      // even if the expansion throws.
      treeDatabaseSchema.BeginUpdate();
      try
      {
        // Taken before Clear. The root is selected only when nothing was selected before, or the
        // selected node had no MetadataItem tag.
        MetadataItem item = treeDatabaseSchema.SelectedNode == null ? null
          : treeDatabaseSchema.SelectedNode.Tag as MetadataItem;

        // Reload list of servers.
        treeDatabaseSchema.Nodes.Clear();
        // The rebuild always yields exactly one root tagged with the container. ApplicationIdle
        // and the "new item" commands rely on Nodes[0] being that root.
        TreeNode root = treeDatabaseSchema.Nodes.Add(
          Helpers.Localizer.GetString("CaptionMetadataContainer",
            Constants.strMetadataContainer));
        root.Tag = _metadataContainer;
        root.ImageIndex = root.SelectedImageIndex = 13;
        root.Nodes.Add(ResourceStrings.GetInternedString("", 60304)); // used to enable expanding on this node later
        // Expanding runs treeDatabaseSchema_BeforeExpand, which swaps the placeholder for the
        // container's first-level items, so the handler must already be connected.
        root.Expand();

        if (item == null)
          treeDatabaseSchema.SelectedNode = root;
      }
      finally
      {
        treeDatabaseSchema.EndUpdate(); // allow tree painting
      }
    }

    /// <summary>
    /// Maps an item type to an index in QueryBuilder.DefaultImageList. Fields choose between two
    /// indices by their PrimaryKey flag, and any type not listed gets 0.
    /// </summary>
    int GetImageIndexForMetadataObject(MetadataItem item)
    {
      switch (item.Type)
      {
        case MetadataType.Root:
          return 13;
        case MetadataType.Server:
          return 1;
        case MetadataType.Database:
          return 2;
        case MetadataType.Schema:
          return 3;
        case MetadataType.Package:
          return 4;
        case MetadataType.Table:
          return 5;
        case MetadataType.View:
          return 6;
        case MetadataType.Procedure:
          return 7;
        case MetadataType.Synonym:
          return 8;
        case MetadataType.Parameter:
          return 18;
        case MetadataType.Field:
          if (((MetadataField)item).PrimaryKey)
            return 10;
          return 11;
        case MetadataType.ForeignKey:
          return 9;

        default:
          return 0;
      }
    }

    /// <summary>
    /// Loads every child of the item, then sorts by type and name. The loaded Items collection
    /// stays on the item, so the tree only mirrors it and later edits go to the same collection.
    /// </summary>
    void PopulateNode(TreeNode node, MetadataItem metadataItem)
    {
      // Load metadata.
      metadataItem.Items.Load(MetadataType.All, false);
      var itemList = metadataItem.Items.GetItems<MetadataItem>(MetadataType.All);
      // Types are ordered by their numeric enum value, and equal types by name without regard to
      // case. For example, tables "b" and "A" become "A" then "b", and every item of a type with a
      // smaller enum value comes first.
      itemList.Sort((m1, m2) => // Sort: 1. Type, 2. Name
      {
        int result = m1.Type - m2.Type;
        return result == 0 ? string.Compare(m1.Name, m2.Name, StringComparison.OrdinalIgnoreCase) : result;
      });

      // Fill tree.
      foreach (MetadataItem item in itemList)
      {
        // Root items are always shown. Any other item must pass the user/system toggle, then its
        // type toggle, and user queries are never shown.
        if (item.Type == MetadataType.Root || (item.System ? itemShowSystemObjects.Checked : itemShowUserObjects.Checked))
        {
          if (item.Type != MetadataType.UserQuery) // Don't show User Queries
          {
            if (item.Type != MetadataType.Table || itemShowTables.Checked)
            {
              if (item.Type != MetadataType.View || itemShowViews.Checked)
              {
                if (item.Type != MetadataType.Procedure || itemShowProcedures.Checked)
                {
                  if (item.Type != MetadataType.Synonym || itemShowSynonyms.Checked)
                  {
                    TreeNode childNode = node.Nodes.Add(item.Name);

                    childNode.ImageIndex = childNode.SelectedImageIndex = GetImageIndexForMetadataObject(item);

                    childNode.Tag = item;

                    // Items whose type shares no flag with ObjectMetadata get a placeholder so
                    // they can be expanded later. Items that share a flag are added as leaves.
                    if ((item.Type & MetadataType.ObjectMetadata) == 0)
                      childNode.Nodes.Add(ResourceStrings.GetInternedString("", 60304)); // for explorerbar exanding enabled

                    if (item.Type == MetadataType.ForeignKey)
                      UpdateForeignKeyText(childNode);
                  }
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Builds the caption in this order: a prefix that depends on how many fields there are, the
    /// fields joined by ";", ")-&gt;", the referenced object's SQL name, "(", and the referenced
    /// fields joined by ";". A single field gets no prefix.
    /// </summary>
    internal static void UpdateForeignKeyText(TreeNode node)
    {
      var foreignKey = (MetadataForeignKey)node.Tag;
      var caption = new StringBuilder();
      if (foreignKey.Fields.Count > 1)
      {
        caption.Append(ResourceStrings.GetInternedString("", 62689) + foreignKey.Fields.Count.ToString() +
          ResourceStrings.GetInternedString("", 58148));
      }
      else if (foreignKey.Fields.Count == 0)
      {
        caption.Append(ResourceStrings.GetInternedString("", 59654));
      }

      for (int j = 0; j < foreignKey.Fields.Count; j++)
      {
        string fieldName = foreignKey.Fields[j];
        caption.Append(fieldName);
        if (j < foreignKey.Fields.Count - 1)
          caption.Append(";");
      }

      caption.Append(")->");
      // The qualified name object is disposed right after its SQL text is rendered with the
      // metadata SQL builder.
      using (var sqlName = foreignKey.SQLContext.SyntaxProvider
        .GetSQLQualifiedNameFromMetadataQualifiedName(foreignKey.ReferencedObjectName, foreignKey.SQLContext))
      {
        caption.Append(sqlName.GetSQL(foreignKey.SQLContext.SQLBuilderMetadata));
      }
      caption.Append("(");

      for (int j = 0; j < foreignKey.ReferencedFields.Count; j++)
      {
        string fieldName = foreignKey.ReferencedFields[j];
        caption.Append(fieldName);
        if (j < foreignKey.ReferencedFields.Count - 1)
          caption.Append(";");
      }

      // The closing parenthesis is appended only when the key has no referenced fields.
      if (foreignKey.ReferencedFields.Count == 0)
      {
        caption.Append(")");
      }

      node.Text = caption.ToString();
    }

    /// <summary>
    /// CheckOnClick has already flipped the item when Click fires. The full rebuild applies the new
    /// filter in PopulateNode but collapses the tree back to the root.
    /// </summary>
    void itemOption_Click(object sender, EventArgs e)
    {
      LoadMetadataTree();
    }

    /// <summary>
    /// Picks the property frame from whichever tree contains focus and from the type of the
    /// selected node's Tag. Every branch adds the new frame before it releases the old one, and any
    /// case with no frame empties the panel.
    /// </summary>
    void RefreshButtons()
    {
      bool treeContainsFocus = treeDatabaseSchema.ContainsFocus;
      if (treeContainsFocus && treeDatabaseSchema.SelectedNode != null)
      {
        // A direct cast, so every node of this tree reached here must carry a MetadataItem tag.
        MetadataItem selectedItem = (MetadataItem)treeDatabaseSchema.SelectedNode.Tag;

        // An item that is being disposed gets no frame, which keeps a new frame from binding to
        // it.
        if (selectedItem.IsDisposing)
        {
          ClearPropertyPages();
          return;
        }

        // Database and schema namespaces each get their own frame. Any other namespace type falls
        // through to ClearPropertyPages.
        if (selectedItem is MetadataNamespace)
        {
          if (selectedItem.Type == MetadataType.Database)
          {
            Control oldPropertyPage = null;
            if (panelProperties.Controls.Count > 0) oldPropertyPage = panelProperties.Controls[0];
            var frm = new MetadataDatabasePropertiesFrame(treeDatabaseSchema.SelectedNode);
            frm.Dock = DockStyle.Fill;
            panelProperties.Controls.Add(frm);
            ReleasePropertyPage(oldPropertyPage);
            lblProperties.Text = Helpers.Localizer.GetString("CaptionDatabaseProperties",
              Constants.strDatabaseProperties);
            return;
          }

          if (selectedItem.Type == MetadataType.Schema)
          {
            Control oldPropertyPage = null;
            if (panelProperties.Controls.Count > 0) oldPropertyPage = panelProperties.Controls[0];
            var frm = new MetadataSchemaPropertiesFrame(treeDatabaseSchema.SelectedNode);
            frm.Dock = DockStyle.Fill;
            panelProperties.Controls.Add(frm);
            ReleasePropertyPage(oldPropertyPage);
            lblProperties.Text = Helpers.Localizer.GetString("CaptionSchemaProperties",
              Constants.strSchemaProperties);
            return;
          }

          ClearPropertyPages();
        }
        else if (selectedItem is MetadataObject)
        {
          Control oldPropertyPage = null;
          if (panelProperties.Controls.Count > 0) oldPropertyPage = panelProperties.Controls[0];
          // Virtual objects and ordinary objects are told apart by IsVirtual() alone. The Table
          // type used for new virtual objects does not decide the frame.
          if (((MetadataObject)selectedItem).IsVirtual())
          {
            var frm = new MetadataVirtualObjectPropertiesFrame(treeDatabaseSchema.SelectedNode);
            frm.Dock = DockStyle.Fill;
            panelProperties.Controls.Add(frm);
            ReleasePropertyPage(oldPropertyPage);
            lblProperties.Text = Helpers.Localizer.GetString("CaptionVirtualObjectProperties",
              Constants.strVirtualObjectProperties);
          }
          else
          {
            var frm = new MetadataObjectPropertiesFrame(treeDatabaseSchema.SelectedNode);
            frm.Dock = DockStyle.Fill;
            panelProperties.Controls.Add(frm);
            ReleasePropertyPage(oldPropertyPage);
            lblProperties.Text = Helpers.Localizer.GetString("CaptionObjectProperties",
              Constants.strObjectProperties);
          }
        }
        else if (selectedItem is MetadataField)
        {
          Control oldPropertyPage = null;
          if (panelProperties.Controls.Count > 0) oldPropertyPage = panelProperties.Controls[0];
          if (((MetadataField)selectedItem).IsVirtual())
          {
            var frm = new MetadataVirtualFieldPropertiesFrame(treeDatabaseSchema.SelectedNode);
            frm.Dock = DockStyle.Fill;
            panelProperties.Controls.Add(frm);
            ReleasePropertyPage(oldPropertyPage);
            lblProperties.Text = Helpers.Localizer.GetString("CaptionVirtualFieldProperties",
              Constants.strVirtualFieldProperties);
          }
          else
          {
            var frm = new MetadataFieldPropertiesFrame(treeDatabaseSchema.SelectedNode);
            frm.Dock = DockStyle.Fill;
            panelProperties.Controls.Add(frm);
            ReleasePropertyPage(oldPropertyPage);
            lblProperties.Text = Helpers.Localizer.GetString("CaptionFieldProperties",
              Constants.strFieldProperties);
          }
        }
        else if (selectedItem is MetadataForeignKey)
        {
          Control oldPropertyPage = null;
          if (panelProperties.Controls.Count > 0) oldPropertyPage = panelProperties.Controls[0];
          var frm = new MetadataRelationPropertiesFrame(treeDatabaseSchema.SelectedNode);
          frm.Dock = DockStyle.Fill;
          panelProperties.Controls.Add(frm);
          ReleasePropertyPage(oldPropertyPage);
          lblProperties.Text = Helpers.Localizer.GetString("CaptionForeignKeyProperties",
            Constants.strForeignKeyProperties);
        }
        else
        {
          ClearPropertyPages();
        }
      }
      else if (tvCustomStructure.ContainsFocus && tvCustomStructure.SelectedNode != null)
      {
        object selectedObject = tvCustomStructure.SelectedNode.Tag;
        if (selectedObject != null)
        {
          if (selectedObject is MetadataStructureItem)
          {
            Control oldPropertyPage = null;
            if (panelProperties.Controls.Count > 0) oldPropertyPage = panelProperties.Controls[0];
            var frm = new StructureItemEditor(tvCustomStructure.SelectedNode);
            // Each new editor reuses the shared auto-complete collection, so its contents carry
            // over between selections.
            frm.metadataNameBox.AutoCompleteCustomSource = autoCompleteForClassGUID;
            frm.Dock = DockStyle.Fill;
            panelProperties.Controls.Add(frm);
            ReleasePropertyPage(oldPropertyPage);
            lblProperties.Text = Helpers.Localizer.GetString("CaptionCustomItemProperties",
              Constants.strCustomItemProperties);
            return;
          }

          if (selectedObject is MetadataFilter)
          {
            Control oldPropertyPage = null;
            if (panelProperties.Controls.Count > 0) oldPropertyPage = panelProperties.Controls[0];
            // The filter editor also receives the container's SQL context, which the structure
            // item editor does not get.
            var frm = new MetadataFilterDialog(tvCustomStructure.SelectedNode, _metadataContainer.SQLContext);
            frm.Dock = DockStyle.Fill;
            panelProperties.Controls.Add(frm);
            ReleasePropertyPage(oldPropertyPage);
            lblProperties.Text = Helpers.Localizer.GetString("CaptionFilterProperties",
              Constants.strFilterProperties);
            return;
          }
        }

        ClearPropertyPages();
      }
      else
      {
        ClearPropertyPages();
      }
    }

    /// <summary>
    /// A page is taken off the panel before it is disposed, so a text box that loses focus on the way
    /// still commits what the user typed.
    /// </summary>
    void ReleasePropertyPage(Control page)
    {
      // A null page is ignored, so callers can pass Controls[0] of an empty panel without
      // checking.
      if (page != null) { panelProperties.Controls.Remove(page); page.Dispose(); }
    }

    /// <summary>
    /// Always removes the first control until the panel is empty, so the loop ends after one pass
    /// per page.
    /// </summary>
    void ClearPropertyPages()
    {
      while (panelProperties.Controls.Count > 0) ReleasePropertyPage(panelProperties.Controls[0]);
    }

    /// <summary>
    /// Runs each time the message queue empties and recomputes which commands are enabled from the
    /// syntax provider and the current selections, so the buttons follow focus and selection
    /// without explicit refresh calls.
    /// </summary>
    void ApplicationIdle(object sender, EventArgs e)
    {
      BaseSyntaxProvider syntaxProvider = _metadataContainer.SQLContext.SyntaxProvider;

      bool isSupportDB = syntaxProvider != null && _metadataContainer.SQLContext.SyntaxProvider.IsSupportDatabases();
      bool isSupportDBSchemas = syntaxProvider != null &&
        _metadataContainer.SQLContext.SyntaxProvider.IsSupportSchemas();

      btnSaveXML.Enabled = syntaxProvider != null;
      btnOpenXML.Enabled = syntaxProvider != null;
      btnSaveCustomStructureXML.Enabled = syntaxProvider != null;
      btnOpenCustomStructureXML.Enabled = syntaxProvider != null;

      // Falls back to the root when nothing is selected. This relies on the metadata tree always
      // holding a root whose Tag is a MetadataItem.
      MetadataType type = ((MetadataItem)(treeDatabaseSchema.SelectedNode ?? treeDatabaseSchema.Nodes[0]).Tag).Type;

      btnDeleteTreeItem.Enabled = true;

      // With both databases and schemas supported, a schema needs a database or deeper node, and
      // objects need a schema-level node. For example, with a Database node selected, New Database
      // and New Schema are on while New Table is off.
      if (isSupportDB && isSupportDBSchemas)
      {
        btnNewDatabase.Enabled = true;
        btnNewSchema.Enabled = type != MetadataType.Root;
        btnNewTable.Enabled = btnNewView.Enabled = btnNewProcedure.Enabled = btnNewSynonym.Enabled =
          btnNewVirtualObject.Enabled = type != MetadataType.Root && type != MetadataType.Database;
      }
      else if (isSupportDB && !isSupportDBSchemas)
      {
        btnNewDatabase.Enabled = true;
        btnNewSchema.Enabled = false;
        btnNewTable.Enabled = btnNewView.Enabled = btnNewProcedure.Enabled = btnNewSynonym.Enabled =
          btnNewVirtualObject.Enabled = type != MetadataType.Root;
      }
      else if (!isSupportDB && isSupportDBSchemas)
      {
        btnNewDatabase.Enabled = false;
        btnNewSchema.Enabled = true;
        btnNewTable.Enabled = btnNewView.Enabled = btnNewProcedure.Enabled = btnNewSynonym.Enabled =
          btnNewVirtualObject.Enabled = type != MetadataType.Root;
      }
      else
      {
        btnNewDatabase.Enabled = false;
        btnNewSchema.Enabled = false;
        btnNewTable.Enabled = btnNewView.Enabled = btnNewProcedure.Enabled = btnNewSynonym.Enabled =
          btnNewVirtualObject.Enabled = syntaxProvider != null;
      }

      // New Field, New Foreign Key and New Virtual Field share one test: the selection is an
      // object, or a parameter, field or foreign key below one. This matches the upward search in
      // GetSelectedObjectsNode.
      btnNewField.Enabled = syntaxProvider != null &&
        (((int)type & (int)(MetadataType.Table | MetadataType.View | MetadataType.Procedure | MetadataType.Synonym)) > 0 ||
         ((int)type & (int)(MetadataType.Parameter | MetadataType.Field | MetadataType.ForeignKey)) > 0);

      btnNewForeignKey.Enabled = syntaxProvider != null &&
        (((int)type & (int)(MetadataType.Table | MetadataType.View | MetadataType.Procedure | MetadataType.Synonym)) > 0 ||
         ((int)type & (int)(MetadataType.Parameter | MetadataType.Field | MetadataType.ForeignKey)) > 0);

      btnNewVirtualField.Enabled = syntaxProvider != null &&
        (((int)type & (int)(MetadataType.Table | MetadataType.View | MetadataType.Procedure | MetadataType.Synonym)) > 0 ||
         ((int)type & (int)(MetadataType.Parameter | MetadataType.Field | MetadataType.ForeignKey)) > 0);

      btnLoadMetadataTree.Enabled = syntaxProvider != null;

      btnNewMetadataItem.Enabled = syntaxProvider != null;

      // Uses the selected structure node, or the root when nothing is selected. The value is null
      // when the structure tree is empty.
      TreeNode selectedNode = tvCustomStructure.Nodes.Count > 0
        ? (tvCustomStructure.SelectedNode ?? tvCustomStructure.Nodes[0])
        : null;

      // These idle-time states are overridden by btnNewCustomStructureItem_DropDownOpening each
      // time that menu opens, which also blocks a second filter.
      btnNewMetadataFilter.Enabled = selectedNode != null && selectedNode.Tag is MetadataStructureItem;
      btnNewFolder.Enabled = selectedNode != null && !(selectedNode.Tag is MetadataFilter);
      btnNewStructureItem.Enabled = selectedNode != null && !(selectedNode.Tag is MetadataFilter);
    }

    /// <summary>
    /// When no page is hosted, a centered hint text is drawn over the empty panel.
    /// </summary>
    void panelProperties_Paint(object sender, PaintEventArgs e)
    {
      if (panelProperties.Controls.Count == 0)
      {
        var format = new StringFormat();
        format.Alignment = StringAlignment.Center;
        format.LineAlignment = StringAlignment.Center;
        TextRenderer.DrawText(e.Graphics, ResourceStrings.GetInternedString("", 61100),
          SystemFonts.DialogFont, panelProperties.ClientRectangle,
          SystemColors.ControlText, Color.Empty,
          TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
      }
    }

    /// <summary>
    /// Removes the selected item from the model and from the tree. Another node is selected first
    /// so the property page moves away from the node being deleted.
    /// </summary>
    void btnDeleteTreeItem_Click(object sender, EventArgs e)
    {
      TreeNode nodeForDelete = treeDatabaseSchema.SelectedNode;
      if (nodeForDelete != null && nodeForDelete.Tag != null)
      {
        // Node to select after node removal from the tree.
        TreeNode nextNodeToSelect = nodeForDelete.PrevNode ?? nodeForDelete.NextNode ?? nodeForDelete.Parent;

        MetadataItem item = (MetadataItem)nodeForDelete.Tag;

        treeDatabaseSchema.BeginUpdate();
        try
        {
          // The TreeView check skips a neighbor that is no longer attached to the tree.
          if (nextNodeToSelect != null && nextNodeToSelect.TreeView != null)
            treeDatabaseSchema.SelectedNode = nextNodeToSelect;

          // Remove from the tree.
          if (item.Type == MetadataType.Root)
          {
            _metadataContainer.Items.Clear();
            nodeForDelete.Nodes.Clear();
          }
          else
          {
            // The item is taken out of its parent collection before the node leaves the tree. Both
            // must go, or the next expansion would show the item again.
            item.ParentItems.Remove(item);
            nodeForDelete.Remove();
          }
        }
        finally
        {
          treeDatabaseSchema.EndUpdate();
        }
      }
    }

    void treeDatabaseSchema_AfterSelect(object sender, TreeViewEventArgs e)
    {
      RefreshButtons();
    }

    /// <summary>
    /// F3 searches forward and Shift+F3 backward, F2 renames, Insert adds a child fitting the
    /// selection, Delete removes the selection, and Ctrl+C puts the selected Tag on the system
    /// clipboard.
    /// </summary>
    void treeDatabaseSchema_KeyDown(object sender, KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case Keys.F3:
          FindInTree(e.Shift);
          break;
        case Keys.F2:
          if (treeDatabaseSchema.SelectedNode != null)
            treeDatabaseSchema.SelectedNode.BeginEdit();
          break;
        case Keys.Insert:
          AddItemForSelectedNode();
          break;
        case Keys.Delete:
          btnDeleteTreeItem_Click(this, EventArgs.Empty);
          break;
        case Keys.C:
          if (e.Control)
            if (treeDatabaseSchema.SelectedNode != null)
              Clipboard.SetDataObject(treeDatabaseSchema.SelectedNode.Tag);
          break;
      }
    }

    /// <summary>
    /// Selecting the node under the pointer, for both buttons, makes the context menu and the
    /// property page act on the node that was clicked.
    /// </summary>
    void treeDatabaseSchema_MouseClick(object sender, MouseEventArgs e)
    {
      switch (e.Button)
      {
        case MouseButtons.Left:
          {
            TreeViewHitTestInfo selectedNodeInfo = treeDatabaseSchema.HitTest(e.Location);
            if (selectedNodeInfo.Node != null)
              treeDatabaseSchema.SelectedNode = selectedNodeInfo.Node;
          }
          break;
        case MouseButtons.Right:
          {
            TreeNode selectedNode = treeDatabaseSchema.GetNodeAt(e.Location);
            if (selectedNode != null)
              treeDatabaseSchema.SelectedNode = selectedNode;
          }
          break;
      }
    }

    void treeDatabaseSchema_GotFocus(object sender, EventArgs e)
    {
      RefreshButtons();
    }

    // Custom draw nodes with the alternative caption.
    void treeDatabaseSchema_DrawNode(object sender, DrawTreeNodeEventArgs e)
    {
      // Placeholder children carry no Tag and are drawn by the control itself.
      if (e.Node.Tag == null)
      {
        e.DrawDefault = true;
        return;
      }

      // Get the node bounds
      Rectangle Bounds = e.Bounds;

      // Get the text caption and alternative caption
      var item = (MetadataItem)e.Node.Tag;
      string Text = item.Name;
      string AltText = item.AltName;
      Size AltTextSize = Size.Empty;

      // Items with an empty name, such as foreign keys captioned by UpdateForeignKeyText, show the
      // node text instead.
      if (string.IsNullOrEmpty(Text))
        Text = e.Node.Text;

      Size TextSize = TextRenderer.MeasureText(e.Graphics, Text, treeDatabaseSchema.Font);
      if (AltText.Length > 0)
        AltTextSize = TextRenderer.MeasureText(e.Graphics, AltText, treeDatabaseSchema.Font);

      Rectangle DefaultBounds = Bounds;

      if (AltTextSize.Width > 0)
        DefaultBounds.Width += 5 + AltTextSize.Width;

      // A selected node with focus uses Highlight, and a selected node without focus uses
      // InactiveCaption. Otherwise the tree's background is used, except that a hovered,
      // unselected node gets a lightened highlight.
      Color goBackColor = ((e.State & TreeNodeStates.Selected) > 0) ?
        ((e.State & TreeNodeStates.Focused) > 0) ? SystemColors.Highlight : SystemColors.InactiveCaption : treeDatabaseSchema.BackColor;
      Color textColor = ((e.State & TreeNodeStates.Selected) > 0) ?
        SystemColors.HighlightText : treeDatabaseSchema.ForeColor;
      Color grayTextColor = ((e.State & TreeNodeStates.Selected) > 0) ?
        (((e.State & TreeNodeStates.Focused) > 0) ? Color.LightBlue : SystemColors.GrayText) : SystemColors.GrayText;

      if ((e.State & TreeNodeStates.Hot) > 0 && !((e.State & TreeNodeStates.Selected) > 0))
        goBackColor = ControlPaint.Light(SystemColors.Highlight, 1.6f);

      // Draw the background of the node.
      using (Brush goBackBrush = new SolidBrush(goBackColor))
        e.Graphics.FillRectangle(goBackBrush, DefaultBounds);

      // Draw the node text.
      TextRenderer.DrawText(e.Graphics, Text,
        treeDatabaseSchema.Font, DefaultBounds,
        textColor, TextFormatFlags.VerticalCenter);

      if (AltText.Length > 0)
      {
        Rectangle AltBounds = new Rectangle(DefaultBounds.Left + TextSize.Width + 5, DefaultBounds.Y, AltTextSize.Width,
          DefaultBounds.Height);
        TextRenderer.DrawText(e.Graphics, AltText, treeDatabaseSchema.Font, AltBounds, grayTextColor,
          TextFormatFlags.VerticalCenter);
      }

      // Draw the focus rectangle.
      if ((e.State & TreeNodeStates.Focused) > 0)
        ControlPaint.DrawFocusRectangle(e.Graphics, DefaultBounds);

      e.DrawDefault = false;
    }

    /// <summary>
    /// The root cannot be renamed. Every other node's label edit writes straight to the item's
    /// Name.
    /// </summary>
    void treeDatabaseSchema_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
    {
      if (((MetadataItem)e.Node.Tag).Type == MetadataType.Root)
        e.CancelEdit = true;
    }

    void treeDatabaseSchema_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
    {
      // A null Label means the edit ended without a new text, so nothing is written.
      if (e.Label == null)
      {
        e.CancelEdit = true;
        return;
      }

      Cursor = Cursors.WaitCursor;
      try
      {
        ((MetadataItem)e.Node.Tag).Name = e.Label;
        // The refresh is queued with BeginInvoke so it runs after the label-edit event returns,
        // and the rebuilt frame shows the new name.
        BeginInvoke(new MethodInvoker(RefreshButtons));
      }
      finally
      {
        Cursor = Cursors.Default;
      }
    }

    void treeDatabaseSchema_ItemDrag(object sender, ItemDragEventArgs e)
    {
      var node = (TreeNode)e.Item;
      // The root node, tagged with the container, cannot be dragged. Any other node is offered to
      // the structure tree, which accepts the Link effect.
      if (!(node.Tag is MetadataContainer))
      {
        treeDatabaseSchema.SelectedNode = node;
        treeDatabaseSchema.DoDragDrop(node, DragDropEffects.Copy | DragDropEffects.Link);
      }
    }

    void treeDatabaseSchema_DragOver(object sender, DragEventArgs e)
    {
      // Dropping onto this tree itself is always refused.
      e.Effect = DragDropEffects.None;
    }

    /// <summary>
    /// Looks first for a Database node among the ancestors of the given node, then down the chain
    /// of first children. For example, with the root selected and a database as its first child,
    /// that database is returned. Returns null when neither search finds one.
    /// </summary>
    static TreeNode GetSelectedDatabaseNode(TreeNode node)
    {
      TreeNode current = node;
      while (current != null && ((MetadataItem)current.Tag).Type != MetadataType.Database)
      {
        current = current.Parent;
      }

      if (current != null)
        return current;

      // not found among the parents, look down the first children
      current = node;

      while (current != null)
      {
        if (((MetadataItem)current.Tag).Type == MetadataType.Database)
          break;
        current = current.Nodes.Count > 0 ? current.Nodes[0] : null;
      }

      return current;
    }

    /// <summary>
    /// Same search as GetSelectedDatabaseNode, but for the Schema type.
    /// </summary>
    static TreeNode GetSelectedSchemaNode(TreeNode node)
    {
      TreeNode current = node;
      while (current != null && ((MetadataItem)current.Tag).Type != MetadataType.Schema)
      {
        current = current.Parent;
      }

      if (current != null)
        return current;

      // not found among the parents, look down the first children
      current = node;

      while (current != null)
      {
        if (((MetadataItem)current.Tag).Type == MetadataType.Schema)
          break;
        current = current.Nodes.Count > 0 ? current.Nodes[0] : null;
      }

      return current;
    }

    /// <summary>
    /// Searches only upward for the nearest node whose type is in MetadataType.Objects. Returns
    /// null when no ancestor qualifies.
    /// </summary>
    static TreeNode GetSelectedObjectsNode(TreeNode node)
    {
      TreeNode current = node;
      while (current != null)
      {
        if ((((MetadataItem)current.Tag).Type & MetadataType.Objects) != 0)
        {
          break;
        }
        current = current.Parent;
      }
      return current;
    }

    /// <summary>
    /// Adds a new database directly under the root. Nothing happens when the provider lacks
    /// database support.
    /// </summary>
    void btnNewDatabase_Click(object sender, EventArgs e)
    {
      BaseSyntaxProvider syntaxProvider = _metadataContainer.SQLContext.SyntaxProvider;

      if (syntaxProvider == null || !syntaxProvider.IsSupportDatabases())
        return;

      TreeNode root = treeDatabaseSchema.Nodes[0];
      var rootItem = (MetadataItem)root.Tag;
      MetadataItem database = new MetadataNamespace(rootItem.Items, MetadataType.Database)
      {
        Name = Helpers.Localizer.GetString("CaptionNewDatabase",
          Constants.strNewDatabase)
      };
      // The parent is expanded first so its lazy load runs before the new child is added. If it
      // still reports collapsed, the flag makes its next expansion keep the manual child instead
      // of clearing it.
      if (!root.IsExpanded) root.Expand();
      if (!root.IsExpanded) m_fixedExpading = true;
      // The item goes into the model and the tree together. The placeholder lets the new database
      // be expanded later through PopulateNode.
      rootItem.Items.Add(database);
      TreeNode node = root.Nodes.Add(database.Name);
      node.Tag = database;
      node.ImageIndex = node.SelectedImageIndex = 2;
      node.Nodes.Add(ResourceStrings.GetInternedString("", 60304));
      treeDatabaseSchema.SelectedNode = node;
    }

    void btnNewSchema_Click(object sender, EventArgs e)
    {
      BaseSyntaxProvider syntaxProvider = _metadataContainer.SQLContext.SyntaxProvider;

      if (syntaxProvider == null || !syntaxProvider.IsSupportSchemas())
        return;

      // With database support the schema goes into the database nearest the selection. Without it,
      // the schema goes under the root.
      TreeNode node = syntaxProvider.IsSupportDatabases()
        ? GetSelectedDatabaseNode(treeDatabaseSchema.SelectedNode)
        : treeDatabaseSchema.Nodes[0];

      var nodeItem = (MetadataItem)node.Tag;
      MetadataItem schema = new MetadataNamespace(nodeItem.Items, MetadataType.Schema)
      {
        Name = Helpers.Localizer.GetString("CaptionNewSchema",
          Constants.strNewSchema)
      };
      if (!node.IsExpanded)
        node.Expand();

      if (!node.IsExpanded)
        m_fixedExpading = true;

      nodeItem.Items.Add(schema);
      TreeNode newNode = node.Nodes.Add(schema.Name);
      newNode.Tag = schema;
      newNode.ImageIndex = newNode.SelectedImageIndex = 3;
      treeDatabaseSchema.SelectedNode = newNode;
    }

    /// <summary>
    /// Finds the parent for the new table from the provider's support. Schemas supported means the
    /// nearest schema, databases only means the nearest database, and neither means the root. For
    /// example, with databases only and a table field selected, the table's database is used.
    /// </summary>
    void btnNewTable_Click(object sender, EventArgs e)
    {
      BaseSyntaxProvider syntaxProvider = _metadataContainer.SQLContext.SyntaxProvider;
      bool isSupportDB = syntaxProvider != null && syntaxProvider.IsSupportDatabases();
      bool isSupportDBSchemas = syntaxProvider != null && syntaxProvider.IsSupportSchemas();

      TreeNode databaseNode = GetSelectedDatabaseNode(treeDatabaseSchema.SelectedNode);
      TreeNode schemaNode = GetSelectedSchemaNode(treeDatabaseSchema.SelectedNode);
      TreeNode schema;
      if (isSupportDB & isSupportDBSchemas)
        schema = schemaNode;
      else if (!isSupportDB & isSupportDBSchemas)
        schema = schemaNode;
      else if (isSupportDB && !isSupportDBSchemas)
        schema = databaseNode;
      else
        schema = treeDatabaseSchema.Nodes[0];

      var parent = (MetadataItem)schema.Tag;
      MetadataItem table = new MetadataObject(parent.Items, MetadataType.Table)
      {
        Name = Helpers.Localizer.GetString("CaptionNewTable", Constants.strNewTable)
      };
      if (!schema.IsExpanded) schema.Expand();
      if (!schema.IsExpanded) m_fixedExpading = true;

      parent.Items.Add(table);
      TreeNode node = schema.Nodes.Add(table.Name);
      node.Tag = table;
      node.ImageIndex = node.SelectedImageIndex = 5;
      treeDatabaseSchema.SelectedNode = node;
    }

    /// <summary>
    /// Works like btnNewTable_Click, creating a View item.
    /// </summary>
    void btnNewView_Click(object sender, EventArgs e)
    {
      BaseSyntaxProvider syntaxProvider = _metadataContainer.SQLContext.SyntaxProvider;
      bool isSupportDB = syntaxProvider != null && syntaxProvider.IsSupportDatabases();
      bool isSupportDBSchemas = syntaxProvider != null && syntaxProvider.IsSupportSchemas();

      TreeNode databaseNode = GetSelectedDatabaseNode(treeDatabaseSchema.SelectedNode);
      TreeNode schemaNode = GetSelectedSchemaNode(treeDatabaseSchema.SelectedNode);
      TreeNode schema;
      if (isSupportDB & isSupportDBSchemas)
        schema = schemaNode;
      else if (!isSupportDB & isSupportDBSchemas)
        schema = schemaNode;
      else if (isSupportDB && !isSupportDBSchemas)
        schema = databaseNode;
      else
        schema = treeDatabaseSchema.Nodes[0];

      var parent = (MetadataItem)schema.Tag;
      MetadataItem view = new MetadataObject(parent.Items, MetadataType.View)
      {
        Name = Helpers.Localizer.GetString("CaptionNewView", Constants.strNewView)
      };
      if (!schema.IsExpanded) schema.Expand();
      if (!schema.IsExpanded) m_fixedExpading = true;

      parent.Items.Add(view);
      TreeNode node = schema.Nodes.Add(view.Name);
      node.Tag = view;
      node.ImageIndex = node.SelectedImageIndex = 6;
      treeDatabaseSchema.SelectedNode = node;
    }

    /// <summary>
    /// Works like btnNewTable_Click, creating a Procedure item.
    /// </summary>
    void btnNewProcedure_Click(object sender, EventArgs e)
    {
      BaseSyntaxProvider syntaxProvider = _metadataContainer.SQLContext.SyntaxProvider;
      bool isSupportDB = syntaxProvider != null && syntaxProvider.IsSupportDatabases();
      bool isSupportDBSchemas = syntaxProvider != null && syntaxProvider.IsSupportSchemas();

      TreeNode databaseNode = GetSelectedDatabaseNode(treeDatabaseSchema.SelectedNode);
      TreeNode schemaNode = GetSelectedSchemaNode(treeDatabaseSchema.SelectedNode);
      TreeNode schema;
      if (isSupportDB & isSupportDBSchemas)
        schema = schemaNode;
      else if (!isSupportDB & isSupportDBSchemas)
        schema = schemaNode;
      else if (isSupportDB && !isSupportDBSchemas)
        schema = databaseNode;
      else
        schema = treeDatabaseSchema.Nodes[0];

      var parent = (MetadataItem)schema.Tag;
      MetadataItem proc = new MetadataObject(parent.Items, MetadataType.Procedure)
      {
        Name = Helpers.Localizer.GetString("CaptionNewProcedure",
          Constants.strNewProcedure)
      };
      if (!schema.IsExpanded) schema.Expand();
      if (!schema.IsExpanded) m_fixedExpading = true;

      parent.Items.Add(proc);
      TreeNode node = schema.Nodes.Add(proc.Name);
      node.Tag = proc;
      node.ImageIndex = node.SelectedImageIndex = 7;
      treeDatabaseSchema.SelectedNode = node;
    }

    /// <summary>
    /// Works like btnNewTable_Click, creating a Synonym item.
    /// </summary>
    void btnNewSynonym_Click(object sender, EventArgs e)
    {
      BaseSyntaxProvider syntaxProvider = _metadataContainer.SQLContext.SyntaxProvider;
      bool isSupportDB = syntaxProvider != null && syntaxProvider.IsSupportDatabases();
      bool isSupportDBSchemas = syntaxProvider != null && syntaxProvider.IsSupportSchemas();

      TreeNode databaseNode = GetSelectedDatabaseNode(treeDatabaseSchema.SelectedNode);
      TreeNode schemaNode = GetSelectedSchemaNode(treeDatabaseSchema.SelectedNode);
      TreeNode schema;
      if (isSupportDB & isSupportDBSchemas)
        schema = schemaNode;
      else if (!isSupportDB & isSupportDBSchemas)
        schema = schemaNode;
      else if (isSupportDB && !isSupportDBSchemas)
        schema = databaseNode;
      else
        schema = treeDatabaseSchema.Nodes[0];

      var parent = (MetadataItem)schema.Tag;
      MetadataItem synonym = new MetadataObject(parent.Items, MetadataType.Synonym)
      {
        Name = Helpers.Localizer.GetString("CaptionNewSynonym", Constants.strNewSynonym)
      };
      if (!schema.IsExpanded) schema.Expand();
      if (!schema.IsExpanded) m_fixedExpading = true;

      parent.Items.Add(synonym);
      TreeNode node = schema.Nodes.Add(synonym.Name);
      node.Tag = synonym;
      node.ImageIndex = node.SelectedImageIndex = 8;
      treeDatabaseSchema.SelectedNode = node;
    }

    /// <summary>
    /// The new field goes into the object that is the selected node or its nearest ancestor object.
    /// It starts as a non-primary-key field with the matching icon.
    /// </summary>
    void btnNewField_Click(object sender, EventArgs e)
    {
      TreeNode nodeObject = GetSelectedObjectsNode(treeDatabaseSchema.SelectedNode);

      var parent = (MetadataItem)nodeObject.Tag;
      MetadataItem field = new MetadataField(parent.Items, MetadataType.Field)
      {
        Name = Helpers.Localizer.GetString("CaptionNewField", Constants.strNewField)
      };
      if (!nodeObject.IsExpanded) nodeObject.Expand();
      if (!nodeObject.IsExpanded) m_fixedExpading = true;
      parent.Items.Add(field);
      TreeNode node = nodeObject.Nodes.Add(field.Name);
      node.Tag = field;
      node.ImageIndex = node.SelectedImageIndex = 11;
      treeDatabaseSchema.SelectedNode = node;
    }

    void btnNewForeignKey_Click(object sender, EventArgs e)
    {
      TreeNode nodeObject = GetSelectedObjectsNode(treeDatabaseSchema.SelectedNode);

      var parent = (MetadataItem)nodeObject.Tag;
      var foreignKey = new MetadataForeignKey(parent.Items);
      if (!nodeObject.IsExpanded)
        nodeObject.Expand();
      if (!nodeObject.IsExpanded)
        m_fixedExpading = true;
      parent.Items.Add(foreignKey);
      // The node shows a localized caption, not the text UpdateForeignKeyText builds, because the
      // new key has no fields yet.
      TreeNode node = nodeObject.Nodes.Add(Helpers.Localizer.GetString(ResourceStrings.GetInternedString("", 60253),
        Constants.strForeignKeys));
      node.Tag = foreignKey;
      node.ImageIndex = node.SelectedImageIndex = 9;
      treeDatabaseSchema.SelectedNode = node;
    }

    /// <summary>
    /// A virtual object is a Table item whose Expression is the provider's empty subquery. That
    /// expression is what IsVirtual presumably checks when RefreshButtons chooses the virtual
    /// object frame.
    /// </summary>
    private void btnNewVirtualObject_Click(object sender, EventArgs e)
    {
      BaseSyntaxProvider syntaxProvider = _metadataContainer.SQLContext.SyntaxProvider;
      bool isSupportDB = syntaxProvider != null && syntaxProvider.IsSupportDatabases();
      bool isSupportDBSchemas = syntaxProvider != null && syntaxProvider.IsSupportSchemas();

      TreeNode databaseNode = GetSelectedDatabaseNode(treeDatabaseSchema.SelectedNode);
      TreeNode schemaNode = GetSelectedSchemaNode(treeDatabaseSchema.SelectedNode);
      TreeNode schema;
      if (isSupportDB & isSupportDBSchemas)
        schema = schemaNode;
      else if (!isSupportDB & isSupportDBSchemas)
        schema = schemaNode;
      else if (isSupportDB && !isSupportDBSchemas)
        schema = databaseNode;
      else
        schema = treeDatabaseSchema.Nodes[0];

      var parent = (MetadataItem)schema.Tag;
      // The provider is dereferenced here, so this command needs a syntax provider, which
      // ApplicationIdle also requires before enabling it.
      var obj = new MetadataObject(parent.Items, MetadataType.Table)
      {
        Name = Helpers.Localizer.GetString("CaptionNewVirtualObject",
          Constants.strNewVirtualObject), Expression = syntaxProvider.GetSimpleEmptyFromSubquery()
      };
      if (!schema.IsExpanded) schema.Expand();
      if (!schema.IsExpanded) m_fixedExpading = true;

      parent.Items.Add(obj);
      TreeNode node = schema.Nodes.Add(obj.Name);
      node.Tag = obj;
      node.ImageIndex = node.SelectedImageIndex = 15;
      treeDatabaseSchema.SelectedNode = node;
    }

    /// <summary>
    /// A new virtual field is an ordinary Field item with an Expression set. It is placed in the
    /// nearest object, like btnNewField_Click.
    /// </summary>
    private void btnNewVirtualField_Click(object sender, EventArgs e)
    {
      TreeNode nodeObject = GetSelectedObjectsNode(treeDatabaseSchema.SelectedNode);

      var parent = (MetadataItem)nodeObject.Tag;
      var field = new MetadataField(parent.Items, MetadataType.Field)
      {
        Name = Helpers.Localizer.GetString("CaptionNewVirtualField",
          Constants.strNewVirtualField), Expression = ResourceStrings.GetInternedString("", 60600)
      };
      if (!nodeObject.IsExpanded) nodeObject.Expand();
      if (!nodeObject.IsExpanded) m_fixedExpading = true;
      parent.Items.Add(field);
      TreeNode node = nodeObject.Nodes.Add(field.Name);
      node.Tag = field;
      node.ImageIndex = node.SelectedImageIndex = 16;
      treeDatabaseSchema.SelectedNode = node;
    }

    // Adds a child item suitable for the selected node (Insert key).
    void AddItemForSelectedNode()
    {
      BaseSyntaxProvider syntaxProvider = _metadataContainer.SQLContext.SyntaxProvider;
      bool isSupportDB = syntaxProvider != null && syntaxProvider.IsSupportDatabases();
      bool isSupportDBSchemas = syntaxProvider != null && syntaxProvider.IsSupportSchemas();

      if (syntaxProvider == null)
        return;

      var item = (MetadataItem)treeDatabaseSchema.SelectedNode.Tag;

      switch (item.Type)
      {
        case MetadataType.Root:
        case MetadataType.Server:
          if (isSupportDB)
            btnNewDatabase_Click(this, EventArgs.Empty);
          else if (isSupportDBSchemas)
            btnNewSchema_Click(this, EventArgs.Empty);
          else
            btnNewTable_Click(this, EventArgs.Empty);
          break;
        case MetadataType.Database:
          if (isSupportDBSchemas)
            btnNewSchema_Click(this, EventArgs.Empty);
          else
            btnNewTable_Click(this, EventArgs.Empty);
          break;
        case MetadataType.Schema:
          btnNewTable_Click(this, EventArgs.Empty);
          break;
        case MetadataType.Table:
        case MetadataType.View:
        case MetadataType.Procedure:
        case MetadataType.Synonym:
          btnNewField_Click(this, EventArgs.Empty);
          break;
        case MetadataType.Field:
          if (((MetadataField)item).IsVirtual())
            btnNewVirtualField_Click(this, EventArgs.Empty);
          else
            btnNewField_Click(this, EventArgs.Empty);
          break;
        case MetadataType.ForeignKey:
          btnNewForeignKey_Click(this, EventArgs.Empty);
          break;
      }
    }

    /// <summary>
    /// Replaces a node's children with freshly loaded items just before it opens. Actions other
    /// than TreeViewAction.Expand are ignored.
    /// </summary>
    void treeDatabaseSchema_BeforeExpand(object sender, TreeViewCancelEventArgs e)
    {
      if (e.Action != TreeViewAction.Expand)
        return;

      // The one-shot flag skips exactly one reload, keeping a child added by a "new item" command,
      // and is then reset.
      if (m_fixedExpading)
      {
        m_fixedExpading = false;
        return;
      }

      treeDatabaseSchema.Cursor = Cursors.WaitCursor;
      try
      {
        // The placeholder and any old children are dropped. Without a syntax provider the node
        // stays empty.
        e.Node.Nodes.Clear();
        if (_metadataContainer.SQLContext.SyntaxProvider != null)
        {
          // A load exception is swallowed and leaves the node with only the children added before
          // the failure.
          try
          {
            PopulateNode(e.Node, (MetadataItem)e.Node.Tag);
            return;
          }
          catch
          {
            return;
          }
        }
      }
      finally
      {
        treeDatabaseSchema.Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// Loads the whole tree by expanding every node in visible order. Because the children of an
    /// expanded node become visible next, the walk is depth-first over the entire metadata.
    /// LoadStep fires once per node.
    /// </summary>
    void btnLoadMetadataTree_Click(object sender, EventArgs e)
    {
      if (LoadStart != null)
        LoadStart(this, EventArgs.Empty);

      // DoEvents lets LoadStart handlers repaint, such as showing a progress bar, before painting
      // is suspended.
      Application.DoEvents();

      treeDatabaseSchema.BeginUpdate();
      try
      {
        TreeNode node = treeDatabaseSchema.Nodes[0];

        while (node != null)
        {
          node.Expand();
          if (LoadStep != null)
            LoadStep(this, EventArgs.Empty);

          // DoEvents on each step is what lets a StopLoading call from a UI handler set the flag
          // during the loop.
          Application.DoEvents();

          // On stop the flag is reset so the next load runs. The finally block still raises
          // LoadFinish and resumes painting.
          if (_stopLoadingRequested)
          {
            _stopLoadingRequested = false;
            treeDatabaseSchema.Nodes[0].EnsureVisible();
            ShowMessageString("Loading is Stopped...");
            return;
          }

          node = node.NextVisibleNode;
        }
      }
      finally
      {
        if (LoadFinish != null)
          LoadFinish(this, EventArgs.Empty);
        treeDatabaseSchema.EndUpdate();
        Application.DoEvents();
      }

      treeDatabaseSchema.Nodes[0].EnsureVisible();
      ShowMessageString("Load Complete");
    }

    /// <summary>
    /// Sets the same stop flag as StopLoading.
    /// </summary>
    void btnStopMetadataTest_Click(object sender, EventArgs e)
    {
      _stopLoadingRequested = true;
    }

    /// <summary>
    /// The message is raised only when ShowMessage has a handler.
    /// </summary>
    void ShowMessageString(string s)
    {
      if (ShowMessage != null)
        this.ShowMessage(this, s);
    }

    // Search in tree using F3. Set shift to find in reverse order.
    void txtSearchTreeDatabaseSchema_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.F3)
      {
        FindInTree(e.Shift);
        treeDatabaseSchema.Select();
      }
    }

    /// <summary>
    /// Case-insensitive substring search over node text. Each visited node is expanded first, so
    /// the search walks into children that load on demand. The node the search starts from is never
    /// tested itself. When nothing matches, the selection becomes null and a beep plays.
    /// </summary>
    void FindInTree(bool reverse)
    {
      string findText = txtSearchTreeDatabaseSchema.Text.ToLower().Trim();

      if (findText.Length == 0)
        return;

      TreeNode node = treeDatabaseSchema.SelectedNode;

      if (node == null)
      {
        // With no selection a backward search starts from the deepest last node. It expands each
        // last child on the way down, which loads those levels.
        node = treeDatabaseSchema.Nodes[0];

        // go to the last node if reversed search
        if (reverse)
          do
          {
            node.Expand();
            if (node.LastNode != null)
              node = node.LastNode;
          } while (node.LastNode != null);
      }

      do
      {
        node.Expand();
        node = reverse ? node.PrevVisibleNode : node.NextVisibleNode;
      } while (node != null && !node.Text.ToLower().Contains(findText));

      treeDatabaseSchema.SelectedNode = node;

      if (node == null)
        System.Media.SystemSounds.Beep.Play();
    }

    /// <summary>
    /// Rebuilds the structure tree from _customStructure. The root is tagged with the structure
    /// itself and is then expanded through tvCustomStructure_BeforeExpand, which treats that tag as
    /// a MetadataStructureItem.
    /// </summary>
    void RefreshCustomStructure()
    {
      tvCustomStructure.BeginUpdate();
      try
      {
        tvCustomStructure.Nodes.Clear();
        if (_customStructure != null)
        {
          TreeNode root = tvCustomStructure.Nodes.Add(
            Helpers.Localizer.GetString("CaptionMetadataStructure",
              Constants.strMetadataStructure));
          root.Tag = _customStructure;
          root.ImageIndex = root.SelectedImageIndex = 13;
          root.Nodes.Add(ResourceStrings.GetInternedString("", 60304));
          root.Expand();
        }
      }
      finally
      {
        tvCustomStructure.EndUpdate();
      }
    }

    /// <summary>
    /// Same search as FindInTree, over the structure tree.
    /// </summary>
    void FindInCustomStructureTree(bool reverse)
    {
      string findText = txtSearchCustomStructureFindText.Text.ToLower().Trim();

      if (findText.Length == 0)
        return;

      TreeNode node = tvCustomStructure.SelectedNode;

      if (node == null)
      {
        node = tvCustomStructure.Nodes[0];

        // go to the last node if reversed search
        if (reverse)
          do
          {
            node.Expand();
            if (node.LastNode != null)
              node = node.LastNode;
          } while (node.LastNode != null);
      }

      do
      {
        node.Expand();
        node = reverse ? node.PrevVisibleNode : node.NextVisibleNode;
      } while (node != null && !node.Text.ToLower().Contains(findText));

      tvCustomStructure.SelectedNode = node;

      if (node == null)
        System.Media.SystemSounds.Beep.Play();
    }

    // Adds a structure item to the selected node (Insert key).
    void AddStructureItemForSelectedNode()
    {
      if (tvCustomStructure.SelectedNode != null)
        btnNewStructureItem_Click(this, EventArgs.Empty);
    }

    /// <summary>
    /// Adds a folder item. When a filter node is selected, the item's parent object is the item
    /// that owns the filter, taken from the parent node.
    /// </summary>
    void btnNewFolder_Click(object sender, EventArgs e)
    {
      TreeNode selectedNode = tvCustomStructure.SelectedNode;

      if (selectedNode != null)
      {
        var parentObject = selectedNode.Tag is MetadataFilter ? (MetadataStructureItem)selectedNode.Parent.Tag
          : (MetadataStructureItem)selectedNode.Tag;

        var item = new MetadataStructureItem
        {
          Caption = Helpers.Localizer.GetString("CaptionNewFolder",
            Constants.strNewFolder), ImageIndex = parentObject.Structure.Options.FolderImageIndex,
        };

        if (!selectedNode.IsExpanded)
          selectedNode.Expand();

        if (!selectedNode.IsExpanded)
          m_fixedExpading = true;

        parentObject.Items.Add(item);
        TreeNode node = selectedNode.Nodes.Add(item.Caption);
        node.Tag = item;
        node.ImageIndex = node.SelectedImageIndex = parentObject.Structure.Options.FolderImageIndex;
        tvCustomStructure.SelectedNode = node;
      }
    }

    /// <summary>
    /// Works like btnNewFolder_Click but uses the user-table image index from the structure
    /// options.
    /// </summary>
    void btnNewStructureItem_Click(object sender, EventArgs e)
    {
      TreeNode selectedNode = tvCustomStructure.SelectedNode;

      if (selectedNode != null)
      {
        var parentObject = selectedNode.Tag is MetadataFilter ? (MetadataStructureItem)selectedNode.Parent.Tag
          : (MetadataStructureItem)selectedNode.Tag;

        var item = new MetadataStructureItem
        {
          Caption = Helpers.Localizer.GetString("CaptionNewTable",
            Constants.strNewTable), ImageIndex = parentObject.Structure.Options.UserTableImageIndex,
        };

        if (!selectedNode.IsExpanded)
          selectedNode.Expand();

        if (!selectedNode.IsExpanded)
          m_fixedExpading = true;

        parentObject.Items.Add(item);
        TreeNode node = selectedNode.Nodes.Add(item.Caption);
        node.Tag = item;
        node.ImageIndex = node.SelectedImageIndex = parentObject.Structure.Options.UserTableImageIndex;
        tvCustomStructure.SelectedNode = node;
      }
    }

    /// <summary>
    /// Makes sure the filter has at least one condition and shows it as the first child. Index 0
    /// matches the order tvCustomStructure_BeforeExpand uses, where the filter comes before the
    /// items.
    /// </summary>
    void btnNewMetadataFilter_Click(object sender, EventArgs e)
    {
      TreeNode selectedNode = tvCustomStructure.SelectedNode;

      if (selectedNode != null)
      {
        var parentObject = (MetadataStructureItem)selectedNode.Tag;

        if (!selectedNode.IsExpanded)
          selectedNode.Expand();

        if (!selectedNode.IsExpanded)
          m_fixedExpading = true;

        if (parentObject.MetadataFilter.Count == 0)
          parentObject.MetadataFilter.Add();

        TreeNode node = selectedNode.Nodes.Insert(0, parentObject.MetadataFilter.ToString());

        node.Tag = parentObject.MetadataFilter;
        node.ImageIndex = node.SelectedImageIndex = 14;
        tvCustomStructure.SelectedNode = node;
      }
    }

    /// <summary>
    /// Removes a structure item from both the tree and its parent's Items. For a filter node it
    /// removes the node and clears the conditions, so the filter stays on its item but no longer
    /// appears on the next expansion.
    /// </summary>
    void btnDeleteStructureItem_Click(object sender, EventArgs e)
    {
      TreeNode selectedNode = tvCustomStructure.SelectedNode;

      if (selectedNode == null || selectedNode.Tag == null)
        return;

      // Node to select after node removal from the tree.
      TreeNode nextNodeToSelect = selectedNode.PrevNode ?? selectedNode.NextNode ?? selectedNode.Parent;

      tvCustomStructure.BeginUpdate();

      try
      {
        if (nextNodeToSelect != null && nextNodeToSelect.TreeView != null)
          tvCustomStructure.SelectedNode = nextNodeToSelect;

        if (selectedNode.Tag is MetadataStructureItem)
        {
          var selectedObject = (MetadataStructureItem)selectedNode.Tag;

          // The structure root is never deleted. The finally block still ends the update after
          // this early return.
          if (selectedObject == _customStructure)
            return;

          selectedNode.Remove();
          selectedObject.Parent.Items.Remove(selectedObject);
        }
        else if (selectedNode.Tag is MetadataFilter)
        {
          var selectedObject = (MetadataFilter)selectedNode.Tag;

          selectedNode.Remove();
          selectedObject.Clear();
        }
      }
      finally
      {
        tvCustomStructure.EndUpdate();
      }
    }

    // Search in tree using F3. Set shift to find in reverse order.
    void txtSearchCustomStructureFindText_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.F3)
      {
        FindInCustomStructureTree(e.Shift);
        tvCustomStructure.Select();
      }
    }

    /// <summary>
    /// Copies the current options into the menu check marks before it opens. Requires a non-null
    /// _customStructure.
    /// </summary>
    void btnOptionsCustomStructure_DropDownOpening(object sender, EventArgs e)
    {
      toolStripMenuItemGroupByServers.Checked = _customStructure.Options.GroupByServers;
      toolStripMenuItemGroupByDatabases.Checked = _customStructure.Options.GroupByDatabases;
      toolStripMenuItemGroupBySchemas.Checked = _customStructure.Options.GroupBySchemas;
      toolStripMenuItemAsync.Checked = _async;
    }

    /// <summary>
    /// Analyze rebuilds the structure from the container with the checked grouping options.
    /// LoadChildItems generates the items while auto items are allowed, and
    /// MakeMaintenanceStructure then fixes them up. The tree is rebuilt, and auto items are turned
    /// off again for the root and for every item that has children.
    /// </summary>
    void btnOptionsCustomStructure_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
      if (e.ClickedItem == toolStripMenuItemAnalyzeMetadata)
      {
        var structure = _customStructure;

        structure.Items.Clear();
        structure.AllowChildAutoItems = true;
        structure.MetadataItem = _metadataContainer;

        structure.Options.GroupByServers = toolStripMenuItemGroupByServers.Checked;
        structure.Options.GroupByDatabases = toolStripMenuItemGroupByDatabases.Checked;
        structure.Options.GroupBySchemas = toolStripMenuItemGroupBySchemas.Checked;
        structure.Options.GroupByTypes = toolStripMenuItemGroupByTypes.Checked;
        _async = toolStripMenuItemAsync.Checked;

        Cursor = Cursors.WaitCursor;
        try
        {
          structure.LoadChildItems();
          MakeMaintenanceStructure(structure);
        }
        finally
        {
          Cursor = Cursors.Default;
        }

        RefreshCustomStructure();

        structure.AllowChildAutoItems = false;
        MakeMaintenanceMetadataItems(structure);

        btnOptionsCustomStructure.DropDown.Close();
      }
      else if (e.ClickedItem == toolStripMenuItemDeleteItems)
      {
        btnOptionsCustomStructure.DropDown.Close();
      }
    }

    /// <summary>
    /// Walks the generated items and marks them non-dynamic unless they are tables, views,
    /// procedures or synonyms outside async mode. It stores each item's SQL name relative to its
    /// parent metadata item and fixes its image index. It recurses only into items that do not map
    /// to an object type, so objects keep their children out of the stored structure.
    /// </summary>
    void MakeMaintenanceStructure(MetadataStructureItem item)
    {
      foreach (MetadataStructureItem childItem in item.Items)
      {
        // Only database objects stay dynamic, and only when not in async mode.
        if (childItem.MetadataItem == null ||
          ((int)childItem.MetadataItem.Type & (int)(MetadataType.Table | MetadataType.View | MetadataType.Procedure | MetadataType.Synonym)) == 0 ||
          _async)
        {
          childItem.IsDynamic = false;
        }

        if (childItem.MetadataItem != null)
        {
          // An image index set explicitly (not -1) is kept. Otherwise it comes from the metadata
          // type, using the same mapping as the metadata tree.
          int imageIndex = childItem.ImageIndex == -1
            ? GetImageIndexForMetadataObject(childItem.MetadataItem)
            : childItem.ImageIndex;

          childItem.MetadataName = childItem.MetadataItem.GetQualifiedNameSQL(childItem.ParentMetadataItem,
            childItem.MetadataItem.SQLContext.SQLBuilderExpressionForServer);

          childItem.ImageIndex = imageIndex;
        }

        childItem.LoadChildItems();
        if (childItem.MetadataItem == null || (childItem.MetadataItem.Type & MetadataType.Objects) == 0)
          MakeMaintenanceStructure(childItem);

        // In async mode, grouping items with no metadata item lose their filter conditions.
        if (childItem.MetadataItem == null && _async)
        {
          childItem.MetadataFilter.Clear();
        }
      }
    }

    /// <summary>
    /// Depth-first. Only items that have children are changed and visited, so leaf items keep their
    /// flag.
    /// </summary>
    void MakeMaintenanceMetadataItems(MetadataStructureItem item)
    {
      foreach (MetadataStructureItem childItem in item.Items)
      {
        if (childItem.Items.Count > 0)
        {
          childItem.AllowChildAutoItems = false;
          MakeMaintenanceMetadataItems(childItem);
        }
      }
    }

    /// <summary>
    /// Decides the menu states right before the menu opens. A structure item allows all three
    /// commands unless one of its child nodes is already a filter. A filter node allows a folder or
    /// item, which is added to its owning item, but no second filter.
    /// </summary>
    void btnNewCustomStructureItem_DropDownOpening(object sender, EventArgs e)
    {
      TreeNode selectedNode = tvCustomStructure.SelectedNode;

      bool folderEnabled = false;
      bool filterEnabled = false;
      bool itemEnabled = false;

      if (selectedNode != null)
      {
        if (selectedNode.Tag is MetadataStructureItem)
        {
          folderEnabled = true;
          filterEnabled = true;
          itemEnabled = true;

          foreach (TreeNode childNode in selectedNode.Nodes)
          {
            if (childNode.Tag is MetadataFilter)
            {
              filterEnabled = false;
              break;
            }
          }
        }
        else if (selectedNode.Tag is MetadataFilter)
        {
          folderEnabled = true;
          filterEnabled = false;
          itemEnabled = true;
        }
      }

      btnNewFolder.Enabled = folderEnabled;
      btnNewMetadataFilter.Enabled = filterEnabled;
      btnNewStructureItem.Enabled = itemEnabled;
    }

    /// <summary>
    /// Insert adds an item, Delete removes one, F2 renames, and F3 or Shift+F3 searches. Ctrl+C and
    /// Ctrl+X store the selected Tag in clipboardTemplate, and Ctrl+V calls
    /// PasteTokenFromClipboard.
    /// </summary>
    void tvCustomStructure_KeyDown(object sender, KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case Keys.Insert:
          AddStructureItemForSelectedNode();
          break;
        case Keys.Delete:
          btnDeleteStructureItem_Click(this, EventArgs.Empty);
          break;
        case Keys.F2:
          if (tvCustomStructure.SelectedNode != null)
            tvCustomStructure.SelectedNode.BeginEdit();
          break;
        case Keys.F3:
          FindInCustomStructureTree(e.Shift);
          break;
        case Keys.C:
          if (e.Control)
            CopyTokenToClipboard(false);
          break;
        case Keys.X:
          if (e.Control)
            CopyTokenToClipboard(true);
          break;
        case Keys.V:
          if (e.Control)
            PasteTokenFromClipboard();
          break;
      }
    }

    void tvCustomStructure_GotFocus(object sender, EventArgs e)
    {
      RefreshButtons();
    }

    void CopyTokenToClipboard(bool moveToken)
    {
      clipboardTemplate = tvCustomStructure.SelectedNode != null ? tvCustomStructure.SelectedNode.Tag : null;
    }

    void PasteTokenFromClipboard()
    {
      if (tvCustomStructure.SelectedNode == null || clipboardTemplate == null)
        return;
    }

    void tvCustomStructure_AfterSelect(object sender, TreeViewEventArgs e)
    {
      RefreshButtons();
    }

    /// <summary>
    /// Only left clicks to the right of a label change the selection here. Clicks on the label
    /// itself select the node by the control's own handling.
    /// </summary>
    void tvCustomStructure_MouseClick(object sender, MouseEventArgs e)
    {
      switch (e.Button)
      {
        case MouseButtons.Left:
          {
            TreeViewHitTestInfo htInfo = tvCustomStructure.HitTest(e.Location);
            if (htInfo.Node != null && htInfo.Location == TreeViewHitTestLocations.RightOfLabel)
              tvCustomStructure.SelectedNode = htInfo.Node;
          }
          break;
      }
    }

    /// <summary>
    /// Draws the caption by Tag type: the root uses its node text, structure items their display
    /// caption, and filters their ToString text. The highlight is exactly as wide as the text, and
    /// untagged placeholders fall back to default drawing.
    /// </summary>
    void tvCustomStructure_DrawNode(object sender, DrawTreeNodeEventArgs e)
    {
      if (e.Node.Tag != null)
      {
        // Get the node bounds
        Rectangle Bounds = e.Bounds;

        // Get the text caption
        string Text = string.Empty;
        Size TextSize = Size.Empty;

        if (e.Node.Tag is MetadataStructure)
        {
          Text = e.Node.Text;
        }
        else if (e.Node.Tag is MetadataStructureItem)
        {
          Text = ((MetadataStructureItem)e.Node.Tag).GetDisplayCaption();
        }
        else if (e.Node.Tag is MetadataFilter)
        {
          var metadataFilter = (MetadataFilter)e.Node.Tag;
          var filterConditions = new List<string>();
          foreach (MetadataFilterItem metadataFilterItem in metadataFilter)
          {
            filterConditions.Add(metadataFilterItem.ToString());
          }

          Text = metadataFilter.ToString();
        }

        TextSize = TextRenderer.MeasureText(e.Graphics, Text, tvCustomStructure.Font);

        Rectangle DefaultBounds = Bounds;

        DefaultBounds.Width = TextSize.Width;

        Color goBackColor = ((e.State & TreeNodeStates.Selected) > 0) ?
          ((e.State & TreeNodeStates.Focused) > 0) ? SystemColors.Highlight : SystemColors.InactiveCaption : tvCustomStructure.BackColor;
        Color textColor = ((e.State & TreeNodeStates.Selected) > 0) ?
             SystemColors.HighlightText : tvCustomStructure.ForeColor;

        if ((e.State & TreeNodeStates.Hot) > 0 && !((e.State & TreeNodeStates.Selected) > 0))
          goBackColor = ControlPaint.Light(SystemColors.Highlight, 1.6f);

        // Draw the background of the node.
        using (Brush goBackBrush = new SolidBrush(goBackColor))
          e.Graphics.FillRectangle(goBackBrush, DefaultBounds);

        // Draw the node text.
        if (!string.IsNullOrEmpty(Text))
          TextRenderer.DrawText(e.Graphics, Text,
            tvCustomStructure.Font, DefaultBounds, textColor, TextFormatFlags.VerticalCenter);

        // Draw the focus rectangle.
        if ((e.State & TreeNodeStates.Focused) > 0)
          ControlPaint.DrawFocusRectangle(e.Graphics, DefaultBounds);
      }

      e.DrawDefault = e.Node.Tag == null ? true : false;
    }

    /// <summary>
    /// Rebuilds a structure node's children from its item: the filter first when it has conditions,
    /// then each non-dynamic child item. Dynamic items are never shown. Every child gets a
    /// placeholder, so even leaves show an expand button until opened.
    /// </summary>
    void tvCustomStructure_BeforeExpand(object sender, TreeViewCancelEventArgs e)
    {
      if (e.Action != TreeViewAction.Expand)
        return;

      // The same one-shot flag as the metadata tree, so a command in either tree can skip the next
      // reload here.
      if (m_fixedExpading)
      {
        m_fixedExpading = false;
        return;
      }

      var item = (MetadataStructureItem)e.Node.Tag;

      e.Node.Nodes.Clear();

      if (item.MetadataFilter.Count > 0)
      {
        TreeNode filterNode = e.Node.Nodes.Add(item.MetadataFilter.ToString());
        filterNode.Tag = item.MetadataFilter;
        filterNode.ImageIndex = filterNode.SelectedImageIndex = 14;
      }

      foreach (MetadataStructureItem childItem in item.Items)
      {
        if (!childItem.IsDynamic)
        {
          TreeNode node = e.Node.Nodes.Add(childItem.GetDisplayCaption());
          node.Tag = childItem;
          node.ImageIndex = node.SelectedImageIndex = GetImageIndexForMetadataStructureItem(childItem);
          node.Nodes.Add(ResourceStrings.GetInternedString("", 60304)); // for explorerbar exanding enabled
        }
      }
    }

    /// <summary>
    /// An explicit index wins. Items with no metadata item get -1. Otherwise the index comes from
    /// the structure options by type and system flag, with namespaces shown as folders and other
    /// object types as user tables. Anything else gets -1.
    /// </summary>
    int GetImageIndexForMetadataStructureItem(MetadataStructureItem item)
    {
      int defImageIndex = item.ImageIndex;
      if (defImageIndex != -1)
        return item.ImageIndex;

      MetadataItem metaItem = item.MetadataItem;
      if (metaItem == null)
        return -1;

      MetadataStructureOptions options = item.Structure.Options;

      switch (metaItem.Type)
      {
        case MetadataType.Table:
          return metaItem.System ? options.SystemTableImageIndex : options.UserTableImageIndex;
        case MetadataType.View:
          return metaItem.System ? options.SystemViewImageIndex : options.UserViewImageIndex;
        case MetadataType.Procedure:
          return metaItem.System ? options.SystemProcedureImageIndex : options.UserProcedureImageIndex;
        case MetadataType.Synonym:
          return metaItem.System ? options.SystemSynonymImageIndex : options.UserSynonymImageIndex;
        case MetadataType.Field:
          return ((MetadataField)metaItem).PrimaryKey ? options.PrimaryKeyImageIndex : options.FieldImageIndex;
        default:
          if (((int)metaItem.Type & (int)(MetadataType.Server | MetadataType.Database | MetadataType.Schema | MetadataType.Package)) > 0)
            return options.FolderImageIndex;
          if (((int)metaItem.Type & (int)(MetadataType.Table | MetadataType.View | MetadataType.Procedure | MetadataType.Synonym)) > 0)
            return options.UserTableImageIndex;
          break;
      }

      return -1;
    }

    /// <summary>
    /// Filter and root nodes cannot be renamed. Only structure items take a new caption.
    /// </summary>
    void tvCustomStructure_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
    {
      if (e.Node.Tag is MetadataFilter || e.Node.Tag is MetadataStructure)
        e.CancelEdit = true;
    }

    void tvCustomStructure_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
    {
      if (e.Label == null)
      {
        e.CancelEdit = true;
        return;
      }

      if (e.Node.Tag is MetadataStructureItem)
        ((MetadataStructureItem)e.Node.Tag).Caption = e.Label;

      // Queued with BeginInvoke so the property editor is rebuilt after the label edit finishes.
      BeginInvoke(new MethodInvoker(RefreshButtons));
    }

    /// <summary>
    /// The structure root cannot be dragged. Other nodes offer Move, which
    /// tvCustomStructure_DragOver grants only within this tree.
    /// </summary>
    void tvCustomStructure_ItemDrag(object sender, ItemDragEventArgs e)
    {
      var node = (TreeNode)e.Item;
      if (!(node.Tag is MetadataStructure))
      {
        tvCustomStructure.SelectedNode = node;
        tvCustomStructure.DoDragDrop(node, DragDropEffects.Move);
      }
    }

    /// <summary>
    /// Refuses the drop unless a tree node hovers over a node that is not a filter. It grants Link
    /// for nodes from the metadata tree and Move for other nodes of this tree. The hovered node is
    /// selected because DragDrop uses SelectedNode as the drop target.
    /// </summary>
    void tvCustomStructure_DragOver(object sender, DragEventArgs e)
    {
      e.Effect = DragDropEffects.None;
      bool b = e.Data.GetDataPresent(typeof(TreeNode));
      if (b)
      {
        Point pt = tvCustomStructure.PointToClient(new Point(e.X, e.Y));
        TreeNode destNode = tvCustomStructure.GetNodeAt(pt);
        if (destNode != null && !(destNode.Tag is MetadataFilter))
        {
          tvCustomStructure.SelectedNode = destNode;
          var sourceNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
          // TreeDatabaseSchema
          if (sourceNode.TreeView == treeDatabaseSchema)
            e.Effect = DragDropEffects.Link;
          // CustomStructure
          if (sourceNode.TreeView == tvCustomStructure && sourceNode != destNode)
            e.Effect = DragDropEffects.Move;
        }
      }
    }

    /// <summary>
    /// The drop target is the node that DragOver last selected.
    /// </summary>
    void tvCustomStructure_DragDrop(object sender, DragEventArgs e)
    {
      bool b = e.Data.GetDataPresent(typeof(TreeNode));

      if (b)
      {
        var sourceNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
        TreeNode destNode = tvCustomStructure.SelectedNode;

        // A metadata node becomes a new structure item that references the object by its full SQL
        // name with no prefix skipped and reuses the source icon. The metadata tree keeps its
        // node.
        if (sourceNode.TreeView == treeDatabaseSchema)
        {
          var sourceItem = (MetadataItem)sourceNode.Tag;
          var destItem = (MetadataStructureItem)destNode.Tag;
          var newItem = new MetadataStructureItem();

          using (SQLQualifiedName name = sourceItem.GetSQLQualifiedName(null, true, ObjectPrefixSkipping.SkipNothing)
            )
            newItem.MetadataName = name.GetSQL(sourceItem.SQLContext.SQLBuilderExpressionForServer);

          newItem.ImageIndex = sourceNode.ImageIndex;

          if (!destNode.IsExpanded)
            destNode.Expand();

          if (!destNode.IsExpanded)
            m_fixedExpading = true;

          destItem.Items.Add(newItem);
          TreeNode node = destNode.Nodes.Add(newItem.GetDisplayCaption());
          node.Tag = newItem;
          int imageIndex;
          node.SelectedImageIndex = imageIndex = sourceNode.ImageIndex;
          node.ImageIndex = imageIndex;
          tvCustomStructure.SelectedNode = node;
          return;
        }

        // Within the structure tree a move is a copy plus a delete: the item is copied with
        // Assign, the old node and item are removed, and the copy is added under the target.
        if (sourceNode.TreeView == tvCustomStructure)
        {
          if (sourceNode.Tag is MetadataStructureItem)
          {
            var sourceItem = (MetadataStructureItem)sourceNode.Tag;
            var destItem = (MetadataStructureItem)destNode.Tag;
            var newItem = new MetadataStructureItem();

            newItem.Assign(sourceItem);

            if (!destNode.IsExpanded)
              destNode.Expand();
            if (!destNode.IsExpanded)
              m_fixedExpading = true;

            // Read before the source is removed so the moved node can get a placeholder and
            // rebuild its children from the copied item when expanded.
            bool sourceNodeHasSubnodes = sourceNode.Nodes.Count > 0;

            sourceNode.Remove();
            sourceItem.Parent.Items.Remove(sourceItem);

            destItem.Items.Add(newItem);
            TreeNode node = destNode.Nodes.Add(newItem.GetDisplayCaption());
            node.Tag = newItem;
            int imageIndex;
            node.SelectedImageIndex = imageIndex = sourceNode.ImageIndex;
            node.ImageIndex = imageIndex;

            if (sourceNodeHasSubnodes)
              node.Nodes.Add(ResourceStrings.GetInternedString("", 60304));

            tvCustomStructure.SelectedNode = node;

            return;
          }

          // Moving a filter replaces the target's filter. The target's filter nodes and conditions
          // are dropped, each source condition is copied, and the source filter is cleared so its
          // old owner shows none.
          if (sourceNode.Tag is MetadataFilter)
          {
            var sourceFilter = (MetadataFilter)sourceNode.Tag;
            var destItem = (MetadataStructureItem)destNode.Tag;

            if (!destNode.IsExpanded)
              destNode.Expand();

            if (!destNode.IsExpanded)
              m_fixedExpading = true;

            for (int i = destNode.Nodes.Count - 1; i >= 0; i--)
            {
              TreeNode node = destNode.Nodes[i];

              if (node.Tag is MetadataFilter)
                node.Remove();
            }

            destItem.MetadataFilter.Clear();

            foreach (MetadataFilterItem item in sourceFilter)
            {
              destItem.MetadataFilter.Add().Assign(item);
            }

            sourceNode.Remove();
            sourceFilter.Clear();

            TreeNode filterNode = destNode.Nodes.Insert(0, destItem.MetadataFilter.ToString());
            filterNode.Tag = destItem.MetadataFilter;
            filterNode.SelectedImageIndex = filterNode.ImageIndex = 14;

            tvCustomStructure.SelectedNode = filterNode;
          }
        }
      }
    }

    /// <summary>
    /// Exports the whole container to the chosen file. The second argument is passed as null.
    /// </summary>
    void btnSaveXML_Click(object sender, EventArgs e)
    {
      using (var dialog = new SaveFileDialog())
      {
        dialog.Title = ResourceStrings.GetInternedString("", 58854);
        dialog.Filter = ResourceStrings.GetInternedString("", 58868);
        if (dialog.ShowDialog() == DialogResult.OK)
        {
          _metadataContainer.ExportToXML(dialog.FileName, null);
          ShowMessageString("Export to XML complete");
        }
      }
    }

    /// <summary>
    /// After importing, the tree is rebuilt from the root so it shows the new contents.
    /// </summary>
    void btnOpenXML_Click(object sender, EventArgs e)
    {
      using (var dialog = new OpenFileDialog())
      {
        dialog.Title = ResourceStrings.GetInternedString("", 57863);
        dialog.Filter = ResourceStrings.GetInternedString("", 58868);
        if (dialog.ShowDialog() == DialogResult.OK)
        {
          _metadataContainer.ImportFromXML(dialog.FileName);
          LoadMetadataTree();
          ShowMessageString("Import from XML complete");
        }
      }
    }

    /// <summary>
    /// Exports only the custom structure and requires a non-null _customStructure.
    /// </summary>
    void btnSaveCustomStructureXML_Click(object sender, EventArgs e)
    {
      using (var dialog = new SaveFileDialog())
      {
        dialog.Title = ResourceStrings.GetInternedString("", 63383);
        dialog.Filter = ResourceStrings.GetInternedString("", 58868);
        if (dialog.ShowDialog() == DialogResult.OK)
        {
          _customStructure.ExportToXML(dialog.FileName);
          ShowMessageString("Export custom structure to XML complete");
        }
      }
    }

    /// <summary>
    /// After importing, the structure tree is rebuilt from its root.
    /// </summary>
    void btnOpenCustomStructureXML_Click(object sender, EventArgs e)
    {
      using (var dialog = new OpenFileDialog())
      {
        dialog.Title = ResourceStrings.GetInternedString("", 58988);
        dialog.Filter = ResourceStrings.GetInternedString("", 58868);
        if (dialog.ShowDialog() == DialogResult.OK)
        {
          _customStructure.ImportFromXML(dialog.FileName);
          RefreshCustomStructure();
          ShowMessageString("Import custom structure from XML complete");
        }
      }
    }

    /// <summary>
    /// Builds the layout: an outer split whose fixed left panel holds the metadata tree, and an
    /// inner split with the structure tree on the left and the properties panel on the right.
    /// Layout is suspended until every child is configured. Both trees draw their own node text and
    /// allow label editing, only the structure tree accepts drops, and all visibility options start
    /// checked.
    /// </summary>
    private void InitializeComponent()
    {
      components = new Container();
      contextMenuNewMetadataItem = new ContextMenuStrip(components);
      btnNewDatabase = new ToolStripMenuItem();
      btnNewSchema = new ToolStripMenuItem();
      separatorNewMetadata1 = new ToolStripSeparator();
      btnNewTable = new ToolStripMenuItem();
      btnNewView = new ToolStripMenuItem();
      btnNewProcedure = new ToolStripMenuItem();
      btnNewSynonym = new ToolStripMenuItem();
      btnNewVirtualObject = new ToolStripMenuItem();
      separatorNewMetadata2 = new ToolStripSeparator();
      btnNewField = new ToolStripMenuItem();
      btnNewForeignKey = new ToolStripMenuItem();
      btnNewVirtualField = new ToolStripMenuItem();
      btnNewMetadataItem = new ToolStripDropDownButton();
      contextMenuNewStructureItem = new ContextMenuStrip(components);
      btnNewFolder = new ToolStripMenuItem();
      btnNewMetadataFilter = new ToolStripMenuItem();
      btnNewStructureItem = new ToolStripMenuItem();
      btnNewCustomStructureItem = new ToolStripDropDownButton();
      splitContainerOuter = new SplitContainer();
      panelMetadataTree = new Panel();
      panelTreeDatabaseSchema = new Panel();
      treeDatabaseSchema = new TreeView();
      panelMetadataTreeToolbar = new Panel();
      toolbarTreeDatabaseSchema = new ToolStrip();
      btnLoadMetadataTree = new ToolStripButton();
      separatorMetadataTree1 = new ToolStripSeparator();
      btnDeleteTreeItem = new ToolStripButton();
      separatorMetadataTree2 = new ToolStripSeparator();
      btnTreeOptions = new ToolStripDropDownButton();
      itemShowUserObjects = new ToolStripMenuItem();
      itemShowSystemObjects = new ToolStripMenuItem();
      separatorTreeOptions = new ToolStripSeparator();
      itemShowTables = new ToolStripMenuItem();
      itemShowViews = new ToolStripMenuItem();
      itemShowProcedures = new ToolStripMenuItem();
      itemShowSynonyms = new ToolStripMenuItem();
      separatorMetadataTree3 = new ToolStripSeparator();
      lblSearchTreeDatabaseSchema = new ToolStripLabel();
      txtSearchTreeDatabaseSchema = new ToolStripTextBox();
      panelMetadataHeader = new Panel();
      panelMetadataButtons = new Panel();
      btnOpenXML = new Button();
      btnSaveXML = new Button();
      lblMetadataHeader = new Label();
      splitContainerInner = new SplitContainer();
      panelCustomStructure = new Panel();
      panelTvCustomStructure = new Panel();
      tvCustomStructure = new TreeView();
      panelCustomStructureToolbar = new Panel();
      toolbarCustomStructure = new ToolStrip();
      btnDeleteStructureItem = new ToolStripButton();
      separatorCustomStructure = new ToolStripSeparator();
      lblSearchCustomStructure = new ToolStripLabel();
      txtSearchCustomStructureFindText = new ToolStripTextBox();
      btnOptionsCustomStructure = new ToolStripDropDownButton();
      toolStripMenuItemGroupByServers = new ToolStripMenuItem();
      toolStripMenuItemGroupByDatabases = new ToolStripMenuItem();
      toolStripMenuItemGroupBySchemas = new ToolStripMenuItem();
      toolStripMenuItemGroupByTypes = new ToolStripMenuItem();
      separatorOptions1 = new ToolStripSeparator();
      toolStripMenuItemAsync = new ToolStripMenuItem();
      separatorOptions2 = new ToolStripSeparator();
      toolStripMenuItemAnalyzeMetadata = new ToolStripMenuItem();
      toolStripMenuItemDeleteItems = new ToolStripMenuItem();
      panelCustomStructureHeader = new Panel();
      panelCustomStructureButtons = new Panel();
      btnOpenCustomStructureXML = new Button();
      btnSaveCustomStructureXML = new Button();
      lblCustomStructureHeader = new Label();
      panelPropertiesContainer = new Panel();
      panelProperties = new Panel();
      panelPropertiesHeader = new Panel();
      lblProperties = new Label();
      toolTip = new ToolTip(components);
      contextMenuNewMetadataItem.SuspendLayout();
      contextMenuNewStructureItem.SuspendLayout();
      splitContainerOuter.Panel1.SuspendLayout();
      splitContainerOuter.Panel2.SuspendLayout();
      splitContainerOuter.SuspendLayout();
      panelMetadataTree.SuspendLayout();
      panelTreeDatabaseSchema.SuspendLayout();
      panelMetadataTreeToolbar.SuspendLayout();
      toolbarTreeDatabaseSchema.SuspendLayout();
      panelMetadataHeader.SuspendLayout();
      panelMetadataButtons.SuspendLayout();
      splitContainerInner.Panel1.SuspendLayout();
      splitContainerInner.Panel2.SuspendLayout();
      splitContainerInner.SuspendLayout();
      panelCustomStructure.SuspendLayout();
      panelTvCustomStructure.SuspendLayout();
      panelCustomStructureToolbar.SuspendLayout();
      toolbarCustomStructure.SuspendLayout();
      panelCustomStructureHeader.SuspendLayout();
      panelCustomStructureButtons.SuspendLayout();
      panelPropertiesContainer.SuspendLayout();
      panelPropertiesHeader.SuspendLayout();
      SuspendLayout();
      //
      // contextMenuNewMetadataItem
      //
      contextMenuNewMetadataItem.Items.AddRange(new ToolStripItem[]
      {
        btnNewDatabase, btnNewSchema, separatorNewMetadata1, btnNewTable, btnNewView, btnNewProcedure,
        btnNewSynonym, btnNewVirtualObject, separatorNewMetadata2, btnNewField, btnNewForeignKey, btnNewVirtualField
      });
      contextMenuNewMetadataItem.Name = ResourceStrings.GetInternedString("", 61259);
      contextMenuNewMetadataItem.OwnerItem = btnNewMetadataItem;
      contextMenuNewMetadataItem.Size = new Size(154, 236);
      //
      // btnNewDatabase
      //
      btnNewDatabase.Image = Resources.database;
      btnNewDatabase.Name = ResourceStrings.GetInternedString("", 61509);
      btnNewDatabase.Size = new Size(153, 22);
      btnNewDatabase.Text = ResourceStrings.GetInternedString("", 58143);
      btnNewDatabase.ToolTipText = ResourceStrings.GetInternedString("", 57619);
      //
      // btnNewSchema
      //
      btnNewSchema.Image = Resources.schema;
      btnNewSchema.Name = ResourceStrings.GetInternedString("", 60056);
      btnNewSchema.Size = new Size(153, 22);
      btnNewSchema.Text = ResourceStrings.GetInternedString("", 63438);
      btnNewSchema.ToolTipText = ResourceStrings.GetInternedString("", 59218);
      //
      // separatorNewMetadata1
      //
      separatorNewMetadata1.Name = ResourceStrings.GetInternedString("", 58131);
      separatorNewMetadata1.Size = new Size(150, 6);
      //
      // btnNewTable
      //
      btnNewTable.Image = Resources.table2;
      btnNewTable.Name = ResourceStrings.GetInternedString("", 61725);
      btnNewTable.Size = new Size(153, 22);
      btnNewTable.Text = ResourceStrings.GetInternedString("", 63208);
      btnNewTable.ToolTipText = ResourceStrings.GetInternedString("", 63692);
      //
      // btnNewView
      //
      btnNewView.Image = Resources.view;
      btnNewView.Name = ResourceStrings.GetInternedString("", 57652);
      btnNewView.Size = new Size(153, 22);
      btnNewView.Text = ResourceStrings.GetInternedString("", 60750);
      btnNewView.ToolTipText = ResourceStrings.GetInternedString("", 62075);
      //
      // btnNewProcedure
      //
      btnNewProcedure.Image = Resources.procedure;
      btnNewProcedure.Name = ResourceStrings.GetInternedString("", 57404);
      btnNewProcedure.Size = new Size(153, 22);
      btnNewProcedure.Text = ResourceStrings.GetInternedString("", 60875);
      btnNewProcedure.ToolTipText = ResourceStrings.GetInternedString("", 62134);
      //
      // btnNewSynonym
      //
      btnNewSynonym.Image = Resources.synonym;
      btnNewSynonym.Name = ResourceStrings.GetInternedString("", 58084);
      btnNewSynonym.Size = new Size(153, 22);
      btnNewSynonym.Text = ResourceStrings.GetInternedString("", 59514);
      btnNewSynonym.ToolTipText = ResourceStrings.GetInternedString("", 62887);
      //
      // btnNewVirtualObject
      //
      btnNewVirtualObject.Font = new Font(ResourceStrings.GetInternedString("", 60928), 9f, FontStyle.Italic);
      btnNewVirtualObject.Image = Resources.mo_virtual;
      btnNewVirtualObject.ImageScaling = ToolStripItemImageScaling.None;
      btnNewVirtualObject.Name = ResourceStrings.GetInternedString("", 59221);
      btnNewVirtualObject.Size = new Size(153, 22);
      btnNewVirtualObject.Text = ResourceStrings.GetInternedString("", 60808);
      btnNewVirtualObject.ToolTipText = ResourceStrings.GetInternedString("", 57904);
      //
      // separatorNewMetadata2
      //
      separatorNewMetadata2.Name = ResourceStrings.GetInternedString("", 63143);
      separatorNewMetadata2.Size = new Size(150, 6);
      //
      // btnNewField
      //
      btnNewField.Image = Resources.field;
      btnNewField.Name = ResourceStrings.GetInternedString("", 58361);
      btnNewField.Size = new Size(153, 22);
      btnNewField.Text = ResourceStrings.GetInternedString("", 58071);
      btnNewField.ToolTipText = ResourceStrings.GetInternedString("", 57370);
      //
      // btnNewForeignKey
      //
      btnNewForeignKey.Image = Resources.relation;
      btnNewForeignKey.Name = ResourceStrings.GetInternedString("", 63081);
      btnNewForeignKey.Size = new Size(153, 22);
      btnNewForeignKey.Text = ResourceStrings.GetInternedString("", 59052);
      btnNewForeignKey.ToolTipText = ResourceStrings.GetInternedString("", 63438);
      //
      // btnNewVirtualField
      //
      btnNewVirtualField.Font = new Font(ResourceStrings.GetInternedString("", 60928), 9f, FontStyle.Italic);
      btnNewVirtualField.Image = Resources.field_virtual;
      btnNewVirtualField.Name = ResourceStrings.GetInternedString("", 61442);
      btnNewVirtualField.Size = new Size(153, 22);
      btnNewVirtualField.Text = ResourceStrings.GetInternedString("", 62052);
      btnNewVirtualField.ToolTipText = ResourceStrings.GetInternedString("", 58247);
      //
      // btnNewMetadataItem
      //
      btnNewMetadataItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
      btnNewMetadataItem.DropDown = contextMenuNewMetadataItem;
      btnNewMetadataItem.Image = Resources.add;
      btnNewMetadataItem.ImageTransparentColor = Color.Magenta;
      btnNewMetadataItem.Name = ResourceStrings.GetInternedString("", 61783);
      btnNewMetadataItem.Size = new Size(29, 22);
      btnNewMetadataItem.Text = ResourceStrings.GetInternedString("", 62862);
      btnNewMetadataItem.ToolTipText = ResourceStrings.GetInternedString("", 58268);
      //
      // contextMenuNewStructureItem
      //
      contextMenuNewStructureItem.Items.AddRange(new ToolStripItem[] { btnNewFolder, btnNewMetadataFilter, btnNewStructureItem });
      contextMenuNewStructureItem.Name = ResourceStrings.GetInternedString("", 62395);
      contextMenuNewStructureItem.OwnerItem = btnNewCustomStructureItem;
      contextMenuNewStructureItem.Size = new Size(108, 70);
      //
      // btnNewFolder
      //
      btnNewFolder.Image = Resources.folder;
      btnNewFolder.Name = ResourceStrings.GetInternedString("", 62071);
      btnNewFolder.Size = new Size(107, 22);
      btnNewFolder.Text = ResourceStrings.GetInternedString("", 63587);
      btnNewFolder.ToolTipText = ResourceStrings.GetInternedString("", 58084);
      //
      // btnNewMetadataFilter
      //
      btnNewMetadataFilter.Image = Resources.filter;
      btnNewMetadataFilter.ImageScaling = ToolStripItemImageScaling.None;
      btnNewMetadataFilter.Name = ResourceStrings.GetInternedString("", 61060);
      btnNewMetadataFilter.Size = new Size(107, 22);
      btnNewMetadataFilter.Text = ResourceStrings.GetInternedString("", 58953);
      btnNewMetadataFilter.ToolTipText = ResourceStrings.GetInternedString("", 60526);
      //
      // btnNewStructureItem
      //
      btnNewStructureItem.Image = Resources.table2;
      btnNewStructureItem.Name = ResourceStrings.GetInternedString("", 62112);
      btnNewStructureItem.Size = new Size(107, 22);
      btnNewStructureItem.Text = ResourceStrings.GetInternedString("", 59466);
      btnNewStructureItem.ToolTipText = ResourceStrings.GetInternedString("", 59037);
      //
      // btnNewCustomStructureItem
      //
      btnNewCustomStructureItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
      btnNewCustomStructureItem.DropDown = contextMenuNewStructureItem;
      btnNewCustomStructureItem.Image = Resources.add;
      btnNewCustomStructureItem.ImageTransparentColor = Color.Magenta;
      btnNewCustomStructureItem.Name = ResourceStrings.GetInternedString("", 61054);
      btnNewCustomStructureItem.Size = new Size(29, 22);
      btnNewCustomStructureItem.Text = ResourceStrings.GetInternedString("", 62862);
      btnNewCustomStructureItem.ToolTipText = ResourceStrings.GetInternedString("", 58268);
      //
      // splitContainerOuter
      //
      splitContainerOuter.Dock = DockStyle.Fill;
      splitContainerOuter.FixedPanel = FixedPanel.Panel1;
      splitContainerOuter.Location = new Point(0, 0);
      splitContainerOuter.Name = ResourceStrings.GetInternedString("", 60291);
      splitContainerOuter.Panel1.Controls.Add(panelMetadataTree);
      splitContainerOuter.Panel1.Controls.Add(panelMetadataHeader);
      splitContainerOuter.Panel1.Padding = new Padding(3, 3, 0, 2);
      splitContainerOuter.Panel2.Controls.Add(splitContainerInner);
      splitContainerOuter.Panel2.Padding = new Padding(0, 3, 3, 2);
      splitContainerOuter.Size = new Size(1009, 506);
      splitContainerOuter.SplitterDistance = 336;
      splitContainerOuter.TabIndex = 16;
      //
      // panelMetadataTree
      //
      panelMetadataTree.BorderStyle = BorderStyle.FixedSingle;
      panelMetadataTree.Controls.Add(panelTreeDatabaseSchema);
      panelMetadataTree.Controls.Add(panelMetadataTreeToolbar);
      panelMetadataTree.Dock = DockStyle.Fill;
      panelMetadataTree.Location = new Point(3, 32);
      panelMetadataTree.Name = ResourceStrings.GetInternedString("", 62868);
      panelMetadataTree.Size = new Size(333, 472);
      panelMetadataTree.TabIndex = 0;
      //
      // panelTreeDatabaseSchema
      //
      panelTreeDatabaseSchema.BorderStyle = BorderStyle.FixedSingle;
      panelTreeDatabaseSchema.Controls.Add(treeDatabaseSchema);
      panelTreeDatabaseSchema.Dock = DockStyle.Fill;
      panelTreeDatabaseSchema.Location = new Point(0, 27);
      panelTreeDatabaseSchema.Name = ResourceStrings.GetInternedString("", 59889);
      panelTreeDatabaseSchema.Size = new Size(331, 443);
      panelTreeDatabaseSchema.TabIndex = 1;
      //
      // treeDatabaseSchema
      //
      treeDatabaseSchema.BorderStyle = BorderStyle.None;
      treeDatabaseSchema.ContextMenuStrip = contextMenuNewMetadataItem;
      treeDatabaseSchema.Dock = DockStyle.Fill;
      treeDatabaseSchema.DrawMode = TreeViewDrawMode.OwnerDrawText;
      treeDatabaseSchema.HideSelection = false;
      treeDatabaseSchema.HotTracking = true;
      treeDatabaseSchema.LabelEdit = true;
      treeDatabaseSchema.Location = new Point(0, 0);
      treeDatabaseSchema.Name = ResourceStrings.GetInternedString("", 61394);
      treeDatabaseSchema.Size = new Size(329, 441);
      treeDatabaseSchema.TabIndex = 0;
      //
      // panelMetadataTreeToolbar
      //
      panelMetadataTreeToolbar.BorderStyle = BorderStyle.FixedSingle;
      panelMetadataTreeToolbar.Controls.Add(toolbarTreeDatabaseSchema);
      panelMetadataTreeToolbar.Dock = DockStyle.Top;
      panelMetadataTreeToolbar.Location = new Point(0, 0);
      panelMetadataTreeToolbar.Name = ResourceStrings.GetInternedString("", 63610);
      panelMetadataTreeToolbar.Size = new Size(331, 27);
      panelMetadataTreeToolbar.TabIndex = 0;
      //
      // toolbarTreeDatabaseSchema
      //
      toolbarTreeDatabaseSchema.BackColor = Color.Transparent;
      toolbarTreeDatabaseSchema.CanOverflow = false;
      toolbarTreeDatabaseSchema.GripStyle = ToolStripGripStyle.Hidden;
      toolbarTreeDatabaseSchema.Items.AddRange(new ToolStripItem[]
      {
        btnLoadMetadataTree, separatorMetadataTree1, btnNewMetadataItem, btnDeleteTreeItem, separatorMetadataTree2,
        btnTreeOptions, separatorMetadataTree3, lblSearchTreeDatabaseSchema, txtSearchTreeDatabaseSchema
      });
      toolbarTreeDatabaseSchema.Location = new Point(0, 0);
      toolbarTreeDatabaseSchema.Name = ResourceStrings.GetInternedString("", 60454);
      toolbarTreeDatabaseSchema.Padding = new Padding(3, 0, 1, 0);
      toolbarTreeDatabaseSchema.RenderMode = ToolStripRenderMode.System;
      toolbarTreeDatabaseSchema.Size = new Size(329, 25);
      toolbarTreeDatabaseSchema.TabIndex = 0;
      toolbarTreeDatabaseSchema.Text = ResourceStrings.GetInternedString("", 60454);
      //
      // btnLoadMetadataTree
      //
      btnLoadMetadataTree.DisplayStyle = ToolStripItemDisplayStyle.Image;
      btnLoadMetadataTree.Image = Resources.load;
      btnLoadMetadataTree.ImageTransparentColor = Color.Magenta;
      btnLoadMetadataTree.Name = ResourceStrings.GetInternedString("", 58113);
      btnLoadMetadataTree.Size = new Size(23, 22);
      btnLoadMetadataTree.ToolTipText = ResourceStrings.GetInternedString("", 59724);
      //
      // separatorMetadataTree1
      //
      separatorMetadataTree1.Name = ResourceStrings.GetInternedString("", 57840);
      separatorMetadataTree1.Size = new Size(6, 25);
      //
      // btnDeleteTreeItem
      //
      btnDeleteTreeItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
      btnDeleteTreeItem.Image = Resources.delete;
      btnDeleteTreeItem.ImageTransparentColor = Color.Magenta;
      btnDeleteTreeItem.Name = ResourceStrings.GetInternedString("", 62384);
      btnDeleteTreeItem.Size = new Size(23, 22);
      btnDeleteTreeItem.Text = ResourceStrings.GetInternedString("", 62841);
      //
      // separatorMetadataTree2
      //
      separatorMetadataTree2.Name = ResourceStrings.GetInternedString("", 62822);
      separatorMetadataTree2.Size = new Size(6, 25);
      //
      // btnTreeOptions
      //
      btnTreeOptions.DropDownItems.AddRange(new ToolStripItem[]
      {
        itemShowUserObjects, itemShowSystemObjects, separatorTreeOptions, itemShowTables, itemShowViews,
        itemShowProcedures, itemShowSynonyms
      });
      btnTreeOptions.Image = Resources.ui_check_boxes_series;
      btnTreeOptions.ImageScaling = ToolStripItemImageScaling.None;
      btnTreeOptions.Name = ResourceStrings.GetInternedString("", 63047);
      btnTreeOptions.Size = new Size(62, 22);
      btnTreeOptions.Text = ResourceStrings.GetInternedString("", 58953);
      btnTreeOptions.TextImageRelation = TextImageRelation.TextBeforeImage;
      btnTreeOptions.ToolTipText = ResourceStrings.GetInternedString("", 57971);
      //
      // itemShowUserObjects
      //
      itemShowUserObjects.Checked = true;
      itemShowUserObjects.CheckOnClick = true;
      itemShowUserObjects.CheckState = CheckState.Checked;
      itemShowUserObjects.Name = ResourceStrings.GetInternedString("", 58909);
      itemShowUserObjects.Size = new Size(184, 22);
      itemShowUserObjects.Text = ResourceStrings.GetInternedString("", 61232);
      //
      // itemShowSystemObjects
      //
      itemShowSystemObjects.Checked = true;
      itemShowSystemObjects.CheckOnClick = true;
      itemShowSystemObjects.CheckState = CheckState.Checked;
      itemShowSystemObjects.Name = ResourceStrings.GetInternedString("", 62171);
      itemShowSystemObjects.Size = new Size(184, 22);
      itemShowSystemObjects.Text = ResourceStrings.GetInternedString("", 62309);
      //
      // separatorTreeOptions
      //
      separatorTreeOptions.Name = ResourceStrings.GetInternedString("", 60360);
      separatorTreeOptions.Size = new Size(181, 6);
      //
      // itemShowTables
      //
      itemShowTables.Checked = true;
      itemShowTables.CheckOnClick = true;
      itemShowTables.CheckState = CheckState.Checked;
      itemShowTables.Name = ResourceStrings.GetInternedString("", 61518);
      itemShowTables.Size = new Size(184, 22);
      itemShowTables.Text = ResourceStrings.GetInternedString("", 59821);
      //
      // itemShowViews
      //
      itemShowViews.Checked = true;
      itemShowViews.CheckOnClick = true;
      itemShowViews.CheckState = CheckState.Checked;
      itemShowViews.Name = ResourceStrings.GetInternedString("", 60822);
      itemShowViews.Size = new Size(184, 22);
      itemShowViews.Text = ResourceStrings.GetInternedString("", 59252);
      //
      // itemShowProcedures
      //
      itemShowProcedures.Checked = true;
      itemShowProcedures.CheckOnClick = true;
      itemShowProcedures.CheckState = CheckState.Checked;
      itemShowProcedures.Name = ResourceStrings.GetInternedString("", 58532);
      itemShowProcedures.Size = new Size(184, 22);
      itemShowProcedures.Text = ResourceStrings.GetInternedString("", 61150);
      //
      // itemShowSynonyms
      //
      itemShowSynonyms.Checked = true;
      itemShowSynonyms.CheckOnClick = true;
      itemShowSynonyms.CheckState = CheckState.Checked;
      itemShowSynonyms.Name = ResourceStrings.GetInternedString("", 58752);
      itemShowSynonyms.Size = new Size(184, 22);
      itemShowSynonyms.Text = ResourceStrings.GetInternedString("", 57407);
      //
      // separatorMetadataTree3
      //
      separatorMetadataTree3.Name = ResourceStrings.GetInternedString("", 58240);
      separatorMetadataTree3.Size = new Size(6, 25);
      //
      // lblSearchTreeDatabaseSchema
      //
      lblSearchTreeDatabaseSchema.Name = ResourceStrings.GetInternedString("", 62146);
      lblSearchTreeDatabaseSchema.Size = new Size(42, 22);
      lblSearchTreeDatabaseSchema.Text = ResourceStrings.GetInternedString("", 63610);
      //
      // txtSearchTreeDatabaseSchema
      //
      txtSearchTreeDatabaseSchema.BorderStyle = BorderStyle.FixedSingle;
      txtSearchTreeDatabaseSchema.Name = ResourceStrings.GetInternedString("", 57612);
      txtSearchTreeDatabaseSchema.Size = new Size(80, 25);
      txtSearchTreeDatabaseSchema.ToolTipText = ResourceStrings.GetInternedString("", 57626);
      //
      // panelMetadataHeader
      //
      panelMetadataHeader.BackColor = Color.DimGray;
      panelMetadataHeader.Controls.Add(panelMetadataButtons);
      panelMetadataHeader.Controls.Add(lblMetadataHeader);
      panelMetadataHeader.Dock = DockStyle.Top;
      panelMetadataHeader.Location = new Point(3, 3);
      panelMetadataHeader.Name = ResourceStrings.GetInternedString("", 59535);
      panelMetadataHeader.Padding = new Padding(2, 2, 2, 0);
      panelMetadataHeader.Size = new Size(333, 29);
      panelMetadataHeader.TabIndex = 17;
      //
      // panelMetadataButtons
      //
      panelMetadataButtons.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      panelMetadataButtons.BackColor = Color.Snow;
      panelMetadataButtons.Controls.Add(btnOpenXML);
      panelMetadataButtons.Controls.Add(btnSaveXML);
      panelMetadataButtons.Location = new Point(280, 3);
      panelMetadataButtons.Name = ResourceStrings.GetInternedString("", 61021);
      panelMetadataButtons.Size = new Size(50, 25);
      panelMetadataButtons.TabIndex = 2;
      //
      // btnOpenXML
      //
      btnOpenXML.Image = Resources.open;
      btnOpenXML.Location = new Point(0, 0);
      btnOpenXML.Name = ResourceStrings.GetInternedString("", 63066);
      btnOpenXML.Size = new Size(25, 25);
      btnOpenXML.TabIndex = 0;
      toolTip.SetToolTip(btnOpenXML, ResourceStrings.GetInternedString("", 60759));
      btnOpenXML.UseVisualStyleBackColor = true;
      //
      // btnSaveXML
      //
      btnSaveXML.Image = Resources.disk;
      btnSaveXML.Location = new Point(25, 0);
      btnSaveXML.Name = ResourceStrings.GetInternedString("", 60822);
      btnSaveXML.Size = new Size(25, 25);
      btnSaveXML.TabIndex = 1;
      toolTip.SetToolTip(btnSaveXML, ResourceStrings.GetInternedString("", 60535));
      btnSaveXML.UseVisualStyleBackColor = true;
      //
      // lblMetadataHeader
      //
      lblMetadataHeader.BackColor = Color.Snow;
      lblMetadataHeader.Dock = DockStyle.Fill;
      lblMetadataHeader.Font = new Font(ResourceStrings.GetInternedString("", 61401), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
      lblMetadataHeader.ForeColor = Color.Black;
      lblMetadataHeader.Location = new Point(2, 2);
      lblMetadataHeader.Name = ResourceStrings.GetInternedString("", 62900);
      lblMetadataHeader.Padding = new Padding(5, 0, 0, 0);
      lblMetadataHeader.Size = new Size(329, 27);
      lblMetadataHeader.TabIndex = 0;
      lblMetadataHeader.Text = ResourceStrings.GetInternedString("", 60328);
      lblMetadataHeader.TextAlign = ContentAlignment.MiddleLeft;
      //
      // splitContainerInner
      //
      splitContainerInner.Dock = DockStyle.Fill;
      splitContainerInner.Location = new Point(0, 3);
      splitContainerInner.Name = ResourceStrings.GetInternedString("", 60672);
      splitContainerInner.Panel1.Controls.Add(panelCustomStructure);
      splitContainerInner.Panel1.Controls.Add(panelCustomStructureHeader);
      splitContainerInner.Panel2.Controls.Add(panelPropertiesContainer);
      splitContainerInner.Size = new Size(666, 501);
      splitContainerInner.SplitterDistance = 336;
      splitContainerInner.TabIndex = 1;
      //
      // panelCustomStructure
      //
      panelCustomStructure.BorderStyle = BorderStyle.FixedSingle;
      panelCustomStructure.Controls.Add(panelTvCustomStructure);
      panelCustomStructure.Controls.Add(panelCustomStructureToolbar);
      panelCustomStructure.Dock = DockStyle.Fill;
      panelCustomStructure.Location = new Point(0, 29);
      panelCustomStructure.Name = ResourceStrings.GetInternedString("", 59672);
      panelCustomStructure.Size = new Size(336, 472);
      panelCustomStructure.TabIndex = 1;
      //
      // panelTvCustomStructure
      //
      panelTvCustomStructure.BorderStyle = BorderStyle.FixedSingle;
      panelTvCustomStructure.Controls.Add(tvCustomStructure);
      panelTvCustomStructure.Dock = DockStyle.Fill;
      panelTvCustomStructure.Location = new Point(0, 27);
      panelTvCustomStructure.Name = ResourceStrings.GetInternedString("", 57750);
      panelTvCustomStructure.Size = new Size(334, 443);
      panelTvCustomStructure.TabIndex = 1;
      //
      // tvCustomStructure
      //
      tvCustomStructure.AllowDrop = true;
      tvCustomStructure.BorderStyle = BorderStyle.None;
      tvCustomStructure.ContextMenuStrip = contextMenuNewStructureItem;
      tvCustomStructure.Dock = DockStyle.Fill;
      tvCustomStructure.DrawMode = TreeViewDrawMode.OwnerDrawText;
      tvCustomStructure.HideSelection = false;
      tvCustomStructure.HotTracking = true;
      tvCustomStructure.LabelEdit = true;
      tvCustomStructure.Location = new Point(0, 0);
      tvCustomStructure.Name = ResourceStrings.GetInternedString("", 63142);
      tvCustomStructure.Size = new Size(332, 441);
      tvCustomStructure.TabIndex = 0;
      //
      // panelCustomStructureToolbar
      //
      panelCustomStructureToolbar.BorderStyle = BorderStyle.FixedSingle;
      panelCustomStructureToolbar.Controls.Add(toolbarCustomStructure);
      panelCustomStructureToolbar.Dock = DockStyle.Top;
      panelCustomStructureToolbar.Location = new Point(0, 0);
      panelCustomStructureToolbar.Name = ResourceStrings.GetInternedString("", 57365);
      panelCustomStructureToolbar.Size = new Size(334, 27);
      panelCustomStructureToolbar.TabIndex = 0;
      //
      // toolbarCustomStructure
      //
      toolbarCustomStructure.BackColor = Color.Transparent;
      toolbarCustomStructure.CanOverflow = false;
      toolbarCustomStructure.GripStyle = ToolStripGripStyle.Hidden;
      toolbarCustomStructure.Items.AddRange(new ToolStripItem[]
      {
        btnNewCustomStructureItem, btnDeleteStructureItem, separatorCustomStructure, lblSearchCustomStructure,
        txtSearchCustomStructureFindText, btnOptionsCustomStructure
      });
      toolbarCustomStructure.Location = new Point(0, 0);
      toolbarCustomStructure.Name = ResourceStrings.GetInternedString("", 59189);
      toolbarCustomStructure.Padding = new Padding(3, 0, 3, 0);
      toolbarCustomStructure.RenderMode = ToolStripRenderMode.System;
      toolbarCustomStructure.Size = new Size(332, 25);
      toolbarCustomStructure.TabIndex = 0;
      toolbarCustomStructure.Text = ResourceStrings.GetInternedString("", 59189);
      //
      // btnDeleteStructureItem
      //
      btnDeleteStructureItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
      btnDeleteStructureItem.Image = Resources.delete;
      btnDeleteStructureItem.ImageTransparentColor = Color.Magenta;
      btnDeleteStructureItem.Name = ResourceStrings.GetInternedString("", 63090);
      btnDeleteStructureItem.Size = new Size(23, 22);
      btnDeleteStructureItem.Text = ResourceStrings.GetInternedString("", 62841);
      //
      // separatorCustomStructure
      //
      separatorCustomStructure.Name = ResourceStrings.GetInternedString("", 61444);
      separatorCustomStructure.Size = new Size(6, 25);
      //
      // lblSearchCustomStructure
      //
      lblSearchCustomStructure.Name = ResourceStrings.GetInternedString("", 62021);
      lblSearchCustomStructure.Size = new Size(42, 22);
      lblSearchCustomStructure.Text = ResourceStrings.GetInternedString("", 63610);
      //
      // txtSearchCustomStructureFindText
      //
      txtSearchCustomStructureFindText.BorderStyle = BorderStyle.FixedSingle;
      txtSearchCustomStructureFindText.Name = ResourceStrings.GetInternedString("", 60595);
      txtSearchCustomStructureFindText.Size = new Size(80, 25);
      txtSearchCustomStructureFindText.ToolTipText = ResourceStrings.GetInternedString("", 57626);
      //
      // btnOptionsCustomStructure
      //
      btnOptionsCustomStructure.Alignment = ToolStripItemAlignment.Right;
      btnOptionsCustomStructure.DropDownItems.AddRange(new ToolStripItem[]
      {
        toolStripMenuItemGroupByServers, toolStripMenuItemGroupByDatabases, toolStripMenuItemGroupBySchemas,
        toolStripMenuItemGroupByTypes, separatorOptions1, toolStripMenuItemAsync, separatorOptions2,
        toolStripMenuItemAnalyzeMetadata, toolStripMenuItemDeleteItems
      });
      btnOptionsCustomStructure.Image = Resources.wand;
      btnOptionsCustomStructure.ImageTransparentColor = Color.Magenta;
      btnOptionsCustomStructure.Name = ResourceStrings.GetInternedString("", 62632);
      btnOptionsCustomStructure.Size = new Size(108, 22);
      btnOptionsCustomStructure.Text = ResourceStrings.GetInternedString("", 60386);
      btnOptionsCustomStructure.TextImageRelation = TextImageRelation.TextBeforeImage;
      btnOptionsCustomStructure.ToolTipText = ResourceStrings.GetInternedString("", 57510);
      //
      // toolStripMenuItemGroupByServers
      //
      toolStripMenuItemGroupByServers.CheckOnClick = true;
      toolStripMenuItemGroupByServers.DisplayStyle = ToolStripItemDisplayStyle.Text;
      toolStripMenuItemGroupByServers.DoubleClickEnabled = true;
      toolStripMenuItemGroupByServers.Name = ResourceStrings.GetInternedString("", 57937);
      toolStripMenuItemGroupByServers.Size = new Size(179, 22);
      toolStripMenuItemGroupByServers.Text = ResourceStrings.GetInternedString("", 63388);
      toolStripMenuItemGroupByServers.ToolTipText = ResourceStrings.GetInternedString("", 61957);
      //
      // toolStripMenuItemGroupByDatabases
      //
      toolStripMenuItemGroupByDatabases.CheckOnClick = true;
      toolStripMenuItemGroupByDatabases.DisplayStyle = ToolStripItemDisplayStyle.Text;
      toolStripMenuItemGroupByDatabases.Name = ResourceStrings.GetInternedString("", 59146);
      toolStripMenuItemGroupByDatabases.Size = new Size(179, 22);
      toolStripMenuItemGroupByDatabases.Text = ResourceStrings.GetInternedString("", 59103);
      toolStripMenuItemGroupByDatabases.ToolTipText = ResourceStrings.GetInternedString("", 62481);
      //
      // toolStripMenuItemGroupBySchemas
      //
      toolStripMenuItemGroupBySchemas.CheckOnClick = true;
      toolStripMenuItemGroupBySchemas.DisplayStyle = ToolStripItemDisplayStyle.Text;
      toolStripMenuItemGroupBySchemas.Name = ResourceStrings.GetInternedString("", 59986);
      toolStripMenuItemGroupBySchemas.Size = new Size(179, 22);
      toolStripMenuItemGroupBySchemas.Text = ResourceStrings.GetInternedString("", 60391);
      toolStripMenuItemGroupBySchemas.ToolTipText = ResourceStrings.GetInternedString("", 63616);
      //
      // toolStripMenuItemGroupByTypes
      //
      toolStripMenuItemGroupByTypes.CheckOnClick = true;
      toolStripMenuItemGroupByTypes.DisplayStyle = ToolStripItemDisplayStyle.Text;
      toolStripMenuItemGroupByTypes.Name = ResourceStrings.GetInternedString("", 61320);
      toolStripMenuItemGroupByTypes.Size = new Size(179, 22);
      toolStripMenuItemGroupByTypes.Text = ResourceStrings.GetInternedString("", 57972);
      toolStripMenuItemGroupByTypes.ToolTipText = ResourceStrings.GetInternedString("", 62116);
      //
      // separatorOptions1
      //
      separatorOptions1.Name = ResourceStrings.GetInternedString("", 62559);
      separatorOptions1.Size = new Size(176, 6);
      //
      // toolStripMenuItemAsync
      //
      toolStripMenuItemAsync.CheckOnClick = true;
      toolStripMenuItemAsync.Name = ResourceStrings.GetInternedString("", 60631);
      toolStripMenuItemAsync.Size = new Size(179, 22);
      toolStripMenuItemAsync.Text = ResourceStrings.GetInternedString("", 59370);
      toolStripMenuItemAsync.ToolTipText = ResourceStrings.GetInternedString("", 58647);
      //
      // separatorOptions2
      //
      separatorOptions2.Name = ResourceStrings.GetInternedString("", 61893);
      separatorOptions2.Size = new Size(176, 6);
      //
      // toolStripMenuItemAnalyzeMetadata
      //
      toolStripMenuItemAnalyzeMetadata.Image = Resources.fromdbschema;
      toolStripMenuItemAnalyzeMetadata.Name = ResourceStrings.GetInternedString("", 57754);
      toolStripMenuItemAnalyzeMetadata.Size = new Size(179, 22);
      toolStripMenuItemAnalyzeMetadata.Text = ResourceStrings.GetInternedString("", 58979);
      toolStripMenuItemAnalyzeMetadata.ToolTipText = ResourceStrings.GetInternedString("", 58252);
      //
      // toolStripMenuItemDeleteItems
      //
      toolStripMenuItemDeleteItems.Image = Resources.cross;
      toolStripMenuItemDeleteItems.Name = ResourceStrings.GetInternedString("", 57375);
      toolStripMenuItemDeleteItems.Size = new Size(179, 22);
      toolStripMenuItemDeleteItems.Text = ResourceStrings.GetInternedString("", 62456);
      //
      // panelCustomStructureHeader
      //
      panelCustomStructureHeader.BackColor = Color.DimGray;
      panelCustomStructureHeader.Controls.Add(panelCustomStructureButtons);
      panelCustomStructureHeader.Controls.Add(lblCustomStructureHeader);
      panelCustomStructureHeader.Dock = DockStyle.Top;
      panelCustomStructureHeader.Location = new Point(0, 0);
      panelCustomStructureHeader.Name = ResourceStrings.GetInternedString("", 58190);
      panelCustomStructureHeader.Padding = new Padding(2, 2, 2, 0);
      panelCustomStructureHeader.Size = new Size(336, 29);
      panelCustomStructureHeader.TabIndex = 18;
      //
      // panelCustomStructureButtons
      //
      panelCustomStructureButtons.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      panelCustomStructureButtons.BackColor = Color.Ivory;
      panelCustomStructureButtons.Controls.Add(btnOpenCustomStructureXML);
      panelCustomStructureButtons.Controls.Add(btnSaveCustomStructureXML);
      panelCustomStructureButtons.Location = new Point(283, 3);
      panelCustomStructureButtons.Name = ResourceStrings.GetInternedString("", 57493);
      panelCustomStructureButtons.Size = new Size(50, 25);
      panelCustomStructureButtons.TabIndex = 3;
      //
      // btnOpenCustomStructureXML
      //
      btnOpenCustomStructureXML.Image = Resources.open;
      btnOpenCustomStructureXML.Location = new Point(0, 0);
      btnOpenCustomStructureXML.Name = ResourceStrings.GetInternedString("", 60416);
      btnOpenCustomStructureXML.Size = new Size(25, 25);
      btnOpenCustomStructureXML.TabIndex = 0;
      toolTip.SetToolTip(btnOpenCustomStructureXML, ResourceStrings.GetInternedString("", 60759));
      btnOpenCustomStructureXML.UseVisualStyleBackColor = true;
      //
      // btnSaveCustomStructureXML
      //
      btnSaveCustomStructureXML.Image = Resources.disk;
      btnSaveCustomStructureXML.Location = new Point(25, 0);
      btnSaveCustomStructureXML.Name = ResourceStrings.GetInternedString("", 59853);
      btnSaveCustomStructureXML.Size = new Size(25, 25);
      btnSaveCustomStructureXML.TabIndex = 1;
      toolTip.SetToolTip(btnSaveCustomStructureXML, ResourceStrings.GetInternedString("", 60535));
      btnSaveCustomStructureXML.UseVisualStyleBackColor = true;
      //
      // lblCustomStructureHeader
      //
      lblCustomStructureHeader.BackColor = Color.Ivory;
      lblCustomStructureHeader.Dock = DockStyle.Fill;
      lblCustomStructureHeader.Font = new Font(ResourceStrings.GetInternedString("", 61401), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
      lblCustomStructureHeader.ForeColor = Color.Black;
      lblCustomStructureHeader.Location = new Point(2, 2);
      lblCustomStructureHeader.Name = ResourceStrings.GetInternedString("", 58511);
      lblCustomStructureHeader.Padding = new Padding(5, 0, 0, 0);
      lblCustomStructureHeader.Size = new Size(332, 27);
      lblCustomStructureHeader.TabIndex = 0;
      lblCustomStructureHeader.Text = ResourceStrings.GetInternedString("", 59305);
      lblCustomStructureHeader.TextAlign = ContentAlignment.MiddleLeft;
      //
      // panelPropertiesContainer
      //
      panelPropertiesContainer.BorderStyle = BorderStyle.FixedSingle;
      panelPropertiesContainer.Controls.Add(panelProperties);
      panelPropertiesContainer.Controls.Add(panelPropertiesHeader);
      panelPropertiesContainer.Dock = DockStyle.Fill;
      panelPropertiesContainer.Location = new Point(0, 0);
      panelPropertiesContainer.Name = ResourceStrings.GetInternedString("", 59404);
      panelPropertiesContainer.Size = new Size(326, 501);
      panelPropertiesContainer.TabIndex = 0;
      //
      // panelProperties
      //
      panelProperties.BorderStyle = BorderStyle.FixedSingle;
      panelProperties.Dock = DockStyle.Fill;
      panelProperties.Location = new Point(0, 27);
      panelProperties.Name = ResourceStrings.GetInternedString("", 59705);
      panelProperties.Size = new Size(324, 472);
      panelProperties.TabIndex = 0;
      //
      // panelPropertiesHeader
      //
      panelPropertiesHeader.BackColor = Color.LightSteelBlue;
      panelPropertiesHeader.BorderStyle = BorderStyle.FixedSingle;
      panelPropertiesHeader.Controls.Add(lblProperties);
      panelPropertiesHeader.Dock = DockStyle.Top;
      panelPropertiesHeader.Location = new Point(0, 0);
      panelPropertiesHeader.Name = ResourceStrings.GetInternedString("", 59961);
      panelPropertiesHeader.Size = new Size(324, 27);
      panelPropertiesHeader.TabIndex = 1;
      //
      // lblProperties
      //
      lblProperties.BackColor = Color.Silver;
      lblProperties.Dock = DockStyle.Fill;
      lblProperties.Font = new Font(ResourceStrings.GetInternedString("", 61401), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
      lblProperties.ForeColor = Color.Transparent;
      lblProperties.Location = new Point(0, 0);
      lblProperties.Name = ResourceStrings.GetInternedString("", 58895);
      lblProperties.Size = new Size(322, 25);
      lblProperties.TabIndex = 0;
      lblProperties.Text = ResourceStrings.GetInternedString("", 58322);
      lblProperties.TextAlign = ContentAlignment.MiddleCenter;
      //
      // MetadataEditorControl
      //
      AutoScaleDimensions = new SizeF(6f, 13f);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(splitContainerOuter);
      MinimumSize = new Size(400, 400);
      Name = ResourceStrings.GetInternedString("", 60968);
      Size = new Size(1009, 506);
      contextMenuNewMetadataItem.ResumeLayout(false);
      contextMenuNewStructureItem.ResumeLayout(false);
      splitContainerOuter.Panel1.ResumeLayout(false);
      splitContainerOuter.Panel2.ResumeLayout(false);
      splitContainerOuter.ResumeLayout(false);
      panelMetadataTree.ResumeLayout(false);
      panelTreeDatabaseSchema.ResumeLayout(false);
      panelMetadataTreeToolbar.ResumeLayout(false);
      panelMetadataTreeToolbar.PerformLayout();
      toolbarTreeDatabaseSchema.ResumeLayout(false);
      toolbarTreeDatabaseSchema.PerformLayout();
      panelMetadataHeader.ResumeLayout(false);
      panelMetadataButtons.ResumeLayout(false);
      splitContainerInner.Panel1.ResumeLayout(false);
      splitContainerInner.Panel2.ResumeLayout(false);
      splitContainerInner.ResumeLayout(false);
      panelCustomStructure.ResumeLayout(false);
      panelTvCustomStructure.ResumeLayout(false);
      panelCustomStructureToolbar.ResumeLayout(false);
      panelCustomStructureToolbar.PerformLayout();
      toolbarCustomStructure.ResumeLayout(false);
      toolbarCustomStructure.PerformLayout();
      panelCustomStructureHeader.ResumeLayout(false);
      panelCustomStructureButtons.ResumeLayout(false);
      panelPropertiesContainer.ResumeLayout(false);
      panelPropertiesHeader.ResumeLayout(false);
      ResumeLayout(false);
    }
  }
}
