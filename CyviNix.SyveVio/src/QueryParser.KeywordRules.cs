/*
 * Grammar rules for a parser that advances many candidate parse positions at once. Each method
 * takes the live WayPointList, keeps or forks positions by their lookahead token id, and leaves in
 * the same list the positions that got through the rule. Optional rules copy the list, let
 * positions at a skip token pass with way node 0, advance positions at the rule's own token with
 * way node 1, and then merge both groups. Choice rules move the list into source, rerun each
 * alternative on a fresh copy tagged with its index, and gather the survivors in results, so
 * ambiguous input keeps every matching branch. Scratch lists come from WayPointListCache and go
 * back in finally blocks, and some rules chain others on one list, such as ParseTrailingClause2
 * running ParseRepeatedItems2, then ParseOptionalPair, then ParseOptionalBinding.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

partial class QueryParser : BaseParser
{
    /// <summary>
    /// Optional rule. Positions whose next token is in the long set skip it and get way node 0 with
    /// no token consumed here. Positions at token 73 get way node 1 and consume it. For example,
    /// with one position before 73 and one before 294, list comes back with both: the first past 73
    /// with node 1, the second unmoved with node 0.
    /// </summary>
    protected void ParseOptionalPrefix2(WayPointList list)
    {
        // With no live positions there is nothing to parse, so the method returns before taking a
        // pooled list. Every method below opens with the same guard.
        if (list.Count == 0)
        {
            return;
        }
        // Scratch list from the pool. The finally block hands it back even when a nested parse
        // throws.
        var intersection = WayPointListCache.Get();
        try
        {
            // The skip path tests a copy taken now, because the check on list below filters list
            // and Expect then advances it.
            intersection.CopyFrom(list);
            if (CheckLAToken(intersection, new int[] { 294, 54, 150, 16, 317, 14, 380, 323, 333, 359, 247, 241, 375, 225, 11, 302, 304, 298, 293, 397, 305, 327, 292, 322, 377, 320, 383, 363, 299, 249, 373, 129, 387, 389, 361, 87, 358, 396, 214, 318, 295, 368, 311, 306, 342, 243, 256, 15, 316, 224, 19, 300, 372, 324, 381, 17, 181, 245, 24, 330, 4, 140, 310, 325, 328, 378, 75, 319, 147, 314, 152, 3, 334, 364, 18, 384, 84, 309, 296, 7, 25, 246, 44, 10, 360, 248, 242, 335, 315, 331, 370, 21, 42, 321, 385, 307, 332, 374, 13, 376, 394, 371, 244, 313, 407, 20, 369, 226, 12, 391, 390, 388, 5, 22, 6, 9, 301, 303, 386, 297, 8, 367, 365, 341, 366, 393, 392, 337, 312, 26, 382, 379, 357, 362, 326, 124, 23, 329, 2, 308, 119, 336, 339, 395, 291, 281, 282, 176 }))
            {
                // Way node 0 marks the positions that leave the rule without consuming anything.
                AddWayNode(intersection, 0);
            }
            // This runs on list itself, so only positions at token 73 stay in list to be advanced.
            if (CheckLAToken(list, new int[] { 73 }))
            {
                AddWayNode(list, 1);
                Expect(list, 73);
            }
            // Merges the skip path back, so list ends as the union of both branches. A position
            // that passes both checks appears once per branch.
            list.AddFrom(intersection);
        }
        finally
        {
            WayPointListCache.Put(intersection);
        }
    }

    /// <summary>
    /// Choice between an empty alternative (way node 0, only at token 257, nothing consumed) and a
    /// clause (way node 1). Token 257 is in both guard sets, so a position at 257 takes both
    /// alternatives and results holds one copy for each way node.
    /// </summary>
    protected void ParseTrailingClause2(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        var source = WayPointListCache.Get();
        try
        {
            // After MoveFrom, list is the working buffer for each alternative, while source keeps
            // the starting positions unchanged.
            source.MoveFrom(list);
            var results = WayPointListCache.Get();
            try
            {
                // Each alternative restarts from a fresh copy of source, since the previous
                // alternative may have filtered or advanced list.
                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 257 }))
                {
                    AddWayNode(list, 0);
                    // Adds this alternative's survivors to results, which accumulates across
                    // alternatives rather than being replaced.
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                // Having 254 in this set lets a clause start straight with the repeated items,
                // whose loop is the part that consumes 254.
                if (CheckLAToken(list, new int[] { 159, 188, 254, 257 }))
                {
                    AddWayNode(list, 1);
                    // These three calls chain on one list. Each sees only the positions the
                    // previous one left, and each returns at once if list has emptied.
                    ParseRepeatedItems2(list);
                    ParseOptionalPair(list);
                    ParseOptionalBinding(list);
                    results.AddFrom(list);
                }

                // list now holds every position produced by any alternative. If neither guard
                // matched, results is empty and so is list.
                list.MoveFrom(results);
            }
            finally
            {
                // The inner pooled list is returned before source, in reverse order of Get.
                WayPointListCache.Put(results);
            }
        }
        finally
        {
            WayPointListCache.Put(source);
        }
    }

    /// <summary>
    /// Repetition of zero or more items, each opened by token 254 and followed by a value. source
    /// gathers the positions that may stop: those already at 159, 188 or 257 on entry (way node 0),
    /// plus, after each round, the positions that have just finished an item.
    /// </summary>
    protected void ParseRepeatedItems2(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        var source = WayPointListCache.Get();
        try
        {
            // Copies list first, so the exit test filters only source and leaves the positions at
            // 254 in list.
            source.CopyFrom(list);
            if (CheckLAToken(source, new int[] { 159, 188, 257 }))
            {
                AddWayNode(source, 0);
            }
            // Each round keeps the positions at 254, tags them way node 1, consumes 254 and parses
            // a value. The loop ends only once list is empty, so it depends on CheckLAToken and
            // the calls after it dropping positions that cannot go on.
            do
            {
                if (CheckLAToken(list, new int[] { 254 }))
                {
                    AddWayNode(list, 1);
                    Expect(list, 254);
                    ParseWayPointValue(list);
                    // Adds the positions that just finished an item to source with way node 0,
                    // while list keeps them for another round. With two items on input, two rounds
                    // run and source gains entries after each value on top of the entry-time ones.
                    ListAddWithWayNode(source, list, 0);
                }
            }
            while (list.Count != 0);
            // Replaces list with the collected stopping positions. The loop has already emptied
            // list, so nothing from it is lost.
            list.MoveFrom(source);
        }
        finally
        {
            WayPointListCache.Put(source);
        }
    }

    /// <summary>
    /// Optional parenthesized part. Positions at 257 or 188 skip it (way node 0). Positions at 159
    /// get way node 1 and go to ParseParenthesizedWayPoint. No Expect runs here, so the 159 is left
    /// in place for that call.
    /// </summary>
    protected void ParseOptionalPair(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        var intersection = WayPointListCache.Get();
        try
        {
            intersection.CopyFrom(list);
            // Both skip tokens are ones the next rule in ParseTrailingClause2 handles:
            // ParseOptionalBinding consumes 188 and skips on 257.
            if (CheckLAToken(intersection, new int[] { 257, 188 }))
            {
                AddWayNode(intersection, 0);
            }
            if (CheckLAToken(list, new int[] { 159 }))
            {
                AddWayNode(list, 1);
                ParseParenthesizedWayPoint(list);
            }
            // The merge adds the positions that skipped, so a position at 188 reaches
            // ParseOptionalBinding unmoved.
            list.AddFrom(intersection);
        }
        finally
        {
            WayPointListCache.Put(intersection);
        }
    }

    /// <summary>
    /// Optional binding. Positions at 257 skip it (way node 0). Positions at 188 consume it and
    /// continue into ParseJoinTail (way node 1).
    /// </summary>
    protected void ParseOptionalBinding(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        var intersection = WayPointListCache.Get();
        try
        {
            intersection.CopyFrom(list);
            // The copy is tested here, before the check on list below narrows list to the
            // positions at 188.
            if (CheckLAToken(intersection, new int[] { 257 }))
            {
                AddWayNode(intersection, 0);
            }
            if (CheckLAToken(list, new int[] { 188 }))
            {
                AddWayNode(list, 1);
                Expect(list, 188);
                // ParseJoinTail receives only positions already past 188. If it drops them all,
                // only the skipped positions remain after the merge.
                ParseJoinTail(list);
            }
            list.AddFrom(intersection);
        }
        finally
        {
            WayPointListCache.Put(intersection);
        }
    }

    /// <summary>
    /// Choice between consuming 223 (way node 0) and consuming 254 (way node 1). A position at
    /// neither token is in no results set, so it drops out, and list can come back empty.
    /// </summary>
    protected void ParseOptionalTerminator2(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        var source = WayPointListCache.Get();
        try
        {
            // source now owns the entry positions. Each alternative below works on a copy, so
            // neither alternative sees the other's consumption.
            source.MoveFrom(list);
            var results = WayPointListCache.Get();
            try
            {
                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 223 }))
                {
                    AddWayNode(list, 0);
                    Expect(list, 223);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 254 }))
                {
                    AddWayNode(list, 1);
                    Expect(list, 254);
                    results.AddFrom(list);
                }

                // The two guards are single distinct tokens, so each entry position lands in
                // results at most once.
                list.MoveFrom(results);
            }
            finally
            {
                WayPointListCache.Put(results);
            }
        }
        finally
        {
            WayPointListCache.Put(source);
        }
    }

    /// <summary>
    /// Three-way choice over tokens 127, 212 and 40, tagged way nodes 0, 1 and 2 in that order.
    /// Each alternative consumes its one token.
    /// </summary>
    protected void ParseKeywordChoice2(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        var source = WayPointListCache.Get();
        try
        {
            source.MoveFrom(list);
            var results = WayPointListCache.Get();
            try
            {
                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 127 }))
                {
                    AddWayNode(list, 0);
                    Expect(list, 127);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 212 }))
                {
                    AddWayNode(list, 1);
                    Expect(list, 212);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 40 }))
                {
                    AddWayNode(list, 2);
                    Expect(list, 40);
                    results.AddFrom(list);
                }

                // A position at any other token is not carried over, so list holds only the
                // positions that matched one of the three tokens.
                list.MoveFrom(results);
            }
            finally
            {
                WayPointListCache.Put(results);
            }
        }
        finally
        {
            WayPointListCache.Put(source);
        }
    }

    /// <summary>
    /// Optional value. Positions at 95 skip it (way node 0). Positions at any token of the long
    /// set, the same set ParseOptionalPrefix2 skips on, get way node 1 and are parsed by
    /// ParseWayPointValue.
    /// </summary>
    protected void ParseOptionalExpression(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        var intersection = WayPointListCache.Get();
        try
        {
            intersection.CopyFrom(list);
            // The skip test runs on the copy, before the long-set check filters list.
            if (CheckLAToken(intersection, new int[] { 95 }))
            {
                AddWayNode(intersection, 0);
            }
            if (CheckLAToken(list, new int[] { 294, 54, 150, 16, 317, 14, 380, 323, 333, 359, 247, 241, 375, 225, 11, 302, 304, 298, 293, 397, 305, 327, 292, 322, 377, 320, 383, 363, 299, 249, 373, 129, 387, 389, 361, 87, 358, 396, 214, 318, 295, 368, 311, 306, 342, 243, 256, 15, 316, 224, 19, 300, 372, 324, 381, 17, 181, 245, 24, 330, 4, 140, 310, 325, 328, 378, 75, 319, 147, 314, 152, 3, 334, 364, 18, 384, 84, 309, 296, 7, 25, 246, 44, 10, 360, 248, 242, 335, 315, 331, 370, 21, 42, 321, 385, 307, 332, 374, 13, 376, 394, 371, 244, 313, 407, 20, 369, 226, 12, 391, 390, 388, 5, 22, 6, 9, 301, 303, 386, 297, 8, 367, 365, 341, 366, 393, 392, 337, 312, 26, 382, 379, 357, 362, 326, 124, 23, 329, 2, 308, 119, 336, 339, 395, 291, 281, 282, 176 }))
            {
                AddWayNode(list, 1);
                // No Expect runs first, so the lookahead token itself is left for
                // ParseWayPointValue to consume.
                ParseWayPointValue(list);
            }
            list.AddFrom(intersection);
        }
        finally
        {
            WayPointListCache.Put(intersection);
        }
    }

    /// <summary>
    /// Two-way choice between tokens 293 (way node 0) and 294 (way node 1). Both ids are also in
    /// the long set used by ParseOptionalPrefix2 and ParseOptionalExpression.
    /// </summary>
    protected void ParseSortDirection3(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        var source = WayPointListCache.Get();
        try
        {
            source.MoveFrom(list);
            var results = WayPointListCache.Get();
            try
            {
                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 293 }))
                {
                    AddWayNode(list, 0);
                    Expect(list, 293);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 294 }))
                {
                    AddWayNode(list, 1);
                    Expect(list, 294);
                    results.AddFrom(list);
                }

                // A position at neither 293 nor 294 drops out here.
                list.MoveFrom(results);
            }
            finally
            {
                WayPointListCache.Put(results);
            }
        }
        finally
        {
            WayPointListCache.Put(source);
        }
    }

    /// <summary>
    /// Same loop shape as ParseRepeatedItems2, except that the only token letting a position stop
    /// on entry is 257, and the collecting list is named intersection.
    /// </summary>
    protected void ParseListTail(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        var intersection = WayPointListCache.Get();
        try
        {
            intersection.CopyFrom(list);
            if (CheckLAToken(intersection, new int[] { 257 }))
            {
                AddWayNode(intersection, 0);
            }
            // Each round needs 254 then a value. The loop stops only when list is empty, as in
            // ParseRepeatedItems2.
            do
            {
                if (CheckLAToken(list, new int[] { 254 }))
                {
                    AddWayNode(list, 1);
                    Expect(list, 254);
                    ParseWayPointValue(list);
                    // Each finished item adds its positions to intersection with way node 0, so
                    // the rule can stop after any item.
                    ListAddWithWayNode(intersection, list, 0);
                }
            }
            while (list.Count != 0);
            list.MoveFrom(intersection);
        }
        finally
        {
            WayPointListCache.Put(intersection);
        }
    }

    /// <summary>
    /// Twenty single-token alternatives, tagged way nodes 0 to 19 in the order written, not in
    /// token order. For example, a position at 318 passes only the third check, so it gets way node
    /// 2 and 318 is consumed. A position at a token outside all twenty drops out.
    /// </summary>
    protected void ParseComparisonOperator2(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        var source = WayPointListCache.Get();
        try
        {
            source.MoveFrom(list);
            var results = WayPointListCache.Get();
            try
            {
                // Every alternative starts from source again. Because all guards are distinct
                // single tokens, at most one alternative keeps a given position.
                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 326 }))
                {
                    AddWayNode(list, 0);
                    Expect(list, 326);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 321 }))
                {
                    AddWayNode(list, 1);
                    Expect(list, 321);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 318 }))
                {
                    AddWayNode(list, 2);
                    Expect(list, 318);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 316 }))
                {
                    AddWayNode(list, 3);
                    Expect(list, 316);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 307 }))
                {
                    AddWayNode(list, 4);
                    Expect(list, 307);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 310 }))
                {
                    AddWayNode(list, 5);
                    Expect(list, 310);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 301 }))
                {
                    AddWayNode(list, 6);
                    Expect(list, 301);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 298 }))
                {
                    AddWayNode(list, 7);
                    Expect(list, 298);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 295 }))
                {
                    AddWayNode(list, 8);
                    Expect(list, 295);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 185 }))
                {
                    AddWayNode(list, 9);
                    Expect(list, 185);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 145 }))
                {
                    AddWayNode(list, 10);
                    Expect(list, 145);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 146 }))
                {
                    AddWayNode(list, 11);
                    Expect(list, 146);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 101 }))
                {
                    AddWayNode(list, 12);
                    Expect(list, 101);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 103 }))
                {
                    AddWayNode(list, 13);
                    Expect(list, 103);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 102 }))
                {
                    AddWayNode(list, 14);
                    Expect(list, 102);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 61 }))
                {
                    AddWayNode(list, 15);
                    Expect(list, 61);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 63 }))
                {
                    AddWayNode(list, 16);
                    Expect(list, 63);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 62 }))
                {
                    AddWayNode(list, 17);
                    Expect(list, 62);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 60 }))
                {
                    AddWayNode(list, 18);
                    Expect(list, 60);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 239 }))
                {
                    AddWayNode(list, 19);
                    Expect(list, 239);
                    results.AddFrom(list);
                }

                // results holds at most one advanced position per entry position.
                list.MoveFrom(results);
            }
            finally
            {
                WayPointListCache.Put(results);
            }
        }
        finally
        {
            WayPointListCache.Put(source);
        }
    }

    /// <summary>
    /// Three-way choice over tokens 309, 336 and 337, tagged way nodes 0, 1 and 2. Each alternative
    /// consumes its token, and positions at any other token drop out.
    /// </summary>
    protected void ParseJoinKeyword(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        var source = WayPointListCache.Get();
        try
        {
            source.MoveFrom(list);
            var results = WayPointListCache.Get();
            try
            {
                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 309 }))
                {
                    AddWayNode(list, 0);
                    Expect(list, 309);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 336 }))
                {
                    AddWayNode(list, 1);
                    Expect(list, 336);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 337 }))
                {
                    AddWayNode(list, 2);
                    Expect(list, 337);
                    results.AddFrom(list);
                }

                list.MoveFrom(results);
            }
            finally
            {
                WayPointListCache.Put(results);
            }
        }
        finally
        {
            WayPointListCache.Put(source);
        }
    }

    /// <summary>
    /// Optional suffix. Positions at 42 skip it (way node 0). Positions at 340 consume it (way node
    /// 1). Both groups are merged back into list.
    /// </summary>
    protected void ParseOptionalSuffix4(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        var intersection = WayPointListCache.Get();
        try
        {
            intersection.CopyFrom(list);
            // The copy is tested before list is narrowed to the positions at 340.
            if (CheckLAToken(intersection, new int[] { 42 }))
            {
                AddWayNode(intersection, 0);
            }
            if (CheckLAToken(list, new int[] { 340 }))
            {
                AddWayNode(list, 1);
                Expect(list, 340);
            }
            list.AddFrom(intersection);
        }
        finally
        {
            WayPointListCache.Put(intersection);
        }
    }

    /// <summary>
    /// Two alternatives: a select list (way node 0, ParseSelectList2) and a single atom (way node
    /// 1, ParseWayPointAtom). The guard sets overlap heavily; both hold 241 and 75, for example. A
    /// position at a shared token runs both parses, and results keeps whatever survives each. Some
    /// ids, such as 129, appear only in the first set.
    /// </summary>
    protected void ParseSelectItemChoice(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        var source = WayPointListCache.Get();
        try
        {
            source.MoveFrom(list);
            var results = WayPointListCache.Get();
            try
            {
                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 241, 75, 298, 309, 147, 14, 303, 242, 13, 310, 129, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 325, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 11, 15, 299, 328, 305, 334, 332, 22, 12, 326, 320, 87, 331, 327, 336, 315, 323, 337, 319, 321, 20, 342, 249, 304, 25, 341, 357, 295, 330, 316, 181, 300, 246, 302, 333, 244, 247, 21, 5, 214, 324, 23, 308 }))
                {
                    AddWayNode(list, 0);
                    // No Expect runs before these calls, so the lookahead token is left for
                    // ParseSelectList2 or ParseWayPointAtom to consume.
                    ParseSelectList2(list);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 241, 75, 298, 309, 147, 14, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 299, 328, 305, 334, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 341, 357, 295, 330, 316, 331, 300, 246, 302, 333, 244, 247, 21, 5, 214, 324, 23, 308 }))
                {
                    AddWayNode(list, 1);
                    ParseWayPointAtom(list);
                    results.AddFrom(list);
                }

                // When both alternatives succeed for one entry position, list ends with two
                // positions for it, told apart by their way node.
                list.MoveFrom(results);
            }
            finally
            {
                WayPointListCache.Put(results);
            }
        }
        finally
        {
            WayPointListCache.Put(source);
        }
    }

    /// <summary>
    /// Forty single-token alternatives over the consecutive ids 295 to 334, so the way node is the
    /// token id minus 295. For example, a position at 310 matches only the sixteenth check and gets
    /// way node 15, and one at 334 gets 39.
    /// </summary>
    protected void ParseReservedWordChoice(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        var source = WayPointListCache.Get();
        try
        {
            source.MoveFrom(list);
            var results = WayPointListCache.Get();
            try
            {
                // Each check restarts from source, so consuming a token in one alternative never
                // affects the next one.
                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 295 }))
                {
                    AddWayNode(list, 0);
                    Expect(list, 295);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 296 }))
                {
                    AddWayNode(list, 1);
                    Expect(list, 296);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 297 }))
                {
                    AddWayNode(list, 2);
                    Expect(list, 297);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 298 }))
                {
                    AddWayNode(list, 3);
                    Expect(list, 298);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 299 }))
                {
                    AddWayNode(list, 4);
                    Expect(list, 299);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 300 }))
                {
                    AddWayNode(list, 5);
                    Expect(list, 300);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 301 }))
                {
                    AddWayNode(list, 6);
                    Expect(list, 301);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 302 }))
                {
                    AddWayNode(list, 7);
                    Expect(list, 302);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 303 }))
                {
                    AddWayNode(list, 8);
                    Expect(list, 303);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 304 }))
                {
                    AddWayNode(list, 9);
                    Expect(list, 304);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 305 }))
                {
                    AddWayNode(list, 10);
                    Expect(list, 305);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 306 }))
                {
                    AddWayNode(list, 11);
                    Expect(list, 306);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 307 }))
                {
                    AddWayNode(list, 12);
                    Expect(list, 307);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 308 }))
                {
                    AddWayNode(list, 13);
                    Expect(list, 308);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 309 }))
                {
                    AddWayNode(list, 14);
                    Expect(list, 309);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 310 }))
                {
                    AddWayNode(list, 15);
                    Expect(list, 310);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 311 }))
                {
                    AddWayNode(list, 16);
                    Expect(list, 311);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 312 }))
                {
                    AddWayNode(list, 17);
                    Expect(list, 312);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 313 }))
                {
                    AddWayNode(list, 18);
                    Expect(list, 313);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 314 }))
                {
                    AddWayNode(list, 19);
                    Expect(list, 314);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 315 }))
                {
                    AddWayNode(list, 20);
                    Expect(list, 315);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 316 }))
                {
                    AddWayNode(list, 21);
                    Expect(list, 316);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 317 }))
                {
                    AddWayNode(list, 22);
                    Expect(list, 317);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 318 }))
                {
                    AddWayNode(list, 23);
                    Expect(list, 318);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 319 }))
                {
                    AddWayNode(list, 24);
                    Expect(list, 319);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 320 }))
                {
                    AddWayNode(list, 25);
                    Expect(list, 320);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 321 }))
                {
                    AddWayNode(list, 26);
                    Expect(list, 321);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 322 }))
                {
                    AddWayNode(list, 27);
                    Expect(list, 322);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 323 }))
                {
                    AddWayNode(list, 28);
                    Expect(list, 323);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 324 }))
                {
                    AddWayNode(list, 29);
                    Expect(list, 324);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 325 }))
                {
                    AddWayNode(list, 30);
                    Expect(list, 325);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 326 }))
                {
                    AddWayNode(list, 31);
                    Expect(list, 326);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 327 }))
                {
                    AddWayNode(list, 32);
                    Expect(list, 327);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 328 }))
                {
                    AddWayNode(list, 33);
                    Expect(list, 328);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 329 }))
                {
                    AddWayNode(list, 34);
                    Expect(list, 329);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 330 }))
                {
                    AddWayNode(list, 35);
                    Expect(list, 330);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 331 }))
                {
                    AddWayNode(list, 36);
                    Expect(list, 331);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 332 }))
                {
                    AddWayNode(list, 37);
                    Expect(list, 332);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 333 }))
                {
                    AddWayNode(list, 38);
                    Expect(list, 333);
                    results.AddFrom(list);
                }

                list.CopyFrom(source);
                if (CheckLAToken(list, new int[] { 334 }))
                {
                    AddWayNode(list, 39);
                    Expect(list, 334);
                    results.AddFrom(list);
                }

                // Positions at ids outside 295 to 334 match no check and are not in results, so
                // they drop out here.
                list.MoveFrom(results);
            }
            finally
            {
                WayPointListCache.Put(results);
            }
        }
        finally
        {
            // source is returned last, after results, even if Expect threw in one of the
            // alternatives.
            WayPointListCache.Put(source);
        }
    }
}
}
