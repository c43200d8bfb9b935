/*
 * A token span on a ScanContext line holding a kind, a start, a length and an optional NodeKind
 * style, with End and Contains treating the range as half-open. Text is read through the parent
 * line and becomes empty once Dispose has cleared the parent.
 */
using System;
using System.Windows.Forms;

internal class TextSpan : IDisposable {
    private ScanContext parent;
    private TokenKind tokenKind;
    private int start;
    private int length;
    private NodeKind style;

    /// <summary>
    /// Leaves style at its default value.
    /// </summary>
    public TextSpan(ScanContext parentLine, TokenKind kind, int startOffset, int lenght) {
        parent = parentLine;
        tokenKind = kind;
        start = startOffset;
        length = lenght;
    }

    public TextSpan(ScanContext parentLine, TokenKind kind, int startOffset, int lenght, NodeKind color) {
        parent = parentLine;
        tokenKind = kind;
        start = startOffset;
        length = lenght;
        style = color;
    }

    public void Dispose() {
        parent = null;
    }

    public ScanContext ParentLine {
        get {
            return parent;
        }
    }

    public TokenKind Kind {
        get {
            return tokenKind;
        }
        set {
            tokenKind = value;
        }
    }

    public int Start {
        get {
            return start;
        }
        set {
            start = value;
        }
    }

    public int Length {
        get {
            return length;
        }
        set {
            length = value;
        }
    }

    public int End {
        get {
            return start + length;
        }
    }

    public NodeKind Style {
        get {
            return style;
        }
        set {
            style = value;
        }
    }

    public string Text {
        get {
            if (parent == null)
                return string.Empty;
            else
                return parent.TextOf(this);
        }
    }

    /// <summary>
    /// For start 4 and length 3, End is 7: Contains(6) is true and Contains(7) is false, and a zero
    /// length contains nothing.
    /// </summary>
    public bool Contains(int offset) {
        return offset >= start && offset < End;
    }

    /// <summary>
    /// Returns empty after Dispose, the same as Text.
    /// </summary>
    public override string ToString() {
        return Text;
    }
}
