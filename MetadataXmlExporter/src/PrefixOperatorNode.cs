/// <summary>
/// Operator node that renders the base output first and OperatorObj after it. The operator is
/// skipped when it is null.
/// </summary>
internal class PrefixOperatorNode : OperatorNode
{
  internal PrefixOperatorNode(DataSession session) : base(session)
  {
  }

  internal PrefixOperatorNode(DataSession session, SqlExpression operand) : base(session, operand)
  {
  }

  internal override void RenderCore(TextEmitter writer, RunnerOptions options)
  {
    base.RenderCore(writer, options);
    if (this.OperatorObj == null)
      return;
    this.OperatorObj.Render(writer, options);
  }
}
