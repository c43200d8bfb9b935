/*
 * Parses SELECT statements, sub-queries, expressions and names in two passes that share one
 * sequence of recorded choices. The methods ending in WayCalc, with the numbered Opt, Iter and Alt
 * helpers they call, walk the grammar over a WayPointList of candidate paths: they narrow the
 * paths with CheckLAToken and Expect, and stamp each decision with a number through AddWayNode.
 * The methods without that suffix then replay those numbers, in the same order, through
 * GetWayNode().Data. They consume tokens with Get(), read token text from t.val and build the SQL*
 * tree objects against SQLContext. Each temporary list is borrowed from Helpers.WayPointListCache
 * and handed back in a finally block.
 */
namespace CyviNix.SyveVio
{
	using System;

	/// <summary>
	/// One instance serves both passes: the WayCalc methods record choices and the parse methods
	/// read them back. Every parse method must therefore read its choices in exactly the order its
	/// WayCalc counterpart records them. The class declares no fields of its own.
	/// </summary>
	internal class SQL92Parser: BaseParser
	{
		/// <summary>
		/// Passes the scanner and context straight to the base constructor; nothing else is set up
		/// here.
		/// </summary>
		public SQL92Parser(BaseScanner scanner, BaseSQLContext sqlContext): base(scanner, sqlContext)
		{
		}

		/// <summary>
		/// Optional trailing token 237 after a whole statement. The skip path is copied into ends1
		/// and stamped 0 before anything is consumed; the taken path is stamped 1 and must then
		/// match 237. SQL92 reads this stamp to decide whether to call Get() once more.
		/// </summary>
		protected void Opt1(WayPointList ends)
		{
			// An empty set means an earlier step rejected every candidate path. Every helper
			// returns at once in that case, so nothing is stamped on an empty set.
			if (ends.Count == 0)
				return;
			// Borrowed from the shared cache. The finally block returns it even when Expect or a
			// nested rule throws.
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				// ends1 keeps a snapshot of the incoming paths for the branch that skips the
				// option.
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {237}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 237);
				}
				// After the merge, ends holds both the paths that matched 237 and the untouched
				// skip paths, so a path may carry on with either choice.
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional order clause after a top-level query expression. The gate token 160 is the
		/// first token orderByClauseWayCalc expects. selectStatement reads the 1 or 0 stamped here.
		/// </summary>
		protected void Opt2(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {160}))
				{
					AddWayNode(ends, 1);
					orderByClauseWayCalc(ends);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Zero or more further sub-query expressions. Each one is introduced by 216, 89 or 124
		/// (Alt1) and an optional 18 (Opt3). ends1 collects the paths that stop: its initial 0
		/// stamp allows zero repetitions, and every path that finishes another repetition is filed
		/// there with 0 as well. Paths that continue are stamped 1, which queryExpression's while
		/// condition reads.
		/// </summary>
		protected void Iter1(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				// Stamping the snapshot 0 before the loop is what lets the repetition occur zero
				// times.
				AddWayNode(ends1, 0);
				// The loop exits only once ends is empty. Each pass must therefore shrink ends
				// through CheckLAToken, Expect or the nested rules, or the loop would not end. The
				// paths kept for later live in ends1, not in ends.
				do
				{
					if (CheckLAToken(ends, new int[] {216, 89, 124}))
					{
						AddWayNode(ends, 1);
						Alt1(ends);
						Opt3(ends);
						subQueryExpressionWayCalc(ends);
						// Paths that have just completed one more repetition are filed into ends1
						// with stamp 0, the choice the parse loop reads as its stop.
						ListAddWithWayNode(ends1, ends, 0);
					}
				} while (ends.Count != 0);
				// ends was empty when the loop ended, so the collected exit paths become the whole
				// result.
				ends.MoveFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Choice among three single tokens, numbered 0, 1 and 2 in the order 216, 89, 124. Every
		/// branch starts from the same saved paths, and the survivors of each branch are gathered
		/// in ends2. queryExpression's switch validates the number but treats all three alike,
		/// taking the operator text from t.val.
		/// </summary>
		protected void Alt1(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				// The incoming set is parked in ends1 so that each branch below can restart from
				// the same paths.
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					// Restoring from ends1 before each branch keeps the tokens one branch consumed
					// from leaking into the next branch.
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {216}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 216);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {89}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 89);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {124}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 124);
						ends2.AddFrom(ends);
					}
					// Every branch that matched contributes its paths. If none matched, ends is
					// left empty and the caller's next helper returns immediately.
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional 18 after a set operator. Unlike Opt1, the skip path is kept only when the next
		/// token is 188 or 238, the two tokens Alt3 accepts to start a sub-query expression.
		/// queryExpression sets All to true when it reads 1.
		/// </summary>
		protected void Opt3(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				// Filtering the skip path by lookahead drops paths that could not start a
				// sub-query expression next.
				if (CheckLAToken(ends1, new int[] {188, 238}))
				{
					AddWayNode(ends1, 0);
				}
				if (CheckLAToken(ends, new int[] {18}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 18);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Further order items, each preceded by token 9. orderByClause reads the 1 stamps in its
		/// while loop and calls Get() for the 9 before each item.
		/// </summary>
		protected void Iter2(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				do
				{
					if (CheckLAToken(ends, new int[] {9}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 9);
						orderByItemWayCalc(ends);
						ListAddWithWayNode(ends1, ends, 0);
					}
				} while (ends.Count != 0);
				ends.MoveFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Same optional order clause as Opt2, gated on the same 160, but used after a sub-select.
		/// subSelectStatement reads the stamp.
		/// </summary>
		protected void Opt4(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {160}))
				{
					AddWayNode(ends, 1);
					orderByClauseWayCalc(ends);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional direction after an order item, taken only when the next token is 25 or 76
		/// (Alt2). orderByItem reads the 1 and then Alt2's choice.
		/// </summary>
		protected void Opt5(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {25, 76}))
				{
					AddWayNode(ends, 1);
					Alt2(ends);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// 25 is choice 0 and 76 is choice 1. orderByItem sets Sort to Desc only for choice 1, so
		/// 25 and a missing direction both leave the constructor's Sort value.
		/// </summary>
		protected void Alt2(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {25}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 25);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {76}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 76);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Sub-query expression: 188 starts a querySpecification (choice 0), and 238 opens a nested
		/// queryExpression that must close with 239 (choice 1). subQueryExpression switches on the
		/// same numbers.
		/// </summary>
		protected void Alt3(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {188}))
					{
						AddWayNode(ends, 0);
						querySpecificationWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {238}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 238);
						queryExpressionWayCalc(ends);
						Expect(ends, 239);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional table clause of a query specification, gated on 103, the token
		/// fromClauseWayCalc expects first. It is the first of four optional parts, and
		/// querySpecification reads their stamps in the order Opt6, Opt7, Opt8, Opt9.
		/// </summary>
		protected void Opt6(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {103}))
				{
					AddWayNode(ends, 1);
					fromClauseWayCalc(ends);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional 231 followed by a logical expression. On this part, querySpecification consumes
		/// the 231 itself with Get() before parsing Where.
		/// </summary>
		protected void Opt7(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {231}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 231);
					expressionLogicalWayCalc(ends);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional grouping list, gated on 110, the token groupByListWayCalc expects first.
		/// groupByList consumes both 110 and the 34 after it.
		/// </summary>
		protected void Opt8(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {110}))
				{
					AddWayNode(ends, 1);
					groupByListWayCalc(ends);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional 111 followed by a logical expression, which querySpecification stores as Having
		/// after consuming the 111.
		/// </summary>
		protected void Opt9(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {111}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 111);
					expressionLogicalWayCalc(ends);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Select mode. Choice 0 consumes nothing and is offered without any check; 18 is choice 1
		/// and 81 is choice 2. selectClause builds the default, All or Distinct mode from these
		/// numbers.
		/// </summary>
		protected void Alt4(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					// No lookahead check here: because choice 0 consumes nothing, every incoming
					// path also goes on without a mode token.
					AddWayNode(ends, 0);
					ends2.AddFrom(ends);
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {18}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 18);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {81}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 81);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// The table source after 103 is optional. The gate lists every token that can begin
		/// subTableSourceWayCalc: 238 plus the identifier-start tokens.
		/// </summary>
		protected void Opt10(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {11, 4, 96, 12, 5, 238, 13, 14, 215, 10}))
				{
					AddWayNode(ends, 1);
					tableSourceWayCalc(ends);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Further operands joined by 159, each an and-expression. expressionLogical collects them
		/// into a single SQLExpressionOr.
		/// </summary>
		protected void Iter3(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				do
				{
					if (CheckLAToken(ends, new int[] {159}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 159);
						expressionAndWayCalc(ends);
						ListAddWithWayNode(ends1, ends, 0);
					}
				} while (ends.Count != 0);
				ends.MoveFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Further grouping expressions, each after token 9. groupByList consumes the 9 with Get()
		/// before each one.
		/// </summary>
		protected void Iter4(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				do
				{
					if (CheckLAToken(ends, new int[] {9}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 9);
						expressionWayCalc(ends);
						ListAddWithWayNode(ends1, ends, 0);
					}
				} while (ends.Count != 0);
				ends.MoveFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// The select list may be empty: the skip path is stamped 0 without a check. The gate lists
		/// every token that can start a select item, and selectList reads this stamp before parsing
		/// the first item.
		/// </summary>
		protected void Opt11(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {212, 10, 238, 249, 64, 95, 190, 220, 153, 166, 12, 248, 244, 2, 1, 37, 38, 32, 13, 11, 243, 200, 214, 201, 62, 250, 5, 96, 7, 6, 150, 42, 46, 63, 215, 240, 4, 3, 56, 43, 14, 151, 138}))
				{
					AddWayNode(ends, 1);
					selectItemWayCalc(ends);
					Iter5(ends);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Further select items after token 9, read by selectList's inner while loop.
		/// </summary>
		protected void Iter5(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				do
				{
					if (CheckLAToken(ends, new int[] {9}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 9);
						selectItemWayCalc(ends);
						ListAddWithWayNode(ends1, ends, 0);
					}
				} while (ends.Count != 0);
				ends.MoveFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Select item forms: 240 alone (0); an alias, then 241, then an expression (1); a database
		/// object then 242 (2); or an expression with an optional alias (3). Branches 1, 2 and 3
		/// can all start with an identifier token, so several paths may stay alive until 241, 242
		/// or the absence of either rules some of them out. selectItem switches on these numbers.
		/// </summary>
		protected void Alt5(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {240}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 240);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {14, 4, 7, 96, 12, 5, 11, 13, 215, 10}))
					{
						AddWayNode(ends, 1);
						aliasExpressionWayCalc(ends);
						Expect(ends, 241);
						expressionWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {14, 4, 96, 12, 5, 11, 13, 215, 10}))
					{
						AddWayNode(ends, 2);
						dbObjectWayCalc(ends);
						Expect(ends, 242);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {212, 10, 238, 249, 64, 95, 220, 153, 166, 12, 248, 244, 2, 14, 1, 37, 38, 190, 13, 11, 243, 200, 214, 201, 62, 250, 5, 96, 7, 6, 150, 42, 46, 63, 215, 4, 32, 56, 43, 3, 151, 138}))
					{
						AddWayNode(ends, 3);
						expressionWayCalc(ends);
						Opt12(ends);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional alias after a select-item expression: an optional 24 (Opt13), then an
		/// identifier or a string literal. The gate is Alt6's start set plus 24.
		/// </summary>
		protected void Opt12(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {11, 4, 7, 96, 12, 5, 13, 14, 24, 215, 10}))
				{
					AddWayNode(ends, 1);
					Opt13(ends);
					aliasExpressionWayCalc(ends);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional 24 before an alias. The skip path is kept only when the next token can start an
		/// alias, meaning one of Alt6's tokens. selectItem sets AsKeyword when it reads 1.
		/// </summary>
		protected void Opt13(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				if (CheckLAToken(ends1, new int[] {14, 4, 7, 96, 12, 5, 11, 13, 215, 10}))
				{
					AddWayNode(ends1, 0);
				}
				if (CheckLAToken(ends, new int[] {24}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 24);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// An alias is either an identifier (0) or token 7, read as a string literal (1).
		/// aliasExpression stores the matching AST token in Alias.
		/// </summary>
		protected void Alt6(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {14, 4, 96, 12, 5, 11, 13, 215, 10}))
					{
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {7}))
					{
						AddWayNode(ends, 1);
						stringLiteralWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Outermost of three nested optional prefixes of a database object name, each an
		/// identifier followed by token 8. The skip path is kept only when an identifier can
		/// follow. Because the taken path also begins with an identifier, both paths survive until
		/// Expect(8) removes one. With Opt15 and Opt16 nested inside, a name has one to four parts.
		/// </summary>
		protected void Opt14(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				if (CheckLAToken(ends1, new int[] {14, 4, 96, 12, 5, 11, 13, 215, 10}))
				{
					AddWayNode(ends1, 0);
				}
				if (CheckLAToken(ends, new int[] {14, 4, 96, 12, 5, 11, 13, 215, 10}))
				{
					AddWayNode(ends, 1);
					Opt15(ends);
					identifierWayCalc(ends);
					Expect(ends, 8);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Second prefix level of a database object name. It runs inside Opt14's taken path, before
		/// that level's own identifier and 8.
		/// </summary>
		protected void Opt15(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				if (CheckLAToken(ends1, new int[] {14, 4, 96, 12, 5, 11, 13, 215, 10}))
				{
					AddWayNode(ends1, 0);
				}
				if (CheckLAToken(ends, new int[] {14, 4, 96, 12, 5, 11, 13, 215, 10}))
				{
					AddWayNode(ends, 1);
					Opt16(ends);
					identifierWayCalc(ends);
					Expect(ends, 8);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Innermost prefix level. Nothing nests inside it, which caps a database object name at
		/// four parts.
		/// </summary>
		protected void Opt16(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				if (CheckLAToken(ends1, new int[] {14, 4, 96, 12, 5, 11, 13, 215, 10}))
				{
					AddWayNode(ends1, 0);
				}
				if (CheckLAToken(ends, new int[] {14, 4, 96, 12, 5, 11, 13, 215, 10}))
				{
					AddWayNode(ends, 1);
					identifierWayCalc(ends);
					Expect(ends, 8);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Any number of joined tables after the first source. The gate lists every token Alt9 can
		/// start with, and tableSource reads the 1 stamps to keep calling joinedTable.
		/// </summary>
		protected void Iter6(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				do
				{
					if (CheckLAToken(ends, new int[] {59, 181, 129, 104, 118, 9, 134}))
					{
						AddWayNode(ends, 1);
						joinedTableWayCalc(ends);
						ListAddWithWayNode(ends1, ends, 0);
					}
				} while (ends.Count != 0);
				ends.MoveFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Table source forms: 238 followed by Alt8 (0); a name followed by a bracketed parameter
		/// list (238 … 239) and an optional alias (1); or a name with an optional alias (2).
		/// Branches 1 and 2 share their start tokens and are told apart by whether 238 follows the
		/// name.
		/// </summary>
		protected void Alt7(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {238}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 238);
						Alt8(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {14, 4, 96, 12, 5, 11, 13, 215, 10}))
					{
						AddWayNode(ends, 1);
						dbObjectWayCalc(ends);
						Expect(ends, 238);
						functionParametersListWayCalc(ends);
						Expect(ends, 239);
						Opt18(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {14, 4, 96, 12, 5, 11, 13, 215, 10}))
					{
						AddWayNode(ends, 2);
						dbObjectWayCalc(ends);
						Opt19(ends);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// After an opening 238: a nested table source closed by 239 (0), or a sub-select closed by
		/// 239 with an optional alias (1). Both can begin with another 238, so both paths may be
		/// carried forward.
		/// </summary>
		protected void Alt8(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {11, 4, 96, 12, 5, 238, 13, 14, 215, 10}))
					{
						AddWayNode(ends, 0);
						tableSourceWayCalc(ends);
						Expect(ends, 239);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {188, 238}))
					{
						AddWayNode(ends, 1);
						subSelectStatementWayCalc(ends);
						Expect(ends, 239);
						Opt17(ends);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional alias after a bracketed sub-select. The gate is the identifier-start tokens
		/// plus 24, the optional token that aliasObjectWayCalc allows before the alias.
		/// </summary>
		protected void Opt17(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {11, 4, 96, 12, 5, 13, 14, 24, 215, 10}))
				{
					AddWayNode(ends, 1);
					aliasObjectWayCalc(ends);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional alias after a table function call. subTableSource case 1 reads this stamp.
		/// </summary>
		protected void Opt18(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {11, 4, 96, 12, 5, 13, 14, 24, 215, 10}))
				{
					AddWayNode(ends, 1);
					aliasObjectWayCalc(ends);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional alias after a plain object name. subTableSource case 2 reads this stamp.
		/// </summary>
		protected void Opt19(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {11, 4, 96, 12, 5, 13, 14, 24, 215, 10}))
				{
					AddWayNode(ends, 1);
					aliasObjectWayCalc(ends);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Join forms: 9 then a source (0); 59 and 129 then a source (1); or a join kind (Alt10),
		/// 129, a source, optional nested joins (Opt21), 155 and a logical condition (2).
		/// joinedTable maps 0 to a null JoinKind, 1 to a cross join, and 2 to the kind built from
		/// Alt10.
		/// </summary>
		protected void Alt9(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {9}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 9);
						subTableSourceWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {59}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 59);
						Expect(ends, 129);
						subTableSourceWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {181, 129, 104, 118, 134}))
					{
						AddWayNode(ends, 2);
						Alt10(ends);
						Expect(ends, 129);
						subTableSourceWayCalc(ends);
						Opt21(ends);
						Expect(ends, 155);
						expressionLogicalWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Join kind before 129: an explicit kind through Alt11 (0), or nothing when 129 comes
		/// directly (1). Choice 1 stamps a node but consumes no token, because Alt9 expects the 129
		/// afterwards; joinedTable treats choice 1 as an inner join.
		/// </summary>
		protected void Alt10(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {181, 104, 118, 134}))
					{
						AddWayNode(ends, 0);
						Alt11(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {129}))
					{
						AddWayNode(ends, 1);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Either 118 alone (0), or one of 181, 104 and 134 through Alt12 followed by an optional
		/// 161 (1).
		/// </summary>
		protected void Alt11(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {118}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 118);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {181, 104, 134}))
					{
						AddWayNode(ends, 1);
						Alt12(ends);
						Opt20(ends);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// The tokens are numbered 134, 181, 104 in that order. joinedTable builds a left, right
		/// and full join kind for choices 0, 1 and 2.
		/// </summary>
		protected void Alt12(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {134}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 134);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {181}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 181);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {104}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 104);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional 161 after a left, right or full kind. The skip path is kept only when 129
		/// follows, the token Alt9 expects next. joinedTable sets Outer when it reads 1.
		/// </summary>
		protected void Opt20(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				if (CheckLAToken(ends1, new int[] {129}))
				{
					AddWayNode(ends1, 0);
				}
				if (CheckLAToken(ends, new int[] {161}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 161);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional run of nested joins between the right-hand source and its 155 condition. The
		/// skip path needs 155 next; the taken path parses one join and then hands over to Iter7
		/// for more.
		/// </summary>
		protected void Opt21(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				if (CheckLAToken(ends1, new int[] {155}))
				{
					AddWayNode(ends1, 0);
				}
				if (CheckLAToken(ends, new int[] {59, 181, 129, 104, 118, 9, 134}))
				{
					AddWayNode(ends, 1);
					joinedTableWayCalc(ends);
					Iter7(ends);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Repeats the joins inside Opt21. Unlike most Iter helpers, the initial zero-repetition
		/// exit is kept only when 155 follows, because that is the token Alt9 expects once the
		/// nested joins end.
		/// </summary>
		protected void Iter7(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				if (CheckLAToken(ends1, new int[] {155}))
				{
					AddWayNode(ends1, 0);
				}
				do
				{
					if (CheckLAToken(ends, new int[] {59, 181, 129, 104, 118, 9, 134}))
					{
						AddWayNode(ends, 1);
						joinedTableWayCalc(ends);
						ListAddWithWayNode(ends1, ends, 0);
					}
				} while (ends.Count != 0);
				ends.MoveFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional 24 before an alias identifier. The skip path needs an identifier-start token
		/// next, and aliasObject sets AsKeyword when it reads 1.
		/// </summary>
		protected void Opt22(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				if (CheckLAToken(ends1, new int[] {14, 4, 96, 12, 5, 11, 13, 215, 10}))
				{
					AddWayNode(ends1, 0);
				}
				if (CheckLAToken(ends, new int[] {24}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 24);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// A parameter list may be empty. When choice 0 wins, functionParametersList leaves its
		/// result null rather than creating an empty list.
		/// </summary>
		protected void Opt23(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {212, 10, 238, 249, 64, 95, 220, 153, 166, 12, 248, 244, 2, 14, 1, 37, 38, 190, 13, 11, 243, 200, 214, 201, 62, 250, 5, 96, 7, 6, 150, 42, 46, 63, 215, 4, 32, 56, 43, 3, 151, 138}))
				{
					AddWayNode(ends, 1);
					expressionWayCalc(ends);
					Iter8(ends);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Further parameters, each after token 9. functionParametersList consumes the 9 before
		/// each one.
		/// </summary>
		protected void Iter8(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				do
				{
					if (CheckLAToken(ends, new int[] {9}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 9);
						expressionWayCalc(ends);
						ListAddWithWayNode(ends1, ends, 0);
					}
				} while (ends.Count != 0);
				ends.MoveFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Identifier forms: token 4 (0), token 5 (1), or one of Alt49's seven tokens (2). The
		/// identifier-start set used throughout this file is exactly 4 and 5 plus those seven.
		/// identifier keeps the text of choices 0 and 2 as it is, and strips the first and last
		/// character for choice 1.
		/// </summary>
		protected void Alt13(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {4}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 4);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {5}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 5);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {11, 10, 14, 13, 96, 215, 12}))
					{
						AddWayNode(ends, 2);
						keywordAsIdentifierWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Further expressions after token 9. expressionList uses them for the set inside the
		/// brackets of Alt17 choice 5.
		/// </summary>
		protected void Iter9(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				do
				{
					if (CheckLAToken(ends, new int[] {9}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 9);
						expressionWayCalc(ends);
						ListAddWithWayNode(ends1, ends, 0);
					}
				} while (ends.Count != 0);
				ends.MoveFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Further operands after token 21, each a not-expression. expressionAnd gathers them into
		/// one SQLExpressionAnd.
		/// </summary>
		protected void Iter10(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				do
				{
					if (CheckLAToken(ends, new int[] {21}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 21);
						expressionNotWayCalc(ends);
						ListAddWithWayNode(ends1, ends, 0);
					}
				} while (ends.Count != 0);
				ends.MoveFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Either 149 followed by another not-expression (0), or a logical term (1).
		/// CheckLA2NotToken screens the prefix branch against 136, 30 and 115, the tokens Alt17
		/// accepts after an optional 149 in the branches that build SQLExpressionLikeTemplate,
		/// SQLExpressionBetween and SQLExpressionIn. The logical-term set also contains 149, so
		/// those inputs go through branch 1.
		/// </summary>
		protected void Alt14(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLA2NotToken(ends, new int[] {136, 30, 115}))
					{
						if (CheckLAToken(ends, new int[] {149}))
						{
							AddWayNode(ends, 0);
							Expect(ends, 149);
							expressionNotWayCalc(ends);
							ends2.AddFrom(ends);
						}
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {212, 10, 238, 42, 93, 64, 166, 252, 220, 153, 149, 12, 115, 248, 244, 2, 251, 14, 1, 37, 38, 190, 249, 255, 127, 13, 257, 11, 243, 256, 200, 214, 201, 62, 250, 5, 96, 136, 6, 253, 241, 30, 46, 63, 95, 215, 4, 254, 32, 56, 43, 258, 3, 150, 151, 7, 138}))
					{
						AddWayNode(ends, 1);
						expressionLogicalTermWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Logical term: a bracketed logical expression (0); an operand and a predicate tail
		/// through Alt16 and Alt17 (1); or 93 with a bracketed sub-select (2). Branches 0 and 1
		/// both accept 238, because a bracket may open either a logical or an arithmetic
		/// expression. Both paths go on until later tokens settle which one it is.
		/// </summary>
		protected void Alt15(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {238}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 238);
						expressionLogicalWayCalc(ends);
						Expect(ends, 239);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {212, 10, 238, 42, 64, 166, 252, 220, 153, 149, 12, 115, 248, 244, 2, 251, 14, 1, 37, 38, 190, 249, 255, 127, 13, 257, 11, 243, 256, 200, 214, 201, 62, 250, 5, 96, 136, 6, 253, 241, 30, 46, 63, 95, 215, 4, 254, 32, 56, 43, 258, 3, 150, 151, 7, 138}))
					{
						AddWayNode(ends, 1);
						Alt16(ends);
						Alt17(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {93}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 93);
						Expect(ends, 238);
						subSelectStatementWayCalc(ends);
						Expect(ends, 239);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Left operand of a predicate. When fStrictLogicalExpressions is false, choice 0 lets the
		/// operand be missing, provided the next token already starts a predicate tail; choice 1
		/// parses an expression. expressionLogicalTerm leaves ei null for choice 0.
		/// </summary>
		protected void Alt16(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					// Choice 0 consumes nothing, so it only needs the lookahead to be one of the
					// tokens Alt17's branches begin with.
					if (!fStrictLogicalExpressions && CheckLAToken(ends, new int[] {115, 255, 30, 127, 252, 251, 253, 256, 241, 257, 258, 136, 254, 149}))
					{
						AddWayNode(ends, 0);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {212, 10, 238, 249, 64, 95, 220, 153, 166, 12, 248, 244, 2, 14, 1, 37, 38, 190, 13, 11, 243, 200, 214, 201, 62, 250, 5, 96, 7, 6, 150, 42, 46, 63, 215, 4, 32, 56, 43, 3, 151, 138}))
					{
						AddWayNode(ends, 1);
						expressionWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Predicate tail, numbered as in expressionLogicalTerm's inner switch. The choices are:
		/// 241 with Alt18 (0, only when fStrictLogicalExpressions is false); a comparison operator
		/// with Alt19 (1); 127, an optional 149, then 150 (2); an optional 149, 136, an expression
		/// and an optional 88 part (3); an optional 149, 30, an expression, 21 and an expression
		/// (4); or an optional 149, 115 and a bracketed Alt20 (5).
		/// </summary>
		protected void Alt17(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					// With fStrictLogicalExpressions set, choice 0 is never offered, so a 241 can
					// only arrive through the comparison-operator branch.
					if (!fStrictLogicalExpressions)
					{
						if (CheckLAToken(ends, new int[] {241}))
						{
							AddWayNode(ends, 0);
							Expect(ends, 241);
							Alt18(ends);
							ends2.AddFrom(ends);
						}
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {255, 252, 251, 253, 256, 241, 257, 258, 254}))
					{
						AddWayNode(ends, 1);
						comparisonOperatorWayCalc(ends);
						Alt19(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {127}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 127);
						Opt24(ends);
						Expect(ends, 150);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {136, 149}))
					{
						AddWayNode(ends, 3);
						Opt25(ends);
						Expect(ends, 136);
						expressionWayCalc(ends);
						Opt26(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {149, 30}))
					{
						AddWayNode(ends, 4);
						Opt27(ends);
						Expect(ends, 30);
						expressionWayCalc(ends);
						Expect(ends, 21);
						expressionWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {115, 149}))
					{
						AddWayNode(ends, 5);
						Opt28(ends);
						Expect(ends, 115);
						Expect(ends, 238);
						Alt20(ends);
						Expect(ends, 239);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// 215 is choice 0 and 96 is choice 1. expressionLogicalTerm compares the left side against
		/// a True or a False keyword constant accordingly.
		/// </summary>
		protected void Alt18(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {215}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 215);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {96}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 96);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Right side of a comparison: an expression (0), or a set comparison that starts with 194,
		/// 18 or 22 (1).
		/// </summary>
		protected void Alt19(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {212, 10, 238, 249, 64, 95, 220, 153, 166, 12, 248, 244, 2, 14, 1, 37, 38, 190, 13, 11, 243, 200, 214, 201, 62, 250, 5, 96, 7, 6, 150, 42, 46, 63, 215, 4, 32, 56, 43, 3, 151, 138}))
					{
						AddWayNode(ends, 0);
						expressionWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {194, 18, 22}))
					{
						AddWayNode(ends, 1);
						expressionCompWithSetWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional 149 between 127 and 150. The skip path needs 150 next, and
		/// expressionLogicalTerm sets HaveNot when it reads 1.
		/// </summary>
		protected void Opt24(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				if (CheckLAToken(ends1, new int[] {150}))
				{
					AddWayNode(ends1, 0);
				}
				if (CheckLAToken(ends, new int[] {149}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 149);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional 149 before 136. The skip path needs 136 next.
		/// </summary>
		protected void Opt25(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				if (CheckLAToken(ends1, new int[] {136}))
				{
					AddWayNode(ends1, 0);
				}
				if (CheckLAToken(ends, new int[] {149}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 149);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional 88 followed by an expression, which expressionLogicalTerm stores in Escape.
		/// </summary>
		protected void Opt26(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {88}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 88);
					expressionWayCalc(ends);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional 149 before 30. The skip path needs 30 next.
		/// </summary>
		protected void Opt27(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				if (CheckLAToken(ends1, new int[] {30}))
				{
					AddWayNode(ends1, 0);
				}
				if (CheckLAToken(ends, new int[] {149}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 149);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional 149 before 115. The skip path needs 115 next.
		/// </summary>
		protected void Opt28(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				if (CheckLAToken(ends1, new int[] {115}))
				{
					AddWayNode(ends1, 0);
				}
				if (CheckLAToken(ends, new int[] {149}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 149);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Inside the brackets of Alt17 choice 5: a sub-select (0) or an expression list (1). 238
		/// is in both start sets, so an inner bracket can lead down both paths.
		/// </summary>
		protected void Alt20(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {188, 238}))
					{
						AddWayNode(ends, 0);
						subSelectStatementWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {212, 10, 238, 249, 64, 95, 220, 153, 166, 12, 248, 244, 2, 14, 1, 37, 38, 190, 13, 11, 243, 200, 214, 201, 62, 250, 5, 96, 7, 6, 150, 42, 46, 63, 215, 4, 32, 56, 43, 3, 151, 138}))
					{
						AddWayNode(ends, 1);
						expressionListWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Nine single-token comparison operators, numbered 0 to 8 in the order 241, then 251 to
		/// 258. comparisonOperator consumes whichever one matched and keeps its text.
		/// </summary>
		protected void Alt21(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {241}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 241);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {251}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 251);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {252}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 252);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {253}))
					{
						AddWayNode(ends, 3);
						Expect(ends, 253);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {254}))
					{
						AddWayNode(ends, 4);
						Expect(ends, 254);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {255}))
					{
						AddWayNode(ends, 5);
						Expect(ends, 255);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {256}))
					{
						AddWayNode(ends, 6);
						Expect(ends, 256);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {257}))
					{
						AddWayNode(ends, 7);
						Expect(ends, 257);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {258}))
					{
						AddWayNode(ends, 8);
						Expect(ends, 258);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// 18 is choice 0, 194 choice 1 and 22 choice 2. expressionCompWithSet maps them to All,
		/// Some and Any.
		/// </summary>
		protected void Alt22(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {18}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 18);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {194}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 194);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {22}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 22);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Further operands after 243, 244 or 245 (Alt23), each a factor. expressionAdd builds a
		/// left-nested binary tree from them.
		/// </summary>
		protected void Iter11(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				do
				{
					if (CheckLAToken(ends, new int[] {243, 244, 245}))
					{
						AddWayNode(ends, 1);
						Alt23(ends);
						expressionFactorWayCalc(ends);
						ListAddWithWayNode(ends1, ends, 0);
					}
				} while (ends.Count != 0);
				ends.MoveFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Picks 243, 244 or 245. expressionAdd takes the operator text from t.val rather than from
		/// this number.
		/// </summary>
		protected void Alt23(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {243}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 243);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {244}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 244);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {245}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 245);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Further operands after 240, 246 or 247 (Alt24), each a unary expression.
		/// expressionFactor reads these stamps, so these operators bind tighter than those in
		/// Iter11.
		/// </summary>
		protected void Iter12(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				do
				{
					if (CheckLAToken(ends, new int[] {240, 246, 247}))
					{
						AddWayNode(ends, 1);
						Alt24(ends);
						expressionUnaryWayCalc(ends);
						ListAddWithWayNode(ends1, ends, 0);
					}
				} while (ends.Count != 0);
				ends.MoveFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Picks 240, 246 or 247 for expressionFactor, which again takes the operator text from
		/// t.val.
		/// </summary>
		protected void Alt24(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {240}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 240);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {246}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 246);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {247}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 247);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Unary expression: a prefix token 243, 244 or 248 followed, recursively, by another unary
		/// expression (0), or a term (1). 243 and 244 also appear in Iter11's operators; what role
		/// such a token takes depends on whether an operand comes before it.
		/// </summary>
		protected void Alt25(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {243, 244, 248}))
					{
						AddWayNode(ends, 0);
						Alt26(ends);
						expressionUnaryWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {212, 10, 238, 249, 64, 95, 220, 153, 166, 12, 46, 190, 2, 14, 1, 37, 38, 13, 11, 5, 200, 214, 201, 62, 250, 96, 7, 6, 150, 42, 63, 215, 4, 32, 56, 43, 3, 151, 138}))
					{
						AddWayNode(ends, 1);
						expressionTermWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// The tokens are numbered 244, 243, 248, not in the order of Alt25's gate. expressionUnary
		/// ignores the number and uses t.val.
		/// </summary>
		protected void Alt26(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {244}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 244);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {243}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 243);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {248}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 248);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Twelve term forms, numbered as in expressionTerm's switch: bracketed expression,
		/// constant, column, function call, bracketed sub-select, the 37 form, the 38 form, the 95
		/// numeric form, the 200 form, the 249 parameter, the 250 parameter and the 95 extract
		/// form. Choices 0 and 4 both start with 238, and choices 7 and 11 both start with 95, so
		/// either pair can stay alive as separate paths. The function-call gate also contains 200,
		/// 95 and 63, which open other branches too.
		/// </summary>
		protected void Alt27(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {238}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 238);
						expressionWayCalc(ends);
						Expect(ends, 239);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {2, 7, 3, 201, 190, 1, 6, 63, 150, 64}))
					{
						AddWayNode(ends, 1);
						constantWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {14, 4, 96, 12, 5, 11, 13, 215, 10}))
					{
						AddWayNode(ends, 2);
						dbColumnWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {166, 96, 200, 13, 215, 151, 63, 5, 46, 43, 56, 212, 42, 32, 4, 62, 10, 14, 12, 214, 220, 95, 11, 153, 138}))
					{
						AddWayNode(ends, 3);
						SQLFunctionWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {238}))
					{
						AddWayNode(ends, 4);
						Expect(ends, 238);
						subSelectStatementWayCalc(ends);
						Expect(ends, 239);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {37}))
					{
						AddWayNode(ends, 5);
						caseFunctionWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {38}))
					{
						AddWayNode(ends, 6);
						castFunctionWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {95}))
					{
						AddWayNode(ends, 7);
						numericValueFunctionWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {200}))
					{
						AddWayNode(ends, 8);
						substringFunctionWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {249}))
					{
						AddWayNode(ends, 9);
						Expect(ends, 249);
						Opt29(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {250}))
					{
						AddWayNode(ends, 10);
						Expect(ends, 250);
						Alt28(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {95}))
					{
						AddWayNode(ends, 11);
						extractExpressionWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional token 1 after 249. expressionTerm stores its text as the parameter Name;
		/// without it, only the ? symbol is set.
		/// </summary>
		protected void Opt29(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {1}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 1);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// After 250, the parameter is named either by an identifier (0) or by token 1 (1).
		/// </summary>
		protected void Alt28(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {14, 4, 96, 12, 5, 11, 13, 215, 10}))
					{
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {1}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 1);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Ten constant forms, numbered as in constant's switch. Choices 0, 1 and 4 (tokens 1, 2
		/// and 6) become numbers, choice 3 (token 7) a string literal, and choice 5 (token 3) a
		/// string; the remaining choices write fixed keyword names.
		/// </summary>
		protected void Alt29(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {1}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 1);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {2}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 2);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {150}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 150);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {7}))
					{
						AddWayNode(ends, 3);
						stringLiteralWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {6}))
					{
						AddWayNode(ends, 4);
						Expect(ends, 6);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {3}))
					{
						AddWayNode(ends, 5);
						Expect(ends, 3);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {63}))
					{
						AddWayNode(ends, 6);
						Expect(ends, 63);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {64}))
					{
						AddWayNode(ends, 7);
						Expect(ends, 64);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {190}))
					{
						AddWayNode(ends, 8);
						Expect(ends, 190);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {201}))
					{
						AddWayNode(ends, 9);
						Expect(ends, 201);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Outermost of four nested optional column prefixes (Opt30 to Opt33), each an identifier
		/// followed by token 8, so a column reference has one to five parts. The structure mirrors
		/// Opt14 to Opt16 for object names: the skip and taken paths both survive until Expect(8)
		/// separates them.
		/// </summary>
		protected void Opt30(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				if (CheckLAToken(ends1, new int[] {14, 4, 96, 12, 5, 11, 13, 215, 10}))
				{
					AddWayNode(ends1, 0);
				}
				if (CheckLAToken(ends, new int[] {14, 4, 96, 12, 5, 11, 13, 215, 10}))
				{
					AddWayNode(ends, 1);
					Opt31(ends);
					identifierWayCalc(ends);
					Expect(ends, 8);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Second column prefix level, nested inside Opt30's taken path.
		/// </summary>
		protected void Opt31(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				if (CheckLAToken(ends1, new int[] {14, 4, 96, 12, 5, 11, 13, 215, 10}))
				{
					AddWayNode(ends1, 0);
				}
				if (CheckLAToken(ends, new int[] {14, 4, 96, 12, 5, 11, 13, 215, 10}))
				{
					AddWayNode(ends, 1);
					Opt32(ends);
					identifierWayCalc(ends);
					Expect(ends, 8);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Third column prefix level, nested inside Opt31's taken path.
		/// </summary>
		protected void Opt32(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				if (CheckLAToken(ends1, new int[] {14, 4, 96, 12, 5, 11, 13, 215, 10}))
				{
					AddWayNode(ends1, 0);
				}
				if (CheckLAToken(ends, new int[] {14, 4, 96, 12, 5, 11, 13, 215, 10}))
				{
					AddWayNode(ends, 1);
					Opt33(ends);
					identifierWayCalc(ends);
					Expect(ends, 8);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Innermost column prefix level. Nothing nests inside it, which caps a column reference at
		/// five parts.
		/// </summary>
		protected void Opt33(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				if (CheckLAToken(ends1, new int[] {14, 4, 96, 12, 5, 11, 13, 215, 10}))
				{
					AddWayNode(ends1, 0);
				}
				if (CheckLAToken(ends, new int[] {14, 4, 96, 12, 5, 11, 13, 215, 10}))
				{
					AddWayNode(ends, 1);
					identifierWayCalc(ends);
					Expect(ends, 8);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Function name: one of Alt48's built-in name tokens (0), or a qualified name (1).
		/// SQLFunction reads the same number to choose builtinFunctionName or qualifiedName.
		/// </summary>
		protected void Alt30(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {42, 214, 212, 43, 220, 95, 200, 32, 151, 62, 138, 153, 63, 56, 166, 46}))
					{
						AddWayNode(ends, 0);
						builtinFunctionNameWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {14, 4, 96, 12, 5, 11, 13, 215, 10}))
					{
						AddWayNode(ends, 1);
						qualifiedNameWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Inside a call's brackets: 240 alone (0), which SQLFunction turns into an aggregate with
		/// no Params; or an optional 18 or 81 and a parameter list (1). The choice 1 gate includes
		/// 239, so empty brackets are accepted.
		/// </summary>
		protected void Alt31(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {240}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 240);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {212, 10, 81, 238, 249, 64, 95, 220, 18, 153, 166, 12, 248, 244, 2, 14, 1, 37, 38, 190, 13, 11, 243, 200, 214, 201, 62, 250, 5, 96, 7, 6, 150, 42, 46, 63, 215, 239, 4, 32, 56, 43, 3, 151, 138}))
					{
						AddWayNode(ends, 1);
						Opt34(ends);
						functionParametersListWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional 18 or 81 before the parameters. The skip path needs a token that can start an
		/// expression, or the closing 239 of an empty list.
		/// </summary>
		protected void Opt34(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				if (CheckLAToken(ends1, new int[] {212, 10, 238, 249, 64, 95, 220, 153, 166, 12, 248, 244, 2, 14, 1, 37, 38, 190, 13, 11, 243, 200, 214, 201, 62, 250, 5, 96, 7, 6, 150, 42, 46, 63, 215, 239, 4, 32, 56, 43, 3, 151, 138}))
				{
					AddWayNode(ends1, 0);
				}
				if (CheckLAToken(ends, new int[] {81, 18}))
				{
					AddWayNode(ends, 1);
					Alt32(ends);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// 18 (choice 0) leaves SQLFunction's aggregate prefix at its initial All; 81 (choice 1)
		/// sets it to Distinct.
		/// </summary>
		protected void Alt32(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {18}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 18);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {81}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 81);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Case forms: an operand expression followed by 229 … 204 … pairs (0), or pairs whose
		/// tests are logical expressions (1). caseFunction fills Value only for choice 0.
		/// </summary>
		protected void Alt33(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {212, 10, 238, 249, 64, 95, 220, 153, 166, 12, 248, 244, 2, 14, 1, 37, 38, 190, 13, 11, 243, 200, 214, 201, 62, 250, 5, 96, 7, 6, 150, 42, 46, 63, 215, 4, 32, 56, 43, 3, 151, 138}))
					{
						AddWayNode(ends, 0);
						expressionWayCalc(ends);
						Expect(ends, 229);
						expressionWayCalc(ends);
						Expect(ends, 204);
						expressionWayCalc(ends);
						Iter13(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {229}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 229);
						expressionLogicalWayCalc(ends);
						Expect(ends, 204);
						expressionWayCalc(ends);
						Iter14(ends);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Further 229 … 204 … pairs with expression tests. The initial exit is kept only when 85
		/// or 86 follows: 85 is the else token Opt35 accepts, and 86 is the token
		/// caseFunctionWayCalc expects last.
		/// </summary>
		protected void Iter13(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				if (CheckLAToken(ends1, new int[] {85, 86}))
				{
					AddWayNode(ends1, 0);
				}
				do
				{
					if (CheckLAToken(ends, new int[] {229}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 229);
						expressionWayCalc(ends);
						Expect(ends, 204);
						expressionWayCalc(ends);
						ListAddWithWayNode(ends1, ends, 0);
					}
				} while (ends.Count != 0);
				ends.MoveFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Same as Iter13, except that each test is a logical expression, as needed for Alt33
		/// choice 1.
		/// </summary>
		protected void Iter14(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				if (CheckLAToken(ends1, new int[] {85, 86}))
				{
					AddWayNode(ends1, 0);
				}
				do
				{
					if (CheckLAToken(ends, new int[] {229}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 229);
						expressionLogicalWayCalc(ends);
						Expect(ends, 204);
						expressionWayCalc(ends);
						ListAddWithWayNode(ends1, ends, 0);
					}
				} while (ends.Count != 0);
				ends.MoveFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional 85 followed by an else expression. The skip path needs 86 next, the closing
		/// token caseFunctionWayCalc expects.
		/// </summary>
		protected void Opt35(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				if (CheckLAToken(ends1, new int[] {86}))
				{
					AddWayNode(ends1, 0);
				}
				if (CheckLAToken(ends, new int[] {85}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 85);
					expressionWayCalc(ends);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional 100 followed by a third substring argument. The skip path needs 239 next.
		/// substringFunction adds the third parameter only when it reads 1, so its list holds two
		/// or three entries.
		/// </summary>
		protected void Opt36(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				if (CheckLAToken(ends1, new int[] {239}))
				{
					AddWayNode(ends1, 0);
				}
				if (CheckLAToken(ends, new int[] {100}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 100);
					expressionWayCalc(ends);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Field for the extract form: a datetime field (0), or a time zone field, 207 or 208 (1).
		/// </summary>
		protected void Alt34(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {142, 112, 235, 67, 186, 140}))
					{
						AddWayNode(ends, 0);
						datetimeFieldWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {207, 208}))
					{
						AddWayNode(ends, 1);
						timeZoneFieldWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Datetime field: one of the five non-second tokens (0), or 186 (1), which datetimeField
		/// turns into the Second keyword.
		/// </summary>
		protected void Alt35(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {142, 112, 235, 67, 140}))
					{
						AddWayNode(ends, 0);
						nonSecondDatetimeFieldWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {186}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 186);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// 207 is choice 0 and 208 choice 1. timeZoneField maps them to TimeZone_Hour and
		/// TimeZone_Minute.
		/// </summary>
		protected void Alt36(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {207}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 207);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {208}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 208);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Five single tokens, numbered in the order 235, 142, 67, 112, 140. nonSecondDatetimeField
		/// turns them into Year, Month, Day, Hour and Minute.
		/// </summary>
		protected void Alt37(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {235}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 235);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {142}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 142);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {67}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 67);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {112}))
					{
						AddWayNode(ends, 3);
						Expect(ends, 112);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {140}))
					{
						AddWayNode(ends, 4);
						Expect(ends, 140);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Leading qualifier parts of a qualified name: an identifier followed by 8, any number of
		/// times. The zero-repetition exit is kept only when an identifier follows, because
		/// qualifiedNameWayCalc parses the last part afterwards.
		/// </summary>
		protected void Iter15(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				if (CheckLAToken(ends1, new int[] {14, 4, 96, 12, 5, 11, 13, 215, 10}))
				{
					AddWayNode(ends1, 0);
				}
				do
				{
					if (CheckLAToken(ends, new int[] {14, 4, 96, 12, 5, 11, 13, 215, 10}))
					{
						AddWayNode(ends, 1);
						identifierWayCalc(ends);
						Expect(ends, 8);
						ListAddWithWayNode(ends1, ends, 0);
					}
				} while (ends.Count != 0);
				ends.MoveFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Type: a user type named by a qualified name (0), or a built-in type (1), whose gate is
		/// the union of the start tokens of Alt39's five groups.
		/// </summary>
		protected void Alt38(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {14, 4, 96, 12, 5, 11, 13, 215, 10}))
					{
						AddWayNode(ends, 0);
						SQLTypeUserWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {193, 69, 206, 176, 66, 144, 40, 146, 31, 83, 152, 123, 205, 99, 125, 122, 70, 41, 226}))
					{
						AddWayNode(ends, 1);
						Alt39(ends);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Built-in type groups, numbered as in SQLType's inner switch: simple numeric and date
		/// types (0); character and bit types with an optional length (1); decimal types with
		/// optional precision and scale (2); time types with optional precision and zone suffix
		/// (3); and 125 followed by an interval qualifier (4).
		/// </summary>
		protected void Alt39(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {122, 83, 123, 193, 66, 176}))
					{
						AddWayNode(ends, 0);
						Alt40(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {99, 144, 146, 31, 226, 41, 40}))
					{
						AddWayNode(ends, 1);
						Alt41(ends);
						Opt41(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {70, 69, 152}))
					{
						AddWayNode(ends, 2);
						Alt43(ends);
						Opt42(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {205, 206}))
					{
						AddWayNode(ends, 3);
						Alt44(ends);
						Opt44(ends);
						Opt45(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {125}))
					{
						AddWayNode(ends, 4);
						Expect(ends, 125);
						Alt45(ends);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// The order 122, 123, 193, 176, 83, 66 gives SQLType's Int, Integer, SmallInt, Real,
		/// Double Precision and Date. Choice 4 needs 83 followed by 167, which SQLType consumes
		/// with two Get() calls.
		/// </summary>
		protected void Alt40(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {122}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 122);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {123}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 123);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {193}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 193);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {176}))
					{
						AddWayNode(ends, 3);
						Expect(ends, 176);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {83}))
					{
						AddWayNode(ends, 4);
						Expect(ends, 83);
						Expect(ends, 167);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {66}))
					{
						AddWayNode(ends, 5);
						Expect(ends, 66);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Character and bit forms: an optional 144, then 40 or 41, then an optional 227 (0); 226
		/// (1); 146 with an optional 227 (2); 31 with an optional 227 (3); or 99 (4). Opt41, called
		/// after this rule, adds the optional bracketed length.
		/// </summary>
		protected void Alt41(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {144, 41, 40}))
					{
						AddWayNode(ends, 0);
						Opt37(ends);
						Alt42(ends);
						Opt38(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {226}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 226);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {146}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 146);
						Opt39(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {31}))
					{
						AddWayNode(ends, 3);
						Expect(ends, 31);
						Opt40(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {99}))
					{
						AddWayNode(ends, 4);
						Expect(ends, 99);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional 144 before 40 or 41. The skip path needs one of those two next, and SQLType
		/// writes National when it reads 1.
		/// </summary>
		protected void Opt37(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				if (CheckLAToken(ends1, new int[] {41, 40}))
				{
					AddWayNode(ends1, 0);
				}
				if (CheckLAToken(ends, new int[] {144}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 144);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// 40 is choice 0 and 41 choice 1. SQLType writes Char or Character accordingly.
		/// </summary>
		protected void Alt42(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {40}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 40);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {41}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 41);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional 227 after the Char or Character form. SQLType writes it as a Varying keyword.
		/// </summary>
		protected void Opt38(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {227}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 227);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional 227 after the 146 form, which SQLType also writes as Varying.
		/// </summary>
		protected void Opt39(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {227}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 227);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional 227 after the 31 form, written by SQLType as Varying.
		/// </summary>
		protected void Opt40(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {227}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 227);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional length: 238, token 1, 239. SQLType writes the text of token 1 between its own
		/// bracket symbols.
		/// </summary>
		protected void Opt41(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {238}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 238);
					Expect(ends, 1);
					Expect(ends, 239);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// 70, 69 and 152 are choices 0 to 2, which SQLType writes as Decimal, Dec and Numeric.
		/// </summary>
		protected void Alt43(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {70}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 70);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {69}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 69);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {152}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 152);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional precision: 238, token 1, an optional second number (Opt43), then 239.
		/// </summary>
		protected void Opt42(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {238}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 238);
					Expect(ends, 1);
					Opt43(ends);
					Expect(ends, 239);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional 9 followed by a second token 1, used as the scale. The skip path needs 239
		/// next.
		/// </summary>
		protected void Opt43(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				if (CheckLAToken(ends1, new int[] {239}))
				{
					AddWayNode(ends1, 0);
				}
				if (CheckLAToken(ends, new int[] {9}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 9);
					Expect(ends, 1);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// 205 is choice 0 and 206 choice 1. SQLType writes Time or TimeStamp.
		/// </summary>
		protected void Alt44(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {205}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 205);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {206}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 206);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional precision 238, token 1, 239 after a time type.
		/// </summary>
		protected void Opt44(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {238}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 238);
					Expect(ends, 1);
					Expect(ends, 239);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional three-token suffix 232, 205, 236. SQLType consumes all three and writes With
		/// Time Zone.
		/// </summary>
		protected void Opt45(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {232}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 232);
					Expect(ends, 205);
					Expect(ends, 236);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Interval qualifier: a range, startField 209 endField (0), or a single field (1). Both
		/// branches accept the five non-second tokens, so the presence of 209 decides between them;
		/// only choice 1 accepts 186 as the first token.
		/// </summary>
		protected void Alt45(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {142, 112, 235, 67, 140}))
					{
						AddWayNode(ends, 0);
						startFieldWayCalc(ends);
						Expect(ends, 209);
						endFieldWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {142, 112, 235, 67, 186, 140}))
					{
						AddWayNode(ends, 1);
						singleDatetimeFieldWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional precision 238, token 1, 239 after a range's start field.
		/// </summary>
		protected void Opt46(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {238}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 238);
					Expect(ends, 1);
					Expect(ends, 239);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// End of a range: a non-second field (0), or 186 with an optional precision (1).
		/// </summary>
		protected void Alt46(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {142, 112, 235, 67, 140}))
					{
						AddWayNode(ends, 0);
						nonSecondDatetimeFieldWayCalc(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {186}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 186);
						Opt47(ends);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional precision 238, token 1, 239 after a 186 end field.
		/// </summary>
		protected void Opt47(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {238}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 238);
					Expect(ends, 1);
					Expect(ends, 239);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Single field: a non-second field with an optional precision (0), or 186 with an optional
		/// precision and an optional second number (1).
		/// </summary>
		protected void Alt47(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {142, 112, 235, 67, 140}))
					{
						AddWayNode(ends, 0);
						nonSecondDatetimeFieldWayCalc(ends);
						Opt48(ends);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {186}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 186);
						Opt49(ends);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional precision after a single non-second field.
		/// </summary>
		protected void Opt48(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {238}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 238);
					Expect(ends, 1);
					Expect(ends, 239);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional precision after a single 186 field. Opt50 may add a second number before the
		/// closing 239.
		/// </summary>
		protected void Opt49(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				AddWayNode(ends1, 0);
				if (CheckLAToken(ends, new int[] {238}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 238);
					Expect(ends, 1);
					Opt50(ends);
					Expect(ends, 239);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Optional 9 followed by a second token 1. The skip path needs 239 next.
		/// </summary>
		protected void Opt50(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.CopyFrom(ends);
				if (CheckLAToken(ends1, new int[] {239}))
				{
					AddWayNode(ends1, 0);
				}
				if (CheckLAToken(ends, new int[] {9}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 9);
					Expect(ends, 1);
				}
				ends.AddFrom(ends1);
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Sixteen built-in function name tokens, numbered in the same order in which
		/// builtinFunctionName lists its names.
		/// </summary>
		protected void Alt48(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {166}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 166);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {42}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 42);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {43}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 43);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {153}))
					{
						AddWayNode(ends, 3);
						Expect(ends, 153);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {32}))
					{
						AddWayNode(ends, 4);
						Expect(ends, 32);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {95}))
					{
						AddWayNode(ends, 5);
						Expect(ends, 95);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {200}))
					{
						AddWayNode(ends, 6);
						Expect(ends, 200);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {220}))
					{
						AddWayNode(ends, 7);
						Expect(ends, 220);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {138}))
					{
						AddWayNode(ends, 8);
						Expect(ends, 138);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {56}))
					{
						AddWayNode(ends, 9);
						Expect(ends, 56);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {212}))
					{
						AddWayNode(ends, 10);
						Expect(ends, 212);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {214}))
					{
						AddWayNode(ends, 11);
						Expect(ends, 214);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {62}))
					{
						AddWayNode(ends, 12);
						Expect(ends, 62);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {63}))
					{
						AddWayNode(ends, 13);
						Expect(ends, 63);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {151}))
					{
						AddWayNode(ends, 14);
						Expect(ends, 151);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {46}))
					{
						AddWayNode(ends, 15);
						Expect(ends, 46);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Seven tokens that may stand in for identifiers: 10, 12, 11, 13, 14, 215 and 96.
		/// keywordAsIdentifier only consumes the token, and identifier keeps its text.
		/// </summary>
		protected void Alt49(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList ends1 = Helpers.WayPointListCache.Get();
			try
			{
				ends1.MoveFrom(ends);
				WayPointList ends2 = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {10}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 10);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {12}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 12);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {11}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 11);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {13}))
					{
						AddWayNode(ends, 3);
						Expect(ends, 13);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {14}))
					{
						AddWayNode(ends, 4);
						Expect(ends, 14);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {215}))
					{
						AddWayNode(ends, 5);
						Expect(ends, 215);
						ends2.AddFrom(ends);
					}
					ends.CopyFrom(ends1);
					if (CheckLAToken(ends, new int[] {96}))
					{
						AddWayNode(ends, 6);
						Expect(ends, 96);
						ends2.AddFrom(ends);
					}
					ends.MoveFrom(ends2);
				}
				finally
				{
					Helpers.WayPointListCache.Put(ends2);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(ends1);
			}
		}

		/// <summary>
		/// Walk for a whole statement: a select statement, then the optional 237 that SQL92
		/// consumes.
		/// </summary>
		public void SQL92WayCalc(WayPointList ends)
		{
			selectStatementWayCalc(ends);
			Opt1(ends);
		}

		/// <summary>
		/// A query expression followed by an optional order clause. The order of these two calls
		/// must match the order in which selectStatement reads their choices.
		/// </summary>
		public void selectStatementWayCalc(WayPointList ends)
		{
			queryExpressionWayCalc(ends);
			Opt2(ends);
		}

		/// <summary>
		/// One sub-query expression, then Iter1 for any further ones joined by a set operator.
		/// </summary>
		public void queryExpressionWayCalc(WayPointList ends)
		{
			subQueryExpressionWayCalc(ends);
			Iter1(ends);
		}

		/// <summary>
		/// 160 and 34 are fixed. After them come at least one order item and then Iter2 for more;
		/// orderByClause skips both fixed tokens with two Get() calls.
		/// </summary>
		public void orderByClauseWayCalc(WayPointList ends)
		{
			Expect(ends, 160);
			Expect(ends, 34);
			orderByItemWayCalc(ends);
			Iter2(ends);
		}

		/// <summary>
		/// Same shape as selectStatementWayCalc, but with Opt4 for the order clause;
		/// subSelectStatement reads that stamp.
		/// </summary>
		public void subSelectStatementWayCalc(WayPointList ends)
		{
			queryExpressionWayCalc(ends);
			Opt4(ends);
		}

		/// <summary>
		/// An expression followed by an optional direction (Opt5).
		/// </summary>
		public void orderByItemWayCalc(WayPointList ends)
		{
			expressionWayCalc(ends);
			Opt5(ends);
		}

		/// <summary>
		/// Expressions start at the additive level. Comparisons, 21 and 159 are handled above this
		/// level, in the logical rules.
		/// </summary>
		public void expressionWayCalc(WayPointList ends)
		{
			expressionAddWayCalc(ends);
		}

		/// <summary>
		/// A sub-query expression is one of Alt3's two forms.
		/// </summary>
		public void subQueryExpressionWayCalc(WayPointList ends)
		{
			Alt3(ends);
		}

		/// <summary>
		/// A select clause followed by four independent optional clauses, always in the order Opt6
		/// to Opt9, because querySpecification reads their stamps in that order.
		/// </summary>
		public void querySpecificationWayCalc(WayPointList ends)
		{
			selectClauseWayCalc(ends);
			Opt6(ends);
			Opt7(ends);
			Opt8(ends);
			Opt9(ends);
		}

		/// <summary>
		/// 188 is required, followed by Alt4's mode and the select list.
		/// </summary>
		public void selectClauseWayCalc(WayPointList ends)
		{
			Expect(ends, 188);
			Alt4(ends);
			selectListWayCalc(ends);
		}

		/// <summary>
		/// 103 followed by an optional table source, so a bare 103 is accepted; fromClause then
		/// returns an empty SQLFromClause.
		/// </summary>
		public void fromClauseWayCalc(WayPointList ends)
		{
			Expect(ends, 103);
			Opt10(ends);
		}

		/// <summary>
		/// Lowest logical level: an and-expression plus any continuations joined by 159.
		/// </summary>
		public void expressionLogicalWayCalc(WayPointList ends)
		{
			expressionAndWayCalc(ends);
			Iter3(ends);
		}

		/// <summary>
		/// 110 and 34, then one or more expressions separated by 9.
		/// </summary>
		public void groupByListWayCalc(WayPointList ends)
		{
			Expect(ends, 110);
			Expect(ends, 34);
			expressionWayCalc(ends);
			Iter4(ends);
		}

		/// <summary>
		/// A select list that may be empty, through Opt11.
		/// </summary>
		public void selectListWayCalc(WayPointList ends)
		{
			Opt11(ends);
		}

		/// <summary>
		/// A select item is one of Alt5's four forms.
		/// </summary>
		public void selectItemWayCalc(WayPointList ends)
		{
			Alt5(ends);
		}

		/// <summary>
		/// An alias is one of Alt6's two forms.
		/// </summary>
		public void aliasExpressionWayCalc(WayPointList ends)
		{
			Alt6(ends);
		}

		/// <summary>
		/// Optional prefixes (Opt14), then the final identifier, which is always present.
		/// </summary>
		public void dbObjectWayCalc(WayPointList ends)
		{
			Opt14(ends);
			identifierWayCalc(ends);
		}

		/// <summary>
		/// One source, then any number of joins through Iter6.
		/// </summary>
		public void tableSourceWayCalc(WayPointList ends)
		{
			subTableSourceWayCalc(ends);
			Iter6(ends);
		}

		/// <summary>
		/// A single source is one of Alt7's three forms.
		/// </summary>
		public void subTableSourceWayCalc(WayPointList ends)
		{
			Alt7(ends);
		}

		/// <summary>
		/// A join is one of Alt9's three forms.
		/// </summary>
		public void joinedTableWayCalc(WayPointList ends)
		{
			Alt9(ends);
		}

		/// <summary>
		/// Optional 24 (Opt22), then the alias identifier.
		/// </summary>
		public void aliasObjectWayCalc(WayPointList ends)
		{
			Opt22(ends);
			identifierWayCalc(ends);
		}

		/// <summary>
		/// The parameter list is entirely optional through Opt23, so an empty list is allowed.
		/// </summary>
		public void functionParametersListWayCalc(WayPointList ends)
		{
			Opt23(ends);
		}

		/// <summary>
		/// An identifier is one of Alt13's three forms.
		/// </summary>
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
		/// One expression, then any number after 9. The list is never empty.
		/// </summary>
		public void expressionListWayCalc(WayPointList ends)
		{
			expressionWayCalc(ends);
			Iter9(ends);
		}

		/// <summary>
		/// A not-expression plus any continuations joined by 21.
		/// </summary>
		public void expressionAndWayCalc(WayPointList ends)
		{
			expressionNotWayCalc(ends);
			Iter10(ends);
		}

		/// <summary>
		/// Either a 149 prefix or a logical term, as Alt14 decides.
		/// </summary>
		public void expressionNotWayCalc(WayPointList ends)
		{
			Alt14(ends);
		}

		/// <summary>
		/// A logical term is one of Alt15's three forms.
		/// </summary>
		public void expressionLogicalTermWayCalc(WayPointList ends)
		{
			Alt15(ends);
		}

		/// <summary>
		/// One of Alt21's nine operator tokens.
		/// </summary>
		public void comparisonOperatorWayCalc(WayPointList ends)
		{
			Alt21(ends);
		}

		/// <summary>
		/// A quantifier (Alt22), then a sub-select between 238 and 239.
		/// </summary>
		public void expressionCompWithSetWayCalc(WayPointList ends)
		{
			Alt22(ends);
			Expect(ends, 238);
			subSelectStatementWayCalc(ends);
			Expect(ends, 239);
		}

		/// <summary>
		/// Precedence chain: additive, over factor, over unary, over term. Each level handles its
		/// own operators in its Iter helper.
		/// </summary>
		public void expressionAddWayCalc(WayPointList ends)
		{
			expressionFactorWayCalc(ends);
			Iter11(ends);
		}

		/// <summary>
		/// A unary expression plus any continuations through Iter12.
		/// </summary>
		public void expressionFactorWayCalc(WayPointList ends)
		{
			expressionUnaryWayCalc(ends);
			Iter12(ends);
		}

		/// <summary>
		/// A prefixed unary expression or a term, as Alt25 decides.
		/// </summary>
		public void expressionUnaryWayCalc(WayPointList ends)
		{
			Alt25(ends);
		}

		/// <summary>
		/// A term is one of Alt27's twelve forms.
		/// </summary>
		public void expressionTermWayCalc(WayPointList ends)
		{
			Alt27(ends);
		}

		/// <summary>
		/// A constant is one of Alt29's ten forms.
		/// </summary>
		public void constantWayCalc(WayPointList ends)
		{
			Alt29(ends);
		}

		/// <summary>
		/// Like dbObjectWayCalc, but with four prefix levels instead of three.
		/// </summary>
		public void dbColumnWayCalc(WayPointList ends)
		{
			Opt30(ends);
			identifierWayCalc(ends);
		}

		/// <summary>
		/// A name (Alt30), then 238, the argument form (Alt31), then 239.
		/// </summary>
		public void SQLFunctionWayCalc(WayPointList ends)
		{
			Alt30(ends);
			Expect(ends, 238);
			Alt31(ends);
			Expect(ends, 239);
		}

		/// <summary>
		/// 37, the pairs of Alt33, an optional else (Opt35), then 86.
		/// </summary>
		public void caseFunctionWayCalc(WayPointList ends)
		{
			Expect(ends, 37);
			Alt33(ends);
			Opt35(ends);
			Expect(ends, 86);
		}

		/// <summary>
		/// 38, 238, an expression, 24, a type, then 239.
		/// </summary>
		public void castFunctionWayCalc(WayPointList ends)
		{
			Expect(ends, 38);
			Expect(ends, 238);
			expressionWayCalc(ends);
			Expect(ends, 24);
			SQLTypeWayCalc(ends);
			Expect(ends, 239);
		}

		/// <summary>
		/// Walks exactly what extractExpressionWayCalc walks; Alt27 reaches this rule through its
		/// choice 7.
		/// </summary>
		public void numericValueFunctionWayCalc(WayPointList ends)
		{
			extractExpressionWayCalc(ends);
		}

		/// <summary>
		/// 200, 238, an expression, 103, an expression, an optional 100 with a third expression,
		/// then 239.
		/// </summary>
		public void substringFunctionWayCalc(WayPointList ends)
		{
			Expect(ends, 200);
			Expect(ends, 238);
			expressionWayCalc(ends);
			Expect(ends, 103);
			expressionWayCalc(ends);
			Opt36(ends);
			Expect(ends, 239);
		}

		/// <summary>
		/// 95, 238, a field, 103, an expression, then 239.
		/// </summary>
		public void extractExpressionWayCalc(WayPointList ends)
		{
			Expect(ends, 95);
			Expect(ends, 238);
			extractFieldWayCalc(ends);
			Expect(ends, 103);
			expressionWayCalc(ends);
			Expect(ends, 239);
		}

		/// <summary>
		/// The field is one of Alt34's two forms.
		/// </summary>
		public void extractFieldWayCalc(WayPointList ends)
		{
			Alt34(ends);
		}

		/// <summary>
		/// A datetime field is one of Alt35's two forms.
		/// </summary>
		public void datetimeFieldWayCalc(WayPointList ends)
		{
			Alt35(ends);
		}

		/// <summary>
		/// A time zone field is 207 or 208.
		/// </summary>
		public void timeZoneFieldWayCalc(WayPointList ends)
		{
			Alt36(ends);
		}

		/// <summary>
		/// One of the five non-second field tokens, through Alt37.
		/// </summary>
		public void nonSecondDatetimeFieldWayCalc(WayPointList ends)
		{
			Alt37(ends);
		}

		/// <summary>
		/// User type names reuse the qualified-name rule.
		/// </summary>
		public void SQLTypeUserWayCalc(WayPointList ends)
		{
			qualifiedNameWayCalc(ends);
		}

		/// <summary>
		/// Any number of identifier-and-8 prefixes, then the final identifier.
		/// </summary>
		public void qualifiedNameWayCalc(WayPointList ends)
		{
			Iter15(ends);
			identifierWayCalc(ends);
		}

		/// <summary>
		/// A type is one of Alt38's two forms.
		/// </summary>
		public void SQLTypeWayCalc(WayPointList ends)
		{
			Alt38(ends);
		}

		/// <summary>
		/// A non-second field followed by an optional bracketed precision.
		/// </summary>
		public void startFieldWayCalc(WayPointList ends)
		{
			nonSecondDatetimeFieldWayCalc(ends);
			Opt46(ends);
		}

		/// <summary>
		/// An end field is one of Alt46's two forms.
		/// </summary>
		public void endFieldWayCalc(WayPointList ends)
		{
			Alt46(ends);
		}

		/// <summary>
		/// A single field is one of Alt47's two forms.
		/// </summary>
		public void singleDatetimeFieldWayCalc(WayPointList ends)
		{
			Alt47(ends);
		}

		/// <summary>
		/// A built-in name is one of Alt48's sixteen tokens.
		/// </summary>
		public void builtinFunctionNameWayCalc(WayPointList ends)
		{
			Alt48(ends);
		}

		/// <summary>
		/// One of Alt49's seven tokens.
		/// </summary>
		public void keywordAsIdentifierWayCalc(WayPointList ends)
		{
			Alt49(ends);
		}

		/// <summary>
		/// Replays SQL92WayCalc's choices: parses a select statement and, when Opt1 recorded 1,
		/// consumes the trailing 237.
		/// </summary>
		public void SQL92()
		{
			SQLSelectStatement stmt;
			selectStatement(out stmt);
			if (GetWayNode().Data == 1)
				Get();
		}

		/// <summary>
		/// Builds an SQLSelectStatement and passes it as the SQLSubQueryExpressions that
		/// queryExpression fills. It then reads Opt2's stamp to decide whether to parse OrderBy.
		/// </summary>
		public void selectStatement(out SQLSelectStatement stmt)
		{
			stmt = new SQLSelectStatement(SQLContext);
			queryExpression(stmt);
			if (GetWayNode().Data == 1)
				orderByClause(out stmt.OrderBy);
		}
		
		/// <summary>
		/// Adds the first sub-query expression, then one more for each 1 stamped by Iter1. For each
		/// extra one, the switch reads Alt1's choice and consumes the operator token, its text goes
		/// to UnionOperator, and an Opt3 stamp of 1 consumes 18 and sets All. Example: three
		/// sub-queries joined by two operators give a list of three, where only the second and
		/// third carry an operator.
		/// </summary>
		public void queryExpression(SQLSubQueryExpressions QueryExpressions)
		{
			SQLSubQueryExpression se;
			subQueryExpression(out se);
			QueryExpressions.Add(se);
			while (GetWayNode().Data == 1)
			{
				// This read is Alt1's choice; the while condition just above consumed Iter1's
				// stamp.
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
						throw new Exception("Inadmissible value.");
				}
				// t.val must be read here, right after the operator's Get(), before
				// subQueryExpression consumes more tokens.
				string s = t.val;
				bool All = false;
				// Opt3's stamp: 1 means an 18 follows the operator.
				if (GetWayNode().Data == 1)
				{
					Get();
					All = true;
				}
				subQueryExpression(out se);
				QueryExpressions.Add(se);
				se.UnionOperator = s;
				se.All = All;
			}
		}
			
		/// <summary>
		/// The first two Get() calls consume the fixed 160 and 34. Each later 1 stamped by Iter2
		/// consumes a 9 and adds one more item.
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
		/// Same as selectStatement, but builds an SQLSubSelectStatement and reads Opt4's stamp for
		/// the order clause.
		/// </summary>
		public void subSelectStatement(out SQLSubSelectStatement stmt)
		{
			stmt = new SQLSubSelectStatement(SQLContext);
			queryExpression(stmt);
			if (GetWayNode().Data == 1)
				orderByClause(out stmt.OrderBy);
		}
			
		/// <summary>
		/// Parses the expression, then reads Opt5's stamp and Alt2's choice. Only choice 1 changes
		/// Sort; choice 0 consumes its token and leaves Sort as constructed.
		/// </summary>
		public void orderByItem(out SQLOrderByItem obi)
		{
			obi = new SQLOrderByItem(SQLContext);
			expression(out obi.Expression);
			if (GetWayNode().Data == 1)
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
						throw new Exception("Inadmissible value.");
				}
		}
			
		/// <summary>
		/// Delegates to the additive level, matching expressionWayCalc.
		/// </summary>
		public void expression(out SQLExpressionItem ei)
		{
			expressionAdd(out ei);
		}
			
		/// <summary>
		/// Choice 0 parses a query specification. Choice 1 consumes 238, parses a nested
		/// SQLSubQueryExpressions, and consumes the closing 239.
		/// </summary>
		public void subQueryExpression(out SQLSubQueryExpression subExpr)
		{
			subExpr = null;
			switch (GetWayNode().Data)
			{
				case 0:
					querySpecification(out subExpr);
					break;
				case 1:
					Get();
					subExpr = new SQLSubQueryExpressions(SQLContext);
					queryExpression((SQLSubQueryExpressions)subExpr);
					Get();
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}
			
		/// <summary>
		/// Reads four stamps in the fixed order of Opt6 to Opt9: table clause, 231 with Where,
		/// grouping list, and 111 with Having. For the 231 and 111 parts this method consumes the
		/// token itself, while fromClause and groupByList consume their own leading tokens. A part
		/// whose stamp is 0 is not assigned here.
		/// </summary>
		public void querySpecification(out SQLSubQueryExpression subExpr)
		{
			subExpr = new SQLSubQuerySelectExpression(SQLContext);
			selectClause((SQLSubQuerySelectExpression)subExpr);
			if (GetWayNode().Data == 1)
				fromClause(out ((SQLSubQuerySelectExpression)subExpr).From);
			if (GetWayNode().Data == 1)
			{
				Get();
				expressionLogical(out ((SQLSubQuerySelectExpression)subExpr).Where);
			}
			if (GetWayNode().Data == 1)
				groupByList(out ((SQLSubQuerySelectExpression)subExpr).GroupBy);
			if (GetWayNode().Data == 1)
			{
				Get();
				expressionLogical(out ((SQLSubQuerySelectExpression)subExpr).Having);
			}
		}
			
		/// <summary>
		/// Consumes 188, then maps Alt4's choice to the default, All or Distinct mode. Only choices
		/// 1 and 2 consume a token, because choice 0 matched nothing.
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
					throw new Exception("Inadmissible value.");
			}
			selectList(out subExpr.SelectItems);
		}
			
		/// <summary>
		/// Consumes 103. Sources are added only when Opt10 recorded 1, so the result can be an
		/// SQLFromClause with no sources.
		/// </summary>
		public void fromClause(out SQLFromClause fc)
		{
			fc = new SQLFromClause(SQLContext);
			Get();
			if (GetWayNode().Data == 1)
				tableSource(fc);
		}
			
		/// <summary>
		/// Parses one and-expression. On the first 1 stamped by Iter3, it wraps that operand in a
		/// new SQLExpressionOr and adds each further operand there, so a chain of operands yields
		/// one flat Or node rather than nested pairs. Example: three operands joined by two 159
		/// tokens give one Or holding three items. With no continuation, the single operand is
		/// returned unchanged.
		/// </summary>
		public void expressionLogical(out SQLExpressionItem ei)
		{
			SQLExpressionOr eo = null;
			expressionAnd(out ei);
			while (GetWayNode().Data == 1)
			{
				Get();
				if (eo == null)
				{
					eo = new SQLExpressionOr(SQLContext);
					eo.Add(ei);
				}
				expressionAnd(out ei);
				eo.Add(ei);
			}
			if (eo != null)
				ei = eo;
		}
			
		/// <summary>
		/// Consumes 110 and 34, then adds one expression plus one more for each 1 from Iter4,
		/// consuming the 9 before each extra one.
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
		/// The list object is created even when Opt11 recorded 0, so an empty select list comes
		/// back as an empty list, not null.
		/// </summary>
		public void selectList(out SQLSelectItems selectList)
		{
			selectList = new SQLSelectItems(SQLContext);
			if (GetWayNode().Data == 1)
			{
				SQLSelectItem item;
				selectItem(out item);
				selectList.Add(item);
				while (GetWayNode().Data == 1)
				{
					Get();
					selectItem(out item);
					selectList.Add(item);
				}
			}
		}
			
		/// <summary>
		/// Switches on Alt5's choice. Choice 0 consumes 240 and selects all columns. Choice 1
		/// parses an alias, consumes 241, then parses the expression. Choice 2 parses a database
		/// object and consumes 242. Choice 3 parses an expression and, when Opt12 recorded 1, an
		/// optional 24 (Opt13) and an alias.
		/// </summary>
		public void selectItem(out SQLSelectItem si)
		{
			si = null;
			SQLAliasExpression aliasExpr;
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					si = new SQLSelectItemAllColumns(SQLContext);
					break;
				case 1:
					aliasExpr = new SQLAliasEqualsExpression(SQLContext);
					aliasExpression(aliasExpr);
					Get();
					si = new SQLSelectItemExpression(SQLContext);
					expression(out ((SQLSelectItemExpression)si).Expression);
					((SQLSelectItemExpression)si).Alias = aliasExpr;
					break;
				case 2:
					si = new SQLSelectItemAllTableColumns(SQLContext);
					dbObject(out ((SQLSelectItemAllTableColumns)si).DatabaseObject);
					Get();
					break;
				case 3:
					si = new SQLSelectItemExpression(SQLContext);
					expression(out ((SQLSelectItemExpression)si).Expression);
					if (GetWayNode().Data == 1)
					{
						aliasExpr = new SQLAliasExpressionAlias(SQLContext);
						// This second read is Opt13's stamp; the read just above was Opt12's.
						if (GetWayNode().Data == 1)
						{
							Get();
							((SQLAliasExpressionAlias)aliasExpr).AsKeyword = true;
						}
						aliasExpression(aliasExpr);
						((SQLSelectItemExpression)si).Alias = aliasExpr;
					}
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}
			
		/// <summary>
		/// The alias is an identifier or a string-literal token, depending on Alt6's choice. The
		/// caller passes in the concrete alias object, so the same rule serves both the equals form
		/// and the trailing form.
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
					AstTokenString sl;
					stringLiteral(out sl);
					a.Alias = sl;
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}
			
		/// <summary>
		/// Nested reads of the Opt14, Opt15 and Opt16 stamps; after each prefix identifier, a Get()
		/// consumes its 8. Every part is inserted at index 0, so the list ends up with the last
		/// part first. Example: parts p1, p2 and p3 arrive in that order, and the list grows from
		/// [p1] to [p2, p1] to [p3, p2, p1].
		/// </summary>
		public void dbObject(out SQLDatabaseObject o)
		{
			o = new SQLDatabaseObject(SQLContext);
			AstTokenIdentifier id;
			// Opt14's stamp: 1 means at least one prefix comes before the final identifier.
			if (GetWayNode().Data == 1)
			{
				if (GetWayNode().Data == 1)
				{
					if (GetWayNode().Data == 1)
					{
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
				Get();
			}
			identifier(out id);
			o.Insert(0, id);
		}
			
		/// <summary>
		/// Adds the first source, then one joined source for each 1 stamped by Iter6. Joins go into
		/// the same flat list as the first source, with their JoinKind telling them apart.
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
		/// Choice 0 consumes 238, then either fills a nested SQLFromGroup or parses a sub-select,
		/// consuming the closing 239 in both cases. Choice 1 parses a function name, consumes 238,
		/// parses the parameters and consumes 239. Choice 2 is a plain object. The alias is parsed
		/// only when the matching Opt17, Opt18 or Opt19 stamp is 1.
		/// </summary>
		public void subTableSource(out SQLFromSource fs)
		{
			int n = GetWayNode().Data;
			switch (n)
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
								aliasObject(out fs.Alias);
							break;
						default:
							throw new Exception("Inadmissible value.");
					}
					break;
				case 1:
					fs = new SQLFromFunction(SQLContext);
					dbObject(out ((SQLFromFunction)fs).Name);
					Get();
					functionParametersList(out ((SQLFromFunction)fs).Params);
					Get();
					if (GetWayNode().Data == 1)
						aliasObject(out fs.Alias);
					break;
				case 2:
					fs = new SQLFromObject(SQLContext);
					dbObject(out ((SQLFromObject)fs).Name);
					if (GetWayNode().Data == 1)
						aliasObject(out fs.Alias);
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}
			
		/// <summary>
		/// Choice 0 consumes 9 and leaves JoinKind null. Choice 1 consumes 59 and 129 and marks a
		/// cross join. Choice 2 builds the join kind from Alt10, Alt11, Alt12 and Opt20, consumes
		/// 129, parses the right source and any nested joins, then consumes 155 and parses the join
		/// condition.
		/// </summary>
		public void joinedTable(out SQLFromSource js)
		{
			SQLJoinKind jk;
			SQLFromGroup fi;
			SQLFromSource fs;
			int n = GetWayNode().Data;
			switch (n)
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
					jk = null;
					switch (GetWayNode().Data)
					{
						case 0:
							switch (GetWayNode().Data)
							{
								case 0:
									Get();
									jk = new SQLJoinKindInner(SQLContext);
									break;
								case 1:
									switch (GetWayNode().Data)
									{
										case 0:
											Get();
											jk = new SQLJoinKindLeft(SQLContext);
											break;
										case 1:
											Get();
											jk = new SQLJoinKindRight(SQLContext);
											break;
										case 2:
											Get();
											jk = new SQLJoinKindFull(SQLContext);
											break;
										default:
											throw new Exception("Inadmissible value.");
									}
									// Opt20's stamp: a 161 marks the join kind as outer.
									if (GetWayNode().Data == 1)
									{
										Get();
										((SQLJoinKindOuter)jk).Outer = true;
									}
									break;
								default:
									throw new Exception("Inadmissible value.");
							}
							break;
						// Alt10 choice 1 consumed no token, so there is no Get() here; the 129 is
						// consumed below, as for every other kind.
						case 1:
							jk = new SQLJoinKindInner(SQLContext);
							break;
						default:
							throw new Exception("Inadmissible value.");
					}
					Get();
					subTableSource(out js);
					// Opt21 recorded nested joins before this join's 155. The right source and
					// those joins are packed into a new SQLFromGroup, and the JoinKind and JoinOn
					// set below go on that group. Example: source S followed by joins J1 and J2
					// and then 155 gives the group [S, J1, J2].
					if (GetWayNode().Data == 1)
					{
						fi = new SQLFromGroup(SQLContext);
						fi.Add(js);
						js = fi;
						joinedTable(out fs);
						fi.Add(fs);
						while (GetWayNode().Data == 1)
						{
							joinedTable(out fs);
							fi.Add(fs);
						}
					}
					js.JoinKind = jk;
					// Consumes the 155 that Alt9 expects before the join condition.
					Get();
					expressionLogical(out js.JoinOn);
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}
			
		/// <summary>
		/// Reads Opt22's stamp to consume an optional 24 and set AsKeyword, then parses the alias
		/// identifier.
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
		/// parameters stays null when Opt23 recorded 0, so callers receive null, not an empty list,
		/// for empty brackets. Otherwise each further 1 from Iter8 consumes a 9 and adds another
		/// expression.
		/// </summary>
		public void functionParametersList(out SQLExpressionList parameters)
		{
			parameters = null;
			if (GetWayNode().Data == 1)
			{
				SQLExpressionItem ei;
				expression(out ei);
				parameters = new SQLExpressionList(SQLContext);
				parameters.Add(ei);
				while (GetWayNode().Data == 1)
				{
					Get();
					expression(out ei);
					parameters.Add(ei);
				}
			}
		}
			
		/// <summary>
		/// Choice 0 keeps the token text. Choice 1 drops the first and last character and passes
		/// true as the third argument. Choice 2 consumes a keyword token through
		/// keywordAsIdentifier and keeps its text. Example: a choice 1 token whose text has length
		/// 6 yields the 4 characters at indexes 1 to 4; text shorter than 2 characters would make
		/// Substring throw ArgumentOutOfRangeException.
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
					id = new AstTokenIdentifier(SQLContext, t.val.Substring(1, t.val.Length - 2), true);
					break;
				case 2:
					keywordAsIdentifier();
					id = new AstTokenIdentifier(SQLContext, t.val, false);
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}
		
		/// <summary>
		/// Consumes token 7 and wraps its text as it was read.
		/// </summary>
		public void stringLiteral(out AstTokenString sl)
		{
			Get();
			sl = new AstTokenString(SQLContext, t.val);
		}
			
		/// <summary>
		/// Always returns a list with at least one expression, unlike functionParametersList; each
		/// 1 from Iter9 consumes a 9 first.
		/// </summary>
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
		/// Same flattening as expressionLogical, using Iter10's 21 continuations and
		/// SQLExpressionAnd.
		/// </summary>
		public void expressionAnd(out SQLExpressionItem ei)
		{
			SQLExpressionAnd ea = null;
			expressionNot(out ei);
			while (GetWayNode().Data == 1)
			{
				Get();
				if (ea == null)
				{
					ea = new SQLExpressionAnd(SQLContext);
					ea.Add(ei);
				}
				expressionNot(out ei);
				ea.Add(ei);
			}
			if (ea != null)
				ei = ea;
		}
			
		/// <summary>
		/// Choice 0 consumes 149 and recurses, so k leading 149 tokens give k nested
		/// SQLExpressionNot wrappers. Choice 1 parses the logical term.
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
					expressionLogicalTerm(out ei);
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}
			
		/// <summary>
		/// The outer switch follows Alt15, and the inner switches follow Alt16, Alt17 and their
		/// helpers. Each Get() consumes exactly one token that the matching walk branch expects, so
		/// the order of the Get() calls must stay in step with that walk.
		/// </summary>
		public void expressionLogicalTerm(out SQLExpressionItem ei)
		{
			SQLExpressionLikeTemplate like;
			SQLExpressionBetween between;
			SQLExpressionIn i;
			SQLOperator o;
			bool HaveNot;
			SQLExpressionConstant b;
			int n = GetWayNode().Data;
			switch (n)
			{
				case 0:
					Get();
					expressionLogical(out ei);
					Get();
					ei = new SQLExpressionBrackets(SQLContext, ei);
					break;
				case 1:
					switch (GetWayNode().Data)
					{
						case 0:
							// Alt16 choice 0: there is no left operand, so ei stays null and
							// becomes the left side of whatever tail follows.
							ei = null;
							break;
						case 1:
							expression(out ei);
							break;
						default:
							throw new Exception("Inadmissible value.");
					}
					HaveNot = false;
					switch (GetWayNode().Data)
					{
						case 0:
							// Consumes 241. The operator is fixed to =, and the right side is a
							// True or False keyword chosen by Alt18.
							Get();
							o = new SQLOperator(SQLContext, "=");
							b = new SQLExpressionConstant(SQLContext);
							switch (GetWayNode().Data)
							{
								case 0:
									Get();
									b.AddKeyword("True", false, 2);
									break;
								case 1:
									Get();
									b.AddKeyword("False", false, 2);
									break;
								default:
									throw new Exception("Inadmissible value.");
							}
							ei = new SQLExpressionOperatorBinary(SQLContext, ei, o, b);
							break;
						case 1:
							comparisonOperator(out o);
							switch (GetWayNode().Data)
							{
								case 0:
									ei = new SQLExpressionOperatorBinary(SQLContext, ei, o);
									expression(out ((SQLExpressionOperatorBinary)ei).RExpression);
									break;
								case 1:
									// Rebuilds ei as a set comparison around the left operand
									// parsed above.
									expressionCompWithSet(ei, o, out ei);
									break;
								default:
									throw new Exception("Inadmissible value.");
							}
							break;
						case 2:
							// Consumes 127, then an optional 149 that sets HaveNot, then 150.
							Get();
							if (GetWayNode().Data == 1)
							{
								Get();
								HaveNot = true;
							}
							Get();
							ei = new SQLExpressionIsNull(SQLContext, ei);
							((SQLExpressionIs)ei).HaveNot = HaveNot;
							break;
						case 3:
							// Follows Alt17 choice 3: an optional 149, then 136, the pattern
							// expression, and an optional 88 with an escape expression.
							like = new SQLExpressionLikeTemplate(SQLContext, ei);
							ei = like;
							if (GetWayNode().Data == 1)
							{
								Get();
								like.HaveNot = true;
							}
							Get();
							like.LikeOperator = "Like";
							expression(out like.Like);
							if (GetWayNode().Data == 1)
							{
								Get();
								expression(out like.Escape);
							}
							break;
						case 4:
							// Follows Alt17 choice 4: an optional 149, then 30, the lower bound,
							// 21, and the upper bound.
							between = new SQLExpressionBetween(SQLContext, ei);
							between.LExpression = ei;
							ei = between;
							if (GetWayNode().Data == 1)
							{
								Get();
								between.HaveNot = true;
							}
							Get();
							expression(out between.Min);
							Get();
							expression(out between.Max);
							break;
						case 5:
							if (GetWayNode().Data == 1)
							{
								Get();
								HaveNot = true;
							}
							// These two calls consume 115 and 238; the closing 239 is consumed
							// after the Alt20 switch.
							Get();
							Get();
							i = null;
							switch (GetWayNode().Data)
							{
								case 0:
									i = new SQLExpressionInSubQuery(SQLContext, ei);
									subSelectStatement(out ((SQLExpressionInSubQuery)i).SubQuery);
									break;
								case 1:
									i = new SQLExpressionInSet(SQLContext, ei);
									expressionList(out ((SQLExpressionInSet)i).SetItems);
									break;
								default:
									throw new Exception("Inadmissible value.");
							}
							i.HaveNot = HaveNot;
							ei = i;
							Get();
							break;
						default:
							throw new Exception("Inadmissible value.");
					}
					break;
				case 2:
					// Alt15 choice 2: consumes 93 and 238, parses the sub-select, then consumes
					// 239.
					Get();
					Get();
					ei = new SQLExpressionExists(SQLContext);
					subSelectStatement(out ((SQLExpressionExists)ei).SubQuery);
					Get();
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}
			
		/// <summary>
		/// Every case consumes exactly one token. The switch only checks that Alt21 recorded one of
		/// its nine choices; the operator text comes from t.val.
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
					throw new Exception("Inadmissible value.");
			}
			o = new SQLOperator(SQLContext, t.val);
		}
			
		/// <summary>
		/// Maps Alt22's choice to All, Some or Any, consumes 238, parses the sub-select and
		/// consumes 239. jk starts at All only so that it is assigned before the switch; every
		/// valid case overwrites it.
		/// </summary>
		public void expressionCompWithSet(SQLExpressionItem e, SQLOperator o, out SQLExpressionItem ei)
		{
			SQLCompareWithSet jk = SQLCompareWithSet.All;
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					jk = SQLCompareWithSet.All;
					break;
				case 1:
					Get();
					jk = SQLCompareWithSet.Some;
					break;
				case 2:
					Get();
					jk = SQLCompareWithSet.Any;
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
			Get();
			ei = new SQLExpressionCompWithSubQuery(SQLContext, e, o);
			subSelectStatement(out ((SQLExpressionCompWithSubQuery)ei).SubQuery);
			Get();
			((SQLExpressionCompWithSet)ei).CompareType = jk;
		}
			
		/// <summary>
		/// Left-nested: each continuation wraps the tree built so far as its left operand. Example:
		/// operands a, b and c with operators o1 and o2 give Binary(Binary(a, o1, b), o2, c).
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
						throw new Exception("Inadmissible value.");
				}
				// The operator text is read right after its Get(), before the right operand
				// consumes more tokens.
				SQLOperator o = new SQLOperator(SQLContext, t.val);
				ei = new SQLExpressionOperatorBinary(SQLContext, ei, o);
				expressionFactor(out ((SQLExpressionOperatorBinary)ei).RExpression);
			}
		}
			
		/// <summary>
		/// The same left-nesting at Iter12's level. Because expressionAdd calls this for each
		/// operand, these operators bind tighter than the additive ones.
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
						throw new Exception("Inadmissible value.");
				}
				SQLOperator o = new SQLOperator(SQLContext, t.val);
				ei = new SQLExpressionOperatorBinary(SQLContext, ei, o);
				expressionUnary(out ((SQLExpressionOperatorBinary)ei).RExpression);
			}
		}
			
		/// <summary>
		/// Choice 0 consumes a prefix token and recurses for its operand, so repeated prefixes nest
		/// one inside another. Choice 1 parses a term.
		/// </summary>
		public void expressionUnary(out SQLExpressionItem ei)
		{
			int n = GetWayNode().Data;
			switch (n)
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
							throw new Exception("Inadmissible value.");
					}
					ei = new SQLExpressionOperatorPrefix(SQLContext, t.val);
					expressionUnary(out ((SQLExpressionExpressionItem)ei).LExpression);
					break;
				case 1:
					expressionTerm(out ei);
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}
			
		/// <summary>
		/// Case numbers follow Alt27. Cases 0 and 4 both consume a 238 and a closing 239 around
		/// their inner part. Cases 9 and 10 build parameters with the fixed symbols ? and : and
		/// take the name from Opt29 or Alt28.
		/// </summary>
		public void expressionTerm(out SQLExpressionItem ei)
		{
			AstTokenIdentifier id;
			int n = GetWayNode().Data;
			switch (n)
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
					numericValueFunction(out ei);
					break;
				case 8:
					substringFunction(out ei);
					break;
				case 9:
					Get();
					ei = new SQLExpressionParameter(SQLContext);
					((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, "?");
					// Opt29's stamp: a following token 1 becomes the parameter's Name.
					if (GetWayNode().Data == 1)
					{
						Get();
						((SQLExpressionParameter)ei).Name = new AstTokenNumber(SQLContext, t.val);
					}
					break;
				case 10:
					Get();
					ei = new SQLExpressionParameter(SQLContext);
					((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, ":");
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
							throw new Exception("Inadmissible value.");
					}
					break;
				case 11:
					extractExpression(out ei);
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}
			
		/// <summary>
		/// Case numbers follow Alt29. Numeric and string tokens keep their text, while the keyword
		/// cases write fixed names regardless of the token text.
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
					AstTokenString sl;
					stringLiteral(out sl);
					((SQLExpressionConstant)ei).Add(sl);
					break;
				case 4:
					Get();
					((SQLExpressionConstant)ei).AddNumber(t.val, false, 2);
					break;
				case 5:
					Get();
					((SQLExpressionConstant)ei).AddString(t.val, false, 2);
					break;
				case 6:
					Get();
					((SQLExpressionConstant)ei).AddKeyword("Current_TimeStamp", false, 2);
					break;
				case 7:
					Get();
					((SQLExpressionConstant)ei).AddKeyword("Current_User", false, 2);
					break;
				case 8:
					Get();
					((SQLExpressionConstant)ei).AddKeyword("Session_User", false, 2);
					break;
				case 9:
					Get();
					((SQLExpressionConstant)ei).AddKeyword("System_User", false, 2);
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}
			
		/// <summary>
		/// The same reversed insertion as dbObject, with one more nesting level for Opt30 to Opt33,
		/// so the list holds up to five parts, last part first.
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
		/// Reads Alt30 to get the name, consumes 238, then reads Alt31. Choice 0 consumes 240 and
		/// builds an aggregate with only a name. Choice 1 reads Opt34 and Alt32 for an 18 or 81
		/// prefix, parses the parameters, and asks SQLContext whether the name is an aggregate.
		/// Aggregates get the normalized name, the prefix and the parameters; other names become an
		/// SQLExpressionFunction. The last Get() consumes 239.
		/// </summary>
		public void SQLFunction(out SQLExpressionItem ei)
		{
			SQLQualifiedName functionName;
			SQLExpressionList prm;
			SQLAggregateParamPrefix SetModifier = SQLAggregateParamPrefix.All;
			int n = GetWayNode().Data;
			switch (n)
			{
				case 0:
					builtinFunctionName(out functionName);
					break;
				case 1:
					qualifiedName(out functionName);
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
			Get();
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					ei = new SQLExpressionAggregate(SQLContext);
					((SQLExpressionAggregate)ei).Name = functionName;
					break;
				case 1:
					// Opt34's stamp, followed by Alt32's choice: 18 keeps All, and 81 sets
					// Distinct.
					if (GetWayNode().Data == 1)
					{
						switch (GetWayNode().Data)
						{
							case 0:
								Get();
								break;
							case 1:
								Get();
								SetModifier = SQLAggregateParamPrefix.Distinct;
								break;
							default:
								throw new Exception("Inadmissible value.");
						}
					}
					functionParametersList(out prm);
					if (SQLContext.IsNameOfPrefixedAggregate(functionName) || SQLContext.IsNameOfAggregate(functionName) || SQLContext.IsNameOfCustomAggregate(functionName))
					{
						ei = new SQLExpressionAggregate(SQLContext);
						((SQLExpressionAggregate)ei).Name = functionName;
						SQLContext.AggregateNormalize(((SQLExpressionAggregate)ei).Name);
						((SQLExpressionAggregate)ei).Prefix = SetModifier;
						((SQLExpressionAggregate)ei).Params = prm;
					}
					else
					{
						ei = new SQLExpressionFunction(SQLContext);
						((SQLExpressionFunction)ei).Name = functionName;
						((SQLExpressionFunction)ei).Params = prm;
					}
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
			Get();
		}
			
		/// <summary>
		/// Consumes 37. Alt33 choice 0 parses an operand into Value and uses expression tests;
		/// choice 1 uses logical tests. Each pair consumes 229 and 204 around its test, Iter13 or
		/// Iter14 adds more pairs, Opt35 adds the else part, and the last Get() consumes 86.
		/// </summary>
		public void caseFunction(out SQLExpressionItem ei)
		{
			SQLExpressionCaseFunction ecf = new SQLExpressionCaseFunction(SQLContext);
			ei = ecf;
			Get();
			SQLCaseFunctionItem fi;
			switch (GetWayNode().Data)
			{
				case 0:
					expression(out ecf.Value);
					fi = new SQLCaseFunctionItem(SQLContext);
					ecf.Add(fi);
					Get();
					expression(out fi.Test);
					Get();
					expression(out fi.Result);
					while (GetWayNode().Data == 1)
					{
						fi = new SQLCaseFunctionItem(SQLContext);
						ecf.Add(fi);
						Get();
						expression(out fi.Test);
						Get();
						expression(out fi.Result);
					}
					break;
				case 1:
					fi = new SQLCaseFunctionItem(SQLContext);
					ecf.Add(fi);
					Get();
					expressionLogical(out fi.Test);
					Get();
					expression(out fi.Result);
					while (GetWayNode().Data == 1)
					{
						fi = new SQLCaseFunctionItem(SQLContext);
						ecf.Add(fi);
						Get();
						expressionLogical(out fi.Test);
						Get();
						expression(out fi.Result);
					}
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
			if (GetWayNode().Data == 1)
			{
				Get();
				expression(out ecf.ElseExpression);
			}
			Get();
		}
			
		/// <summary>
		/// Consumes 38 and 238, then the operand, 24, the target type and 239, in that order.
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
		/// Builds exactly the node extractExpression builds.
		/// </summary>
		public void numericValueFunction(out SQLExpressionItem ei)
		{
			extractExpression(out ei);
		}
			
		/// <summary>
		/// Builds a parameter list of two or three expressions. The second is preceded by 103, and
		/// the optional third by 100, as Opt36 recorded.
		/// </summary>
		public void substringFunction(out SQLExpressionItem ei)
		{
			Get();
			Get();
			SQLExpressionItem e1;
			expression(out e1);
			ei = new SQLExpressionFunctionSubString(SQLContext);
			((SQLExpressionFunctionSubString)ei).Params = new SQLExpressionList(SQLContext);
			((SQLExpressionFunctionSubString)ei).Params.Add(e1);
			Get();
			expression(out e1);
			((SQLExpressionFunctionSubString)ei).Params.Add(e1);
			if (GetWayNode().Data == 1)
			{
				Get();
				expression(out e1);
				((SQLExpressionFunctionSubString)ei).Params.Add(e1);
			}
			Get();
		}
			
		/// <summary>
		/// Builds a token list instead of a dedicated node: Extract, (, the field keyword, a space,
		/// From, a space, the operand, and ). The fixed strings are written after each Get(), so
		/// the text of the consumed tokens is not used.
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
			SQLExpressionItem e2;
			expression(out e2);
			l.Add(e2);
			Get();
			l.AddSymbol(")");
		}
			
		/// <summary>
		/// Choice 0 is a datetime field; choice 1 is a time zone field.
		/// </summary>
		public void extractField(out AstTokenKeyword kw)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					datetimeField(out kw);
					break;
				case 1:
					timeZoneField(out kw);
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}
			
		/// <summary>
		/// Choice 0 is one of the five non-second fields; choice 1 consumes 186 and writes Second.
		/// </summary>
		public void datetimeField(out AstTokenKeyword kw)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					nonSecondDatetimeField(out kw);
					break;
				case 1:
					Get();
					kw = new AstTokenKeyword(SQLContext, "Second");
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}
			
		/// <summary>
		/// Consumes 207 or 208 and writes the matching fixed keyword.
		/// </summary>
		public void timeZoneField(out AstTokenKeyword kw)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					kw = new AstTokenKeyword(SQLContext, "TimeZone_Hour");
					break;
				case 1:
					Get();
					kw = new AstTokenKeyword(SQLContext, "TimeZone_Minute");
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}
			
		/// <summary>
		/// The case order follows Alt37's token order and writes a fixed keyword for each case.
		/// </summary>
		public void nonSecondDatetimeField(out AstTokenKeyword kw)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					kw = new AstTokenKeyword(SQLContext, "Year");
					break;
				case 1:
					Get();
					kw = new AstTokenKeyword(SQLContext, "Month");
					break;
				case 2:
					Get();
					kw = new AstTokenKeyword(SQLContext, "Day");
					break;
				case 3:
					Get();
					kw = new AstTokenKeyword(SQLContext, "Hour");
					break;
				case 4:
					Get();
					kw = new AstTokenKeyword(SQLContext, "Minute");
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}
			
		/// <summary>
		/// The user type's name is parsed as a qualified name.
		/// </summary>
		public void SQLTypeUser(out SQLType t)
		{
			t = new SQLTypeUser(SQLContext);
			qualifiedName(out ((SQLTypeUser)t).TypeName);
		}
			
		/// <summary>
		/// Each 1 from Iter15 parses a qualifier and consumes its 8. Every part is inserted at
		/// index 0, so, as in dbObject, the list holds the last part first.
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
		/// The outer choice follows Alt38, and the inner ones follow Alt39 to Alt45. Each branch
		/// appends keywords, symbols and numbers to the single AstNodeWithList held in Tokens.
		/// </summary>
		public void SQLType(out SQLType st)
		{
			SQLTypeStandard ts;
			AstNodeWithList l;
			int n = GetWayNode().Data;
			switch (n)
			{
				case 0:
					SQLTypeUser(out st);
					break;
				case 1:
					ts = new SQLTypeStandard(SQLContext);
					l = new AstNodeWithList(SQLContext);
					ts.Tokens = l;
					st = ts;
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
									// Alt40 choice 4 is a two-token form, so both 83 and 167 are
									// consumed before the two keywords are written.
									Get();
									l.AddKeyword("Double");
									l.AddKeyword("Precision");
									break;
								case 5:
									Get();
									l.AddKeyword("Date");
									break;
								default:
									throw new Exception("Inadmissible value.");
							}
							break;
						case 1:
							switch (GetWayNode().Data)
							{
								case 0:
									// Opt37's stamp: 144 adds National and a space before Char or
									// Character.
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
											throw new Exception("Inadmissible value.");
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
									throw new Exception("Inadmissible value.");
							}
							// Opt41's stamp. The first Get() consumes 238 and the second consumes
							// the token 1 whose text t.val then holds; the last Get() consumes
							// 239.
							if (GetWayNode().Data == 1)
							{
								Get();
								Get();
								l.AddSymbol("(");
								l.AddNumber(t.val);
								l.AddSymbol(")");
								Get();
								break;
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
									throw new Exception("Inadmissible value.");
							}
							// Opt42's stamp. An inner 1 from Opt43 consumes 9 and a second number,
							// which is written after a comma symbol.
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
								break;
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
									throw new Exception("Inadmissible value.");
							}
							// Opt44's stamp: an optional bracketed precision after Time or
							// TimeStamp.
							if (GetWayNode().Data == 1)
							{
								Get();
								Get();
								l.AddSymbol("(");
								l.AddNumber(t.val);
								l.AddSymbol(")");
								Get();
							}
							// Opt45's stamp. Three Get() calls consume 232, 205 and 236, and three
							// fixed keywords are written in their place.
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
							Get();
							l.AddKeyword("Interval");
							l.AddSpace(2);
							// Alt45's choice: 0 is a range joined by 209, and 1 is a single field.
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
									throw new Exception("Inadmissible value.");
							}
							break;
						default:
							throw new Exception("Inadmissible value.");
					}
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}
			
		/// <summary>
		/// Writes the field keyword, then an optional bracketed precision read from Opt46; the
		/// middle Get() leaves the number in t.val.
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
		/// Choice 0 writes a non-second field. Choice 1 consumes 186, writes Second, and adds an
		/// optional bracketed precision from Opt47.
		/// </summary>
		public void endField(AstNodeWithList l)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					AstTokenKeyword kw;
					nonSecondDatetimeField(out kw);
					l.Add(kw);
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
						l.AddSymbol(")");
						Get();
					}
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}
			
		/// <summary>
		/// Choice 0 writes a non-second field with an optional precision (Opt48). Choice 1 writes
		/// Second with an optional precision and an optional second number after a comma (Opt49 and
		/// Opt50).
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
					throw new Exception("Inadmissible value.");
			}
		}
			
		/// <summary>
		/// Consumes one token and writes the fixed built-in name whose position matches Alt48's
		/// numbering.
		/// </summary>
		public void builtinFunctionName(out SQLQualifiedName qn)
		{
			qn = new SQLQualifiedName(SQLContext);
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					qn.AddBuiltin("Position");
					break;
				case 1:
					Get();
					qn.AddBuiltin("Char_Length");
					break;
				case 2:
					Get();
					qn.AddBuiltin("Character_Length");
					break;
				case 3:
					Get();
					qn.AddBuiltin("Octet_Length");
					break;
				case 4:
					Get();
					qn.AddBuiltin("Bit_Length");
					break;
				case 5:
					Get();
					qn.AddBuiltin("Extract");
					break;
				case 6:
					Get();
					qn.AddBuiltin("SubString");
					break;
				case 7:
					Get();
					qn.AddBuiltin("Upper");
					break;
				case 8:
					Get();
					qn.AddBuiltin("Lower");
					break;
				case 9:
					Get();
					qn.AddBuiltin("Convert");
					break;
				case 10:
					Get();
					qn.AddBuiltin("Translate");
					break;
				case 11:
					Get();
					qn.AddBuiltin("Trim");
					break;
				case 12:
					Get();
					qn.AddBuiltin("Current_Time");
					break;
				case 13:
					Get();
					qn.AddBuiltin("Current_Timestamp");
					break;
				case 14:
					Get();
					qn.AddBuiltin("NullIf");
					break;
				case 15:
					Get();
					qn.AddBuiltin("Coalesce");
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}
			
		/// <summary>
		/// Every case only consumes the token. The switch validates Alt49's choice, and identifier
		/// reads the text from t.val afterwards.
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
				default:
					throw new Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// Each WayCalc override walks one entry rule, and the override after it replays that
		/// rule's choices and returns the node it built. Both members of a pair name the same rule,
		/// so the recorded choices line up.
		/// </summary>
		public override void ParseSelectWayCalc(WayPointList ways)
		{
			selectStatementWayCalc(ways);
		}

		public override SQLSelectStatement ParseSelect()
		{
			SQLSelectStatement result;
			selectStatement(out result);
			return result;
		}

		/// <summary>
		/// Entry point for a sub-query, which allows the optional order clause through Opt4.
		/// </summary>
		public override void ParseSubQueryWayCalc(WayPointList ways)
		{
			subSelectStatementWayCalc(ways);
		}

		public override SQLSubSelectStatement ParseSubQuery()
		{
			SQLSubSelectStatement result;
			subSelectStatement(out result);
			return result;
		}

		/// <summary>
		/// Entry point for a database object name of one to four parts.
		/// </summary>
		public override void ParseObjectNameWayCalc(WayPointList ways)
		{
			dbObjectWayCalc(ways);
		}

		public override SQLDatabaseObject ParseObjectName()
		{
			SQLDatabaseObject result;
			dbObject(out result);
			return result;
		}

		public override void ParseExpressionWayCalc(WayPointList ways)
		{
			expressionWayCalc(ways);
		}

		public override SQLExpressionItem ParseExpression()
		{
			SQLExpressionItem result;
			expression(out result);
			return result;
		}

		public override void ParseSelectItemWayCalc(WayPointList ways)
		{
			selectItemWayCalc(ways);
		}

		public override SQLSelectItem ParseSelectItem()
		{
			SQLSelectItem result;
			selectItem(out result);
			return result;
		}

		/// <summary>
		/// Entry point for a full logical expression, including the 159 and 21 levels.
		/// </summary>
		public override void ParseLogicalExpressionWayCalc(WayPointList ways)
		{
			expressionLogicalWayCalc(ways);
		}

		public override SQLExpressionItem ParseLogicalExpression()
		{
			SQLExpressionItem result;
			expressionLogical(out result);
			return result;
		}

		/// <summary>
		/// Entry point for a single table source. It uses subTableSourceWayCalc, so no join list
		/// follows.
		/// </summary>
		public override void ParseFromSourceWayCalc(WayPointList ways)
		{
			subTableSourceWayCalc(ways);
		}

		public override SQLFromSource ParseFromSource()
		{
			SQLFromSource result;
			subTableSource(out result);
			return result;
		}

		/// <summary>
		/// Entry point for one identifier in any of Alt13's three forms.
		/// </summary>
		public override void ParseIdentifierWayCalc(WayPointList ways)
		{
			identifierWayCalc(ways);
		}

		public override AstTokenIdentifier ParseIdentifier()
		{
			AstTokenIdentifier result;
			identifier(out result);
			return result;
		}

}
}
