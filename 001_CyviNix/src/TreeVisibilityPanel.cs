/*
 * Lets the user show or hide the structure tree, the metadata tree and the criteria list of a
 * query builder. The constructor loads the three current visibility flags into checkboxes before
 * it attaches the change handlers. Any toggle sets IsDirty, and ApplyOptions writes all three
 * flags back only while IsDirty is true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

[ToolboxItem(false)]
internal class TreeVisibilityPanel : UserControl
{
    private QueryBuilder queryBuilder;
    private bool isDirty;
    private IContainer components;
    private CheckBox criteriaVisibleCheckbox;
    private CheckBox metadataVisibleCheckbox;
    private CheckBox treeVisibleCheckbox;
    public bool IsDirty
    {
        get
        {
            return isDirty;
        }

        set
        {
            isDirty = value;
        }
    }

    public TreeVisibilityPanel(QueryBuilder queryBuilder)
    {
        this.queryBuilder = queryBuilder;
        InitializeComponent();
        Localizer.LocalizeUserControl(this);
        treeVisibleCheckbox.Checked = this.queryBuilder.QueryStructureTreeOptions.TreeVisible;
        metadataVisibleCheckbox.Checked = this.queryBuilder.MetadataTreeOptions.TreeVisible;
        criteriaVisibleCheckbox.Checked = this.queryBuilder.CriteriaListOptions.CriteriaListVisible;
        // The handlers are subscribed after the Checked values are set, so the initial load does
        // not mark the panel dirty.
        criteriaVisibleCheckbox.CheckedChanged += new EventHandler(OnOptionChanged);
        metadataVisibleCheckbox.CheckedChanged += new EventHandler(OnOptionChanged);
        treeVisibleCheckbox.CheckedChanged += new EventHandler(OnOptionChanged);
    }

    protected override void Dispose(bool disposing)
    {
        // The handlers are removed before base disposal, whether or not disposing is true.
        criteriaVisibleCheckbox.CheckedChanged -= new EventHandler(OnOptionChanged);
        metadataVisibleCheckbox.CheckedChanged -= new EventHandler(OnOptionChanged);
        treeVisibleCheckbox.CheckedChanged -= new EventHandler(OnOptionChanged);
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void OnOptionChanged(object sender, EventArgs e)
    {
        IsDirty = true;
    }

    /// <summary>
    /// Assigns the three flags directly with no BeginUpdate and EndUpdate pair around them; IsDirty
    /// stays true afterwards, so repeated calls write the flags again.
    /// </summary>
    public void ApplyOptions()
    {
        if (IsDirty)
        {
            queryBuilder.QueryStructureTreeOptions.TreeVisible = treeVisibleCheckbox.Checked;
            queryBuilder.MetadataTreeOptions.TreeVisible = metadataVisibleCheckbox.Checked;
            queryBuilder.CriteriaListOptions.CriteriaListVisible = criteriaVisibleCheckbox.Checked;
        }
    }

    private void InitializeComponent()
    {
        criteriaVisibleCheckbox = new CheckBox();
        metadataVisibleCheckbox = new CheckBox();
        treeVisibleCheckbox = new CheckBox();
        SuspendLayout();

        // criteriaVisibleCheckbox
        criteriaVisibleCheckbox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        criteriaVisibleCheckbox.Location = new System.Drawing.Point(3, 49);
        criteriaVisibleCheckbox.Name = StringResolver.Decode("gJUM6Trkbzue9BJaOR", 59208);
        criteriaVisibleCheckbox.Size = new System.Drawing.Size(312, 17);
        criteriaVisibleCheckbox.TabIndex = 6;
        criteriaVisibleCheckbox.Text = StringResolver.Decode("aEZZMEpMUNOROKQLXo", 63121);
        criteriaVisibleCheckbox.UseVisualStyleBackColor = true;

        // metadataVisibleCheckbox
        metadataVisibleCheckbox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        metadataVisibleCheckbox.Location = new System.Drawing.Point(3, 26);
        metadataVisibleCheckbox.Name = StringResolver.Decode("fN4Z2uwkMc7EBJMisC", 62802);
        metadataVisibleCheckbox.Size = new System.Drawing.Size(312, 17);
        metadataVisibleCheckbox.TabIndex = 5;
        metadataVisibleCheckbox.Text = StringResolver.Decode("orHKaXYCSOxwZRzypt", 63044);
        metadataVisibleCheckbox.UseVisualStyleBackColor = true;

        // treeVisibleCheckbox
        treeVisibleCheckbox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        treeVisibleCheckbox.Location = new System.Drawing.Point(3, 3);
        treeVisibleCheckbox.Name = StringResolver.Decode("GzkMc8ecoDgDxg5Hc4", 57922);
        treeVisibleCheckbox.Size = new System.Drawing.Size(312, 17);
        treeVisibleCheckbox.TabIndex = 4;
        treeVisibleCheckbox.Text = StringResolver.Decode("yfzlotMjPG1Z2dzWYZ", 63267);
        treeVisibleCheckbox.UseVisualStyleBackColor = true;

        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(criteriaVisibleCheckbox);
        Controls.Add(metadataVisibleCheckbox);
        Controls.Add(treeVisibleCheckbox);
        Name = StringResolver.Decode("i9aUqBjQSNoDIWCa6A", 61406);
        Size = new System.Drawing.Size(318, 91);
        ResumeLayout(false);
    }
}
}
