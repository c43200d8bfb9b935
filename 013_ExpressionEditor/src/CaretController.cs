/*
 * Keeps the Win32 system caret of an EditorView in step with a clamped line and column. Each
 * position setter stores the value, clamps it to the document, moves the caret to scroll-adjusted
 * coordinates and then raises PositionChanged. The caret is created only once the view has a
 * handle; it is destroyed on focus loss and recreated on focus gain. The static fVisible flag
 * records whether a caret currently exists and is shared by every instance.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// Represents a text insertion point indicator that is displayed on a text editing window
/// </summary>
internal class CaretController : IDisposable
{
  [DllImport("User32.dll")]
  private static extern bool CreateCaret(IntPtr hWnd, int hBmp, int nWidth, int nHeight);

  [DllImport("User32.dll")]
  private static extern bool SetCaretPos(int X, int Y);

  [DllImport("User32.dll")]
  private static extern bool DestroyCaret();

  [DllImport("User32.dll")]
  private static extern bool ShowCaret(IntPtr hWnd);

  [DllImport("User32.dll")]
  private static extern bool HideCaret(IntPtr hWnd);

  static bool fVisible;

  EditorView fFTextBox;

  int fLine;
  int fColumn;

  public event EventHandler PositionChanged;

  public int Column
  {
    get { return fLine; }
    set
    {
      fLine = value;

      ClampPosition();
      UpdateCaretPosition();

      OnPositionChanged(EventArgs.Empty);
    }
  }

  public int Line
  {
    get { return fColumn; }
    set
    {
      fColumn = value;

      ClampPosition();
      UpdateCaretPosition();

      OnPositionChanged(EventArgs.Empty);
    }
  }

  public Point CaretPoint
  {
    get
    {
      Point caretPos = fFTextBox.GetPointForLineColumn(fLine, fColumn);
      // The document point is shifted by the scroll offset into view coordinates, so a line
      // scrolled above the top gives a negative Y.
      return new Point(caretPos.X - fFTextBox.ScrollPosition.X, caretPos.Y - fFTextBox.ScrollPosition.Y);
    }
  }

  public TextPosition Location
  {
    get { return new TextPosition(fLine, fColumn); }
    set
    {
      fLine = value.Line;
      fColumn = value.Column;

      ClampPosition();
      UpdateCaretPosition();

      OnPositionChanged(EventArgs.Empty);
    }
  }

  public int Index
  {
    get
    {
      return fFTextBox.GetOffset(Location);
    }
    // The offset is mapped to a position by the view, then passed through the Location setter so
    // it is clamped and PositionChanged is raised.
    set { Location = fFTextBox.GetPosition(value); }
  }
  
  public CaretController(EditorView textBox)
  {
    this.fFTextBox = textBox;
    this.fFTextBox.GotFocus += fFTextBox_GotFocus;
    this.fFTextBox.LostFocus += fFTextBox_LostFocus;
  }

  public void Dispose()
  {
    fFTextBox.GotFocus -= fFTextBox_GotFocus;
    fFTextBox.LostFocus -= fFTextBox_LostFocus;
    fFTextBox = null;

    ResetCaret();
  }

  public bool EnsureCaret()
  {
    if (!fFTextBox.IsHandleCreated)
      return false;

    // The caret is solid because no bitmap is given, one pixel wide and one pixel shorter than a
    // line; the last stored point is reapplied so a recreated caret appears where the old one was.
    if (!fVisible)
      fVisible = CreateCaret(fFTextBox.Handle, 0, 1, fFTextBox.Renderer.LineHeight - 1);

    if (fVisible)
    {
      MoveCaret(fCaretPos.X, fCaretPos.Y);
      ShowCaret(fFTextBox.Handle);
    }

    return fVisible;
  }

  public void ReleaseCaret()
  {
    if (fVisible)
    {
      fVisible = false;
      ResetCaret();
    }
  }

  public bool MoveCaret(int X, int Y)
  {
    return SetCaretPos(X, Y);
  }

  public void ResetCaret()
  {
    HideCaret(IntPtr.Zero);
    DestroyCaret();

    fVisible = false;
  }

  public void ClampPosition()
  {
    fLine = Math.Max(0, Math.Min(fFTextBox.Lines.Count - 1, fLine));

    fColumn = fFTextBox.Lines.Count > 0 ? Math.Max(0, Math.Min(fFTextBox.Lines[fLine].Length, fColumn)) : 0;
  }

  Point fCaretPos = new Point(0, 0);
  public void UpdateCaretPosition()
  {
    Point screenPos = CaretPoint;

    // Negative coordinates mean the position is scrolled out of view, so the caret is destroyed
    // instead of being drawn outside the text; the point is stored either way for EnsureCaret.
    if (screenPos.X >= 0 && screenPos.Y >= 0)
    {
      EnsureCaret();

      MoveCaret(screenPos.X, screenPos.Y);
    }
    else
      ResetCaret();

    fCaretPos = screenPos;
  }

  protected virtual void OnPositionChanged(EventArgs e)
  {
    if (PositionChanged != null)
      PositionChanged(this, e);
  }

  /// <summary>
  /// Destroys any caret and creates a new one, which then takes the current line height.
  /// </summary>
  public void Refresh()
  {
    // hide caret first
    ReleaseCaret();
    EnsureCaret();
  }

  private void fFTextBox_GotFocus(object sender, EventArgs e)
  {
    Refresh();
    UpdateCaretPosition();
  }

  private void fFTextBox_LostFocus(object sender, EventArgs e)
  {
    ReleaseCaret();
  }
}
