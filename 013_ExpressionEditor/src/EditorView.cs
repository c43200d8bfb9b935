/*
 * A Windows Forms control that displays and edits the text of a document owned by a parent
 * TextEditor. It keeps a list of display rows (TextSpan2) built from the document's scanned lines,
 * either one row per line or greedily word-wrapped to the control width. Document events drive
 * layout: a whole-document change resets the caret and rebuilds the rows, an edit relayouts only
 * rows whose source is not yet Measured, and wrapped layout runs on a worker thread whose result
 * is posted back with BeginInvoke. Offsets, line/column positions and pixel points are all
 * converted through the row list, so it must be current before any conversion. Keyboard, mouse,
 * clipboard and drag-drop input first pass through the parent editor's pre-process hooks. Edits
 * then run between BeginEdit and EndEdit inside one undo group, which records the caret and
 * selection before the text changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using CyviNix.ExpressionEditor.TextEditorControl;

#region EditorView

/// <exclude />
internal sealed class EditorView : Control
{
    #region Fields

    /// <exclude />
    private readonly TextEditor _editor;
    /// <exclude />
    private readonly EditorHost _host;
    /// <exclude />
    private readonly EditorPainter _renderer;

    /// <summary>
    /// The brushes are recreated whenever the back or fore color changes, and released in Dispose.
    /// </summary>
    private Brush _backgroundBrush;
    private Brush _foreBrush;

    private CaretController _caretNavigator;
    /// <summary>
    /// Backs Proceed. Input handlers set it to true before dispatching, and handlers that must keep
    /// the new selection set it to false, so the caller does not collapse that selection afterward.
    /// </summary>
    private bool _typeText;
    /// <summary>
    /// When set, a drop onto the current selection is refused, and a Move drop removes the original
    /// text before inserting. The drop, escape and cancel paths clear it.
    /// </summary>
    internal bool isDragMove;
    /// <summary>
    /// Key classification flags: the printable and whitespace flags come from the last KeyPress,
    /// while the plain and navigation flags come from the last ProcessDialogKey.
    /// </summary>
    private bool _printableKey;
    private bool _whitespaceKey;
    private bool _plainKey;
    private bool _navigationKey;
    /// <summary>
    /// Mouse-button and Shift state decide when the selection anchor is cleared: the anchor
    /// survives while either one is still held.
    /// </summary>
    private bool _mouseDown;
    private bool _shiftPressed;
    /// <summary>
    /// Display rows, sorted by Offset with no gaps, so that binary searches by offset work.
    /// RebuildLines and ApplyWrappedLines replace the list as a whole, while RelayoutLines splices
    /// it in place under a lock.
    /// </summary>
    private List<TextSpan2> _lines;
    /// <summary>
    /// The background wrapping thread. While it is alive, typed characters are dropped and
    /// non-navigation keys are left unhandled.
    /// </summary>
    private Thread _paintThread;
    /// <summary>
    /// Debounces word-wrap relayout after resizing, firing 200 ms after the countdown starts.
    /// </summary>
    private System.Windows.Forms.Timer _sizeTimer;
    internal bool disposed;
    /// <summary>
    /// Scroll offset in content pixels. Y is clamped by the setter; X is stored as given.
    /// </summary>
    private Point _scrollPosition = Point.Empty;
    private TextSegment _selection = TextSegment.Empty;
    /// <summary>
    /// Holds Empty unless the caret is next to a parenthesis whose partner was found.
    /// </summary>
    private TextSegment _matchingBrackets = TextSegment.Empty;
    private Rectangle _dragRectangle = Rectangle.Empty;
    /// <summary>
    /// The caret index captured at drag enter. It is recorded in the drop's undo group, so undo
    /// returns the caret to where it was before the drag.
    /// </summary>
    private int _dragCaretIndex = -1;
    /// <summary>
    /// A document offset that is the fixed end when a selection is extended; -1 means no anchor is
    /// set.
    /// </summary>
    private int _selectionAnchor = -1;
    /// <summary>
    /// The last size seen while word wrap is on, so that only real size changes restart the resize
    /// timer.
    /// </summary>
    private Size _lastSize = Size.Empty;

    #endregion

    #region Ctor

    /// <summary>
    /// Wires the view to its editor and document. Dispose removes the same five handlers.
    /// </summary>
    public EditorView(TextEditor parent, EditorHost host)
    {
        // Setup private variables.
        this._editor = parent;
        this._host = host;
        // The painter is created before ApplyColors runs, because ApplyColors asks it to measure
        // font metrics.
        this._renderer = new EditorPainter(this);
        this._backgroundBrush = new SolidBrush(BackColor);
        this._foreBrush = new SolidBrush(ForeColor);
        // The caret controller is created before ApplyColors, which moves and refreshes the caret.
        this._caretNavigator = new CaretController(this);

        // Set the style of this control for optimal drawing.
        this.AllowDrop = true;
        this.Cursor = Cursors.IBeam;
        // Double buffering, together with the empty OnPaintBackground, lets the painter draw every
        // pixel without the background being erased first.
        this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        this.SetStyle(ControlStyles.Opaque, false);
        this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

        // The row list stays empty until the editor loads or the document changes.
        _lines = new List<TextSpan2>();

        // The timer is configured here but only started from OnResize.
        this._sizeTimer = new System.Windows.Forms.Timer();
        this._sizeTimer.Interval = 200;
        this._sizeTimer.Tick += new EventHandler(SizeTimerTick);

        // Setting BackColor and ForeColor here raises the color-changed overrides, which replace
        // the brushes made just above.
        ApplyColors();

        // Load, whole-document changes, incremental edits, caret moves and highlighter refreshes
        // each drive layout or repainting.
        this.Editor.Load += new EventHandler(Editor_Load);
        this.Document.Changed += new EventHandler(OnDocumentChanged);
        this.Document.Edited += new ItemEventHandler(Document_Edited);
        this._caretNavigator.PositionChanged += new EventHandler(Caret_PositionChanged);
        this.Document.Highlighter.Refreshed += new EventHandler(Highlighter_Changed);
    }

    #endregion

    #region Dispose

    protected override void Dispose(bool disposing)
    {
        // The flag is set whether or not managed resources are being released.
        this.disposed = true;

        if (disposing)
        {
            if (this._paintThread != null)
            {
                // The wrapping thread is stopped and joined before the brushes and the caret go
                // away, so that it is no longer running during teardown.
                this._paintThread.Abort();
                this._paintThread.Join();
                this._paintThread = null;
            }
            if (this._foreBrush != null)
            {
                this._foreBrush.Dispose();
                this._foreBrush = null;
            }
            if (this._backgroundBrush != null)
            {
                this._backgroundBrush.Dispose();
                this._backgroundBrush = null;
            }
            if (this._caretNavigator != null)
            {
                // The handler is detached before the caret is disposed, so a final position change
                // cannot reach this view.
                this._caretNavigator.PositionChanged -= new EventHandler(Caret_PositionChanged);
                this._caretNavigator.Dispose();
                this._caretNavigator = null;
            }

            // Removing a freshly created delegate works because delegate equality compares the
            // target and the method.
            this.Document.Highlighter.Refreshed -= new EventHandler(Highlighter_Changed);
            this.Document.Changed -= new EventHandler(OnDocumentChanged);
            this.Document.Edited -= new ItemEventHandler(Document_Edited);
            this.Editor.Load -= new EventHandler(Editor_Load);
        }
        base.Dispose(disposing);
    }

    #endregion

    #region Properties

    /// <summary>
    /// The setter clamps Y to the range 0 to ScrollableLineCount * LineHeight. For example, with 10
    /// rows, LineHeight 15 and Height 150, VisibleLineRows is 11 and ScrollableLineCount is 10 + 1
    /// + 22 / 3 = 18, so Y is limited to 270.
    /// </summary>
    public Point ScrollPosition
    {
        get
        {
            return this._scrollPosition;
        }
        set
        {
            int newX = value.X;
            int newY = Math.Min(ScrollableLineCount * LineHeight, Math.Max(0, value.Y));
            Point newPoint = new Point(newX, newY);

            if (this._scrollPosition != newPoint)
            {
                this._scrollPosition = newPoint;
                // Repainting happens only on a real change, but the caret is repositioned after
                // every assignment.
                this.Invalidate();	// Only repaint needed if changed
            }

            this._caretNavigator.UpdateCaretPosition();
        }
    }

    public TextDocument Document
    {
        get
        {
            return this._editor.Document;
        }
    }

    public EditorPainter Renderer
    {
        get
        {
            return this._renderer;
        }
    }

    public int ContentHeight
    {
        get
        {
            // This is the pixel height of all rows, without the extra scroll room that
            // ScrollableLineCount adds.
            return Lines.Count * LineHeight;
        }
    }

    public int LineHeight
    {
        get
        {
            return this._renderer.LineHeight;
        }
    }

    public int ScrollableLineCount
    {
        get
        {
            // One extra row plus two-thirds of a page lets the last line be scrolled well above
            // the bottom edge.
            return Lines.Count + 1 + VisibleLineRows * 2 / 3;
        }
    }

    public int FirstVisibleLine
    {
        get
        {
            // The row index is clamped to the range 0 to count - 1. An empty row list still yields
            // 0.
            return Math.Max(0, Math.Min(ScrollPosition.Y / LineHeight, _lines.Count - 1));
        }
        set
        {
            // The scroll position is assigned only when the row differs, which avoids the caret
            // update the setter always performs.
            if (FirstVisibleLine != value)
            {
                ScrollPosition = new Point(ScrollPosition.X, value * LineHeight);
            }
        }
    }

    public int VisibleLineRows
    {
        get
        {
            // The + 1 counts the partly visible row at the bottom. For example, Height 100 with
            // LineHeight 15 gives 6 + 1 = 7.
            return Height / LineHeight + 1;
        }
    }

    public int VisibleColumns
    {
        get
        {
            // Integer division by the character width, minus one column of margin. For example,
            // Width 300 with CharWidth 7 gives 42 - 1 = 41.
            return Width / _renderer.CharWidth - 1;
        }
    }

    public Brush BackBrush
    {
        get
        {
            return this._backgroundBrush;
        }
    }

    public Brush ForeBrush
    {
        get
        {
            return this._foreBrush;
        }
    }

    public CaretController Caret
    {
        get
        {
            return this._caretNavigator;
        }
    }

    public TextEditor Editor
    {
        get
        {
            return this._editor;
        }
    }

    public EditorHost Host
    {
        get
        {
            return this._host;
        }
    }

    public bool Proceed
    {
        get
        {
            return this._typeText;
        }
        set
        {
            this._typeText = value;
        }
    }

    public TextSegment Selection
    {
        get
        {
            return _selection;
        }
        set
        {
            // Assigning null resets the selection to an empty segment at the caret's current
            // offset.
            _selection = value ?? new TextSegment(GetOffset(Caret.Location), 0);
        }
    }

    public bool IsPrintableKey
    {
        get
        {
            return this._printableKey;
        }
        set
        {
            this._printableKey = value;
        }
    }

    public bool IsWhitespaceKey
    {
        get
        {
            return this._whitespaceKey;
        }
        set
        {
            this._whitespaceKey = value;
        }
    }

    /// <summary>
    /// Read-only; only ProcessDialogKey sets this flag.
    /// </summary>
    public bool IsPlainKey
    {
        get
        {
            return this._plainKey;
        }
    }

    public bool IsNavigationKey
    {
        get
        {
            return this._navigationKey;
        }
    }

    public TextSegment MatchingBrackets
    {
        get
        {
            // The segment starts at the opening parenthesis, and its length reaches the closing
            // one (the close offset minus the open offset).
            return this._matchingBrackets;
        }
    }

    internal Rectangle DragRectangle
    {
        get
        {
            return this._dragRectangle;
        }
        set
        {
            this._dragRectangle = value;
        }
    }

    public List<TextSpan2> Lines
    {
        get
        {
            return this._lines;
        }
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// The caret goes to the origin before layout, so it never points into rows that do not exist
    /// yet.
    /// </summary>
    private void Editor_Load(object sender, EventArgs e)
    {
        Caret.Location = new TextPosition(0, 0);
        RefreshLayout();
    }

    /// <summary>
    /// Ignored until the editor has loaded, because Editor_Load performs the first layout itself.
    /// </summary>
    internal void OnDocumentChanged(object sender, EventArgs e)
    {
        if (!Editor.IsLoaded)
            return;

        Caret.Location = new TextPosition(0, 0);
        CollapseSelection();
        RefreshLayout();
    }

    private void Document_Edited(object sender, ResultItem item)
    {
        // When the document becomes empty, the rows are rebuilt at once, because incremental
        // relayout has nothing left to splice.
        if (Document.TextLength == 0)
            RebuildLines();

        // An edit relayouts from its start offset only when it reports a non-zero end offset or a
        // label.
        if (item.EndOffset > 0 || !string.IsNullOrEmpty(item.Label))
        {
            using (Graphics g = CreateGraphics())
            {
                RelayoutLines(g, item.StartOffset);
            }
        }

        // The caret is clamped after relayout, because the rows it indexes may have shrunk.
        Caret.ClampPosition();
        UpdateMatchingBrackets();
        Invalidate();
    }

    private void Caret_PositionChanged(object sender, EventArgs e)
    {
        // Every caret move scrolls the caret into view. An empty selection then follows the caret,
        // and the view repaints only if the bracket highlight changed.
        ScrollCaretIntoView();

        if (Selection.Length == 0)
            Selection = new TextSegment(Caret.Index, 0);

        if (UpdateMatchingBrackets())
            Invalidate();
    }

    private void Highlighter_Changed(object sender, EventArgs e)
    {
        Invalidate();
    }

    #endregion

    #region Layout

    /// <summary>
    /// Without word wrap, or when the text is empty, the rows are rebuilt synchronously. Otherwise
    /// any running worker is aborted and a new one wraps every document line to Width - 5 pixels.
    /// </summary>
    public void RefreshLayout()
    {
        if (!Editor.WordWrap || Document.TextLength == 0)
        {
            RebuildLines();
            return;
        }

        if (_paintThread != null && _paintThread.IsAlive)
        {
            _paintThread.Abort();
            _paintThread = null;
        }

        // The wait cursor is restored to the I-beam in ApplyWrappedLines.
        Cursor = Cursors.WaitCursor;
        _paintThread = new Thread(new ParameterizedThreadStart(WrapLinesWorker));
        _paintThread.SetApartmentState(ApartmentState.STA);
        // The width is captured at start. A later resize is handled by the timer calling this
        // method again.
        _paintThread.Start(new object[] { Document.Lines, Width - 5 });
    }

    /// <summary>
    /// Runs on the worker thread. Each scanned line is marked Measured and wrapped into a private
    /// list, and the result is posted to the UI thread. An aborted run swallows the abort exception
    /// and posts nothing.
    /// </summary>
    private void WrapLinesWorker(object state)
    {
        try
        {
            object[] args = (object[])state;
            List<ScanContext> contexts = (List<ScanContext>)args[0];
            int maxWidth = (int)args[1];
            List<TextSpan2> lines = new List<TextSpan2>();

            using (Graphics g = CreateGraphics())
            {
                for (int i = 0; i < contexts.Count; i++)
                {
                    ScanContext context = contexts[i];
                    context.State = Placement.Measured;
                    WrapLine(g, maxWidth, context, lines);
                }
            }

            LinesWrappedHandler handler = new LinesWrappedHandler(ApplyWrappedLines);
            // BeginInvoke marshals the new rows to the UI thread, so _lines is only swapped there.
            BeginInvoke(handler, new object[] { lines });
        }
        catch (ThreadAbortException)
        {
        }
    }

    /// <summary>
    /// Runs on the UI thread. The caret index is saved before the rows are swapped. The caret is
    /// clamped to the new rows, the scroll bars are resized, and the saved index is assigned back
    /// before the view scrolls to the caret.
    /// </summary>
    private void ApplyWrappedLines(List<TextSpan2> newLines)
    {
        this.Cursor = Cursors.IBeam;

        if (newLines == null)
            return;

        int caretIndex = Caret.Index;
        _lines = newLines;
        Caret.ClampPosition();
        Host.UpdateScrollBars();
        Caret.Index = caretIndex;
        Host.ScrollToCaret();
        Invalidate();
    }

    public void RebuildLines()
    {
        // Builds one row per document line, spanning the line's full length, and marks every
        // source Measured. No token widths are measured here.
        List<TextSpan2> lines = new List<TextSpan2>(Document.LineCount);
        for (int i = 0; i < Document.LineCount; i++)
        {
            ScanContext context = Document.Lines[i];
            context.State = Placement.Measured;
            lines.Add(new TextSpan2(this, context, context.StartOffset, context.Length));
        }
        _lines = lines;
    }

    /// <summary>
    /// Fills a row's parts and totals. Each part stores its pixel width in Line and adds its Width
    /// to the row's Length. Text is measured with the font, a space run is SpaceWidth * length, and
    /// a tab run is CharWidth * TabSize * length (for example 7 * 4 * 2 = 56 for two tabs); other
    /// kinds count as zero width.
    /// </summary>
    public void MeasureLine(TextSpan2 line)
    {
        List<TokenPart> parts = new List<TokenPart>();
        int length = 0;
        int extent = 0;

        foreach (TextSpan token in line.Source.Tokens)
        {
            int width = 0;
            switch (token.Kind)
            {
                case TokenKind.Text:
                    // A Graphics object is created and disposed for each text token.
                    using (Graphics g = CreateGraphics())
                    {
                        width = EditorPainter.MeasureTextWidth(g, token.Text, Font);
                    }
                    break;
                case TokenKind.Space:
                    width = Renderer.SpaceWidth * token.Length;
                    break;
                case TokenKind.Tab:
                    width = Renderer.CharWidth * Editor.TabSize * token.Length;
                    break;
            }

            TokenPart part = new TokenPart(token);
            part.Line = width;
            // Part starts are stored relative to the row's Offset, not to the document.
            part.Start = line.Source.StartOffset + token.Start - line.Offset;
            parts.Add(part);
            length += part.Width;
            extent += width;
        }

        line.Extent = extent;
        line.Length = length;
        line.Parts = parts;
    }

    /// <summary>
    /// Greedy wrapping: tokens are never split. When adding a token would push the row's pixel
    /// extent past maxWidth, the row is closed and a new row starts at that token's document
    /// offset. For example, with maxWidth 100 and tokens of 60, 30 and 20 pixels, the first row
    /// holds 90 pixels and the 20-pixel token opens a second row.
    /// </summary>
    private void WrapLine(Graphics g, int maxWidth, ScanContext context, List<TextSpan2> result)
    {
        TextSpan2 line = new TextSpan2(this, context, context.StartOffset);
        line.Parts = new List<TokenPart>();
        line.Offset = context.StartOffset;

        foreach (TextSpan token in context.Tokens)
        {
            int width = 0;
            switch (token.Kind)
            {
                case TokenKind.Text:
                    width = EditorPainter.MeasureTextWidth(g, token.Text, Font);
                    break;
                case TokenKind.Space:
                    width = Renderer.SpaceWidth * token.Length;
                    break;
                case TokenKind.Tab:
                    width = Renderer.CharWidth * Editor.TabSize * token.Length;
                    break;
            }

            TokenPart part = new TokenPart(token);
            part.Line = width;

            if (line.Extent + part.Line > maxWidth)
            {
                result.Add(line);
                line = new TextSpan2(this, context, context.StartOffset + token.Start);
                line.Parts = new List<TokenPart>();
            }

            // The part start is computed after a possible break, so it is relative to whichever
            // row receives the token.
            part.Start = context.StartOffset + token.Start - line.Offset;
            line.Parts.Add(part);
            line.Length += part.Width;
            line.Extent += width;
        }

        result.Add(line);
    }

    /// <summary>
    /// Finds the contiguous run of rows whose source is not Measured, starting from the first dirty
    /// row at or before the offset. It builds fresh rows for every document line still not
    /// Measured, splices them in place of that run, then re-chains the offsets of the rows that
    /// follow.
    /// </summary>
    public void RelayoutLines(Graphics g, int offset)
    {
        int first = -1;
        int last = -1;

        lock (_lines)
        {
            for (int i = FindFirstDirtyLine(offset); i < _lines.Count; i++)
            {
                if (_lines[i].Source.State == Placement.Measured)
                    break;

                if (first == -1)
                    first = i;

                last = Math.Max(last, i);
            }
        }

        // If no dirty row is found, the layout is left untouched.
        if (first == -1)
            return;

        List<TextSpan2> rebuilt = new List<TextSpan2>();
        for (int i = 0; i < Document.LineCount; i++)
        {
            ScanContext context = Document.Lines[i];
            if (context.State != Placement.Measured)
            {
                context.State = Placement.Measured;
                if (Editor.WordWrap)
                {
                    WrapLine(g, Width - 5, context, rebuilt);
                }
                else
                {
                    TextSpan2 line = new TextSpan2(this, context, context.StartOffset, context.Length);
                    MeasureLine(line);
                    rebuilt.Add(line);
                }
            }
        }

        lock (_lines)
        {
            // Removes the stale run, inserts the rebuilt rows at the same index, and leaves every
            // other row object in place.
            _lines.RemoveRange(first, last - first + 1);
            if (rebuilt.Count > 0)
                _lines.InsertRange(first, rebuilt);

            // Each following row starts where the previous one ends. For example, a row at offset
            // 40 with length 12 puts the next row at 52. When nothing was rebuilt at index 0, the
            // loop does not run.
            for (int i = first + rebuilt.Count; i > 0 && i < _lines.Count; i++)
            {
                _lines[i].Offset = _lines[i - 1].Offset + _lines[i - 1].Length;
            }
        }
    }

    public int IndexOfLine(TextSpan2 line)
    {
        // Binary search on exact start offsets. It needs the rows sorted by Offset and returns a
        // negative value when no row starts at that offset.
        return _lines.BinarySearch(line, new LineStartComparer());
    }

    public int FindLineIndex(int offset)
    {
        // The comparer treats a row containing the probe offset as equal. An offset that no row
        // contains maps to the last row, and with no rows at all the result is -1.
        int index = _lines.BinarySearch(new TextSpan2(null, null, offset, 0), new LineOffsetComparer());
        if (index < 0)
            index = _lines.Count - 1;
        return index;
    }

    /// <summary>
    /// Like FindLineIndex, but it then steps back over preceding rows whose source is not Measured,
    /// so relayout begins at the start of a dirty run. An empty list gives 0.
    /// </summary>
    private int FindFirstDirtyLine(int offset)
    {
        int index = _lines.BinarySearch(new TextSpan2(null, null, offset, 0), new LineOffsetComparer());
        if (index < 0)
            index = Math.Max(0, _lines.Count - 1);

        while (index > 0 && _lines[index - 1].Source.State != Placement.Measured)
        {
            index--;
        }
        return index;
    }

    #endregion

    #region Colors

    protected override void OnBackColorChanged(EventArgs e)
    {
        // The old brush is disposed before it is replaced, so only one background brush is alive
        // at a time.
        if (_backgroundBrush != null)
            _backgroundBrush.Dispose();

        this._backgroundBrush = new SolidBrush(base.BackColor);

        base.OnBackColorChanged(e);
    }

    protected override void OnForeColorChanged(EventArgs e)
    {
        if (_foreBrush != null)
            _foreBrush.Dispose();

        this._foreBrush = new SolidBrush(base.ForeColor);

        base.OnForeColorChanged(e);
    }

    /// <summary>
    /// Copies the editor's colors, remeasures font metrics, and moves the caret back to the origin.
    /// Because OnFontChanged calls this method, any font change also resets the caret.
    /// </summary>
    public void ApplyColors()
    {
        this.BackColor = this._editor.BackColor;
        this.ForeColor = this._editor.TextColor;

        this._renderer.MeasureMetrics();
        this.Caret.Location = new TextPosition(0, 0);
        this._caretNavigator.Refresh();

        Invalidate();
    }

    protected override void OnFontChanged(EventArgs e)
    {
        ApplyColors();
    }

    /// <summary>
    /// Background erasing is suppressed; OnPaint hands the whole client rectangle to the painter.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs e)
    {
    }

    #endregion

    #region Brackets

    /// <summary>
    /// Checks four cases in order and keeps the first hit: '(' at the caret, ')' before the caret,
    /// '(' before the caret, then ')' at the caret. For example, in "f(a)" with the caret at offset
    /// 1, the first case finds the close at 3 and yields segment (1, 2). Returns true only when the
    /// highlight changes, so callers repaint only then.
    /// </summary>
    private bool UpdateMatchingBrackets()
    {
        TextSegment match = TextSegment.Empty;
        int offset = GetOffset(Caret.Location);

        if (offset < Document.TextLength)
        {
            // Handle opening parenthesis.
            if (Document.Text[offset] == '(')
            {
                // The search starts after the opening parenthesis, so the parenthesis itself does
                // not raise the depth.
                int close = FindMatchingRightParen(offset + 1);
                if (close != -1)
                    match = new TextSegment(offset, close - offset);
            }
        }

        if (match.IsEmpty() && offset > 0)
        {
            // Handle closing parenthesis.
            if (Document.Text[offset - 1] == ')')
            {
                // The search starts two characters back, skipping the ')' that sits just before
                // the caret.
                int open = FindMatchingLeftParen(offset - 2);
                int close = offset - 1;
                if (open != -1)
                    match = new TextSegment(open, close - open);
            }
        }

        if (match.IsEmpty() && offset > 0)
        {
            if (Document.Text[offset - 1] == '(')
            {
                int open = offset - 1;
                int close = FindMatchingRightParen(offset);
                if (close != -1)
                    match = new TextSegment(open, close - open);
            }
        }

        if (match.IsEmpty() && offset < Document.TextLength)
        {
            if (Document.Text[offset] == ')')
            {
                int open = FindMatchingLeftParen(offset - 1);
                if (open != -1)
                    match = new TextSegment(open, offset - open);
            }
        }

        // Compared with object.Equals, so the result depends on how TextSegment defines equality.
        if (!object.Equals(_matchingBrackets, match))
        {
            _matchingBrackets = match;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Scans left with a depth counter. Each ')' passed must be cancelled by a '(' before one at
    /// depth 0 counts as the match; -1 means the start of the text was reached.
    /// </summary>
    private int FindMatchingLeftParen(int index)
    {
        int depth = 0;
        while (index >= 0)
        {
            char c = Document.Text[index];
            if (c == ')')
            {
                depth++;
            }
            else if (c == '(')
            {
                if (depth == 0)
                    return index;
                depth--;
            }
            index--;
        }
        return -1;
    }

    /// <summary>
    /// The mirror of FindMatchingLeftParen: it scans right, letting inner '(' ... ')' pairs cancel,
    /// and returns -1 at the end of the text.
    /// </summary>
    private int FindMatchingRightParen(int index)
    {
        int depth = 0;
        while (index < Document.TextLength)
        {
            char c = Document.Text[index];
            if (c == '(')
            {
                depth++;
            }
            else if (c == ')')
            {
                if (depth == 0)
                    return index;
                depth--;
            }
            index++;
        }
        return -1;
    }

    #endregion

    #region Positions

    public int GetOffset(TextPosition position)
    {
        // A line index outside the rows maps to offset 0 instead of throwing.
        if (position.Line < 0 || position.Line >= Lines.Count)
            return 0;

        TextSpan2 line = Lines[position.Line];
        // The column is clamped to the row's Width, so a column past the visible end lands at that
        // end.
        return line.Offset + Math.Min(position.Column, line.Width);
    }

    public TextPosition GetPosition(int offset)
    {
        // Offsets at or below zero map to the origin; offsets at or past the text length map to
        // the end of the last row.
        if (offset <= 0)
            return new TextPosition(0, 0);

        if (offset >= Document.TextLength)
            return new TextPosition(Lines.Count - 1, Math.Max(0, Lines[Lines.Count - 1].Width));

        int line = FindLineIndex(offset);
        // The column is the distance from the row start, clamped to the row's End.
        return new TextPosition(line, Math.Min(offset - _lines[line].Offset, _lines[line].End));
    }

    public Point GetPointForOffset(int offset)
    {
        // Without a window handle no Graphics can be created, so the origin point is returned.
        if (IsHandleCreated)
        {
            using (Graphics g = CreateGraphics())
            {
                return GetPointForOffsetWith(g, offset);
            }
        }
        return Point.Empty;
    }

    public Point GetPointForOffsetWith(Graphics g, int offset)
    {
        TextPosition position = GetPosition(offset);
        return MeasurePoint(g, position.Line, position.Column);
    }

    public Point GetPointForPosition(TextPosition position)
    {
        if (IsHandleCreated)
        {
            using (Graphics g = CreateGraphics())
            {
                return MeasurePoint(g, position.Line, position.Column);
            }
        }
        return Point.Empty;
    }

    public Point GetPointForPositionWith(Graphics g, TextPosition position)
    {
        return MeasurePoint(g, position.Line, position.Column);
    }

    public Point GetPointForLineColumn(int line, int column)
    {
        if (IsHandleCreated)
        {
            using (Graphics g = CreateGraphics())
            {
                return MeasurePoint(g, line, column);
            }
        }
        return Point.Empty;
    }

    public Point MeasurePoint(Graphics g, int line, int column)
    {
        Point location = Point.Empty;

        if (Lines.Count == 0)
            return location;

        TextSpan2 row = Lines[line];
        int x = 0;

        foreach (TokenPart part in row.Parts)
        {
            if (part.Covers(column))
            {
                // A column equal to the part start adds nothing from that part.
                if (column > part.Start)
                {
                    string text = part.Text.Substring(0, column - part.Start);
                    switch (part.Kind)
                    {
                        case TokenKind.Text:
                            x += EditorPainter.MeasureTextWidth(g, text, Font);
                            break;
                        case TokenKind.Space:
                            x += Renderer.SpaceWidth * text.Length;
                            break;
                        case TokenKind.Tab:
                            x += Renderer.CharWidth * Editor.TabSize * text.Length;
                            break;
                    }
                }
                break;
            }

            switch (part.Kind)
            {
                case TokenKind.Text:
                    x += EditorPainter.MeasureTextWidth(g, part.Text, Font);
                    break;
                case TokenKind.Space:
                    x += Renderer.SpaceWidth * part.Width;
                    break;
                case TokenKind.Tab:
                    x += Renderer.CharWidth * Editor.TabSize * part.Width;
                    break;
            }
        }

        // Work out y.
        location.Y = line * LineHeight;
        location.X = x;
        return location;
    }

    public int GetOffsetAtPoint(Point point)
    {
        return GetOffset(GetPositionAtPoint(point));
    }

    public TextPosition GetPositionAtPoint(Point point)
    {
        // The client point is converted to content coordinates by adding the scroll offset. The
        // row index is clamped to the range 0 to count - 1.
        int line = Math.Max(0, (point.Y + ScrollPosition.Y) / LineHeight);
        int column = 0;

        if (line > Lines.Count - 1)
            line = Lines.Count - 1;

        TextSpan2 row = Lines[line];

        using (Graphics g = CreateGraphics())
        {
            int x = 0;
            foreach (TokenPart part in row.Parts)
            {
                // Whole parts are skipped by their stored pixel width. Inside the part that
                // crosses the point, prefixes grow one character at a time until the measured
                // width passes the point. For example, with parts of 30 and 20 pixels and x at 40,
                // the first part is skipped and the scan starts in the second.
                if (x + part.Line > point.X + ScrollPosition.X)
                {
                    for (int i = 0; i < part.Width; i++)
                    {
                        if (x + EditorPainter.MeasureTextWidth(g, part.Text.Substring(0, i + 1), Font) > point.X + ScrollPosition.X)
                        {
                            column += i;
                            break;
                        }
                    }
                    break;
                }

                x += part.Line;
                // A point past the end of the row yields a column equal to the row's total
                // character count.
                column += part.Width;
            }
        }

        return new TextPosition(line, column);
    }

    public void ScrollCaretIntoView()
    {
        // Delegates to the host, passing the caret's Column and Line.
        _host.ScrollToLocation(Caret.Column, Caret.Line);
    }

    public void SetCaretAt(Point point)
    {
        Caret.Location = GetPositionAtPoint(point);
    }

    #endregion

    #region Methods

    public void BeginEdit()
    {
        // Every edit method in this class calls BeginEdit and EndEdit as a pair, with EndEdit in a
        // finally block.
        this._editor.BeginUpdate();
    }

    public void EndEdit()
    {
        this._editor.EndUpdate();
    }

    #endregion

    #region OnPaint

    /// <summary>
    /// Occurs when Screen is resized.  Starts the timer to initiate text view change.
    /// </summary>
    protected override void OnResize(EventArgs e)
    {
        // Resizing only matters for word wrap. A real size change stops the timer first, which
        // restarts its countdown. Start on a timer that is already running leaves its countdown
        // alone.
        if (this._editor.WordWrap)
        {
            if (this._lastSize != this.Size)
            {
                this._lastSize = this.Size;
                this._sizeTimer.Stop();
            }
            this._sizeTimer.Start();
        }
        base.OnResize(e);
    }

    /// <summary>
    /// Reinitializes to force the display and calculations to redraw.
    /// </summary>
    private void SizeTimerTick(object sender, EventArgs e)
    {
        // Stopped first, so each resize burst causes only one relayout.
        this._sizeTimer.Stop();
        this.RefreshLayout();
    }

    /// <summary>
    /// Paints the visible rows.
    /// </summary>
    /// <param name="e">A <see cref="System.Windows.Forms.PaintEventArgs"/> that contains the event data.</param>
    protected override void OnPaint(PaintEventArgs e)
    {
        // The whole client rectangle is painted, not only the clip region.
        this._renderer.PaintRows(e.Graphics, ClientRectangle);
        base.OnPaint(e);
    }

    #endregion

    #region KeyDown

    protected override bool ProcessDialogChar(char charCode)
    {
        if (this.Focused && (ModifierKeys & Keys.Alt) != Keys.Alt)
        {
            // Without Alt the character belongs to the editor.
            return false;
        }
        return base.ProcessDialogChar(charCode);
    }

    protected override bool ProcessDialogKey(Keys keyData)
    {
        if (this.Focused)
        {
            // A chord is a modifier held together with another key. Any chord clears the printable
            // and whitespace flags left over from the last KeyPress.
            bool chord = ((keyData & Keys.Control) == Keys.Control && keyData != Keys.Control) ||
                ((keyData & Keys.Shift) == Keys.Shift && keyData != Keys.Shift) ||
                ((keyData & Keys.Alt) == Keys.Alt && keyData != Keys.Alt);

            if (chord)
            {
                this._printableKey = false;
                this._whitespaceKey = false;
                this._plainKey = true;
            }
            else
            {
                this._plainKey = false;
            }

            // If the keyboard event is a cursor movement mark it as navigation.
            if ((keyData & Keys.Home) == Keys.Home ||
                (keyData & Keys.End) == Keys.End ||
                (keyData & Keys.Left) == Keys.Left ||
                (keyData & Keys.Right) == Keys.Right ||
                (keyData & Keys.Up) == Keys.Up ||
                (keyData & Keys.Down) == Keys.Down)
            {
                this._navigationKey = true;
            }
            else
            {
                this._navigationKey = false;
            }

            // Thread is open return false allowing env to handle event.
            if (_paintThread != null && _paintThread.IsAlive &&
                this._navigationKey == false)
            {
                return false;
            }

            // Local variable to check if event is consumed.
            bool consumed = false;

            // Pre process key event.
            _editor.OnPreProcessKey(keyData, ref consumed);

            // A key consumed by the editor's hook skips the shortcut table and the post-process
            // hook.
            if (consumed)
            {
                return true;
            }

            // Setup key event return value.
            this.Proceed = true;

            // Fire key event.
            bool processed = KeyBindings.HandleShortcut(this, keyData);

            if (processed)
            {
                // A handled shortcut that left Proceed set collapses any selection at the caret.
                if (this.Proceed && !this.Selection.IsEmpty())
                {
                    CollapseSelection();
                }
            }
            else
            {
                // Not handled.
                processed = base.ProcessDialogKey(keyData);
            }

            // Post process key event.
            _editor.OnPostProcessKey(keyData);

            return processed;
        }

        return base.ProcessDialogKey(keyData);
    }

    /// <summary>
    /// Occurs on a keypress event and determines if any text was typed.
    /// </summary>
    /// <param name="e">A <see cref="System.Windows.Forms.KeyPressEventArgs"/> that contains the event data.</param>
    protected override void OnKeyPress(KeyPressEventArgs e)
    {
        // The flags are set before base.OnKeyPress, so KeyPress subscribers see this key's
        // classification.
        this._printableKey = !char.IsControl(e.KeyChar);

        this._whitespaceKey = char.IsWhiteSpace(e.KeyChar);

        base.OnKeyPress(e);

        // Typing is dropped while the wrap worker is alive, but the event is still marked handled.
        if (_paintThread == null || _paintThread.IsAlive == false)
        {
            PrintTypedText(e.KeyChar);
        }
        e.Handled = true;
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        if (e.KeyCode == Keys.ShiftKey)
        {
            this._shiftPressed = true;
            // Pressing Shift fixes the anchor at the selection start, unless an anchor already
            // exists from a held mouse button.
            if (_selectionAnchor == -1)
                _selectionAnchor = Selection.Start;
        }

        base.OnKeyDown(e);
    }

    protected override void OnKeyUp(KeyEventArgs e)
    {
        if (e.KeyCode == Keys.ShiftKey)
        {
            this._shiftPressed = false;
            // Releasing Shift clears the anchor unless the left button is still down.
            if (!this._mouseDown)
                _selectionAnchor = -1;
        }

        base.OnKeyUp(e);
    }

    #region Key Printing

    /// <summary>
    /// Converts the Key press Char event into a typed character.
    /// </summary>
    /// <param name="charCode">The character typed.</param>
    private void PrintTypedText(char charCode)
    {
        // Ignore control characters
        if (charCode < ' ')
            return;

        // Send to method.
        InsertCharacter(charCode);
    }

    /// <summary>
    /// Deletes the highlighted region if any, then collapses the selection at the caret.
    /// </summary>
    private void DeleteSelectedTextHelper()
    {
        if (_editor.ReadOnly)
            return;

        if (Selection.IsEmpty())
            return;

        // Start and length are read before CollapseSelection, because collapsing replaces the
        // selection with an empty one at the caret.
        int start = _selection.Start;
        int length = _selection.Length;

        CollapseSelection();

        Document.Remove(start, length);
    }

    /// <summary>
    /// Inserts a typed character at the cursor position.
    /// </summary>
    /// <param name="character">The character to insert.</param>
    public void InsertCharacter(char character)
    {
        // Unicode whitespace other than tab and newline is typed as a plain space.
        if (_editor.ReadOnly)
            return;

        if (char.IsWhiteSpace(character) && character != '\t' && character != '\n')
            character = ' ';

        string text = char.ToString(character);

        // The caret, and when a selection exists the selection, are recorded before any text
        // change. This lets one undo step restore both.
        BeginEdit();
        Document.UndoHistory.BeginGroup();
        Document.UndoHistory.Record(new SetCaretEdit(this, Caret.Index));
        try
        {
            if (!Selection.IsEmpty())
            {
                Document.UndoHistory.Record(new SetTargetEdit(this, Selection));
                Caret.Location = GetPosition(Selection.Start);
                DeleteSelectedTextHelper();
            }

            int caretOffset = Caret.Index;

            // With auto pairs on, typing ')' or '\'' directly before the same character inserts
            // nothing; the empty selection is moved just past the existing character. The early
            // return still closes the undo group in the finally block.
            if (Editor.AutoInsertPairs)
            {
                // Overstrike the closing symbol.
                if (character == ')' && caretOffset < Document.TextLength && Document.Text[caretOffset] == ')')
                {
                    Selection = new TextSegment(caretOffset + 1, 0);
                    Caret.Line += 1;
                    return;
                }

                if (character == '\'' && caretOffset < Document.TextLength && Document.Text[caretOffset] == '\'')
                {
                    Selection = new TextSegment(caretOffset + 1, 0);
                    Caret.Line += 1;
                    return;
                }

                // A '(' or '\'' typed at the end of the text or before a control character gets
                // resource text appended to the inserted string.
                if (character == '(')
                {
                    if (caretOffset == Document.TextLength || char.IsControl(Document.Text, caretOffset))
                        text += ResourceStrings.ReadString("", 61942);
                }
                else if (character == '\'')
                {
                    if (caretOffset == Document.TextLength || char.IsControl(Document.Text, caretOffset))
                        text += ResourceStrings.ReadString("", 61245);
                }
            }

            // The caret always advances by one character, so any appended text ends up after the
            // caret. For example, typing '(' at the end of "f" inserts at offset 1 and puts the
            // caret at 2.
            Selection = new TextSegment(caretOffset + 1, 0);

            // Insert the text, then set the caret
            Document.Insert(caretOffset, text);

            // Update caret position.
            Caret.Index = caretOffset + 1;
        }
        finally
        {
            Document.UndoHistory.EndGroup();
            EndEdit();
        }
        this.Invalidate();
    }

    /// <summary>
    /// Inserts text into the editable text area at the cursor position.
    /// </summary>
    /// <param name="text">The text to insert.</param>
    public void InsertText(string text)
    {
        // Works like InsertCharacter for a whole string, but with no whitespace normalization and
        // no pairing.
        if (_editor.ReadOnly)
            return;

        BeginEdit();
        Document.UndoHistory.BeginGroup();
        Document.UndoHistory.Record(new SetCaretEdit(this, Caret.Index));
        try
        {
            if (!Selection.IsEmpty())
            {
                Document.UndoHistory.Record(new SetTargetEdit(this, Selection));
                Caret.Index = Selection.Start;
                DeleteSelectedTextHelper();
                // After the deletion the caret is set again to the collapsed selection's start,
                // which is the insertion point.
                Caret.Index = Selection.Start;
            }

            int caretOffset = Caret.Index;

            // The selection is moved past the new text before the insert. For example, a caret at
            // 4 with text "abc" ends at 7.
            Selection = new TextSegment(caretOffset + text.Length, 0);

            // Insert the text, then set the caret
            Document.Insert(caretOffset, text);

            // Update caret position.
            Caret.Index = caretOffset + text.Length;
        }
        finally
        {
            Document.UndoHistory.EndGroup();
            EndEdit();
        }
    }

    public void CollapseSelection()
    {
        // Writes the field directly, so the caret offset is used without going through the setter.
        _selection = new TextSegment(Caret.Index, 0);
        Invalidate();
    }

    #endregion

    #endregion

    #region Input

    protected override void OnMouseDown(MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            this._mouseDown = true;
            // A left press sets the anchor to the clicked offset only when none exists, so a
            // Shift+click keeps the earlier anchor. This happens before the editor's hook, even if
            // the hook consumes the click.
            if (_selectionAnchor == -1)
                _selectionAnchor = GetOffset(GetPositionAtPoint(e.Location));
        }

        Focus();
        this.Proceed = true;

        bool consumed = false;
        this._editor.OnPreProcessMouseDown(e, ref consumed);

        if (!consumed)
        {
            MouseInputHandler.HandleMouseDown(this, e);

            // The click handler can clear Proceed to keep the selection it made; otherwise the
            // selection collapses at the caret.
            if (this.Proceed && !Selection.IsEmpty())
                CollapseSelection();
        }

        base.OnMouseDown(e);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        bool consumed = false;
        this._editor.OnPreProcessMouseMove(e, ref consumed);

        if (!consumed)
            MouseInputHandler.HandleDragStart(this, e);

        base.OnMouseMove(e);
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            this._mouseDown = false;
            // Releasing the button clears the anchor unless Shift is still held.
            if (!this._shiftPressed)
                _selectionAnchor = -1;
        }

        bool consumed = false;
        this._editor.OnPreProcessMouseUp(e, ref consumed);

        if (!consumed)
            MouseInputHandler.HandleMouseUp(this, e);

        base.OnMouseUp(e);
    }

    protected override void OnGotFocus(EventArgs e)
    {
        // The view repaints whenever focus is gained or lost.
        Invalidate();
        base.OnGotFocus(e);
    }

    protected override void OnLostFocus(EventArgs e)
    {
        Invalidate();
        base.OnLostFocus(e);
    }

    #endregion

    #region Selection

    /// <summary>
    /// Equal ends do nothing and leave the current selection as it is. From an empty selection, the
    /// two ends are ordered. Otherwise the fixed end is the anchor (or Selection.Start when there
    /// is no anchor) and start is ignored. For example, anchor 10 and end 4 give segment (4, 6).
    /// </summary>
    public void SetSelection(int start, int end)
    {
        if (start == end)
            return;

        if (Selection.IsEmpty())
        {
            int from;
            int to;
            if (start <= end)
            {
                from = start;
                to = end;
            }
            else
            {
                from = end;
                to = start;
            }
            Selection = new TextSegment(from, to - from);
        }
        else
        {
            int anchor = _selectionAnchor == -1 ? Selection.Start : _selectionAnchor;
            if (anchor <= end)
                Selection = new TextSegment(anchor, end - anchor);
            else
                Selection = new TextSegment(end, anchor - end);
        }

        Invalidate();
    }

    public void SetSelectionRange(TextPosition start, TextPosition end)
    {
        SetSelection(GetOffset(start), GetOffset(end));
    }

    /// <summary>
    /// Selects all the text.
    /// </summary>
    public void SelectAll()
    {
        // The caret is moved to the end of the text, so a following Shift extension anchors at
        // offset 0.
        Selection = new TextSegment(0, Document.TextLength);
        Caret.Location = GetPosition(Document.TextLength);
        Invalidate();
    }

    #endregion

    #region Clipboard

    public void CopySelection()
    {
        if (!Selection.IsEmpty())
        {
            Clipboard.SetText(Document.Text.Substring(Selection.Start, Selection.Length));
        }
    }

    public void PasteText()
    {
        // Only non-empty clipboard text is inserted, through InsertText, so it replaces any
        // selection as one undo step.
        if (Clipboard.ContainsText())
        {
            string text = Clipboard.GetText();
            if (text.Length > 0)
                InsertText(text);
        }
    }

    public void CutSelection()
    {
        if (_editor.ReadOnly)
            return;

        if (Selection.IsEmpty())
            return;

        BeginEdit();
        Document.UndoHistory.BeginGroup();
        // The selection is recorded before the caret here, the reverse of the order used in
        // InsertText.
        Document.UndoHistory.Record(new SetTargetEdit(this, Selection));
        Document.UndoHistory.Record(new SetCaretEdit(this, Caret.Index));
        try
        {
            Clipboard.SetText(Document.Text.Substring(Selection.Start, Selection.Length));
            // The caret is moved to the selection start first, so the helper collapses the
            // selection there.
            Caret.Location = GetPosition(Selection.Start);
            DeleteSelectedTextHelper();
        }
        finally
        {
            Document.UndoHistory.EndGroup();
            EndEdit();
        }
    }

    #endregion

    #region Deleting

    public void DeleteForward()
    {
        if (_editor.ReadOnly)
            return;

        // With a selection, the selection is deleted as one undo step and the caret is scrolled
        // into view.
        if (!Selection.IsEmpty())
        {
            BeginEdit();
            Document.UndoHistory.BeginGroup();
            Document.UndoHistory.Record(new SetTargetEdit(this, Selection));
            Document.UndoHistory.Record(new SetCaretEdit(this, Caret.Index));
            try
            {
                Caret.Location = GetPosition(Selection.Start);
                DeleteSelectedTextHelper();
                ScrollCaretIntoView();
            }
            finally
            {
                Document.UndoHistory.EndGroup();
                EndEdit();
            }
        }
        else if (Caret.Index < Document.TextLength)
        {
            BeginEdit();
            Document.UndoHistory.BeginGroup();
            Document.UndoHistory.Record(new SetCaretEdit(this, Caret.Index));
            try
            {
                int line = Caret.Column;
                int offset = Caret.Index;
                TextSpan2 row = Lines[line];

                // At a row's visible end, everything up to the next row's start is removed. For
                // example, a row at 0 with width 5, followed by a row at 7, loses the two
                // characters at offsets 5 and 6. At the end of the last row nothing is removed.
                if (row.Offset + row.Width == offset)
                {
                    if (line + 1 < Lines.Count)
                    {
                        TextSpan2 next = Lines[line + 1];
                        Document.Remove(offset, next.Offset - offset);
                    }
                }
                else
                {
                    Document.Remove(offset, 1);
                }
            }
            finally
            {
                Document.UndoHistory.EndGroup();
                EndEdit();
            }
        }
    }

    public void DeleteBackward()
    {
        if (_editor.ReadOnly)
            return;

        if (!Selection.IsEmpty())
        {
            // DeleteForward already handles selection deletion, so a selection is passed to it
            // instead of being deleted here.
            DeleteForward();
            return;
        }

        BeginEdit();
        Document.UndoHistory.BeginGroup();
        Document.UndoHistory.Record(new SetCaretEdit(this, Caret.Index));
        try
        {
            int offset = Caret.Index;
            if (offset > 0)
            {
                int line = Caret.Column;
                TextSpan2 row = Lines[line];

                // At the start of a row, the gap back to the previous row's visible end is removed
                // and the caret lands at that row's end column. An offset of 0 deletes nothing.
                if (row.Offset == offset)
                {
                    TextSpan2 previous = Lines[line - 1];
                    int end = previous.Offset + previous.Width;
                    int column = previous.Width;
                    // The selection is set before the removal, so it already sits at the deletion
                    // point when the document changes.
                    _selection = new TextSegment(end, 0);
                    Document.Remove(end, row.Offset - end);
                    Caret.Location = new TextPosition(line - 1, column);
                }
                else
                {
                    int previousOffset = offset - 1;
                    _selection = new TextSegment(previousOffset, 0);
                    Document.Remove(previousOffset, 1);
                    Caret.Location = GetPosition(previousOffset);
                }
            }
        }
        finally
        {
            Document.UndoHistory.EndGroup();
            EndEdit();
        }
    }

    #endregion

    #region Casing

    public void ToUpperSelection()
    {
        if (_editor.ReadOnly)
            return;

        if (Selection.IsEmpty())
            return;

        // The selection is replaced by a cased copy through InsertText, then the saved offsets are
        // selected again.
        TextSegment saveState = Selection;
        InsertText(Document.Text.Substring(saveState.Start, saveState.Length).ToUpper());
        Selection = saveState;
        Invalidate();
    }

    public void ToLowerSelection()
    {
        if (_editor.ReadOnly)
            return;

        if (Selection.IsEmpty())
            return;

        TextSegment saveState = Selection;
        InsertText(Document.Text.Substring(saveState.Start, saveState.Length).ToLower());
        Selection = saveState;
        Invalidate();
    }

    #endregion

    #region MouseDrag

    protected override void OnDragOver(DragEventArgs e)
    {
        if (_editor.ReadOnly)
        {
            e.Effect = DragDropEffects.None;
            return;
        }

        bool consumed = false;
        _editor.OnPreProcessDragOver(e, ref consumed);

        // Drops are accepted only when data is present in the format named by the resource string,
        // with conversion allowed.
        if (!consumed && e.Data.GetDataPresent(ResourceStrings.ReadString("", 59418), true))
        {
            TextPosition position = GetPositionAtPoint(PointToClient(new Point(e.X, e.Y)));
            int offset = GetOffset(position);

            // In a move drag, a drop onto the dragged selection itself is refused.
            if (Selection.Contains(offset) && isDragMove)
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                // Ctrl held alone forces a copy. Otherwise the drag moves when the source allows
                // Move, and copies when it does not.
                if (Control.ModifierKeys == Keys.Control)
                    e.Effect = DragDropEffects.Copy;
                else
                    e.Effect = (e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move ? DragDropEffects.Move : DragDropEffects.Copy;

                // The caret follows the pointer to show where the drop would land.
                Caret.Location = position;
            }
        }

        base.OnDragOver(e);
    }

    protected override void OnDragDrop(DragEventArgs e)
    {
        if (_editor.ReadOnly)
        {
            e.Effect = DragDropEffects.None;
            return;
        }

        bool consumed = false;
        _editor.OnPreProcessDragDrop(e, ref consumed);

        if (!consumed && e.Data.GetDataPresent(ResourceStrings.ReadString("", 59418), true))
        {
            TextPosition position = GetPositionAtPoint(PointToClient(new Point(e.X, e.Y)));
            int offset = GetOffset(position);
            string text = e.Data.GetData(ResourceStrings.ReadString("", 59418), true) as string;

            if (!string.IsNullOrEmpty(text))
            {
                BeginEdit();
                Document.UndoHistory.BeginGroup();
                // Records the prior selection, and the caret captured at drag enter, so that undo
                // restores the state from before the drag.
                Document.UndoHistory.Record(new SetTargetEdit(this, Selection));
                Document.UndoHistory.Record(new SetCaretEdit(this, _dragCaretIndex));
                try
                {
                    if (e.Effect == DragDropEffects.Move && isDragMove)
                    {
                        int start = Selection.Start;
                        int length = Selection.Length;
                        int delta = offset - start;
                        Document.Remove(start, length);
                        // When the drop point lies after the removed text, it shifts left by that
                        // text's length. For example, a selection of (5, 3) dropped at 12 removes
                        // 5 to 7 and inserts at 9.
                        if (delta > 0)
                            offset -= length;
                    }

                    Document.Insert(offset, text);
                    // The dropped text becomes the selection, with the caret after it.
                    Selection = new TextSegment(offset, text.Length);
                    Caret.Index = offset + text.Length;
                    Invalidate();
                    ScrollCaretIntoView();
                }
                finally
                {
                    Document.UndoHistory.EndGroup();
                    EndEdit();
                }
                isDragMove = false;
            }
        }

        base.OnDragDrop(e);
    }

    protected override void OnDragEnter(DragEventArgs drgevent)
    {
        bool consumed = false;
        _editor.OnPreProcessDragEnter(drgevent, ref consumed);

        // The caret is remembered only when the editor's hook does not consume the event.
        if (!consumed)
            _dragCaretIndex = Caret.Index;

        base.OnDragEnter(drgevent);
    }

    protected override void OnQueryContinueDrag(QueryContinueDragEventArgs qcdevent)
    {
        bool consumed = false;
        _editor.OnPreProcessQueryContinueDrag(qcdevent, ref consumed);

        // Escape cancels the drag and clears the move flag and the drag rectangle.
        if (!consumed && qcdevent.EscapePressed)
        {
            isDragMove = false;
            qcdevent.Action = DragAction.Cancel;
            DragRectangle = Rectangle.Empty;
        }

        base.OnQueryContinueDrag(qcdevent);
    }

    #endregion

    #region Indenting

    /// <summary>
    /// Indents the selected lines, or types the indent text when the selection is on one line.
    /// </summary>
    /// <returns>False when tabs are not accepted; otherwise true.</returns>
    public bool IndentSelection()
    {
        // Returns false without any change when the editor does not accept tabs.
        if (!Editor.AcceptTabs)
            return false;

        TextSegment saveState = new TextSegment(Selection);
        bool caretAtStart = Caret.Index == saveState.Start;

        // An empty or single-line selection is replaced by the resource indent text through
        // InsertText.
        if (saveState.Length == 0)
        {
            InsertText(ResourceStrings.ReadString("", 59308));
            return true;
        }

        TextPosition startPosition = Document.GetPosition(saveState.Start);
        TextPosition endPosition = Document.GetPosition(saveState.End);

        if (startPosition.Line == endPosition.Line)
        {
            InsertText(ResourceStrings.ReadString("", 59308));
            return true;
        }

        BeginEdit();
        Document.UndoHistory.BeginGroup();
        Document.UndoHistory.Record(new SetTargetEdit(this, saveState));
        Document.UndoHistory.Record(new SetCaretEdit(this, Caret.Index));
        // Proceed is cleared so that ProcessDialogKey keeps the selection built below.
        Proceed = false;
        try
        {
            ScanContext firstLine = Document.Lines[startPosition.Line];
            ScanContext lastLine = Document.Lines[endPosition.Line];
            bool startShifts = false;
            bool endShifts = false;

            string firstText = firstLine.Text;
            // When there is non-whitespace at or before the selection start on the first line,
            // that line's indent lands before the start, so the start shifts right by one.
            for (int i = saveState.Start - firstLine.StartOffset; i >= 0; i--)
            {
                if (!char.IsWhiteSpace(firstText[i]))
                {
                    startShifts = true;
                    break;
                }
            }

            string lastText = lastLine.Text;
            for (int i = saveState.End - lastLine.StartOffset; i > 0; i--)
            {
                if (i >= lastText.Length || !char.IsWhiteSpace(lastText[i]))
                {
                    endShifts = true;
                    break;
                }
            }

            StringBuilder builder = new StringBuilder();
            for (int line = startPosition.Line; line <= endPosition.Line; line++)
            {
                // Every line gets the indent text, except the last when the selection ends at its
                // column 0. The whole block is then replaced in a single call.
                if (line != endPosition.Line || endPosition.Column != 0)
                    builder.Append(ResourceStrings.ReadString("", 59308));

                builder.Append(Document.Lines[line].Text);
            }

            Document.Replace(firstLine.StartOffset, lastLine.StartOffset + lastLine.Length - firstLine.StartOffset, builder.ToString());

            int start = saveState.Start + (startShifts ? 1 : 0);
            // The length is measured against the new start offset of the end line, with the end
            // column shifted by one when endShifts is set.
            int length = Document.Lines[endPosition.Line].StartOffset + endPosition.Column + (endShifts ? 1 : 0) - start;
            Selection = new TextSegment(start, length);
            Invalidate();
            // The caret returns to whichever end of the selection it held before.
            Caret.Index = caretAtStart ? start : start + length;
        }
        finally
        {
            Document.UndoHistory.EndGroup();
            EndEdit();
        }
        return true;
    }

    /// <summary>
    /// Un-indents the selected lines, or removes one whitespace before the caret on a single line.
    /// </summary>
    /// <returns>False when tabs are not accepted; otherwise true.</returns>
    public bool UnindentSelection()
    {
        if (!Editor.AcceptTabs)
            return false;

        TextSegment saveState = new TextSegment(Selection);
        bool caretAtStart = Caret.Index == saveState.Start;

        TextPosition startPosition = Document.GetPosition(saveState.Start);
        ScanContext firstLine = Document.Lines[startPosition.Line];
        TextPosition endPosition = Document.GetPosition(saveState.End);

        // On a single line, one whitespace character just before the caret is deleted through
        // DeleteBackward.
        if (startPosition.Line == endPosition.Line)
        {
            int caretPosition = Caret.Index - firstLine.StartOffset;
            if (caretPosition > 0 && char.IsWhiteSpace(firstLine.Text[caretPosition - 1]))
            {
                DeleteBackward();
            }
            return true;
        }

        BeginEdit();
        Document.UndoHistory.BeginGroup();
        Document.UndoHistory.Record(new SetTargetEdit(this, saveState));
        Document.UndoHistory.Record(new SetCaretEdit(this, Caret.Index));
        Proceed = false;
        try
        {
            ScanContext lastLine = Document.Lines[endPosition.Line];
            bool startShifts = false;
            bool endShifts = false;

            string firstText = firstLine.Text;
            for (int i = saveState.Start - firstLine.StartOffset; i >= 0; i--)
            {
                if (!char.IsWhiteSpace(firstText[i]))
                {
                    startShifts = true;
                    break;
                }
            }

            string lastText = lastLine.Text;
            for (int i = saveState.End - lastLine.StartOffset; i >= 0; i--)
            {
                if (i >= lastText.Length || !char.IsWhiteSpace(lastText[i]))
                {
                    endShifts = true;
                    break;
                }
            }

            StringBuilder builder = new StringBuilder();
            int tabSize = Editor.TabSize;
            string indent = new string(' ', tabSize);

            for (int line = startPosition.Line; line <= endPosition.Line; line++)
            {
                ScanContext context = Document.Lines[line];
                string text = Document.Lines[line].Text;

                // Lines with a ContentEnd of zero, and a last line the selection only touches at
                // column 0, are kept as they are.
                if (context.ContentEnd > 0 && (line != endPosition.Line || endPosition.Column != 0))
                {
                    // Removes TabSize leading spaces when present, otherwise one leading
                    // whitespace character. With TabSize 4, "    x" becomes "x" and "  x" becomes
                    // " x".
                    if (text.Length >= tabSize && text.Substring(0, tabSize) == indent)
                        builder.Append(text.Substring(tabSize, text.Length - tabSize));
                    else if (char.IsWhiteSpace(text[0]))
                        builder.Append(text.Substring(1, text.Length - 1));
                    else
                        builder.Append(text);
                }
                else
                {
                    builder.Append(text);
                }
            }

            Document.Replace(firstLine.StartOffset, lastLine.StartOffset + lastLine.Length - firstLine.StartOffset, builder.ToString());

            // The ends are shifted left by one, mirroring the + 1 adjustment in IndentSelection.
            int start = saveState.Start + (startShifts ? -1 : 0);
            int length = Document.Lines[endPosition.Line].StartOffset + endPosition.Column + (endShifts ? -1 : 0) - start;
            Selection = new TextSegment(start, length);
            Invalidate();
            Caret.Index = caretAtStart ? start : start + length;
        }
        finally
        {
            Document.UndoHistory.EndGroup();
            EndEdit();
        }
        return true;
    }

    #endregion

    #region Private Classes

    /// <summary>
    /// Orders rows by exact start offset, used by IndexOfLine.
    /// </summary>
    private class LineStartComparer : IComparer<TextSpan2>
    {
        public int Compare(TextSpan2 x, TextSpan2 y)
        {
            return x.Offset - y.Offset;
        }
    }

    private class LineOffsetComparer : IComparer<TextSpan2>
    {
        public int Compare(TextSpan2 x, TextSpan2 y)
        {
            // A list element that contains the probe's offset compares equal, which lets
            // BinarySearch find the row holding an offset.
            if (x.ContainsOffset(y.Offset))
                return 0;

            return x.Offset - y.Offset;
        }
    }

    /// <summary>
    /// The signature used to post wrapped rows from the worker thread back to ApplyWrappedLines.
    /// </summary>
    private delegate void LinesWrappedHandler(List<TextSpan2> newLines);

    #endregion
}
#endregion
