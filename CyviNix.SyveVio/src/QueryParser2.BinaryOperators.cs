/*
 * Parses query grammar rules while carrying a whole set of parse positions at once: each method
 * takes a WayPointList, advances its entries through one rule, and leaves the resulting entries in
 * that same list for the next call. Rules with choices restore the incoming entries before each
 * alternative, test the lookahead against that alternative's token set, tag the path with
 * AddWayNode, and merge the results of every passing alternative. Repeating rules keep a running
 * list of exit points and loop until no entry is left to extend. Optional pieces keep both the
 * taken and the skipped path. Temporary lists come from WayPointListCache and go back to it in
 * finally blocks, so each Get is paired with a Put on every exit path.
 */
namespace CyviNix.SyveVio
{
internal partial class QueryParser2 : CyviNix.SyveVio.BaseParser {
    /// <summary>
    /// Matches zero or more joins, each a keyword (83, 106 or 107) followed by a join target, and
    /// returns every point where the chain could stop. The do loop exits only when ways is empty,
    /// so it ends only once CheckLAToken and the nested parse calls have left no entry that can go
    /// further.
    /// </summary>
    protected void ParseJoinChain(CyviNix.SyveVio.WayPointList ways) {
        // An empty list means no live parse position reaches this rule, so there is nothing to
        // extend and no cache list is borrowed.
        if (ways.Count == 0)
            return;
        // Borrowed from WayPointListCache and handed back in the finally block, even when a nested
        // call throws, so every list taken from the cache is returned.
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            // These copied entries stand for stopping before any join. Node 0 is the loop-exit tag
            // and node 1 the tag for taking another iteration.
            AddWayNode(saved, 0);
            do {
                // The lookahead set is the union of the three keyword alternatives that
                // ParseJoinKeyword2 tries.
                if (CheckLAToken(ways, new int[] { 83, 106, 107 })) {
                    AddWayNode(ways, 1);
                    ParseJoinKeyword2(ways);
                    ParseJoinTarget(ways);
                    // Adds this iteration's results to saved with the exit tag 0, so stopping
                    // after any number of joins is kept as an outcome. ways is then tested again
                    // for a further join.
                    ListAddWithWayNode(saved, ways, 0);
                }
            } while (!(ways.Count == 0));
            // Hands the gathered exit points back to the caller through ways. The loop list is
            // empty by this point, since that is the loop's only exit condition.
            ways.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Consumes one of three single tokens: 83 tagged node 0, 106 tagged node 1, or 107 tagged node
    /// 2.
    /// </summary>
    protected void ParseJoinKeyword2(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // Takes the incoming entries out of ways, so that ways can serve as the working list
            // for each alternative while saved holds the common starting state.
            saved.MoveFrom(ways);
            // Gathers the output of every alternative whose lookahead check passes. It sits in its
            // own try block, so it is returned to the cache before saved.
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                // Each alternative restarts from saved, so work done by one alternative does not
                // carry over into the next.
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 83 })) {
                    AddWayNode(ways, 0);
                    Expect(ways, 83);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 106 })) {
                    AddWayNode(ways, 1);
                    Expect(ways, 106);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 107 })) {
                    AddWayNode(ways, 2);
                    Expect(ways, 107);
                    collected.AddFrom(ways);
                }
                // ways now holds only what the passing alternatives produced. If no check passed,
                // nothing was added to collected.
                ways.MoveFrom(collected);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Parses a join target as either a row item (node 0), picked by a large set of start tokens,
    /// or a bracketed list (node 1) that starts with 110, 109 or 57. Both checks run against the
    /// same saved entries, so a lookahead found in both sets would keep both parses.
    /// </summary>
    protected void ParseJoinTarget(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                // The same token set appears in ParseOrTerm. ParsePredicate uses nearly the same
                // set, but without 104 and 105.
                if (CheckLAToken(ways, new int[] { 190, 201, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 224, 274, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 189, 229, 17, 270, 182, 180, 142, 203, 2, 268, 260, 114, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 148, 195, 64, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 5, 218, 143, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 83, 120, 257, 3, 192, 125, 160, 4, 246, 145, 220, 164, 29, 161, 101, 240, 269, 6, 202, 173, 184, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 108, 106, 126, 172, 227, 171, 271, 90, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 244, 233, 272, 30, 191, 139, 18, 228, 179, 12, 232, 231, 225, 230, 258 })) {
                    AddWayNode(ways, 0);
                    ParseRowItem(ways);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 110, 109, 57 })) {
                    AddWayNode(ways, 1);
                    ParseBracketList(ways);
                    collected.AddFrom(ways);
                }
                // The merged results of both branches replace the contents of ways for the caller.
                ways.MoveFrom(collected);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Uses the same repetition shape as ParseJoinChain: any number of 108 tokens, each followed by
    /// an or-term. Every stopping point is kept, including the one before the first 108.
    /// </summary>
    protected void ParseOrChain(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            // The no-repetition exit gets node 0 before the loop starts.
            AddWayNode(saved, 0);
            do {
                if (CheckLAToken(ways, new int[] { 108 })) {
                    AddWayNode(ways, 1);
                    Expect(ways, 108);
                    ParseOrTerm(ways);
                    // Each completed 108 and term becomes another exit point tagged 0.
                    ListAddWithWayNode(saved, ways, 0);
                }
            } while (!(ways.Count == 0));
            ways.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Makes the same two-way choice as ParseJoinTarget with identical token sets, except that the
    /// first alternative parses a cell item instead of a row item.
    /// </summary>
    protected void ParseOrTerm(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 190, 201, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 224, 274, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 189, 229, 17, 270, 182, 180, 142, 203, 2, 268, 260, 114, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 148, 195, 64, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 5, 218, 143, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 83, 120, 257, 3, 192, 125, 160, 4, 246, 145, 220, 164, 29, 161, 101, 240, 269, 6, 202, 173, 184, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 108, 106, 126, 172, 227, 171, 271, 90, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 244, 233, 272, 30, 191, 139, 18, 228, 179, 12, 232, 231, 225, 230, 258 })) {
                    AddWayNode(ways, 0);
                    ParseCellItem(ways);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 110, 109, 57 })) {
                    AddWayNode(ways, 1);
                    ParseBracketList(ways);
                    collected.AddFrom(ways);
                }
                ways.MoveFrom(collected);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Chooses between a negated form (node 0), which starts with 104 or 105 and is parsed as a
    /// not-operator then a cell item, and a union item (node 1).
    /// </summary>
    protected void ParsePredicate(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                // An entry seeing 104 or 105 always enters this branch, because those two tokens
                // are absent from the union-item set below.
                if (CheckLAToken(ways, new int[] { 105, 104 })) {
                    AddWayNode(ways, 0);
                    ParseNotOperator(ways);
                    ParseCellItem(ways);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // This set differs from the one in ParseJoinTarget and ParseOrTerm by leaving out
                // 104 and 105. That keeps the two branches from both running on a leading 104 or
                // 105.
                if (CheckLAToken(ways, new int[] { 190, 201, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 224, 274, 10, 162, 144, 264, 156, 100, 183, 166, 122, 189, 229, 17, 270, 182, 180, 142, 203, 2, 268, 260, 114, 27, 185, 74, 107, 75, 226, 14, 68, 174, 35, 265, 102, 148, 195, 64, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 5, 218, 143, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 83, 120, 257, 3, 192, 125, 160, 4, 246, 145, 220, 164, 29, 161, 101, 240, 269, 6, 202, 173, 184, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 108, 106, 126, 172, 227, 171, 271, 90, 128, 42, 146, 175, 237, 222, 150, 212, 133, 217, 13, 248, 158, 244, 233, 272, 30, 191, 139, 18, 228, 179, 12, 232, 231, 225, 230, 258 })) {
                    AddWayNode(ways, 1);
                    ParseUnionItem(ways);
                    collected.AddFrom(ways);
                }
                ways.MoveFrom(collected);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Consumes exactly one token, 105 (node 0) or 104 (node 1). These are the two tokens that
    /// ParsePredicate routes here.
    /// </summary>
    protected void ParseNotOperator(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 105 })) {
                    AddWayNode(ways, 0);
                    Expect(ways, 105);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 104 })) {
                    AddWayNode(ways, 1);
                    Expect(ways, 104);
                    collected.AddFrom(ways);
                }
                ways.MoveFrom(collected);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Repeats the group 111, operand, optional argument list, 113 any number of times, including
    /// zero. Trace for one group: the copied entries go into saved tagged 0; an entry seeing 111 is
    /// tagged 1 and consumes 111, an operand, an optional 112 with a second operand, and then 113.
    /// It is added back to saved tagged 0, and the loop then looks for another 111 from that point.
    /// </summary>
    protected void ParseParenthesizedGroup(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            do {
                if (CheckLAToken(ways, new int[] { 111 })) {
                    AddWayNode(ways, 1);
                    Expect(ways, 111);
                    ParseOperand(ways);
                    ParseOptionalArgumentList(ways);
                    // The closing 113 is expected here, after ParseOptionalArgumentList has had
                    // the chance to consume a 112 and its operand.
                    Expect(ways, 113);
                    ListAddWithWayNode(saved, ways, 0);
                }
            } while (!(ways.Count == 0));
            ways.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Produces both the path that skips the extra argument and the path that takes 112 followed by
    /// an operand, appended into one list for the caller.
    /// </summary>
    protected void ParseOptionalArgumentList(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            // The skip path is tagged node 0 only when the next token is 113, the token
            // ParseParenthesizedGroup expects right after this call.
            if (CheckLAToken(saved, new int[] { 113 })) {
                AddWayNode(saved, 0);
            }
            // The taken path gets node 1 and consumes 112 and then an operand.
            if (CheckLAToken(ways, new int[] { 112 })) {
                AddWayNode(ways, 1);
                Expect(ways, 112);
                ParseOperand(ways);
            }
            // Appends the skip path after the taken path instead of replacing it, so both outcomes
            // reach the caller.
            ways.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Matches zero or more repetitions of token 114 followed by a window item, using the same
    /// exit-list loop as ParseJoinChain.
    /// </summary>
    protected void ParseUnionClause(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            do {
                if (CheckLAToken(ways, new int[] { 114 })) {
                    AddWayNode(ways, 1);
                    Expect(ways, 114);
                    ParseWindowItem(ways);
                    // Each completed 114 and window item is stored as another exit point tagged 0.
                    ListAddWithWayNode(saved, ways, 0);
                }
            } while (!(ways.Count == 0));
            ways.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Matches zero or more repetitions of the fixed sequence 115, 116, 117 followed by a frame
    /// item, using the same exit-list loop as ParseJoinChain.
    /// </summary>
    protected void ParseCompoundKeyword(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            do {
                if (CheckLAToken(ways, new int[] { 115 })) {
                    AddWayNode(ways, 1);
                    Expect(ways, 115);
                    // Expect is called for 116 and 117 in that order straight after 115, with no
                    // lookahead check in between, so an iteration that starts with 115 expects
                    // exactly this sequence.
                    Expect(ways, 116);
                    Expect(ways, 117);
                    ParseFrameItem(ways);
                    ListAddWithWayNode(saved, ways, 0);
                }
            } while (!(ways.Count == 0));
            ways.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Chooses between a grouping set (node 0) and an operator expression (node 1), each picked by
    /// its own lookahead set.
    /// </summary>
    protected void ParseValueExpression(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233 })) {
                    AddWayNode(ways, 0);
                    ParseGroupingSet(ways);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // This set is exactly the union of the start tokens of the four alternatives in
                // ParseOperatorExpression: 162 to 209 without 177 and 198, plus 35 and 116. That
                // makes 48 tokens.
                if (CheckLAToken(ways, new int[] { 207, 166, 169, 206, 183, 179, 175, 205, 172, 178, 199, 171, 204, 195, 188, 201, 187, 182, 208, 164, 162, 202, 174, 190, 181, 176, 200, 165, 184, 196, 191, 163, 192, 167, 35, 180, 197, 203, 185, 189, 170, 194, 186, 116, 209, 173, 168, 193 })) {
                    AddWayNode(ways, 1);
                    ParseOperatorExpression(ways);
                    collected.AddFrom(ways);
                }
                ways.MoveFrom(collected);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Four alternatives, nodes 0 to 3: a binary operator; a special primary followed by a
    /// parenthesized group; a terminator choice followed by a nested parenthesized group; and a
    /// 116/195 choice followed by a call and an optional two-token group.
    /// </summary>
    protected void ParseOperatorExpression(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                // Lists exactly the 35 tokens that can start an alternative in
                // ParseBinaryOperator, namely 162 to 196 without 177, plus 116.
                if (CheckLAToken(ways, new int[] { 166, 169, 183, 179, 175, 172, 178, 171, 195, 188, 187, 182, 164, 162, 174, 190, 181, 176, 165, 184, 196, 191, 163, 192, 167, 180, 185, 189, 170, 194, 186, 116, 173, 168, 193 })) {
                    AddWayNode(ways, 0);
                    ParseBinaryOperator(ways);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // These are the start tokens of ParseSpecialPrimary's alternatives. Token 198 is
                // missing because in that rule it only ever comes after 197 or 206.
                if (CheckLAToken(ways, new int[] { 202, 35, 206, 199, 204, 197, 207, 201, 200, 203, 205 })) {
                    AddWayNode(ways, 1);
                    ParseSpecialPrimary(ways);
                    ParseParenthesizedGroup2(ways);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 208, 209 })) {
                    AddWayNode(ways, 2);
                    ParseTerminatorAlternatives(ways);
                    ParseParenthesizedGroupWithNested(ways);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // Tokens 116 and 195 also appear in the first set. With either one next, both node
                // 0 and node 3 run from saved, and both results are collected.
                if (CheckLAToken(ways, new int[] { 116, 195 })) {
                    AddWayNode(ways, 3);
                    ParseAlternatives116195(ways);
                    ParseParenthesizedCall(ways);
                    ParseOptionalTwoTokenGroup(ways);
                    collected.AddFrom(ways);
                }
                ways.MoveFrom(collected);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Accepts one operator token and tags the path with its alternative index. Tokens 162 to 175
    /// map to nodes 0 to 13; 176 is node 14 and must be followed by 177; 178 to 193 map to nodes 15
    /// to 30; 116 is node 31; and 194 to 196 are nodes 32 to 34. For example, a lookahead of 180
    /// passes only the check for node 17, so the result carries node 17.
    /// </summary>
    protected void ParseBinaryOperator(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 162 })) {
                    AddWayNode(ways, 0);
                    Expect(ways, 162);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 163 })) {
                    AddWayNode(ways, 1);
                    Expect(ways, 163);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 164 })) {
                    AddWayNode(ways, 2);
                    Expect(ways, 164);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 165 })) {
                    AddWayNode(ways, 3);
                    Expect(ways, 165);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 166 })) {
                    AddWayNode(ways, 4);
                    Expect(ways, 166);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 167 })) {
                    AddWayNode(ways, 5);
                    Expect(ways, 167);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 168 })) {
                    AddWayNode(ways, 6);
                    Expect(ways, 168);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 169 })) {
                    AddWayNode(ways, 7);
                    Expect(ways, 169);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 170 })) {
                    AddWayNode(ways, 8);
                    Expect(ways, 170);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 171 })) {
                    AddWayNode(ways, 9);
                    Expect(ways, 171);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 172 })) {
                    AddWayNode(ways, 10);
                    Expect(ways, 172);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 173 })) {
                    AddWayNode(ways, 11);
                    Expect(ways, 173);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 174 })) {
                    AddWayNode(ways, 12);
                    Expect(ways, 174);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 175 })) {
                    AddWayNode(ways, 13);
                    Expect(ways, 175);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // This is the only two-token operator in the method. After 176, Expect is called
                // for 177, which is why 177 has no alternative of its own.
                if (CheckLAToken(ways, new int[] { 176 })) {
                    AddWayNode(ways, 14);
                    Expect(ways, 176);
                    Expect(ways, 177);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 178 })) {
                    AddWayNode(ways, 15);
                    Expect(ways, 178);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 179 })) {
                    AddWayNode(ways, 16);
                    Expect(ways, 179);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 180 })) {
                    AddWayNode(ways, 17);
                    Expect(ways, 180);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 181 })) {
                    AddWayNode(ways, 18);
                    Expect(ways, 181);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 182 })) {
                    AddWayNode(ways, 19);
                    Expect(ways, 182);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 183 })) {
                    AddWayNode(ways, 20);
                    Expect(ways, 183);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 184 })) {
                    AddWayNode(ways, 21);
                    Expect(ways, 184);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 185 })) {
                    AddWayNode(ways, 22);
                    Expect(ways, 185);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 186 })) {
                    AddWayNode(ways, 23);
                    Expect(ways, 186);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 187 })) {
                    AddWayNode(ways, 24);
                    Expect(ways, 187);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 188 })) {
                    AddWayNode(ways, 25);
                    Expect(ways, 188);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 189 })) {
                    AddWayNode(ways, 26);
                    Expect(ways, 189);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 190 })) {
                    AddWayNode(ways, 27);
                    Expect(ways, 190);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 191 })) {
                    AddWayNode(ways, 28);
                    Expect(ways, 191);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 192 })) {
                    AddWayNode(ways, 29);
                    Expect(ways, 192);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 193 })) {
                    AddWayNode(ways, 30);
                    Expect(ways, 193);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // Token 116 sits out of numeric order at node 31, between 193 and 194. The node
                // indices follow the order of the checks, not the token values.
                if (CheckLAToken(ways, new int[] { 116 })) {
                    AddWayNode(ways, 31);
                    Expect(ways, 116);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 194 })) {
                    AddWayNode(ways, 32);
                    Expect(ways, 194);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 195 })) {
                    AddWayNode(ways, 33);
                    Expect(ways, 195);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 196 })) {
                    AddWayNode(ways, 34);
                    Expect(ways, 196);
                    collected.AddFrom(ways);
                }
                ways.MoveFrom(collected);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Eleven alternatives, nodes 0 to 10. Node 0 is 197 with an optional 198, node 2 covers 201 or
    /// 200 through two nested rules, and node 10 is 206 followed by 198. The remaining nodes each
    /// consume a single token.
    /// </summary>
    protected void ParseSpecialPrimary(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                // After 197, ParseOptionalSuffix keeps both the path with a 198 and the path
                // without one.
                if (CheckLAToken(ways, new int[] { 197 })) {
                    AddWayNode(ways, 0);
                    Expect(ways, 197);
                    ParseOptionalSuffix(ways);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 199 })) {
                    AddWayNode(ways, 1);
                    Expect(ways, 199);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // The only branch here that consumes no token directly. It passes both 201 and 200
                // on to ParseBoundAlternatives and then to an optional trailing rule.
                if (CheckLAToken(ways, new int[] { 201, 200 })) {
                    AddWayNode(ways, 2);
                    ParseBoundAlternatives(ways);
                    ParseOptionalTrailingWayNode(ways);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 35 })) {
                    AddWayNode(ways, 3);
                    Expect(ways, 35);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 202 })) {
                    AddWayNode(ways, 4);
                    Expect(ways, 202);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 203 })) {
                    AddWayNode(ways, 5);
                    Expect(ways, 203);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 204 })) {
                    AddWayNode(ways, 6);
                    Expect(ways, 204);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 205 })) {
                    AddWayNode(ways, 7);
                    Expect(ways, 205);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 206 })) {
                    AddWayNode(ways, 8);
                    Expect(ways, 206);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 207 })) {
                    AddWayNode(ways, 9);
                    Expect(ways, 207);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // Token 206 is also checked for node 8, so an entry seeing 206 is tried both ways.
                // Node 8 consumes 206 alone, node 10 consumes 206 and then 198, and the results of
                // both go into collected.
                if (CheckLAToken(ways, new int[] { 206 })) {
                    AddWayNode(ways, 10);
                    Expect(ways, 206);
                    Expect(ways, 198);
                    collected.AddFrom(ways);
                }
                ways.MoveFrom(collected);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Keeps both the path without 198 and the path that consumes 198. Unlike
    /// ParseOptionalArgumentList, the skip path here gets node 0 without looking at the next token.
    /// </summary>
    protected void ParseOptionalSuffix(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            // Only entries with 198 next are tagged node 1 and have 198 consumed.
            if (CheckLAToken(ways, new int[] { 198 })) {
                AddWayNode(ways, 1);
                Expect(ways, 198);
            }
            // The skip path is appended after the taken path, so the caller receives both.
            ways.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
}
}
