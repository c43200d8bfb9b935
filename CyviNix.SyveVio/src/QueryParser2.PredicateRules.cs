/*
 * Parses the predicate part of a query condition by following many parse ways at once. Each way is
 * an entry in a WayPointList, and every method receives the set of live ways in queue and leaves
 * the ways that survive its rule in the same list. A rule with alternatives saves its input, then
 * gives each alternative a fresh copy. It tests that copy's lookahead against the alternative's
 * token set, tags it with the alternative's number through AddWayNode, and runs the sub-rule. The
 * results of every alternative that matched are collected, so overlapping lookahead sets keep
 * several ways alive instead of choosing one. Scratch lists are borrowed from WayPointListCache
 * and returned in finally blocks; optional elements and repetitions use small variants of the same
 * pattern.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class QueryParser2 : BaseParser
{
    /// <summary>
    /// Two alternatives that are not exclusive: a token in both lookahead sets sends copies of the
    /// input down both branches, and queue ends up holding the union of what each branch produced.
    /// </summary>
    protected void ParseAlternativeTerms(WayPointList queue)
    {
        // With no live ways there is nothing to extend, so the method returns at once and borrows
        // nothing from the pool; every rule in this file begins with the same guard.
        if (queue.Count == 0)
            return;

        // Scratch lists come from WayPointListCache and go back in the matching finally blocks, so
        // they are returned whether a sub-parse completes or throws.
        var tempCopyOfInputQueue = WayPointListCache.Get();
        try
        {
            // The incoming ways are parked here so that each alternative below can start again
            // from the same input, however the previous branch changed queue.
            tempCopyOfInputQueue.MoveFrom(queue);
            var tempQueue = WayPointListCache.Get();
            try
            {
                // Resets queue to the saved input before the first branch; the same reset comes
                // before every later branch.
                queue.CopyFrom(tempCopyOfInputQueue);
                // Branch 0 handles an operand. Token 42 is in this set and also in branch 1's set
                // {42, 80, 40}, so for lookahead 42 both branches run and both sets of results are
                // kept.
                if (CheckLAToken(queue, new int[] { 190, 201, 96, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 33, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 220, 180, 94, 95, 142, 203, 2, 268, 260, 114, 126, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 31, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 182, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 21, 145, 164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 228, 108, 106, 22, 32, 172, 227, 171, 271, 90, 20, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 139, 18, 19, 179, 12, 232, 231, 225, 230, 258 }))
                {
                    // Tags the ways entering this branch with alternative number 0, so the branch
                    // a way took stays on record.
                    AddWayNode(queue, 0);
                    ParseOperand(queue);
                    // Adds this branch's resulting ways to the accumulator; leaving this out would
                    // silently drop the branch.
                    tempQueue.AddFrom(queue);
                };
                queue.CopyFrom(tempCopyOfInputQueue);
                if (CheckLAToken(queue, new int[] { 42, 80, 40 }))
                {
                    AddWayNode(queue, 1);
                    ParseArgumentList2(queue);
                    tempQueue.AddFrom(queue);
                };
                // The accumulated ways from all matching branches become the method's output; if
                // no branch matched, queue is left with only what tempQueue holds, which is
                // nothing.
                queue.MoveFrom(tempQueue);
            }
            finally
            {
                // Returns the accumulator to the pool after its contents have been moved out; the
                // outer finally then returns the saved input.
                WayPointListCache.Put(tempQueue);
            }
        }
        finally
        {
            WayPointListCache.Put(tempCopyOfInputQueue);
        }
    }

    /// <summary>
    /// Chooses among four alternatives for a relational term. Two of them are available only when
    /// fStrictLogicalExpressions is false, so that flag narrows which inputs this rule accepts.
    /// </summary>
    protected void ParseRelationalChain(WayPointList queue)
    {
        if (queue.Count == 0)
            return;

        var tempCopyOfInputQueue = WayPointListCache.Get();
        try
        {
            tempCopyOfInputQueue.MoveFrom(queue);
            var tempQueue = WayPointListCache.Get();
            try
            {
                queue.CopyFrom(tempCopyOfInputQueue);
                // Example: lookahead 94 is in this set, in branch 1's {94, 32} and in branch 2's
                // {95, 31, 94, 96}. With the strict flag off, all three branches run for 94; with
                // it on, only this one does.
                if (CheckLAToken(queue, new int[] { 190, 201, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 33, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 220, 180, 94, 142, 203, 2, 268, 260, 114, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 182, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 145, 164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 108, 106, 126, 172, 227, 171, 271, 90, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 139, 18, 228, 179, 12, 232, 231, 225, 230, 258 }))
                {
                    AddWayNode(queue, 0);
                    // Branch 0 parses one join operand and then hands the resulting ways to the
                    // repetition rule, which can append any number of predicate suffixes.
                    ParseJoinOperand(queue);
                    ParseRepeatedRelations(queue);
                    tempQueue.AddFrom(queue);
                };
                queue.CopyFrom(tempCopyOfInputQueue);
                // The flag is tested before the lookahead, so in strict mode this branch is
                // skipped whatever the next token is.
                if (!fStrictLogicalExpressions && CheckLAToken(queue, new int[] { 94, 32 }))
                {
                    AddWayNode(queue, 1);
                    ParseFromItem(queue);
                    tempQueue.AddFrom(queue);
                };
                queue.CopyFrom(tempCopyOfInputQueue);
                // Also gated by the strict flag; its set overlaps branch 1 on token 94 and branch
                // 0 on several tokens.
                if (!fStrictLogicalExpressions && CheckLAToken(queue, new int[] { 95, 31, 94, 96 }))
                {
                    AddWayNode(queue, 2);
                    ParseWhereItem(queue);
                    tempQueue.AddFrom(queue);
                };
                queue.CopyFrom(tempCopyOfInputQueue);
                // Token 42 is in both this set and branch 0's set, so for lookahead 42 the
                // join-condition branch and the operand branch are both explored.
                if (CheckLAToken(queue, new int[] { 42 }))
                {
                    AddWayNode(queue, 3);
                    ParseJoinCondition(queue);
                    tempQueue.AddFrom(queue);
                };
                queue.MoveFrom(tempQueue);
            }
            finally
            {
                WayPointListCache.Put(tempQueue);
            }
        }
        finally
        {
            WayPointListCache.Put(tempCopyOfInputQueue);
        }
    }

    /// <summary>
    /// Iterative expansion of Nonterminal A
    /// </summary>
    protected void ParseRepeatedRelations(WayPointList queue)
    {
        // An empty queue returns before anything is borrowed, so the loop below never starts with
        // no ways.
        if (queue.Count == 0)
            return;

        // tempQueue collects every way that may leave the repetition: the one with zero suffixes
        // and one for each suffix parsed after that.
        var tempQueue = WayPointListCache.Get();
        try
        {
            // The ways as they stand before any suffix are kept as the zero-repetition exit and
            // tagged 0 on the next line.
            tempQueue.CopyFrom(queue);
            AddWayNode(tempQueue, 0);
            // The loop ends only when queue.Count reaches zero, so each pass must shrink queue
            // through the calls in its body. The ways still alive after a suffix are parsed again
            // on the next pass.
            do
            {
                // A suffix may start with any of 95, 31, 94, 32 or 96; these are the two branch
                // sets of ParsePredicateSuffix combined.
                if (CheckLAToken(queue, new int[] { 95, 31, 94, 32, 96 }))
                {
                    AddWayNode(queue, 1);
                    ParsePredicateSuffix(queue);
                    // After each suffix the surviving ways are added to the exit list tagged 0, so
                    // stopping after one, two or more suffixes all remain possible.
                    ListAddWithWayNode(tempQueue, queue, 0);
                };
            } while (queue.Count != 0);
            // The exit list becomes the result, holding the ways for every repetition count that
            // parsed.
            queue.MoveFrom(tempQueue);
        }
        finally
        {
            WayPointListCache.Put(tempQueue);
        }
    }

    /// <summary>
    /// Two suffix forms with overlapping lookahead: token 94 is in both sets, so it is tried as the
    /// start of either form; 32 reaches only branch 0, and 95, 31 or 96 only branch 1.
    /// </summary>
    protected void ParsePredicateSuffix(WayPointList queue)
    {
        if (queue.Count == 0)
            return;

        var tempCopyOfInputQueue = WayPointListCache.Get();
        try
        {
            tempCopyOfInputQueue.MoveFrom(queue);
            var tempQueue = WayPointListCache.Get();
            try
            {
                queue.CopyFrom(tempCopyOfInputQueue);
                // Branch 0 reads, in order: an optional 94 through ParseOptionalAlias2, then 32,
                // an item, 65 and a second item. Each Expect checks one fixed token on every live
                // way.
                if (CheckLAToken(queue, new int[] { 94, 32 }))
                {
                    AddWayNode(queue, 0);
                    ParseOptionalAlias2(queue);
                    Expect(queue, 32);
                    ParseSelectItem5(queue);
                    Expect(queue, 65);
                    ParseSelectItem5(queue);
                    tempQueue.AddFrom(queue);
                };
                queue.CopyFrom(tempCopyOfInputQueue);
                if (CheckLAToken(queue, new int[] { 95, 31, 94, 96 }))
                {
                    // Branch 1 chains four rules, each working on the ways the previous one left:
                    // an optional 94, one keyword choice, an operand or bracket list, then an
                    // optional escape clause.
                    AddWayNode(queue, 1);
                    ParseOptionalModifier(queue);
                    ParseSuffixKeywords(queue);
                    ParseComparisonPredicate2(queue);
                    ParseEscapeClause(queue);
                    tempQueue.AddFrom(queue);
                };
                queue.MoveFrom(tempQueue);
            }
            finally
            {
                WayPointListCache.Put(tempQueue);
            }
        }
        finally
        {
            WayPointListCache.Put(tempCopyOfInputQueue);
        }
    }

    /// <summary>
    /// Optional single token. The skip path and the consume path are built side by side from the
    /// same input, and both end up in queue.
    /// </summary>
    protected void ParseOptionalAlias2(WayPointList queue)
    {
        if (queue.Count == 0)
            return;

        var tempCopyOfInputQueue = WayPointListCache.Get();
        try
        {
            // Copies rather than moves, so queue keeps the input for the consume path while this
            // copy becomes the skip path.
            tempCopyOfInputQueue.CopyFrom(queue);
            // The skip path is tagged 0 only when the next token is 32, which is what branch 0 of
            // ParsePredicateSuffix reads right after this optional 94.
            if (CheckLAToken(tempCopyOfInputQueue, new int[] { 32 }))
            {
                AddWayNode(tempCopyOfInputQueue, 0);
            }
            // Example: for lookahead 94 the consume path is tagged 1 and 94 is read; for lookahead
            // 32 only the skip path is tagged.
            if (CheckLAToken(queue, new int[] { 94 }))
            {
                AddWayNode(queue, 1);
                Expect(queue, 94);
            }
            // Appends the skip-path ways to the consume-path ways, so the caller receives both
            // outcomes in one list.
            queue.AddFrom(tempCopyOfInputQueue);
        }
        finally
        {
            WayPointListCache.Put(tempCopyOfInputQueue);
        }
    }

    /// <summary>
    /// Same optional-94 shape as ParseOptionalAlias2, but the skip path is tagged when the next
    /// token is 95, 31 or 96: the tokens ParseSuffixKeywords can start with.
    /// </summary>
    protected void ParseOptionalModifier(WayPointList queue)
    {
        if (queue.Count == 0)
            return;

        var tempCopyOfInputQueue = WayPointListCache.Get();
        try
        {
            tempCopyOfInputQueue.CopyFrom(queue);
            if (CheckLAToken(tempCopyOfInputQueue, new int[] { 95, 31, 96 }))
            {
                AddWayNode(tempCopyOfInputQueue, 0);
            }
            if (CheckLAToken(queue, new int[] { 94 }))
            {
                AddWayNode(queue, 1);
                Expect(queue, 94);
            }
            queue.AddFrom(tempCopyOfInputQueue);
        }
        finally
        {
            WayPointListCache.Put(tempCopyOfInputQueue);
        }
    }

    /// <summary>
    /// Three keyword forms with disjoint one-token lookahead, so at most one branch runs for a
    /// given next token.
    /// </summary>
    protected void ParseSuffixKeywords(WayPointList queue)
    {
        if (queue.Count == 0)
            return;

        var tempCopyOfInputQueue = WayPointListCache.Get();
        try
        {
            tempCopyOfInputQueue.MoveFrom(queue);
            var tempQueue = WayPointListCache.Get();
            try
            {
                queue.CopyFrom(tempCopyOfInputQueue);
                // Lookahead 31 takes branch 0 and reads that single token.
                if (CheckLAToken(queue, new int[] { 31 }))
                {
                    AddWayNode(queue, 0);
                    Expect(queue, 31);
                    tempQueue.AddFrom(queue);
                };
                queue.CopyFrom(tempCopyOfInputQueue);
                if (CheckLAToken(queue, new int[] { 95 }))
                {
                    AddWayNode(queue, 1);
                    Expect(queue, 95);
                    tempQueue.AddFrom(queue);
                };
                queue.CopyFrom(tempCopyOfInputQueue);
                // Lookahead 96 takes branch 2, which must read 96 and then 97; ways where 97 does
                // not follow fail at the second Expect.
                if (CheckLAToken(queue, new int[] { 96 }))
                {
                    AddWayNode(queue, 2);
                    Expect(queue, 96);
                    Expect(queue, 97);
                    tempQueue.AddFrom(queue);
                };
                queue.MoveFrom(tempQueue);
            }
            finally
            {
                WayPointListCache.Put(tempQueue);
            }
        }
        finally
        {
            WayPointListCache.Put(tempCopyOfInputQueue);
        }
    }

    /// <summary>
    /// Chooses between a single operand and a bracket list. Their sets do not overlap, so each
    /// token reaches at most one branch.
    /// </summary>
    protected void ParseComparisonPredicate2(WayPointList queue)
    {
        if (queue.Count == 0)
            return;

        var tempCopyOfInputQueue = WayPointListCache.Get();
        try
        {
            tempCopyOfInputQueue.MoveFrom(queue);
            var tempQueue = WayPointListCache.Get();
            try
            {
                queue.CopyFrom(tempCopyOfInputQueue);
                if (CheckLAToken(queue, new int[] { 190, 201, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 182, 180, 142, 203, 2, 268, 260, 114, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 145, 220, 164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 108, 106, 126, 172, 227, 171, 271, 90, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 139, 18, 228, 179, 12, 232, 231, 225, 230, 258 }))
                {
                    AddWayNode(queue, 0);
                    ParseSelectItem5(queue);
                    tempQueue.AddFrom(queue);
                };
                queue.CopyFrom(tempCopyOfInputQueue);
                // Tokens 110, 109 and 57 start a bracket list; none of them is in branch 0's set.
                if (CheckLAToken(queue, new int[] { 110, 109, 57 }))
                {
                    AddWayNode(queue, 1);
                    ParseBracketList(queue);
                    tempQueue.AddFrom(queue);
                };
                queue.MoveFrom(tempQueue);
            }
            finally
            {
                WayPointListCache.Put(tempQueue);
            }
        }
        finally
        {
            WayPointListCache.Put(tempCopyOfInputQueue);
        }
    }

    /// <summary>
    /// Optional trailing clause opened by token 98. The method keeps the way that has no clause as
    /// well as the way that has one.
    /// </summary>
    protected void ParseEscapeClause(WayPointList queue)
    {
        if (queue.Count == 0)
            return;

        var tempCopyOfInputQueue = WayPointListCache.Get();
        try
        {
            tempCopyOfInputQueue.CopyFrom(queue);
            // Unlike the optional-token rules above, the no-clause path is tagged 0 without any
            // lookahead test, so it is always offered back to the caller.
            AddWayNode(tempCopyOfInputQueue, 0);
            // For lookahead 98 the way is tagged 1, reads 98 and then one item. Both paths are
            // merged into queue after this.
            if (CheckLAToken(queue, new int[] { 98 }))
            {
                AddWayNode(queue, 1);
                Expect(queue, 98);
                ParseSelectItem5(queue);
            }
            queue.AddFrom(tempCopyOfInputQueue);
        }
        finally
        {
            WayPointListCache.Put(tempCopyOfInputQueue);
        }
    }

    /// <summary>
    /// Two alternatives: a parenthesised form led by an optional 94 and a required 33, or a plain
    /// operand. Their lookahead sets are disjoint, and the first is disabled in strict mode.
    /// </summary>
    protected void ParseBetweenPredicate(WayPointList queue)
    {
        if (queue.Count == 0)
            return;

        var tempCopyOfInputQueue = WayPointListCache.Get();
        try
        {
            tempCopyOfInputQueue.MoveFrom(queue);
            var tempQueue = WayPointListCache.Get();
            try
            {
                queue.CopyFrom(tempCopyOfInputQueue);
                // This branch reads an optional 94, then 33 and 42, then the inner list, and ends
                // with 43; a way missing any fixed token fails at that Expect.
                if (!fStrictLogicalExpressions && CheckLAToken(queue, new int[] { 94, 33 }))
                {
                    AddWayNode(queue, 0);
                    ParseOptionalNotPrefix(queue);
                    Expect(queue, 33);
                    Expect(queue, 42);
                    ParseInListPredicate(queue);
                    Expect(queue, 43);
                    tempQueue.AddFrom(queue);
                };
                queue.CopyFrom(tempCopyOfInputQueue);
                // Neither 94 nor 33 is in this set, so a way entering this method follows at most
                // one of the two branches.
                if (CheckLAToken(queue, new int[] { 190, 201, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 182, 180, 142, 203, 2, 268, 260, 114, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 145, 220, 164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 108, 106, 126, 172, 227, 171, 271, 90, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 139, 18, 228, 179, 12, 232, 231, 225, 230, 258 }))
                {
                    AddWayNode(queue, 1);
                    ParseSelectItem5(queue);
                    tempQueue.AddFrom(queue);
                };
                queue.MoveFrom(tempQueue);
            }
            finally
            {
                WayPointListCache.Put(tempQueue);
            }
        }
        finally
        {
            WayPointListCache.Put(tempCopyOfInputQueue);
        }
    }

    /// <summary>
    /// Optional 94 before 33. The skip path is tagged 0 when the next token is 33, and the consume
    /// path is tagged 1 when it is 94; both are merged back into queue.
    /// </summary>
    protected void ParseOptionalNotPrefix(WayPointList queue)
    {
        if (queue.Count == 0)
            return;

        var tempCopyOfInputQueue = WayPointListCache.Get();
        try
        {
            tempCopyOfInputQueue.CopyFrom(queue);
            if (CheckLAToken(tempCopyOfInputQueue, new int[] { 33 }))
            {
                AddWayNode(tempCopyOfInputQueue, 0);
            }
            if (CheckLAToken(queue, new int[] { 94 }))
            {
                AddWayNode(queue, 1);
                Expect(queue, 94);
            }
            queue.AddFrom(tempCopyOfInputQueue);
        }
        finally
        {
            WayPointListCache.Put(tempCopyOfInputQueue);
        }
    }

    /// <summary>
    /// Parses either an argument list or a signed operand. Token 42 is in both sets, so for
    /// lookahead 42 both interpretations are kept for later tokens to settle.
    /// </summary>
    protected void ParseInListPredicate(WayPointList queue)
    {
        if (queue.Count == 0)
            return;

        var tempCopyOfInputQueue = WayPointListCache.Get();
        try
        {
            // Saves the input so the second branch starts from the same ways as the first.
            tempCopyOfInputQueue.MoveFrom(queue);
            var tempQueue = WayPointListCache.Get();
            try
            {
                queue.CopyFrom(tempCopyOfInputQueue);
                // Branch 0 is tried first here, but its results and those of branch 1 are merged
                // into the same list.
                if (CheckLAToken(queue, new int[] { 42, 80, 40 }))
                {
                    AddWayNode(queue, 0);
                    ParseArgumentList2(queue);
                    tempQueue.AddFrom(queue);
                };
                queue.CopyFrom(tempCopyOfInputQueue);
                if (CheckLAToken(queue, new int[] { 190, 201, 96, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 33, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 220, 180, 94, 95, 142, 203, 2, 268, 260, 114, 126, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 31, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 182, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 21, 145, 164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 228, 108, 106, 22, 32, 172, 227, 171, 271, 90, 20, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 139, 18, 19, 179, 12, 232, 231, 225, 230, 258 }))
                {
                    AddWayNode(queue, 1);
                    ParseSignedOperand(queue);
                    tempQueue.AddFrom(queue);
                };
                queue.MoveFrom(tempQueue);
            }
            finally
            {
                WayPointListCache.Put(tempQueue);
            }
        }
        finally
        {
            WayPointListCache.Put(tempCopyOfInputQueue);
        }
    }

    /// <summary>
    /// Iterative expansion of Nonterminal A
    /// </summary>
    protected void ParseRepeatedBetweenTail(WayPointList queue)
    {
        // The ways present on entry are kept and tagged 0 as the option of reading no tail at all.
        if (queue.Count == 0)
            return;

        var tempQueue = WayPointListCache.Get();
        try
        {
            tempQueue.CopyFrom(queue);
            AddWayNode(tempQueue, 0);
            // Each pass tries one more 94/33 tail on the ways still alive, and adds the results to
            // the exit list with tag 0. Like the other repetition rules, it stops only once queue
            // is empty.
            do
            {
                if (CheckLAToken(queue, new int[] { 94, 33 }))
                {
                    // A tail is an optional 94, then 33 and 42, an operand or list, then 43; this
                    // is the shape of branch 0 in ParseBetweenPredicate.
                    AddWayNode(queue, 1);
                    ParseOptionalNotKeyword(queue);
                    Expect(queue, 33);
                    Expect(queue, 42);
                    ParseAnyPredicateOperand(queue);
                    Expect(queue, 43);
                    ListAddWithWayNode(tempQueue, queue, 0);
                };
            } while (queue.Count != 0);
            queue.MoveFrom(tempQueue);
        }
        finally
        {
            WayPointListCache.Put(tempQueue);
        }
    }

    /// <summary>
    /// Same shape as ParseOptionalNotPrefix: the skip path is tagged 0 on lookahead 33, and the
    /// consume path is tagged 1 and reads 94.
    /// </summary>
    protected void ParseOptionalNotKeyword(WayPointList queue)
    {
        if (queue.Count == 0)
            return;

        var tempCopyOfInputQueue = WayPointListCache.Get();
        try
        {
            tempCopyOfInputQueue.CopyFrom(queue);
            if (CheckLAToken(tempCopyOfInputQueue, new int[] { 33 }))
            {
                AddWayNode(tempCopyOfInputQueue, 0);
            }
            if (CheckLAToken(queue, new int[] { 94 }))
            {
                AddWayNode(queue, 1);
                Expect(queue, 94);
            }
            queue.AddFrom(tempCopyOfInputQueue);
        }
        finally
        {
            WayPointListCache.Put(tempCopyOfInputQueue);
        }
    }

    /// <summary>
    /// Same two overlapping alternatives as ParseInListPredicate. For lookahead 42 both the
    /// argument-list way and the signed-operand way survive.
    /// </summary>
    protected void ParseAnyPredicateOperand(WayPointList queue)
    {
        if (queue.Count == 0)
            return;

        var tempCopyOfInputQueue = WayPointListCache.Get();
        try
        {
            tempCopyOfInputQueue.MoveFrom(queue);
            var tempQueue = WayPointListCache.Get();
            try
            {
                queue.CopyFrom(tempCopyOfInputQueue);
                if (CheckLAToken(queue, new int[] { 42, 80, 40 }))
                {
                    AddWayNode(queue, 0);
                    ParseArgumentList2(queue);
                    tempQueue.AddFrom(queue);
                };
                queue.CopyFrom(tempCopyOfInputQueue);
                if (CheckLAToken(queue, new int[] { 190, 201, 96, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 33, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 220, 180, 94, 95, 142, 203, 2, 268, 260, 114, 126, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 31, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 182, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 21, 145, 164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 228, 108, 106, 22, 32, 172, 227, 171, 271, 90, 20, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 139, 18, 19, 179, 12, 232, 231, 225, 230, 258 }))
                {
                    AddWayNode(queue, 1);
                    ParseSignedOperand(queue);
                    tempQueue.AddFrom(queue);
                };
                queue.MoveFrom(tempQueue);
            }
            finally
            {
                WayPointListCache.Put(tempQueue);
            }
        }
        finally
        {
            WayPointListCache.Put(tempCopyOfInputQueue);
        }
    }

    /// <summary>
    /// Two alternatives that can both apply. Tokens 211 and 11 are in both sets, so which ways
    /// survive depends on the strict flag and on IsExcludedWay.
    /// </summary>
    protected void ParseLikeOrIsPredicate(WayPointList queue)
    {
        if (queue.Count == 0)
            return;

        var tempCopyOfInputQueue = WayPointListCache.Get();
        try
        {
            tempCopyOfInputQueue.MoveFrom(queue);
            var tempQueue = WayPointListCache.Get();
            try
            {
                queue.CopyFrom(tempCopyOfInputQueue);
                // In strict mode this branch is skipped. Otherwise a group item is read, followed
                // by either an operand or a bracket list.
                if (!fStrictLogicalExpressions && CheckLAToken(queue, new int[] { 211, 11 }))
                {
                    AddWayNode(queue, 0);
                    ParseGroupItem(queue);
                    ParseNullablePredicateTail(queue);
                    tempQueue.AddFrom(queue);
                };
                queue.CopyFrom(tempCopyOfInputQueue);
                // IsExcludedWay is checked before the lookahead, so this branch can be shut off
                // for a set of ways even when the next token is in the set.
                if (IsExcludedWay(queue) && CheckLAToken(queue, new int[] { 190, 201, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 182, 180, 142, 203, 2, 268, 260, 114, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 145, 220, 164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 108, 106, 126, 172, 227, 171, 271, 90, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 139, 18, 228, 179, 12, 232, 231, 225, 230, 258 }))
                {
                    AddWayNode(queue, 1);
                    ParseHavingItem(queue);
                    tempQueue.AddFrom(queue);
                };
                queue.MoveFrom(tempQueue);
            }
            finally
            {
                WayPointListCache.Put(tempQueue);
            }
        }
        finally
        {
            WayPointListCache.Put(tempCopyOfInputQueue);
        }
    }

    /// <summary>
    /// Chooses between one operand and a bracket list, as ParseComparisonPredicate2 does, but reads
    /// the operand with ParseHavingItem; the two sets are disjoint.
    /// </summary>
    protected void ParseNullablePredicateTail(WayPointList queue)
    {
        if (queue.Count == 0)
            return;

        var tempCopyOfInputQueue = WayPointListCache.Get();
        try
        {
            tempCopyOfInputQueue.MoveFrom(queue);
            var tempQueue = WayPointListCache.Get();
            try
            {
                queue.CopyFrom(tempCopyOfInputQueue);
                if (CheckLAToken(queue, new int[] { 190, 201, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 182, 180, 142, 203, 2, 268, 260, 114, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 145, 220, 164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 108, 106, 126, 172, 227, 171, 271, 90, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 139, 18, 228, 179, 12, 232, 231, 225, 230, 258 }))
                {
                    AddWayNode(queue, 0);
                    ParseHavingItem(queue);
                    tempQueue.AddFrom(queue);
                };
                queue.CopyFrom(tempCopyOfInputQueue);
                if (CheckLAToken(queue, new int[] { 110, 109, 57 }))
                {
                    AddWayNode(queue, 1);
                    ParseBracketList(queue);
                    tempQueue.AddFrom(queue);
                };
                queue.MoveFrom(tempQueue);
            }
            finally
            {
                WayPointListCache.Put(tempQueue);
            }
        }
        finally
        {
            WayPointListCache.Put(tempCopyOfInputQueue);
        }
    }

    /// <summary>
    /// Iterative expansion of Nonterminal A
    /// </summary>
    protected void ParseRepeatedNotPrefix(WayPointList queue)
    {
        if (queue.Count == 0)
            return;

        var tempQueue = WayPointListCache.Get();
        try
        {
            tempQueue.CopyFrom(queue);
            // The ways as they arrive are kept and tagged 0, so reading zero repetitions is a
            // valid outcome.
            AddWayNode(tempQueue, 0);
            do
            {
                // Each repetition starts with 211 or 11 and reads a group item followed by a
                // primary alternative.
                if (CheckLAToken(queue, new int[] { 211, 11 }))
                {
                    AddWayNode(queue, 1);
                    ParseGroupItem(queue);
                    ParsePrimaryAlternatives(queue);
                    // The ways surviving each repetition are added to the exit list tagged 0,
                    // while queue carries them into the next pass until it is empty.
                    ListAddWithWayNode(tempQueue, queue, 0);
                };
            } while (queue.Count != 0);
            // The caller receives the ways for every repetition count that parsed, from zero
            // upward.
            queue.MoveFrom(tempQueue);
        }
        finally
        {
            WayPointListCache.Put(tempQueue);
        }
    }
}
}
