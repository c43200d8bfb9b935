internal class TokenSqlType : CyviNix.SyveVio.v1.SQLType
{
    public NodeCollection2 Tokens;
    internal TokenSqlType(DataSession e) : base(e)
    {
    }
    protected override void RegisterFields(FieldRegistry e)
    {
        base.RegisterFields(e);
        e.AddField(typeof(TokenSqlType).GetField(StringDecoder.Decode("", 59461), SqlHelpers.InstanceMembers));
    }
    internal override void RenderCore(TextEmitter e, RunnerOptions i)
    {
        if (Tokens != null)
        {
            Tokens.Render(e, i);
        }
    }
}
