/*
 * Implements grammar rules for predicates, comparison, sort and additive operators, and their
 * optional parts, in a parser that follows every viable path at once rather than committing to
 * one. Each rule receives the set of live paths in a WayPointList and hands the surviving or
 * extended paths back through the same list. At a choice point, a rule saves the incoming set and
 * restores it before trying each alternative whose lookahead matches. It then tags each matching
 * alternative with its index through AddWayNode and gathers the results. Optional parts and
 * repeats merge a tagged skip path with the parsed path, and all scratch lists are borrowed from
 * WayPointListCache and returned in finally blocks.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class QueryGrammarParser : BaseParser
{
    /// <summary>
    /// Chooses between a from-item branch (way node 0) and a where-clause branch (way node 1) for
    /// the paths in currNodes, and returns the union of the paths from whichever branches matched.
    /// </summary>
    protected void ParseOptionalPrefixOperand(WayPointList currNodes)
    {
        // An empty path set means every path already died upstream, so the rule does nothing and
        // takes no lists from the pool.
        if (currNodes.Count == 0)
        {
            return;
        }
        // Both scratch lists come from WayPointListCache and go back in the finally blocks, so the
        // pool gets them back even when a nested parse call throws.
        WayPointList currNodes2 = WayPointListCache.Get();
        try
        {
            // The incoming paths are parked in currNodes2 so that each alternative below can start
            // again from the same entry set.
            currNodes2.MoveFrom(currNodes);
            WayPointList list2 = WayPointListCache.Get();
            try
            {
                // The saved entry set is restored before every alternative, because the previous
                // branch's parse calls have moved currNodes forward.
                currNodes.CopyFrom(currNodes2);
                // The branch takes 0xc4 only when the token checked by CheckLA2NotToken is none of
                // 0xaf, 0x29 or 0x95. In ParsePredicate those are exactly the tokens that come
                // right after an optional 0xc4 in alternatives 2 to 4.
                if (this.CheckLA2NotToken(currNodes, new int[] { 0xaf, 0x29, 0x95 }) && this.CheckLAToken(currNodes, new int[] { 0xc4 }))
                {
                    // Way node 0 records on each path that the first alternative was taken. The
                    // number is the alternative's position in this rule, not a token.
                    base.AddWayNode(currNodes, 0);
                    this.Expect(currNodes, 0xc4);
                    this.ParseFromItem(currNodes);
                    // The paths produced by this branch are collected in list2, and the loop
                    // continues with the next alternative instead of stopping. If both lookahead
                    // tests pass, both branches contribute paths.
                    list2.AddFrom(currNodes);
                }
                currNodes.CopyFrom(currNodes2);
                if (this.CheckLAToken(currNodes, new int[] { 
                    396, 169, 69, 192, 240, 401, 391, 135, 100, 7, 16, 173, 193, 188, 37, 191, 96, 167, 91, 4, 
                    78, 220, 342, 264, 361, 168, 12, 5, 161, 414, 147, 156, 172, 40, 360, 67, 303, 424, 114, 419, 
                    292, 335, 415, 118, 18, 358, 26, 410, 354, 138, 151, 397, 124, 24, 157, 51, 241, 215, 209, 418, 
                    164, 190, 402, 395, 262, 177, 388, 82, 101, 144, 244, 432, 25, 77, 165, 221, 213, 136, 166, 143, 
                    50, 8, 382, 301, 326, 68, 75, 305, 83, 43, 352, 404, 430, 339, 227, 369, 61, 98, 94, 159, 
                    398, 217, 340, 199, 22, 39, 23, 368, 235, 186, 139, 333, 49, 14, 232, 92, 374, 137, 162, 130, 
                    11, 29, 212, 258, 9, 371, 116, 416, 285, 30, 214, 224, 295, 35, 319, 242, 121, 53, 253, 189, 
                    19, 131, 343, 420, 257, 400, 357, 390, 109, 174, 417, 353, 80, 273, 278, 65, 393, 97, 266, 171, 
                    129, 351, 383, 110, 300, 73, 64, 366, 72, 389, 178, 202, 385, 216, 203, 355, 338, 332, 230, 239, 
                    142, 154, 299, 57, 17, 284, 259, 325, 207, 381, 431, 104, 334, 280, 282, 370, 222, 70, 405, 141, 
                    281, 286, 115, 13, 387, 291, 140, 81, 102, 79, 76, 55, 254, 283, 302, 45, 149, 122, 345, 87, 
                    428, 194, 277, 270, 293, 180, 34, 163, 245, 434, 211, 59, 346, 384, 125, 218, 175, 113, 106, 155, 
                    183, 261, 44, 132, 276, 365, 297, 347, 197, 379, 246, 408, 348, 10, 84, 195, 272, 103, 238, 429, 
                    359, 250, 392, 427, 225, 341, 128, 185, 2, 394, 375, 426, 33, 112, 58, 105, 274, 403, 170, 219, 
                    93, 145, 54, 210, 41, 271, 265, 255, 153, 228, 146, 117, 367, 229, 324, 298, 349, 66, 260, 279, 
                    362, 48, 425, 234, 243, 152, 127, 63, 294, 99, 89, 206, 47, 200, 252, 148, 28, 181, 356, 306, 
                    406, 134, 380, 31, 46, 231, 71, 32, 226, 123, 158, 288, 196, 422, 323, 376, 407, 296, 56, 249, 
                    413, 38, 111, 263, 290, 268, 88, 275, 119, 74, 350, 312, 247, 363, 108, 182, 411, 322, 435, 377, 
                    399, 256, 86, 27, 320, 42, 304, 3, 126, 289, 344, 378, 187, 198, 421, 179, 287, 248, 364, 20, 
                    184, 409, 386, 95, 433, 267, 21, 107, 15, 372, 251, 423, 6, 62, 436, 85, 201, 160, 237, 437, 
                    120, 269, 412, 176, 36, 223, 60, 373, 321, 90, 233, 236, 52, 133
                 }))
                {
                    base.AddWayNode(currNodes, 1);
                    this.ParseWhereClause(currNodes);
                    list2.AddFrom(currNodes);
                }
                // list2 now holds the union of every matching branch. When no lookahead matched,
                // it holds nothing.
                currNodes.MoveFrom(list2);
            }
            finally
            {
                WayPointListCache.Put(list2);
            }
        }
        finally
        {
            WayPointListCache.Put(currNodes2);
        }
    }

    /// <summary>
    /// Parses one operand of a logical expression, either through ParseHavingClause (way node 0) or
    /// as a select body with an optional logical suffix (way node 1).
    /// </summary>
    protected void ParseLogicalOperand(WayPointList currNodes)
    {
        if (currNodes.Count == 0)
        {
            return;
        }
        WayPointList currNodes2 = WayPointListCache.Get();
        try
        {
            currNodes2.MoveFrom(currNodes);
            WayPointList list2 = WayPointListCache.Get();
            try
            {
                currNodes.CopyFrom(currNodes2);
                // When fStrictLogicalExpressions is set, the having-clause branch is never tried,
                // so only the select-body branch can produce paths. The eleven tokens here are the
                // union of the tokens that open ParsePredicate's five alternatives.
                if (!this.fStrictLogicalExpressions && this.CheckLAToken(currNodes, new int[] { 0x143, 0x13f, 0x29, 320, 0x95, 0x144, 0x141, 0xc4, 0xaf, 0x142, 0xa6 }))
                {
                    base.AddWayNode(currNodes, 0);
                    this.ParseHavingClause(currNodes);
                    list2.AddFrom(currNodes);
                }
                currNodes.CopyFrom(currNodes2);
                // This set overlaps the first branch's tokens wherever both contain the same
                // token. In that case both branches run from the same saved entry set, and their
                // paths are merged.
                if (this.CheckLAToken(currNodes, new int[] { 
                    396, 169, 69, 192, 240, 401, 391, 135, 100, 7, 16, 173, 193, 188, 37, 191, 96, 167, 91, 4, 
                    78, 220, 264, 361, 168, 12, 5, 161, 414, 147, 156, 172, 40, 360, 67, 303, 424, 290, 419, 292, 
                    335, 415, 118, 18, 358, 26, 410, 354, 138, 151, 397, 124, 58, 24, 157, 51, 241, 215, 209, 305, 
                    164, 190, 402, 395, 262, 177, 388, 82, 101, 144, 432, 25, 77, 165, 221, 213, 136, 166, 143, 50, 
                    8, 382, 301, 326, 68, 75, 342, 83, 43, 352, 404, 430, 339, 227, 369, 61, 98, 94, 159, 398, 
                    217, 340, 199, 22, 39, 23, 368, 235, 186, 139, 333, 49, 14, 232, 92, 374, 137, 162, 130, 11, 
                    29, 212, 258, 9, 371, 116, 416, 285, 30, 214, 224, 295, 35, 242, 121, 53, 253, 189, 19, 131, 
                    343, 420, 257, 400, 357, 390, 109, 417, 80, 273, 278, 65, 393, 97, 266, 171, 129, 383, 110, 300, 
                    73, 64, 366, 72, 389, 178, 202, 385, 216, 203, 355, 338, 332, 230, 239, 142, 154, 299, 57, 17, 
                    284, 259, 325, 207, 381, 431, 104, 334, 280, 282, 370, 114, 222, 289, 70, 405, 141, 281, 286, 115, 
                    13, 387, 291, 140, 81, 102, 79, 76, 55, 254, 283, 302, 45, 174, 122, 87, 428, 194, 277, 270, 
                    293, 180, 34, 163, 245, 434, 211, 59, 346, 384, 125, 218, 175, 113, 106, 155, 183, 345, 44, 132, 
                    276, 365, 297, 347, 197, 379, 246, 408, 348, 10, 84, 195, 272, 103, 238, 429, 359, 250, 392, 427, 
                    225, 341, 128, 185, 2, 394, 375, 426, 33, 112, 244, 105, 274, 403, 170, 219, 93, 145, 54, 210, 
                    41, 271, 265, 255, 153, 228, 146, 117, 367, 229, 298, 349, 66, 260, 279, 362, 48, 425, 234, 243, 
                    152, 127, 63, 294, 99, 89, 206, 47, 418, 200, 252, 148, 28, 181, 356, 306, 406, 134, 380, 31, 
                    46, 231, 71, 32, 226, 123, 158, 288, 196, 422, 353, 376, 407, 296, 56, 249, 413, 38, 111, 263, 
                    261, 268, 88, 275, 119, 74, 350, 312, 247, 363, 108, 182, 411, 436, 435, 377, 399, 256, 86, 27, 
                    351, 42, 304, 3, 126, 251, 344, 378, 187, 198, 421, 179, 287, 248, 364, 20, 184, 409, 386, 95, 
                    433, 267, 21, 107, 15, 372, 423, 6, 62, 85, 201, 160, 237, 437, 120, 269, 412, 176, 36, 223, 
                    60, 373, 90, 233, 236, 52, 133
                 }))
                {
                    base.AddWayNode(currNodes, 1);
                    this.ParseSelectBody(currNodes);
                    // The suffix sees only the paths that ParseSelectBody left alive and may
                    // extend them with a having clause.
                    this.ParseOptionalLogicalSuffix(currNodes);
                    list2.AddFrom(currNodes);
                }
                currNodes.MoveFrom(list2);
            }
            finally
            {
                WayPointListCache.Put(list2);
            }
        }
        finally
        {
            WayPointListCache.Put(currNodes2);
        }
    }

    /// <summary>
    /// Adds an optional having-clause part to the paths. The result keeps both the paths that skip
    /// it and the paths that parse it.
    /// </summary>
    protected void ParseOptionalLogicalSuffix(WayPointList currNodes)
    {
        if (currNodes.Count == 0)
        {
            return;
        }
        WayPointList currNodes2 = WayPointListCache.Get();
        try
        {
            currNodes2.CopyFrom(currNodes);
            // The copy is the skip path. It is tagged with way node 0 before anything is parsed,
            // so the skip path is always kept in the result.
            this.AddWayNode(currNodes2, 0);
            // This is the same eleven-token set used in ParseLogicalOperand, so the present branch
            // is taken on the same lookahead as the non-strict branch there.
            if (this.CheckLAToken(currNodes, new int[] { 0x143, 0x13f, 0x29, 320, 0x95, 0x144, 0x141, 0xc4, 0xaf, 0x142, 0xa6 }))
            {
                base.AddWayNode(currNodes, 1);
                this.ParseHavingClause(currNodes);
            }
            // The parsed paths (way node 1) and the skip paths (way node 0) are merged into
            // currNodes, so the caller continues along both.
            currNodes.AddFrom(currNodes2);
        }
        finally
        {
            WayPointListCache.Put(currNodes2);
        }
    }

    /// <summary>
    /// Parses one predicate through five alternatives, tagged 0 to 4. They are chosen by lookahead,
    /// and more than one may run on the same input.
    /// </summary>
    protected void ParsePredicate(WayPointList currNodes)
    {
        if (currNodes.Count == 0)
        {
            return;
        }
        WayPointList currNodes2 = WayPointListCache.Get();
        try
        {
            currNodes2.MoveFrom(currNodes);
            WayPointList list2 = WayPointListCache.Get();
            try
            {
                currNodes.CopyFrom(currNodes2);
                // These six tokens are exactly the operators ParseComparisonOperator accepts.
                if (this.CheckLAToken(currNodes, new int[] { 0x143, 0x13f, 320, 0x144, 0x141, 0x142 }))
                {
                    base.AddWayNode(currNodes, 0);
                    this.ParseOrderItemsList(currNodes);
                    this.ParseWhereClause(currNodes);
                    list2.AddFrom(currNodes);
                }
                currNodes.CopyFrom(currNodes2);
                if (this.CheckLAToken(currNodes, new int[] { 0xa6 }))
                {
                    base.AddWayNode(currNodes, 1);
                    // The token 0xa6 opens this alternative, an optional 0xc4 may follow via
                    // ParseOptionalSecondKeyword, and 0xc6 must close it.
                    this.Expect(currNodes, 0xa6);
                    this.ParseOptionalSecondKeyword(currNodes);
                    this.Expect(currNodes, 0xc6);
                    list2.AddFrom(currNodes);
                }
                currNodes.CopyFrom(currNodes2);
                // With 0xc4 as the lookahead, alternatives 2, 3 and 4 all pass their checks. All
                // three run from the same saved entry set, and only the paths that survive their
                // Expect calls end up in list2.
                if (this.CheckLAToken(currNodes, new int[] { 0xc4, 0xaf }))
                {
                    base.AddWayNode(currNodes, 2);
                    // An optional leading 0xc4 comes first, then 0xaf is required, then a select
                    // body and an optional 0x71 clause from ParseOptionalTrailingClause.
                    this.ParseOptionalFirstKeyword(currNodes);
                    this.Expect(currNodes, 0xaf);
                    this.ParseSelectBody(currNodes);
                    this.ParseOptionalTrailingClause(currNodes);
                    list2.AddFrom(currNodes);
                }
                currNodes.CopyFrom(currNodes2);
                if (this.CheckLAToken(currNodes, new int[] { 0xc4, 0x29 }))
                {
                    base.AddWayNode(currNodes, 3);
                    // This alternative is an optional 0xc4, then 0x29, then a select body, then
                    // token 30, then a second select body.
                    this.ParseOptionalLeadingName(currNodes);
                    this.Expect(currNodes, 0x29);
                    this.ParseSelectBody(currNodes);
                    this.Expect(currNodes, 30);
                    this.ParseSelectBody(currNodes);
                    list2.AddFrom(currNodes);
                }
                currNodes.CopyFrom(currNodes2);
                if (this.CheckLAToken(currNodes, new int[] { 0x95, 0xc4 }))
                {
                    base.AddWayNode(currNodes, 4);
                    // This alternative is an optional 0xc4, then 0x95, then the contents of
                    // ParseOptionalRangeBounds enclosed between 0x138 and 0x139.
                    this.ParseOptionalLeadingIdentifier(currNodes);
                    this.Expect(currNodes, 0x95);
                    this.Expect(currNodes, 0x138);
                    this.ParseOptionalRangeBounds(currNodes);
                    this.Expect(currNodes, 0x139);
                    list2.AddFrom(currNodes);
                }
                currNodes.MoveFrom(list2);
            }
            finally
            {
                WayPointListCache.Put(list2);
            }
        }
        finally
        {
            WayPointListCache.Put(currNodes2);
        }
    }

    /// <summary>
    /// Handles an optional 0xc4 before the closing 0xc6 in ParsePredicate's alternative 1. Paths
    /// that skip it are tagged 0, and paths that consume it are tagged 1.
    /// </summary>
    protected void ParseOptionalSecondKeyword(WayPointList currNodes)
    {
        if (currNodes.Count == 0)
        {
            return;
        }
        WayPointList currNodes2 = WayPointListCache.Get();
        try
        {
            currNodes2.CopyFrom(currNodes);
            // The skip path is tagged only when the next token is 0xc6, which ParsePredicate then
            // expects. Otherwise the untagged copy is still merged back at the end.
            if (this.CheckLAToken(currNodes2, new int[] { 0xc6 }))
            {
                base.AddWayNode(currNodes2, 0);
            }
            // The lookahead check runs on the original paths, so the 0xc4 branch is decided
            // independently of the skip-path test above.
            if (this.CheckLAToken(currNodes, new int[] { 0xc4 }))
            {
                base.AddWayNode(currNodes, 1);
                this.Expect(currNodes, 0xc4);
            }
            // The result is the union of the consumed-0xc4 paths and the skipped-0xc4 paths.
            currNodes.AddFrom(currNodes2);
        }
        finally
        {
            WayPointListCache.Put(currNodes2);
        }
    }

    /// <summary>
    /// Same shape as ParseOptionalSecondKeyword, but for the optional 0xc4 before 0xaf in
    /// ParsePredicate's alternative 2.
    /// </summary>
    protected void ParseOptionalFirstKeyword(WayPointList currNodes)
    {
        if (currNodes.Count == 0)
        {
            return;
        }
        WayPointList currNodes2 = WayPointListCache.Get();
        try
        {
            currNodes2.CopyFrom(currNodes);
            // The skip path is tagged when the lookahead is 0xaf, the token ParsePredicate expects
            // right after this rule.
            if (this.CheckLAToken(currNodes2, new int[] { 0xaf }))
            {
                base.AddWayNode(currNodes2, 0);
            }
            if (this.CheckLAToken(currNodes, new int[] { 0xc4 }))
            {
                base.AddWayNode(currNodes, 1);
                this.Expect(currNodes, 0xc4);
            }
            currNodes.AddFrom(currNodes2);
        }
        finally
        {
            WayPointListCache.Put(currNodes2);
        }
    }

    /// <summary>
    /// Handles an optional 0x71 followed by a select body. Unlike the keyword rules above, the skip
    /// path needs no lookahead test.
    /// </summary>
    protected void ParseOptionalTrailingClause(WayPointList currNodes)
    {
        if (currNodes.Count == 0)
        {
            return;
        }
        WayPointList currNodes2 = WayPointListCache.Get();
        try
        {
            currNodes2.CopyFrom(currNodes);
            // The skip copy is tagged with way node 0 unconditionally, so the paths that end
            // before 0x71 always survive.
            base.AddWayNode(currNodes2, 0);
            // When 0x71 is next, the original paths consume it and a select body, and are tagged
            // 1.
            if (this.CheckLAToken(currNodes, new int[] { 0x71 }))
            {
                base.AddWayNode(currNodes, 1);
                this.Expect(currNodes, 0x71);
                this.ParseSelectBody(currNodes);
            }
            currNodes.AddFrom(currNodes2);
        }
        finally
        {
            WayPointListCache.Put(currNodes2);
        }
    }

    /// <summary>
    /// Handles the optional 0xc4 in ParsePredicate's alternative 3, where 0x29 is required next.
    /// </summary>
    protected void ParseOptionalLeadingName(WayPointList currNodes)
    {
        if (currNodes.Count == 0)
        {
            return;
        }
        WayPointList currNodes2 = WayPointListCache.Get();
        try
        {
            currNodes2.CopyFrom(currNodes);
            // The skip path is tagged 0 only when the lookahead is 0x29, the token that follows
            // this rule in its caller.
            if (this.CheckLAToken(currNodes2, new int[] { 0x29 }))
            {
                base.AddWayNode(currNodes2, 0);
            }
            if (this.CheckLAToken(currNodes, new int[] { 0xc4 }))
            {
                base.AddWayNode(currNodes, 1);
                this.Expect(currNodes, 0xc4);
            }
            currNodes.AddFrom(currNodes2);
        }
        finally
        {
            WayPointListCache.Put(currNodes2);
        }
    }

    /// <summary>
    /// Handles the optional 0xc4 in ParsePredicate's alternative 4, where 0x95 is required next.
    /// </summary>
    protected void ParseOptionalLeadingIdentifier(WayPointList currNodes)
    {
        if (currNodes.Count == 0)
        {
            return;
        }
        WayPointList currNodes2 = WayPointListCache.Get();
        try
        {
            currNodes2.CopyFrom(currNodes);
            // The skip path is tagged 0 when 0x95 is the lookahead, which matches the Expect that
            // follows in ParsePredicate.
            if (this.CheckLAToken(currNodes2, new int[] { 0x95 }))
            {
                base.AddWayNode(currNodes2, 0);
            }
            if (this.CheckLAToken(currNodes, new int[] { 0xc4 }))
            {
                base.AddWayNode(currNodes, 1);
                this.Expect(currNodes, 0xc4);
            }
            currNodes.AddFrom(currNodes2);
        }
        finally
        {
            WayPointListCache.Put(currNodes2);
        }
    }

    /// <summary>
    /// Parses what sits between 0x138 and 0x139 in ParsePredicate's alternative 4. Alternative 0
    /// goes through ParseWayPointFactor, and alternative 1 goes through ParseSubQueryList.
    /// </summary>
    protected void ParseOptionalRangeBounds(WayPointList currNodes)
    {
        if (currNodes.Count == 0)
        {
            return;
        }
        WayPointList currNodes2 = WayPointListCache.Get();
        try
        {
            currNodes2.MoveFrom(currNodes);
            WayPointList list2 = WayPointListCache.Get();
            try
            {
                currNodes.CopyFrom(currNodes2);
                // A nested 0x138 or the token 0xf2 selects ParseWayPointFactor.
                if (this.CheckLAToken(currNodes, new int[] { 0xf2, 0x138 }))
                {
                    base.AddWayNode(currNodes, 0);
                    this.ParseWayPointFactor(currNodes);
                    list2.AddFrom(currNodes);
                }
                currNodes.CopyFrom(currNodes2);
                // Paths whose lookahead is in this long set are parsed as a sub-query list. If a
                // token is in both sets, both alternatives contribute paths.
                if (this.CheckLAToken(currNodes, new int[] { 
                    396, 169, 69, 192, 240, 401, 391, 135, 100, 7, 16, 173, 193, 188, 37, 191, 96, 167, 91, 4, 
                    78, 220, 342, 264, 361, 168, 12, 5, 161, 414, 147, 156, 172, 40, 360, 67, 303, 424, 114, 419, 
                    292, 335, 415, 118, 18, 358, 26, 410, 354, 138, 151, 397, 124, 24, 157, 51, 241, 215, 209, 418, 
                    164, 190, 402, 395, 262, 177, 388, 82, 101, 144, 244, 432, 25, 77, 165, 221, 213, 136, 166, 143, 
                    50, 8, 382, 301, 326, 68, 75, 305, 83, 43, 352, 404, 430, 339, 227, 369, 61, 98, 94, 159, 
                    398, 217, 340, 199, 22, 39, 23, 368, 235, 186, 139, 333, 49, 14, 232, 92, 374, 137, 162, 130, 
                    11, 29, 212, 258, 9, 371, 116, 416, 285, 30, 214, 224, 295, 35, 319, 242, 121, 53, 253, 189, 
                    19, 131, 343, 420, 257, 400, 357, 390, 109, 174, 417, 353, 80, 273, 278, 65, 393, 97, 266, 171, 
                    129, 351, 383, 110, 300, 73, 64, 366, 72, 389, 178, 202, 385, 216, 203, 355, 338, 332, 230, 239, 
                    142, 154, 299, 57, 17, 284, 259, 325, 207, 381, 431, 104, 334, 280, 282, 370, 222, 70, 405, 141, 
                    281, 286, 115, 13, 387, 291, 140, 81, 102, 79, 76, 55, 254, 283, 302, 45, 149, 122, 345, 87, 
                    428, 194, 277, 270, 293, 180, 34, 163, 245, 434, 211, 59, 346, 384, 125, 218, 175, 113, 106, 155, 
                    183, 261, 44, 132, 276, 365, 297, 347, 197, 379, 246, 408, 348, 10, 84, 195, 272, 103, 238, 429, 
                    359, 250, 392, 427, 225, 341, 128, 185, 2, 394, 375, 426, 33, 112, 58, 105, 274, 403, 170, 219, 
                    93, 145, 54, 210, 41, 271, 265, 255, 153, 228, 146, 117, 367, 229, 324, 298, 349, 66, 260, 279, 
                    362, 48, 425, 234, 243, 152, 127, 63, 294, 99, 89, 206, 47, 200, 252, 148, 28, 181, 356, 306, 
                    406, 134, 380, 31, 46, 231, 71, 32, 226, 123, 158, 288, 196, 422, 323, 376, 407, 296, 56, 249, 
                    413, 38, 111, 263, 290, 268, 88, 275, 119, 74, 350, 312, 247, 363, 108, 182, 411, 322, 435, 377, 
                    399, 256, 86, 27, 320, 42, 304, 3, 126, 289, 344, 378, 187, 198, 421, 179, 287, 248, 364, 20, 
                    184, 409, 386, 95, 433, 267, 21, 107, 15, 372, 251, 423, 6, 62, 436, 85, 201, 160, 237, 437, 
                    120, 269, 412, 176, 36, 223, 60, 373, 321, 90, 233, 236, 52, 133
                 }))
                {
                    base.AddWayNode(currNodes, 1);
                    this.ParseSubQueryList(currNodes);
                    list2.AddFrom(currNodes);
                }
                currNodes.MoveFrom(list2);
            }
            finally
            {
                WayPointListCache.Put(list2);
            }
        }
        finally
        {
            WayPointListCache.Put(currNodes2);
        }
    }

    /// <summary>
    /// Accepts exactly one of six comparison tokens. Each token has its own alternative, tagged 0
    /// to 5 in the order 0x13f, 320, 0x141, 0x142, 0x143, 0x144.
    /// </summary>
    protected void ParseComparisonOperator(WayPointList currNodes)
    {
        if (currNodes.Count == 0)
        {
            return;
        }
        WayPointList currNodes2 = WayPointListCache.Get();
        try
        {
            currNodes2.MoveFrom(currNodes);
            WayPointList list2 = WayPointListCache.Get();
            try
            {
                currNodes.CopyFrom(currNodes2);
                // Every alternative is checked, but because the token sets do not overlap, a given
                // path's lookahead can pass at most one of them.
                if (this.CheckLAToken(currNodes, new int[] { 0x13f }))
                {
                    base.AddWayNode(currNodes, 0);
                    this.Expect(currNodes, 0x13f);
                    list2.AddFrom(currNodes);
                }
                currNodes.CopyFrom(currNodes2);
                if (this.CheckLAToken(currNodes, new int[] { 320 }))
                {
                    base.AddWayNode(currNodes, 1);
                    this.Expect(currNodes, 320);
                    list2.AddFrom(currNodes);
                }
                currNodes.CopyFrom(currNodes2);
                if (this.CheckLAToken(currNodes, new int[] { 0x141 }))
                {
                    base.AddWayNode(currNodes, 2);
                    this.Expect(currNodes, 0x141);
                    list2.AddFrom(currNodes);
                }
                currNodes.CopyFrom(currNodes2);
                if (this.CheckLAToken(currNodes, new int[] { 0x142 }))
                {
                    base.AddWayNode(currNodes, 3);
                    this.Expect(currNodes, 0x142);
                    list2.AddFrom(currNodes);
                }
                currNodes.CopyFrom(currNodes2);
                if (this.CheckLAToken(currNodes, new int[] { 0x143 }))
                {
                    base.AddWayNode(currNodes, 4);
                    this.Expect(currNodes, 0x143);
                    list2.AddFrom(currNodes);
                }
                currNodes.CopyFrom(currNodes2);
                if (this.CheckLAToken(currNodes, new int[] { 0x144 }))
                {
                    base.AddWayNode(currNodes, 5);
                    this.Expect(currNodes, 0x144);
                    list2.AddFrom(currNodes);
                }
                // When none of the six tokens matched, list2 holds nothing.
                currNodes.MoveFrom(list2);
            }
            finally
            {
                WayPointListCache.Put(list2);
            }
        }
        finally
        {
            WayPointListCache.Put(currNodes2);
        }
    }

    /// <summary>
    /// Parses zero or more repetitions of a sort direction followed by a select head. Every
    /// repetition count that the input allows is kept as a separate path in the result.
    /// </summary>
    protected void ParseOrderedItems(WayPointList currNodes)
    {
        if (currNodes.Count == 0)
        {
            return;
        }
        WayPointList currNodes2 = WayPointListCache.Get();
        try
        {
            currNodes2.CopyFrom(currNodes);
            // The copy tagged with way node 0 is the zero-repetition exit and forms the start of
            // the result.
            base.AddWayNode(currNodes2, 0);
            // Each pass extends the remaining paths by one more item. The loop repeats while any
            // path is left in currNodes.
            do
            {
                // The three tokens tested are exactly those ParseSortDirection accepts, so a
                // repetition starts only on a sort-direction token.
                if (this.CheckLAToken(currNodes, new int[] { 0x146, 0x147, 0x145 }))
                {
                    base.AddWayNode(currNodes, 1);
                    this.ParseSortDirection(currNodes);
                    this.ParseSelectHead(currNodes);
                    // After each repetition, the extended paths are added to the result tagged
                    // with way node 0. For example, two items give exits after zero, one and two
                    // repetitions.
                    this.ListAddWithWayNode(currNodes2, currNodes, 0);
                }
            }
            while (currNodes.Count != 0);
            // The accumulated exits become the rule's result in currNodes.
            currNodes.MoveFrom(currNodes2);
        }
        finally
        {
            WayPointListCache.Put(currNodes2);
        }
    }

    /// <summary>
    /// Accepts one of three tokens as alternatives 0, 1 and 2, in the order 0x145, 0x146, 0x147.
    /// </summary>
    protected void ParseSortDirection(WayPointList currNodes)
    {
        if (currNodes.Count == 0)
        {
            return;
        }
        WayPointList currNodes2 = WayPointListCache.Get();
        try
        {
            currNodes2.MoveFrom(currNodes);
            WayPointList list2 = WayPointListCache.Get();
            try
            {
                currNodes.CopyFrom(currNodes2);
                // The three token sets are disjoint, so for a given lookahead at most one branch
                // adds paths to list2.
                if (this.CheckLAToken(currNodes, new int[] { 0x145 }))
                {
                    base.AddWayNode(currNodes, 0);
                    this.Expect(currNodes, 0x145);
                    list2.AddFrom(currNodes);
                }
                currNodes.CopyFrom(currNodes2);
                if (this.CheckLAToken(currNodes, new int[] { 0x146 }))
                {
                    base.AddWayNode(currNodes, 1);
                    this.Expect(currNodes, 0x146);
                    list2.AddFrom(currNodes);
                }
                currNodes.CopyFrom(currNodes2);
                if (this.CheckLAToken(currNodes, new int[] { 0x147 }))
                {
                    base.AddWayNode(currNodes, 2);
                    this.Expect(currNodes, 0x147);
                    list2.AddFrom(currNodes);
                }
                currNodes.MoveFrom(list2);
            }
            finally
            {
                WayPointListCache.Put(list2);
            }
        }
        finally
        {
            WayPointListCache.Put(currNodes2);
        }
    }

    /// <summary>
    /// Repeats an additive operator followed by ParseSelectHeadBase zero or more times. The
    /// zero-repetition exit and every later exit are tagged 0 and gathered in currNodes2.
    /// </summary>
    protected void ParseRepeatedAdditiveTerms(WayPointList currNodes)
    {
        if (currNodes.Count == 0)
        {
            return;
        }
        WayPointList currNodes2 = WayPointListCache.Get();
        try
        {
            currNodes2.CopyFrom(currNodes);
            base.AddWayNode(currNodes2, 0);
            do
            {
                // These five tokens are exactly the operators ParseAdditiveOperator accepts.
                if (this.CheckLAToken(currNodes, new int[] { 0x14a, 0x13b, 0x148, 0x14b, 0x149 }))
                {
                    base.AddWayNode(currNodes, 1);
                    this.ParseAdditiveOperator(currNodes);
                    this.ParseSelectHeadBase(currNodes);
                    // The paths after this repetition join the result alongside the shorter exits,
                    // and the loop continues on currNodes for a further operator.
                    this.ListAddWithWayNode(currNodes2, currNodes, 0);
                }
            }
            while (currNodes.Count != 0);
            currNodes.MoveFrom(currNodes2);
        }
        finally
        {
            WayPointListCache.Put(currNodes2);
        }
    }

    /// <summary>
    /// Accepts one of five operator tokens as alternatives 0 to 4, in the order 0x13b, 0x148,
    /// 0x149, 0x14a, 0x14b.
    /// </summary>
    protected void ParseAdditiveOperator(WayPointList currNodes)
    {
        if (currNodes.Count == 0)
        {
            return;
        }
        WayPointList currNodes2 = WayPointListCache.Get();
        try
        {
            currNodes2.MoveFrom(currNodes);
            WayPointList list2 = WayPointListCache.Get();
            try
            {
                currNodes.CopyFrom(currNodes2);
                // Each alternative consumes only its single token. The order of the checks sets
                // the way-node index and has no effect on which paths survive.
                if (this.CheckLAToken(currNodes, new int[] { 0x13b }))
                {
                    base.AddWayNode(currNodes, 0);
                    this.Expect(currNodes, 0x13b);
                    list2.AddFrom(currNodes);
                }
                currNodes.CopyFrom(currNodes2);
                if (this.CheckLAToken(currNodes, new int[] { 0x148 }))
                {
                    base.AddWayNode(currNodes, 1);
                    this.Expect(currNodes, 0x148);
                    list2.AddFrom(currNodes);
                }
                currNodes.CopyFrom(currNodes2);
                if (this.CheckLAToken(currNodes, new int[] { 0x149 }))
                {
                    base.AddWayNode(currNodes, 2);
                    this.Expect(currNodes, 0x149);
                    list2.AddFrom(currNodes);
                }
                currNodes.CopyFrom(currNodes2);
                if (this.CheckLAToken(currNodes, new int[] { 0x14a }))
                {
                    base.AddWayNode(currNodes, 3);
                    this.Expect(currNodes, 0x14a);
                    list2.AddFrom(currNodes);
                }
                currNodes.CopyFrom(currNodes2);
                if (this.CheckLAToken(currNodes, new int[] { 0x14b }))
                {
                    base.AddWayNode(currNodes, 4);
                    this.Expect(currNodes, 0x14b);
                    list2.AddFrom(currNodes);
                }
                currNodes.MoveFrom(list2);
            }
            finally
            {
                WayPointListCache.Put(list2);
            }
        }
        finally
        {
            WayPointListCache.Put(currNodes2);
        }
    }

    /// <summary>
    /// Alternative 0 is a 0x145 or 0x146 token handled by ParseSortDirection2 and then a base
    /// select head. Alternative 1 is ParseTopSpec on the long lookahead set.
    /// </summary>
    protected void ParseSignedTerms(WayPointList currNodes)
    {
        if (currNodes.Count == 0)
        {
            return;
        }
        WayPointList currNodes2 = WayPointListCache.Get();
        try
        {
            currNodes2.MoveFrom(currNodes);
            WayPointList list2 = WayPointListCache.Get();
            try
            {
                currNodes.CopyFrom(currNodes2);
                // Only two of the three tokens that ParseSortDirection handles open this
                // alternative, and 0x147 is not among them.
                if (this.CheckLAToken(currNodes, new int[] { 0x146, 0x145 }))
                {
                    base.AddWayNode(currNodes, 0);
                    this.ParseSortDirection2(currNodes);
                    this.ParseSelectHeadBase(currNodes);
                    list2.AddFrom(currNodes);
                }
                currNodes.CopyFrom(currNodes2);
                // Paths whose lookahead appears in this set are handed to ParseTopSpec and tagged
                // with way node 1.
                if (this.CheckLAToken(currNodes, new int[] { 
                    396, 169, 69, 192, 240, 401, 391, 135, 100, 7, 16, 173, 193, 188, 37, 191, 96, 167, 91, 4, 
                    78, 220, 264, 361, 168, 12, 5, 161, 414, 147, 156, 172, 40, 360, 67, 303, 424, 290, 419, 292, 
                    335, 118, 18, 358, 26, 410, 354, 138, 151, 397, 124, 58, 24, 157, 51, 241, 215, 209, 305, 164, 
                    190, 402, 395, 262, 177, 388, 82, 101, 144, 432, 25, 77, 165, 221, 213, 136, 166, 143, 50, 8, 
                    382, 301, 68, 75, 342, 83, 43, 352, 404, 430, 339, 227, 369, 61, 98, 94, 159, 398, 217, 340, 
                    199, 22, 39, 23, 368, 235, 186, 139, 333, 49, 14, 232, 92, 374, 137, 162, 130, 11, 29, 212, 
                    258, 9, 371, 116, 416, 415, 30, 214, 224, 295, 35, 242, 121, 53, 253, 189, 19, 131, 343, 420, 
                    257, 400, 357, 390, 109, 417, 80, 273, 278, 65, 393, 97, 266, 171, 129, 383, 110, 300, 73, 64, 
                    366, 72, 389, 178, 202, 385, 216, 203, 355, 338, 332, 230, 239, 142, 154, 299, 57, 17, 284, 259, 
                    285, 207, 381, 431, 104, 334, 280, 282, 370, 114, 222, 289, 70, 405, 141, 281, 286, 115, 13, 387, 
                    291, 140, 81, 102, 79, 76, 55, 254, 283, 302, 45, 174, 122, 87, 428, 194, 277, 270, 293, 180, 
                    34, 163, 245, 434, 211, 59, 346, 384, 125, 218, 175, 113, 106, 155, 183, 345, 44, 132, 276, 365, 
                    297, 347, 197, 379, 246, 408, 348, 10, 84, 195, 272, 103, 238, 429, 359, 250, 392, 427, 225, 341, 
                    128, 185, 2, 394, 375, 426, 33, 112, 244, 105, 274, 403, 170, 219, 93, 145, 54, 210, 41, 271, 
                    265, 255, 153, 228, 146, 117, 367, 229, 298, 349, 66, 260, 279, 362, 48, 425, 234, 243, 152, 127, 
                    63, 294, 99, 89, 206, 47, 418, 200, 252, 148, 28, 181, 356, 306, 406, 134, 380, 31, 46, 231, 
                    71, 32, 226, 123, 158, 288, 196, 422, 353, 376, 407, 296, 56, 249, 413, 38, 111, 263, 261, 268, 
                    88, 275, 119, 74, 350, 312, 247, 363, 108, 182, 411, 436, 435, 377, 399, 256, 86, 27, 351, 42, 
                    304, 3, 126, 251, 344, 378, 187, 198, 421, 179, 287, 248, 364, 20, 184, 409, 386, 95, 433, 267, 
                    21, 107, 15, 372, 423, 6, 62, 85, 201, 160, 237, 437, 120, 269, 412, 176, 36, 223, 60, 373, 
                    90, 233, 236, 52, 133
                 }))
                {
                    base.AddWayNode(currNodes, 1);
                    // The ParseTopSpec result joins any paths from alternative 0 in list2 before
                    // the merged set is moved back into currNodes.
                    this.ParseTopSpec(currNodes);
                    list2.AddFrom(currNodes);
                }
                currNodes.MoveFrom(list2);
            }
            finally
            {
                WayPointListCache.Put(list2);
            }
        }
        finally
        {
            WayPointListCache.Put(currNodes2);
        }
    }
}
}
