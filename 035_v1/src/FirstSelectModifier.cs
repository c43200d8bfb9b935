internal class FirstSelectModifier : SelectModifier
{
    internal FirstSelectModifier(DataSession e) : base(e)
    {
    }
    internal override void RenderCore(TextEmitter e, RunnerOptions i)
    {
        e.HoldDefaultIndent();
        e.WriteText(StringDecoder.Decode("", 60247));
    }
}
