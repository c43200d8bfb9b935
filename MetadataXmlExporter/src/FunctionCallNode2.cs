/// <summary>
/// Composite whose children are joined by one decoded separator text. RenderCore writes them
/// inline. WriteWithOptions lays them out according to the layout mode and the nesting depth, and
/// sends each operand through WriteOperand, which may enclose it between two decoded tokens
/// depending on the writer's settings.
/// </summary>
internal class FunctionCallNode2 : CompositeNode
{
  internal FunctionCallNode2(DataSession session) : base(session)
  {
  }

  internal override void RenderCore(TextEmitter writer, RunnerOptions options)
  {
    // The first child has no separator before it. Each later child is preceded by the separator,
    // with HoldIndent(0) on each side of it.
    if (this.Count > 0)
      this[0].Render(writer, options);
    for (int index = 1; index < this.Count; ++index)
    {
      writer.HoldIndent(0);
      writer.WriteText(StringDecoder.Decode((string) null, 59385));
      writer.HoldIndent(0);
      this[index].Render(writer, options);
    }
  }

  internal override void WriteWithOptions(TextEmitter writer, RunnerOptions options, LayoutOptions layout, int depth)
  {
    if (this.Count == 0)
      return;
    // A single child is handed on directly at depth + 1, with no separator and no enclosing
    // tokens.
    if (this.Count == 1)
    {
      this[0].WriteWithOptions(writer, options, layout, depth + 1);
      return;
    }
    this.WriteOperand(this[0], writer, options, layout, depth + 1);
    for (int index = 1; index < this.Count; ++index)
    {
      writer.HoldIndent(1);
      writer.WriteText(StringDecoder.Decode((string) null, 59385));
      // Expanded mode puts a line break after the separator at any depth. Wrapped and Indented
      // modes do so only at the top level, depth 0. Every other case uses HoldIndent(1).
      if (layout.Mode == Channel.Expanded || (layout.Mode == Channel.Wrapped || layout.Mode == Channel.Indented) && depth == 0)
        writer.NewLine();
      else
        writer.HoldIndent(1);
      this.WriteOperand(this[index], writer, options, layout, depth + 1);
    }
  }

  private void WriteOperand(SqlExpression operand, TextEmitter writer, RunnerOptions options, LayoutOptions layout, int depth)
  {
    bool wrap;
    // With AutoIndent set, composite operands are enclosed unless they are a NegatedExpression.
    // Without it, enclosing happens only when Trimmed is set and the operand is neither composite
    // nor a NegatedExpression. With both flags off, nothing is enclosed.
    if (writer.AutoIndent && operand is CompositeNode)
      wrap = !(operand is NegatedExpression);
    else
      wrap = writer.Trimmed && !(operand is CompositeNode) && !(operand is NegatedExpression);
    if (wrap)
      writer.WriteToken(StringDecoder.Decode((string) null, 60317));
    operand.WriteWithOptions(writer, options, layout, depth);
    if (wrap)
      writer.WriteToken(StringDecoder.Decode((string) null, 58385));
  }
}
