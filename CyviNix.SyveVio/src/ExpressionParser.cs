/*
 * Implements grammar rules for a parser that follows several candidate parse states at once. Each
 * method takes a WayPointList of live states and narrows it with lookahead tests (CheckLAToken)
 * and token matches (Expect). It tags the branch each state took with AddWayNode and leaves the
 * surviving states in the same list for the caller. Three shapes recur: an optional part copies
 * the list, tags the copy as the skip branch and merges it back afterwards; a choice reloads the
 * list from a snapshot before each branch and joins the survivors; a repetition led by a separator
 * token loops until the list is empty. Scratch lists are rented from WayPointListCache and
 * returned in finally blocks.
 */
namespace CyviNix.SyveVio
{
internal partial class ExpressionParser : CyviNix.SyveVio.BaseParser {
    /// <summary>
    /// Hands scanner and context straight to BaseParser; the constructor adds no setup of its own.
    /// </summary>
    public ExpressionParser(CyviNix.SyveVio.BaseScanner scanner, CyviNix.SyveVio.BaseSQLContext context) : base(scanner, context) {
    }

    /// <summary>
    /// Parses zero or more 27 tokens, but the path that stops before any 27 is kept only for states
    /// whose next token is 45 or 41. Other states must begin with 27 to continue. Example: a state
    /// facing 45 leaves as the tag-0 copy held in saved, while a state facing 27 goes through the
    /// loop instead.
    /// </summary>
    protected void ParseCommaListWithOptionalPrefix(CyviNix.SyveVio.WayPointList wayPoints) {
        // An empty list means no live states, so no scratch list is rented and the caller gets the
        // empty list back; every parse method below opens with this same test.
        if (wayPoints.Count == 0) {
            return;
        }
        // Rented scratch list; the finally block returns it to the cache even when Expect or a
        // nested rule throws, so no reference to it may outlive this call.
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // Snapshot of the incoming states taken before the loop works on wayPoints; it also
            // serves as the accumulator that ListAddWithWayNode is given on each pass.
            saved.CopyFrom(wayPoints);
            // The lookahead test runs on the snapshot rather than on wayPoints, so only states
            // facing 45 or 41 get the tag-0 stop path; this set equals the two entry tokens of
            // ParseAlternativesTokens45And41.
            if (CheckLAToken(saved, new int[] {
                45,
                41
            })) {
                AddWayNode(saved, 0);
            }
            // The loop ends only when wayPoints has no states left. Each pass that finds 27 tags
            // branch 1, consumes the token and hands the continued states, together with saved, to
            // ListAddWithWayNode under tag 0.
            do {
                if (CheckLAToken(wayPoints, new int[] {
                    27
                })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 27);
                    // Passing saved here is what lets the results of every repetition end up in
                    // the same list that is returned below.
                    ListAddWithWayNode(saved, wayPoints, 0);
                }
            } while (wayPoints.Count != 0);
            // Hands the accumulated paths back to the caller through wayPoints, before saved goes
            // back to the cache in the finally block.
            wayPoints.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional part started by token 35. The copy in saved is tagged 0 as the skip path; the
    /// original states are tagged 1 and continue into ParseParenthesizedExpression when 35 is next;
    /// then both sets are merged.
    /// </summary>
    protected void ParseOptionalTrailing35(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // CopyFrom leaves wayPoints intact for the taken branch, while saved holds the
            // separate skip branch.
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            // No Expect(35) follows this check, so ParseParenthesizedExpression starts with 35
            // still as the next token; elsewhere in this class, consuming a token needs an
            // explicit Expect after the same kind of check.
            if (CheckLAToken(wayPoints, new int[] {
                35
            })) {
                AddWayNode(wayPoints, 1);
                ParseParenthesizedExpression(wayPoints);
            }
            // Merges the skip states into the survivors of the taken branch, so both readings stay
            // live for later rules to narrow.
            wayPoints.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Same optional shape as ParseOptionalTrailing35, with token 28 leading into
    /// ParseLeadingKeywords; no Expect is issued, so that rule begins with 28 as the next token.
    /// </summary>
    protected void ParseOptionalTrailing28(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            if (CheckLAToken(wayPoints, new int[] {
                28
            })) {
                AddWayNode(wayPoints, 1);
                ParseLeadingKeywords(wayPoints);
            }
            wayPoints.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Same optional shape, with token 29 leading into ParseKeywordThenExpression, which starts
    /// with 29 still unconsumed; the skip copy is tagged 0 and merged back at the end.
    /// </summary>
    protected void ParseOptionalTrailing29(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            if (CheckLAToken(wayPoints, new int[] {
                29
            })) {
                AddWayNode(wayPoints, 1);
                ParseKeywordThenExpression(wayPoints);
            }
            wayPoints.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Parses zero or more 27 tokens. Unlike ParseCommaListWithOptionalPrefix, the stop path is
    /// offered to every incoming state with no lookahead condition. Example: states facing 27 27
    /// followed by another token pass through the loop body twice.
    /// </summary>
    protected void ParseCommaList27(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            // Unconditional tag 0: the list may end right here, before any 27 is read.
            AddWayNode(saved, 0);
            do {
                if (CheckLAToken(wayPoints, new int[] {
                    27
                })) {
                    // Tag 1 marks a state that took another repetition; Expect then consumes the
                    // 27 the check only peeked at.
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 27);
                    ListAddWithWayNode(saved, wayPoints, 0);
                }
            } while (wayPoints.Count != 0);
            wayPoints.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Repetition led by token 39, with the zero-item path always kept. Each item is 39, then the
    /// optional 40 handled by ParseOptionalSignAndParen40, then ParseUnaryExpression2.
    /// </summary>
    protected void ParseListWithBracketedClause39(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            do {
                if (CheckLAToken(wayPoints, new int[] {
                    39
                })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 39);
                    // The optional 40 is tried before the unary expression, so states both with
                    // and without a 40 reach ParseUnaryExpression2 on the same pass.
                    ParseOptionalSignAndParen40(wayPoints);
                    ParseUnaryExpression2(wayPoints);
                    // Stores the states that finished this item, together with saved, before the
                    // loop checks for another 39.
                    ListAddWithWayNode(saved, wayPoints, 0);
                }
            } while (wayPoints.Count != 0);
            wayPoints.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional single token 40, where the skip path is kept only for states whose next token is 45
    /// or 41. A state facing any other token must match 40 to continue. Example: next token 41
    /// keeps the tag-0 copy; next token 40 takes branch 1 and consumes it.
    /// </summary>
    protected void ParseOptionalSignAndParen40(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            // As in ParseCommaListWithOptionalPrefix, this test reads the snapshot, so it decides
            // only whether the skip copy gets tagged.
            if (CheckLAToken(saved, new int[] {
                45,
                41
            })) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(wayPoints, new int[] {
                40
            })) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 40);
            }
            // Merges the conditional skip copy with the states that consumed 40.
            wayPoints.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Zero or more items, each led by 34 and followed by ParseValueExpression.
    /// ParseRepeatedSuffix34, ParseRepeatedItemsAlt34, ParseRepeatedItems34Alt and
    /// ParseRepeatedItemsAfterSelect run the same loop with a different item rule.
    /// </summary>
    protected void ParseRepeatedItems34(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            do {
                if (CheckLAToken(wayPoints, new int[] {
                    34
                })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 34);
                    // The value expression is parsed only on states that have already consumed the
                    // 34, so a trailing 34 with no expression after it cannot finish a pass.
                    ParseValueExpression(wayPoints);
                    ListAddWithWayNode(saved, wayPoints, 0);
                }
            } while (wayPoints.Count != 0);
            wayPoints.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Choice between two branches: 30 then 31 (tag 0), or 32, 33, an alias and any aliases led by
    /// 34 (tag 1). There is no empty branch; only these two blocks add states to result.
    /// </summary>
    protected void ParseOptionalParenOrBracketPair(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // MoveFrom parks the incoming states in saved. Each branch then reloads wayPoints from
            // this snapshot, so tokens consumed by one branch do not shift the start of the next.
            saved.MoveFrom(wayPoints);
            // Gathers the survivors of every branch; if both checks pass, both branches add
            // states, so any ambiguity is passed on to the caller and not resolved here.
            CyviNix.SyveVio.WayPointList result = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[] {
                    30
                })) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 30);
                    Expect(wayPoints, 31);
                    // Copies this branch's survivors out before wayPoints is reloaded for the next
                    // alternative.
                    result.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[] {
                    32
                })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 32);
                    Expect(wayPoints, 33);
                    // The tag-1 branch takes one alias, then ParseRepeatedSuffix34 accepts zero or
                    // more further aliases, each led by 34.
                    ParseAlias(wayPoints);
                    ParseRepeatedSuffix34(wayPoints);
                    result.AddFrom(wayPoints);
                }
                // Returns the union of branch survivors to the caller through wayPoints.
                wayPoints.MoveFrom(result);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(result);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Zero or more aliases, each led by 34; the stop path is always kept, so a single alias before
    /// this call is enough.
    /// </summary>
    protected void ParseRepeatedSuffix34(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            do {
                if (CheckLAToken(wayPoints, new int[] {
                    34
                })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 34);
                    ParseAlias(wayPoints);
                    ListAddWithWayNode(saved, wayPoints, 0);
                }
            } while (wayPoints.Count != 0);
            wayPoints.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Three-way choice: token 4 (tag 0), token 5 (tag 1), or any token in the long set, which goes
    /// to ParseOperator (tag 2). The long set holds neither 4 nor 5, so at most one branch adds
    /// states for a given lookahead. Example: next token 5 runs only branch 1, and next token 14
    /// runs only branch 2.
    /// </summary>
    protected void ParseAlternativesTokens4And5(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList result = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                // Reset to the starting states before the first alternative, as before each of the
                // others.
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[] {
                    4
                })) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 4);
                    result.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[] {
                    5
                })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 5);
                    result.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                // Entry set for ParseOperator. Adding 4 or 5 here would let two branches run on
                // the same input and merge both of their results.
                if (CheckLAToken(wayPoints, new int[] {
                    158,
                    174,
                    156,
                    14,
                    153,
                    11,
                    90,
                    168,
                    172,
                    69,
                    92,
                    146,
                    145,
                    167,
                    106,
                    144,
                    12,
                    15,
                    152,
                    143,
                    169,
                    171,
                    154,
                    159,
                    142,
                    88,
                    87,
                    13,
                    155,
                    107,
                    86,
                    161,
                    149,
                    165,
                    166,
                    164,
                    170,
                    18,
                    160,
                    105,
                    150,
                    148,
                    16,
                    147,
                    162,
                    157,
                    163,
                    104,
                    93,
                    103,
                    68,
                    173,
                    108,
                    17,
                    151
                })) {
                    // The operator branch consumes nothing itself; ParseOperator reads the token
                    // that passed this check.
                    AddWayNode(wayPoints, 2);
                    ParseOperator(wayPoints);
                    result.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(result);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(result);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Same steps as ParseOptionalTrailing35: the skip copy is tagged 0, branch 1 goes into
    /// ParseParenthesizedExpression when 35 is next, and both are merged.
    /// </summary>
    protected void ParseOptionalTrailingAlt35(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            if (CheckLAToken(wayPoints, new int[] {
                35
            })) {
                AddWayNode(wayPoints, 1);
                ParseParenthesizedExpression(wayPoints);
            }
            wayPoints.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Same steps as ParseOptionalTrailing28: the skip copy is tagged 0, branch 1 goes into
    /// ParseLeadingKeywords when 28 is next, and both are merged.
    /// </summary>
    protected void ParseOptionalTrailingAlt28(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            if (CheckLAToken(wayPoints, new int[] {
                28
            })) {
                AddWayNode(wayPoints, 1);
                ParseLeadingKeywords(wayPoints);
            }
            wayPoints.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Zero or more table references parsed by ParseTableReference2, each led by 34; the stop path
    /// is always kept.
    /// </summary>
    protected void ParseRepeatedItemsAlt34(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            do {
                if (CheckLAToken(wayPoints, new int[] {
                    34
                })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 34);
                    ParseTableReference2(wayPoints);
                    ListAddWithWayNode(saved, wayPoints, 0);
                }
            } while (wayPoints.Count != 0);
            wayPoints.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Two-way choice in which both branches can run. The first set (tag 0, ParseAlias) contains
    /// both 5 and 4, and the second (tag 1, ParseIdentifierToken) is 5 or 7. Example: next token 5
    /// passes both checks, so the survivors of both rules go into result; next token 7 runs only
    /// branch 1, and next token 4 runs only branch 0.
    /// </summary>
    protected void ParseAlternativesTokens5And7(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList result = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[] {
                    158,
                    174,
                    156,
                    14,
                    104,
                    108,
                    153,
                    11,
                    90,
                    168,
                    172,
                    69,
                    92,
                    146,
                    145,
                    167,
                    106,
                    144,
                    12,
                    5,
                    152,
                    143,
                    169,
                    171,
                    154,
                    159,
                    142,
                    88,
                    87,
                    13,
                    155,
                    107,
                    86,
                    161,
                    149,
                    165,
                    166,
                    164,
                    170,
                    18,
                    160,
                    105,
                    150,
                    148,
                    16,
                    147,
                    162,
                    157,
                    163,
                    4,
                    93,
                    103,
                    68,
                    173,
                    15,
                    17,
                    151
                })) {
                    // Neither branch calls Expect, so the rule each one calls reads the token that
                    // passed its check.
                    AddWayNode(wayPoints, 0);
                    ParseAlias(wayPoints);
                    result.AddFrom(wayPoints);
                }
                // Reloading from saved lets the identifier branch see the same states as the alias
                // branch, even when the alias branch has already consumed input.
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[] {
                    5,
                    7
                })) {
                    AddWayNode(wayPoints, 1);
                    ParseIdentifierToken(wayPoints);
                    result.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(result);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(result);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional 37 or 38. The guard accepts either token, ParseAlternativesTokens37And38 then picks
    /// the one that matches, and the skip copy is tagged 0 as usual.
    /// </summary>
    protected void ParseOptionalTokens38Or37(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            if (CheckLAToken(wayPoints, new int[] {
                38,
                37
            })) {
                AddWayNode(wayPoints, 1);
                ParseAlternativesTokens37And38(wayPoints);
            }
            wayPoints.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Choice of exactly one token: 37 under tag 0 or 38 under tag 1. The two checks do not
    /// overlap, so at most one branch adds states for a given lookahead.
    /// </summary>
    protected void ParseAlternativesTokens37And38(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList result = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[] {
                    37
                })) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 37);
                    result.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[] {
                    38
                })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 38);
                    result.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(result);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(result);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Choice between a joined-table form started by 45 (tag 0) and an operand enclosed by 41 and
    /// 42 (tag 1). Branch 0 has no Expect(45), so ParseJoinedTable starts with 45 still next.
    /// Branch 1 consumes 41 itself and requires 42 after the operand.
    /// </summary>
    protected void ParseAlternativesTokens45And41(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList result = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[] {
                    45
                })) {
                    AddWayNode(wayPoints, 0);
                    ParseJoinedTable(wayPoints);
                    result.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[] {
                    41
                })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 41);
                    ParseOperand(wayPoints);
                    // The closing token is matched only after ParseOperand has finished, so an
                    // operand that leaves anything other than 42 next ends this branch.
                    Expect(wayPoints, 42);
                    result.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(result);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(result);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional clause started by 56, handed to ParseOnClause with 56 not yet consumed; the skip
    /// path is always kept.
    /// </summary>
    protected void ParseOptionalClause56(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            if (CheckLAToken(wayPoints, new int[] {
                56
            })) {
                AddWayNode(wayPoints, 1);
                ParseOnClause(wayPoints);
            }
            wayPoints.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional clause where 43 is consumed here before ParseWhereClause runs, unlike the 56 and 51
    /// clauses, whose called rules start at the token.
    /// </summary>
    protected void ParseOptionalClause43(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            if (CheckLAToken(wayPoints, new int[] {
                43
            })) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 43);
                ParseWhereClause(wayPoints);
            }
            wayPoints.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional clause: ParseHavingClause receives the states with 51 still next, and the tag-0
    /// skip copy is merged back afterwards.
    /// </summary>
    protected void ParseOptionalClause51(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            if (CheckLAToken(wayPoints, new int[] {
                51
            })) {
                AddWayNode(wayPoints, 1);
                ParseHavingClause(wayPoints);
            }
            wayPoints.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Same shape as ParseOptionalClause43 but led by 44; both clauses feed ParseWhereClause after
    /// consuming their leading token.
    /// </summary>
    protected void ParseOptionalClause44(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            if (CheckLAToken(wayPoints, new int[] {
                44
            })) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 44);
                ParseWhereClause(wayPoints);
            }
            wayPoints.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional pair of tokens: 46 followed directly by token 2, with nothing between them.
    /// </summary>
    protected void ParseOptionalClause46(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            if (CheckLAToken(wayPoints, new int[] {
                46
            })) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 46);
                Expect(wayPoints, 2);
            }
            wayPoints.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional clause: one of 47, 28 or 48, chosen by ParseAlternativesTokens47To48, followed by
    /// token 2. The guard set must stay equal to the union of that method's branch tokens, or a
    /// guarded state could find no branch to take.
    /// </summary>
    protected void ParseOptionalClauseWith47Or48Or28(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            if (CheckLAToken(wayPoints, new int[] {
                47,
                48,
                28
            })) {
                AddWayNode(wayPoints, 1);
                ParseAlternativesTokens47To48(wayPoints);
                // Token 2 is required after whichever keyword branch succeeded, so it is matched
                // once here and not inside each alternative.
                Expect(wayPoints, 2);
            }
            wayPoints.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Branch tags follow the order of the blocks, not the numeric order of the tokens: 47 is tag
    /// 0, 28 is tag 1 and 48 is tag 2. Reordering the blocks changes the tags that AddWayNode
    /// records.
    /// </summary>
    protected void ParseAlternativesTokens47To48(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList result = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[] {
                    47
                })) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 47);
                    result.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[] {
                    28
                })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 28);
                    result.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[] {
                    48
                })) {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 48);
                    result.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(result);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(result);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional single token from 40, 49 or 50. Branch 0 has no check and consumes nothing, so
    /// every incoming state survives as the empty choice, while tags 1 to 3 each consume their own
    /// token. Example: next token 49 yields both the tag-0 state and the tag-2 state after 49.
    /// </summary>
    protected void ParseAlternativesTokens40To50(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList result = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(saved);
                // Empty alternative, added before any lookahead test; it is what makes the whole
                // choice optional.
                AddWayNode(wayPoints, 0);
                result.AddFrom(wayPoints);
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[] {
                    40
                })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 40);
                    result.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[] {
                    49
                })) {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 49);
                    result.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[] {
                    50
                })) {
                    AddWayNode(wayPoints, 3);
                    Expect(wayPoints, 50);
                    result.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(result);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(result);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional sort key: the skip path is always kept, and branch 1 runs ParseSortKey when the
    /// next token is in the set, which includes 41, 81, 4 and 5.
    /// </summary>
    protected void ParseOptionalClauseWithValueList(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            if (CheckLAToken(wayPoints, new int[] {
                158,
                174,
                156,
                14,
                104,
                108,
                81,
                153,
                11,
                90,
                168,
                172,
                69,
                92,
                41,
                145,
                167,
                106,
                144,
                12,
                5,
                152,
                143,
                169,
                171,
                154,
                159,
                142,
                88,
                87,
                13,
                155,
                107,
                86,
                161,
                149,
                165,
                166,
                164,
                170,
                18,
                160,
                105,
                150,
                148,
                16,
                147,
                162,
                157,
                146,
                163,
                4,
                93,
                103,
                68,
                173,
                15,
                17,
                151
            })) {
                AddWayNode(wayPoints, 1);
                // ParseSortKey starts with the token that passed the check, since nothing here
                // consumes it.
                ParseSortKey(wayPoints);
            }
            wayPoints.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Zero or more items, each led by 65 and parsed by ParseLikeExpression; the stop path is
    /// always kept.
    /// </summary>
    protected void ParseRepeatedItems65(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            do {
                if (CheckLAToken(wayPoints, new int[] {
                    65
                })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 65);
                    ParseLikeExpression(wayPoints);
                    ListAddWithWayNode(saved, wayPoints, 0);
                }
            } while (wayPoints.Count != 0);
            wayPoints.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Zero or more additive expressions, each led by 34; the stop path is always kept.
    /// </summary>
    protected void ParseRepeatedItems34Alt(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            do {
                if (CheckLAToken(wayPoints, new int[] {
                    34
                })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 34);
                    ParseAdditiveExpression(wayPoints);
                    ListAddWithWayNode(saved, wayPoints, 0);
                }
            } while (wayPoints.Count != 0);
            wayPoints.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Choice between an empty list (tag 0) and a list of ParseOrderByItemList items separated by
    /// 34 (tag 1). The empty list is offered only while AllowEmptySelectList is true and consumes
    /// nothing; the item list runs when the next token is in the set. With the flag false there is
    /// no empty branch, so a state whose next token is outside the set adds nothing to result.
    /// </summary>
    protected void ParseOptionalEmptyOrSelectList(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList result = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(saved);
                // This branch tests a parser flag, not a lookahead token, so whether the empty
                // choice is offered depends on parser state and not on the input.
                if (AllowEmptySelectList) {
                    AddWayNode(wayPoints, 0);
                    result.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[] {
                    107,
                    168,
                    170,
                    16,
                    173,
                    13,
                    169,
                    180,
                    4,
                    87,
                    140,
                    160,
                    148,
                    2,
                    175,
                    52,
                    159,
                    17,
                    176,
                    138,
                    86,
                    11,
                    167,
                    162,
                    60,
                    151,
                    171,
                    178,
                    95,
                    14,
                    161,
                    69,
                    142,
                    152,
                    77,
                    85,
                    153,
                    179,
                    177,
                    164,
                    68,
                    71,
                    172,
                    94,
                    165,
                    166,
                    147,
                    150,
                    10,
                    98,
                    158,
                    5,
                    88,
                    143,
                    41,
                    156,
                    104,
                    8,
                    103,
                    9,
                    108,
                    97,
                    146,
                    92,
                    3,
                    137,
                    154,
                    82,
                    106,
                    12,
                    81,
                    96,
                    15,
                    18,
                    174,
                    7,
                    163,
                    76,
                    149,
                    90,
                    155,
                    144,
                    145,
                    61,
                    157,
                    105,
                    181,
                    93
                })) {
                    AddWayNode(wayPoints, 1);
                    // The first item is required on this branch; ParseRepeatedItemsAfterSelect
                    // then keeps its stop path, so one item on its own is enough.
                    ParseOrderByItemList(wayPoints);
                    ParseRepeatedItemsAfterSelect(wayPoints);
                    result.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(result);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(result);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Zero or more further items, each led by 34 and parsed by ParseOrderByItemList, after the
    /// first item read in ParseOptionalEmptyOrSelectList.
    /// </summary>
    protected void ParseRepeatedItemsAfterSelect(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            do {
                if (CheckLAToken(wayPoints, new int[] {
                    34
                })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 34);
                    ParseOrderByItemList(wayPoints);
                    // Stores the states that finished this item, together with saved, before the
                    // loop looks for the next 34.
                    ListAddWithWayNode(saved, wayPoints, 0);
                }
            } while (wayPoints.Count != 0);
            wayPoints.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
}
}
