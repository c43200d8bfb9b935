/// <summary>
/// Renders a row limit: a decoded keyword and the Count expression, then, when Starting is set, two
/// more decoded keywords and the Starting marker, and finally the inherited WithTies part if
/// present. Each piece after the first follows a default indent hold. Count and Starting are
/// registered by decoded names on top of the WithTies field from BaseNode.
/// </summary>
internal class RowLimitNode : BaseNode
{
    internal SqlExpression Count;
    public MarkerNode Starting;
    internal RowLimitNode(DataSession session) : base(session)
    {
    }
    protected override void RegisterFields(FieldRegistry registry)
    {
        base.RegisterFields(registry);
        registry.AddField(GetType().GetField(StringDecoder.Decode("", 61103), SqlHelpers.InstanceMembers));
        registry.AddField(GetType().GetField(StringDecoder.Decode("", 61593), SqlHelpers.InstanceMembers));
    }
    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
        emitter.WriteText(StringDecoder.Decode("", 62353));
        emitter.HoldDefaultIndent();
        RenderChainDefault(Count, emitter, options);
        if (Starting != null)
        {
            emitter.HoldDefaultIndent();
            emitter.WriteText(StringDecoder.Decode("", 61593));
            emitter.HoldDefaultIndent();
            emitter.WriteText(StringDecoder.Decode("", 59247));
            emitter.HoldDefaultIndent();
            Starting.Render(emitter, options);
        }
        if (WithTies != null)
        {
            emitter.HoldDefaultIndent();
            WithTies.Render(emitter, options);
        }
    }
}
