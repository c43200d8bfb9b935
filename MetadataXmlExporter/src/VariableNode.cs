/// <summary>
/// Expression node for a variable. It registers one field by decoded name and renders a decoded
/// token followed by the Variable name through RenderChainDefault.
/// </summary>
internal class VariableNode : SqlExpression
{
  public CasedTextNode Variable;

  internal VariableNode(DataSession session) : base(session)
  {
  }

  protected override void RegisterFields(FieldRegistry registry)
  {
    base.RegisterFields(registry);
    registry.AddField(typeof (VariableNode).GetField(StringDecoder.Decode((string) null, 57779), SqlHelpers.InstanceMembers));
  }

  internal override void RenderCore(TextEmitter writer, RunnerOptions options)
  {
    writer.WriteToken(StringDecoder.Decode((string) null, 59283));
    RenderChainDefault(this.Variable, writer, options);
  }
}
