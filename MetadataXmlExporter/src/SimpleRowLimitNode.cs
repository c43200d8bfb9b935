/// <summary>
/// Row limit variant that writes the decoded keyword and Count, then a fixed decoded keyword in
/// place of the Starting part, which it never renders, and the WithTies part if present.
/// </summary>
internal class SimpleRowLimitNode : RowLimitNode
{
    internal SimpleRowLimitNode(DataSession session) : base(session)
    {
    }
    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
        emitter.WriteText(StringDecoder.Decode("", 62353));
        emitter.HoldDefaultIndent();
        RenderChainDefault(Count, emitter, options);
        emitter.HoldDefaultIndent();
        emitter.WriteText(StringDecoder.Decode("", 61252));
        if (WithTies != null)
        {
            emitter.HoldDefaultIndent();
            WithTies.Render(emitter, options);
        }
    }
}
