/*
 * Grammar-rule methods that advance a whole set of parse positions, held in a WayPointList, over
 * keyword tokens instead of moving a single cursor. Choice methods stash the incoming positions
 * and replay each alternative on a fresh copy. Each alternative records its index with AddWayNode,
 * consumes its token with Expect, and every branch that matched is gathered into one result list.
 * Optional methods keep a copy of the incoming positions as the path that skips the part, parse
 * the part in place, then append the skip path so both paths continue. Temporary lists come from
 * WayPointListCache and go back to it in finally blocks.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class ExpressionParser2 : BaseParser
{
    /// <summary>
    /// Two-way choice: index 0 marks the 117 branch and index 1 the 118 branch. Each branch is
    /// tested independently from the entry positions, so a set whose positions see different
    /// lookaheads can keep results from both.
    /// </summary>
    protected void ParseBinaryAlternative(WayPointList ways)
    {
        // An empty set means no live parse positions remain, so there is nothing to advance and no
        // pooled list is taken.
        if (ways.Count == 0)
            return;
        // saved holds the entry positions for the whole method so that every branch can restart
        // from them.
        var saved = WayPointListCache.Get();
        try
        {
            // MoveFrom is enough here because ways is rebuilt from saved at the top of every
            // branch, so the entries only need to live in saved meanwhile.
            saved.MoveFrom(ways);
            // merged collects the positions left by each matching branch and becomes the method's
            // result.
            var merged = WayPointListCache.Get();
            try
            {
                // Reset ways to the entry positions before testing a branch; without this, a later
                // branch would start from wherever an earlier branch left off.
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 117))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 117);
                    // Append rather than replace, so positions kept by earlier matching branches
                    // are not lost.
                    merged.AddFrom(ways);
                }
                // The 117 branch advanced ways past its token, so this reset lets the 118 test see
                // the original lookahead.
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 118))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 118);
                    merged.AddFrom(ways);
                }
                // ways takes over the collected branch results, so positions continue only through
                // branches that accepted their lookahead.
                ways.MoveFrom(merged);
            }
            finally
            {
                // The inner list is returned here and the outer one in the enclosing finally, so
                // both go back to the cache even when Expect throws.
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Five-way choice over tokens 122 to 126 in order, with the AddWayNode index equal to the
    /// token minus 122; for example, token 125 records index 3. It follows the same reset, test and
    /// merge steps as ParseBinaryAlternative.
    /// </summary>
    protected void ParseFivePartChoice(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        var saved = WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);
            var merged = WayPointListCache.Get();
            try
            {
                // Every branch starts from this reset, so all five tokens are tested against the
                // same entry lookahead.
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 122))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 122);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 123))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 123);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 124))
                {
                    AddWayNode(ways, 2);
                    Expect(ways, 124);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 125))
                {
                    AddWayNode(ways, 3);
                    Expect(ways, 125);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 126))
                {
                    AddWayNode(ways, 4);
                    Expect(ways, 126);
                    merged.AddFrom(ways);
                }
                // Positions that matched none of the five tokens add nothing to merged, so they do
                // not survive into ways.
                ways.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Three-way choice in which the index follows branch order, not token value: 60 records 0, 61
    /// records 1 and 115 records 2.
    /// </summary>
    protected void ParseTripleChoice(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        var saved = WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);
            var merged = WayPointListCache.Get();
            try
            {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 60))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 60);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 61))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 61);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // Token 115 is far from 60 and 61 numerically, but it still takes the next index,
                // 2, because it is the third branch.
                if (CheckLAToken(ways, 115))
                {
                    AddWayNode(ways, 2);
                    Expect(ways, 115);
                    merged.AddFrom(ways);
                }
                ways.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Fifty-five-way keyword choice. Tokens 185 to 234 map to indices 0 to 49 (index = token −
    /// 185, so 190 gives 5). Tokens 17, 19, 18, 20 and 21 then take indices 50 to 54 in that listed
    /// order. The order of the tests fixes which index each token records, so a new branch takes
    /// the next unused index.
    /// </summary>
    protected void ParseKeywordAlternatives2(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        var saved = WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);
            var merged = WayPointListCache.Get();
            try
            {
                // Each of the fifty-five tests begins with this reset from saved, because the
                // branch before it may have advanced ways.
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 185))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 185);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 186))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 186);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 187))
                {
                    AddWayNode(ways, 2);
                    Expect(ways, 187);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 188))
                {
                    AddWayNode(ways, 3);
                    Expect(ways, 188);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 189))
                {
                    AddWayNode(ways, 4);
                    Expect(ways, 189);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 190))
                {
                    AddWayNode(ways, 5);
                    Expect(ways, 190);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 191))
                {
                    AddWayNode(ways, 6);
                    Expect(ways, 191);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 192))
                {
                    AddWayNode(ways, 7);
                    Expect(ways, 192);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 193))
                {
                    AddWayNode(ways, 8);
                    Expect(ways, 193);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 194))
                {
                    AddWayNode(ways, 9);
                    Expect(ways, 194);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 195))
                {
                    AddWayNode(ways, 10);
                    Expect(ways, 195);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 196))
                {
                    AddWayNode(ways, 11);
                    Expect(ways, 196);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 197))
                {
                    AddWayNode(ways, 12);
                    Expect(ways, 197);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 198))
                {
                    AddWayNode(ways, 13);
                    Expect(ways, 198);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 199))
                {
                    AddWayNode(ways, 14);
                    Expect(ways, 199);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 200))
                {
                    AddWayNode(ways, 15);
                    Expect(ways, 200);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 201))
                {
                    AddWayNode(ways, 16);
                    Expect(ways, 201);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 202))
                {
                    AddWayNode(ways, 17);
                    Expect(ways, 202);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 203))
                {
                    AddWayNode(ways, 18);
                    Expect(ways, 203);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 204))
                {
                    AddWayNode(ways, 19);
                    Expect(ways, 204);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 205))
                {
                    AddWayNode(ways, 20);
                    Expect(ways, 205);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 206))
                {
                    AddWayNode(ways, 21);
                    Expect(ways, 206);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 207))
                {
                    AddWayNode(ways, 22);
                    Expect(ways, 207);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 208))
                {
                    AddWayNode(ways, 23);
                    Expect(ways, 208);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 209))
                {
                    AddWayNode(ways, 24);
                    Expect(ways, 209);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 210))
                {
                    AddWayNode(ways, 25);
                    Expect(ways, 210);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 211))
                {
                    AddWayNode(ways, 26);
                    Expect(ways, 211);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 212))
                {
                    AddWayNode(ways, 27);
                    Expect(ways, 212);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 213))
                {
                    AddWayNode(ways, 28);
                    Expect(ways, 213);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 214))
                {
                    AddWayNode(ways, 29);
                    Expect(ways, 214);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 215))
                {
                    AddWayNode(ways, 30);
                    Expect(ways, 215);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 216))
                {
                    AddWayNode(ways, 31);
                    Expect(ways, 216);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 217))
                {
                    AddWayNode(ways, 32);
                    Expect(ways, 217);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 218))
                {
                    AddWayNode(ways, 33);
                    Expect(ways, 218);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 219))
                {
                    AddWayNode(ways, 34);
                    Expect(ways, 219);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 220))
                {
                    AddWayNode(ways, 35);
                    Expect(ways, 220);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 221))
                {
                    AddWayNode(ways, 36);
                    Expect(ways, 221);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 222))
                {
                    AddWayNode(ways, 37);
                    Expect(ways, 222);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 223))
                {
                    AddWayNode(ways, 38);
                    Expect(ways, 223);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 224))
                {
                    AddWayNode(ways, 39);
                    Expect(ways, 224);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 225))
                {
                    AddWayNode(ways, 40);
                    Expect(ways, 225);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 226))
                {
                    AddWayNode(ways, 41);
                    Expect(ways, 226);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 227))
                {
                    AddWayNode(ways, 42);
                    Expect(ways, 227);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 228))
                {
                    AddWayNode(ways, 43);
                    Expect(ways, 228);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 229))
                {
                    AddWayNode(ways, 44);
                    Expect(ways, 229);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 230))
                {
                    AddWayNode(ways, 45);
                    Expect(ways, 230);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 231))
                {
                    AddWayNode(ways, 46);
                    Expect(ways, 231);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 232))
                {
                    AddWayNode(ways, 47);
                    Expect(ways, 232);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 233))
                {
                    AddWayNode(ways, 48);
                    Expect(ways, 233);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 234))
                {
                    AddWayNode(ways, 49);
                    Expect(ways, 234);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // The tail tokens are not in numeric order: 19 is tested before 18, so 19 records
                // 51 and 18 records 52.
                if (CheckLAToken(ways, 17))
                {
                    AddWayNode(ways, 50);
                    Expect(ways, 17);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 19))
                {
                    AddWayNode(ways, 51);
                    Expect(ways, 19);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 18))
                {
                    AddWayNode(ways, 52);
                    Expect(ways, 18);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 20))
                {
                    AddWayNode(ways, 53);
                    Expect(ways, 20);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 21))
                {
                    AddWayNode(ways, 54);
                    Expect(ways, 21);
                    merged.AddFrom(ways);
                }
                // Only positions whose lookahead matched one of the fifty-five tokens reach
                // merged; ways takes over exactly those.
                ways.MoveFrom(merged);
            }
            finally
            {
                // Returned after its entries were moved into ways, so the result does not depend
                // on the pooled list any more.
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional part led by token 77 or 78. saved is a copy of the entry positions and serves as
    /// the path that skips the part, while the path that takes the part is parsed in ways itself.
    /// </summary>
    protected void ParseLeadingModifiers(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        var saved = WayPointListCache.Get();
        try
        {
            // CopyFrom, not MoveFrom, because ways must keep its entries so the branch below can
            // advance them.
            saved.CopyFrom(ways);
            // The skip path records index 0 only when the lookahead is 8, 7 or 9. The test runs on
            // saved, which still holds the entry positions.
            if (CheckLAToken(saved, 8, 7, 9))
            {
                AddWayNode(saved, 0);
            }
            // This test runs on ways before anything advances it, so it sees the same lookahead as
            // the skip-path test above.
            if (CheckLAToken(ways, 77, 78))
            {
                AddWayNode(ways, 1);
                // ParseTrailingPair2 tests the same two tokens, 77 and 78, so the positions that
                // passed this guard have a branch to take there.
                ParseTrailingPair2(ways);
            }
            // Appending the skip path after the parsed path keeps both readings alive in ways.
            // saved goes back to the cache only after its entries have been added.
            ways.AddFrom(saved);
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Two-way choice over 77 (index 0) and 78 (index 1), reached from ParseLeadingModifiers after
    /// its guard has seen one of these tokens.
    /// </summary>
    protected void ParseTrailingPair2(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        var saved = WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);
            var merged = WayPointListCache.Get();
            try
            {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 77))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 77);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 78))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 78);
                    merged.AddFrom(ways);
                }
                // A position whose lookahead is neither 77 nor 78 is dropped here, because neither
                // branch added it to merged.
                ways.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional part led by any of 126, 123, 125, 124, 119 or 122. Unlike ParseLeadingModifiers,
    /// the skip path records index 0 without a lookahead test, so skipping is always offered.
    /// </summary>
    protected void ParseOptionalTail3(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        var saved = WayPointListCache.Get();
        try
        {
            saved.CopyFrom(ways);
            // Recorded on the copy only, so the path in ways that takes the part does not carry
            // the skip marker.
            AddWayNode(saved, 0);
            if (CheckLAToken(ways, 126, 123, 125, 124, 119, 122))
            {
                AddWayNode(ways, 1);
                // ParseRecursiveCte continues from the positions that passed the lookahead test,
                // with index 1 already recorded on them.
                ParseRecursiveCte(ways);
            }
            // The skip path is appended last, after the present path has been fully parsed.
            ways.AddFrom(saved);
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Two-way choice whose lookahead sets overlap: 122 to 126 start both branches, while 119
    /// starts only the second. Each branch is tried from the entry positions and all matches are
    /// merged, so a lookahead of 124 keeps both readings alive instead of picking one.
    /// </summary>
    protected void ParseOptionalGroup(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        var saved = WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);
            var merged = WayPointListCache.Get();
            try
            {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 126, 123, 125, 124, 122))
                {
                    AddWayNode(ways, 0);
                    // The first branch is a fixed sequence: ParseFrameBounds, then token 70 via
                    // Expect, then ParseOffsetFetch. The calls run in the order the input must
                    // follow.
                    ParseFrameBounds(ways);
                    Expect(ways, 70);
                    ParseOffsetFetch(ways);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // The same set as the first branch plus 119, so this test cannot be skipped just
                // because the first branch matched.
                if (CheckLAToken(ways, 126, 123, 125, 124, 119, 122))
                {
                    AddWayNode(ways, 1);
                    // The second branch records index 1 and passes the whole remainder to
                    // ParseUnpivotClause.
                    ParseUnpivotClause(ways);
                    merged.AddFrom(ways);
                }
                ways.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional bracketed group made of token 42, token 3 and token 43 in sequence. As in
    /// ParseOptionalTail3, the skip path records index 0 unconditionally. The present path records
    /// index 1 before it consumes the three tokens.
    /// </summary>
    protected void ParseBracketedItem(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        var saved = WayPointListCache.Get();
        try
        {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            // Only 42 is checked ahead; tokens 3 and 43 are left to Expect to enforce.
            if (CheckLAToken(ways, 42))
            {
                AddWayNode(ways, 1);
                Expect(ways, 42);
                Expect(ways, 3);
                Expect(ways, 43);
            }
            // Append the skip path so positions that did not take the group continue alongside
            // those that did.
            ways.AddFrom(saved);
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Two-way choice. Tokens 122 to 126 lead to ParseSortKey (index 0), and 119 leads to token 119
    /// followed by ParseAsteriskList (index 1). The two lookahead sets are disjoint, so for any one
    /// lookahead token at most one branch matches.
    /// </summary>
    protected void ParseRepeatedTail(WayPointList ways)
    {
        if (ways.Count == 0)
            return;
        var saved = WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);
            var merged = WayPointListCache.Get();
            try
            {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 126, 123, 125, 124, 122))
                {
                    AddWayNode(ways, 0);
                    // ParseSortKey receives the positions with their lookahead token still
                    // unconsumed, since this branch calls no Expect first.
                    ParseSortKey(ways);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 119))
                {
                    AddWayNode(ways, 1);
                    // Unlike the first branch, this one consumes its leading token itself before
                    // handing off to ParseAsteriskList.
                    Expect(ways, 119);
                    ParseAsteriskList(ways);
                    merged.AddFrom(ways);
                }
                // The result holds the positions from whichever branch matched each lookahead;
                // positions matching neither set are not carried forward.
                ways.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }
}
}
