/*
 * Draws the visible rows of an expression editor and highlights a matching bracket pair, working
 * from the token nodes and selection of the owning Document. UpdateMetrics measures line height
 * and space and 'x' widths; FirstVisibleLine and the row layout depend on those values.
 * PaintTextArea gives each visible row to ProcessRectangleRendering. That method picks a plain,
 * fully selected or split rendering for each node and advances a running x by measured pixel
 * widths. MeasureTextWidth caches string widths in a static table shared by every instance, while
 * single characters are cached per painter and per font.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CyviNix.ExpressionEditor;

internal class TextAreaPainter
{
    /// <summary>
    /// Owning document. Font, scroll Point, Lines, Selection, Options and Buffer are all read from
    /// it on each paint, so painting always reflects its current state.
    /// </summary>
    private readonly Document _textEditorControl;

    /// <summary>
    /// Row height in pixels, set only by UpdateMetrics. It is at least 1 because of the +1 there,
    /// so dividing by it in FirstVisibleLine cannot divide by zero.
    /// </summary>
    private int _charHeight;

    /// <summary>
    /// Width of 'x', never less than the space width. It sizes the selected-newline box and each
    /// tab column.
    /// </summary>
    private int _monospaceCharWidth;

    private int _spaceCharWidth;

    /// <summary>
    /// Static, so every painter shares it; every access is wrapped in a lock on this dictionary.
    /// </summary>
    private static readonly Dictionary<TextWidthKey, int> _stringsWidthCache = new Dictionary<TextWidthKey, int>();

    /// <summary>
    /// Once the cache holds more than this many entries it is cleared on the next miss rather than
    /// trimmed.
    /// </summary>
    private const int MAX_STRINGS_WIDTH_CACHE_SIZE = 2000;

    /// <summary>
    /// Strings longer than this are measured and drawn in consecutive slices of this many
    /// characters.
    /// </summary>
    private const int MAX_SLICE_LENGTH = 1000;

    /// <summary>
    /// Per-instance character width cache, keyed by font and then by character; unlike the string
    /// cache it is not locked.
    /// </summary>
    private readonly Dictionary<Font, Dictionary<char, int>> _charsWidthCache = new Dictionary<Font, Dictionary<char, int>>();

    /// <summary>
    /// Monospace cell width used for newline selection boxes and tab widths.
    /// </summary>
    public int CharWidth
    {
        get
        {
            return _monospaceCharWidth;
        }
    }

    /// <summary>
    /// Pixel height of one row, including the extra pixel added in UpdateMetrics.
    /// </summary>
    public int LineHeight
    {
        get
        {
            return _charHeight;
        }
    }

    /// <summary>
    /// Width of space char.
    /// </summary>
    public int SpaceWidth
    {
        get
        {
            return _spaceCharWidth;
        }
    }

    /// <summary>
    /// Read through to the document on every call, but cached metrics only follow a font change
    /// after UpdateMetrics runs again.
    /// </summary>
    protected Font EditorFont
    {
        get
        {
            return _textEditorControl.Font;
        }
    }

    /// <summary>
    /// Maps the vertical scroll offset to a row index, e.g. Point.Y 95 with a 16-pixel row gives 5.
    /// Setting 5 moves Point.Y to 80, keeps X, and skips the write when the row is already current.
    /// </summary>
    public int FirstVisibleLine
    {
        get
        {
            return _textEditorControl.Point.Y / _charHeight;
        }
        set
        {
            if (FirstVisibleLine != value)
            {
                _textEditorControl.Point = new Point(_textEditorControl.Point.X, value * _charHeight);
            }
        }
    }

    /// <summary>
    /// Construct new instance
    /// </summary>
    /// <param name="textEditorControl">ExpressionEdit object</param>
    public TextAreaPainter(Document textEditorControl)
    {
        this._textEditorControl = textEditorControl;
        // Metrics must exist before any paint or FirstVisibleLine access, since both divide or
        // multiply by the row height.
        this.UpdateMetrics();
    }

    /// <summary>
    /// Recalculates line height and character widths.
    /// </summary>
    public void UpdateMetrics()
    {
        // Takes the larger of the measured height of a resource string and the rounded-up font
        // height, then adds one; e.g. 15 and 14.2 give max(15, 15) + 1 = 16.
        _charHeight = System.Math.Max(TextRenderer.MeasureText(ResourceStrings.GetString("▀█a{th|(@bcDHJIGKzeO*EWSL{", 57533), this._textEditorControl.Font).Height, (int) System.Math.Ceiling(this._textEditorControl.Font.GetHeight())) + 1;
        // Clamped to at least 1 so space and tab rectangles never collapse to zero width.
        this._spaceCharWidth = System.Math.Max(this.GetCharWidth(' ', this.EditorFont), 1);
        this._monospaceCharWidth = System.Math.Max(_spaceCharWidth, this.GetCharWidth('x', this.EditorFont));
    }

    /// <summary>
    /// Gets separate character width. Returns the width a character in a specified font.
    /// </summary>
    /// <param name="chr">Character in unicode</param>
    /// <param name="font">FontStyle for the character</param>
    /// <returns>Returns the width a character in a specified font</returns>
    public int GetCharWidth(char chr, Font font)
    {
        // Finds or creates this font's character table, measures a missing character once with a
        // temporary Graphics from the document, and stores the result; later calls for the same
        // pair return the stored width.
        Dictionary<char, int> dictionary;
        if (!_charsWidthCache.TryGetValue(font, out dictionary))
        {
            dictionary = new Dictionary<char, int>();
            _charsWidthCache.Add(font, dictionary);
        }
        int width;
        if (dictionary.TryGetValue(chr, out width))
        {
            return width;
        }
        using (Graphics graphics = (this._textEditorControl.CreateGraphics()))
        {
            width = MeasureTextWidth(graphics, chr.ToString(CultureInfo.CurrentCulture), font);
            dictionary.Add(chr, width);
        }
        return width;
    }

    /// <summary>
    /// Same caching as the other overload, but it measures on the caller's Graphics, so painting
    /// code does not create a new device context.
    /// </summary>
    public int GetCharWidth(Graphics graphics, char chr, Font font)
    {
        Dictionary<char, int> dictionary;
        int width;
        if (!_charsWidthCache.TryGetValue(font, out dictionary))
        {
            dictionary = new Dictionary<char, int>();
            _charsWidthCache.Add(font, dictionary);
        }
        if (!dictionary.TryGetValue(chr, out width))
        {
            width = MeasureTextWidth(graphics, chr.ToString(CultureInfo.CurrentCulture), font);
            dictionary.Add(chr, width);
        }
        return width;
    }

    /// <summary>
    /// Returns 0 for null or empty text. Longer strings are summed slice by slice, e.g. 2500
    /// characters measure as 1000 + 1000 + 500. Other strings go through the shared cache keyed by
    /// text and font.
    /// </summary>
    public static int MeasureTextWidth(IDeviceContext dc, string str, Font font)
    {
        int charWidth = 0;
        if (string.IsNullOrEmpty(str))
        {
            return 0;
        }
        if (str.Length > MAX_SLICE_LENGTH)
        {
            int i;
            for (i = 0; i < str.Length; i += MAX_SLICE_LENGTH)
            {
                if (i + MAX_SLICE_LENGTH < str.Length)
                {
                    charWidth += MeasureTextWidth(dc, str.Substring(i, MAX_SLICE_LENGTH), font);
                }
                else
                {
                    charWidth += MeasureTextWidth(dc, str.Substring(i, str.Length - i), font);
                }
            }
            return charWidth;
        }
        // The lock covers only the lookup and the clear. Measuring happens outside it, so two
        // threads may both measure the same string, and the later write wins.
        lock (_stringsWidthCache)
        {
            if (_stringsWidthCache.TryGetValue(new TextWidthKey(str, font), out charWidth))
            {
                return charWidth;
            }
            if (_stringsWidthCache.Count > MAX_STRINGS_WIDTH_CACHE_SIZE)
            {
                _stringsWidthCache.Clear();
            }
        }
        // If measuring throws, charWidth keeps the 0 left by the failed TryGetValue, and that 0 is
        // what gets cached and returned.
        try
        {
            charWidth = TextRenderer.MeasureText(dc, str, font, new Size(short.MaxValue, short.MaxValue), TextFormatFlags.NoPrefix | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.NoPadding).Width;
        }
        catch
        {
        }
        lock (_stringsWidthCache)
        {
            _stringsWidthCache[new TextWidthKey(str, font)] = charWidth;
        }
        return charWidth;
    }

    /// <summary>
    /// Paints the visible lines and the highlight of matching parentheses
    /// </summary>
    /// <param name="graphics"></param>
    /// <param name="rect"></param>
    public void PaintTextArea(Graphics graphics, Rectangle rect)
    {
        // A zero or negative area paints nothing, not even the background.
        if (rect.Width <= 0)
        {
            return;
        }
        if (rect.Height <= 0)
        {
            return;
        }

        int lineCount = _textEditorControl.Lines.Count;
        // endRow is one past the last visible row here; it is only clamped after the rows are
        // painted.
        int startRow = _textEditorControl.TopLine;
        int endRow = startRow + _textEditorControl.VisibleLineCount;
        // The color scheme is locked for the whole row loop, so its brushes are not read partway
        // through a change by other code that locks it.
        lock (_textEditorControl.Buffer.ColorScheme)
        {
            // Every visible slot is painted, even past the last line; ProcessRectangleRendering
            // fills those slots with background only. Each slot sits at index * row height.
            for (int index = 0; index < _textEditorControl.VisibleLineCount; index++)
            {
                Rectangle bounds = new Rectangle(
                    _textEditorControl.Point.X,
                    index * _charHeight,
                    rect.Width,
                    _charHeight);
                ProcessRectangleRendering(graphics, startRow + index, bounds);
            }
        }

        // Clamps to the last real line, e.g. top row 10 with 20 visible rows and 15 lines gives
        // 30, clamped to 14.
        if (endRow >= lineCount)
        {
            endRow = lineCount - 1;
        }

        TextSpan brackets = _textEditorControl.MatchingParentheses;
        // Nothing more is drawn when there is no bracket pair or highlighting is switched off.
        if (brackets.IsEmpty() || _textEditorControl.Options.HighlightMatchingParentheses == TextEditorControl.ParenthesesHighlighting.None)
        {
            return;
        }
        CaretPosition openPosition = _textEditorControl.OffsetToPosition(brackets.Offset);
        // The closing position is computed at Offset + Length, while the closing character itself
        // is read at LastIndex for its width.
        CaretPosition closePosition = _textEditorControl.OffsetToPosition(brackets.Offset + brackets.Length);
        // Skips drawing when the pair lies entirely above or below the visible rows.
        if (closePosition.Line < startRow || openPosition.Line > endRow)
        {
            return;
        }
        Point openPoint = _textEditorControl.PositionToPoint(graphics, openPosition);
        Point closePoint = _textEditorControl.PositionToPoint(graphics, closePosition);
        int openWidth = GetCharWidth(graphics, _textEditorControl.Buffer.Text[brackets.Offset], EditorFont);
        int closeWidth = GetCharWidth(graphics, _textEditorControl.Buffer.Text[brackets.LastIndex], EditorFont);
        Point offsetPoint = _textEditorControl.Point;
        // PositionToPoint yields document coordinates; subtracting the scroll Point converts them
        // to client coordinates for drawing.
        openPoint.Offset(-offsetPoint.X, -offsetPoint.Y);
        closePoint.Offset(-offsetPoint.X, -offsetPoint.Y);

        if (_textEditorControl.Options.HighlightMatchingParentheses == TextEditorControl.ParenthesesHighlighting.HighlightWithOutline)
        {
            List<Point> outline = new List<Point>();
            // On one row the outline is a single rectangle from just left of the opening point to
            // the right edge of the closing bracket.
            if (openPosition.Line == closePosition.Line)
            {
                outline.Add(new Point(openPoint.X - 1, openPoint.Y));
                outline.Add(new Point(closePoint.X + closeWidth - 1, closePoint.Y));
                outline.Add(new Point(closePoint.X + closeWidth - 1, closePoint.Y + _charHeight));
                outline.Add(new Point(openPoint.X - 1, openPoint.Y + _charHeight));
                outline.Add(new Point(openPoint.X - 1, openPoint.Y));
            }
            else
            {
                // Across rows the polygon runs from the opening bracket to the right edge of the
                // area, down to the closing row and across to the closing bracket. It then drops
                // one row and returns along the left edge at x = 0, enclosing everything between
                // the two brackets.
                outline.Add(new Point(openPoint.X - 1, openPoint.Y));
                outline.Add(new Point(rect.Right - 1, openPoint.Y));
                outline.Add(new Point(rect.Right - 1, closePoint.Y));
                outline.Add(new Point(closePoint.X + closeWidth - 1, closePoint.Y));
                outline.Add(new Point(closePoint.X + closeWidth - 1, closePoint.Y + _charHeight));
                outline.Add(new Point(0, closePoint.Y + _charHeight));
                outline.Add(new Point(0, openPoint.Y + _charHeight));
                outline.Add(new Point(openPoint.X - 1, openPoint.Y + _charHeight));
                outline.Add(new Point(openPoint.X - 1, openPoint.Y));
            }
            // Both brackets get a translucent fill (alpha 96) of their own character width beneath
            // the outline.
            using (Brush fillBrush = new SolidBrush(Color.FromArgb(96, Color.LightGray)))
            {
                graphics.FillRectangle(fillBrush, openPoint.X, openPoint.Y, openWidth, _charHeight);
                graphics.FillRectangle(fillBrush, closePoint.X, closePoint.Y, closeWidth, _charHeight);
            }
            using (Pen outlinePen = new Pen(Color.LightSlateGray))
            {
                graphics.DrawPolygon(outlinePen, outline.ToArray());
            }
        }
        else
        {
            // Without the outline option only the two bracket cells are filled, in translucent
            // green (alpha 80).
            using (Brush fillBrush = new SolidBrush(Color.FromArgb(80, Color.Green)))
            {
                graphics.FillRectangle(fillBrush, openPoint.X, openPoint.Y, openWidth, _charHeight);
                graphics.FillRectangle(fillBrush, closePoint.X, closePoint.Y, closeWidth, _charHeight);
            }
        }
    }

    /// <summary>
    /// Paints one row: the background first, then each token node left to right. The running x
    /// starts at 0 and is drawn at x - clip.X, where clip.X is the horizontal scroll offset.
    /// </summary>
    private void ProcessRectangleRendering(Graphics graphics, int lineNumber, Rectangle clip)
    {
        ApplicationColorInfo appColorInfo = this._textEditorControl.Buffer.ColorScheme;
        graphics.FillRectangle(appColorInfo.BackgroundBrush, new Rectangle(0, clip.Y, clip.Width, clip.Height));

        // Slots past the last line keep just the background fill.
        if (lineNumber >= this._textEditorControl.Lines.Count)
        {
            return;
        }
        TextSpan selectionRange = this._textEditorControl.Selection;
        ExpressionToken line = this._textEditorControl.Lines[lineNumber];
        int x = 0;
        for (int index = 0; index < line.Children.Count; index++)
        {
            TokenNode node = line.Children[index];
            string text = node.Text;
            int nodeStart = line.Start + node.Offset;
            int nodeEnd = line.Start + node.End;
            // The selection brush depends on whether the document has focus, so an unfocused
            // editor shows the inactive selection color.
            Brush selectionBrush = this._textEditorControl.Focused ? appColorInfo.SelectionBrush : appColorInfo.InactiveSelectionBrush;
            Color selectionColor = appColorInfo.SelectionForeColor;

            // Nodes outside the selection are drawn in their token color. TextSpan.Overlaps is
            // false for an empty span, so with no selection every node takes this path. node.Start
            // is used as both the node's box width and the x advance.
            if (!selectionRange.Overlaps(new TextSpan(nodeStart, node.Length)))
            {
                var rect = new Rectangle(x, clip.Y, node.Start, clip.Height);
                if (clip.IntersectsWith(rect))
                {
                    ProcessDrawableStringsRendering(graphics, node, x - clip.X, clip.Y, this.EditorFont, appColorInfo.BackgroundBrush, appColorInfo.GetTokenColor(node.Token));
                }
                x += node.Start;
                continue;
            }

            if (node.Kind == SpanKind.NewLine)
            {
                // A newline is only shaded, as one CharWidth box, when it lies wholly inside the
                // selection; x is not advanced for it.
                if (nodeStart >= selectionRange.Offset && nodeStart + node.Length <= selectionRange.End)
                {
                    Rectangle lineBreakRectangle = new Rectangle(x - clip.X, clip.Y, this.CharWidth, _charHeight);
                    graphics.FillRectangle(selectionBrush, lineBreakRectangle);
                }
                continue;
            }

            Rectangle nodeRectangle = new Rectangle(x, clip.Y, node.Start, clip.Height);
            // Selected nodes outside the clip still advance x so later nodes keep their positions.
            if (!clip.IntersectsWith(nodeRectangle))
            {
                x += node.Start;
                continue;
            }

            // A fully covered node is drawn in one pass with the selection brush and color.
            if (selectionRange.Offset <= nodeStart && selectionRange.End >= nodeEnd)
            {
                ProcessDrawableStringsRendering(graphics, node, x - clip.X, clip.Y, this.EditorFont, selectionBrush, selectionColor);
                x += node.Start;
                continue;
            }

            // Left-to-right text is cut into before, selected and after substrings, each drawn and
            // measured separately. For a node spanning 10 to 20 with selection 13 to 16, the
            // pieces are text[0..3], text.Substring(3, 3) and text.Substring(6).
            if (!WordBoundary.HasRtlCharacter(text))
            {
                if (selectionRange.Offset > nodeStart && selectionRange.End < nodeEnd)
                {
                    string before = text.Substring(0, selectionRange.Offset - nodeStart);
                    string selected = text.Substring(selectionRange.Offset - nodeStart, selectionRange.Length);
                    string after = text.Substring(selectionRange.End - nodeStart);
                    x += ProcessDrawableStringRendering(graphics, before, x - clip.X, clip.Y, this.EditorFont, appColorInfo.BackgroundBrush, appColorInfo.GetTokenColor(node.Token));
                    x += ProcessDrawableStringRendering(graphics, selected, x - clip.X, clip.Y, this.EditorFont, selectionBrush, selectionColor);
                    x += ProcessDrawableStringRendering(graphics, after, x - clip.X, clip.Y, this.EditorFont, appColorInfo.BackgroundBrush, appColorInfo.GetTokenColor(node.Token));
                }
                else if (selectionRange.Offset <= nodeStart && selectionRange.End > nodeStart && selectionRange.End < nodeEnd)
                {
                    string selected = text.Substring(0, selectionRange.End - nodeStart);
                    string after = text.Substring(selectionRange.End - nodeStart);
                    x += ProcessDrawableStringRendering(graphics, selected, x - clip.X, clip.Y, this.EditorFont, selectionBrush, selectionColor);
                    x += ProcessDrawableStringRendering(graphics, after, x - clip.X, clip.Y, this.EditorFont, appColorInfo.BackgroundBrush, appColorInfo.GetTokenColor(node.Token));
                }
                else if (selectionRange.Offset > nodeStart && selectionRange.Offset < nodeEnd && selectionRange.End >= nodeEnd)
                {
                    string before = text.Substring(0, selectionRange.Offset - nodeStart);
                    string selected = text.Substring(selectionRange.Offset - nodeStart);
                    x += ProcessDrawableStringRendering(graphics, before, x - clip.X, clip.Y, this.EditorFont, appColorInfo.BackgroundBrush, appColorInfo.GetTokenColor(node.Token));
                    x += ProcessDrawableStringRendering(graphics, selected, x - clip.X, clip.Y, this.EditorFont, selectionBrush, selectionColor);
                }
                continue;
            }

            // Text containing right-to-left characters is drawn whole three times, each pass
            // clipped to one slice. Only the first call's return, the full string width, advances
            // x, so the node moves x exactly once.
            int textX = x - clip.X;
            if (selectionRange.Offset > nodeStart && selectionRange.End < nodeEnd)
            {
                x += ProcessDrawableStringRendering(graphics, text, textX, clip.Y, 0, selectionRange.Offset - nodeStart, this.EditorFont, appColorInfo.BackgroundBrush, appColorInfo.GetTokenColor(node.Token));
                ProcessDrawableStringRendering(graphics, text, textX, clip.Y, selectionRange.Offset - nodeStart, selectionRange.Length, this.EditorFont, selectionBrush, selectionColor);
                ProcessDrawableStringRendering(graphics, text, textX, clip.Y, selectionRange.End - nodeStart, -1, this.EditorFont, appColorInfo.BackgroundBrush, appColorInfo.GetTokenColor(node.Token));
            }
            else if (selectionRange.Offset <= nodeStart && selectionRange.End > nodeStart && selectionRange.End < nodeEnd)
            {
                x += ProcessDrawableStringRendering(graphics, text, textX, clip.Y, 0, selectionRange.End - nodeStart, this.EditorFont, selectionBrush, selectionColor);
                ProcessDrawableStringRendering(graphics, text, textX, clip.Y, selectionRange.End - nodeStart, -1, this.EditorFont, appColorInfo.BackgroundBrush, appColorInfo.GetTokenColor(node.Token));
            }
            else if (selectionRange.Offset > nodeStart && selectionRange.Offset < nodeEnd && selectionRange.End >= nodeEnd)
            {
                x += ProcessDrawableStringRendering(graphics, text, textX, clip.Y, 0, selectionRange.Offset - nodeStart, this.EditorFont, appColorInfo.BackgroundBrush, appColorInfo.GetTokenColor(node.Token));
                ProcessDrawableStringRendering(graphics, text, textX, clip.Y, selectionRange.Offset - nodeStart, -1, this.EditorFont, selectionBrush, selectionColor);
            }
        }
    }

    /// <summary>
    /// Dispatches by node kind. Text draws its glyphs, while spaces and tabs only fill background.
    /// Other kinds, including newline, draw nothing.
    /// </summary>
    private  void ProcessDrawableStringsRendering(Graphics graphics, TokenNode rectangle, int x, int y, Font font, Brush brush, System.Drawing.Color color)
    {
        switch (rectangle.Kind)
        {
        case SpanKind.Text:
            this.ProcessDrawableStringRendering(graphics, rectangle.Text, x, y, font, brush, color);
            return;
        case SpanKind.Space:
            this.ProcessLineSpacesStringRendering(graphics, rectangle, x, y, brush);
            return;
        case SpanKind.Tab:
            this.ProcessLineTabStringsRendering(graphics, rectangle, x, y, brush);
            return;
        default:
            return;
        }
    }

    /// <summary>
    /// Fills a background one pixel wider than the measured text, draws the text at its top-left,
    /// and returns the width. Over-long strings are drawn slice by slice, each starting where the
    /// previous slice's width ended.
    /// </summary>
    private  int ProcessDrawableStringRendering(Graphics graphics, string str, int x, int y, Font fontStyle, Brush brush, Color color)
    {
        if (string.IsNullOrEmpty(str))
        {
            return 0;
        }
        if (str.Length > MAX_SLICE_LENGTH)
        {
            int distX = 0;
            int i;
            for (i = 0; i < str.Length; i += MAX_SLICE_LENGTH)
            {
                int newX = x + distX;
                if (i + MAX_SLICE_LENGTH < str.Length)
                {
                    distX += ProcessDrawableStringRendering(graphics, str.Substring(i, MAX_SLICE_LENGTH), newX, y, fontStyle, brush, color);
                }
                else
                {
                    distX += ProcessDrawableStringRendering(graphics, str.Substring(i, str.Length - i), newX, y, fontStyle, brush, color);
                }
            }
            return distX;
        }
        int pixelWidth = MeasureTextWidth(graphics, str, fontStyle);
        Rectangle recangle = new Rectangle(x, y, pixelWidth + 1, this.LineHeight);
        graphics.FillRectangle(brush, recangle);

        TextRenderer.DrawText(graphics, str, fontStyle, new Point(x, y), color, TextFormatFlags.NoPrefix | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.NoPadding);
        return pixelWidth;
    }

    /// <summary>
    /// Draws the whole string but clips to one slice so glyph shaping across the string is
    /// preserved. For "abcdefg" with start 2 and length 3, the mask begins at x + width("ab") and
    /// is width("cde") wide. A length of -1 means through the end.
    /// </summary>
    private  int ProcessDrawableStringRendering(Graphics graphics, string str, int x, int y, int start, int length, Font fontStyle, Brush brush, Color color)
    {
        if (string.IsNullOrEmpty(str))
        {
            return 0;
        }
        int pixelWidth = MeasureTextWidth(graphics, str, fontStyle);
        var rectangle = new Rectangle(x + 0, y, pixelWidth + 1, this.LineHeight);
        // SetClip replaces the current clip, so the caller's clip is saved here and restored in
        // the finally block even if drawing throws.
        Region graphicsClip = graphics.Clip;
        try
        {
            Rectangle maskRectangle = rectangle;
            if (start > 0)
            {
                Size size = TextRenderer.MeasureText(graphics, str.Substring(0, start), fontStyle, new Size(short.MaxValue, short.MaxValue), TextFormatFlags.NoPrefix | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.NoPadding);
                int distance = size.Width;
                maskRectangle.X = maskRectangle.X + distance;
                maskRectangle.Width = maskRectangle.Width - distance;
            }
            if (length == -1)
            {
                length = str.Length - start;
            }
            Size maskSize = TextRenderer.MeasureText(graphics, str.Substring(start, length), fontStyle, new Size(short.MaxValue, short.MaxValue), TextFormatFlags.NoPrefix | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.NoPadding);
            int maskWidth = maskSize.Width;
            maskRectangle.Width = maskWidth;
            graphics.SetClip(maskRectangle);
            graphics.FillRectangle(brush, rectangle);
            TextRenderer.DrawText(graphics, str, fontStyle, new Point(x, y), color, TextFormatFlags.NoPrefix | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.NoPadding);
        }
        finally
        {
            graphics.Clip = graphicsClip;
        }
        // Returns the width of the whole string, not of the slice, whatever start and length were.
        return pixelWidth;
    }

    private void ProcessLineSpacesStringRendering(Graphics graphics, TokenNode rectangle, int x, int y, Brush brush)
    {
        // Background only, one space width per character, e.g. 4 spaces at 7 pixels fill 28
        // pixels.
        Rectangle backgroundRectangle = new Rectangle(x, y, _spaceCharWidth * rectangle.Length,  this.LineHeight);
        graphics.FillRectangle(brush, backgroundRectangle);
    }

    private void ProcessLineTabStringsRendering(Graphics graphics, TokenNode rectangle, int x, int y, Brush brush)
    {
        // Each tab is TabSize cells wide, e.g. CharWidth 8, TabSize 4 and 2 tabs give 64 pixels.
        int tabWidth = this.CharWidth * _textEditorControl.Options.TabSize * rectangle.Length;
        Rectangle backgroundRectangle = new Rectangle(x, y, tabWidth,  this.LineHeight);
        graphics.FillRectangle(brush, backgroundRectangle);
    }
}

/// <summary>
/// Key for the shared width cache. Two keys match when both the text and the font are equal, and
/// the hash XORs the two hashes.
/// </summary>
internal struct TextWidthKey
{
    private readonly string _str;

    private readonly Font _font;

    public TextWidthKey(string str, Font font)
    {
        this._str = str;
        this._font = font;
    }

    public override bool Equals(object o)
    {
        TextWidthKey s = (TextWidthKey) o;
        if (this._str.Equals(s._str))
        {
            return this._font.Equals(s._font);
        }
        return false;
    }

    public override int GetHashCode()
    {
        return this._str.GetHashCode()
               ^
               this._font.GetHashCode();
    }
}
