/// <summary>
/// Select modifier that, when used as FragmentMatch's SelectMode, writes its own fixed decoded
/// keyword after a default indent hold.
/// </summary>
internal class FourthSelectModifier : SelectModifier
{
    internal FourthSelectModifier(DataSession session) : base(session)
    {
    }
    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
        emitter.HoldDefaultIndent();
        emitter.WriteText(StringDecoder.Decode("", 59537));
    }
}
