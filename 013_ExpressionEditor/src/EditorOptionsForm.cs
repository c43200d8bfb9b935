/*
 * A modal dialog that shows an expression editor's settings and returns the user's edits. The
 * constructor copies each setting from the owning editor into a control, and the read-only
 * properties read the controls back so the caller can apply them after the dialog closes. Both
 * combo boxes are read by casting SelectedIndex to an enum, so item order must match enum order.
 * Tab size is checked when the text box validates, and the Cancel button skips validation.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CyviNix.ExpressionEditor;

internal class EditorOptionsForm : System.Windows.Forms.Form
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.CheckBox chbShowUnitPane;
    private System.Windows.Forms.Label lblEditorFont;
    private FontPicker edtEditorFont;
    private System.Windows.Forms.CheckBox chbAutoIndent;
    private System.Windows.Forms.TextBox tbxTabSize;
    private System.Windows.Forms.Label lblTabSize;
    private System.Windows.Forms.ErrorProvider eprTabSize;
    private System.Windows.Forms.Panel pnlBottom;
    private System.Windows.Forms.Label lblParenthesesHighlighting;
    private System.Windows.Forms.ComboBox cbxParenthesesHighlighting;
    private System.Windows.Forms.CheckBox chbAutoInsertPairs;
    private System.Windows.Forms.CheckBox chbCloseOnEscape;
    private System.Windows.Forms.Label lblAutocompletedKeywordsCasing;
    private System.Windows.Forms.ComboBox cbxAutocompletedKeywordsCasing;
    private System.Windows.Forms.CheckBox chbCodeCompletion;
    private System.Windows.Forms.CheckBox chbScrollbars;
    private System.Windows.Forms.CheckBox chbWordWrap;
    public bool LeftPaneVisible
    {
        get
        {
            return chbShowUnitPane.Checked;
        }
    }

    public Font TextEditorFont
    {
        get
        {
            return edtEditorFont.Font;
        }
    }

    public bool AutoIndent
    {
        get
        {
            return chbAutoIndent.Checked;
        }
    }

    public int TabSize
    {
        get
        {
            // Expects text that passed TabSize_Validating, so "4" gives 4; non-numeric text would
            // make Convert.ToInt32 throw.
            return Convert.ToInt32(tbxTabSize.Text);
        }
    }

    public ParenthesesHighlighting HighlightMatchingParentheses
    {
        get
        {
            // The item at index n stands for enum value n; the constructor depends on the same
            // mapping when it casts back the other way.
            return (ParenthesesHighlighting)cbxParenthesesHighlighting.SelectedIndex;
        }
    }

    public bool AutoInsertPairs
    {
        get
        {
            return chbAutoInsertPairs.Checked;
        }
    }

    public bool CloseOnEscape
    {
        get
        {
            return chbCloseOnEscape.Checked;
        }
    }

    public AutocompletedKeywordsCasing AutocompletedKeywordsCasing
    {
        get
        {
            return (AutocompletedKeywordsCasing)cbxAutocompletedKeywordsCasing.SelectedIndex;
        }
    }

    public bool CodeCompletionEnabled
    {
        get
        {
            return chbCodeCompletion.Checked;
        }
    }

    public bool ScrollBarsAlwaysVisible
    {
        get
        {
            return chbScrollbars.Checked;
        }
    }

    public bool WordWrap
    {
        get
        {
            return chbWordWrap.Checked;
        }
    }

    public EditorOptionsForm(CyviNix.ExpressionEditor.ExpressionEditor owner)
    {
        // Must run first, since every control field is null until InitializeComponent creates it.
        InitializeComponent();
        owner.LocalizeForm(this);
        // Replaces the designer's English items with localized ones, keeping the same order so the
        // enum casts stay aligned.
        cbxAutocompletedKeywordsCasing.Items.Clear();
        cbxAutocompletedKeywordsCasing.Items.Add(owner.GetLocalizedString(ResourceStrings.ReadString("", 59705), "First letter uppercase"));
        cbxAutocompletedKeywordsCasing.Items.Add(owner.GetLocalizedString(ResourceStrings.ReadString("", 60577), "Uppercase"));
        cbxAutocompletedKeywordsCasing.Items.Add(owner.GetLocalizedString(ResourceStrings.ReadString("", 60896), "Lowercase"));
        cbxParenthesesHighlighting.Items.Clear();
        cbxParenthesesHighlighting.Items.Add(owner.GetLocalizedString(ResourceStrings.ReadString("", 59355), "None"));
        cbxParenthesesHighlighting.Items.Add(owner.GetLocalizedString(ResourceStrings.ReadString("", 61827), "Innermost parentheses"));
        cbxParenthesesHighlighting.Items.Add(owner.GetLocalizedString(ResourceStrings.ReadString("", 60793), "All"));
        // Runs after the items are added, because setting SelectedIndex needs those items to
        // exist.
        chbShowUnitPane.Checked = owner.LeftPaneVisible;
        edtEditorFont.Font = owner.TextEditorFont;
        chbAutoIndent.Checked = owner.AutoIndent;
        // The invariant culture makes a tab size of 4 appear as "4", which TabSize and
        // TabSize_Validating read back as 4.
        tbxTabSize.Text = owner.TabSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        cbxParenthesesHighlighting.SelectedIndex = (int)owner.HighlightMatchingParentheses;
        chbAutoInsertPairs.Checked = owner.AutoInsertPairs;
        chbCloseOnEscape.Checked = owner.CloseOnEscape;
        cbxAutocompletedKeywordsCasing.SelectedIndex = (int)owner.AutocompletedKeywordsCasing;
        // The checkbox shows completion as enabled, so the owner's disable flag is inverted here.
        chbCodeCompletion.Checked = !owner.DisableCodeCompletion;
        chbScrollbars.Checked = owner.ScrollBarsAlwaysVisible;
        chbWordWrap.Checked = owner.WordWrap;
    }

    private void TabSize_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
        int tmp;
        // Accepts 1 through 25 only, so "0", "30" and "abc" all fail; setting e.Cancel keeps focus
        // in the text box until the value is fixed.
        if (!int.TryParse(tbxTabSize.Text, out tmp) || tmp < 1 || tmp > 25)
        {
            eprTabSize.SetError(tbxTabSize, "The tab size value must be a number between 1 and 25.");
            e.Cancel = true;
        }
        else
        {
            // An empty message clears the error icon left by an earlier failed check.
            eprTabSize.SetError(tbxTabSize, "");
        }
    }

    /// <summary>
    /// Disposing the components container also disposes the ErrorProvider registered with it.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if ((components != null))
            {
                components.Dispose();
            }
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and places every control with English text, hooks TabSize_Validating, and sets OK
    /// and Cancel as the accept and cancel buttons whose DialogResult closes the dialog.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        btnCancel = new System.Windows.Forms.Button();
        btnOK = new System.Windows.Forms.Button();
        chbShowUnitPane = new System.Windows.Forms.CheckBox();
        lblEditorFont = new System.Windows.Forms.Label();
        chbAutoIndent = new System.Windows.Forms.CheckBox();
        tbxTabSize = new System.Windows.Forms.TextBox();
        lblTabSize = new System.Windows.Forms.Label();
        eprTabSize = new System.Windows.Forms.ErrorProvider(components);
        pnlBottom = new System.Windows.Forms.Panel();
        cbxParenthesesHighlighting = new System.Windows.Forms.ComboBox();
        lblParenthesesHighlighting = new System.Windows.Forms.Label();
        edtEditorFont = new FontPicker();
        chbAutoInsertPairs = new System.Windows.Forms.CheckBox();
        chbCloseOnEscape = new System.Windows.Forms.CheckBox();
        cbxAutocompletedKeywordsCasing = new System.Windows.Forms.ComboBox();
        lblAutocompletedKeywordsCasing = new System.Windows.Forms.Label();
        chbCodeCompletion = new System.Windows.Forms.CheckBox();
        chbScrollbars = new System.Windows.Forms.CheckBox();
        chbWordWrap = new System.Windows.Forms.CheckBox();
        ((System.ComponentModel.ISupportInitialize)eprTabSize).BeginInit();
        pnlBottom.SuspendLayout();
        SuspendLayout();
        //
        //btnCancel
        //
        btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
        btnCancel.CausesValidation = false;
        btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        btnCancel.Location = new System.Drawing.Point(347, 12);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new System.Drawing.Size(75, 23);
        btnCancel.TabIndex = 1;
        btnCancel.Text = "Cancel";
        btnCancel.UseVisualStyleBackColor = true;
        //
        //btnOK
        //
        btnOK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
        btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        btnOK.Location = new System.Drawing.Point(266, 12);
        btnOK.Name = "btnOK";
        btnOK.Size = new System.Drawing.Size(75, 23);
        btnOK.TabIndex = 0;
        btnOK.Text = "OK";
        btnOK.UseVisualStyleBackColor = true;
        //
        //chbShowUnitPane
        //
        chbShowUnitPane.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
        chbShowUnitPane.Location = new System.Drawing.Point(12, 14);
        chbShowUnitPane.Name = "chbShowUnitPane";
        chbShowUnitPane.Size = new System.Drawing.Size(410, 17);
        chbShowUnitPane.TabIndex = 0;
        chbShowUnitPane.Text = "Show units pane";
        chbShowUnitPane.UseVisualStyleBackColor = true;
        //
        //lblEditorFont
        //
        lblEditorFont.Location = new System.Drawing.Point(12, 231);
        lblEditorFont.Name = "lblEditorFont";
        lblEditorFont.Size = new System.Drawing.Size(168, 23);
        lblEditorFont.TabIndex = 6;
        lblEditorFont.Text = "Editor font";
        lblEditorFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //chbAutoIndent
        //
        chbAutoIndent.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
        chbAutoIndent.Location = new System.Drawing.Point(12, 60);
        chbAutoIndent.Name = "chbAutoIndent";
        chbAutoIndent.Size = new System.Drawing.Size(410, 17);
        chbAutoIndent.TabIndex = 2;
        chbAutoIndent.Text = "Automatic indent";
        chbAutoIndent.UseVisualStyleBackColor = true;
        //
        //tbxTabSize
        //
        tbxTabSize.Location = new System.Drawing.Point(186, 260);
        tbxTabSize.Name = "tbxTabSize";
        tbxTabSize.Size = new System.Drawing.Size(29, 20);
        tbxTabSize.TabIndex = 3;
        tbxTabSize.Validating += new System.ComponentModel.CancelEventHandler(TabSize_Validating);
        //
        //lblTabSize
        //
        lblTabSize.Location = new System.Drawing.Point(12, 263);
        lblTabSize.Name = "lblTabSize";
        lblTabSize.Size = new System.Drawing.Size(168, 17);
        lblTabSize.TabIndex = 10;
        lblTabSize.Text = "Tab size";
        //
        //eprTabSize
        //
        eprTabSize.ContainerControl = this;
        //
        //pnlBottom
        //
        pnlBottom.BackColor = System.Drawing.Color.White;
        pnlBottom.Controls.Add(btnCancel);
        pnlBottom.Controls.Add(btnOK);
        pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        pnlBottom.Location = new System.Drawing.Point(0, 293);
        pnlBottom.Name = "pnlBottom";
        pnlBottom.Size = new System.Drawing.Size(434, 47);
        pnlBottom.TabIndex = 11;
        //
        //cbxParenthesesHighlighting
        //
        cbxParenthesesHighlighting.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
        cbxParenthesesHighlighting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cbxParenthesesHighlighting.FormattingEnabled = true;
        cbxParenthesesHighlighting.Items.AddRange(new object[] {
            "None",
            "Innermost parentheses",
            "All"
        });
        cbxParenthesesHighlighting.Location = new System.Drawing.Point(186, 204);
        cbxParenthesesHighlighting.Name = "cbxParenthesesHighlighting";
        cbxParenthesesHighlighting.Size = new System.Drawing.Size(236, 21);
        cbxParenthesesHighlighting.TabIndex = 4;
        //
        //lblParenthesesHighlighting
        //
        lblParenthesesHighlighting.Location = new System.Drawing.Point(12, 207);
        lblParenthesesHighlighting.Name = "lblParenthesesHighlighting";
        lblParenthesesHighlighting.Size = new System.Drawing.Size(168, 18);
        lblParenthesesHighlighting.TabIndex = 13;
        lblParenthesesHighlighting.Text = "Matching parentheses";
        //
        //edtEditorFont
        //
        edtEditorFont.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
        edtEditorFont.BackColor = System.Drawing.Color.White;
        edtEditorFont.BorderKind = PaletteIndex.WindowFrame;
        edtEditorFont.Cursor = System.Windows.Forms.Cursors.Hand;
        edtEditorFont.Location = new System.Drawing.Point(186, 231);
        edtEditorFont.Name = "edtTextEditorFont";
        edtEditorFont.Size = new System.Drawing.Size(236, 23);
        edtEditorFont.TabIndex = 1;
        //
        //chbAutoInsertPairs
        //
        chbAutoInsertPairs.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
        chbAutoInsertPairs.Location = new System.Drawing.Point(12, 83);
        chbAutoInsertPairs.Name = "chbAutoInsertPairs";
        chbAutoInsertPairs.Size = new System.Drawing.Size(410, 17);
        chbAutoInsertPairs.TabIndex = 14;
        chbAutoInsertPairs.Text = "Auto insert pairs for quotes and parentheses";
        chbAutoInsertPairs.UseVisualStyleBackColor = true;
        //
        //chbCloseOnEscape
        //
        chbCloseOnEscape.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
        chbCloseOnEscape.Location = new System.Drawing.Point(12, 106);
        chbCloseOnEscape.Name = "chbCloseOnEscape";
        chbCloseOnEscape.Size = new System.Drawing.Size(410, 17);
        chbCloseOnEscape.TabIndex = 15;
        chbCloseOnEscape.Text = "Close on Escape";
        chbCloseOnEscape.UseVisualStyleBackColor = true;
        //
        //cbxAutocompletedKeywordsCasing
        //
        cbxAutocompletedKeywordsCasing.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
        cbxAutocompletedKeywordsCasing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cbxAutocompletedKeywordsCasing.FormattingEnabled = true;
        cbxAutocompletedKeywordsCasing.Items.AddRange(new object[] {
            "First letter uppercase",
            "Uppercase",
            "Lowercase"
        });
        cbxAutocompletedKeywordsCasing.Location = new System.Drawing.Point(186, 177);
        cbxAutocompletedKeywordsCasing.Name = "cbxAutocompletedKeywordsCasing";
        cbxAutocompletedKeywordsCasing.Size = new System.Drawing.Size(236, 21);
        cbxAutocompletedKeywordsCasing.TabIndex = 16;
        //
        //lblAutocompletedKeywordsCasing
        //
        lblAutocompletedKeywordsCasing.Location = new System.Drawing.Point(12, 180);
        lblAutocompletedKeywordsCasing.Name = "lblAutocompletedKeywordsCasing";
        lblAutocompletedKeywordsCasing.Size = new System.Drawing.Size(168, 18);
        lblAutocompletedKeywordsCasing.TabIndex = 17;
        lblAutocompletedKeywordsCasing.Text = "Autocompleted keywords casing";
        //
        //chbCodeCompletion
        //
        chbCodeCompletion.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
        chbCodeCompletion.Location = new System.Drawing.Point(12, 129);
        chbCodeCompletion.Name = "chbCodeCompletion";
        chbCodeCompletion.Size = new System.Drawing.Size(410, 17);
        chbCodeCompletion.TabIndex = 18;
        chbCodeCompletion.Text = "Autocompletion";
        chbCodeCompletion.UseVisualStyleBackColor = true;
        //
        //chbScrollbars
        //
        chbScrollbars.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
        chbScrollbars.Location = new System.Drawing.Point(12, 37);
        chbScrollbars.Name = "chbScrollbars";
        chbScrollbars.Size = new System.Drawing.Size(410, 17);
        chbScrollbars.TabIndex = 19;
        chbScrollbars.Text = "Show scrollbars";
        chbScrollbars.UseVisualStyleBackColor = true;
        //
        //chbWordWrap
        //
        chbWordWrap.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
        chbWordWrap.Location = new System.Drawing.Point(12, 152);
        chbWordWrap.Name = "chbWordWrap";
        chbWordWrap.Size = new System.Drawing.Size(410, 17);
        chbWordWrap.TabIndex = 20;
        chbWordWrap.Text = "Word wrap";
        chbWordWrap.UseVisualStyleBackColor = true;
        //
        //EditorOptionsForm
        //
        AcceptButton = btnOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        CancelButton = btnCancel;
        ClientSize = new System.Drawing.Size(434, 340);
        this.Controls.Add(chbWordWrap);
        this.Controls.Add(chbScrollbars);
        this.Controls.Add(chbCodeCompletion);
        this.Controls.Add(lblAutocompletedKeywordsCasing);
        this.Controls.Add(cbxAutocompletedKeywordsCasing);
        this.Controls.Add(chbCloseOnEscape);
        this.Controls.Add(chbAutoInsertPairs);
        this.Controls.Add(lblParenthesesHighlighting);
        this.Controls.Add(cbxParenthesesHighlighting);
        this.Controls.Add(pnlBottom);
        this.Controls.Add(lblTabSize);
        this.Controls.Add(tbxTabSize);
        this.Controls.Add(chbAutoIndent);
        this.Controls.Add(edtEditorFont);
        this.Controls.Add(lblEditorFont);
        this.Controls.Add(chbShowUnitPane);
        MaximizeBox = false;
        MinimizeBox = false;
        this.Name = "EditorOptionsForm";
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Editor options";
        ((System.ComponentModel.ISupportInitialize)eprTabSize).EndInit();
        pnlBottom.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
}
