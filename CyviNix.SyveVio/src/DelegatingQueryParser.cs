/*
 * Parses part of a query grammar by advancing a set of parallel parse states rather than one
 * position. Every method takes a WayPointList of live states, moves them through one rule, and
 * leaves the resulting states in the same list. Choices take one of three shapes. Alternatives
 * restart each matching branch from the same starting states and join the results. Optional parts
 * keep a skip copy next to the taken branch. Repetitions loop until no state is left, gathering
 * each pass. CheckLAToken gates a branch on the next token's code, AddWayNode records the branch
 * number, and each scratch list taken from WayPointListCache is put back in a finally block.
 */
namespace CyviNix.SyveVio
{
internal partial class DelegatingQueryParser : CyviNix.SyveVio.BaseParser {
    /// <summary>
    /// Four alternatives start from the same states and their results are joined: 182 alone; a
    /// head, then 183, then a value; a source, then 184; or a value with an optional alias. The
    /// lookahead sets overlap. A state whose next token is 262 passes the checks of branches 1, 2
    /// and 3, and each resulting reading stays alive until later tokens settle it.
    /// </summary>
    protected void ParseSourceItem(CyviNix.SyveVio.WayPointList ways) {
        // With no live states there is nothing to advance, and returning here also avoids taking
        // lists from the cache.
        if (ways.Count == 0) {
            return;
        }
        // saved holds the starting states, so each branch can restart from them after the previous
        // branch has advanced ways.
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            // collected gathers the states produced by every branch that matched; it is put back
            // in the inner finally block.
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                // Each branch works on a fresh copy, so tokens consumed by one branch never shift
                // the start of another.
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{182})) {
                    // Branch numbers follow the order of the branches in this method, 0 to 3, so
                    // the number recorded on a state tells which reading it took.
                    AddWayNode(ways, 0);
                    Expect(ways, 182);
                    collected.AddFrom(ways);
                }
                // This reset is required because the branch above consumed tokens on ways; without
                // it the next branch would begin at the wrong positions.
                ways.CopyFrom(saved);
                // This set differs from the source branch's set only in holding 6 where that one
                // holds 10. Between these two branches, 6 can start only this one and 10 only the
                // next.
                if (CheckLAToken(ways, new int[]{262, 6, 202, 201, 196, 260, 264, 263, 225, 4, 227, 161, 5, 199, 226, 72, 197, 261, 195})) {
                    AddWayNode(ways, 1);
                    ParseWayPointHead(ways);
                    Expect(ways, 183);
                    ParseWayPointValue(ways);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{262, 202, 201, 196, 260, 264, 263, 225, 4, 227, 161, 5, 199, 226, 72, 197, 261, 10, 195})) {
                    AddWayNode(ways, 2);
                    ParseWayPointSource(ways);
                    Expect(ways, 184);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{48, 244, 246, 161, 249, 260, 245, 28, 196, 253, 10, 231, 194, 258, 271, 72, 259, 8, 195, 5, 257, 239, 93, 247, 34, 256, 262, 131, 227, 248, 264, 265, 149, 267, 211, 112, 71, 226, 178, 160, 241, 242, 3, 155, 255, 270, 4, 197, 189, 49, 111, 6, 238, 47, 2, 201, 7, 9, 268, 254, 243, 261, 263, 225, 165, 250, 251, 240, 252, 154, 199, 269, 188, 193, 145, 266, 29, 202})) {
                    AddWayNode(ways, 3);
                    ParseWayPointValue(ways);
                    // The alias is optional, so states without one still reach collected through
                    // the skip copy that ParseAliasClause merges back.
                    ParseAliasClause(ways);
                    collected.AddFrom(ways);
                }
                // Hands the joined results of all matching branches back to the caller through
                // ways.
                ways.MoveFrom(collected);
                return;
            } finally {
                // Runs even if a branch throws, so the pooled list is always returned to the
                // cache.
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional alias. The states are copied into a skip path marked branch 0. States whose next
    /// token is 22 take branch 1, which consumes 22 and then a head. Both groups are merged so that
    /// a later rule decides which reading survives.
    /// </summary>
    protected void ParseAliasClause(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // CopyFrom rather than MoveFrom, because ways itself is still needed for the taken
            // branch.
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            if (CheckLAToken(ways, new int[]{22})) {
                AddWayNode(ways, 1);
                Expect(ways, 22);
                ParseWayPointHead(ways);
            }
            // Merging instead of replacing keeps the no-alias reading alive even when a 22 was
            // present.
            ways.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional join item. Branch 1 parses a join chain, then a join operand, then expects 10. The
    /// skip copy is marked branch 0 only when its next token is in a set that lacks 10, while the
    /// branch's entry set includes 10. A 10 next therefore enters branch 1 and does not mark the
    /// skip path.
    /// </summary>
    protected void ParseJoinedItem(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // The skip copy is taken before ways is advanced, so it keeps the original positions.
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[]{262, 202, 201, 196, 260, 264, 263, 225, 4, 227, 161, 5, 199, 226, 72, 197, 261, 195})) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[]{262, 202, 201, 196, 260, 264, 263, 225, 4, 227, 161, 5, 199, 226, 72, 197, 261, 10, 195})) {
                AddWayNode(ways, 1);
                ParseJoinChain(ways);
                ParseJoinOperand(ways);
                // When ParseJoinOperand took its empty branch on token 10, this Expect is the step
                // that actually consumes that 10.
                Expect(ways, 10);
            }
            ways.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// This gating is the mirror of ParseJoinedItem's: here the skip check includes 10 and the
    /// entry check lacks it. With 10 next, the chain is not entered, and ParseJoinedItem moves
    /// straight on to the operand. Branch 1 parses a tail, a name and a closing 10.
    /// </summary>
    protected void ParseJoinChain(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[]{262, 202, 201, 196, 260, 264, 263, 225, 4, 227, 161, 5, 199, 226, 72, 197, 261, 10, 195})) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[]{262, 202, 201, 196, 260, 264, 263, 225, 4, 227, 161, 5, 199, 226, 72, 197, 261, 195})) {
                AddWayNode(ways, 1);
                ParseJoinTail(ways);
                ParseWayPointName(ways);
                Expect(ways, 10);
            }
            ways.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional name closed by 10. The skip check and the entry check use the same set, which lacks
    /// 10. A state is marked skipped and is also tried as a name whenever its next token is in that
    /// set.
    /// </summary>
    protected void ParseJoinTail(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[]{262, 202, 201, 196, 260, 264, 263, 225, 4, 227, 161, 5, 199, 226, 72, 197, 261, 195})) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[]{262, 202, 201, 196, 260, 264, 263, 225, 4, 227, 161, 5, 199, 226, 72, 197, 261, 195})) {
                AddWayNode(ways, 1);
                ParseWayPointName(ways);
                Expect(ways, 10);
            }
            ways.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Either a name (branch 0), or nothing at all when the next token is 10 (branch 1). The empty
    /// branch leaves the 10 in place for the Expect in ParseJoinedItem.
    /// </summary>
    protected void ParseJoinOperand(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{262, 202, 201, 196, 260, 264, 263, 225, 4, 227, 161, 5, 199, 226, 72, 197, 261, 195})) {
                    AddWayNode(ways, 0);
                    ParseWayPointName(ways);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // This branch consumes no token. It exists so that an absent operand is a reading
                // of its own rather than a failure.
                if (CheckLAToken(ways, new int[]{10})) {
                    AddWayNode(ways, 1);
                    collected.AddFrom(ways);
                }
                ways.MoveFrom(collected);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Repeats bounds zero or more times. saved starts as the zero-repetition result, marked branch
    /// 0. Each pass lets the states whose next token can start a bound parse one more bound, then
    /// folds them into saved. The loop ends only when ways is empty, so it relies on CheckLAToken
    /// or ParseWayPointBound dropping the states that cannot go on.
    /// </summary>
    protected void ParseRepeatedNameParts(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            // No separator token is consumed between passes; each pass parses a bound directly.
            do {
                if (CheckLAToken(ways, new int[]{96, 11, 90, 79, 138, 185, 40})) {
                    AddWayNode(ways, 1);
                    ParseWayPointBound(ways);
                    // Keeps this pass's states in saved, so every repetition count reached stays
                    // available after the loop.
                    ListAddWithWayNode(saved, ways, 0);
                }
            } while (ways.Count != 0);
            // ways is empty here, so after this call it holds exactly the gathered states, from
            // zero repetitions upward.
            ways.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Three alternatives. Branch 0 is 178 followed by a subquery or group. Branch 1 is a source,
    /// 178, a count, 179 and an optional alias. Branch 2 is a source with optional ordering.
    /// Branches 1 and 2 share one lookahead set, so both run on the same states, and they are told
    /// apart later by whether a 178 follows the source.
    /// </summary>
    protected void ParseParenthesizedGroup(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{178})) {
                    AddWayNode(ways, 0);
                    Expect(ways, 178);
                    ParseSubqueryOrGroup(ways);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{262, 202, 201, 196, 260, 264, 263, 225, 4, 227, 161, 5, 199, 226, 72, 197, 261, 10, 195})) {
                    AddWayNode(ways, 1);
                    ParseWayPointSource(ways);
                    // After the source, this 178 is what separates branch 1 from branch 2; states
                    // without it fail here, while branch 2 can still keep them.
                    Expect(ways, 178);
                    ParseWayPointCount(ways);
                    Expect(ways, 179);
                    ParseOptionalAliasAfterGroup(ways);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{262, 202, 201, 196, 260, 264, 263, 225, 4, 227, 161, 5, 199, 226, 72, 197, 261, 10, 195})) {
                    AddWayNode(ways, 2);
                    ParseWayPointSource(ways);
                    ParseOptionalOrdering(ways);
                    collected.AddFrom(ways);
                }
                ways.MoveFrom(collected);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Branch 0 parses a spec closed by 179. Branch 1, entered on 178 or 143, parses a list closed
    /// by 179, then an optional alias and an optional parenthesised suffix. Token 178 is in both
    /// sets, so a state starting with 178 explores both readings.
    /// </summary>
    protected void ParseSubqueryOrGroup(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{262, 202, 196, 201, 227, 178, 260, 264, 263, 225, 4, 226, 161, 5, 199, 72, 197, 261, 10, 195})) {
                    AddWayNode(ways, 0);
                    ParseWayPointSpec(ways);
                    Expect(ways, 179);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{178, 143})) {
                    AddWayNode(ways, 1);
                    ParseWayPointList(ways);
                    Expect(ways, 179);
                    ParseOptionalAlias(ways);
                    ParseParenthesizedSuffix(ways);
                    collected.AddFrom(ways);
                }
                ways.MoveFrom(collected);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional range. States whose next token is in the set, which includes 22, parse a range as
    /// branch 1. The skip copy, marked branch 0, is merged back so the range stays optional.
    /// </summary>
    protected void ParseOptionalAlias(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            if (CheckLAToken(ways, new int[]{262, 202, 196, 201, 227, 260, 264, 263, 22, 225, 4, 226, 161, 5, 199, 72, 197, 261, 195})) {
                AddWayNode(ways, 1);
                ParseWayPointRange(ways);
            }
            ways.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional 178, operand, 179 after a parenthesised list. The merged skip copy keeps the states
    /// that have no suffix.
    /// </summary>
    protected void ParseParenthesizedSuffix(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            if (CheckLAToken(ways, new int[]{178})) {
                AddWayNode(ways, 1);
                Expect(ways, 178);
                ParseWayPointOperand(ways);
                Expect(ways, 179);
            }
            ways.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Same body as ParseOptionalAlias, with the same set and the same range parse. Here it runs
    /// after the closing 179 of a source group.
    /// </summary>
    protected void ParseOptionalAliasAfterGroup(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            if (CheckLAToken(ways, new int[]{262, 202, 196, 201, 227, 260, 264, 263, 22, 225, 4, 226, 161, 5, 199, 72, 197, 261, 195})) {
                AddWayNode(ways, 1);
                ParseWayPointRange(ways);
            }
            ways.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Same body as ParseOptionalAlias: it parses ParseWayPointRange when the next token is in the
    /// set, and otherwise the skip copy carries the states on.
    /// </summary>
    protected void ParseOptionalOrdering(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            if (CheckLAToken(ways, new int[]{262, 202, 196, 201, 227, 260, 264, 263, 22, 225, 4, 226, 161, 5, 199, 72, 197, 261, 195})) {
                AddWayNode(ways, 1);
                ParseWayPointRange(ways);
            }
            ways.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Three operand forms: 11 then a kind; 40, 185, then a kind; or a prefix, 185, a kind, a list
    /// tail, 120 and a unit. Traced for tokens 96 127 185: 96 selects branch 2, ParseOperandPrefix
    /// takes its sign branch, ParseComparisonOperator consumes 96, ParseTerminator consumes 127,
    /// and the Expect that follows the prefix consumes 185.
    /// </summary>
    protected void ParseAlternativeOperand(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{11})) {
                    AddWayNode(ways, 0);
                    Expect(ways, 11);
                    ParseWayPointKind(ways);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{40})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 40);
                    // 40 must be followed directly by 185 in this branch, with no prefix between
                    // them.
                    Expect(ways, 185);
                    ParseWayPointKind(ways);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{79, 90, 138, 185, 96})) {
                    AddWayNode(ways, 2);
                    ParseOperandPrefix(ways);
                    Expect(ways, 185);
                    ParseWayPointKind(ways);
                    ParseListTail(ways);
                    // ParseListTail marks its skip copy when 120 is next, so the bound list stops
                    // just before this 120.
                    Expect(ways, 120);
                    ParseWayPointUnit(ways);
                    collected.AddFrom(ways);
                }
                ways.MoveFrom(collected);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Branch 0 parses a sign prefix. Branch 1 matches 185 but consumes nothing, leaving the 185
    /// for the Expect in ParseAlternativeOperand, so a missing prefix is its own empty alternative.
    /// </summary>
    protected void ParseOperandPrefix(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{79, 90, 138, 96})) {
                    AddWayNode(ways, 0);
                    ParseSignPrefix(ways);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{185})) {
                    AddWayNode(ways, 1);
                    collected.AddFrom(ways);
                }
                ways.MoveFrom(collected);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Either a lone 90, or one of 79, 138 or 96 read as a comparison operator and followed by an
    /// optional 127 terminator.
    /// </summary>
    protected void ParseSignPrefix(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{90})) {
                    AddWayNode(ways, 0);
                    Expect(ways, 90);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{79, 138, 96})) {
                    AddWayNode(ways, 1);
                    ParseComparisonOperator(ways);
                    ParseTerminator(ways);
                    collected.AddFrom(ways);
                }
                ways.MoveFrom(collected);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Each branch consumes exactly the single token its check tested, and the three sets share no
    /// token.
    /// </summary>
    protected void ParseComparisonOperator(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{96})) {
                    AddWayNode(ways, 0);
                    Expect(ways, 96);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{138})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 138);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{79})) {
                    AddWayNode(ways, 2);
                    Expect(ways, 79);
                    collected.AddFrom(ways);
                }
                ways.MoveFrom(collected);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional 127. The skip copy is marked branch 0 when the next token is 185, which is the
    /// token ParseAlternativeOperand expects once the prefix is done.
    /// </summary>
    protected void ParseTerminator(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[]{185})) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[]{127})) {
                AddWayNode(ways, 1);
                Expect(ways, 127);
            }
            ways.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional bounds list. The skip copy is marked branch 0 when 120 is next. States whose next
    /// token can start a bound parse one bound, then any further bounds through
    /// ParseRepeatedListTail.
    /// </summary>
    protected void ParseListTail(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[]{120})) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[]{96, 11, 90, 79, 138, 185, 40})) {
                AddWayNode(ways, 1);
                ParseWayPointBound(ways);
                ParseRepeatedListTail(ways);
            }
            ways.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Zero-or-more continuation of bounds, built like ParseRepeatedNameParts. The one difference
    /// is that the zero-repetition copy is marked only when 120 is next.
    /// </summary>
    protected void ParseRepeatedListTail(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[]{120})) {
                AddWayNode(saved, 0);
            }
            // As in the other loops, the exit depends on the check or ParseWayPointBound emptying
            // ways.
            do {
                if (CheckLAToken(ways, new int[]{96, 11, 90, 79, 138, 185, 40})) {
                    AddWayNode(ways, 1);
                    ParseWayPointBound(ways);
                    ListAddWithWayNode(saved, ways, 0);
                }
            } while (ways.Count != 0);
            ways.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional lone 22. The skip copy is marked branch 0 only when the next token is in a set that
    /// lacks 22, so a 22 next does not mark the skip path.
    /// </summary>
    protected void ParseOptionalKeyword(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[]{262, 202, 201, 196, 260, 264, 263, 225, 4, 227, 161, 5, 199, 226, 72, 197, 261, 195})) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[]{22})) {
                AddWayNode(ways, 1);
                Expect(ways, 22);
            }
            ways.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional value list: a first value, then any further values through ParseValueList. The
    /// lookahead set is the same one used by the value branch of ParseSourceItem.
    /// </summary>
    protected void ParseValueExpression(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            if (CheckLAToken(ways, new int[]{48, 244, 246, 161, 249, 260, 245, 28, 196, 253, 10, 231, 194, 258, 271, 72, 259, 8, 195, 5, 257, 239, 93, 247, 34, 256, 262, 131, 227, 248, 264, 265, 149, 267, 211, 112, 71, 226, 178, 160, 241, 242, 3, 155, 255, 270, 4, 197, 189, 49, 111, 6, 238, 47, 2, 201, 7, 9, 268, 254, 243, 261, 263, 225, 165, 250, 251, 240, 252, 154, 199, 269, 188, 193, 145, 266, 29, 202})) {
                AddWayNode(ways, 1);
                ParseWayPointValue(ways);
                ParseValueList(ways);
            }
            ways.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Zero-or-more pairs of 11 and a value. For value 11 value 11 value, ParseValueExpression
    /// reads the first value, and this loop makes one successful pass for each of the two 11-value
    /// pairs.
    /// </summary>
    protected void ParseValueList(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            do {
                if (CheckLAToken(ways, new int[]{11})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 11);
                    ParseWayPointValue(ways);
                    // Each pass adds its states to saved, so lists of any length already read stay
                    // valid readings.
                    ListAddWithWayNode(saved, ways, 0);
                }
            } while (ways.Count != 0);
            ways.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Same loop as ParseValueList: 11 followed by a value, repeated while any state remains in
    /// ways.
    /// </summary>
    protected void ParseCommaSeparatedValues(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            do {
                if (CheckLAToken(ways, new int[]{11})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 11);
                    ParseWayPointValue(ways);
                    ListAddWithWayNode(saved, ways, 0);
                }
            } while (ways.Count != 0);
            ways.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Zero-or-more pairs of 20 and a reference name, with the same exit rule as the other loops:
    /// the loop stops once ways is empty.
    /// </summary>
    protected void ParseRepeatedClauseItems(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            do {
                if (CheckLAToken(ways, new int[]{20})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 20);
                    ParseWayPointRefName(ways);
                    ListAddWithWayNode(saved, ways, 0);
                }
            } while (ways.Count != 0);
            ways.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Branch 0 takes 109 followed by a reference name, but it is gated first by CheckLA2NotToken
    /// against 153, 31 and 134. Because of &amp;&amp;, CheckLAToken runs only if that test passes.
    /// Branch 1's set also contains 109. A 109 that passes both checks is therefore read both ways,
    /// and one that fails the first check reaches only branch 1's ident parse.
    /// </summary>
    protected void ParseUnaryOrPredicate(CyviNix.SyveVio.WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                if (CheckLA2NotToken(ways, new int[]{153, 31, 134}) && CheckLAToken(ways, new int[]{109})) {
                    AddWayNode(ways, 0);
                    Expect(ways, 109);
                    ParseWayPointRefName(ways);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[]{48, 244, 149, 246, 161, 238, 260, 245, 28, 196, 253, 10, 231, 194, 258, 271, 72, 259, 8, 195, 5, 257, 239, 248, 249, 93, 247, 34, 256, 262, 131, 227, 264, 265, 270, 272, 267, 211, 112, 71, 226, 178, 160, 241, 242, 276, 3, 155, 275, 255, 4, 197, 189, 97, 49, 111, 273, 2, 6, 274, 87, 47, 109, 201, 7, 9, 268, 66, 254, 243, 261, 263, 225, 277, 250, 186, 251, 240, 252, 165, 24, 154, 199, 269, 188, 193, 183, 145, 266, 29, 202})) {
                    AddWayNode(ways, 1);
                    ParseWayPointIdent(ways);
                    collected.AddFrom(ways);
                }
                // Returns the joined readings of both branches; when both match 109, both stay in
                // ways.
                ways.MoveFrom(collected);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
}
}
