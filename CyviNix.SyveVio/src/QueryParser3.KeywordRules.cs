/*
 * Parsing rules for a query grammar that advance a whole set of parse positions (a WayPointList)
 * at once, so overlapping alternatives are followed side by side instead of one being chosen. Each
 * rule takes the incoming set in arg0 and leaves the positions reached after the rule in arg0,
 * with AddWayNode recording the index of the branch each path took. Alternation rules move arg0
 * into Data, replay a fresh copy for each branch and gather the survivors in Temp. Optional rules
 * keep a skip copy in Data, tagged 0, beside the attempted branch, tagged 1, and merge the two.
 * Repetition rules loop, adding each round's positions to Data as exits; every scratch list comes
 * from Helpers.WayPointListCache and goes back in a finally block.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class QueryParser3 : BaseParser
{

    /// <summary>
    /// Zero or more items, each read by ParseTrailingClause, after a CheckLAToken test on the same
    /// seven tokens that ParseValueSequence uses.
    /// </summary>
    protected void ParseOperandList(WayPointList arg0)
    {
        // An empty set means every path has already died, so the rule returns at once without
        // taking a pooled list.
        if (arg0.Count == 0) return;

        WayPointList Data = Helpers.WayPointListCache.Get();
        try
        {

        Data.CopyFrom(arg0);

        // The exit taken before any item is tagged 0 in Data, so positions that read no item still
        // leave the rule.
        AddWayNode(Data, 0);
        do
        {
          if (CheckLAToken(arg0, 145, 48, 146, 149, 25, 147, 148)) 
          { 
          AddWayNode(arg0, 1);
          ParseTrailingClause(arg0);
          // After each item the current positions join Data tagged 0 as a possible stopping point,
          // while arg0 stays live for another round.
          ListAddWithWayNode(Data, arg0, 0);

          }

        } while(arg0.Count != 0);

        // The result is every stopping point gathered across all rounds, not only the last round's
        // positions.
        arg0.MoveFrom(Data);
        }
        finally
        {
          Helpers.WayPointListCache.Put(Data);
        }
    }
  
    /// <summary>
    /// Four alternatives: index 0 starts with token 27 and index 3 with token 94. Indexes 1 and 2
    /// test exactly the same large lookahead set, so when it matches, both branches are parsed from
    /// the same start and both sets of results are kept.
    /// </summary>
    protected void ParseTermSuffix2(WayPointList arg0)
    {
        if (arg0.Count == 0) return;

        WayPointList Data = Helpers.WayPointListCache.Get();
        try
        {

        // Data keeps the starting positions for the whole method, and each branch below begins
        // from its own copy of them.
        Data.MoveFrom(arg0);

        WayPointList Temp = Helpers.WayPointListCache.Get();
        try
        {

        // The copy is refreshed before every branch. Without it, a later branch would continue
        // from wherever the previous branch stopped.
        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 27)) 
        { 
        AddWayNode(arg0, 0);
        Expect(arg0,27);
        ParseArgumentSuffix(arg0);

        // Survivors of each branch are added to Temp, so the branches add up rather than replace
        // one another.
        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 174, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160)) 
        { 
        AddWayNode(arg0, 1);
        ParseGroupedQuery(arg0);
        Expect(arg0,27);
        ParseHavingPart(arg0);
        Expect(arg0,28);
        ParseOptionalAlias2(arg0);

        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        // Same token set as the branch above, so any position that enters one branch also enters
        // this one.
        if (CheckLAToken(arg0, 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 174, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160)) 
        { 
        AddWayNode(arg0, 2);
        ParseGroupedQuery(arg0);
        ParseOptionalCondition(arg0);
        ParseInClause(arg0);

        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 94)) 
        { 
        AddWayNode(arg0, 3);
        Expect(arg0,94);
        ParseGroupedQuery(arg0);
        Expect(arg0,27);
        ParseHavingPart(arg0);
        Expect(arg0,28);
        ParseOptionalOrderSuffix(arg0);

        Temp.AddFrom(arg0);
        }

        // arg0 ends as the union of all matching branches. It is empty if no branch matched or
        // every branch failed.
        arg0.MoveFrom(Temp);
        return;
        }
        finally
        {
          // Returning the pooled lists in finally blocks keeps the cache filled even when a nested
          // parse throws.
          Helpers.WayPointListCache.Put(Temp);
        }
        }
        finally
        {
          Helpers.WayPointListCache.Put(Data);
        }
    }
  
    /// <summary>
    /// Two alternatives with overlapping lookahead, since token 27 is in both sets. Index 0 reads
    /// ParseCombinedClauses and a closing 28. Index 1 reads ParseSubExpression, 28 and an optional
    /// ParseOrderedQuery tail.
    /// </summary>
    protected void ParseArgumentSuffix(WayPointList arg0)
    {
        if (arg0.Count == 0) return;

        WayPointList Data = Helpers.WayPointListCache.Get();
        try
        {

        Data.MoveFrom(arg0);

        WayPointList Temp = Helpers.WayPointListCache.Get();
        try
        {

        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 94, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 174, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 27, 160)) 
        { 
        AddWayNode(arg0, 0);
        ParseCombinedClauses(arg0);
        Expect(arg0,28);

        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 27, 39)) 
        { 
        AddWayNode(arg0, 1);
        ParseSubExpression(arg0);
        Expect(arg0,28);
        ParseOptionalArgumentTail(arg0);

        Temp.AddFrom(arg0);
        }

        arg0.MoveFrom(Temp);
        return;
        }
        finally
        {
          Helpers.WayPointListCache.Put(Temp);
        }
        }
        finally
        {
          Helpers.WayPointListCache.Put(Data);
        }
    }
  
    /// <summary>
    /// Optional ParseOrderedQuery. The skip path is tagged 0 with no lookahead test, and the
    /// attempted path is tagged 1.
    /// </summary>
    protected void ParseOptionalArgumentTail(WayPointList arg0)
    {
        if (arg0.Count == 0) return;

        WayPointList Data = Helpers.WayPointListCache.Get();
        try
        {

        Data.CopyFrom(arg0);

        AddWayNode(Data, 0);

        // Token 26 is in this set but is missing from the otherwise similar set used by
        // ParseOptionalTerminator2.
        if (CheckLAToken(arg0, 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 53, 106, 52, 6, 163, 63, 26, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160)) 
        { 
        AddWayNode(arg0, 1);
        ParseOrderedQuery(arg0);

        }

        // Merging the untouched skip copy back in keeps the paths that did not take the clause.
        // For example, with one incoming position that matches, the result holds two paths, tagged
        // 0 and 1.
        arg0.AddFrom(Data);
        }
        finally
        {
          Helpers.WayPointListCache.Put(Data);
        }
    }
  
    /// <summary>
    /// Same body as ParseOptionalArgumentTail: an optional ParseOrderedQuery, with the skip path
    /// tagged 0 and always kept.
    /// </summary>
    protected void ParseOptionalAlias2(WayPointList arg0)
    {
        if (arg0.Count == 0) return;

        WayPointList Data = Helpers.WayPointListCache.Get();
        try
        {

        Data.CopyFrom(arg0);

        AddWayNode(Data, 0);

        if (CheckLAToken(arg0, 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 53, 106, 52, 6, 163, 63, 26, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160)) 
        { 
        AddWayNode(arg0, 1);
        ParseOrderedQuery(arg0);

        }

        arg0.AddFrom(Data);
        }
        finally
        {
          Helpers.WayPointListCache.Put(Data);
        }
    }
  
    /// <summary>
    /// Same optional ParseOrderedQuery shape as ParseOptionalAlias2. Only the call site, in
    /// ParseTermSuffix2 index 2, differs.
    /// </summary>
    protected void ParseOptionalCondition(WayPointList arg0)
    {
        if (arg0.Count == 0) return;

        WayPointList Data = Helpers.WayPointListCache.Get();
        try
        {

        Data.CopyFrom(arg0);

        AddWayNode(Data, 0);

        if (CheckLAToken(arg0, 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 53, 106, 52, 6, 163, 63, 26, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160)) 
        { 
        AddWayNode(arg0, 1);
        ParseOrderedQuery(arg0);

        }

        arg0.AddFrom(Data);
        }
        finally
        {
          Helpers.WayPointListCache.Put(Data);
        }
    }
  
    /// <summary>
    /// Optional parenthesised list. On token 24 or 27 it reads the optional keyword, then 27, a
    /// first ParseWherePart, further items, and a closing 28.
    /// </summary>
    protected void ParseInClause(WayPointList arg0)
    {
        if (arg0.Count == 0) return;

        WayPointList Data = Helpers.WayPointListCache.Get();
        try
        {

        Data.CopyFrom(arg0);

        AddWayNode(Data, 0);

        // Token 24 is in the set because ParseOptionalNotKeyword may consume it before the 27 that
        // is expected next.
        if (CheckLAToken(arg0, 24, 27)) 
        { 
        AddWayNode(arg0, 1);
        ParseOptionalNotKeyword(arg0);
        Expect(arg0,27);
        ParseWherePart(arg0);
        ParseValueListTail(arg0);
        Expect(arg0,28);

        }

        arg0.AddFrom(Data);
        }
        finally
        {
          Helpers.WayPointListCache.Put(Data);
        }
    }
  
    /// <summary>
    /// Optional token 24. The skip path is tagged 0 only when CheckLAToken passes on it for token
    /// 27, which is what ParseInClause expects right after this rule.
    /// </summary>
    protected void ParseOptionalNotKeyword(WayPointList arg0)
    {
        if (arg0.Count == 0) return;

        WayPointList Data = Helpers.WayPointListCache.Get();
        try
        {

        Data.CopyFrom(arg0);

        if (CheckLAToken(Data, 27)) 
        { 
        AddWayNode(Data, 0);
        }
        if (CheckLAToken(arg0, 24)) 
        { 
        AddWayNode(arg0, 1);
        Expect(arg0,24);

        }

        // Skip and consume paths are merged, so a position at 24 goes on as the consumed path,
        // tagged 1.
        arg0.AddFrom(Data);
        }
        finally
        {
          Helpers.WayPointListCache.Put(Data);
        }
    }
  
    /// <summary>
    /// Repetition of token 25 followed by ParseWherePart. The zero-round exit is tagged only when
    /// CheckLAToken passes for 28, the token ParseInClause closes with.
    /// </summary>
    protected void ParseValueListTail(WayPointList arg0)
    {
        if (arg0.Count == 0) return;

        WayPointList Data = Helpers.WayPointListCache.Get();
        try
        {

        Data.CopyFrom(arg0);

        if (CheckLAToken(Data, 28)) 
        { 
        AddWayNode(Data, 0);
        }
        do
        {
          if (CheckLAToken(arg0, 25)) 
          { 
          AddWayNode(arg0, 1);
          Expect(arg0,25);
          ParseWherePart(arg0);
          // Each completed round is recorded in Data with tag 0 as a point where the list may end.
          ListAddWithWayNode(Data, arg0, 0);

          }

        } while(arg0.Count != 0);

        arg0.MoveFrom(Data);
        }
        finally
        {
          Helpers.WayPointListCache.Put(Data);
        }
    }
  
    /// <summary>
    /// Optional ParseOrderedQuery, with the same body and lookahead set as the other optional-query
    /// rules above.
    /// </summary>
    protected void ParseOptionalOrderSuffix(WayPointList arg0)
    {
        if (arg0.Count == 0) return;

        WayPointList Data = Helpers.WayPointListCache.Get();
        try
        {

        Data.CopyFrom(arg0);

        AddWayNode(Data, 0);

        if (CheckLAToken(arg0, 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 53, 106, 52, 6, 163, 63, 26, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160)) 
        { 
        AddWayNode(arg0, 1);
        ParseOrderedQuery(arg0);

        }

        arg0.AddFrom(Data);
        }
        finally
        {
          Helpers.WayPointListCache.Put(Data);
        }
    }
  
    /// <summary>
    /// Four alternatives. Token 48 is tested both by index 1 and by index 3, so both can run. For
    /// example, with lookahead 48, index 1 reads 48 then ParseLeadingClause, while index 3 takes
    /// ParseOptionalPrefix's empty choice and then also reads 48.
    /// </summary>
    protected void ParseIdentifierReference(WayPointList arg0)
    {
        if (arg0.Count == 0) return;

        WayPointList Data = Helpers.WayPointListCache.Get();
        try
        {

        Data.MoveFrom(arg0);

        WayPointList Temp = Helpers.WayPointListCache.Get();
        try
        {

        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 25)) 
        { 
        AddWayNode(arg0, 0);
        Expect(arg0,25);
        ParseLeadingClause(arg0);

        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 48)) 
        { 
        AddWayNode(arg0, 1);
        Expect(arg0,48);
        ParseLeadingClause(arg0);

        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        // Index 2 needs the two-token sequence 145 then 48. Only the first of these tokens is
        // checked before the branch is entered.
        if (CheckLAToken(arg0, 145)) 
        { 
        AddWayNode(arg0, 2);
        Expect(arg0,145);
        Expect(arg0,48);
        ParseLeadingClause(arg0);

        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 148, 146, 149, 147, 48)) 
        { 
        AddWayNode(arg0, 3);
        ParseOptionalPrefix(arg0);
        Expect(arg0,48);
        ParseLeadingClause(arg0);
        ParseOptionalValueTail(arg0);
        // Token 151 here matches the lookahead that ParseOptionalValueTail and ParseValueSequence
        // test on their skip paths.
        Expect(arg0,151);
        ParseCombinedItem(arg0);

        Temp.AddFrom(arg0);
        }

        arg0.MoveFrom(Temp);
        return;
        }
        finally
        {
          Helpers.WayPointListCache.Put(Temp);
        }
        }
        finally
        {
          Helpers.WayPointListCache.Put(Data);
        }
    }
  
    /// <summary>
    /// Two alternatives: a sign prefix with an optional postfix, or an empty choice.
    /// </summary>
    protected void ParseOptionalPrefix(WayPointList arg0)
    {
        if (arg0.Count == 0) return;

        WayPointList Data = Helpers.WayPointListCache.Get();
        try
        {

        Data.MoveFrom(arg0);

        WayPointList Temp = Helpers.WayPointListCache.Get();
        try
        {

        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 148, 146, 149, 147)) 
        { 
        AddWayNode(arg0, 0);
        ParseSignPrefix(arg0);
        ParseOptionalPostfix(arg0);

        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 48)) 
        { 
        // Index 1 consumes nothing and is allowed only when the next token is 48, which
        // ParseIdentifierReference then expects.
        AddWayNode(arg0, 1);

        Temp.AddFrom(arg0);
        }

        arg0.MoveFrom(Temp);
        return;
        }
        finally
        {
          Helpers.WayPointListCache.Put(Temp);
        }
        }
        finally
        {
          Helpers.WayPointListCache.Put(Data);
        }
    }
  
    /// <summary>
    /// Either the single token 146, tagged 0, or one of 147, 148 and 149 followed by an optional
    /// 150, tagged 1.
    /// </summary>
    protected void ParseSignPrefix(WayPointList arg0)
    {
        if (arg0.Count == 0) return;

        WayPointList Data = Helpers.WayPointListCache.Get();
        try
        {

        Data.MoveFrom(arg0);

        WayPointList Temp = Helpers.WayPointListCache.Get();
        try
        {

        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 146)) 
        { 
        AddWayNode(arg0, 0);
        Expect(arg0,146);

        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        // The set equals the three tokens ParseComparisonOperator4 accepts, so any position that
        // passes here reaches one of its branches.
        if (CheckLAToken(arg0, 148, 149, 147)) 
        { 
        AddWayNode(arg0, 1);
        ParseComparisonOperator4(arg0);
        ParseOptionalModifier2(arg0);

        Temp.AddFrom(arg0);
        }

        arg0.MoveFrom(Temp);
        return;
        }
        finally
        {
          Helpers.WayPointListCache.Put(Temp);
        }
        }
        finally
        {
          Helpers.WayPointListCache.Put(Data);
        }
    }
  
    /// <summary>
    /// Exactly one of three tokens, tagged by position: 147 as 0, 148 as 1, 149 as 2. Any other
    /// token leaves arg0 empty.
    /// </summary>
    protected void ParseComparisonOperator4(WayPointList arg0)
    {
        if (arg0.Count == 0) return;

        WayPointList Data = Helpers.WayPointListCache.Get();
        try
        {

        Data.MoveFrom(arg0);

        WayPointList Temp = Helpers.WayPointListCache.Get();
        try
        {

        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 147)) 
        { 
        AddWayNode(arg0, 0);
        Expect(arg0,147);

        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 148)) 
        { 
        AddWayNode(arg0, 1);
        Expect(arg0,148);

        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 149)) 
        { 
        AddWayNode(arg0, 2);
        Expect(arg0,149);

        Temp.AddFrom(arg0);
        }

        arg0.MoveFrom(Temp);
        return;
        }
        finally
        {
          Helpers.WayPointListCache.Put(Temp);
        }
        }
        finally
        {
          Helpers.WayPointListCache.Put(Data);
        }
    }
  
    /// <summary>
    /// Optional token 150. The skip path is tagged 0 when the next token is 51, 47, 152, 48 or 50,
    /// the tokens that can follow in ParseOptionalPrefix.
    /// </summary>
    protected void ParseOptionalModifier2(WayPointList arg0)
    {
        if (arg0.Count == 0) return;

        WayPointList Data = Helpers.WayPointListCache.Get();
        try
        {

        Data.CopyFrom(arg0);

        if (CheckLAToken(Data, 51, 47, 152, 48, 50)) 
        { 
        AddWayNode(Data, 0);
        }
        if (CheckLAToken(arg0, 150)) 
        { 
        AddWayNode(arg0, 1);
        Expect(arg0,150);

        }

        arg0.AddFrom(Data);
        }
        finally
        {
          Helpers.WayPointListCache.Put(Data);
        }
    }
  
    /// <summary>
    /// Optional ParseTableReference2, entered on 51, 47, 152 or 50. The skip path is tagged 0 when
    /// the next token is 48.
    /// </summary>
    protected void ParseOptionalPostfix(WayPointList arg0)
    {
        if (arg0.Count == 0) return;

        WayPointList Data = Helpers.WayPointListCache.Get();
        try
        {

        Data.CopyFrom(arg0);

        if (CheckLAToken(Data, 48)) 
        { 
        AddWayNode(Data, 0);
        }
        if (CheckLAToken(arg0, 51, 47, 152, 50)) 
        { 
        AddWayNode(arg0, 1);
        ParseTableReference2(arg0);

        }

        arg0.AddFrom(Data);
        }
        finally
        {
          Helpers.WayPointListCache.Put(Data);
        }
    }
  
    /// <summary>
    /// Optional group of one ParseTrailingClause followed by ParseValueSequence, so a present group
    /// holds at least one item. The skip path is tagged 0 when the next token is 151.
    /// </summary>
    protected void ParseOptionalValueTail(WayPointList arg0)
    {
        if (arg0.Count == 0) return;

        WayPointList Data = Helpers.WayPointListCache.Get();
        try
        {

        Data.CopyFrom(arg0);

        if (CheckLAToken(Data, 151)) 
        { 
        AddWayNode(Data, 0);
        }
        if (CheckLAToken(arg0, 145, 48, 146, 149, 25, 147, 148)) 
        { 
        AddWayNode(arg0, 1);
        ParseTrailingClause(arg0);
        ParseValueSequence(arg0);

        }

        arg0.AddFrom(Data);
        }
        finally
        {
          Helpers.WayPointListCache.Put(Data);
        }
    }
  
    /// <summary>
    /// Zero or more further ParseTrailingClause items. The zero-round exit is tagged when the next
    /// token is 151, the token that follows the group in ParseIdentifierReference.
    /// </summary>
    protected void ParseValueSequence(WayPointList arg0)
    {
        if (arg0.Count == 0) return;

        WayPointList Data = Helpers.WayPointListCache.Get();
        try
        {

        Data.CopyFrom(arg0);

        if (CheckLAToken(Data, 151)) 
        { 
        AddWayNode(Data, 0);
        }
        do
        {
          if (CheckLAToken(arg0, 145, 48, 146, 149, 25, 147, 148)) 
          { 
          AddWayNode(arg0, 1);
          ParseTrailingClause(arg0);
          // Every round's positions are added to Data with tag 0, so the sequence may end after
          // any item.
          ListAddWithWayNode(Data, arg0, 0);

          }

        } while(arg0.Count != 0);

        arg0.MoveFrom(Data);
        }
        finally
        {
          Helpers.WayPointListCache.Put(Data);
        }
    }
  
    /// <summary>
    /// Optional token 26. The skip path is tagged 0 when the next token is in the large set, which
    /// is the one ParseTermSuffix2 uses without token 94.
    /// </summary>
    protected void ParseOptionalTerminator2(WayPointList arg0)
    {
        if (arg0.Count == 0) return;

        WayPointList Data = Helpers.WayPointListCache.Get();
        try
        {

        Data.CopyFrom(arg0);

        if (CheckLAToken(Data, 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160)) 
        { 
        AddWayNode(Data, 0);
        }
        if (CheckLAToken(arg0, 26)) 
        { 
        AddWayNode(arg0, 1);
        Expect(arg0,26);

        }

        arg0.AddFrom(Data);
        }
        finally
        {
          Helpers.WayPointListCache.Put(Data);
        }
    }
  
    /// <summary>
    /// Optional comma-style list: one ParseValue followed by ParseChainTail. The skip path is
    /// always kept with tag 0, and the very large set gates the attempted path.
    /// </summary>
    protected void ParseOperatorChain(WayPointList arg0)
    {
        if (arg0.Count == 0) return;

        WayPointList Data = Helpers.WayPointListCache.Get();
        try
        {

        Data.CopyFrom(arg0);

        AddWayNode(Data, 0);

        if (CheckLAToken(arg0, 63, 134, 105, 167, 75, 49, 94, 6, 204, 131, 159, 174, 52, 85, 65, 9, 67, 158, 183, 7, 214, 166, 210, 177, 153, 5, 148, 14, 99, 160, 211, 206, 207, 179, 147, 70, 157, 57, 100, 141, 55, 165, 190, 175, 161, 180, 178, 11, 184, 59, 187, 27, 3, 12, 194, 2, 152, 101, 93, 4, 53, 199, 98, 212, 197, 171, 54, 193, 76, 191, 64, 185, 202, 15, 192, 203, 13, 8, 188, 205, 209, 186, 162, 200, 84, 60, 216, 10, 213, 215, 208, 69, 68, 195, 142, 176, 181, 196, 103, 66, 16, 106, 198, 156, 47, 163, 50, 51, 155, 201, 189, 164, 78, 17, 182, 58)) 
        { 
        AddWayNode(arg0, 1);
        ParseValue(arg0);
        ParseChainTail(arg0);

        }

        arg0.AddFrom(Data);
        }
        finally
        {
          Helpers.WayPointListCache.Put(Data);
        }
    }
  
    /// <summary>
    /// Zero or more rounds of token 25 followed by ParseValue. Each round's end is added to Data as
    /// an exit tagged 0.
    /// </summary>
    protected void ParseChainTail(WayPointList arg0)
    {
        if (arg0.Count == 0) return;

        WayPointList Data = Helpers.WayPointListCache.Get();
        try
        {

        Data.CopyFrom(arg0);

        AddWayNode(Data, 0);
        do
        {
          if (CheckLAToken(arg0, 25)) 
          { 
          AddWayNode(arg0, 1);
          Expect(arg0,25);
          ParseValue(arg0);
          ListAddWithWayNode(Data, arg0, 0);

          }

        } while(arg0.Count != 0);

        arg0.MoveFrom(Data);
        }
        finally
        {
          Helpers.WayPointListCache.Put(Data);
        }
    }
  
    /// <summary>
    /// Fifteen alternatives. Index 0 has no lookahead test and consumes nothing, so every incoming
    /// position survives unchanged. Indexes 1 to 14 each read one token from 153 to 166.
    /// </summary>
    protected void ParseKeywordToken(WayPointList arg0)
    {
        if (arg0.Count == 0) return;

        WayPointList Data = Helpers.WayPointListCache.Get();
        try
        {

        Data.MoveFrom(arg0);

        WayPointList Temp = Helpers.WayPointListCache.Get();
        try
        {

        arg0.CopyFrom(Data);

        // For example, with lookahead 157 the result holds the unchanged position tagged 0 and a
        // position past 157 tagged 5.
        AddWayNode(arg0, 0);
        Temp.AddFrom(arg0);

        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 153)) 
        { 
        AddWayNode(arg0, 1);
        Expect(arg0,153);

        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 154)) 
        { 
        AddWayNode(arg0, 2);
        Expect(arg0,154);

        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 155)) 
        { 
        AddWayNode(arg0, 3);
        Expect(arg0,155);

        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 156)) 
        { 
        AddWayNode(arg0, 4);
        Expect(arg0,156);

        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 157)) 
        { 
        AddWayNode(arg0, 5);
        Expect(arg0,157);

        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 158)) 
        { 
        AddWayNode(arg0, 6);
        Expect(arg0,158);

        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 159)) 
        { 
        AddWayNode(arg0, 7);
        Expect(arg0,159);

        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 160)) 
        { 
        AddWayNode(arg0, 8);
        Expect(arg0,160);

        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 161)) 
        { 
        AddWayNode(arg0, 9);
        Expect(arg0,161);

        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 162)) 
        { 
        AddWayNode(arg0, 10);
        Expect(arg0,162);

        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 163)) 
        { 
        AddWayNode(arg0, 11);
        Expect(arg0,163);

        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 164)) 
        { 
        AddWayNode(arg0, 12);
        Expect(arg0,164);

        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 165)) 
        { 
        AddWayNode(arg0, 13);
        Expect(arg0,165);

        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 166)) 
        { 
        AddWayNode(arg0, 14);
        Expect(arg0,166);

        Temp.AddFrom(arg0);
        }

        // The result never comes out empty for a non-empty input, because index 0 always
        // contributes.
        arg0.MoveFrom(Temp);
        return;
        }
        finally
        {
          Helpers.WayPointListCache.Put(Temp);
        }
        }
        finally
        {
          Helpers.WayPointListCache.Put(Data);
        }
    }
  
    /// <summary>
    /// Exactly one of four tokens, tagged in the order listed: 51 as 0, 47 as 1, 50 as 2, 152 as 3.
    /// They are the same four tokens that ParseOptionalPostfix tests.
    /// </summary>
    protected void ParseJoinKind(WayPointList arg0)
    {
        if (arg0.Count == 0) return;

        WayPointList Data = Helpers.WayPointListCache.Get();
        try
        {

        Data.MoveFrom(arg0);

        WayPointList Temp = Helpers.WayPointListCache.Get();
        try
        {

        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 51)) 
        { 
        AddWayNode(arg0, 0);
        Expect(arg0,51);

        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 47)) 
        { 
        AddWayNode(arg0, 1);
        Expect(arg0,47);

        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 50)) 
        { 
        AddWayNode(arg0, 2);
        Expect(arg0,50);

        Temp.AddFrom(arg0);
        }


        arg0.CopyFrom(Data);
        if (CheckLAToken(arg0, 152)) 
        { 
        AddWayNode(arg0, 3);
        Expect(arg0,152);

        Temp.AddFrom(arg0);
        }

        // A position whose next token is none of the four is dropped, and arg0 comes back empty if
        // no position matched.
        arg0.MoveFrom(Temp);
        return;
        }
        finally
        {
          Helpers.WayPointListCache.Put(Temp);
        }
        }
        finally
        {
          Helpers.WayPointListCache.Put(Data);
        }
    }
}
}
