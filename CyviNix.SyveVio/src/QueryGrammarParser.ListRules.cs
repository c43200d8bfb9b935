/*
 * Implements a batch of grammar rules for a parser that carries its candidate parse paths together
 * in a WayPointList instead of committing to a single one. Each rule returns at once when the list
 * is empty, borrows scratch lists from WayPointListCache and returns them in finally, and leaves
 * its surviving paths in the same list it was given. Choices reload the working list from a saved
 * snapshot before each alternative and gather matches in a second list. Optional parts merge a
 * skip path back in after the taken path, and repetitions loop while results build up in the saved
 * list. AddWayNode tags a path with the index of the branch it followed, while CheckLAToken gates
 * a branch on a set of numeric token ids and Expect matches a single id.
 */
namespace CyviNix.SyveVio
{
internal partial class QueryGrammarParser : CyviNix.SyveVio.BaseParser
{
    /// <summary>
    /// Optional part: savedWays keeps the incoming paths, tagged with node 0, as the skip path.
    /// When CheckLAToken accepts ways for token 33, ways is tagged with node 1, matches 33 and
    /// continues into ParseNotClause. Both outcomes end up in ways.
    /// </summary>
    protected void ParseDelimitedTail(CyviNix.SyveVio.WayPointList ways)
    {
        // An empty list means no path is alive, so the rule does nothing and borrows no scratch
        // list. Every rule below starts with the same guard.
        if (ways.Count == 0)
        {
            return;
        }
        // The borrowed list goes back to WayPointListCache in the finally block, so it is released
        // even when a nested parse call throws.
        CyviNix.SyveVio.WayPointList savedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            savedWays.CopyFrom(ways);
            // The skip path is tagged before ways is touched, so it still reflects the state on
            // entry rather than anything the taken branch consumed.
            AddWayNode(savedWays, 0);
            if (CheckLAToken(ways, new int[]{33}))
            {
                AddWayNode(ways, 1);
                Expect(ways, 33);
                ParseNotClause(ways);
            }
            // The skip path is appended after the taken branch has run. With 33 ahead, ways holds
            // both the path that went through ParseNotClause and the untouched one; without it,
            // only the skip path is new.
            ways.AddFrom(savedWays);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedWays);
        }
    }

    /// <summary>
    /// Runs the same steps with the same token 33 and the same ParseNotClause continuation as
    /// ParseDelimitedTail. An edit to one of the two does not carry over to the other.
    /// </summary>
    protected void ParseDelimitedSuffix(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList savedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            savedWays.CopyFrom(ways);
            AddWayNode(savedWays, 0);
            if (CheckLAToken(ways, new int[]{33}))
            {
                AddWayNode(ways, 1);
                Expect(ways, 33);
                ParseNotClause(ways);
            }
            ways.AddFrom(savedWays);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedWays);
        }
    }

    /// <summary>
    /// Optional part whose skip path is tagged only when savedWays passes the lookahead test. Its
    /// taken path runs ParseExpressionChain, then ParseOptionalPart, then requires token 438.
    /// </summary>
    protected void ParseOptionalExpressionSuffix(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList savedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            savedWays.CopyFrom(ways);
            // Here the skip test and the take test below use the same id set. savedWays is merged
            // back at the end whether or not it got node 0.
            if (CheckLAToken(savedWays, new int[]{13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4}))
            {
                AddWayNode(savedWays, 0);
            }
            if (CheckLAToken(ways, new int[]{13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4}))
            {
                AddWayNode(ways, 1);
                // When the taken path is followed through all three nested rules,
                // ParseExpressionTerminal runs ParseOptionalPart and 438 first, then
                // ParseExpressionChain, then this rule. Token 438 is therefore expected three
                // times, each right after its own ParseOptionalPart.
                ParseExpressionChain(ways);
                ParseOptionalPart(ways);
                Expect(ways, 438);
            }
            ways.AddFrom(savedWays);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedWays);
        }
    }

    /// <summary>
    /// Same shape as ParseOptionalExpressionSuffix, but its taken path goes into
    /// ParseExpressionTerminal before its own ParseOptionalPart and closing 438.
    /// </summary>
    protected void ParseExpressionChain(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList savedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            savedWays.CopyFrom(ways);
            if (CheckLAToken(savedWays, new int[]{13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4}))
            {
                AddWayNode(savedWays, 0);
            }
            if (CheckLAToken(ways, new int[]{13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4}))
            {
                AddWayNode(ways, 1);
                ParseExpressionTerminal(ways);
                ParseOptionalPart(ways);
                Expect(ways, 438);
            }
            ways.AddFrom(savedWays);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedWays);
        }
    }

    /// <summary>
    /// The innermost rule of the chain. Its taken path is just ParseOptionalPart followed by token
    /// 438, with no further nesting.
    /// </summary>
    protected void ParseExpressionTerminal(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList savedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            savedWays.CopyFrom(ways);
            if (CheckLAToken(savedWays, new int[]{13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4}))
            {
                AddWayNode(savedWays, 0);
            }
            if (CheckLAToken(ways, new int[]{13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4}))
            {
                AddWayNode(ways, 1);
                ParseOptionalPart(ways);
                Expect(ways, 438);
            }
            ways.AddFrom(savedWays);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedWays);
        }
    }

    /// <summary>
    /// Two-way choice: node 0 for a token in the shared expression start set, continuing into
    /// ParseOptionalPart, or node 1 for token 8, which ends the input through ExpectEnd.
    /// </summary>
    protected void ParseUnionOrMergeTerms(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList savedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            // The incoming paths are parked in savedWays. Each alternative reloads ways from it,
            // so the AddWayNode and Expect calls of one branch do not alter what the next branch
            // tests.
            savedWays.MoveFrom(ways);
            // collectedWays gathers the paths of every alternative that matched. Its inner try
            // returns it to the cache before savedWays is returned.
            CyviNix.SyveVio.WayPointList collectedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(savedWays);
                if (CheckLAToken(ways, new int[]{13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4}))
                {
                    AddWayNode(ways, 0);
                    ParseOptionalPart(ways);
                    collectedWays.AddFrom(ways);
                }
                // Reloaded again so that the token-8 test sees the entry state, not the paths left
                // by the first branch.
                ways.CopyFrom(savedWays);
                if (CheckLAToken(ways, new int[]{8}))
                {
                    AddWayNode(ways, 1);
                    ExpectEnd(ways);
                    collectedWays.AddFrom(ways);
                }
                // ways is refilled from collectedWays, so only paths from alternatives that
                // actually matched go back to the caller.
                ways.MoveFrom(collectedWays);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collectedWays);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedWays);
        }
    }

    /// <summary>
    /// Four-way choice with non-overlapping starts: token 4, 5 or 6 each take their own branch and
    /// are matched directly. The fourth set is the shared expression start set without 4, 5 and 6,
    /// so any token selects at most one branch.
    /// </summary>
    protected void ParseSignedOperand(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList savedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            savedWays.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList collectedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(savedWays);
                if (CheckLAToken(ways, new int[]{4}))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 4);
                    collectedWays.AddFrom(ways);
                }
                ways.CopyFrom(savedWays);
                if (CheckLAToken(ways, new int[]{5}))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 5);
                    collectedWays.AddFrom(ways);
                }
                ways.CopyFrom(savedWays);
                if (CheckLAToken(ways, new int[]{6}))
                {
                    AddWayNode(ways, 2);
                    Expect(ways, 6);
                    collectedWays.AddFrom(ways);
                }
                ways.CopyFrom(savedWays);
                // For example, with token 13 ahead the first three tests fail, and this branch
                // tags node 3 and hands over to ParseInsertBody.
                if (CheckLAToken(ways, new int[]{173, 15, 13, 339, 14, 193, 335, 19, 21, 20, 333, 18, 89, 235, 16, 17, 338, 56, 140, 334}))
                {
                    AddWayNode(ways, 3);
                    ParseInsertBody(ways);
                    collectedWays.AddFrom(ways);
                }
                ways.MoveFrom(collectedWays);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collectedWays);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedWays);
        }
    }

    /// <summary>
    /// Zero-or-more repetition of table references. savedWays starts as the entry paths tagged with
    /// node 0, which stand for the case of stopping without another item.
    /// </summary>
    protected void ParseRepeatedTerms(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList savedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            savedWays.CopyFrom(ways);
            AddWayNode(savedWays, 0);
            do
            {
                // An item is only attempted when the lookahead falls in this table-reference start
                // set.
                if (CheckLAToken(ways, new int[]{154, 235, 173, 168, 80, 311}))
                {
                    AddWayNode(ways, 1);
                    ParseTableReference(ways);
                    // After each parsed item, ListAddWithWayNode adds ways into savedWays with
                    // index 0, so the result accumulates there and not in ways.
                    ListAddWithWayNode(savedWays, ways, 0);
                }
            }
            while (ways.Count != 0);
            // The result comes from savedWays: the no-item path plus whatever each pass added.
            ways.MoveFrom(savedWays);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedWays);
        }
    }

    /// <summary>
    /// Three alternatives. Node 0 is token 312 followed by ParseParenthesizedList. Nodes 1 and 2
    /// share the same start set, so when that set matches both run from the same saved state and
    /// both results are kept. Later tokens then decide between them.
    /// </summary>
    protected void ParseSubqueryOrPredicate(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList savedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            savedWays.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList collectedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(savedWays);
                if (CheckLAToken(ways, new int[]{312}))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 312);
                    ParseParenthesizedList(ways);
                    collectedWays.AddFrom(ways);
                }
                ways.CopyFrom(savedWays);
                if (CheckLAToken(ways, new int[]{13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4}))
                {
                    AddWayNode(ways, 1);
                    ParseCompareTailWithBody(ways);
                    // Node 1 continues after ParseCompareTailWithBody with 312, ParseAliasPart and
                    // a closing 313.
                    Expect(ways, 312);
                    ParseAliasPart(ways);
                    Expect(ways, 313);
                    collectedWays.AddFrom(ways);
                }
                ways.CopyFrom(savedWays);
                if (CheckLAToken(ways, new int[]{13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4}))
                {
                    AddWayNode(ways, 2);
                    ParseCompareTailWithBody(ways);
                    // Node 2 has the same prefix as node 1, but finishes with the optional list
                    // from ParseOptionalIdentifierList instead of the 312…313 group.
                    ParseOptionalIdentifierList(ways);
                    collectedWays.AddFrom(ways);
                }
                ways.MoveFrom(collectedWays);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collectedWays);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedWays);
        }
    }

    /// <summary>
    /// Two alternatives. Node 0 runs ParseRightPart and then requires 313. Node 1 runs
    /// ParseWayPointFactor, 313 and then ParseJoinReference. Token 312 appears in both start sets,
    /// so with 312 ahead both paths can survive.
    /// </summary>
    protected void ParseParenthesizedList(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList savedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            savedWays.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList collectedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(savedWays);
                if (CheckLAToken(ways, new int[]{13, 6, 334, 339, 335, 14, 193, 312, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4}))
                {
                    AddWayNode(ways, 0);
                    ParseRightPart(ways);
                    Expect(ways, 313);
                    collectedWays.AddFrom(ways);
                }
                ways.CopyFrom(savedWays);
                // The second alternative exists only when ServerVersion is at least 4. With
                // ServerVersion 3 and 312 ahead, only node 0 is tried; with 4, both are. The
                // version is checked first, so CheckLAToken is never reached on older servers.
                if (ServerVersion >= 4 && CheckLAToken(ways, new int[]{242, 312}))
                {
                    AddWayNode(ways, 1);
                    ParseWayPointFactor(ways);
                    Expect(ways, 313);
                    ParseJoinReference(ways);
                    collectedWays.AddFrom(ways);
                }
                ways.MoveFrom(collectedWays);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collectedWays);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedWays);
        }
    }

    /// <summary>
    /// Optional part with an unconditional skip path. Its taken start set is the shared expression
    /// set plus token 33, and the taken path continues into ParseJoinReference.
    /// </summary>
    protected void ParseOptionalIdentifierList(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList savedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            savedWays.CopyFrom(ways);
            AddWayNode(savedWays, 0);
            if (CheckLAToken(ways, new int[]{13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 33, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4}))
            {
                AddWayNode(ways, 1);
                ParseJoinReference(ways);
            }
            ways.AddFrom(savedWays);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedWays);
        }
    }

    /// <summary>
    /// Three alternatives: 311 then ParseLeftTerm; 80 and 168 then ParseLeftTerm; or a target from
    /// ParseQualifiedTarget followed by 168, ParseLeftTerm, the optional predicate list, 317 and
    /// ParseWayPointValue.
    /// </summary>
    protected void ParseComparisonOperand(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList savedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            savedWays.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList collectedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(savedWays);
                if (CheckLAToken(ways, new int[]{311}))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 311);
                    ParseLeftTerm(ways);
                    collectedWays.AddFrom(ways);
                }
                ways.CopyFrom(savedWays);
                if (CheckLAToken(ways, new int[]{80}))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 80);
                    Expect(ways, 168);
                    ParseLeftTerm(ways);
                    collectedWays.AddFrom(ways);
                }
                ways.CopyFrom(savedWays);
                // This set contains 168 as well as the starts of ParseQualifiedTarget's named
                // branch, because that rule can also match nothing.
                if (CheckLAToken(ways, new int[]{168, 154, 235, 173}))
                {
                    AddWayNode(ways, 2);
                    ParseQualifiedTarget(ways);
                    // Trace with 168 ahead: node 2 is chosen, and ParseQualifiedTarget takes its
                    // empty node 1. The 168 is then consumed here, not inside the target.
                    Expect(ways, 168);
                    ParseLeftTerm(ways);
                    ParseOptionalPredicateList(ways);
                    Expect(ways, 317);
                    ParseWayPointValue(ways);
                    collectedWays.AddFrom(ways);
                }
                ways.MoveFrom(collectedWays);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collectedWays);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedWays);
        }
    }

    /// <summary>
    /// Choice between a name from ParseOptionalNameQualifier (tokens 154, 235 or 173) and an empty
    /// branch selected by token 168.
    /// </summary>
    protected void ParseQualifiedTarget(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList savedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            savedWays.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList collectedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(savedWays);
                if (CheckLAToken(ways, new int[]{154, 235, 173}))
                {
                    AddWayNode(ways, 0);
                    ParseOptionalNameQualifier(ways);
                    collectedWays.AddFrom(ways);
                }
                ways.CopyFrom(savedWays);
                if (CheckLAToken(ways, new int[]{168}))
                {
                    // The empty branch only tags node 1 and consumes nothing. The 168 stays for
                    // the caller's Expect.
                    AddWayNode(ways, 1);
                    collectedWays.AddFrom(ways);
                }
                ways.MoveFrom(collectedWays);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collectedWays);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedWays);
        }
    }

    /// <summary>
    /// Either token 154 alone, or 235/173 through ParseIdentifierOrKeyword followed by the optional
    /// part in ParseOptionalAlias2.
    /// </summary>
    protected void ParseOptionalNameQualifier(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList savedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            savedWays.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList collectedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(savedWays);
                if (CheckLAToken(ways, new int[]{154}))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 154);
                    collectedWays.AddFrom(ways);
                }
                ways.CopyFrom(savedWays);
                if (CheckLAToken(ways, new int[]{235, 173}))
                {
                    AddWayNode(ways, 1);
                    ParseIdentifierOrKeyword(ways);
                    ParseOptionalAlias2(ways);
                    collectedWays.AddFrom(ways);
                }
                ways.MoveFrom(collectedWays);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collectedWays);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedWays);
        }
    }

    /// <summary>
    /// Single-token choice: node 0 matches 173, node 1 matches 235.
    /// </summary>
    protected void ParseIdentifierOrKeyword(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList savedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            savedWays.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList collectedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(savedWays);
                if (CheckLAToken(ways, new int[]{173}))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 173);
                    collectedWays.AddFrom(ways);
                }
                ways.CopyFrom(savedWays);
                if (CheckLAToken(ways, new int[]{235}))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 235);
                    collectedWays.AddFrom(ways);
                }
                ways.MoveFrom(collectedWays);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collectedWays);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedWays);
        }
    }

    /// <summary>
    /// Optional part: the skip path is tagged with node 0 when savedWays passes the test for 168,
    /// and the taken path matches 209. With 168 ahead, the skip path is tagged and the 209 branch
    /// is not entered.
    /// </summary>
    protected void ParseOptionalAlias2(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList savedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            savedWays.CopyFrom(ways);
            if (CheckLAToken(savedWays, new int[]{168}))
            {
                AddWayNode(savedWays, 0);
            }
            if (CheckLAToken(ways, new int[]{209}))
            {
                AddWayNode(ways, 1);
                Expect(ways, 209);
            }
            ways.AddFrom(savedWays);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedWays);
        }
    }

    /// <summary>
    /// Optional part whose skip path is tagged on 317, the token ParseComparisonOperand expects
    /// right after this list. The taken path parses one table reference and then
    /// ParseRepeatedPredicateList.
    /// </summary>
    protected void ParseOptionalPredicateList(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList savedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            savedWays.CopyFrom(ways);
            if (CheckLAToken(savedWays, new int[]{317}))
            {
                AddWayNode(savedWays, 0);
            }
            if (CheckLAToken(ways, new int[]{154, 235, 173, 168, 80, 311}))
            {
                AddWayNode(ways, 1);
                ParseTableReference(ways);
                ParseRepeatedPredicateList(ways);
            }
            ways.AddFrom(savedWays);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedWays);
        }
    }

    /// <summary>
    /// Repetition like ParseRepeatedTerms, except that the stop path is tagged with node 0 only
    /// when savedWays passes the test for 317.
    /// </summary>
    protected void ParseRepeatedPredicateList(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList savedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            savedWays.CopyFrom(ways);
            if (CheckLAToken(savedWays, new int[]{317}))
            {
                AddWayNode(savedWays, 0);
            }
            do
            {
                if (CheckLAToken(ways, new int[]{154, 235, 173, 168, 80, 311}))
                {
                    AddWayNode(ways, 1);
                    ParseTableReference(ways);
                    ListAddWithWayNode(savedWays, ways, 0);
                }
            }
            while (ways.Count != 0);
            ways.MoveFrom(savedWays);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedWays);
        }
    }

    /// <summary>
    /// Optional single token 33. The skip path is tagged when savedWays passes the shared
    /// expression start set test.
    /// </summary>
    protected void ParseOptionalDelimiter(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList savedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            savedWays.CopyFrom(ways);
            if (CheckLAToken(savedWays, new int[]{13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4}))
            {
                AddWayNode(savedWays, 0);
            }
            if (CheckLAToken(ways, new int[]{33}))
            {
                AddWayNode(ways, 1);
                Expect(ways, 33);
            }
            ways.AddFrom(savedWays);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedWays);
        }
    }

    /// <summary>
    /// Optional item list with an unconditional skip path. The first item goes through
    /// ParseWayPointPrimary and the rest through ParseCommaItemsTail.
    /// </summary>
    protected void ParseSelectItemList(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList savedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            savedWays.CopyFrom(ways);
            AddWayNode(savedWays, 0);
            // An item is attempted only for lookahead ids in this set. A token that
            // ParseWayPointPrimary can start with but that is missing here never reaches it.
            if (CheckLAToken(ways, new int[]{396, 169, 69, 192, 240, 401, 391, 135, 100, 7, 16, 173, 193, 188, 37, 191, 96, 167, 91, 4, 78, 220, 342, 264, 361, 168, 12, 5, 161, 414, 147, 156, 172, 40, 360, 67, 303, 424, 114, 419, 292, 335, 415, 118, 18, 358, 26, 410, 354, 138, 151, 397, 124, 24, 157, 51, 241, 215, 209, 418, 164, 190, 402, 395, 262, 177, 388, 82, 101, 144, 244, 432, 25, 77, 165, 221, 213, 136, 166, 143, 50, 8, 382, 301, 326, 68, 75, 305, 83, 43, 352, 404, 430, 339, 227, 369, 61, 98, 94, 159, 398, 217, 340, 199, 22, 39, 23, 368, 235, 186, 139, 333, 49, 14, 232, 92, 374, 137, 162, 130, 11, 29, 212, 258, 9, 371, 116, 416, 285, 30, 214, 224, 295, 35, 319, 242, 121, 53, 253, 189, 19, 131, 343, 420, 257, 400, 357, 390, 109, 174, 417, 353, 80, 273, 278, 65, 393, 97, 266, 171, 129, 351, 383, 110, 300, 73, 64, 366, 72, 389, 178, 202, 385, 216, 203, 355, 338, 332, 230, 239, 142, 154, 299, 57, 17, 284, 259, 325, 207, 381, 431, 104, 334, 280, 282, 370, 222, 70, 405, 141, 281, 286, 115, 13, 387, 291, 140, 81, 102, 79, 76, 55, 254, 283, 302, 45, 149, 122, 345, 87, 428, 194, 277, 270, 293, 180, 34, 163, 245, 434, 211, 59, 346, 384, 125, 218, 175, 113, 106, 155, 183, 261, 44, 132, 276, 365, 297, 347, 197, 379, 246, 408, 348, 10, 84, 195, 272, 103, 238, 429, 359, 250, 392, 427, 225, 341, 128, 185, 2, 394, 375, 426, 33, 112, 58, 105, 274, 403, 170, 219, 93, 145, 54, 210, 41, 271, 265, 255, 153, 228, 146, 117, 367, 229, 324, 298, 349, 66, 260, 279, 362, 48, 425, 234, 243, 152, 127, 63, 294, 99, 89, 206, 47, 200, 252, 148, 28, 181, 356, 306, 406, 134, 380, 31, 46, 231, 71, 32, 226, 123, 158, 288, 196, 422, 323, 376, 407, 296, 56, 249, 413, 38, 111, 263, 290, 268, 88, 275, 119, 74, 350, 312, 247, 363, 108, 182, 411, 322, 435, 377, 399, 256, 86, 27, 320, 42, 304, 3, 126, 289, 344, 378, 187, 198, 421, 179, 287, 248, 364, 20, 184, 409, 386, 95, 433, 267, 21, 107, 15, 372, 251, 423, 6, 62, 436, 85, 201, 160, 237, 437, 120, 269, 412, 176, 36, 223, 60, 373, 321, 90, 233, 236, 52, 133}))
            {
                AddWayNode(ways, 1);
                ParseWayPointPrimary(ways);
                ParseCommaItemsTail(ways);
            }
            ways.AddFrom(savedWays);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedWays);
        }
    }

    /// <summary>
    /// Zero or more further items, each preceded by token 311 and parsed by ParseWayPointPrimary.
    /// Results accumulate in savedWays as in ParseRepeatedTerms.
    /// </summary>
    protected void ParseCommaItemsTail(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList savedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            savedWays.CopyFrom(ways);
            AddWayNode(savedWays, 0);
            do
            {
                if (CheckLAToken(ways, new int[]{311}))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 311);
                    ParseWayPointPrimary(ways);
                    ListAddWithWayNode(savedWays, ways, 0);
                }
            }
            while (ways.Count != 0);
            ways.MoveFrom(savedWays);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedWays);
        }
    }

    /// <summary>
    /// Runs the same steps and tokens as ParseCommaItemsTail. An edit to one does not carry over to
    /// the other.
    /// </summary>
    protected void ParseCommaSeparatedItems2(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList savedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            savedWays.CopyFrom(ways);
            AddWayNode(savedWays, 0);
            do
            {
                if (CheckLAToken(ways, new int[]{311}))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 311);
                    ParseWayPointPrimary(ways);
                    ListAddWithWayNode(savedWays, ways, 0);
                }
            }
            while (ways.Count != 0);
            ways.MoveFrom(savedWays);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedWays);
        }
    }

    /// <summary>
    /// Zero or more items, each preceded by token 30 and parsed by ParseFromItem, with the same
    /// accumulation in savedWays as the other loops.
    /// </summary>
    protected void ParseDotSeparatedSuffix(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList savedWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            savedWays.CopyFrom(ways);
            AddWayNode(savedWays, 0);
            do
            {
                if (CheckLAToken(ways, new int[]{30}))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 30);
                    ParseFromItem(ways);
                    ListAddWithWayNode(savedWays, ways, 0);
                }
            }
            while (ways.Count != 0);
            ways.MoveFrom(savedWays);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedWays);
        }
    }
}
}
