/*
 * Shows check boxes and number boxes for the line-break and indent settings of one of three SELECT
 * formats on a builder, chosen by a JoinSide value. The constructor loads that format into a
 * separate working object and fills the controls from it. Only after that does it attach the
 * change handlers, so the loading steps do not reach OnSettingChanged. Each later edit sets
 * Modified, and ApplyFormat reads every control back into the working object and assigns it to the
 * builder's matching format. In the WHERE and HAVING sections, one check box enables or clears the
 * controls that depend on it, and Dispose detaches every handler the constructor attached.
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
internal class SelectFormatEditor : UserControl
{

    /// <summary>
    /// Picks the builder format to load and write back. Only MainQuery, DerivedQuery and
    /// ExpressionSubquery are handled; with any other value the working object keeps its
    /// constructed state and ApplyFormat writes nothing to the builder.
    /// </summary>
    private JoinSide formatKind;

    private BaseSQLBuilder builder;

    /// <summary>
    /// The working object that the controls edit. The builder's own format receives these values
    /// only when ApplyFormat assigns this object to it.
    /// </summary>
    private SQLBuilderSelectFormat selectFormat;

    /// <summary>
    /// Set to true by control changes and never reset to false in this class, so every ApplyFormat
    /// call after the first recorded change writes again.
    /// </summary>
    private bool modified;

    public bool Modified
    {
        get
        {
            return modified;
        }
        set
        {
            modified = value;
        }
    }


    public SelectFormatEditor(JoinSide usedFormat, BaseSQLBuilder parentBuilder)
    {
        formatKind = usedFormat;
        builder = parentBuilder;
        // Edits go to this separate object, and ApplyFormat hands them to the builder through
        // Assign.
        selectFormat = new SQLBuilderSelectFormat(null);
        if (formatKind == JoinSide.MainQuery)
        {
            selectFormat.Assign(builder.MainQueryFormat);
        }
        else if (formatKind == JoinSide.DerivedQuery)
        {
            selectFormat.Assign(builder.DerivedQueryFormat);
        }
        else if (formatKind == JoinSide.ExpressionSubquery)
        {
            selectFormat.Assign(builder.ExpressionSubqueryFormat);
        }
        // The controls exist only after InitializeComponent, so it must run before any control
        // below is read or set; localization is then applied to the controls it built.
        InitializeComponent();
        Helpers.Localizer.LocalizeUserControl(this);
        mainPartsNewLineCheckBox.Checked = selectFormat.MainPartsFromNewLine;
        keywordsNewLineCheckBox.Checked = selectFormat.NewLineAfterPartKeywords;
        // InitializeComponent sets no Minimum or Maximum, so these boxes keep the NumericUpDown
        // default range of 0 to 100, and a stored indent outside that range throws
        // ArgumentOutOfRangeException here.
        globalIndentUpDown.Value = selectFormat.IndentGlobal;
        partIndentUpDown.Value = selectFormat.IndentInPart;
        selectItemNewLineCheckBox.Checked = selectFormat.SelectListFormat.NewLineAfterItem;
        datasourceNewLineCheckBox.Checked = selectFormat.FromClauseFormat.NewLineAfterDatasource;
        joinNewLineCheckBox.Checked = selectFormat.FromClauseFormat.NewLineAfterJoin;

        // One check box stands for three stored values: AllLogical, TopmostOr or TopmostLogical
        // check it, and any other value clears it. ApplyFormat writes a checked box back only as
        // AllLogical or TopmostLogical, so a stored TopmostOr becomes TopmostLogical once the
        // panel is modified and applied.
        whereNewLineCheckBox.Checked = selectFormat.WhereFormat.NewLineAfter == SQLBuilderConditionFormatNL.AllLogical || selectFormat.WhereFormat.NewLineAfter == SQLBuilderConditionFormatNL.TopmostOr || selectFormat.WhereFormat.NewLineAfter == SQLBuilderConditionFormatNL.TopmostLogical;
        // The handler is called directly with a null sender because its event is not attached yet;
        // this sets the Enabled state of the dependent controls. It may clear the all-logical box,
        // which the next line then sets from the stored value.
        whereNewLineCheckBox_CheckedChanged(null, new EventArgs());
        whereAllLogicalCheckBox.Checked = selectFormat.WhereFormat.NewLineAfter == SQLBuilderConditionFormatNL.AllLogical;
        whereAllLogicalCheckBox_CheckedChanged(null, new EventArgs());
        whereIndentUpDown.Value = selectFormat.WhereFormat.IndentNestedConditions;

        groupByNewLineCheckBox.Checked = selectFormat.GroupByFormat.NewLineAfterItem;

        havingNewLineCheckBox.Checked = selectFormat.HavingFormat.NewLineAfter == SQLBuilderConditionFormatNL.AllLogical || selectFormat.HavingFormat.NewLineAfter == SQLBuilderConditionFormatNL.TopmostOr || selectFormat.HavingFormat.NewLineAfter == SQLBuilderConditionFormatNL.TopmostLogical;
        havingNewLineCheckBox_CheckedChanged(null, new EventArgs());
        havingAllLogicalCheckBox.Checked = selectFormat.HavingFormat.NewLineAfter == SQLBuilderConditionFormatNL.AllLogical;
        havingAllLogicalCheckBox_CheckedChanged(null, new EventArgs());
        havingIndentUpDown.Value = selectFormat.HavingFormat.IndentNestedConditions;

        // Handlers are attached only after the initial values are set. Each number box also
        // listens to TextChanged, so typing marks the panel modified before the value is
        // committed.
        havingIndentUpDown.ValueChanged += OnSettingChanged;
        havingIndentUpDown.TextChanged += OnSettingChanged;
        havingAllLogicalCheckBox.CheckedChanged += havingAllLogicalCheckBox_CheckedChanged;
        havingNewLineCheckBox.CheckedChanged += havingNewLineCheckBox_CheckedChanged;
        groupByNewLineCheckBox.CheckedChanged += OnSettingChanged;
        whereIndentUpDown.ValueChanged += OnSettingChanged;
        whereIndentUpDown.TextChanged += OnSettingChanged;
        whereAllLogicalCheckBox.CheckedChanged += whereAllLogicalCheckBox_CheckedChanged;
        whereNewLineCheckBox.CheckedChanged += whereNewLineCheckBox_CheckedChanged;
        joinNewLineCheckBox.CheckedChanged += OnSettingChanged;
        datasourceNewLineCheckBox.CheckedChanged += OnSettingChanged;
        selectItemNewLineCheckBox.CheckedChanged += OnSettingChanged;
        partIndentUpDown.ValueChanged += OnSettingChanged;
        partIndentUpDown.TextChanged += OnSettingChanged;
        globalIndentUpDown.ValueChanged += OnSettingChanged;
        globalIndentUpDown.TextChanged += OnSettingChanged;
        keywordsNewLineCheckBox.CheckedChanged += OnSettingChanged;
        mainPartsNewLineCheckBox.CheckedChanged += OnSettingChanged;
    }


    /// <summary>
    /// Detaches every handler the constructor attached before the components and the base control
    /// are disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        havingIndentUpDown.ValueChanged -= OnSettingChanged;
        havingIndentUpDown.TextChanged -= OnSettingChanged;
        havingAllLogicalCheckBox.CheckedChanged -= havingAllLogicalCheckBox_CheckedChanged;
        havingNewLineCheckBox.CheckedChanged -= havingNewLineCheckBox_CheckedChanged;
        groupByNewLineCheckBox.CheckedChanged -= OnSettingChanged;
        whereIndentUpDown.ValueChanged -= OnSettingChanged;
        whereIndentUpDown.TextChanged -= OnSettingChanged;
        whereAllLogicalCheckBox.CheckedChanged -= whereAllLogicalCheckBox_CheckedChanged;
        whereNewLineCheckBox.CheckedChanged -= whereNewLineCheckBox_CheckedChanged;
        joinNewLineCheckBox.CheckedChanged -= OnSettingChanged;
        datasourceNewLineCheckBox.CheckedChanged -= OnSettingChanged;
        selectItemNewLineCheckBox.CheckedChanged -= OnSettingChanged;
        partIndentUpDown.ValueChanged -= OnSettingChanged;
        partIndentUpDown.TextChanged -= OnSettingChanged;
        globalIndentUpDown.ValueChanged -= OnSettingChanged;
        globalIndentUpDown.TextChanged -= OnSettingChanged;
        keywordsNewLineCheckBox.CheckedChanged -= OnSettingChanged;
        mainPartsNewLineCheckBox.CheckedChanged -= OnSettingChanged;
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }


    private void OnSettingChanged(object sender, EventArgs e)
    {
        Modified = true;
    }


    /// <summary>
    /// Enables the all-logical box only while the new-line box is checked. Unchecking the new-line
    /// box also clears the all-logical box and runs its handler directly, so the indent box is
    /// disabled too. A null sender marks the constructor's sync call, and this method then does not
    /// set Modified itself.
    /// </summary>
    private void whereNewLineCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        whereAllLogicalCheckBox.Enabled = whereNewLineCheckBox.Checked;
        if (!whereNewLineCheckBox.Checked)
        {
            whereAllLogicalCheckBox.Checked = false;
            whereAllLogicalCheckBox_CheckedChanged(whereAllLogicalCheckBox, new EventArgs());
        }
        if (sender != null)
        {
            Modified = true;
        }
    }


    /// <summary>
    /// The nested-condition indent box is usable only while all-logical is checked; with a null
    /// sender this method does not set Modified.
    /// </summary>
    private void whereAllLogicalCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        whereIndentUpDown.Enabled = whereAllLogicalCheckBox.Checked;
        if (sender != null)
        {
            Modified = true;
        }
    }


    /// <summary>
    /// Mirrors the WHERE handler for the HAVING controls: unchecking clears the all-logical box
    /// and, through its handler, disables the indent box.
    /// </summary>
    private void havingNewLineCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        havingAllLogicalCheckBox.Enabled = havingNewLineCheckBox.Checked;
        if (!havingNewLineCheckBox.Checked)
        {
            havingAllLogicalCheckBox.Checked = false;
            havingAllLogicalCheckBox_CheckedChanged(havingAllLogicalCheckBox, new EventArgs());
        }
        if (sender != null)
        {
            Modified = true;
        }
    }


    private void havingAllLogicalCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        havingIndentUpDown.Enabled = havingAllLogicalCheckBox.Checked;
        if (sender != null)
        {
            Modified = true;
        }
    }


    /// <summary>
    /// Does nothing unless a change has been recorded. Otherwise it copies every control into the
    /// working object, then assigns the whole object to the builder format chosen by formatKind.
    /// </summary>
    public void ApplyFormat()
    {
        if (modified)
        {
            selectFormat.MainPartsFromNewLine = mainPartsNewLineCheckBox.Checked;
            selectFormat.NewLineAfterPartKeywords = keywordsNewLineCheckBox.Checked;
            // The cast from decimal to int drops any fractional part of the box value.
            selectFormat.IndentInPart = (int)partIndentUpDown.Value;
            selectFormat.IndentGlobal = (int)globalIndentUpDown.Value;
            selectFormat.SelectListFormat.NewLineAfterItem = selectItemNewLineCheckBox.Checked;
            selectFormat.FromClauseFormat.NewLineAfterDatasource = datasourceNewLineCheckBox.Checked;
            selectFormat.FromClauseFormat.NewLineAfterJoin = joinNewLineCheckBox.Checked;
            // All-logical takes priority: both boxes checked gives AllLogical, only the new-line
            // box gives TopmostLogical, and neither gives None. The indent below is stored even
            // while its box is disabled.
            if (whereAllLogicalCheckBox.Checked)
            {
                selectFormat.WhereFormat.NewLineAfter = SQLBuilderConditionFormatNL.AllLogical;
            }
            else if (whereNewLineCheckBox.Checked)
            {
                selectFormat.WhereFormat.NewLineAfter = SQLBuilderConditionFormatNL.TopmostLogical;
            }
            else
            {
                selectFormat.WhereFormat.NewLineAfter = SQLBuilderConditionFormatNL.None;
            }
            selectFormat.WhereFormat.IndentNestedConditions = (int)whereIndentUpDown.Value;
            selectFormat.GroupByFormat.NewLineAfterItem = groupByNewLineCheckBox.Checked;
            if (havingAllLogicalCheckBox.Checked)
            {
                selectFormat.HavingFormat.NewLineAfter = SQLBuilderConditionFormatNL.AllLogical;
            }
            else if (havingNewLineCheckBox.Checked)
            {
                selectFormat.HavingFormat.NewLineAfter = SQLBuilderConditionFormatNL.TopmostLogical;
            }
            else
            {
                selectFormat.HavingFormat.NewLineAfter = SQLBuilderConditionFormatNL.None;
            }
            selectFormat.HavingFormat.IndentNestedConditions = (int)havingIndentUpDown.Value;
            // Each branch returns after its assignment, so at most one builder format is written.
            if (formatKind == JoinSide.MainQuery)
            {
                builder.MainQueryFormat.Assign(selectFormat);
                return;
            }
            if (formatKind == JoinSide.DerivedQuery)
            {
                builder.DerivedQueryFormat.Assign(selectFormat);
                return;
            }
            if (formatKind == JoinSide.ExpressionSubquery)
            {
                builder.ExpressionSubqueryFormat.Assign(selectFormat);
            }
        }
    }


    /// <summary>
    /// Creates the controls and places them in a single column, with sections stacked by Y
    /// coordinate from the general header at 0 down to the HAVING indent at 431. BeginInit and
    /// SuspendLayout hold off initialization and layout until every property is set, and EndInit
    /// and ResumeLayout then apply them.
    /// </summary>
    private void InitializeComponent()
    {
        havingIndentLabel = new Label();
        havingIndentUpDown = new NumericUpDown();
        havingAllLogicalCheckBox = new CheckBox();
        havingNewLineCheckBox = new CheckBox();
        groupByNewLineCheckBox = new CheckBox();
        whereIndentLabel = new Label();
        whereIndentUpDown = new NumericUpDown();
        whereAllLogicalCheckBox = new CheckBox();
        whereNewLineCheckBox = new CheckBox();
        joinNewLineCheckBox = new CheckBox();
        datasourceNewLineCheckBox = new CheckBox();
        selectItemNewLineCheckBox = new CheckBox();
        partIndentUpDown = new NumericUpDown();
        partIndentLabel = new Label();
        globalIndentLabel = new Label();
        globalIndentUpDown = new NumericUpDown();
        keywordsNewLineCheckBox = new CheckBox();
        mainPartsNewLineCheckBox = new CheckBox();
        havingHeader = new SectionHeaderLabel();
        groupByHeader = new SectionHeaderLabel();
        whereHeader = new SectionHeaderLabel();
        fromHeader = new SectionHeaderLabel();
        selectListHeader = new SectionHeaderLabel();
        generalHeader = new SectionHeaderLabel();
        havingIndentUpDown.BeginInit();
        whereIndentUpDown.BeginInit();
        partIndentUpDown.BeginInit();
        globalIndentUpDown.BeginInit();
        base.SuspendLayout();
        havingIndentLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        havingIndentLabel.Location = new Point(51, 433);
        havingIndentLabel.Name = ResourceStrings.GetInternedString("", 62180);
        havingIndentLabel.Size = new Size(337, 17);
        havingIndentLabel.TabIndex = 5;
        havingIndentLabel.Text = ResourceStrings.GetInternedString("", 60416);
        havingIndentLabel.UseCompatibleTextRendering = true;
        havingIndentUpDown.Location = new Point(3, 431);
        havingIndentUpDown.Name = ResourceStrings.GetInternedString("", 62147);
        havingIndentUpDown.Size = new Size(45, 20);
        havingIndentUpDown.TabIndex = 5;
        havingAllLogicalCheckBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        havingAllLogicalCheckBox.Location = new Point(3, 409);
        havingAllLogicalCheckBox.Margin = new Padding(3, 1, 3, 1);
        havingAllLogicalCheckBox.Name = ResourceStrings.GetInternedString("", 60687);
        havingAllLogicalCheckBox.Size = new Size(385, 18);
        havingAllLogicalCheckBox.TabIndex = 2;
        havingAllLogicalCheckBox.Text = ResourceStrings.GetInternedString("", 57346);
        havingAllLogicalCheckBox.UseCompatibleTextRendering = true;
        havingAllLogicalCheckBox.UseVisualStyleBackColor = true;
        havingNewLineCheckBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        havingNewLineCheckBox.Location = new Point(3, 389);
        havingNewLineCheckBox.Margin = new Padding(3, 1, 3, 1);
        havingNewLineCheckBox.Name = ResourceStrings.GetInternedString("", 57815);
        havingNewLineCheckBox.Size = new Size(385, 18);
        havingNewLineCheckBox.TabIndex = 1;
        havingNewLineCheckBox.Text = ResourceStrings.GetInternedString("", 58829);
        havingNewLineCheckBox.UseCompatibleTextRendering = true;
        havingNewLineCheckBox.UseVisualStyleBackColor = true;
        groupByNewLineCheckBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        groupByNewLineCheckBox.Location = new Point(3, 342);
        groupByNewLineCheckBox.Margin = new Padding(3, 1, 3, 1);
        groupByNewLineCheckBox.Name = ResourceStrings.GetInternedString("", 63343);
        groupByNewLineCheckBox.Size = new Size(385, 18);
        groupByNewLineCheckBox.TabIndex = 1;
        groupByNewLineCheckBox.Text = ResourceStrings.GetInternedString("", 63218);
        groupByNewLineCheckBox.UseCompatibleTextRendering = true;
        groupByNewLineCheckBox.UseVisualStyleBackColor = true;
        whereIndentLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        whereIndentLabel.Location = new Point(54, 297);
        whereIndentLabel.Name = ResourceStrings.GetInternedString("", 61113);
        whereIndentLabel.Size = new Size(334, 17);
        whereIndentLabel.TabIndex = 5;
        whereIndentLabel.Text = ResourceStrings.GetInternedString("", 60416);
        whereIndentLabel.UseCompatibleTextRendering = true;
        whereIndentUpDown.Location = new Point(3, 295);
        whereIndentUpDown.Name = ResourceStrings.GetInternedString("", 58950);
        whereIndentUpDown.Size = new Size(45, 20);
        whereIndentUpDown.TabIndex = 5;
        whereAllLogicalCheckBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        whereAllLogicalCheckBox.Location = new Point(3, 273);
        whereAllLogicalCheckBox.Margin = new Padding(3, 1, 3, 1);
        whereAllLogicalCheckBox.Name = ResourceStrings.GetInternedString("", 58837);
        whereAllLogicalCheckBox.Size = new Size(385, 18);
        whereAllLogicalCheckBox.TabIndex = 2;
        whereAllLogicalCheckBox.Text = ResourceStrings.GetInternedString("", 57346);
        whereAllLogicalCheckBox.UseCompatibleTextRendering = true;
        whereAllLogicalCheckBox.UseVisualStyleBackColor = true;
        whereNewLineCheckBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        whereNewLineCheckBox.Location = new Point(3, 253);
        whereNewLineCheckBox.Margin = new Padding(3, 1, 3, 1);
        whereNewLineCheckBox.Name = ResourceStrings.GetInternedString("", 62812);
        whereNewLineCheckBox.Size = new Size(385, 18);
        whereNewLineCheckBox.TabIndex = 1;
        whereNewLineCheckBox.Text = ResourceStrings.GetInternedString("", 58829);
        whereNewLineCheckBox.UseCompatibleTextRendering = true;
        whereNewLineCheckBox.UseVisualStyleBackColor = true;
        joinNewLineCheckBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        joinNewLineCheckBox.Location = new Point(3, 206);
        joinNewLineCheckBox.Margin = new Padding(3, 1, 3, 1);
        joinNewLineCheckBox.Name = ResourceStrings.GetInternedString("", 62532);
        joinNewLineCheckBox.Size = new Size(385, 18);
        joinNewLineCheckBox.TabIndex = 2;
        joinNewLineCheckBox.Text = ResourceStrings.GetInternedString("", 59204);
        joinNewLineCheckBox.UseCompatibleTextRendering = true;
        joinNewLineCheckBox.UseVisualStyleBackColor = true;
        datasourceNewLineCheckBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        datasourceNewLineCheckBox.Location = new Point(3, 186);
        datasourceNewLineCheckBox.Margin = new Padding(3, 1, 3, 1);
        datasourceNewLineCheckBox.Name = ResourceStrings.GetInternedString("", 62787);
        datasourceNewLineCheckBox.Size = new Size(385, 18);
        datasourceNewLineCheckBox.TabIndex = 1;
        datasourceNewLineCheckBox.Text = ResourceStrings.GetInternedString("", 61563);
        datasourceNewLineCheckBox.UseCompatibleTextRendering = true;
        datasourceNewLineCheckBox.UseVisualStyleBackColor = true;
        selectItemNewLineCheckBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        selectItemNewLineCheckBox.Location = new Point(3, 139);
        selectItemNewLineCheckBox.Margin = new Padding(3, 1, 3, 1);
        selectItemNewLineCheckBox.Name = ResourceStrings.GetInternedString("", 60853);
        selectItemNewLineCheckBox.Size = new Size(385, 18);
        selectItemNewLineCheckBox.TabIndex = 1;
        selectItemNewLineCheckBox.Text = ResourceStrings.GetInternedString("", 59900);
        selectItemNewLineCheckBox.UseCompatibleTextRendering = true;
        selectItemNewLineCheckBox.UseVisualStyleBackColor = true;
        partIndentUpDown.Location = new Point(3, 92);
        partIndentUpDown.Name = ResourceStrings.GetInternedString("", 60408);
        partIndentUpDown.Size = new Size(45, 20);
        partIndentUpDown.TabIndex = 4;
        partIndentLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        partIndentLabel.Location = new Point(54, 94);
        partIndentLabel.Name = ResourceStrings.GetInternedString("", 58035);
        partIndentLabel.Size = new Size(334, 17);
        partIndentLabel.TabIndex = 3;
        partIndentLabel.Text = ResourceStrings.GetInternedString("", 57737);
        partIndentLabel.UseCompatibleTextRendering = true;
        globalIndentLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        globalIndentLabel.Location = new Point(54, 68);
        globalIndentLabel.Name = ResourceStrings.GetInternedString("", 57376);
        globalIndentLabel.Size = new Size(334, 17);
        globalIndentLabel.TabIndex = 1;
        globalIndentLabel.Text = ResourceStrings.GetInternedString("", 57647);
        globalIndentLabel.UseCompatibleTextRendering = true;
        globalIndentUpDown.Location = new Point(3, 66);
        globalIndentUpDown.Name = ResourceStrings.GetInternedString("", 61602);
        globalIndentUpDown.Size = new Size(45, 20);
        globalIndentUpDown.TabIndex = 1;
        keywordsNewLineCheckBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        keywordsNewLineCheckBox.Location = new Point(3, 44);
        keywordsNewLineCheckBox.Margin = new Padding(3, 1, 3, 1);
        keywordsNewLineCheckBox.Name = ResourceStrings.GetInternedString("", 58729);
        keywordsNewLineCheckBox.Size = new Size(385, 18);
        keywordsNewLineCheckBox.TabIndex = 2;
        keywordsNewLineCheckBox.Text = ResourceStrings.GetInternedString("", 60584);
        keywordsNewLineCheckBox.UseCompatibleTextRendering = true;
        keywordsNewLineCheckBox.UseVisualStyleBackColor = true;
        mainPartsNewLineCheckBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        mainPartsNewLineCheckBox.Location = new Point(3, 24);
        mainPartsNewLineCheckBox.Margin = new Padding(3, 1, 3, 1);
        mainPartsNewLineCheckBox.Name = ResourceStrings.GetInternedString("", 61327);
        mainPartsNewLineCheckBox.Size = new Size(385, 18);
        mainPartsNewLineCheckBox.TabIndex = 1;
        mainPartsNewLineCheckBox.Text = ResourceStrings.GetInternedString("", 59052);
        mainPartsNewLineCheckBox.UseCompatibleTextRendering = true;
        mainPartsNewLineCheckBox.UseVisualStyleBackColor = true;
        havingHeader.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        havingHeader.Font = new Font(ResourceStrings.GetInternedString("Microsoft Sans Serif", 61401), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
        havingHeader.ForeColor = Color.CornflowerBlue;
        havingHeader.Location = new Point(3, 365);
        havingHeader.Margin = new Padding(3, 4, 3, 0);
        havingHeader.Name = ResourceStrings.GetInternedString("", 61965);
        havingHeader.Size = new Size(385, 23);
        havingHeader.TabIndex = 24;
        havingHeader.Text = ResourceStrings.GetInternedString("", 63564);
        havingHeader.TextAlign = ContentAlignment.MiddleLeft;
        groupByHeader.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        groupByHeader.Font = new Font(ResourceStrings.GetInternedString("Microsoft Sans Serif", 61401), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
        groupByHeader.ForeColor = Color.CornflowerBlue;
        groupByHeader.Location = new Point(3, 318);
        groupByHeader.Margin = new Padding(3, 4, 3, 0);
        groupByHeader.Name = ResourceStrings.GetInternedString("", 59130);
        groupByHeader.Size = new Size(385, 23);
        groupByHeader.TabIndex = 23;
        groupByHeader.Text = ResourceStrings.GetInternedString("", 63238);
        groupByHeader.TextAlign = ContentAlignment.MiddleLeft;
        whereHeader.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        whereHeader.Font = new Font(ResourceStrings.GetInternedString("Microsoft Sans Serif", 61401), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
        whereHeader.ForeColor = Color.CornflowerBlue;
        whereHeader.Location = new Point(3, 229);
        whereHeader.Margin = new Padding(3, 4, 3, 0);
        whereHeader.Name = ResourceStrings.GetInternedString("", 62603);
        whereHeader.Size = new Size(385, 23);
        whereHeader.TabIndex = 22;
        whereHeader.Text = ResourceStrings.GetInternedString("", 61829);
        whereHeader.TextAlign = ContentAlignment.MiddleLeft;
        fromHeader.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        fromHeader.Font = new Font(ResourceStrings.GetInternedString("Microsoft Sans Serif", 61401), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
        fromHeader.ForeColor = Color.CornflowerBlue;
        fromHeader.Location = new Point(3, 162);
        fromHeader.Margin = new Padding(3, 4, 3, 0);
        fromHeader.Name = ResourceStrings.GetInternedString("", 60694);
        fromHeader.Size = new Size(385, 23);
        fromHeader.TabIndex = 21;
        fromHeader.Text = ResourceStrings.GetInternedString("", 61504);
        fromHeader.TextAlign = ContentAlignment.MiddleLeft;
        selectListHeader.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        selectListHeader.Font = new Font(ResourceStrings.GetInternedString("Microsoft Sans Serif", 61401), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
        selectListHeader.ForeColor = Color.CornflowerBlue;
        selectListHeader.Location = new Point(3, 115);
        selectListHeader.Margin = new Padding(3, 4, 3, 0);
        selectListHeader.Name = ResourceStrings.GetInternedString("", 63341);
        selectListHeader.Size = new Size(385, 23);
        selectListHeader.TabIndex = 20;
        selectListHeader.Text = ResourceStrings.GetInternedString("", 62956);
        selectListHeader.TextAlign = ContentAlignment.MiddleLeft;
        generalHeader.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        generalHeader.Font = new Font(ResourceStrings.GetInternedString("Microsoft Sans Serif", 61401), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
        generalHeader.ForeColor = Color.CornflowerBlue;
        generalHeader.Location = new Point(3, 0);
        generalHeader.Margin = new Padding(3, 4, 3, 0);
        generalHeader.Name = ResourceStrings.GetInternedString("", 63375);
        generalHeader.Size = new Size(385, 23);
        generalHeader.TabIndex = 19;
        generalHeader.Text = ResourceStrings.GetInternedString("", 60815);
        generalHeader.TextAlign = ContentAlignment.MiddleLeft;
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        base.Controls.Add(havingIndentLabel);
        base.Controls.Add(havingHeader);
        base.Controls.Add(havingIndentUpDown);
        base.Controls.Add(groupByNewLineCheckBox);
        base.Controls.Add(havingAllLogicalCheckBox);
        base.Controls.Add(groupByHeader);
        base.Controls.Add(havingNewLineCheckBox);
        base.Controls.Add(whereIndentLabel);
        base.Controls.Add(whereHeader);
        base.Controls.Add(whereIndentUpDown);
        base.Controls.Add(joinNewLineCheckBox);
        base.Controls.Add(whereAllLogicalCheckBox);
        base.Controls.Add(fromHeader);
        base.Controls.Add(whereNewLineCheckBox);
        base.Controls.Add(datasourceNewLineCheckBox);
        base.Controls.Add(selectItemNewLineCheckBox);
        base.Controls.Add(selectListHeader);
        base.Controls.Add(partIndentUpDown);
        base.Controls.Add(generalHeader);
        base.Controls.Add(partIndentLabel);
        base.Controls.Add(globalIndentLabel);
        base.Controls.Add(globalIndentUpDown);
        base.Controls.Add(keywordsNewLineCheckBox);
        base.Controls.Add(mainPartsNewLineCheckBox);
        base.Name = ResourceStrings.GetInternedString("", 62840);
        base.Size = new Size(391, 460);
        havingIndentUpDown.EndInit();
        whereIndentUpDown.EndInit();
        partIndentUpDown.EndInit();
        globalIndentUpDown.EndInit();
        base.ResumeLayout(false);
    }

    private IContainer components;

    private Label havingIndentLabel;

    private NumericUpDown havingIndentUpDown;

    private CheckBox havingAllLogicalCheckBox;

    private CheckBox havingNewLineCheckBox;

    private CheckBox groupByNewLineCheckBox;

    private Label whereIndentLabel;

    private NumericUpDown whereIndentUpDown;

    private CheckBox whereAllLogicalCheckBox;

    private CheckBox whereNewLineCheckBox;

    private CheckBox joinNewLineCheckBox;

    private CheckBox datasourceNewLineCheckBox;

    private CheckBox selectItemNewLineCheckBox;

    private NumericUpDown partIndentUpDown;

    private Label partIndentLabel;

    private Label globalIndentLabel;

    private NumericUpDown globalIndentUpDown;

    private CheckBox keywordsNewLineCheckBox;

    private CheckBox mainPartsNewLineCheckBox;

    private SectionHeaderLabel generalHeader;

    private SectionHeaderLabel selectListHeader;

    private SectionHeaderLabel fromHeader;

    private SectionHeaderLabel whereHeader;

    private SectionHeaderLabel groupByHeader;

    private SectionHeaderLabel havingHeader;

}
}
