/*
 * Turns mouse presses, drags and releases into caret moves, selections and drag-and-drop on an
 * EditorView. A left press inside the selection arms DragRectangle, a small box around the press
 * point. HandleDragStart then starts a drag once the pointer leaves that box, or extends the
 * selection otherwise. HandleMouseUp collapses the selection if the box is still armed.
 */
using System.Drawing;
using System.Windows.Forms;

internal static class MouseInputHandler
{
    public static void HandleMouseDown(EditorView view, MouseEventArgs e)
    {
        switch (e.Button)
        {
            case MouseButtons.Left:
                {
                    // Saved before the caret moves so that a shift-click can select from the old
                    // caret position to the new one.
                    TextPosition saveCaretPosition = view.Caret.Location;

                    if (e.Clicks == 2)
                    {
                        view.SetCaretAt(e.Location);
                        int caretOffset = view.Caret.Index;
                        int wordStart = TextHelper.FindLineWordStart(view.Document, caretOffset);
                        int wordEnd = TextHelper.FindLineWordEnd(view.Document, caretOffset);
                        view.Caret.Location = view.GetPosition(wordEnd);
                        view.Proceed = false;
                        // The selection runs from the word start to the word end, with the caret
                        // at the end. For example, a start of 10 and an end of 15 give the segment
                        // (10, 5).
                        view.Selection = new TextSegment(wordStart, wordEnd - wordStart);
                        view.Invalidate();
                        return;
                    }

                    if ((Control.ModifierKeys & Keys.Shift) > 0)
                    {
                        view.SetCaretAt(e.Location);
                        view.Proceed = false;
                        view.SetSelectionRange(saveCaretPosition, view.Caret.Location);
                        return;
                    }

                    TextPosition position = view.GetPositionAtPoint(e.Location);
                    int value = view.GetOffset(position);
                    // A press outside the selection moves the caret, empties the selection and
                    // disarms any drag box.
                    if (!view.Selection.Contains(value))
                    {
                        view.DragRectangle = Rectangle.Empty;
                        view.Caret.Location = position;
                        view.Selection = new TextSegment(view.Caret.Index, 0);
                        view.Invalidate();
                        return;
                    }

                    view.Proceed = false;
                    Size size = SystemInformation.DragSize;
                    // The box is centred on the press point. With a 4x4 DragSize, a press at (100,
                    // 50) gives a box from (98, 48) of size 4x4.
                    view.DragRectangle = new Rectangle(new Point(e.X - size.Width / 2, e.Y - size.Height / 2), size);
                    return;
                }
            case MouseButtons.Right:
                {
                    // A right press inside the selection leaves it in place; outside, the
                    // selection collapses and the caret moves to the point.
                    int value = view.GetOffset(view.GetPositionAtPoint(e.Location));
                    if (!view.Selection.Contains(value))
                    {
                        view.CollapseSelection();
                        view.SetCaretAt(e.Location);
                        return;
                    }

                    view.Proceed = false;
                    return;
                }
        }
    }

    public static void HandleDragStart(EditorView view, MouseEventArgs e)
    {
        if (e.Button != MouseButtons.Left)
        {
            return;
        }

        int value = view.GetOffset(view.GetPositionAtPoint(e.Location));
        bool inSelection = view.Selection.Contains(value);
        // A drag starts only when the pointer is over the selection and a left press inside it
        // armed the box.
        if (inSelection && !view.DragRectangle.IsEmpty)
        {
            // Small moves inside the box don't count as a drag yet.
            if (view.DragRectangle.Contains(e.X, e.Y))
            {
                return;
            }

            view.Proceed = false;
            view.isDragMove = true;
            view.DoDragDrop(view.Editor.SelectedText, DragDropEffects.Copy | DragDropEffects.Move);
            return;
        }

        // Otherwise the drag extends the selection from the caret's position before this move to
        // the point under the pointer.
        TextPosition saveCaretPosition = view.Caret.Location;
        view.SetCaretAt(e.Location);
        view.Proceed = false;
        view.SetSelectionRange(saveCaretPosition, view.Caret.Location);
    }

    public static void HandleMouseUp(EditorView view, MouseEventArgs e)
    {
        if (e.Button != MouseButtons.Left)
        {
            return;
        }

        // A release after a double-click is skipped, so the word selection it made is kept.
        if (e.Clicks != 1)
        {
            return;
        }

        Rectangle dragRectangle = view.DragRectangle;
        if (dragRectangle.IsEmpty)
        {
            return;
        }

        // The box is still armed, so the press in the selection never became a drag. The release
        // then acts as a plain click: the selection collapses and the caret moves to the point.
        view.DragRectangle = Rectangle.Empty;
        int value = view.GetOffset(view.GetPositionAtPoint(e.Location));
        if (!view.Selection.Contains(value))
        {
            return;
        }

        view.Proceed = false;
        view.CollapseSelection();
        view.SetCaretAt(e.Location);
    }
}
