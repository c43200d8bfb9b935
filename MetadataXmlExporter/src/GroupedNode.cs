/// <summary>
/// Unary operand node whose IsConstant always returns true; everything else comes from
/// UnaryOperandNode.
/// </summary>
internal class GroupedNode : UnaryOperandNode
{
  internal GroupedNode(DataSession session) : base(session)
  {
  }

  internal GroupedNode(DataSession session, SqlExpression operand) : base(session, operand)
  {
  }

  internal override bool IsConstant()
  {
    return true;
  }
}
