/// <summary>
/// Query block that renders in three steps: an optional WithClause followed by a possible new line,
/// the fragment list through the base FragmentList rendering, and an optional OrderBy. OrderBy is
/// written as in FragmentMatch: a possible new line, its own lead-in, then its items with
/// options.FinalStage at a pushed options.Priority level. Each step returns early when its field is
/// null, and RegisterFields adds two fields by decoded names.
/// </summary>
internal class BlockNode : FragmentList
{
    internal ExpressionList4 WithClause;
    internal ClauseList OrderBy;
    internal BlockNode(DataSession session) : base(session)
    {
    }
    protected override void RegisterFields(FieldRegistry registry)
    {
        base.RegisterFields(registry);
        registry.AddField(typeof(BlockNode).GetField(StringDecoder.Decode("", 58300), SqlHelpers.InstanceMembers));
        registry.AddField(typeof(BlockNode).GetField(StringDecoder.Decode("", 61822), SqlHelpers.InstanceMembers));
    }
    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
        WriteWithClause(emitter, options);
        WriteQueryBase(emitter, options);
        WriteQueryOrderBy(emitter, options);
    }
    internal void WriteWithClause(TextEmitter emitter, RunnerOptions options)
    {
        if (WithClause == null)
        {
            return;
        }
        WithClause.Render(emitter, options);
        emitter.TryNewLine(options.Enabled);
    }
    internal void WriteQueryBase(TextEmitter emitter, RunnerOptions options)
    {
        base.RenderCore(emitter, options);
    }
    internal void WriteQueryOrderBy(TextEmitter emitter, RunnerOptions options)
    {
        if (OrderBy == null)
        {
            return;
        }
        emitter.TryNewLine(options.Enabled);
        OrderBy.WriteDistinct(emitter, options);
        emitter.PushValue(options.Priority);
        emitter.TryNewLine(options.Paused);
        OrderBy.WriteWithQuery(emitter, options, options.FinalStage);
        emitter.Pop();
    }
}
