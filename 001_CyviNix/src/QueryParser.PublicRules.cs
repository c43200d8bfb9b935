/*
 * Grammar rules for a parser that carries a whole WayPointList of candidate positions through each
 * rule instead of a single cursor, so several parse paths advance side by side. Sequence rules
 * call sub-rules and Expect in order on the same list, so each step sees the paths the previous
 * one left. Optional parts and choices copy the list, mark each branch with AddWayNode using the
 * branch's index, and merge the branches back into the caller's list. Scratch lists come from
 * WayPointListCache and go back in finally blocks, so they are returned even when a sub-rule
 * throws.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class QueryParser : BaseParser
{
    /// <summary>
    /// Tokens offered by ParseSuffixAlternatives; each token's index here is the way node recorded
    /// for its branch.
    /// </summary>
    private static readonly int[] SuffixTokens = new int[] { 73, 74, 75 };

    /// <summary>
    /// Choices for ParseKeywordAlternatives2, in branch order: token 8 is branch 0, token 10 is
    /// branch 1, and 44 is the last. Reordering or inserting entries renumbers the way nodes of
    /// every later entry.
    /// </summary>
    private static readonly int[] KeywordTokens = new int[]
    {
        8, 10, 9, 11, 12,
        78, 79, 80, 81, 82, 83, 84, 85, 86, 87,
        88, 89, 90, 91, 92, 93, 94, 95, 96, 97,
        98, 99, 100, 101, 102, 103, 104, 105, 106, 107,
        108, 109, 110, 111, 112, 113, 114, 115, 116, 117,
        118, 119, 120, 121, 122, 123, 124, 125, 126, 127,
        43, 44
    };

    /// <summary>
    /// Tries each token as its own branch, starting every time from the same saved paths. Only
    /// branches whose lookahead matched are collected, and the list takes over that union, so this
    /// is a required choice rather than an optional one.
    /// </summary>
    private void ParseSingleTokenAlternatives(WayPointList list, int[] tokens)
    {
        // With no live paths there is nothing to branch from, and no scratch list is borrowed.
        if (list.Count == 0)
        {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try
        {
            // The incoming paths move into start and are restored into list before each try, so
            // one branch's Expect cannot advance the next branch's starting point.
            start.MoveFrom(list);
            WayPointList result = WayPointListCache.Get();
            try
            {
                for (int i = 0; i < tokens.Length; i++)
                {
                    list.CopyFrom(start);
                    if (CheckLAToken(list, new int[] { tokens[i] }))
                    {
                        AddWayNode(list, i);
                        Expect(list, tokens[i]);
                        result.AddFrom(list);
                    }
                }
                list.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional group of tokens 28, 1, 29. The skipped copy is tagged way node 0 and the taken
    /// branch way node 1; both end up in list.
    /// </summary>
    protected void ParseOptionalParenthesized(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            // Copied before list is advanced, so skipped keeps the positions from before the
            // group.
            skipped.CopyFrom(list);
            AddWayNode(skipped, 0);
            if (CheckLAToken(list, new int[] { 28 }))
            {
                AddWayNode(list, 1);
                Expect(list, 28);
                Expect(list, 1);
                Expect(list, 29);
            }
            list.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    protected void ParseSuffixAlternatives(WayPointList list)
    {
        ParseSingleTokenAlternatives(list, SuffixTokens);
    }

    /// <summary>
    /// Same shape as ParseOptionalParenthesized, but an optional signed number may follow token 1
    /// before the closing 29.
    /// </summary>
    protected void ParseParenthesizedSequence(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(list);
            AddWayNode(skipped, 0);
            if (CheckLAToken(list, new int[] { 28 }))
            {
                AddWayNode(list, 1);
                Expect(list, 28);
                Expect(list, 1);
                ParseOptionalSignedNumber(list);
                Expect(list, 29);
            }
            list.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Optional pair 21, 1. The skipping path is tagged way node 0 only when 29 can come next,
    /// which matches the 29 that ParseParenthesizedSequence expects right after this rule.
    /// </summary>
    protected void ParseOptionalSignedNumber(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(list);
            // Lookahead is checked on the copy, not on list, so the skip test looks at positions
            // before any token 21 is consumed.
            if (CheckLAToken(skipped, new int[] { 29 }))
            {
                AddWayNode(skipped, 0);
            }
            if (CheckLAToken(list, new int[] { 21 }))
            {
                AddWayNode(list, 1);
                Expect(list, 21);
                Expect(list, 1);
            }
            // Taken and skipped paths are merged, so later rules run over both.
            list.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    protected void ParseKeywordAlternatives2(WayPointList list)
    {
        ParseSingleTokenAlternatives(list, KeywordTokens);
    }

    /// <summary>
    /// Statement is the repeated items followed by an optional token 18; most rules below are fixed
    /// sequences in the order listed.
    /// </summary>
    public void ParseStatement(WayPointList list)
    {
        ParseRepeatedItems2(list);
        ParseOptionalToken18(list);
    }

    public void ParseRepeatedItems2(WayPointList list)
    {
        ParseItemWithTail(list);
        ParseOptionalToken19Clause(list);
        ParseOptionalSecondToken18(list);
    }

    public void ParseItemWithTail(WayPointList list)
    {
        ParseLeadingKeyword(list);
        ParseRepeatedTokens24To26(list);
    }

    /// <summary>
    /// Tokens 19 and 20 are required before the trailing part, and any 21-led repetitions come
    /// after it.
    /// </summary>
    public void ParseSeparatedList(WayPointList list)
    {
        Expect(list, 19);
        Expect(list, 20);
        ParseTrailingPart(list);
        ParseRepeatedToken21Clause(list);
    }

    public void ParseLeadingItem(WayPointList list)
    {
        ParseItemWithTail(list);
        ParseOptionalTokenNineteenClause(list);
    }

    public void ParseTrailingPart(WayPointList list)
    {
        ParseSimpleItem(list);
        ParseOptional22Or23Group(list);
    }

    public void ParseSimpleItem(WayPointList list)
    {
        ParseExpressionTerm(list);
    }

    public void ParseLeadingKeyword(WayPointList list)
    {
        ParseAlternatives32And28Block(list);
    }

    public void ParseOptionalClauses(WayPointList list)
    {
        ParseClauseBody(list);
        ParseOptionalToken39Clause(list);
        ParseOptionalToken30Clause(list);
        ParseOptionalToken34Clause(list);
        ParseOptionalToken31Clause(list);
    }

    public void ParseClauseBody(WayPointList list)
    {
        Expect(list, 32);
        ParseAlternatives27And33(list);
        ParseNestedGroup(list);
    }

    /// <summary>
    /// Token 39 is required first, and the token-set clause after it is optional.
    /// </summary>
    public void ParseTerminatedBlock(WayPointList list)
    {
        Expect(list, 39);
        ParseOptionalTokenSetClause(list);
    }

    public void ParseOperand(WayPointList list)
    {
        ParseCompoundOperand(list);
        ParseRepeatedToken40Clause(list);
    }

    /// <summary>
    /// Tokens 34 and 20 come before the first item, and further items are handled by the 21-led
    /// repetition.
    /// </summary>
    public void ParseCommaSeparated(WayPointList list)
    {
        Expect(list, 34);
        Expect(list, 20);
        ParseSimpleItem(list);
        ParseRepeatedToken21Variant(list);
    }

    public void ParseNestedGroup(WayPointList list)
    {
        ParseOptionalTokenSetThenList(list);
    }

    public void ParseFunctionCall(WayPointList list)
    {
        ParseAlternativesWithTokenSets(list);
    }

    public void ParseLiteralValue(WayPointList list)
    {
        ParseAlternativesWithToken7(list);
    }

    public void ParseQualifiedName(WayPointList list)
    {
        ParseOptionalSetThenExpect77(list);
        ParseTerminalToken(list);
    }

    public void ParseAliasedItem(WayPointList list)
    {
        ParseIdentifierPart(list);
        ParseCommaSeparatedItems(list);
    }

    public void ParseIdentifierPart(WayPointList list)
    {
        ParseSelectOptionalPart(list);
    }

    public void ParseDottedPath(WayPointList list)
    {
        ParseOptionalKeywordSpec(list);
        ParseTerminalToken(list);
    }

    public void ParseWildcardItem(WayPointList list)
    {
        ParseTableReference(list);
    }

    public void ParseTerminalToken(WayPointList list)
    {
        ParseTypedOperand(list);
    }

    public void ParseSemicolonEnd(WayPointList list)
    {
        Expect(list, 7);
    }

    public void ParseItemWithSuffix(WayPointList list)
    {
        ParseSimpleItem(list);
        ParseRepeatedTerms(list);
    }

    public void ParseCompoundOperand(WayPointList list)
    {
        ParseBareOperand(list);
        ParseRepeatedItems(list);
    }

    public void ParseBareOperand(WayPointList list)
    {
        ParsePredicateOperand(list);
    }

    public void ParseOptionalModifier(WayPointList list)
    {
        ParseFunctionCallArgs(list);
    }

    public void ParseKeywordModifier(WayPointList list)
    {
        ParseKeywordAlternatives(list);
    }

    /// <summary>
    /// The inner ParseLeadingItem runs between required tokens 28 and 29, after the join keyword.
    /// </summary>
    public void ParseBracketedExpression(WayPointList list)
    {
        ParseJoinKeyword(list);
        Expect(list, 28);
        ParseLeadingItem(list);
        Expect(list, 29);
    }

    public void ParseExpressionTerm(WayPointList list)
    {
        ParseFactor(list);
        ParseOrderByItems(list);
    }

    public void ParseFactor(WayPointList list)
    {
        ParseAtom(list);
        ParseGroupingItems(list);
    }

    public void ParseAtom(WayPointList list)
    {
        ParseRangeSpecifier(list);
    }

    public void ParseUnaryPrefix(WayPointList list)
    {
        ParsePrimaryExpression(list);
    }

    public void ParseCastExpression(WayPointList list)
    {
        ParsePathStep(list);
    }

    public void ParseIndexedAccess(WayPointList list)
    {
        ParseAdditiveChain(list);
        ParseTerminalToken(list);
    }

    /// <summary>
    /// The clause body comes first, then the token suffix enclosed by required tokens 28 and 29.
    /// </summary>
    public void ParseSubqueryExpression(WayPointList list)
    {
        ParseClauseBody2(list);
        Expect(list, 28);
        ParseTokenSuffix(list);
        Expect(list, 29);
    }

    /// <summary>
    /// Required 59 opens and required 63 closes, with the angle group and optional qualifier
    /// between them in that order.
    /// </summary>
    public void ParseCaseExpression(WayPointList list)
    {
        Expect(list, 59);
        ParseAngleGroup(list);
        ParseOptionalQualifier(list);
        Expect(list, 63);
    }
}
