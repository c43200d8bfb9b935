/// <summary>
/// Node subclass of r whose Accept passes cuh to the visitor's cnq and ignores state; Bind casts
/// pr's result to RecordNode and throws if it is another type.
/// </summary>
internal class RecordNode : r
{
    public RecordNode(Context context) : base(context)
    {
    }

    public RecordNode(Context context, string text) : base(context, text)
    {
    }

    internal RecordNode Bind(Context context)
    {
        return (RecordNode)pr(context);
    }

    internal override void Accept(ib visitor, ik state)
    {
        visitor.cnq(cuh);
    }
}
