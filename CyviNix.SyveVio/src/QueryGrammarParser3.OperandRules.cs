/*
 * Advances a set of parser way points through a group of small grammar rules. Each method takes a
 * WayPointList, tests it with CheckLAToken against fixed lists of token kinds, tags the branch it
 * takes with AddWayNode, and consumes tokens with Expect or nested Parse calls. Rules with
 * alternatives park the incoming list in saved, restart ways from that copy before each branch,
 * and collect every branch that passes into merged, so several branches can stay alive together.
 * Optional rules copy the list as a skip path, try the taken path on ways, and then join the two.
 * Every method returns at once on an empty list, and every list borrowed from WayPointListCache is
 * put back in a finally block.
 */
namespace CyviNix.SyveVio
{
internal partial class QueryGrammarParser3 : CyviNix.SyveVio.BaseParser {

    /// <summary>
    /// Two-branch rule. Branch 0 passes the way points to ParseWayPointOperand when the lookahead
    /// fits the long list. Branch 1 reads 258, 132, a ParseWayPointChain and 133. The second branch
    /// is an if, not an else, so when ways passes both checks both branches run and merged keeps
    /// the output of each. If ways passes neither check, merged gets nothing from this rule.
    /// </summary>
    protected void ParseNestedFragment(CyviNix.SyveVio.WayPointList ways) {
        // An empty list means no path is still alive, so there is nothing to advance. Returning
        // here also means nothing is borrowed from the cache.
        if ((ways.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved;
        // saved holds the start state that both branches share. It must stay unchanged until the
        // last branch has copied from it.
        saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // The incoming way points are parked in saved. From here on, ways is only ever rebuilt
            // from saved before each branch.
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList merged;
            // merged collects the output of each branch that passes its check. It is a separate
            // borrowed list, so gathering results never touches saved.
            merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                // Restoring from saved gives branch 0 the untouched start state. The same restore
                // before branch 1 throws away whatever branch 0 left in ways.
                ways.CopyFrom(saved);
                // Branch 0 runs only when CheckLAToken returns true for ways and this list. 258,
                // the first token branch 1 expects, is not in the list. 132, which branch 1
                // expects second, is in it.
                if (CheckLAToken(ways, new int[] {
                            200,
                            310,
                            226,
                            11,
                            185,
                            255,
                            140,
                            313,
                            282,
                            318,
                            222,
                            9,
                            300,
                            138,
                            4,
                            290,
                            16,
                            283,
                            188,
                            311,
                            299,
                            261,
                            213,
                            69,
                            309,
                            286,
                            164,
                            202,
                            291,
                            281,
                            225,
                            314,
                            196,
                            158,
                            154,
                            173,
                            320,
                            238,
                            20,
                            224,
                            257,
                            95,
                            293,
                            285,
                            302,
                            307,
                            191,
                            316,
                            117,
                            304,
                            193,
                            248,
                            165,
                            190,
                            256,
                            288,
                            194,
                            150,
                            19,
                            223,
                            312,
                            175,
                            298,
                            306,
                            46,
                            18,
                            301,
                            5,
                            292,
                            7,
                            187,
                            132,
                            82,
                            184,
                            295,
                            264,
                            176,
                            172,
                            201,
                            192,
                            144,
                            92,
                            110,
                            315,
                            181,
                            276,
                            317,
                            274,
                            212,
                            14,
                            319,
                            115,
                            195,
                            305,
                            103,
                            6,
                            17,
                            308,
                            23,
                            189,
                            119,
                            279,
                            211,
                            174,
                            284,
                            287,
                            2,
                            186,
                            218,
                            12,
                            3,
                            217,
                            13,
                            289,
                            15,
                            8,
                            297,
                            10,
                            161,
                            296,
                            215,
                            143,
                            41,
                            198,
                            206,
                            266,
                            303,
                            214,
                            171,
                            294})) {
                    // The tag for branch 0 is added before the operand is parsed, so it comes
                    // ahead of anything ParseWayPointOperand adds to ways.
                    AddWayNode(ways, 0);
                    ParseWayPointOperand(ways);
                    // The result of this branch is appended to merged. ways itself is about to be
                    // overwritten by the next restore, so this append is the only place branch 0's
                    // result survives.
                    merged.AddFrom(ways);
                }
                // Without this second restore, branch 1 would start from where branch 0 ended
                // rather than from the start of the rule.
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            258})) {
                    // Index 1 marks the second branch, matching the order in which the branches
                    // appear in this method.
                    AddWayNode(ways, 1);
                    // Branch 1 consumes 258 and then 132, parses a ParseWayPointChain, and closes
                    // with 133. Each Expect works on ways in turn, so the tokens must arrive in
                    // exactly this order.
                    Expect(ways, 258);
                    Expect(ways, 132);
                    ParseWayPointChain(ways);
                    Expect(ways, 133);
                    merged.AddFrom(ways);
                }
                // ways takes over what merged collected, so the rule's result is the union of the
                // branches that passed. If no branch passed, merged is still empty at this point.
                ways.MoveFrom(merged);
                return;
            }
            finally {
                // The finally block returns merged to the cache even when a nested parse throws.
                // By this point merged's contents have already been moved into ways.
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        }
        finally {
            // saved goes back after merged, in the reverse of the order in which the two were
            // borrowed.
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional rule. The skip path is a copy tagged with node 0 when the lookahead is 133. The
    /// taken path is tagged with node 1 and reads 53 followed by an operand. The copy is appended
    /// to ways at the end, so the caller gets the skipped and the taken way points together in one
    /// list.
    /// </summary>
    protected void ParseOptionalFollowUp(CyviNix.SyveVio.WayPointList ways) {
        if ((ways.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved;
        saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // The list is copied, not moved, so ways keeps its content for the taken path while
            // saved becomes the skip path.
            saved.CopyFrom(ways);
            // The skip copy gets its tag only when the check on 133 passes. saved is appended at
            // the end whether or not this check passed.
            if (CheckLAToken(saved, new int[] {
                        133})) {
                AddWayNode(saved, 0);
            }
            // The taken path is tested on ways, not on saved, so neither the tag nor the tokens it
            // adds can leak into the skip copy.
            if (CheckLAToken(ways, new int[] {
                        53})) {
                AddWayNode(ways, 1);
                // 53 is consumed before the operand. A way point that passes the check but then
                // meets another token depends on Expect's handling.
                Expect(ways, 53);
                ParseWayPointOperand(ways);
            }
            // Appending saved after the taken path puts both outcomes in one list. ways is not
            // reset first, so what the optional part left in it stays.
            ways.AddFrom(saved);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional rule. The skip path is tagged when the lookahead fits the long list. The taken
    /// path, entered on 131 or 216, goes through ParseKeywordModifier. Those two kinds match the
    /// single-token checks of ParseKeywordModifier's two branches, so this method adds no Expect of
    /// its own.
    /// </summary>
    protected void ParseOptionalPredicate(CyviNix.SyveVio.WayPointList ways) {
        if ((ways.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved;
        saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // saved starts as an exact copy of ways, so the skip path and the taken path begin
            // from the same way points.
            saved.CopyFrom(ways);
            // Neither 131 nor 216 appears in this list. With a lookahead of 216, only the taken
            // path gets its node. With 200, only the skip copy is tagged.
            if (CheckLAToken(saved, new int[] {
                        200,
                        310,
                        226,
                        11,
                        185,
                        255,
                        140,
                        313,
                        282,
                        318,
                        222,
                        9,
                        300,
                        138,
                        4,
                        290,
                        16,
                        283,
                        188,
                        311,
                        299,
                        261,
                        213,
                        69,
                        309,
                        286,
                        164,
                        202,
                        291,
                        281,
                        225,
                        314,
                        196,
                        158,
                        154,
                        173,
                        320,
                        238,
                        20,
                        224,
                        257,
                        95,
                        293,
                        285,
                        302,
                        307,
                        191,
                        316,
                        117,
                        304,
                        193,
                        248,
                        165,
                        190,
                        256,
                        288,
                        194,
                        150,
                        19,
                        223,
                        312,
                        175,
                        298,
                        306,
                        46,
                        18,
                        301,
                        5,
                        292,
                        7,
                        187,
                        132,
                        82,
                        184,
                        295,
                        264,
                        176,
                        172,
                        201,
                        192,
                        144,
                        92,
                        110,
                        315,
                        181,
                        276,
                        317,
                        274,
                        212,
                        14,
                        319,
                        115,
                        195,
                        305,
                        103,
                        6,
                        17,
                        308,
                        23,
                        189,
                        119,
                        279,
                        211,
                        174,
                        284,
                        287,
                        2,
                        186,
                        218,
                        12,
                        3,
                        217,
                        13,
                        289,
                        15,
                        8,
                        297,
                        10,
                        161,
                        296,
                        215,
                        143,
                        41,
                        198,
                        206,
                        266,
                        303,
                        214,
                        171,
                        294})) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[] {
                        131,
                        216})) {
                // Node 1 is added before ParseKeywordModifier runs, so that rule's own branch tag
                // follows this one.
                AddWayNode(ways, 1);
                // No token is consumed in this method. The taken path hands ways straight to
                // ParseKeywordModifier, which expects 216 or 131.
                ParseKeywordModifier(ways);
            }
            // The skip copy joins the taken path here, so both survive into the caller's list.
            ways.AddFrom(saved);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Two one-token alternatives: branch 0 consumes 216 and branch 1 consumes 131. Each branch
    /// starts from the saved input, and the two checks name different kinds. With a lookahead of
    /// neither, both checks fail and merged reaches ways empty.
    /// </summary>
    protected void ParseKeywordModifier(CyviNix.SyveVio.WayPointList ways) {
        if ((ways.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved;
        saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // The input moves into saved so that each branch can be restarted from it with
            // CopyFrom.
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList merged;
            merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                // ways is rebuilt from saved before each branch. Skipping this step would let a
                // branch inherit the previous branch's consumed tokens.
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            216})) {
                    AddWayNode(ways, 0);
                    Expect(ways, 216);
                    // Only a branch that passed its check reaches merged, so merged ends up
                    // holding the union of successful branches.
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            131})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 131);
                    merged.AddFrom(ways);
                }
                // ways receives the collected branches. An empty merged means this rule matched
                // neither 216 nor 131.
                ways.MoveFrom(merged);
                return;
            }
            finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional rule. The skip path is tagged on 133. The taken path reads 131 and then an operand.
    /// ParseOptionalNegation in this file has the same checks and steps, so a change to one should
    /// be weighed against the other.
    /// </summary>
    protected void ParseOptionalNotClause3(CyviNix.SyveVio.WayPointList ways) {
        if ((ways.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved;
        saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // The copy in saved is the skip path, and ways goes on as the taken path.
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[] {
                        133})) {
                AddWayNode(saved, 0);
            }
            // 131 is not the kind the skip check uses, so a lookahead of 131 tags only the taken
            // path and a lookahead of 133 tags only the skip copy.
            if (CheckLAToken(ways, new int[] {
                        131})) {
                AddWayNode(ways, 1);
                Expect(ways, 131);
                ParseWayPointOperand(ways);
            }
            // The skip copy is appended whether or not its tag was added, so the caller sees both
            // outcomes.
            ways.AddFrom(saved);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Four-branch rule. Branch 0 checks the long list and adds node 0 without consuming anything.
    /// Branches 1, 2 and 3 each consume one token: 203, 204 and 205, tagged 1, 2 and 3. None of
    /// 203, 204 or 205 is in branch 0's list. 54 is in it, which is also the kind
    /// ParseOptionalOperand2 uses for its skip path.
    /// </summary>
    protected void ParseComparisonOperator4(CyviNix.SyveVio.WayPointList ways) {
        if ((ways.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved;
        saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // The start state moves into saved. All four branches restart from it, so they are
            // alternatives over the same input.
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList merged;
            merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                // Restoring from saved before branch 0 gives it the incoming state, which it
                // passes on unchanged apart from its tag.
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            200,
                            310,
                            226,
                            11,
                            185,
                            255,
                            140,
                            313,
                            282,
                            318,
                            222,
                            9,
                            300,
                            138,
                            4,
                            290,
                            16,
                            283,
                            188,
                            311,
                            299,
                            261,
                            213,
                            69,
                            309,
                            286,
                            164,
                            202,
                            291,
                            281,
                            225,
                            314,
                            196,
                            158,
                            154,
                            173,
                            320,
                            238,
                            20,
                            224,
                            257,
                            95,
                            293,
                            54,
                            285,
                            302,
                            307,
                            191,
                            316,
                            117,
                            304,
                            193,
                            248,
                            165,
                            190,
                            256,
                            288,
                            194,
                            150,
                            19,
                            223,
                            312,
                            175,
                            298,
                            306,
                            46,
                            18,
                            301,
                            5,
                            292,
                            7,
                            187,
                            132,
                            82,
                            184,
                            295,
                            264,
                            176,
                            172,
                            201,
                            192,
                            144,
                            92,
                            110,
                            315,
                            181,
                            276,
                            317,
                            274,
                            212,
                            14,
                            319,
                            115,
                            195,
                            305,
                            103,
                            6,
                            17,
                            308,
                            23,
                            189,
                            119,
                            279,
                            211,
                            174,
                            284,
                            287,
                            2,
                            186,
                            218,
                            12,
                            3,
                            217,
                            13,
                            289,
                            15,
                            8,
                            297,
                            10,
                            161,
                            296,
                            215,
                            143,
                            41,
                            198,
                            206,
                            266,
                            303,
                            214,
                            171,
                            294})) {
                    // Branch 0 has no Expect and no nested parse. It only records node 0 and goes
                    // to merged, so it matches without consuming a token. The check above is pure
                    // lookahead.
                    AddWayNode(ways, 0);
                    merged.AddFrom(ways);
                }
                // This restore is needed even though branch 0 consumed nothing, because AddWayNode
                // has changed ways.
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            203})) {
                    AddWayNode(ways, 1);
                    // Branch 1 consumes 203, branch 2 consumes 204 and branch 3 consumes 205. The
                    // node index is the branch position, so 205 maps to node 3.
                    Expect(ways, 203);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            204})) {
                    AddWayNode(ways, 2);
                    Expect(ways, 204);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            205})) {
                    AddWayNode(ways, 3);
                    Expect(ways, 205);
                    merged.AddFrom(ways);
                }
                // merged may hold branch 0 together with one of the one-token branches, because
                // branch 0's list and the single kinds are tested independently.
                ways.MoveFrom(merged);
                return;
            }
            finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional rule. The skip path is tagged on 54. The taken path, entered when the lookahead
    /// fits the long list, parses an operand. 54 is not in that long list, so a lookahead of 54
    /// tags only the skip path.
    /// </summary>
    protected void ParseOptionalOperand2(CyviNix.SyveVio.WayPointList ways) {
        if ((ways.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved;
        saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // saved is a copy, not a move, so ways keeps its content for the taken path.
            saved.CopyFrom(ways);
            // 54 is the only kind that tags the skip copy here. The copy is still appended below
            // if this check fails.
            if (CheckLAToken(saved, new int[] {
                        54})) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[] {
                        200,
                        310,
                        226,
                        11,
                        185,
                        255,
                        140,
                        313,
                        282,
                        318,
                        222,
                        9,
                        300,
                        138,
                        4,
                        290,
                        16,
                        283,
                        188,
                        311,
                        299,
                        261,
                        213,
                        69,
                        309,
                        286,
                        164,
                        202,
                        291,
                        281,
                        225,
                        314,
                        196,
                        158,
                        154,
                        173,
                        320,
                        238,
                        20,
                        224,
                        257,
                        95,
                        293,
                        285,
                        302,
                        307,
                        191,
                        316,
                        117,
                        304,
                        193,
                        248,
                        165,
                        190,
                        256,
                        288,
                        194,
                        150,
                        19,
                        223,
                        312,
                        175,
                        298,
                        306,
                        46,
                        18,
                        301,
                        5,
                        292,
                        7,
                        187,
                        132,
                        82,
                        184,
                        295,
                        264,
                        176,
                        172,
                        201,
                        192,
                        144,
                        92,
                        110,
                        315,
                        181,
                        276,
                        317,
                        274,
                        212,
                        14,
                        319,
                        115,
                        195,
                        305,
                        103,
                        6,
                        17,
                        308,
                        23,
                        189,
                        119,
                        279,
                        211,
                        174,
                        284,
                        287,
                        2,
                        186,
                        218,
                        12,
                        3,
                        217,
                        13,
                        289,
                        15,
                        8,
                        297,
                        10,
                        161,
                        296,
                        215,
                        143,
                        41,
                        198,
                        206,
                        266,
                        303,
                        214,
                        171,
                        294})) {
                // The taken path adds node 1 and then hands ways to ParseWayPointOperand. No token
                // is consumed directly in this method.
                AddWayNode(ways, 1);
                ParseWayPointOperand(ways);
            }
            // Appending saved merges the skip path into the caller's list after the taken path.
            ways.AddFrom(saved);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Three one-token alternatives, each tagged with its position: 194 is node 0, 195 is node 1
    /// and 196 is node 2. For example, a lookahead of 195 fails the first and third checks and
    /// leaves merged holding only the branch tagged 1.
    /// </summary>
    protected void ParseRangeOperator(CyviNix.SyveVio.WayPointList ways) {
        if ((ways.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved;
        saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // The incoming list is moved into saved, so that the three branches share one start
            // state.
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList merged;
            merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                // Each branch begins with this restore. Removing one would make a branch start
                // from its predecessor's consumed state.
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            194})) {
                    AddWayNode(ways, 0);
                    Expect(ways, 194);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            195})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 195);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            196})) {
                    AddWayNode(ways, 2);
                    Expect(ways, 196);
                    merged.AddFrom(ways);
                }
                // ways gets the collected branches. If the lookahead was none of 194, 195 or 196,
                // merged is empty here.
                ways.MoveFrom(merged);
                return;
            }
            finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional rule. The skip path is tagged on 200. The taken path consumes 199 and nothing more.
    /// Both paths are joined at the end, so the caller gets the way points with and without the
    /// 199.
    /// </summary>
    protected void ParseOptionalCollation(CyviNix.SyveVio.WayPointList ways) {
        if ((ways.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved;
        saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // The copy becomes the skip path, and ways goes on as the taken path.
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[] {
                        200})) {
                AddWayNode(saved, 0);
            }
            // The taken path is the only one that consumes a token here: it adds node 1 and
            // expects 199, with no nested rule.
            if (CheckLAToken(ways, new int[] {
                        199})) {
                AddWayNode(ways, 1);
                Expect(ways, 199);
            }
            // The skip copy joins the taken path, whether or not the check on 200 tagged it.
            ways.AddFrom(saved);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Two-branch rule. Branch 0 uses ParseParenExpression and branch 1 uses ParseWayPointAtom,
    /// each behind its own long list. The lists overlap heavily: a lookahead of 310 or 226 passes
    /// both checks, both branches run, and merged keeps both results. 185 appears only in branch
    /// 0's list, so a lookahead of 185 reaches branch 0 alone.
    /// </summary>
    protected void ParseJoinClause(CyviNix.SyveVio.WayPointList ways) {
        if ((ways.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved;
        saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // The start state goes into saved. Both branches need the same input because many
            // token kinds admit both.
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList merged;
            merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                // This is branch 0's lookahead. It differs from branch 1's, so editing one list
                // changes which inputs reach both parses.
                if (CheckLAToken(ways, new int[] {
                            310,
                            226,
                            14,
                            185,
                            255,
                            140,
                            46,
                            282,
                            222,
                            103,
                            4,
                            290,
                            16,
                            188,
                            311,
                            299,
                            218,
                            213,
                            309,
                            286,
                            164,
                            202,
                            291,
                            281,
                            211,
                            314,
                            196,
                            158,
                            154,
                            172,
                            238,
                            20,
                            195,
                            257,
                            312,
                            289,
                            285,
                            302,
                            307,
                            191,
                            200,
                            117,
                            304,
                            248,
                            165,
                            190,
                            316,
                            288,
                            194,
                            150,
                            19,
                            223,
                            224,
                            298,
                            301,
                            18,
                            5,
                            292,
                            295,
                            138,
                            264,
                            95,
                            201,
                            192,
                            144,
                            186,
                            313,
                            212,
                            297,
                            293,
                            256,
                            184,
                            305,
                            17,
                            225,
                            23,
                            189,
                            283,
                            187,
                            284,
                            287,
                            308,
                            12,
                            13,
                            315,
                            15,
                            300,
                            161,
                            306,
                            296,
                            143,
                            261,
                            198,
                            266,
                            303,
                            171,
                            294})) {
                    AddWayNode(ways, 0);
                    // Branch 0 hands the restored way points to ParseParenExpression. This method
                    // consumes no token itself.
                    ParseParenExpression(ways);
                    merged.AddFrom(ways);
                }
                // Branch 1 must start from the original input, not from ParseParenExpression's
                // result, so ways is rebuilt from saved here.
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            310,
                            226,
                            255,
                            140,
                            158,
                            282,
                            222,
                            138,
                            4,
                            290,
                            16,
                            311,
                            299,
                            261,
                            213,
                            309,
                            286,
                            164,
                            202,
                            291,
                            281,
                            225,
                            314,
                            196,
                            154,
                            172,
                            238,
                            20,
                            257,
                            312,
                            289,
                            285,
                            302,
                            14,
                            200,
                            304,
                            248,
                            165,
                            316,
                            288,
                            194,
                            150,
                            19,
                            223,
                            224,
                            298,
                            301,
                            18,
                            307,
                            5,
                            292,
                            295,
                            264,
                            95,
                            201,
                            144,
                            313,
                            212,
                            297,
                            293,
                            256,
                            195,
                            305,
                            17,
                            308,
                            283,
                            211,
                            284,
                            287,
                            12,
                            13,
                            315,
                            15,
                            300,
                            161,
                            306,
                            296,
                            143,
                            198,
                            266,
                            303,
                            171,
                            294})) {
                    AddWayNode(ways, 1);
                    // Branch 1 tags node 1 and hands ways to ParseWayPointAtom. Its output is
                    // appended to merged next to branch 0's output.
                    ParseWayPointAtom(ways);
                    merged.AddFrom(ways);
                }
                // The union of the branches that passed becomes the result. When both passed, the
                // caller carries two sets of way points forward.
                ways.MoveFrom(merged);
                return;
            }
            finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional rule. The skip path is tagged on 133. The taken path, entered on 90, goes through
    /// ParseWayPointQualifier. No Expect appears here, so this method consumes nothing itself on
    /// either path.
    /// </summary>
    protected void ParseOptionalSortOrder(CyviNix.SyveVio.WayPointList ways) {
        if ((ways.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved;
        saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // The copy is the skip path, and ways is advanced only if the check on 90 passes.
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[] {
                        133})) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[] {
                        90})) {
                // Node 1 comes before ParseWayPointQualifier runs, so the qualifier's own tags
                // follow it in ways.
                AddWayNode(ways, 1);
                ParseWayPointQualifier(ways);
            }
            // The skip copy is appended after the taken path, keeping both outcomes for the
            // caller.
            ways.AddFrom(saved);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional rule. The skip path is tagged when the lookahead is 133 or 86. The taken path
    /// consumes 131 and an operand. 86 is the kind ParseIsNullPredicate checks to enter its taken
    /// path.
    /// </summary>
    protected void ParseOptionalNegatedBetween(CyviNix.SyveVio.WayPointList ways) {
        if ((ways.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved;
        saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // saved starts as an exact copy, so the skip path has the same way points as the
            // input.
            saved.CopyFrom(ways);
            // The skip check takes two kinds, and either one tags the copy with node 0.
            if (CheckLAToken(saved, new int[] {
                        133,
                        86})) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[] {
                        131})) {
                AddWayNode(ways, 1);
                // The taken path consumes 131 and then parses an operand. Without 131 first, the
                // Expect on ways would not match.
                Expect(ways, 131);
                ParseWayPointOperand(ways);
            }
            // The skip and taken paths are joined here, as in the other optional rules.
            ways.AddFrom(saved);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional rule. The skip path is tagged on 133. The taken path reads 86, then 207, then
    /// ParseIsPredicate, in that order.
    /// </summary>
    protected void ParseIsNullPredicate(CyviNix.SyveVio.WayPointList ways) {
        if ((ways.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved;
        saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // The skip path is a copy, so consuming 86 and 207 on ways never affects it.
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[] {
                        133})) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[] {
                        86})) {
                AddWayNode(ways, 1);
                // The two tokens are consumed in sequence before ParseIsPredicate sees ways.
                // Reordering these calls would change which input the rule accepts.
                Expect(ways, 86);
                Expect(ways, 207);
                // ParseIsPredicate picks between 183 and 208 on the way points left after 207.
                ParseIsPredicate(ways);
            }
            // The result carries both the skipped path and the path through 86 and 207.
            ways.AddFrom(saved);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Two-branch rule. Branch 0 consumes 183 alone. Branch 1 consumes 208 and then runs
    /// ParseOptionalModifierList and ParseOptionalCountSuffix, in that order.
    /// ParseOptionalModifierList's skip check includes 127 and 209, the kinds
    /// ParseOptionalCountSuffix takes, so an empty modifier list followed by a count suffix still
    /// tags the skip path.
    /// </summary>
    protected void ParseIsPredicate(CyviNix.SyveVio.WayPointList ways) {
        if ((ways.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved;
        saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // The start state goes into saved, so both branches can begin from it.
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList merged;
            merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                // Branch 0 gets a fresh copy of the input before its check on 183.
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            183})) {
                    AddWayNode(ways, 0);
                    Expect(ways, 183);
                    merged.AddFrom(ways);
                }
                // Branch 1 must not see the 183 consumed by branch 0, so ways is rebuilt from
                // saved first.
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            208})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 208);
                    // The two optional parts run one after the other on the same ways, so the
                    // count suffix continues from the modifier list's combined skip and taken
                    // paths.
                    ParseOptionalModifierList(ways);
                    ParseOptionalCountSuffix(ways);
                    merged.AddFrom(ways);
                }
                // merged holds the branch for 183, the branch for 208, or neither, depending on
                // the lookahead.
                ways.MoveFrom(merged);
                return;
            }
            finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional rule. The skip path is tagged when the lookahead is 127, 209 or 133. The taken path
    /// parses an operand when the lookahead fits the long list. None of 127, 209 or 133 is in that
    /// long list, so for any of those three kinds only the skip copy is tagged.
    /// </summary>
    protected void ParseOptionalModifierList(CyviNix.SyveVio.WayPointList ways) {
        if ((ways.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved;
        saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // The copy in saved is the skip path, and ways becomes the taken path.
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[] {
                        127,
                        209,
                        133})) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[] {
                        200,
                        310,
                        226,
                        11,
                        185,
                        255,
                        140,
                        313,
                        282,
                        318,
                        222,
                        9,
                        300,
                        138,
                        4,
                        290,
                        16,
                        283,
                        188,
                        311,
                        299,
                        261,
                        213,
                        69,
                        309,
                        286,
                        164,
                        202,
                        291,
                        281,
                        225,
                        314,
                        196,
                        158,
                        154,
                        173,
                        320,
                        238,
                        20,
                        224,
                        257,
                        95,
                        293,
                        285,
                        302,
                        307,
                        191,
                        316,
                        117,
                        304,
                        193,
                        248,
                        165,
                        190,
                        256,
                        288,
                        194,
                        150,
                        19,
                        223,
                        312,
                        175,
                        298,
                        306,
                        46,
                        18,
                        301,
                        5,
                        292,
                        7,
                        187,
                        132,
                        82,
                        184,
                        295,
                        264,
                        176,
                        172,
                        201,
                        192,
                        144,
                        92,
                        110,
                        315,
                        181,
                        276,
                        317,
                        274,
                        212,
                        14,
                        319,
                        115,
                        195,
                        305,
                        103,
                        6,
                        17,
                        308,
                        23,
                        189,
                        119,
                        279,
                        211,
                        174,
                        284,
                        287,
                        2,
                        186,
                        218,
                        12,
                        3,
                        217,
                        13,
                        289,
                        15,
                        8,
                        297,
                        10,
                        161,
                        296,
                        215,
                        143,
                        41,
                        198,
                        206,
                        266,
                        303,
                        214,
                        171,
                        294})) {
                // Node 1 is added before ParseWayPointOperand, which does all the consuming on
                // this path.
                AddWayNode(ways, 1);
                ParseWayPointOperand(ways);
            }
            // Both paths join here, and ParseOptionalCountSuffix continues from the combined list.
            ways.AddFrom(saved);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional rule. The skip path is tagged on 133. The taken path, entered on 127 or 209, runs
    /// ParseSignOperator2 and then consumes 14. Those two kinds are exactly the checks of
    /// ParseSignOperator2's two branches.
    /// </summary>
    protected void ParseOptionalCountSuffix(CyviNix.SyveVio.WayPointList ways) {
        if ((ways.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved;
        saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // saved keeps a copy for the skip path, which never consumes a sign or 14.
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[] {
                        133})) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[] {
                        127,
                        209})) {
                AddWayNode(ways, 1);
                // The sign is parsed before 14 is expected. ParseSignOperator2 consumes 127 or
                // 209, and only then can 14 be matched.
                ParseSignOperator2(ways);
                Expect(ways, 14);
            }
            // The skip copy joins the path through the sign and 14.
            ways.AddFrom(saved);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Two one-token alternatives: 127 is node 0 and 209 is node 1. The checks name different
    /// kinds. A lookahead of neither leaves merged empty, and ways receives that.
    /// </summary>
    protected void ParseSignOperator2(CyviNix.SyveVio.WayPointList ways) {
        if ((ways.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved;
        saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // The incoming list moves into saved, giving both branches the same start state.
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList merged;
            merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            127})) {
                    AddWayNode(ways, 0);
                    Expect(ways, 127);
                    merged.AddFrom(ways);
                }
                // Branch 1 must start from the input, not from the state after 127 was consumed.
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            209})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 209);
                    merged.AddFrom(ways);
                }
                // ways receives the branch that matched, or an empty collection if neither 127 nor
                // 209 was seen.
                ways.MoveFrom(merged);
                return;
            }
            finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Three one-token alternatives: 211 is node 0, 212 is node 1 and 213 is node 2. For example,
    /// 213 fails the first two checks and adds only the branch tagged 2 to merged.
    /// </summary>
    protected void ParseQuantifier(CyviNix.SyveVio.WayPointList ways) {
        if ((ways.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved;
        saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // saved holds the input for all three branches.
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList merged;
            merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                // Each branch restores ways first, so a branch never builds on a token consumed by
                // the one before.
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            211})) {
                    AddWayNode(ways, 0);
                    Expect(ways, 211);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            212})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 212);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            213})) {
                    AddWayNode(ways, 2);
                    Expect(ways, 213);
                    merged.AddFrom(ways);
                }
                // merged becomes the result, and stays empty when the lookahead was none of 211,
                // 212 or 213.
                ways.MoveFrom(merged);
                return;
            }
            finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Optional rule. The skip path is tagged on 133. The taken path consumes 131 and an operand,
    /// with the same checks and steps as ParseOptionalNotClause3.
    /// </summary>
    protected void ParseOptionalNegation(CyviNix.SyveVio.WayPointList ways) {
        if ((ways.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved;
        saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // The copy serves as the skip path, and ways goes on as the taken path.
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[] {
                        133})) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[] {
                        131})) {
                AddWayNode(ways, 1);
                // 131 must be consumed before the operand, because the operand parse continues
                // from the state after it.
                Expect(ways, 131);
                ParseWayPointOperand(ways);
            }
            // The skip path is appended after the taken path, so both outcomes reach the caller.
            ways.AddFrom(saved);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Repetition rule for zero or more occurrences of 131 followed by an operand. saved starts as
    /// the zero-occurrence path, tagged on 133. Each pass through the loop consumes one 131 and one
    /// operand and adds the resulting way points to saved with ListAddWithWayNode and index 0. For
    /// input 131 a 131 b, saved gains a path after a and another after b, alongside the zero path.
    /// </summary>
    protected void ParseRepeatedUnaryTerms(CyviNix.SyveVio.WayPointList ways) {
        if ((ways.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved;
        saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // saved is both the skip path and the accumulator for each repetition. ways goes on as
            // the working list.
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[] {
                        133})) {
                AddWayNode(saved, 0);
            }
            // The loop body works on ways in place, so each pass continues from where the previous
            // operand ended.
            do {
                // The check is on 131. ways carries over from the last pass, and the loop
                // condition tests only whether ways has entries.
                if (CheckLAToken(ways, new int[] {
                            131})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 131);
                    ParseWayPointOperand(ways);
                    // Every completed repetition is added to saved at once. This is why later
                    // passes can go on from ways while earlier results stay kept.
                    ListAddWithWayNode(saved, ways, 0);
                }
            }
            while ((ways.Count != 0));
            // saved, holding the zero path plus every completed repetition, becomes the result in
            // ways.
            ways.MoveFrom(saved);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Nine one-token alternatives covering 184 to 192. Each kind is tagged with its offset from
    /// 184, so the node index equals the token minus 184. For example, 188 fails every check but
    /// the fifth and is tagged 4. 192 is tagged 8.
    /// </summary>
    protected void ParseBinaryOperator(CyviNix.SyveVio.WayPointList ways) {
        if ((ways.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved;
        saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // saved holds the input for all nine branches.
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList merged;
            merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                // ways is restored before every branch, nine times in all, so each single-token
                // Expect starts from the same input.
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            184})) {
                    AddWayNode(ways, 0);
                    Expect(ways, 184);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            185})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 185);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            186})) {
                    AddWayNode(ways, 2);
                    Expect(ways, 186);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            187})) {
                    AddWayNode(ways, 3);
                    Expect(ways, 187);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            188})) {
                    AddWayNode(ways, 4);
                    Expect(ways, 188);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            189})) {
                    AddWayNode(ways, 5);
                    Expect(ways, 189);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            190})) {
                    AddWayNode(ways, 6);
                    Expect(ways, 190);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            191})) {
                    AddWayNode(ways, 7);
                    Expect(ways, 191);
                    merged.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            192})) {
                    AddWayNode(ways, 8);
                    Expect(ways, 192);
                    merged.AddFrom(ways);
                }
                // merged becomes the result, holding the branch whose single token matched or
                // nothing when none did.
                ways.MoveFrom(merged);
                return;
            }
            finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Two-branch rule. Branch 0 uses ParseWindowSpec and is entered on 221 to 226. Branch 1 uses
    /// ParseFrameClause and is entered on 219 or 220. The two lists share no kind. Branch 0's list
    /// is the union of ParseUnaryOperator's two checks, {222 to 226} and {221}.
    /// </summary>
    protected void ParseArithmeticOperator(CyviNix.SyveVio.WayPointList ways) {
        if ((ways.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved;
        saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // The start state goes into saved for both branches.
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList merged;
            merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            222,
                            223,
                            226,
                            221,
                            224,
                            225})) {
                    AddWayNode(ways, 0);
                    // Node 0 is added before ParseWindowSpec runs. This method consumes nothing
                    // itself on this branch.
                    ParseWindowSpec(ways);
                    merged.AddFrom(ways);
                }
                // Branch 1 needs the original input, so ways is rebuilt from saved after branch 0.
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            219,
                            220})) {
                    AddWayNode(ways, 1);
                    // Branch 1 hands ways to ParseFrameClause with node 1 already recorded.
                    ParseFrameClause(ways);
                    merged.AddFrom(ways);
                }
                // The result is the branch that passed, or an empty collection if the lookahead
                // fell outside 219 to 226.
                ways.MoveFrom(merged);
                return;
            }
            finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// Two-branch rule. Branch 0 runs ParseRowsClause on a lookahead of 222 to 226. Branch 1
    /// consumes 221 alone. The two checks share no kind.
    /// </summary>
    protected void ParseUnaryOperator(CyviNix.SyveVio.WayPointList ways) {
        if ((ways.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved;
        saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // saved stores the start state so that both branches see the same input.
            saved.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList merged;
            merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            223,
                            226,
                            225,
                            224,
                            222})) {
                    AddWayNode(ways, 0);
                    // Node 0 comes before ParseRowsClause. No token is consumed directly in this
                    // branch.
                    ParseRowsClause(ways);
                    merged.AddFrom(ways);
                }
                // The restore keeps branch 1 from starting after whatever ParseRowsClause
                // consumed.
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] {
                            221})) {
                    AddWayNode(ways, 1);
                    Expect(ways, 221);
                    merged.AddFrom(ways);
                }
                // ways takes the branch that matched. With a lookahead outside 221 to 226, merged
                // is empty here.
                ways.MoveFrom(merged);
                return;
            }
            finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
}
}
