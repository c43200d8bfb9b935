using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

partial class StructureItemEditor
{
    private IContainer components;
    private TableLayoutPanel FMainTablePanel;
    private Label FMetadataNameLabel;
    private Panel FMetadataNamePanel;
    public TextBox metadataNameBox;
    private Label FImageListLabel;
    public ImageComboBox imageCombo;
    private Panel FImageListComboBoxPanel;
    private Label FCaptionLabel;
    private Panel FCaptionPanel;
    private TextBox FCaption;
    private CheckBox FAllowChildAutoItems;

    #region Designer generated code

    private void InitializeComponent()
    {
        this.FMainTablePanel = new TableLayoutPanel();
        this.FCaptionLabel = new Label();
        this.FCaptionPanel = new Panel();
        this.FCaption = new TextBox();
        this.FMetadataNameLabel = new Label();
        this.FMetadataNamePanel = new Panel();
        this.metadataNameBox = new TextBox();
        this.FImageListLabel = new Label();
        this.FImageListComboBoxPanel = new Panel();
        this.imageCombo = new ImageComboBox();
        this.FAllowChildAutoItems = new CheckBox();

        this.FMainTablePanel.SuspendLayout();
        this.FCaptionPanel.SuspendLayout();
        this.FMetadataNamePanel.SuspendLayout();
        this.FImageListComboBoxPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // FMainTablePanel
        //
        this.FMainTablePanel.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right);
        this.FMainTablePanel.ColumnCount = 2;
        this.FMainTablePanel.ColumnStyles.Add(new ColumnStyle());
        this.FMainTablePanel.ColumnStyles.Add(new ColumnStyle());
        this.FMainTablePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        this.FMainTablePanel.Controls.Add(this.FCaptionLabel, 0, 0);
        this.FMainTablePanel.Controls.Add(this.FCaptionPanel, 1, 0);
        this.FMainTablePanel.Controls.Add(this.FMetadataNameLabel, 0, 1);
        this.FMainTablePanel.Controls.Add(this.FMetadataNamePanel, 1, 1);
        this.FMainTablePanel.Controls.Add(this.FImageListLabel, 0, 2);
        this.FMainTablePanel.Controls.Add(this.FImageListComboBoxPanel, 1, 2);
        this.FMainTablePanel.Controls.Add(this.FAllowChildAutoItems, 1, 3);
        this.FMainTablePanel.Location = new System.Drawing.Point(3, 3);
        this.FMainTablePanel.Name = "FMainTablePanel";
        this.FMainTablePanel.RowCount = 4;
        this.FMainTablePanel.RowStyles.Add(new RowStyle());
        this.FMainTablePanel.RowStyles.Add(new RowStyle());
        this.FMainTablePanel.RowStyles.Add(new RowStyle());
        this.FMainTablePanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 19F));
        this.FMainTablePanel.Size = new System.Drawing.Size(311, 194);
        this.FMainTablePanel.TabIndex = 1;
        // 
        // FCaptionLabel
        // 
        this.FCaptionLabel.AutoSize = true;
        this.FCaptionLabel.Dock = DockStyle.Fill;
        this.FCaptionLabel.Location = new System.Drawing.Point(3, 0);
        this.FCaptionLabel.Name = "FCaptionLabel";
        this.FCaptionLabel.Size = new System.Drawing.Size(86, 28);
        this.FCaptionLabel.TabIndex = 0;
        this.FCaptionLabel.Text = "Caption:";
        this.FCaptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // FCaptionPanel
        // 
        this.FCaptionPanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right);
        this.FCaptionPanel.BackColor = Color.White;
        this.FCaptionPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.FCaptionPanel.Controls.Add(this.FCaption);
        this.FCaptionPanel.Location = new System.Drawing.Point(95, 3);
        this.FCaptionPanel.Name = "FCaptionPanel";
        this.FCaptionPanel.Padding = new Padding(3, 3, 1, 0);
        this.FCaptionPanel.Size = new System.Drawing.Size(213, 22);
        this.FCaptionPanel.TabIndex = 0;
        // 
        // FCaption
        // 
        this.FCaption.BackColor = Color.White;
        this.FCaption.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.FCaption.Dock = DockStyle.Fill;
        this.FCaption.Location = new System.Drawing.Point(3, 3);
        this.FCaption.Margin = new Padding(0);
        this.FCaption.Name = "FCaption";
        this.FCaption.Size = new System.Drawing.Size(207, 13);
        this.FCaption.TabIndex = 0;
        // 
        // FMetadataNameLabel
        // 
        this.FMetadataNameLabel.AutoSize = true;
        this.FMetadataNameLabel.Dock = DockStyle.Fill;
        this.FMetadataNameLabel.Location = new System.Drawing.Point(3, 28);
        this.FMetadataNameLabel.Name = "FMetadataNameLabel";
        this.FMetadataNameLabel.Size = new System.Drawing.Size(86, 28);
        this.FMetadataNameLabel.TabIndex = 2;
        this.FMetadataNameLabel.Text = "Metadata name:";
        this.FMetadataNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // FMetadataNamePanel
        // 
        this.FMetadataNamePanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right);
        this.FMetadataNamePanel.BackColor = Color.White;
        this.FMetadataNamePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.FMetadataNamePanel.Controls.Add(this.metadataNameBox);
        this.FMetadataNamePanel.Location = new System.Drawing.Point(95, 31);
        this.FMetadataNamePanel.Name = "FMetadataNamePanel";
        this.FMetadataNamePanel.Padding = new Padding(3, 3, 1, 0);
        this.FMetadataNamePanel.Size = new System.Drawing.Size(213, 22);
        this.FMetadataNamePanel.TabIndex = 6;
        // 
        // metadataNameBox
        // 
        this.metadataNameBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        this.metadataNameBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
        this.metadataNameBox.BackColor = Color.White;
        this.metadataNameBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.metadataNameBox.Dock = DockStyle.Fill;
        this.metadataNameBox.Location = new System.Drawing.Point(3, 3);
        this.metadataNameBox.Margin = new Padding(0);
        this.metadataNameBox.Name = "FMetadataName";
        this.metadataNameBox.Size = new System.Drawing.Size(207, 13);
        this.metadataNameBox.TabIndex = 0;
        // 
        // FImageListLabel
        // 
        this.FImageListLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right;
        this.FImageListLabel.AutoSize = true;
        this.FImageListLabel.Location = new System.Drawing.Point(3, 56);
        this.FImageListLabel.Name = "FImageListLabel";
        this.FImageListLabel.Size = new System.Drawing.Size(86, 29);
        this.FImageListLabel.TabIndex = 7;
        this.FImageListLabel.Text = "Image:";
        this.FImageListLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // FImageListComboBoxPanel
        // 
        this.FImageListComboBoxPanel.BackColor = Color.White;
        this.FImageListComboBoxPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.FImageListComboBoxPanel.Controls.Add(this.imageCombo);
        this.FImageListComboBoxPanel.Location = new System.Drawing.Point(95, 59);
        this.FImageListComboBoxPanel.Name = "FImageListComboBoxOffsetPanel";
        this.FImageListComboBoxPanel.Size = new System.Drawing.Size(42, 23);
        this.FImageListComboBoxPanel.TabIndex = 10;
        // 
        // imageCombo
        // 
        this.imageCombo.Dock = DockStyle.Fill;
        this.imageCombo.DrawMode = DrawMode.OwnerDrawFixed;
        this.imageCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.imageCombo.FlatStyle = FlatStyle.Flat;
        this.imageCombo.Location = new System.Drawing.Point(0, 0);
        this.imageCombo.Name = "FImageList";
        this.imageCombo.Size = new System.Drawing.Size(40, 21);
        this.imageCombo.TabIndex = 8;
        // 
        // FAllowChildAutoItems
        // 
        this.FAllowChildAutoItems.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right);
        this.FAllowChildAutoItems.AutoSize = true;
        this.FAllowChildAutoItems.Location = new System.Drawing.Point(95, 88);
        this.FAllowChildAutoItems.Name = "FAllowChildAutoItems";
        this.FAllowChildAutoItems.Size = new System.Drawing.Size(213, 17);
        this.FAllowChildAutoItems.TabIndex = 11;
        this.FAllowChildAutoItems.Text = "Allow auto structure items as childs";
        this.FAllowChildAutoItems.UseVisualStyleBackColor = true;
        // 
        // MetadataStructureItemControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.FMainTablePanel);
        this.Name = "MetadataStructureItemControl";
        this.Size = new System.Drawing.Size(314, 197);
        this.FMainTablePanel.ResumeLayout(false);
        this.FMainTablePanel.PerformLayout();
        this.FCaptionPanel.ResumeLayout(false);
        this.FCaptionPanel.PerformLayout();
        this.FMetadataNamePanel.ResumeLayout(false);
        this.FMetadataNamePanel.PerformLayout();
        this.FImageListComboBoxPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    #endregion
}
}
