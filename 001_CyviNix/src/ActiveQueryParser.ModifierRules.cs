/*
 * Recognizes a set of grammar rules by passing a WayPointList of candidate parse positions through
 * each method, instead of committing to a single path. Choice methods save the incoming positions
 * and replay them into each branch whose lookahead check passes. Each such branch records its
 * index with AddWayNode, and the results of all such branches are merged back into the caller's
 * list. Optional methods keep a skip copy beside the taken path and merge the two, and the
 * repetition method accumulates the result of each iteration. Every method returns at once on an
 * empty list, and every scratch list borrowed from WayPointListCache is handed back in a finally
 * block.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class ActiveQueryParser : BaseParser {
    /// <summary>
    /// Chooses among five single-token alternatives. A position survives only through the branch
    /// whose token is next. Branch indices 0 to 4 follow source order, so reordering branches
    /// changes the index recorded for each token, for example 479 is recorded as 0 and 254 as 4.
    /// </summary>
    protected void ParseKeywordChoice2(WayPointList ways) {
        // With no positions there is nothing to extend, and returning here also avoids borrowing
        // scratch lists for no work.
        if (ways.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            // start keeps the incoming positions, because every branch below must begin from the
            // same state rather than from what the previous branch left in ways.
            start.MoveFrom(ways);
            WayPointList merged = WayPointListCache.Get();
            try {
                // Reloading ways before each branch discards whatever the previous branch did to
                // it, whether that branch matched or not.
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 479 })) {
                    AddWayNode(ways, 0);
                    Expect(ways, 479);
                    // merged collects the result of every branch that matched, so more than one
                    // branch can contribute if their lookahead sets overlap.
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 264 })) {
                    AddWayNode(ways, 1);
                    Expect(ways, 264);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 116 })) {
                    AddWayNode(ways, 2);
                    Expect(ways, 116);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 192 })) {
                    AddWayNode(ways, 3);
                    Expect(ways, 192);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 254 })) {
                    AddWayNode(ways, 4);
                    Expect(ways, 254);
                    merged.AddFrom(ways);
                }
                // ways ends up holding only the merged branch results, so when no branch's token
                // is next, merged stays empty and so does ways.
                ways.MoveFrom(merged);
            } finally {
                // The inner finally returns merged before the outer one returns start, so both
                // lists go back to the cache even if Expect or a nested parse throws.
                WayPointListCache.Put(merged);
            }
        } finally {
            WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Parses zero or more repetitions of a basic term, each followed by token 9. The
    /// zero-repetition state is collected in accumulated, and the state after each completed
    /// repetition is added to it.
    /// </summary>
    protected void ParseRepeatedItems2(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList accumulated = WayPointListCache.Get();
        try {
            // This copy of the incoming positions stands for the case of no repetitions. It is
            // kept even when the loop below adds nothing.
            accumulated.CopyFrom(ways);
            // The same 21-token set is used here and in the loop, so node 0 on the zero-repetition
            // path is recorded only when a repetition could start.
            if (CheckLAToken(accumulated, new int[]{535, 534, 533, 410, 4, 531, 93, 527, 250, 494, 530, 493, 526, 244, 528, 532, 529, 5, 42, 525, 3})) {
                AddWayNode(accumulated, 0);
            }
            do {
                // Each pass continues from the positions left by the previous pass, so the second
                // pass starts after the first term and its token 9.
                if (CheckLAToken(ways, new int[]{535, 534, 533, 410, 4, 531, 93, 527, 250, 494, 530, 493, 526, 244, 528, 532, 529, 5, 42, 525, 3})) {
                    AddWayNode(ways, 1);
                    ParseBasicTerm(ways);
                    Expect(ways, 9);
                    // Adds the state after this repetition to accumulated with node 0, so a
                    // sequence of, say, two terms leaves states for zero, one and two repetitions.
                    ListAddWithWayNode(accumulated, ways, 0);
                }
            } while (ways.Count != 0);
            // The result is every repetition count collected along the way, not just the state
            // after the last pass.
            ways.MoveFrom(accumulated);
        } finally {
            WayPointListCache.Put(accumulated);
        }
    }
    /// <summary>
    /// Picks among seven clause forms by lookahead. Several lookahead sets share tokens. Token 237,
    /// for instance, is in the sets of both branch 4 and branch 5, so with 237 next both nested
    /// parsers run from the same start and merged holds the results of both.
    /// </summary>
    protected void ParseClauseAlternatives(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(ways);
            WayPointList merged = WayPointListCache.Get();
            try {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{53, 464, 48, 47})) {
                    AddWayNode(ways, 0);
                    ParseComparison2(ways);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                // This set lists exactly the twelve tokens that ParseTypeAlternatives branches on,
                // so adding a branch there needs a matching token here.
                if (CheckLAToken(ways, new int[]{118, 54, 388, 133, 329, 208, 283, 284, 166, 207, 46, 119})) {
                    AddWayNode(ways, 1);
                    ParseTypeAlternatives(ways);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                // These three tokens are the ones ParseBoundKeywordChoice branches on. A branch
                // missing from this set would never be reached from here.
                if (CheckLAToken(ways, new int[]{422, 114, 423})) {
                    AddWayNode(ways, 2);
                    ParseBoundKeywordChoice(ways);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 211 })) {
                    AddWayNode(ways, 3);
                    ParseColumnReference(ways);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{237, 65, 62, 465, 72})) {
                    AddWayNode(ways, 4);
                    ParseWayNodeChoiceC(ways);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{466, 237, 180})) {
                    AddWayNode(ways, 5);
                    ParseWayNodeChoiceG(ways);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 510 })) {
                    AddWayNode(ways, 6);
                    ParseCaseExpression2(ways);
                    merged.AddFrom(ways);
                }
                ways.MoveFrom(merged);
            } finally {
                WayPointListCache.Put(merged);
            }
        } finally {
            WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Chooses among seven predicate forms. Some branches consume a fixed keyword sequence and
    /// others continue into a value expression or basic term after their leading token.
    /// </summary>
    protected void ParsePredicateAlternatives(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(ways);
            WayPointList merged = WayPointListCache.Get();
            try {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 439, 456 })) {
                    AddWayNode(ways, 0);
                    ParseOrderedPairKeyword(ways);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                // The set includes 98 and 514 as well as 278, because ParseOptionalNullsPair can
                // skip 278 and then ParseNullsPosition2 needs 98 or 514.
                if (CheckLAToken(ways, new int[]{278, 98, 514})) {
                    AddWayNode(ways, 1);
                    ParseOptionalNullsPair(ways);
                    // Runs on every position left by the optional part, both those that consumed
                    // 278 and those that skipped it.
                    ParseNullsPosition2(ways);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 169 })) {
                    AddWayNode(ways, 2);
                    Expect(ways, 169);
                    ParseValueExpression(ways);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 426 })) {
                    AddWayNode(ways, 3);
                    Expect(ways, 426);
                    ParseValueExpression(ways);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 268 })) {
                    AddWayNode(ways, 4);
                    Expect(ways, 268);
                    ParseBasicTerm(ways);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 65 })) {
                    AddWayNode(ways, 5);
                    Expect(ways, 65);
                    // Token 379 must follow 65 directly. Expect is applied in order, so a
                    // different order in the input yields no positions from this branch.
                    Expect(ways, 379);
                    ParseBasicTerm(ways);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 475 })) {
                    AddWayNode(ways, 6);
                    Expect(ways, 475);
                    // The sequence 475, 422, 481 here is the same one that
                    // ParseFrameBoundaryClause and ParseFrameEndClause expect.
                    Expect(ways, 422);
                    Expect(ways, 481);
                    merged.AddFrom(ways);
                }
                ways.MoveFrom(merged);
            } finally {
                WayPointListCache.Put(merged);
            }
        } finally {
            WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Two single-token alternatives. Index 0 is recorded for 456 and index 1 for 439, so the
    /// recorded index does not follow the order in which the caller lists these tokens.
    /// </summary>
    protected void ParseOrderedPairKeyword(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(ways);
            WayPointList merged = WayPointListCache.Get();
            try {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 456 })) {
                    AddWayNode(ways, 0);
                    Expect(ways, 456);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 439 })) {
                    AddWayNode(ways, 1);
                    Expect(ways, 439);
                    merged.AddFrom(ways);
                }
                ways.MoveFrom(merged);
            } finally {
                WayPointListCache.Put(merged);
            }
        } finally {
            WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// An optional token 278. The skip path is tagged with node 0 only when 98 or 514 is next, but
    /// it is merged back into ways whether or not it was tagged.
    /// </summary>
    protected void ParseOptionalNullsPair(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try {
            skipped.CopyFrom(ways);
            if (CheckLAToken(skipped, new int[] { 98, 514 })) {
                AddWayNode(skipped, 0);
            }
            // When 278 is not next, ways is left as it came in and the untagged or tagged skip
            // copy is still added to it below.
            if (CheckLAToken(ways, new int[] { 278 })) {
                AddWayNode(ways, 1);
                Expect(ways, 278);
            }
            // After this merge ways holds both the path that consumed 278 and the path that
            // skipped it, so later steps run on both.
            ways.AddFrom(skipped);
        } finally {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Chooses between 514 (index 0) and 98 (index 1). Positions at which neither token is next are
    /// dropped from ways.
    /// </summary>
    protected void ParseNullsPosition2(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(ways);
            WayPointList merged = WayPointListCache.Get();
            try {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 514 })) {
                    AddWayNode(ways, 0);
                    Expect(ways, 514);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 98 })) {
                    AddWayNode(ways, 1);
                    Expect(ways, 98);
                    merged.AddFrom(ways);
                }
                ways.MoveFrom(merged);
            } finally {
                WayPointListCache.Put(merged);
            }
        } finally {
            WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Four alternatives. Three consume a single token, while the branch taken on 47 must also see
    /// 221 and then 285 in that order.
    /// </summary>
    protected void ParseIntervalAlternatives(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(ways);
            WayPointList merged = WayPointListCache.Get();
            try {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 48 })) {
                    AddWayNode(ways, 0);
                    Expect(ways, 48);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 53 })) {
                    AddWayNode(ways, 1);
                    Expect(ways, 53);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 464 })) {
                    AddWayNode(ways, 2);
                    Expect(ways, 464);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 47 })) {
                    AddWayNode(ways, 3);
                    Expect(ways, 47);
                    Expect(ways, 221);
                    Expect(ways, 285);
                    merged.AddFrom(ways);
                }
                ways.MoveFrom(merged);
            } finally {
                WayPointListCache.Put(merged);
            }
        } finally {
            WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// An optional parenthesized part. The skip copy is always tagged with node 0, and ways enters
    /// the parenthesized parse only when 485 is next. With 485 next, the result holds both the skip
    /// path and the parenthesized path.
    /// </summary>
    protected void ParseOptionalTrailingPart(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try {
            skipped.CopyFrom(ways);
            AddWayNode(skipped, 0);
            if (CheckLAToken(ways, new int[] { 485 })) {
                AddWayNode(ways, 1);
                ParseParenthesizedExpression(ways);
            }
            ways.AddFrom(skipped);
        } finally {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Twelve alternatives, each starting with its own token. Four of them go on into an optional
    /// trailing parse, and the one on 133 must also see 311.
    /// </summary>
    protected void ParseTypeAlternatives(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(ways);
            WayPointList merged = WayPointListCache.Get();
            try {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 46 })) {
                    AddWayNode(ways, 0);
                    Expect(ways, 46);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 54 })) {
                    AddWayNode(ways, 1);
                    Expect(ways, 54);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 118 })) {
                    AddWayNode(ways, 2);
                    Expect(ways, 118);
                    // After 118, the optional parse leaves both the path with and the path without
                    // the following parenthesized part.
                    ParseOptionalEscapeClause(ways);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 119 })) {
                    AddWayNode(ways, 3);
                    Expect(ways, 119);
                    ParseOptionalCollateClause(ways);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 133 })) {
                    AddWayNode(ways, 4);
                    Expect(ways, 133);
                    Expect(ways, 311);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 166 })) {
                    AddWayNode(ways, 5);
                    Expect(ways, 166);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 207 })) {
                    AddWayNode(ways, 6);
                    Expect(ways, 207);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 208 })) {
                    AddWayNode(ways, 7);
                    Expect(ways, 208);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 283 })) {
                    AddWayNode(ways, 8);
                    Expect(ways, 283);
                    ParseOptionalFilterClause2(ways);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 284 })) {
                    AddWayNode(ways, 9);
                    Expect(ways, 284);
                    ParseOptionalWithinClause(ways);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 329 })) {
                    AddWayNode(ways, 10);
                    Expect(ways, 329);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 388 })) {
                    AddWayNode(ways, 11);
                    Expect(ways, 388);
                    merged.AddFrom(ways);
                }
                ways.MoveFrom(merged);
            } finally {
                WayPointListCache.Put(merged);
            }
        } finally {
            WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Same shape as ParseOptionalTrailingPart. The skip path is tagged 0 and the parenthesized
    /// path 1, and both are returned.
    /// </summary>
    protected void ParseOptionalEscapeClause(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try {
            skipped.CopyFrom(ways);
            AddWayNode(skipped, 0);
            if (CheckLAToken(ways, new int[] { 485 })) {
                AddWayNode(ways, 1);
                ParseParenthesizedExpression(ways);
            }
            ways.AddFrom(skipped);
        } finally {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Used after token 119. It keeps the path without a parenthesized part and, when 485 is next,
    /// adds the path with one.
    /// </summary>
    protected void ParseOptionalCollateClause(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try {
            skipped.CopyFrom(ways);
            AddWayNode(skipped, 0);
            if (CheckLAToken(ways, new int[] { 485 })) {
                AddWayNode(ways, 1);
                ParseParenthesizedExpression(ways);
            }
            ways.AddFrom(skipped);
        } finally {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Used after token 283. Follows the same skip-or-parenthesize pattern, so the number of
    /// positions can grow by the parenthesized results.
    /// </summary>
    protected void ParseOptionalFilterClause2(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try {
            skipped.CopyFrom(ways);
            AddWayNode(skipped, 0);
            if (CheckLAToken(ways, new int[] { 485 })) {
                AddWayNode(ways, 1);
                ParseParenthesizedExpression(ways);
            }
            ways.AddFrom(skipped);
        } finally {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Used after token 284. The skip path is kept even when 485 is next, so both readings go
    /// forward.
    /// </summary>
    protected void ParseOptionalWithinClause(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try {
            skipped.CopyFrom(ways);
            AddWayNode(skipped, 0);
            if (CheckLAToken(ways, new int[] { 485 })) {
                AddWayNode(ways, 1);
                ParseParenthesizedExpression(ways);
            }
            ways.AddFrom(skipped);
        } finally {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Three alternatives: 114 alone, or 422 or 423, each followed by two optional parts in
    /// sequence. Each optional part keeps its skip path, so one start can yield several positions.
    /// </summary>
    protected void ParseBoundKeywordChoice(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(ways);
            WayPointList merged = WayPointListCache.Get();
            try {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 114 })) {
                    AddWayNode(ways, 0);
                    Expect(ways, 114);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 422 })) {
                    AddWayNode(ways, 1);
                    Expect(ways, 422);
                    // Runs before the boundary clause, and the boundary clause then runs on both
                    // paths this leaves.
                    ParseOptionalOrderSuffix(ways);
                    ParseFrameBoundaryClause(ways);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[] { 423 })) {
                    AddWayNode(ways, 2);
                    Expect(ways, 423);
                    // As with 422, both the skipped and taken paths of this optional part go on to
                    // ParseFrameEndClause.
                    ParseOptionalDirection(ways);
                    ParseFrameEndClause(ways);
                    merged.AddFrom(ways);
                }
                ways.MoveFrom(merged);
            } finally {
                WayPointListCache.Put(merged);
            }
        } finally {
            WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Optional parenthesized part after 422. It keeps the skip path tagged 0 and, when 485 is
    /// next, adds the parenthesized path tagged 1.
    /// </summary>
    protected void ParseOptionalOrderSuffix(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try {
            skipped.CopyFrom(ways);
            AddWayNode(skipped, 0);
            if (CheckLAToken(ways, new int[] { 485 })) {
                AddWayNode(ways, 1);
                ParseParenthesizedExpression(ways);
            }
            ways.AddFrom(skipped);
        } finally {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Optional fixed sequence 475, 422, 481. The skip path is always kept, so input lacking 475
    /// still passes through untouched.
    /// </summary>
    protected void ParseFrameBoundaryClause(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try {
            skipped.CopyFrom(ways);
            AddWayNode(skipped, 0);
            if (CheckLAToken(ways, new int[] { 475 })) {
                AddWayNode(ways, 1);
                // All three tokens must follow in order. When any is missing, the path that took
                // this branch yields no positions, and only the skip copy survives.
                Expect(ways, 475);
                Expect(ways, 422);
                Expect(ways, 481);
            }
            ways.AddFrom(skipped);
        } finally {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Same skip-or-parenthesize pattern as ParseOptionalOrderSuffix, applied after token 423.
    /// </summary>
    protected void ParseOptionalDirection(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try {
            skipped.CopyFrom(ways);
            AddWayNode(skipped, 0);
            if (CheckLAToken(ways, new int[] { 485 })) {
                AddWayNode(ways, 1);
                ParseParenthesizedExpression(ways);
            }
            ways.AddFrom(skipped);
        } finally {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Matches the same optional 475, 422, 481 sequence as ParseFrameBoundaryClause, with the skip
    /// path tagged 0 and the consumed path tagged 1.
    /// </summary>
    protected void ParseFrameEndClause(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try {
            skipped.CopyFrom(ways);
            AddWayNode(skipped, 0);
            if (CheckLAToken(ways, new int[] { 475 })) {
                AddWayNode(ways, 1);
                Expect(ways, 475);
                Expect(ways, 422);
                Expect(ways, 481);
            }
            ways.AddFrom(skipped);
        } finally {
            WayPointListCache.Put(skipped);
        }
    }
}
}
