/// <summary>
/// Represents the text extent of a text row
/// </summary>
internal class TextSegment
{
  private int fLength;
  private int fStartIndex;

  [System.ComponentModel.DefaultValue(0)]
  public int Start
  {
    get { return fStartIndex; }
    set
    {
      fStartIndex = value;
    }
  }

  [System.ComponentModel.DefaultValue(0)]
  public int Length
  {
    get { return fLength; }
    set
    {
      fLength = value;
    }
  }

  /// <summary>
  /// End is exclusive and Last is inclusive: Start 4 with Length 3 gives End 7 and Last 6, and an
  /// empty segment has Last one before Start.
  /// </summary>
  public int End
  {
    get { return fStartIndex + fLength; }
  }

  public int Last
  {
    get { return fStartIndex + fLength - 1; }
  }
  
  public TextSegment(int startIndex, int itemLength)
  {
    fStartIndex = startIndex;
    fLength = itemLength;
  }

  public TextSegment(TextSegment extentTocopy)
  {
    fStartIndex = extentTocopy.Start;
    fLength = extentTocopy.Length;
  }

  public bool IsEmpty()
  {
    return (fLength == 0);
  }

  public bool EqualsSegment(TextSegment other)
  {
    if (ReferenceEquals(null, other))
      return false;
    if (ReferenceEquals(this, other))
      return true;
    if (other.fStartIndex == fStartIndex)
      return other.fLength == fLength;
    return false;
  }

  public override bool Equals(object obj)
  {
    if (ReferenceEquals(null, obj))
      return false;
    if (ReferenceEquals(this, obj))
      return true;
    // Only an exact TextSegment compares equal here, so a derived instance such as StyledSegment
    // is rejected even with the same extent; EqualsSegment has no such type check.
    if (obj.GetType() != typeof(TextSegment))
      return false;

    return EqualsSegment((TextSegment)obj);
  }

  public override int GetHashCode()
  {
    return (fStartIndex * 397) ^ fLength;
  }

  public void Reset()
  {
    fLength = 0;
    fStartIndex = 0;
  }

  public bool Contains(int index)
  {
    // Half-open test, so End itself is outside the segment.
    return index >= fStartIndex && index < fStartIndex + fLength;
  }

  /// <summary>
  /// An empty segment never overlaps anything, and segments that only touch do not overlap: [2,4)
  /// and [4,6) give false, while [2,5) and [4,8) give true. A segment nested inside the other, or
  /// sharing a start or end with it, also counts.
  /// </summary>
  public bool Overlaps(TextSegment item)
  {
    if (this.Start == this.End)
      return false;

    if (item.Start == item.End)
      return false;

    if ((this.Start == item.Start) || (this.End == item.End))
      return true;

    if (this.Start < item.Start)
    {
      if ((this.End > item.Start) && (this.End < item.End))
        return true;

      return this.End > item.End;
    }

    if ((item.End > this.Start) && (item.End < this.End))
      return true;

    return item.End > this.End;
  }
  
  public static readonly TextSegment Empty = new TextSegment(0, 0);
}
