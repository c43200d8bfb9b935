/// <summary>
/// Report item that builds the same default text as the function node and reports the procedure
/// element as its kind, but commits by signalling a structure change instead of a data change.
/// </summary>
internal class ProcedureNode : ReportItem
{
    public ProcedureNode(ConfigNode owner, DataSession session) : base(owner, session)
    {
    }

    protected override string GetDefaultText()
    {
        return StringDecoder.Decode("", 63425) + Reference.HeadText + StringDecoder.Decode("", 62109);
    }

    internal override string GetKind()
    {
        return SqlHelpers.ProcedureElement;
    }

    protected override void CommitChanges()
    {
        Context.NotifyStructureChanged(this);
    }
}
