/// <summary>
/// Node subclass of r whose Accept passes cuh to the visitor's cnr and ignores state; Bind casts
/// pr's result to SetNode and throws if it is another type.
/// </summary>
internal class SetNode : r
{
    public SetNode(Context context) : base(context)
    {
    }

    public SetNode(Context context, string text) : base(context, text)
    {
    }

    internal SetNode Bind(Context context)
    {
        return (SetNode)pr(context);
    }

    internal override void Accept(ib visitor, ik state)
    {
        visitor.cnr(cuh);
    }
}
