/// <summary>
/// List-based expression that passes operand removal and operand-change notifications on to each
/// child. It can take over another composite's children, wrapping each in a NegationNode when
/// asked.
/// </summary>
internal class CompositeNode : ExpressionList2
{
  internal CompositeNode(DataSession session) : base(session)
  {
  }

  internal override void RemoveOperand(SqlExpression expression)
  {
    for (int index = 0; index < this.Count; ++index)
      this[index].RemoveOperand(expression);
  }

  internal override void OnOperandChanged(SqlExpression expression)
  {
    for (int index = 0; index < this.Count; ++index)
      this[index].OnOperandChanged(expression);
  }

  internal void MergeFrom(CompositeNode source, bool negate)
  {
    if (this.Extender != null && source.Extender != null)
      this.Extender.CopyFrom(source.Extender);
    // Items are moved one at a time from the front, so order is kept and the source ends empty.
    // For example, source [a, b] with negate set appends Negation(a) and then Negation(b).
    while (source.Count > 0)
    {
      if (negate)
        this.AddExpression(new NegationNode(Context, source.TakeExpressionAt(0)));
      else
        this.AddExpression(source.TakeExpressionAt(0));
    }
  }

  internal override bool IsConstant()
  {
    return true;
  }

  internal override SqlExpression WrapWithAlias(out SqlExpression alias)
  {
    if (this.Count <= 0)
    {
      alias = null;
      return this;
    }
    // Only the first child is wrapped: it is taken out, its wrapped form goes back in at index 0,
    // and its alias is returned. An empty list returns itself with a null alias.
    SqlExpression first = this.TakeExpressionAt(0);
    first = first.WrapWithAlias(out alias);
    this.InsertNode(0, first);
    return this;
  }
}
