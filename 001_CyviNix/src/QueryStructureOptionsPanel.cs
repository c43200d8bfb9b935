/*
 * Edits the query builder's structure-tree display options through checkboxes and textboxes. The
 * constructor copies the current QueryStructureTreeOptions values into the controls and then
 * subscribes OnOptionChanged to each control. Any edit sets IsDirty, and the controls' values are
 * written back only when ApplyOptions is called while IsDirty is true. Dispose removes the same
 * handlers before releasing components.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

[ToolboxItem(false)]
internal class QueryStructureOptionsPanel : UserControl
{
    private QueryBuilder queryBuilder;
    /// <summary>
    /// Set to true only by OnOptionChanged; nothing in this class sets it back to false, so it
    /// stays true after ApplyOptions until a caller clears it through IsDirty.
    /// </summary>
    private bool isDirty;
    private IContainer components;
    private CheckBox expandUnionsNodesCheckbox;
    private CheckBox expandQueryNodesCheckbox;
    private CheckBox expandFromNodesCheckbox;
    private CheckBox expandFieldsNodesCheckbox;
    private Label unionsNodeTextLabel;
    private TextBox fieldsNodeTextTextbox;
    private Label fieldsNodeTextLabel;
    private TextBox unionsNodeTextTextbox;
    private TextBox fromNodeTextTextbox;
    private Label fromNodeTextLabel;
    private CheckBox showFieldsCheckbox;
    private CheckBox expandFromCheckbox;
    private DividerLabel expandingDivider;
    private DividerLabel nodeTextsDivider;
    private DividerLabel generalDivider;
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

    public QueryStructureOptionsPanel(QueryBuilder queryBuilder)
    {
        this.queryBuilder = queryBuilder;
        // InitializeComponent must run first because it creates the controls that localization and
        // the value loading below rely on.
        InitializeComponent();
        Localizer.LocalizeUserControl(this);
        showFieldsCheckbox.Checked = this.queryBuilder.QueryStructureTreeOptions.ShowFields;
        // ShowFrom is shown through expandFromCheckbox, and ApplyOptions writes it back from the
        // same checkbox, so the pairing must be changed in both places.
        expandFromCheckbox.Checked = this.queryBuilder.QueryStructureTreeOptions.ShowFrom;
        fieldsNodeTextTextbox.Text = this.queryBuilder.QueryStructureTreeOptions.FieldsNodeText;
        fromNodeTextTextbox.Text = this.queryBuilder.QueryStructureTreeOptions.FromNodeText;
        unionsNodeTextTextbox.Text = this.queryBuilder.QueryStructureTreeOptions.UnionsNodeText;
        expandFieldsNodesCheckbox.Checked = this.queryBuilder.QueryStructureTreeOptions.ExpandFieldsNodes;
        expandFromNodesCheckbox.Checked = this.queryBuilder.QueryStructureTreeOptions.ExpandFromNodes;
        expandQueryNodesCheckbox.Checked = this.queryBuilder.QueryStructureTreeOptions.ExpandQueryNodes;
        expandUnionsNodesCheckbox.Checked = this.queryBuilder.QueryStructureTreeOptions.ExpandUnionsNodes;
        // Handlers are attached only after the initial values are loaded, so loading does not set
        // IsDirty; attaching them earlier would make every newly opened panel dirty.
        showFieldsCheckbox.CheckedChanged += new EventHandler(OnOptionChanged);
        expandFromCheckbox.CheckedChanged += new EventHandler(OnOptionChanged);
        fromNodeTextTextbox.TextChanged += new EventHandler(OnOptionChanged);
        fieldsNodeTextTextbox.TextChanged += new EventHandler(OnOptionChanged);
        unionsNodeTextTextbox.TextChanged += new EventHandler(OnOptionChanged);
        expandFieldsNodesCheckbox.CheckedChanged += new EventHandler(OnOptionChanged);
        expandFromNodesCheckbox.CheckedChanged += new EventHandler(OnOptionChanged);
        expandQueryNodesCheckbox.CheckedChanged += new EventHandler(OnOptionChanged);
        expandUnionsNodesCheckbox.CheckedChanged += new EventHandler(OnOptionChanged);
    }

    protected override void Dispose(bool disposing)
    {
        // Removal works with a new delegate instance because delegates with the same target and
        // method compare equal; this runs whether or not disposing is true.
        showFieldsCheckbox.CheckedChanged -= new EventHandler(OnOptionChanged);
        expandFromCheckbox.CheckedChanged -= new EventHandler(OnOptionChanged);
        fromNodeTextTextbox.TextChanged -= new EventHandler(OnOptionChanged);
        fieldsNodeTextTextbox.TextChanged -= new EventHandler(OnOptionChanged);
        unionsNodeTextTextbox.TextChanged -= new EventHandler(OnOptionChanged);
        expandFieldsNodesCheckbox.CheckedChanged -= new EventHandler(OnOptionChanged);
        expandFromNodesCheckbox.CheckedChanged -= new EventHandler(OnOptionChanged);
        expandQueryNodesCheckbox.CheckedChanged -= new EventHandler(OnOptionChanged);
        expandUnionsNodesCheckbox.CheckedChanged -= new EventHandler(OnOptionChanged);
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
    /// Does nothing unless a control changed since construction; because IsDirty is not cleared, a
    /// second call writes the same values again.
    /// </summary>
    public void ApplyOptions()
    {
        if (IsDirty)
        {
            // The nine assignments sit between BeginUpdate and EndUpdate, and EndUpdate sits in
            // the finally block, so the pair stays matched even if a setter throws.
            queryBuilder.BeginUpdate();
            try
            {
                queryBuilder.QueryStructureTreeOptions.ShowFields = showFieldsCheckbox.Checked;
                queryBuilder.QueryStructureTreeOptions.ShowFrom = expandFromCheckbox.Checked;
                queryBuilder.QueryStructureTreeOptions.FieldsNodeText = fieldsNodeTextTextbox.Text;
                queryBuilder.QueryStructureTreeOptions.FromNodeText = fromNodeTextTextbox.Text;
                queryBuilder.QueryStructureTreeOptions.UnionsNodeText = unionsNodeTextTextbox.Text;
                queryBuilder.QueryStructureTreeOptions.ExpandFieldsNodes = expandFieldsNodesCheckbox.Checked;
                queryBuilder.QueryStructureTreeOptions.ExpandFromNodes = expandFromNodesCheckbox.Checked;
                queryBuilder.QueryStructureTreeOptions.ExpandQueryNodes = expandQueryNodesCheckbox.Checked;
                queryBuilder.QueryStructureTreeOptions.ExpandUnionsNodes = expandUnionsNodesCheckbox.Checked;
            }
            finally
            {
                queryBuilder.EndUpdate();
            }
        }
    }

    /// <summary>
    /// Controls are placed at fixed coordinates in three sections headed by the dividers at y 4, 77
    /// and 182, and layout stays suspended until all fifteen controls are added.
    /// </summary>
    private void InitializeComponent()
    {
        expandUnionsNodesCheckbox = new CheckBox();
        expandQueryNodesCheckbox = new CheckBox();
        expandFromNodesCheckbox = new CheckBox();
        expandFieldsNodesCheckbox = new CheckBox();
        unionsNodeTextLabel = new Label();
        fieldsNodeTextTextbox = new TextBox();
        fieldsNodeTextLabel = new Label();
        unionsNodeTextTextbox = new TextBox();
        fromNodeTextTextbox = new TextBox();
        fromNodeTextLabel = new Label();
        showFieldsCheckbox = new CheckBox();
        expandFromCheckbox = new CheckBox();
        expandingDivider = new DividerLabel();
        nodeTextsDivider = new DividerLabel();
        generalDivider = new DividerLabel();
        SuspendLayout();

        // expandUnionsNodesCheckbox
        expandUnionsNodesCheckbox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        expandUnionsNodesCheckbox.Location = new System.Drawing.Point(3, 280);
        expandUnionsNodesCheckbox.Name = StringResolver.Decode("zKrouylXW7o6Gdpkb0", 59500);
        expandUnionsNodesCheckbox.Size = new System.Drawing.Size(394, 18);
        expandUnionsNodesCheckbox.TabIndex = 9;
        expandUnionsNodesCheckbox.Text = StringResolver.Decode("CpGFl1WK0vOaSRj6k3", 63472);
        expandUnionsNodesCheckbox.UseCompatibleTextRendering = true;
        expandUnionsNodesCheckbox.UseVisualStyleBackColor = true;

        // expandQueryNodesCheckbox
        expandQueryNodesCheckbox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        expandQueryNodesCheckbox.Location = new System.Drawing.Point(3, 256);
        expandQueryNodesCheckbox.Name = StringResolver.Decode("qJHPleMMiN3PJgxYP2", 60115);
        expandQueryNodesCheckbox.Size = new System.Drawing.Size(394, 18);
        expandQueryNodesCheckbox.TabIndex = 8;
        expandQueryNodesCheckbox.Text = StringResolver.Decode("YpFWNHOMp0BbIl8lJ5", 63228);
        expandQueryNodesCheckbox.UseCompatibleTextRendering = true;
        expandQueryNodesCheckbox.UseVisualStyleBackColor = true;

        // expandFromNodesCheckbox
        expandFromNodesCheckbox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        expandFromNodesCheckbox.Location = new System.Drawing.Point(3, 232);
        expandFromNodesCheckbox.Name = StringResolver.Decode("g0UbnHcLMhu9hugJWR", 60636);
        expandFromNodesCheckbox.Size = new System.Drawing.Size(394, 18);
        expandFromNodesCheckbox.TabIndex = 7;
        expandFromNodesCheckbox.Text = StringResolver.Decode("g5ALQ9L3b1Y6JAFLMx", 62808);
        expandFromNodesCheckbox.UseCompatibleTextRendering = true;
        expandFromNodesCheckbox.UseVisualStyleBackColor = true;

        // expandFieldsNodesCheckbox
        expandFieldsNodesCheckbox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        expandFieldsNodesCheckbox.Location = new System.Drawing.Point(3, 208);
        expandFieldsNodesCheckbox.Name = StringResolver.Decode("fT01lCTfxkcbLvzj9R", 62196);
        expandFieldsNodesCheckbox.Size = new System.Drawing.Size(394, 18);
        expandFieldsNodesCheckbox.TabIndex = 6;
        expandFieldsNodesCheckbox.Text = StringResolver.Decode("FDma9XZuUvRYMW3oxn", 61431);
        expandFieldsNodesCheckbox.UseCompatibleTextRendering = true;
        expandFieldsNodesCheckbox.UseVisualStyleBackColor = true;

        // unionsNodeTextLabel
        unionsNodeTextLabel.Location = new System.Drawing.Point(3, 158);
        unionsNodeTextLabel.Name = StringResolver.Decode("iXsY1WOpq04OVwbzlI", 59858);
        unionsNodeTextLabel.Size = new System.Drawing.Size(197, 17);
        unionsNodeTextLabel.TabIndex = 10;
        unionsNodeTextLabel.Text = StringResolver.Decode("DuYXdWBu9ZhLuLAZnD", 59192);
        unionsNodeTextLabel.UseCompatibleTextRendering = true;

        // fieldsNodeTextTextbox
        fieldsNodeTextTextbox.Location = new System.Drawing.Point(206, 103);
        fieldsNodeTextTextbox.Name = StringResolver.Decode("f6E0spyAKJvcaIHMYK", 59406);
        fieldsNodeTextTextbox.Size = new System.Drawing.Size(161, 20);
        fieldsNodeTextTextbox.TabIndex = 5;

        // fieldsNodeTextLabel
        fieldsNodeTextLabel.Location = new System.Drawing.Point(3, 106);
        fieldsNodeTextLabel.Name = StringResolver.Decode("BMQ6cecvxrk0X7tdzl", 63525);
        fieldsNodeTextLabel.Size = new System.Drawing.Size(197, 17);
        fieldsNodeTextLabel.TabIndex = 6;
        fieldsNodeTextLabel.Text = StringResolver.Decode("8dloZfFZNsiE3egM8P", 61031);
        fieldsNodeTextLabel.UseCompatibleTextRendering = true;

        // unionsNodeTextTextbox
        unionsNodeTextTextbox.Location = new System.Drawing.Point(206, 155);
        unionsNodeTextTextbox.Name = StringResolver.Decode("FAulAxo7f7o0BzRJqg", 60275);
        unionsNodeTextTextbox.Size = new System.Drawing.Size(161, 20);
        unionsNodeTextTextbox.TabIndex = 9;

        // fromNodeTextTextbox
        fromNodeTextTextbox.Location = new System.Drawing.Point(206, 129);
        fromNodeTextTextbox.Name = StringResolver.Decode("PW0eOpfvh0cyPLE5KP", 59338);
        fromNodeTextTextbox.Size = new System.Drawing.Size(161, 20);
        fromNodeTextTextbox.TabIndex = 7;

        // fromNodeTextLabel
        fromNodeTextLabel.Location = new System.Drawing.Point(3, 132);
        fromNodeTextLabel.Name = StringResolver.Decode("z67fbzm9S9qqu6qCrT", 58460);
        fromNodeTextLabel.Size = new System.Drawing.Size(197, 17);
        fromNodeTextLabel.TabIndex = 8;
        fromNodeTextLabel.Text = StringResolver.Decode("ovL9XdJ99qyyi3t4Xf", 59551);
        fromNodeTextLabel.UseCompatibleTextRendering = true;

        // showFieldsCheckbox
        showFieldsCheckbox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        showFieldsCheckbox.Location = new System.Drawing.Point(3, 30);
        showFieldsCheckbox.Name = StringResolver.Decode("74G4xO1BFoIXwrgZHR", 59130);
        showFieldsCheckbox.Size = new System.Drawing.Size(394, 18);
        showFieldsCheckbox.TabIndex = 4;
        showFieldsCheckbox.Text = StringResolver.Decode("V01l1g5QRQ0NTPXk8R", 59401);
        showFieldsCheckbox.UseCompatibleTextRendering = true;
        showFieldsCheckbox.UseVisualStyleBackColor = true;

        // expandFromCheckbox
        expandFromCheckbox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        expandFromCheckbox.Location = new System.Drawing.Point(3, 53);
        expandFromCheckbox.Name = StringResolver.Decode("w7N2RKUDauTkM0c9FM", 58798);
        expandFromCheckbox.Size = new System.Drawing.Size(394, 18);
        expandFromCheckbox.TabIndex = 5;
        expandFromCheckbox.Text = StringResolver.Decode("XY2YPuq0bbO7aHYPAB", 58887);
        expandFromCheckbox.UseCompatibleTextRendering = true;
        expandFromCheckbox.UseVisualStyleBackColor = true;

        // expandingDivider
        expandingDivider.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        expandingDivider.Font = new System.Drawing.Font(StringResolver.Decode("6arpF3fhIoReoluumC", 61753), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        expandingDivider.ForeColor = System.Drawing.Color.CornflowerBlue;
        expandingDivider.Location = new System.Drawing.Point(3, 182);
        expandingDivider.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
        expandingDivider.Name = StringResolver.Decode("Y6M7ZT3R8cqDbDK8co", 58834);
        expandingDivider.Size = new System.Drawing.Size(394, 23);
        expandingDivider.TabIndex = 16;
        expandingDivider.Text = StringResolver.Decode("VhsbqFPyuxc2X7op4C", 62459);
        expandingDivider.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        // nodeTextsDivider
        nodeTextsDivider.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        nodeTextsDivider.Font = new System.Drawing.Font(StringResolver.Decode("6arpF3fhIoReoluumC", 61753), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        nodeTextsDivider.ForeColor = System.Drawing.Color.CornflowerBlue;
        nodeTextsDivider.Location = new System.Drawing.Point(3, 77);
        nodeTextsDivider.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
        nodeTextsDivider.Name = StringResolver.Decode("1w4eLYgiLazkhcVEkU", 61458);
        nodeTextsDivider.Size = new System.Drawing.Size(394, 23);
        nodeTextsDivider.TabIndex = 17;
        nodeTextsDivider.Text = StringResolver.Decode("XCuNZ2fbPqciKUWTYa", 60193);
        nodeTextsDivider.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        // generalDivider
        generalDivider.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        generalDivider.Font = new System.Drawing.Font(StringResolver.Decode("6arpF3fhIoReoluumC", 61753), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        generalDivider.ForeColor = System.Drawing.Color.CornflowerBlue;
        generalDivider.Location = new System.Drawing.Point(3, 4);
        generalDivider.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
        generalDivider.Name = StringResolver.Decode("OFYODtn6z2eBFuM3qM", 63727);
        generalDivider.Size = new System.Drawing.Size(394, 23);
        generalDivider.TabIndex = 18;
        generalDivider.Text = StringResolver.Decode("KGgFHS5Aa9zk4GniRq", 61113);
        generalDivider.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(generalDivider);
        Controls.Add(showFieldsCheckbox);
        Controls.Add(nodeTextsDivider);
        Controls.Add(expandFromCheckbox);
        Controls.Add(unionsNodeTextLabel);
        Controls.Add(expandUnionsNodesCheckbox);
        Controls.Add(fieldsNodeTextTextbox);
        Controls.Add(fieldsNodeTextLabel);
        Controls.Add(expandQueryNodesCheckbox);
        Controls.Add(unionsNodeTextTextbox);
        Controls.Add(expandingDivider);
        Controls.Add(fromNodeTextTextbox);
        Controls.Add(expandFromNodesCheckbox);
        Controls.Add(fromNodeTextLabel);
        Controls.Add(expandFieldsNodesCheckbox);
        Name = StringResolver.Decode("HogtSAKI4HXSkk9X4z", 59488);
        Size = new System.Drawing.Size(400, 306);
        ResumeLayout(false);
        PerformLayout();
    }
}
}
