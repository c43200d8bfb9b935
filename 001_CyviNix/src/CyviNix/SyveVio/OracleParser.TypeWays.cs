/*
 * Walks a set of parallel parse positions, held in the WayPointList named ends, through one slice
 * of a token grammar, following every way the input can still be read instead of committing to
 * one. Alt methods try each alternative on a fresh copy of the incoming positions and pool
 * whatever every branch produces. Opt methods keep a copy of the incoming positions as the skip
 * path and merge it with the positions that took the clause. Inside a branch, CheckLAToken gates
 * on lookahead token ids, AddWayNode records the choice index, Expect consumes a token, and nested
 * Alt, Opt or WayCalc calls continue on the same list. Each method works in place, taking start
 * positions in ends and leaving end positions there, and borrows its scratch lists from
 * Helpers.WayPointListCache, returning them in finally blocks.
 */
using CyviNix.SyveVio.Localization;

namespace CyviNix.SyveVio
{
    #region OracleParser class definition

    internal partial class OracleParser : BaseParser
    {
        #region Non-terminals

        /// <summary>
        /// Top alternative of this slice, with 21 branches numbered 0 to 20 in AddWayNode, each
        /// behind its own lookahead gate. The branches are tested one after another with no else,
        /// so if gates overlapped, every matching branch would run and pool its ends into result.
        /// In this method the gates are disjoint: for example, a position whose next token is 32
        /// enters branch 10 only, because 32 appears in no other gate here.
        /// </summary>
        protected void Alt56(WayPointList ends)
        {
            // With no live positions nothing can match, and returning here also avoids borrowing
            // cache lists. Every method below opens with the same guard.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            // The nested try/finally pairs return both borrowed lists to the cache even when
            // Expect or a nested call throws. result is returned first because it was borrowed
            // second.
            try
            {
                // From here on tmpEnds holds the start positions for the whole method. ends is
                // only a working list, reloaded from tmpEnds at the top of each branch so that one
                // branch's Expect calls cannot carry over into the next branch.
                tmpEnds.MoveFrom(ends);
                // result gathers the end positions of every branch that ran. Only AddFrom writes
                // to it, and it is moved back into ends at the end.
                WayPointList result = Helpers.WayPointListCache.Get();
                try
                {
                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    // Branch 0 is gated on 123, which is also its first Expect: the gate only
                    // decides whether the branch is tried, and Expect does the consuming. The full
                    // run is 123, 130, 1, an optional Opt52 part, then 131.
                    if (CheckLAToken(ends, 123))
                    {
                        // "into"
                        AddWayNode(ends, 0);
                        // Expect
                        Expect(ends, 123);
                        // ColVarToken
                        Expect(ends, 130);
                        // FieldPath
                        Expect(ends, 1);
                        // Opt52
                        Opt52(ends);
                        // ColVarToken
                        Expect(ends, 131);
                        // AddFrom adds rather than replaces, so several branches can each
                        // contribute positions. The next branch then restarts from tmpEnds.
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    // Branch 1 has the same bracketed 130, 1, 131 shape as branch 0, but with no
                    // optional part between 1 and 131.
                    if (CheckLAToken(ends, 186))
                    {
                        // "using"
                        AddWayNode(ends, 1);
                        // Expect
                        Expect(ends, 186);
                        // ColVarToken
                        Expect(ends, 130);
                        // FieldPath
                        Expect(ends, 1);
                        // ColVarToken
                        Expect(ends, 131);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    // Branch 2 ends in Opt53, so its positions include both those that stop right
                    // after 83 and those that go on through Opt53's bracketed part.
                    if (CheckLAToken(ends, 83))
                    {
                        // "select"
                        AddWayNode(ends, 2);
                        // Expect
                        Expect(ends, 83);
                        // Opt53
                        Opt53(ends);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    // Branches 3, 4, 5, 7, 8 and 12 to 15 consume only their gate token. Nothing
                    // else in these branches advances the positions.
                    if (CheckLAToken(ends, 72))
                    {
                        // "create"
                        AddWayNode(ends, 3);
                        // Expect
                        Expect(ends, 72);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 187))
                    {
                        // "insert"
                        AddWayNode(ends, 4);
                        // Expect
                        Expect(ends, 187);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 188))
                    {
                        // "update"
                        AddWayNode(ends, 5);
                        // Expect
                        Expect(ends, 188);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    // Branch 6 repeats branch 1's 130, 1, 131 run, gated on 95 instead of 186.
                    if (CheckLAToken(ends, 95))
                    {
                        // "delete"
                        AddWayNode(ends, 6);
                        // Expect
                        Expect(ends, 95);
                        // ColVarToken
                        Expect(ends, 130);
                        // FieldPath
                        Expect(ends, 1);
                        // ColVarToken
                        Expect(ends, 131);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 189))
                    {
                        // "grant"
                        AddWayNode(ends, 7);
                        // Expect
                        Expect(ends, 189);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 190))
                    {
                        // "revoke"
                        AddWayNode(ends, 8);
                        // Expect
                        Expect(ends, 190);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    // Branches 9, 10 and 11 each follow their token with an optional part (Opt55,
                    // Opt56, Opt58). Their positions can therefore end either right after the
                    // token or after that part.
                    if (CheckLAToken(ends, 191))
                    {
                        // "explain"
                        AddWayNode(ends, 9);
                        // Expect
                        Expect(ends, 191);
                        // Opt55
                        Opt55(ends);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    // Branch 10's gate token 32 is also one of the two tokens Alt57 and Alt58
                    // branch on. Here it only selects this branch.
                    if (CheckLAToken(ends, 32))
                    {
                        // "with"
                        AddWayNode(ends, 10);
                        // Expect
                        Expect(ends, 32);
                        // Opt56
                        Opt56(ends);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    // After 192 comes Opt58, whose skip path is always marked. The branch
                    // therefore yields positions both with and without the 130, 1, 131 part.
                    if (CheckLAToken(ends, 192))
                    {
                        // "call"
                        AddWayNode(ends, 11);
                        // Expect
                        Expect(ends, 192);
                        // Opt58
                        Opt58(ends);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 193))
                    {
                        // "open"
                        AddWayNode(ends, 12);
                        // Expect
                        Expect(ends, 193);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 194))
                    {
                        // "fetch"
                        AddWayNode(ends, 13);
                        // Expect
                        Expect(ends, 194);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 195))
                    {
                        // "close"
                        AddWayNode(ends, 14);
                        // Expect
                        Expect(ends, 195);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 196))
                    {
                        // "store"
                        AddWayNode(ends, 15);
                        // Expect
                        Expect(ends, 196);
                        result.AddFrom(ends);
                    }

                    // single:Alt59
                    ends.CopyFrom(tmpEnds);
                    // Branch 16 delegates to Alt59. This gate lists exactly the six tokens Alt59's
                    // own branches test, so a change to either list must be mirrored in the other,
                    // or the two will disagree about which tokens start this branch.
                    if (CheckLAToken(ends, 65, 106, 199, 198, 197, 41))
                    {
                        // Alt59
                        AddWayNode(ends, 16);
                        Alt59(ends);
                        result.AddFrom(ends);
                    }

                    // single:Alt60
                    ends.CopyFrom(tmpEnds);
                    // The gate for Alt60 is the union of Alt60's branch tokens: 202 and 201 for
                    // its branch 0, plus 122, 204 and 52. After Alt60, Opt62 may add a bracketed
                    // 130, 1, 131 part.
                    if (CheckLAToken(ends, 204, 202, 52, 122, 201))
                    {
                        // Alt60
                        AddWayNode(ends, 17);
                        Alt60(ends);
                        // Opt62
                        Opt62(ends);
                        result.AddFrom(ends);
                    }

                    // single:Alt61
                    ends.CopyFrom(tmpEnds);
                    // Same rule for Alt61, whose branches test 42, 205 and 206. Opt63 then allows
                    // a bracketed part that can carry one extra comma item.
                    if (CheckLAToken(ends, 42, 206, 205))
                    {
                        // Alt61
                        AddWayNode(ends, 18);
                        Alt61(ends);
                        // Opt63
                        Opt63(ends);
                        result.AddFrom(ends);
                    }

                    // single:Alt62
                    ends.CopyFrom(tmpEnds);
                    // Alt62 tests 207 and 208. Two optional parts follow in order, Opt65 then
                    // Opt66, and both the taken and skipped outcomes of Opt65 are fed into Opt66.
                    if (CheckLAToken(ends, 208, 207))
                    {
                        // Alt62
                        AddWayNode(ends, 19);
                        Alt62(ends);
                        // Opt65
                        Opt65(ends);
                        // Opt66
                        Opt66(ends);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    // Branch 20 consumes 211 and then hands off to Alt63, whose two branches both
                    // accept 175 to 179.
                    if (CheckLAToken(ends, 211))
                    {
                        // "trap"
                        AddWayNode(ends, 20);
                        // Expect
                        Expect(ends, 211);
                        // Alt63
                        Alt63(ends);
                        result.AddFrom(ends);
                    }

                    // ends takes the pooled results of all branches. If no gate matched, result is
                    // still empty at this point.
                    ends.MoveFrom(result);
                }
                finally
                {
                    // A list put back into the cache is handed out again by later Get calls, so no
                    // reference to result or tmpEnds may be kept past these finally blocks.
                    Helpers.WayPointListCache.Put(result);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // optional clause
        protected void Opt52(WayPointList ends)
        {
            // Optional part between token 1 and the closing 131 in Alt56 branch 0.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                // This is a copy, not a move. ends keeps the start positions so the taken path can
                // run on it, while tmpEnds becomes the skip path that is merged back at the end.
                tmpEnds.CopyFrom(ends);

                // The skip path is marked as choice 0 only when the next token is 131, the token
                // the caller expects right after this part. Otherwise the skip copy is merged
                // without a mark.
                if (CheckLAToken(tmpEnds, 131))
                {
                    // FieldPath
                    AddWayNode(tmpEnds, 0);
                }

                // RefToken
                if (CheckLAToken(ends, 185, 32))
                {
                    // Alt57
                    AddWayNode(ends, 1);
                    // Taken path, choice 1, gated on 185 or 32: exactly the two tokens Alt57
                    // branches on.
                    Alt57(ends);
                }

                // epsilon
                ends.AddFrom(tmpEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        /// <summary>
        /// Two single-token branches, 185 as choice 0 and 32 as choice 1. The gates are disjoint,
        /// so a next token of 185 runs only branch 0.
        /// </summary>
        protected void Alt57(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                // The incoming positions are parked in tmpEnds. Each branch below rebuilds ends
                // from them with CopyFrom.
                tmpEnds.MoveFrom(ends);
                WayPointList result = Helpers.WayPointListCache.Get();
                try
                {
                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 185))
                    {
                        // Branch 0 carries no label comment. It records choice 0 and consumes 185.
                        AddWayNode(ends, 0);
                        // Expect
                        Expect(ends, 185);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 32))
                    {
                        // "with"
                        AddWayNode(ends, 1);
                        // Expect
                        Expect(ends, 32);
                        result.AddFrom(ends);
                    }

                    // If neither 185 nor 32 passed its gate, nothing was added to result.
                    ends.MoveFrom(result);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(result);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // optional clause
        protected void Opt53(WayPointList ends)
        {
            // Optional bracketed part after token 83 in Alt56 branch 2.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                // Unlike in Opt52, the skip path below is marked as choice 0 with no lookahead
                // test, so skipping is always recorded.
                tmpEnds.CopyFrom(ends);

                // FieldPath
                AddWayNode(tmpEnds, 0);

                // Taken path, choice 1: 130, 1, an optional comma item (Opt54), then 131.
                if (CheckLAToken(ends, 130))
                {
                    // ColVarToken
                    AddWayNode(ends, 1);
                    // ColVarToken
                    Expect(ends, 130);
                    // FieldPath
                    Expect(ends, 1);
                    // Opt54
                    Opt54(ends);
                    // ColVarToken
                    Expect(ends, 131);
                }

                // epsilon
                ends.AddFrom(tmpEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // optional clause
        protected void Opt54(WayPointList ends)
        {
            // Optional comma item inside a bracketed part.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.CopyFrom(ends);

                // The skip path is marked only when 131 is next, the closing token that Opt53
                // expects right after this call.
                if (CheckLAToken(tmpEnds, 131))
                {
                    // FieldPath
                    AddWayNode(tmpEnds, 0);
                }

                // One call consumes a single 129, 1 pair and does not loop. With input like 130 1
                // 129 1 129 1 131, only the first pair is walked here, and the caller's
                // Expect(131) then meets 129.
                if (CheckLAToken(ends, 129))
                {
                    // ","
                    AddWayNode(ends, 1);
                    // Expect
                    Expect(ends, 129);
                    // FieldPath
                    Expect(ends, 1);
                }

                // epsilon
                ends.AddFrom(tmpEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // optional clause
        protected void Opt55(WayPointList ends)
        {
            // Optional 130, 1, 131 part after token 191. The skip path is always marked as choice
            // 0.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.CopyFrom(ends);

                // FieldPath
                AddWayNode(tmpEnds, 0);

                if (CheckLAToken(ends, 130))
                {
                    // ColVarToken
                    AddWayNode(ends, 1);
                    // Expect
                    Expect(ends, 130);
                    // FieldPath
                    Expect(ends, 1);
                    // ColVarToken
                    Expect(ends, 131);
                }

                // epsilon
                ends.AddFrom(tmpEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // optional clause
        protected void Opt56(WayPointList ends)
        {
            // Like Opt53, but its inner optional part is Opt57, which chooses between 185 and 32
            // through Alt58 instead of taking a comma item.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.CopyFrom(ends);

                // FieldPath
                AddWayNode(tmpEnds, 0);

                // Taken path: 130, 1, Opt57, then 131. Opt57's skip mark depends on 131 being
                // next, which matches this closing Expect.
                if (CheckLAToken(ends, 130))
                {
                    // ColVarToken
                    AddWayNode(ends, 1);
                    // Expect
                    Expect(ends, 130);
                    // FieldPath
                    Expect(ends, 1);
                    // Opt57
                    Opt57(ends);
                    // ColVarToken
                    Expect(ends, 131);
                }

                // epsilon
                ends.AddFrom(tmpEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // optional clause
        protected void Opt57(WayPointList ends)
        {
            // Optional choice between 185 and 32, placed before the closing 131 in Opt56.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.CopyFrom(ends);

                // Choice 0 is marked only when 131 follows, the same rule as in Opt52.
                if (CheckLAToken(tmpEnds, 131))
                {
                    // FieldPath
                    AddWayNode(tmpEnds, 0);
                }

                // RefToken
                if (CheckLAToken(ends, 185, 32))
                {
                    // Alt58
                    AddWayNode(ends, 1);
                    // Alt58 has the same two branches as Alt57. This gate must list the same two
                    // tokens that Alt58 tests.
                    Alt58(ends);
                }

                // epsilon
                ends.AddFrom(tmpEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        /// <summary>
        /// Two single-token branches, 185 as choice 0 and 32 as choice 1, used only from Opt57 in
        /// this file.
        /// </summary>
        protected void Alt58(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.MoveFrom(ends);
                WayPointList result = Helpers.WayPointListCache.Get();
                try
                {
                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 185))
                    {
                        AddWayNode(ends, 0);
                        // Expect
                        Expect(ends, 185);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 32))
                    {
                        // "with"
                        AddWayNode(ends, 1);
                        // Expect
                        Expect(ends, 32);
                        result.AddFrom(ends);
                    }

                    ends.MoveFrom(result);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(result);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // optional clause
        protected void Opt58(WayPointList ends)
        {
            // Optional 130, 1, 131 part after token 192, with the same shape as Opt55. The skip
            // path is always marked.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.CopyFrom(ends);

                // Callable
                AddWayNode(tmpEnds, 0);

                if (CheckLAToken(ends, 130))
                {
                    // ColVarToken
                    AddWayNode(ends, 1);
                    // Expect
                    Expect(ends, 130);
                    // FieldPath
                    Expect(ends, 1);
                    // ColVarToken
                    Expect(ends, 131);
                }

                // epsilon
                ends.AddFrom(tmpEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // clause statement
        protected void Alt59(WayPointList ends)
        {
            // Six single-token branches, 0 to 5, on 197, 65, 106, 198, 199 and 41. Alt56 gates on
            // this same set of six tokens before calling.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.MoveFrom(ends);
                WayPointList result = Helpers.WayPointListCache.Get();
                try
                {
                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 197))
                    {
                        // "commit"
                        AddWayNode(ends, 0);
                        // Expect
                        Expect(ends, 197);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 65))
                    {
                        // "alter"
                        AddWayNode(ends, 1);
                        // Expect
                        Expect(ends, 65);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 106))
                    {
                        // "drop"
                        AddWayNode(ends, 2);
                        // Expect
                        Expect(ends, 106);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 198))
                    {
                        // "comment"
                        AddWayNode(ends, 3);
                        // Expect
                        Expect(ends, 198);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    // Branch 4 is the only branch here that consumes a second token: 200 must
                    // follow 199.
                    if (CheckLAToken(ends, 199))
                    {
                        // "audit"
                        AddWayNode(ends, 4);
                        // Expect
                        Expect(ends, 199);
                        // Expect
                        Expect(ends, 200);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 41))
                    {
                        // "rollback"
                        AddWayNode(ends, 5);
                        // Expect
                        Expect(ends, 41);
                        result.AddFrom(ends);
                    }

                    ends.MoveFrom(result);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(result);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // clause selectObject
        protected void Alt60(WayPointList ends)
        {
            // Four branches; the gates of branches 2 and 3 are 204 and 52.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.MoveFrom(ends);
                WayPointList result = Helpers.WayPointListCache.Get();
                try
                {
                    // sequence:BaseClauseExpr_FromToken_TableReferencesToken
                    ends.CopyFrom(tmpEnds);
                    // Branch 0 is gated on 202 or 201 because it may begin with the optional 201
                    // from Opt59 before the required 202. Example: next token 201 makes Opt59 take
                    // its 201 path, and then Expect(202) follows. Next token 202 makes Opt59 mark
                    // its skip path, and Expect(202) consumes the 202.
                    if (CheckLAToken(ends, 202, 201))
                    {
                        // Opt59
                        AddWayNode(ends, 0);
                        Opt59(ends);
                        // Expect
                        Expect(ends, 202);
                        // Opt60
                        Opt60(ends);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 122))
                    {
                        // "dual"
                        AddWayNode(ends, 1);
                        // Expect
                        Expect(ends, 122);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    // Branch 2 is the only branch here with a trailing optional part, Opt61, which
                    // can add token 203.
                    if (CheckLAToken(ends, 204))
                    {
                        // "exec"
                        AddWayNode(ends, 2);
                        // Expect
                        Expect(ends, 204);
                        // Opt61
                        Opt61(ends);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 52))
                    {
                        // "execute"
                        AddWayNode(ends, 3);
                        // Expect
                        Expect(ends, 52);
                        result.AddFrom(ends);
                    }

                    ends.MoveFrom(result);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(result);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // optional clause
        protected void Opt59(WayPointList ends)
        {
            // Optional leading 201 for Alt60 branch 0.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.CopyFrom(ends);

                // The skip path is marked only when 202 is next, the token Alt60 expects right
                // after this call.
                if (CheckLAToken(tmpEnds, 202))
                {
                    // "only"
                    AddWayNode(tmpEnds, 0);
                }

                if (CheckLAToken(ends, 201))
                {
                    // "from"
                    AddWayNode(ends, 1);
                    // Expect
                    Expect(ends, 201);
                }

                // epsilon
                ends.AddFrom(tmpEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // optional clause
        protected void Opt60(WayPointList ends)
        {
            // Optional 203 after Alt60 branch 0. The skip path is always marked as choice 0.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.CopyFrom(ends);

                // TableReferences
                AddWayNode(tmpEnds, 0);

                if (CheckLAToken(ends, 203))
                {
                    // "where"
                    AddWayNode(ends, 1);
                    // Expect
                    Expect(ends, 203);
                }

                // epsilon
                ends.AddFrom(tmpEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // optional clause
        protected void Opt61(WayPointList ends)
        {
            // Same body as Opt60, used after token 204 in Alt60 branch 2.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.CopyFrom(ends);

                // Callable
                AddWayNode(tmpEnds, 0);

                if (CheckLAToken(ends, 203))
                {
                    // "where"
                    AddWayNode(ends, 1);
                    // Expect
                    Expect(ends, 203);
                }

                // epsilon
                ends.AddFrom(tmpEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // optional clause
        protected void Opt62(WayPointList ends)
        {
            // Optional 130, 1, 131 part after Alt60 in Alt56 branch 17. The skip path is always
            // marked.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.CopyFrom(ends);

                // FieldPath
                AddWayNode(tmpEnds, 0);

                if (CheckLAToken(ends, 130))
                {
                    // ColVarToken
                    AddWayNode(ends, 1);
                    // Expect
                    Expect(ends, 130);
                    // FieldPath
                    Expect(ends, 1);
                    // ColVarToken
                    Expect(ends, 131);
                }

                // epsilon
                ends.AddFrom(tmpEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // clause union_op
        protected void Alt61(WayPointList ends)
        {
            // Three single-token branches on 42, 205 and 206, the same set Alt56 gates on before
            // calling this method.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.MoveFrom(ends);
                WayPointList result = Helpers.WayPointListCache.Get();
                try
                {
                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 42))
                    {
                        // "all"
                        AddWayNode(ends, 0);
                        // Expect
                        Expect(ends, 42);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 205))
                    {
                        // "intersect"
                        AddWayNode(ends, 1);
                        // Expect
                        Expect(ends, 205);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 206))
                    {
                        // "minus"
                        AddWayNode(ends, 2);
                        // Expect
                        Expect(ends, 206);
                        result.AddFrom(ends);
                    }

                    ends.MoveFrom(result);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(result);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // optional clause
        protected void Opt63(WayPointList ends)
        {
            // Optional bracketed part after Alt61. The taken path allows one comma item through
            // Opt64 before the closing 131.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.CopyFrom(ends);

                // FieldPath
                AddWayNode(tmpEnds, 0);

                if (CheckLAToken(ends, 130))
                {
                    // ColVarToken
                    AddWayNode(ends, 1);
                    // Expect
                    Expect(ends, 130);
                    // FieldPath
                    Expect(ends, 1);
                    // Opt64
                    Opt64(ends);
                    // ColVarToken
                    Expect(ends, 131);
                }

                // epsilon
                ends.AddFrom(tmpEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // optional clause
        protected void Opt64(WayPointList ends)
        {
            // Same body as Opt54: the skip path is marked only when 131 follows.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.CopyFrom(ends);

                if (CheckLAToken(tmpEnds, 131))
                {
                    // FieldPath
                    AddWayNode(tmpEnds, 0);
                }

                // As in Opt54, at most one 129, 1 pair is consumed per call.
                if (CheckLAToken(ends, 129))
                {
                    // ","
                    AddWayNode(ends, 1);
                    // Expect
                    Expect(ends, 129);
                    // FieldPath
                    Expect(ends, 1);
                }

                // epsilon
                ends.AddFrom(tmpEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // clause Cursor
        protected void Alt62(WayPointList ends)
        {
            // Two single-token branches, 207 as choice 0 and 208 as choice 1.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.MoveFrom(ends);
                WayPointList result = Helpers.WayPointListCache.Get();
                try
                {
                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 207))
                    {
                        // "implicit"
                        AddWayNode(ends, 0);
                        // Expect
                        Expect(ends, 207);
                        result.AddFrom(ends);
                    }

                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 208))
                    {
                        // "result"
                        AddWayNode(ends, 1);
                        // Expect
                        Expect(ends, 208);
                        result.AddFrom(ends);
                    }

                    ends.MoveFrom(result);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(result);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // optional clause
        protected void Opt65(WayPointList ends)
        {
            // Optional 130, 1, 131 part after Alt62. Its skip and taken positions both go on into
            // Opt66.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.CopyFrom(ends);

                // FieldPath
                AddWayNode(tmpEnds, 0);

                if (CheckLAToken(ends, 130))
                {
                    // ColVarToken
                    AddWayNode(ends, 1);
                    // Expect
                    Expect(ends, 130);
                    // FieldPath
                    Expect(ends, 1);
                    // ColVarToken
                    Expect(ends, 131);
                }

                // epsilon
                ends.AddFrom(tmpEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // optional clause
        protected void Opt66(WayPointList ends)
        {
            // Optional tail after Alt62 and Opt65. The skip path is always marked as choice 0.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.CopyFrom(ends);

                // FieldPath
                AddWayNode(tmpEnds, 0);

                // Taken path: 127, an optional Opt67, then 207 and 210 in that order.
                if (CheckLAToken(ends, 127))
                {
                    // "of"
                    AddWayNode(ends, 1);
                    // Expect
                    Expect(ends, 127);
                    // Opt67
                    Opt67(ends);
                    // Expect
                    Expect(ends, 207);
                    // Expect
                    Expect(ends, 210);
                }

                // epsilon
                ends.AddFrom(tmpEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // optional clause
        protected void Opt67(WayPointList ends)
        {
            // Optional 209 inside Opt66's taken path.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.CopyFrom(ends);

                // The skip path is marked only when 207 is next, which matches the Expect(207)
                // that Opt66 performs right after this call.
                if (CheckLAToken(tmpEnds, 207))
                {
                    // "implicit"
                    AddWayNode(tmpEnds, 0);
                }

                if (CheckLAToken(ends, 209))
                {
                    // "for"
                    AddWayNode(ends, 1);
                    // Expect
                    Expect(ends, 209);
                }

                // epsilon
                ends.AddFrom(tmpEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // clause dt_field
        protected void Alt63(WayPointList ends)
        {
            // Two branches whose gates overlap on 175 to 179.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.MoveFrom(ends);
                WayPointList result = Helpers.WayPointListCache.Get();
                try
                {
                    // sequence:Token_DatetimePath
                    ends.CopyFrom(tmpEnds);
                    // Branch 0 places Expect(113) between startFieldWayCalc and endFieldWayCalc,
                    // all on the same list. This start, Expect, end order is what the branch
                    // walks.
                    if (CheckLAToken(ends, 177, 178, 176, 179, 175))
                    {
                        // DatetimePath
                        AddWayNode(ends, 0);
                        startFieldWayCalc(ends);
                        // Expect
                        Expect(ends, 113);
                        endFieldWayCalc(ends);
                        result.AddFrom(ends);
                    }

                    // single:Token_RegularDatetimePath
                    ends.CopyFrom(tmpEnds);
                    // Branch 1's gate adds 174 to branch 0's five tokens. Example: next token 177
                    // passes both gates, so result receives positions from both branches. Next
                    // token 174 passes only this gate, so only singleDatetimeFieldWayCalc runs.
                    if (CheckLAToken(ends, 177, 178, 176, 174, 179, 175))
                    {
                        // RegularDatetimePath
                        AddWayNode(ends, 1);
                        singleDatetimeFieldWayCalc(ends);
                        result.AddFrom(ends);
                    }

                    ends.MoveFrom(result);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(result);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // optional clause
        protected void Opt68(WayPointList ends)
        {
            // Optional 130, 1, 131 part. The skip path is always marked as choice 0.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.CopyFrom(ends);

                // RegularDatetimePath
                AddWayNode(tmpEnds, 0);

                if (CheckLAToken(ends, 130))
                {
                    // ColVarToken
                    AddWayNode(ends, 1);
                    // Expect
                    Expect(ends, 130);
                    // FieldPath
                    Expect(ends, 1);
                    // ColVarToken
                    Expect(ends, 131);
                }

                // epsilon
                ends.AddFrom(tmpEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // clause dt_field
        protected void Alt64(WayPointList ends)
        {
            // Branch 0 on 175 to 179 passes the positions to nonSecondDatetimeFieldWayCalc. Branch
            // 1 on 174 consumes that token and then Opt69. Unlike in Alt63, the two gates do not
            // overlap.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.MoveFrom(ends);
                WayPointList result = Helpers.WayPointListCache.Get();
                try
                {
                    // BaseRegularDatetimePath
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 177, 178, 176, 179, 175))
                    {
                        // BaseRegularDatetimePath
                        AddWayNode(ends, 0);
                        nonSecondDatetimeFieldWayCalc(ends);
                        result.AddFrom(ends);
                    }

                    // single:Token_FsecBaseRegularDatetimePath
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 174))
                    {
                        // FsecBaseRegularDatetimePath
                        AddWayNode(ends, 1);
                        // Expect
                        Expect(ends, 174);
                        // Opt69
                        Opt69(ends);
                        result.AddFrom(ends);
                    }

                    ends.MoveFrom(result);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(result);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // optional clause
        protected void Opt69(WayPointList ends)
        {
            // Optional 130, 1, 131 part after token 174 in Alt64. The skip path is always marked.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.CopyFrom(ends);

                // FsecBaseRegularDatetimePath
                AddWayNode(tmpEnds, 0);

                if (CheckLAToken(ends, 130))
                {
                    // ColVarToken
                    AddWayNode(ends, 1);
                    // Expect
                    Expect(ends, 130);
                    // FieldPath
                    Expect(ends, 1);
                    // ColVarToken
                    Expect(ends, 131);
                }

                // epsilon
                ends.AddFrom(tmpEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // clause dt_field
        protected void Alt65(WayPointList ends)
        {
            // Same gates as Alt64, but each branch ends in an optional part: Opt70 after the
            // WayCalc in branch 0, and Opt71 after 174 in branch 1.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.MoveFrom(ends);
                WayPointList result = Helpers.WayPointListCache.Get();
                try
                {
                    // sequence:BaseRegularDatetimePath_Opt70
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 177, 178, 176, 179, 175))
                    {
                        // BaseRegularDatetimePath
                        AddWayNode(ends, 0);
                        nonSecondDatetimeFieldWayCalc(ends);
                        // Opt70
                        Opt70(ends);
                        result.AddFrom(ends);
                    }

                    // single:Token_FsecBaseRegularDatetimePath
                    ends.CopyFrom(tmpEnds);
                    // Branch 1 differs from Alt64's branch 1 in that its optional part, Opt71, can
                    // carry one comma item through Opt72.
                    if (CheckLAToken(ends, 174))
                    {
                        // FsecBaseRegularDatetimePath
                        AddWayNode(ends, 1);
                        // Expect
                        Expect(ends, 174);
                        // Opt71
                        Opt71(ends);
                        result.AddFrom(ends);
                    }

                    ends.MoveFrom(result);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(result);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // optional clause
        protected void Opt70(WayPointList ends)
        {
            // Optional 130, 1, 131 part after branch 0 of Alt65. The skip path is always marked.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.CopyFrom(ends);

                // FieldPath
                AddWayNode(tmpEnds, 0);

                if (CheckLAToken(ends, 130))
                {
                    // ColVarToken
                    AddWayNode(ends, 1);
                    // Expect
                    Expect(ends, 130);
                    // FieldPath
                    Expect(ends, 1);
                    // ColVarToken
                    Expect(ends, 131);
                }

                // epsilon
                ends.AddFrom(tmpEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // optional clause
        protected void Opt71(WayPointList ends)
        {
            // Optional bracketed part after 174 in Alt65. The taken path allows one comma item
            // through Opt72 before the closing 131.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.CopyFrom(ends);

                // FieldPath
                AddWayNode(tmpEnds, 0);

                if (CheckLAToken(ends, 130))
                {
                    // ColVarToken
                    AddWayNode(ends, 1);
                    // Expect
                    Expect(ends, 130);
                    // FieldPath
                    Expect(ends, 1);
                    // Opt72
                    Opt72(ends);
                    // ColVarToken
                    Expect(ends, 131);
                }

                // epsilon
                ends.AddFrom(tmpEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // optional clause
        protected void Opt72(WayPointList ends)
        {
            // Same body as Opt54 and Opt64: the skip path is marked only when 131 follows, and at
            // most one 129, 1 pair is consumed.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.CopyFrom(ends);

                if (CheckLAToken(tmpEnds, 131))
                {
                    // FieldPath
                    AddWayNode(tmpEnds, 0);
                }

                if (CheckLAToken(ends, 129))
                {
                    // ","
                    AddWayNode(ends, 1);
                    // Expect
                    Expect(ends, 129);
                    // FieldPath
                    Expect(ends, 1);
                }

                // epsilon
                ends.AddFrom(tmpEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // clause wher_clause
        protected void Alt66(WayPointList ends)
        {
            // Three branches: a lone 166, an item walked by dbObjectWayCalc followed by 214, or an
            // expression walked by expressionWayCalc with an optional trailing part.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                tmpEnds.MoveFrom(ends);
                WayPointList result = Helpers.WayPointListCache.Get();
                try
                {
                    // single:Token
                    ends.CopyFrom(tmpEnds);
                    if (CheckLAToken(ends, 166))
                    {
                        // "EXISTS"
                        AddWayNode(ends, 0);
                        // Expect
                        Expect(ends, 166);
                        result.AddFrom(ends);
                    }

                    // followSet:DbObject
                    ends.CopyFrom(tmpEnds);
                    // This long gate and branch 2's gate overlap; 260, for example, is in both. A
                    // position with 260 next is therefore explored both as the 214-terminated item
                    // of this branch and as an expression, and both results are pooled.
                    if (CheckLAToken(ends, 260, 246, 263, 268, 266, 18, 241, 19, 255, 216, 269, 177, 160, 16, 257, 95, 137, 247, 17, 207, 4, 242, 236, 176, 133, 5, 264, 265, 159, 211, 14, 248, 12, 156, 190, 245, 210, 256, 261, 178, 243, 221, 267, 251, 238, 212, 237, 270, 252, 240, 15, 250, 239, 20, 244, 179, 254, 259, 200, 253, 13, 249, 175, 262, 258))
                    {
                        // DbObject
                        AddWayNode(ends, 1);
                        dbObjectWayCalc(ends);
                        // Expect
                        Expect(ends, 214);
                        result.AddFrom(ends);
                    }

                    // followSet:Expression
                    ends.CopyFrom(tmpEnds);
                    // After expressionWayCalc, Opt73 marks its skip path unconditionally, so
                    // positions that end right after the expression always survive this branch.
                    if (CheckLAToken(ends, 239, 133, 259, 159, 265, 178, 6, 95, 3, 15, 160, 69, 247, 20, 244, 267, 262, 250, 230, 238, 261, 46, 257, 200, 12, 268, 175, 10, 254, 130, 163, 240, 7, 216, 2, 103, 5, 177, 137, 237, 234, 242, 210, 9, 179, 241, 229, 156, 251, 17, 115, 221, 212, 1, 13, 18, 207, 248, 176, 270, 11, 245, 164, 168, 211, 117, 269, 255, 258, 19, 82, 252, 14, 256, 253, 263, 4, 243, 23, 171, 266, 249, 16, 190, 246, 264, 110, 236, 119, 92, 260, 170))
                    {
                        // Expression
                        AddWayNode(ends, 2);
                        expressionWayCalc(ends);
                        // Opt73
                        Opt73(ends);
                        result.AddFrom(ends);
                    }

                    ends.MoveFrom(result);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(result);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // optional clause
        protected void Opt73(WayPointList ends)
        {
            // Optional part after an expression in Alt66 branch 2.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                // The skip path is marked as choice 0 without a lookahead test. The taken path
                // below is gated on a long set that includes 27, the token Opt74's taken path
                // consumes.
                tmpEnds.CopyFrom(ends);

                // Expression
                AddWayNode(tmpEnds, 0);

                // followSet:NonReservedWordToken
                if (CheckLAToken(ends, 260, 246, 263, 268, 266, 18, 241, 19, 255, 216, 257, 269, 177, 265, 16, 259, 95, 137, 247, 17, 207, 27, 242, 236, 176, 133, 5, 7, 264, 256, 159, 211, 14, 248, 160, 12, 156, 190, 245, 210, 4, 261, 178, 243, 221, 267, 251, 238, 212, 237, 270, 252, 240, 15, 250, 239, 20, 244, 179, 254, 200, 253, 13, 249, 175, 262, 258))
                {
                    // AliasOpt
                    AddWayNode(ends, 1);
                    // Opt74
                    Opt74(ends);
                    // aliasExpressionWayCalc runs after Opt74 has merged its paths, so it sees
                    // both the positions that consumed 27 and those that skipped it.
                    aliasExpressionWayCalc(ends);
                }

                // epsilon
                ends.AddFrom(tmpEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        // optional clause
        protected void Opt74(WayPointList ends)
        {
            // Optional 27 in front of the part that aliasExpressionWayCalc walks.
            if (ends.Count == 0)
                return;

            // body begining
            WayPointList tmpEnds = Helpers.WayPointListCache.Get();
            try
            {
                // The skip path is marked only when the next token is in this set, which lacks 27.
                // When 27 is next, only the taken path is marked, although the unmarked skip copy
                // is still merged.
                tmpEnds.CopyFrom(ends);

                // single:NonReservedWordToken
                if (CheckLAToken(tmpEnds, 260, 246, 263, 268, 266, 18, 241, 19, 255, 216, 269, 177, 160, 16, 257, 95, 137, 247, 17, 207, 4, 242, 236, 176, 133, 5, 7, 264, 265, 159, 211, 14, 248, 12, 156, 190, 245, 210, 256, 261, 178, 243, 221, 267, 251, 238, 212, 237, 270, 252, 240, 15, 250, 239, 20, 244, 179, 254, 259, 200, 253, 13, 249, 175, 262, 258))
                {
                    // NonReservedWordToken
                    AddWayNode(tmpEnds, 0);
                }

                // The taken path consumes just 27; what follows it is left for
                // aliasExpressionWayCalc in Opt73.
                if (CheckLAToken(ends, 27))
                {
                    // "as"
                    AddWayNode(ends, 1);
                    // Expect
                    Expect(ends, 27);
                }

                // epsilon
                ends.AddFrom(tmpEnds);
            }
            finally
            {
                // Returned in finally, like every borrowed list in this file, so each Get is
                // paired with one Put on every exit path.
                Helpers.WayPointListCache.Put(tmpEnds);
            }
            // body end
        }

        #endregion
    }

    #endregion
}
