/// <summary>
/// Renders a list of expressions after a decoded lead-in keyword, with the optional Recursive label
/// following it after a default indent. The items are written at a pushed options.Priority level,
/// after an optional line break when options.Paused, separated by a decoded token and a new line.
/// The separator and the pushed value are each released in a finally block, so an exception while
/// writing still clears the separator and pops the emitter.
/// </summary>
internal class ExpressionList4 : NodeCollection2
{
    public LabelNode Recursive;
    internal ExpressionList4(DataSession session) : base(session)
    {
    }
    protected override void RegisterFields(FieldRegistry registry)
    {
        base.RegisterFields(registry);
        registry.AddField(typeof(ExpressionList4).GetField(StringDecoder.Decode("", 57807), SqlHelpers.InstanceMembers));
    }
    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
        emitter.WriteText(StringDecoder.Decode("", 60024));
        if (Recursive != null)
        {
            emitter.HoldDefaultIndent();
            Recursive.Render(emitter, options);
        }
        emitter.PushValue(options.Priority);
        try
        {
            emitter.TryNewLine(options.Paused);
            NodeCollection2 separator = new NodeCollection2(Context);
            try
            {
                separator.AddToken(StringDecoder.Decode("", 62727));
                separator.AddNewline();
                WriteWithSeparator(emitter, options, separator);
            }
            finally
            {
                separator.ReleaseItems();
            }
        }
        finally
        {
            emitter.Pop();
        }
    }
}
