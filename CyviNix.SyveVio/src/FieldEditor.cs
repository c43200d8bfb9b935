/*
 * Edits one MetadataField taken from a tree node's Tag, using text boxes, a primary-key check box
 * and a DbType drop-down. The constructor builds the controls, loads the field's values into them
 * and then attaches handlers. Each handler writes its control's value back to the field, most of
 * them when the control loses focus, and several also refresh the owning tree node's text or
 * image. Dispose detaches the same handlers before releasing components.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class FieldEditor : UserControl
{
    #region Variable

    /// <summary>
    /// Tree node whose Tag supplies the field; its Text and image indices are kept in step with
    /// edits.
    /// </summary>
    private TreeNode field_node;
    /// <summary>
    /// The object being edited; changes are written straight to it, with no cancel step.
    /// </summary>
    private MetadataField field;

    private IContainer components;
    private Panel namePanel;
    private TextBox nameTextBox;
    private Label nameLabel;
    private Panel typeNamePanel;
    private TextBox typeNameTextBox;
    private Label typeNameLabel;
    private Label altNameLabel;
    private Panel altNamePanel;
    private TextBox altNameTextBox;
    private Label descriptionLabel;
    private Panel descriptionPanel;
    private TextBox descriptionTextBox;
    private ComboBox fieldTypeComboBox;
    private Panel fieldTypePanel;
    private Label fieldTypeLabel;
    private CheckBox primaryKeyCheckBox;
    private Label primaryKeyLabel;

    #endregion Variable

    #region Constructor

    public FieldEditor(TreeNode node)
    {
        field_node = node;
        // The cast throws if the node's Tag is not a MetadataField.
        field = (MetadataField)node.Tag;

        // Must run before any control is used below, since it creates them all.
        InitializeComponent();

        //
        // Initializing Controls
        //
        fieldTypeComboBox.Items.AddRange(Enum.GetNames(typeof(DbType)));

        //
        // Setting Controls properties
        //
        nameTextBox.Text = field.Name;
        // Values are loaded before the handlers are attached, so filling the controls does not
        // fire writes back to the field.
        primaryKeyCheckBox.Checked = field.PrimaryKey;
        typeNameTextBox.Text = field.FieldTypeName;
        fieldTypeComboBox.SelectedItem = Enum.GetName(typeof(DbType), field.FieldType);
        altNameTextBox.Text = field.AltName;
        descriptionTextBox.Text = field.Description;

        //
        // Attaching events
        //
        nameTextBox.Leave += new EventHandler(NameTextBox_Leave);
        primaryKeyCheckBox.CheckedChanged += new EventHandler(PrimaryKeyCheckBox_CheckedChanged);
        typeNameTextBox.Leave += new EventHandler(TypeNameTextBox_Leave);
        fieldTypeComboBox.SelectedIndexChanged += new EventHandler(FieldTypeComboBox_SelectedIndexChanged);
        altNameTextBox.Leave += new EventHandler(AltNameTextBox_Leave);
        descriptionTextBox.Leave += new EventHandler(DescriptionTextBox_Leave);
        fieldTypePanel.Resize += new EventHandler(FieldTypePanel_Resize);
    }

    /// <summary>
    /// Detaches every handler attached in the constructor, then disposes the component container
    /// only when called with disposing set.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        //
        // Unattaching events
        //
        nameTextBox.Leave -= new EventHandler(NameTextBox_Leave);
        primaryKeyCheckBox.CheckedChanged -= new EventHandler(PrimaryKeyCheckBox_CheckedChanged);
        typeNameTextBox.Leave -= new EventHandler(TypeNameTextBox_Leave);
        fieldTypeComboBox.SelectedIndexChanged -= new EventHandler(FieldTypeComboBox_SelectedIndexChanged);
        altNameTextBox.Leave -= new EventHandler(AltNameTextBox_Leave);
        descriptionTextBox.Leave -= new EventHandler(DescriptionTextBox_Leave);
        fieldTypePanel.Resize -= new EventHandler(FieldTypePanel_Resize);

        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    #endregion  Constructor

    #region Methods

    /// <summary>
    /// Commits when focus leaves rather than on each keystroke, and the node label follows the new
    /// name.
    /// </summary>
    private void NameTextBox_Leave(Object sender, EventArgs e)
    {
        if (nameTextBox.Text != field.Name)
        {
            field.Name = nameTextBox.Text;
            field_node.Text = field.Name;
        }
    }

    /// <summary>
    /// The comparison skips the write when Checked already matches the field's value.
    /// </summary>
    private void PrimaryKeyCheckBox_CheckedChanged(Object sender, EventArgs e)
    {
        if (primaryKeyCheckBox.Checked != field.PrimaryKey)
        {
            field.PrimaryKey = primaryKeyCheckBox.Checked;
            // Both the normal and selected image indices become 10 when the field is a primary key
            // and 11 otherwise.
            field_node.ImageIndex = field_node.SelectedImageIndex = (field.PrimaryKey ? 10 : 11);
            field_node.Text = field.Name;
        }
    }

    private void TypeNameTextBox_Leave(Object sender, EventArgs e)
    {
        if (typeNameTextBox.Text != field.FieldTypeName)
        {
            field.FieldTypeName = typeNameTextBox.Text;
        }
    }

    private void FieldTypeComboBox_SelectedIndexChanged(Object sender, EventArgs e)
    {
        // There is no change check here: every selection change parses the item name back, so
        // "Int32" gives DbType.Int32.
        field.FieldType = (DbType)Enum.Parse(typeof(DbType), (String)fieldTypeComboBox.SelectedItem);
    }

    private void AltNameTextBox_Leave(Object sender, EventArgs e)
    {
        if (altNameTextBox.Text != field.AltName)
        {
            field.AltName = altNameTextBox.Text;
            // The node label is rebuilt from Name, not from AltName.
            field_node.Text = field.Name;
        }
    }

    private void DescriptionTextBox_Leave(Object sender, EventArgs e)
    {
        if (descriptionTextBox.Text != field.Description)
        {
            field.Description = descriptionTextBox.Text;
        }
    }

    private void FieldTypePanel_Resize(object sender, EventArgs e)
    {
        // Forces a repaint of the panel holding the combo box after its size changes.
        fieldTypePanel.Refresh();
    }

    #endregion Methods

    #region Component Designer generated code

    /// <summary>
    /// Creates and places every child control; each bordered white panel frames a borderless text
    /// box or the combo box.
    /// </summary>
    private void InitializeComponent()
    {
        this.namePanel = new Panel();
        this.nameTextBox = new TextBox();
        this.nameLabel = new Label();
        this.typeNamePanel = new Panel();
        this.typeNameTextBox = new TextBox();
        this.typeNameLabel = new Label();
        this.altNameLabel = new Label();
        this.altNamePanel = new Panel();
        this.altNameTextBox = new TextBox();
        this.descriptionLabel = new Label();
        this.descriptionPanel = new Panel();
        this.descriptionTextBox = new TextBox();
        this.fieldTypeComboBox = new ComboBox();
        this.fieldTypePanel = new Panel();
        this.fieldTypeLabel = new Label();
        this.primaryKeyCheckBox = new CheckBox();
        this.primaryKeyLabel = new Label();
        this.namePanel.SuspendLayout();
        this.typeNamePanel.SuspendLayout();
        this.altNamePanel.SuspendLayout();
        this.descriptionPanel.SuspendLayout();
        this.fieldTypePanel.SuspendLayout();
        this.SuspendLayout();
        //
        // namePanel
        //
        this.namePanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.namePanel.BackColor = Color.White;
        this.namePanel.BorderStyle = BorderStyle.FixedSingle;
        this.namePanel.Controls.Add(this.nameTextBox);
        this.namePanel.Location = new Point(158, 9);
        this.namePanel.Name = ResourceStrings.GetInternedString("", 63610);
        this.namePanel.Padding = new Padding(3, 3, 1, 0);
        this.namePanel.Size = new Size(161, 22);
        this.namePanel.TabIndex = 0;
        //
        // nameTextBox
        //
        this.nameTextBox.BackColor = Color.White;
        this.nameTextBox.BorderStyle = BorderStyle.None;
        this.nameTextBox.Dock = DockStyle.Fill;
        this.nameTextBox.Location = new Point(3, 3);
        this.nameTextBox.Margin = new Padding(0);
        this.nameTextBox.Name = ResourceStrings.GetInternedString("", 59558);
        this.nameTextBox.Size = new Size(155, 13);
        this.nameTextBox.TabIndex = 0;
        //
        // nameLabel
        //
        this.nameLabel.AutoSize = true;
        this.nameLabel.Location = new Point(9, 13);
        this.nameLabel.Name = ResourceStrings.GetInternedString("", 62856);
        this.nameLabel.Size = new Size(35, 13);
        this.nameLabel.TabIndex = 21;
        this.nameLabel.Text = ResourceStrings.GetInternedString("", 61453);
        //
        // typeNamePanel
        //
        this.typeNamePanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.typeNamePanel.BackColor = Color.White;
        this.typeNamePanel.BorderStyle = BorderStyle.FixedSingle;
        this.typeNamePanel.Controls.Add(this.typeNameTextBox);
        this.typeNamePanel.Location = new Point(158, 65);
        this.typeNamePanel.Name = ResourceStrings.GetInternedString("", 62868);
        this.typeNamePanel.Padding = new Padding(3, 3, 1, 0);
        this.typeNamePanel.Size = new Size(161, 22);
        this.typeNamePanel.TabIndex = 2;
        //
        // typeNameTextBox
        //
        this.typeNameTextBox.BackColor = Color.White;
        this.typeNameTextBox.BorderStyle = BorderStyle.None;
        this.typeNameTextBox.Dock = DockStyle.Fill;
        this.typeNameTextBox.Location = new Point(3, 3);
        this.typeNameTextBox.Margin = new Padding(0);
        this.typeNameTextBox.Name = ResourceStrings.GetInternedString("", 61510);
        this.typeNameTextBox.Size = new Size(155, 13);
        this.typeNameTextBox.TabIndex = 0;
        //
        // typeNameLabel
        //
        this.typeNameLabel.AutoSize = true;
        this.typeNameLabel.Location = new Point(9, 69);
        this.typeNameLabel.Name = ResourceStrings.GetInternedString("", 57784);
        this.typeNameLabel.Size = new Size(53, 13);
        this.typeNameLabel.TabIndex = 22;
        this.typeNameLabel.Text = ResourceStrings.GetInternedString("", 62755);
        //
        // altNameLabel
        //
        this.altNameLabel.AutoSize = true;
        this.altNameLabel.Location = new Point(9, 126);
        this.altNameLabel.Name = ResourceStrings.GetInternedString("", 57387);
        this.altNameLabel.Size = new Size(78, 13);
        this.altNameLabel.TabIndex = 30;
        this.altNameLabel.Text = ResourceStrings.GetInternedString("", 60985);
        //
        // altNamePanel
        //
        this.altNamePanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.altNamePanel.BackColor = Color.White;
        this.altNamePanel.BorderStyle = BorderStyle.FixedSingle;
        this.altNamePanel.Controls.Add(this.altNameTextBox);
        this.altNamePanel.Location = new Point(158, 122);
        this.altNamePanel.Name = ResourceStrings.GetInternedString("", 59404);
        this.altNamePanel.Padding = new Padding(3, 3, 1, 0);
        this.altNamePanel.Size = new Size(161, 22);
        this.altNamePanel.TabIndex = 3;
        //
        // altNameTextBox
        //
        this.altNameTextBox.BackColor = Color.White;
        this.altNameTextBox.BorderStyle = BorderStyle.None;
        this.altNameTextBox.Dock = DockStyle.Fill;
        this.altNameTextBox.Location = new Point(3, 3);
        this.altNameTextBox.Margin = new Padding(0);
        this.altNameTextBox.Name = ResourceStrings.GetInternedString("", 58382);
        this.altNameTextBox.Size = new Size(155, 13);
        this.altNameTextBox.TabIndex = 0;
        //
        // descriptionLabel
        //
        this.descriptionLabel.AutoSize = true;
        this.descriptionLabel.Location = new Point(9, 153);
        this.descriptionLabel.Name = ResourceStrings.GetInternedString("", 58331);
        this.descriptionLabel.Size = new Size(60, 13);
        this.descriptionLabel.TabIndex = 34;
        this.descriptionLabel.Text = ResourceStrings.GetInternedString("", 59650);
        //
        // descriptionPanel
        //
        this.descriptionPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.descriptionPanel.BackColor = Color.White;
        this.descriptionPanel.BorderStyle = BorderStyle.FixedSingle;
        this.descriptionPanel.Controls.Add(this.descriptionTextBox);
        this.descriptionPanel.Location = new Point(158, 150);
        this.descriptionPanel.Name = ResourceStrings.GetInternedString("", 59889);
        this.descriptionPanel.Padding = new Padding(3, 3, 1, 0);
        this.descriptionPanel.Size = new Size(161, 65);
        this.descriptionPanel.TabIndex = 5;
        //
        // descriptionTextBox
        //
        this.descriptionTextBox.BackColor = Color.White;
        this.descriptionTextBox.BorderStyle = BorderStyle.None;
        this.descriptionTextBox.Dock = DockStyle.Fill;
        this.descriptionTextBox.Location = new Point(3, 3);
        this.descriptionTextBox.Margin = new Padding(0);
        this.descriptionTextBox.Multiline = true;
        this.descriptionTextBox.Name = ResourceStrings.GetInternedString("", 61324);
        this.descriptionTextBox.Size = new Size(155, 60);
        this.descriptionTextBox.TabIndex = 0;
        //
        // fieldTypeComboBox
        //
        this.fieldTypeComboBox.Dock = DockStyle.Fill;
        this.fieldTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.fieldTypeComboBox.FlatStyle = FlatStyle.Flat;
        this.fieldTypeComboBox.FormattingEnabled = true;
        this.fieldTypeComboBox.Location = new Point(0, 0);
        this.fieldTypeComboBox.Name = ResourceStrings.GetInternedString("", 61042);
        this.fieldTypeComboBox.Size = new Size(159, 21);
        this.fieldTypeComboBox.TabIndex = 0;
        //
        // fieldTypePanel
        //
        this.fieldTypePanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.fieldTypePanel.BackColor = Color.White;
        this.fieldTypePanel.BorderStyle = BorderStyle.FixedSingle;
        this.fieldTypePanel.Controls.Add(this.fieldTypeComboBox);
        this.fieldTypePanel.Location = new Point(158, 93);
        this.fieldTypePanel.Name = ResourceStrings.GetInternedString("", 59386);
        this.fieldTypePanel.Size = new Size(161, 23);
        this.fieldTypePanel.TabIndex = 2;
        //
        // fieldTypeLabel
        //
        this.fieldTypeLabel.AutoSize = true;
        this.fieldTypeLabel.Location = new Point(9, 97);
        this.fieldTypeLabel.Name = ResourceStrings.GetInternedString("", 62900);
        this.fieldTypeLabel.Size = new Size(115, 13);
        this.fieldTypeLabel.TabIndex = 35;
        this.fieldTypeLabel.Text = ResourceStrings.GetInternedString("", 61778);
        //
        // primaryKeyCheckBox
        //
        this.primaryKeyCheckBox.Location = new Point(158, 37);
        this.primaryKeyCheckBox.Name = ResourceStrings.GetInternedString("", 62215);
        this.primaryKeyCheckBox.Size = new Size(161, 22);
        this.primaryKeyCheckBox.TabIndex = 1;
        this.primaryKeyCheckBox.UseVisualStyleBackColor = true;
        //
        // primaryKeyLabel
        //
        this.primaryKeyLabel.AutoSize = true;
        this.primaryKeyLabel.Location = new Point(9, 41);
        this.primaryKeyLabel.Name = ResourceStrings.GetInternedString("", 61909);
        this.primaryKeyLabel.Size = new Size(61, 13);
        this.primaryKeyLabel.TabIndex = 37;
        this.primaryKeyLabel.Text = ResourceStrings.GetInternedString("", 60289);
        //
        // FieldEditor
        //
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.primaryKeyLabel);
        this.Controls.Add(this.primaryKeyCheckBox);
        this.Controls.Add(this.fieldTypeLabel);
        this.Controls.Add(this.fieldTypePanel);
        this.Controls.Add(this.descriptionLabel);
        this.Controls.Add(this.descriptionPanel);
        this.Controls.Add(this.altNameLabel);
        this.Controls.Add(this.altNamePanel);
        this.Controls.Add(this.typeNameLabel);
        this.Controls.Add(this.typeNamePanel);
        this.Controls.Add(this.nameLabel);
        this.Controls.Add(this.namePanel);
        this.Name = ResourceStrings.GetInternedString("", 60176);
        this.Padding = new Padding(6);
        this.Size = new Size(328, 226);
        this.namePanel.ResumeLayout(false);
        this.namePanel.PerformLayout();
        this.typeNamePanel.ResumeLayout(false);
        this.typeNamePanel.PerformLayout();
        this.altNamePanel.ResumeLayout(false);
        this.altNamePanel.PerformLayout();
        this.descriptionPanel.ResumeLayout(false);
        this.descriptionPanel.PerformLayout();
        this.fieldTypePanel.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
}
