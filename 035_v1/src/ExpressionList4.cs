internal class ExpressionList4 : NodeCollection2
{
    public LabelNode Recursive;
    internal ExpressionList4(DataSession e) : base(e)
    {
    }
    protected override void RegisterFields(FieldRegistry e)
    {
        base.RegisterFields(e);
        e.AddField(typeof(ExpressionList4).GetField(StringDecoder.Decode("", 57807), SqlHelpers.InstanceMembers));
    }
    internal override void RenderCore(TextEmitter e, RunnerOptions i)
    {
        e.WriteText(StringDecoder.Decode("", 60024));
        if (Recursive != null)
        {
            e.HoldDefaultIndent();
            Recursive.Render(e, i);
        }
        e.PushValue(i.Priority);
        try
        {
            e.TryNewLine(i.Paused);
            NodeCollection2 x = new NodeCollection2(Context);
            try
            {
                x.AddToken(StringDecoder.Decode("", 62727));
                x.AddNewline();
                WriteWithSeparator(e, i, x);
            }
            finally
            {
                x.ReleaseItems();
            }
        }
        finally
        {
            e.Pop();
        }
    }
}
