internal class FragmentMatch : SqlFragment
{
    public FieldDefinitionList Scope;
    internal SelectModifier SelectMode;
    internal NodeList2 SelectItems;
    internal ExtendedNode From;
    internal SqlExpression Where;
    internal SelectAllList GroupBy;
    internal SqlExpression Having;
    internal ClauseList OrderBy;
    internal FragmentMatch(DataSession e) : base(e)
    {
        Scope = new FieldDefinitionList(null, e);
    }
    internal void ReleaseScope()
    {
        Scope.Dispose();
        Detach();
    }
    protected override void RegisterFields(FieldRegistry e)
    {
        base.RegisterFields(e);
        e.AddField(typeof(FragmentMatch).GetField(StringDecoder.Decode("", 60956), SqlHelpers.InstanceMembers));
        e.AddField(typeof(FragmentMatch).GetField(StringDecoder.Decode("", 58012), SqlHelpers.InstanceMembers));
        e.AddField(typeof(FragmentMatch).GetField(StringDecoder.Decode("", 62453), SqlHelpers.InstanceMembers));
        e.AddField(typeof(FragmentMatch).GetField(StringDecoder.Decode("", 62018), SqlHelpers.InstanceMembers));
        e.AddField(typeof(FragmentMatch).GetField(StringDecoder.Decode("", 57743), SqlHelpers.InstanceMembers));
        e.AddField(typeof(FragmentMatch).GetField(StringDecoder.Decode("", 59924), SqlHelpers.InstanceMembers));
        e.AddField(typeof(FragmentMatch).GetField(StringDecoder.Decode("", 61822), SqlHelpers.InstanceMembers));
    }
    internal override void RenderCore(TextEmitter e, RunnerOptions i)
    {
        WriteSelectHead(e, i);
        WriteFrom(e, i);
        WriteWhere(e, i);
        WriteGroupBy(e, i);
        WriteHaving(e, i);
        WriteOrderBy(e, i);
    }
    internal void WriteSelectHead(TextEmitter e, RunnerOptions i)
    {
        e.WriteText(StringDecoder.Decode("", 59159));
        e.PushValue(i.Priority);
        WriteSelectMode(e, i);
        if (i.Paused)
        {
            e.NewLine();
        }
        WriteSelectItems(e, i);
        e.Pop();
    }
    internal void WriteSelectItems(TextEmitter e, RunnerOptions i)
    {
        if (SelectItems == null)
        {
            return;
        }
        if (SelectItems.Count <= 0)
        {
            return;
        }
        if (!i.Paused)
        {
            e.HoldDefaultIndent();
        }
        NodeCollection2 x = new NodeCollection2(Context);
        try
        {
            if (i.PrimaryStage.Highlighted)
            {
                x.AddNewline();
            }
            x.AddToken(StringDecoder.Decode("", 62727));
            if (i.PrimaryStage.Shadowed)
            {
                x.AddNewline();
            }
            else
            {
                x.AddTwoBreaks();
            }
            SelectItems.WriteWithSeparator(e, i, x);
        }
        finally
        {
            x.ReleaseItems();
        }
    }
    internal void WriteFrom(TextEmitter e, RunnerOptions i)
    {
        if (From == null)
        {
            return;
        }
        e.ConditionalNewLine(i.Enabled, 0);
        e.WriteText(StringDecoder.Decode("", 62453));
        e.PushValue(i.Priority);
        e.TryNewLine(i.Paused);
        From.Render(e, i);
        e.Pop();
    }
    internal void WriteWhere(TextEmitter e, RunnerOptions i)
    {
        if (Where == null)
        {
            return;
        }
        e.ConditionalNewLine(i.Enabled, 0);
        e.WriteText(StringDecoder.Decode("", 62018));
        e.PushValue(i.Priority);
        e.TryNewLine(i.Paused);
        Where.WriteWithOptions(e, i, i.GaugeSetting, 0);
        e.Pop();
    }
    internal void WriteGroupBy(TextEmitter e, RunnerOptions i)
    {
        if (GroupBy == null)
        {
            return;
        }
        e.ConditionalNewLine(i.Enabled, 1);
        GroupBy.EmitBlock(e, i);
        e.PushValue(i.Priority);
        e.TryNewLine(i.Paused);
        GroupBy.Render(e, i);
        e.Pop();
    }
    internal void WriteHaving(TextEmitter e, RunnerOptions i)
    {
        if (Having == null)
        {
            return;
        }
        e.ConditionalNewLine(i.Enabled, 1);
        e.WriteText(StringDecoder.Decode("", 59924));
        e.PushValue(i.Priority);
        e.TryNewLine(i.Paused);
        Having.WriteWithOptions(e, i, i.TertiaryGauge, 0);
        e.Pop();
    }
    internal void WriteOrderBy(TextEmitter e, RunnerOptions i)
    {
        if (OrderBy == null)
        {
            return;
        }
        e.ConditionalNewLine(i.Enabled, 1);
        OrderBy.WriteDistinct(e, i);
        e.PushValue(i.Priority);
        e.TryNewLine(i.Paused);
        OrderBy.WriteWithQuery(e, i, i.FinalStage);
        e.Pop();
    }
    internal void WriteSelectMode(TextEmitter e, RunnerOptions i)
    {
        if (SelectMode == null)
        {
            return;
        }
        e.HoldDefaultIndent();
        SelectMode.Render(e, i);
    }
}
