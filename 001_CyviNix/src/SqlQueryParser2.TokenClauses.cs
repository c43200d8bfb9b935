/*
 * Parses optional, alternative and repeated grammar pieces over a set of parse way points, each
 * method named after the token numbers it tests for. Every method takes a WayPointList and returns
 * at once when it is empty. Scratch lists are borrowed from WayPointListCache and given back in
 * finally blocks, and each method leaves its result in the same list it was given. Optional pieces
 * keep a copy marked node 0 for the skipped path and merge it back after the taken path.
 * Alternatives restart each branch from one saved start and gather what survives, and repeats feed
 * every finished pass back into the saved list until no way point is left.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class SqlQueryParser2 : BaseParser {
    /// <summary>
    /// Forwards both arguments to BaseParser unchanged; the methods below only use the inherited
    /// members and the list they are handed.
    /// </summary>
    public SqlQueryParser2(BaseScanner scanner, BaseSQLContext context) : base(scanner, context) {}

    /// <summary>
    /// Optional token 130: the result holds the way points after reading 130, marked node 1, plus
    /// the entry copy that skipped it, marked node 0.
    /// </summary>
    protected void ParseOptional130Clause(WayPointList you) {
        // An empty list means no path reaches this piece, so nothing is marked or parsed and the
        // list stays empty for the next caller.
        if (you.Count == 0) {
            return;
        }

        // The pooled scratch list goes back to the cache in the finally block, even when a call
        // below throws.
        WayPointList saver = WayPointListCache.Get();
        try {
            // The copy is taken before any parsing, so the skip path keeps the way points exactly
            // as they were on entry.
            saver.CopyFrom(you);
            AddWayNode(saver, 0);
            // Only the taken branch is guarded by the lookahead; the skip path in saver is merged
            // back either way.
            if (CheckLAToken(you, 130)) {
                AddWayNode(you, 1);
                Expect(you, 130);
            }
            // Merging the skip path back is what makes the piece optional: with 130 absent, you
            // still carries the node 0 paths.
            you.AddFrom(saver);
        } finally {
            WayPointListCache.Put(saver);
        }
    }

    /// <summary>
    /// Two alternatives: node 0 when 132 or 101 comes next, which reads nothing here, and node 1
    /// when 127 comes next, handed to ParseWayPointTerminator. The two tests are independent, so
    /// when both lookaheads hold, both results are gathered.
    /// </summary>
    protected void ParseAlternatives132_127Clause(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            // MoveFrom hands the entry way points to saver, so every branch below can restart from
            // the same start.
            saver.MoveFrom(you);
            WayPointList targetWayPointsList = WayPointListCache.Get();
            try {
                // Each branch starts from a fresh copy of the entry points, so what one branch
                // reads does not carry into the next.
                you.CopyFrom(saver);
                if (CheckLAToken(you, 132, 101)) {
                    AddWayNode(you, 0);
                    targetWayPointsList.AddFrom(you);
                }

                you.CopyFrom(saver);
                // The 127 branch is tried only when ServerVersion is 9 or higher; below that only
                // the first branch can contribute.
                if (ServerVersion >= 9) {
                    if (CheckLAToken(you, 127)) {
                        AddWayNode(you, 1);
                        ParseWayPointTerminator(you);
                        targetWayPointsList.AddFrom(you);
                    }
                }
                // you takes what the branches gathered; if none matched, that is nothing, and
                // every later method here returns at once on the empty list.
                you.MoveFrom(targetWayPointsList);
            } finally {
                WayPointListCache.Put(targetWayPointsList);
            }
        } finally {
            WayPointListCache.Put(saver);
        }
    }

    /// <summary>
    /// Optional piece entered on token 90, with node 0 for the skip path and node 1 for the taken
    /// path; no Expect is made here, and after the lookahead the work passes to
    /// ParseWayPointClause.
    /// </summary>
    protected void ParseOptional90Suffix(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            saver.CopyFrom(you);
            AddWayNode(saver, 0);
            if (CheckLAToken(you, 90)) {
                AddWayNode(you, 1);
                ParseWayPointClause(you);
            }
            you.AddFrom(saver);
        } finally {
            WayPointListCache.Put(saver);
        }
    }

    /// <summary>
    /// Optional piece entered on token 53; as in ParseOptional90Suffix, this method does not
    /// consume the token itself but passes on to ParseWayPointSuffixClause.
    /// </summary>
    protected void ParseOptional53Suffix(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            saver.CopyFrom(you);
            AddWayNode(saver, 0);
            if (CheckLAToken(you, 53)) {
                AddWayNode(you, 1);
                ParseWayPointSuffixClause(you);
            }
            you.AddFrom(saver);
        } finally {
            WayPointListCache.Put(saver);
        }
    }

    /// <summary>
    /// Optional piece entered on token 127, passed on to ParseWayPointEnd after marking node 1; the
    /// unmarked-by-lookahead copy keeps node 0.
    /// </summary>
    protected void ParseOptional127Suffix(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            saver.CopyFrom(you);
            AddWayNode(saver, 0);
            if (CheckLAToken(you, 127)) {
                AddWayNode(you, 1);
                ParseWayPointEnd(you);
            }
            you.AddFrom(saver);
        } finally {
            WayPointListCache.Put(saver);
        }
    }

    /// <summary>
    /// Same body as ParseOptional130Clause: optional token 130, node 0 on the skip path and node 1
    /// on the path that reads it.
    /// </summary>
    protected void ParseOptional130Alias(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            saver.CopyFrom(you);
            AddWayNode(saver, 0);
            if (CheckLAToken(you, 130)) {
                AddWayNode(you, 1);
                Expect(you, 130);
            }
            you.AddFrom(saver);
        } finally {
            WayPointListCache.Put(saver);
        }
    }

    /// <summary>
    /// Zero or more repeats of token 131 followed by ParseBracketedList. saver gathers every exit
    /// point: the entry paths marked node 0 plus, after each pass, the paths that finished one more
    /// repeat.
    /// </summary>
    protected void ParseRepeated131List(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            saver.CopyFrom(you);
            AddWayNode(saver, 0);
            // Each pass works on what the previous pass left in you; the loop ends only once you
            // is empty, since nothing else in the body stops it.
            do {
                if (CheckLAToken(you, 131)) {
                    AddWayNode(you, 1);
                    Expect(you, 131);
                    ParseBracketedList(you);
                    // Each finished pass is added to saver with node 0, so a path can leave the
                    // loop there or carry on into another round.
                    ListAddWithWayNode(saver, you, 0);
                }

            } while (you.Count != 0);
            // you ends as all exit points gathered: for input with two repeats, the entry paths,
            // the paths after one repeat and the paths after two.
            you.MoveFrom(saver);
        } finally {
            WayPointListCache.Put(saver);
        }
    }

    /// <summary>
    /// Zero or more passes, each reading one of 116, 66 or 74 through ParseAlternatives116_66_74
    /// and then ParseOperand, with exits gathered in saver as in ParseRepeated131List.
    /// </summary>
    protected void ParseRepeatedAlternatives116_66_74(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            saver.CopyFrom(you);
            AddWayNode(saver, 0);
            do {
                // The lookahead covers all three tokens that ParseAlternatives116_66_74 branches
                // on, so a pass is entered only when one of its branches can start.
                if (CheckLAToken(you, 116, 66, 74)) {
                    AddWayNode(you, 1);
                    ParseAlternatives116_66_74(you);
                    ParseOperand(you);
                    ListAddWithWayNode(saver, you, 0);
                }

            } while (you.Count != 0);
            you.MoveFrom(saver);
        } finally {
            WayPointListCache.Put(saver);
        }
    }

    /// <summary>
    /// Three alternatives keyed on single tokens: 116 with an optional trailing clause as node 0,
    /// 66 as node 1 and 74 as node 2.
    /// </summary>
    protected void ParseAlternatives116_66_74(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            saver.MoveFrom(you);
            WayPointList targetWayPointsList = WayPointListCache.Get();
            try {
                you.CopyFrom(saver);
                if (CheckLAToken(you, 116)) {
                    AddWayNode(you, 0);
                    Expect(you, 116);
                    // After 116, ParseOptional132_23Clause may also read token 23 before this
                    // branch's result is gathered.
                    ParseOptional132_23Clause(you);
                    targetWayPointsList.AddFrom(you);
                }

                // Reset before each test, so a way point consumed by the 116 branch is not
                // re-tested here in its moved state.
                you.CopyFrom(saver);
                if (CheckLAToken(you, 66)) {
                    AddWayNode(you, 1);
                    Expect(you, 66);
                    targetWayPointsList.AddFrom(you);
                }

                you.CopyFrom(saver);
                if (CheckLAToken(you, 74)) {
                    AddWayNode(you, 2);
                    Expect(you, 74);
                    targetWayPointsList.AddFrom(you);
                }
                // Only branches whose token matched add to the target, so you carries the union of
                // those results.
                you.MoveFrom(targetWayPointsList);
            } finally {
                WayPointListCache.Put(targetWayPointsList);
            }
        } finally {
            WayPointListCache.Put(saver);
        }
    }

    /// <summary>
    /// Unlike most optional methods here, the skip path is marked node 0 only when 132 or 101 comes
    /// next; otherwise saver is merged back without a mark. Reading token 23 is the taken path,
    /// node 1.
    /// </summary>
    protected void ParseOptional132_23Clause(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            saver.CopyFrom(you);
            // The test runs on saver, the untouched entry copy, so it sees the entry way points
            // rather than those after token 23.
            if (CheckLAToken(saver, 132, 101)) {
                AddWayNode(saver, 0);
            }

            if (CheckLAToken(you, 23)) {
                AddWayNode(you, 1);
                Expect(you, 23);
            }

            you.AddFrom(saver);
        } finally {
            WayPointListCache.Put(saver);
        }
    }

    /// <summary>
    /// Same shape as ParseOptional132_23Clause: the skip path gets node 0 only when 31 comes next,
    /// and reading 134 is node 1.
    /// </summary>
    protected void ParseOptional31_134Clause(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            saver.CopyFrom(you);
            if (CheckLAToken(saver, 31)) {
                AddWayNode(saver, 0);
            }

            if (CheckLAToken(you, 134)) {
                AddWayNode(you, 1);
                Expect(you, 134);
            }

            you.AddFrom(saver);
        } finally {
            WayPointListCache.Put(saver);
        }
    }

    /// <summary>
    /// Zero or more repeats of token 131 followed by ParseSeparatedItems, gathered like
    /// ParseRepeated131List.
    /// </summary>
    protected void ParseRepeated131Sequence(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            saver.CopyFrom(you);
            AddWayNode(saver, 0);
            do {
                // A pass whose lookahead fails adds nothing to saver; only completed repeats
                // become new exit points.
                if (CheckLAToken(you, 131)) {
                    AddWayNode(you, 1);
                    Expect(you, 131);
                    ParseSeparatedItems(you);
                    ListAddWithWayNode(saver, you, 0);
                }

            } while (you.Count != 0);
            you.MoveFrom(saver);
        } finally {
            WayPointListCache.Put(saver);
        }
    }

    /// <summary>
    /// Optional piece: token 84, one column reference, then any number of further references each
    /// led by 131 through ParseRepeated131WithKm.
    /// </summary>
    protected void ParseOptional84Clause(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            saver.CopyFrom(you);
            AddWayNode(saver, 0);
            if (CheckLAToken(you, 84)) {
                AddWayNode(you, 1);
                Expect(you, 84);
                ParseColumnReference(you);
                // The repeat starts from the paths after the first reference, so a list like 84 a
                // 131 b 131 c yields exits after a, after b and after c.
                ParseRepeated131WithKm(you);
            }
            you.AddFrom(saver);
        } finally {
            WayPointListCache.Put(saver);
        }
    }

    /// <summary>
    /// Zero or more pairs of token 131 and ParseColumnReference, with exits gathered in saver as in
    /// ParseRepeated131List.
    /// </summary>
    protected void ParseRepeated131WithKm(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            saver.CopyFrom(you);
            AddWayNode(saver, 0);
            do {
                if (CheckLAToken(you, 131)) {
                    AddWayNode(you, 1);
                    Expect(you, 131);
                    ParseColumnReference(you);
                    ListAddWithWayNode(saver, you, 0);
                }

            } while (you.Count != 0);
            you.MoveFrom(saver);
        } finally {
            WayPointListCache.Put(saver);
        }
    }

    /// <summary>
    /// Optional piece entered when 159 or 81 comes next; which one it is gets decided in
    /// ParseAlternatives81_159.
    /// </summary>
    protected void ParseOptional159_81Clause(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            saver.CopyFrom(you);
            AddWayNode(saver, 0);
            if (CheckLAToken(you, 159, 81)) {
                AddWayNode(you, 1);
                ParseAlternatives81_159(you);
            }
            you.AddFrom(saver);
        } finally {
            WayPointListCache.Put(saver);
        }
    }

    /// <summary>
    /// Node 0 reads 81; node 1 reads 159 followed by token 1 and is tried only when ServerVersion
    /// is above 8. With a lower version and only 159 ahead, no branch matches, so the taken path
    /// comes back empty and only the skip path of ParseOptional159_81Clause survives.
    /// </summary>
    protected void ParseAlternatives81_159(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            saver.MoveFrom(you);
            WayPointList targetWayPointsList = WayPointListCache.Get();
            try {
                you.CopyFrom(saver);
                if (CheckLAToken(you, 81)) {
                    AddWayNode(you, 0);
                    Expect(you, 81);
                    targetWayPointsList.AddFrom(you);
                }

                you.CopyFrom(saver);
                if (ServerVersion > 8) {
                    if (CheckLAToken(you, 159)) {
                        AddWayNode(you, 1);
                        Expect(you, 159);
                        Expect(you, 1);
                        targetWayPointsList.AddFrom(you);
                    }
                }
                you.MoveFrom(targetWayPointsList);
            } finally {
                WayPointListCache.Put(targetWayPointsList);
            }
        } finally {
            WayPointListCache.Put(saver);
        }
    }

    /// <summary>
    /// Two alternatives: node 0 reads 225 then 224; node 1 reads 33 then 88, followed by an
    /// optional 226 clause.
    /// </summary>
    protected void ParseAlternatives225_33(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            saver.MoveFrom(you);
            WayPointList targetWayPointsList = WayPointListCache.Get();
            try {
                you.CopyFrom(saver);
                if (CheckLAToken(you, 225)) {
                    AddWayNode(you, 0);
                    Expect(you, 225);
                    Expect(you, 224);
                    targetWayPointsList.AddFrom(you);
                }

                you.CopyFrom(saver);
                if (CheckLAToken(you, 33)) {
                    AddWayNode(you, 1);
                    Expect(you, 33);
                    Expect(you, 88);
                    // The optional tail runs only inside the 33 branch, so it never follows the
                    // 225 224 pair.
                    ParseOptional226Clause(you);
                    targetWayPointsList.AddFrom(you);
                }
                you.MoveFrom(targetWayPointsList);
            } finally {
                WayPointListCache.Put(targetWayPointsList);
            }
        } finally {
            WayPointListCache.Put(saver);
        }
    }

    /// <summary>
    /// Optional piece: token 226 followed by ParseTableReference2, with node 0 kept for the path
    /// that skips it.
    /// </summary>
    protected void ParseOptional226Clause(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            saver.CopyFrom(you);
            AddWayNode(saver, 0);
            if (CheckLAToken(you, 226)) {
                AddWayNode(you, 1);
                Expect(you, 226);
                ParseTableReference2(you);
            }
            you.AddFrom(saver);
        } finally {
            WayPointListCache.Put(saver);
        }
    }

    /// <summary>
    /// Same body as ParseAlternatives132_127Clause: node 0 passes on when 132 or 101 comes next
    /// without reading it, and node 1 reads 127 through ParseWayPointTerminator only from
    /// ServerVersion 9 on.
    /// </summary>
    protected void ParseAlternatives132_101_127(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            saver.MoveFrom(you);
            WayPointList targetWayPointsList = WayPointListCache.Get();
            try {
                you.CopyFrom(saver);
                if (CheckLAToken(you, 132, 101)) {
                    AddWayNode(you, 0);
                    targetWayPointsList.AddFrom(you);
                }

                you.CopyFrom(saver);
                if (ServerVersion >= 9) {
                    if (CheckLAToken(you, 127)) {
                        AddWayNode(you, 1);
                        ParseWayPointTerminator(you);
                        targetWayPointsList.AddFrom(you);
                    }
                }
                you.MoveFrom(targetWayPointsList);
            } finally {
                WayPointListCache.Put(targetWayPointsList);
            }
        } finally {
            WayPointListCache.Put(saver);
        }
    }

    /// <summary>
    /// Same body as ParseOptional90Suffix: optional piece entered on token 90 and handed to
    /// ParseWayPointClause.
    /// </summary>
    protected void ParseOptional90Alias(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            saver.CopyFrom(you);
            AddWayNode(saver, 0);
            if (CheckLAToken(you, 90)) {
                AddWayNode(you, 1);
                ParseWayPointClause(you);
            }
            you.AddFrom(saver);
        } finally {
            WayPointListCache.Put(saver);
        }
    }

    /// <summary>
    /// Three alternatives: token 4 as node 0, token 5 as node 1, or ParseAttribute as node 2 when
    /// the next token is one of the long list below.
    /// </summary>
    protected void ParseAlternatives4_5_Expression(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            saver.MoveFrom(you);
            WayPointList targetWayPointsList = WayPointListCache.Get();
            try {
                you.CopyFrom(saver);
                if (CheckLAToken(you, 4)) {
                    AddWayNode(you, 0);
                    Expect(you, 4);
                    targetWayPointsList.AddFrom(you);
                }

                you.CopyFrom(saver);
                if (CheckLAToken(you, 5)) {
                    AddWayNode(you, 1);
                    Expect(you, 5);
                    targetWayPointsList.AddFrom(you);
                }

                you.CopyFrom(saver);
                // The list is only the entry test for the attribute branch; a next token that is
                // neither in it nor 4 or 5 leaves no path out of this method.
                if (CheckLAToken(you, 268, 221, 154, 276, 274, 13, 249, 14, 263, 160, 225, 199, 280, 17, 265, 209,
                                 262, 260, 255, 12, 193, 271, 250, 216, 279, 20, 277, 220, 272, 273, 16, 254, 161,
                                 219, 157, 182, 256, 18, 253, 186, 264, 269, 183, 251, 270, 275, 259, 246, 247,
                                 245, 278, 139, 248, 146, 258, 15, 252, 184, 95, 267, 19, 135, 261, 217, 257, 185,
                                 230, 266)) {
                    AddWayNode(you, 2);
                    ParseAttribute(you);
                    targetWayPointsList.AddFrom(you);
                }
                you.MoveFrom(targetWayPointsList);
            } finally {
                WayPointListCache.Put(targetWayPointsList);
            }
        } finally {
            WayPointListCache.Put(saver);
        }
    }

    /// <summary>
    /// Optional piece entered when 45 or 28 comes next; ParseAlternatives28_45 reads whichever
    /// token it is.
    /// </summary>
    protected void ParseOptional45_28Clause(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            saver.CopyFrom(you);
            AddWayNode(saver, 0);
            if (CheckLAToken(you, 45, 28)) {
                AddWayNode(you, 1);
                ParseAlternatives28_45(you);
            }
            you.AddFrom(saver);
        } finally {
            WayPointListCache.Put(saver);
        }
    }

    /// <summary>
    /// Node numbers follow branch order, not the name: 28 is node 0 and 45 is node 1, each read
    /// with Expect.
    /// </summary>
    protected void ParseAlternatives28_45(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            saver.MoveFrom(you);
            WayPointList targetWayPointsList = WayPointListCache.Get();
            try {
                you.CopyFrom(saver);
                if (CheckLAToken(you, 28)) {
                    AddWayNode(you, 0);
                    Expect(you, 28);
                    targetWayPointsList.AddFrom(you);
                }

                you.CopyFrom(saver);
                if (CheckLAToken(you, 45)) {
                    AddWayNode(you, 1);
                    Expect(you, 45);
                    targetWayPointsList.AddFrom(you);
                }
                you.MoveFrom(targetWayPointsList);
            } finally {
                WayPointListCache.Put(targetWayPointsList);
            }
        } finally {
            WayPointListCache.Put(saver);
        }

    }

    /// <summary>
    /// Optional piece: token 135, then exactly one of 136 or 137 through ParseAlternatives136_137.
    /// </summary>
    protected void ParseOptional135Clause(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            saver.CopyFrom(you);
            AddWayNode(saver, 0);
            if (CheckLAToken(you, 135)) {
                AddWayNode(you, 1);
                Expect(you, 135);
                ParseAlternatives136_137(you);
            }
            you.AddFrom(saver);
        } finally {
            WayPointListCache.Put(saver);
        }
    }

    /// <summary>
    /// Node 0 reads 136 and node 1 reads 137. If 135 was read but neither follows, the taken path
    /// ends empty and only the skip path of ParseOptional135Clause remains.
    /// </summary>
    protected void ParseAlternatives136_137(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            saver.MoveFrom(you);
            WayPointList targetWayPointsList = WayPointListCache.Get();
            try {
                you.CopyFrom(saver);
                if (CheckLAToken(you, 136)) {
                    AddWayNode(you, 0);
                    Expect(you, 136);
                    targetWayPointsList.AddFrom(you);
                }

                you.CopyFrom(saver);
                if (CheckLAToken(you, 137)) {
                    AddWayNode(you, 1);
                    Expect(you, 137);
                    targetWayPointsList.AddFrom(you);
                }
                you.MoveFrom(targetWayPointsList);
            } finally {
                WayPointListCache.Put(targetWayPointsList);
            }
        } finally {
            WayPointListCache.Put(saver);
        }
    }

    /// <summary>
    /// Node 0 hands a 101 lookahead to ParseJoinClause2 without reading the token here; node 1
    /// reads 132, then ParseWayPointItem, then the closing 133.
    /// </summary>
    protected void ParseAlternatives101_132(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            saver.MoveFrom(you);
            WayPointList targetWayPointsList = WayPointListCache.Get();
            try {
                you.CopyFrom(saver);
                if (CheckLAToken(you, 101)) {
                    AddWayNode(you, 0);
                    ParseJoinClause2(you);
                    targetWayPointsList.AddFrom(you);
                }

                you.CopyFrom(saver);
                if (CheckLAToken(you, 132)) {
                    AddWayNode(you, 1);
                    Expect(you, 132);
                    ParseWayPointItem(you);
                    // The closing 133 is required right after the item, so node 1 only yields
                    // paths where both ends were read.
                    Expect(you, 133);
                    targetWayPointsList.AddFrom(you);
                }
                you.MoveFrom(targetWayPointsList);
            } finally {
                WayPointListCache.Put(targetWayPointsList);
            }
        } finally {
            WayPointListCache.Put(saver);
        }
    }

    /// <summary>
    /// Optional piece entered on token 54, passed to ParseKeywordClause2 without an Expect here;
    /// node 0 keeps the skip path.
    /// </summary>
    protected void ParseOptional54Clause(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            saver.CopyFrom(you);
            AddWayNode(saver, 0);
            if (CheckLAToken(you, 54)) {
                AddWayNode(you, 1);
                ParseKeywordClause2(you);
            }
            you.AddFrom(saver);
        } finally {
            WayPointListCache.Put(saver);
        }
    }

    /// <summary>
    /// Optional piece: token 126 followed by ParseTableReference2, with the entry copy merged back
    /// as the node 0 skip path.
    /// </summary>
    protected void ParseOptional126Clause(WayPointList you) {
        if (you.Count == 0) {
            return;
        }

        WayPointList saver = WayPointListCache.Get();
        try {
            saver.CopyFrom(you);
            AddWayNode(saver, 0);
            if (CheckLAToken(you, 126)) {
                AddWayNode(you, 1);
                Expect(you, 126);
                ParseTableReference2(you);
            }
            you.AddFrom(saver);
        } finally {
            WayPointListCache.Put(saver);
        }
    }
}
