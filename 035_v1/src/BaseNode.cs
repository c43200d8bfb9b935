internal class BaseNode : ExtendableComponent
{
    internal WithTiesNode WithTies;
    internal BaseNode(DataSession e) : base(e)
    {
    }
    protected override void RegisterFields(FieldRegistry e)
    {
        base.RegisterFields(e);
        e.AddField(GetType().GetField(StringDecoder.Decode("", 62626), SqlHelpers.InstanceMembers));
    }
}
