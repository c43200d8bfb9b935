/*
 * A WinForms panel that edits one MetadataField, taken from the Tag of a tree node. The
 * constructor copies the field's values into the controls and then attaches one handler per
 * control. Each handler writes back to the field only when the control's value differs from it,
 * and the name, primary key and alternate name handlers also refresh the owning tree view. Dispose
 * detaches the same handlers. Both description boxes edit the single Description property, and the
 * long one stays hidden.
 */
namespace CyviNix.SyveVio {
    using System;
    using System.Data;
    using System.Windows.Forms;

    public class MetadataFieldPropertiesFrame : UserControl {
        private readonly TreeNode _node;
        private readonly MetadataField _field;
        private System.ComponentModel.IContainer components;
        private Panel panelName;
        private TextBox nameTextBox;
        private Label nameLabel;
        private Panel panelType;
        private TextBox typeNameTextBox;
        private Label typeNameLabel;
        private Label altNameLabel;
        private Panel panelAltName;
        private TextBox altNameTextBox;
        private Panel panelShortDescription;
        private TextBox shortDescriptionTextBox;
        private Label shortDescriptionLabel;
        private Label longDescriptionLabel;
        private Panel panelLongDescription;
        private TextBox longDescriptionTextBox;
        private ComboBox typeBox;
        private Panel panelDBType;
        private Label dbTypeLabel;
        private CheckBox primaryKeyCheckBox;
        private Label primaryKeyLabel;
        public MetadataFieldPropertiesFrame(TreeNode node) {
            _node = node;
            // The node's Tag must hold a MetadataField, or this cast throws; a null Tag gives a
            // null field and fails on the next line that reads it.
            _field = (MetadataField)node.Tag;
            InitializeComponent();
            // The list is filled before SelectedItem is set below, so the field's type name can be
            // matched to an item.
            typeBox.Items.AddRange(Enum.GetNames(typeof(DbType)));
            nameTextBox.Text = _field.Name;
            primaryKeyCheckBox.Checked = _field.PrimaryKey;
            typeNameTextBox.Text = _field.FieldTypeName;
            typeBox.SelectedItem = Enum.GetName(typeof(DbType), _field.FieldType);
            altNameTextBox.Text = _field.AltName;
            shortDescriptionTextBox.Text = _field.Description;
            longDescriptionTextBox.Text = _field.Description;
            // the 2.x metadata has one description, edited in the short description box
            longDescriptionLabel.Visible = panelLongDescription.Visible = false;
            // Handlers are attached only after the controls are loaded. Setting Checked and
            // SelectedItem above would otherwise raise CheckedChanged and SelectedIndexChanged and
            // write the same values straight back.
            nameTextBox.Leave += NameTextBox_Leave;
            primaryKeyCheckBox.CheckedChanged += PrimaryKeyCheckBox_CheckedChanged;
            typeNameTextBox.Leave += TypeNameTextBox_Leave;
            typeBox.SelectedIndexChanged += TypeBox_SelectedIndexChanged;
            altNameTextBox.Leave += AltNameTextBox_Leave;
            shortDescriptionTextBox.Leave += ShortDescriptionTextBox_Leave;
            longDescriptionTextBox.Leave += LongDescriptionTextBox_Leave;
            panelDBType.Resize += PanelDBType_Resize;
        }

        /// <summary>
        /// Handlers are removed whether or not disposing is true, before the base control releases
        /// its children.
        /// </summary>
        protected override void Dispose(bool disposing) {
            nameTextBox.Leave -= NameTextBox_Leave;
            primaryKeyCheckBox.CheckedChanged -= PrimaryKeyCheckBox_CheckedChanged;
            typeNameTextBox.Leave -= TypeNameTextBox_Leave;
            typeBox.SelectedIndexChanged -= TypeBox_SelectedIndexChanged;
            altNameTextBox.Leave -= AltNameTextBox_Leave;
            shortDescriptionTextBox.Leave -= ShortDescriptionTextBox_Leave;
            longDescriptionTextBox.Leave -= LongDescriptionTextBox_Leave;
            panelDBType.Resize -= PanelDBType_Resize;
            if (disposing) {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// This runs on Leave, not on every keystroke, so a rename is committed once when focus
        /// moves away.
        /// </summary>
        private void NameTextBox_Leave(object sender, EventArgs e) {
            if (nameTextBox.Text != _field.Name) {
                _field.Name = nameTextBox.Text;
                _node.Text = _field.Name;
                // The node must still belong to a TreeView here, since its TreeView property is
                // dereferenced.
                _node.TreeView.Refresh();
            }
        }

        private void PrimaryKeyCheckBox_CheckedChanged(object sender, EventArgs e) {
            if (primaryKeyCheckBox.Checked != _field.PrimaryKey) {
                _field.PrimaryKey = primaryKeyCheckBox.Checked;
                _node.TreeView.Refresh();
            }
        }

        private void TypeNameTextBox_Leave(object sender, EventArgs e) {
            if (typeNameTextBox.Text != _field.FieldTypeName) {
                _field.FieldTypeName = typeNameTextBox.Text;
            }
        }

        private void TypeBox_SelectedIndexChanged(object sender, EventArgs e) {
            // Every item is a DbType name, so Parse turns the selected string back into the enum
            // value.
            DbType fieldType = (DbType)Enum.Parse(typeof(DbType), (string)typeBox.SelectedItem);
            if (fieldType != _field.FieldType) {
                _field.FieldType = fieldType;
            }
        }

        private void AltNameTextBox_Leave(object sender, EventArgs e) {
            if (altNameTextBox.Text != _field.AltName) {
                _field.AltName = altNameTextBox.Text;
                _node.TreeView.Refresh();
            }
        }

        private void ShortDescriptionTextBox_Leave(object sender, EventArgs e) {
            if (shortDescriptionTextBox.Text != _field.Description) {
                _field.Description = shortDescriptionTextBox.Text;
            }
        }

        private void LongDescriptionTextBox_Leave(object sender, EventArgs e) {
            // The hidden long box writes the same Description as the short box, so whichever box
            // is left last wins.
            if (longDescriptionTextBox.Text != _field.Description) {
                _field.Description = longDescriptionTextBox.Text;
            }
        }

        private void PanelDBType_Resize(object sender, EventArgs e) {
            panelDBType.Refresh();
        }
        /// <summary>
        /// Builds the fixed layout with labels at x=9 and inputs at x=158. Each borderless text box
        /// fills a white bordered panel to look like a framed field, and layout stays suspended
        /// until all properties are set.
        /// </summary>
        private void InitializeComponent() {
            panelName = new Panel();
            nameTextBox = new TextBox();
            nameLabel = new Label();
            panelType = new Panel();
            typeNameTextBox = new TextBox();
            typeNameLabel = new Label();
            altNameLabel = new Label();
            panelAltName = new Panel();
            altNameTextBox = new TextBox();
            panelShortDescription = new Panel();
            shortDescriptionTextBox = new TextBox();
            shortDescriptionLabel = new Label();
            longDescriptionLabel = new Label();
            panelLongDescription = new Panel();
            longDescriptionTextBox = new TextBox();
            typeBox = new ComboBox();
            panelDBType = new Panel();
            dbTypeLabel = new Label();
            primaryKeyCheckBox = new CheckBox();
            primaryKeyLabel = new Label();
            panelName.SuspendLayout();
            panelType.SuspendLayout();
            panelAltName.SuspendLayout();
            panelShortDescription.SuspendLayout();
            panelLongDescription.SuspendLayout();
            panelDBType.SuspendLayout();
            SuspendLayout();
            panelName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelName.BackColor = System.Drawing.Color.White;
            panelName.BorderStyle = BorderStyle.FixedSingle;
            panelName.Controls.Add(nameTextBox);
            panelName.Location = new System.Drawing.Point(158, 9);
            panelName.Name = "panelName";
            panelName.Padding = new Padding(3, 3, 1, 0);
            panelName.Size = new System.Drawing.Size(161, 22);
            panelName.TabIndex = 0;
            nameTextBox.BackColor = System.Drawing.Color.White;
            nameTextBox.BorderStyle = BorderStyle.None;
            nameTextBox.Dock = DockStyle.Fill;
            nameTextBox.Location = new System.Drawing.Point(3, 3);
            nameTextBox.Margin = new Padding(0);
            nameTextBox.Name = "value";
            nameTextBox.Size = new System.Drawing.Size(155, 13);
            nameTextBox.TabIndex = 0;
            nameLabel.AutoSize = true;
            nameLabel.Location = new System.Drawing.Point(9, 13);
            nameLabel.Name = "label10";
            nameLabel.Size = new System.Drawing.Size(35, 13);
            nameLabel.TabIndex = 21;
            nameLabel.Text = "&Name";
            panelType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelType.BackColor = System.Drawing.Color.White;
            panelType.BorderStyle = BorderStyle.FixedSingle;
            panelType.Controls.Add(typeNameTextBox);
            panelType.Location = new System.Drawing.Point(158, 65);
            panelType.Name = "panelType";
            panelType.Padding = new Padding(3, 3, 1, 0);
            panelType.Size = new System.Drawing.Size(161, 22);
            panelType.TabIndex = 2;
            typeNameTextBox.BackColor = System.Drawing.Color.White;
            typeNameTextBox.BorderStyle = BorderStyle.None;
            typeNameTextBox.Dock = DockStyle.Fill;
            typeNameTextBox.Location = new System.Drawing.Point(3, 3);
            typeNameTextBox.Margin = new Padding(0);
            typeNameTextBox.Name = "value";
            typeNameTextBox.Size = new System.Drawing.Size(155, 13);
            typeNameTextBox.TabIndex = 0;
            typeNameLabel.AutoSize = true;
            typeNameLabel.Location = new System.Drawing.Point(9, 69);
            typeNameLabel.Name = "label13";
            typeNameLabel.Size = new System.Drawing.Size(53, 13);
            typeNameLabel.TabIndex = 22;
            typeNameLabel.Text = "&Data type";
            altNameLabel.AutoSize = true;
            altNameLabel.Location = new System.Drawing.Point(9, 126);
            altNameLabel.Name = "lbl1stDescription";
            altNameLabel.Size = new System.Drawing.Size(78, 13);
            altNameLabel.TabIndex = 30;
            altNameLabel.Text = "Alter &name:";
            panelAltName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelAltName.BackColor = System.Drawing.Color.White;
            panelAltName.BorderStyle = BorderStyle.FixedSingle;
            panelAltName.Controls.Add(altNameTextBox);
            panelAltName.Location = new System.Drawing.Point(158, 122);
            panelAltName.Name = "panelAienName";
            panelAltName.Padding = new Padding(3, 3, 1, 0);
            panelAltName.Size = new System.Drawing.Size(161, 22);
            panelAltName.TabIndex = 3;
            altNameTextBox.BackColor = System.Drawing.Color.White;
            altNameTextBox.BorderStyle = BorderStyle.None;
            altNameTextBox.Dock = DockStyle.Fill;
            altNameTextBox.Location = new System.Drawing.Point(3, 3);
            altNameTextBox.Margin = new Padding(0);
            altNameTextBox.Name = "value";
            altNameTextBox.Size = new System.Drawing.Size(155, 13);
            altNameTextBox.TabIndex = 0;
            panelShortDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelShortDescription.BackColor = System.Drawing.Color.White;
            panelShortDescription.BorderStyle = BorderStyle.FixedSingle;
            panelShortDescription.Controls.Add(shortDescriptionTextBox);
            panelShortDescription.Location = new System.Drawing.Point(158, 150);
            panelShortDescription.Name = "panelShortDescription";
            panelShortDescription.Padding = new Padding(3, 3, 1, 0);
            panelShortDescription.Size = new System.Drawing.Size(161, 22);
            panelShortDescription.TabIndex = 4;
            shortDescriptionTextBox.BackColor = System.Drawing.Color.White;
            shortDescriptionTextBox.BorderStyle = BorderStyle.None;
            shortDescriptionTextBox.Dock = DockStyle.Fill;
            shortDescriptionTextBox.Location = new System.Drawing.Point(3, 3);
            shortDescriptionTextBox.Margin = new Padding(0);
            shortDescriptionTextBox.Name = "value";
            shortDescriptionTextBox.Size = new System.Drawing.Size(155, 13);
            shortDescriptionTextBox.TabIndex = 0;
            shortDescriptionLabel.AutoSize = true;
            shortDescriptionLabel.Location = new System.Drawing.Point(9, 154);
            shortDescriptionLabel.Name = "lblShortDescription";
            shortDescriptionLabel.Size = new System.Drawing.Size(60, 13);
            shortDescriptionLabel.TabIndex = 32;
            shortDescriptionLabel.Text = "&Comments";
            longDescriptionLabel.AutoSize = true;
            longDescriptionLabel.Location = new System.Drawing.Point(9, 181);
            longDescriptionLabel.Name = "lbl2ndDescription";
            longDescriptionLabel.Size = new System.Drawing.Size(85, 13);
            longDescriptionLabel.TabIndex = 34;
            longDescriptionLabel.Text = "Content options:";
            panelLongDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelLongDescription.BackColor = System.Drawing.Color.White;
            panelLongDescription.BorderStyle = BorderStyle.FixedSingle;
            panelLongDescription.Controls.Add(longDescriptionTextBox);
            panelLongDescription.Location = new System.Drawing.Point(158, 178);
            panelLongDescription.Name = "panelLongDescription";
            panelLongDescription.Padding = new Padding(3, 3, 1, 0);
            panelLongDescription.Size = new System.Drawing.Size(161, 65);
            panelLongDescription.TabIndex = 5;
            longDescriptionTextBox.BackColor = System.Drawing.Color.White;
            longDescriptionTextBox.BorderStyle = BorderStyle.None;
            longDescriptionTextBox.Dock = DockStyle.Fill;
            longDescriptionTextBox.Location = new System.Drawing.Point(3, 3);
            longDescriptionTextBox.Margin = new Padding(0);
            longDescriptionTextBox.Multiline = true;
            longDescriptionTextBox.Name = "value";
            longDescriptionTextBox.Size = new System.Drawing.Size(155, 60);
            longDescriptionTextBox.TabIndex = 0;
            typeBox.Dock = DockStyle.Fill;
            typeBox.DropDownStyle = ComboBoxStyle.DropDownList;
            typeBox.FlatStyle = FlatStyle.Flat;
            typeBox.FormattingEnabled = true;
            typeBox.Location = new System.Drawing.Point(0, 0);
            typeBox.Name = "typeBox";
            typeBox.Size = new System.Drawing.Size(159, 21);
            typeBox.TabIndex = 0;
            panelDBType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelDBType.BackColor = System.Drawing.Color.White;
            panelDBType.BorderStyle = BorderStyle.FixedSingle;
            panelDBType.Controls.Add(typeBox);
            panelDBType.Location = new System.Drawing.Point(158, 93);
            panelDBType.Name = "panelDBType";
            panelDBType.Size = new System.Drawing.Size(161, 23);
            panelDBType.TabIndex = 2;
            dbTypeLabel.AutoSize = true;
            dbTypeLabel.Location = new System.Drawing.Point(9, 97);
            dbTypeLabel.Name = "lblDBType";
            dbTypeLabel.Size = new System.Drawing.Size(115, 13);
            dbTypeLabel.TabIndex = 35;
            dbTypeLabel.Text = "Native data type/size:";
            primaryKeyCheckBox.Location = new System.Drawing.Point(158, 37);
            primaryKeyCheckBox.Name = "cbPrimaryKey";
            primaryKeyCheckBox.Size = new System.Drawing.Size(161, 22);
            primaryKeyCheckBox.TabIndex = 1;
            primaryKeyCheckBox.UseVisualStyleBackColor = true;
            primaryKeyLabel.AutoSize = true;
            primaryKeyLabel.Location = new System.Drawing.Point(9, 41);
            primaryKeyLabel.Name = "lbl3rdDescription";
            primaryKeyLabel.Size = new System.Drawing.Size(61, 13);
            primaryKeyLabel.TabIndex = 37;
            primaryKeyLabel.Text = "Primary key";
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(primaryKeyLabel);
            Controls.Add(primaryKeyCheckBox);
            Controls.Add(dbTypeLabel);
            Controls.Add(panelDBType);
            Controls.Add(longDescriptionLabel);
            Controls.Add(panelLongDescription);
            Controls.Add(panelShortDescription);
            Controls.Add(shortDescriptionLabel);
            Controls.Add(altNameLabel);
            Controls.Add(panelAltName);
            Controls.Add(typeNameLabel);
            Controls.Add(panelType);
            Controls.Add(nameLabel);
            Controls.Add(panelName);
            Name = "MetadataFieldFrame";
            Padding = new Padding(6);
            Size = new System.Drawing.Size(328, 254);
            panelName.ResumeLayout(false);
            panelName.PerformLayout();
            panelType.ResumeLayout(false);
            panelType.PerformLayout();
            panelAltName.ResumeLayout(false);
            panelAltName.PerformLayout();
            panelShortDescription.ResumeLayout(false);
            panelShortDescription.PerformLayout();
            panelLongDescription.ResumeLayout(false);
            panelLongDescription.PerformLayout();
            panelDBType.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
