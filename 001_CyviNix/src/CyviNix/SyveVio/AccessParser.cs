/*
 * Works out, for the optional parts, repetitions and choices of an SQL grammar, which parse
 * positions (a WayPointList) can follow each construct, so that several parse paths are carried
 * forward together. Each method takes the current positions in ends, returns at once when there
 * are none, and leaves in ends the positions reached after its construct, tagging each branch it
 * follows through AddWayNode. Optional parts merge a skip copy with the taken path. Repetitions
 * collect the exit after every pass. Choices run each alternative from the same saved start and
 * pool the results. Scratch lists come from Helpers.WayPointListCache and go back in finally
 * blocks, while the ...WayCalc methods and Expect advance ends through sub-rules and single
 * tokens.
 */
namespace CyviNix.SyveVio {
    internal partial class AccessParser : BaseParser {
        
        /// <summary>
        /// Adds no state of its own: every helper below works only on the ends list passed to it
        /// and on members it reaches through this, such as SQLContext and ServerVersion.
        /// </summary>
        public AccessParser(BaseScanner scanner, BaseSQLContext sqlContext) : 
                base(scanner, sqlContext) {
        }
        
        /// <summary>
        /// Optional part guarded by code 306. When it ends, ends holds both the positions that skip
        /// the part and the positions that come out of orderByClauseWayCalc.
        /// </summary>
        protected void Opt1(WayPointList ends) {
            // With no positions there is nothing to extend, so the method returns and ends stays
            // empty. Every helper in this class opens with the same guard, so an empty list passes
            // through a whole chain of calls untouched.
            if ((ends.Count == 0)) {
                return;
            }
            // A pooled scratch list keeps the skip branch. The finally block returns it to the
            // cache even when a nested call throws, so the cache gets back every list it hands
            // out.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                // The snapshot is taken before ends is advanced, so it still holds the incoming
                // positions and can stand for the path that skips the part.
                originalWayPoints.CopyFrom(ends);
                // Branch number 0 tags the skip path and branch number 1 tags the taken path, so
                // each merged position records which way it went through this option.
                this.AddWayNode(originalWayPoints, 0);
                // The clause is followed only when CheckLAToken accepts code 306 for ends.
                // Otherwise nothing in this method advances ends before the merge.
                if (this.CheckLAToken(ends, new int[] {
                            306})) {
                    this.AddWayNode(ends, 1);
                    // No Expect comes first, so code 306 is only checked here and not consumed;
                    // orderByClauseWayCalc starts with that token still ahead.
                    this.orderByClauseWayCalc(ends);
                }
                // Merges the skip branch into the taken result. Example: start {p}; skip gives
                // {p}; taken gives q, the position after the clause; ends then holds {q, p}.
                ends.AddFrom(originalWayPoints);
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Same optional shape as Opt1, but the body is the single token 305, which Expect
        /// consumes, so the taken branch is exactly one token long.
        /// </summary>
        protected void Opt2(WayPointList ends) {
            // An empty input list means no path reaches this point, so nothing is added and ends
            // stays empty.
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the skip path, borrowed from the cache and returned in the finally
            // block whatever happens in between.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                originalWayPoints.CopyFrom(ends);
                this.AddWayNode(originalWayPoints, 0);
                // Checked against ends, which still equals the snapshot at this point, so the
                // decision is made from the incoming positions.
                if (this.CheckLAToken(ends, new int[] {
                            305})) {
                    this.AddWayNode(ends, 1);
                    // Expect moves the positions past token 305. This token is the whole body, so
                    // no sub-rule call follows.
                    this.Expect(ends, 305);
                }
                // Result: the incoming positions tagged 0, plus, when 305 was accepted, the
                // positions after it tagged 1.
                ends.AddFrom(originalWayPoints);
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Repetition of zero or more groups, each made of token 277, the optional Opt3 and
        /// subQueryExpressionWayCalc. The exits after 0, 1, 2 and more passes are all collected and
        /// handed back in ends.
        /// </summary>
        protected void Iter1(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list that gathers every exit from the loop. The finally block returns it to
            // the cache.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                // Starts the exit set with the incoming positions, so zero passes is a valid
                // outcome.
                originalWayPoints.CopyFrom(ends);
                // Branch 0 marks leaving the loop; branch 1 below marks entering another pass.
                this.AddWayNode(originalWayPoints, 0);
                // Each pass starts from the positions the previous pass left in ends. The loop
                // repeats while ends is non-empty, so it stops only once the called methods leave
                // ends empty.
                do  {
                    if (this.CheckLAToken(ends, new int[] {
                                277})) {
                        // Tagged 1 before the body runs, so every position that went through this
                        // pass carries the mark for one more repetition.
                        this.AddWayNode(ends, 1);
                        this.Expect(ends, 277);
                        // Opt3 sits between token 277 and the sub-query, so both the path with
                        // token 24 and the path without it reach subQueryExpressionWayCalc.
                        this.Opt3(ends);
                        this.subQueryExpressionWayCalc(ends);
                        // Adds the positions after this pass to the exits, tagged 0. Example: with
                        // two groups present, the exits hold the start, the end of group one and
                        // the end of group two.
                        this.ListAddWithWayNode(originalWayPoints, ends, 0);
                    }
                }
                while ((ends.Count != 0));
                // ends takes over the whole exit set gathered across all passes, not just the
                // positions left by the last pass.
                ends.MoveFrom(originalWayPoints);
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Optional token 24. Unlike Opt1, the skip branch is tagged only when CheckLAToken accepts
        /// code 240 or 308, the same two codes that open Alt2's alternatives.
        /// </summary>
        protected void Opt3(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the skip path, returned to the cache in the finally block.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                originalWayPoints.CopyFrom(ends);
                // The skip tag depends on a check made against the snapshot, not against ends.
                // When the check fails, the copies are still merged back below, just without
                // branch 0.
                if (this.CheckLAToken(originalWayPoints, new int[] {
                            240,
                            308})) {
                    this.AddWayNode(originalWayPoints, 0);
                }
                // The taken branch is decided separately, from ends, and needs code 24.
                if (this.CheckLAToken(ends, new int[] {
                            24})) {
                    // Branch 1 marks the path that takes token 24.
                    this.AddWayNode(ends, 1);
                    this.Expect(ends, 24);
                }
                // Both the skip copies and the taken positions end up in ends, whichever checks
                // passed.
                ends.AddFrom(originalWayPoints);
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Zero or more groups of token 307 followed by orderByItemWayCalc, collected the same way
        /// as in Iter1.
        /// </summary>
        protected void Iter2(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the exits, returned to the cache in the finally block.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                originalWayPoints.CopyFrom(ends);
                // The exit with no pass at all is tagged 0 up front.
                this.AddWayNode(originalWayPoints, 0);
                // Runs until the called methods leave ends empty. Each pass extends the positions
                // reached by the pass before.
                do  {
                    if (this.CheckLAToken(ends, new int[] {
                                307})) {
                        this.AddWayNode(ends, 1);
                        // Token 307 is consumed before each item, so a single item with no leading
                        // 307 is not matched by this loop; the first item comes from the caller.
                        this.Expect(ends, 307);
                        this.orderByItemWayCalc(ends);
                        // Records the end of this pass as another exit, tagged 0.
                        this.ListAddWithWayNode(originalWayPoints, ends, 0);
                    }
                }
                while ((ends.Count != 0));
                // ends receives every exit: none, one, two or more extra items.
                ends.MoveFrom(originalWayPoints);
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Same body as Opt1: an optional orderByClauseWayCalc behind a check for code 306, with no
        /// Expect before it.
        /// </summary>
        protected void Opt4(WayPointList ends) {
            // Returns right away when no path reaches this point.
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the skip path, returned in the finally block.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                originalWayPoints.CopyFrom(ends);
                // The skip path is always available and tagged 0.
                this.AddWayNode(originalWayPoints, 0);
                // The clause is tried only when CheckLAToken accepts code 306.
                if (this.CheckLAToken(ends, new int[] {
                            306})) {
                    this.AddWayNode(ends, 1);
                    // orderByClauseWayCalc is entered with code 306 still ahead.
                    this.orderByClauseWayCalc(ends);
                }
                // ends ends up holding both the taken and the skipped positions.
                ends.AddFrom(originalWayPoints);
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Optional choice. The guard set, codes 32 and 98, is exactly the two codes that start
        /// Alt1's alternatives, so the choice is tried only when one of them can match.
        /// </summary>
        protected void Opt5(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the skip path, returned in the finally block.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                originalWayPoints.CopyFrom(ends);
                // Skipping the choice is always allowed and tagged 0.
                this.AddWayNode(originalWayPoints, 0);
                if (this.CheckLAToken(ends, new int[] {
                            32,
                            98})) {
                    this.AddWayNode(ends, 1);
                    // Alt1 then tries 32 and 98 separately from the same positions.
                    this.Alt1(ends);
                }
                // The skip positions join whatever Alt1 produced.
                ends.AddFrom(originalWayPoints);
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Choice between the single tokens 32 and 98. Each alternative starts from the same saved
        /// positions and the results are pooled.
        /// </summary>
        protected void Alt1(WayPointList ends) {
            // No incoming positions means no alternative can start, so ends stays empty.
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list that holds the saved start for every alternative.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                // MoveFrom gives the incoming positions to originalWayPoints. ends is refilled
                // from that list before each alternative.
                originalWayPoints.MoveFrom(ends);
                // A second pooled list collects the results of all alternatives. The nested try
                // blocks return both lists to the cache, the inner one first.
                WayPointList resultWayPoints = Helpers.WayPointListCache.Get();
                try {
                    // Restores the start, so that alternative 0 sees only the incoming positions.
                    ends.CopyFrom(originalWayPoints);
                    if (this.CheckLAToken(ends, new int[] {
                                32})) {
                        // Alternative 0 is tagged 0.
                        this.AddWayNode(ends, 0);
                        this.Expect(ends, 32);
                        // Results are added rather than replaced, so several accepted alternatives
                        // all contribute.
                        resultWayPoints.AddFrom(ends);
                    }
                    // Restores the start again. Without this, alternative 1 would be tried from
                    // the positions after token 32 instead of from the start.
                    ends.CopyFrom(originalWayPoints);
                    if (this.CheckLAToken(ends, new int[] {
                                98})) {
                        // Alternative 1 is tagged 1.
                        this.AddWayNode(ends, 1);
                        this.Expect(ends, 98);
                        resultWayPoints.AddFrom(ends);
                    }
                    // ends receives the pooled results. If neither code is accepted, no positions
                    // are added to resultWayPoints here.
                    ends.MoveFrom(resultWayPoints);
                }
                finally {
                    // Returns the result list to the cache after its contents have been moved to
                    // ends.
                    Helpers.WayPointListCache.Put(resultWayPoints);
                }
            }
            finally {
                // Returns the saved-start list to the cache last, even when an alternative throws.
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Zero or more groups of token 314 followed by expressionAndWayCalc, collected like
        /// Iter1's exits.
        /// </summary>
        protected void Iter3(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the exits, returned in the finally block.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                originalWayPoints.CopyFrom(ends);
                // Zero repetitions is an exit, tagged 0.
                this.AddWayNode(originalWayPoints, 0);
                // Keeps extending the chain while the called methods leave positions in ends.
                do  {
                    if (this.CheckLAToken(ends, new int[] {
                                314})) {
                        this.AddWayNode(ends, 1);
                        // Each group is consumed separator first: token 314, then the operand.
                        this.Expect(ends, 314);
                        this.expressionAndWayCalc(ends);
                        // The end of each group becomes another exit. Example: with three groups
                        // ahead, the exits are the start and the ends of groups one, two and
                        // three.
                        this.ListAddWithWayNode(originalWayPoints, ends, 0);
                    }
                }
                while ((ends.Count != 0));
                // ends receives all the collected exits.
                ends.MoveFrom(originalWayPoints);
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Choice between querySpecificationWayCalc, entered on code 240, and
        /// queryExpressionWayCalc wrapped between tokens 308 and 309. The second alternative can
        /// reach this shape again through queryExpressionWayCalc.
        /// </summary>
        protected void Alt2(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the saved start.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                // Takes the incoming positions as the shared start of both alternatives.
                originalWayPoints.MoveFrom(ends);
                // Pooled list for the combined results.
                WayPointList resultWayPoints = Helpers.WayPointListCache.Get();
                try {
                    // Restores the start for alternative 0.
                    ends.CopyFrom(originalWayPoints);
                    if (this.CheckLAToken(ends, new int[] {
                                240})) {
                        this.AddWayNode(ends, 0);
                        // No Expect here, so querySpecificationWayCalc starts with code 240 still
                        // ahead.
                        this.querySpecificationWayCalc(ends);
                        resultWayPoints.AddFrom(ends);
                    }
                    // Restores the start, so alternative 1 is not tried from the positions after
                    // alternative 0.
                    ends.CopyFrom(originalWayPoints);
                    if (this.CheckLAToken(ends, new int[] {
                                308})) {
                        this.AddWayNode(ends, 1);
                        // Token 308 is consumed here, unlike 240 in the other branch.
                        this.Expect(ends, 308);
                        this.queryExpressionWayCalc(ends);
                        // The closing token 309 must follow the inner expression for this branch
                        // to go on.
                        this.Expect(ends, 309);
                        resultWayPoints.AddFrom(ends);
                    }
                    // ends receives the positions from both alternatives combined.
                    ends.MoveFrom(resultWayPoints);
                }
                finally {
                    Helpers.WayPointListCache.Put(resultWayPoints);
                }
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Choice between an intoClauseWayCalc branch at code 163 and an empty branch, so the
        /// construct as a whole is optional.
        /// </summary>
        protected void Alt3(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the saved start.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                // The incoming positions become the start for both branches.
                originalWayPoints.MoveFrom(ends);
                // Pooled list for the combined results.
                WayPointList resultWayPoints = Helpers.WayPointListCache.Get();
                try {
                    // Restores the start for alternative 0.
                    ends.CopyFrom(originalWayPoints);
                    // Check on token denial
                    if ((this.SQLContext.SyntaxProvider.DenyIntoClause == false)) {
                        // When SyntaxProvider.DenyIntoClause is true, alternative 0 is never
                        // tried: only the empty branch below contributes, and code 163 opens no
                        // branch here.
                        if (this.CheckLAToken(ends, new int[] {
                                    163})) {
                            this.AddWayNode(ends, 0);
                            this.intoClauseWayCalc(ends);
                            resultWayPoints.AddFrom(ends);
                        }
                    }
                    // Restores the start for the empty branch, so it always sees the incoming
                    // positions.
                    ends.CopyFrom(originalWayPoints);
                    // Alternative 1 is empty: there is no check and no token, so the start
                    // positions go into the results tagged 1 every time this method runs with
                    // input.
                    this.AddWayNode(ends, 1);
                    resultWayPoints.AddFrom(ends);
                    // ends receives the positions from both branches; when the first branch was
                    // skipped, that is just the tagged start.
                    ends.MoveFrom(resultWayPoints);
                }
                finally {
                    Helpers.WayPointListCache.Put(resultWayPoints);
                }
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Optional fromClauseWayCalc behind a check for code 129. The code is not consumed here,
        /// so fromClauseWayCalc starts with it still ahead.
        /// </summary>
        protected void Opt6(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the skip path, returned in the finally block.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                originalWayPoints.CopyFrom(ends);
                // The path without the clause is tagged 0.
                this.AddWayNode(originalWayPoints, 0);
                // The clause is tried only when CheckLAToken accepts code 129.
                if (this.CheckLAToken(ends, new int[] {
                            129})) {
                    this.AddWayNode(ends, 1);
                    this.fromClauseWayCalc(ends);
                }
                // The skip and taken positions are merged into ends.
                ends.AddFrom(originalWayPoints);
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Optional token 297 followed by expressionLogicalWayCalc. Expect consumes the code before
        /// the expression.
        /// </summary>
        protected void Opt7(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the skip path, returned in the finally block.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                originalWayPoints.CopyFrom(ends);
                // The path without the part is always present, tagged 0.
                this.AddWayNode(originalWayPoints, 0);
                if (this.CheckLAToken(ends, new int[] {
                            297})) {
                    this.AddWayNode(ends, 1);
                    this.Expect(ends, 297);
                    // The logical expression is parsed after the consumed token.
                    this.expressionLogicalWayCalc(ends);
                }
                // Without this merge, the positions that skip the part would be lost.
                ends.AddFrom(originalWayPoints);
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Optional groupByListWayCalc behind code 137. As in Opt6, the code is only checked here;
        /// the called method starts with it still ahead.
        /// </summary>
        protected void Opt8(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the skip path, returned in the finally block.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                originalWayPoints.CopyFrom(ends);
                // The skip path is tagged 0.
                this.AddWayNode(originalWayPoints, 0);
                if (this.CheckLAToken(ends, new int[] {
                            137})) {
                    this.AddWayNode(ends, 1);
                    this.groupByListWayCalc(ends);
                }
                // Merges the skip positions with the positions after the list.
                ends.AddFrom(originalWayPoints);
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Same shape as Opt7 with code 139: Expect consumes the code, then
        /// expressionLogicalWayCalc follows.
        /// </summary>
        protected void Opt9(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the skip path, returned in the finally block.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                originalWayPoints.CopyFrom(ends);
                // The skip path is tagged 0.
                this.AddWayNode(originalWayPoints, 0);
                if (this.CheckLAToken(ends, new int[] {
                            139})) {
                    this.AddWayNode(ends, 1);
                    // Token 139 is consumed before the expression.
                    this.Expect(ends, 139);
                    this.expressionLogicalWayCalc(ends);
                }
                // Leaves both outcomes in ends.
                ends.AddFrom(originalWayPoints);
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Four-way choice: an empty alternative and the single tokens 24, 104 and 310. Because of
        /// the empty alternative, the start positions always pass through.
        /// </summary>
        protected void Alt4(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the saved start.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                // The incoming positions become the common start for every alternative.
                originalWayPoints.MoveFrom(ends);
                // Pooled list for the combined results.
                WayPointList resultWayPoints = Helpers.WayPointListCache.Get();
                try {
                    ends.CopyFrom(originalWayPoints);
                    // The empty alternative 0 needs no check and adds the start positions
                    // unchanged.
                    this.AddWayNode(ends, 0);
                    resultWayPoints.AddFrom(ends);
                    // Restores the start before each token alternative, so each one is tried from
                    // the incoming positions.
                    ends.CopyFrom(originalWayPoints);
                    if (this.CheckLAToken(ends, new int[] {
                                24})) {
                        // Alternatives 1, 2 and 3 are tagged with their own numbers.
                        this.AddWayNode(ends, 1);
                        this.Expect(ends, 24);
                        resultWayPoints.AddFrom(ends);
                    }
                    ends.CopyFrom(originalWayPoints);
                    if (this.CheckLAToken(ends, new int[] {
                                104})) {
                        this.AddWayNode(ends, 2);
                        this.Expect(ends, 104);
                        resultWayPoints.AddFrom(ends);
                    }
                    // Same restore for alternative 3.
                    ends.CopyFrom(originalWayPoints);
                    if (this.CheckLAToken(ends, new int[] {
                                310})) {
                        this.AddWayNode(ends, 3);
                        this.Expect(ends, 310);
                        resultWayPoints.AddFrom(ends);
                    }
                    // ends receives the start positions and whichever tokens were accepted.
                    // Example: start {p} with 104 ahead gives {p, position after 104}.
                    ends.MoveFrom(resultWayPoints);
                }
                finally {
                    Helpers.WayPointListCache.Put(resultWayPoints);
                }
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Optional group made of token 269, expressionWayCalc and Alt5. Because Alt5 includes an
        /// empty alternative, the taken branch can end right after the expression or after a
        /// further token 215.
        /// </summary>
        protected void Opt10(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the skip path, returned in the finally block.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                originalWayPoints.CopyFrom(ends);
                // The path without the group is tagged 0.
                this.AddWayNode(originalWayPoints, 0);
                if (this.CheckLAToken(ends, new int[] {
                            269})) {
                    this.AddWayNode(ends, 1);
                    this.Expect(ends, 269);
                    this.expressionWayCalc(ends);
                    // Alt5 follows the expression, so token 215 can appear only after it.
                    this.Alt5(ends);
                }
                // The merge gives up to three kinds of outcome: no group, the group without 215,
                // or the group with 215.
                ends.AddFrom(originalWayPoints);
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Choice between nothing and token 215, so token 215 is optional at this point.
        /// </summary>
        protected void Alt5(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the saved start.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                // The incoming positions become the shared start.
                originalWayPoints.MoveFrom(ends);
                // Pooled list for the combined results.
                WayPointList resultWayPoints = Helpers.WayPointListCache.Get();
                try {
                    ends.CopyFrom(originalWayPoints);
                    // The empty alternative 0 passes the start through without any check.
                    this.AddWayNode(ends, 0);
                    resultWayPoints.AddFrom(ends);
                    // Restores the start, so token 215 is tried from the incoming positions.
                    ends.CopyFrom(originalWayPoints);
                    if (this.CheckLAToken(ends, new int[] {
                                215})) {
                        this.AddWayNode(ends, 1);
                        this.Expect(ends, 215);
                        resultWayPoints.AddFrom(ends);
                    }
                    // ends receives the start positions plus, when 215 was accepted, the positions
                    // after it.
                    ends.MoveFrom(resultWayPoints);
                }
                finally {
                    Helpers.WayPointListCache.Put(resultWayPoints);
                }
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Optional tableSourceWayCalc. The guard holds seventeen codes: the sixteen-code set that
        /// Iter6, Opt14 to Opt16 and Alt7 to Alt9 check before identifierWayCalc or
        /// dbObjectWayCalc, plus 308. This set is identical to the first set in Alt10.
        /// </summary>
        protected void Opt11(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the skip path, returned in the finally block.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                originalWayPoints.CopyFrom(ends);
                // The skip path is tagged 0.
                this.AddWayNode(originalWayPoints, 0);
                // The set is only checked here; tableSourceWayCalc starts with the accepted token
                // still ahead.
                if (this.CheckLAToken(ends, new int[] {
                            14,
                            171,
                            233,
                            4,
                            17,
                            18,
                            3,
                            13,
                            87,
                            54,
                            308,
                            19,
                            15,
                            12,
                            191,
                            11,
                            16})) {
                    this.AddWayNode(ends, 1);
                    this.tableSourceWayCalc(ends);
                }
                // Merges the skipped and the taken positions.
                ends.AddFrom(originalWayPoints);
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Zero or more groups of token 307 followed by expressionWayCalc, with the exits collected
        /// as in Iter2.
        /// </summary>
        protected void Iter4(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the exits, returned in the finally block.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                originalWayPoints.CopyFrom(ends);
                // No extra expression at all is an exit, tagged 0.
                this.AddWayNode(originalWayPoints, 0);
                // Repeats while the called methods leave positions in ends.
                do  {
                    if (this.CheckLAToken(ends, new int[] {
                                307})) {
                        this.AddWayNode(ends, 1);
                        // Each extra expression is preceded by token 307, which is consumed first.
                        this.Expect(ends, 307);
                        this.expressionWayCalc(ends);
                        // Each pass adds another exit, tagged 0.
                        this.ListAddWithWayNode(originalWayPoints, ends, 0);
                    }
                }
                while ((ends.Count != 0));
                // ends receives the full exit set.
                ends.MoveFrom(originalWayPoints);
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Optional list of one or more items read by selectItemWayCalc, with further items added
        /// by Iter5. The long guard set decides whether the list is tried at all: codes not in it
        /// always take the skip path.
        /// </summary>
        protected void Opt12(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the skip path, returned in the finally block.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                originalWayPoints.CopyFrom(ends);
                // The skip path, with no list, is tagged 0.
                this.AddWayNode(originalWayPoints, 0);
                // This set contains code 311, which Alt7 handles as its own first alternative
                // rather than in its long third set.
                if (this.CheckLAToken(ends, new int[] {
                            141,
                            375,
                            133,
                            225,
                            264,
                            143,
                            345,
                            101,
                            398,
                            259,
                            124,
                            55,
                            86,
                            331,
                            19,
                            397,
                            125,
                            66,
                            218,
                            183,
                            120,
                            72,
                            294,
                            351,
                            169,
                            123,
                            49,
                            111,
                            380,
                            216,
                            315,
                            176,
                            9,
                            146,
                            147,
                            374,
                            75,
                            44,
                            316,
                            342,
                            121,
                            336,
                            297,
                            16,
                            399,
                            12,
                            168,
                            92,
                            281,
                            150,
                            10,
                            269,
                            386,
                            204,
                            368,
                            181,
                            122,
                            414,
                            392,
                            393,
                            361,
                            301,
                            372,
                            23,
                            370,
                            85,
                            357,
                            246,
                            39,
                            212,
                            69,
                            151,
                            78,
                            8,
                            234,
                            384,
                            160,
                            149,
                            47,
                            174,
                            383,
                            214,
                            61,
                            88,
                            145,
                            282,
                            52,
                            263,
                            139,
                            232,
                            300,
                            262,
                            154,
                            97,
                            173,
                            132,
                            21,
                            91,
                            260,
                            349,
                            400,
                            100,
                            415,
                            95,
                            241,
                            83,
                            350,
                            76,
                            126,
                            172,
                            248,
                            130,
                            308,
                            165,
                            3,
                            425,
                            230,
                            32,
                            186,
                            184,
                            285,
                            199,
                            334,
                            271,
                            81,
                            77,
                            222,
                            40,
                            208,
                            167,
                            127,
                            18,
                            409,
                            278,
                            250,
                            406,
                            213,
                            220,
                            116,
                            356,
                            353,
                            261,
                            389,
                            373,
                            283,
                            119,
                            403,
                            367,
                            24,
                            228,
                            185,
                            221,
                            366,
                            329,
                            153,
                            258,
                            156,
                            25,
                            247,
                            60,
                            108,
                            152,
                            385,
                            295,
                            65,
                            404,
                            304,
                            270,
                            354,
                            219,
                            98,
                            190,
                            38,
                            14,
                            82,
                            358,
                            229,
                            27,
                            71,
                            200,
                            223,
                            330,
                            109,
                            390,
                            335,
                            131,
                            137,
                            378,
                            142,
                            79,
                            57,
                            293,
                            13,
                            291,
                            239,
                            170,
                            226,
                            420,
                            422,
                            419,
                            322,
                            333,
                            46,
                            249,
                            89,
                            80,
                            332,
                            17,
                            347,
                            68,
                            292,
                            197,
                            63,
                            224,
                            217,
                            364,
                            192,
                            113,
                            340,
                            118,
                            179,
                            136,
                            339,
                            243,
                            344,
                            84,
                            394,
                            73,
                            67,
                            37,
                            2,
                            56,
                            377,
                            180,
                            369,
                            144,
                            41,
                            421,
                            22,
                            240,
                            388,
                            395,
                            107,
                            233,
                            405,
                            94,
                            135,
                            50,
                            318,
                            33,
                            164,
                            311,
                            117,
                            29,
                            194,
                            381,
                            158,
                            396,
                            413,
                            159,
                            341,
                            376,
                            410,
                            277,
                            338,
                            274,
                            317,
                            391,
                            182,
                            418,
                            28,
                            360,
                            411,
                            267,
                            268,
                            286,
                            320,
                            276,
                            1,
                            365,
                            303,
                            231,
                            245,
                            211,
                            251,
                            74,
                            42,
                            275,
                            273,
                            90,
                            244,
                            102,
                            62,
                            5,
                            175,
                            110,
                            193,
                            407,
                            252,
                            191,
                            87,
                            343,
                            359,
                            53,
                            51,
                            140,
                            157,
                            371,
                            387,
                            134,
                            227,
                            348,
                            161,
                            104,
                            48,
                            106,
                            177,
                            20,
                            424,
                            129,
                            26,
                            321,
                            58,
                            99,
                            362,
                            189,
                            355,
                            235,
                            54,
                            254,
                            43,
                            299,
                            207,
                            205,
                            417,
                            70,
                            93,
                            209,
                            96,
                            59,
                            171,
                            178,
                            287,
                            114,
                            272,
                            236,
                            11,
                            31,
                            238,
                            105,
                            103,
                            290,
                            162,
                            280,
                            242,
                            34,
                            128,
                            363,
                            328,
                            408,
                            298,
                            155,
                            198,
                            187,
                            166,
                            7,
                            296,
                            30,
                            266,
                            253,
                            6,
                            402,
                            288,
                            279,
                            412,
                            337,
                            265,
                            210,
                            257,
                            196,
                            401,
                            319,
                            188,
                            115,
                            15,
                            302,
                            346,
                            382,
                            352,
                            36,
                            215,
                            416,
                            284,
                            201,
                            379,
                            195,
                            138,
                            45,
                            289,
                            163,
                            4,
                            423,
                            237,
                            64,
                            112,
                            256,
                            35,
                            255})) {
                    this.AddWayNode(ends, 1);
                    // The first item has no leading token 307.
                    this.selectItemWayCalc(ends);
                    // Iter5 then adds zero or more further items, each after token 307. Example:
                    // "item 307 item" gives exits after the first item and after the second.
                    this.Iter5(ends);
                }
                // Merges the skip positions with every list length found.
                ends.AddFrom(originalWayPoints);
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Zero or more further items, each made of token 307 and selectItemWayCalc. Opt12 calls it
        /// after the first item.
        /// </summary>
        protected void Iter5(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the exits, returned in the finally block.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                originalWayPoints.CopyFrom(ends);
                // Stopping after the first item is an exit, tagged 0.
                this.AddWayNode(originalWayPoints, 0);
                // Keeps adding items while the called methods leave positions in ends.
                do  {
                    if (this.CheckLAToken(ends, new int[] {
                                307})) {
                        this.AddWayNode(ends, 1);
                        // Token 307 is consumed before each further item.
                        this.Expect(ends, 307);
                        this.selectItemWayCalc(ends);
                        // The end of each item becomes another exit.
                        this.ListAddWithWayNode(originalWayPoints, ends, 0);
                    }
                }
                while ((ends.Count != 0));
                // ends receives every exit found.
                ends.MoveFrom(originalWayPoints);
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Repetition of identifierWayCalc followed by Alt6 (token 426 or 427). Here the no-pass
        /// exit is tagged only when CheckLAToken accepts the sixteen-code set against the snapshot.
        /// </summary>
        protected void Iter6(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the exits, returned in the finally block.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                originalWayPoints.CopyFrom(ends);
                // Same set as the loop body below. When it fails, the snapshot is still moved into
                // ends at the end, just without branch 0.
                if (this.CheckLAToken(originalWayPoints, new int[] {
                            3,
                            19,
                            18,
                            4,
                            15,
                            14,
                            191,
                            13,
                            171,
                            87,
                            54,
                            11,
                            17,
                            16,
                            233,
                            12})) {
                    this.AddWayNode(originalWayPoints, 0);
                }
                // Each pass starts where the previous one ended, and the loop stops once the
                // called methods leave ends empty.
                do  {
                    if (this.CheckLAToken(ends, new int[] {
                                3,
                                19,
                                18,
                                4,
                                15,
                                14,
                                191,
                                13,
                                171,
                                87,
                                54,
                                11,
                                17,
                                16,
                                233,
                                12})) {
                        // Branch 1 marks another identifier-and-token pair.
                        this.AddWayNode(ends, 1);
                        this.identifierWayCalc(ends);
                        // Alt6 requires one of the two tokens after each identifier.
                        this.Alt6(ends);
                        // The end of each pair is recorded as an exit, tagged 0.
                        this.ListAddWithWayNode(originalWayPoints, ends, 0);
                    }
                }
                while ((ends.Count != 0));
                // ends receives the exits after zero, one or more pairs.
                ends.MoveFrom(originalWayPoints);
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Choice between the single tokens 426 and 427.
        /// </summary>
        protected void Alt6(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the saved start.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                // The incoming positions become the shared start.
                originalWayPoints.MoveFrom(ends);
                // Pooled list for the combined results.
                WayPointList resultWayPoints = Helpers.WayPointListCache.Get();
                try {
                    // Restores the start for alternative 0.
                    ends.CopyFrom(originalWayPoints);
                    if (this.CheckLAToken(ends, new int[] {
                                426})) {
                        this.AddWayNode(ends, 0);
                        this.Expect(ends, 426);
                        resultWayPoints.AddFrom(ends);
                    }
                    // Restores the start, so token 427 is tried from the incoming positions and
                    // not after token 426.
                    ends.CopyFrom(originalWayPoints);
                    if (this.CheckLAToken(ends, new int[] {
                                427})) {
                        this.AddWayNode(ends, 1);
                        this.Expect(ends, 427);
                        resultWayPoints.AddFrom(ends);
                    }
                    // ends receives the positions after whichever of the two tokens were accepted.
                    ends.MoveFrom(resultWayPoints);
                }
                finally {
                    Helpers.WayPointListCache.Put(resultWayPoints);
                }
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Three-way choice: token 311 alone; dbObjectWayCalc followed by token 312; or
        /// expressionWayCalc with an optional Opt13 alias. The sixteen-code set of alternative 1 is
        /// fully contained in the long set of alternative 2, so for those codes both alternatives
        /// run from the same start and both results are pooled.
        /// </summary>
        protected void Alt7(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the saved start.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                // The incoming positions become the start for all three alternatives.
                originalWayPoints.MoveFrom(ends);
                // Pooled list for the combined results.
                WayPointList resultWayPoints = Helpers.WayPointListCache.Get();
                try {
                    // Restores the start for alternative 0.
                    ends.CopyFrom(originalWayPoints);
                    if (this.CheckLAToken(ends, new int[] {
                                311})) {
                        this.AddWayNode(ends, 0);
                        this.Expect(ends, 311);
                        resultWayPoints.AddFrom(ends);
                    }
                    // Restores the start for alternative 1.
                    ends.CopyFrom(originalWayPoints);
                    if (this.CheckLAToken(ends, new int[] {
                                3,
                                19,
                                18,
                                4,
                                15,
                                14,
                                191,
                                13,
                                171,
                                87,
                                54,
                                11,
                                17,
                                16,
                                233,
                                12})) {
                        this.AddWayNode(ends, 1);
                        this.dbObjectWayCalc(ends);
                        // Token 312 must follow the object for alternative 1 to go on. This is
                        // what separates it from alternative 2, which can begin with the same
                        // codes.
                        this.Expect(ends, 312);
                        resultWayPoints.AddFrom(ends);
                    }
                    // Restores the start for alternative 2, so it is not tried from the positions
                    // after alternative 1.
                    ends.CopyFrom(originalWayPoints);
                    if (this.CheckLAToken(ends, new int[] {
                                141,
                                375,
                                133,
                                225,
                                264,
                                143,
                                345,
                                101,
                                398,
                                124,
                                55,
                                86,
                                331,
                                19,
                                397,
                                125,
                                66,
                                218,
                                183,
                                120,
                                72,
                                294,
                                351,
                                169,
                                123,
                                49,
                                111,
                                380,
                                216,
                                315,
                                176,
                                9,
                                146,
                                147,
                                374,
                                75,
                                44,
                                316,
                                342,
                                121,
                                336,
                                297,
                                16,
                                399,
                                12,
                                168,
                                92,
                                281,
                                150,
                                10,
                                269,
                                386,
                                204,
                                368,
                                181,
                                122,
                                414,
                                392,
                                393,
                                361,
                                301,
                                372,
                                23,
                                370,
                                85,
                                357,
                                246,
                                39,
                                212,
                                69,
                                151,
                                78,
                                8,
                                234,
                                384,
                                160,
                                149,
                                47,
                                174,
                                383,
                                214,
                                61,
                                88,
                                145,
                                282,
                                52,
                                263,
                                139,
                                232,
                                300,
                                262,
                                154,
                                97,
                                173,
                                132,
                                21,
                                91,
                                260,
                                349,
                                400,
                                100,
                                415,
                                95,
                                241,
                                83,
                                350,
                                76,
                                126,
                                172,
                                248,
                                130,
                                308,
                                165,
                                3,
                                425,
                                230,
                                32,
                                186,
                                184,
                                285,
                                199,
                                334,
                                271,
                                81,
                                77,
                                222,
                                40,
                                208,
                                167,
                                127,
                                18,
                                409,
                                278,
                                250,
                                406,
                                213,
                                220,
                                116,
                                356,
                                353,
                                261,
                                389,
                                373,
                                283,
                                119,
                                403,
                                367,
                                24,
                                228,
                                185,
                                221,
                                366,
                                329,
                                153,
                                258,
                                156,
                                25,
                                247,
                                60,
                                108,
                                152,
                                385,
                                295,
                                65,
                                404,
                                304,
                                270,
                                354,
                                219,
                                98,
                                190,
                                38,
                                14,
                                82,
                                358,
                                229,
                                27,
                                71,
                                200,
                                223,
                                330,
                                109,
                                390,
                                335,
                                131,
                                137,
                                378,
                                142,
                                79,
                                57,
                                293,
                                13,
                                291,
                                239,
                                170,
                                226,
                                420,
                                422,
                                419,
                                322,
                                333,
                                46,
                                249,
                                89,
                                80,
                                332,
                                17,
                                347,
                                68,
                                292,
                                197,
                                63,
                                224,
                                217,
                                364,
                                192,
                                113,
                                340,
                                118,
                                179,
                                136,
                                339,
                                243,
                                344,
                                84,
                                394,
                                73,
                                67,
                                37,
                                2,
                                56,
                                377,
                                180,
                                369,
                                144,
                                41,
                                421,
                                22,
                                240,
                                388,
                                395,
                                107,
                                233,
                                405,
                                94,
                                135,
                                50,
                                318,
                                33,
                                164,
                                259,
                                117,
                                29,
                                194,
                                381,
                                158,
                                396,
                                413,
                                159,
                                341,
                                376,
                                410,
                                277,
                                338,
                                274,
                                317,
                                391,
                                182,
                                418,
                                28,
                                360,
                                411,
                                267,
                                268,
                                286,
                                320,
                                276,
                                1,
                                365,
                                303,
                                231,
                                245,
                                211,
                                251,
                                74,
                                42,
                                275,
                                273,
                                90,
                                244,
                                102,
                                62,
                                5,
                                175,
                                110,
                                193,
                                407,
                                252,
                                191,
                                87,
                                343,
                                359,
                                53,
                                51,
                                140,
                                157,
                                371,
                                387,
                                134,
                                227,
                                348,
                                161,
                                104,
                                48,
                                106,
                                177,
                                20,
                                424,
                                129,
                                26,
                                321,
                                58,
                                99,
                                362,
                                189,
                                355,
                                235,
                                54,
                                254,
                                43,
                                299,
                                207,
                                205,
                                417,
                                70,
                                93,
                                209,
                                96,
                                59,
                                171,
                                178,
                                287,
                                114,
                                272,
                                236,
                                11,
                                31,
                                238,
                                105,
                                103,
                                290,
                                162,
                                280,
                                242,
                                34,
                                128,
                                363,
                                328,
                                408,
                                298,
                                155,
                                198,
                                187,
                                166,
                                7,
                                296,
                                30,
                                266,
                                253,
                                6,
                                402,
                                288,
                                279,
                                412,
                                337,
                                265,
                                210,
                                257,
                                196,
                                401,
                                319,
                                188,
                                115,
                                15,
                                302,
                                346,
                                382,
                                352,
                                36,
                                215,
                                416,
                                284,
                                201,
                                379,
                                195,
                                138,
                                45,
                                289,
                                163,
                                4,
                                423,
                                237,
                                64,
                                112,
                                256,
                                35,
                                255})) {
                        // Tagged 2 so that paths through the expression alternative can be told
                        // apart from the overlapping object alternative.
                        this.AddWayNode(ends, 2);
                        this.expressionWayCalc(ends);
                        // Opt13 lets an alias follow the expression, or nothing.
                        this.Opt13(ends);
                        resultWayPoints.AddFrom(ends);
                    }
                    // ends receives the pooled results of all alternatives that were accepted.
                    ends.MoveFrom(resultWayPoints);
                }
                finally {
                    Helpers.WayPointListCache.Put(resultWayPoints);
                }
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Optional token 31 followed by aliasExpressionWayCalc. Expect consumes the token before
        /// the alias.
        /// </summary>
        protected void Opt13(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the skip path, returned in the finally block.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                originalWayPoints.CopyFrom(ends);
                // The path with no alias is tagged 0.
                this.AddWayNode(originalWayPoints, 0);
                if (this.CheckLAToken(ends, new int[] {
                            31})) {
                    this.AddWayNode(ends, 1);
                    this.Expect(ends, 31);
                    this.aliasExpressionWayCalc(ends);
                }
                // Merges the skip positions with the positions after the alias.
                ends.AddFrom(originalWayPoints);
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Optional prefix made of an identifier and token 426, nested through Opt15 and Opt16, so
        /// zero to three such pairs can come before the caller's next part. Example: start p gives
        /// exits after 0, 1, 2 and 3 pairs; Opt16 yields {p, p1}, Opt15 yields {p, p1, p2}, and
        /// Opt14 adds p3.
        /// </summary>
        protected void Opt14(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the skip path, returned in the finally block.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                originalWayPoints.CopyFrom(ends);
                // The skip tag depends on the same sixteen-code set as the taken branch; if the
                // check fails, the snapshot is merged back without branch 0.
                if (this.CheckLAToken(originalWayPoints, new int[] {
                            3,
                            19,
                            18,
                            4,
                            15,
                            14,
                            191,
                            13,
                            171,
                            87,
                            54,
                            11,
                            17,
                            16,
                            233,
                            12})) {
                    this.AddWayNode(originalWayPoints, 0);
                }
                if (this.CheckLAToken(ends, new int[] {
                            3,
                            19,
                            18,
                            4,
                            15,
                            14,
                            191,
                            13,
                            171,
                            87,
                            54,
                            11,
                            17,
                            16,
                            233,
                            12})) {
                    this.AddWayNode(ends, 1);
                    // The inner optional part runs first, so the pairs it adds come before the
                    // identifier consumed here.
                    this.Opt15(ends);
                    this.identifierWayCalc(ends);
                    // Token 426 closes the pair that this level adds.
                    this.Expect(ends, 426);
                }
                // Merges the skip positions with the positions after one or more pairs.
                ends.AddFrom(originalWayPoints);
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Middle level of the Opt14 nesting: the same shape, with Opt16 as its inner part. It
        /// yields the positions after zero, one or two pairs.
        /// </summary>
        protected void Opt15(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the skip path, returned in the finally block.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                originalWayPoints.CopyFrom(ends);
                // The skip tag depends on the same set as the taken branch.
                if (this.CheckLAToken(originalWayPoints, new int[] {
                            3,
                            19,
                            18,
                            4,
                            15,
                            14,
                            191,
                            13,
                            171,
                            87,
                            54,
                            11,
                            17,
                            16,
                            233,
                            12})) {
                    this.AddWayNode(originalWayPoints, 0);
                }
                if (this.CheckLAToken(ends, new int[] {
                            3,
                            19,
                            18,
                            4,
                            15,
                            14,
                            191,
                            13,
                            171,
                            87,
                            54,
                            11,
                            17,
                            16,
                            233,
                            12})) {
                    this.AddWayNode(ends, 1);
                    // Opt16 may add one pair first.
                    this.Opt16(ends);
                    this.identifierWayCalc(ends);
                    this.Expect(ends, 426);
                }
                // Merges the skip positions with the taken positions.
                ends.AddFrom(originalWayPoints);
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Innermost level of the Opt14 nesting: at most one pair made of an identifier and token
        /// 426, with no further nesting.
        /// </summary>
        protected void Opt16(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the skip path, returned in the finally block.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                originalWayPoints.CopyFrom(ends);
                // The skip tag depends on the same sixteen-code set as the taken branch.
                if (this.CheckLAToken(originalWayPoints, new int[] {
                            3,
                            19,
                            18,
                            4,
                            15,
                            14,
                            191,
                            13,
                            171,
                            87,
                            54,
                            11,
                            17,
                            16,
                            233,
                            12})) {
                    this.AddWayNode(originalWayPoints, 0);
                }
                if (this.CheckLAToken(ends, new int[] {
                            3,
                            19,
                            18,
                            4,
                            15,
                            14,
                            191,
                            13,
                            171,
                            87,
                            54,
                            11,
                            17,
                            16,
                            233,
                            12})) {
                    this.AddWayNode(ends, 1);
                    this.identifierWayCalc(ends);
                    // Token 426 must follow the identifier for the pair to count.
                    this.Expect(ends, 426);
                }
                // Merges the skipped and the taken positions.
                ends.AddFrom(originalWayPoints);
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Choice between identifierWayCalc, entered on the sixteen-code set, and
        /// stringLiteralWayCalc, entered on code 6.
        /// </summary>
        protected void Alt8(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the saved start.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                // The incoming positions become the shared start.
                originalWayPoints.MoveFrom(ends);
                // Pooled list for the combined results.
                WayPointList resultWayPoints = Helpers.WayPointListCache.Get();
                try {
                    // Restores the start for alternative 0.
                    ends.CopyFrom(originalWayPoints);
                    if (this.CheckLAToken(ends, new int[] {
                                3,
                                19,
                                18,
                                4,
                                15,
                                14,
                                191,
                                13,
                                171,
                                87,
                                54,
                                11,
                                17,
                                16,
                                233,
                                12})) {
                        this.AddWayNode(ends, 0);
                        this.identifierWayCalc(ends);
                        resultWayPoints.AddFrom(ends);
                    }
                    // Restores the start, so code 6 is tried from the incoming positions.
                    ends.CopyFrom(originalWayPoints);
                    if (this.CheckLAToken(ends, new int[] {
                                6})) {
                        this.AddWayNode(ends, 1);
                        // Code 6 is checked but not consumed here; stringLiteralWayCalc starts
                        // with it still ahead.
                        this.stringLiteralWayCalc(ends);
                        resultWayPoints.AddFrom(ends);
                    }
                    // ends receives the positions from whichever alternatives were accepted.
                    ends.MoveFrom(resultWayPoints);
                }
                finally {
                    Helpers.WayPointListCache.Put(resultWayPoints);
                }
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Zero or more joinedTableWayCalc steps, each tried while CheckLAToken accepts one of six
        /// codes. The codes are not consumed here, so joinedTableWayCalc starts with the accepted
        /// token still ahead.
        /// </summary>
        protected void Iter7(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the exits, returned in the finally block.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                originalWayPoints.CopyFrom(ends);
                // No join at all is an exit, tagged 0.
                this.AddWayNode(originalWayPoints, 0);
                // Chains joins for as long as the called methods leave positions in ends.
                do  {
                    if (this.CheckLAToken(ends, new int[] {
                                171,
                                166,
                                78,
                                152,
                                307,
                                233})) {
                        this.AddWayNode(ends, 1);
                        this.joinedTableWayCalc(ends);
                        // The end of each join is recorded as another exit.
                        this.ListAddWithWayNode(originalWayPoints, ends, 0);
                    }
                }
                while ((ends.Count != 0));
                // ends receives the exits after zero, one or more joins.
                ends.MoveFrom(originalWayPoints);
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Three-way choice: token 308 followed by Alt10; dbObjectWayCalc with a parameter list
        /// between tokens 308 and 309; or dbObjectWayCalc with an optional alias from Opt17.
        /// Alternatives 1 and 2 use the same guard set, so both run for the same start, and only
        /// alternative 1 goes on to require token 308 after the object.
        /// </summary>
        protected void Alt9(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the saved start.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                // The incoming positions become the start for all three alternatives.
                originalWayPoints.MoveFrom(ends);
                // Pooled list for the combined results.
                WayPointList resultWayPoints = Helpers.WayPointListCache.Get();
                try {
                    // Restores the start for alternative 0.
                    ends.CopyFrom(originalWayPoints);
                    if (this.CheckLAToken(ends, new int[] {
                                308})) {
                        this.AddWayNode(ends, 0);
                        // Token 308 is consumed before Alt10 chooses what comes inside.
                        this.Expect(ends, 308);
                        this.Alt10(ends);
                        resultWayPoints.AddFrom(ends);
                    }
                    // Restores the start for alternative 1.
                    ends.CopyFrom(originalWayPoints);
                    if (this.CheckLAToken(ends, new int[] {
                                3,
                                19,
                                18,
                                4,
                                15,
                                14,
                                191,
                                13,
                                171,
                                87,
                                54,
                                11,
                                17,
                                16,
                                233,
                                12})) {
                        this.AddWayNode(ends, 1);
                        this.dbObjectWayCalc(ends);
                        // Token 308 after the object is what separates this alternative from
                        // alternative 2.
                        this.Expect(ends, 308);
                        this.functionParametersListWayCalc(ends);
                        // The parameter list must be closed by token 309.
                        this.Expect(ends, 309);
                        resultWayPoints.AddFrom(ends);
                    }
                    // Restores the start, so alternative 2 sees the incoming positions and not
                    // those after alternative 1.
                    ends.CopyFrom(originalWayPoints);
                    if (this.CheckLAToken(ends, new int[] {
                                3,
                                19,
                                18,
                                4,
                                15,
                                14,
                                191,
                                13,
                                171,
                                87,
                                54,
                                11,
                                17,
                                16,
                                233,
                                12})) {
                        this.AddWayNode(ends, 2);
                        this.dbObjectWayCalc(ends);
                        // The alias is optional, so this alternative can also end right after the
                        // object.
                        this.Opt17(ends);
                        resultWayPoints.AddFrom(ends);
                    }
                    // ends receives the pooled results of every accepted alternative.
                    ends.MoveFrom(resultWayPoints);
                }
                finally {
                    Helpers.WayPointListCache.Put(resultWayPoints);
                }
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Choice, after token 308 has already been consumed, between tableSourceWayCalc closed by
        /// token 309 and, only when ServerVersion is 4 or more, subSelectStatementWayCalc closed by
        /// 309 and followed by aliasObjectWayCalc. Code 308 is in both guard sets, so both
        /// alternatives can run for the same start.
        /// </summary>
        protected void Alt10(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the saved start.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                // The incoming positions become the shared start.
                originalWayPoints.MoveFrom(ends);
                // Pooled list for the combined results.
                WayPointList resultWayPoints = Helpers.WayPointListCache.Get();
                try {
                    // Restores the start for alternative 0.
                    ends.CopyFrom(originalWayPoints);
                    if (this.CheckLAToken(ends, new int[] {
                                14,
                                171,
                                233,
                                4,
                                17,
                                18,
                                3,
                                13,
                                87,
                                54,
                                308,
                                19,
                                15,
                                12,
                                191,
                                11,
                                16})) {
                        this.AddWayNode(ends, 0);
                        this.tableSourceWayCalc(ends);
                        // Token 309 must follow the table source for this alternative to go on.
                        this.Expect(ends, 309);
                        resultWayPoints.AddFrom(ends);
                    }
                    // Restores the start for alternative 1.
                    ends.CopyFrom(originalWayPoints);
                    // Below ServerVersion 4, alternative 1 is never tried, so only the
                    // table-source path can produce results.
                    if ((this.ServerVersion >= 4)) {
                        if (this.CheckLAToken(ends, new int[] {
                                    240,
                                    308})) {
                            this.AddWayNode(ends, 1);
                            this.subSelectStatementWayCalc(ends);
                            this.Expect(ends, 309);
                            // After token 309 the alias is parsed directly, not through an
                            // optional wrapper.
                            this.aliasObjectWayCalc(ends);
                            resultWayPoints.AddFrom(ends);
                        }
                    }
                    // ends receives the pooled results of both alternatives.
                    ends.MoveFrom(resultWayPoints);
                }
                finally {
                    Helpers.WayPointListCache.Put(resultWayPoints);
                }
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
        
        /// <summary>
        /// Optional aliasObjectWayCalc. The guard is the sixteen-code set plus 31, and no token is
        /// consumed here, so aliasObjectWayCalc starts with the accepted token still ahead.
        /// </summary>
        protected void Opt17(WayPointList ends) {
            if ((ends.Count == 0)) {
                return;
            }
            // Scratch list for the skip path, returned in the finally block.
            WayPointList originalWayPoints = Helpers.WayPointListCache.Get();
            try {
                originalWayPoints.CopyFrom(ends);
                // The path with no alias is tagged 0.
                this.AddWayNode(originalWayPoints, 0);
                if (this.CheckLAToken(ends, new int[] {
                            14,
                            171,
                            233,
                            4,
                            17,
                            18,
                            3,
                            31,
                            13,
                            87,
                            54,
                            191,
                            19,
                            15,
                            12,
                            11,
                            16})) {
                    this.AddWayNode(ends, 1);
                    this.aliasObjectWayCalc(ends);
                }
                // Merges the skip positions with the positions after the alias.
                ends.AddFrom(originalWayPoints);
            }
            finally {
                Helpers.WayPointListCache.Put(originalWayPoints);
            }
        }
    }
}
