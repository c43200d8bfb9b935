/*
 * Lays out the editor core's text as visual lines and turns keyboard, mouse, clipboard and
 * drag-and-drop input into edits. Without word wrap there is one visual line per document line;
 * with it, lines are split by pixel width. Every edit runs between BeginEdit and EndEdit inside an
 * undo group that first records the caret offset and, where relevant, the selection. The core's
 * Changed event then re-lays out the dirty lines, refreshes the caret, recomputes the bracket
 * match and repaints. A full wrapped layout runs on a background thread and is handed back to the
 * UI thread through BeginInvoke; until it arrives, typed characters and non-navigation keys are
 * ignored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CyviNix.ExpressionEditor.TextEditorControl;

/// <summary>
/// The text area of the expression editor. It lays out the document lines,
/// handles mouse positioning, keyboard input, selection and drag and drop.
/// </summary>
internal sealed class Document : Control
{
	readonly TextEditor textEditor;
	readonly EditorScrollHost host;
	readonly TextAreaPainter renderer;
	Brush backgroundBrush;
	Brush foregroundBrush;
	CaretModel caret;
	/// <summary>
	/// Set to true before a key or mouse handler is dispatched. If it is still true afterwards and
	/// a selection exists, the selection collapses. The indent methods clear it so their selection
	/// survives.
	/// </summary>
	bool handleInput;
	/// <summary>
	/// While true, dragging over the selection is refused, and a Move drop deletes the current
	/// selection before inserting the dropped text.
	/// </summary>
	internal bool isDragMoving;
	bool isTextInput;
	bool isWhitespaceInput;
	bool isPlainKey;
	bool isNavigationKey;
	bool mousePressed;
	bool shiftIsPressed;
	List<ExpressionToken> visualLines;
	/// <summary>
	/// Non-null and alive only while a wrapped layout is being built off the UI thread.
	/// </summary>
	Thread visualLinesWorkThread;
	/// <summary>
	/// Restarted on every size change, so RefreshLayout runs only once the size has been stable for
	/// the timer interval.
	/// </summary>
	System.Windows.Forms.Timer resizeDelayTimer;
	internal bool isDisposing;
	Point scroll = Point.Empty;
	TextSpan selection = TextSpan.Empty;
	/// <summary>
	/// Runs from an opening parenthesis up to, but not including, its matching closing one. For
	/// "(a)" it is offset 0, length 2. It is empty when the caret is not beside a matched pair.
	/// </summary>
	TextSpan bracketMatch = TextSpan.Empty;
	Rectangle dragRectangle = Rectangle.Empty;
	/// <summary>
	/// Caret offset captured on DragEnter and recorded into the undo group of the drop. It stays -1
	/// until the first DragEnter.
	/// </summary>
	int dragStartOffset = -1;
	/// <summary>
	/// Fixed end of a selection being extended while Shift or the left mouse button is held. It is
	/// -1 when neither is held.
	/// </summary>
	int selectionBuildStart = -1;
	/// <summary>
	/// Size at the last scheduled relayout, so that resize events that don't change the size don't
	/// restart the timer.
	/// </summary>
	Size lastSize = Size.Empty;

	#region [ Properties ]
	public Document(TextEditor textEditor, EditorScrollHost host)
	{
		this.textEditor = textEditor;
		this.host = host;

		// The renderer and caret must exist before ApplyEditorColors, which uses both. The caret's
		// Moved handler is attached only after that call.
		renderer = new TextAreaPainter(this);
		backgroundBrush = new SolidBrush(BackColor);
		foregroundBrush = new SolidBrush(ForeColor);
		caret = new CaretModel(this);

		AllowDrop = true;
		Cursor = Cursors.IBeam;
		// Together with the empty OnPaintBackground, this leaves the renderer to paint the whole
		// client area into a buffer.
		this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
		this.SetStyle(ControlStyles.Opaque, false);
		this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

		visualLines = new List<ExpressionToken>();
		resizeDelayTimer = new System.Windows.Forms.Timer();
		resizeDelayTimer.Interval = 200;
		resizeDelayTimer.Tick += new EventHandler(resizeDelayTimer_Tick);

		ApplyEditorColors();

		// Subscribe to significant events.
		Editor.Load += new EventHandler(editorLoaded);
		// Document2 resolves through textEditor.Core, so these subscriptions need textEditor
		// assigned first.
		Document2.DocumentReset += new EventHandler(HandleDocumentReset);
		Document2.Changed += new ChangedEventHandler(onDocumentChanged);
		caret.Moved += new EventHandler(onCaretMoved);
		Document2.Highlighting.Updated += new EventHandler(invalidated);
	}

	protected override void Dispose(bool disposing)
	{
		// Set first, so code that reads this internal flag sees disposal in progress before
		// anything is released.
		this.isDisposing = true;
		if (disposing)
		{
			if (this.visualLinesWorkThread != null)
			{
				// The layout thread is stopped and joined before the brushes and caret are
				// released.
				this.visualLinesWorkThread.Abort();
				this.visualLinesWorkThread.Join();
				this.visualLinesWorkThread = null;
			}
			if (this.foregroundBrush != null)
			{
				this.foregroundBrush.Dispose();
				this.foregroundBrush = null;
			}
			if (this.backgroundBrush != null)
			{
				this.backgroundBrush.Dispose();
				this.backgroundBrush = null;
			}
			if (this.caret != null)
			{
				this.caret.Moved -= new EventHandler(onCaretMoved);

				this.caret.Dispose();
				this.caret = null;
			}

			// Unsubscribe from events.
			Document2.Highlighting.Updated -= new EventHandler(invalidated);
			Document2.DocumentReset -= new EventHandler(HandleDocumentReset);
			Document2.Changed -= new ChangedEventHandler(onDocumentChanged);
			Editor.Load -= new EventHandler(editorLoaded);
			resizeDelayTimer.Tick -= new EventHandler(resizeDelayTimer_Tick);
		}

		base.Dispose(disposing);
	}

	public Point ScrollOffset
	{
		get
		{
			return scroll;
		}
		set
		{
			int x = value.X;
			// Clamps Y to between 0 and ScrollLineRange times LineHeight. With 10 lines, 30
			// visible rows and a 15 px line height, the range is 10+1+20 = 31, so Y can be at most
			// 465. X is not clamped.
			int y = Math.Min(ScrollLineRange * LineHeight, Math.Max(0, value.Y));
			Point newScroll = new Point(x, y);
			if (scroll != newScroll)
			{
				scroll = newScroll;
				this.Invalidate();
			}
			// Runs even when the offset didn't change.
			caret.OnScrolled();
		}
	}

	public Editor2 Document2
	{
		get { return textEditor.Core; }
	}

	public TextAreaPainter Renderer
	{
		get { return renderer; }
	}

	public int ContentHeight
	{
		get
		{
			return VisualLines.Count * LineHeight;
		}
	}

	public int LineHeight
	{
		get
		{
			return renderer.LineHeight;
		}
	}

	public int ScrollLineRange
	{
		get
		{
			// Allows scrolling past the last line by one line plus two thirds of a screen. For
			// example, 30 visible rows adds 20 lines.
			return VisualLines.Count + 1 + VisibleRowCount * 2 / 3;
		}
	}

	/// <summary>
	/// Gets or sets the index of the first visible line in the view. The view
	/// will scroll accordingly.
	/// </summary>
	public int TopLine
	{
		get
		{
			// Clamped to the last line index. With no lines, Min gives -1 and Max lifts it to 0.
			return Math.Max(0, Math.Min(ScrollOffset.Y / LineHeight, visualLines.Count - 1));
		}
		set
		{
			// Compares against the clamped getter, so setting a value beyond the last line still
			// scrolls.
			if (TopLine != value)
				ScrollOffset = new Point(ScrollOffset.X, value * LineHeight);
		}
	}

	/// <summary>
	/// Gets the number of visible lines in the text view.
	/// </summary>
	public int VisibleRowCount
	{
		get
		{
			// The extra row counts a partly visible bottom line. A height of 100 with a line
			// height of 15 gives 6+1 = 7.
			return (Height / LineHeight) + 1;
		}
	}

	public int VisibleColumnCount
	{
		get
		{
			// Based on the renderer's single character width. The subtraction drops a partly
			// visible column.
			return (Width / renderer.CharWidth) - 1;
		}
	}

	public Brush BackBrush
	{
		get { return backgroundBrush; }
	}

	public Brush ForeBrush
	{
		get { return foregroundBrush; }
	}

	public CaretModel Caret
	{
		get { return caret; }
	}

	public TextEditor Editor
	{
		get
		{
			return textEditor;
		}
	}

	public EditorScrollHost Host
	{
		get
		{
			return host;
		}
	}

	public bool HandleInput
	{
		get
		{
			return this.handleInput;
		}
		set
		{
			this.handleInput = value;
		}
	}

	public TextSpan Selection
	{
		get
		{
			return this.selection;
		}
		set
		{
			// Null falls back to an empty span at the caret's offset. Assigning here does not
			// repaint.
			this.selection = value ?? new TextSpan(ToOffset(Caret.Position), 0);
		}
	}

	public bool IsTextInput
	{
		get
		{
			return this.isTextInput;
		}
		set
		{
			this.isTextInput = value;
		}
	}

	public bool IsWhitespaceInput
	{
		get
		{
			return this.isWhitespaceInput;
		}
		set
		{
			this.isWhitespaceInput = value;
		}
	}

	public bool IsPlainKey
	{
		get
		{
			return isPlainKey;
		}
	}

	public bool IsNavigationKey
	{
		get
		{
			return isNavigationKey;
		}
	}

	public TextSpan BracketMatch
	{
		get
		{
			return this.bracketMatch;
		}
	}

	internal Rectangle DragRectangle
	{
		get
		{
			return dragRectangle;
		}
		set
		{
			dragRectangle = value;
		}
	}

	public List<ExpressionToken> VisualLines
	{
		get
		{
			return visualLines;
		}
	}
	#endregion

	/// <summary>
	/// Handles the editor's Load event.
	/// </summary>
	void editorLoaded(object sender, EventArgs e)
	{
		// Resets the caret before building the lines, so the caret never points into lines that
		// are about to change.
		Caret.Position = new CaretPosition(0, 0);
		this.RefreshLayout();
	}

	internal void HandleDocumentReset(object sender, EventArgs e)
	{
		// Resets are ignored until the editor has initialized.
		if (!Editor.Initialized)
			return;

		Caret.Position = new CaretPosition(0, 0);
		CollapseSelection();
		this.RefreshLayout();
	}

	/// <summary>
	/// Rebuilds the visual lines. With word wrapping on, the lines are
	/// divided on a background thread.
	/// </summary>
	public void RefreshLayout()
	{
		// Without word wrap, or with an empty document, the layout is rebuilt synchronously.
		if (!Editor.WordWrap)
		{
			RebuildVisualLines();
			return;
		}

		if (Document2.Length == 0)
		{
			RebuildVisualLines();
			return;
		}

		// If a line builder is still running, stop it before starting a new one.
		if (visualLinesWorkThread != null && visualLinesWorkThread.IsAlive)
		{
			// The running builder is aborted without being joined. An aborted build ends silently
			// and never posts its list.
			visualLinesWorkThread.Abort();
			visualLinesWorkThread = null;
		}
		this.Cursor = Cursors.WaitCursor;
		visualLinesWorkThread = new Thread(new ParameterizedThreadStart(BackgroundBuildVisualLines));
		visualLinesWorkThread.SetApartmentState(ApartmentState.STA);
		// Hands the builder the core's current Lines list and the control width less a 5 px
		// margin.
		visualLinesWorkThread.Start(new object[] { Document2.Lines, Width - 5 });
	}

	void BackgroundBuildVisualLines(object data)
	{
		try
		{
			List<TextLine> elems = (List<TextLine>)(((object[])data)[0]);
			int maxXWidth = (int)(((object[])data)[1]);

			// Builds into a new list, so the current visualLines stays in use for painting until
			// the swap.
			List<ExpressionToken> freshBuiltVisualLines = new List<ExpressionToken>();

			Graphics graphics = CreateGraphics();

			try
			{
				for (int textLineInd = 0; textLineInd < elems.Count; textLineInd++)
				{
					TextLine line = elems[textLineInd];
					// Each document line is marked Clean as it is laid out, so RelayoutLines won't
					// rebuild it again.
					line.Status = ItemStatus.Clean;
					PhysicalLineToVisualLines(graphics, maxXWidth, line, freshBuiltVisualLines);
				}
			}
			finally
			{
				if (graphics != null)
					graphics.Dispose();
			}

			// The swap must happen on the UI thread, so the finished list is posted through
			// BeginInvoke.
			this.BeginInvoke(new LayoutReadyHandler(GotNewLinesOnMainThread), new object[] { freshBuiltVisualLines });
		}
		catch (ThreadAbortException)
		{
		}
	}

	void GotNewLinesOnMainThread(List<ExpressionToken> freshBuiltVisualLines)
	{
		// The IBeam cursor comes back even when no list was delivered.
		this.Cursor = Cursors.IBeam;
		if (freshBuiltVisualLines == null)
			return;

		// The caret position is a line and column into the old lines, so its character offset is
		// saved before the swap and restored afterwards. Only then are the scroll bars updated and
		// the view scrolled.
		int caretOffset = Caret.Offset;
		this.visualLines = freshBuiltVisualLines;
		Caret.Refresh();
		Host.UpdateScrollBars();
		Caret.Offset = caretOffset;
		Host.ScrollToCaret();
		Invalidate();
	}

	/// <summary>
	/// Handles the document's Changed event.
	/// </summary>
	void onDocumentChanged(object sender, SearchHit change)
	{
		// An empty document gets a fresh layout from scratch.
		if (Document2.Length == 0)
			RebuildVisualLines();

		// Relayout is skipped only for a change with End 0 and no text. Otherwise the dirty lines
		// are rebuilt from the change's start offset.
		if (change.End > 0 || !string.IsNullOrEmpty(change.Text))
		{
			using (Graphics graphics = CreateGraphics())
			{
				RelayoutLines(graphics, change.Start);
			}
		}

		Caret.Refresh();
		hiLiteParenthesis();
		Invalidate();
	}

	protected override void OnBackColorChanged(EventArgs e)
	{
		// The old brush is disposed before it is replaced, so BackBrush always matches BackColor.
		if (backgroundBrush != null)
			backgroundBrush.Dispose();
		backgroundBrush = new SolidBrush(BackColor);
		base.OnBackColorChanged(e);
	}

	protected override void OnForeColorChanged(EventArgs e)
	{
		if (foregroundBrush != null)
			foregroundBrush.Dispose();
		foregroundBrush = new SolidBrush(ForeColor);
		base.OnForeColorChanged(e);
	}

	/// <summary>
	/// Applies the editor's colors and font metrics.
	/// </summary>
	public void ApplyEditorColors()
	{
		// Setting these colors fires the color-changed overrides, which rebuild both brushes.
		this.BackColor = textEditor.BackColor;
		this.ForeColor = textEditor.TextColor;

		renderer.UpdateMetrics();
		// Moves the caret back to the document start every time colors or the font are applied.
		Caret.Position = new CaretPosition(0, 0);
		caret.UpdateShape();
		Invalidate();
	}

	protected override void OnFontChanged(EventArgs e)
	{
		// Reapplies the metrics so that line height and character widths follow the new font.
		this.ApplyEditorColors();
	}

	protected override void OnPaintBackground(PaintEventArgs e)
	{ }

	/// <summary>
	/// Keeps the caret visible and updates the bracket highlighting
	/// when the caret moves.
	/// </summary>
	void onCaretMoved(object sender, EventArgs e)
	{
		// Scrolls the caret into view. Without a selection, the empty span is kept at the caret. A
		// repaint happens only if the bracket pair changed.
		NotifyCaretMoved();
		if (Selection.Length == 0)
			Selection = new TextSpan(Caret.Offset, 0);
		if (hiLiteParenthesis())
			Invalidate();
	}

	void invalidated(object sender, EventArgs e)
	{
		Invalidate();
	}

	/// <summary>
	/// Finds the parenthesis pair at the caret. Returns true when the
	/// highlighted pair has changed.
	/// </summary>
	bool hiLiteParenthesis()
	{
		// Checks four cases in order: '(' at the caret, ')' before it, '(' before it, and ')' at
		// it. In "f(a)", caret offset 1 finds '(' at 1 and its closing ')' at 3, giving span
		// (1,2). Caret offset 4 finds ')' at 3, searches back from 2 to the '(' at 1, and gives
		// the same span.
		TextSpan selEditing = TextSpan.Empty;
		int lastIndex = ToOffset(Caret.Position);

		if (lastIndex < Document2.Length)
		{
			if (Document2.Text[lastIndex] == '(')
			{
				int curInd = lastIndex;
				int endInd = getClosingBraceForward(lastIndex + 1);
				if (endInd != -1)
					selEditing = new TextSpan(curInd, endInd - curInd);
			}
		}

		if (selEditing.IsEmpty() &&
			lastIndex > 0 &&
			Document2.Text[lastIndex - 1] == ')')
		{
			int curInd = getOpeningBraceBackward(lastIndex - 2);
			int endInd = lastIndex - 1;
			if (curInd != -1)
				selEditing = new TextSpan(curInd, endInd - curInd);
		}

		if (selEditing.IsEmpty() &&
			lastIndex > 0 &&
			Document2.Text[lastIndex - 1] == '(')
		{
			int curInd = lastIndex - 1;
			int endInd = getClosingBraceForward(lastIndex);
			if (endInd != -1)
				selEditing = new TextSpan(curInd, endInd - curInd);
		}

		if (selEditing.IsEmpty() &&
			lastIndex < Document2.Length &&
			Document2.Text[lastIndex] == ')')
		{
			int curInd = getOpeningBraceBackward(lastIndex - 1);
			int endInd = lastIndex;
			if (curInd != -1)
				selEditing = new TextSpan(curInd, endInd - curInd);
		}

		// Equality is decided by object.Equals on the two spans. Only a different result is stored
		// and reported.
		if (object.Equals(bracketMatch, selEditing))
			return false;

		bracketMatch = selEditing;
		return true;
	}

	#region [ Brace helper functions ]
	/// <summary>
	/// Scans leftward from the given index, counting nested ')' characters. It returns the first
	/// '(' left unmatched, or -1. A start of -1 returns -1 at once.
	/// </summary>
	int getOpeningBraceBackward(int caret)
	{
		int levels = 0;
		char charCurInd;
		while (caret >= 0)
		{
			charCurInd = Document2.Text[caret];
			if (charCurInd == ')')
			{
				levels++;
			}
			else if (charCurInd == '(')
			{
				if (levels == 0)
				{
					return caret;
				}
				levels--;
			}
			caret--;
		}
		return -1;
	}

	/// <summary>
	/// Scans rightward, counting nested '(' characters. It returns the first unmatched ')' or -1.
	/// </summary>
	int getClosingBraceForward(int caret)
	{
		int levels = 0;
		char charCurInd;
		while (caret < Document2.Length)
		{
			charCurInd = Document2.Text[caret];
			if (charCurInd == '(')
			{
				levels++;
			}
			else if (charCurInd == ')')
			{
				if (levels == 0)
				{
					return caret;
				}
				levels--;
			}
			caret++;
		}
		return -1;
	}
	#endregion

	/// <summary>
	/// Converts a line and column position into a character offset.
	/// </summary>
	public int ToOffset(CaretPosition position)
	{
		// A line index outside the visual lines, including the case of no lines, yields offset 0.
		if (position.Line < 0 || position.Line >= VisualLines.Count)
			return 0;

		ExpressionToken line = VisualLines[position.Line];
		// The column is capped at the line's Indent. For example, Start 10, Indent 5 and column 8
		// give offset 15.
		return line.Start + Math.Min(position.Column, line.Indent);
	}

	/// <summary>
	/// Converts a character offset into a line and column position.
	/// </summary>
	public CaretPosition ToPosition(int offset)
	{
		// Offsets at or below zero map to the origin. Offsets at or past the end map to the last
		// line at its Indent column.
		if (offset <= 0)
			return new CaretPosition(0, 0);

		if (offset >= Document2.Length)
			return new CaretPosition(VisualLines.Count - 1, Math.Max(0, VisualLines[VisualLines.Count - 1].Indent));

		int lineInd = FindVisualLineIndex(offset);
		// The containing line is found by binary search, and the column is its distance from that
		// line's Start, capped at the line's End.
		return new CaretPosition(lineInd, Math.Min(offset - visualLines[lineInd].Start, visualLines[lineInd].End));
	}

	public void BeginEdit()
	{
		// Always paired with EndEdit in a finally block by the editing methods.
		textEditor.BeginUpdate();
	}

	public void EndEdit()
	{
		textEditor.EndUpdate();
	}

	protected override void OnResize(EventArgs e)
	{
		if (Editor.WordWrap && lastSize != Size)
		{
			lastSize = Size;
			// Stopping and then starting the timer restarts its wait. A continuous window drag
			// therefore triggers a single relayout once the size settles.
			resizeDelayTimer.Stop();
			resizeDelayTimer.Start();
		}
		base.OnResize(e);
	}

	void resizeDelayTimer_Tick(object sender, EventArgs e)
	{
		resizeDelayTimer.Stop();
		RefreshLayout();
	}

	#region [ drawing ]
	protected override void OnPaint(PaintEventArgs e)
	{
		renderer.PaintTextArea(e.Graphics, ClientRectangle);
		base.OnPaint(e);
	}
	#endregion

	#region [ key and mouse handling ]
	/// <summary>
	/// Keeps mnemonics from being processed while the view has the focus,
	/// unless Alt is held.
	/// </summary>
	protected override bool ProcessDialogChar(char charCode)
	{
		// While focused without Alt, returning false keeps the character from being treated as a
		// mnemonic, so it reaches OnKeyPress as text.
		if (this.Focused && (Control.ModifierKeys & Keys.Alt) != Keys.Alt)
			return (false);
		else
			return (base.ProcessDialogChar(charCode));
	}

	protected override bool ProcessDialogKey(Keys keyData)
	{
		if (!this.Focused)
			return base.ProcessDialogKey(keyData);

		// isPlainKey becomes true when Control, Shift or Alt is combined with another key. Such
		// chords also clear the text and whitespace input flags.
		if (((keyData & Keys.Control) == Keys.Control && keyData != Keys.Control) ||
			((keyData & Keys.Shift) == Keys.Shift && keyData != Keys.Shift) ||
			((keyData & Keys.Alt) == Keys.Alt && keyData != Keys.Alt))
		{
			isTextInput = false;
			isWhitespaceInput = false;
			isPlainKey = true;
		}
		else
		{
			isPlainKey = false;
		}

		// Navigation is detected by masking keyData with each arrow, Home and End key code.
		if ((keyData & Keys.Home) == Keys.Home ||
			(keyData & Keys.End) == Keys.End ||
			(keyData & Keys.Left) == Keys.Left ||
			(keyData & Keys.Right) == Keys.Right ||
			(keyData & Keys.Up) == Keys.Up ||
			(keyData & Keys.Down) == Keys.Down)
		{
			isNavigationKey = true;
		}
		else
		{
			isNavigationKey = false;
		}

		// While a background layout runs, only navigation keys get through. Others are reported as
		// unhandled.
		if (visualLinesWorkThread != null && visualLinesWorkThread.IsAlive && !isNavigationKey)
			return false;

		bool isHandled = false;
		// The editor gets the key first. If it handles the key, nothing else runs, including
		// post-processing.
		textEditor.OnPreProcessKey(keyData, ref isHandled);
		if (isHandled)
			return true;

		// A key handler can clear HandleInput to keep the selection. Otherwise a handled key
		// collapses it. Unhandled keys go to the base class, and OnPostProcessKey runs after
		// either path.
		HandleInput = true;
		bool result = EditorKeyHandler.HandleKey(this, keyData);
		if (result)
		{
			if (HandleInput && !Selection.IsEmpty())
				CollapseSelection();
		}
		else
		{
			result = base.ProcessDialogKey(keyData);
		}
		this.textEditor.OnPostProcessKey(keyData);
		return result;
	}

	protected override void OnKeyPress(KeyPressEventArgs e)
	{
		// The flags are set before base.OnKeyPress, so KeyPress subscribers already see them. The
		// character is inserted only when no layout thread is running.
		this.isTextInput = !Char.IsControl(e.KeyChar);
		this.isWhitespaceInput = Char.IsWhiteSpace(e.KeyChar);
		base.OnKeyPress(e);
		if (visualLinesWorkThread == null ||
			!visualLinesWorkThread.IsAlive)
		{
			InsertAndReplaceChar(e.KeyChar);
		}
		e.Handled = true;
	}

	protected override void OnKeyDown(KeyEventArgs e)
	{
		if (e.KeyCode == Keys.ShiftKey)
		{
			this.shiftIsPressed = true;
			// The anchor is captured on the first Shift press and kept for as long as Shift is
			// held.
			if (selectionBuildStart == -1)
				selectionBuildStart = Selection.Offset;
		}
		base.OnKeyDown(e);
	}

	protected override void OnKeyUp(KeyEventArgs e)
	{
		if (e.KeyCode == Keys.ShiftKey)
		{
			this.shiftIsPressed = false;
			// The anchor is kept while the mouse button still holds it.
			if (!this.mousePressed)
				selectionBuildStart = -1;
		}
		base.OnKeyUp(e);
	}

	void InsertAndReplaceChar(char key)
	{
		// Characters below space are ignored here.
		if (key < ' ')
			return;

		InsertCharacter(key);
	}

	void RemoveSelectedText()
	{
		if (textEditor.ReadOnly)
			return;

		if (Selection.IsEmpty())
			return;

		// Offset and length are read before collapsing, because CollapseSelection replaces the
		// span with an empty one at the caret. Callers move the caret to the selection start
		// first, so it stays there.
		int offset = selection.Offset;
		int length = selection.Length;
		CollapseSelection();
		Document2.Remove(offset, length);
	}
	#endregion

	/// <summary>
	/// Types a single character at the caret, replacing the selection.
	/// </summary>
	public void InsertCharacter(char ch)
	{
		if (textEditor.ReadOnly)
			return;

		// Any whitespace except tab and newline is typed as a plain space.
		if (Char.IsWhiteSpace(ch) && ch != '\t' && ch != '\n')
			ch = ' ';

		string str = Char.ToString(ch);
		BeginEdit();
		Document2.Undo.BeginGroup();
		// The undo group records the caret offset, and the selection if there is one, before the
		// text changes.
		Document2.Undo.Record(new SetLevelCommand(this, Caret.Offset));
		try
		{
			if (!Selection.IsEmpty())
			{
				Document2.Undo.Record(new SetParserCommand(this, Selection));
				Caret.Position = ToPosition(Selection.Offset);
				RemoveSelectedText();
			}

			int offset = Caret.Offset;
			if (Editor.AutoInsertPairs)
			{
				// With auto pairs on, typing ')' or a quote when the same character already
				// follows just steps the caret over it. The early return still ends the undo group
				// and the edit in finally.
				if (ch == ')' && offset < Document2.Length && Document2.Text[offset] == ')')
				{
					Selection = new TextSpan(offset + 1, 0);
					Caret.Column++;
					return;
				}
				if (ch == '\'' && offset < Document2.Length && Document2.Text[offset] == '\'')
				{
					Selection = new TextSpan(offset + 1, 0);
					Caret.Column++;
					return;
				}
				if (ch == '(')
				{
					// An opening parenthesis or quote typed at the end of the text, or before a
					// control character, gets a resource string appended to it.
					if (offset == Document2.Length || Char.IsControl(Document2.Text, offset))
						str += ResourceStrings.GetString("", 58539);
				}
				else if (ch == '\'')
				{
					if (offset == Document2.Length || Char.IsControl(Document2.Text, offset))
						str += ResourceStrings.GetString("", 59961);
				}
			}

			// The selection is set before Insert so the Changed handler sees it. The caret
			// advances by one character only. Typing '(' at offset 1 of "f" inserts the whole
			// string at 1 and leaves the caret at 2.
			Selection = new TextSpan(offset + 1, 0);
			Document2.Insert(offset, str);
			Caret.Offset = offset + 1;
		}
		finally
		{
			Document2.Undo.EndGroup();
			EndEdit();
		}
		Invalidate();
	}

	/// <summary>
	/// Inserts text at the caret, replacing the selection.
	/// </summary>
	public void InsertText(string s)
	{
		if (textEditor.ReadOnly)
			return;

		BeginEdit();
		Document2.Undo.BeginGroup();
		Document2.Undo.Record(new SetLevelCommand(this, Caret.Offset));
		try
		{
			if (!Selection.IsEmpty())
			{
				Document2.Undo.Record(new SetParserCommand(this, Selection));
				// After RemoveSelectedText the collapsed selection sits at the caret, so the
				// second assignment lands on the start of the removed range.
				Caret.Offset = Selection.Offset;
				RemoveSelectedText();
				Caret.Offset = Selection.Offset;
			}

			int offset = Caret.Offset;
			// The caret ends just after the inserted text. With a selection of (3,2) and "abc",
			// two characters are removed at 3, "abc" is inserted there, and the caret goes to 6.
			Selection = new TextSpan(offset + s.Length, 0);
			Document2.Insert(offset, s);
			Caret.Offset = offset + s.Length;
		}
		finally
		{
			Document2.Undo.EndGroup();
			EndEdit();
		}
	}

	public void CollapseSelection()
	{
		// Writes the field directly, bypassing the setter's null fallback.
		selection = new TextSpan(Caret.Offset, 0);
		Invalidate();
	}

	public Point OffsetToPoint(int startIndex)
	{
		// CreateGraphics needs a window handle, so Point.Empty is returned before one exists. The
		// same applies to the other conversion wrappers.
		if (IsHandleCreated)
		{
			using (Graphics graphics = CreateGraphics())
			{
				return OffsetToPointOn(graphics, startIndex);
			}
		}
		else
		{
			return Point.Empty;
		}
	}

	public Point OffsetToPointOn(Graphics graphics, int startIndex)
	{
		CaretPosition viewPos = ToPosition(startIndex);
		return this.LineColumnToPointOn(graphics, viewPos.Line, viewPos.Column);
	}

	public Point PositionToPoint(CaretPosition viewPosition)
	{
		if (IsHandleCreated)
		{
			using (Graphics graphics = CreateGraphics())
			{
				return LineColumnToPointOn(graphics, viewPosition.Line, viewPosition.Column);
			}
		}
		else
		{
			return Point.Empty;
		}
	}

	public Point PositionToPointOn(Graphics graphics, CaretPosition viewPosition)
	{
		return LineColumnToPointOn(graphics, viewPosition.Line, viewPosition.Column);
	}

	public Point LineColumnToPoint(int visualLineInd, int colInd)
	{
		if (IsHandleCreated)
		{
			using (Graphics graphics = CreateGraphics())
			{
				return LineColumnToPointOn(graphics, visualLineInd, colInd);
			}
		}
		else
		{
			return Point.Empty;
		}
	}

	/// <summary>
	/// Sums the widths of the nodes before the one containing the column, then adds the width of
	/// that node's leading part. Text is measured; spaces count SpaceWidth each; tabs count
	/// CharWidth times TabSize each. With a char width of 7 and a tab size of 4, one tab into a tab
	/// node adds 28 px. Y is line index times LineHeight, with no scroll applied.
	/// </summary>
	public Point LineColumnToPointOn(Graphics graphics, int visualLineInd, int colInd)
	{
		Point point = Point.Empty;
		if (VisualLines.Count == 0)
			return point;

		ExpressionToken line = VisualLines[visualLineInd];
		int x = 0;
		foreach (TokenNode node in line.Children)
		{
			if (node.Contains(colInd))
			{
				// A column at or before the node's start adds nothing from this node.
				if (colInd <= node.Offset)
					break;

				string part = node.Text.Substring(0, colInd - node.Offset);
				switch (node.Kind)
				{
					case SpanKind.Text:
						x += TextAreaPainter.MeasureTextWidth(graphics, part, Font);
						break;
					case SpanKind.Space:
						x += Renderer.SpaceWidth * part.Length;
						break;
					case SpanKind.Tab:
						x += Renderer.CharWidth * Editor.TabSize * part.Length;
						break;
				}
				break;
			}

			switch (node.Kind)
			{
				case SpanKind.Text:
					x += TextAreaPainter.MeasureTextWidth(graphics, node.Text, Font);
					break;
				case SpanKind.Space:
					x += Renderer.SpaceWidth * node.Length;
					break;
				case SpanKind.Tab:
					x += Renderer.CharWidth * Editor.TabSize * node.Length;
					break;
			}
		}
		point.Y = visualLineInd * LineHeight;
		point.X = x;
		return point;
	}

	#region [ mouse events ]
	public int PointToOffset(Point point)
	{
		return ToOffset(PointToPosition(point));
	}

	/// <summary>
	/// Returns a view position based on where the user clicked in the
	/// text view. A click below the last line maps to the last line.
	/// </summary>
	public CaretPosition PointToPosition(Point point)
	{
		// The scroll offset turns the client Y into a content row. The row is clamped between 0
		// and the last line.
		int lineInd = Math.Max(0, (point.Y + ScrollOffset.Y) / LineHeight);
		int colInd = 0;
		if (lineInd > VisualLines.Count - 1)
			lineInd = VisualLines.Count - 1;

		ExpressionToken line = VisualLines[lineInd];
		using (Graphics graphics = this.CreateGraphics())
		{
			int width = 0;
			foreach (TokenNode node in line.Children)
			{
				// Each node's Start holds its pixel width, so width accumulates the widths of
				// earlier nodes. With widths 20 and 30 and x = 35, the second node is entered and
				// its prefixes are measured one character at a time until one passes x.
				if (width + node.Start > point.X + ScrollOffset.X)
				{
					for (int posCol = 0; posCol < node.Length; posCol++)
					{
						int curIndex = width + TextAreaPainter.MeasureTextWidth(graphics, node.Text.Substring(0, posCol + 1), Font);
						if (curIndex > point.X + ScrollOffset.X)
						{
							colInd += posCol;
							break;
						}
					}
					break;
				}
				width += node.Start;
				// A point beyond the last node yields the line's total character count as the
				// column.
				colInd += node.Length;
			}
		}
		return new CaretPosition(lineInd, colInd);
	}

	public void NotifyCaretMoved()
	{
		// Asks the scroll host to bring the caret's line and column into view.
		host.MakeVisible(Caret.Line, Caret.Column);
	}

	protected override void OnMouseDown(MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Left)
		{
			this.mousePressed = true;
			// A left press sets the anchor from the clicked point, unless Shift has already set
			// one.
			if (selectionBuildStart == -1)
				selectionBuildStart = ToOffset(PointToPosition(e.Location));
		}

		// The control takes focus before the editor and dispatcher see the click. As with keys, a
		// handled click collapses any selection unless HandleInput was cleared.
		Focus();
		HandleInput = true;
		bool isHandled = false;
		textEditor.OnPreProcessMouseDown(e, ref isHandled);
		if (!isHandled)
		{
			MouseDispatcher.MouseDown(this, e);
			if (HandleInput && !Selection.IsEmpty())
				CollapseSelection();
		}

		base.OnMouseDown(e);
	}

	protected override void OnMouseMove(MouseEventArgs e)
	{
		bool isHandled = false;
		textEditor.OnPreProcessMouseMove(e, ref isHandled);
		if (!isHandled)
			MouseDispatcher.MouseMove(this, e);

		base.OnMouseMove(e);
	}

	protected override void OnMouseUp(MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Left)
		{
			this.mousePressed = false;
			// The anchor is kept while Shift is still held.
			if (!this.shiftIsPressed)
				selectionBuildStart = -1;
		}

		bool isHandled = false;
		textEditor.OnPreProcessMouseUp(e, ref isHandled);
		if (!isHandled)
			MouseDispatcher.MouseUp(this, e);

		base.OnMouseUp(e);
	}
	#endregion mouse events

	/// <summary>
	/// Initiates a selection between two character indices.
	/// </summary>
	public void SetSelectionRange(int start, int end)
	{
		// Equal ends change nothing and leave an existing selection in place.
		if (start == end)
			return;

		// With no selection, the two ends are ordered. With a selection, the anchor stays fixed
		// and only end matters. An anchor of 5 and an end of 2 give span (2,3).
		if (Selection.IsEmpty())
		{
			int selectionStart;
			int selectionEnd;
			if (start <= end)
			{
				selectionStart = start;
				selectionEnd = end;
			}
			else
			{
				selectionStart = end;
				selectionEnd = start;
			}
			Selection = new TextSpan(selectionStart, selectionEnd - selectionStart);
		}
		else
		{
			int anchor = selectionBuildStart == -1 ?
					Selection.Offset :
					selectionBuildStart;
			if (anchor <= end)
				Selection = new TextSpan(anchor, end - anchor);
			else
				Selection = new TextSpan(end, anchor - end);
		}
		Invalidate();
	}

	public void SetSelectionPositions(CaretPosition start, CaretPosition end)
	{
		SetSelectionRange(ToOffset(start), ToOffset(end));
	}

	#region [ clipboard handling ]
	/// <summary>
	/// Copies the selected text to the clipboard.
	/// </summary>
	public void CopySelection()
	{
		// Nothing is copied when the selection is empty.
		if (!Selection.IsEmpty())
			Clipboard.SetText(Document2.Text.Substring(
							Selection.Offset,
							Selection.Length
							));
	}

	/// <summary>
	/// Pastes clipboard text
	/// </summary>
	public void PasteText()
	{
		if (Clipboard.ContainsText())
		{
			string textEditing = Clipboard.GetText();
			// Empty clipboard text is not pasted. InsertText replaces any selection.
			if (textEditing.Length > 0)
			{
				this.InsertText(textEditing);
			}
		}
	}

	/// <summary>
	/// Copies the selected text to the clipboard and removes it from the document.
	/// </summary>
	public void CutSelection()
	{
		if (textEditor.ReadOnly)
			return;

		if (Selection.IsEmpty())
			return;

		BeginEdit();
		Document2.Undo.BeginGroup();
		// Both the selection and the caret offset are recorded before the text is copied to the
		// clipboard and removed.
		Document2.Undo.Record(new SetParserCommand(this, Selection));
		Document2.Undo.Record(new SetLevelCommand(this, Caret.Offset));
		try
		{
			Clipboard.SetText(Document2.Text.Substring(Selection.Offset, Selection.Length));
			Caret.Position = ToPosition(Selection.Offset);
			RemoveSelectedText();
		}
		finally
		{
			Document2.Undo.EndGroup();
			EndEdit();
		}
	}

	/// <summary>
	/// Selects the entire document content.
	/// </summary>
	public void SelectAll()
	{
		Selection = new TextSpan(0, Document2.Length);
		// The caret is placed at the end of the document.
		Caret.Position = ToPosition(Document2.Length);
		Invalidate();
	}

	/// <summary>
	/// Deletes the selection, or the character after the caret.
	/// </summary>
	public void DeleteForward()
	{
		if (textEditor.ReadOnly)
			return;

		// A selection is removed as one undo group, and the caret is then scrolled into view.
		if (!Selection.IsEmpty())
		{
			BeginEdit();
			Document2.Undo.BeginGroup();
			Document2.Undo.Record(new SetParserCommand(this, Selection));
			Document2.Undo.Record(new SetLevelCommand(this, Caret.Offset));
			try
			{
				Caret.Position = ToPosition(Selection.Offset);
				RemoveSelectedText();
				NotifyCaretMoved();
			}
			finally
			{
				Document2.Undo.EndGroup();
				EndEdit();
			}
			return;
		}

		if (Caret.Offset >= Document2.Length)
			return;

		BeginEdit();
		Document2.Undo.BeginGroup();
		Document2.Undo.Record(new SetLevelCommand(this, Caret.Offset));
		try
		{
			int lineInd = Caret.Line;
			int offset = Caret.Offset;
			ExpressionToken line = VisualLines[lineInd];
			// At a visual line's end, the text up to the next line's Start is removed, which joins
			// the two lines. With Start 0, Indent 5 and the next Start at 7, two characters are
			// removed at 5. On the last line nothing is removed.
			if (line.Start + line.Indent == offset)
			{
				// At the end of a line: join it with the next one.
				if (lineInd + 1 < VisualLines.Count)
				{
					ExpressionToken nextLine = VisualLines[lineInd + 1];
					Document2.Remove(offset, nextLine.Start - offset);
				}
			}
			else
			{
				Document2.Remove(offset, 1);
			}
		}
		finally
		{
			Document2.Undo.EndGroup();
			EndEdit();
		}
	}

	/// <summary>
	/// Deletes the selection, or the character before the caret.
	/// </summary>
	public void DeleteBackward()
	{
		if (textEditor.ReadOnly)
			return;

		// With a selection, backspace behaves like delete.
		if (!Selection.IsEmpty())
		{
			DeleteForward();
			return;
		}

		BeginEdit();
		Document2.Undo.BeginGroup();
		Document2.Undo.Record(new SetLevelCommand(this, Caret.Offset));
		try
		{
			int offset = Caret.Offset;
			if (offset > 0)
			{
				int lineInd = Caret.Line;
				ExpressionToken line = VisualLines[lineInd];
				if (line.Start == offset)
				{
					// At the start of a line: join it with the previous one.
					ExpressionToken previousLine = VisualLines[lineInd - 1];
					int previousEnd = previousLine.Start + previousLine.Indent;
					int previousColumn = previousLine.Indent;
					selection = new TextSpan(previousEnd, 0);
					Document2.Remove(previousEnd, line.Start - previousEnd);
					Caret.Position = new CaretPosition(lineInd - 1, previousColumn);
					return;
				}

				int newOffset = offset - 1;
				// The selection is moved before the removal so the Changed handler sees its new
				// place.
				selection = new TextSpan(newOffset, 0);
				Document2.Remove(newOffset, 1);
				Caret.Position = ToPosition(newOffset);
			}
		}
		finally
		{
			Document2.Undo.EndGroup();
			EndEdit();
		}
	}

	protected override void OnGotFocus(EventArgs e)
	{
		// Focus changes trigger a repaint.
		Invalidate();
		base.OnGotFocus(e);
	}

	protected override void OnLostFocus(EventArgs e)
	{
		Invalidate();
		base.OnLostFocus(e);
	}

	/// <summary>
	/// Converts the selected text to upper case.
	/// </summary>
	public void ConvertSelectionToUpper()
	{
		if (textEditor.ReadOnly)
			return;

		if (Selection.IsEmpty())
			return;

		// The span is saved first because InsertText collapses it. The converted text replaces the
		// selection, and then the original span is restored.
		TextSpan selectionItem = Selection;
		this.InsertText(Document2.Text.Substring(
			selectionItem.Offset,
			selectionItem.Length).ToUpper());
		Selection = selectionItem;
		Invalidate();
	}

	/// <summary>
	/// Converts the selected text to lower case.
	/// </summary>
	public void ConvertSelectionToLower()
	{
		if (textEditor.ReadOnly)
			return;

		if (Selection.IsEmpty())
			return;

		TextSpan selectionItem = Selection;
		this.InsertText(Document2.Text.Substring(
			selectionItem.Offset,
			selectionItem.Length).ToLower());
		Selection = selectionItem;
		Invalidate();
	}
	#endregion

	#region [ drag and drop ]
	protected override void OnDragOver(DragEventArgs e)
	{
		if (textEditor.ReadOnly)
		{
			// A read-only editor refuses every drop.
			e.Effect = DragDropEffects.None;
			return;
		}

		bool isHandled = false;
		textEditor.OnPreProcessDragOver(e, ref isHandled);
		if (!isHandled && e.Data.GetDataPresent("System.String", true))
		{
			CaretPosition currentPosition = PointToPosition(PointToClient(new Point(e.X, e.Y)));
			int newOffset = ToOffset(currentPosition);
			// While moving the editor's own text, hovering over the selection is refused.
			// Otherwise, Ctrl forces a copy, and a move is used when the source allows it.
			if (Selection.Contains(newOffset) && this.isDragMoving)
			{
				e.Effect = DragDropEffects.None;
			}
			else
			{
				if (Control.ModifierKeys == Keys.Control)
					e.Effect = DragDropEffects.Copy;
				else
					e.Effect = (e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move ?
							DragDropEffects.Move : DragDropEffects.Copy;

				// The caret follows the pointer to show where the drop will land. e.X and e.Y are
				// screen coordinates, hence PointToClient.
				Caret.Position = currentPosition;
			}
		}
		base.OnDragOver(e);
	}

	protected override void OnDragDrop(DragEventArgs e)
	{
		if (textEditor.ReadOnly)
		{
			e.Effect = DragDropEffects.None;
			return;
		}

		bool isHandled = false;
		textEditor.OnPreProcessDragDrop(e, ref isHandled);
		if (!isHandled && e.Data.GetDataPresent("System.String", true))
		{
			CaretPosition viewPosition = PointToPosition(PointToClient(new Point(e.X, e.Y)));
			int position = ToOffset(viewPosition);

			string dragDropText = e.Data.GetData("System.String", true) as string;
			if (!string.IsNullOrEmpty(dragDropText))
			{
				BeginEdit();
				Document2.Undo.BeginGroup();
				Document2.Undo.Record(new SetParserCommand(this, Selection));
				Document2.Undo.Record(new SetLevelCommand(this, dragStartOffset));
				try
				{
					// Moving within the content removes the original text first.
					if (e.Effect == DragDropEffects.Move && this.isDragMoving)
					{
						int offset = Selection.Offset;
						int length = Selection.Length;

						// Removing the original text first shifts later offsets. A drop after it
						// moves left by the removed length: dragging span (2,3) to offset 10
						// inserts at 7. A drop before it is unchanged.
						int delta = position - offset;
						Document2.Remove(offset, length);

						if (delta > 0)
							position -= length;
					}
					Document2.Insert(position, dragDropText);
					// The dropped text becomes the selection, with the caret after it.
					Selection = new TextSpan(position, dragDropText.Length);
					Caret.Offset = position + dragDropText.Length;
					Invalidate();
					NotifyCaretMoved();
				}
				finally
				{
					Document2.Undo.EndGroup();
					EndEdit();
				}
				// The move flag is cleared only after a non-empty drop.
				this.isDragMoving = false;
			}
		}
		base.OnDragDrop(e);
	}

	protected override void OnDragEnter(DragEventArgs drgevent)
	{
		bool isHandled = false;
		textEditor.OnPreProcessDragEnter(drgevent, ref isHandled);
		// Remembers the caret for the undo record of a later drop.
		if (!isHandled)
			dragStartOffset = Caret.Offset;

		base.OnDragEnter(drgevent);
	}

	protected override void OnQueryContinueDrag(QueryContinueDragEventArgs qcdevent)
	{
		bool isHandled = false;
		textEditor.OnPreProcessQueryContinueDrag(qcdevent, ref isHandled);
		if (!isHandled)
		{
			// Escape cancels the drag and clears the move flag and the drag rectangle.
			if (qcdevent.EscapePressed)
			{
				isDragMoving = false;
				qcdevent.Action = DragAction.Cancel;
				DragRectangle = Rectangle.Empty;
			}
		}

		base.OnQueryContinueDrag(qcdevent);
	}
	#endregion

	/// <summary>
	/// Moves the caret to this point.
	/// </summary>
	public void MoveCaretTo(Point point)
	{
		// The point is in client coordinates.
		Caret.Position = PointToPosition(point);
	}

	/// <summary>
	/// Inserts a tab, or indents every line of a multi-line selection.
	/// </summary>
	/// <returns>
	/// True when the editor accepts tabs, otherwise false.
	/// </returns>
	public bool IndentSelectedLines()
	{
		if (!Editor.AcceptTabs)
			return false;

		TextSpan newBundledSelection = new TextSpan(Selection);
		// Remembers whether the caret is at the selection's start, so it can return to the same
		// side afterwards.
		bool onStart = Caret.Offset == newBundledSelection.Offset;

		// An empty or single-line selection just gets a tab, which InsertText puts in place of the
		// selection.
		if (newBundledSelection.Length == 0)
		{
			InsertText("\t");
			return true;
		}

		CaretPosition minTextPos = Document2.OffsetToPosition(newBundledSelection.Offset);
		CaretPosition maxTextPos = Document2.OffsetToPosition(newBundledSelection.End);
		if (minTextPos.Line == maxTextPos.Line)
		{
			InsertText("\t");
			return true;
		}

		BeginEdit();
		Document2.Undo.BeginGroup();
		Document2.Undo.Record(new SetParserCommand(this, newBundledSelection));
		Document2.Undo.Record(new SetLevelCommand(this, Caret.Offset));
		// Clearing HandleInput keeps the new selection from collapsing after a key-driven call.
		HandleInput = false;
		try
		{
			TextLine minLT = Document2.Lines[minTextPos.Line];
			TextLine maxLT = Document2.Lines[maxTextPos.Line];

			bool containsPositiveIndicesMin = false;
			bool containsPositiveIndicesMax = false;

			string minText = minLT.Text;
			// Finds whether a non-whitespace character lies at or before the selection start on
			// its line. If so, the start shifts right by the tab added to that line.
			for (int i = newBundledSelection.Offset - minLT.Offset; i >= 0; i--)
			{
				if (!Char.IsWhiteSpace(minText[i]))
				{
					containsPositiveIndicesMin = true;
					break;
				}
			}
			string maxText = maxLT.Text;
			for (int i = newBundledSelection.End - maxLT.Offset; i > 0; i--)
			{
				if (i >= maxText.Length || !Char.IsWhiteSpace(maxText[i]))
				{
					containsPositiveIndicesMax = true;
					break;
				}
			}

			StringBuilder tabbedText = new StringBuilder();
			for (int visLineInd = minTextPos.Line; visLineInd <= maxTextPos.Line; visLineInd++)
			{
				// Every document line in the range gets a leading tab, except the last one when
				// the selection ends at its column 0.
				if (visLineInd != maxTextPos.Line ||
					maxTextPos.Column != 0)
				{
					tabbedText.Append("\t");
				}

				tabbedText.Append(Document2.Lines[visLineInd].Text);
			}
			// The whole span of affected lines, including the last line's TotalLength, is replaced
			// in one call.
			Document2.Replace(minLT.Offset,
				maxLT.Offset +
					maxLT.TotalLength -
					minLT.Offset,
				tabbedText.ToString());

			int selStart = newBundledSelection.Offset +
							(containsPositiveIndicesMin ? 1 : 0);
			// The new end is the last line's offset plus the original column, plus one when that
			// end had non-whitespace before it on its line.
			int selLen = Document2.Lines[maxTextPos.Line].Offset +
				maxTextPos.Column +
				(containsPositiveIndicesMax ? 1 : 0) - selStart;

			Selection = new TextSpan(selStart, selLen);
			Invalidate();
			Caret.Offset = onStart ? selStart : selStart + selLen;
		}
		finally
		{
			Document2.Undo.EndGroup();
			EndEdit();
		}
		return true;
	}

	/// <summary>
	/// Removes whitespace before the caret, or unindents every line of a
	/// multi-line selection.
	/// </summary>
	/// <returns>
	/// True when the editor accepts tabs, otherwise false.
	/// </returns>
	public bool UnindentSelectedLines()
	{
		if (!Editor.AcceptTabs)
			return false;

		TextSpan newBundledSelection = new TextSpan(Selection);
		bool onStart = Caret.Offset == newBundledSelection.Offset;

		CaretPosition newMinTextPos = Document2.OffsetToPosition(newBundledSelection.Offset);
		TextLine minLT = Document2.Lines[newMinTextPos.Line];
		CaretPosition newMaxTextPos = Document2.OffsetToPosition(newBundledSelection.End);

		// For a single line, one whitespace character before the caret is removed through
		// DeleteBackward, if there is one.
		if (newMinTextPos.Line == newMaxTextPos.Line)
		{
			int column = Caret.Offset - minLT.Offset;
			if (column > 0 && Char.IsWhiteSpace(minLT.Text[column - 1]))
				DeleteBackward();
			return true;
		}

		BeginEdit();
		Document2.Undo.BeginGroup();
		Document2.Undo.Record(new SetParserCommand(this, newBundledSelection));
		Document2.Undo.Record(new SetLevelCommand(this, Caret.Offset));
		HandleInput = false;
		try
		{
			TextLine maxLT = Document2.Lines[newMaxTextPos.Line];

			bool lastCharOnStartIsNotWhitespace = false;
			bool lastCharOnEndIsNotWhitespace = false;

			string minText = minLT.Text;
			for (int i = newBundledSelection.Offset - minLT.Offset; i >= 0; i--)
			{
				if (!Char.IsWhiteSpace(minText[i]))
				{
					lastCharOnStartIsNotWhitespace = true;
					break;
				}
			}

			string maxText = maxLT.Text;
			for (int i = newBundledSelection.End - maxLT.Offset; i >= 0; i--)
			{
				if (i >= maxText.Length || !Char.IsWhiteSpace(maxText[i]))
				{
					lastCharOnEndIsNotWhitespace = true;
					break;
				}
			}

			StringBuilder minusTabbedText = new StringBuilder();
			int tabSpaces = Editor.TabSize;
			string cutEditorTab = new string(' ', tabSpaces);
			for (int visLineInd = newMinTextPos.Line; visLineInd <= newMaxTextPos.Line; visLineInd++)
			{
				TextLine curVisLine = Document2.Lines[visLineInd];
				string curVisText = Document2.Lines[visLineInd].Text;

				if (curVisLine.Length > 0)
				{
					if (visLineInd != newMaxTextPos.Line ||
						newMaxTextPos.Column != 0)
					{
						// Each affected non-empty line loses TabSize leading spaces if it has
						// them, or otherwise one leading whitespace character. With a tab size of
						// 4, "    x" and "\tx" both become "x", while "  x" becomes " x". The last
						// line is untouched when the selection ends at its column 0.
						if (curVisText.Length >= tabSpaces && curVisText.Substring(0, tabSpaces) == cutEditorTab)
						{
							minusTabbedText.Append(curVisText.Substring(tabSpaces, curVisText.Length - tabSpaces));
						}
						else if (Char.IsWhiteSpace(curVisText[0]))
						{
							minusTabbedText.Append(curVisText.Substring(1, curVisText.Length - 1));
						}
						else
						{
							minusTabbedText.Append(curVisText);
						}
					}
					else
					{
						minusTabbedText.Append(curVisText);
					}
				}
				else
				{
					minusTabbedText.Append(curVisText);
				}
			}
			Document2.Replace(minLT.Offset, maxLT.Offset + maxLT.TotalLength - minLT.Offset, minusTabbedText.ToString());

			// The selection ends move left by one where the indent pass would have moved them
			// right.
			int newSelStart = newBundledSelection.Offset - (lastCharOnStartIsNotWhitespace ? 1 : 0);
			int newSelLength = Document2.Lines[newMaxTextPos.Line].Offset + newMaxTextPos.Column - (lastCharOnEndIsNotWhitespace ? 1 : 0) - newSelStart;
			Selection = new TextSpan(newSelStart, newSelLength);
			Invalidate();
			Caret.Offset = onStart ? newSelStart : newSelStart + newSelLength;
		}
		finally
		{
			Document2.Undo.EndGroup();
			EndEdit();
		}
		return true;
	}

	#region [ Text processing ]
	/// <summary>
	/// Builds one visual line for each document line.
	/// </summary>
	public void RebuildVisualLines()
	{
		// One visual line is made per document line, spanning its TotalLength, and each line is
		// marked Clean. The list reference is replaced, not changed in place.
		List<ExpressionToken> newLines = new List<ExpressionToken>(Document2.LineCount);
		for (int visLineInd = 0; visLineInd < Document2.LineCount; visLineInd++)
		{
			TextLine ltElement = Document2.Lines[visLineInd];
			ltElement.Status = ItemStatus.Clean;
			newLines.Add(new ExpressionToken(this, ltElement, ltElement.Offset, ltElement.TotalLength));
		}
		this.visualLines = newLines;
	}

	/// <summary>
	/// Measures the pieces of a visual line that spans a whole document line.
	/// </summary>
	public void MeasureVisualLine(ExpressionToken visualLine)
	{
		// Each node's Start is set to the span's pixel width. Its Offset is the span's column
		// within the visual line. The line's Depth becomes the total width and its Length the
		// total character count.
		List<TokenNode> nodes = new List<TokenNode>();
		int textLength = 0;
		int lineWidth = 0;
		foreach (TokenSpan span in visualLine.Line.Spans)
		{
			int spanWidth = 0;
			switch (span.Kind)
			{
				case SpanKind.Text:
					using (Graphics graphics = CreateGraphics())
					{
						spanWidth = TextAreaPainter.MeasureTextWidth(graphics, span.Text, Font);
					}
					break;
				case SpanKind.Space:
					spanWidth = Renderer.SpaceWidth * span.Length;
					break;
				case SpanKind.Tab:
					spanWidth = Renderer.CharWidth * Editor.TabSize * span.Length;
					break;
			}
			TokenNode node = new TokenNode(span);
			node.Start = spanWidth;
			node.Offset = visualLine.Line.Offset + span.Start - visualLine.Start;
			nodes.Add(node);
			textLength += node.Length;
			lineWidth += spanWidth;
		}
		visualLine.Depth = lineWidth;
		visualLine.Length = textLength;
		visualLine.Children = nodes;
	}

	/// <summary>
	/// Breaks a document line into visual lines no wider than the given width.
	/// </summary>
	void PhysicalLineToVisualLines(Graphics graphics, int w, TextLine paragraph, List<ExpressionToken> newLines)
	{
		// Packs whole spans greedily and never splits a span. With w = 100 and span widths 60, 30
		// and 40, the result is [60,30] and [40]. A span wider than w still gets a line of its
		// own.
		ExpressionToken visualLine = new ExpressionToken(this, paragraph, paragraph.Offset);
		visualLine.Children = new List<TokenNode>();
		visualLine.Start = paragraph.Offset;
		foreach (TokenSpan span in paragraph.Spans)
		{
			int spanWidth = 0;
			switch (span.Kind)
			{
				case SpanKind.Text:
					spanWidth = TextAreaPainter.MeasureTextWidth(graphics, span.Text, Font);
					break;
				case SpanKind.Space:
					spanWidth = Renderer.SpaceWidth * span.Length;
					break;
				case SpanKind.Tab:
					spanWidth = Renderer.CharWidth * Editor.TabSize * span.Length;
					break;
			}
			TokenNode node = new TokenNode(span);
			node.Start = spanWidth;
			if (visualLine.Depth + node.Start > w)
			{
				newLines.Add(visualLine);
				visualLine = new ExpressionToken(this, paragraph, paragraph.Offset + span.Start);
				visualLine.Children = new List<TokenNode>();
			}
			// Offsets are relative to the visual line that receives the span, so a new line's
			// first node starts at 0.
			node.Offset = paragraph.Offset + span.Start - visualLine.Start;
			visualLine.Children.Add(node);
			visualLine.Length += node.Length;
			visualLine.Depth += spanWidth;
		}
		newLines.Add(visualLine);
	}

	/// <summary>
	/// Rebuilds the visual lines of the changed document lines, starting
	/// from the given character offset.
	/// </summary>
	public void RelayoutLines(Graphics graphics, int offset)
	{
		int firstDirty = -1;
		int lastDirty = -1;

		lock (visualLines)
		{
			// Collects the run of dirty visual lines that starts at or before the changed offset
			// and stops at the first Clean one. Nothing is done when no line in that run is dirty.
			for (int lineInd = FindFirstDirtyLine(offset); lineInd < visualLines.Count; lineInd++)
			{
				if (visualLines[lineInd].Line.Status == ItemStatus.Clean)
					break;
				if (firstDirty == -1)
					firstDirty = lineInd;
				lastDirty = Math.Max(lastDirty, lineInd);
			}
		}

		if (firstDirty == -1)
			return;

		List<ExpressionToken> rebuiltLines = new List<ExpressionToken>();
		// Every dirty document line is rebuilt, whether wrapped or measured whole, and marked
		// Clean.
		for (int textLineInd = 0; textLineInd < Document2.LineCount; textLineInd++)
		{
			TextLine line = Document2.Lines[textLineInd];
			if (line.Status != ItemStatus.Clean)
			{
				line.Status = ItemStatus.Clean;
				if (Editor.WordWrap)
				{
					PhysicalLineToVisualLines(graphics, Width - 5, line, rebuiltLines);
				}
				else
				{
					ExpressionToken visualLine = new ExpressionToken(this, line, line.Offset, line.TotalLength);
					MeasureVisualLine(visualLine);
					rebuiltLines.Add(visualLine);
				}
			}
		}

		lock (visualLines)
		{
			// The dirty range is replaced by the rebuilt lines.
			visualLines.RemoveRange(firstDirty, lastDirty - firstDirty + 1);
			if (rebuiltLines.Count > 0)
				visualLines.InsertRange(firstDirty, rebuiltLines);

			// The Start of each line after the inserted ones is recomputed from its predecessor's
			// Start plus Length. Stopping at index 0 keeps lineInd - 1 valid.
			for (int lineInd = firstDirty + rebuiltLines.Count; lineInd > 0 && lineInd < visualLines.Count; lineInd++)
				visualLines[lineInd].Start = visualLines[lineInd - 1].Start + visualLines[lineInd - 1].Length;
		}
	}

	public int IndexOfVisualLine(ExpressionToken visualLine)
	{
		// The binary search relies on Start values ascending through the list. As with
		// BinarySearch generally, a miss returns a negative value.
		return visualLines.BinarySearch(visualLine, new LineStartComparer());
	}

	public int FindVisualLineIndex(int offset)
	{
		// LineOffsetComparer treats a line that contains the offset as equal, so the search lands
		// on the containing line. A miss falls back to the last line.
		int index = visualLines.BinarySearch(new ExpressionToken(null, null, offset, 0), new LineOffsetComparer());
		if (index < 0)
			index = visualLines.Count - 1;
		return index;
	}

	int FindFirstDirtyLine(int offset)
	{
		int index = visualLines.BinarySearch(new ExpressionToken(null, null, offset, 0), new LineOffsetComparer());
		if (index < 0)
			index = Math.Max(0, visualLines.Count - 1);

		// Walks back over earlier dirty lines so the rebuild starts at the first line of the
		// contiguous dirty run.
		while (index > 0 && visualLines[index - 1].Line.Status != ItemStatus.Clean)
			index--;

		return index;
	}
	#endregion

	class LineStartComparer : IComparer<ExpressionToken>
	{
		public int Compare(ExpressionToken x, ExpressionToken y)
		{
			// Orders visual lines by their starting offset.
			return x.Start - y.Start;
		}
	}

	class LineOffsetComparer : IComparer<ExpressionToken>
	{
		public int Compare(ExpressionToken x, ExpressionToken y)
		{
			// BinarySearch passes the list element as x and the probe as y. A line that contains
			// the probe's Start therefore compares equal, and other lines compare by start offset.
			if (x.Contains(y.Start))
				return 0;
			return x.Start - y.Start;
		}
	}

	/// <summary>
	/// Matches GotNewLinesOnMainThread so the finished list can be passed through BeginInvoke.
	/// </summary>
	delegate void LayoutReadyHandler(List<ExpressionToken> freshBuiltVisualLines);
}
