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

    public int GetOffset(TextPosition location) {
        if (location.Line >= LineCount)
            return 0;
        else
            return Math.Min(TextLength, lines[location.Line].StartOffset + Math.Min(lines[location.Line].ContentEnd, location.Column));
    }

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

    public void Replace(int offset, int len, string str) {
        TextPosition atOffset = GetPosition(offset);
        if (len > 0) {
            TextPosition atOffset2 = GetPosition(offset + len);
            int _tolen = lines[atOffset2.Line].Length - atOffset2.Column;
            if (!UndoSuspended)
                undoManager.Record(new RemoveTextEdit(this, offset, text.Substring(offset, len)));
            text = text.Remove(offset, len);
            ScanContext fromElement = lines[atOffset.Line];
            if (atOffset.Line == atOffset2.Line) {
                fromElement.State = Placement.Changed;
                fromElement.Length -= len;
                fromElement.Text = Text.Substring(fromElement.StartOffset, fromElement.Length);
            }
            else {
                for (int index = atOffset2.Line; index > atOffset.Line; --index) {
                    lines[index].State = Placement.Removed;
                    lines.RemoveAt(index);
                }
                fromElement.State = Placement.Changed;
                fromElement.KeywordText = string.Empty;
                fromElement.Length = atOffset.Column + _tolen;
                fromElement.Text = Text.Substring(fromElement.StartOffset, fromElement.Length);
            }
            SyntaxHighlighter.ParseTokens(fromElement, Keywords, AdvancedKeywords);
            for (int index = atOffset.Line + 1; index < lines.Count; ++index)
                lines[index].StartOffset -= len;
        }
        if (!string.IsNullOrEmpty(str)) {
            if (!UndoSuspended)
                undoManager.Record(new InsertTextEdit(this, offset, str));
            MatchCollection matchCollection = lineRegex.Matches(str);
            ScanContext element = lines[atOffset.Line];
            int num = 0;
            text = text.Insert(offset, str);
            for (int index = 0; index < matchCollection.Count; ++index) {
                Match match = matchCollection[index];
                if (index == 0) {
                    if (matchCollection.Count == 1)
                        element.Length += str.Length;
                    else {
                        num = element.Length - atOffset.Column;
                        element.KeywordText = string.Empty;
                        element.Length = atOffset.Column + match.Length;
                    }
                    element.State = Placement.Changed;
                    element.Text = Text.Substring(element.StartOffset, element.Length);
                }
                else if (index != matchCollection.Count - 1) {
                    ScanContext line = new ScanContext(this, element.StartOffset + atOffset.Column + match.Index, match.Length);
                    line.State = Placement.Added;
                    line.Text = Text.Substring(line.StartOffset, line.Length);
                    lines.Insert(atOffset.Line + index, line);
                }
                else {
                    ScanContext line = new ScanContext(this, element.StartOffset + atOffset.Column + match.Index, match.Length + num);
                    line.State = Placement.Added;
                    line.Text = Text.Substring(line.StartOffset, line.Length);
                    lines.Insert(atOffset.Line + index, line);
                }
                SyntaxHighlighter.ParseTokens(lines[atOffset.Line + index], Keywords, AdvancedKeywords);
            }
            for (int index = atOffset.Line + matchCollection.Count; index < lines.Count; ++index)
                lines[index].StartOffset += str.Length;
        }
        highlighter.RestartDebounce();
        OnEdited(new ResultItem(this, offset, len, str));
    }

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

    public int IndexOfLine(ScanContext line) {
        return Lines.BinarySearch(line, new OffsetComparer());
    }

    public int FindLineIndex(int offset) {
        int num = lines.BinarySearch(new ScanContext(null, offset, 0), new LineContainsComparer());
        if (num < 0)
            num = lines.Count - 1;
        return num;
    }

    private class OffsetComparer : IComparer<ScanContext> {
        public int Compare(ScanContext x, ScanContext y) {
            return x.StartOffset - y.StartOffset;
        }
    }

    private class LineContainsComparer : IComparer<ScanContext> {
        public int Compare(ScanContext x, ScanContext y) {
            if (x.Contains(y.StartOffset))
                return 0;
            return x.StartOffset - y.StartOffset;
        }
    }
}
