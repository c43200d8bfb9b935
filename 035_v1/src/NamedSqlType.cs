internal class NamedSqlType : CyviNix.SyveVio.v1.SQLType
{
    internal ClauseList2 TypeName;
    internal NamedSqlType(DataSession e) : base(e)
    {
    }
    protected override void RegisterFields(FieldRegistry e)
    {
        base.RegisterFields(e);
        e.AddField(typeof(NamedSqlType).GetField(StringDecoder.Decode("", 57445), SqlHelpers.InstanceMembers));
    }
    internal override void RenderCore(TextEmitter e, RunnerOptions i)
    {
        RenderChainDefault(TypeName, e, i);
    }
}
