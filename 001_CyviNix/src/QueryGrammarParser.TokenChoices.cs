internal partial class QueryGrammarParser : CyviNix.SyveVio.BaseParser
{
    /// <summary>
    /// Handles an optional element by following two routes at once from the same starting
    /// positions. A copy of the incoming positions is the "skip" route and the original list is the
    /// "take" route. The two routes are merged at the end, so positions that skipped the element
    /// and positions that parsed it both carry on to the caller's next step.
    /// </summary>
    protected void ParseOptionalLeadingPrefix(CyviNix.SyveVio.WayPointList ways)
    {
        // With no live positions there is nothing to extend, so the method returns before taking a
        // list from the cache. All the other methods in this file start with the same guard, which
        // lets an empty list pass through a chain of calls without doing anything.
        if (ways.Count == 0) {
            return;
        }
        // The skip list comes from a shared cache. The finally block below hands it back even if a
        // nested parse throws, so every Get is paired with exactly one Put.
        CyviNix.SyveVio.WayPointList skipWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // The skip route must begin at the same positions as the take route. Copying here,
            // before ways is advanced, keeps the skipped positions from picking up any progress
            // that the take route makes.
            skipWays.CopyFrom(ways);
            // Tokens 188 and 255 are the lookahead that marks the skip route. The check only
            // decides whether branch index 0 is recorded. The copied positions are merged back
            // further down whether or not this check succeeds.
            if (CheckLAToken(skipWays, new int[]{ 188, 255 })) {
                AddWayNode(skipWays, 0);
            }
            // Token 159 selects the take route, recorded as branch index 1. Nothing here consumes
            // 159. ParseParenthesizedGroup starts from the same positions the lookahead was
            // checked on.
            if (CheckLAToken(ways, new int[]{ 159 })) {
                AddWayNode(ways, 1);
                ParseParenthesizedGroup(ways);
            }
            // The skipped positions are added to whatever ways holds after the take route. For
            // example, if ways starts with one position and the take route advances it, ways ends
            // with two entries: the advanced one and the untouched copy.
            ways.AddFrom(skipWays);
        } finally {
            // The skip list goes back to the cache only after its contents have been merged into
            // ways. Returning it earlier would merge from a list the cache may already have handed
            // out again.
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipWays);
        }
    }
    /// <summary>
    /// Follows the same optional-element pattern as ParseOptionalLeadingPrefix. Here the skip route
    /// is marked by 255 alone, and the take route by 188. Token 188 is also one of the two skip
    /// tokens in ParseOptionalLeadingPrefix.
    /// </summary>
    protected void ParseOptionalTrailingPrefix(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList skipWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // The copy is taken before Expect consumes anything, so the skip route still sits
            // before token 188.
            skipWays.CopyFrom(ways);
            // Token 255 gets branch index 0 on the skip copy. The copy is merged back further down
            // even when this check fails.
            if (CheckLAToken(skipWays, new int[]{ 255 })) {
                AddWayNode(skipWays, 0);
            }
            // Unlike the leading variant, this branch consumes its token itself. It calls Expect
            // on 188 and then ParseIntervalClause runs on the advanced positions.
            if (CheckLAToken(ways, new int[]{ 188 })) {
                AddWayNode(ways, 1);
                Expect(ways, 188);
                ParseIntervalClause(ways);
            }
            // The merge joins positions that passed over the 188-plus-interval part with positions
            // that never entered it, so both readings stay alive.
            ways.AddFrom(skipWays);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipWays);
        }
    }
    /// <summary>
    /// Explores every alternative whose lookahead matches, not just the first one, and returns the
    /// union of their results. startWays keeps the incoming positions and resultWays collects each
    /// successful alternative. Each alternative is rebuilt from startWays so it does not see
    /// another alternative's progress. Here there are two alternatives, tokens 223 and 253,
    /// recorded as branch indices 0 and 1.
    /// </summary>
    protected void ParseAlternativeOperatorPair(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList startWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // startWays takes over the incoming positions. From here on, ways is only a work list
            // that is refilled from startWays before each alternative.
            startWays.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList resultWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                // This reset matters. Without it, the second alternative would start from
                // positions already advanced past 223 rather than from the original ones.
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 223 })) {
                    AddWayNode(ways, 0);
                    Expect(ways, 223);
                    // Each alternative's advanced positions are appended rather than assigned, so
                    // several matching alternatives can all contribute.
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 253 })) {
                    AddWayNode(ways, 1);
                    Expect(ways, 253);
                    resultWays.AddFrom(ways);
                }
                // ways receives only what the alternatives collected. If neither 223 nor 253
                // matched, the caller gets an empty list and later methods return at their guards.
                ways.MoveFrom(resultWays);
            } finally {
                // The inner finally returns resultWays and the outer one returns startWays. Both
                // pooled lists go back to the cache even if Expect throws partway through.
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultWays);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startWays);
        }
    }
    /// <summary>
    /// Uses the same collect-all-matches pattern with three single-token alternatives: 127, 212 and
    /// 40, recorded as branch indices 0, 1 and 2. For example, a lookahead of 212 fails the first
    /// check, adds index 1, consumes 212 and appends the result. The third check then starts again
    /// from the original positions.
    /// </summary>
    protected void ParseThreeWayAlternative(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList startWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            startWays.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList resultWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 127 })) {
                    AddWayNode(ways, 0);
                    Expect(ways, 127);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 212 })) {
                    AddWayNode(ways, 1);
                    Expect(ways, 212);
                    resultWays.AddFrom(ways);
                }
                // The third alternative is reset to the starting positions like the others, so the
                // order of the three checks does not affect which positions each one sees.
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 40 })) {
                    AddWayNode(ways, 2);
                    Expect(ways, 40);
                    resultWays.AddFrom(ways);
                }
                // The result is the union of the alternatives that matched, in check order. With
                // no match it is empty.
                ways.MoveFrom(resultWays);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultWays);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startWays);
        }
    }
    /// <summary>
    /// An optional term with the skip route marked by token 95. The take route is marked by a large
    /// token set and leads into ParseSimpleTerm. Token 95 is not in the take set, but the skip copy
    /// is merged back regardless, so skipping is always offered.
    /// </summary>
    protected void ParseKeywordOrAlternative(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList skipWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // The copy keeps the positions that existed before ParseSimpleTerm advances ways.
            skipWays.CopyFrom(ways);
            if (CheckLAToken(skipWays, new int[]{ 95 })) {
                AddWayNode(skipWays, 0);
            }
            // This set includes the nine tokens 285 through 293 that ParseComparisonOperatorChoice
            // also accepts, along with many others. Membership here only enables the take route
            // and consumes nothing.
            if (CheckLAToken(ways, new int[]{
                        345,
                        16,
                        288,
                        320,
                        23,
                        245,
                        335,
                        12,
                        347,
                        316,
                        147,
                        287,
                        181,
                        18,
                        289,
                        152,
                        25,
                        344,
                        1,
                        342,
                        341,
                        327,
                        332,
                        284,
                        361,
                        323,
                        14,
                        285,
                        124,
                        26,
                        247,
                        11,
                        254,
                        3,
                        150,
                        314,
                        87,
                        8,
                        312,
                        324,
                        349,
                        17,
                        244,
                        331,
                        321,
                        343,
                        248,
                        330,
                        337,
                        10,
                        246,
                        326,
                        328,
                        19,
                        2,
                        292,
                        318,
                        7,
                        274,
                        311,
                        176,
                        309,
                        214,
                        84,
                        243,
                        242,
                        340,
                        44,
                        329,
                        6,
                        291,
                        325,
                        241,
                        275,
                        15,
                        346,
                        290,
                        338,
                        4,
                        9,
                        75,
                        310,
                        336,
                        13,
                        5,
                        21,
                        313,
                        322,
                        24,
                        129,
                        283,
                        348,
                        350,
                        293,
                        339,
                        286,
                        119,
                        315,
                        22,
                        317,
                        319,
                        333,
                        54,
                        351,
                        334
                    })) {
                // Branch index 1 marks the take route. ParseSimpleTerm then does all the
                // consuming, starting from the positions where the lookahead was checked.
                AddWayNode(ways, 1);
                ParseSimpleTerm(ways);
            }
            // The positions from the skip copy join the ones ParseSimpleTerm produced. The caller
            // therefore continues both with and without the term.
            ways.AddFrom(skipWays);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipWays);
        }
    }
    /// <summary>
    /// A twenty-way choice, with branch indices 0 through 19, each consuming one token. The indices
    /// follow check order, not token value: 285 through 293 take 0 through 8, while 185 takes 9 and
    /// 239 takes 19. For example, a lookahead of 61 passes only the sixteenth check, so only index
    /// 15 is added and 61 is consumed.
    /// </summary>
    protected void ParseComparisonOperatorChoice(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) {
            return;
        }
        // As in the other choice methods, the pooled start list keeps the incoming positions so
        // that each of the twenty checks can be reset to them.
        CyviNix.SyveVio.WayPointList startWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            startWays.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList resultWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 285 })) {
                    AddWayNode(ways, 0);
                    Expect(ways, 285);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 286 })) {
                    AddWayNode(ways, 1);
                    Expect(ways, 286);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 287 })) {
                    AddWayNode(ways, 2);
                    Expect(ways, 287);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 288 })) {
                    AddWayNode(ways, 3);
                    Expect(ways, 288);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 289 })) {
                    AddWayNode(ways, 4);
                    Expect(ways, 289);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 290 })) {
                    AddWayNode(ways, 5);
                    Expect(ways, 290);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 291 })) {
                    AddWayNode(ways, 6);
                    Expect(ways, 291);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 292 })) {
                    AddWayNode(ways, 7);
                    Expect(ways, 292);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 293 })) {
                    AddWayNode(ways, 8);
                    Expect(ways, 293);
                    resultWays.AddFrom(ways);
                }
                // Alternatives 9 through 19 use tokens outside the 285–293 run, so branch index
                // and token value do not correspond past index 8.
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 185 })) {
                    AddWayNode(ways, 9);
                    Expect(ways, 185);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 145 })) {
                    AddWayNode(ways, 10);
                    Expect(ways, 145);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 146 })) {
                    AddWayNode(ways, 11);
                    Expect(ways, 146);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 101 })) {
                    AddWayNode(ways, 12);
                    Expect(ways, 101);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 103 })) {
                    AddWayNode(ways, 13);
                    Expect(ways, 103);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 102 })) {
                    AddWayNode(ways, 14);
                    Expect(ways, 102);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 61 })) {
                    AddWayNode(ways, 15);
                    Expect(ways, 61);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 63 })) {
                    AddWayNode(ways, 16);
                    Expect(ways, 63);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 62 })) {
                    AddWayNode(ways, 17);
                    Expect(ways, 62);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 60 })) {
                    AddWayNode(ways, 18);
                    Expect(ways, 60);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 239 })) {
                    AddWayNode(ways, 19);
                    Expect(ways, 239);
                    resultWays.AddFrom(ways);
                }
                // ways becomes the union of every matching alternative. If the lookahead is none
                // of the twenty tokens, it is empty.
                ways.MoveFrom(resultWays);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultWays);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startWays);
        }
    }
    /// <summary>
    /// A two-way choice whose token sets overlap. Tokens 242, 243, 244, 246, 247, 248 and 293
    /// appear in both sets. With a lookahead of 244, both ParseHavingPart and ParseSubclauseChoice
    /// run from the same starting positions, and both results are kept.
    /// </summary>
    protected void ParseTrailingClauseChoice(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList startWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            startWays.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList resultWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(startWays);
                // This set selects branch index 0. It shares 285 through 293 and several other
                // tokens with the take set in ParseKeywordOrAlternative.
                if (CheckLAToken(ways, new int[]{
                            17,
                            24,
                            291,
                            290,
                            12,
                            87,
                            244,
                            287,
                            14,
                            309,
                            292,
                            214,
                            21,
                            243,
                            345,
                            22,
                            288,
                            75,
                            25,
                            124,
                            241,
                            286,
                            248,
                            13,
                            18,
                            293,
                            19,
                            23,
                            245,
                            242,
                            4,
                            147,
                            289,
                            246,
                            11,
                            16,
                            285,
                            5,
                            176,
                            26,
                            247,
                            344,
                            15
                        })) {
                    AddWayNode(ways, 0);
                    // ParseHavingPart starts from the original positions. The lookahead check has
                    // not consumed anything.
                    ParseHavingPart(ways);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                // This 45-token set is exactly the union of the four sets ParseSubclauseChoice
                // checks. Any lookahead that passes here therefore selects at least one of that
                // method's alternatives.
                if (CheckLAToken(ways, new int[]{
                            296,
                            305,
                            39,
                            302,
                            299,
                            76,
                            112,
                            244,
                            47,
                            298,
                            210,
                            46,
                            65,
                            229,
                            118,
                            307,
                            295,
                            301,
                            189,
                            297,
                            136,
                            137,
                            303,
                            209,
                            64,
                            143,
                            248,
                            37,
                            293,
                            89,
                            141,
                            153,
                            306,
                            300,
                            242,
                            38,
                            191,
                            142,
                            228,
                            208,
                            246,
                            304,
                            243,
                            247,
                            308
                        })) {
                    AddWayNode(ways, 1);
                    ParseSubclauseChoice(ways);
                    // The subclause result is appended after the having-part result, which
                    // preserves check order in resultWays.
                    resultWays.AddFrom(ways);
                }
                // When both sets match, the caller receives positions from both readings and must
                // cope with that ambiguity later.
                ways.MoveFrom(resultWays);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultWays);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startWays);
        }
    }
    /// <summary>
    /// Four alternatives with token sets that share no token. Two of them hand off to a nested
    /// choice and then parse a suffix. The fourth parses a fixed sequence: a digit-or-pair choice,
    /// token 254, an interval clause, repeated 253 suffixes, and a closing token 255.
    /// </summary>
    protected void ParseSubclauseChoice(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList startWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            startWays.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList resultWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(startWays);
                // These 18 tokens are exactly the ones ParseFunctionKeywordChoice tests. Each of
                // them therefore reaches one of its single-token alternatives.
                if (CheckLAToken(ways, new int[]{
                            300,
                            141,
                            243,
                            296,
                            302,
                            137,
                            208,
                            210,
                            247,
                            295,
                            143,
                            299,
                            303,
                            304,
                            298,
                            297,
                            301,
                            136
                        })) {
                    AddWayNode(ways, 0);
                    ParseFunctionKeywordChoice(ways);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                // These 19 tokens match ParseOperatorChoice's checks: its sixteen single tokens
                // plus 46, 307 and 47, which lead into its multi-step alternative.
                if (CheckLAToken(ways, new int[]{
                            47,
                            306,
                            38,
                            242,
                            112,
                            142,
                            191,
                            248,
                            307,
                            39,
                            229,
                            246,
                            293,
                            209,
                            46,
                            228,
                            118,
                            305,
                            37
                        })) {
                    AddWayNode(ways, 1);
                    // If ParseOperatorChoice matches nothing, it leaves ways empty. Any following
                    // method that starts with the same empty-list guard then does nothing.
                    ParseOperatorChoice(ways);
                    // The suffix parse runs on the positions that already passed over the
                    // operator, so the suffix is expected to come after it.
                    ParseBracketedSuffix254(ways);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                // Six tokens lead to ParseSixWayOperatorChoice, followed by a nested bracketed
                // suffix.
                if (CheckLAToken(ways, new int[]{
                            153,
                            308,
                            76,
                            65,
                            64,
                            89
                        })) {
                    AddWayNode(ways, 2);
                    ParseSixWayOperatorChoice(ways);
                    ParseBracketedSuffixNested(ways);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                // Both 244 and 189 are accepted here, and ParseDigitOrPairChoice runs first.
                // Neither token is consumed by this method.
                if (CheckLAToken(ways, new int[]{ 244, 189 })) {
                    AddWayNode(ways, 3);
                    ParseDigitOrPairChoice(ways);
                    // Each call after ParseDigitOrPairChoice works on the positions the previous
                    // call produced. If Expect on 254 leaves none, the interval, repeat and
                    // closing steps all see an empty list.
                    Expect(ways, 254);
                    ParseIntervalClause(ways);
                    ParseRepeatingSuffix253(ways);
                    // Token 255 is expected only after the repeated 253 suffixes, so it closes the
                    // whole sequence that opened after 254.
                    Expect(ways, 255);
                    resultWays.AddFrom(ways);
                }
                // Because the four token sets are disjoint, each alternative's positions in the
                // union come only from positions whose lookahead fell into that alternative's set.
                ways.MoveFrom(resultWays);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultWays);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startWays);
        }
    }
    /// <summary>
    /// Eighteen single-token alternatives with branch indices 0 through 17. The index is fixed by
    /// check order: 295 is 0, 296 is 1, 243 is 2, and 297 through 304 take 10 through 17. Adding or
    /// reordering a check shifts every later index.
    /// </summary>
    protected void ParseFunctionKeywordChoice(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList startWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            startWays.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList resultWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                // Every alternative is reset to startWays before its check, so each token is
                // tested against the original positions.
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 295 })) {
                    AddWayNode(ways, 0);
                    Expect(ways, 295);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 296 })) {
                    AddWayNode(ways, 1);
                    Expect(ways, 296);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 243 })) {
                    AddWayNode(ways, 2);
                    Expect(ways, 243);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 247 })) {
                    AddWayNode(ways, 3);
                    Expect(ways, 247);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 208 })) {
                    AddWayNode(ways, 4);
                    Expect(ways, 208);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 210 })) {
                    AddWayNode(ways, 5);
                    Expect(ways, 210);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 141 })) {
                    AddWayNode(ways, 6);
                    Expect(ways, 141);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 143 })) {
                    AddWayNode(ways, 7);
                    Expect(ways, 143);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 136 })) {
                    AddWayNode(ways, 8);
                    Expect(ways, 136);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 137 })) {
                    AddWayNode(ways, 9);
                    Expect(ways, 137);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 297 })) {
                    AddWayNode(ways, 10);
                    Expect(ways, 297);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 298 })) {
                    AddWayNode(ways, 11);
                    Expect(ways, 298);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 299 })) {
                    AddWayNode(ways, 12);
                    Expect(ways, 299);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 300 })) {
                    AddWayNode(ways, 13);
                    Expect(ways, 300);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 301 })) {
                    AddWayNode(ways, 14);
                    Expect(ways, 301);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 302 })) {
                    AddWayNode(ways, 15);
                    Expect(ways, 302);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 303 })) {
                    AddWayNode(ways, 16);
                    Expect(ways, 303);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 304 })) {
                    AddWayNode(ways, 17);
                    Expect(ways, 304);
                    resultWays.AddFrom(ways);
                }
                // The result holds the positions advanced past whichever of the eighteen tokens
                // matched. It is empty if none did.
                ways.MoveFrom(resultWays);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultWays);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startWays);
        }
    }
    /// <summary>
    /// Seventeen alternatives with branch indices 0 through 16. Sixteen of them consume a single
    /// token. Index 12 is chosen by any of 46, 307 or 47 and runs a three-step sequence instead of
    /// a single Expect.
    /// </summary>
    protected void ParseOperatorChoice(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) {
            return;
        }
        // The start list keeps the incoming positions for all seventeen checks.
        CyviNix.SyveVio.WayPointList startWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            startWays.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList resultWays = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 242 })) {
                    AddWayNode(ways, 0);
                    Expect(ways, 242);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 209 })) {
                    AddWayNode(ways, 1);
                    Expect(ways, 209);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 191 })) {
                    AddWayNode(ways, 2);
                    Expect(ways, 191);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 142 })) {
                    AddWayNode(ways, 3);
                    Expect(ways, 142);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 112 })) {
                    AddWayNode(ways, 4);
                    Expect(ways, 112);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 118 })) {
                    AddWayNode(ways, 5);
                    Expect(ways, 118);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 37 })) {
                    AddWayNode(ways, 6);
                    Expect(ways, 37);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 248 })) {
                    AddWayNode(ways, 7);
                    Expect(ways, 248);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 293 })) {
                    AddWayNode(ways, 8);
                    Expect(ways, 293);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 305 })) {
                    AddWayNode(ways, 9);
                    Expect(ways, 305);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 306 })) {
                    AddWayNode(ways, 10);
                    Expect(ways, 306);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 229 })) {
                    AddWayNode(ways, 11);
                    Expect(ways, 229);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                // Alternative 12 does not call Expect. The three parsers below consume the input,
                // each starting from the positions the previous one produced.
                if (CheckLAToken(ways, new int[]{
                            46,
                            307,
                            47
                        })) {
                    AddWayNode(ways, 12);
                    // ParseLeadingSeparatorOr307 runs first. ParseDotThenSlashChoice and
                    // ParseSuffix231 only see positions that got past it.
                    ParseLeadingSeparatorOr307(ways);
                    ParseDotThenSlashChoice(ways);
                    ParseSuffix231(ways);
                    // The three-step result goes into resultWays alongside any single-token
                    // matches.
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                // Checks after the multi-step alternative keep their own indices 13 to 16.
                // Removing alternative 12 would renumber all of them.
                if (CheckLAToken(ways, new int[]{ 38 })) {
                    AddWayNode(ways, 13);
                    Expect(ways, 38);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 228 })) {
                    AddWayNode(ways, 14);
                    Expect(ways, 228);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 39 })) {
                    AddWayNode(ways, 15);
                    Expect(ways, 39);
                    resultWays.AddFrom(ways);
                }
                ways.CopyFrom(startWays);
                if (CheckLAToken(ways, new int[]{ 246 })) {
                    AddWayNode(ways, 16);
                    Expect(ways, 246);
                    resultWays.AddFrom(ways);
                }
                // The caller receives the union of all matching operator alternatives. Callers
                // such as ParseSubclauseChoice pass this list straight to their suffix parser.
                ways.MoveFrom(resultWays);
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultWays);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startWays);
        }
    }
}
