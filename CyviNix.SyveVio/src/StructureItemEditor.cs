/*
 * Edits one MetadataStructureItem held in a tree node's Tag. The constructor copies the item's
 * caption, metadata name, image index and child-auto-items flag into the controls, then wires
 * handlers that write edits back. Caption and name are written when their boxes lose focus; image
 * and checkbox changes are written at once. Caption, name and image changes also repaint the
 * node's area in the tree view. For a MetadataStructure item the caption, name and image controls
 * are disabled and greyed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class StructureItemEditor : UserControl
{
    private readonly TreeNode FNode;
    readonly MetadataStructureItem FMetadataStructureItem;

    public StructureItemEditor(TreeNode node)
    {
        FNode = node;
        // Tag must hold a MetadataStructureItem, or this cast throws.
        FMetadataStructureItem = (MetadataStructureItem)node.Tag;

        InitializeComponent();

        this.FCaption.Text = FMetadataStructureItem.Caption;
        this.metadataNameBox.Text = FMetadataStructureItem.MetadataName;
        // The image source comes from the owning structure's options, so Structure and Options
        // must be non-null here.
        imageCombo.ImageSource = FMetadataStructureItem.Structure.Options.ImageList;
        imageCombo.SelectedIndex = FMetadataStructureItem.ImageIndex;
        FAllowChildAutoItems.Checked = FMetadataStructureItem.AllowChildAutoItems;

        if (FMetadataStructureItem is MetadataStructure)
        {
            FCaption.BackColor = SystemColors.Control;
            FCaption.Enabled = false;
            FCaptionPanel.BackColor = FCaption.BackColor;

            metadataNameBox.BackColor = SystemColors.Control;
            metadataNameBox.Enabled = false;
            FMetadataNamePanel.BackColor = metadataNameBox.BackColor;

            imageCombo.BackColor = SystemColors.Control;
            imageCombo.Enabled = false;
            FImageListComboBoxPanel.BackColor = imageCombo.BackColor;
        }

        // Handlers are attached only after the controls are filled, so setting the initial values
        // does not write back to the item or repaint the node.
        FCaption.Leave += new System.EventHandler(this.FCaption_Leave);
        metadataNameBox.Leave += new System.EventHandler(this.FMetadataName_Leave);
        imageCombo.SelectedIndexChanged += new System.EventHandler(this.FImageListComboBox_SelectedIndexChanged);
        FAllowChildAutoItems.CheckedChanged += new System.EventHandler(this.FAllowChildAutoItems_CheckedChanged);
    }

    protected override void Dispose(bool disposing)
    {
        // Removing with new delegate instances still detaches the handlers, because delegate
        // removal matches by target and method.
        FCaption.Leave -= new System.EventHandler(this.FCaption_Leave);
        metadataNameBox.Leave -= new System.EventHandler(this.FMetadataName_Leave);
        imageCombo.SelectedIndexChanged -= new System.EventHandler(this.FImageListComboBox_SelectedIndexChanged);
        FAllowChildAutoItems.CheckedChanged -= new System.EventHandler(this.FAllowChildAutoItems_CheckedChanged);

        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void FCaption_Leave(object sender, EventArgs e)
    {
        FMetadataStructureItem.Caption = this.FCaption.Text;
        this.FNode.TreeView.Invalidate(this.FNode.Bounds);
    }

    private void FMetadataName_Leave(object sender, EventArgs e)
    {
        FMetadataStructureItem.MetadataName = this.metadataNameBox.Text;
        this.FNode.TreeView.Invalidate(this.FNode.Bounds);
    }

    private void FImageListComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        // One selected index is copied to the node's normal and selected image indexes and to the
        // item, which keeps all three equal.
        this.FNode.ImageIndex = this.FNode.SelectedImageIndex = FMetadataStructureItem.ImageIndex =
        this.imageCombo.SelectedIndex;
        this.FNode.TreeView.Invalidate(this.FNode.Bounds);
    }

    private void FAllowChildAutoItems_CheckedChanged(object sender, EventArgs e)
    {
        // Only the item is updated; unlike the other handlers, this one does not repaint the node.
        FMetadataStructureItem.AllowChildAutoItems = FAllowChildAutoItems.Checked;
    }
}
}
