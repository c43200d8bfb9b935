/*
 * Parses one set of grammar rules. Each rule works on a WayPointList, the set of waypoints still
 * alive, and returns the waypoints that remain after the rule. Every rule follows one of three
 * shapes. An optional part builds its skipping branch on a copy and its taken branch on the
 * original, then merges them. A repetition gathers each pass into a side list until the working
 * list is empty. A set of alternatives gives every branch the same starting entries and joins all
 * the branches that matched. Scratch lists are borrowed from WayPointListCache and handed back in
 * finally blocks, so they return to the pool even when Expect throws.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class QueryGrammarParser2 : BaseParser
{
    /// <summary>
    /// Optional rule: an optional token 21. Paths whose lookahead is 24 skip the rule and get way
    /// node 0. Paths seeing 21 get way node 1 and consume that token. Both groups come back to the
    /// caller together.
    /// </summary>
    protected void ParseOptionalPrefixAndKeyword(WayPointList InParentWaypoints)
    {
        // With no incoming waypoints there is nothing to advance, so the method returns before
        // borrowing a pooled list.
        if (InParentWaypoints.Count == 0) return;
        WayPointList ParentWaypoints = WayPointListCache.Get();
        try
        {
            // The copy becomes the skipping branch, so the original list can go on to try the
            // token without losing the paths that skip it.
            ParentWaypoints.CopyFrom(InParentWaypoints);

            if (CheckLAToken(ParentWaypoints, new int[] { 24 }))
                AddWayNode(ParentWaypoints, 0);

            // This lookahead test runs on InParentWaypoints, not on the copy. The copy was already
            // marked by the skip check above, so the two branches stay separate until they are
            // merged.
            if (CheckLAToken(InParentWaypoints, new int[] { 21 }))
            {
                AddWayNode(InParentWaypoints, 1);
                Expect(InParentWaypoints, 21);
            }

            // The merge uses AddFrom rather than MoveFrom because InParentWaypoints already holds
            // the taken-branch results. Overwriting it would drop them.
            InParentWaypoints.AddFrom(ParentWaypoints);
        }
        finally
        {
            // The borrowed list must not be used after Put; it belongs to the cache again.
            WayPointListCache.Put(ParentWaypoints);
        }
    }

    /// <summary>
    /// Repetition rule. A lookahead of 25 ends the repetition at once with way node 0. Each pass
    /// that sees 22 consumes it, then reads a string literal.
    /// </summary>
    protected void ParseRepeatedKeywordGroup(WayPointList InParentWaypoints)
    {
        if (InParentWaypoints.Count == 0) return;
        WayPointList ParentWaypoints = WayPointListCache.Get();
        try
        {
            ParentWaypoints.CopyFrom(InParentWaypoints);

            if (CheckLAToken(ParentWaypoints, new int[] { 25 }))
                AddWayNode(ParentWaypoints, 0);

            // The loop exits only once InParentWaypoints is empty. By then every finished pass has
            // been stored in ParentWaypoints.
            do
            {
                if (CheckLAToken(InParentWaypoints, new int[] { 22 }))
                {
                    AddWayNode(InParentWaypoints, 1);
                    Expect(InParentWaypoints, 22);
                    ParseStringLiteral(InParentWaypoints);
                    // After each pass, the surviving paths are added to the collected set with way
                    // node 0, so a path can stop after any number of repetitions.
                    ListAddWithWayNode(ParentWaypoints, InParentWaypoints, 0);
                }
            } while (InParentWaypoints.Count != 0);

            // The result replaces whatever is left in InParentWaypoints, which is empty at loop
            // exit. The collected set holds the zero-pass paths plus one entry group per completed
            // pass.
            InParentWaypoints.MoveFrom(ParentWaypoints);
        }
        finally
        {
            WayPointListCache.Put(ParentWaypoints);
        }
    }

    /// <summary>
    /// Optional rule whose skipping branch is recorded unconditionally with way node 0. Only paths
    /// whose lookahead is in the large token set go on to parse a qualified name under way node 1.
    /// </summary>
    protected void ParseSelectionTail(WayPointList InParentWaypoints)
    {
        if (InParentWaypoints.Count == 0) return;
        WayPointList ParentWaypoints = WayPointListCache.Get();
        try
        {
            ParentWaypoints.CopyFrom(InParentWaypoints);

            // No lookahead test guards the skip branch here, so the copy is always kept. That
            // differs from the optional rules that check a follow token first.
            AddWayNode(ParentWaypoints, 0);
            // Every token in the take set of ParseOptionalIdentifierAndKeyword is also in this
            // set, and this set additionally contains 23.
            if (CheckLAToken(InParentWaypoints, new int[] { 148, 67, 119, 57, 200, 73, 129, 61, 9, 23, 146, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147 }))
            {
                AddWayNode(InParentWaypoints, 1);
                ParseQualifiedName(InParentWaypoints);
            }

            InParentWaypoints.AddFrom(ParentWaypoints);
        }
        finally
        {
            WayPointListCache.Put(ParentWaypoints);
        }
    }

    /// <summary>
    /// Four alternatives, all tried against the same starting paths: 22 then a not-factor; 45 then
    /// a not-factor; 133 then 45 then a not-factor; and an operator form. Results from every
    /// matching branch are joined, not just the first match.
    /// </summary>
    protected void ParseJoinAlternatives(WayPointList InParentWaypoints)
    {
        if (InParentWaypoints.Count == 0) return;
        WayPointList ParentWaypoints = WayPointListCache.Get();
        try
        {
            // ParentWaypoints keeps the original starting set. Each branch below rebuilds
            // InParentWaypoints from it, so one branch's consumption never leaks into the next.
            ParentWaypoints.MoveFrom(InParentWaypoints);
            WayPointList LocalWaypoints = WayPointListCache.Get();
            try
            {
                // This reset before each branch is required. Without it, a branch would start from
                // the paths left by the previous branch.
                InParentWaypoints.CopyFrom(ParentWaypoints);
                if (CheckLAToken(InParentWaypoints, new int[] { 22 }))
                {
                    AddWayNode(InParentWaypoints, 0);
                    Expect(InParentWaypoints, 22);
                    ParseNotFactor(InParentWaypoints);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                InParentWaypoints.CopyFrom(ParentWaypoints);
                // Token 45 also opens branch 3, because ParseOperatorAlternatives2 has an empty
                // alternative on 45. A lookahead of 45 therefore yields paths from both branch 1
                // and branch 3.
                if (CheckLAToken(InParentWaypoints, new int[] { 45 }))
                {
                    AddWayNode(InParentWaypoints, 1);
                    Expect(InParentWaypoints, 45);
                    ParseNotFactor(InParentWaypoints);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                InParentWaypoints.CopyFrom(ParentWaypoints);
                // Two fixed tokens in a row: 133 must be followed by 45 before the not-factor is
                // parsed.
                if (CheckLAToken(InParentWaypoints, new int[] { 133 }))
                {
                    AddWayNode(InParentWaypoints, 2);
                    Expect(InParentWaypoints, 133);
                    Expect(InParentWaypoints, 45);
                    ParseNotFactor(InParentWaypoints);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                InParentWaypoints.CopyFrom(ParentWaypoints);
                // The set is the union of ParseOperatorAlternatives2's entry tokens {137, 134,
                // 135, 136} and its empty-alternative token 45.
                if (CheckLAToken(InParentWaypoints, new int[] { 137, 134, 135, 136, 45 }))
                {
                    AddWayNode(InParentWaypoints, 3);
                    ParseOperatorAlternatives2(InParentWaypoints);
                    Expect(InParentWaypoints, 45);
                    ParseNotFactor(InParentWaypoints);
                    // ParseOrderingClause skips itself when the lookahead is 139. That is exactly
                    // the token expected next, so a clause with no ordering reaches this Expect
                    // directly.
                    ParseOrderingClause(InParentWaypoints);
                    Expect(InParentWaypoints, 139);
                    ParseUnaryPrefix(InParentWaypoints);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                // The joined results of all matched branches become the output. If no branch
                // matched, the output is empty.
                InParentWaypoints.MoveFrom(LocalWaypoints);
            }
            finally
            {
                // The inner pooled list is returned first; the outer finally then returns
                // ParentWaypoints.
                WayPointListCache.Put(LocalWaypoints);
            }
        }
        finally
        {
            WayPointListCache.Put(ParentWaypoints);
        }
    }

    /// <summary>
    /// Alternatives. Branch 0 on {137, 134, 135, 136} parses a comparison and then an alias or
    /// suffix. Branch 1 on 45 consumes nothing and only marks way node 1.
    /// </summary>
    protected void ParseOperatorAlternatives2(WayPointList InParentWaypoints)
    {
        if (InParentWaypoints.Count == 0) return;
        WayPointList ParentWaypoints = WayPointListCache.Get();
        try
        {
            ParentWaypoints.MoveFrom(InParentWaypoints);
            WayPointList LocalWaypoints = WayPointListCache.Get();
            try
            {
                InParentWaypoints.CopyFrom(ParentWaypoints);
                if (CheckLAToken(InParentWaypoints, new int[] { 137, 134, 135, 136 }))
                {
                    AddWayNode(InParentWaypoints, 0);
                    ParseComparisonAlternatives(InParentWaypoints);
                    ParseAliasOrSuffix(InParentWaypoints);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                InParentWaypoints.CopyFrom(ParentWaypoints);
                // This branch adds no tokens of its own. The caller's following Expect for 45
                // consumes that token.
                if (CheckLAToken(InParentWaypoints, new int[] { 45 }))
                {
                    AddWayNode(InParentWaypoints, 1);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                InParentWaypoints.MoveFrom(LocalWaypoints);
            }
            finally
            {
                WayPointListCache.Put(LocalWaypoints);
            }
        }
        finally
        {
            WayPointListCache.Put(ParentWaypoints);
        }
    }

    /// <summary>
    /// Alternatives. Token 134 alone gives way node 0. Tokens 137, 135 or 136 give way node 1,
    /// which reads one arithmetic operator and then an optional trailing keyword.
    /// </summary>
    protected void ParseComparisonAlternatives(WayPointList InParentWaypoints)
    {
        if (InParentWaypoints.Count == 0) return;
        WayPointList ParentWaypoints = WayPointListCache.Get();
        try
        {
            ParentWaypoints.MoveFrom(InParentWaypoints);
            WayPointList LocalWaypoints = WayPointListCache.Get();
            try
            {
                InParentWaypoints.CopyFrom(ParentWaypoints);
                if (CheckLAToken(InParentWaypoints, new int[] { 134 }))
                {
                    AddWayNode(InParentWaypoints, 0);
                    Expect(InParentWaypoints, 134);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                InParentWaypoints.CopyFrom(ParentWaypoints);
                // 134 is absent from this set, so the two branches never both match the same
                // lookahead.
                if (CheckLAToken(InParentWaypoints, new int[] { 137, 135, 136 }))
                {
                    AddWayNode(InParentWaypoints, 1);
                    ParseArithmeticOperator(InParentWaypoints);
                    ParseOptionalSuffixKeyword(InParentWaypoints);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                InParentWaypoints.MoveFrom(LocalWaypoints);
            }
            finally
            {
                WayPointListCache.Put(LocalWaypoints);
            }
        }
        finally
        {
            WayPointListCache.Put(ParentWaypoints);
        }
    }

    /// <summary>
    /// Single-token alternatives, with way node index following the token's order: 135 gives 0, 136
    /// gives 1, 137 gives 2. For example, a lookahead of 136 passes only the second check, so only
    /// way node 1 survives.
    /// </summary>
    protected void ParseArithmeticOperator(WayPointList InParentWaypoints)
    {
        if (InParentWaypoints.Count == 0) return;
        WayPointList ParentWaypoints = WayPointListCache.Get();
        try
        {
            ParentWaypoints.MoveFrom(InParentWaypoints);
            WayPointList LocalWaypoints = WayPointListCache.Get();
            try
            {
                InParentWaypoints.CopyFrom(ParentWaypoints);
                if (CheckLAToken(InParentWaypoints, new int[] { 135 }))
                {
                    AddWayNode(InParentWaypoints, 0);
                    Expect(InParentWaypoints, 135);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                InParentWaypoints.CopyFrom(ParentWaypoints);
                if (CheckLAToken(InParentWaypoints, new int[] { 136 }))
                {
                    AddWayNode(InParentWaypoints, 1);
                    Expect(InParentWaypoints, 136);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                InParentWaypoints.CopyFrom(ParentWaypoints);
                if (CheckLAToken(InParentWaypoints, new int[] { 137 }))
                {
                    AddWayNode(InParentWaypoints, 2);
                    Expect(InParentWaypoints, 137);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                InParentWaypoints.MoveFrom(LocalWaypoints);
            }
            finally
            {
                WayPointListCache.Put(LocalWaypoints);
            }
        }
        finally
        {
            WayPointListCache.Put(ParentWaypoints);
        }
    }

    /// <summary>
    /// Optional token 138, marked with way node 1 when taken.
    /// </summary>
    protected void ParseOptionalSuffixKeyword(WayPointList InParentWaypoints)
    {
        if (InParentWaypoints.Count == 0) return;
        WayPointList ParentWaypoints = WayPointListCache.Get();
        try
        {
            ParentWaypoints.CopyFrom(InParentWaypoints);
            // The skip set holds what can follow this rule. Control returns to
            // ParseComparisonAlternatives and then to ParseOperatorAlternatives2, which calls
            // ParseAliasOrSuffix next. That rule starts with {47, 140, 44, 48} or skips on 45, and
            // together these give this set.
            if (CheckLAToken(ParentWaypoints, new int[] { 45, 47, 140, 44, 48 }))
                AddWayNode(ParentWaypoints, 0);

            if (CheckLAToken(InParentWaypoints, new int[] { 138 }))
            {
                AddWayNode(InParentWaypoints, 1);
                Expect(InParentWaypoints, 138);
            }

            InParentWaypoints.AddFrom(ParentWaypoints);
        }
        finally
        {
            WayPointListCache.Put(ParentWaypoints);
        }
    }

    /// <summary>
    /// Optional rule. A lookahead of 45, which ParseJoinAlternatives expects next, skips with way
    /// node 0. Tokens 47, 140, 44 or 48 lead to an identifier token under way node 1.
    /// </summary>
    protected void ParseAliasOrSuffix(WayPointList InParentWaypoints)
    {
        if (InParentWaypoints.Count == 0) return;
        WayPointList ParentWaypoints = WayPointListCache.Get();
        try
        {
            ParentWaypoints.CopyFrom(InParentWaypoints);
            // For example, with lookahead 45 only the copy is marked, and the original fails the
            // take check below. The returned paths are then just the skipping ones.
            if (CheckLAToken(ParentWaypoints, new int[] { 45 }))
                AddWayNode(ParentWaypoints, 0);

            if (CheckLAToken(InParentWaypoints, new int[] { 47, 140, 44, 48 }))
            {
                AddWayNode(InParentWaypoints, 1);
                ParseIdentifierToken(InParentWaypoints);
            }

            InParentWaypoints.AddFrom(ParentWaypoints);
        }
        finally
        {
            WayPointListCache.Put(ParentWaypoints);
        }
    }

    /// <summary>
    /// Optional rule. A first column reference, then any number of further ones, entered on {45,
    /// 134, 135, 22, 133, 136, 137}.
    /// </summary>
    protected void ParseOrderingClause(WayPointList InParentWaypoints)
    {
        if (InParentWaypoints.Count == 0) return;
        WayPointList ParentWaypoints = WayPointListCache.Get();
        try
        {
            ParentWaypoints.CopyFrom(InParentWaypoints);
            // 139 is the token ParseJoinAlternatives expects right after this clause, so seeing it
            // means the clause is absent.
            if (CheckLAToken(ParentWaypoints, new int[] { 139 }))
                AddWayNode(ParentWaypoints, 0);

            if (CheckLAToken(InParentWaypoints, new int[] { 45, 134, 135, 22, 133, 136, 137 }))
            {
                AddWayNode(InParentWaypoints, 1);
                ParseColumnReference(InParentWaypoints);
                ParseRepeatedOrdering(InParentWaypoints);
            }
            InParentWaypoints.AddFrom(ParentWaypoints);
        }
        finally
        {
            WayPointListCache.Put(ParentWaypoints);
        }
    }

    /// <summary>
    /// Repetition over the same entry set as ParseOrderingClause, again ending on lookahead 139.
    /// Each pass parses one column reference and is stored under way node 0.
    /// </summary>
    protected void ParseRepeatedOrdering(WayPointList InParentWaypoints)
    {
        if (InParentWaypoints.Count == 0) return;
        WayPointList ParentWaypoints = WayPointListCache.Get();
        try
        {
            ParentWaypoints.CopyFrom(InParentWaypoints);
            if (CheckLAToken(ParentWaypoints, new int[] { 139 }))
                AddWayNode(ParentWaypoints, 0);

            do
            {
                if (CheckLAToken(InParentWaypoints, new int[] { 45, 134, 135, 22, 133, 136, 137 }))
                {
                    AddWayNode(InParentWaypoints, 1);
                    ParseColumnReference(InParentWaypoints);
                    // Stores this pass's paths before the next pass runs, so the ordering can stop
                    // after any completed column reference.
                    ListAddWithWayNode(ParentWaypoints, InParentWaypoints, 0);
                }
            } while (InParentWaypoints.Count != 0);

            InParentWaypoints.MoveFrom(ParentWaypoints);
        }
        finally
        {
            WayPointListCache.Put(ParentWaypoints);
        }
    }

    /// <summary>
    /// Optional token 23, marked with way node 1 when taken.
    /// </summary>
    protected void ParseOptionalIdentifierAndKeyword(WayPointList InParentWaypoints)
    {
        if (InParentWaypoints.Count == 0) return;
        WayPointList ParentWaypoints = WayPointListCache.Get();
        try
        {
            ParentWaypoints.CopyFrom(InParentWaypoints);

            // The skip set equals ParseSelectionTail's take set with 23 removed.
            if (CheckLAToken(ParentWaypoints, new int[] { 148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 143, 48, 49, 72, 150, 46, 4, 64, 154, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147 }))
                AddWayNode(ParentWaypoints, 0);

            if (CheckLAToken(InParentWaypoints, new int[] { 23 }))
            {
                AddWayNode(InParentWaypoints, 1);
                Expect(InParentWaypoints, 23);
            }

            InParentWaypoints.AddFrom(ParentWaypoints);
        }
        finally
        {
            WayPointListCache.Put(ParentWaypoints);
        }
    }

    /// <summary>
    /// Optional rule whose skipping branch is always kept with way node 0. Paths whose lookahead is
    /// in the large set parse a term and then any repeated terms under way node 1.
    /// </summary>
    protected void ParseSourceReference(WayPointList InParentWaypoints)
    {
        if (InParentWaypoints.Count == 0) return;
        WayPointList ParentWaypoints = WayPointListCache.Get();
        try
        {
            ParentWaypoints.CopyFrom(InParentWaypoints);

            // Unconditional, like ParseSelectionTail. An unmatched lookahead still returns the
            // copied paths instead of an empty list.
            AddWayNode(ParentWaypoints, 0);

            if (CheckLAToken(InParentWaypoints, new int[] { 159, 67, 8, 140, 90, 171, 152, 186, 10, 192, 61, 91, 173, 153, 92, 177, 49, 81, 65, 48, 149, 196, 184, 6, 189, 93, 94, 180, 172, 75, 14, 57, 183, 144, 52, 24, 66, 197, 3, 169, 181, 163, 201, 9, 188, 5, 178, 203, 46, 13, 187, 194, 11, 129, 146, 185, 199, 55, 72, 175, 202, 62, 168, 135, 73, 7, 50, 64, 1, 56, 166, 165, 60, 182, 154, 141, 147, 204, 82, 195, 167, 136, 155, 193, 145, 47, 150, 170, 198, 122, 179, 200, 51, 130, 54, 44, 162, 164, 119, 12, 2, 63, 143, 174, 4, 176, 190, 151, 148, 191 }))
            {
                AddWayNode(InParentWaypoints, 1);
                ParseTerm(InParentWaypoints);
                ParseRepeatedSourceReference(InParentWaypoints);
            }

            InParentWaypoints.AddFrom(ParentWaypoints);
        }
        finally
        {
            WayPointListCache.Put(ParentWaypoints);
        }
    }

    /// <summary>
    /// Repetition of 22 followed by a term. Zero passes is always allowed, because the copy is
    /// marked with way node 0 without any lookahead test.
    /// </summary>
    protected void ParseRepeatedSourceReference(WayPointList InParentWaypoints)
    {
        if (InParentWaypoints.Count == 0) return;
        WayPointList ParentWaypoints = WayPointListCache.Get();
        try
        {
            ParentWaypoints.CopyFrom(InParentWaypoints);

            AddWayNode(ParentWaypoints, 0);
            do
            {
                if (CheckLAToken(InParentWaypoints, new int[] { 22 }))
                {
                    AddWayNode(InParentWaypoints, 1);
                    Expect(InParentWaypoints, 22);
                    ParseTerm(InParentWaypoints);
                    // Each completed pass is added to the collected set, so both single-term and
                    // multi-term paths stay alive for the caller.
                    ListAddWithWayNode(ParentWaypoints, InParentWaypoints, 0);
                }
            } while (InParentWaypoints.Count != 0);

            InParentWaypoints.MoveFrom(ParentWaypoints);
        }
        finally
        {
            WayPointListCache.Put(ParentWaypoints);
        }
    }

    /// <summary>
    /// Alternatives. Branch 0 is empty and unconditional; branches 1 to 14 each consume one token
    /// from 141 to 154.
    /// </summary>
    protected void ParsePredicateAlternatives(WayPointList InParentWaypoints)
    {
        if (InParentWaypoints.Count == 0) return;
        WayPointList ParentWaypoints = WayPointListCache.Get();
        try
        {
            ParentWaypoints.MoveFrom(InParentWaypoints);
            WayPointList LocalWaypoints = WayPointListCache.Get();
            try
            {
                InParentWaypoints.CopyFrom(ParentWaypoints);
                // No lookahead check here, so the starting paths always reach the output with way
                // node 0, even when one of the token branches also matches.
                AddWayNode(InParentWaypoints, 0);
                LocalWaypoints.AddFrom(InParentWaypoints);
                InParentWaypoints.CopyFrom(ParentWaypoints);
                // Token and way node index differ by 140 in every branch below. For example,
                // lookahead 147 passes only the seventh check and gets way node 7, joined with the
                // empty branch 0.
                if (CheckLAToken(InParentWaypoints, new int[] { 141 }))
                {
                    AddWayNode(InParentWaypoints, 1);
                    Expect(InParentWaypoints, 141);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                InParentWaypoints.CopyFrom(ParentWaypoints);
                if (CheckLAToken(InParentWaypoints, new int[] { 142 }))
                {
                    AddWayNode(InParentWaypoints, 2);
                    Expect(InParentWaypoints, 142);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                InParentWaypoints.CopyFrom(ParentWaypoints);
                if (CheckLAToken(InParentWaypoints, new int[] { 143 }))
                {
                    AddWayNode(InParentWaypoints, 3);
                    Expect(InParentWaypoints, 143);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                InParentWaypoints.CopyFrom(ParentWaypoints);
                if (CheckLAToken(InParentWaypoints, new int[] { 144 }))
                {
                    AddWayNode(InParentWaypoints, 4);
                    Expect(InParentWaypoints, 144);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                InParentWaypoints.CopyFrom(ParentWaypoints);
                if (CheckLAToken(InParentWaypoints, new int[] { 145 }))
                {
                    AddWayNode(InParentWaypoints, 5);
                    Expect(InParentWaypoints, 145);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                InParentWaypoints.CopyFrom(ParentWaypoints);
                if (CheckLAToken(InParentWaypoints, new int[] { 146 }))
                {
                    AddWayNode(InParentWaypoints, 6);
                    Expect(InParentWaypoints, 146);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                InParentWaypoints.CopyFrom(ParentWaypoints);
                if (CheckLAToken(InParentWaypoints, new int[] { 147 }))
                {
                    AddWayNode(InParentWaypoints, 7);
                    Expect(InParentWaypoints, 147);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                InParentWaypoints.CopyFrom(ParentWaypoints);
                if (CheckLAToken(InParentWaypoints, new int[] { 148 }))
                {
                    AddWayNode(InParentWaypoints, 8);
                    Expect(InParentWaypoints, 148);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                InParentWaypoints.CopyFrom(ParentWaypoints);
                if (CheckLAToken(InParentWaypoints, new int[] { 149 }))
                {
                    AddWayNode(InParentWaypoints, 9);
                    Expect(InParentWaypoints, 149);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                InParentWaypoints.CopyFrom(ParentWaypoints);
                if (CheckLAToken(InParentWaypoints, new int[] { 150 }))
                {
                    AddWayNode(InParentWaypoints, 10);
                    Expect(InParentWaypoints, 150);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                InParentWaypoints.CopyFrom(ParentWaypoints);
                if (CheckLAToken(InParentWaypoints, new int[] { 151 }))
                {
                    AddWayNode(InParentWaypoints, 11);
                    Expect(InParentWaypoints, 151);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                InParentWaypoints.CopyFrom(ParentWaypoints);
                if (CheckLAToken(InParentWaypoints, new int[] { 152 }))
                {
                    AddWayNode(InParentWaypoints, 12);
                    Expect(InParentWaypoints, 152);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                InParentWaypoints.CopyFrom(ParentWaypoints);
                if (CheckLAToken(InParentWaypoints, new int[] { 153 }))
                {
                    AddWayNode(InParentWaypoints, 13);
                    Expect(InParentWaypoints, 153);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                InParentWaypoints.CopyFrom(ParentWaypoints);
                if (CheckLAToken(InParentWaypoints, new int[] { 154 }))
                {
                    AddWayNode(InParentWaypoints, 14);
                    Expect(InParentWaypoints, 154);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                // The output holds branch 0 plus at most one token branch, because the fourteen
                // token sets do not overlap.
                InParentWaypoints.MoveFrom(LocalWaypoints);
            }
            finally
            {
                WayPointListCache.Put(LocalWaypoints);
            }
        }
        finally
        {
            WayPointListCache.Put(ParentWaypoints);
        }
    }

    /// <summary>
    /// Single-token alternatives: 48 gives 0, 44 gives 1, 47 gives 2, 140 gives 3. This is the same
    /// token set that ParseAliasOrSuffix tests for its taken branch.
    /// </summary>
    protected void ParseUnaryOperatorAlternatives(WayPointList InParentWaypoints)
    {
        if (InParentWaypoints.Count == 0) return;
        WayPointList ParentWaypoints = WayPointListCache.Get();
        try
        {
            ParentWaypoints.MoveFrom(InParentWaypoints);
            WayPointList LocalWaypoints = WayPointListCache.Get();
            try
            {
                InParentWaypoints.CopyFrom(ParentWaypoints);
                if (CheckLAToken(InParentWaypoints, new int[] { 48 }))
                {
                    AddWayNode(InParentWaypoints, 0);
                    Expect(InParentWaypoints, 48);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                InParentWaypoints.CopyFrom(ParentWaypoints);
                if (CheckLAToken(InParentWaypoints, new int[] { 44 }))
                {
                    AddWayNode(InParentWaypoints, 1);
                    Expect(InParentWaypoints, 44);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                InParentWaypoints.CopyFrom(ParentWaypoints);
                if (CheckLAToken(InParentWaypoints, new int[] { 47 }))
                {
                    AddWayNode(InParentWaypoints, 2);
                    Expect(InParentWaypoints, 47);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                InParentWaypoints.CopyFrom(ParentWaypoints);
                if (CheckLAToken(InParentWaypoints, new int[] { 140 }))
                {
                    AddWayNode(InParentWaypoints, 3);
                    Expect(InParentWaypoints, 140);
                    LocalWaypoints.AddFrom(InParentWaypoints);
                }
                // With none of the four tokens in the lookahead, the result is empty.
                InParentWaypoints.MoveFrom(LocalWaypoints);
            }
            finally
            {
                WayPointListCache.Put(LocalWaypoints);
            }
        }
        finally
        {
            WayPointListCache.Put(ParentWaypoints);
        }
    }
}
