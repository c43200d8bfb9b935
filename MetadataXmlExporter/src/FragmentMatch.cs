/// <summary>
/// Renders a select-style query block: RenderCore writes the head and then the From, Where,
/// GroupBy, Having and OrderBy parts in that order, skipping each whose field is null. Each part
/// requests a conditional new line, level 0 for From and Where and 1 for the rest, writes a decoded
/// keyword or the GroupBy or OrderBy lead-in, then renders its content at a pushed options.Priority
/// level, after a line break when options.Paused, and pops. The head wraps SelectMode and
/// SelectItems, writing items only when non-empty, with a separator whose breaks follow
/// options.PrimaryStage. ReleaseScope disposes the constructor's Scope list and detaches.
/// </summary>
internal class FragmentMatch : SqlFragment
{
    public FieldDefinitionList Scope;
    internal SelectModifier SelectMode;
    internal NodeList2 SelectItems;
    internal ExtendedNode From;
    internal SqlExpression Where;
    internal SelectAllList GroupBy;
    internal SqlExpression Having;
    internal ClauseList OrderBy;
    internal FragmentMatch(DataSession session) : base(session)
    {
        Scope = new FieldDefinitionList(null, session);
    }
    internal void ReleaseScope()
    {
        Scope.Dispose();
        Detach();
    }
    protected override void RegisterFields(FieldRegistry registry)
    {
        base.RegisterFields(registry);
        registry.AddField(typeof(FragmentMatch).GetField(StringDecoder.Decode("", 60956), SqlHelpers.InstanceMembers));
        registry.AddField(typeof(FragmentMatch).GetField(StringDecoder.Decode("", 58012), SqlHelpers.InstanceMembers));
        registry.AddField(typeof(FragmentMatch).GetField(StringDecoder.Decode("", 62453), SqlHelpers.InstanceMembers));
        registry.AddField(typeof(FragmentMatch).GetField(StringDecoder.Decode("", 62018), SqlHelpers.InstanceMembers));
        registry.AddField(typeof(FragmentMatch).GetField(StringDecoder.Decode("", 57743), SqlHelpers.InstanceMembers));
        registry.AddField(typeof(FragmentMatch).GetField(StringDecoder.Decode("", 59924), SqlHelpers.InstanceMembers));
        registry.AddField(typeof(FragmentMatch).GetField(StringDecoder.Decode("", 61822), SqlHelpers.InstanceMembers));
    }
    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
        WriteSelectHead(emitter, options);
        WriteFrom(emitter, options);
        WriteWhere(emitter, options);
        WriteGroupBy(emitter, options);
        WriteHaving(emitter, options);
        WriteOrderBy(emitter, options);
    }
    internal void WriteSelectHead(TextEmitter emitter, RunnerOptions options)
    {
        emitter.WriteText(StringDecoder.Decode("", 59159));
        emitter.PushValue(options.Priority);
        WriteSelectMode(emitter, options);
        if (options.Paused)
        {
            emitter.NewLine();
        }
        WriteSelectItems(emitter, options);
        emitter.Pop();
    }
    internal void WriteSelectItems(TextEmitter emitter, RunnerOptions options)
    {
        if (SelectItems == null)
        {
            return;
        }
        if (SelectItems.Count <= 0)
        {
            return;
        }
        if (!options.Paused)
        {
            emitter.HoldDefaultIndent();
        }
        NodeCollection2 separator = new NodeCollection2(Context);
        try
        {
            if (options.PrimaryStage.Highlighted)
            {
                separator.AddNewline();
            }
            separator.AddToken(StringDecoder.Decode("", 62727));
            if (options.PrimaryStage.Shadowed)
            {
                separator.AddNewline();
            }
            else
            {
                separator.AddTwoBreaks();
            }
            SelectItems.WriteWithSeparator(emitter, options, separator);
        }
        finally
        {
            separator.ReleaseItems();
        }
    }
    internal void WriteFrom(TextEmitter emitter, RunnerOptions options)
    {
        if (From == null)
        {
            return;
        }
        emitter.ConditionalNewLine(options.Enabled, 0);
        emitter.WriteText(StringDecoder.Decode("", 62453));
        emitter.PushValue(options.Priority);
        emitter.TryNewLine(options.Paused);
        From.Render(emitter, options);
        emitter.Pop();
    }
    internal void WriteWhere(TextEmitter emitter, RunnerOptions options)
    {
        if (Where == null)
        {
            return;
        }
        emitter.ConditionalNewLine(options.Enabled, 0);
        emitter.WriteText(StringDecoder.Decode("", 62018));
        emitter.PushValue(options.Priority);
        emitter.TryNewLine(options.Paused);
        Where.WriteWithOptions(emitter, options, options.GaugeSetting, 0);
        emitter.Pop();
    }
    internal void WriteGroupBy(TextEmitter emitter, RunnerOptions options)
    {
        if (GroupBy == null)
        {
            return;
        }
        emitter.ConditionalNewLine(options.Enabled, 1);
        GroupBy.EmitBlock(emitter, options);
        emitter.PushValue(options.Priority);
        emitter.TryNewLine(options.Paused);
        GroupBy.Render(emitter, options);
        emitter.Pop();
    }
    internal void WriteHaving(TextEmitter emitter, RunnerOptions options)
    {
        if (Having == null)
        {
            return;
        }
        emitter.ConditionalNewLine(options.Enabled, 1);
        emitter.WriteText(StringDecoder.Decode("", 59924));
        emitter.PushValue(options.Priority);
        emitter.TryNewLine(options.Paused);
        Having.WriteWithOptions(emitter, options, options.TertiaryGauge, 0);
        emitter.Pop();
    }
    internal void WriteOrderBy(TextEmitter emitter, RunnerOptions options)
    {
        if (OrderBy == null)
        {
            return;
        }
        emitter.ConditionalNewLine(options.Enabled, 1);
        OrderBy.WriteDistinct(emitter, options);
        emitter.PushValue(options.Priority);
        emitter.TryNewLine(options.Paused);
        OrderBy.WriteWithQuery(emitter, options, options.FinalStage);
        emitter.Pop();
    }
    internal void WriteSelectMode(TextEmitter emitter, RunnerOptions options)
    {
        if (SelectMode == null)
        {
            return;
        }
        emitter.HoldDefaultIndent();
        SelectMode.Render(emitter, options);
    }
}
