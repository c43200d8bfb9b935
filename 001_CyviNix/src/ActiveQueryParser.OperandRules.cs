/*
 * Explores the possible parses of one part of a query grammar, carrying a whole set of parser
 * positions (a WayPointList) through each rule instead of a single position. Every rule follows
 * one of two shapes. A choice rule restores the incoming set before each alternative, tries every
 * alternative whose lookahead check passes, and merges all results. An optional rule merges a
 * branch that skips the element with a branch that parses it. Work lists come from
 * WayPointListCache and go back in finally blocks, and an empty set makes every rule return at
 * once, so a failed path stops costing work further down.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class ActiveQueryParser : BaseParser
{
    /// <summary>
    /// Choice rule with twelve alternatives, numbered 0 to 11 in AddWayNode. Alternatives are not
    /// tried as first match wins: every one whose CheckLAToken passes runs from the same starting
    /// set, and all their results are merged. Overlapping lookahead sets therefore keep more than
    /// one parse alive. For example, token 485 passes the checks for alternatives 0 and 4, so the
    /// output holds the positions from both the ParseLiteral path and the ParseFunctionCall path.
    /// </summary>
    protected void ParseExpressionList(WayPointList wayPoints)
    {
        // With no positions there is nothing to extend; returning here also lets a failure in an
        // earlier rule pass through this one without taking any pooled lists.
        if (wayPoints.Count == 0)
        {
            return;
        }

        // Pooled list that holds the incoming positions. It is returned by the outer finally even
        // if a nested parse throws.
        WayPointList savedPoints = WayPointListCache.Get();

        try
        {
            // Moves the input out, so wayPoints can be reused as scratch space for each
            // alternative while savedPoints keeps the original positions.
            savedPoints.MoveFrom(wayPoints);
            // Accumulates the results of every alternative that matches. It is taken inside the
            // outer try so that savedPoints is still returned if anything from here on fails.
            WayPointList collectedPoints = WayPointListCache.Get();

            try
            {
                // Each alternative must start from the original positions. This restore comes
                // before every CheckLAToken so that no alternative sees the end states left by the
                // one before it.
                wayPoints.CopyFrom(savedPoints);
                // Shares its only token, 485, with alternative 4; both run when that token is
                // next.
                if (CheckLAToken(wayPoints, new[] { 485 }))
                {
                    // The index records which alternative this path took. It counts from 0 in the
                    // order the alternatives appear in this method.
                    AddWayNode(wayPoints, 0);
                    // The required tokens 485 and 486 wrap the ParseLiteral call.
                    Expect(wayPoints, 485);
                    ParseLiteral(wayPoints);
                    Expect(wayPoints, 486);

                    // Keeps this alternative's end positions before wayPoints is overwritten by
                    // the next restore.
                    collectedPoints.AddFrom(wayPoints);
                }

                // Without this restore, ParseOverClause would continue from where ParseLiteral
                // stopped instead of from the rule's start.
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 537, 114, 493, 451, 105, 2, 543, 6, 494, 112, 8, 1, 373, 104, 422, 378, 211, 457, 544, 538, 107, 539, 7, 108, 510, 106, 452, 15, 536, 317, 423, 364, 540, 280 }))
                {
                    AddWayNode(wayPoints, 1);
                    ParseOverClause(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 535, 534, 533, 410, 4, 531, 93, 527, 250, 494, 530, 493, 526, 244, 528, 532, 529, 5, 42, 525, 3 }))
                {
                    AddWayNode(wayPoints, 2);
                    ParseFrameTail(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                // Uses the same token set as alternative 5, so a matching token runs both
                // ParseNestedSelect plus ParseTrailingClause and ParseUnionTail, and keeps both
                // results.
                if (CheckLAToken(wayPoints, new[] { 521, 410, 434, 5, 493, 13, 516, 397, 310, 156, 369, 228, 535, 529, 161, 526, 244, 517, 515, 287, 3, 277, 518, 281, 239, 379, 531, 474, 327, 409, 527, 4, 107, 523, 534, 533, 522, 106, 250, 530, 42, 519, 494, 76, 93, 525, 524, 520, 437, 528, 66, 532, 455, 257 }))
                {
                    AddWayNode(wayPoints, 3);
                    // The two calls run in sequence: ParseTrailingClause continues from the
                    // positions ParseNestedSelect produced, and returns at once if that set is
                    // empty.
                    ParseNestedSelect(wayPoints);
                    ParseTrailingClause(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 485 }))
                {
                    AddWayNode(wayPoints, 4);
                    Expect(wayPoints, 485);
                    ParseFunctionCall(wayPoints);
                    Expect(wayPoints, 486);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 521, 410, 434, 5, 493, 13, 516, 397, 310, 156, 369, 228, 535, 529, 161, 526, 244, 517, 515, 287, 3, 277, 518, 281, 239, 379, 531, 474, 327, 409, 527, 4, 107, 523, 534, 533, 522, 106, 250, 530, 42, 519, 494, 76, 93, 525, 524, 520, 437, 528, 66, 532, 455, 257 }))
                {
                    AddWayNode(wayPoints, 5);
                    ParseUnionTail(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 57 }))
                {
                    AddWayNode(wayPoints, 6);
                    ParseNullsOrdering(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 60 }))
                {
                    AddWayNode(wayPoints, 7);
                    ParseCteTail(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 161 }))
                {
                    AddWayNode(wayPoints, 8);
                    ParseTrailingOptions(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 409 }))
                {
                    AddWayNode(wayPoints, 9);
                    ParseSelectBlock(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 503 }))
                {
                    AddWayNode(wayPoints, 10);
                    // The token is required first; ParseOptionalFlag then either adds token 1 or
                    // stops.
                    Expect(wayPoints, 503);
                    ParseOptionalFlag(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 504 }))
                {
                    AddWayNode(wayPoints, 11);
                    Expect(wayPoints, 504);
                    ParseSetOperator(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                // Hands the merged result back through the caller's list. If no lookahead check
                // passed, nothing was added to collectedPoints, and no positions are passed on.
                wayPoints.MoveFrom(collectedPoints);
            }
            finally
            {
                // Returns the collecting list to the pool on both normal exit and exception.
                WayPointListCache.Put(collectedPoints);
            }
        }
        finally
        {
            WayPointListCache.Put(savedPoints);
        }
    }

    /// <summary>
    /// Optional rule: either stop here (way node 0) or, when token 359 is next, take it and parse
    /// an order item (way node 1). Both outcomes are returned together.
    /// </summary>
    protected void ParseTrailingClause(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }

        WayPointList savedPoints = WayPointListCache.Get();

        try
        {
            // The copy must be taken before wayPoints changes, because it becomes the branch that
            // skips the optional part.
            savedPoints.CopyFrom(wayPoints);

            // Marks the skip branch. This happens whether or not the lookahead matches, so
            // stopping is always one of the results.
            AddWayNode(savedPoints, 0);

            // The taken branch runs on wayPoints itself, so its end positions come after Expect
            // and ParseOrderItem.
            if (CheckLAToken(wayPoints, new[] { 359 }))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 359);
                ParseOrderItem(wayPoints);
            }

            // Merges the skip branch into the taken branch. The caller then receives both the
            // positions after the clause and the positions before it.
            wayPoints.AddFrom(savedPoints);
        }
        finally
        {
            WayPointListCache.Put(savedPoints);
        }
    }

    /// <summary>
    /// Choice rule with two alternatives, both tried on the original positions and merged. One is
    /// ParseWindowTail, chosen by a large lookahead set. The other is token 502 followed by
    /// ParseFrameTail.
    /// </summary>
    protected void ParseOrderItem(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }

        WayPointList savedPoints = WayPointListCache.Get();

        try
        {
            savedPoints.MoveFrom(wayPoints);
            WayPointList collectedPoints = WayPointListCache.Get();

            try
            {
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 528, 494, 423, 114, 119, 493, 98, 535, 426, 208, 72, 53, 180, 439, 388, 211, 529, 54, 283, 4, 329, 237, 133, 3, 465, 62, 514, 207, 531, 530, 65, 527, 456, 47, 284, 525, 422, 466, 534, 244, 250, 42, 510, 5, 48, 93, 278, 268, 533, 475, 526, 169, 410, 118, 464, 46, 166, 532 }))
                {
                    AddWayNode(wayPoints, 0);
                    ParseWindowTail(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 502 }))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 502);
                    ParseFrameTail(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                // Replaces the caller's positions with the union of whichever alternatives
                // matched.
                wayPoints.MoveFrom(collectedPoints);
            }
            finally
            {
                WayPointListCache.Put(collectedPoints);
            }
        }
        finally
        {
            WayPointListCache.Put(savedPoints);
        }
    }

    /// <summary>
    /// Optional rule for a single token 1. The result holds the positions that skip it (node 0)
    /// together with, when it matches, the positions after it (node 1).
    /// </summary>
    protected void ParseOptionalFlag(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }

        WayPointList savedPoints = WayPointListCache.Get();

        try
        {
            savedPoints.CopyFrom(wayPoints);

            AddWayNode(savedPoints, 0);

            if (CheckLAToken(wayPoints, new[] { 1 }))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 1);
            }

            wayPoints.AddFrom(savedPoints);
        }
        finally
        {
            WayPointListCache.Put(savedPoints);
        }
    }

    /// <summary>
    /// Choice rule: either a basic term (node 0) or token 1 (node 1). Each is tried on a fresh copy
    /// of the input, and both results are kept when both lookahead checks pass.
    /// </summary>
    protected void ParseSetOperator(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }

        WayPointList savedPoints = WayPointListCache.Get();

        try
        {
            savedPoints.MoveFrom(wayPoints);
            WayPointList collectedPoints = WayPointListCache.Get();

            try
            {
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 535, 534, 533, 410, 4, 531, 93, 527, 250, 494, 530, 493, 526, 244, 528, 532, 529, 5, 42, 525, 3 }))
                {
                    AddWayNode(wayPoints, 0);
                    ParseBasicTerm(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 1 }))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 1);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.MoveFrom(collectedPoints);
            }
            finally
            {
                WayPointListCache.Put(collectedPoints);
            }
        }
        finally
        {
            WayPointListCache.Put(savedPoints);
        }
    }

    /// <summary>
    /// Choice rule with twenty-nine alternatives, numbered 0 to 28. Most consume one token; others
    /// also parse a following value, aggregate call, or one or two optional tails. Every
    /// alternative that passes its lookahead starts from the restored input and adds its result to
    /// the merged output, so duplicate lookahead tokens create parallel paths.
    /// </summary>
    protected void ParseJoinOperand(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }

        WayPointList savedPoints = WayPointListCache.Get();

        try
        {
            savedPoints.MoveFrom(wayPoints);
            WayPointList collectedPoints = WayPointListCache.Get();

            try
            {
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 1 }))
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 1);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 2 }))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 2);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 280 }))
                {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 280);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                // Here a whole set of tokens starts ParseValueExpression directly, with no leading
                // Expect.
                if (CheckLAToken(wayPoints, new[] { 537, 536, 7, 6, 540, 539, 8, 538 }))
                {
                    AddWayNode(wayPoints, 3);
                    ParseValueExpression(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                // Token 114 also starts alternative 22; when it is next, both the value-expression
                // path and the filter-tail path are kept.
                if (CheckLAToken(wayPoints, new[] { 114 }))
                {
                    AddWayNode(wayPoints, 4);
                    Expect(wayPoints, 114);
                    ParseValueExpression(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                // Token 422 also starts alternative 23, so this path and the limit-tail path run
                // side by side.
                if (CheckLAToken(wayPoints, new[] { 422 }))
                {
                    AddWayNode(wayPoints, 5);
                    Expect(wayPoints, 422);
                    ParseValueExpression(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 423 }))
                {
                    AddWayNode(wayPoints, 6);
                    Expect(wayPoints, 423);
                    ParseValueExpression(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 211 }))
                {
                    AddWayNode(wayPoints, 7);
                    // ParseAggregateCall is entered without consuming token 211 here, so that rule
                    // has to expect the token itself.
                    ParseAggregateCall(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 510 }))
                {
                    AddWayNode(wayPoints, 8);
                    Expect(wayPoints, 510);
                    ParseValueExpression(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 493 }))
                {
                    AddWayNode(wayPoints, 9);
                    Expect(wayPoints, 493);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 494 }))
                {
                    AddWayNode(wayPoints, 10);
                    Expect(wayPoints, 494);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 112 }))
                {
                    AddWayNode(wayPoints, 11);
                    Expect(wayPoints, 112);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 105 }))
                {
                    AddWayNode(wayPoints, 12);
                    Expect(wayPoints, 105);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 108 }))
                {
                    AddWayNode(wayPoints, 13);
                    Expect(wayPoints, 108);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 15 }))
                {
                    AddWayNode(wayPoints, 14);
                    Expect(wayPoints, 15);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 364 }))
                {
                    AddWayNode(wayPoints, 15);
                    Expect(wayPoints, 364);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 457 }))
                {
                    AddWayNode(wayPoints, 16);
                    Expect(wayPoints, 457);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 378 }))
                {
                    AddWayNode(wayPoints, 17);
                    Expect(wayPoints, 378);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 317 }))
                {
                    AddWayNode(wayPoints, 18);
                    Expect(wayPoints, 317);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 104 }))
                {
                    AddWayNode(wayPoints, 19);
                    Expect(wayPoints, 104);
                    // ParseAliasTail is optional, so after token 104 this path yields positions
                    // both with and without the bracketed identifier.
                    ParseAliasTail(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 106 }))
                {
                    AddWayNode(wayPoints, 20);
                    Expect(wayPoints, 106);
                    // The two optional tails run in sequence. ParseSecondOperand receives both the
                    // with-list and without-list results of ParseFirstOperand, which can double
                    // the branches that follow.
                    ParseFirstOperand(wayPoints);
                    ParseSecondOperand(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 107 }))
                {
                    AddWayNode(wayPoints, 21);
                    Expect(wayPoints, 107);
                    // Same shape as alternative 20: an optional parenthesized list, then an
                    // optional bracketed identifier, each widening the set passed on.
                    ParseLeftOperand(wayPoints);
                    ParseRightOperand(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 114 }))
                {
                    AddWayNode(wayPoints, 22);
                    Expect(wayPoints, 114);
                    ParseFilterTail(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 422 }))
                {
                    AddWayNode(wayPoints, 23);
                    Expect(wayPoints, 422);
                    ParseLimitTail(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 543 }))
                {
                    AddWayNode(wayPoints, 24);
                    Expect(wayPoints, 543);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 544 }))
                {
                    AddWayNode(wayPoints, 25);
                    Expect(wayPoints, 544);
                    // The token is required; ParseOffsetTail then optionally adds a parenthesized
                    // list.
                    ParseOffsetTail(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 451 }))
                {
                    AddWayNode(wayPoints, 26);
                    Expect(wayPoints, 451);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 452 }))
                {
                    AddWayNode(wayPoints, 27);
                    Expect(wayPoints, 452);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 373 }))
                {
                    AddWayNode(wayPoints, 28);
                    Expect(wayPoints, 373);

                    collectedPoints.AddFrom(wayPoints);
                }

                // If none of the twenty-nine lookahead checks passed, the caller gets back no
                // positions from this rule.
                wayPoints.MoveFrom(collectedPoints);
            }
            finally
            {
                WayPointListCache.Put(collectedPoints);
            }
        }
        finally
        {
            WayPointListCache.Put(savedPoints);
        }
    }

    /// <summary>
    /// Optional rule. The skip branch gets node 0; when token 34 is next, ParseBracketedIdentifier
    /// runs under node 1. Both branches are returned.
    /// </summary>
    protected void ParseAliasTail(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }

        WayPointList savedPoints = WayPointListCache.Get();

        try
        {
            savedPoints.CopyFrom(wayPoints);

            AddWayNode(savedPoints, 0);

            if (CheckLAToken(wayPoints, new[] { 34 }))
            {
                AddWayNode(wayPoints, 1);
                ParseBracketedIdentifier(wayPoints);
            }

            wayPoints.AddFrom(savedPoints);
        }
        finally
        {
            WayPointListCache.Put(savedPoints);
        }
    }

    /// <summary>
    /// Optional parenthesized list, entered on token 485. Node 0 is the skip branch and node 1 the
    /// parsed one, merged on return.
    /// </summary>
    protected void ParseFirstOperand(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }

        WayPointList savedPoints = WayPointListCache.Get();

        try
        {
            savedPoints.CopyFrom(wayPoints);

            AddWayNode(savedPoints, 0);

            if (CheckLAToken(wayPoints, new[] { 485 }))
            {
                AddWayNode(wayPoints, 1);
                ParseParenthesizedList(wayPoints);
            }

            wayPoints.AddFrom(savedPoints);
        }
        finally
        {
            WayPointListCache.Put(savedPoints);
        }
    }

    /// <summary>
    /// Optional bracketed identifier on token 34. It has the same skip-or-parse merge as the other
    /// optional tails in this class.
    /// </summary>
    protected void ParseSecondOperand(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }

        WayPointList savedPoints = WayPointListCache.Get();

        try
        {
            savedPoints.CopyFrom(wayPoints);

            AddWayNode(savedPoints, 0);

            if (CheckLAToken(wayPoints, new[] { 34 }))
            {
                AddWayNode(wayPoints, 1);
                ParseBracketedIdentifier(wayPoints);
            }

            wayPoints.AddFrom(savedPoints);
        }
        finally
        {
            WayPointListCache.Put(savedPoints);
        }
    }

    /// <summary>
    /// Optional parenthesized list on token 485. Its body is the same as ParseFirstOperand's.
    /// </summary>
    protected void ParseLeftOperand(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }

        WayPointList savedPoints = WayPointListCache.Get();

        try
        {
            savedPoints.CopyFrom(wayPoints);

            AddWayNode(savedPoints, 0);

            if (CheckLAToken(wayPoints, new[] { 485 }))
            {
                AddWayNode(wayPoints, 1);
                ParseParenthesizedList(wayPoints);
            }

            wayPoints.AddFrom(savedPoints);
        }
        finally
        {
            WayPointListCache.Put(savedPoints);
        }
    }

    /// <summary>
    /// Optional bracketed identifier on token 34. Its body is the same as ParseSecondOperand's.
    /// </summary>
    protected void ParseRightOperand(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }

        WayPointList savedPoints = WayPointListCache.Get();

        try
        {
            savedPoints.CopyFrom(wayPoints);

            AddWayNode(savedPoints, 0);

            if (CheckLAToken(wayPoints, new[] { 34 }))
            {
                AddWayNode(wayPoints, 1);
                ParseBracketedIdentifier(wayPoints);
            }

            wayPoints.AddFrom(savedPoints);
        }
        finally
        {
            WayPointListCache.Put(savedPoints);
        }
    }

    /// <summary>
    /// Optional bracketed identifier on token 34. The skip branch (node 0) is merged with the
    /// parsed branch (node 1).
    /// </summary>
    protected void ParseFilterTail(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }

        WayPointList savedPoints = WayPointListCache.Get();

        try
        {
            savedPoints.CopyFrom(wayPoints);

            AddWayNode(savedPoints, 0);

            if (CheckLAToken(wayPoints, new[] { 34 }))
            {
                AddWayNode(wayPoints, 1);
                ParseBracketedIdentifier(wayPoints);
            }

            wayPoints.AddFrom(savedPoints);
        }
        finally
        {
            WayPointListCache.Put(savedPoints);
        }
    }

    /// <summary>
    /// Optional bracketed identifier on token 34, with the same skip-or-parse merge.
    /// </summary>
    protected void ParseLimitTail(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }

        WayPointList savedPoints = WayPointListCache.Get();

        try
        {
            savedPoints.CopyFrom(wayPoints);

            AddWayNode(savedPoints, 0);

            if (CheckLAToken(wayPoints, new[] { 34 }))
            {
                AddWayNode(wayPoints, 1);
                ParseBracketedIdentifier(wayPoints);
            }

            wayPoints.AddFrom(savedPoints);
        }
        finally
        {
            WayPointListCache.Put(savedPoints);
        }
    }

    /// <summary>
    /// Optional parenthesized list on token 485. Both the skipped and the parsed positions are
    /// returned.
    /// </summary>
    protected void ParseOffsetTail(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }

        WayPointList savedPoints = WayPointListCache.Get();

        try
        {
            savedPoints.CopyFrom(wayPoints);

            AddWayNode(savedPoints, 0);

            if (CheckLAToken(wayPoints, new[] { 485 }))
            {
                AddWayNode(wayPoints, 1);
                ParseParenthesizedList(wayPoints);
            }

            wayPoints.AddFrom(savedPoints);
        }
        finally
        {
            WayPointListCache.Put(savedPoints);
        }
    }

    /// <summary>
    /// Unlike the other optional rules, this one marks the skip branch only when its lookahead
    /// check passes. The main branch parses an optional comma-separated part, then a basic term,
    /// then requires token 9. Both branches are merged on return.
    /// </summary>
    protected void ParseParenthesizedGroup(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }

        WayPointList savedPoints = WayPointListCache.Get();

        try
        {
            // The copy is taken before any parsing, so it still holds the positions at the rule's
            // start.
            savedPoints.CopyFrom(wayPoints);

            // The check runs on the copy, not on wayPoints. Node 0 is added only when the copy's
            // lookahead is in this set; otherwise the copy is merged back unchanged.
            if (CheckLAToken(savedPoints, new[] { 535, 534, 533, 410, 4, 531, 93, 527, 250, 494, 530, 493, 526, 244, 528, 532, 529, 5, 42, 525, 3 }))
            {
                AddWayNode(savedPoints, 0);
            }

            if (CheckLAToken(wayPoints, new[] { 535, 534, 533, 410, 4, 531, 93, 527, 250, 494, 530, 493, 526, 244, 528, 532, 529, 5, 42, 525, 3 }))
            {
                AddWayNode(wayPoints, 1);
                // Runs ParseCommaSeparated first, so ParseBasicTerm continues from both its skip
                // and taken branches.
                ParseCommaSeparated(wayPoints);
                ParseBasicTerm(wayPoints);
                Expect(wayPoints, 9);
            }

            // The caller receives the start-of-rule copy together with whatever the main branch
            // produced.
            wayPoints.AddFrom(savedPoints);
        }
        finally
        {
            WayPointListCache.Put(savedPoints);
        }
    }

    /// <summary>
    /// Same shape as ParseParenthesizedGroup, but the main branch is a single basic term followed
    /// by the required token 9. It is not a loop, so one call adds at most one term and token pair.
    /// </summary>
    protected void ParseCommaSeparated(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }

        WayPointList savedPoints = WayPointListCache.Get();

        try
        {
            savedPoints.CopyFrom(wayPoints);

            // The skip branch is marked with node 0 only when the copy passes the same lookahead
            // set used for the main branch below.
            if (CheckLAToken(savedPoints, new[] { 535, 534, 533, 410, 4, 531, 93, 527, 250, 494, 530, 493, 526, 244, 528, 532, 529, 5, 42, 525, 3 }))
            {
                AddWayNode(savedPoints, 0);
            }

            if (CheckLAToken(wayPoints, new[] { 535, 534, 533, 410, 4, 531, 93, 527, 250, 494, 530, 493, 526, 244, 528, 532, 529, 5, 42, 525, 3 }))
            {
                AddWayNode(wayPoints, 1);
                ParseBasicTerm(wayPoints);
                Expect(wayPoints, 9);
            }

            wayPoints.AddFrom(savedPoints);
        }
        finally
        {
            WayPointListCache.Put(savedPoints);
        }
    }

    /// <summary>
    /// Choice rule with two alternatives: a keyword rule (node 0) and a table expression (node 1).
    /// Each starts from the original positions and the results are merged. The two lookahead sets
    /// share some tokens, such as 409, 106 and 107 in the first set, so both paths can stay alive
    /// together.
    /// </summary>
    protected void ParseCondition(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }

        WayPointList savedPoints = WayPointListCache.Get();

        try
        {
            savedPoints.MoveFrom(wayPoints);
            WayPointList collectedPoints = WayPointListCache.Get();

            try
            {
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 437, 239, 156, 517, 519, 277, 13, 518, 523, 524, 281, 106, 287, 369, 76, 327, 257, 515, 379, 455, 434, 66, 107, 516, 522, 397, 521, 520, 310, 161, 474, 228, 409 }))
                {
                    AddWayNode(wayPoints, 0);
                    ParseOneOfManyKeywords(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new[] { 535, 534, 533, 410, 4, 531, 93, 527, 250, 494, 530, 493, 526, 244, 528, 532, 529, 5, 42, 525, 3 }))
                {
                    AddWayNode(wayPoints, 1);
                    ParseTableExpression(wayPoints);

                    collectedPoints.AddFrom(wayPoints);
                }

                // Passes on the union of the matching alternatives; when neither lookahead
                // matched, nothing was collected.
                wayPoints.MoveFrom(collectedPoints);
            }
            finally
            {
                WayPointListCache.Put(collectedPoints);
            }
        }
        finally
        {
            WayPointListCache.Put(savedPoints);
        }
    }
}
}
