using System;
using System.Collections;

internal abstract class ControlModel
{
  private ArrayList tokens = new ArrayList();
  protected bool tracking = true;
  protected bool silent = true;
  protected TokenList Buffer = new TokenList();
  internal abstract void ProcessToken(Cell token);
  internal abstract Cell ReadToken();

  /// <summary>
  /// Initialize runs last, after the single-space whitespace table exists, so subclasses can add
  /// more characters to it before their own constructor body has run.
  /// </summary>
  internal ControlModel()
  {
    WhitespaceSet = new System.Collections.BitArray(65535, false);
    WhitespaceSet[32] = true;
    Initialize();
  }
  internal int Count
  {
    get
    {
      return GetCount();
    }
  }
  internal Cell this[int i]
  {
    get
    {
      return GetToken(i);
    }
  }
  internal bool Tracking
  {
    get
    {
      return tracking;
    }
    set
    {
      tracking = value;
    }
  }
  internal bool Silent
  {
    get
    {
      return silent;
    }
    set
    {
      silent = value;
    }
  }
  /// <summary>
  /// Resets the scan position, primes the first character with Advance, then reads cells until one
  /// whose Index equals SqlHelpers.MaxDepth; that terminating cell stays as the list's last entry.
  /// </summary>
  internal void Tokenize(string text)
  {
    Reader = new TextScanner();
    Reader.SetText(text);
    Column = -1;
    Line = 1;
    LineStart = 0;
    PendingCount = 0;
    Advance();
    tokens.Clear();
    Cell cell;
    do {
      cell = ReadToken();
      tokens.Add(cell);
    } while (cell.Index != SqlHelpers.MaxDepth);
    cell.Alias = StringDecoder.Decode("", 63209);
    Reader = null;
  }
  /// <summary>
  /// An index outside the list returns the last, terminating cell, so lookahead past the end keeps
  /// yielding it; Tokenize must have filled the list first.
  /// </summary>
  internal Cell GetToken(int index)
  {
    if (index >= 0 && index < tokens.Count) {
      return (Cell)tokens[index];
    }
    return (Cell)tokens[tokens.Count - 1];
  }
  private int GetCount()
  {
    return tokens.Count;
  }
  /// <summary>
  /// While PendingCount is positive, a line break is produced without reading input or changing
  /// Line and Column.
  /// </summary>
  protected void Advance()
  {
    if (PendingCount <= 0) {
      Current = Reader.ReadChar();
      Column++;
      // A lone LF becomes a line break: for "a\nb", the LF is read at Column 1, Line becomes 2 and
      // LineStart 2.
      if (Current == 10 && Reader.PeekChar() != SqlHelpers.CarriageReturn) {
        Current = SqlHelpers.CarriageReturn;
      }
      if (Current == SqlHelpers.CarriageReturn) {
        // A following LF is consumed too, so the pair counts as one line.
        if (Reader.PeekChar() == 10) {
          Reader.ReadChar();
          Column++;
        }
        Line++;
        LineStart = Column + 1;
      }
    } else {
      Current = SqlHelpers.CarriageReturn;
      PendingCount--;
    }
    // CurrentChar keeps the original case, and Current is lowercased for matching.
    CurrentChar = (char)Current;
    if (Current != SqlHelpers.EndOfText) {
      Current = char.ToLower((char)Current);
    }
  }
  protected TextScanner Reader;
  protected int Current;
  protected char CurrentChar;
  protected int Column;
  protected int Line;
  protected int LineStart;
  protected int PendingCount;
  protected System.Collections.BitArray WhitespaceSet;
  internal abstract string[] GetTokenNames();
  internal abstract void Initialize();
}
/// <summary>
/// Holds scanned cells for a model, in the manner of the other list holders (NodeFactory, ItemListFactory).
/// </summary>
internal class TokenList : System.Collections.ArrayList
{
}
