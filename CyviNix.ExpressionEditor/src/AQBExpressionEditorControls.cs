/*
 * Provides three parts of an expression editor: a regex scanner that finds function names,
 * AND/OR/NOT operators and quoted literals; a margin control that paints line numbers beside a
 * Document; and a static dispatcher that maps key combinations to caret, selection, editing and
 * find actions on a Document. The scanner takes its text and a callback in its constructor, and
 * Scan has the single object parameter of a thread-pool or thread callback. Scan fills Matches
 * before it calls back. The margin reads the Document's rows, scroll position and buffer on every
 * paint. HandleKey returns whatever the chosen handler returns, and false for any combination it
 * does not map.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

internal class SearchScanner
{
	/// <summary>
	/// Multiline makes ^ and $ work per line. Comments and whitespace-only lines are matched so
	/// they consume text, but they produce no segment. The lazy literal pattern makes "a" "b" two
	/// literals. The function lookahead keeps the "(" out of the match. Operators are
	/// case-sensitive whole words. For Sum(x) AND "a", the results are Sum at 0, length 3, and AND
	/// at 7, length 3, both Function, and "a" at 11, length 3, Literal.
	/// </summary>
	private readonly Regex _regex = new Regex(@"(?'CommentGroup'\/\/.*$)|(?'PaddingGroup'^\s+$)|(?'LiteralGroup'\"".*?\"")|(?'FunctionGroup'(\w[\w0-9]*)(?=\s*\())|(?'OperatorGroup'\b((AND)|(NOT)|(OR))\b)", (RegexOptions.Multiline | RegexOptions.Compiled));
	private readonly string _stringToCheck;
	private readonly Action<SearchScanner> _methodWhenDone;

	/// <summary>
	/// Null until Scan finishes. Scan also sets it back to null when the scanning thread is
	/// aborted.
	/// </summary>
	public List<Segment> Matches;

	/// <summary>
	/// Only stores the inputs; nothing is scanned until Scan is called.
	/// </summary>
	public SearchScanner(string stringToCheck, Action<SearchScanner> methodWhenDone)
	{
		this._stringToCheck = stringToCheck;
		this._methodWhenDone = methodWhenDone;
	}

	/// <summary>
	/// Runs Syntax Checking on '_stringToCheck'
	/// </summary>
	public void Scan(object state)
	{
		// Group 0 is the whole match, so the loop starts at 1. The unnamed inner groups get
		// numeric names that the switch ignores, so each match adds at most one segment. That
		// segment uses the whole match's Index and Length, which equal the named group's span.
		try
		{
			List<Segment> resultList = new List<Segment>();

			// Null or empty text gives an empty list, and the callback still runs.
			if (!string.IsNullOrEmpty(_stringToCheck))
			{
				Match m = _regex.Match(_stringToCheck);

				while (m.Success)
				{
					//loop through group names. 
					for (int i = 1; i < m.Groups.Count; i++)
					{
						if (!m.Groups[i].Success)
							continue;

						string groupName = _regex.GroupNameFromNumber(i);
						switch (groupName)
						{
							case "FunctionGroup":
							case "OperatorGroup":
								resultList.Add(new Segment(ViewMode.Function, m.Index, m.Length, TokenState.Function));
								break;
							case "LiteralGroup":
								resultList.Add(new Segment(ViewMode.Literal, m.Index, m.Length, TokenState.Literal));
								break;
						}
					}
					m = m.NextMatch();
				}
			}

			// Assigned before the callback so the callback can read the result from the scanner it
			// receives.
			this.Matches = resultList;

			//tell the editor we're done. 
			if (_methodWhenDone != null)
				_methodWhenDone(this);
		}
		catch (ThreadAbortException)
		{
			// On abort the callback is not invoked, and Matches is left null rather than partly
			// filled.
			this.Matches = null;
		}
	}
}

#region LineNumberMargin
/// <summary>
/// Margin beside the editor that shows the line numbers of the visible lines.
/// </summary>
internal sealed class LineNumberMargin : Control
{
	/// <summary>
	/// Backing field for SeparatorColor. Its default equals the default BackColor, so no separator
	/// is drawn until one of the two colors changes.
	/// </summary>
	private Color _punchlistIndicator1 = Color.LightGray;
	private readonly Document _ctrl;

	public Color SeparatorColor
	{
		get { return _punchlistIndicator1; }
		set
		{
			_punchlistIndicator1 = value;
			Invalidate();
		}
	}

	/// <summary>
	/// Keeps the Document whose rows, font, scroll position and padding OnPaint reads on every
	/// repaint.
	/// </summary>
	public LineNumberMargin(Document ctrl)
	{
		this._ctrl = ctrl;
		TabStop = false;
		BackColor = Color.LightGray;
		ForeColor = Color.Black;
		// Activate double buffering
		SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

		// Enable the OnPaintBackground event
		SetStyle(ControlStyles.Opaque, false);

		// Redraw when resized
		SetStyle(ControlStyles.ResizeRedraw, true);

		// Can't select this control
		SetStyle(ControlStyles.Selectable, false);

		SetStyle(ControlStyles.SupportsTransparentBackColor, true);
	}

	/// <summary>
	/// Paint the line numbers
	/// </summary>
	/// <param name="e"></param>
	protected override void OnPaint(PaintEventArgs e)
	{
		// Fill the background
		using (Brush b = new SolidBrush(this.BackColor))
		{
			e.Graphics.FillRectangle(b, this.Bounds);
		}
		//color a vertical line here differently to indicate something. 
		if (SeparatorColor != BackColor)
		{
			// A one-pixel dotted line at the right edge, drawn only when it would differ from the
			// background.
			using (Pen p = new Pen(SeparatorColor, 1))
			{
				p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
				e.Graphics.DrawLine(p, Bounds.Right - 1, Bounds.Top, Bounds.Right - 1, Bounds.Bottom);
			}
		}

		// Draw the visible line numbers
		int linesCount = _ctrl.Lines.Count;

		// With no rows, only the background is painted.
		if (linesCount == 0)
			return;

		int firstVisibleLine = _ctrl.FirstVisibleLine;
		// One past the last fully visible row, so a partly shown bottom row still gets its number.
		int endVisibleLine = firstVisibleLine + _ctrl.VisibleLineCount;
		int lineHeight = _ctrl.LinesDisplayer.FullLineHeight;
		// Starts from the zero-based buffer index of the first visible row's line. The loop adds
		// one before drawing, so the printed numbers are one-based.
		int currentLine = _ctrl.Buffer.GetLineIndex(_ctrl.Lines[firstVisibleLine].Line);

		// Clamped so the inclusive loop never indexes past the last row.
		if (endVisibleLine >= linesCount) endVisibleLine = linesCount - 1;

		for (int i = firstVisibleLine; i <= endVisibleLine; i++)
		{
			// Several rows can share one Line, so a number is drawn only on the first row of each
			// line. For example, if visible row 5 starts the line at buffer index 3, currentLine
			// becomes 4 and "4" is drawn; a following row with the same Line gets no number.
			if (i <= 0 || (_ctrl.Lines[i - 1].Line != _ctrl.Lines[i].Line))
			{
				currentLine++;
				// Draw line numbers
				Rectangle lineContainer = new Rectangle(Bounds.Left + 1, (i - firstVisibleLine) * lineHeight + _ctrl.Owner.TextPadding.Top, Bounds.Width - 2, lineHeight);
				TextRenderer.DrawText(e.Graphics, Convert.ToString(currentLine), _ctrl.Font, lineContainer, ForeColor, TextFormatFlags.Right);
			}
		}
	}

	/// <summary>
	/// Do nothing here to avoid flickering
	/// </summary>
	/// <param name="e">A System.Windows.PaintEventArgs that contains the event data.</param>
	protected override void OnPaintBackground(PaintEventArgs e)
	{

	}
}
#endregion

internal static class EditorKeyHandler
{
	/// <summary>
	/// Key values include modifiers and must match a case exactly, so a combination such as
	/// Ctrl+Alt+Left falls to default and returns false. Ctrl+Shift+Up and Ctrl+Shift+Down go to
	/// the Shift handlers, not to the Ctrl scroll handlers.
	/// </summary>
	public static bool HandleKey(Document ctrl, Keys key)
	{
		bool rc = false;

		switch (key)
		{
			case Keys.Left:
				rc = KeyDownEvent_Keys_Left(ctrl);
				break;
			case Keys.Right:
				rc = KeyDownEvent_Keys_Right(ctrl);
				break;
			case Keys.Up:
				rc = KeyDownEvent_Keys_Up(ctrl);
				break;
			case Keys.Down:
				rc = KeyDownEvent_Keys_Down(ctrl);
				break;
			case Keys.Prior:
				rc = KeyDownEvent_Keys_PageUp(ctrl);
				break;
			case Keys.Next:
				rc = KeyDownEvent_Keys_PageDown(ctrl);
				break;
			case Keys.Home:
				rc = KeyDownEvent_Keys_Home(ctrl);
				break;
			case Keys.End:
				rc = KeyDownEvent_Keys_End(ctrl);
				break;
			case Keys.Enter:
				rc = KeyDownEvent_Keys_Enter(ctrl);
				break;
			case Keys.Tab:
				rc = KeyDownEvent_Keys_Tab(ctrl);
				break;
			case Keys.Back:
				rc = KeyDownEvent_Keys_Back(ctrl);
				break;
			case Keys.Escape:
				rc = KeyDownEvent_Keys_Escape(ctrl);
				break;
			case Keys.Delete:
				rc = KeyDownEvent_Keys_Delete(ctrl);
				break;
			// Every Shift variant wraps the plain move in ExtendSelection.
			case (Keys.Left | Keys.Shift):
				rc = KeyDownEvent_Keys_Left_Shift(ctrl);
				break;
			case (Keys.Right | Keys.Shift):
				rc = KeyDownEvent_Keys_Right_Shift(ctrl);
				break;
			case (Keys.Up | Keys.Shift):
			case (Keys.Up | Keys.Shift | Keys.Control):
				rc = KeyDownEvent_Keys_Up_Shift(ctrl);
				break;
			case (Keys.Down | Keys.Shift):
			case (Keys.Down | Keys.Shift | Keys.Control):
				rc = KeyDownEvent_Keys_Down_Shift(ctrl);
				break;
			case (Keys.Prior | Keys.Shift):
				rc = KeyDownEvent_Keys_PageUp_Shift(ctrl);
				break;
			case (Keys.Next | Keys.Shift):
				rc = KeyDownEvent_Keys_PageDown_Shift(ctrl);
				break;
			case (Keys.Home | Keys.Shift):
				rc = KeyDownEvent_Keys_Home_Shift(ctrl);
				break;
			case (Keys.End | Keys.Shift):
				rc = KeyDownEvent_Keys_End_Shift(ctrl);
				break;
			case (Keys.Tab | Keys.Shift):
				rc = KeyDownEvent_Keys_Tab_Shift(ctrl);
				break;
			case (Keys.Insert | Keys.Shift):
			case (Keys.V | Keys.Control):
				rc = KeyDownEvent_Keys_Paste(ctrl);
				break;
			case (Keys.Delete | Keys.Shift):
			case (Keys.X | Keys.Control):
				rc = KeyDownEvent_Keys_Cut(ctrl);
				break;
			case (Keys.F3):
				rc = KeyDownEvent_Keys_F3(ctrl, false);
				break;
			case (Keys.F3 | Keys.Control):
				rc = KeyDownEvent_Keys_F3(ctrl, true);
				break;
			case (Keys.F3 | Keys.Shift):
				rc = KeyDownEvent_Keys_Shift_F3(ctrl);
				break;
			case (Keys.Left | Keys.Control):
				rc = KeyDownEvent_Keys_Left_Ctrl(ctrl);
				break;
			case (Keys.Right | Keys.Control):
				rc = KeyDownEvent_Keys_Right_Ctrl(ctrl);
				break;
			case (Keys.Up | Keys.Control):
				rc = KeyDownEvent_Keys_Up_Ctrl(ctrl);
				break;
			case (Keys.Down | Keys.Control):
				rc = KeyDownEvent_Keys_Down_Ctrl(ctrl);
				break;
			case (Keys.Home | Keys.Control):
				rc = KeyDownEvent_Keys_Home_Ctrl(ctrl);
				break;
			case (Keys.End | Keys.Control):
				rc = KeyDownEvent_Keys_End_Ctrl(ctrl);
				break;
			case (Keys.Insert | Keys.Control):
			case (Keys.C | Keys.Control):
				rc = KeyDownEvent_Keys_Copy(ctrl);
				break;
			case (Keys.A | Keys.Control):
				rc = KeyDownEvent_Keys_SelectAll(ctrl);
				break;
			case (Keys.Z | Keys.Control):
				rc = KeyDownEvent_Keys_Undo(ctrl);
				break;
			case (Keys.Y | Keys.Control):
				rc = KeyDownEvent_Keys_Redo(ctrl);
				break;
			case (Keys.F | Keys.Control):
				rc = KeyDownEvent_Keys_Control_F(ctrl);
				break;
			case (Keys.U | Keys.Control):
				rc = KeyDownEvent_Keys_Control_U(ctrl);
				break;
			case (Keys.H | Keys.Control):
				rc = EditorKeyHandler.KeyDownEvent_Keys_Control_H(ctrl);
				break;
			case (Keys.L | Keys.Control):
				rc = KeyDownEvent_Keys_Control_L(ctrl);
				break;
			case (Keys.Left | Keys.Shift | Keys.Control):
				rc = KeyDownEvent_Keys_Left_Ctrl_Shift(ctrl);
				break;
			case (Keys.Right | Keys.Shift | Keys.Control):
				rc = KeyDownEvent_Keys_Right_Ctrl_Shift(ctrl);
				break;
			case (Keys.Home | Keys.Shift | Keys.Control):
				rc = KeyDownEvent_Keys_Home_Ctrl_Shift(ctrl);
				break;
			case (Keys.End | Keys.Shift | Keys.Control):
				rc = KeyDownEvent_Keys_End_Ctrl_Shift(ctrl);
				break;
			default:
				break;
		}
		return rc;
	}

	/// <summary>
	/// At column 0 on a later line, the caret moves to the previous line at its Indent column, the
	/// same column End uses. At 0,0 the caret stays where it is.
	/// </summary>
	static private bool KeyDownEvent_Keys_Left(Document ctrl)
	{
		CaretPosition oldPos = ctrl.SelectionIntervals.CaretPos;

		if (oldPos.CaretColumnIndex > 0)
			oldPos.CaretColumnIndex--;
		else
			if (oldPos.CaretLineIndex > 0)
			{
				ExpressionToken line = ctrl.Lines[oldPos.CaretLineIndex - 1];
				oldPos = new CaretPosition(oldPos.CaretLineIndex - 1, line.Indent);
			}
		ctrl.SelectionIntervals.CaretPos = oldPos;
		return true;
	}

	static private bool KeyDownEvent_Keys_Right(Document ctrl)
	{
		CaretPosition oldPos = ctrl.SelectionIntervals.CaretPos;
		// Reaching the Indent column moves the caret to column 0 of the next line. On the last
		// line it stays put.
		ExpressionToken line = ctrl.Lines[oldPos.CaretLineIndex];

		if (oldPos.CaretColumnIndex < line.Indent)
			oldPos.CaretColumnIndex++;
		else
			if (oldPos.CaretLineIndex < ctrl.Lines.Count - 1)
				oldPos = new CaretPosition(oldPos.CaretLineIndex + 1, 0);

		ctrl.SelectionIntervals.CaretPos = oldPos;
		return true;
	}

	static private bool KeyDownEvent_Keys_Up(Document ctrl)
	{
		CaretPosition oldPos = ctrl.SelectionIntervals.CaretPos;
		// The column is kept as it is. The setter is called only when the line actually changes.
		if (oldPos.CaretLineIndex > 0)
		{
			oldPos.CaretLineIndex--;
			ctrl.SelectionIntervals.CaretPos = oldPos;
		}
		return true;
	}

	static private bool KeyDownEvent_Keys_Down(Document ctrl)
	{
		CaretPosition oldPos = ctrl.SelectionIntervals.CaretPos;
		if (oldPos.CaretLineIndex < ctrl.Lines.Count - 1)
		{
			oldPos.CaretLineIndex++;
			ctrl.SelectionIntervals.CaretPos = oldPos;
		}
		return true;
	}

	static private bool KeyDownEvent_Keys_PageUp(Document ctrl)
	{
		CaretPosition oldPos = ctrl.SelectionIntervals.CaretPos;
		int newLinePos = Math.Max(oldPos.CaretLineIndex - ctrl.VisibleLineCount, 0);
		if (oldPos.CaretLineIndex != newLinePos)
		{
			oldPos.CaretLineIndex = newLinePos;
			ctrl.SelectionIntervals.CaretPos = oldPos;
		}
		return true;
	}

	static private bool KeyDownEvent_Keys_PageDown(Document ctrl)
	{
		CaretPosition oldPos = ctrl.SelectionIntervals.CaretPos;
		// Clamped to the last line, mirroring PageUp.
		int newLinePos = Math.Min(oldPos.CaretLineIndex + ctrl.VisibleLineCount, ctrl.Lines.Count - 1);
		if (oldPos.CaretLineIndex != newLinePos)
		{
			oldPos.CaretLineIndex = newLinePos;
			ctrl.SelectionIntervals.CaretPos = oldPos;
		}
		return true;
	}

	static private bool KeyDownEvent_Keys_Home(Document ctrl)
	{
		CaretPosition oldPos = ctrl.SelectionIntervals.CaretPos;

		if (oldPos.CaretColumnIndex != 0)
		{
			oldPos.CaretColumnIndex = 0;
			ctrl.SelectionIntervals.CaretPos = oldPos;
		}
		return true;
	}

	static private bool KeyDownEvent_Keys_End(Document ctrl)
	{
		CaretPosition oldPos = ctrl.SelectionIntervals.CaretPos;
		ExpressionToken line = ctrl.Lines[oldPos.CaretLineIndex];

		// The Indent of the caret's line acts as the end column for End, Right and Ctrl+Right.
		if (oldPos.CaretColumnIndex != line.Indent)
		{
			oldPos.CaretColumnIndex = line.Indent;
			ctrl.SelectionIntervals.CaretPos = oldPos;
		}
		return true;
	}

	static private bool KeyDownEvent_Keys_Left_Ctrl(Document ctrl)
	{
		CaretPosition oldPos = ctrl.SelectionIntervals.CaretPos;

		// At column 0 this falls back to plain Left, so Ctrl+Left still wraps to the previous
		// line.
		if (oldPos.CaretColumnIndex == 0)
			return KeyDownEvent_Keys_Left(ctrl);

		// The caret is turned into a buffer offset, the word start is found there, and the result
		// is turned back into a line and column.
		int wordStart = WordBoundary.FindWordStart(ctrl.Buffer, ctrl.GetOffset(oldPos));
		ctrl.SelectionIntervals.CaretPos = ctrl.GetPosition(wordStart);
		return true;
	}

	static private bool KeyDownEvent_Keys_Right_Ctrl(Document ctrl)
	{
		CaretPosition oldPos = ctrl.SelectionIntervals.CaretPos;
		ExpressionToken line = ctrl.Lines[oldPos.CaretLineIndex];
		CaretPosition newPos;

		// Before the end column the caret jumps to the word end. At the end column it moves to the
		// start of the next line, unless the caret offset is already at or past the buffer's end.
		if (oldPos.CaretColumnIndex < line.Indent)
		{
			int wordEnd = WordBoundary.FindWordEnd(ctrl.Buffer, ctrl.GetOffset(oldPos));
			newPos = ctrl.GetPosition(wordEnd);
		}
		else
		{
			if (ctrl.SelectionIntervals.CaretOffset >= ctrl.Buffer.Length)
				return true;
			newPos = new CaretPosition(oldPos.CaretLineIndex + 1, 0);
		}

		ctrl.SelectionIntervals.CaretPos = newPos;
		return true;
	}

	static private bool KeyDownEvent_Keys_Home_Ctrl(Document ctrl)
	{
		CaretPosition oldPos = ctrl.SelectionIntervals.CaretPos;

		if (oldPos.CaretLineIndex != 0 || oldPos.CaretColumnIndex != 0)
			ctrl.SelectionIntervals.CaretPos = new CaretPosition(0, 0);
		return true;
	}

	static private bool KeyDownEvent_Keys_End_Ctrl(Document ctrl)
	{
		// The position of the buffer's total length is the final caret location.
		CaretPosition newPos = ctrl.GetPosition(ctrl.Buffer.Length);

		if (!Equals(newPos, ctrl.SelectionIntervals.CaretPos))
			ctrl.SelectionIntervals.CaretPos = newPos;
		return true;
	}

	/// <summary>
	/// Records the caret, runs the plain move, and then selects from the recorded position to the
	/// new caret. Each press selects from the caret as it was just before that press. IsSelecting
	/// is cleared before SetSelection.
	/// </summary>
	static private bool ExtendSelection(Document ctrl, Func<Document, bool> move)
	{
		CaretPosition oldPos = ctrl.SelectionIntervals.CaretPos;
		move(ctrl);
		ctrl.IsSelecting = false;
		ctrl.SetSelection(oldPos, ctrl.SelectionIntervals.CaretPos);
		return true;
	}

	static private bool KeyDownEvent_Keys_PageDown_Shift(Document ctrl)
	{
		return ExtendSelection(ctrl, KeyDownEvent_Keys_PageDown);
	}

	static private bool KeyDownEvent_Keys_PageUp_Shift(Document ctrl)
	{
		return ExtendSelection(ctrl, KeyDownEvent_Keys_PageUp);
	}

	static private bool KeyDownEvent_Keys_Left_Shift(Document ctrl)
	{
		return ExtendSelection(ctrl, KeyDownEvent_Keys_Left);
	}

	static private bool KeyDownEvent_Keys_Right_Shift(Document ctrl)
	{
		return ExtendSelection(ctrl, KeyDownEvent_Keys_Right);
	}

	static private bool KeyDownEvent_Keys_Up_Shift(Document ctrl)
	{
		return ExtendSelection(ctrl, KeyDownEvent_Keys_Up);
	}

	static private bool KeyDownEvent_Keys_Down_Shift(Document ctrl)
	{
		return ExtendSelection(ctrl, KeyDownEvent_Keys_Down);
	}

	static private bool KeyDownEvent_Keys_Home_Shift(Document ctrl)
	{
		return ExtendSelection(ctrl, KeyDownEvent_Keys_Home);
	}

	static private bool KeyDownEvent_Keys_End_Shift(Document ctrl)
	{
		return ExtendSelection(ctrl, KeyDownEvent_Keys_End);
	}

	static private bool KeyDownEvent_Keys_Left_Ctrl_Shift(Document ctrl)
	{
		return ExtendSelection(ctrl, KeyDownEvent_Keys_Left_Ctrl);
	}

	static private bool KeyDownEvent_Keys_Right_Ctrl_Shift(Document ctrl)
	{
		return ExtendSelection(ctrl, KeyDownEvent_Keys_Right_Ctrl);
	}

	static private bool KeyDownEvent_Keys_Home_Ctrl_Shift(Document ctrl)
	{
		return ExtendSelection(ctrl, KeyDownEvent_Keys_Home_Ctrl);
	}

	static private bool KeyDownEvent_Keys_End_Ctrl_Shift(Document ctrl)
	{
		return ExtendSelection(ctrl, KeyDownEvent_Keys_End_Ctrl);
	}

	static private bool KeyDownEvent_Keys_Enter(Document ctrl)
	{
		CaretPosition oldPos = ctrl.SelectionIntervals.CaretPos;

		// Get indent of first line
		string indentChars = string.Empty;
		// The whitespace is read from the caret's line before the newline is inserted, because
		// after AddString the caret is on the new line. For example, a line starting with a tab
		// and two spaces gives that same three-character prefix.
		if (ctrl.Owner.AutoIndent)
		{
			string str = ctrl.Lines[oldPos.CaretLineIndex].Text;
			for (int i = 0; i < str.Length; i++)
			{
				char c = str[i];
				if (c != ' ' && c != '\t') break;

				indentChars += c;
			}
		}

		ctrl.AddString(Environment.NewLine);

		// Without AutoIndent, or on a line with no leading whitespace, only the newline is added.
		if (indentChars.Length > 0)
			ctrl.AddString(indentChars);

		return true;
	}

	static private bool KeyDownEvent_Keys_Back(Document ctrl)
	{
		ctrl.BackSpace();
		return true;
	}

	static private bool KeyDownEvent_Keys_Tab(Document ctrl)
	{
		return ctrl.Tab();
	}

	static private bool KeyDownEvent_Keys_Tab_Shift(Document ctrl)
	{
		return ctrl.ShiftTab();
	}

	static private bool KeyDownEvent_Keys_Escape(Document ctrl)
	{
		// An empty assist span returns false, so the key passes on to the caller.
		if (ctrl.ExpressionAssistSpan.IsEmpty())
			return false; //not-handled so the consumer can.
		ctrl.CloseExpressionAssist();
		return true;
	}

	static private bool KeyDownEvent_Keys_Undo(Document ctrl)
	{
		// These actions run but return false, so HandleKey reports the key as not handled.
		ctrl.Buffer.Undo();
		return false;
	}

	static private bool KeyDownEvent_Keys_Redo(Document ctrl)
	{
		ctrl.Buffer.Redo();
		return false;
	}

	static private bool KeyDownEvent_Keys_Control_F(Document ctrl)
	{
		ctrl.Owner.ShowFindDialog();
		return false;
	}

	static private bool KeyDownEvent_Keys_F3(Document ctrl, bool control)
	{
		ctrl.Owner.FindNext(control, false);
		return false;
	}

	static private bool KeyDownEvent_Keys_Shift_F3(Document ctrl)
	{
		ctrl.Owner.FindNext(false, true);
		return false;
	}

	static private bool KeyDownEvent_Keys_Control_U(Document ctrl)
	{
		ctrl.ChangeCase();
		return false;
	}

	static private bool KeyDownEvent_Keys_Control_H(Document ctrl)
	{
		ctrl.Owner.ShowFindAndReplaceDialog();
		return false;
	}

	static private bool KeyDownEvent_Keys_Control_L(Document ctrl)
	{
		ctrl.LaunchBuilder();
		return false;
	}

	/// <summary>
	/// IsSelecting is cleared before SelectAll, as the Shift moves do before SetSelection.
	/// </summary>
	static private bool KeyDownEvent_Keys_SelectAll(Document ctrl)
	{
		ctrl.IsSelecting = false;
		ctrl.SelectAll();
		return false;
	}

	static private bool KeyDownEvent_Keys_Delete(Document ctrl)
	{
		ctrl.Delete();
		return true;
	}

	static private bool KeyDownEvent_Keys_Down_Ctrl(Document ctrl)
	{
		// Scrolls one unit without moving the caret. It does nothing when the scrollbar is hidden
		// or already at Maximum.
		ctrl.IsSelecting = false;

		if (ctrl.View.VerticalScrollBar.Visible)
		{
			if (ctrl.View.VerticalScrollBar.Value < ctrl.View.VerticalScrollBar.Maximum)
			{
				ctrl.View.VerticalScrollBar.Value += 1;
			}
		}
		return true;
	}

	static private bool KeyDownEvent_Keys_Up_Ctrl(Document ctrl)
	{
		ctrl.IsSelecting = false;

		//just short circuit this altogether unless it's visible. 
		if (ctrl.View.VerticalScrollBar.Visible)
		{
			// Stops at 0 so the scrollbar value never goes below its top.
			if (ctrl.View.VerticalScrollBar.Value > 0)
			{
				ctrl.View.VerticalScrollBar.Value -= 1;
			}
		}
		return true;
	}

	static private bool KeyDownEvent_Keys_Copy(Document ctrl)
	{
		// IsSelecting is cleared before copying; Cut and Paste leave it unchanged.
		ctrl.IsSelecting = false;
		ctrl.Copy();
		return true;
	}

	static private bool KeyDownEvent_Keys_Cut(Document ctrl)
	{
		ctrl.Cut();
		return true;
	}

	static private bool KeyDownEvent_Keys_Paste(Document ctrl)
	{
		ctrl.Paste();
		return true;
	}
}
