internal partial class SqlQueryParser : CyviNix.SyveVio.BaseParser {
    /// <summary>
    /// Parses a choice between token 314 (branch 0) and token 315 (branch 1). wayPoints holds a set
    /// of parse positions that are advanced together. Each branch starts from the same saved
    /// positions, and the positions from every branch whose lookahead matches are gathered and
    /// returned in wayPoints. The other choice methods in this file follow the same shape and
    /// differ only in their token sets and in the rule called inside each branch.
    /// </summary>
    protected void ParseBracketAlternatives(CyviNix.SyveVio.WayPointList wayPoints) {
        // With no positions left there is nothing to advance, so the method returns before
        // borrowing any list from the cache. The caller then sees wayPoints still empty.
        if (wayPoints.Count == 0) {
            return;
        }
        // Temporary lists come from WayPointListCache and must go back through Put. The
        // try/finally blocks return them even when a nested parse call throws, and no list is used
        // after its Put.
        CyviNix.SyveVio.WayPointList branchPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

        try {

            // Moving the input empties wayPoints so it can act as a scratch list for each branch.
            // branchPoints keeps the starting positions that every branch must begin from.
            branchPoints.MoveFrom(wayPoints);

            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

            try {

                // Reloading from branchPoints before each branch keeps one branch's progress out
                // of the next. Without it, the second check would run on positions already
                // advanced past token 314.
                wayPoints.CopyFrom(branchPoints);
                // The number given to AddWayNode is the branch's position within the rule: 0 here
                // and 1 for the next branch. The recorded path therefore shows which alternative
                // was taken.
                if (CheckLAToken(wayPoints, new int[] {314})) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 314);
                    // Only positions from a branch whose lookahead matched reach collected. When a
                    // branch fails its check, its scratch copy is left behind and overwritten by
                    // the next reload.
                    collected.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(branchPoints);
                if (CheckLAToken(wayPoints, new int[] {315})) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 315);
                    collected.AddFrom(wayPoints);
                }

                // The caller receives the result through wayPoints. If neither 314 nor 315 is
                // next, collected is empty and so is wayPoints.
                wayPoints.MoveFrom(collected);

            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(branchPoints);
        }
    }

    /// <summary>
    /// Chooses between a value expression, entered when the lookahead is in the 39-token set, and
    /// an over clause, entered on 20, 17 or 236. The two sets share no token, so for one lookahead
    /// token at most one branch check can pass.
    /// </summary>
    protected void ParseAlternativeWithSuffix(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList branchPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

        try {

            branchPoints.MoveFrom(wayPoints);

            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

            try {

                wayPoints.CopyFrom(branchPoints);
                // The same 39-token list also guards the set-item branch of
                // ParseAlternativesWithLargeSet226 and the optional part of
                // ParseOptionalLargeSetThenRequired280. Each is a separate array literal, so
                // editing one does not change the others.
                if (CheckLAToken(wayPoints, new int[] {327, 322, 323, 10, 315, 63, 287, 254, 205, 307, 4, 7, 27, 5, 194, 9, 2, 1, 317, 64, 334, 8, 325, 11, 265, 58, 153, 248, 253, 314, 6, 159, 318, 62, 331, 67, 171, 326, 332})) {
                    AddWayNode(wayPoints, 0);
                    // No Expect comes first, so the starting token is still next when
                    // ParseValueExpression advances the scratch positions in place. Whatever it
                    // leaves in wayPoints is what gets collected.
                    ParseValueExpression(wayPoints);
                    collected.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(branchPoints);
                if (CheckLAToken(wayPoints, new int[] {20, 17, 236})) {
                    AddWayNode(wayPoints, 1);
                    ParseOverClause(wayPoints);
                    collected.AddFrom(wayPoints);
                }

                // Because every branch is tried from the same saved positions, overlapping sets
                // would put results from both branches side by side in collected. Here the sets
                // are disjoint.
                wayPoints.MoveFrom(collected);

            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(branchPoints);
        }
    }

    /// <summary>
    /// Merges two paths that start from the same input. A copy in branchPoints is marked with
    /// branch 0 when the lookahead is 171, and no token is consumed on it. The original positions
    /// are marked with branch 1 and consume 170 when 170 is next. Both sets are then combined in
    /// wayPoints.
    /// </summary>
    protected void ParseOptional171ThenRequired170(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList branchPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

        try {

            // CopyFrom is used rather than MoveFrom because wayPoints itself carries the second
            // path. The copy is the one that may receive branch 0.
            branchPoints.CopyFrom(wayPoints);
            // This check only decides whether branch 0 is recorded. No Expect follows, so token
            // 171 stays unconsumed on this path.
            if (CheckLAToken(branchPoints, new int[] {171})) {
                AddWayNode(branchPoints, 0);
            }

            // When 170 is not next, wayPoints passes through unchanged and is still merged with
            // the copy below.
            if (CheckLAToken(wayPoints, new int[] {170})) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 170);
            }

            // AddFrom adds the copy's positions to wayPoints. Example: one incoming position with
            // lookahead 170 fails the 171 check, so the copy stays unmarked. The result then
            // combines that position advanced past 170 with the unadvanced copy.
            wayPoints.AddFrom(branchPoints);

        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(branchPoints);
        }
    }

    /// <summary>
    /// Same merge shape as ParseOptional171ThenRequired170, with 147 as the token that marks branch
    /// 0 on the copy. 170 is still the token consumed on the original positions.
    /// </summary>
    protected void ParseOptional147ThenRequired170(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList branchPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

        try {

            branchPoints.CopyFrom(wayPoints);
            // Branch 0 is only recorded here. Since nothing is consumed, the copy rejoins
            // wayPoints at its original input position.
            if (CheckLAToken(branchPoints, new int[] {147})) {
                AddWayNode(branchPoints, 0);
            }

            if (CheckLAToken(wayPoints, new int[] {170})) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 170);
            }

            wayPoints.AddFrom(branchPoints);

        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(branchPoints);
        }
    }

    /// <summary>
    /// Builds an optional "token 92, then a value expression" part. The copy in branchPoints is
    /// always marked with branch 0 and stands for skipping the part. The original positions take
    /// branch 1 only when 92 is next, then consume it and parse a value expression. Both results
    /// are merged.
    /// </summary>
    protected void ParseLeadingNodeThenOptional92(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList branchPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

        try {

            branchPoints.CopyFrom(wayPoints);
            // Branch 0 is recorded without any lookahead check, so the skip path exists for every
            // incoming position whether or not 92 follows.
            AddWayNode(branchPoints, 0);
            if (CheckLAToken(wayPoints, new int[] {92})) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 92);
                // Expect has already consumed 92, so ParseValueExpression starts at the token
                // after it.
                ParseValueExpression(wayPoints);
            }

            // If 92 was not next, wayPoints is unchanged and the merge adds the marked skip copy
            // beside it.
            wayPoints.AddFrom(branchPoints);

        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(branchPoints);
        }
    }

    /// <summary>
    /// Same merge shape, with 316 as the token that marks branch 0 on the copy; 170 is consumed on
    /// the original positions.
    /// </summary>
    protected void ParseOptional316ThenRequired170(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList branchPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

        try {

            branchPoints.CopyFrom(wayPoints);
            if (CheckLAToken(branchPoints, new int[] {316})) {
                AddWayNode(branchPoints, 0);
            }

            if (CheckLAToken(wayPoints, new int[] {170})) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 170);
            }

            // The merged list holds the path past 170, or the unchanged input when 170 was absent,
            // plus the copy.
            wayPoints.AddFrom(branchPoints);

        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(branchPoints);
        }
    }

    /// <summary>
    /// Body identical to ParseLeadingNodeThenOptional92. The two are separate methods, so a change
    /// to one does not reach callers of the other.
    /// </summary>
    protected void ParseLeadingNodeThenOptional92Group(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList branchPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

        try {

            branchPoints.CopyFrom(wayPoints);
            AddWayNode(branchPoints, 0);
            if (CheckLAToken(wayPoints, new int[] {92})) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 92);
                ParseValueExpression(wayPoints);
            }

            wayPoints.AddFrom(branchPoints);

        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(branchPoints);
        }
    }

    /// <summary>
    /// Same merge shape, with 33 as the token that marks branch 0 on the copy and 170 consumed on
    /// the originals.
    /// </summary>
    protected void ParseOptional33ThenRequired170(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList branchPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

        try {

            branchPoints.CopyFrom(wayPoints);
            if (CheckLAToken(branchPoints, new int[] {33})) {
                AddWayNode(branchPoints, 0);
            }

            if (CheckLAToken(wayPoints, new int[] {170})) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 170);
            }

            wayPoints.AddFrom(branchPoints);

        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(branchPoints);
        }
    }

    /// <summary>
    /// Same merge shape, with 124 marking branch 0 on the copy and 170 consumed on the originals.
    /// </summary>
    protected void ParseOptional124ThenRequired170(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList branchPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

        try {

            branchPoints.CopyFrom(wayPoints);
            if (CheckLAToken(branchPoints, new int[] {124})) {
                AddWayNode(branchPoints, 0);
            }

            if (CheckLAToken(wayPoints, new int[] {170})) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 170);
            }

            wayPoints.AddFrom(branchPoints);

        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(branchPoints);
        }
    }

    /// <summary>
    /// Chooses between an ordered-items rule entered on token 226 and a set item entered on the
    /// 39-token set. 226 is not in that set, so the two checks cannot both pass on the same
    /// lookahead token.
    /// </summary>
    protected void ParseAlternativesWithLargeSet226(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList branchPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

        try {

            branchPoints.MoveFrom(wayPoints);

            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

            try {

                wayPoints.CopyFrom(branchPoints);
                if (CheckLAToken(wayPoints, new int[] {226})) {
                    AddWayNode(wayPoints, 0);
                    // No Expect precedes this call, so token 226 is still next when
                    // ParseOrderedItems starts.
                    ParseOrderedItems(wayPoints);
                    collected.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(branchPoints);
                if (CheckLAToken(wayPoints, new int[] {327, 322, 323, 10, 315, 63, 287, 254, 205, 307, 4, 7, 27, 5, 194, 9, 2, 1, 317, 64, 334, 8, 325, 11, 265, 58, 153, 248, 253, 314, 6, 159, 318, 62, 331, 67, 171, 326, 332})) {
                    AddWayNode(wayPoints, 1);
                    // ParseSetItem likewise starts with its first token unconsumed, and its output
                    // is collected only after it returns.
                    ParseSetItem(wayPoints);
                    collected.AddFrom(wayPoints);
                }

                wayPoints.MoveFrom(collected);

            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(branchPoints);
        }
    }

    /// <summary>
    /// Same merge shape, with 56 marking branch 0 on the copy and 170 consumed on the originals.
    /// </summary>
    protected void ParseOptional56ThenRequired170(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList branchPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

        try {

            branchPoints.CopyFrom(wayPoints);
            if (CheckLAToken(branchPoints, new int[] {56})) {
                AddWayNode(branchPoints, 0);
            }

            if (CheckLAToken(wayPoints, new int[] {170})) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 170);
            }

            wayPoints.AddFrom(branchPoints);

        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(branchPoints);
        }
    }

    /// <summary>
    /// Same merge shape, with 242 marking branch 0 on the copy and 170 consumed on the originals.
    /// </summary>
    protected void ParseOptional242ThenRequired170(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList branchPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

        try {

            branchPoints.CopyFrom(wayPoints);
            if (CheckLAToken(branchPoints, new int[] {242})) {
                AddWayNode(branchPoints, 0);
            }

            if (CheckLAToken(wayPoints, new int[] {170})) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 170);
            }

            wayPoints.AddFrom(branchPoints);

        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(branchPoints);
        }
    }

    /// <summary>
    /// Like the methods that end in 170, but here the copy is marked with branch 0 when the
    /// lookahead is in the 39-token set, and the originals consume 280.
    /// </summary>
    protected void ParseOptionalLargeSetThenRequired280(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList branchPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

        try {

            branchPoints.CopyFrom(wayPoints);
            // A match against any one of the 39 tokens is enough. The copy still consumes nothing.
            if (CheckLAToken(branchPoints, new int[] {327, 322, 323, 10, 315, 63, 287, 254, 205, 307, 4, 7, 27, 5, 194, 9, 2, 1, 317, 64, 334, 8, 325, 11, 265, 58, 153, 248, 253, 314, 6, 159, 318, 62, 331, 67, 171, 326, 332})) {
                AddWayNode(branchPoints, 0);
            }

            if (CheckLAToken(wayPoints, new int[] {280})) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 280);
            }

            wayPoints.AddFrom(branchPoints);

        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(branchPoints);
        }
    }

    /// <summary>
    /// Nine single-token alternatives: 313 is branch 0, and 336 through 343 are branches 1 through
    /// 8. Each branch reloads the saved positions, checks one token and consumes it with Expect.
    /// </summary>
    protected void ParseNineAlternatives313To343(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList branchPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

        try {

            branchPoints.MoveFrom(wayPoints);

            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

            try {

                wayPoints.CopyFrom(branchPoints);
                // Example: lookahead 338 passes only the fourth check. The collected result then
                // holds positions marked with branch 3 and advanced past 338.
                if (CheckLAToken(wayPoints, new int[] {313})) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 313);
                    collected.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(branchPoints);
                if (CheckLAToken(wayPoints, new int[] {336})) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 336);
                    collected.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(branchPoints);
                if (CheckLAToken(wayPoints, new int[] {337})) {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 337);
                    collected.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(branchPoints);
                if (CheckLAToken(wayPoints, new int[] {338})) {
                    AddWayNode(wayPoints, 3);
                    Expect(wayPoints, 338);
                    collected.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(branchPoints);
                if (CheckLAToken(wayPoints, new int[] {339})) {
                    AddWayNode(wayPoints, 4);
                    Expect(wayPoints, 339);
                    collected.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(branchPoints);
                if (CheckLAToken(wayPoints, new int[] {340})) {
                    AddWayNode(wayPoints, 5);
                    Expect(wayPoints, 340);
                    collected.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(branchPoints);
                if (CheckLAToken(wayPoints, new int[] {341})) {
                    AddWayNode(wayPoints, 6);
                    Expect(wayPoints, 341);
                    collected.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(branchPoints);
                if (CheckLAToken(wayPoints, new int[] {342})) {
                    AddWayNode(wayPoints, 7);
                    Expect(wayPoints, 342);
                    collected.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(branchPoints);
                if (CheckLAToken(wayPoints, new int[] {343})) {
                    AddWayNode(wayPoints, 8);
                    Expect(wayPoints, 343);
                    collected.AddFrom(wayPoints);
                }

                // If none of the nine tokens is next, collected stays empty and wayPoints comes
                // back empty.
                wayPoints.MoveFrom(collected);

            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(branchPoints);
        }
    }

    /// <summary>
    /// Three single-token alternatives, 17, 236 and 20, numbered 0, 1 and 2 in that order. They are
    /// the same three tokens that guard the over-clause branch of ParseAlternativeWithSuffix.
    /// </summary>
    protected void ParseAlternatives17Or236Or20(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList branchPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

        try {

            branchPoints.MoveFrom(wayPoints);

            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

            try {

                wayPoints.CopyFrom(branchPoints);
                if (CheckLAToken(wayPoints, new int[] {17})) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 17);
                    collected.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(branchPoints);
                if (CheckLAToken(wayPoints, new int[] {236})) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 236);
                    collected.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(branchPoints);
                if (CheckLAToken(wayPoints, new int[] {20})) {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 20);
                    collected.AddFrom(wayPoints);
                }

                wayPoints.MoveFrom(collected);

            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(branchPoints);
        }
    }

    /// <summary>
    /// Parses zero or more repetitions of an operator from 318, 317 or 319 followed by additive
    /// terms. branchPoints gathers the exit positions: the input, marked with branch 0, and every
    /// position reached after a completed repetition.
    /// </summary>
    protected void ParseRepeatedGroup318317319(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList branchPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

        try {

            branchPoints.CopyFrom(wayPoints);
            // Marking branch 0 on the input copy before the loop lets the caller leave with no
            // repetition at all.
            AddWayNode(branchPoints, 0);
            do {
                // Each pass checks the same three tokens that ParseAlternatives317To319 accepts.
                // That method then picks which one is present and consumes it.
                if (CheckLAToken(wayPoints, new int[] {318, 317, 319})) {
                    AddWayNode(wayPoints, 1);
                    ParseAlternatives317To319(wayPoints);
                    ParseAdditiveTerms(wayPoints);
                    // ListAddWithWayNode adds this pass's positions to branchPoints under branch
                    // 0, which makes each completed repetition a possible exit point.
                    ListAddWithWayNode(branchPoints, wayPoints, 0);
                }
            } while (wayPoints.Count != 0);
            // The result is the gathered exit positions in branchPoints, not what is left in
            // wayPoints, which is empty by now.
            wayPoints.MoveFrom(branchPoints);

        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(branchPoints);
        }
    }

    /// <summary>
    /// Picks 317, 318 or 319 as branches 0, 1 and 2, and consumes the one found with Expect.
    /// </summary>
    protected void ParseAlternatives317To319(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList branchPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

        try {

            branchPoints.MoveFrom(wayPoints);

            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

            try {

                wayPoints.CopyFrom(branchPoints);
                if (CheckLAToken(wayPoints, new int[] {317})) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 317);
                    collected.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(branchPoints);
                if (CheckLAToken(wayPoints, new int[] {318})) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 318);
                    collected.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(branchPoints);
                if (CheckLAToken(wayPoints, new int[] {319})) {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 319);
                    collected.AddFrom(wayPoints);
                }

                wayPoints.MoveFrom(collected);

            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(branchPoints);
        }
    }

    /// <summary>
    /// Same loop shape as ParseRepeatedGroup318317319; here each repetition is 320 or 321 followed
    /// by a literal.
    /// </summary>
    protected void ParseRepeatedGroup320321(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList branchPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

        try {

            branchPoints.CopyFrom(wayPoints);
            AddWayNode(branchPoints, 0);
            do {
                if (CheckLAToken(wayPoints, new int[] {320, 321})) {
                    AddWayNode(wayPoints, 1);
                    ParseAlternatives320Or321(wayPoints);
                    // ParseLiteral runs on the same positions after ParseAlternatives320Or321 has
                    // consumed the operator token.
                    ParseLiteral(wayPoints);
                    ListAddWithWayNode(branchPoints, wayPoints, 0);
                }
            } while (wayPoints.Count != 0);
            wayPoints.MoveFrom(branchPoints);

        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(branchPoints);
        }
    }

    /// <summary>
    /// Branch 0 is 320 and branch 1 is 321; each is consumed with Expect after its check passes.
    /// </summary>
    protected void ParseAlternatives320Or321(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList branchPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

        try {

            branchPoints.MoveFrom(wayPoints);

            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

            try {

                wayPoints.CopyFrom(branchPoints);
                if (CheckLAToken(wayPoints, new int[] {320})) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 320);
                    collected.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(branchPoints);
                if (CheckLAToken(wayPoints, new int[] {321})) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 321);
                    collected.AddFrom(wayPoints);
                }

                wayPoints.MoveFrom(collected);

            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(branchPoints);
        }
    }

    /// <summary>
    /// Chooses between an operator from 318, 317 or 322 followed by a literal, and an identifier.
    /// The identifier's 36-token set is the 39-token set used elsewhere minus 318, 317 and 322, so
    /// the two branches never share a starting token.
    /// </summary>
    protected void ParseAlternativesWithSuffix318317322(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList branchPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

        try {

            branchPoints.MoveFrom(wayPoints);

            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

            try {

                wayPoints.CopyFrom(branchPoints);
                if (CheckLAToken(wayPoints, new int[] {318, 317, 322})) {
                    AddWayNode(wayPoints, 0);
                    // ParseAlternatives318317322 consumes the operator token before ParseLiteral
                    // reads what follows it.
                    ParseAlternatives318317322(wayPoints);
                    ParseLiteral(wayPoints);
                    collected.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(branchPoints);
                if (CheckLAToken(wayPoints, new int[] {327, 159, 10, 315, 63, 287, 254, 307, 323, 7, 27, 5, 194, 9, 2, 1, 205, 64, 334, 8, 325, 11, 265, 58, 153, 248, 253, 314, 4, 6, 62, 331, 67, 171, 326, 332})) {
                    AddWayNode(wayPoints, 1);
                    // ParseIdentifier7 is entered with its first token still unconsumed.
                    ParseIdentifier7(wayPoints);
                    collected.AddFrom(wayPoints);
                }

                wayPoints.MoveFrom(collected);

            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(branchPoints);
        }
    }

    /// <summary>
    /// Three single-token alternatives, 318, 317 and 322, numbered 0 to 2 in that order. This
    /// numbering differs from ParseAlternatives317To319, where 317 is branch 0 and 318 is branch 1.
    /// </summary>
    protected void ParseAlternatives318317322(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList branchPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

        try {

            branchPoints.MoveFrom(wayPoints);

            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();

            try {

                wayPoints.CopyFrom(branchPoints);
                if (CheckLAToken(wayPoints, new int[] {318})) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 318);
                    collected.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(branchPoints);
                if (CheckLAToken(wayPoints, new int[] {317})) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 317);
                    collected.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(branchPoints);
                if (CheckLAToken(wayPoints, new int[] {322})) {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 322);
                    collected.AddFrom(wayPoints);
                }

                wayPoints.MoveFrom(collected);

            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(branchPoints);
        }
    }

}
