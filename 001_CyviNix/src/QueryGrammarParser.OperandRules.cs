/*
 * Runs grammar rules over a list of parallel parse paths instead of a single cursor. Each method
 * receives the live paths in a WayPointList and lets every alternative whose lookahead check
 * passes extend a fresh copy of them. It then hands back the union of the results, so several
 * branches can be pursued at once. Alternatives record their position with AddWayNode, consume
 * tokens with Expect and call into other rules of the class. Scratch lists are borrowed from
 * Helpers.WayPointListCache and returned in finally blocks; optional parts keep a skip copy beside
 * the taken copy, and the repeated rule loops until no path remains.
 */
using CyviNix.SyveVio;

internal partial class QueryGrammarParser : BaseParser
{
    /// <summary>
    /// Two-way choice. The first branch starts on any token of the long set and runs ParseUnionPart
    /// then ParseOperandSuffixes. The second starts on 84 and requires 84, 254, ParseWhereClause
    /// and 255 in that order. Token 84 is not in the long set, so the two branches share no
    /// starting token.
    /// </summary>
    protected void ParseExpressionChain(WayPointList paths)
    {
        // An empty list means no path reached this rule, so there is nothing to extend and no list
        // is borrowed from the cache.
        if (paths.Count == 0)
            return;

        // listCopy becomes a snapshot of the incoming paths, and every alternative restarts from
        // it so tokens consumed in one branch never carry into the next.
        WayPointList listCopy = Helpers.WayPointListCache.Get();
        // Each borrowed list is handed back in a finally block, inner list before outer, so the
        // cache gets both back even if a nested call throws.
        try
        {
            listCopy.MoveFrom(paths); //the source list should be empty for now
            // ready2ExitTrees collects the paths that finished each matching alternative and
            // becomes the rule's result.
            WayPointList ready2ExitTrees = Helpers.WayPointListCache.Get();
            try
            {
                // Restoring paths from the snapshot before each check is what lets the
                // alternatives be tried independently of one another.
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 345, 16, 288, 320, 23, 245, 335, 12, 347, 316, 147, 287, 181, 18, 289, 152, 25, 344, 1, 342, 341, 327, 332, 284, 361, 323, 14, 285, 124, 26, 247, 11, 254, 3, 314, 87, 8, 312, 324, 349, 17, 244, 331, 321, 343, 248, 330, 337, 10, 246, 326, 328, 19, 2, 292, 318, 7, 274, 311, 176, 309, 214, 243, 242, 340, 44, 329, 6, 291, 325, 241, 275, 15, 346, 290, 338, 4, 9, 75, 310, 336, 13, 5, 21, 313, 322, 24, 129, 283, 348, 350, 293, 339, 286, 119, 315, 22, 317, 319, 333, 54, 351, 334))
                {
                    // The number passed to AddWayNode is this alternative's position in the rule,
                    // counted from 0 in source order, so reordering branches changes what is
                    // recorded on each path.
                    AddWayNode(paths, 0);
                    ParseUnionPart(paths);
                    ParseOperandSuffixes(paths);
                    // AddFrom appends rather than replaces, so results from several matching
                    // alternatives accumulate side by side.
                    ready2ExitTrees.AddFrom(paths);
                }
                // Back to the snapshot before testing the second alternative, discarding what the
                // first branch did to paths.
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 84))
                {
                    AddWayNode(paths, 1);
                    Expect(paths, 84);
                    Expect(paths, 254);
                    ParseWhereClause(paths);
                    Expect(paths, 255);
                    ready2ExitTrees.AddFrom(paths);
                }

                // The collected results are moved into paths, which is how the caller receives
                // them.
                paths.MoveFrom(ready2ExitTrees);
            }
            finally { Helpers.WayPointListCache.Put(ready2ExitTrees); }
        }
        finally { Helpers.WayPointListCache.Put(listCopy); }
    }

    /// <summary>
    /// Eight alternatives. Alternative 0 has no lookahead check and consumes nothing, so the
    /// entering paths always also leave through it with only a way node added, which makes every
    /// suffix optional.
    /// </summary>
    protected void ParseOperandSuffixes(WayPointList paths)
    {
        if (paths.Count == 0)
            return;

        WayPointList listCopy = Helpers.WayPointListCache.Get();
        try
        {
            listCopy.MoveFrom(paths); //the source list should be empty for now
            WayPointList ready2ExitTrees = Helpers.WayPointListCache.Get();
            try
            {
                paths.CopyFrom(listCopy);
                // The empty alternative is recorded before any token test, so it is kept
                // regardless of what comes next.
                AddWayNode(paths, 0);
                ready2ExitTrees.AddFrom(paths);
                paths.CopyFrom(listCopy);
                // Token 270 is also in the set checked for alternative 2, so on 270 both
                // alternatives run and both sets of results are kept.
                if (CheckLAToken(paths, 270))
                {
                    AddWayNode(paths, 1);
                    Expect(paths, 270);
                    ParseUnarySign(paths);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.CopyFrom(listCopy);
                // ParseDistinctClause runs first and ParseTypeModifiers then chooses between an
                // operand and ParseIsClause.
                if (CheckLAToken(paths, 354, 356, 358, 353, 357, 270, 359, 355, 360, 352))
                {
                    AddWayNode(paths, 2);
                    ParseDistinctClause(paths);
                    ParseTypeModifiers(paths);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.CopyFrom(listCopy);
                // Token 121, then an optional 150 through ParseOptionalSpecifier, then a required
                // 152.
                if (CheckLAToken(paths, 121))
                {
                    AddWayNode(paths, 3);
                    Expect(paths, 121);
                    ParseOptionalSpecifier(paths);
                    Expect(paths, 152);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.CopyFrom(listCopy);
                // Alternatives 4 to 7 all accept 150 as their first token through their own
                // optional-prefix rule, so a leading 150 starts up to four branches in parallel.
                // Without 150, each branch is chosen by its own second token: 130, 182 or 172, 36,
                // or 105.
                if (CheckLAToken(paths, 150, 130))
                {
                    AddWayNode(paths, 4);
                    ParseOptionalCount(paths);
                    Expect(paths, 130);
                    ParseUnionPart(paths);
                    ParseOptionalEscape(paths);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.CopyFrom(listCopy);
                // ParseOptionalCollation handles the optional 150, and ParseKeywordPair then
                // requires exactly one of 182 or 172 before the operand.
                if (CheckLAToken(paths, 150, 182, 172))
                {
                    AddWayNode(paths, 5);
                    ParseOptionalCollation(paths);
                    ParseKeywordPair(paths);
                    ParseUnionPart(paths);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 150, 36))
                {
                    // Two ParseUnionPart operands, the first after 36 and the second after 31.
                    AddWayNode(paths, 6);
                    ParseOptionalLimit(paths);
                    Expect(paths, 36);
                    ParseUnionPart(paths);
                    Expect(paths, 31);
                    ParseUnionPart(paths);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 150, 105))
                {
                    // The contents between 254 and 255 go through ParseBracketedTail.
                    AddWayNode(paths, 7);
                    ParseOptionalOffset(paths);
                    Expect(paths, 105);
                    Expect(paths, 254);
                    ParseBracketedTail(paths);
                    Expect(paths, 255);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.MoveFrom(ready2ExitTrees);
            }
            finally { Helpers.WayPointListCache.Put(ready2ExitTrees); }
        }
        finally { Helpers.WayPointListCache.Put(listCopy); }
    }

    /// <summary>
    /// Two single-token alternatives, 214 as node 0 or 87 as node 1.
    /// </summary>
    protected void ParseUnarySign(WayPointList paths)
    {
        if (paths.Count == 0)
            return;

        WayPointList listCopy = Helpers.WayPointListCache.Get();
        try
        {
            listCopy.MoveFrom(paths); //the source list should be empty for now
            WayPointList ready2ExitTrees = Helpers.WayPointListCache.Get();
            try
            {
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 214))
                {
                    AddWayNode(paths, 0);
                    Expect(paths, 214);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 87))
                {
                    AddWayNode(paths, 1);
                    Expect(paths, 87);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.MoveFrom(ready2ExitTrees);
            }
            finally { Helpers.WayPointListCache.Put(ready2ExitTrees); }
        }
        finally { Helpers.WayPointListCache.Put(listCopy); }
    }

    /// <summary>
    /// Alternative 0 shares its start set with the first branch of ParseExpressionChain.
    /// Alternative 1 is chosen on 272, 273 or 28 and delegates to ParseIsClause, and neither of
    /// those three tokens is in the long set.
    /// </summary>
    protected void ParseTypeModifiers(WayPointList paths)
    {
        if (paths.Count == 0)
            return;

        WayPointList listCopy = Helpers.WayPointListCache.Get();
        try
        {
            listCopy.MoveFrom(paths); //the source list should be empty for now
            WayPointList ready2ExitTrees = Helpers.WayPointListCache.Get();
            try
            {
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 345, 16, 288, 320, 23, 245, 335, 12, 347, 316, 147, 287, 181, 18, 289, 152, 25, 344, 1, 342, 341, 327, 332, 284, 361, 323, 14, 285, 124, 26, 247, 11, 254, 3, 314, 87, 8, 312, 324, 349, 17, 244, 331, 321, 343, 248, 330, 337, 10, 246, 326, 328, 19, 2, 292, 318, 7, 274, 311, 176, 309, 214, 243, 242, 340, 44, 329, 6, 291, 325, 241, 275, 15, 346, 290, 338, 4, 9, 75, 310, 336, 13, 5, 21, 313, 322, 24, 129, 283, 348, 350, 293, 339, 286, 119, 315, 22, 317, 319, 333, 54, 351, 334))
                {
                    AddWayNode(paths, 0);
                    ParseUnionPart(paths);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 272, 273, 28))
                {
                    AddWayNode(paths, 1);
                    ParseIsClause(paths);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.MoveFrom(ready2ExitTrees);
            }
            finally { Helpers.WayPointListCache.Put(ready2ExitTrees); }
        }
        finally { Helpers.WayPointListCache.Put(listCopy); }
    }

    /// <summary>
    /// Optional-token pattern. listCopy keeps a skip copy, tagged with node 0 when the next token
    /// is 152, the token ParseOperandSuffixes expects right after this rule. paths takes node 1 and
    /// consumes 150 when that is next. Both lists are merged at the end, so skipping and taking
    /// stay open together.
    /// </summary>
    protected void ParseOptionalSpecifier(WayPointList paths)
    {
        if (paths.Count == 0)
            return;

        WayPointList listCopy = Helpers.WayPointListCache.Get();
        try
        {
            // CopyFrom is used instead of MoveFrom because paths must stay populated for the
            // taking branch.
            listCopy.CopyFrom(paths);
            if (CheckLAToken(listCopy, 152))
            {
                // The skip copy tests the follower token instead of 150, so a skip is recorded
                // only where the caller's alternative can go on.
                AddWayNode(listCopy, 0);
            }
            if (CheckLAToken(paths, 150))
            {
                AddWayNode(paths, 1);
                Expect(paths, 150);
            }
            // Merges the skip copy into the taken paths, which makes up the rule's result.
            paths.AddFrom(listCopy);
        }
        finally { Helpers.WayPointListCache.Put(listCopy); }
    }

    /// <summary>
    /// Same pattern as ParseOptionalSpecifier, with 130 as the follower that alternative 4 of
    /// ParseOperandSuffixes expects next.
    /// </summary>
    protected void ParseOptionalCount(WayPointList paths)
    {
        if (paths.Count == 0)
            return;

        WayPointList listCopy = Helpers.WayPointListCache.Get();
        try
        {
            listCopy.CopyFrom(paths);
            if (CheckLAToken(listCopy, 130))
            {
                AddWayNode(listCopy, 0);
            }
            if (CheckLAToken(paths, 150))
            {
                AddWayNode(paths, 1);
                Expect(paths, 150);
            }
            paths.AddFrom(listCopy);
        }
        finally { Helpers.WayPointListCache.Put(listCopy); }
    }

    /// <summary>
    /// The skip copy gets node 0 with no lookahead test. This rule ends alternative 4 of
    /// ParseOperandSuffixes, so no single follower token is checked here.
    /// </summary>
    protected void ParseOptionalEscape(WayPointList paths)
    {
        if (paths.Count == 0)
            return;

        WayPointList listCopy = Helpers.WayPointListCache.Get();
        try
        {
            listCopy.CopyFrom(paths);
            AddWayNode(listCopy, 0);
            // Taking branch: 271 followed by another ParseUnionPart operand.
            if (CheckLAToken(paths, 271))
            {
                AddWayNode(paths, 1);
                Expect(paths, 271);
                ParseUnionPart(paths);
            }
            paths.AddFrom(listCopy);
        }
        finally { Helpers.WayPointListCache.Put(listCopy); }
    }

    /// <summary>
    /// The skip copy is tagged when 182 or 172 is next, the two tokens ParseKeywordPair accepts
    /// after this rule.
    /// </summary>
    protected void ParseOptionalCollation(WayPointList paths)
    {
        if (paths.Count == 0)
            return;

        WayPointList listCopy = Helpers.WayPointListCache.Get();
        try
        {
            listCopy.CopyFrom(paths);
            if (CheckLAToken(listCopy, 182, 172))
            {
                AddWayNode(listCopy, 0);
            }
            if (CheckLAToken(paths, 150))
            {
                AddWayNode(paths, 1);
                Expect(paths, 150);
            }
            paths.AddFrom(listCopy);
        }
        finally { Helpers.WayPointListCache.Put(listCopy); }
    }

    /// <summary>
    /// Exactly one of 182 (node 0) or 172 (node 1) must follow.
    /// </summary>
    protected void ParseKeywordPair(WayPointList paths)
    {
        if (paths.Count == 0)
            return;

        WayPointList listCopy = Helpers.WayPointListCache.Get();
        try
        {
            listCopy.MoveFrom(paths); //the source list should be empty for now
            WayPointList ready2ExitTrees = Helpers.WayPointListCache.Get();
            try
            {
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 182))
                {
                    AddWayNode(paths, 0);
                    Expect(paths, 182);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 172))
                {
                    AddWayNode(paths, 1);
                    Expect(paths, 172);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.MoveFrom(ready2ExitTrees);
            }
            finally { Helpers.WayPointListCache.Put(ready2ExitTrees); }
        }
        finally { Helpers.WayPointListCache.Put(listCopy); }
    }

    /// <summary>
    /// Follower 36 matches the Expect that follows this rule in alternative 6 of
    /// ParseOperandSuffixes.
    /// </summary>
    protected void ParseOptionalLimit(WayPointList paths)
    {
        if (paths.Count == 0)
            return;

        WayPointList listCopy = Helpers.WayPointListCache.Get();
        try
        {
            listCopy.CopyFrom(paths);
            if (CheckLAToken(listCopy, 36))
            {
                AddWayNode(listCopy, 0);
            }
            if (CheckLAToken(paths, 150))
            {
                AddWayNode(paths, 1);
                Expect(paths, 150);
            }
            paths.AddFrom(listCopy);
        }
        finally { Helpers.WayPointListCache.Put(listCopy); }
    }

    /// <summary>
    /// Follower 105 matches the Expect that follows this rule in alternative 7 of
    /// ParseOperandSuffixes.
    /// </summary>
    protected void ParseOptionalOffset(WayPointList paths)
    {
        if (paths.Count == 0)
            return;

        WayPointList listCopy = Helpers.WayPointListCache.Get();
        try
        {
            listCopy.CopyFrom(paths);
            if (CheckLAToken(listCopy, 105))
            {
                AddWayNode(listCopy, 0);
            }
            if (CheckLAToken(paths, 150))
            {
                AddWayNode(paths, 1);
                Expect(paths, 150);
            }
            paths.AddFrom(listCopy);
        }
        finally { Helpers.WayPointListCache.Put(listCopy); }
    }

    /// <summary>
    /// Two alternatives: ParseWhereClause on 254 or 186, or ParseFunctionCall on a long set that
    /// also contains 254, 150 and 84. On 254 both branches run and both sets of results are
    /// returned.
    /// </summary>
    protected void ParseBracketedTail(WayPointList paths)
    {
        if (paths.Count == 0)
            return;

        WayPointList listCopy = Helpers.WayPointListCache.Get();
        try
        {
            listCopy.MoveFrom(paths); //the source list should be empty for now
            WayPointList ready2ExitTrees = Helpers.WayPointListCache.Get();
            try
            {
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 254, 186))
                {
                    AddWayNode(paths, 0);
                    ParseWhereClause(paths);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 345, 16, 288, 320, 23, 245, 335, 12, 347, 316, 147, 287, 181, 18, 289, 152, 25, 344, 1, 342, 341, 327, 332, 284, 361, 323, 14, 285, 124, 26, 247, 11, 254, 3, 150, 314, 87, 8, 312, 324, 349, 17, 244, 331, 321, 343, 248, 330, 337, 10, 246, 326, 328, 19, 2, 292, 318, 7, 274, 311, 176, 309, 214, 84, 243, 242, 340, 44, 329, 6, 291, 325, 241, 275, 15, 346, 290, 338, 4, 9, 75, 310, 336, 13, 5, 21, 313, 322, 24, 129, 283, 348, 350, 293, 339, 286, 119, 315, 22, 317, 319, 333, 54, 351, 334))
                {
                    AddWayNode(paths, 1);
                    ParseFunctionCall(paths);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.MoveFrom(ready2ExitTrees);
            }
            finally { Helpers.WayPointListCache.Put(ready2ExitTrees); }
        }
        finally { Helpers.WayPointListCache.Put(listCopy); }
    }

    /// <summary>
    /// Zero or more repetitions of a ParseComparisonOperator2 token followed by ParseAdditive, with
    /// every repetition count kept as a possible result.
    /// </summary>
    protected void ParseRepeatedClauses(WayPointList paths)
    {
        if (paths.Count == 0)
            return;

        WayPointList listCopy = Helpers.WayPointListCache.Get();
        try
        {
            listCopy.CopyFrom(paths);
            // The incoming paths are stored with node 0 before the loop, which gives the result
            // for zero repetitions.
            AddWayNode(listCopy, 0); //NT node created before the loop

            // Each pass extends the same paths list in place instead of restoring from a snapshot.
            do
            {
                // These ten tokens are exactly the ten single-token alternatives of
                // ParseComparisonOperator2.
                if (CheckLAToken(paths, 279, 75, 265, 281, 278, 276, 280, 277, 282, 147))
                {
                    AddWayNode(paths, 1);
                    ParseComparisonOperator2(paths);
                    ParseAdditive(paths);
                    // After each completed repetition the current paths are added to listCopy with
                    // node 0. For input with two operator-operand pairs, the counts 0, 1 and 2 all
                    // end up as results.
                    ListAddWithWayNode(listCopy, paths, 0);
                }
            } while (paths.Count > 0);
            // listCopy, holding the exit point of every repetition count reached, becomes the
            // result.
            paths.MoveFrom(listCopy);
        }
        finally { Helpers.WayPointListCache.Put(listCopy); }
    }

    /// <summary>
    /// Ten alternatives, each consuming one token, in the order 265, 276, 277, 147, 75 and then 278
    /// to 282. Nodes 0 to 9 follow that order, not the token values.
    /// </summary>
    protected void ParseComparisonOperator2(WayPointList paths)
    {
        if (paths.Count == 0)
            return;

        WayPointList listCopy = Helpers.WayPointListCache.Get();
        try
        {
            listCopy.MoveFrom(paths); //the source list should be empty for now
            WayPointList ready2ExitTrees = Helpers.WayPointListCache.Get();
            try
            {
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 265))
                {
                    AddWayNode(paths, 0);
                    Expect(paths, 265);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 276))
                {
                    AddWayNode(paths, 1);
                    Expect(paths, 276);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 277))
                {
                    AddWayNode(paths, 2);
                    Expect(paths, 277);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 147))
                {
                    AddWayNode(paths, 3);
                    Expect(paths, 147);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 75))
                {
                    AddWayNode(paths, 4);
                    Expect(paths, 75);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 278))
                {
                    AddWayNode(paths, 5);
                    Expect(paths, 278);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 279))
                {
                    AddWayNode(paths, 6);
                    Expect(paths, 279);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 280))
                {
                    AddWayNode(paths, 7);
                    Expect(paths, 280);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 281))
                {
                    AddWayNode(paths, 8);
                    Expect(paths, 281);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 282))
                {
                    AddWayNode(paths, 9);
                    Expect(paths, 282);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.MoveFrom(ready2ExitTrees);
            }
            finally { Helpers.WayPointListCache.Put(ready2ExitTrees); }
        }
        finally { Helpers.WayPointListCache.Put(listCopy); }
    }

    /// <summary>
    /// Two branches with disjoint start sets. Tokens 275, 274 or 283 lead to ParseIntervalKeyword
    /// and ParseAdditive. The long set, which lacks those three tokens, leads to
    /// ParseMultiplicative.
    /// </summary>
    protected void ParseJoinKeyword2(WayPointList paths)
    {
        if (paths.Count == 0)
            return;

        WayPointList listCopy = Helpers.WayPointListCache.Get();
        try
        {
            listCopy.MoveFrom(paths); //the source list should be empty for now
            WayPointList ready2ExitTrees = Helpers.WayPointListCache.Get();
            try
            {
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 275, 274, 283))
                {
                    AddWayNode(paths, 0);
                    ParseIntervalKeyword(paths);
                    ParseAdditive(paths);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 345, 16, 288, 320, 23, 245, 335, 347, 316, 147, 287, 181, 18, 289, 152, 25, 344, 1, 342, 341, 327, 332, 284, 361, 323, 14, 285, 124, 26, 247, 11, 254, 339, 314, 87, 8, 312, 324, 349, 17, 244, 331, 321, 343, 248, 330, 337, 10, 246, 326, 328, 19, 2, 292, 318, 7, 3, 311, 176, 309, 214, 243, 242, 340, 44, 329, 6, 291, 325, 241, 12, 15, 346, 290, 338, 4, 9, 75, 310, 336, 13, 5, 21, 313, 322, 24, 129, 348, 350, 286, 119, 315, 22, 317, 293, 319, 333, 54, 351, 334))
                {
                    AddWayNode(paths, 1);
                    ParseMultiplicative(paths);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.MoveFrom(ready2ExitTrees);
            }
            finally { Helpers.WayPointListCache.Put(ready2ExitTrees); }
        }
        finally { Helpers.WayPointListCache.Put(listCopy); }
    }

    /// <summary>
    /// One of 275, 274 or 283, recorded as node 0, 1 or 2 in that order, the same three tokens that
    /// start the first branch of ParseJoinKeyword2.
    /// </summary>
    protected void ParseIntervalKeyword(WayPointList paths)
    {
        if (paths.Count == 0)
            return;

        WayPointList listCopy = Helpers.WayPointListCache.Get();
        try
        {
            listCopy.MoveFrom(paths); //the source list should be empty for now
            WayPointList ready2ExitTrees = Helpers.WayPointListCache.Get();
            try
            {
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 275))
                {
                    AddWayNode(paths, 0);
                    Expect(paths, 275);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 274))
                {
                    AddWayNode(paths, 1);
                    Expect(paths, 274);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.CopyFrom(listCopy);
                if (CheckLAToken(paths, 283))
                {
                    AddWayNode(paths, 2);
                    Expect(paths, 283);
                    ready2ExitTrees.AddFrom(paths);
                }
                paths.MoveFrom(ready2ExitTrees);
            }
            finally { Helpers.WayPointListCache.Put(ready2ExitTrees); }
        }
        finally { Helpers.WayPointListCache.Put(listCopy); }
    }
}
