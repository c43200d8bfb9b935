internal class Action : ExtendableComponent
{
    /// <summary>
    /// Created in the constructor with a null first argument and the component's Context;
    /// ReleaseColumnScope disposes it but leaves the field pointing at the disposed list.
    /// </summary>
    public FieldDefinitionList ColumnScope;
    public CasedTextNode Name;
    public ExtenderList ColumnNamesList;
    internal BlockNode SubQuery;
    internal Action(DataSession session) : base(session)
    {
        ColumnScope = new FieldDefinitionList(null, Context);
    }
    internal void ReleaseColumnScope()
    {
        ColumnScope.Dispose();
        Detach();
    }
    /// <summary>
    /// Adds three instance fields of Action, each looked up by a decoded name, after the base class
    /// has registered its own.
    /// </summary>
    protected override void RegisterFields(FieldRegistry registry)
    {
        base.RegisterFields(registry);
        registry.AddField(typeof(Action).GetField(StringDecoder.Decode("", 60186), SqlHelpers.InstanceMembers));
        registry.AddField(typeof(Action).GetField(StringDecoder.Decode("", 58556), SqlHelpers.InstanceMembers));
        registry.AddField(typeof(Action).GetField(StringDecoder.Decode("", 63741), SqlHelpers.InstanceMembers));
    }
    /// <summary>
    /// Writes Name, then ColumnNamesList when present, then a decoded keyword and SubQuery; the
    /// list and SubQuery are each wrapped in the same pair of decoded tokens and written at a
    /// pushed options.Priority level.
    /// </summary>
    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
        RenderChainDefault(Name, emitter, options);
        if (ColumnNamesList != null)
        {
            emitter.WriteToken(StringDecoder.Decode("", 60317));
            emitter.PushValue(options.Priority);
            // A fresh separator made of a decoded token and two breaks, whose items are released
            // once the list is written.
            NodeCollection2 separator = new NodeCollection2(Context);
            separator.AddToken(StringDecoder.Decode("", 62727));
            separator.AddTwoBreaks();
            ColumnNamesList.WriteWithSeparator(emitter, options, separator);
            separator.ReleaseItems();
            emitter.Pop();
            emitter.WriteToken(StringDecoder.Decode("", 58385));
        }
        emitter.HoldDefaultIndent();
        emitter.WriteTextHeldDefault(StringDecoder.Decode("", 59930));
        emitter.WriteToken(StringDecoder.Decode("", 60317));
        emitter.PushValue(options.Priority);
        // SubQuery gets emitter.Suffix as its options instead of the options passed in.
        RenderChainDefault(SubQuery, emitter, emitter.Suffix);
        emitter.Pop();
        emitter.WriteToken(StringDecoder.Decode("", 58385));
    }
}
