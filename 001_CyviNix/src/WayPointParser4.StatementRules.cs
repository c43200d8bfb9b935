/*
 * Parses statement-level grammar rules for WayPointParser4, where each rule takes a WayPointList
 * of live parse states and leaves in it the states reachable after that rule. Alternatives are
 * explored side by side rather than picked. A rule saves the incoming states, replays a copy into
 * each alternative whose lookahead check passes, records the alternative's index through
 * AddWayNode, and unions the outcomes back into the caller's list. Optional parts keep both a
 * skipped and a taken path, and ParseUnionChain loops to collect any number of repetitions.
 * Scratch lists are borrowed from WayPointListCache and handed back in finally blocks, so a
 * throwing nested rule does not keep them.
 */
using CyviNix.SyveVio.Helpers;
using CyviNix.SyveVio;

internal partial class WayPointParser4 : BaseParser
{
    /// <summary>
    /// Either a keyword from ParseLeadingKeywordChoice followed by a column type (branch 0, on
    /// tokens 313, 312 or 317), or a constraint (branch 1, on the long set). The long set listed
    /// here contains none of 313, 312 or 317.
    /// </summary>
    protected void ParseLeadingModifiers(WayPointList list)
    {
        // An empty list means there is no live parse state, so the rule does nothing and borrows
        // no pooled lists; every rule in this class starts with the same guard.
        if (list.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            // The incoming states are moved into start, which becomes the fixed point that every
            // alternative is replayed from.
            start.MoveFrom(list);
            // result gathers the end states of each alternative that passes its lookahead check.
            WayPointList result = WayPointListCache.Get();
            try
            {
                // Each alternative starts from a fresh copy of start. Without this reset, the next
                // alternative would continue from the states the previous one left behind.
                list.CopyFrom(start);
                if (CheckLAToken(list, 313, 312, 317))
                {
                    // The branch index is passed to AddWayNode before the sub-rules run, and
                    // indices follow the textual order of the alternatives, starting at 0.
                    AddWayNode(list, 0);
                    ParseLeadingKeywordChoice(list);
                    ParseColumnType(list);
                    // Appends rather than replaces, so result ends up as the union over all
                    // passing alternatives, not just the first match.
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 74, 6, 321, 45, 197, 281, 109, 154, 140, 39, 153, 318, 179, 11, 273, 293, 41, 69, 239, 263, 2, 7, 255, 152, 282, 302, 25, 36, 72, 4, 319, 284, 269, 49, 177, 40, 43, 249, 8, 191, 5, 198, 278, 75, 322, 238, 162, 1, 73, 256, 156, 108, 176, 274, 3, 57, 323, 150, 264, 71, 174, 38, 78, 113, 60, 106, 259, 160, 70))
                {
                    AddWayNode(list, 1);
                    ParseConstraint(list);
                    result.AddFrom(list);
                }
                // Hands the union of all alternatives back to the caller through list.
                list.MoveFrom(result);
            }
            finally
            {
                // Returned in finally so the pooled list goes back to WayPointListCache even if a
                // nested rule throws. Neither start nor result may be used after Put.
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Chooses one of three single tokens, 313, 312 or 317, giving branch 0, 1 or 2 in that order.
    /// Each branch only consumes its token through Expect.
    /// </summary>
    protected void ParseLeadingKeywordChoice(WayPointList list)
    {
        if (list.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(list);
            WayPointList result = WayPointListCache.Get();
            try
            {
                list.CopyFrom(start);
                if (CheckLAToken(list, 313))
                {
                    AddWayNode(list, 0);
                    Expect(list, 313);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 312))
                {
                    AddWayNode(list, 1);
                    Expect(list, 312);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 317))
                {
                    AddWayNode(list, 2);
                    Expect(list, 317);
                    result.AddFrom(list);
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
    /// Eleven alternatives, indexed 0 to 10. Several lookahead sets overlap, so more than one
    /// branch can run on the same input. Token 302 opens both branch 0 (ParseExpressionList) and
    /// branch 4 (ParseSimpleValue), each closed by 303. Tokens 274 and 109 pass the checks of
    /// branches 1, 2 and 3.
    /// </summary>
    protected void ParseStatementBody(WayPointList list)
    {
        if (list.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(list);
            WayPointList result = WayPointListCache.Get();
            try
            {
                list.CopyFrom(start);
                // Shares its opening token 302 with branch 4; when both run, both readings are
                // kept in result.
                if (CheckLAToken(list, 302))
                {
                    AddWayNode(list, 0);
                    Expect(list, 302);
                    ParseExpressionList(list);
                    Expect(list, 303);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 2, 1, 176, 259, 274, 5, 75, 78, 278, 71, 282, 109, 74, 264, 238, 284, 6, 73, 7, 69, 140, 8, 263, 70))
                {
                    AddWayNode(list, 1);
                    ParseDefaultValue(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                // These are the same twelve tokens that gate ParseIdentifierReference in
                // ParseTrailingClause and the delimited-item rules.
                if (CheckLAToken(list, 25, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3))
                {
                    AddWayNode(list, 2);
                    ParseNullability(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 60, 321, 197, 109, 154, 153, 11, 273, 239, 255, 152, 3, 323, 156, 25, 36, 72, 4, 269, 40, 43, 249, 179, 191, 198, 281, 293, 73, 256, 162, 108, 177, 41, 322, 274, 57, 49, 150, 174, 113, 45, 106, 160))
                {
                    AddWayNode(list, 3);
                    ParseIndexList(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 302))
                {
                    AddWayNode(list, 4);
                    Expect(list, 302);
                    ParseSimpleValue(list);
                    Expect(list, 303);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 38))
                {
                    AddWayNode(list, 5);
                    ParseBetweenRange2(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 39))
                {
                    AddWayNode(list, 6);
                    ParseLikePattern(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 108))
                {
                    AddWayNode(list, 7);
                    ParseNotModifier(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 255))
                {
                    AddWayNode(list, 8);
                    ParseInPredicate(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                // Token 318 followed by the optional token 1 that ParseOptionalTrailer handles.
                if (CheckLAToken(list, 318))
                {
                    AddWayNode(list, 9);
                    Expect(list, 318);
                    ParseOptionalTrailer(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                // Token 319 followed by either an identifier reference or token 1, as chosen in
                // ParseTrailingClause.
                if (CheckLAToken(list, 319))
                {
                    AddWayNode(list, 10);
                    Expect(list, 319);
                    ParseTrailingClause(list);
                    result.AddFrom(list);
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
    /// Optional token 1. skipped carries a copy of the incoming states with branch 0 recorded. list
    /// takes branch 1 and consumes token 1 only when the lookahead check passes. Both are then
    /// merged into list.
    /// </summary>
    protected void ParseOptionalTrailer(WayPointList list)
    {
        if (list.Count == 0)
            return;
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            // The copy is taken before list is touched, so the skip path starts from exactly the
            // states the taken path starts from.
            skipped.CopyFrom(list);
            AddWayNode(skipped, 0);
            if (CheckLAToken(list, 1))
            {
                AddWayNode(list, 1);
                Expect(list, 1);
            }
            // Adds the skip path to whatever list now holds, instead of replacing it, so both
            // outcomes reach the caller.
            list.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Either an identifier reference (branch 0) or the single token 1 (branch 1). Token 1 is not
    /// in the twelve-token set of branch 0.
    /// </summary>
    protected void ParseTrailingClause(WayPointList list)
    {
        if (list.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(list);
            WayPointList result = WayPointListCache.Get();
            try
            {
                list.CopyFrom(start);
                if (CheckLAToken(list, 25, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3))
                {
                    AddWayNode(list, 0);
                    ParseIdentifierReference(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 1))
                {
                    AddWayNode(list, 1);
                    Expect(list, 1);
                    result.AddFrom(list);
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
    /// Twenty-one alternatives, indexed 0 to 20. Most consume exactly one token. Branch 3 passes
    /// tokens 8, 5, 6 or 7 straight to ParseFetchClause. Branches 4 to 6 consume 78, 263 or 264 and
    /// then call ParseFetchClause. Branch 7 defers to ParseTableExpressionList on 140, and branch
    /// 14 consumes 74 and then runs ParseArgumentList2.
    /// </summary>
    protected void ParseComparisonOperator2(WayPointList list)
    {
        if (list.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(list);
            WayPointList result = WayPointListCache.Get();
            try
            {
                list.CopyFrom(start);
                if (CheckLAToken(list, 1))
                {
                    AddWayNode(list, 0);
                    Expect(list, 1);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 2))
                {
                    AddWayNode(list, 1);
                    Expect(list, 2);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 176))
                {
                    AddWayNode(list, 2);
                    Expect(list, 176);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                // No Expect here, so the lookahead token 8, 5, 6 or 7 stays in place for
                // ParseFetchClause.
                if (CheckLAToken(list, 8, 5, 6, 7))
                {
                    AddWayNode(list, 3);
                    ParseFetchClause(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 78))
                {
                    AddWayNode(list, 4);
                    Expect(list, 78);
                    ParseFetchClause(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 263))
                {
                    AddWayNode(list, 5);
                    Expect(list, 263);
                    ParseFetchClause(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 264))
                {
                    AddWayNode(list, 6);
                    Expect(list, 264);
                    ParseFetchClause(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                // Like branch 3, token 140 is not consumed here but left for
                // ParseTableExpressionList.
                if (CheckLAToken(list, 140))
                {
                    AddWayNode(list, 7);
                    ParseTableExpressionList(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 274))
                {
                    AddWayNode(list, 8);
                    Expect(list, 274);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 109))
                {
                    AddWayNode(list, 9);
                    Expect(list, 109);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 278))
                {
                    AddWayNode(list, 10);
                    Expect(list, 278);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 69))
                {
                    AddWayNode(list, 11);
                    Expect(list, 69);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 70))
                {
                    AddWayNode(list, 12);
                    Expect(list, 70);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 71))
                {
                    AddWayNode(list, 13);
                    Expect(list, 71);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                // Token 74 is consumed first, and the argument list is parsed from the token after
                // it.
                if (CheckLAToken(list, 74))
                {
                    AddWayNode(list, 14);
                    Expect(list, 74);
                    ParseArgumentList2(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 75))
                {
                    AddWayNode(list, 15);
                    Expect(list, 75);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 238))
                {
                    AddWayNode(list, 16);
                    Expect(list, 238);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 259))
                {
                    AddWayNode(list, 17);
                    Expect(list, 259);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 282))
                {
                    AddWayNode(list, 18);
                    Expect(list, 282);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 284))
                {
                    AddWayNode(list, 19);
                    Expect(list, 284);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 73))
                {
                    AddWayNode(list, 20);
                    Expect(list, 73);
                    result.AddFrom(list);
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
    /// Accepts zero to four repetitions of an identifier reference followed by token 9. This rule
    /// and the three nested rules below each make the deeper level optional before their own pair;
    /// the last level has no deeper call. For input with two such pairs, the merged result can hold
    /// states after zero, one and two pairs, each with its own branch record.
    /// </summary>
    protected void ParseDelimitedItem(WayPointList list)
    {
        if (list.Count == 0)
            return;
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(list);
            // The skip path gets branch 0 only when the next token is in the twelve-token set.
            // Otherwise the copy is still merged back, with no branch recorded.
            if (CheckLAToken(skipped, 25, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3))
            {
                AddWayNode(skipped, 0);
            }
            if (CheckLAToken(list, 25, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3))
            {
                AddWayNode(list, 1);
                // The deeper level runs before this level's own identifier and token 9, so the
                // leftmost pairs are consumed by the deepest level reached.
                ParseNestedDelimitedItem(list);
                ParseIdentifierReference(list);
                Expect(list, 9);
            }
            list.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Second level of the chain; it has the same shape as ParseDelimitedItem and recurses into
    /// ParseInnerDelimitedItem.
    /// </summary>
    protected void ParseNestedDelimitedItem(WayPointList list)
    {
        if (list.Count == 0)
            return;
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(list);
            if (CheckLAToken(skipped, 25, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3))
            {
                AddWayNode(skipped, 0);
            }
            if (CheckLAToken(list, 25, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3))
            {
                AddWayNode(list, 1);
                ParseInnerDelimitedItem(list);
                ParseIdentifierReference(list);
                Expect(list, 9);
            }
            list.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Third level of the chain; it recurses into ParseFinalDelimitedItem.
    /// </summary>
    protected void ParseInnerDelimitedItem(WayPointList list)
    {
        if (list.Count == 0)
            return;
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(list);
            if (CheckLAToken(skipped, 25, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3))
            {
                AddWayNode(skipped, 0);
            }
            if (CheckLAToken(list, 25, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3))
            {
                AddWayNode(list, 1);
                ParseFinalDelimitedItem(list);
                ParseIdentifierReference(list);
                Expect(list, 9);
            }
            list.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Deepest level: at most one pair and no further nesting, which caps the whole chain at four
    /// pairs.
    /// </summary>
    protected void ParseFinalDelimitedItem(WayPointList list)
    {
        if (list.Count == 0)
            return;
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(list);
            if (CheckLAToken(skipped, 25, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3))
            {
                AddWayNode(skipped, 0);
            }
            if (CheckLAToken(list, 25, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3))
            {
                AddWayNode(list, 1);
                ParseIdentifierReference(list);
                Expect(list, 9);
            }
            list.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Either ParseCaseExpression2 (branch 0) or ParseArgumentList2 (branch 1), each gated by its
    /// own lookahead set. The two sets listed here share no token.
    /// </summary>
    protected void ParseFromSource13(WayPointList list)
    {
        if (list.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(list);
            WayPointList result = WayPointListCache.Get();
            try
            {
                list.CopyFrom(start);
                if (CheckLAToken(list, 40, 273, 239, 154, 108, 177, 179, 36, 281, 41, 72, 198, 49, 106, 255, 150, 197, 57, 249, 45, 174, 293, 73, 191, 113, 269, 152, 153, 162, 11, 43))
                {
                    AddWayNode(list, 0);
                    ParseCaseExpression2(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 25, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3))
                {
                    AddWayNode(list, 1);
                    ParseArgumentList2(list);
                    result.AddFrom(list);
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
    /// Either the single token 309 (branch 0), or a select-item tail followed by ParseOffsetClause
    /// (branch 1). Branch 1's set also contains 12 and 91, which open ParseSortDirection inside the
    /// tail.
    /// </summary>
    protected void ParseProjection(WayPointList list)
    {
        if (list.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(list);
            WayPointList result = WayPointListCache.Get();
            try
            {
                list.CopyFrom(start);
                if (CheckLAToken(list, 309))
                {
                    AddWayNode(list, 0);
                    Expect(list, 309);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 74, 6, 321, 45, 197, 256, 109, 154, 140, 12, 153, 318, 49, 11, 273, 293, 41, 69, 239, 263, 179, 7, 255, 152, 282, 302, 25, 191, 36, 72, 4, 319, 284, 269, 177, 40, 39, 313, 249, 8, 91, 5, 198, 278, 75, 162, 322, 281, 238, 43, 1, 73, 2, 156, 108, 176, 274, 3, 317, 60, 57, 323, 150, 264, 71, 174, 38, 78, 303, 113, 312, 106, 259, 160, 70))
                {
                    AddWayNode(list, 1);
                    ParseSelectItemTail(list);
                    ParseOffsetClause(list);
                    result.AddFrom(list);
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
    /// Optional sort direction. The skip path gets branch 0 when the lookahead is in the long set.
    /// The taken path gets branch 1 and runs ParseSortDirection only on 12 or 91.
    /// </summary>
    protected void ParseSelectItemTail(WayPointList list)
    {
        if (list.Count == 0)
            return;
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(list);
            // 12 and 91 are not in this set, so on either of them the skip copy is merged back
            // with no branch recorded.
            if (CheckLAToken(skipped, 74, 6, 321, 45, 197, 256, 109, 154, 140, 39, 153, 318, 49, 11, 273, 293, 41, 69, 239, 263, 179, 7, 255, 152, 282, 302, 25, 36, 72, 4, 319, 284, 269, 177, 40, 313, 249, 8, 191, 5, 198, 278, 75, 162, 322, 281, 238, 43, 1, 73, 2, 156, 108, 176, 274, 3, 317, 60, 57, 323, 150, 264, 71, 174, 38, 78, 303, 113, 312, 106, 259, 160, 70))
            {
                AddWayNode(skipped, 0);
            }
            if (CheckLAToken(list, 12, 91))
            {
                AddWayNode(list, 1);
                ParseSortDirection(list);
            }
            list.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Token 12 gives branch 0 and token 91 gives branch 1; each is consumed with Expect.
    /// </summary>
    protected void ParseSortDirection(WayPointList list)
    {
        if (list.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(list);
            WayPointList result = WayPointListCache.Get();
            try
            {
                list.CopyFrom(start);
                if (CheckLAToken(list, 12))
                {
                    AddWayNode(list, 0);
                    Expect(list, 12);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 91))
                {
                    AddWayNode(list, 1);
                    Expect(list, 91);
                    result.AddFrom(list);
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
    /// Branch 0 reads an expression list, token 290, an expression list, token 262 and a third
    /// expression list, then any further 290…262 groups through ParseUnionChain. Branch 1 starts
    /// directly at token 290 and reads ParseHavingClause, then 262, one expression list, and
    /// finally ParseRepeatedPrefixedItems.
    /// </summary>
    protected void ParseUnionQuery(WayPointList list)
    {
        if (list.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(list);
            WayPointList result = WayPointListCache.Get();
            try
            {
                list.CopyFrom(start);
                if (CheckLAToken(list, 74, 6, 321, 45, 197, 256, 109, 154, 140, 39, 153, 318, 49, 11, 273, 293, 41, 69, 239, 263, 179, 7, 255, 152, 282, 302, 25, 36, 72, 4, 319, 284, 269, 177, 40, 313, 249, 8, 191, 5, 198, 278, 75, 162, 322, 281, 238, 43, 1, 73, 2, 156, 108, 176, 274, 3, 317, 60, 57, 323, 150, 264, 71, 174, 38, 78, 113, 312, 106, 259, 160, 70))
                {
                    AddWayNode(list, 0);
                    ParseExpressionList(list);
                    Expect(list, 290);
                    ParseExpressionList(list);
                    Expect(list, 262);
                    ParseExpressionList(list);
                    ParseUnionChain(list);
                    result.AddFrom(list);
                }
                list.CopyFrom(start);
                if (CheckLAToken(list, 290))
                {
                    AddWayNode(list, 1);
                    Expect(list, 290);
                    ParseHavingClause(list);
                    Expect(list, 262);
                    ParseExpressionList(list);
                    ParseRepeatedPrefixedItems(list);
                    result.AddFrom(list);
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
    /// Zero or more repetitions of token 290, an expression list, token 262 and another expression
    /// list, with every repetition count kept as a separate outcome.
    /// </summary>
    protected void ParseUnionChain(WayPointList list)
    {
        if (list.Count == 0)
            return;
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            // skipped starts as the zero-repetition outcome and then accumulates every later
            // count. Branch 0 is recorded on it only when the lookahead is 97 or 98.
            skipped.CopyFrom(list);
            if (CheckLAToken(skipped, 97, 98))
            {
                AddWayNode(skipped, 0);
            }
            // Each pass extends list by one more group and adds those states to skipped through
            // ListAddWithWayNode with index 0. The loop continues while list holds any state, so
            // it ends only once the calls inside leave list empty. For input with two groups,
            // skipped ends up holding the states after zero, one and two groups.
            do
            {
                if (CheckLAToken(list, 290))
                {
                    AddWayNode(list, 1);
                    Expect(list, 290);
                    ParseExpressionList(list);
                    Expect(list, 262);
                    ParseExpressionList(list);
                    ListAddWithWayNode(skipped, list, 0);
                }
            }
            while (list.Count != 0);
            // The accumulated outcomes in skipped, not the leftover list, become the rule's
            // result.
            list.MoveFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }
}
