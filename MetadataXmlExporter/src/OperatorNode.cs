/// <summary>
/// Unary operand node that adds an operator, held as a TextNode in OperatorObj. Each constructor
/// either takes a ready TextNode, builds a new TextNode from a string in the same session, or
/// leaves the operator null. RegisterFields adds one field by decoded name.
/// </summary>
internal class OperatorNode : UnaryOperandNode
{
  internal TextNode OperatorObj;

  internal OperatorNode(DataSession session) : base(session)
  {
  }

  internal OperatorNode(DataSession session, SqlExpression operand) : base(session)
  {
    this.LExpression = operand;
  }

  internal OperatorNode(DataSession session, string operatorText) : base(session)
  {
    // Every string-based constructor creates its own TextNode, so nodes built from text never
    // share an operator object.
    this.OperatorObj = new TextNode(session);
    this.OperatorObj.Text = operatorText;
  }

  internal OperatorNode(DataSession session, SqlExpression operand, string operatorText) : base(session)
  {
    this.LExpression = operand;
    this.OperatorObj = new TextNode(session);
    this.OperatorObj.Text = operatorText;
  }

  internal OperatorNode(DataSession session, SqlExpression operand, TextNode operatorNode) : base(session)
  {
    this.LExpression = operand;
    this.OperatorObj = operatorNode;
  }

  protected override void RegisterFields(FieldRegistry registry)
  {
    base.RegisterFields(registry);
    registry.AddField(typeof (OperatorNode).GetField(StringDecoder.Decode((string) null, 58727), SqlHelpers.InstanceMembers));
  }
}
