/*
 * Hosts a text canvas, a line-number margin and a vertical and a horizontal scroll bar in one
 * WinForms panel, and keeps them in step. When a scroll bar's value changes, the canvas's
 * ScrollLocation moves: the vertical value is a line index and is multiplied by LineHeight, and
 * the horizontal value is in pixels. Document, style and layout changes all run UpdateEditorWidth.
 * It recomputes the scroll bar ranges and visibility, then calls LayoutControls to size the
 * children. The widest measured line is cached in _lineWidth, which only grows until a style
 * change resets it. ScrollTo and ScrollToLine set scroll bar values so that the caret or a given
 * line comes into view.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using CyviNix.SyveVio;
using CyviNix.ExpressionEditor.TextEditorControl;

internal sealed class EditorScrollHost : Panel
{
	
	/// <summary>
	/// Raised before the default wheel scrolling runs; a handler that sets handled to true stops
	/// OnMouseWheel from moving the vertical scroll bar.
	/// </summary>
	public event MouseHandledEventHandler MouseWheelHandled;
	
	IVScrollBar _vScrollBar;
	IHScrollBar _hScrollBar;
	
	TextEditor _textEditor;
	Document _scrollableCanvas;
	LineNumberMargin _linemarkerMargin;
	
	public Editor2 Document
	{
		get { return _textEditor.Core; }
	}
	public IHScrollBar HorizontalScrollBar
	{
		get { return _hScrollBar; }
	}
	public IVScrollBar VerticalScrollBar
	{
		get { return _vScrollBar; }
	}
	
	public Document Content
	{
		get { return _scrollableCanvas; }
	}
	public TextEditor Editor
	{
		get { return _textEditor; }
	}
	
	public LineNumberMargin Gutter
	{
		get { return _linemarkerMargin; }
	}
	
	public EditorScrollHost(TextEditor editor)
	{
		_vScrollBar = ViewFactory.GetVScrollBar();
		_hScrollBar = ViewFactory.GetHScrollBar();

		_textEditor = editor;
		_scrollableCanvas = new Document(editor, this);

		this.SuspendLayout();
		
		this.Controls.Add(_scrollableCanvas);
		
		// The margin is built from the canvas, so the canvas must exist first.
		_linemarkerMargin = new LineNumberMargin(_scrollableCanvas);
		this.Controls.Add(_linemarkerMargin);
		
		_vScrollBar.ValueChanged += new EventHandler(VScrollBarValueChanged);
		this.Controls.Add((Control)_vScrollBar);
		
		_hScrollBar.ValueChanged += new EventHandler(HScrollBarValueChanged);
		this.Controls.Add((Control)_hScrollBar);
		
		this.ResumeLayout();

		UpdateStyle();
		
		// Document returns _textEditor.Core, so these handlers listen to the editor core rather
		// than to the canvas.
		Document.StyleChanged += new EventHandler(TextAreaUpdateStyle);
		Document.Changed += new ChangedEventHandler(ScrollableCanvasDocumentChanged);
	}
	
	bool disposed;
	bool disposedManaged;
	
	protected override void Dispose(bool disposing)
	{
		// Set even when disposing is false, so that OnLayout stops calling UpdateEditorWidth once
		// the child fields may be null.
		disposed = true;
		if (disposing)
		{
			disposedManaged = true;
			if (Document != null)
			{
				// Unsubscribing with new delegate instances works because delegates compare equal
				// by target and method.
				Document.StyleChanged -= new EventHandler(TextAreaUpdateStyle);
				Document.Changed -= new ChangedEventHandler(ScrollableCanvasDocumentChanged);
			}
			if (_vScrollBar != null)
			{
				_vScrollBar.ValueChanged -= new EventHandler(VScrollBarValueChanged);
				((IDisposable)_vScrollBar).Dispose();
				_vScrollBar = null;
			}
			if (_hScrollBar != null)
			{
				_hScrollBar.ValueChanged -= new EventHandler(HScrollBarValueChanged);
				((IDisposable)_hScrollBar).Dispose();
				_hScrollBar = null;
			}
			if (_scrollableCanvas != null)
			{
				_scrollableCanvas.Dispose();
				_scrollableCanvas = null;
			}
			if (_linemarkerMargin != null)
			{
				_linemarkerMargin.Dispose();
				_linemarkerMargin = null;
			}
		}
		base.Dispose(disposing);
	}
	
	private void TextAreaUpdateStyle(object sender, EventArgs e)
	{
		// Without this reset the cached width would keep the maximum measured under the previous
		// style, because UpdateEditorWidth only ever raises it.
		_lineWidth = 0;
		UpdateEditorWidth();
	}
	
	void ScrollableCanvasDocumentChanged(object sender, SearchHit e)
	{
		UpdateEditorWidth();
	}
	
	protected override void OnLayout(LayoutEventArgs levent)
	{
		base.OnLayout(levent);
		// Layout can run before the handle exists or after disposal, and UpdateEditorWidth
		// dereferences the child controls.
		if (!disposed && this.IsHandleCreated)
			UpdateEditorWidth();
	}
	
	void HScrollBarValueChanged(object sender, EventArgs e)
	{
		_scrollableCanvas.ScrollLocation = new Point(_hScrollBar.Value, _scrollableCanvas.ScrollLocation.Y);
		_scrollableCanvas.Invalidate();
	}

	void VScrollBarValueChanged(object sender, EventArgs e)
	{
		// For example, a value of 5 with a LineHeight of 16 puts the view's top at Y 80.
		_scrollableCanvas.ScrollLocation = new Point(_scrollableCanvas.ScrollLocation.X, _vScrollBar.Value * _scrollableCanvas.LineHeight);
		_linemarkerMargin.Invalidate();
		_scrollableCanvas.Invalidate();
		// Recomputes ranges, because lines that have just scrolled into view may be wider than the
		// cached width.
		UpdateEditorWidth();
	}

	protected override void OnMouseWheel(MouseEventArgs e)
	{
		bool handled = false;
		if (MouseWheelHandled != null)
			MouseWheelHandled(e, ref handled);
		if (!handled)
		{
			base.OnMouseWheel(e);

			int scrollLines = Math.Max(SystemInformation.MouseWheelScrollLines, 1);
			// One wheel notch is a Delta of 120, so with 3 scroll lines a notch toward the user
			// (Delta -120) gives +3 and a notch away gives -3.
			int numberOfPixelsToMove = -e.Delta * scrollLines / 120;

			if (numberOfPixelsToMove != 0)
			{
				int newIndex = _vScrollBar.Value + _vScrollBar.SmallChange * numberOfPixelsToMove;
				// Clamps so that a full page stays visible: with Maximum 100 and LargeChange 20,
				// the highest value allowed is 81.
				_vScrollBar.Value = Math.Max(_vScrollBar.Minimum, Math.Min(_vScrollBar.Maximum - _vScrollBar.LargeChange + 1, newIndex));
			}
		}
	}
	
	int _lineWidth;
	/// <summary>
	/// Scroll bars update
	/// </summary>
	public void UpdateEditorWidth()
	{
		int lineCount = _scrollableCanvas.Lines.Count;
		int fromLine = _scrollableCanvas.BeginVisibleLine;
		int toLine = fromLine + _scrollableCanvas.VisibleLineCount;
		// With an empty line list, toLine becomes -1 and the measuring loop does not run.
		if (toLine >= lineCount)
			toLine = lineCount - 1;
		
		// Under word wrap no lines are measured, and the cached width from earlier measurements
		// stays in force.
		if (!Editor.WordWrap)
		{
			for (int i = fromLine; i <= toLine; i++)
				_lineWidth = Math.Max(_lineWidth, _scrollableCanvas.Lines[i].Width);
		}
		_hScrollBar.Minimum = 0;
		// Leaves 20 pixels of slack past the widest line, and is never less than the canvas width.
		_hScrollBar.Maximum = Math.Max(_lineWidth + 20, _scrollableCanvas.Width);
		_hScrollBar.SmallChange = Math.Max(0, _scrollableCanvas.TheFont.CharWidth);
		_hScrollBar.LargeChange = Math.Max(0, _scrollableCanvas.Width);

		// Visibility also honours WordWrap and the always-visible setting, but Enabled below
		// depends only on the width and scroll offset.
		_hScrollBar.Visible = _textEditor.ScrollBarsAlwaysVisible || (_scrollableCanvas.ScrollLocation.X > 0 || ((!Editor.WordWrap)&&(_scrollableCanvas.Width < _lineWidth)));

		_hScrollBar.Enabled = ((_scrollableCanvas.Width < _lineWidth) || (_scrollableCanvas.ScrollLocation.X > 0));

		_vScrollBar.Minimum = 0;
		// Maximum is the line count and LargeChange the page in lines, so the reachable top line
		// is count - visible + 1.
		_vScrollBar.Maximum = _scrollableCanvas.Lines.Count;
		_vScrollBar.SmallChange = 1;
		_vScrollBar.LargeChange = Math.Max(0, _scrollableCanvas.VisibleLineCount);
		_vScrollBar.Visible = _textEditor.ScrollBarsAlwaysVisible || (_scrollableCanvas.Height < _scrollableCanvas.DocumentHeight);

		_vScrollBar.Enabled = (_scrollableCanvas.Height < _scrollableCanvas.DocumentHeight);
		
		// Runs last because the visibility set above decides how much space each scroll bar takes.
		LayoutControls();
	}
	
	private void LayoutControls()
	{
		int hScrollBarHeight = 0;
		if (_hScrollBar.Visible)
			hScrollBarHeight = SystemInformation.HorizontalScrollBarHeight;

		int vScrollBarWidth = 0;
		if (_vScrollBar.Visible)
			vScrollBarWidth = SystemInformation.VerticalScrollBarWidth;
		
		int lipmWidth = (_textEditor.ShowLineNumbers) ? CalculateLinemarkerMarginWidth() : 0;
		
		_linemarkerMargin.Bounds = new Rectangle(0, 0, lipmWidth, this.Height - hScrollBarHeight);
		_linemarkerMargin.Invalidate();

		// The canvas sits right of the margin, inset by the padding, and gives up space to any
		// visible scroll bar.
		_scrollableCanvas.Bounds = new Rectangle(lipmWidth + _textEditor.TextPadding.Left,
		                                         _textEditor.TextPadding.Top,
		                                         this.Width - lipmWidth - _textEditor.TextPadding.Horizontal - vScrollBarWidth,
		                                         this.Height - _textEditor.TextPadding.Vertical - hScrollBarHeight);
		_hScrollBar .Bounds = new Rectangle(0,
		                                    this.Height - hScrollBarHeight,
		                                    this.Width - vScrollBarWidth,
		                                    hScrollBarHeight);
		
		_vScrollBar.Bounds = new Rectangle(this.Width - vScrollBarWidth,
		                                   0,
		                                   vScrollBarWidth,
		                                   this.Height - hScrollBarHeight);
	}
	
	int CalculateLinemarkerMarginWidth()
	{
		int width = 20;
		// Builds a run of zeros as long as the digit count of the line count; 1234 lines give
		// "0000", which is measured in the canvas font with a 20-pixel floor.
		string str = String.Empty.PadLeft(Content.Lines.Count.ToString(CultureInfo.InvariantCulture).Length, '0');
		Graphics g = this.CreateGraphics();
		try
		{
			width = Math.Max(20, TextRenderer.MeasureText(g, str, _scrollableCanvas.Font).Width);
			width += 2; //some padding to right
		}
		finally
		{
			if (g != null)
				g.Dispose();
		}
					
		return width;
	}
	
	/// <summary>
	/// Set up styles in text editor
	/// </summary>
	public void UpdateStyle()
	{
		// The panel background comes from the canvas style, so any area not covered by the
		// children matches the text area.
		this.BackColor = Document.CanvasStyle.BackgroundColor;
		_scrollableCanvas.ApplyStyle();
		UpdateEditorWidth();
	}
	#region Canvas use methods

	public void ScrollToSelectionBoundaries()
	{
		ScrollTo(_scrollableCanvas.CaretPosition.Line, _scrollableCanvas.CaretPosition.Column);
	}
	/// <summary>
	/// Line and column of the text canvas!
	/// </summary>
	public void ScrollTo(int line, int column)
	{
		//Vertical scroll
		ScrollToLine(line);
		
		//Horizontal scroll
		Point cp = _scrollableCanvas.PositionToPoint(line, column);
		int x = cp.X;
		if (x < _scrollableCanvas.ScrollLocation.X)
		{
			// The target is left of the view, so it is placed 3 pixels from the left edge, with a
			// floor of 0.
			_hScrollBar.Value = Math.Max(0, x - 3);
		}
		else if (x > _scrollableCanvas.ScrollLocation.X + _scrollableCanvas.Width)
		{
			// The target is right of the view, so the view scrolls until the target sits 60 pixels
			// inside the right edge, capped at Maximum.
			_hScrollBar.Value = Math.Min(_hScrollBar.Maximum, x + 60 - _scrollableCanvas.Width);
		}
	}
	
	public void ScrollToLine(int line)
	{
		// On an empty document the upper bound is -1, and the outer Max brings the line back to 0.
		line = Math.Max(0, Math.Min(Content.Lines.Count - 1, line));
		int scrollBefore = _scrollableCanvas.BeginVisibleLine;
		
		if (line < scrollBefore)
		{
			// The line is above the view, so it becomes the top line.
			_vScrollBar.Value = Math.Max(0, Math.Min(_vScrollBar.Maximum, line));
			return;
		}
		
		int scrollAfter = scrollBefore + _scrollableCanvas.VisibleLineCount;
		if (line + 2 > scrollAfter)
		{
			if (_scrollableCanvas.VisibleLineCount == 1)
			{
				// With only one visible line, the view's top is set four lines above the target,
				// clamped to 0.
				_vScrollBar.Value = Math.Max(0, Math.Min(_vScrollBar.Maximum, line-4));
			}
			else
			{
				_vScrollBar.Value = Math.Min(_vScrollBar.Maximum, line - _scrollableCanvas.VisibleLineCount + 2);
			}
		}
	}
	#endregion
	
}
