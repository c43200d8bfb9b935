/*
 * Parses a group of grammar rules over a whole list of parser states at once. Each method takes a
 * WayPointList, runs its alternatives against it and leaves the resulting states in that same
 * list. Choice rules save the incoming states, restart each alternative from that snapshot, check
 * the lookahead, record the alternative index with AddWayNode and collect the survivors. Optional
 * rules add an untouched copy to the matched states, and repetition rules loop to gather the
 * states after each number of passes. An empty list means no state is left, and every method
 * returns at once on it, so a failed branch stops all rules after it.
 */
using CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
    internal partial class WayPointParser3 : BaseParser
    {
        /// <summary>
        /// Nine-way choice on single tokens. Each branch records its index, 0 to 8 in the order
        /// written, with AddWayNode and then consumes its token with Expect. The nine tokens are
        /// distinct, and each branch whose check passes adds its states to the shared result.
        /// </summary>
        protected void ParseWayNodeAlternatives(WayPointList wayPoints)
        {
            // Empty input means no live state. Returning here keeps a branch that already failed
            // from recording nodes or consuming tokens.
            if (wayPoints.Count == 0)
                return;

            // start holds the entry states that each alternative restarts from. It comes from the
            // pool and goes back in the outer finally, even if a nested call throws.
            WayPointList start = WayPointListCache.Get();
            try
            {
                // From here on the entry states are kept in start, and wayPoints is refilled from
                // it before each branch.
                start.MoveFrom(wayPoints);
                // results gathers the output of every branch whose check passes, so more than one
                // alternative can survive side by side.
                WayPointList results = WayPointListCache.Get();
                try
                {
                    // CopyFrom runs before every branch, the first included. Each check then sees
                    // the entry states and not states a previous branch already moved past its
                    // token.
                    wayPoints.CopyFrom(start);
                    if (CheckLAToken(wayPoints, 229))
                    {
                        // The second argument is the alternative's position among the branches, so
                        // it tells which alternative these states took.
                        AddWayNode(wayPoints, 0);
                        Expect(wayPoints, 229);
                        // AddFrom appends, so states from earlier matching branches stay in
                        // results.
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(start);
                    if (CheckLAToken(wayPoints, 352))
                    {
                        AddWayNode(wayPoints, 1);
                        Expect(wayPoints, 352);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(start);
                    if (CheckLAToken(wayPoints, 353))
                    {
                        AddWayNode(wayPoints, 2);
                        Expect(wayPoints, 353);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(start);
                    if (CheckLAToken(wayPoints, 354))
                    {
                        AddWayNode(wayPoints, 3);
                        Expect(wayPoints, 354);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(start);
                    if (CheckLAToken(wayPoints, 355))
                    {
                        AddWayNode(wayPoints, 4);
                        Expect(wayPoints, 355);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(start);
                    if (CheckLAToken(wayPoints, 356))
                    {
                        AddWayNode(wayPoints, 5);
                        Expect(wayPoints, 356);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(start);
                    if (CheckLAToken(wayPoints, 357))
                    {
                        AddWayNode(wayPoints, 6);
                        Expect(wayPoints, 357);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(start);
                    if (CheckLAToken(wayPoints, 358))
                    {
                        AddWayNode(wayPoints, 7);
                        Expect(wayPoints, 358);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(start);
                    if (CheckLAToken(wayPoints, 359))
                    {
                        AddWayNode(wayPoints, 8);
                        Expect(wayPoints, 359);
                        results.AddFrom(wayPoints);
                    }
                    // If no check passed, results is empty and so is wayPoints, and the caller's
                    // next parse call returns at its guard. Example: with lookahead 354 only the
                    // fourth branch passes, giving states tagged 3 and past that token.
                    wayPoints.MoveFrom(results);
                }
                finally
                {
                    // Returned in finally, so the pooled list goes back even when Expect or a
                    // nested parse throws.
                    WayPointListCache.Put(results);
                }
            }
            finally
            {
                // Put back after results, in the reverse order of the two Get calls.
                WayPointListCache.Put(start);
            }
        }

        /// <summary>
        /// Three-way choice on tokens 29, 117 and 38, tagged 0, 1 and 2 in the order written. The
        /// tag follows branch position, not token value.
        /// </summary>
        protected void ParseShortWayPoints(WayPointList wayPoints)
        {
            if (wayPoints.Count == 0)
                return;

            WayPointList start = WayPointListCache.Get();
            try
            {
                // Entry states are saved once, so all three branches start from the same point.
                start.MoveFrom(wayPoints);
                WayPointList results = WayPointListCache.Get();
                try
                {
                    // Restored before each check, because the branch before it may have advanced
                    // wayPoints.
                    wayPoints.CopyFrom(start);
                    if (CheckLAToken(wayPoints, 29))
                    {
                        AddWayNode(wayPoints, 0);
                        Expect(wayPoints, 29);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(start);
                    if (CheckLAToken(wayPoints, 117))
                    {
                        AddWayNode(wayPoints, 1);
                        Expect(wayPoints, 117);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(start);
                    if (CheckLAToken(wayPoints, 38))
                    {
                        AddWayNode(wayPoints, 2);
                        Expect(wayPoints, 38);
                        results.AddFrom(wayPoints);
                    }
                    // Holds the union of whichever branches matched, or is empty if none did.
                    wayPoints.MoveFrom(results);
                }
                finally
                {
                    // Each pooled list goes back on every path, including exceptions from Expect.
                    WayPointListCache.Put(results);
                }
            }
            finally
            {
                WayPointListCache.Put(start);
            }
        }

        /// <summary>
        /// Optional construct. The result joins the states that skip it with those that parse it
        /// fully: node 1, a segment, an expression and then token 255.
        /// </summary>
        protected void ParseWayPointBlock(WayPointList wayPoints)
        {
            if (wayPoints.Count == 0)
                return;

            // emptyPath carries the skip alternative separately from wayPoints, which the full
            // branch advances.
            WayPointList emptyPath = WayPointListCache.Get();
            try
            {
                // The copy is taken before anything changes wayPoints, so it holds the states as
                // they were on entry.
                emptyPath.CopyFrom(wayPoints);
                // This set gates the skip branch. It contains 90 and 92 but not 255, while the set
                // on the full branch below contains 255 but neither 90 nor 92.
                if (CheckLAToken(emptyPath, new int[] { 
                            232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 90, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 
                            272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 92, 
                            269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 
                            339, 340, 274, 277 }))
                    AddWayNode(emptyPath, 0);

                if (CheckLAToken(wayPoints, new int[] { 
                            232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 
                            272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 
                            269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 255, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 
                            208, 339, 340, 274, 277 }))
                {
                    // Index 1 marks the full alternative; index 0 was recorded on the skip copy
                    // above.
                    AddWayNode(wayPoints, 1);
                    // The three steps run in sequence on one list, each starting from the states
                    // the previous step left. If one empties the list, the rest return at their
                    // guards.
                    ParseWayPointSegment(wayPoints);
                    ParseExpressionRoot(wayPoints);
                    Expect(wayPoints, 255);
                }
                // Appending keeps both outcomes: the states after the full construct come first,
                // then the skip copy. emptyPath is appended whatever its lookahead check returned.
                wayPoints.AddFrom(emptyPath);
            }
            finally
            {
                // The copy goes back to the pool even if the full branch throws.
                WayPointListCache.Put(emptyPath);
            }
        }

        /// <summary>
        /// Same optional shape as ParseWayPointBlock, but the full branch parses a clause and then
        /// a modifier before expecting 255.
        /// </summary>
        protected void ParseWayPointSegment(WayPointList wayPoints)
        {
            if (wayPoints.Count == 0)
                return;

            WayPointList emptyPath = WayPointListCache.Get();
            try
            {
                // Copied before the full branch runs, so the skip alternative starts from the
                // entry states.
                emptyPath.CopyFrom(wayPoints);
                // The skip set here leaves out 255, and the full-branch set below adds it.
                if (CheckLAToken(emptyPath, new int[] { 
                            232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 
                            272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 
                            269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 
                            339, 340, 274, 277 }))
                    AddWayNode(emptyPath, 0);

                if (CheckLAToken(wayPoints, new int[] { 
                            232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 
                            272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 
                            269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 255, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 
                            208, 339, 340, 274, 277 }))
                {
                    // Index 1 is the full alternative, kept apart from the index 0 recorded on
                    // emptyPath.
                    AddWayNode(wayPoints, 1);
                    ParseWayPointClause(wayPoints);
                    // On 255, ParseWayPointModifier takes an alternative that records a node
                    // without consuming the token, so the Expect below still finds 255.
                    ParseWayPointModifier(wayPoints);
                    Expect(wayPoints, 255);
                }
                // Skip states are appended after the parsed ones, so both paths stay live.
                wayPoints.AddFrom(emptyPath);
            }
            finally
            {
                // Returned in finally, as with the other scratch lists.
                WayPointListCache.Put(emptyPath);
            }
        }

        /// <summary>
        /// Optional construct whose full branch is a term and then a suffix, closed by 255. Unlike
        /// Block and Segment, both lookahead sets here contain 255.
        /// </summary>
        protected void ParseWayPointClause(WayPointList wayPoints)
        {
            if (wayPoints.Count == 0)
                return;

            WayPointList emptyPath = WayPointListCache.Get();
            try
            {
                // Entry snapshot for the skip alternative, taken before the term and suffix
                // advance wayPoints.
                emptyPath.CopyFrom(wayPoints);
                if (CheckLAToken(emptyPath, new int[] { 
                            232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 
                            272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 
                            269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 255, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 
                            208, 339, 340, 274, 277 }))
                    AddWayNode(emptyPath, 0);

                if (CheckLAToken(wayPoints, new int[] { 
                            232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 
                            272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 
                            269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 255, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 
                            208, 339, 340, 274, 277 }))
                {
                    AddWayNode(wayPoints, 1);
                    // Term and suffix run back to back on the same states, so the suffix starts
                    // wherever the term left each state.
                    ParseWayPointTerm(wayPoints);
                    // The 255 alternative of ParseWayPointSuffix records node 1 without consuming
                    // the token, so the Expect below is what consumes it.
                    ParseWayPointSuffix(wayPoints);
                    Expect(wayPoints, 255);
                }
                // Adds the skip copy so states that did not enter the construct carry on as well.
                wayPoints.AddFrom(emptyPath);
            }
            finally
            {
                // Pool return on every path out of the method.
                WayPointListCache.Put(emptyPath);
            }
        }

        /// <summary>
        /// Optional construct around a single factor closed by 255. Both lookahead sets contain
        /// 255.
        /// </summary>
        protected void ParseWayPointTerm(WayPointList wayPoints)
        {
            if (wayPoints.Count == 0)
                return;

            WayPointList emptyPath = WayPointListCache.Get();
            try
            {
                // Snapshot of the entry states for the skip alternative.
                emptyPath.CopyFrom(wayPoints);
                if (CheckLAToken(emptyPath, new int[] { 
                            232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 
                            272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 
                            269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 255, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 
                            208, 339, 340, 274, 277 }))
                    AddWayNode(emptyPath, 0);

                if (CheckLAToken(wayPoints, new int[] { 
                            232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 
                            272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 
                            269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 255, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 
                            208, 339, 340, 274, 277 }))
                {
                    AddWayNode(wayPoints, 1);
                    // ParseWayPointFactor parses an expression or, on 255, only records node 1. In
                    // the second case the token is still there for the Expect below.
                    ParseWayPointFactor(wayPoints);
                    Expect(wayPoints, 255);
                }
                // The parsed states and the skip copy end up together in wayPoints.
                wayPoints.AddFrom(emptyPath);
            }
            finally
            {
                WayPointListCache.Put(emptyPath);
            }
        }

        /// <summary>
        /// Two-way choice: an expression when the lookahead is in the large set, or an empty
        /// alternative on 255. 255 is not in the large set, so the two checks never share a token.
        /// </summary>
        protected void ParseWayPointFactor(WayPointList wayPoints)
        {
            if (wayPoints.Count == 0)
                return;

            WayPointList start = WayPointListCache.Get();
            try
            {
                // Entry states saved so the 255 check is not run against states the expression
                // already advanced.
                start.MoveFrom(wayPoints);
                WayPointList results = WayPointListCache.Get();
                try
                {
                    wayPoints.CopyFrom(start);
                    if (CheckLAToken(wayPoints, new int[] { 
                            232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 
                            272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 
                            269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 
                            339, 340, 274, 277 }))
                    {
                        // Index 0 marks the expression alternative.
                        AddWayNode(wayPoints, 0);
                        ParseExpressionRoot(wayPoints);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(start);
                    // Restored from start first, so this check sees the entry states.
                    if (CheckLAToken(wayPoints, 255))
                    {
                        // Records the empty alternative only. 255 is not consumed, so a caller
                        // such as ParseWayPointTerm must Expect it.
                        AddWayNode(wayPoints, 1);
                        results.AddFrom(wayPoints);
                    }
                    // Union of the two alternatives; empty if neither matched.
                    wayPoints.MoveFrom(results);
                }
                finally
                {
                    WayPointListCache.Put(results);
                }
            }
            finally
            {
                WayPointListCache.Put(start);
            }
        }

        /// <summary>
        /// Shaped like ParseWayPointFactor: an expression on the large set, or node 1 alone on 255.
        /// Its caller ParseWayPointClause expects 255 afterwards.
        /// </summary>
        protected void ParseWayPointSuffix(WayPointList wayPoints)
        {
            if (wayPoints.Count == 0)
                return;

            WayPointList start = WayPointListCache.Get();
            try
            {
                start.MoveFrom(wayPoints);
                WayPointList results = WayPointListCache.Get();
                try
                {
                    wayPoints.CopyFrom(start);
                    // The large set leaves out 255, so it never overlaps the check below.
                    if (CheckLAToken(wayPoints, new int[] { 
                            232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 
                            272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 
                            269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 
                            339, 340, 274, 277 }))
                    {
                        AddWayNode(wayPoints, 0);
                        ParseExpressionRoot(wayPoints);
                        results.AddFrom(wayPoints);
                    }

                    // Restored from start so the 255 check sees the entry states and not those
                    // after the expression.
                    wayPoints.CopyFrom(start);
                    if (CheckLAToken(wayPoints, 255))
                    {
                        // Does not consume 255; ParseWayPointClause's Expect takes it.
                        AddWayNode(wayPoints, 1);
                        results.AddFrom(wayPoints);
                    }
                    // Whatever matched replaces the incoming states.
                    wayPoints.MoveFrom(results);
                }
                finally
                {
                    WayPointListCache.Put(results);
                }
            }
            finally
            {
                WayPointListCache.Put(start);
            }
        }

        /// <summary>
        /// Same two alternatives as ParseWayPointSuffix. Its caller ParseWayPointSegment expects
        /// 255 after it returns.
        /// </summary>
        protected void ParseWayPointModifier(WayPointList wayPoints)
        {
            if (wayPoints.Count == 0)
                return;

            WayPointList start = WayPointListCache.Get();
            try
            {
                start.MoveFrom(wayPoints);
                WayPointList results = WayPointListCache.Get();
                try
                {
                    wayPoints.CopyFrom(start);
                    // The large set leaves out 255, so the expression and empty alternatives never
                    // share a lookahead token.
                    if (CheckLAToken(wayPoints, new int[] { 
                            232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 
                            272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 
                            269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 
                            339, 340, 274, 277 }))
                    {
                        // Index 0 marks the expression alternative.
                        AddWayNode(wayPoints, 0);
                        ParseExpressionRoot(wayPoints);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(start);
                    if (CheckLAToken(wayPoints, 255))
                    {
                        // Only records node 1. The 255 token stays for the caller's Expect.
                        AddWayNode(wayPoints, 1);
                        results.AddFrom(wayPoints);
                    }
                    // Empty if neither check passed, which makes the caller's following steps
                    // return at their guards.
                    wayPoints.MoveFrom(results);
                }
                finally
                {
                    WayPointListCache.Put(results);
                }
            }
            finally
            {
                WayPointListCache.Put(start);
            }
        }

        /// <summary>
        /// Three-way choice: an expression, token 92 or token 90, tagged 0, 1 and 2. Unlike the
        /// factor-shaped rules, both single-token branches consume their token with Expect.
        /// </summary>
        protected void ParseWayPointPair(WayPointList wayPoints)
        {
            if (wayPoints.Count == 0)
                return;

            WayPointList start = WayPointListCache.Get();
            try
            {
                start.MoveFrom(wayPoints);
                WayPointList results = WayPointListCache.Get();
                try
                {
                    wayPoints.CopyFrom(start);
                    // The large set contains neither 92 nor 90, so it does not overlap the two
                    // single-token checks below.
                    if (CheckLAToken(wayPoints, new int[] { 
                            232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 
                            272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 
                            269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 
                            339, 340, 274, 277 }))
                    {
                        AddWayNode(wayPoints, 0);
                        ParseExpressionRoot(wayPoints);
                        results.AddFrom(wayPoints);
                    }
                    // Restored from start so the 92 check sees the entry states.
                    wayPoints.CopyFrom(start);
                    if (CheckLAToken(wayPoints, 92))
                    {
                        AddWayNode(wayPoints, 1);
                        Expect(wayPoints, 92);
                        results.AddFrom(wayPoints);
                    }
                    // Restored again before the 90 check, for the same reason.
                    wayPoints.CopyFrom(start);
                    if (CheckLAToken(wayPoints, 90))
                    {
                        AddWayNode(wayPoints, 2);
                        Expect(wayPoints, 90);
                        results.AddFrom(wayPoints);
                    }
                    // The result holds the states from every branch that matched.
                    wayPoints.MoveFrom(results);
                }
                finally
                {
                    WayPointListCache.Put(results);
                }
            }
            finally
            {
                WayPointListCache.Put(start);
            }
        }

        /// <summary>
        /// Zero-or-more repetition. collected starts as the entry states tagged with node 0 (no
        /// passes). Each pass that finds 248 or 247 parses one marker and then ParseJoinedTables,
        /// and adds the new states to collected.
        /// </summary>
        protected void ParseWayPointRepeat(WayPointList wayPoints)
        {
            if (wayPoints.Count == 0)
                return;

            WayPointList collected = WayPointListCache.Get();
            try
            {
                // Copied before the loop, so the zero-pass states are kept even if the first pass
                // matches.
                collected.CopyFrom(wayPoints);
                AddWayNode(collected, 0);
                // The loop ends only when wayPoints is empty. Each pass continues from the states
                // the previous pass left, so collected gathers the states after one, two, three
                // passes and so on.
                do
                {
                    // These two tokens are exactly the ones ParseOpenCloseWayMarkers accepts, so
                    // the marker parse starts only when one of them can begin it.
                    if (CheckLAToken(wayPoints, 248, 247))
                    {
                        AddWayNode(wayPoints, 1);
                        ParseOpenCloseWayMarkers(wayPoints);
                        ParseJoinedTables(wayPoints);
                        // Each pass adds its end states to collected, tagged with node 0, while
                        // wayPoints keeps them to start the next pass. Example: if two passes
                        // succeed, collected holds the entry states, the states after one pass and
                        // those after two.
                        ListAddWithWayNode(collected, wayPoints, 0);
                    }
                }
                while (wayPoints.Count != 0);
                // collected replaces the incoming list, so the caller sees every pass count as a
                // live alternative.
                wayPoints.MoveFrom(collected);
            }
            finally
            {
                // Returned in finally, so the pool gets the list back even if a pass throws.
                WayPointListCache.Put(collected);
            }
        }

        /// <summary>
        /// Two-way choice: 247 gives node 0 and 248 gives node 1, and each token is consumed with
        /// Expect. The indices follow branch order here, not the 248, 247 order of the check in
        /// ParseWayPointRepeat.
        /// </summary>
        protected void ParseOpenCloseWayMarkers(WayPointList wayPoints)
        {
            if (wayPoints.Count == 0)
                return;

            WayPointList start = WayPointListCache.Get();
            try
            {
                // Entry states are saved so both token checks start from the same point.
                start.MoveFrom(wayPoints);
                WayPointList results = WayPointListCache.Get();
                try
                {
                    wayPoints.CopyFrom(start);
                    if (CheckLAToken(wayPoints, 247))
                    {
                        AddWayNode(wayPoints, 0);
                        Expect(wayPoints, 247);
                        results.AddFrom(wayPoints);
                    }
                    // Restored so the 248 check is not run on states already past 247.
                    wayPoints.CopyFrom(start);
                    if (CheckLAToken(wayPoints, 248))
                    {
                        AddWayNode(wayPoints, 1);
                        Expect(wayPoints, 248);
                        results.AddFrom(wayPoints);
                    }
                    // Holds whichever marker matched; empty if neither did.
                    wayPoints.MoveFrom(results);
                }
                finally
                {
                    WayPointListCache.Put(results);
                }
            }
            finally
            {
                WayPointListCache.Put(start);
            }
        }

        /// <summary>
        /// Zero-or-more repetition with the same shape as ParseWayPointRepeat. Each pass is started
        /// by 249, 251 or 250 and parses a run marker followed by ParseJoinedTable.
        /// </summary>
        protected void ParseWayPointRun(WayPointList wayPoints)
        {
            if (wayPoints.Count == 0)
                return;

            WayPointList collected = WayPointListCache.Get();
            try
            {
                // Zero-pass states are copied and tagged with node 0 before any pass runs.
                collected.CopyFrom(wayPoints);
                AddWayNode(collected, 0);
                do
                {
                    // These three tokens are exactly the ones ParseRunMarkers accepts.
                    if (CheckLAToken(wayPoints, 249, 251, 250))
                    {
                        AddWayNode(wayPoints, 1);
                        ParseRunMarkers(wayPoints);
                        ParseJoinedTable(wayPoints);
                        // Adds this pass's end states to collected; wayPoints keeps them as the
                        // start of the next pass.
                        ListAddWithWayNode(collected, wayPoints, 0);
                    }
                }
                while (wayPoints.Count != 0);
                // Every pass count, from zero up, is returned as a live alternative.
                wayPoints.MoveFrom(collected);
            }
            finally
            {
                WayPointListCache.Put(collected);
            }
        }

        /// <summary>
        /// Three-way choice: 249, 250 and 251 give nodes 0, 1 and 2, and each is consumed with
        /// Expect.
        /// </summary>
        protected void ParseRunMarkers(WayPointList wayPoints)
        {
            if (wayPoints.Count == 0)
                return;

            WayPointList start = WayPointListCache.Get();
            try
            {
                // Entry states kept so each token check restarts from them.
                start.MoveFrom(wayPoints);
                WayPointList results = WayPointListCache.Get();
                try
                {
                    wayPoints.CopyFrom(start);
                    if (CheckLAToken(wayPoints, 249))
                    {
                        AddWayNode(wayPoints, 0);
                        Expect(wayPoints, 249);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(start);
                    if (CheckLAToken(wayPoints, 250))
                    {
                        AddWayNode(wayPoints, 1);
                        Expect(wayPoints, 250);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(start);
                    if (CheckLAToken(wayPoints, 251))
                    {
                        AddWayNode(wayPoints, 2);
                        Expect(wayPoints, 251);
                        results.AddFrom(wayPoints);
                    }
                    // Union of the marker branches that matched.
                    wayPoints.MoveFrom(results);
                }
                finally
                {
                    WayPointListCache.Put(results);
                }
            }
            finally
            {
                WayPointListCache.Put(start);
            }
        }

        /// <summary>
        /// Zero-or-more repetition like ParseWayPointRun. Each pass is started by 246, 253 or 252
        /// and parses a series marker followed by ParseJoinCondition.
        /// </summary>
        protected void ParseWayPointSeries(WayPointList wayPoints)
        {
            if (wayPoints.Count == 0)
                return;

            WayPointList collected = WayPointListCache.Get();
            try
            {
                // Zero-pass states are copied and tagged with node 0 before the loop.
                collected.CopyFrom(wayPoints);
                AddWayNode(collected, 0);
                do
                {
                    // These three tokens are exactly the ones ParseSeriesMarkers accepts.
                    if (CheckLAToken(wayPoints, 246, 253, 252))
                    {
                        AddWayNode(wayPoints, 1);
                        ParseSeriesMarkers(wayPoints);
                        ParseJoinCondition(wayPoints);
                        // Each pass adds its end states to collected and leaves them in wayPoints
                        // for the next pass.
                        ListAddWithWayNode(collected, wayPoints, 0);
                    }
                }
                while (wayPoints.Count != 0);
                // The caller receives the states after every count of passes.
                wayPoints.MoveFrom(collected);
            }
            finally
            {
                WayPointListCache.Put(collected);
            }
        }

        /// <summary>
        /// Three-way choice: 246 gives node 0, 252 node 1 and 253 node 2, each consumed with
        /// Expect. The indices follow branch order, so 253 maps to 2 even though
        /// ParseWayPointSeries checks it second.
        /// </summary>
        protected void ParseSeriesMarkers(WayPointList wayPoints)
        {
            if (wayPoints.Count == 0)
                return;

            WayPointList start = WayPointListCache.Get();
            try
            {
                // Entry states kept so each token check restarts from them.
                start.MoveFrom(wayPoints);
                WayPointList results = WayPointListCache.Get();
                try
                {
                    wayPoints.CopyFrom(start);
                    if (CheckLAToken(wayPoints, 246))
                    {
                        AddWayNode(wayPoints, 0);
                        Expect(wayPoints, 246);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(start);
                    if (CheckLAToken(wayPoints, 252))
                    {
                        AddWayNode(wayPoints, 1);
                        Expect(wayPoints, 252);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(start);
                    if (CheckLAToken(wayPoints, 253))
                    {
                        AddWayNode(wayPoints, 2);
                        Expect(wayPoints, 253);
                        results.AddFrom(wayPoints);
                    }
                    // Empty if no marker matched, which stops the join condition that
                    // ParseWayPointSeries parses next.
                    wayPoints.MoveFrom(results);
                }
                finally
                {
                    WayPointListCache.Put(results);
                }
            }
            finally
            {
                WayPointListCache.Put(start);
            }
        }
    }
}
