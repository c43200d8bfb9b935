/*
 * Turns a token stream into query objects such as SQLSelectStatement, SQLExpressionItem and
 * SQLFromSource, using two passes over one grammar. The WayCalc methods and the numbered Opt, Iter
 * and Alt helpers extend a WayPointList of candidate paths. At each optional part, repetition and
 * choice they add a way node holding the decision: Opt marks 0 for skipped and 1 for taken, Iter
 * marks 1 per extra round and 0 at exit, and Alt marks the index of the branch. The building
 * methods without the WayCalc suffix walk the same grammar in the same order, read each decision
 * with GetWayNode() and consume tokens with Get(), so the two sides must change together. Every
 * Alt follows all branches whose start tokens are accepted, so rules that share start tokens are
 * carried side by side. Scratch lists come from Helpers.WayPointListCache and go back in finally
 * blocks, and the public overrides pair a WayCalc entry point with its building method for each
 * kind of fragment.
 */
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Each grammar rule appears twice in this class: once as a WayCalc method over a WayPointList
    /// and once as a building method with out parameters. The constructor only hands the scanner
    /// and SQLContext to BaseParser. The building side never checks token kinds itself; it relies
    /// on the recorded node values, and every switch throws "Inadmissible value." for a number it
    /// has no case for.
    /// </summary>
    internal class CNXParser : BaseParser
    {
		public CNXParser(BaseScanner scanner, BaseSQLContext sqlContext) : base(scanner, sqlContext)
		{
		}
		
		/// <summary>
		/// Optional token 237 after a full select statement, read back by CNX(). begins is a copy
		/// of every incoming path marked 0 as the skip choice. ends is marked 1 and must go on to
		/// token 237 when CheckLAToken accepts it. An empty ends means all paths have already
		/// failed, so the method returns at once without borrowing a pooled list; the same guard
		/// opens every helper below.
		/// </summary>
		protected void Opt1(WayPointList ends)
        {
            if (ends.Count == 0) return;

            // Borrowed from Helpers.WayPointListCache; the finally block returns it even when
            // Expect or a nested WayCalc call throws.
            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                // CopyFrom rather than MoveFrom: ends must keep the incoming paths so the optional
                // part can extend them, while begins holds untouched copies for the skip choice.
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 237)) { AddWayNode(ends, 1); Expect(ends, 237); }
                // Merging the skip copies back in after the optional part is what makes it
                // optional; without this line only paths that consumed 237 would survive. Opt2 to
                // Opt50 end the same way.
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional order-by clause after the query expression of selectStatementWayCalc. The take
        /// branch starts when CheckLAToken accepts 160, which orderByClauseWayCalc then expects
        /// itself. selectStatement reads this node to decide whether stmt.OrderBy is filled.
        /// </summary>
        protected void Opt2(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 160)) { AddWayNode(ends, 1); orderByClauseWayCalc(ends); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Zero or more further query blocks after the first. Each round is an Alt1 operator, an
        /// optional Opt3 token 18 and another subQueryExpressionWayCalc, and a round starts only
        /// when CheckLAToken accepts 216, 89 or 124. begins gathers the exit paths, and
        /// queryExpression's while loop reads the marks back: 1 for each round, 0 to stop. Iter2 to
        /// Iter15 use the same layout with their own round contents.
        /// </summary>
        protected void Iter1(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                // Copies of the incoming paths are marked 0 first; this is the exit for zero
                // rounds.
                AddWayNode(begins, 0);
                do
                {
                    if (CheckLAToken(ends, 216, 89, 124))
                    {
                        AddWayNode(ends, 1);
                        Alt1(ends);
                        Opt3(ends);
                        subQueryExpressionWayCalc(ends);
                        // The paths that just finished a round are added to begins with exit mark
                        // 0, while ends keeps them so they can try one more round.
                        ListAddWithWayNode(begins, ends, 0);
                    }
                } while (ends.Count != 0);
                // begins replaces ends and holds every exit. Example with two rounds: the exits
                // are the incoming paths marked 0, the paths marked 1 for round one then 0, and
                // the paths marked 1, 1, then 0. The parse loop reads these as stop, one round, or
                // two rounds.
                ends.MoveFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Choice of operator between query blocks: branch 0 accepts 216, branch 1 accepts 89 and
        /// branch 2 accepts 124. The index is the case number in queryExpression's inner switch,
        /// where all three cases just call Get() and the operator text comes from t.val. Every
        /// branch whose token CheckLAToken accepts is followed, and end collects the results. Alt2
        /// to Alt49 share this layout.
        /// </summary>
        protected void Alt1(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                // MoveFrom empties ends so it can be refilled per branch; begins now owns the
                // incoming paths.
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    // Each branch restarts from a fresh copy of begins, so one branch never
                    // extends another branch's results.
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 216)) { AddWayNode(ends, 0); Expect(ends, 216); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 89)) { AddWayNode(ends, 1); Expect(ends, 89); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 124)) { AddWayNode(ends, 2); Expect(ends, 124); end.AddFrom(ends); }
                    // ends receives what end collected, which is the union of every accepted
                    // branch. With no accepted branch it receives nothing, and the following
                    // helpers' Count checks stop early.
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional token 18 between the Alt1 operator and the next query block; queryExpression
        /// consumes it and sets AllValue on 1. The skip mark is added only when CheckLAToken
        /// accepts 188 or 238 on begins, the two tokens Alt3 accepts to start a query block.
        /// </summary>
        protected void Opt3(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                if (CheckLAToken(begins, 188, 238)) AddWayNode(begins, 0);
                if (CheckLAToken(ends, 18)) { AddWayNode(ends, 1); Expect(ends, 18); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Further order-by items, each starting with token 9. For every 1 it reads, orderByClause
        /// calls Get() for the 9 and then orderByItem.
        /// </summary>
        protected void Iter2(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                do
                {
                    if (CheckLAToken(ends, 9)) { AddWayNode(ends, 1); Expect(ends, 9); orderByItemWayCalc(ends); ListAddWithWayNode(begins, ends, 0); }
                } while (ends.Count != 0);
                ends.MoveFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional order-by clause for subSelectStatementWayCalc, built like Opt2;
        /// subSelectStatement reads this node to decide whether stmt.OrderBy is filled.
        /// </summary>
        protected void Opt4(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 160)) { AddWayNode(ends, 1); orderByClauseWayCalc(ends); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional sort direction after an order-by expression: the take branch needs 25 or 76,
        /// and Alt2 records which. orderByItem reads this node and, on 1, switches on Alt2's node.
        /// </summary>
        protected void Opt5(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 25, 76)) { AddWayNode(ends, 1); Alt2(ends); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Direction choice: branch 0 takes 25 and branch 1 takes 76. orderByItem's case 0 only
        /// consumes the token and keeps obi.Sort as the constructor left it; case 1 sets
        /// SQLOrderByOrders.Desc.
        /// </summary>
        protected void Alt2(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 25)) { AddWayNode(ends, 0); Expect(ends, 25); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 76)) { AddWayNode(ends, 1); Expect(ends, 76); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// One query block: branch 0 (188) is a querySpecificationWayCalc, and branch 1 is 238, a
        /// nested queryExpressionWayCalc and 239. subQueryExpression switches on this index; its
        /// case 1 builds an SQLSubQueryExpressions and uses one Get() each for 238 and 239.
        /// </summary>
        protected void Alt3(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 188)) { AddWayNode(ends, 0); querySpecificationWayCalc(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 238)) { AddWayNode(ends, 1); Expect(ends, 238); queryExpressionWayCalc(ends); Expect(ends, 239); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional from part starting with 103. It is the first of four optional parts that
        /// querySpecification reads in the order Opt6, Opt7, Opt8, Opt9, and both sides must keep
        /// that order.
        /// </summary>
        protected void Opt6(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 103)) { AddWayNode(ends, 1); fromClauseWayCalc(ends); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional 231 followed by a logical expression; querySpecification consumes 231 with
        /// Get() and stores the expression in Where.
        /// </summary>
        protected void Opt7(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 231)) { AddWayNode(ends, 1); Expect(ends, 231); expressionLogicalWayCalc(ends); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional group-by list starting with 110. groupByListWayCalc expects 110 itself, so
        /// querySpecification calls groupByList without a Get() of its own.
        /// </summary>
        protected void Opt8(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 110)) { AddWayNode(ends, 1); groupByListWayCalc(ends); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional 111 followed by a logical expression, stored in Having; same layout as Opt7.
        /// </summary>
        protected void Opt9(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 111)) { AddWayNode(ends, 1); Expect(ends, 111); expressionLogicalWayCalc(ends); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Select mode after 188, index = selectClause's case: 0 is the default mode, 1 takes 18
        /// (SQLSubQuerySelectModeAll) and 2 takes 81 (SQLSubQuerySelectModeDistinct). selectClause
        /// calls Get() only for 1 and 2.
        /// </summary>
        protected void Alt4(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    // Branch 0 has no token test and consumes nothing, so the default-mode path is
                    // kept for every input, including input that starts with 18 or 81.
                    AddWayNode(ends, 0);
                    end.AddFrom(ends);
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 18)) { AddWayNode(ends, 1); Expect(ends, 18); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 81)) { AddWayNode(ends, 2); Expect(ends, 81); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// The table source after 103 is optional. The take branch needs 238 or an identifier
        /// token, exactly what Alt7 accepts. fromClause calls tableSource only on 1 and otherwise
        /// leaves the SQLFromClause with no sources.
        /// </summary>
        protected void Opt10(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 11, 4, 96, 12, 5, 238, 13, 14, 215, 10)) { AddWayNode(ends, 1); tableSourceWayCalc(ends); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Further operands separated by 159 after the first expressionAndWayCalc;
        /// expressionLogical creates its SQLExpressionOr only on the first round.
        /// </summary>
        protected void Iter3(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                do
                {
                    if (CheckLAToken(ends, 159)) { AddWayNode(ends, 1); Expect(ends, 159); expressionAndWayCalc(ends); ListAddWithWayNode(begins, ends, 0); }
                } while (ends.Count != 0);
                ends.MoveFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Further group-by expressions, each after token 9; groupByList adds each one to gbc.
        /// </summary>
        protected void Iter4(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                do
                {
                    if (CheckLAToken(ends, 9)) { AddWayNode(ends, 1); Expect(ends, 9); expressionWayCalc(ends); ListAddWithWayNode(begins, ends, 0); }
                } while (ends.Count != 0);
                ends.MoveFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// The whole select list is optional: the take branch needs a token that can start a select
        /// item, then parses one item and Iter5's further ones. selectList reads this node and
        /// returns an empty SQLSelectItems on 0.
        /// </summary>
        protected void Opt11(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 212, 10, 238, 249, 64, 95, 190, 220, 153, 166, 12, 248, 244, 2, 1, 37, 38, 32, 13, 11, 243, 200, 214, 201, 62, 250, 5, 96, 7, 6, 150, 42, 46, 63, 215, 240, 4, 3, 56, 43, 14, 151, 138, 600, 601)) { AddWayNode(ends, 1); selectItemWayCalc(ends); Iter5(ends); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Further select items, each after token 9, read by selectList's inner while loop.
        /// </summary>
        protected void Iter5(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                do
                {
                    if (CheckLAToken(ends, 9)) { AddWayNode(ends, 1); Expect(ends, 9); selectItemWayCalc(ends); ListAddWithWayNode(begins, ends, 0); }
                } while (ends.Count != 0);
                ends.MoveFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Select-item forms, index = selectItem's case. 0 is token 240 alone
        /// (SQLSelectItemAllColumns); 1 is an alias, 241 and an expression
        /// (SQLAliasEqualsExpression); 2 is a dbObject followed by 242
        /// (SQLSelectItemAllTableColumns); 3 is an expression with an optional Opt12 alias.
        /// Identifier tokens pass the tests of branches 1, 2 and 3, and token 7 passes those of 1
        /// and 3, so such input is carried along several branches.
        /// </summary>
        protected void Alt5(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 240)) { AddWayNode(ends, 0); Expect(ends, 240); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 14, 4, 7, 96, 12, 5, 11, 13, 215, 10)) { AddWayNode(ends, 1); aliasExpressionWayCalc(ends); Expect(ends, 241); expressionWayCalc(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 14, 4, 96, 12, 5, 11, 13, 215, 10)) { AddWayNode(ends, 2); dbObjectWayCalc(ends); Expect(ends, 242); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 212, 10, 238, 249, 64, 95, 220, 153, 166, 12, 248, 244, 2, 14, 1, 37, 38, 190, 13, 11, 243, 200, 214, 201, 62, 250, 5, 96, 7, 6, 150, 42, 46, 63, 215, 4, 32, 56, 43, 3, 151, 138, 600, 601)) { AddWayNode(ends, 3); expressionWayCalc(ends); Opt12(ends); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional alias after a select expression. The take branch accepts identifier tokens, 7
        /// and 24, runs Opt13 for the optional 24 and then aliasExpressionWayCalc. In selectItem
        /// case 3 this node decides whether an SQLAliasExpressionAlias is created at all.
        /// </summary>
        protected void Opt12(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 11, 4, 7, 96, 12, 5, 13, 14, 24, 215, 10)) { AddWayNode(ends, 1); Opt13(ends); aliasExpressionWayCalc(ends); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional 24 before an alias; selectItem sets AsKeyword on 1. The skip mark needs an
        /// identifier token or 7 next, the tokens Alt6 needs to start the alias.
        /// </summary>
        protected void Opt13(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                if (CheckLAToken(begins, 14, 4, 7, 96, 12, 5, 11, 13, 215, 10)) AddWayNode(begins, 0);
                if (CheckLAToken(ends, 24)) { AddWayNode(ends, 1); Expect(ends, 24); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Alias body: branch 0 is an identifier and branch 1 a string literal (token 7).
        /// aliasExpression stores an AstTokenIdentifier or an AstTokenString in a.Alias.
        /// </summary>
        protected void Alt6(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 14, 4, 96, 12, 5, 11, 13, 215, 10)) { AddWayNode(ends, 0); identifierWayCalc(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 7)) { AddWayNode(ends, 1); stringLiteralWayCalc(ends); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Outermost of three nested optional qualifiers in front of a database object's final
        /// identifier. A taken level runs the next level (Opt15, then Opt16), an identifier and
        /// token 8. dbObject reads the levels outermost first with three nested ifs, so a name has
        /// one to four identifiers.
        /// </summary>
        protected void Opt14(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                // The skip mark needs an identifier token next, since dbObjectWayCalc's final
                // identifier must follow the qualifiers.
                if (CheckLAToken(begins, 14, 4, 96, 12, 5, 11, 13, 215, 10)) AddWayNode(begins, 0);
                if (CheckLAToken(ends, 14, 4, 96, 12, 5, 11, 13, 215, 10)) { AddWayNode(ends, 1); Opt15(ends); identifierWayCalc(ends); Expect(ends, 8); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Second qualifier level, the same as Opt14 but nesting Opt16.
        /// </summary>
        protected void Opt15(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                if (CheckLAToken(begins, 14, 4, 96, 12, 5, 11, 13, 215, 10)) AddWayNode(begins, 0);
                if (CheckLAToken(ends, 14, 4, 96, 12, 5, 11, 13, 215, 10)) { AddWayNode(ends, 1); Opt16(ends); identifierWayCalc(ends); Expect(ends, 8); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Innermost qualifier level; it nests nothing further, which caps a database object at
        /// four identifiers.
        /// </summary>
        protected void Opt16(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                if (CheckLAToken(begins, 14, 4, 96, 12, 5, 11, 13, 215, 10)) AddWayNode(begins, 0);
                if (CheckLAToken(ends, 14, 4, 96, 12, 5, 11, 13, 215, 10)) { AddWayNode(ends, 1); identifierWayCalc(ends); Expect(ends, 8); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Zero or more joined tables after the first source. A round starts on any token Alt9
        /// accepts (59, 181, 129, 104, 118, 9, 134), and tableSource calls joinedTable for each 1
        /// it reads.
        /// </summary>
        protected void Iter6(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                do
                {
                    if (CheckLAToken(ends, 59, 181, 129, 104, 118, 9, 134)) { AddWayNode(ends, 1); joinedTableWayCalc(ends); ListAddWithWayNode(begins, ends, 0); }
                } while (ends.Count != 0);
                ends.MoveFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Source forms, index = subTableSource's case. 0 is 238 followed by Alt8; 1 is a dbObject
        /// with a parameter list between 238 and 239 and an optional Opt18 alias (SQLFromFunction);
        /// 2 is a dbObject with an optional Opt19 alias (SQLFromObject). Branches 1 and 2 accept
        /// the same identifier tokens, so both readings start together.
        /// </summary>
        protected void Alt7(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 238)) { AddWayNode(ends, 0); Expect(ends, 238); Alt8(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 14, 4, 96, 12, 5, 11, 13, 215, 10)) { AddWayNode(ends, 1); dbObjectWayCalc(ends); Expect(ends, 238); functionParametersListWayCalc(ends); Expect(ends, 239); Opt18(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 14, 4, 96, 12, 5, 11, 13, 215, 10)) { AddWayNode(ends, 2); dbObjectWayCalc(ends); Opt19(ends); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Inside a source's 238: branch 0 is a nested table source closed by 239 (an SQLFromGroup
        /// with no alias), and branch 1 a subselect closed by 239 with an optional Opt17 alias
        /// (SQLFromQuery). Both accept 238, so a further 238 is tried both ways.
        /// </summary>
        protected void Alt8(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 11, 4, 96, 12, 5, 238, 13, 14, 215, 10)) { AddWayNode(ends, 0); tableSourceWayCalc(ends); Expect(ends, 239); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 188, 238)) { AddWayNode(ends, 1); subSelectStatementWayCalc(ends); Expect(ends, 239); Opt17(ends); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional alias after a parenthesised subselect. The take set is the identifier tokens
        /// plus 24, the tokens aliasObjectWayCalc can start with. subTableSource reads it in its
        /// case 0, inner case 1.
        /// </summary>
        protected void Opt17(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 11, 4, 96, 12, 5, 13, 14, 24, 215, 10)) { AddWayNode(ends, 1); aliasObjectWayCalc(ends); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional alias after a function source (subTableSource case 1); same test as Opt17.
        /// </summary>
        protected void Opt18(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 11, 4, 96, 12, 5, 13, 14, 24, 215, 10)) { AddWayNode(ends, 1); aliasObjectWayCalc(ends); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional alias after a plain object source (subTableSource case 2); same test as Opt17.
        /// </summary>
        protected void Opt19(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 11, 4, 96, 12, 5, 13, 14, 24, 215, 10)) { AddWayNode(ends, 1); aliasObjectWayCalc(ends); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Joined-table forms, index = joinedTable's case. 0 is token 9 then a source with JoinKind
        /// null; 1 is 59, 129 and a source (SQLJoinKindCross); 2 is an Alt10 kind, 129, a source,
        /// an optional Opt21 chain, 155 and the join condition stored in JoinOn.
        /// </summary>
        protected void Alt9(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 9)) { AddWayNode(ends, 0); Expect(ends, 9); subTableSourceWayCalc(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 59)) { AddWayNode(ends, 1); Expect(ends, 59); Expect(ends, 129); subTableSourceWayCalc(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 181, 129, 104, 118, 134)) { AddWayNode(ends, 2); Alt10(ends); Expect(ends, 129); subTableSourceWayCalc(ends); Opt21(ends); Expect(ends, 155); expressionLogicalWayCalc(ends); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Join kind before 129: branch 0 goes on to Alt11, and branch 1 only checks for 129.
        /// joinedTable maps branch 1 to SQLJoinKindInner without a Get().
        /// </summary>
        protected void Alt10(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 181, 104, 118, 134)) { AddWayNode(ends, 0); Alt11(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    // Nothing is consumed here. Alt9 expects this 129 right after Alt10 returns,
                    // and the Get() after joinedTable's kind switch takes it.
                    if (CheckLAToken(ends, 129)) { AddWayNode(ends, 1); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Branch 0 takes 118 and becomes SQLJoinKindInner; branch 1 takes an Alt12 keyword and the
        /// optional Opt20 token 161.
        /// </summary>
        protected void Alt11(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 118)) { AddWayNode(ends, 0); Expect(ends, 118); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 181, 104, 134)) { AddWayNode(ends, 1); Alt12(ends); Opt20(ends); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// The branch order sets joinedTable's cases for SQLJoinKindLeft, SQLJoinKindRight and
        /// SQLJoinKindFull, so reordering only one side changes the kind that is built.
        /// </summary>
        protected void Alt12(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 134)) { AddWayNode(ends, 0); Expect(ends, 134); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 181)) { AddWayNode(ends, 1); Expect(ends, 181); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 104)) { AddWayNode(ends, 2); Expect(ends, 104); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional 161 after the Alt12 keyword; joinedTable sets Outer on the kind just built when
        /// it reads 1. The skip mark needs 129 next, the token Alt9 expects after the kind.
        /// </summary>
        protected void Opt20(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                if (CheckLAToken(begins, 129)) AddWayNode(begins, 0);
                if (CheckLAToken(ends, 161)) { AddWayNode(ends, 1); Expect(ends, 161); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional chain of joined tables between a joined source and its 155; the skip mark needs
        /// 155 next. When it is taken, joinedTable puts the source and the chain into a new
        /// SQLFromGroup, and the kind and 155 condition go on that group. Example: kind K, source
        /// B, a join of C with its own condition x, then 155 and y gives a group [B, C-join on x]
        /// with kind K and JoinOn y.
        /// </summary>
        protected void Opt21(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                if (CheckLAToken(begins, 155)) AddWayNode(begins, 0);
                if (CheckLAToken(ends, 59, 181, 129, 104, 118, 9, 134)) { AddWayNode(ends, 1); joinedTableWayCalc(ends); Iter7(ends); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Further joined tables in that chain. As in Opt21, the exit mark needs 155 next, and
        /// joinedTable's inner while loop reads the 1 marks.
        /// </summary>
        protected void Iter7(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                if (CheckLAToken(begins, 155)) AddWayNode(begins, 0);
                do
                {
                    if (CheckLAToken(ends, 59, 181, 129, 104, 118, 9, 134)) { AddWayNode(ends, 1); joinedTableWayCalc(ends); ListAddWithWayNode(begins, ends, 0); }
                } while (ends.Count != 0);
                ends.MoveFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional 24 in aliasObjectWayCalc; aliasObject sets AsKeyword on 1. The skip mark needs
        /// an identifier token next.
        /// </summary>
        protected void Opt22(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                if (CheckLAToken(begins, 14, 4, 96, 12, 5, 11, 13, 215, 10)) AddWayNode(begins, 0);
                if (CheckLAToken(ends, 24)) { AddWayNode(ends, 1); Expect(ends, 24); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// The parameter list is optional: the take branch needs an expression start and parses one
        /// expression plus Iter8's further ones. functionParametersList leaves parameters null on
        /// 0, so callers get null rather than an empty SQLExpressionList.
        /// </summary>
        protected void Opt23(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 212, 10, 238, 249, 64, 95, 220, 153, 166, 12, 248, 244, 2, 14, 1, 37, 38, 190, 13, 11, 243, 200, 214, 201, 62, 250, 5, 96, 7, 6, 150, 42, 46, 63, 215, 4, 32, 56, 43, 3, 151, 138, 600, 601)) { AddWayNode(ends, 1); expressionWayCalc(ends); Iter8(ends); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Further parameters, each after token 9.
        /// </summary>
        protected void Iter8(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                do
                {
                    if (CheckLAToken(ends, 9)) { AddWayNode(ends, 1); Expect(ends, 9); expressionWayCalc(ends); ListAddWithWayNode(begins, ends, 0); }
                } while (ends.Count != 0);
                ends.MoveFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Identifier forms, index = identifier's case: 0 takes token 4, 1 takes token 5, and 2
        /// takes any token keywordAsIdentifierWayCalc accepts.
        /// </summary>
        protected void Alt13(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 4)) { AddWayNode(ends, 0); Expect(ends, 4); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 5)) { AddWayNode(ends, 1); Expect(ends, 5); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 11, 10, 14, 13, 96, 215, 12)) { AddWayNode(ends, 2); keywordAsIdentifierWayCalc(ends); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Further expressions after token 9, read by expressionList's while loop.
        /// </summary>
        protected void Iter9(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                do
                {
                    if (CheckLAToken(ends, 9)) { AddWayNode(ends, 1); Expect(ends, 9); expressionWayCalc(ends); ListAddWithWayNode(begins, ends, 0); }
                } while (ends.Count != 0);
                ends.MoveFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Further operands separated by 21 after the first expressionNotWayCalc; expressionAnd
        /// creates its SQLExpressionAnd only on the first round.
        /// </summary>
        protected void Iter10(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                do
                {
                    if (CheckLAToken(ends, 21)) { AddWayNode(ends, 1); Expect(ends, 21); expressionNotWayCalc(ends); ListAddWithWayNode(begins, ends, 0); }
                } while (ends.Count != 0);
                ends.MoveFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Branch 0 is token 149 followed by another expressionNotWayCalc, so repeated 149s nest;
        /// branch 1 is a logical term. The index is expressionNot's case.
        /// </summary>
        protected void Alt14(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    // Branch 0 is tried only when CheckLA2NotToken passes for 136, 30 and 115.
                    // These are the tokens that follow an optional 149 in Alt17's branches 3 to 5,
                    // through Opt25, Opt27 and Opt28.
                    if (CheckLA2NotToken(ends, 136, 30, 115))
                    {
                        if (CheckLAToken(ends, 149)) { AddWayNode(ends, 0); Expect(ends, 149); expressionNotWayCalc(ends); end.AddFrom(ends); }
                    }

                    ends.CopyFrom(begins);
                    // 149 is in this set too, so a 149 that passes the guard is also tried as the
                    // start of a logical term.
                    if (CheckLAToken(ends, 212, 10, 238, 42, 93, 64, 166, 252, 220, 153, 149, 12, 115, 248, 244, 2, 251, 14, 1, 37, 38, 190, 249, 255, 127, 13, 257, 11, 243, 256, 200, 214, 201, 62, 250, 5, 96, 136, 6, 253, 241, 30, 46, 63, 95, 215, 4, 254, 32, 56, 43, 258, 3, 150, 151, 7, 138, 600, 601)) { AddWayNode(ends, 1); expressionLogicalTermWayCalc(ends); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Logical term forms, index = expressionLogicalTerm's case. 0 is a logical expression in
        /// 238 and 239 (SQLExpressionBrackets); 1 is Alt16's optional left operand and an Alt17
        /// predicate; 2 is 93 and a subselect in 238 and 239 (SQLExpressionExists). Branch 1 also
        /// accepts 238, so a parenthesised value and a parenthesised condition are both tried.
        /// </summary>
        protected void Alt15(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 238)) { AddWayNode(ends, 0); Expect(ends, 238); expressionLogicalWayCalc(ends); Expect(ends, 239); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 212, 10, 238, 42, 64, 166, 252, 220, 153, 149, 12, 115, 248, 244, 2, 251, 14, 1, 37, 38, 190, 249, 255, 127, 13, 257, 11, 243, 256, 200, 214, 201, 62, 250, 5, 96, 136, 6, 253, 241, 30, 46, 63, 95, 215, 4, 254, 32, 56, 43, 258, 3, 150, 151, 7, 138, 600, 601)) { AddWayNode(ends, 1); Alt16(ends); Alt17(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 93)) { AddWayNode(ends, 2); Expect(ends, 93); Expect(ends, 238); subSelectStatementWayCalc(ends); Expect(ends, 239); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Left operand of a predicate, index = the first inner switch in expressionLogicalTerm
        /// case 1. Branch 0 consumes nothing, and the parse side sets ei to null; branch 1 parses
        /// an expression.
        /// </summary>
        protected void Alt16(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    // Branch 0 needs fStrictLogicalExpressions false and a token that starts one
                    // of Alt17's branches. With the flag true, every predicate must have a left
                    // expression.
                    if (!fStrictLogicalExpressions && CheckLAToken(ends, 115, 255, 30, 127, 252, 251, 253, 256, 241, 257, 258, 136, 254, 149)) { AddWayNode(ends, 0); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 212, 10, 238, 249, 64, 95, 220, 153, 166, 12, 248, 244, 2, 14, 1, 37, 38, 190, 13, 11, 243, 200, 214, 201, 62, 250, 5, 96, 7, 6, 150, 42, 46, 63, 215, 4, 32, 56, 43, 3, 151, 138, 600, 601)) { AddWayNode(ends, 1); expressionWayCalc(ends); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Predicate forms, index = the second inner switch in expressionLogicalTerm case 1. 0 is
        /// 241 with Alt18; 1 is a comparison operator with Alt19; 2 is token 127
        /// (SQLExpressionIsNull); 3 is token 136 with an optional Opt26 part
        /// (SQLExpressionLikeTemplate); 4 is token 30 with two expressions around 21
        /// (SQLExpressionBetween); 5 is token 115 with Alt20 in 238 and 239 (an SQLExpressionIn).
        /// Branches 3 to 5 accept a leading 149, and branches 0 and 1 both accept 241.
        /// </summary>
        protected void Alt17(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    // Branch 0 is recorded only when fStrictLogicalExpressions is false.
                    // expressionLogicalTerm turns it into an SQLExpressionOperatorBinary with
                    // operator "=" and a keyword constant chosen by Alt18.
                    if (!fStrictLogicalExpressions) { if (CheckLAToken(ends, 241)) { AddWayNode(ends, 0); Expect(ends, 241); Alt18(ends); end.AddFrom(ends); } }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 255, 252, 251, 253, 256, 241, 257, 258, 254)) { AddWayNode(ends, 1); comparisonOperatorWayCalc(ends); Alt19(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 127)) { AddWayNode(ends, 2); Expect(ends, 127); Opt24(ends); Expect(ends, 150); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 136, 149)) { AddWayNode(ends, 3); Opt25(ends); Expect(ends, 136); expressionWayCalc(ends); Opt26(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 149, 30)) { AddWayNode(ends, 4); Opt27(ends); Expect(ends, 30); expressionWayCalc(ends); Expect(ends, 21); expressionWayCalc(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    // expressionLogicalTerm case 5 consumes 115 and 238 with two Get() calls
                    // before switching on Alt20, and 239 with one Get() after it.
                    if (CheckLAToken(ends, 115, 149)) { AddWayNode(ends, 5); Opt28(ends); Expect(ends, 115); Expect(ends, 238); Alt20(ends); Expect(ends, 239); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Branch 0 gives the "True" keyword constant and branch 1 gives "False" in
        /// expressionLogicalTerm's inner switch.
        /// </summary>
        protected void Alt18(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 215)) { AddWayNode(ends, 0); Expect(ends, 215); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 96)) { AddWayNode(ends, 1); Expect(ends, 96); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Right side of a comparison: branch 0 is an expression stored as the RExpression of a new
        /// SQLExpressionOperatorBinary. Branch 1 is a 194, 18 or 22 quantifier with a subselect,
        /// handled by expressionCompWithSet.
        /// </summary>
        protected void Alt19(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 212, 10, 238, 249, 64, 95, 220, 153, 166, 12, 248, 244, 2, 14, 1, 37, 38, 190, 13, 11, 243, 200, 214, 201, 62, 250, 5, 96, 7, 6, 150, 42, 46, 63, 215, 4, 32, 56, 43, 3, 151, 138, 600, 601)) { AddWayNode(ends, 0); expressionWayCalc(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 194, 18, 22)) { AddWayNode(ends, 1); expressionCompWithSetWayCalc(ends); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional 149 between 127 and 150; expressionLogicalTerm sets HaveNot on 1. The skip mark
        /// needs 150 next.
        /// </summary>
        protected void Opt24(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                if (CheckLAToken(begins, 150)) AddWayNode(begins, 0);
                if (CheckLAToken(ends, 149)) { AddWayNode(ends, 1); Expect(ends, 149); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional 149 before 136; expressionLogicalTerm sets ELike.HaveNot on 1. The skip mark
        /// needs 136 next.
        /// </summary>
        protected void Opt25(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                if (CheckLAToken(begins, 136)) AddWayNode(begins, 0);
                if (CheckLAToken(ends, 149)) { AddWayNode(ends, 1); Expect(ends, 149); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional 88 and an expression after the pattern, stored in ELike.Escape.
        /// </summary>
        protected void Opt26(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 88)) { AddWayNode(ends, 1); Expect(ends, 88); expressionWayCalc(ends); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional 149 before 30; sets EBetween.HaveNot on 1. The skip mark needs 30 next.
        /// </summary>
        protected void Opt27(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                if (CheckLAToken(begins, 30)) AddWayNode(begins, 0);
                if (CheckLAToken(ends, 149)) { AddWayNode(ends, 1); Expect(ends, 149); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional 149 before 115; sets HaveNot on the SQLExpressionIn on 1. The skip mark needs
        /// 115 next.
        /// </summary>
        protected void Opt28(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                if (CheckLAToken(begins, 115)) AddWayNode(begins, 0);
                if (CheckLAToken(ends, 149)) { AddWayNode(ends, 1); Expect(ends, 149); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Contents between 238 and 239 after 115: branch 0 is a subselect
        /// (SQLExpressionInSubQuery) and branch 1 an expression list (SQLExpressionInSet). Both
        /// accept 238, since a list's first expression may itself start with 238.
        /// </summary>
        protected void Alt20(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 188, 238)) { AddWayNode(ends, 0); subSelectStatementWayCalc(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 212, 10, 238, 249, 64, 95, 220, 153, 166, 12, 248, 244, 2, 14, 1, 37, 38, 190, 13, 11, 243, 200, 214, 201, 62, 250, 5, 96, 7, 6, 150, 42, 46, 63, 215, 4, 32, 56, 43, 3, 151, 138, 600, 601)) { AddWayNode(ends, 1); expressionListWayCalc(ends); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Nine comparison tokens, one branch each. comparisonOperator's nine cases all just call
        /// Get(), and the SQLOperator takes its text from t.val, so the recorded index only has to
        /// be in range.
        /// </summary>
        protected void Alt21(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 241)) { AddWayNode(ends, 0); Expect(ends, 241); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 251)) { AddWayNode(ends, 1); Expect(ends, 251); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 252)) { AddWayNode(ends, 2); Expect(ends, 252); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 253)) { AddWayNode(ends, 3); Expect(ends, 253); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 254)) { AddWayNode(ends, 4); Expect(ends, 254); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 255)) { AddWayNode(ends, 5); Expect(ends, 255); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 256)) { AddWayNode(ends, 6); Expect(ends, 256); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 257)) { AddWayNode(ends, 7); Expect(ends, 257); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 258)) { AddWayNode(ends, 8); Expect(ends, 258); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Quantifier before a comparison subquery; the branch order gives expressionCompWithSet's
        /// SQLCompareWithSet.All, Some and Any.
        /// </summary>
        protected void Alt22(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 18)) { AddWayNode(ends, 0); Expect(ends, 18); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 194)) { AddWayNode(ends, 1); Expect(ends, 194); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 22)) { AddWayNode(ends, 2); Expect(ends, 22); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Further operator-and-factor rounds after the first expressionFactorWayCalc. A round
        /// starts on 243, 244 or 245, and Alt23 records which.
        /// </summary>
        protected void Iter11(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                do
                {
                    if (CheckLAToken(ends, 243, 244, 245)) { AddWayNode(ends, 1); Alt23(ends); expressionFactorWayCalc(ends); ListAddWithWayNode(begins, ends, 0); }
                } while (ends.Count != 0);
                ends.MoveFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// One branch per operator token of Iter11. expressionAdd's three cases only call Get() and
        /// read t.val, so the index just has to be in range.
        /// </summary>
        protected void Alt23(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 243)) { AddWayNode(ends, 0); Expect(ends, 243); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 244)) { AddWayNode(ends, 1); Expect(ends, 244); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 245)) { AddWayNode(ends, 2); Expect(ends, 245); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Further operator-and-unary rounds after the first expressionUnaryWayCalc; a round starts
        /// on 240, 246 or 247.
        /// </summary>
        protected void Iter12(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                do
                {
                    if (CheckLAToken(ends, 240, 246, 247)) { AddWayNode(ends, 1); Alt24(ends); expressionUnaryWayCalc(ends); ListAddWithWayNode(begins, ends, 0); }
                } while (ends.Count != 0);
                ends.MoveFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// One branch per operator token of Iter12; expressionFactor reads it the same way
        /// expressionAdd reads Alt23.
        /// </summary>
        protected void Alt24(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 240)) { AddWayNode(ends, 0); Expect(ends, 240); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 246)) { AddWayNode(ends, 1); Expect(ends, 246); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 247)) { AddWayNode(ends, 2); Expect(ends, 247); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Unary forms, index = expressionUnary's case. 0 is an Alt26 prefix token followed by
        /// another expressionUnaryWayCalc, so prefixes can repeat; 1 is a term. The term set leaves
        /// out 243, 244 and 248, so the two branches never take the same token.
        /// </summary>
        protected void Alt25(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 243, 244, 248)) { AddWayNode(ends, 0); Alt26(ends); expressionUnaryWayCalc(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 212, 10, 238, 249, 64, 95, 220, 153, 166, 12, 46, 190, 2, 14, 1, 37, 38, 13, 11, 5, 200, 214, 201, 62, 250, 96, 7, 6, 150, 42, 63, 215, 4, 32, 56, 43, 3, 151, 138, 600, 601)) { AddWayNode(ends, 1); expressionTermWayCalc(ends); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Prefix tokens 244, 243 and 248; whatever the index, expressionUnary builds an
        /// SQLExpressionOperatorPrefix from t.val.
        /// </summary>
        protected void Alt26(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 244)) { AddWayNode(ends, 0); Expect(ends, 244); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 243)) { AddWayNode(ends, 1); Expect(ends, 243); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 248)) { AddWayNode(ends, 2); Expect(ends, 248); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Term forms; branches 0 to 13 are expressionTerm's case numbers. Branches 0 and 4 share
        /// 238, and branches 2 and 3 share identifier tokens. Branches 7 and 11 share 95, which is
        /// also in branch 3's set. Every matching branch is followed.
        /// </summary>
        protected void Alt27(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    // Branch 0 is a parenthesised expression; expressionTerm wraps it in
                    // SQLExpressionBrackets after the closing Get().
                    if (CheckLAToken(ends, 238)) { AddWayNode(ends, 0); Expect(ends, 238); expressionWayCalc(ends); Expect(ends, 239); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 2, 7, 3, 201, 190, 1, 6, 63, 150, 64)) { AddWayNode(ends, 1); constantWayCalc(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 14, 4, 96, 12, 5, 11, 13, 215, 10)) { AddWayNode(ends, 2); dbColumnWayCalc(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 166, 96, 200, 13, 215, 151, 63, 5, 46, 43, 56, 212, 42, 32, 4, 62, 10, 14, 12, 214, 220, 95, 11, 153, 138, 600, 601)) { AddWayNode(ends, 3); SQLFunctionWayCalc(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    // Branch 4 runs a subselect after the 238; expressionTerm stores it in an
                    // SQLExpressionSelect that is created before the opening Get().
                    if (CheckLAToken(ends, 238)) { AddWayNode(ends, 4); Expect(ends, 238); subSelectStatementWayCalc(ends); Expect(ends, 239); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 37)) { AddWayNode(ends, 5); caseFunctionWayCalc(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 38)) { AddWayNode(ends, 6); castFunctionWayCalc(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 95)) { AddWayNode(ends, 7); numericValueFunctionWayCalc(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 200)) { AddWayNode(ends, 8); substringFunctionWayCalc(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    // Branch 9 is 249 with an optional Opt29 number token 1.
                    if (CheckLAToken(ends, 249)) { AddWayNode(ends, 9); Expect(ends, 249); Opt29(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    // Branch 10 is 250 followed by an Alt28 name, either an identifier or a token
                    // 1.
                    if (CheckLAToken(ends, 250)) { AddWayNode(ends, 10); Expect(ends, 250); Alt28(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 95)) { AddWayNode(ends, 11); extractExpressionWayCalc(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    // Branches 12 and 13 take 600 and 601 through their own rules. Branch 3
                    // accepts the same tokens through Alt48, so both a single-argument reading and
                    // a general function reading are carried.
                    if (CheckLAToken(ends, 600)) { AddWayNode(ends, 12); leftStrFuncFunctionWayCalc(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 601)) { AddWayNode(ends, 13); rightStrFuncFunctionWayCalc(ends); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional token 1 after 249. On 1, expressionTerm case 9 stores t.val as an
        /// AstTokenNumber Name; on 0 it leaves Name unset.
        /// </summary>
        protected void Opt29(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 1)) { AddWayNode(ends, 1); Expect(ends, 1); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Name after 250: branch 0 is an identifier and branch 1 is token 1, stored as an
        /// AstTokenNumber. expressionTerm case 10 switches on it.
        /// </summary>
        protected void Alt28(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 14, 4, 96, 12, 5, 11, 13, 215, 10)) { AddWayNode(ends, 0); identifierWayCalc(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 1)) { AddWayNode(ends, 1); Expect(ends, 1); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Constant forms; the branch order gives constant's cases. Cases 0, 1 and 4 store t.val
        /// with AddNumber, case 5 with AddString, and case 3 goes through stringLiteral. Cases 2
        /// and 6 to 9 store fixed keyword text instead of the token text.
        /// </summary>
        protected void Alt29(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 1)) { AddWayNode(ends, 0); Expect(ends, 1); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 2)) { AddWayNode(ends, 1); Expect(ends, 2); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 150)) { AddWayNode(ends, 2); Expect(ends, 150); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 7)) { AddWayNode(ends, 3); stringLiteralWayCalc(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 6)) { AddWayNode(ends, 4); Expect(ends, 6); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 3)) { AddWayNode(ends, 5); Expect(ends, 3); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 63)) { AddWayNode(ends, 6); Expect(ends, 63); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 64)) { AddWayNode(ends, 7); Expect(ends, 64); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 190)) { AddWayNode(ends, 8); Expect(ends, 190); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 201)) { AddWayNode(ends, 9); Expect(ends, 201); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Outermost of four nested optional qualifiers (Opt30 to Opt33) in front of a column's
        /// final identifier, each an identifier and token 8. dbColumn reads them with four nested
        /// ifs, so a column has one to five identifiers.
        /// </summary>
        protected void Opt30(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                if (CheckLAToken(begins, 14, 4, 96, 12, 5, 11, 13, 215, 10)) AddWayNode(begins, 0);
                if (CheckLAToken(ends, 14, 4, 96, 12, 5, 11, 13, 215, 10)) { AddWayNode(ends, 1); Opt31(ends); identifierWayCalc(ends); Expect(ends, 8); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Second column qualifier level, nesting Opt32.
        /// </summary>
        protected void Opt31(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                if (CheckLAToken(begins, 14, 4, 96, 12, 5, 11, 13, 215, 10)) AddWayNode(begins, 0);
                if (CheckLAToken(ends, 14, 4, 96, 12, 5, 11, 13, 215, 10)) { AddWayNode(ends, 1); Opt32(ends); identifierWayCalc(ends); Expect(ends, 8); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Third column qualifier level, nesting Opt33.
        /// </summary>
        protected void Opt32(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                if (CheckLAToken(begins, 14, 4, 96, 12, 5, 11, 13, 215, 10)) AddWayNode(begins, 0);
                if (CheckLAToken(ends, 14, 4, 96, 12, 5, 11, 13, 215, 10)) { AddWayNode(ends, 1); Opt33(ends); identifierWayCalc(ends); Expect(ends, 8); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Innermost column qualifier; it nests nothing, which caps a column at five identifiers.
        /// </summary>
        protected void Opt33(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                if (CheckLAToken(begins, 14, 4, 96, 12, 5, 11, 13, 215, 10)) AddWayNode(begins, 0);
                if (CheckLAToken(ends, 14, 4, 96, 12, 5, 11, 13, 215, 10)) { AddWayNode(ends, 1); identifierWayCalc(ends); Expect(ends, 8); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Function name, index = SQLFunction's first switch. Branch 0 is one of the 18 builtin
        /// tokens that builtinFunctionNameWayCalc accepts, and branch 1 is a qualified name. Tokens
        /// such as 95 and 200 also reach other Alt27 branches, so one term can carry several
        /// readings.
        /// </summary>
        protected void Alt30(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 42, 214, 212, 43, 220, 95, 200, 32, 151, 62, 138, 153, 63, 56, 166, 46, 600, 601)) { AddWayNode(ends, 0); builtinFunctionNameWayCalc(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 14, 4, 96, 12, 5, 11, 13, 215, 10)) { AddWayNode(ends, 1); qualifiedNameWayCalc(ends); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Inside the function's 238 and 239: branch 0 is 240 alone, which SQLFunction turns into
        /// an SQLExpressionAggregate with a name and no Params. Branch 1 is an optional Opt34
        /// prefix and a possibly empty parameter list, which is why its set includes 239, 18 and
        /// 81.
        /// </summary>
        protected void Alt31(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 240)) { AddWayNode(ends, 0); Expect(ends, 240); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 212, 10, 81, 238, 249, 64, 95, 220, 18, 153, 166, 12, 248, 244, 2, 14, 1, 37, 38, 190, 13, 11, 243, 200, 214, 201, 62, 250, 5, 96, 7, 6, 150, 42, 46, 63, 215, 239, 4, 32, 56, 43, 3, 151, 138, 600, 601)) { AddWayNode(ends, 1); Opt34(ends); functionParametersListWayCalc(ends); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional 18 or 81 before the parameters; the skip mark needs an expression start or 239.
        /// SQLFunction leaves AP at SQLAggregateParamPrefix.All unless it reads Alt32's branch 1.
        /// </summary>
        protected void Opt34(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                if (CheckLAToken(begins, 212, 10, 238, 249, 64, 95, 220, 153, 166, 12, 248, 244, 2, 14, 1, 37, 38, 190, 13, 11, 243, 200, 214, 201, 62, 250, 5, 96, 7, 6, 150, 42, 46, 63, 215, 239, 4, 32, 56, 43, 3, 151, 138, 600, 601)) AddWayNode(begins, 0);
                if (CheckLAToken(ends, 81, 18)) { AddWayNode(ends, 1); Alt32(ends); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Branch 0 takes 18 and keeps All; branch 1 takes 81 and makes SQLFunction set Distinct.
        /// </summary>
        protected void Alt32(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 18)) { AddWayNode(ends, 0); Expect(ends, 18); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 81)) { AddWayNode(ends, 1); Expect(ends, 81); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Two case forms after 37, index = caseFunction's case. 0 is a value expression, then 229
        /// test and 204 result expressions repeated by Iter13; 1 starts at 229 with logical tests
        /// repeated by Iter14. Only form 0 fills ECF.Value.
        /// </summary>
        protected void Alt33(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 212, 10, 238, 249, 64, 95, 220, 153, 166, 12, 248, 244, 2, 14, 1, 37, 38, 190, 13, 11, 243, 200, 214, 201, 62, 250, 5, 96, 7, 6, 150, 42, 46, 63, 215, 4, 32, 56, 43, 3, 151, 138, 600, 601)) { AddWayNode(ends, 0); expressionWayCalc(ends); Expect(ends, 229); expressionWayCalc(ends); Expect(ends, 204); expressionWayCalc(ends); Iter13(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 229)) { AddWayNode(ends, 1); Expect(ends, 229); expressionLogicalWayCalc(ends); Expect(ends, 204); expressionWayCalc(ends); Iter14(ends); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Further 229/204 pairs of the value form. The exit mark needs 85 or 86 next, the tokens
        /// of Opt35 and of the closing Expect in caseFunctionWayCalc.
        /// </summary>
        protected void Iter13(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                if (CheckLAToken(begins, 85, 86)) AddWayNode(begins, 0);
                do
                {
                    if (CheckLAToken(ends, 229)) { AddWayNode(ends, 1); Expect(ends, 229); expressionWayCalc(ends); Expect(ends, 204); expressionWayCalc(ends); ListAddWithWayNode(begins, ends, 0); }
                } while (ends.Count != 0);
                ends.MoveFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Further 229/204 pairs of the logical form, with the same exit test as Iter13.
        /// </summary>
        protected void Iter14(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                if (CheckLAToken(begins, 85, 86)) AddWayNode(begins, 0);
                do
                {
                    if (CheckLAToken(ends, 229)) { AddWayNode(ends, 1); Expect(ends, 229); expressionLogicalWayCalc(ends); Expect(ends, 204); expressionWayCalc(ends); ListAddWithWayNode(begins, ends, 0); }
                } while (ends.Count != 0);
                ends.MoveFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional 85 and a default expression stored in ECF.ElseExpression; the skip mark needs
        /// 86 next.
        /// </summary>
        protected void Opt35(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                if (CheckLAToken(begins, 86)) AddWayNode(begins, 0);
                if (CheckLAToken(ends, 85)) { AddWayNode(ends, 1); Expect(ends, 85); expressionWayCalc(ends); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional 100 and a third expression in substringFunctionWayCalc. The skip mark needs 239
        /// next, so substringFunction ends up with two or three Params.
        /// </summary>
        protected void Opt36(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                if (CheckLAToken(begins, 239)) AddWayNode(begins, 0);
                if (CheckLAToken(ends, 100)) { AddWayNode(ends, 1); Expect(ends, 100); expressionWayCalc(ends); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Field for extractExpressionWayCalc, index = extractField's case: 0 is a datetime field,
        /// 1 a time zone field.
        /// </summary>
        protected void Alt34(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 142, 112, 235, 67, 186, 140)) { AddWayNode(ends, 0); datetimeFieldWayCalc(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 207, 208)) { AddWayNode(ends, 1); timeZoneFieldWayCalc(ends); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Branch 0 is a non-second field via Alt37; branch 1 is token 186, which datetimeField
        /// turns into the "Second" keyword.
        /// </summary>
        protected void Alt35(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 142, 112, 235, 67, 140)) { AddWayNode(ends, 0); nonSecondDatetimeFieldWayCalc(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 186)) { AddWayNode(ends, 1); Expect(ends, 186); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// The branch order gives timeZoneField's "TimeZone_Hour" and "TimeZone_Minute" keywords.
        /// </summary>
        protected void Alt36(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 207)) { AddWayNode(ends, 0); Expect(ends, 207); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 208)) { AddWayNode(ends, 1); Expect(ends, 208); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Five field tokens, one branch each. The branch order is nonSecondDatetimeField's case
        /// order, which picks the Year, Month, Day, Hour or Minute keyword, so both must be
        /// reordered together.
        /// </summary>
        protected void Alt37(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 235)) { AddWayNode(ends, 0); Expect(ends, 235); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 142)) { AddWayNode(ends, 1); Expect(ends, 142); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 67)) { AddWayNode(ends, 2); Expect(ends, 67); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 112)) { AddWayNode(ends, 3); Expect(ends, 112); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 140)) { AddWayNode(ends, 4); Expect(ends, 140); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Qualifier rounds of qualifiedNameWayCalc, each an identifier and token 8; the exit mark
        /// needs an identifier token next for the final part. Unlike dbObject and dbColumn, this
        /// has no fixed limit on the number of parts.
        /// </summary>
        protected void Iter15(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                if (CheckLAToken(begins, 14, 4, 96, 12, 5, 11, 13, 215, 10)) AddWayNode(begins, 0);
                do
                {
                    if (CheckLAToken(ends, 14, 4, 96, 12, 5, 11, 13, 215, 10)) { AddWayNode(ends, 1); identifierWayCalc(ends); Expect(ends, 8); ListAddWithWayNode(begins, ends, 0); }
                } while (ends.Count != 0);
                ends.MoveFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Type forms, index = SQLType's outer switch: 0 is a user type named by a qualified name
        /// (SQLTypeUser), 1 a standard type via Alt39 (SQLTypeStandard).
        /// </summary>
        protected void Alt38(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 14, 4, 96, 12, 5, 11, 13, 215, 10)) { AddWayNode(ends, 0); SQLTypeUserWayCalc(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 193, 69, 206, 176, 66, 144, 40, 146, 31, 83, 152, 123, 205, 99, 125, 122, 70, 41, 226)) { AddWayNode(ends, 1); Alt39(ends); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Standard type groups, index = SQLType's second switch. 0 is Alt40; 1 is Alt41 with an
        /// optional Opt41 length; 2 is Alt43 with optional Opt42 precision and scale; 3 is Alt44
        /// with optional Opt44 precision and an Opt45 part; 4 is 125 and an Alt45 qualifier.
        /// </summary>
        protected void Alt39(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 122, 83, 123, 193, 66, 176)) { AddWayNode(ends, 0); Alt40(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 99, 144, 146, 31, 226, 41, 40)) { AddWayNode(ends, 1); Alt41(ends); Opt41(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 70, 69, 152)) { AddWayNode(ends, 2); Alt43(ends); Opt42(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 205, 206)) { AddWayNode(ends, 3); Alt44(ends); Opt44(ends); Opt45(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 125)) { AddWayNode(ends, 4); Expect(ends, 125); Alt45(ends); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Single names whose order gives SQLType's keywords Int, Integer, SmallInt, Real, Double
        /// Precision and Date. Branch 4 is the only one with two tokens, 83 and 167, matching that
        /// case's two Get() calls.
        /// </summary>
        protected void Alt40(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 122)) { AddWayNode(ends, 0); Expect(ends, 122); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 123)) { AddWayNode(ends, 1); Expect(ends, 123); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 193)) { AddWayNode(ends, 2); Expect(ends, 193); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 176)) { AddWayNode(ends, 3); Expect(ends, 176); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 83)) { AddWayNode(ends, 4); Expect(ends, 83); Expect(ends, 167); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 66)) { AddWayNode(ends, 5); Expect(ends, 66); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Forms whose keywords in SQLType are Char or Character, VarChar, NChar, Bit and Float.
        /// Branch 0 combines an optional Opt37 144, an Alt42 token and an optional Opt38 227;
        /// branches 2 and 3 take an optional 227 through Opt39 and Opt40; branches 1 and 4 are
        /// single tokens.
        /// </summary>
        protected void Alt41(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 144, 41, 40)) { AddWayNode(ends, 0); Opt37(ends); Alt42(ends); Opt38(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 226)) { AddWayNode(ends, 1); Expect(ends, 226); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 146)) { AddWayNode(ends, 2); Expect(ends, 146); Opt39(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 31)) { AddWayNode(ends, 3); Expect(ends, 31); Opt40(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 99)) { AddWayNode(ends, 4); Expect(ends, 99); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional 144 before 40 or 41; on 1, SQLType adds "National" and a space. The skip mark
        /// needs 40 or 41 next.
        /// </summary>
        protected void Opt37(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                if (CheckLAToken(begins, 41, 40)) AddWayNode(begins, 0);
                if (CheckLAToken(ends, 144)) { AddWayNode(ends, 1); Expect(ends, 144); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// The branch order gives SQLType's "Char" and "Character" keywords.
        /// </summary>
        protected void Alt42(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 40)) { AddWayNode(ends, 0); Expect(ends, 40); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 41)) { AddWayNode(ends, 1); Expect(ends, 41); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional 227 after the Alt42 token; SQLType adds "Varying" on 1.
        /// </summary>
        protected void Opt38(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 227)) { AddWayNode(ends, 1); Expect(ends, 227); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional 227 after 146, with the same effect as Opt38.
        /// </summary>
        protected void Opt39(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 227)) { AddWayNode(ends, 1); Expect(ends, 227); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional 227 after 31, with the same effect as Opt38.
        /// </summary>
        protected void Opt40(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 227)) { AddWayNode(ends, 1); Expect(ends, 227); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional length of 238, token 1 and 239 after any Alt41 form. SQLType adds "(", the
        /// number's t.val and ")", reading t.val after the second Get() and before the third.
        /// </summary>
        protected void Opt41(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 238)) { AddWayNode(ends, 1); Expect(ends, 238); Expect(ends, 1); Expect(ends, 239); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// The branch order gives SQLType's "Decimal", "Dec" and "Numeric" keywords.
        /// </summary>
        protected void Alt43(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 70)) { AddWayNode(ends, 0); Expect(ends, 70); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 69)) { AddWayNode(ends, 1); Expect(ends, 69); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 152)) { AddWayNode(ends, 2); Expect(ends, 152); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional 238, token 1, an optional Opt43 second number, then 239. Example: 238 1 9 1 239
        /// makes SQLType add "(", the first number, ",", the second number and ")".
        /// </summary>
        protected void Opt42(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 238)) { AddWayNode(ends, 1); Expect(ends, 238); Expect(ends, 1); Opt43(ends); Expect(ends, 239); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional 9 and a second token 1; the skip mark needs 239 next.
        /// </summary>
        protected void Opt43(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                if (CheckLAToken(begins, 239)) AddWayNode(begins, 0);
                if (CheckLAToken(ends, 9)) { AddWayNode(ends, 1); Expect(ends, 9); Expect(ends, 1); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// The branch order gives SQLType's "Time" and "TimeStamp" keywords.
        /// </summary>
        protected void Alt44(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 205)) { AddWayNode(ends, 0); Expect(ends, 205); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 206)) { AddWayNode(ends, 1); Expect(ends, 206); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional precision of 238, token 1 and 239 after Alt44.
        /// </summary>
        protected void Opt44(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 238)) { AddWayNode(ends, 1); Expect(ends, 238); Expect(ends, 1); Expect(ends, 239); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional three-token part 232, 205, 236; SQLType uses three Get() calls and adds the
        /// With, Time and Zone keywords.
        /// </summary>
        protected void Opt45(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 232)) { AddWayNode(ends, 1); Expect(ends, 232); Expect(ends, 205); Expect(ends, 236); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Qualifier after 125, index = SQLType's switch in group 4: 0 is a start field, 209 and an
        /// end field; 1 is a single field. Both accept the five non-second tokens, so such input is
        /// tried both ways.
        /// </summary>
        protected void Alt45(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 142, 112, 235, 67, 140)) { AddWayNode(ends, 0); startFieldWayCalc(ends); Expect(ends, 209); endFieldWayCalc(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 142, 112, 235, 67, 186, 140)) { AddWayNode(ends, 1); singleDatetimeFieldWayCalc(ends); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional precision of 238, token 1 and 239 on a start field; startField adds it in
        /// parentheses.
        /// </summary>
        protected void Opt46(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 238)) { AddWayNode(ends, 1); Expect(ends, 238); Expect(ends, 1); Expect(ends, 239); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// End field, index = endField's case: 0 is a non-second field, 1 is token 186 with an
        /// optional Opt47 precision.
        /// </summary>
        protected void Alt46(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 142, 112, 235, 67, 140)) { AddWayNode(ends, 0); nonSecondDatetimeFieldWayCalc(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 186)) { AddWayNode(ends, 1); Expect(ends, 186); Opt47(ends); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional precision of 238, token 1 and 239 after 186 in an end field.
        /// </summary>
        protected void Opt47(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 238)) { AddWayNode(ends, 1); Expect(ends, 238); Expect(ends, 1); Expect(ends, 239); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Single field, index = singleDatetimeField's case: 0 is a non-second field with an
        /// optional Opt48 precision, 1 is token 186 with an optional Opt49 precision and scale.
        /// </summary>
        protected void Alt47(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 142, 112, 235, 67, 140)) { AddWayNode(ends, 0); nonSecondDatetimeFieldWayCalc(ends); Opt48(ends); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 186)) { AddWayNode(ends, 1); Expect(ends, 186); Opt49(ends); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional precision after a non-second single field.
        /// </summary>
        protected void Opt48(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 238)) { AddWayNode(ends, 1); Expect(ends, 238); Expect(ends, 1); Expect(ends, 239); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional 238, token 1, an optional Opt50 second number, then 239, after 186.
        /// </summary>
        protected void Opt49(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                AddWayNode(begins, 0);
                if (CheckLAToken(ends, 238)) { AddWayNode(ends, 1); Expect(ends, 238); Expect(ends, 1); Opt50(ends); Expect(ends, 239); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Optional 9 and a second token 1 inside Opt49; the skip mark needs 239 next.
        /// </summary>
        protected void Opt50(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.CopyFrom(ends);
                if (CheckLAToken(begins, 239)) AddWayNode(begins, 0);
                if (CheckLAToken(ends, 9)) { AddWayNode(ends, 1); Expect(ends, 9); Expect(ends, 1); }
                ends.AddFrom(begins);
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Eighteen builtin function tokens, one branch each. The branch order is
        /// builtinFunctionName's case order, which picks the builtin name added to the
        /// SQLQualifiedName.
        /// </summary>
        protected void Alt48(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 166)) { AddWayNode(ends, 0); Expect(ends, 166); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 42)) { AddWayNode(ends, 1); Expect(ends, 42); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 43)) { AddWayNode(ends, 2); Expect(ends, 43); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 153)) { AddWayNode(ends, 3); Expect(ends, 153); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 32)) { AddWayNode(ends, 4); Expect(ends, 32); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 95)) { AddWayNode(ends, 5); Expect(ends, 95); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 200)) { AddWayNode(ends, 6); Expect(ends, 200); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 220)) { AddWayNode(ends, 7); Expect(ends, 220); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 138)) { AddWayNode(ends, 8); Expect(ends, 138); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 56)) { AddWayNode(ends, 9); Expect(ends, 56); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 212)) { AddWayNode(ends, 10); Expect(ends, 212); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 214)) { AddWayNode(ends, 11); Expect(ends, 214); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 62)) { AddWayNode(ends, 12); Expect(ends, 62); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 63)) { AddWayNode(ends, 13); Expect(ends, 63); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 151)) { AddWayNode(ends, 14); Expect(ends, 151); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 46)) { AddWayNode(ends, 15); Expect(ends, 46); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 600)) { AddWayNode(ends, 16); Expect(ends, 600); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 601)) { AddWayNode(ends, 17); Expect(ends, 601); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

        /// <summary>
        /// Seven tokens accepted where an identifier is expected; keywordAsIdentifier consumes one,
        /// and identifier then builds the name from t.val.
        /// </summary>
        protected void Alt49(WayPointList ends)
        {
            if (ends.Count == 0) return;

            WayPointList begins = Helpers.WayPointListCache.Get();
            try
            {
                begins.MoveFrom(ends);

                WayPointList end = Helpers.WayPointListCache.Get();
                try
                {
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 10)) { AddWayNode(ends, 0); Expect(ends, 10); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 12)) { AddWayNode(ends, 1); Expect(ends, 12); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 11)) { AddWayNode(ends, 2); Expect(ends, 11); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 13)) { AddWayNode(ends, 3); Expect(ends, 13); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 14)) { AddWayNode(ends, 4); Expect(ends, 14); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 215)) { AddWayNode(ends, 5); Expect(ends, 215); end.AddFrom(ends); }
                    ends.CopyFrom(begins);
                    if (CheckLAToken(ends, 96)) { AddWayNode(ends, 6); Expect(ends, 96); end.AddFrom(ends); }
                    ends.MoveFrom(end);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(end);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(begins);
            }
        }

		/// <summary>
		/// Ways for the full input of CNX(): a select statement followed by Opt1's optional 237.
		/// ParseSelectWayCalc starts from selectStatementWayCalc instead, so its ways carry no Opt1
		/// node.
		/// </summary>
		public void CNXWayCalc(WayPointList ends)
		{
			this.selectStatementWayCalc(ends);
			Opt1(ends);
		}

		/// <summary>
		/// Query expression, then Opt2's optional order-by; selectStatement reads the nodes in this
		/// order.
		/// </summary>
		public void selectStatementWayCalc(WayPointList ends)
		{
			this.queryExpressionWayCalc(ends);
			Opt2(ends);
		}

		/// <summary>
		/// First query block, then Iter1 for further blocks joined by operators.
		/// </summary>
		public void queryExpressionWayCalc(WayPointList ends)
		{
			this.subQueryExpressionWayCalc(ends);
			Iter1(ends);
		}

		/// <summary>
		/// Tokens 160 and 34 are both required, matching the two Get() calls that open
		/// orderByClause; then come one item and Iter2's further ones.
		/// </summary>
		public void orderByClauseWayCalc(WayPointList ends)
		{
			Expect(ends, 160);
			Expect(ends, 34);
			this.orderByItemWayCalc(ends);
			Iter2(ends);
		}

		/// <summary>
		/// Same sequence as selectStatementWayCalc with Opt4 in place of Opt2; the two building
		/// methods differ only in the statement class they create.
		/// </summary>
		public void subSelectStatementWayCalc(WayPointList ends)
		{
			this.queryExpressionWayCalc(ends);
			Opt4(ends);
		}

		public void orderByItemWayCalc(WayPointList ends)
		{
			this.expressionWayCalc(ends);
			Opt5(ends);
		}

		/// <summary>
		/// Expression levels descend through expressionAddWayCalc, expressionFactorWayCalc,
		/// expressionUnaryWayCalc and expressionTermWayCalc, each adding its own operator loop.
		/// Operators of a deeper level therefore group before those of a shallower one.
		/// </summary>
		public void expressionWayCalc(WayPointList ends)
		{
			this.expressionAddWayCalc(ends);
		}

		public void subQueryExpressionWayCalc(WayPointList ends)
		{
			Alt3(ends);
		}

		/// <summary>
		/// Select clause, then four optional parts in a fixed order.
		/// </summary>
		public void querySpecificationWayCalc(WayPointList ends)
		{
			this.selectClauseWayCalc(ends);
			Opt6(ends);
			Opt7(ends);
			Opt8(ends);
			Opt9(ends);
		}

		/// <summary>
		/// Token 188, the Alt4 mode and the select list; selectClause calls Get() for 188.
		/// </summary>
		public void selectClauseWayCalc(WayPointList ends)
		{
			Expect(ends, 188);
			Alt4(ends);
			this.selectListWayCalc(ends);
		}

		/// <summary>
		/// Token 103 and an optional table source.
		/// </summary>
		public void fromClauseWayCalc(WayPointList ends)
		{
			Expect(ends, 103);
			Opt10(ends);
		}

		/// <summary>
		/// Logical levels descend through expressionAndWayCalc, expressionNotWayCalc and
		/// expressionLogicalTermWayCalc; value expressions enter only inside the logical term.
		/// </summary>
		public void expressionLogicalWayCalc(WayPointList ends)
		{
			this.expressionAndWayCalc(ends);
			Iter3(ends);
		}

		/// <summary>
		/// Tokens 110 and 34 are required, matching groupByList's two opening Get() calls.
		/// </summary>
		public void groupByListWayCalc(WayPointList ends)
		{
			Expect(ends, 110);
			Expect(ends, 34);
			this.expressionWayCalc(ends);
			Iter4(ends);
		}

		public void selectListWayCalc(WayPointList ends)
		{
			Opt11(ends);
		}

		public void selectItemWayCalc(WayPointList ends)
		{
			Alt5(ends);
		}

		public void aliasExpressionWayCalc(WayPointList ends)
		{
			Alt6(ends);
		}

		/// <summary>
		/// Optional qualifiers through Opt14, then the required final identifier.
		/// </summary>
		public void dbObjectWayCalc(WayPointList ends)
		{
			Opt14(ends);
			this.identifierWayCalc(ends);
		}

		/// <summary>
		/// First source, then Iter6 joins. ParseFromSourceWayCalc uses subTableSourceWayCalc
		/// instead, so it covers one source without joins.
		/// </summary>
		public void tableSourceWayCalc(WayPointList ends)
		{
			this.subTableSourceWayCalc(ends);
			Iter6(ends);
		}

		public void subTableSourceWayCalc(WayPointList ends)
		{
			Alt7(ends);
		}

		public void joinedTableWayCalc(WayPointList ends)
		{
			Alt9(ends);
		}

		/// <summary>
		/// Optional 24 through Opt22, then the alias identifier.
		/// </summary>
		public void aliasObjectWayCalc(WayPointList ends)
		{
			Opt22(ends);
			this.identifierWayCalc(ends);
		}

		public void functionParametersListWayCalc(WayPointList ends)
		{
			Opt23(ends);
		}

		public void identifierWayCalc(WayPointList ends)
		{
			Alt13(ends);
		}

		/// <summary>
		/// A string literal is the single token 7.
		/// </summary>
		public void stringLiteralWayCalc(WayPointList ends)
		{
			Expect(ends, 7);
		}

		/// <summary>
		/// One expression and Iter9's further ones; used for the set contents in Alt20.
		/// </summary>
		public void expressionListWayCalc(WayPointList ends)
		{
			this.expressionWayCalc(ends);
			Iter9(ends);
		}

		public void expressionAndWayCalc(WayPointList ends)
		{
			this.expressionNotWayCalc(ends);
			Iter10(ends);
		}

		public void expressionNotWayCalc(WayPointList ends)
		{
			Alt14(ends);
		}

		public void expressionLogicalTermWayCalc(WayPointList ends)
		{
			Alt15(ends);
		}

		public void comparisonOperatorWayCalc(WayPointList ends)
		{
			Alt21(ends);
		}

		/// <summary>
		/// Quantifier, then 238, a subselect and 239; expressionCompWithSet mirrors this with Get()
		/// calls around subSelectStatement.
		/// </summary>
		public void expressionCompWithSetWayCalc(WayPointList ends)
		{
			Alt22(ends);
			Expect(ends, 238);
			this.subSelectStatementWayCalc(ends);
			Expect(ends, 239);
		}

		public void expressionAddWayCalc(WayPointList ends)
		{
			this.expressionFactorWayCalc(ends);
			Iter11(ends);
		}

		public void expressionFactorWayCalc(WayPointList ends)
		{
			this.expressionUnaryWayCalc(ends);
			Iter12(ends);
		}

		public void expressionUnaryWayCalc(WayPointList ends)
		{
			Alt25(ends);
		}

		public void expressionTermWayCalc(WayPointList ends)
		{
			Alt27(ends);
		}

		public void constantWayCalc(WayPointList ends)
		{
			Alt29(ends);
		}

		/// <summary>
		/// Optional qualifiers through Opt30, then the final identifier.
		/// </summary>
		public void dbColumnWayCalc(WayPointList ends)
		{
			Opt30(ends);
			this.identifierWayCalc(ends);
		}

		/// <summary>
		/// Name, 238, Alt31 contents, 239; SQLFunction's two bare Get() calls stand for 238 and
		/// 239.
		/// </summary>
		public void SQLFunctionWayCalc(WayPointList ends)
		{
			Alt30(ends);
			Expect(ends, 238);
			Alt31(ends);
			Expect(ends, 239);
		}

		/// <summary>
		/// Tokens 37 and 86 enclose the case form; Opt35 adds the optional default part.
		/// </summary>
		public void caseFunctionWayCalc(WayPointList ends)
		{
			Expect(ends, 37);
			Alt33(ends);
			Opt35(ends);
			Expect(ends, 86);
		}

		/// <summary>
		/// Tokens 38 and 238, an expression, 24, a type and 239, matching castFunction's four Get()
		/// calls.
		/// </summary>
		public void castFunctionWayCalc(WayPointList ends)
		{
			Expect(ends, 38);
			Expect(ends, 238);
			this.expressionWayCalc(ends);
			Expect(ends, 24);
			this.SQLTypeWayCalc(ends);
			Expect(ends, 239);
		}

		/// <summary>
		/// Forwards to extractExpressionWayCalc, as numericValueFunction does on the building side.
		/// </summary>
		public void numericValueFunctionWayCalc(WayPointList ends)
		{
			this.extractExpressionWayCalc(ends);
		}

		/// <summary>
		/// 200, 238, an expression, 103, an expression, an optional Opt36 third expression, then
		/// 239.
		/// </summary>
		public void substringFunctionWayCalc(WayPointList ends)
		{
			Expect(ends, 200);
			Expect(ends, 238);
			this.expressionWayCalc(ends);
			Expect(ends, 103);
			this.expressionWayCalc(ends);
			Opt36(ends);
			Expect(ends, 239);
		}

		/// <summary>
		/// 600, 238, one expression, 239; strFuncFunction builds it with the name "Left".
		/// </summary>
		public void leftStrFuncFunctionWayCalc(WayPointList ends)
		{
			Expect(ends, 600);
			Expect(ends, 238);
			this.expressionWayCalc(ends);
			Expect(ends, 239);
		}

		/// <summary>
		/// 601, 238, one expression, 239; strFuncFunction builds it with the name "Right".
		/// </summary>
		public void rightStrFuncFunctionWayCalc(WayPointList ends)
		{
			Expect(ends, 601);
			Expect(ends, 238);
			this.expressionWayCalc(ends);
			Expect(ends, 239);
		}

		/// <summary>
		/// 95, 238, a field, 103, an expression, 239; each of the four Get() calls in
		/// extractExpression matches one of these tokens.
		/// </summary>
		public void extractExpressionWayCalc(WayPointList ends)
		{
			Expect(ends, 95);
			Expect(ends, 238);
			this.extractFieldWayCalc(ends);
			Expect(ends, 103);
			this.expressionWayCalc(ends);
			Expect(ends, 239);
		}

		public void extractFieldWayCalc(WayPointList ends)
		{
			Alt34(ends);
		}

		public void datetimeFieldWayCalc(WayPointList ends)
		{
			Alt35(ends);
		}

		public void timeZoneFieldWayCalc(WayPointList ends)
		{
			Alt36(ends);
		}

		public void nonSecondDatetimeFieldWayCalc(WayPointList ends)
		{
			Alt37(ends);
		}

		public void SQLTypeUserWayCalc(WayPointList ends)
		{
			this.qualifiedNameWayCalc(ends);
		}

		/// <summary>
		/// Iter15 qualifiers, then the final identifier.
		/// </summary>
		public void qualifiedNameWayCalc(WayPointList ends)
		{
			Iter15(ends);
			this.identifierWayCalc(ends);
		}

		public void SQLTypeWayCalc(WayPointList ends)
		{
			Alt38(ends);
		}

		/// <summary>
		/// Non-second field with an optional Opt46 precision.
		/// </summary>
		public void startFieldWayCalc(WayPointList ends)
		{
			this.nonSecondDatetimeFieldWayCalc(ends);
			Opt46(ends);
		}

		public void endFieldWayCalc(WayPointList ends)
		{
			Alt46(ends);
		}

		public void singleDatetimeFieldWayCalc(WayPointList ends)
		{
			Alt47(ends);
		}

		public void builtinFunctionNameWayCalc(WayPointList ends)
		{
			Alt48(ends);
		}

		public void keywordAsIdentifierWayCalc(WayPointList ends)
		{
			Alt49(ends);
		}
		
		/// <summary>
		/// Top-level parse paired with CNXWayCalc: a select statement, after which Opt1's node
		/// decides whether token 237 is consumed.
		/// </summary>
		public void CNX()
		{
			SQLSelectStatement stmt;
			selectStatement(out stmt);
			if (GetWayNode().Data == 1)
			{
				Get();
			}
		}
		
		/// <summary>
		/// stmt is passed to queryExpression as an SQLSubQueryExpressions, so the query blocks are
		/// added to the statement itself. Opt2's node then decides whether stmt.OrderBy is filled.
		/// </summary>
		public void selectStatement(out SQLSelectStatement stmt)
		{
			stmt = new SQLSelectStatement(SQLContext);
			queryExpression(stmt);
			if (GetWayNode().Data == 1)
			{
				orderByClause(out stmt.OrderBy);
			}
		}
		
		/// <summary>
		/// Adds the first block, then one block per Iter1 round. UnionOperator and All are set only
		/// on blocks that follow an operator, so the first block keeps its defaults.
		/// </summary>
		public void queryExpression(SQLSubQueryExpressions QueryExpressions)
		{
			SQLSubQueryExpression NewExpr;
			subQueryExpression(out NewExpr);
			QueryExpressions.Add(NewExpr);
			// Each GetWayNode() call takes the next recorded node: the loop test reads Iter1's
			// round mark, the switch reads Alt1's branch, and the if below reads Opt3's mark.
			while (GetWayNode().Data == 1)
			{
				switch (GetWayNode().Data)
				{
					case 0:
						Get();
						break;
					case 1:
						Get();
						break;
					case 2:
						Get();
						break;
					default:
						throw new System.Exception("Inadmissible value.");
				}
				// Read right after the operator's Get() and before any other, while t.val still
				// holds that token's text.
				string UnionOperator = t.val;
				bool AllValue = false;
				if (GetWayNode().Data == 1)
				{
					Get();
					AllValue = true;
				}
				subQueryExpression(out NewExpr);
				QueryExpressions.Add(NewExpr);
				NewExpr.UnionOperator = UnionOperator;
				NewExpr.All = AllValue;
			}
		}
		
		/// <summary>
		/// The two Get() calls take 160 and 34; each loop round takes token 9 before the next item.
		/// </summary>
		public void orderByClause(out SQLOrderByClause ob)
		{
			ob = new SQLOrderByClause(SQLContext);
			Get();
			Get();
			SQLOrderByItem obi;
			orderByItem(out obi);
			ob.Add(obi);
			while (GetWayNode().Data == 1)
			{
				Get();
				orderByItem(out obi);
				ob.Add(obi);
			}
		}
		
		public void subSelectStatement(out SQLSubSelectStatement stmt)
		{
			stmt = new SQLSubSelectStatement(SQLContext);
			queryExpression(stmt);
			if (GetWayNode().Data == 1)
			{
				orderByClause(out stmt.OrderBy);
			}
		}
		
		/// <summary>
		/// obi.Sort keeps its constructor value unless Alt2 branch 1 was recorded; case 0 consumes
		/// its token without changing anything.
		/// </summary>
		public void orderByItem(out SQLOrderByItem obi)
		{
			obi = new SQLOrderByItem(SQLContext);
			expression(out obi.Expression);
			if (GetWayNode().Data == 1)
			{
				switch (GetWayNode().Data)
				{
					case 0:
						Get();
						return;
					case 1:
						Get();
						obi.Sort = SQLOrderByOrders.Desc;
						return;
					default:
						throw new System.Exception("Inadmissible value.");
				}
			}
		}
		
		public void expression(out SQLExpressionItem ei)
		{
			expressionAdd(out ei);
		}
		
		/// <summary>
		/// Case 1 builds a nested SQLSubQueryExpressions for a parenthesised query expression; its
		/// two Get() calls take 238 and 239.
		/// </summary>
		public void subQueryExpression(out SQLSubQueryExpression subExpr)
		{
			subExpr = null;
			switch (GetWayNode().Data)
			{
				case 0:
					querySpecification(out subExpr);
					return;
				case 1:
					Get();
					subExpr = new SQLSubQueryExpressions(SQLContext);
					queryExpression((SQLSubQueryExpressions)subExpr);
					Get();
					return;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}
		
		/// <summary>
		/// The four ifs read Opt6 to Opt9 in order. Where and Having need a Get() for 231 or 111
		/// because their helpers expect those tokens themselves, while fromClause and groupByList
		/// consume their own first tokens.
		/// </summary>
		public void querySpecification(out SQLSubQueryExpression subExpr)
		{
			subExpr = new SQLSubQuerySelectExpression(SQLContext);
			selectClause((SQLSubQuerySelectExpression)subExpr);
			if (GetWayNode().Data == 1)
			{
				fromClause(out ((SQLSubQuerySelectExpression)subExpr).From);
			}
			if (GetWayNode().Data == 1)
			{
				Get();
				expressionLogical(out ((SQLSubQuerySelectExpression)subExpr).Where);
			}
			if (GetWayNode().Data == 1)
			{
				groupByList(out ((SQLSubQuerySelectExpression)subExpr).GroupBy);
			}
			if (GetWayNode().Data == 1)
			{
				Get();
				expressionLogical(out ((SQLSubQuerySelectExpression)subExpr).Having);
			}
		}
		
		/// <summary>
		/// Get() takes 188. The mode object is always set, to SQLSubQuerySelectModeDefault when
		/// Alt4 recorded branch 0.
		/// </summary>
		public void selectClause(SQLSubQuerySelectExpression subExpr)
		{
			Get();
			switch (GetWayNode().Data)
			{
				case 0:
					subExpr.SelectMode = new SQLSubQuerySelectModeDefault(SQLContext);
					break;
				case 1:
					Get();
					subExpr.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
					break;
				case 2:
					Get();
					subExpr.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
					break;
				default:
					throw new System.Exception("Inadmissible value.");
			}
			selectList(out subExpr.SelectItems);
		}
		
		/// <summary>
		/// fc is passed to tableSource as an SQLFromGroup, so sources are added to it directly.
		/// </summary>
		public void fromClause(out SQLFromClause fc)
		{
			fc = new SQLFromClause(SQLContext);
			Get();
			if (GetWayNode().Data == 1)
			{
				tableSource(fc);
			}
		}
		
		/// <summary>
		/// A single operand is returned as it is; two or more are gathered in one SQLExpressionOr
		/// created on the first 159. Example: operands a, b and c give Or[a, b, c], not nested Or
		/// nodes.
		/// </summary>
		public void expressionLogical(out SQLExpressionItem ei)
		{
			SQLExpressionOr Or = null;
			expressionAnd(out ei);
			while (GetWayNode().Data == 1)
			{
				Get();
				if (Or == null)
				{
					Or = new SQLExpressionOr(SQLContext);
					Or.Add(ei);
				}
				expressionAnd(out ei);
				Or.Add(ei);
			}
			if (Or != null)
			{
				ei = Or;
			}
		}
		
		/// <summary>
		/// The two Get() calls take 110 and 34; each loop round takes token 9 before the next
		/// expression.
		/// </summary>
		public void groupByList(out SQLGroupByList gbc)
		{
			gbc = new SQLGroupByList(SQLContext);
			Get();
			Get();
			SQLExpressionItem ei;
			expression(out ei);
			gbc.Add(ei);
			while (GetWayNode().Data == 1)
			{
				Get();
				expression(out ei);
				gbc.Add(ei);
			}
		}
		
		/// <summary>
		/// selectList is never null; it stays empty when Opt11 recorded 0.
		/// </summary>
		public void selectList(out SQLSelectItems selectList)
		{
			selectList = new SQLSelectItems(SQLContext);
			if (GetWayNode().Data == 1)
			{
				SQLSelectItem si;
				selectItem(out si);
				selectList.Add(si);
				while (GetWayNode().Data == 1)
				{
					Get();
					selectItem(out si);
					selectList.Add(si);
				}
			}
		}
		
		/// <summary>
		/// Case numbers follow Alt5.
		/// </summary>
		public void selectItem(out SQLSelectItem si)
		{
			si = null;
			SQLAliasExpression alias;
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					si = new SQLSelectItemAllColumns(SQLContext);
					return;
				case 1:
					// In case 1 the alias comes before the expression: aliasExpression, then Get()
					// for 241, then the expression, as in Alt5 branch 1.
					alias = new SQLAliasEqualsExpression(SQLContext);
					aliasExpression(alias);
					Get();
					si = new SQLSelectItemExpression(SQLContext);
					expression(out ((SQLSelectItemExpression)si).Expression);
					((SQLSelectItemExpression)si).Alias = alias;
					return;
				case 2:
					si = new SQLSelectItemAllTableColumns(SQLContext);
					dbObject(out ((SQLSelectItemAllTableColumns)si).DatabaseObject);
					// Get() takes the 242 after the object name.
					Get();
					return;
				case 3:
					si = new SQLSelectItemExpression(SQLContext);
					expression(out ((SQLSelectItemExpression)si).Expression);
					// The outer if reads Opt12's node and the inner one reads Opt13's; on 0 the
					// item has no Alias.
					if (GetWayNode().Data == 1)
					{
						alias = new SQLAliasExpressionAlias(SQLContext);
						if (GetWayNode().Data == 1)
						{
							Get();
							((SQLAliasExpressionAlias)alias).AsKeyword = true;
						}
						aliasExpression(alias);
						((SQLSelectItemExpression)si).Alias = alias;
						return;
					}
					return;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}
		
		/// <summary>
		/// Fills a.Alias from Alt6's choice. The caller creates a, so selectItem decides which
		/// alias class it is.
		/// </summary>
		public void aliasExpression(SQLAliasExpression a)
		{
			AstTokenIdentifier id;
			AstTokenString sl;
			switch (GetWayNode().Data)
			{
				case 0:
					identifier(out id);
					a.Alias = id;
					return;
				case 1:
					stringLiteral(out sl);
					a.Alias = sl;
					return;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}
		
		/// <summary>
		/// The nested ifs read Opt14, Opt15 and Opt16 outermost first, but each identifier is
		/// inserted at index 0 in text order, so the list ends up last part first. Example: a, 8,
		/// b, 8, c (Opt14 and Opt15 at 1, Opt16 at 0) gives [c, b, a].
		/// </summary>
		public void dbObject(out SQLDatabaseObject o)
		{
			o = new SQLDatabaseObject(SQLContext);
			AstTokenIdentifier id;
			if (GetWayNode().Data == 1)
			{
				if (GetWayNode().Data == 1)
				{
					if (GetWayNode().Data == 1)
					{
						identifier(out id);
						o.Insert(0, id);
						// Get() takes the token 8 after each qualifier.
						Get();
					}
					identifier(out id);
					o.Insert(0, id);
					Get();
				}
				identifier(out id);
				o.Insert(0, id);
				Get();
			}
			identifier(out id);
			o.Insert(0, id);
		}
		
		/// <summary>
		/// Adds the first source, then one joined source per Iter6 round.
		/// </summary>
		public void tableSource(SQLFromGroup fi)
		{
			SQLFromSource fs;
			subTableSource(out fs);
			fi.Add(fs);
			while (GetWayNode().Data == 1)
			{
				joinedTable(out fs);
				fi.Add(fs);
			}
		}
		
		/// <summary>
		/// Case numbers follow Alt7, and case 0's inner switch follows Alt8. In case 0 the first
		/// Get() takes 238, and the Get() after the inner parse takes 239.
		/// </summary>
		public void subTableSource(out SQLFromSource fs)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					switch (GetWayNode().Data)
					{
						case 0:
							fs = new SQLFromGroup(SQLContext);
							tableSource((SQLFromGroup)fs);
							Get();
							break;
						case 1:
							fs = new SQLFromQuery(SQLContext);
							subSelectStatement(out ((SQLFromQuery)fs).SubQuery);
							Get();
							if (GetWayNode().Data == 1)
							{
								aliasObject(out fs.Alias);
							}
							break;
						default:
							throw new System.Exception("Inadmissible value.");
					}
					break;
				case 1:
					fs = new SQLFromFunction(SQLContext);
					dbObject(out ((SQLFromFunction)fs).Name);
					// This Get() takes 238 before the parameters and the next one takes 239;
					// Params is null when the list is empty.
					Get();
					functionParametersList(out ((SQLFromFunction)fs).Params);
					Get();
					if (GetWayNode().Data == 1)
					{
						aliasObject(out fs.Alias);
					}
					break;
				case 2:
					fs = new SQLFromObject(SQLContext);
					dbObject(out ((SQLFromObject)fs).Name);
					if (GetWayNode().Data == 1)
					{
						aliasObject(out fs.Alias);
					}
					break;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}
		
		/// <summary>
		/// Case numbers follow Alt9.
		/// </summary>
		public void joinedTable(out SQLFromSource js)
		{
			SQLJoinKind JoinKind;
			SQLFromGroup JoinGroup;
			SQLFromSource JoinSource;
			switch (GetWayNode().Data)
			{
				case 0:
					// Get() takes 9; the source joins with JoinKind set to null.
					Get();
					subTableSource(out js);
					js.JoinKind = null;
					return;
				case 1:
					// The two Get() calls take 59 and 129.
					Get();
					Get();
					subTableSource(out js);
					js.JoinKind = new SQLJoinKindCross(SQLContext);
					return;
				case 2:
					JoinKind = null;
					// This switch follows Alt10, the next one Alt11, and the innermost one Alt12.
					switch (GetWayNode().Data)
					{
						case 0:
							switch (GetWayNode().Data)
							{
								case 0:
									Get();
									JoinKind = new SQLJoinKindInner(SQLContext);
									break;
								case 1:
									switch (GetWayNode().Data)
									{
										case 0:
											Get();
											JoinKind = new SQLJoinKindLeft(SQLContext);
											break;
										case 1:
											Get();
											JoinKind = new SQLJoinKindRight(SQLContext);
											break;
										case 2:
											Get();
											JoinKind = new SQLJoinKindFull(SQLContext);
											break;
										default:
											throw new System.Exception("Inadmissible value.");
									}
									// Opt20's node; on 1, Outer is set on the Left, Right or Full
									// kind just built.
									if (GetWayNode().Data == 1)
									{
										Get();
										((SQLJoinKindOuter)JoinKind).Outer = true;
									}
									break;
								default:
									throw new System.Exception("Inadmissible value.");
							}
							break;
						case 1:
							JoinKind = new SQLJoinKindInner(SQLContext);
							break;
						default:
							throw new System.Exception("Inadmissible value.");
					}
					// Takes the 129 that Alt9 expects after the kind, including when Alt10's
					// branch 1 only checked it.
					Get();
					subTableSource(out js);
					// Opt21's node: on 1, the source and every following joined table of the chain
					// go into a new SQLFromGroup, and js is replaced by that group.
					if (GetWayNode().Data == 1)
					{
						JoinGroup = new SQLFromGroup(SQLContext);
						JoinGroup.Add(js);
						js = JoinGroup;
						joinedTable(out JoinSource);
						JoinGroup.Add(JoinSource);
						while (GetWayNode().Data == 1)
						{
							joinedTable(out JoinSource);
							JoinGroup.Add(JoinSource);
						}
					}
					// The kind and the 155 condition are set on js after any grouping, so with a
					// chain they belong to the group rather than its first source. Get() takes
					// 155.
					js.JoinKind = JoinKind;
					Get();
					expressionLogical(out js.JoinOn);
					return;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}
		
		/// <summary>
		/// Opt22's node decides AsKeyword; the identifier follows either way.
		/// </summary>
		public void aliasObject(out SQLAliasObjectAlias a)
		{
			a = new SQLAliasObjectAlias(SQLContext);
			if (GetWayNode().Data == 1)
			{
				Get();
				a.AsKeyword = true;
			}
			identifier(out a.Alias);
		}
		
		/// <summary>
		/// parameters stays null when Opt23 recorded 0; otherwise it holds one or more expressions.
		/// </summary>
		public void functionParametersList(out SQLExpressionList parameters)
		{
			parameters = null;
			if (GetWayNode().Data == 1)
			{
				SQLExpressionItem e;
				expression(out e);
				parameters = new SQLExpressionList(SQLContext);
				parameters.Add(e);
				while (GetWayNode().Data == 1)
				{
					Get();
					expression(out e);
					parameters.Add(e);
				}
			}
		}
		
		/// <summary>
		/// Case numbers follow Alt13.
		/// </summary>
		public void identifier(out AstTokenIdentifier id)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					id = new AstTokenIdentifier(SQLContext, t.val, false);
					return;
				case 1:
					Get();
					// Case 1 drops the first and last characters of the token text and flags the
					// identifier true. Example: a 6-character token text gives its middle 4
					// characters.
					id = new AstTokenIdentifier(SQLContext, t.val.Substring(1, t.val.Length - 2), true);
					return;
				case 2:
					// keywordAsIdentifier consumes the token, so t.val here is that keyword's
					// text.
					keywordAsIdentifier();
					id = new AstTokenIdentifier(SQLContext, t.val, false);
					return;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}
		
		/// <summary>
		/// Get() takes token 7; the text is kept as t.val gives it.
		/// </summary>
		public void stringLiteral(out AstTokenString sl)
		{
			Get();
			sl = new AstTokenString(SQLContext, t.val);
		}
		
		public void expressionList(out SQLExpressionList el)
		{
			el = new SQLExpressionList(SQLContext);
			SQLExpressionItem ei;
			expression(out ei);
			el.Add(ei);
			while (GetWayNode().Data == 1)
			{
				Get();
				expression(out ei);
				el.Add(ei);
			}
		}
		
		/// <summary>
		/// Like expressionLogical but with token 21: one SQLExpressionAnd gathers all operands and
		/// is created only when a 21 appears.
		/// </summary>
		public void expressionAnd(out SQLExpressionItem ei)
		{
			SQLExpressionAnd And = null;
			expressionNot(out ei);
			while (GetWayNode().Data == 1)
			{
				Get();
				if (And == null)
				{
					And = new SQLExpressionAnd(SQLContext);
					And.Add(ei);
				}
				expressionNot(out ei);
				And.Add(ei);
			}
			if (And != null)
			{
				ei = And;
			}
		}
		
		/// <summary>
		/// Case 0 recurses after taking 149, so each 149 adds one SQLExpressionNot layer. For two
		/// 149s before a term the result is Not(Not(term)).
		/// </summary>
		public void expressionNot(out SQLExpressionItem ei)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					expressionNot(out ei);
					ei = new SQLExpressionNot(SQLContext, ei);
					return;
				case 1:
					expressionLogicalTerm(out ei);
					return;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}
		
		public void expressionLogicalTerm(out SQLExpressionItem ei)
		{
			SQLExpressionLikeTemplate ELike;
			SQLExpressionBetween EBetween;
			SQLExpressionIn EIn;
			SQLOperator Op;
			bool HaveNot;
			SQLExpressionConstant TM;
			// Case numbers follow Alt15.
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					expressionLogical(out ei);
					Get();
					ei = new SQLExpressionBrackets(SQLContext, ei);
					return;
				case 1:
					// Alt16's node: case 0 leaves the predicate with no left side, and case 1
					// parses one.
					switch (GetWayNode().Data)
					{
						case 0:
							ei = null;
							break;
						case 1:
							expression(out ei);
							break;
						default:
							throw new System.Exception("Inadmissible value.");
					}
					HaveNot = false;
					// Alt17's node chooses the predicate form.
					switch (GetWayNode().Data)
					{
						case 0:
							Get();
							Op = new SQLOperator(SQLContext, "=");
							TM = new SQLExpressionConstant(SQLContext);
							// Alt18's node chooses the keyword constant.
							switch (GetWayNode().Data)
							{
								case 0:
									Get();
									TM.AddKeyword("True", false, 2);
									break;
								case 1:
									Get();
									TM.AddKeyword("False", false, 2);
									break;
								default:
									throw new System.Exception("Inadmissible value.");
							}
							ei = new SQLExpressionOperatorBinary(SQLContext, ei, Op, TM);
							return;
						case 1:
							comparisonOperator(out Op);
							// Alt19's node chooses between a plain right expression and a
							// quantified subquery.
							switch (GetWayNode().Data)
							{
								case 0:
									ei = new SQLExpressionOperatorBinary(SQLContext, ei, Op);
									expression(out ((SQLExpressionOperatorBinary)ei).RExpression);
									return;
								case 1:
									expressionCompWithSet(ei, Op, out ei);
									return;
								default:
									throw new System.Exception("Inadmissible value.");
							}
						case 2:
							// Get() takes 127, the if reads Opt24's node, and the last Get() takes
							// 150.
							Get();
							if (GetWayNode().Data == 1)
							{
								Get();
								HaveNot = true;
							}
							Get();
							ei = new SQLExpressionIsNull(SQLContext, ei);
							((SQLExpressionIs)ei).HaveNot = HaveNot;
							return;
						case 3:
							// ELike wraps the left side before the optional 149 is read. The Get()
							// after that takes 136, and LikeOperator is always set to "Like".
							ELike = new SQLExpressionLikeTemplate(SQLContext, ei);
							ei = ELike;
							if (GetWayNode().Data == 1)
							{
								Get();
								ELike.HaveNot = true;
							}
							Get();
							ELike.LikeOperator = "Like";
							expression(out ELike.Like);
							// Opt26's node: on 1, Get() takes 88 and the escape expression
							// follows.
							if (GetWayNode().Data == 1)
							{
								Get();
								expression(out ELike.Escape);
							}
							return;
						case 4:
							EBetween = new SQLExpressionBetween(SQLContext, ei);
							EBetween.LExpression = ei;
							ei = EBetween;
							// Opt27's node; after it, Get() takes 30 before Min and 21 between Min
							// and Max.
							if (GetWayNode().Data == 1)
							{
								Get();
								EBetween.HaveNot = true;
							}
							Get();
							expression(out EBetween.Min);
							Get();
							expression(out EBetween.Max);
							return;
						case 5:
							// Opt28's node; after it, Get() takes 115 and 238, the switch reads
							// Alt20, and the final Get() takes 239.
							if (GetWayNode().Data == 1)
							{
								Get();
								HaveNot = true;
							}
							Get();
							Get();
							EIn = null;
							switch (GetWayNode().Data)
							{
								case 0:
									EIn = new SQLExpressionInSubQuery(SQLContext, ei);
									subSelectStatement(out ((SQLExpressionInSubQuery)EIn).SubQuery);
									break;
								case 1:
									EIn = new SQLExpressionInSet(SQLContext, ei);
									expressionList(out ((SQLExpressionInSet)EIn).SetItems);
									break;
								default:
									throw new System.Exception("Inadmissible value.");
							}
							EIn.HaveNot = HaveNot;
							ei = EIn;
							Get();
							return;
						default:
							throw new System.Exception("Inadmissible value.");
					}
				case 2:
					// The first two Get() calls take 93 and 238, and the last one takes 239.
					Get();
					Get();
					ei = new SQLExpressionExists(SQLContext);
					subSelectStatement(out ((SQLExpressionExists)ei).SubQuery);
					Get();
					return;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}
		
		/// <summary>
		/// Nine cases with the same body, following Alt21; the SQLOperator text is whatever t.val
		/// holds after the Get().
		/// </summary>
		public void comparisonOperator(out SQLOperator o)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					break;
				case 1:
					Get();
					break;
				case 2:
					Get();
					break;
				case 3:
					Get();
					break;
				case 4:
					Get();
					break;
				case 5:
					Get();
					break;
				case 6:
					Get();
					break;
				case 7:
					Get();
					break;
				case 8:
					Get();
					break;
				default:
					throw new System.Exception("Inadmissible value.");
			}
			o = new SQLOperator(SQLContext, t.val);
		}
		
		public void expressionCompWithSet(SQLExpressionItem e, SQLOperator o, out SQLExpressionItem ei)
		{
			// CWS starts at All and every case overwrites it. The Get() after the switch takes
			// 238, and the one after the subquery takes 239.
			SQLCompareWithSet CWS = SQLCompareWithSet.All;
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					CWS = SQLCompareWithSet.All;
					break;
				case 1:
					Get();
					CWS = SQLCompareWithSet.Some;
					break;
				case 2:
					Get();
					CWS = SQLCompareWithSet.Any;
					break;
				default:
					throw new System.Exception("Inadmissible value.");
			}
			Get();
			ei = new SQLExpressionCompWithSubQuery(SQLContext, e, o);
			subSelectStatement(out ((SQLExpressionCompWithSubQuery)ei).SubQuery);
			Get();
			((SQLExpressionCompWithSet)ei).CompareType = CWS;
		}
		
		/// <summary>
		/// Left-leaning: each round wraps the tree built so far as the left side of a new
		/// SQLExpressionOperatorBinary. Example: a op b op c gives ((a op b) op c).
		/// </summary>
		public void expressionAdd(out SQLExpressionItem ei)
		{
			expressionFactor(out ei);
			while (GetWayNode().Data == 1)
			{
				switch (GetWayNode().Data)
				{
					case 0:
						Get();
						break;
					case 1:
						Get();
						break;
					case 2:
						Get();
						break;
					default:
						throw new System.Exception("Inadmissible value.");
				}
				// Read before expressionFactor runs, while t.val still holds the operator token.
				SQLOperator Op = new SQLOperator(SQLContext, t.val);
				ei = new SQLExpressionOperatorBinary(SQLContext, ei, Op);
				expressionFactor(out ((SQLExpressionOperatorBinary)ei).RExpression);
			}
		}
		
		/// <summary>
		/// Same loop as expressionAdd one level down, reading Iter12 and Alt24 nodes and using
		/// unary operands.
		/// </summary>
		public void expressionFactor(out SQLExpressionItem ei)
		{
			expressionUnary(out ei);
			while (GetWayNode().Data == 1)
			{
				switch (GetWayNode().Data)
				{
					case 0:
						Get();
						break;
					case 1:
						Get();
						break;
					case 2:
						Get();
						break;
					default:
						throw new System.Exception("Inadmissible value.");
				}
				SQLOperator Op = new SQLOperator(SQLContext, t.val);
				ei = new SQLExpressionOperatorBinary(SQLContext, ei, Op);
				expressionUnary(out ((SQLExpressionOperatorBinary)ei).RExpression);
			}
		}
		
		/// <summary>
		/// Case 0 takes one prefix token and recurses, so two prefixes before x give
		/// Prefix(Prefix(x)), each with its own t.val.
		/// </summary>
		public void expressionUnary(out SQLExpressionItem ei)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					switch (GetWayNode().Data)
					{
						case 0:
							Get();
							break;
						case 1:
							Get();
							break;
						case 2:
							Get();
							break;
						default:
							throw new System.Exception("Inadmissible value.");
					}
					// The prefix object is built from t.val before the recursive call moves on to
					// later tokens.
					ei = new SQLExpressionOperatorPrefix(SQLContext, t.val);
					expressionUnary(out ((SQLExpressionExpressionItem)ei).LExpression);
					return;
				case 1:
					expressionTerm(out ei);
					return;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}
		
		/// <summary>
		/// Case numbers 0 to 13 follow Alt27's branch order. Cases 9 and 10 build parameters with
		/// the symbols "?" and ":", naming them from Opt29 and Alt28.
		/// </summary>
		public void expressionTerm(out SQLExpressionItem ei)
		{
			AstTokenIdentifier id;
			// Case numbers follow Alt27.
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					expression(out ei);
					Get();
					ei = new SQLExpressionBrackets(SQLContext, ei);
					return;
				case 1:
					constant(out ei);
					return;
				case 2:
					ei = new SQLExpressionColumn(SQLContext);
					dbColumn(out ((SQLExpressionColumn)ei).Column);
					return;
				case 3:
					SQLFunction(out ei);
					return;
				case 4:
					// Case 4 creates the SQLExpressionSelect first; then Get() takes 238 and the
					// closing Get() takes 239.
					ei = new SQLExpressionSelect(SQLContext);
					Get();
					subSelectStatement(out ((SQLExpressionSelect)ei).SubQuery);
					Get();
					return;
				case 5:
					caseFunction(out ei);
					return;
				case 6:
					castFunction(out ei);
					return;
				case 7:
					numericValueFunction(out ei);
					return;
				case 8:
					substringFunction(out ei);
					return;
				case 9:
					Get();
					ei = new SQLExpressionParameter(SQLContext);
					((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, "?");
					// Opt29's node; without a number the parameter has no Name.
					if (GetWayNode().Data == 1)
					{
						Get();
						((SQLExpressionParameter)ei).Name = new AstTokenNumber(SQLContext, t.val);
					}
					return;
				case 10:
					Get();
					ei = new SQLExpressionParameter(SQLContext);
					((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, ":");
					// Alt28's node chooses between an identifier name and a number name.
					switch (GetWayNode().Data)
					{
						case 0:
							identifier(out id);
							((SQLExpressionParameter)ei).Name = id;
							break;
						case 1:
							Get();
							((SQLExpressionParameter)ei).Name = new AstTokenNumber(SQLContext, t.val);
							break;
						default:
							throw new System.Exception("Inadmissible value.");
					}
					return;
				case 11:
					extractExpression(out ei);
					return;
				case 12:
					// Cases 12 and 13 share strFuncFunction and differ only in the builtin name.
					strFuncFunction("Left", out ei);
					return;
				case 13:
					strFuncFunction("Right", out ei);
					return;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}
		
		/// <summary>
		/// Builds an SQLExpressionFunction named by the given builtin with exactly one parameter.
		/// The first two Get() calls take the 600 or 601 token and 238, and the last one takes 239.
		/// </summary>
		private void strFuncFunction(string name, out SQLExpressionItem ei)
		{
			Get();
			Get();
			SQLExpressionItem e;
			expression(out e);
			SQLExpressionFunction f = new SQLExpressionFunction(SQLContext);
			f.Name = new SQLQualifiedName(SQLContext);
			f.Name.AddBuiltin(name);
			f.Params = new SQLExpressionList(SQLContext);
			f.Params.Add(e);
			ei = f;
			Get();
		}
		
		/// <summary>
		/// Case numbers follow Alt29.
		/// </summary>
		public void constant(out SQLExpressionItem ei)
		{
			ei = new SQLExpressionConstant(SQLContext);
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					((SQLExpressionConstant)ei).AddNumber(t.val, false, 2);
					return;
				case 1:
					Get();
					((SQLExpressionConstant)ei).AddNumber(t.val, false, 2);
					return;
				case 2:
					Get();
					((SQLExpressionConstant)ei).AddKeyword("Null", false, 2);
					return;
				case 3:
					AstTokenString sl;
					stringLiteral(out sl);
					((SQLExpressionConstant)ei).Add(sl);
					return;
				case 4:
					Get();
					((SQLExpressionConstant)ei).AddNumber(t.val, false, 2);
					return;
				case 5:
					Get();
					((SQLExpressionConstant)ei).AddString(t.val, false, 2);
					return;
				case 6:
					Get();
					((SQLExpressionConstant)ei).AddKeyword("Current_TimeStamp", false, 2);
					return;
				case 7:
					Get();
					((SQLExpressionConstant)ei).AddKeyword("Current_User", false, 2);
					return;
				case 8:
					Get();
					((SQLExpressionConstant)ei).AddKeyword("Session_User", false, 2);
					return;
				case 9:
					Get();
					((SQLExpressionConstant)ei).AddKeyword("System_User", false, 2);
					return;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}
		
		/// <summary>
		/// Like dbObject with one more level (Opt30 to Opt33): up to five identifiers, stored last
		/// part first because each is inserted at index 0.
		/// </summary>
		public void dbColumn(out SQLObjectColumn c)
		{
			c = new SQLObjectColumn(SQLContext);
			AstTokenIdentifier id;
			if (GetWayNode().Data == 1)
			{
				if (GetWayNode().Data == 1)
				{
					if (GetWayNode().Data == 1)
					{
						if (GetWayNode().Data == 1)
						{
							identifier(out id);
							c.Insert(0, id);
							Get();
						}
						identifier(out id);
						c.Insert(0, id);
						Get();
					}
					identifier(out id);
					c.Insert(0, id);
					Get();
				}
				identifier(out id);
				c.Insert(0, id);
				Get();
			}
			identifier(out id);
			c.Insert(0, id);
		}
		
		/// <summary>
		/// The first switch follows Alt30, the Get() after it takes 238, the second switch follows
		/// Alt31, and the final Get() takes 239.
		/// </summary>
		public void SQLFunction(out SQLExpressionItem ei)
		{
			SQLQualifiedName qn;
			SQLExpressionList Params;
			SQLAggregateParamPrefix AP = SQLAggregateParamPrefix.All;
			switch (GetWayNode().Data)
			{
				case 0:
					builtinFunctionName(out qn);
					break;
				case 1:
					qualifiedName(out qn);
					break;
				default:
					throw new System.Exception("Inadmissible value.");
			}
			Get();
			switch (GetWayNode().Data)
			{
				case 0:
					// Case 0 takes 240 and builds an SQLExpressionAggregate with only a name.
					Get();
					ei = new SQLExpressionAggregate(SQLContext);
					((SQLExpressionAggregate)ei).Name = qn;
					break;
				case 1:
					// Opt34's node, then Alt32's; without a prefix, AP stays All.
					if (GetWayNode().Data == 1)
					{
						switch (GetWayNode().Data)
						{
							case 0:
								Get();
								break;
							case 1:
								Get();
								AP = SQLAggregateParamPrefix.Distinct;
								break;
							default:
								throw new System.Exception("Inadmissible value.");
						}
					}
					functionParametersList(out Params);
					// SQLContext decides from the name alone whether this is an aggregate. Only
					// aggregates get AggregateNormalize and the Prefix; an SQLExpressionFunction
					// receives just the name and Params.
					if (SQLContext.IsNameOfPrefixedAggregate(qn) || SQLContext.IsNameOfAggregate(qn) || SQLContext.IsNameOfCustomAggregate(qn))
					{
						ei = new SQLExpressionAggregate(SQLContext);
						((SQLExpressionAggregate)ei).Name = qn;
						SQLContext.AggregateNormalize(((SQLExpressionAggregate)ei).Name);
						((SQLExpressionAggregate)ei).Prefix = AP;
						((SQLExpressionAggregate)ei).Params = Params;
					}
					else
					{
						ei = new SQLExpressionFunction(SQLContext);
						((SQLExpressionFunction)ei).Name = qn;
						((SQLExpressionFunction)ei).Params = Params;
					}
					break;
				default:
					throw new System.Exception("Inadmissible value.");
			}
			Get();
		}
		
		/// <summary>
		/// ECF is assigned to ei before any token is read; the first Get() takes 37 and the last
		/// one takes 86.
		/// </summary>
		public void caseFunction(out SQLExpressionItem ei)
		{
			SQLExpressionCaseFunction ECF = new SQLExpressionCaseFunction(SQLContext);
			ei = ECF;
			Get();
			SQLCaseFunctionItem CFI;
			// Alt33's node: case 0 reads a value then expression tests, and case 1 reads logical
			// tests without a value. In each pair the two Get() calls take 229 and 204.
			switch (GetWayNode().Data)
			{
				case 0:
					expression(out ECF.Value);
					CFI = new SQLCaseFunctionItem(SQLContext);
					ECF.Add(CFI);
					Get();
					expression(out CFI.Test);
					Get();
					expression(out CFI.Result);
					// Iter13's marks, one per further pair.
					while (GetWayNode().Data == 1)
					{
						CFI = new SQLCaseFunctionItem(SQLContext);
						ECF.Add(CFI);
						Get();
						expression(out CFI.Test);
						Get();
						expression(out CFI.Result);
					}
					break;
				case 1:
					CFI = new SQLCaseFunctionItem(SQLContext);
					ECF.Add(CFI);
					Get();
					expressionLogical(out CFI.Test);
					Get();
					expression(out CFI.Result);
					while (GetWayNode().Data == 1)
					{
						CFI = new SQLCaseFunctionItem(SQLContext);
						ECF.Add(CFI);
						Get();
						expressionLogical(out CFI.Test);
						Get();
						expression(out CFI.Result);
					}
					break;
				default:
					throw new System.Exception("Inadmissible value.");
			}
			// Opt35's node; on 1, Get() takes 85 and the default expression follows.
			if (GetWayNode().Data == 1)
			{
				Get();
				expression(out ECF.ElseExpression);
			}
			Get();
		}
		
		/// <summary>
		/// The Get() calls take 38 and 238, then 24 between the expression and the type, and 239 at
		/// the end.
		/// </summary>
		public void castFunction(out SQLExpressionItem ei)
		{
			SQLExpressionCast ec = new SQLExpressionCast(SQLContext);
			ei = ec;
			Get();
			Get();
			expression(out ec.LExpression);
			Get();
			this.SQLType(out ec.CastToType);
			Get();
		}
		
		public void numericValueFunction(out SQLExpressionItem ei)
		{
			extractExpression(out ei);
		}
		
		/// <summary>
		/// Params gets the first expression, the expression after 103 and, when Opt36 recorded 1, a
		/// third one. The Get() calls take 200, 238, 103, the optional 100 and 239.
		/// </summary>
		public void substringFunction(out SQLExpressionItem ei)
		{
			Get();
			Get();
			SQLExpressionItem e;
			expression(out e);
			ei = new SQLExpressionFunctionSubString(SQLContext);
			((SQLExpressionFunctionSubString)ei).Params = new SQLExpressionList(SQLContext);
			((SQLExpressionFunctionSubString)ei).Params.Add(e);
			Get();
			expression(out e);
			((SQLExpressionFunctionSubString)ei).Params.Add(e);
			if (GetWayNode().Data == 1)
			{
				Get();
				expression(out e);
				((SQLExpressionFunctionSubString)ei).Params.Add(e);
			}
			Get();
		}
		
		/// <summary>
		/// Rebuilds the extract form as a token list rather than a function object. Example: for
		/// field F and expression e, the list holds builtin "Extract", "(", keyword F, a space,
		/// keyword "From", a space, e and ")". The four Get() calls take 95, 238, 103 and 239 in
		/// that order.
		/// </summary>
		public void extractExpression(out SQLExpressionItem ei)
		{
			AstNodeWithList l = new AstNodeWithList(SQLContext);
			ei = new SQLExpressionNodeList(SQLContext);
			((SQLExpressionNodeList)ei).Items = l;
			Get();
			l.AddBuiltin("Extract");
			Get();
			l.AddSymbol("(");
			AstTokenKeyword kw;
			extractField(out kw);
			l.Add(kw);
			l.AddSpace();
			Get();
			l.AddKeyword("From");
			l.AddSpace();
			SQLExpressionItem fe;
			expression(out fe);
			l.Add(fe);
			Get();
			l.AddSymbol(")");
		}
		
		/// <summary>
		/// Case numbers follow Alt34.
		/// </summary>
		public void extractField(out AstTokenKeyword kw)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					datetimeField(out kw);
					return;
				case 1:
					timeZoneField(out kw);
					return;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}
		
		/// <summary>
		/// Case numbers follow Alt35; case 1 yields the "Second" keyword.
		/// </summary>
		public void datetimeField(out AstTokenKeyword kw)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					nonSecondDatetimeField(out kw);
					return;
				case 1:
					Get();
					kw = new AstTokenKeyword(SQLContext, "Second");
					return;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}
		
		public void timeZoneField(out AstTokenKeyword kw)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					kw = new AstTokenKeyword(SQLContext, "TimeZone_Hour");
					return;
				case 1:
					Get();
					kw = new AstTokenKeyword(SQLContext, "TimeZone_Minute");
					return;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}
		
		/// <summary>
		/// Case numbers follow Alt37; the keyword text is fixed per case, not taken from t.val.
		/// </summary>
		public void nonSecondDatetimeField(out AstTokenKeyword kw)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					kw = new AstTokenKeyword(SQLContext, "Year");
					return;
				case 1:
					Get();
					kw = new AstTokenKeyword(SQLContext, "Month");
					return;
				case 2:
					Get();
					kw = new AstTokenKeyword(SQLContext, "Day");
					return;
				case 3:
					Get();
					kw = new AstTokenKeyword(SQLContext, "Hour");
					return;
				case 4:
					Get();
					kw = new AstTokenKeyword(SQLContext, "Minute");
					return;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}
		
		/// <summary>
		/// User type: a qualified name stored in TypeName.
		/// </summary>
		public void SQLTypeUser(out SQLType t)
		{
			t = new SQLTypeUser(SQLContext);
			qualifiedName(out ((SQLTypeUser)t).TypeName);
		}
		
		/// <summary>
		/// The loop reads Iter15's marks, and each part is inserted at index 0 after its token 8 is
		/// taken, so the name ends up last part first. Example: x, 8, y, 8, z gives [z, y, x].
		/// </summary>
		public void qualifiedName(out SQLQualifiedName qn)
		{
			qn = new SQLQualifiedName(SQLContext);
			AstTokenIdentifier id;
			while (GetWayNode().Data == 1)
			{
				identifier(out id);
				Get();
				qn.Insert(0, id);
			}
			identifier(out id);
			qn.Insert(0, id);
		}
		

		/// <summary>
		/// The outer switch follows Alt38, the second switch Alt39, and each inner switch the Alt
		/// of its group. Keywords are added as fixed text; only numbers come from t.val.
		/// </summary>
		public void SQLType(out SQLType st)
		{
			SQLTypeStandard SQLst;
			AstNodeWithList l;
			switch (GetWayNode().Data)
			{
				case 0:
					this.SQLTypeUser(out st);
					return;
				case 1:
					SQLst = new SQLTypeStandard(SQLContext);
					l = new AstNodeWithList(SQLContext);
					SQLst.Tokens = l;
					st = SQLst;
					switch (GetWayNode().Data)
					{
						case 0:
							switch (GetWayNode().Data)
							{
								case 0:
									Get();
									l.AddKeyword("Int");
									break;
								case 1:
									Get();
									l.AddKeyword("Integer");
									break;
								case 2:
									Get();
									l.AddKeyword("SmallInt");
									break;
								case 3:
									Get();
									l.AddKeyword("Real");
									break;
								case 4:
									Get();
									Get();
									l.AddKeyword("Double");
									l.AddKeyword("Precision");
									break;
								case 5:
									Get();
									l.AddKeyword("Date");
									break;
								default:
									throw new System.Exception("Inadmissible value.");
							}
							break;
						case 1:
							switch (GetWayNode().Data)
							{
								case 0:
									// Opt37's node, then Alt42's, then Opt38's.
									if (GetWayNode().Data == 1)
									{
										Get();
										l.AddKeyword("National");
										l.AddSpace(2);
									}
									switch (GetWayNode().Data)
									{
										case 0:
											Get();
											l.AddKeyword("Char");
											break;
										case 1:
											Get();
											l.AddKeyword("Character");
											break;
										default:
											throw new System.Exception("Inadmissible value.");
									}
									if (GetWayNode().Data == 1)
									{
										Get();
										l.AddKeyword("Varying", true);
									}
									break;
								case 1:
									Get();
									l.AddKeyword("VarChar");
									break;
								case 2:
									Get();
									l.AddKeyword("NChar");
									if (GetWayNode().Data == 1)
									{
										Get();
										l.AddKeyword("Varying", true);
									}
									break;
								case 3:
									Get();
									l.AddKeyword("Bit");
									if (GetWayNode().Data == 1)
									{
										Get();
										l.AddKeyword("Varying", true);
									}
									break;
								case 4:
									Get();
									l.AddKeyword("Float");
									break;
								default:
									throw new System.Exception("Inadmissible value.");
							}
							// Opt41's node: the first two Get() calls take 238 and the number,
							// whose t.val is added before the third Get() takes 239.
							if (GetWayNode().Data == 1)
							{
								Get();
								Get();
								l.AddSymbol("(");
								l.AddNumber(t.val);
								l.AddSymbol(")");
								Get();
							}
							break;
						case 2:
							switch (GetWayNode().Data)
							{
								case 0:
									Get();
									l.AddKeyword("Decimal");
									break;
								case 1:
									Get();
									l.AddKeyword("Dec");
									break;
								case 2:
									Get();
									l.AddKeyword("Numeric");
									break;
								default:
									throw new System.Exception("Inadmissible value.");
							}
							// Opt42's node, with Opt43's inside it for the optional second number
							// after token 9.
							if (GetWayNode().Data == 1)
							{
								Get();
								Get();
								l.AddSymbol("(");
								l.AddNumber(t.val);
								if (GetWayNode().Data == 1)
								{
									Get();
									Get();
									l.AddSymbol(",");
									l.AddNumber(t.val);
								}
								l.AddSymbol(")");
								Get();
							}
							break;
						case 3:
							switch (GetWayNode().Data)
							{
								case 0:
									Get();
									l.AddKeyword("Time");
									break;
								case 1:
									Get();
									l.AddKeyword("TimeStamp");
									break;
								default:
									throw new System.Exception("Inadmissible value.");
							}
							if (GetWayNode().Data == 1)
							{
								Get();
								Get();
								l.AddSymbol("(");
								l.AddNumber(t.val);
								l.AddSymbol(")");
								Get();
							}
							// Opt45's node: three Get() calls for 232, 205 and 236.
							if (GetWayNode().Data == 1)
							{
								Get();
								Get();
								Get();
								l.AddKeyword("With", true);
								l.AddKeyword("Time", true);
								l.AddKeyword("Zone", true);
							}
							break;
						case 4:
							// Get() takes 125 and the switch reads Alt45; in case 0, the Get()
							// between the two fields takes 209.
							Get();
							l.AddKeyword("Interval");
							l.AddSpace(2);
							switch (GetWayNode().Data)
							{
								case 0:
									startField(l);
									Get();
									l.AddSpace(2);
									l.AddKeyword("To", true);
									l.AddSpace(2);
									endField(l);
									break;
								case 1:
									singleDatetimeField(l);
									break;
								default:
									throw new System.Exception("Inadmissible value.");
							}
							break;
						default:
							throw new System.Exception("Inadmissible value.");
					}
					break;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}
		
		/// <summary>
		/// A non-second field keyword, then Opt46's node for an optional number in parentheses.
		/// </summary>
		public void startField(AstNodeWithList l)
		{
			AstTokenKeyword kw;
			nonSecondDatetimeField(out kw);
			l.Add(kw);
			if (GetWayNode().Data == 1)
			{
				Get();
				Get();
				l.AddSymbol("(");
				l.AddNumber(t.val);
				l.AddSymbol(")");
				Get();
			}
		}
		
		/// <summary>
		/// Case numbers follow Alt46; case 1 adds "Second" and reads Opt47's node.
		/// </summary>
		public void endField(AstNodeWithList l)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					AstTokenKeyword kw;
					nonSecondDatetimeField(out kw);
					l.Add(kw);
					return;
				case 1:
					Get();
					l.AddKeyword("Second");
					if (GetWayNode().Data == 1)
					{
						Get();
						Get();
						l.AddSymbol("(");
						l.AddNumber(t.val);
						l.AddSymbol(")");
						Get();
					}
					return;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}
		
		/// <summary>
		/// Case numbers follow Alt47. Case 0 reads Opt48's node; case 1 reads Opt49's and, inside
		/// it, Opt50's for a second number.
		/// </summary>
		public void singleDatetimeField(AstNodeWithList l)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					AstTokenKeyword kw;
					nonSecondDatetimeField(out kw);
					l.Add(kw);
					if (GetWayNode().Data == 1)
					{
						Get();
						Get();
						l.AddSymbol("(");
						l.AddNumber(t.val);
						l.AddSymbol(")");
						Get();
					}
					break;
				case 1:
					Get();
					l.AddKeyword("Second");
					if (GetWayNode().Data == 1)
					{
						Get();
						Get();
						l.AddSymbol("(");
						l.AddNumber(t.val);
						if (GetWayNode().Data == 1)
						{
							Get();
							Get();
							l.AddSymbol(",");
							l.AddNumber(t.val);
						}
						l.AddSymbol(")");
						Get();
					}
					break;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}
		
		/// <summary>
		/// Case numbers follow Alt48; each case takes one token and adds a fixed builtin name.
		/// </summary>
		public void builtinFunctionName(out SQLQualifiedName qn)
		{
			qn = new SQLQualifiedName(SQLContext);
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					qn.AddBuiltin("Position");
					return;
				case 1:
					Get();
					qn.AddBuiltin("Char_Length");
					return;
				case 2:
					Get();
					qn.AddBuiltin("Character_Length");
					return;
				case 3:
					Get();
					qn.AddBuiltin("Octet_Length");
					return;
				case 4:
					Get();
					qn.AddBuiltin("Bit_Length");
					return;
				case 5:
					Get();
					qn.AddBuiltin("Extract");
					return;
				case 6:
					Get();
					qn.AddBuiltin("SubString");
					return;
				case 7:
					Get();
					qn.AddBuiltin("Upper");
					return;
				case 8:
					Get();
					qn.AddBuiltin("Lower");
					return;
				case 9:
					Get();
					qn.AddBuiltin("Convert");
					return;
				case 10:
					Get();
					qn.AddBuiltin("Translate");
					return;
				case 11:
					Get();
					qn.AddBuiltin("Trim");
					return;
				case 12:
					Get();
					qn.AddBuiltin("Current_Time");
					return;
				case 13:
					Get();
					qn.AddBuiltin("Current_Timestamp");
					return;
				case 14:
					Get();
					qn.AddBuiltin("NullIf");
					return;
				case 15:
					Get();
					qn.AddBuiltin("Coalesce");
					return;
				case 16:
					Get();
					qn.AddBuiltin("Left");
					return;
				case 17:
					Get();
					qn.AddBuiltin("Right");
					return;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}
		
		/// <summary>
		/// Seven cases with the same body, following Alt49; the caller reads the keyword's text
		/// from t.val.
		/// </summary>
		public void keywordAsIdentifier()
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					return;
				case 1:
					Get();
					return;
				case 2:
					Get();
					return;
				case 3:
					Get();
					return;
				case 4:
					Get();
					return;
				case 5:
					Get();
					return;
				case 6:
					Get();
					return;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}


		/// <summary>
		/// Each WayCalc override routes to the same grammar rule as the building override after it,
		/// so the nodes one records are the ones the other reads.
		/// </summary>
		public override void ParseSelectWayCalc(WayPointList ways)
		{
			this.selectStatementWayCalc(ways);
		}

		/// <summary>
		/// Builds through selectStatement, which has no Opt1 step, matching ParseSelectWayCalc.
		/// </summary>
		public override SQLSelectStatement ParseSelect()
		{
			SQLSelectStatement t;
			this.selectStatement(out t);
			return t;
		}

		public override void ParseSubQueryWayCalc(WayPointList ways)
		{
			this.subSelectStatementWayCalc(ways);
		}

		public override SQLSubSelectStatement ParseSubQuery()
		{
			SQLSubSelectStatement t;
			this.subSelectStatement(out t);
			return t;
		}

		/// <summary>
		/// Object names go through dbObject, so they have at most four identifiers.
		/// </summary>
		public override void ParseObjectNameWayCalc(WayPointList ways)
		{
			this.dbObjectWayCalc(ways);
		}

		public override SQLDatabaseObject ParseObjectName()
		{
			SQLDatabaseObject t;
			this.dbObject(out t);
			return t;
		}

		public override void ParseExpressionWayCalc(WayPointList ways)
		{
			this.expressionWayCalc(ways);
		}

		public override SQLExpressionItem ParseExpression()
		{
			SQLExpressionItem t;
			this.expression(out t);
			return t;
		}

		public override void ParseSelectItemWayCalc(WayPointList ways)
		{
			this.selectItemWayCalc(ways);
		}

		public override SQLSelectItem ParseSelectItem()
		{
			SQLSelectItem t;
			this.selectItem(out t);
			return t;
		}

		public override void ParseLogicalExpressionWayCalc(WayPointList ways)
		{
			this.expressionLogicalWayCalc(ways);
		}

		public override SQLExpressionItem ParseLogicalExpression()
		{
			SQLExpressionItem t;
			this.expressionLogical(out t);
			return t;
		}

		/// <summary>
		/// Covers a single source only: subTableSourceWayCalc does not include Iter6, so joins
		/// after the source fall outside this entry point.
		/// </summary>
		public override void ParseFromSourceWayCalc(WayPointList ways)
		{
			this.subTableSourceWayCalc(ways);
		}

		public override SQLFromSource ParseFromSource()
		{
			SQLFromSource t;
			this.subTableSource(out t);
			return t;
		}

		public override void ParseIdentifierWayCalc(WayPointList ways)
		{
			this.identifierWayCalc(ways);
		}

		public override AstTokenIdentifier ParseIdentifier()
		{
			AstTokenIdentifier t;
			this.identifier(out t);
			return t;
		}
	}
}
