/// <summary>
/// Expression node that holds a BlockNode SubQuery and registers one field by decoded name. It
/// renders SubQuery between two decoded tokens, using the writer's Body options rather than the
/// options passed in.
/// </summary>
internal class SubQueryNode2 : SqlExpression
{
  internal BlockNode SubQuery;

  internal SubQueryNode2(DataSession session) : base(session)
  {
  }

  protected override void RegisterFields(FieldRegistry registry)
  {
    base.RegisterFields(registry);
    registry.AddField(typeof (SubQueryNode2).GetField(StringDecoder.Decode((string) null, 63741), SqlHelpers.InstanceMembers));
  }

  internal override void RenderCore(TextEmitter writer, RunnerOptions options)
  {
    writer.WriteToken(StringDecoder.Decode((string) null, 60317));
    RenderChainDefault(this.SubQuery, writer, writer.Body);
    writer.WriteToken(StringDecoder.Decode((string) null, 58385));
  }
}
