/*
 * Parses grammar rules over a list of live parse paths rather than one position. Each method takes
 * the WayPointList of paths that reach the rule, extends them, and leaves in that same list the
 * paths that come out of the rule. Three shapes recur. An optional part keeps a skip copy beside
 * the taken paths. A repetition gathers the exits after every item count. A choice runs each
 * alternative from a saved copy and merges what survives. Most branches test the lookahead with
 * CheckLAToken and mark the choice with AddWayNode before Expect and nested Parse calls, and every
 * scratch list comes from WayPointListCache and goes back in a finally block.
 */
namespace CyviNix.SyveVio
{
internal partial class SqlGrammarParser : CyviNix.SyveVio.BaseParser {
    /// <summary>
    /// Optional part: saved holds a copy of the incoming paths as the skip option, while ways goes
    /// on into the take option, and the two are joined at the end. The skip copy gets way node 0
    /// only when its lookahead is in the same set the take branch tests, so a path at a token
    /// outside that set stays in saved unmarked.
    /// </summary>
    protected void ParseOptionalPostfixTail(CyviNix.SyveVio.WayPointList ways) {
        // No path reaches the rule, so there is nothing to extend, and the cache round trip is
        // avoided.
        if (ways.Count == 0) {
            return;
        }
        // Pooled scratch list; the finally block returns it even when a nested parse throws, so it
        // must not be kept or used after Put.
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // Copy rather than move, because ways still needs its paths for the take branch below.
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[]{111, 121, 123, 114, 122, 102, 65, 13, 131, 112, 126, 68, 46, 47, 12, 67, 115, 100, 124, 61, 135, 113, 11, 101, 129, 103, 63, 62, 117, 5, 125, 134, 118, 119, 95, 99, 133, 108, 14, 91, 106, 96, 94, 90, 137, 97, 88, 104, 132, 120, 110, 4, 109, 127, 128, 116, 130, 98, 15, 105, 92, 93, 107, 136, 89})) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[]{111, 121, 123, 114, 122, 102, 65, 13, 131, 112, 126, 68, 46, 47, 12, 67, 115, 100, 124, 61, 135, 113, 11, 101, 129, 103, 63, 62, 117, 5, 125, 134, 118, 119, 95, 99, 133, 108, 14, 91, 106, 96, 94, 90, 137, 97, 88, 104, 132, 120, 110, 4, 109, 127, 128, 116, 130, 98, 15, 105, 92, 93, 107, 136, 89})) {
                // Way node 1 marks the take choice before ParseIdentifierNode and Expect 87 extend
                // these paths.
                AddWayNode(ways, 1);
                ParseIdentifierNode(ways);
                Expect(ways, 87);
            }
            // Adds the skip copy back, so the caller receives both outcomes of the optional part
            // in one list.
            ways.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Zero or more repetitions of token 24 followed by ParseKeywordNode. saved starts as the
    /// incoming paths marked with way node 0, which is the exit after no items. Each loop pass
    /// tries one more item on ways and records the result in saved. For example, a path followed by
    /// two such items ends with exits after 0, 1 and 2 items.
    /// </summary>
    protected void ParseRepeatedAccessChain(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            // The loop ends only when ways is empty, and nothing in the body removes entries
            // directly. Termination therefore rests on CheckLAToken, Expect and ParseKeywordNode
            // dropping the paths that no longer fit.
            do {
                if (CheckLAToken(ways, new int[]{24})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 24);
                    ParseKeywordNode(ways);
                    // Records the paths as they stand after this item in saved under node 0, so
                    // stopping here is kept as an option while ways goes on to try another item.
                    ListAddWithWayNode(saved, ways, 0);
                }
            } while (ways.Count != 0);
            // ways is empty by the loop condition, so moving saved in makes the gathered exits the
            // rule's whole output.
            ways.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Choice among three alternatives, marked with way nodes 0, 1 and 2. Alternatives 1 and 2 test
    /// the identical lookahead set and both begin with ParseJoinItem. A path at such a token is
    /// therefore explored down both, and only the later Expect 31 and ParseOptionalAliasOperand
    /// steps tell them apart. Every alternative that survives adds its paths to merged.
    /// </summary>
    protected void ParseConditionalSuffix(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // Move, not copy: saved becomes the only holder of the incoming paths, and each
            // alternative restarts from a fresh CopyFrom of it, so one branch's changes never leak
            // into the next.
            saved.MoveFrom(ways);
            // merged is nested inside the try that owns saved, so it is returned to the cache
            // first.
            CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{31})) {
                    AddWayNode(ways, 0);
                    Expect(ways, 31);
                    ParseBetweenOrInSuffix(ways);
                    merged.AddFrom(ways);
                }
                // Resetting here also discards whatever the previous alternative left in ways when
                // its lookahead test failed.
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{111, 121, 123, 114, 122, 102, 65, 13, 131, 112, 126, 68, 46, 47, 12, 67, 115, 100, 124, 61, 135, 113, 11, 101, 129, 103, 63, 62, 117, 5, 125, 134, 118, 119, 95, 99, 133, 108, 14, 91, 106, 96, 94, 90, 137, 97, 88, 104, 132, 120, 110, 4, 109, 127, 128, 116, 130, 98, 15, 105, 92, 93, 107, 136, 89})) {
                    AddWayNode(ways, 1);
                    ParseJoinItem(ways);
                    Expect(ways, 31);
                    ParseHavingItem(ways);
                    Expect(ways, 32);
                    ParseOptionalOperandTail(ways);
                    // Only paths that got through every step of this alternative reach merged.
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{111, 121, 123, 114, 122, 102, 65, 13, 131, 112, 126, 68, 46, 47, 12, 67, 115, 100, 124, 61, 135, 113, 11, 101, 129, 103, 63, 62, 117, 5, 125, 134, 118, 119, 95, 99, 133, 108, 14, 91, 106, 96, 94, 90, 137, 97, 88, 104, 132, 120, 110, 4, 109, 127, 128, 116, 130, 98, 15, 105, 92, 93, 107, 136, 89})) {
                    AddWayNode(ways, 2);
                    ParseJoinItem(ways);
                    ParseOptionalAliasOperand(ways);
                    merged.AddFrom(ways);
                }
                // The return sits inside both try blocks, so both finally blocks still run and put
                // merged and then saved back into the cache.
                ways.MoveFrom(merged);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Two alternatives. Token 31 is in both lookahead sets, so a path at 31 is tried as
    /// ParseWhereCondition and also as ParseWayPointFactor, each closed by Expect 32. Alternative 1
    /// then continues into ParseOptionalNotTail.
    /// </summary>
    protected void ParseBetweenOrInSuffix(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{111, 121, 123, 114, 122, 102, 65, 13, 131, 112, 126, 68, 46, 47, 12, 67, 115, 100, 124, 61, 135, 113, 98, 11, 101, 129, 103, 63, 62, 117, 5, 125, 134, 118, 119, 95, 99, 133, 108, 14, 91, 31, 106, 96, 90, 137, 97, 88, 104, 132, 120, 110, 4, 109, 127, 128, 116, 130, 94, 15, 105, 92, 93, 107, 136, 89})) {
                    AddWayNode(ways, 0);
                    ParseWhereCondition(ways);
                    Expect(ways, 32);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{35, 31})) {
                    AddWayNode(ways, 1);
                    ParseWayPointFactor(ways);
                    Expect(ways, 32);
                    ParseOptionalNotTail(ways);
                    merged.AddFrom(ways);
                }
                // merged holds the union of both alternatives' results, in the order the
                // alternatives ran.
                ways.MoveFrom(merged);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional ParseGroupingItem. Unlike ParseOptionalPostfixTail, the skip copy is marked with
    /// way node 0 whatever its lookahead is, so the skip option is always recorded with a mark.
    /// ParseOptionalOperandTail and ParseOptionalAliasOperand have the same body and lookahead set.
    /// </summary>
    protected void ParseOptionalNotTail(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            if (CheckLAToken(ways, new int[]{111, 121, 123, 114, 122, 102, 65, 13, 131, 112, 126, 68, 46, 47, 12, 67, 115, 100, 124, 61, 135, 113, 11, 101, 129, 103, 63, 62, 117, 5, 125, 134, 118, 119, 95, 99, 133, 108, 14, 91, 106, 96, 94, 90, 137, 97, 88, 41, 104, 132, 120, 110, 4, 109, 127, 128, 116, 130, 98, 15, 105, 92, 93, 107, 136, 89})) {
                AddWayNode(ways, 1);
                ParseGroupingItem(ways);
            }
            ways.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Same optional shape as ParseOptionalNotTail. It is the last step of alternative 1 in
    /// ParseConditionalSuffix, so its output, with or without a grouping item, is what that
    /// alternative adds to merged.
    /// </summary>
    protected void ParseOptionalOperandTail(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            if (CheckLAToken(ways, new int[]{111, 121, 123, 114, 122, 102, 65, 13, 131, 112, 126, 68, 46, 47, 12, 67, 115, 100, 124, 61, 135, 113, 11, 101, 129, 103, 63, 62, 117, 5, 125, 134, 118, 119, 95, 99, 133, 108, 14, 91, 106, 96, 94, 90, 137, 97, 88, 41, 104, 132, 120, 110, 4, 109, 127, 128, 116, 130, 98, 15, 105, 92, 93, 107, 136, 89})) {
                AddWayNode(ways, 1);
                ParseGroupingItem(ways);
            }
            ways.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Same optional shape again. It follows ParseJoinItem in alternative 2 of
    /// ParseConditionalSuffix, so that alternative ends either right after the join item or after
    /// one more grouping item.
    /// </summary>
    protected void ParseOptionalAliasOperand(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            if (CheckLAToken(ways, new int[]{111, 121, 123, 114, 122, 102, 65, 13, 131, 112, 126, 68, 46, 47, 12, 67, 115, 100, 124, 61, 135, 113, 11, 101, 129, 103, 63, 62, 117, 5, 125, 134, 118, 119, 95, 99, 133, 108, 14, 91, 106, 96, 94, 90, 137, 97, 88, 41, 104, 132, 120, 110, 4, 109, 127, 128, 116, 130, 98, 15, 105, 92, 93, 107, 136, 89})) {
                AddWayNode(ways, 1);
                ParseGroupingItem(ways);
            }
            ways.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional single token 41. The take branch marks node 1 and expects 41. The skip copy is
    /// marked 0 only when its lookahead is in the large set. Example: for a path at 41, the take
    /// branch runs, but 41 is not in the large set, so the skip copy is joined back unmarked.
    /// </summary>
    protected void ParseOptionalAsKeyword(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[]{111, 121, 123, 114, 122, 102, 65, 13, 131, 112, 126, 68, 46, 47, 12, 67, 115, 100, 124, 61, 135, 113, 11, 101, 129, 103, 63, 62, 117, 5, 125, 134, 118, 119, 95, 99, 133, 108, 14, 91, 106, 96, 94, 90, 137, 97, 88, 104, 132, 120, 110, 4, 109, 127, 128, 116, 130, 98, 15, 105, 92, 93, 107, 136, 89})) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[]{41})) {
                AddWayNode(ways, 1);
                Expect(ways, 41);
            }
            ways.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional list. The take branch reads one ParseNodeName and then hands off to
    /// ParseCommaSeparatedTerms2 for any further items. The skip copy is always marked with node 0.
    /// </summary>
    protected void ParseOptionalTermList(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            if (CheckLAToken(ways, new int[]{111, 121, 123, 140, 126, 49, 122, 98, 65, 59, 13, 131, 112, 97, 68, 46, 110, 141, 47, 86, 12, 3, 120, 115, 100, 124, 61, 135, 6, 113, 11, 139, 101, 129, 103, 63, 62, 117, 5, 8, 125, 134, 118, 119, 95, 99, 133, 108, 2, 54, 14, 91, 31, 106, 96, 90, 114, 137, 9, 88, 69, 60, 104, 132, 109, 7, 136, 138, 4, 127, 128, 116, 130, 94, 55, 15, 105, 92, 93, 10, 107, 102, 67, 89})) {
                AddWayNode(ways, 1);
                ParseNodeName(ways);
                ParseCommaSeparatedTerms2(ways);
            }
            ways.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Repetition with the same shape as ParseRepeatedAccessChain, but each item is token 24
    /// followed by ParseNodeName. Since the exit after no items is recorded first, the caller gets
    /// exits after the first name alone and after each later item.
    /// </summary>
    protected void ParseCommaSeparatedTerms2(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            do {
                // Only a path at 24 starts another item. As in the other loops, leaving the loop
                // depends on ways being emptied by the calls in the body.
                if (CheckLAToken(ways, new int[]{24})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 24);
                    ParseNodeName(ways);
                    ListAddWithWayNode(saved, ways, 0);
                }
            } while (ways.Count != 0);
            ways.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Three alternatives: token 4, token 5, or ParseSelectBody. The third set contains neither 4
    /// nor 5, so a path at 4 or 5 passes only the matching single-token test and is not also sent
    /// into ParseSelectBody.
    /// </summary>
    protected void ParseComparisonOperatorTail(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{4})) {
                    AddWayNode(ways, 0);
                    Expect(ways, 4);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{5})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 5);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{108, 130, 106, 109, 133, 61, 103, 120, 62, 15, 47, 121, 129, 102, 11, 88, 94, 93, 115, 92, 105, 67, 101, 131, 91, 135, 124, 104, 128, 110, 122, 134, 14, 46, 13, 127, 125, 111, 137, 12, 113, 98, 118, 119, 117, 123, 112, 107, 99, 97, 65, 95, 136, 132, 116, 96, 68, 89, 90, 63, 126, 114, 100})) {
                    AddWayNode(ways, 2);
                    ParseSelectBody(ways);
                    merged.AddFrom(ways);
                }
                ways.MoveFrom(merged);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Same repetition as ParseCommaSeparatedTerms2: token 24 then ParseNodeName per item, with the
    /// exit after no items marked 0 on saved.
    /// </summary>
    protected void ParseCommaSeparatedPrimaries(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            do {
                if (CheckLAToken(ways, new int[]{24})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 24);
                    ParseNodeName(ways);
                    ListAddWithWayNode(saved, ways, 0);
                }
            } while (ways.Count != 0);
            ways.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Repetition whose items are token 44 followed by ParseTableName. The incoming paths, marked
    /// 0, are the exit after no items, and each completed item adds another exit to saved.
    /// </summary>
    protected void ParseCommaSeparatedNames(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            do {
                if (CheckLAToken(ways, new int[]{44})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 44);
                    ParseTableName(ways);
                    ListAddWithWayNode(saved, ways, 0);
                }
            } while (ways.Count != 0);
            ways.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Two alternatives. Alternative 0 needs token 45 and also a passing CheckLA2NotToken test
    /// against 16, 17 and 18. Alternative 1's large set contains 45, 16, 17 and 18 as well. A path
    /// at 45 that fails the CheckLA2NotToken test reaches only ParseSchemaName, while one that
    /// passes is explored down both.
    /// </summary>
    protected void ParseBetweenClause(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                // The && short-circuits, so CheckLAToken for 45 runs only after the
                // CheckLA2NotToken test has passed.
                if (CheckLA2NotToken(ways, new int[]{16, 17, 18}) && CheckLAToken(ways, new int[]{45})) {
                    AddWayNode(ways, 0);
                    Expect(ways, 45);
                    ParseTableName(ways);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{111, 121, 123, 140, 114, 49, 18, 122, 98, 65, 59, 13, 131, 112, 97, 68, 46, 110, 141, 47, 86, 12, 3, 120, 115, 9, 126, 100, 51, 124, 61, 135, 119, 6, 96, 11, 139, 101, 108, 103, 63, 62, 117, 5, 8, 125, 134, 118, 113, 143, 95, 105, 133, 99, 2, 54, 14, 91, 31, 146, 106, 142, 45, 90, 16, 39, 148, 17, 137, 129, 88, 69, 60, 104, 149, 132, 109, 7, 136, 138, 4, 144, 127, 145, 128, 116, 130, 147, 94, 55, 15, 92, 93, 48, 10, 107, 102, 67, 89})) {
                    AddWayNode(ways, 1);
                    ParseSchemaName(ways);
                    merged.AddFrom(ways);
                }
                ways.MoveFrom(merged);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Three alternatives. Token 31 is in the sets of alternatives 0 and 1, so a path at 31 is
    /// tried as ParseAliasedNode between 31 and 32 and also as ParseOptionalLogicalPrefix followed
    /// by ParseLogicalOperatorTail2. Token 51 is missing from alternative 1's set, so it leads only
    /// into alternative 2.
    /// </summary>
    protected void ParseInClause(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{31})) {
                    AddWayNode(ways, 0);
                    Expect(ways, 31);
                    ParseAliasedNode(ways);
                    Expect(ways, 32);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{111, 121, 123, 140, 114, 49, 18, 122, 98, 65, 59, 13, 131, 112, 97, 68, 46, 110, 141, 47, 86, 12, 3, 120, 115, 9, 126, 100, 124, 61, 135, 119, 6, 96, 11, 139, 101, 108, 103, 63, 62, 117, 5, 8, 125, 134, 118, 113, 143, 95, 105, 133, 99, 2, 54, 14, 91, 31, 146, 106, 142, 45, 90, 16, 39, 148, 17, 137, 129, 88, 69, 60, 104, 149, 132, 109, 7, 136, 138, 4, 144, 127, 145, 128, 116, 130, 147, 94, 55, 15, 92, 93, 48, 10, 107, 102, 67, 89})) {
                    AddWayNode(ways, 1);
                    ParseOptionalLogicalPrefix(ways);
                    ParseLogicalOperatorTail2(ways);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // Alternative 2 expects 51 and 31, then ParseWayPointFactor, then 32, so a path
                // that fails any of these steps never reaches merged.
                if (CheckLAToken(ways, new int[]{51})) {
                    AddWayNode(ways, 2);
                    Expect(ways, 51);
                    Expect(ways, 31);
                    ParseWayPointFactor(ways);
                    Expect(ways, 32);
                    merged.AddFrom(ways);
                }
                ways.MoveFrom(merged);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Two alternatives. Alternative 0 consumes nothing: it only marks node 0, so
    /// ParseLogicalOperatorTail2 can start directly at one of the listed tokens. Because that
    /// alternative is closed while fStrictLogicalExpressions is set, in strict mode the prefix must
    /// be a ParseNodeName.
    /// </summary>
    protected void ParseOptionalLogicalPrefix(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                // With the flag set, the && stops before CheckLAToken and the empty prefix
                // alternative is skipped entirely.
                if (!fStrictLogicalExpressions && CheckLAToken(ways, new int[]{143, 145, 147, 142, 48, 39, 149, 148, 16, 17, 146, 144, 45, 18})) {
                    AddWayNode(ways, 0);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{111, 121, 123, 140, 126, 49, 122, 98, 65, 59, 13, 131, 112, 97, 68, 46, 110, 141, 47, 86, 12, 3, 120, 115, 100, 124, 61, 135, 6, 113, 11, 139, 101, 129, 103, 63, 62, 117, 5, 8, 125, 134, 118, 119, 95, 99, 133, 108, 2, 54, 14, 91, 31, 106, 96, 90, 114, 137, 9, 88, 69, 60, 104, 132, 109, 7, 136, 138, 4, 127, 128, 116, 130, 94, 55, 15, 105, 92, 93, 10, 107, 102, 67, 89})) {
                    AddWayNode(ways, 1);
                    ParseNodeName(ways);
                    merged.AddFrom(ways);
                }
                ways.MoveFrom(merged);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Six alternatives, marked with way nodes 0 to 5, whose lookahead sets overlap. Token 39 opens
    /// alternatives 0 and 1, with 0 open only when fStrictLogicalExpressions is false. Token 45
    /// opens alternatives 3, 4 and 5, which then separate on Expect 16, 17 or 18 after their
    /// optional prefix calls.
    /// </summary>
    protected void ParseLogicalOperatorTail2(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                if (!fStrictLogicalExpressions && CheckLAToken(ways, new int[]{39})) {
                    AddWayNode(ways, 0);
                    Expect(ways, 39);
                    ParseOptionalSignSuffix(ways);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // Tokens 142 to 149 and 39 lead into ParseLiteralNode followed by
                // ParsePredicateTail.
                if (CheckLAToken(ways, new int[]{144, 148, 146, 147, 39, 143, 142, 149, 145})) {
                    AddWayNode(ways, 1);
                    ParseLiteralNode(ways);
                    ParsePredicateTail(ways);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // ParseOptionalNotPrefix may take 45 here, and it marks its skip copy only at 49,
                // the token expected right after it.
                if (CheckLAToken(ways, new int[]{48})) {
                    AddWayNode(ways, 2);
                    Expect(ways, 48);
                    ParseOptionalNotPrefix(ways);
                    Expect(ways, 49);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{45, 16})) {
                    AddWayNode(ways, 3);
                    // ParseOptionalNotFlag may consume 45, so Expect 16 checks the token after it;
                    // a path that starts at 16 comes through the skip copy instead.
                    ParseOptionalNotFlag(ways);
                    Expect(ways, 16);
                    ParseNodeName(ways);
                    ParseOptionalIsNotTail(ways);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{45, 17})) {
                    AddWayNode(ways, 4);
                    ParseOptionalQualifierPair(ways);
                    Expect(ways, 17);
                    ParseNodeName(ways);
                    Expect(ways, 44);
                    ParseNodeName(ways);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // Same 45-or-18 opening as the two alternatives above, but here the path continues
                // into ParseOperandOrGroupAlternatives between tokens 31 and 32.
                if (CheckLAToken(ways, new int[]{45, 18})) {
                    AddWayNode(ways, 5);
                    ParseOptionalQualifierPairAlt(ways);
                    Expect(ways, 18);
                    Expect(ways, 31);
                    ParseOperandOrGroupAlternatives(ways);
                    Expect(ways, 32);
                    merged.AddFrom(ways);
                }
                ways.MoveFrom(merged);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Two single-token alternatives, 46 and 47. Only a path at one of them takes an alternative
    /// and gets into merged.
    /// </summary>
    protected void ParseOptionalSignSuffix(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{46})) {
                    AddWayNode(ways, 0);
                    Expect(ways, 46);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{47})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 47);
                    merged.AddFrom(ways);
                }
                ways.MoveFrom(merged);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Two alternatives: ParseNodeName for the large set, or ParseParenthesizedExpression for 53,
    /// 30 and 52. None of those three tokens is in the large set, so each path enters at most one
    /// alternative.
    /// </summary>
    protected void ParsePredicateTail(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{111, 121, 123, 140, 126, 49, 122, 98, 65, 59, 13, 131, 112, 97, 68, 46, 110, 141, 47, 86, 12, 3, 120, 115, 100, 124, 61, 135, 6, 113, 11, 139, 101, 129, 103, 63, 62, 117, 5, 8, 125, 134, 118, 119, 95, 99, 133, 108, 2, 54, 14, 91, 31, 106, 96, 90, 114, 137, 9, 88, 69, 60, 104, 132, 109, 7, 136, 138, 4, 127, 128, 116, 130, 94, 55, 15, 105, 92, 93, 10, 107, 102, 67, 89})) {
                    AddWayNode(ways, 0);
                    ParseNodeName(ways);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{53, 30, 52})) {
                    AddWayNode(ways, 1);
                    ParseParenthesizedExpression(ways);
                    merged.AddFrom(ways);
                }
                ways.MoveFrom(merged);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional token 45. The skip copy is marked 0 only when its lookahead is 49. Example: a path
    /// at 45 takes the branch marked 1 and its skip copy stays unmarked, while a path at 49 gets a
    /// marked skip copy and fails the take test.
    /// </summary>
    protected void ParseOptionalNotPrefix(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[]{49})) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[]{45})) {
                AddWayNode(ways, 1);
                Expect(ways, 45);
            }
            ways.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Same shape as ParseOptionalNotPrefix, but the skip copy is marked only at 16, which is the
    /// token ParseLogicalOperatorTail2 expects right after this call.
    /// </summary>
    protected void ParseOptionalNotFlag(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[]{16})) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[]{45})) {
                AddWayNode(ways, 1);
                Expect(ways, 45);
            }
            ways.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional tail: token 50 followed by ParseNodeName. The skip copy is always marked with node
    /// 0 and joined after the taken paths.
    /// </summary>
    protected void ParseOptionalIsNotTail(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            // Only a path at 50 takes the tail; every path also leaves through the skip copy added
            // below.
            if (CheckLAToken(ways, new int[]{50})) {
                AddWayNode(ways, 1);
                Expect(ways, 50);
                ParseNodeName(ways);
            }
            ways.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
}
}
