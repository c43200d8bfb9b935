/*
 * Implements part of a grammar as methods that advance a set of parse positions (way points)
 * rather than a single cursor, so that several alternatives can stay alive at once. Each method
 * returns at once on an empty set, borrows scratch lists from WayPointListCache and gives them
 * back in finally blocks. Choice rules save the incoming set, rerun each lookahead-guarded branch
 * from that saved copy, tag it with its branch number through AddWayNode, consume tokens with
 * Expect and collect the results as the new set. Optional rules keep a copy of the input as a skip
 * path tagged 0, try the guarded branch tagged 1 on the original, and then merge the skip path
 * back. ParseValueExpression2 is the widest rule and calls the sign and alias rules in a fixed
 * order.
 */
using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
partial class QueryGrammarParser : CyviNix.SyveVio.BaseParser
{
    /// <summary>
    /// Five-way choice in which a position can follow more than one branch, since every branch
    /// whose lookahead matches appends its result to xst. For example, a first token of 191 admits
    /// only branch 0, where the sign prefix consumes it before the sign operator expects 56 or 57.
    /// </summary>
    protected void ParseValueExpression2(WayPointList wayPoints)
    {
        // An empty set means no parse position is still alive, so there is nothing to advance and
        // no pooled list is borrowed.
        if (wayPoints.Count == 0)
            return;
        // r holds the incoming positions for the whole method, and the outer finally returns it to
        // the pool even if a branch throws.
        WayPointList r = WayPointListCache.Get();
        try
        {
            // Taking the input into r leaves wayPoints free to be reloaded for each branch.
            r.MoveFrom(wayPoints);
            // xst gathers the output of every matching branch, and its own finally returns it to
            // the pool before r is returned.
            WayPointList xst = WayPointListCache.Get();
            try
            {
                // Each branch restarts from r, because the Expect calls of the previous branch
                // have already advanced wayPoints.
                wayPoints.CopyFrom(r);
                // Tokens 56 and 57 start the sign operator directly and 191 starts the sign
                // prefix, so all three admit this branch.
                if (CheckLAToken(wayPoints, new int[] { 56, 57, 191 }))
                {
                    AddWayNode(wayPoints, 0);
                    // The order is fixed: the optional prefix comes first, then one of 56 or 57,
                    // then the optional trailing 295.
                    ParseSignPrefix(wayPoints);
                    ParseSignOperator(wayPoints);
                    ParseOptionalAliasAfterOperand(wayPoints);
                    // Appending instead of replacing keeps the results of earlier matching
                    // branches.
                    xst.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(r);
                if (CheckLAToken(wayPoints, new int[] { 294 }))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 294);
                    xst.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(r);
                if (CheckLAToken(wayPoints, new int[] { 193 }))
                {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 193);
                    ParseOptionalAliasAfterKeyword(wayPoints);
                    xst.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(r);
                if (CheckLAToken(wayPoints, new int[] { 43 }))
                {
                    AddWayNode(wayPoints, 3);
                    Expect(wayPoints, 43);
                    ParseOptionalAliasAfterSymbol(wayPoints);
                    xst.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(r);
                if (CheckLAToken(wayPoints, new int[] { 125 }))
                {
                    AddWayNode(wayPoints, 4);
                    Expect(wayPoints, 125);
                    xst.AddFrom(wayPoints);
                }
                // The gathered branch results are moved into wayPoints as this rule's output.
                wayPoints.MoveFrom(xst);
            }
            finally
            {
                WayPointListCache.Put(xst);
            }
        }
        finally
        {
            WayPointListCache.Put(r);
        }
    }

    /// <summary>
    /// Optional rule with a follow-token guard: the copy is tagged 0 as the skip path only when its
    /// next token is 57 or 56, which ParseSignOperator expects right after this rule. Meanwhile the
    /// original tries the 191 branch tagged 1.
    /// </summary>
    protected void ParseSignPrefix(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList r = WayPointListCache.Get();
        try
        {
            r.CopyFrom(wayPoints);
            if (CheckLAToken(r, new int[] { 57, 56 }))
                AddWayNode(r, 0);
            if (CheckLAToken(wayPoints, new int[] { 191 }))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 191);
            }
            // Merging the skip copy back keeps both the consumed outcome and the unconsumed
            // outcome for later rules to test.
            wayPoints.AddFrom(r);
        }
        finally
        {
            WayPointListCache.Put(r);
        }
    }

    /// <summary>
    /// Two-way choice between 56 and 57 that uses the same save, replay and collect steps as
    /// ParseValueExpression2. With input 57 only branch 1 matches, and its position, advanced past
    /// 57, becomes the result.
    /// </summary>
    protected void ParseSignOperator(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList r = WayPointListCache.Get();
        try
        {
            r.MoveFrom(wayPoints);
            WayPointList xst = WayPointListCache.Get();
            try
            {
                wayPoints.CopyFrom(r);
                if (CheckLAToken(wayPoints, new int[] { 56 }))
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 56);
                    xst.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(r);
                if (CheckLAToken(wayPoints, new int[] { 57 }))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 57);
                    xst.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(xst);
            }
            finally
            {
                WayPointListCache.Put(xst);
            }
        }
        finally
        {
            WayPointListCache.Put(r);
        }
    }

    /// <summary>
    /// Optional 295 after an operand: r is the skip path tagged 0, while wayPoints is tagged 1 and
    /// advanced past 295 only when that token is next.
    /// </summary>
    protected void ParseOptionalAliasAfterOperand(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList r = WayPointListCache.Get();
        try
        {
            r.CopyFrom(wayPoints);
            // Unlike ParseSignPrefix, this rule adds the skip tag without any lookahead check.
            AddWayNode(r, 0);
            if (CheckLAToken(wayPoints, new int[] { 295 }))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 295);
            }
            // The skip copy is added only after the branch, so it sits beside the advanced
            // positions and is not moved by Expect.
            wayPoints.AddFrom(r);
        }
        finally
        {
            WayPointListCache.Put(r);
        }
    }

    /// <summary>
    /// Same shape and tokens as ParseOptionalAliasAfterOperand; ParseValueExpression2 reaches it
    /// after token 193.
    /// </summary>
    protected void ParseOptionalAliasAfterKeyword(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList r = WayPointListCache.Get();
        try
        {
            r.CopyFrom(wayPoints);
            AddWayNode(r, 0);
            if (CheckLAToken(wayPoints, new int[] { 295 }))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 295);
            }
            wayPoints.AddFrom(r);
        }
        finally
        {
            WayPointListCache.Put(r);
        }
    }

    /// <summary>
    /// Same shape and tokens as ParseOptionalAliasAfterOperand; ParseValueExpression2 reaches it
    /// after token 43.
    /// </summary>
    protected void ParseOptionalAliasAfterSymbol(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList r = WayPointListCache.Get();
        try
        {
            r.CopyFrom(wayPoints);
            AddWayNode(r, 0);
            if (CheckLAToken(wayPoints, new int[] { 295 }))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 295);
            }
            wayPoints.AddFrom(r);
        }
        finally
        {
            WayPointListCache.Put(r);
        }
    }

    /// <summary>
    /// Optional group 312, 2, 313 tagged 1, with the unconsumed copy tagged 0 as the other outcome.
    /// </summary>
    protected void ParseParenthesizedLength(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList r = WayPointListCache.Get();
        try
        {
            r.CopyFrom(wayPoints);
            AddWayNode(r, 0);
            if (CheckLAToken(wayPoints, new int[] { 312 }))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 312);
                // Only 312 is checked before this branch is entered, so the 2 and the 313 must
                // then follow in this order.
                Expect(wayPoints, 2);
                Expect(wayPoints, 313);
            }
            wayPoints.AddFrom(r);
        }
        finally
        {
            WayPointListCache.Put(r);
        }
    }

    /// <summary>
    /// Three-way choice over the single tokens 94, 93 and 201, tagged 0, 1 and 2 in that order,
    /// using the same save, replay and collect steps as the other choice rules.
    /// </summary>
    protected void ParseComparisonOperator2(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList r = WayPointListCache.Get();
        try
        {
            r.MoveFrom(wayPoints);
            WayPointList xst = WayPointListCache.Get();
            try
            {
                wayPoints.CopyFrom(r);
                if (CheckLAToken(wayPoints, new int[] { 94 }))
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 94);
                    xst.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(r);
                if (CheckLAToken(wayPoints, new int[] { 93 }))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 93);
                    xst.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(r);
                if (CheckLAToken(wayPoints, new int[] { 201 }))
                {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 201);
                    xst.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(xst);
            }
            finally
            {
                WayPointListCache.Put(xst);
            }
        }
        finally
        {
            WayPointListCache.Put(r);
        }
    }

    /// <summary>
    /// Like ParseParenthesizedLength, but an optional 311, 2 pair may appear between the 2 and the
    /// closing 313.
    /// </summary>
    protected void ParseParenthesizedTypeList(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList r = WayPointListCache.Get();
        try
        {
            r.CopyFrom(wayPoints);
            AddWayNode(r, 0);
            if (CheckLAToken(wayPoints, new int[] { 312 }))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 312);
                Expect(wayPoints, 2);
                // This call must come before Expect(313), because ParseOptionalScale tags its skip
                // path only when 313 is the next token.
                ParseOptionalScale(wayPoints);
                Expect(wayPoints, 313);
            }
            wayPoints.AddFrom(r);
        }
        finally
        {
            WayPointListCache.Put(r);
        }
    }

    /// <summary>
    /// The skip copy is tagged 0 only when 313 comes next, which is the token
    /// ParseParenthesizedTypeList expects right after this rule. The 311, 2 branch is tagged 1.
    /// </summary>
    protected void ParseOptionalScale(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList r = WayPointListCache.Get();
        try
        {
            r.CopyFrom(wayPoints);
            if (CheckLAToken(r, new int[] { 313 }))
                AddWayNode(r, 0);
            if (CheckLAToken(wayPoints, new int[] { 311 }))
            {
                AddWayNode(wayPoints, 1);
                // Once 311 is seen, the 2 is required to complete the pair.
                Expect(wayPoints, 311);
                Expect(wayPoints, 2);
            }
            wayPoints.AddFrom(r);
        }
        finally
        {
            WayPointListCache.Put(r);
        }
    }

    /// <summary>
    /// Choice between 266 (tag 0) and 267 (tag 1); a position whose next token is neither
    /// contributes nothing to xst.
    /// </summary>
    protected void ParseKeywordChoice(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList r = WayPointListCache.Get();
        try
        {
            r.MoveFrom(wayPoints);
            WayPointList xst = WayPointListCache.Get();
            try
            {
                wayPoints.CopyFrom(r);
                if (CheckLAToken(wayPoints, new int[] { 266 }))
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 266);
                    xst.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(r);
                if (CheckLAToken(wayPoints, new int[] { 267 }))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 267);
                    xst.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(xst);
            }
            finally
            {
                WayPointListCache.Put(xst);
            }
        }
        finally
        {
            WayPointListCache.Put(r);
        }
    }

    /// <summary>
    /// Same token sequence and tags as ParseParenthesizedLength: 312, 2, 313 on branch 1 and the
    /// unconsumed copy on branch 0.
    /// </summary>
    protected void ParseParenthesizedPrecision(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList r = WayPointListCache.Get();
        try
        {
            r.CopyFrom(wayPoints);
            AddWayNode(r, 0);
            if (CheckLAToken(wayPoints, new int[] { 312 }))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 312);
                Expect(wayPoints, 2);
                Expect(wayPoints, 313);
            }
            wayPoints.AddFrom(r);
        }
        finally
        {
            WayPointListCache.Put(r);
        }
    }

    /// <summary>
    /// Optional fixed run of 300, 266, 306, where only the 300 is checked before the branch is
    /// entered, so 266 and 306 are then required in order.
    /// </summary>
    protected void ParseKeywordSequence(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList r = WayPointListCache.Get();
        try
        {
            r.CopyFrom(wayPoints);
            AddWayNode(r, 0);
            if (CheckLAToken(wayPoints, new int[] { 300 }))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 300);
                Expect(wayPoints, 266);
                Expect(wayPoints, 306);
            }
            wayPoints.AddFrom(r);
        }
        finally
        {
            WayPointListCache.Put(r);
        }
    }
}

}
