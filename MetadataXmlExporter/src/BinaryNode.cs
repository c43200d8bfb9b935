/// <summary>
/// Adds a right-hand operand, RExpression, to the single left operand inherited from
/// UnaryOperandNode. The three-argument constructor sets both operands, and RegisterFields adds one
/// more field found by decoded name.
/// </summary>
internal class BinaryNode : UnaryOperandNode
{
  internal SqlExpression RExpression;

  internal BinaryNode(DataSession session) : base(session)
  {
  }

  internal BinaryNode(DataSession session, SqlExpression left) : base(session, left)
  {
  }

  internal BinaryNode(DataSession session, SqlExpression left, SqlExpression right) : base(session, left)
  {
    this.RExpression = right;
  }

  protected override void RegisterFields(FieldRegistry registry)
  {
    base.RegisterFields(registry);
    registry.AddField(typeof (BinaryNode).GetField(StringDecoder.Decode((string) null, 60808), SqlHelpers.InstanceMembers));
  }
}
