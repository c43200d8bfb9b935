/*
 * Parses optional, repeated and alternative grammar pieces over a set of parse positions held in a
 * WayPointList instead of a single cursor, so several readings of the input advance side by side.
 * Each method follows one of three shapes. Choices save the incoming points, run each branch on a
 * fresh copy behind a lookahead check, and merge what survives. Optional parts merge a skip path
 * with a taken path. The repeat loop collects exit points until no point can go on. Branches are
 * tagged through AddWayNode with their index, and scratch lists come from
 * Helpers.WayPointListCache and go back in finally blocks.
 */
using CyviNix.SyveVio;

partial class WayPointParser3: BaseParser
{
    /// <summary>
    /// Chooses between an expression, entered when the next token is in the large set, and an empty
    /// branch guarded by token 255. The two lookahead sets do not overlap, because 255 is missing
    /// from the first set.
    /// </summary>
    protected void ParseLeadingOperand (WayPointList WayPointResult)
    {
        // An empty list means no parse position survived the earlier steps, so there is nothing to
        // extend. Returning here also avoids taking lists from the cache; every method below opens
        // with the same guard.
        if(WayPointResult.Count == (0))
        {
            return;
        };

        // startPoints holds the incoming points for the whole call so each branch can restart from
        // them. The outer finally returns it to the cache even when a nested parse throws.
        WayPointList startPoints=Helpers.WayPointListCache.Get();
        try
        {
            startPoints.MoveFrom(WayPointResult);
            // resultPoints gathers the points left by every branch that ran. It is taken inside
            // the outer try, so startPoints is still returned if this call or anything after it
            // throws.
            WayPointList resultPoints=Helpers.WayPointListCache.Get();
            try
            {
                // Each branch starts again from the saved points, so progress made in one branch
                // is not seen by the next.
                WayPointResult.CopyFrom(startPoints);
                if(CheckLAToken(WayPointResult, 232, 328, 275, 25, 280, 
                239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 
                272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 
                268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 
                215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277))
                {
                    // The branch index 0 is recorded before parsing, so the points produced here
                    // carry the alternative that made them.
                    AddWayNode(WayPointResult, 0);
                    ParseExpressionRoot(WayPointResult);
                    // AddFrom merges into resultPoints, so the results of later branches
                    // accumulate beside this one.
                    resultPoints.AddFrom(WayPointResult);
                };

                WayPointResult.CopyFrom(startPoints);
                // This is the empty alternative. Lookahead on 255 is its only guard, and the
                // points pass through with branch 1 recorded but no token consumed, which leaves
                // 255 for whatever parses next.
                if(CheckLAToken(WayPointResult, 255))
                {
                    AddWayNode(WayPointResult, 1);
                    resultPoints.AddFrom(WayPointResult);
                };

                // The merged survivors become the method's output. If neither check passed,
                // nothing was added to resultPoints, and later parse steps then return at once
                // through their empty-list guard.
                WayPointResult.MoveFrom(resultPoints);
            }
            finally
            {
                Helpers.WayPointListCache.Put(resultPoints);
            };
        }
        finally
        {
            Helpers.WayPointListCache.Put(startPoints);
        };

    }

    /// <summary>
    /// Parses zero or more hint lists, each entered on one of 203, 66, 128, 82, 119, 104 or 121.
    /// The caller receives the union of stopping after zero rounds, one round, two rounds and so
    /// on.
    /// </summary>
    protected void ParseRepeatedOperands (WayPointList WayPointResult)
    {
        if(WayPointResult.Count == (0))
        {
            return;
        };

        WayPointList startPoints=Helpers.WayPointListCache.Get();
        try
        {
            // startPoints begins as the set of points that stop before any round is parsed.
            startPoints.CopyFrom(WayPointResult);
            // Branch 0 marks this zero-repetition exit.
            AddWayNode(startPoints, 0);
            // The loop ends only when WayPointResult becomes empty. It therefore relies on the
            // lookahead check or ParseHintList dropping the points that cannot start another
            // round.
            do
            {
                if(CheckLAToken(WayPointResult, 203, 66, 128, 82, 119, 
                104, 121))
                {
                    AddWayNode(WayPointResult, 1);
                    ParseHintList(WayPointResult);
                    // Points that completed this round are added to the exit set with branch 0,
                    // while WayPointResult keeps them for the next round. For example, input with
                    // two hint lists adds exit points after round one and again after round two.
                    ListAddWithWayNode(startPoints, WayPointResult, 0);
                };
            }
            while(!(WayPointResult.Count == (0)));
            // The collected exit points, not the emptied working list, become the result.
            WayPointResult.MoveFrom(startPoints);
        }
        finally
        {
            Helpers.WayPointListCache.Put(startPoints);
        };

    }

    /// <summary>
    /// Chooses between ParseParenthesizedGroup2 and a form that starts with token 176. The first
    /// lookahead set is the common operand set plus 60, 109, 204, 255 and 267, which are exactly
    /// the lead tokens of all five ParseParenthesizedGroup2 branches, so any point able to start
    /// one of them is sent there.
    /// </summary>
    protected void ParseSpecialFunction (WayPointList WayPointResult)
    {
        if(WayPointResult.Count == (0))
        {
            return;
        };

        WayPointList startPoints=Helpers.WayPointListCache.Get();
        try
        {
            startPoints.MoveFrom(WayPointResult);
            WayPointList resultPoints=Helpers.WayPointListCache.Get();
            try
            {
                WayPointResult.CopyFrom(startPoints);
                if(CheckLAToken(WayPointResult, 232, 328, 275, 25, 280, 
                239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 60, 230, 34, 327, 16, 284, 
                14, 350, 272, 204, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 
                347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 109, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 
                213, 231, 23, 212, 267, 18, 234, 255, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 
                274, 277))
                {
                    AddWayNode(WayPointResult, 0);
                    ParseParenthesizedGroup2(WayPointResult);
                    resultPoints.AddFrom(WayPointResult);
                };

                WayPointResult.CopyFrom(startPoints);
                // Token 176 appears in neither set above, so this branch never shares a starting
                // token with the first one.
                if(CheckLAToken(WayPointResult, 176))
                {
                    AddWayNode(WayPointResult, 1);
                    // The required order is 176, 204, a window clause, 205, then an optional
                    // limit. Each Expect must match in turn.
                    Expect(WayPointResult, 176);
                    Expect(WayPointResult, 204);
                    ParseWindowClause(WayPointResult);
                    Expect(WayPointResult, 205);
                    // The limit is optional, so points both with and without it flow into
                    // resultPoints.
                    ParseOptionalLimit(WayPointResult);
                    resultPoints.AddFrom(WayPointResult);
                };

                WayPointResult.MoveFrom(resultPoints);
            }
            finally
            {
                Helpers.WayPointListCache.Put(resultPoints);
            };
        }
        finally
        {
            Helpers.WayPointListCache.Put(startPoints);
        };

    }

    /// <summary>
    /// Five alternatives, taken on the following leads: branch 0 on 204, branches 1 and 2 on the
    /// common set that includes 255, branch 3 on 60 or 109, and branch 4 on 267. Branches 1 and 2
    /// use the same token set, so they run on the same points, and the surviving points of both
    /// readings are merged instead of one reading being picked.
    /// </summary>
    protected void ParseParenthesizedGroup2 (WayPointList WayPointResult)
    {
        if(WayPointResult.Count == (0))
        {
            return;
        };

        WayPointList startPoints=Helpers.WayPointListCache.Get();
        try
        {
            startPoints.MoveFrom(WayPointResult);
            WayPointList resultPoints=Helpers.WayPointListCache.Get();
            try
            {
                WayPointResult.CopyFrom(startPoints);
                if(CheckLAToken(WayPointResult, 204))
                {
                    AddWayNode(WayPointResult, 0);
                    Expect(WayPointResult, 204);
                    // After the opening 204, the choice continues in ParseBracketedSuffix2. Each
                    // of its branches consumes the closing 205.
                    ParseBracketedSuffix2(WayPointResult);
                    resultPoints.AddFrom(WayPointResult);
                };

                WayPointResult.CopyFrom(startPoints);
                if(CheckLAToken(WayPointResult, 232, 328, 275, 25, 280, 
                239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 
                272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 
                268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 
                255, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277))
                {
                    // Branch 1 is an unpivot clause, a window clause inside 204 and 205, and then
                    // an optional tail term.
                    AddWayNode(WayPointResult, 1);
                    ParseUnpivotClause(WayPointResult);
                    Expect(WayPointResult, 204);
                    ParseWindowClause(WayPointResult);
                    Expect(WayPointResult, 205);
                    ParseOptionalTailTerm(WayPointResult);
                    resultPoints.AddFrom(WayPointResult);
                };

                WayPointResult.CopyFrom(startPoints);
                if(CheckLAToken(WayPointResult, 232, 328, 275, 25, 280, 
                239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 
                272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 
                268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 
                255, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277))
                {
                    // Branch 2 is the same unpivot clause with no window part, followed by an
                    // optional condition and an optional type suffix. The type suffix can itself
                    // start on 204, so input that also fits branch 1 can yield points from both
                    // branches.
                    AddWayNode(WayPointResult, 2);
                    ParseUnpivotClause(WayPointResult);
                    ParseOptionalCondition(WayPointResult);
                    ParseOptionalTypeSuffix(WayPointResult);
                    resultPoints.AddFrom(WayPointResult);
                };

                WayPointResult.CopyFrom(startPoints);
                if(CheckLAToken(WayPointResult, 60, 109))
                {
                    // Branch 3 runs in this order: comparison operator (109 or 60), 204, unpivot
                    // clause, 203, range specifier, 203, assignment list, optional separator, 205,
                    // optional modifier.
                    AddWayNode(WayPointResult, 3);
                    ParseComparisonOperator(WayPointResult);
                    Expect(WayPointResult, 204);
                    ParseUnpivotClause(WayPointResult);
                    Expect(WayPointResult, 203);
                    ParseRangeSpecifier(WayPointResult);
                    Expect(WayPointResult, 203);
                    ParseAssignmentList(WayPointResult);
                    // The separator may consume another 203 and token 1 before the closing 205.
                    ParseOptionalSeparator(WayPointResult);
                    Expect(WayPointResult, 205);
                    ParseOptionalModifier(WayPointResult);
                    resultPoints.AddFrom(WayPointResult);
                };

                WayPointResult.CopyFrom(startPoints);
                if(CheckLAToken(WayPointResult, 267))
                {
                    // Branch 4 consumes 267 itself, then an unpivot clause, a window clause inside
                    // 204 and 205, and an optional order term.
                    AddWayNode(WayPointResult, 4);
                    Expect(WayPointResult, 267);
                    ParseUnpivotClause(WayPointResult);
                    Expect(WayPointResult, 204);
                    ParseWindowClause(WayPointResult);
                    Expect(WayPointResult, 205);
                    ParseOptionalOrderTerm(WayPointResult);
                    resultPoints.AddFrom(WayPointResult);
                };

                WayPointResult.MoveFrom(resultPoints);
            }
            finally
            {
                Helpers.WayPointListCache.Put(resultPoints);
            };
        }
        finally
        {
            Helpers.WayPointListCache.Put(startPoints);
        };

    }

    /// <summary>
    /// Continues after an opening 204 taken by ParseParenthesizedGroup2. Branch 0 parses a table
    /// alias and then 205. Branch 1 parses a query body, 205, an optional alias and an optional
    /// parenthesized list. Token 204 is in both lookahead sets, so on 204 both branches run and
    /// their points are merged. Token 102 leads only to branch 1, and 176 only to branch 0.
    /// </summary>
    protected void ParseBracketedSuffix2 (WayPointList WayPointResult)
    {
        if(WayPointResult.Count == (0))
        {
            return;
        };

        WayPointList startPoints=Helpers.WayPointListCache.Get();
        try
        {
            startPoints.MoveFrom(WayPointResult);
            WayPointList resultPoints=Helpers.WayPointListCache.Get();
            try
            {
                WayPointResult.CopyFrom(startPoints);
                if(CheckLAToken(WayPointResult, 232, 328, 275, 25, 280, 
                239, 348, 338, 19, 176, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 60, 230, 34, 327, 16, 284, 
                14, 350, 272, 204, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 
                347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 109, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 
                213, 231, 23, 212, 267, 18, 234, 255, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 
                340, 274, 277))
                {
                    AddWayNode(WayPointResult, 0);
                    ParseTableAlias(WayPointResult);
                    Expect(WayPointResult, 205);
                    resultPoints.AddFrom(WayPointResult);
                };

                WayPointResult.CopyFrom(startPoints);
                // Branch 1 is entered on 204 or 102 only.
                if(CheckLAToken(WayPointResult, 204, 102))
                {
                    AddWayNode(WayPointResult, 1);
                    ParseQueryBody(WayPointResult);
                    Expect(WayPointResult, 205);
                    // Both trailers are optional, so this branch yields points ending right after
                    // 205, after the alias, after the list, and after both.
                    ParseOptionalAlias2(WayPointResult);
                    ParseOptionalParenthesizedList(WayPointResult);
                    resultPoints.AddFrom(WayPointResult);
                };

                WayPointResult.MoveFrom(resultPoints);
            }
            finally
            {
                Helpers.WayPointListCache.Put(resultPoints);
            };
        }
        finally
        {
            Helpers.WayPointListCache.Put(startPoints);
        };

    }

    /// <summary>
    /// Optional collate clause. Its lookahead set is the common operand set plus 41, without 255.
    /// The input, tagged as branch 0, is kept as a skip path and merged back at the end, so the
    /// result holds both the points that skipped the clause and those that parsed it.
    /// </summary>
    protected void ParseOptionalAlias2 (WayPointList WayPointResult)
    {
        if(WayPointResult.Count == (0))
        {
            return;
        };

        WayPointList startPoints=Helpers.WayPointListCache.Get();
        try
        {
            // The points are copied, not moved, because WayPointResult must stay populated for the
            // taken branch below.
            startPoints.CopyFrom(WayPointResult);
            // Branch 0 is recorded on the copy before any parsing, which marks it as the skip
            // path.
            AddWayNode(startPoints, 0);
            if(CheckLAToken(WayPointResult, 232, 328, 275, 25, 41, 
            280, 239, 348, 338, 333, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 
            14, 350, 272, 223, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 139, 
            21, 268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 
            234, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277))
            {
                AddWayNode(WayPointResult, 1);
                ParseCollateClause2(WayPointResult);
            };

            // The skip path is added only after parsing, so ParseCollateClause2 never advances it.
            WayPointResult.AddFrom(startPoints);
        }
        finally
        {
            Helpers.WayPointListCache.Put(startPoints);
        };

    }

    /// <summary>
    /// Optional 204, statement tail, 205 group. It uses the same skip-path merge as
    /// ParseOptionalAlias2.
    /// </summary>
    protected void ParseOptionalParenthesizedList (WayPointList WayPointResult)
    {
        if(WayPointResult.Count == (0))
        {
            return;
        };

        WayPointList startPoints=Helpers.WayPointListCache.Get();
        try
        {
            startPoints.CopyFrom(WayPointResult);
            // Branch 0 marks the skip path, the position before any 204.
            AddWayNode(startPoints, 0);
            if(CheckLAToken(WayPointResult, 204))
            {
                AddWayNode(WayPointResult, 1);
                Expect(WayPointResult, 204);
                // The statement tail sits between the two Expects, so this branch consumes the
                // whole bracketed group or nothing.
                ParseStatementTail(WayPointResult);
                Expect(WayPointResult, 205);
            };

            WayPointResult.AddFrom(startPoints);
        }
        finally
        {
            Helpers.WayPointListCache.Put(startPoints);
        };

    }

    /// <summary>
    /// Same body and lookahead set as ParseOptionalAlias2. It ends branch 1 of
    /// ParseParenthesizedGroup2, after that branch's closing 205.
    /// </summary>
    protected void ParseOptionalTailTerm (WayPointList WayPointResult)
    {
        if(WayPointResult.Count == (0))
        {
            return;
        };

        WayPointList startPoints=Helpers.WayPointListCache.Get();
        try
        {
            startPoints.CopyFrom(WayPointResult);
            // Branch 0 tags the copy kept for the case where no tail term follows.
            AddWayNode(startPoints, 0);
            if(CheckLAToken(WayPointResult, 232, 328, 275, 25, 41, 
            280, 239, 348, 338, 333, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 
            14, 350, 272, 223, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 139, 
            21, 268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 
            234, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277))
            {
                AddWayNode(WayPointResult, 1);
                ParseCollateClause2(WayPointResult);
            };

            // The merge keeps the skipped and parsed endings side by side for the caller.
            WayPointResult.AddFrom(startPoints);
        }
        finally
        {
            Helpers.WayPointListCache.Put(startPoints);
        };

    }

    /// <summary>
    /// Same body and lookahead set as ParseOptionalAlias2. In branch 2 of ParseParenthesizedGroup2
    /// it runs between the unpivot clause and ParseOptionalTypeSuffix.
    /// </summary>
    protected void ParseOptionalCondition (WayPointList WayPointResult)
    {
        if(WayPointResult.Count == (0))
        {
            return;
        };

        WayPointList startPoints=Helpers.WayPointListCache.Get();
        try
        {
            startPoints.CopyFrom(WayPointResult);
            // Branch 0 tags the skip copy before the lookahead check.
            AddWayNode(startPoints, 0);
            if(CheckLAToken(WayPointResult, 232, 328, 275, 25, 41, 
            280, 239, 348, 338, 333, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 
            14, 350, 272, 223, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 139, 
            21, 268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 
            234, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277))
            {
                AddWayNode(WayPointResult, 1);
                ParseCollateClause2(WayPointResult);
            };

            // Both paths are handed on, so ParseOptionalTypeSuffix then runs on points with and
            // without the condition.
            WayPointResult.AddFrom(startPoints);
        }
        finally
        {
            Helpers.WayPointListCache.Put(startPoints);
        };

    }

    /// <summary>
    /// Optional over clause, entered on 195 or 204. When 204 is next, the skip path keeps a
    /// position before it and the taken path moves past the over clause, and both are passed on.
    /// </summary>
    protected void ParseOptionalTypeSuffix (WayPointList WayPointResult)
    {
        if(WayPointResult.Count == (0))
        {
            return;
        };

        WayPointList startPoints=Helpers.WayPointListCache.Get();
        try
        {
            startPoints.CopyFrom(WayPointResult);
            // Branch 0 tags the copy that skips the over clause.
            AddWayNode(startPoints, 0);
            if(CheckLAToken(WayPointResult, 195, 204))
            {
                AddWayNode(WayPointResult, 1);
                ParseOverClause(WayPointResult);
            };

            // The skip path is merged in after ParseOverClause, so it is never advanced by it.
            WayPointResult.AddFrom(startPoints);
        }
        finally
        {
            Helpers.WayPointListCache.Put(startPoints);
        };

    }

    /// <summary>
    /// Consumes exactly one token: 109 as branch 0 or 60 as branch 1. These are the lead tokens
    /// that send a point into branch 3 of ParseParenthesizedGroup2.
    /// </summary>
    protected void ParseComparisonOperator (WayPointList WayPointResult)
    {
        if(WayPointResult.Count == (0))
        {
            return;
        };

        WayPointList startPoints=Helpers.WayPointListCache.Get();
        try
        {
            startPoints.MoveFrom(WayPointResult);
            WayPointList resultPoints=Helpers.WayPointListCache.Get();
            try
            {
                WayPointResult.CopyFrom(startPoints);
                if(CheckLAToken(WayPointResult, 109))
                {
                    AddWayNode(WayPointResult, 0);
                    Expect(WayPointResult, 109);
                    resultPoints.AddFrom(WayPointResult);
                };

                WayPointResult.CopyFrom(startPoints);
                if(CheckLAToken(WayPointResult, 60))
                {
                    AddWayNode(WayPointResult, 1);
                    Expect(WayPointResult, 60);
                    resultPoints.AddFrom(WayPointResult);
                };

                // Each branch consumes a single distinct token, and the two results are merged
                // here.
                WayPointResult.MoveFrom(resultPoints);
            }
            finally
            {
                Helpers.WayPointListCache.Put(resultPoints);
            };
        }
        finally
        {
            Helpers.WayPointListCache.Put(startPoints);
        };

    }

    /// <summary>
    /// Either a join sequence or the single token 246. The join lead set is the common set plus 90,
    /// 92 and 255. Token 246 is absent from it, so the two checks do not overlap.
    /// </summary>
    protected void ParseRangeSpecifier (WayPointList WayPointResult)
    {
        if(WayPointResult.Count == (0))
        {
            return;
        };

        WayPointList startPoints=Helpers.WayPointListCache.Get();
        try
        {
            startPoints.MoveFrom(WayPointResult);
            WayPointList resultPoints=Helpers.WayPointListCache.Get();
            try
            {
                WayPointResult.CopyFrom(startPoints);
                if(CheckLAToken(WayPointResult, 232, 328, 275, 25, 280, 
                239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 90, 235, 5, 278, 230, 34, 327, 16, 284, 14, 
                350, 272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 
                21, 139, 268, 6, 334, 17, 211, 329, 92, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 
                212, 18, 234, 255, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277))
                {
                    AddWayNode(WayPointResult, 0);
                    ParseJoinSequence(WayPointResult);
                    resultPoints.AddFrom(WayPointResult);
                };

                WayPointResult.CopyFrom(startPoints);
                if(CheckLAToken(WayPointResult, 246))
                {
                    AddWayNode(WayPointResult, 1);
                    // Branch 1 is just the 246 token.
                    Expect(WayPointResult, 246);
                    resultPoints.AddFrom(WayPointResult);
                };

                // Results from the join branch and the 246 branch are merged.
                WayPointResult.MoveFrom(resultPoints);
            }
            finally
            {
                Helpers.WayPointListCache.Put(resultPoints);
            };
        }
        finally
        {
            Helpers.WayPointListCache.Put(startPoints);
        };

    }

    /// <summary>
    /// Unlike the other optional parts, the skip path is conditional: it is kept only when the next
    /// token is 205. The taken path consumes 203 and then token 1. In branch 3 of
    /// ParseParenthesizedGroup2 the caller expects 205 right after this, so skipping is kept only
    /// where that 205 is next.
    /// </summary>
    protected void ParseOptionalSeparator (WayPointList WayPointResult)
    {
        if(WayPointResult.Count == (0))
        {
            return;
        };

        WayPointList startPoints=Helpers.WayPointListCache.Get();
        try
        {
            startPoints.CopyFrom(WayPointResult);
            // This check runs on the copy, so it governs only the skip path and leaves
            // WayPointResult for the 203 check below.
            if(CheckLAToken(startPoints, 205))
            {
                // The skip path is tagged branch 0 only after passing the 205 check.
                AddWayNode(startPoints, 0);
            };

            if(CheckLAToken(WayPointResult, 203))
            {
                AddWayNode(WayPointResult, 1);
                // The taken path needs 203 followed by token 1, in that order.
                Expect(WayPointResult, 203);
                Expect(WayPointResult, 1);
            };

            // The merged result may hold only the taken path, only the skip path, both, or
            // neither.
            WayPointResult.AddFrom(startPoints);
        }
        finally
        {
            Helpers.WayPointListCache.Put(startPoints);
        };

    }

    protected void ParseOptionalModifier (WayPointList WayPointResult)
    {
        if(WayPointResult.Count == (0))
        {
            return;
        };

        WayPointList startPoints=Helpers.WayPointListCache.Get();
        try
        {
            startPoints.CopyFrom(WayPointResult);
            AddWayNode(startPoints, 0);
            if(CheckLAToken(WayPointResult, 232, 328, 275, 25, 41, 
            280, 239, 348, 338, 333, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 
            14, 350, 272, 223, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 139, 
            21, 268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 
            234, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277))
            {
                AddWayNode(WayPointResult, 1);
                ParseCollateClause2(WayPointResult);
            };

            WayPointResult.AddFrom(startPoints);
        }
        finally
        {
            Helpers.WayPointListCache.Put(startPoints);
        };

    }

    protected void ParseOptionalOrderTerm (WayPointList WayPointResult)
    {
        if(WayPointResult.Count == (0))
        {
            return;
        };

        WayPointList startPoints=Helpers.WayPointListCache.Get();
        try
        {
            startPoints.CopyFrom(WayPointResult);
            AddWayNode(startPoints, 0);
            if(CheckLAToken(WayPointResult, 232, 328, 275, 25, 41, 
            280, 239, 348, 338, 333, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 
            14, 350, 272, 223, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 139, 
            21, 268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 
            234, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277))
            {
                AddWayNode(WayPointResult, 1);
                ParseCollateClause2(WayPointResult);
            };

            WayPointResult.AddFrom(startPoints);
        }
        finally
        {
            Helpers.WayPointListCache.Put(startPoints);
        };

    }

    protected void ParseOptionalLimit (WayPointList WayPointResult)
    {
        if(WayPointResult.Count == (0))
        {
            return;
        };

        WayPointList startPoints=Helpers.WayPointListCache.Get();
        try
        {
            startPoints.CopyFrom(WayPointResult);
            AddWayNode(startPoints, 0);
            if(CheckLAToken(WayPointResult, 232, 328, 275, 25, 41, 
            280, 239, 348, 338, 333, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 
            14, 350, 272, 223, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 139, 
            21, 268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 
            234, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277))
            {
                AddWayNode(WayPointResult, 1);
                ParseCollateClause2(WayPointResult);
            };

            WayPointResult.AddFrom(startPoints);
        }
        finally
        {
            Helpers.WayPointListCache.Put(startPoints);
        };

    }

    /// <summary>
    /// Three alternatives. Branch 0 is 203 and then an alias suffix. Branch 1 is 121, 119 and an
    /// alias suffix. Branch 2 is a delimited value, 119, an alias suffix, a comparison tail, 167
    /// and an order part. Together the three lead sets equal the token set that
    /// ParseRepeatedOperands checks.
    /// </summary>
    protected void ParseIdentifierReference (WayPointList WayPointResult)
    {
        if(WayPointResult.Count == (0))
        {
            return;
        };

        WayPointList startPoints=Helpers.WayPointListCache.Get();
        try
        {
            startPoints.MoveFrom(WayPointResult);
            WayPointList resultPoints=Helpers.WayPointListCache.Get();
            try
            {
                WayPointResult.CopyFrom(startPoints);
                if(CheckLAToken(WayPointResult, 203))
                {
                    AddWayNode(WayPointResult, 0);
                    Expect(WayPointResult, 203);
                    ParseAliasSuffix(WayPointResult);
                    resultPoints.AddFrom(WayPointResult);
                };

                WayPointResult.CopyFrom(startPoints);
                if(CheckLAToken(WayPointResult, 121))
                {
                    AddWayNode(WayPointResult, 1);
                    Expect(WayPointResult, 121);
                    Expect(WayPointResult, 119);
                    ParseAliasSuffix(WayPointResult);
                    resultPoints.AddFrom(WayPointResult);
                };

                WayPointResult.CopyFrom(startPoints);
                // The lead set excludes 121 and 203, so the first two branches have starts of
                // their own. It includes 119 because the delimited value may be empty.
                if(CheckLAToken(WayPointResult, 128, 
                66, 82, 119, 104))
                {
                    AddWayNode(WayPointResult, 2);
                    // On input 119, ParseDelimitedValue takes its empty branch and the Expect
                    // below consumes the 119. On 104, the signed prefix takes 104 first, and a
                    // separate 119 must then follow.
                    ParseDelimitedValue(WayPointResult);
                    Expect(WayPointResult, 119);
                    ParseAliasSuffix(WayPointResult);
                    ParseComparisonTail3(WayPointResult);
                    // 167 must follow the comparison tail before the order part.
                    Expect(WayPointResult, 167);
                    ParseOrderPart(WayPointResult);
                    resultPoints.AddFrom(WayPointResult);
                };

                // The merged points of all branches that ran become the output.
                WayPointResult.MoveFrom(resultPoints);
            }
            finally
            {
                Helpers.WayPointListCache.Put(resultPoints);
            };
        }
        finally
        {
            Helpers.WayPointListCache.Put(startPoints);
        };

    }

    /// <summary>
    /// Branch 0, on 128, 66, 82 or 104, parses a signed prefix and then an add/sub operator. Branch
    /// 1, on 119, is empty and consumes nothing, which leaves 119 for the caller;
    /// ParseIdentifierReference expects 119 next.
    /// </summary>
    protected void ParseDelimitedValue (WayPointList WayPointResult)
    {
        if(WayPointResult.Count == (0))
        {
            return;
        };

        WayPointList startPoints=Helpers.WayPointListCache.Get();
        try
        {
            startPoints.MoveFrom(WayPointResult);
            WayPointList resultPoints=Helpers.WayPointListCache.Get();
            try
            {
                WayPointResult.CopyFrom(startPoints);
                if(CheckLAToken(WayPointResult, 128, 
                66, 82, 104))
                {
                    AddWayNode(WayPointResult, 0);
                    ParseSignedPrefix(WayPointResult);
                    ParseAddSubOperator(WayPointResult);
                    resultPoints.AddFrom(WayPointResult);
                };

                WayPointResult.CopyFrom(startPoints);
                if(CheckLAToken(WayPointResult, 119))
                {
                    // The empty branch records index 1 so the chosen alternative is still
                    // recorded.
                    AddWayNode(WayPointResult, 1);
                    resultPoints.AddFrom(WayPointResult);
                };

                WayPointResult.MoveFrom(resultPoints);
            }
            finally
            {
                Helpers.WayPointListCache.Put(resultPoints);
            };
        }
        finally
        {
            Helpers.WayPointListCache.Put(startPoints);
        };

    }

    /// <summary>
    /// Either 104 alone (branch 0), or on 128, 66 or 82 a keyword token followed by ParseSignPrefix
    /// (branch 1). The two lead sets do not overlap.
    /// </summary>
    protected void ParseSignedPrefix (WayPointList WayPointResult)
    {
        if(WayPointResult.Count == (0))
        {
            return;
        };

        WayPointList startPoints=Helpers.WayPointListCache.Get();
        try
        {
            startPoints.MoveFrom(WayPointResult);
            WayPointList resultPoints=Helpers.WayPointListCache.Get();
            try
            {
                WayPointResult.CopyFrom(startPoints);
                if(CheckLAToken(WayPointResult, 104))
                {
                    AddWayNode(WayPointResult, 0);
                    Expect(WayPointResult, 104);
                    resultPoints.AddFrom(WayPointResult);
                };

                WayPointResult.CopyFrom(startPoints);
                if(CheckLAToken(WayPointResult, 128, 
                66, 82))
                {
                    // ParseKeywordToken consumes the 128, 66 or 82 that passed the check, and
                    // ParseSignPrefix follows it.
                    AddWayNode(WayPointResult, 1);
                    ParseKeywordToken(WayPointResult);
                    ParseSignPrefix(WayPointResult);
                    resultPoints.AddFrom(WayPointResult);
                };

                WayPointResult.MoveFrom(resultPoints);
            }
            finally
            {
                Helpers.WayPointListCache.Put(resultPoints);
            };
        }
        finally
        {
            Helpers.WayPointListCache.Put(startPoints);
        };

    }

    /// <summary>
    /// Consumes one of 128, 82 or 66 as branches 0, 1 and 2. Each check names a single distinct
    /// token.
    /// </summary>
    protected void ParseKeywordToken (WayPointList WayPointResult)
    {
        if(WayPointResult.Count == (0))
        {
            return;
        };

        WayPointList startPoints=Helpers.WayPointListCache.Get();
        try
        {
            startPoints.MoveFrom(WayPointResult);
            WayPointList resultPoints=Helpers.WayPointListCache.Get();
            try
            {
                WayPointResult.CopyFrom(startPoints);
                if(CheckLAToken(WayPointResult, 128))
                {
                    AddWayNode(WayPointResult, 0);
                    Expect(WayPointResult, 128);
                    resultPoints.AddFrom(WayPointResult);
                };

                WayPointResult.CopyFrom(startPoints);
                // Branch 1 covers 82.
                if(CheckLAToken(WayPointResult, 82))
                {
                    AddWayNode(WayPointResult, 1);
                    Expect(WayPointResult, 82);
                    resultPoints.AddFrom(WayPointResult);
                };

                WayPointResult.CopyFrom(startPoints);
                // Branch 2 covers 66.
                if(CheckLAToken(WayPointResult, 66))
                {
                    AddWayNode(WayPointResult, 2);
                    Expect(WayPointResult, 66);
                    resultPoints.AddFrom(WayPointResult);
                };

                // If none of the three tokens is next, nothing was added, and the output is left
                // with no points from this call.
                WayPointResult.MoveFrom(resultPoints);
            }
            finally
            {
                Helpers.WayPointListCache.Put(resultPoints);
            };
        }
        finally
        {
            Helpers.WayPointListCache.Put(startPoints);
        };

    }
}
