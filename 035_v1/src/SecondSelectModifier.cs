internal class SecondSelectModifier : SelectModifier
{
    internal SecondSelectModifier(DataSession e) : base(e)
    {
    }
    internal override void RenderCore(TextEmitter e, RunnerOptions i)
    {
        e.HoldDefaultIndent();
        e.WriteText(StringDecoder.Decode("", 58005));
    }
}
