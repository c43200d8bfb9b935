/// <summary>
/// Operand node that manages a single left operand, LExpression.
/// </summary>
internal class UnaryOperandNode : OperandExpressionNode
{
  internal UnaryOperandNode(DataSession session) : base(session)
  {
  }

  internal UnaryOperandNode(DataSession session, SqlExpression operand) : base(session, operand)
  {
  }

  internal override void RemoveOperand(SqlExpression expression)
  {
    if (!SqlHelpers.SameColumn(this.LExpression, expression))
      return;
    // The operand is disposed and cleared only when it is the same column as the removed
    // expression.
    SqlHelpers.DisposeAndClear<SqlExpression>(ref this.LExpression);
  }

  internal override void OnOperandChanged(SqlExpression expression)
  {
    if (this.LExpression != null)
      return;
    // An existing operand is kept. Only an empty slot is filled, with a duplicate made in this
    // node's Context.
    this.LExpression = expression.Duplicate(Context);
  }

  internal override SqlExpression WrapWithAlias(out SqlExpression alias)
  {
    // The operand is returned as the alias, and the node itself is returned unwrapped.
    alias = this.LExpression;
    return this;
  }
}
