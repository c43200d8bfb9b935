/*
 * Edits a metadata container as a tree of databases, schemas, objects, fields and relations,
 * working on a private copy whose contents reach the source container only in the OK handler. The
 * constructor builds the copy and its SQL context and fills the syntax provider combo. It then
 * calls FillMetadataStructure, which rebuilds the whole tree from the copy through
 * AddMetadataObjectNode and the field and relation helpers. Each node keeps its meaning in Tag: a
 * metadata object, field, relation or list, the copy itself for the root, or one of three marker
 * strings for database, schema and not-loaded nodes. GetNodeType turns that Tag into a NodeKind,
 * which drives the Idle-time enabling of commands, label editing and the Insert key. Selecting a
 * node swaps in a matching properties frame, while the add, delete, rename, reload, load, import
 * and save handlers change the copy and then patch or rebuild the tree.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Text;
using CyviNix.SyveVio;
using CyviNix.SyveVio.Properties;
using static CyviNix.SyveVio.Helpers;

/// <summary>
/// Modal editor form. All tree edits go to the dummy container, and btnOK_Click is the only method
/// that assigns them back to srcMetadata, so closing with Cancel leaves the source container as it
/// was.
/// </summary>
internal class MetadataEditorForm : Form
{
    /// <summary>
    /// Container passed in by the caller; read while the copy is built and written back from the
    /// copy in btnOK_Click.
    /// </summary>
    private readonly MetadataContainer srcMetadata;
    /// <summary>
    /// Working container that every handler reads and changes; the root tree node is tagged with
    /// this instance, and GetNodeType recognises the root by that reference.
    /// </summary>
    private readonly MetadataContainer dummy;
    /// <summary>
    /// SQL context owned by the dummy container; the combo box writes the chosen syntax provider
    /// into it, and the OK and preview handlers assign from it.
    /// </summary>
    private readonly BaseSQLContext dummyContext;
    /// <summary>
    /// Tag of the placeholder child that marks a field list that has not been loaded; GetNodeType
    /// maps it to NodeKind.NotLoadedFields, and adding a field removes it.
    /// </summary>
    private static readonly string strNotLoadedTag = "strnotloaded";
    /// <summary>
    /// Marker Tag for database branch nodes. These nodes hold no metadata object, so the database
    /// name exists only as the node text and in the DatabaseStr of the objects beneath.
    /// </summary>
    private static readonly string strDatabaseTag = "strdatabase";
    /// <summary>
    /// Marker Tag for schema branch nodes; works like strDatabaseTag, with the objects' SchemaStr
    /// holding the name.
    /// </summary>
    private static readonly string strSchemaTag = "strschema";
    /// <summary>
    /// Set by a right click in treeView1_MouseClick after the context menu has already been built,
    /// so that contextMenuStrip1_Opening skips building it a second time for the same click.
    /// </summary>
    private bool treeClicked;

    private IContainer components;
    private Button btnOK;
    private Button btnCancel;
    private ToolStrip toolStripMain;
    private ToolStripButton tsbMDLoad;
    private TreeView treeView1;
    private SplitContainer splitContainer1;
    private Panel panelTree;
    private Panel panelTreeToolbar;
    private ToolStrip toolStripTree;
    private ToolStripButton tsbDelete;
    private ToolStripButton tsbMDImport;
    private ToolStripButton tsbMDSave;
    private Panel panelProperties;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripSeparator toolStripSeparator1;
    private Panel panel8;
    private Panel panelHeader;
    private Label lblHeader;
    private Panel panelTreeView;
    private ToolStripDropDownButton tsddbAdd;
    private ToolStripMenuItem TSMenuItemAddDatabase;
    private ToolStripMenuItem TSMenuItemAddSchema;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripMenuItem TSMenuItemAddTable;
    private ToolStripMenuItem TSMenuItemAddView;
    private ToolStripMenuItem TSMenuItemAddProcedure;
    private ToolStripMenuItem TSMenuItemAddSynonym;
    private ToolStripSeparator toolStripSeparator5;
    private ToolStripMenuItem TSMenuItemAddRelation;
    private ImageList imageList1;
    private ToolStripDropDownButton tsddbFilter;
    private ToolStripMenuItem cbShowData;
    private ToolStripMenuItem cbShowSystem;
    private ToolStripSeparator toolStripSeparator6;
    private ToolStripMenuItem cbShowTables;
    private ToolStripMenuItem cbShowViews;
    private ToolStripMenuItem cbShowFunctions;
    private ToolStripMenuItem cbShowSynonyms;
    private ToolStripSeparator toolStripSeparator7;
    private ToolStripLabel tslName;
    private ToolStripTextBox tbName;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem TSMenuItemAddField;
    private ToolStripButton tsbMDRefreshMetadata;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripComboBox comboBox1;
    private ToolStripLabel tslSyntaxProvider;
    private ProgressBar pbMain;
    private Label lblMainProgress;
    private Label lblMain;
    private ToolStripMenuItem TSMenuItemAddVirtualTable;
    private ToolStripMenuItem TSMenuItemAddVirtualField;
    private Button btnPreview;

    /// <summary>
    /// Gets or sets metadata filter.
    /// </summary>
    /// <value>The metadata filter.</value>
    public MetadataFilter MetadataFilter { get; set; } = new MetadataFilter();

    /// <summary>
    /// Creates a new instance of <see cref="MetadataEditorForm" />.
    /// </summary>
    /// <param name="aSourceMetadata">Source metadata container; receives the changes when OK is pressed.</param>
    /// <param name="aRunOnlyMetadataForm">if set to <c>true</c> form will be shown as a standalone window</param>
    public MetadataEditorForm(MetadataContainer aSourceMetadata, bool aRunOnlyMetadataForm)
    {
        srcMetadata = aSourceMetadata;

        // The context is created empty and then assigned from the source context, so that the
        // dummy container gets a context of its own rather than sharing the caller's.
        dummyContext = new BaseSQLContext(null);
        dummyContext.Assign(aSourceMetadata.SQLContext);

        // The container and the context point at each other: the container is built on
        // dummyContext, and dummyContext.MetadataContainer is set back to it before the source
        // objects are assigned in.
        dummy = new MetadataContainer((MetadataBase)null, dummyContext);
        dummyContext.MetadataContainer = dummy;
        dummy.Assign(aSourceMetadata);

        // Initialize the form
        InitializeComponent();

        // Add images to the imagelist
        imageList1.Images.Add(Resources.MSL_MTI_TABLES_2);
        // Images are appended in a fixed order and nodes refer to them by position: 0 tables, 1
        // views, 2 functions, 3 container, 4 fields, 5 database, 6 schema, 7 field, 8 synonym, 9
        // not loaded, 10 relations, 11 relation, 12 virtual table, 13 virtual field. Inserting an
        // image shifts every later index used in this class.
        imageList1.Images.Add(Resources.MSL_MTI_VIEWS_2);
        imageList1.Images.Add(Resources.MSL_MTI_FUNCTIONS_2);
        imageList1.Images.Add(Resources.MSL_MTI_CONTAINER);
        imageList1.Images.Add(Resources.MSL_MTI_FIELDS);
        imageList1.Images.Add(Resources.MSL_MTI_DATABASE);
        imageList1.Images.Add(Resources.MSL_MTI_SCHEMA);
        imageList1.Images.Add(Resources.MSL_MTI_FIELD);
        imageList1.Images.Add(Resources.MSL_MTI_SYNONYM_2);
        imageList1.Images.Add(Resources.MSL_MTI_NOTLOADED);
        imageList1.Images.Add(Resources.MSL_MTI_RELATIONS);
        imageList1.Images.Add(Resources.MSL_MTI_RELATION);
        imageList1.Images.Add(Resources.MSL_MTI_VTABLES_2);
        imageList1.Images.Add(Resources.MSL_MTI_VFIELDS);

        //Localize the form
        Localizer.LocalizeForm(this);

        // When the caller already supplies a syntax provider, the user cannot change it here; the
        // combo still shows the matching provider below.
        if (aSourceMetadata.SQLContext.SyntaxProvider != null)
            comboBox1.Enabled = false;

        // Creates one instance of each provider type in SyntaxProviderList for the combo, leaving
        // out the auto-detecting provider so that only concrete syntaxes can be chosen.
        for (int i = 0; i < SyntaxProviderList.Count; i++)
        {
            BaseSyntaxProvider aSyntaxProvider = (BaseSyntaxProvider)Activator.CreateInstance(SyntaxProviderList[i]);
            if (!(aSyntaxProvider is AutoSyntaxProvider))
                comboBox1.Items.Add(aSyntaxProvider);
        }

        // An auto-detecting provider is replaced by the provider it detected, so the combo shows
        // the concrete type; when nothing was detected, provider becomes null and no item is
        // selected.
        BaseSyntaxProvider provider = aSourceMetadata.SQLContext.SyntaxProvider;
        if (provider is AutoSyntaxProvider)
            provider = ((AutoSyntaxProvider)provider).DetectedSyntaxProvider;
        if (provider != null)
        {
            for (int i = 0; i < comboBox1.Items.Count; i++)
            {
                BaseSyntaxProvider aSyntaxProvider = (BaseSyntaxProvider)comboBox1.Items[i];
                // Matching is by exact runtime type. The index is set before the
                // SelectedIndexChanged handler is attached further down, so this initial selection
                // does not write a new provider instance into the dummy context.
                if (aSyntaxProvider.GetType() == provider.GetType())
                    this.comboBox1.SelectedIndex = i;
            }
        }

        // In standalone mode the form behaves like a top-level window, and the Preview button is
        // shown so the edited metadata can be tried in a query builder.
        if (aRunOnlyMetadataForm)
        {
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = true;
            ShowIcon = true;
            MinimizeBox = true;
            btnPreview.Visible = true;
            // Gives the source context a default provider when none was supplied, so a standalone
            // editor starts with a usable syntax.
            if (aSourceMetadata.SQLContext.SyntaxProvider == null)
                aSourceMetadata.SQLContext.SyntaxProvider = new UniversalSyntaxProvider();
        }

        // The tree is filled once here, and the properties page is built for whatever node
        // FillMetadataStructure selected, normally the root on first show.
        FillMetadataStructure();
        RefreshPropertiesPage();
        treeView1.Select();

        // Attach the events
        comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
        // Every handler is attached after the initial fill and selection, so no event handler runs
        // during construction; Dispose detaches each of them again.
        btnOK.Click += btnOK_Click;
        btnPreview.Click += btnPreview_Click;
        tsbMDLoad.Click += tsbMDLoad_Click;
        tsbMDSave.Click += tsbMDSave_Click;
        tsbMDImport.Click += tsbMDImport_Click;
        tsbMDRefreshMetadata.Click += tsbMDRefreshMetadata_Click;
        tsbDelete.Click += tsbDelete_Click;
        tbName.KeyDown += tbName_KeyDown;
        treeView1.BeforeLabelEdit += treeView1_BeforeLabelEdit;
        treeView1.AfterLabelEdit += treeView1_AfterLabelEdit;
        treeView1.BeforeExpand += treeView1_BeforeExpand;
        treeView1.DrawNode += treeView1_DrawNode;
        treeView1.AfterSelect += treeView1_AfterSelect;
        treeView1.KeyDown += treeView1_KeyDown;
        treeView1.MouseClick += treeView1_MouseClick;
        contextMenuStrip1.Opening += contextMenuStrip1_Opening;
        TSMenuItemAddDatabase.Click += TSMenuItemAddDatabase_Click;
        TSMenuItemAddSchema.Click += TSMenuItemAddSchema_Click;
        TSMenuItemAddTable.Click += TSMenuItemAddTable_Click;
        TSMenuItemAddView.Click += TSMenuItemAddView_Click;
        TSMenuItemAddProcedure.Click += TSMenuItemAddProcedure_Click;
        TSMenuItemAddSynonym.Click += TSMenuItemAddSynonym_Click;
        TSMenuItemAddField.Click += TSMenuItemAddField_Click;
        TSMenuItemAddRelation.Click += TSMenuItemAddRelation_Click;
        cbShowData.Click += filterItem_Click;
        cbShowSystem.Click += filterItem_Click;
        cbShowTables.Click += filterItem_Click;
        cbShowViews.Click += filterItem_Click;
        cbShowFunctions.Click += filterItem_Click;
        cbShowSynonyms.Click += filterItem_Click;
        panel8.Paint += panel8_Paint;
        TSMenuItemAddVirtualTable.Click += TSMenuItemAddVirtualTable_Click;
        TSMenuItemAddVirtualField.Click += TSMenuItemAddVirtualField_Click;

        // Attach events to idle processing
        Application.Idle += Application_Idle;
    }

    /// <summary>
    /// Unhooking Application.Idle matters most here: it is a static event, so the form would
    /// otherwise stay referenced and Application_Idle would keep running after the form is closed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Detach events to idle processing
        Application.Idle -= Application_Idle;

        comboBox1.SelectedIndexChanged -= comboBox1_SelectedIndexChanged;
        btnOK.Click -= btnOK_Click;
        btnPreview.Click -= btnPreview_Click;
        tsbMDLoad.Click -= tsbMDLoad_Click;
        tsbMDSave.Click -= tsbMDSave_Click;
        tsbMDImport.Click -= tsbMDImport_Click;
        tsbMDRefreshMetadata.Click -= tsbMDRefreshMetadata_Click;
        tsbDelete.Click -= tsbDelete_Click;
        tbName.KeyDown -= tbName_KeyDown;
        treeView1.BeforeLabelEdit -= treeView1_BeforeLabelEdit;
        treeView1.AfterLabelEdit -= treeView1_AfterLabelEdit;
        treeView1.BeforeExpand -= treeView1_BeforeExpand;
        treeView1.DrawNode -= treeView1_DrawNode;
        treeView1.AfterSelect -= treeView1_AfterSelect;
        treeView1.KeyDown -= treeView1_KeyDown;
        treeView1.MouseClick -= treeView1_MouseClick;
        contextMenuStrip1.Opening -= contextMenuStrip1_Opening;
        TSMenuItemAddDatabase.Click -= TSMenuItemAddDatabase_Click;
        TSMenuItemAddSchema.Click -= TSMenuItemAddSchema_Click;
        TSMenuItemAddTable.Click -= TSMenuItemAddTable_Click;
        TSMenuItemAddView.Click -= TSMenuItemAddView_Click;
        TSMenuItemAddProcedure.Click -= TSMenuItemAddProcedure_Click;
        TSMenuItemAddSynonym.Click -= TSMenuItemAddSynonym_Click;
        TSMenuItemAddField.Click -= TSMenuItemAddField_Click;
        TSMenuItemAddRelation.Click -= TSMenuItemAddRelation_Click;
        cbShowData.Click -= filterItem_Click;
        cbShowSystem.Click -= filterItem_Click;
        cbShowTables.Click -= filterItem_Click;
        cbShowViews.Click -= filterItem_Click;
        cbShowFunctions.Click -= filterItem_Click;
        cbShowSynonyms.Click -= filterItem_Click;
        panel8.Paint -= panel8_Paint;
        TSMenuItemAddVirtualTable.Click -= TSMenuItemAddVirtualTable_Click;
        TSMenuItemAddVirtualField.Click -= TSMenuItemAddVirtualField_Click;

        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Rebuilds the whole tree from the dummy container under BeginUpdate, so that the view
    /// repaints once. The previously selected item is remembered by its Tag and reselected by
    /// reference inside AddMetadataObjectNode and the helpers it calls.
    /// </summary>
    private void FillMetadataStructure()
    {
        treeView1.BeginUpdate();
        try
        {
            TreeNode virtualDatabaseNode;
            MetadataBase oldSelectedItem;
            // Only nodes whose Tag is a MetadataBase can be reselected; a selected database or
            // schema node (string Tag) yields null here, and the root ends up selected instead.
            if (treeView1.SelectedNode != null)
                oldSelectedItem = treeView1.SelectedNode.Tag as MetadataBase;
            else
                oldSelectedItem = null;

            treeView1.Nodes.Clear();

            virtualDatabaseNode = treeView1.Nodes.Add(Localizer.GetString("strMetadataContainer", Helpers.strMetadataContainer));
            virtualDatabaseNode.Tag = dummy;
            virtualDatabaseNode.ImageIndex = 3;
            virtualDatabaseNode.SelectedImageIndex = 3;

            for (int i = 0; i < dummy.Count; i++)
            {
                MetadataObject aMetadataObject = dummy[i];
                // Virtual calculated objects are always shown, bypassing both the system/data
                // filter and the object type filter below.
                if (aMetadataObject.IsVirtualCalculatedObject())
                {
                    AddMetadataObjectNode(virtualDatabaseNode, aMetadataObject, oldSelectedItem);
                    continue;
                }
                
                // System objects need cbShowSystem and all others need cbShowData. For example,
                // with cbShowSystem unchecked a system table is skipped even when cbShowTables is
                // checked.
                if (aMetadataObject.System && !cbShowSystem.Checked || !aMetadataObject.System && !cbShowData.Checked)
                    continue;

                // An object passes only when its type filter is checked; objects of any type other
                // than these four are not shown at all.
                if (aMetadataObject is MetadataTable && cbShowTables.Checked)
                    AddMetadataObjectNode(virtualDatabaseNode, aMetadataObject, oldSelectedItem);
                else if (aMetadataObject is MetadataView && cbShowViews.Checked)
                    AddMetadataObjectNode(virtualDatabaseNode, aMetadataObject, oldSelectedItem);
                else if (aMetadataObject is MetadataProcedure && cbShowFunctions.Checked)
                    AddMetadataObjectNode(virtualDatabaseNode, aMetadataObject, oldSelectedItem);
                else if (aMetadataObject is MetadataSynonym && cbShowSynonyms.Checked)
                    AddMetadataObjectNode(virtualDatabaseNode, aMetadataObject, oldSelectedItem);
            }
            virtualDatabaseNode.Expand();

            if (oldSelectedItem == null)
                treeView1.SelectedNode = virtualDatabaseNode;
        }
        finally
        {
            // EndUpdate sits in finally so that an exception while building nodes does not leave
            // the tree frozen without redraws.
            treeView1.EndUpdate();
        }
    }

    /// <summary>
    /// Places one object under database and schema branches, creating or reusing them, then adds
    /// its Fields and Relations children. Returns the new object node and selects any node whose
    /// Tag equals aOldMetadataObject.
    /// </summary>
    private TreeNode AddMetadataObjectNode(TreeNode aRoot, MetadataObject aNewMetadataObject, MetadataBase aOldMetadataObject)
    {
        String DatabaseStr;
        // An object with no database name goes under a localized current-database branch. A
        // database link is appended to the label, so database "sales" with link "remote" gives the
        // branch "sales@remote", separate from plain "sales".
        if (aNewMetadataObject.Database.Count == 0)
            DatabaseStr = Localizer.GetString("strMetadataTreeCurrentDatabase", Helpers.strMetadataTreeCurrentDatabase);
        else
            DatabaseStr = aNewMetadataObject.DatabaseStrNotQuoted;
        if (!string.IsNullOrEmpty(aNewMetadataObject.DBLinkStr))
            DatabaseStr += "@" + aNewMetadataObject.DBLinkStr;

        // GetTreeNode reuses an existing child with the same text, which is how objects sharing a
        // database and schema end up under one branch.
        TreeNode databaseBranch = GetTreeNode(aRoot, DatabaseStr, 5, 5);
        databaseBranch.Tag = strDatabaseTag;

        aRoot = databaseBranch;

        TreeNode schemaBranch;
        if (!string.IsNullOrEmpty(aNewMetadataObject.SchemaStrNotQuoted))
        {
            // The schema branch is chosen from the object's own schema name; failing that, from
            // the provider's name for an empty schema when schemas are supported; otherwise the
            // object sits directly under the database branch.
            aRoot = GetTreeNode(aRoot, aNewMetadataObject.SchemaStrNotQuoted, 6, 6);
            schemaBranch = aRoot;
        }
        else
            if ((dummyContext.SyntaxProvider != null) && (dummyContext.SyntaxProvider.IsSupportSchemas()))
            {
                AstTokenIdentifier token = dummyContext.SyntaxProvider.GetEmptySchemaName(dummyContext);
                if (token != null)
                {
                    aRoot = GetTreeNode(aRoot, token.Token, 6, 6);
                    schemaBranch = aRoot;
                }
                else
                    schemaBranch = aRoot;
            }
            else
                schemaBranch = aRoot;

        // Only a branch distinct from the database branch is marked as a schema, so an object
        // placed directly under its database does not retag that branch.
        if (schemaBranch != databaseBranch)
            schemaBranch.Tag = strSchemaTag;

        TreeNode newNode = aRoot.Nodes.Add(aNewMetadataObject.NameStrNotQuoted);
        newNode.Tag = aNewMetadataObject;

        if (aNewMetadataObject == aOldMetadataObject)
            treeView1.SelectedNode = newNode;

        // The virtual check comes first because a virtual table is a MetadataTable with an
        // expression; testing the type first would give it the plain table image.
        if (aNewMetadataObject.IsVirtualCalculatedObject())
            newNode.ImageIndex = newNode.SelectedImageIndex = 12;
        else if (aNewMetadataObject is MetadataTable)
            newNode.ImageIndex = newNode.SelectedImageIndex = 0;
        else if (aNewMetadataObject is MetadataView)
            newNode.ImageIndex = newNode.SelectedImageIndex = 1;
        else if (aNewMetadataObject is MetadataProcedure)
            newNode.ImageIndex = newNode.SelectedImageIndex = 2;
        else if (aNewMetadataObject is MetadataSynonym)
            newNode.ImageIndex = newNode.SelectedImageIndex = 8;
        else
            newNode.ImageIndex = newNode.SelectedImageIndex = 0;

        // skip processing fields and relations for functions
        // because functions may have its own set of columns
        // which does not fit in existing design
        if (!(aNewMetadataObject is MetadataProcedure))
        {
            TreeNode fieldsNode = newNode.Nodes.Add(Localizer.GetString("strFields", Helpers.strFields));
            fieldsNode.Tag = aNewMetadataObject.Fields;
            fieldsNode.ImageIndex = 4;
            fieldsNode.SelectedImageIndex = 4;
            if (aNewMetadataObject.Fields == aOldMetadataObject)
                treeView1.SelectedNode = fieldsNode;

            // An empty field list that was never loaded gets a single placeholder child, so the
            // object can be expanded; expanding it lets treeView1_BeforeExpand load the real
            // fields.
            if ((aNewMetadataObject.Fields.Count == 0) && (!aNewMetadataObject.Fields.Loaded))
            {
                TreeNode notLoaded = new TreeNode(Localizer.GetString("strNotLoaded", Helpers.strNotLoaded), 9, 9)
                {
                    Tag = strNotLoadedTag
                };
                fieldsNode.Nodes.Add(notLoaded);
            }
            else
                for (int j = 0; j < aNewMetadataObject.Fields.Count; j++)
                {
                    AddMetadataFieldNode(fieldsNode, aNewMetadataObject.Fields[j], aOldMetadataObject);
                }

            fieldsNode.Expand();

            // A Relations branch is only built when relations exist; TSMenuItemAddRelation_Click
            // creates it on demand otherwise.
            if (aNewMetadataObject.Relations != null && aNewMetadataObject.Relations.Count > 0)
            {
                TreeNode relationsNode = newNode.Nodes.Add(Localizer.GetString("strRelations", Helpers.strRelations));
                relationsNode.Tag = aNewMetadataObject.Relations;
                relationsNode.ImageIndex = 10;
                relationsNode.SelectedImageIndex = 10;
                if (aNewMetadataObject.Relations == aOldMetadataObject)
                    treeView1.SelectedNode = relationsNode;

                for (int j = 0; j < aNewMetadataObject.Relations.Count; j++)
                {
                    AddMetadataRelationNode(relationsNode, aNewMetadataObject.Relations[j], aOldMetadataObject);
                }

                relationsNode.Expand();
            }
        }

        // The branches are expanded after the object is added so that the new object is visible;
        // the object node itself stays collapsed, so its fields load lazily.
        databaseBranch.Expand();
        schemaBranch.Expand();
        return newNode;
    }

    /// <summary>
    /// Linear search of aParent's direct children for exact, case-sensitive text; with a null
    /// parent it walks the top-level nodes from Nodes[0]. The image indexes are applied only when a
    /// new child is created, so a reused node keeps its images.
    /// </summary>
    private TreeNode GetTreeNode(TreeNode aParent, String aName, int aImageIndex, int aSelectedImageIndex)
    {
        TreeNode schemaBranch;
        TreeNode node = (aParent != null ? aParent.FirstNode : treeView1.Nodes[0]);
        while (node != null)
        {
            bool sameName = node.Text == aName;
            if (sameName)
                return node;
            node = node.NextNode;
        }
        schemaBranch = aParent.Nodes.Add(aName);
        schemaBranch.ImageIndex = aImageIndex;
        schemaBranch.SelectedImageIndex = aSelectedImageIndex;

        return schemaBranch;
    }

    /// <summary>
    /// Adds a leaf for one field, with image 13 for a virtual calculated field and 7 otherwise, and
    /// reselects it when it is the remembered item.
    /// </summary>
    private TreeNode AddMetadataFieldNode(TreeNode parent, MetadataField aField, MetadataBase aOldMetadataObject)
    {
        TreeNode newNode = new TreeNode(aField.NameStrNotQuoted);

        parent.Nodes.Add(newNode);
        newNode.Tag = aField;
        newNode.SelectedImageIndex = aField.IsVirtualCalculatedField()? 13 : 7;
        newNode.ImageIndex = aField.IsVirtualCalculatedField() ? 13 : 7;
        if (aField == aOldMetadataObject)
            treeView1.SelectedNode = newNode;

        return newNode;
    }

    /// <summary>
    /// The node is added with empty text and filled in by UpdateRelationText, which reads the
    /// relation from the Tag set just before, so the Tag must be set before that call.
    /// </summary>
    private TreeNode AddMetadataRelationNode(TreeNode parent, MetadataRelation aRelation, MetadataBase aOldMetadataObject)
    {
        TreeNode newNode = parent.Nodes.Add("");
        newNode.Tag = aRelation;
        newNode.ImageIndex = 11;
        newNode.SelectedImageIndex = 11;
        UpdateRelationText(newNode);
        if (aRelation == aOldMetadataObject)
            treeView1.SelectedNode = newNode;

        return newNode;
    }

    /// <summary>
    /// Builds the label "key fields -&gt; child table(child fields)". For key fields a, b with
    /// child table Orders and child fields x, y the text is "2 Key Fields a, b -&gt; Orders(x, y)";
    /// a single key field id gives "id -&gt; Orders(x)"; with no child fields " *" follows the
    /// opening parenthesis.
    /// </summary>
    internal static void UpdateRelationText(TreeNode aRelationNode)
    {
        MetadataRelation relation = (MetadataRelation)aRelationNode.Tag;
        StringBuilder s = new StringBuilder();
        if (relation.KeyFields.Count > 1)
            s.Append("" + relation.KeyFields.Count + " Key Fields ");
        else if (relation.KeyFields.Count == 0)
            s.Append(StringResolver.Decode("", 63237));
        for (int i = 0; i < relation.KeyFields.Count; i++)
        {
            SQLQualifiedName fieldName = relation.KeyFields[i];
            s.Append(fieldName.QualifiedName);
            if (i < relation.KeyFields.Count - 1)
                s.Append(", ");
        }

        s.Append(" -> ");
        s.Append(relation.ChildTableStr);
        s.Append("(");

        for (int i = 0; i < relation.ChildFields.Count; i++)
        {
            SQLQualifiedName fieldName = relation.ChildFields[i];
            s.Append(fieldName.QualifiedName);
            if (i < relation.ChildFields.Count - 1)
                s.Append(", ");
        }
        if (relation.ChildFields.Count == 0)
            s.Append(" *");

        aRelationNode.Text = s.ToString();
    }

    // Rebuild the tree when a filter item is toggled
    private void filterItem_Click(object sender, EventArgs e)
    {
        FillMetadataStructure();
    }

    private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
    {
        // Runs for every selection change, including those made in code by FillMetadataStructure
        // and the add handlers, so each new node immediately shows its properties frame.
        RefreshPropertiesPage();
    }

    // Display the appropriate properties page on the right
    private void RefreshPropertiesPage()
    {
        if (treeView1.SelectedNode != null && treeView1.SelectedNode.Tag != null)
        {
            object node = treeView1.SelectedNode.Tag;
            if (node is MetadataObject)
            {
                Control oldControl = null;
                if (panel8.Controls.Count > 0)
                    oldControl = panel8.Controls[0];
                if (((MetadataObject)node).IsVirtualCalculatedObject())
                {
                    MetadataVirtualObjectPropertiesFrame objectPropertiesFrame = new MetadataVirtualObjectPropertiesFrame(treeView1.SelectedNode);
                    objectPropertiesFrame.Dock = DockStyle.Fill;
                    panel8.Controls.Add(objectPropertiesFrame);
                    if (oldControl != null)
                    {
                        panel8.Controls.Remove(oldControl);
                        oldControl.Dispose();
                    }
                    lblHeader.Text = Localizer.GetString("strVirtualObjectProperties", Helpers.strVirtualObjectProperties);
                }
                else
                {
                    MetadataObjectPropertiesFrame objectPropertiesFrame = new MetadataObjectPropertiesFrame(treeView1.SelectedNode);
                    objectPropertiesFrame.Dock = DockStyle.Fill;
                    panel8.Controls.Add(objectPropertiesFrame);
                    if (oldControl != null)
                    {
                        panel8.Controls.Remove(oldControl);
                        oldControl.Dispose();
                    }
                    lblHeader.Text = Localizer.GetString("strObjectProperties", Helpers.strObjectProperties);
                }
            }
            else if (node is MetadataField)
            {
                Control oldControl = null;
                if (panel8.Controls.Count > 0)
                    oldControl = panel8.Controls[0];
                if (((MetadataField)node).IsVirtualCalculatedField())
                {
                    MetadataVirtualFieldPropertiesFrame fieldPropertiesFrame = new MetadataVirtualFieldPropertiesFrame(treeView1.SelectedNode);
                    fieldPropertiesFrame.Dock = DockStyle.Fill;
                    panel8.Controls.Add(fieldPropertiesFrame);
                    if (oldControl != null)
                    {
                        panel8.Controls.Remove(oldControl);
                        oldControl.Dispose();
                    }
                    lblHeader.Text = Localizer.GetString("strVirtualFieldProperties", Helpers.strVirtualFieldProperties);
                }
                else
                {
                    MetadataFieldPropertiesFrame fieldPropertiesFrame = new MetadataFieldPropertiesFrame(treeView1.SelectedNode);
                    fieldPropertiesFrame.Dock = DockStyle.Fill;
                    panel8.Controls.Add(fieldPropertiesFrame);
                    if (oldControl != null)
                    {
                        panel8.Controls.Remove(oldControl);
                        oldControl.Dispose();
                    }
                    lblHeader.Text = Localizer.GetString("strFieldProperties", Helpers.strFieldProperties);
                }
            }
            else if (node is MetadataRelation)
            {
                Control oldControl = null;
                if (panel8.Controls.Count > 0)
                    oldControl = panel8.Controls[0];
                MetadataRelationPropertiesFrame relationPropertiesFrame = new MetadataRelationPropertiesFrame(treeView1.SelectedNode);
                relationPropertiesFrame.Dock = DockStyle.Fill;
                panel8.Controls.Add(relationPropertiesFrame);
                if (oldControl != null)
                {
                    panel8.Controls.Remove(oldControl);
                    oldControl.Dispose();
                }
                lblHeader.Text = Localizer.GetString("strRelationProperties", Helpers.strRelationProperties);
            }
            else if ((node is string) && ((string)node == strDatabaseTag))
            {
                Control oldControl = null;
                if (panel8.Controls.Count > 0)
                    oldControl = panel8.Controls[0];
                MetadataDatabasePropertiesFrame databasePropertiesFrame = new MetadataDatabasePropertiesFrame(treeView1.SelectedNode);
                databasePropertiesFrame.Dock = DockStyle.Fill;
                panel8.Controls.Add(databasePropertiesFrame);
                if (oldControl != null)
                {
                    panel8.Controls.Remove(oldControl);
                    oldControl.Dispose();
                }
                lblHeader.Text = Localizer.GetString("strDatabaseProperties", Helpers.strDatabaseProperties);
            }
            else if ((node is string) && ((string)node == strSchemaTag))
            {
                Control oldControl = null;
                if (panel8.Controls.Count > 0)
                    oldControl = panel8.Controls[0];
                MetadataSchemaPropertiesFrame schemaPropertiesFrame = new MetadataSchemaPropertiesFrame(treeView1.SelectedNode);
                schemaPropertiesFrame.Dock = DockStyle.Fill;
                panel8.Controls.Add(schemaPropertiesFrame);
                if (oldControl != null)
                {
                    panel8.Controls.Remove(oldControl);
                    oldControl.Dispose();
                }
                lblHeader.Text = Localizer.GetString("strSchemaProperties", Helpers.strSchemaProperties);
            }
            else
                while (panel8.Controls.Count > 0) { Control oldControl = panel8.Controls[0]; panel8.Controls.Remove(oldControl); oldControl.Dispose(); }
        }
        else
            while (panel8.Controls.Count > 0) { Control oldControl = panel8.Controls[0]; panel8.Controls.Remove(oldControl); oldControl.Dispose(); }
    }

    /// <summary>
    /// Maps a node to its kind by testing its Tag in order: object, field list, relation list,
    /// field, relation, the dummy container, then the three marker strings. Virtual objects and
    /// fields get their own kinds; a null node gives None.
    /// </summary>
    private NodeKind GetNodeType(TreeNode aNode)
    {
        if (aNode == null)
            return NodeKind.None;

        MetadataObject metadataObject = aNode.Tag as MetadataObject;
        if (metadataObject != null)
            return ((MetadataObject)aNode.Tag).IsVirtualCalculatedObject() ? NodeKind.VirtualObject : NodeKind.Object;
        if (aNode.Tag is MetadataFieldList)
            return NodeKind.Fields;
        if (aNode.Tag is MetadataRelationList)
            return NodeKind.Relations;
        if (aNode.Tag is MetadataField)
            return ((MetadataField)aNode.Tag).IsVirtualCalculatedField() ? NodeKind.VirtualField : NodeKind.Field;
        if (aNode.Tag is MetadataRelation)
            return NodeKind.Relation;
        if (aNode.Tag == dummy)
            return NodeKind.Main;
        if ((string)aNode.Tag == strDatabaseTag)
            return NodeKind.Database;
        if ((string)aNode.Tag == strSchemaTag)
            return NodeKind.Schema;
        if ((string)aNode.Tag == strNotLoadedTag)
            return NodeKind.NotLoadedFields;
        return NodeKind.None;
    }

    // Update the state of the toolbar buttons and menu items
    private void Application_Idle(object sender, EventArgs e)
    {
        // Runs on every idle cycle, so the enabled state always follows the current selection and
        // provider; without a provider almost every editing command is disabled.
        BaseSyntaxProvider aSyntaxProvider = dummy.SQLContext.SyntaxProvider;

        bool bIsSupportDatabases = false;
        if (aSyntaxProvider != null)
            bIsSupportDatabases = dummy.SQLContext.SyntaxProvider.IsSupportDatabases();

        bool bIsSupportSchemas = aSyntaxProvider != null && dummy.SQLContext.SyntaxProvider.IsSupportSchemas();

        // With nothing selected the root is used, so the add commands behave as they do on the
        // root.
        TreeNode selectedNode = treeView1.SelectedNode != null ? treeView1.SelectedNode : treeView1.Nodes[0];
        NodeKind nodeType = GetNodeType(selectedNode);
        // Delete is enabled for objects, fields, databases, schemas and relations only; the root,
        // lists, the placeholder and virtual fields and objects leave the button disabled.
        tsbDelete.Enabled = (aSyntaxProvider != null) && (
                    (nodeType == NodeKind.Object) ||
                    (nodeType == NodeKind.Field) ||
                    (nodeType == NodeKind.Database) ||
                    (nodeType == NodeKind.Schema) ||
                    (nodeType == NodeKind.Relation));

        // With both levels supported a schema needs a selection below the root, and objects need a
        // selection at schema level or lower, since the Add handlers take their parent from the
        // selection.
        if (bIsSupportSchemas && bIsSupportDatabases)
        {
            TSMenuItemAddDatabase.Enabled = true;
            TSMenuItemAddSchema.Enabled = nodeType != NodeKind.Main;
            TSMenuItemAddTable.Enabled = TSMenuItemAddView.Enabled = TSMenuItemAddProcedure.Enabled = TSMenuItemAddSynonym.Enabled =
            TSMenuItemAddVirtualTable.Enabled = nodeType != NodeKind.Main && nodeType != NodeKind.Database;
        }
        else if (!bIsSupportSchemas && bIsSupportDatabases)
        {
            TSMenuItemAddDatabase.Enabled = true;
            TSMenuItemAddSchema.Enabled = false;
            TSMenuItemAddTable.Enabled = TSMenuItemAddView.Enabled = TSMenuItemAddProcedure.Enabled = TSMenuItemAddSynonym.Enabled =
            TSMenuItemAddVirtualTable.Enabled = nodeType != NodeKind.Main;
        }
        else if (bIsSupportSchemas && !bIsSupportDatabases)
        {
            TSMenuItemAddDatabase.Enabled = false;
            TSMenuItemAddSchema.Enabled = true;
            TSMenuItemAddTable.Enabled = TSMenuItemAddView.Enabled = TSMenuItemAddProcedure.Enabled = TSMenuItemAddSynonym.Enabled =
            TSMenuItemAddVirtualTable.Enabled = nodeType != NodeKind.Main;
        }
        else
        {
            // Without databases or schemas, objects go straight under the root, so adding them
            // only needs a provider.
            TSMenuItemAddDatabase.Enabled = false;
            TSMenuItemAddSchema.Enabled = false;
            TSMenuItemAddTable.Enabled = TSMenuItemAddView.Enabled = TSMenuItemAddProcedure.Enabled = TSMenuItemAddSynonym.Enabled =
            TSMenuItemAddVirtualTable.Enabled = aSyntaxProvider != null;
        }

        // Fields and relations can only be added inside a non-virtual object, checked through its
        // top-level node; virtual fields can also be added inside a virtual object.
        TSMenuItemAddField.Enabled = (aSyntaxProvider != null) && (nodeType == NodeKind.Fields || nodeType == NodeKind.Field || nodeType == NodeKind.Relations || nodeType == NodeKind.Relation || nodeType == NodeKind.NotLoadedFields || nodeType == NodeKind.Object) && (GetNodeType(GetTopLevelNode(selectedNode)) != NodeKind.VirtualObject);
        TSMenuItemAddRelation.Enabled = (aSyntaxProvider != null) && nodeType != NodeKind.Main && nodeType != NodeKind.Database && nodeType != NodeKind.Schema && (GetNodeType(GetTopLevelNode(selectedNode)) != NodeKind.VirtualObject);
        TSMenuItemAddVirtualField.Enabled = (aSyntaxProvider != null) && (nodeType == NodeKind.Fields || nodeType == NodeKind.Field || nodeType == NodeKind.Relations || nodeType == NodeKind.Relation || nodeType == NodeKind.NotLoadedFields || nodeType == NodeKind.Object || nodeType == NodeKind.VirtualObject);

        // The idle event can still arrive for this form while it is being torn down, so the colour
        // updates are guarded by IsDisposed.
        if (!IsDisposed)
        {
            tslSyntaxProvider.ForeColor = aSyntaxProvider == null ? Color.Red : Color.Black;
            comboBox1.BackColor = aSyntaxProvider == null ? Color.MistyRose : SystemColors.Window;
        }

        tsbMDSave.Enabled = aSyntaxProvider != null;
        tsbMDImport.Enabled = aSyntaxProvider != null;
        tsbMDRefreshMetadata.Enabled = aSyntaxProvider != null;
        tsddbAdd.Enabled = aSyntaxProvider != null;
    }

    // Draw a caption in the empty properties area
    private void panel8_Paint(object sender, PaintEventArgs e)
    {
        // The caption is drawn only while panel8 has no frame, centred in the right-hand panel of
        // the splitter.
        if (panel8.Controls.Count == 0)
        {
            StringFormat aFormat = new StringFormat { Alignment = StringAlignment.Center }
            ;
            aFormat.LineAlignment = StringAlignment.Center;
            TextRenderer.DrawText(e.Graphics, Localizer.GetString("strObjectProperties", "Object Properties"), SystemFonts.DialogFont, splitContainer1.Panel2.ClientRectangle, SystemColors.ControlText, Color.Empty, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    // Handle the Click event on the Delete button
    private void tsbDelete_Click(object sender, EventArgs e)
    {
        // Removes the item from the dummy container and its node from the tree; list nodes and the
        // placeholder match no branch and nothing happens.
        TreeNode node = treeView1.SelectedNode;
        if (node == null || node.Tag == null)
            return;

        if (node.Tag is MetadataField)
        {
            // A field or relation node sits under a Fields or Relations list node, so its
            // grandparent's Tag is the owning object.
            MetadataObject aMetadataObject = (MetadataObject)node.Parent.Parent.Tag;
            MetadataField aMetadataField = (MetadataField)node.Tag;
            aMetadataObject.Fields.Remove(aMetadataField);
            node.Parent.Nodes.Remove(node);
        }
        else
            if (node.Tag is MetadataObject)
        {
            MetadataObject aMetadataObject = (MetadataObject)node.Tag;
            dummy.Remove(aMetadataObject);
            node.Parent.Nodes.Remove(node);
        }
        else
                if (node.Tag is MetadataRelation)
        {
            MetadataObject aMetadataObject = (MetadataObject)node.Parent.Parent.Tag;
            MetadataRelation aMetadataRelation = (MetadataRelation)node.Tag;
            aMetadataObject.Relations.Remove(aMetadataRelation);
            node.Parent.Nodes.Remove(node);
        }
        else
                if ((node.Tag is string) && ((string)node.Tag == strSchemaTag))
        {
            // A schema has no metadata of its own, so deleting it means removing every object
            // beneath it from the container.
            foreach (TreeNode childNode in node.Nodes)
            {
                dummy.Remove((MetadataObject)childNode.Tag);
            }
            node.Parent.Nodes.Remove(node);
        }
        else
                    if ((node.Tag is string) && ((string)node.Tag == strDatabaseTag))
        {
            // Children of a database node are either schema nodes (string Tag), whose own children
            // are removed, or objects placed directly under the database.
            foreach (TreeNode childNode in node.Nodes)
            {
                if (childNode.Tag is string)
                {
                    foreach (TreeNode item in childNode.Nodes)
                        dummy.Remove((MetadataObject)item.Tag);
                }
                else
                    dummy.Remove((MetadataObject)childNode.Tag);
            }
            node.Parent.Nodes.Remove(node);
        }
        else
                        if (node.Tag == dummy)
        {
            // Deleting the root empties the whole container and the tree.
            dummy.Clear();
            node.Nodes.Clear();
        }
    }

    // Handle the KeyDown event
    private void treeView1_KeyDown(object sender, KeyEventArgs e)
    {
        // Delete calls the click handler directly, so it runs whether or not tsbDelete is enabled.
        // Insert adds an item based on the node kind, F3 searches with Shift going backward, and
        // F2 starts a label edit that treeView1_BeforeLabelEdit may cancel.
        switch (e.KeyCode)
        {
            case Keys.Delete:
                tsbDelete_Click(this, EventArgs.Empty);
                break;
            case Keys.Insert:
                AddRecord();
                break;
            case Keys.F3:
                FindNextName(e.Shift);
                break;
            case Keys.F2:
                if (treeView1.SelectedNode != null)
                    treeView1.SelectedNode.BeginEdit();
                break;
            default:
                break;
        }
    }

    // Process context button click events
    private void treeView1_MouseClick(object sender, MouseEventArgs e)
    {
        // A left click in the empty row space right of a label also selects that node; the tree
        // does not select on such a click by itself.
        if (e.Button == MouseButtons.Left)
        {
            TreeViewHitTestInfo info = treeView1.HitTest(e.Location);
            if (info.Node != null)
            {
                if (info.Location == TreeViewHitTestLocations.RightOfLabel)
                {
                    treeView1.SelectedNode = info.Node;
                }
            }
        }
        if (e.Button == MouseButtons.Right)
        {
            treeClicked = true;
            ShowMetadataContextMenu(e.Location);
        }
    }

    /// <summary>
    /// Reached both after the right-click path and when the menu opens another way. In that other
    /// case the menu is built for the node under the current mouse position, converted to tree
    /// coordinates.
    /// </summary>
    private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
        if (treeClicked)
        {
            treeClicked = false;
            return;
        }

        Point pt = treeView1.PointToClient(Control.MousePosition);
        ShowMetadataContextMenu(pt);
    }

    /// <summary>
    /// Selects the node under the point and rebuilds the menu from scratch. The only item is a
    /// fields reload, offered when the node belongs to an object with a Fields node and is not
    /// itself a virtual object.
    /// </summary>
    private void ShowMetadataContextMenu(Point aClickPosition)
    {
        TreeNode item = treeView1.GetNodeAt(aClickPosition);

        if (item != null)
            treeView1.SelectedNode = item;

        contextMenuStrip1.Items.Clear();

        if ((item != null) && (GetNodeType(item) != NodeKind.VirtualObject))
        {
            TreeNode aFieldsNode = GetNodeFieldsRoot(item);
            if (aFieldsNode != null)
            {
                ToolStripItem MenuItem = new ToolStripMenuItem(Localizer.GetString("strReloadFields", Helpers.strReloadFields), null, new System.EventHandler(TSMenuItemRefreshFields_Click));
                // The menu item carries the Fields node in its Tag, so
                // TSMenuItemRefreshFields_Click knows which list to reload without looking at the
                // selection again.
                MenuItem.Tag = aFieldsNode;
                contextMenuStrip1.Items.Add(MenuItem);
            }
        }
    }

    private void TSMenuItemRefreshFields_Click(object sender, EventArgs e)
    {
        RefreshFields((TreeNode)((ToolStripItem)sender).Tag);
    }

    /// <summary>
    /// aNode must be a Fields node whose list's Parent is a MetadataObject. Its children are
    /// cleared and then rebuilt; without a metadata provider nothing is loaded, so an unloaded
    /// empty list just gets its placeholder again.
    /// </summary>
    private void RefreshFields(TreeNode aNode)
    {
        MetadataFieldList fieldsList = (MetadataFieldList)aNode.Tag;
        MetadataObject parentObject = (MetadataObject)fieldsList.Parent;
        aNode.Nodes.Clear();
        if (dummy.SQLContext.MetadataProvider != null)
            parentObject.LoadFields();

        if ((parentObject.Fields.Count == 0) && (!parentObject.Fields.Loaded))
        {
            TreeNode notLoaded = new TreeNode(Localizer.GetString("strNotLoaded", Helpers.strNotLoaded), 9, 9);
            notLoaded.Tag = strNotLoadedTag;
            aNode.Nodes.Add(notLoaded);
        }
        else
            for (int i = 0; i < parentObject.Fields.Count; i++)
            {
                AddMetadataFieldNode(aNode, parentObject.Fields[i], parentObject);
            }

        aNode.ExpandAll();
    }

    /// <summary>
    /// Looks for a database node first among aNode and its ancestors, then down the chain of first
    /// children. Selecting the root, for example, returns the first database branch when that is
    /// the root's first child. Returns null when neither walk finds one; every node visited must
    /// have a Tag.
    /// </summary>
    private static TreeNode GetNodeDatabasesRoot(TreeNode aNode)
    {
        TreeNode result = aNode;
        while (result != null)
        {
            if (result.Tag.ToString() == strDatabaseTag)
                break;
            result = result.Parent;
        }

        if (result == null)
        {
            result = aNode;
            while (result != null)
            {
                if (result.Tag.ToString() == strDatabaseTag)
                    break;
                result = result.Nodes.Count > 0 ? result.Nodes[0] : null;
            }
        }
        return result;
    }

    /// <summary>
    /// Same two-way search as GetNodeDatabasesRoot, for the schema marker.
    /// </summary>
    private static TreeNode GetNodeSchemaRoot(TreeNode aNode)
    {
        TreeNode result = aNode;
        while (result != null)
        {
            if (result.Tag.ToString() == strSchemaTag)
                break;
            result = result.Parent;
        }

        if (result == null)
        {
            result = aNode;
            while (result != null)
            {
                if (result.Tag.ToString() == strSchemaTag)
                    break;
                result = result.Nodes.Count > 0 ? result.Nodes[0] : null;
            }
        }
        return result;
    }

    /// <summary>
    /// Gets the node holding the fields of the object the given node belongs to.
    /// </summary>
    /// <param name="aNode">Currently selected treenode</param>
    /// <returns>The fields node, or null if there is none</returns>
    private static TreeNode GetNodeFieldsRoot(TreeNode aNode)
    {
        // Climbs to the owning object node, then scans only its direct children for the one tagged
        // with a field list. The result is null for procedures, which get no Fields node, and for
        // nodes outside any object.
        TreeNode result = GetTopLevelNode(aNode);

        if (result != null)
        {
            result = result.Nodes.Count > 0 ? result.Nodes[0] : null;
            while (result != null)
            {
                if (result.Tag is MetadataFieldList)
                    break;
                result = result.NextNode;
            }
        }

        return result;
    }

    /// <summary>
    /// Same search as GetNodeFieldsRoot for the Relations node; it is null until a relation exists
    /// or TSMenuItemAddRelation_Click creates the node.
    /// </summary>
    private static TreeNode GetNodeRelationsRoot(TreeNode aNode)
    {
        TreeNode result = GetTopLevelNode(aNode);

        if (result != null)
        {
            result = result.Nodes.Count > 0 ? result.Nodes[0] : null;
            while (result != null)
            {
                if (result.Tag is MetadataRelationList)
                    break;
                result = result.NextNode;
            }
        }

        return result;
    }

    /// <summary>
    /// Returns aNode itself or its nearest ancestor tagged with a metadata object, or null for the
    /// root, database and schema nodes.
    /// </summary>
    private static TreeNode GetTopLevelNode(TreeNode aNode)
    {
        TreeNode result = aNode;
        while (result != null)
        {
            if (result.Tag is MetadataObject)
                break;
            result = result.Parent;
        }
        return result;
    }

    // Handle the Add Database Item event
    private void TSMenuItemAddDatabase_Click(object sender, EventArgs e)
    {
        BaseSyntaxProvider aSyntaxProvider = dummy.SQLContext.SyntaxProvider;

        bool bIsSupportDatabases = false;
        if (aSyntaxProvider != null)
            bIsSupportDatabases = dummy.SQLContext.SyntaxProvider.IsSupportDatabases();

        if (bIsSupportDatabases)
        {
            TreeNode newNode = treeView1.Nodes[0].Nodes.Add(Helpers.strNewDatabase);
            newNode.Tag = strDatabaseTag;
            newNode.ImageIndex = newNode.SelectedImageIndex = 5;
            treeView1.SelectedNode = newNode;
        }
    }

    //Handle the Add Schema Item event
    private void TSMenuItemAddSchema_Click(object sender, EventArgs e)
    {
        BaseSyntaxProvider aSyntaxProvider = dummy.SQLContext.SyntaxProvider;
        if (aSyntaxProvider == null)
            return;

        bool bIsSupportSchemas = dummy.SQLContext.SyntaxProvider.IsSupportSchemas();

        if (bIsSupportSchemas)
        {
            bool bIsSupportDatabases = dummy.SQLContext.SyntaxProvider.IsSupportDatabases();

            TreeNode parentNode = treeView1.Nodes[0];
            if (bIsSupportDatabases)
                parentNode = GetNodeDatabasesRoot(treeView1.SelectedNode);

            TreeNode newNode = parentNode.Nodes.Add(Helpers.strNewSchema);
            newNode.Tag = strSchemaTag;
            newNode.ImageIndex = newNode.SelectedImageIndex = 6;
            treeView1.SelectedNode = newNode;
        }
    }

    // Handle the Add Table Item event
    private void TSMenuItemAddTable_Click(object sender, EventArgs e)
    {
        BaseSyntaxProvider aSyntaxProvider = dummy.SQLContext.SyntaxProvider;

        bool bIsSupportDatabases = false;
        if (aSyntaxProvider != null)
            bIsSupportDatabases = dummy.SQLContext.SyntaxProvider.IsSupportDatabases();

        bool bIsSupportSchemas = aSyntaxProvider != null && dummy.SQLContext.SyntaxProvider.IsSupportSchemas();

        TreeNode databaseNode = GetNodeDatabasesRoot(treeView1.SelectedNode);
        TreeNode schemaNode = GetNodeSchemaRoot(treeView1.SelectedNode);

        TreeNode topNode = null;
        if (bIsSupportDatabases && bIsSupportSchemas)
        {
            topNode = schemaNode;
        }
        else if (bIsSupportSchemas && !bIsSupportDatabases)
        {
            topNode = schemaNode;
        }
        else if (!bIsSupportSchemas && bIsSupportDatabases)
        {
            topNode = databaseNode;
        }
        else
        {
            topNode = treeView1.Nodes[0];
        }

        if (topNode != null)
        {
            MetadataTable newRec = new MetadataTable(dummy, dummy.SQLContext);
            // The database name is read from the node found from the selection; the Idle handler
            // enables this command only where such a node can be found.
            if (bIsSupportDatabases)
                newRec.DatabaseStr = databaseNode.Text;

            if (schemaNode != null)
            {
                if (bIsSupportSchemas)
                    newRec.SchemaStr = schemaNode.Text;
            }

            newRec.NameStr = Localizer.GetString("strNewTable", Helpers.strNewTable);
            dummy.Add(newRec);

            TreeNode tablesListNode = topNode.Nodes.Add(newRec.NameStrNotQuoted);
            tablesListNode.Tag = newRec;
            tablesListNode.ImageIndex = tablesListNode.SelectedImageIndex = 0;
            treeView1.SelectedNode = tablesListNode;

            TreeNode fieldsNode = tablesListNode.Nodes.Add(Localizer.GetString("strFields", Helpers.strFields));
            fieldsNode.Tag = newRec.Fields;
            fieldsNode.ImageIndex = 4;
            fieldsNode.SelectedImageIndex = 4;

            TreeNode notLoaded = new TreeNode(Localizer.GetString("strNotLoaded", Helpers.strNotLoaded), 9, 9);
            notLoaded.Tag = strNotLoadedTag;
            fieldsNode.Nodes.Add(notLoaded);

            fieldsNode.Expand();
            tablesListNode.Expand();
        }
    }

    // Handle the Add View Item event
    private void TSMenuItemAddView_Click(object sender, EventArgs e)
    {
        BaseSyntaxProvider aSyntaxProvider = dummy.SQLContext.SyntaxProvider;

        bool bIsSupportDatabases = false;
        if (aSyntaxProvider != null)
            bIsSupportDatabases = dummy.SQLContext.SyntaxProvider.IsSupportDatabases();

        bool bIsSupportSchemas = aSyntaxProvider != null && dummy.SQLContext.SyntaxProvider.IsSupportSchemas();

        TreeNode databaseNode = GetNodeDatabasesRoot(treeView1.SelectedNode);
        TreeNode schemaNode = GetNodeSchemaRoot(treeView1.SelectedNode);

        TreeNode topNode = null;
        if (bIsSupportDatabases && bIsSupportSchemas)
        {
            topNode = schemaNode;
        }
        else if (bIsSupportSchemas && !bIsSupportDatabases)
        {
            topNode = schemaNode;
        }
        else if (!bIsSupportSchemas && bIsSupportDatabases)
        {
            topNode = databaseNode;
        }
        else
        {
            topNode = treeView1.Nodes[0];
        }

        if (topNode != null)
        {
            MetadataView newRec = new MetadataView(dummy, dummy.SQLContext);
            if (bIsSupportDatabases)
                newRec.DatabaseStr = databaseNode.Text;
            if (bIsSupportSchemas)
                newRec.SchemaStr = schemaNode.Text;

            newRec.NameStr = Localizer.GetString("strNewView", Helpers.strNewView);
            dummy.Add(newRec);

            TreeNode viewsListNode = topNode.Nodes.Add(newRec.NameStrNotQuoted);
            viewsListNode.Tag = newRec;
            viewsListNode.ImageIndex = viewsListNode.SelectedImageIndex = 1;
            treeView1.SelectedNode = viewsListNode;

            TreeNode fieldsNode = viewsListNode.Nodes.Add(Localizer.GetString("strFields", Helpers.strFields));
            fieldsNode.Tag = newRec.Fields;
            fieldsNode.ImageIndex = 4;
            fieldsNode.SelectedImageIndex = 4;

            TreeNode notLoaded = new TreeNode(Localizer.GetString("strNotLoaded", Helpers.strNotLoaded), 9, 9);
            notLoaded.Tag = strNotLoadedTag;
            fieldsNode.Nodes.Add(notLoaded);

            fieldsNode.Expand();
            viewsListNode.Expand();
        }
    }

    // Handle the Add Procedure Item event
    private void TSMenuItemAddProcedure_Click(object sender, EventArgs e)
    {
        BaseSyntaxProvider aSyntaxProvider = dummy.SQLContext.SyntaxProvider;

        bool bIsSupportDatabases = false;
        if (aSyntaxProvider != null)
            bIsSupportDatabases = dummy.SQLContext.SyntaxProvider.IsSupportDatabases();

        bool bIsSupportSchemas = aSyntaxProvider != null && dummy.SQLContext.SyntaxProvider.IsSupportSchemas();

        TreeNode databaseNode = GetNodeDatabasesRoot(treeView1.SelectedNode);
        TreeNode schemaNode = GetNodeSchemaRoot(treeView1.SelectedNode);

        TreeNode topNode = null;
        if (bIsSupportDatabases && bIsSupportSchemas)
        {
            topNode = schemaNode;
        }
        else if (bIsSupportSchemas && !bIsSupportDatabases)
        {
            topNode = schemaNode;
        }
        else if (!bIsSupportSchemas && bIsSupportDatabases)
        {
            topNode = databaseNode;
        }
        else
        {
            topNode = treeView1.Nodes[0];
        }

        if (topNode != null)
        {
            MetadataProcedure newRec = new MetadataProcedure(dummy, dummy.SQLContext);
            if (bIsSupportDatabases)
                newRec.DatabaseStr = databaseNode.Text;
            if (bIsSupportSchemas)
                newRec.SchemaStr = schemaNode.Text;
            
            newRec.NameStr = Localizer.GetString("strNewProcedure", Helpers.strNewProcedure);
            dummy.Add(newRec);

            TreeNode newNode = topNode.Nodes.Add(newRec.NameStrNotQuoted);
            newNode.Tag = newRec;
            newNode.ImageIndex = newNode.SelectedImageIndex = 2;
            treeView1.SelectedNode = newNode;
        }
    }

    // Handle the Add Synonym Item event
    private void TSMenuItemAddSynonym_Click(object sender, EventArgs e)
    {
        BaseSyntaxProvider aSyntaxProvider = dummy.SQLContext.SyntaxProvider;

        bool bIsSupportDatabases = false;
        if (aSyntaxProvider != null)
            bIsSupportDatabases = dummy.SQLContext.SyntaxProvider.IsSupportDatabases();

        bool bIsSupportSchemas = aSyntaxProvider != null && dummy.SQLContext.SyntaxProvider.IsSupportSchemas();

        TreeNode databaseNode = GetNodeDatabasesRoot(treeView1.SelectedNode);
        TreeNode schemaNode = GetNodeSchemaRoot(treeView1.SelectedNode);

        TreeNode topNode = null;
        if (bIsSupportDatabases && bIsSupportSchemas)
        {
            topNode = schemaNode;
        }
        else if (bIsSupportSchemas && !bIsSupportDatabases)
        {
            topNode = schemaNode;
        }
        else if (!bIsSupportSchemas && bIsSupportDatabases)
        {
            topNode = databaseNode;
        }
        else
        {
            topNode = treeView1.Nodes[0];
        }

        if (topNode != null)
        {
            MetadataSynonym newRec = new MetadataSynonym(dummy, dummy.SQLContext);
            if (bIsSupportDatabases)
                newRec.DatabaseStr = databaseNode.Text;
            if (bIsSupportSchemas)
                newRec.SchemaStr = schemaNode.Text;
            
            newRec.NameStr = Localizer.GetString("strNewSynonym", Helpers.strNewSynonym);
            dummy.Add(newRec);

            TreeNode SynonymsListNode = topNode.Nodes.Add(newRec.NameStrNotQuoted);
            SynonymsListNode.Tag = newRec;
            SynonymsListNode.ImageIndex = SynonymsListNode.SelectedImageIndex = 8;
            treeView1.SelectedNode = SynonymsListNode;

            TreeNode fieldsNode = SynonymsListNode.Nodes.Add(Localizer.GetString("strFields", Helpers.strFields));
            fieldsNode.Tag = newRec.Fields;
            fieldsNode.ImageIndex = 4;
            fieldsNode.SelectedImageIndex = 4;

            TreeNode notLoaded = new TreeNode(Localizer.GetString("strNotLoaded", Helpers.strNotLoaded), 9, 9);
            notLoaded.Tag = strNotLoadedTag;
            fieldsNode.Nodes.Add(notLoaded);

            fieldsNode.Expand();
            SynonymsListNode.Expand();
        }
    }

    // Handle the Add Field Item event
    private void TSMenuItemAddField_Click(object sender, EventArgs e)
    {
        TreeNode topNode = GetNodeFieldsRoot(treeView1.SelectedNode);
        if (topNode == null)
            return;

        MetadataFieldList fieldsList = (MetadataFieldList)topNode.Tag;
        MetadataField aField = fieldsList.AddField(Localizer.GetString("strNewField", Helpers.strNewField));
        fieldsList.Loaded = true;
        // The placeholder, when present, is always the first child, so it is removed by index once
        // a real field exists.
        if (topNode.Nodes.Count != 0 && (GetNodeType(topNode.Nodes[0]) == NodeKind.NotLoadedFields))
            topNode.Nodes.RemoveAt(0);
        TreeNode newNode = topNode.Nodes.Add(aField.NameStrNotQuoted);
        newNode.Tag = aField;
        newNode.ImageIndex = newNode.SelectedImageIndex = 7;
        treeView1.SelectedNode = newNode;
    }

    // Handle the Add Relation Item event
    private void TSMenuItemAddRelation_Click(object sender, EventArgs e)
    {
        TreeNode topNode = GetNodeRelationsRoot(treeView1.SelectedNode);
        if (topNode == null)
        {
            TreeNode parentNode = GetTopLevelNode(treeView1.SelectedNode);
            if (parentNode != null)
            {
                topNode = parentNode.Nodes.Add(Localizer.GetString("strRelations", Helpers.strRelations));
                topNode.Tag = ((MetadataObject)parentNode.Tag).Relations;
                topNode.ImageIndex = 10;
                topNode.SelectedImageIndex = 10;
            }
        }

        if (topNode != null)
        {
            MetadataRelationList relationsList = (MetadataRelationList)topNode.Tag;
            MetadataRelation aRelation = relationsList.Add();
            TreeNode newNode = topNode.Nodes.Add(Localizer.GetString("strNewForeignKey", Helpers.strNewForeignKey));
            newNode.Tag = aRelation;
            newNode.ImageIndex = newNode.SelectedImageIndex = 7;
            treeView1.SelectedNode = newNode;
        }
    }

    // Handle the Add Virtual Table Item event
    private void TSMenuItemAddVirtualTable_Click(object sender, EventArgs e)
    {
        BaseSyntaxProvider aSyntaxProvider = dummy.SQLContext.SyntaxProvider;

        bool bIsSupportDatabases = false;
        if (aSyntaxProvider != null)
            bIsSupportDatabases = dummy.SQLContext.SyntaxProvider.IsSupportDatabases();

        bool bIsSupportSchemas = aSyntaxProvider != null && dummy.SQLContext.SyntaxProvider.IsSupportSchemas();

        TreeNode databaseNode = GetNodeDatabasesRoot(treeView1.SelectedNode);
        TreeNode schemaNode = GetNodeSchemaRoot(treeView1.SelectedNode);

        TreeNode topNode = null;
        if (bIsSupportDatabases && bIsSupportSchemas)
        {
            topNode = schemaNode;
        }
        else if (bIsSupportSchemas && !bIsSupportDatabases)
        {
            topNode = schemaNode;
        }
        else if (!bIsSupportSchemas && bIsSupportDatabases)
        {
            topNode = databaseNode;
        }
        else
        {
            topNode = treeView1.Nodes[0];
        }

        if (topNode != null)
        {
            MetadataTable newRec = new MetadataTable(dummy, dummy.SQLContext);
            if (bIsSupportDatabases)
                newRec.DatabaseStr = databaseNode.Text;

            if (schemaNode != null)
            {
                if (bIsSupportSchemas)
                    newRec.SchemaStr = schemaNode.Text;
            }

            // The expression is assigned before the node is created, so the image 12 picked here
            // matches what AddMetadataObjectNode chooses after a rebuild.
            newRec.NameStr = Localizer.GetString("strNewVirtualObject", Helpers.strNewVirtualObject);
            newRec.Expression = dummy.SQLContext.SyntaxProvider.GetSimpleEmptyFromSubquery();
            dummy.Add(newRec);

            TreeNode tablesListNode = topNode.Nodes.Add(newRec.NameStrNotQuoted);
            tablesListNode.Tag = newRec;
            tablesListNode.ImageIndex = tablesListNode.SelectedImageIndex = 12;
            treeView1.SelectedNode = tablesListNode;

            TreeNode fieldsNode = tablesListNode.Nodes.Add(Localizer.GetString("strFields", Helpers.strFields));
            fieldsNode.Tag = newRec.Fields;
            fieldsNode.ImageIndex = 4;
            fieldsNode.SelectedImageIndex = 4;

            TreeNode notLoaded = new TreeNode(Localizer.GetString("strNotLoaded", Helpers.strNotLoaded), 9, 9);
            notLoaded.Tag = strNotLoadedTag;
            fieldsNode.Nodes.Add(notLoaded);

            fieldsNode.Expand();
            tablesListNode.Expand();
        }
    }

    // Handle the Add Virtual field Item event
    private void TSMenuItemAddVirtualField_Click(object sender, EventArgs e)
    {
        TreeNode topNode = GetNodeFieldsRoot(treeView1.SelectedNode);
        if (topNode == null)
            return;

        MetadataFieldList fieldsList = (MetadataFieldList)topNode.Tag;
        MetadataField aField = fieldsList.AddField(Localizer.GetString("strNewVirtualField", Helpers.strNewVirtualField));
        aField.Expression = "1";
        fieldsList.Loaded = true;
        if (topNode.Nodes.Count != 0 && (GetNodeType(topNode.Nodes[0]) == NodeKind.NotLoadedFields))
            topNode.Nodes.RemoveAt(0);
        TreeNode newNode = topNode.Nodes.Add(aField.NameStrNotQuoted);
        newNode.Tag = aField;
        newNode.ImageIndex = newNode.SelectedImageIndex = 13;
        treeView1.SelectedNode = newNode;
    }

    /// <summary>
    /// Handles the Insert key by choosing an add command from the selected node's kind. On the
    /// root: a database when databases are supported, else a schema when schemas are, else a table.
    /// On a database: a schema or a table. Inside an object: a field, virtual field or relation.
    /// </summary>
    private void AddRecord()
    {
        BaseSyntaxProvider aSyntaxProvider = dummy.SQLContext.SyntaxProvider;

        bool bIsSupportDatabases = false;
        if (aSyntaxProvider != null)
            bIsSupportDatabases = dummy.SQLContext.SyntaxProvider.IsSupportDatabases();

        bool bIsSupportSchemas = aSyntaxProvider != null && dummy.SQLContext.SyntaxProvider.IsSupportSchemas();

        if (aSyntaxProvider == null)
            return;

        NodeKind nodeType = GetNodeType(treeView1.SelectedNode);
        switch (nodeType)
        {
            case NodeKind.Main:
                if (bIsSupportDatabases)
                    TSMenuItemAddDatabase_Click(this, EventArgs.Empty);
                else
                    if (bIsSupportSchemas) 
                        TSMenuItemAddSchema_Click(this, EventArgs.Empty);
                else
                    TSMenuItemAddTable_Click(this, EventArgs.Empty);
                break;
            case NodeKind.Database:
                if (bIsSupportSchemas)
                    TSMenuItemAddSchema_Click(this, EventArgs.Empty);
                else
                    TSMenuItemAddTable_Click(this, EventArgs.Empty);
                break;
            case NodeKind.Schema:
            case NodeKind.Object:
            case NodeKind.VirtualObject:
                TSMenuItemAddTable_Click(this, EventArgs.Empty);
                break;
            case NodeKind.Fields:
            case NodeKind.Field:
            case NodeKind.NotLoadedFields:
                if (GetNodeType(GetTopLevelNode(treeView1.SelectedNode)) != NodeKind.VirtualObject)
                    TSMenuItemAddField_Click(this, EventArgs.Empty);
                else
                    TSMenuItemAddVirtualField_Click(this, EventArgs.Empty);
                break;
            case NodeKind.Relations:
            case NodeKind.Relation:
                TSMenuItemAddRelation_Click(this, EventArgs.Empty);
                break;
            case NodeKind.VirtualField:
                TSMenuItemAddVirtualField_Click(this, EventArgs.Empty);
                break;
        }
    }

    /// <summary>
    /// Lazily loads fields when an object node is expanded and its field list is not yet loaded;
    /// other nodes and actions other than Expand pass through.
    /// </summary>
    private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
    {
        if (e.Action != TreeViewAction.Expand)
            return;

        if (!(e.Node.Tag is MetadataObject) ||
            ((MetadataObject)e.Node.Tag).Fields.Loaded)
            return;
        
        using (CursorKeeper aKeeper = new CursorKeeper(Cursors.WaitCursor))
        {
            TreeNode aFieldsRoot = GetNodeFieldsRoot(e.Node);
            if (aFieldsRoot != null)
                RefreshFields(aFieldsRoot);
        }
    }

    // Handle the Refresh Metadata button
    private void tsbMDRefreshMetadata_Click(object sender, EventArgs e)
    {
        // Walks the tree with NextVisibleNode from the root and expands database and schema
        // branches as it goes, so their objects become visible and are reached in the same pass.
        // The fields of each object are reloaded along the way.
        using (CursorKeeper aKeeper = new CursorKeeper(Cursors.WaitCursor))
        {
            pbMain.Visible = true;
            lblMainProgress.Visible = true;
            pbMain.Maximum = dummy.Count;
            pbMain.Value = 0;
            // DoEvents lets the progress bar and label paint before the long reload loop blocks
            // the UI thread.
            Application.DoEvents();

            try
            {
                TreeNode databaseNode = treeView1.Nodes[0];

                databaseNode.Expand();
                while (databaseNode != null)
                {
                    if ((databaseNode.Tag is string) && ((string)databaseNode.Tag == strDatabaseTag || (string)databaseNode.Tag == strSchemaTag))
                    {
                        if (!databaseNode.IsExpanded)
                            databaseNode.Expand();
                    }
                    else
                        if (databaseNode.Tag is MetadataObject)
                    {
                        pbMain.PerformStep();
                        // Reload the fields of this table/view
                        TreeNode fieldsNode = GetNodeFieldsRoot(databaseNode);
                        if (fieldsNode != null)
                            RefreshFields(fieldsNode);
                    }
                    // Field nodes expanded by RefreshFields are visited too, but their Tags match
                    // neither branch, so they are just passed over.
                    databaseNode = databaseNode.NextVisibleNode;
                }
            }
            finally
            {
                pbMain.Visible = false;
                lblMainProgress.Visible = false;
                Application.DoEvents();
            }
        }

        treeView1.Nodes[0].EnsureVisible();
        ShowInfo("Metadata structure refreshed");
    }

    /// <summary>
    /// Shows a status message that a one-shot 3000 ms timer hides again; each call starts its own
    /// timer.
    /// </summary>
    private void ShowInfo(String aMessage)
    {
        lblMain.Text = aMessage;
        lblMain.Visible = true;

        Timer aTimer = new Timer
        {
            Interval = 3000
        };
        aTimer.Tick += infoTimer_Tick;
        aTimer.Start();
    }

    private void infoTimer_Tick(object sender, EventArgs e)
    {
        // The timer stops, unhooks and disposes itself, so it fires only once.
        lblMain.Visible = false;
        ((Timer)sender).Stop();
        ((Timer)sender).Tick -= infoTimer_Tick;
        ((Timer)sender).Dispose();
    }

    // Handle key down events on the Search Name textbox
    private void tbName_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.F3)
        {
            FindNextName(e.Shift);
            treeView1.Select();
        }
    }

    /// <summary>
    /// Case-insensitive search for the trimmed name box text, moving through visible nodes from the
    /// selection. The starting node is not tested, since the loop moves before it compares.
    /// Expanding each node on the way makes the whole tree searchable and triggers lazy field
    /// loading. When nothing matches, the selection is cleared and a beep sounds.
    /// </summary>
    private void FindNextName(bool aIsBackward)
    {
        string searchString = tbName.Text.ToLower().Trim();
        if (searchString.Length == 0)
            return;

        TreeNode treeNode = treeView1.SelectedNode;
        if (treeNode == null)
        {
            // Without a selection a forward search starts at the root; a backward search first
            // descends through LastNode to the deepest last node, expanding as it goes.
            treeNode = treeView1.Nodes[0];
            if (aIsBackward)
            {
                do
                {
                    treeNode.Expand();
                    if (treeNode.LastNode != null)
                        treeNode = treeNode.LastNode;
                } while (treeNode.LastNode != null);
            }
        }

        // find next node from current to last
        do
        {
            treeNode.Expand();
            treeNode = aIsBackward ? treeNode.PrevVisibleNode : treeNode.NextVisibleNode;
        } while (treeNode != null && !treeNode.Text.ToLower().Contains(searchString));

        treeView1.SelectedNode = treeNode;

        // beep the sound if node was not found.
        if (treeNode == null)
            SystemSounds.Beep.Play();
    }

    // Handle the Click event on the OK button
    private void btnOK_Click(object sender, EventArgs e)
    {
        // The context is assigned back before the container. btnOK has DialogResult OK, so the
        // form closes once this handler returns.
        srcMetadata.SQLContext.Assign(dummyContext);
        srcMetadata.Assign(dummy);
    }

    // Handle the Click event on the Load button
    private void tsbMDLoad_Click(object sender, EventArgs e)
    {
        // The load dialog works directly on the dummy container. Afterwards the combo is matched
        // to the resulting provider, with an auto-detecting provider resolved to the one it
        // detected.
        using (MetadataContainerLoadForm aLoadForm = new MetadataContainerLoadForm(dummy, false))
        {
            MetadataContainerLoadForm aMetadataSelectForm = aLoadForm;
            aMetadataSelectForm.MetadataFilter = MetadataFilter;

            aMetadataSelectForm.ShowDialog();

            BaseSyntaxProvider aSyntaxProvider = dummy.SQLContext.SyntaxProvider;
            if (aSyntaxProvider is AutoSyntaxProvider)
                aSyntaxProvider = ((AutoSyntaxProvider)aSyntaxProvider).DetectedSyntaxProvider;
            if (aSyntaxProvider != null)
            {
                for (int i = 0; i < comboBox1.Items.Count; i++)
                {
                    BaseSyntaxProvider aCurSyntaxProvider = (BaseSyntaxProvider)comboBox1.Items[i];
                    // The handlers are attached by now, so a change of index here runs
                    // comboBox1_SelectedIndexChanged, which puts the combo's instance into the
                    // dummy context.
                    if (aCurSyntaxProvider.GetType() == aSyntaxProvider.GetType())
                        this.comboBox1.SelectedIndex = i;
                }
            }
        }

        // The tree is rebuilt however the load dialog was closed.
        FillMetadataStructure();
    }

    // Handle the Click event on the Save button
    private void tsbMDSave_Click(object sender, EventArgs e)
    {
        using (SaveFileDialog saveDlg = new SaveFileDialog())
        {
            SaveFileDialog aSaveDialog = saveDlg;
            aSaveDialog.Filter = "Metadata Files (*.mdxml)|*.mdxml|All Files (*.*)|*.*";

            if (saveDlg.ShowDialog() == DialogResult.OK)
            {
                // When a metadata provider is available, the first object with unloaded fields
                // triggers a single question; answering yes runs the full refresh before saving.
                if (dummyContext.MetadataProvider != null)
                {
                    foreach (MetadataObject aMetadataObject in dummy)
                    {
                        if (!aMetadataObject.Fields.Loaded)
                        {
                            if (MessageBox.Show("Some of the metadata structure objects were not loaded. Would you like to load field information now?", "Objects not loaded", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                tsbMDRefreshMetadata_Click(this, EventArgs.Empty);
                            break;
                        }
                    }
                }

                try
                {
                    // OfflineMode is on only for the save and is reset in finally, even when
                    // writing the file fails.
                    dummy.OfflineMode = true;
                    dummy.SaveToXMLFile(saveDlg.FileName);
                }
                finally
                {
                    dummy.OfflineMode = false;
                }

                ShowInfo("Exported");
            }
        }
    }

    // Handle the Click event on the Import button
    private void tsbMDImport_Click(object sender, EventArgs e)
    {
        using (OpenFileDialog saveDlg = new OpenFileDialog())
        {
            OpenFileDialog aOpenFileDialog = saveDlg;
            aOpenFileDialog.Filter = "Metadata Files (*.mdxml)|*.mdxml|All Files (*.*)|*.*";

            DialogResult ret = saveDlg.ShowDialog();
            if (ret == DialogResult.OK)
            {
                // The file is loaded into the dummy container, and the tree is rebuilt to match.
                dummy.LoadFromXMLFile(saveDlg.FileName);
                FillMetadataStructure();
                ShowInfo("Imported");
            }
        }
    }

    // Draw the node caption followed by its alternate name
    private void treeView1_DrawNode(object sender, DrawTreeNodeEventArgs e)
    {
        var tag = e.Node.Tag;
        if (tag is MetadataObject || tag is MetadataField)
        {
            // calculate size of the node caption
            var boundsLast = e.Bounds;
            Rectangle bounds;
            var FullestWidthSize = Size.Empty;
            string NameStr;
            string AltName;
            if (tag is MetadataObject)
            {
                var metadataObject = (MetadataObject)tag;
                NameStr = metadataObject.NameStrNotQuoted;
                AltName = metadataObject.AltName;
            }
            else
            {
                var metadataField = (MetadataField)tag;
                NameStr = metadataField.NameStrNotQuoted;
                AltName = metadataField.AltName;
            }

            Size strTextSize = TextRenderer.MeasureText(e.Graphics, NameStr, treeView1.Font);
            if (AltName.Length > 0)
            {
                FullestWidthSize = TextRenderer.MeasureText(e.Graphics, AltName, treeView1.Font);
            }

            bounds = boundsLast;
            if (FullestWidthSize.Width > 0)
            {
                // The fill rectangle is widened by name width + 5 + alternate width. For a name 40
                // px wide and an alternate name 30 px wide, the bounds grow by 75 px.
                bounds.Width += (strTextSize.Width + 5 + FullestWidthSize.Width);
            }

            // draw the background fill
            var bkColor = (e.State & TreeNodeStates.Selected) != TreeNodeStates.Selected ? treeView1.BackColor : SystemColors.Highlight;
            var foreColorSel = (e.State & TreeNodeStates.Selected) != TreeNodeStates.Selected ? treeView1.ForeColor : SystemColors.HighlightText;
            Color foreColorAlt = Color.LightBlue;
            using (Brush sb = new SolidBrush(bkColor))
                e.Graphics.FillRectangle(sb, bounds);

            // draw the text
            TextRenderer.DrawText(e.Graphics, NameStr, treeView1.Font, bounds, foreColorSel, TextFormatFlags.Default);

            if (AltName.Length > 0)
            {
                Rectangle altBounds = new Rectangle(bounds.Left + strTextSize.Width + 5, bounds.Y, FullestWidthSize.Width, bounds.Height);
                TextRenderer.DrawText(e.Graphics, AltName, treeView1.Font, altBounds, foreColorAlt, TextFormatFlags.Default);
            }
            
            // draw focus rectangle
            if ((e.State & TreeNodeStates.Focused) != 0)
                ControlPaint.DrawFocusRectangle(e.Graphics, bounds);

            e.DrawDefault = false;
        }
        else
            e.DrawDefault = true;
    }

    // Update the combobox when the user changes the selection
    private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The selected instance becomes the dummy context's provider, which Application_Idle then
        // reads to enable commands.
        dummy.SQLContext.SyntaxProvider = (BaseSyntaxProvider)comboBox1.SelectedItem;
        treeView1.Select();
    }

    // Handle the BeforeLabelEdit event 
    // Allows editing of databases, schemas, objects and fields only
    private void treeView1_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
    {
        // Only database, schema, object and field nodes, virtual ones included, can be renamed;
        // lists, relations, the root and the placeholder have their edits cancelled.
        NodeKind aNodeType = GetNodeType(e.Node);
        switch (aNodeType)
        {
            case NodeKind.Database:
            case NodeKind.Schema:
            case NodeKind.Object:
            case NodeKind.VirtualObject:
            case NodeKind.Field:
            case NodeKind.VirtualField:
                break;
            default:
                e.CancelEdit = true;
                break;
        }
    }

    // Handle the AfterLabelEdit event
    private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
    {
        // A null label means the edit was cancelled or left unchanged, so nothing is written.
        if (e.Label == null)
        {
            e.CancelEdit = true;
            return;
        }

        NodeKind aNodeType = GetNodeType(e.Node);
        using (CursorKeeper aKeeper = new CursorKeeper(Cursors.WaitCursor))
        {
            switch (aNodeType)
            {
                // Renaming a database writes the new name into every object below it, including
                // objects under its schema nodes, since the database is not stored anywhere else.
                case NodeKind.Database:
                    foreach (TreeNode node in e.Node.Nodes)
                    {
                        if (node.Tag is string)
                        {
                            foreach (TreeNode childNode in node.Nodes)
                                ((MetadataObject)childNode.Tag).DatabaseStr = e.Label;
                        }
                        else
                            ((MetadataObject)node.Tag).DatabaseStr = e.Label;
                    }
                    break;
                case NodeKind.Schema:
                    foreach (TreeNode node in e.Node.Nodes)
                        ((MetadataObject)node.Tag).SchemaStr = e.Label;
                    break;
                case NodeKind.Object:
                case NodeKind.VirtualObject:
                    ((MetadataObject)e.Node.Tag).NameStr = e.Label;
                    break;
                case NodeKind.Field:
                case NodeKind.VirtualField:
                    ((MetadataField)e.Node.Tag).NameStr = e.Label;
                    break;
                default:
                    break;
            }
            // The page refresh is posted with BeginInvoke so that it runs after the tree has
            // applied the new label, and the frame shows the updated name.
            BeginInvoke(new System.Windows.Forms.MethodInvoker(RefreshPropertiesPage));
        }
    }

    // Show a query builder that works with the edited metadata
    private void btnPreview_Click(object sender, EventArgs e)
    {
        // Shows a modal query builder assigned from the dummy context and container, so the edited
        // metadata can be tried without touching the source. The builder is disposed when the form
        // closes, and the form when the using block ends.
        using (Form previewForm = new Form())
        {
            QueryBuilder queryBuilder;

            previewForm.ShowIcon = false;
            previewForm.ShowInTaskbar = false;
            previewForm.MinimizeBox = false;
            previewForm.Width = 800;
            previewForm.Height = 600;
            previewForm.StartPosition = FormStartPosition.CenterScreen;

            queryBuilder = new QueryBuilder();
            queryBuilder.Dock = DockStyle.Fill;
            queryBuilder.MetadataTreeOptions.TreeWidth = 250;
            queryBuilder.CriteriaListOptions.CriteriaListVisible = false;
            queryBuilder.QueryStructureTreeOptions.TreeVisible = false;
            queryBuilder.SQLContext.Assign(dummyContext);
            queryBuilder.MetadataContainer.Assign(dummy);

            previewForm.Controls.Add(queryBuilder);
            previewForm.FormClosed += ((object s, FormClosedEventArgs args) => queryBuilder.Dispose());

            previewForm.ShowDialog();
        }
    }

    /// <summary>
    /// Designer layout. Settings other code depends on include OwnerDrawText and LabelEdit on
    /// treeView1, used by treeView1_DrawNode and the label edit handlers; filter items that check
    /// on click and start checked, so everything is shown at first; DialogResult OK and Cancel on
    /// the buttons, which close the form; and the progress bar and status labels starting hidden.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MetadataEditorForm));
        this.btnOK = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.toolStripMain = new System.Windows.Forms.ToolStrip();
        this.tsbMDLoad = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.tsbMDSave = new System.Windows.Forms.ToolStripButton();
        this.tsbMDImport = new System.Windows.Forms.ToolStripButton();
        this.comboBox1 = new System.Windows.Forms.ToolStripComboBox();
        this.tslSyntaxProvider = new System.Windows.Forms.ToolStripLabel();
        this.treeView1 = new System.Windows.Forms.TreeView();
        this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.imageList1 = new System.Windows.Forms.ImageList(this.components);
        this.splitContainer1 = new System.Windows.Forms.SplitContainer();
        this.panelTree = new System.Windows.Forms.Panel();
        this.panelTreeView = new System.Windows.Forms.Panel();
        this.panelTreeToolbar = new System.Windows.Forms.Panel();
        this.toolStripTree = new System.Windows.Forms.ToolStrip();
        this.tsbMDRefreshMetadata = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.tsddbAdd = new System.Windows.Forms.ToolStripDropDownButton();
        this.TSMenuItemAddDatabase = new System.Windows.Forms.ToolStripMenuItem();
        this.TSMenuItemAddSchema = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.TSMenuItemAddTable = new System.Windows.Forms.ToolStripMenuItem();
        this.TSMenuItemAddView = new System.Windows.Forms.ToolStripMenuItem();
        this.TSMenuItemAddProcedure = new System.Windows.Forms.ToolStripMenuItem();
        this.TSMenuItemAddSynonym = new System.Windows.Forms.ToolStripMenuItem();
        this.TSMenuItemAddVirtualTable = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
        this.TSMenuItemAddField = new System.Windows.Forms.ToolStripMenuItem();
        this.TSMenuItemAddRelation = new System.Windows.Forms.ToolStripMenuItem();
        this.TSMenuItemAddVirtualField = new System.Windows.Forms.ToolStripMenuItem();
        this.tsbDelete = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.tsddbFilter = new System.Windows.Forms.ToolStripDropDownButton();
        this.cbShowData = new System.Windows.Forms.ToolStripMenuItem();
        this.cbShowSystem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
        this.cbShowTables = new System.Windows.Forms.ToolStripMenuItem();
        this.cbShowViews = new System.Windows.Forms.ToolStripMenuItem();
        this.cbShowFunctions = new System.Windows.Forms.ToolStripMenuItem();
        this.cbShowSynonyms = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
        this.tslName = new System.Windows.Forms.ToolStripLabel();
        this.tbName = new System.Windows.Forms.ToolStripTextBox();
        this.panelProperties = new System.Windows.Forms.Panel();
        this.panel8 = new System.Windows.Forms.Panel();
        this.panelHeader = new System.Windows.Forms.Panel();
        this.lblHeader = new System.Windows.Forms.Label();
        this.pbMain = new System.Windows.Forms.ProgressBar();
        this.lblMainProgress = new System.Windows.Forms.Label();
        this.lblMain = new System.Windows.Forms.Label();
        this.btnPreview = new System.Windows.Forms.Button();
        this.toolStripMain.SuspendLayout();
        this.splitContainer1.Panel1.SuspendLayout();
        this.splitContainer1.Panel2.SuspendLayout();
        this.splitContainer1.SuspendLayout();
        this.panelTree.SuspendLayout();
        this.panelTreeView.SuspendLayout();
        this.panelTreeToolbar.SuspendLayout();
        this.toolStripTree.SuspendLayout();
        this.panelProperties.SuspendLayout();
        this.panelHeader.SuspendLayout();
        this.SuspendLayout();
        // 
        // btnOK
        // 
        this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnOK.Location = new System.Drawing.Point(547, 497);
        this.btnOK.Name = StringResolver.Decode("", 63673);
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.TabIndex = 4;
        this.btnOK.Text = StringResolver.Decode("", 57958);
        this.btnOK.UseVisualStyleBackColor = true;
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(628, 497);
        this.btnCancel.Name = StringResolver.Decode("", 57471);
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 5;
        this.btnCancel.Text = StringResolver.Decode("", 63669);
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // toolStripMain
        // 
        this.toolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.tsbMDLoad,
        this.toolStripSeparator1,
        this.tsbMDSave,
        this.tsbMDImport,
        this.comboBox1,
        this.tslSyntaxProvider});
        this.toolStripMain.Location = new System.Drawing.Point(0, 0);
        this.toolStripMain.Name = StringResolver.Decode("", 60980);
        this.toolStripMain.Padding = new System.Windows.Forms.Padding(3, 0, 1, 0);
        this.toolStripMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        this.toolStripMain.Size = new System.Drawing.Size(707, 25);
        this.toolStripMain.TabIndex = 6;
        this.toolStripMain.Text = StringResolver.Decode("", 60980);
        // 
        // tsbMDLoad
        // 
        this.tsbMDLoad.Image = Resources.MSL_MTI_LOAD;
        this.tsbMDLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbMDLoad.Name = StringResolver.Decode("", 58480);
        this.tsbMDLoad.Size = new System.Drawing.Size(116, 22);
        this.tsbMDLoad.Text = StringResolver.Decode("", 60702);
        this.tsbMDLoad.ToolTipText = StringResolver.Decode("", 61853);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = StringResolver.Decode("", 61273);
        this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
        // 
        // tsbMDSave
        // 
        this.tsbMDSave.Image = Resources.MSL_MTI_SAVE;
        this.tsbMDSave.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbMDSave.Name = StringResolver.Decode("", 62763);
        this.tsbMDSave.Size = new System.Drawing.Size(101, 22);
        this.tsbMDSave.Text = StringResolver.Decode("", 62263);
        this.tsbMDSave.ToolTipText = StringResolver.Decode("", 61061);
        // 
        // tsbMDImport
        // 
        this.tsbMDImport.Image = Resources.MSL_MTI_IMPORT;
        this.tsbMDImport.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbMDImport.Name = StringResolver.Decode("", 62449);
        this.tsbMDImport.Size = new System.Drawing.Size(119, 22);
        this.tsbMDImport.Text = StringResolver.Decode("", 62788);
        this.tsbMDImport.ToolTipText = StringResolver.Decode("", 62821);
        // 
        // comboBox1
        // 
        this.comboBox1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox1.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
        this.comboBox1.Name = StringResolver.Decode("", 62210);
        this.comboBox1.Size = new System.Drawing.Size(180, 25);
        // 
        // tslSyntaxProvider
        // 
        this.tslSyntaxProvider.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.tslSyntaxProvider.Font = new System.Drawing.Font(StringResolver.Decode("", 61753), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.tslSyntaxProvider.Name = StringResolver.Decode("", 63112);
        this.tslSyntaxProvider.Size = new System.Drawing.Size(98, 22);
        this.tslSyntaxProvider.Text = StringResolver.Decode("", 57895);
        // 
        // treeView1
        // 
        this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
        this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.treeView1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
        this.treeView1.HideSelection = false;
        this.treeView1.ImageIndex = 0;
        this.treeView1.ImageList = this.imageList1;
        this.treeView1.LabelEdit = true;
        this.treeView1.Location = new System.Drawing.Point(0, 0);
        this.treeView1.Name = StringResolver.Decode("", 59031);
        this.treeView1.SelectedImageIndex = 0;
        this.treeView1.Size = new System.Drawing.Size(306, 432);
        this.treeView1.TabIndex = 0;
        // 
        // contextMenuStrip1
        // 
        this.contextMenuStrip1.Name = StringResolver.Decode("", 61139);
        this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
        // 
        // imageList1
        // 
        this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
        this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
        // 
        // splitContainer1
        // 
        this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        this.splitContainer1.Location = new System.Drawing.Point(4, 28);
        this.splitContainer1.Name = StringResolver.Decode("", 61691);
        // 
        // splitContainer1.Panel1
        // 
        this.splitContainer1.Panel1.Controls.Add(this.panelTree);
        // 
        // splitContainer1.Panel2
        // 
        this.splitContainer1.Panel2.Controls.Add(this.panelProperties);
        this.splitContainer1.Size = new System.Drawing.Size(699, 463);
        this.splitContainer1.SplitterDistance = 310;
        this.splitContainer1.TabIndex = 8;
        // 
        // panelTree
        // 
        this.panelTree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panelTree.Controls.Add(this.panelTreeView);
        this.panelTree.Controls.Add(this.panelTreeToolbar);
        this.panelTree.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelTree.Location = new System.Drawing.Point(0, 0);
        this.panelTree.Name = StringResolver.Decode("", 62607);
        this.panelTree.Size = new System.Drawing.Size(310, 463);
        this.panelTree.TabIndex = 0;
        // 
        // panelTreeView
        // 
        this.panelTreeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panelTreeView.Controls.Add(this.treeView1);
        this.panelTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelTreeView.Location = new System.Drawing.Point(0, 27);
        this.panelTreeView.Name = StringResolver.Decode("", 59094);
        this.panelTreeView.Size = new System.Drawing.Size(308, 434);
        this.panelTreeView.TabIndex = 1;
        // 
        // panelTreeToolbar
        // 
        this.panelTreeToolbar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panelTreeToolbar.Controls.Add(this.toolStripTree);
        this.panelTreeToolbar.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelTreeToolbar.Location = new System.Drawing.Point(0, 0);
        this.panelTreeToolbar.Name = StringResolver.Decode("", 59352);
        this.panelTreeToolbar.Size = new System.Drawing.Size(308, 27);
        this.panelTreeToolbar.TabIndex = 0;
        // 
        // toolStripTree
        // 
        this.toolStripTree.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStripTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.tsbMDRefreshMetadata,
        this.toolStripSeparator2,
        this.tsddbAdd,
        this.tsbDelete,
        this.toolStripSeparator3,
        this.tsddbFilter,
        this.toolStripSeparator7,
        this.tslName,
        this.tbName});
        this.toolStripTree.Location = new System.Drawing.Point(0, 0);
        this.toolStripTree.Name = StringResolver.Decode("", 63161);
        this.toolStripTree.Padding = new System.Windows.Forms.Padding(3, 0, 1, 0);
        this.toolStripTree.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        this.toolStripTree.Size = new System.Drawing.Size(306, 25);
        this.toolStripTree.TabIndex = 0;
        this.toolStripTree.Text = StringResolver.Decode("", 63161);
        // 
        // tsbMDRefreshMetadata
        // 
        this.tsbMDRefreshMetadata.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tsbMDRefreshMetadata.Image = Resources.MSL_MTI_REFRESH;
        this.tsbMDRefreshMetadata.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbMDRefreshMetadata.Name = StringResolver.Decode("", 61986);
        this.tsbMDRefreshMetadata.Size = new System.Drawing.Size(23, 22);
        this.tsbMDRefreshMetadata.Text = StringResolver.Decode("", 62162);
        this.tsbMDRefreshMetadata.ToolTipText = StringResolver.Decode("", 62881);
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = StringResolver.Decode("", 57764);
        this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
        // 
        // tsddbAdd
        // 
        this.tsddbAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tsddbAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.TSMenuItemAddDatabase,
        this.TSMenuItemAddSchema,
        this.toolStripSeparator4,
        this.TSMenuItemAddTable,
        this.TSMenuItemAddView,
        this.TSMenuItemAddProcedure,
        this.TSMenuItemAddSynonym,
        this.TSMenuItemAddVirtualTable,
        this.toolStripSeparator5,
        this.TSMenuItemAddField,
        this.TSMenuItemAddRelation,
        this.TSMenuItemAddVirtualField});
        this.tsddbAdd.Image = Resources.MSL_MTI_ADD;
        this.tsddbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsddbAdd.Name = StringResolver.Decode("", 59239);
        this.tsddbAdd.Size = new System.Drawing.Size(29, 22);
        this.tsddbAdd.Text = StringResolver.Decode("", 59561);
        this.tsddbAdd.ToolTipText = StringResolver.Decode("", 63070);
        // 
        // TSMenuItemAddDatabase
        // 
        this.TSMenuItemAddDatabase.Image = Resources.MSL_MTI_DATABASE;
        this.TSMenuItemAddDatabase.Name = StringResolver.Decode("", 60435);
        this.TSMenuItemAddDatabase.Size = new System.Drawing.Size(153, 22);
        this.TSMenuItemAddDatabase.Text = StringResolver.Decode("", 57417);
        // 
        // TSMenuItemAddSchema
        // 
        this.TSMenuItemAddSchema.Image = Resources.MSL_MTI_SCHEMA;
        this.TSMenuItemAddSchema.Name = StringResolver.Decode("", 57994);
        this.TSMenuItemAddSchema.Size = new System.Drawing.Size(153, 22);
        this.TSMenuItemAddSchema.Text = StringResolver.Decode("", 59170);
        // 
        // toolStripSeparator4
        // 
        this.toolStripSeparator4.Name = StringResolver.Decode("", 63344);
        this.toolStripSeparator4.Size = new System.Drawing.Size(150, 6);
        // 
        // TSMenuItemAddTable
        // 
        this.TSMenuItemAddTable.Image = Resources.MSL_MTI_TABLES_2;
        this.TSMenuItemAddTable.Name = StringResolver.Decode("", 60983);
        this.TSMenuItemAddTable.Size = new System.Drawing.Size(153, 22);
        this.TSMenuItemAddTable.Text = StringResolver.Decode("", 60266);
        // 
        // TSMenuItemAddView
        // 
        this.TSMenuItemAddView.Image = Resources.MSL_MTI_VIEWS_2;
        this.TSMenuItemAddView.Name = StringResolver.Decode("", 60203);
        this.TSMenuItemAddView.Size = new System.Drawing.Size(153, 22);
        this.TSMenuItemAddView.Text = StringResolver.Decode("", 61452);
        // 
        // TSMenuItemAddProcedure
        // 
        this.TSMenuItemAddProcedure.Image = Resources.MSL_MTI_FUNCTIONS_2;
        this.TSMenuItemAddProcedure.Name = StringResolver.Decode("", 59238);
        this.TSMenuItemAddProcedure.Size = new System.Drawing.Size(153, 22);
        this.TSMenuItemAddProcedure.Text = StringResolver.Decode("", 58726);
        // 
        // TSMenuItemAddSynonym
        // 
        this.TSMenuItemAddSynonym.Image = Resources.MSL_MTI_SYNONYM_2;
        this.TSMenuItemAddSynonym.Name = StringResolver.Decode("", 60881);
        this.TSMenuItemAddSynonym.Size = new System.Drawing.Size(153, 22);
        this.TSMenuItemAddSynonym.Text = StringResolver.Decode("", 57459);
        // 
        // TSMenuItemAddVirtualTable
        // 
        this.TSMenuItemAddVirtualTable.Font = new System.Drawing.Font(StringResolver.Decode("", 61201), 9F, System.Drawing.FontStyle.Italic);
        this.TSMenuItemAddVirtualTable.Image = Resources.MSL_MTI_VTABLES_2;
        this.TSMenuItemAddVirtualTable.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.TSMenuItemAddVirtualTable.Name = StringResolver.Decode("", 63703);
        this.TSMenuItemAddVirtualTable.Size = new System.Drawing.Size(153, 22);
        this.TSMenuItemAddVirtualTable.Text = StringResolver.Decode("", 61048);
        // 
        // toolStripSeparator5
        // 
        this.toolStripSeparator5.Name = StringResolver.Decode("", 60092);
        this.toolStripSeparator5.Size = new System.Drawing.Size(150, 6);
        // 
        // TSMenuItemAddField
        // 
        this.TSMenuItemAddField.Image = Resources.MSL_MTI_FIELD;
        this.TSMenuItemAddField.Name = StringResolver.Decode("", 62984);
        this.TSMenuItemAddField.Size = new System.Drawing.Size(153, 22);
        this.TSMenuItemAddField.Text = StringResolver.Decode("", 58993);
        // 
        // TSMenuItemAddRelation
        // 
        this.TSMenuItemAddRelation.Image = Resources.MSL_MTI_RELATION;
        this.TSMenuItemAddRelation.Name = StringResolver.Decode("", 58504);
        this.TSMenuItemAddRelation.Size = new System.Drawing.Size(153, 22);
        this.TSMenuItemAddRelation.Text = StringResolver.Decode("", 62460);
        // 
        // TSMenuItemAddVirtualField
        // 
        this.TSMenuItemAddVirtualField.Font = new System.Drawing.Font(StringResolver.Decode("", 61201), 9F, System.Drawing.FontStyle.Italic);
        this.TSMenuItemAddVirtualField.Image = Resources.MSL_MTI_VFIELDS;
        this.TSMenuItemAddVirtualField.Name = StringResolver.Decode("", 60529);
        this.TSMenuItemAddVirtualField.Size = new System.Drawing.Size(153, 22);
        this.TSMenuItemAddVirtualField.Text = StringResolver.Decode("", 60952);
        // 
        // tsbDelete
        // 
        this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tsbDelete.Image = Resources.MSL_MTI_DELETE_2;
        this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbDelete.Name = StringResolver.Decode("", 62020);
        this.tsbDelete.Size = new System.Drawing.Size(23, 22);
        this.tsbDelete.Text = StringResolver.Decode("", 61161);
        // 
        // toolStripSeparator3
        // 
        this.toolStripSeparator3.Name = StringResolver.Decode("", 59711);
        this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
        // 
        // tsddbFilter
        // 
        this.tsddbFilter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.cbShowData,
        this.cbShowSystem,
        this.toolStripSeparator6,
        this.cbShowTables,
        this.cbShowViews,
        this.cbShowFunctions,
        this.cbShowSynonyms});
        this.tsddbFilter.Image = Resources.MSL_MTI_FILTER;
        this.tsddbFilter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsddbFilter.Name = StringResolver.Decode("", 63099);
        this.tsddbFilter.Size = new System.Drawing.Size(57, 22);
        this.tsddbFilter.Text = StringResolver.Decode("", 59325);
        this.tsddbFilter.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
        this.tsddbFilter.ToolTipText = StringResolver.Decode("", 58540);
        // 
        // cbShowData
        // 
        this.cbShowData.Checked = true;
        this.cbShowData.CheckOnClick = true;
        this.cbShowData.CheckState = System.Windows.Forms.CheckState.Checked;
        this.cbShowData.Name = StringResolver.Decode("", 59228);
        this.cbShowData.Size = new System.Drawing.Size(184, 22);
        this.cbShowData.Text = StringResolver.Decode("", 58851);
        // 
        // cbShowSystem
        // 
        this.cbShowSystem.Checked = true;
        this.cbShowSystem.CheckOnClick = true;
        this.cbShowSystem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.cbShowSystem.Name = StringResolver.Decode("", 61842);
        this.cbShowSystem.Size = new System.Drawing.Size(184, 22);
        this.cbShowSystem.Text = StringResolver.Decode("", 58059);
        // 
        // toolStripSeparator6
        // 
        this.toolStripSeparator6.Name = StringResolver.Decode("", 58806);
        this.toolStripSeparator6.Size = new System.Drawing.Size(181, 6);
        // 
        // cbShowTables
        // 
        this.cbShowTables.Checked = true;
        this.cbShowTables.CheckOnClick = true;
        this.cbShowTables.CheckState = System.Windows.Forms.CheckState.Checked;
        this.cbShowTables.Name = StringResolver.Decode("", 59636);
        this.cbShowTables.Size = new System.Drawing.Size(184, 22);
        this.cbShowTables.Text = StringResolver.Decode("", 61946);
        // 
        // cbShowViews
        // 
        this.cbShowViews.Checked = true;
        this.cbShowViews.CheckOnClick = true;
        this.cbShowViews.CheckState = System.Windows.Forms.CheckState.Checked;
        this.cbShowViews.Name = StringResolver.Decode("", 59672);
        this.cbShowViews.Size = new System.Drawing.Size(184, 22);
        this.cbShowViews.Text = StringResolver.Decode("", 61612);
        // 
        // cbShowFunctions
        // 
        this.cbShowFunctions.Checked = true;
        this.cbShowFunctions.CheckOnClick = true;
        this.cbShowFunctions.CheckState = System.Windows.Forms.CheckState.Checked;
        this.cbShowFunctions.Name = StringResolver.Decode("", 61460);
        this.cbShowFunctions.Size = new System.Drawing.Size(184, 22);
        this.cbShowFunctions.Text = StringResolver.Decode("", 58810);
        // 
        // cbShowSynonyms
        // 
        this.cbShowSynonyms.Checked = true;
        this.cbShowSynonyms.CheckOnClick = true;
        this.cbShowSynonyms.CheckState = System.Windows.Forms.CheckState.Checked;
        this.cbShowSynonyms.Name = StringResolver.Decode("", 59866);
        this.cbShowSynonyms.Size = new System.Drawing.Size(184, 22);
        this.cbShowSynonyms.Text = StringResolver.Decode("", 59961);
        // 
        // toolStripSeparator7
        // 
        this.toolStripSeparator7.Name = StringResolver.Decode("", 58101);
        this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
        // 
        // tslName
        // 
        this.tslName.Name = StringResolver.Decode("", 59859);
        this.tslName.Size = new System.Drawing.Size(42, 22);
        this.tslName.Text = StringResolver.Decode("", 61730);
        // 
        // tbName
        // 
        this.tbName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.tbName.Name = StringResolver.Decode("", 60757);
        this.tbName.Size = new System.Drawing.Size(80, 25);
        this.tbName.ToolTipText = StringResolver.Decode("", 58915);
        // 
        // panelProperties
        // 
        this.panelProperties.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panelProperties.Controls.Add(this.panel8);
        this.panelProperties.Controls.Add(this.panelHeader);
        this.panelProperties.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelProperties.Location = new System.Drawing.Point(0, 0);
        this.panelProperties.Name = StringResolver.Decode("", 62692);
        this.panelProperties.Size = new System.Drawing.Size(385, 463);
        this.panelProperties.TabIndex = 0;
        // 
        // panel8
        // 
        this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel8.Location = new System.Drawing.Point(0, 27);
        this.panel8.Name = StringResolver.Decode("", 63680);
        this.panel8.Size = new System.Drawing.Size(383, 434);
        this.panel8.TabIndex = 0;
        // 
        // panelHeader
        // 
        this.panelHeader.BackColor = System.Drawing.Color.LightSteelBlue;
        this.panelHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panelHeader.Controls.Add(this.lblHeader);
        this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelHeader.Location = new System.Drawing.Point(0, 0);
        this.panelHeader.Name = StringResolver.Decode("", 61219);
        this.panelHeader.Size = new System.Drawing.Size(383, 27);
        this.panelHeader.TabIndex = 1;
        // 
        // lblHeader
        // 
        this.lblHeader.BackColor = System.Drawing.Color.Silver;
        this.lblHeader.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblHeader.Font = new System.Drawing.Font(StringResolver.Decode("", 61753), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lblHeader.ForeColor = System.Drawing.Color.Transparent;
        this.lblHeader.Location = new System.Drawing.Point(0, 0);
        this.lblHeader.Name = StringResolver.Decode("", 61731);
        this.lblHeader.Size = new System.Drawing.Size(381, 25);
        this.lblHeader.TabIndex = 0;
        this.lblHeader.Text = StringResolver.Decode("", 59456);
        this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // pbMain
        // 
        this.pbMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.pbMain.Location = new System.Drawing.Point(6, 498);
        this.pbMain.Name = StringResolver.Decode("", 59237);
        this.pbMain.Size = new System.Drawing.Size(150, 21);
        this.pbMain.TabIndex = 9;
        this.pbMain.Visible = false;
        // 
        // lblMainProgress
        // 
        this.lblMainProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.lblMainProgress.AutoSize = true;
        this.lblMainProgress.Location = new System.Drawing.Point(162, 502);
        this.lblMainProgress.Name = StringResolver.Decode("", 62920);
        this.lblMainProgress.Size = new System.Drawing.Size(81, 13);
        this.lblMainProgress.TabIndex = 10;
        this.lblMainProgress.Text = StringResolver.Decode("", 61231);
        this.lblMainProgress.Visible = false;
        // 
        // lblMain
        // 
        this.lblMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.lblMain.AutoSize = true;
        this.lblMain.Location = new System.Drawing.Point(3, 502);
        this.lblMain.Name = StringResolver.Decode("", 63003);
        this.lblMain.Size = new System.Drawing.Size(82, 13);
        this.lblMain.TabIndex = 11;
        this.lblMain.Text = StringResolver.Decode("", 60522);
        this.lblMain.Visible = false;
        // 
        // btnPreview
        // 
        this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnPreview.Font = new System.Drawing.Font(StringResolver.Decode("", 61753), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.btnPreview.Location = new System.Drawing.Point(436, 497);
        this.btnPreview.Name = StringResolver.Decode("", 62774);
        this.btnPreview.Size = new System.Drawing.Size(95, 23);
        this.btnPreview.TabIndex = 12;
        this.btnPreview.Text = StringResolver.Decode("", 59461);
        this.btnPreview.UseVisualStyleBackColor = true;
        // 
        // MetadataEditorForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(707, 528);
        this.Controls.Add(this.btnPreview);
        this.Controls.Add(this.lblMain);
        this.Controls.Add(this.lblMainProgress);
        this.Controls.Add(this.pbMain);
        this.Controls.Add(this.splitContainer1);
        this.Controls.Add(this.toolStripMain);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.btnCancel);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResolver.Decode("", 62157))));
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(400, 400);
        this.Name = StringResolver.Decode("", 60576);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringResolver.Decode("", 61713);
        this.toolStripMain.ResumeLayout(false);
        this.toolStripMain.PerformLayout();
        this.splitContainer1.Panel1.ResumeLayout(false);
        this.splitContainer1.Panel2.ResumeLayout(false);
        this.splitContainer1.ResumeLayout(false);
        this.panelTree.ResumeLayout(false);
        this.panelTreeView.ResumeLayout(false);
        this.panelTreeToolbar.ResumeLayout(false);
        this.panelTreeToolbar.PerformLayout();
        this.toolStripTree.ResumeLayout(false);
        this.toolStripTree.PerformLayout();
        this.panelProperties.ResumeLayout(false);
        this.panelHeader.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
