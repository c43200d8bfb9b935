/// <summary>
/// Select modifier that, when set as FragmentMatch's SelectMode, writes one fixed decoded keyword
/// after a default indent hold.
/// </summary>
internal class FirstSelectModifier : SelectModifier
{
    internal FirstSelectModifier(DataSession session) : base(session)
    {
    }
    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
        emitter.HoldDefaultIndent();
        emitter.WriteText(StringDecoder.Decode("", 60247));
    }
}
