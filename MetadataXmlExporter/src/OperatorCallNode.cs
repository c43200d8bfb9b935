/// <summary>
/// Operator node that, when an operator TextNode is present, writes a HoldDefaultIndent and the
/// operator before the base render. Without one, only the base render runs.
/// </summary>
internal class OperatorCallNode : OperatorNode
{
  internal OperatorCallNode(DataSession session) : base(session)
  {
  }

  internal OperatorCallNode(DataSession session, string operatorText) : base(session, operatorText)
  {
  }

  internal OperatorCallNode(DataSession session, SqlExpression operand, TextNode operatorNode) : base(session, operand, operatorNode)
  {
  }

  internal override void RenderCore(TextEmitter writer, RunnerOptions options)
  {
    if (this.OperatorObj != null)
    {
      writer.HoldDefaultIndent();
      this.OperatorObj.Render(writer, options);
    }
    base.RenderCore(writer, options);
  }
}
