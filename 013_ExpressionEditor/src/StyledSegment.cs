/// <summary>
/// Represents a text extent that belongs to an owner and carries a style
/// </summary>
internal class StyledSegment : TextSegment
{
  private Toggle fOwner;
  private NodeKind fStyle;

  public Toggle Owner
  {
    get { return fOwner; }
    set { fOwner = value; }
  }

  public NodeKind Style
  {
    get { return fStyle; }
    set { fStyle = value; }
  }

  public StyledSegment(Toggle owner, int startIndex, int itemLength)
    : base(startIndex, itemLength)
  {
    fOwner = owner;
    fStyle = default(NodeKind);
  }

  public StyledSegment(Toggle owner, int startIndex, int itemLength, NodeKind style)
    : base(startIndex, itemLength)
  {
    fOwner = owner;
    fStyle = style;
  }
}
