internal class Action : ExtendableComponent
{
    public FieldDefinitionList ColumnScope;
    public CasedTextNode Name;
    public ExtenderList ColumnNamesList;
    internal BlockNode SubQuery;
    internal Action(DataSession e) : base(e)
    {
        ColumnScope = new FieldDefinitionList(null, Context);
    }
    internal void ReleaseColumnScope()
    {
        ColumnScope.Dispose();
        Detach();
    }
    protected override void RegisterFields(FieldRegistry e)
    {
        base.RegisterFields(e);
        e.AddField(typeof(Action).GetField(StringDecoder.Decode("", 60186), SqlHelpers.InstanceMembers));
        e.AddField(typeof(Action).GetField(StringDecoder.Decode("", 58556), SqlHelpers.InstanceMembers));
        e.AddField(typeof(Action).GetField(StringDecoder.Decode("", 63741), SqlHelpers.InstanceMembers));
    }
    internal override void RenderCore(TextEmitter e, RunnerOptions i)
    {
        RenderChainDefault(Name, e, i);
        if (ColumnNamesList != null)
        {
            e.WriteToken(StringDecoder.Decode("", 60317));
            e.PushValue(i.Priority);
            NodeCollection2 x = new NodeCollection2(Context);
            x.AddToken(StringDecoder.Decode("", 62727));
            x.AddTwoBreaks();
            ColumnNamesList.WriteWithSeparator(e, i, x);
            x.ReleaseItems();
            e.Pop();
            e.WriteToken(StringDecoder.Decode("", 58385));
        }
        e.HoldDefaultIndent();
        e.WriteTextHeldDefault(StringDecoder.Decode("", 59930));
        e.WriteToken(StringDecoder.Decode("", 60317));
        e.PushValue(i.Priority);
        RenderChainDefault(SubQuery, e, e.Suffix);
        e.Pop();
        e.WriteToken(StringDecoder.Decode("", 58385));
    }
}
