/*
 * Implements grammar rules of a query parser that moves a whole list of parse paths forward
 * together. Each rule takes a WayPointList, returns in the same list the paths that result, and
 * uses AddWayNode to record which alternative each path took. For a choice between branches, a
 * rule saves the incoming paths and replays them into each branch whose lookahead token set
 * matches, then merges the branch outputs. For an optional part, a rule keeps a copy of the paths
 * that skip the part and adds it back after the branch that consumes it. Scratch lists come from
 * WayPointListCache and are handed back in finally blocks, and an empty incoming list makes every
 * rule return at once.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class QueryParser: BaseParser {
    /// <summary>
    /// Two branches: alternative 0 parses ParseSimpleItem for the large lookahead set, and
    /// alternative 1 parses ParseBracketedExpression for tokens 49, 27 and 50, none of which
    /// appears in the large set.
    /// </summary>
    protected void ParseTableReference2(WayPointList aXPath) {
        // An empty list means no path reached this rule, so there is nothing to extend and the
        // caller gets the empty list back.
        if (aXPath.Count == 0) return;

        var result = WayPointListCache.Get();
        try {
            // The incoming paths are parked in result so that every branch starts from the same
            // set. aXPath then serves as the working list for one branch at a time.
            result.MoveFrom(aXPath);

            // yResult gathers the output of each branch that matched, and its contents are what
            // the caller finally receives in aXPath.
            var yResult = WayPointListCache.Get();
            try {
                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 89, 5, 93, 98, 96, 113, 128, 114, 84, 127, 122, 43, 99, 102, 117, 111, 86, 125, 82, 79, 8, 112, 121, 51, 129, 1, 101, 11, 56, 57, 44, 94, 95, 116, 120, 123, 109, 9, 107, 10, 118, 52, 106, 85, 90, 103, 130, 124, 91, 58, 97, 4, 78, 46, 7, 2, 59, 100, 80, 3, 28, 12, 115, 131, 104, 83, 88, 119, 126, 81, 76, 108, 6, 105, 92, 110, 87 })) {
                    AddWayNode(aXPath, 0);
                    ParseSimpleItem(aXPath);
                    yResult.AddFrom(aXPath);
                }

                // aXPath must be refilled here because the first branch changed it. Without this,
                // the second branch would continue from the first branch's output instead of the
                // original paths.
                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 49, 27, 50 })) {
                    AddWayNode(aXPath, 1);
                    ParseBracketedExpression(aXPath);
                    yResult.AddFrom(aXPath);
                }
                // Returns the union of the branch outputs. If neither lookahead check passed,
                // yResult is empty and so is the returned list.
                aXPath.MoveFrom(yResult);
            } finally {
                // The pooled list goes back to the cache even if a nested parse throws.
                WayPointListCache.Put(yResult);
            }
        } finally {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// An optional-part rule. result keeps a copy of the incoming paths as the route that does not
    /// consume token 0x2a, while aXPath tries to consume it. Both sets are returned together.
    /// </summary>
    protected void ParseQualifiedStar(WayPointList aXPath) {
        if (aXPath.Count == 0) return;

        var result = WayPointListCache.Get();
        try {
            result.CopyFrom(aXPath);

            // The skip route is tagged alternative 0 only when the lookahead check for 0x2e passes
            // on it. Either way, result is merged back below.
            if (CheckLAToken(result, new[] { 0x2e })) {
                AddWayNode(result, 0);
            }

            // Alternative 1 works on aXPath directly and consumes 0x2a through Expect.
            if (CheckLAToken(aXPath, new[] { 0x2a })) {
                AddWayNode(aXPath, 1);
                Expect(aXPath, 0x2a);
            }

            // Adding the skip copy keeps both outcomes. For example, one incoming path can yield
            // two: one past 0x2a and one still before it.
            aXPath.AddFrom(result);
        } finally {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// Same shape as ParseQualifiedStar, except that the skip route is tagged only under lookahead
    /// 0x0d.
    /// </summary>
    protected void ParseOptionalPrefixStarOne(WayPointList aXPath) {
        if (aXPath.Count == 0) return;

        var result = WayPointListCache.Get();
        try {
            result.CopyFrom(aXPath);

            if (CheckLAToken(result, new[] { 0x0d })) {
                AddWayNode(result, 0);
            }

            if (CheckLAToken(aXPath, new[] { 0x2a })) {
                AddWayNode(aXPath, 1);
                Expect(aXPath, 0x2a);
            }

            aXPath.AddFrom(result);
        } finally {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// The skip route is tagged alternative 0 unconditionally, so it is offered whatever the
    /// lookahead is. Alternative 1 consumes 0x2f and then a ParseSimpleItem.
    /// </summary>
    protected void ParseDivisionTail(WayPointList aXPath) {
        if (aXPath.Count == 0) return;

        var result = WayPointListCache.Get();
        try {
            result.CopyFrom(aXPath);

            AddWayNode(result, 0);

            if (CheckLAToken(aXPath, new[] { 0x2f })) {
                AddWayNode(aXPath, 1);
                Expect(aXPath, 0x2f);
                ParseSimpleItem(aXPath);
            }
            // The merged list holds both the paths that ended here without 0x2f and those that
            // went on through the item.
            aXPath.AddFrom(result);
        } finally {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// Same shape as ParseQualifiedStar, except that the skip route is tagged only under lookahead
    /// 0x0e.
    /// </summary>
    protected void ParseOptionalPrefixStarTwo(WayPointList aXPath) {
        if (aXPath.Count == 0) return;

        var result = WayPointListCache.Get();
        try {
            result.CopyFrom(aXPath);

            if (CheckLAToken(result, new[] { 0x0e })) {
                AddWayNode(result, 0);
            }

            if (CheckLAToken(aXPath, new[] { 0x2a })) {
                AddWayNode(aXPath, 1);
                Expect(aXPath, 0x2a);
            }

            aXPath.AddFrom(result);
        } finally {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// Same shape as ParseQualifiedStar, except that the skip route is tagged only under lookahead
    /// 0x0f.
    /// </summary>
    protected void ParseOptionalPrefixStarThree(WayPointList aXPath) {
        if (aXPath.Count == 0) return;

        var result = WayPointListCache.Get();
        try {
            result.CopyFrom(aXPath);

            if (CheckLAToken(result, new[] { 0x0f })) {
                AddWayNode(result, 0);
            }

            if (CheckLAToken(aXPath, new[] { 0x2a })) {
                AddWayNode(aXPath, 1);
                Expect(aXPath, 0x2a);
            }

            aXPath.AddFrom(result);
        } finally {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// Two branches whose lookahead sets overlap: token 28 is in both. A lookahead of 28 can
    /// therefore pass into ParseLeadingItem as alternative 0 and into ParseItemWithSuffix as
    /// alternative 1, and both outputs are kept.
    /// </summary>
    protected void ParseBracketedList(WayPointList aXPath) {
        if (aXPath.Count == 0) return;

        var result = WayPointListCache.Get();
        try {
            result.MoveFrom(aXPath);

            var yResult = WayPointListCache.Get();
            try {
                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 28, 32 })) {
                    AddWayNode(aXPath, 0);
                    ParseLeadingItem(aXPath);
                    yResult.AddFrom(aXPath);
                }

                // This refill from result is what lets the second branch see the original paths
                // even after the first branch has consumed tokens.
                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 89, 5, 93, 98, 96, 113, 128, 114, 84, 127, 122, 43, 99, 102, 117, 111, 86, 125, 82, 79, 8, 112, 121, 51, 129, 1, 101, 11, 56, 57, 44, 94, 95, 116, 120, 123, 109, 9, 107, 10, 118, 52, 106, 85, 90, 103, 130, 124, 91, 58, 97, 4, 78, 46, 7, 2, 59, 100, 80, 3, 28, 12, 115, 131, 104, 83, 88, 119, 126, 81, 76, 108, 6, 105, 92, 110, 87 })) {
                    AddWayNode(aXPath, 1);
                    ParseItemWithSuffix(aXPath);
                    yResult.AddFrom(aXPath);
                }
                aXPath.MoveFrom(yResult);
            } finally {
                WayPointListCache.Put(yResult);
            }
        } finally {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// Nine single-token alternatives. 0x24 is alternative 0, and 0x84 through 0x8b are
    /// alternatives 1 through 8 in order. Each matching branch only consumes its own token with
    /// Expect.
    /// </summary>
    protected void ParseKeywordAlternatives(WayPointList aXPath) {
        if (aXPath.Count == 0) return;

        var result = WayPointListCache.Get();
        try {
            result.MoveFrom(aXPath);

            var yResult = WayPointListCache.Get();
            try {
                // Each branch below repeats the same three steps: refill from result, check one
                // token, then tag and consume it.
                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 0x24 })) {
                    AddWayNode(aXPath, 0);
                    Expect(aXPath, 0x24);
                    yResult.AddFrom(aXPath);
                }

                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 0x84 })) {
                    AddWayNode(aXPath, 1);
                    Expect(aXPath, 0x84);
                    yResult.AddFrom(aXPath);
                }

                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 0x85 })) {
                    AddWayNode(aXPath, 2);
                    Expect(aXPath, 0x85);
                    yResult.AddFrom(aXPath);
                }

                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 0x86 })) {
                    AddWayNode(aXPath, 3);
                    Expect(aXPath, 0x86);
                    yResult.AddFrom(aXPath);
                }

                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 0x87 })) {
                    AddWayNode(aXPath, 4);
                    Expect(aXPath, 0x87);
                    yResult.AddFrom(aXPath);
                }

                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 0x88 })) {
                    AddWayNode(aXPath, 5);
                    Expect(aXPath, 0x88);
                    yResult.AddFrom(aXPath);
                }

                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 0x89 })) {
                    AddWayNode(aXPath, 6);
                    Expect(aXPath, 0x89);
                    yResult.AddFrom(aXPath);
                }

                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 0x8a })) {
                    AddWayNode(aXPath, 7);
                    Expect(aXPath, 0x8a);
                    yResult.AddFrom(aXPath);
                }

                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 0x8b })) {
                    AddWayNode(aXPath, 8);
                    Expect(aXPath, 0x8b);
                    yResult.AddFrom(aXPath);
                }
                // For a lookahead of 0x86, only the branch tagged 3 adds to yResult, so the
                // returned paths carry that single choice.
                aXPath.MoveFrom(yResult);
            } finally {
                WayPointListCache.Put(yResult);
            }
        } finally {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// Three single-token alternatives: 0x1b is tagged 0, 0x31 is tagged 1 and 0x32 is tagged 2.
    /// </summary>
    protected void ParseJoinKeyword(WayPointList aXPath) {
        if (aXPath.Count == 0) return;

        var result = WayPointListCache.Get();
        try {
            result.MoveFrom(aXPath);

            var yResult = WayPointListCache.Get();
            try {
                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 0x1b })) {
                    AddWayNode(aXPath, 0);
                    Expect(aXPath, 0x1b);
                    yResult.AddFrom(aXPath);
                }

                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 0x31 })) {
                    AddWayNode(aXPath, 1);
                    Expect(aXPath, 0x31);
                    yResult.AddFrom(aXPath);
                }

                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 0x32 })) {
                    AddWayNode(aXPath, 2);
                    Expect(aXPath, 0x32);
                    yResult.AddFrom(aXPath);
                }
                aXPath.MoveFrom(yResult);
            } finally {
                WayPointListCache.Put(yResult);
            }
        } finally {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// A repetition rule. result gathers the paths after zero, one or more items. It starts with
    /// the incoming paths tagged 0, which covers the zero-item case.
    /// </summary>
    protected void ParseOrderByItems(WayPointList aXPath) {
        if (aXPath.Count == 0) return;

        var result = WayPointListCache.Get();
        try {
            result.CopyFrom(aXPath);

            AddWayNode(result, 0);

            // Each pass tries one more item on aXPath, and ListAddWithWayNode adds the extended
            // paths to result.
            do {
                // The set 52, 51, 53 equals 0x34, 0x33 and 0x35, exactly the tokens
                // ParseSortDirection accepts. So each item is a sort keyword followed by
                // ParseFactor.
                if (CheckLAToken(aXPath, new[] { 52, 51, 53 })) {
                    AddWayNode(aXPath, 1);
                    ParseSortDirection(aXPath);
                    ParseFactor(aXPath);
                    ListAddWithWayNode(result, aXPath, 0);
                }
            } while (aXPath.Count != 0);
            // result is what gets returned, not aXPath, because it holds the paths after every
            // item count that was reached.
            aXPath.MoveFrom(result);
        } finally {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// Alternatives 0, 1 and 2 consume 0x33, 0x34 and 0x35 respectively.
    /// </summary>
    protected void ParseSortDirection(WayPointList aXPath) {
        if (aXPath.Count == 0) return;

        var result = WayPointListCache.Get();
        try {
            result.MoveFrom(aXPath);

            var yResult = WayPointListCache.Get();
            try {
                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 0x33 })) {
                    AddWayNode(aXPath, 0);
                    Expect(aXPath, 0x33);
                    yResult.AddFrom(aXPath);
                }

                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 0x34 })) {
                    AddWayNode(aXPath, 1);
                    Expect(aXPath, 0x34);
                    yResult.AddFrom(aXPath);
                }

                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 0x35 })) {
                    AddWayNode(aXPath, 2);
                    Expect(aXPath, 0x35);
                    yResult.AddFrom(aXPath);
                }
                aXPath.MoveFrom(yResult);
            } finally {
                WayPointListCache.Put(yResult);
            }
        } finally {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// Same repetition shape as ParseOrderByItems. The lookahead 54, 55, 35 equals 0x36, 0x37 and
    /// 0x23, the three tokens ParseGroupingKeyword accepts, and ParseAtom follows each keyword.
    /// </summary>
    protected void ParseGroupingItems(WayPointList aXPath) {
        if (aXPath.Count == 0) return;

        var result = WayPointListCache.Get();
        try {
            result.CopyFrom(aXPath);

            AddWayNode(result, 0);

            do {
                if (CheckLAToken(aXPath, new[] { 54, 55, 35 })) {
                    AddWayNode(aXPath, 1);
                    ParseGroupingKeyword(aXPath);
                    ParseAtom(aXPath);
                    ListAddWithWayNode(result, aXPath, 0);
                }
            } while (aXPath.Count != 0);
            aXPath.MoveFrom(result);
        } finally {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// 0x23 is tagged 0, 0x36 is tagged 1 and 0x37 is tagged 2.
    /// </summary>
    protected void ParseGroupingKeyword(WayPointList aXPath) {
        if (aXPath.Count == 0) return;

        var result = WayPointListCache.Get();
        try {
            result.MoveFrom(aXPath);

            var yResult = WayPointListCache.Get();
            try {
                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 0x23 })) {
                    AddWayNode(aXPath, 0);
                    Expect(aXPath, 0x23);
                    yResult.AddFrom(aXPath);
                }

                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 0x36 })) {
                    AddWayNode(aXPath, 1);
                    Expect(aXPath, 0x36);
                    yResult.AddFrom(aXPath);
                }

                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 0x37 })) {
                    AddWayNode(aXPath, 2);
                    Expect(aXPath, 0x37);
                    yResult.AddFrom(aXPath);
                }
                aXPath.MoveFrom(yResult);
            } finally {
                WayPointListCache.Put(yResult);
            }
        } finally {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// Branch 0 fires for lookahead 56, 52 or 51, which are 0x38, 0x34 and 0x33, the tokens
    /// ParseIntervalKeyword accepts, and an atom follows. Branch 1 hands the large set, which
    /// contains none of those three, to ParseUnaryPrefix.
    /// </summary>
    protected void ParseRangeSpecifier(WayPointList aXPath) {
        if (aXPath.Count == 0) return;

        var result = WayPointListCache.Get();
        try {
            result.MoveFrom(aXPath);

            var yResult = WayPointListCache.Get();
            try {
                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 56, 52, 51 })) {
                    AddWayNode(aXPath, 0);
                    ParseIntervalKeyword(aXPath);
                    ParseAtom(aXPath);
                    yResult.AddFrom(aXPath);
                }

                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 89, 6, 111, 98, 96, 113, 128, 114, 84, 127, 122, 43, 124, 102, 117, 86, 125, 82, 79, 8, 112, 121, 93, 129, 1, 101, 120, 99, 57, 44, 94, 95, 116, 5, 123, 109, 9, 107, 10, 118, 4, 106, 85, 90, 103, 130, 91, 58, 97, 78, 46, 7, 2, 59, 100, 80, 3, 28, 12, 115, 131, 104, 83, 88, 119, 126, 81, 76, 108, 11, 105, 92, 110, 87 })) {
                    AddWayNode(aXPath, 1);
                    ParseUnaryPrefix(aXPath);
                    yResult.AddFrom(aXPath);
                }
                aXPath.MoveFrom(yResult);
            } finally {
                WayPointListCache.Put(yResult);
            }
        } finally {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// The tags are per rule. Here 0x34 is 0, 0x33 is 1 and 0x38 is 2, whereas ParseSortDirection
    /// tags 0x33 as 0. So a tag means something only together with the rule that wrote it.
    /// </summary>
    protected void ParseIntervalKeyword(WayPointList aXPath) {
        if (aXPath.Count == 0) return;

        var result = WayPointListCache.Get();
        try {
            result.MoveFrom(aXPath);

            var yResult = WayPointListCache.Get();
            try {
                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 0x34 })) {
                    AddWayNode(aXPath, 0);
                    Expect(aXPath, 0x34);
                    yResult.AddFrom(aXPath);
                }

                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 0x33 })) {
                    AddWayNode(aXPath, 1);
                    Expect(aXPath, 0x33);
                    yResult.AddFrom(aXPath);
                }

                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 0x38 })) {
                    AddWayNode(aXPath, 2);
                    Expect(aXPath, 0x38);
                    yResult.AddFrom(aXPath);
                }
                aXPath.MoveFrom(yResult);
            } finally {
                WayPointListCache.Put(yResult);
            }
        } finally {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// Nine alternatives, tagged 0 through 8. Several share lookahead, so one incoming path can
    /// produce output from more than one branch, and all of it is merged.
    /// </summary>
    protected void ParsePrimaryExpression(WayPointList aXPath) {
        if (aXPath.Count == 0) return;

        var result = WayPointListCache.Get();
        try {
            result.MoveFrom(aXPath);

            var yResult = WayPointListCache.Get();
            try {
                aXPath.CopyFrom(result);
                // Alternatives 0 and 4 both open on 0x1c and close with 0x1d. A path starting with
                // 0x1c is tried with ParseSimpleItem here and with ParseLeadingItem in alternative
                // 4.
                if (CheckLAToken(aXPath, new[] { 0x1c })) {
                    AddWayNode(aXPath, 0);
                    Expect(aXPath, 0x1c);
                    ParseSimpleItem(aXPath);
                    Expect(aXPath, 0x1d);
                    yResult.AddFrom(aXPath);
                }

                aXPath.CopyFrom(result);
                // The ten tokens in this set lead into ParseCastExpression.
                if (CheckLAToken(aXPath, new[] { 1, 131, 46, 6, 130, 129, 7, 3, 2, 128 })) {
                    AddWayNode(aXPath, 1);
                    ParseCastExpression(aXPath);
                    yResult.AddFrom(aXPath);
                }

                aXPath.CopyFrom(result);
                // Alternatives 2 and 3 test identical lookahead sets, so any path passing here
                // also enters ParseSubqueryExpression.
                if (CheckLAToken(aXPath, new[] { 89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87 })) {
                    AddWayNode(aXPath, 2);
                    ParseIndexedAccess(aXPath);
                    yResult.AddFrom(aXPath);
                }

                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87 })) {
                    AddWayNode(aXPath, 3);
                    ParseSubqueryExpression(aXPath);
                    yResult.AddFrom(aXPath);
                }

                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 0x1c })) {
                    AddWayNode(aXPath, 4);
                    Expect(aXPath, 0x1c);
                    ParseLeadingItem(aXPath);
                    Expect(aXPath, 0x1d);
                    yResult.AddFrom(aXPath);
                }

                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 0x3b })) {
                    AddWayNode(aXPath, 5);
                    ParseCaseExpression(aXPath);
                    yResult.AddFrom(aXPath);
                }

                // Lookahead 0x4c selects ParseClauseList as alternative 6.
                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 0x4c })) {
                    AddWayNode(aXPath, 6);
                    ParseClauseList(aXPath);
                    yResult.AddFrom(aXPath);
                }

                aXPath.CopyFrom(result);
                // Alternative 7 takes 0x39, then an optional 0x01 through ParseOptionalTerminator.
                if (CheckLAToken(aXPath, new[] { 0x39 })) {
                    AddWayNode(aXPath, 7);
                    Expect(aXPath, 0x39);
                    ParseOptionalTerminator(aXPath);
                    yResult.AddFrom(aXPath);
                }

                aXPath.CopyFrom(result);
                // Alternative 8 takes 0x3a, then ParseTrailingClause.
                if (CheckLAToken(aXPath, new[] { 0x3a })) {
                    AddWayNode(aXPath, 8);
                    Expect(aXPath, 0x3a);
                    ParseTrailingClause(aXPath);
                    yResult.AddFrom(aXPath);
                }
                // Returns the merged output of all matching branches. If none matched, the list
                // comes back empty.
                aXPath.MoveFrom(yResult);
            } finally {
                WayPointListCache.Put(yResult);
            }
        } finally {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// Same skip-or-take shape as ParseDivisionTail. The skip route is always tagged 0, and
    /// alternative 1 consumes 0x01.
    /// </summary>
    protected void ParseOptionalTerminator(WayPointList aXPath) {
        if (aXPath.Count == 0) return;

        var result = WayPointListCache.Get();
        try {
            result.CopyFrom(aXPath);

            AddWayNode(result, 0);
            if (CheckLAToken(aXPath, new[] { 0x01 })) {
                AddWayNode(aXPath, 1);
                Expect(aXPath, 0x01);
            }

            aXPath.AddFrom(result);
        } finally {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// Two branches with no skip route, unlike ParseOptionalTerminator. A path whose lookahead is
    /// in neither set produces nothing here.
    /// </summary>
    protected void ParseTrailingClause(WayPointList aXPath) {
        if (aXPath.Count == 0) return;

        var result = WayPointListCache.Get();
        try {
            result.MoveFrom(aXPath);

            var yResult = WayPointListCache.Get();
            try {
                aXPath.CopyFrom(result);
                // This set does not contain 1, so a lookahead of 0x01 reaches only alternative 1
                // below.
                if (CheckLAToken(aXPath, new[] { 89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87 })) {
                    AddWayNode(aXPath, 0);
                    // Alternative 0 parses the large lookahead set through ParseTerminalToken.
                    ParseTerminalToken(aXPath);
                    yResult.AddFrom(aXPath);
                }

                aXPath.CopyFrom(result);
                if (CheckLAToken(aXPath, new[] { 0x01 })) {
                    AddWayNode(aXPath, 1);
                    Expect(aXPath, 0x01);
                    yResult.AddFrom(aXPath);
                }
                // Returns the union of the two branches, which is empty when neither lookahead
                // matched.
                aXPath.MoveFrom(yResult);
            } finally {
                WayPointListCache.Put(yResult);
            }
        } finally {
            WayPointListCache.Put(result);
        }
    }
}
