/// <summary>
/// NodeCollection2 that exposes its items as SqlExpression through a casting indexer. It renders
/// them with WriteWithSeparator, using a separator collection built fresh for each render.
/// </summary>
internal class NodeSequence : NodeCollection2
{
  internal NodeSequence(DataSession session) : base(session)
  {
  }

  internal SqlExpression this[int index] {
    get {
      return this.GetItem(index);
    }
    set {
      this.SetItem(index, value);
    }
  }

  private SqlExpression GetItem(int index)
  {
    return (SqlExpression) this.Items[index];
  }

  private void SetItem(int index, SqlExpression item)
  {
    this.Items[index] = item;
  }

  internal override void RenderCore(TextEmitter writer, RunnerOptions options)
  {
    using (NodeCollection2 separator = new NodeCollection2(Context))
    {
      // The separator is one decoded token plus two breaks. The using block disposes it once the
      // items are written.
      separator.AddToken(StringDecoder.Decode((string) null, 62727));
      separator.AddTwoBreaks();
      this.WriteWithSeparator(writer, options, separator);
    }
  }
}
