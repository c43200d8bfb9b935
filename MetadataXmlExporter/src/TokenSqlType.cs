/// <summary>
/// SQL type whose text is its token collection rendered as is; when Tokens is null nothing is
/// written. Tokens is registered as a field by its decoded name.
/// </summary>
internal class TokenSqlType : CyviNix.SyveVio.v1.SQLType
{
    public NodeCollection2 Tokens;
    internal TokenSqlType(DataSession session) : base(session)
    {
    }
    protected override void RegisterFields(FieldRegistry registry)
    {
        base.RegisterFields(registry);
        registry.AddField(typeof(TokenSqlType).GetField(StringDecoder.Decode("", 59461), SqlHelpers.InstanceMembers));
    }
    internal override void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
        if (Tokens != null)
        {
            Tokens.Render(emitter, options);
        }
    }
}
