/// <summary>
/// SQL type rendered from its TypeName clause list through RenderChainDefault; TypeName is the only
/// field it adds to the registry beyond the base ones.
/// </summary>
internal class NamedSqlType : CyviNix.SyveVio.v1.SQLType
{
    internal ClauseList2 TypeName;
    internal NamedSqlType(DataSession session) : base(session)
    {
    }
    protected override void RegisterFields(FieldRegistry registry)
    {
        base.RegisterFields(registry);
        registry.AddField(typeof(NamedSqlType).GetField(StringDecoder.Decode("", 57445), SqlHelpers.InstanceMembers));
    }
    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
        RenderChainDefault(TypeName, emitter, options);
    }
}
