/*
 * Parses operand-related grammar rules by moving a set of parse positions (a WayPointList) through
 * alternatives, so it never has to commit to a single path. Each choice rule saves the incoming
 * set. For every alternative whose lookahead check passes, it replays that set, records the
 * alternative's index with AddWayNode, consumes input with Expect or nested Parse calls, and adds
 * the survivors to a merged list that finally replaces the caller's list. Optional rules instead
 * keep a copy tagged as the skip path and append it after the taken path. Every scratch list is
 * borrowed from Helpers.WayPointListCache and returned in a finally block, so it must not be kept
 * or used after its Put.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class QueryGrammarParser : BaseParser
{
  /// <summary>
  /// Two-way choice between token kinds 326 and 325. If neither check passes, merged stays empty
  /// and the caller receives an empty list, so any rule it calls next returns at once.
  /// </summary>
  protected void ParseSortDirection2(WayPointList points)
  {
    // An empty set means no live parse path reaches this rule, so there is nothing to extend and
    // the list is returned unchanged.
    if (points.Count == 0)
      return;
    
    // start keeps the incoming positions so that each alternative can begin from the same state,
    // whatever an earlier branch did to points.
    WayPointList start = Helpers.WayPointListCache.Get();
    try
    {
    start.MoveFrom(points);
    
    // Collects the results of every alternative that ran. Its contents are all that the caller
    // gets back.
    WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
    // Restoring from start before each branch is needed because AddWayNode and Expect change
    // points. Without it, the 325 branch would start from where the 326 branch ended.
    points.CopyFrom(start);
    if (CheckLAToken(points, 326))
    {
      // The number given to AddWayNode is the alternative's position within this rule (0 for the
      // 326 branch, 1 for the 325 branch). It records which branch a path took.
      AddWayNode(points, 0);
      Expect(points, 326);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    if (CheckLAToken(points, 325))
    {
      AddWayNode(points, 1);
      Expect(points, 325);
      merged.AddFrom(points);
    }
    
    // Hands the union of both branches back through the caller's own list object.
    points.MoveFrom(merged);
    return;
    }
    finally{Helpers.WayPointListCache.Put(merged);}
    }
    finally{Helpers.WayPointListCache.Put(start);}
  }
  
  /// <summary>
  /// Fourteen-way choice, indices 0 to 13. Several alternatives share a lookahead check, and there
  /// is no early return. A position that passes a shared check is therefore run through every
  /// matching branch, and all results are kept side by side.
  /// </summary>
  protected void ParseValueExpression(WayPointList points)
  {
    if (points.Count == 0)
      return;
    
    WayPointList start = Helpers.WayPointListCache.Get();
    try
    {
    start.MoveFrom(points);
    
    WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
    points.CopyFrom(start);
    if (CheckLAToken(points, 312))
    {
      AddWayNode(points, 0);
      Expect(points, 312);
      ParseWayPointPrimary(points);
      Expect(points, 313);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    // Alternative 1 tests the same ten token kinds that ParseLiteralKeyword branches on, then
    // hands off to ParseIntoClause.
    if (CheckLAToken(points, 2, 122, 7, 198, 278, 3, 195, 8, 9, 304))
    {
      AddWayNode(points, 1);
      ParseIntoClause(points);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    // The same large token set guards the first branch of ParseOperandList and the skip path of
    // ParseOptionalOperand.
    if (CheckLAToken(points, 151, 145, 189, 133, 196, 18, 52, 16, 105, 59, 261, 69, 83, 24, 248, 335, 167, 100, 252, 121, 13, 37, 185, 203, 299, 286, 153, 154, 39, 190, 232, 33, 224, 229, 126, 284, 40, 210, 63, 80, 177, 162, 134, 102, 245, 237, 290, 108, 87, 34, 71, 240, 55, 128, 112, 114, 265, 85, 230, 262, 73, 207, 158, 127, 125, 200, 215, 72, 194, 188, 275, 298, 53, 289, 282, 211, 279, 104, 242, 156, 30, 93, 47, 42, 305, 130, 338, 91, 17, 221, 183, 51, 120, 209, 274, 225, 21, 35, 97, 187, 277, 60, 241, 106, 19, 129, 22, 193, 197, 66, 231, 172, 4, 163, 138, 266, 165, 46, 256, 270, 61, 64, 103, 218, 184, 28, 251, 233, 54, 273, 239, 192, 260, 29, 50, 294, 176, 171, 280, 155, 223, 148, 243, 70, 191, 88, 295, 20, 109, 291, 143, 75, 249, 31, 81, 334, 201, 23, 202, 132, 283, 296, 174, 152, 214, 84, 276, 179, 264, 25, 303, 140, 244, 137, 238, 136, 45, 67, 255, 216, 95, 254, 173, 271, 78, 57, 166, 110, 43, 68, 99, 14, 157, 195, 247, 101, 250, 146, 119, 96, 217, 339, 49, 285, 131, 164, 306, 287, 89, 253, 94, 297, 281, 227, 123, 15, 206, 116, 115, 113, 267, 5, 144, 213, 235, 82, 199, 141, 180, 36, 161, 38, 111, 288, 32, 139, 92, 90, 79, 301, 220, 175, 292, 186, 147, 228, 246, 212, 118, 293, 117, 226, 300, 159, 168, 76, 48, 302, 236, 258, 58, 268, 107, 98, 6, 41, 86, 62, 169, 26, 170, 182, 56, 65, 333, 44, 142, 269, 178, 74, 234, 77, 259, 124, 263, 219, 272, 181, 222, 160, 257, 135, 27))
    {
      AddWayNode(points, 2);
      ParseFromClauseHead(points);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    // Alternative 3 uses a different set, which includes many kinds above 340, and continues into
    // ParseUnionChain.
    if (CheckLAToken(points, 56, 399, 345, 335, 367, 45, 91, 258, 370, 124, 339, 5, 355, 417, 384, 374, 400, 379, 394, 375, 420, 340, 14, 342, 362, 385, 431, 19, 4, 171, 373, 403, 354, 371, 186, 387, 350, 411, 376, 15, 425, 383, 368, 396, 361, 341, 390, 402, 363, 415, 414, 277, 428, 401, 347, 392, 407, 357, 391, 26, 365, 13, 142, 173, 359, 189, 364, 158, 17, 395, 378, 426, 382, 410, 366, 21, 344, 196, 377, 346, 424, 240, 435, 436, 404, 358, 360, 18, 409, 397, 372, 432, 427, 423, 416, 408, 388, 353, 140, 437, 193, 398, 422, 89, 106, 381, 334, 418, 369, 421, 389, 333, 16, 405, 34, 266, 406, 434, 430, 351, 349, 6, 380, 429, 393, 253, 386, 343, 419, 413, 303, 348, 338, 235, 20, 352, 433, 412, 356))
    {
      AddWayNode(points, 3);
      ParseUnionChain(points);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    // Alternative 4 repeats alternative 0's check on 312. Both wrap a nested rule between 312 and
    // 313, but they call different inner rules (ParseWayPointPrimary versus ParseWayPointFactor),
    // so both are explored and merged.
    if (CheckLAToken(points, 312))
    {
      AddWayNode(points, 4);
      Expect(points, 312);
      ParseWayPointFactor(points);
      Expect(points, 313);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    // Alternative 5 requires 119 directly followed by 312, then the same factor-and-313 sequence
    // as alternative 4.
    if (CheckLAToken(points, 119))
    {
      AddWayNode(points, 5);
      Expect(points, 119);
      Expect(points, 312);
      ParseWayPointFactor(points);
      Expect(points, 313);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    // Alternatives 6 to 9 all test kind 332. A position starting with it is tried against four
    // different sub-rules, and every survivor is merged.
    if (CheckLAToken(points, 332))
    {
      AddWayNode(points, 6);
      ParseBracketedList(points);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    if (CheckLAToken(points, 332))
    {
      AddWayNode(points, 7);
      ParseBracketedListOptional(points);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    if (CheckLAToken(points, 332))
    {
      AddWayNode(points, 8);
      ParseJoinCondition(points);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    if (CheckLAToken(points, 332))
    {
      AddWayNode(points, 9);
      ParseGroupChain(points);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    // Alternatives 10 to 12 each consume exactly one token of the kind they checked.
    if (CheckLAToken(points, 10))
    {
      AddWayNode(points, 10);
      Expect(points, 10);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    if (CheckLAToken(points, 11))
    {
      AddWayNode(points, 11);
      Expect(points, 11);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    if (CheckLAToken(points, 12))
    {
      AddWayNode(points, 12);
      Expect(points, 12);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    // The last alternative checks kind 75 and leaves all further consumption to ParseOnClause.
    if (CheckLAToken(points, 75))
    {
      AddWayNode(points, 13);
      ParseOnClause(points);
      merged.AddFrom(points);
    }
    
    // If no check passed, merged is empty and points comes back empty.
    points.MoveFrom(merged);
    return;
    }
    finally{Helpers.WayPointListCache.Put(merged);}
    }
    finally{Helpers.WayPointListCache.Put(start);}
  }
  
  /// <summary>
  /// Ten single-token alternatives, indices 0 to 9. Each one tests a different token kind, and
  /// together they form the set that ParseValueExpression uses to guard its alternative 1.
  /// </summary>
  protected void ParseLiteralKeyword(WayPointList points)
  {
    if (points.Count == 0)
      return;
    
    WayPointList start = Helpers.WayPointListCache.Get();
    try
    {
    start.MoveFrom(points);
    
    WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
    points.CopyFrom(start);
    if (CheckLAToken(points, 2))
    {
      AddWayNode(points, 0);
      Expect(points, 2);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    if (CheckLAToken(points, 3))
    {
      AddWayNode(points, 1);
      Expect(points, 3);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    if (CheckLAToken(points, 198))
    {
      AddWayNode(points, 2);
      Expect(points, 198);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    // Alternative 3 tests kind 8 but finishes with ExpectEnd rather than Expect(points, 8).
    if (CheckLAToken(points, 8))
    {
      AddWayNode(points, 3);
      ExpectEnd(points);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    if (CheckLAToken(points, 7))
    {
      AddWayNode(points, 4);
      Expect(points, 7);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    if (CheckLAToken(points, 304))
    {
      AddWayNode(points, 5);
      Expect(points, 304);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    if (CheckLAToken(points, 195))
    {
      AddWayNode(points, 6);
      Expect(points, 195);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    if (CheckLAToken(points, 278))
    {
      AddWayNode(points, 7);
      Expect(points, 278);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    if (CheckLAToken(points, 122))
    {
      AddWayNode(points, 8);
      Expect(points, 122);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    if (CheckLAToken(points, 9))
    {
      AddWayNode(points, 9);
      Expect(points, 9);
      merged.AddFrom(points);
    }
    
    points.MoveFrom(merged);
    return;
    }
    finally{Helpers.WayPointListCache.Put(merged);}
    }
    finally{Helpers.WayPointListCache.Put(start);}
  }
  
  /// <summary>
  /// Two-way choice. Branch 0 parses an optional operand followed by a suffix. Branch 1 parses a
  /// chain followed by three trailing rules. Both branches can run for the same input, and their
  /// results are merged.
  /// </summary>
  protected void ParseOperandList(WayPointList points)
  {
    if (points.Count == 0)
      return;
    
    WayPointList start = Helpers.WayPointListCache.Get();
    try
    {
    start.MoveFrom(points);
    
    WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
    points.CopyFrom(start);
    if (CheckLAToken(points, 151, 145, 189, 133, 196, 18, 52, 16, 105, 59, 261, 69, 83, 24, 248, 335, 167, 100, 252, 121, 13, 37, 185, 203, 299, 286, 153, 154, 39, 190, 232, 33, 224, 229, 126, 284, 40, 210, 63, 80, 177, 162, 134, 102, 245, 237, 290, 108, 87, 34, 71, 240, 55, 128, 112, 114, 265, 85, 230, 262, 73, 207, 158, 127, 125, 200, 215, 72, 194, 188, 275, 298, 53, 289, 282, 211, 279, 104, 242, 156, 30, 93, 47, 42, 305, 130, 338, 91, 17, 221, 183, 51, 120, 209, 274, 225, 21, 35, 97, 187, 277, 60, 241, 106, 19, 129, 22, 193, 197, 66, 231, 172, 4, 163, 138, 266, 165, 46, 256, 270, 61, 64, 103, 218, 184, 28, 251, 233, 54, 273, 239, 192, 260, 29, 50, 294, 176, 171, 280, 155, 223, 148, 243, 70, 191, 88, 295, 20, 109, 291, 143, 75, 249, 31, 81, 334, 201, 23, 202, 132, 283, 296, 174, 152, 214, 84, 276, 179, 264, 25, 303, 140, 244, 137, 238, 136, 45, 67, 255, 216, 95, 254, 173, 271, 78, 57, 166, 110, 43, 68, 99, 14, 157, 195, 247, 101, 250, 146, 119, 96, 217, 339, 49, 285, 131, 164, 306, 287, 89, 253, 94, 297, 281, 227, 123, 15, 206, 116, 115, 113, 267, 5, 144, 213, 235, 82, 199, 141, 180, 36, 161, 38, 111, 288, 32, 139, 92, 90, 79, 301, 220, 175, 292, 186, 147, 228, 246, 212, 118, 293, 117, 226, 300, 159, 168, 76, 48, 302, 236, 258, 58, 268, 107, 98, 6, 41, 86, 62, 169, 26, 170, 182, 56, 65, 333, 44, 142, 269, 178, 74, 234, 77, 259, 124, 263, 219, 272, 181, 222, 160, 257, 135, 27))
    {
      AddWayNode(points, 0);
      ParseOptionalOperand(points);
      ParseOperandSuffix(points);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    // This 23-kind set also drives every check in the repeated-operand rules below.
    if (CheckLAToken(points, 13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4))
    {
      AddWayNode(points, 1);
      // The four calls run in sequence on the same list. Each one receives what the previous one
      // left, so an empty result stops the remaining calls early through their Count guard.
      ParseWayPointChain(points);
      ParseOptionalPart(points);
      ParseOptionalTokenPairD(points);
      ParseKeywordChoicePair(points);
      merged.AddFrom(points);
    }
    
    points.MoveFrom(merged);
    return;
    }
    finally{Helpers.WayPointListCache.Put(merged);}
    }
    finally{Helpers.WayPointListCache.Put(start);}
  }
  
  /// <summary>
  /// Optional rule. Rather than saving and merging, it copies points into skipped as the path that
  /// leaves the operand out, extends points in place with the path that takes it, and joins the two
  /// at the end.
  /// </summary>
  protected void ParseOptionalOperand(WayPointList points)
  {
    if (points.Count == 0)
      return;
    
    WayPointList skipped = Helpers.WayPointListCache.Get();
    try
    {
    // CopyFrom rather than MoveFrom, because points is still needed for the taken branch.
    skipped.CopyFrom(points);
    // The skip path is tagged with index 0 only when the large token set passes.
    if (CheckLAToken(skipped, 151, 145, 189, 133, 196, 18, 52, 16, 105, 59, 261, 69, 83, 24, 248, 335, 167, 100, 252, 121, 13, 37, 185, 203, 299, 286, 153, 154, 39, 190, 232, 33, 224, 229, 126, 284, 40, 210, 63, 80, 177, 162, 134, 102, 245, 237, 290, 108, 87, 34, 71, 240, 55, 128, 112, 114, 265, 85, 230, 262, 73, 207, 158, 127, 125, 200, 215, 72, 194, 188, 275, 298, 53, 289, 282, 211, 279, 104, 242, 156, 30, 93, 47, 42, 305, 130, 338, 91, 17, 221, 183, 51, 120, 209, 274, 225, 21, 35, 97, 187, 277, 60, 241, 106, 19, 129, 22, 193, 197, 66, 231, 172, 4, 163, 138, 266, 165, 46, 256, 270, 61, 64, 103, 218, 184, 28, 251, 233, 54, 273, 239, 192, 260, 29, 50, 294, 176, 171, 280, 155, 223, 148, 243, 70, 191, 88, 295, 20, 109, 291, 143, 75, 249, 31, 81, 334, 201, 23, 202, 132, 283, 296, 174, 152, 214, 84, 276, 179, 264, 25, 303, 140, 244, 137, 238, 136, 45, 67, 255, 216, 95, 254, 173, 271, 78, 57, 166, 110, 43, 68, 99, 14, 157, 195, 247, 101, 250, 146, 119, 96, 217, 339, 49, 285, 131, 164, 306, 287, 89, 253, 94, 297, 281, 227, 123, 15, 206, 116, 115, 113, 267, 5, 144, 213, 235, 82, 199, 141, 180, 36, 161, 38, 111, 288, 32, 139, 92, 90, 79, 301, 220, 175, 292, 186, 147, 228, 246, 212, 118, 293, 117, 226, 300, 159, 168, 76, 48, 302, 236, 258, 58, 268, 107, 98, 6, 41, 86, 62, 169, 26, 170, 182, 56, 65, 333, 44, 142, 269, 178, 74, 234, 77, 259, 124, 263, 219, 272, 181, 222, 160, 257, 135, 27))
    {
      AddWayNode(skipped, 0);
    }
    // The taken path checks the 23-kind set on the original points, whether or not the skip check
    // passed.
    if (CheckLAToken(points, 13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4))
    {
      AddWayNode(points, 1);
      // Starts the three-level chain ParseRepeatedOperand, then ParseRepeatedOperandTail, then
      // ParseRepeatedOperandEnd. Each level adds ParseOptionalPart and a 438/439 flag rule.
      ParseRepeatedOperand(points);
      ParseOptionalPart(points);
      ParseFlagAlias(points);
    }
    // Appends the skip copy after the taken results. Rules that follow then see positions both
    // with and without the operand.
    points.AddFrom(skipped);
    return;
    }
    finally{Helpers.WayPointListCache.Put(skipped);}
  }
  
  /// <summary>
  /// Same optional shape as ParseOptionalOperand. Here the skip check and the taken check test the
  /// same 23 kinds on copies made from the same list.
  /// </summary>
  protected void ParseRepeatedOperand(WayPointList points)
  {
    if (points.Count == 0)
      return;
    
    WayPointList skipped = Helpers.WayPointListCache.Get();
    try
    {
    // Taken before any parsing, so later changes to points do not reach the skip path.
    skipped.CopyFrom(points);
    if (CheckLAToken(skipped, 13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4))
    {
      AddWayNode(skipped, 0);
    }
    if (CheckLAToken(points, 13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4))
    {
      AddWayNode(points, 1);
      // The nested call works on the same list, so its own skip copy is folded into points before
      // ParseOptionalPart runs.
      ParseRepeatedOperandTail(points);
      ParseOptionalPart(points);
      ParseFlagTerminator(points);
    }
    // The result holds the taken path followed by the untouched skip copy tagged 0.
    points.AddFrom(skipped);
    return;
    }
    finally{Helpers.WayPointListCache.Put(skipped);}
  }
  
  /// <summary>
  /// Second link of the repeated-operand chain. It follows the same copy-then-extend pattern and
  /// nests ParseRepeatedOperandEnd.
  /// </summary>
  protected void ParseRepeatedOperandTail(WayPointList points)
  {
    if (points.Count == 0)
      return;
    
    WayPointList skipped = Helpers.WayPointListCache.Get();
    try
    {
    skipped.CopyFrom(points);
    if (CheckLAToken(skipped, 13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4))
    {
      AddWayNode(skipped, 0);
    }
    if (CheckLAToken(points, 13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4))
    {
      AddWayNode(points, 1);
      ParseRepeatedOperandEnd(points);
      ParseOptionalPart(points);
      ParseFlagSuffix(points);
    }
    // The skip copy is appended last, so the results of the deeper levels come before it in the
    // list.
    points.AddFrom(skipped);
    return;
    }
    finally{Helpers.WayPointListCache.Put(skipped);}
  }
  
  /// <summary>
  /// Last link of the chain. It recurses no further, and its taken path is only ParseOptionalPart
  /// followed by ParseNullableFlag.
  /// </summary>
  protected void ParseRepeatedOperandEnd(WayPointList points)
  {
    if (points.Count == 0)
      return;
    
    WayPointList skipped = Helpers.WayPointListCache.Get();
    try
    {
    skipped.CopyFrom(points);
    if (CheckLAToken(skipped, 13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4))
    {
      AddWayNode(skipped, 0);
    }
    if (CheckLAToken(points, 13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4))
    {
      AddWayNode(points, 1);
      ParseOptionalPart(points);
      ParseNullableFlag(points);
    }
    // As in the other links, an empty taken path still leaves the skip copy in points.
    points.AddFrom(skipped);
    return;
    }
    finally{Helpers.WayPointListCache.Put(skipped);}
  }
  
  /// <summary>
  /// Two-way choice between token kinds 438 and 439, built on the same save, replay and merge steps
  /// as ParseSortDirection2.
  /// </summary>
  protected void ParseNullableFlag(WayPointList points)
  {
    if (points.Count == 0)
      return;
    
    WayPointList start = Helpers.WayPointListCache.Get();
    try
    {
    start.MoveFrom(points);
    
    WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
    points.CopyFrom(start);
    // The index 0 or 1 that AddWayNode records distinguishes which of the two flag tokens was
    // consumed.
    if (CheckLAToken(points, 438))
    {
      AddWayNode(points, 0);
      Expect(points, 438);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    if (CheckLAToken(points, 439))
    {
      AddWayNode(points, 1);
      Expect(points, 439);
      merged.AddFrom(points);
    }
    
    // If neither 438 nor 439 is next, merged is empty and the enclosing chain link keeps only its
    // skip copy.
    points.MoveFrom(merged);
    return;
    }
    finally{Helpers.WayPointListCache.Put(merged);}
    }
    finally{Helpers.WayPointListCache.Put(start);}
  }
  
  /// <summary>
  /// Same 438/439 choice, called at the end of the ParseRepeatedOperandTail level.
  /// </summary>
  protected void ParseFlagSuffix(WayPointList points)
  {
    if (points.Count == 0)
      return;
    
    WayPointList start = Helpers.WayPointListCache.Get();
    try
    {
    start.MoveFrom(points);
    
    WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
    points.CopyFrom(start);
    if (CheckLAToken(points, 438))
    {
      AddWayNode(points, 0);
      Expect(points, 438);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    if (CheckLAToken(points, 439))
    {
      AddWayNode(points, 1);
      Expect(points, 439);
      merged.AddFrom(points);
    }
    
    // An empty result here does not end the caller's path, because its skip copy is appended
    // afterwards.
    points.MoveFrom(merged);
    return;
    }
    finally{Helpers.WayPointListCache.Put(merged);}
    }
    finally{Helpers.WayPointListCache.Put(start);}
  }
  
  /// <summary>
  /// Same 438/439 choice, called at the end of the ParseRepeatedOperand level.
  /// </summary>
  protected void ParseFlagTerminator(WayPointList points)
  {
    if (points.Count == 0)
      return;
    
    WayPointList start = Helpers.WayPointListCache.Get();
    try
    {
    start.MoveFrom(points);
    
    WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
    points.CopyFrom(start);
    if (CheckLAToken(points, 438))
    {
      AddWayNode(points, 0);
      Expect(points, 438);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    if (CheckLAToken(points, 439))
    {
      AddWayNode(points, 1);
      Expect(points, 439);
      merged.AddFrom(points);
    }
    
    // Returns the merged branches through the caller's list, as the other flag rules do.
    points.MoveFrom(merged);
    return;
    }
    finally{Helpers.WayPointListCache.Put(merged);}
    }
    finally{Helpers.WayPointListCache.Put(start);}
  }
  
  /// <summary>
  /// Same 438/439 choice, called at the end of the taken path in ParseOptionalOperand.
  /// </summary>
  protected void ParseFlagAlias(WayPointList points)
  {
    if (points.Count == 0)
      return;
    
    WayPointList start = Helpers.WayPointListCache.Get();
    try
    {
    start.MoveFrom(points);
    
    WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
    try
    {
    points.CopyFrom(start);
    if (CheckLAToken(points, 438))
    {
      AddWayNode(points, 0);
      Expect(points, 438);
      merged.AddFrom(points);
    }
    
    points.CopyFrom(start);
    if (CheckLAToken(points, 439))
    {
      AddWayNode(points, 1);
      Expect(points, 439);
      merged.AddFrom(points);
    }
    
    // Both cached lists are returned by the finally blocks after this move, so only points carries
    // results forward.
    points.MoveFrom(merged);
    return;
    }
    finally{Helpers.WayPointListCache.Put(merged);}
    }
    finally{Helpers.WayPointListCache.Put(start);}
  }
  
}
}
