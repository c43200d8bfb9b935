/*
 * Parses a group of grammar rules over sets of way points rather than a single cursor, so several
 * parse paths can advance together. Each method returns at once on an empty set and then handles
 * one shape of rule. A choice saves the incoming set, restores it before every branch and gathers
 * each branch that passes its CheckLAToken test into a merged set. An optional rule keeps a skip
 * copy beside the taken path and adds both back, and a repeated rule loops until the live set is
 * empty while collecting every exit. AddWayNode records the branch number taken, and scratch lists
 * are rented from WayPointListCache and returned in finally blocks; some branches exist only while
 * fStrictLogicalExpressions is false.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class ExpressionParser2 : BaseParser {
    /// <summary>
    /// Two-way choice between token 12 (branch 0) and token 13 (branch 1), each consumed with
    /// Expect. Both checks run against the same saved input, and each branch that runs adds its
    /// outcome to merged, so the caller continues from the union of the branches taken.
    /// </summary>
    protected void ParseAlternativeKeywordPair(WayPointList wayPoints) {
        // An empty set means no live parse paths, so there is nothing to extend; returning here
        // also avoids renting the two scratch lists.
        if (wayPoints.Count == 0) {
            return;
        }
        // start keeps the incoming way points so every branch can restart from them, while the
        // branch work itself happens in wayPoints.
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(wayPoints);
            WayPointList merged = WayPointListCache.Get();
            try {
                // Restoring from start before each check lets branch 1 see the input as it was,
                // not the state left behind by branch 0.
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 12 })) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 12);
                    // merged is the only place a branch's outcome survives, because wayPoints is
                    // overwritten from start before the next branch.
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 13 })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 13);
                    merged.AddFrom(wayPoints);
                }
                // The merged outcomes of all branches taken become the set the caller continues
                // from.
                wayPoints.MoveFrom(merged);
            } finally {
                // Both finally blocks return the rented lists to WayPointListCache even when a
                // nested call throws, the inner list first and then the outer one.
                WayPointListCache.Put(merged);
            }
        } finally {
            WayPointListCache.Put(start);
        }
    }
    /// <summary>
    /// Two-way choice: branch 0 calls ParseCollation when the long token set is ahead, and branch 1
    /// calls ParseUnionOperands for 83, 41 or 82. The long set contains none of 83, 41 or 82, so no
    /// lookahead token selects both branches.
    /// </summary>
    protected void ParseExpressionGroupChoice(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(wayPoints);
            WayPointList merged = WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[]{145, 24, 213, 105, 135, 7, 240, 89, 209, 184, 170, 161, 188, 196, 165, 18, 60, 140, 143, 158, 141, 203, 171, 210, 148, 228, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 1, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 67, 195, 242, 3, 12, 229, 138, 14, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 23, 219, 201, 73, 214, 238, 102, 157, 80, 194, 172, 85, 115, 193, 127, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 22, 155, 202, 169, 146, 131, 69, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 77, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 68, 160, 129})) {
                    AddWayNode(wayPoints, 0);
                    ParseCollation(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[]{83, 41, 82})) {
                    AddWayNode(wayPoints, 1);
                    ParseUnionOperands(wayPoints);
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
    /// Optional rule. skipped holds the not-taken path, tagged branch 0 whatever token is ahead.
    /// The taken path, tagged branch 1, runs ParseKeywordPairSequence and then
    /// ParseExpressionGroupSequence. Both paths are added back together, so the caller continues
    /// from either outcome.
    /// </summary>
    protected void ParseOptionalKeywordPair(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try {
            // The skip copy has to be made before the branch below changes wayPoints.
            skipped.CopyFrom(wayPoints);
            AddWayNode(skipped, 0);
            // 12 and 13 are exactly the two tokens ParseKeywordPairSequence chooses between, and
            // it is the first call in this branch.
            if (CheckLAToken(wayPoints, new int[] { 12, 13 })) {
                AddWayNode(wayPoints, 1);
                ParseKeywordPairSequence(wayPoints);
                ParseExpressionGroupSequence(wayPoints);
            }
            wayPoints.AddFrom(skipped);
        } finally {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Same branches as ParseAlternativeKeywordPair: token 12 becomes branch 0 and token 13 becomes
    /// branch 1, each consumed with Expect and merged.
    /// </summary>
    protected void ParseKeywordPairSequence(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(wayPoints);
            WayPointList merged = WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 12 })) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 12);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 13 })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 13);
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
    /// Same branches, token sets and calls as ParseExpressionGroupChoice; ParseOptionalKeywordPair
    /// calls it after ParseKeywordPairSequence.
    /// </summary>
    protected void ParseExpressionGroupSequence(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(wayPoints);
            WayPointList merged = WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[]{145, 24, 213, 105, 135, 7, 240, 89, 209, 184, 170, 161, 188, 196, 165, 18, 60, 140, 143, 158, 141, 203, 171, 210, 148, 228, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 1, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 67, 195, 242, 3, 12, 229, 138, 14, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 23, 219, 201, 73, 214, 238, 102, 157, 80, 194, 172, 85, 115, 193, 127, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 22, 155, 202, 169, 146, 131, 69, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 77, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 68, 160, 129})) {
                    AddWayNode(wayPoints, 0);
                    ParseCollation(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[]{83, 41, 82})) {
                    AddWayNode(wayPoints, 1);
                    ParseUnionOperands(wayPoints);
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
    /// Three-way choice. Branch 0 (ParseGroupingSets) and branch 2 (ParseWhereClause) use two large
    /// sets that share most of their tokens, and both contain 42, the only token of branch 1
    /// (ParseOrderedSelectItems). Every branch restarts from start and adds into merged, so with 42
    /// ahead all three branches run and merged keeps the outcome of each.
    /// </summary>
    protected void ParseMultiTokenChoice(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(wayPoints);
            WayPointList merged = WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[]{145, 24, 213, 105, 135, 7, 240, 89, 209, 184, 170, 161, 188, 196, 165, 18, 60, 140, 143, 158, 141, 203, 171, 210, 148, 228, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 1, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 67, 195, 242, 3, 12, 229, 138, 14, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 23, 219, 201, 73, 214, 238, 102, 157, 80, 194, 172, 85, 115, 193, 127, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 155, 202, 169, 146, 131, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 77, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 160, 129})) {
                    AddWayNode(wayPoints, 0);
                    ParseGroupingSets(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                // Single-token check; 42 also passes the sets of branches 0 and 2.
                if (CheckLAToken(wayPoints, new int[] { 42 })) {
                    AddWayNode(wayPoints, 1);
                    ParseOrderedSelectItems(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                // This set differs from branch 0's set, so some tokens select only one of the two
                // large branches.
                if (CheckLAToken(wayPoints, new int[]{145, 191, 141, 213, 105, 7, 240, 89, 209, 184, 170, 228, 161, 188, 196, 165, 18, 60, 140, 143, 158, 203, 171, 210, 148, 1, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 127, 149, 237, 150, 231, 9, 224, 200, 22, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 67, 195, 242, 3, 156, 12, 229, 138, 14, 199, 20, 132, 134, 197, 99, 212, 19, 91, 205, 226, 2, 80, 219, 201, 73, 214, 238, 102, 157, 194, 172, 85, 115, 193, 135, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 155, 202, 169, 146, 131, 69, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 77, 94, 130, 144, 204, 68, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 160, 129})) {
                    AddWayNode(wayPoints, 2);
                    ParseWhereClause(wayPoints);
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
    /// Branch 0 exists only while fStrictLogicalExpressions is false. It parses an optional part
    /// through ParseOptionalTokenTail, then token 23, ParseSelectItemList2, token 66 and
    /// ParseSelectItemList2 again. Branch 1 calls ParseHavingClause. Example: with the flag off and
    /// 67 ahead, both branches run, since 67 is in both sets; with 23 ahead only branch 0 runs,
    /// since branch 1's set lacks 23.
    /// </summary>
    protected void ParseNonStrictLogicalTerm(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(wayPoints);
            WayPointList merged = WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(start);
                // With the flag set, branch 0 is skipped and only branch 1 can add to merged.
                if (!fStrictLogicalExpressions) {
                    // The lookahead is {67, 23} because the optional part may begin with 67 or be
                    // absent, which leaves 23 as the first token.
                    if (CheckLAToken(wayPoints, new int[] { 67, 23 })) {
                        AddWayNode(wayPoints, 0);
                        ParseOptionalTokenTail(wayPoints);
                        Expect(wayPoints, 23);
                        ParseSelectItemList2(wayPoints);
                        Expect(wayPoints, 66);
                        ParseSelectItemList2(wayPoints);
                        merged.AddFrom(wayPoints);
                    }
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[]{145, 24, 213, 105, 7, 240, 89, 209, 184, 170, 228, 161, 188, 196, 165, 18, 60, 140, 143, 158, 141, 203, 171, 210, 148, 1, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 127, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 67, 195, 242, 3, 12, 229, 138, 14, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 80, 219, 201, 73, 214, 238, 102, 157, 194, 172, 85, 115, 193, 135, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 155, 202, 169, 146, 131, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 77, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 160, 129})) {
                    AddWayNode(wayPoints, 1);
                    ParseHavingClause(wayPoints);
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
    /// Optional token 67. The skip path is tested against 23, the token both callers expect right
    /// after this call, and is tagged branch 0. The taken path is tagged branch 1 and consumes 67.
    /// Example: input "67 23" follows the taken path, while input "23" follows the skip path.
    /// </summary>
    protected void ParseOptionalTokenTail(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try {
            skipped.CopyFrom(wayPoints);
            // The skip path is tested on its own copy, so the check does not touch the way points
            // used for the taken path.
            if (CheckLAToken(skipped, new int[] { 23 })) {
                AddWayNode(skipped, 0);
            }
            if (CheckLAToken(wayPoints, new int[] { 67 })) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 67);
            }
            // Both outcomes are returned together, and the caller's Expect(wayPoints, 23) then
            // continues from each.
            wayPoints.AddFrom(skipped);
        } finally {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Repeated rule. collected starts as the input tagged branch 0, which is the exit after zero
    /// elements. Each pass tries one element (optional 67, then 23, a list, 66 and a list) and adds
    /// its outcome to collected. Unlike branch 0 of ParseNonStrictLogicalTerm, this element is not
    /// gated by fStrictLogicalExpressions.
    /// </summary>
    protected void ParseLogicalTermRepeated(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList collected = WayPointListCache.Get();
        try {
            collected.CopyFrom(wayPoints);
            AddWayNode(collected, 0);
            // The loop ends only when wayPoints is empty, so it depends on CheckLAToken and the
            // called parsers emptying it once no further element can start.
            do {
                if (CheckLAToken(wayPoints, new int[] { 67, 23 })) {
                    AddWayNode(wayPoints, 1);
                    ParseOptionalTailAlternate(wayPoints);
                    Expect(wayPoints, 23);
                    ParseSelectItemList2(wayPoints);
                    Expect(wayPoints, 66);
                    ParseSelectItemList2(wayPoints);
                    // Adding each pass's outcome to collected keeps the exits after one, two or
                    // more elements as well as the zero-element exit.
                    ListAddWithWayNode(collected, wayPoints, 0);
                }
            } while (wayPoints.Count != 0);
            // After the loop wayPoints is empty, so the caller receives collected in its place.
            wayPoints.MoveFrom(collected);
        } finally {
            WayPointListCache.Put(collected);
        }
    }
    /// <summary>
    /// Same as ParseOptionalTokenTail: the skip path is tested against 23 and tagged 0, and 67 is
    /// consumed on branch 1. ParseLogicalTermRepeated calls it before Expect(wayPoints, 23).
    /// </summary>
    protected void ParseOptionalTailAlternate(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try {
            skipped.CopyFrom(wayPoints);
            if (CheckLAToken(skipped, new int[] { 23 })) {
                AddWayNode(skipped, 0);
            }
            if (CheckLAToken(wayPoints, new int[] { 67 })) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 67);
            }
            wayPoints.AddFrom(skipped);
        } finally {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Branch 0 is an empty alternative: with fStrictLogicalExpressions false and 67, 69, 22 or 68
    /// ahead, it records node 0 and consumes nothing, leaving the token to whatever the caller
    /// parses next. Branch 1 calls ParseSelectItemList2. Branch 1's set contains none of those four
    /// tokens, so in strict mode they select no branch.
    /// </summary>
    protected void ParseNotOperatorOrTerm(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(wayPoints);
            WayPointList merged = WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(start);
                // The flag is tested first, and because of && the token check is not made at all
                // in strict mode.
                if (!fStrictLogicalExpressions && CheckLAToken(wayPoints, new int[]{67, 69, 22, 68})) {
                    AddWayNode(wayPoints, 0);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[]{145, 141, 213, 105, 7, 240, 89, 209, 184, 170, 228, 161, 188, 196, 165, 18, 60, 140, 143, 158, 203, 171, 210, 148, 1, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 127, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 77, 195, 242, 3, 12, 229, 138, 14, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 80, 219, 201, 73, 214, 238, 102, 157, 194, 172, 85, 115, 193, 135, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 155, 202, 169, 146, 131, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 160, 129})) {
                    AddWayNode(wayPoints, 1);
                    ParseSelectItemList2(wayPoints);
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
    /// Optional token 67. The skip path is tested against 68, 69 and 22, the three tokens that
    /// ParseRangeOperatorChoice selects on, and is tagged branch 0. The taken path is tagged branch
    /// 1 and consumes 67 with Expect.
    /// </summary>
    protected void ParseOptionalPrefixToken67(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try {
            skipped.CopyFrom(wayPoints);
            if (CheckLAToken(skipped, new int[]{68, 69, 22})) {
                AddWayNode(skipped, 0);
            }
            if (CheckLAToken(wayPoints, new int[] { 67 })) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 67);
            }
            wayPoints.AddFrom(skipped);
        } finally {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Three-way choice on single tokens that share nothing: 22 gives branch 0, 68 gives branch 1,
    /// and 69 gives branch 2.
    /// </summary>
    protected void ParseRangeOperatorChoice(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(wayPoints);
            WayPointList merged = WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 22 })) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 22);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 68 })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 68);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[] { 69 })) {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 69);
                    // Only 69 is part of the lookahead check, so the following 70 is checked by
                    // this Expect alone.
                    Expect(wayPoints, 70);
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
    /// Optional clause. The skip path is tagged branch 0 whatever token is ahead. With 71 ahead,
    /// the taken path is tagged branch 1, consumes 71 and then parses ParseSelectItemList2.
    /// </summary>
    protected void ParseTokenSeventyOneClause(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try {
            skipped.CopyFrom(wayPoints);
            AddWayNode(skipped, 0);
            if (CheckLAToken(wayPoints, new int[] { 71 })) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 71);
                // The list is parsed only on the taken path; the skip path rejoins without it.
                ParseSelectItemList2(wayPoints);
            }
            wayPoints.AddFrom(skipped);
        } finally {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Branch 0 needs fStrictLogicalExpressions false and 178 or 10 ahead, and runs
    /// ParseEscapeClause followed by ParseComparisonTail2. Branch 1 needs IsNotReserved and the
    /// large set, and calls ParseFromClause. Both 178 and 10 are in branch 1's set, so with the
    /// flag off either token can start both branches at once.
    /// </summary>
    protected void ParseNonStrictComparison(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(wayPoints);
            WayPointList merged = WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(start);
                if (!fStrictLogicalExpressions) {
                    if (CheckLAToken(wayPoints, new int[] { 178, 10 })) {
                        AddWayNode(wayPoints, 0);
                        ParseEscapeClause(wayPoints);
                        ParseComparisonTail2(wayPoints);
                        merged.AddFrom(wayPoints);
                    }
                }
                wayPoints.CopyFrom(start);
                // IsNotReserved is evaluated before the token set, and both must pass for branch 1
                // to run.
                if (IsNotReserved(wayPoints) && CheckLAToken(wayPoints, new int[]{145, 141, 213, 105, 7, 240, 89, 209, 184, 170, 228, 161, 188, 196, 165, 18, 60, 140, 143, 158, 203, 171, 210, 148, 1, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 127, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 77, 195, 242, 3, 12, 229, 138, 14, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 80, 219, 201, 73, 214, 238, 102, 157, 194, 172, 85, 115, 193, 135, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 155, 202, 169, 146, 131, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 160, 129})) {
                    AddWayNode(wayPoints, 1);
                    ParseFromClause(wayPoints);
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
    /// Two-way choice: ParseFromClause for the large set, or ParseUnionOperands for 83, 41 or 82.
    /// The large set holds none of those three tokens, so one lookahead token never selects both
    /// branches.
    /// </summary>
    protected void ParseComparisonTail2(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList start = WayPointListCache.Get();
        try {
            start.MoveFrom(wayPoints);
            WayPointList merged = WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[]{145, 141, 213, 105, 7, 240, 89, 209, 184, 170, 228, 161, 188, 196, 165, 18, 60, 140, 143, 158, 203, 171, 210, 148, 1, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 127, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 77, 195, 242, 3, 12, 229, 138, 14, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 80, 219, 201, 73, 214, 238, 102, 157, 194, 172, 85, 115, 193, 135, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 155, 202, 169, 146, 131, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 160, 129})) {
                    AddWayNode(wayPoints, 0);
                    ParseFromClause(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(start);
                if (CheckLAToken(wayPoints, new int[]{83, 41, 82})) {
                    AddWayNode(wayPoints, 1);
                    ParseUnionOperands(wayPoints);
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
    /// Repeated rule. collected starts as the input tagged branch 0 for the zero-element exit. Each
    /// pass with 178 or 10 ahead records node 1 and runs ParseEscapeClause and ParseLeadingOperand.
    /// Unlike branch 0 of ParseNonStrictComparison, this element ends with ParseLeadingOperand and
    /// has no flag check.
    /// </summary>
    protected void ParseComparisonRepeated(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList collected = WayPointListCache.Get();
        try {
            collected.CopyFrom(wayPoints);
            AddWayNode(collected, 0);
            // As in ParseLogicalTermRepeated, the loop stops only once wayPoints is empty.
            do {
                if (CheckLAToken(wayPoints, new int[] { 178, 10 })) {
                    AddWayNode(wayPoints, 1);
                    ParseEscapeClause(wayPoints);
                    ParseLeadingOperand(wayPoints);
                    ListAddWithWayNode(collected, wayPoints, 0);
                }
            } while (wayPoints.Count != 0);
            // wayPoints is empty here, and collected, which holds every exit, becomes the result.
            wayPoints.MoveFrom(collected);
        } finally {
            WayPointListCache.Put(collected);
        }
    }
}
}
