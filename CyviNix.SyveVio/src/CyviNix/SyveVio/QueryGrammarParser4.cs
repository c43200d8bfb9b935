/*
 * Recognizes part of a query grammar by carrying a whole set of parse paths, held in a
 * WayPointList, through each rule rather than a single cursor. Each rule method takes that set,
 * returns at once when it is empty, and leaves in it the paths that got through the rule, so rules
 * chain by passing the same list from call to call. Scratch lists are borrowed from
 * WayPointListCache and handed back in finally blocks. Three shapes recur: an optional part that
 * returns both the skip and the taken path, a repetition that keeps an exit after every pass, and
 * an alternation that runs each case from the same starting paths and merges every case that
 * matches.
 */
using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
    internal partial class QueryGrammarParser4 : BaseParser
    {
        /// <summary>
        /// Hands the scanner and context to BaseParser. The class keeps no fields of its own, so
        /// the rule methods below work only through the list passed in and shared members such as
        /// WayPointListCache and AllowEmptySelectList.
        /// </summary>
        public QueryGrammarParser4(BaseScanner Scanner, BaseSQLContext Context) : base(Scanner, Context)
        {

        }

        /// <summary>
        /// Repetition of token 242, zero or more passes with each pass consuming one 242, where
        /// every pass count is kept as a possible end of the rule. The zero-pass exit in saved is
        /// marked with node 0 only when saved's lookahead is 191 or 243, the two tokens that open
        /// the cases of ParseBetweenOrParenthesizedList.
        /// </summary>
        protected void ParseOrChain(WayPointList ways)
        {
            // An empty set means no path reached this rule, so there is nothing to advance, and
            // returning before Get avoids borrowing a list for nothing.
            if (ways.Count == 0)
                return;
            // Borrowed scratch list; the finally block below returns it to the cache even when a
            // nested rule throws.
            WayPointList saved = WayPointListCache.Get();
            try
            {
                // saved starts as a copy, not a move, because ways must still hold the input paths
                // for the first pass of the loop.
                saved.CopyFrom(ways);

                if (CheckLAToken(saved, new int[] { 191, 243 }))
                {
                    AddWayNode(saved, 0);
                }

                // The loop ends only when ways is empty, and the body changes ways only through
                // CheckLAToken, AddWayNode, Expect and ListAddWithWayNode, so ending the loop
                // rests on those calls dropping paths that stop matching.
                do
                {
                    if (CheckLAToken(ways, new int[] { 242 }))
                    {
                        AddWayNode(ways, 1);
                        Expect(ways, 242);
                        // Adds the paths that just finished a pass to saved, marked with node 0,
                        // so each additional pass count becomes one more exit of the rule.
                        ListAddWithWayNode(saved, ways, 0);
                    }
                } while (ways.Count != 0);

                // ways is empty when the loop exits, so moving saved in leaves exactly the
                // collected exits as the result.
                ways.MoveFrom(saved);
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Optional part begun by token 163 and parsed by ParseListItems, which receives the paths
        /// with 163 still unread. The path that skips the part (node 0) and the path that takes it
        /// (node 1) are both returned.
        /// </summary>
        protected void ParseOptionalPredicateTail(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                // The copy in saved is the skip path. It is marked before ways is advanced, so it
                // keeps the position in front of token 163.
                saved.CopyFrom(ways);

                AddWayNode(saved, 0);

                // The lookahead test guards only the taken branch. The skip path in saved is kept
                // whatever the next token is.
                if (CheckLAToken(ways, new int[] { 163 }))
                {
                    AddWayNode(ways, 1);
                    ParseListItems(ways);
                }
                // AddFrom joins the skip paths to the advanced ones instead of replacing them, so
                // both readings reach the caller. When the next token is not 163, only the skip
                // path can carry on.
                ways.AddFrom(saved);
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Same repetition over token 242 as ParseOrChain, except that the zero-pass exit in saved
        /// is always marked with node 0, without a lookahead condition.
        /// </summary>
        protected void ParseAndChain(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.CopyFrom(ways);

                // Marking the unadvanced paths before the loop lets the rule succeed with no 242
                // at all.
                AddWayNode(saved, 0);

                do
                {
                    if (CheckLAToken(ways, new int[] { 242 }))
                    {
                        AddWayNode(ways, 1);
                        Expect(ways, 242);
                        // For input 242 242 followed by a different token, saved ends with three
                        // exits: after none, after one and after two of the 242 tokens.
                        ListAddWithWayNode(saved, ways, 0);
                    }
                } while (ways.Count != 0);

                // Only an empty set ends the loop, so ways is empty here and receives just the
                // collected exits.
                ways.MoveFrom(saved);
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Repeats comparison operator, optional modifier and statement head while the lookahead is
        /// one of the operator tokens (127, 92, 219). These are the same tokens
        /// ParseComparisonChainOperator accepts.
        /// </summary>
        protected void ParseComparisonChain(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.CopyFrom(ways);

                // Zero passes are allowed. The unconsumed input paths are marked as exit 0 before
                // any operator is read.
                AddWayNode(saved, 0);

                do
                {
                    if (CheckLAToken(ways, new int[] { 127, 92, 219 }))
                    {
                        AddWayNode(ways, 1);
                        // Each pass reads three parts in this order: operator, optional modifier,
                        // then a statement head. ParseUnaryModifier may consume nothing, so the
                        // head can follow the operator directly.
                        ParseComparisonChainOperator(ways);
                        ParseUnaryModifier(ways);
                        ParseStatementHead(ways);
                        // Records the end of this pass as another exit, so a chain of any length
                        // can stop after any complete operator-and-head pair.
                        ListAddWithWayNode(saved, ways, 0);
                    }
                } while (ways.Count != 0);

                ways.MoveFrom(saved);
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Alternation over three single tokens, 219, 92 and 127, tagged as nodes 0, 1 and 2 in
        /// that order. The tokens differ, so a path's next token can match at most one case, though
        /// different paths in the set may each take a different case.
        /// </summary>
        protected void ParseComparisonChainOperator(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                // Moving rather than copying empties ways, so each case below starts from saved
                // alone and ways holds only what that case builds.
                saved.MoveFrom(ways);

                // ALTERNATE:
                WayPointList merged = WayPointListCache.Get();
                // A nested try returns merged to the cache on its own, independently of saved.
                try
                {
                    // CASE_1
                    ways.CopyFrom(saved);
                    // Every case first reloads ways from saved, so a case never sees paths
                    // advanced by the case before it.
                    if (CheckLAToken(ways, new int[] { 219 }))
                    {
                        AddWayNode(ways, 0);
                        Expect(ways, 219);
                        // A matching case adds its advanced paths to merged. A case whose check
                        // fails adds nothing.
                        merged.AddFrom(ways);
                    }
                    // CASE_2
                    ways.CopyFrom(saved);
                    if (CheckLAToken(ways, new int[] { 92 }))
                    {
                        AddWayNode(ways, 1);
                        Expect(ways, 92);
                        merged.AddFrom(ways);
                    }
                    // CASE_3
                    ways.CopyFrom(saved);
                    if (CheckLAToken(ways, new int[] { 127 }))
                    {
                        AddWayNode(ways, 2);
                        Expect(ways, 127);
                        merged.AddFrom(ways);
                    }
                    // The result is the union gathered in merged. If no case matched, merged is
                    // empty, and so is the returned set, which makes every later rule return at
                    // its Count check.
                    ways.MoveFrom(merged);
                }
                finally
                {
                    WayPointListCache.Put(merged);
                }
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Optional single token 21, consumed by Expect when taken (node 1). The skip path is
        /// marked as node 0 only when saved's lookahead is 191 or 243, the same test ParseOrChain
        /// uses.
        /// </summary>
        protected void ParseUnaryModifier(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.CopyFrom(ways);

                if (CheckLAToken(saved, new int[] { 191, 243 }))
                {
                    AddWayNode(saved, 0);
                }

                if (CheckLAToken(ways, new int[] { 21 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 21);
                }

                // Skip and taken paths are returned together, so a following rule sees both
                // positions.
                ways.AddFrom(saved);
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Repetition in which each pass reads token 12 and then ParseExpressionChain. Every pass
        /// count, zero included, is kept as an exit.
        /// </summary>
        protected void ParseConcatenationChain(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.CopyFrom(ways);

                AddWayNode(saved, 0);

                do
                {
                    if (CheckLAToken(ways, new int[] { 12 }))
                    {
                        AddWayNode(ways, 1);
                        Expect(ways, 12);
                        // The nested rule gets the advanced set and may leave it empty. In that
                        // case the loop condition fails and the loop ends after this pass.
                        ParseExpressionChain(ways);
                        ListAddWithWayNode(saved, ways, 0);
                    }
                } while (ways.Count != 0);

                ways.MoveFrom(saved);
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Same shape and token as ParseOptionalPredicateTail: token 163 opens an optional
        /// ParseListItems part, and the skip and taken paths are both returned.
        /// </summary>
        protected void ParseOptionalNegatedPredicate(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.CopyFrom(ways);

                AddWayNode(saved, 0);

                if (CheckLAToken(ways, new int[] { 163 }))
                {
                    AddWayNode(ways, 1);
                    ParseListItems(ways);
                }
                ways.AddFrom(saved);
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Optional part started by token 28 or 79, which is exactly the first-token set of
        /// ParseLikeOrBetweenKeyword's two cases. The skip path is always kept as node 0.
        /// </summary>
        protected void ParseOptionalInPredicate(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.CopyFrom(ways);

                AddWayNode(saved, 0);

                // The token is only tested here, not consumed. ParseLikeOrBetweenKeyword reads it
                // with Expect, so the two token sets must stay in step.
                if (CheckLAToken(ways, new int[] { 28, 79 }))
                {
                    AddWayNode(ways, 1);
                    ParseLikeOrBetweenKeyword(ways);
                }
                ways.AddFrom(saved);
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Alternation of two single tokens, 28 as node 0 and 79 as node 1, each consumed by
        /// Expect.
        /// </summary>
        protected void ParseLikeOrBetweenKeyword(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.MoveFrom(ways);
                WayPointList merged = WayPointListCache.Get();
                try
                {
                    // CASE_1
                    ways.CopyFrom(saved);
                    if (CheckLAToken(ways, new int[] { 28 }))
                    {
                        AddWayNode(ways, 0);
                        Expect(ways, 28);
                        merged.AddFrom(ways);
                    }
                    // CASE_2
                    ways.CopyFrom(saved);
                    if (CheckLAToken(ways, new int[] { 79 }))
                    {
                        AddWayNode(ways, 1);
                        Expect(ways, 79);
                        merged.AddFrom(ways);
                    }
                    // Only paths that read one of the two tokens leave the rule. A set where no
                    // path matched comes back empty.
                    ways.MoveFrom(merged);
                }
                finally
                {
                    WayPointListCache.Put(merged);
                }
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Two cases: token 191 hands over to ParseJoinOrFilter without being consumed here, while
        /// token 243 opens a ParseStatementBody that must be followed by 244.
        /// </summary>
        protected void ParseBetweenOrParenthesizedList(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.MoveFrom(ways);
                WayPointList merged = WayPointListCache.Get();
                try
                {
                    // CASE_1
                    ways.CopyFrom(saved);
                    // Node 0 leaves 191 unread for ParseJoinOrFilter to consume.
                    if (CheckLAToken(ways, new int[] { 191 }))
                    {
                        AddWayNode(ways, 0);
                        ParseJoinOrFilter(ways);
                        merged.AddFrom(ways);
                    }
                    // CASE_2
                    ways.CopyFrom(saved);
                    if (CheckLAToken(ways, new int[] { 243 }))
                    {
                        // Node 1 consumes 243 itself, then expects 244 only after the whole body
                        // has been parsed.
                        AddWayNode(ways, 1);
                        Expect(ways, 243);
                        ParseStatementBody(ways);
                        Expect(ways, 244);
                        merged.AddFrom(ways);
                    }
                    ways.MoveFrom(merged);
                }
                finally
                {
                    WayPointListCache.Put(merged);
                }
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Optional part whose lookahead is token 106. It is parsed by ParseKeywordClause, which
        /// receives 106 unread, and the skip path is always kept as node 0.
        /// </summary>
        protected void ParseOptionalCollateClause(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.CopyFrom(ways);

                AddWayNode(saved, 0);

                if (CheckLAToken(ways, new int[] { 106 }))
                {
                    AddWayNode(ways, 1);
                    ParseKeywordClause(ways);
                }
                ways.AddFrom(saved);
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Optional part: token 234 is consumed here and followed by ParseCompoundTerm, and the
        /// skip path is returned alongside the taken one.
        /// </summary>
        protected void ParseOptionalEscapeClause(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.CopyFrom(ways);

                AddWayNode(saved, 0);

                if (CheckLAToken(ways, new int[] { 234 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 234);
                    ParseCompoundTerm(ways);
                }
                ways.AddFrom(saved);
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Optional part whose lookahead is token 113. ParseAssignmentList receives the paths with
        /// 113 still unread, and the skip path is always returned as well.
        /// </summary>
        protected void ParseOptionalIsClause(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.CopyFrom(ways);

                AddWayNode(saved, 0);

                if (CheckLAToken(ways, new int[] { 113 }))
                {
                    AddWayNode(ways, 1);
                    ParseAssignmentList(ways);
                }
                ways.AddFrom(saved);
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Optional part laid out like ParseOptionalEscapeClause, but with token 114 consumed here
        /// before ParseCompoundTerm.
        /// </summary>
        protected void ParseOptionalRelationalTail(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.CopyFrom(ways);

                AddWayNode(saved, 0);

                if (CheckLAToken(ways, new int[] { 114 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 114);
                    ParseCompoundTerm(ways);
                }
                ways.AddFrom(saved);
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Three-way alternation whose case 0 has no lookahead test and consumes nothing. The input
        /// paths therefore always come back unchanged, next to any path that read token 21 or 84.
        /// </summary>
        protected void ParseNullComparisonTail(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.MoveFrom(ways);
                WayPointList merged = WayPointListCache.Get();
                try
                {
                    // CASE_1
                    ways.CopyFrom(saved);
                    // The empty alternative tags the paths with node 0 and merges them without
                    // reading a token.
                    AddWayNode(ways, 0);
                    merged.AddFrom(ways);
                    // CASE_2
                    ways.CopyFrom(saved);
                    if (CheckLAToken(ways, new int[] { 21 }))
                    {
                        AddWayNode(ways, 1);
                        Expect(ways, 21);
                        merged.AddFrom(ways);
                    }
                    // CASE_3
                    ways.CopyFrom(saved);
                    if (CheckLAToken(ways, new int[] { 84 }))
                    {
                        AddWayNode(ways, 2);
                        Expect(ways, 84);
                        merged.AddFrom(ways);
                    }
                    ways.MoveFrom(merged);
                }
                finally
                {
                    WayPointListCache.Put(merged);
                }
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Optional ParseFunctionCall, taken when the next token is one of sixteen: the
        /// fifteen-token set used by the name rules below, plus 243. The skip path is always
        /// returned too.
        /// </summary>
        protected void ParseOptionalAdditiveSuffix(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.CopyFrom(ways);

                AddWayNode(saved, 0);

                if (CheckLAToken(ways, new int[] { 257, 255, 17, 99, 218, 14, 243, 256, 259, 16, 4, 261, 15, 262, 13, 5 }))
                {
                    AddWayNode(ways, 1);
                    ParseFunctionCall(ways);
                }
                ways.AddFrom(saved);
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Repetition in which each pass reads token 162 and then ParseValueExpression. An exit is
        /// kept after every pass, including after none.
        /// </summary>
        protected void ParseFunctionArgumentChain(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.CopyFrom(ways);

                AddWayNode(saved, 0);

                do
                {
                    if (CheckLAToken(ways, new int[] { 162 }))
                    {
                        AddWayNode(ways, 1);
                        Expect(ways, 162);
                        ParseValueExpression(ways);
                        ListAddWithWayNode(saved, ways, 0);
                    }
                } while (ways.Count != 0);

                ways.MoveFrom(saved);
            }
            finally
            {
                WayPointListCache.Put(saved);
            }

        }

        /// <summary>
        /// Repetition of token 12 followed by ParseOperand. The loop is the same as in
        /// ParseConcatenationChain, which uses the same token but ParseExpressionChain for each
        /// item.
        /// </summary>
        protected void ParseConcatenationTail(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.CopyFrom(ways);

                AddWayNode(saved, 0);

                do
                {
                    if (CheckLAToken(ways, new int[] { 12 }))
                    {
                        AddWayNode(ways, 1);
                        Expect(ways, 12);
                        ParseOperand(ways);
                        ListAddWithWayNode(saved, ways, 0);
                    }
                } while (ways.Count != 0);

                ways.MoveFrom(saved);
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Two-case alternation. Node 0 is an empty list allowed only when AllowEmptySelectList is
        /// true. Node 1 reads ParseColumnReference followed by any number of further items through
        /// ParseSelectListContinuation.
        /// </summary>
        protected void ParseOptionalSelectList(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.MoveFrom(ways);
                WayPointList merged = WayPointListCache.Get();
                try
                {
                    // CASE_1
                    ways.CopyFrom(saved);
                    // This case is gated by a flag instead of a token. When the flag is false and
                    // the next token is outside the set in CASE_2, the rule returns no paths.
                    if (AllowEmptySelectList)
                    {
                        AddWayNode(ways, 0);
                        merged.AddFrom(ways);
                    }
                    // CASE_2
                    ways.CopyFrom(saved);
                    // This set is the union of the four CASE sets in ParseSelectItemAlternatives:
                    // the 52 tokens of its CASE_4 plus 245 from its CASE_1. A path whose next
                    // token is missing here cannot enter this case.
                    if (CheckLAToken(ways, new int[] { 59, 223, 215, 35, 3, 15, 204, 14, 243, 17, 256, 41, 99, 7, 208, 46, 66, 218, 4, 98, 249, 217, 209, 13, 69, 153, 203, 2, 245, 5, 49, 262, 9, 10, 8, 67, 154, 156, 169, 261, 6, 257, 141, 255, 254, 253, 16, 248, 193, 65, 40, 259, 45 }))
                    {
                        AddWayNode(ways, 1);
                        ParseColumnReference(ways);
                        // ParseSelectListContinuation may read zero items, so a single column
                        // reference already completes this case.
                        ParseSelectListContinuation(ways);
                        merged.AddFrom(ways);
                    }
                    ways.MoveFrom(merged);
                }
                finally
                {
                    WayPointListCache.Put(merged);
                }
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Repetition of token 12 followed by ParseColumnReference. Zero passes are allowed, so one
        /// item with no 12 after it still leaves the rule.
        /// </summary>
        protected void ParseSelectListContinuation(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.CopyFrom(ways);

                AddWayNode(saved, 0);

                do
                {
                    if (CheckLAToken(ways, new int[] { 12 }))
                    {
                        AddWayNode(ways, 1);
                        Expect(ways, 12);
                        ParseColumnReference(ways);
                        ListAddWithWayNode(saved, ways, 0);
                    }
                } while (ways.Count != 0);

                ways.MoveFrom(saved);
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Four-case alternation: 245 alone; a literal, then 246, then an operand; a numeric
        /// expression then 247; or an operand with an optional alias. The token sets overlap:
        /// CASE_3's set is CASE_2's without token 7, and CASE_4's set contains every CASE_2 token.
        /// A path whose next token is 257 therefore enters CASE_2, CASE_3 and CASE_4 at once, and
        /// merged keeps the results of all three.
        /// </summary>
        protected void ParseSelectItemAlternatives(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.MoveFrom(ways);
                WayPointList merged = WayPointListCache.Get();
                try
                {
                    // CASE_1
                    ways.CopyFrom(saved);
                    if (CheckLAToken(ways, new int[] { 245 }))
                    {
                        AddWayNode(ways, 0);
                        Expect(ways, 245);
                        merged.AddFrom(ways);
                    }
                    // CASE_2
                    ways.CopyFrom(saved);
                    if (CheckLAToken(ways, new int[] { 257, 255, 17, 99, 218, 14, 4, 256, 259, 16, 261, 15, 262, 13, 7, 5 }))
                    {
                        AddWayNode(ways, 1);
                        ParseLiteralValue(ways);
                        // The literal must be followed by 246 before the operand is read. The
                        // expression in CASE_3 must instead be followed by 247, and that later
                        // token is what separates the two cases.
                        Expect(ways, 246);
                        ParseOperand(ways);
                        merged.AddFrom(ways);
                    }
                    // CASE_3
                    ways.CopyFrom(saved);
                    if (CheckLAToken(ways, new int[] { 257, 255, 17, 99, 218, 14, 4, 256, 259, 16, 261, 15, 262, 13, 5 }))
                    {
                        AddWayNode(ways, 2);
                        ParseNumericExpression(ways);
                        Expect(ways, 247);
                        merged.AddFrom(ways);
                    }
                    // CASE_4
                    ways.CopyFrom(saved);
                    if (CheckLAToken(ways, new int[] { 59, 223, 69, 259, 40, 35, 3, 15, 204, 14, 243, 17, 256, 215, 99, 7, 2, 46, 218, 98, 249, 217, 209, 13, 4, 153, 203, 65, 5, 49, 262, 9, 10, 8, 67, 154, 156, 169, 261, 6, 257, 41, 141, 255, 254, 253, 16, 248, 193, 208, 66, 45 }))
                    {
                        AddWayNode(ways, 3);
                        ParseOperand(ways);
                        ParseOptionalAliasTail(ways);
                        merged.AddFrom(ways);
                    }
                    ways.MoveFrom(merged);
                }
                finally
                {
                    WayPointListCache.Put(merged);
                }
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Optional alias. When the next token is in the seventeen-token set, which is
        /// ParseOptionalAsKeyword's sixteen plus 27, an optional 27 is read and then a literal
        /// value. The path without an alias is kept as node 0.
        /// </summary>
        protected void ParseOptionalAliasTail(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.CopyFrom(ways);

                AddWayNode(saved, 0);

                // 27 is included because ParseOptionalAsKeyword may consume it before the literal.
                // Without 27 here, an alias written with that token could not enter the branch.
                if (CheckLAToken(ways, new int[] { 257, 255, 17, 99, 218, 14, 4, 256, 259, 16, 261, 15, 262, 13, 7, 27, 5 }))
                {
                    AddWayNode(ways, 1);
                    ParseOptionalAsKeyword(ways);
                    ParseLiteralValue(ways);
                }
                ways.AddFrom(saved);
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Optional token 27. The skip path is marked only when saved's lookahead is one of the
        /// sixteen tokens that CASE_2 of ParseSelectItemAlternatives also tests before
        /// ParseLiteralValue.
        /// </summary>
        protected void ParseOptionalAsKeyword(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.CopyFrom(ways);

                if (CheckLAToken(saved, new int[] { 257, 255, 17, 99, 218, 14, 4, 256, 259, 16, 261, 15, 262, 13, 7, 5 }))
                {
                    AddWayNode(saved, 0);
                }

                if (CheckLAToken(ways, new int[] { 27 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 27);
                }
                ways.AddFrom(saved);
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Two cases with disjoint first tokens: a name from the fifteen-token set through
        /// ParseNameTerm, or token 7 through ParseStarToken, which receives 7 unread.
        /// </summary>
        protected void ParseSelectItemTerm(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.MoveFrom(ways);
                WayPointList merged = WayPointListCache.Get();
                try
                {
                    // CASE_1
                    ways.CopyFrom(saved);
                    if (CheckLAToken(ways, new int[] { 257, 255, 17, 99, 218, 14, 4, 256, 259, 16, 261, 15, 262, 13, 5 }))
                    {
                        AddWayNode(ways, 0);
                        ParseNameTerm(ways);
                        merged.AddFrom(ways);
                    }
                    // CASE_2
                    ways.CopyFrom(saved);
                    if (CheckLAToken(ways, new int[] { 7 }))
                    {
                        AddWayNode(ways, 1);
                        ParseStarToken(ways);
                        merged.AddFrom(ways);
                    }
                    ways.MoveFrom(merged);
                }
                finally
                {
                    WayPointListCache.Put(merged);
                }
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Optional prefix: when the lookahead is in the fifteen-token set, it reads
        /// ParseTableReferenceChain, then a name, then token 11. That chain nests through
        /// ParseQualifiedTableName, so input of name 11 name 11 name 11 can be read as three nested
        /// prefixes, and each level also keeps a path that reads fewer of them.
        /// </summary>
        protected void ParseOptionalTableAlias(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.CopyFrom(ways);

                // The skip path is marked only under the same fifteen-token test that guards the
                // taken branch below.
                if (CheckLAToken(saved, new int[] { 257, 255, 17, 99, 218, 14, 4, 256, 259, 16, 261, 15, 262, 13, 5 }))
                {
                    AddWayNode(saved, 0);
                }

                if (CheckLAToken(ways, new int[] { 257, 255, 17, 99, 218, 14, 4, 256, 259, 16, 261, 15, 262, 13, 5 }))
                {
                    AddWayNode(ways, 1);
                    ParseTableReferenceChain(ways);
                    ParseNameTerm(ways);
                    Expect(ways, 11);
                }
                ways.AddFrom(saved);
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Same shape one level down: an optional ParseQualifiedTableName, then a name and token
        /// 11, with the skip path marked as node 0 under the fifteen-token test.
        /// </summary>
        protected void ParseTableReferenceChain(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.CopyFrom(ways);

                if (CheckLAToken(saved, new int[] { 257, 255, 17, 99, 218, 14, 4, 256, 259, 16, 261, 15, 262, 13, 5 }))
                {
                    AddWayNode(saved, 0);
                }

                if (CheckLAToken(ways, new int[] { 257, 255, 17, 99, 218, 14, 4, 256, 259, 16, 261, 15, 262, 13, 5 }))
                {
                    AddWayNode(ways, 1);
                    ParseQualifiedTableName(ways);
                    ParseNameTerm(ways);
                    Expect(ways, 11);
                }
                ways.AddFrom(saved);
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Innermost level: one optional name followed by token 11, with no further nesting.
        /// </summary>
        protected void ParseQualifiedTableName(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.CopyFrom(ways);

                if (CheckLAToken(saved, new int[] { 257, 255, 17, 99, 218, 14, 4, 256, 259, 16, 261, 15, 262, 13, 5 }))
                {
                    AddWayNode(saved, 0);
                }

                if (CheckLAToken(ways, new int[] { 257, 255, 17, 99, 218, 14, 4, 256, 259, 16, 261, 15, 262, 13, 5 }))
                {
                    AddWayNode(ways, 1);
                    ParseNameTerm(ways);
                    Expect(ways, 11);
                }
                ways.AddFrom(saved);
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Repetition in which each pass starts with one of seven tokens and is parsed by
        /// ParseUnaryOperator, which receives that token unread. Every pass count is kept as an
        /// exit.
        /// </summary>
        protected void ParseJoinChain(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.CopyFrom(ways);

                AddWayNode(saved, 0);

                do
                {
                    if (CheckLAToken(ways, new int[] { 184, 137, 62, 132, 107, 12, 121 }))
                    {
                        AddWayNode(ways, 1);
                        ParseUnaryOperator(ways);
                        ListAddWithWayNode(saved, ways, 0);
                    }
                } while (ways.Count != 0);

                ways.MoveFrom(saved);
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }

        /// <summary>
        /// Three cases: 243 then ParseTopLevelOperand; a numeric expression followed by 243, a sort
        /// key, 244 and an optional table suffix; or a numeric expression with an optional order
        /// suffix. CASE_2 and CASE_3 test the same set, so ParseNumericExpression runs once for
        /// each, and the cases part only at the token after the expression, where CASE_2 expects
        /// 243.
        /// </summary>
        protected void ParseTableFactor(WayPointList ways)
        {
            if (ways.Count == 0)
                return;
            WayPointList saved = WayPointListCache.Get();
            try
            {
                saved.MoveFrom(ways);
                WayPointList merged = WayPointListCache.Get();
                try
                {
                    // CASE_1
                    ways.CopyFrom(saved);
                    if (CheckLAToken(ways, new int[] { 243 }))
                    {
                        AddWayNode(ways, 0);
                        Expect(ways, 243);
                        ParseTopLevelOperand(ways);
                        merged.AddFrom(ways);
                    }
                    // CASE_2
                    ways.CopyFrom(saved);
                    if (CheckLAToken(ways, new int[] { 257, 255, 17, 99, 218, 14, 4, 256, 259, 16, 261, 15, 262, 13, 5 }))
                    {
                        AddWayNode(ways, 1);
                        ParseNumericExpression(ways);
                        Expect(ways, 243);
                        ParseSortKey(ways);
                        Expect(ways, 244);
                        ParseOptionalTableSuffix(ways);
                        merged.AddFrom(ways);
                    }
                    // CASE_3
                    ways.CopyFrom(saved);
                    if (CheckLAToken(ways, new int[] { 257, 255, 17, 99, 218, 14, 4, 256, 259, 16, 261, 15, 262, 13, 5 }))
                    {
                        AddWayNode(ways, 2);
                        ParseNumericExpression(ways);
                        ParseOptionalOrderSuffix(ways);
                        merged.AddFrom(ways);
                    }
                    // Every case that matched contributes. With a leading name token, merged can
                    // hold paths from both CASE_2 and CASE_3 at the same time.
                    ways.MoveFrom(merged);
                }
                finally
                {
                    WayPointListCache.Put(merged);
                }
            }
            finally
            {
                WayPointListCache.Put(saved);
            }
        }
    }
}
