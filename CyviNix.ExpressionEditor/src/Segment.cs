/// <summary>
/// A TextSpan that also records the ViewMode that produced it and a TokenState kind, both settable
/// later. The three-argument constructor leaves the kind at the zero value of TokenState, and the
/// four-argument constructor sets it explicitly.
/// </summary>
internal class Segment : TextSpan
{
    private ViewMode source;
    private TokenState kind;

    public ViewMode Source
    {
        get
        {
            return this.source;
        }
        set
        {
            this.source = value;
        }
    }

    public TokenState Kind
    {
        get
        {
            return this.kind;
        }
        set
        {
            this.kind = value;
        }
    }

    public Segment(ViewMode source, int start, int end) : base(start, end)
    {
        this.source = source;
        this.kind = default(TokenState);
    }

    public Segment(ViewMode source, int start, int end, TokenState kind) : base(start, end)
    {
        this.source = source;
        this.kind = kind;
    }
}
