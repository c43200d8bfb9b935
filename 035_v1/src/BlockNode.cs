internal class BlockNode : FragmentList
{
    internal ExpressionList4 WithClause;
    internal ClauseList OrderBy;
    internal BlockNode(DataSession e) : base(e)
    {
    }
    protected override void RegisterFields(FieldRegistry e)
    {
        base.RegisterFields(e);
        e.AddField(typeof(BlockNode).GetField(StringDecoder.Decode("", 58300), SqlHelpers.InstanceMembers));
        e.AddField(typeof(BlockNode).GetField(StringDecoder.Decode("", 61822), SqlHelpers.InstanceMembers));
    }
    internal override void RenderCore(TextEmitter e, RunnerOptions i)
    {
        WriteWithClause(e, i);
        WriteQueryBase(e, i);
        WriteQueryOrderBy(e, i);
    }
    internal void WriteWithClause(TextEmitter e, RunnerOptions i)
    {
        if (WithClause == null)
        {
            return;
        }
        WithClause.Render(e, i);
        e.TryNewLine(i.Enabled);
    }
    internal void WriteQueryBase(TextEmitter e, RunnerOptions i)
    {
        base.RenderCore(e, i);
    }
    internal void WriteQueryOrderBy(TextEmitter e, RunnerOptions i)
    {
        if (OrderBy == null)
        {
            return;
        }
        e.TryNewLine(i.Enabled);
        OrderBy.WriteDistinct(e, i);
        e.PushValue(i.Priority);
        e.TryNewLine(i.Paused);
        OrderBy.WriteWithQuery(e, i, i.FinalStage);
        e.Pop();
    }
}
