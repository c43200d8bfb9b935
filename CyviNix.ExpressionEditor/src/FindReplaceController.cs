/*
 * Keeps one text editor's find and replace settings and moves them between a find-and-replace view
 * and that editor. The constructor gets the view from ViewFactory and subscribes to its events,
 * and Dispose removes those subscriptions and disposes the view. Each time the view becomes
 * visible, the stored settings are pushed into it. On Find Next, Replace, Replace All or F3, the
 * handlers read the settings back from the view, copy them onto the editor and then call one of
 * its search or replace methods.
 */
using CyviNix.SyveVio;
using CyviNix.ExpressionEditor.TextEditorControl;
using System;
using System.Windows.Forms;

internal class FindReplaceController : IDisposable
{
    private readonly TextEditor editor;
    private readonly IFindAndReplaceView view;
    /// <summary>
    /// Cast to int and used as the view's tab index when the view opens on a writable editor; the
    /// default value is zero, so tab 0 is selected at first.
    /// </summary>
    private SortOrder selectedTab;
    /// <summary>
    /// These settings outlive each showing of the view, so reopening it shows the last text and
    /// options a handler read back.
    /// </summary>
    private string findText;
    private string replaceText;
    private bool matchCase;
    private bool matchWholeWord;
    private bool searchUp;
    private bool lookInSelectionOnly;

    public SortOrder SelectedTab
    {
        get
        {
            return this.selectedTab;
        }
        set
        {
            this.selectedTab = value;
        }
    }

    public string FindText
    {
        get
        {
            return this.findText;
        }
        set
        {
            this.findText = value;
        }
    }

    public string ReplaceText
    {
        get
        {
            return this.replaceText;
        }
        set
        {
            this.replaceText = value;
        }
    }

    public bool MatchCase
    {
        get
        {
            return this.matchCase;
        }
        set
        {
            this.matchCase = value;
        }
    }

    public bool MatchWholeWord
    {
        get
        {
            return this.matchWholeWord;
        }
        set
        {
            this.matchWholeWord = value;
        }
    }

    public bool SearchUp
    {
        get
        {
            return this.searchUp;
        }
        set
        {
            this.searchUp = value;
        }
    }

    public bool LookInSelectionOnly
    {
        get
        {
            return this.lookInSelectionOnly;
        }
        set
        {
            this.lookInSelectionOnly = value;
        }
    }

    /// <summary>
    /// Defaults are set before subscribing, so the first showing presents empty text boxes and
    /// unchecked options.
    /// </summary>
    public FindReplaceController(TextEditor editor)
    {
        this.SelectedTab = default(SortOrder);
        this.FindText = string.Empty;
        this.ReplaceText = string.Empty;
        this.MatchCase = false;
        this.MatchWholeWord = false;
        this.SearchUp = false;
        this.LookInSelectionOnly = false;
        this.editor = editor;
        // The controller owns this view and disposes it in Dispose.
        this.view = ViewFactory.GetFindAndReplaceView();
        this.view.VisibleChanged += new EventHandler(this.OnViewVisibleChanged);
        this.view.FindNextClicked += new EventHandler(this.OnFindNextClicked);
        this.view.ReplaceClicked += new EventHandler(this.OnReplaceClicked);
        this.view.ReplaceAllClicked += new EventHandler(this.OnReplaceAllClicked);
        this.view.F3KeyPressed += new KeyEventHandler(this.OnF3KeyPressed);
    }

    /// <summary>
    /// Removing a new delegate for the same method and instance detaches the handler added in the
    /// constructor. If the view does not implement IDisposable, the cast throws
    /// InvalidCastException.
    /// </summary>
    public void Dispose()
    {
        this.view.VisibleChanged -= new EventHandler(this.OnViewVisibleChanged);
        this.view.FindNextClicked -= new EventHandler(this.OnFindNextClicked);
        this.view.ReplaceClicked -= new EventHandler(this.OnReplaceClicked);
        this.view.ReplaceAllClicked -= new EventHandler(this.OnReplaceAllClicked);
        this.view.F3KeyPressed -= new KeyEventHandler(this.OnF3KeyPressed);
        ((IDisposable) this.view).Dispose();
    }

    private void OnViewVisibleChanged(object sender, EventArgs args)
    {
        // Only showing the view does anything here; hiding it leaves the stored settings
        // unchanged.
        if (this.view.Visible)
        {
            // A read-only editor always opens on tab 0 and skips the replace-page check, but
            // SelectedTab keeps its stored value for later.
            if (this.editor.ReadOnly)
            {
                this.view.SelectedTabIndex = 0;
            }
            else
            {
                // For example, a stored value of 1 selects the second tab. If the view then
                // reports that replace is unavailable, the replace page is disabled.
                this.view.SelectedTabIndex = (int) this.SelectedTab;
                if (!this.view.IsReplaceAvailable)
                {
                    this.view.DisableReplacePage();
                }
            }
            this.view.FindWhatText = this.FindText;
            this.view.ReplaceWithText = this.ReplaceText;
            this.view.MatchCase = this.MatchCase;
            this.view.MatchWholeWord = this.MatchWholeWord;
            this.view.SearchUp = this.SearchUp;
            this.view.LookInSelectionOnly = this.LookInSelectionOnly;
        }
    }

    private void OnFindNextClicked(object sender, EventArgs args)
    {
        // The settings are stored in the fields first, so the next showing restores them, and then
        // copied to the editor before the search runs. LookInSelectionOnly is not read from the
        // view in this handler.
        this.FindText = this.view.FindWhatText;
        this.ReplaceText = this.view.ReplaceWithText;
        this.MatchCase = this.view.MatchCase;
        this.MatchWholeWord = this.view.MatchWholeWord;
        this.SearchUp = this.view.SearchUp;
        this.editor.FindText = this.FindText;
        this.editor.ReplaceText = this.ReplaceText;
        this.editor.MatchCase = this.MatchCase;
        this.editor.WholeWord = this.MatchWholeWord;
        // SearchUp is passed as the second argument, so the checkbox sets the direction.
        this.editor.SearchForward(false, this.SearchUp);
    }

    private void OnReplaceClicked(object sender, EventArgs args)
    {
        this.FindText = this.view.FindWhatText;
        this.ReplaceText = this.view.ReplaceWithText;
        this.MatchCase = this.view.MatchCase;
        this.MatchWholeWord = this.view.MatchWholeWord;
        this.SearchUp = this.view.SearchUp;
        this.editor.FindText = this.FindText;
        this.editor.ReplaceText = this.ReplaceText;
        this.editor.MatchCase = this.MatchCase;
        this.editor.WholeWord = this.MatchWholeWord;
        // LookInSelectionOnly here is the stored field. Only Replace All or the property setter
        // change it.
        this.editor.FindNextOccurrence(this.LookInSelectionOnly, this.SearchUp);
    }

    private void OnReplaceAllClicked(object sender, EventArgs args)
    {
        this.FindText = this.view.FindWhatText;
        this.ReplaceText = this.view.ReplaceWithText;
        this.MatchCase = this.view.MatchCase;
        this.MatchWholeWord = this.view.MatchWholeWord;
        this.SearchUp = this.view.SearchUp;
        this.editor.FindText = this.FindText;
        this.editor.ReplaceText = this.ReplaceText;
        this.editor.MatchCase = this.MatchCase;
        this.editor.WholeWord = this.MatchWholeWord;
        // Read from the view just before the call and kept, so a later Replace click uses the same
        // value.
        this.LookInSelectionOnly = this.view.LookInSelectionOnly;
        this.editor.ReplaceAllOccurrences(this.LookInSelectionOnly);
    }

    private void OnF3KeyPressed(object sender, KeyEventArgs args)
    {
        this.FindText = this.view.FindWhatText;
        this.ReplaceText = this.view.ReplaceWithText;
        this.MatchCase = this.view.MatchCase;
        this.MatchWholeWord = this.view.MatchWholeWord;
        this.SearchUp = this.view.SearchUp;
        this.editor.FindText = this.FindText;
        this.editor.ReplaceText = this.ReplaceText;
        this.editor.MatchCase = this.MatchCase;
        this.editor.WholeWord = this.MatchWholeWord;
        // The Shift key, not the SearchUp checkbox, sets the direction here. Shift+F3 passes true
        // and plain F3 passes false, although SearchUp is still refreshed from the view.
        this.editor.SearchForward(false, (args.KeyData & Keys.Shift) == Keys.Shift);
    }

    public void ShowView(IWin32Window owner)
    {
        // Activate runs after Show, so an already open view is brought to the front and gets
        // focus.
        this.view.Show(owner);
        this.view.Activate();
    }
}
