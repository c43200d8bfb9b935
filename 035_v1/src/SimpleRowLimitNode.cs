internal class SimpleRowLimitNode : RowLimitNode
{
    internal SimpleRowLimitNode(DataSession e) : base(e)
    {
    }
    internal override void RenderCore(TextEmitter e, RunnerOptions i)
    {
        e.WriteText(StringDecoder.Decode("", 62353));
        e.HoldDefaultIndent();
        RenderChainDefault(Count, e, i);
        e.HoldDefaultIndent();
        e.WriteText(StringDecoder.Decode("", 61252));
        if (WithTies != null)
        {
            e.HoldDefaultIndent();
            WithTies.Render(e, i);
        }
    }
}
