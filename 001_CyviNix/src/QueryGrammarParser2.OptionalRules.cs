internal partial class QueryGrammarParser2 : CyviNix.SyveVio.BaseParser {
    /// <summary>
    /// Optional rule: the skip path (tagged 0) is always kept. When lookahead allows token 24, the
    /// taken path (tagged 1) consumes tokens 24, 1 and 25 in that order. Both sets of ways leave
    /// through ways, so the caller continues with either outcome instead of committing to one.
    /// </summary>
    protected void ParseOptionalBracketed(CyviNix.SyveVio.WayPointList ways) {
        // An empty list means no live parse path is left. Returning here skips the pooled-list
        // round trip, and the caller's list stays empty, so every rule method below does nothing
        // once its paths have died out.
        if (ways.Count == 0) {
            return;
        }
        // This list comes from WayPointListCache and is handed back in the finally block, even if
        // a nested parse call throws.
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // The skip snapshot is taken before ways is touched, so the skip path and the taken
            // path start from the same input position.
            skipped.CopyFrom(ways);
            AddWayNode(skipped, 0);
            // branch is another reference to the same list object as ways, not a copy, so
            // CheckLAToken inspects ways itself.
            CyviNix.SyveVio.WayPointList branch = ways;
            int[] tokens = new int[1];
            tokens[0] = 24;
            if (CheckLAToken(branch, tokens)) {
                AddWayNode(ways, 1);
                Expect(ways, 24);
                Expect(ways, 1);
                Expect(ways, 25);
            }
            // Appending the skip paths after the taken paths merges both outcomes into the list
            // the caller receives.
            ways.AddFrom(skipped);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// A three-way choice on a single token. Token 126, 127 or 128 is consumed and the way is
    /// tagged 0, 1 or 2. No two branches test the same token. If none of them matches, results
    /// stays empty, ways ends empty and every later rule method returns at once on its Count check.
    /// </summary>
    protected void ParseThreeAlternatives(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // start holds the incoming ways. ways is reset from start before each alternative, so
            // every branch is tried against the same input positions and not against what an
            // earlier branch consumed.
            start.MoveFrom(ways);
            // results collects the ways produced by every matching branch. Nothing clears it
            // between branches, so matches from all branches pile up here.
            CyviNix.SyveVio.WayPointList results = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(start);
                CyviNix.SyveVio.WayPointList firstBranch = ways;
                int[] firstTokens = new int[1];
                firstTokens[0] = 126;
                if (CheckLAToken(firstBranch, firstTokens)) {
                    AddWayNode(ways, 0);
                    Expect(ways, 126);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                CyviNix.SyveVio.WayPointList secondBranch = ways;
                int[] secondTokens = new int[1];
                secondTokens[0] = 127;
                if (CheckLAToken(secondBranch, secondTokens)) {
                    AddWayNode(ways, 1);
                    Expect(ways, 127);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                CyviNix.SyveVio.WayPointList thirdBranch = ways;
                int[] thirdTokens = new int[1];
                thirdTokens[0] = 128;
                if (CheckLAToken(thirdBranch, thirdTokens)) {
                    AddWayNode(ways, 2);
                    Expect(ways, 128);
                    results.AddFrom(ways);
                }
                // ways becomes the union of all branch results, and it is empty when no branch
                // matched.
                ways.MoveFrom(results);
            } finally {
                // The inner pooled list is returned first; start goes back in the outer finally
                // block, so both are released on every exit path.
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(results);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Same skip/take structure as ParseOptionalBracketed (skip tagged 0, taken tagged 1). Here an
    /// optional part parsed by ParseOptionalTrailing sits between token 1 and the closing token 25.
    /// </summary>
    protected void ParseBracketedWithNested(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(ways);
            AddWayNode(skipped, 0);
            CyviNix.SyveVio.WayPointList branch = ways;
            int[] tokens = new int[1];
            tokens[0] = 24;
            if (CheckLAToken(branch, tokens)) {
                AddWayNode(ways, 1);
                Expect(ways, 24);
                Expect(ways, 1);
                // ParseOptionalTrailing keeps its skip tag only when the next token is 25, which
                // is exactly the token the Expect below requires.
                ParseOptionalTrailing(ways);
                Expect(ways, 25);
            }
            ways.AddFrom(skipped);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Optional pair of tokens 22 then 1. Lookahead is also checked on the skip copy, so the skip
    /// is tagged 0 only when token 25 follows. For example, in ParseBracketedWithNested the
    /// sequence 24, 1, 25 tags the skip here, and 25 is then consumed by the caller's Expect.
    /// </summary>
    protected void ParseOptionalTrailing(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(ways);
            CyviNix.SyveVio.WayPointList skipBranch = skipped;
            int[] skipTokens = new int[1];
            skipTokens[0] = 25;
            if (CheckLAToken(skipBranch, skipTokens)) {
                AddWayNode(skipped, 0);
            }
            // branch is the same list object as ways; the taken path is tagged 1 and consumes 22
            // and then 1.
            CyviNix.SyveVio.WayPointList branch = ways;
            int[] tokens = new int[1];
            tokens[0] = 22;
            if (CheckLAToken(branch, tokens)) {
                AddWayNode(ways, 1);
                Expect(ways, 22);
                Expect(ways, 1);
            }
            // The skip copy is merged back whether or not its tag was added.
            ways.AddFrom(skipped);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Four alternatives, tagged 0 to 3. The lookahead sets of branches 1 and 2 share most tokens:
    /// branch 1 has 8 but not 162, and branch 2 has 162 but not 8. Branch 3's larger set overlaps
    /// both. One way can therefore enter several branches at once, and results keeps every path
    /// that comes out.
    /// </summary>
    protected void ParseAlternativesWithSets(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            start.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList results = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(start);
                CyviNix.SyveVio.WayPointList branch = ways;
                int[] tokens = new int[1];
                tokens[0] = 87;
                // Branch 0 needs token 87 and consumes it, with nothing else.
                if (CheckLAToken(branch, tokens)) {
                    AddWayNode(ways, 0);
                    Expect(ways, 87);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                // Branch 1: ParseNegatedPredicate, then the required token 71, then ParseTerm.
                if (CheckLAToken(ways, new int[]{148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 143, 48, 49, 72, 150, 46, 4, 64, 8, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147})) {
                    AddWayNode(ways, 1);
                    ParseNegatedPredicate(ways);
                    Expect(ways, 71);
                    ParseTerm(ways);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                // Branch 2: ParseQuantifiedComparison followed by the required token 131.
                if (CheckLAToken(ways, new int[]{148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 162, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147})) {
                    AddWayNode(ways, 2);
                    ParseQuantifiedComparison(ways);
                    Expect(ways, 131);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                // Branch 3 expects no token directly. It parses a term and then the optional
                // suffix in ParseOptionalSuffix2, so its wide lookahead set stands in for
                // everything a term can start with.
                if (CheckLAToken(ways, new int[]{159, 67, 8, 140, 90, 171, 152, 186, 10, 192, 61, 91, 173, 153, 92, 177, 49, 81, 65, 48, 149, 196, 184, 6, 189, 93, 94, 180, 172, 75, 14, 57, 183, 144, 52, 24, 66, 197, 3, 169, 181, 163, 201, 9, 188, 5, 178, 203, 46, 13, 187, 194, 11, 129, 146, 185, 199, 55, 72, 175, 202, 62, 168, 135, 73, 7, 50, 64, 1, 56, 166, 165, 60, 182, 154, 141, 147, 204, 82, 195, 167, 136, 155, 193, 145, 47, 150, 170, 198, 122, 179, 200, 51, 130, 54, 44, 162, 164, 119, 12, 2, 63, 143, 174, 4, 176, 190, 151, 148, 191})) {
                    AddWayNode(ways, 3);
                    ParseTerm(ways);
                    ParseOptionalSuffix2(ways);
                    results.AddFrom(ways);
                }
                // With no matching branch, results is empty and so is ways after this move.
                ways.MoveFrom(results);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(results);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(start);
        }
    }
    protected void ParseOptionalSuffix2(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(ways);
            AddWayNode(skipped, 0);
            if (CheckLAToken(ways, new int[]{148, 67, 119, 57, 200, 73, 129, 61, 9, 23, 146, 143, 48, 49, 72, 150, 46, 4, 64, 8, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147})) {
                AddWayNode(ways, 1);
                ParseOptionalKeywordPrefix(ways);
                ParseNegatedPredicate(ways);
            }
            ways.AddFrom(skipped);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped);
        }
    }
    protected void ParseOptionalKeywordPrefix(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(ways);
            if (CheckLAToken(skipped, new int[]{148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 143, 48, 49, 72, 150, 46, 4, 64, 8, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147})) {
                AddWayNode(skipped, 0);
            }
            CyviNix.SyveVio.WayPointList branch = ways;
            int[] tokens = new int[1];
            tokens[0] = 23;
            // The taken path, tagged 1, consumes token 23 itself.
            if (CheckLAToken(branch, tokens)) {
                AddWayNode(ways, 1);
                Expect(ways, 23);
            }
            ways.AddFrom(skipped);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Two alternatives: a list item (tag 0), or on token 8 ParseSeparatorToken (tag 1). The set
    /// tested before ParseListItem does not contain 8, so the two lookaheads never overlap and a
    /// way follows at most one branch.
    /// </summary>
    protected void ParseOptionalPairs(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            start.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList results = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147})) {
                    AddWayNode(ways, 0);
                    ParseListItem(ways);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                CyviNix.SyveVio.WayPointList branch = ways;
                int[] tokens = new int[1];
                tokens[0] = 8;
                if (CheckLAToken(branch, tokens)) {
                    AddWayNode(ways, 1);
                    ParseSeparatorToken(ways);
                    results.AddFrom(ways);
                }
                ways.MoveFrom(results);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(results);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Optional separated part. The skip is tagged 0 only for lookahead from a set without 162. The
    /// taken path (tag 1) accepts the same set plus 162, then runs ParseSeparatedList,
    /// ParseOptionalOperand and the required token 162. When 162 comes next, only the taken path
    /// gets a tag.
    /// </summary>
    protected void ParseOptionalSeparated(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(ways);
            if (CheckLAToken(skipped, new int[]{148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147})) {
                AddWayNode(skipped, 0);
            }
            // The taken path's set differs from the skip set only by token 162.
            if (CheckLAToken(ways, new int[]{148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 162, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147})) {
                AddWayNode(ways, 1);
                ParseSeparatedList(ways);
                ParseOptionalOperand(ways);
                Expect(ways, 162);
            }
            ways.AddFrom(skipped);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Same skip/take structure as ParseOptionalSeparated, except that both lookahead sets include
    /// 162. The taken path runs ParseExpressionTail2 and ParseOptionalTerm, then requires 162.
    /// </summary>
    protected void ParseSeparatedList(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(ways);
            if (CheckLAToken(skipped, new int[]{148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 162, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147})) {
                AddWayNode(skipped, 0);
            }
            if (CheckLAToken(ways, new int[]{148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 162, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147})) {
                AddWayNode(ways, 1);
                ParseExpressionTail2(ways);
                ParseOptionalTerm(ways);
                Expect(ways, 162);
            }
            ways.AddFrom(skipped);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Skip/take again, with identical sets on both sides. The taken path runs ParseOptionalAlias
    /// and then requires token 162.
    /// </summary>
    protected void ParseExpressionTail2(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(ways);
            if (CheckLAToken(skipped, new int[]{148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 162, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147})) {
                AddWayNode(skipped, 0);
            }
            if (CheckLAToken(ways, new int[]{148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 162, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147})) {
                AddWayNode(ways, 1);
                ParseOptionalAlias(ways);
                Expect(ways, 162);
            }
            ways.AddFrom(skipped);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Choice between a list item (tag 0) and an empty alternative (tag 1) taken when the next
    /// token is 162. Branch 1 consumes nothing. Example: with 162 next, branch 0's set has no 162,
    /// so only the tag-1 way reaches results, and ParseExpressionTail2's Expect then consumes the
    /// 162.
    /// </summary>
    protected void ParseOptionalAlias(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            start.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList results = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147})) {
                    AddWayNode(ways, 0);
                    ParseListItem(ways);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                CyviNix.SyveVio.WayPointList branch = ways;
                int[] tokens = new int[1];
                tokens[0] = 162;
                // This empty alternative only tags the way; the 162 is left for the caller.
                if (CheckLAToken(branch, tokens)) {
                    AddWayNode(ways, 1);
                    results.AddFrom(ways);
                }
                ways.MoveFrom(results);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(results);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Same body as ParseOptionalAlias: a list item (tag 0), or an empty alternative (tag 1) when
    /// 162 is next, which leaves that 162 for the Expect in ParseSeparatedList.
    /// </summary>
    protected void ParseOptionalTerm(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            start.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList results = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147})) {
                    AddWayNode(ways, 0);
                    ParseListItem(ways);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                CyviNix.SyveVio.WayPointList branch = ways;
                int[] tokens = new int[1];
                tokens[0] = 162;
                if (CheckLAToken(branch, tokens)) {
                    AddWayNode(ways, 1);
                    results.AddFrom(ways);
                }
                ways.MoveFrom(results);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(results);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Same body as ParseOptionalAlias. Here the 162 that the empty alternative leaves untouched is
    /// consumed by the Expect in ParseOptionalSeparated.
    /// </summary>
    protected void ParseOptionalOperand(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            start.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList results = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147})) {
                    AddWayNode(ways, 0);
                    ParseListItem(ways);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                CyviNix.SyveVio.WayPointList branch = ways;
                int[] tokens = new int[1];
                tokens[0] = 162;
                if (CheckLAToken(branch, tokens)) {
                    AddWayNode(ways, 1);
                    results.AddFrom(ways);
                }
                ways.MoveFrom(results);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(results);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Zero-or-more repetition of column references. skipped starts as the zero-repetition result
    /// (tag 0). After each item, the ways reached are handed to skipped, so every repetition count
    /// is among the final paths. Each pass needs lookahead from the seven-token set.
    /// </summary>
    protected void ParseRepeatedItems(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(ways);
            AddWayNode(skipped, 0);
            do {
                if (CheckLAToken(ways, new int[]{45, 134, 135, 22, 133, 136, 137})) {
                    // Each repetition is tagged 1 before ParseColumnReference runs.
                    AddWayNode(ways, 1);
                    ParseColumnReference(ways);
                    // ListAddWithWayNode receives skipped, the ways after this item and index 0.
                    // This is how the ways after each additional item join the accumulated
                    // results.
                    ListAddWithWayNode(skipped, ways, 0);
                }
            } while (ways.Count != 0);
            // The accumulated list, not the drained ways, becomes the result.
            ways.MoveFrom(skipped);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Four statement forms, tagged 0 to 3. Branches 1 and 2 have identical lookahead sets and both
    /// begin with ParseQuantifiedComparison, so a way that can start one starts both. Branch 1
    /// continues with 24, a numeric literal, 25 and a suffix list. Branch 2 continues with a
    /// modifier and a clause. Which path survives depends on the later tokens.
    /// </summary>
    protected void ParseStatementAlternatives(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            start.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList results = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(start);
                CyviNix.SyveVio.WayPointList firstBranch = ways;
                int[] firstTokens = new int[1];
                firstTokens[0] = 24;
                // Branch 0 consumes token 24 and hands the rest to ParseOptionalGroupTail, which
                // supplies the closing 25.
                if (CheckLAToken(firstBranch, firstTokens)) {
                    AddWayNode(ways, 0);
                    Expect(ways, 24);
                    ParseOptionalGroupTail(ways);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 162, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147})) {
                    AddWayNode(ways, 1);
                    ParseQuantifiedComparison(ways);
                    Expect(ways, 24);
                    ParseNumericLiteral(ways);
                    Expect(ways, 25);
                    ParseOptionalSuffixList(ways);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 162, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147})) {
                    AddWayNode(ways, 2);
                    ParseQuantifiedComparison(ways);
                    ParseOptionalModifier(ways);
                    ParseOptionalClause2(ways);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                CyviNix.SyveVio.WayPointList lastBranch = ways;
                int[] lastTokens = new int[1];
                lastTokens[0] = 91;
                // Branch 3 starts with token 91, then repeats branch 1's comparison, 24, numeric
                // literal and 25, and ends with ParseSelectionTail.
                if (CheckLAToken(lastBranch, lastTokens)) {
                    AddWayNode(ways, 3);
                    Expect(ways, 91);
                    ParseQuantifiedComparison(ways);
                    Expect(ways, 24);
                    ParseNumericLiteral(ways);
                    Expect(ways, 25);
                    ParseSelectionTail(ways);
                    results.AddFrom(ways);
                }
                ways.MoveFrom(results);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(results);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Two continuations after a 24 already consumed by the caller, each closed by 25. Branch 0's
    /// set includes 24 and 91, the tokens that open branches 0 and 3 of ParseStatementAlternatives.
    /// Branch 1 also accepts 24, so a way facing 24 enters both branches.
    /// </summary>
    protected void ParseOptionalGroupTail(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            start.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList results = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{148, 67, 46, 57, 200, 73, 129, 61, 9, 119, 146, 162, 143, 48, 49, 72, 150, 24, 4, 64, 154, 91, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147})) {
                    AddWayNode(ways, 0);
                    ParseAndTerm(ways);
                    Expect(ways, 25);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                CyviNix.SyveVio.WayPointList branch = ways;
                // Branch 1 is entered on token 24 or 36. It runs ParseFromAndTail, requires 25,
                // and then allows ParseTrailingOptions.
                int[] tokens = new int[2];
                tokens[0] = 24;
                tokens[1] = 36;
                if (CheckLAToken(branch, tokens)) {
                    AddWayNode(ways, 1);
                    ParseFromAndTail(ways);
                    Expect(ways, 25);
                    ParseTrailingOptions(ways);
                    results.AddFrom(ways);
                }
                ways.MoveFrom(results);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(results);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Optional qualified name: the skip (tag 0) is always kept. The taken path (tag 1) is entered
    /// when lookahead is in the wide set that includes 23. ParseOptionalSuffixList and
    /// ParseOptionalModifier have the same body.
    /// </summary>
    protected void ParseTrailingOptions(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(ways);
            AddWayNode(skipped, 0);
            if (CheckLAToken(ways, new int[]{148, 67, 119, 57, 200, 73, 129, 61, 9, 23, 146, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147})) {
                AddWayNode(ways, 1);
                ParseQualifiedName(ways);
            }
            ways.AddFrom(skipped);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Same body as ParseTrailingOptions. Here the skip path lets branch 1 of
    /// ParseStatementAlternatives end right after its closing 25.
    /// </summary>
    protected void ParseOptionalSuffixList(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(ways);
            AddWayNode(skipped, 0);
            if (CheckLAToken(ways, new int[]{148, 67, 119, 57, 200, 73, 129, 61, 9, 23, 146, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147})) {
                AddWayNode(ways, 1);
                ParseQualifiedName(ways);
            }
            ways.AddFrom(skipped);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Same body as ParseTrailingOptions. It runs between ParseQuantifiedComparison and
    /// ParseOptionalClause2 in branch 2 of ParseStatementAlternatives.
    /// </summary>
    protected void ParseOptionalModifier(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(ways);
            AddWayNode(skipped, 0);
            if (CheckLAToken(ways, new int[]{148, 67, 119, 57, 200, 73, 129, 61, 9, 23, 146, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147})) {
                AddWayNode(ways, 1);
                ParseQualifiedName(ways);
            }
            ways.AddFrom(skipped);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Optional clause, entered on token 24 or 21, with the skip (tag 0) always kept. The taken
    /// path (tag 1) runs ParseOptionalPrefixAndKeyword before the required 24, so with 21 next,
    /// that 24 must follow whatever the prefix method consumes. A string literal, the repeated
    /// keyword group and the closing 25 come next.
    /// </summary>
    protected void ParseOptionalClause2(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(ways);
            AddWayNode(skipped, 0);
            CyviNix.SyveVio.WayPointList branch = ways;
            int[] tokens = new int[2];
            tokens[0] = 24;
            tokens[1] = 21;
            if (CheckLAToken(branch, tokens)) {
                AddWayNode(ways, 1);
                ParseOptionalPrefixAndKeyword(ways);
                Expect(ways, 24);
                ParseStringLiteral(ways);
                ParseRepeatedKeywordGroup(ways);
                Expect(ways, 25);
            }
            // The skip paths are merged in, so a statement without this clause still continues.
            ways.AddFrom(skipped);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped);
        }
    }
}
