/*
 * Rule methods of a recursive-descent parser that moves a set of parse paths (a WayPointList)
 * forward instead of a single position, so ambiguous input can be followed along several branches
 * at once. Most rules save the incoming paths into a pooled backup list. They then replay each
 * branch from that backup when CheckLAToken accepts the lookahead, tag the branch with AddWayNode,
 * and consume input with Expect and nested rule calls. The surviving paths collect in a second
 * pooled list, which finally replaces the input. Optional elements use a shorter shape that merges
 * an unconsumed copy with the consuming path. Every rule returns at once on an empty list, and
 * pooled lists go back to Helpers.WayPointListCache in finally blocks; the
 * fStrictLogicalExpressions and AllowBooleanConstants flags and ServerVersion decide whether some
 * branches are tried at all.
 */
using CyviNix.SyveVio;

using Helpers = CyviNix.SyveVio.Helpers;

internal partial class WayPointParser3 : BaseParser
{
    #region Protected methods

    /// <summary>
    /// Two branches. Branch 0 needs lookahead 149 and a second token outside {131, 56, 98},
    /// consumes 149 and continues with ParseGroupingItem. Branch 1 accepts a wide start set that
    /// also contains 149 and continues with ParseVariableList. For example, with 149 followed by 7
    /// both checks pass, so the result holds the paths of both branches; with 149 followed by 131
    /// only branch 1 runs.
    /// </summary>
    protected void ParseOperandList(WayPointList p1)
    {
        // An empty list has no paths left to extend, so the rule returns before taking any pooled
        // lists, and the caller goes on with an empty result.
        if (p1.Count == 0)
            return;

        // The backup keeps the starting paths for every branch. MoveFrom hands them over so that
        // p1 can be rebuilt from them before each branch.
        WayPointList WayPointsHolder = Helpers.WayPointListCache.Get();
        try
        {
            // Backup waypoints
            WayPointsHolder.MoveFrom(p1);
            // t gathers the paths that each matching branch leaves behind. It is kept apart from
            // the backup, so one branch's result never becomes the starting state of a later
            // branch.
            WayPointList t = Helpers.WayPointListCache.Get();
            try
            {
                // Each branch restarts from the backup, because the previous branch's Expect and
                // rule calls have advanced p1. Without this reset, branch 1 would continue from
                // where branch 0 ended.
                p1.CopyFrom(WayPointsHolder);
                // CheckLA2NotToken looks at the token after the lookahead, so branch 0 is skipped
                // when that token is 131, 56 or 98.
                if (CheckLA2NotToken(p1, new int[] { 131, 56, 98 }) && CheckLAToken(p1, new int[] { 149 }))
                {
                    // The second argument to AddWayNode is the branch number within this rule,
                    // counted from 0 in the order the branches appear in the method.
                    AddWayNode(p1, 0);
                    Expect(p1, 149);
                    ParseGroupingItem(p1);
                    // AddFrom appends, so the results of several branches add up instead of
                    // replacing each other.
                    t.AddFrom(p1);
                }

                p1.CopyFrom(WayPointsHolder);
                if (CheckLAToken(p1, new int[] { 14, 338, 211, 311, 106, 7, 304, 348, 353, 231, 21, 344, 19, 139, 254,
                                             233, 356, 301, 175, 207, 310, 283, 332, 354, 292, 336, 285, 295,
                                             341, 329, 56, 1, 6, 214, 239, 349, 213, 335, 342, 74, 244, 317,
                                             262, 11, 326, 226, 294, 274, 322, 284, 225, 236, 131, 235, 316,
                                             24, 92, 215, 303, 10, 208, 105, 286, 333, 155, 140, 280, 343, 346,
                                             306, 272, 210, 277, 265, 82, 296, 149, 12, 352, 17, 18, 281, 313,
                                             298, 249, 334, 224, 15, 330, 259, 5, 339, 222, 308, 8, 241, 328,
                                             358, 190, 237, 279, 250, 275, 133, 300, 278, 293, 115, 347, 123,
                                             116, 152, 128, 29, 4, 299, 20, 359, 320, 324, 16, 98, 302, 23, 269,
                                             318, 340, 2, 169, 319, 204, 357, 309, 246, 337, 257, 268, 351, 321,
                                             355, 34, 331, 209, 260, 312, 229, 297, 57, 9, 325, 22, 212, 314,
                                             206, 345, 230, 136, 245, 234, 13, 90, 3, 350, 258, 36, 25, 223,
                                             263, 307, 232, 264, 315, 323, 327, 305, 255, 171 }))
                {
                    AddWayNode(p1, 1);
                    ParseVariableList(p1);
                    t.AddFrom(p1);
                }
                // p1 takes over everything collected in t. If no branch check passed, nothing was
                // added to t, so the caller receives no paths and this direction of the parse ends
                // here.
                p1.MoveFrom(t);
            }
            finally
            {
                // Returning the list inside finally gives it back to the cache even when a nested
                // rule throws. Because rules nest, each active call holds its own pair of pooled
                // lists.
                Helpers.WayPointListCache.Put(t);
            }
        }
        finally
        {
            Helpers.WayPointListCache.Put(WayPointsHolder);
        }
    }

    /// <summary>
    /// Four branches. The first is 204, ParseOrderPart and then 205. The second is a wide start set
    /// leading to ParseSignedTerm and then ParseComparisonTail. The third is 36 and 204, then
    /// ParseQueryBody, then 205. The fourth is ParseJoinKeyword followed by a 204 … 205 pair. The
    /// wide set contains 204 but leaves out 36, 106 and 57, so those three lookaheads reach only
    /// branch 2 or 3, while 204 starts both branch 0 and branch 1.
    /// </summary>
    protected void ParseSourceItem(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList WayPointsHolder = Helpers.WayPointListCache.Get();
        try
        {
            // Backup waypoints
            WayPointsHolder.MoveFrom(p1);
            WayPointList t = Helpers.WayPointListCache.Get();
            try
            {
                p1.CopyFrom(WayPointsHolder);
                if (CheckLAToken(p1, new int[] { 204 }))
                {
                    AddWayNode(p1, 0);
                    Expect(p1, 204);
                    ParseOrderPart(p1);
                    Expect(p1, 205);
                    t.AddFrom(p1);
                }

                p1.CopyFrom(WayPointsHolder);
                if (CheckLAToken(p1, new int[] { 14, 338, 211, 311, 7, 304, 348, 353, 231, 21, 344, 19, 139, 254, 233,
                                             356, 301, 175, 207, 310, 283, 332, 354, 292, 336, 285, 295, 341,
                                             329, 56, 1, 6, 214, 239, 349, 213, 335, 342, 74, 244, 317, 262, 11,
                                             326, 226, 294, 274, 322, 284, 225, 236, 131, 235, 316, 24, 92, 215,
                                             303, 10, 208, 105, 286, 333, 155, 140, 280, 343, 346, 306, 272, 210,
                                             277, 265, 82, 296, 149, 12, 352, 17, 18, 281, 313, 298, 249, 334,
                                             224, 15, 330, 259, 5, 339, 222, 308, 8, 241, 328, 358, 190, 237,
                                             279, 250, 275, 133, 300, 278, 293, 115, 347, 123, 116, 152, 128,
                                             29, 4, 299, 20, 359, 320, 324, 16, 98, 302, 23, 269, 318, 340, 2,
                                             169, 319, 204, 357, 309, 246, 337, 257, 268, 351, 321, 355, 34,
                                             331, 209, 260, 312, 229, 297, 9, 325, 22, 212, 314, 206, 345, 230,
                                             136, 245, 234, 13, 90, 3, 350, 258, 25, 223, 263, 307, 232, 264,
                                             315, 323, 327, 305, 255, 171 }))
                {
                    AddWayNode(p1, 1);
                    ParseSignedTerm(p1);
                    ParseComparisonTail(p1);
                    t.AddFrom(p1);
                }

                p1.CopyFrom(WayPointsHolder);
                if (CheckLAToken(p1, new int[] { 36 }))
                {
                    AddWayNode(p1, 2);
                    Expect(p1, 36);
                    // 36 must be followed directly by 204, and the inner query body must close
                    // with 205.
                    Expect(p1, 204);
                    ParseQueryBody(p1);
                    Expect(p1, 205);
                    t.AddFrom(p1);
                }

                p1.CopyFrom(WayPointsHolder);
                if (CheckLAToken(p1, new int[] { 106, 57 }))
                {
                    AddWayNode(p1, 3);
                    ParseJoinKeyword(p1);
                    Expect(p1, 204);
                    // Inside the 204 … 205 pair, ParseRangeBound and ParseAssignmentList are
                    // separated by 203.
                    ParseRangeBound(p1);
                    Expect(p1, 203);
                    ParseAssignmentList(p1);
                    Expect(p1, 205);
                    t.AddFrom(p1);
                }
                p1.MoveFrom(t);
            }
            finally
            {
                Helpers.WayPointListCache.Put(t);
            }
        }
        finally
        {
            Helpers.WayPointListCache.Put(WayPointsHolder);
        }
    }

    /// <summary>
    /// Branch 0 consumes nothing: when fStrictLogicalExpressions is false and the lookahead is in
    /// its short set, the paths pass through tagged only with node 0. Branch 1 parses
    /// ParseSelectCore. When fStrictLogicalExpressions is true, the empty branch is never tried, so
    /// only the paths that ParseSelectCore extends reach the caller.
    /// </summary>
    protected void ParseSignedTerm(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList WayPointsHolder = Helpers.WayPointListCache.Get();
        try
        {
            // Backup waypoints
            WayPointsHolder.MoveFrom(p1);
            WayPointList t = Helpers.WayPointListCache.Get();
            try
            {
                p1.CopyFrom(WayPointsHolder);
                if (!fStrictLogicalExpressions && CheckLAToken(p1, new int[] { 356, 354, 359, 353, 149, 355, 116,
                                                               229, 358, 352, 56, 131, 246, 357, 98 }))
                {
                    // No token is consumed after tagging, so these paths stay at the same
                    // lookahead, and the calling rule goes on from there.
                    AddWayNode(p1, 0);
                    t.AddFrom(p1);
                }

                p1.CopyFrom(WayPointsHolder);
                if (CheckLAToken(p1, new int[] { 298, 232, 328, 115, 275, 208, 25, 327, 21, 322, 337, 280, 315, 320,
                                             239, 29, 8, 24, 294, 338, 311, 333, 283, 323, 244, 301, 278, 233,
                                             6, 155, 241, 279, 209, 313, 90, 302, 326, 325, 5, 237, 350, 123,
                                             303, 230, 34, 300, 321, 284, 317, 14, 330, 272, 312, 9, 1, 259, 82,
                                             136, 236, 2, 204, 307, 293, 335, 344, 296, 152, 286, 224, 4, 342, 3,
                                             210, 15, 349, 249, 318, 262, 13, 264, 265, 19, 347, 268, 223, 105,
                                             139, 7, 269, 334, 17, 22, 329, 92, 258, 277, 310, 226, 324, 140, 292,
                                             285, 304, 190, 257, 332, 348, 175, 331, 345, 206, 263, 213, 231, 12,
                                             23, 254, 336, 212, 319, 308, 18, 16, 299, 250, 234, 255, 128, 215,
                                             169, 222, 133, 274, 207, 316, 346, 281, 171, 260, 214, 11, 295, 10,
                                             245, 343, 74, 306, 235, 225, 211, 339, 20, 340, 351, 305, 309, 341,
                                             314, 297 }))
                {
                    AddWayNode(p1, 1);
                    ParseSelectCore(p1);
                    t.AddFrom(p1);
                }
                p1.MoveFrom(t);
            }
            finally
            {
                Helpers.WayPointListCache.Put(t);
            }
        }
        finally
        {
            Helpers.WayPointListCache.Put(WayPointsHolder);
        }
    }

    /// <summary>
    /// Six branches, several of which share lookaheads. 229 starts branch 0, which is tried only
    /// when fStrictLogicalExpressions is false and AllowBooleanConstants is true, and it also
    /// starts branch 1. 149 starts branches 3, 4 and 5, where it is the optional leading token
    /// handled by ParseQualifiedName, ParseOptionalPrefix or ParseOptionalKeyword. With lookahead
    /// 149, all three run from the same backup, and each then expects its own next token: 131, 56
    /// or 98.
    /// </summary>
    protected void ParseComparisonTail(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList WayPointsHolder = Helpers.WayPointListCache.Get();
        try
        {
            // Backup waypoints
            WayPointsHolder.MoveFrom(p1);
            WayPointList t = Helpers.WayPointListCache.Get();
            try
            {
                p1.CopyFrom(WayPointsHolder);
                // If either flag blocks this branch, a lookahead of 229 is handled by branch 1
                // alone.
                if (!fStrictLogicalExpressions && AllowBooleanConstants && CheckLAToken(p1, new int[] { 229 }))
                {
                    AddWayNode(p1, 0);
                    Expect(p1, 229);
                    ParseSortDirection(p1);
                    t.AddFrom(p1);
                }

                p1.CopyFrom(WayPointsHolder);
                if (CheckLAToken(p1, new int[] { 356, 354, 359, 353, 355, 229, 358, 352, 246, 357 }))
                {
                    AddWayNode(p1, 1);
                    ParseDeclareItem(p1);
                    ParseNullableSuffix(p1);
                    t.AddFrom(p1);
                }

                p1.CopyFrom(WayPointsHolder);
                if (CheckLAToken(p1, new int[] { 116 }))
                {
                    AddWayNode(p1, 2);
                    Expect(p1, 116);
                    // ParseAliasClause tags its skip copy only when the lookahead is 245, 217, 244
                    // or 152. These are the same codes that ParseCollateClause's branches check
                    // next.
                    ParseAliasClause(p1);
                    ParseCollateClause(p1);
                    t.AddFrom(p1);
                }

                p1.CopyFrom(WayPointsHolder);
                if (CheckLAToken(p1, new int[] { 149, 131 }))
                {
                    AddWayNode(p1, 3);
                    // ParseQualifiedName's skip check looks for 131, which is exactly the token
                    // expected right after it here.
                    ParseQualifiedName(p1);
                    Expect(p1, 131);
                    ParseSelectCore(p1);
                    ParseTypeSuffix(p1);
                    t.AddFrom(p1);
                }

                p1.CopyFrom(WayPointsHolder);
                if (CheckLAToken(p1, new int[] { 56, 149 }))
                {
                    AddWayNode(p1, 4);
                    // As in branch 3, the optional rule's skip check uses 56, the token that the
                    // following Expect consumes.
                    ParseOptionalPrefix(p1);
                    Expect(p1, 56);
                    ParseSelectCore(p1);
                    // Branch 4 parses two ParseSelectCore operands, separated by token 35.
                    Expect(p1, 35);
                    ParseSelectCore(p1);
                    t.AddFrom(p1);
                }

                p1.CopyFrom(WayPointsHolder);
                if (CheckLAToken(p1, new int[] { 98, 149 }))
                {
                    AddWayNode(p1, 5);
                    // The skip check inside ParseOptionalKeyword uses 98, matching the Expect that
                    // follows; the list after it must sit between 204 and 205.
                    ParseOptionalKeyword(p1);
                    Expect(p1, 98);
                    Expect(p1, 204);
                    ParseParenthesizedList(p1);
                    Expect(p1, 205);
                    t.AddFrom(p1);
                }
                p1.MoveFrom(t);
            }
            finally
            {
                Helpers.WayPointListCache.Put(t);
            }
        }
        finally
        {
            Helpers.WayPointListCache.Put(WayPointsHolder);
        }
    }

    /// <summary>
    /// Reached after 229 in branch 0 of ParseComparisonTail. Lookahead 244 produces branch 0 and
    /// 245 produces branch 1; any other token leaves t empty, so no paths are returned.
    /// </summary>
    protected void ParseSortDirection(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList WayPointsHolder = Helpers.WayPointListCache.Get();
        try
        {
            // Backup waypoints
            WayPointsHolder.MoveFrom(p1);
            WayPointList t = Helpers.WayPointListCache.Get();
            try
            {
                p1.CopyFrom(WayPointsHolder);
                if (CheckLAToken(p1, new int[] { 244 }))
                {
                    AddWayNode(p1, 0);
                    Expect(p1, 244);
                    t.AddFrom(p1);
                }

                p1.CopyFrom(WayPointsHolder);
                if (CheckLAToken(p1, new int[] { 245 }))
                {
                    AddWayNode(p1, 1);
                    Expect(p1, 245);
                    t.AddFrom(p1);
                }
                p1.MoveFrom(t);
            }
            finally
            {
                Helpers.WayPointListCache.Put(t);
            }
        }
        finally
        {
            Helpers.WayPointListCache.Put(WayPointsHolder);
        }
    }

    /// <summary>
    /// Branch 0 uses the same start set as branch 1 of ParseSignedTerm and runs ParseSelectCore.
    /// Branch 1 sends 117, 38 or 29 to ParseParenthesizedQuery. Because 29 is also in the wide set,
    /// that lookahead forks into both branches.
    /// </summary>
    protected void ParseNullableSuffix(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList WayPointsHolder = Helpers.WayPointListCache.Get();
        try
        {
            // Backup waypoints
            WayPointsHolder.MoveFrom(p1);
            WayPointList t = Helpers.WayPointListCache.Get();
            try
            {
                p1.CopyFrom(WayPointsHolder);
                if (CheckLAToken(p1, new int[] { 298, 232, 328, 115, 275, 208, 25, 327, 21, 322, 337, 280, 315, 320,
                                             239, 29, 8, 24, 294, 338, 311, 333, 283, 323, 244, 301, 278, 233,
                                             6, 155, 241, 279, 209, 313, 90, 302, 326, 325, 5, 237, 350, 123,
                                             303, 230, 34, 300, 321, 284, 317, 14, 330, 272, 312, 9, 1, 259, 82,
                                             136, 236, 2, 204, 307, 293, 335, 344, 296, 152, 286, 224, 4, 342, 3,
                                             210, 15, 349, 249, 318, 262, 13, 264, 265, 19, 347, 268, 223, 105,
                                             139, 7, 269, 334, 17, 22, 329, 92, 258, 277, 310, 226, 324, 140, 292,
                                             285, 304, 190, 257, 332, 348, 175, 331, 345, 206, 263, 213, 231, 12,
                                             23, 254, 336, 212, 319, 308, 18, 16, 299, 250, 234, 255, 128, 215,
                                             169, 222, 133, 274, 207, 316, 346, 281, 171, 260, 214, 11, 295, 10,
                                             245, 343, 74, 306, 235, 225, 211, 339, 20, 340, 351, 305, 309, 341,
                                             314, 297 }))
                {
                    AddWayNode(p1, 0);
                    ParseSelectCore(p1);
                    t.AddFrom(p1);
                }

                p1.CopyFrom(WayPointsHolder);
                if (CheckLAToken(p1, new int[] { 117, 38, 29 }))
                {
                    AddWayNode(p1, 1);
                    ParseParenthesizedQuery(p1);
                    t.AddFrom(p1);
                }
                p1.MoveFrom(t);
            }
            finally
            {
                Helpers.WayPointListCache.Put(t);
            }
        }
        finally
        {
            Helpers.WayPointListCache.Put(WayPointsHolder);
        }
    }

    /// <summary>
    /// Optional 149. The skip copy is taken before anything is consumed and gets node 0 only when
    /// the lookahead is 245, 217, 244 or 152. The consuming path gets node 1 and takes 149 with
    /// Expect.
    /// </summary>
    protected void ParseAliasClause(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList WayPointsHolder = Helpers.WayPointListCache.Get();
        try
        {
            // CopyFrom is used here instead of MoveFrom, because p1 must keep its paths to try
            // 149, while the copy stands for leaving 149 out.
            WayPointsHolder.CopyFrom(p1);
            if (CheckLAToken(WayPointsHolder, new int[] { 245, 217, 244, 152 }))
            {
                AddWayNode(WayPointsHolder, 0);
            }

            if (CheckLAToken(p1, new int[] { 149 }))
            {
                AddWayNode(p1, 1);
                Expect(p1, 149);
            }

            // The merge happens after p1 has consumed 149, so the consuming paths come first and
            // the copied paths are appended after them.
            p1.AddFrom(WayPointsHolder);
        }
        finally
        {
            Helpers.WayPointListCache.Put(WayPointsHolder);
        }
    }

    /// <summary>
    /// Branch 0 accepts 152 on any ServerVersion. 245, 244 and 217 are accepted only when
    /// ServerVersion is 9 or higher. For example, with ServerVersion 8 and lookahead 245, no branch
    /// matches and the rule returns no paths, even though the skip check of ParseAliasClause
    /// accepted that token.
    /// </summary>
    protected void ParseCollateClause(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList WayPointsHolder = Helpers.WayPointListCache.Get();
        try
        {
            // Backup waypoints
            WayPointsHolder.MoveFrom(p1);
            WayPointList t = Helpers.WayPointListCache.Get();
            try
            {
                p1.CopyFrom(WayPointsHolder);
                if (CheckLAToken(p1, new int[] { 152 }))
                {
                    AddWayNode(p1, 0);
                    Expect(p1, 152);
                    t.AddFrom(p1);
                }

                p1.CopyFrom(WayPointsHolder);
                if (ServerVersion >= 9 && CheckLAToken(p1, new int[] { 245 }))
                {
                    AddWayNode(p1, 1);
                    Expect(p1, 245);
                    t.AddFrom(p1);
                }

                p1.CopyFrom(WayPointsHolder);
                if (ServerVersion >= 9 && CheckLAToken(p1, new int[] { 244 }))
                {
                    AddWayNode(p1, 2);
                    Expect(p1, 244);
                    t.AddFrom(p1);
                }

                p1.CopyFrom(WayPointsHolder);
                if (ServerVersion >= 9 && CheckLAToken(p1, new int[] { 217 }))
                {
                    AddWayNode(p1, 3);
                    Expect(p1, 217);
                    t.AddFrom(p1);
                }
                p1.MoveFrom(t);
            }
            finally
            {
                Helpers.WayPointListCache.Put(t);
            }
        }
        finally
        {
            Helpers.WayPointListCache.Put(WayPointsHolder);
        }
    }

    /// <summary>
    /// Optional 149 before 131. The skip copy is tagged with node 0 only when the lookahead is 131,
    /// and the consuming path takes 149 as node 1.
    /// </summary>
    protected void ParseQualifiedName(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList WayPointsHolder = Helpers.WayPointListCache.Get();
        try
        {
            WayPointsHolder.CopyFrom(p1);
            if (CheckLAToken(WayPointsHolder, new int[] { 131 }))
            {
                AddWayNode(WayPointsHolder, 0);
            }

            if (CheckLAToken(p1, new int[] { 149 }))
            {
                AddWayNode(p1, 1);
                Expect(p1, 149);
            }

            p1.AddFrom(WayPointsHolder);
        }
        finally
        {
            Helpers.WayPointListCache.Put(WayPointsHolder);
        }
    }

    /// <summary>
    /// Optional 196 followed by ParseSelectCore. Unlike the other optional rules here, the skip
    /// copy gets node 0 without any lookahead check, so the reading without a suffix is tagged
    /// whenever the list is not empty.
    /// </summary>
    protected void ParseTypeSuffix(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList WayPointsHolder = Helpers.WayPointListCache.Get();
        try
        {
            WayPointsHolder.CopyFrom(p1);
            AddWayNode(WayPointsHolder, 0);

            if (CheckLAToken(p1, new int[] { 196 }))
            {
                AddWayNode(p1, 1);
                Expect(p1, 196);
                ParseSelectCore(p1);
            }

            p1.AddFrom(WayPointsHolder);
        }
        finally
        {
            Helpers.WayPointListCache.Put(WayPointsHolder);
        }
    }

    /// <summary>
    /// Optional 149 before 56. It has the same shape as ParseQualifiedName, and its skip check
    /// accepts only 56.
    /// </summary>
    protected void ParseOptionalPrefix(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList WayPointsHolder = Helpers.WayPointListCache.Get();
        try
        {
            WayPointsHolder.CopyFrom(p1);
            if (CheckLAToken(WayPointsHolder, new int[] { 56 }))
            {
                AddWayNode(WayPointsHolder, 0);
            }

            if (CheckLAToken(p1, new int[] { 149 }))
            {
                AddWayNode(p1, 1);
                Expect(p1, 149);
            }

            p1.AddFrom(WayPointsHolder);
        }
        finally
        {
            Helpers.WayPointListCache.Put(WayPointsHolder);
        }
    }

    /// <summary>
    /// Optional 149 before 98. The skip copy is tagged only when the lookahead is 98, which is the
    /// token that branch 5 of ParseComparisonTail expects next.
    /// </summary>
    protected void ParseOptionalKeyword(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList WayPointsHolder = Helpers.WayPointListCache.Get();
        try
        {
            WayPointsHolder.CopyFrom(p1);
            if (CheckLAToken(WayPointsHolder, new int[] { 98 }))
            {
                AddWayNode(WayPointsHolder, 0);
            }

            if (CheckLAToken(p1, new int[] { 149 }))
            {
                AddWayNode(p1, 1);
                Expect(p1, 149);
            }

            p1.AddFrom(WayPointsHolder);
        }
        finally
        {
            Helpers.WayPointListCache.Put(WayPointsHolder);
        }
    }

    /// <summary>
    /// Branch 0 sends 204 or 102 to ParseQueryBody. Branch 1 sends the wide start set to
    /// ParseSelectTail. That set includes 204, so a lookahead of 204 runs both branches and keeps
    /// the paths each one produces.
    /// </summary>
    protected void ParseParenthesizedList(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList WayPointsHolder = Helpers.WayPointListCache.Get();
        try
        {
            // Backup waypoints
            WayPointsHolder.MoveFrom(p1);
            WayPointList t = Helpers.WayPointListCache.Get();
            try
            {
                p1.CopyFrom(WayPointsHolder);
                if (CheckLAToken(p1, new int[] { 204, 102 }))
                {
                    AddWayNode(p1, 0);
                    ParseQueryBody(p1);
                    t.AddFrom(p1);
                }

                p1.CopyFrom(WayPointsHolder);
                if (CheckLAToken(p1, new int[] { 298, 232, 328, 115, 275, 208, 25, 327, 21, 322, 337, 280, 315, 320,
                                             239, 29, 8, 24, 294, 338, 311, 333, 283, 323, 244, 301, 278, 233,
                                             6, 155, 241, 279, 209, 313, 90, 302, 326, 325, 5, 237, 350, 123,
                                             303, 230, 34, 300, 321, 284, 317, 14, 330, 272, 312, 9, 1, 259, 82,
                                             136, 236, 2, 204, 307, 293, 335, 344, 296, 152, 286, 224, 4, 342, 3,
                                             210, 15, 349, 249, 318, 262, 13, 264, 265, 19, 347, 268, 223, 105,
                                             139, 7, 269, 334, 17, 22, 329, 92, 258, 277, 310, 226, 324, 140, 292,
                                             285, 304, 190, 257, 332, 348, 175, 331, 345, 206, 263, 213, 231, 12,
                                             23, 254, 336, 212, 319, 308, 18, 16, 299, 250, 234, 255, 128, 215,
                                             169, 222, 133, 274, 207, 316, 346, 281, 171, 260, 214, 11, 295, 10,
                                             245, 343, 74, 306, 235, 225, 211, 339, 20, 340, 351, 305, 309, 341,
                                             314, 297 }))
                {
                    AddWayNode(p1, 1);
                    ParseSelectTail(p1);
                    t.AddFrom(p1);
                }
                p1.MoveFrom(t);
            }
            finally
            {
                Helpers.WayPointListCache.Put(t);
            }
        }
        finally
        {
            Helpers.WayPointListCache.Put(WayPointsHolder);
        }
    }

    /// <summary>
    /// One token in each branch, 106 or 57. Branch 3 of ParseSourceItem checks this same pair
    /// before calling here.
    /// </summary>
    protected void ParseJoinKeyword(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList WayPointsHolder = Helpers.WayPointListCache.Get();
        try
        {
            // Backup waypoints
            WayPointsHolder.MoveFrom(p1);
            WayPointList t = Helpers.WayPointListCache.Get();
            try
            {
                p1.CopyFrom(WayPointsHolder);
                if (CheckLAToken(p1, new int[] { 106 }))
                {
                    AddWayNode(p1, 0);
                    Expect(p1, 106);
                    t.AddFrom(p1);
                }

                p1.CopyFrom(WayPointsHolder);
                if (CheckLAToken(p1, new int[] { 57 }))
                {
                    AddWayNode(p1, 1);
                    Expect(p1, 57);
                    t.AddFrom(p1);
                }
                p1.MoveFrom(t);
            }
            finally
            {
                Helpers.WayPointListCache.Put(t);
            }
        }
        finally
        {
            Helpers.WayPointListCache.Put(WayPointsHolder);
        }
    }

    /// <summary>
    /// Branch 0 sends its start set to ParseJoinSequence, and branch 1 consumes 246 on its own. In
    /// ParseSourceItem this rule sits between 204 and 203.
    /// </summary>
    protected void ParseRangeBound(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList WayPointsHolder = Helpers.WayPointListCache.Get();
        try
        {
            // Backup waypoints
            WayPointsHolder.MoveFrom(p1);
            WayPointList t = Helpers.WayPointListCache.Get();
            try
            {
                p1.CopyFrom(WayPointsHolder);
                if (CheckLAToken(p1, new int[] { 232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241,
                                             283, 279, 209, 90, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 272,
                                             333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15,
                                             349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 92, 269,
                                             226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18,
                                             234, 255, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208,
                                             339, 340, 274, 277 }))
                {
                    AddWayNode(p1, 0);
                    ParseJoinSequence(p1);
                    t.AddFrom(p1);
                }

                p1.CopyFrom(WayPointsHolder);
                if (CheckLAToken(p1, new int[] { 246 }))
                {
                    AddWayNode(p1, 1);
                    Expect(p1, 246);
                    t.AddFrom(p1);
                }
                p1.MoveFrom(t);
            }
            finally
            {
                Helpers.WayPointListCache.Put(t);
            }
        }
        finally
        {
            Helpers.WayPointListCache.Put(WayPointsHolder);
        }
    }

    /// <summary>
    /// Branch 0 sends its set to ParseWayNodeAlternatives. Branches 1 and 2 accept the two orders
    /// 246 229 and 229 246, but only while ServerVersion is 8 or lower. Because 229 is also in
    /// branch 0's set, a lookahead of 229 on such a version runs branches 0 and 2 together; from
    /// version 9 on, only branch 0 is left.
    /// </summary>
    protected void ParseLegacyPredicate(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList WayPointsHolder = Helpers.WayPointListCache.Get();
        try
        {
            // Backup waypoints
            WayPointsHolder.MoveFrom(p1);
            WayPointList t = Helpers.WayPointListCache.Get();
            try
            {
                p1.CopyFrom(WayPointsHolder);
                if (CheckLAToken(p1, new int[] { 356, 354, 359, 353, 355, 229, 358, 352, 357 }))
                {
                    AddWayNode(p1, 0);
                    ParseWayNodeAlternatives(p1);
                    t.AddFrom(p1);
                }

                p1.CopyFrom(WayPointsHolder);
                // Both tokens must appear in this order; branch 2 accepts the reverse order under
                // the same version limit.
                if (ServerVersion <= 8 && CheckLAToken(p1, new int[] { 246 }))
                {
                    AddWayNode(p1, 1);
                    Expect(p1, 246);
                    Expect(p1, 229);
                    t.AddFrom(p1);
                }

                p1.CopyFrom(WayPointsHolder);
                if (ServerVersion <= 8 && CheckLAToken(p1, new int[] { 229 }))
                {
                    AddWayNode(p1, 2);
                    Expect(p1, 229);
                    Expect(p1, 246);
                    t.AddFrom(p1);
                }
                p1.MoveFrom(t);
            }
            finally
            {
                Helpers.WayPointListCache.Put(t);
            }
        }
        finally
        {
            Helpers.WayPointListCache.Put(WayPointsHolder);
        }
    }

    #endregion // Protected methods
}
