/// <summary>
/// Renders a leading decoded keyword, then Count when it is set, then a second decoded keyword and
/// Skip when both are set.
/// </summary>
class LimitClause : BaseNode
{
    public MarkerNode Count;
    public MarkerNode Skip;

    internal LimitClause(DataSession session) : base(session)
    {

    }

    protected override void RegisterFields(FieldRegistry registry)
    {
        base.RegisterFields(registry);

        registry.AddField(GetType().GetField(StringDecoder.Decode("", 61103), SqlHelpers.InstanceMembers));
        registry.AddField(GetType().GetField(StringDecoder.Decode("", 63362), SqlHelpers.InstanceMembers));
    }

    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
        emitter.WriteText(StringDecoder.Decode("", 59377));

        // Without Count only the keyword is written, and Skip is ignored even if it is set.
        if (Count == null)
        {
            return;
        }

        emitter.HoldDefaultIndent();
        Count.Render(emitter, options);

        // Skip is written only after a Count, separated from it by the second keyword.
        if (Skip == null)
        {
            return;
        }

        emitter.HoldDefaultIndent();
        emitter.WriteText(StringDecoder.Decode("", 63362));
        emitter.HoldDefaultIndent();
        Skip.Render(emitter, options);
    }
}
