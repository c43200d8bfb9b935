/// <summary>
/// Report item whose default text wraps the reference's head text between two decoded fragments,
/// reports the function element as its kind, and commits by signalling a data change.
/// </summary>
internal class FunctionNode : ReportItem
{
    public FunctionNode(ConfigNode owner, DataSession session) : base(owner, session)
    {
    }

    protected override string GetDefaultText()
    {
        return StringDecoder.Decode("", 63425) + Reference.HeadText + StringDecoder.Decode("", 62109);
    }

    internal override string GetKind()
    {
        return SqlHelpers.FunctionElement;
    }

    protected override void CommitChanges()
    {
        Context.NotifyDataChanged(this);
    }
}
