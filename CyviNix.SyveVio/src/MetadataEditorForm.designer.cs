#if !(PHP_QUERYBUILDER || IB_QUERYBUILDER || PVX_QUERYBUILDER || NETW_QUERYBUILDER || IBM_QUERYBUILDER || INFX_QUERYBUILDER || MSSQL_QUERYBUILDER || ORA_QUERYBUILDER || PG_QUERYBUILDER || MYSQL_QUERYBUILDER || SQLITE_QUERYBUILDER || VFP_QUERYBUILDER || VSA10_PQ_QUERYBUILDER || VSA2012_PQ_QUERYBUILDER || VSA2013_PQ_QUERYBUILDER || VSA2015_PQ_QUERYBUILDER || VSA2017_PQ_QUERYBUILDER || VSA2019_PQ_QUERYBUILDER)
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

partial class MetadataEditorForm
{
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	#region Windows Form Designer generated code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MetadataEditorForm));
		this.buttonOk = new System.Windows.Forms.Button();
		this.buttonCancel = new System.Windows.Forms.Button();
		this.progressBarLoad = new System.Windows.Forms.ProgressBar();
		this.labelLoad = new System.Windows.Forms.Label();
		this.labelError = new System.Windows.Forms.Label();
		this.toolStrip1 = new System.Windows.Forms.ToolStrip();
		this.toolStripButtonHideStructurePane = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripButtonLoadMetadataFromDatabase = new System.Windows.Forms.ToolStripButton();
		this.toolStripComboBoxSyntax = new System.Windows.Forms.ToolStripComboBox();
		this.toolStripLabelSyntax = new System.Windows.Forms.ToolStripLabel();
		this.buttonSQLEditor = new System.Windows.Forms.Button();
		this.buttonCancelLoading = new System.Windows.Forms.Button();
		this.toolTip = new System.Windows.Forms.ToolTip(this.components);
		this.metadataEditorControl = new CyviNix.SyveVio.MetadataEditorControl();
		this.toolStrip1.SuspendLayout();
		this.SuspendLayout();
		// 
		// buttonOk
		// 
		this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.buttonOk.Location = new System.Drawing.Point(849, 515);
		this.buttonOk.Name = "buttonOk";
		this.buttonOk.Size = new System.Drawing.Size(75, 23);
		this.buttonOk.TabIndex = 4;
		this.buttonOk.Text = "OK";
		this.buttonOk.UseVisualStyleBackColor = true;
		// 
		// buttonCancel
		// 
		this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.buttonCancel.Location = new System.Drawing.Point(930, 515);
		this.buttonCancel.Name = "buttonCancel";
		this.buttonCancel.Size = new System.Drawing.Size(75, 23);
		this.buttonCancel.TabIndex = 5;
		this.buttonCancel.Text = "Cancel";
		this.buttonCancel.UseVisualStyleBackColor = true;
		// 
		// progressBarLoad
		// 
		this.progressBarLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.progressBarLoad.Location = new System.Drawing.Point(6, 516);
		this.progressBarLoad.Name = "progressBarLoad";
		this.progressBarLoad.Size = new System.Drawing.Size(150, 21);
		this.progressBarLoad.Step = 1;
		this.progressBarLoad.TabIndex = 9;
		this.progressBarLoad.Visible = false;
		// 
		// labelLoad
		// 
		this.labelLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.labelLoad.AutoSize = true;
		this.labelLoad.Location = new System.Drawing.Point(162, 520);
		this.labelLoad.Name = "labelLoad";
		this.labelLoad.Size = new System.Drawing.Size(91, 13);
		this.labelLoad.TabIndex = 10;
		this.labelLoad.Text = "Loading, wait......";
		this.labelLoad.Visible = false;
		// 
		// labelError
		// 
		this.labelError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.labelError.AutoSize = true;
		this.labelError.Location = new System.Drawing.Point(3, 520);
		this.labelError.Name = "labelError";
		this.labelError.Size = new System.Drawing.Size(82, 13);
		this.labelError.TabIndex = 11;
		this.labelError.Text = "Loading failed";
		this.labelError.Visible = false;
		// 
		// toolStrip1
		// 
		this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
		this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripButtonHideStructurePane,
        this.toolStripSeparator1,
        this.toolStripButtonLoadMetadataFromDatabase,
        this.toolStripComboBoxSyntax,
        this.toolStripLabelSyntax});
		this.toolStrip1.Location = new System.Drawing.Point(0, 0);
		this.toolStrip1.Name = "toolStrip1";
		this.toolStrip1.Padding = new System.Windows.Forms.Padding(3, 0, 1, 0);
		this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
		this.toolStrip1.Size = new System.Drawing.Size(1009, 25);
		this.toolStrip1.TabIndex = 13;
		this.toolStrip1.Text = "toolStrip1";
		// 
		// toolStripButtonHideStructurePane
		// 
		this.toolStripButtonHideStructurePane.Checked = true;
		this.toolStripButtonHideStructurePane.CheckOnClick = true;
		this.toolStripButtonHideStructurePane.CheckState = System.Windows.Forms.CheckState.Checked;
		this.toolStripButtonHideStructurePane.Image = global::CyviNix.SyveVio.Properties.Resources.center_panel;
		this.toolStripButtonHideStructurePane.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.toolStripButtonHideStructurePane.Name = "toolStripButtonHideStructurePane";
		this.toolStripButtonHideStructurePane.Size = new System.Drawing.Size(75, 22);
		this.toolStripButtonHideStructurePane.Text = "Hide pane";
		this.toolStripButtonHideStructurePane.ToolTipText = "Hide/Show structure pane";
		// 
		// toolStripSeparator1
		// 
		this.toolStripSeparator1.Name = "toolStripSeparator1";
		this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
		// 
		// toolStripButtonLoadMetadataFromDatabase
		// 
		this.toolStripButtonLoadMetadataFromDatabase.Image = global::CyviNix.SyveVio.Properties.Resources.database_go;
		this.toolStripButtonLoadMetadataFromDatabase.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.toolStripButtonLoadMetadataFromDatabase.Name = "toolStripButtonLoadMetadataFromDatabase";
		this.toolStripButtonLoadMetadataFromDatabase.Size = new System.Drawing.Size(210, 22);
		this.toolStripButtonLoadMetadataFromDatabase.Text = "Reload database structure";
		this.toolStripButtonLoadMetadataFromDatabase.ToolTipText = "Reload database structure";
		// 
		// toolStripComboBoxSyntax
		// 
		this.toolStripComboBoxSyntax.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
		this.toolStripComboBoxSyntax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.toolStripComboBoxSyntax.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
		this.toolStripComboBoxSyntax.Name = "toolStripComboBoxSyntax";
		this.toolStripComboBoxSyntax.Size = new System.Drawing.Size(180, 25);
		// 
		// toolStripLabelSyntax
		// 
		this.toolStripLabelSyntax.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
		this.toolStripLabelSyntax.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
		this.toolStripLabelSyntax.Name = "toolStripLabelSyntax";
		this.toolStripLabelSyntax.Size = new System.Drawing.Size(98, 22);
		this.toolStripLabelSyntax.Text = "SQL Dialect:";
		// 
		// buttonSQLEditor
		// 
		this.buttonSQLEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.buttonSQLEditor.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
		this.buttonSQLEditor.Location = new System.Drawing.Point(716, 515);
		this.buttonSQLEditor.Name = "buttonSQLEditor";
		this.buttonSQLEditor.Size = new System.Drawing.Size(112, 23);
		this.buttonSQLEditor.TabIndex = 14;
		this.buttonSQLEditor.Text = "SQL Editor";
		this.buttonSQLEditor.UseVisualStyleBackColor = true;
		// 
		// buttonCancelLoading
		// 
		this.buttonCancelLoading.Image = global::CyviNix.SyveVio.Properties.Resources.cancel;
		this.buttonCancelLoading.Location = new System.Drawing.Point(253, 514);
		this.buttonCancelLoading.Name = "buttonCancelLoading";
		this.buttonCancelLoading.Size = new System.Drawing.Size(24, 24);
		this.buttonCancelLoading.TabIndex = 15;
		this.buttonCancelLoading.UseVisualStyleBackColor = true;
		this.buttonCancelLoading.Visible = false;
		// 
		// metadataEditorControl
		// 
		this.metadataEditorControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
					| System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right)));
		this.metadataEditorControl.Location = new System.Drawing.Point(0, 28);
		this.metadataEditorControl.MinimumSize = new System.Drawing.Size(100, 100);
		this.metadataEditorControl.Name = "metadataEditorControl";
		this.metadataEditorControl.Size = new System.Drawing.Size(1005, 482);
		this.metadataEditorControl.TabIndex = 16;
		// 
		// MetadataEditorForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(1009, 546);
		this.Controls.Add(this.metadataEditorControl);
		this.Controls.Add(this.buttonCancelLoading);
		this.Controls.Add(this.buttonSQLEditor);
		this.Controls.Add(this.toolStrip1);
		this.Controls.Add(this.labelError);
		this.Controls.Add(this.labelLoad);
		this.Controls.Add(this.progressBarLoad);
		this.Controls.Add(this.buttonOk);
		this.Controls.Add(this.buttonCancel);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MinimizeBox = false;
		this.MinimumSize = new System.Drawing.Size(400, 400);
		this.Name = "MetadataEditorForm";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Database Structure Editor";
		this.toolStrip1.ResumeLayout(false);
		this.toolStrip1.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	#endregion

	private System.Windows.Forms.Button buttonOk;
	private System.Windows.Forms.Button buttonCancel;
	private System.Windows.Forms.ProgressBar progressBarLoad;
	private System.Windows.Forms.Label labelLoad;
	private System.Windows.Forms.Label labelError;
	private System.Windows.Forms.ToolStrip toolStrip1;
	private System.Windows.Forms.ToolStripButton toolStripButtonHideStructurePane;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	private System.Windows.Forms.ToolStripButton toolStripButtonLoadMetadataFromDatabase;
	private System.Windows.Forms.ToolStripComboBox toolStripComboBoxSyntax;
	private System.Windows.Forms.ToolStripLabel toolStripLabelSyntax;
	private System.Windows.Forms.Button buttonSQLEditor;
	private System.Windows.Forms.Button buttonCancelLoading;
	private System.Windows.Forms.ToolTip toolTip;
	private MetadataEditorControl metadataEditorControl;
}
#endif
}
