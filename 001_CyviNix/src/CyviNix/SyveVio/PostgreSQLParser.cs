/*
 * Works out, for an SQL grammar, which way points (parse positions) can come out of each optional
 * part, choice or repetition, by rewriting one shared WayPointList named ends in place: each
 * method takes the way points that reach its construct and leaves in ends the ones that can leave
 * it. Opt methods keep a snapshot of the input as the skip path and merge it back after trying the
 * part. Alt methods try every branch from the same saved input and merge what the branches yield.
 * Iter methods run rounds and collect each round's result as a possible exit. AddWayNode records
 * the branch taken by index, CheckLAToken gates branches on token numbers, and Expect and the
 * *WayCalc rule methods move paths forward. Scratch lists come from Helpers.WayPointListCache and
 * each one is returned in a finally block.
 */
using System;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
    internal partial class PostgreSQLParser : BaseParser
    {
        /// <summary>
        /// Backing list for ComparisonOperators. The constructor sets it to an empty list, so
        /// reading the property before any assignment returns an empty list, not null.
        /// </summary>
        private List<String> _comparisonOperators;

        /// <summary>
        /// The getter returns the stored list object itself, so items a caller adds go straight
        /// into the parser's list. Assignments go through SetComparisonOperators rather than
        /// setting the field directly.
        /// </summary>
        public List<String> ComparisonOperators { get { return _comparisonOperators; } set { SetComparisonOperators(value); } }

        /// <summary>
        /// Passes the scanner and SQL context on to BaseParser unchanged. The only work done here
        /// is creating the operator list.
        /// </summary>
        public PostgreSQLParser(BaseScanner scanner, BaseSQLContext sqlContext)
            : base(scanner, sqlContext)
        {
            _comparisonOperators = new List<String>();
        }

        /// <summary>
        /// Optional part that starts with token 25. The result in ends merges the paths that
        /// skipped the part, marked with way node 0, and the paths that matched token 25 and
        /// consumed it through Expect, marked with way node 1.
        /// </summary>
        protected void Opt1(WayPointList ends)
        {
            // With no incoming way points nothing can reach this part, so the method returns
            // before borrowing a buffer and leaves ends empty.
            if (ends.Count == 0) return;
            // buf1 is a pooled scratch list. It must go back through Put in the finally block,
            // even if Expect or a rule method throws partway.
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                // The snapshot is taken before ends is touched, so the skip path starts from the
                // same positions the taken path starts from.
                buf1.CopyFrom(ends);
                // Way node 0 on the snapshot records the choice to skip this part.
                AddWayNode(buf1, 0);
                // The taken branch is entered only when CheckLAToken accepts token 25 for ends.
                // The skip paths in buf1 are merged in either way.
                if (CheckLAToken(ends, 25)) {
                    AddWayNode(ends, 1);
                    Expect(ends, 25);
                }
                // Merging the skip paths back gives callers both outcomes. For example, one way
                // point reaching this part can lead to two outgoing paths: one marked 0 that
                // skipped it and one marked 1 that consumed token 25.
                ends.AddFrom(buf1);
            }
            finally
            {
                // Returning the buffer here, not after the merge inside try, keeps the cache
                // balanced when an exception escapes.
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Same skip-or-take pattern as Opt1, gated on token 28. The taken branch runs
        /// orderByClauseWayCalc.
        /// </summary>
        protected void Opt2(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                AddWayNode(buf1, 0);
                // No Expect for token 28 runs before the rule call, so orderByClauseWayCalc
                // receives the paths while they still stand at that token.
                if (CheckLAToken(ends, 28)) {
                    AddWayNode(ends, 1);
                    orderByClauseWayCalc(ends);
                }
                ends.AddFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Same pattern as Opt1, gated on token 26. The taken branch runs limitClauseWayCalc
        /// without consuming the token first.
        /// </summary>
        protected void Opt3(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                AddWayNode(buf1, 0);
                if (CheckLAToken(ends, 26)) {
                    AddWayNode(ends, 1);
                    limitClauseWayCalc(ends);
                }
                ends.AddFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Same pattern as Opt1, gated on token 27. The taken branch hands the paths to
        /// offsetClauseWayCalc.
        /// </summary>
        protected void Opt4(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                AddWayNode(buf1, 0);
                if (CheckLAToken(ends, 27)) {
                    AddWayNode(ends, 1);
                    offsetClauseWayCalc(ends);
                }
                ends.AddFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Step for step the same as Opt1: an optional token 25 consumed by Expect, with skip paths
        /// marked 0 and taken paths marked 1.
        /// </summary>
        protected void Opt5(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                AddWayNode(buf1, 0);
                if (CheckLAToken(ends, 25)) {
                    AddWayNode(ends, 1);
                    Expect(ends, 25);
                }
                ends.AddFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Zero or more rounds, each made of one of tokens 36, 37 or 38 (through Alt1), the
        /// optional part in Opt6 and then subQueryExpressionWayCalc. buf1 collects every point
        /// where the repetition may stop.
        /// </summary>
        protected void Iter1(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                // The snapshot marked with way node 0 is the exit taken when no round runs at all.
                buf1.CopyFrom(ends);
                AddWayNode(buf1, 0);
                // The loop repeats while any path remains in ends, so it stops only when
                // CheckLAToken, Alt1, Opt6 or the rule call leave ends empty. Each round starts
                // from the paths the previous round produced.
                do {
                    if (CheckLAToken(ends, 37, 36, 38)) {
                        // Way node 1 marks the start of one more round.
                        AddWayNode(ends, 1);
                        Alt1(ends);
                        Opt6(ends);
                        subQueryExpressionWayCalc(ends);
                        // Each round's resulting paths are added to buf1 with way node 0, so
                        // stopping after any round stays possible. For example, three rounds leave
                        // buf1 with four groups of exits: before the first round and after each of
                        // the three.
                        ListAddWithWayNode(buf1, ends, 0);
                    }
                } while (ends.Count != 0);
                // Because of the loop condition, ends is empty at this point. It then takes over
                // the collected exits from buf1.
                ends.MoveFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Choice among tokens 36, 37 and 38, each consumed by Expect and marked with way node 0, 1
        /// or 2 in that order. There is no skip branch, so only paths that pass a branch check come
        /// out.
        /// </summary>
        protected void Alt1(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                // The incoming paths are moved aside so that every branch can restart from the
                // same input.
                buf1.MoveFrom(ends);
                // buf2 accumulates the results of the branches. Its own nested try pairs this Get
                // with its Put.
                WayPointList buf2 = Helpers.WayPointListCache.Get();
                try
                {
                    // Each branch resets ends from buf1, so progress made by one branch never
                    // feeds into the next.
                    ends.CopyFrom(buf1);
                    if (CheckLAToken(ends, 36)) {
                        AddWayNode(ends, 0);
                        Expect(ends, 36);
                        // AddFrom, not MoveFrom, is used here because ends is overwritten by the
                        // next CopyFrom anyway.
                        buf2.AddFrom(ends);
                    }
                    ends.CopyFrom(buf1);
                    if (CheckLAToken(ends, 37)) {
                        AddWayNode(ends, 1);
                        Expect(ends, 37);
                        buf2.AddFrom(ends);
                    }
                    ends.CopyFrom(buf1);
                    if (CheckLAToken(ends, 38)) {
                        AddWayNode(ends, 2);
                        Expect(ends, 38);
                        buf2.AddFrom(ends);
                    }
                    // ends receives the merged branch results. buf2 gains entries only from
                    // branches whose check passed.
                    ends.MoveFrom(buf2);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(buf2);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Optional token 39, marked 1 when taken. Unlike Opt1, the skip path gets way node 0 only
        /// when CheckLAToken accepts token 48 or 40 on the snapshot, so whether skipping counts
        /// depends on what comes next.
        /// </summary>
        protected void Opt6(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                // This check decides only whether way node 0 is recorded. buf1 is merged into ends
                // below regardless of the result.
                if (CheckLAToken(buf1, 48, 40)) {
                    AddWayNode(buf1, 0);
                }
                if (CheckLAToken(ends, 39)) {
                    AddWayNode(ends, 1);
                    Expect(ends, 39);
                }
                ends.AddFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Repetition in which each round is token 30 followed by orderByItemWayCalc. Exits are
        /// collected in buf1 as in Iter1, including the zero-round exit.
        /// </summary>
        protected void Iter2(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                AddWayNode(buf1, 0);
                do {
                    if (CheckLAToken(ends, 30)) {
                        AddWayNode(ends, 1);
                        Expect(ends, 30);
                        orderByItemWayCalc(ends);
                        // Each round's end becomes a possible stopping point, marked with way node
                        // 0.
                        ListAddWithWayNode(buf1, ends, 0);
                    }
                } while (ends.Count != 0);
                ends.MoveFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Same steps as Opt2: optional orderByClauseWayCalc gated on token 28, with skip paths
        /// marked 0.
        /// </summary>
        protected void Opt7(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                AddWayNode(buf1, 0);
                if (CheckLAToken(ends, 28)) {
                    AddWayNode(ends, 1);
                    orderByClauseWayCalc(ends);
                }
                ends.AddFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Same steps as Opt3: optional limitClauseWayCalc gated on token 26.
        /// </summary>
        protected void Opt8(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                AddWayNode(buf1, 0);
                if (CheckLAToken(ends, 26)) {
                    AddWayNode(ends, 1);
                    limitClauseWayCalc(ends);
                }
                ends.AddFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Same steps as Opt4: optional offsetClauseWayCalc gated on token 27.
        /// </summary>
        protected void Opt9(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                AddWayNode(buf1, 0);
                if (CheckLAToken(ends, 27)) {
                    AddWayNode(ends, 1);
                    offsetClauseWayCalc(ends);
                }
                ends.AddFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Optional choice of token 31 or 32. CheckLAToken accepts either token, then Alt2 decides
        /// which branch consumes it.
        /// </summary>
        protected void Opt10(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                AddWayNode(buf1, 0);
                if (CheckLAToken(ends, 31, 32)) {
                    AddWayNode(ends, 1);
                    Alt2(ends);
                }
                ends.AddFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Two-way choice that consumes token 31 (way node 0) or token 32 (way node 1), following
        /// the same save, reset and merge steps as Alt1.
        /// </summary>
        protected void Alt2(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.MoveFrom(ends);
                WayPointList buf2 = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(buf1);
                    if (CheckLAToken(ends, 31)) {
                        AddWayNode(ends, 0);
                        Expect(ends, 31);
                        buf2.AddFrom(ends);
                    }
                    ends.CopyFrom(buf1);
                    if (CheckLAToken(ends, 32)) {
                        AddWayNode(ends, 1);
                        Expect(ends, 32);
                        buf2.AddFrom(ends);
                    }
                    ends.MoveFrom(buf2);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(buf2);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Optional part made of token 33 followed by a required choice in Alt3. Taken paths
        /// continue only through whatever Alt3 leaves, while the skip paths marked 0 are always
        /// merged back.
        /// </summary>
        protected void Opt11(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                AddWayNode(buf1, 0);
                if (CheckLAToken(ends, 33)) {
                    AddWayNode(ends, 1);
                    Expect(ends, 33);
                    Alt3(ends);
                }
                ends.AddFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Two-way choice between token 34 (node 0) and token 35 (node 1). It has no empty branch,
        /// so Opt11's taken path needs one of them.
        /// </summary>
        protected void Alt3(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.MoveFrom(ends);
                WayPointList buf2 = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(buf1);
                    if (CheckLAToken(ends, 34)) {
                        AddWayNode(ends, 0);
                        Expect(ends, 34);
                        buf2.AddFrom(ends);
                    }
                    ends.CopyFrom(buf1);
                    if (CheckLAToken(ends, 35)) {
                        AddWayNode(ends, 1);
                        Expect(ends, 35);
                        buf2.AddFrom(ends);
                    }
                    ends.MoveFrom(buf2);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(buf2);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Repetition in which each round is token 63 followed by expressionAndWayCalc. The exits
        /// from every round are kept in buf1, as in Iter1.
        /// </summary>
        protected void Iter3(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                AddWayNode(buf1, 0);
                do {
                    if (CheckLAToken(ends, 63)) {
                        AddWayNode(ends, 1);
                        Expect(ends, 63);
                        expressionAndWayCalc(ends);
                        ListAddWithWayNode(buf1, ends, 0);
                    }
                } while (ends.Count != 0);
                ends.MoveFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Choice with no skip branch. Branch 0 hands the paths to querySpecificationWayCalc when
        /// token 48 is next. Branch 1 consumes token 40, runs queryExpressionWayCalc and then
        /// requires token 41.
        /// </summary>
        protected void Alt4(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.MoveFrom(ends);
                WayPointList buf2 = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(buf1);
                    if (CheckLAToken(ends, 48)) {
                        AddWayNode(ends, 0);
                        querySpecificationWayCalc(ends);
                        buf2.AddFrom(ends);
                    }
                    ends.CopyFrom(buf1);
                    if (CheckLAToken(ends, 40)) {
                        AddWayNode(ends, 1);
                        Expect(ends, 40);
                        // The nested queryExpressionWayCalc call runs between tokens 40 and 41, so
                        // the enclosing rule can appear inside itself.
                        queryExpressionWayCalc(ends);
                        Expect(ends, 41);
                        buf2.AddFrom(ends);
                    }
                    ends.MoveFrom(buf2);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(buf2);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Two-branch choice. Branch 0 (intoClauseWayCalc) is tried only when the syntax provider
        /// allows it and token 44 is next. Branch 1 is empty and has no token check, so the
        /// incoming paths also pass through unchanged, marked 1.
        /// </summary>
        protected void Alt5(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.MoveFrom(ends);
                WayPointList buf2 = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(buf1);
                    // When DenyIntoClause is true, branch 0 is never tried, even if token 44 is
                    // next, and only the way node 1 paths come out.
                    if (!SQLContext.SyntaxProvider.DenyIntoClause) {
                        if (CheckLAToken(ends, 44)) {
                            AddWayNode(ends, 0);
                            intoClauseWayCalc(ends);
                            buf2.AddFrom(ends);
                        }
                    }
                    ends.CopyFrom(buf1);
                    // The empty branch consumes nothing, which lets the part be left out while
                    // still recording the choice as way node 1.
                    AddWayNode(ends, 1);
                    buf2.AddFrom(ends);
                    ends.MoveFrom(buf2);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(buf2);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Optional fromClauseWayCalc, entered when token 54 is next, with skip paths marked 0.
        /// </summary>
        protected void Opt12(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                AddWayNode(buf1, 0);
                if (CheckLAToken(ends, 54)) {
                    AddWayNode(ends, 1);
                    fromClauseWayCalc(ends);
                }
                ends.AddFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Optional part of token 42 followed by expressionWayCalc. The token is consumed by Expect
        /// before the expression is evaluated.
        /// </summary>
        protected void Opt13(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                AddWayNode(buf1, 0);
                if (CheckLAToken(ends, 42)) {
                    AddWayNode(ends, 1);
                    Expect(ends, 42);
                    expressionWayCalc(ends);
                }
                ends.AddFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Optional groupByListWayCalc gated on token 50. No Expect runs first, so the rule method
        /// starts at that token.
        /// </summary>
        protected void Opt14(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                AddWayNode(buf1, 0);
                if (CheckLAToken(ends, 50)) {
                    AddWayNode(ends, 1);
                    groupByListWayCalc(ends);
                }
                ends.AddFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Optional part of token 43 followed by expressionWayCalc, shaped like Opt13 but gated on
        /// a different token.
        /// </summary>
        protected void Opt15(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                AddWayNode(buf1, 0);
                if (CheckLAToken(ends, 43)) {
                    AddWayNode(ends, 1);
                    Expect(ends, 43);
                    expressionWayCalc(ends);
                }
                ends.AddFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Three-way choice whose first branch is empty and unconditional (way node 0), followed by
        /// token 39 (node 1) or token 49 (node 2). Every incoming path therefore passes through at
        /// least the empty branch.
        /// </summary>
        protected void Alt6(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.MoveFrom(ends);
                WayPointList buf2 = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(buf1);
                    AddWayNode(ends, 0);
                    buf2.AddFrom(ends);
                    ends.CopyFrom(buf1);
                    if (CheckLAToken(ends, 39)) {
                        AddWayNode(ends, 1);
                        Expect(ends, 39);
                        buf2.AddFrom(ends);
                    }
                    ends.CopyFrom(buf1);
                    if (CheckLAToken(ends, 49)) {
                        AddWayNode(ends, 2);
                        Expect(ends, 49);
                        buf2.AddFrom(ends);
                    }
                    ends.MoveFrom(buf2);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(buf2);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Optional choice of token 45 or 46, resolved by Alt7. The skip path gets node 0 only when
        /// the snapshot passes the long token list. That list differs from Opt17's list by also
        /// holding 47.
        /// </summary>
        protected void Opt16(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                if (CheckLAToken(buf1, 204, 47, 211, 170, 18, 188, 205, 196, 202, 176, 191, 200, 199, 186, 195, 167, 212, 201, 175, 194, 206, 203, 168, 190, 209, 183, 20, 171, 181, 173, 192, 180, 187, 1, 207, 185, 2, 215, 213, 214, 169, 17, 177, 174, 21, 197, 184, 210, 189, 198, 178, 208, 193, 19, 182, 172, 179, 166)) {
                    AddWayNode(buf1, 0);
                }
                if (CheckLAToken(ends, 45, 46)) {
                    AddWayNode(ends, 1);
                    Alt7(ends);
                }
                ends.AddFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Two-way choice consuming token 45 (node 0) or token 46 (node 1), with the same
        /// reset-per-branch steps as Alt1.
        /// </summary>
        protected void Alt7(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.MoveFrom(ends);
                WayPointList buf2 = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(buf1);
                    if (CheckLAToken(ends, 45)) {
                        AddWayNode(ends, 0);
                        Expect(ends, 45);
                        buf2.AddFrom(ends);
                    }
                    ends.CopyFrom(buf1);
                    if (CheckLAToken(ends, 46)) {
                        AddWayNode(ends, 1);
                        Expect(ends, 46);
                        buf2.AddFrom(ends);
                    }
                    ends.MoveFrom(buf2);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(buf2);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Optional token 47. The skip path is marked 0 only when the snapshot passes the listed
        /// tokens, and the taken path consumes 47 with Expect.
        /// </summary>
        protected void Opt17(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                if (CheckLAToken(buf1, 204, 211, 170, 18, 188, 205, 196, 202, 176, 191, 200, 199, 186, 195, 167, 212, 201, 175, 194, 206, 203, 168, 190, 209, 183, 20, 171, 181, 173, 192, 180, 187, 1, 207, 185, 2, 215, 213, 214, 169, 17, 177, 174, 21, 197, 184, 210, 189, 198, 178, 208, 193, 19, 182, 172, 179, 166)) {
                    AddWayNode(buf1, 0);
                }
                if (CheckLAToken(ends, 47)) {
                    AddWayNode(ends, 1);
                    Expect(ends, 47);
                }
                ends.AddFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Optional tableSourceWayCalc. The skip path is marked 0 with no condition, and the taken
        /// path is tried only when the next token is in the long list, which includes 40 and 86.
        /// </summary>
        protected void Opt18(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                AddWayNode(buf1, 0);
                if (CheckLAToken(ends, 204, 40, 170, 18, 188, 205, 196, 202, 176, 191, 200, 211, 199, 186, 195, 167, 212, 201, 175, 194, 206, 203, 168, 169, 190, 209, 183, 20, 171, 181, 173, 192, 180, 187, 1, 207, 185, 2, 215, 213, 214, 184, 17, 177, 174, 21, 197, 86, 210, 189, 198, 178, 208, 193, 19, 182, 172, 179, 166)) {
                    AddWayNode(ends, 1);
                    tableSourceWayCalc(ends);
                }
                ends.AddFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Repetition in which each round is token 30 followed by expressionWayCalc. Exits are
        /// gathered in buf1 as in Iter1.
        /// </summary>
        protected void Iter4(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                AddWayNode(buf1, 0);
                do {
                    if (CheckLAToken(ends, 30)) {
                        AddWayNode(ends, 1);
                        Expect(ends, 30);
                        expressionWayCalc(ends);
                        ListAddWithWayNode(buf1, ends, 0);
                    }
                } while (ends.Count != 0);
                ends.MoveFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Repetition in which each round is identifierWayCalc followed by token 86, with no
        /// separator token. The zero-round exit is marked 0 only when the snapshot passes the
        /// listed tokens.
        /// </summary>
        protected void Iter5(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                // Unlike Iter1 to Iter4, recording the zero-round exit depends on this check, but
                // buf1 is still moved into ends after the loop.
                if (CheckLAToken(buf1, 204, 211, 170, 18, 188, 205, 196, 202, 176, 191, 200, 199, 186, 195, 167, 212, 201, 175, 194, 206, 203, 168, 190, 209, 183, 20, 171, 181, 173, 192, 180, 187, 1, 207, 185, 2, 215, 213, 214, 169, 17, 177, 174, 21, 197, 184, 210, 189, 198, 178, 208, 193, 19, 182, 172, 179, 166)) {
                    AddWayNode(buf1, 0);
                }
                do {
                    if (CheckLAToken(ends, 204, 211, 170, 18, 188, 205, 196, 202, 176, 191, 200, 199, 186, 195, 167, 212, 201, 175, 194, 206, 203, 168, 190, 209, 183, 20, 171, 181, 173, 192, 180, 187, 1, 207, 185, 2, 215, 213, 214, 169, 17, 177, 174, 21, 197, 184, 210, 189, 198, 178, 208, 193, 19, 182, 172, 179, 166)) {
                        AddWayNode(ends, 1);
                        identifierWayCalc(ends);
                        // Every round must end with token 86 after the identifier.
                        Expect(ends, 86);
                        ListAddWithWayNode(buf1, ends, 0);
                    }
                } while (ends.Count != 0);
                ends.MoveFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Optional list of select items. When the next token is in the long list, the taken branch
        /// runs selectItemWayCalc once, then Iter6 for any further items. The skip paths are marked
        /// 0 without condition.
        /// </summary>
        protected void Opt19(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                AddWayNode(buf1, 0);
                if (CheckLAToken(ends, 10, 194, 147, 190, 6, 209, 92, 169, 177, 204, 66, 72, 205, 67, 184, 191, 1, 77, 189, 76, 4, 171, 166, 86, 83, 89, 17, 23, 160, 212, 8, 193, 181, 172, 179, 14, 3, 176, 159, 203, 196, 201, 213, 165, 11, 13, 21, 75, 210, 9, 15, 180, 20, 94, 178, 215, 19, 2, 65, 186, 207, 197, 79, 200, 182, 187, 195, 175, 174, 88, 18, 198, 214, 173, 78, 7, 22, 188, 95, 199, 183, 93, 40, 71, 167, 202, 16, 211, 170, 73, 24, 85, 97, 96, 192, 51, 168, 206, 185, 12, 208, 5, 87, 90)) {
                    AddWayNode(ends, 1);
                    selectItemWayCalc(ends);
                    Iter6(ends);
                }
                ends.AddFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Repetition in which each round is token 30 and another selectItemWayCalc. Together with
        /// Opt19 this forms a list of one or more items.
        /// </summary>
        protected void Iter6(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                AddWayNode(buf1, 0);
                do {
                    if (CheckLAToken(ends, 30)) {
                        AddWayNode(ends, 1);
                        Expect(ends, 30);
                        selectItemWayCalc(ends);
                        ListAddWithWayNode(buf1, ends, 0);
                    }
                } while (ends.Count != 0);
                ends.MoveFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Three-way choice: token 51 alone (node 0), dbObjectWayCalc followed by token 52 (node
        /// 1), or expressionWayCalc with an optional Opt20 tail (node 2).
        /// </summary>
        protected void Alt8(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.MoveFrom(ends);
                WayPointList buf2 = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(buf1);
                    if (CheckLAToken(ends, 51)) {
                        AddWayNode(ends, 0);
                        Expect(ends, 51);
                        buf2.AddFrom(ends);
                    }
                    ends.CopyFrom(buf1);
                    // This list shares tokens with the third branch's list, 86 among them, and the
                    // third list also holds 51. One input can therefore pass several branches, and
                    // all their results are merged into buf2.
                    if (CheckLAToken(ends, 204, 211, 170, 18, 188, 205, 196, 202, 176, 191, 200, 199, 186, 195, 167, 212, 201, 175, 194, 206, 203, 168, 190, 209, 183, 20, 171, 181, 173, 192, 180, 187, 1, 207, 185, 2, 215, 213, 214, 169, 17, 177, 174, 21, 197, 184, 86, 210, 189, 198, 178, 208, 193, 19, 182, 172, 179, 166)) {
                        AddWayNode(ends, 1);
                        dbObjectWayCalc(ends);
                        Expect(ends, 52);
                        buf2.AddFrom(ends);
                    }
                    ends.CopyFrom(buf1);
                    if (CheckLAToken(ends, 10, 194, 147, 190, 209, 169, 177, 18, 66, 67, 184, 191, 1, 77, 189, 76, 171, 166, 86, 83, 89, 17, 23, 160, 212, 8, 205, 181, 172, 179, 21, 6, 40, 199, 159, 203, 196, 201, 213, 165, 11, 176, 4, 13, 210, 92, 15, 180, 20, 94, 178, 193, 19, 3, 186, 207, 2, 24, 200, 182, 72, 195, 79, 175, 174, 88, 75, 198, 197, 187, 214, 173, 78, 7, 22, 188, 95, 202, 73, 183, 93, 9, 71, 167, 65, 16, 211, 215, 170, 85, 51, 97, 185, 96, 192, 204, 168, 206, 12, 208, 5, 14, 87, 90)) {
                        AddWayNode(ends, 2);
                        expressionWayCalc(ends);
                        Opt20(ends);
                        buf2.AddFrom(ends);
                    }
                    ends.MoveFrom(buf2);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(buf2);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Optional tail of token 53 followed by aliasExpressionWayCalc, entered only after Alt8's
        /// expression branch.
        /// </summary>
        protected void Opt20(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                AddWayNode(buf1, 0);
                if (CheckLAToken(ends, 53)) {
                    AddWayNode(ends, 1);
                    Expect(ends, 53);
                    aliasExpressionWayCalc(ends);
                }
                ends.AddFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Optional part: Opt22, then Alt11, then token 86. The skip path is marked 0 only when the
        /// snapshot passes a list that does not include 86.
        /// </summary>
        protected void Opt21(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                if (CheckLAToken(buf1, 204, 211, 170, 18, 188, 205, 196, 202, 176, 191, 200, 199, 186, 195, 167, 212, 201, 175, 194, 206, 203, 168, 190, 209, 183, 20, 171, 181, 173, 192, 180, 187, 1, 207, 185, 2, 215, 213, 214, 169, 17, 177, 174, 21, 197, 184, 210, 189, 198, 178, 208, 193, 19, 182, 172, 179, 166)) {
                    AddWayNode(buf1, 0);
                }
                if (CheckLAToken(ends, 204, 211, 170, 18, 188, 205, 196, 202, 176, 191, 200, 199, 186, 195, 167, 212, 201, 175, 194, 206, 203, 168, 190, 209, 183, 20, 171, 181, 173, 192, 180, 187, 1, 207, 185, 2, 215, 213, 214, 169, 17, 177, 174, 21, 197, 184, 86, 210, 189, 198, 178, 208, 193, 19, 182, 172, 179, 166)) {
                    AddWayNode(ends, 1);
                    // Opt22 nests Opt23, so the taken path can hold up to three segments, each
                    // ended by token 86: Alt9 86, then Alt10 86, then Alt11 86. The leading
                    // segments may be absent.
                    Opt22(ends);
                    Alt11(ends);
                    Expect(ends, 86);
                }
                ends.AddFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Same shape as Opt21, one level in: Opt23, then Alt10, then token 86. Here the skip check
        /// list does include 86.
        /// </summary>
        protected void Opt22(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                if (CheckLAToken(buf1, 204, 211, 170, 18, 188, 205, 196, 202, 176, 191, 200, 199, 186, 195, 167, 212, 201, 175, 194, 206, 203, 168, 190, 209, 183, 20, 171, 181, 173, 192, 180, 187, 1, 207, 185, 2, 215, 213, 214, 169, 17, 177, 174, 21, 197, 184, 86, 210, 189, 198, 178, 208, 193, 19, 182, 172, 179, 166)) {
                    AddWayNode(buf1, 0);
                }
                if (CheckLAToken(ends, 204, 211, 170, 18, 188, 205, 196, 202, 176, 191, 200, 199, 186, 195, 167, 212, 201, 175, 194, 206, 203, 168, 190, 209, 183, 20, 171, 181, 173, 192, 180, 187, 1, 207, 185, 2, 215, 213, 214, 169, 17, 177, 174, 21, 197, 184, 86, 210, 189, 198, 178, 208, 193, 19, 182, 172, 179, 166)) {
                    AddWayNode(ends, 1);
                    Opt23(ends);
                    Alt10(ends);
                    Expect(ends, 86);
                }
                ends.AddFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Innermost level of the chain: Alt9 followed by token 86. The skip path is marked 0 only
        /// when the snapshot passes a list that includes 86.
        /// </summary>
        protected void Opt23(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.CopyFrom(ends);
                if (CheckLAToken(buf1, 204, 211, 170, 18, 188, 205, 196, 202, 176, 191, 200, 199, 186, 195, 167, 212, 201, 175, 194, 206, 203, 168, 190, 209, 183, 20, 171, 181, 173, 192, 180, 187, 1, 207, 185, 2, 215, 213, 214, 169, 17, 177, 174, 21, 197, 184, 86, 210, 189, 198, 178, 208, 193, 19, 182, 172, 179, 166)) {
                    AddWayNode(buf1, 0);
                }
                if (CheckLAToken(ends, 204, 211, 170, 18, 188, 205, 196, 202, 176, 191, 200, 199, 186, 195, 167, 212, 201, 175, 194, 206, 203, 168, 190, 209, 183, 20, 171, 181, 173, 192, 180, 187, 1, 207, 185, 2, 215, 213, 214, 169, 17, 177, 174, 21, 197, 184, 86, 210, 189, 198, 178, 208, 193, 19, 182, 172, 179, 166)) {
                    AddWayNode(ends, 1);
                    Alt9(ends);
                    Expect(ends, 86);
                }
                ends.AddFrom(buf1);
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }

        /// <summary>
        /// Choice between identifierWayCalc (node 0) and an empty branch (node 1).
        /// </summary>
        protected void Alt9(WayPointList ends)
        {
            if (ends.Count == 0) return;
            WayPointList buf1 = Helpers.WayPointListCache.Get();
            try
            {
                buf1.MoveFrom(ends);
                WayPointList buf2 = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(buf1);
                    if (CheckLAToken(ends, 204, 211, 170, 18, 188, 205, 196, 202, 176, 191, 200, 199, 186, 195, 167, 212, 201, 175, 194, 206, 203, 168, 190, 209, 183, 20, 171, 181, 173, 192, 180, 187, 1, 207, 185, 2, 215, 213, 214, 169, 17, 177, 174, 21, 197, 184, 210, 189, 198, 178, 208, 193, 19, 182, 172, 179, 166)) {
                        AddWayNode(ends, 0);
                        identifierWayCalc(ends);
                        buf2.AddFrom(ends);
                    }
                    ends.CopyFrom(buf1);
                    // The empty branch is taken only when token 86 is next and consumes nothing,
                    // so Opt23's following Expect(ends, 86) can match a segment with no
                    // identifier.
                    if (CheckLAToken(ends, 86)) {
                        AddWayNode(ends, 1);
                        buf2.AddFrom(ends);
                    }
                    ends.MoveFrom(buf2);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(buf2);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(buf1);
            }
        }
    }
}
