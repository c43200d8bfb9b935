/*
 * Node subclass of r whose Accept passes cuh to the visitor's cns and ignores state; Bind casts
 * pr's result to TupleNode and throws if it is another type.
 */
using System;

internal class TupleNode : r
{
    public TupleNode(Context context) : base(context)
    {
    }

    public TupleNode(Context context, String text) : base(context, text)
    {
    }

    internal TupleNode Bind(Context context)
    {
        return (TupleNode)pr(context);
    }

    internal override void Accept(ib visitor, ik state)
    {
        visitor.cns(cuh);
    }
}
