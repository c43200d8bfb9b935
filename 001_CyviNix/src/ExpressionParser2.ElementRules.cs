/*
 * Each rule method takes a WayPointList holding every parse path still alive and leaves in it the
 * paths that get through the rule, so several readings of the input move forward together instead
 * of one being chosen up front. Alternation methods park the incoming paths in Save, restart each
 * branch from a copy, and gather what every branch produced into wayEnd before handing it back in
 * way. Optional parts keep a copy of the unconsumed paths and merge it with the paths that took
 * the part, and repetitions loop until way runs empty, collecting exit paths as they go. Scratch
 * lists are borrowed from WayPointListCache and put back in finally blocks, so pooled lists return
 * even when a nested call throws.
 */
using System; using System.Collections; 
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class ExpressionParser2 : CyviNix.SyveVio.BaseParser
{
  /// <summary>
  /// Optional part: the skip reading is checked against code 43, and the taken reading reads a 98
  /// or 32 alternative followed by a value expression; the result keeps both sets together.
  /// </summary>
  protected void ParseOptionalPlusThenPair(WayPointList way)
  {
    // An empty list means no path reached this rule, so there is nothing to extend and way is left
    // as it is.
    if (way.Count == 0)
      return;
    // wayEnd is borrowed from the pool and must go back through Put, which the finally block
    // ensures on both normal and exceptional exit.
    WayPointList wayEnd = WayPointListCache.Get();
    try
    {
      // wayEnd holds the skip paths as they stood before anything is consumed; way itself is then
      // advanced by the taken branch.
      wayEnd.CopyFrom(way);
      // Alternative 0, the skip, is recorded on wayEnd rather than way, so the taken branch below
      // starts from untouched paths.
      if(CheckLAToken(wayEnd, 43) ) {
        AddWayNode(wayEnd, 0);
      }
      // A path whose next code is 98 or 32 takes alternative 1: ParseSpacedAlternatives reads that
      // token and a value expression follows.
      if(CheckLAToken(way, 98, 32) ) {
        AddWayNode(way, 1);
        ParseSpacedAlternatives(way);
        ParseValueExpression(way);
      }
      // Merging instead of replacing keeps the skip and the taken readings alive together, leaving
      // later tokens to decide between them.
      way.AddFrom(wayEnd);
    }
    finally
    {
      WayPointListCache.Put(wayEnd);
    }
  }
  /// <summary>
  /// Chooses between the single tokens 98 (alternative 0) and 32 (alternative 1), consuming
  /// whichever one the path starts with.
  /// </summary>
  protected void ParseSpacedAlternatives(WayPointList way)
  {
    if (way.Count == 0)
      return;
    WayPointList Save = WayPointListCache.Get();
    try
    {
      // Save takes over the incoming paths so each branch below can restart from the same starting
      // set.
      Save.MoveFrom(way);
      WayPointList wayEnd = WayPointListCache.Get();
      try
      {
        // Every branch begins with CopyFrom(Save); without it a branch would see paths already
        // advanced or filtered by the branch before it.
        way.CopyFrom(Save);
        if(CheckLAToken(way, 98) ) {
          AddWayNode(way, 0);
          Expect(way, 98);
          // Results are added with AddFrom, so paths from several branches can sit in wayEnd at
          // once.
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        if(CheckLAToken(way, 32) ) {
          AddWayNode(way, 1);
          Expect(way, 32);
          wayEnd.AddFrom(way);
        }
        // way now holds only what the branches produced; the original paths stay in Save until it
        // is returned.
        way.MoveFrom(wayEnd);
      }
      finally
      {
        WayPointListCache.Put(wayEnd);
      }
    }
    finally
    {
      // Save goes back to the pool after the inner wayEnd, the reverse of the order in which they
      // were borrowed.
      WayPointListCache.Put(Save);
    }
  }
  /// <summary>
  /// Two alternatives: a leading 105 goes to ParseExtractCall as alternative 0, and any of 102,
  /// 104, 101 or 103 goes to ParseExistsClause as alternative 1.
  /// </summary>
  protected void ParseIntervalAlternatives(WayPointList way)
  {
    if (way.Count == 0)
      return;
    WayPointList Save = WayPointListCache.Get();
    try
    {
      Save.MoveFrom(way);
      WayPointList wayEnd = WayPointListCache.Get();
      try
      {
        way.CopyFrom(Save);
        if(CheckLAToken(way, 105) ) {
          AddWayNode(way, 0);
          ParseExtractCall(way);
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        if(CheckLAToken(way, 102, 104, 101, 103) ) {
          AddWayNode(way, 1);
          ParseExistsClause(way);
          wayEnd.AddFrom(way);
        }
        way.MoveFrom(wayEnd);
      }
      finally
      {
        WayPointListCache.Put(wayEnd);
      }
    }
    finally
    {
      WayPointListCache.Put(Save);
    }
  }
  /// <summary>
  /// Either a sequence opened by 84, holding one element plus further 32-separated elements and
  /// closed by 86, or a 42 … 43 pair around a join clause.
  /// </summary>
  protected void ParseBracketedOrStarSequence(WayPointList way)
  {
    if (way.Count == 0)
      return;
    WayPointList Save = WayPointListCache.Get();
    try
    {
      Save.MoveFrom(way);
      WayPointList wayEnd = WayPointListCache.Get();
      try
      {
        way.CopyFrom(Save);
        if(CheckLAToken(way, 84) ) {
          AddWayNode(way, 0);
          Expect(way, 84);
          ParseLargeSetOrTerm(way);
          // The first element is parsed just above and the rest here; the repetition exits on 86,
          // the same code the next Expect requires.
          ParseRepeatedSpacedGroup(way);
          Expect(way, 86);
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        if(CheckLAToken(way, 42) ) {
          AddWayNode(way, 1);
          Expect(way, 42);
          ParseJoinClause(way);
          Expect(way, 43);
          wayEnd.AddFrom(way);
        }
        way.MoveFrom(wayEnd);
      }
      finally
      {
        WayPointListCache.Put(wayEnd);
      }
    }
    finally
    {
      WayPointListCache.Put(Save);
    }
  }
  /// <summary>
  /// Sequence element: a path whose next code is in the long set reads a value expression as
  /// alternative 0, and a path starting with 84 goes to ParseCastArguments as alternative 1.
  /// </summary>
  protected void ParseLargeSetOrTerm(WayPointList way)
  {
    if (way.Count == 0)
      return;
    WayPointList Save = WayPointListCache.Get();
    try
    {
      Save.MoveFrom(way);
      WayPointList wayEnd = WayPointListCache.Get();
      try
      {
        way.CopyFrom(Save);
        // A path reaches ParseValueExpression through this branch only if its next token is in
        // this set, so the set has to stay in step with what ParseValueExpression can begin with.
        if(CheckLAToken(way, 145, 24, 213, 105, 135, 7, 240, 89, 209, 184, 170, 161, 188, 196, 165, 18, 60, 140, 143, 158, 141, 203, 171, 210, 148, 228, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 1, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 67, 195, 242, 3, 12, 229, 138, 14, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 23, 219, 201, 73, 214, 238, 102, 157, 80, 194, 172, 85, 115, 193, 127, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 22, 155, 202, 169, 146, 131, 69, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 77, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 68, 160, 129) ) {
          AddWayNode(way, 0);
          ParseValueExpression(way);
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        if(CheckLAToken(way, 84) ) {
          AddWayNode(way, 1);
          ParseCastArguments(way);
          wayEnd.AddFrom(way);
        }
        way.MoveFrom(wayEnd);
      }
      finally
      {
        WayPointListCache.Put(wayEnd);
      }
    }
    finally
    {
      WayPointListCache.Put(Save);
    }
  }
  /// <summary>
  /// Zero or more repetitions of 32 followed by an element, with the exit recorded where the
  /// lookahead is 86.
  /// </summary>
  protected void ParseRepeatedSpacedGroup(WayPointList way)
  {
    if (way.Count == 0)
      return;
    WayPointList wayEnd = WayPointListCache.Get();
    try
    {
      // The copy stands for zero repetitions, and its exit is recorded as alternative 0.
      wayEnd.CopyFrom(way);
      if(CheckLAToken(wayEnd, 86) ) {
        AddWayNode(wayEnd, 0);
      }
      // Each pass consumes one 32 and one element on the paths still in way; the loop ends only
      // once way is empty, so something in each pass has to drop the paths that cannot go on.
      do {
        if(CheckLAToken(way, 32) ) {
          AddWayNode(way, 1);
          Expect(way, 32);
          ParseLargeSetOrTermAlt(way);
          // After each pass the paths in way are offered to wayEnd with exit index 0, the same
          // index as the zero-repetition case; for input such as 32 a 32 b, exit candidates are
          // collected after zero, one and two repetitions.
          ListAddWithWayNode( wayEnd, way, 0 );
        }
      } while( way.Count != 0 );
      // Only the collected exit paths are handed back, since way is empty when the loop ends.
      way.MoveFrom(wayEnd);
    }
    finally
    {
      WayPointListCache.Put(wayEnd);
    }
  }
  /// <summary>
  /// Same two branches as ParseLargeSetOrTerm, used for each element that follows a 32 in
  /// ParseRepeatedSpacedGroup.
  /// </summary>
  protected void ParseLargeSetOrTermAlt(WayPointList way)
  {
    if (way.Count == 0)
      return;
    WayPointList Save = WayPointListCache.Get();
    try
    {
      Save.MoveFrom(way);
      WayPointList wayEnd = WayPointListCache.Get();
      try
      {
        way.CopyFrom(Save);
        if(CheckLAToken(way, 145, 24, 213, 105, 135, 7, 240, 89, 209, 184, 170, 161, 188, 196, 165, 18, 60, 140, 143, 158, 141, 203, 171, 210, 148, 228, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 1, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 67, 195, 242, 3, 12, 229, 138, 14, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 23, 219, 201, 73, 214, 238, 102, 157, 80, 194, 172, 85, 115, 193, 127, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 22, 155, 202, 169, 146, 131, 69, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 77, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 68, 160, 129) ) {
          AddWayNode(way, 0);
          ParseValueExpression(way);
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        if(CheckLAToken(way, 84) ) {
          AddWayNode(way, 1);
          ParseCastArguments(way);
          wayEnd.AddFrom(way);
        }
        way.MoveFrom(wayEnd);
      }
      finally
      {
        WayPointListCache.Put(wayEnd);
      }
    }
    finally
    {
      WayPointListCache.Put(Save);
    }
  }
  /// <summary>
  /// Three overlapping alternatives: 99 42 43 (alternative 0), 99 42 value 43 (alternative 1), and
  /// an optional 99, then 42, a value, more 32-separated values and 43 (alternative 2).
  /// </summary>
  protected void ParseTripleAlternatives(WayPointList way)
  {
    if (way.Count == 0)
      return;
    WayPointList Save = WayPointListCache.Get();
    try
    {
      Save.MoveFrom(way);
      WayPointList wayEnd = WayPointListCache.Get();
      try
      {
        way.CopyFrom(Save);
        // Branches 0 and 1 check for the same 99 and branch 2 accepts 99 too, so a leading 99 runs
        // all three from the same saved paths, and each branch's outcome is added to wayEnd on its
        // own.
        if(CheckLAToken(way, 99) ) {
          AddWayNode(way, 0);
          Expect(way, 99);
          Expect(way, 42);
          Expect(way, 43);
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        if(CheckLAToken(way, 99) ) {
          AddWayNode(way, 1);
          Expect(way, 99);
          Expect(way, 42);
          ParseValueExpression(way);
          Expect(way, 43);
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        if(CheckLAToken(way, 42, 99) ) {
          AddWayNode(way, 2);
          // ParseOptionalStarPrefix lets the 99 be left out, which is why this branch also checks
          // for 42.
          ParseOptionalStarPrefix(way);
          Expect(way, 42);
          ParseValueExpression(way);
          ParseRepeatedSpacedTail(way);
          Expect(way, 43);
          wayEnd.AddFrom(way);
        }
        way.MoveFrom(wayEnd);
      }
      finally
      {
        WayPointListCache.Put(wayEnd);
      }
    }
    finally
    {
      WayPointListCache.Put(Save);
    }
  }
  /// <summary>
  /// Optional 99: the skip (alternative 0) is recorded when the next code is 42, the token
  /// ParseTripleAlternatives expects right after; a leading 99 is consumed as alternative 1.
  /// </summary>
  protected void ParseOptionalStarPrefix(WayPointList way)
  {
    if (way.Count == 0)
      return;
    WayPointList wayEnd = WayPointListCache.Get();
    try
    {
      wayEnd.CopyFrom(way);
      if(CheckLAToken(wayEnd, 42) ) {
        AddWayNode(wayEnd, 0);
      }
      if(CheckLAToken(way, 99) ) {
        AddWayNode(way, 1);
        Expect(way, 99);
      }
      // Both the skip and the consumed paths are kept, as in ParseOptionalPlusThenPair.
      way.AddFrom(wayEnd);
    }
    finally
    {
      WayPointListCache.Put(wayEnd);
    }
  }
  /// <summary>
  /// Zero or more 32-separated value expressions, with the exit recorded before 43; the loop and
  /// its exit index work as in ParseRepeatedSpacedGroup.
  /// </summary>
  protected void ParseRepeatedSpacedTail(WayPointList way)
  {
    if (way.Count == 0)
      return;
    WayPointList wayEnd = WayPointListCache.Get();
    try
    {
      wayEnd.CopyFrom(way);
      if(CheckLAToken(wayEnd, 43) ) {
        AddWayNode(wayEnd, 0);
      }
      do {
        if(CheckLAToken(way, 32) ) {
          AddWayNode(way, 1);
          Expect(way, 32);
          ParseValueExpression(way);
          ListAddWithWayNode( wayEnd, way, 0 );
        }
      } while( way.Count != 0 );
      way.MoveFrom(wayEnd);
    }
    finally
    {
      WayPointListCache.Put(wayEnd);
    }
  }
  /// <summary>
  /// Same branches as ParseLargeSetOrTerm: a value expression for the long code set, or
  /// ParseCastArguments for 84.
  /// </summary>
  protected void ParseLargeSetOrSuffixBlock(WayPointList way)
  {
    if (way.Count == 0)
      return;
    WayPointList Save = WayPointListCache.Get();
    try
    {
      Save.MoveFrom(way);
      WayPointList wayEnd = WayPointListCache.Get();
      try
      {
        way.CopyFrom(Save);
        if(CheckLAToken(way, 145, 24, 213, 105, 135, 7, 240, 89, 209, 184, 170, 161, 188, 196, 165, 18, 60, 140, 143, 158, 141, 203, 171, 210, 148, 228, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 1, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 67, 195, 242, 3, 12, 229, 138, 14, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 23, 219, 201, 73, 214, 238, 102, 157, 80, 194, 172, 85, 115, 193, 127, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 22, 155, 202, 169, 146, 131, 69, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 77, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 68, 160, 129) ) {
          AddWayNode(way, 0);
          ParseValueExpression(way);
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        if(CheckLAToken(way, 84) ) {
          AddWayNode(way, 1);
          ParseCastArguments(way);
          wayEnd.AddFrom(way);
        }
        way.MoveFrom(wayEnd);
      }
      finally
      {
        WayPointListCache.Put(wayEnd);
      }
    }
    finally
    {
      WayPointListCache.Put(Save);
    }
  }
  /// <summary>
  /// Same loop as ParseRepeatedSpacedGroup, with the exit on 86 and repetition on 32, but each
  /// element goes through ParseLargeSetOrSuffixBlockAlt.
  /// </summary>
  protected void ParseRepeatedGroupBlockAlt(WayPointList way)
  {
    if (way.Count == 0)
      return;
    WayPointList wayEnd = WayPointListCache.Get();
    try
    {
      wayEnd.CopyFrom(way);
      if(CheckLAToken(wayEnd, 86) ) {
        AddWayNode(wayEnd, 0);
      }
      do {
        if(CheckLAToken(way, 32) ) {
          AddWayNode(way, 1);
          Expect(way, 32);
          ParseLargeSetOrSuffixBlockAlt(way);
          ListAddWithWayNode( wayEnd, way, 0 );
        }
      } while( way.Count != 0 );
      way.MoveFrom(wayEnd);
    }
    finally
    {
      WayPointListCache.Put(wayEnd);
    }
  }
  /// <summary>
  /// Same two branches again, reached in this file only from ParseRepeatedGroupBlockAlt.
  /// </summary>
  protected void ParseLargeSetOrSuffixBlockAlt(WayPointList way)
  {
    if (way.Count == 0)
      return;
    WayPointList Save = WayPointListCache.Get();
    try
    {
      Save.MoveFrom(way);
      WayPointList wayEnd = WayPointListCache.Get();
      try
      {
        way.CopyFrom(Save);
        if(CheckLAToken(way, 145, 24, 213, 105, 135, 7, 240, 89, 209, 184, 170, 161, 188, 196, 165, 18, 60, 140, 143, 158, 141, 203, 171, 210, 148, 228, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 1, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 67, 195, 242, 3, 12, 229, 138, 14, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 23, 219, 201, 73, 214, 238, 102, 157, 80, 194, 172, 85, 115, 193, 127, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 22, 155, 202, 169, 146, 131, 69, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 77, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 68, 160, 129) ) {
          AddWayNode(way, 0);
          ParseValueExpression(way);
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        if(CheckLAToken(way, 84) ) {
          AddWayNode(way, 1);
          ParseCastArguments(way);
          wayEnd.AddFrom(way);
        }
        way.MoveFrom(wayEnd);
      }
      finally
      {
        WayPointListCache.Put(wayEnd);
      }
    }
    finally
    {
      WayPointListCache.Put(Save);
    }
  }
  /// <summary>
  /// Accepts one of the codes 101, 102, 103 or 104 and numbers the alternatives 0 to 3 in that
  /// order.
  /// </summary>
  protected void ParseLetterAlternatives(WayPointList way)
  {
    if (way.Count == 0)
      return;
    WayPointList Save = WayPointListCache.Get();
    try
    {
      Save.MoveFrom(way);
      WayPointList wayEnd = WayPointListCache.Get();
      try
      {
        way.CopyFrom(Save);
        if(CheckLAToken(way, 101) ) {
          AddWayNode(way, 0);
          Expect(way, 101);
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        if(CheckLAToken(way, 102) ) {
          AddWayNode(way, 1);
          Expect(way, 102);
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        if(CheckLAToken(way, 103) ) {
          AddWayNode(way, 2);
          Expect(way, 103);
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        if(CheckLAToken(way, 104) ) {
          AddWayNode(way, 3);
          Expect(way, 104);
          wayEnd.AddFrom(way);
        }
        way.MoveFrom(wayEnd);
      }
      finally
      {
        WayPointListCache.Put(wayEnd);
      }
    }
    finally
    {
      WayPointListCache.Put(Save);
    }
  }
  /// <summary>
  /// Thirteen alternatives, each tested against the same saved set of paths.
  /// </summary>
  protected void ParseSymbolRangeAlternatives(WayPointList way)
  {
    if (way.Count == 0)
      return;
    WayPointList Save = WayPointListCache.Get();
    try
    {
      Save.MoveFrom(way);
      WayPointList wayEnd = WayPointListCache.Get();
      try
      {
        way.CopyFrom(Save);
        // Any of these eight codes starts ParseGroupByTerm as alternative 0; 118 or 117 starts
        // ParseHavingTerm as alternative 1.
        if(CheckLAToken(way, 124, 123, 122, 126, 125, 119, 120, 121) ) {
          AddWayNode(way, 0);
          ParseGroupByTerm(way);
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        if(CheckLAToken(way, 118, 117) ) {
          AddWayNode(way, 1);
          ParseHavingTerm(way);
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        // The remaining branches each consume one code from 106 through 116, with an index equal
        // to the code minus 104; for example 110 is alternative 6.
        if(CheckLAToken(way, 106) ) {
          AddWayNode(way, 2);
          Expect(way, 106);
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        if(CheckLAToken(way, 107) ) {
          AddWayNode(way, 3);
          Expect(way, 107);
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        if(CheckLAToken(way, 108) ) {
          AddWayNode(way, 4);
          Expect(way, 108);
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        if(CheckLAToken(way, 109) ) {
          AddWayNode(way, 5);
          Expect(way, 109);
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        if(CheckLAToken(way, 110) ) {
          AddWayNode(way, 6);
          Expect(way, 110);
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        if(CheckLAToken(way, 111) ) {
          AddWayNode(way, 7);
          Expect(way, 111);
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        if(CheckLAToken(way, 112) ) {
          AddWayNode(way, 8);
          Expect(way, 112);
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        if(CheckLAToken(way, 113) ) {
          AddWayNode(way, 9);
          Expect(way, 113);
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        if(CheckLAToken(way, 114) ) {
          AddWayNode(way, 10);
          Expect(way, 114);
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        if(CheckLAToken(way, 115) ) {
          AddWayNode(way, 11);
          Expect(way, 115);
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        if(CheckLAToken(way, 116) ) {
          AddWayNode(way, 12);
          Expect(way, 116);
          wayEnd.AddFrom(way);
        }
        way.MoveFrom(wayEnd);
      }
      finally
      {
        WayPointListCache.Put(wayEnd);
      }
    }
    finally
    {
      WayPointListCache.Put(Save);
    }
  }
  /// <summary>
  /// Codes 126, 123, 125, 124 and 122 go to ParseSortKey as alternative 0, and 119, 120 and 121 are
  /// single tokens, alternatives 1 to 3.
  /// </summary>
  protected void ParseSymbolAlternatives(WayPointList way)
  {
    if (way.Count == 0)
      return;
    WayPointList Save = WayPointListCache.Get();
    try
    {
      Save.MoveFrom(way);
      WayPointList wayEnd = WayPointListCache.Get();
      try
      {
        way.CopyFrom(Save);
        // These five codes plus the three single-token branches below make up exactly the eight
        // codes that start ParseGroupByTerm in ParseSymbolRangeAlternatives.
        if(CheckLAToken(way, 126, 123, 125, 124, 122) ) {
          AddWayNode(way, 0);
          ParseSortKey(way);
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        if(CheckLAToken(way, 119) ) {
          AddWayNode(way, 1);
          Expect(way, 119);
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        if(CheckLAToken(way, 120) ) {
          AddWayNode(way, 2);
          Expect(way, 120);
          wayEnd.AddFrom(way);
        }
        way.CopyFrom(Save);
        if(CheckLAToken(way, 121) ) {
          AddWayNode(way, 3);
          Expect(way, 121);
          wayEnd.AddFrom(way);
        }
        way.MoveFrom(wayEnd);
      }
      finally
      {
        WayPointListCache.Put(wayEnd);
      }
    }
    finally
    {
      WayPointListCache.Put(Save);
    }
  }
}
}
