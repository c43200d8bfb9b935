/*
 * Follows several candidate parse positions at once through token alternatives by passing a
 * WayPointList of positions through methods that branch, filter and advance it. The choice methods
 * park the incoming positions in a pooled list and replay them through every listed alternative
 * from the same starting state. Positions that pass an alternative's lookahead check are tagged
 * with that alternative's index through AddWayNode. Whatever each passing alternative yields is
 * merged into a second pooled list, which is then handed back through the caller's list.
 * ParseWayPointPrefix instead forks a copy for the path that skips an optional part and joins it
 * with the taken path. The public sequence methods run their sub-rules in a fixed order, and each
 * step works on the positions the previous step left.
 */
namespace CyviNix.SyveVio
{
    internal partial class SqlQueryParser2 : BaseParser
    {
        /// <summary>
        /// Tries 68 single-token alternatives against the same incoming positions, with indices 0
        /// to 67 in listing order, and keeps the output of every one that matches. There is no
        /// early exit: an alternative that matches does not stop the later ones from being checked.
        /// </summary>
        protected void ParseWayPointAlternatives(WayPointList wayPoints)
        {
            // With no positions there is nothing to match, so the method returns before borrowing
            // any lists from the cache, and the caller's list stays empty.
            if (wayPoints.Count == 0)
            {
                return;
            }
            // Pooled list from the shared cache that holds the untouched starting positions, so
            // every alternative can restart from them. It must go back through Put in the outer
            // finally.
            WayPointList saved = Helpers.WayPointListCache.Get();
            try
            {
                // MoveFrom takes the positions out of wayPoints, which frees wayPoints to serve as
                // scratch space that each alternative overwrites.
                saved.MoveFrom(wayPoints);
                // Collects what every matching alternative produces. It sits in its own try block
                // so that it is returned to the cache even if an alternative throws, and it is
                // released before saved.
                WayPointList results = Helpers.WayPointListCache.Get();
                try
                {
                    // Restores the starting positions before each check. The previous alternative
                    // may have tagged and advanced wayPoints, and without this reset a later
                    // alternative would begin where an earlier one ended.
                    wayPoints.CopyFrom(saved);
                    // Only when the lookahead check for token 245 passes does this alternative
                    // contribute anything. Otherwise the next CopyFrom simply overwrites wayPoints
                    // again.
                    if (CheckLAToken(wayPoints, 245))
                    {
                        // Records on these paths that alternative 0 was taken, before the token is
                        // consumed, so the node index identifies which entry matched.
                        AddWayNode(wayPoints, 0);
                        // Consumes token 245. Expect works on wayPoints in place and leaves the
                        // advanced positions there for the append below.
                        Expect(wayPoints, 245);
                        // Appends rather than replaces, so results builds up the output of every
                        // passing alternative in listing order.
                        results.AddFrom(wayPoints);
                    }
                    // The blocks below repeat the same steps of reset, check, tag with the next
                    // index, consume and append, each with its own token.
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 246))
                    {
                        AddWayNode(wayPoints, 1);
                        Expect(wayPoints, 246);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 247))
                    {
                        AddWayNode(wayPoints, 2);
                        Expect(wayPoints, 247);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 221))
                    {
                        AddWayNode(wayPoints, 3);
                        Expect(wayPoints, 221);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 248))
                    {
                        AddWayNode(wayPoints, 4);
                        Expect(wayPoints, 248);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 249))
                    {
                        AddWayNode(wayPoints, 5);
                        Expect(wayPoints, 249);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 250))
                    {
                        AddWayNode(wayPoints, 6);
                        Expect(wayPoints, 250);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 251))
                    {
                        AddWayNode(wayPoints, 7);
                        Expect(wayPoints, 251);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 252))
                    {
                        AddWayNode(wayPoints, 8);
                        Expect(wayPoints, 252);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 253))
                    {
                        AddWayNode(wayPoints, 9);
                        Expect(wayPoints, 253);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 254))
                    {
                        AddWayNode(wayPoints, 10);
                        Expect(wayPoints, 254);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 255))
                    {
                        AddWayNode(wayPoints, 11);
                        Expect(wayPoints, 255);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 256))
                    {
                        AddWayNode(wayPoints, 12);
                        Expect(wayPoints, 256);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 157))
                    {
                        AddWayNode(wayPoints, 13);
                        Expect(wayPoints, 157);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 257))
                    {
                        AddWayNode(wayPoints, 14);
                        Expect(wayPoints, 257);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 258))
                    {
                        AddWayNode(wayPoints, 15);
                        Expect(wayPoints, 258);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 259))
                    {
                        AddWayNode(wayPoints, 16);
                        Expect(wayPoints, 259);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 260))
                    {
                        AddWayNode(wayPoints, 17);
                        Expect(wayPoints, 260);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 139))
                    {
                        AddWayNode(wayPoints, 18);
                        Expect(wayPoints, 139);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 261))
                    {
                        AddWayNode(wayPoints, 19);
                        Expect(wayPoints, 261);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 262))
                    {
                        AddWayNode(wayPoints, 20);
                        Expect(wayPoints, 262);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 95))
                    {
                        AddWayNode(wayPoints, 21);
                        Expect(wayPoints, 95);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 263))
                    {
                        AddWayNode(wayPoints, 22);
                        Expect(wayPoints, 263);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 264))
                    {
                        AddWayNode(wayPoints, 23);
                        Expect(wayPoints, 264);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 265))
                    {
                        AddWayNode(wayPoints, 24);
                        Expect(wayPoints, 265);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 266))
                    {
                        AddWayNode(wayPoints, 25);
                        Expect(wayPoints, 266);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 267))
                    {
                        AddWayNode(wayPoints, 26);
                        Expect(wayPoints, 267);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 268))
                    {
                        AddWayNode(wayPoints, 27);
                        Expect(wayPoints, 268);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 269))
                    {
                        AddWayNode(wayPoints, 28);
                        Expect(wayPoints, 269);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 270))
                    {
                        AddWayNode(wayPoints, 29);
                        Expect(wayPoints, 270);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 230))
                    {
                        AddWayNode(wayPoints, 30);
                        Expect(wayPoints, 230);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 271))
                    {
                        AddWayNode(wayPoints, 31);
                        Expect(wayPoints, 271);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 272))
                    {
                        AddWayNode(wayPoints, 32);
                        Expect(wayPoints, 272);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 273))
                    {
                        AddWayNode(wayPoints, 33);
                        Expect(wayPoints, 273);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 274))
                    {
                        AddWayNode(wayPoints, 34);
                        Expect(wayPoints, 274);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 275))
                    {
                        AddWayNode(wayPoints, 35);
                        Expect(wayPoints, 275);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 276))
                    {
                        AddWayNode(wayPoints, 36);
                        Expect(wayPoints, 276);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 277))
                    {
                        AddWayNode(wayPoints, 37);
                        Expect(wayPoints, 277);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 278))
                    {
                        AddWayNode(wayPoints, 38);
                        Expect(wayPoints, 278);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 279))
                    {
                        AddWayNode(wayPoints, 39);
                        Expect(wayPoints, 279);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 280))
                    {
                        AddWayNode(wayPoints, 40);
                        Expect(wayPoints, 280);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 183))
                    {
                        AddWayNode(wayPoints, 41);
                        Expect(wayPoints, 183);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 184))
                    {
                        AddWayNode(wayPoints, 42);
                        Expect(wayPoints, 184);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 185))
                    {
                        AddWayNode(wayPoints, 43);
                        Expect(wayPoints, 185);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 186))
                    {
                        AddWayNode(wayPoints, 44);
                        Expect(wayPoints, 186);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 182))
                    {
                        AddWayNode(wayPoints, 45);
                        Expect(wayPoints, 182);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 217))
                    {
                        AddWayNode(wayPoints, 46);
                        Expect(wayPoints, 217);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 219))
                    {
                        AddWayNode(wayPoints, 47);
                        Expect(wayPoints, 219);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 146))
                    {
                        AddWayNode(wayPoints, 48);
                        Expect(wayPoints, 146);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 154))
                    {
                        AddWayNode(wayPoints, 49);
                        Expect(wayPoints, 154);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    // The node index keeps counting in listing order (50 here) no matter what the
                    // token number is. Reordering, inserting or removing an entry therefore shifts
                    // the indices recorded for every entry after it.
                    if (CheckLAToken(wayPoints, 12))
                    {
                        AddWayNode(wayPoints, 50);
                        Expect(wayPoints, 12);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 13))
                    {
                        AddWayNode(wayPoints, 51);
                        Expect(wayPoints, 13);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 14))
                    {
                        AddWayNode(wayPoints, 52);
                        Expect(wayPoints, 14);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 15))
                    {
                        AddWayNode(wayPoints, 53);
                        Expect(wayPoints, 15);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 16))
                    {
                        AddWayNode(wayPoints, 54);
                        Expect(wayPoints, 16);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 17))
                    {
                        AddWayNode(wayPoints, 55);
                        Expect(wayPoints, 17);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 18))
                    {
                        AddWayNode(wayPoints, 56);
                        Expect(wayPoints, 18);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 19))
                    {
                        AddWayNode(wayPoints, 57);
                        Expect(wayPoints, 19);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 20))
                    {
                        AddWayNode(wayPoints, 58);
                        Expect(wayPoints, 20);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 193))
                    {
                        AddWayNode(wayPoints, 59);
                        Expect(wayPoints, 193);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 160))
                    {
                        AddWayNode(wayPoints, 60);
                        Expect(wayPoints, 160);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 161))
                    {
                        AddWayNode(wayPoints, 61);
                        Expect(wayPoints, 161);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 199))
                    {
                        AddWayNode(wayPoints, 62);
                        Expect(wayPoints, 199);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 209))
                    {
                        AddWayNode(wayPoints, 63);
                        Expect(wayPoints, 209);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 135))
                    {
                        AddWayNode(wayPoints, 64);
                        Expect(wayPoints, 135);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 216))
                    {
                        AddWayNode(wayPoints, 65);
                        Expect(wayPoints, 216);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 225))
                    {
                        AddWayNode(wayPoints, 66);
                        Expect(wayPoints, 225);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    // Last alternative, index 67. A new token would need its own block before the
                    // final MoveFrom, using the next index, 68.
                    if (CheckLAToken(wayPoints, 220))
                    {
                        AddWayNode(wayPoints, 67);
                        Expect(wayPoints, 220);
                        results.AddFrom(wayPoints);
                    }
                    // Hands the collected results back through wayPoints. For example, if only
                    // token 246 passes the lookahead check, what comes back are the paths tagged
                    // with index 1 and advanced past 246. If no check passes, results is empty
                    // when it is moved.
                    wayPoints.MoveFrom(results);
                }
                finally
                {
                    // Returns results to the cache. Its contents were moved out first because the
                    // list may be handed out again after Put.
                    Helpers.WayPointListCache.Put(results);
                }
            }
            finally
            {
                // saved goes back to the cache last, after the inner finally has already released
                // results.
                Helpers.WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Two-way choice between token 8 (index 0) and token 7 (index 1), using the same save,
        /// reset, check and merge steps as ParseWayPointAlternatives.
        /// </summary>
        protected void ParseWayPointPair(WayPointList wayPoints)
        {
            // An empty list returns at once, without touching the cache.
            if (wayPoints.Count == 0)
            {
                return;
            }
            WayPointList saved = Helpers.WayPointListCache.Get();
            try
            {
                // Parks the incoming positions so that both alternatives start from the same
                // state.
                saved.MoveFrom(wayPoints);
                WayPointList results = Helpers.WayPointListCache.Get();
                try
                {
                    // Reset before the first check, because saved now owns the positions that
                    // wayPoints held.
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 8))
                    {
                        AddWayNode(wayPoints, 0);
                        Expect(wayPoints, 8);
                        results.AddFrom(wayPoints);
                    }
                    // Reset again, so token 7 is checked against the original positions and not
                    // against the ones advanced past token 8.
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 7))
                    {
                        AddWayNode(wayPoints, 1);
                        Expect(wayPoints, 7);
                        results.AddFrom(wayPoints);
                    }
                    // Hands back the union of both alternatives. If both tokens fail their checks,
                    // results is empty when it is moved.
                    wayPoints.MoveFrom(results);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(results);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Handles an optional part. Positions either go through token 165 or 166 and the operand
        /// choice, or bypass it through a copy taken first, and both sets end up in wayPoints.
        /// </summary>
        protected void ParseWayPointPrefix(WayPointList wayPoints)
        {
            if (wayPoints.Count == 0)
            {
                return;
            }
            // Pooled list that carries the bypass path. It is returned in the finally below.
            WayPointList branch = Helpers.WayPointListCache.Get();
            try
            {
                // Snapshot taken before anything is consumed, so this copy stands for the path
                // that skips the optional part.
                branch.CopyFrom(wayPoints);
                // On the bypass copy, node 0 is recorded only when the lookahead is 7 or 8. No
                // token is consumed here, so those positions stay where they were.
                if (CheckLAToken(branch, 7, 8))
                {
                    AddWayNode(branch, 0);
                }
                // This check runs on the original list, not on the copy. When it fails, wayPoints
                // keeps the positions it came in with.
                if (CheckLAToken(wayPoints, 165, 166))
                {
                    // Node 1 marks the taken path before ParseWayPointOperands consumes the token.
                    AddWayNode(wayPoints, 1);
                    // ParseWayPointOperands does the consuming of 165 or 166 and records its own
                    // index, 0 or 1, beneath node 1.
                    ParseWayPointOperands(wayPoints);
                }
                // Joins the two paths. For example, with lookahead 165, wayPoints holds the
                // positions after 165 tagged 1 then 0, and the bypass copy from branch is appended
                // beside them.
                wayPoints.AddFrom(branch);
            }
            finally
            {
                // Releases the bypass copy only after its positions have been added into
                // wayPoints.
                Helpers.WayPointListCache.Put(branch);
            }
        }

        /// <summary>
        /// Choice between token 165 (index 0) and token 166 (index 1), following the same scheme as
        /// ParseWayPointPair.
        /// </summary>
        protected void ParseWayPointOperands(WayPointList wayPoints)
        {
            if (wayPoints.Count == 0)
            {
                return;
            }
            WayPointList saved = Helpers.WayPointListCache.Get();
            try
            {
                // Parks the positions so that each of the two checks starts from the same state.
                saved.MoveFrom(wayPoints);
                WayPointList results = Helpers.WayPointListCache.Get();
                try
                {
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 165))
                    {
                        AddWayNode(wayPoints, 0);
                        Expect(wayPoints, 165);
                        results.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(saved);
                    if (CheckLAToken(wayPoints, 166))
                    {
                        AddWayNode(wayPoints, 1);
                        Expect(wayPoints, 166);
                        results.AddFrom(wayPoints);
                    }
                    // If neither token passes its check, results is empty when it is moved back.
                    wayPoints.MoveFrom(results);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(results);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Two alternatives whose lookahead sets overlap. Both are always checked from the same
        /// saved positions, so input that passes both checks keeps both parses.
        /// </summary>
        protected void ParseWayPointGroup(WayPointList wayPoints)
        {
            if (wayPoints.Count == 0)
            {
                return;
            }
            WayPointList saved = Helpers.WayPointListCache.Get();
            try
            {
                // saved holds the starting positions that both alternatives restart from.
                saved.MoveFrom(wayPoints);
                WayPointList results = Helpers.WayPointListCache.Get();
                try
                {
                    wayPoints.CopyFrom(saved);
                    // Alternative 0 runs member access, then requires token 113, then a frame
                    // clause, all on the same list in that order. Each step only sees positions
                    // the previous step left.
                    if (CheckLAToken(wayPoints, 183, 184, 182, 186, 185))
                    {
                        AddWayNode(wayPoints, 0);
                        ParseMemberAccess(wayPoints);
                        Expect(wayPoints, 113);
                        ParseFrameClause(wayPoints);
                        results.AddFrom(wayPoints);
                    }
                    // Reset so that alternative 1 does not start from positions already advanced
                    // past token 113 and the frame clause.
                    wayPoints.CopyFrom(saved);
                    // This set adds 181 to the tokens checked above. Lookahead 181 therefore leads
                    // only into alternative 1, while 182 to 186 pass both checks. With lookahead
                    // 183, results gets the output of both alternatives.
                    if (CheckLAToken(wayPoints, 183, 184, 182, 181, 186, 185))
                    {
                        AddWayNode(wayPoints, 1);
                        ParseAnalyticFunction(wayPoints);
                        results.AddFrom(wayPoints);
                    }
                    // Hands back the merged output of both alternatives, which may hold paths
                    // tagged 0 and paths tagged 1 side by side.
                    wayPoints.MoveFrom(results);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(results);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Runs the sequence first, then an optional trailing clause on whatever positions the
        /// sequence left.
        /// </summary>
        public void ParseWayPointList(WayPointList wayPoints)
        {
            ParseWayPointSequence2(wayPoints);
            ParseOptional130Clause(wayPoints);
        }

        /// <summary>
        /// Fixed order: a leading choice, the item, then four optional parts in the order listed.
        /// Each call sees only the positions that survived the calls before it, so reordering them
        /// changes what is accepted.
        /// </summary>
        public void ParseWayPointSequence2(WayPointList wayPoints)
        {
            ParseAlternatives132_127Clause(wayPoints);
            ParseWayPointItem(wayPoints);
            ParseOptional90Suffix(wayPoints);
            ParseOptional53Suffix(wayPoints);
            ParseOptional127Suffix(wayPoints);
            ParseOptional130Alias(wayPoints);
        }

        /// <summary>
        /// Token 127 must come first. The bracketed list and the repeated part then start from the
        /// positions after it.
        /// </summary>
        public void ParseWayPointTerminator(WayPointList wayPoints)
        {
            Expect(wayPoints, 127);
            ParseBracketedList(wayPoints);
            ParseRepeated131List(wayPoints);
        }

        /// <summary>
        /// An operand followed by a repeated choice that works on the positions the operand
        /// produced.
        /// </summary>
        public void ParseWayPointItem(WayPointList wayPoints)
        {
            ParseOperand(wayPoints);
            ParseRepeatedAlternatives116_66_74(wayPoints);
        }

        /// <summary>
        /// Requires token 90, then allows an optional clause, then requires token 31 before the
        /// separated items and a repeated sequence.
        /// </summary>
        public void ParseWayPointClause(WayPointList wayPoints)
        {
            Expect(wayPoints, 90);
            ParseOptional31_134Clause(wayPoints);
            Expect(wayPoints, 31);
            ParseSeparatedItems(wayPoints);
            ParseRepeated131Sequence(wayPoints);
        }

        /// <summary>
        /// Requires two tokens in a row, 53 then 118, before two optional clauses.
        /// </summary>
        public void ParseWayPointSuffixClause(WayPointList wayPoints)
        {
            Expect(wayPoints, 53);
            Expect(wayPoints, 118);
            ParseOptional84Clause(wayPoints);
            ParseOptional159_81Clause(wayPoints);
        }

        /// <summary>
        /// Token 127 followed by a two-way choice.
        /// </summary>
        public void ParseWayPointEnd(WayPointList wayPoints)
        {
            Expect(wayPoints, 127);
            ParseAlternatives225_33(wayPoints);
        }

        /// <summary>
        /// Uses ParseWayPointItem, as ParseWayPointSequence2 does, but with a different leading
        /// choice and a single optional tail.
        /// </summary>
        public void ParseWayPointOptional(WayPointList wayPoints)
        {
            ParseAlternatives132_101_127(wayPoints);
            ParseWayPointItem(wayPoints);
            ParseOptional90Alias(wayPoints);
        }
    }
}
