/*
 * Alternative, optional and repeated grammar rules for a parser that moves a whole set of parse
 * positions (a WayPointList) forward at once instead of a single cursor. Each method receives the
 * positions reached so far and returns at once when that set is empty. Otherwise it leaves in the
 * same list the positions reached after its rule. Alternatives restore the list from a saved copy
 * before each branch and pool every branch whose lookahead test passes, so ambiguous input keeps
 * several paths alive. Optional rules put the untouched copy back beside the parsed path, and
 * repetitions collect the positions after each pass, with every scratch list taken from
 * WayPointListCache and returned in a finally block.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class WayPointParser4 : CyviNix.SyveVio.BaseParser {
    /// <summary>
    /// Matches zero or more items of the form 290, HavingClause, 262, ExpressionList. exits
    /// collects every position where the repetition may stop: the entry positions plus those after
    /// each finished item. After two items it holds the entry set, the set after one item and the
    /// set after two.
    /// </summary>
    protected void ParseRepeatedPrefixedItems(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        // exits is a scratch list from the cache and must go back through Put exactly once, after
        // its contents have been moved out.
        WayPointList exits = WayPointListCache.Get();
        try {
            exits.CopyFrom(wayPoints);
            // Branch 0, the exit path, is recorded on the entry copy only when the lookahead is 97
            // or 98.
            if (CheckLAToken(exits, new int[] { 97, 98 })) {
                AddWayNode(exits, 0);
            }
            // The body always runs at least once, which is fine because an empty list has already
            // returned. The loop stops only when wayPoints has emptied, so the calls in the body
            // must drop the positions that cannot continue.
            do {
                if (CheckLAToken(wayPoints, new int[] { 290 })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 290);
                    ParseHavingClause(wayPoints);
                    Expect(wayPoints, 262);
                    ParseExpressionList(wayPoints);
                    // End positions of a finished item become further exit points tagged 0, while
                    // the loop carries on from wayPoints.
                    ListAddWithWayNode(exits, wayPoints, 0);
                }
            } while (wayPoints.Count != 0);
            // The caller receives the pooled exits, not whatever is left in wayPoints after the
            // loop.
            wayPoints.MoveFrom(exits);
        } finally {
            // Returning the list in finally keeps the cache balanced even when one of the parse
            // calls throws.
            WayPointListCache.Put(exits);
        }
    }
    /// <summary>
    /// Optional 97 followed by an expression list. skipped keeps the positions from before the
    /// item, so the result holds both the skipped and the parsed paths rather than one or the
    /// other.
    /// </summary>
    protected void ParseOptionalBeforeAfterTerm(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try {
            // The copy must be taken before the parse calls, because they move wayPoints past the
            // item.
            skipped.CopyFrom(wayPoints);
            // The skip path gets branch 0 only when the lookahead is 98. Otherwise it is still
            // merged back below, just without that node.
            if (CheckLAToken(skipped, new int[] { 98 })) {
                AddWayNode(skipped, 0);
            }
            // The item is entered only on lookahead 97, and the skip copy is merged back
            // afterwards either way.
            if (CheckLAToken(wayPoints, new int[] { 97 })) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 97);
                ParseExpressionList(wayPoints);
            }
            wayPoints.AddFrom(skipped);
        } finally {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Same shape as ParseOptionalBeforeAfterTerm, with 114 as the item's first token and 303 as
    /// the lookahead that tags the skip path.
    /// </summary>
    protected void ParseOptionalBeforeOrWithTerm(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try {
            skipped.CopyFrom(wayPoints);
            if (CheckLAToken(skipped, new int[] { 303 })) {
                AddWayNode(skipped, 0);
            }
            if (CheckLAToken(wayPoints, new int[] { 114 })) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 114);
                ParseExpressionList(wayPoints);
            }
            wayPoints.AddFrom(skipped);
        } finally {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Two alternatives, ExistsClause and AllAnyClause, each tried from the same start positions.
    /// Every branch whose test passes contributes its end positions. When no branch passes, merged
    /// stays empty and nothing is handed back.
    /// </summary>
    protected void ParseAlternativeSetOne(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            // MoveFrom takes the positions out of wayPoints into start, which then serves as the
            // fixed origin for each branch.
            start.MoveFrom(wayPoints);
            // merged is taken inside start's try, so both lists are returned to the cache even if
            // a branch throws.
            WayPointList merged = WayPointListCache.Get();
            try {
                // Each branch begins by restoring wayPoints from start, because the previous
                // branch's parse calls have advanced it.
                wayPoints.CopyFrom(start);
                // This set is the five tokens tested in ParseFiveWayAlternatives plus 235, the
                // same six tokens ParseAlternativeSetTwo splits between its two branches.
                if (CheckLAToken(wayPoints, new int[] { 79, 298, 161, 165, 235, 128 })) {
                    AddWayNode(wayPoints, 0);
                    ParseExistsClause(wayPoints);
                    // This branch's end positions must be pooled before the next CopyFrom
                    // overwrites wayPoints.
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 266, 265 })) {
                    AddWayNode(wayPoints, 1);
                    ParseAllAnyClause(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                // wayPoints ends up holding the pooled results of all branches that ran.
                wayPoints.MoveFrom(merged);
            } finally {
                WayPointListCache.Put(merged);
            }
        } finally {
            WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// CastTarget is entered on 79, 298, 161, 165 or 128, and the single token 235 is the other
    /// branch. The two sets are disjoint.
    /// </summary>
    protected void ParseAlternativeSetTwo(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(wayPoints);
            WayPointList merged = WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 79, 298, 161, 165, 128 })) {
                    AddWayNode(wayPoints, 0);
                    ParseCastTarget(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 235 })) {
                    AddWayNode(wayPoints, 1);
                    // Branch 1 only consumes token 235 and parses nothing further.
                    Expect(wayPoints, 235);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(merged);
            } finally {
                WayPointListCache.Put(merged);
            }
        } finally {
            WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// A choice between the single tokens 265 and 266, tagged 0 and 1. Since the sets are disjoint,
    /// a position with lookahead 265 can reach only the first branch.
    /// </summary>
    protected void ParseEitherOfTwoTokens(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(wayPoints);
            WayPointList merged = WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 265 })) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 265);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 266 })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 266);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(merged);
            } finally {
                WayPointListCache.Put(merged);
            }
        } finally {
            WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Single-token choice among 298, 165, 79, 128 and 161, tagged 0 to 4 in that order. The tag
    /// follows the branch's position in the code, not the token value, so reordering branches
    /// changes the tags.
    /// </summary>
    protected void ParseFiveWayAlternatives(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(wayPoints);
            WayPointList merged = WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 298 })) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 298);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 165 })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 165);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 79 })) {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 79);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 128 })) {
                    AddWayNode(wayPoints, 3);
                    Expect(wayPoints, 128);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 161 })) {
                    AddWayNode(wayPoints, 4);
                    Expect(wayPoints, 161);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(merged);
            } finally {
                WayPointListCache.Put(merged);
            }
        } finally {
            WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Zero or more items of IdentifierReference followed by token 9, with the same exit
    /// bookkeeping as ParseRepeatedPrefixedItems.
    /// </summary>
    protected void ParseRepeatedExpression(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList exits = WayPointListCache.Get();
        try {
            exits.CopyFrom(wayPoints);
            // Here the exit path is tagged only when the lookahead is one of the twelve tokens
            // that can also start an item, the same list tested at the top of the loop.
            if (CheckLAToken(exits, new int[] { 25, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3 })) {
                AddWayNode(exits, 0);
            }
            do {
                if (CheckLAToken(wayPoints, new int[] { 25, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3 })) {
                    AddWayNode(wayPoints, 1);
                    ParseIdentifierReference(wayPoints);
                    Expect(wayPoints, 9);
                    // Each finished reference-plus-9 adds its end positions as another exit tagged
                    // 0.
                    ListAddWithWayNode(exits, wayPoints, 0);
                }
            } while (wayPoints.Count != 0);
            wayPoints.MoveFrom(exits);
        } finally {
            WayPointListCache.Put(exits);
        }
    }
    /// <summary>
    /// Two branches with disjoint lookahead sets. The twelve tokens also used by
    /// ParseRepeatedExpression lead to FunctionCall2, and the 26 tokens of the second set lead to
    /// ParseAlternativeChainTwo.
    /// </summary>
    protected void ParseAlternativeChainOne(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(wayPoints);
            WayPointList merged = WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 25, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3 })) {
                    AddWayNode(wayPoints, 0);
                    ParseFunctionCall2(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                // These 26 tokens are exactly the union of the three sets ParseAlternativeChainTwo
                // tests. A token added there must also be added here, or its branch is never
                // reached through this method.
                if (CheckLAToken(wayPoints, new int[] { 228, 42, 28, 167, 170, 29, 44, 81, 78, 30, 263, 136, 31, 206, 264, 208, 169, 288, 137, 178, 241, 140, 92, 112, 47, 82 })) {
                    AddWayNode(wayPoints, 1);
                    ParseAlternativeChainTwo(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(merged);
            } finally {
                WayPointListCache.Put(merged);
            }
        } finally {
            WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Three-way choice: FrameBound on 24 tokens, IntervalUnit on 228 and TrimSpec on 208, with the
    /// sets disjoint.
    /// </summary>
    protected void ParseAlternativeChainTwo(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(wayPoints);
            WayPointList merged = WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(start);
                // These 24 tokens equal the union of the seven sets tested in
                // ParseSevenWayAlternatives.
                if (CheckLAToken(wayPoints, new int[] { 42, 28, 167, 170, 29, 44, 81, 78, 30, 263, 136, 31, 206, 264, 169, 288, 137, 178, 241, 140, 92, 112, 47, 82 })) {
                    AddWayNode(wayPoints, 0);
                    ParseFrameBound(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 228 })) {
                    AddWayNode(wayPoints, 1);
                    ParseIntervalUnit(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 208 })) {
                    AddWayNode(wayPoints, 2);
                    ParseTrimSpec(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(merged);
            } finally {
                WayPointListCache.Put(merged);
            }
        } finally {
            WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Seven branches keyed by disjoint lookahead sets and tagged 0 to 6, so each lookahead token
    /// opens at most one branch.
    /// </summary>
    protected void ParseSevenWayAlternatives(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(wayPoints);
            WayPointList merged = WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 44, 288, 42, 47 })) {
                    AddWayNode(wayPoints, 0);
                    // Branch 0 chains three rules in order. The two trailing ones always keep
                    // their skip path, so the branch can also end right after the collate clause.
                    ParseCollateClause(wayPoints);
                    ParseCommaTailOptional(wayPoints);
                    ParseOptionalTailOne(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 170, 169, 167 })) {
                    AddWayNode(wayPoints, 1);
                    ParseTypeSuffix(wayPoints);
                    ParseOptionalTailTwo(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 29, 30 })) {
                    AddWayNode(wayPoints, 2);
                    ParseBatch(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 136, 28, 112, 206, 178, 137, 241, 81, 82, 92 })) {
                    AddWayNode(wayPoints, 3);
                    ParseStatementTail(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 31 })) {
                    AddWayNode(wayPoints, 4);
                    // Token 31 is consumed through ExpectTerminator instead of Expect.
                    ExpectTerminator(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 78, 264, 263 })) {
                    AddWayNode(wayPoints, 5);
                    ParseCommand(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 140 })) {
                    AddWayNode(wayPoints, 6);
                    ParseTableReference(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(merged);
            } finally {
                WayPointListCache.Put(merged);
            }
        } finally {
            WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Optional sequence 44, 239, AliasedArgument. The skip path is tagged 0 without any lookahead
    /// test, so it always survives beside the parsed path.
    /// </summary>
    protected void ParseCommaTailOptional(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try {
            skipped.CopyFrom(wayPoints);
            AddWayNode(skipped, 0);
            // Only 44 is tested before entering; the 239 that must follow is checked afterwards by
            // Expect.
            if (CheckLAToken(wayPoints, new int[] { 44 })) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 44);
                Expect(wayPoints, 239);
                ParseAliasedArgument(wayPoints);
            }
            wayPoints.AddFrom(skipped);
        } finally {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Optional NamedArgument entered on lookahead 50. The skip copy is always kept and tagged 0.
    /// </summary>
    protected void ParseOptionalTailOne(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try {
            skipped.CopyFrom(wayPoints);
            AddWayNode(skipped, 0);
            if (CheckLAToken(wayPoints, new int[] { 50 })) {
                AddWayNode(wayPoints, 1);
                ParseNamedArgument(wayPoints);
            }
            wayPoints.AddFrom(skipped);
        } finally {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Same steps as ParseOptionalTailOne.
    /// </summary>
    protected void ParseOptionalTailTwo(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try {
            skipped.CopyFrom(wayPoints);
            AddWayNode(skipped, 0);
            if (CheckLAToken(wayPoints, new int[] { 50 })) {
                AddWayNode(wayPoints, 1);
                ParseNamedArgument(wayPoints);
            }
            wayPoints.AddFrom(skipped);
        } finally {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Optional TypeDeclaration entered on lookahead 232, with the skip path always kept and tagged
    /// 0.
    /// </summary>
    protected void ParseOptionalTailThree(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try {
            skipped.CopyFrom(wayPoints);
            AddWayNode(skipped, 0);
            if (CheckLAToken(wayPoints, new int[] { 232 })) {
                AddWayNode(wayPoints, 1);
                ParseTypeDeclaration(wayPoints);
            }
            wayPoints.AddFrom(skipped);
        } finally {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Six branches whose sets overlap: 44 opens branches 0, 2 and 5, 42 opens 1, 3 and 5, 288
    /// opens 4, and 47 opens only 5. All passing branches run from the same start, so for lookahead
    /// 44 the result pools three paths.
    /// </summary>
    protected void ParseSixWayAlternatives(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(wayPoints);
            WayPointList merged = WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 44 })) {
                    AddWayNode(wayPoints, 0);
                    // Branch 0 is 44 followed by an optional group of 302, KeywordClause and 303.
                    Expect(wayPoints, 44);
                    ParseOptionalBracketedTail(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 42 })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 42);
                    ParseOptionalBracketedTailAlt(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                // Branch 2 shares branch 0's first token but requires 289 and a complete 302 ...
                // 303 group after it.
                if (CheckLAToken(wayPoints, new int[] { 44 })) {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 44);
                    Expect(wayPoints, 289);
                    Expect(wayPoints, 302);
                    ParseKeywordClause(wayPoints);
                    Expect(wayPoints, 303);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 42 })) {
                    AddWayNode(wayPoints, 3);
                    Expect(wayPoints, 42);
                    Expect(wayPoints, 289);
                    Expect(wayPoints, 302);
                    ParseKeywordClause(wayPoints);
                    Expect(wayPoints, 303);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                // Branch 4 goes straight from 288 to the required 302 ... 303 group, with no 289
                // in between.
                if (CheckLAToken(wayPoints, new int[] { 288 })) {
                    AddWayNode(wayPoints, 4);
                    Expect(wayPoints, 288);
                    Expect(wayPoints, 302);
                    ParseKeywordClause(wayPoints);
                    Expect(wayPoints, 303);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                // Branch 5 covers 44, 42 and 47 through ClauseList, so it runs alongside branches
                // 0 to 3 whenever their token is seen.
                if (CheckLAToken(wayPoints, new int[] { 44, 42, 47 })) {
                    AddWayNode(wayPoints, 5);
                    ParseClauseList(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(merged);
            } finally {
                WayPointListCache.Put(merged);
            }
        } finally {
            WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Optional group of 302, KeywordClause and 303, with the skip path always kept and tagged 0.
    /// Once entered, the group must be complete, because 303 is checked with Expect.
    /// </summary>
    protected void ParseOptionalBracketedTail(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try {
            skipped.CopyFrom(wayPoints);
            AddWayNode(skipped, 0);
            if (CheckLAToken(wayPoints, new int[] { 302 })) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 302);
                ParseKeywordClause(wayPoints);
                Expect(wayPoints, 303);
            }
            wayPoints.AddFrom(skipped);
        } finally {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Same steps as ParseOptionalBracketedTail.
    /// </summary>
    protected void ParseOptionalBracketedTailAlt(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try {
            skipped.CopyFrom(wayPoints);
            AddWayNode(skipped, 0);
            if (CheckLAToken(wayPoints, new int[] { 302 })) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 302);
                ParseKeywordClause(wayPoints);
                Expect(wayPoints, 303);
            }
            wayPoints.AddFrom(skipped);
        } finally {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Overlapping choice: lookahead 167 opens branches 0, 1, 3, 4 and 6, 169 opens 2, 5 and 6, and
    /// 170 opens only branch 6. Branches that share a first token differ only after it, in the
    /// second token (44 or 42) and in whether 289 and a 302 ... 303 group follow.
    /// </summary>
    protected void ParseSevenWayKeywordAlternatives(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(wayPoints);
            WayPointList merged = WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 167 })) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 167);
                    // After 167, branch 0 needs 44 and branch 1 needs 42, each with an optional
                    // bracketed group.
                    Expect(wayPoints, 44);
                    ParseOptionalBracketedTailThree(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 167 })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 167);
                    Expect(wayPoints, 42);
                    ParseOptionalBracketedTailFour(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 169 })) {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 169);
                    ParseOptionalBracketedTailFive(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 167 })) {
                    AddWayNode(wayPoints, 3);
                    Expect(wayPoints, 167);
                    Expect(wayPoints, 44);
                    Expect(wayPoints, 289);
                    Expect(wayPoints, 302);
                    ParseKeywordClause(wayPoints);
                    Expect(wayPoints, 303);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 167 })) {
                    AddWayNode(wayPoints, 4);
                    Expect(wayPoints, 167);
                    Expect(wayPoints, 42);
                    Expect(wayPoints, 289);
                    Expect(wayPoints, 302);
                    ParseKeywordClause(wayPoints);
                    Expect(wayPoints, 303);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 169 })) {
                    AddWayNode(wayPoints, 5);
                    Expect(wayPoints, 169);
                    Expect(wayPoints, 289);
                    Expect(wayPoints, 302);
                    ParseKeywordClause(wayPoints);
                    Expect(wayPoints, 303);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                // Branch 6 passes all three tokens to JoinList, so it runs beside every other
                // branch that matches the same lookahead.
                if (CheckLAToken(wayPoints, new int[] { 170, 169, 167 })) {
                    AddWayNode(wayPoints, 6);
                    ParseJoinList(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(merged);
            } finally {
                WayPointListCache.Put(merged);
            }
        } finally {
            WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Same steps as ParseOptionalBracketedTail.
    /// </summary>
    protected void ParseOptionalBracketedTailThree(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try {
            skipped.CopyFrom(wayPoints);
            AddWayNode(skipped, 0);
            if (CheckLAToken(wayPoints, new int[] { 302 })) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 302);
                ParseKeywordClause(wayPoints);
                Expect(wayPoints, 303);
            }
            wayPoints.AddFrom(skipped);
        } finally {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Same steps as ParseOptionalBracketedTail.
    /// </summary>
    protected void ParseOptionalBracketedTailFour(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try {
            skipped.CopyFrom(wayPoints);
            AddWayNode(skipped, 0);
            if (CheckLAToken(wayPoints, new int[] { 302 })) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 302);
                ParseKeywordClause(wayPoints);
                Expect(wayPoints, 303);
            }
            wayPoints.AddFrom(skipped);
        } finally {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Same steps as ParseOptionalBracketedTail.
    /// </summary>
    protected void ParseOptionalBracketedTailFive(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try {
            skipped.CopyFrom(wayPoints);
            AddWayNode(skipped, 0);
            if (CheckLAToken(wayPoints, new int[] { 302 })) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 302);
                ParseKeywordClause(wayPoints);
                Expect(wayPoints, 303);
            }
            wayPoints.AddFrom(skipped);
        } finally {
            WayPointListCache.Put(skipped);
        }
    }
}
