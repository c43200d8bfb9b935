/*
 * Moves a set of parse paths, held in a WayPointList, through keyword rules and small optional or
 * alternative token rules. Alternative rules set the incoming set aside and try each branch from
 * that saved start whenever its lookahead check passes, then hand the union of the matching
 * branches back through the same list. Optional rules keep a copy for the skip case, tagged with
 * branch index 0, and merge it with the branch that consumes the optional tokens, tagged 1. Some
 * rules call others: ParseClauseAlternatives2 uses the alias, sign and modifier rules,
 * ParseOptionalBracketedList uses the recursive ParseOptionalTerminators, and ParseRangeExpression
 * uses ParseRangeBound. Scratch lists come from WayPointListCache and go back to it in finally
 * blocks, and an empty incoming set returns at once.
 */
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser5 : CyviNix.SyveVio.BaseParser
{
    /// <summary>
    /// Chooses among 35 keyword branches with indices 0 to 34. The index is the token minus 85 for
    /// tokens 85 to 99, and the token minus 86 for tokens 101 to 120, so token 101 gives index 15
    /// and token 120 gives 34. Token 100 is never a lookahead here, because it is only expected
    /// after 99 in branch 14. Each branch is tested on its own against the same start, and the
    /// result is the union of every branch whose check passed.
    /// </summary>
    protected void ParseKeywordClause(CyviNix.SyveVio.WayPointList wayPoints)
    {
        // With no live paths there is nothing to extend; returning here also avoids taking lists
        // from the cache.
        if (wayPoints.Count == 0)
            return;
        // startPoints holds the incoming set for the whole method; it is pooled, so the finally
        // block must return it to the cache however the method exits.
        CyviNix.SyveVio.WayPointList startPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            // The incoming set is moved aside so that wayPoints can serve as the working list for
            // every branch.
            startPoints.MoveFrom(wayPoints);
            // resultPoints collects the union of the matching branches; its try block is nested
            // inside that of startPoints, so both lists go back to the cache even if a call inside
            // throws.
            CyviNix.SyveVio.WayPointList resultPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                // Every branch first reloads wayPoints from startPoints; without this reload a
                // branch would start from the positions the previous branch left behind.
                wayPoints.CopyFrom(startPoints);
                // A failed lookahead check only skips this branch. The later branches are still
                // tried from the same start.
                if (CheckLAToken(wayPoints, new int[] {85}))
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 85);
                    // AddFrom appends to resultPoints rather than replacing it, so the output of
                    // earlier branches is kept.
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {86}))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 86);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {87}))
                {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 87);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {88}))
                {
                    AddWayNode(wayPoints, 3);
                    Expect(wayPoints, 88);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {89}))
                {
                    AddWayNode(wayPoints, 4);
                    Expect(wayPoints, 89);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {90}))
                {
                    AddWayNode(wayPoints, 5);
                    Expect(wayPoints, 90);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {91}))
                {
                    AddWayNode(wayPoints, 6);
                    Expect(wayPoints, 91);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {92}))
                {
                    AddWayNode(wayPoints, 7);
                    Expect(wayPoints, 92);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {93}))
                {
                    AddWayNode(wayPoints, 8);
                    Expect(wayPoints, 93);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {94}))
                {
                    AddWayNode(wayPoints, 9);
                    Expect(wayPoints, 94);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {95}))
                {
                    AddWayNode(wayPoints, 10);
                    Expect(wayPoints, 95);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {96}))
                {
                    AddWayNode(wayPoints, 11);
                    Expect(wayPoints, 96);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {97}))
                {
                    AddWayNode(wayPoints, 12);
                    Expect(wayPoints, 97);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {98}))
                {
                    AddWayNode(wayPoints, 13);
                    Expect(wayPoints, 98);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                // This is the only branch in this rule that consumes two tokens. Only 99 is
                // checked as lookahead, and 100 is then required directly after it.
                if (CheckLAToken(wayPoints, new int[] {99}))
                {
                    AddWayNode(wayPoints, 14);
                    Expect(wayPoints, 99);
                    Expect(wayPoints, 100);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {101}))
                {
                    AddWayNode(wayPoints, 15);
                    Expect(wayPoints, 101);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {102}))
                {
                    AddWayNode(wayPoints, 16);
                    Expect(wayPoints, 102);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {103}))
                {
                    AddWayNode(wayPoints, 17);
                    Expect(wayPoints, 103);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {104}))
                {
                    AddWayNode(wayPoints, 18);
                    Expect(wayPoints, 104);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {105}))
                {
                    AddWayNode(wayPoints, 19);
                    Expect(wayPoints, 105);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {106}))
                {
                    AddWayNode(wayPoints, 20);
                    Expect(wayPoints, 106);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {107}))
                {
                    AddWayNode(wayPoints, 21);
                    Expect(wayPoints, 107);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {108}))
                {
                    AddWayNode(wayPoints, 22);
                    Expect(wayPoints, 108);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {109}))
                {
                    AddWayNode(wayPoints, 23);
                    Expect(wayPoints, 109);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {110}))
                {
                    AddWayNode(wayPoints, 24);
                    Expect(wayPoints, 110);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {111}))
                {
                    AddWayNode(wayPoints, 25);
                    Expect(wayPoints, 111);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {112}))
                {
                    AddWayNode(wayPoints, 26);
                    Expect(wayPoints, 112);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {113}))
                {
                    AddWayNode(wayPoints, 27);
                    Expect(wayPoints, 113);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {114}))
                {
                    AddWayNode(wayPoints, 28);
                    Expect(wayPoints, 114);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {115}))
                {
                    AddWayNode(wayPoints, 29);
                    Expect(wayPoints, 115);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {116}))
                {
                    AddWayNode(wayPoints, 30);
                    Expect(wayPoints, 116);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {117}))
                {
                    AddWayNode(wayPoints, 31);
                    Expect(wayPoints, 117);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {118}))
                {
                    AddWayNode(wayPoints, 32);
                    Expect(wayPoints, 118);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {119}))
                {
                    AddWayNode(wayPoints, 33);
                    Expect(wayPoints, 119);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {120}))
                {
                    AddWayNode(wayPoints, 34);
                    Expect(wayPoints, 120);
                    resultPoints.AddFrom(wayPoints);
                }
                // The collected union becomes the caller's set; if no lookahead check passed,
                // resultPoints is still empty at this point.
                wayPoints.MoveFrom(resultPoints);
            }
            finally
            {
                // The two pooled lists go back in the reverse order of their Get calls.
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultPoints);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startPoints);
        }
    }

    /// <summary>
    /// Twelve branches, indices 0 to 11. Branch 0 has no lookahead check and consumes nothing, so
    /// the starting positions always reach the result and the whole clause may be absent. Lookahead
    /// 126 admits both branch 4 and branch 8, and lookahead 131 admits both branch 9 and branch 11.
    /// Where two branches share a lookahead, both contribute to the result under their own indices.
    /// </summary>
    protected void ParseClauseAlternatives2(CyviNix.SyveVio.WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList startPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            startPoints.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList resultPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                wayPoints.CopyFrom(startPoints);
                // The empty branch is tagged with index 0 and added straight to the result, with
                // no token consumed.
                AddWayNode(wayPoints, 0);
                resultPoints.AddFrom(wayPoints);
                wayPoints.CopyFrom(startPoints);
                // Branch 1 consumes 121, then lets ParseOptionalAlias take an optional 122.
                if (CheckLAToken(wayPoints, new int[] {121}))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 121);
                    ParseOptionalAlias(wayPoints);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {123}))
                {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 123);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                // Either 125 or 124 admits this branch. ParseSignAlternatives then consumes
                // exactly one of them, and ParseOptionalModifier may take a following 122.
                if (CheckLAToken(wayPoints, new int[] {125, 124}))
                {
                    AddWayNode(wayPoints, 3);
                    ParseSignAlternatives(wayPoints);
                    ParseOptionalModifier(wayPoints);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {126}))
                {
                    AddWayNode(wayPoints, 4);
                    Expect(wayPoints, 126);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                // Like branch 14 of ParseKeywordClause, this branch checks only its first token,
                // 127, and then requires 128 after it.
                if (CheckLAToken(wayPoints, new int[] {127}))
                {
                    AddWayNode(wayPoints, 5);
                    Expect(wayPoints, 127);
                    Expect(wayPoints, 128);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {129}))
                {
                    AddWayNode(wayPoints, 6);
                    Expect(wayPoints, 129);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {130}))
                {
                    AddWayNode(wayPoints, 7);
                    Expect(wayPoints, 130);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                // Same lookahead and same consumed token as branch 4, so on token 126 both
                // branches advance identically and differ only in the index they pass, 4 or 8.
                if (CheckLAToken(wayPoints, new int[] {126}))
                {
                    AddWayNode(wayPoints, 8);
                    Expect(wayPoints, 126);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {131}))
                {
                    AddWayNode(wayPoints, 9);
                    Expect(wayPoints, 131);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {132}))
                {
                    AddWayNode(wayPoints, 10);
                    Expect(wayPoints, 132);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                // Shares lookahead 131 with branch 9, but also requires 122 right after 131,
                // whereas branch 9 stops after 131.
                if (CheckLAToken(wayPoints, new int[] {131}))
                {
                    AddWayNode(wayPoints, 11);
                    Expect(wayPoints, 131);
                    Expect(wayPoints, 122);
                    resultPoints.AddFrom(wayPoints);
                }
                // When only branch 0 applies, the result holds just the starting positions tagged
                // 0.
                wayPoints.MoveFrom(resultPoints);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultPoints);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startPoints);
        }
    }

    /// <summary>
    /// Optional 122. The skip case is a copy of the incoming set tagged 0, and the taken case is
    /// tagged 1 and consumes 122. With 122 ahead, the output therefore holds positions both before
    /// and after that token.
    /// </summary>
    protected void ParseOptionalAlias(CyviNix.SyveVio.WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList skipPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            // The copy must be taken before the branch changes wayPoints; otherwise the skip case
            // would start from positions already past 122.
            skipPoints.CopyFrom(wayPoints);
            // The tag 0 goes only onto the copy, so it never mixes with the tag 1 of the taken
            // branch.
            AddWayNode(skipPoints, 0);
            if (CheckLAToken(wayPoints, new int[] {122}))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 122);
            }
            // The skip copy is merged in unconditionally, so the skip path is offered whether or
            // not the lookahead check passed.
            wayPoints.AddFrom(skipPoints);
        }
        finally
        {
            // Only the copy is pooled; wayPoints belongs to the caller and is not returned to the
            // cache.
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipPoints);
        }
    }

    /// <summary>
    /// Exactly one of 124 (index 0) or 125 (index 1). In ParseClauseAlternatives2 the caller has
    /// already checked for one of these two tokens, so one of the two branches has its lookahead
    /// ahead on that path.
    /// </summary>
    protected void ParseSignAlternatives(CyviNix.SyveVio.WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList startPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            startPoints.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList resultPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {124}))
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 124);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {125}))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 125);
                    resultPoints.AddFrom(wayPoints);
                }
                // If neither token is ahead, resultPoints is still empty when it is moved back.
                wayPoints.MoveFrom(resultPoints);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultPoints);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startPoints);
        }
    }

    /// <summary>
    /// Has the same structure and the same token 122 as ParseOptionalAlias, but is reached only
    /// from branch 3 of ParseClauseAlternatives2, after a sign has been consumed.
    /// </summary>
    protected void ParseOptionalModifier(CyviNix.SyveVio.WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList skipPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            skipPoints.CopyFrom(wayPoints);
            AddWayNode(skipPoints, 0);
            if (CheckLAToken(wayPoints, new int[] {122}))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 122);
            }
            wayPoints.AddFrom(skipPoints);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipPoints);
        }
    }

    /// <summary>
    /// Optional group of 46, 1 and 47 with nothing in between. Only 46 is checked as lookahead; 1
    /// and then 47 are required in that order once the branch is taken.
    /// </summary>
    protected void ParseOptionalDotSuffix(CyviNix.SyveVio.WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList skipPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            skipPoints.CopyFrom(wayPoints);
            AddWayNode(skipPoints, 0);
            if (CheckLAToken(wayPoints, new int[] {46}))
            {
                AddWayNode(wayPoints, 1);
                // The Expect calls run one after another on the same list, so 1 is looked for only
                // once 46 has been consumed.
                Expect(wayPoints, 46);
                Expect(wayPoints, 1);
                Expect(wayPoints, 47);
            }
            wayPoints.AddFrom(skipPoints);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipPoints);
        }
    }

    /// <summary>
    /// Two alternatives, 133 (index 0) or 134 (index 1), and each consumes one token.
    /// </summary>
    protected void ParseTokenPair(CyviNix.SyveVio.WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList startPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            startPoints.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList resultPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {133}))
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 133);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {134}))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 134);
                    resultPoints.AddFrom(wayPoints);
                }
                // With neither token ahead, the result moved back is empty.
                wayPoints.MoveFrom(resultPoints);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultPoints);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startPoints);
        }
    }

    /// <summary>
    /// Optional group shaped like ParseOptionalDotSuffix, except that any number of 27 1 pairs may
    /// come between the 1 and the closing 47. For example, the tokens 46 1 27 1 27 1 47 pass
    /// through the taken branch, with the two pairs handled by ParseOptionalTerminators.
    /// </summary>
    protected void ParseOptionalBracketedList(CyviNix.SyveVio.WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList skipPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            skipPoints.CopyFrom(wayPoints);
            AddWayNode(skipPoints, 0);
            if (CheckLAToken(wayPoints, new int[] {46}))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 46);
                Expect(wayPoints, 1);
                // Must come before the Expect for 47, because the pairs sit between the first 1
                // and the closing token.
                ParseOptionalTerminators(wayPoints);
                Expect(wayPoints, 47);
            }
            wayPoints.AddFrom(skipPoints);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipPoints);
        }
    }

    /// <summary>
    /// Zero or more 27 1 pairs. Unlike the other optional rules, the skip copy gets its tag 0 only
    /// when 47 is ahead, which marks the end of the pairs where the closing token follows.
    /// </summary>
    protected void ParseOptionalTerminators(CyviNix.SyveVio.WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList skipPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            skipPoints.CopyFrom(wayPoints);
            // The lookahead here is tested on the copy, not on wayPoints; when 47 is not ahead,
            // the copy is still merged later, just without the tag.
            if (CheckLAToken(skipPoints, new int[] {47}))
                AddWayNode(skipPoints, 0);
            // One 27 1 pair is consumed here, and the method then calls itself for any further
            // pairs.
            if (CheckLAToken(wayPoints, new int[] {27}))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 27);
                Expect(wayPoints, 1);
                // With the tokens 27 1 27 1 47, the calls nest three deep, and the innermost call
                // sees 47, tags its skip copy and takes no pair. The recursion also stops at once
                // when the advanced set is empty, because of the Count guard.
                ParseOptionalTerminators(wayPoints);
            }
            // Each level merges its own skip copy, so the outermost call returns positions after
            // zero, one and more consumed pairs together, up to the last pair present.
            wayPoints.AddFrom(skipPoints);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipPoints);
        }
    }

    /// <summary>
    /// Two alternatives, 117 (index 0) or 119 (index 1). In ParseKeywordClause these same tokens
    /// are branches 31 and 33.
    /// </summary>
    protected void ParseDirectionAlternatives(CyviNix.SyveVio.WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList startPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            startPoints.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList resultPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {117}))
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 117);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {119}))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 119);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(resultPoints);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultPoints);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startPoints);
        }
    }

    /// <summary>
    /// Accepts the same token sequence as ParseOptionalDotSuffix: an optional 46, 1, 47 with
    /// nothing inside, tagged 0 when skipped and 1 when taken.
    /// </summary>
    protected void ParseOptionalDotGroup(CyviNix.SyveVio.WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList skipPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            skipPoints.CopyFrom(wayPoints);
            AddWayNode(skipPoints, 0);
            if (CheckLAToken(wayPoints, new int[] {46}))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 46);
                Expect(wayPoints, 1);
                Expect(wayPoints, 47);
            }
            wayPoints.AddFrom(skipPoints);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipPoints);
        }
    }

    /// <summary>
    /// Optional range, entered when 136 or 135 is ahead. For 135 117 137, the branch is tagged 1,
    /// ParseRangeBound takes 135 as its branch 0, and 117 and 137 are then required in that order.
    /// </summary>
    protected void ParseRangeExpression(CyviNix.SyveVio.WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList skipPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            skipPoints.CopyFrom(wayPoints);
            AddWayNode(skipPoints, 0);
            // The check covers both bound tokens, so ParseRangeBound always has its own lookahead
            // on this path.
            if (CheckLAToken(wayPoints, new int[] {136, 135}))
            {
                AddWayNode(wayPoints, 1);
                ParseRangeBound(wayPoints);
                // Required here by Expect directly, rather than through
                // ParseDirectionAlternatives, so 119 is not accepted in this position.
                Expect(wayPoints, 117);
                Expect(wayPoints, 137);
            }
            wayPoints.AddFrom(skipPoints);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipPoints);
        }
    }

    /// <summary>
    /// Exactly one of 135 (index 0) or 136 (index 1). It is reached only through
    /// ParseRangeExpression, whose lookahead covers both tokens.
    /// </summary>
    protected void ParseRangeBound(CyviNix.SyveVio.WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList startPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            startPoints.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList resultPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {135}))
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 135);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(startPoints);
                if (CheckLAToken(wayPoints, new int[] {136}))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 136);
                    resultPoints.AddFrom(wayPoints);
                }
                // The union from the matching branch replaces the caller's set, and the caller
                // then requires 117.
                wayPoints.MoveFrom(resultPoints);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultPoints);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startPoints);
        }
    }
}
}
