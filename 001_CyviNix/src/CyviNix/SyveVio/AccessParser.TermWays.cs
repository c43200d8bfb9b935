/*
 * Computes, for each rule of a grammar, which parse positions can be reached after that rule,
 * working on a WayPointList of current way points instead of a single cursor. Iter methods handle
 * a repeated operator-and-operand tail, Alt methods follow every branch whose lookahead check
 * passes and union the results, and Opt methods union the paths with and without an optional part.
 * Every method borrows scratch lists from Helpers.WayPointListCache and returns them in finally
 * blocks. Each step records the branch it took with AddWayNode before parsing, so the recorded
 * nodes show which way each point went.
 */
namespace CyviNix.SyveVio
{
    internal partial class AccessParser : BaseParser
    {
        /// <summary>
        /// Repeats zero or more times an operator picked by Alt21 followed by an operand from
        /// expressionFactorWayCalc. On return, ends holds the points reached after any number of
        /// passes, not just the last one.
        /// </summary>
        protected void Iter12(WayPointList ends)
        {
            // An empty list means no way point survived earlier steps; returning at once leaves it
            // empty and takes no list from the cache.
            if (ends.Count == 0)
                return;
            // The pooled list must go back through Put in the finally block, even if a called rule
            // throws.
            WayPointList localEnds = Helpers.WayPointListCache.Get();
            try
            {
                // localEnds gathers the exits while ends keeps advancing through the loop. Copying
                // keeps both lists starting from the same points.
                localEnds.CopyFrom(ends);
                // Records node 0 for the zero-repetition exit, so points that take no operator
                // still leave the loop.
                this.AddWayNode(localEnds, 0);
                do
                {
                    // These three tokens are exactly the tokens Alt21 tests branch by branch, so a
                    // pass starts only if some operator branch can match.
                    if (CheckLAToken(ends, new int[] { 321, 323, 322 }))
                    {
                        AddWayNode(ends, 1);
                        // The operator comes first; it must advance ends before the operand is
                        // computed from those advanced points.
                        Alt21(ends);
                        expressionFactorWayCalc(ends);
                        // Adds the points reached after this pass to the exits, marked with node
                        // 0. With two operator-operand pairs ahead, localEnds ends up holding the
                        // points after zero, one and two passes.
                        ListAddWithWayNode(localEnds, ends, 0);
                    }
                } while (ends.Count != 0);
                // The gathered exits become the result once ends has run empty.
                ends.MoveFrom(localEnds);
            }
            finally
            {
                // Returned in finally so an exception from a rule still gives the list back to the
                // cache.
                Helpers.WayPointListCache.Put(localEnds);
            }
        }

        /// <summary>
        /// Chooses among three single-token branches, 321, 322 and 323, numbered 0 to 2 in source
        /// order. Every branch whose lookahead check passes is followed, and the points each one
        /// reaches are combined.
        /// </summary>
        protected void Alt21(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            WayPointList localEnds = Helpers.WayPointListCache.Get();
            try
            {
                // Moving the input out frees ends to act as a work list for each branch, while
                // localEnds keeps the starting points.
                localEnds.MoveFrom(ends);
                // endsLocal collects the union of the branch results; it starts empty for each
                // call.
                WayPointList endsLocal = Helpers.WayPointListCache.Get();
                try
                {
                    // Each branch restarts from the saved input, so one branch never sees points
                    // another branch has already advanced.
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 321 }))
                    {
                        // The number given to AddWayNode is this branch's position in the method,
                        // so the same token can carry a different number in another method.
                        AddWayNode(ends, 0);
                        Expect(ends, 321);
                        // Appends rather than replaces, so results from earlier matching branches
                        // are kept.
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 322 }))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 322);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 323 }))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 323);
                        endsLocal.AddFrom(ends);
                    }
                    // The combined branch results become the output. If no branch matched, nothing
                    // was gathered for the caller.
                    ends.MoveFrom(endsLocal);
                }
                finally
                {
                    // The inner list is returned before the outer one, since the try blocks unwind
                    // in reverse order.
                    Helpers.WayPointListCache.Put(endsLocal);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(localEnds);
            }
        }

        /// <summary>
        /// Works like Iter12 but with five operators chosen by Alt22, each followed by an operand
        /// from expressionUnaryWayCalc. The result is the union of the points after every number of
        /// passes.
        /// </summary>
        protected void Iter13(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            WayPointList localEnds = Helpers.WayPointListCache.Get();
            try
            {
                localEnds.CopyFrom(ends);
                // Node 0 marks the exit taken before any operator is consumed.
                this.AddWayNode(localEnds, 0);
                do
                {
                    // The same five tokens that Alt22 tests one per branch. Any other lookahead
                    // ends the repetition for that point.
                    if (CheckLAToken(ends, new int[] { 324, 326, 311, 325, 327 }))
                    {
                        AddWayNode(ends, 1);
                        Alt22(ends);
                        // The operand is parsed from the points left after the operator token.
                        expressionUnaryWayCalc(ends);
                        // The points after this pass join the exits with node 0, and ends carries
                        // them on into the next pass.
                        ListAddWithWayNode(localEnds, ends, 0);
                    }
                } while (ends.Count != 0);
                // The exits from every pass become the result.
                ends.MoveFrom(localEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(localEnds);
            }
        }

        /// <summary>
        /// Five single-token branches, numbered 0 to 4 in this order: 311, 324, 325, 326, 327. The
        /// numbering follows source order, not the order of the lookahead set in Iter13.
        /// </summary>
        protected void Alt22(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            WayPointList localEnds = Helpers.WayPointListCache.Get();
            try
            {
                // The input is kept aside so that all five branches start from the same points.
                localEnds.MoveFrom(ends);
                WayPointList endsLocal = Helpers.WayPointListCache.Get();
                try
                {
                    // Reset before each test so a failed or advanced earlier branch does not
                    // change what the next one sees.
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 311 }))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 311);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 324 }))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 324);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 325 }))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 325);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 326 }))
                    {
                        AddWayNode(ends, 3);
                        Expect(ends, 326);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 327 }))
                    {
                        AddWayNode(ends, 4);
                        Expect(ends, 327);
                        endsLocal.AddFrom(ends);
                    }
                    // Only the points gathered from matching branches are handed back.
                    ends.MoveFrom(endsLocal);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(endsLocal);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(localEnds);
            }
        }

        /// <summary>
        /// Two branches. Branch 0 takes a sign from Alt24 and then an operand from
        /// expressionUnaryWayCalc; branch 1 goes straight to expressionTermWayCalc. Both are
        /// followed when both lookahead checks pass.
        /// </summary>
        protected void Alt23(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            WayPointList localEnds = Helpers.WayPointListCache.Get();
            try
            {
                localEnds.MoveFrom(ends);
                WayPointList endsLocal = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(localEnds);
                    // These are the two tokens Alt24 handles, so branch 0 starts only when a sign
                    // can be consumed.
                    if (CheckLAToken(ends, new int[] { 322, 321 }))
                    {
                        AddWayNode(ends, 0);
                        // The sign must be consumed first; the operand is computed from the points
                        // that follow it.
                        Alt24(ends);
                        expressionUnaryWayCalc(ends);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    // Branch 1 is guarded by a long token set instead of a single token, because
                    // it starts any term rather than a fixed token.
                    if (CheckLAToken(ends, new int[] { 141, 375, 133, 225, 264, 143, 345, 101, 398, 124, 55, 86, 331, 19, 125, 66, 218, 183, 120, 72, 294, 351, 169, 49, 111, 380, 216, 176, 9, 146, 374, 75, 44, 342, 121, 336, 297, 16, 399, 12, 168, 92, 281, 150, 10, 269, 386, 204, 368, 181, 122, 414, 392, 393, 85, 361, 301, 372, 23, 370, 160, 357, 246, 39, 212, 69, 220, 78, 8, 234, 384, 149, 47, 174, 383, 214, 61, 88, 145, 282, 52, 263, 139, 232, 300, 262, 154, 97, 173, 132, 110, 91, 260, 349, 400, 100, 415, 95, 241, 83, 350, 76, 126, 172, 248, 130, 308, 165, 3, 425, 230, 32, 186, 184, 285, 199, 334, 271, 81, 77, 222, 40, 208, 167, 127, 18, 112, 409, 278, 250, 406, 213, 116, 356, 353, 261, 389, 373, 283, 119, 403, 367, 24, 228, 185, 221, 366, 329, 153, 258, 156, 25, 247, 60, 108, 152, 385, 295, 65, 404, 304, 270, 354, 219, 268, 98, 190, 38, 14, 82, 358, 229, 27, 71, 200, 223, 330, 109, 390, 335, 131, 137, 378, 142, 79, 57, 293, 13, 291, 239, 170, 226, 420, 422, 419, 333, 46, 249, 89, 80, 332, 17, 347, 68, 201, 292, 197, 63, 224, 217, 364, 192, 113, 340, 118, 179, 136, 339, 243, 344, 84, 394, 73, 67, 37, 2, 56, 377, 180, 369, 144, 41, 421, 22, 240, 388, 395, 107, 233, 405, 94, 135, 50, 193, 21, 33, 164, 259, 159, 117, 29, 194, 381, 158, 396, 413, 105, 341, 376, 410, 277, 338, 274, 20, 391, 182, 418, 28, 360, 411, 267, 397, 286, 53, 276, 1, 365, 303, 231, 245, 211, 251, 74, 42, 275, 273, 90, 244, 102, 62, 5, 175, 407, 252, 191, 87, 343, 359, 51, 140, 157, 371, 387, 134, 227, 348, 161, 104, 48, 106, 177, 424, 129, 26, 58, 99, 362, 189, 355, 235, 54, 254, 43, 299, 207, 205, 417, 70, 93, 209, 96, 59, 171, 178, 287, 114, 272, 236, 11, 31, 238, 103, 290, 162, 280, 242, 34, 128, 363, 328, 408, 298, 155, 198, 187, 166, 7, 296, 30, 266, 253, 6, 402, 288, 279, 412, 337, 265, 210, 257, 196, 401, 188, 115, 15, 302, 346, 382, 352, 36, 215, 416, 284, 151, 379, 195, 138, 45, 289, 163, 4, 423, 237, 64, 123, 256, 35, 255 }))
                    {
                        AddWayNode(ends, 1);
                        // The term's result points are added to the union in the same way as the
                        // result of branch 0.
                        expressionTermWayCalc(ends);
                        endsLocal.AddFrom(ends);
                    }
                    // The result holds the points reached through either branch, or nothing from
                    // this method if neither matched.
                    ends.MoveFrom(endsLocal);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(endsLocal);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(localEnds);
            }
        }

        /// <summary>
        /// Same tokens as Alt21's first two branches but in reverse order: 322 is branch 0 and 321
        /// is branch 1, so their node numbers differ from the ones Alt21 records.
        /// </summary>
        protected void Alt24(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            WayPointList localEnds = Helpers.WayPointListCache.Get();
            try
            {
                // The starting points are saved so that the 321 branch is tested from the same
                // input as the 322 branch.
                localEnds.MoveFrom(ends);
                WayPointList endsLocal = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 322 }))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 322);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 321 }))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 321);
                        endsLocal.AddFrom(ends);
                    }
                    // The sign points gathered here are what Alt23 passes on to
                    // expressionUnaryWayCalc.
                    ends.MoveFrom(endsLocal);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(endsLocal);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(localEnds);
            }
        }

        /// <summary>
        /// Nine branches, numbered 0 to 8. Because every branch restarts from the saved input and
        /// all matches are unioned, branches whose token sets overlap are all followed for the same
        /// lookahead.
        /// </summary>
        protected void Alt25(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            WayPointList localEnds = Helpers.WayPointListCache.Get();
            try
            {
                localEnds.MoveFrom(ends);
                WayPointList endsLocal = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(localEnds);
                    // Branches 0 and 4 both open with token 308. A point with that lookahead goes
                    // down both paths, one into expressionWayCalc and one into
                    // subSelectStatementWayCalc, and both results are kept.
                    if (CheckLAToken(ends, new int[] { 308 }))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 308);
                        // The nested expression is parsed from the points after 308, and token 309
                        // must follow it for the branch to contribute.
                        expressionWayCalc(ends);
                        Expect(ends, 309);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    // These are the same ten tokens that Alt26 tests one per branch.
                    if (CheckLAToken(ends, new int[] { 193, 1, 120, 6, 2, 5, 302, 276, 7, 196 }))
                    {
                        AddWayNode(ends, 1);
                        constantWayCalc(ends);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    // This list is the same as the skip test in Opt28. It shares tokens such as 54
                    // and 104 with the branch-3 set, so branches 2 and 3 can both run on one
                    // lookahead.
                    if (CheckLAToken(ends, new int[] { 221, 207, 296, 227, 268, 180, 57, 11, 185, 211, 104, 212, 220, 169, 150, 286, 97, 197, 70, 155, 16, 36, 65, 266, 225, 210, 174, 34, 258, 59, 83, 79, 158, 12, 188, 146, 247, 94, 103, 21, 235, 49, 156, 134, 281, 52, 217, 178, 24, 243, 186, 51, 265, 160, 292, 46, 31, 195, 261, 166, 80, 164, 238, 193, 297, 118, 71, 176, 260, 159, 62, 137, 248, 42, 110, 56, 29, 144, 119, 86, 151, 115, 257, 39, 237, 199, 68, 194, 285, 109, 40, 125, 4, 96, 143, 54, 172, 287, 218, 249, 300, 184, 190, 26, 208, 179, 226, 136, 50, 145, 187, 232, 191, 63, 67, 99, 192, 294, 13, 53, 223, 18, 175, 183, 245, 165, 228, 274, 282, 298, 89, 256, 291, 61, 290, 152, 85, 154, 32, 33, 252, 205, 20, 106, 91, 279, 78, 259, 289, 230, 254, 88, 209, 30, 250, 253, 47, 141, 301, 58, 233, 101, 76, 304, 45, 25, 15, 73, 295, 171, 262, 77, 200, 17, 121, 93, 19, 135, 264, 138, 69, 198, 124, 163, 201, 82, 131, 214, 251, 132, 129, 219, 92, 283, 35, 182, 161, 113, 267, 117, 22, 167, 95, 240, 38, 213, 162, 215, 189, 111, 246, 236, 280, 60, 81, 130, 112, 105, 288, 229, 102, 241, 123, 270, 277, 55, 275, 139, 87, 272, 74, 114, 278, 157, 48, 216, 303, 255, 276, 244, 142, 242, 222, 153, 90, 170, 75, 37, 3, 107, 23, 66, 273, 64, 122, 43, 14, 28, 128, 84, 72, 231, 140, 299, 284, 168, 41, 120, 269, 133, 177, 100, 181, 173, 234, 263, 293, 149, 108, 116, 27, 44, 204, 98, 127, 224, 239, 271, 126 }))
                    {
                        AddWayNode(ends, 2);
                        dbColumnWayCalc(ends);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    // Branch 3 goes to SQLFunctionWayCalc. The points it reaches are unioned with
                    // those of branch 2 when both match.
                    if (CheckLAToken(ends, new int[] { 54, 359, 364, 332, 410, 333, 365, 191, 405, 382, 330, 17, 371, 352, 301, 104, 416, 418, 349, 415, 363, 19, 348, 171, 386, 356, 362, 374, 264, 387, 395, 417, 15, 366, 187, 419, 394, 13, 353, 407, 390, 194, 122, 391, 396, 388, 275, 156, 367, 373, 89, 18, 383, 169, 357, 376, 400, 389, 408, 354, 372, 369, 393, 331, 87, 329, 360, 32, 233, 336, 140, 338, 334, 378, 24, 406, 392, 420, 347, 350, 411, 409, 351, 337, 184, 340, 425, 414, 251, 424, 344, 379, 339, 355, 14, 4, 368, 342, 422, 341, 238, 412, 12, 375, 343, 370, 421, 3, 380, 423, 401, 381, 399, 328, 398, 402, 335, 358, 397, 413, 43, 346, 361, 11, 16, 403, 404, 345, 377, 384, 385, 256 }))
                    {
                        AddWayNode(ends, 3);
                        SQLFunctionWayCalc(ends);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    // Same opening token as branch 0. Only what follows it differs: a sub-select
                    // here, an expression there.
                    if (CheckLAToken(ends, new int[] { 308 }))
                    {
                        AddWayNode(ends, 4);
                        Expect(ends, 308);
                        subSelectStatementWayCalc(ends);
                        Expect(ends, 309);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    // Branch 5 needs token 117 and then the same 308, sub-select, 309 sequence as
                    // branch 4, so it is a separate path with its own node number.
                    if (CheckLAToken(ends, new int[] { 117 }))
                    {
                        AddWayNode(ends, 5);
                        Expect(ends, 117);
                        Expect(ends, 308);
                        subSelectStatementWayCalc(ends);
                        Expect(ends, 309);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    // Branches 6 to 8 each consume a single token, 8, 9 or 10.
                    if (CheckLAToken(ends, new int[] { 8 }))
                    {
                        AddWayNode(ends, 6);
                        Expect(ends, 8);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 9 }))
                    {
                        AddWayNode(ends, 7);
                        Expect(ends, 9);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 10 }))
                    {
                        AddWayNode(ends, 8);
                        Expect(ends, 10);
                        endsLocal.AddFrom(ends);
                    }
                    // The results of all matching branches are handed back together as one list.
                    ends.MoveFrom(endsLocal);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(endsLocal);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(localEnds);
            }
        }

        /// <summary>
        /// Ten branches, numbered 0 to 9 in source order, all restarting from the same saved input.
        /// Every branch except branch 3 consumes exactly one token.
        /// </summary>
        protected void Alt26(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            WayPointList localEnds = Helpers.WayPointListCache.Get();
            try
            {
                // The input is moved aside so that each branch test starts from an identical copy.
                localEnds.MoveFrom(ends);
                WayPointList endsLocal = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 1 }))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 1);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 2 }))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 2);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 196 }))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 196);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    // Branch 3 hands its points to stringLiteralWayCalc instead of calling Expect
                    // on token 6 directly.
                    if (CheckLAToken(ends, new int[] { 6 }))
                    {
                        AddWayNode(ends, 3);
                        stringLiteralWayCalc(ends);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 5 }))
                    {
                        AddWayNode(ends, 4);
                        Expect(ends, 5);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 302 }))
                    {
                        AddWayNode(ends, 5);
                        Expect(ends, 302);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 193 }))
                    {
                        AddWayNode(ends, 6);
                        Expect(ends, 193);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 276 }))
                    {
                        AddWayNode(ends, 7);
                        Expect(ends, 276);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 120 }))
                    {
                        AddWayNode(ends, 8);
                        Expect(ends, 120);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 7 }))
                    {
                        AddWayNode(ends, 9);
                        Expect(ends, 7);
                        endsLocal.AddFrom(ends);
                    }
                    // Only the points from branches that matched are returned.
                    ends.MoveFrom(endsLocal);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(endsLocal);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(localEnds);
            }
        }

        /// <summary>
        /// Optional part. The points that skip it, marked with node 0, are unioned with the points
        /// that take it, marked with node 1. Taking it parses an optional prefix from Opt29, then
        /// an identifier, then Alt30.
        /// </summary>
        protected void Opt28(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            WayPointList localEnds = Helpers.WayPointListCache.Get();
            try
            {
                // The copy keeps the skip path's starting points while ends advances through the
                // optional body.
                localEnds.CopyFrom(ends);
                // The skip path is recorded only when this long set accepts the lookahead. It is
                // not the sixteen-token set that guards the body.
                if (CheckLAToken(localEnds, new int[] { 221, 207, 296, 227, 268, 180, 57, 11, 185, 211, 104, 212, 220, 169, 150, 286, 97, 197, 70, 155, 16, 36, 65, 266, 225, 210, 174, 34, 258, 59, 83, 79, 158, 12, 188, 146, 247, 94, 103, 21, 235, 49, 156, 134, 281, 52, 217, 178, 24, 243, 186, 51, 265, 160, 292, 46, 31, 195, 261, 166, 80, 164, 238, 193, 297, 118, 71, 176, 260, 159, 62, 137, 248, 42, 110, 56, 29, 144, 119, 86, 151, 115, 257, 39, 237, 199, 68, 194, 285, 109, 40, 125, 4, 96, 143, 54, 172, 287, 218, 249, 300, 184, 190, 26, 208, 179, 226, 136, 50, 145, 187, 232, 191, 63, 67, 99, 192, 294, 13, 53, 223, 18, 175, 183, 245, 165, 228, 274, 282, 298, 89, 256, 291, 61, 290, 152, 85, 154, 32, 33, 252, 205, 20, 106, 91, 279, 78, 259, 289, 230, 254, 88, 209, 30, 250, 253, 47, 141, 301, 58, 233, 101, 76, 304, 45, 25, 15, 73, 295, 171, 262, 77, 200, 17, 121, 93, 19, 135, 264, 138, 69, 198, 124, 163, 201, 82, 131, 214, 251, 132, 129, 219, 92, 283, 35, 182, 161, 113, 267, 117, 22, 167, 95, 240, 38, 213, 162, 215, 189, 111, 246, 236, 280, 60, 81, 130, 112, 105, 288, 229, 102, 241, 123, 270, 277, 55, 275, 139, 87, 272, 74, 114, 278, 157, 48, 216, 303, 255, 276, 244, 142, 242, 222, 153, 90, 170, 75, 37, 3, 107, 23, 66, 273, 64, 122, 43, 14, 28, 128, 84, 72, 231, 140, 299, 284, 168, 41, 120, 269, 133, 177, 100, 181, 173, 234, 263, 293, 149, 108, 116, 27, 44, 204, 98, 127, 224, 239, 271, 126 }))
                    AddWayNode(localEnds, 0);
                // The body is entered only when the lookahead can start an identifier as far as
                // this sixteen-token set allows.
                if (CheckLAToken(ends, new int[] { 3, 19, 18, 4, 15, 14, 191, 13, 171, 87, 54, 11, 17, 16, 233, 12 }))
                {
                    AddWayNode(ends, 1);
                    // Opt29 runs before the identifier, so nested prefix segments are parsed
                    // first.
                    Opt29(ends);
                    identifierWayCalc(ends);
                    // Alt30 consumes token 426 or 427 after the identifier.
                    Alt30(ends);
                }

                // Appends the skip-path points, so the result contains the points from both paths.
                ends.AddFrom(localEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(localEnds);
            }
        }

        /// <summary>
        /// Same shape as Opt28, one level deeper, but both its skip test and its body test use the
        /// sixteen-token set.
        /// </summary>
        protected void Opt29(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            WayPointList localEnds = Helpers.WayPointListCache.Get();
            try
            {
                localEnds.CopyFrom(ends);
                // The skip node is added under the same condition that guards the body.
                if (CheckLAToken(localEnds, new int[] { 3, 19, 18, 4, 15, 14, 191, 13, 171, 87, 54, 11, 17, 16, 233, 12 }))
                    AddWayNode(localEnds, 0);
                if (CheckLAToken(ends, new int[] { 3, 19, 18, 4, 15, 14, 191, 13, 171, 87, 54, 11, 17, 16, 233, 12 }))
                {
                    AddWayNode(ends, 1);
                    // The chain nests again here. With all levels taken, there are at most four
                    // identifier segments, and the innermost one, from Opt31, is parsed first.
                    Opt30(ends);
                    identifierWayCalc(ends);
                    // Alt29 accepts 426 or 427, just as Alt30 does one level up.
                    Alt29(ends);
                }

                // The skip and take paths are combined, as in Opt28.
                ends.AddFrom(localEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(localEnds);
            }
        }

        /// <summary>
        /// A third level of the optional prefix chain; it has the same structure as Opt29.
        /// </summary>
        protected void Opt30(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            WayPointList localEnds = Helpers.WayPointListCache.Get();
            try
            {
                localEnds.CopyFrom(ends);
                if (CheckLAToken(localEnds, new int[] { 3, 19, 18, 4, 15, 14, 191, 13, 171, 87, 54, 11, 17, 16, 233, 12 }))
                    AddWayNode(localEnds, 0);
                if (CheckLAToken(ends, new int[] { 3, 19, 18, 4, 15, 14, 191, 13, 171, 87, 54, 11, 17, 16, 233, 12 }))
                {
                    AddWayNode(ends, 1);
                    // Opt31 comes before this level's identifier.
                    Opt31(ends);
                    identifierWayCalc(ends);
                    // Alt28 consumes the 426 or 427 token that follows this identifier.
                    Alt28(ends);
                }

                // The skip-path points are appended to the take-path points.
                ends.AddFrom(localEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(localEnds);
            }
        }

        /// <summary>
        /// Innermost level of the optional chain. There is no further nested Opt call here, which
        /// keeps the chain at most four segments deep.
        /// </summary>
        protected void Opt31(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            WayPointList localEnds = Helpers.WayPointListCache.Get();
            try
            {
                localEnds.CopyFrom(ends);
                if (CheckLAToken(localEnds, new int[] { 3, 19, 18, 4, 15, 14, 191, 13, 171, 87, 54, 11, 17, 16, 233, 12 }))
                    AddWayNode(localEnds, 0);
                if (CheckLAToken(ends, new int[] { 3, 19, 18, 4, 15, 14, 191, 13, 171, 87, 54, 11, 17, 16, 233, 12 }))
                {
                    AddWayNode(ends, 1);
                    // Only an identifier and its trailing token make up this segment.
                    identifierWayCalc(ends);
                    Alt27(ends);
                }

                // As at the other levels, the result also keeps the points that skipped this
                // segment.
                ends.AddFrom(localEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(localEnds);
            }
        }

        /// <summary>
        /// Two single-token branches, 426 as node 0 and 427 as node 1. Alt28, Alt29 and Alt30 have
        /// the same body; each one serves a different level of the optional chain.
        /// </summary>
        protected void Alt27(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            WayPointList localEnds = Helpers.WayPointListCache.Get();
            try
            {
                // The saved input lets the 427 branch start from the same points as the 426
                // branch.
                localEnds.MoveFrom(ends);
                WayPointList endsLocal = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 426 }))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 426);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 427 }))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 427);
                        endsLocal.AddFrom(ends);
                    }
                    // Hands back the points reached after either token.
                    ends.MoveFrom(endsLocal);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(endsLocal);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(localEnds);
            }
        }

        /// <summary>
        /// Same two branches as Alt27, used after the identifier in Opt30.
        /// </summary>
        protected void Alt28(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            WayPointList localEnds = Helpers.WayPointListCache.Get();
            try
            {
                localEnds.MoveFrom(ends);
                WayPointList endsLocal = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 426 }))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 426);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 427 }))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 427);
                        endsLocal.AddFrom(ends);
                    }
                    // The union of the 426 and 427 results is returned to Opt30.
                    ends.MoveFrom(endsLocal);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(endsLocal);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(localEnds);
            }
        }

        /// <summary>
        /// Same two branches as Alt27, used after the identifier in Opt29.
        /// </summary>
        protected void Alt29(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            WayPointList localEnds = Helpers.WayPointListCache.Get();
            try
            {
                localEnds.MoveFrom(ends);
                WayPointList endsLocal = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 426 }))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 426);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 427 }))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 427);
                        endsLocal.AddFrom(ends);
                    }
                    // The union of both branch results is returned to Opt29.
                    ends.MoveFrom(endsLocal);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(endsLocal);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(localEnds);
            }
        }

        /// <summary>
        /// Same two branches as Alt27, used after the identifier in Opt28, the outermost level.
        /// </summary>
        protected void Alt30(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            WayPointList localEnds = Helpers.WayPointListCache.Get();
            try
            {
                localEnds.MoveFrom(ends);
                WayPointList endsLocal = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 426 }))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 426);
                        endsLocal.AddFrom(ends);
                    }
                    ends.CopyFrom(localEnds);
                    if (CheckLAToken(ends, new int[] { 427 }))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 427);
                        endsLocal.AddFrom(ends);
                    }
                    // The union of both branch results is returned to Opt28.
                    ends.MoveFrom(endsLocal);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(endsLocal);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(localEnds);
            }
        }
    }
}
