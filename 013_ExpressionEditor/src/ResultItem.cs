/// <summary>
/// Labeled range of a TextDocument given by start and end offsets. The offsets default to -1, but
/// the only constructor sets all four values, and none of them has a setter.
/// </summary>
internal class ResultItem
{
  TextDocument fSource;

  public TextDocument Source
  {
    get { return fSource; }
  }

  public int StartOffset
  {
    get { return fStartOffset; }
  }

  string fLabel;

  public string Label
  {
    get { return fLabel; }
  }

  public int EndOffset
  {
    get { return fEndOffset; }
  }

  int fStartOffset = -1;
  int fEndOffset = -1;

  public ResultItem(TextDocument source, int startOffset, int endOffset, string label)
  {
    this.fSource = source;
    this.fStartOffset = startOffset;
    this.fEndOffset = endOffset;
    this.fLabel = label;
  }
}
