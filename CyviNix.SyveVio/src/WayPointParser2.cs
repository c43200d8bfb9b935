/*
 * Grammar rules on BaseParser, each of which changes a WayPointList supplied by its caller in
 * place and then returns. Every rule returns at once on an empty list. Each borrows scratch lists
 * from Helpers.WayPointListCache and puts them back in a finally block, so a sub-rule that throws
 * still returns them. Three shapes recur: an optional part, where a copy of the entry list is set
 * aside and added back after the part is tried; a choice, where each alternative starts from the
 * same saved entry list and results are gathered in a second scratch list; and a repetition, a
 * do-while loop over a separator token or a start set. Rules call each other directly, so the
 * order of AddWayNode, Expect and sub-rule calls inside a branch is the order in which that branch
 * steps through its tokens.
 */
namespace CyviNix.SyveVio
{
internal partial class WayPointParser2 : CyviNix.SyveVio.BaseParser {
    /// <summary>
    /// Passes scanner and context on to BaseParser and adds no setup of its own.
    /// </summary>
    public WayPointParser2(CyviNix.SyveVio.BaseScanner scanner, CyviNix.SyveVio.BaseSQLContext context) : base(scanner, context) {
    }
    /// <summary>
    /// Zero or more items, each introduced by token 488. The state with no further item is kept in
    /// saved and is marked with node 0 only when saved passes the lookahead test for 380, 489, 381
    /// or 479.
    /// </summary>
    protected void ParseOptionalPrefixList(CyviNix.SyveVio.WayPointList list) {
        // An empty list leaves nothing to advance, so the caller's list is returned untouched;
        // every rule below opens with the same test.
        if (list.Count == 0) {
            return;
        }
        // The scratch list is taken from the shared cache and handed back in the finally block
        // whether the body finishes or a called rule throws, so it must not be used after Put.
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // This copy, taken before the loop, is the exit state used when no 488 item follows.
            saved.CopyFrom(list);
            if (CheckLAToken(saved, new int[]{380, 489, 381, 479})) {
                AddWayNode(saved, 0);
            }
            // The loop exits only when list.Count reaches 0. The body never clears list itself, so
            // leaving the loop depends on what CheckLAToken, Expect and ListAddWithWayNode do to
            // list.
            do {
                if (CheckLAToken(list, new int[]{488})) {
                    AddWayNode(list, 1);
                    Expect(list, 488);
                    // ListAddWithWayNode receives saved and list with node index 0, the same index
                    // the exit path used, so each item's result joins the exit state held in
                    // saved.
                    ListAddWithWayNode(saved, list, 0);
                }
            } while (list.Count != 0);
            // MoveFrom makes saved's contents the rule's result and replaces whatever the loop
            // left in list.
            list.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional ParseParenthesizedClause entered when 479 is next. The 479 token is not matched
    /// with Expect here and is left for that clause. The skip path in saved gets node 0 only for
    /// lookahead 489, 381 or 380.
    /// </summary>
    protected void ParseOptionalPrefixThenClause(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(list);
            if (CheckLAToken(saved, new int[]{489, 381, 380})) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(list, new int[]{479})) {
                AddWayNode(list, 1);
                ParseParenthesizedClause(list);
            }
            // AddFrom rather than MoveFrom keeps the taken path already in list and adds the skip
            // path beside it, so both outcomes reach the caller.
            list.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Node 0 is always marked on the skip path, and ParseLimitExpression runs on list when 301 is
    /// next, with 301 left for it. The steps match ParseLeadingNodeWithOptionalClause exactly.
    /// </summary>
    protected void ParseLeadingNodeWithOptionalEmu(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(list);
            AddWayNode(saved, 0);
            if (CheckLAToken(list, new int[]{301})) {
                AddWayNode(list, 1);
                ParseLimitExpression(list);
            }
            // Joins the path through the limit expression with the skip path; if 301 was not next,
            // list comes back with the skip path added to what it held.
            list.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Same loop as ParseOptionalPrefixList over separator 488, except that node 0 is marked on
    /// saved with no lookahead test, so the zero-item exit is always recorded.
    /// </summary>
    protected void ParseRepeatedSeparatedList(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(list);
            AddWayNode(saved, 0);
            do {
                if (CheckLAToken(list, new int[]{488})) {
                    AddWayNode(list, 1);
                    Expect(list, 488);
                    ListAddWithWayNode(saved, list, 0);
                }
            } while (list.Count != 0);
            list.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional single token 334. The skip path is marked only for a 27-token lookahead set, and
    /// that set is exactly the union of the four branch sets in ParseSelectorChoice.
    /// </summary>
    protected void ParseOptionalKeywordTerm(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(list);
            if (CheckLAToken(saved, new int[]{414, 514, 46, 542, 538, 543, 512, 510, 508, 254, 5, 509, 497, 541, 539, 248, 540, 536, 6, 498, 60, 4, 544, 545, 537, 97, 535})) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(list, new int[]{334})) {
                AddWayNode(list, 1);
                Expect(list, 334);
            }
            list.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Zero or more ParseGroupingClause items, each preceded by token 14. As in
    /// ParseRepeatedSeparatedList, the zero-item exit is marked without a lookahead test.
    /// ParseRepeatedItemsWithEna, ParseRepeatedItemsWithEmx and ParseRepeatedExpressions have the
    /// same form with another sub-rule.
    /// </summary>
    protected void ParseDelimitedItemList(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(list);
            AddWayNode(saved, 0);
            do {
                if (CheckLAToken(list, new int[]{14})) {
                    AddWayNode(list, 1);
                    Expect(list, 14);
                    // The item rule runs only after the separator has been matched, so it starts
                    // at the position following 14.
                    ParseGroupingClause(list);
                    ListAddWithWayNode(saved, list, 0);
                }
            } while (list.Count != 0);
            list.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Repeats the sequence ParseKeywordChoice, ParseOptionalSuffix, ParseSearchCondition with no
    /// separator token. The loop's lookahead set 257, 452, 155, 214 is exactly the set of tokens
    /// tested by ParseKeywordChoice's four branches, so an iteration starts only when one of those
    /// alternatives can apply.
    /// </summary>
    protected void ParseRepeatedAlternatives(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(list);
            AddWayNode(saved, 0);
            do {
                // The lookahead token is not matched here; ParseKeywordChoice consumes it in
                // whichever branch tests it.
                if (CheckLAToken(list, new int[]{257, 452, 155, 214})) {
                    AddWayNode(list, 1);
                    ParseKeywordChoice(list);
                    ParseOptionalSuffix(list);
                    ParseSearchCondition(list);
                    ListAddWithWayNode(saved, list, 0);
                }
            } while (list.Count != 0);
            list.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Choice among the single tokens 452, 155, 257 and 214, each branch tagged with its own index
    /// from 0 to 3 in that order.
    /// </summary>
    protected void ParseKeywordChoice(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // MoveFrom empties list into saved, so each branch below starts from a fresh copy of
            // the entry state rather than from another branch's result.
            saved.MoveFrom(list);
            // merged gathers, through AddFrom, the result of each branch whose lookahead matches.
            CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                // Resetting list from saved before every test keeps the branches independent;
                // without these copies a branch would start from the position the previous branch
                // reached.
                list.CopyFrom(saved);
                if (CheckLAToken(list, new int[]{452})) {
                    AddWayNode(list, 0);
                    Expect(list, 452);
                    merged.AddFrom(list);
                }
                list.CopyFrom(saved);
                if (CheckLAToken(list, new int[]{155})) {
                    AddWayNode(list, 1);
                    Expect(list, 155);
                    merged.AddFrom(list);
                }
                list.CopyFrom(saved);
                if (CheckLAToken(list, new int[]{257})) {
                    AddWayNode(list, 2);
                    Expect(list, 257);
                    merged.AddFrom(list);
                }
                list.CopyFrom(saved);
                if (CheckLAToken(list, new int[]{214})) {
                    AddWayNode(list, 3);
                    Expect(list, 214);
                    merged.AddFrom(list);
                }
                // No branch adds to merged when none of the four tokens is next, so list then
                // receives only what merged holds.
                list.MoveFrom(merged);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional single token 27, with the skip path marked only for lookahead 489, 381 or 380, the
    /// same guard ParseOptionalPrefixThenClause uses.
    /// </summary>
    protected void ParseOptionalSuffix(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(list);
            if (CheckLAToken(saved, new int[]{489, 381, 380})) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(list, new int[]{27})) {
                AddWayNode(list, 1);
                Expect(list, 27);
            }
            list.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Zero or more ParseHavingOrWhere items, each after token 14. The exit state is kept in saved
    /// and replaces list once the loop ends.
    /// </summary>
    protected void ParseRepeatedItemsWithEna(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(list);
            AddWayNode(saved, 0);
            do {
                if (CheckLAToken(list, new int[]{14})) {
                    AddWayNode(list, 1);
                    Expect(list, 14);
                    ParseHavingOrWhere(list);
                    ListAddWithWayNode(saved, list, 0);
                }
            } while (list.Count != 0);
            list.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional group on list: 489, ParseSelectItemsTail, then 490. The skip path gets node 0 only
    /// when 34 is next.
    /// </summary>
    protected void ParseParenthesizedOptional(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(list);
            if (CheckLAToken(saved, new int[]{34})) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(list, new int[]{489})) {
                AddWayNode(list, 1);
                Expect(list, 489);
                ParseSelectItemsTail(list);
                // 490 closes the group opened by 489 two steps earlier; both belong to the taken
                // branch only, never to the skip path.
                Expect(list, 490);
            }
            list.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Zero or more ParseSelectItemList items separated by token 14, with the same loop and exit
    /// handling as ParseRepeatedItemsWithEna.
    /// </summary>
    protected void ParseRepeatedItemsWithEmx(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(list);
            AddWayNode(saved, 0);
            do {
                if (CheckLAToken(list, new int[]{14})) {
                    AddWayNode(list, 1);
                    Expect(list, 14);
                    ParseSelectItemList(list);
                    ListAddWithWayNode(saved, list, 0);
                }
            } while (list.Count != 0);
            list.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Four-way choice: token 4, token 5, a ParseGroupByTail started by any of 24 tokens, or the
    /// sequence 6, 449, 7. The four lookahead sets do not overlap, and together they equal the set
    /// ParseOptionalKeywordTerm tests on its skip path.
    /// </summary>
    protected void ParseSelectorChoice(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(list);
            CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                list.CopyFrom(saved);
                if (CheckLAToken(list, new int[]{4})) {
                    AddWayNode(list, 0);
                    Expect(list, 4);
                    merged.AddFrom(list);
                }
                list.CopyFrom(saved);
                if (CheckLAToken(list, new int[]{5})) {
                    AddWayNode(list, 1);
                    Expect(list, 5);
                    merged.AddFrom(list);
                }
                list.CopyFrom(saved);
                // This lookahead token is not matched by Expect; ParseGroupByTail starts at it.
                if (CheckLAToken(list, new int[]{60, 414, 545, 508, 544, 97, 512, 543, 539, 510, 248, 497, 536, 514, 509, 537, 538, 498, 46, 542, 535, 541, 254, 540})) {
                    AddWayNode(list, 2);
                    ParseGroupByTail(list);
                    merged.AddFrom(list);
                }
                list.CopyFrom(saved);
                if (CheckLAToken(list, new int[]{6})) {
                    AddWayNode(list, 3);
                    Expect(list, 6);
                    // Branch 3 needs three tokens in a row, but only the first, 6, is tested
                    // before the branch is entered.
                    Expect(list, 449);
                    Expect(list, 7);
                    merged.AddFrom(list);
                }
                list.MoveFrom(merged);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Same steps as ParseLeadingNodeWithOptionalEmu: node 0 is always marked on the skip path, and
    /// ParseLimitExpression is tried when 301 is next.
    /// </summary>
    protected void ParseLeadingNodeWithOptionalClause(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(list);
            AddWayNode(saved, 0);
            if (CheckLAToken(list, new int[]{301})) {
                AddWayNode(list, 1);
                ParseLimitExpression(list);
            }
            list.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional ParseOperatorChoice. The guard tests 35 and 130, the same two tokens
    /// ParseOperatorChoice branches on, so the choice is entered only when one of its branches
    /// applies, and the token is consumed inside it.
    /// </summary>
    protected void ParseOptionalOperatorPair(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(list);
            AddWayNode(saved, 0);
            if (CheckLAToken(list, new int[]{35, 130})) {
                AddWayNode(list, 1);
                ParseOperatorChoice(list);
            }
            list.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Two-way choice with 35 as index 0 and 130 as index 1, built like ParseKeywordChoice.
    /// </summary>
    protected void ParseOperatorChoice(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(list);
            CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                list.CopyFrom(saved);
                if (CheckLAToken(list, new int[]{35})) {
                    AddWayNode(list, 0);
                    Expect(list, 35);
                    merged.AddFrom(list);
                }
                list.CopyFrom(saved);
                if (CheckLAToken(list, new int[]{130})) {
                    AddWayNode(list, 1);
                    Expect(list, 130);
                    merged.AddFrom(list);
                }
                list.MoveFrom(merged);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional token 491 followed by ParseKeywordPairChoice. Unlike ParseOptionalOperatorPair, the
    /// guard token is matched here with Expect, so the choice starts at the token after it.
    /// </summary>
    protected void ParseOptionalKeywordClause(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(list);
            AddWayNode(saved, 0);
            if (CheckLAToken(list, new int[]{491})) {
                AddWayNode(list, 1);
                Expect(list, 491);
                ParseKeywordPairChoice(list);
            }
            list.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Choice between 169 as index 0 and 492 as index 1. When neither token is next, no branch adds
    /// to merged.
    /// </summary>
    protected void ParseKeywordPairChoice(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(list);
            CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                list.CopyFrom(saved);
                if (CheckLAToken(list, new int[]{169})) {
                    AddWayNode(list, 0);
                    Expect(list, 169);
                    merged.AddFrom(list);
                }
                list.CopyFrom(saved);
                if (CheckLAToken(list, new int[]{492})) {
                    AddWayNode(list, 1);
                    Expect(list, 492);
                    merged.AddFrom(list);
                }
                list.MoveFrom(merged);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Two-way choice with no empty alternative. 380 or 381 leads into ParseFromClauseBody, which
    /// starts at that token, while 489 opens a ParseTableReferenceList closed by 490. The two
    /// lookahead sets are disjoint.
    /// </summary>
    protected void ParseOptionalSignedOrParenthesized(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(list);
            CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                list.CopyFrom(saved);
                if (CheckLAToken(list, new int[]{380, 381})) {
                    AddWayNode(list, 0);
                    ParseFromClauseBody(list);
                    merged.AddFrom(list);
                }
                list.CopyFrom(saved);
                if (CheckLAToken(list, new int[]{489})) {
                    AddWayNode(list, 1);
                    Expect(list, 489);
                    ParseTableReferenceList(list);
                    Expect(list, 490);
                    merged.AddFrom(list);
                }
                list.MoveFrom(merged);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional ParseOrderKeyword, entered when 176 is next and leaving 176 for that rule. The skip
    /// path always gets node 0.
    /// </summary>
    protected void ParseOptionalEngClause(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(list);
            AddWayNode(saved, 0);
            if (CheckLAToken(list, new int[]{176})) {
                AddWayNode(list, 1);
                ParseOrderKeyword(list);
            }
            list.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional clause of token 476 followed by ParseBooleanTerm. ParseOptionalEnhAfterKeyword and
    /// ParseOptionalEnhAfterOperator repeat this pattern with 194 and 325.
    /// </summary>
    protected void ParseOptionalEnhClause(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(list);
            AddWayNode(saved, 0);
            if (CheckLAToken(list, new int[]{476})) {
                AddWayNode(list, 1);
                Expect(list, 476);
                ParseBooleanTerm(list);
            }
            list.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional ParseFrameClause, entered when 185 is next without consuming it here. The skip path
    /// always gets node 0.
    /// </summary>
    protected void ParseOptionalEniClause(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(list);
            AddWayNode(saved, 0);
            if (CheckLAToken(list, new int[]{185})) {
                AddWayNode(list, 1);
                ParseFrameClause(list);
            }
            list.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional token 194 then ParseBooleanTerm, joined with the unconditional skip path.
    /// </summary>
    protected void ParseOptionalEnhAfterKeyword(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(list);
            AddWayNode(saved, 0);
            if (CheckLAToken(list, new int[]{194})) {
                AddWayNode(list, 1);
                Expect(list, 194);
                ParseBooleanTerm(list);
            }
            list.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional token 325 then ParseBooleanTerm, joined with the unconditional skip path.
    /// </summary>
    protected void ParseOptionalEnhAfterOperator(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(list);
            AddWayNode(saved, 0);
            if (CheckLAToken(list, new int[]{325})) {
                AddWayNode(list, 1);
                Expect(list, 325);
                ParseBooleanTerm(list);
            }
            list.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Choice of 381 as index 0 or 380 as index 1, the same pair included in several skip-path
    /// guards above.
    /// </summary>
    protected void ParseDirectionChoice(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(list);
            CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                list.CopyFrom(saved);
                if (CheckLAToken(list, new int[]{381})) {
                    AddWayNode(list, 0);
                    Expect(list, 381);
                    merged.AddFrom(list);
                }
                list.CopyFrom(saved);
                if (CheckLAToken(list, new int[]{380})) {
                    AddWayNode(list, 1);
                    Expect(list, 380);
                    merged.AddFrom(list);
                }
                list.MoveFrom(merged);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Choice with an empty alternative: branch 0 takes no token and is always added to merged,
    /// while 27 and 134 add branches 1 and 2. The result therefore always includes the entry state,
    /// even when 27 or 134 matches.
    /// </summary>
    protected void ParseOptionalSuffixes(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(list);
            CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                list.CopyFrom(saved);
                // The empty alternative marks node 0 on a fresh copy and needs no lookahead test.
                AddWayNode(list, 0);
                merged.AddFrom(list);
                list.CopyFrom(saved);
                if (CheckLAToken(list, new int[]{27})) {
                    AddWayNode(list, 1);
                    Expect(list, 27);
                    merged.AddFrom(list);
                }
                list.CopyFrom(saved);
                if (CheckLAToken(list, new int[]{134})) {
                    AddWayNode(list, 2);
                    Expect(list, 134);
                    merged.AddFrom(list);
                }
                list.MoveFrom(merged);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional clause opened by 432: ParseCondition, then ParseOptionalFlagClause, then
    /// ParseOptionalTerminatorPair, each working on the list left by the one before.
    /// </summary>
    protected void ParseOptionalGroupClause(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(list);
            AddWayNode(saved, 0);
            if (CheckLAToken(list, new int[]{432})) {
                AddWayNode(list, 1);
                Expect(list, 432);
                ParseCondition(list);
                // Both trailing rules are optional, one through an empty branch and one through a
                // skip path, so the clause can also end right after the condition.
                ParseOptionalFlagClause(list);
                ParseOptionalTerminatorPair(list);
            }
            list.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Choice form of an optional token: the empty branch 0 is always merged, and token 310 adds
    /// branch 1.
    /// </summary>
    protected void ParseOptionalFlagClause(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(list);
            CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                list.CopyFrom(saved);
                AddWayNode(list, 0);
                merged.AddFrom(list);
                list.CopyFrom(saved);
                if (CheckLAToken(list, new int[]{310})) {
                    AddWayNode(list, 1);
                    Expect(list, 310);
                    merged.AddFrom(list);
                }
                list.MoveFrom(merged);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional pair of tokens, 479 then 493. Only 479 is tested before the branch is entered, and
    /// node 0 always marks the skip path.
    /// </summary>
    protected void ParseOptionalTerminatorPair(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(list);
            AddWayNode(saved, 0);
            if (CheckLAToken(list, new int[]{479})) {
                AddWayNode(list, 1);
                Expect(list, 479);
                Expect(list, 493);
            }
            list.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional ParseArithmeticTail. The guard set is ParseOptionalKeywordTerm's 27-token set plus
    /// 489, and the matched token is left for ParseArithmeticTail.
    /// </summary>
    protected void ParseOptionalExpression(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(list);
            AddWayNode(saved, 0);
            if (CheckLAToken(list, new int[]{414, 514, 46, 542, 538, 543, 512, 510, 508, 254, 5, 509, 489, 497, 541, 539, 248, 540, 536, 6, 498, 60, 4, 544, 545, 537, 97, 535})) {
                AddWayNode(list, 1);
                ParseArithmeticTail(list);
            }
            list.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Two-way choice. Branch 0 is entered on a large start set that includes 489 and parses a
    /// condition followed by zero or more conditions separated by 14. Branch 1 is entered on 106 or
    /// 371 and runs ParseLeadingModifiers, then a group from 489 to 490 holding a condition and
    /// ParseDelimitedList. 106 and 371 are not in branch 0's set, so for a given lookahead token at
    /// most one branch applies.
    /// </summary>
    protected void ParseExpressionOrGroup(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(list);
            CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                list.CopyFrom(saved);
                if (CheckLAToken(list, new int[]{306, 9, 19, 187, 461, 498, 108, 248, 61, 368, 282, 160, 4, 539, 455, 244, 8, 6, 401, 165, 555, 7, 535, 526, 529, 540, 46, 112, 10, 427, 413, 499, 64, 382, 261, 525, 414, 118, 538, 497, 505, 553, 12, 243, 560, 3, 232, 17, 562, 520, 537, 478, 321, 314, 116, 109, 532, 60, 546, 441, 377, 500, 5, 541, 509, 226, 533, 274, 547, 549, 514, 531, 230, 545, 331, 558, 438, 285, 373, 158, 291, 557, 512, 543, 528, 530, 284, 559, 80, 456, 550, 496, 561, 254, 507, 70, 11, 97, 536, 49, 281, 179, 148, 110, 350, 111, 215, 554, 534, 426, 489, 542, 217, 508, 510, 383, 459, 556, 548, 2, 200, 527, 544})) {
                    AddWayNode(list, 0);
                    ParseCondition(list);
                    ParseRepeatedExpressions(list);
                    merged.AddFrom(list);
                }
                list.CopyFrom(saved);
                if (CheckLAToken(list, new int[]{106, 371})) {
                    AddWayNode(list, 1);
                    // 106 or 371 is not matched here; ParseLeadingModifiers starts at it, and
                    // Expect(489) follows directly after it.
                    ParseLeadingModifiers(list);
                    Expect(list, 489);
                    ParseCondition(list);
                    ParseDelimitedList(list);
                    Expect(list, 490);
                    merged.AddFrom(list);
                }
                list.MoveFrom(merged);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Zero or more ParseCondition items, each after token 14. Branch 0 of ParseExpressionOrGroup
    /// uses it after its first condition.
    /// </summary>
    protected void ParseRepeatedExpressions(CyviNix.SyveVio.WayPointList list) {
        if (list.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(list);
            // Node 0 marks the exit with no further items and is recorded before the loop, so an
            // empty repetition is still a result.
            AddWayNode(saved, 0);
            do {
                if (CheckLAToken(list, new int[]{14})) {
                    AddWayNode(list, 1);
                    Expect(list, 14);
                    ParseCondition(list);
                    ListAddWithWayNode(saved, list, 0);
                }
            } while (list.Count != 0);
            list.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
}
}
