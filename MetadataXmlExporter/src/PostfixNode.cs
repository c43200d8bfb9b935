/// <summary>
/// Unary operand node that renders the base output, then a HoldDefaultIndent and a fixed decoded
/// text after it.
/// </summary>
internal class PostfixNode : UnaryOperandNode
{
  internal PostfixNode(DataSession session) : base(session)
  {
  }

  internal PostfixNode(DataSession session, SqlExpression operand) : base(session, operand)
  {
  }

  internal override void RenderCore(TextEmitter writer, RunnerOptions options)
  {
    base.RenderCore(writer, options);
    writer.HoldDefaultIndent();
    writer.WriteText(StringDecoder.Decode((string) null, 57837));
  }
}
