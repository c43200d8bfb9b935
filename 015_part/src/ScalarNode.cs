/// <summary>
/// Node subclass of r whose Accept passes cuh to the visitor's cnm and ignores state; Bind casts
/// pr's result to ScalarNode and throws if it is another type.
/// </summary>
internal class ScalarNode : r
{
    public ScalarNode(Context context) : base(context)
    {
    }

    public ScalarNode(Context context, string text) : base(context, text)
    {
    }

    internal ScalarNode Bind(Context context)
    {
        return (ScalarNode)pr(context);
    }

    internal override void Accept(ib visitor, ik state)
    {
        visitor.cnm(cuh);
    }
}
