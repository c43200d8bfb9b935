/*
 * Renders the editor's visible rows with syntax colours, selection and matching-bracket
 * highlights, and keeps the font metrics and text-width caches that the rendering relies on. The
 * constructor calls MeasureMetrics to fix the line height and the space and 'x' widths, and the
 * row, scroll and tab geometry is built from those values. PaintRows walks each visible row into
 * PaintTextLine, which splits every token part into its unselected and selected pieces and hands
 * them to the PaintClippedText overloads. Every text width goes through MeasureTextWidth, which
 * keeps a lock-guarded static cache keyed by string and font that all painter instances share.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;
using CyviNix.ExpressionEditor;

/// <summary>
/// This class paints the text area of the editor.
/// </summary>
internal class EditorPainter
{
    /// <summary>
    /// Once the shared measure cache holds more than this many entries, it is emptied on the next
    /// miss, so it never holds more than this count plus one.
    /// </summary>
    private const int CACHE_MAX_SIZE = 2000;
    /// <summary>
    /// Strings longer than this are painted in chunks of this many characters, each placed after
    /// the summed width of the chunks before it.
    /// </summary>
    private const int SEGMENT_LENGTH = 1000;

    /// <summary>
    /// The owning view supplies the font, lines, selection, scroll position and document that every
    /// paint pass reads.
    /// </summary>
    private readonly EditorView textBox;
    /// <summary>
    /// Set only by MeasureMetrics and always at least 1 because of its +1, which keeps the division
    /// in FirstVisibleLine from ever dividing by zero.
    /// </summary>
    private int _lineHeight;
    /// <summary>
    /// Width of a space in the current font, at least 1, used for space runs.
    /// </summary>
    private int _averageCharWidth;
    /// <summary>
    /// Width of 'x', never less than the space width, used for tab stops and selected line breaks.
    /// </summary>
    private int _averageHighlightedCharWidth;

    public int LineHeight
    {
        get
        {
            return _lineHeight;
        }
    }

    public int SpaceWidth
    {
        get
        {
            return _averageCharWidth;
        }
    }

    public int CharWidth
    {
        get
        {
            return _averageHighlightedCharWidth;
        }
    }

    protected Font TextFont
    {
        get
        {
            return textBox.Font;
        }
    }

    public int FirstVisibleLine
    {
        get
        {
            // Integer division rounds down a partly scrolled row: with a line height of 15, a Y
            // offset of 45 or 50 both give row 3.
            return textBox.ScrollPosition.Y / LineHeight;
        }
        set
        {
            // The scroll position is written only when the row differs, and the new Y is the row
            // times the line height, so a nonzero pixel offset within a row is snapped back to the
            // row's top edge while X stays unchanged.
            if (FirstVisibleLine != value)
            {
                textBox.ScrollPosition = new Point(textBox.ScrollPosition.X, value * LineHeight);
            }
        }
    }

    /// <summary>
    /// Per-font cache of single-character widths, filled lazily by GetCharWidth and GetCharWidthOn;
    /// it has no lock and is never cleared.
    /// </summary>
    private readonly Dictionary<Font, Dictionary<char, int>> _characterWidth = new Dictionary<Font, Dictionary<char, int>>();

    public EditorPainter(EditorView control)
    {
        this.textBox = control;

        // The metrics must exist before any paint or scroll calculation, because LineHeight is
        // used as a divisor and a multiplier.
        MeasureMetrics();
    }

    /// <summary>
    /// Must be called again after the view's font changes, since the cached metrics are not
    /// refreshed on their own.
    /// </summary>
    public void MeasureMetrics()
    {
        // The line height is the larger of the height TextRenderer measures for a resource string
        // and the rounded-up GDI+ font height, plus one pixel.
        int lineSize = Math.Max(TextRenderer.MeasureText(ResourceStrings.ReadString("08?9@", 58713), textBox.Font).Height, (int)Math.Ceiling(textBox.Font.GetHeight())) + 1;
        _lineHeight = lineSize;

        // The width of a space is clamped to at least 1.
        _averageCharWidth = Math.Max(GetCharWidth(' ', TextFont), 1);
        // The width of 'x' is raised to the space width when it is narrower, so CharWidth is never
        // below SpaceWidth.
        _averageHighlightedCharWidth = Math.Max(_averageCharWidth, GetCharWidth('x', TextFont));
    }
    /// <summary>
    /// Calculates the necessary width of the character with the specified font.
    /// </summary>
    /// <param name="ch">Character</param>
    /// <param name="font">Font</param>
    /// <returns>The width of the character in pixel</returns>
    public int GetCharWidth(char ch, Font font)
    {
        // Get native width of the font.
        Dictionary<char, int> charWidth;
        // On the first request for a font, an empty inner table is registered for it.
        if (!_characterWidth.TryGetValue(font, out charWidth))
        {
            charWidth = new Dictionary<char, int>();
            _characterWidth.Add(font, charWidth);
        }

        int width;
        if (!charWidth.TryGetValue(ch, out width))
        {
            // A temporary Graphics is created from the control only on a cache miss and disposed
            // right after one measurement.
            using (Graphics graphics = textBox.CreateGraphics())
            {
                width = MeasureTextWidth(graphics, ch.ToString(CultureInfo.CurrentCulture), font);
                charWidth.Add(ch, width);
            }
        }
        return width;
    }

    /// <summary>
    /// Works like GetCharWidth but measures on the Graphics the caller already holds, so a paint
    /// pass does not create a device context for each new character; both methods fill the same
    /// per-font table.
    /// </summary>
    public int GetCharWidthOn(Graphics graphics, char ch, Font font)
    {
        // Get native width of the font.
        Dictionary<char, int> charWidth;
        if (!_characterWidth.TryGetValue(font, out charWidth))
        {
            charWidth = new Dictionary<char, int>();
            _characterWidth.Add(font, charWidth);
        }

        int width;
        if (!charWidth.TryGetValue(ch, out width))
        {
            width = MeasureTextWidth(graphics, ch.ToString(CultureInfo.CurrentCulture), font);
            charWidth.Add(ch, width);
        }
        return width;
    }

    public static int MeasureTextWidth(IDeviceContext ctx, string line, Font font)
    {
        // Lines longer than this are measured as a sum of chunks, and each chunk is short enough
        // to pass through the cache below.
        const int columnTreshold = 1000;

        // Avoiding the measurement of empty lines.
        if (String.IsNullOrEmpty(line))
            return 0;

        if (line.Length > columnTreshold)
        {
            int columnCount = 0;
            // For a 2500-character line this measures three chunks of 1000, 1000 and 500
            // characters and adds their widths; kerning across a chunk boundary is not included.
            for (int i = 0; i < line.Length; i += columnTreshold)
            {
                if (i + columnTreshold < line.Length)
                {
                    // Measure a string, that is a subset of this line.
                    columnCount += MeasureTextWidth(ctx, line.Substring(i, columnTreshold), font);
                }
                else
                {
                    // Measure the rest of this line.
                    columnCount += MeasureTextWidth(ctx, line.Substring(i, line.Length - i), font);
                }
            }
            return columnCount;
        }

        int width;
        // The lock is held only for the lookup and the size check, so the slow measurement runs
        // unlocked and two threads can measure the same string at once.
        lock (_cache)
        {
            if (_cache.TryGetValue(new MeasureKey(line, font), out width))
            {
                // A match is found.
                return width;
            }

            // When the cache is over its limit, it is cleared entirely rather than trimmed.
            if (_cache.Count > CACHE_MAX_SIZE)
            {
                // The cache is full... Remove everything.
                _cache.Clear();
            }
        }

        // Measures the width of the string.
        try
        {
            // The 32767-pixel limit box keeps the text from wrapping, and NoPadding gives the bare
            // glyph width, matching how PaintClippedText draws it.
            width = TextRenderer.MeasureText(ctx, line, font, new Size(Int16.MaxValue, Int16.MaxValue), TextFormatFlags.NoPrefix | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.NoPadding).Width;
        }
        catch { }

        lock (_cache)
        {
            // Overwrite the cache anyway.
            _cache[new MeasureKey(line, font)] = width;
        }
        return width;
    }


    #region Background functions
    /// <summary>
    /// Paints every visible row and then, when a bracket pair is recorded and highlighting is
    /// turned on, overlays the two bracket cells in screen coordinates; an empty rectangle paints
    /// nothing.
    /// </summary>
    public void PaintRows(Graphics graphics, Rectangle R)
    {
        if (R.Width <= 0 || R.Height <= 0)
            return;

        // The row start comes from the view's own FirstVisibleLine, and lastLine is used only to
        // decide whether the bracket overlay touches the screen.
        int lineCount = textBox.Lines.Count;
        int line = textBox.FirstVisibleLine;
        int lastLine = line + textBox.VisibleLineRows;

        // Holding the highlighter's lock keeps other code that locks it from changing the colours
        // and brushes while rows are drawn.
        lock (textBox.Document.Highlighter)
        {
            for (int i = 0; i < textBox.VisibleLineRows; ++i)
            {
                // Rows are stacked at multiples of LineHeight starting from 0, and the view's
                // horizontal scroll offset is passed in as the row rectangle's X.
                Rectangle lineRectangle = new Rectangle(textBox.ScrollPosition.X, i * LineHeight, R.Width, LineHeight);
                PaintTextLine(graphics, line + i, lineRectangle);
            }
        }

        // Make sure we paint within bounds.
        if (lastLine >= lineCount)
            lastLine = lineCount - 1;

        if (!textBox.MatchingBrackets.IsEmpty() && textBox.Editor.HighlightMatchingParentheses != TextEditorControl.ParenthesesHighlighting.NoHighlight)
        {
            TextSegment closeParenthesesMarker = textBox.MatchingBrackets;

            // The marker's Start and Start + Length are turned into line/column positions for the
            // two ends of the bracket pair.
            TextPosition curPos = textBox.GetPosition(closeParenthesesMarker.Start);
            TextPosition matchPos = textBox.GetPosition(closeParenthesesMarker.Start + closeParenthesesMarker.Length);

            // The overlay is drawn only if the pair's span overlaps the visible rows, either fully
            // or in part.
            if (matchPos.Line >= line && curPos.Line <= lastLine)
            {
                Point startPoint = textBox.GetPointForPositionWith(graphics, curPos);
                Point endPoint = textBox.GetPointForPositionWith(graphics, matchPos);
                int startWidth = GetCharWidthOn(graphics, textBox.Document.Text[closeParenthesesMarker.Start], TextFont);
                int endWidth = GetCharWidthOn(graphics, textBox.Document.Text[closeParenthesesMarker.Last], TextFont);

                // GetPointForPositionWith yields document pixel coordinates, so the scroll offset
                // is subtracted to place them on screen.
                startPoint.Offset(-textBox.ScrollPosition.X, -textBox.ScrollPosition.Y);
                endPoint.Offset(-textBox.ScrollPosition.X, -textBox.ScrollPosition.Y);

                if (textBox.Editor.HighlightMatchingParentheses == TextEditorControl.ParenthesesHighlighting.HighlightWithOutline)
                {
                    List<Point> points = new List<Point>();

                    // When both brackets are on one row, the outline is a single rectangle from
                    // the left edge of the first bracket to the right edge of the last.
                    if (curPos.Line == matchPos.Line)
                    {
                        points.Add(new Point(startPoint.X - 1, startPoint.Y));
                        points.Add(new Point(endPoint.X + endWidth - 1, endPoint.Y));

                        points.Add(new Point(endPoint.X + endWidth - 1, endPoint.Y + LineHeight));
                        points.Add(new Point(startPoint.X - 1, startPoint.Y + LineHeight));
                        points.Add(new Point(startPoint.X - 1, startPoint.Y));
                    }
                    else
                    {
                        // When the brackets are on different rows, the outline is one shape: it
                        // runs from the opening bracket to the right edge of R, down to the
                        // closing bracket's row and past it, then back along x = 0 to below the
                        // opening row.
                        points.Add(new Point(startPoint.X - 1, startPoint.Y));
                        points.Add(new Point(R.Right - 1, startPoint.Y));
                        points.Add(new Point(R.Right - 1, endPoint.Y));
                        points.Add(new Point(endPoint.X + endWidth - 1, endPoint.Y));
                        points.Add(new Point(endPoint.X + endWidth - 1, endPoint.Y + LineHeight));
                        points.Add(new Point(0, endPoint.Y + LineHeight));
                        points.Add(new Point(0, startPoint.Y + LineHeight));
                        points.Add(new Point(startPoint.X - 1, startPoint.Y + LineHeight));
                        points.Add(new Point(startPoint.X - 1, startPoint.Y));
                    }


                    // In outline mode, both bracket cells also get a translucent light-grey fill
                    // under the outline.
                    using (Brush fillBrush = new SolidBrush(Color.FromArgb(96, Color.LightGray)))
                    {
                        graphics.FillRectangle(fillBrush, startPoint.X, startPoint.Y, startWidth, LineHeight);
                        graphics.FillRectangle(fillBrush, endPoint.X, endPoint.Y, endWidth, LineHeight);
                    }

                    using (Pen highlight = new Pen(Color.LightSlateGray))
                    {
                        graphics.DrawPolygon(highlight, points.ToArray());
                    }
                }
                else
                {
                    // In any other highlight mode, only the two bracket cells are filled, in
                    // translucent green.
                    using (Brush fillBrush = new SolidBrush(Color.FromArgb(80, Color.Green)))
                    {
                        graphics.FillRectangle(fillBrush, startPoint.X, startPoint.Y, startWidth, LineHeight);
                        graphics.FillRectangle(fillBrush, endPoint.X, endPoint.Y, endWidth, LineHeight);
                    }
                }
            }
        }
    }
    #endregion

    #region PaintTextLine
    // Method that paints a line
    private void PaintTextLine(Graphics graphics, int lineNumber, Rectangle LR)
    {
        SyntaxHighlighter highlighter = textBox.Document.Highlighter;

        graphics.FillRectangle(highlighter.BackgroundBrush, new Rectangle(0, LR.Y, LR.Width, LR.Height));

        if (lineNumber >= textBox.Lines.Count)
        {
            //paint nothing
            return;
        }

        TextSegment selection = textBox.Selection;

        // Part offsets are relative to the line, so adding the line's Offset gives document
        // positions that can be compared with the selection.
        TextSpan2 stack = textBox.Lines[lineNumber];
        int startPos = 0;

        for (int j = 0; j < stack.Parts.Count; ++j)
        {
            TokenPart chType = stack.Parts[j];
            string text = chType.Text;
            int partStart = stack.Offset + chType.Start;
            int partEnd = stack.Offset + chType.End;

            // A part that does not overlap the selection is drawn in its syntax colour; it is
            // skipped without drawing when it lies outside the row rectangle, but its Line value
            // still moves startPos.
            if (!selection.Overlaps(new TextSegment(partStart, chType.Width)))
            {
                // Set up the colors depending on what we're drawing
                Rectangle partRect = new Rectangle(startPos, LR.Y, chType.Line, LR.Height);
                if (LR.IntersectsWith(partRect))
                {
                    PaintClippedText(graphics, chType, startPos - LR.X, LR.Y, TextFont, highlighter.BackgroundBrush, highlighter.ColorAt(chType.Data));
                }
                startPos += chType.Line;
                continue;
            }

            Brush selectionBrush = textBox.Focused
                                    ? highlighter.SelectionBrush
                                    : highlighter.InactiveSelectionBrush;

            // A line break adds nothing to startPos, so a highlighted break is drawn at the
            // current X as a box one CharWidth wide.
            if (chType.Kind == TokenKind.LineBreak)
            {
                // A line break is marked only when it is selected as a whole
                if (partStart >= selection.Start && partStart + chType.Width <= selection.End)
                {
                    Rectangle breakRect = new Rectangle(startPos - LR.X, LR.Y, CharWidth, LineHeight);
                    graphics.FillRectangle(selectionBrush, breakRect);
                }
                continue;
            }

            Rectangle selectedRect = new Rectangle(startPos, LR.Y, chType.Line, LR.Height);
            if (!LR.IntersectsWith(selectedRect))
            {
                startPos += chType.Line;
                continue;
            }

            // When the selection covers the whole part, the part is drawn once with the selection
            // brush and selection text colour.
            if (selection.Start <= partStart && selection.End >= partEnd)
            {
                // The whole token is selected
                PaintClippedText(graphics, chType, startPos - LR.X, LR.Y, TextFont, selectionBrush, highlighter.SelectionTextColor);

                // Offset the cellX with the selection rect
                startPos += chType.Line;
                continue;
            }

            // These three cases are exclusive, and at most one holds after the full-cover test;
            // for a part spanning 10 to 20, a selection from 12 to 15 is inside, one from 5 to 15
            // is at the start, and one from 15 to 25 is at the end.
            bool selectionInside = selection.Start > partStart && selection.End < partEnd;
            bool selectionAtStart = selection.Start <= partStart && selection.End > partStart && selection.End < partEnd;
            bool selectionAtEnd = selection.Start > partStart && selection.Start < partEnd && selection.End >= partEnd;
            Color textColor = highlighter.ColorAt(chType.Data);

            // Left-to-right text is cut into substrings and each piece is drawn after the width of
            // the pieces before it, which gives the 2, 3 and rest character pieces for the inside
            // example above.
            if (!TextHelper.ContainsRightToLeft(text))
            {
                if (selectionInside)
                {
                    startPos += PaintClippedText(graphics, text.Substring(0, selection.Start - partStart), startPos - LR.X, LR.Y, TextFont, highlighter.BackgroundBrush, textColor);
                    startPos += PaintClippedText(graphics, text.Substring(selection.Start - partStart, selection.Length), startPos - LR.X, LR.Y, TextFont, selectionBrush, highlighter.SelectionTextColor);
                    startPos += PaintClippedText(graphics, text.Substring(selection.End - partStart), startPos - LR.X, LR.Y, TextFont, highlighter.BackgroundBrush, textColor);
                }
                else if (selectionAtStart)
                {
                    startPos += PaintClippedText(graphics, text.Substring(0, selection.End - partStart), startPos - LR.X, LR.Y, TextFont, selectionBrush, highlighter.SelectionTextColor);
                    startPos += PaintClippedText(graphics, text.Substring(selection.End - partStart), startPos - LR.X, LR.Y, TextFont, highlighter.BackgroundBrush, textColor);
                }
                else if (selectionAtEnd)
                {
                    startPos += PaintClippedText(graphics, text.Substring(0, selection.Start - partStart), startPos - LR.X, LR.Y, TextFont, highlighter.BackgroundBrush, textColor);
                    startPos += PaintClippedText(graphics, text.Substring(selection.Start - partStart), startPos - LR.X, LR.Y, TextFont, selectionBrush, highlighter.SelectionTextColor);
                }
            }
            else
            {
                // Right-to-left text is drawn whole and clipped to each part
                int textX = startPos - LR.X;

                if (selectionInside)
                {
                    startPos += PaintClippedText(graphics, text, textX, LR.Y, 0, selection.Start - partStart, TextFont, highlighter.BackgroundBrush, textColor);
                    PaintClippedText(graphics, text, textX, LR.Y, selection.Start - partStart, selection.Length, TextFont, selectionBrush, highlighter.SelectionTextColor);
                    // A clip length of -1 clips to every character from the selection's end to the
                    // end of the text.
                    PaintClippedText(graphics, text, textX, LR.Y, selection.End - partStart, -1, TextFont, highlighter.BackgroundBrush, textColor);
                }
                else if (selectionAtStart)
                {
                    startPos += PaintClippedText(graphics, text, textX, LR.Y, 0, selection.End - partStart, TextFont, selectionBrush, highlighter.SelectionTextColor);
                    PaintClippedText(graphics, text, textX, LR.Y, selection.End - partStart, -1, TextFont, highlighter.BackgroundBrush, textColor);
                }
                else if (selectionAtEnd)
                {
                    startPos += PaintClippedText(graphics, text, textX, LR.Y, 0, selection.Start - partStart, TextFont, highlighter.BackgroundBrush, textColor);
                    PaintClippedText(graphics, text, textX, LR.Y, selection.Start - partStart, -1, TextFont, selectionBrush, highlighter.SelectionTextColor);
                }
            }
        }
    }
    #endregion

    #region PaintClippedText

    // Used to paint a chunk of defined text with the defined colour
    private void PaintClippedText(Graphics graphics, TokenPart chType, int x, int y, Font font, Brush backgroundBrush, Color textColor)
    {
        switch (chType.Kind)
        {
            case TokenKind.Text:
                PaintClippedText(graphics, chType.Text, x, y, font, backgroundBrush, textColor);
                break;

            case TokenKind.Space:
                PaintSpaces(graphics, chType, x, y, backgroundBrush);
                break;

            case TokenKind.Tab:
                PaintTabs(graphics, chType, x, y, backgroundBrush);
                break;

            default: return;
        }
    }

    // Used to paint a chunk of defined text with the defined colour
    private int PaintClippedText(Graphics graphics, string text, int x, int y, Font font, Brush backgroundBrush, Color textColor)
    {
        if (String.IsNullOrEmpty(text))
        {
            return 0;
        }

        if (text.Length > SEGMENT_LENGTH)
        {
            var colWidth = 0;
            // A 2500-character string is drawn as chunks of 1000, 1000 and 500 characters, each
            // starting at x plus the widths already drawn.
            for (int i = 0; i < text.Length; i += SEGMENT_LENGTH)
            {
                var curX = x + colWidth;

                if (i + SEGMENT_LENGTH < text.Length)
                {
                    colWidth += PaintClippedText(graphics, text.Substring(i, SEGMENT_LENGTH), curX, y, font, backgroundBrush, textColor);
                }
                else
                {
                    colWidth += PaintClippedText(graphics, text.Substring(i, text.Length - i), curX, y, font, backgroundBrush, textColor);
                }
            }
            return colWidth;
        }

        var textWidth = MeasureTextWidth(graphics, text, font);

        // The fill is one pixel wider than the measured text, so no gap is left between the fill
        // and the next piece.
        Rectangle rect = new Rectangle(x, y, textWidth + 1, LineHeight);
        graphics.FillRectangle(backgroundBrush, rect);

        TextRenderer.DrawText(graphics, text, font, new Point(x, y), textColor, TextFormatFlags.NoPrefix | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.NoPadding);

        return textWidth;
    }

    // Used to paint a chunk of defined text with the defined colour, clipped to the characters from the start position over the given length (-1 for the rest)
    private int PaintClippedText(Graphics graphics, string text, int x, int y, int clipStart, int clipLength, Font font, Brush backgroundBrush, Color textColor)
    {
        if (String.IsNullOrEmpty(text))
        {
            return 0;
        }

        var ww = MeasureTextWidth(graphics, text, font);

        Rectangle rect = new Rectangle(x, y, ww + 1, LineHeight);
        Rectangle clipRegion = rect;
        Size size;

        // The clip's left edge is moved past the measured width of the characters before
        // clipStart, so earlier glyphs are not repainted.
        if (clipStart > 0)
        {
            size = TextRenderer.MeasureText(graphics, text.Substring(0, clipStart), font, new Size(Int16.MaxValue, Int16.MaxValue), TextFormatFlags.NoPrefix | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.NoPadding);
            int offset = size.Width;
            clipRegion.X += offset;
            clipRegion.Width -= offset;
        }

        if (clipLength == -1)
        {
            clipLength = text.Length - clipStart;
        }

        // The clip's width becomes the measured width of just the clipped characters, so only
        // those pixels receive the fill and the text colour.
        size = TextRenderer.MeasureText(graphics, text.Substring(clipStart, clipLength), font, new Size(Int16.MaxValue, Int16.MaxValue), TextFormatFlags.NoPrefix | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.NoPadding);
        int selectedWidth = size.Width;

        clipRegion.Width = selectedWidth;

        // The caller's clip region is saved and restored in finally, so the narrower clip never
        // leaks to later drawing, even if drawing throws.
        var clip = graphics.Clip;
        try
        {
            graphics.SetClip(clipRegion);
            graphics.FillRectangle(backgroundBrush, rect);

            TextRenderer.DrawText(graphics, text, font, new Point(x, y), textColor, TextFormatFlags.NoPrefix | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.NoPadding);
        }
        finally
        {
            graphics.Clip = clip;
        }

        return ww;
    }
    #endregion

    #region PaintFunction
    /// <summary>
    /// A run of spaces is only a background fill, its width being SpaceWidth times the part's
    /// Width.
    /// </summary>
    private void PaintSpaces(Graphics graphics, TokenPart chType, int x, int y, Brush backgroundBrush)
    {
        Rectangle rect = new Rectangle(x, y, SpaceWidth * chType.Width, LineHeight);
        graphics.FillRectangle(backgroundBrush, rect);
    }

    private void PaintTabs(Graphics graphics, TokenPart chType, int x, int y, Brush backgroundBrush)
    {
        // Each tab spans TabSize character cells; with a CharWidth of 7, a TabSize of 4 and a part
        // Width of 2, the fill is 56 pixels wide.
        int length = CharWidth * textBox.Editor.TabSize * chType.Width;

        Rectangle rect = new Rectangle(x, y, length, LineHeight);
        graphics.FillRectangle(backgroundBrush, rect);
    }
    #endregion

    #region Measure cache

    /// <summary>
    /// Static so that every painter and every thread share the same width results; every access
    /// goes through lock(_cache) in MeasureTextWidth.
    /// </summary>
    private readonly static Dictionary<MeasureKey, int> _cache = new Dictionary<MeasureKey, int>();

    #endregion
}
#region MeasureKey struct
/// <summary>
/// Cache key that pairs a measured string with its font, so the same text in two fonts is stored as
/// two entries.
/// </summary>
struct MeasureKey
{
    private readonly string _measureString;
    private readonly Font _font;

    public MeasureKey(string measureString, Font font)
    {
        _measureString = measureString;
        _font = font;
    }

    public override bool Equals(object o)
    {
        // The argument is unboxed as a MeasureKey without a type check, because the cache only
        // ever compares keys of this type.
        MeasureKey strWidth = (MeasureKey)o;

        if (!_measureString.Equals(strWidth._measureString))
            return false;

        return _font.Equals(strWidth._font);
    }

    public override int GetHashCode()
    {
        // XOR of the string and font hashes matches Equals, since keys that are equal give the
        // same hash.
        return _measureString.GetHashCode() ^ _font.GetHashCode();
    }
}
#endregion
