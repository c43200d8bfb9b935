/// <summary>
/// Base for nodes with an optional WithTies part, which it registers as a field looked up on the
/// runtime type.
/// </summary>
internal class BaseNode : ExtendableComponent
{
    internal WithTiesNode WithTies;
    internal BaseNode(DataSession session) : base(session)
    {
    }
    protected override void RegisterFields(FieldRegistry registry)
    {
        base.RegisterFields(registry);
        registry.AddField(GetType().GetField(StringDecoder.Decode("", 62626), SqlHelpers.InstanceMembers));
    }
}
