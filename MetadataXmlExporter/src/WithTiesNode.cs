/// <summary>
/// Renders two fixed decoded keywords separated by a default indent hold, the first being the same
/// keyword ExpressionList4 writes as its lead-in.
/// </summary>
internal class WithTiesNode : ExtendableComponent
{
    internal WithTiesNode(DataSession session) : base(session)
    {
    }
    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
        emitter.WriteText(StringDecoder.Decode("", 60024));
        emitter.HoldDefaultIndent();
        emitter.WriteText(StringDecoder.Decode("", 60750));
    }
}
