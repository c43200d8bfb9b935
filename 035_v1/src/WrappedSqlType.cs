internal class WrappedSqlType : CyviNix.SyveVio.v1.SQLType
{
    internal CyviNix.SyveVio.v1.SQLType SQLType;
    internal WrappedSqlType(DataSession e) : base(e)
    {
    }
    protected override void RegisterFields(FieldRegistry e)
    {
        base.RegisterFields(e);
        e.AddField(typeof(WrappedSqlType).GetField(StringDecoder.Decode("", 59197), SqlHelpers.InstanceMembers));
    }
}
