/// <summary>
/// QueryNode that writes a decoded text and then renders SubQuery between two decoded tokens, using
/// the writer's Body options instead of the options passed in.
/// </summary>
internal class InSubQueryNode : QueryNode
{
  internal InSubQueryNode(DataSession session) : base(session)
  {
  }

  internal override void RenderCore(TextEmitter writer, RunnerOptions options)
  {
    writer.WriteText(StringDecoder.Decode((string) null, 58313));
    writer.WriteToken(StringDecoder.Decode((string) null, 60317));
    RenderChainDefault(this.SubQuery, writer, writer.Body);
    writer.WriteToken(StringDecoder.Decode((string) null, 58385));
  }
}
