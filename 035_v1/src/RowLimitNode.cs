internal class RowLimitNode : BaseNode
{
    internal SqlExpression Count;
    public MarkerNode Starting;
    internal RowLimitNode(DataSession e) : base(e)
    {
    }
    protected override void RegisterFields(FieldRegistry e)
    {
        base.RegisterFields(e);
        e.AddField(GetType().GetField(StringDecoder.Decode("", 61103), SqlHelpers.InstanceMembers));
        e.AddField(GetType().GetField(StringDecoder.Decode("", 61593), SqlHelpers.InstanceMembers));
    }
    internal override void RenderCore(TextEmitter e, RunnerOptions i)
    {
        e.WriteText(StringDecoder.Decode("", 62353));
        e.HoldDefaultIndent();
        RenderChainDefault(Count, e, i);
        if (Starting != null)
        {
            e.HoldDefaultIndent();
            e.WriteText(StringDecoder.Decode("", 61593));
            e.HoldDefaultIndent();
            e.WriteText(StringDecoder.Decode("", 59247));
            e.HoldDefaultIndent();
            Starting.Render(e, i);
        }
        if (WithTies != null)
        {
            e.HoldDefaultIndent();
            WithTies.Render(e, i);
        }
    }
}
