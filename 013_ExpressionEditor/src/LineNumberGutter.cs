using System;
using System.Drawing;
using System.Windows.Forms;
using PaintEventArgs = System.Windows.Forms.PaintEventArgs;

/// <summary>
/// This control is used to display line numbers for EditBox.
/// </summary>
class LineNumberGutter : Control
{
    private readonly EditorView _view;

    /// <summary>
    /// Initializes a new LineNumberGutter object.
    /// </summary>
    public LineNumberGutter(EditorView view)
    {
        _view = view;
        TabStop = false;

        // Set the value of the double-buffering style bits to true.
        SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        SetStyle(ControlStyles.Opaque, false);
        SetStyle(ControlStyles.ResizeRedraw, true);
        SetStyle(ControlStyles.Selectable, false);
        SetStyle(ControlStyles.SupportsTransparentBackColor, true);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        Graphics gr = e.Graphics;

        Brush brush = Brushes.LightGray;

        gr.FillRectangle(brush, Bounds);

        int linesCount = this._view.Lines.Count;
        
        if (linesCount == 0)
            return;
        
        int firstLine = this._view.FirstVisibleLine;
        int lastLine = Math.Min(firstLine + this._view.VisibleLineRows, linesCount - 1);
        int lineNumber = this._view.Document.IndexOfLine(this._view.Lines[firstLine].Source);

        int lineHeight = _view.Renderer.LineHeight;
        for (int i = firstLine; i <= lastLine; i++)
        {
            if (i > 0 && ReferenceEquals(this._view.Lines[i - 1].Source, this._view.Lines[i].Source))
                // continuation row of the same source line, no number
                continue;

            lineNumber++;
            Rectangle rect = new Rectangle(Bounds.Left + 1, (i - firstLine) * lineHeight + _view.Editor.TextPadding.Top, Bounds.Width - 2, lineHeight);
            TextRenderer.DrawText(e.Graphics, Convert.ToString(lineNumber), _view.Font, rect, Color.Black, 
                TextFormatFlags.Right);
        }
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
    }
}
