/*
 * Shows and edits one metadata object held in a tree node's Tag. The constructor fills the type
 * combo, disables the database and schema boxes when the syntax provider lacks support for them,
 * and copies the object's fields into the controls. Only after that does it attach the change
 * handlers, so the initial filling writes nothing back. Name, alt name and description are stored
 * when their box loses focus and only if the text differs, while the system flag is stored on
 * every check change. Choosing another type builds a new object of that type from the old one,
 * puts it in the node's Tag and swaps it into the parent list.
 */
namespace CyviNix.SyveVio
{
internal class MetadataPropertiesControl2 : System.Windows.Forms.UserControl {
    private readonly System.Windows.Forms.TreeNode _treeNode;
    /// <summary>
    /// Read once from the node's Tag in the constructor; the name, system, alt-name and description
    /// handlers write to this instance.
    /// </summary>
    private readonly CyviNix.SyveVio.MetadataObject _metaObject;
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.CheckBox cbSystem;
    private System.Windows.Forms.Label lblName;
    private System.Windows.Forms.Label lblDescription;
    private System.Windows.Forms.Label lblType;
    private System.Windows.Forms.Panel pnlName;
    private System.Windows.Forms.TextBox tbName;
    private System.Windows.Forms.Panel pnlSchema;
    private System.Windows.Forms.TextBox tbSchema;
    private System.Windows.Forms.Label lblSchema;
    private System.Windows.Forms.Panel pnlDatabase;
    private System.Windows.Forms.TextBox tbDatabase;
    private System.Windows.Forms.Label lblDatabase;
    private System.Windows.Forms.Label lblSystem;
    private System.Windows.Forms.Panel pnlAltName;
    private System.Windows.Forms.TextBox tbAltName;
    private System.Windows.Forms.Label lblAltName;
    private System.Windows.Forms.Panel pnlDescription;
    private System.Windows.Forms.TextBox tbDescription;
    private System.Windows.Forms.Label lblContext;
    private System.Windows.Forms.Panel pnlType;
    private System.Windows.Forms.ComboBox cbType;

    public MetadataPropertiesControl2(System.Windows.Forms.TreeNode treeNode) {
        _treeNode = treeNode;
        // Tag must hold a MetadataObject; another type makes the cast throw, and a null Tag fails
        // at the Type access below.
        _metaObject = (CyviNix.SyveVio.MetadataObject)treeNode.Tag;
        InitializeComponent();

        // The switch below and cbType_SelectedIndexChanged both rely on this order: index 0 Table,
        // 1 View, 2 Procedure, 3 Synonym.
        cbType.Items.Add(CyviNix.SyveVio.Constants.strTable);
        cbType.Items.Add(CyviNix.SyveVio.Constants.strView);
        cbType.Items.Add(CyviNix.SyveVio.Constants.strProcedure);
        cbType.Items.Add(CyviNix.SyveVio.Constants.strSynonym);

        switch (_metaObject.Type) {
            case CyviNix.SyveVio.MetadataType.Table:
                cbType.SelectedIndex = 0;
                break;
            case CyviNix.SyveVio.MetadataType.View:
                cbType.SelectedIndex = 1;
                break;
            case CyviNix.SyveVio.MetadataType.Procedure:
                cbType.SelectedIndex = 2;
                break;
            case CyviNix.SyveVio.MetadataType.Synonym:
                cbType.SelectedIndex = 3;
                break;
            default:
                // Any other type leaves the combo with no item selected.
                cbType.SelectedIndex = -1;
                break;
        }

        // Both boxes are already read-only from InitializeComponent; disabling them only greys
        // them out, and their text is still filled in below.
        if (!_metaObject.SQLContext.SyntaxProvider.IsSupportDatabases()) {
            tbDatabase.Enabled = false;
        }
        if (!_metaObject.SQLContext.SyntaxProvider.IsSupportSchemas()) {
            tbSchema.Enabled = false;
        }

        // A missing database or schema shows as an empty box instead of throwing.
        tbDatabase.Text = _metaObject.Database != null ? _metaObject.Database.Name : string.Empty;
        tbSchema.Text = _metaObject.Schema != null ? _metaObject.Schema.Name : string.Empty;
        tbName.Text = _metaObject.Name;
        cbSystem.Checked = _metaObject.System;
        tbAltName.Text = _metaObject.AltName;
        tbDescription.Text = _metaObject.Description;

        // Attached after the controls are filled, so setting SelectedIndex and Checked above does
        // not run these handlers.
        cbType.SelectedIndexChanged += new System.EventHandler(cbType_SelectedIndexChanged);
        tbName.Leave += new System.EventHandler(tbName_Leave);
        cbSystem.CheckedChanged += new System.EventHandler(cbSystem_CheckedChanged);
        tbAltName.Leave += new System.EventHandler(tbAltName_Leave);
        tbDescription.Leave += new System.EventHandler(tbDescription_Leave);
        pnlType.Resize += new System.EventHandler(pnlType_Resize);
    }

    /// <summary>
    /// Each -= builds a new delegate for the same method and instance, which removes the one added
    /// in the constructor.
    /// </summary>
    protected override void Dispose(bool disposing) {
        cbType.SelectedIndexChanged -= new System.EventHandler(cbType_SelectedIndexChanged);
        tbName.Leave -= new System.EventHandler(tbName_Leave);
        cbSystem.CheckedChanged -= new System.EventHandler(cbSystem_CheckedChanged);
        tbAltName.Leave -= new System.EventHandler(tbAltName_Leave);
        tbDescription.Leave -= new System.EventHandler(tbDescription_Leave);
        pnlType.Resize -= new System.EventHandler(pnlType_Resize);
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Reads the current object from the Tag rather than _metaObject, so a second type change
    /// starts from the replacement made by the first. Example: picking View on a Table node creates
    /// a View, passes the Table to Assign, sets both node images to 6, then removes the Table from
    /// ParentItems and adds the View.
    /// </summary>
    private void cbType_SelectedIndexChanged(object sender, System.EventArgs e) {
        CyviNix.SyveVio.MetadataObject mdBase = (CyviNix.SyveVio.MetadataObject)_treeNode.Tag;
        CyviNix.SyveVio.MetadataList items = mdBase.ParentItems;
        switch (cbType.SelectedIndex) {
            case 0:
                CyviNix.SyveVio.MetadataObject newTable = new CyviNix.SyveVio.MetadataObject(items, CyviNix.SyveVio.MetadataType.Table);
                newTable.Assign(mdBase);
                _treeNode.Tag = newTable;
                // Images 5 to 8 pair with Table, View, Procedure and Synonym, in the same order as
                // the combo items.
                _treeNode.ImageIndex = _treeNode.SelectedImageIndex = 5;
                items.Remove(mdBase);
                items.Add(newTable);
                break;
            case 1:
                CyviNix.SyveVio.MetadataObject newView = new CyviNix.SyveVio.MetadataObject(items, CyviNix.SyveVio.MetadataType.View);
                newView.Assign(mdBase);
                _treeNode.Tag = newView;
                _treeNode.ImageIndex = _treeNode.SelectedImageIndex = 6;
                items.Remove(mdBase);
                items.Add(newView);
                break;
            case 2:
                CyviNix.SyveVio.MetadataObject newProc = new CyviNix.SyveVio.MetadataObject(items, CyviNix.SyveVio.MetadataType.Procedure);
                newProc.Assign(mdBase);
                _treeNode.Tag = newProc;
                _treeNode.ImageIndex = _treeNode.SelectedImageIndex = 7;
                items.Remove(mdBase);
                items.Add(newProc);
                break;
            case 3:
                CyviNix.SyveVio.MetadataObject newSyn = new CyviNix.SyveVio.MetadataObject(items, CyviNix.SyveVio.MetadataType.Synonym);
                newSyn.Assign(mdBase);
                _treeNode.Tag = newSyn;
                _treeNode.ImageIndex = _treeNode.SelectedImageIndex = 8;
                items.Remove(mdBase);
                items.Add(newSyn);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Runs on leaving the box, so the object and node caption change once per edit rather than per
    /// keystroke; unchanged text does nothing.
    /// </summary>
    private void tbName_Leave(object sender, System.EventArgs e) {
        if (tbName.Text != _metaObject.Name) {
            _metaObject.Name = tbName.Text;
            _treeNode.Text = _metaObject.Name;
        }
    }

    private void cbSystem_CheckedChanged(object sender, System.EventArgs e) {
        _metaObject.System = cbSystem.Checked;
    }

    private void tbAltName_Leave(object sender, System.EventArgs e) {
        if (tbAltName.Text != _metaObject.AltName) {
            _metaObject.AltName = tbAltName.Text;
            // The node caption is set from Name, not from the alt name just stored.
            _treeNode.Text = _metaObject.Name;
        }
    }

    private void tbDescription_Leave(object sender, System.EventArgs e) {
        if (tbDescription.Text != _metaObject.Description) {
            _metaObject.Description = tbDescription.Text;
        }
    }

    /// <summary>
    /// Repaints the panel that holds the combo each time it is resized.
    /// </summary>
    private void pnlType_Resize(object sender, System.EventArgs e) {
        pnlType.Refresh();
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        this.cbSystem = new System.Windows.Forms.CheckBox();
        this.lblName = new System.Windows.Forms.Label();
        this.lblDescription = new System.Windows.Forms.Label();
        this.lblType = new System.Windows.Forms.Label();
        this.pnlName = new System.Windows.Forms.Panel();
        this.tbName = new System.Windows.Forms.TextBox();
        this.pnlSchema = new System.Windows.Forms.Panel();
        this.tbSchema = new System.Windows.Forms.TextBox();
        this.lblSchema = new System.Windows.Forms.Label();
        this.pnlDatabase = new System.Windows.Forms.Panel();
        this.tbDatabase = new System.Windows.Forms.TextBox();
        this.lblDatabase = new System.Windows.Forms.Label();
        this.lblSystem = new System.Windows.Forms.Label();
        this.pnlAltName = new System.Windows.Forms.Panel();
        this.tbAltName = new System.Windows.Forms.TextBox();
        this.lblAltName = new System.Windows.Forms.Label();
        this.pnlDescription = new System.Windows.Forms.Panel();
        this.tbDescription = new System.Windows.Forms.TextBox();
        this.lblContext = new System.Windows.Forms.Label();
        this.pnlType = new System.Windows.Forms.Panel();
        this.cbType = new System.Windows.Forms.ComboBox();
        this.pnlName.SuspendLayout();
        this.pnlSchema.SuspendLayout();
        this.pnlDatabase.SuspendLayout();
        this.pnlAltName.SuspendLayout();
        this.pnlDescription.SuspendLayout();
        this.pnlType.SuspendLayout();
        this.SuspendLayout();
        this.cbSystem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.cbSystem.AutoSize = true;
        this.cbSystem.Location = new System.Drawing.Point(155, 149);
        this.cbSystem.Name = "cbSystem";
        this.cbSystem.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
        this.cbSystem.Size = new System.Drawing.Size(18, 14);
        this.cbSystem.TabIndex = 4;
        this.cbSystem.UseVisualStyleBackColor = false;
        this.lblName.AutoSize = true;
        this.lblName.Location = new System.Drawing.Point(9, 13);
        this.lblName.Name = "lblName";
        this.lblName.Size = new System.Drawing.Size(61, 13);
        this.lblName.TabIndex = 0;
        this.lblName.Text = "Table name";
        this.lblDescription.AutoSize = true;
        this.lblDescription.Location = new System.Drawing.Point(9, 38);
        this.lblDescription.Name = "lblDescription";
        this.lblDescription.Size = new System.Drawing.Size(70, 13);
        this.lblDescription.TabIndex = 12;
        this.lblDescription.Text = "Database table";
        this.lblType.Location = new System.Drawing.Point(48, 114);
        this.lblType.Name = "lblType";
        this.lblType.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
        this.lblType.Size = new System.Drawing.Size(104, 22);
        this.lblType.TabIndex = 19;
        this.lblType.Text = "Synonym name";
        this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.pnlName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.pnlName.BackColor = System.Drawing.Color.White;
        this.pnlName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pnlName.Controls.Add(this.tbName);
        this.pnlName.Location = new System.Drawing.Point(158, 114);
        this.pnlName.Name = "pnlName";
        this.pnlName.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
        this.pnlName.Size = new System.Drawing.Size(174, 22);
        this.pnlName.TabIndex = 1;
        this.tbName.BackColor = System.Drawing.Color.White;
        this.tbName.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.tbName.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbName.Location = new System.Drawing.Point(3, 3);
        this.tbName.Margin = new System.Windows.Forms.Padding(0);
        this.tbName.Name = "tbName";
        this.tbName.Size = new System.Drawing.Size(168, 13);
        this.tbName.TabIndex = 0;
        this.pnlSchema.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.pnlSchema.BackColor = System.Drawing.SystemColors.ControlLight;
        this.pnlSchema.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pnlSchema.Controls.Add(this.tbSchema);
        this.pnlSchema.Location = new System.Drawing.Point(158, 86);
        this.pnlSchema.Name = "pnlSchema";
        this.pnlSchema.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
        this.pnlSchema.Size = new System.Drawing.Size(174, 22);
        this.pnlSchema.TabIndex = 3;
        this.tbSchema.BackColor = System.Drawing.SystemColors.ControlLight;
        this.tbSchema.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.tbSchema.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbSchema.Location = new System.Drawing.Point(3, 3);
        this.tbSchema.Margin = new System.Windows.Forms.Padding(0);
        this.tbSchema.Name = "tbSchema";
        this.tbSchema.ReadOnly = true;
        this.tbSchema.Size = new System.Drawing.Size(168, 13);
        this.tbSchema.TabIndex = 0;
        this.lblSchema.Location = new System.Drawing.Point(48, 86);
        this.lblSchema.Name = "lblSchema";
        this.lblSchema.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
        this.lblSchema.Size = new System.Drawing.Size(104, 22);
        this.lblSchema.TabIndex = 24;
        this.lblSchema.Text = "Scheme:";
        this.lblSchema.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.pnlDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.pnlDatabase.BackColor = System.Drawing.SystemColors.ControlLight;
        this.pnlDatabase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pnlDatabase.Controls.Add(this.tbDatabase);
        this.pnlDatabase.Location = new System.Drawing.Point(158, 58);
        this.pnlDatabase.Name = "pnlDatabase";
        this.pnlDatabase.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
        this.pnlDatabase.Size = new System.Drawing.Size(174, 22);
        this.pnlDatabase.TabIndex = 2;
        this.tbDatabase.BackColor = System.Drawing.SystemColors.ControlLight;
        this.tbDatabase.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.tbDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbDatabase.Location = new System.Drawing.Point(3, 3);
        this.tbDatabase.Margin = new System.Windows.Forms.Padding(0);
        this.tbDatabase.Name = "tbDatabase";
        this.tbDatabase.ReadOnly = true;
        this.tbDatabase.Size = new System.Drawing.Size(168, 13);
        this.tbDatabase.TabIndex = 0;
        this.lblDatabase.Location = new System.Drawing.Point(48, 58);
        this.lblDatabase.Name = "lblDatabase";
        this.lblDatabase.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
        this.lblDatabase.Size = new System.Drawing.Size(104, 22);
        this.lblDatabase.TabIndex = 25;
        this.lblDatabase.Text = "Database:";
        this.lblDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lblSystem.AutoSize = true;
        this.lblSystem.Location = new System.Drawing.Point(9, 149);
        this.lblSystem.Name = "lblSystem";
        this.lblSystem.Size = new System.Drawing.Size(41, 13);
        this.lblSystem.TabIndex = 26;
        this.lblSystem.Text = "System";
        this.pnlAltName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.pnlAltName.BackColor = System.Drawing.Color.White;
        this.pnlAltName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pnlAltName.Controls.Add(this.tbAltName);
        this.pnlAltName.Location = new System.Drawing.Point(158, 174);
        this.pnlAltName.Name = "pnlAltName";
        this.pnlAltName.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
        this.pnlAltName.Size = new System.Drawing.Size(174, 22);
        this.pnlAltName.TabIndex = 6;
        this.tbAltName.BackColor = System.Drawing.Color.White;
        this.tbAltName.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.tbAltName.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbAltName.Location = new System.Drawing.Point(3, 3);
        this.tbAltName.Margin = new System.Windows.Forms.Padding(0);
        this.tbAltName.Name = "tbAltName";
        this.tbAltName.Size = new System.Drawing.Size(168, 13);
        this.tbAltName.TabIndex = 0;
        this.lblAltName.AutoSize = true;
        this.lblAltName.Location = new System.Drawing.Point(9, 177);
        this.lblAltName.Name = "lblAltName";
        this.lblAltName.Size = new System.Drawing.Size(78, 13);
        this.lblAltName.TabIndex = 28;
        this.lblAltName.Text = "Display name";
        this.pnlDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.pnlDescription.BackColor = System.Drawing.Color.White;
        this.pnlDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pnlDescription.Controls.Add(this.tbDescription);
        this.pnlDescription.Location = new System.Drawing.Point(158, 202);
        this.pnlDescription.Name = "pnlDescription";
        this.pnlDescription.Padding = new System.Windows.Forms.Padding(3, 3, 1, 0);
        this.pnlDescription.Size = new System.Drawing.Size(174, 65);
        this.pnlDescription.TabIndex = 8;
        this.tbDescription.BackColor = System.Drawing.Color.White;
        this.tbDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.tbDescription.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbDescription.Location = new System.Drawing.Point(3, 3);
        this.tbDescription.Margin = new System.Windows.Forms.Padding(0);
        this.tbDescription.Multiline = true;
        this.tbDescription.Name = "tbDescription";
        this.tbDescription.Size = new System.Drawing.Size(168, 60);
        this.tbDescription.TabIndex = 0;
        this.lblContext.AutoSize = true;
        this.lblContext.Location = new System.Drawing.Point(9, 205);
        this.lblContext.Name = "lblContext";
        this.lblContext.Size = new System.Drawing.Size(60, 13);
        this.lblContext.TabIndex = 30;
        this.lblContext.Text = "Description";
        this.pnlType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.pnlType.BackColor = System.Drawing.Color.White;
        this.pnlType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pnlType.Controls.Add(this.cbType);
        this.pnlType.Location = new System.Drawing.Point(158, 9);
        this.pnlType.Name = "pnlType";
        this.pnlType.Size = new System.Drawing.Size(174, 23);
        this.pnlType.TabIndex = 31;
        this.cbType.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.cbType.FormattingEnabled = true;
        this.cbType.Location = new System.Drawing.Point(0, 0);
        this.cbType.Name = "cbType";
        this.cbType.Size = new System.Drawing.Size(172, 21);
        this.cbType.TabIndex = 0;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.pnlType);
        this.Controls.Add(this.lblContext);
        this.Controls.Add(this.pnlDescription);
        this.Controls.Add(this.lblAltName);
        this.Controls.Add(this.pnlAltName);
        this.Controls.Add(this.lblSystem);
        this.Controls.Add(this.lblDatabase);
        this.Controls.Add(this.pnlDatabase);
        this.Controls.Add(this.lblDescription);
        this.Controls.Add(this.lblSchema);
        this.Controls.Add(this.pnlSchema);
        this.Controls.Add(this.lblType);
        this.Controls.Add(this.pnlName);
        this.Controls.Add(this.lblName);
        this.Controls.Add(this.cbSystem);
        this.Name = "SynonymEditForm";
        this.Padding = new System.Windows.Forms.Padding(6);
        this.Size = new System.Drawing.Size(341, 280);
        this.pnlName.ResumeLayout(false);
        this.pnlName.PerformLayout();
        this.pnlSchema.ResumeLayout(false);
        this.pnlSchema.PerformLayout();
        this.pnlDatabase.ResumeLayout(false);
        this.pnlDatabase.PerformLayout();
        this.pnlAltName.ResumeLayout(false);
        this.pnlAltName.PerformLayout();
        this.pnlDescription.ResumeLayout(false);
        this.pnlDescription.PerformLayout();
        this.pnlType.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
}
