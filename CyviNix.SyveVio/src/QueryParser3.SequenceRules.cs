/*
 * Grammar rules for a parser that follows every possible parse path at once. Each rule takes the
 * WayPointList of live paths, advances it by expecting token codes and calling sub-rules in a
 * fixed order, and leaves the paths that survive in the same list. The rules that choose among
 * tokens share ParseTokenAlternatives, which forks the paths once per candidate token and merges
 * the ones that match. Pooled lists come from WayPointListCache and go back to it in finally
 * blocks. Most other rules are fixed sequences or single-call forwarders, so the order of calls in
 * each body is the grammar itself.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class QueryParser3 : BaseParser
{
    /// <summary>
    /// Candidate tokens for ParseOperatorSetOne, a consecutive run of codes. Each token's position
    /// here is the index passed to AddWayNode, so reordering or inserting entries changes the
    /// recorded branch numbers.
    /// </summary>
    private static readonly int[] OperatorSetOneTokens =
    {
        177, 178, 179, 180, 181, 182, 183, 184, 185, 186, 187,
        188, 189, 190, 191, 192, 193, 194, 195, 196, 197, 198,
        199, 200, 201, 202, 203, 204, 205, 206, 207, 208, 209
    };

    /// <summary>
    /// Candidate tokens for ParseKeywordAlternatives, in no numeric order. As with the operator
    /// set, each entry's position is its branch index, so this order must be kept.
    /// </summary>
    private static readonly int[] KeywordAlternativeTokens =
    {
        65, 70, 69, 141, 49, 210, 68, 59, 66, 52, 153, 53, 47, 57,
        58, 51, 54, 50, 155, 156, 64, 157, 158, 159, 152, 160, 55, 211,
        161, 162, 163, 164, 212, 165, 60, 166, 63, 67, 12, 13, 14, 15,
        16, 17, 147, 148, 134, 131, 75, 76, 100, 99, 101, 103, 105, 106
    };

    /// <summary>
    /// Tries every candidate token against the same starting paths and keeps each branch whose
    /// lookahead matches. It collects all matching branches rather than stopping at the first one.
    /// </summary>
    private void ParseTokenAlternatives(WayPointList ways, int[] tokens)
    {
        // With no live paths there is nothing to fork, and returning early avoids taking pooled
        // lists.
        if (ways.Count == 0)
            return;
        WayPointList source = WayPointListCache.Get();
        try
        {
            // The incoming paths are parked in source so that every alternative starts from the
            // same unadvanced state.
            source.MoveFrom(ways);
            WayPointList result = WayPointListCache.Get();
            try
            {
                for (int i = 0; i < tokens.Length; i++)
                {
                    // Resets ways to the saved state. Without this, each later alternative would
                    // start from the paths the previous branch had already advanced.
                    ways.CopyFrom(source);
                    // A one-element array is built on each pass so that CheckLAToken tests only
                    // this candidate.
                    if (this.CheckLAToken(ways, new int[] { tokens[i] }))
                    {
                        // Records which alternative was taken before the token is consumed; for
                        // example, the third entry of the operator set is recorded as 2.
                        this.AddWayNode(ways, i);
                        this.Expect(ways, tokens[i]);
                        result.AddFrom(ways);
                    }
                }
                // Only the collected matching branches are handed back through ways.
                ways.MoveFrom(result);
            }
            finally
            {
                // Returned in finally so the pool gets the list back even if a nested rule throws.
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(source);
        }
    }

    protected void ParseOperatorSetOne(WayPointList ways)
    {
        ParseTokenAlternatives(ways, OperatorSetOneTokens);
    }

    protected void ParseKeywordAlternatives(WayPointList ways)
    {
        ParseTokenAlternatives(ways, KeywordAlternativeTokens);
    }

    /// <summary>
    /// Entry rule; it delegates everything to ParseQueryBody.
    /// </summary>
    public void ParseExpression(WayPointList ways)
    {
        ParseQueryBody(ways);
    }

    /// <summary>
    /// Seven sub-rules applied in order to one path set; each sees whatever paths the previous one
    /// left.
    /// </summary>
    public void ParseQueryBody(WayPointList ways)
    {
        ParseCommaSeparatedWays(ways);
        ParseOptionalJoinTail(ways);
        ParseJoinCondition(ways);
        ParseUnionTail(ways);
        ParseEqualityTail(ways);
        ParseRelationalTail(ways);
        ParseAdditiveList(ways);
    }

    public void ParseKeywordClause(WayPointList ways)
    {
        // Token 24 must come first, and then the where clause and assignment list follow in that
        // order.
        Expect(ways, 24);
        ParseWhereClause(ways);
        ParseAssignmentList(ways);
    }

    public void ParseJoinCondition(WayPointList ways)
    {
        ParseRelation(ways);
        ParseComparisonSuffix(ways);
    }

    public void ParseListClause(WayPointList ways)
    {
        Expect(ways, 29);
        Expect(ways, 30);
        ParseFactor(ways);
        ParseSubscriptList(ways);
    }

    public void ParseParenthesizedGroup2(WayPointList ways)
    {
        Expect(ways, 61);
        ParseBetweenSuffix(ways);
    }

    public void ParseOrderClause(WayPointList ways)
    {
        Expect(ways, 46);
        Expect(ways, 27);
        ParseJoinClause(ways);
        ParseIndexedList(ways);
        Expect(ways, 28);
    }

    public void ParseSubExpression(WayPointList ways)
    {
        // Shares ParseJoinCondition with ParseQueryBody, so changes to that rule affect both.
        ParseJoinCondition(ways);
        ParseCallSuffix(ways);
    }

    /// <summary>
    /// Uses the same 27 … 28 enclosure around a sub-rule that ParseOrderClause, ParseLimitClause,
    /// ParseHavingClause and ParseGroupByClause use.
    /// </summary>
    public void ParseWhereClause(WayPointList ways)
    {
        ParseTerm(ways);
        Expect(ways, 26);
        Expect(ways, 27);
        ParseSubExpression(ways);
        Expect(ways, 28);
    }

    public void ParseTerm(WayPointList ways)
    {
        ParseComparisonOperator(ways);
    }

    public void ParseFactor(WayPointList ways)
    {
        ParseValue(ways);
        ParseUnaryOperatorTail(ways);
    }

    /// <summary>
    /// Called from ParseFactor, ParseGroupedList, ParseOperand, ParseCastExpression,
    /// ParseUnionClause and ParseSubquery, so a change here reaches all of them.
    /// </summary>
    public void ParseValue(WayPointList ways)
    {
        ParseSearchCondition(ways);
    }

    public void ParseRelation(WayPointList ways)
    {
        ParseParenthesizedOrAccess(ways);
    }

    public void ParseAssignment(WayPointList ways)
    {
        ParseFromClause(ways);
        ParseCastSuffix(ways);
        ParseAliasTail(ways);
        ParseOrderTail(ways);
        ParseAsTail(ways);
    }

    public void ParseFromClause(WayPointList ways)
    {
        Expect(ways, 39);
        ParseJoinOperand(ways);
        ParseExistsTail(ways);
        ParseTableReference(ways);
    }

    public void ParseNamedItem(WayPointList ways)
    {
        Expect(ways, 144);
        ParseExpressionTail(ways);
    }

    public void ParseCombinedItem(WayPointList ways)
    {
        ParseCallArguments(ways);
        ParseGroupList(ways);
    }

    public void ParseGroupedList(WayPointList ways)
    {
        Expect(ways, 45);
        Expect(ways, 30);
        ParseValue(ways);
        ParseFilterList(ways);
    }

    public void ParseTableReference(WayPointList ways)
    {
        ParseSelectList(ways);
    }

    public void ParseJoinClause(WayPointList ways)
    {
        ParsePredicate(ways);
    }

    public void ParseOperand(WayPointList ways)
    {
        ParseValue(ways);
        ParseExpressionList(ways);
    }

    public void ParseCallArguments(WayPointList ways)
    {
        ParseArgumentList(ways);
        ParseKeywordList(ways);
    }

    public void ParseArgumentList(WayPointList ways)
    {
        ParseLikePredicate(ways);
    }

    public void ParseAlias(WayPointList ways)
    {
        ParseExpressionTerm(ways);
    }

    public void ParseIdentifierList(WayPointList ways)
    {
        ParseComparisonOperators(ways);
    }

    /// <summary>
    /// The optional modifier is parsed before the 27 … 28 enclosure, unlike ParseWhereClause, which
    /// parses a term first and expects token 26 before it.
    /// </summary>
    public void ParseLimitClause(WayPointList ways)
    {
        ParseOptionalKeywordModifier(ways);
        Expect(ways, 27);
        ParseSubExpression(ways);
        Expect(ways, 28);
    }

    public void ParseSearchCondition(WayPointList ways)
    {
        ParsePredicate2(ways);
        ParseOperatorSequence(ways);
    }

    public void ParsePredicate2(WayPointList ways)
    {
        ParseComparison(ways);
        ParseMultiplicativeSequence(ways);
    }

    public void ParseComparison(WayPointList ways)
    {
        ParseUnaryExpression(ways);
    }

    public void ParseNullTest2(WayPointList ways)
    {
        ParsePrimaryExpression(ways);
    }

    public void ParseLikeTest(WayPointList ways)
    {
        ParseLiteralValue(ways);
    }

    public void ParseBetweenTest(WayPointList ways)
    {
        ParseOptionalPredicateSuffix(ways);
        ParseComparisonOperand(ways);
    }

    public void ParseHavingClause(WayPointList ways)
    {
        ParseQueryBody2(ways);
        Expect(ways, 27);
        ParseParenthesizedExpression(ways);
        Expect(ways, 28);
    }

    /// <summary>
    /// The call and token 96 come before the enclosure, which holds two sub-rules before token 28
    /// closes it.
    /// </summary>
    public void ParseGroupByClause(WayPointList ways)
    {
        ParseCallWithArguments(ways);
        Expect(ways, 96);
        Expect(ways, 27);
        ParseSubscriptChain(ways);
        ParseParenthesizedSuffix(ways);
        Expect(ways, 28);
    }

    /// <summary>
    /// Opens with 171 and closes with 173, with two sub-rules in between.
    /// </summary>
    public void ParseCaseExpression(WayPointList ways)
    {
        Expect(ways, 171);
        ParseBetweenPredicate(ways);
        ParseLogicalOrTail(ways);
        Expect(ways, 173);
    }

    /// <summary>
    /// Tokens 167, 168 and 170 separate a combined item, a value and a logical-and tail, in that
    /// order.
    /// </summary>
    public void ParseCastExpression(WayPointList ways)
    {
        Expect(ways, 167);
        ParseCombinedItem(ways);
        Expect(ways, 168);
        ParseValue(ways);
        ParseLogicalAndTail(ways);
        Expect(ways, 170);
    }

    /// <summary>
    /// Places ParseValue before ParseSetPart with token 26 between them, while ParseSubquery
    /// reverses the order and uses token 25.
    /// </summary>
    public void ParseUnionClause(WayPointList ways)
    {
        Expect(ways, 141);
        Expect(ways, 27);
        ParseValue(ways);
        Expect(ways, 26);
        ParseSetPart(ways);
        Expect(ways, 28);
    }

    public void ParseSubquery(WayPointList ways)
    {
        Expect(ways, 142);
        Expect(ways, 27);
        ParseSetPart(ways);
        Expect(ways, 25);
        ParseValue(ways);
        ParseDotTypedName(ways);
        Expect(ways, 28);
    }

    /// <summary>
    /// ParseFunctionCall, ParseQualifiedName, ParseMemberAccess and ParseExistsTest all open with
    /// 98 and close with 102; they differ after the first token.
    /// </summary>
    public void ParseFunctionCall(WayPointList ways)
    {
        Expect(ways, 98);
        ParseJoinKeyword(ways);
        Expect(ways, 8);
        Expect(ways, 102);
    }

    public void ParseQualifiedName(WayPointList ways)
    {
        Expect(ways, 98);
        Expect(ways, 103);
        Expect(ways, 8);
        Expect(ways, 102);
    }

    public void ParseMemberAccess(WayPointList ways)
    {
        Expect(ways, 98);
        ParseNullTest(ways);
        Expect(ways, 105);
        ParseSelectItem(ways);
        Expect(ways, 102);
    }

    public void ParseExistsTest(WayPointList ways)
    {
        Expect(ways, 98);
        Expect(ways, 106);
        // The nested having clause brings its own 27 … 28 enclosure inside the 106 … 102 tokens.
        ParseHavingClause(ways);
        Expect(ways, 102);
    }
}
}
