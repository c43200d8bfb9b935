/// <summary>
/// Renders an offset clause as two decoded keywords, the same two RowLimitNode writes before
/// Starting, and then the StartingAt marker, each part after a default indent hold; StartingAt is
/// the only field it registers beyond the base ones.
/// </summary>
internal class OffsetNode : ExtendableComponent
{
    public MarkerNode StartingAt;
    internal OffsetNode(DataSession session) : base(session)
    {
    }
    protected override void RegisterFields(FieldRegistry registry)
    {
        base.RegisterFields(registry);
        registry.AddField(GetType().GetField(StringDecoder.Decode("", 62306), SqlHelpers.InstanceMembers));
    }
    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
        emitter.WriteText(StringDecoder.Decode("", 61593));
        emitter.HoldDefaultIndent();
        emitter.WriteText(StringDecoder.Decode("", 59247));
        emitter.HoldDefaultIndent();
        RenderChainDefault(StartingAt, emitter, options);
    }
}
