/*
 * Parses predicate-level grammar rules while tracking every possible parse path at once. Each
 * method takes a WayPointList of live paths, checks them against lookahead tokens and hands back
 * in the same list the paths that come out of its rule. Rules with alternatives park the incoming
 * paths in a pooled list and replay them through each alternative whose lookahead set admits them.
 * Survivors are gathered in a second pooled list, so ambiguous input keeps every matching path
 * rather than choosing one. Optional parts build a skip path and a taken path side by side and
 * union them, and repetition loops add each round's paths to a running result. AddWayNode records
 * which alternative a path took, and fStrictLogicalExpressions removes some alternatives from
 * ParseLogicalPrefix and ParsePredicate.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using CyviNix.SyveVio;

using CyviNix.SyveVio.Helpers;

internal partial class QueryGrammarParser : BaseParser
{
    /// <summary>
    /// Two alternatives. In non-strict mode, alternative 0 is empty and keeps every incoming path
    /// with nothing consumed; alternative 1 parses ParseUnionPart when the next token is in the
    /// wide start set. Both can hold at once: in non-strict mode, input starting with token 345
    /// leaves merged with both the empty path and the ParseUnionPart path.
    /// </summary>
    protected void ParseLogicalPrefix(WayPointList ways)
    {
        // An empty list means no path reached this rule, so the method returns before taking any
        // pooled list; every rule below opens with the same exit.
        if (ways.Count == 0)
        {
            return;
        }

        // Taken from WayPointListCache; the Put in the matching finally block returns it even if a
        // nested rule throws, so each Get is paired with one Put.
        WayPointList saved = WayPointListCache.Get();
        try
        {
            // saved holds the incoming paths so that every alternative below can start again from
            // the same point.
            saved.MoveFrom(ways);

            // merged collects the paths that survive any alternative and becomes the method's
            // output.
            WayPointList merged = WayPointListCache.Get();
            try
            {
                // Reloading ways from saved before each alternative keeps the tokens consumed by
                // one alternative from carrying into the next.
                ways.CopyFrom(saved);
                // With strict logical expressions the empty alternative is dropped, so a path must
                // match the start set to survive.
                if (!fStrictLogicalExpressions)
                {
                    AddWayNode(ways, 0);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(saved);
                // This start set appears again in ParseSortDirection; ParseComparisonTail and
                // ParseNegatedPredicate use it with token 84 added, and ParseComparisonTail also
                // adds token 150.
                if (CheckLAToken(ways, 345, 16, 288, 320, 23, 245, 335, 12,
                                 347, 316, 147, 287, 181, 18, 289,
                                 152, 25, 344, 1, 342, 341, 327, 332,
                                 284, 361, 323, 14, 285, 124, 26, 247,
                                 11, 254, 3, 314, 87, 8, 312, 324,
                                 349, 17, 244, 331, 321, 343, 248, 330,
                                 337, 10, 246, 326, 328, 19, 2, 292,
                                 318, 7, 274, 311, 176, 309, 214, 243,
                                 242, 340, 44, 329, 6, 291, 325, 241,
                                 275, 15, 346, 290, 338, 4, 9, 75,
                                 310, 336, 13, 5, 21, 313, 322, 24,
                                 129, 283, 348, 350, 293, 339, 286, 119,
                                 315, 22, 317, 319, 333, 54, 351, 334))
                {
                    // The node index counts alternatives within this rule, not tokens: 1 marks the
                    // ParseUnionPart branch.
                    AddWayNode(ways, 1);
                    ParseUnionPart(ways);
                    merged.AddFrom(ways);
                }

                // ways now holds the union of every alternative's survivors; if none matched,
                // merged is empty and each later rule given this list returns at once.
                ways.MoveFrom(merged);
            }
            finally
            {
                // The inner list goes back first, in reverse order of taking.
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Eight alternatives, numbered 0 to 7 in AddWayNode order. Alternative 0 keeps every incoming
    /// path with nothing consumed, so the predicate may be empty. Alternatives 4 to 7 each begin
    /// with an optional token 150 read by a helper, which is why each of their lookahead sets pairs
    /// 150 with the token that must come next.
    /// </summary>
    protected void ParsePredicate(WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }

        WayPointList saved = WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);

            WayPointList merged = WayPointListCache.Get();
            try
            {
                ways.CopyFrom(saved);
                // No lookahead test: the empty alternative is added to merged whatever token
                // follows.
                AddWayNode(ways, 0);
                merged.AddFrom(ways);

                ways.CopyFrom(saved);
                // Non-strict only. Token 270 is also in alternative 2's start set, so in
                // non-strict mode a path facing 270 is carried through both alternatives 1 and 2,
                // and merged keeps both results.
                if (!fStrictLogicalExpressions && CheckLAToken(ways, 270))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 270);
                    ParseNullSuffix(ways);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(saved);
                // This set is exactly the tokens ParseComparisonOperator accepts: 270 and 352
                // through 360.
                if (CheckLAToken(ways, 354, 356, 358, 353, 357, 270, 359, 355, 360, 352))
                {
                    AddWayNode(ways, 2);
                    ParseDistinctClause(ways);
                    ParseSortDirection(ways);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(saved);
                // Alternative 3 reads token 121, then an optional 150 through ParseEscapeClause,
                // then a required 152.
                if (CheckLAToken(ways, 121))
                {
                    AddWayNode(ways, 3);
                    Expect(ways, 121);
                    ParseEscapeClause(ways);
                    Expect(ways, 152);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(saved);
                // For alternative 4 the required token after the optional 150 is 130, followed by
                // ParseUnionPart and the optional ParseBetweenTail.
                if (CheckLAToken(ways, 150, 130))
                {
                    AddWayNode(ways, 4);
                    ParseBetweenBounds(ways);
                    Expect(ways, 130);
                    ParseUnionPart(ways);
                    ParseBetweenTail(ways);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(saved);
                // Either 182 or 172 may follow the optional 150; ParseLikeOperator reads the 150
                // and ParseLikeTail consumes the 182 or 172.
                if (CheckLAToken(ways, 150, 182, 172))
                {
                    AddWayNode(ways, 5);
                    ParseLikeOperator(ways);
                    ParseLikeTail(ways);
                    ParseUnionPart(ways);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(saved);
                // Alternative 6 reads 36, a ParseUnionPart, token 31, then a second
                // ParseUnionPart.
                if (CheckLAToken(ways, 150, 36))
                {
                    AddWayNode(ways, 6);
                    ParseInListOperand(ways);
                    Expect(ways, 36);
                    ParseUnionPart(ways);
                    Expect(ways, 31);
                    ParseUnionPart(ways);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(saved);
                // Alternative 7 encloses ParseComparisonTail between tokens 254 and 255, after
                // token 105.
                if (CheckLAToken(ways, 150, 105))
                {
                    AddWayNode(ways, 7);
                    ParseExistsOperand(ways);
                    Expect(ways, 105);
                    Expect(ways, 254);
                    ParseComparisonTail(ways);
                    Expect(ways, 255);
                    merged.AddFrom(ways);
                }

                ways.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Requires token 214 or token 87 and has no empty alternative, so a path facing neither adds
    /// nothing to merged.
    /// </summary>
    protected void ParseNullSuffix(WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }

        WayPointList saved = WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);

            WayPointList merged = WayPointListCache.Get();
            try
            {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 214))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 214);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 87))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 87);
                    merged.AddFrom(ways);
                }

                ways.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Alternative 0 parses ParseUnionPart from the wide start set. Alternative 1 goes to
    /// ParseIsClause on 272, 273 or 28, the same tokens ParseJoinKeyword accepts. Neither of those
    /// three is in the wide set, so a path goes down at most one alternative, and a path matching
    /// neither adds nothing to merged.
    /// </summary>
    protected void ParseSortDirection(WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }

        WayPointList saved = WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);

            WayPointList merged = WayPointListCache.Get();
            try
            {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 345, 16, 288, 320, 23, 245, 335, 12,
                                 347, 316, 147, 287, 181, 18, 289,
                                 152, 25, 344, 1, 342, 341, 327, 332,
                                 284, 361, 323, 14, 285, 124, 26, 247,
                                 11, 254, 3, 314, 87, 8, 312, 324,
                                 349, 17, 244, 331, 321, 343, 248, 330,
                                 337, 10, 246, 326, 328, 19, 2, 292,
                                 318, 7, 274, 311, 176, 309, 214, 243,
                                 242, 340, 44, 329, 6, 291, 325, 241,
                                 275, 15, 346, 290, 338, 4, 9, 75,
                                 310, 336, 13, 5, 21, 313, 322, 24,
                                 129, 283, 348, 350, 293, 339, 286, 119,
                                 315, 22, 317, 319, 333, 54, 351, 334))
                {
                    AddWayNode(ways, 0);
                    ParseUnionPart(ways);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 272, 273, 28))
                {
                    AddWayNode(ways, 1);
                    ParseIsClause(ways);
                    merged.AddFrom(ways);
                }

                ways.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional token 150. The skip path is built on a copy in saved and marked with node 0 only
    /// when the next token is 152, the token ParsePredicate expects right after this rule. The
    /// taken path consumes 150 in ways and is marked with node 1.
    /// </summary>
    protected void ParseEscapeClause(WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }

        WayPointList saved = WayPointListCache.Get();
        try
        {
            // Copied, not moved: both branches have to start from the same incoming paths.
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, 152))
            {
                AddWayNode(saved, 0);
            }

            if (CheckLAToken(ways, 150))
            {
                AddWayNode(ways, 1);
                Expect(ways, 150);
            }
            // ways now carries both outcomes, the paths that consumed 150 and the paths that
            // skipped it.
            ways.AddFrom(saved);
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Same optional-150 shape as ParseEscapeClause. Here the skip test is token 130, which
    /// ParsePredicate's alternative 4 expects next.
    /// </summary>
    protected void ParseBetweenBounds(WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }

        WayPointList saved = WayPointListCache.Get();
        try
        {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, 130))
            {
                AddWayNode(saved, 0);
            }

            if (CheckLAToken(ways, 150))
            {
                AddWayNode(ways, 1);
                Expect(ways, 150);
            }
            ways.AddFrom(saved);
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional tail. The skip path gets node 0 with no lookahead test, so it is always offered;
    /// the taken path needs token 271 and then a ParseUnionPart.
    /// </summary>
    protected void ParseBetweenTail(WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }

        WayPointList saved = WayPointListCache.Get();
        try
        {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            if (CheckLAToken(ways, 271))
            {
                AddWayNode(ways, 1);
                Expect(ways, 271);
                ParseUnionPart(ways);
            }
            ways.AddFrom(saved);
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional 150. The skip test accepts 182 or 172, the tokens ParseLikeTail reads next in
    /// ParsePredicate's alternative 5.
    /// </summary>
    protected void ParseLikeOperator(WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }

        WayPointList saved = WayPointListCache.Get();
        try
        {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, 182, 172))
            {
                AddWayNode(saved, 0);
            }

            if (CheckLAToken(ways, 150))
            {
                AddWayNode(ways, 1);
                Expect(ways, 150);
            }
            ways.AddFrom(saved);
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Consumes one of 182 or 172, recording node 0 or node 1; the two tokens differ, so a path
    /// matches at most one.
    /// </summary>
    protected void ParseLikeTail(WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }

        WayPointList saved = WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);

            WayPointList merged = WayPointListCache.Get();
            try
            {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 182))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 182);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 172))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 172);
                    merged.AddFrom(ways);
                }

                ways.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional 150. The skip path is marked when token 36 comes next, matching the Expect on 36
    /// that follows in ParsePredicate's alternative 6.
    /// </summary>
    protected void ParseInListOperand(WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }

        WayPointList saved = WayPointListCache.Get();
        try
        {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, 36))
            {
                AddWayNode(saved, 0);
            }

            if (CheckLAToken(ways, 150))
            {
                AddWayNode(ways, 1);
                Expect(ways, 150);
            }
            ways.AddFrom(saved);
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional 150 before token 105, with the same shape as ParseInListOperand; 105 is what
    /// ParsePredicate's alternative 7 expects next.
    /// </summary>
    protected void ParseExistsOperand(WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }

        WayPointList saved = WayPointListCache.Get();
        try
        {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, 105))
            {
                AddWayNode(saved, 0);
            }

            if (CheckLAToken(ways, 150))
            {
                AddWayNode(ways, 1);
                Expect(ways, 150);
            }
            ways.AddFrom(saved);
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Chooses between ParseWhereClause on 254 or 186 and ParseFunctionCall on the wide start set,
    /// here extended with 84 and 150. Token 254 is in both sets, so a path facing 254 is carried
    /// through both alternatives and merged keeps each result.
    /// </summary>
    protected void ParseComparisonTail(WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }

        WayPointList saved = WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);

            WayPointList merged = WayPointListCache.Get();
            try
            {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 254, 186))
                {
                    AddWayNode(ways, 0);
                    ParseWhereClause(ways);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 345, 16, 288, 320, 23, 245, 335, 12, 347, 316, 147, 287, 181, 18, 289, 152, 25, 344, 1, 342, 341, 327, 332, 284, 361, 323, 14, 285, 124, 26, 247, 11, 254, 3, 150, 314, 87, 8, 312, 324, 349, 17, 244, 331, 321, 343, 248, 330, 337, 10, 246, 326, 328, 19, 2, 292, 318, 7, 274, 311, 176, 309, 214, 84, 243, 242, 340, 44, 329, 6, 291, 325, 241, 275, 15, 346, 290, 338, 4, 9, 75, 310, 336, 13, 5, 21, 313, 322, 24, 129, 283, 348, 350, 293, 339, 286, 119, 315, 22, 317, 319, 333, 54, 351, 334))
                {
                    AddWayNode(ways, 1);
                    ParseFunctionCall(ways);
                    merged.AddFrom(ways);
                }

                ways.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Zero or more rounds, each an ordered suffix on 274 or 275 followed by ParseComparison. Every
    /// round's paths are added to saved alongside the zero-round paths, so the result holds paths
    /// that stop after zero, one, two or more rounds.
    /// </summary>
    protected void ParseConcatenationChain(WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }

        WayPointList saved = WayPointListCache.Get();
        try
        {
            saved.CopyFrom(ways);
            // Node 0 on the copy stands for taking zero rounds; it is added before the loop so
            // that input with neither 274 nor 275 next still keeps its incoming paths.
            AddWayNode(saved, 0);
            // The loop runs until ways has no paths left. Each round therefore depends on the
            // lookahead check and the nested rules to leave in ways only paths that can take
            // another round.
            do
            {
                if (CheckLAToken(ways, 275, 274))
                {
                    AddWayNode(ways, 1);
                    ParseOrderedSuffix(ways);
                    ParseComparison(ways);
                    // ListAddWithWayNode adds this round's finished paths to saved under node 0.
                    ListAddWithWayNode(saved, ways, 0);
                }
            }
            while (ways.Count > 0);
            // The output is the accumulated saved, with the paths of every round, not only those
            // of the last one.
            ways.MoveFrom(saved);
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Reads 274 or 275, recording node 0 or node 1. These are the two tokens
    /// ParseConcatenationChain checks before calling it, so a path that passed that check matches
    /// one alternative here.
    /// </summary>
    protected void ParseOrderedSuffix(WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }

        WayPointList saved = WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);

            WayPointList merged = WayPointListCache.Get();
            try
            {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 274))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 274);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 275))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 275);
                    merged.AddFrom(ways);
                }

                ways.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Ten single-token alternatives, 270 and 352 to 360, each with its own node index from 0 to 9.
    /// The tokens are distinct, so a path matches at most one: token 356, for example, is recorded
    /// as node 5.
    /// </summary>
    protected void ParseComparisonOperator(WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }

        WayPointList saved = WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);

            WayPointList merged = WayPointListCache.Get();
            try
            {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 270))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 270);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 352))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 352);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 353))
                {
                    AddWayNode(ways, 2);
                    Expect(ways, 353);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 354))
                {
                    AddWayNode(ways, 3);
                    Expect(ways, 354);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 355))
                {
                    AddWayNode(ways, 4);
                    Expect(ways, 355);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 356))
                {
                    AddWayNode(ways, 5);
                    Expect(ways, 356);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 357))
                {
                    AddWayNode(ways, 6);
                    Expect(ways, 357);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 358))
                {
                    AddWayNode(ways, 7);
                    Expect(ways, 358);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 359))
                {
                    AddWayNode(ways, 8);
                    Expect(ways, 359);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 360))
                {
                    AddWayNode(ways, 9);
                    Expect(ways, 360);
                    merged.AddFrom(ways);
                }

                ways.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// A single-token choice among 28, 272 and 273, recorded as nodes 0, 1 and 2.
    /// </summary>
    protected void ParseJoinKeyword(WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }

        WayPointList saved = WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);

            WayPointList merged = WayPointListCache.Get();
            try
            {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 28))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 28);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 272))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 272);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 273))
                {
                    AddWayNode(ways, 2);
                    Expect(ways, 273);
                    merged.AddFrom(ways);
                }

                ways.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Same repeat shape as ParseConcatenationChain, with token 31 opening each round. There are
    /// zero or more rounds of 31 followed by ParseNotExpression, and each round's paths are added
    /// to saved under node 0.
    /// </summary>
    protected void ParseNotPrefixChain(WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }

        WayPointList saved = WayPointListCache.Get();
        try
        {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            do
            {
                if (CheckLAToken(ways, 31))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 31);
                    ParseNotExpression(ways);
                    ListAddWithWayNode(saved, ways, 0);
                }
            }
            while (ways.Count > 0);
            ways.MoveFrom(saved);
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Alternative 0 reads token 150 and then ParseNotExpression, but only when the
    /// CheckLA2NotToken guard on 130, 36, 105, 182 and 172 passes. Those are the tokens
    /// ParsePredicate's alternatives 4 to 7 accept after an optional 150, so this branch is not
    /// offered for those forms. Alternative 1 parses ParseOrExpression from the wide start set,
    /// which here includes 84 but not 150.
    /// </summary>
    protected void ParseNegatedPredicate(WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }

        WayPointList saved = WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);

            WayPointList merged = WayPointListCache.Get();
            try
            {
                ways.CopyFrom(saved);
                if (CheckLA2NotToken(ways, 130, 36, 105, 182, 172))
                {
                    // Nested under the guard, so the test on 150 runs only for paths that passed
                    // it.
                    if (CheckLAToken(ways, 150))
                    {
                        AddWayNode(ways, 0);
                        Expect(ways, 150);
                        ParseNotExpression(ways);
                        merged.AddFrom(ways);
                    }
                }

                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 345, 16, 288, 320, 23, 245, 335, 12, 347, 316, 147, 287, 181, 18, 289, 152, 25, 344, 1, 342, 341, 327, 332, 284, 361, 323, 14, 285, 124, 26, 247, 11, 254, 3, 314, 87, 8, 312, 324, 349, 17, 244, 331, 321, 343, 248, 330, 337, 10, 246, 326, 328, 19, 2, 292, 318, 7, 274, 311, 176, 309, 214, 84, 243, 242, 340, 44, 329, 6, 291, 325, 241, 275, 15, 346, 290, 338, 4, 9, 75, 310, 336, 13, 5, 21, 313, 322, 24, 129, 283, 348, 350, 293, 339, 286, 119, 315, 22, 317, 319, 333, 54, 351, 334))
                {
                    AddWayNode(ways, 1);
                    ParseOrExpression(ways);
                    merged.AddFrom(ways);
                }

                // Survivors of both alternatives become the output; a path that fits neither adds
                // nothing to merged.
                ways.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }
}
