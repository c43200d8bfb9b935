/// <summary>
/// Expression node that holds a NodeCollection2 of items, registers one field found by decoded
/// name, and renders by passing Items to RenderChainDefault.
/// </summary>
internal class ArrayNode : SqlExpression
{
  public NodeCollection2 Items;

  internal ArrayNode(DataSession session) : base(session)
  {
  }

  protected override void RegisterFields(FieldRegistry registry)
  {
    base.RegisterFields(registry);
    registry.AddField(typeof (ArrayNode).GetField(StringDecoder.Decode((string) null, 63434), SqlHelpers.InstanceMembers));
  }

  internal override void RenderCore(TextEmitter writer, RunnerOptions options)
  {
    RenderChainDefault(this.Items, writer, options);
  }
}
