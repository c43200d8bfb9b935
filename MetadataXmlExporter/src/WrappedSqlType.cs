/// <summary>
/// SQL type holding another SQLType in a field registered by decoded name; it adds no rendering of
/// its own.
/// </summary>
internal class WrappedSqlType : CyviNix.SyveVio.v1.SQLType
{
    internal CyviNix.SyveVio.v1.SQLType SQLType;
    internal WrappedSqlType(DataSession session) : base(session)
    {
    }
    protected override void RegisterFields(FieldRegistry registry)
    {
        base.RegisterFields(registry);
        registry.AddField(typeof(WrappedSqlType).GetField(StringDecoder.Decode("", 59197), SqlHelpers.InstanceMembers));
    }
}
