#pragma warning disable 108

using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

partial class ExpressionParser : BaseParser {
/// <summary>
/// Zero or more ParseFunctionCall items, each started by a token from {58, 57, 34, 60, 61, 62, 59};
/// unlike most loops here, the exit path gets its node 0 only when token 64 is next.
/// </summary>
protected void ParseConcatenatedTerms(WayPointList a)
{
  // An empty list means no path reached this rule, so there is nothing to extend; every method in
  // this class starts with this guard.
  if (a.Count == 0) return;
    
  // The list is rented from WayPointListCache and handed back in the finally block, so it is
  // returned even when a nested parse throws.
  WayPointList wayNodesCopy = WayPointListCache.Get();
  try
  {
    // wayNodesCopy collects the paths that stop repeating and starts as the incoming paths, which
    // is the zero-repetition case.
    wayNodesCopy.CopyFrom(a);
    if (CheckLAToken(wayNodesCopy, new int[]
		{64})) AddWayNode(wayNodesCopy, 0);

    // The do-while has no exit other than a becoming empty, so it relies on the calls in its body
    // to drain a. Each pass adds node 1 for one more repetition, and ListAddWithWayNode stores the
    // resulting paths in wayNodesCopy with node 0.
    do
    {
      if (CheckLAToken(a, new int[]
  		{58, 57, 34, 60, 61, 62, 59}))
      {
        AddWayNode(a, 1);
        ParseFunctionCall(a);
        ListAddWithWayNode(wayNodesCopy, a, 0);
      }
    }
    while (a.Count != 0);
    
    // a is empty here, so MoveFrom hands the paths gathered for zero, one, two or more repetitions
    // back to the caller.
    a.MoveFrom(wayNodesCopy);
  }
  finally { WayPointListCache.Put(wayNodesCopy); }
}

/// <summary>
/// Optional token 55: the taken path gets node 1 and must match 55, while the skip path gets node 0
/// only when the lookahead is in the long follow set.
/// </summary>
protected void ParseOptionalTermTail(WayPointList a)
{
  if (a.Count == 0) return;
    
  WayPointList wayNodesCopy = WayPointListCache.Get();
  try
  {
    wayNodesCopy.CopyFrom(a);
    if (CheckLAToken(wayNodesCopy, new int[]
		{158, 174, 156, 14, 104, 108, 153, 11, 90, 168, 172, 69, 92, 146, 145, 167, 106, 144, 12, 5, 152, 143, 169, 171, 154, 159, 142, 88, 87, 13, 155, 107, 86, 161, 149, 165, 166, 164, 170, 18, 160, 105, 150, 148, 16, 147, 162, 157, 163, 4, 93, 103, 68, 173, 15, 17, 151})) AddWayNode(wayNodesCopy, 0);

    if (CheckLAToken(a, new int[]
		{55}))
    {
      AddWayNode(a, 1);
      Expect(a, 55);
    }
    
    // AddFrom is used rather than MoveFrom because a already holds the taken path; the skip paths
    // are appended, so both outcomes reach the caller.
    a.AddFrom(wayNodesCopy);
  }
  finally { WayPointListCache.Put(wayNodesCopy); }
}

/// <summary>
/// Optional ParseAdditiveExpression followed by ParseCommaSeparatedTerms. Its start set is the one
/// that also guards ParseAdditiveExpression in ParseOptionalUnaryOperator, ParseMultiplicativeTail
/// and ParseInSubqueryList.
/// </summary>
protected void ParseOperandWithOptionalSuffix(WayPointList a)
{
  if (a.Count == 0) return;
    
  WayPointList wayNodesCopy = WayPointListCache.Get();
  try
  {
    wayNodesCopy.CopyFrom(a);
    // Here the skip path is marked with node 0 without any lookahead check.
    AddWayNode(wayNodesCopy, 0);

    if (CheckLAToken(a, new int[]
		{107, 168, 170, 16, 173, 13, 169, 180, 4, 87, 140, 160, 148, 2, 175, 159, 17, 176, 138, 86, 11, 96, 162, 60, 151, 171, 178, 95, 14, 161, 69, 142, 152, 77, 85, 153, 179, 177, 164, 68, 71, 172, 94, 165, 166, 147, 150, 10, 98, 158, 5, 88, 143, 41, 156, 104, 8, 103, 9, 108, 97, 146, 92, 3, 137, 154, 82, 167, 12, 15, 18, 106, 174, 7, 163, 76, 149, 90, 155, 144, 145, 61, 157, 105, 181, 93}))
    {
      AddWayNode(a, 1);
      ParseAdditiveExpression(a);
      // The comma list is parsed only on the taken path, so it can only follow a first expression.
      ParseCommaSeparatedTerms(a);
    }
    a.AddFrom(wayNodesCopy);
  }
  finally { WayPointListCache.Put(wayNodesCopy); }
}

/// <summary>
/// Zero or more repetitions of token 34 followed by an additive expression. For the input 34 x 34
/// y, the paths after zero, one and two repetitions all end up in a.
/// </summary>
protected void ParseCommaSeparatedTerms(WayPointList a)
{
  if (a.Count == 0) return;
    
  WayPointList wayNodesCopy = WayPointListCache.Get();
  try
  {
    wayNodesCopy.CopyFrom(a);
    AddWayNode(wayNodesCopy, 0);

    do
    {
      if (CheckLAToken(a, new int[]
  		{34}))
      {
        AddWayNode(a, 1);
        Expect(a, 34);
        ParseAdditiveExpression(a);
        ListAddWithWayNode(wayNodesCopy, a, 0);
      }
    }
    while (a.Count != 0);
    
    a.MoveFrom(wayNodesCopy);
  }
  finally { WayPointListCache.Put(wayNodesCopy); }
}

/// <summary>
/// This body matches ParseCommaSeparatedTerms: a loop over 34 plus ParseAdditiveExpression, with
/// the exit path marked as node 0.
/// </summary>
protected void ParseCommaSeparatedExpressions(WayPointList a)
{
  if (a.Count == 0) return;
    
  WayPointList wayNodesCopy = WayPointListCache.Get();
  try
  {
    wayNodesCopy.CopyFrom(a);
    AddWayNode(wayNodesCopy, 0);

    do
    {
      if (CheckLAToken(a, new int[]
  		{34}))
      {
        AddWayNode(a, 1);
        Expect(a, 34);
        ParseAdditiveExpression(a);
        ListAddWithWayNode(wayNodesCopy, a, 0);
      }
    }
    while (a.Count != 0);
    
    a.MoveFrom(wayNodesCopy);
  }
  finally { WayPointListCache.Put(wayNodesCopy); }
}

/// <summary>
/// A chain of 66 followed by ParseEscapeClause3, repeated zero or more times, built on the same
/// loop scheme as ParseCommaSeparatedTerms.
/// </summary>
protected void ParseConjunctionChain(WayPointList a)
{
  if (a.Count == 0) return;
    
  WayPointList wayNodesCopy = WayPointListCache.Get();
  try
  {
    wayNodesCopy.CopyFrom(a);
    AddWayNode(wayNodesCopy, 0);

    do
    {
      if (CheckLAToken(a, new int[]
  		{66}))
      {
        AddWayNode(a, 1);
        Expect(a, 66);
        ParseEscapeClause3(a);
        ListAddWithWayNode(wayNodesCopy, a, 0);
      }
    }
    while (a.Count != 0);
    
    a.MoveFrom(wayNodesCopy);
  }
  finally { WayPointListCache.Put(wayNodesCopy); }
}

protected void ParseNegatedPredicate(WayPointList a)
{
  if (a.Count == 0) return;
    
  WayPointList wayNodesCopy = WayPointListCache.Get();
  try
  {
    // MoveFrom puts the incoming paths into the snapshot. Each alternative below restores a from
    // it with CopyFrom, so every alternative starts from the same paths whatever the previous one
    // consumed.
    wayNodesCopy.MoveFrom(a);
    // This list gathers the surviving paths of every alternative whose lookahead matched.
    WayPointList wayNodesResult = WayPointListCache.Get();
    try
    {
      a.CopyFrom(wayNodesCopy);
      // Alternative 0 (67, then ParseEscapeClause3) is only tried when CheckLA2NotToken passes for
      // {19, 20, 21}. Those are the tokens that ParseComparisonTail accepts right after an
      // optional 67.
      if (CheckLA2NotToken(a, new int[]
		{19, 20, 21}))

      {
        if (CheckLAToken(a, new int[]
  		{67}))
        {
          AddWayNode(a, 0);
          Expect(a, 67);
          ParseEscapeClause3(a);
          wayNodesResult.AddFrom(a);
        }
      }
      a.CopyFrom(wayNodesCopy);
      // The alternatives do not exclude each other: 67 is also in this set, so on 67 with the
      // check above passing, both routes run and both results are kept.
      if (CheckLAToken(a, new int[]
		{107, 168, 170, 16, 108, 13, 193, 169, 149, 180, 4, 87, 140, 160, 148, 2, 175, 159, 17, 176, 138, 86, 11, 167, 162, 60, 173, 151, 19, 20, 178, 95, 166, 14, 92, 69, 142, 152, 158, 73, 85, 153, 179, 177, 164, 68, 71, 172, 94, 165, 161, 147, 150, 10, 98, 5, 88, 188, 41, 186, 143, 156, 104, 171, 8, 103, 191, 9, 192, 97, 77, 70, 3, 137, 154, 189, 82, 106, 12, 96, 21, 15, 18, 67, 174, 53, 7, 163, 76, 187, 146, 90, 155, 144, 145, 190, 61, 157, 105, 181, 93}))
      {
        AddWayNode(a, 1);
        ParseInPredicate(a);
        wayNodesResult.AddFrom(a);
      }
    

      a.MoveFrom(wayNodesResult);
    }
    finally { WayPointListCache.Put(wayNodesResult); }
  }
  finally { WayPointListCache.Put(wayNodesCopy); }
}

/// <summary>
/// Three alternatives: node 0 is 41, a where clause, then 42; node 1 is an optional operand
/// followed by a comparison tail; node 2 is 73, then 41, ParseSetOperand and 42.
/// </summary>
protected void ParseBracketedCondition(WayPointList a)
{
  if (a.Count == 0) return;
    
  WayPointList wayNodesCopy = WayPointListCache.Get();
  try
  {
    wayNodesCopy.MoveFrom(a);
    WayPointList wayNodesResult = WayPointListCache.Get();
    try
    {
      a.CopyFrom(wayNodesCopy);
      if (CheckLAToken(a, new int[]
		{41}))
      {
        AddWayNode(a, 0);
        Expect(a, 41);
        ParseWhereClause(a);
        Expect(a, 42);
        wayNodesResult.AddFrom(a);
      }
      a.CopyFrom(wayNodesCopy);
      // 41 is in this set as well as in alternative 0's, so a lookahead of 41 runs both the 41…42
      // route and the operand route from the same snapshot.
      if (CheckLAToken(a, new int[]
		{107, 168, 77, 170, 16, 108, 13, 193, 169, 180, 4, 87, 140, 160, 148, 2, 175, 159, 17, 176, 138, 86, 11, 167, 162, 60, 173, 151, 19, 20, 178, 95, 166, 14, 92, 69, 142, 152, 158, 85, 153, 179, 177, 164, 68, 71, 172, 94, 165, 161, 147, 150, 10, 98, 5, 88, 188, 41, 186, 143, 156, 104, 171, 8, 103, 191, 9, 192, 97, 146, 70, 3, 137, 154, 189, 82, 106, 12, 96, 21, 15, 18, 67, 174, 53, 7, 163, 76, 187, 149, 90, 155, 144, 145, 190, 61, 157, 105, 181, 93}))
      {
        AddWayNode(a, 1);
        // ParseOptionalUnaryOperator can take no tokens (its node 0), so ParseComparisonTail may
        // start directly on a token such as 53.
        ParseOptionalUnaryOperator(a);
        ParseComparisonTail(a);
        wayNodesResult.AddFrom(a);
      }
    

      a.CopyFrom(wayNodesCopy);
      // 73 is absent from the set above, so this route is the only one that starts on 73.
      if (CheckLAToken(a, new int[]
		{73}))
      {
        AddWayNode(a, 2);
        Expect(a, 73);
        Expect(a, 41);
        ParseSetOperand(a);
        Expect(a, 42);
        wayNodesResult.AddFrom(a);
      }

      // Every alternative that matched contributes to wayNodesResult; none is preferred over
      // another at this level.
      a.MoveFrom(wayNodesResult);
    }
    finally { WayPointListCache.Put(wayNodesResult); }
  }
  finally { WayPointListCache.Put(wayNodesCopy); }
}

protected void ParseOptionalUnaryOperator(WayPointList a)
{
  if (a.Count == 0) return;
    
  WayPointList wayNodesCopy = WayPointListCache.Get();
  try
  {
    wayNodesCopy.MoveFrom(a);
    WayPointList wayNodesResult = WayPointListCache.Get();
    try
    {
      a.CopyFrom(wayNodesCopy);
      // Node 0 consumes nothing. It applies when fStrictLogicalExpressions is false and the next
      // token is one that ParseComparisonTail starts with, so the left operand may be left out.
      // With the flag set this path is gone and an operand must be parsed.
      if (!fStrictLogicalExpressions && CheckLAToken(a, new int[]
		{53, 187, 19, 21, 190, 186, 189, 70, 191, 192, 188, 67, 193, 20}))
      {
        AddWayNode(a, 0);
        wayNodesResult.AddFrom(a);
      }
      a.CopyFrom(wayNodesCopy);
      // This set shares no token with the one above, so at most one of the two alternatives starts
      // for any lookahead.
      if (CheckLAToken(a, new int[]
		{107, 168, 170, 16, 173, 13, 169, 180, 4, 87, 140, 160, 148, 2, 175, 159, 17, 176, 138, 86, 11, 96, 162, 60, 151, 171, 178, 95, 14, 161, 69, 142, 152, 77, 85, 153, 179, 177, 164, 68, 71, 172, 94, 165, 166, 147, 150, 10, 98, 158, 5, 88, 143, 41, 156, 104, 8, 103, 9, 108, 97, 146, 92, 3, 137, 154, 82, 167, 12, 15, 18, 106, 174, 7, 163, 76, 149, 90, 155, 144, 145, 61, 157, 105, 181, 93}))
      {
        AddWayNode(a, 1);
        ParseAdditiveExpression(a);
        wayNodesResult.AddFrom(a);
      }
    

      a.MoveFrom(wayNodesResult);
    }
    finally { WayPointListCache.Put(wayNodesResult); }
  }
  finally { WayPointListCache.Put(wayNodesCopy); }
}

protected void ParseComparisonTail(WayPointList a)
{
  if (a.Count == 0) return;
    
  WayPointList wayNodesCopy = WayPointListCache.Get();
  try
  {
    wayNodesCopy.MoveFrom(a);
    WayPointList wayNodesResult = WayPointListCache.Get();
    try
    {
      a.CopyFrom(wayNodesCopy);
      // Node 0 exists only outside strict mode: 53 followed by ParseAdditiveOperator, that is 68
      // or 69. 53 is also in node 1's set, so in that mode both routes start on 53.
      if (!fStrictLogicalExpressions && CheckLAToken(a, new int[]
		{53}))
      {
        AddWayNode(a, 0);
        Expect(a, 53);
        ParseAdditiveOperator(a);
        wayNodesResult.AddFrom(a);
      }
      a.CopyFrom(wayNodesCopy);
      // Node 1 takes a comparison operator from ParseComparisonOperator, then
      // ParseMultiplicativeTail as the right side.
      if (CheckLAToken(a, new int[]
		{193, 191, 190, 188, 187, 192, 186, 189, 53}))
      {
        AddWayNode(a, 1);
        ParseComparisonOperator(a);
        ParseMultiplicativeTail(a);
        wayNodesResult.AddFrom(a);
      }
      a.CopyFrom(wayNodesCopy);
      // Node 2 is 70, an optional 67 through ParseBracketedOperandList, then 71.
      if (CheckLAToken(a, new int[]
		{70}))
      {
        AddWayNode(a, 2);
        Expect(a, 70);
        ParseBracketedOperandList(a);
        Expect(a, 71);
        wayNodesResult.AddFrom(a);
      }
      a.CopyFrom(wayNodesCopy);
      // Nodes 3, 4 and 5 all start on 67 or on their own keyword. Each takes an optional 67 and
      // then requires 19, 20 or 21 in turn, so on 67 all three run and part at that Expect.
      if (CheckLAToken(a, new int[]
		{67, 19}))
      {
        AddWayNode(a, 3);
        ParseNotPrefixedOperator(a);
        Expect(a, 19);
        // Node 3 continues with an additive expression and the optional 72 clause from
        // ParseEscapeClause2.
        ParseAdditiveExpression(a);
        ParseEscapeClause2(a);
        wayNodesResult.AddFrom(a);
      }
      a.CopyFrom(wayNodesCopy);
      if (CheckLAToken(a, new int[]
		{67, 20}))
      {
        AddWayNode(a, 4);
        ParseNotLikeOperator(a);
        Expect(a, 20);
        ParseAdditiveExpression(a);
        // Node 4 needs two additive expressions separated by 66, for example 20 x 66 y.
        Expect(a, 66);
        ParseAdditiveExpression(a);
        wayNodesResult.AddFrom(a);
      }
      a.CopyFrom(wayNodesCopy);
      if (CheckLAToken(a, new int[]
		{67, 21}))
      {
        AddWayNode(a, 5);
        ParseNotInOperator(a);
        Expect(a, 21);
        // Node 5 wraps ParseInSubqueryList in 41 and 42.
        Expect(a, 41);
        ParseInSubqueryList(a);
        Expect(a, 42);
        wayNodesResult.AddFrom(a);
      }

      a.MoveFrom(wayNodesResult);
    }
    finally { WayPointListCache.Put(wayNodesResult); }
  }
  finally { WayPointListCache.Put(wayNodesCopy); }
}

/// <summary>
/// Exactly one token: 68 gives node 0 and 69 gives node 1.
/// </summary>
protected void ParseAdditiveOperator(WayPointList a)
{
  if (a.Count == 0) return;
    
  WayPointList wayNodesCopy = WayPointListCache.Get();
  try
  {
    wayNodesCopy.MoveFrom(a);
    WayPointList wayNodesResult = WayPointListCache.Get();
    try
    {
      a.CopyFrom(wayNodesCopy);
      if (CheckLAToken(a, new int[]
		{68}))
      {
        AddWayNode(a, 0);
        Expect(a, 68);
        wayNodesResult.AddFrom(a);
      }
      a.CopyFrom(wayNodesCopy);
      if (CheckLAToken(a, new int[]
		{69}))
      {
        AddWayNode(a, 1);
        Expect(a, 69);
        wayNodesResult.AddFrom(a);
      }

      a.MoveFrom(wayNodesResult);
    }
    finally { WayPointListCache.Put(wayNodesResult); }
  }
  finally { WayPointListCache.Put(wayNodesCopy); }
}

/// <summary>
/// Right side of a comparison. An additive expression gives node 0; on 40, 74 or 75,
/// ParseParenthesizedSubQuery gives node 1. The two start sets are disjoint.
/// </summary>
protected void ParseMultiplicativeTail(WayPointList a)
{
  if (a.Count == 0) return;
    
  WayPointList wayNodesCopy = WayPointListCache.Get();
  try
  {
    wayNodesCopy.MoveFrom(a);
    WayPointList wayNodesResult = WayPointListCache.Get();
    try
    {
      a.CopyFrom(wayNodesCopy);
      if (CheckLAToken(a, new int[]
		{107, 168, 170, 16, 173, 13, 169, 180, 4, 87, 140, 160, 148, 2, 175, 159, 17, 176, 138, 86, 11, 96, 162, 60, 151, 171, 178, 95, 14, 161, 69, 142, 152, 77, 85, 153, 179, 177, 164, 68, 71, 172, 94, 165, 166, 147, 150, 10, 98, 158, 5, 88, 143, 41, 156, 104, 8, 103, 9, 108, 97, 146, 92, 3, 137, 154, 82, 167, 12, 15, 18, 106, 174, 7, 163, 76, 149, 90, 155, 144, 145, 61, 157, 105, 181, 93}))
      {
        AddWayNode(a, 0);
        ParseAdditiveExpression(a);
        wayNodesResult.AddFrom(a);
      }
      a.CopyFrom(wayNodesCopy);
      if (CheckLAToken(a, new int[]
		{40, 74, 75}))
      {
        AddWayNode(a, 1);
        ParseParenthesizedSubQuery(a);
        wayNodesResult.AddFrom(a);
      }

      a.MoveFrom(wayNodesResult);
    }
    finally { WayPointListCache.Put(wayNodesResult); }
  }
  finally { WayPointListCache.Put(wayNodesCopy); }
}

/// <summary>
/// Optional 67. The skip path is marked only when 71 follows, which is the token
/// ParseComparisonTail expects after this call.
/// </summary>
protected void ParseBracketedOperandList(WayPointList a)
{
  if (a.Count == 0) return;
    
  WayPointList wayNodesCopy = WayPointListCache.Get();
  try
  {
    wayNodesCopy.CopyFrom(a);
    if (CheckLAToken(wayNodesCopy, new int[]
		{71})) AddWayNode(wayNodesCopy, 0);

    if (CheckLAToken(a, new int[]
		{67}))
    {
      AddWayNode(a, 1);
      Expect(a, 67);
    }
    
    a.AddFrom(wayNodesCopy);
  }
  finally { WayPointListCache.Put(wayNodesCopy); }
}

/// <summary>
/// Optional 67 again. The skip path is marked only when 19 is next, which matches the Expect(a, 19)
/// that follows this call in ParseComparisonTail.
/// </summary>
protected void ParseNotPrefixedOperator(WayPointList a)
{
  if (a.Count == 0) return;
    
  WayPointList wayNodesCopy = WayPointListCache.Get();
  try
  {
    wayNodesCopy.CopyFrom(a);
    if (CheckLAToken(wayNodesCopy, new int[]
		{19})) AddWayNode(wayNodesCopy, 0);

    if (CheckLAToken(a, new int[]
		{67}))
    {
      AddWayNode(a, 1);
      Expect(a, 67);
    }
    
    a.AddFrom(wayNodesCopy);
  }
  finally { WayPointListCache.Put(wayNodesCopy); }
}

/// <summary>
/// Optional 72 followed by an additive expression; the skip path gets node 0 with no lookahead
/// check.
/// </summary>
protected void ParseEscapeClause2(WayPointList a)
{
  if (a.Count == 0) return;
    
  WayPointList wayNodesCopy = WayPointListCache.Get();
  try
  {
    wayNodesCopy.CopyFrom(a);
    AddWayNode(wayNodesCopy, 0);

    if (CheckLAToken(a, new int[]
		{72}))
    {
      AddWayNode(a, 1);
      Expect(a, 72);
      ParseAdditiveExpression(a);
    }
    
    a.AddFrom(wayNodesCopy);
  }
  finally { WayPointListCache.Put(wayNodesCopy); }
}

/// <summary>
/// Same shape as ParseNotPrefixedOperator, but the skip check is on 20, matching node 4 of
/// ParseComparisonTail.
/// </summary>
protected void ParseNotLikeOperator(WayPointList a)
{
  if (a.Count == 0) return;
    
  WayPointList wayNodesCopy = WayPointListCache.Get();
  try
  {
    wayNodesCopy.CopyFrom(a);
    if (CheckLAToken(wayNodesCopy, new int[]
		{20})) AddWayNode(wayNodesCopy, 0);

    if (CheckLAToken(a, new int[]
		{67}))
    {
      AddWayNode(a, 1);
      Expect(a, 67);
    }
    
    a.AddFrom(wayNodesCopy);
  }
  finally { WayPointListCache.Put(wayNodesCopy); }
}

/// <summary>
/// Same shape again, with the skip check on 21, matching node 5 of ParseComparisonTail.
/// </summary>
protected void ParseNotInOperator(WayPointList a)
{
  if (a.Count == 0) return;
    
  WayPointList wayNodesCopy = WayPointListCache.Get();
  try
  {
    wayNodesCopy.CopyFrom(a);
    if (CheckLAToken(wayNodesCopy, new int[]
		{21})) AddWayNode(wayNodesCopy, 0);

    if (CheckLAToken(a, new int[]
		{67}))
    {
      AddWayNode(a, 1);
      Expect(a, 67);
    }
    
    a.AddFrom(wayNodesCopy);
  }
  finally { WayPointListCache.Put(wayNodesCopy); }
}

/// <summary>
/// Node 0, on 45 or 41, goes to ParseSetOperand; node 1, on the additive start set, goes to
/// ParseBetweenExpression. 41 is in both sets, so a lookahead of 41 keeps paths from both.
/// </summary>
protected void ParseInSubqueryList(WayPointList a)
{
  if (a.Count == 0) return;
    
  WayPointList wayNodesCopy = WayPointListCache.Get();
  try
  {
    wayNodesCopy.MoveFrom(a);
    WayPointList wayNodesResult = WayPointListCache.Get();
    try
    {
      a.CopyFrom(wayNodesCopy);
      if (CheckLAToken(a, new int[]
		{45, 41}))
      {
        AddWayNode(a, 0);
        ParseSetOperand(a);
        wayNodesResult.AddFrom(a);
      }
      a.CopyFrom(wayNodesCopy);
      if (CheckLAToken(a, new int[]
		{107, 168, 170, 16, 173, 13, 169, 180, 4, 87, 140, 160, 148, 2, 175, 159, 17, 176, 138, 86, 11, 96, 162, 60, 151, 171, 178, 95, 14, 161, 69, 142, 152, 77, 85, 153, 179, 177, 164, 68, 71, 172, 94, 165, 166, 147, 150, 10, 98, 158, 5, 88, 143, 41, 156, 104, 8, 103, 9, 108, 97, 146, 92, 3, 137, 154, 82, 167, 12, 15, 18, 106, 174, 7, 163, 76, 149, 90, 155, 144, 145, 61, 157, 105, 181, 93}))
      {
        AddWayNode(a, 1);
        ParseBetweenExpression(a);
        wayNodesResult.AddFrom(a);
      }

      a.MoveFrom(wayNodesResult);
    }
    finally { WayPointListCache.Put(wayNodesResult); }
  }
  finally { WayPointListCache.Put(wayNodesCopy); }
}

/// <summary>
/// Nine single-token alternatives whose node index follows the order 53, 186, 187 … 193. For
/// example, lookahead 188 records node 3.
/// </summary>
protected void ParseComparisonOperator(WayPointList a)
{
  if (a.Count == 0) return;
    
  WayPointList wayNodesCopy = WayPointListCache.Get();
  try
  {
    wayNodesCopy.MoveFrom(a);
    WayPointList wayNodesResult = WayPointListCache.Get();
    try
    {
      a.CopyFrom(wayNodesCopy);
      if (CheckLAToken(a, new int[]
		{53}))
      {
        AddWayNode(a, 0);
        Expect(a, 53);
        wayNodesResult.AddFrom(a);
      }
      a.CopyFrom(wayNodesCopy);
      if (CheckLAToken(a, new int[]
		{186}))
      {
        AddWayNode(a, 1);
        Expect(a, 186);
        wayNodesResult.AddFrom(a);
      }
      a.CopyFrom(wayNodesCopy);
      if (CheckLAToken(a, new int[]
		{187}))
      {
        AddWayNode(a, 2);
        Expect(a, 187);
        wayNodesResult.AddFrom(a);
      }
      a.CopyFrom(wayNodesCopy);
      if (CheckLAToken(a, new int[]
		{188}))
      {
        AddWayNode(a, 3);
        Expect(a, 188);
        wayNodesResult.AddFrom(a);
      }
      a.CopyFrom(wayNodesCopy);
      if (CheckLAToken(a, new int[]
		{189}))
      {
        AddWayNode(a, 4);
        Expect(a, 189);
        wayNodesResult.AddFrom(a);
      }
      a.CopyFrom(wayNodesCopy);
      if (CheckLAToken(a, new int[]
		{190}))
      {
        AddWayNode(a, 5);
        Expect(a, 190);
        wayNodesResult.AddFrom(a);
      }
      a.CopyFrom(wayNodesCopy);
      if (CheckLAToken(a, new int[]
		{191}))
      {
        AddWayNode(a, 6);
        Expect(a, 191);
        wayNodesResult.AddFrom(a);
      }
      a.CopyFrom(wayNodesCopy);
      if (CheckLAToken(a, new int[]
		{192}))
      {
        AddWayNode(a, 7);
        Expect(a, 192);
        wayNodesResult.AddFrom(a);
      }
      a.CopyFrom(wayNodesCopy);
      if (CheckLAToken(a, new int[]
		{193}))
      {
        AddWayNode(a, 8);
        Expect(a, 193);
        wayNodesResult.AddFrom(a);
      }

      a.MoveFrom(wayNodesResult);
    }
    finally { WayPointListCache.Put(wayNodesResult); }
  }
  finally { WayPointListCache.Put(wayNodesCopy); }
}

/// <summary>
/// One of 40, 74 or 75, recorded as nodes 0, 1 and 2; the same tokens guard
/// ParseParenthesizedSubQuery in ParseMultiplicativeTail.
/// </summary>
protected void ParseJoinOperator(WayPointList a)
{
  if (a.Count == 0) return;
    
  WayPointList wayNodesCopy = WayPointListCache.Get();
  try
  {
    wayNodesCopy.MoveFrom(a);
    WayPointList wayNodesResult = WayPointListCache.Get();
    try
    {
      a.CopyFrom(wayNodesCopy);
      if (CheckLAToken(a, new int[]
		{40}))
      {
        AddWayNode(a, 0);
        Expect(a, 40);
        wayNodesResult.AddFrom(a);
      }
      a.CopyFrom(wayNodesCopy);
      if (CheckLAToken(a, new int[]
		{74}))
      {
        AddWayNode(a, 1);
        Expect(a, 74);
        wayNodesResult.AddFrom(a);
      }
      a.CopyFrom(wayNodesCopy);
      if (CheckLAToken(a, new int[]
		{75}))
      {
        AddWayNode(a, 2);
        Expect(a, 75);
        wayNodesResult.AddFrom(a);
      }

      a.MoveFrom(wayNodesResult);
    }
    finally { WayPointListCache.Put(wayNodesResult); }
  }
  finally { WayPointListCache.Put(wayNodesCopy); }
}

/// <summary>
/// Zero or more pairs of ParseRelationalOperator2 and ParseFactor, each entered on one of 76, 52,
/// 79, 77 or 78; the exit path is node 0.
/// </summary>
protected void ParseRelationalOperatorChain(WayPointList a)
{
  if (a.Count == 0) return;
    
  WayPointList wayNodesCopy = WayPointListCache.Get();
  try
  {
    wayNodesCopy.CopyFrom(a);
    AddWayNode(wayNodesCopy, 0);

    do
    {
      if (CheckLAToken(a, new int[]
  		{76, 52, 79, 77, 78}))
      {
        AddWayNode(a, 1);
        ParseRelationalOperator2(a);
        ParseFactor(a);
        ListAddWithWayNode(wayNodesCopy, a, 0);
      }
    }
    while (a.Count != 0);
    
    a.MoveFrom(wayNodesCopy);
  }
  finally { WayPointListCache.Put(wayNodesCopy); }
}

/// <summary>
/// Node indices do not follow token order: 76 gives 0, 77 gives 1, 52 gives 2, 78 gives 3 and 79
/// gives 4. A lookahead of 52 therefore records node 2.
/// </summary>
protected void ParseRelationalOperator2(WayPointList a)
{
  if (a.Count == 0) return;
    
  WayPointList wayNodesCopy = WayPointListCache.Get();
  try
  {
    wayNodesCopy.MoveFrom(a);
    WayPointList wayNodesResult = WayPointListCache.Get();
    try
    {
      a.CopyFrom(wayNodesCopy);
      if (CheckLAToken(a, new int[]
		{76}))
      {
        AddWayNode(a, 0);
        Expect(a, 76);
        wayNodesResult.AddFrom(a);
      }
      a.CopyFrom(wayNodesCopy);
      if (CheckLAToken(a, new int[]
		{77}))
      {
        AddWayNode(a, 1);
        Expect(a, 77);
        wayNodesResult.AddFrom(a);
      }
      a.CopyFrom(wayNodesCopy);
      if (CheckLAToken(a, new int[]
		{52}))
      {
        AddWayNode(a, 2);
        Expect(a, 52);
        wayNodesResult.AddFrom(a);
      }
      a.CopyFrom(wayNodesCopy);
      if (CheckLAToken(a, new int[]
		{78}))
      {
        AddWayNode(a, 3);
        Expect(a, 78);
        wayNodesResult.AddFrom(a);
      }
      a.CopyFrom(wayNodesCopy);
      if (CheckLAToken(a, new int[]
		{79}))
      {
        AddWayNode(a, 4);
        Expect(a, 79);
        wayNodesResult.AddFrom(a);
      }

      a.MoveFrom(wayNodesResult);
    }
    finally { WayPointListCache.Put(wayNodesResult); }
  }
  finally { WayPointListCache.Put(wayNodesCopy); }
}

}
}
