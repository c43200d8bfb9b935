/// <summary>
/// Grouped node with two pairs of operand expressions, a left pair and a right pair. RegisterFields
/// adds four fields looked up by decoded name. RenderCore writes each pair the same way: an opening
/// decoded token, the begin expression, a separator token, the end expression and a closing token.
/// A decoded joining text sits between the two pairs.
/// </summary>
internal class BetweenNode : GroupedNode
{
  internal SqlExpression LeftBegin;
  internal SqlExpression LeftEnd;
  internal SqlExpression RightBegin;
  internal SqlExpression RightEnd;

  internal BetweenNode(DataSession session) : base(session)
  {
  }

  protected override void RegisterFields(FieldRegistry registry)
  {
    base.RegisterFields(registry);
    registry.AddField(typeof (BetweenNode).GetField(StringDecoder.Decode((string) null, 60873), SqlHelpers.InstanceMembers));
    registry.AddField(typeof (BetweenNode).GetField(StringDecoder.Decode((string) null, 57396), SqlHelpers.InstanceMembers));
    registry.AddField(typeof (BetweenNode).GetField(StringDecoder.Decode((string) null, 59642), SqlHelpers.InstanceMembers));
    registry.AddField(typeof (BetweenNode).GetField(StringDecoder.Decode((string) null, 61778), SqlHelpers.InstanceMembers));
  }

  internal override void RenderCore(TextEmitter writer, RunnerOptions options)
  {
    // The left and right pairs use the same three decoded tokens, so both halves come out in the
    // same shape.
    writer.WriteToken(StringDecoder.Decode((string) null, 60317));
    RenderChainDefault(this.LeftBegin, writer, options);
    writer.WriteToken(StringDecoder.Decode((string) null, 62727));
    RenderChainDefault(this.LeftEnd, writer, options);
    writer.WriteToken(StringDecoder.Decode((string) null, 58385));
    // The joining text has a HoldDefaultIndent call on each side, which keeps it apart from the
    // pair written before it and the pair written after it.
    writer.HoldDefaultIndent();
    writer.WriteText(StringDecoder.Decode((string) null, 59608));
    writer.HoldDefaultIndent();
    writer.WriteToken(StringDecoder.Decode((string) null, 60317));
    RenderChainDefault(this.RightBegin, writer, options);
    writer.WriteToken(StringDecoder.Decode((string) null, 62727));
    RenderChainDefault(this.RightEnd, writer, options);
    writer.WriteToken(StringDecoder.Decode((string) null, 58385));
  }
}
