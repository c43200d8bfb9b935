/*
 * A Windows Forms user control that wraps a text-editing canvas so it can be used like a
 * multi-line text box, with designer-visible options, clipboard and undo commands, a context menu,
 * and find/replace. The text, undo log, colors and keyword dictionaries live in an Editor2
 * instance, while an EditorScrollHost holds the gutter and the canvas (TextArea), whose selection
 * interval and cursor this class reads and writes directly. Option setters call OptionsChanged so
 * the host recomputes the canvas size. Text changes raised by Editor2 are re-raised as this
 * control's TextChanged. Find, replace and replace-all keep their search settings in fields on
 * this control, seed a FindReplaceController from them, and scan the full Text string through
 * FindFrom.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CyviNix.ExpressionEditor.Properties;
using CyviNix.SyveVio;
using System.Security.Permissions;
using System.Drawing.Design;

namespace CyviNix.ExpressionEditor.TextEditorControl
{
	/// <summary>
	/// Hidden from the toolbox; the designer binds and double-click-wires to Text and TextChanged,
	/// which are both routed through the Editor2 instance below.
	/// </summary>
	[ToolboxItem(false), DefaultEvent("TextChanged"), DefaultBindingProperty("Text")]
	public class TextEditor : UserControl
	{
		/// <summary>
		/// Owns the text, undo log, color settings and keyword dictionaries; created once in the
		/// constructor and never replaced, so every property that forwards to it stays valid for
		/// the control's lifetime.
		/// </summary>
		private readonly Editor2 doc;
		/// <summary>
		/// Docked host that owns the gutter and the canvas returned by TextArea; View and TextArea
		/// both resolve through this field.
		/// </summary>
		private readonly EditorScrollHost verticalScrollControl;

		private bool autoIndent = true;
		private bool acceptTabs = false;
		private int tabSize = 4;
		private ParenthesesHighlighting tParenthesesHighlighting;

		private bool alwaysScrollBars = false;
		private bool showLineNumbers = false;
		private bool readOnly = false;
		private bool word_wrap = false;
		/// <summary>
		/// Nesting counter for BeginUpdate/EndUpdate; IsUpdating is true while it is above zero.
		/// </summary>
		private int _update;
		private bool isLoaded;
		private string find_text = string.Empty;
		private string replace_text = string.Empty;
		private bool find_match_case = false;
		private bool find_whole_words_only = false;
		private bool insert_close_paired = true;
		/// <summary>
		/// The default (3, 0, 0, 0) is repeated in ShouldSerializeTextPadding and ResetTextPadding,
		/// so all three must change together or the designer will serialize or reset to the wrong
		/// value.
		/// </summary>
		private Padding m_TextPadding = new Padding(3, 0, 0, 0);

		/// <summary>
		/// The pre-process events pass a ref handled flag so subscribers can mark the input as
		/// consumed; the post-process key event has no such flag.
		/// </summary>
		public event PreProcessKeyEventHandler PreProcessKey;
		public event PostProcessKeyEventHandler PostProcessKey;
		public event PreProcessMouseDownEventHandler PreProcessMouseDown;
		public event PreProcessMouseMoveEventHandler PreProcessMouseMove;
		public event PreProcessMouseUpEventHandler PreProcessMouseUp;
		public event PreProcessDragOverEventHandler PreProcessDragOver;
		public event PreProcessDragDropEventHandler PreProcessDragDrop;
		public event PreProcessDragEnterEventHandler PreProcessDragEnter;
		public event PreProcessQueryContinueDragEventHandler PreProcessQueryContinueDrag;

		/// <summary>
		/// Raised with the menu built by CreateContextMenu just before it is shown, so subscribers
		/// can add, remove or disable items.
		/// </summary>
		public event ValidateContextMenuEventHandler ValidateContextMenu;

		public TextEditor()
			: base()
		{
			// ContainerControl lets the control host the scroll host as a child, and Selectable
			// lets it take focus.
			SetStyle(ControlStyles.ContainerControl | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);

			// The document must exist before the scroll host is built, because the host and its
			// canvas are constructed with a reference to this control and may read Core during
			// construction.
			doc = new Editor2();

			verticalScrollControl = new EditorScrollHost(this);
			verticalScrollControl.SuspendLayout();
			verticalScrollControl.Dock = DockStyle.Fill;
			Controls.Add(verticalScrollControl);
			verticalScrollControl.ResumeLayout();

			// Bridges document edits to the control-level TextChanged event through
			// OnInternalTextChanged.
			doc.TextChanged += new ChangedEventHandler(this.OnInternalTextChanged);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// A new delegate instance removes the earlier subscription because delegates
				// compare equal by target and method.
				doc.TextChanged -= new ChangedEventHandler(this.OnInternalTextChanged);
				if (find_form != null)
					find_form.Dispose();

				if (verticalScrollControl != null)
					verticalScrollControl.Dispose();
			}

			base.Dispose(disposing);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The cursor is initialized only after the base load has run; Initialized reports this
			// flag so other code can tell whether that step has happened.
			TextArea._cursor.Initialize();
			this.isLoaded = true;
		}

		[Browsable(true)]
		[Bindable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design", typeof(UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text
		{
			get
			{
				// The text is stored in the document, not in the base Control.Text, so base.Text
				// stays out of step with what the editor shows.
				return doc.InternalText;
			}
			set
			{
				doc.InternalText = value;
			}
		}

		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public new event EventHandler TextChanged
		{
			// Redeclared only to make the event visible in the designer; subscriptions still go to
			// the base event, which OnInternalTextChanged raises.
			add { base.TextChanged += value; }
			remove { base.TextChanged -= value; }
		}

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
				// Layout is refreshed before the font metrics are invalidated; glyph sizes are
				// recomputed from the new font afterward.
				TextArea.InvalidateFontMetrics();
			}
		}

		[Browsable(true)]
		[Category("Editor")]
		[Description("Automatically indent text on new line.")]
		[DefaultValue(true)]
		public bool AutoIndent
		{
			get { return autoIndent; }
			set { autoIndent = value; }
		}

		[Browsable(true)]
		[Category("Editor")]
		[Description("Insert tabulation when user presses TAB key")]
		[DefaultValue(false)]
		public bool AcceptTabs
		{
			get { return acceptTabs; }
			set { acceptTabs = value; }
		}

		[Browsable(true)]
		[Category("Editor")]
		[Description("Size of tabulation")]
		[DefaultValue(4)]
		public int TabSize
		{
			get { return tabSize; }
			set 
			{ 
				tabSize = value;
				OptionsChanged();
			}
		}

		[Browsable(true)]
		[Category("Editor")]
		[Description("Matching parentheses highlighting")]
		[DefaultValue(ParenthesesHighlighting.NoHighlight)]
		public ParenthesesHighlighting HighlightMatchingParentheses
		{
			get { return tParenthesesHighlighting; }
			set
			{
				tParenthesesHighlighting = value;
				OptionsChanged();
			}
		}

		[Browsable(true)]
		[Category("Editor")]
		[Description("Auto-insert closing brackets and quotes")]
		[DefaultValue(true)]
		public bool AutoInsertPairs
		{
			get { return insert_close_paired; }
			set { insert_close_paired = value; }
		}


		internal Editor2 Core { get { return doc; } }

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public override Color ForeColor
		{
			// The getter reports the document's text color, but the setter discards the value;
			// TextColor is the property that writes that color.
			get { return doc.ColorStrategy.Color; }
			set { }
		}

		[Browsable(true)]
		[Category("Coloring")]
		public override Color BackColor
		{
			get { return doc.ColorStrategy.BackColor; }
			set 
			{
				doc.ColorStrategy.BackColor = value;
				OptionsChanged();
			}
		}

		/// <summary>
		/// ShouldSerializeX and ResetX follow the Windows Forms designer naming convention: the
		/// first decides whether the value is written to designer code, the second backs the Reset
		/// command, so each pair must agree on the default.
		/// </summary>
		private bool ShouldSerializeBackColor() { return BackColor != SystemColors.Window; }
		public override void ResetBackColor() { BackColor = SystemColors.Window; }

		[Browsable(true)]
		[Category("Coloring")]
		[Description("Normal text color")]
		public Color TextColor
		{
			get { return Core.ColorStrategy.Color; }
			set 
			{
				Core.ColorStrategy.Color = value;
				OptionsChanged();
			}
		}

		private bool ShouldSerializeTextColor() { return TextColor != SystemColors.WindowText; }
		private void ResetTextColor() { TextColor = SystemColors.WindowText; }

		[Browsable(true)]
		[Category("Coloring")]
		[Description("Gutter (line numbers area) text color")]
		public Color GutterForeColor
		{
			get { return verticalScrollControl.Gutter.ForeColor; }
			set 
			{ 
				verticalScrollControl.Gutter.ForeColor = value; 
				OptionsChanged();
			}
		}
		/// <summary>
		/// The gutter colors are read and written directly on the host's gutter, so they persist
		/// across OptionsChanged calls without being stored on this control.
		/// </summary>
		private bool ShouldSerializeGutterForeColor() { return verticalScrollControl.Gutter.ForeColor != Color.Black; }
		private void ResetGutterForeColor() { verticalScrollControl.Gutter.ForeColor = Color.Black; }

		[Browsable(true)]
		[Category("Coloring")]
		[Description("Gutter (line numbers area) background color")]
		public Color GutterBackColor
		{
			get { return verticalScrollControl.Gutter.BackColor; }
			set 
			{ 
				verticalScrollControl.Gutter.BackColor = value;
				OptionsChanged();
			}
		}
		private bool ShouldSerializeGutterBackColor() { return verticalScrollControl.Gutter.BackColor != Color.LightGray; }
		private void ResetGutterBackColor() { verticalScrollControl.Gutter.BackColor = Color.LightGray; }

		[Browsable(true)]
		[Category("Coloring")]
		[Description("Gutter (line numbers area) separator line color")]
		public Color GutterSeparatorColor
		{
			get { return verticalScrollControl.Gutter._separatorColor; }
			set 
			{ 
				verticalScrollControl.Gutter._separatorColor = value;
				OptionsChanged();
			}
		}
		private bool ShouldSerializeGutterSeparatorColor() { return verticalScrollControl.Gutter._separatorColor != Color.LightGray; }
		private void ResetGutterSeparatorColor() { verticalScrollControl.Gutter._separatorColor = Color.LightGray; }
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectionStart
		{
			get { return TextArea._selection_interval.Offset; }
			// Changing the start keeps the current length, for example start 5, length 3 set to
			// start 10 gives the span 10 to 13.
			set { this.SetSelection(value, TextArea._selection_interval.Length); }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectionLength
		{
			get { return TextArea._selection_interval.Length; }
			set { this.SetSelection(TextArea._selection_interval.Offset, value); }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string SelectedText
		{
			// Cut from Text using the canvas selection; it relies on the selection lying inside
			// the current text.
			get { return this.Text.Substring(this.SelectionStart, this.SelectionLength); }
			// Setting inserts through the canvas, so the value replaces the selection or goes in
			// at the cursor according to InsertText.
			set { TextArea.InsertText(value); }
		}

		protected override System.Drawing.Size DefaultSize
		{
			get { return new System.Drawing.Size(100, 100); }
		}

		public Padding TextPadding
		{
			get { return this.m_TextPadding; }
			set { this.m_TextPadding = value; }
		}

		private bool ShouldSerializeTextPadding() { return this.m_TextPadding != new Padding(3, 0, 0, 0); }
		private void ResetTextPadding() { this.m_TextPadding = new Padding(3, 0, 0, 0); }

		[Browsable(false)]
		public bool IsUpdating
		{
			// Nested BeginUpdate calls keep this true until a matching number of EndUpdate calls
			// bring the counter back to zero.
			get { return _update > 0; }
		}

		[Browsable(false)]
		public bool CanUndo
		{
			get { return doc.CanUndo(); }
		}

		[Browsable(false)]
		public bool CanRedo
		{
			get { return doc.CanRedo(); }
		}

		[Browsable(false)]
		public bool CanPaste
		{
			// Reflects the current clipboard contents, so it can change between two reads without
			// any edit to this control.
			get { return Clipboard.ContainsText(); }
		}

		[Browsable(false)]
		public int TextLength
		{
			get { return doc.TextLength; }
		}

		[Browsable(false)]
		internal EditorScrollHost View
		{
			get { return verticalScrollControl; }
		}

		[Browsable(false)]
		internal Document TextArea
		{
			// The canvas is owned by the scroll host, and its selection interval and cursor fields
			// are read and written directly throughout this class.
			get { return verticalScrollControl.canvas; }
		}

		[Browsable(true)]
		[Category("Editor")]
		[Description("Always show scroll bars.")]
		[DefaultValue(false)]
		public bool ScrollBarsAlwaysVisible
		{
			get { return alwaysScrollBars; }
			set 
			{
				this.alwaysScrollBars = value;
				OptionsChanged();
			}
		}

		[Browsable(true)]
		[Category("Editor")]
		[Description("Show gutter with line numbers.")]
		[DefaultValue(false)]
		public bool ShowLineNumbers
		{
			get { return showLineNumbers; }
			set 
			{ 
				this.showLineNumbers = value;
				OptionsChanged();
			}
		}

		[Browsable(true)]
		[Category("Editor")]
		[Description("Read-only mode.")]
		[DefaultValue(false)]
		public bool ReadOnly
		{
			get { return readOnly; }
			set 
			{
				this.readOnly = value;
				OptionsChanged();
			}
		}

		[Browsable(true)]
		[Category("Editor")]
		[Description("Indicates if lines are automatically word-wrapped.")]
		[DefaultValue(false)]
		public bool WordWrap
		{
			get { return word_wrap; }
			set 
			{
				this.word_wrap = value;
				OptionsChanged();
				// Wrapping changes line layout, so the font metrics are invalidated as well as the
				// canvas size being updated.
				TextArea.InvalidateFontMetrics();
			}
		}

		internal string FindText
		{
			get { return find_text; }
			set { find_text = value; }
		}

		internal string ReplaceText
		{
			get { return replace_text; }
			set { replace_text = value; }
		}

		internal bool MatchCase
		{
			get { return find_match_case; }
			set { find_match_case = value; }
		}

		internal bool WholeWord
		{
			get { return find_whole_words_only; }
			set { find_whole_words_only = value; }
		}

		internal bool Initialized
		{
			get { return isLoaded; }
		}


		protected void OptionsChanged()
		{
			// Each option setter calls this so the scroll host re-measures the canvas for the new
			// gutter, wrapping, font or colors.
			verticalScrollControl.UpdateCanvasSize();
		}

		private void OnInternalTextChanged(object sender, SearchHit e)
		{
			// The SearchHit argument from the document is dropped; subscribers to TextChanged
			// receive EventArgs.Empty.
			this.OnTextChanged(EventArgs.Empty);
		}

		public void SelectAll()
		{
			TextArea.SelectAll();
		}

		public void Copy()
		{
			// Unlike Cut and Delete, Copy does not check ReadOnly, because it does not modify the
			// text.
			TextArea.CopyCurrentWordToClipboard();
		}

		public void Cut()
		{
			if (this.ReadOnly)
				return;

			TextArea.CutCurrentWordToClipboard();
		}

		public void Paste()
		{
			TextArea.PasteClipboard();
		}

		public void Delete()
		{
			if (this.ReadOnly)
				return;

			// With an empty selection, Delete does nothing; it does not remove the character at
			// the cursor.
			if (this.SelectionLength > 0)
				TextArea.DeleteCurrentWord();
		}

		public void ClearUndo()
		{
			doc.UndoLog.Clear();
		}

		public void Undo()
		{
			// The document's undo runs inside a BeginUpdate/EndUpdate pair, so IsUpdating is true
			// while it runs.
			this.BeginUpdate();
			doc.Undo();
			this.EndUpdate();
		}

		public void Redo()
		{
			this.BeginUpdate();
			doc.Redo();
			this.EndUpdate();
		}

		public void SetSelection(int selectionStart, int selectionLength)
		{
			// Only a negative start is rejected; the length and the upper bound are stored as
			// given.
			if (selectionStart < 0)
				throw new ArgumentOutOfRangeException();

			TextArea._selection_interval = new TextSpan(selectionStart, selectionLength);
			// The cursor is placed at the end of the span, for example start 4 and length 6 put
			// the cursor at offset 10; the search code below relies on this when it continues from
			// the cursor.
			TextArea._cursor._offset = selectionStart + selectionLength;
			TextArea.Invalidate();
		}

		public virtual void BeginUpdate()
		{
			_update++;
		}

		public virtual void EndUpdate()
		{
			// The counter is clamped at zero, so an extra EndUpdate cannot leave it negative and
			// hold IsUpdating false through a later BeginUpdate.
			_update = Math.Max(0, _update - 1);
		}

		public int GetFirstCharIndexOfCurrentLine()
		{
			// The selection start is mapped to a line number, and that line's stored start offset
			// is returned.
			CaretPosition p = TextArea.GetPosition(TextArea._selection_interval.Offset);
			return TextArea.Lines[p.Line]._display_info_start_offset;
		}

		public char GetCharAt(int index)
		{
			// Out-of-range indexes, including negative values and TextLength itself, return
			// char.MinValue instead of throwing.
			if (0 <= index && index < doc.TextLength)
				return this.Text[index];

			return char.MinValue;
		}

		protected override void WndProc(ref Message m)
		{

			// WM_CONTEXTMENU is the Win32 message sent for a right-click or the keyboard menu key.
			int WM_CONTEXTMENU = 0x007B;

			if (m.Msg == WM_CONTEXTMENU)
			{
				// LParam packs screen X in the low word and Y in the high word; casting each to
				// short keeps negative coordinates on monitors left of or above the primary one.
				int X = (short)(m.LParam.ToInt64()&0xFFFF);
				int Y = (short)((m.LParam.ToInt64()&0xFFFF0000) >> 16);

				Point p = new Point(X, Y);

				// The pair (-1, -1) means the menu was requested from the keyboard, so the menu
				// opens at the caret instead of the mouse point.
				if ((X == -1) && (Y == -1))
				{
					p = TextArea._cursor._pos;
				}
				else
				{
					// Mouse-invoked coordinates arrive in screen space and are converted to this
					// control's client space for Show.
					p = this.PointToClient(p);
				}

                // An assigned ContextMenuStrip that already has items takes priority: a disabled
                // bold title and a separator are inserted at the top of that strip before it is
                // shown.
                if (this.ContextMenuStrip != null && this.ContextMenuStrip.Items.Count > 0)
                {
                    var tsTitle = new ToolStripMenuItem(Resources.CaptionQueryBuilder);
                    tsTitle.Enabled = false;
                    tsTitle.Font = new Font(this.ContextMenuStrip.Font, FontStyle.Bold);
                    this.ContextMenuStrip.Items.Insert(0, tsTitle);
                    this.ContextMenuStrip.Items.Insert(1, new ToolStripSeparator());

                    this.ContextMenuStrip.Show(this, p);
                    return;
                }

                // An assigned legacy ContextMenu with items is used next; an extra item and the
                // disabled title are appended at its end before showing.
                if (this.ContextMenu != null && this.ContextMenu.MenuItems.Count > 0)
                {
                    var miTitle = new MenuItem(Resources.CaptionQueryBuilder);
                    miTitle.Enabled = false;

                    this.ContextMenu.MenuItems.Add(String.Empty);
                    this.ContextMenu.MenuItems.Add(miTitle);

                    this.ContextMenu.Show(this, p);
                    return;
                }

                // Only when neither assigned menu has items is the built-in menu created; if it
                // comes back null or empty, the message goes to default processing.
                var customContextMenu = this.CreateContextMenu();
                if (customContextMenu == null || customContextMenu.ItemCount <= 0)
				{
					base.WndProc(ref m);
					return;
				}

                // Subscribers see the fully built menu and can adjust it before it appears at the
                // chosen point.
                OnValidateContextMenu(customContextMenu);

				customContextMenu.Show(this, p);

				return;
			}

			base.WndProc(ref m);
		}

		/// <summary>
		/// Builds the built-in menu each time it is requested, so each item's enabled state
		/// reflects the selection, ReadOnly, undo and clipboard state at that moment.
		/// </summary>
		protected internal virtual ICustomContextMenu CreateContextMenu()
		{
			ICustomContextMenu result = ControlFactory.GetCustomContextMenu();
			result.AddItem(GetLocalizedString("UndoCB", Resources.StringUndo), new EventHandler(this.UndoMenuItemOnClick), false, this.CanUndo, Resources.Undo, null).ShortcutKeyDisplayString = Resources.UndoHotKey;
			// Undo is always listed, enabled by CanUndo, but Redo is added only when something can
			// be redone.
			if (this.CanRedo)
				result.AddItem(GetLocalizedString("RedoCB", Resources.StringRedo), new EventHandler(this.RedoMenuItemOnClick), false, this.CanRedo, Resources.Redo, null).ShortcutKeyDisplayString = Resources.RedoHotKey;

			result.AddSeparator();
			// Cut, Delete and the case-change items need a non-empty selection and a writable
			// editor; Copy needs only a selection, and Paste needs clipboard text and a writable
			// editor.
			result.AddItem(GetLocalizedString("CutCB", Resources.StringCut), new EventHandler(this.CutMenuItemOnClick), false, SelectionLength > 0 && !ReadOnly, Resources.Cut, null).ShortcutKeyDisplayString = Resources.CutHotKey;
			result.AddItem(GetLocalizedString("CopyCB", Resources.StringCopy), new EventHandler(this.CopyMenuItemOnClick), false, SelectionLength > 0, Resources.Copy, null).ShortcutKeyDisplayString = Resources.CopyHotKey;
			result.AddItem(GetLocalizedString("PasteCB", Resources.StringPaste), new EventHandler(this.PasteMenuItemOnClick), false, this.CanPaste && !ReadOnly, Resources.Paste, null).ShortcutKeyDisplayString = Resources.PasteHotKey;
			result.AddItem(GetLocalizedString("DeleteCB", Resources.StringDelete), new EventHandler(this.DeleteMenuItemOnClick), false, SelectionLength > 0 && !ReadOnly, Resources.Delete, null).ShortcutKeyDisplayString = Resources.StringDelete;

			result.AddSeparator();
			result.AddItem(GetLocalizedString("SelectAllCB", Resources.StringSelectAll), new EventHandler(this.SelectAllMenuItemOnClick));

			result.AddSeparator();
			// Find is always enabled, while Replace is disabled in read-only mode; both open the
			// same find/replace controller on different tabs.
			result.AddItem(GetLocalizedString("FindCB", Resources.StringFind), new EventHandler(this.FindMenuItemOnClick), false, true, Resources.Find, null).ShortcutKeyDisplayString = Resources.FindHotKey;
			result.AddItem(GetLocalizedString("ReplaceCB", Resources.StringFindAndReplace), new EventHandler(this.ReplaceMenuItemOnClick), false, !ReadOnly, Resources.Find, null).ShortcutKeyDisplayString = Resources.ReplaceHotKey;

			result.AddSeparator();
			ICustomSubMenu smChangeCase = result.AddSubMenu(GetLocalizedString("ChangeCaseCB", Resources.StringChangeCase));
			smChangeCase.AddItem(GetLocalizedString("UppercaseCB", Resources.StringMakeUppercase), new EventHandler(this.uppercaseMenuItemOnClick), false, SelectionLength > 0 && !ReadOnly, null, null).ShortcutKeyDisplayString = Resources.MakeUppercaseHotKey;
			smChangeCase.AddItem(GetLocalizedString("LowercaseCB", Resources.StringMakeLowercase), new EventHandler(this.lowercaseMenuItemOnClick), false, SelectionLength > 0 && !ReadOnly, null, null).ShortcutKeyDisplayString = Resources.LowercaseHotKey;

			return result;
		}

		protected void OnValidateContextMenu(ICustomContextMenu menu)
		{
			// Invoked directly on the field; with no subscribers, the menu is shown as built.
			if (ValidateContextMenu != null)
				ValidateContextMenu(this, menu);
		}

		private void UndoMenuItemOnClick(object sender, EventArgs e)
		{
			this.Undo();
		}

		private void RedoMenuItemOnClick(object sender, EventArgs e)
		{
			this.Redo();
		}

		private void CutMenuItemOnClick(object sender, EventArgs e)
		{
			this.Cut();
		}

		private void CopyMenuItemOnClick(object sender, EventArgs e)
		{
			this.Copy();
		}

		private void PasteMenuItemOnClick(object sender, EventArgs e)
		{
			this.Paste();
		}

		private void DeleteMenuItemOnClick(object sender, EventArgs e)
		{
			this.Delete();
		}

		private void SelectAllMenuItemOnClick(object sender, EventArgs e)
		{
			this.SelectAll();
		}

		private void uppercaseMenuItemOnClick(object sender, EventArgs e)
		{
			this.MakeUppercase();
		}

		private void lowercaseMenuItemOnClick(object sender, EventArgs e)
		{
			this.MakeLowercase();
		}

		private void FindMenuItemOnClick(object sender, EventArgs e)
		{
			ShowFindDialogEx(SortOrder.Find);
		}

		private void ReplaceMenuItemOnClick(object sender, EventArgs e)
		{
			ShowFindDialogEx(SortOrder.Replace);
		}

		private void AboutMenuItemOnClick(object sender, EventArgs e)
		{
			QueryBuilder.ShowAboutDialog();
		}

		protected void SetSimpleKeywordsDictionary(Dictionary<string, object> keywords)
		{
			// The dictionary reference is handed to the document as-is, so later changes the
			// caller makes to it are visible to the document.
			doc.simpleKeywords = keywords;
		}

		protected void SetAdvancedKeywordsDictionary(Dictionary<string, AdvancedKeywordInfo> advKeywords)
		{
			doc.advancedKeywords = advKeywords;
		}

		public void MakeLowercase()
		{
			TextArea.ChangeSelectionToLowercase();
		}

		public void MakeUppercase()
		{
			TextArea.ChangeSelectionToUppercase();
		}

		/// <summary>
		/// Seeds the search text from the selection when requested, then searches from the cursor
		/// and selects the hit. It returns the match offset, or -1 when there is no search text or
		/// no match.
		/// </summary>
		internal int SearchForward(bool use_selection, bool do_search_up)
		{
			if (use_selection)
			{
				TextSpan sInterval = TextArea._selection_interval;
				if (sInterval.IsEmpty())
				{
					// With an empty selection, the word around the cursor becomes the search text
					// and is selected, which also moves the cursor to its end, so a forward search
					// then finds the next occurrence instead of this one.
					int start = WordBoundary.SkipWordBackward(doc, sInterval.Offset);
					int end = WordBoundary.SkipWordForward(doc, sInterval.Offset);
					if (start != end)
					{
						this.find_text = this.Text.Substring(start, end - start);
						this.SetSelection(start, end - start);
					}
				}
				else if (doc.GetPosition(sInterval.Offset).Line == doc.GetPosition(sInterval.LastIndex).Line)
				{
					// A selection on a single line becomes the search text; a selection spanning
					// several lines leaves the previous search text unchanged.
					find_text = this.Text.Substring(SelectionStart, SelectionLength);
				}
			}

			if (string.IsNullOrEmpty(find_text))
				return -1;

			// The scan starts at the cursor, which SetSelection keeps at the end of the current
			// selection.
			int result = FindFrom(this.Text, TextArea._cursor._offset, find_text,
				find_match_case, find_whole_words_only, do_search_up);

			if (result != -1)
			{
				this.SetSelection(result, find_text.Length);
				TextArea.AutoScrollCursorToView();
			}

			return result;
		}

		/// <summary>
		/// Scans text one position at a time from startPos, forward or backward, and returns the
		/// first position where pattern matches under the case and whole-word rules, or -1. Forward
		/// example: text "abcabc", pattern "abc", startPos 1 checks positions 1 and 2, then matches
		/// at 3 and returns 3.
		/// </summary>
		private int FindFrom(string text, int startPos, string pattern, bool match_case, bool whole_word_only, bool search_up)
		{
			int result = -1;

			// Both comparisons are culture-sensitive; the only difference is whether case is
			// ignored.
			StringComparison comparison = match_case
				? StringComparison.CurrentCulture
				: StringComparison.CurrentCultureIgnoreCase;

			int pos = startPos;
			// An upward search begins one position before startPos, so it never starts at the
			// cursor itself.
			if (search_up)
				--pos;

			while ((pos >= 0) && (pos < text.Length))
			{
				// Compares at most pattern.Length characters at pos; near the end of the text the
				// remaining substring is shorter, so it cannot compare equal.
				bool matched = (0 == string.Compare(text, pos, pattern, 0, pattern.Length, comparison));

				if (matched)
					result = pos;

				// A whole-word hit must have a word start exactly at pos and a word end exactly at
				// pos plus the pattern length; otherwise the hit is discarded and scanning
				// continues.
				if (matched && whole_word_only)
				{
					int start = WordBoundary.SkipWordBackwardInString(text, pos);
					int end = WordBoundary.SkipWordForwardInString(text, pos);

					if ((start != pos) || (end != pos + pattern.Length))
					{
						matched = false;
						result = -1;
					}
				}

				// Going up, a match ending exactly at startPos is skipped. For example, with
				// "abcabc", pattern "abc" and startPos 6 (second "abc" selected), position 3 is
				// skipped and 0 is returned.
				if (matched && search_up && (pos + pattern.Length == startPos))
				{
					pos--;
					result = -1;
					continue;
				}

				if (matched)
					break;

				if (search_up)
					--pos;
				else
					++pos;
			}

			return result;
		}

		public void ShowFindDialog()
		{
			this.ShowFindDialogEx(SortOrder.Find);
		}

		public void ShowFindAndReplaceDialog()
		{
			this.ShowFindDialogEx(SortOrder.Replace);
		}

		/// <summary>
		/// Seeds the search text the same way SearchForward does, except that the word under the
		/// cursor is not selected. A multi-line selection instead turns on look-in-selection-only.
		/// </summary>
		private void ShowFindDialogEx(SortOrder mode)
		{
			TextSpan sInterval = TextArea._selection_interval;
			bool check_string = false;
			if (sInterval.IsEmpty())
			{
				int start = WordBoundary.SkipWordBackward(doc, sInterval.Offset);
				int end = WordBoundary.SkipWordForward(doc, sInterval.Offset);
				if (start != end)
				{
					this.find_text = this.Text.Substring(start, end - start);
				}
			}
			else if (doc.GetPosition(sInterval.Offset).Line == doc.GetPosition(sInterval.LastIndex).Line)
			{
				find_text = this.Text.Substring(SelectionStart, SelectionLength);
			}
			else
			{
				check_string = true;
			}

			// Any earlier controller is disposed and a new one is created on every call, so the
			// dialog always opens with the current search fields and the requested tab.
			if (this.find_form != null)
				this.find_form.Dispose();

			this.find_form = new FindReplaceController(this);
			this.find_form.SelectedTab = mode;
			this.find_form.FindText = this.find_text;
			this.find_form.ReplaceText = this.replace_text;
			this.find_form.MatchCase = this.find_match_case;
			this.find_form.MatchWholeWord = this.find_whole_words_only;
			this.find_form.LookInSelectionOnly = check_string;
			this.find_form.ShowView(this);
		}

		/// <summary>
		/// Advances to the next match for the find dialog. Inside a selection it searches the
		/// selected text only. With no selection it searches from the cursor. If the selection
		/// already equals the search text, it replaces it and moves on. Otherwise it searches from
		/// the selection start.
		/// </summary>
		internal void FindNextOccurrence(bool in_selection, bool do_search_up)
		{
			TextSpan sInterval = TextArea._selection_interval;

			if (in_selection)
			{
				// The search runs over the selected substring, so idx is relative to it and is
				// shifted back by the selection offset below; an upward search starts from the
				// last index of the selection.
				int idx = FindFrom(this.SelectedText, do_search_up ? (sInterval.Length - 1) : 0,
					this.find_text, this.find_match_case, this.find_whole_words_only, do_search_up);

				if (idx == -1)
					return;

				this.SetSelection(sInterval.Offset + idx, this.find_text.Length);
				TextArea.AutoScrollCursorToView();
				// After the first hit inside the selection, the new selection is that hit, so
				// later calls drop the in-selection mode and search the whole text.
				this.find_form.LookInSelectionOnly = false;
				return;
			}

			if (sInterval.IsEmpty())
			{
				int idx = FindFrom(this.Text, TextArea._cursor._offset, this.find_text, this.find_match_case, this.find_whole_words_only, do_search_up);
				if (idx == -1)
					return;

				this.SetSelection(idx, this.find_text.Length);
				TextArea.AutoScrollCursorToView();
				return;
			}

			// The comparison ignores case exactly when MatchCase is off, which matches how
			// FindFrom treats case, so a selection left by the previous find counts as a match
			// here.
			if (string.Compare(this.SelectedText, this.find_text, !this.find_match_case) == 0)
			{
				int start = SelectionStart;

				// The current match is replaced first, and the next search starts from its old
				// start offset in the updated text.
				this.doc.ReplaceCurrent(start, find_text.Length, replace_text);

				int idx = FindFrom(Text, start, find_text, find_match_case, find_whole_words_only, do_search_up);

				if (idx != -1)
					SetSelection(idx, find_text.Length);
				else
					SetSelection(start, replace_text.Length);

				TextArea.AutoScrollCursorToView();
			}
			else
			{
				// A selection that is not a match is treated as a starting point, and nothing
				// changes when no match follows.
				int idx = FindFrom(this.Text, SelectionStart, this.find_text, this.find_match_case, find_whole_words_only, do_search_up);
				if (idx != -1)
				{
					this.SetSelection(idx, this.find_text.Length);
					TextArea.AutoScrollCursorToView();
					return;
				}
			}
		}

		/// <summary>
		/// Replaces every match in the selection or the whole text, working from the end toward the
		/// start so that each replacement cannot shift the offsets of matches still to be found.
		/// </summary>
		internal void ReplaceAllOccurrences(bool in_selection)
		{
			TextSpan sInterval = TextArea._selection_interval;
			int selection_length = sInterval.Length;

			int start;
			int count;
			if (in_selection)
			{
				start = sInterval.Offset;
				count = sInterval.Length;
			}
			else
			{
				start = 0;
				count = this.TextLength;
			}

			// The last offset where a full match could begin; for example, a selection at offset
			// 10 with length 20 and the search text "ab" gives 28.
			int end_pos = start + count - this.find_text.Length;

			// All replacements are grouped in one undo-log transaction, and the finally block
			// closes it even if a replacement throws.
			this.doc.UndoLog.BeginTransaction();
			try
			{
				while (end_pos >= start)
				{
					// Each pass searches upward from end_pos, so a match found earlier in the text
					// is still at the same offset after later text has been replaced.
					int idx = FindFrom(Text, end_pos, find_text, find_match_case, find_whole_words_only, true);

					if (idx != -1 && idx >= start)
					{
						this.doc.ReplaceCurrent(idx, this.find_text.Length, this.replace_text);

						if (in_selection)
						{
							// Tracks the selection's new length as each replacement changes the
							// text size; replacing "ab" with "xyz" adds 1 per hit.
							selection_length -= this.find_text.Length - this.replace_text.Length;
						}
					}
					// When nothing is found, idx is -1, so end_pos drops below any valid start and
					// the loop ends; a hit before start ends it the same way.
					end_pos = idx - 1;
				}
			}
			finally
			{
				doc.UndoLog.EndTransaction();
			}

			// The selection is restored over the edited range, widened or narrowed by the
			// accumulated length change.
			if (in_selection)
				SetSelection(start, selection_length);
		}

		/// <summary>
		/// Overridable hook for menu captions; this base version ignores the id and always returns
		/// the built-in default.
		/// </summary>
		protected internal virtual string GetLocalizedString(string id, string defaultText)
		{
			return defaultText;
		}

		/// <summary>
		/// Overridable hook for localizing forms; it does nothing here.
		/// </summary>
		protected internal virtual void LocalizeForm(Form form)
		{
		}

		/// <summary>
		/// The controller created by ShowFindDialogEx; FindNextOccurrence writes to it when
		/// searching inside a selection, and Dispose releases it.
		/// </summary>
		private FindReplaceController find_form = null;

		protected internal virtual void OnPreProcessKey(Keys keyData, ref bool handled)
		{
			// Copying the event to a local before the null check avoids a null call if the last
			// handler is removed between the check and the invoke.
			PreProcessKeyEventHandler eventHandler = PreProcessKey;
			if (eventHandler != null)
				eventHandler(this, keyData, ref handled);
		}

		protected internal virtual void OnPostProcessKey(Keys keyData)
		{
			PostProcessKeyEventHandler eventHandler = PostProcessKey;
			if (eventHandler != null)
				eventHandler(this, keyData);
		}

		protected internal virtual void OnPreProcessMouseDown(MouseEventArgs eventArgs, ref bool handled)
		{
			PreProcessMouseDownEventHandler eventHandler = PreProcessMouseDown;
			if (eventHandler != null)
				eventHandler(this, eventArgs, ref handled);
		}

		protected internal virtual void OnPreProcessMouseMove(MouseEventArgs eventArgs, ref bool handled)
		{
			PreProcessMouseMoveEventHandler eventHandler = PreProcessMouseMove;
			if (eventHandler != null)
				eventHandler(this, eventArgs, ref handled);
		}

		protected internal virtual void OnPreProcessMouseUp(MouseEventArgs eventArgs, ref bool handled)
		{
			PreProcessMouseUpEventHandler eventHandler = PreProcessMouseUp;
			if (eventHandler != null)
				eventHandler(this, eventArgs, ref handled);
		}

		protected internal virtual void OnPreProcessDragOver(DragEventArgs eventArgs, ref bool handled)
		{
			PreProcessDragOverEventHandler eventHandler = PreProcessDragOver;
			if (eventHandler != null)
				eventHandler(this, eventArgs, ref handled);
		}

		protected internal virtual void OnPreProcessDragDrop(DragEventArgs eventArgs, ref bool handled)
		{
			PreProcessDragDropEventHandler eventHandler = PreProcessDragDrop;
			if (eventHandler != null)
				eventHandler(this, eventArgs, ref handled);
		}

		protected internal virtual void OnPreProcessDragEnter(DragEventArgs eventArgs, ref bool handled)
		{
			PreProcessDragEnterEventHandler eventHandler = PreProcessDragEnter;
			if (eventHandler != null)
				eventHandler(this, eventArgs, ref handled);
		}

		protected internal virtual void OnPreProcessQueryContinueDrag(QueryContinueDragEventArgs eventArgs, ref bool handled)
		{
			PreProcessQueryContinueDragEventHandler eventHandler = PreProcessQueryContinueDrag;
			if (eventHandler != null)
				eventHandler(this, eventArgs, ref handled);
		}

		public Point GetCharPos(int charOffset)
		{
			// Accepts TextLength itself, so the point just after the last character can be
			// located.
			if (0 <= charOffset && charOffset <= doc.TextLength)
			{
				// The canvas-relative point is converted through screen coordinates into this
				// control's client coordinates, because the canvas is nested inside the scroll
				// host.
				return this.PointToClient(TextArea.PointToScreen(TextArea.GetTextPoint(charOffset)));
			}

			// Out-of-range offsets return Point.Empty, which cannot be told apart from a real
			// character at the origin.
			return Point.Empty;
		}

		public int GetOffsetFromPoint(Point point)
		{
			// The point is treated as screen coordinates and converted to canvas coordinates
			// before being mapped to a text offset.
			return TextArea.FindTextPoint(TextArea.PointToClient(point));
		}
	}
}
