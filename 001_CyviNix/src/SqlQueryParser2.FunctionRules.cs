internal partial class SqlQueryParser2 : CyviNix.SyveVio.BaseParser {
    /// <summary>
    /// Optional element. The skip path and the parse path are kept apart and merged at the end, so
    /// later rules continue from both. The skip copy records node 0 only when 133 comes next. The
    /// parse path records node 1, takes 131 with Expect, then parses an item.
    /// </summary>
    protected void ParseLeadingQualifier(CyviNix.SyveVio.WayPointList ways) {
        // An empty list means no positions reach this rule, so it returns before borrowing
        // anything from the pool.
        if (ways.Count == 0) {
            return;
        }
        // Borrowed from WayPointListCache and handed back in the finally block, so it is released
        // even if Expect or a nested rule throws.
        CyviNix.SyveVio.WayPointList skipWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // The copy is taken before ways is touched, so the skip path starts from the same
            // positions the caller passed in.
            skipWays.CopyFrom(ways);
            CyviNix.SyveVio.WayPointList check0 = skipWays;
            int[] tokens0 = new int[1];
            tokens0[0] = 133;
            // The skip copy is tested here, not ways: node 0 marks the path that bypasses the
            // optional part.
            if (CheckLAToken(check0, tokens0)) {
                AddWayNode(skipWays, 0);
            }
            // check1 is only another name for ways; from here on the lookahead is tested on the
            // parse path.
            CyviNix.SyveVio.WayPointList check1 = ways;
            int[] tokens1 = new int[1];
            tokens1[0] = 131;
            if (CheckLAToken(check1, tokens1)) {
                AddWayNode(ways, 1);
                Expect(ways, 131);
                ParseItem(ways);
            }
            // Merging last means ways leaves holding both the positions after 131 and the item,
            // and the skip positions.
            ways.AddFrom(skipWays);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipWays);
        }
    }
    /// <summary>
    /// Two-way choice. startWays keeps the incoming positions. Each alternative starts from a fresh
    /// copy of them in ways. Each branch that matches appends its outcome to resultWays, which
    /// finally replaces ways. Branch 0 parses an identifier list after one of six tokens; branch 1
    /// parses a type name after 179 or 180.
    /// </summary>
    protected void ParseTrailingAlternatives(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList startWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // startWays must stay intact across branches because every branch mutates ways, which
            // is why CopyFrom, not MoveFrom, is used before each branch.
            startWays.MoveFrom(ways);
            // Each borrowed list has its own finally, so resultWays goes back to the pool before
            // startWays, and startWays still goes back if anything after its borrow throws.
            CyviNix.SyveVio.WayPointList resultWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                // Restoring before each branch keeps one branch's consumed tokens from leaking
                // into the next.
                ways.CopyFrom(startWays);
                // This set and branch 1's pair 179, 180 share no token.
                if (CheckLAToken(ways, new int[]{183, 184, 182, 181, 186, 185})) {
                    AddWayNode(ways, 0);
                    ParseIdentifierList(ways);
                    // AddFrom accumulates rather than replaces, so resultWays collects the outcome
                    // of every branch whose test passed.
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check1 = ways;
                int[] tokens1 = new int[2];
                tokens1[0] = 179;
                tokens1[1] = 180;
                if (CheckLAToken(check1, tokens1)) {
                    AddWayNode(ways, 1);
                    ParseTypeName(ways);
                    resultWays.AddFrom(ways);
                }
                // Only the accumulated branch outcomes become ways; startWays is not merged back,
                // so unlike the optional rules there is no path that skips this choice.
                ways.MoveFrom(resultWays);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultWays);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startWays);
        }
    }
    /// <summary>
    /// Same two-way shape as ParseTrailingAlternatives. Branch 0 tests 183, 184, 182, 186 and 185
    /// and continues with ParseNumericLiteral. Branch 1 takes a lone 181.
    /// </summary>
    protected void ParseBoundaryAlternatives(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList startWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            startWays.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList resultWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(startWays);
                // 181 is left out of this set, so the two lookahead tests here never share a
                // token.
                if (CheckLAToken(ways, new int[]{183, 184, 182, 186, 185})) {
                    AddWayNode(ways, 0);
                    ParseNumericLiteral(ways);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check1 = ways;
                int[] tokens1 = new int[1];
                tokens1[0] = 181;
                if (CheckLAToken(check1, tokens1)) {
                    AddWayNode(ways, 1);
                    // The token is already known to be next from the check above; Expect is what
                    // moves these positions past it.
                    Expect(ways, 181);
                    resultWays.AddFrom(ways);
                }
                ways.MoveFrom(resultWays);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultWays);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startWays);
        }
    }
    /// <summary>
    /// Two single-token alternatives, 179 and 180. Each is taken with Expect on a fresh copy of
    /// startWays, and the outcomes are gathered in resultWays, which replaces ways.
    /// </summary>
    protected void ParseSignAlternatives2(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList startWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            startWays.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList resultWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check0 = ways;
                int[] tokens0 = new int[1];
                tokens0[0] = 179;
                if (CheckLAToken(check0, tokens0)) {
                    AddWayNode(ways, 0);
                    Expect(ways, 179);
                    resultWays.AddFrom(ways);
                }
                // Restored again so branch 1 starts from the original positions, not from those
                // already past 179.
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check1 = ways;
                int[] tokens1 = new int[1];
                tokens1[0] = 180;
                if (CheckLAToken(check1, tokens1)) {
                    AddWayNode(ways, 1);
                    Expect(ways, 180);
                    resultWays.AddFrom(ways);
                }
                ways.MoveFrom(resultWays);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultWays);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startWays);
        }
    }
    /// <summary>
    /// Five single-token alternatives, 182 to 186, tried in that order with branch indices 0 to 4.
    /// Each one restores ways from startWays, checks its token, records its index, takes the token
    /// with Expect and appends the result.
    /// </summary>
    protected void ParseComparisonOperators(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList startWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            startWays.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList resultWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check0 = ways;
                int[] tokens0 = new int[1];
                tokens0[0] = 182;
                if (CheckLAToken(check0, tokens0)) {
                    AddWayNode(ways, 0);
                    Expect(ways, 182);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check1 = ways;
                int[] tokens1 = new int[1];
                tokens1[0] = 183;
                if (CheckLAToken(check1, tokens1)) {
                    AddWayNode(ways, 1);
                    Expect(ways, 183);
                    resultWays.AddFrom(ways);
                }
                // Every later branch repeats this restore, so it sees the incoming positions
                // rather than those left by an earlier branch.
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check2 = ways;
                int[] tokens2 = new int[1];
                tokens2[0] = 184;
                if (CheckLAToken(check2, tokens2)) {
                    AddWayNode(ways, 2);
                    Expect(ways, 184);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check3 = ways;
                int[] tokens3 = new int[1];
                tokens3[0] = 185;
                if (CheckLAToken(check3, tokens3)) {
                    AddWayNode(ways, 3);
                    Expect(ways, 185);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check4 = ways;
                int[] tokens4 = new int[1];
                tokens4[0] = 186;
                if (CheckLAToken(check4, tokens4)) {
                    AddWayNode(ways, 4);
                    Expect(ways, 186);
                    resultWays.AddFrom(ways);
                }
                // The outcomes of the five branches replace ways; positions that matched none of
                // 182 to 186 are not carried on from startWays.
                ways.MoveFrom(resultWays);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultWays);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startWays);
        }
    }
    /// <summary>
    /// Two alternatives. Branch 0 requires 40 then 99, both taken with Expect once the lookahead
    /// confirms 40. Branch 1 starts on any token in the long set. It then runs ParseSelectItemTail
    /// and ParseOrderDirections in that order on the same ways, so the second starts where the
    /// first left off.
    /// </summary>
    protected void ParseSelectList(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList startWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            startWays.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList resultWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check0 = ways;
                int[] tokens0 = new int[1];
                tokens0[0] = 40;
                if (CheckLAToken(check0, tokens0)) {
                    AddWayNode(ways, 0);
                    Expect(ways, 40);
                    Expect(ways, 99);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                // This set is the union of what ParseSelectItemTail tests for: its lone 190 plus
                // its own long set, which lists the same codes without 190. It does not contain
                // 40, so it never overlaps branch 0.
                if (CheckLAToken(ways, new int[]{221, 20, 267, 16, 8, 273, 183, 166, 146, 17, 269, 255, 15, 252, 275, 230, 258, 177, 171, 69, 246, 117, 3, 265, 165, 182, 276, 185, 103, 95, 132, 209, 248, 220, 160, 216, 110, 4, 280, 260, 245, 7, 174, 250, 186, 46, 9, 184, 19, 243, 256, 259, 12, 2, 270, 247, 135, 217, 262, 193, 190, 157, 279, 278, 92, 253, 199, 23, 161, 13, 115, 277, 263, 266, 172, 14, 10, 225, 139, 219, 175, 264, 261, 271, 249, 251, 6, 119, 274, 257, 238, 154, 11, 18, 254, 272, 1, 5, 82, 178, 268, 240})) {
                    AddWayNode(ways, 1);
                    ParseSelectItemTail(ways);
                    // Runs on the positions ParseSelectItemTail produced; swapping the two calls
                    // would change the order in which their tokens must appear.
                    ParseOrderDirections(ways);
                    resultWays.AddFrom(ways);
                }
                ways.MoveFrom(resultWays);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultWays);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startWays);
        }
    }
    /// <summary>
    /// Two alternatives on fresh copies of the incoming positions. One is a lone 190 taken with
    /// Expect. The other is, on any token in the long set, an item parsed by ParseItem.
    /// </summary>
    protected void ParseSelectItemTail(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList startWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            startWays.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList resultWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check0 = ways;
                int[] tokens0 = new int[1];
                tokens0[0] = 190;
                if (CheckLAToken(check0, tokens0)) {
                    AddWayNode(ways, 0);
                    Expect(ways, 190);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                // Same codes as ParseSelectList's set but without 190, so this test and the one
                // for branch 0 never share a token.
                if (CheckLAToken(ways, new int[]{221, 20, 267, 16, 8, 273, 183, 166, 146, 17, 269, 255, 15, 252, 275, 230, 258, 177, 171, 69, 246, 117, 3, 265, 165, 182, 276, 185, 103, 95, 132, 209, 248, 220, 160, 216, 110, 4, 280, 260, 245, 7, 174, 250, 186, 46, 9, 184, 19, 243, 256, 259, 12, 2, 270, 247, 135, 217, 262, 193, 157, 279, 278, 92, 253, 199, 23, 161, 13, 115, 277, 263, 266, 172, 14, 10, 225, 139, 219, 175, 264, 261, 271, 249, 251, 6, 119, 274, 257, 238, 154, 11, 18, 254, 272, 1, 5, 82, 178, 268, 240})) {
                    AddWayNode(ways, 1);
                    ParseItem(ways);
                    resultWays.AddFrom(ways);
                }
                ways.MoveFrom(resultWays);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultWays);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startWays);
        }
    }
    /// <summary>
    /// Two single-token alternatives, 191 and 192, each taken with Expect. Only the outcomes of
    /// branches that matched replace ways, since startWays is not merged back.
    /// </summary>
    protected void ParseOrderDirections(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList startWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            startWays.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList resultWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check0 = ways;
                int[] tokens0 = new int[1];
                tokens0[0] = 191;
                if (CheckLAToken(check0, tokens0)) {
                    AddWayNode(ways, 0);
                    Expect(ways, 191);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check1 = ways;
                int[] tokens1 = new int[1];
                tokens1[0] = 192;
                if (CheckLAToken(check1, tokens1)) {
                    AddWayNode(ways, 1);
                    Expect(ways, 192);
                    resultWays.AddFrom(ways);
                }
                ways.MoveFrom(resultWays);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultWays);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startWays);
        }
    }
    /// <summary>
    /// Repetition. Each pass of the loop parses an item list followed by 170 and hands the new
    /// positions to exitWays. exitWays collects the points at which the repetition may stop. It
    /// starts as a copy of the incoming positions, so stopping before any item is one of the
    /// outcomes.
    /// </summary>
    protected void ParseCommaSeparatedList(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList exitWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            exitWays.CopyFrom(ways);
            // Node 0 marks the exit path. It is recorded on the initial copy only when the next
            // token is in the same 70-token set the loop tests. ListAddWithWayNode uses the same
            // index 0 after each pass.
            if (CheckLAToken(exitWays, new int[]{268, 254, 154, 276, 274, 13, 249, 14, 263, 216, 160, 225, 277, 280, 17, 265, 209, 262, 260, 255, 12, 193, 271, 250, 5, 279, 20, 4, 220, 272, 273, 16, 199, 161, 219, 157, 182, 256, 18, 253, 186, 264, 269, 183, 251, 270, 275, 259, 246, 247, 245, 278, 139, 248, 146, 258, 221, 15, 252, 184, 95, 267, 19, 135, 261, 217, 257, 185, 230, 266})) {
                AddWayNode(exitWays, 0);
            }
            do {
                // On the second and later passes this test runs on ways as the previous pass left
                // it, that is, just after the 170 it took.
                if (CheckLAToken(ways, new int[]{268, 254, 154, 276, 274, 13, 249, 14, 263, 216, 160, 225, 277, 280, 17, 265, 209, 262, 260, 255, 12, 193, 271, 250, 5, 279, 20, 4, 220, 272, 273, 16, 199, 161, 219, 157, 182, 256, 18, 253, 186, 264, 269, 183, 251, 270, 275, 259, 246, 247, 245, 278, 139, 248, 146, 258, 221, 15, 252, 184, 95, 267, 19, 135, 261, 217, 257, 185, 230, 266})) {
                    AddWayNode(ways, 1);
                    ParseItemList(ways);
                    // Each item list must be followed by 170 before its positions count as a place
                    // where the repetition may stop.
                    Expect(ways, 170);
                    // Receives exitWays, ways and index 0 after each completed item list and 170.
                    // This is the only place inside the loop where exitWays is touched.
                    ListAddWithWayNode(exitWays, ways, 0);
                }
            } while (ways.Count != 0);
            // ways is replaced by the collected exit positions, not by the state after the last
            // pass.
            ways.MoveFrom(exitWays);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(exitWays);
        }
    }
    /// <summary>
    /// Optional element. Here the skip copy records node 0 unconditionally, unlike
    /// ParseLeadingQualifier, which records it only before 133. The parse path needs 244, takes it
    /// with Expect and continues with ParseOptionalPrefix. Both paths are merged into ways.
    /// </summary>
    protected void ParseGroupingPrefix(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList skipWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipWays.CopyFrom(ways);
            AddWayNode(skipWays, 0);
            CyviNix.SyveVio.WayPointList check1 = ways;
            int[] tokens1 = new int[1];
            tokens1[0] = 244;
            if (CheckLAToken(check1, tokens1)) {
                AddWayNode(ways, 1);
                Expect(ways, 244);
                ParseOptionalPrefix(ways);
            }
            // The skip positions are added after the parse path, so ways ends with both; leaving
            // this out would drop every position that bypasses 244.
            ways.AddFrom(skipWays);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipWays);
        }
    }
    /// <summary>
    /// Two alternatives on fresh copies of the incoming positions. Branch 0 uses the same 70-token
    /// set as ParseCommaSeparatedList and leads to ParseNullableOperand. Branch 1's 33 tokens are
    /// exactly the leading tokens of ParseBuiltinFunction's 21 alternatives: 16 single tokens, plus
    /// sets of 6, 5, 3, 2 and 1.
    /// </summary>
    protected void ParseFunctionOrPredicate(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList startWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            startWays.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList resultWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{268, 254, 154, 276, 274, 13, 249, 14, 263, 216, 160, 225, 277, 280, 17, 265, 209, 262, 260, 255, 12, 193, 271, 250, 5, 279, 20, 4, 220, 272, 273, 16, 199, 161, 219, 157, 182, 256, 18, 253, 186, 264, 269, 183, 251, 270, 275, 259, 246, 247, 245, 278, 139, 248, 146, 258, 221, 15, 252, 184, 95, 267, 19, 135, 261, 217, 257, 185, 230, 266})) {
                    AddWayNode(ways, 0);
                    ParseNullableOperand(ways);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                // The two sets overlap on 216, 220, 199, 95 and 217. Both tests run against the
                // same start positions, so for those tokens both branches can add to resultWays.
                if (CheckLAToken(ways, new int[]{123, 205, 195, 42, 211, 215, 122, 72, 216, 210, 65, 203, 213, 220, 199, 196, 197, 83, 214, 95, 200, 204, 208, 106, 217, 207, 198, 202, 41, 206, 32, 52, 201})) {
                    AddWayNode(ways, 1);
                    ParseBuiltinFunction(ways);
                    resultWays.AddFrom(ways);
                }
                ways.MoveFrom(resultWays);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultWays);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startWays);
        }
    }
    /// <summary>
    /// Twenty-one alternatives, indexed 0 to 20, each starting from a fresh copy of the incoming
    /// positions. Most take one leading token with Expect and stop, or continue with a fixed token
    /// sequence or a helper rule. Branches 16 to 19 instead pass their leading token on to a
    /// sub-rule without taking it here.
    /// </summary>
    protected void ParseBuiltinFunction(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList startWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            startWays.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList resultWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check0 = ways;
                int[] tokens0 = new int[1];
                tokens0[0] = 123;
                if (CheckLAToken(check0, tokens0)) {
                    AddWayNode(ways, 0);
                    // Branch 0 is the sequence 123, 132, 1, the optional part parsed by
                    // ParseCastTail, then 133. ParseCastTail's skip copy tests for 133 because
                    // that is the token expected right after it here.
                    Expect(ways, 123);
                    Expect(ways, 132);
                    Expect(ways, 1);
                    ParseCastTail(ways);
                    Expect(ways, 133);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check1 = ways;
                int[] tokens1 = new int[1];
                tokens1[0] = 195;
                if (CheckLAToken(check1, tokens1)) {
                    // Branch 1 and branch 6 (leading 95) share the fixed shape: leading token,
                    // 132, 1, 133, with nothing optional inside.
                    AddWayNode(ways, 1);
                    Expect(ways, 195);
                    Expect(ways, 132);
                    Expect(ways, 1);
                    Expect(ways, 133);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check2 = ways;
                int[] tokens2 = new int[1];
                tokens2[0] = 83;
                if (CheckLAToken(check2, tokens2)) {
                    AddWayNode(ways, 2);
                    Expect(ways, 83);
                    // ParseParenthesizedArgument keeps its skip path unconditionally, so this
                    // branch can also end right after 83.
                    ParseParenthesizedArgument(ways);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check3 = ways;
                int[] tokens3 = new int[1];
                tokens3[0] = 72;
                if (CheckLAToken(check3, tokens3)) {
                    AddWayNode(ways, 3);
                    Expect(ways, 72);
                    // Branches 3, 4, 5, 7, 8 and 12 to 15 consist of their single token alone and
                    // add nothing after it.
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check4 = ways;
                int[] tokens4 = new int[1];
                tokens4[0] = 196;
                if (CheckLAToken(check4, tokens4)) {
                    AddWayNode(ways, 4);
                    Expect(ways, 196);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check5 = ways;
                int[] tokens5 = new int[1];
                tokens5[0] = 197;
                if (CheckLAToken(check5, tokens5)) {
                    AddWayNode(ways, 5);
                    Expect(ways, 197);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check6 = ways;
                int[] tokens6 = new int[1];
                tokens6[0] = 95;
                if (CheckLAToken(check6, tokens6)) {
                    AddWayNode(ways, 6);
                    Expect(ways, 95);
                    Expect(ways, 132);
                    Expect(ways, 1);
                    Expect(ways, 133);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check7 = ways;
                int[] tokens7 = new int[1];
                tokens7[0] = 198;
                if (CheckLAToken(check7, tokens7)) {
                    AddWayNode(ways, 7);
                    Expect(ways, 198);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check8 = ways;
                int[] tokens8 = new int[1];
                tokens8[0] = 199;
                if (CheckLAToken(check8, tokens8)) {
                    AddWayNode(ways, 8);
                    Expect(ways, 199);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check9 = ways;
                int[] tokens9 = new int[1];
                tokens9[0] = 200;
                if (CheckLAToken(check9, tokens9)) {
                    AddWayNode(ways, 9);
                    Expect(ways, 200);
                    // ParseParenthesizedNumberArgs also keeps its skip path unconditionally, so
                    // the sequence after 200 may be absent.
                    ParseParenthesizedNumberArgs(ways);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check10 = ways;
                int[] tokens10 = new int[1];
                tokens10[0] = 32;
                if (CheckLAToken(check10, tokens10)) {
                    AddWayNode(ways, 10);
                    Expect(ways, 32);
                    // Branches 10 and 11 each take their leading token here and leave the rest to
                    // a bracketed-group rule.
                    ParseBracketedWayGroup(ways);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check11 = ways;
                int[] tokens11 = new int[1];
                tokens11[0] = 201;
                if (CheckLAToken(check11, tokens11)) {
                    AddWayNode(ways, 11);
                    Expect(ways, 201);
                    ParseBracketedGroupSimple(ways);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check12 = ways;
                int[] tokens12 = new int[1];
                tokens12[0] = 202;
                if (CheckLAToken(check12, tokens12)) {
                    AddWayNode(ways, 12);
                    Expect(ways, 202);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check13 = ways;
                int[] tokens13 = new int[1];
                tokens13[0] = 203;
                if (CheckLAToken(check13, tokens13)) {
                    AddWayNode(ways, 13);
                    Expect(ways, 203);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check14 = ways;
                int[] tokens14 = new int[1];
                tokens14[0] = 204;
                if (CheckLAToken(check14, tokens14)) {
                    AddWayNode(ways, 14);
                    Expect(ways, 204);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check15 = ways;
                int[] tokens15 = new int[1];
                tokens15[0] = 205;
                if (CheckLAToken(check15, tokens15)) {
                    AddWayNode(ways, 15);
                    Expect(ways, 205);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                // No Expect in this branch: the leading token stays in place and
                // ParseSixAlternativeTerm starts on it.
                if (CheckLAToken(ways, new int[]{206, 207, 41, 106, 208, 65})) {
                    AddWayNode(ways, 16);
                    ParseSixAlternativeTerm(ways);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{213, 211, 52, 210, 122})) {
                    AddWayNode(ways, 17);
                    // The two sub-rules run in sequence on the same ways, so
                    // ParseBracketedGroupNoNest starts wherever ParseFourAlternativeTerm left each
                    // position.
                    ParseFourAlternativeTerm(ways);
                    ParseBracketedGroupNoNest(ways);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{42, 215, 214})) {
                    AddWayNode(ways, 18);
                    // Same pattern as branch 17 with a three-token set: the first sub-rule starts
                    // on the leading token and the group rule follows it.
                    ParseThreeAlternativeTerm(ways);
                    ParseBracketedGroupWithNested(ways);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check19 = ways;
                int[] tokens19 = new int[2];
                tokens19[0] = 217;
                tokens19[1] = 216;
                if (CheckLAToken(check19, tokens19)) {
                    AddWayNode(ways, 19);
                    // Branch 19 chains three sub-rules on one list. The order of the calls is the
                    // order in which their tokens must appear after 217 or 216.
                    ParseSignPair(ways);
                    ParseBracketedGroupPlain(ways);
                    ParseCallWithTail(ways);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check20 = ways;
                int[] tokens20 = new int[1];
                tokens20[0] = 220;
                if (CheckLAToken(check20, tokens20)) {
                    AddWayNode(ways, 20);
                    Expect(ways, 220);
                    // Branch 20 takes 220 itself and then hands the following tokens to
                    // ParseSetOfFourTerms.
                    ParseSetOfFourTerms(ways);
                    resultWays.AddFrom(ways);
                }
                // The outcomes of the matching branches, and only those, become the new ways;
                // startWays is not merged back.
                ways.MoveFrom(resultWays);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultWays);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startWays);
        }
    }
    /// <summary>
    /// Optional part. The skip copy records node 0 only when 133 follows, the token
    /// ParseBuiltinFunction expects right after this rule. The parse path needs 194 or 32 and hands
    /// that token to ParseTypeAlternatives.
    /// </summary>
    protected void ParseCastTail(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList skipWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipWays.CopyFrom(ways);
            CyviNix.SyveVio.WayPointList check0 = skipWays;
            int[] tokens0 = new int[1];
            tokens0[0] = 133;
            if (CheckLAToken(check0, tokens0)) {
                AddWayNode(skipWays, 0);
            }
            CyviNix.SyveVio.WayPointList check1 = ways;
            int[] tokens1 = new int[2];
            tokens1[0] = 194;
            tokens1[1] = 32;
            // 194 and 32 are exactly the two alternatives of ParseTypeAlternatives, so the token
            // is checked here and taken there with Expect.
            if (CheckLAToken(check1, tokens1)) {
                AddWayNode(ways, 1);
                ParseTypeAlternatives(ways);
            }
            // After the merge, ways holds both the skip positions and the positions after the type
            // token, and the caller's Expect 133 runs on both.
            ways.AddFrom(skipWays);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipWays);
        }
    }
    /// <summary>
    /// Choice between a lone 194 and a lone 32, each taken with Expect on a fresh copy of
    /// startWays. The outcomes of the matching branches replace ways.
    /// </summary>
    protected void ParseTypeAlternatives(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList startWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            startWays.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList resultWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check0 = ways;
                int[] tokens0 = new int[1];
                tokens0[0] = 194;
                if (CheckLAToken(check0, tokens0)) {
                    AddWayNode(ways, 0);
                    Expect(ways, 194);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                CyviNix.SyveVio.WayPointList check1 = ways;
                int[] tokens1 = new int[1];
                tokens1[0] = 32;
                if (CheckLAToken(check1, tokens1)) {
                    AddWayNode(ways, 1);
                    Expect(ways, 32);
                    resultWays.AddFrom(ways);
                }
                ways.MoveFrom(resultWays);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultWays);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startWays);
        }
    }
    /// <summary>
    /// Optional part whose skip path is always kept with node 0. The parse path is entered on 132
    /// and takes 132 and 1 with Expect. It then runs the optional ParseOptionalParameterList and
    /// finally takes 133.
    /// </summary>
    protected void ParseParenthesizedArgument(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList skipWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipWays.CopyFrom(ways);
            // Node 0 is recorded without any lookahead test, so the skip path survives whatever
            // token comes next.
            AddWayNode(skipWays, 0);
            CyviNix.SyveVio.WayPointList check1 = ways;
            int[] tokens1 = new int[1];
            tokens1[0] = 132;
            if (CheckLAToken(check1, tokens1)) {
                AddWayNode(ways, 1);
                Expect(ways, 132);
                Expect(ways, 1);
                // ParseOptionalParameterList's skip copy tests for 133, which is the token the
                // next line expects.
                ParseOptionalParameterList(ways);
                Expect(ways, 133);
            }
            ways.AddFrom(skipWays);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipWays);
        }
    }
    /// <summary>
    /// Optional pair 131 then 1. The skip copy records node 0 only before 133. The parse path
    /// records node 1 and takes both tokens with Expect.
    /// </summary>
    protected void ParseOptionalParameterList(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList skipWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipWays.CopyFrom(ways);
            CyviNix.SyveVio.WayPointList check0 = skipWays;
            int[] tokens0 = new int[1];
            tokens0[0] = 133;
            if (CheckLAToken(check0, tokens0)) {
                AddWayNode(skipWays, 0);
            }
            CyviNix.SyveVio.WayPointList check1 = ways;
            int[] tokens1 = new int[1];
            tokens1[0] = 131;
            if (CheckLAToken(check1, tokens1)) {
                AddWayNode(ways, 1);
                Expect(ways, 131);
                Expect(ways, 1);
            }
            // Merging gives the caller both the positions that skipped the pair and those after
            // it, so the caller's Expect 133 is applied to both.
            ways.AddFrom(skipWays);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipWays);
        }
    }
    /// <summary>
    /// Optional fixed sequence 132, 1, 133. The skip path is kept unconditionally with node 0, and
    /// the parse path runs only when 132 is next.
    /// </summary>
    protected void ParseParenthesizedNumberArgs(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList skipWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipWays.CopyFrom(ways);
            AddWayNode(skipWays, 0);
            CyviNix.SyveVio.WayPointList check1 = ways;
            int[] tokens1 = new int[1];
            tokens1[0] = 132;
            if (CheckLAToken(check1, tokens1)) {
                AddWayNode(ways, 1);
                Expect(ways, 132);
                Expect(ways, 1);
                Expect(ways, 133);
            }
            // Without this merge, skipWays would go back to the pool and the positions that bypass
            // the sequence would not reach the caller.
            ways.AddFrom(skipWays);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipWays);
        }
    }
}
