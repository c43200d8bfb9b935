/// <summary>
/// Select modifier that writes a single fixed decoded keyword after a default indent hold when
/// FragmentMatch renders its SelectMode.
/// </summary>
internal class SecondSelectModifier : SelectModifier
{
    internal SecondSelectModifier(DataSession session) : base(session)
    {
    }
    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
        emitter.HoldDefaultIndent();
        emitter.WriteText(StringDecoder.Decode("", 58005));
    }
}
