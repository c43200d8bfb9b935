/*
 * Holds the editor text with a list of ScanContext lines, one per match of a line-splitting regex,
 * and keeps the two in step. Insert and Remove both go through Replace, which removes a range and
 * then inserts a string, patching and re-tokenizing only the touched lines and shifting the
 * StartOffset of later ones. Unless UndoSuspended is set, each phase records an undo edit.
 * Assigning Text rebuilds all lines, clears undo history and raises Changed, while Replace raises
 * Edited.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using CyviNix.ExpressionEditor.TextEditorControl;

using CyviNix.ExpressionEditor;

internal class TextDocument {
    private Regex lineRegex = new Regex(ResourceStrings.ReadString("", 61888), RegexOptions.Multiline);
    private string text = string.Empty;
    /// <summary>
    /// Ascending StartOffset order is what the binary searches in IndexOfLine and FindLineIndex
    /// rely on.
    /// </summary>
    private List<ScanContext> lines = new List<ScanContext>();
    private SyntaxHighlighter highlighter = null;
    private UndoManager undoManager = null;
    private bool undoSuspended = false;
    public Dictionary<string, object> Keywords;
    public Dictionary<string, AdvancedKeywordInfo> AdvancedKeywords;

    public event EventHandler Changed;

    public event ItemEventHandler Edited;

    public string Text {
        get {
            return text;
        }
        set {
            text = value;
            if (text == null)
                text = string.Empty;
            // A new text invalidates every recorded offset, so the undo and redo stacks are both
            // emptied.
            undoManager.Clear();
            ReparseLines();
            OnChanged(new EventArgs());
        }
    }

    public int TextLength {
        get {
            return text.Length;
        }
    }

    public SyntaxHighlighter Highlighter {
        get {
            return highlighter;
        }
        set {
            highlighter = value;
        }
    }

    public int LineCount {
        get {
            return lines.Count;
        }
    }

    internal List<ScanContext> Lines {
        get {
            return lines;
        }
    }

    public bool UndoSuspended {
        get {
            return undoSuspended;
        }
        set {
            undoSuspended = value;
        }
    }

    public UndoManager UndoHistory {
        get {
            return undoManager;
        }
    }

    public TextDocument() {
        highlighter = new SyntaxHighlighter(this);
        undoManager = new UndoManager();
        SplitLines();
    }

    private void SplitLines() {
        for (Match match = lineRegex.Match(text); match.Success; match = match.NextMatch()) {
            lines.Add(new ScanContext(this, match.Index, match.Length));
        }
    }

    internal void ReparseLines() {
        lines.Clear();
        SplitLines();
        highlighter.RestartDebounce();
    }

    protected void OnChanged(EventArgs earg) {
        if (Changed != null)
            Changed(this, earg);
    }

    public void OnEdited(ResultItem earg) {
        if (Edited != null)
            Edited(this, earg);
    }

    /// <summary>
    /// Out-of-range lines give 0; the column is clamped to ContentEnd and the result to TextLength,
    /// so line start 10, ContentEnd 4 and column 7 give 14.
    /// </summary>
    public int GetOffset(TextPosition location) {
        if (location.Line >= LineCount)
            return 0;
        else
            return Math.Min(TextLength, lines[location.Line].StartOffset + Math.Min(lines[location.Line].ContentEnd, location.Column));
    }

    /// <summary>
    /// Negative offsets map to (0, 0) and offsets at or past the end map to the last line's
    /// ContentEnd, which needs at least one line; other offsets are found by binary search.
    /// </summary>
    public TextPosition GetPosition(int offset) {
        if (offset < 0)
            return new TextPosition(0, 0);
        if (offset >= TextLength)
            return new TextPosition(LineCount - 1, Math.Max(0, lines[LineCount - 1].ContentEnd));
        int idx = FindLineIndex(offset);
        return new TextPosition(idx, offset - lines[idx].StartOffset);
    }

    public void Remove(int offset, int len) {
        Replace(offset, len, null);
    }

    public void Insert(int offset, string str) {
        Replace(offset, 0, str);
    }

    /// <summary>
    /// startPos is taken before removal and stays valid for the insertion, because removal leaves
    /// the text before offset unchanged.
    /// </summary>
    public void Replace(int offset, int len, string str) {
        TextPosition startPos = GetPosition(offset);
        if (len > 0) {
            TextPosition endPos = GetPosition(offset + len);
            // tailLength counts the last affected line's characters after the removed range; they
            // end up on the first line.
            int tailLength = lines[endPos.Line].Length - endPos.Column;
            // Recorded before text.Remove so the substring comes from the old text.
            if (!UndoSuspended)
                undoManager.Record(new RemoveTextEdit(this, offset, text.Substring(offset, len)));
            text = text.Remove(offset, len);
            ScanContext firstLine = lines[startPos.Line];
            if (startPos.Line == endPos.Line) {
                firstLine.State = Placement.Changed;
                firstLine.Length -= len;
                firstLine.Text = Text.Substring(firstLine.StartOffset, firstLine.Length);
            }
            else {
                // Removing from the highest index down keeps lower indices valid.
                for (int index = endPos.Line; index > startPos.Line; --index) {
                    lines[index].State = Placement.Removed;
                    lines.RemoveAt(index);
                }
                firstLine.State = Placement.Changed;
                firstLine.LineBreakText = string.Empty;
                // This is the prefix before the removal plus the tail: starting at column 1 and
                // ending at column 2 of a line of Length 3 gives 1 + 1 = 2.
                firstLine.Length = startPos.Column + tailLength;
                firstLine.Text = Text.Substring(firstLine.StartOffset, firstLine.Length);
            }
            SyntaxHighlighter.ParseTokens(firstLine, Keywords, AdvancedKeywords);
            for (int index = startPos.Line + 1; index < lines.Count; ++index)
                lines[index].StartOffset -= len;
        }
        if (!string.IsNullOrEmpty(str)) {
            // With both len and str, two undo entries are recorded unless a group is open.
            if (!UndoSuspended)
                undoManager.Record(new InsertTextEdit(this, offset, str));
            // The first segment joins the current line; each further one becomes a new line.
            MatchCollection lineMatches = lineRegex.Matches(str);
            ScanContext firstLine = lines[startPos.Line];
            int tailLength = 0;
            text = text.Insert(offset, str);
            for (int index = 0; index < lineMatches.Count; ++index) {
                Match match = lineMatches[index];
                if (index == 0) {
                    if (lineMatches.Count == 1)
                        firstLine.Length += str.Length;
                    else {
                        // The text after the insertion column is cut off here and appended to the
                        // last new line.
                        tailLength = firstLine.Length - startPos.Column;
                        firstLine.LineBreakText = string.Empty;
                        firstLine.Length = startPos.Column + match.Length;
                    }
                    firstLine.State = Placement.Changed;
                    firstLine.Text = Text.Substring(firstLine.StartOffset, firstLine.Length);
                }
                else if (index != lineMatches.Count - 1) {
                    // firstLine.StartOffset + startPos.Column equals offset, so each new line
                    // starts at offset plus its match index.
                    ScanContext line = new ScanContext(this, firstLine.StartOffset + startPos.Column + match.Index, match.Length);
                    line.State = Placement.Added;
                    line.Text = Text.Substring(line.StartOffset, line.Length);
                    lines.Insert(startPos.Line + index, line);
                }
                else {
                    ScanContext line = new ScanContext(this, firstLine.StartOffset + startPos.Column + match.Index, match.Length + tailLength);
                    line.State = Placement.Added;
                    line.Text = Text.Substring(line.StartOffset, line.Length);
                    lines.Insert(startPos.Line + index, line);
                }
                SyntaxHighlighter.ParseTokens(lines[startPos.Line + index], Keywords, AdvancedKeywords);
            }
            // Shifting begins after the inserted lines, whose offsets already come from the new
            // text.
            for (int index = startPos.Line + lineMatches.Count; index < lines.Count; ++index)
                lines[index].StartOffset += str.Length;
        }
        highlighter.RestartDebounce();
        // Raised even when len is 0 and str is empty.
        OnEdited(new ResultItem(this, offset, len, str));
    }

    /// <summary>
    /// Null or empty gives 0; otherwise a new Regex on the same resource key counts matches.
    /// </summary>
    public static int CountLines(string source) {
        if (string.IsNullOrEmpty(source))
            return 0;
        else
            return new Regex(ResourceStrings.ReadString("", 61888), RegexOptions.Multiline).Matches(source).Count;
    }

    public void Undo() {
        if (!undoManager.CanUndo)
            return;
        undoManager.Undo();
    }

    public void Redo() {
        if (!undoManager.CanRedo)
            return;
        undoManager.Redo();
    }

    public bool CanUndo() {
        return undoManager.CanUndo;
    }

    public bool CanRedo() {
        return undoManager.CanRedo;
    }

    /// <summary>
    /// Matches on exact StartOffset; a negative complement comes back when none matches.
    /// </summary>
    public int IndexOfLine(ScanContext line) {
        return Lines.BinarySearch(line, new OffsetComparer());
    }

    public int FindLineIndex(int offset) {
        // The probe has no document and length 0; a failed search falls back to the last line.
        int index = lines.BinarySearch(new ScanContext(null, offset, 0), new LineContainsComparer());
        if (index < 0)
            index = lines.Count - 1;
        return index;
    }

    private class OffsetComparer : IComparer<ScanContext> {
        public int Compare(ScanContext x, ScanContext y) {
            return x.StartOffset - y.StartOffset;
        }
    }

    private class LineContainsComparer : IComparer<ScanContext> {
        public int Compare(ScanContext x, ScanContext y) {
            // List.BinarySearch passes the list element as x and the probe as y, so this tests
            // whether the line holds the probe's offset.
            if (x.Contains(y.StartOffset))
                return 0;
            return x.StartOffset - y.StartOffset;
        }
    }
}
