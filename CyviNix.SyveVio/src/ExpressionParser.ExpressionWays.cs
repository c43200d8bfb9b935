/*
 * Implements a set of grammar rules, each as a method that works on a WayPointList holding every
 * parse path still alive rather than one position. Rules with alternatives park the incoming paths
 * in a pooled start list and reset ways from it before each branch. Each branch runs only when
 * CheckLAToken accepts its lookahead set, and its survivors are collected into a result list that
 * becomes the new ways. Optional parts keep a skip list beside the taken path and merge both at
 * the end. Every pooled list goes back to WayPointListCache in a finally block, and every rule
 * returns at once when ways is empty.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class ExpressionParser : BaseParser
{
    #region Token sets

    /// <summary>
    /// Base lookahead set that the other identifier-like sets extend. Branches gated by it run when
    /// the next token is one of these numbers.
    /// </summary>
    private static readonly int[] IdentifierFirst = new int[] { 158, 174, 156, 14, 104, 108, 153, 11, 90, 168, 172, 69, 92, 146, 145, 167, 106, 144, 12, 5, 152, 143, 169, 171, 154, 159, 142, 88, 87, 13, 155, 107, 86, 161, 149, 165, 166, 164, 170, 18, 160, 105, 150, 148, 16, 147, 162, 157, 163, 4, 93, 103, 68, 173, 15, 17, 151 };

    /// <summary>
    /// Same as IdentifierFirst plus token 7. The overlap lets an identifier token start both a
    /// table-reference branch and a group-item branch at once.
    /// </summary>
    private static readonly int[] TableReferenceFirst = new int[] { 158, 174, 156, 14, 104, 108, 153, 11, 90, 168, 172, 69, 92, 146, 145, 167, 106, 144, 12, 5, 152, 143, 169, 171, 154, 7, 159, 142, 88, 87, 13, 155, 107, 86, 161, 149, 165, 166, 164, 170, 18, 160, 105, 150, 148, 16, 147, 162, 157, 163, 4, 93, 103, 68, 173, 15, 17, 151 };

    /// <summary>
    /// IdentifierFirst plus token 81, which the suffix rules also consume with Expect(81).
    /// </summary>
    private static readonly int[] GroupItemFirst = new int[] { 158, 174, 156, 14, 104, 108, 81, 153, 11, 90, 168, 172, 69, 92, 146, 145, 167, 106, 144, 12, 5, 152, 143, 169, 171, 154, 159, 142, 88, 87, 13, 155, 107, 86, 161, 149, 165, 166, 164, 170, 18, 160, 105, 150, 148, 16, 147, 162, 157, 163, 4, 93, 103, 68, 173, 15, 17, 151 };

    /// <summary>
    /// Widest lookahead set, used for the general expression branch of ParseExpressionChain. It
    /// shares most of its tokens with the narrower sets, so that branch usually runs alongside
    /// others.
    /// </summary>
    private static readonly int[] ExpressionFirst = new int[] { 107, 168, 170, 16, 173, 13, 169, 180, 4, 87, 140, 160, 148, 2, 175, 159, 17, 176, 138, 86, 11, 96, 162, 60, 151, 171, 178, 95, 14, 161, 69, 142, 152, 77, 85, 153, 179, 177, 164, 68, 71, 172, 94, 165, 166, 147, 150, 10, 98, 158, 5, 88, 143, 41, 156, 104, 8, 103, 9, 108, 97, 146, 92, 3, 137, 154, 82, 167, 12, 15, 18, 106, 174, 7, 163, 76, 149, 90, 155, 144, 145, 61, 157, 105, 181, 93 };

    /// <summary>
    /// TableReferenceFirst plus token 55, the token ParseOptionalKeyword can consume before a table
    /// reference.
    /// </summary>
    private static readonly int[] OptionalKeywordFirst = new int[] { 158, 174, 156, 14, 104, 108, 153, 11, 90, 168, 172, 69, 92, 146, 145, 167, 106, 55, 144, 12, 5, 152, 143, 169, 171, 154, 7, 159, 142, 88, 87, 13, 155, 107, 86, 161, 149, 165, 166, 164, 170, 18, 160, 105, 150, 148, 16, 147, 162, 157, 163, 4, 93, 103, 68, 173, 15, 17, 151 };

    /// <summary>
    /// IdentifierFirst plus token 55; gates the optional tails that call ParseCaseExpression.
    /// </summary>
    private static readonly int[] SuffixClauseFirst = new int[] { 158, 174, 156, 14, 104, 108, 153, 11, 90, 168, 172, 69, 92, 146, 145, 167, 106, 55, 144, 12, 5, 152, 143, 169, 171, 154, 159, 142, 88, 87, 13, 155, 107, 86, 161, 149, 165, 166, 164, 170, 18, 160, 105, 150, 148, 16, 147, 162, 157, 163, 4, 93, 103, 68, 173, 15, 17, 151 };

    /// <summary>
    /// GroupItemFirst plus token 41. This lets ParseCallArguments branch 0 also start on the same
    /// token that branch 1 accepts.
    /// </summary>
    private static readonly int[] SortKeyFirst = new int[] { 158, 174, 156, 14, 104, 108, 81, 153, 11, 90, 168, 172, 69, 92, 41, 145, 167, 106, 144, 12, 5, 152, 143, 169, 171, 154, 159, 142, 88, 87, 13, 155, 107, 86, 161, 149, 165, 166, 164, 170, 18, 160, 105, 150, 148, 16, 147, 162, 157, 146, 163, 4, 93, 103, 68, 173, 15, 17, 151 };

    /// <summary>
    /// Exactly the token numbers that ParseRangeOrBetween's three branches begin with. They are
    /// reused to gate the repeated and escape tails.
    /// </summary>
    private static readonly int[] ComparisonFirst = new int[] { 58, 57, 34, 60, 61, 62, 59 };

    #endregion

    #region Expression rules

    /// <summary>
    /// Four-way alternative. Branch 0 takes token 52 alone. Branch 1 is a table reference, token
    /// 53, then an additive expression. Branch 2 is a group item, then token 54. Branch 3 is an
    /// additive expression with an operand tail. Because the last three sets overlap, a lookahead
    /// of 158 passes all three checks, so branches 1–3 all run from the same start and result holds
    /// the paths each one leaves.
    /// </summary>
    protected void ParseExpressionChain(WayPointList ways)
    {
        // With no live paths there is nothing to extend. Returning here also avoids taking lists
        // from the cache.
        if (ways.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            // The start list takes over the incoming paths, so ways can be rebuilt for each branch
            // below.
            start.MoveFrom(ways);
            WayPointList result = WayPointListCache.Get();
            try
            {
                // Resetting from start before every branch keeps one branch's progress from
                // leaking into the next.
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 52 }))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 52);
                    // Paths that survive a branch accumulate in result. Paths that failed inside
                    // it are expected to be gone from ways by now.
                    result.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, TableReferenceFirst))
                {
                    AddWayNode(ways, 1);
                    ParseTableReference2(ways);
                    Expect(ways, 53);
                    ParseAdditiveExpression(ways);
                    result.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, GroupItemFirst))
                {
                    AddWayNode(ways, 2);
                    ParseGroupItem(ways);
                    Expect(ways, 54);
                    result.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, ExpressionFirst))
                {
                    AddWayNode(ways, 3);
                    ParseAdditiveExpression(ways);
                    ParseOperandTail(ways);
                    result.AddFrom(ways);
                }
                // The union of all branches becomes the rule's output. If no branch matched, ways
                // ends up empty and callers see a dead path set.
                ways.MoveFrom(result);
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
    /// Optional tail. The skip copy, tagged 0, stands for "tail absent". When the lookahead is in
    /// OptionalKeywordFirst, ways is tagged 1 and parses the optional keyword followed by a table
    /// reference. Both sets are then merged, so both outcomes are carried forward.
    /// </summary>
    protected void ParseOperandTail(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        WayPointList skip = WayPointListCache.Get();
        try
        {
            // The skip copy is taken before ways is touched, so it still holds the paths as they
            // were on entry.
            skip.CopyFrom(ways);
            AddWayNode(skip, 0);
            if (CheckLAToken(ways, OptionalKeywordFirst))
            {
                AddWayNode(ways, 1);
                ParseOptionalKeyword(ways);
                ParseTableReference2(ways);
            }
            // The skip paths are merged back whether or not the optional branch ran.
            ways.AddFrom(skip);
        }
        finally
        {
            WayPointListCache.Put(skip);
        }
    }

    /// <summary>
    /// Optional token 55. The skip path is tagged 0 only when CheckLAToken accepts
    /// TableReferenceFirst, which matches ParseOperandTail calling ParseTableReference2 next. The
    /// taken path, tagged 1, consumes 55.
    /// </summary>
    protected void ParseOptionalKeyword(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        WayPointList skip = WayPointListCache.Get();
        try
        {
            skip.CopyFrom(ways);
            if (CheckLAToken(skip, TableReferenceFirst))
                AddWayNode(skip, 0);
            if (CheckLAToken(ways, new int[] { 55 }))
            {
                AddWayNode(ways, 1);
                Expect(ways, 55);
            }
            ways.AddFrom(skip);
        }
        finally
        {
            WayPointListCache.Put(skip);
        }
    }

    /// <summary>
    /// Optional group. The skip path is tagged when an IdentifierFirst token follows. The taken
    /// path runs ParseAdditiveSuffix, then ParseNegatedOperand, then consumes token 81, so each
    /// level ends with its own 81.
    /// </summary>
    protected void ParseComparisonSuffix(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        WayPointList skip = WayPointListCache.Get();
        try
        {
            skip.CopyFrom(ways);
            if (CheckLAToken(skip, IdentifierFirst))
                AddWayNode(skip, 0);
            if (CheckLAToken(ways, GroupItemFirst))
            {
                AddWayNode(ways, 1);
                ParseAdditiveSuffix(ways);
                ParseNegatedOperand(ways);
                // Token 81 closes this level after the nested suffix and operand.
                Expect(ways, 81);
            }
            ways.AddFrom(skip);
        }
        finally
        {
            WayPointListCache.Put(skip);
        }
    }

    /// <summary>
    /// Same optional shape as ParseComparisonSuffix, one level deeper. The taken path runs
    /// ParseMultiplicativeSuffix and ParseSignedOperand, then token 81. Both the skip and taken
    /// checks use GroupItemFirst, so either can apply to the same lookahead.
    /// </summary>
    protected void ParseAdditiveSuffix(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        WayPointList skip = WayPointListCache.Get();
        try
        {
            skip.CopyFrom(ways);
            if (CheckLAToken(skip, GroupItemFirst))
                AddWayNode(skip, 0);
            if (CheckLAToken(ways, GroupItemFirst))
            {
                AddWayNode(ways, 1);
                ParseMultiplicativeSuffix(ways);
                ParseSignedOperand(ways);
                Expect(ways, 81);
            }
            ways.AddFrom(skip);
        }
        finally
        {
            WayPointListCache.Put(skip);
        }
    }

    /// <summary>
    /// Innermost optional level of the chain. The taken path runs ParseUnaryPrefix, then requires
    /// token 81.
    /// </summary>
    protected void ParseMultiplicativeSuffix(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        WayPointList skip = WayPointListCache.Get();
        try
        {
            skip.CopyFrom(ways);
            if (CheckLAToken(skip, GroupItemFirst))
                AddWayNode(skip, 0);
            if (CheckLAToken(ways, GroupItemFirst))
            {
                AddWayNode(ways, 1);
                ParseUnaryPrefix(ways);
                Expect(ways, 81);
            }
            ways.AddFrom(skip);
        }
        finally
        {
            WayPointListCache.Put(skip);
        }
    }

    /// <summary>
    /// Two alternatives: an alias for IdentifierFirst tokens, or branch 1 on token 81. Branch 1
    /// only records its index and consumes nothing, leaving the 81 for the caller's Expect(81).
    /// </summary>
    protected void ParseUnaryPrefix(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(ways);
            WayPointList result = WayPointListCache.Get();
            try
            {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, IdentifierFirst))
                {
                    AddWayNode(ways, 0);
                    ParseAlias(ways);
                    result.AddFrom(ways);
                }
                ways.CopyFrom(start);
                // Branch 1 has no Expect. It tags the path so that ParseMultiplicativeSuffix can
                // consume the 81 itself.
                if (CheckLAToken(ways, new int[] { 81 }))
                {
                    AddWayNode(ways, 1);
                    result.AddFrom(ways);
                }
                ways.MoveFrom(result);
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
    /// Same two-branch body as ParseUnaryPrefix. Branch 1 again leaves token 81 unconsumed for
    /// ParseAdditiveSuffix.
    /// </summary>
    protected void ParseSignedOperand(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(ways);
            WayPointList result = WayPointListCache.Get();
            try
            {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, IdentifierFirst))
                {
                    AddWayNode(ways, 0);
                    ParseAlias(ways);
                    result.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 81 }))
                {
                    AddWayNode(ways, 1);
                    result.AddFrom(ways);
                }
                ways.MoveFrom(result);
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
    /// Same two-branch body as ParseUnaryPrefix and ParseSignedOperand. Here the caller that
    /// consumes token 81 is ParseComparisonSuffix.
    /// </summary>
    protected void ParseNegatedOperand(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(ways);
            WayPointList result = WayPointListCache.Get();
            try
            {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, IdentifierFirst))
                {
                    AddWayNode(ways, 0);
                    ParseAlias(ways);
                    result.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 81 }))
                {
                    AddWayNode(ways, 1);
                    result.AddFrom(ways);
                }
                ways.MoveFrom(result);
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
    /// Zero-or-more repetition. The done list starts as the zero-repetition case, tagged 0. Each
    /// pass that sees a ComparisonFirst token tags 1, parses a function call and adds the surviving
    /// paths to done. At the end, done replaces ways.
    /// </summary>
    protected void ParseRepeatedOperator(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        WayPointList done = WayPointListCache.Get();
        try
        {
            done.CopyFrom(ways);
            AddWayNode(done, 0);
            // The loop ends only when ways has no paths left. Each round's survivors are saved
            // into done before ways moves on.
            do
            {
                if (CheckLAToken(ways, ComparisonFirst))
                {
                    AddWayNode(ways, 1);
                    ParseFunctionCall(ways);
                    // Every completed repetition is added to done, so paths that stop after one,
                    // two or more repetitions all come out together.
                    ListAddWithWayNode(done, ways, 0);
                }
            } while (ways.Count != 0);
            ways.MoveFrom(done);
        }
        finally
        {
            WayPointListCache.Put(done);
        }
    }

    /// <summary>
    /// Three alternatives. Branch 0 is token 41 followed by call arguments. Branches 1 and 2 both
    /// start with a group item. Branch 1 continues with 41, a cast expression, 42 and an optional
    /// alias. Branch 2 continues with an optional order suffix.
    /// </summary>
    protected void ParseParenthesizedList(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(ways);
            WayPointList result = WayPointListCache.Get();
            try
            {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 41 }))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 41);
                    ParseCallArguments(ways);
                    result.AddFrom(ways);
                }
                ways.CopyFrom(start);
                // Branches 1 and 2 share GroupItemFirst, so both always run together. Which one
                // survives is decided by the tokens after the group item.
                if (CheckLAToken(ways, GroupItemFirst))
                {
                    AddWayNode(ways, 1);
                    ParseGroupItem(ways);
                    Expect(ways, 41);
                    ParseCastExpression(ways);
                    Expect(ways, 42);
                    ParseOptionalAlias(ways);
                    result.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, GroupItemFirst))
                {
                    AddWayNode(ways, 2);
                    ParseGroupItem(ways);
                    ParseOptionalOrderSuffix(ways);
                    result.AddFrom(ways);
                }
                // Paths from all matching branches are handed back together.
                ways.MoveFrom(result);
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
    /// Two alternatives. Branch 0 is a sort key then token 42. Branch 1 is a set operand, 42, an
    /// optional suffix clause and an optional bracketed argument. Token 41 is in SortKeyFirst and
    /// in branch 1's set, so a lookahead of 41 starts both.
    /// </summary>
    protected void ParseCallArguments(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(ways);
            WayPointList result = WayPointListCache.Get();
            try
            {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, SortKeyFirst))
                {
                    AddWayNode(ways, 0);
                    ParseSortKey(ways);
                    Expect(ways, 42);
                    result.AddFrom(ways);
                }
                ways.CopyFrom(start);
                // Branch 1 accepts tokens 45 and 41.
                if (CheckLAToken(ways, new int[] { 45, 41 }))
                {
                    AddWayNode(ways, 1);
                    ParseSetOperand(ways);
                    Expect(ways, 42);
                    ParseOptionalSuffixClause(ways);
                    ParseBracketedArgument(ways);
                    result.AddFrom(ways);
                }
                ways.MoveFrom(result);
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
    /// Optional tail. The skip copy is tagged 0 unconditionally. When the lookahead is in
    /// SuffixClauseFirst, ways is tagged 1 and runs ParseCaseExpression. ParseOptionalAlias and
    /// ParseOptionalOrderSuffix have the same body.
    /// </summary>
    protected void ParseOptionalSuffixClause(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        WayPointList skip = WayPointListCache.Get();
        try
        {
            skip.CopyFrom(ways);
            AddWayNode(skip, 0);
            if (CheckLAToken(ways, SuffixClauseFirst))
            {
                AddWayNode(ways, 1);
                ParseCaseExpression(ways);
            }
            ways.AddFrom(skip);
        }
        finally
        {
            WayPointListCache.Put(skip);
        }
    }

    /// <summary>
    /// Optional tail of token 41, a from-item and token 42. The skip copy, tagged 0, keeps the case
    /// where it is absent.
    /// </summary>
    protected void ParseBracketedArgument(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        WayPointList skip = WayPointListCache.Get();
        try
        {
            skip.CopyFrom(ways);
            AddWayNode(skip, 0);
            if (CheckLAToken(ways, new int[] { 41 }))
            {
                AddWayNode(ways, 1);
                Expect(ways, 41);
                ParseFromItem(ways);
                Expect(ways, 42);
            }
            ways.AddFrom(skip);
        }
        finally
        {
            WayPointListCache.Put(skip);
        }
    }

    /// <summary>
    /// Same body as ParseOptionalSuffixClause: an optional ParseCaseExpression gated by
    /// SuffixClauseFirst.
    /// </summary>
    protected void ParseOptionalAlias(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        WayPointList skip = WayPointListCache.Get();
        try
        {
            skip.CopyFrom(ways);
            AddWayNode(skip, 0);
            if (CheckLAToken(ways, SuffixClauseFirst))
            {
                AddWayNode(ways, 1);
                ParseCaseExpression(ways);
            }
            ways.AddFrom(skip);
        }
        finally
        {
            WayPointListCache.Put(skip);
        }
    }

    /// <summary>
    /// Same body as ParseOptionalSuffixClause and ParseOptionalAlias.
    /// </summary>
    protected void ParseOptionalOrderSuffix(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        WayPointList skip = WayPointListCache.Get();
        try
        {
            skip.CopyFrom(ways);
            AddWayNode(skip, 0);
            if (CheckLAToken(ways, SuffixClauseFirst))
            {
                AddWayNode(ways, 1);
                ParseCaseExpression(ways);
            }
            ways.AddFrom(skip);
        }
        finally
        {
            WayPointListCache.Put(skip);
        }
    }

    #endregion

    #region Predicate rules

    /// <summary>
    /// Three alternatives, each ending in ParseSortDirection. Branch 0 is token 34. Branch 1 is
    /// tokens 57 then 58. Branch 2 is the longer form: leading predicate, 58, sort direction,
    /// optional escape clause, 64, then ParseWhereClause. The branches' starting tokens together
    /// are exactly ComparisonFirst.
    /// </summary>
    protected void ParseRangeOrBetween(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(ways);
            WayPointList result = WayPointListCache.Get();
            try
            {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 34 }))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 34);
                    ParseSortDirection(ways);
                    result.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 57 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 57);
                    Expect(ways, 58);
                    ParseSortDirection(ways);
                    result.AddFrom(ways);
                }
                ways.CopyFrom(start);
                // Token 58 is allowed here because ParseLeadingPredicate can match nothing before
                // the required 58.
                if (CheckLAToken(ways, new int[] { 59, 60, 58, 61, 62 }))
                {
                    AddWayNode(ways, 2);
                    // Example trace for lookahead 60. ParseLeadingPredicate takes branch 0, then
                    // ParseComparisonOperatorGroup branch 1, then ParseRelationalOperator consumes
                    // 60, and ParseNotEqualSuffix may take 63. After that, Expect(58) runs.
                    ParseLeadingPredicate(ways);
                    Expect(ways, 58);
                    ParseSortDirection(ways);
                    ParseEscapeClause(ways);
                    Expect(ways, 64);
                    ParseWhereClause(ways);
                    result.AddFrom(ways);
                }
                ways.MoveFrom(result);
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
    /// Either a comparison-operator group for tokens 59–62, or branch 1 for token 58. Branch 1
    /// consumes nothing, so the caller's Expect(58) reads that token.
    /// </summary>
    protected void ParseLeadingPredicate(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(ways);
            WayPointList result = WayPointListCache.Get();
            try
            {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 59, 60, 61, 62 }))
                {
                    AddWayNode(ways, 0);
                    ParseComparisonOperatorGroup(ways);
                    result.AddFrom(ways);
                }
                ways.CopyFrom(start);
                // Branch 1 only tags the path. Token 58 stays as lookahead for
                // ParseRangeOrBetween.
                if (CheckLAToken(ways, new int[] { 58 }))
                {
                    AddWayNode(ways, 1);
                    result.AddFrom(ways);
                }
                ways.MoveFrom(result);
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
    /// Branch 0 consumes token 59 alone. Branch 1 handles 60, 61 or 62 through
    /// ParseRelationalOperator, followed by an optional token 63.
    /// </summary>
    protected void ParseComparisonOperatorGroup(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(ways);
            WayPointList result = WayPointListCache.Get();
            try
            {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 59 }))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 59);
                    result.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 60, 61, 62 }))
                {
                    AddWayNode(ways, 1);
                    ParseRelationalOperator(ways);
                    ParseNotEqualSuffix(ways);
                    result.AddFrom(ways);
                }
                ways.MoveFrom(result);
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
    /// Three mutually exclusive single-token branches for 60, 61 and 62. Each token reaches exactly
    /// one branch.
    /// </summary>
    protected void ParseRelationalOperator(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(ways);
            WayPointList result = WayPointListCache.Get();
            try
            {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 60 }))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 60);
                    result.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 61 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 61);
                    result.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 62 }))
                {
                    AddWayNode(ways, 2);
                    Expect(ways, 62);
                    result.AddFrom(ways);
                }
                ways.MoveFrom(result);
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
    /// Optional token 63. The skip path is tagged 0 only when token 58 follows, which is what
    /// ParseRangeOrBetween expects next. The taken path, tagged 1, consumes 63.
    /// </summary>
    protected void ParseNotEqualSuffix(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        WayPointList skip = WayPointListCache.Get();
        try
        {
            skip.CopyFrom(ways);
            // The check is on skip, not ways, so it tests the paths that leave 63 out.
            if (CheckLAToken(skip, new int[] { 58 }))
                AddWayNode(skip, 0);
            if (CheckLAToken(ways, new int[] { 63 }))
            {
                AddWayNode(ways, 1);
                Expect(ways, 63);
            }
            ways.AddFrom(skip);
        }
        finally
        {
            WayPointListCache.Put(skip);
        }
    }

    /// <summary>
    /// Optional tail. The skip path is tagged when token 64 follows, matching ParseRangeOrBetween's
    /// Expect(64). The taken path requires a ComparisonFirst token, then parses a function call and
    /// concatenated terms.
    /// </summary>
    protected void ParseEscapeClause(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        WayPointList skip = WayPointListCache.Get();
        try
        {
            skip.CopyFrom(ways);
            if (CheckLAToken(skip, new int[] { 64 }))
                AddWayNode(skip, 0);
            if (CheckLAToken(ways, ComparisonFirst))
            {
                AddWayNode(ways, 1);
                ParseFunctionCall(ways);
                ParseConcatenatedTerms(ways);
            }
            // The skip paths are merged whether or not the escape branch ran, so both outcomes
            // reach the caller's Expect(64).
            ways.AddFrom(skip);
        }
        finally
        {
            WayPointListCache.Put(skip);
        }
    }

    #endregion
}
}
