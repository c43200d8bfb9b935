/*
 * Extends a WayPointList of end points through a family of data-type constructs, one method per
 * choice or optional part; each method changes ends in place and leaves the reachable ends in it.
 * Alt methods test each branch's token set with CheckLAToken against a fresh copy of the incoming
 * ends, tag the branch index with AddWayNode, run that branch's calls, and collect every passing
 * branch, so more than one branch can survive. Opt methods keep a copy tagged 0 as the path that
 * skips the optional part, tag the taken path 1, and merge both. Scratch lists come from
 * Helpers.WayPointListCache and go back in finally blocks, so each Get pairs with a Put. Empty
 * ends returns at once.
 */
namespace CyviNix.SyveVio
{
    partial class SQL2003Parser
    {
        /// <summary>
        /// Chooses among three branches, tagged 0 to 2 for AddWayNode, each guarded by its own
        /// token set. Every branch whose check passes is followed, not just the first, and ends
        /// leaves holding the ends of all of them together.
        /// </summary>
        protected void Alt41(WayPointList ends)
        {
            // With no incoming ends there is nothing to extend; returning here also skips both
            // cache round trips, and ends stays empty.
            if (ends.Count == 0)
                return;

            // prevWays keeps the incoming ends for the whole method so that every branch can start
            // again from them.
            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                // MoveFrom hands the incoming ends to prevWays. ends is refilled by CopyFrom
                // before every branch, so nothing below relies on what MoveFrom leaves in ends.
                prevWays.MoveFrom(ends);
                // totalWays gathers the ends of every passing branch; it is a second cached list,
                // taken inside the first try so that each list has its own finally.
                WayPointList totalWays = Helpers.WayPointListCache.Get();
                try
                {
                    // Each branch starts from a copy of the saved input; without this reset a
                    // branch would continue from wherever the previous branch stopped.
                    ends.CopyFrom(prevWays);
                    // This set of 24 tokens is exactly the union of the seven sets Alt42 tests,
                    // and it shares no token with the single-token sets of branches 1 and 2.
                    if (CheckLAToken(ends, new int[] { 288, 78, 112, 169, 29, 44, 30, 42, 241, 263, 178, 264, 28, 92, 140, 170, 47, 136, 82, 137, 31, 206, 167, 81 }))
                    {
                        // AddWayNode tags ends with the branch index before the branch's own calls
                        // run: 0 here, 1 and 2 below.
                        AddWayNode(ends, 0);
                        predefinedTypeWayCalc(ends);
                        // Only a branch whose check passed reaches this line, so a failed check
                        // adds nothing to totalWays.
                        totalWays.AddFrom(ends);
                    }
                    // Reset again, since predefinedTypeWayCalc has changed ends.
                    ends.CopyFrom(prevWays);
                    if (CheckLAToken(ends, new int[] { 228 }))
                    {
                        AddWayNode(ends, 1);
                        rowTypeWayCalc(ends);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    if (CheckLAToken(ends, new int[] { 208 }))
                    {
                        AddWayNode(ends, 2);
                        referenceTypeWayCalc(ends);
                        totalWays.AddFrom(ends);
                    }
                    // The collected ends of all passing branches become the result; if no check
                    // passed, nothing was added to totalWays by any branch.
                    ends.MoveFrom(totalWays);
                }
                finally
                {
                    // totalWays goes back to the cache even if a branch call throws, and only
                    // after its contents were handed to ends.
                    Helpers.WayPointListCache.Put(totalWays);
                }
            }
            finally
            {
                // The outer finally returns prevWays last, in reverse order of the two Get calls.
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Seven-way choice tagged 0 to 6, following the same reset, check, tag, run and collect
        /// cycle as Alt41. The seven token sets are pairwise disjoint, and together they are the 24
        /// tokens tested by Alt41 branch 0.
        /// </summary>
        protected void Alt42(WayPointList ends)
        {
            // Empty input leaves ends empty and never touches the cache.
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.MoveFrom(ends);
                WayPointList totalWays = Helpers.WayPointListCache.Get();
                try
                {
                    // Each branch gets an untouched copy of the input, whatever the previous
                    // branch consumed.
                    ends.CopyFrom(prevWays);
                    // Branch 0 runs characterStringTypeWayCalc and then two optional parts in
                    // order, Opt42 then Opt43. Each receives the ends left by the call before, so
                    // both, one or neither part may be present, and the Opt42 part can only come
                    // before the Opt43 part.
                    if (CheckLAToken(ends, new int[] { 42, 47, 44, 288 }))
                    {
                        AddWayNode(ends, 0);
                        characterStringTypeWayCalc(ends);
                        Opt42(ends);
                        Opt43(ends);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    // Branch 1 has a single optional part, Opt44, after
                    // nationalCharacterStringTypeWayCalc; like Opt43 it is guarded by token 50 and
                    // runs collateClauseWayCalc.
                    if (CheckLAToken(ends, new int[] { 170, 169, 167 }))
                    {
                        AddWayNode(ends, 1);
                        nationalCharacterStringTypeWayCalc(ends);
                        Opt44(ends);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    // The 29 and 30 pair here is the same pair Alt45 splits into its two branches.
                    if (CheckLAToken(ends, new int[] { 29, 30 }))
                    {
                        AddWayNode(ends, 2);
                        binaryLargeObjectStringTypeWayCalc(ends);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    // These ten tokens are the union of the two sets Alt46 tests.
                    if (CheckLAToken(ends, new int[] { 28, 112, 206, 178, 92, 82, 136, 137, 241, 81 }))
                    {
                        AddWayNode(ends, 3);
                        numericTypeWayCalc(ends);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    if (CheckLAToken(ends, new int[] { 31 }))
                    {
                        AddWayNode(ends, 4);
                        booleanTypeWayCalc(ends);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    // 78, 263 and 264 are the three single tokens Alt47 chooses among.
                    if (CheckLAToken(ends, new int[] { 78, 263, 264 }))
                    {
                        AddWayNode(ends, 5);
                        datetimeTypeWayCalc(ends);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    if (CheckLAToken(ends, new int[] { 140 }))
                    {
                        AddWayNode(ends, 6);
                        intervalTypeWayCalc(ends);
                        totalWays.AddFrom(ends);
                    }
                    // ends now carries every path from every branch whose check passed.
                    ends.MoveFrom(totalWays);
                }
                finally
                {
                    // totalWays is returned even if one of the seven branch calls throws.
                    Helpers.WayPointListCache.Put(totalWays);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Optional part. The skip path is a copy of the incoming ends tagged 0 in prevWays. ends
        /// itself is tagged 1 and run through tokens 44 and 239 and
        /// charactedSetSpecificationWayCalc, but only if CheckLAToken accepts 44. Both paths are
        /// merged at the end, so the skipped form is kept whether or not the check passed.
        /// </summary>
        protected void Opt42(WayPointList ends)
        {
            // Empty input returns before the cache is touched.
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                // CopyFrom, not MoveFrom as in the Alt methods, because ends must still hold the
                // input for the check and the optional calls below.
                prevWays.CopyFrom(ends);
                // The tag goes on the copy only, so the two paths carry different indices: 0 for
                // skipped, 1 for taken.
                AddWayNode(prevWays, 0);
                // The check reads ends, not prevWays; when it fails, ends is not tagged 1 and none
                // of the optional calls run.
                if (CheckLAToken(ends, new int[] { 44 }))
                {
                    AddWayNode(ends, 1);
                    // Expect is called for 44 and then 239, each on the ends produced by the call
                    // before.
                    Expect(ends, 44);
                    Expect(ends, 239);
                    charactedSetSpecificationWayCalc(ends);
                }
                // Merging the skip copy into ends keeps both outcomes; for an input of one end
                // point, ends leaves with that point tagged 0 plus whatever the taken path
                // produced.
                ends.AddFrom(prevWays);
            }
            finally
            {
                // prevWays returns to the cache even when an optional call throws.
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Same shape as Opt42, with token 50 as the trigger and collateClauseWayCalc as the only
        /// call in the taken path.
        /// </summary>
        protected void Opt43(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                AddWayNode(prevWays, 0);
                // Only token 50 is checked; collateClauseWayCalc handles everything after it.
                if (CheckLAToken(ends, new int[] { 50 }))
                {
                    AddWayNode(ends, 1);
                    collateClauseWayCalc(ends);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Same body as Opt43: token 50 and collateClauseWayCalc. Alt42 calls it after the branch 1
        /// call, where no Opt42-like part comes first.
        /// </summary>
        protected void Opt44(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                AddWayNode(prevWays, 0);
                if (CheckLAToken(ends, new int[] { 50 }))
                {
                    AddWayNode(ends, 1);
                    collateClauseWayCalc(ends);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Optional part guarded by token 232 that runs scopeClauseWayCalc, merged with the
        /// 0-tagged skip copy.
        /// </summary>
        protected void Opt45(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                // The skip copy is tagged before the check, so it is tagged 0 whether or not token
                // 232 passes.
                AddWayNode(prevWays, 0);
                if (CheckLAToken(ends, new int[] { 232 }))
                {
                    AddWayNode(ends, 1);
                    scopeClauseWayCalc(ends);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Six branches tagged 0 to 5 whose token sets overlap: 44 passes the checks of branches 0,
        /// 2 and 5, and 42 those of 1, 3 and 5. Because every passing branch is followed and
        /// collected, one starting token can leave several live paths. The union of the sets is 42,
        /// 44, 47 and 288, the branch 0 set of Alt42.
        /// </summary>
        protected void Alt43(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.MoveFrom(ends);
                WayPointList totalWays = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(prevWays);
                    // Branch 0 takes token 44 and then an optional length through Opt46.
                    if (CheckLAToken(ends, new int[] { 44 }))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 44);
                        Opt46(ends);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    // Branch 1 mirrors branch 0 with token 42 and Opt47.
                    if (CheckLAToken(ends, new int[] { 42 }))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 42);
                        Opt47(ends);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    // Branch 2 also starts with 44 but then needs 289 and a length between 300 and
                    // 301, so a single 44 feeds both this branch and branch 0.
                    if (CheckLAToken(ends, new int[] { 44 }))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 44);
                        Expect(ends, 289);
                        Expect(ends, 300);
                        lengthWayCalc(ends);
                        Expect(ends, 301);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    // Branch 3 is the 42 counterpart of branch 2, as branch 1 is of branch 0.
                    if (CheckLAToken(ends, new int[] { 42 }))
                    {
                        AddWayNode(ends, 3);
                        Expect(ends, 42);
                        Expect(ends, 289);
                        Expect(ends, 300);
                        lengthWayCalc(ends);
                        Expect(ends, 301);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    // Branch 4 starts from 288 and, unlike branches 2 and 3, has no 289 before the
                    // length.
                    if (CheckLAToken(ends, new int[] { 288 }))
                    {
                        AddWayNode(ends, 4);
                        Expect(ends, 288);
                        Expect(ends, 300);
                        lengthWayCalc(ends);
                        Expect(ends, 301);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    // Branch 5 hands 42, 44 or 47 on to characterLargeObjectTypeWayCalc, so it can
                    // run alongside branch 0 or 1 on the same input.
                    if (CheckLAToken(ends, new int[] { 42, 47, 44 }))
                    {
                        AddWayNode(ends, 5);
                        characterLargeObjectTypeWayCalc(ends);
                        totalWays.AddFrom(ends);
                    }
                    // All paths from the overlapping branches are kept together in ends.
                    ends.MoveFrom(totalWays);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(totalWays);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Optional length after token 44 in Alt43 branch 0: token 300, lengthWayCalc, token 301
        /// when 300 passes the check, with the 0-tagged skip copy merged in either way.
        /// </summary>
        protected void Opt46(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                AddWayNode(prevWays, 0);
                // Only the opening token is checked; the rest of the taken path is left to Expect
                // and lengthWayCalc.
                if (CheckLAToken(ends, new int[] { 300 }))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 300);
                    lengthWayCalc(ends);
                    Expect(ends, 301);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Same body as Opt46, reached after token 42 in Alt43 branch 1.
        /// </summary>
        protected void Opt47(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                AddWayNode(prevWays, 0);
                if (CheckLAToken(ends, new int[] { 300 }))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 300);
                    lengthWayCalc(ends);
                    Expect(ends, 301);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Seven branches tagged 0 to 6. Token 167 passes the checks of branches 0, 1, 3, 4 and 6,
        /// and 169 those of 2, 5 and 6, so several paths can run side by side from one token, and
        /// every one that passes is collected. Branches 0 and 1 differ only in the second token, 44
        /// or 42, as do branches 3 and 4.
        /// </summary>
        protected void Alt44(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.MoveFrom(ends);
                WayPointList totalWays = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(prevWays);
                    // Branch 0 expects 167 and 44, then an optional length through Opt48.
                    if (CheckLAToken(ends, new int[] { 167 }))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 167);
                        Expect(ends, 44);
                        Opt48(ends);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    if (CheckLAToken(ends, new int[] { 167 }))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 167);
                        Expect(ends, 42);
                        Opt49(ends);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    // Branch 2 expects only 169 before its optional length, with no second token.
                    if (CheckLAToken(ends, new int[] { 169 }))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 169);
                        Opt50(ends);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    // Branches 3 and 4 repeat the two-token starts of branches 0 and 1 but need
                    // 289 and a length between 300 and 301, with no optional form.
                    if (CheckLAToken(ends, new int[] { 167 }))
                    {
                        AddWayNode(ends, 3);
                        Expect(ends, 167);
                        Expect(ends, 44);
                        Expect(ends, 289);
                        Expect(ends, 300);
                        lengthWayCalc(ends);
                        Expect(ends, 301);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    if (CheckLAToken(ends, new int[] { 167 }))
                    {
                        AddWayNode(ends, 4);
                        Expect(ends, 167);
                        Expect(ends, 42);
                        Expect(ends, 289);
                        Expect(ends, 300);
                        lengthWayCalc(ends);
                        Expect(ends, 301);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    // Branch 5 is the 169 form with 289 and a required length.
                    if (CheckLAToken(ends, new int[] { 169 }))
                    {
                        AddWayNode(ends, 5);
                        Expect(ends, 169);
                        Expect(ends, 289);
                        Expect(ends, 300);
                        lengthWayCalc(ends);
                        Expect(ends, 301);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    // Branch 6 hands the same three tokens Alt49 chooses among to
                    // nationalCharacterLargeObjectTypeWayCalc.
                    if (CheckLAToken(ends, new int[] { 170, 169, 167 }))
                    {
                        AddWayNode(ends, 6);
                        nationalCharacterLargeObjectTypeWayCalc(ends);
                        totalWays.AddFrom(ends);
                    }
                    // ends receives the paths of all seven branches that passed, possibly several
                    // from one token.
                    ends.MoveFrom(totalWays);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(totalWays);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Optional 300, lengthWayCalc, 301 after 167 44 in Alt44 branch 0; the 0-tagged skip copy
        /// is merged back either way.
        /// </summary>
        protected void Opt48(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                AddWayNode(prevWays, 0);
                if (CheckLAToken(ends, new int[] { 300 }))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 300);
                    lengthWayCalc(ends);
                    Expect(ends, 301);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Same optional length after 167 42 in Alt44 branch 1.
        /// </summary>
        protected void Opt49(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                AddWayNode(prevWays, 0);
                if (CheckLAToken(ends, new int[] { 300 }))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 300);
                    lengthWayCalc(ends);
                    Expect(ends, 301);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Same optional length after 169 in Alt44 branch 2.
        /// </summary>
        protected void Opt50(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                AddWayNode(prevWays, 0);
                if (CheckLAToken(ends, new int[] { 300 }))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 300);
                    lengthWayCalc(ends);
                    Expect(ends, 301);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Two branches tagged 0 and 1, on 29 and on 30; the sets are disjoint. Branch 0 expects
        /// three tokens, 29, 145 and 318, before its optional length, while branch 1 expects only
        /// 30.
        /// </summary>
        protected void Alt45(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.MoveFrom(ends);
                WayPointList totalWays = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(prevWays);
                    if (CheckLAToken(ends, new int[] { 29 }))
                    {
                        AddWayNode(ends, 0);
                        // The tokens after 29 are not checked first; Expect alone deals with them.
                        Expect(ends, 29);
                        Expect(ends, 145);
                        Expect(ends, 318);
                        Opt51(ends);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    if (CheckLAToken(ends, new int[] { 30 }))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 30);
                        Opt52(ends);
                        totalWays.AddFrom(ends);
                    }
                    // ends gets the paths of whichever of the two branches passed.
                    ends.MoveFrom(totalWays);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(totalWays);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Optional part with token 300, largeObjectLengthWayCalc and 301; Opt46 to Opt50 use
        /// lengthWayCalc here instead.
        /// </summary>
        protected void Opt51(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                AddWayNode(prevWays, 0);
                if (CheckLAToken(ends, new int[] { 300 }))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 300);
                    largeObjectLengthWayCalc(ends);
                    Expect(ends, 301);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Same as Opt51, after token 30 in Alt45 branch 1.
        /// </summary>
        protected void Opt52(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                AddWayNode(prevWays, 0);
                if (CheckLAToken(ends, new int[] { 300 }))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 300);
                    largeObjectLengthWayCalc(ends);
                    Expect(ends, 301);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Two disjoint branches: seven tokens go to exactNumericTypeWayCalc tagged 0, and three to
        /// approximateNumericTypeWayCalc tagged 1. Together they are the ten-token set of Alt42
        /// branch 3.
        /// </summary>
        protected void Alt46(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.MoveFrom(ends);
                WayPointList totalWays = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(prevWays);
                    // These seven tokens are exactly the single tokens Alt50 branches on.
                    if (CheckLAToken(ends, new int[] { 28, 82, 178, 136, 81, 241, 137 }))
                    {
                        AddWayNode(ends, 0);
                        exactNumericTypeWayCalc(ends);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    if (CheckLAToken(ends, new int[] { 112, 206, 92 }))
                    {
                        AddWayNode(ends, 1);
                        approximateNumericTypeWayCalc(ends);
                        totalWays.AddFrom(ends);
                    }
                    ends.MoveFrom(totalWays);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(totalWays);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Three single-token branches, 78, 263 and 264, tagged 0 to 2. Branch 0 ends after its
        /// token, while branches 1 and 2 each add two optional parts in a fixed order.
        /// </summary>
        protected void Alt47(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.MoveFrom(ends);
                WayPointList totalWays = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(prevWays);
                    if (CheckLAToken(ends, new int[] { 78 }))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 78);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    if (CheckLAToken(ends, new int[] { 263 }))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 263);
                        // Opt53 runs before Opt54, so the 300 1 301 part can only precede the 295
                        // or 325 part. Since either may be skipped, four shapes result: neither,
                        // first only, second only, or both.
                        Opt53(ends);
                        Opt54(ends);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    if (CheckLAToken(ends, new int[] { 264 }))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 264);
                        // Opt55 and Opt56 mirror Opt53 and Opt54 for the 264 branch.
                        Opt55(ends);
                        Opt56(ends);
                        totalWays.AddFrom(ends);
                    }
                    ends.MoveFrom(totalWays);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(totalWays);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Optional part made of exactly three tokens, 300, 1 and 301, with no nested call; its
        /// skip copy is tagged 0.
        /// </summary>
        protected void Opt53(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                AddWayNode(prevWays, 0);
                if (CheckLAToken(ends, new int[] { 300 }))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 300);
                    // Token 1 is expected between the two; no calc method runs in this part.
                    Expect(ends, 1);
                    Expect(ends, 301);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Optional part taken when 295 or 325 passes the check; both lead to
        /// withOrWithoutTimeZoneWayCalc.
        /// </summary>
        protected void Opt54(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                AddWayNode(prevWays, 0);
                if (CheckLAToken(ends, new int[] { 295, 325 }))
                {
                    AddWayNode(ends, 1);
                    withOrWithoutTimeZoneWayCalc(ends);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Same three-token part as Opt53, used after 264.
        /// </summary>
        protected void Opt55(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                AddWayNode(prevWays, 0);
                if (CheckLAToken(ends, new int[] { 300 }))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 300);
                    Expect(ends, 1);
                    Expect(ends, 301);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Same as Opt54, used after Opt55 in the 264 branch.
        /// </summary>
        protected void Opt56(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                AddWayNode(prevWays, 0);
                if (CheckLAToken(ends, new int[] { 295, 325 }))
                {
                    AddWayNode(ends, 1);
                    withOrWithoutTimeZoneWayCalc(ends);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Optional part on 323 or 322 that runs charLengthUnitsWayCalc, merged with the 0-tagged
        /// skip copy; its body matches Opt62.
        /// </summary>
        protected void Opt57(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                AddWayNode(prevWays, 0);
                if (CheckLAToken(ends, new int[] { 323, 322 }))
                {
                    AddWayNode(ends, 1);
                    charLengthUnitsWayCalc(ends);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Three disjoint branches on 44, 42 and 47, the same set Alt43 hands to
        /// characterLargeObjectTypeWayCalc. The 44 and 42 branches each expect 145 and 318 after
        /// their first token, while the 47 branch goes straight to its optional length.
        /// </summary>
        protected void Alt48(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.MoveFrom(ends);
                WayPointList totalWays = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(prevWays);
                    if (CheckLAToken(ends, new int[] { 44 }))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 44);
                        Expect(ends, 145);
                        Expect(ends, 318);
                        Opt58(ends);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    if (CheckLAToken(ends, new int[] { 42 }))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 42);
                        Expect(ends, 145);
                        Expect(ends, 318);
                        Opt59(ends);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    if (CheckLAToken(ends, new int[] { 47 }))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 47);
                        Opt60(ends);
                        totalWays.AddFrom(ends);
                    }
                    // ends gets the collected paths of the passing branches.
                    ends.MoveFrom(totalWays);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(totalWays);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Optional largeObjectLengthWayCalc between 300 and 301, after 44 145 318 in Alt48.
        /// </summary>
        protected void Opt58(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                AddWayNode(prevWays, 0);
                if (CheckLAToken(ends, new int[] { 300 }))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 300);
                    largeObjectLengthWayCalc(ends);
                    Expect(ends, 301);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Same, after 42 145 318.
        /// </summary>
        protected void Opt59(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                AddWayNode(prevWays, 0);
                if (CheckLAToken(ends, new int[] { 300 }))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 300);
                    largeObjectLengthWayCalc(ends);
                    Expect(ends, 301);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Same, after 47 alone.
        /// </summary>
        protected void Opt60(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                AddWayNode(prevWays, 0);
                if (CheckLAToken(ends, new int[] { 300 }))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 300);
                    largeObjectLengthWayCalc(ends);
                    Expect(ends, 301);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Optional part on any of 319, 320 or 321 that runs multiplierWayCalc; the untaken path is
        /// the 0-tagged copy.
        /// </summary>
        protected void Opt61(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                AddWayNode(prevWays, 0);
                if (CheckLAToken(ends, new int[] { 319, 320, 321 }))
                {
                    AddWayNode(ends, 1);
                    multiplierWayCalc(ends);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Same body as Opt57: 323 or 322 leads to charLengthUnitsWayCalc.
        /// </summary>
        protected void Opt62(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                AddWayNode(prevWays, 0);
                if (CheckLAToken(ends, new int[] { 323, 322 }))
                {
                    AddWayNode(ends, 1);
                    charLengthUnitsWayCalc(ends);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Three disjoint branches on 167, 169 and 170, tagged 0 to 2; Alt42 branch 1 and Alt44
        /// branch 6 test the same set. The 167 branch expects four tokens, 167 44 145 318, the 169
        /// branch three, and the 170 branch one, each before its own optional
        /// largeObjectLengthWayCalc part.
        /// </summary>
        protected void Alt49(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.MoveFrom(ends);
                WayPointList totalWays = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(prevWays);
                    if (CheckLAToken(ends, new int[] { 167 }))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 167);
                        Expect(ends, 44);
                        Expect(ends, 145);
                        Expect(ends, 318);
                        Opt63(ends);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    if (CheckLAToken(ends, new int[] { 169 }))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 169);
                        Expect(ends, 145);
                        Expect(ends, 318);
                        Opt64(ends);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    if (CheckLAToken(ends, new int[] { 170 }))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 170);
                        Opt65(ends);
                        totalWays.AddFrom(ends);
                    }
                    // The branch results replace the input in ends.
                    ends.MoveFrom(totalWays);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(totalWays);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Optional 300, largeObjectLengthWayCalc, 301 after 167 44 145 318.
        /// </summary>
        protected void Opt63(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                AddWayNode(prevWays, 0);
                if (CheckLAToken(ends, new int[] { 300 }))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 300);
                    largeObjectLengthWayCalc(ends);
                    Expect(ends, 301);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Same, after 169 145 318.
        /// </summary>
        protected void Opt64(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                AddWayNode(prevWays, 0);
                if (CheckLAToken(ends, new int[] { 300 }))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 300);
                    largeObjectLengthWayCalc(ends);
                    Expect(ends, 301);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Same, after 170 alone.
        /// </summary>
        protected void Opt65(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                AddWayNode(prevWays, 0);
                if (CheckLAToken(ends, new int[] { 300 }))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 300);
                    largeObjectLengthWayCalc(ends);
                    Expect(ends, 301);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Seven disjoint single-token branches tagged 0 to 6; the tokens are the seven that Alt46
        /// sends to exactNumericTypeWayCalc. Branches 0 to 2 each allow an optional part, Opt66,
        /// Opt68 and Opt70, while branches 3 to 6 end right after their token.
        /// </summary>
        protected void Alt50(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.MoveFrom(ends);
                WayPointList totalWays = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(prevWays);
                    if (CheckLAToken(ends, new int[] { 178 }))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 178);
                        Opt66(ends);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    if (CheckLAToken(ends, new int[] { 82 }))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 82);
                        Opt68(ends);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    if (CheckLAToken(ends, new int[] { 81 }))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 81);
                        Opt70(ends);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    // From here on each branch is a single Expect with nothing after it.
                    if (CheckLAToken(ends, new int[] { 241 }))
                    {
                        AddWayNode(ends, 3);
                        Expect(ends, 241);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    if (CheckLAToken(ends, new int[] { 137 }))
                    {
                        AddWayNode(ends, 4);
                        Expect(ends, 137);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    if (CheckLAToken(ends, new int[] { 136 }))
                    {
                        AddWayNode(ends, 5);
                        Expect(ends, 136);
                        totalWays.AddFrom(ends);
                    }
                    ends.CopyFrom(prevWays);
                    if (CheckLAToken(ends, new int[] { 28 }))
                    {
                        AddWayNode(ends, 6);
                        Expect(ends, 28);
                        totalWays.AddFrom(ends);
                    }
                    // The paths of all passing branches are returned in ends.
                    ends.MoveFrom(totalWays);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(totalWays);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Optional part after 178: tokens 300 and 1, then the nested Opt67, then 301. The nested
        /// call runs on the ends left after token 1, so its skip and taken paths both continue into
        /// the closing 301.
        /// </summary>
        protected void Opt66(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                AddWayNode(prevWays, 0);
                if (CheckLAToken(ends, new int[] { 300 }))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 300);
                    Expect(ends, 1);
                    // The merged output of this nested optional call is what Expect(ends, 301)
                    // continues from.
                    Opt67(ends);
                    Expect(ends, 301);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Unlike the other optional parts, the skip copy is tagged 0 only when CheckLAToken on
        /// prevWays accepts 301, while the taken path, triggered by token 10, expects 10 and then
        /// 1. The copy is merged into ends whether or not it was tagged.
        /// </summary>
        protected void Opt67(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                // The check runs on the copy, so it leaves ends untouched.
                if (CheckLAToken(prevWays, new int[] { 301 }))
                {
                    AddWayNode(prevWays, 0);
                }
                // The taken path is judged on ends separately, so both checks can pass and both
                // paths stay live.
                if (CheckLAToken(ends, new int[] { 10 }))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 10);
                    Expect(ends, 1);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Same shape as Opt66 for token 82, with Opt69 nested between 1 and 301.
        /// </summary>
        protected void Opt68(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                AddWayNode(prevWays, 0);
                if (CheckLAToken(ends, new int[] { 300 }))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 300);
                    Expect(ends, 1);
                    Opt69(ends);
                    Expect(ends, 301);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Same body as Opt67: the skip copy is tagged only when 301 passes the check, and 10 then
        /// 1 form the taken path.
        /// </summary>
        protected void Opt69(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                if (CheckLAToken(prevWays, new int[] { 301 }))
                {
                    AddWayNode(prevWays, 0);
                }
                if (CheckLAToken(ends, new int[] { 10 }))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 10);
                    Expect(ends, 1);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
        
        /// <summary>
        /// Same shape as Opt66 and Opt68 for token 81, with Opt71 nested between token 1 and 301.
        /// </summary>
        protected void Opt70(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevWays = Helpers.WayPointListCache.Get();
            try
            {
                prevWays.CopyFrom(ends);
                AddWayNode(prevWays, 0);
                if (CheckLAToken(ends, new int[] { 300 }))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 300);
                    Expect(ends, 1);
                    Opt71(ends);
                    Expect(ends, 301);
                }
                ends.AddFrom(prevWays);
            }
            finally
            {
                // As in every method here, the cached list is put back whatever happens in the try
                // block.
                Helpers.WayPointListCache.Put(prevWays);
            }
        }
    }
}
