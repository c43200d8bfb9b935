/*
 * Parses SQL clause fragments by advancing a whole set of way points at once rather than a single
 * cursor. Every rule receives a WayPointList and narrows it with CheckLAToken lookahead tests
 * against token numbers. It tags the surviving way points with a branch index through AddWayNode,
 * consumes tokens with Expect or nested rules, and leaves in the same list every way point at
 * which the rule could have ended. Choice rules move the input aside, replay it into each branch
 * from the same start and merge the outcomes. Optional and repeating rules keep a copy of the
 * input as the skip path and add it back after the taken path. Scratch lists come from
 * Helpers.WayPointListCache and go back through Put in finally blocks, so a list must not be
 * touched after Put.
 */
using CyviNix.SyveVio;
using System.Windows.Forms;
namespace CyviNix.SyveVio
{


internal partial class SqlGrammarParser : BaseParser
{

    /// <summary>
    /// Optional rule. Way points whose lookahead is in the long set are kept on a copy as the skip
    /// branch, tagged 0. Way points seeing token 36 or 30 enter the rule as branch 1 and continue
    /// through ParseJoinTail. Both groups are returned together. Example: of two way points, one
    /// seeing token 30 and one seeing a token from the long set, the first is driven through
    /// ParseJoinTail and the second returns untouched through the copy.
    /// </summary>
    protected void ParseSourceList(WayPointList ways)
    {
        // An empty list means every path has already failed, so there is nothing to skip or
        // extend; all rules in this file stop here the same way.
        if (ways.Count == 0)
            return;

        // Scratch list for the skip branch; it must go back to the cache in the finally below,
        // even when Expect or a nested rule throws.
        var underlying = Helpers.WayPointListCache.Get();

        try
        {
            // The copy is taken before ways is changed, so the skip branch starts from exactly the
            // same way points as the taken branch.
            underlying.CopyFrom(ways);
            if (CheckLAToken(underlying, 111, 121, 123, 140, 126, 49, 122, 98, 65, 59, 13, 131, 112, 97, 68, 46, 110, 141, 47, 86, 12, 3, 120, 115, 100, 124, 61, 135, 6, 113, 32, 11, 139, 101, 129, 103, 63, 62, 117, 5, 8, 125, 134, 118, 119, 95, 99, 133, 108, 2, 54, 14, 91, 31, 106, 96, 90, 114, 137, 9, 88, 69, 60, 104, 132, 109, 7, 136, 138, 4, 127, 128, 116, 130, 94, 55, 15, 105, 92, 93, 10, 107, 102, 67, 89))
                AddWayNode(underlying, 0);
            // The entry test runs on the original list, not the copy, so the two branches are
            // decided independently.
            if (CheckLAToken(ways, 36, 30))
            {
                AddWayNode(ways, 1);
                // ParseJoinTail then picks between tokens 30 and 36 again, this time consuming the
                // token.
                ParseJoinTail(ways);
            }
            // Merges rather than replaces: the output holds both the way points that went through
            // the join tail and the ones that skipped it.
            ways.AddFrom(underlying);
        }
        finally
        {
            Helpers.WayPointListCache.Put(underlying);
        }
    }

    /// <summary>
    /// Choice between two single-token branches, 30 as branch 0 and 36 as branch 1. A way point
    /// whose lookahead is neither is in no branch and is dropped, so the list can come back empty.
    /// </summary>
    protected void ParseJoinTail(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        var temp = Helpers.WayPointListCache.Get();

        try
        {
            // The input is moved aside so ways can serve as the working list of each branch in
            // turn.
            temp.MoveFrom(ways);
            // Collects the finished way points of every branch; it is taken inside the outer try
            // so temp is still returned to the cache if this throws.
            var result = Helpers.WayPointListCache.Get();

            try
            {
                // Each branch restarts from the full input, so no branch sees another branch's
                // progress.
                ways.CopyFrom(temp);
                if (CheckLAToken(ways, 30))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 30);
                    // Only way points that passed this branch are kept; ways itself is overwritten
                    // by the next CopyFrom.
                    result.AddFrom(ways);
                }
                ways.CopyFrom(temp);
                if (CheckLAToken(ways, 36))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 36);
                    result.AddFrom(ways);
                }
                // The union of all branches becomes the rule's output; when no branch matched,
                // ways ends empty.
                ways.MoveFrom(result);
            }
            finally
            {
                Helpers.WayPointListCache.Put(result);
            }
        }
        finally
        {
            Helpers.WayPointListCache.Put(temp);
        }
    }


    /// <summary>
    /// Two branches. Branch 0 starts on any token of the long set and reads a name, token 70, a
    /// name, token 71, a name and a ParseKeyValueList. Branch 1 starts on token 70 and reads an
    /// aliased node, token 71, a name and a ParseNamedValueList. Token 70 is not in the long set,
    /// so a way point follows at most one branch.
    /// </summary>
    protected void ParseParenthesizedList2(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        var temp = Helpers.WayPointListCache.Get();

        try
        {
            temp.MoveFrom(ways);

            var result = Helpers.WayPointListCache.Get();

            try
            {
                ways.CopyFrom(temp);
                if (CheckLAToken(ways, 111, 121, 123, 140, 126, 49, 122, 98, 65, 59, 13, 131, 112, 97, 68, 46, 110, 141, 47, 86, 12, 3, 120, 115, 100, 124, 61, 135, 6, 113, 11, 139, 101, 129, 103, 63, 62, 117, 5, 8, 125, 134, 118, 119, 95, 99, 133, 108, 2, 54, 14, 91, 31, 106, 96, 90, 114, 137, 9, 88, 69, 60, 104, 132, 109, 7, 136, 138, 4, 127, 128, 116, 130, 94, 55, 15, 105, 92, 93, 10, 107, 102, 67, 89))
                {
                    AddWayNode(ways, 0);
                    // Rules run one after another on the same list; if one leaves it empty, the
                    // nested Parse rules after it return at once and this branch contributes
                    // nothing to result.
                    ParseNodeName(ways);
                    Expect(ways, 70);
                    ParseNodeName(ways);
                    Expect(ways, 71);
                    ParseNodeName(ways);
                    ParseKeyValueList(ways);
                    result.AddFrom(ways);
                }
                // Restart from the untouched input for branch 1, discarding whatever branch 0 left
                // in ways.
                ways.CopyFrom(temp);
                if (CheckLAToken(ways, 70))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 70);
                    ParseAliasedNode(ways);
                    Expect(ways, 71);
                    ParseNodeName(ways);
                    ParseNamedValueList(ways);
                    result.AddFrom(ways);
                }
                ways.MoveFrom(result);
            }
            finally
            {
                Helpers.WayPointListCache.Put(result);
            }
        }
        finally
        {
            Helpers.WayPointListCache.Put(temp);
        }
    }


    /// <summary>
    /// Zero or more repetitions of token 70, name, token 71, name. The copy taken first stands for
    /// zero repetitions and is tagged branch 0 when the lookahead is 72 or 73. Each pass of the
    /// loop then adds the way points reached so far to that copy, so the output holds an exit after
    /// every repetition count. Example: a way point followed by two such groups passes the loop
    /// twice, and underlying gains one way point after the first group and one after the second.
    /// </summary>
    protected void ParseKeyValueList(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        var underlying = Helpers.WayPointListCache.Get();

        try
        {
            underlying.CopyFrom(ways);
            if (CheckLAToken(underlying, 72, 73))
                AddWayNode(underlying, 0);

            // The loop ends only when ways is empty, so it relies on the lookahead test and the
            // calls inside to drop way points that cannot start another group.
            do
            {
                if (CheckLAToken(ways, 70))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 70);
                    ParseNodeName(ways);
                    Expect(ways, 71);
                    ParseNodeName(ways);
                    // Way points that completed a group are added to underlying as an exit, while
                    // ways keeps them for the next pass.
                    ListAddWithWayNode(underlying, ways, 0);
                }
            } while (ways.Count != 0);

            // Only the collected exits become the output; ways is already empty here because the
            // loop condition required it.
            ways.MoveFrom(underlying);
        }
        finally
        {
            Helpers.WayPointListCache.Put(underlying);
        }
    }


    /// <summary>
    /// Same repetition shape as ParseKeyValueList, with the same exit tokens 72 and 73, except that
    /// each group reads an aliased node in place of the first name.
    /// </summary>
    protected void ParseNamedValueList(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        var underlying = Helpers.WayPointListCache.Get();

        try
        {
            underlying.CopyFrom(ways);
            if (CheckLAToken(underlying, 72, 73))
                AddWayNode(underlying, 0);

            do
            {
                if (CheckLAToken(ways, 70))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 70);
                    ParseAliasedNode(ways);
                    Expect(ways, 71);
                    ParseNodeName(ways);
                    ListAddWithWayNode(underlying, ways, 0);
                }
            } while (ways.Count != 0);

            ways.MoveFrom(underlying);
        }
        finally
        {
            Helpers.WayPointListCache.Put(underlying);
        }
    }


    /// <summary>
    /// Optional alias. Lookahead 73 keeps the copy as the skip branch 0; token 72 takes branch 1,
    /// which reads token 72 and a name. Both sets of way points are returned together.
    /// </summary>
    protected void ParseAliasClause(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        var underlying = Helpers.WayPointListCache.Get();

        try
        {
            underlying.CopyFrom(ways);

            if (CheckLAToken(underlying, 73))
                AddWayNode(underlying, 0);
            if (CheckLAToken(ways, 72))
            {
                AddWayNode(ways, 1);
                Expect(ways, 72);
                ParseNodeName(ways);
            }

            // Appends the skip copy, so a way point can appear in the output both with and without
            // the alias.
            ways.AddFrom(underlying);
        }
        finally
        {
            Helpers.WayPointListCache.Put(underlying);
        }
    }


    /// <summary>
    /// Three single-token branches for 61, 62 and 63, tagged 0, 1 and 2; since the tokens differ,
    /// each way point matches at most one.
    /// </summary>
    protected void ParseComparisonOperator2(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        var temp = Helpers.WayPointListCache.Get();

        try
        {
            temp.MoveFrom(ways);

            var result = Helpers.WayPointListCache.Get();

            try
            {
                ways.CopyFrom(temp);
                if (CheckLAToken(ways, 61))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 61);

                    result.AddFrom(ways);
                }
                ways.CopyFrom(temp);
                if (CheckLAToken(ways, 62))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 62);

                    result.AddFrom(ways);
                }

                ways.CopyFrom(temp);
                if (CheckLAToken(ways, 63))
                {
                    AddWayNode(ways, 2);
                    Expect(ways, 63);

                    result.AddFrom(ways);
                }

                // With no operator token matched, the output is empty and the caller's path ends
                // here.
                ways.MoveFrom(result);
            }
            finally
            {
                Helpers.WayPointListCache.Put(result);
            }
        }
        finally
        {
            Helpers.WayPointListCache.Put(temp);
        }
    }


    /// <summary>
    /// Optional single token 66 taken as branch 1, skipped as branch 0 when the lookahead is 67.
    /// </summary>
    protected void ParseOptionalModifier2(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        var underlying = Helpers.WayPointListCache.Get();

        try
        {
            underlying.CopyFrom(ways);

            if (CheckLAToken(underlying, 67))
                AddWayNode(underlying, 0);
            if (CheckLAToken(ways, 66))
            {
                AddWayNode(ways, 1);
                Expect(ways, 66);
            }

            ways.AddFrom(underlying);
        }
        finally
        {
            Helpers.WayPointListCache.Put(underlying);
        }
    }


    /// <summary>
    /// Both branches test the identical token set, so every way point that passes is explored
    /// twice: once through ParseInnerSelectBody as branch 0 and once through ParseIdentifierNode as
    /// branch 1. Both outcomes are kept for later tokens to settle. Example: three input way points
    /// that each survive both branches leave six way points in ways.
    /// </summary>
    protected void ParseSelectItem(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        var temp = Helpers.WayPointListCache.Get();

        try
        {
            temp.MoveFrom(ways);

            var result = Helpers.WayPointListCache.Get();

            try
            {
                ways.CopyFrom(temp);
                if (CheckLAToken(ways, 111, 121, 123, 114, 122, 102, 65, 13, 131, 112, 126, 68, 46, 47, 12, 67, 115, 100, 124, 61, 135, 113, 11, 101, 129, 103, 63, 62, 117, 5, 125, 134, 118, 119, 95, 99, 133, 108, 14, 91, 106, 96, 94, 90, 137, 97, 88, 104, 132, 120, 110, 4, 109, 127, 128, 116, 130, 98, 15, 105, 92, 93, 107, 136, 89))
                {
                    AddWayNode(ways, 0);
                    ParseInnerSelectBody(ways);

                    result.AddFrom(ways);
                }

                ways.CopyFrom(temp);
                if (CheckLAToken(ways, 111, 121, 123, 114, 122, 102, 65, 13, 131, 112, 126, 68, 46, 47, 12, 67, 115, 100, 124, 61, 135, 113, 11, 101, 129, 103, 63, 62, 117, 5, 125, 134, 118, 119, 95, 99, 133, 108, 14, 91, 106, 96, 94, 90, 137, 97, 88, 104, 132, 120, 110, 4, 109, 127, 128, 116, 130, 98, 15, 105, 92, 93, 107, 136, 89))
                {
                    AddWayNode(ways, 1);
                    ParseIdentifierNode(ways);

                    result.AddFrom(ways);
                }

                // The output may hold way points from both interpretations at different token
                // positions.
                ways.MoveFrom(result);
            }
            finally
            {
                Helpers.WayPointListCache.Put(result);
            }
        }
        finally
        {
            Helpers.WayPointListCache.Put(temp);
        }
    }


    /// <summary>
    /// Repetition of an identifier node followed by token 87. The zero-repetition copy is tagged
    /// branch 0 when the lookahead is in the same long set that starts an item. After each item,
    /// the reached way points are added to it as exits.
    /// </summary>
    protected void ParseExpressionList(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        var underlying = Helpers.WayPointListCache.Get();

        try
        {
            underlying.CopyFrom(ways);
            if (CheckLAToken(underlying, 111, 121, 123, 114, 122, 102, 65, 13, 131, 112, 126, 68, 46, 47, 12, 67, 115, 100, 124, 61, 135, 113, 11, 101, 129, 103, 63, 62, 117, 5, 125, 134, 118, 119, 95, 99, 133, 108, 14, 91, 106, 96, 94, 90, 137, 97, 88, 104, 132, 120, 110, 4, 109, 127, 128, 116, 130, 98, 15, 105, 92, 93, 107, 136, 89))
                AddWayNode(underlying, 0);

            do
            {
                if (CheckLAToken(ways, 111, 121, 123, 114, 122, 102, 65, 13, 131, 112, 126, 68, 46, 47, 12, 67, 115, 100, 124, 61, 135, 113, 11, 101, 129, 103, 63, 62, 117, 5, 125, 134, 118, 119, 95, 99, 133, 108, 14, 91, 106, 96, 94, 90, 137, 97, 88, 104, 132, 120, 110, 4, 109, 127, 128, 116, 130, 98, 15, 105, 92, 93, 107, 136, 89))
                {
                    AddWayNode(ways, 1);
                    ParseIdentifierNode(ways);
                    Expect(ways, 87);
                    // The exit after this item is recorded before the loop tries another item from
                    // the same way points.
                    ListAddWithWayNode(underlying, ways, 0);
                }
            } while (ways.Count != 0);

            ways.MoveFrom(underlying);
        }
        finally
        {
            Helpers.WayPointListCache.Put(underlying);
        }
    }


    /// <summary>
    /// Branch 0 parses a comparison when the lookahead is in the long set. Branch 1 parses
    /// ParseUnaryOperator on tokens 74 to 78 and 80 to 85, which is exactly the union of
    /// ParseUnaryOperator's three branch sets. None of these tokens is in the long set, so a way
    /// point takes at most one branch.
    /// </summary>
    protected void ParseTerm(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        var temp = Helpers.WayPointListCache.Get();

        try
        {
            temp.MoveFrom(ways);

            var result = Helpers.WayPointListCache.Get();

            try
            {
                ways.CopyFrom(temp);
                if (CheckLAToken(ways, 111, 121, 123, 114, 122, 102, 65, 13, 131, 112, 126, 68, 46, 47, 12, 67, 115, 100, 124, 61, 135, 113, 11, 101, 129, 103, 63, 62, 117, 5, 125, 134, 118, 119, 95, 99, 133, 108, 14, 91, 106, 96, 94, 90, 137, 97, 88, 104, 132, 120, 110, 4, 109, 127, 128, 116, 130, 98, 15, 105, 92, 93, 107, 136, 89))
                {
                    AddWayNode(ways, 0);
                    ParseComparison(ways);

                    result.AddFrom(ways);
                }

                ways.CopyFrom(temp);
                if (CheckLAToken(ways, 82, 83, 80, 77, 76, 75, 81, 85, 74, 84, 78))
                {
                    AddWayNode(ways, 1);
                    ParseUnaryOperator(ways);

                    result.AddFrom(ways);
                }

                ways.MoveFrom(result);
            }
            finally
            {
                Helpers.WayPointListCache.Put(result);
            }
        }
        finally
        {
            Helpers.WayPointListCache.Put(temp);
        }
    }

    /// <summary>
    /// Three branches by lookahead. Tokens 74 to 78 go to ParseIntervalUnit. Tokens 80 to 82 go to
    /// ParseRangeBound, followed by the optional ParseParenthesizedArgument. Tokens 83 to 85 go to
    /// ParseLogicalOperator2, followed by the optional ParseBracketedArguments.
    /// </summary>
    protected void ParseUnaryOperator(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        var temp = Helpers.WayPointListCache.Get();

        try
        {
            temp.MoveFrom(ways);

            var result = Helpers.WayPointListCache.Get();

            try
            {
                ways.CopyFrom(temp);
                if (CheckLAToken(ways, 77, 74, 76, 78, 75))
                {
                    AddWayNode(ways, 0);
                    ParseIntervalUnit(ways);

                    result.AddFrom(ways);
                }

                ways.CopyFrom(temp);
                if (CheckLAToken(ways, 82, 80, 81))
                {
                    AddWayNode(ways, 1);
                    ParseRangeBound(ways);
                    // Optional, so the way points from ParseRangeBound survive whether or not this
                    // suffix follows.
                    ParseParenthesizedArgument(ways);

                    result.AddFrom(ways);
                }

                ways.CopyFrom(temp);
                if (CheckLAToken(ways, 83, 84, 85))
                {
                    AddWayNode(ways, 2);
                    ParseLogicalOperator2(ways);
                    ParseBracketedArguments(ways);

                    result.AddFrom(ways);
                }

                ways.MoveFrom(result);
            }
            finally
            {
                Helpers.WayPointListCache.Put(result);
            }
        }
        finally
        {
            Helpers.WayPointListCache.Put(temp);
        }
    }


    /// <summary>
    /// One branch per token from 74 to 78, tagged 0 to 4; only branch 4 needs a second token, 79,
    /// right after 78.
    /// </summary>
    protected void ParseIntervalUnit(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        var temp = Helpers.WayPointListCache.Get();

        try
        {
            temp.MoveFrom(ways);

            var result = Helpers.WayPointListCache.Get();

            try
            {
                ways.CopyFrom(temp);
                if (CheckLAToken(ways, 74))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 74);

                    result.AddFrom(ways);
                }

                ways.CopyFrom(temp);
                if (CheckLAToken(ways, 75))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 75);

                    result.AddFrom(ways);
                }

                ways.CopyFrom(temp);
                if (CheckLAToken(ways, 76))
                {
                    AddWayNode(ways, 2);
                    Expect(ways, 76);

                    result.AddFrom(ways);
                }

                ways.CopyFrom(temp);
                if (CheckLAToken(ways, 77))
                {
                    AddWayNode(ways, 3);
                    Expect(ways, 77);

                    result.AddFrom(ways);
                }

                ways.CopyFrom(temp);
                if (CheckLAToken(ways, 78))
                {
                    AddWayNode(ways, 4);
                    Expect(ways, 78);
                    Expect(ways, 79);

                    result.AddFrom(ways);
                }

                ways.MoveFrom(result);
            }
            finally
            {
                Helpers.WayPointListCache.Put(result);
            }
        }
        finally
        {
            Helpers.WayPointListCache.Put(temp);
        }
    }


    /// <summary>
    /// Tokens 80 and 81 are passed on to ParseRangeDirection as branch 0; token 82 is consumed
    /// directly as branch 1. Each of the three tokens therefore reaches exactly one branch.
    /// </summary>
    protected void ParseRangeBound(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        var temp = Helpers.WayPointListCache.Get();

        try
        {
            temp.MoveFrom(ways);

            var result = Helpers.WayPointListCache.Get();

            try
            {
                ways.CopyFrom(temp);
                if (CheckLAToken(ways, 81, 80))
                {
                    AddWayNode(ways, 0);
                    ParseRangeDirection(ways);

                    result.AddFrom(ways);
                }

                ways.CopyFrom(temp);
                if (CheckLAToken(ways, 82))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 82);

                    result.AddFrom(ways);
                }

                ways.MoveFrom(result);
            }
            finally
            {
                Helpers.WayPointListCache.Put(result);
            }
        }
        finally
        {
            Helpers.WayPointListCache.Put(temp);
        }
    }


    /// <summary>
    /// Single-token choice: 80 as branch 0, 81 as branch 1.
    /// </summary>
    protected void ParseRangeDirection(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        var temp = Helpers.WayPointListCache.Get();

        try
        {
            temp.MoveFrom(ways);

            var result = Helpers.WayPointListCache.Get();

            try
            {
                ways.CopyFrom(temp);
                if (CheckLAToken(ways, 80))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 80);

                    result.AddFrom(ways);
                }

                ways.CopyFrom(temp);
                if (CheckLAToken(ways, 81))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 81);

                    result.AddFrom(ways);
                }

                ways.MoveFrom(result);
            }
            finally
            {
                Helpers.WayPointListCache.Put(result);
            }
        }
        finally
        {
            Helpers.WayPointListCache.Put(temp);
        }
    }


    /// <summary>
    /// Optional suffix of token 31, token 2, token 32. Unlike the other optional rules, the skip
    /// copy is tagged branch 0 with no lookahead test, so every input way point survives as a skip
    /// path whatever token follows.
    /// </summary>
    protected void ParseParenthesizedArgument(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        var temp = Helpers.WayPointListCache.Get();

        try
        {
            temp.CopyFrom(ways);
            AddWayNode(temp, 0);
            // Only way points seeing token 31 enter the suffix; ways may shrink here while temp
            // still holds the whole input.
            if (CheckLAToken(ways, 31))
            {
                AddWayNode(ways, 1);
                Expect(ways, 31);
                Expect(ways, 2);
                Expect(ways, 32);
            }

            // Output is the way points after the suffix plus all skip way points. Example: two
            // inputs, one seeing token 31 and completing the suffix, give three way points.
            ways.AddFrom(temp);
        }
        finally
        {
            Helpers.WayPointListCache.Put(temp);
        }
    }


    /// <summary>
    /// Single-token choice among 83, 84 and 85, tagged 0, 1 and 2.
    /// </summary>
    protected void ParseLogicalOperator2(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        var temp = Helpers.WayPointListCache.Get();

        try
        {
            temp.MoveFrom(ways);

            var result = Helpers.WayPointListCache.Get();

            try
            {
                ways.CopyFrom(temp);
                if (CheckLAToken(ways, 83))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 83);

                    result.AddFrom(ways);
                }

                ways.CopyFrom(temp);
                if (CheckLAToken(ways, 84))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 84);

                    result.AddFrom(ways);
                }

                ways.CopyFrom(temp);
                if (CheckLAToken(ways, 85))
                {
                    AddWayNode(ways, 2);
                    Expect(ways, 85);

                    result.AddFrom(ways);
                }

                ways.MoveFrom(result);
            }
            finally
            {
                Helpers.WayPointListCache.Put(result);
            }
        }
        finally
        {
            Helpers.WayPointListCache.Put(temp);
        }
    }


    /// <summary>
    /// Same unconditional skip shape as ParseParenthesizedArgument. The taken branch reads token
    /// 31, token 2, the optional ParseOptionalTypeSuffix and then token 32.
    /// </summary>
    protected void ParseBracketedArguments(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        var temp = Helpers.WayPointListCache.Get();

        try
        {
            temp.CopyFrom(ways);
            AddWayNode(temp, 0);
            if (CheckLAToken(ways, 31))
            {
                AddWayNode(ways, 1);
                Expect(ways, 31);
                Expect(ways, 2);
                // Runs between token 2 and token 32, which is why its skip test looks for 32.
                ParseOptionalTypeSuffix(ways);
                Expect(ways, 32);
            }

            ways.AddFrom(temp);
        }
        finally
        {
            Helpers.WayPointListCache.Put(temp);
        }
    }


    /// <summary>
    /// Optional token 24 followed by token 2. The skip branch is tagged when the lookahead is 32,
    /// the token ParseBracketedArguments expects next, so a way point that skips the suffix must
    /// already stand before that token.
    /// </summary>
    protected void ParseOptionalTypeSuffix(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        var underlying = Helpers.WayPointListCache.Get();

        try
        {
            underlying.CopyFrom(ways);
            if (CheckLAToken(underlying, 32))
                AddWayNode(underlying, 0);
            if (CheckLAToken(ways, 24))
            {
                AddWayNode(ways, 1);
                Expect(ways, 24);
                Expect(ways, 2);
            }

            // Taken and skipped way points are merged, as in the other optional rules.
            ways.AddFrom(underlying);
        }
        finally
        {
            Helpers.WayPointListCache.Put(underlying);
        }
    }

}
}
