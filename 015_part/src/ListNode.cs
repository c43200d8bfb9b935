/*
 * Node subclass of r whose Accept hands cuh to the visitor's cnl and ignores state; Bind casts
 * pr's result back to ListNode.
 */
using System;

internal class ListNode : r
{
    public ListNode(Context context) : base(context)
    {
    }

    public ListNode(Context context, String text) : base(context, text)
    {
    }

    internal ListNode Bind(Context context)
    {
        return (ListNode)pr(context);
    }

    internal override void Accept(ib visitor, ik state)
    {
        visitor.cnl(cuh);
    }
}
