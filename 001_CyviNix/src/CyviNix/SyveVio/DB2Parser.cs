/*
 * Parses grammar fragments by carrying a set of candidate parse positions through each rule
 * instead of a single cursor. The Alt methods run every alternative from the same starting set and
 * tag each path with its branch index through AddWayNode. They consume tokens with Expect and
 * merge what every branch leaves behind. The Opt methods merge a path that takes the optional part
 * (tagged 1) with a copy that skips it (tagged 0). Alt69 calls Opt73 and Opt74, and Opt74 nests
 * Opt75. Scratch lists come from Helpers.WayPointListCache and are returned in finally blocks, so
 * they go back to the pool even when a call throws.
 */
namespace CyviNix.SyveVio
{
    internal partial class DB2Parser : BaseParser
    {
        protected void Alt69(WayPointList ends)
        {
            // An empty set means no path is still alive, so there is nothing to extend and ends is
            // left empty.
            if (ends.Count == 0)
                return;

            WayPointList prevEnds = Helpers.WayPointListCache.Get();
            try
            {
                // Keeps the incoming positions aside so that each branch below can restart from
                // exactly the same set.
                prevEnds.MoveFrom(ends);
                // Gathers the union of whatever each successful branch leaves in ends.
                WayPointList tempList2 = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(prevEnds);
                    // Branch 0 is entered when the lookahead check passes for any of these five
                    // token ids. nonSecondDatetimeFieldWayCalc then parses its body and Opt73
                    // parses an optional suffix.
                    if (CheckLAToken(ends, new int[] {236, 404, 184, 106, 241}))
                    {
                        AddWayNode(ends, 0);
                        nonSecondDatetimeFieldWayCalc(ends);
                        Opt73(ends);
                        tempList2.AddFrom(ends);
                    }
                    // Resetting here is required; without it branch 1 would continue from where
                    // branch 0 stopped instead of from the rule's start.
                    ends.CopyFrom(prevEnds);
                    if (CheckLAToken(ends, new int[] {335}))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 335);
                        Opt74(ends);
                        tempList2.AddFrom(ends);
                    }
                    
                    // The merged branch results become the method's output, so when neither
                    // lookahead check passes, ends receives only what tempList2 gathered, which is
                    // nothing.
                    ends.MoveFrom(tempList2);
                }
                finally
                {
                    // The inner list is returned before the outer one, matching the order in which
                    // they were taken.
                    Helpers.WayPointListCache.Put(tempList2);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevEnds);
            }
        }

        protected void Opt73(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevEnds = Helpers.WayPointListCache.Get();
            try
            {
                // The copy stands for the path that skips the optional part; it is tagged 0 before
                // the present path runs, so the two paths stay distinct.
                prevEnds.CopyFrom(ends);
                AddWayNode(prevEnds, 0);

                // The present path, tagged 1, must match token 517, then token 1, then token 518,
                // in that order.
                if (CheckLAToken(ends, new int[] {517}))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 517);
                    Expect(ends, 1);
                    Expect(ends, 518);
                }
                // Merging both paths lets later parsing continue from positions where the suffix
                // was used and from positions where it was absent.
                ends.AddFrom(prevEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevEnds);
            }
        }

        protected void Opt74(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevEnds = Helpers.WayPointListCache.Get();
            try
            {
                prevEnds.CopyFrom(ends);
                AddWayNode(prevEnds, 0);

                // The shape is the same as Opt73, except that a further optional part, Opt75, may
                // sit between token 1 and the closing 518.
                if (CheckLAToken(ends, new int[] {517}))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 517);
                    Expect(ends, 1);
                    Opt75(ends);
                    Expect(ends, 518);
                }
                ends.AddFrom(prevEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevEnds);
            }
        }

        protected void Opt75(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevEnds = Helpers.WayPointListCache.Get();
            try
            {
                prevEnds.CopyFrom(ends);
                // Unlike the other Opt methods, the skip copy is tagged 0 only when its lookahead
                // check on 518 passes; 518 is the token Opt74 expects right after Opt75 returns.
                if (CheckLAToken(prevEnds, new int[] {518}))
                {
                    AddWayNode(prevEnds, 0);
                }

                // The present path, tagged 1, consumes token 9 followed by token 1.
                if (CheckLAToken(ends, new int[] {9}))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 9);
                    Expect(ends, 1);
                }
                // The skip copy is merged back whether or not its 518 check passed.
                ends.AddFrom(prevEnds);
            }
            finally
            {
                Helpers.WayPointListCache.Put(prevEnds);
            }
        }

        protected void Alt70(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList prevEnds = Helpers.WayPointListCache.Get();
            try
            {
                prevEnds.MoveFrom(ends);
                WayPointList tempList2 = Helpers.WayPointListCache.Get();
                try
                {
                    // Each of the ten single-token branches below restarts from the saved set.
                    // Branch indices follow source order: for example, a match on 404 records way
                    // node 7, and a match on 216 records node 9.
                    ends.CopyFrom(prevEnds);
                    if (CheckLAToken(ends, new int[] {106}))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 106);
                        tempList2.AddFrom(ends);
                    }
                    ends.CopyFrom(prevEnds);
                    if (CheckLAToken(ends, new int[] {107}))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 107);
                        
                        tempList2.AddFrom(ends);
                    }
                    ends.CopyFrom(prevEnds);
                    if (CheckLAToken(ends, new int[] {184}))
                    {
                        AddWayNode(ends, 2);
                        
                        Expect(ends, 184);
                        
                        tempList2.AddFrom(ends);
                    }
                    ends.CopyFrom(prevEnds);
                    if (CheckLAToken(ends, new int[] {234}))
                    {
                        AddWayNode(ends, 3);
                        
                        Expect(ends, 234);
                        tempList2.AddFrom(ends);
                    }
                    ends.CopyFrom(prevEnds);
                    if (CheckLAToken(ends, new int[] {236}))
                    {
                        AddWayNode(ends, 4);
                        
                        Expect(ends, 236);
                        tempList2.AddFrom(ends);
                    }
                    ends.CopyFrom(prevEnds);
                    if (CheckLAToken(ends, new int[] {241}))
                    {
                        AddWayNode(ends, 5);
                        Expect(ends, 241);
                        tempList2.AddFrom(ends);
                    }
                    ends.CopyFrom(prevEnds);
                    if (CheckLAToken(ends, new int[] {335}))
                    {
                        AddWayNode(ends, 6);
                        
                        Expect(ends, 335);
                        tempList2.AddFrom(ends);
                    }
                    ends.CopyFrom(prevEnds);
                    if (CheckLAToken(ends, new int[] {404}))
                    {
                        AddWayNode(ends, 7);
                        
                        Expect(ends, 404);
                        tempList2.AddFrom(ends);
                    }
                    ends.CopyFrom(prevEnds);
                    if (CheckLAToken(ends, new int[] {320}))
                    {
                        AddWayNode(ends, 8);
                        
                        Expect(ends, 320);
                        tempList2.AddFrom(ends);
                    }
                    ends.CopyFrom(prevEnds);
                    if (CheckLAToken(ends, new int[] {216}))
                    {
                        AddWayNode(ends, 9);
                        
                        Expect(ends, 216);
                        tempList2.AddFrom(ends);
                    }
                    
                    // Every branch whose token matched contributes its positions, so several
                    // alternatives can stay alive together for later rules to narrow down.
                    ends.MoveFrom(tempList2);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(tempList2);
                }
            }
            finally
            {
                // Released last because prevEnds was taken first and is still read by every branch
                // until the merge.
                Helpers.WayPointListCache.Put(prevEnds);
            }
        }

    }
}
