internal class OffsetNode : ExtendableComponent
{
    public MarkerNode StartingAt;
    internal OffsetNode(DataSession e) : base(e)
    {
    }
    protected override void RegisterFields(FieldRegistry e)
    {
        base.RegisterFields(e);
        e.AddField(GetType().GetField(StringDecoder.Decode("", 62306), SqlHelpers.InstanceMembers));
    }
    internal override void RenderCore(TextEmitter e, RunnerOptions i)
    {
        e.WriteText(StringDecoder.Decode("", 61593));
        e.HoldDefaultIndent();
        e.WriteText(StringDecoder.Decode("", 59247));
        e.HoldDefaultIndent();
        RenderChainDefault(StartingAt, e, i);
    }
}
