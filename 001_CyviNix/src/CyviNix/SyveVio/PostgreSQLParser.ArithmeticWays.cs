/*
 * Computes the parse positions that can follow each part of the PostgreSQL arithmetic and operand
 * grammar, as part of the partial parser class. Each method takes a WayPointList named ends and
 * advances it in place through one construct. Afterwards ends holds every position at which that
 * construct can end. Alt methods replay each branch from the same saved start and merge the
 * results. Iter methods loop over repetitions while keeping every stopping point, and Opt methods
 * merge a skip path with the taken path. Scratch lists are rented from Helpers.WayPointListCache
 * and returned in finally blocks, so each Get is paired with a Put even when a nested call throws.
 */
namespace CyviNix.SyveVio
{
    /// <summary>
    /// Provides syntax parsing of the PostgreSQL dialect of SQL language.
    /// </summary>
    internal partial class PostgreSQLParser : BaseParser
    {
        #region Class members declarations

        /// <summary>
        /// Chooses between a lone token 14, tried only when fStrictLogicalExpressions is false, and
        /// an operand read by expressionIsNullWayCalc. Both branches start from the same saved
        /// positions. Their results are merged rather than the first match winning, so ends can
        /// come back holding end positions from either branch.
        /// </summary>
        protected void Alt40(WayPointList ends)
        {
            // With no positions there is nothing to advance, and returning here also avoids
            // renting the two scratch lists.
            if (ends.Count == 0)
                return;
            // copyWaypoints1 keeps the start positions so that every branch below can be replayed
            // from the same place.
            var copyWaypoints1 = Helpers.WayPointListCache.Get();
            try
            {
                // MoveFrom hands the start positions over to the copy, and ends is refilled from
                // that copy before each branch.
                copyWaypoints1.MoveFrom(ends);
                // e1 gathers the end positions of every branch that matched; it starts out empty
                // for each call.
                var e1 = Helpers.WayPointListCache.Get();
                try
                {
                    // Resets ends to the start positions, because the calls in a branch advance
                    // ends in place.
                    ends.CopyFrom(copyWaypoints1);
                    // When fStrictLogicalExpressions is true this branch is skipped entirely, so
                    // token 14 on its own cannot complete the construct.
                    if (fStrictLogicalExpressions == false)
                    {
                        if (CheckLAToken(ends, 14))
                        {
                            // Tags the positions with branch index 0 before the token is consumed,
                            // so the chosen branch is recorded on the path.
                            AddWayNode(ends, 0);
                            Expect(ends, 14);
                            // AddFrom appends rather than replaces, which keeps results gathered
                            // by earlier branches in e1.
                            e1.AddFrom(ends);
                        }
                    }
                    // Restores the start positions again; without this the operand branch would
                    // begin where the token 14 branch ended.
                    ends.CopyFrom(copyWaypoints1);
                    // The operand branch needs a lookahead other than token 14 that is also in the
                    // list below. That list includes tokens 15 and 16, which the matching lists in
                    // Alt41 and Alt42 partly leave out.
                    if (CheckLANotToken(ends, 14))
                    {
                        // Checks if a Non terminal can legitimately follow
                        // this token
                        if (CheckLAToken(ends, new int[] { 10, 194, 147, 190,
                            209, 169, 177, 18, 184, 191, 1, 77, 189, 76, 171,
                            166, 86, 83, 89, 17, 160, 212, 8, 205, 181, 172,
                            179, 21, 6, 40, 199, 159, 203, 196, 201, 213, 165,
                            11, 176, 4, 13, 210, 92, 15, 180, 20, 94, 178, 193,
                            19, 3, 186, 207, 2, 79, 200, 182, 72, 195, 175,
                            174, 88, 75, 198, 197, 187, 214, 173, 78, 7, 188,
                            95, 73, 183, 93, 9, 71, 167, 202, 16, 211, 215,
                            170, 85, 51, 97, 185, 96, 192, 204, 168, 206, 12,
                            208, 5, 87, 90 }))
                        {
                            // Branch index 1 marks the operand path; expressionIsNullWayCalc then
                            // moves ends past the whole operand.
                            AddWayNode(ends, 1);
                            expressionIsNullWayCalc(ends);
                            e1.AddFrom(ends);
                        }
                    }
                    // ends now holds the merged results of both branches, and it is empty if
                    // neither branch matched.
                    ends.MoveFrom(e1);
                }
                finally
                {
                    // e1 goes back to the pool only after its contents have been moved into ends.
                    Helpers.WayPointListCache.Put(e1);
                }
            }
            finally
            {
                // The outer finally returns the saved start positions last, after the inner list
                // has been returned.
                Helpers.WayPointListCache.Put(copyWaypoints1);
            }
        }

        /// <summary>
        /// Repeats token 14 zero or more times and collects in s every position where the
        /// repetition can stop. For example, with two tokens 14 ahead, s ends up holding the start,
        /// the position after the first 14 and the position after the second.
        /// </summary>
        protected void Iter16(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            // s is rented here and returned in the finally block below.
            var s = Helpers.WayPointListCache.Get();
            try
            {
                // Copies rather than moves, so ends still holds the start positions for the first
                // pass of the loop.
                s.CopyFrom(ends);
                // Way node 0 on s records stopping without another token 14; way node 1 inside the
                // loop records taking one more.
                AddWayNode(s, 0);

                // The loop exits only once ends has no positions left, so each pass must leave in
                // ends just the positions that can take one more token 14.
                do
                {
                    if (CheckLAToken(ends, 14))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 14);
                        // Adds the positions after this token 14 to s, tagged 0 as a possible
                        // stopping point, while ends carries them into the next pass.
                        ListAddWithWayNode(s, ends, 0);
                    }
                } while (ends.Count != 0);
                // Replaces ends with all the stopping points gathered in s, which always include
                // the start positions.
                ends.MoveFrom(s);
            }
            finally
            {
                Helpers.WayPointListCache.Put(s);
            }
        }

        /// <summary>
        /// Same shape as Alt40 but for token 15. The lone token is again gated by
        /// fStrictLogicalExpressions, and the operand is read by expressionIsCheckWayCalc.
        /// </summary>
        protected void Alt41(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            // Holds the start positions so that both branches are tried from the same place.
            var copyWaypoints1 = Helpers.WayPointListCache.Get();
            try
            {
                copyWaypoints1.MoveFrom(ends);
                var e1 = Helpers.WayPointListCache.Get();
                try
                {
                    // Each branch restarts from copyWaypoints1 because the calls in the branch
                    // advance ends in place.
                    ends.CopyFrom(copyWaypoints1);
                    // With fStrictLogicalExpressions true, a lone token 15 is never accepted here.
                    if (fStrictLogicalExpressions == false)
                    {
                        if (CheckLAToken(ends, 15))
                        {
                            AddWayNode(ends, 0);
                            Expect(ends, 15);
                            e1.AddFrom(ends);
                        }
                    }
                    // Restores the start positions before the operand branch is tried.
                    ends.CopyFrom(copyWaypoints1);
                    // The operand list below keeps token 16 but drops token 15, unlike the list in
                    // Alt40.
                    if (CheckLANotToken(ends, 15))
                    {
                        // Checks if a Non terminal can legitimately follow
                        // this token
                        if (CheckLAToken(ends, new int[] { 10, 194, 147, 190,
                            209, 169, 177, 18, 184, 191, 1, 77, 189, 76, 171,
                            166, 86, 83, 89, 17, 160, 212, 8, 205, 181, 172,
                            179, 21, 6, 40, 199, 159, 203, 196, 201, 213, 165,
                            11, 176, 4, 13, 210, 92, 180, 20, 94, 178, 193,
                            19, 3, 186, 207, 2, 79, 200, 182, 72, 195, 175,
                            174, 88, 75, 198, 197, 187, 214, 173, 78, 7, 188,
                            95, 73, 183, 93, 9, 71, 167, 202, 16, 211, 215,
                            170, 85, 51, 97, 185, 96, 192, 204, 168, 206, 12,
                            208, 5, 87, 90 }))
                        {
                            // Branch index 1 tags the operand path before expressionIsCheckWayCalc
                            // advances ends.
                            AddWayNode(ends, 1);
                            expressionIsCheckWayCalc(ends);
                            e1.AddFrom(ends);
                        }
                    }
                    // The union of both branches replaces ends; it is empty when nothing matched.
                    ends.MoveFrom(e1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(e1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(copyWaypoints1);
            }
        }

        /// <summary>
        /// Repeats token 15 zero or more times. The start positions and the position after each 15
        /// are all kept in s as stopping points.
        /// </summary>
        protected void Iter17(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            var s = Helpers.WayPointListCache.Get();
            try
            {
                // ends keeps its positions for the loop, while s starts with the zero-repetition
                // path.
                s.CopyFrom(ends);
                AddWayNode(s, 0);

                // The loop runs until ends is empty, so only positions that can take another token
                // 15 may survive a pass.
                do
                {
                    if (CheckLAToken(ends, 15))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 15);
                        // Records the position after this token 15 as another place where the
                        // repetition may stop.
                        ListAddWithWayNode(s, ends, 0);
                    }
                } while (ends.Count != 0);
                ends.MoveFrom(s);
            }
            finally
            {
                Helpers.WayPointListCache.Put(s);
            }
        }

        /// <summary>
        /// Token 16 followed by Opt40 and Alt43 is tried only when fStrictLogicalExpressions is
        /// false. The alternative is an operand read by expressionAddWayCalc. The operand list here
        /// contains neither token 15 nor token 16.
        /// </summary>
        protected void Alt42(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            // Saved start positions shared by both branches.
            var copyWaypoints1 = Helpers.WayPointListCache.Get();
            try
            {
                copyWaypoints1.MoveFrom(ends);
                var e1 = Helpers.WayPointListCache.Get();
                try
                {
                    // Starts the first branch from the saved positions.
                    ends.CopyFrom(copyWaypoints1);
                    if (fStrictLogicalExpressions == false)
                    {
                        // Within the branch, token 16 must come first, then the optional token 65
                        // read by Opt40, then one of tokens 71 to 74 read by Alt43, in that order.
                        if (CheckLAToken(ends, 16))
                        {
                            AddWayNode(ends, 0);
                            Expect(ends, 16);
                            Opt40(ends);
                            Alt43(ends);
                            e1.AddFrom(ends);
                        }
                    }
                    // Restores the start positions before the operand branch.
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLANotToken(ends, 16))
                    {
                        // Checks if a Non terminal can legitimately follow
                        // this token
                        if (CheckLAToken(ends, new int[] { 10, 194, 147, 190,
                            209, 169, 177, 18, 184, 191, 1, 77, 189, 76, 171,
                            166, 86, 83, 89, 17, 160, 212, 8, 205, 181, 172,
                            179, 21, 6, 40, 199, 159, 203, 196, 201, 213, 165,
                            11, 176, 4, 13, 210, 92, 180, 20, 94, 178, 193,
                            19, 3, 186, 207, 2, 79, 200, 182, 72, 195, 175,
                            174, 88, 75, 198, 197, 187, 214, 173, 78, 7, 188,
                            95, 73, 183, 93, 9, 71, 167, 202, 211, 215, 170,
                            85, 51, 97, 96, 192, 204, 168, 206, 185, 12, 208,
                            5, 87, 90 }))
                        {
                            // Branch index 1 marks the operand path that expressionAddWayCalc then
                            // reads.
                            AddWayNode(ends, 1);
                            expressionAddWayCalc(ends);
                            e1.AddFrom(ends);
                        }
                    }
                    // Hands the merged results back to the caller through ends.
                    ends.MoveFrom(e1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(e1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(copyWaypoints1);
            }
        }

        /// <summary>
        /// Handles an optional token 65 that sits before the token read by Alt43. opt1 carries the
        /// path that skips 65. That path is tagged 0 only when the next token is 71, 72, 73 or 74,
        /// the tokens Alt43 accepts.
        /// </summary>
        protected void Opt40(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            // opt1 is a pooled copy of the start positions used for the skip path.
            var opt1 = Helpers.WayPointListCache.Get();
            try
            {
                opt1.CopyFrom(ends);
                if (CheckLAToken(opt1, 71, 73, 74, 72))
                    AddWayNode(opt1, 0);

                // The taken path is tagged 1 and consumes token 65 from ends.
                if (CheckLAToken(ends, 65))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 65);
                }
                // After the merge, ends holds both the positions past token 65 and the skip
                // positions, so Alt43 is tried from each.
                ends.AddFrom(opt1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(opt1);
            }
        }

        /// <summary>
        /// Reads exactly one of tokens 71, 72, 73 and 74, with branch indexes 0 to 3 in that order.
        /// Every branch starts from the same saved positions, and the results are merged in e1.
        /// </summary>
        protected void Alt43(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            var copyWaypoints1 = Helpers.WayPointListCache.Get();
            try
            {
                // The start positions move into the copy, and each branch below restores them.
                copyWaypoints1.MoveFrom(ends);
                var e1 = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(copyWaypoints1);
                    // Branch 0 accepts token 71.
                    if (CheckLAToken(ends, 71))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 71);
                        e1.AddFrom(ends);
                    }
                    ends.CopyFrom(copyWaypoints1);
                    // Branch 1 accepts token 72.
                    if (CheckLAToken(ends, 72))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 72);
                        e1.AddFrom(ends);
                    }
                    ends.CopyFrom(copyWaypoints1);
                    // Branch 2 accepts token 73.
                    if (CheckLAToken(ends, 73))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 73);
                        e1.AddFrom(ends);
                    }
                    ends.CopyFrom(copyWaypoints1);
                    // Branch 3 accepts token 74.
                    if (CheckLAToken(ends, 74))
                    {
                        AddWayNode(ends, 3);
                        Expect(ends, 74);
                        e1.AddFrom(ends);
                    }
                    // Only positions that consumed one of the four tokens reach ends; if none
                    // matched, ends is left empty.
                    ends.MoveFrom(e1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(e1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(copyWaypoints1);
            }
        }

        /// <summary>
        /// Repeats the group of token 16, optional token 65 and one of tokens 71 to 74 zero or more
        /// times. Each completed group adds a stopping point to s.
        /// </summary>
        protected void Iter18(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            var s = Helpers.WayPointListCache.Get();
            try
            {
                s.CopyFrom(ends);
                // Tags the start positions as the path that takes no group at all.
                AddWayNode(s, 0);

                // Each pass must either shrink ends or consume a group, because the loop exits
                // only when ends is empty.
                do
                {
                    if (CheckLAToken(ends, 16))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 16);
                        // Opt41 and Alt44 mirror Opt40 and Alt43 and must be called in this order
                        // after token 16.
                        Opt41(ends);
                        Alt44(ends);
                        // Keeps the position after this group as a valid stopping point, tagged 0.
                        ListAddWithWayNode(s, ends, 0);
                    }
                } while (ends.Count != 0);
                ends.MoveFrom(s);
            }
            finally
            {
                Helpers.WayPointListCache.Put(s);
            }
        }

        /// <summary>
        /// Mirrors Opt40. The skip path is tagged 0 only when the next token is one that Alt44
        /// accepts, and the taken path consumes token 65.
        /// </summary>
        protected void Opt41(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            // Pooled copy of the start positions used for the path that skips token 65.
            var opt1 = Helpers.WayPointListCache.Get();
            try
            {
                opt1.CopyFrom(ends);
                if (CheckLAToken(opt1, 71, 73, 74, 72))
                    AddWayNode(opt1, 0);

                if (CheckLAToken(ends, 65))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 65);
                }
                // Merges the skip path into ends so that Alt44 sees both possibilities.
                ends.AddFrom(opt1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(opt1);
            }
        }

        /// <summary>
        /// Mirrors Alt43: branches 0 to 3 accept tokens 71, 72, 73 and 74, and the results are
        /// merged.
        /// </summary>
        protected void Alt44(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            var copyWaypoints1 = Helpers.WayPointListCache.Get();
            try
            {
                // Saves the start positions for the four branches.
                copyWaypoints1.MoveFrom(ends);
                var e1 = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, 71))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 71);
                        e1.AddFrom(ends);
                    }
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, 72))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 72);
                        e1.AddFrom(ends);
                    }
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, 73))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 73);
                        e1.AddFrom(ends);
                    }
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, 74))
                    {
                        AddWayNode(ends, 3);
                        Expect(ends, 74);
                        e1.AddFrom(ends);
                    }
                    // Leaves ends empty when none of the four tokens was next.
                    ends.MoveFrom(e1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(e1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(copyWaypoints1);
            }
        }

        /// <summary>
        /// Repeats a sign group zero or more times. Each repetition starts with token 76 or 75,
        /// which Alt45 reads, followed by an operand that Alt46 reads.
        /// </summary>
        protected void Iter19(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            var s = Helpers.WayPointListCache.Get();
            try
            {
                s.CopyFrom(ends);
                // The start positions are tagged as the path with no further group.
                AddWayNode(s, 0);

                do
                {
                    // The lookahead check lists 76 before 75, but the branch indexes come from
                    // Alt45, where 75 is branch 0.
                    if (CheckLAToken(ends, 76, 75))
                    {
                        AddWayNode(ends, 1);
                        Alt45(ends);
                        Alt46(ends);
                        // Adds the position after this group to the stopping points in s.
                        ListAddWithWayNode(s, ends, 0);
                    }
                } while (ends.Count != 0);
                ends.MoveFrom(s);
            }
            finally
            {
                Helpers.WayPointListCache.Put(s);
            }
        }

        /// <summary>
        /// Reads token 75 as branch 0 or token 76 as branch 1. Both are tried from the saved
        /// positions, and whatever matched is merged into ends.
        /// </summary>
        protected void Alt45(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            var copyWaypoints1 = Helpers.WayPointListCache.Get();
            try
            {
                // Start positions kept so that the second branch can restart from them.
                copyWaypoints1.MoveFrom(ends);
                var e1 = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, 75))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 75);
                        e1.AddFrom(ends);
                    }
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, 76))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 76);
                        e1.AddFrom(ends);
                    }
                    // ends receives the end positions of whichever token matched.
                    ends.MoveFrom(e1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(e1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(copyWaypoints1);
            }
        }

        /// <summary>
        /// Reads the operand after a sign. Branch 0 uses expressionFactorWayCalc on the long token
        /// list, and branch 1 uses expressionCompWithSetWayCalc when the next token is 80, 39 or
        /// 81. None of those three tokens appears in the long list, so a position can enter at most
        /// one branch.
        /// </summary>
        protected void Alt46(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            var copyWaypoints1 = Helpers.WayPointListCache.Get();
            try
            {
                // Saves the start positions that both branches replay.
                copyWaypoints1.MoveFrom(ends);
                var e1 = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, new int[] { 10, 194, 147, 190,
                        209, 169, 177, 18, 184, 191, 1, 77, 189, 76, 171, 166,
                        86, 83, 89, 17, 160, 212, 8, 205, 181, 172, 179, 21,
                        6, 40, 199, 159, 203, 196, 201, 213, 165, 11, 176, 4,
                        13, 210, 92, 180, 20, 94, 178, 193, 19, 3, 186, 207,
                        2, 79, 200, 182, 72, 195, 175, 174, 88, 75, 198, 197,
                        187, 214, 173, 78, 7, 188, 95, 73, 183, 93, 9, 71,
                        167, 202, 211, 215, 170, 85, 51, 97, 96, 192, 204,
                        168, 206, 185, 12, 208, 5, 87, 90 }))
                    {
                        // Branch index 0 tags the factor path before it is read.
                        AddWayNode(ends, 0);
                        expressionFactorWayCalc(ends);
                        e1.AddFrom(ends);
                    }
                    // Restores the start positions for the second branch.
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, 80, 39, 81))
                    {
                        // Branch index 1 tags the set-comparison path.
                        AddWayNode(ends, 1);
                        expressionCompWithSetWayCalc(ends);
                        e1.AddFrom(ends);
                    }
                    // The merged results of both branches replace ends.
                    ends.MoveFrom(e1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(e1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(copyWaypoints1);
            }
        }

        /// <summary>
        /// Repeats a group that starts with token 78, 51 or 77, which Alt47 reads, followed by an
        /// operand that Alt48 reads. The start positions and the end of each group are kept as
        /// stopping points.
        /// </summary>
        protected void Iter20(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            var s = Helpers.WayPointListCache.Get();
            try
            {
                s.CopyFrom(ends);
                // Tags the path that takes no further group.
                AddWayNode(s, 0);

                do
                {
                    // The loop relies on ends being emptied, so positions that cannot start
                    // another group must be gone by the end of a pass.
                    if (CheckLAToken(ends, 78, 51, 77))
                    {
                        AddWayNode(ends, 1);
                        Alt47(ends);
                        Alt48(ends);
                        // Records the position after this group as a place where the repetition
                        // may stop.
                        ListAddWithWayNode(s, ends, 0);
                    }
                } while (ends.Count != 0);
                ends.MoveFrom(s);
            }
            finally
            {
                Helpers.WayPointListCache.Put(s);
            }
        }

        /// <summary>
        /// Reads one token: 51 as branch 0, 77 as branch 1 or 78 as branch 2. This is not the order
        /// in which Iter20 lists them.
        /// </summary>
        protected void Alt47(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            var copyWaypoints1 = Helpers.WayPointListCache.Get();
            try
            {
                // Start positions saved for the three branches.
                copyWaypoints1.MoveFrom(ends);
                var e1 = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, 51))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 51);
                        e1.AddFrom(ends);
                    }
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, 77))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 77);
                        e1.AddFrom(ends);
                    }
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, 78))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 78);
                        e1.AddFrom(ends);
                    }
                    // Moves the end positions of the matched token into ends.
                    ends.MoveFrom(e1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(e1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(copyWaypoints1);
            }
        }

        /// <summary>
        /// Reads the operand of the group that Iter20 repeats. Branch 0 uses expressionExpWayCalc
        /// on the long list, and branch 1 uses expressionCompWithSetWayCalc on tokens 80, 39 or 81.
        /// The two lookahead sets share no token.
        /// </summary>
        protected void Alt48(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            var copyWaypoints1 = Helpers.WayPointListCache.Get();
            try
            {
                // Start positions saved so that both branches begin at the same place.
                copyWaypoints1.MoveFrom(ends);
                var e1 = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, new int[] { 10, 194, 147, 190,
                        209, 169, 177, 18, 184, 191, 1, 77, 189, 76, 171, 166,
                        86, 83, 89, 17, 160, 212, 8, 205, 181, 172, 179, 21,
                        6, 40, 199, 159, 203, 196, 201, 213, 165, 11, 176, 4,
                        13, 210, 92, 180, 20, 94, 178, 193, 19, 3, 186, 207,
                        2, 79, 200, 182, 72, 195, 175, 174, 88, 75, 198, 197,
                        187, 214, 173, 78, 7, 188, 95, 73, 183, 93, 9, 71,
                        167, 202, 211, 215, 170, 85, 51, 97, 96, 192, 204,
                        168, 206, 185, 12, 208, 5, 87, 90 }))
                    {
                        // Branch 0 advances ends through expressionExpWayCalc.
                        AddWayNode(ends, 0);
                        expressionExpWayCalc(ends);
                        e1.AddFrom(ends);
                    }
                    // Restores the start positions for the set-comparison branch.
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, 80, 39, 81))
                    {
                        AddWayNode(ends, 1);
                        expressionCompWithSetWayCalc(ends);
                        e1.AddFrom(ends);
                    }
                    // ends takes the union of both branches.
                    ends.MoveFrom(e1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(e1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(copyWaypoints1);
            }
        }

        /// <summary>
        /// Repeats token 79 followed by an operand read by Alt49, zero or more times. The start
        /// positions and the end of each repetition are all stopping points.
        /// </summary>
        protected void Iter21(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            var s = Helpers.WayPointListCache.Get();
            try
            {
                s.CopyFrom(ends);
                // The start positions in s form the path that takes no token 79.
                AddWayNode(s, 0);

                do
                {
                    // Each pass consumes token 79 from the positions that have it next; the loop
                    // continues until ends is empty.
                    if (CheckLAToken(ends, 79))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 79);
                        Alt49(ends);
                        // Adds the positions after this repetition to s, tagged 0.
                        ListAddWithWayNode(s, ends, 0);
                    }
                } while (ends.Count != 0);
                ends.MoveFrom(s);
            }
            finally
            {
                Helpers.WayPointListCache.Put(s);
            }
        }

        /// <summary>
        /// Reads the operand after token 79. It uses expressionUnaryWayCalc on the long list, or
        /// expressionCompWithSetWayCalc when the next token is 80, 39 or 81.
        /// </summary>
        protected void Alt49(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            var copyWaypoints1 = Helpers.WayPointListCache.Get();
            try
            {
                // Start positions saved for both branches.
                copyWaypoints1.MoveFrom(ends);
                var e1 = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, new int[] { 10, 194, 147, 190,
                        209, 169, 177, 18, 184, 191, 1, 77, 189, 76, 171, 166,
                        86, 83, 89, 17, 160, 212, 8, 205, 181, 172, 179, 21,
                        6, 40, 199, 159, 203, 196, 201, 213, 165, 11, 176, 4,
                        13, 210, 92, 180, 20, 94, 178, 193, 19, 3, 186, 207,
                        2, 79, 200, 182, 72, 195, 175, 174, 88, 75, 198, 197,
                        187, 214, 173, 78, 7, 188, 95, 73, 183, 93, 9, 71,
                        167, 202, 211, 215, 170, 85, 51, 97, 96, 192, 204,
                        168, 206, 185, 12, 208, 5, 87, 90 }))
                    {
                        // Branch index 0 tags the unary path.
                        AddWayNode(ends, 0);
                        expressionUnaryWayCalc(ends);
                        e1.AddFrom(ends);
                    }
                    // Restores the start positions for branch 1.
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, 80, 39, 81))
                    {
                        AddWayNode(ends, 1);
                        expressionCompWithSetWayCalc(ends);
                        e1.AddFrom(ends);
                    }
                    // Merged results of both branches go back through ends.
                    ends.MoveFrom(e1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(e1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(copyWaypoints1);
            }
        }

        /// <summary>
        /// Branch 0 takes a sign, token 76 or 75 read by Alt51, and then an operand read by
        /// expressionUnaryWayCalc. Branch 1 goes straight to expressionArrayElementWayCalc. The
        /// list for branch 1 contains neither 75 nor 76, so a leading sign always goes to branch 0.
        /// </summary>
        protected void Alt50(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            var copyWaypoints1 = Helpers.WayPointListCache.Get();
            try
            {
                // The start positions move into copyWaypoints1, and each branch restores them.
                copyWaypoints1.MoveFrom(ends);
                var e1 = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(copyWaypoints1);
                    // The sign branch is tried only when the next token is 76 or 75.
                    if (CheckLAToken(ends, 76, 75))
                    {
                        AddWayNode(ends, 0);
                        // Alt51 must consume the sign before expressionUnaryWayCalc reads what
                        // follows it.
                        Alt51(ends);
                        expressionUnaryWayCalc(ends);
                        e1.AddFrom(ends);
                    }
                    // Restores the start positions before the array element branch.
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, new int[] { 10, 194, 147, 190,
                        209, 169, 177, 97, 184, 191, 1, 77, 189, 40, 171, 166,
                        86, 83, 89, 17, 160, 212, 8, 205, 181, 172, 179, 21,
                        6, 199, 159, 203, 196, 201, 213, 165, 11, 176, 4, 13,
                        210, 92, 180, 20, 94, 178, 193, 19, 78, 3, 186, 207,
                        2, 79, 200, 182, 72, 195, 175, 174, 88, 18, 198, 197,
                        187, 214, 173, 215, 7, 188, 95, 73, 183, 93, 9, 71,
                        167, 202, 211, 170, 85, 51, 185, 96, 192, 204, 168,
                        206, 12, 208, 5, 87, 90 }))
                    {
                        // Branch index 1 tags the path that reads an array element directly.
                        AddWayNode(ends, 1);
                        expressionArrayElementWayCalc(ends);
                        e1.AddFrom(ends);
                    }
                    // ends receives whichever branch matched, or nothing.
                    ends.MoveFrom(e1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(e1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(copyWaypoints1);
            }
        }

        /// <summary>
        /// Reads token 76 as branch 0 or token 75 as branch 1. This is the reverse of the indexes
        /// in Alt45.
        /// </summary>
        protected void Alt51(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            var copyWaypoints1 = Helpers.WayPointListCache.Get();
            try
            {
                // Saves the start positions for both branches.
                copyWaypoints1.MoveFrom(ends);
                var e1 = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, 76))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 76);
                        e1.AddFrom(ends);
                    }
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, 75))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 75);
                        e1.AddFrom(ends);
                    }
                    // The end positions of the matched sign replace ends.
                    ends.MoveFrom(e1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(e1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(copyWaypoints1);
            }
        }

        /// <summary>
        /// Repeats a group that runs token 82, an expression, optional parts read by Opt42, then a
        /// required token 84, zero or more times. Each completed group adds a stopping point to s.
        /// </summary>
        protected void Iter22(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            var s = Helpers.WayPointListCache.Get();
            try
            {
                s.CopyFrom(ends);
                // Tags the start positions as the path that takes no group.
                AddWayNode(s, 0);

                do
                {
                    // Only positions with token 82 next begin a group; the loop ends once ends is
                    // empty.
                    if (CheckLAToken(ends, 82))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 82);
                        // The expression is read before Opt42, and token 84 must follow whichever
                        // path Opt42 leaves.
                        expressionWayCalc(ends);
                        Opt42(ends);
                        Expect(ends, 84);
                        // Keeps the position after token 84 as a stopping point.
                        ListAddWithWayNode(s, ends, 0);
                    }
                } while (ends.Count != 0);
                ends.MoveFrom(s);
            }
            finally
            {
                Helpers.WayPointListCache.Put(s);
            }
        }

        /// <summary>
        /// Optional part made of token 83 and an expression. The skip path is tagged 0 only when
        /// the next token is 84, the token that Iter22 requires right after this part.
        /// </summary>
        protected void Opt42(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            // opt1 carries the path that skips token 83.
            var opt1 = Helpers.WayPointListCache.Get();
            try
            {
                opt1.CopyFrom(ends);
                if (CheckLAToken(opt1, 84))
                    AddWayNode(opt1, 0);

                // The taken path consumes token 83 and then reads a full expression.
                if (CheckLAToken(ends, 83))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 83);
                    expressionWayCalc(ends);
                }
                // Merges the skip path so that Iter22 can expect token 84 from both.
                ends.AddFrom(opt1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(opt1);
            }
        }

        /// <summary>
        /// Repeats token 85 followed by a type read by SQLTypeWayCalc, zero or more times. The
        /// start positions and the end of each repetition are all stopping points.
        /// </summary>
        protected void Iter23(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            var s = Helpers.WayPointListCache.Get();
            try
            {
                s.CopyFrom(ends);
                // The start positions in s form the path with no token 85.
                AddWayNode(s, 0);

                do
                {
                    // Positions without token 85 next cannot start a repetition; the loop runs
                    // until ends is empty.
                    if (CheckLAToken(ends, 85))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 85);
                        SQLTypeWayCalc(ends);
                        // Adds the position after the type to the stopping points in s.
                        ListAddWithWayNode(s, ends, 0);
                    }
                } while (ends.Count != 0);
                ends.MoveFrom(s);
            }
            finally
            {
                Helpers.WayPointListCache.Put(s);
            }
        }

        /// <summary>
        /// Chooses among fifteen operand forms, with branch indexes 0 to 14 in source order. Every
        /// branch is tried from the same start, and all matches are merged. Token 40 opens both
        /// branch 1, an expression followed by token 41 and Iter24, and branch 6, a sub-select
        /// followed by token 41. A position with 40 next therefore follows both branches.
        /// </summary>
        protected void Alt52(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            var copyWaypoints1 = Helpers.WayPointListCache.Get();
            try
            {
                // The start positions are moved aside so that each of the fifteen branches can
                // restore them.
                copyWaypoints1.MoveFrom(ends);
                var e1 = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(copyWaypoints1);
                    // Branch 0 takes one of eleven tokens, reads it through Alt53 and then reads
                    // an expression.
                    if (CheckLAToken(ends, 12, 78, 159, 10, 77, 79, 11,
                        85, 86, 13, 51))
                    {
                        AddWayNode(ends, 0);
                        Alt53(ends);
                        expressionWayCalc(ends);
                        e1.AddFrom(ends);
                    }
                    // Restores the start positions before each following branch, since every
                    // branch advances ends in place.
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, 40))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 40);
                        expressionWayCalc(ends);
                        Expect(ends, 41);
                        Iter24(ends);
                        e1.AddFrom(ends);
                    }
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, 73, 71, 8, 3, 9, 6, 7, 72,
                        147, 4, 5))
                    {
                        AddWayNode(ends, 2);
                        constantWayCalc(ends);
                        e1.AddFrom(ends);
                    }
                    ends.CopyFrom(copyWaypoints1);
                    // Branch 3 needs token 87 directly followed by token 3, then whatever Iter25
                    // repeats.
                    if (CheckLAToken(ends, 87))
                    {
                        AddWayNode(ends, 3);
                        Expect(ends, 87);
                        Expect(ends, 3);
                        Iter25(ends);
                        e1.AddFrom(ends);
                    }
                    ends.CopyFrom(copyWaypoints1);
                    // Branches 4 and 5 use the same list except for token 86. Token 86 appears
                    // only here, so it leads to dbColumnWayCalc but not to SQLFunctionWayCalc.
                    // Every other token in the lists leads to both branches.
                    if (CheckLAToken(ends, new int[] { 204, 211, 170, 18,
                        188, 205, 196, 202, 176, 191, 200, 199, 186, 195, 167,
                        212, 201, 175, 194, 206, 203, 168, 190, 209, 183, 20,
                        171, 181, 173, 192, 180, 187, 1, 207, 185, 2, 215,
                        213, 214, 169, 17, 177, 174, 21, 197, 184, 86, 210,
                        189, 198, 178, 208, 193, 19, 182, 172, 179, 166 }))
                    {
                        AddWayNode(ends, 4);
                        dbColumnWayCalc(ends);
                        e1.AddFrom(ends);
                    }
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, new int[] { 204, 211, 170, 18,
                        188, 205, 196, 202, 176, 191, 200, 199, 186, 195, 167,
                        212, 201, 175, 194, 206, 203, 168, 190, 209, 183, 20,
                        171, 181, 173, 192, 180, 187, 1, 207, 185, 2, 215,
                        213, 214, 169, 17, 177, 174, 21, 197, 184, 210, 189,
                        198, 178, 208, 193, 19, 182, 172, 179, 166 }))
                    {
                        // Branch index 5 tags the function path, which shares most of its
                        // lookahead with the column path above.
                        AddWayNode(ends, 5);
                        SQLFunctionWayCalc(ends);
                        e1.AddFrom(ends);
                    }
                    ends.CopyFrom(copyWaypoints1);
                    // Branch 6 opens with the same token 40 as branch 1, so both may contribute
                    // results to e1.
                    if (CheckLAToken(ends, 40))
                    {
                        AddWayNode(ends, 6);
                        Expect(ends, 40);
                        subSelectStatementWayCalc(ends);
                        Expect(ends, 41);
                        e1.AddFrom(ends);
                    }
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, 160))
                    {
                        AddWayNode(ends, 7);
                        caseFunctionWayCalc(ends);
                        e1.AddFrom(ends);
                    }
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, 165))
                    {
                        AddWayNode(ends, 8);
                        castFunctionWayCalc(ends);
                        e1.AddFrom(ends);
                    }
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, 90))
                    {
                        AddWayNode(ends, 9);
                        substringFunctionWayCalc(ends);
                        e1.AddFrom(ends);
                    }
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, 96, 94, 95, 97, 93))
                    {
                        AddWayNode(ends, 10);
                        numericValueFunctionWayCalc(ends);
                        e1.AddFrom(ends);
                    }
                    ends.CopyFrom(copyWaypoints1);
                    // Branch 11 must see token 88, token 40, a sub-select and token 41 in that
                    // exact order.
                    if (CheckLAToken(ends, 88))
                    {
                        AddWayNode(ends, 11);
                        Expect(ends, 88);
                        Expect(ends, 40);
                        subSelectStatementWayCalc(ends);
                        Expect(ends, 41);
                        e1.AddFrom(ends);
                    }
                    ends.CopyFrom(copyWaypoints1);
                    // Branch 12 is token 89 followed by the optional part that Opt43 reads.
                    if (CheckLAToken(ends, 89))
                    {
                        AddWayNode(ends, 12);
                        Expect(ends, 89);
                        Opt43(ends);
                        e1.AddFrom(ends);
                    }
                    ends.CopyFrom(copyWaypoints1);
                    // Branch 13 consumes token 83 and then lets Alt55 choose what follows.
                    if (CheckLAToken(ends, 83))
                    {
                        AddWayNode(ends, 13);
                        Expect(ends, 83);
                        Alt55(ends);
                        e1.AddFrom(ends);
                    }
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, 92))
                    {
                        AddWayNode(ends, 14);
                        arrayConstructorWayCalc(ends);
                        e1.AddFrom(ends);
                    }
                    // ends receives every end position reached by any of the fifteen branches, or
                    // none if no branch matched.
                    ends.MoveFrom(e1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(e1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(copyWaypoints1);
            }
        }

        /// <summary>
        /// Splits the eleven tokens accepted by Alt52's branch 0. Tokens 159 and 10 go to
        /// SQLOperatorWayCalc as branch 0. The other nine go to Alt54 as branch 1, so together the
        /// two branches cover all eleven.
        /// </summary>
        protected void Alt53(WayPointList ends)
        {
            if (ends.Count == 0)
                return;
            var copyWaypoints1 = Helpers.WayPointListCache.Get();
            try
            {
                // Saves the start positions for both branches.
                copyWaypoints1.MoveFrom(ends);
                var e1 = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(copyWaypoints1);
                    // Branch 0 is tried only when the next token is 159 or 10.
                    if (CheckLAToken(ends, 159, 10))
                    {
                        AddWayNode(ends, 0);
                        SQLOperatorWayCalc(ends);
                        e1.AddFrom(ends);
                    }
                    // Restores the start positions before branch 1.
                    ends.CopyFrom(copyWaypoints1);
                    if (CheckLAToken(ends, 12, 78, 77, 79, 11, 85, 86,
                        13, 51))
                    {
                        AddWayNode(ends, 1);
                        Alt54(ends);
                        e1.AddFrom(ends);
                    }
                    // The merged end positions of both branches go back through ends.
                    ends.MoveFrom(e1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(e1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(copyWaypoints1);
            }
        }
        #endregion
    }
}
