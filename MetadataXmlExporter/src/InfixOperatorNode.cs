/// <summary>
/// Operator node rendered as the base output, then the operator, then the right operand
/// RExpression. IsConstant looks up the operator text in the list that the session's connection
/// collects. Change notifications go to the base first and then to the right operand.
/// </summary>
internal class InfixOperatorNode : OperatorNode
{
  internal SqlExpression RExpression;

  internal InfixOperatorNode(DataSession session) : base(session)
  {
  }

  internal InfixOperatorNode(DataSession session, SqlExpression left) : base(session, left)
  {
  }

  internal InfixOperatorNode(DataSession session, string operatorText) : base(session, operatorText)
  {
  }

  internal InfixOperatorNode(DataSession session, SqlExpression left, string operatorText) : base(session, left, operatorText)
  {
  }

  internal InfixOperatorNode(DataSession session, SqlExpression left, TextNode operatorNode) : base(session, left, operatorNode)
  {
  }

  internal InfixOperatorNode(DataSession session, SqlExpression left, TextNode operatorNode, SqlExpression right) : base(session, left, operatorNode)
  {
    this.RExpression = right;
  }

  protected override void RegisterFields(FieldRegistry registry)
  {
    base.RegisterFields(registry);
    registry.AddField(typeof (InfixOperatorNode).GetField(StringDecoder.Decode((string) null, 60808), SqlHelpers.InstanceMembers));
  }

  internal override void RenderCore(TextEmitter writer, RunnerOptions options)
  {
    // HoldDefaultIndent before the operator and HoldIndent(2) after it give each side of the
    // operator its own spacing.
    base.RenderCore(writer, options);
    writer.HoldDefaultIndent();
    RenderChainDefault(this.OperatorObj, writer, options);
    writer.HoldIndent(2);
    RenderChainDefault(this.RExpression, writer, options);
  }

  internal override bool IsConstant()
  {
    System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
    // The list is built fresh on every call. When the collected operators include this node's
    // operator text, the node counts as constant.
    Context.Connection.CollectOperators(list);
    return list.IndexOf(this.OperatorObj.Text) != -1;
  }

  internal override void OnOperandChanged(SqlExpression expression)
  {
    base.OnOperandChanged(expression);
    // A missing right operand is allowed; the notification then goes only through the base.
    if (this.RExpression == null)
      return;
    this.RExpression.OnOperandChanged(expression);
  }
}
