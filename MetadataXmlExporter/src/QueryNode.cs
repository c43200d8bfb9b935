/// <summary>
/// Expression node that holds a BlockNode SubQuery and registers one field by decoded name.
/// IsConstant always returns true.
/// </summary>
internal class QueryNode : SqlExpression
{
  internal BlockNode SubQuery;

  internal QueryNode(DataSession session) : base(session)
  {
  }

  protected override void RegisterFields(FieldRegistry registry)
  {
    base.RegisterFields(registry);
    registry.AddField(typeof (QueryNode).GetField(StringDecoder.Decode((string) null, 63741), SqlHelpers.InstanceMembers));
  }

  internal override bool IsConstant()
  {
    return true;
  }
}
