internal class FourthSelectModifier : SelectModifier
{
    internal FourthSelectModifier(DataSession e) : base(e)
    {
    }
    internal override void RenderCore(TextEmitter e, RunnerOptions i)
    {
        e.HoldDefaultIndent();
        e.WriteText(StringDecoder.Decode("", 59537));
    }
}
