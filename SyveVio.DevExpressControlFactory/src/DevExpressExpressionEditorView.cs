/*
 * Implements an expression editor dialog as a DevExpress XtraForm behind IExpressionEditorView.
 * The left pane holds a tabbed pair of object trees (query objects and full metadata), a row of
 * operator buttons and a functions tree; the right pane hosts a text editor that the caller
 * supplies. Callers fill the trees and the operator row through the Fill methods, read filter
 * state through properties, and subscribe to events that mostly forward straight to the inner
 * controls. The three trees share one tooltip controller, which shows each node's hidden second
 * column, and one drag rectangle, which mouse down sets, mouse up clears and ShouldBeginDrag
 * checks. Metadata fields load lazily the first time an object node is expanded, by raising
 * GetMetadataObjectFields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// The node facades take and return plain object and Control, and each cast assumes the
	/// argument is a TreeListNode or a TreeList owned by this form.
	/// </summary>
	public class DevExpressExpressionEditorView : XtraForm, IExpressionEditorView
	{
		/// <summary>
		/// Starts true and becomes false the first time the metadata tab (xtraTabPage2) is
		/// selected; nothing in this class sets it back to true.
		/// </summary>
		private bool FIsMetadataPageInactive = true;
		/// <summary>
		/// Mirrors whether CancelButton is wired to btnCancel; the CloseOnEscape setter keeps the
		/// two in step.
		/// </summary>
		private bool FCloseOnEscape = true;
		/// <summary>
		/// Desired left pane state, reapplied to the split container each time the form becomes
		/// visible and updated when the split container reports a collapse.
		/// </summary>
		private bool FLeftPaneVisible = true;
		/// <summary>
		/// One controller is shared by all three trees, and its GetActiveObjectInfo handler works
		/// out which tree and which cell is under the pointer.
		/// </summary>
		private ToolTipController FTooltipController = new ToolTipController();

		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the controls and localizes them, then gives each tree the same setup: read only,
		/// single select, and no grid lines, headers or indicator. Each tree gets two columns:
		/// column 0 holds the visible, sorted name and column 1 holds hidden tooltip text.
		/// </summary>
		public DevExpressExpressionEditorView()
		{
			InitializeComponent();
			// Localization runs after InitializeComponent because it works on the controls and the
			// caption that the layout code has just created.
			LocalizeForm();

			objectsTreeList.OptionsBehavior.ShowToolTips = true;
			objectsTreeList.OptionsBehavior.Editable = false;
			objectsTreeList.OptionsBehavior.AllowIncrementalSearch = false;
			objectsTreeList.OptionsBehavior.ShowToolTips = true;
			objectsTreeList.OptionsSelection.EnableAppearanceFocusedRow = false;
			objectsTreeList.OptionsSelection.MultiSelect = false;
			objectsTreeList.OptionsView.ShowColumns = false;
			objectsTreeList.OptionsView.ShowHorzLines = false;
			objectsTreeList.OptionsView.ShowVertLines = false;
			objectsTreeList.OptionsView.ShowIndicator = false;
			// Column 0 sorts ascending, so nodes appear in name order whatever order the Fill
			// methods append them in.
			this.objectsTreeList.Columns.Add();
			this.objectsTreeList.Columns[0].VisibleIndex = 0;
			this.objectsTreeList.Columns[0].SortOrder = SortOrder.Ascending;
			this.objectsTreeList.Columns.Add();
			// Column 1 stays hidden; FTooltipController_GetActiveObjectInfo reads it as the
			// tooltip for the hovered node.
			this.objectsTreeList.Columns[1].Visible = false;
			((DevExpress.XtraEditors.Container.EditorContainer)this.objectsTreeList).ToolTipController = FTooltipController;

			// Only the metadata tree handles BeforeExpand, because only that tree loads child
			// fields on demand.
			this.objectsTreeList.BeforeExpand += new BeforeExpandEventHandler(this.ObjectsTree_BeforeExpand);
			this.objectsTreeList.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(this.ObjectsTree_CustomDrawNodeCell);
			this.objectsTreeList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ObjectsTree_MouseDown);
			this.objectsTreeList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ObjectsTree_MouseUp);

			queryObjectsTreeList.OptionsBehavior.ShowToolTips = true;
			queryObjectsTreeList.OptionsBehavior.Editable = false;
			queryObjectsTreeList.OptionsBehavior.AllowIncrementalSearch = false;
			queryObjectsTreeList.OptionsBehavior.ShowToolTips = true;
			queryObjectsTreeList.OptionsSelection.EnableAppearanceFocusedRow = false;
			queryObjectsTreeList.OptionsSelection.MultiSelect = false;
			queryObjectsTreeList.OptionsView.ShowColumns = false;
			queryObjectsTreeList.OptionsView.ShowHorzLines = false;
			queryObjectsTreeList.OptionsView.ShowVertLines = false;
			queryObjectsTreeList.OptionsView.ShowIndicator = false;
			this.queryObjectsTreeList.Columns.Add();
			this.queryObjectsTreeList.Columns[0].VisibleIndex = 0;
			this.queryObjectsTreeList.Columns[0].SortOrder = SortOrder.Ascending;
			this.queryObjectsTreeList.Columns.Add();
			this.queryObjectsTreeList.Columns[1].Visible = false;
			((DevExpress.XtraEditors.Container.EditorContainer)this.queryObjectsTreeList).ToolTipController = FTooltipController;

			this.queryObjectsTreeList.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(this.QueryObjectsTree_CustomDrawNodeCell);
			this.queryObjectsTreeList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.QueryObjectsTree_MouseDown);
			this.queryObjectsTreeList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.QueryObjectsTree_MouseUp);

			functionsTreeList.OptionsBehavior.ShowToolTips = true;
			functionsTreeList.OptionsBehavior.Editable = false;
			functionsTreeList.OptionsBehavior.AllowIncrementalSearch = false;
			functionsTreeList.OptionsBehavior.ShowToolTips = true;
			functionsTreeList.OptionsSelection.EnableAppearanceFocusedRow = false;
			functionsTreeList.OptionsSelection.MultiSelect = false;
			functionsTreeList.OptionsView.ShowColumns = false;
			functionsTreeList.OptionsView.ShowHorzLines = false;
			functionsTreeList.OptionsView.ShowVertLines = false;
			functionsTreeList.OptionsView.ShowIndicator = false;
			this.functionsTreeList.Columns.Add();
			this.functionsTreeList.Columns[0].VisibleIndex = 0;
			this.functionsTreeList.Columns[0].SortOrder = SortOrder.Ascending;
			this.functionsTreeList.Columns.Add();
			this.functionsTreeList.Columns[1].Visible = false;
			((DevExpress.XtraEditors.Container.EditorContainer)this.functionsTreeList).ToolTipController = FTooltipController;

			this.functionsTreeList.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(this.FunctionsTree_CustomDrawNodeCell);
			this.functionsTreeList.MouseDown += new System.Windows.Forms.MouseEventHandler(FunctionsTree_MouseDown);
			this.functionsTreeList.MouseUp += new System.Windows.Forms.MouseEventHandler(FunctionsTree_MouseUp);

			// The tooltip text is worked out on each hover from the node under the pointer.
			FTooltipController.GetActiveObjectInfo += new ToolTipControllerGetActiveObjectInfoEventHandler(this.FTooltipController_GetActiveObjectInfo);

			// These two handlers keep FLeftPaneVisible and FIsMetadataPageInactive in step with
			// what the user does.
			this.splitContainer.SplitGroupPanelCollapsed += new SplitGroupPanelCollapsedEventHandler(this.splitContainer_SplitGroupPanelCollapsed);
			xtraTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl_SelectedPageChanged);
		}

		/// <summary>
		/// Creates and lays out every control. In the left pane, panelControl1 (filter row plus
		/// tabbed object trees) takes 55% of the height, the auto-sized operator row sits below it,
		/// and the functions panel takes the remaining 45%.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DevExpressExpressionEditorView));
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOk = new DevExpress.XtraEditors.SimpleButton();
			this.btnSettings = new DevExpress.XtraEditors.SimpleButton();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.cbxFilterObjects = new DevExpress.XtraEditors.CheckButton();
			this.edtFilterForObjects = new DevExpress.XtraEditors.TextEdit();
			this.pictureBoxFilter1 = new System.Windows.Forms.PictureBox();
			this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			this.queryObjectsTreeList = new DevExpress.XtraTreeList.TreeList();
			this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
			this.objectsTreeList = new DevExpress.XtraTreeList.TreeList();
			this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
			this.cbxFilterFunctions = new DevExpress.XtraEditors.CheckButton();
			this.edtFilterForFunctions = new DevExpress.XtraEditors.TextEdit();
			this.pictureBoxFilter3 = new System.Windows.Forms.PictureBox();
			this.functionsTreeList = new DevExpress.XtraTreeList.TreeList();
			this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
			this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edtFilterForObjects.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFilter1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
			this.xtraTabControl.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.queryObjectsTreeList)).BeginInit();
			this.xtraTabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objectsTreeList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
			this.panelControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edtFilterForFunctions.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFilter3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.functionsTreeList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
			this.splitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
			this.SuspendLayout();
			//
			// btnCancel
			//
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(651, 457);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "{{ XtraBtnCancel }}";
			this.btnCancel.ToolTip = "{{ ctlSimpleBtnCancelTooltip3 }}";
			//
			// btnOk
			//
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(570, 457);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "{{ QryXtraButtonOK }}";
			this.btnOk.ToolTip = "{{ ctlButtonOKTooltip3 }}";
			//
			// btnSettings
			//
			this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.btnSettings.Image = (System.Drawing.Image)resources.GetObject("btnSettings.Image");
			this.btnSettings.Location = new System.Drawing.Point(6, 457);
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new System.Drawing.Size(24, 24);
			this.btnSettings.TabIndex = 2;
			this.btnSettings.ToolTip = "{{ QryXtraBtnSettings }}";
			//
			// tableLayoutPanel
			//
			this.tableLayoutPanel.ColumnCount = 1;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this.flowLayoutPanel, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.panelControl1, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.panelControl3, 0, 2);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 3;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(200, 451);
			this.tableLayoutPanel.TabIndex = 1;
			//
			// flowLayoutPanel
			//
			this.flowLayoutPanel.AutoSize = true;
			this.flowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel.Location = new System.Drawing.Point(3, 248);
			this.flowLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.flowLayoutPanel.Name = "flowLayoutPanel";
			this.flowLayoutPanel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.flowLayoutPanel.Size = new System.Drawing.Size(194, 1);
			this.flowLayoutPanel.TabIndex = 10;
			//
			// panelControl1
			//
			this.panelControl1.Controls.Add(this.cbxFilterObjects);
			this.panelControl1.Controls.Add(this.edtFilterForObjects);
			this.panelControl1.Controls.Add(this.pictureBoxFilter1);
			this.panelControl1.Controls.Add(this.xtraTabControl);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl1.Location = new System.Drawing.Point(3, 3);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(194, 242);
			this.panelControl1.TabIndex = 0;
			//
			// cbxFilterObjects
			//
			this.cbxFilterObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbxFilterObjects.Image = (System.Drawing.Image)resources.GetObject("cbxFilterObjects.Image");
			this.cbxFilterObjects.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.cbxFilterObjects.Location = new System.Drawing.Point(170, 3);
			this.cbxFilterObjects.Margin = new System.Windows.Forms.Padding(1, 3, 3, 1);
			this.cbxFilterObjects.Name = "cbxFilterObjects";
			this.cbxFilterObjects.Size = new System.Drawing.Size(21, 20);
			this.cbxFilterObjects.TabIndex = 2;
			//
			// edtFilterForObjects
			//
			this.edtFilterForObjects.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.edtFilterForObjects.Location = new System.Drawing.Point(22, 3);
			this.edtFilterForObjects.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
			this.edtFilterForObjects.Name = "edtFilterForObjects";
			this.edtFilterForObjects.Size = new System.Drawing.Size(144, 20);
			this.edtFilterForObjects.TabIndex = 3;
			this.edtFilterForObjects.ToolTip = "{{ QryXtraCEFilterForObjects }}";
			//
			// pictureBoxFilter1
			//
			this.pictureBoxFilter1.Image = (System.Drawing.Image)resources.GetObject("pictureBoxFilter1.Image");
			this.pictureBoxFilter1.Location = new System.Drawing.Point(3, 6);
			this.pictureBoxFilter1.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
			this.pictureBoxFilter1.Name = "pictureBoxFilter1";
			this.pictureBoxFilter1.Size = new System.Drawing.Size(15, 13);
			this.pictureBoxFilter1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxFilter1.TabIndex = 2;
			this.pictureBoxFilter1.TabStop = false;
			//
			// xtraTabControl
			//
			this.xtraTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.xtraTabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.xtraTabControl.Location = new System.Drawing.Point(0, 27);
			this.xtraTabControl.Name = "xtraTabControl";
			this.xtraTabControl.SelectedTabPage = this.xtraTabPage1;
			this.xtraTabControl.Size = new System.Drawing.Size(194, 215);
			this.xtraTabControl.TabIndex = 0;
			this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
																							this.xtraTabPage1,
																							this.xtraTabPage2});
			//
			// xtraTabPage1
			//
			this.xtraTabPage1.Controls.Add(this.queryObjectsTreeList);
			this.xtraTabPage1.Name = "tbSelectedObjects";
			this.xtraTabPage1.Size = new System.Drawing.Size(188, 187);
			this.xtraTabPage1.Text = "{{ xtraTabPage1Text }}";
			//
			// queryObjectsTreeList
			//
			this.queryObjectsTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.queryObjectsTreeList.Location = new System.Drawing.Point(0, 0);
			this.queryObjectsTreeList.Name = "QueryObjectsTree";
			this.queryObjectsTreeList.Size = new System.Drawing.Size(188, 187);
			this.queryObjectsTreeList.TabIndex = 0;
			//
			// xtraTabPage2
			//
			this.xtraTabPage2.Controls.Add(this.objectsTreeList);
			this.xtraTabPage2.Name = "xtraTabPage2";
			this.xtraTabPage2.Size = new System.Drawing.Size(188, 187);
			this.xtraTabPage2.Text = "{{ xtraTabPage2Text1 }}";
			//
			// objectsTreeList
			//
			this.objectsTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.objectsTreeList.Location = new System.Drawing.Point(0, 0);
			this.objectsTreeList.Name = "ObjectsTree";
			this.objectsTreeList.Size = new System.Drawing.Size(188, 187);
			this.objectsTreeList.TabIndex = 0;
			//
			// panelControl3
			//
			this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl3.Controls.Add(this.cbxFilterFunctions);
			this.panelControl3.Controls.Add(this.edtFilterForFunctions);
			this.panelControl3.Controls.Add(this.pictureBoxFilter3);
			this.panelControl3.Controls.Add(this.functionsTreeList);
			this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl3.Location = new System.Drawing.Point(3, 251);
			this.panelControl3.Name = "panelControl3";
			this.panelControl3.Size = new System.Drawing.Size(194, 197);
			this.panelControl3.TabIndex = 11;
			//
			// cbxFilterFunctions
			//
			this.cbxFilterFunctions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbxFilterFunctions.Image = (System.Drawing.Image)resources.GetObject("cbxFilterFunctions.Image");
			this.cbxFilterFunctions.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.cbxFilterFunctions.Location = new System.Drawing.Point(170, 3);
			this.cbxFilterFunctions.Margin = new System.Windows.Forms.Padding(1, 3, 3, 1);
			this.cbxFilterFunctions.Name = "cbxFilterFunctions";
			this.cbxFilterFunctions.Size = new System.Drawing.Size(21, 20);
			this.cbxFilterFunctions.TabIndex = 4;
			//
			// edtFilterForFunctions
			//
			this.edtFilterForFunctions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.edtFilterForFunctions.Location = new System.Drawing.Point(22, 3);
			this.edtFilterForFunctions.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
			this.edtFilterForFunctions.Name = "edtFilterForFunctions";
			this.edtFilterForFunctions.Size = new System.Drawing.Size(144, 20);
			this.edtFilterForFunctions.TabIndex = 6;
			this.edtFilterForFunctions.ToolTip = "{{ QryXtraCEFilterForObjects }}";
			//
			// pictureBoxFilter3
			//
			this.pictureBoxFilter3.Image = (System.Drawing.Image)resources.GetObject("pictureBoxFilter3.Image");
			this.pictureBoxFilter3.Location = new System.Drawing.Point(3, 6);
			this.pictureBoxFilter3.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
			this.pictureBoxFilter3.Name = "pictureBoxFilter3";
			this.pictureBoxFilter3.Size = new System.Drawing.Size(15, 13);
			this.pictureBoxFilter3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxFilter3.TabIndex = 5;
			this.pictureBoxFilter3.TabStop = false;
			//
			// functionsTreeList
			//
			this.functionsTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.functionsTreeList.Location = new System.Drawing.Point(3, 27);
			this.functionsTreeList.Name = "FunctionsTree";
			this.functionsTreeList.Size = new System.Drawing.Size(188, 167);
			this.functionsTreeList.TabIndex = 1;
			//
			// splitContainer
			//
			this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer.Location = new System.Drawing.Point(0, 0);
			this.splitContainer.Name = "splitContainer";
			this.splitContainer.Panel1.Controls.Add(this.tableLayoutPanel);
			this.splitContainer.Panel1.Text = "Panel1";
			this.splitContainer.Panel2.Controls.Add(this.panelControl5);
			this.splitContainer.Panel2.Padding = new System.Windows.Forms.Padding(3);
			this.splitContainer.Panel2.Text = "Panel2";
			this.splitContainer.Size = new System.Drawing.Size(738, 451);
			this.splitContainer.SplitterPosition = 200;
			this.splitContainer.TabIndex = 4;
			this.splitContainer.Text = "splitContainerControl";
			//
			// panelControl5
			//
			this.panelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl5.Location = new System.Drawing.Point(3, 3);
			this.panelControl5.Name = "panelControl5";
			this.panelControl5.Size = new System.Drawing.Size(527, 445);
			this.panelControl5.TabIndex = 0;
			//
			// DevExpressExpressionEditorView
			//
			this.AcceptButton = this.btnOk;
			this.AccessibleName = "{{ DlgQBExpressionEditor }}";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(738, 492);
			this.Controls.Add(this.splitContainer);
			this.Controls.Add(this.btnSettings);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.MinimumSize = new System.Drawing.Size(500, 400);
			this.Name = "DevExpressExpressionEditorView";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "{{ SQBExpressionEditorTitle }}";
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edtFilterForObjects.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFilter1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
			this.xtraTabControl.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.queryObjectsTreeList)).EndInit();
			this.xtraTabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objectsTreeList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
			this.panelControl3.ResumeLayout(false);
			this.panelControl3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edtFilterForFunctions.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFilter3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.functionsTreeList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
			this.splitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.ComponentModel.IContainer components = null;
		private PanelControl panelControl1;
		/// <summary>
		/// Drag threshold box centred on the last mouse-down point over a node, or Rectangle.Empty
		/// when no drag can start; all three trees share it, so the latest press in any tree wins.
		/// </summary>
		private Rectangle dragBoxFromMouseDown;
        /// <summary>
        /// The explicit IExpressionEditorView members from here to Close only forward to the Form's
        /// own properties, events and methods.
        /// </summary>
        System.Windows.Forms.FormStartPosition IExpressionEditorView.StartPosition
		{
			get
			{
				return StartPosition;
			}
			set
			{
				StartPosition = value;
			}
		}

		int IExpressionEditorView.Left
		{
			get
			{
				return Left;
			}
			set
			{
				Left = value;
			}
		}

		int IExpressionEditorView.Top
		{
            get
            {
                return Top;
            }
            set
            {
                Top = value;
            }
		}

        int IExpressionEditorView.Width
		{
			get
			{
				return Width;
			}
			set
			{
				Width = value;
			}
		}

        int IExpressionEditorView.Height
		{
			get
			{
				return Height;
			}
			set
			{
				Height = value;
			}
		}

        System.Windows.Forms.DialogResult IExpressionEditorView.DialogResult
		{
			get
			{
				return DialogResult;
			}
			set
			{
				DialogResult = value;
			}
		}

		bool IExpressionEditorView.Visible
		{
			get
			{
				return Visible;
			}
			set
			{
				Visible = value;
			}
		}

		event EventHandler IExpressionEditorView.VisibleChanged
		{
			add
			{
				VisibleChanged += value;
			}
			remove
			{
				VisibleChanged -= value;
			}
		}

        /// <summary>
        /// Runs the form modally; btnOk and btnCancel carry DialogResult OK and Cancel, so clicking
        /// either one ends the dialog with that result.
        /// </summary>
        System.Windows.Forms.DialogResult IExpressionEditorView.ShowDialog()
		{
			return ShowDialog();
		}

		void IExpressionEditorView.Close()
		{
			Close();
		}

		/// <summary>
		/// Stays true until the user has opened the metadata tab at least once.
		/// </summary>
		public bool IsMetadataPageInactive
		{
			get
			{
				return FIsMetadataPageInactive;
			}
		}

        /// <summary>
        /// Gives 0 for the query objects tab and 1 for the metadata tab, following the order in
        /// which the pages were added to the tab control.
        /// </summary>
        public int SelectedTabIndex
		{
			get
			{
				return xtraTabControl.SelectedTabPageIndex;
			}
		}

		/// <summary>
		/// State of the toggle beside the object filter box; the highlight drawing in both object
		/// trees uses only the filter text, not this toggle.
		/// </summary>
		public bool FilterObjects
		{
			get
			{
				return cbxFilterObjects.Checked;
			}
		}

        public string FilterTextForObjects
		{
			get
			{
				return edtFilterForObjects.Text;
			}
		}

		public bool FilterFunctions
		{
			get
			{
				return cbxFilterFunctions.Checked;
			}
		}

        public string FilterTextForFunctions
		{
			get
			{
				return edtFilterForFunctions.Text;
			}
		}

        public bool ShowSettingsButton
		{
			get
			{
				return btnSettings.Visible;
			}
			set
			{
				btnSettings.Visible = value;
			}
		}

		public int SplitterPosition
		{
			get
			{
				return splitContainer.SplitterPosition;
			}
			set
			{
				splitContainer.SplitterPosition = value;
			}
		}

        /// <summary>
        /// Returned as Control so that callers can pass it back to the node facades, which cast it
        /// to TreeList.
        /// </summary>
        public System.Windows.Forms.Control ObjectsTree
		{
			get
			{
				return this.objectsTreeList;
			}
		}

        public System.Windows.Forms.Control QueryObjectsTree
		{
			get
			{
				return this.queryObjectsTreeList;
			}
		}

        public System.Windows.Forms.Control FunctionsTree
		{
			get
			{
				return this.functionsTreeList;
			}
		}

		/// <summary>
		/// Setting false sets the split container's CollapsePanel to Panel1 (the tree pane) and
		/// setting true sets it to None; OnVisibleChanged applies the same value again when the
		/// form is shown.
		/// </summary>
		public bool LeftPaneVisible
		{
			get
			{
				return FLeftPaneVisible;
			}
			set
			{
				FLeftPaneVisible = value;
				splitContainer.CollapsePanel = (FLeftPaneVisible) ? SplitCollapsePanel.None : SplitCollapsePanel.Panel1;
			}
		}

		/// <summary>
		/// Clearing CancelButton stops the Escape key from triggering btnCancel, while a click on
		/// btnCancel still returns Cancel because the button's own DialogResult is set.
		/// </summary>
		public bool CloseOnEscape
		{
			get
			{
				return FCloseOnEscape;
			}
			set
			{
				FCloseOnEscape = value;
				this.CancelButton = (FCloseOnEscape) ? btnCancel : null;
			}
		}

		/// <summary>
		/// Only when disposing, it unhooks the handlers attached in the constructor and in
		/// FillOperators, then disposes the components container and the tooltip controller, which
		/// was created outside that container.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
                foreach (System.Windows.Forms.Control control in this.flowLayoutPanel.Controls)
				{
                    if (control is System.Windows.Forms.Button)
					{
						control.Click -= new EventHandler(this.operatorButton_Click);
					}
				}
				this.objectsTreeList.BeforeExpand -= new BeforeExpandEventHandler(this.ObjectsTree_BeforeExpand);
				this.objectsTreeList.CustomDrawNodeCell -= new CustomDrawNodeCellEventHandler(this.ObjectsTree_CustomDrawNodeCell);
				this.objectsTreeList.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.ObjectsTree_MouseDown);
				this.objectsTreeList.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.ObjectsTree_MouseUp);
				this.queryObjectsTreeList.CustomDrawNodeCell -= new CustomDrawNodeCellEventHandler(this.QueryObjectsTree_CustomDrawNodeCell);
				this.queryObjectsTreeList.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.QueryObjectsTree_MouseDown);
				this.queryObjectsTreeList.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.QueryObjectsTree_MouseUp);
				this.functionsTreeList.CustomDrawNodeCell -= new CustomDrawNodeCellEventHandler(this.FunctionsTree_CustomDrawNodeCell);
				this.functionsTreeList.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.FunctionsTree_MouseDown);
				this.functionsTreeList.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.FunctionsTree_MouseUp);
				this.splitContainer.SplitGroupPanelCollapsed -= new SplitGroupPanelCollapsedEventHandler(this.splitContainer_SplitGroupPanelCollapsed);
				this.xtraTabControl.SelectedPageChanged -= new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl_SelectedPageChanged);

				if (components != null)
					components.Dispose();
				this.FTooltipController.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Applies the stored left pane choice each time the form becomes visible, so a value set
		/// while the form was hidden takes effect when it is shown.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			if (Visible)
			{
				splitContainer.CollapsePanel = (FLeftPaneVisible) ? SplitCollapsePanel.None : SplitCollapsePanel.Panel1;
			}
			base.OnVisibleChanged(e);
		}

		/// <summary>
		/// Draws a grey caption across the full client width, limited to the height and vertical
		/// position of btnOk, bottom aligned and centred between the buttons.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			Rectangle textBounds = ClientRectangle;
			textBounds.Y = btnOk.Top;
			textBounds.Height = btnOk.Height;
			TextRenderer.DrawText(e.Graphics, "{{ ExpressionEditorBackgroundText }}", Font, textBounds, Color.DarkGray,
				TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter);
		}

		/// <summary>
		/// Passes the form to the shared localizer, then appends a fixed suffix to the caption; the
		/// EndsWith check stops repeated calls from adding the suffix twice.
		/// </summary>
		public void LocalizeForm()
		{
			Localizer localizer = Helpers.Localizer;

			// Dialog caption(title bar)
			localizer.LocalizeForm(this);
			const string appendixCaption = " (Deprecated DevExpress control)";
			if (!Text.EndsWith(appendixCaption))
					Text = Text + appendixCaption;
		}

		/// <summary>
		/// All three trees share the same image list, and the ImageIndex values set in the Fill
		/// methods and in ObjectsTree_BeforeExpand index into it.
		/// </summary>
		public void SetImageList(System.Windows.Forms.ImageList imageList)
		{
			objectsTreeList.SelectImageList = imageList;
			functionsTreeList.SelectImageList = imageList;
			queryObjectsTreeList.SelectImageList = imageList;
		}

		#region TreeList callbacks
		/// <summary>
		/// Owner-draws every cell. It fills from the cell's left edge to 1 pixel short of the
		/// tree's right edge with the highlight or row colour, draws the text 2 pixels in from each
		/// side, then inverts each occurrence of the object filter text. Setting Handled suppresses
		/// the default drawing.
		/// </summary>
		private void ObjectsTree_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
		{
			Color backColor = e.Node.Selected ? SystemColors.Highlight : objectsTreeList.Appearance.Row.BackColor;
			Color foreColor = e.Node.Selected ? SystemColors.HighlightText : objectsTreeList.Appearance.Row.ForeColor;
			Rectangle textBounds = e.Bounds;
			textBounds.Width = objectsTreeList.ClientRectangle.Right - textBounds.Left - 1;
			using (Brush brush = new SolidBrush(backColor))
				e.Graphics.FillRectangle(brush, textBounds);
			textBounds.Inflate(-2, 0);
			TextRenderer.DrawText(e.Graphics,
				e.CellText,
				objectsTreeList.Font,
				textBounds,
				foreColor,
				TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter
					| TextFormatFlags.NoPadding);

			// Nodes without a Tag get no match highlighting.
			if (e.Node.Tag != null)
			{
				string filterText = edtFilterForObjects.Text;
				// The first search ignores case; for example the filter "id" in the cell "OrderID"
				// matches at index 5.
				int matchIndex = e.CellText.IndexOf(filterText, StringComparison.InvariantCultureIgnoreCase);

				while (!string.IsNullOrEmpty(filterText) && matchIndex != -1)
				{
					// Replaces the filter with the text as it actually appears in the cell, so
					// "id" becomes "ID" and the later ordinal searches look for that exact
					// spelling.
					filterText = e.CellText.Substring(matchIndex, filterText.Length);

					// The width of the text before the match gives the highlight's x offset; it is
					// measured with the same font and flags as the drawn text, plus NoClipping.
					Size prefixSize = TextRenderer.MeasureText(e.Graphics, e.CellText.Substring(0, matchIndex),
						objectsTreeList.Font, new Size(),
						TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine
							| TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
					Size matchSize = TextRenderer.MeasureText(e.Graphics, filterText, objectsTreeList.Font, new Size(),
						TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine
							| TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
					matchSize.Height = textBounds.Height - 2;
					// Applies the PatInvert raster operation to a rectangle as wide as the match,
					// starting 1 pixel below the top of the text bounds and 2 pixels shorter than
					// them.
					e.Graphics.CopyFromScreen(textBounds.X + prefixSize.Width, textBounds.Y + 1, textBounds.X + prefixSize.Width,
						textBounds.Y + 1, matchSize, CopyPixelOperation.PatInvert);

					// The next search starts after the end of this match, so matches never
					// overlap: "aa" in "aaaa" marks indexes 0 and 2. Later searches are ordinal
					// and match only the casing found first.
					int offset = matchIndex + filterText.Length;
					matchIndex = e.CellText.IndexOf(filterText, offset, StringComparison.Ordinal);
				}
			}
			e.Handled = true;
		}
		#endregion

		#region TreeListNode/TreeListNodes facades for the sake of testing
		/// <summary>
		/// Each facade casts its argument, so a null node throws NullReferenceException and a node
		/// of another type throws InvalidCastException; only GetNodeTag returns null for a null
		/// node.
		/// </summary>
		public object GetPrevVisibleNode(object node)
		{
			return ((TreeListNode)node).PrevVisibleNode;
		}

		public object GetNextVisibleNode(object node)
		{
			return ((TreeListNode)node).NextVisibleNode;
		}

		public object GetParentNode(object node)
		{
			return ((TreeListNode)node).ParentNode;
		}

		public object GetNodeTag(object node)
		{
			if (node == null)
				return null;
			return ((TreeListNode)node).Tag;
		}

		/// <summary>
		/// Reads column 0, which holds the display name set by the Fill methods and by
		/// ObjectsTree_BeforeExpand.
		/// </summary>
		public string GetNodeText(object node)
		{
			return (string)((TreeListNode)node)[0];
		}

		public void ExpandNode(object node)
		{
			((TreeListNode)node).Expanded = true;
		}

		/// <summary>
		/// Returns the first selected node, or null when nothing is selected; with MultiSelect
		/// turned off in the constructor there is at most one.
		/// </summary>
		public object GetSelectedTreeNode(System.Windows.Forms.Control treeControl)
		{
			TreeListSelection selection = ((TreeList)treeControl).Selection;
			if (selection.Count > 0)
				return selection[0];
			return null;
		}

		public void SetSelectedTreeNode(System.Windows.Forms.Control treeControl, object node)
		{
			((TreeListNode)node).Selected = true;
		}

		/// <summary>
		/// Counts top-level nodes only, not their children.
		/// </summary>
		public int GetTreeNodeCount(System.Windows.Forms.Control treeControl)
		{
			return ((TreeList)treeControl).Nodes.Count;
		}

		public object GetRootTreeNode(System.Windows.Forms.Control treeControl)
		{
			TreeListNodes nodes = ((TreeList)treeControl).Nodes;
			if (nodes.Count > 0)
				return nodes[0];
			return null;
		}

		/// <summary>
		/// Does nothing on an empty tree.
		/// </summary>
		public void ScrollTreeToTop(System.Windows.Forms.Control treeControl)
		{
			TreeList treeList = (TreeList)treeControl;
			if (treeList.Nodes.Count > 0)
				treeList.TopVisibleNodeIndex = 0;
		}
		#endregion

		#region Object tree events
		/// <summary>
		/// Loads an object's fields on first expand. It skips nodes whose Tag is not a
		/// MetadataObject, and it skips when the first child already has a Tag, which marks the
		/// fields as loaded. Otherwise it clears any untagged children and appends one node per
		/// field, using image 0. When no handler is attached, nothing changes.
		/// </summary>
		private void ObjectsTree_BeforeExpand(object sender, BeforeExpandEventArgs e)
		{
			MetadataObject o = e.Node.Tag as MetadataObject;
			if (o == null)
				return;
			if ((e.Node.FirstNode != null) && (e.Node.FirstNode.Tag != null))
				return;
			if (GetMetadataObjectFields != null)
			{
				// BeginUpdate and EndUpdate sit in try/finally, so tree updates resume even if the
				// handler or AppendNode throws.
				e.Node.TreeList.BeginUpdate();
				try
				{
					e.Node.Nodes.Clear();
					foreach (NodeData field in GetMetadataObjectFields(this, o))
					{
						TreeListNode fieldNode = objectsTreeList.AppendNode(new object[] { field.Name, field.ToolTipText }, e.Node);
						// The Tag here is the NodeData itself, whereas the Fill methods store
						// NodeData.Tag.
						fieldNode.Tag = field;
						fieldNode.ImageIndex = fieldNode.SelectImageIndex = 0;
					}
				}
				finally
				{
					e.Node.TreeList.EndUpdate();
				}
			}
		}

		/// <summary>
		/// Selects the node under the pointer and records a box of SystemInformation.DragSize
		/// centred on the press. With a 4 by 4 drag size and a press at (50, 20), the box spans
		/// (48, 18) to (52, 22). A press on empty space clears the box, so no drag can start.
		/// </summary>
		private void ObjectsTree_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TreeListHitInfo hitInfo = objectsTreeList.CalcHitInfo(e.Location);
			if (hitInfo.Node != null)
			{
				hitInfo.Node.Selected = true;
				Size dragSize = SystemInformation.DragSize;
				dragBoxFromMouseDown = new Rectangle(new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);
			}
			else
				dragBoxFromMouseDown = Rectangle.Empty;
		}

		/// <summary>
		/// Releasing the button ends any pending drag, whether or not a drag began.
		/// </summary>
		private void ObjectsTree_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			dragBoxFromMouseDown = Rectangle.Empty;
		}

		/// <summary>
		/// Forwards each operator button click with the button as sender, so subscribers can read
		/// the operator from its Text.
		/// </summary>
		private void operatorButton_Click(object sender, EventArgs e)
		{
			if (OperatorButtonClick != null)
				OperatorButtonClick(sender, e);
		}
		#endregion

		#region Query object tree events
		/// <summary>
		/// Draws the same way as the metadata tree and also highlights the object filter text,
		/// because both object tabs share one filter box.
		/// </summary>
		private void QueryObjectsTree_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
		{
			Color backColor = e.Node.Selected ? SystemColors.Highlight : queryObjectsTreeList.Appearance.Row.BackColor;
			Color foreColor = e.Node.Selected ? SystemColors.HighlightText : queryObjectsTreeList.Appearance.Row.ForeColor;
			Rectangle textBounds = e.Bounds;
			textBounds.Width = queryObjectsTreeList.ClientRectangle.Right - textBounds.Left - 1;
			using (Brush brush = new SolidBrush(backColor))
				e.Graphics.FillRectangle(brush, textBounds);
			textBounds.Inflate(-2, 0);
			TextRenderer.DrawText(e.Graphics,
				e.CellText,
				queryObjectsTreeList.Font,
				textBounds,
				foreColor,
				TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter
					| TextFormatFlags.NoPadding);

			if (e.Node.Tag != null)
			{
				string filterText = edtFilterForObjects.Text;
				int matchIndex = e.CellText.IndexOf(filterText, StringComparison.InvariantCultureIgnoreCase);

				while (!string.IsNullOrEmpty(filterText) && matchIndex != -1)
				{
					filterText = e.CellText.Substring(matchIndex, filterText.Length);

					Size prefixSize = TextRenderer.MeasureText(e.Graphics, e.CellText.Substring(0, matchIndex),
						queryObjectsTreeList.Font, new Size(),
						TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine
							| TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
					Size matchSize = TextRenderer.MeasureText(e.Graphics, filterText, queryObjectsTreeList.Font, new Size(),
						TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine
							| TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
					matchSize.Height = textBounds.Height - 2;
					e.Graphics.CopyFromScreen(textBounds.X + prefixSize.Width, textBounds.Y + 1, textBounds.X + prefixSize.Width,
						textBounds.Y + 1, matchSize, CopyPixelOperation.PatInvert);

					int offset = matchIndex + filterText.Length;
					matchIndex = e.CellText.IndexOf(filterText, offset, StringComparison.Ordinal);
				}
			}
			e.Handled = true;
		}

		private void QueryObjectsTree_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TreeListHitInfo hitInfo = queryObjectsTreeList.CalcHitInfo(e.Location);
			if (hitInfo.Node != null)
			{
				hitInfo.Node.Selected = true;
				Size dragSize = SystemInformation.DragSize;
				dragBoxFromMouseDown = new Rectangle(new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);
			}
			else
				dragBoxFromMouseDown = Rectangle.Empty;
		}

		private void QueryObjectsTree_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			dragBoxFromMouseDown = Rectangle.Empty;
		}
		#endregion

		#region Function tree events
		/// <summary>
		/// Draws the same way as the object trees but takes its text from the functions filter box,
		/// and it highlights matches on every node, tagged or not.
		/// </summary>
		private void FunctionsTree_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
		{
			Color backColor = e.Node.Selected ? SystemColors.Highlight : functionsTreeList.Appearance.Row.BackColor;
			Color foreColor = e.Node.Selected ? SystemColors.HighlightText : functionsTreeList.Appearance.Row.ForeColor;
			Rectangle textBounds = e.Bounds;
			textBounds.Width = functionsTreeList.ClientRectangle.Right - textBounds.Left - 1;
			using (Brush brush = new SolidBrush(backColor))
				e.Graphics.FillRectangle(brush, textBounds);
			textBounds.Inflate(-2, 0);
			TextRenderer.DrawText(e.Graphics,
				e.CellText,
				functionsTreeList.Font,
				textBounds,
				foreColor,
				TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter
					| TextFormatFlags.NoPadding);

			string filterText = edtFilterForFunctions.Text;
			int matchIndex = e.CellText.IndexOf(filterText, StringComparison.InvariantCultureIgnoreCase);

			while (!string.IsNullOrEmpty(filterText) && matchIndex != -1)
			{
				filterText = e.CellText.Substring(matchIndex, filterText.Length);

				Size prefixSize = TextRenderer.MeasureText(e.Graphics, e.CellText.Substring(0, matchIndex), functionsTreeList.Font,
					new Size(), TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine
						| TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
				Size matchSize = TextRenderer.MeasureText(e.Graphics, filterText, functionsTreeList.Font, new Size(),
					TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine
						| TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
				matchSize.Height = textBounds.Height - 2;
				e.Graphics.CopyFromScreen(textBounds.X + prefixSize.Width, textBounds.Y + 1, textBounds.X + prefixSize.Width,
					textBounds.Y + 1, matchSize, CopyPixelOperation.PatInvert);

				int offset = matchIndex + filterText.Length;
				matchIndex = e.CellText.IndexOf(filterText, offset, StringComparison.Ordinal);
			}
			e.Handled = true;
		}

		private void FunctionsTree_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TreeListHitInfo hitInfo = functionsTreeList.CalcHitInfo(e.Location);
			if (hitInfo.Node != null)
			{
				hitInfo.Node.Selected = true;
				Size dragSize = SystemInformation.DragSize;
				dragBoxFromMouseDown = new Rectangle(new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);
			}
			else
				dragBoxFromMouseDown = Rectangle.Empty;
		}

		private void FunctionsTree_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			dragBoxFromMouseDown = Rectangle.Empty;
		}
		#endregion

		/// <summary>
		/// Records the first visit to the metadata tab, then raises SelectedTabChanged on every tab
		/// change.
		/// </summary>
		private void xtraTabControl_SelectedPageChanged(object sender, EventArgs e)
		{
			if ((xtraTabControl.SelectedTabPage == xtraTabPage2) && (FIsMetadataPageInactive))
				FIsMetadataPageInactive = false;
			if (SelectedTabChanged != null)
				SelectedTabChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Stores the split container's Collapsed state, inverted, so the next OnVisibleChanged
		/// applies the state the user left.
		/// </summary>
		private void splitContainer_SplitGroupPanelCollapsed(object sender, EventArgs e)
		{
			FLeftPaneVisible = !splitContainer.Collapsed;
		}

		/// <summary>
		/// Adds the caller's editor to the right pane; its docking and size are whatever the caller
		/// set on it.
		/// </summary>
		public void AddTextEditor(System.Windows.Forms.Control textEditor)
		{
			panelControl5.Controls.Add(textEditor);
		}

		/// <summary>
		/// Rebuilds the metadata tree from scratch with top-level nodes and at most one level of
		/// children; deeper fields arrive later through ObjectsTree_BeforeExpand. The list must not
		/// be null, because foreach over null throws.
		/// </summary>
		public void FillObjectTree(List<NodeData> nodes)
		{
			objectsTreeList.BeginUpdate();
			try
			{
				objectsTreeList.Nodes.Clear();
				foreach (NodeData node in nodes)
				{
					TreeListNode objNode = objectsTreeList.AppendNode(new object[] { node.Name, node.ToolTipText }, null);
					objNode.Tag = node.Tag;
					objNode.ImageIndex = objNode.SelectImageIndex = node.ImageIndex;
					if (node.Children != null)
					{
						foreach (NodeData field in node.Children)
						{
							TreeListNode fieldNode = objectsTreeList.AppendNode(new object[] { field.Name, field.ToolTipText }, objNode);
							fieldNode.Tag = field.Tag;
							fieldNode.ImageIndex = fieldNode.SelectImageIndex = field.ImageIndex;
						}
					}
				}
			}
			finally
			{
				objectsTreeList.EndUpdate();
			}
		}

		/// <summary>
		/// Builds the query objects tab the same way as FillObjectTree; this tree has no
		/// BeforeExpand handler, so it shows only the two levels supplied.
		/// </summary>
		public void FillQueryObjectsTree(List<NodeData> nodes)
		{
			queryObjectsTreeList.BeginUpdate();
			try
			{
				queryObjectsTreeList.Nodes.Clear();
				foreach (NodeData node in nodes)
				{
					TreeListNode objNode = queryObjectsTreeList.AppendNode(new object[] { node.Name, node.ToolTipText }, null);
					objNode.Tag = node.Tag;
					objNode.ImageIndex = objNode.SelectImageIndex = node.ImageIndex;
					if (node.Children != null)
					{
						foreach (NodeData field in node.Children)
						{
							TreeListNode fieldNode = queryObjectsTreeList.AppendNode(new object[] { field.Name, field.ToolTipText }, objNode);
							fieldNode.Tag = field.Tag;
							fieldNode.ImageIndex = fieldNode.SelectImageIndex = field.ImageIndex;
						}
					}
				}
			}
			finally
			{
				queryObjectsTreeList.EndUpdate();
			}
		}

		/// <summary>
		/// Detaches the click handler from the existing buttons and clears the row, then adds one
		/// button per string, in list order, from DevExpressControlFactory.GetOperatorButton. An
		/// empty list leaves the auto-sizing row empty.
		/// </summary>
		public void FillOperators(List<string> operatorList)
		{
            foreach (System.Windows.Forms.Control control in this.flowLayoutPanel.Controls)
			{
                if (control is System.Windows.Forms.Button)
				{
					control.Click -= new EventHandler(this.operatorButton_Click);
				}
			}
			this.flowLayoutPanel.Controls.Clear();
			if (operatorList.Count > 0)
			{
				foreach (string text in operatorList)
				{
					ISimpleButton btn = DevExpressControlFactory.GetOperatorButton();
					btn.GetControl().Text = text;
					btn.Click += new EventHandler(this.operatorButton_Click);
					this.flowLayoutPanel.Controls.Add(btn.GetControl());
				}
			}
		}

		/// <summary>
		/// Builds the functions tree as a flat list; any Children on the NodeData entries are not
		/// added.
		/// </summary>
		public void FillFunctionsTree(List<NodeData> nodes)
		{
			functionsTreeList.BeginUpdate();
			try
			{
				functionsTreeList.Nodes.Clear();
				foreach (NodeData node in nodes)
				{
					TreeListNode objNode = functionsTreeList.AppendNode(new object[] { node.Name, node.ToolTipText }, null);
					objNode.Tag = node.Tag;
					objNode.ImageIndex = objNode.SelectImageIndex = node.ImageIndex;
				}
			}
			finally
			{
				functionsTreeList.EndUpdate();
			}
		}

		/// <summary>
		/// True once the pointer has left the box recorded on mouse down. An empty box means no
		/// node was pressed or the button was released, so no drag starts. The coordinates are
		/// client coordinates of the tree where the press happened.
		/// </summary>
		public bool ShouldBeginDrag(int x, int y)
		{
			return (dragBoxFromMouseDown != Rectangle.Empty) && (!dragBoxFromMouseDown.Contains(x, y));
		}

		/// <summary>
		/// When the pointer is over a cell, shows column 1 of that node as the tooltip. The
		/// TreeListCellToolTipInfo identifies the hovered node and column to the controller. The
		/// cast to TreeList holds because only the three trees are given this controller.
		/// </summary>
		private void FTooltipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			TreeListHitInfo treeListHitInfo = ((TreeList)e.SelectedControl).CalcHitInfo(e.ControlMousePosition);
			if (treeListHitInfo.HitInfoType == HitInfoType.Cell)
			{
				object o = new TreeListCellToolTipInfo(treeListHitInfo.Node, treeListHitInfo.Column, null);
				string text = (string)treeListHitInfo.Node[1];
				e.Info = new ToolTipControlInfo(o, text);
			}
		}

		/// <summary>
		/// Raised after every tab change, once FIsMetadataPageInactive has been updated.
		/// </summary>
		public event EventHandler SelectedTabChanged;

		public event EventHandler OperatorButtonClick;

		/// <summary>
		/// Raised for an object's fields when its node is first expanded; with no subscriber,
		/// expanding loads nothing.
		/// </summary>
		public event GetMetadataObjectFieldsEventHandler GetMetadataObjectFields;

		/// <summary>
		/// From here on, the events add and remove handlers directly on the inner controls, so
		/// sender is that control, not this form.
		/// </summary>
		public event System.EventHandler SettingsButtonClick
		{
			add
			{
				btnSettings.Click += value;
			}
			remove
			{
				btnSettings.Click -= value;
			}
		}

		public event System.EventHandler FilterObjectsChanged
		{
			add
			{
				cbxFilterObjects.CheckedChanged += value;
			}
			remove
			{
				cbxFilterObjects.CheckedChanged -= value;
			}
		}

		public event System.EventHandler FilterTextForObjectsChanged
		{
			add
			{
				edtFilterForObjects.TextChanged += value;
			}
			remove
			{
				edtFilterForObjects.TextChanged -= value;
			}
		}

        public event System.Windows.Forms.KeyEventHandler FilterForObjectsKeyDown
		{
			add
			{
				edtFilterForObjects.KeyDown += value;
			}
			remove
			{
				edtFilterForObjects.KeyDown -= value;
			}
		}

        public event System.Windows.Forms.KeyEventHandler ObjectTreeKeyDown
		{
			add
			{
				objectsTreeList.KeyDown += value;
			}
			remove
			{
				objectsTreeList.KeyDown -= value;
			}
		}

		public event System.EventHandler ObjectTreeDoubleClick
		{
			add
			{
				objectsTreeList.DoubleClick += value;
			}
			remove
			{
				objectsTreeList.DoubleClick -= value;
			}
		}

        public event System.Windows.Forms.MouseEventHandler ObjectTreeMouseUp
		{
			add
			{
				objectsTreeList.MouseUp += value;
			}
			remove
			{
				objectsTreeList.MouseUp -= value;
			}
		}

        public event System.Windows.Forms.MouseEventHandler ObjectTreeMouseMove
		{
			add
			{
				objectsTreeList.MouseMove += value;
			}
			remove
			{
				objectsTreeList.MouseMove -= value;
			}
		}

		public event System.EventHandler FilterFunctionsChanged
		{
			add
			{
				cbxFilterFunctions.CheckedChanged += value;
			}
			remove
			{
				cbxFilterFunctions.CheckedChanged -= value;
			}
		}

		public event System.EventHandler FilterTextForFunctionsChanged
		{
			add
			{
				edtFilterForFunctions.TextChanged += value;
			}
			remove
			{
				edtFilterForFunctions.TextChanged -= value;
			}
		}

        public event System.Windows.Forms.KeyEventHandler FilterForFunctionsKeyDown
		{
			add
			{
				edtFilterForFunctions.KeyDown += value;
			}
			remove
			{
				edtFilterForFunctions.KeyDown -= value;
			}
		}

        public event System.Windows.Forms.KeyEventHandler FunctionTreeKeyDown
		{
			add
			{
				functionsTreeList.KeyDown += value;
			}
			remove
			{
				functionsTreeList.KeyDown -= value;
			}
		}

		public event System.EventHandler FunctionTreeDoubleClick
		{
			add
			{
				functionsTreeList.DoubleClick += value;
			}
			remove
			{
				functionsTreeList.DoubleClick -= value;
			}
		}

        public event System.Windows.Forms.MouseEventHandler FunctionTreeMouseUp
		{
			add
			{
				functionsTreeList.MouseUp += value;
			}
			remove
			{
				functionsTreeList.MouseUp -= value;
			}
		}

        public event System.Windows.Forms.MouseEventHandler FunctionTreeMouseMove
		{
			add
			{
				functionsTreeList.MouseMove += value;
			}
			remove
			{
				functionsTreeList.MouseMove -= value;
			}
		}
        
        public event System.Windows.Forms.KeyEventHandler QueryObjectTreeKeyDown
		{
			add
			{
				queryObjectsTreeList.KeyDown += value;
			}
			remove
			{
				queryObjectsTreeList.KeyDown -= value;
			}
		}

		public event System.EventHandler QueryObjectTreeDoubleClick
		{
			add
			{
				queryObjectsTreeList.DoubleClick += value;
			}
			remove
			{
				queryObjectsTreeList.DoubleClick -= value;
			}
		}

        public event System.Windows.Forms.MouseEventHandler QueryObjectTreeMouseUp
		{
			add
			{
				queryObjectsTreeList.MouseUp += value;
			}
			remove
			{
				queryObjectsTreeList.MouseUp -= value;
			}
		}

        public event System.Windows.Forms.MouseEventHandler QueryObjectTreeMouseMove
		{
			add
			{
				this.queryObjectsTreeList.MouseMove += value;
			}
			remove
			{
				this.queryObjectsTreeList.MouseMove -= value;
			}
		}

        public event System.Windows.Forms.MouseEventHandler SplitterMouseUp
		{
			add
			{
				splitContainer.MouseUp += value;
			}
			remove
			{
				splitContainer.MouseUp -= value;
			}
		}

		/// <summary>
		/// True when the metadata tree has no top-level nodes, for example before FillObjectTree
		/// runs or after it was given an empty list.
		/// </summary>
		public bool IsMetadataEmpty
		{
			get
			{
				return objectsTreeList.Nodes.Count == 0;
			}
		}

		#region DevExpress control configuration
		/// <summary>
		/// xtraTabPage1 holds the query objects tree and xtraTabPage2 holds the metadata tree.
		/// </summary>
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl;
		private DevExpress.XtraEditors.SimpleButton btnOk;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnSettings;
		private DevExpress.XtraEditors.TextEdit edtFilterForObjects;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
		private System.Windows.Forms.PictureBox pictureBoxFilter1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private DevExpress.XtraTreeList.TreeList objectsTreeList;
		private DevExpress.XtraTreeList.TreeList queryObjectsTreeList;
		private PanelControl panelControl3;
		private CheckButton cbxFilterObjects;
		private TextEdit edtFilterForFunctions;
		private PictureBox pictureBoxFilter3;
		private CheckButton cbxFilterFunctions;
		private TreeList functionsTreeList;
		private SplitContainerControl splitContainer;
		private PanelControl panelControl5;
		#endregion
    }
}
