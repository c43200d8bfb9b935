using System;
using System.Drawing;
using System.Windows.Forms;
using CyviNix.SyveVio;

/// <summary>
/// The WinForms find-and-replace view that ViewFactory returns when DevExpress controls are off
/// (DevExpressFindAndReplaceView is its DevExpress twin): a passive view, the controller does the search.
/// </summary>
internal class DefaultFindAndReplaceView : Form, IMessageFilter, IFindAndReplaceView
{
    private readonly TabControl tabs = new TabControl();
    private readonly TextBox findWhat = new TextBox();
    private readonly TextBox replaceWith = new TextBox();
    private readonly Label replaceLabel = new Label();
    private readonly CheckBox matchCase = new CheckBox();
    private readonly CheckBox matchWholeWord = new CheckBox();
    private readonly CheckBox searchUp = new CheckBox();
    private readonly CheckBox selectionOnly = new CheckBox();
    private readonly Button findNext = new Button();
    private readonly Button replace = new Button();
    private readonly Button replaceAll = new Button();

    public event EventHandler FindNextClicked;
    public event EventHandler ReplaceClicked;
    public event EventHandler ReplaceAllClicked;
    public event KeyEventHandler F3KeyPressed;

    public DefaultFindAndReplaceView()
    {
        Text = "Find and Replace";
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        ClientSize = new Size(360, 190);
        tabs.TabPages.Add("Find");
        tabs.TabPages.Add("Replace");
        tabs.SetBounds(4, 4, 352, 24);
        AddLabel("Find what:", 36);
        findWhat.SetBounds(96, 34, 256, 20);
        replaceLabel.Text = "Replace with:";
        replaceLabel.SetBounds(8, 64, 88, 20);
        replaceWith.SetBounds(96, 62, 256, 20);
        AddCheckBox(matchCase, "Match case", 8, 92);
        AddCheckBox(matchWholeWord, "Match whole word", 8, 116);
        AddCheckBox(searchUp, "Search up", 180, 92);
        AddCheckBox(selectionOnly, "Selection only", 180, 116);
        AddButton(findNext, "Find Next", 8, (s, e) => FindNextClicked?.Invoke(this, EventArgs.Empty));
        AddButton(replace, "Replace", 124, (s, e) => ReplaceClicked?.Invoke(this, EventArgs.Empty));
        AddButton(replaceAll, "Replace All", 240, (s, e) => ReplaceAllClicked?.Invoke(this, EventArgs.Empty));
        Controls.AddRange(new Control[] { tabs, findWhat, replaceLabel, replaceWith });
        tabs.SelectedIndexChanged += (s, e) => UpdateMode();
        // Applies the Find-page layout before any tab change has fired.
        UpdateMode();
        // Registers this form for every key message in the application. PreFilterMessage acts only
        // while focus is inside this form.
        Application.AddMessageFilter(this);
    }

    protected override void Dispose(bool disposing)
    {
        // Removed before base disposal, or the application-wide filter list keeps calling this
        // form after it is disposed.
        Application.RemoveMessageFilter(this);
        base.Dispose(disposing);
    }

    public int SelectedTabIndex
    {
        get { return tabs.SelectedIndex; }
        set { tabs.SelectedIndex = value; }
    }

    public string FindWhatText
    {
        get { return findWhat.Text; }
        set { findWhat.Text = value; }
    }

    public string ReplaceWithText
    {
        get { return replaceWith.Text; }
        set { replaceWith.Text = value; }
    }

    public bool MatchCase
    {
        get { return matchCase.Checked; }
        set { matchCase.Checked = value; }
    }

    public bool MatchWholeWord
    {
        get { return matchWholeWord.Checked; }
        set { matchWholeWord.Checked = value; }
    }

    public bool SearchUp
    {
        get { return searchUp.Checked; }
        set { searchUp.Checked = value; }
    }

    public bool LookInSelectionOnly
    {
        get { return selectionOnly.Checked; }
        set { selectionOnly.Checked = value; }
    }

    public bool IsReplaceAvailable
    {
        get { return tabs.TabPages[1].Enabled; }
    }

    public void DisableReplacePage()
    {
        tabs.TabPages[1].Enabled = false;
        // Falls back to the Find page. If the index actually changes, SelectedIndexChanged then
        // hides the replace controls.
        tabs.SelectedIndex = 0;
    }

    protected override void OnVisibleChanged(EventArgs e)
    {
        if (Visible)
        {
            // Each time the form is shown, the find box gets focus with its text selected, so
            // typing overwrites the previous term.
            findWhat.Focus();
            findWhat.SelectAll();
        }
        base.OnVisibleChanged(e);
    }

    public bool PreFilterMessage(ref Message m)
    {
        const int wmKeydown = 0x100;
        // Only key-down messages reach the switch, and only while focus is inside this form.
        // Everything else passes through unchanged.
        if (m.Msg != wmKeydown || !ContainsFocus)
            return false;
        switch (m.WParam.ToInt32())
        {
            case 27: // Esc
                Close();
                // Returning true swallows the key, so the focused control never sees it.
                return true;
            case 114: // F3
                // Shift counts only when it is the sole modifier. Shift+F3 sends Keys.F3 |
                // Keys.Shift, while Ctrl+Shift+F3 sends plain Keys.F3.
                F3KeyPressed?.Invoke(this, new KeyEventArgs(Keys.F3 | (ModifierKeys == Keys.Shift ? Keys.Shift : Keys.None)));
                return true;
        }
        return false;
    }

    private void UpdateMode()
    {
        // Index 1 is the Replace page, the second page added in the constructor.
        bool replacing = tabs.SelectedIndex == 1;
        replaceLabel.Visible = replaceWith.Visible = replace.Visible = replaceAll.Visible = replacing;
        selectionOnly.Visible = replacing;
        // Enter triggers Replace on the Replace page and Find Next on the Find page.
        AcceptButton = replacing ? replace : findNext;
    }

    private void AddLabel(string text, int top)
    {
        Controls.Add(new Label { Text = text, Left = 8, Top = top, Width = 88 });
    }

    private void AddCheckBox(CheckBox box, string text, int left, int top)
    {
        box.Text = text;
        box.SetBounds(left, top, 168, 20);
        Controls.Add(box);
    }

    private void AddButton(Button button, string text, int left, EventHandler click)
    {
        button.Text = text;
        button.SetBounds(left, 150, 108, 26);
        button.Click += click;
        Controls.Add(button);
    }
}
