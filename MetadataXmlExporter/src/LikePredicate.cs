/// <summary>
/// Grouped node that renders its operand, then an optional decoded negation text, the pattern text,
/// the Like expression and an optional Escape clause. RegisterFields adds two fields by decoded
/// name. CopyFrom carries over pattern and isNegated.
/// </summary>
internal class LikePredicate : GroupedNode
{
  internal string pattern;
  internal bool isNegated;
  internal SqlExpression Like;
  internal SqlExpression Escape;

  internal LikePredicate(DataSession session) : base(session)
  {
  }

  internal LikePredicate(DataSession session, SqlExpression operand) : base(session, operand)
  {
  }

  protected override void RegisterFields(FieldRegistry registry)
  {
    base.RegisterFields(registry);
    registry.AddField(typeof (LikePredicate).GetField(StringDecoder.Decode((string) null, 59947), SqlHelpers.InstanceMembers));
    registry.AddField(typeof (LikePredicate).GetField(StringDecoder.Decode((string) null, 63023), SqlHelpers.InstanceMembers));
  }

  internal override void CopyFrom(object source)
  {
    base.CopyFrom(source);
    // A source that is not a LikePredicate gets only the base copy.
    if (!(source is LikePredicate))
      return;
    this.pattern = ((LikePredicate) source).pattern;
    this.isNegated = ((LikePredicate) source).isNegated;
  }

  internal override void RenderCore(TextEmitter writer, RunnerOptions options)
  {
    base.RenderCore(writer, options);
    writer.HoldIndent(3);
    // When isNegated is set, the decoded text and a HoldDefaultIndent come before the pattern
    // text.
    if (this.isNegated)
    {
      writer.WriteText(StringDecoder.Decode((string) null, 58743));
      writer.HoldDefaultIndent();
    }
    writer.WriteText(this.pattern);
    writer.HoldDefaultIndent();
    RenderChainDefault(this.Like, writer, options);
    // Without an Escape expression, rendering ends after Like. With one, a decoded text and the
    // Escape node follow.
    if (this.Escape == null)
      return;
    writer.HoldDefaultIndent();
    writer.WriteText(StringDecoder.Decode((string) null, 63023));
    writer.HoldDefaultIndent();
    this.Escape.Render(writer, options);
  }
}
