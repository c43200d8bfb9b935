/*
 * Extends a parser that carries a list of live way points `p` with small grammar helpers for
 * optional parts, repetitions and choices, where each helper leaves in `p` the states that result.
 * Optional helpers copy `p` into a pooled list that stands for the skip branch (way node 0). When
 * `CheckLAToken` reports the lead token, they run the taken branch on `p` itself (way node 1),
 * then merge the two. Repetition helpers loop until `p` runs dry, gathering each round's states
 * into the pooled list, which is then moved into `p`. Choice helpers save `p`, restore it before
 * every branch and gather the states of each branch that applies. Pooled lists go back to
 * `Helpers.WayPointListCache` in finally blocks, so a throwing sub-parse still returns them.
 */
using CyviNix.SyveVio;

internal partial class SqlQueryParser : BaseParser {

    public SqlQueryParser(BaseScanner a, BaseSQLContext b) : base(a, b) {}

    /// <summary>
    /// Matches an optional 305. For example, if `p` holds states A and B, the pooled copy gets {A,
    /// B} marked as way node 0 with nothing read. If 305 leads, `p`'s states are marked way node 1
    /// and must take 305. The merge then leaves both outcomes in `p`, so later rules can continue
    /// from either.
    /// </summary>
    protected void ParseOptional305Clause(WayPointList p) {
        // An empty `p` means no state is alive, so there is nothing to extend; returning here also
        // avoids taking a list from the cache.
        if(p.Count == 0) {
            return;
        }
        // This pooled list holds the skip branch; it must only be used inside the try, because the
        // finally block hands it back.
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            // The copy is taken before anything is marked or consumed on `p`, so it records the
            // states exactly as they stood on entry.
            lvWayPointList.CopyFrom(p);
            AddWayNode(lvWayPointList, 0);
            if(CheckLAToken(p, 305)) {
                AddWayNode(p, 1);
                Expect(p, 305);
            }
            // Without this merge the skipped form would be lost, and input lacking 305 could not
            // go on from here.
            p.AddFrom(lvWayPointList);
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Unlike the plain optional helpers, the skip branch gets way node 0 only when `CheckLAToken`
    /// reports 226 for the copy, yet the copy is merged into `p` either way. The taken branch,
    /// guarded by 280, goes to `ParseClauseKeyword` without an `Expect` call of its own.
    /// </summary>
    protected void ParseOptional226Then280(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.CopyFrom(p);
            if(CheckLAToken(lvWayPointList, 226)) {
                AddWayNode(lvWayPointList, 0);
            }
            if(CheckLAToken(p, 280)) {
                AddWayNode(p, 1);
                ParseClauseKeyword(p);
            }
            p.AddFrom(lvWayPointList);
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// When 182 leads, the taken branch goes to `ParseAliasClause2` without an `Expect` call here;
    /// the token test only decides whether that method runs.
    /// </summary>
    protected void ParseOptional182Clause(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.CopyFrom(p);
            AddWayNode(lvWayPointList, 0);
            if(CheckLAToken(p, 182)) {
                AddWayNode(p, 1);
                ParseAliasClause2(p);
            }
            p.AddFrom(lvWayPointList);
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Optional part guarded by 104. As with 182, there is no `Expect` call here, and the test only
    /// decides whether `ParseTableReference` runs on `p`.
    /// </summary>
    protected void ParseOptional104Clause(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.CopyFrom(p);
            AddWayNode(lvWayPointList, 0);
            if(CheckLAToken(p, 104)) {
                AddWayNode(p, 1);
                ParseTableReference(p);
            }
            p.AddFrom(lvWayPointList);
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Same steps and way node indices as `ParseOptional305Clause`.
    /// </summary>
    protected void ParseOptional305Alternative(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.CopyFrom(p);
            AddWayNode(lvWayPointList, 0);
            if(CheckLAToken(p, 305)) {
                AddWayNode(p, 1);
                Expect(p, 305);
            }
            p.AddFrom(lvWayPointList);
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// The skip branch is marked only when one of the nine listed tokens leads on the copy, while
    /// the taken branch needs 296. So whether way node 0 is recorded depends on a different test
    /// than the one that opens the optional part.
    /// </summary>
    protected void ParseOptionalListHeadThen296(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.CopyFrom(p);
            if(CheckLAToken(lvWayPointList, new int[]{27, 58, 159, 5, 153, 314, 248, 315, 4})) {
                AddWayNode(lvWayPointList, 0);
            }
            if(CheckLAToken(p, 296)) {
                AddWayNode(p, 1);
                Expect(p, 296);
            }
            p.AddFrom(lvWayPointList);
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Zero or more rounds of 306 followed by `ParseHavingClause`. The pooled list starts as the
    /// entry states marked way node 0, which stands for zero rounds. Each round that reads 306 adds
    /// its resulting states to that list through `ListAddWithWayNode` with node 0.
    /// </summary>
    protected void ParseRepeated306Group(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.CopyFrom(p);
            AddWayNode(lvWayPointList, 0);
            // The loop runs until `p` is empty; states worth keeping across rounds are those
            // already added to the pooled list.
            do {
                if(CheckLAToken(p, 306)) {
                    AddWayNode(p, 1);
                    Expect(p, 306);
                    ParseHavingClause(p);
                    ListAddWithWayNode(lvWayPointList, p, 0);
                }
            } while(p.Count != 0);
            // `MoveFrom` is used here, where the optional helpers use `AddFrom`, because `p` is
            // empty once the loop ends. For input with one round, `p` receives the zero-round
            // states plus the one-round states.
            p.MoveFrom(lvWayPointList);
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Built like `ParseRepeated306Group`, but each round reads 262, then the optional 226-then-17
    /// part, then `ParseNotCondition`. The nested helper works on `p`, so its merged states feed
    /// straight into `ParseNotCondition`.
    /// </summary>
    protected void ParseRepeated262Group(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.CopyFrom(p);
            AddWayNode(lvWayPointList, 0);
            do {
                if(CheckLAToken(p, 262)) {
                    AddWayNode(p, 1);
                    Expect(p, 262);
                    ParseOptional226Then17(p);
                    ParseNotCondition(p);
                    ListAddWithWayNode(lvWayPointList, p, 0);
                }
            } while(p.Count != 0);
            p.MoveFrom(lvWayPointList);
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Optional 17 with a conditional skip marker: as in `ParseOptional226Then280`, way node 0 is
    /// recorded on the copy only when 226 leads.
    /// </summary>
    protected void ParseOptional226Then17(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.CopyFrom(p);
            if(CheckLAToken(lvWayPointList, 226)) {
                AddWayNode(lvWayPointList, 0);
            }
            if(CheckLAToken(p, 17)) {
                AddWayNode(p, 1);
                Expect(p, 17);
            }
            p.AddFrom(lvWayPointList);
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Zero or more rounds of 306 followed by `ParseFromSource6`. Each round's states join the list
    /// that already holds the zero-round states.
    /// </summary>
    protected void ParseRepeated306Alternative(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.CopyFrom(p);
            AddWayNode(lvWayPointList, 0);
            do {
                if(CheckLAToken(p, 306)) {
                    AddWayNode(p, 1);
                    Expect(p, 306);
                    ParseFromSource6(p);
                    ListAddWithWayNode(lvWayPointList, p, 0);
                }
            } while(p.Count != 0);
            p.MoveFrom(lvWayPointList);
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Optional sequence of 176, one `ParseSelectItem6`, then zero or more 306-led items. If 176 is
    /// not reported, only the copy carries on, and `ParseRepeated306Tail` is not called for that
    /// path.
    /// </summary>
    protected void ParseOptional176Sequence(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.CopyFrom(p);
            AddWayNode(lvWayPointList, 0);
            if(CheckLAToken(p, 176)) {
                AddWayNode(p, 1);
                Expect(p, 176);
                ParseSelectItem6(p);
                // Runs on the states left after the first item, so further items are only tried
                // once one item has been read.
                ParseRepeated306Tail(p);
            }
            p.AddFrom(lvWayPointList);
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Zero or more rounds of 306 then `ParseSelectItem6`, used after the first item in
    /// `ParseOptional176Sequence`; the zero-round states keep way node 0.
    /// </summary>
    protected void ParseRepeated306Tail(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.CopyFrom(p);
            AddWayNode(lvWayPointList, 0);
            do {
                if(CheckLAToken(p, 306)) {
                    AddWayNode(p, 1);
                    Expect(p, 306);
                    ParseSelectItem6(p);
                    ListAddWithWayNode(lvWayPointList, p, 0);
                }
            } while(p.Count != 0);
            p.MoveFrom(lvWayPointList);
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// The same nine-token set guards both sides. The copy is marked way node 0 when one of them
    /// leads. Under the same test, `p` takes the branch of a column reference followed by 335.
    /// </summary>
    protected void ParseOptionalListHeadThen335(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.CopyFrom(p);
            if(CheckLAToken(lvWayPointList, new int[]{27, 58, 159, 5, 153, 314, 248, 315, 4})) {
                AddWayNode(lvWayPointList, 0);
            }
            if(CheckLAToken(p, new int[]{27, 58, 159, 5, 153, 314, 248, 315, 4})) {
                AddWayNode(p, 1);
                ParseColumnReference(p);
                // `Expect` follows `ParseColumnReference` directly, so on this path 335 must come
                // right after the reference.
                Expect(p, 335);
            }
            p.AddFrom(lvWayPointList);
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Same steps and way node indices as `ParseOptional182Clause`.
    /// </summary>
    protected void ParseOptional182Alternative(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.CopyFrom(p);
            AddWayNode(lvWayPointList, 0);
            if(CheckLAToken(p, 182)) {
                AddWayNode(p, 1);
                ParseAliasClause2(p);
            }
            p.AddFrom(lvWayPointList);
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Zero or more rounds of 306 followed by `ParseGroupPrefix`, built the same way as the other
    /// repetition helpers.
    /// </summary>
    protected void ParseRepeated306Second(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.CopyFrom(p);
            AddWayNode(lvWayPointList, 0);
            do {
                if(CheckLAToken(p, 306)) {
                    AddWayNode(p, 1);
                    Expect(p, 306);
                    ParseGroupPrefix(p);
                    ListAddWithWayNode(lvWayPointList, p, 0);
                }
            } while(p.Count != 0);
            p.MoveFrom(lvWayPointList);
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Choice between a column reference when one of nine tokens leads (way node 0) and
    /// `ParseUnaryOperand` for 7 or 8 (way node 1). Before each branch, `p` is restored from the
    /// saved entry states, so the second branch starts from the entry states, not from what the
    /// first left.
    /// </summary>
    protected void ParseChoiceOf7Or8(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            // The entry states are moved out of `p` into the saved list; each branch then copies
            // them back before its test.
            lvWayPointList.MoveFrom(p);
            // A second pooled list collects the results of every branch that applies. It has its
            // own try/finally, so it is returned even if a branch throws while the outer list is
            // still held.
            WayPointList lvWayPointList0 = Helpers.WayPointListCache.Get();
            try {
                p.CopyFrom(lvWayPointList);
                if(CheckLAToken(p, new int[]{27, 58, 159, 5, 153, 314, 248, 315, 4})) {
                    AddWayNode(p, 0);
                    ParseColumnReference(p);
                    // Results are accumulated rather than one branch being picked: if both tests
                    // pass, states from both branches end up in `p`.
                    lvWayPointList0.AddFrom(p);
                }
                p.CopyFrom(lvWayPointList);
                if(CheckLAToken(p, new int[]{7, 8})) {
                    AddWayNode(p, 1);
                    ParseUnaryOperand(p);
                    lvWayPointList0.AddFrom(p);
                }
                // `p` receives whatever the branches gathered; if neither test passed, nothing was
                // gathered.
                p.MoveFrom(lvWayPointList0);
            } finally {
                Helpers.WayPointListCache.Put(lvWayPointList0);
            }
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Optional bracketed part: 307, `ParseGroupedItems`, then 308. The skip marker is recorded
    /// only when 21 leads on the copy, so the two branches are guarded by different tokens.
    /// </summary>
    protected void ParseOptional21Then307Then308(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.CopyFrom(p);
            if(CheckLAToken(lvWayPointList, 21)) {
                AddWayNode(lvWayPointList, 0);
            }
            if(CheckLAToken(p, 307)) {
                AddWayNode(p, 1);
                Expect(p, 307);
                ParseGroupedItems(p);
                Expect(p, 308);
            }
            p.AddFrom(lvWayPointList);
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Three-way choice: 4 alone (way node 0), 5 alone (way node 1), or `ParseFactor2` when one of
    /// seven other tokens leads (way node 2). Each branch restarts from the saved entry states.
    /// </summary>
    protected void ParseChoiceOf4Or5(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.MoveFrom(p);
            WayPointList lvWayPointList0 = Helpers.WayPointListCache.Get();
            try {
                p.CopyFrom(lvWayPointList);
                if(CheckLAToken(p, 4)) {
                    AddWayNode(p, 0);
                    Expect(p, 4);
                    lvWayPointList0.AddFrom(p);
                }
                p.CopyFrom(lvWayPointList);
                if(CheckLAToken(p, 5)) {
                    AddWayNode(p, 1);
                    Expect(p, 5);
                    lvWayPointList0.AddFrom(p);
                }
                p.CopyFrom(lvWayPointList);
                // Tokens 4 and 5 are not in this set, so for those leads only the single-token
                // branches contribute.
                if(CheckLAToken(p, new int[]{248, 27, 314, 58, 315, 153, 159})) {
                    AddWayNode(p, 2);
                    ParseFactor2(p);
                    lvWayPointList0.AddFrom(p);
                }
                p.MoveFrom(lvWayPointList0);
            } finally {
                Helpers.WayPointListCache.Put(lvWayPointList0);
            }
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Optional choice of 76 or 22. The outer test admits both tokens and `ParseChoice22Or76`
    /// handles them, while the copy gives the path where neither is read.
    /// </summary>
    protected void ParseOptional76Or22(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.CopyFrom(p);
            AddWayNode(lvWayPointList, 0);
            if(CheckLAToken(p, new int[]{76, 22})) {
                AddWayNode(p, 1);
                ParseChoice22Or76(p);
            }
            p.AddFrom(lvWayPointList);
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Choice between 22 (way node 0) and 76 (way node 1), each read with `Expect` from the
    /// restored entry states.
    /// </summary>
    protected void ParseChoice22Or76(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.MoveFrom(p);
            WayPointList lvWayPointList0 = Helpers.WayPointListCache.Get();
            try {
                p.CopyFrom(lvWayPointList);
                if(CheckLAToken(p, 22)) {
                    AddWayNode(p, 0);
                    Expect(p, 22);
                    lvWayPointList0.AddFrom(p);
                }
                p.CopyFrom(lvWayPointList);
                if(CheckLAToken(p, 76)) {
                    AddWayNode(p, 1);
                    Expect(p, 76);
                    lvWayPointList0.AddFrom(p);
                }
                p.MoveFrom(lvWayPointList0);
            } finally {
                Helpers.WayPointListCache.Put(lvWayPointList0);
            }
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Optional 309 followed by the choice of 310 or 311 made in `ParseChoice310Or311`.
    /// </summary>
    protected void ParseOptional309Then(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.CopyFrom(p);
            AddWayNode(lvWayPointList, 0);
            if(CheckLAToken(p, 309)) {
                AddWayNode(p, 1);
                Expect(p, 309);
                ParseChoice310Or311(p);
            }
            p.AddFrom(lvWayPointList);
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Choice between 310 (way node 0) and 311 (way node 1), built like `ParseChoice22Or76`.
    /// </summary>
    protected void ParseChoice310Or311(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.MoveFrom(p);
            WayPointList lvWayPointList0 = Helpers.WayPointListCache.Get();
            try {
                p.CopyFrom(lvWayPointList);
                if(CheckLAToken(p, 310)) {
                    AddWayNode(p, 0);
                    Expect(p, 310);
                    lvWayPointList0.AddFrom(p);
                }
                p.CopyFrom(lvWayPointList);
                if(CheckLAToken(p, 311)) {
                    AddWayNode(p, 1);
                    Expect(p, 311);
                    lvWayPointList0.AddFrom(p);
                }
                p.MoveFrom(lvWayPointList0);
            } finally {
                Helpers.WayPointListCache.Put(lvWayPointList0);
            }
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Optional part guarded by 108 that goes to `ParseKeywordPredicate` without an `Expect` call
    /// here.
    /// </summary>
    protected void ParseOptional108Clause(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.CopyFrom(p);
            AddWayNode(lvWayPointList, 0);
            if(CheckLAToken(p, 108)) {
                AddWayNode(p, 1);
                ParseKeywordPredicate(p);
            }
            p.AddFrom(lvWayPointList);
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Optional 278 read with `Expect`, then `ParseTypeSpecification`.
    /// </summary>
    protected void ParseOptional278Clause(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.CopyFrom(p);
            AddWayNode(lvWayPointList, 0);
            if(CheckLAToken(p, 278)) {
                AddWayNode(p, 1);
                Expect(p, 278);
                ParseTypeSpecification(p);
            }
            p.AddFrom(lvWayPointList);
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Optional part guarded by 116 that goes to `ParseIntoTarget` without an `Expect` call here.
    /// </summary>
    protected void ParseOptional116Clause(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.CopyFrom(p);
            AddWayNode(lvWayPointList, 0);
            if(CheckLAToken(p, 116)) {
                AddWayNode(p, 1);
                ParseIntoTarget(p);
            }
            p.AddFrom(lvWayPointList);
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Optional 119 then `ParseTypeSpecification`; this is the same type parser the 278 helper
    /// uses, reached through a different lead token.
    /// </summary>
    protected void ParseOptional119Then278(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.CopyFrom(p);
            AddWayNode(lvWayPointList, 0);
            if(CheckLAToken(p, 119)) {
                AddWayNode(p, 1);
                Expect(p, 119);
                ParseTypeSpecification(p);
            }
            p.AddFrom(lvWayPointList);
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Optional part guarded by 193 that goes to `ParseBetweenPredicate2` without an `Expect` call
    /// here.
    /// </summary>
    protected void ParseOptional193Clause(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.CopyFrom(p);
            AddWayNode(lvWayPointList, 0);
            if(CheckLAToken(p, 193)) {
                AddWayNode(p, 1);
                ParseBetweenPredicate2(p);
            }
            p.AddFrom(lvWayPointList);
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Optional 256 followed by a column reference.
    /// </summary>
    protected void ParseOptional256Clause(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.CopyFrom(p);
            AddWayNode(lvWayPointList, 0);
            if(CheckLAToken(p, 256)) {
                AddWayNode(p, 1);
                Expect(p, 256);
                ParseColumnReference(p);
            }
            p.AddFrom(lvWayPointList);
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Optional 310 and 1, then the nested optional 312 and 1. The taken path accepts "310 1" or
    /// "310 1 312 1", and the copy gives the path that reads none of them. The nested helper is
    /// only reached after "310 1".
    /// </summary>
    protected void ParseOptional310Then1(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.CopyFrom(p);
            AddWayNode(lvWayPointList, 0);
            if(CheckLAToken(p, 310)) {
                AddWayNode(p, 1);
                Expect(p, 310);
                Expect(p, 1);
                ParseOptional312Then1(p);
            }
            p.AddFrom(lvWayPointList);
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Optional 312 followed by 1, both read with `Expect`.
    /// </summary>
    protected void ParseOptional312Then1(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.CopyFrom(p);
            AddWayNode(lvWayPointList, 0);
            if(CheckLAToken(p, 312)) {
                AddWayNode(p, 1);
                Expect(p, 312);
                Expect(p, 1);
            }
            p.AddFrom(lvWayPointList);
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }

    /// <summary>
    /// Unlike the other choice helpers, branch 0 has no token test. It marks way node 0 on the
    /// restored entry states and gathers them at once, so reading nothing is always one outcome
    /// beside 17 (node 1) and 82 (node 2).
    /// </summary>
    protected void ParseChoice17Or82(WayPointList p) {
        if(p.Count == 0) {
            return;
        }
        WayPointList lvWayPointList = Helpers.WayPointListCache.Get();
        try {
            lvWayPointList.MoveFrom(p);
            WayPointList lvWayPointList0 = Helpers.WayPointListCache.Get();
            try {
                p.CopyFrom(lvWayPointList);
                // This untested branch is what makes the choice optional; without it, one of the
                // two tokens would be needed.
                AddWayNode(p, 0);
                lvWayPointList0.AddFrom(p);
                p.CopyFrom(lvWayPointList);
                if(CheckLAToken(p, 17)) {
                    AddWayNode(p, 1);
                    Expect(p, 17);
                    lvWayPointList0.AddFrom(p);
                }
                p.CopyFrom(lvWayPointList);
                if(CheckLAToken(p, 82)) {
                    AddWayNode(p, 2);
                    Expect(p, 82);
                    lvWayPointList0.AddFrom(p);
                }
                p.MoveFrom(lvWayPointList0);
            } finally {
                Helpers.WayPointListCache.Put(lvWayPointList0);
            }
        } finally {
            Helpers.WayPointListCache.Put(lvWayPointList);
        }
    }
}
