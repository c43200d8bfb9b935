internal class ThirdSelectModifier : SelectModifier
{
    internal ThirdSelectModifier(DataSession e) : base(e)
    {
    }
    internal override void RenderCore(TextEmitter e, RunnerOptions i)
    {
        e.HoldDefaultIndent();
        e.WriteText(StringDecoder.Decode("", 60562));
    }
}
