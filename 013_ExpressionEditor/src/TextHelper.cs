/*
 * Character-class and word-boundary helpers over a TextDocument or a plain string, plus simple
 * word wrapping and a scan for code points in a fixed table. Every character is classed as Word
 * (letter, digit or underscore), Whitespace or Other, and the document-based searches never cross
 * the start or content end of the line holding the offset. FindPreviousWordStart and
 * FindNextWordEnd step over runs of one class, while the FindLineWord and FindWordInText pairs
 * extend only over word characters.
 */
using System.Collections.Generic;

using CyviNix.ExpressionEditor;

internal static class TextHelper {
    public static LoadMode ClassifyChar(char c) {
        if (IsWordChar(c))
            return LoadMode.Word;
        if (char.IsWhiteSpace(c))
            return LoadMode.Whitespace;
        return LoadMode.Other;
    }

    private static bool IsWordChar(char c) {
        return char.IsLetterOrDigit(c) || c == '_';
    }

    /// <summary>
    /// Walks back over the run of the class just before offset; if that run was whitespace, it also
    /// walks back over the run before it. In "foo  bar", offset 5 skips the spaces and then "foo"
    /// to reach 0, and offset 8 stops at 5.
    /// </summary>
    public static int FindPreviousWordStart(TextDocument model, int offset) {
        int pos = offset;
        if (pos > 0) {
            ScanContext line = model.Lines[model.GetPosition(pos).Line];
            LoadMode characterClass = TextHelper.ClassifyChar(model.Text[pos - 1]);
            while (pos > line.StartOffset && TextHelper.ClassifyChar(model.Text[pos - 1]) == characterClass)
                --pos;
            if (pos > line.StartOffset && characterClass == LoadMode.Whitespace) {
                characterClass = TextHelper.ClassifyChar(model.Text[pos - 1]);
                while (pos > line.StartOffset && TextHelper.ClassifyChar(model.Text[pos - 1]) == characterClass)
                    --pos;
            }
        }
        return pos;
    }

    /// <summary>
    /// Skips the run of the class at offset, then any following whitespace, stopping at the line's
    /// content end; in "foo  bar", offset 0 gives 5. An offset already at the content end is
    /// returned unchanged.
    /// </summary>
    public static int FindNextWordEnd(TextDocument model, int offset) {
        int pos = offset;
        ScanContext line = model.Lines[model.GetPosition(pos).Line];
        int lineEnd = line.StartOffset + line.ContentEnd;
        if (pos < lineEnd) {
            LoadMode characterClass = TextHelper.ClassifyChar(model.Text[pos]);
            while (pos < lineEnd && TextHelper.ClassifyChar(model.Text[pos]) == characterClass)
                ++pos;
            while (pos < lineEnd && TextHelper.ClassifyChar(model.Text[pos]) == LoadMode.Whitespace)
                ++pos;
        }
        return pos;
    }

    /// <summary>
    /// Moves back over word characters only, so in "a.bc" offset 4 gives 2, and an offset just
    /// after "." stays put.
    /// </summary>
    public static int FindLineWordStart(TextDocument model, int offset) {
        int pos = offset;
        ScanContext line = model.Lines[model.GetPosition(pos).Line];
        while (pos > line.StartOffset && TextHelper.IsWordChar(model.Text[pos - 1]))
            --pos;
        return pos;
    }

    /// <summary>
    /// Counterpart that moves forward over word characters up to the line's content end.
    /// </summary>
    public static int FindLineWordEnd(TextDocument model, int offset) {
        int pos = offset;
        ScanContext line = model.Lines[model.GetPosition(pos).Line];
        while (pos < line.StartOffset + line.ContentEnd && TextHelper.IsWordChar(model.Text[pos]))
            ++pos;
        return pos;
    }

    /// <summary>
    /// Same as the line-based search but bounded only by the string's start; callers pass an offset
    /// between 0 and text.Length.
    /// </summary>
    public static int FindWordStartInText(string text, int offset) {
        int pos = offset;
        while (pos > 0 && TextHelper.IsWordChar(text[pos - 1]))
            --pos;
        return pos;
    }

    public static int FindWordEndInText(string text, int offset) {
        int pos = offset;
        while (pos < text.Length && TextHelper.IsWordChar(text[pos]))
            ++pos;
        return pos;
    }

    /// <summary>
    /// Splits on single spaces and fills lines greedily; a line is flushed when it is already
    /// longer than length or the next word would push it past length, with no separator counted.
    /// With length 5 and the words "abcd" and "efg", the check is 4 + 3 = 7 &gt; 5, so "abcd" is
    /// flushed and "efg" starts the next line.
    /// </summary>
    public static string WrapText(string text, int length) {
        if (text.Length == 0) return string.Empty;
        // Before splitting, occurrences of one resource string are replaced by the string later
        // used to join lines.
        string normalized = text.Replace(ResourceStrings.ReadString("", 58881), ResourceStrings.ReadString("", 63304));
        string[] words = normalized.Split(' ');
        List<string> lines = new List<string>();
        string currentLine = "";
        for (int index = 0; index < words.Length; ++index) {
            if (currentLine.Length > length || currentLine.Length + words[index].Length > length) {
                lines.Add(currentLine);
                currentLine = "";
            }
            // Words after the first on a line are joined with a resource separator.
            if (currentLine.Length > 0)
                currentLine = currentLine + ResourceStrings.ReadString("", 58752) + words[index];
            else
                currentLine += words[index];
        }
        // The last partial line is kept only if it is non-empty.
        if (currentLine.Length > 0)
            lines.Add(currentLine);
        return string.Join(ResourceStrings.ReadString("", 63304), lines.ToArray());
    }

    /// <summary>
    /// Walks by code point, stepping two chars over a surrogate pair so that values above 65535 in
    /// the table can match; ConvertToUtf32 throws on a lone surrogate.
    /// </summary>
    public static bool ContainsRightToLeft(string text) {
        for (int index = 0; index < text.Length; index += char.IsSurrogatePair(text, index) ? 2 : 1) {
            int codePoint = char.ConvertToUtf32(text, index);
            if (TextHelper.IsRightToLeftChar(codePoint))
                return true;
        }
        return false;
    }

    /// <summary>
    /// Tests membership in a fixed list of single values and inclusive ranges; anything outside
    /// them, including all negatives, returns false.
    /// </summary>
    public static bool IsRightToLeftChar(int codePoint) {
        return codePoint == 1470 || codePoint == 1472 || codePoint == 1475 || codePoint == 1478
            || (codePoint >= 1488 && codePoint <= 1514)
            || (codePoint >= 1520 && codePoint <= 1524)
            || codePoint == 1544 || codePoint == 1547 || codePoint == 1549 || codePoint == 1563
            || (codePoint >= 1566 && codePoint <= 1610)
            || (codePoint >= 1645 && codePoint <= 1647)
            || (codePoint >= 1649 && codePoint <= 1749)
            || (codePoint >= 1765 && codePoint <= 1766)
            || (codePoint >= 1774 && codePoint <= 1775)
            || (codePoint >= 1786 && codePoint <= 1805)
            || codePoint == 1808
            || (codePoint >= 1810 && codePoint <= 1839)
            || (codePoint >= 1869 && codePoint <= 1957)
            || codePoint == 1969
            || (codePoint >= 1984 && codePoint <= 2026)
            || (codePoint >= 2036 && codePoint <= 2037)
            || codePoint == 2042
            || (codePoint >= 2048 && codePoint <= 2069)
            || codePoint == 2074 || codePoint == 2084 || codePoint == 2088
            || (codePoint >= 2096 && codePoint <= 2110)
            || (codePoint >= 2112 && codePoint <= 2136)
            || codePoint == 2142
            || codePoint == 8207
            || codePoint == 64285
            || (codePoint >= 64287 && codePoint <= 64296)
            || (codePoint >= 64298 && codePoint <= 64310)
            || (codePoint >= 64312 && codePoint <= 64316)
            || codePoint == 64318
            || (codePoint >= 64320 && codePoint <= 64321)
            || (codePoint >= 64323 && codePoint <= 64324)
            || (codePoint >= 64326 && codePoint <= 64449)
            || (codePoint >= 64467 && codePoint <= 64829)
            || (codePoint >= 64848 && codePoint <= 64911)
            || (codePoint >= 64914 && codePoint <= 64967)
            || (codePoint >= 65008 && codePoint <= 65020)
            || (codePoint >= 65136 && codePoint <= 65140)
            || (codePoint >= 65142 && codePoint <= 65276)
            || (codePoint >= 67584 && codePoint <= 67589)
            || codePoint == 67592
            || (codePoint >= 67594 && codePoint <= 67637)
            || (codePoint >= 67639 && codePoint <= 67640)
            || codePoint == 67644
            || (codePoint >= 67647 && codePoint <= 67669)
            || (codePoint >= 67671 && codePoint <= 67679)
            || (codePoint >= 67840 && codePoint <= 67867)
            || (codePoint >= 67872 && codePoint <= 67897)
            || codePoint == 67903 || codePoint == 68096
            || (codePoint >= 68112 && codePoint <= 68115)
            || (codePoint >= 68117 && codePoint <= 68119)
            || (codePoint >= 68121 && codePoint <= 68147)
            || (codePoint >= 68160 && codePoint <= 68167)
            || (codePoint >= 68176 && codePoint <= 68184)
            || (codePoint >= 68192 && codePoint <= 68223)
            || (codePoint >= 68352 && codePoint <= 68405)
            || (codePoint >= 68416 && codePoint <= 68437)
            || (codePoint >= 68440 && codePoint <= 68466)
            || (codePoint >= 68472 && codePoint <= 68479);
    }
}
