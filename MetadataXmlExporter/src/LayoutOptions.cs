/*
 * Holds groups of display settings, a plain segment record, and a text emitter that keeps no
 * offsets and writes nothing on a line break. Each settings class derives from ChangeNotifier and
 * is built with an owning notifier. Each scalar setter stores the value and calls Suspend only
 * when the value actually differs, so assigning the current value again does nothing.
 * OnSourceChanged copies all values from another instance of the same class between AddSuspension
 * and a finally-guarded Resume. A source of any other type goes to the base class instead.
 */
using System;
using System.ComponentModel;

internal class LayoutOptions : ChangeNotifier
{
    private Channel mode = Channel.Wrapped;
    private int spacing = 2;

    [DefaultValue(Channel.Spaces)]
    internal Channel Mode
    {
        get { return mode; }
        set { SetMode(value); }
    }

    [DefaultValue(2)]
    internal int Spacing
    {
        get { return spacing; }
        set { SetSpacing(value); }
    }

    internal LayoutOptions(ChangeNotifier owner) : base(owner)
    {
    }

    private void SetMode(Channel value)
    {
        if (mode == value)
            return;
        mode = value;
        Suspend();
    }

    private void SetSpacing(int value)
    {
        if (value == spacing)
            return;
        spacing = value;
        Suspend();
    }

    /// <summary>
    /// Values are copied through the public setters, so each one that changes makes its own Suspend
    /// call. Resume sits in finally, so it runs even if a setter throws. Any source that is not a
    /// LayoutOptions, null included, goes to the base class unchanged.
    /// </summary>
    internal override void OnSourceChanged(object source)
    {
        LayoutOptions other = source as LayoutOptions;
        if (other == null)
        {
            base.OnSourceChanged(source);
            return;
        }
        AddSuspension();
        try
        {
            Mode = other.Mode;
            Spacing = other.Spacing;
        }
        finally
        {
            Resume();
        }
    }
}

/// <summary>
/// Plain record of one segment's position, name and text, with no behavior of its own.
/// </summary>
internal class SegmentInfo
{
    internal Tier Font;
    internal int Index;
    internal double Start;
    internal double End;
    internal string Name;
    internal string Text;
}

/// <summary>
/// OnPush and OnPop are empty, so the offset index never leaves -1. CurrentValue therefore stays 0,
/// and the inherited PadToColumn never appends padding.
/// </summary>
internal class SilentEmitter : TextEmitter
{
    internal SilentEmitter(ChangeNotifier owner) : base(owner)
    {
        // Replaces the base class's Placeholder value, which is the text WritePlaceholder writes.
        Placeholder = StringDecoder.Decode("", 58177);
    }

    protected override void OnPush(double value)
    {
    }

    protected override void OnPop()
    {
    }

    /// <summary>
    /// Unlike the base NewLine, this writes no placeholder and leaves atLineStart unchanged. It
    /// only holds indent level 3, or keeps a smaller level that is already held.
    /// </summary>
    internal override void NewLine()
    {
        HoldDefaultIndent();
    }
}

internal class DisplayOptions : ChangeNotifier
{
    private bool compact;
    private bool wrapped;
    private bool collapsed;
    private LayoutOptions spacing;
    private bool enabled = true;

    [DefaultValue(true)]
    internal bool Enabled
    {
        get { return enabled; }
        set { SetEnabled(value); }
    }

    [DefaultValue(false)]
    internal bool Compact
    {
        get { return compact; }
        set { SetCompact(value); }
    }

    [DefaultValue(false)]
    internal bool Wrapped
    {
        get { return wrapped; }
        set { SetWrapped(value); }
    }

    [DefaultValue(false)]
    internal bool Collapsed
    {
        get { return collapsed; }
        set { SetCollapsed(value); }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    internal LayoutOptions Spacing
    {
        get { return spacing; }
        set { SetSpacing(value); }
    }

    internal DisplayOptions(ChangeNotifier owner) : base(owner)
    {
        // The nested LayoutOptions is created once, with this object as its owner. The Spacing
        // setter copies values into it rather than replacing it, so the reference never changes
        // after construction.
        spacing = new LayoutOptions(this);
    }

    public override void Dispose()
    {
        if (spacing != null)
            spacing.Dispose();
        base.Dispose();
    }

    private void SetEnabled(bool value)
    {
        if (enabled == value)
            return;
        enabled = value;
        Suspend();
    }

    private void SetWrapped(bool value)
    {
        if (wrapped == value)
            return;
        wrapped = value;
        Suspend();
    }

    private void SetCompact(bool value)
    {
        if (compact == value)
            return;
        compact = value;
        Suspend();
    }

    private void SetCollapsed(bool value)
    {
        if (collapsed == value)
            return;
        collapsed = value;
        Suspend();
    }

    /// <summary>
    /// Forwards to the nested object's OnSourceChanged. A LayoutOptions value has its Mode and
    /// Spacing copied in; any other value, null included, goes to the base class.
    /// </summary>
    private void SetSpacing(LayoutOptions value)
    {
        spacing.OnSourceChanged(value);
    }

    internal override void OnSourceChanged(object source)
    {
        DisplayOptions other = source as DisplayOptions;
        if (other == null)
        {
            base.OnSourceChanged(source);
            return;
        }
        // The same suspend-copy-resume bracket as LayoutOptions uses, with Resume guarded by
        // finally.
        AddSuspension();
        try
        {
            Enabled = other.Enabled;
            Compact = other.Compact;
            Wrapped = other.Wrapped;
            Collapsed = other.Collapsed;
            // Spacing is copied value by value into this object's own nested options, through
            // SetSpacing.
            Spacing = other.Spacing;
        }
        finally
        {
            Resume();
        }
    }
}

internal class FlagOptions : ChangeNotifier
{
    private bool highlighted;
    private bool shadowed = true;

    [DefaultValue(true)]
    internal bool Shadowed
    {
        get { return shadowed; }
        set { SetShadowed(value); }
    }

    [DefaultValue(false)]
    internal bool Highlighted
    {
        get { return highlighted; }
        set { SetHighlighted(value); }
    }

    internal FlagOptions(ChangeNotifier owner) : base(owner)
    {
    }

    internal override void OnSourceChanged(object source)
    {
        FlagOptions other = source as FlagOptions;
        if (other == null)
        {
            base.OnSourceChanged(source);
            return;
        }
        // Copies both flags inside the suspension; a source that is not a FlagOptions goes to the
        // base class.
        AddSuspension();
        try
        {
            Shadowed = other.Shadowed;
            Highlighted = other.Highlighted;
        }
        finally
        {
            Resume();
        }
    }

    private void SetShadowed(bool value)
    {
        if (shadowed == value)
            return;
        shadowed = value;
        Suspend();
    }

    private void SetHighlighted(bool value)
    {
        if (highlighted == value)
            return;
        highlighted = value;
        Suspend();
    }
}
