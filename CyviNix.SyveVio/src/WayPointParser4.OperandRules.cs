/*
 * Grammar rules for one group of operands, each working on a WayPointList of live parse positions
 * rather than a single cursor. Every rule returns at once on an empty list, borrows scratch lists
 * from WayPointListCache and hands them back in finally blocks. Choice rules restore saved start
 * positions into a for each alternative, tag the branch with AddWayNode and union the results.
 * Optional rules keep a skipped copy beside the parsed path and merge it back. Chain rules loop
 * until a is empty, collecting every exit in finished. The lookahead sets below are shared between
 * rules, so editing one affects all its users.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser4 : BaseParser
{
    /// <summary>
    /// Lookahead set that selects the window-spec branch of ParseTrailingAlternatives; compared
    /// with CastFollowTokens it also holds 170, 107 and 275, and like that set it lacks 32.
    /// </summary>
    private static readonly int[] WindowSpecStartTokens = new int[] { 149, 428, 338, 372, 334, 390, 418, 250, 402, 413, 262, 409, 302, 403, 313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 255, 174, 235, 357, 376, 21, 330, 416, 369, 303, 24, 6, 322, 238, 214, 212, 15, 377, 414, 431, 361, 300, 301, 392, 434, 307, 430, 4, 289, 417, 245, 355, 325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 378, 224, 368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 170, 107, 383, 382, 318, 254, 336, 26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240, 227, 233, 404, 275, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 362, 364, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 157, 374, 423, 277, 234, 337, 304, 371, 280, 248, 296, 281, 432, 241, 229, 294, 252, 79, 223, 420, 246, 314, 386, 215, 411, 213, 365, 427, 399, 339, 395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 358 };

    /// <summary>
    /// Start set tested by ParseOperandList, ParseSignedOperand and ParsePrefixOperand before
    /// ParseGroupClause; of the three large sets, only this one contains 32.
    /// </summary>
    private static readonly int[] GroupClauseStartTokens = new int[] { 149, 428, 338, 372, 334, 390, 418, 250, 402, 413, 262, 409, 302, 403, 313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 255, 174, 235, 357, 376, 21, 330, 416, 369, 303, 24, 6, 322, 238, 214, 212, 15, 377, 414, 431, 361, 32, 300, 301, 392, 434, 307, 430, 4, 289, 417, 245, 355, 325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 378, 224, 368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 383, 382, 318, 254, 336, 26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240, 227, 233, 404, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 362, 364, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 157, 374, 423, 277, 234, 337, 304, 371, 280, 248, 296, 281, 432, 241, 229, 294, 252, 79, 223, 420, 246, 314, 386, 215, 411, 213, 365, 427, 399, 339, 395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 358 };

    /// <summary>
    /// Tokens that let ParseOptionalCast tag its skip branch; the set equals GroupClauseStartTokens
    /// without 32, so the token the cast consumes is never also treated as a follow token.
    /// </summary>
    private static readonly int[] CastFollowTokens = new int[] { 149, 428, 338, 372, 334, 390, 418, 250, 402, 413, 262, 409, 302, 403, 313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 255, 174, 235, 357, 376, 21, 330, 416, 369, 303, 24, 6, 322, 238, 214, 212, 15, 377, 414, 431, 361, 300, 301, 392, 434, 307, 430, 4, 289, 417, 245, 355, 325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 378, 224, 368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 383, 382, 318, 254, 336, 26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240, 227, 233, 404, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 362, 364, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 157, 374, 423, 277, 234, 337, 304, 371, 280, 248, 296, 281, 432, 241, 229, 294, 252, 79, 223, 420, 246, 314, 386, 215, 411, 213, 365, 427, 399, 339, 395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 358 };

    /// <summary>
    /// Start set for ParseTargetList and the third branch of ParseAssignmentTail; it is exactly the
    /// union of the three lookahead sets tested in ParseQualifiedName3, so a change there must be
    /// mirrored here.
    /// </summary>
    private static readonly int[] TargetStartTokens = new int[] { 167, 99, 226, 112, 118, 224, 125, 353, 121 };

    /// <summary>
    /// TargetStartTokens plus 218 and 59, which are the tokens opening the first two branches of
    /// ParseAssignmentTail; ParseCondition2 and ParseConditionChain use it to decide whether a
    /// ParseSetClause starts.
    /// </summary>
    private static readonly int[] SetClauseStartTokens = new int[] { 167, 99, 226, 121, 112, 118, 224, 218, 125, 353, 59 };

    /// <summary>
    /// Choice between a window spec (way node 0) and the single token 263 (way node 1); both
    /// branches start from the same saved positions and their outcomes are unioned, so overlapping
    /// lookahead would keep both.
    /// </summary>
    protected void ParseTrailingAlternatives(WayPointList a)
    {
        // An empty list means no position reaches this rule, so nothing is parsed and no pooled
        // list is borrowed.
        if (a.Count == 0)
            return;

        // start takes over the incoming positions so every alternative can restart from them; the
        // nested try blocks return both pooled lists even when a parse step throws.
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(a);
            WayPointList result = WayPointListCache.Get();
            try
            {
                // Each branch begins from a fresh copy of start, because the previous branch has
                // already advanced or narrowed a.
                a.CopyFrom(start);
                if (CheckLAToken(a, WindowSpecStartTokens))
                {
                    AddWayNode(a, 0);
                    ParseWindowSpec(a);
                    result.AddFrom(a);
                }

                a.CopyFrom(start);
                // 263 is not in WindowSpecStartTokens, so a given lookahead passes at most one of
                // the two checks.
                if (CheckLAToken(a, new int[] { 263 }))
                {
                    AddWayNode(a, 1);
                    Expect(a, 263);
                    result.AddFrom(a);
                }

                // a receives the union gathered in result, which holds only positions from
                // branches whose lookahead check passed.
                a.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional 218 followed by token 2 (way node 1); the skip copy is tagged way node 0 when 220
    /// is the lookahead.
    /// </summary>
    protected void ParseOptionalArrowSuffix(WayPointList a)
    {
        if (a.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            // The copy must be taken before a is advanced, so the final merge joins the positions
            // that skipped the suffix with those that consumed it.
            skipped.CopyFrom(a);
            if (CheckLAToken(skipped, new int[] { 220 }))
                AddWayNode(skipped, 0);

            if (CheckLAToken(a, new int[] { 218 }))
            {
                AddWayNode(a, 1);
                Expect(a, 218);
                Expect(a, 2);
            }

            // After the merge a carries both outcomes, and later rules continue from either.
            a.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Optional group clause: the skip copy is tagged way node 0 with no lookahead test, and the
    /// group branch, tagged 1, runs only when GroupClauseStartTokens matches.
    /// </summary>
    protected void ParseOperandList(WayPointList a)
    {
        if (a.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(a);
            // Tagging without a test keeps the skip path open for any lookahead, so the group
            // clause is optional regardless of what follows.
            AddWayNode(skipped, 0);

            if (CheckLAToken(a, GroupClauseStartTokens))
            {
                AddWayNode(a, 1);
                ParseGroupClause(a);
            }

            a.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Same steps as ParseOperandList: an untested skip copy tagged 0, and a group clause tagged 1
    /// when GroupClauseStartTokens matches.
    /// </summary>
    protected void ParseSignedOperand(WayPointList a)
    {
        if (a.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(a);
            AddWayNode(skipped, 0);

            if (CheckLAToken(a, GroupClauseStartTokens))
            {
                AddWayNode(a, 1);
                ParseGroupClause(a);
            }

            a.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Same steps as ParseOperandList and ParseSignedOperand, merging the untested skip path with
    /// the optional group clause.
    /// </summary>
    protected void ParsePrefixOperand(WayPointList a)
    {
        if (a.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(a);
            AddWayNode(skipped, 0);

            if (CheckLAToken(a, GroupClauseStartTokens))
            {
                AddWayNode(a, 1);
                ParseGroupClause(a);
            }

            a.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Three-way choice: 218 then an assign item (node 0), 59 and 118 then an assign item (node 1),
    /// or a target list, 118, an assign item, an optional condition, 135 and a literal set (node
    /// 2). TargetStartTokens holds neither 218 nor 59, so the three checks are disjoint.
    /// </summary>
    protected void ParseAssignmentTail(WayPointList a)
    {
        if (a.Count == 0)
            return;

        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(a);
            WayPointList result = WayPointListCache.Get();
            try
            {
                a.CopyFrom(start);
                if (CheckLAToken(a, new int[] { 218 }))
                {
                    AddWayNode(a, 0);
                    Expect(a, 218);
                    ParseAssignItem(a);
                    result.AddFrom(a);
                }

                a.CopyFrom(start);
                if (CheckLAToken(a, new int[] { 59 }))
                {
                    AddWayNode(a, 1);
                    Expect(a, 59);
                    Expect(a, 118);
                    ParseAssignItem(a);
                    result.AddFrom(a);
                }

                // ParseCondition2 may leave positions untouched before 135, which is why Expect(a,
                // 135) follows it directly.
                a.CopyFrom(start);
                if (CheckLAToken(a, TargetStartTokens))
                {
                    AddWayNode(a, 2);
                    ParseTargetList(a);
                    Expect(a, 118);
                    ParseAssignItem(a);
                    ParseCondition2(a);
                    Expect(a, 135);
                    ParseLiteralSet(a);
                    result.AddFrom(a);
                }

                a.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Target list or nothing: branch 0 parses a qualified name and a column suffix, while branch 1
    /// consumes nothing on 118 and leaves that token for the caller's Expect(a, 118).
    /// </summary>
    protected void ParseTargetList(WayPointList a)
    {
        if (a.Count == 0)
            return;

        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(a);
            WayPointList result = WayPointListCache.Get();
            try
            {
                a.CopyFrom(start);
                if (CheckLAToken(a, TargetStartTokens))
                {
                    AddWayNode(a, 0);
                    ParseQualifiedName3(a);
                    ParseColumnSuffix(a);
                    result.AddFrom(a);
                }

                a.CopyFrom(start);
                if (CheckLAToken(a, new int[] { 118 }))
                {
                    AddWayNode(a, 1);
                    result.AddFrom(a);
                }

                a.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Branch 0 consumes nothing when one of 118, 353, 125, 224 or 226 is next; branch 1 consumes
    /// 112; branch 2 reads a sort direction and optional nullability. For example, a lookahead of
    /// 167 passes only branch 2's check, and ParseSortDirection then consumes it.
    /// </summary>
    protected void ParseQualifiedName3(WayPointList a)
    {
        if (a.Count == 0)
            return;

        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(a);
            WayPointList result = WayPointListCache.Get();
            try
            {
                a.CopyFrom(start);
                if (CheckLAToken(a, new int[] { 118, 353, 125, 224, 226 }))
                {
                    AddWayNode(a, 0);
                    result.AddFrom(a);
                }

                a.CopyFrom(start);
                if (CheckLAToken(a, new int[] { 112 }))
                {
                    AddWayNode(a, 1);
                    Expect(a, 112);
                    result.AddFrom(a);
                }

                a.CopyFrom(start);
                if (CheckLAToken(a, new int[] { 99, 167, 121 }))
                {
                    AddWayNode(a, 2);
                    ParseSortDirection(a);
                    ParseNullability(a);
                    result.AddFrom(a);
                }

                a.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Exactly one of three tokens; the tags follow the order of the checks, not the token values,
    /// so 121 is node 0, 167 is node 1 and 99 is node 2.
    /// </summary>
    protected void ParseSortDirection(WayPointList a)
    {
        if (a.Count == 0)
            return;

        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(a);
            WayPointList result = WayPointListCache.Get();
            try
            {
                a.CopyFrom(start);
                if (CheckLAToken(a, new int[] { 121 }))
                {
                    AddWayNode(a, 0);
                    Expect(a, 121);
                    result.AddFrom(a);
                }

                a.CopyFrom(start);
                if (CheckLAToken(a, new int[] { 167 }))
                {
                    AddWayNode(a, 1);
                    Expect(a, 167);
                    result.AddFrom(a);
                }

                a.CopyFrom(start);
                if (CheckLAToken(a, new int[] { 99 }))
                {
                    AddWayNode(a, 2);
                    Expect(a, 99);
                    result.AddFrom(a);
                }

                a.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional 144 (node 1); the skip copy is tagged 0 when the lookahead is one of the five
    /// tokens that ParseQualifiedName3 accepts as an empty name.
    /// </summary>
    protected void ParseNullability(WayPointList a)
    {
        if (a.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(a);
            if (CheckLAToken(skipped, new int[] { 118, 353, 125, 224, 226 }))
                AddWayNode(skipped, 0);

            if (CheckLAToken(a, new int[] { 144 }))
            {
                AddWayNode(a, 1);
                Expect(a, 144);
            }

            a.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Either stops before 118 (skip, node 0) or, on 353, 125, 224 or 226, parses a where clause
    /// (node 1). These four tokens plus 118 form the empty branch set of ParseQualifiedName3.
    /// </summary>
    protected void ParseColumnSuffix(WayPointList a)
    {
        if (a.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(a);
            if (CheckLAToken(skipped, new int[] { 118 }))
                AddWayNode(skipped, 0);

            if (CheckLAToken(a, new int[] { 353, 125, 224, 226 }))
            {
                AddWayNode(a, 1);
                ParseWhereClause(a);
            }

            a.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Optional condition block: the skip copy is tagged 0 when 135 is next, and the parsed path
    /// (node 1) takes one set clause and then any further clauses through ParseConditionChain.
    /// </summary>
    protected void ParseCondition2(WayPointList a)
    {
        if (a.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(a);
            if (CheckLAToken(skipped, new int[] { 135 }))
                AddWayNode(skipped, 0);

            if (CheckLAToken(a, SetClauseStartTokens))
            {
                AddWayNode(a, 1);
                ParseSetClause(a);
                ParseConditionChain(a);
            }

            a.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Zero or more set clauses, ending before 135. finished starts as the zero-repetition exit.
    /// </summary>
    protected void ParseConditionChain(WayPointList a)
    {
        if (a.Count == 0)
            return;

        WayPointList finished = WayPointListCache.Get();
        try
        {
            finished.CopyFrom(a);
            if (CheckLAToken(finished, new int[] { 135 }))
                AddWayNode(finished, 0);

            // The loop ends only when a has no positions left, so each pass must drain or narrow
            // a; a pass whose check fails adds nothing to finished.
            do
            {
                if (CheckLAToken(a, SetClauseStartTokens))
                {
                    AddWayNode(a, 1);
                    ParseSetClause(a);
                    // Each parsed clause adds its positions to finished under way node 0 while a
                    // goes on to try another clause, so every repetition count stays a valid exit.
                    ListAddWithWayNode(finished, a, 0);
                }
            } while (a.Count != 0);

            // a is replaced by all collected exits, giving the caller every possible repetition
            // count at once.
            a.MoveFrom(finished);
        }
        finally
        {
            WayPointListCache.Put(finished);
        }
    }

    /// <summary>
    /// Optional single token 32 (node 1); the skip copy is tagged 0 when any token of
    /// CastFollowTokens is next.
    /// </summary>
    protected void ParseOptionalCast(WayPointList a)
    {
        if (a.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(a);
            if (CheckLAToken(skipped, CastFollowTokens))
                AddWayNode(skipped, 0);

            if (CheckLAToken(a, new int[] { 32 }))
            {
                AddWayNode(a, 1);
                Expect(a, 32);
            }

            a.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Optional 206 (node 1); the skip copy is tagged 0 when 219 is next.
    /// </summary>
    protected void ParseOptionalKeyword(WayPointList a)
    {
        if (a.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(a);
            if (CheckLAToken(skipped, new int[] { 219 }))
                AddWayNode(skipped, 0);

            if (CheckLAToken(a, new int[] { 206 }))
            {
                AddWayNode(a, 1);
                Expect(a, 206);
            }

            a.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Repeated term suffix plus named value, ending before 220. The 26-token gate is
    /// ParseTermSuffix3's 25-token skip set plus 218, so a pass starts whether or not the optional
    /// 218 is present.
    /// </summary>
    protected void ParseExpressionChain(WayPointList a)
    {
        if (a.Count == 0)
            return;

        WayPointList finished = WayPointListCache.Get();
        try
        {
            finished.CopyFrom(a);
            if (CheckLAToken(finished, new int[] { 220 }))
                AddWayNode(finished, 0);

            do
            {
                // Example: with 218 next, the pass is tagged 1, ParseTermSuffix3 consumes 218,
                // ParseNamedValue runs, and the new positions join finished as one more exit.
                if (CheckLAToken(a, new int[] { 105, 366, 375, 373, 356, 368, 367, 355, 362, 363, 360, 372, 361, 359, 371, 354, 218, 111, 364, 376, 357, 374, 369, 358, 370, 365 }))
                {
                    AddWayNode(a, 1);
                    ParseTermSuffix3(a);
                    ParseNamedValue(a);
                    ListAddWithWayNode(finished, a, 0);
                }
            } while (a.Count != 0);

            a.MoveFrom(finished);
        }
        finally
        {
            WayPointListCache.Put(finished);
        }
    }

    /// <summary>
    /// Optional 218 before a term (node 1); the skip copy, tagged 0, is kept for a lookahead in the
    /// 25-token set that can start a term directly.
    /// </summary>
    protected void ParseTermSuffix3(WayPointList a)
    {
        if (a.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(a);
            if (CheckLAToken(skipped, new int[] { 105, 375, 373, 354, 356, 368, 367, 362, 366, 360, 372, 363, 359, 357, 355, 111, 364, 376, 371, 361, 374, 369, 358, 370, 365 }))
                AddWayNode(skipped, 0);

            if (CheckLAToken(a, new int[] { 218 }))
            {
                AddWayNode(a, 1);
                Expect(a, 218);
            }

            a.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// One of four single-token keywords, tagged 0 to 3 in check order: 226, 224, 125, 353. These
    /// are the same four tokens that open the where-clause branch of ParseColumnSuffix.
    /// </summary>
    protected void ParseBinaryOperatorKeyword(WayPointList a)
    {
        if (a.Count == 0)
            return;

        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(a);
            WayPointList result = WayPointListCache.Get();
            try
            {
                a.CopyFrom(start);
                if (CheckLAToken(a, new int[] { 226 }))
                {
                    AddWayNode(a, 0);
                    Expect(a, 226);
                    result.AddFrom(a);
                }

                a.CopyFrom(start);
                if (CheckLAToken(a, new int[] { 224 }))
                {
                    AddWayNode(a, 1);
                    Expect(a, 224);
                    result.AddFrom(a);
                }

                a.CopyFrom(start);
                if (CheckLAToken(a, new int[] { 125 }))
                {
                    AddWayNode(a, 2);
                    Expect(a, 125);
                    result.AddFrom(a);
                }

                a.CopyFrom(start);
                if (CheckLAToken(a, new int[] { 353 }))
                {
                    AddWayNode(a, 3);
                    Expect(a, 353);
                    result.AddFrom(a);
                }

                // As in the other choice rules, a receives only the positions from whichever
                // keyword check matched.
                a.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }
}
}
