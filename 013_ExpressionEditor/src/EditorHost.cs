/*
 * Hosts a text editor view in a panel with a line-number gutter and two scroll bars, and keeps
 * their ranges and bounds in step with the document and the view. Document Changed and Edited
 * events, layout passes, colour refreshes and vertical scrolling all lead to UpdateScrollBars,
 * which recomputes the scroll ranges and then positions the children. The vertical scroll bar's
 * value is a line index and the horizontal one's is a pixel offset; each one's ValueChanged
 * handler writes its value into the view's ScrollPosition. Mouse-wheel input goes first to
 * MouseWheelRequested subscribers, who can cancel the default scrolling.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;
using CyviNix.ExpressionEditor.TextEditorControl;

sealed class EditorHost : Panel {
    VScrollBar verticalScrollBar = new VScrollBar();
    HScrollBar horizontalScrollBar = new HScrollBar();
    TextEditor editor;
    EditorView view;
    LineNumberGutter gutter;
    bool disposed;
    /// <summary>
    /// Widest line seen in the visible rows. It only grows as rows scroll into view, and only
    /// OnDocumentChanged resets it, so the horizontal range does not shrink while browsing.
    /// </summary>
    int maxLineWidth;
    bool isDisposing;
    MouseCancelEventHandler mouseWheelRequested;
    public event MouseCancelEventHandler MouseWheelRequested {
        add {
            // Lock-free subscribe: combine with a snapshot and retry through CompareExchange until
            // no other thread has replaced the delegate in between, so concurrent subscriptions
            // are not lost.
            var handler = mouseWheelRequested;
            MouseCancelEventHandler assumed;
            do
            {
                assumed = handler;
                var combined = (MouseCancelEventHandler)Delegate.Combine(assumed, value);
                handler = System.Threading.Interlocked.CompareExchange(ref mouseWheelRequested, combined, assumed);
            } while (handler != assumed);
        }
        remove {
            var handler = mouseWheelRequested;
            MouseCancelEventHandler assumed;
            do
            {
                assumed = handler;
                var removed = (MouseCancelEventHandler)Delegate.Remove(assumed, value);
                handler = System.Threading.Interlocked.CompareExchange(ref mouseWheelRequested, removed, assumed);
            } while (handler != assumed);
        }
    }
    public TextDocument Document { get { return editor.Document; } }
    public HScrollBar HorizontalScrollBar { get { return horizontalScrollBar; } }
    public VScrollBar VerticalScrollBar { get { return verticalScrollBar; } }
    public EditorView View { get { return view; } }
    public TextEditor Editor { get { return editor; } }
    /// <summary>
    /// The view must exist before the gutter, which takes it. RefreshColors runs only after every
    /// child exists, because it ends in LayoutChildren, which touches all of them.
    /// </summary>
    public EditorHost(TextEditor e) {
        editor = e;
        view = new EditorView(e, this);
        SuspendLayout();
        Controls.Add(view);
        gutter = new LineNumberGutter(view);
        Controls.Add(gutter);
        verticalScrollBar.ValueChanged += new EventHandler(OnVerticalScroll);
        Controls.Add(verticalScrollBar);
        horizontalScrollBar.ValueChanged += new EventHandler(OnHorizontalScroll);
        Controls.Add(horizontalScrollBar);
        ResumeLayout();
        RefreshColors();
        Document.Changed += new EventHandler(OnDocumentChanged);
        Document.Edited += new ItemEventHandler(OnDocumentEdited);
    }
    protected override void Dispose(bool disposing) {
        // Set before teardown so that layout raised while children are disposed and nulled does
        // not reach UpdateScrollBars.
        isDisposing = true;
        if (disposing) {
            disposed = true;
            // Unsubscribing with new delegate instances works because delegate equality compares
            // target and method.
            Document.Changed -= new EventHandler(OnDocumentChanged);
            Document.Edited -= new ItemEventHandler(OnDocumentEdited);
            if (verticalScrollBar != null) {
                verticalScrollBar.Dispose();
                verticalScrollBar = null;
            }
            if (horizontalScrollBar != null) {
                horizontalScrollBar.Dispose();
                horizontalScrollBar = null;
            }
            if (view != null) {
                view.Dispose();
                view = null;
            }
            if (gutter != null) {
                gutter.Dispose();
                gutter = null;
            }
        }
        base.Dispose(disposing);
    }
    void OnDocumentChanged(object sender, EventArgs e) {
        maxLineWidth = 0;
        UpdateScrollBars();
    }
    void OnDocumentEdited(object sender, ResultItem e) {
        UpdateScrollBars();
    }
    protected override void OnLayout(LayoutEventArgs eventArgs) {
        base.OnLayout(eventArgs);
        if (!isDisposing && IsHandleCreated) {
            UpdateScrollBars();
        }
    }
    protected override void OnMouseWheel(MouseEventArgs e) {
        bool handled = false;
        // A subscriber sets handled to true to suppress the built-in scrolling below.
        var handler = mouseWheelRequested;
        if (handler != null)
            handler(e, ref handled);
        if (handled) 
            return;
        base.OnMouseWheel(e);
        int scrollLines = Math.Max(SystemInformation.MouseWheelScrollLines, 1);
        // Integer division drops partial notches: Delta 120 with 3 lines gives -3 (scroll up
        // three), but Delta 40 with 1 line gives 0 and returns.
        int delta = (-e.Delta * scrollLines / 120);
        if (delta == 0) 
            return;
        int newValue = verticalScrollBar.Value + verticalScrollBar.SmallChange * delta;
        // Clamped to Maximum - LargeChange + 1, the highest value the scroll bar itself lets a
        // user reach.
        verticalScrollBar.Value = Math.Max(verticalScrollBar.Minimum, Math.Min(verticalScrollBar.Maximum - verticalScrollBar.LargeChange + 1, newValue));
    }
    /// <summary>
    /// Measures only the visible rows, from FirstVisibleLine through VisibleLineRows more, clamped
    /// to the last line index. Widths are skipped under word wrap.
    /// </summary>
    public void UpdateScrollBars() {
        var lines = view.Lines;
        int firstLine = view.FirstVisibleLine;
        int lastLine = firstLine + view.VisibleLineRows;
        if (lastLine >= lines.Count)
            lastLine = lines.Count - 1;
        if (!Editor.WordWrap) {
            for (int i = firstLine; i <= lastLine; i++) {
                maxLineWidth = (Math.Max(maxLineWidth, view.Lines[i].Width));
            }
        }
        horizontalScrollBar.Minimum = 0;
        // Adds a 20-pixel margin past the widest line and never goes below the view width.
        horizontalScrollBar.Maximum = Math.Max(maxLineWidth + 20, view.Width);
        horizontalScrollBar.SmallChange = Math.Max(0, view.Renderer.CharWidth);
        horizontalScrollBar.LargeChange = Math.Max(0, view.Width);
        // Stays visible while scrolled right, so the user can scroll back even after wide lines
        // are gone.
        horizontalScrollBar.Visible = editor.ScrollBarsAlwaysVisible || view.ScrollPosition.X > 0 || (!Editor.WordWrap && view.Width < maxLineWidth);
        horizontalScrollBar.Enabled = view.Width < maxLineWidth || view.ScrollPosition.X > 0;
        verticalScrollBar.Minimum = 0;
        verticalScrollBar.Maximum = view.Lines.Count;
        verticalScrollBar.SmallChange = 1;
        verticalScrollBar.LargeChange = Math.Max(0, view.VisibleLineRows);
        verticalScrollBar.Visible = editor.ScrollBarsAlwaysVisible || view.Height < view.ContentHeight;
        verticalScrollBar.Enabled = view.Height < view.ContentHeight;
        LayoutChildren();
    }
    void LayoutChildren() {
        // Each bar's space is reserved only while it is visible. The horizontal bar stops short of
        // the vertical bar's column.
        int scrollBarHeight = horizontalScrollBar.Visible ? SystemInformation.HorizontalScrollBarHeight : 0;
        int scrollBarWidth = verticalScrollBar.Visible ? SystemInformation.VerticalScrollBarWidth : 0;
        int gutterWidth = (editor.ShowLineNumbers ? GetGutterWidth() : 0);
        gutter.Bounds = new Rectangle(0, 0, gutterWidth, Height - scrollBarHeight);
        gutter.Invalidate();
        view.Bounds = new Rectangle(gutterWidth + editor.TextPadding.Left, editor.TextPadding.Top, Width - gutterWidth - editor.TextPadding.Horizontal - scrollBarWidth, Height - editor.TextPadding.Vertical - scrollBarHeight);
        horizontalScrollBar.Bounds = new Rectangle(0, Height - scrollBarHeight, Width - scrollBarWidth, scrollBarHeight);
        verticalScrollBar.Bounds = new Rectangle(Width - scrollBarWidth, 0, scrollBarWidth, Height - scrollBarHeight);
    }
    int GetGutterWidth() {
        int width;
        // A run of zeros as long as the line count's digit count, e.g. 1234 lines gives "0000". It
        // is measured in the view's font, with at least 20 pixels plus 2.
        string s = "".PadLeft(View.Lines.Count.ToString(CultureInfo.InvariantCulture).Length, '0');
        using (Graphics graphics = CreateGraphics()) {
            width = Math.Max(20, TextRenderer.MeasureText(graphics, s, view.Font).Width);
            width += 2;
        }
        return width;
    }
    void OnVerticalScroll(object sender, EventArgs e) {
        // Converts the line index to pixels, e.g. value 10 with LineHeight 16 gives Y 160. The
        // gutter repaints because the line numbers shift, and UpdateScrollBars picks up newly
        // visible line widths.
        view.ScrollPosition = new Point(view.ScrollPosition.X, verticalScrollBar.Value * view.LineHeight);
        view.Invalidate();
        gutter.Invalidate();
        UpdateScrollBars();
    }
    void OnHorizontalScroll(object sender, EventArgs e) {
        view.ScrollPosition = new Point(horizontalScrollBar.Value, view.ScrollPosition.Y);
        view.Invalidate();
    }
    public void RefreshColors() {
        BackColor = Document.Highlighter.BackgroundColor;
        view.ApplyColors();
        UpdateScrollBars();
    }
    public void ScrollToCaret() {
        ScrollToLocation(view.Caret.Line, view.Caret.Column);
    }
    /// <summary>
    /// Scrolls vertically first. If the point is left of the visible region, it leaves the point 3
    /// pixels in from the left edge. If it is right of it, it leaves the point 60 pixels from the
    /// right edge, e.g. x 900 with width 400 gives 560.
    /// </summary>
    public void ScrollToLocation(int line, int column) {
        ScrollToLine(line);
        Point point = view.GetPointForLineColumn(line, column);
        int x = point.X;
        if (x < view.ScrollPosition.X) {
            horizontalScrollBar.Value = Math.Max(0, x - 3);
            return;
        }
        if (x <= view.ScrollPosition.X + view.Width) 
            return;
        horizontalScrollBar.Value = Math.Min(horizontalScrollBar.Maximum, x + 60 - view.Width);
    }
    public void ScrollToLine(int line) {
        line = Math.Max(0, Math.Min(View.Lines.Count - 1, line));
        int firstLine = view.FirstVisibleLine;
        if (line < firstLine) {
            verticalScrollBar.Value = Math.Max(0, Math.Min(verticalScrollBar.Maximum, line));
            return;
        }
        int lastLine = firstLine + view.VisibleLineRows;
        if (line + 2 <= lastLine) 
            return;
        // With only one visible row, the first visible line is set four lines above the target.
        if (view.VisibleLineRows == 1) {
            verticalScrollBar.Value = Math.Max(0, Math.Min(verticalScrollBar.Maximum, line - 4));
            return;
        }
        verticalScrollBar.Value = Math.Min(verticalScrollBar.Maximum, line - view.VisibleLineRows + 2);
    }
}
