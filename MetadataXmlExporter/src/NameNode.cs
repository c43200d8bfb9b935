/// <summary>
/// Expression node that wraps one CasedTextNode name. It registers one field by decoded name and
/// renders the name through RenderChainDefault.
/// </summary>
internal class NameNode : SqlExpression
{
  public CasedTextNode Name;

  internal NameNode(DataSession session) : base(session)
  {
  }

  protected override void RegisterFields(FieldRegistry registry)
  {
    base.RegisterFields(registry);
    registry.AddField(typeof (NameNode).GetField(StringDecoder.Decode((string) null, 60186), SqlHelpers.InstanceMembers));
  }

  internal override void RenderCore(TextEmitter writer, RunnerOptions options)
  {
    RenderChainDefault(this.Name, writer, options);
  }
}
