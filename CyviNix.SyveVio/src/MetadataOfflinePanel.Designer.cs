using System.Drawing;
using System.Windows.Forms;
using static CyviNix.SyveVio.Helpers;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

partial class MetadataOfflinePanel
{
	/// <summary>
	/// Требуется переменная конструктора.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	private System.Windows.Forms.Button btnCustomizeSchema;
	private System.Windows.Forms.Button btnLoadMetadata;
	private System.Windows.Forms.Button btnSaveMetadata;
	private Label lblLoadStructureInfo;
	private Button btnLoadFromDatabase;
	private CheckBox chkOffline;
	private OpenFileDialog OpenFileDialog;
	private SaveFileDialog SaveFileDialog;
	#region Component Designer generated code

	/// <summary> 
	/// Обязательный метод для поддержки конструктора - не изменяйте 
	/// содержимое данного метода при помощи редактора кода.
	/// </summary>
	private void InitializeComponent()
	{
		this.btnCustomizeSchema = new System.Windows.Forms.Button();
		this.btnLoadMetadata = new System.Windows.Forms.Button();
		this.btnSaveMetadata = new System.Windows.Forms.Button();
		this.lblLoadStructureInfo = new System.Windows.Forms.Label();
		this.btnLoadFromDatabase = new System.Windows.Forms.Button();
		this.chkOffline = new System.Windows.Forms.CheckBox();
		this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
		this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
		this.webPromo = new System.Windows.Forms.LinkLabel();
		this.lblPromo = new System.Windows.Forms.Label();
		this.panel3 = new System.Windows.Forms.Panel();
		this.iconImage = new System.Windows.Forms.PictureBox();
		this.panel3.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.iconImage)).BeginInit();
		this.SuspendLayout();
		// 
		// btnCustomizeSchema
		// 
		this.btnCustomizeSchema.Location = new System.Drawing.Point(3, 128);
		this.btnCustomizeSchema.Name = "btnCustomizeSchema";
		this.btnCustomizeSchema.Size = new System.Drawing.Size(337, 23);
		this.btnCustomizeSchema.TabIndex = 12;
		this.btnCustomizeSchema.Text = "Ed&it Database Schema";
		this.btnCustomizeSchema.UseVisualStyleBackColor = true;
		// 
		// btnLoadMetadata
		// 
		this.btnLoadMetadata.Location = new System.Drawing.Point(175, 99);
		this.btnLoadMetadata.Name = "btnLoadMetadata";
		this.btnLoadMetadata.Size = new System.Drawing.Size(165, 23);
		this.btnLoadMetadata.TabIndex = 13;
		this.btnLoadMetadata.Text = "&Import schema from XML...";
		this.btnLoadMetadata.UseVisualStyleBackColor = true;
		// 
		// btnSaveMetadata
		// 
		this.btnSaveMetadata.Location = new System.Drawing.Point(3, 99);
		this.btnSaveMetadata.Name = "btnSaveMetadata";
		this.btnSaveMetadata.Size = new System.Drawing.Size(166, 23);
		this.btnSaveMetadata.TabIndex = 14;
		this.btnSaveMetadata.Text = "E&xport schema to XML...";
		this.btnSaveMetadata.UseVisualStyleBackColor = true;
		// 
		// lblLoadStructureInfo
		// 
		this.lblLoadStructureInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
		this.lblLoadStructureInfo.Location = new System.Drawing.Point(3, 56);
		this.lblLoadStructureInfo.Name = "lblLoadStructureInfo";
		this.lblLoadStructureInfo.Size = new System.Drawing.Size(349, 40);
		this.lblLoadStructureInfo.TabIndex = 11;
		this.lblLoadStructureInfo.Text = "Load metadata structire information for offline mode";
		// 
		// btnLoadFromDatabase
		// 
		this.btnLoadFromDatabase.Location = new System.Drawing.Point(3, 26);
		this.btnLoadFromDatabase.Name = "btnLoadFromDatabase";
		this.btnLoadFromDatabase.Size = new System.Drawing.Size(337, 23);
		this.btnLoadFromDatabase.TabIndex = 10;
		this.btnLoadFromDatabase.Text = "Export database schema and keep connection";
		this.btnLoadFromDatabase.UseVisualStyleBackColor = true;
		// 
		// chkOffline
		// 
		this.chkOffline.Location = new System.Drawing.Point(3, 3);
		this.chkOffline.Name = "chkOffline";
		this.chkOffline.Size = new System.Drawing.Size(394, 17);
		this.chkOffline.TabIndex = 9;
		this.chkOffline.Text = "Offline mode (without DB connection)";
		this.chkOffline.UseVisualStyleBackColor = true;
		// 
		// OpenFileDialog
		// 
		this.OpenFileDialog.Filter = "XML Files (*.xml)|*.xml|All files (*.*)|*.*";
		this.OpenFileDialog.Title = "Load metadata structire from XML";
		// 
		// SaveFileDialog
		// 
		this.SaveFileDialog.Filter = "XML Files (*.xml)|*.xml|All files (*.*)|*.*";
		this.SaveFileDialog.Title = "Save metadata strucutre to XML";
		// 
		// webPromo
		// 
		this.webPromo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
		this.webPromo.AutoSize = true;
		this.webPromo.Location = new System.Drawing.Point(51, 88);
		this.webPromo.Name = "webPromo";
		this.webPromo.Size = new System.Drawing.Size(253, 17);
		this.webPromo.TabIndex = 2;
		this.webPromo.TabStop = true;
		this.webPromo.Text = "Learn more about \"Sample Connections\" extension >";
		this.webPromo.UseCompatibleTextRendering = true;
		// 
		// lblPromo
		// 
		this.lblPromo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
		this.lblPromo.Location = new System.Drawing.Point(51, 3);
		this.lblPromo.Name = "lblPromo";
		this.lblPromo.Size = new System.Drawing.Size(293, 85);
		this.lblPromo.TabIndex = 1;
		this.lblPromo.Text = "You can upgrade to AQB Pro Edition and get \"Sample Connections\" extension which p" +
"rovides sample database connections (SQL Server family, Oracle, MS Access, Firebi" +
"rd, DB2 and others) for building visual queries without any special DB configuri" +
"ng or setup on your machine.";
		this.lblPromo.UseCompatibleTextRendering = true;
		// 
		// panel3
		// 
		this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
		this.panel3.BackColor = System.Drawing.SystemColors.Info;
		this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.panel3.Controls.Add(this.webPromo);
		this.panel3.Controls.Add(this.lblPromo);
		this.panel3.Controls.Add(this.iconImage);
		this.panel3.Location = new System.Drawing.Point(3, 166);
		this.panel3.Name = "panel3";
		this.panel3.Size = new System.Drawing.Size(349, 112);
		this.panel3.TabIndex = 20;
		this.panel3.Visible = false;
		// 
		// iconImage
		// 
		this.iconImage.Location = new System.Drawing.Point(3, 3);
		this.iconImage.Name = "iconImage";
		this.iconImage.Size = new System.Drawing.Size(42, 37);
		this.iconImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		this.iconImage.TabIndex = 0;
		this.iconImage.TabStop = false;
		// 
		// MetadataOfflinePanel
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.panel3);
		this.Controls.Add(this.btnCustomizeSchema);
		this.Controls.Add(this.btnLoadMetadata);
		this.Controls.Add(this.btnSaveMetadata);
		this.Controls.Add(this.lblLoadStructureInfo);
		this.Controls.Add(this.btnLoadFromDatabase);
		this.Controls.Add(this.chkOffline);
		this.Name = "MetadataOfflinePanel";
		this.Size = new System.Drawing.Size(355, 281);
		this.panel3.ResumeLayout(false);
		this.panel3.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.iconImage)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion

	private LinkLabel webPromo;
	private Label lblPromo;
	private Panel panel3;
	private PictureBox iconImage;
}
}
