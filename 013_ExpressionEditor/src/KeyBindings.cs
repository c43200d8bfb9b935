/*
 * Maps keyboard shortcuts to editing, navigation, clipboard, search and case commands on an
 * EditorView, and reports back whether each key counts as handled. HandleShortcut matches the full
 * key value, modifier bits included, against a fixed set of combinations and calls a small static
 * command for the one that matches. Shift variants reuse the plain movement commands through
 * ExtendSelection, which records the caret before the move and selects from there to where the
 * caret ends up. Several commands clear editor.Proceed before acting, and some return false even
 * after they have run, so the caller sees those keys as unhandled.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// Processes commands from the keyboard.
/// </summary>
static class KeyBindings
{
    /// <summary>
    /// Processes a command key.
    /// </summary>
    /// <param name="editor">Editor view.</param>
    /// <param name="keyData">One of the Keys values that represents the key to process.</param>
    /// <returns>true if the key was processed by the control; otherwise, false.</returns>
    public static bool HandleShortcut(EditorView editor, Keys keyData)
    {
        // Stays false for any combination not listed below, so unmatched keys go back to the
        // caller as unhandled.
        bool result = false;

        // keyData carries modifier bits, so matching is exact: Shift+Left never reaches the plain
        // Left case, and Control+Up scrolls while Control+Shift+Up extends the selection just as
        // Shift+Up does.
        switch (keyData)
        {
            case Keys.Back:
                result = DeleteLeft(editor);
                break;

            case Keys.Tab:
                result = Indent(editor);
                break;

            case Keys.Return:
                result = NewLine(editor);
                break;

            case Keys.Escape:
                result = ResetSelection(editor);
                break;

            case Keys.PageUp:
                result = MovePageUp(editor);
                break;

            case Keys.PageDown:
                result = MovePageDown(editor);
                break;

            case Keys.End:
                result = GotoLineEnd(editor);
                break;

            case Keys.Home:
                result = GotoLineBegin(editor);
                break;

            case Keys.Left:
                result = MoveLeft(editor);
                break;

            case Keys.Up:
                result = MoveUp(editor);
                break;

            case Keys.Right:
                result = MoveRight(editor);
                break;

            case Keys.Down:
                result = MoveDown(editor);
                break;

            // Each Shift combination passes a movement command as a delegate, so selection follows
            // exactly the same caret rules as plain movement.
            case Keys.Shift | Keys.Left:
                result = ExtendSelection(editor, MoveLeft);
                break;

            case Keys.Shift | Keys.Right:
                result = ExtendSelection(editor, MoveRight);
                break;

            case Keys.Shift | Keys.Up:
            case Keys.Control | Keys.Shift | Keys.Up:
                result = ExtendSelection(editor, MoveUp);
                break;

            case Keys.Shift | Keys.Down:
            case Keys.Control | Keys.Shift | Keys.Down:
                result = ExtendSelection(editor, MoveDown);
                break;

            case Keys.Shift | Keys.PageUp:
                result = ExtendSelection(editor, MovePageUp);
                break;

            case Keys.Shift | Keys.PageDown:
                result = ExtendSelection(editor, MovePageDown);
                break;

            case Keys.Shift | Keys.Home:
                result = ExtendSelection(editor, GotoLineBegin);
                break;

            case Keys.Shift | Keys.End:
                result = ExtendSelection(editor, GotoLineEnd);
                break;

            // Shift+Insert, Shift+Delete and Control+Insert are alternative paste, cut and copy
            // keys alongside Control+V, Control+X and Control+C.
            case Keys.Shift | Keys.Insert:
                result = Paste(editor);
                break;

            case Keys.Delete:
                result = DeleteRight(editor);
                break;

            case Keys.Shift | Keys.Delete:
                result = Cut(editor);
                break;

            case Keys.Shift | Keys.Tab:
                result = Unindent(editor);
                break;

            // F3 passes false for useSelection, Control+F3 passes true, and Shift+F3 goes through
            // FindPrevious.
            case Keys.F3:
                result = FindNext(editor, false);
                break;

            case Keys.Shift | Keys.F3:
                result = FindPrevious(editor);
                break;

            case Keys.Control | Keys.End:
                result = GotoFileEnd(editor);
                break;

            case Keys.Control | Keys.Home:
                result = GotoFileBegin(editor);
                break;

            case Keys.Control | Keys.Left:
                result = MoveWordLeft(editor);
                break;

            case Keys.Control | Keys.Up:
                result = ScrollUp(editor);
                break;

            case Keys.Control | Keys.Right:
                result = MoveWordRight(editor);
                break;

            case Keys.Control | Keys.Down:
                result = ScrollDown(editor);
                break;

            case Keys.Control | Keys.Insert:
                result = Copy(editor);
                break;

            case Keys.Control | Keys.A:
                result = SelectAll(editor);
                break;

            case Keys.Control | Keys.C:
                result = Copy(editor);
                break;

            case Keys.Control | Keys.F:
                result = ShowFindDialog(editor);
                break;

            case Keys.Control | Keys.H:
                result = ShowFindAndReplaceDialog(editor);
                break;

            case Keys.Control | Keys.L:
                result = ToLower(editor);
                break;

            case Keys.Control | Keys.X:
                result = Cut(editor);
                break;

            case Keys.Control | Keys.V:
                result = Paste(editor);
                break;

            case Keys.Control | Keys.Z:
                result = Undo(editor);
                break;

            case Keys.Control | Keys.Y:
                result = Redo(editor);
                break;

            case Keys.Control | Keys.U:
                result = ToUpper(editor);
                break;

            case Keys.Control | Keys.F3:
                result = FindNext(editor, true);
                break;

            case Keys.Control | Keys.Shift | Keys.Left:
                result = ExtendSelection(editor, MoveWordLeft);
                break;

            case Keys.Control | Keys.Shift | Keys.Right:
                result = ExtendSelection(editor, MoveWordRight);
                break;

            case Keys.Control | Keys.Shift | Keys.Home:
                result = ExtendSelection(editor, GotoFileBegin);
                break;

            case Keys.Control | Keys.Shift | Keys.End:
                result = ExtendSelection(editor, GotoFileEnd);
                break;
        }
        return result;
    }

    /// <summary>
    /// Differs from FindNext only in passing true as the second argument to FindNextMatch, with
    /// useSelection fixed at false; it reports the key as unhandled.
    /// </summary>
    static bool FindPrevious(EditorView editor)
    {
        editor.Editor.FindNextMatch(false, true);

        return false;
    }

    static bool FindNext(EditorView editor, bool useSelection)
    {
        editor.Editor.FindNextMatch(useSelection, false);

        return false;
    }

    static bool ShowFindDialog(EditorView editor)
    {
        editor.Editor.ShowFindDialog();
        return false;
    }

    static bool ShowFindAndReplaceDialog(EditorView editor)
    {
        editor.Editor.ShowFindAndReplaceDialog();
        return false;
    }

    #region Shortcuts

    static bool MoveLeft(EditorView editor)
    {
        TextPosition position = editor.Caret.Location;

        if (position.Column > 0)
            position.Column -= 1;
        else if (position.Line > 0)
            position = new TextPosition(position.Line - 1, editor.Lines[position.Line - 1].Width);

        editor.Caret.Location = position;

        return true;
    }

    /// <summary>
    /// At or beyond the line's Width the caret moves to column 0 of the next line, except on the
    /// last line, where it stays put; otherwise it advances by one column.
    /// </summary>
    static bool MoveRight(EditorView editor)
    {
        TextPosition position = editor.Caret.Location;
        TextSpan2 line = editor.Lines[position.Line];

        if (position.Column >= line.Width)
        {
            if (position.Line < editor.Lines.Count - 1)
                position = new TextPosition(position.Line + 1, 0);
        }
        else
            position.Column += 1;

        editor.Caret.Location = position;

        return true;
    }

    /// <summary>
    /// Only the line changes; the column is carried over unchanged and the first line is a hard
    /// stop.
    /// </summary>
    static bool MoveUp(EditorView editor)
    {
        TextPosition position = editor.Caret.Location;

        if (position.Line > 0)
        {
            position.Line -= 1;
            editor.Caret.Location = position;
        }

        return true;
    }

    static bool MoveDown(EditorView editor)
    {
        TextPosition position = editor.Caret.Location;

        if (position.Line < editor.Lines.Count - 1)
        {
            position.Line += 1;
            editor.Caret.Location = position;
        }

        return true;
    }

    static bool MovePageUp(EditorView editor)
    {
        TextPosition position = editor.Caret.Location;
        int line = Math.Max(position.Line - editor.VisibleLineRows, 0);

        if (position.Line != line)
        {
            position.Line = line;
            editor.Caret.Location = position;
        }

        return true;
    }

    static bool MovePageDown(EditorView editor)
    {
        TextPosition position = editor.Caret.Location;
        int line = Math.Min(position.Line + editor.VisibleLineRows, editor.Lines.Count - 1);

        if (position.Line != line)
        {
            position.Line = line;
            editor.Caret.Location = position;
        }

        return true;
    }

    static bool GotoLineBegin(EditorView editor)
    {
        TextPosition position = editor.Caret.Location;

        if (position.Column != 0)
        {
            position.Column = 0;
            editor.Caret.Location = position;
        }

        return true;
    }

    static bool GotoLineEnd(EditorView editor)
    {
        TextPosition position = editor.Caret.Location;
        TextSpan2 line = editor.Lines[position.Line];

        if (position.Column != line.Width)
        {
            position.Column = line.Width;
            editor.Caret.Location = position;
        }

        return true;
    }

    /// <summary>
    /// At column 0 this behaves exactly like MoveLeft. Otherwise the position becomes a document
    /// offset, TextHelper finds the previous word start, and that offset is mapped back to a
    /// position.
    /// </summary>
    static bool MoveWordLeft(EditorView editor)
    {
        TextPosition position = editor.Caret.Location;

        if (position.Column == 0)
            return MoveLeft(editor);

        int offset = TextHelper.FindPreviousWordStart(editor.Document, editor.GetOffset(position));
        editor.Caret.Location = editor.GetPosition(offset);

        return true;
    }

    static bool MoveWordRight(EditorView editor)
    {
        TextPosition position = editor.Caret.Location;
        TextPosition target;

        // Inside a line it jumps to the next word end by the same offset round trip; at or past
        // the line's Width the target is column 0 of the following line.
        if (position.Column < editor.Lines[position.Line].Width)
            target = editor.GetPosition(TextHelper.FindNextWordEnd(editor.Document, editor.GetOffset(position)));
        else
            target = new TextPosition(position.Line + 1, 0);

        editor.Caret.Location = target;

        return true;
    }

    static bool GotoFileBegin(EditorView editor)
    {
        TextPosition position = editor.Caret.Location;

        if (position.Line != 0 || position.Column != 0)
            editor.Caret.Location = new TextPosition(0, 0);

        return true;
    }

    static bool GotoFileEnd(EditorView editor)
    {
        // The end is derived from the document's total length, and object.Equals keeps the caret
        // from being reassigned when it is already there.
        TextPosition end = editor.GetPosition(editor.Document.TextLength);

        if (!object.Equals(end, editor.Caret.Location))
            editor.Caret.Location = end;

        return true;
    }

    /// <summary>
    /// The anchor is the caret position just before this move, not any earlier selection start. The
    /// move's own return value is ignored, and Proceed is cleared after the move but before the
    /// range is set.
    /// </summary>
    static bool ExtendSelection(EditorView editor, Func<EditorView, bool> move)
    {
        TextPosition anchor = editor.Caret.Location;

        move(editor);
        editor.Proceed = false;
        editor.SetSelectionRange(anchor, editor.Caret.Location);

        return true;
    }

    static bool ScrollUp(EditorView editor)
    {
        editor.Proceed = false;
        // Scrolls by one line height in pixels without moving the caret, clamped at 0; for example
        // Y = 30 with LineHeight 15 sets the scroll bar to 15.
        editor.Host.VerticalScrollBar.Value = Math.Max(0, editor.ScrollPosition.Y - editor.Renderer.LineHeight);
        return true;
    }

    static bool ScrollDown(EditorView editor)
    {
        editor.Proceed = false;
        // Same step downward, clamped to the scroll bar's Maximum.
        editor.Host.VerticalScrollBar.Value = Math.Min(editor.Host.VerticalScrollBar.Maximum, editor.ScrollPosition.Y + editor.Renderer.LineHeight);
        return true;
    }

    static bool DeleteRight(EditorView editor)
    {
        editor.DeleteForward();

        return true;
    }

    static bool DeleteLeft(EditorView editor)
    {
        editor.DeleteBackward();

        return true;
    }

    /// <summary>
    /// Inserts a line break and, when AutoIndent is on, repeats the current line's leading
    /// whitespace on the new line.
    /// </summary>
    static bool NewLine(EditorView editor)
    {
        TextPosition position = editor.Caret.Location;
        string indent = string.Empty;

        if (editor.Editor.AutoIndent)
        {
            // Scans the whole line at the caret, not only the text before it, and stops at the
            // first character that is neither a space nor a tab; a line of only whitespace is
            // copied entirely.
            string text = editor.Lines[position.Line].Text;
            for (int i = 0; i < text.Length; i++)
            {
                char ch = text[i];
                if (ch != ' ' && ch != '\t')
                    break;

                indent += ch;
            }
        }

        // The newline goes in first, so the second InsertText lands the indent at the start of the
        // new line.
        editor.InsertText(Environment.NewLine);

        if (indent.Length > 0)
            editor.InsertText(indent);

        return true;
    }

    static bool Indent(EditorView editor)
    {
        return editor.IndentSelection();
    }

    static bool Unindent(EditorView editor)
    {
        return editor.UnindentSelection();
    }

    /// <summary>
    /// With nothing selected it returns false, letting Escape pass through to the caller.
    /// </summary>
    static bool ResetSelection(EditorView editor)
    {
        if (editor.Selection.IsEmpty())
            return false;

        editor.CollapseSelection();

        return true;
    }

    /// <summary>
    /// Clears Proceed before copying and reports the key as handled.
    /// </summary>
    static bool Copy(EditorView editor)
    {
        editor.Proceed = false;
        editor.CopySelection();
        return true;
    }

    /// <summary>
    /// Called when a paste command is triggered.
    /// </summary>
    static bool Paste(EditorView editor)
    {
        // Handled unconditionally, whatever PasteText does.
        editor.PasteText();
        return true;
    }

    static bool Cut(EditorView editor)
    {
        editor.CutSelection();
        return true;
    }

    /// <summary>
    /// Called when a undo command is triggered.
    /// </summary>
    static bool Undo(EditorView editor)
    {
        // Acts on the document directly rather than the view, and reports the key as unhandled.
        editor.Document.Undo();
        return false;
    }

    /// <summary>
    /// Called when a redo command is triggered.
    /// </summary>
    static bool Redo(EditorView editor)
    {
        editor.Document.Redo();
        return false;
    }

    static bool SelectAll(EditorView editor)
    {
        // Clears Proceed and selects everything, yet returns false to the caller.
        editor.Proceed = false;
        editor.SelectAll();
        return false;
    }

    static bool ToUpper(EditorView editor)
    {
        // Converts the selection and reports false, as ToLower does.
        editor.ToUpperSelection();
        return false;
    }

    static bool ToLower(EditorView editor)
    {
        editor.ToLowerSelection();
        return false;
    }

    #endregion
}
