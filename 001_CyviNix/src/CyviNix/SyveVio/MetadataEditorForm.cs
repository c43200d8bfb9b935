/*
 * Shows a dialog that edits a private working copy of a metadata container and its SQL context as
 * a tree of databases, schemas, objects, fields and foreign keys. The caller's container is
 * written only when OK is clicked. LoadMetadataTree rebuilds the whole tree from the copy through
 * LoadObject, LoadField and LoadRelations. Each node's Tag holds either the model object it shows
 * or one of three marker strings for database, schema and not-yet-loaded-field nodes. GetNodeKind
 * classifies a node from that Tag, and the Idle handler, context menu, Insert key and Add/Delete
 * commands all act on that kind. Add, delete and rename patch the model and tree in place, while
 * filters, XML import and server loading rebuild the tree, and UpdatePropsWindow swaps the
 * properties frame on the right for the selected node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Media;
using System.Text;
using System.Windows.Forms;
using CyviNix.SyveVio.Helpers;
using CyviNix.SyveVio.Properties;
using CyviNix.SyveVio.QueryTransformer.AST;
using CyviNix.SyveVio.View;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Summary description for MetadataEditorForm.
	/// </summary>
	[ToolboxItem(false)]
	internal class MetadataEditorForm : Form
	{
		#region Private members

		/// <summary>
		/// The caller's container; only btnOK_Click writes to it, by assigning the working copy
		/// back into it.
		/// </summary>
		private readonly MetadataContainer _originalMetadataContainer;
		/// <summary>
		/// Working copy that every edit in this form targets; it is built around _sqlContext in the
		/// constructor, and the two refer to each other.
		/// </summary>
		private readonly MetadataContainer _metadataContainer;
		/// <summary>
		/// Working copy of the caller's SQL context, shared with _metadataContainer and assigned
		/// back to the caller on OK.
		/// </summary>
		private readonly BaseSQLContext _sqlContext;

		#endregion

		#region  Windows.Forms Designer Generated Code 

		/// <summary>
		/// Owns contextMenu and imageList, which the designer code creates with it; Dispose
		/// disposes it.
		/// </summary>
		private IContainer components;
		private Button btnOK;
		private Button btnCancel;
		private ToolStrip toolStrip1;
		private ToolStripButton tsbLoadFromServer;
		private TreeView tree;
		private SplitContainer splitContainer1;
		private Panel panel1;
		private Panel panel2;
		private ToolStrip toolStrip2;
		private ToolStripButton tsbDelete;
		private ToolStripButton tsbImportFromXml;
		private ToolStripButton tsbExportToXml;
		private Panel panel3;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator2;
		private Panel pnlProperties;
		private Panel panel5;
		private Label lblHeader;
		private Panel panel6;
		private ToolStripDropDownButton tsddbAdd;
		private ToolStripMenuItem miAddDatabase;
		private ToolStripMenuItem miAddSchema;
		private ToolStripSeparator toolStripMenuItem3;
		private ToolStripMenuItem miAddTable;
		private ToolStripMenuItem miAddView;
		private ToolStripMenuItem miAddProcedure;
		private ToolStripMenuItem miAddSynonym;
		private ToolStripSeparator toolStripMenuItem4;
		private ToolStripMenuItem miAddForeignKey;
		private ImageList imageList;
		private ToolStripDropDownButton tsddFilter;
		private ToolStripMenuItem miShowUserObjects;
		private ToolStripMenuItem miShowSystemObjects;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem miShowTables;
		private ToolStripMenuItem miShowViews;
		private ToolStripMenuItem miShowProcedures;
		private ToolStripMenuItem miShowSynonyms;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripLabel tslSearch;
		private ToolStripTextBox tstbSearch;
		private ContextMenuStrip contextMenu;
		private ToolStripMenuItem miAddField;
		private ToolStripButton tsbLoadFields;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripComboBox tscbSyntaxProvider;
		private ToolStripLabel tslSyntaxProvider;
		private ProgressBar progressBar1;
		private Label lblProgress;
		private Label lblStatus;
		private ToolStripMenuItem miAddVirtualObject;
		private ToolStripMenuItem miAddVirtualField;
		private Button btnPreview;

		public MetadataEditorForm(MetadataContainer metadataContainer, bool standalone)
		{
			_originalMetadataContainer = metadataContainer;

			// The context is assigned before the container is built so the new container can be
			// created around it, and the context is pointed back at the new container before
			// Assign fills it from the caller's container.
			_sqlContext = new BaseSQLContext(null /*components*/);
			_sqlContext.Assign(metadataContainer.SQLContext);

			_metadataContainer = new MetadataContainer(null, _sqlContext);
			_sqlContext.MetadataContainer = _metadataContainer;
			_metadataContainer.Assign(metadataContainer);

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The order of these additions fixes the image indices used across the form: 0 table,
			// 1 view, 2 procedure, 3 root folder, 4 field list, 5 database, 6 schema, 7 field, 8
			// synonym, 9 not-loaded placeholder, 10 relation list, 11 relation, 12 virtual object,
			// 13 virtual field; inserting one shifts every later index.
			imageList.Images.Add(Resources.table2);
			imageList.Images.Add(Resources.view);
			imageList.Images.Add(Resources.procedure);
			imageList.Images.Add(Resources.folder);
			imageList.Images.Add(Resources.fields);
			imageList.Images.Add(Resources.database);
			imageList.Images.Add(Resources.schema);
			imageList.Images.Add(Resources.field);
			imageList.Images.Add(Resources.synonym);
			imageList.Images.Add(Resources.unknown);
			imageList.Images.Add(Resources.relations);
			imageList.Images.Add(Resources.relation);
			imageList.Images.Add(Resources.mo_virtual);
			imageList.Images.Add(Resources.field_virtual);

			Localizer.LocalizeForm(this);

			// Syntax providers
			if (metadataContainer.SQLContext.SyntaxProvider != null)
				tscbSyntaxProvider.Enabled = false;

			// One instance of each registered provider type is created for the combo, and the
			// chosen item itself becomes the context's provider when the user changes the
			// selection.
			for (var i = 0; i < Helpers.Helpers.SyntaxProviderList.Count; i++)
			{
				var provider = (BaseSyntaxProvider)Activator.CreateInstance(Helpers.Helpers.SyntaxProviderList[i]);
				tscbSyntaxProvider.Items.Add(provider);
			}

			// Matching is by exact runtime type, so the combo shows the caller's provider without
			// replacing it; SelectedIndex is set before the change handler is attached, so this
			// does not fire it.
			var curProvider = metadataContainer.SQLContext.SyntaxProvider;
			if (curProvider != null)
			{
				for (var i = 0; i < tscbSyntaxProvider.Items.Count; i++)
				{
					var provider = (BaseSyntaxProvider)tscbSyntaxProvider.Items[i];
					if (provider.GetType() == curProvider.GetType())
						tscbSyntaxProvider.SelectedIndex = i;
				}
			}


			// Standalone mode makes the dialog behave as a top-level window and shows the Preview
			// button; a missing provider is set on the caller's context, after the working copy
			// has already been taken.
			if (standalone)
			{
				StartPosition = FormStartPosition.CenterScreen;
				ShowInTaskbar = true;
				ShowIcon = true;
				MinimizeBox = true;
			    btnPreview.Visible = true;
				if (metadataContainer.SQLContext.SyntaxProvider == null)
					metadataContainer.SQLContext.SyntaxProvider = new UniversalSyntaxProvider();
			}
			
			// The tree and properties panel are filled before any handler is attached, so the
			// selection changes made while loading reach no handler.
			LoadMetadataTree();
			UpdatePropsWindow();
			tree.Select();

			tscbSyntaxProvider.SelectedIndexChanged += tscbSyntaxProvider_SelectedIndexChanged;
			btnOK.Click += btnOK_Click;
			btnPreview.Click += btnPreview_Click;
			tsbLoadFromServer.Click += tsbLoadFromServer_Click;
			tsbExportToXml.Click += tsbExportToXml_Click;
			tsbImportFromXml.Click += tsbImportFromXml_Click;
			tsbLoadFields.Click += tsbLoadFields_Click;
			tsbDelete.Click += tsbDelete_Click;
			tstbSearch.KeyDown += tstbSearch_KeyDown;
			tree.BeforeLabelEdit += tree_BeforeLabelEdit;
			tree.AfterLabelEdit += tree_AfterLabelEdit;
			tree.BeforeExpand += tree_BeforeExpand;
			tree.DrawNode += tree_DrawNode;
			tree.AfterSelect += tree_AfterSelect;
			tree.KeyDown += tree_KeyDown;
			tree.MouseClick += tree_MouseClick;

			contextMenu.Opening += contextMenu_Opening;

			miAddDatabase.Click += miAddDatabase_Click;
			miAddSchema.Click += miAddSchema_Click;
			miAddTable.Click += miAddTable_Click;
			miAddView.Click += miAddView_Click;
			miAddProcedure.Click += miAddProcedure_Click;
		    miAddSynonym.Click += miAddSynonym_Click;
			miAddField.Click += miAddField_Click;
			miAddForeignKey.Click += miAddForeignKey_Click;

			miShowUserObjects.Click += FilterMenuItems_Click;
			miShowSystemObjects.Click += FilterMenuItems_Click;
			miShowTables.Click += FilterMenuItems_Click;
			miShowViews.Click += FilterMenuItems_Click;
			miShowProcedures.Click += FilterMenuItems_Click;
		    miShowSynonyms.Click += FilterMenuItems_Click;

			pnlProperties.Paint += pnlProperties_Paint;

			miAddVirtualObject.Click += miAddVirtualObject_Click;
			miAddVirtualField.Click += miAddVirtualField_Click;
			
			// Application.Idle is a static event, so the form stays referenced from it until
			// Dispose detaches the handler; the handler recomputes every toolbar and menu enable
			// state.
			Application.Idle += Application_Idle;
		}

		/// <summary>
		/// Detaches every handler the constructor attached, including the static Idle one, before
		/// the designer components are disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Application.Idle -= Application_Idle;

			tscbSyntaxProvider.SelectedIndexChanged -= tscbSyntaxProvider_SelectedIndexChanged;
			btnOK.Click -= btnOK_Click;
			btnPreview.Click -= btnPreview_Click;
			tsbLoadFromServer.Click -= tsbLoadFromServer_Click;
			tsbExportToXml.Click -= tsbExportToXml_Click;
			tsbImportFromXml.Click -= tsbImportFromXml_Click;
			tsbLoadFields.Click -= tsbLoadFields_Click;
			tsbDelete.Click -= tsbDelete_Click;
			tstbSearch.KeyDown -= tstbSearch_KeyDown;
			tree.BeforeLabelEdit -= tree_BeforeLabelEdit;
			tree.AfterLabelEdit -= tree_AfterLabelEdit;
			tree.BeforeExpand -= tree_BeforeExpand;
			tree.DrawNode -= tree_DrawNode;
			tree.AfterSelect -= tree_AfterSelect;
			tree.KeyDown -= tree_KeyDown;
			tree.MouseClick -= tree_MouseClick;
			contextMenu.Opening -= contextMenu_Opening;

			miAddDatabase.Click -= miAddDatabase_Click;
			miAddSchema.Click -= miAddSchema_Click;
			miAddTable.Click -= miAddTable_Click;
			miAddView.Click -= miAddView_Click;
			miAddProcedure.Click -= miAddProcedure_Click;
		    miAddSynonym.Click -= miAddSynonym_Click;
			miAddField.Click -= miAddField_Click;
			miAddForeignKey.Click -= miAddForeignKey_Click;

			miShowUserObjects.Click -= FilterMenuItems_Click;
			miShowSystemObjects.Click -= FilterMenuItems_Click;
			miShowTables.Click -= FilterMenuItems_Click;
			miShowViews.Click -= FilterMenuItems_Click;
			miShowProcedures.Click -= FilterMenuItems_Click;
		    miShowSynonyms.Click -= FilterMenuItems_Click;

			pnlProperties.Paint -= pnlProperties_Paint;

			miAddVirtualObject.Click -= miAddVirtualObject_Click;
			miAddVirtualField.Click -= miAddVirtualField_Click;

			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout code; it creates and places the controls but attaches no event handlers,
		/// which the constructor does afterwards.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			var resources = new ComponentResourceManager(typeof(MetadataEditorForm));
			btnOK = new Button();
			btnCancel = new Button();
			toolStrip1 = new ToolStrip();
			tsbLoadFromServer = new ToolStripButton();
			toolStripSeparator2 = new ToolStripSeparator();
			tsbExportToXml = new ToolStripButton();
			tsbImportFromXml = new ToolStripButton();
			tscbSyntaxProvider = new ToolStripComboBox();
			tslSyntaxProvider = new ToolStripLabel();
			tree = new TreeView();
			contextMenu = new ContextMenuStrip(components);
			imageList = new ImageList(components);
			splitContainer1 = new SplitContainer();
			panel1 = new Panel();
			panel6 = new Panel();
			panel2 = new Panel();
			toolStrip2 = new ToolStrip();
			tsbLoadFields = new ToolStripButton();
			toolStripSeparator5 = new ToolStripSeparator();
			tsddbAdd = new ToolStripDropDownButton();
			miAddDatabase = new ToolStripMenuItem();
			miAddSchema = new ToolStripMenuItem();
			toolStripMenuItem3 = new ToolStripSeparator();
			miAddTable = new ToolStripMenuItem();
			miAddView = new ToolStripMenuItem();
			miAddProcedure = new ToolStripMenuItem();
			miAddSynonym = new ToolStripMenuItem();
			miAddVirtualObject = new ToolStripMenuItem();
			toolStripMenuItem4 = new ToolStripSeparator();
			miAddField = new ToolStripMenuItem();
			miAddForeignKey = new ToolStripMenuItem();
			miAddVirtualField = new ToolStripMenuItem();
			tsbDelete = new ToolStripButton();
			toolStripSeparator1 = new ToolStripSeparator();
			tsddFilter = new ToolStripDropDownButton();
			miShowUserObjects = new ToolStripMenuItem();
			miShowSystemObjects = new ToolStripMenuItem();
			toolStripSeparator4 = new ToolStripSeparator();
			miShowTables = new ToolStripMenuItem();
			miShowViews = new ToolStripMenuItem();
			miShowProcedures = new ToolStripMenuItem();
			miShowSynonyms = new ToolStripMenuItem();
			toolStripSeparator3 = new ToolStripSeparator();
			tslSearch = new ToolStripLabel();
			tstbSearch = new ToolStripTextBox();
			panel3 = new Panel();
			pnlProperties = new Panel();
			panel5 = new Panel();
			lblHeader = new Label();
			progressBar1 = new ProgressBar();
			lblProgress = new Label();
			lblStatus = new Label();
			btnPreview = new Button();
			toolStrip1.SuspendLayout();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			panel1.SuspendLayout();
			panel6.SuspendLayout();
			panel2.SuspendLayout();
			toolStrip2.SuspendLayout();
			panel3.SuspendLayout();
			panel5.SuspendLayout();
			SuspendLayout();
			// 
			// btnOK
			// 
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new Point(547, 497);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(75, 23);
			btnOK.TabIndex = 4;
			btnOK.Text = "OK";
			btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(628, 497);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 5;
			btnCancel.Text = "Cancel";
			btnCancel.UseVisualStyleBackColor = true;
			// 
			// toolStrip1
			// 
			toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
			toolStrip1.Items.AddRange(new ToolStripItem[] { tsbLoadFromServer, toolStripSeparator2, tsbExportToXml, tsbImportFromXml, tscbSyntaxProvider, tslSyntaxProvider });
			toolStrip1.Location = new Point(0, 0);
			toolStrip1.Name = "toolStrip1";
			toolStrip1.Padding = new Padding(3, 0, 1, 0);
			toolStrip1.RenderMode = ToolStripRenderMode.System;
			toolStrip1.Size = new Size(707, 25);
			toolStrip1.TabIndex = 6;
			toolStrip1.Text = "toolStrip1";
			// 
			// tsbLoadFromServer
			// 
			tsbLoadFromServer.Image = Resources.database_go;
			tsbLoadFromServer.ImageTransparentColor = Color.Magenta;
			tsbLoadFromServer.Name = "tsbLoadFromServer";
			tsbLoadFromServer.Size = new Size(116, 22);
			tsbLoadFromServer.Text = "Load from server";
			tsbLoadFromServer.ToolTipText = "Load metadata from server";
			// 
			// toolStripSeparator2
			// 
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new Size(6, 25);
			// 
			// tsbExportToXml
			// 
			tsbExportToXml.Image = Resources.script_code;
			tsbExportToXml.ImageTransparentColor = Color.Magenta;
			tsbExportToXml.Name = "tsbExportToXml";
			tsbExportToXml.Size = new Size(101, 22);
			tsbExportToXml.Text = "Export to XML";
			tsbExportToXml.ToolTipText = "Export metadata to XML file";
			// 
			// tsbImportFromXml
			// 
			tsbImportFromXml.Image = Resources.script_code_red;
			tsbImportFromXml.ImageTransparentColor = Color.Magenta;
			tsbImportFromXml.Name = "tsbImportFromXml";
			tsbImportFromXml.Size = new Size(119, 22);
			tsbImportFromXml.Text = "Import from XML";
			tsbImportFromXml.ToolTipText = "Import metadata from XML file";
			// 
			// tscbSyntaxProvider
			// 
			tscbSyntaxProvider.Alignment = ToolStripItemAlignment.Right;
			tscbSyntaxProvider.DropDownStyle = ComboBoxStyle.DropDownList;
			tscbSyntaxProvider.Margin = new Padding(1, 0, 3, 0);
			tscbSyntaxProvider.Name = "tscbSyntaxProvider";
			tscbSyntaxProvider.Size = new Size(180, 25);
			// 
			// tslSyntaxProvider
			// 
			tslSyntaxProvider.Alignment = ToolStripItemAlignment.Right;
			tslSyntaxProvider.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
			tslSyntaxProvider.Name = "tslSyntaxProvider";
			tslSyntaxProvider.Size = new Size(98, 22);
			tslSyntaxProvider.Text = "Syntax Provider";
			// 
			// tree
			// 
			tree.BorderStyle = BorderStyle.None;
			tree.ContextMenuStrip = contextMenu;
			tree.Dock = DockStyle.Fill;
			tree.DrawMode = TreeViewDrawMode.OwnerDrawText;
			tree.HideSelection = false;
			tree.ImageIndex = 0;
			tree.ImageList = imageList;
			tree.LabelEdit = true;
			tree.Location = new Point(0, 0);
			tree.Name = "tree";
			tree.SelectedImageIndex = 0;
			tree.Size = new Size(306, 432);
			tree.TabIndex = 0;
			// 
			// contextMenu
			// 
			contextMenu.Name = "contextMenu";
			contextMenu.Size = new Size(61, 4);
			// 
			// imageList
			// 
			imageList.ColorDepth = ColorDepth.Depth32Bit;
			imageList.ImageSize = new Size(16, 16);
			imageList.TransparentColor = Color.Magenta;
			// 
			// splitContainer1
			// 
			splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			splitContainer1.FixedPanel = FixedPanel.Panel1;
			splitContainer1.Location = new Point(4, 28);
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Panel1.Controls.Add(panel1);
			splitContainer1.Panel2.Controls.Add(panel3);
			splitContainer1.Size = new Size(699, 463);
			splitContainer1.SplitterDistance = 310;
			splitContainer1.TabIndex = 8;
			// 
			// panel1
			// 
			panel1.BorderStyle = BorderStyle.FixedSingle;
			panel1.Controls.Add(panel6);
			panel1.Controls.Add(panel2);
			panel1.Dock = DockStyle.Fill;
			panel1.Location = new Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new Size(310, 463);
			panel1.TabIndex = 0;
			// 
			// panel6
			// 
			panel6.BorderStyle = BorderStyle.FixedSingle;
			panel6.Controls.Add(tree);
			panel6.Dock = DockStyle.Fill;
			panel6.Location = new Point(0, 27);
			panel6.Name = "panel6";
			panel6.Size = new Size(308, 434);
			panel6.TabIndex = 1;
			// 
			// panel2
			// 
			panel2.BorderStyle = BorderStyle.FixedSingle;
			panel2.Controls.Add(toolStrip2);
			panel2.Dock = DockStyle.Top;
			panel2.Location = new Point(0, 0);
			panel2.Name = "panel2";
			panel2.Size = new Size(308, 27);
			panel2.TabIndex = 0;
			// 
			// toolStrip2
			// 
			toolStrip2.GripStyle = ToolStripGripStyle.Hidden;
			toolStrip2.Items.AddRange(new ToolStripItem[] { tsbLoadFields, toolStripSeparator5, tsddbAdd, tsbDelete, toolStripSeparator1, tsddFilter, toolStripSeparator3, tslSearch, tstbSearch });
			toolStrip2.Location = new Point(0, 0);
			toolStrip2.Name = "toolStrip2";
			toolStrip2.Padding = new Padding(3, 0, 1, 0);
			toolStrip2.RenderMode = ToolStripRenderMode.System;
			toolStrip2.Size = new Size(306, 25);
			toolStrip2.TabIndex = 0;
			toolStrip2.Text = "toolStrip2";
			// 
			// tsbLoadFields
			// 
			tsbLoadFields.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tsbLoadFields.Image = Resources.table_row_insert;
			tsbLoadFields.ImageTransparentColor = Color.Magenta;
			tsbLoadFields.Name = "tsbLoadFields";
			tsbLoadFields.Size = new Size(23, 22);
			tsbLoadFields.Text = "toolStripButton1";
			tsbLoadFields.ToolTipText = "Load fields for all objects";
			// 
			// toolStripSeparator5
			// 
			toolStripSeparator5.Name = "toolStripSeparator5";
			toolStripSeparator5.Size = new Size(6, 25);
			// 
			// tsddbAdd
			// 
			tsddbAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tsddbAdd.DropDownItems.AddRange(new ToolStripItem[] { miAddDatabase, miAddSchema, toolStripMenuItem3, miAddTable, miAddView, miAddProcedure, miAddSynonym, miAddVirtualObject, toolStripMenuItem4, miAddField, miAddForeignKey, miAddVirtualField });
			tsddbAdd.Image = Resources.add;
			tsddbAdd.ImageTransparentColor = Color.Magenta;
			tsddbAdd.Name = "tsddbAdd";
			tsddbAdd.Size = new Size(29, 22);
			tsddbAdd.Text = "toolStripDropDownButton1";
			tsddbAdd.ToolTipText = "Add";
			// 
			// miAddDatabase
			// 
			miAddDatabase.Image = Resources.database;
			miAddDatabase.Name = "miAddDatabase";
			miAddDatabase.Size = new Size(153, 22);
			miAddDatabase.Text = "Database";
			// 
			// miAddSchema
			// 
			miAddSchema.Image = Resources.schema;
			miAddSchema.Name = "miAddSchema";
			miAddSchema.Size = new Size(153, 22);
			miAddSchema.Text = "Schema";
			// 
			// toolStripMenuItem3
			// 
			toolStripMenuItem3.Name = "toolStripMenuItem3";
			toolStripMenuItem3.Size = new Size(150, 6);
			// 
			// miAddTable
			// 
			miAddTable.Image = Resources.table2;
			miAddTable.Name = "miAddTable";
			miAddTable.Size = new Size(153, 22);
			miAddTable.Text = "Table";
			// 
			// miAddView
			// 
			miAddView.Image = Resources.view;
			miAddView.Name = "miAddView";
			miAddView.Size = new Size(153, 22);
			miAddView.Text = "View";
			// 
			// miAddProcedure
			// 
			miAddProcedure.Image = Resources.procedure;
			miAddProcedure.Name = "miAddProcedure";
			miAddProcedure.Size = new Size(153, 22);
			miAddProcedure.Text = "Procedure";
			// 
			// miAddSynonym
			// 
			miAddSynonym.Image = Resources.synonym;
			miAddSynonym.Name = "miAddSynonym";
			miAddSynonym.Size = new Size(153, 22);
			miAddSynonym.Text = "Synonym";
			// 
			// miAddVirtualObject
			// 
			miAddVirtualObject.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
			miAddVirtualObject.Image = Resources.mo_virtual;
			miAddVirtualObject.ImageScaling = ToolStripItemImageScaling.None;
			miAddVirtualObject.Name = "miAddVirtualObject";
			miAddVirtualObject.Size = new Size(153, 22);
			miAddVirtualObject.Text = "Virtual Object";
			// 
			// toolStripMenuItem4
			// 
			toolStripMenuItem4.Name = "toolStripMenuItem4";
			toolStripMenuItem4.Size = new Size(150, 6);
			// 
			// miAddField
			// 
			miAddField.Image = Resources.field;
			miAddField.Name = "miAddField";
			miAddField.Size = new Size(153, 22);
			miAddField.Text = "Field (Column)";
			// 
			// miAddForeignKey
			// 
			miAddForeignKey.Image = Resources.relation;
			miAddForeignKey.Name = "miAddForeignKey";
			miAddForeignKey.Size = new Size(153, 22);
			miAddForeignKey.Text = "Foreign key";
			// 
			// miAddVirtualField
			// 
			miAddVirtualField.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
			miAddVirtualField.Image = Resources.field_virtual;
			miAddVirtualField.Name = "miAddVirtualField";
			miAddVirtualField.Size = new Size(153, 22);
			miAddVirtualField.Text = "Virtual Field";
			// 
			// tsbDelete
			// 
			tsbDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tsbDelete.Image = Resources.delete;
			tsbDelete.ImageTransparentColor = Color.Magenta;
			tsbDelete.Name = "tsbDelete";
			tsbDelete.Size = new Size(23, 22);
			tsbDelete.Text = "Delete";
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new Size(6, 25);
			// 
			// tsddFilter
			// 
			tsddFilter.DropDownItems.AddRange(new ToolStripItem[] { miShowUserObjects, miShowSystemObjects, toolStripSeparator4, miShowTables, miShowViews, miShowProcedures, miShowSynonyms });
			tsddFilter.Image = Resources.filter;
			tsddFilter.ImageScaling = ToolStripItemImageScaling.None;
			tsddFilter.Name = "tsddFilter";
			tsddFilter.Size = new Size(57, 22);
			tsddFilter.Text = "Filter";
			tsddFilter.TextImageRelation = TextImageRelation.TextBeforeImage;
			tsddFilter.ToolTipText = "Filter by type";
			// 
			// miShowUserObjects
			// 
			miShowUserObjects.Checked = true;
			miShowUserObjects.CheckOnClick = true;
			miShowUserObjects.CheckState = CheckState.Checked;
			miShowUserObjects.Name = "miShowUserObjects";
			miShowUserObjects.Size = new Size(184, 22);
			miShowUserObjects.Text = "Show user objects";
			// 
			// miShowSystemObjects
			// 
			miShowSystemObjects.Checked = true;
			miShowSystemObjects.CheckOnClick = true;
			miShowSystemObjects.CheckState = CheckState.Checked;
			miShowSystemObjects.Name = "miShowSystemObjects";
			miShowSystemObjects.Size = new Size(184, 22);
			miShowSystemObjects.Text = "Show system objects";
			// 
			// toolStripSeparator4
			// 
			toolStripSeparator4.Name = "toolStripSeparator4";
			toolStripSeparator4.Size = new Size(181, 6);
			// 
			// miShowTables
			// 
			miShowTables.Checked = true;
			miShowTables.CheckOnClick = true;
			miShowTables.CheckState = CheckState.Checked;
			miShowTables.Name = "miShowTables";
			miShowTables.Size = new Size(184, 22);
			miShowTables.Text = "Show tables";
			// 
			// miShowViews
			// 
			miShowViews.Checked = true;
			miShowViews.CheckOnClick = true;
			miShowViews.CheckState = CheckState.Checked;
			miShowViews.Name = "miShowViews";
			miShowViews.Size = new Size(184, 22);
			miShowViews.Text = "Show views";
			// 
			// miShowProcedures
			// 
			miShowProcedures.Checked = true;
			miShowProcedures.CheckOnClick = true;
			miShowProcedures.CheckState = CheckState.Checked;
			miShowProcedures.Name = "miShowProcedures";
			miShowProcedures.Size = new Size(184, 22);
			miShowProcedures.Text = "Show procedures";
			// 
			// miShowSynonyms
			// 
			miShowSynonyms.Checked = true;
			miShowSynonyms.CheckOnClick = true;
			miShowSynonyms.CheckState = CheckState.Checked;
			miShowSynonyms.Name = "miShowSynonyms";
			miShowSynonyms.Size = new Size(184, 22);
			miShowSynonyms.Text = "Show synonyms";
			// 
			// toolStripSeparator3
			// 
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new Size(6, 25);
			// 
			// tslSearch
			// 
			tslSearch.Name = "tslSearch";
			tslSearch.Size = new Size(42, 22);
			tslSearch.Text = "Search";
			// 
			// tstbSearch
			// 
			tstbSearch.BorderStyle = BorderStyle.FixedSingle;
			tstbSearch.Name = "tstbSearch";
			tstbSearch.Size = new Size(80, 25);
			tstbSearch.ToolTipText = "Press F3 to search forward and Shift-F3 to search backward";
			// 
			// panel3
			// 
			panel3.BorderStyle = BorderStyle.FixedSingle;
			panel3.Controls.Add(pnlProperties);
			panel3.Controls.Add(panel5);
			panel3.Dock = DockStyle.Fill;
			panel3.Location = new Point(0, 0);
			panel3.Name = "panel3";
			panel3.Size = new Size(385, 463);
			panel3.TabIndex = 0;
			// 
			// pnlProperties
			// 
			pnlProperties.BorderStyle = BorderStyle.FixedSingle;
			pnlProperties.Dock = DockStyle.Fill;
			pnlProperties.Location = new Point(0, 27);
			pnlProperties.Name = "pnlProperties";
			pnlProperties.Size = new Size(383, 434);
			pnlProperties.TabIndex = 0;
			// 
			// panel5
			// 
			panel5.BackColor = Color.LightSteelBlue;
			panel5.BorderStyle = BorderStyle.FixedSingle;
			panel5.Controls.Add(lblHeader);
			panel5.Dock = DockStyle.Top;
			panel5.Location = new Point(0, 0);
			panel5.Name = "panel5";
			panel5.Size = new Size(383, 27);
			panel5.TabIndex = 1;
			// 
			// lblHeader
			// 
			lblHeader.BackColor = Color.Silver;
			lblHeader.Dock = DockStyle.Fill;
			lblHeader.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
			lblHeader.ForeColor = Color.Transparent;
			lblHeader.Location = new Point(0, 0);
			lblHeader.Name = "lblHeader";
			lblHeader.Size = new Size(381, 25);
			lblHeader.TabIndex = 0;
			lblHeader.Text = "Properties";
			lblHeader.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// progressBar1
			// 
			progressBar1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			progressBar1.Location = new Point(6, 498);
			progressBar1.Name = "progressBar1";
			progressBar1.Size = new Size(150, 21);
			progressBar1.TabIndex = 9;
			progressBar1.Visible = false;
			// 
			// lblProgress
			// 
			lblProgress.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			lblProgress.AutoSize = true;
			lblProgress.Location = new Point(162, 502);
			lblProgress.Name = "lblProgress";
			lblProgress.Size = new Size(81, 13);
			lblProgress.TabIndex = 10;
			lblProgress.Text = "Loading fields...";
			lblProgress.Visible = false;
			// 
			// lblStatus
			// 
			lblStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			lblStatus.AutoSize = true;
			lblStatus.Location = new Point(3, 502);
			lblStatus.Name = "lblStatus";
			lblStatus.Size = new Size(82, 13);
			lblStatus.TabIndex = 11;
			lblStatus.Text = "Status message";
			lblStatus.Visible = false;
			// 
			// btnPreview
			// 
			btnPreview.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnPreview.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
			btnPreview.Location = new Point(436, 497);
			btnPreview.Name = "btnPreview";
			btnPreview.Size = new Size(95, 23);
			btnPreview.TabIndex = 12;
			btnPreview.Text = "Preview";
			btnPreview.UseVisualStyleBackColor = true;
			// 
			// MetadataEditorForm
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(707, 528);
			Controls.Add(btnPreview);
			Controls.Add(lblStatus);
			Controls.Add(lblProgress);
			Controls.Add(progressBar1);
			Controls.Add(splitContainer1);
			Controls.Add(toolStrip1);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			Icon = (Icon)resources.GetObject("$this.Icon");
			MinimizeBox = false;
			MinimumSize = new Size(400, 400);
			Name = "MetadataEditorForm";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Metadata Editor";
			toolStrip1.ResumeLayout(false);
			toolStrip1.PerformLayout();
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel2.ResumeLayout(false);
			splitContainer1.ResumeLayout(false);
			panel1.ResumeLayout(false);
			panel6.ResumeLayout(false);
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			toolStrip2.ResumeLayout(false);
			toolStrip2.PerformLayout();
			panel3.ResumeLayout(false);
			panel5.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		#region Local variables

		/// <summary>
		/// Marker tags for nodes that stand for no model object: the not-loaded placeholder under a
		/// field list, a database grouping node and a schema grouping node. They are compared with
		/// == on string values, so only their text matters.
		/// </summary>
		private static readonly string FieldsNotLoaded = "7D3F0E3A-B924-4E85-9C97-752F74E832E0";
		private static readonly string DatabaseNode = "D4A13710-D920-4E89-9541-F994AFBCF81E";
		private static readonly string SchemaNode = "E5F07C49-430E-43CE-BF46-6FB80478138B";

		#endregion

		#region Private routines

		/// <summary>
		/// Rebuilds the whole tree from the working container while keeping the selection: the
		/// selected node's model object is remembered, and the load methods reselect whichever new
		/// node carries the same object. Selections on marker-tagged nodes are not kept, and if the
		/// remembered object is filtered out no node ends up selected, because the root is chosen
		/// only when nothing was remembered.
		/// </summary>
		private void LoadMetadataTree()
		{
			tree.BeginUpdate();
			try
			{
				var prevSelectedObject = tree.SelectedNode != null ? tree.SelectedNode.Tag as MetadataBase : null;

				tree.Nodes.Clear();
				var rootNode = tree.Nodes.Add(Localizer.GetString("strMetadataContainer", Helpers.Helpers.strMetadataContainer));
				rootNode.Tag = _metadataContainer;
				rootNode.ImageIndex = 3;
				rootNode.SelectedImageIndex = 3;

				for (var i = 0; i < _metadataContainer.Count; i++)
				{
					var obj = _metadataContainer[i];
					if (obj.IsVirtualCalculatedObject())
					{
						// Virtual calculated object should not be filtered
						LoadObject(rootNode, obj, prevSelectedObject);
						continue;
					}

					// Filtering runs in two stages, first by the system flag against the
					// user/system items, then by type against the four type items. For example a
					// system view appears only when both Show system objects and Show views are
					// checked, and an object of none of the four types is never shown here.
					if (obj.System && !miShowSystemObjects.Checked ||
					    !obj.System && !miShowUserObjects.Checked)
						continue;

					if (obj is MetadataTable && miShowTables.Checked ||
					    obj is MetadataView && miShowViews.Checked ||
					    obj is MetadataProcedure && miShowProcedures.Checked ||
					    obj is MetadataSynonym && miShowSynonyms.Checked)
						LoadObject(rootNode, obj, prevSelectedObject);
				}
				rootNode.Expand();

				if (prevSelectedObject == null)
					tree.SelectedNode = rootNode;
			}
			finally
			{
				tree.EndUpdate();
			}
		}

		/// <summary>
		/// Places one object under parent, reusing or creating its database node and, where the
		/// object or provider gives one, its schema node, then adds the object node with a field
		/// list and, when it has any, a relation list. Returns the object's node.
		/// </summary>
		private TreeNode LoadObject(TreeNode parent, MetadataObject obj, MetadataBase selectedObject)
		{
			string databaseStr;
			// Objects with no database share one node labelled with the localized current-database
			// text; a DB link is appended after @, so SALES and SALES@REMOTE get separate nodes.
			if (obj.Database.Count != 0)
				databaseStr = obj.DatabaseStrNotQuoted;
			else
				databaseStr = Localizer.GetString("strMetadataTreeCurrentDatabase", Helpers.Helpers.strMetadataTreeCurrentDatabase);
			if (!string.IsNullOrEmpty(obj.DBLinkStr))
				databaseStr += "@" + obj.DBLinkStr;

			// Database nodes are found by label, so all objects with the same database text end up
			// under one node; the marker tag is reapplied each time, which changes nothing for a
			// reused node.
			var databaseNode = FindOrInsertNode(parent, databaseStr, 5, 5);
			databaseNode.Tag = DatabaseNode;
			parent = databaseNode;

			TreeNode schemaNode;
			if (!string.IsNullOrEmpty(obj.SchemaStrNotQuoted))
			{
				parent = FindOrInsertNode(parent, obj.SchemaStrNotQuoted, 6, 6);
				schemaNode = parent;
			}
			else
			{
				AstTokenIdentifier processedToken;
				// An object without a schema is grouped under the provider's default schema name
				// when the provider supports schemas and supplies one; otherwise it hangs directly
				// under the database node.
				if (_sqlContext.SyntaxProvider != null && _sqlContext.SyntaxProvider.IsSupportSchemas() &&
				    (processedToken = _sqlContext.SyntaxProvider.GetEmptySchemaName(_sqlContext)) != null)
				{
					// Empty schema name should be filled by name from syntax provider
					parent = FindOrInsertNode(parent, processedToken.Token, 6, 6);
					schemaNode = parent;
				}
				else
				{
					// Empty schema name for default database
					schemaNode = parent;
				}
			}

			// schemaNode equals databaseNode when there is no schema level; the check stops the
			// database node's tag from being overwritten with the schema marker.
			if (schemaNode != databaseNode)
				schemaNode.Tag = SchemaNode;

			// The object node is always added, never looked up, so two objects with the same name
			// show as two nodes.
			var node = parent.Nodes.Add(obj.NameStrNotQuoted);
			node.Tag = obj;
			if (obj == selectedObject)
				tree.SelectedNode = node;

			// Virtual status is tested first, so a virtual table gets the virtual icon rather than
			// the table icon.
			if (obj.IsVirtualCalculatedObject())
				node.ImageIndex = node.SelectedImageIndex = 12;
			else if (obj is MetadataTable)
				node.ImageIndex = node.SelectedImageIndex = 0;
			else if (obj is MetadataView)
				node.ImageIndex = node.SelectedImageIndex = 1;
			else if (obj is MetadataProcedure)
				node.ImageIndex = node.SelectedImageIndex = 2;
			else if (obj is MetadataSynonym)
				node.ImageIndex = node.SelectedImageIndex = 8;
			else
				node.ImageIndex = node.SelectedImageIndex = 0;

			// Stored Procedure cannot have fields
			if (!(obj is MetadataProcedure))
			{
				var fieldsNode = node.Nodes.Add(Localizer.GetString("strFields", Helpers.Helpers.strFields));
				fieldsNode.Tag = obj.Fields;
				fieldsNode.ImageIndex = 4;
				fieldsNode.SelectedImageIndex = 4;
				if (obj.Fields == selectedObject)
					tree.SelectedNode = fieldsNode;
				// An empty list that is not loaded gets a placeholder child so the node shows as
				// expandable; an empty list marked loaded stays childless.
				if (obj.Fields.Count == 0 && !obj.Fields.Loaded)
				{
					var n = new TreeNode(Localizer.GetString("strNotLoaded", Helpers.Helpers.strNotLoaded), 9, 9) { Tag = FieldsNotLoaded };
					fieldsNode.Nodes.Add(n);
				}
				else
				{
					for (var i = 0; i < obj.Fields.Count; i++)
						LoadField(fieldsNode, obj.Fields[i], selectedObject);
				}
				fieldsNode.Expand();

				// The relation list node exists only when relations exist; miAddForeignKey_Click
				// creates it on demand.
				if (obj.Relations != null && obj.Relations.Count > 0)
				{
					var relationsNode = node.Nodes.Add(Localizer.GetString("strRelations", Helpers.Helpers.strRelations));
					relationsNode.Tag = obj.Relations;
					relationsNode.ImageIndex = 10;
					relationsNode.SelectedImageIndex = 10;
					if (obj.Relations == selectedObject)
						tree.SelectedNode = relationsNode;
					for (var i = 0; i < obj.Relations.Count; i++)
						LoadRelations(relationsNode, obj.Relations[i], selectedObject);
					relationsNode.Expand();
				}
			}

			databaseNode.Expand();
			schemaNode.Expand();

			return node;
		}

		/// <summary>
		/// Scans only the direct children of where for a node whose text equals name exactly
		/// (case-sensitive) and adds one with the given images if none matches.
		/// </summary>
		private TreeNode FindOrInsertNode(TreeNode where, string name, int imageIndex, int selectedIndex)
		{
			var node = where != null ? where.FirstNode : tree.Nodes[0];
			while (node != null)
			{
				if (node.Text == name)
					return node;

				node = node.NextNode;
			}

			var ret = where.Nodes.Add(name);
			ret.ImageIndex = imageIndex;
			ret.SelectedImageIndex = selectedIndex;

			return ret;
		}

		/// <summary>
		/// The icon is 13 for virtual calculated fields and 7 otherwise; the node is selected when
		/// its field is the remembered selection.
		/// </summary>
		private TreeNode LoadField(TreeNode parent, MetadataField obj, MetadataBase selectedObject)
		{
			var node = new TreeNode(obj.NameStrNotQuoted)
			           {
			           		ImageIndex = obj.IsVirtualCalculatedField() ? 13 : 7,
			           		SelectedImageIndex = obj.IsVirtualCalculatedField() ? 13 : 7,
							Tag = obj
			           };
			parent.Nodes.Add(node);

			if (obj == selectedObject)
				tree.SelectedNode = node;

			return node;
		}

		/// <summary>
		/// The node starts with empty text because its label is computed from the relation by
		/// UpdateRelationNodeText.
		/// </summary>
		private TreeNode LoadRelations(TreeNode parent, MetadataRelation relation, MetadataBase selectedObject)
		{
			var node = parent.Nodes.Add("");
			node.Tag = relation;
			node.ImageIndex = 11;
			node.SelectedImageIndex = 11;
			UpdateRelationNodeText(node);

			if (relation == selectedObject)
				tree.SelectedNode = node;

			return node;
		}

		/// <summary>
		/// Builds the label 'key fields -&gt; child table: child fields' from the relation in the
		/// node's Tag. For keys id and code, child table orders and child fields order_id and
		/// order_code it gives '[2] id, code -&gt; orders: order_id, order_code'; a single key gets
		/// no count prefix, and an empty key or child list shows '?'. Being static, it needs only
		/// the node.
		/// </summary>
		internal static void UpdateRelationNodeText(TreeNode node)
		{
			var r = (MetadataRelation)node.Tag;
			var text = new StringBuilder();
			if (r.KeyFields.Count > 1)
				text.Append("[" + r.KeyFields.Count + "] ");
			else if (r.KeyFields.Count == 0)
				text.Append("? ");

			for (var j = 0; j < r.KeyFields.Count; j++)
			{
				var qn = r.KeyFields[j];
				text.Append(qn.QualifiedName);
				if (j < r.KeyFields.Count - 1)
					text.Append(", ");
			}
			text.Append(" -> ");
			text.Append(r.ChildTableStr);
			text.Append(": ");

			for (var j = 0; j < r.ChildFields.Count; j++)
			{
				var qn = r.ChildFields[j];
				text.Append(qn.QualifiedName);
				if (j < r.ChildFields.Count - 1)
					text.Append(", ");
			}
			if (r.ChildFields.Count == 0)
				text.Append("?");

			node.Text = text.ToString();
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// CheckOnClick has already toggled the item when Click fires, so the rebuild reads the new
		/// check state.
		/// </summary>
		private void FilterMenuItems_Click(object sender, EventArgs e)
		{
			LoadMetadataTree();
		}

		private void tree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			UpdatePropsWindow();
		}

		/// <summary>
		/// Chooses the frame class from the selected node's Tag (object, virtual object, field,
		/// virtual field, relation, database marker or schema marker) and sets the header to match.
		/// Any other tag, a null tag or no selection empties the panel, after which
		/// pnlProperties_Paint draws a placeholder message.
		/// </summary>
		private void UpdatePropsWindow()
		{
			if (tree.SelectedNode != null)
			{
				var tag = tree.SelectedNode.Tag;
				if (tag != null)
				{
					if (tag is MetadataObject)
					{
						// The old frame is taken before the new one is added; Add appends the new
						// frame at a later index, so removing the saved reference leaves only the
						// new frame.
						Control oldFrame = null;
						if (pnlProperties.Controls.Count > 0)
							oldFrame = pnlProperties.Controls[0];

						if (((MetadataObject)tag).IsVirtualCalculatedObject())
						{
							var frame = new MetadataVirtualObjectPropertiesFrame(tree.SelectedNode) { Dock = DockStyle.Fill };
							pnlProperties.Controls.Add(frame);
							if (oldFrame != null)
							{
								pnlProperties.Controls.Remove(oldFrame);
								oldFrame.Dispose();
							}
							lblHeader.Text = Localizer.GetString("strVirtualObjectProperties", Helpers.Helpers.strVirtualObjectProperties);
						}
						else
						{
							var frame = new MetadataObjectPropertiesFrame(tree.SelectedNode) { Dock = DockStyle.Fill };
							pnlProperties.Controls.Add(frame);
							if (oldFrame != null)
							{
								pnlProperties.Controls.Remove(oldFrame);
								oldFrame.Dispose();
							}
							lblHeader.Text = Localizer.GetString("strObjectProperties", Helpers.Helpers.strObjectProperties);
						}
					}
					else if (tag is MetadataField)
					{
						Control oldFrame = null;
						if (pnlProperties.Controls.Count > 0)
							oldFrame = pnlProperties.Controls[0];

						if (((MetadataField)tag).IsVirtualCalculatedField())
						{
							var frame = new MetadataVirtualFieldPropertiesFrame(tree.SelectedNode) { Dock = DockStyle.Fill };
							pnlProperties.Controls.Add(frame);
							if (oldFrame != null)
							{
								pnlProperties.Controls.Remove(oldFrame);
								oldFrame.Dispose();
							}
							lblHeader.Text = Localizer.GetString("strVirtualFieldProperties", Helpers.Helpers.strVirtualFieldProperties);
						}
						else
						{
							var frame = new MetadataFieldPropertiesFrame(tree.SelectedNode) { Dock = DockStyle.Fill };
							pnlProperties.Controls.Add(frame);
							if (oldFrame != null)
							{
								pnlProperties.Controls.Remove(oldFrame);
								oldFrame.Dispose();
							}
							lblHeader.Text = Localizer.GetString("strFieldProperties", Helpers.Helpers.strFieldProperties);
						}
					}
					else if (tag is MetadataRelation)
					{
						Control oldFrame = null;
						if (pnlProperties.Controls.Count > 0)
							oldFrame = pnlProperties.Controls[0];

						var frame = new MetadataRelationPropertiesFrame(tree.SelectedNode) { Dock = DockStyle.Fill };
						pnlProperties.Controls.Add(frame);
						if (oldFrame != null)
						{
							pnlProperties.Controls.Remove(oldFrame);
							oldFrame.Dispose();
						}
						lblHeader.Text = Localizer.GetString("strRelationProperties", Helpers.Helpers.strRelationProperties);
					}
					else if (tag is string && (string)tag == DatabaseNode)
					{
						Control oldFrame = null;
						if (pnlProperties.Controls.Count > 0)
							oldFrame = pnlProperties.Controls[0];

						var frame = new MetadataDatabasePropertiesFrame(tree.SelectedNode) { Dock = DockStyle.Fill };
						pnlProperties.Controls.Add(frame);
						if (oldFrame != null)
						{
							pnlProperties.Controls.Remove(oldFrame);
							oldFrame.Dispose();
						}
						lblHeader.Text = Localizer.GetString("strDatabaseProperties", Helpers.Helpers.strDatabaseProperties);
					}
					else if (tag is string && (string)tag == SchemaNode)
					{
						Control oldFrame = null;
						if (pnlProperties.Controls.Count > 0)
							oldFrame = pnlProperties.Controls[0];

						var frame = new MetadataSchemaPropertiesFrame(tree.SelectedNode) { Dock = DockStyle.Fill };
						pnlProperties.Controls.Add(frame);
						if (oldFrame != null)
						{
							pnlProperties.Controls.Remove(oldFrame);
							oldFrame.Dispose();
						}
						lblHeader.Text = Localizer.GetString("strSchemaProperties", Helpers.Helpers.strSchemaProperties);
					}
					else
					{
						// Frames are removed and disposed one at a time from index 0 because each
						// removal shifts the collection.
						while (pnlProperties.Controls.Count > 0) { Control oldFrame = pnlProperties.Controls[0]; pnlProperties.Controls.Remove(oldFrame); oldFrame.Dispose(); }
					}
				}
				else
				{
					while (pnlProperties.Controls.Count > 0) { Control oldFrame = pnlProperties.Controls[0]; pnlProperties.Controls.Remove(oldFrame); oldFrame.Dispose(); }
				}
			}
			else
			{
				while (pnlProperties.Controls.Count > 0) { Control oldFrame = pnlProperties.Controls[0]; pnlProperties.Controls.Remove(oldFrame); oldFrame.Dispose(); }
			}
		}

		/// <summary>
		/// Classifies a node by its Tag, testing model types first and the three marker strings
		/// last; the string casts there assume any tag left is a string or null. A null node, a
		/// null tag or an unmatched string gives Unknown.
		/// </summary>
		private MetadataEditorTreeNodeKind GetNodeKind(TreeNode node)
		{
			if (node != null)
			{
				if (node.Tag is MetadataObject)
				{
					if (!((MetadataObject)node.Tag).IsVirtualCalculatedObject())
						return MetadataEditorTreeNodeKind.Object;

					return MetadataEditorTreeNodeKind.VirtualObject;
				}

				if (node.Tag is MetadataFieldList)
					return MetadataEditorTreeNodeKind.FieldList;

				if (node.Tag is MetadataRelationList)
					return MetadataEditorTreeNodeKind.RelationList;

				if (node.Tag is MetadataField)
				{
					if (!((MetadataField)node.Tag).IsVirtualCalculatedField())
						return MetadataEditorTreeNodeKind.Field;

					return MetadataEditorTreeNodeKind.VirtualField;
				}

				if (node.Tag is MetadataRelation)
					return MetadataEditorTreeNodeKind.Relation;

				if (node.Tag == _metadataContainer)
					return MetadataEditorTreeNodeKind.MetadataContainer;

				if ((string)node.Tag == DatabaseNode)
					return MetadataEditorTreeNodeKind.Database;

				if ((string)node.Tag == SchemaNode)
					return MetadataEditorTreeNodeKind.Schema;

				if ((string)node.Tag == FieldsNotLoaded)
					return MetadataEditorTreeNodeKind.FieldsNotLoaded;
			}
			return MetadataEditorTreeNodeKind.Unknown;
		}

		/// <summary>
		/// Recomputes enable states on every idle pass from the provider's database/schema support
		/// and the kind of the focused node.
		/// </summary>
		private void Application_Idle(object sender, EventArgs e)
		{
			var syntaxProvider = _metadataContainer.SQLContext.SyntaxProvider;
			var supportDatabases = syntaxProvider != null && _metadataContainer.SQLContext.SyntaxProvider.IsSupportDatabases();
			var supportSchemas = syntaxProvider != null && _metadataContainer.SQLContext.SyntaxProvider.IsSupportSchemas();

			// Determine node under the focus
			var focusNode = tree.SelectedNode ?? tree.Nodes[0];
			var focusNodeKind = GetNodeKind(focusNode);

			// Determine delete button state
			tsbDelete.Enabled = syntaxProvider != null &&
			                    (focusNodeKind == MetadataEditorTreeNodeKind.Object ||
			                     focusNodeKind == MetadataEditorTreeNodeKind.Field ||
			                     focusNodeKind == MetadataEditorTreeNodeKind.Database ||
			                     focusNodeKind == MetadataEditorTreeNodeKind.Schema ||
			                     focusNodeKind == MetadataEditorTreeNodeKind.Relation);

			// Example: with a provider supporting both levels and a database node focused, Add
			// Database and Add Schema are enabled but tables, views, procedures, synonyms and
			// virtual objects are not, since objects go under a schema. With neither level
			// supported, object additions depend only on a provider being set.
			if (supportDatabases && supportSchemas)
			{
				miAddDatabase.Enabled = true;
				miAddSchema.Enabled = focusNodeKind != MetadataEditorTreeNodeKind.MetadataContainer;
				miAddTable.Enabled =
					miAddView.Enabled = miAddProcedure.Enabled = miAddSynonym.Enabled = miAddVirtualObject.Enabled = focusNodeKind != MetadataEditorTreeNodeKind.MetadataContainer &&
					                      focusNodeKind != MetadataEditorTreeNodeKind.Database;
			}
			else if (supportDatabases && !supportSchemas)
			{
				miAddDatabase.Enabled = true;
				miAddSchema.Enabled = false;
				miAddTable.Enabled =
					miAddView.Enabled = miAddProcedure.Enabled = miAddSynonym.Enabled = miAddVirtualObject.Enabled = focusNodeKind != MetadataEditorTreeNodeKind.MetadataContainer;
			}
			else if (!supportDatabases && supportSchemas)
			{
				miAddDatabase.Enabled = false;
				miAddSchema.Enabled = true;
				miAddTable.Enabled =
					miAddView.Enabled = miAddProcedure.Enabled = miAddSynonym.Enabled = miAddVirtualObject.Enabled = focusNodeKind != MetadataEditorTreeNodeKind.MetadataContainer;
			}
			else
			{
				miAddDatabase.Enabled = false;
				miAddSchema.Enabled = false;
				miAddTable.Enabled =
					miAddView.Enabled = miAddProcedure.Enabled = miAddSynonym.Enabled = miAddVirtualObject.Enabled = syntaxProvider != null;
			}

			// Determine "Add field" and "Add relation" buttons state
			miAddField.Enabled = syntaxProvider != null && (focusNodeKind == MetadataEditorTreeNodeKind.FieldList ||
			                                                focusNodeKind == MetadataEditorTreeNodeKind.Field ||
			                                                focusNodeKind == MetadataEditorTreeNodeKind.RelationList ||
			                                                focusNodeKind == MetadataEditorTreeNodeKind.Relation ||
			                                                focusNodeKind == MetadataEditorTreeNodeKind.FieldsNotLoaded ||
			                                                focusNodeKind == MetadataEditorTreeNodeKind.Object) &&
			                     GetNodeKind(FindMetadataObjectNode(focusNode)) != MetadataEditorTreeNodeKind.VirtualObject;

			// Plain fields (the statement above) and foreign keys are blocked anywhere inside a
			// virtual object's subtree, found by walking up to the object node, while virtual
			// fields may be added from any object-level node.
			miAddForeignKey.Enabled = syntaxProvider != null && focusNodeKind != MetadataEditorTreeNodeKind.MetadataContainer &&
			                          focusNodeKind != MetadataEditorTreeNodeKind.Database &&
			                          focusNodeKind != MetadataEditorTreeNodeKind.Schema &&
			                          GetNodeKind(FindMetadataObjectNode(focusNode)) != MetadataEditorTreeNodeKind.VirtualObject;

			miAddVirtualField.Enabled = syntaxProvider != null &&
			                            (focusNodeKind == MetadataEditorTreeNodeKind.FieldList ||
			                             focusNodeKind == MetadataEditorTreeNodeKind.Field ||
			                             focusNodeKind == MetadataEditorTreeNodeKind.RelationList ||
			                             focusNodeKind == MetadataEditorTreeNodeKind.Relation ||
			                             focusNodeKind == MetadataEditorTreeNodeKind.FieldsNotLoaded ||
			                             focusNodeKind == MetadataEditorTreeNodeKind.Object ||
			                             focusNodeKind == MetadataEditorTreeNodeKind.VirtualObject);

			// The red label and tinted combo mark that no provider is chosen; in that case the
			// provider-dependent buttons below are also disabled.
			if (!IsDisposed)
			{
				// Determine syntax provider lable color & combobox appearance
				tslSyntaxProvider.ForeColor = syntaxProvider == null ? Color.Red : Color.Black;
				tscbSyntaxProvider.BackColor = (syntaxProvider == null) ? Color.MistyRose : SystemColors.Window;
			}

			// Enable buttons
			tsbExportToXml.Enabled = syntaxProvider != null;
			tsbImportFromXml.Enabled = syntaxProvider != null;
			tsbLoadFields.Enabled = syntaxProvider != null;
			tsddbAdd.Enabled = syntaxProvider != null;
		}

		/// <summary>
		/// Draws the placeholder only while the panel holds no frame, centred in a rectangle the
		/// size of the right split panel.
		/// </summary>
		private void pnlProperties_Paint(object sender, PaintEventArgs e)
		{
			if (pnlProperties.Controls.Count == 0)
			{
				var stringFormat = new StringFormat();
				stringFormat.Alignment = StringAlignment.Center;
				stringFormat.LineAlignment = StringAlignment.Center;
				TextRenderer.DrawText(e.Graphics, Localizer.GetString("strNoProperties", "No properties for this node"),
				                      SystemFonts.DialogFont, splitContainer1.Panel2.ClientRectangle, SystemColors.ControlText, Color.Empty,
				                      TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			}
		}

		/// <summary>
		/// Removes the selected item from the working model and its node from the tree, relying on
		/// the tree's shape: a field's or relation's grandparent node is its owning object, a
		/// schema node's children are objects, and a database node's children are schemas or
		/// objects. Deleting the root clears the container and every child node but keeps the root.
		/// Field lists and placeholders are left alone.
		/// </summary>
		private void tsbDelete_Click(object sender, EventArgs e)
		{
			var selectedNode = tree.SelectedNode;
			if (selectedNode == null || selectedNode.Tag == null)
				return;

			if (selectedNode.Tag is MetadataField)
			{
				// The field node sits under the field list node, whose parent is the object node.
				var parentMetadataObject = (MetadataObject)selectedNode.Parent.Parent.Tag;
				var field = (MetadataField)selectedNode.Tag;
				parentMetadataObject.Fields.Remove(field);
				selectedNode.Parent.Nodes.Remove(selectedNode);
			}
			else if (selectedNode.Tag is MetadataObject)
			{
				var obj = (MetadataObject)selectedNode.Tag;
				_metadataContainer.Remove(obj);
				selectedNode.Parent.Nodes.Remove(selectedNode);
			}
			else if (selectedNode.Tag is MetadataRelation)
			{
				var obj = (MetadataObject)selectedNode.Parent.Parent.Tag;
				var relation = (MetadataRelation)selectedNode.Tag;
				obj.Relations.Remove(relation);
				selectedNode.Parent.Nodes.Remove(selectedNode);
			}
			else if (selectedNode.Tag is string && (string)selectedNode.Tag == SchemaNode)
			{
				// Remove all objects from schema
				foreach (TreeNode node in selectedNode.Nodes)
					_metadataContainer.Remove((MetadataObject)node.Tag);
				// Database and schema nodes exist only in the tree, so removing their objects and
				// then the node is the whole deletion.
				selectedNode.Parent.Nodes.Remove(selectedNode);
			}
			else if (selectedNode.Tag is string && (string)selectedNode.Tag == DatabaseNode)
			{
				// Remove all objects from database
				foreach (TreeNode node in selectedNode.Nodes)
				{
					// A string tag here is a schema node, whose objects lie one level deeper.
					if (node.Tag is string)
					{
						foreach (TreeNode node1 in node.Nodes)
							_metadataContainer.Remove((MetadataObject)node1.Tag);
					}
					else
					{
						_metadataContainer.Remove((MetadataObject)node.Tag);
					}
				}
				selectedNode.Parent.Nodes.Remove(selectedNode);
			}
			else if (selectedNode.Tag == _metadataContainer)
			{
				// Remove all objects
				_metadataContainer.Clear();
				selectedNode.Nodes.Clear();
			}
		}

		/// <summary>
		/// Delete, Insert, F3 (Shift+F3 backward) and F2 route to delete, InsertDefault, search and
		/// label editing; F2 editing still passes through tree_BeforeLabelEdit.
		/// </summary>
		private void tree_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Delete:
					tsbDelete_Click(this, EventArgs.Empty);
					break;
				case Keys.Insert:
					InsertDefault();
					break;
				case Keys.F3:
					Search(e.Shift);
					break;
				case Keys.F2:
					if (tree.SelectedNode != null)
						tree.SelectedNode.BeginEdit();
					break;
			}
		}

		/// <summary>
		/// A left click in the blank area to the right of a label selects that node. A right click
		/// builds the menu items itself and sets the skip flag, so the next Opening event does not
		/// rebuild them.
		/// </summary>
		private void tree_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				var info = tree.HitTest(e.Location);
				if (info.Node != null && info.Location == TreeViewHitTestLocations.RightOfLabel)
				{
					tree.SelectedNode = info.Node;
				}
			}
			else if (e.Button == MouseButtons.Right)
			{
				skipContextMenuOpeningEvent = true;
				ShowContextMenu(e.Location);
			}
		}

		/// <summary>
		/// Set by a right click so the next contextMenu_Opening only clears it instead of
		/// rebuilding the menu.
		/// </summary>
		private bool skipContextMenuOpeningEvent = false;

		/// <summary>
		/// For a menu not opened by a right click, the items are built for whatever node is under
		/// the mouse pointer at that moment.
		/// </summary>
		private void contextMenu_Opening(object sender, CancelEventArgs e)
		{
			if (skipContextMenuOpeningEvent)
			{
				skipContextMenuOpeningEvent = false;
				return;
			}

			ShowContextMenu(tree.PointToClient(MousePosition));
		}

		/// <summary>
		/// Selects the node at point and rebuilds the menu from scratch. At most one item, Reload
		/// fields, is added: for a node that is not itself a virtual object and lies under an
		/// object with a field list. The root, database and schema nodes and procedures therefore
		/// get an empty menu.
		/// </summary>
		private void ShowContextMenu(Point point)
		{
			var node = tree.GetNodeAt(point);

			// Select node under mouse cursor if right button was pressed
			if (node != null)
			{
				tree.SelectedNode = node;
			}

			contextMenu.Items.Clear();
			if (node != null)
			{
				// Create the "Reload fields" item for all nodes except virtual objects
				if (GetNodeKind(node) != MetadataEditorTreeNodeKind.VirtualObject)
				{
					var fieldList = FindFieldListNode(node);
					if (fieldList != null)
					{
						// The field list node rides in the item's Tag for LoadFieldsClick.
						var loadFieldsMenuItem = new ToolStripMenuItem(
							Localizer.GetString("strReloadFields", Helpers.Helpers.strReloadFields), null,
							LoadFieldsClick)
							{Tag = fieldList};
						contextMenu.Items.Add(loadFieldsMenuItem);
					}
				}
			}
		}

		private void LoadFieldsClick(object sender, EventArgs e)
		{
			LoadFieldsForNode((TreeNode)((ToolStripItem)sender).Tag);
		}

		/// <summary>
		/// Reloads one object's fields: clears the node's children, has the object load its fields
		/// only when a metadata provider is set, then shows the not-loaded placeholder or one node
		/// per field. Without a provider the existing list is just redrawn. Passing the owning
		/// object as the selection target means no field node gets selected.
		/// </summary>
		private void LoadFieldsForNode(TreeNode fieldListNode)
		{
			var list = (MetadataFieldList)fieldListNode.Tag;
			var obj = (MetadataObject)list.Parent;
			fieldListNode.Nodes.Clear();
			if (_metadataContainer.SQLContext.MetadataProvider != null)
				obj.LoadFields();
			if (obj.Fields.Count == 0 && !obj.Fields.Loaded)
			{
				var n = new TreeNode(Localizer.GetString("strNotLoaded", Helpers.Helpers.strNotLoaded), 9, 9) {Tag = FieldsNotLoaded};
				fieldListNode.Nodes.Add(n);
			}
			else
			{
				for (var i = 0; i < obj.Fields.Count; i++)
					LoadField(fieldListNode, obj.Fields[i], obj);
			}
			fieldListNode.ExpandAll();
		}

		/// <summary>
		/// Walks up from node to the nearest database marker and, if none is above, walks down
		/// through first children instead. From the root this returns the first database node in
		/// the tree; null comes back when neither direction finds one.
		/// </summary>
		private static TreeNode FindDatabaseNode(TreeNode node)
		{
			var current = node;
			while (current != null)
			{
				if (current.Tag.ToString() == DatabaseNode)
					break;

				current = current.Parent;
			}
			if (current == null)
			{
				current = node;
				while (current != null)
				{
					if (current.Tag.ToString() == DatabaseNode)
						break;

					current = current.Nodes.Count > 0 ? current.Nodes[0] : null;
				}
			}
			return current;
		}

		/// <summary>
		/// Same up-then-down search for the schema marker. From a database node the downward walk
		/// follows first children, so it returns that database's first schema, or null when its
		/// first child is an object.
		/// </summary>
		private static TreeNode FindSchemaNode(TreeNode node)
		{
			var current = node;
			while (current != null)
			{
				if (current.Tag.ToString() == SchemaNode)
					break;

				current = current.Parent;
			}
			if (current == null)
			{
				current = node;
				while (current != null)
				{
					if (current.Tag.ToString() == SchemaNode)
						break;

					current = current.Nodes.Count > 0 ? current.Nodes[0] : null;
				}
			}
			return current;
		}

		/// <summary>
		/// Walks up to the owning object node, then scans that object's children for the node
		/// tagged with a field list. Returns null when no object lies above or the object has no
		/// field list, as with procedures.
		/// </summary>
		private static TreeNode FindFieldListNode(TreeNode node)
		{
			var current = node;
			while (current != null)
			{
				if ((current.Tag is MetadataObject))
				{
					current = current.Nodes.Count > 0 ? current.Nodes[0] : null;
					while (current != null)
					{
						if (current.Tag is MetadataFieldList)
							break;

						current = current.NextNode;
					}
					break;
				}
				current = current.Parent;
			}
			return current;
		}

		/// <summary>
		/// Nearest node at or above node that is tagged with a metadata object; null at database,
		/// schema or root level.
		/// </summary>
		private static TreeNode FindMetadataObjectNode(TreeNode node)
		{
			var current = node;
			while (current != null)
			{
				if (current.Tag is MetadataObject)
					break;

				current = current.Parent;
			}
			return current;
		}

		/// <summary>
		/// Like FindFieldListNode but for the relation list node, which exists only when the object
		/// has relations or one was added here.
		/// </summary>
		private static TreeNode FindRelationListNode(TreeNode node)
		{
			var current = node;
			while (current != null)
			{
				if ((current.Tag is MetadataObject))
				{
					current = current.Nodes.Count > 0 ? current.Nodes[0] : null;
					while (current != null)
					{
						if (current.Tag is MetadataRelationList)
							break;

						current = current.NextNode;
					}
					break;
				}
				current = current.Parent;
			}
			return current;
		}

		/// <summary>
		/// Adds a database node with a placeholder name under the root. No model object is created,
		/// so the database exists only in the tree until objects go under it, and a rebuild drops
		/// it while it is empty.
		/// </summary>
		private void miAddDatabase_Click(object sender, EventArgs e)
		{
			if (_metadataContainer.SQLContext.SyntaxProvider != null &&
				_metadataContainer.SQLContext.SyntaxProvider.IsSupportDatabases())
			{
				var n = tree.Nodes[0].Nodes.Add(Helpers.Helpers.strNewDatabase);
				n.Tag = DatabaseNode;
				n.ImageIndex = n.SelectedImageIndex = 5;
				tree.SelectedNode = n;
			}
		}

		/// <summary>
		/// Same for a schema, placed under the database found from the selection when databases are
		/// supported and under the root otherwise; it too stays tree-only until it holds objects.
		/// </summary>
		private void miAddSchema_Click(object sender, EventArgs e)
		{
			if (_metadataContainer.SQLContext.SyntaxProvider != null &&
				_metadataContainer.SQLContext.SyntaxProvider.IsSupportSchemas())
			{
				var dbNode = _metadataContainer.SQLContext.SyntaxProvider.IsSupportDatabases() ? FindDatabaseNode(tree.SelectedNode) : tree.Nodes[0];
				var n = dbNode.Nodes.Add(Helpers.Helpers.strNewSchema);
				n.Tag = SchemaNode;
				n.ImageIndex = n.SelectedImageIndex = 6;
				tree.SelectedNode = n;
			}
		}

		/// <summary>
		/// Adds a table with the localized new-table name to the working container and builds its
		/// node by hand, with a field list holding the not-loaded placeholder. Placement follows
		/// the provider: the schema node when schemas are supported, the database node when only
		/// databases are, the root otherwise; nothing is added if the needed node is not found.
		/// </summary>
		private void miAddTable_Click(object sender, EventArgs e)
		{
			var syntaxProvider = _metadataContainer.SQLContext.SyntaxProvider;
			var supportDatabases = syntaxProvider != null && _metadataContainer.SQLContext.SyntaxProvider.IsSupportDatabases();
			var supportSchemas = syntaxProvider != null && _metadataContainer.SQLContext.SyntaxProvider.IsSupportSchemas();

			var dbNode = FindDatabaseNode(tree.SelectedNode);
			var schemaNode = FindSchemaNode(tree.SelectedNode);
			TreeNode bestPlaceForNewObject;
			if (supportDatabases && supportSchemas)
				bestPlaceForNewObject = schemaNode;
			else if (!supportDatabases && supportSchemas)
				bestPlaceForNewObject = schemaNode;
			else if (supportDatabases && !supportSchemas)
				bestPlaceForNewObject = dbNode;
			else
				bestPlaceForNewObject = tree.Nodes[0];

			if (bestPlaceForNewObject != null)
			{
				var table = new MetadataTable(_metadataContainer, _metadataContainer.SQLContext);
				// Names come from the visible text of the found nodes. Example: with both levels
				// supported and a field of dbo.Orders in database SALES selected, the walks up
				// find SALES and dbo, so the new table gets DatabaseStr SALES and SchemaStr dbo.
				if (supportDatabases)
					table.DatabaseStr = dbNode.Text;
				if (schemaNode != null)
				{
					if (supportSchemas)
						table.SchemaStr = schemaNode.Text;
				}
				table.NameStr = Localizer.GetString("strNewTable", Helpers.Helpers.strNewTable);
				_metadataContainer.Add(table);

				// Create a node
				var tn = bestPlaceForNewObject.Nodes.Add(table.NameStrNotQuoted);
				tn.Tag = table;
				tn.ImageIndex = tn.SelectedImageIndex = 0;
				tree.SelectedNode = tn;
				var fieldsNode = tn.Nodes.Add(Localizer.GetString("strFields", Helpers.Helpers.strFields));
				fieldsNode.Tag = table.Fields;
				fieldsNode.ImageIndex = 4;
				fieldsNode.SelectedImageIndex = 4;
				var n = new TreeNode(Localizer.GetString("strNotLoaded", Helpers.Helpers.strNotLoaded), 9, 9) {Tag = FieldsNotLoaded};
				fieldsNode.Nodes.Add(n);
				fieldsNode.Expand();
				tn.Expand();
			}
		}

		/// <summary>
		/// Same placement and naming rules as miAddTable, creating a view with the view icon.
		/// </summary>
		private void miAddView_Click(object sender, EventArgs e)
		{
			var syntaxProvider = _metadataContainer.SQLContext.SyntaxProvider;
			var supportDatabases = syntaxProvider != null && _metadataContainer.SQLContext.SyntaxProvider.IsSupportDatabases();
			var supportSchemas = syntaxProvider != null && _metadataContainer.SQLContext.SyntaxProvider.IsSupportSchemas();

			var dbNode = FindDatabaseNode(tree.SelectedNode);
			var schemaNode = FindSchemaNode(tree.SelectedNode);
			TreeNode bestPlaceForNewObject;
			if (supportDatabases && supportSchemas)
				bestPlaceForNewObject = schemaNode;
			else if (!supportDatabases && supportSchemas)
				bestPlaceForNewObject = schemaNode;
			else if (supportDatabases && !supportSchemas)
				bestPlaceForNewObject = dbNode;
			else
				bestPlaceForNewObject = tree.Nodes[0];

			if (bestPlaceForNewObject != null)
			{
				var view = new MetadataView(_metadataContainer, _metadataContainer.SQLContext);
				if (supportDatabases)
					view.DatabaseStr = dbNode.Text;
				if (supportSchemas)
					view.SchemaStr = schemaNode.Text;
				view.NameStr = Localizer.GetString("strNewView", Helpers.Helpers.strNewView);
				_metadataContainer.Add(view);

				// Create a node
				var tn = bestPlaceForNewObject.Nodes.Add(view.NameStrNotQuoted);
				tn.Tag = view;
				tn.ImageIndex = tn.SelectedImageIndex = 1;
				tree.SelectedNode = tn;
				var fieldsNode = tn.Nodes.Add(Localizer.GetString("strFields", Helpers.Helpers.strFields));
				fieldsNode.Tag = view.Fields;
				fieldsNode.ImageIndex = 4;
				fieldsNode.SelectedImageIndex = 4;
				var n = new TreeNode(Localizer.GetString("strNotLoaded", Helpers.Helpers.strNotLoaded), 9, 9) {Tag = FieldsNotLoaded};
				fieldsNode.Nodes.Add(n);
				fieldsNode.Expand();
				tn.Expand();
			}
		}

		/// <summary>
		/// Same placement as miAddTable; no field list node is built because procedures have no
		/// fields in this tree.
		/// </summary>
		private void miAddProcedure_Click(object sender, EventArgs e)
		{
			var syntaxProvider = _metadataContainer.SQLContext.SyntaxProvider;
			var supportDatabases = syntaxProvider != null && _metadataContainer.SQLContext.SyntaxProvider.IsSupportDatabases();
			var supportSchemas = syntaxProvider != null && _metadataContainer.SQLContext.SyntaxProvider.IsSupportSchemas();

			var dbNode = FindDatabaseNode(tree.SelectedNode);
			var schemaNode = FindSchemaNode(tree.SelectedNode);
			TreeNode bestPlaceForNewObject;
			if (supportDatabases && supportSchemas)
				bestPlaceForNewObject = schemaNode;
			else if (!supportDatabases && supportSchemas)
				bestPlaceForNewObject = schemaNode;
			else if (supportDatabases && !supportSchemas)
				bestPlaceForNewObject = dbNode;
			else
				bestPlaceForNewObject = tree.Nodes[0];

			if (bestPlaceForNewObject != null)
			{
				var stored = new MetadataProcedure(_metadataContainer, _metadataContainer.SQLContext);
				if (supportDatabases)
					stored.DatabaseStr = dbNode.Text;
				if (supportSchemas)
					stored.SchemaStr = schemaNode.Text;
				stored.NameStr = Localizer.GetString("strNewProcedure", Helpers.Helpers.strNewProcedure);
				_metadataContainer.Add(stored);

				// Create a node
				var tn = bestPlaceForNewObject.Nodes.Add(stored.NameStrNotQuoted);
				tn.Tag = stored;
				tn.ImageIndex = tn.SelectedImageIndex = 2;
				tree.SelectedNode = tn;
			}
		}

		/// <summary>
		/// Same as miAddTable, creating a synonym with the synonym icon.
		/// </summary>
		private void miAddSynonym_Click(object sender, EventArgs e)
		{
			var syntaxProvider = _metadataContainer.SQLContext.SyntaxProvider;
			var supportDatabases = syntaxProvider != null && _metadataContainer.SQLContext.SyntaxProvider.IsSupportDatabases();
			var supportSchemas = syntaxProvider != null && _metadataContainer.SQLContext.SyntaxProvider.IsSupportSchemas();

			var dbNode = FindDatabaseNode(tree.SelectedNode);
			var schemaNode = FindSchemaNode(tree.SelectedNode);
			TreeNode bestPlaceForNewObject;
			if (supportDatabases && supportSchemas)
				bestPlaceForNewObject = schemaNode;
			else if (!supportDatabases && supportSchemas)
				bestPlaceForNewObject = schemaNode;
			else if (supportDatabases && !supportSchemas)
				bestPlaceForNewObject = dbNode;
			else
				bestPlaceForNewObject = tree.Nodes[0];

			if (bestPlaceForNewObject != null)
			{
				var synonym = new MetadataSynonym(_metadataContainer, _metadataContainer.SQLContext);
				if (supportDatabases)
					synonym.DatabaseStr = dbNode.Text;
				if (supportSchemas)
					synonym.SchemaStr = schemaNode.Text;
				synonym.NameStr = Localizer.GetString("strNewSynonym", Helpers.Helpers.strNewSynonym);
				_metadataContainer.Add(synonym);

				// Create a node
				var tn = bestPlaceForNewObject.Nodes.Add(synonym.NameStrNotQuoted);
				tn.Tag = synonym;
				tn.ImageIndex = tn.SelectedImageIndex = 8;
				tree.SelectedNode = tn;
				var fieldsNode = tn.Nodes.Add(Localizer.GetString("strFields", Helpers.Helpers.strFields));
				fieldsNode.Tag = synonym.Fields;
				fieldsNode.ImageIndex = 4;
				fieldsNode.SelectedImageIndex = 4;
				var n = new TreeNode(Localizer.GetString("strNotLoaded", Helpers.Helpers.strNotLoaded), 9, 9) {Tag = FieldsNotLoaded};
				fieldsNode.Nodes.Add(n);
				fieldsNode.Expand();
				tn.Expand();
			}
		}

		/// <summary>
		/// Adds a field to the selected object's field list, located by walking up to the object
		/// node and across to its field list node.
		/// </summary>
		private void miAddField_Click(object sender, EventArgs e)
		{
			var fieldListNode = FindFieldListNode(tree.SelectedNode);
			if (fieldListNode != null)
			{
				var fieldList = (MetadataFieldList)fieldListNode.Tag;
				var field = fieldList.AddField(Localizer.GetString("strNewField", Helpers.Helpers.strNewField));
				// Marking the list loaded stops tree_BeforeExpand from reloading it through the
				// metadata provider and clearing the new node; the placeholder goes because the
				// list now has a real child.
				fieldList.Loaded = true;
				if (fieldListNode.Nodes.Count > 0 && GetNodeKind(fieldListNode.Nodes[0]) == MetadataEditorTreeNodeKind.FieldsNotLoaded)
					fieldListNode.Nodes.RemoveAt(0);
				var n = fieldListNode.Nodes.Add(field.NameStrNotQuoted);
				n.Tag = field;
				n.ImageIndex = n.SelectedImageIndex = 7;
				tree.SelectedNode = n;
			}
		}

		/// <summary>
		/// Adds a relation to the selected object's relation list, first creating the relation list
		/// node under the object node when none is shown.
		/// </summary>
		private void miAddForeignKey_Click(object sender, EventArgs e)
		{
			var relationListNode = FindRelationListNode(tree.SelectedNode);
			if (relationListNode == null)
			{
				var metaObjectNode = FindMetadataObjectNode(tree.SelectedNode);
				if (metaObjectNode != null)
				{
					relationListNode = metaObjectNode.Nodes.Add(Localizer.GetString("strRelations", Helpers.Helpers.strRelations));
					relationListNode.Tag = ((MetadataObject)metaObjectNode.Tag).Relations;
					relationListNode.ImageIndex = 10;
					relationListNode.SelectedImageIndex = 10;
				}
			}
			if (relationListNode != null)
			{
				var relationList = (MetadataRelationList)relationListNode.Tag;
				var relation = relationList.Add();
				// The label is the localized new-foreign-key text, not the one
				// UpdateRelationNodeText would compute.
				var n = relationListNode.Nodes.Add(Localizer.GetString("strNewForeignKey", Helpers.Helpers.strNewForeignKey));
				n.Tag = relation;
				n.ImageIndex = n.SelectedImageIndex = 11;
				tree.SelectedNode = n;
			}
		}

		/// <summary>
		/// Adds a table with the same placement as miAddTable, but gives it an expression from the
		/// syntax provider and the virtual-object icon.
		/// </summary>
		private void miAddVirtualObject_Click(object sender, EventArgs e)
		{
			var syntaxProvider = _metadataContainer.SQLContext.SyntaxProvider;
			var supportDatabases = syntaxProvider != null && _metadataContainer.SQLContext.SyntaxProvider.IsSupportDatabases();
			var supportSchemas = syntaxProvider != null && _metadataContainer.SQLContext.SyntaxProvider.IsSupportSchemas();

			var dbNode = FindDatabaseNode(tree.SelectedNode);
			var schemaNode = FindSchemaNode(tree.SelectedNode);
			TreeNode bestPlaceForNewObject;
			if (supportDatabases && supportSchemas)
				bestPlaceForNewObject = schemaNode;
			else if (!supportDatabases && supportSchemas)
				bestPlaceForNewObject = schemaNode;
			else if (supportDatabases && !supportSchemas)
				bestPlaceForNewObject = dbNode;
			else
				bestPlaceForNewObject = tree.Nodes[0];

			if (bestPlaceForNewObject != null)
			{
				var table = new MetadataTable(_metadataContainer, _metadataContainer.SQLContext);
				if (supportDatabases)
					table.DatabaseStr = dbNode.Text;
				if (schemaNode != null)
				{
					if (supportSchemas)
						table.SchemaStr = schemaNode.Text;
				}
				table.NameStr = Localizer.GetString("strNewVirtualObject", Helpers.Helpers.strNewVirtualObject);
				// The Idle handler enables this item only when a provider is set, which this call
				// depends on.
				table.Expression = _metadataContainer.SQLContext.SyntaxProvider.GetSimpleEmptyFromSubquery();
				_metadataContainer.Add(table);

				// Create a node
				var tn = bestPlaceForNewObject.Nodes.Add(table.NameStrNotQuoted);
				tn.Tag = table;
				tn.ImageIndex = tn.SelectedImageIndex = 12;
				tree.SelectedNode = tn;
				var fieldsNode = tn.Nodes.Add(Localizer.GetString("strFields", Helpers.Helpers.strFields));
				fieldsNode.Tag = table.Fields;
				fieldsNode.ImageIndex = 4;
				fieldsNode.SelectedImageIndex = 4;
				var n = new TreeNode(Localizer.GetString("strNotLoaded", Helpers.Helpers.strNotLoaded), 9, 9) {Tag = FieldsNotLoaded};
				fieldsNode.Nodes.Add(n);
				fieldsNode.Expand();
				tn.Expand();
			}
		}

		/// <summary>
		/// Like miAddField, but the new field gets the expression NULL and the virtual-field icon.
		/// </summary>
		private void miAddVirtualField_Click(object sender, EventArgs e)
		{
			var fieldListNode = FindFieldListNode(tree.SelectedNode);
			if (fieldListNode != null)
			{
				var fieldList = (MetadataFieldList)fieldListNode.Tag;
				var field = fieldList.AddField(Localizer.GetString("strNewVirtualField", Helpers.Helpers.strNewVirtualField));
				field.Expression = "NULL";
				fieldList.Loaded = true;
				if (fieldListNode.Nodes.Count > 0 && GetNodeKind(fieldListNode.Nodes[0]) == MetadataEditorTreeNodeKind.FieldsNotLoaded)
					fieldListNode.Nodes.RemoveAt(0);
				var n = fieldListNode.Nodes.Add(field.NameStrNotQuoted);
				n.Tag = field;
				n.ImageIndex = n.SelectedImageIndex = 13;
				tree.SelectedNode = n;
			}
		}

		/// <summary>
		/// Insert adds whatever fits the selection: from the root a database, else a schema, else a
		/// table; from a database a schema or table; from schemas and objects a table placed by
		/// miAddTable's rules; from field-level nodes a field, or a virtual field inside a virtual
		/// object; from relation nodes a foreign key. Nothing happens without a provider or on
		/// Unknown nodes.
		/// </summary>
		private void InsertDefault()
		{
			var syntaxProvider = _metadataContainer.SQLContext.SyntaxProvider;
			var supportDatabases = syntaxProvider != null && syntaxProvider.IsSupportDatabases();
			var supportSchemas = syntaxProvider != null && syntaxProvider.IsSupportSchemas();
			if (syntaxProvider == null)
				return;

			var nodeKind = GetNodeKind(tree.SelectedNode);
			switch (nodeKind)
			{
				case MetadataEditorTreeNodeKind.MetadataContainer:
					if (supportDatabases)
						miAddDatabase_Click(this, EventArgs.Empty);
					else if (supportSchemas)
						miAddSchema_Click(this, EventArgs.Empty);
					else
						miAddTable_Click(this, EventArgs.Empty);
					break;

				case MetadataEditorTreeNodeKind.Database:
					if (supportSchemas)
						miAddSchema_Click(this, EventArgs.Empty);
					else
						miAddTable_Click(this, EventArgs.Empty);
					break;

				case MetadataEditorTreeNodeKind.Schema:
				case MetadataEditorTreeNodeKind.Object:
					miAddTable_Click(this, EventArgs.Empty);
					break;

				case MetadataEditorTreeNodeKind.VirtualObject:
					miAddTable_Click(this, EventArgs.Empty);
					break;

				case MetadataEditorTreeNodeKind.FieldList:
				case MetadataEditorTreeNodeKind.Field:
				case MetadataEditorTreeNodeKind.FieldsNotLoaded:
					if (GetNodeKind(FindMetadataObjectNode(tree.SelectedNode)) != MetadataEditorTreeNodeKind.VirtualObject)
						miAddField_Click(this, EventArgs.Empty);
					else
						miAddVirtualField_Click(this, EventArgs.Empty);
					break;

				case MetadataEditorTreeNodeKind.VirtualField:
					miAddVirtualField_Click(this, EventArgs.Empty);
					break;

				case MetadataEditorTreeNodeKind.RelationList:
				case MetadataEditorTreeNodeKind.Relation:
					miAddForeignKey_Click(this, EventArgs.Empty);
					break;
			}
		}

		/// <summary>
		/// Loads fields lazily when an object node with an unloaded field list is expanded with
		/// Action Expand, showing a wait cursor during the load.
		/// </summary>
		private void tree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			if (e.Action == TreeViewAction.Expand)
			{
				if (e.Node.Tag is MetadataObject && !((MetadataObject)e.Node.Tag).Fields.Loaded)
				{
					tree.Cursor = Cursors.WaitCursor;
					try
					{
						var fieldListNode = FindFieldListNode(e.Node);
						if (fieldListNode != null)
							LoadFieldsForNode(fieldListNode);
					}
					finally
					{
						tree.Cursor = Cursors.Default;
					}
				}
			}
		}

		/// <summary>
		/// Loads fields for each object reachable as a visible node, walking NextVisibleNode from
		/// the root and expanding collapsed database and schema nodes on the way so their objects
		/// become visible. Filtered-out objects are skipped, so the bar, whose maximum is the whole
		/// container count, can stop short of full.
		/// </summary>
		private void tsbLoadFields_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			progressBar1.Visible = true;
			lblProgress.Visible = true;
			progressBar1.Maximum = _metadataContainer.Count;
			progressBar1.Value = 0;
			progressBar1.Step = 1;
			// DoEvents lets the progress bar and label paint before the synchronous loading
			// starts.
			Application.DoEvents();
			try
			{
				var current = tree.Nodes[0];
				current.Expand();
				while (current != null)
				{
					if (current.Tag is string && ((string)current.Tag == DatabaseNode || (string)current.Tag == SchemaNode) &&
					    !current.IsExpanded)
						current.Expand();
					if (current.Tag is MetadataObject)
					{
						progressBar1.PerformStep();
						var fieldListNode = FindFieldListNode(current);
						if (fieldListNode != null)
							LoadFieldsForNode(fieldListNode);
					}
					current = current.NextVisibleNode;
				}
			}
			finally
			{
				Cursor = Cursors.Default;
				progressBar1.Visible = false;
				lblProgress.Visible = false;
				Application.DoEvents();
			}
			tree.Nodes[0].EnsureVisible();
			ShowStatusMessage("Fields loaded.");
		}

		/// <summary>
		/// Shows message in the status label and starts a new 3000 ms timer whose first Tick hides
		/// the label; each call creates its own timer.
		/// </summary>
		private void ShowStatusMessage(string message)
		{
			lblStatus.Text = message;
			lblStatus.Visible = true;
			var t = new Timer { Interval = 3000 };
			t.Tick += t_Tick;
			t.Start();
		}

		/// <summary>
		/// Stops, detaches and disposes the timer that raised the tick, so each timer fires once.
		/// </summary>
		private void t_Tick(object sender, EventArgs e)
		{
			lblStatus.Visible = false;
			((Timer)sender).Stop();
			((Timer)sender).Tick -= t_Tick;
			((Timer)sender).Dispose();
		}

		#endregion

		/// <summary>
		/// After searching, focus moves to the tree, where further F3 presses go through
		/// tree_KeyDown.
		/// </summary>
		private void tstbSearch_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F3)
			{
				Search(e.Shift);
				tree.Select();
			}
		}

		/// <summary>
		/// Finds the next node whose text contains the trimmed search text, ignoring case, for
		/// example 'ord' matching Orders. It steps through visible nodes, expanding each one it
		/// leaves so collapsed branches get searched too. The search starts after the selected
		/// node, so the selection itself never matches; with no selection it starts at the root, or
		/// going backward at the deepest last node. It does not wrap: at the end the selection is
		/// cleared and a beep plays.
		/// </summary>
		private void Search(bool backward)
		{
			var searchString = tstbSearch.Text.ToLower().Trim();
			if (searchString.Length == 0)
				return;

			var current = tree.SelectedNode;
			if (current == null)
			{
				current = tree.Nodes[0];
				if (backward)
				{
					while (true)
					{
						current.Expand();
						if (current.LastNode != null)
							current = current.LastNode;
						else
							break;
					}
				}
			}
			while (true)
			{
				current.Expand();
				current = backward ? current.PrevVisibleNode : current.NextVisibleNode;
				if (current == null || current.Text.ToLower().Contains(searchString))
					break;
			}
			tree.SelectedNode = current;

			if (current == null)
				SystemSounds.Beep.Play();
		}

		/// <summary>
		/// Assigns the working context and then the working container back into the caller's
		/// objects; the button's DialogResult then closes the dialog. No other path writes to the
		/// caller's container, so Cancel leaves it unchanged.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			_originalMetadataContainer.SQLContext.Assign(_sqlContext);
			_originalMetadataContainer.Assign(_metadataContainer);
		}

        #region Metadata Filtering
        /// <summary>
        /// Filter handed to the server load form each time Load from server runs.
        /// </summary>
        public MetadataFilter MetadataFilter { get; set; } = new MetadataFilter();
        #endregion

        /// <summary>
        /// Shows the load dialog against the working container, then selects the combo entry whose
        /// type matches the provider the load left in place, and rebuilds the tree. A changed
        /// SelectedIndex raises tscbSyntaxProvider_SelectedIndexChanged, which replaces the
        /// context's provider with the combo's own instance of that type.
        /// </summary>
        private void tsbLoadFromServer_Click(object sender, EventArgs e)
		{
			using (var f = new MetadataContainerLoadForm(_metadataContainer, false))
			{
                f.MetadataFilter = this.MetadataFilter;
				f.ShowDialog();

				var syntaxProvider = _metadataContainer.SQLContext.SyntaxProvider;
				if (syntaxProvider != null)
				{
					for (var i = 0; i < tscbSyntaxProvider.Items.Count; i++)
					{
						var provider = (BaseSyntaxProvider)tscbSyntaxProvider.Items[i];
						if (provider.GetType() == syntaxProvider.GetType())
							tscbSyntaxProvider.SelectedIndex = i;
					}
				}
			}
			LoadMetadataTree();
		}

		/// <summary>
		/// Asks for a file name, offers to load fields first when a metadata provider is set and
		/// some object has unloaded fields, then saves the container with OfflineMode on only for
		/// the save.
		/// </summary>
		private void tsbExportToXml_Click(object sender, EventArgs e)
		{
			using (var dialog = new SaveFileDialog())
			{
				dialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					if (_sqlContext.MetadataProvider != null)
					{
						// The question is asked once, at the first object whose fields are not
						// loaded.
						foreach (MetadataObject obj in _metadataContainer)
						{
							if (!obj.Fields.Loaded)
							{
								if (MessageBox.Show(
                                    "Fields are not loaded for some metadata objects.\r\nWould you like to load them before saving to the XML file?",
								        "Metadata Editor", MessageBoxButtons.YesNo) == DialogResult.Yes)
									tsbLoadFields_Click(this, EventArgs.Empty);
								break;
							}
						}
					}
					try
					{
						// OfflineMode is reset in finally, so a failed save does not leave the
						// container in offline mode.
						_metadataContainer.OfflineMode = true;
						_metadataContainer.SaveToXMLFile(dialog.FileName);
					}
					finally
					{
						_metadataContainer.OfflineMode = false;
					}
					ShowStatusMessage("Metadata saved to XML file.");
				}
			}
		}

		/// <summary>
		/// Loads the chosen XML file into the working container and rebuilds the tree from it.
		/// </summary>
		private void tsbImportFromXml_Click(object sender, EventArgs e)
		{
			using (var dialog = new OpenFileDialog())
			{
				dialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					_metadataContainer.LoadFromXMLFile(dialog.FileName);
					LoadMetadataTree();
					ShowStatusMessage("Metadata imported from XML file.");
				}
			}
		}

		/// <summary>
		/// Owner-draws object and field nodes as the name followed 5 px later by the alternative
		/// name in light blue; every other node uses default drawing. For a name 40 px wide and an
		/// alternative name 30 px wide, the filled background is widened by 40 + 5 + 30 = 75 px
		/// beyond the node bounds.
		/// </summary>
		private void tree_DrawNode(object sender, DrawTreeNodeEventArgs e)
		{
			if (e.Node.Tag != null)
			{
				if (e.Node.Tag is MetadataObject || e.Node.Tag is MetadataField)
				{

					string name, altName;
					var r = e.Bounds;
					Size nameSize;
					Size altNameSize;
					if (e.Node.Tag is MetadataObject)
					{
						var o = (MetadataObject)e.Node.Tag;
						name = o.NameStrNotQuoted;
						altName = o.AltName;
					}
					else
					{
						var f = (MetadataField)e.Node.Tag;
						name = f.NameStrNotQuoted;
						altName = f.AltName;
					}
					nameSize = TextRenderer.MeasureText(e.Graphics, name, tree.Font);
					altNameSize = Size.Empty;
					if (altName.Length > 0)
						altNameSize = TextRenderer.MeasureText(e.Graphics, altName, tree.Font);

					var s = r;
					if (altNameSize.Width > 0)
						s.Width += nameSize.Width + 5 + altNameSize.Width;
					// Selected nodes get highlight colours for the background and name, while the
					// alternative name stays light blue either way.
					var bkColor = (e.State & TreeNodeStates.Selected) != 0 ? SystemColors.Highlight : tree.BackColor;
					var fgColor = (e.State & TreeNodeStates.Selected) != 0 ? SystemColors.HighlightText : tree.ForeColor;
					var fgColor1 = Color.LightBlue;
					using (Brush b = new SolidBrush(bkColor))
						e.Graphics.FillRectangle(b, s);
					TextRenderer.DrawText(e.Graphics, name, tree.Font, s, fgColor, TextFormatFlags.Default);
					if (altName.Length > 0)
					{
						var altNameRectangle = new Rectangle(s.Left + nameSize.Width + 5, s.Y, altNameSize.Width, s.Height);
						TextRenderer.DrawText(e.Graphics, altName, tree.Font, altNameRectangle, fgColor1, TextFormatFlags.Default);
					}
					if ((e.State & TreeNodeStates.Focused) != 0)
						ControlPaint.DrawFocusRectangle(e.Graphics, s);
					e.DrawDefault = false;
				}
				else
				{
					e.DrawDefault = true;
				}
			}
			else
			{
				e.DrawDefault = true;
			}
		}

		/// <summary>
		/// The combo's instance becomes the working context's provider, which changes what the Idle
		/// handler enables on its next pass.
		/// </summary>
		private void tscbSyntaxProvider_SelectedIndexChanged(object sender, EventArgs e)
		{
			_metadataContainer.SQLContext.SyntaxProvider = (BaseSyntaxProvider)tscbSyntaxProvider.SelectedItem;
			tree.Select();
		}

		/// <summary>
		/// Only database, schema, object and field nodes, virtual or not, can be renamed; the root,
		/// lists, relations and placeholders are refused.
		/// </summary>
		private void tree_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			var kind = GetNodeKind(e.Node);
			if (kind != MetadataEditorTreeNodeKind.Database &&
			    kind != MetadataEditorTreeNodeKind.Schema &&
			    kind != MetadataEditorTreeNodeKind.Object &&
			    kind != MetadataEditorTreeNodeKind.Field &&
			    kind != MetadataEditorTreeNodeKind.VirtualObject &&
			    kind != MetadataEditorTreeNodeKind.VirtualField)
			{
				e.CancelEdit = true;
			}
		}

		/// <summary>
		/// Writes a rename into the model. A null label means the edit was cancelled or unchanged,
		/// so nothing is written. Renaming a database or schema node writes the new name into every
		/// object below it, since those nodes have no model object of their own.
		/// </summary>
		private void tree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			if (e.Label == null)
			{
				e.CancelEdit = true;
				return;
			}

			var kind = GetNodeKind(e.Node);

			Cursor = Cursors.WaitCursor;
			try
			{
				switch (kind)
				{
					case MetadataEditorTreeNodeKind.Database:
						// A database node's children are either schema nodes, whose objects are
						// one level deeper, or objects directly.
						foreach (TreeNode node in e.Node.Nodes)
						{
							if (node.Tag is string)
							{
								foreach (TreeNode node1 in node.Nodes)
									((MetadataObject)node1.Tag).DatabaseStr = e.Label;
							}
							else
							{
								((MetadataObject)node.Tag).DatabaseStr = e.Label;
							}
						}
						break;

					case MetadataEditorTreeNodeKind.Schema:
						foreach (TreeNode node in e.Node.Nodes)
							((MetadataObject)node.Tag).SchemaStr = e.Label;
						break;

					case MetadataEditorTreeNodeKind.Object:
					case MetadataEditorTreeNodeKind.VirtualObject:
						((MetadataObject)e.Node.Tag).NameStr = e.Label;
						break;

					case MetadataEditorTreeNodeKind.Field:
					case MetadataEditorTreeNodeKind.VirtualField:
						((MetadataField)e.Node.Tag).NameStr = e.Label;
						break;
				}
				// The properties frame is rebuilt through BeginInvoke, after this handler returns
				// and the tree has applied the new label, so the frame built from the node sees
				// the edited text.
				BeginInvoke(new MethodInvoker(UpdatePropsWindow));
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

        /// <summary>
        /// Opens a modal window holding a QueryBuilder loaded via Assign from the working context
        /// and container, so the edited metadata can be tried before OK. Only the metadata tree is
        /// sized, the criteria list and query structure tree are hidden, and the query builder is
        /// disposed when the window closes.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            using (var frmPreview = new Form())
            {
                frmPreview.ShowIcon = false;
                frmPreview.ShowInTaskbar = false;
                frmPreview.MinimizeBox = false;                
                frmPreview.Width = 800;
                frmPreview.Height = 600;
                frmPreview.StartPosition = FormStartPosition.CenterScreen;

                var queryBuilder = new QueryBuilder { Dock = DockStyle.Fill };
                queryBuilder.MetadataTreeOptions.TreeWidth = 250;

                queryBuilder.CriteriaListOptions.CriteriaListVisible = false;
                queryBuilder.QueryStructureTreeOptions.TreeVisible = false;

                queryBuilder.SQLContext.Assign(_sqlContext);
                queryBuilder.MetadataContainer.Assign(_metadataContainer);
                frmPreview.Controls.Add(queryBuilder);

                frmPreview.FormClosed += ((source, args) => queryBuilder.Dispose());

                frmPreview.ShowDialog();
            }
        }
	}
}
