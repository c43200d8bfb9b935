/*
 * Parses select statements in two passes over one grammar. The methods ending in WayCalc, with the
 * OptN, IterN and AltN helpers they call, follow every way the input could match. They carry a
 * WayPointList of live way points and use AddWayNode to record the choice each point took at every
 * optional part, repetition and alternative. The builder methods of the same names without the
 * suffix then walk the grammar again. They read the recorded choices back through GetWayNode() and
 * build SQLSelectStatement, expression, table-source and type nodes. So every if, while and switch
 * in a builder has to test the same indexes, in the same order, that its WayCalc counterpart
 * records, and each public Parse override pairs one WayCalc entry with the builder of the same
 * rule.
 */
using System;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Every helper below has the same shape. It returns at once on an empty list and borrows
    /// scratch lists from Helpers.WayPointListCache inside try/finally, so they go back to the pool
    /// even when a nested rule throws. It leaves ends holding the union of the way points that
    /// survived each choice. Every AST node the builders create gets the SQLContext passed to the
    /// constructor.
    /// </summary>
    internal class SQLiteParser : BaseParser
    {
        public SQLiteParser(BaseScanner scanner, BaseSQLContext sqlContext) : base(scanner, sqlContext)
        {
        }

        /// <summary>
        /// Optional token 21 after the whole statement. We0 takes a copy of the incoming points
        /// tagged with choice 0 (skip), while ends tries choice 1 and has to consume 21. Afterwards
        /// ends holds both outcomes, so SQLite() can later read 0 or 1 at this spot. Example: one
        /// incoming point with 21 next leaves two points, one per choice. Opt4 accepts the same
        /// token at the end of selectStatementWayCalc, so a single trailing 21 can be matched by
        /// either option.
        /// </summary>
        protected void Opt1(WayPointList ends)
        {
            // With no live way point there is no path to extend, and returning here also avoids a
            // round trip to the list pool.
            if (ends.Count == 0)
                return;

            // We0 is borrowed from the pool. It has to be handed back by the Put in the finally
            // block and must not be kept after that.
            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                // The skip choice goes on the copy before ends is touched, so the skip path
                // survives whether or not 21 is present.
                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 21))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 21);
                }

                // AddFrom merges and does not replace. ends keeps the points that took the option
                // and gains the skip points from We0.
                ends.AddFrom(We0);
            }
            finally
            {
                // This runs even if Expect or a nested rule throws, so the pool does not lose the
                // list.
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional clause that starts with token 22. orderByClauseWayCalc expects 22 itself, so
        /// the check here only decides whether to try the option. selectStatement reads this choice
        /// in its first test and calls orderByClause on 1.
        /// </summary>
        protected void Opt2(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 22))
                {
                    AddWayNode(ends, 1);
                    orderByClauseWayCalc(ends);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional part that starts with token 28. limitClauseWayCalc expects the 28 itself.
        /// selectStatement reads this choice in its second test and fills the extender's Limit on
        /// 1.
        /// </summary>
        protected void Opt3(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 28))
                {
                    AddWayNode(ends, 1);
                    limitClauseWayCalc(ends);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Second optional trailing 21, this one inside selectStatementWayCalc, so selectStatement
        /// consumes it in its third test. subSelectStatementWayCalc has no such option, so a nested
        /// query never takes a 21 here.
        /// </summary>
        protected void Opt4(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 21))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 21);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Zero or more further query terms, each joined by an operator. We0 starts as a copy
        /// tagged 0 (no more terms). Each round that finds 30, 32 or 33 records 1, parses the
        /// operator in Alt1 and another subquery, and then ListAddWithWayNode adds the points that
        /// just finished the round to We0, tagged 0. Trace for two extra terms: a surviving path
        /// records 1, Alt1's index, the term, 1, Alt1's index, the term, 0, which is what
        /// queryExpression's while loop reads before it stops.
        /// </summary>
        protected void Iter1(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                // The do-while exits only once ends is empty. A round in which no point can go on
                // has to leave ends with nothing in it; by then the finished paths are already
                // kept in We0.
                do
                {
                    if (CheckLAToken(ends, 30, 32, 33))
                    {
                        AddWayNode(ends, 1);
                        Alt1(ends);
                        subQueryExpressionWayCalc(ends);
                        ListAddWithWayNode(We0, ends, 0);
                    }
                }
                while (ends.Count != 0);

                // ends is empty when the loop exits, so MoveFrom hands back exactly the stop
                // points gathered in We0.
                ends.MoveFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Three operator branches: index 0 is token 30 followed by Opt5, index 1 is 32, index 2 is
        /// 33. queryExpression maps these indexes to the operator names Union, Except and
        /// Intersect, and maps Opt5's choice 1 to All = true. Points that survive any branch are
        /// gathered in We1 and become the new ends.
        /// </summary>
        protected void Alt1(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                // The input is moved into We0 and copied back into ends before each branch. Every
                // branch therefore starts from the same set, and a branch that fails leaves
                // nothing behind for the next one.
                We0.MoveFrom(ends);
                
                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 30))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 30);
                        Opt5(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 32))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 32);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 33))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 33);
                        We1.AddFrom(ends);
                    }

                    // ends becomes the union of all branches. A branch whose lookahead did not
                    // match contributed nothing to We1.
                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional token 31 after 30. The skip choice is recorded only when CheckLAToken finds 36
        /// next, the first token selectClauseWayCalc expects, so skipping is dropped where no new
        /// query term can follow.
        /// </summary>
        protected void Opt5(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                if (CheckLAToken(We0, 36))
                {
                    AddWayNode(We0, 0);
                }

                if (CheckLAToken(ends, 31))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 31);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Further order-by items after the first, each introduced by token 24, the separator every
        /// list rule in this class uses. orderByClause reads 1 for each extra item and 0 to stop,
        /// and consumes the 24 with Get before calling orderByItem.
        /// </summary>
        protected void Iter2(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                do
                {
                    if (CheckLAToken(ends, 24))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 24);
                        orderByItemWayCalc(ends);
                        ListAddWithWayNode(We0, ends, 0);
                    }
                }
                while (ends.Count != 0);

                ends.MoveFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Three forms of the limit part, all starting with token 1, so all three are followed for
        /// the same input. Index 0 is 1, 29, 1; index 1 is 1, 24, 1; index 2 is a lone 1.
        /// limitClause treats index 0 as limit then offset, index 1 as offset then limit, and index
        /// 2 as limit only, and parses each number with Int32.Parse.
        /// </summary>
        protected void Alt2(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 1))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 1);
                        Expect(ends, 29);
                        Expect(ends, 1);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 1))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 1);
                        Expect(ends, 24);
                        Expect(ends, 1);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 1))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 1);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Same optional 22 clause as Opt2, but called from subSelectStatementWayCalc.
        /// subSelectStatement reads its choice and fills stmt.OrderBy on 1.
        /// </summary>
        protected void Opt6(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 22))
                {
                    AddWayNode(ends, 1);
                    orderByClauseWayCalc(ends);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Same optional 28 part as Opt3, for nested queries. subSelectStatement stores the
        /// resulting limit on the sub-select's extender.
        /// </summary>
        protected void Opt7(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 28))
                {
                    AddWayNode(ends, 1);
                    limitClauseWayCalc(ends);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional token 25 followed by an identifier. On choice 1 orderByItem consumes 25 with
        /// Get, creates an SQLiteCollate and stores the identifier as its Collation.
        /// </summary>
        protected void Opt8(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 25))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 25);
                    identifierWayCalc(ends);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional ordering token, 26 or 27, resolved by Alt3. This runs after Opt8, so a
        /// collation, when present, always comes before the ordering token.
        /// </summary>
        protected void Opt9(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 26, 27))
                {
                    AddWayNode(ends, 1);
                    Alt3(ends);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Index 0 is token 26 and index 1 is token 27. orderByItem consumes 26 and leaves Sort as
        /// SQLOrderByItem set it, and sets SQLOrderByOrders.Desc for 27.
        /// </summary>
        protected void Alt3(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 26))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 26);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 27))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 27);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Chain of expressionAnd operands joined by token 53. expression reads 1 for each extra
        /// operand and collects every operand into a single SQLExpressionOr. A lone operand records
        /// only 0 and is returned without a wrapper.
        /// </summary>
        protected void Iter3(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                do
                {
                    if (CheckLAToken(ends, 53))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 53);
                        expressionAndWayCalc(ends);
                        ListAddWithWayNode(We0, ends, 0);
                    }
                }
                while (ends.Count != 0);

                ends.MoveFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Identifier forms: index 0 is token 4, index 1 is token 5, and index 2 is any of the ten
        /// tokens keywordAsIdentifierWayCalc accepts. identifier keeps the text of 4 unchanged with
        /// false, strips the first and last character of 5 and passes true, and uses the keyword
        /// text unchanged. These twelve tokens make up the identifier-start set that recurs in many
        /// lookahead checks below.
        /// </summary>
        protected void Alt4(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 4))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 4);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 5))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 5);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 15, 13, 58, 140, 95, 17, 16, 114, 18, 14))
                    {
                        AddWayNode(ends, 2);
                        keywordAsIdentifierWayCalc(ends);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional clause opened by 42. fromClauseWayCalc expects the 42 itself.
        /// querySpecification reads this choice in its first test.
        /// </summary>
        protected void Opt10(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 42))
                {
                    AddWayNode(ends, 1);
                    fromClauseWayCalc(ends);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional token 34 plus a logical expression. querySpecification consumes 34 with Get and
        /// stores the expression as Where.
        /// </summary>
        protected void Opt11(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 34))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 34);
                    expressionLogicalWayCalc(ends);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional clause opened by 38 and handled by groupByListWayCalc. querySpecification reads
        /// this choice in its third test.
        /// </summary>
        protected void Opt12(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 38))
                {
                    AddWayNode(ends, 1);
                    groupByListWayCalc(ends);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional token 35 and a logical expression, stored as Having. Opt10 to Opt13 run in a
        /// fixed order, so the four clauses are accepted only in the order 42, 34, 38, 35.
        /// </summary>
        protected void Opt13(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 35))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 35);
                    expressionLogicalWayCalc(ends);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Select mode: index 0 takes no token, index 1 takes 31 and index 2 takes 37. selectClause
        /// sets SelectMode to null, SQLSubQuerySelectModeAll or SQLSubQuerySelectModeDistinct from
        /// the index.
        /// </summary>
        protected void Alt5(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    // The empty branch has no lookahead check and is recorded for every incoming
                    // point. Input that starts with 31 or 37 therefore keeps an index-0 path next
                    // to the prefix path.
                    AddWayNode(ends, 0);
                    We1.AddFrom(ends);

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 31))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 31);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 37))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 37);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// The table source after 42 is optional, so fromClause can return an SQLFromClause with no
        /// sources. The lookahead is the identifier-start set plus 43, the token that opens a
        /// bracketed source in Alt8.
        /// </summary>
        protected void Opt14(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 15, 13, 4, 95, 43, 17, 16, 114, 5, 140, 58, 14, 18))
                {
                    AddWayNode(ends, 1);
                    tableSourceWayCalc(ends);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Further group-by expressions, each after separator 24. groupByList consumes the 24 and
        /// adds each expression to the SQLGroupByList in reading order.
        /// </summary>
        protected void Iter4(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                do
                {
                    if (CheckLAToken(ends, 24))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 24);
                        expressionWayCalc(ends);
                        ListAddWithWayNode(We0, ends, 0);
                    }
                }
                while (ends.Count != 0);

                ends.MoveFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// The whole select list is optional. The large set holds every token that can start a
        /// select item. When the builder reads the skip choice, selectList returns an
        /// SQLSelectItems with no items.
        /// </summary>
        protected void Opt15(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 15, 58, 139, 137, 19, 43, 74, 4, 57, 77, 9, 95, 20, 143, 73, 142, 114, 3, 11, 68, 39, 12, 55, 141, 14, 75, 61, 16, 138, 10, 72, 140, 18, 144, 135, 1, 59, 6, 71, 62, 76, 7, 13, 2, 67, 17, 56, 5))
                {
                    AddWayNode(ends, 1);
                    selectItemWayCalc(ends);
                    Iter5(ends);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Extra select items after separator 24. selectList appends each one after the first,
        /// keeping source order.
        /// </summary>
        protected void Iter5(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                do
                {
                    if (CheckLAToken(ends, 24))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 24);
                        selectItemWayCalc(ends);
                        ListAddWithWayNode(We0, ends, 0);
                    }
                }
                while (ends.Count != 0);

                ends.MoveFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Three select-item forms: 39 alone (index 0, all columns), an object name followed by 40
        /// (index 1, all columns of that object), or an expression with an optional alias (index
        /// 2). An identifier start matches both index 1 and index 2, so both readings are followed
        /// side by side until index 1 requires 40.
        /// </summary>
        protected void Alt6(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 39))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 39);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    // Identifier-start set only: an object name has to begin with an identifier
                    // token, while the expression branch below also accepts operators, literals
                    // and brackets.
                    if (CheckLAToken(ends, 16, 15, 13, 4, 140, 95, 17, 114, 5, 58, 14, 18))
                    {
                        AddWayNode(ends, 1);
                        dbObjectWayCalc(ends);
                        Expect(ends, 40);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 15, 11, 95, 139, 137, 19, 6, 77, 74, 4, 57, 43, 9, 141, 20, 143, 73, 142, 114, 140, 68, 12, 55, 3, 14, 75, 61, 16, 138, 10, 72, 56, 18, 144, 135, 1, 59, 71, 58, 62, 76, 7, 13, 2, 67, 17, 5))
                    {
                        AddWayNode(ends, 2);
                        expressionWayCalc(ends);
                        Opt16(ends);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional alias after a select expression: an optional 41 from Opt17, then an identifier
        /// or a string through aliasExpressionWayCalc. The lookahead accepts 41, 7 and the
        /// identifier starts. selectItem creates an SQLAliasExpressionAlias only when this choice
        /// is 1.
        /// </summary>
        protected void Opt16(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 15, 13, 7, 4, 140, 95, 17, 16, 114, 5, 58, 14, 18, 41))
                {
                    AddWayNode(ends, 1);
                    Opt17(ends);
                    aliasExpressionWayCalc(ends);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// The skip choice for 41 is kept only when an identifier start or token 7 follows, because
        /// aliasExpressionWayCalc has to begin with one of them. When 41 is taken, selectItem sets
        /// AsKeyword.
        /// </summary>
        protected void Opt17(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                if (CheckLAToken(We0, 16, 15, 13, 7, 4, 140, 95, 17, 114, 5, 58, 14, 18))
                {
                    AddWayNode(We0, 0);
                }

                if (CheckLAToken(ends, 41))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 41);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional qualifier on an object name: an identifier, then token 136. Both the skip and
        /// the take choices need an identifier start next, so input that begins with an identifier
        /// keeps both paths, and Expect(136) decides whether the qualified reading survives.
        /// dbObject turns this into names of one or two parts.
        /// </summary>
        protected void Opt18(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                if (CheckLAToken(We0, 16, 15, 13, 4, 140, 95, 17, 114, 5, 58, 14, 18))
                {
                    AddWayNode(We0, 0);
                }

                if (CheckLAToken(ends, 16, 15, 13, 4, 140, 95, 17, 114, 5, 58, 14, 18))
                {
                    AddWayNode(ends, 1);
                    identifierWayCalc(ends);
                    Expect(ends, 136);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// An alias is either an identifier (index 0) or a token 7 string literal (index 1).
        /// aliasExpression stores an AstTokenIdentifier or an AstTokenString to match.
        /// </summary>
        protected void Alt7(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 16, 15, 13, 4, 140, 95, 17, 114, 5, 58, 14, 18))
                    {
                        AddWayNode(ends, 0);
                        identifierWayCalc(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 7))
                    {
                        AddWayNode(ends, 1);
                        stringLiteralWayCalc(ends);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Joined tables after the first source. A round starts on any token that can begin one of
        /// Alt10's branches: 24, 45, 46, 47, 48, 49 or 50. tableSource adds each joined source to
        /// the same SQLFromGroup.
        /// </summary>
        protected void Iter6(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                do
                {
                    if (CheckLAToken(ends, 45, 49, 48, 50, 24, 46, 47))
                    {
                        AddWayNode(ends, 1);
                        joinedTableWayCalc(ends);
                        ListAddWithWayNode(We0, ends, 0);
                    }
                }
                while (ends.Count != 0);

                ends.MoveFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Source forms: index 0 opens with 43 and continues in Alt9; index 1 is an object name
        /// with a bracketed parameter list and an optional alias; index 2 is an object name with an
        /// optional alias. subTableSource builds SQLFromFunction for index 1 and SQLFromObject for
        /// index 2.
        /// </summary>
        protected void Alt8(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 43))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 43);
                        Alt9(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    // Indexes 1 and 2 share this start set, so both are followed until index 1
                    // requires 43 right after the name.
                    if (CheckLAToken(ends, 16, 15, 13, 4, 140, 95, 17, 114, 5, 58, 14, 18))
                    {
                        AddWayNode(ends, 1);
                        dbObjectWayCalc(ends);
                        Expect(ends, 43);
                        functionParametersListWayCalc(ends);
                        Expect(ends, 44);
                        Opt20(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    // Without the bracketed list this is a plain object source. Opt21 takes its
                    // alias.
                    if (CheckLAToken(ends, 16, 15, 13, 4, 140, 95, 17, 114, 5, 58, 14, 18))
                    {
                        AddWayNode(ends, 2);
                        dbObjectWayCalc(ends);
                        Opt21(ends);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Inside the 43: either a nested table source closed by 44 (index 0, SQLFromGroup) or a
        /// sub-select closed by 44 with an optional alias (index 1, SQLFromQuery). Index 1's
        /// lookahead is 36, the first token of selectClauseWayCalc. Index 0's set includes 43,
        /// which allows further nesting.
        /// </summary>
        protected void Alt9(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 15, 13, 4, 95, 43, 17, 16, 114, 5, 140, 58, 14, 18))
                    {
                        AddWayNode(ends, 0);
                        tableSourceWayCalc(ends);
                        Expect(ends, 44);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 36))
                    {
                        AddWayNode(ends, 1);
                        subSelectStatementWayCalc(ends);
                        Expect(ends, 44);
                        Opt19(ends);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional alias of a sub-select source. It starts at 41 or an identifier, and
        /// subTableSource calls aliasObject when this choice is 1.
        /// </summary>
        protected void Opt19(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 15, 13, 4, 140, 95, 17, 16, 114, 5, 58, 14, 18, 41))
                {
                    AddWayNode(ends, 1);
                    aliasObjectWayCalc(ends);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional alias after the closing 44 of a table-valued function source, with the same
        /// starts as Opt19. subTableSource reads it right after consuming that 44.
        /// </summary>
        protected void Opt20(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 15, 13, 4, 140, 95, 17, 16, 114, 5, 58, 14, 18, 41))
                {
                    AddWayNode(ends, 1);
                    aliasObjectWayCalc(ends);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional alias of a plain object source. subTableSource case 2 reads this choice; when
        /// it is 0 the SQLFromObject's Alias is never assigned.
        /// </summary>
        protected void Opt21(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 15, 13, 4, 140, 95, 17, 16, 114, 5, 58, 14, 18, 41))
                {
                    AddWayNode(ends, 1);
                    aliasObjectWayCalc(ends);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Join forms: index 0 is 24 and then a source, with JoinKind null; index 1 is 45, 46 and a
        /// source, with SQLJoinKindCross; index 2 is an optional kind (Alt11), then 46, a source,
        /// 52 and a logical expression stored as JoinOn. Only index 2 carries a join condition.
        /// </summary>
        protected void Alt10(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 24))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 24);
                        subTableSourceWayCalc(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 45))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 45);
                        Expect(ends, 46);
                        subTableSourceWayCalc(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 48, 49, 50, 46, 47))
                    {
                        AddWayNode(ends, 2);
                        Alt11(ends);
                        Expect(ends, 46);
                        subTableSourceWayCalc(ends);
                        Expect(ends, 52);
                        expressionLogicalWayCalc(ends);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Join kind: index 0 runs Alt12 for an explicit kind; index 1 consumes nothing and is
        /// taken only when 46 is next. joinedTable turns index 1 into SQLJoinKindInner, the same
        /// node an explicit 47 produces.
        /// </summary>
        protected void Alt11(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 48, 49, 50, 47))
                    {
                        AddWayNode(ends, 0);
                        Alt12(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    // This branch records a choice without Expect. The 46 it checks is consumed
                    // later by Alt10's own Expect(ends, 46).
                    if (CheckLAToken(ends, 46))
                    {
                        AddWayNode(ends, 1);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Explicit kinds: 47 alone (index 0, SQLJoinKindInner), or 48, 49 or 50 through Alt13,
        /// followed by an optional 51 from Opt22 that sets Outer.
        /// </summary>
        protected void Alt12(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 47))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 47);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 48, 49, 50))
                    {
                        AddWayNode(ends, 1);
                        Alt13(ends);
                        Opt22(ends);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Indexes 0, 1 and 2 for 48, 49 and 50 map to SQLJoinKindLeft, SQLJoinKindRight and
        /// SQLJoinKindFull in joinedTable's innermost switch.
        /// </summary>
        protected void Alt13(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 48))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 48);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 49))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 49);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 50))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 50);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional 51 after a side keyword. The skip choice requires 46 next, which Alt10 expects
        /// right after the kind. joinedTable sets Outer through a cast to SQLJoinKindOuter, so
        /// every kind Alt13 produces has to allow that cast.
        /// </summary>
        protected void Opt22(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                if (CheckLAToken(We0, 46))
                {
                    AddWayNode(We0, 0);
                }

                if (CheckLAToken(ends, 51))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 51);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional 41 in front of an object alias. The skip is kept only when an identifier start
        /// follows, because aliasObjectWayCalc goes on with identifierWayCalc. aliasObject sets
        /// AsKeyword when 41 was taken.
        /// </summary>
        protected void Opt23(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                if (CheckLAToken(We0, 16, 15, 13, 4, 140, 95, 17, 114, 5, 58, 14, 18))
                {
                    AddWayNode(We0, 0);
                }

                if (CheckLAToken(ends, 41))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 41);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// The parameter list may be empty. With choice 0, functionParametersList returns null and
        /// not an empty SQLExpressionList, so Params on SQLFromFunction and SQLExpressionFunction
        /// can be null.
        /// </summary>
        protected void Opt24(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 15, 11, 95, 139, 137, 19, 6, 77, 74, 4, 57, 43, 9, 141, 20, 143, 73, 142, 114, 140, 68, 12, 55, 3, 14, 75, 61, 16, 138, 10, 72, 56, 18, 144, 135, 1, 59, 71, 58, 62, 76, 7, 13, 2, 67, 17, 5))
                {
                    AddWayNode(ends, 1);
                    expressionWayCalc(ends);
                    Iter7(ends);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Further parameters after separator 24. functionParametersList appends each one to the
        /// list created for the first.
        /// </summary>
        protected void Iter7(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                do
                {
                    if (CheckLAToken(ends, 24))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 24);
                        expressionWayCalc(ends);
                        ListAddWithWayNode(We0, ends, 0);
                    }
                }
                while (ends.Count != 0);

                ends.MoveFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Further items of a bracketed expression list after 24. expressionsListWayCalc has no
        /// skip before its first item, unlike Opt24, so the list always holds at least one
        /// expression.
        /// </summary>
        protected void Iter8(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                do
                {
                    if (CheckLAToken(ends, 24))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 24);
                        expressionWayCalc(ends);
                        ListAddWithWayNode(We0, ends, 0);
                    }
                }
                while (ends.Count != 0);

                ends.MoveFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Operands joined by 54, one level below Iter3. expressionAnd collects them into one
        /// SQLExpressionAnd. Alt16's range branch expects its own 54 between two expressionCompare2
        /// operands, so the 54 inside a range is consumed there and not as a round of this loop.
        /// </summary>
        protected void Iter9(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                do
                {
                    if (CheckLAToken(ends, 54))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 54);
                        expressionNotWayCalc(ends);
                        ListAddWithWayNode(We0, ends, 0);
                    }
                }
                while (ends.Count != 0);

                ends.MoveFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Negation or comparison: index 0 takes 55 and recurses into expressionNotWayCalc, and
        /// index 1 parses a comparison. expressionNot wraps once per 55, so two 55 tokens in a row
        /// give an SQLExpressionNot inside an SQLExpressionNot.
        /// </summary>
        protected void Alt14(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    // Index 0 is tried only when CheckLA2NotToken passes for 18, 19 and 20, the
                    // tokens that Opt26, Opt28 and Opt29 accept after a 55. A 55 followed by one
                    // of them is left to index 1, whose set also contains 55.
                    if (CheckLA2NotToken(ends, 18, 19, 20))
                    {
                        if (CheckLAToken(ends, 55))
                        {
                            AddWayNode(ends, 0);
                            Expect(ends, 55);
                            expressionNotWayCalc(ends);
                            We1.AddFrom(ends);
                        }
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 15, 11, 95, 139, 137, 19, 6, 77, 74, 4, 57, 43, 9, 141, 20, 143, 73, 142, 114, 140, 68, 12, 55, 3, 14, 75, 61, 16, 138, 10, 72, 56, 18, 144, 135, 1, 59, 71, 58, 62, 76, 7, 13, 2, 67, 17, 5))
                    {
                        AddWayNode(ends, 1);
                        expressionCompare1WayCalc(ends);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Start of a comparison: index 0 begins directly with a right-hand part from Alt16 and
        /// repeats it through Iter10; index 1 reads a full operand through
        /// expressionCompare2WayCalc and then any number of right-hand parts. expressionCompare1
        /// passes null as the left operand for index 0.
        /// </summary>
        protected void Alt15(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    // When fStrictLogicalExpressions is true the operand-less start is never
                    // recorded, so expressionCompare1 only ever reads index 1.
                    if (!fStrictLogicalExpressions)
                    if (CheckLAToken(ends, 143, 62, 56, 58, 61, 20, 142, 18, 55, 59, 144, 19, 141))
                    {
                        AddWayNode(ends, 0);
                        expressionCompare1RightWayCalc(ends);
                        Iter10(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 15, 58, 139, 137, 6, 74, 4, 57, 43, 9, 95, 73, 114, 11, 138, 77, 10, 3, 14, 68, 16, 72, 140, 18, 12, 75, 135, 1, 71, 76, 7, 13, 2, 67, 17, 5))
                    {
                        AddWayNode(ends, 1);
                        expressionCompare2WayCalc(ends);
                        Iter11(ends);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Right-hand parts repeated after an operand-less start. Each round passes the previous
        /// result in as the left operand. The start set is the union of Alt16's branch sets.
        /// </summary>
        protected void Iter10(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                do
                {
                    if (CheckLAToken(ends, 143, 62, 56, 58, 61, 20, 142, 18, 55, 59, 144, 19, 141))
                    {
                        AddWayNode(ends, 1);
                        expressionCompare1RightWayCalc(ends);
                        ListAddWithWayNode(We0, ends, 0);
                    }
                }
                while (ends.Count != 0);

                ends.MoveFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Right-hand parts after a full operand. Trace for an operand and two parts:
        /// expressionCompare1 builds part1 with the operand as its left side, then part2 with part1
        /// as its left side, so the nesting grows to the left.
        /// </summary>
        protected void Iter11(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                do
                {
                    if (CheckLAToken(ends, 143, 62, 56, 58, 61, 20, 142, 18, 55, 59, 144, 19, 141))
                    {
                        AddWayNode(ends, 1);
                        expressionCompare1RightWayCalc(ends);
                        ListAddWithWayNode(We0, ends, 0);
                    }
                }
                while (ends.Count != 0);

                ends.MoveFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Seven right-hand forms: 0 is an operator from Alt20 and an operand; 1 is 56, optional
        /// 55, 57; 2 is a pattern match with an optional escape; 3 is a range with two bounds; 4 is
        /// a membership list; 5 is token 61 alone; 6 is token 62 alone. expressionCompare1Right
        /// builds SQLExpressionOperatorBinary, SQLExpressionIsNull, SQLExpressionLikeTemplate,
        /// SQLExpressionBetween, an SQLExpressionIn form, SQLExpressionNotNull and
        /// SQLExpressionIsNullOp, in that order.
        /// </summary>
        protected void Alt16(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 142, 143, 141, 144))
                    {
                        AddWayNode(ends, 0);
                        comparisonOperator1WayCalc(ends);
                        expressionCompare2WayCalc(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 56))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 56);
                        Opt25(ends);
                        Expect(ends, 57);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    // Branches 2, 3 and 4 can all start with 55, so that token alone keeps up to
                    // three paths. They are told apart by the 18/58/59, 19 or 20 that follows,
                    // through Opt26, Opt28 and Opt29.
                    if (CheckLAToken(ends, 18, 55, 59, 58))
                    {
                        AddWayNode(ends, 2);
                        Opt26(ends);
                        Alt17(ends);
                        expressionCompare2WayCalc(ends);
                        Opt27(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    // Range branch: both bounds are expressionCompare2 operands, and the 54
                    // between them is taken here by Expect.
                    if (CheckLAToken(ends, 19, 55))
                    {
                        AddWayNode(ends, 3);
                        Opt28(ends);
                        Expect(ends, 19);
                        expressionCompare2WayCalc(ends);
                        Expect(ends, 54);
                        expressionCompare2WayCalc(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    // Membership branch: an optional 55, then 20 and 43, one of Alt18's forms, and
                    // 44. expressionCompare1Right consumes the 20 and the 43 with two Get calls in
                    // a row.
                    if (CheckLAToken(ends, 55, 20))
                    {
                        AddWayNode(ends, 4);
                        Opt29(ends);
                        Expect(ends, 20);
                        Expect(ends, 43);
                        Alt18(ends);
                        Expect(ends, 44);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 61))
                    {
                        AddWayNode(ends, 5);
                        Expect(ends, 61);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 62))
                    {
                        AddWayNode(ends, 6);
                        Expect(ends, 62);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional 55 inside the 56 ... 57 form. The skip requires 57 next. When 55 is taken,
        /// expressionCompare1Right sets HaveNot through the SQLExpressionIs cast.
        /// </summary>
        protected void Opt25(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                if (CheckLAToken(We0, 57))
                {
                    AddWayNode(We0, 0);
                }

                if (CheckLAToken(ends, 55))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 55);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional 55 before the pattern operator. The skip is kept only when 18, 58 or 59,
        /// Alt17's tokens, come next.
        /// </summary>
        protected void Opt26(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                if (CheckLAToken(We0, 18, 59, 58))
                {
                    AddWayNode(We0, 0);
                }

                if (CheckLAToken(ends, 55))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 55);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Tokens 18, 58 and 59 are indexes 0, 1 and 2. expressionCompare1Right stores them as the
        /// LikeOperator strings "Like", "GLOB" and "RegExp".
        /// </summary>
        protected void Alt17(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 18))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 18);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 58))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 58);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 59))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 59);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional 60 followed by an expressionBitwise operand, stored as the pattern's Escape.
        /// The escape uses the bitwise level, one below expressionCompare2, so a comparison
        /// operator inside it has to be bracketed.
        /// </summary>
        protected void Opt27(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 60))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 60);
                    expressionBitwiseWayCalc(ends);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional 55 before the 19 of the range form. The skip is kept only when 19 follows.
        /// </summary>
        protected void Opt28(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                if (CheckLAToken(We0, 19))
                {
                    AddWayNode(We0, 0);
                }

                if (CheckLAToken(ends, 55))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 55);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional 55 before the 20 of the membership form. The skip needs 20 next.
        /// </summary>
        protected void Opt29(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                if (CheckLAToken(We0, 20))
                {
                    AddWayNode(We0, 0);
                }

                if (CheckLAToken(ends, 55))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 55);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Forms inside the membership brackets: a sub-select when 36 is next (index 0,
        /// SQLExpressionInSubQuery), an expression list (index 1, SQLExpressionInSet), or a bare
        /// object name (index 2, SQLiteExpressionInTable).
        /// </summary>
        protected void Alt18(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 36))
                    {
                        AddWayNode(ends, 0);
                        subSelectStatementWayCalc(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 15, 11, 95, 139, 137, 19, 6, 77, 74, 4, 57, 43, 9, 141, 20, 143, 73, 142, 114, 140, 68, 12, 55, 3, 14, 75, 61, 16, 138, 10, 72, 56, 18, 144, 135, 1, 59, 71, 58, 62, 76, 7, 13, 2, 67, 17, 5))
                    {
                        AddWayNode(ends, 1);
                        expressionsListWayCalc(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    // An identifier start also matches the expression-list branch above, so a
                    // single name inside the brackets keeps both readings alive.
                    if (CheckLAToken(ends, 16, 15, 13, 4, 140, 95, 17, 114, 5, 58, 14, 18))
                    {
                        AddWayNode(ends, 2);
                        dbObjectWayCalc(ends);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Operand level for comparisons: index 0 starts with a comparisonOperator2 and a bitwise
        /// operand, and index 1 starts with a bitwise operand. Both go on through Iter12 or Iter13
        /// rounds. expressionCompare2 builds index 0 with a null left operand in the innermost
        /// node.
        /// </summary>
        protected void Alt19(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    // As in Alt15, the operand-less start is recorded only when strict logical
                    // expressions are off.
                    if (!fStrictLogicalExpressions)
                    if (CheckLAToken(ends, 12, 10, 11, 9))
                    {
                        AddWayNode(ends, 0);
                        comparisonOperator2WayCalc(ends);
                        expressionBitwiseWayCalc(ends);
                        Iter12(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 43, 72, 1, 135, 18, 68, 138, 73, 17, 14, 2, 3, 13, 95, 77, 76, 15, 139, 7, 137, 16, 114, 74, 67, 4, 6, 140, 71, 57, 58, 75, 5))
                    {
                        AddWayNode(ends, 1);
                        expressionBitwiseWayCalc(ends);
                        Iter13(ends);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Further operator and operand pairs after an operand-less start. Each pair becomes the
        /// right side of a new binary node whose left side is the tree built so far.
        /// </summary>
        protected void Iter12(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                do
                {
                    if (CheckLAToken(ends, 12, 10, 11, 9))
                    {
                        AddWayNode(ends, 1);
                        comparisonOperator2WayCalc(ends);
                        expressionBitwiseWayCalc(ends);
                        ListAddWithWayNode(We0, ends, 0);
                    }
                }
                while (ends.Count != 0);

                ends.MoveFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// The same loop after a normal first operand. Example with operands a, b, c: ei goes from
        /// a to Binary(a, op1, b) to Binary(Binary(a, op1, b), op2, c).
        /// </summary>
        protected void Iter13(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                do
                {
                    if (CheckLAToken(ends, 12, 10, 11, 9))
                    {
                        AddWayNode(ends, 1);
                        comparisonOperator2WayCalc(ends);
                        expressionBitwiseWayCalc(ends);
                        ListAddWithWayNode(We0, ends, 0);
                    }
                }
                while (ends.Count != 0);

                ends.MoveFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Four single-token operators, 141 to 144, at indexes 0 to 3. Every case in
        /// comparisonOperator1 runs the same Get, and the SQLOperator is built from t.val after the
        /// switch, so the index only keeps the two passes in step.
        /// </summary>
        protected void Alt20(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 141))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 141);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 142))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 142);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 143))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 143);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 144))
                    {
                        AddWayNode(ends, 3);
                        Expect(ends, 144);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Operators 63 to 66 between expressionAdd operands. expressionBitwise reads two choices
        /// per round, this loop's 1 and then Alt21's index, and builds a left-nested chain of
        /// SQLExpressionOperatorBinary.
        /// </summary>
        protected void Iter14(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                do
                {
                    if (CheckLAToken(ends, 64, 63, 66, 65))
                    {
                        AddWayNode(ends, 1);
                        Alt21(ends);
                        expressionAddWayCalc(ends);
                        ListAddWithWayNode(We0, ends, 0);
                    }
                }
                while (ends.Count != 0);

                ends.MoveFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Indexes 0 to 3 for 63, 64, 65 and 66. The four builder cases do the same Get, so only
        /// the operator text tells them apart in the tree.
        /// </summary>
        protected void Alt21(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 63))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 63);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 64))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 64);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 65))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 65);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 66))
                    {
                        AddWayNode(ends, 3);
                        Expect(ends, 66);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Indexes 0 to 3 here are 10, 11, 9 and 12, an order that differs from the lookahead lists
        /// of the callers. comparisonOperator2 uses the index only to consume one token.
        /// </summary>
        protected void Alt22(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 10))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 10);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 11))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 11);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 9))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 9);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 12))
                    {
                        AddWayNode(ends, 3);
                        Expect(ends, 12);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Additive-level loop over 67 and 68 between expressionFactor operands. The same tokens
        /// are prefix operators in Alt26: after an operand they are read here, and at the start of
        /// an operand Alt25 reads them.
        /// </summary>
        protected void Iter15(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                do
                {
                    if (CheckLAToken(ends, 68, 67))
                    {
                        AddWayNode(ends, 1);
                        Alt23(ends);
                        expressionFactorWayCalc(ends);
                        ListAddWithWayNode(We0, ends, 0);
                    }
                }
                while (ends.Count != 0);

                ends.MoveFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// 67 is index 0 and 68 is index 1 in expressionAdd's inner switch.
        /// </summary>
        protected void Alt23(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 67))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 67);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 68))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 68);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Multiplicative-level loop over 39, 69 and 70 between unary operands. Token 39 is also
        /// the all-columns item in Alt6 and the whole argument of an aggregate in Alt31; here it is
        /// an operator only when an operand comes before it.
        /// </summary>
        protected void Iter16(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                do
                {
                    if (CheckLAToken(ends, 70, 69, 39))
                    {
                        AddWayNode(ends, 1);
                        Alt24(ends);
                        expressionUnaryWayCalc(ends);
                        ListAddWithWayNode(We0, ends, 0);
                    }
                }
                while (ends.Count != 0);

                ends.MoveFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// 39, 69 and 70 at indexes 0 to 2 of expressionFactor's inner switch.
        /// </summary>
        protected void Alt24(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 39))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 39);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 69))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 69);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 70))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 70);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Unary level: index 0 takes one of Alt26's prefix tokens and recurses, so prefixes can
        /// stack; index 1 is a term. expressionUnary builds an SQLExpressionOperatorPrefix from the
        /// prefix text with the inner operand as LExpression, so two prefixes give a prefix node
        /// inside a prefix node.
        /// </summary>
        protected void Alt25(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 68, 67, 72, 71))
                    {
                        AddWayNode(ends, 0);
                        Alt26(ends);
                        expressionUnaryWayCalc(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 43, 3, 135, 138, 73, 17, 18, 2, 13, 95, 77, 76, 15, 1, 139, 7, 137, 16, 114, 74, 140, 14, 4, 6, 57, 58, 75, 5))
                    {
                        AddWayNode(ends, 1);
                        expressionTermWayCalc(ends);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Prefix tokens 68, 67, 71 and 72 at indexes 0 to 3. expressionUnary consumes one token
        /// for any of them.
        /// </summary>
        protected void Alt26(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 68))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 68);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 67))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 67);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 71))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 71);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 72))
                    {
                        AddWayNode(ends, 3);
                        Expect(ends, 72);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Term forms with indexes 0 to 10: bracketed expression, constant, column, function call,
        /// bracketed sub-select, the 77 case form, the 135 cast form, 73 with a bracketed
        /// sub-select (SQLExpressionExists), and three parameter forms that start with 74, 75 and
        /// 76. expressionTerm's switch follows these indexes.
        /// </summary>
        protected void Alt27(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 43))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 43);
                        expressionWayCalc(ends);
                        Expect(ends, 44);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    // These six tokens are exactly the tokens Alt29 branches on.
                    if (CheckLAToken(ends, 1, 2, 3, 6, 7, 57))
                    {
                        AddWayNode(ends, 1);
                        constantWayCalc(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    // Column starts add 137, 138 and 139 to the identifier-start set; those three
                    // are Alt30's row-id tokens. Function calls use only the identifier-start set,
                    // so an identifier keeps both this branch and the next one alive.
                    if (CheckLAToken(ends, 16, 15, 137, 13, 4, 140, 95, 138, 17, 114, 5, 139, 58, 14, 18))
                    {
                        AddWayNode(ends, 2);
                        dbColumnWayCalc(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 16, 15, 13, 4, 140, 95, 17, 114, 5, 58, 14, 18))
                    {
                        AddWayNode(ends, 3);
                        SQLFunctionWayCalc(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    // Indexes 0 and 4 both begin with 43. The bracketed expression and the
                    // bracketed sub-select are followed side by side, and index 4 goes on only if
                    // selectClauseWayCalc finds its 36.
                    if (CheckLAToken(ends, 43))
                    {
                        AddWayNode(ends, 4);
                        Expect(ends, 43);
                        subSelectStatementWayCalc(ends);
                        Expect(ends, 44);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 77))
                    {
                        AddWayNode(ends, 5);
                        caseFunctionWayCalc(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 135))
                    {
                        AddWayNode(ends, 6);
                        castFunctionWayCalc(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 73))
                    {
                        AddWayNode(ends, 7);
                        Expect(ends, 73);
                        Expect(ends, 43);
                        subSelectStatementWayCalc(ends);
                        Expect(ends, 44);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    // Parameter whose builder symbol is "?". An optional token 1 follows, and its
                    // text becomes an AstTokenNumber name.
                    if (CheckLAToken(ends, 74))
                    {
                        AddWayNode(ends, 8);
                        Expect(ends, 74);
                        Opt30(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    // Parameter whose builder symbol is ":". Alt28 lets the name be an identifier
                    // or a token 1 number.
                    if (CheckLAToken(ends, 75))
                    {
                        AddWayNode(ends, 9);
                        Expect(ends, 75);
                        Alt28(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    // Parameter whose builder symbol is "$". It always takes an identifier as its
                    // name.
                    if (CheckLAToken(ends, 76))
                    {
                        AddWayNode(ends, 10);
                        Expect(ends, 76);
                        identifierWayCalc(ends);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional token 1 after 74. Choice 0 leaves the SQLExpressionParameter without a Name.
        /// </summary>
        protected void Opt30(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 1))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 1);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Name after 75: an identifier at index 0, or token 1 at index 1, which expressionTerm
        /// stores as an AstTokenNumber.
        /// </summary>
        protected void Alt28(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 16, 15, 13, 4, 140, 95, 17, 114, 5, 58, 14, 18))
                    {
                        AddWayNode(ends, 0);
                        identifierWayCalc(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 1))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 1);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Constant tokens by index: 0 is token 1, 1 is token 2, 2 is 57, 3 is 7, 4 is 6, 5 is 3.
        /// constant adds tokens 1, 2 and 6 with AddNumber, turns 57 into the keyword "Null", reads
        /// 7 through stringLiteral, and adds 3 with AddString.
        /// </summary>
        protected void Alt29(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 1))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 1);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 2))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 2);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 57))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 57);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 7))
                    {
                        AddWayNode(ends, 3);
                        stringLiteralWayCalc(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 6))
                    {
                        AddWayNode(ends, 4);
                        Expect(ends, 6);
                        We1.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 3))
                    {
                        AddWayNode(ends, 5);
                        Expect(ends, 3);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional qualifiers before a column name: choice 1 takes an optional Opt32 prefix, an
        /// identifier and 136. dbColumn inserts each part at index 0, so parts p and q and column c
        /// read in that order end as c, q, p. The skip set adds 137 to 139 because the column
        /// itself may be a row-id token.
        /// </summary>
        protected void Opt31(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                if (CheckLAToken(We0, 16, 15, 137, 13, 4, 140, 95, 138, 17, 114, 5, 139, 58, 14, 18))
                {
                    AddWayNode(We0, 0);
                }

                if (CheckLAToken(ends, 16, 15, 13, 4, 140, 95, 17, 114, 5, 58, 14, 18))
                {
                    AddWayNode(ends, 1);
                    Opt32(ends);
                    identifierWayCalc(ends);
                    Expect(ends, 136);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Inner optional qualifier inside Opt31, which allows at most three parts in a column
        /// reference. Both choices need an identifier start, so both are followed, and Expect(136)
        /// decides.
        /// </summary>
        protected void Opt32(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                if (CheckLAToken(We0, 16, 15, 13, 4, 140, 95, 17, 114, 5, 58, 14, 18))
                {
                    AddWayNode(We0, 0);
                }

                if (CheckLAToken(ends, 16, 15, 13, 4, 140, 95, 17, 114, 5, 58, 14, 18))
                {
                    AddWayNode(ends, 1);
                    identifierWayCalc(ends);
                    Expect(ends, 136);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Last column part: an identifier or one of 137, 138 and 139. dbColumn stores these as the
        /// keywords "RowId", "OId" and "_RowId_", whatever the token text.
        /// </summary>
        protected void Alt30(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 16, 15, 13, 4, 140, 95, 17, 114, 5, 58, 14, 18))
                    {
                        AddWayNode(ends, 0);
                        identifierWayCalc(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 137))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 137);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 138))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 138);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 139))
                    {
                        AddWayNode(ends, 3);
                        Expect(ends, 139);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Inside a function call's brackets: index 0 is a lone 39, which SQLFunction turns into an
        /// SQLExpressionAggregate with only Name set; index 1 is an optional 31 or 37 prefix
        /// followed by a parameter list that may be empty. Index 1's set includes 31, 37 and 44, so
        /// a prefix or an empty argument list still enters it.
        /// </summary>
        protected void Alt31(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 39))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 39);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 15, 11, 31, 95, 139, 137, 19, 6, 77, 74, 4, 57, 43, 9, 141, 20, 143, 37, 73, 142, 114, 140, 68, 12, 55, 3, 14, 75, 61, 44, 16, 138, 10, 72, 56, 18, 144, 135, 1, 59, 71, 58, 62, 76, 7, 13, 2, 67, 17, 5))
                    {
                        AddWayNode(ends, 1);
                        Opt33(ends);
                        functionParametersListWayCalc(ends);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional prefix token. The skip needs an expression start or 44 next; 44 is included
        /// because functionParametersListWayCalc may match nothing and SQLFunctionWayCalc then
        /// expects 44. Taking 37 sets the builder's prefix to Distinct, and taking 31 keeps the
        /// default All.
        /// </summary>
        protected void Opt33(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                if (CheckLAToken(We0, 15, 11, 95, 139, 137, 19, 6, 77, 74, 4, 57, 43, 9, 141, 20, 143, 73, 142, 114, 140, 68, 12, 55, 3, 14, 75, 61, 44, 16, 138, 10, 72, 56, 18, 144, 135, 1, 59, 71, 58, 62, 76, 7, 13, 2, 67, 17, 5))
                {
                    AddWayNode(We0, 0);
                }

                if (CheckLAToken(ends, 37, 31))
                {
                    AddWayNode(ends, 1);
                    Alt32(ends);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// 31 at index 0 and 37 at index 1, matching SQLFunction's prefix switch.
        /// </summary>
        protected void Alt32(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 31))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 31);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 37))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 37);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Two case forms after 77: index 0 has a leading expression and then pairs of 78
        /// expression 79 expression; index 1 starts directly with 78 and uses a logical expression
        /// before 79. caseFunction stores index 0's leading expression as Value. Both forms need
        /// one pair before Iter17 or Iter18 can add more.
        /// </summary>
        protected void Alt33(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 15, 11, 95, 139, 137, 19, 6, 77, 74, 4, 57, 43, 9, 141, 20, 143, 73, 142, 114, 140, 68, 12, 55, 3, 14, 75, 61, 16, 138, 10, 72, 56, 18, 144, 135, 1, 59, 71, 58, 62, 76, 7, 13, 2, 67, 17, 5))
                    {
                        AddWayNode(ends, 0);
                        expressionWayCalc(ends);
                        Expect(ends, 78);
                        expressionWayCalc(ends);
                        Expect(ends, 79);
                        expressionWayCalc(ends);
                        Iter17(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 78))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 78);
                        expressionLogicalWayCalc(ends);
                        Expect(ends, 79);
                        expressionWayCalc(ends);
                        Iter18(ends);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Further pairs of the form with a leading expression. The stop before any extra pair is
        /// recorded only when 80 or 81 follows, the tokens Opt34 and caseFunctionWayCalc expect
        /// next. Stops after later rounds go through ListAddWithWayNode without that check.
        /// </summary>
        protected void Iter17(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                if (CheckLAToken(We0, 80, 81))
                {
                    AddWayNode(We0, 0);
                }

                do
                {
                    if (CheckLAToken(ends, 78))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 78);
                        expressionWayCalc(ends);
                        Expect(ends, 79);
                        expressionWayCalc(ends);
                        ListAddWithWayNode(We0, ends, 0);
                    }
                }
                while (ends.Count != 0);

                ends.MoveFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// The same repetition for the form without a leading expression. Each test part is parsed
        /// with expressionLogicalWayCalc, matching expressionLogical in caseFunction's case 1.
        /// </summary>
        protected void Iter18(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                if (CheckLAToken(We0, 80, 81))
                {
                    AddWayNode(We0, 0);
                }

                do
                {
                    if (CheckLAToken(ends, 78))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 78);
                        expressionLogicalWayCalc(ends);
                        Expect(ends, 79);
                        expressionWayCalc(ends);
                        ListAddWithWayNode(We0, ends, 0);
                    }
                }
                while (ends.Count != 0);

                ends.MoveFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional 80 and an expression, stored as ElseExpression. The skip is kept only when 81,
        /// the token caseFunctionWayCalc expects last, follows.
        /// </summary>
        protected void Opt34(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                if (CheckLAToken(We0, 81))
                {
                    AddWayNode(We0, 0);
                }

                if (CheckLAToken(ends, 80))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 80);
                    expressionWayCalc(ends);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Leading qualifier parts of a qualified name, each an identifier followed by 136. The
        /// zero-part stop is kept only before an identifier start, because identifierWayCalc has to
        /// follow. qualifiedName inserts each part at index 0, so reading a, b, c leaves c, b, a,
        /// and nothing here limits the number of parts.
        /// </summary>
        protected void Iter19(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                if (CheckLAToken(We0, 16, 15, 13, 4, 140, 95, 17, 114, 5, 58, 14, 18))
                {
                    AddWayNode(We0, 0);
                }

                do
                {
                    if (CheckLAToken(ends, 16, 15, 13, 4, 140, 95, 17, 114, 5, 58, 14, 18))
                    {
                        AddWayNode(ends, 1);
                        identifierWayCalc(ends);
                        Expect(ends, 136);
                        ListAddWithWayNode(We0, ends, 0);
                    }
                }
                while (ends.Count != 0);

                ends.MoveFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Type forms: a user type name (index 0) when an identifier start is next, or a built-in
        /// type through Alt35 (index 1). SQLType builds an SQLTypeUser or an SQLTypeStandard from
        /// the index.
        /// </summary>
        protected void Alt34(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 16, 15, 13, 4, 140, 95, 17, 114, 5, 58, 14, 18))
                    {
                        AddWayNode(ends, 0);
                        SQLTypeUserWayCalc(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    // Index 1 is recorded without a lookahead check. Tokens such as 95 and 114,
                    // which are both identifier starts and Alt35 tokens, keep both readings alive.
                    AddWayNode(ends, 1);
                    Alt35(ends);
                    We1.AddFrom(ends);

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Built-in type families: index 0 is a name from Alt36; index 1 is Alt37 with an optional
        /// bracketed length; index 2 is 130 or 131 with optional precision and scale; index 3 is
        /// 114 or 116 with an optional precision and zone suffix. SQLType's second-level switch
        /// follows these four indexes.
        /// </summary>
        protected void Alt35(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 103, 104, 88, 87, 93, 82, 91, 115, 90, 117, 86, 95, 92, 83, 85, 107, 94, 114, 102, 112, 116, 99, 113, 100, 96, 108, 106, 111, 109, 98, 105, 84, 110, 101, 89))
                    {
                        AddWayNode(ends, 0);
                        Alt36(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    // No lookahead check here, and Alt37's index 0 is empty. When Opt37 is skipped
                    // as well, the type consumes no tokens and SQLType returns an SQLTypeStandard
                    // with an empty token list.
                    AddWayNode(ends, 1);
                    Alt37(ends);
                    Opt37(ends);
                    We1.AddFrom(ends);

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 130, 131))
                    {
                        AddWayNode(ends, 2);
                        Alt39(ends);
                        Opt38(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 114, 116))
                    {
                        AddWayNode(ends, 3);
                        Alt40(ends);
                        Opt40(ends);
                        Opt41(ends);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Thirty-five indexes, 0 to 34, one per token from 82 to 117, except that 96 must be
        /// followed by 97 at index 14. SQLType's first inner switch adds one keyword per index in
        /// the same order, and two for index 14.
        /// </summary>
        protected void Alt36(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 82))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 82);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 83))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 83);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 84))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 84);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 85))
                    {
                        AddWayNode(ends, 3);
                        Expect(ends, 85);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 86))
                    {
                        AddWayNode(ends, 4);
                        Expect(ends, 86);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 87))
                    {
                        AddWayNode(ends, 5);
                        Expect(ends, 87);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 88))
                    {
                        AddWayNode(ends, 6);
                        Expect(ends, 88);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 89))
                    {
                        AddWayNode(ends, 7);
                        Expect(ends, 89);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 90))
                    {
                        AddWayNode(ends, 8);
                        Expect(ends, 90);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 91))
                    {
                        AddWayNode(ends, 9);
                        Expect(ends, 91);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 92))
                    {
                        AddWayNode(ends, 10);
                        Expect(ends, 92);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 93))
                    {
                        AddWayNode(ends, 11);
                        Expect(ends, 93);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 94))
                    {
                        AddWayNode(ends, 12);
                        Expect(ends, 94);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 95))
                    {
                        AddWayNode(ends, 13);
                        Expect(ends, 95);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    // The only two-token name in this list. The builder consumes both tokens with
                    // two Gets and adds "Double" and then "Precision" with true.
                    if (CheckLAToken(ends, 96))
                    {
                        AddWayNode(ends, 14);
                        Expect(ends, 96);
                        Expect(ends, 97);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 98))
                    {
                        AddWayNode(ends, 15);
                        Expect(ends, 98);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 99))
                    {
                        AddWayNode(ends, 16);
                        Expect(ends, 99);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 100))
                    {
                        AddWayNode(ends, 17);
                        Expect(ends, 100);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 101))
                    {
                        AddWayNode(ends, 18);
                        Expect(ends, 101);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 102))
                    {
                        AddWayNode(ends, 19);
                        Expect(ends, 102);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 103))
                    {
                        AddWayNode(ends, 20);
                        Expect(ends, 103);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 104))
                    {
                        AddWayNode(ends, 21);
                        Expect(ends, 104);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 105))
                    {
                        AddWayNode(ends, 22);
                        Expect(ends, 105);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 106))
                    {
                        AddWayNode(ends, 23);
                        Expect(ends, 106);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 107))
                    {
                        AddWayNode(ends, 24);
                        Expect(ends, 107);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 108))
                    {
                        AddWayNode(ends, 25);
                        Expect(ends, 108);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 109))
                    {
                        AddWayNode(ends, 26);
                        Expect(ends, 109);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 110))
                    {
                        AddWayNode(ends, 27);
                        Expect(ends, 110);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 111))
                    {
                        AddWayNode(ends, 28);
                        Expect(ends, 111);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 112))
                    {
                        AddWayNode(ends, 29);
                        Expect(ends, 112);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 113))
                    {
                        AddWayNode(ends, 30);
                        Expect(ends, 113);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 114))
                    {
                        AddWayNode(ends, 31);
                        Expect(ends, 114);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 115))
                    {
                        AddWayNode(ends, 32);
                        Expect(ends, 115);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 116))
                    {
                        AddWayNode(ends, 33);
                        Expect(ends, 116);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 117))
                    {
                        AddWayNode(ends, 34);
                        Expect(ends, 117);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Indexes 0 to 11. Index 0 consumes nothing. Indexes 9 and 11 both take 128, and 11 also
        /// needs 119, so both are followed until 119 is missing. SQLType adds "Varying" after "Bit"
        /// or "Char"/"Character" only when Opt35 or Opt36 took 119.
        /// </summary>
        protected void Alt37(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    AddWayNode(ends, 0);
                    We1.AddFrom(ends);

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 118))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 118);
                        Opt35(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 120))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 120);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 121, 122))
                    {
                        AddWayNode(ends, 3);
                        Alt38(ends);
                        Opt36(ends);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 123))
                    {
                        AddWayNode(ends, 4);
                        Expect(ends, 123);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 124))
                    {
                        AddWayNode(ends, 5);
                        Expect(ends, 124);
                        Expect(ends, 125);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 126))
                    {
                        AddWayNode(ends, 6);
                        Expect(ends, 126);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 127))
                    {
                        AddWayNode(ends, 7);
                        Expect(ends, 127);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 123))
                    {
                        AddWayNode(ends, 8);
                        Expect(ends, 123);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 128))
                    {
                        AddWayNode(ends, 9);
                        Expect(ends, 128);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 129))
                    {
                        AddWayNode(ends, 10);
                        Expect(ends, 129);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 128))
                    {
                        AddWayNode(ends, 11);
                        Expect(ends, 128);
                        Expect(ends, 119);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional 119 after 118. When it is taken, SQLType appends the keyword "Varying" with the
        /// second argument true.
        /// </summary>
        protected void Opt35(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 119))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 119);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// 121 and 122 at indexes 0 and 1, added as "Char" and "Character".
        /// </summary>
        protected void Alt38(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 121))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 121);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 122))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 122);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional 119 after Alt38's token. It is separate from Opt35, so each form records its
        /// own choice at its own spot.
        /// </summary>
        protected void Opt36(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 119))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 119);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional bracketed length 43, 1, 44 after any Alt37 form. SQLType adds the symbol "(",
        /// the number and the symbol ")". It runs even after Alt37's empty index, so a bracketed
        /// length alone is accepted as a type.
        /// </summary>
        protected void Opt37(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 43))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 43);
                    Expect(ends, 1);
                    Expect(ends, 44);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// 130 and 131 at indexes 0 and 1, added as "Decimal" and "Numeric".
        /// </summary>
        protected void Alt39(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 130))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 130);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 131))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 131);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional precision: 43 and token 1, an optional scale through Opt39, then 44. SQLType
        /// emits "(", the first number, an optional "," and second number, then ")", so with both
        /// numbers present the token list after the keyword has five entries.
        /// </summary>
        protected void Opt38(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 43))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 43);
                    Expect(ends, 1);
                    Opt39(ends);
                    Expect(ends, 44);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional 24 followed by a second token 1. The skip is kept only when 44 is next.
        /// </summary>
        protected void Opt39(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                if (CheckLAToken(We0, 44))
                {
                    AddWayNode(We0, 0);
                }

                if (CheckLAToken(ends, 24))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 24);
                    Expect(ends, 1);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// 114 and 116 at indexes 0 and 1, added as "Time" and "TimeStamp". Both tokens are also in
        /// Alt35 index 0's set.
        /// </summary>
        protected void Alt40(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 114))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 114);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 116))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 116);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional bracketed precision after "Time" or "TimeStamp", with the same 43, 1, 44 shape
        /// as Opt37.
        /// </summary>
        protected void Opt40(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 43))
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 43);
                    Expect(ends, 1);
                    Expect(ends, 44);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Optional zone suffix: 132 or 133 through Alt41, then 114 and 134. SQLType records "With"
        /// or "Without" from the index and then adds "Time" and "Zone" for the two tokens it
        /// consumes.
        /// </summary>
        protected void Opt41(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.CopyFrom(ends);

                AddWayNode(We0, 0);

                if (CheckLAToken(ends, 132, 133))
                {
                    AddWayNode(ends, 1);
                    Alt41(ends);
                    Expect(ends, 114);
                    Expect(ends, 134);
                }

                ends.AddFrom(We0);
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// 132 is index 0, which SQLType turns into "With", and 133 is index 1, turned into
        /// "Without".
        /// </summary>
        protected void Alt41(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 132))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 132);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 133))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 133);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Ten keyword tokens accepted as identifiers, at indexes 0 to 9 in the order 13, 15, 14,
        /// 16, 17, 58, 18, 95, 114, 140. keywordAsIdentifier only consumes the token; identifier
        /// then builds the AstTokenIdentifier from t.val.
        /// </summary>
        protected void Alt42(WayPointList ends)
        {
            if (ends.Count == 0)
                return;

            WayPointList We0 = Helpers.WayPointListCache.Get();

            try
            {
                We0.MoveFrom(ends);

                WayPointList We1 = Helpers.WayPointListCache.Get();

                try
                {
                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 13))
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 13);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 15))
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 15);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 14))
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 14);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 16))
                    {
                        AddWayNode(ends, 3);
                        Expect(ends, 16);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 17))
                    {
                        AddWayNode(ends, 4);
                        Expect(ends, 17);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 58))
                    {
                        AddWayNode(ends, 5);
                        Expect(ends, 58);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 18))
                    {
                        AddWayNode(ends, 6);
                        Expect(ends, 18);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 95))
                    {
                        AddWayNode(ends, 7);
                        Expect(ends, 95);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 114))
                    {
                        AddWayNode(ends, 8);
                        Expect(ends, 114);
                        We1.AddFrom(ends);
                    }

                    ends.CopyFrom(We0);
                    if (CheckLAToken(ends, 140))
                    {
                        AddWayNode(ends, 9);
                        Expect(ends, 140);
                        We1.AddFrom(ends);
                    }

                    ends.MoveFrom(We1);
                }
                finally
                {
                    Helpers.WayPointListCache.Put(We1);
                }
            }
            finally
            {
                Helpers.WayPointListCache.Put(We0);
            }
        }

        /// <summary>
        /// Path pass for a whole statement followed by an optional trailing 21. SQLite() is the
        /// matching builder and calls its parts in the same order.
        /// </summary>
        public void SQLiteWayCalc(WayPointList ends)
        {
            selectStatementWayCalc(ends);
            Opt1(ends);
        }

        /// <summary>
        /// A statement is a query expression followed by three options in a fixed order.
        /// selectStatement tests the choices in that order: ordering clause, limit part, trailing
        /// 21.
        /// </summary>
        public void selectStatementWayCalc(WayPointList ends)
        {
            queryExpressionWayCalc(ends);
            Opt2(ends);
            Opt3(ends);
            Opt4(ends);
        }

        /// <summary>
        /// At least one subquery, followed by Iter1's operator-joined terms.
        /// </summary>
        public void queryExpressionWayCalc(WayPointList ends)
        {
            subQueryExpressionWayCalc(ends);
            Iter1(ends);
        }

        /// <summary>
        /// 22 and 23 must both be present, followed by at least one item. orderByClause steps over
        /// them with two Get calls.
        /// </summary>
        public void orderByClauseWayCalc(WayPointList ends)
        {
            Expect(ends, 22);
            Expect(ends, 23);
            orderByItemWayCalc(ends);
            Iter2(ends);
        }

        /// <summary>
        /// 28 followed by one of Alt2's three forms. limitClause consumes the 28 with its first
        /// Get.
        /// </summary>
        public void limitClauseWayCalc(WayPointList ends)
        {
            Expect(ends, 28);
            Alt2(ends);
        }

        /// <summary>
        /// Same as selectStatementWayCalc without the trailing 21 option. It is used for queries
        /// inside brackets, membership lists and sub-select sources.
        /// </summary>
        public void subSelectStatementWayCalc(WayPointList ends)
        {
            queryExpressionWayCalc(ends);
            Opt6(ends);
            Opt7(ends);
        }

        /// <summary>
        /// Expression, then optional collation (Opt8), then optional ordering token (Opt9), in that
        /// order.
        /// </summary>
        public void orderByItemWayCalc(WayPointList ends)
        {
            expressionWayCalc(ends);
            Opt8(ends);
            Opt9(ends);
        }

        /// <summary>
        /// Top of the expression chain: expressionAnd operands joined by 53. Each level below calls
        /// the next tighter one: expressionNot, expressionCompare1, expressionCompare2,
        /// expressionBitwise, expressionAdd, expressionFactor, expressionUnary, expressionTerm.
        /// </summary>
        public void expressionWayCalc(WayPointList ends)
        {
            expressionAndWayCalc(ends);
            Iter3(ends);
        }

        /// <summary>
        /// One of Alt4's three identifier forms; identifier reads the index.
        /// </summary>
        public void identifierWayCalc(WayPointList ends)
        {
            Alt4(ends);
        }

        /// <summary>
        /// A subquery term is exactly one query specification here.
        /// </summary>
        public void subQueryExpressionWayCalc(WayPointList ends)
        {
            querySpecificationWayCalc(ends);
        }

        /// <summary>
        /// Select clause, then the optional from, 34, 38 and 35 parts in that order.
        /// </summary>
        public void querySpecificationWayCalc(WayPointList ends)
        {
            selectClauseWayCalc(ends);
            Opt10(ends);
            Opt11(ends);
            Opt12(ends);
            Opt13(ends);
        }

        /// <summary>
        /// Token 36, the select mode, then the possibly empty select list.
        /// </summary>
        public void selectClauseWayCalc(WayPointList ends)
        {
            Expect(ends, 36);
            Alt5(ends);
            selectListWayCalc(ends);
        }

        /// <summary>
        /// Token 42 followed by an optional table source.
        /// </summary>
        public void fromClauseWayCalc(WayPointList ends)
        {
            Expect(ends, 42);
            Opt14(ends);
        }

        /// <summary>
        /// Where, Having, join conditions and searched case tests go through this rule, which adds
        /// nothing to expressionWayCalc.
        /// </summary>
        public void expressionLogicalWayCalc(WayPointList ends)
        {
            expressionWayCalc(ends);
        }

        /// <summary>
        /// 38 and 23, then at least one expression, then Iter4's extra ones.
        /// </summary>
        public void groupByListWayCalc(WayPointList ends)
        {
            Expect(ends, 38);
            Expect(ends, 23);
            expressionWayCalc(ends);
            Iter4(ends);
        }

        /// <summary>
        /// The list as a whole is optional through Opt15.
        /// </summary>
        public void selectListWayCalc(WayPointList ends)
        {
            Opt15(ends);
        }

        /// <summary>
        /// One of Alt6's three item forms.
        /// </summary>
        public void selectItemWayCalc(WayPointList ends)
        {
            Alt6(ends);
        }

        /// <summary>
        /// Optional single qualifier, then the final identifier, so at most two parts.
        /// </summary>
        public void dbObjectWayCalc(WayPointList ends)
        {
            Opt18(ends);
            identifierWayCalc(ends);
        }

        /// <summary>
        /// Identifier or string alias from Alt7.
        /// </summary>
        public void aliasExpressionWayCalc(WayPointList ends)
        {
            Alt7(ends);
        }

        /// <summary>
        /// One source, then zero or more joined sources.
        /// </summary>
        public void tableSourceWayCalc(WayPointList ends)
        {
            subTableSourceWayCalc(ends);
            Iter6(ends);
        }

        /// <summary>
        /// One of Alt8's three source forms.
        /// </summary>
        public void subTableSourceWayCalc(WayPointList ends)
        {
            Alt8(ends);
        }

        /// <summary>
        /// One of Alt10's three join forms.
        /// </summary>
        public void joinedTableWayCalc(WayPointList ends)
        {
            Alt10(ends);
        }

        /// <summary>
        /// Optional 41, then an identifier.
        /// </summary>
        public void aliasObjectWayCalc(WayPointList ends)
        {
            Opt23(ends);
            identifierWayCalc(ends);
        }

        /// <summary>
        /// Possibly empty list of expressions joined by 24.
        /// </summary>
        public void functionParametersListWayCalc(WayPointList ends)
        {
            Opt24(ends);
        }

        /// <summary>
        /// Non-empty list of expressions joined by 24.
        /// </summary>
        public void expressionsListWayCalc(WayPointList ends)
        {
            expressionWayCalc(ends);
            Iter8(ends);
        }

        /// <summary>
        /// expressionNot operands joined by 54.
        /// </summary>
        public void expressionAndWayCalc(WayPointList ends)
        {
            expressionNotWayCalc(ends);
            Iter9(ends);
        }

        /// <summary>
        /// Either a 55 negation or a comparison.
        /// </summary>
        public void expressionNotWayCalc(WayPointList ends)
        {
            Alt14(ends);
        }

        /// <summary>
        /// Comparison with or without a leading operand.
        /// </summary>
        public void expressionCompare1WayCalc(WayPointList ends)
        {
            Alt15(ends);
        }

        /// <summary>
        /// One right-hand comparison form from Alt16.
        /// </summary>
        public void expressionCompare1RightWayCalc(WayPointList ends)
        {
            Alt16(ends);
        }

        /// <summary>
        /// Comparison-level operand, possibly starting with an operator.
        /// </summary>
        public void expressionCompare2WayCalc(WayPointList ends)
        {
            Alt19(ends);
        }

        /// <summary>
        /// One of four single-token operators.
        /// </summary>
        public void comparisonOperator1WayCalc(WayPointList ends)
        {
            Alt20(ends);
        }

        /// <summary>
        /// expressionAdd operands joined by Alt21's operators.
        /// </summary>
        public void expressionBitwiseWayCalc(WayPointList ends)
        {
            expressionAddWayCalc(ends);
            Iter14(ends);
        }

        /// <summary>
        /// One of Alt22's four single-token operators.
        /// </summary>
        public void comparisonOperator2WayCalc(WayPointList ends)
        {
            Alt22(ends);
        }

        /// <summary>
        /// expressionFactor operands joined by 67 or 68.
        /// </summary>
        public void expressionAddWayCalc(WayPointList ends)
        {
            expressionFactorWayCalc(ends);
            Iter15(ends);
        }

        /// <summary>
        /// expressionUnary operands joined by 39, 69 or 70.
        /// </summary>
        public void expressionFactorWayCalc(WayPointList ends)
        {
            expressionUnaryWayCalc(ends);
            Iter16(ends);
        }

        /// <summary>
        /// Prefix operators stacked over a term.
        /// </summary>
        public void expressionUnaryWayCalc(WayPointList ends)
        {
            Alt25(ends);
        }

        /// <summary>
        /// One of Alt27's eleven term forms.
        /// </summary>
        public void expressionTermWayCalc(WayPointList ends)
        {
            Alt27(ends);
        }

        /// <summary>
        /// One of Alt29's six constant tokens.
        /// </summary>
        public void constantWayCalc(WayPointList ends)
        {
            Alt29(ends);
        }

        /// <summary>
        /// Up to two qualifiers, then the column name or a row-id token.
        /// </summary>
        public void dbColumnWayCalc(WayPointList ends)
        {
            Opt31(ends);
            Alt30(ends);
        }

        /// <summary>
        /// Function names go through qualifiedNameWayCalc, so a call can have any number of prefix
        /// parts. The builder consumes 43 with the Get before its switch and 44 with the last Get.
        /// </summary>
        public void SQLFunctionWayCalc(WayPointList ends)
        {
            qualifiedNameWayCalc(ends);
            Expect(ends, 43);
            Alt31(ends);
            Expect(ends, 44);
        }

        /// <summary>
        /// 77, one of two case forms, an optional else part, then 81.
        /// </summary>
        public void caseFunctionWayCalc(WayPointList ends)
        {
            Expect(ends, 77);
            Alt33(ends);
            Opt34(ends);
            Expect(ends, 81);
        }

        /// <summary>
        /// 135, 43, an expression, 41, a type, 44. castFunction matches each token with a Get.
        /// </summary>
        public void castFunctionWayCalc(WayPointList ends)
        {
            Expect(ends, 135);
            Expect(ends, 43);
            expressionWayCalc(ends);
            Expect(ends, 41);
            SQLTypeWayCalc(ends);
            Expect(ends, 44);
        }

        /// <summary>
        /// A user type is just a qualified name.
        /// </summary>
        public void SQLTypeUserWayCalc(WayPointList ends)
        {
            qualifiedNameWayCalc(ends);
        }

        /// <summary>
        /// Any number of qualifier parts, then the final identifier.
        /// </summary>
        public void qualifiedNameWayCalc(WayPointList ends)
        {
            Iter19(ends);
            identifierWayCalc(ends);
        }

        /// <summary>
        /// A user type name or a built-in type, from Alt34.
        /// </summary>
        public void SQLTypeWayCalc(WayPointList ends)
        {
            Alt34(ends);
        }

        /// <summary>
        /// One of ten keyword tokens from Alt42.
        /// </summary>
        public void keywordAsIdentifierWayCalc(WayPointList ends)
        {
            Alt42(ends);
        }

        /// <summary>
        /// A string literal is exactly one token 7.
        /// </summary>
        public void stringLiteralWayCalc(WayPointList ends)
        {
            Expect(ends, 7);
        }

        /// <summary>
        /// Builds the statement along the recorded path and then reads Opt1's choice, consuming the
        /// trailing 21 when that choice was 1.
        /// </summary>
        public void SQLite()
        {
            SQLSelectStatement stmt1;

            selectStatement(out stmt1);

            if (GetWayNode().Data == 1)
            {
                Get();
            }
        }

        /// <summary>
        /// Creates the statement, fills its query terms, then reads Opt2, Opt3 and Opt4's choices
        /// in that order. The cast throws InvalidCastException unless the extender is an
        /// SQLiteSubSelectStatementExtender. The limit goes on the extender, while the ordering
        /// clause goes on the statement itself.
        /// </summary>
        public void selectStatement(out SQLSelectStatement stmt)
        {
            stmt = new SQLSelectStatement(SQLContext);

            SQLiteSubSelectStatementExtender ext = (SQLiteSubSelectStatementExtender)stmt.Extender;
            // The statement itself is passed as the SQLSubQueryExpressions collection that
            // receives every subquery term.
            queryExpression(stmt);
            if (GetWayNode().Data == 1)
            {
                orderByClause(out stmt.OrderBy);
            }
            if (GetWayNode().Data == 1)
            {
                limitClause(out ext.Limit);
            }
            if (GetWayNode().Data == 1)
            {
                Get();
            }
        }

        /// <summary>
        /// Adds the first term without an operator and then one term per Iter1 round.
        /// </summary>
        public void queryExpression(SQLSubQueryExpressions QueryExpressions)
        {
            SQLSubQueryExpression expr;
            subQueryExpression(out expr);
            if (expr != null)
            {
                QueryExpressions.Add(expr);
            }
            // Each round reads twice: the while test takes Iter1's 1, then the switch takes Alt1's
            // index, matching the order in which Iter1 and Alt1 record them.
            while (GetWayNode().Data == 1)
            {
                bool all = false;
                string OpName;
                switch (GetWayNode().Data)
                {
                    case 0:
                        Get();
                        // Only later terms carry an operator. Example: three terms joined by index
                        // 0 with 31 and then by index 1 give the second term "Union" with All true
                        // and the third "Except" with All false.
                        OpName = "Union";
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            all = true;
                        }
                        break;
                    case 1:
                        Get();
                        OpName = "Except";
                        break;
                    case 2:
                        Get();
                        OpName = "Intersect";
                        break;
                    default:
                        // Reached when the recorded index is not 0, 1 or 2, the only indexes Alt1
                        // records. Every default case below follows the same rule for its own
                        // helper.
                        throw new System.Exception("Inadmissible value.");
                }
                subQueryExpression(out expr);
                if (expr != null)
                {
                    QueryExpressions.Add(expr);
                    expr.UnionOperator = OpName;
                    expr.All = all;
                }
            }
        }

        /// <summary>
        /// The two opening Gets step over 22 and 23. Then one item is read, plus one more for each
        /// 1 that Iter2 recorded, with the 24 separator consumed first.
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

        /// <summary>
        /// Case 0 reads the limit first and the offset second; case 1 reads the offset first; case
        /// 2 reads only a limit. Example via index 1 with numbers 10 and 5: Offset is 10 and Limit
        /// is 5. The Gets between the two parses step over the 29 or 24 and the second number's
        /// token.
        /// </summary>
        public void limitClause(out SQLLimit Limit)
        {
            Get();
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    Limit = new SQLLimitOffset(SQLContext);
                    // Int32.Parse throws OverflowException for a value outside the Int32 range and
                    // FormatException for text that is not an integer, and the same holds for
                    // every parse in this method.
                    Limit.Limit = Int32.Parse(t.val);
                    Get();
                    Get();
                    ((SQLOffsetLimit)Limit).Offset = Int32.Parse(t.val);
                    break;
                case 1:
                    Get();
                    Limit = new SQLOffsetLimit(SQLContext);
                    ((SQLOffsetLimit)Limit).Offset = Int32.Parse(t.val);
                    Get();
                    Get();
                    Limit.Limit = Int32.Parse(t.val);
                    break;
                case 2:
                    Get();
                    Limit = new SQLLimit(SQLContext);
                    Limit.Limit = Int32.Parse(t.val);
                    break;
                default:
                    throw new System.Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// Mirrors selectStatement but has no trailing-token test. A sub-select's limit also lives
        /// on its SQLiteSubSelectStatementExtender.
        /// </summary>
        public void subSelectStatement(out SQLSubSelectStatement stmt)
        {
            stmt = new SQLSubSelectStatement(SQLContext);

            SQLiteSubSelectStatementExtender ext = (SQLiteSubSelectStatementExtender)stmt.Extender;
            queryExpression(stmt);
            if (GetWayNode().Data == 1)
            {
                orderByClause(out stmt.OrderBy);
            }
            if (GetWayNode().Data == 1)
            {
                limitClause(out ext.Limit);
            }
        }

        /// <summary>
        /// The collation test comes before the ordering test because Opt8 records before Opt9. For
        /// token 26 the builder consumes it and leaves Sort unchanged.
        /// </summary>
        public void orderByItem(out SQLOrderByItem obi)
        {
            obi = new SQLOrderByItem(SQLContext);

            SQLOrderByItemExtender obiext = (SQLOrderByItemExtender)obi.Extender;
            expression(out obi.Expression);
            if (GetWayNode().Data == 1)
            {
                Get();
                obiext.Collate = new SQLiteCollate(SQLContext);
                identifier(out obiext.Collate.Collation);
            }
            if (GetWayNode().Data == 1)
            {
                switch (GetWayNode().Data)
                {
                    case 0:
                        Get();
                        break;
                    case 1:
                        Get();
                        obi.Sort = SQLOrderByOrders.Desc;
                        break;
                    default:
                        throw new System.Exception("Inadmissible value.");
                }
            }
        }

        /// <summary>
        /// Flattens an or-chain. The first extra operand creates the SQLExpressionOr and adds the
        /// operand read so far; each later operand is appended. Example: three operands give one
        /// SQLExpressionOr with three items, not nested pairs. With one operand, ei comes back
        /// unwrapped.
        /// </summary>
        public void expression(out SQLExpressionItem ei)
        {
            SQLExpressionOr expr = null;
            expressionAnd(out ei);
            while (GetWayNode().Data == 1)
            {
                Get();
                if (expr == null)
                {
                    expr = new SQLExpressionOr(SQLContext);
                    expr.Add(ei);
                }

                expressionAnd(out ei);
                expr.Add(ei);
            }
            if (expr != null)
                ei = expr;
        }

        /// <summary>
        /// Case 1 is the only one that passes true to AstTokenIdentifier; case 2 uses
        /// keywordAsIdentifier to consume the token.
        /// </summary>
        public void identifier(out AstTokenIdentifier id)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    id = new AstTokenIdentifier(SQLContext, t.val, false);
                    break;
                case 1:
                    Get();
                    // Keeps the characters between the first and the last: a 6-character text
                    // gives the 4 characters at positions 1 to 4. Substring throws
                    // ArgumentOutOfRangeException for a text shorter than 2 characters.
                    id = new AstTokenIdentifier(SQLContext, t.val.Substring(1, t.val.Length - 2), true);
                    break;
                case 2:
                    keywordAsIdentifier();
                    id = new AstTokenIdentifier(SQLContext, t.val, false);
                    break;
                default:
                    throw new System.Exception("Inadmissible value.");
            }
        }

        public void subQueryExpression(out SQLSubQueryExpression subExpr)
        {
            querySpecification(out subExpr);
        }

        /// <summary>
        /// Reads the four optional clauses in the WayCalc order; a skipped clause leaves its field
        /// unassigned. Where and Having each need a Get first for the 34 or 35 that Opt11 and Opt13
        /// expect.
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
        /// The first Get consumes 36. Index 0 of the mode switch consumes nothing, matching Alt5's
        /// empty branch.
        /// </summary>
        public void selectClause(SQLSubQuerySelectExpression subExpr)
        {
            Get();
            switch (GetWayNode().Data)
            {
                case 0:
                    subExpr.SelectMode = null;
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
        /// The SQLFromClause is created before the optional source is read, so a clause without
        /// sources still yields a non-null From.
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

        public void expressionLogical(out SQLExpressionItem ei)
        {
            expression(out ei);
        }

        /// <summary>
        /// Two Gets consume 38 and 23, then one expression plus one more per Iter4 round.
        /// </summary>
        public void groupByList(out SQLGroupByList gbc)
        {
            gbc = new SQLGroupByList(SQLContext);
            Get();
            Get();
            SQLExpressionItem expr;
            expression(out expr);
            gbc.Add(expr);
            while (GetWayNode().Data == 1)
            {
                Get();
                expression(out expr);
                gbc.Add(expr);
            }
        }

        /// <summary>
        /// An empty list object is always created, so a skipped Opt15 gives zero items and not
        /// null.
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
        /// Case 0 consumes 39, case 1 consumes the 40 after the object name, and case 2 reads an
        /// expression and then Opt16's choice.
        /// </summary>
        public void selectItem(out SQLSelectItem si)
        {
            si = null;
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    si = new SQLSelectItemAllColumns(SQLContext);
                    break;
                case 1:
                    si = new SQLSelectItemAllTableColumns(SQLContext);
                    dbObject(out ((SQLSelectItemAllTableColumns)si).DatabaseObject);
                    Get();
                    break;
                case 2:
                    si = new SQLSelectItemExpression(SQLContext);
                    expression(out ((SQLSelectItemExpression)si).Expression);
                    if (GetWayNode().Data == 1)
                    {
                        SQLAliasExpression obj = new SQLAliasExpressionAlias(SQLContext);
                        // The second read is Opt17's choice, nested inside Opt16's. The alias is
                        // attached to the item only after aliasExpression has filled it.
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            ((SQLAliasExpressionAlias)obj).AsKeyword = true;
                        }
                        aliasExpression(obj);
                        ((SQLSelectItemExpression)si).Alias = obj;
                    }
                    break;
                default:
                    throw new System.Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// Inserts each part at index 0, so reading qualifier s and then name n leaves n at index 0
        /// and s at index 1. The Get between them consumes 136.
        /// </summary>
        public void dbObject(out SQLDatabaseObject o)
        {
            o = new SQLDatabaseObject(SQLContext);
            AstTokenIdentifier its;
            if (GetWayNode().Data == 1)
            {
                identifier(out its);
                o.Insert(0, its);
                Get();
            }
            identifier(out its);
            o.Insert(0, its);
        }

        /// <summary>
        /// Case 0 stores an AstTokenIdentifier and case 1 an AstTokenString; both go into the same
        /// Alias field.
        /// </summary>
        public void aliasExpression(SQLAliasExpression a)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    AstTokenIdentifier id;
                    identifier(out id);
                    a.Alias = id;
                    break;
                case 1:
                    AstTokenString s;
                    stringLiteral(out s);
                    a.Alias = s;
                    break;
                default:
                    throw new System.Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// Adds the first source, then one joined source per Iter6 round, all to the same group
        /// that was passed in.
        /// </summary>
        public void tableSource(SQLFromGroup fi)
        {
            SQLFromSource fs;
            subTableSource(out fs);
            if (fs != null)
            {
                fi.Add(fs);
            }
            while (GetWayNode().Data == 1)
            {
                joinedTable(out fs);
                if (fs != null)
                {
                    fi.Add(fs);
                }
            }
        }

        /// <summary>
        /// The outer switch follows Alt8's index and the inner one Alt9's. Case 1 consumes 43 and
        /// 44 around the parameter list, and both the function and object forms read an optional
        /// alias last.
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
                            // Consumes the 44 that closes the nested group.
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
        /// Case 0 consumes 24 and case 1 consumes 45 and 46 before the source. Case 2 reads up to
        /// three more choices to settle the join kind.
        /// </summary>
        public void joinedTable(out SQLFromSource js)
        {
            SQLJoinKind joinKind;
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    subTableSource(out js);
                    js.JoinKind = null;
                    break;
                case 1:
                    Get();
                    Get();
                    subTableSource(out js);
                    js.JoinKind = new SQLJoinKindCross(SQLContext);
                    break;
                case 2:
                    // The nested switches follow Alt11, then Alt12, then Alt13. Alt11 index 1
                    // consumes nothing and yields SQLJoinKindInner, the same node as an explicit
                    // 47.
                    joinKind = null;
                    switch (GetWayNode().Data)
                    {
                        case 0:
                            switch (GetWayNode().Data)
                            {
                                case 0:
                                    Get();
                                    joinKind = new SQLJoinKindInner(SQLContext);
                                    break;
                                case 1:
                                    switch (GetWayNode().Data)
                                    {
                                        case 0:
                                            Get();
                                            joinKind = new SQLJoinKindLeft(SQLContext);
                                            break;
                                        case 1:
                                            Get();
                                            joinKind = new SQLJoinKindRight(SQLContext);
                                            break;
                                        case 2:
                                            Get();
                                            joinKind = new SQLJoinKindFull(SQLContext);
                                            break;
                                        default:
                                            throw new System.Exception("Inadmissible value.");
                                    }
                                    // Opt22's choice. The cast to SQLJoinKindOuter throws
                                    // InvalidCastException if the kind built above does not derive
                                    // from it.
                                    if (GetWayNode().Data == 1)
                                    {
                                        Get();
                                        ((SQLJoinKindOuter)joinKind).Outer = true;
                                    }
                                    break;
                                default:
                                    throw new System.Exception("Inadmissible value.");
                            }
                            break;
                        case 1:
                            joinKind = new SQLJoinKindInner(SQLContext);
                            break;
                        default:
                            throw new System.Exception("Inadmissible value.");
                    }
                    // Consumes 46. After the source, the Get before the condition consumes 52.
                    Get();
                    subTableSource(out js);
                    js.JoinKind = joinKind;
                    Get();
                    expressionLogical(out js.JoinOn);
                    break;
                default:
                    throw new System.Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// A new alias object is created every time. AsKeyword is set only when Opt23 recorded 41.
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
        /// Returns null, not an empty list, when Opt24 recorded the skip.
        /// </summary>
        public void functionParametersList(out SQLExpressionList parameters)
        {
            parameters = null;
            if (GetWayNode().Data == 1)
            {
                SQLExpressionItem item;
                expression(out item);
                parameters = new SQLExpressionList(SQLContext);
                parameters.Add(item);
                while (GetWayNode().Data == 1)
                {
                    Get();
                    expression(out item);
                    parameters.Add(item);
                }
            }
        }

        /// <summary>
        /// Always returns a list with at least one expression, in reading order.
        /// </summary>
        public void expressionsList(out SQLExpressionList el)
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
        /// Flattens an and-chain the same way expression flattens or-chains; one operand is
        /// returned unwrapped.
        /// </summary>
        public void expressionAnd(out SQLExpressionItem ei)
        {
            SQLExpressionAnd expr = null;
            expressionNot(out ei);
            while (GetWayNode().Data == 1)
            {
                Get();
                if (expr == null)
                {
                    expr = new SQLExpressionAnd(SQLContext);
                    expr.Add(ei);
                }

                expressionNot(out ei);
                expr.Add(ei);
            }
            if (expr != null)
                ei = expr;
        }

        /// <summary>
        /// Each 55 read adds one SQLExpressionNot around the operand built by the recursive call.
        /// </summary>
        public void expressionNot(out SQLExpressionItem ei)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    expressionNot(out ei);
                    ei = new SQLExpressionNot(SQLContext, ei);
                    break;
                case 1:
                    expressionCompare1(out ei);
                    break;
                default:
                    throw new System.Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// Case 0 starts from a null left operand. In both cases each right-hand part takes the
        /// previous result as its left side.
        /// </summary>
        public void expressionCompare1(out SQLExpressionItem ei)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    expressionCompare1Right(null, out ei);
                    while (GetWayNode().Data == 1)
                    {
                        expressionCompare1Right(ei, out ei);
                    }
                    break;
                case 1:
                    expressionCompare2(out ei);
                    while (GetWayNode().Data == 1)
                    {
                        expressionCompare1Right(ei, out ei);
                    }
                    break;
                default:
                    throw new System.Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// eiLeft becomes the left side of every node built here and is null for an operand-less
        /// start. Every case uses one Get per token its Alt16 branch expects.
        /// </summary>
        public void expressionCompare1Right(SQLExpressionItem eiLeft, out SQLExpressionItem ei)
        {
            SQLOperator op;
            SQLExpressionItem ei2;
            SQLExpressionLikeTemplate templ;
            SQLExpressionBetween between;
            bool Not;
            switch (GetWayNode().Data)
            {
                case 0:
                    Not = false;
                    comparisonOperator1(out op);
                    expressionCompare2(out ei2);
                    ei = new SQLExpressionOperatorBinary(SQLContext, eiLeft, op, ei2);
                    break;
                case 1:
                    Get();
                    ei = new SQLExpressionIsNull(SQLContext, eiLeft);
                    // Opt25's choice. The Gets before and after this test consume 56 and 57.
                    if (GetWayNode().Data == 1)
                    {
                        Get();
                        ((SQLExpressionIs)ei).HaveNot = true;
                    }
                    Get();
                    break;
                case 2:
                    templ = new SQLExpressionLikeTemplate(SQLContext);
                    templ.LExpression = eiLeft;
                    ei = templ;
                    if (GetWayNode().Data == 1)
                    {
                        Get();
                        templ.HaveNot = true;
                    }
                    switch (GetWayNode().Data)
                    {
                        case 0:
                            Get();
                            templ.LikeOperator = "Like";
                            break;
                        case 1:
                            Get();
                            templ.LikeOperator = "GLOB";
                            break;
                        case 2:
                            Get();
                            templ.LikeOperator = "RegExp";
                            break;
                        default:
                            throw new System.Exception("Inadmissible value.");
                    }
                    expressionCompare2(out templ.Like);
                    if (GetWayNode().Data == 1)
                    {
                        Get();
                        expressionBitwise(out templ.Escape);
                    }
                    break;
                case 3:
                    between = new SQLExpressionBetween(SQLContext);
                    between.LExpression = eiLeft;
                    ei = between;
                    if (GetWayNode().Data == 1)
                    {
                        Get();
                        between.HaveNot = true;
                    }
                    Get();
                    expressionCompare2(out between.Min);
                    Get();
                    expressionCompare2(out between.Max);
                    break;
                case 4:
                    Not = false;
                    if (GetWayNode().Data == 1)
                    {
                        Get();
                        Not = true;
                    }
                    // Consumes 20 and 43 in a row; the Get after the list consumes 44.
                    Get();
                    Get();
                    switch (GetWayNode().Data)
                    {
                        case 0:
                            ei = new SQLExpressionInSubQuery(SQLContext, eiLeft);
                            subSelectStatement(out ((SQLExpressionInSubQuery)ei).SubQuery);
                            break;
                        case 1:
                            ei = new SQLExpressionInSet(SQLContext, eiLeft);
                            expressionsList(out ((SQLExpressionInSet)ei).SetItems);
                            break;
                        case 2:
                            ei = new SQLiteExpressionInTable(SQLContext, eiLeft);
                            dbObject(out ((SQLiteExpressionInTable)ei).Table);
                            break;
                        default:
                            throw new System.Exception("Inadmissible value.");
                    }
                    ((SQLExpressionIn)ei).HaveNot = Not;
                    Get();
                    break;
                case 5:
                    Get();
                    ei = new SQLExpressionNotNull(SQLContext, eiLeft);
                    break;
                case 6:
                    Get();
                    ei = new SQLExpressionIsNullOp(SQLContext, eiLeft);
                    break;
                default:
                    throw new System.Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// Both cases build left-nested binary nodes, and case 0 puts a null left operand in the
        /// innermost node.
        /// </summary>
        public void expressionCompare2(out SQLExpressionItem ei)
        {
            SQLOperator op;
            SQLExpressionItem ei2;
            switch (GetWayNode().Data)
            {
                case 0:
                    // ei starts as null, so the first SQLExpressionOperatorBinary has no left
                    // operand; later rounds nest it as their left side.
                    ei = null;
                    comparisonOperator2(out op);
                    expressionBitwise(out ei2);
                    ei = new SQLExpressionOperatorBinary(SQLContext, ei, op, ei2);
                    while (GetWayNode().Data == 1)
                    {
                        comparisonOperator2(out op);
                        expressionBitwise(out ei2);
                        ei = new SQLExpressionOperatorBinary(SQLContext, ei, op, ei2);
                    }
                    break;
                case 1:
                    expressionBitwise(out ei);
                    while (GetWayNode().Data == 1)
                    {
                        comparisonOperator2(out op);
                        expressionBitwise(out ei2);
                        ei = new SQLExpressionOperatorBinary(SQLContext, ei, op, ei2);
                    }
                    break;
                default:
                    throw new System.Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// All four cases run the same Get, so the switch only keeps in step with Alt20's record,
        /// and the SQLOperator is built from t.val afterwards.
        /// </summary>
        public void comparisonOperator1(out SQLOperator o)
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
                default:
                    throw new System.Exception("Inadmissible value.");
            }
            o = new SQLOperator(SQLContext, t.val);
        }

        /// <summary>
        /// Two reads per round: Iter14's 1, then Alt21's index. Example with operands a, b, c: ei
        /// goes from a to Binary(a, op1, b) to Binary(Binary(a, op1, b), op2, c).
        /// </summary>
        public void expressionBitwise(out SQLExpressionItem ei)
        {
            expressionAdd(out ei);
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
                    case 3:
                        Get();
                        break;
                    default:
                        throw new System.Exception("Inadmissible value.");
                }
                SQLOperator op = new SQLOperator(SQLContext, t.val);
                SQLExpressionItem ei2;
                expressionAdd(out ei2);
                ei = new SQLExpressionOperatorBinary(SQLContext, ei, op, ei2);
            }
        }

        /// <summary>
        /// Like comparisonOperator1 but keyed on Alt22's four indexes.
        /// </summary>
        public void comparisonOperator2(out SQLOperator o)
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
                default:
                    throw new System.Exception("Inadmissible value.");
            }
            o = new SQLOperator(SQLContext, t.val);
        }

        /// <summary>
        /// Left-nested chain over 67 and 68, with the operator text taken from t.val after each
        /// Get.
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
                    default:
                        throw new System.Exception("Inadmissible value.");
                }
                SQLOperator op = new SQLOperator(SQLContext, t.val);
                SQLExpressionItem ei2;
                expressionFactor(out ei2);
                ei = new SQLExpressionOperatorBinary(SQLContext, ei, op, ei2);
            }
        }

        /// <summary>
        /// Left-nested chain over 39, 69 and 70, one level tighter than expressionAdd.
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
                SQLOperator op = new SQLOperator(SQLContext, t.val);
                SQLExpressionItem ei2;
                expressionUnary(out ei2);
                ei = new SQLExpressionOperatorBinary(SQLContext, ei, op, ei2);
            }
        }

        /// <summary>
        /// Case 0 builds the prefix node first and then fills its LExpression recursively, so
        /// stacked prefixes nest outward-in.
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
                        case 3:
                            Get();
                            break;
                        default:
                            throw new System.Exception("Inadmissible value.");
                    }
                    ei = new SQLExpressionOperatorPrefix(SQLContext, t.val);
                    expressionUnary(out ((SQLExpressionOperatorPrefix)ei).LExpression);
                    break;
                case 1:
                    expressionTerm(out ei);
                    break;
                default:
                    throw new System.Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// Case 0 wraps the inner expression in SQLExpressionBrackets. Cases 4 and 7 consume their
        /// opening and closing tokens around subSelectStatement.
        /// </summary>
        public void expressionTerm(out SQLExpressionItem ei)
        {
            AstTokenIdentifier name;
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    expression(out ei);
                    Get();
                    ei = new SQLExpressionBrackets(SQLContext, ei);
                    break;
                case 1:
                    constant(out ei);
                    break;
                case 2:
                    ei = new SQLExpressionColumn(SQLContext);
                    dbColumn(out ((SQLExpressionColumn)ei).Column);
                    break;
                case 3:
                    SQLFunction(out ei);
                    break;
                case 4:
                    ei = new SQLExpressionSelect(SQLContext);
                    Get();
                    subSelectStatement(out ((SQLExpressionSelect)ei).SubQuery);
                    Get();
                    break;
                case 5:
                    caseFunction(out ei);
                    break;
                case 6:
                    castFunction(out ei);
                    break;
                case 7:
                    Get();
                    Get();
                    ei = new SQLExpressionExists(SQLContext);
                    subSelectStatement(out ((SQLExpressionExists)ei).SubQuery);
                    Get();
                    break;
                case 8:
                    Get();
                    ei = new SQLExpressionParameter(SQLContext);
                    ((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, "?");
                    if (GetWayNode().Data == 1)
                    {
                        Get();
                        ((SQLExpressionParameter)ei).Name = new AstTokenNumber(SQLContext, t.val);
                    }
                    break;
                case 9:
                    Get();
                    ei = new SQLExpressionParameter(SQLContext);
                    ((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, ":");
                    switch (GetWayNode().Data)
                    {
                        case 0:
                            identifier(out name);
                            ((SQLExpressionParameter)ei).Name = name;
                            break;
                        case 1:
                            Get();
                            ((SQLExpressionParameter)ei).Name = new AstTokenNumber(SQLContext, t.val);
                            break;
                        default:
                            throw new System.Exception("Inadmissible value.");
                    }
                    break;
                case 10:
                    Get();
                    ei = new SQLExpressionParameter(SQLContext);
                    ((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, "$");
                    identifier(out name);
                    ((SQLExpressionParameter)ei).Name = name;
                    break;
                default:
                    throw new System.Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// Each case adds one part to the same SQLExpressionConstant. Case 2 adds the fixed keyword
        /// "Null", whatever the token text.
        /// </summary>
        public void constant(out SQLExpressionItem ei)
        {
            ei = new SQLExpressionConstant(SQLContext);
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    ((SQLExpressionConstant)ei).AddNumber(t.val, false, 2);
                    break;
                case 1:
                    Get();
                    ((SQLExpressionConstant)ei).AddNumber(t.val, false, 2);
                    break;
                case 2:
                    Get();
                    ((SQLExpressionConstant)ei).AddKeyword("Null", false, 2);
                    break;
                case 3:
                    AstTokenString s;
                    stringLiteral(out s);
                    ((SQLExpressionConstant)ei).Add(s);
                    break;
                case 4:
                    Get();
                    ((SQLExpressionConstant)ei).AddNumber(t.val, false, 2);
                    break;
                case 5:
                    Get();
                    ((SQLExpressionConstant)ei).AddString(t.val, false, 2);
                    break;
                default:
                    throw new System.Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// The outer test is Opt31's and the inner one Opt32's. Each part is inserted at index 0,
        /// so the column name ends up first and the outermost qualifier last.
        /// </summary>
        public void dbColumn(out SQLObjectColumn c)
        {
            c = new SQLObjectColumn(SQLContext);
            AstTokenIdentifier name;
            if (GetWayNode().Data == 1)
            {
                if (GetWayNode().Data == 1)
                {
                    identifier(out name);
                    c.Insert(0, name);
                    Get();
                }
                identifier(out name);
                c.Insert(0, name);
                Get();
            }
            switch (GetWayNode().Data)
            {
                case 0:
                    identifier(out name);
                    c.Insert(0, name);
                    break;
                case 1:
                    Get();
                    c.InsertKeyword(0, "RowId", false, 2);
                    break;
                case 2:
                    Get();
                    c.InsertKeyword(0, "OId", false, 2);
                    break;
                case 3:
                    Get();
                    c.InsertKeyword(0, "_RowId_", false, 2);
                    break;
                default:
                    throw new System.Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// Prefix starts as All and changes only when Alt32 recorded 37. Case 0 consumes the lone
        /// 39 and sets only the aggregate's Name.
        /// </summary>
        public void SQLFunction(out SQLExpressionItem ei)
        {
            SQLQualifiedName qn;
            SQLExpressionList args;
            SQLAggregateParamPrefix prefix = SQLAggregateParamPrefix.All;
            qualifiedName(out qn);
            Get();
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    ei = new SQLExpressionAggregate(SQLContext);
                    ((SQLExpressionAggregate)ei).Name = qn;
                    break;
                case 1:
                    if (GetWayNode().Data == 1)
                    {
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                Get();
                                break;
                            case 1:
                                Get();
                                prefix = SQLAggregateParamPrefix.Distinct;
                                break;
                            default:
                                throw new System.Exception("Inadmissible value.");
                        }
                    }
                    functionParametersList(out args);
                    // Any of the three SQLContext checks makes the call an aggregate, which keeps
                    // the prefix and parameters; the name is passed to AggregateNormalize after it
                    // is stored. Otherwise an SQLExpressionFunction is built and the prefix is not
                    // stored.
                    if (SQLContext.IsNameOfPrefixedAggregate(qn) || SQLContext.IsNameOfAggregate(qn) || SQLContext.IsNameOfCustomAggregate(qn))
                    {
                        ei = new SQLExpressionAggregate(SQLContext);
                        ((SQLExpressionAggregate)ei).Name = qn;
                        SQLContext.AggregateNormalize(((SQLExpressionAggregate)ei).Name);
                        ((SQLExpressionAggregate)ei).Prefix = prefix;
                        ((SQLExpressionAggregate)ei).Params = args;
                    }
                    else
                    {
                        ei = new SQLExpressionFunction(SQLContext);
                        ((SQLExpressionFunction)ei).Name = qn;
                        ((SQLExpressionFunction)ei).Params = args;
                    }
                    break;
                default:
                    throw new System.Exception("Inadmissible value.");
            }
            // Consumes the closing 44 for both cases.
            Get();
        }

        /// <summary>
        /// The Get after creating the node consumes 77. Each item is added to ef before its Test
        /// and Result are filled. The final Get consumes 81.
        /// </summary>
        public void caseFunction(out SQLExpressionItem ei)
        {
            SQLExpressionCaseFunction ef = new SQLExpressionCaseFunction(SQLContext);
            ei = ef;
            Get();
            SQLCaseFunctionItem item;
            switch (GetWayNode().Data)
            {
                case 0:
                    expression(out ef.Value);
                    item = new SQLCaseFunctionItem(SQLContext);
                    ef.Add(item);
                    Get();
                    expression(out item.Test);
                    Get();
                    expression(out item.Result);
                    while (GetWayNode().Data == 1)
                    {
                        item = new SQLCaseFunctionItem(SQLContext);
                        ef.Add(item);
                        Get();
                        expression(out item.Test);
                        Get();
                        expression(out item.Result);
                    }
                    break;
                case 1:
                    item = new SQLCaseFunctionItem(SQLContext);
                    ef.Add(item);
                    Get();
                    expressionLogical(out item.Test);
                    Get();
                    expression(out item.Result);
                    while (GetWayNode().Data == 1)
                    {
                        item = new SQLCaseFunctionItem(SQLContext);
                        ef.Add(item);
                        Get();
                        expressionLogical(out item.Test);
                        Get();
                        expression(out item.Result);
                    }
                    break;
                default:
                    throw new System.Exception("Inadmissible value.");
            }
            if (GetWayNode().Data == 1)
            {
                Get();
                expression(out ef.ElseExpression);
            }
            Get();
        }

        /// <summary>
        /// Gets consume 135 and 43, then 41 between the expression and the type, then the closing
        /// 44.
        /// </summary>
        public void castFunction(out SQLExpressionItem ei)
        {
            SQLExpressionCast ec = new SQLExpressionCast(SQLContext);
            ei = ec;
            Get();
            Get();
            expression(out ec.LExpression);
            Get();
            SQLType(out ec.CastToType);
            Get();
        }

        /// <summary>
        /// Stores the whole qualified name as TypeName.
        /// </summary>
        public void SQLTypeUser(out SQLType t)
        {
            t = new SQLTypeUser(SQLContext);
            qualifiedName(out ((SQLTypeUser)t).TypeName);
        }

        /// <summary>
        /// One loop round per Iter19 repetition; the Get consumes 136, and parts are inserted at
        /// index 0, so they end in reverse reading order.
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
        /// Case 0 delegates to SQLTypeUser. Case 1 creates one token list and fills it through the
        /// switches that mirror Alt35, Alt36 and the rest.
        /// </summary>
        public void SQLType(out SQLType st)
        {
            SQLTypeStandard std;
            AstNodeWithList tokens;
            switch (GetWayNode().Data)
            {
                case 0:
                    SQLTypeUser(out st);
                    break;
                case 1:
                    std = new SQLTypeStandard(SQLContext);
                    tokens = new AstNodeWithList(SQLContext);
                    std.Tokens = tokens;
                    st = std;
                    switch (GetWayNode().Data)
                    {
                        case 0:
                            switch (GetWayNode().Data)
                            {
                                case 0:
                                    Get();
                                    tokens.AddKeyword("BigInt");
                                    break;
                                case 1:
                                    Get();
                                    tokens.AddKeyword("Int8");
                                    break;
                                case 2:
                                    Get();
                                    tokens.AddKeyword("BigSerial");
                                    break;
                                case 3:
                                    Get();
                                    tokens.AddKeyword("Serial8");
                                    break;
                                case 4:
                                    Get();
                                    tokens.AddKeyword("Int");
                                    break;
                                case 5:
                                    Get();
                                    tokens.AddKeyword("Int4");
                                    break;
                                case 6:
                                    Get();
                                    tokens.AddKeyword("Integer");
                                    break;
                                case 7:
                                    Get();
                                    tokens.AddKeyword("Bool");
                                    break;
                                case 8:
                                    Get();
                                    tokens.AddKeyword("Boolean");
                                    break;
                                case 9:
                                    Get();
                                    tokens.AddKeyword("Box");
                                    break;
                                case 10:
                                    Get();
                                    tokens.AddKeyword("ByteA");
                                    break;
                                case 11:
                                    Get();
                                    tokens.AddKeyword("cidr");
                                    break;
                                case 12:
                                    Get();
                                    tokens.AddKeyword("Circle");
                                    break;
                                case 13:
                                    Get();
                                    tokens.AddKeyword("Date");
                                    break;
                                case 14:
                                    Get();
                                    // Index 14 is the two-token name, so it needs two Gets for 96
                                    // and 97.
                                    Get();
                                    tokens.AddKeyword("Double");
                                    tokens.AddKeyword("Precision", true);
                                    break;
                                case 15:
                                    Get();
                                    tokens.AddKeyword("Float8");
                                    break;
                                case 16:
                                    Get();
                                    tokens.AddKeyword("INet");
                                    break;
                                case 17:
                                    Get();
                                    tokens.AddKeyword("Line");
                                    break;
                                case 18:
                                    Get();
                                    tokens.AddKeyword("LSeg");
                                    break;
                                case 19:
                                    Get();
                                    tokens.AddKeyword("MACAddr");
                                    break;
                                case 20:
                                    Get();
                                    tokens.AddKeyword("Money");
                                    break;
                                case 21:
                                    Get();
                                    tokens.AddKeyword("Path");
                                    break;
                                case 22:
                                    Get();
                                    tokens.AddKeyword("Point");
                                    break;
                                case 23:
                                    Get();
                                    tokens.AddKeyword("Polygon");
                                    break;
                                case 24:
                                    Get();
                                    tokens.AddKeyword("Real");
                                    break;
                                case 25:
                                    Get();
                                    tokens.AddKeyword("Float4");
                                    break;
                                case 26:
                                    Get();
                                    tokens.AddKeyword("SmallInt");
                                    break;
                                case 27:
                                    Get();
                                    tokens.AddKeyword("Int2");
                                    break;
                                case 28:
                                    Get();
                                    tokens.AddKeyword("Serial");
                                    break;
                                case 29:
                                    Get();
                                    tokens.AddKeyword("Serial4");
                                    break;
                                case 30:
                                    Get();
                                    tokens.AddKeyword("Text");
                                    break;
                                case 31:
                                    Get();
                                    tokens.AddKeyword("Time");
                                    break;
                                case 32:
                                    Get();
                                    tokens.AddKeyword("TimeTZ");
                                    break;
                                case 33:
                                    Get();
                                    tokens.AddKeyword("TimeStamp");
                                    break;
                                case 34:
                                    Get();
                                    tokens.AddKeyword("TimeStampTZ");
                                    break;
                                default:
                                    throw new System.Exception("Inadmissible value.");
                            }
                            break;
                        case 1:
                            switch (GetWayNode().Data)
                            {
                                // Alt37's empty index: nothing consumed and no keyword added,
                                // though the optional length below may still follow.
                                case 0:
                                    break;
                                case 1:
                                    Get();
                                    tokens.AddKeyword("Bit");
                                    if (GetWayNode().Data == 1)
                                    {
                                        Get();
                                        tokens.AddKeyword("Varying", true);
                                    }
                                    break;
                                case 2:
                                    Get();
                                    tokens.AddKeyword("VarBit");
                                    break;
                                case 3:
                                    switch (GetWayNode().Data)
                                    {
                                        case 0:
                                            Get();
                                            tokens.AddKeyword("Char");
                                            break;
                                        case 1:
                                            Get();
                                            tokens.AddKeyword("Character");
                                            break;
                                        default:
                                            throw new System.Exception("Inadmissible value.");
                                    }
                                    if (GetWayNode().Data == 1)
                                    {
                                        Get();
                                        tokens.AddKeyword("Varying", true);
                                    }
                                    break;
                                case 4:
                                    Get();
                                    tokens.AddKeyword("VarChar");
                                    break;
                                case 5:
                                    Get();
                                    tokens.AddKeyword("Interval");
                                    Get();
                                    tokens.AddKeyword("Float");
                                    break;
                                case 6:
                                    Get();
                                    tokens.AddKeyword("NChar");
                                    break;
                                case 7:
                                    Get();
                                    tokens.AddKeyword("NVarChar");
                                    break;
                                case 8:
                                    Get();
                                    tokens.AddKeyword("VarChar");
                                    break;
                                case 9:
                                    Get();
                                    tokens.AddKeyword("Binary");
                                    break;
                                case 10:
                                    Get();
                                    tokens.AddKeyword("VarBinary");
                                    break;
                                case 11:
                                    Get();
                                    Get();
                                    tokens.AddKeyword("Binary");
                                    tokens.AddKeyword("Varying", true);
                                    break;
                                default:
                                    throw new System.Exception("Inadmissible value.");
                            }
                            // Opt37's choice. Two Gets consume 43 and the number; the last Get
                            // consumes 44.
                            if (GetWayNode().Data == 1)
                            {
                                Get();
                                Get();
                                tokens.AddSymbol("(");
                                tokens.AddNumber(t.val);
                                tokens.AddSymbol(")");
                                Get();
                            }
                            break;
                        case 2:
                            switch (GetWayNode().Data)
                            {
                                case 0:
                                    Get();
                                    tokens.AddKeyword("Decimal");
                                    break;
                                case 1:
                                    Get();
                                    tokens.AddKeyword("Numeric");
                                    break;
                                default:
                                    throw new System.Exception("Inadmissible value.");
                            }
                            if (GetWayNode().Data == 1)
                            {
                                Get();
                                Get();
                                tokens.AddSymbol("(");
                                tokens.AddNumber(t.val);
                                if (GetWayNode().Data == 1)
                                {
                                    Get();
                                    Get();
                                    tokens.AddSymbol(",");
                                    tokens.AddNumber(t.val);
                                }
                                tokens.AddSymbol(")");
                                Get();
                            }
                            break;
                        case 3:
                            switch (GetWayNode().Data)
                            {
                                case 0:
                                    Get();
                                    tokens.AddKeyword("Time");
                                    break;
                                case 1:
                                    Get();
                                    tokens.AddKeyword("TimeStamp");
                                    break;
                                default:
                                    throw new System.Exception("Inadmissible value.");
                            }
                            if (GetWayNode().Data == 1)
                            {
                                Get();
                                Get();
                                tokens.AddSymbol("(");
                                tokens.AddNumber(t.val);
                                tokens.AddSymbol(")");
                                Get();
                            }
                            // Opt41's choice. The two Gets after the switch consume 114 and 134,
                            // which become the keywords "Time" and "Zone".
                            if (GetWayNode().Data == 1)
                            {
                                switch (GetWayNode().Data)
                                {
                                    case 0:
                                        Get();
                                        tokens.AddKeyword("With", true);
                                        break;
                                    case 1:
                                        Get();
                                        tokens.AddKeyword("Without", true);
                                        break;
                                    default:
                                        throw new System.Exception("Inadmissible value.");
                                }
                                Get();
                                Get();
                                tokens.AddKeyword("Time", true);
                                tokens.AddKeyword("Zone", true);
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
        /// Every case consumes one token; identifier then reads its text.
        /// </summary>
        public void keywordAsIdentifier()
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
                case 9:
                    Get();
                    break;
                default:
                    throw new System.Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// A string literal becomes an AstTokenString of t.val after one Get.
        /// </summary>
        public void stringLiteral(out AstTokenString sl)
        {
            Get();
            sl = new AstTokenString(SQLContext, t.val);
        }

        /// <summary>
        /// Path pass for a full statement, including the trailing 21 option, without
        /// SQLiteWayCalc's extra Opt1.
        /// </summary>
        public override void ParseSelectWayCalc(WayPointList ways)
        {
            selectStatementWayCalc(ways);
        }
        /// <summary>
        /// Builder counterpart of ParseSelectWayCalc, starting at the same rule.
        /// </summary>
        public override SQLSelectStatement ParseSelect()
        {
            SQLSelectStatement select;
            selectStatement(out select);
            return select;
        }
        /// <summary>
        /// Path pass for a nested query, which has no trailing 21 option.
        /// </summary>
        public override void ParseSubQueryWayCalc(WayPointList ways)
        {
            subSelectStatementWayCalc(ways);
        }
        public override SQLSubSelectStatement ParseSubQuery()
        {
            SQLSubSelectStatement subQuery;
            subSelectStatement(out subQuery);
            return subQuery;
        }
        /// <summary>
        /// Path pass for an object name with at most one qualifier.
        /// </summary>
        public override void ParseObjectNameWayCalc(WayPointList ways)
        {
            dbObjectWayCalc(ways);
        }
        public override SQLDatabaseObject ParseObjectName()
        {
            SQLDatabaseObject obj;
            dbObject(out obj);
            return obj;
        }
        // A qualified name (database.table.column) is the grammar's qualifiedName rule; an object name has two parts at most.
        public override void ParseQualifiedNameWayCalc(WayPointList ways)
        {
            qualifiedNameWayCalc(ways);
        }
        public override SQLQualifiedName ParseQualifiedName()
        {
            SQLQualifiedName qn;
            qualifiedName(out qn);
            return qn;
        }
        /// <summary>
        /// Path pass for a full or-chain expression.
        /// </summary>
        public override void ParseExpressionWayCalc(WayPointList ways)
        {
            expressionWayCalc(ways);
        }
        public override SQLExpressionItem ParseExpression()
        {
            SQLExpressionItem expr;
            expression(out expr);
            return expr;
        }
        public override void ParseSelectItemWayCalc(WayPointList ways)
        {
            selectItemWayCalc(ways);
        }
        public override SQLSelectItem ParseSelectItem()
        {
            SQLSelectItem item;
            selectItem(out item);
            return item;
        }
        public override void ParseLogicalExpressionWayCalc(WayPointList ways)
        {
            expressionLogicalWayCalc(ways);
        }
        public override SQLExpressionItem ParseLogicalExpression()
        {
            SQLExpressionItem exp;
            expressionLogical(out exp);
            return exp;
        }
        /// <summary>
        /// Starts at a single source, so joins after it are not part of this entry.
        /// </summary>
        public override void ParseFromSourceWayCalc(WayPointList ways)
        {
            subTableSourceWayCalc(ways);
        }
        public override SQLFromSource ParseFromSource()
        {
            SQLFromSource source;
            subTableSource(out source);
            return source;
        }
        /// <summary>
        /// Path pass for one identifier in any of Alt4's three forms.
        /// </summary>
        public override void ParseIdentifierWayCalc(WayPointList ways)
        {
            identifierWayCalc(ways);
        }
        public override AstTokenIdentifier ParseIdentifier()
        {
            AstTokenIdentifier id;
            identifier(out id);
            return id;
        }
    }
}
