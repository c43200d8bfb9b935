using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using CyviNix.SyveVio;
using CyviNix.ExpressionEditor.Properties;

namespace CyviNix.ExpressionEditor.TextEditorControl
{
    [DefaultBindingProperty("Text")]
	[DefaultEvent("TextChanged")]
	[ToolboxItem(false)]
	public class TextEditor : UserControl
	{
		#region Fields

		private readonly TextDocument _document;
		private readonly EditorHost _control;
		private bool _autoIndent = true;
		private bool _autoInsertPairs = true;
		private bool _acceptTabs;
		private int _tabSize = 4;
		private ParenthesesHighlighting _parenthesisHighlighting;
		private bool _showScrollBars;
		private bool _showLineNumbers;
		private bool _readOnly;
		private bool _wordWrap;
		private bool _initialized;
		private int _updatingDepth;
		private Padding _textPadding = new Padding(3, 0, 0, 0);
		private FindReplaceForm _findDlg;
		private string _searchForText = string.Empty;
		private string _replaceWithText = string.Empty;
		private bool _searchMatchCase;
		private bool _searchMatchWholeWordOnly;

		#endregion
		
		#region Events

		/// <summary>
		/// Occurs before a key has been processed.
		/// </summary>
		public event PreProcessKeyEventHandler PreProcessKey;
		/// <summary>
		/// Occurs after a key has been processed.
		/// </summary>
		public event PostProcessKeyEventHandler PostProcessKey;

		/// <summary>
		/// Occurs before a mouse button is pressed.
		/// </summary>
		public event PreProcessMouseDownEventHandler PreProcessMouseDown;
		/// <summary>
		/// Occurs before mouse is moved over control.
		/// </summary>
		public event PreProcessMouseMoveEventHandler PreProcessMouseMove;
		/// <summary>
		/// Occurs before mouse button is released.
		/// </summary>
		public event PreProcessMouseUpEventHandler PreProcessMouseUp;
		/// <summary>
		/// Occurs before drag is over control.
		/// </summary>
		public event PreProcessDragOverEventHandler PreProcessDragOver;
		/// <summary>
		/// Occurs before object is dropped on control.
		/// </summary>
		public event PreProcessDragDropEventHandler PreProcessDragDrop;
		/// <summary>
		/// Occurs when dragged object is dragged into control.
		/// </summary>
		public event PreProcessDragEnterEventHandler PreProcessDragEnter;
		/// <summary>
		/// Occurs when drag action is resumed.
		/// </summary>
		public event PreProcessQueryContinueDragEventHandler PreProcessQueryContinueDrag;

		/// <summary>
		/// Occurs when context menu should be validated.
		/// </summary>
		public event ValidateContextMenuEventHandler ValidateContextMenu;
		#endregion
		
		#region Constructors and destructors

		/// <summary>
		/// Constructs a simple text editor.
		/// </summary>
		public TextEditor()
		{
			// Control style
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.Selectable | ControlStyles.ContainerControl, true);

			// Document
			_document = new TextDocument();

			// Control
			_control = new EditorHost(this);
			_control.SuspendLayout();
			_control.Dock = DockStyle.Fill;
			Controls.Add(_control);
			_control.ResumeLayout();

			// Document level events
			_document.Edited += Document_TextChanged;
		}

		/// <summary>
		/// Releases unmanaged and optionally managed resources
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_findDlg != null)
					_findDlg.Dispose();
				if (_control != null)
					_control.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Lifetime

		/// <summary>
		/// Raises the Load event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			_control.View.Caret.Refresh();
			_initialized = true;
		}

		#endregion
	
		#region Document management properties and methods

		/// <summary>
		/// Gets or sets the text associated with this control.
		/// </summary>
		[Bindable(true)]
		[Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design", typeof(UITypeEditor))]
		[EditorBrowsable(EditorBrowsableState.Always), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text
		{
			get { return _document.Text; }
			set { _document.Text = value; }
		}

		/// <summary>
		/// Occurs when the value of the <see cref="Text"/> property changes.
		/// </summary>
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public new event EventHandler TextChanged
		{
			add { base.TextChanged += value; }
			remove  { base.TextChanged -= value; }
		}
		#endregion

		#region Options properties and methods
	
		/// <summary>
		/// Gets or sets current font.
		/// </summary>
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override Font Font
		{
			get { return base.Font; }
			set 
			{ 
				base.Font = value;
				OptionsChanged();
				_control.View.RefreshLayout();
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to automatically indent text 
		/// after line break is inserted.
		/// </summary>
		[Description("Automatically indent text on new line.")]
		[Category("Editor")]
		[Browsable(true)]
		[DefaultValue(true)]
		public bool AutoIndent
		{
			get { return _autoIndent; }
			set { _autoIndent = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether to accept tab characters.
		/// </summary>
		[DefaultValue(false)]
		[Category("Editor")]
		[Browsable(true)]
		[Description("Insert tabulation when user presses TAB key")]
		public bool AcceptTabs
		{
			get { return _acceptTabs; }
			set { _acceptTabs = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating number of white-spaces per tab.
		/// </summary>
		[Category("Editor")]
		[Description("Size of tabulation")]
		[Browsable(true)]
		[DefaultValue(4)]
		public int TabSize
		{
			get { return _tabSize; }
			set 
			{ 
				_tabSize = value; 
				OptionsChanged();
			}
		}

		/// <summary>
		/// Sets matching parentheses highlighting mode.
		/// </summary>
		[Category("Editor")]
		[Browsable(true)]
		[DefaultValue(ParenthesesHighlighting.NoHighlight)]
		[Description("Matching parentheses highlighting")]
		public ParenthesesHighlighting HighlightMatchingParentheses
		{
			get { return _parenthesisHighlighting; }
			set { _parenthesisHighlighting = value; OptionsChanged();}
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether to automatically insert closing brackets and quotes.
		/// </summary>
		[Category("Editor")]
		[Browsable(true)]
		[DefaultValue(true)]
		[Description("Auto-insert closing brackets and quotes")]
		public bool AutoInsertPairs
		{
			get { return _autoInsertPairs; }
			set { _autoInsertPairs = value; }
		}
		#endregion

		#region Paint properties and methods

		internal TextDocument Document
		{
			get { return _document; }
		}
		
		/// <summary>
		/// Normal text color.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Color ForeColor
		{
			get { return _document.Highlighter.TextColor; }
			set { }
		}

		/// <summary>
		/// Normal background color.
		/// </summary>
		[Browsable(true)]
		[Category("Text Coloring")]
		public override Color BackColor
		{
			get { return _document.Highlighter.BackgroundColor; }
			set { _document.Highlighter.BackgroundColor = value; OptionsChanged(); }
		}

		private bool ShouldSerializeBackColor()
		{
			return BackColor != SystemColors.Window;
		}

		/// <summary>
		/// Resets background color.
		/// </summary>
		public override void ResetBackColor()
		{
			BackColor = SystemColors.Window;
		}

		/// <summary>
		/// Normal text color.
		/// </summary>
		[Category("Text Coloring")]
		[Description("Normal text color")]
		[Browsable(true)]
		public Color TextColor
		{
			get { return Document.Highlighter.TextColor; }
			set { Document.Highlighter.TextColor = value; OptionsChanged(); }
		}

		private bool ShouldSerializeTextColor()
		{
			return TextColor != SystemColors.WindowText;
		}

		private void ResetTextColor()
		{
			TextColor = SystemColors.WindowText;
		}

		#endregion

		#region Selection properties and methods

		/// <summary>
		/// Gets or sets the start of the currently selected text.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectionStart
		{
			get { return _control.View.Selection.Start; }
			set { SetSelection(value, _control.View.Selection.Length); } 
		}
		
		/// <summary>
		/// Gets or sets the number of characters selected in the editing. 
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectionLength
		{
			get { return _control.View.Selection.Length; }
			set { SetSelection(_control.View.Selection.Start, value); }
		}

		/// <summary>
		/// Gets or sets a currently selected text.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string SelectedText
		{
			get
			{
				return Text.Substring(SelectionStart, SelectionLength);
			}
			set
			{
				_control.View.InsertText(value);
			}
		}

		#endregion

		#region Lifetime

		/// <summary>
		/// Gets or sets default size of the control.
		/// </summary>
		protected override Size DefaultSize
		{
			get { return new Size(100, 100); }
		}

		/// <summary>
		/// Gets or sets padding for the text area. By default Left is 3, other parameters are 0.
		/// </summary>
		public Padding TextPadding
		{
			get { return _textPadding; }
			set { _textPadding = value; }
		}

		private bool ShouldSerializeTextPadding()
		{
			return _textPadding != new Padding(3, 0, 0, 0);
		}

		private void ResetTextPadding()
		{
			_textPadding = new Padding(3, 0, 0, 0);
		}

		#endregion
		
		#region State query properties and methods

		/// <summary>
		/// Gets value indicating if control is in update mode.
		/// </summary>
		[Browsable(false)]
		public bool IsUpdating
		{
			get { return _updatingDepth > 0; }
		}

		/// <summary>
		/// Gets a value indicating whether an undo operation is possible.
		/// </summary>
		[Browsable(false)]
		public bool CanUndo
		{
			get { return _document.CanUndo(); }
		}

		/// <summary>
		/// Gets a value indicating whether a redo operation is possible.
		/// </summary>
		[Browsable(false)]
		public bool CanRedo
		{
			get { return _document.CanRedo(); }
		}

		/// <summary>
		/// Gets value indicated if there is text in the Clipboard.
		/// </summary>
		[Browsable(false)]
		public bool CanPaste
		{
			get { return Clipboard.ContainsText(); }
		}

		/// <summary>
		/// Gets value indicating the number of characters in the text.
		/// </summary>
		[Browsable(false)]
		public int TextLength
		{
			get { return _document.TextLength; }
		}

		#endregion

		#region Internal access

		[Browsable(false)]
		internal EditorHost View
		{
			get { return _control; }
		}

		[Browsable(false)]
		internal EditorView Core
		{
			get { return _control.View; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether vertical and horizontal scroll bars are
		/// always visible, regarding of related text extent.
		/// </summary>
		[DefaultValue(false)]
		[Browsable(true)]
		[Description("Always show scroll bars.")]
		[Category("Editor")]
		public bool ScrollBarsAlwaysVisible
		{
			get { return _showScrollBars; }
			set { _showScrollBars = value; OptionsChanged(); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether to display associated line numbers in the gutter.
		/// </summary>
		[DefaultValue(false)]
		[Browsable(true)]
		[Category("Editor")]
		[Description("Show gutter with line numbers.")]
		public bool ShowLineNumbers
		{
			get { return _showLineNumbers; }
			set { _showLineNumbers = value; OptionsChanged(); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether in read-only mode. In Read-only mode no text can be currently.
		/// edited.
		/// </summary>
		[DefaultValue(false)]
		[Browsable(true)]
		[Category("Editor")]
		[Description("Read-only mode.")]
		public bool ReadOnly
		{
			get { return _readOnly; }
			set { _readOnly = value; OptionsChanged(); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether lines should be word-wrapped.
		/// </summary>
		[Browsable(true)]
		[Description("Indicates if lines are automatically word-wrapped.")]
		[Category("Editor")]
		[DefaultValue(false)]
		public bool WordWrap
		{
			get { return _wordWrap; }
			set { _wordWrap = value; OptionsChanged(); _control.View.RefreshLayout(); }
		}

		#endregion

		internal string LastSearchText
		{
			get { return _searchForText; }
			set { _searchForText = value; }
		}

		internal string ReplaceText
		{
			get { return _replaceWithText; }
			set { _replaceWithText = value; }
		}

		internal bool MatchCase
		{
			get { return _searchMatchCase; }
			set { _searchMatchCase = value; }
		}

		internal bool WholeWord
		{
			get { return _searchMatchWholeWordOnly; }
			set { _searchMatchWholeWordOnly = value; }
		}

		internal bool IsLoaded
		{
			get { return _initialized; }
		}
	
		#region Methods

		/// <summary>
		/// Applies pending editor options.
		/// </summary>
		protected void OptionsChanged()
		{
			_control.RefreshColors();
		}

		void Document_TextChanged(object sender, ResultItem e)
		{
			OnTextChanged(EventArgs.Empty);
		}
		
		/// <summary>
		/// Selects all text in the control.
		/// </summary>
		public void SelectAll()
		{
			_control.View.SelectAll();
		}

		/// <summary>
		/// Copies the selected text to the Clipboard.
		/// </summary>
		public void Copy()
		{
			_control.View.CopySelection();
		}

		/// <summary>
		/// Deletes selected text and and places a copy into the Clipboard.
		/// </summary>
		public void Cut()
		{
			if (ReadOnly)
				return;
			_control.View.CutSelection();
		}

		/// <summary>
		/// Inserts text from Clipboard.
		/// </summary>
		public void Paste()
		{
			_control.View.PasteText();
		}

		/// <summary>
		/// Deletes selected text.
		/// </summary>
		public void Delete()
		{
			if (ReadOnly)
				return;
			if(SelectionLength>0)
				_control.View.DeleteForward();
		}

		/// <summary>
		/// Clears undo buffer
		/// </summary>
		public void ClearUndo()
		{
			_document.UndoHistory.Clear();
		}

		/// <summary>
		/// Performs undo.
		/// </summary>
		public void Undo()
		{
			BeginUpdate();
			_document.Undo();
			EndUpdate();
		}

		/// <summary>
		/// Performs redo.
		/// </summary>
		public void Redo()
		{
			BeginUpdate();
			_document.Redo();
			EndUpdate();
		}

		/// <summary>
		/// Sets selection.
		/// </summary>
		/// <param name="selectionStart">Start of selection</param>
		/// <param name="selectionLength">Length of selection.</param>
		public void SetSelection(int selectionStart, int selectionLength)
		{
			if (selectionStart < 0)
				throw new ArgumentOutOfRangeException();

			this._control.View.Selection = new TextSegment(selectionStart, selectionLength);
			_control.View.Caret.Index = selectionStart + selectionLength;
			_control.View.Invalidate();
		}

		/// <summary>
		/// Suspends updating of the control (this applies to Text and Selection properties).
		/// </summary>
		public virtual void BeginUpdate()
		{
			_updatingDepth++;
		}
		
		/// <summary>
		/// Resumes updating of the control.
		/// </summary>
		public virtual void EndUpdate()
		{
			_updatingDepth = Math.Max(0, _updatingDepth - 1);
		}

		/// <summary>
		/// Returns index of the first character of the current line.
		/// </summary>
		public int GetFirstCharIndexOfCurrentLine()
		{
			int line = _control.View.GetPosition(_control.View.Selection.Start).Line;
			return _control.View.Lines[line].Offset;
		}

		/// <summary>
		/// Gets character at given char position.
		/// </summary>
		public char GetCharAt(int index)
		{
			if (index >= 0 && index < _document.TextLength)
				return Text[index];
			return (char)0;
		}

		/// <summary>
		/// Overridden.
		/// Adds custom Help command to the context menu.
		/// </summary>
		/// <param name="m"></param>
		protected override void WndProc(ref Message m)
		{
			const int WmContextMenu = 0x7B;
			if (m.Msg == WmContextMenu)
			{
				short x = (short)(m.LParam.ToInt64() & 0xFFFFL);
				short y = (short)((m.LParam.ToInt64() & 0xFFFF0000L) >> 16);

				Point point = new Point(x, y);
				if (x == -1 && y == -1)
					point = _control.View.Caret.CaretPoint;
				else
					point = PointToClient(point);

				if (ContextMenuStrip != null && ContextMenuStrip.Items.Count > 0) 
				{
					ToolStripMenuItem helpMI = new ToolStripMenuItem(Resources.HelpMenuItem);
					helpMI.Enabled = false;
					helpMI.Font = new Font(ContextMenuStrip.Font, FontStyle.Bold);
					ContextMenuStrip.Items.Insert(0, helpMI);
					ContextMenuStrip.Items.Insert(1, new ToolStripSeparator());
					ContextMenuStrip.Show(this, point);
					return;
				}
				if (ContextMenu != null && ContextMenu.MenuItems.Count > 0)
				{
					MenuItem helpMI = new MenuItem(Resources.HelpMenuItem);
					helpMI.Enabled = false;
					ContextMenu.MenuItems.Add(Resources.SeparatorLabel);
					ContextMenu.MenuItems.Add(helpMI);
					ContextMenu.Show(this, point);
					return;
				}
				ICustomContextMenu menu = CreateContextMenu();
				if (menu != null && menu.ItemCount > 0)
				{
					OnValidateContextMenu(menu);
					menu.Show(this, point);
					return;
				}
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// Creates a context menu.
		/// </summary>
		protected internal virtual ICustomContextMenu CreateContextMenu()
		{
			ICustomContextMenu ctxMenu = ControlFactory.GetCustomContextMenu();
			ICustomMenuItem menuItem = ctxMenu.AddItem(GetLocalizedString("TextMenuUndo", "&Undo"), UndoMenuItem_Click, false, CanUndo, Resources.ResourceBitmap28, null);
			menuItem.ShortcutKeyDisplayString = "Ctrl+Z";

			// "Redo" menu item
			if (CanRedo)
			{
				menuItem = ctxMenu.AddItem(GetLocalizedString("TextMenuRedo", "&Redo"), RedoMenuItem_Click, false, true, Resources.ResourceBitmap18, null);
				menuItem.ShortcutKeyDisplayString = "Ctrl+Y";
			}

			// Separator
			ctxMenu.AddSeparator();

			// "Cut" menu item
			menuItem = ctxMenu.AddItem(GetLocalizedString("TextMenuCut", "Cu&t"), CutMenuItem_Click, false, !(SelectionLength == 0 || ReadOnly), Resources.ResourceBitmap05, null);
			menuItem.ShortcutKeyDisplayString = "Ctrl+X";

			// "Copy" menu item
			menuItem = ctxMenu.AddItem(GetLocalizedString("TextMenuCopy", "&Copy"), CopyMenuItem_Click, false, SelectionLength != 0, Resources.ResourceBitmap04, null);
			menuItem.ShortcutKeyDisplayString = "Ctrl+C";

			// "Paste" menu item
			menuItem = ctxMenu.AddItem(GetLocalizedString("TextMenuPaste", "&Paste"), PasteMenuItem_Click, false, !(!CanPaste || ReadOnly), Resources.ResourceBitmap15, null);
			menuItem.ShortcutKeyDisplayString = "Ctrl+V";

			// "Delete" menu item
			menuItem = ctxMenu.AddItem(GetLocalizedString("TextMenuDelete", "Delete"), DeleteMenuItem_Click, false, !(SelectionLength == 0 || ReadOnly), Resources.ResourceBitmap07, null);
			menuItem.ShortcutKeyDisplayString = "Del";

			// Separator
			ctxMenu.AddSeparator();

			// "Select All" menu item
			ctxMenu.AddItem(GetLocalizedString("TextMenuSelectAll","Select All"), SelectAllMenuItem_Click); 

			// Separator
			ctxMenu.AddSeparator();

			// "Find..." menu item
			menuItem = ctxMenu.AddItem(GetLocalizedString("TextMenuFind", "&Find..."), FindMenuItem_Click, false, true, Resources.ResourceBitmap12, null);
			menuItem.ShortcutKeyDisplayString = "Ctrl+F";

			// "Replace..." menu item
			menuItem = ctxMenu.AddItem(GetLocalizedString("TextMenuReplace", "R&eplace..."), FindAndReplaceMenuItem_Click, false, !ReadOnly, Resources.ResourceBitmap12, null);
			menuItem.ShortcutKeyDisplayString = "Ctrl+H";

			// Separator
			ctxMenu.AddSeparator();

			ICustomSubMenu formatMI = ctxMenu.AddSubMenu(GetLocalizedString("TextMenuFormat", "Format"));

			// "Make Uppercase" menu item
			menuItem = formatMI.AddItem(GetLocalizedString("TextMenuMakeUppercase","Make &Uppercase"), MakeUppercaseMenuItem_Click, false, !(SelectionLength == 0 || ReadOnly), null, null);
			menuItem.ShortcutKeyDisplayString = "Alt+Shift+U";

			// "Make Lowercase" menu item
			menuItem = formatMI.AddItem(GetLocalizedString("TextMenuMakeLowercase", "Make &Lowercase"), MakeLowercaseMenuItem_Click, false, !(SelectionLength == 0 || ReadOnly), null, null);
			menuItem.ShortcutKeyDisplayString = "Alt+Shift+L";

			return ctxMenu;
		}

		/// <summary>
		/// Event for validation of context menu standard items.
		/// </summary>
		/// <param name="menu">Pointer to context menu instance.</param>
		protected void OnValidateContextMenu(ICustomContextMenu menu)
		{
			if (ValidateContextMenu != null)
				ValidateContextMenu(this, menu);
		}

		#endregion

		#region Context menu event handlers

		private void UndoMenuItem_Click(object sender, EventArgs e)
		{
			Undo();
		}
		private void RedoMenuItem_Click(object sender, EventArgs e)
		{
			Redo();
		}

		private void CutMenuItem_Click(object sender, EventArgs e)
		{
			Cut();
		}

		private void CopyMenuItem_Click(object sender, EventArgs e)
		{
			Copy();
		}

		private void PasteMenuItem_Click(object sender, EventArgs e)
		{
			Paste();
		}

		private void DeleteMenuItem_Click(object sender, EventArgs e)
		{
			Delete();
		}

		private void SelectAllMenuItem_Click(object sender, EventArgs e)
		{
			SelectAll();
		}

		private void MakeUppercaseMenuItem_Click(object sender, EventArgs e)
		{
			MakeUppercase();
		}

		private void MakeLowercaseMenuItem_Click(object sender, EventArgs e)
		{
			MakeLowercase();
		}

		private void FindMenuItem_Click(object sender, EventArgs e)
		{
			ShowFindAndReplaceDialog(SortDirection.Find);
		}

		private void FindAndReplaceMenuItem_Click(object sender, EventArgs e)
		{
			ShowFindAndReplaceDialog(SortDirection.Replace);
		}
		#endregion

		/// <summary>
		/// Suggests user keywords for autocompletion.
		/// Keywords are seached for in word wrapping literal. Word wrapping literal can be any symbol except
		/// letters and digits. To remove literal from autocompletion list enumerate it among other literals.
		/// </summary>
		protected void SetSimpleKeywordsDictionary(Dictionary<string, object> keywords)
		{
			_document.Keywords = keywords;
		}
	
		/// <summary>
		/// Suggests user advanced keywords for autocompletion list.
		/// </summary>
		/// <param name="advKeywords">Advanced keywords.</param>
		protected void SetAdvancedKeywordsDictionary(Dictionary<string, AdvancedKeywordInfo> advKeywords)
		{
			_document.AdvancedKeywords = advKeywords;
		}

		/// <summary>
		/// Makes selected text lowercase.
		/// </summary>
		public void MakeLowercase()
		{
			_control.View.ToLowerSelection();
		}

		/// <summary>
		/// Makes selected text uppercase.
		/// </summary>
		public void MakeUppercase()
		{
			_control.View.ToUpperSelection();
		}

		#region Search/replace

		internal int FindNextMatch(bool firstSearch, bool searchBackward)
		{
			if (firstSearch)
			{
				TextSegment selection = Core.Selection;
				if (selection.IsEmpty())
				{
					int start = TextHelper.FindLineWordStart(Document, selection.Start);
					int end = TextHelper.FindLineWordEnd(Document, selection.Start);
					if (start != end)
					{
						_searchForText = Text.Substring(start, end - start);
						SetSelection(start, end - start);
					}
				}
				else
				{
					if (Document.GetPosition(selection.Start).Line == Document.GetPosition(selection.Last).Line)
						_searchForText = Text.Substring(SelectionStart,SelectionLength);
				}
			}
				
			if (!String.IsNullOrEmpty(_searchForText))
			{
				int found = IndexOfString(Text, Core.Caret.Index, _searchForText, MatchCase,
				                          WholeWord, searchBackward);
				if (found != -1)
				{
					SetSelection(found, _searchForText.Length);
					_control.View.ScrollCaretIntoView();
				}
				return found;
			}

			return -1;
		}

		private int IndexOfString(string where, int iStartFrom, string what, bool bMatchCase, bool bWholeWordOnly, bool searchBackward)
		{
			int res = -1;
			StringComparison method = bMatchCase ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
			int origin = iStartFrom;
			if (searchBackward)
				iStartFrom--;

			while (iStartFrom >= 0 && iStartFrom < where.Length)
			{
				bool found = String.Compare(where, iStartFrom, what, 0, what.Length, method) == 0;
				if (found) 
					res = iStartFrom;
				
				if (found && bWholeWordOnly)
				{
					int start = TextHelper.FindWordStartInText(where, iStartFrom);
					int end = TextHelper.FindWordEndInText(where, iStartFrom);

					if (start != iStartFrom || end != iStartFrom + what.Length)
                    {
						found = false;
                        res = -1;
                    }
				}

				if (found && searchBackward && iStartFrom + what.Length == origin)
				{
					iStartFrom--;
					res = -1;
					continue;
				}

				if (found)
					return res;

				if (searchBackward)
				{
					iStartFrom--;
					continue;
				}

				iStartFrom++;
			}
			
			return res;
		}

		/// <summary>
		/// Shows Find dialog.
		/// </summary>
		public void ShowFindDialog()
		{
			ShowFindAndReplaceDialog(SortDirection.Find);
		}

		/// <summary>
		/// Shows Find and Replace dialog.
		/// </summary>
		public void ShowFindAndReplaceDialog()
		{
			ShowFindAndReplaceDialog(SortDirection.Replace);
		}

		private void ShowFindAndReplaceDialog(SortDirection focusedTab)
		{
			TextSegment selection = Core.Selection;
			bool multiLine = false;

			if (selection.IsEmpty())
			{
				int start = TextHelper.FindLineWordStart(Document, selection.Start);
				int end = TextHelper.FindLineWordEnd(Document, selection.Start);

				if (start != end)
					_searchForText = Text.Substring(start, end - start);
			}
			else 
			{
				if (Document.GetPosition(selection.Start).Line == Document.GetPosition(selection.Last).Line)
					_searchForText = Text.Substring(SelectionStart,SelectionLength);
				else
					multiLine = true;
			}
			
			if (_findDlg != null)
				_findDlg.Dispose();

			_findDlg = new FindReplaceForm(this)
			{
				ActiveTab = focusedTab,
				FindText = LastSearchText,
				ReplaceText = ReplaceText,
				MatchCase = MatchCase,
				WholeWord = WholeWord
			};
			_findDlg.ReplaceSelection = multiLine;
			_findDlg.Show(this);
			_findDlg.Focus();
		}

		internal void ReplaceNextMatch(bool inSelection, bool searchBackward)
		{
			TextSegment selection = Core.Selection;

			if (inSelection)
			{
				int found = IndexOfString(SelectedText, searchBackward ? selection.Length - 1 : 0, _searchForText, MatchCase,
					WholeWord, searchBackward);
				if (found == -1)
					return;
				SetSelection(selection.Start + found, _searchForText.Length);
				_control.View.ScrollCaretIntoView();
				_findDlg.ReplaceSelection = false;
				return;
			}

			if (selection.IsEmpty())
			{
				int found = IndexOfString(Text, Core.Caret.Index, _searchForText, MatchCase,
					WholeWord, searchBackward);
				if (found == -1)
					return;
				SetSelection(found, _searchForText.Length);
				_control.View.ScrollCaretIntoView();
				return;
			}
			
			if (string.Compare(SelectedText, _searchForText, !MatchCase) == 0)
			{
				int init = SelectionStart;

				Document.Replace(init, _searchForText.Length, ReplaceText);

				int found = IndexOfString(Text, init, _searchForText, MatchCase, WholeWord, searchBackward);
				if (found != -1)
					SetSelection(found, _searchForText.Length);
				else
					SetSelection(init, ReplaceText.Length);

				_control.View.ScrollCaretIntoView();
			}
			else 
			{
				int found = IndexOfString(Text, SelectionStart, _searchForText, MatchCase,
					WholeWord, searchBackward);
				if (found != -1)
				{
					SetSelection(found, _searchForText.Length);
					_control.View.ScrollCaretIntoView();
				}
			}
		}

		internal void ReplaceAllMatches(bool doSearchSelectionOnly)
		{
			TextSegment selection = Core.Selection;
			int selLength = selection.Length;
			int searchFrom = doSearchSelectionOnly ? selection.Start : 0;
			int searchLength = doSearchSelectionOnly ? selection.Length : TextLength;

			Document.UndoHistory.BeginGroup();
			try 
			{
				int i = searchFrom + searchLength - _searchForText.Length;
				while (i >= searchFrom)
				{
					int start = IndexOfString(Text, i, _searchForText, MatchCase, WholeWord, true);
					if (start != -1 && start >= searchFrom)
					{
						Document.Replace(start, _searchForText.Length, ReplaceText);
						if (doSearchSelectionOnly)
							selLength -= _searchForText.Length - ReplaceText.Length;
					}
					i = start - 1;
				}
			}
			finally 
			{
				Document.UndoHistory.EndGroup();
			}

			if (doSearchSelectionOnly)
				SetSelection(searchFrom, selLength);
		}
		#endregion
		
		/// <summary>
		/// Gets localized string.
		/// </summary>
		/// <param name="id">Unique string ID.</param>
		/// <param name="defaultText">Default text value.</param>
		/// <returns></returns>
		protected internal virtual string GetLocalizedString(string id, string defaultText)
		{
			return defaultText;
		}
		
		/// <summary>
		/// Localizes form controls.
		/// </summary>
		/// <param name="form"></param>
		protected internal virtual void LocalizeForm(Form form)
		{

		}
		#region Overridable event-raising methods

		/// <summary>
		/// Raises the <see cref="PreProcessKey"/> event.
		/// </summary>
		/// <param name="keyData">The key being processed.</param>
		/// <param name="handled">True if the event is handled.</param>
		protected internal virtual void OnPreProcessKey(Keys keyData, ref bool handled)
		{
			if (PreProcessKey != null)
				PreProcessKey(this, keyData, ref handled);
		}

		/// <summary>
		/// Raises the <see cref="PostProcessKey"/> event.
		/// </summary>
		/// <param name="keyData">The key being processed.</param>
		protected internal virtual void OnPostProcessKey(Keys keyData)
		{
			if (PostProcessKey != null)
				PostProcessKey(this, keyData);
		}

		/// <summary>
		/// Raises the <see cref="PreProcessMouseDown"/> event.
		/// </summary>
		/// <param name="eventArgs">A MouseEventArgs that contains the event data.</param>
		/// <param name="handled">True if the event is handled.</param>
		protected internal virtual void OnPreProcessMouseDown(MouseEventArgs eventArgs, ref bool handled)
		{
			if (PreProcessMouseDown != null)
				PreProcessMouseDown(this, eventArgs, ref handled);
		}
		/// <summary>
		/// Raises the <see cref="PreProcessMouseMove"/> event.
		/// </summary>
		/// <param name="eventArgs">A MouseEventArgs that contains the event data.</param>
		/// <param name="handled">True if the event is handled.</param>
		protected internal virtual void OnPreProcessMouseMove(MouseEventArgs eventArgs, ref bool handled)
		{
			if (PreProcessMouseMove != null)
				PreProcessMouseMove(this, eventArgs, ref handled);
		}
		/// <summary>
		/// Raises the <see cref="PreProcessMouseUp"/> event.
		/// </summary>
		/// <param name="eventArgs">A MouseEventArgs that contains the event data.</param>
		/// <param name="handled">True if the event is handled.</param>
		protected internal virtual void OnPreProcessMouseUp(MouseEventArgs eventArgs, ref bool handled)
		{
			if (PreProcessMouseUp != null)
				PreProcessMouseUp(this, eventArgs, ref handled);
		}

		/// <summary>
		/// Raises the <see cref="PreProcessDragOver"/> event.
		/// </summary>
		/// <param name="eventArgs">A DragEventArgs that contains the event data.</param>
		/// <param name="handled">True if the event is handled.</param>
		protected internal virtual void OnPreProcessDragOver(DragEventArgs eventArgs, ref bool handled)
		{
			if (PreProcessDragOver != null)
				PreProcessDragOver(this, eventArgs, ref handled);
		}

		/// <summary>
		/// Raises the <see cref="PreProcessDragDrop"/> event.
		/// </summary>
		/// <param name="eventArgs">A DragEventArgs that contains the event data.</param>
		/// <param name="handled">True if the event is handled.</param>
		protected internal virtual void OnPreProcessDragDrop(DragEventArgs eventArgs, ref bool handled)
		{
			if (PreProcessDragDrop != null)
				PreProcessDragDrop(this, eventArgs, ref handled);
		}

		/// <summary>
		/// Raises the <see cref="PreProcessDragEnter"/> event.
		/// </summary>
		/// <param name="eventArgs">A DragEventArgs that contains the event data.</param>
		/// <param name="handled">True if the event is handled.</param>
		protected internal virtual void OnPreProcessDragEnter(DragEventArgs eventArgs, ref bool handled)
		{
			if (PreProcessDragEnter != null)
				PreProcessDragEnter(this, eventArgs, ref handled);
		}

		/// <summary>
		/// Raises the <see cref="PreProcessQueryContinueDrag"/> event.
		/// </summary>
		/// <param name="eventArgs">A QueryContinueDragEventArgs that contains the event data.</param>
		/// <param name="handled">True if the event is handled.</param>
		protected internal virtual void OnPreProcessQueryContinueDrag(QueryContinueDragEventArgs eventArgs, ref bool handled)
		{
			if (PreProcessQueryContinueDrag != null)
				PreProcessQueryContinueDrag(this, eventArgs, ref handled);
		}

		#endregion

		#region Public access to mouse event processing

		/// <summary>
		/// Gets mouse pointer position (in the client area) associated with given position index.
		/// </summary>
		/// <param name="charOffset">0-based index of char to find position for.</param>
		/// <returns>Position of the point that is a top of the given char. Text scrolling taken into account.</returns>
		public Point GetCharPos(int charOffset)
		{
			if (charOffset >= 0 && charOffset <= _document.TextLength)
				return PointToClient(Core.PointToScreen(Core.GetPointForOffset(charOffset)));
			return Point.Empty;
		}

		/// <summary>
		/// Returns position index of character, that is located at the point specified.
		/// </summary>
		/// <param name="point">Point to search character in, in screen coordinates.</param>
		/// <returns>Zero-based index of character, that is located at the given point.</returns>
		public int GetOffsetFromPoint(Point point)
		{
			return Core.GetOffsetAtPoint(Core.PointToClient(point));
		}
		#endregion
	}
}
