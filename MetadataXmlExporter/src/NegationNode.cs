/// <summary>
/// Operand node that writes a decoded text and then its operand through the base render. Removal,
/// change notifications and alias wrapping go straight to the left operand and do nothing when it
/// is null. IsConstant always returns true.
/// </summary>
internal class NegationNode : OperandExpressionNode
{
  internal NegationNode(DataSession session) : base(session)
  {
  }

  internal NegationNode(DataSession session, SqlExpression operand) : base(session, operand)
  {
  }

  internal override void RenderCore(TextEmitter writer, RunnerOptions options)
  {
    writer.WriteText(StringDecoder.Decode((string) null, 58743));
    writer.HoldIndent(4);
    base.RenderCore(writer, options);
  }

  internal override void RemoveOperand(SqlExpression expression)
  {
    if (this.LExpression == null)
      return;
    this.LExpression.RemoveOperand(expression);
  }

  internal override void OnOperandChanged(SqlExpression expression)
  {
    if (this.LExpression == null)
      return;
    this.LExpression.OnOperandChanged(expression);
  }

  internal override bool IsConstant()
  {
    return true;
  }

  internal override SqlExpression WrapWithAlias(out SqlExpression alias)
  {
    // The operand is replaced by its wrapped form, so the negation stays the outer node.
    if (this.LExpression == null)
      alias = null;
    else
      this.LExpression = this.LExpression.WrapWithAlias(out alias);
    return this;
  }
}
