/*
 * Builds output text in a StringBuilder and tracks line state, a deferred indent and a stack of
 * cumulative column offsets. It also carries formatting settings whose setters call Suspend only
 * on a real change. BeginDocument empties the buffer and resets that state. Each Write method
 * flushes any held indent, hands the text to a virtual Emit hook that appends it by default, and
 * marks the line as started. NewLine writes the placeholder and pads to the current offset,
 * EndDocument calls OnEnd, and Result returns the text so far.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Text;

internal class TextEmitter : ChangeNotifier
{
    private EmitInfo theme;
    /// <summary>
    /// True when nothing has been written since the last NewLine; NewLine then skips the
    /// placeholder for a line that is still empty.
    /// </summary>
    private bool atLineStart;
    /// <summary>
    /// indentHeld and heldIndent defer an indent: HoldIndent records a level, and the next write
    /// emits it once through FlushHeldIndent.
    /// </summary>
    private bool indentHeld;
    private int heldIndent;
    private RunnerOptions body;
    private RunnerOptions header;
    private Variant casing;
    private RunnerOptions prefix;
    private RunnerOptions suffix;
    private Region wrap;
    private bool enabled;
    private bool bold;
    private bool italic;
    private Shift leftBorder;
    private Shift topBorder;
    private Shift rightBorder;
    private Shift bottomBorder;
    private bool trimmed;

    /// <summary>
    /// LineWidth and Width both start at 80, and SetLineWidth keeps Width in step after any change.
    /// </summary>
    private int lineWidth = 80;
    protected string Placeholder = StringDecoder.Decode("", 62585);
    /// <summary>
    /// Stack of cumulative offsets written by OnPush; offsetIndex marks the top and is -1 when the
    /// stack is empty.
    /// </summary>
    private ArrayList offsets = new ArrayList();
    private int offsetIndex = -1;
    private Format unit = Format.Raw;
    private StringBuilder buffer = new StringBuilder();
    protected double Width = 80d;
    private bool autoIndent = true;

    internal event EventNotifier ComponentChanged;
    internal event EventNotifier Refreshed;

    public EmitInfo Theme
    {
        get { return theme; }
        set { SetTheme(value); }
    }

    internal string Result
    {
        get { return buffer.ToString(); }
    }

    [DefaultValue(80)]
    internal int LineWidth
    {
        get { return lineWidth; }
        set { SetLineWidth(value); }
    }

    [DefaultValue(Variant.Normal)]
    internal Variant Casing
    {
        get { return casing; }
        set { SetCasing(value); }
    }

    [DefaultValue(Format.Pixels)]
    internal Format Unit
    {
        get { return unit; }
        set { SetUnit(value); }
    }

    internal RunnerOptions Header
    {
        get { return header; }
        set { SetHeader(value); }
    }

    internal RunnerOptions Body
    {
        get { return body; }
        set { SetBody(value); }
    }

    internal RunnerOptions Prefix
    {
        get { return prefix; }
        set { SetPrefix(value); }
    }

    internal RunnerOptions Suffix
    {
        get { return suffix; }
        set { SetSuffix(value); }
    }

    [DefaultValue(Region.None)]
    internal Region Wrap
    {
        get { return wrap; }
        set { ApplyWrap(value); }
    }

    [DefaultValue(true)]
    internal bool Enabled
    {
        get { return enabled; }
        set { SetEnabled(value); }
    }

    [DefaultValue(true)]
    internal bool AutoIndent
    {
        get { return autoIndent; }
        set { SetAutoIndent(value); }
    }

    [DefaultValue(false)]
    internal bool Trimmed
    {
        get { return trimmed; }
        set { SetTrimmed(value); }
    }

    [DefaultValue(Shift.None)]
    internal Shift LeftBorder
    {
        get { return leftBorder; }
        set { SetLeftBorder(value); }
    }

    [DefaultValue(Shift.None)]
    internal Shift TopBorder
    {
        get { return topBorder; }
        set { SetTopBorder(value); }
    }

    [DefaultValue(Shift.None)]
    internal Shift RightBorder
    {
        get { return rightBorder; }
        set { SetRightBorder(value); }
    }

    [DefaultValue(Shift.None)]
    internal Shift BottomBorder
    {
        get { return bottomBorder; }
        set { SetBottomBorder(value); }
    }

    [DefaultValue(false)]
    internal bool Bold
    {
        get { return bold; }
        set { SetBold(value); }
    }

    [DefaultValue(false)]
    internal bool Italic
    {
        get { return italic; }
        set { SetItalic(value); }
    }

    /// <summary>
    /// Header, prefix and suffix keep their own defaults, while body starts with itself and all
    /// four of its filter flags switched off.
    /// </summary>
    internal TextEmitter(ChangeNotifier owner) : base(owner)
    {
        enabled = true;
        header = new RunnerOptions(this);
        body = new RunnerOptions(this);
        body.Enabled = false;
        body.FilterSetting.Enabled = false;
        body.FilterSetting.Compact = false;
        body.FilterSetting.Collapsed = false;
        body.FilterSetting.Wrapped = false;
        prefix = new RunnerOptions(this);
        suffix = new RunnerOptions(this);
    }

    /// <summary>
    /// Disposes the four owned RunnerOptions in reverse order of creation, then the base.
    /// </summary>
    public override void Dispose()
    {
        suffix.Dispose();
        prefix.Dispose();
        body.Dispose();
        header.Dispose();
        base.Dispose();
    }

    /// <summary>
    /// Example: LineWidth 100 gives Width 100.0, while 0 or -5 gives Width 2147483647.0, the int
    /// maximum.
    /// </summary>
    private void SetLineWidth(int value)
    {
        if (lineWidth == value)
            return;
        lineWidth = value;
        if (lineWidth > 0)
            Width = lineWidth;
        else
            Width = 2147483647d;
        Suspend();
    }

    /// <summary>
    /// Like the other RunnerOptions setters, this copies into the existing instance through its
    /// OnSourceChanged, so Header keeps the same reference.
    /// </summary>
    private void SetHeader(RunnerOptions value)
    {
        header.OnSourceChanged(value);
    }

    private void SetBody(RunnerOptions value)
    {
        body.OnSourceChanged(value);
    }

    private void SetPrefix(RunnerOptions value)
    {
        prefix.OnSourceChanged(value);
    }

    private void SetSuffix(RunnerOptions value)
    {
        suffix.OnSourceChanged(value);
    }

    private void SetCasing(Variant value)
    {
        if (casing == value)
            return;
        casing = value;
        Suspend();
    }

    private void SetUnit(Format value)
    {
        if (unit == value)
            return;
        unit = value;
        Suspend();
    }

    protected void AppendText(string text)
    {
        buffer.Append(text);
    }

    protected void FlushHeldIndent()
    {
        if (!indentHeld)
            return;
        // The flag is cleared before WriteIndent because WriteIndent goes through WriteToken,
        // which calls FlushHeldIndent again. With the flag still set, that call would recurse
        // without end.
        indentHeld = false;
        WriteIndent(heldIndent);
    }

    /// <summary>
    /// Returns the top of the offset stack, or 0 while the stack is empty.
    /// </summary>
    protected double CurrentValue()
    {
        if (offsetIndex == -1)
            return 0d;
        return (double)offsets[offsetIndex];
    }

    /// <summary>
    /// By default a string's width is its character count; subclasses can measure it another way.
    /// </summary>
    protected virtual double MeasureText(string text)
    {
        return text.Length;
    }

    /// <summary>
    /// Appends spaces up to the current offset, count = ceil(offset / measured width). Example:
    /// offset 7 and width 2 give ceil(3.5) = 4 spaces. An offset of 0 or less appends nothing.
    /// </summary>
    protected void PadToColumn()
    {
        StringBuilder padding = new StringBuilder();
        double offset = CurrentValue();
        if (!(offset > 0d))
            return;
        double spaceWidth = MeasureText(StringDecoder.Decode("", 58177));
        int count = (int)Math.Ceiling(offset / spaceWidth);
        padding.Length = count;
        for (int i = 0; i < count; i++)
            padding[i] = ' ';
        AppendText(padding.ToString());
    }

    /// <summary>
    /// Each new top is the value plus the previous top, so offsets accumulate. Example: pushing 4
    /// then 2 stores 4 and 6, and CurrentValue then returns 6.
    /// </summary>
    protected virtual void OnPush(double value)
    {
        offsetIndex = offsetIndex + 1;
        // Grows the list by ten slots whenever the new index would fall past its end.
        if (offsets.Count < offsetIndex + 1)
        {
            for (int i = 0; i < 10; i++)
                offsets.Add(0);
        }
        if (offsetIndex > 0)
            offsets[offsetIndex] = (double)offsets[offsetIndex - 1] + value;
        else
            offsets[offsetIndex] = value;
    }

    /// <summary>
    /// Zeroes the top slot and lowers the index, so CurrentValue returns the previous level's
    /// offset again.
    /// </summary>
    protected virtual void OnPop()
    {
        offsets[offsetIndex] = 0;
        offsetIndex--;
    }

    protected virtual void ClearBuffer()
    {
        buffer.Length = 0;
    }

    protected virtual void OnEnd()
    {
    }

    protected virtual void WriteIndent(int level)
    {
        WriteToken(StringDecoder.Decode("", 58177));
    }

    protected virtual void WritePlaceholder()
    {
        WriteToken(Placeholder);
    }

    protected virtual void OnIndent(int level)
    {
    }

    protected virtual void EmitText(string text)
    {
        AppendText(text);
    }

    protected virtual void EmitSegment(string text)
    {
        AppendText(text);
    }

    protected virtual void EmitLine(string text)
    {
        AppendText(text);
    }

    protected virtual void EmitToken(string text)
    {
        AppendText(text);
    }

    protected virtual void EmitBlock(string text)
    {
        AppendText(text);
    }

    protected virtual void EmitSpan(string text)
    {
        AppendText(text);
    }

    /// <summary>
    /// Empties the buffer and the offset stack before padding, so PadToColumn sees offset 0 and
    /// adds nothing. Clearing indentHeld makes the next HoldIndent store its level directly.
    /// </summary>
    internal void BeginDocument()
    {
        ClearBuffer();
        offsetIndex = -1;
        PadToColumn();
        atLineStart = true;
        indentHeld = false;
        heldIndent = int.MaxValue;
    }

    internal void EndDocument()
    {
        OnEnd();
    }

    /// <summary>
    /// While an indent is held, later calls keep the smallest level. Example: HoldIndent(3) then
    /// HoldIndent(1) leaves 1, and a following HoldIndent(2) still leaves 1.
    /// </summary>
    internal void HoldIndent(int level)
    {
        if (!indentHeld)
        {
            indentHeld = true;
            heldIndent = level;
            return;
        }
        if (level < heldIndent)
            heldIndent = level;
    }

    internal void HoldDefaultIndent()
    {
        HoldIndent(3);
    }

    internal virtual void PushValue(double value)
    {
        OnPush(value);
    }

    internal virtual void Pop()
    {
        OnPop();
    }

    /// <summary>
    /// WritePlaceholder goes through WriteToken, which clears atLineStart, so the flag is set back
    /// to true afterwards. Any held indent is dropped without being written.
    /// </summary>
    internal virtual void NewLine()
    {
        if (!atLineStart)
        {
            WritePlaceholder();
            PadToColumn();
        }
        atLineStart = true;
        indentHeld = false;
    }

    /// <summary>
    /// Breaks the line when asked; otherwise holds the given level for the next write. TryNewLine
    /// passes level 1.
    /// </summary>
    internal void ConditionalNewLine(bool newLine, int level)
    {
        if (newLine)
        {
            NewLine();
            return;
        }
        HoldIndent(level);
    }

    internal void TryNewLine(bool newLine)
    {
        ConditionalNewLine(newLine, 1);
    }

    internal void NotifyIndent(int level)
    {
        OnIndent(level);
    }

    internal void WriteText(string text)
    {
        FlushHeldIndent();
        // Casing applies only in WriteText; the other Write methods pass their text through
        // unchanged. Upper and Lower convert with the invariant culture.
        Variant current = casing;
        if (current == Variant.Upper)
            EmitText(text.ToUpperInvariant());
        else if (current == Variant.Lower)
            EmitText(text.ToLowerInvariant());
        else
            EmitText(text);
        atLineStart = false;
    }

    internal void WriteLine(string text)
    {
        FlushHeldIndent();
        EmitLine(text);
        atLineStart = false;
    }

    /// <summary>
    /// The indent is held after the text, so it appears before the next write, not before this one.
    /// </summary>
    internal void WriteTextHold(string text, int level)
    {
        WriteText(text);
        HoldIndent(level);
    }

    internal void WriteTextHeldDefault(string text)
    {
        WriteTextHold(text, 3);
    }

    internal void WriteSegment(string text)
    {
        FlushHeldIndent();
        EmitSegment(text);
        atLineStart = false;
    }

    internal void WriteToken(string text)
    {
        FlushHeldIndent();
        EmitToken(text);
        atLineStart = false;
    }

    internal void WriteBlock(string text)
    {
        FlushHeldIndent();
        EmitBlock(text);
        atLineStart = false;
    }

    internal void WriteSpan(string text)
    {
        FlushHeldIndent();
        EmitSpan(text);
        atLineStart = false;
    }

    internal void ApplyWrap(Region value)
    {
        if (wrap == value)
            return;
        wrap = value;
        Suspend();
    }

    private void SetTheme(EmitInfo value)
    {
        if (theme == value)
            return;
        theme = value;
        Suspend();
    }

    private void SetEnabled(bool value)
    {
        if (enabled == value)
            return;
        enabled = value;
        Suspend();
    }

    internal override void OnSourceChanged(object source)
    {
        TextEmitter other = source as TextEmitter;
        if (other == null)
        {
            base.OnSourceChanged(source);
            return;
        }
        // Runs the copy between AddSuspension and a finally-guarded Resume. The RunnerOptions
        // values are copied into this emitter's existing nested objects, not shared with the
        // source.
        AddSuspension();
        try
        {
            LineWidth = other.LineWidth;
            Casing = other.Casing;
            Unit = other.Unit;
            Header = other.Header;
            Body = other.Body;
            Prefix = other.Prefix;
            Suffix = other.Suffix;
            Wrap = other.Wrap;
            Enabled = other.Enabled;
            Bold = other.Bold;
            Italic = other.Italic;
            AutoIndent = other.AutoIndent;
            Trimmed = other.Trimmed;
        }
        finally
        {
            Resume();
        }
    }

    private void SetAutoIndent(bool value)
    {
        if (value == AutoIndent)
            return;
        autoIndent = value;
        Suspend();
    }

    private void SetTrimmed(bool value)
    {
        if (value == Trimmed)
            return;
        trimmed = value;
        Suspend();
    }

    private void SetLeftBorder(Shift value)
    {
        if (leftBorder == value)
            return;
        leftBorder = value;
        Suspend();
    }

    private void SetTopBorder(Shift value)
    {
        if (topBorder == value)
            return;
        topBorder = value;
        Suspend();
    }

    private void SetRightBorder(Shift value)
    {
        if (rightBorder == value)
            return;
        rightBorder = value;
        Suspend();
    }

    private void SetBottomBorder(Shift value)
    {
        if (bottomBorder == value)
            return;
        bottomBorder = value;
        Suspend();
    }

    private void SetBold(bool value)
    {
        if (bold == value)
            return;
        bold = value;
        Suspend();
    }

    private void SetItalic(bool value)
    {
        if (italic == value)
            return;
        italic = value;
        Suspend();
    }

    /// <summary>
    /// Passes this emitter as the sender and the component as the argument; nothing happens when no
    /// handler is attached.
    /// </summary>
    internal void RaiseChanged(ExtendableComponent component)
    {
        if (ComponentChanged != null)
            ComponentChanged(this, component);
    }

    internal void RaiseRefreshed(ExtendableComponent component)
    {
        if (Refreshed != null)
            Refreshed(this, component);
    }
}
