/*
 * Holds a copy of the expression-editor settings and lets the user edit them through a settings
 * view obtained from a factory. The caller sets the properties and then calls ShowSettingsDialog.
 * That method pushes every value into the view, shows it modally, and copies all values back only
 * when the result is OK. Any other result leaves the stored values unchanged. One view is created
 * in the constructor and reused across calls, and Dispose releases it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

class ExpressionEditorOptionsDialog : IDisposable
{
    /// <summary>
    /// Owned by this instance: it is created once, reused by every ShowSettingsDialog call and
    /// disposed in Dispose.
    /// </summary>
    readonly CyviNix.SyveVio.IExpressionEditorSettingsView _expressionEditorSettingsForm;

    /// <summary>
    /// Backing fields keep the values between showings and hold their defaults (false, null, 0)
    /// until the caller sets them.
    /// </summary>
    bool showLeftPane;
    Font textEditorFont;
    bool autoIndent;
    int tabSize;
    int highlightMatchingParentheses;
    bool autoInsertPairs;
    bool closeOnEscape;
    int autocompletedKeywordsCasing;
    bool codeCompletion;
    bool alwaysShowScrollBars;
    bool wordWrap;

    public bool ShowLeftPane
    {
        get { return showLeftPane; }
        set { showLeftPane = value; }
    }

    public Font TextEditorFont
    {
        get { return textEditorFont; }
        set { textEditorFont = value; }
    }

    public bool AutoIndent
    {
        get { return autoIndent; }
        set { autoIndent = value; }
    }

    public int TabSize
    {
        get { return tabSize; }
        set { tabSize = value; }
    }

    public int HighlightMatchingParentheses
    {
        get { return highlightMatchingParentheses; }
        set { highlightMatchingParentheses = value; }
    }

    public bool AutoInsertPairs
    {
        get { return autoInsertPairs; }
        set { autoInsertPairs = value; }
    }

    public bool CloseOnEscape
    {
        get { return closeOnEscape; }
        set { closeOnEscape = value; }
    }

    public int AutocompletedKeywordsCasing
    {
        get { return autocompletedKeywordsCasing; }
        set { autocompletedKeywordsCasing = value; }
    }

    public bool CodeCompletion
    {
        get { return codeCompletion; }
        set { codeCompletion = value; }
    }

    public bool AlwaysShowScrollBars
    {
        get { return alwaysShowScrollBars; }
        set { alwaysShowScrollBars = value; }
    }

    public bool WordWrap
    {
        get { return wordWrap; }
        set { wordWrap = value; }
    }

    public ExpressionEditorOptionsDialog()
    {
        _expressionEditorSettingsForm = ViewFactory.GetExpressionEditorSettingsView();
    }

    /// <summary>
    /// Only the view is released; the settings in the fields remain readable afterwards.
    /// </summary>
    public void Dispose()
    {
       _expressionEditorSettingsForm.Dispose();
    }

    public DialogResult ShowSettingsDialog()
    {
        // Because the view is reused, it still holds the values from its last showing, so current
        // values are loaded before it opens.
        _expressionEditorSettingsForm.ShowLeftPane = ShowLeftPane;
        _expressionEditorSettingsForm.TextEditorFont = TextEditorFont;
        _expressionEditorSettingsForm.AutoIndent = AutoIndent;
        _expressionEditorSettingsForm.TabSize = TabSize;
        _expressionEditorSettingsForm.HighlightMatchingParentheses = HighlightMatchingParentheses;
        _expressionEditorSettingsForm.AutoInsertPairs = AutoInsertPairs;
        _expressionEditorSettingsForm.CloseOnEscape = CloseOnEscape;
        _expressionEditorSettingsForm.AutocompletedKeywordsCasing = AutocompletedKeywordsCasing;
        _expressionEditorSettingsForm.CodeCompletion = CodeCompletion;
        _expressionEditorSettingsForm.AlwaysShowScrollBars = AlwaysShowScrollBars;
        _expressionEditorSettingsForm.WordWrap = WordWrap;

        // Blocks until the user closes the dialog. The local shares the enum's name, yet
        // DialogResult.OK below still resolves to the enum member.
        DialogResult DialogResult = _expressionEditorSettingsForm.ShowDialog();

        // Only OK commits. For example, if the user changes TabSize from 4 to 8 and then cancels,
        // TabSize stays 4.
        if(DialogResult == DialogResult.OK)
        {
            ShowLeftPane = _expressionEditorSettingsForm.ShowLeftPane;
            TextEditorFont = _expressionEditorSettingsForm.TextEditorFont;
            AutoIndent = _expressionEditorSettingsForm.AutoIndent;
            TabSize = _expressionEditorSettingsForm.TabSize;
            HighlightMatchingParentheses = _expressionEditorSettingsForm.HighlightMatchingParentheses;
            AutoInsertPairs = _expressionEditorSettingsForm.AutoInsertPairs;
            CloseOnEscape = _expressionEditorSettingsForm.CloseOnEscape;
            AutocompletedKeywordsCasing = _expressionEditorSettingsForm.AutocompletedKeywordsCasing;
            CodeCompletion = _expressionEditorSettingsForm.CodeCompletion;
            AlwaysShowScrollBars = _expressionEditorSettingsForm.AlwaysShowScrollBars;
            WordWrap = _expressionEditorSettingsForm.WordWrap;
        }

        // The result is returned in every case so the caller can tell whether the settings were
        // updated.
        return DialogResult;
    }
}
