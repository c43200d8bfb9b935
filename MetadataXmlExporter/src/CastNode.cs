/// <summary>
/// Unary operand node that carries a target SQLType in CastToType. The operand goes to the base
/// constructor, and RegisterFields adds one field found by decoded name.
/// </summary>
internal class CastNode : UnaryOperandNode
{
  internal CyviNix.SyveVio.v1.SQLType CastToType;

  internal CastNode(DataSession session) : base(session)
  {
  }

  internal CastNode(DataSession session, SqlExpression operand) : base(session, operand)
  {
  }

  protected override void RegisterFields(FieldRegistry registry)
  {
    base.RegisterFields(registry);
    registry.AddField(typeof (CastNode).GetField(StringDecoder.Decode((string) null, 60553), SqlHelpers.InstanceMembers));
  }
}
