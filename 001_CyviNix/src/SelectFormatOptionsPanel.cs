/*
 * Edits SELECT-statement layout options in a WinForms panel. The constructor loads a working copy
 * of the caller's SQLBuilderSelectFormat into checkboxes and numeric boxes, and ApplyChanges
 * writes the controls back into that copy and assigns it to the caller's object. Change handlers
 * are attached only after the controls are filled, so loading never sets Modified, while a later
 * edit to any checkbox or numeric box does. WHERE and HAVING each have a two-level checkbox chain:
 * its states collapse into one NewLineAfter value, and each lower level is enabled only while the
 * level above is checked. Dispose detaches the same handlers the constructor attaches.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

/// <summary>
/// Kept out of the designer toolbox, because the panel is only built in code from a format kind and
/// a settings object.
/// </summary>
[System.ComponentModel.ToolboxItem(false)]
internal class SelectFormatOptionsPanel : UserControl
{
    private QueryFormatKind _formatKind;
    /// <summary>
    /// Working object that the controls are loaded from and applied to; it reaches _settings only
    /// through the Assign call in ApplyChanges.
    /// </summary>
    private SQLBuilderSelectFormat _currentSettings;
    /// <summary>
    /// Set by ValueChangedEventHandler and the chain handlers; while it is false, ApplyChanges
    /// writes nothing.
    /// </summary>
    private bool _modified = false;
    /// <summary>
    /// Caller's settings object; the panel writes to it only in ApplyChanges.
    /// </summary>
    private SQLBuilderSelectFormat _settings;

    private IContainer components = null;
    private Label lblHavingIndentNested;
    private NumericUpDown numHavingIndentNested;
    private CheckBox chkHavingLogicalOperators;
    private CheckBox chkHavingTopmostCondition;
    private CheckBox chkGroupByColumn;
    private Label lblWhereIndentNested;
    private NumericUpDown numWhereIndentNested;
    private CheckBox chkWhereLogicalOperators;
    private CheckBox chkWhereTopmostCondition;
    private CheckBox chkNewLineAfterJoin;
    private CheckBox chkNewLineAfterSource;
    private CheckBox chkNewItemAfterFields;
    private NumericUpDown numIndentInPart;
    private Label lblIndentInPart;
    private Label lblIndentGlobal;
    private NumericUpDown numIndentGlobal;
    private CheckBox chkNewLineAfterPartKeywords;
    private CheckBox chkMainPartsFromNewLine;
    private DividerLabel dividerCommon;
    private DividerLabel dividerSelectList;
    private DividerLabel dividerFrom;
    private DividerLabel dividerWhere;
    private DividerLabel dividerGroupBy;
    private DividerLabel dividerHaving;
    private Label lblWhereLogicalOperatorsInfo;
    private Label lblWhereIndentNestedInfo;
    private Label lblNewLineAfterJoinInfo;
    private Label lblNewLineAfterSourceInfo;
    private Label lblNewLineAfterPartKeywordsInfo;
    private Label lblMainPartsFromNewLineInfo;
    private Label lblIndentInPartInfo;
    private Label lblIndentGlobalInfo;
    private Label lblNewItemAfterFieldsInfo;
    private Label lblWhereTopmostConditionInfo;
    private Label lblGroupByColumnInfo;
    private Label lblHavingTopmostConditionInfo;
    private Label lblHavingIndentNestedInfo;
    private Label lblHavingLogicalOperatorsInfo;

    public bool Modified
    {
        get { return _modified; }
        set { _modified = value; }
    }

    /// <summary>
    /// Order matters. The working copy is filled before the controls read it, and handlers are
    /// attached last, so setting Checked and Value here raises no handler that would set Modified.
    /// </summary>
    public SelectFormatOptionsPanel(QueryFormatKind formatKind, SQLBuilderSelectFormat settings)
    {
        _formatKind = formatKind;
        _currentSettings = new SQLBuilderSelectFormat(null);
        _settings = settings;
        _currentSettings.Assign(_settings);

        InitializeComponent();
        Localizer.LocalizeUserControl(this);

        chkMainPartsFromNewLine.Checked = _currentSettings.MainPartsFromNewLine;
        chkNewLineAfterPartKeywords.Checked = _currentSettings.NewLineAfterPartKeywords;

        // Each indent must lie in 0..100, the NumericUpDown range that InitializeComponent leaves
        // at its defaults; outside that range, Value throws ArgumentOutOfRangeException.
        numIndentGlobal.Value = _currentSettings.IndentGlobal;
        numIndentInPart.Value = _currentSettings.IndentInPart;

        chkNewItemAfterFields.Checked = _currentSettings.SelectListFormat.NewLineAfterItem;

        chkNewLineAfterSource.Checked = _currentSettings.FromClauseFormat.NewLineAfterDatasource;
        chkNewLineAfterJoin.Checked = _currentSettings.FromClauseFormat.NewLineAfterJoin;

        // The topmost box is checked for AllLogical, TopmostOr or TopmostLogical; any other
        // NewLineAfter leaves it clear. For example, TopmostOr checks this box but not the
        // logical-operators box below it.
        chkWhereTopmostCondition.Checked = _currentSettings.WhereFormat.NewLineAfter == SQLBuilderConditionFormatNL.AllLogical ||
            _currentSettings.WhereFormat.NewLineAfter == SQLBuilderConditionFormatNL.TopmostOr ||
            _currentSettings.WhereFormat.NewLineAfter == SQLBuilderConditionFormatNL.TopmostLogical;
        // Run here only to match chkWhereLogicalOperators.Enabled to the state just loaded.
        chkWhereTopmostCondition_CheckedChanged(null, new EventArgs());

        // Only AllLogical checks the logical-operators box; the following call then enables
        // numWhereIndentNested to match.
        chkWhereLogicalOperators.Checked = _currentSettings.WhereFormat.NewLineAfter == SQLBuilderConditionFormatNL.AllLogical;
        chkWhereLogicalOperators_CheckedChanged(null, new EventArgs());

        numWhereIndentNested.Value = _currentSettings.WhereFormat.IndentNestedConditions;

        chkGroupByColumn.Checked = _currentSettings.GroupByFormat.NewLineAfterItem;

        // Uses the same mapping as WHERE above, applied to the HAVING controls.
        chkHavingTopmostCondition.Checked = _currentSettings.HavingFormat.NewLineAfter == SQLBuilderConditionFormatNL.AllLogical ||
            _currentSettings.HavingFormat.NewLineAfter == SQLBuilderConditionFormatNL.TopmostOr ||
            _currentSettings.HavingFormat.NewLineAfter == SQLBuilderConditionFormatNL.TopmostLogical;
        chkHavingTopmostCondition_CheckedChanged(null, new EventArgs());

        chkHavingLogicalOperators.Checked = _currentSettings.HavingFormat.NewLineAfter == SQLBuilderConditionFormatNL.AllLogical;
        chkHavingLogicalOperators_CheckedChanged(null, new EventArgs());

        numHavingIndentNested.Value = _currentSettings.HavingFormat.IndentNestedConditions;

        // Numeric boxes listen to TextChanged as well as ValueChanged, so typing a number marks
        // the panel modified before the value is committed.
        numHavingIndentNested.ValueChanged += ValueChangedEventHandler;
        numHavingIndentNested.TextChanged += ValueChangedEventHandler;
        // Chain checkboxes get their own handlers, which set Modified and also update the Enabled
        // state of the control below them.
        chkHavingLogicalOperators.CheckedChanged += chkHavingLogicalOperators_CheckedChanged;
        chkHavingTopmostCondition.CheckedChanged += chkHavingTopmostCondition_CheckedChanged;
        chkGroupByColumn.CheckedChanged += ValueChangedEventHandler;
        numWhereIndentNested.ValueChanged += ValueChangedEventHandler;
        numWhereIndentNested.TextChanged += ValueChangedEventHandler;
        chkWhereLogicalOperators.CheckedChanged += chkWhereLogicalOperators_CheckedChanged;
        chkWhereTopmostCondition.CheckedChanged += chkWhereTopmostCondition_CheckedChanged;
        chkNewLineAfterSource.CheckedChanged += ValueChangedEventHandler;
        chkNewLineAfterJoin.CheckedChanged += ValueChangedEventHandler;
        chkNewItemAfterFields.CheckedChanged += ValueChangedEventHandler;
        numIndentInPart.ValueChanged += ValueChangedEventHandler;
        numIndentInPart.TextChanged += ValueChangedEventHandler;
        numIndentGlobal.ValueChanged += ValueChangedEventHandler;
        numIndentGlobal.TextChanged += ValueChangedEventHandler;
        chkNewLineAfterPartKeywords.CheckedChanged += ValueChangedEventHandler;
        chkMainPartsFromNewLine.CheckedChanged += ValueChangedEventHandler;
    }

    /// <summary>
    /// Detaches every handler the constructor attached, before the components and the base class
    /// are disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        numHavingIndentNested.ValueChanged -= ValueChangedEventHandler;
        numHavingIndentNested.TextChanged -= ValueChangedEventHandler;
        chkHavingLogicalOperators.CheckedChanged -= chkHavingLogicalOperators_CheckedChanged;
        chkHavingTopmostCondition.CheckedChanged -= chkHavingTopmostCondition_CheckedChanged;
        chkGroupByColumn.CheckedChanged -= ValueChangedEventHandler;
        numWhereIndentNested.ValueChanged -= ValueChangedEventHandler;
        numWhereIndentNested.TextChanged -= ValueChangedEventHandler;
        chkWhereLogicalOperators.CheckedChanged -= chkWhereLogicalOperators_CheckedChanged;
        chkWhereTopmostCondition.CheckedChanged -= chkWhereTopmostCondition_CheckedChanged;
        chkNewLineAfterSource.CheckedChanged -= ValueChangedEventHandler;
        chkNewLineAfterJoin.CheckedChanged -= ValueChangedEventHandler;
        chkNewItemAfterFields.CheckedChanged -= ValueChangedEventHandler;
        numIndentInPart.ValueChanged -= ValueChangedEventHandler;
        numIndentInPart.TextChanged -= ValueChangedEventHandler;
        numIndentGlobal.ValueChanged -= ValueChangedEventHandler;
        numIndentGlobal.TextChanged -= ValueChangedEventHandler;
        chkNewLineAfterPartKeywords.CheckedChanged -= ValueChangedEventHandler;
        chkMainPartsFromNewLine.CheckedChanged -= ValueChangedEventHandler;

        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    // This event handler is called when a value or state changed in some control
    private void ValueChangedEventHandler(object sender, EventArgs e)
    {
        Modified = true;
    }

    /// <summary>
    /// First link of the WHERE chain: the logical-operators box is usable only while this box is
    /// checked.
    /// </summary>
    private void chkWhereTopmostCondition_CheckedChanged(object sender, EventArgs e)
    {
        chkWhereLogicalOperators.Enabled = chkWhereTopmostCondition.Checked;
        // mark as modified only when sender is not null (sender is null when this function is called explicitly from the constructor)
        if (sender != null)
        {
            // Unchecking the parent also clears the child and runs its handler with a non-null
            // sender, so numWhereIndentNested ends disabled and ApplyChanges writes None for
            // WHERE.
            if (!chkWhereTopmostCondition.Checked)
            {
                chkWhereLogicalOperators.Checked = false;
                chkWhereLogicalOperators_CheckedChanged(chkWhereLogicalOperators, new EventArgs());
            }
            Modified = true;
        }
    }

    /// <summary>
    /// Second link of the chain: the nested-indent box is usable only while this box is checked.
    /// </summary>
    private void chkWhereLogicalOperators_CheckedChanged(object sender, EventArgs e)
    {
        numWhereIndentNested.Enabled = chkWhereLogicalOperators.Checked;
        // mark as modified only when sender is not null (sender is null when this function is called explicitly from the constructor)
        if (sender != null)
        {
            Modified = true;
        }
    }

    /// <summary>
    /// HAVING counterpart of chkWhereTopmostCondition_CheckedChanged, driving
    /// chkHavingLogicalOperators.
    /// </summary>
    private void chkHavingTopmostCondition_CheckedChanged(object sender, EventArgs e)
    {
        chkHavingLogicalOperators.Enabled = chkHavingTopmostCondition.Checked;
        // mark as modified only when sender is not null (sender is null when this function is called explicitly from the constructor)
        if (sender != null)
        {
            // Clearing the parent clears the child, so the stored HAVING value falls back to None.
            if (!chkHavingTopmostCondition.Checked)
            {
                chkHavingLogicalOperators.Checked = false;
                chkHavingLogicalOperators_CheckedChanged(chkHavingLogicalOperators, new EventArgs());
            }
            Modified = true;
        }
    }

    /// <summary>
    /// Makes numHavingIndentNested follow this box's checked state.
    /// </summary>
    private void chkHavingLogicalOperators_CheckedChanged(object sender, EventArgs e)
    {
        numHavingIndentNested.Enabled = chkHavingLogicalOperators.Checked;
        // mark as modified only when sender is not null (sender is null when this function is called explicitly from the constructor)
        if (sender != null)
        {
            Modified = true;
        }
    }

    /// <summary>
    /// Copies every control state into the working copy and then into the caller's object, but only
    /// after some edit. It leaves Modified set, so a second call writes again.
    /// </summary>
    public void ApplyChanges()
    {
        if (_modified)
        {
            _currentSettings.MainPartsFromNewLine = chkMainPartsFromNewLine.Checked;
            _currentSettings.NewLineAfterPartKeywords = chkNewLineAfterPartKeywords.Checked;

            // The casts drop any fractional part of the decimal Value.
            _currentSettings.IndentInPart = (int)numIndentInPart.Value;
            _currentSettings.IndentGlobal = (int)numIndentGlobal.Value;

            _currentSettings.SelectListFormat.NewLineAfterItem = chkNewItemAfterFields.Checked;

            _currentSettings.FromClauseFormat.NewLineAfterDatasource = chkNewLineAfterSource.Checked;
            _currentSettings.FromClauseFormat.NewLineAfterJoin = chkNewLineAfterJoin.Checked;

            // Collapses two checkboxes into one value: logical checked gives AllLogical, topmost
            // alone gives TopmostLogical, and neither gives None. A loaded TopmostOr therefore
            // comes back as TopmostLogical once anything on the panel is modified.
            if (chkWhereLogicalOperators.Checked)
                _currentSettings.WhereFormat.NewLineAfter = SQLBuilderConditionFormatNL.AllLogical;
            else
                if (chkWhereTopmostCondition.Checked)
                    _currentSettings.WhereFormat.NewLineAfter = SQLBuilderConditionFormatNL.TopmostLogical;
                else
                    _currentSettings.WhereFormat.NewLineAfter = SQLBuilderConditionFormatNL.None;

            // Written even while the box is disabled, so the stored indent keeps the number shown.
            _currentSettings.WhereFormat.IndentNestedConditions = (int)numWhereIndentNested.Value;

            _currentSettings.GroupByFormat.NewLineAfterItem = chkGroupByColumn.Checked;

            // Applies the same collapse as WHERE, using the HAVING checkboxes.
            if (chkHavingLogicalOperators.Checked)
                _currentSettings.HavingFormat.NewLineAfter = SQLBuilderConditionFormatNL.AllLogical;
            else
                if (chkHavingTopmostCondition.Checked)
                    _currentSettings.HavingFormat.NewLineAfter = SQLBuilderConditionFormatNL.TopmostLogical;
                else
                    _currentSettings.HavingFormat.NewLineAfter = SQLBuilderConditionFormatNL.None;

            _currentSettings.HavingFormat.IndentNestedConditions = (int)numHavingIndentNested.Value;

            // Pushes the working copy into the caller's settings object.
            _settings.Assign(_currentSettings);
        }
    }

    /// <summary>
    /// Creates and places the controls: checkboxes and numeric boxes in a left column at x 3, their
    /// captions at x 51 or 54, section dividers across the width, and info labels at x 271 that get
    /// no text here. BeginInit/EndInit and SuspendLayout/ResumeLayout defer numeric checks and
    /// layout until setup ends.
    /// </summary>
    private void InitializeComponent()
    {
        this.lblHavingIndentNested = new Label();
        this.numHavingIndentNested = new NumericUpDown();
        this.chkHavingLogicalOperators = new CheckBox();
        this.chkHavingTopmostCondition = new CheckBox();
        this.chkGroupByColumn = new CheckBox();
        this.lblWhereIndentNested = new Label();
        this.numWhereIndentNested = new NumericUpDown();
        this.chkWhereLogicalOperators = new CheckBox();
        this.chkWhereTopmostCondition = new CheckBox();
        this.chkNewLineAfterJoin = new CheckBox();
        this.chkNewLineAfterSource = new CheckBox();
        this.chkNewItemAfterFields = new CheckBox();
        this.numIndentInPart = new NumericUpDown();
        this.lblIndentInPart = new Label();
        this.lblIndentGlobal = new Label();
        this.numIndentGlobal = new NumericUpDown();
        this.chkNewLineAfterPartKeywords = new CheckBox();
        this.chkMainPartsFromNewLine = new CheckBox();
        this.dividerHaving = new DividerLabel();
        this.dividerGroupBy = new DividerLabel();
        this.dividerWhere = new DividerLabel();
        this.dividerFrom = new DividerLabel();
        this.dividerSelectList = new DividerLabel();
        this.dividerCommon = new DividerLabel();
        this.lblWhereLogicalOperatorsInfo = new Label();
        this.lblWhereIndentNestedInfo = new Label();
        this.lblNewLineAfterJoinInfo = new Label();
        this.lblNewLineAfterSourceInfo = new Label();
        this.lblNewLineAfterPartKeywordsInfo = new Label();
        this.lblMainPartsFromNewLineInfo = new Label();
        this.lblIndentInPartInfo = new Label();
        this.lblIndentGlobalInfo = new Label();
        this.lblNewItemAfterFieldsInfo = new Label();
        this.lblWhereTopmostConditionInfo = new Label();
        this.lblGroupByColumnInfo = new Label();
        this.lblHavingTopmostConditionInfo = new Label();
        this.lblHavingIndentNestedInfo = new Label();
        this.lblHavingLogicalOperatorsInfo = new Label();
        ((ISupportInitialize)(this.numHavingIndentNested)).BeginInit();
        ((ISupportInitialize)(this.numWhereIndentNested)).BeginInit();
        ((ISupportInitialize)(this.numIndentInPart)).BeginInit();
        ((ISupportInitialize)(this.numIndentGlobal)).BeginInit();
        this.SuspendLayout();
        // 
        // lblHavingIndentNested
        // 
        this.lblHavingIndentNested.Anchor = AnchorStyles.Left;
        this.lblHavingIndentNested.Location = new Point(51, 433);
        this.lblHavingIndentNested.Name = StringResolver.Decode("", 61623);
        this.lblHavingIndentNested.Size = new Size(214, 17);
        this.lblHavingIndentNested.TabIndex = 5;
        this.lblHavingIndentNested.Text = StringResolver.Decode("", 61890);
        this.lblHavingIndentNested.UseCompatibleTextRendering = true;
        // 
        // numHavingIndentNested
        // 
        this.numHavingIndentNested.Anchor = AnchorStyles.Left;
        this.numHavingIndentNested.Location = new Point(3, 431);
        this.numHavingIndentNested.Name = StringResolver.Decode("", 58296);
        this.numHavingIndentNested.Size = new Size(45, 20);
        this.numHavingIndentNested.TabIndex = 5;
        // 
        // chkHavingLogicalOperators
        // 
        this.chkHavingLogicalOperators.Anchor = AnchorStyles.Left;
        this.chkHavingLogicalOperators.Location = new Point(3, 409);
        this.chkHavingLogicalOperators.Margin = new Padding(3, 1, 3, 1);
        this.chkHavingLogicalOperators.Name = StringResolver.Decode("", 57373);
        this.chkHavingLogicalOperators.Size = new Size(262, 18);
        this.chkHavingLogicalOperators.TabIndex = 2;
        this.chkHavingLogicalOperators.Text = StringResolver.Decode("", 58274);
        this.chkHavingLogicalOperators.UseCompatibleTextRendering = true;
        this.chkHavingLogicalOperators.UseVisualStyleBackColor = true;
        // 
        // chkHavingTopmostCondition
        // 
        this.chkHavingTopmostCondition.Anchor = AnchorStyles.Left;
        this.chkHavingTopmostCondition.Location = new Point(3, 389);
        this.chkHavingTopmostCondition.Margin = new Padding(3, 1, 3, 1);
        this.chkHavingTopmostCondition.Name = StringResolver.Decode("", 57761);
        this.chkHavingTopmostCondition.Size = new Size(262, 18);
        this.chkHavingTopmostCondition.TabIndex = 1;
        this.chkHavingTopmostCondition.Text = StringResolver.Decode("", 60460);
        this.chkHavingTopmostCondition.UseCompatibleTextRendering = true;
        this.chkHavingTopmostCondition.UseVisualStyleBackColor = true;
        // 
        // chkGroupByColumn
        // 
        this.chkGroupByColumn.Anchor = AnchorStyles.Left;
        this.chkGroupByColumn.Location = new Point(3, 342);
        this.chkGroupByColumn.Margin = new Padding(3, 1, 3, 1);
        this.chkGroupByColumn.Name = StringResolver.Decode("", 61913);
        this.chkGroupByColumn.Size = new Size(262, 18);
        this.chkGroupByColumn.TabIndex = 1;
        this.chkGroupByColumn.Text = StringResolver.Decode("", 58814);
        this.chkGroupByColumn.UseCompatibleTextRendering = true;
        this.chkGroupByColumn.UseVisualStyleBackColor = true;
        // 
        // lblWhereIndentNested
        // 
        this.lblWhereIndentNested.Anchor = AnchorStyles.Left;
        this.lblWhereIndentNested.Location = new Point(54, 297);
        this.lblWhereIndentNested.Name = StringResolver.Decode("", 60966);
        this.lblWhereIndentNested.Size = new Size(211, 17);
        this.lblWhereIndentNested.TabIndex = 5;
        this.lblWhereIndentNested.Text = StringResolver.Decode("", 61890);
        this.lblWhereIndentNested.UseCompatibleTextRendering = true;
        // 
        // numWhereIndentNested
        // 
        this.numWhereIndentNested.Anchor = AnchorStyles.Left;
        this.numWhereIndentNested.Location = new Point(3, 295);
        this.numWhereIndentNested.Name = StringResolver.Decode("", 63142);
        this.numWhereIndentNested.Size = new Size(45, 20);
        this.numWhereIndentNested.TabIndex = 5;
        // 
        // chkWhereLogicalOperators
        // 
        this.chkWhereLogicalOperators.Anchor = AnchorStyles.Left;
        this.chkWhereLogicalOperators.Location = new Point(3, 273);
        this.chkWhereLogicalOperators.Margin = new Padding(3, 1, 3, 1);
        this.chkWhereLogicalOperators.Name = StringResolver.Decode("", 62174);
        this.chkWhereLogicalOperators.Size = new Size(262, 18);
        this.chkWhereLogicalOperators.TabIndex = 2;
        this.chkWhereLogicalOperators.Text = StringResolver.Decode("", 58274);
        this.chkWhereLogicalOperators.UseCompatibleTextRendering = true;
        this.chkWhereLogicalOperators.UseVisualStyleBackColor = true;
        // 
        // chkWhereTopmostCondition
        // 
        this.chkWhereTopmostCondition.Anchor = AnchorStyles.Left;
        this.chkWhereTopmostCondition.Location = new Point(3, 253);
        this.chkWhereTopmostCondition.Margin = new Padding(3, 1, 3, 1);
        this.chkWhereTopmostCondition.Name = StringResolver.Decode("", 58032);
        this.chkWhereTopmostCondition.Size = new Size(262, 18);
        this.chkWhereTopmostCondition.TabIndex = 1;
        this.chkWhereTopmostCondition.Text = StringResolver.Decode("", 60460);
        this.chkWhereTopmostCondition.UseCompatibleTextRendering = true;
        this.chkWhereTopmostCondition.UseVisualStyleBackColor = true;
        // 
        // chkNewLineAfterJoin
        // 
        this.chkNewLineAfterJoin.Anchor = AnchorStyles.Left;
        this.chkNewLineAfterJoin.Location = new Point(3, 206);
        this.chkNewLineAfterJoin.Margin = new Padding(3, 1, 3, 1);
        this.chkNewLineAfterJoin.Name = StringResolver.Decode("", 59080);
        this.chkNewLineAfterJoin.Size = new Size(262, 18);
        this.chkNewLineAfterJoin.TabIndex = 2;
        this.chkNewLineAfterJoin.Text = StringResolver.Decode("", 59605);
        this.chkNewLineAfterJoin.UseCompatibleTextRendering = true;
        this.chkNewLineAfterJoin.UseVisualStyleBackColor = true;
        // 
        // chkNewLineAfterSource
        // 
        this.chkNewLineAfterSource.Anchor = AnchorStyles.Left;
        this.chkNewLineAfterSource.Location = new Point(3, 186);
        this.chkNewLineAfterSource.Margin = new Padding(3, 1, 3, 1);
        this.chkNewLineAfterSource.Name = StringResolver.Decode("", 60400);
        this.chkNewLineAfterSource.Size = new Size(262, 18);
        this.chkNewLineAfterSource.TabIndex = 1;
        this.chkNewLineAfterSource.Text = StringResolver.Decode("", 59372);
        this.chkNewLineAfterSource.UseCompatibleTextRendering = true;
        this.chkNewLineAfterSource.UseVisualStyleBackColor = true;
        // 
        // chkNewItemAfterFields
        // 
        this.chkNewItemAfterFields.Anchor = AnchorStyles.Left;
        this.chkNewItemAfterFields.Location = new Point(3, 139);
        this.chkNewItemAfterFields.Margin = new Padding(3, 1, 3, 1);
        this.chkNewItemAfterFields.Name = StringResolver.Decode("", 61944);
        this.chkNewItemAfterFields.Size = new Size(262, 18);
        this.chkNewItemAfterFields.TabIndex = 1;
        this.chkNewItemAfterFields.Text = StringResolver.Decode("", 57891);
        this.chkNewItemAfterFields.UseCompatibleTextRendering = true;
        this.chkNewItemAfterFields.UseVisualStyleBackColor = true;
        // 
        // numIndentInPart
        // 
        this.numIndentInPart.Anchor = AnchorStyles.Left;
        this.numIndentInPart.Location = new Point(3, 92);
        this.numIndentInPart.Name = StringResolver.Decode("", 62208);
        this.numIndentInPart.Size = new Size(45, 20);
        this.numIndentInPart.TabIndex = 4;
        // 
        // lblIndentInPart
        // 
        this.lblIndentInPart.Anchor = AnchorStyles.Left;
        this.lblIndentInPart.Location = new Point(54, 94);
        this.lblIndentInPart.Name = StringResolver.Decode("", 58776);
        this.lblIndentInPart.Size = new Size(211, 17);
        this.lblIndentInPart.TabIndex = 3;
        this.lblIndentInPart.Text = StringResolver.Decode("", 63660);
        this.lblIndentInPart.UseCompatibleTextRendering = true;
        // 
        // lblIndentGlobal
        // 
        this.lblIndentGlobal.Anchor = AnchorStyles.Left;
        this.lblIndentGlobal.Location = new Point(54, 68);
        this.lblIndentGlobal.Name = StringResolver.Decode("", 58620);
        this.lblIndentGlobal.Size = new Size(211, 17);
        this.lblIndentGlobal.TabIndex = 1;
        this.lblIndentGlobal.Text = StringResolver.Decode("", 59842);
        this.lblIndentGlobal.UseCompatibleTextRendering = true;
        // 
        // numIndentGlobal
        // 
        this.numIndentGlobal.Anchor = AnchorStyles.Left;
        this.numIndentGlobal.Location = new Point(3, 66);
        this.numIndentGlobal.Name = StringResolver.Decode("", 60827);
        this.numIndentGlobal.Size = new Size(45, 20);
        this.numIndentGlobal.TabIndex = 1;
        // 
        // chkNewLineAfterPartKeywords
        // 
        this.chkNewLineAfterPartKeywords.Anchor = AnchorStyles.Left;
        this.chkNewLineAfterPartKeywords.Location = new Point(3, 44);
        this.chkNewLineAfterPartKeywords.Margin = new Padding(3, 1, 3, 1);
        this.chkNewLineAfterPartKeywords.Name = StringResolver.Decode("", 63397);
        this.chkNewLineAfterPartKeywords.Size = new Size(262, 18);
        this.chkNewLineAfterPartKeywords.TabIndex = 2;
        this.chkNewLineAfterPartKeywords.Text = StringResolver.Decode("", 58410);
        this.chkNewLineAfterPartKeywords.UseCompatibleTextRendering = true;
        this.chkNewLineAfterPartKeywords.UseVisualStyleBackColor = true;
        // 
        // chkMainPartsFromNewLine
        // 
        this.chkMainPartsFromNewLine.Anchor = AnchorStyles.Left;
        this.chkMainPartsFromNewLine.Location = new Point(3, 24);
        this.chkMainPartsFromNewLine.Margin = new Padding(3, 1, 3, 1);
        this.chkMainPartsFromNewLine.Name = StringResolver.Decode("", 57512);
        this.chkMainPartsFromNewLine.Size = new Size(262, 18);
        this.chkMainPartsFromNewLine.TabIndex = 1;
        this.chkMainPartsFromNewLine.Text = StringResolver.Decode("", 59051);
        this.chkMainPartsFromNewLine.UseCompatibleTextRendering = true;
        this.chkMainPartsFromNewLine.UseVisualStyleBackColor = true;
        // 
        // dividerHaving
        // 
        this.dividerHaving.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.dividerHaving.Font = new Font(StringResolver.Decode("", 61753), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.dividerHaving.ForeColor = Color.CornflowerBlue;
        this.dividerHaving.Location = new Point(3, 365);
        this.dividerHaving.Margin = new Padding(3, 4, 3, 0);
        this.dividerHaving.Name = StringResolver.Decode("", 62813);
        this.dividerHaving.Size = new Size(502, 23);
        this.dividerHaving.TabIndex = 24;
        this.dividerHaving.Text = StringResolver.Decode("", 60613);
        this.dividerHaving.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // dividerGroupBy
        // 
        this.dividerGroupBy.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.dividerGroupBy.Font = new Font(StringResolver.Decode("", 61753), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.dividerGroupBy.ForeColor = Color.CornflowerBlue;
        this.dividerGroupBy.Location = new Point(3, 318);
        this.dividerGroupBy.Margin = new Padding(3, 4, 3, 0);
        this.dividerGroupBy.Name = StringResolver.Decode("", 57754);
        this.dividerGroupBy.Size = new Size(502, 23);
        this.dividerGroupBy.TabIndex = 23;
        this.dividerGroupBy.Text = StringResolver.Decode("", 62115);
        this.dividerGroupBy.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // dividerWhere
        // 
        this.dividerWhere.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.dividerWhere.Font = new Font(StringResolver.Decode("", 61753), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.dividerWhere.ForeColor = Color.CornflowerBlue;
        this.dividerWhere.Location = new Point(3, 229);
        this.dividerWhere.Margin = new Padding(3, 4, 3, 0);
        this.dividerWhere.Name = StringResolver.Decode("", 58078);
        this.dividerWhere.Size = new Size(502, 23);
        this.dividerWhere.TabIndex = 22;
        this.dividerWhere.Text = StringResolver.Decode("", 58038);
        this.dividerWhere.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // dividerFrom
        // 
        this.dividerFrom.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.dividerFrom.Font = new Font(StringResolver.Decode("", 61753), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.dividerFrom.ForeColor = Color.CornflowerBlue;
        this.dividerFrom.Location = new Point(3, 162);
        this.dividerFrom.Margin = new Padding(3, 4, 3, 0);
        this.dividerFrom.Name = StringResolver.Decode("", 58834);
        this.dividerFrom.Size = new Size(502, 23);
        this.dividerFrom.TabIndex = 21;
        this.dividerFrom.Text = StringResolver.Decode("", 57729);
        this.dividerFrom.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // dividerSelectList
        // 
        this.dividerSelectList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.dividerSelectList.Font = new Font(StringResolver.Decode("", 61753), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.dividerSelectList.ForeColor = Color.CornflowerBlue;
        this.dividerSelectList.Location = new Point(3, 115);
        this.dividerSelectList.Margin = new Padding(3, 4, 3, 0);
        this.dividerSelectList.Name = StringResolver.Decode("", 61458);
        this.dividerSelectList.Size = new Size(502, 23);
        this.dividerSelectList.TabIndex = 20;
        this.dividerSelectList.Text = StringResolver.Decode("", 59673);
        this.dividerSelectList.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // dividerCommon
        // 
        this.dividerCommon.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.dividerCommon.Font = new Font(StringResolver.Decode("", 61753), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this.dividerCommon.ForeColor = Color.CornflowerBlue;
        this.dividerCommon.Location = new Point(3, 0);
        this.dividerCommon.Margin = new Padding(3, 4, 3, 0);
        this.dividerCommon.Name = StringResolver.Decode("", 63727);
        this.dividerCommon.Size = new Size(502, 23);
        this.dividerCommon.TabIndex = 19;
        this.dividerCommon.Text = StringResolver.Decode("", 58723);
        this.dividerCommon.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // lblWhereLogicalOperatorsInfo
        // 
        this.lblWhereLogicalOperatorsInfo.Location = new Point(271, 275);
        this.lblWhereLogicalOperatorsInfo.Name = StringResolver.Decode("", 59380);
        this.lblWhereLogicalOperatorsInfo.Size = new Size(221, 18);
        this.lblWhereLogicalOperatorsInfo.TabIndex = 25;
        // 
        // lblWhereIndentNestedInfo
        // 
        this.lblWhereIndentNestedInfo.Location = new Point(271, 293);
        this.lblWhereIndentNestedInfo.Name = StringResolver.Decode("", 61700);
        this.lblWhereIndentNestedInfo.Size = new Size(221, 18);
        this.lblWhereIndentNestedInfo.TabIndex = 26;
        // 
        // lblNewLineAfterJoinInfo
        // 
        this.lblNewLineAfterJoinInfo.Location = new Point(271, 206);
        this.lblNewLineAfterJoinInfo.Name = StringResolver.Decode("", 58023);
        this.lblNewLineAfterJoinInfo.Size = new Size(221, 18);
        this.lblNewLineAfterJoinInfo.TabIndex = 28;
        // 
        // lblNewLineAfterSourceInfo
        // 
        this.lblNewLineAfterSourceInfo.Location = new Point(271, 188);
        this.lblNewLineAfterSourceInfo.Name = StringResolver.Decode("", 58356);
        this.lblNewLineAfterSourceInfo.Size = new Size(221, 18);
        this.lblNewLineAfterSourceInfo.TabIndex = 27;
        // 
        // lblNewLineAfterPartKeywordsInfo
        // 
        this.lblNewLineAfterPartKeywordsInfo.Location = new Point(271, 42);
        this.lblNewLineAfterPartKeywordsInfo.Name = StringResolver.Decode("", 61383);
        this.lblNewLineAfterPartKeywordsInfo.Size = new Size(221, 18);
        this.lblNewLineAfterPartKeywordsInfo.TabIndex = 30;
        // 
        // lblMainPartsFromNewLineInfo
        // 
        this.lblMainPartsFromNewLineInfo.Location = new Point(271, 24);
        this.lblMainPartsFromNewLineInfo.Name = StringResolver.Decode("", 57550);
        this.lblMainPartsFromNewLineInfo.Size = new Size(221, 18);
        this.lblMainPartsFromNewLineInfo.TabIndex = 29;
        // 
        // lblIndentInPartInfo
        // 
        this.lblIndentInPartInfo.Location = new Point(271, 94);
        this.lblIndentInPartInfo.Name = StringResolver.Decode("", 58066);
        this.lblIndentInPartInfo.Size = new Size(221, 18);
        this.lblIndentInPartInfo.TabIndex = 32;
        // 
        // lblIndentGlobalInfo
        // 
        this.lblIndentGlobalInfo.Location = new Point(271, 68);
        this.lblIndentGlobalInfo.Name = StringResolver.Decode("", 63525);
        this.lblIndentGlobalInfo.Size = new Size(221, 18);
        this.lblIndentGlobalInfo.TabIndex = 31;
        // 
        // lblNewItemAfterFieldsInfo
        // 
        this.lblNewItemAfterFieldsInfo.Location = new Point(271, 141);
        this.lblNewItemAfterFieldsInfo.Name = StringResolver.Decode("", 58460);
        this.lblNewItemAfterFieldsInfo.Size = new Size(221, 18);
        this.lblNewItemAfterFieldsInfo.TabIndex = 33;
        // 
        // lblWhereTopmostConditionInfo
        // 
        this.lblWhereTopmostConditionInfo.Location = new Point(271, 255);
        this.lblWhereTopmostConditionInfo.Name = StringResolver.Decode("", 59858);
        this.lblWhereTopmostConditionInfo.Size = new Size(221, 18);
        this.lblWhereTopmostConditionInfo.TabIndex = 34;
        // 
        // lblGroupByColumnInfo
        // 
        this.lblGroupByColumnInfo.Location = new Point(271, 344);
        this.lblGroupByColumnInfo.Name = StringResolver.Decode("", 58122);
        this.lblGroupByColumnInfo.Size = new Size(221, 18);
        this.lblGroupByColumnInfo.TabIndex = 35;
        // 
        // lblHavingTopmostConditionInfo
        // 
        this.lblHavingTopmostConditionInfo.Location = new Point(271, 391);
        this.lblHavingTopmostConditionInfo.Name = StringResolver.Decode("", 58082);
        this.lblHavingTopmostConditionInfo.Size = new Size(221, 18);
        this.lblHavingTopmostConditionInfo.TabIndex = 38;
        // 
        // lblHavingIndentNestedInfo
        // 
        this.lblHavingIndentNestedInfo.Location = new Point(271, 429);
        this.lblHavingIndentNestedInfo.Name = StringResolver.Decode("", 63327);
        this.lblHavingIndentNestedInfo.Size = new Size(221, 18);
        this.lblHavingIndentNestedInfo.TabIndex = 37;
        // 
        // lblHavingLogicalOperatorsInfo
        // 
        this.lblHavingLogicalOperatorsInfo.Location = new Point(271, 409);
        this.lblHavingLogicalOperatorsInfo.Name = StringResolver.Decode("", 59651);
        this.lblHavingLogicalOperatorsInfo.Size = new Size(221, 18);
        this.lblHavingLogicalOperatorsInfo.TabIndex = 36;
        // 
        // SelectFormatOptionsPanel
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.lblHavingTopmostConditionInfo);
        this.Controls.Add(this.lblHavingIndentNestedInfo);
        this.Controls.Add(this.lblHavingLogicalOperatorsInfo);
        this.Controls.Add(this.lblGroupByColumnInfo);
        this.Controls.Add(this.lblWhereTopmostConditionInfo);
        this.Controls.Add(this.lblNewItemAfterFieldsInfo);
        this.Controls.Add(this.lblIndentInPartInfo);
        this.Controls.Add(this.lblIndentGlobalInfo);
        this.Controls.Add(this.lblNewLineAfterPartKeywordsInfo);
        this.Controls.Add(this.lblMainPartsFromNewLineInfo);
        this.Controls.Add(this.lblNewLineAfterJoinInfo);
        this.Controls.Add(this.lblNewLineAfterSourceInfo);
        this.Controls.Add(this.lblWhereIndentNestedInfo);
        this.Controls.Add(this.lblWhereLogicalOperatorsInfo);
        this.Controls.Add(this.lblHavingIndentNested);
        this.Controls.Add(this.dividerHaving);
        this.Controls.Add(this.numHavingIndentNested);
        this.Controls.Add(this.chkGroupByColumn);
        this.Controls.Add(this.chkHavingLogicalOperators);
        this.Controls.Add(this.dividerGroupBy);
        this.Controls.Add(this.chkHavingTopmostCondition);
        this.Controls.Add(this.lblWhereIndentNested);
        this.Controls.Add(this.dividerWhere);
        this.Controls.Add(this.numWhereIndentNested);
        this.Controls.Add(this.chkNewLineAfterJoin);
        this.Controls.Add(this.chkWhereLogicalOperators);
        this.Controls.Add(this.dividerFrom);
        this.Controls.Add(this.chkWhereTopmostCondition);
        this.Controls.Add(this.chkNewLineAfterSource);
        this.Controls.Add(this.chkNewItemAfterFields);
        this.Controls.Add(this.dividerSelectList);
        this.Controls.Add(this.numIndentInPart);
        this.Controls.Add(this.dividerCommon);
        this.Controls.Add(this.lblIndentInPart);
        this.Controls.Add(this.lblIndentGlobal);
        this.Controls.Add(this.numIndentGlobal);
        this.Controls.Add(this.chkNewLineAfterPartKeywords);
        this.Controls.Add(this.chkMainPartsFromNewLine);
        this.Name = StringResolver.Decode("", 57764);
        this.Size = new Size(508, 460);
        ((ISupportInitialize)(this.numHavingIndentNested)).EndInit();
        ((ISupportInitialize)(this.numWhereIndentNested)).EndInit();
        ((ISupportInitialize)(this.numIndentInPart)).EndInit();
        ((ISupportInitialize)(this.numIndentGlobal)).EndInit();
        this.ResumeLayout(false);
    }
}
}
