internal class WithTiesNode : ExtendableComponent
{
    internal WithTiesNode(DataSession e) : base(e)
    {
    }
    internal override void RenderCore(TextEmitter e, RunnerOptions i)
    {
        e.WriteText(StringDecoder.Decode("", 60024));
        e.HoldDefaultIndent();
        e.WriteText(StringDecoder.Decode("", 60750));
    }
}
