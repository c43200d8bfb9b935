/*
 * Parses primary expressions by tracking a set of parse ways at once. Each method takes the live
 * ways in one list, returns at once if the list is empty, and leaves in that same list the ways
 * that get through the rule. Three shapes recur. Optional groups merge a skip copy with the path
 * that takes the group. Loops add each finished pass back into a saved copy until no way is left.
 * Alternative sets rerun every matching branch from one starting copy and pool what the branches
 * produce. Scratch lists come from WayPointListCache and go back in finally blocks, so they are
 * returned on every exit. Rules pass the same list down to shared rules such as ParseExpression5
 * and ParseSearchCondition.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class SqlExpressionParser : BaseParser {
    /// <summary>
    /// Optional group of tokens 35, 1, 36. The skip path is a copy of the entry ways and is kept
    /// only when CheckLAToken on that copy sees 129. The taken path runs on ways itself, and both
    /// paths are merged at the end, so each way can come out having skipped or taken the group.
    /// </summary>
    protected void ParseSignedGroupPrefix(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        // The pooled list is returned in the finally block, so an exception from Expect or a
        // nested rule still gives it back.
        WayPointList saved = WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            // The copy is taken before ways is touched, so it reflects the state before the group.
            // Node 0 marks the skip path and node 1 the taken path.
            if (CheckLAToken(saved, 129)) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, 35)) {
                AddWayNode(ways, 1);
                Expect(ways, 35);
                Expect(ways, 1);
                Expect(ways, 36);
            }
            // Adds the skip ways to the ways that took the group. Without this merge, the group
            // would become mandatory.
            ways.AddFrom(saved);
        } finally {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Same shape as ParseSignedGroupPrefix, except that node 0 is added to the skip copy with no
    /// lookahead test. The group is therefore optional whatever token follows it.
    /// </summary>
    protected void ParseRequiredPrefixGroup(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            if (CheckLAToken(ways, 35)) {
                AddWayNode(ways, 1);
                Expect(ways, 35);
                Expect(ways, 1);
                Expect(ways, 36);
            }
            ways.AddFrom(saved);
        } finally {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Zero or more items, each being token 28, a value list and a subquery predicate. The copy in
    /// saved stands for zero items and survives, tagged 0, only when 36 follows. Each finished item
    /// adds its ways to saved through ListAddWithWayNode with node 0.
    /// </summary>
    protected void ParseOptionalMarkerThenItems(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, 36)) {
                AddWayNode(saved, 0);
            }
            // The loop stops only when ways is empty, so it relies on CheckLAToken and the called
            // rules draining ways. A pass where 28 is not seen adds nothing to saved.
            do {
                if (CheckLAToken(ways, 28)) {
                    AddWayNode(ways, 1);
                    Expect(ways, 28);
                    ParseValueList(ways);
                    ParseSubQueryPredicate(ways);
                    ListAddWithWayNode(saved, ways, 0);
                }
            } while (ways.Count != 0);
            // The result is everything gathered in saved: the zero-item copy plus the ways that
            // ended after one, two or more items.
            ways.MoveFrom(saved);
        } finally {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Picks among the single tokens 83, 84 and 85, tagged 0, 1 and 2. For example, with lookahead
    /// 84 only the second branch adds ways, and they come out tagged 1.
    /// </summary>
    protected void ParseSuffixAlternatives(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try {
            // The entry ways are moved out so that ways can serve as scratch space, which each
            // branch resets from saved with CopyFrom. A branch's Expect therefore cannot disturb
            // the branch after it.
            saved.MoveFrom(ways);
            WayPointList alternatives = WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 83)) {
                    AddWayNode(ways, 0);
                    Expect(ways, 83);
                    alternatives.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 84)) {
                    AddWayNode(ways, 1);
                    Expect(ways, 84);
                    alternatives.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 85)) {
                    AddWayNode(ways, 2);
                    Expect(ways, 85);
                    alternatives.AddFrom(ways);
                }
                // With no matching branch, alternatives holds nothing, and that empty set is what
                // ways receives.
                ways.MoveFrom(alternatives);
            } finally {
                WayPointListCache.Put(alternatives);
            }
        } finally {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Two forms. Branch 0 is expression, 87, expression, 88, expression, followed by more 87/88
    /// pairs. Branch 1 is 87, condition, 88, expression, followed by pairs whose first part is a
    /// condition.
    /// </summary>
    protected void ParseExpressionChain(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            WayPointList alternatives = WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                // The start set of branch 0 does not contain 87, so a lookahead of 87 selects only
                // branch 1 and the two forms never start on the same token.
                if (CheckLAToken(ways, new int[] { 1, 72, 66, 14, 136, 138, 134, 84, 71, 4, 15, 9, 5, 80, 81, 77, 130, 64, 137, 2, 16, 128, 83, 10, 12, 11, 85, 132, 35, 82, 13, 63, 135, 7, 133, 86, 127, 139 })) {
                    AddWayNode(ways, 0);
                    ParseExpression5(ways);
                    Expect(ways, 87);
                    ParseExpression5(ways);
                    Expect(ways, 88);
                    ParseExpression5(ways);
                    // The remaining pairs are open-ended. ParseBoundedPairs loops until ways is
                    // drained and keeps its zero-pair result when it sees 90 or 89.
                    ParseBoundedPairs(ways);
                    alternatives.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // This branch starts directly on 87, with no leading expression, and its first
                // part is parsed with ParseCondition.
                if (CheckLAToken(ways, 87)) {
                    AddWayNode(ways, 1);
                    Expect(ways, 87);
                    ParseCondition(ways);
                    Expect(ways, 88);
                    ParseExpression5(ways);
                    ParseBoundedPairsWithTail(ways);
                    alternatives.AddFrom(ways);
                }
                ways.MoveFrom(alternatives);
            } finally {
                WayPointListCache.Put(alternatives);
            }
        } finally {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Zero or more pairs of the form 87, expression, 88, expression. The zero-pair copy in saved
    /// is kept only when CheckLAToken sees 90 and 89, and each finished pair is added to saved with
    /// node 0.
    /// </summary>
    protected void ParseBoundedPairs(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, 90, 89)) {
                AddWayNode(saved, 0);
            }
            // The loop runs until ways is empty, as in the other repetition rules.
            do {
                if (CheckLAToken(ways, 87)) {
                    AddWayNode(ways, 1);
                    Expect(ways, 87);
                    ParseExpression5(ways);
                    Expect(ways, 88);
                    ParseExpression5(ways);
                    ListAddWithWayNode(saved, ways, 0);
                }
            } while (ways.Count != 0);
            ways.MoveFrom(saved);
        } finally {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Same loop as ParseBoundedPairs, but the part before 88 is parsed with ParseCondition instead
    /// of ParseExpression5. This matches the shape of branch 1 in ParseExpressionChain, which calls
    /// it.
    /// </summary>
    protected void ParseBoundedPairsWithTail(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, 90, 89)) {
                AddWayNode(saved, 0);
            }
            do {
                if (CheckLAToken(ways, 87)) {
                    AddWayNode(ways, 1);
                    Expect(ways, 87);
                    ParseCondition(ways);
                    Expect(ways, 88);
                    ParseExpression5(ways);
                    ListAddWithWayNode(saved, ways, 0);
                }
            } while (ways.Count != 0);
            ways.MoveFrom(saved);
        } finally {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional suffix of 89 followed by an expression. The skip copy survives only when 90 follows
    /// and is tagged 0; the taken path is tagged 1.
    /// </summary>
    protected void ParseOptionalSuffix(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, 90)) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, 89)) {
                AddWayNode(ways, 1);
                Expect(ways, 89);
                ParseExpression5(ways);
            }
            ways.AddFrom(saved);
        } finally {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Four single-token alternatives, 82, 83, 84 and 85, tagged 0 to 3. The tokens 83, 84 and 85
    /// are also in ParseSuffixAlternatives, where they are tagged 0 to 2, so token 84 yields node 2
    /// here but node 1 there.
    /// </summary>
    protected void ParseUnitKeyword(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            WayPointList alternatives = WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 82)) {
                    AddWayNode(ways, 0);
                    Expect(ways, 82);
                    alternatives.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 83)) {
                    AddWayNode(ways, 1);
                    Expect(ways, 83);
                    alternatives.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 84)) {
                    AddWayNode(ways, 2);
                    Expect(ways, 84);
                    alternatives.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 85)) {
                    AddWayNode(ways, 3);
                    Expect(ways, 85);
                    alternatives.AddFrom(ways);
                }
                ways.MoveFrom(alternatives);
            } finally {
                WayPointListCache.Put(alternatives);
            }
        } finally {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Zero or more items of token 28 followed by one expression, shaped like
    /// ParseOptionalMarkerThenItems. The zero-item copy is kept only when 36 follows.
    /// </summary>
    protected void ParseRepeatedKeyItems(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, 36)) {
                AddWayNode(saved, 0);
            }
            do {
                if (CheckLAToken(ways, 28)) {
                    AddWayNode(ways, 1);
                    Expect(ways, 28);
                    ParseExpression5(ways);
                    ListAddWithWayNode(saved, ways, 0);
                }
            } while (ways.Count != 0);
            ways.MoveFrom(saved);
        } finally {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Fourteen alternatives for a primary term, tagged 0 to 13. All of them run from the same
    /// saved copy, and every branch whose lookahead matches adds its ways to the pool.
    /// </summary>
    protected void ParsePrimaryTerm(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            WayPointList alternatives = WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                // Branch 0 consumes 133 and then an optional qualified spec, which may add no
                // tokens at all because its skip path is always kept.
                if (CheckLAToken(ways, 133)) {
                    AddWayNode(ways, 0);
                    Expect(ways, 133);
                    ParseQualifiedSpec(ways);
                    alternatives.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // Branches 1, 2 and 12 also need IsIDS(0) to be true. When it is false, these
                // branches are skipped whatever the lookahead.
                if (IsIDS(0) && CheckLAToken(ways, 134)) {
                    AddWayNode(ways, 1);
                    Expect(ways, 134);
                    alternatives.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (IsIDS(0) && CheckLAToken(ways, 135)) {
                    AddWayNode(ways, 2);
                    Expect(ways, 135);
                    alternatives.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 136)) {
                    AddWayNode(ways, 3);
                    Expect(ways, 136);
                    alternatives.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 137)) {
                    AddWayNode(ways, 4);
                    Expect(ways, 137);
                    alternatives.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 138)) {
                    AddWayNode(ways, 5);
                    Expect(ways, 138);
                    alternatives.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 139)) {
                    AddWayNode(ways, 6);
                    Expect(ways, 139);
                    alternatives.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // Branch 7 does not Expect token 7 itself; matching token 7 is left to ParseStar.
                if (CheckLAToken(ways, 7)) {
                    AddWayNode(ways, 7);
                    ParseStar(ways);
                    alternatives.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // Token 1 is followed by ParseOptionalFilter, and token 2 by ParseOptionalLimit.
                // Both optional parts accept 140 followed by a search condition.
                if (CheckLAToken(ways, 1)) {
                    AddWayNode(ways, 8);
                    Expect(ways, 1);
                    ParseOptionalFilter(ways);
                    alternatives.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 2)) {
                    AddWayNode(ways, 9);
                    Expect(ways, 2);
                    ParseOptionalLimit(ways);
                    alternatives.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // Branch 10 reads 128, 35, a type specifier, 36, a search condition, 129 and a
                // search condition, then calls ParseWayPairOptional.
                if (CheckLAToken(ways, 128)) {
                    AddWayNode(ways, 10);
                    Expect(ways, 128);
                    Expect(ways, 35);
                    ParseTypeSpecifier(ways);
                    Expect(ways, 36);
                    ParseSearchCondition(ways);
                    Expect(ways, 129);
                    ParseSearchCondition(ways);
                    ParseWayPairOptional(ways);
                    alternatives.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // Branch 11 reads 127 and 35, two inner choices, 36 and a search condition, then a
                // helper before 129, another search condition and a final helper.
                if (CheckLAToken(ways, 127)) {
                    AddWayNode(ways, 11);
                    Expect(ways, 127);
                    Expect(ways, 35);
                    ParseWayChoiceThree(ways);
                    ParseWayFourAlternatives(ways);
                    Expect(ways, 36);
                    ParseSearchCondition(ways);
                    ParseWayPairWithCode129(ways);
                    Expect(ways, 129);
                    ParseSearchCondition(ways);
                    ParseWayPairWithCode35(ways);
                    alternatives.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // Branch 12 starts on any of thirteen tokens and also needs IsIDS(0). It reads an
                // operand list, a value list and token 76, then calls ParseWayAlternativesG.
                if (IsIDS(0) && CheckLAToken(ways, new int[] { 9, 63, 10, 13, 16, 64, 15, 5, 12, 132, 11, 14, 4 })) {
                    AddWayNode(ways, 12);
                    ParseWayOperandList(ways);
                    ParseValueList(ways);
                    Expect(ways, 76);
                    ParseWayAlternativesG(ways);
                    alternatives.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 66)) {
                    AddWayNode(ways, 13);
                    Expect(ways, 66);
                    alternatives.AddFrom(ways);
                }
                // Moves the pooled ways from every matching branch back into ways; with no match,
                // nothing is pooled.
                ways.MoveFrom(alternatives);
            } finally {
                WayPointListCache.Put(alternatives);
            }
        } finally {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional tail after 133, consisting of a search condition, 129, a search condition and a
    /// bracketed spec. The tail is entered when the lookahead is one of seven tokens, and the skip
    /// copy is always kept with node 0.
    /// </summary>
    protected void ParseQualifiedSpec(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            // None of the seven start tokens is consumed here; the first ParseSearchCondition
            // begins at that token.
            if (CheckLAToken(ways, new int[] { 92, 91, 95, 94, 96, 93, 97 })) {
                AddWayNode(ways, 1);
                ParseSearchCondition(ways);
                Expect(ways, 129);
                ParseSearchCondition(ways);
                ParseBracketedSpec(ways);
            }
            ways.AddFrom(saved);
        } finally {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional 35, 1, 36 group with the skip path always kept, the same body as
    /// ParseRequiredPrefixGroup.
    /// </summary>
    protected void ParseBracketedSpec(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            if (CheckLAToken(ways, 35)) {
                AddWayNode(ways, 1);
                Expect(ways, 35);
                Expect(ways, 1);
                Expect(ways, 36);
            }
            ways.AddFrom(saved);
        } finally {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional tail of 140 followed by a search condition, with the skip path always kept.
    /// ParseOptionalLimit has the same body, so the two differ only in which branch of
    /// ParsePrimaryTerm calls them.
    /// </summary>
    protected void ParseOptionalFilter(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            if (CheckLAToken(ways, 140)) {
                AddWayNode(ways, 1);
                Expect(ways, 140);
                ParseSearchCondition(ways);
            }
            ways.AddFrom(saved);
        } finally {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Same body as ParseOptionalFilter. Changing one leaves the other unchanged, so a change meant
    /// for both has to be made twice.
    /// </summary>
    protected void ParseOptionalLimit(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            AddWayNode(saved, 0);
            if (CheckLAToken(ways, 140)) {
                AddWayNode(ways, 1);
                Expect(ways, 140);
                ParseSearchCondition(ways);
            }
            ways.AddFrom(saved);
        } finally {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Two alternatives: token 2 alone (tag 0), or token 1 followed by ParseFunctionCall (tag 1).
    /// </summary>
    protected void ParseTypeSpecifier(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            WayPointList alternatives = WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 2)) {
                    AddWayNode(ways, 0);
                    Expect(ways, 2);
                    alternatives.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 1)) {
                    AddWayNode(ways, 1);
                    Expect(ways, 1);
                    ParseFunctionCall(ways);
                    alternatives.AddFrom(ways);
                }
                ways.MoveFrom(alternatives);
            } finally {
                WayPointListCache.Put(alternatives);
            }
        } finally {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Five alternatives. Branches 3 and 4 both start on 81, so a lookahead of 81 runs both and
    /// pools their ways: one wants 81, 1 and ParseWayTermF, the other wants 81 and 2.
    /// </summary>
    protected void ParseFunctionCall(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try {
            saved.MoveFrom(ways);
            WayPointList alternatives = WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                // Branch 0 Expects none of its start tokens itself. ParseArgumentList tests 72 on
                // its own and keeps its skip path when 36 follows.
                if (CheckLAToken(ways, 72, 36)) {
                    AddWayNode(ways, 0);
                    ParseArgumentList(ways);
                    alternatives.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // Branch 1 also starts on 72, so it can run alongside branch 0. It requires 72, 1,
                // 1 and then ParseWayTermB.
                if (CheckLAToken(ways, 72)) {
                    AddWayNode(ways, 1);
                    Expect(ways, 72);
                    Expect(ways, 1);
                    Expect(ways, 1);
                    ParseWayTermB(ways);
                    alternatives.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // Branch 2 starts on 1 and continues with ParseWayTermD.
                if (CheckLAToken(ways, 1)) {
                    AddWayNode(ways, 2);
                    Expect(ways, 1);
                    ParseWayTermD(ways);
                    alternatives.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 81)) {
                    AddWayNode(ways, 3);
                    Expect(ways, 81);
                    Expect(ways, 1);
                    ParseWayTermF(ways);
                    alternatives.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, 81)) {
                    AddWayNode(ways, 4);
                    Expect(ways, 81);
                    Expect(ways, 2);
                    alternatives.AddFrom(ways);
                }
                ways.MoveFrom(alternatives);
            } finally {
                WayPointListCache.Put(alternatives);
            }
        } finally {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional group of 72 and 1 followed by ParseNestedArgument. The skip path survives only when
    /// 36 follows.
    /// </summary>
    protected void ParseArgumentList(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, 36)) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, 72)) {
                AddWayNode(ways, 1);
                Expect(ways, 72);
                Expect(ways, 1);
                ParseNestedArgument(ways);
            }
            ways.AddFrom(saved);
        } finally {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Same shape one level down: 72 and 1, then ParseNameChain. At each level the ways either end
    /// before 36 or go one level deeper.
    /// </summary>
    protected void ParseNestedArgument(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, 36)) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, 72)) {
                AddWayNode(ways, 1);
                Expect(ways, 72);
                Expect(ways, 1);
                ParseNameChain(ways);
            }
            ways.AddFrom(saved);
        } finally {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional token 1 followed by ParseQualifiedTail. The skip path is kept only before 36.
    /// </summary>
    protected void ParseNameChain(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, 36)) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, 1)) {
                AddWayNode(ways, 1);
                Expect(ways, 1);
                ParseQualifiedTail(ways);
            }
            ways.AddFrom(saved);
        } finally {
            WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional 81 and 1 followed by ParseWayTermA, the last link in the chain that
    /// ParseArgumentList starts. As before, the skip path needs 36 next.
    /// </summary>
    protected void ParseQualifiedTail(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, 36)) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, 81)) {
                AddWayNode(ways, 1);
                Expect(ways, 81);
                Expect(ways, 1);
                ParseWayTermA(ways);
            }
            ways.AddFrom(saved);
        } finally {
            WayPointListCache.Put(saved);
        }
    }
}
}
