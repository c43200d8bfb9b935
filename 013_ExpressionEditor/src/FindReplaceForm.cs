/// <summary>
/// Provides a two-tab find and replace dialog that keeps its own search state and pushes it into
/// the editor it was built with. Each setting lives in one private field, while the two tabs show
/// it through paired text boxes and check boxes, and paired handlers copy a change to the other
/// control and to the field. When the form becomes visible, the fields are written into the
/// controls with all handlers detached, then the handlers are attached again. Button clicks copy
/// every field into the editor before calling its find or replace method. An application-wide
/// message filter registered in the constructor handles Escape and F3 until Dispose removes it.
/// </summary>
internal class FindReplaceForm : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
{
	private readonly CyviNix.ExpressionEditor.TextEditorControl.TextEditor editor;
	private SortDirection activeTab;
	private bool matchCase;
	private bool wholeWord;
	private bool wrapAround;
	private bool replaceSelection;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.TabControl tabMain;
	private System.Windows.Forms.TabPage tabPageFind;
	private System.Windows.Forms.TabPage tabPageReplace;
	private System.Windows.Forms.Label labelFind;
	private System.Windows.Forms.TextBox textFind;
	private System.Windows.Forms.GroupBox groupFindOptions;
	private System.Windows.Forms.CheckBox checkWrapAround;
	private System.Windows.Forms.CheckBox checkWholeWord;
	private System.Windows.Forms.CheckBox checkMatchCase;
	private System.Windows.Forms.Button buttonFindNext;
	private System.Windows.Forms.Button buttonReplaceAll;
	private System.Windows.Forms.GroupBox groupReplaceOptions;
	private System.Windows.Forms.CheckBox checkReplaceWrapAround;
	private System.Windows.Forms.CheckBox checkReplaceWholeWord;
	private System.Windows.Forms.CheckBox checkReplaceMatchCase;
	private System.Windows.Forms.Label labelReplaceFind;
	private System.Windows.Forms.TextBox textReplaceFind;
	private System.Windows.Forms.Label labelReplaceWith;
	private System.Windows.Forms.TextBox textReplaceWith;
	private System.Windows.Forms.Button buttonReplace;
	private System.Windows.Forms.Button buttonReplaceFindNext;
	private System.Windows.Forms.CheckBox checkReplaceSelection;
	/// <summary>
	/// The enum value is used directly as the tab index, so its numeric values must match the tab
	/// order. The control is only changed once its handle exists; before that, OnVisibleChanged
	/// applies the stored value when the form is shown.
	/// </summary>
	public SortDirection ActiveTab
	{
		get
		{
			return this.activeTab;
		}
		set
		{
			this.activeTab = value;
			if (this.tabMain != null && this.tabMain.IsHandleCreated)
			{
				this.tabMain.SelectedIndex = (int)this.activeTab;
			}
		}
	}
	/// <summary>
	/// Setting this only stores the text; the text boxes pick it up the next time the form becomes
	/// visible.
	/// </summary>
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
	public bool WholeWord
	{
		get
		{
			return this.wholeWord;
		}
		set
		{
			this.wholeWord = value;
		}
	}
	public bool WrapAround
	{
		get
		{
			return this.wrapAround;
		}
		set
		{
			this.wrapAround = value;
		}
	}
	/// <summary>
	/// While the check box has a handle, setting Checked raises its handler, which writes the same
	/// value back to the field.
	/// </summary>
	public bool ReplaceSelection
	{
		get
		{
			return this.replaceSelection;
		}
		set
		{
			this.replaceSelection = value;
			if (this.checkReplaceSelection.IsHandleCreated)
			{
				this.checkReplaceSelection.Checked = value;
			}
		}
	}
	/// <summary>
	/// Starts empty so the first showing writes an empty string into the text boxes rather than
	/// null.
	/// </summary>
	private string findText = string.Empty;
	private string replaceText = string.Empty;
	/// <summary>
	/// InitializeComponent must run before LocalizeForm so the editor receives a form whose
	/// controls already exist. The filter registered here stays active for the whole application
	/// until Dispose.
	/// </summary>
	public FindReplaceForm(CyviNix.ExpressionEditor.TextEditorControl.TextEditor editor)
	{
		this.editor = editor;
		this.InitializeComponent();
		this.editor.LocalizeForm(this);
		System.Windows.Forms.Application.AddMessageFilter(this);
	}
	/// <summary>
	/// The filter is removed on both the disposing and finalizing paths, before the base class
	/// tears the form down.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		System.Windows.Forms.Application.RemoveMessageFilter(this);
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// Only the becoming-visible case does work; hiding just passes through to the base.
	/// </summary>
	protected override void OnVisibleChanged(System.EventArgs e)
	{
		if (this.Visible)
		{
			this.CenterToParent();
			// A read-only editor forces the first tab and disables the replace page.
			bool readOnly = this.editor.ReadOnly;
			if (readOnly)
			{
				this.tabMain.SelectedIndex = 0;
				this.tabMain.TabPages[1].Enabled = false;
			}
			else
			{
				this.tabMain.SelectedIndex = (int)this.activeTab;
			}
			// Handlers are removed before the fields are copied into the controls, so those writes
			// do not fire handlers that would echo values to the partner control or the editor.
			// Removing first also keeps a second showing from attaching them twice.
			this.tabMain.SelectedIndexChanged -= new System.EventHandler(this.OnTabSelectedIndexChanged);
			this.textFind.TextChanged -= new System.EventHandler(this.OnFindTextChanged);
			this.textReplaceFind.TextChanged -= new System.EventHandler(this.OnReplaceFindTextChanged);
			this.textReplaceWith.TextChanged -= new System.EventHandler(this.OnReplaceWithTextChanged);
			this.buttonFindNext.Click -= new System.EventHandler(this.OnFindNextClick);
			this.buttonReplaceFindNext.Click -= new System.EventHandler(this.OnFindNextClick);
			this.buttonReplace.Click -= new System.EventHandler(this.OnReplaceClick);
			this.buttonReplaceAll.Click -= new System.EventHandler(this.OnReplaceAllClick);
			this.checkMatchCase.CheckedChanged -= new System.EventHandler(this.OnMatchCaseCheckedChanged);
			this.checkReplaceMatchCase.CheckedChanged -= new System.EventHandler(this.OnReplaceMatchCaseCheckedChanged);
			this.checkWholeWord.CheckedChanged -= new System.EventHandler(this.OnWholeWordCheckedChanged);
			this.checkReplaceWholeWord.CheckedChanged -= new System.EventHandler(this.OnReplaceWholeWordCheckedChanged);
			this.checkWrapAround.CheckedChanged -= new System.EventHandler(this.OnWrapAroundCheckedChanged);
			this.checkReplaceWrapAround.CheckedChanged -= new System.EventHandler(this.OnReplaceWrapAroundCheckedChanged);
			this.checkReplaceSelection.CheckedChanged -= new System.EventHandler(this.OnReplaceSelectionCheckedChanged);
			this.textFind.Text = this.findText;
			this.textReplaceFind.Text = this.findText;
			this.textReplaceWith.Text = this.replaceText;
			// The Enter key maps to the find-next button of whichever tab is active, and focus
			// lands in that tab's search box with its text selected for overtyping.
			if (this.activeTab == SortDirection.Find)
			{
				base.AcceptButton = this.buttonFindNext;
				this.textFind.Focus();
				this.textFind.SelectAll();
			}
			else
			{
				base.AcceptButton = this.buttonReplaceFindNext;
				this.textReplaceFind.Focus();
				this.textReplaceFind.SelectAll();
			}
			this.checkMatchCase.Checked = this.matchCase;
			this.checkReplaceMatchCase.Checked = this.matchCase;
			this.checkWholeWord.Checked = this.wholeWord;
			this.checkReplaceWholeWord.Checked = this.wholeWord;
			this.checkWrapAround.Checked = this.wrapAround;
			this.checkReplaceWrapAround.Checked = this.wrapAround;
			this.checkReplaceSelection.Checked = this.replaceSelection;
			// Handlers are reattached only after every control holds the stored state.
			this.tabMain.SelectedIndexChanged += new System.EventHandler(this.OnTabSelectedIndexChanged);
			this.textFind.TextChanged += new System.EventHandler(this.OnFindTextChanged);
			this.textReplaceFind.TextChanged += new System.EventHandler(this.OnReplaceFindTextChanged);
			this.textReplaceWith.TextChanged += new System.EventHandler(this.OnReplaceWithTextChanged);
			this.buttonFindNext.Click += new System.EventHandler(this.OnFindNextClick);
			this.buttonReplaceFindNext.Click += new System.EventHandler(this.OnFindNextClick);
			this.buttonReplace.Click += new System.EventHandler(this.OnReplaceClick);
			this.buttonReplaceAll.Click += new System.EventHandler(this.OnReplaceAllClick);
			this.checkMatchCase.CheckedChanged += new System.EventHandler(this.OnMatchCaseCheckedChanged);
			this.checkReplaceMatchCase.CheckedChanged += new System.EventHandler(this.OnReplaceMatchCaseCheckedChanged);
			this.checkWholeWord.CheckedChanged += new System.EventHandler(this.OnWholeWordCheckedChanged);
			this.checkReplaceWholeWord.CheckedChanged += new System.EventHandler(this.OnReplaceWholeWordCheckedChanged);
			this.checkWrapAround.CheckedChanged += new System.EventHandler(this.OnWrapAroundCheckedChanged);
			this.checkReplaceWrapAround.CheckedChanged += new System.EventHandler(this.OnReplaceWrapAroundCheckedChanged);
			this.checkReplaceSelection.CheckedChanged += new System.EventHandler(this.OnReplaceSelectionCheckedChanged);
		}
		base.OnVisibleChanged(e);
	}
	/// <summary>
	/// The partner's handler is detached while its Checked value is set, so the two handlers do not
	/// call each other. The new value also goes straight to the editor.
	/// </summary>
	private void OnMatchCaseCheckedChanged(object sender, System.EventArgs e)
	{
		this.MatchCase = ((System.Windows.Forms.CheckBox)sender).Checked;
		this.checkReplaceMatchCase.CheckedChanged -= new System.EventHandler(this.OnReplaceMatchCaseCheckedChanged);
		this.checkReplaceMatchCase.Checked = this.MatchCase;
		this.editor.MatchCase = this.MatchCase;
		this.checkReplaceMatchCase.CheckedChanged += new System.EventHandler(this.OnReplaceMatchCaseCheckedChanged);
	}
	private void OnReplaceMatchCaseCheckedChanged(object sender, System.EventArgs e)
	{
		this.MatchCase = ((System.Windows.Forms.CheckBox)sender).Checked;
		this.checkMatchCase.CheckedChanged -= new System.EventHandler(this.OnMatchCaseCheckedChanged);
		this.checkMatchCase.Checked = this.MatchCase;
		this.editor.MatchCase = this.MatchCase;
		this.checkMatchCase.CheckedChanged += new System.EventHandler(this.OnMatchCaseCheckedChanged);
	}
	private void OnWholeWordCheckedChanged(object sender, System.EventArgs e)
	{
		this.WholeWord = ((System.Windows.Forms.CheckBox)sender).Checked;
		this.checkReplaceWholeWord.CheckedChanged -= new System.EventHandler(this.OnReplaceWholeWordCheckedChanged);
		this.checkReplaceWholeWord.Checked = this.WholeWord;
		this.editor.WholeWord = this.WholeWord;
		this.checkReplaceWholeWord.CheckedChanged += new System.EventHandler(this.OnReplaceWholeWordCheckedChanged);
	}
	private void OnReplaceWholeWordCheckedChanged(object sender, System.EventArgs e)
	{
		this.WholeWord = ((System.Windows.Forms.CheckBox)sender).Checked;
		this.checkWholeWord.CheckedChanged -= new System.EventHandler(this.OnWholeWordCheckedChanged);
		this.checkWholeWord.Checked = this.WholeWord;
		this.editor.WholeWord = this.WholeWord;
		this.checkWholeWord.CheckedChanged += new System.EventHandler(this.OnWholeWordCheckedChanged);
	}
	/// <summary>
	/// Unlike the match-case and whole-word pairs, wrap-around is not pushed to the editor here; it
	/// is passed as an argument on each find or replace call.
	/// </summary>
	private void OnWrapAroundCheckedChanged(object sender, System.EventArgs e)
	{
		this.WrapAround = ((System.Windows.Forms.CheckBox)sender).Checked;
		this.checkReplaceWrapAround.CheckedChanged -= new System.EventHandler(this.OnReplaceWrapAroundCheckedChanged);
		this.checkReplaceWrapAround.Checked = this.WrapAround;
		this.checkReplaceWrapAround.CheckedChanged += new System.EventHandler(this.OnReplaceWrapAroundCheckedChanged);
	}
	private void OnReplaceWrapAroundCheckedChanged(object sender, System.EventArgs e)
	{
		this.WrapAround = ((System.Windows.Forms.CheckBox)sender).Checked;
		this.checkWrapAround.CheckedChanged -= new System.EventHandler(this.OnWrapAroundCheckedChanged);
		this.checkWrapAround.Checked = this.WrapAround;
		this.checkWrapAround.CheckedChanged += new System.EventHandler(this.OnWrapAroundCheckedChanged);
	}
	/// <summary>
	/// Writes the field rather than the property, so the check box is not set again from inside its
	/// own handler.
	/// </summary>
	private void OnReplaceSelectionCheckedChanged(object sender, System.EventArgs e)
	{
		this.replaceSelection = ((System.Windows.Forms.CheckBox)sender).Checked;
	}
	/// <summary>
	/// Tracks the tab the user picked so the next showing restores it, and retargets Enter and
	/// focus the same way OnVisibleChanged does.
	/// </summary>
	private void OnTabSelectedIndexChanged(object sender, System.EventArgs e)
	{
		this.activeTab = (SortDirection)this.tabMain.SelectedIndex;
		if (this.activeTab == SortDirection.Find)
		{
			base.AcceptButton = this.buttonFindNext;
			this.textFind.Focus();
			this.textFind.SelectAll();
			return;
		}
		base.AcceptButton = this.buttonReplaceFindNext;
		this.textReplaceFind.Focus();
		this.textReplaceFind.SelectAll();
	}
	/// <summary>
	/// Both search boxes mirror one field; the other box's handler is detached during the copy so
	/// the change does not bounce back.
	/// </summary>
	private void OnFindTextChanged(object sender, System.EventArgs e)
	{
		string text = this.textFind.Text;
		this.findText = text;
		this.textReplaceFind.TextChanged -= new System.EventHandler(this.OnReplaceFindTextChanged);
		this.textReplaceFind.Text = this.findText;
		this.textReplaceFind.TextChanged += new System.EventHandler(this.OnReplaceFindTextChanged);
	}
	private void OnReplaceFindTextChanged(object sender, System.EventArgs e)
	{
		string text = this.textReplaceFind.Text;
		this.findText = text;
		this.textFind.TextChanged -= new System.EventHandler(this.OnFindTextChanged);
		this.textFind.Text = this.findText;
		this.textFind.TextChanged += new System.EventHandler(this.OnFindTextChanged);
	}
	private void OnReplaceWithTextChanged(object sender, System.EventArgs e)
	{
		this.replaceText = this.textReplaceWith.Text;
	}
	/// <summary>
	/// All state is copied into the editor first, so the search uses exactly what the dialog shows.
	/// The first argument is always false here, and the second is WrapAround.
	/// </summary>
	private void OnFindNextClick(object sender, System.EventArgs e)
	{
		this.editor.LastSearchText = this.FindText;
		this.editor.ReplaceText = this.ReplaceText;
		this.editor.MatchCase = this.MatchCase;
		this.editor.WholeWord = this.WholeWord;
		this.editor.FindNextMatch(false, this.WrapAround);
	}
	/// <summary>
	/// Copies state the same way as find-next; ReplaceSelection and WrapAround are passed to the
	/// editor's single-replace call.
	/// </summary>
	private void OnReplaceClick(object sender, System.EventArgs e)
	{
		this.editor.LastSearchText = this.FindText;
		this.editor.ReplaceText = this.ReplaceText;
		this.editor.MatchCase = this.MatchCase;
		this.editor.WholeWord = this.WholeWord;
		this.editor.ReplaceNextMatch(this.ReplaceSelection, this.WrapAround);
	}
	/// <summary>
	/// Replace-all receives only ReplaceSelection and no wrap-around flag.
	/// </summary>
	private void OnReplaceAllClick(object sender, System.EventArgs e)
	{
		this.editor.LastSearchText = this.FindText;
		this.editor.ReplaceText = this.ReplaceText;
		this.editor.MatchCase = this.MatchCase;
		this.editor.WholeWord = this.WholeWord;
		this.editor.ReplaceAllMatches(this.ReplaceSelection);
	}
	/// <summary>
	/// Runs for every message in the application's loop while registered, not only those aimed at
	/// this form. Only message code 256 is examined, with WParam read as a Keys code; returning
	/// true consumes the message.
	/// </summary>
	public bool PreFilterMessage(ref System.Windows.Forms.Message m)
	{
		bool result;
		if (m.Msg == 256)
		{
			int keyCode = m.WParam.ToInt32();
			switch (keyCode)
			{
			case (int)System.Windows.Forms.Keys.Escape:
				base.Close();
				result = true;
				return result;
			// The second argument is true only when Shift alone is held: Shift+F3 passes true,
			// while plain F3 or Ctrl+Shift+F3 passes false.
			case (int)System.Windows.Forms.Keys.F3:
				this.editor.FindNextMatch(false, System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift);
				result = true;
				return result;
			}
		}
		result = false;
		return result;
	}
	/// <summary>
	/// Builds the two tab pages with parallel controls but attaches no event handlers, since
	/// OnVisibleChanged does that. Layout is suspended during construction and resumed at the end,
	/// and StartPosition is Manual because OnVisibleChanged centers the form itself.
	/// </summary>
	private void InitializeComponent()
	{
		this.tabMain = new System.Windows.Forms.TabControl();
		this.tabPageFind = new System.Windows.Forms.TabPage();
		this.buttonFindNext = new System.Windows.Forms.Button();
		this.groupFindOptions = new System.Windows.Forms.GroupBox();
		this.checkWrapAround = new System.Windows.Forms.CheckBox();
		this.checkWholeWord = new System.Windows.Forms.CheckBox();
		this.checkMatchCase = new System.Windows.Forms.CheckBox();
		this.labelFind = new System.Windows.Forms.Label();
		this.textFind = new System.Windows.Forms.TextBox();
		this.tabPageReplace = new System.Windows.Forms.TabPage();
		this.buttonReplace = new System.Windows.Forms.Button();
		this.buttonReplaceFindNext = new System.Windows.Forms.Button();
		this.labelReplaceWith = new System.Windows.Forms.Label();
		this.textReplaceWith = new System.Windows.Forms.TextBox();
		this.buttonReplaceAll = new System.Windows.Forms.Button();
		this.groupReplaceOptions = new System.Windows.Forms.GroupBox();
		this.checkReplaceSelection = new System.Windows.Forms.CheckBox();
		this.checkReplaceWrapAround = new System.Windows.Forms.CheckBox();
		this.checkReplaceWholeWord = new System.Windows.Forms.CheckBox();
		this.checkReplaceMatchCase = new System.Windows.Forms.CheckBox();
		this.labelReplaceFind = new System.Windows.Forms.Label();
		this.textReplaceFind = new System.Windows.Forms.TextBox();
		this.tabMain.SuspendLayout();
		this.tabPageFind.SuspendLayout();
		this.groupFindOptions.SuspendLayout();
		this.tabPageReplace.SuspendLayout();
		this.groupReplaceOptions.SuspendLayout();
		base.SuspendLayout();
		this.tabMain.Controls.Add(this.tabPageFind);
		this.tabMain.Controls.Add(this.tabPageReplace);
		this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tabMain.Location = new System.Drawing.Point(0, 0);
		this.tabMain.Name = "tabMain";
		this.tabMain.SelectedIndex = 0;
		this.tabMain.Size = new System.Drawing.Size(315, 306);
		this.tabMain.TabIndex = 0;
		this.tabMain.TabStop = false;
		this.tabPageFind.Controls.Add(this.buttonFindNext);
		this.tabPageFind.Controls.Add(this.groupFindOptions);
		this.tabPageFind.Controls.Add(this.labelFind);
		this.tabPageFind.Controls.Add(this.textFind);
		this.tabPageFind.Location = new System.Drawing.Point(4, 22);
		this.tabPageFind.Name = "tpatRegex";
		this.tabPageFind.Padding = new System.Windows.Forms.Padding(3);
		this.tabPageFind.Size = new System.Drawing.Size(307, 280);
		this.tabPageFind.TabIndex = 0;
		this.tabPageFind.Text = "TestRegex";
		this.tabPageFind.UseVisualStyleBackColor = true;
		this.buttonFindNext.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		this.buttonFindNext.Location = new System.Drawing.Point(183, 249);
		this.buttonFindNext.Name = "btnTest";
		this.buttonFindNext.Size = new System.Drawing.Size(116, 23);
		this.buttonFindNext.TabIndex = 2;
		this.buttonFindNext.Text = "Test Regex";
		this.buttonFindNext.UseVisualStyleBackColor = true;
		this.groupFindOptions.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.groupFindOptions.Controls.Add(this.checkWrapAround);
		this.groupFindOptions.Controls.Add(this.checkWholeWord);
		this.groupFindOptions.Controls.Add(this.checkMatchCase);
		this.groupFindOptions.Location = new System.Drawing.Point(8, 50);
		this.groupFindOptions.Name = "grpRegexOptions";
		this.groupFindOptions.Size = new System.Drawing.Size(291, 91);
		this.groupFindOptions.TabIndex = 1;
		this.groupFindOptions.TabStop = false;
		this.groupFindOptions.Text = "Regex Options";
		this.checkWrapAround.AutoSize = true;
		this.checkWrapAround.Location = new System.Drawing.Point(10, 65);
		this.checkWrapAround.Name = "chkToggleIgnorePatternWhitespace";
		this.checkWrapAround.Size = new System.Drawing.Size(75, 17);
		this.checkWrapAround.TabIndex = 2;
		this.checkWrapAround.Text = "Extended";
		this.checkWrapAround.UseVisualStyleBackColor = true;
		this.checkWholeWord.AutoSize = true;
		this.checkWholeWord.Location = new System.Drawing.Point(10, 42);
		this.checkWholeWord.Name = "chkToggleSingleLineMode";
		this.checkWholeWord.Size = new System.Drawing.Size(113, 17);
		this.checkWholeWord.TabIndex = 1;
		this.checkWholeWord.Text = "Single Line Mode";
		this.checkWholeWord.UseVisualStyleBackColor = true;
		this.checkMatchCase.AutoSize = true;
		this.checkMatchCase.Location = new System.Drawing.Point(10, 19);
		this.checkMatchCase.Name = "chkToggleMultilineMode";
		this.checkMatchCase.Size = new System.Drawing.Size(82, 17);
		this.checkMatchCase.TabIndex = 0;
		this.checkMatchCase.Text = "Multi-Line";
		this.checkMatchCase.UseVisualStyleBackColor = true;
		this.labelFind.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.labelFind.Location = new System.Drawing.Point(8, 8);
		this.labelFind.Name = "lbTestRegex";
		this.labelFind.Size = new System.Drawing.Size(291, 13);
		this.labelFind.TabIndex = 1;
		this.labelFind.Text = "Enter text to test against the regular expression";
		this.textFind.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.textFind.Location = new System.Drawing.Point(8, 24);
		this.textFind.Name = "txtRegexSource";
		this.textFind.Size = new System.Drawing.Size(291, 20);
		this.textFind.TabIndex = 0;
		this.tabPageReplace.Controls.Add(this.buttonReplace);
		this.tabPageReplace.Controls.Add(this.buttonReplaceFindNext);
		this.tabPageReplace.Controls.Add(this.labelReplaceWith);
		this.tabPageReplace.Controls.Add(this.textReplaceWith);
		this.tabPageReplace.Controls.Add(this.buttonReplaceAll);
		this.tabPageReplace.Controls.Add(this.groupReplaceOptions);
		this.tabPageReplace.Controls.Add(this.labelReplaceFind);
		this.tabPageReplace.Controls.Add(this.textReplaceFind);
		this.tabPageReplace.Location = new System.Drawing.Point(4, 22);
		this.tabPageReplace.Name = "tpatRegexReplace";
		this.tabPageReplace.Padding = new System.Windows.Forms.Padding(3);
		this.tabPageReplace.Size = new System.Drawing.Size(307, 280);
		this.tabPageReplace.TabIndex = 1;
		this.tabPageReplace.Text = "TestRegexReplace";
		this.tabPageReplace.UseVisualStyleBackColor = true;
		this.buttonReplace.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		this.buttonReplace.Location = new System.Drawing.Point(183, 220);
		this.buttonReplace.Name = "btnTestReplace";
		this.buttonReplace.Size = new System.Drawing.Size(116, 23);
		this.buttonReplace.TabIndex = 4;
		this.buttonReplace.Text = "Test Regex Replace";
		this.buttonReplace.UseVisualStyleBackColor = true;
		this.buttonReplaceFindNext.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		this.buttonReplaceFindNext.Location = new System.Drawing.Point(61, 220);
		this.buttonReplaceFindNext.Name = "btnTest";
		this.buttonReplaceFindNext.Size = new System.Drawing.Size(116, 23);
		this.buttonReplaceFindNext.TabIndex = 3;
		this.buttonReplaceFindNext.Text = "Test Regex";
		this.buttonReplaceFindNext.UseVisualStyleBackColor = true;
		this.labelReplaceWith.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.labelReplaceWith.Location = new System.Drawing.Point(8, 52);
		this.labelReplaceWith.Name = "lbReplaceText";
		this.labelReplaceWith.Size = new System.Drawing.Size(291, 13);
		this.labelReplaceWith.TabIndex = 8;
		this.labelReplaceWith.Text = "Enter replace text";
		this.textReplaceWith.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.textReplaceWith.Location = new System.Drawing.Point(8, 68);
		this.textReplaceWith.Name = "txtRegexReplaceSource";
		this.textReplaceWith.Size = new System.Drawing.Size(291, 20);
		this.textReplaceWith.TabIndex = 1;
		this.buttonReplaceAll.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		this.buttonReplaceAll.Location = new System.Drawing.Point(183, 249);
		this.buttonReplaceAll.Name = "btnTestCapture";
		this.buttonReplaceAll.Size = new System.Drawing.Size(116, 23);
		this.buttonReplaceAll.TabIndex = 5;
		this.buttonReplaceAll.Text = "Test Capture";
		this.buttonReplaceAll.UseVisualStyleBackColor = true;
		this.groupReplaceOptions.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.groupReplaceOptions.Controls.Add(this.checkReplaceSelection);
		this.groupReplaceOptions.Controls.Add(this.checkReplaceWrapAround);
		this.groupReplaceOptions.Controls.Add(this.checkReplaceWholeWord);
		this.groupReplaceOptions.Controls.Add(this.checkReplaceMatchCase);
		this.groupReplaceOptions.Location = new System.Drawing.Point(8, 98);
		this.groupReplaceOptions.Name = "grpRegexOptions";
		this.groupReplaceOptions.Size = new System.Drawing.Size(291, 111);
		this.groupReplaceOptions.TabIndex = 2;
		this.groupReplaceOptions.TabStop = false;
		this.groupReplaceOptions.Text = "Regex Options";
		this.checkReplaceSelection.AutoSize = true;
		this.checkReplaceSelection.Location = new System.Drawing.Point(10, 19);
		this.checkReplaceSelection.Name = "chkReplaceWithPattern";
		this.checkReplaceSelection.Size = new System.Drawing.Size(128, 17);
		this.checkReplaceSelection.TabIndex = 0;
		this.checkReplaceSelection.Text = "Insert Into Expression";
		this.checkReplaceSelection.UseVisualStyleBackColor = true;
		this.checkReplaceWrapAround.AutoSize = true;
		this.checkReplaceWrapAround.Location = new System.Drawing.Point(10, 88);
		this.checkReplaceWrapAround.Name = "chkToggleIgnorePatternWhitespace";
		this.checkReplaceWrapAround.Size = new System.Drawing.Size(75, 17);
		this.checkReplaceWrapAround.TabIndex = 3;
		this.checkReplaceWrapAround.Text = "Extended";
		this.checkReplaceWrapAround.UseVisualStyleBackColor = true;
		this.checkReplaceWholeWord.AutoSize = true;
		this.checkReplaceWholeWord.Location = new System.Drawing.Point(10, 65);
		this.checkReplaceWholeWord.Name = "chkToggleSingleLineMode";
		this.checkReplaceWholeWord.Size = new System.Drawing.Size(113, 17);
		this.checkReplaceWholeWord.TabIndex = 2;
		this.checkReplaceWholeWord.Text = "Single Line Mode";
		this.checkReplaceWholeWord.UseVisualStyleBackColor = true;
		this.checkReplaceMatchCase.AutoSize = true;
		this.checkReplaceMatchCase.Location = new System.Drawing.Point(10, 42);
		this.checkReplaceMatchCase.Name = "chkToggleMultilineMode";
		this.checkReplaceMatchCase.Size = new System.Drawing.Size(82, 17);
		this.checkReplaceMatchCase.TabIndex = 1;
		this.checkReplaceMatchCase.Text = "Multi-Line";
		this.checkReplaceMatchCase.UseVisualStyleBackColor = true;
		this.labelReplaceFind.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.labelReplaceFind.Location = new System.Drawing.Point(8, 8);
		this.labelReplaceFind.Name = "lbRegexReplaceSearchText";
		this.labelReplaceFind.Size = new System.Drawing.Size(291, 13);
		this.labelReplaceFind.TabIndex = 4;
		this.labelReplaceFind.Text = "Enter text to test against the regular expression";
		this.textReplaceFind.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.textReplaceFind.Location = new System.Drawing.Point(8, 24);
		this.textReplaceFind.Name = "txtRegexReplaceSearchText";
		this.textReplaceFind.Size = new System.Drawing.Size(291, 20);
		this.textReplaceFind.TabIndex = 0;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(315, 306);
		base.Controls.Add(this.tabMain);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "RegexBuilderForm";
		base.ShowIcon = false;
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.Text = "TestRegexReplace";
		this.tabMain.ResumeLayout(false);
		this.tabPageFind.ResumeLayout(false);
		this.tabPageFind.PerformLayout();
		this.groupFindOptions.ResumeLayout(false);
		this.groupFindOptions.PerformLayout();
		this.tabPageReplace.ResumeLayout(false);
		this.tabPageReplace.PerformLayout();
		this.groupReplaceOptions.ResumeLayout(false);
		this.groupReplaceOptions.PerformLayout();
		base.ResumeLayout(false);
	}
}
