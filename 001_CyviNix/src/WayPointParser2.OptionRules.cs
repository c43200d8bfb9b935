/*
 * Explores the grammar alternatives for option syntax across a set of parse paths held in a
 * WayPointList, keeping every path that can continue instead of committing to one. Choice methods
 * save the incoming set, restart each alternative from that saved set, tag the branch with
 * AddWayNode by its position in the choice, and gather the surviving paths into a result list that
 * replaces the input. Optional parts keep a copy tagged 0 as the skipping path, tag the consuming
 * path 1, and merge the two. Scratch lists come from WayPointListCache and go back in finally
 * blocks, so every Get is paired with a Put even when Expect or a sub-parse throws.
 */
#region Preprocessor directives

using System;
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

#endregion

internal partial class WayPointParser2 : BaseParser
{
    #region Methods (6) 

    // Protected Methods (6) 

    protected void ParseTopLevelOptions2(WayPointList wayPoints)
    {
        // An empty set means no path reached this rule, so returning here also skips the cache
        // round trip.
        if (wayPoints.Count == 0)
            return;
        // Holds the incoming paths so each alternative below starts from the same point, not from
        // what the previous alternative consumed.
        WayPointList wayPoints0 = (WayPointList)WayPointListCache.Get();
        try
        {
            wayPoints0.MoveFrom(wayPoints);    
            // Gathers the paths of every alternative that matched and stays empty if none does.
            WayPointList resultWayPoints = (WayPointList)WayPointListCache.Get();
            try
            {
                wayPoints.CopyFrom(wayPoints0);
                // Alternative 0 is a trigger name with an optional bracket suffix. All five tokens
                // in its lookahead set also appear as alternatives in ParseKeywordOption.
                if(CheckLAToken(wayPoints, new Int32[]{240, 408, 188, 245, 110}))
                {
                    // The index passed to AddWayNode is the alternative's position in this choice,
                    // so reordering the branches changes the recorded path.
                    AddWayNode(wayPoints, 0);
                    ParseTriggerName(wayPoints);
                    ParseBracketSuffix(wayPoints);    
                    resultWayPoints.AddFrom(wayPoints);
                }
                // Resetting from the saved copy keeps alternative 1 from seeing whatever
                // alternative 0 consumed.
                wayPoints.CopyFrom(wayPoints0);
                // Alternative 1 begins with token 339 and continues into the bracket form that can
                // hold a trailing clause.
                if(CheckLAToken(wayPoints, new Int32[]{339}))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 339);    
                    ParseNestedBracket(wayPoints);    
                    resultWayPoints.AddFrom(wayPoints);
                }
                // The gathered paths of both alternatives become this method's output.
                wayPoints.MoveFrom(resultWayPoints);
            }
            finally
            {
                // Returned in finally so a throwing Expect or sub-parse cannot keep the pooled
                // list; the inner list goes back before the outer one.
                WayPointListCache.Put(resultWayPoints);
            }
        }
        finally
        {
            WayPointListCache.Put(wayPoints0);
        }
    }

    /// <summary>
    /// Parses an optional bracket. Paths that skip it are kept as a copy tagged 0, and paths that
    /// take it are tagged 1 and must read 523, then 1, then 524. Both sets are merged at the end,
    /// so when the lookahead is 523 the skipping and the consuming paths both survive for later
    /// rules to settle.
    /// </summary>
    protected void ParseBracketSuffix(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList wayPoints0 = (WayPointList)WayPointListCache.Get();
        try
        {
            wayPoints0.CopyFrom(wayPoints);
            // The copy is tagged before the check, so the skip is recorded even when the bracket
            // is present.
            AddWayNode(wayPoints0, 0);
            if(CheckLAToken(wayPoints, new Int32[]{523}))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 523);    
                Expect(wayPoints, 1);    
                Expect(wayPoints, 524);    
            }
            // Merging the skipping copy back in keeps the suffix optional.
            wayPoints.AddFrom(wayPoints0);
        }
        finally
        {
            WayPointListCache.Put(wayPoints0);
        }
    }

    /// <summary>
    /// Same optional shape as ParseBracketSuffix, except that ParseTrailingClause runs between
    /// token 1 and the closing 524.
    /// </summary>
    protected void ParseNestedBracket(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList wayPoints0 = (WayPointList)WayPointListCache.Get();
        try
        {
            wayPoints0.CopyFrom(wayPoints);
            AddWayNode(wayPoints0, 0);
            if(CheckLAToken(wayPoints, new Int32[]{523}))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 523);    
                Expect(wayPoints, 1);    
                // Runs on the paths that have already read 523 and 1, so the 524 its skip branch
                // checks for is the same token expected right after it.
                ParseTrailingClause(wayPoints);    
                Expect(wayPoints, 524);    
            }
            wayPoints.AddFrom(wayPoints0);
        }
        finally
        {
            WayPointListCache.Put(wayPoints0);
        }
    }

    /// <summary>
    /// Parses an optional pair of token 13 followed by token 1.
    /// </summary>
    protected void ParseTrailingClause(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList wayPoints0 = (WayPointList)WayPointListCache.Get();
        try
        {
            wayPoints0.CopyFrom(wayPoints);
            // The skipping copy is tagged 0 only when its lookahead check against 524 succeeds,
            // but it is merged back in either case.
            if(CheckLAToken(wayPoints0, new Int32[]{524}))
                AddWayNode(wayPoints0, 0);
            // The consuming branch is taken only when the lookahead allows 13.
            if(CheckLAToken(wayPoints, new Int32[]{13}))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 13);    
                Expect(wayPoints, 1);    
            }
            wayPoints.AddFrom(wayPoints0);
        }
        finally
        {
            WayPointListCache.Put(wayPoints0);
        }
    }

    /// <summary>
    /// Offers thirteen single-token alternatives, tagged 0 through 12 in the order they are
    /// checked. Each one restarts from the saved set, so every token whose lookahead check passes
    /// contributes its own surviving paths.
    /// </summary>
    protected void ParseKeywordOption(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList wayPoints0 = (WayPointList)WayPointListCache.Get();
        try
        {
            // After this the saved set is the only source for each alternative; wayPoints is
            // refilled from it before every check.
            wayPoints0.MoveFrom(wayPoints);    
            WayPointList resultWayPoints = (WayPointList)WayPointListCache.Get();
            try
            {
                wayPoints.CopyFrom(wayPoints0);
                if(CheckLAToken(wayPoints, new Int32[]{110}))
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 110);    
                    resultWayPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPoints0);
                if(CheckLAToken(wayPoints, new Int32[]{111}))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 111);    
                    resultWayPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPoints0);
                if(CheckLAToken(wayPoints, new Int32[]{188}))
                {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 188);    
                    resultWayPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPoints0);
                if(CheckLAToken(wayPoints, new Int32[]{238}))
                {
                    AddWayNode(wayPoints, 3);
                    Expect(wayPoints, 238);    
                    resultWayPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPoints0);
                if(CheckLAToken(wayPoints, new Int32[]{240}))
                {
                    AddWayNode(wayPoints, 4);
                    Expect(wayPoints, 240);    
                    resultWayPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPoints0);
                if(CheckLAToken(wayPoints, new Int32[]{245}))
                {
                    AddWayNode(wayPoints, 5);
                    Expect(wayPoints, 245);    
                    resultWayPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPoints0);
                if(CheckLAToken(wayPoints, new Int32[]{339}))
                {
                    AddWayNode(wayPoints, 6);
                    Expect(wayPoints, 339);    
                    resultWayPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPoints0);
                if(CheckLAToken(wayPoints, new Int32[]{408}))
                {
                    AddWayNode(wayPoints, 7);
                    Expect(wayPoints, 408);    
                    resultWayPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPoints0);
                // Token 324 is checked after 408 and gets tag 8; the tags follow this order, not
                // token value.
                if(CheckLAToken(wayPoints, new Int32[]{324}))
                {
                    AddWayNode(wayPoints, 8);
                    Expect(wayPoints, 324);    
                    resultWayPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPoints0);
                if(CheckLAToken(wayPoints, new Int32[]{220}))
                {
                    AddWayNode(wayPoints, 9);
                    Expect(wayPoints, 220);    
                    resultWayPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPoints0);
                if(CheckLAToken(wayPoints, new Int32[]{94}))
                {
                    AddWayNode(wayPoints, 10);
                    Expect(wayPoints, 94);    
                    resultWayPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPoints0);
                if(CheckLAToken(wayPoints, new Int32[]{99}))
                {
                    AddWayNode(wayPoints, 11);
                    Expect(wayPoints, 99);    
                    resultWayPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPoints0);
                if(CheckLAToken(wayPoints, new Int32[]{100}))
                {
                    AddWayNode(wayPoints, 12);
                    Expect(wayPoints, 100);    
                    resultWayPoints.AddFrom(wayPoints);
                }
                // The paths from every matching keyword replace the input.
                wayPoints.MoveFrom(resultWayPoints);
            }
            finally
            {
                // Returning the pooled list here pairs it with the Get above even if an Expect
                // throws.
                WayPointListCache.Put(resultWayPoints);
            }
        }
        finally
        {
            WayPointListCache.Put(wayPoints0);
        }
    }

    /// <summary>
    /// Offers four single-token alternatives for tokens 6, 7, 8 and 9, tagged 0 to 3 and built the
    /// same way as ParseKeywordOption.
    /// </summary>
    protected void ParseOperatorOption(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList wayPoints0 = (WayPointList)WayPointListCache.Get();
        try
        {
            wayPoints0.MoveFrom(wayPoints);    
            WayPointList resultWayPoints = (WayPointList)WayPointListCache.Get();
            try
            {
                // Each of the four checks starts again from the saved copy, so they do not affect
                // one another.
                wayPoints.CopyFrom(wayPoints0);
                if(CheckLAToken(wayPoints, new Int32[]{6}))
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 6);    
                    resultWayPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPoints0);
                if(CheckLAToken(wayPoints, new Int32[]{7}))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 7);    
                    resultWayPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPoints0);
                if(CheckLAToken(wayPoints, new Int32[]{8}))
                {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 8);    
                    resultWayPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wayPoints0);
                if(CheckLAToken(wayPoints, new Int32[]{9}))
                {
                    AddWayNode(wayPoints, 3);
                    Expect(wayPoints, 9);    
                    resultWayPoints.AddFrom(wayPoints);
                }
                // The paths from each operator that matched become the output; if none matched,
                // the result list is empty.
                wayPoints.MoveFrom(resultWayPoints);
            }
            finally
            {
                WayPointListCache.Put(resultWayPoints);
            }
        }
        finally
        {
            // The outer list goes back last, after the result list is returned in the inner
            // finally.
            WayPointListCache.Put(wayPoints0);
        }
    }

    #endregion Methods 
}
