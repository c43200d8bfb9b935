/*
 * Grammar rules for a parser that moves a whole set of candidate paths (a WayPointList) forward at
 * once, rather than a single position. Each rule takes the live paths in `ways` and tests them
 * against lookahead token ids with CheckLAToken. It marks the chosen branch with AddWayNode, reads
 * tokens with Expect or by calling other rules, and leaves the surviving paths in `ways` for the
 * caller. Three shapes recur: alternatives that restart from one snapshot and merge every branch
 * that gets through, optional parts that merge a skip path with a taken path, and loops that
 * collect the paths left after each repetition. Scratch lists come from WayPointListCache and go
 * back in finally blocks, so they are returned even when a rule throws.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class WayPointParser3 : BaseParser {
    /// <summary>
    /// Optional part. The copy in `saved` is tagged 0 and skips the part. `ways` is tagged 1 and
    /// takes the part when the lookahead is in the large set, reading a pivot clause and then
    /// comma-separated terms. Both path sets are merged at the end.
    /// </summary>
    protected void ParseUnaryChain(WayPointList ways) {
        // With no live paths nothing can match, and returning here also leaves the pool untouched;
        // every rule below opens with this same check.
        if (ways.Count == 0) {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try {
            // The snapshot is taken before `ways` moves forward, so the skip path starts at the
            // position the caller passed in.
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            if (CheckLAToken(ways, new int[]{298, 232, 328, 115, 2, 275, 312, 25, 155, 322, 315, 280, 239, 318, 348, 82, 294, 296, 338, 311, 295, 19, 323, 244, 301, 341, 233, 24, 241, 283, 279, 209, 7, 152, 313, 90, 235, 326, 325, 5, 278, 302, 123, 303, 230, 34, 327, 16, 284, 317, 14, 350, 272, 204, 320, 333, 259, 136, 236, 337, 330, 307, 293, 335, 344, 351, 225, 286, 29, 224, 4, 342, 3, 210, 15, 349, 249, 309, 13, 264, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 92, 258, 310, 269, 226, 324, 140, 292, 285, 237, 304, 190, 257, 332, 175, 331, 22, 10, 345, 206, 263, 213, 231, 12, 23, 254, 212, 319, 316, 246, 18, 321, 299, 250, 234, 255, 128, 215, 169, 222, 133, 336, 207, 343, 346, 105, 281, 300, 171, 260, 214, 308, 11, 8, 297, 20, 1, 245, 74, 306, 262, 208, 339, 340, 274, 305, 277, 314, 9})) {
                AddWayNode(ways, 1);
                ParsePivotClause(ways);
                ParseCommaSeparatedTerms(ways);
            }
            // The taken and skipped paths are merged, so the caller continues from both outcomes.
            ways.AddFrom(saved);
        } finally {
            WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Zero or more repetitions of token 203 followed by a pivot clause. `results` starts as the
    /// unchanged paths tagged 0, which makes zero repetitions valid, and each pass that reads
    /// another term adds its paths with ListAddWithWayNode.
    /// </summary>
    protected void ParseCommaSeparatedTerms(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList results = WayPointListCache.Get();
        try {
            results.CopyFrom(ways);
            AddWayNode(results, 0);
            // The loop stops only when `ways` is empty, so it depends on CheckLAToken, Expect or
            // ParsePivotClause dropping the paths that cannot go on.
            do {
                if (CheckLAToken(ways, new int[]{203})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 203);
                    ParsePivotClause(ways);
                    ListAddWithWayNode(results, ways, 0);
                }
            } while (ways.Count != 0);
            // Returns every exit point collected. For input holding two more terms, `results` has
            // paths ending after zero, one and two terms.
            ways.MoveFrom(results);
        } finally {
            WayPointListCache.Put(results);
        }
    }
    /// <summary>
    /// Repetition of items, each an expression closed by token 255. Unlike
    /// ParseCommaSeparatedTerms, the zero-item exit is tagged against the same token set that
    /// starts an item, so the exit test and the loop test use one list.
    /// </summary>
    protected void ParseSelectItems(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList results = WayPointListCache.Get();
        try {
            results.CopyFrom(ways);
            // The test runs on `results`, the copy, so the exit path is tagged without changing
            // the paths the loop goes on to read.
            if (CheckLAToken(results, new int[]{232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277})) {
                AddWayNode(results, 0);
            }
            do {
                if (CheckLAToken(ways, new int[]{232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277})) {
                    AddWayNode(ways, 1);
                    ParseExpressionRoot(ways);
                    // Token 255 closes each item, so a collected path has read one expression
                    // followed by 255.
                    Expect(ways, 255);
                    ListAddWithWayNode(results, ways, 0);
                }
            } while (ways.Count != 0);
            ways.MoveFrom(results);
        } finally {
            WayPointListCache.Put(results);
        }
    }
    /// <summary>
    /// Sixteen alternatives, tagged 0 to 15, each tried from the same start. They are not
    /// exclusive. Token 209 opens branches 0, 1 and 2, and 211 opens branches 1 and 2, so one
    /// lookahead can keep several branches alive, and all of them are merged into `results`.
    /// </summary>
    protected void ParsePredicate(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            // `start` holds the entry paths. `ways` is refilled from it before every branch, so no
            // branch sees tokens read by an earlier one.
            start.MoveFrom(ways);
            WayPointList results = WayPointListCache.Get();
            try {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{191, 209})) {
                    AddWayNode(ways, 0);
                    ParseSignedOperand(ways);
                    Expect(ways, 78);
                    // Each branch appends the paths it kept to `results`. A branch whose lookahead
                    // test fails adds nothing.
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{210, 211, 209})) {
                    AddWayNode(ways, 1);
                    ParseRelationalOperand(ways);
                    Expect(ways, 156);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{212, 209, 211})) {
                    AddWayNode(ways, 2);
                    ParseLikeOperand(ways);
                    Expect(ways, 119);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                // Branches 3 to 13 each open with their own single token and read at most one
                // fixed token after it, with a sub-rule only in branches 6 and 7.
                if (CheckLAToken(ways, new int[]{213})) {
                    AddWayNode(ways, 3);
                    Expect(ways, 213);
                    Expect(ways, 1);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{214})) {
                    AddWayNode(ways, 4);
                    Expect(ways, 214);
                    Expect(ways, 191);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{215})) {
                    AddWayNode(ways, 5);
                    Expect(ways, 215);
                    Expect(ways, 1);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{216})) {
                    AddWayNode(ways, 6);
                    Expect(ways, 216);
                    Expect(ways, 51);
                    // Branch 6 reads 216, then 51, then a parenthesized subquery.
                    ParseParenthesizedSubquery(ways);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{218})) {
                    AddWayNode(ways, 7);
                    Expect(ways, 218);
                    // Branch 7 reads 218 and then one of the two tokens ParseSignOperator accepts.
                    ParseSignOperator(ways);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{221})) {
                    AddWayNode(ways, 8);
                    Expect(ways, 221);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{222})) {
                    AddWayNode(ways, 9);
                    Expect(ways, 222);
                    Expect(ways, 31);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{223})) {
                    AddWayNode(ways, 10);
                    Expect(ways, 223);
                    Expect(ways, 31);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{224})) {
                    AddWayNode(ways, 11);
                    Expect(ways, 224);
                    Expect(ways, 31);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{225})) {
                    AddWayNode(ways, 12);
                    Expect(ways, 225);
                    Expect(ways, 226);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{227})) {
                    AddWayNode(ways, 13);
                    Expect(ways, 227);
                    Expect(ways, 1);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{168})) {
                    AddWayNode(ways, 14);
                    Expect(ways, 168);
                    Expect(ways, 31);
                    // Branch 14 reads 168, then 31, then an assignment list.
                    ParseAssignmentList(ways);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{126})) {
                    AddWayNode(ways, 15);
                    // Branch 15 is the longest: 126, 228 and 204, then a column list and an
                    // expression list, then 205. ParseExpressionList keeps its exit only on 205,
                    // which matches the Expect that follows.
                    Expect(ways, 126);
                    Expect(ways, 228);
                    Expect(ways, 204);
                    ParseColumnList(ways);
                    ParseExpressionList(ways);
                    Expect(ways, 205);
                    results.AddFrom(ways);
                }
                // The merged paths from every branch that got through are what the caller
                // continues from.
                ways.MoveFrom(results);
            } finally {
                // The inner list goes back first and `start` in the outer finally. The nesting
                // returns both even if a branch throws.
                WayPointListCache.Put(results);
            }
        } finally {
            WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Choice between the single tokens 209 (branch 0) and 191 (branch 1), in the same
    /// snapshot-and-merge shape as ParsePredicate. Branch 0 of ParsePredicate reads it before token
    /// 78.
    /// </summary>
    protected void ParseSignedOperand(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(ways);
            WayPointList results = WayPointListCache.Get();
            try {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{209})) {
                    AddWayNode(ways, 0);
                    Expect(ways, 209);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{191})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 191);
                    results.AddFrom(ways);
                }
                ways.MoveFrom(results);
            } finally {
                WayPointListCache.Put(results);
            }
        } finally {
            WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Three single-token branches, 210, 209 and 211, tagged 0, 1 and 2 in that order. Branch 1 of
    /// ParsePredicate reads it before token 156.
    /// </summary>
    protected void ParseRelationalOperand(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(ways);
            WayPointList results = WayPointListCache.Get();
            try {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{210})) {
                    AddWayNode(ways, 0);
                    Expect(ways, 210);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{209})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 209);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{211})) {
                    AddWayNode(ways, 2);
                    Expect(ways, 211);
                    results.AddFrom(ways);
                }
                ways.MoveFrom(results);
            } finally {
                WayPointListCache.Put(results);
            }
        } finally {
            WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Three single-token branches, 212, 211 and 209, tagged 0, 1 and 2. Branch 2 of ParsePredicate
    /// reads it before token 119. The branch numbers follow this order, so a token gets a different
    /// tag here than in ParseRelationalOperand.
    /// </summary>
    protected void ParseLikeOperand(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(ways);
            WayPointList results = WayPointListCache.Get();
            try {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{212})) {
                    AddWayNode(ways, 0);
                    Expect(ways, 212);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{211})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 211);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{209})) {
                    AddWayNode(ways, 2);
                    Expect(ways, 209);
                    results.AddFrom(ways);
                }
                ways.MoveFrom(results);
            } finally {
                WayPointListCache.Put(results);
            }
        } finally {
            WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Either 217 alone (branch 0), or 204, an into clause, a subquery list and then 205 (branch
    /// 1).
    /// </summary>
    protected void ParseParenthesizedSubquery(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(ways);
            WayPointList results = WayPointListCache.Get();
            try {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{217})) {
                    AddWayNode(ways, 0);
                    Expect(ways, 217);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{204})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 204);
                    // The first into clause needs no separator. Later ones come from
                    // ParseSubqueryList, each after a 203.
                    ParseIntoClause(ways);
                    ParseSubqueryList(ways);
                    Expect(ways, 205);
                    results.AddFrom(ways);
                }
                ways.MoveFrom(results);
            } finally {
                WayPointListCache.Put(results);
            }
        } finally {
            WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Zero or more repetitions of 203 followed by an into clause, with the same loop shape as
    /// ParseCommaSeparatedTerms.
    /// </summary>
    protected void ParseSubqueryList(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList results = WayPointListCache.Get();
        try {
            results.CopyFrom(ways);
            // The exit path is tagged only when the next token is 205, which
            // ParseParenthesizedSubquery expects right after this list.
            if (CheckLAToken(results, new int[]{205})) {
                AddWayNode(results, 0);
            }
            do {
                if (CheckLAToken(ways, new int[]{203})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 203);
                    ParseIntoClause(ways);
                    ListAddWithWayNode(results, ways, 0);
                }
            } while (ways.Count != 0);
            ways.MoveFrom(results);
        } finally {
            WayPointListCache.Put(results);
        }
    }
    /// <summary>
    /// Choice between the single tokens 219 (branch 0) and 220 (branch 1), read after 218 in branch
    /// 7 of ParsePredicate.
    /// </summary>
    protected void ParseSignOperator(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(ways);
            WayPointList results = WayPointListCache.Get();
            try {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{219})) {
                    AddWayNode(ways, 0);
                    Expect(ways, 219);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{220})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 220);
                    results.AddFrom(ways);
                }
                ways.MoveFrom(results);
            } finally {
                WayPointListCache.Put(results);
            }
        } finally {
            WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Repetition of elements, each an optional 203 followed by a value list. The exit is kept only
    /// on 205. The loop test set is the ParseListTail skip set plus 203, because an element may
    /// begin with either.
    /// </summary>
    protected void ParseExpressionList(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList results = WayPointListCache.Get();
        try {
            results.CopyFrom(ways);
            if (CheckLAToken(results, new int[]{205})) {
                AddWayNode(results, 0);
            }
            do {
                if (CheckLAToken(ways, new int[]{203, 282, 277, 285, 269, 283, 290, 84, 279, 272, 276, 275, 281, 289, 284, 271, 101, 287, 273, 280, 270, 291, 274, 278, 286, 288})) {
                    AddWayNode(ways, 1);
                    // With lookahead 282, only the skip path of ParseListTail applies and the
                    // value list starts at once. With 203, the separator is read first.
                    ParseListTail(ways);
                    ParseValueList(ways);
                    ListAddWithWayNode(results, ways, 0);
                }
            } while (ways.Count != 0);
            ways.MoveFrom(results);
        } finally {
            WayPointListCache.Put(results);
        }
    }
    /// <summary>
    /// Optional token 203. The skip path (branch 0) is tagged only when the lookahead can begin the
    /// value list that follows. The taken path (branch 1) reads 203, and both are merged.
    /// </summary>
    protected void ParseListTail(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            // This set is the loop test set of ParseExpressionList without 203.
            if (CheckLAToken(saved, new int[]{288, 282, 277, 285, 269, 283, 290, 84, 279, 272, 276, 275, 281, 289, 284, 271, 101, 287, 273, 280, 270, 291, 274, 278, 286})) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[]{203})) {
                AddWayNode(ways, 1);
                Expect(ways, 203);
            }
            // Merge order puts the taken paths first and then the skip paths, which are at the
            // earlier position.
            ways.AddFrom(saved);
        } finally {
            WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Either 217 alone (branch 0), or 229 followed by a literal row (branch 1).
    /// </summary>
    protected void ParseNotExpression(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(ways);
            WayPointList results = WayPointListCache.Get();
            try {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{217})) {
                    AddWayNode(ways, 0);
                    Expect(ways, 217);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{229})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 229);
                    // Only branch 1 calls a sub-rule, so only its paths can move past more than
                    // one token here.
                    ParseLiteralRow(ways);
                    results.AddFrom(ways);
                }
                ways.MoveFrom(results);
            } finally {
                WayPointListCache.Put(results);
            }
        } finally {
            WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Choice between the single tokens 9 (branch 0) and 8 (branch 1), in the snapshot-and-merge
    /// shape used by ParseSignOperator.
    /// </summary>
    protected void ParseBooleanLiteral(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(ways);
            WayPointList results = WayPointListCache.Get();
            try {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{9})) {
                    AddWayNode(ways, 0);
                    Expect(ways, 9);
                    results.AddFrom(ways);
                }
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new int[]{8})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 8);
                    results.AddFrom(ways);
                }
                ways.MoveFrom(results);
            } finally {
                WayPointListCache.Put(results);
            }
        } finally {
            WayPointListCache.Put(start);
        }
    }
}
