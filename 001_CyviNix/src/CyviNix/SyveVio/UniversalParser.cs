/*
 * Parses SQL SELECT text in two passes over the same token stream. The *WayCalc methods walk the
 * grammar on a WayPointList of live parse paths. At each optional part, repetition and alternative
 * they test lookahead with CheckLAToken, keep every path that can still match, record the number
 * of the choice taken with AddWayNode, and step over required tokens with Expect. The plain
 * methods then replay those numbers through GetWayNode().Data, consuming tokens with Get() and
 * building SQL AST objects bound to SQLContext. Each GetWayNode() read takes the next recorded
 * choice, so a build method must read in exactly the order its WayCalc counterpart records.
 */
using System;
namespace CyviNix.SyveVio
{
	/// <summary>
	/// Every grammar rule appears twice: a name ending in WayCalc for the path pass and the bare
	/// name for the build pass. A change to a rule's shape has to be made in both, or the build
	/// side reads a choice number it does not expect and throws "Inadmissible value.".
	/// </summary>
	internal class UniversalParser:BaseParser
	{
        /// <summary>
        /// Scanner and context go straight to BaseParser and nothing else is set up. Each helper
        /// below works only on the WayPointList it is given and on inherited members such as Get, t
        /// and GetWayNode.
        /// </summary>
        public UniversalParser(BaseScanner scanner, BaseSQLContext sqlContext)
            : base(scanner, sqlContext)
        {

		}

        #region Generated parser.

        #region WayCalcs.
		/// <summary>
		/// Optional token 20 after a whole statement. The pattern is shared by every OptN: the
		/// paths that skip the option are kept aside in tmp with choice 0, the paths that can enter
		/// it carry on in ends with choice 1, and at the end both sets are merged back into ends.
		/// The build side mirrors this with a single "GetWayNode().Data == 1" test.
		/// </summary>
		protected void Opt1(WayPointList ends)
		{
			// With no live paths there is nothing to extend, so the method returns and ends stays
			// empty; this is how a dead branch passes through deeply nested calls without doing
			// work.
			if (ends.Count == 0) return;

			// Scratch list taken from the shared pool; the finally block puts it back even when a
			// nested call throws, so the pool never loses a list.
			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				// tmp starts from the same paths as ends so the skip branch can be tracked on its
				// own.
				tmp.CopyFrom(ends);
				// Choice 0 is recorded on the copy, before the taken branch is explored, marking
				// those paths as having skipped the option.
				AddWayNode(tmp, 0);
				// Only paths whose lookahead is token 20 go on into the option.
				if (CheckLAToken(ends, 20))
				{
					// Choice 1 on the paths that enter the option; Universal and selectStatement
					// call Get when they read this 1.
					AddWayNode(ends, 1);
					Expect(ends, 20);
				}
				// Both outcomes stay alive: the skipping copies rejoin the paths that took the
				// option, so later tokens can still decide between them.
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional order-by clause after the query expression of a full statement; a path enters
		/// it only when token 21 is next, the same token orderByClauseWayCalc expects first.
		/// </summary>
		protected void Opt2(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 21))
				{
					AddWayNode(ends, 1);
					orderByClauseWayCalc(ends);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Same optional token 20 as Opt1, but inside selectStatementWayCalc; selectStatement reads
		/// this choice right after the order-by choice and consumes the token when it reads 1.
		/// </summary>
		protected void Opt3(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 20))
				{
					AddWayNode(ends, 1);
					Expect(ends, 20);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Repeats set operators between subquery expressions. The pattern is shared by every
		/// IterN: tmp starts with the zero-repetition paths tagged 0, and each pass takes the paths
		/// whose next token is 25, 26 or 27 through Alt1, Opt4 and another subquery expression,
		/// tags them 1 and files a copy in tmp tagged 0 so they may stop there. queryExpression
		/// therefore reads 1 for every repetition and 0 at the stop.
		/// </summary>
		protected void Iter1(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				// Choice 0 on the copy: the paths that do not repeat at all.
				AddWayNode(tmp, 0);
				// The loop only leaves once ends has no paths left; every finished repetition has
				// already been saved in tmp with its stop choice.
				do
				{
					// A path enters another repetition only when one of the three operator tokens
					// is next.
					if (CheckLAToken(ends, 25, 27, 26))
					{
						AddWayNode(ends, 1);
						Alt1(ends);
						Opt4(ends);
						subQueryExpressionWayCalc(ends);
						// Records a stop point after this repetition while the same paths in ends
						// try one more.
						ListAddWithWayNode(tmp, ends, 0);
					}
				} while (ends.Count != 0);

				// The collected stop points become the output in place of the drained ends.
				ends.MoveFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Chooses among tokens 25, 26 and 27 as choices 0, 1 and 2. The pattern is shared by every
		/// AltN: the incoming paths are parked in tmp, each branch restarts from a fresh copy of
		/// them, and the survivors of all branches collect in tmp0, so progress in one branch never
		/// leaks into another. queryExpression consumes the token for any of the three and keeps
		/// its text as UnionOperator.
		/// </summary>
		protected void Alt1(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				// The incoming paths are parked here; ends is then reused as the working list for
				// each branch in turn.
				tmp.MoveFrom(ends);
				// Second pooled list that gathers the survivors of every branch; it has its own
				// finally so it returns to the pool even if a later branch throws.
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				// Fresh copy of the incoming paths for the first branch.
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 25))
					{
						AddWayNode(ends, 0);
						Expect(ends, 25);
						tmp0.AddFrom(ends);
					}
					// Every branch starts again from the parked input, never from the previous
					// branch's result.
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 26))
					{
						AddWayNode(ends, 1);
						Expect(ends, 26);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 27))
					{
						AddWayNode(ends, 2);
						Expect(ends, 27);
						tmp0.AddFrom(ends);
					}
				// The paths gathered from all branches are handed back through ends.
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional token 28 before the next subquery expression. Unlike Opt1, the skip branch is
		/// kept only when 33 or 29 is next, the two tokens Alt3 accepts as the start of a subquery
		/// expression, so no skipping path is carried into a dead end. When this is 1,
		/// queryExpression sets all to true for the following subquery.
		/// </summary>
		protected void Opt4(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				// The follow test is made on tmp, so it only filters the skipping copies and
				// leaves the paths in ends untouched.
				if (CheckLAToken(tmp, 33, 29))
				{
					AddWayNode(tmp, 0);
				}
				if (CheckLAToken(ends, 28))
				{
					AddWayNode(ends, 1);
					Expect(ends, 28);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Further order-by items, each introduced by token 11; orderByClause reads 1 for each
		/// extra item and 0 when the list ends.
		/// </summary>
		protected void Iter2(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				do
				{
					if (CheckLAToken(ends, 11))
					{
						AddWayNode(ends, 1);
						Expect(ends, 11);
						orderByItemWayCalc(ends);
						ListAddWithWayNode(tmp, ends, 0);
					}
				} while (ends.Count != 0);

				ends.MoveFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional order-by clause for a subselect, on token 21; subSelectStatement reads it right
		/// after its query expression.
		/// </summary>
		protected void Opt5(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 21))
				{
					AddWayNode(ends, 1);
					orderByClauseWayCalc(ends);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional sort direction after an order-by item; a path enters it when 23 or 24 is next,
		/// and Alt2 records which of the two.
		/// </summary>
		protected void Opt6(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 23, 24))
				{
					AddWayNode(ends, 1);
					Alt2(ends);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Token 23 is choice 0 and 24 choice 1. orderByItem consumes either, but changes Sort only
		/// for choice 1, setting SQLOrderByOrders.Desc; choice 0 leaves the value SQLOrderByItem
		/// was created with.
		/// </summary>
		protected void Alt2(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 23))
					{
						AddWayNode(ends, 0);
						Expect(ends, 23);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 24))
					{
						AddWayNode(ends, 1);
						Expect(ends, 24);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// A subquery expression is a query specification starting at token 33 (choice 0) or a
		/// bracketed query expression from 29 to 30 (choice 1). Choice 1 recurses into
		/// queryExpressionWayCalc, so nesting depth follows the bracket depth of the input.
		/// </summary>
		protected void Alt3(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 33))
					{
						AddWayNode(ends, 0);
						querySpecificationWayCalc(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 29))
					{
						AddWayNode(ends, 1);
						Expect(ends, 29);
						queryExpressionWayCalc(ends);
						Expect(ends, 30);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional from clause, entered on token 40, which fromClauseWayCalc expects first.
		/// </summary>
		protected void Opt7(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 40))
				{
					AddWayNode(ends, 1);
					fromClauseWayCalc(ends);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional where condition: token 31 and then a full logical expression.
		/// querySpecification consumes the 31 with Get before it builds Where.
		/// </summary>
		protected void Opt8(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 31))
				{
					AddWayNode(ends, 1);
					Expect(ends, 31);
					expressionLogicalWayCalc(ends);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional group-by list, entered on token 35, which groupByListWayCalc expects first.
		/// </summary>
		protected void Opt9(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 35))
				{
					AddWayNode(ends, 1);
					groupByListWayCalc(ends);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional having condition: token 32 and then a logical expression, the same shape as
		/// Opt8; querySpecification fills Having from it.
		/// </summary>
		protected void Opt10(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 32))
				{
					AddWayNode(ends, 1);
					Expect(ends, 32);
					expressionLogicalWayCalc(ends);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Select mode after token 33. Choice 0 has no lookahead test and tags every incoming path,
		/// so the plain form is always kept alongside choice 1 (token 28) and choice 2 (token 34).
		/// selectClause maps the three to a null SelectMode, SQLSubQuerySelectModeAll and
		/// SQLSubQuerySelectModeDistinct.
		/// </summary>
		protected void Alt4(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					// No lookahead test here, so the empty alternative is always a candidate.
					AddWayNode(ends, 0);
					tmp0.AddFrom(ends);
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 28))
					{
						AddWayNode(ends, 1);
						Expect(ends, 28);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 34))
					{
						AddWayNode(ends, 2);
						Expect(ends, 34);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// The table sources after the from token are optional. Skipping paths keep an empty from
		/// clause, and fromClause leaves its SQLFromClause empty when it reads 0 here.
		/// </summary>
		protected void Opt11(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 12, 4, 16, 7, 5, 52, 29, 14, 13, 53, 15, 6))
				{
					AddWayNode(ends, 1);
					tableSourceWayCalc(ends);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Further operands of an or-chain, each after token 49; expressionLogical reads 1 for each
		/// extra operand.
		/// </summary>
		protected void Iter3(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				do
				{
					if (CheckLAToken(ends, 49))
					{
						AddWayNode(ends, 1);
						Expect(ends, 49);
						expressionAndWayCalc(ends);
						ListAddWithWayNode(tmp, ends, 0);
					}
				} while (ends.Count != 0);

				ends.MoveFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Further group-by expressions, each after token 11.
		/// </summary>
		protected void Iter4(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				do
				{
					if (CheckLAToken(ends, 11))
					{
						AddWayNode(ends, 1);
						Expect(ends, 11);
						expressionWayCalc(ends);
						ListAddWithWayNode(tmp, ends, 0);
					}
				} while (ends.Count != 0);

				ends.MoveFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// The whole select list is optional: choice 1 needs a token that can start a select item,
		/// while choice 0 keeps the paths with no items at all. For choice 0, selectList returns an
		/// empty SQLSelectItems.
		/// </summary>
		protected void Opt12(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 114, 6, 29, 120, 53, 123, 110, 73, 69, 36, 112, 108, 52, 7, 65, 61, 2, 103, 1, 45, 118, 109, 68, 14, 66, 12, 60, 122, 111, 115, 121, 125, 116, 72, 5, 16, 9, 8, 55, 70, 124, 44, 119, 15, 4, 71, 3, 113, 107, 67, 13, 74, 117, 104, 105))
				{
					AddWayNode(ends, 1);
					selectItemWayCalc(ends);
					Iter5(ends);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Further select items, each after token 11.
		/// </summary>
		protected void Iter5(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				do
				{
					if (CheckLAToken(ends, 11))
					{
						AddWayNode(ends, 1);
						Expect(ends, 11);
						selectItemWayCalc(ends);
						ListAddWithWayNode(tmp, ends, 0);
					}
				} while (ends.Count != 0);

				ends.MoveFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Four forms of a select item: token 36 alone (choice 0), an alias followed by 37 and an
		/// expression (1), an object name followed by 38 (2), and an expression with an optional
		/// alias (3). The start tokens of choices 1, 2 and 3 overlap on identifier tokens, so a
		/// path may enter several branches; only the required 37 or 38 further on tells them apart.
		/// selectItem builds the matching item kind for each index.
		/// </summary>
		protected void Alt5(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 36))
					{
						AddWayNode(ends, 0);
						Expect(ends, 36);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 13, 4, 9, 16, 7, 5, 12, 14, 53, 15, 52, 6))
					{
						AddWayNode(ends, 1);
						aliasExpressionWayCalc(ends);
						Expect(ends, 37);
						expressionWayCalc(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 13, 4, 16, 7, 5, 12, 14, 53, 15, 52, 6))
					{
						AddWayNode(ends, 2);
						dbObjectWayCalc(ends);
						Expect(ends, 38);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 114, 6, 29, 120, 71, 123, 110, 73, 69, 112, 108, 52, 7, 65, 61, 2, 103, 13, 1, 45, 118, 124, 68, 14, 66, 12, 60, 104, 111, 115, 121, 125, 116, 72, 5, 16, 9, 8, 55, 70, 53, 44, 119, 15, 4, 122, 109, 113, 107, 67, 3, 74, 117, 105))
					{
						AddWayNode(ends, 3);
						expressionWayCalc(ends);
						Opt13(ends);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional alias after a select expression; a path enters it on an identifier token,
		/// string token 9 or token 39. The skip branch has no follow test.
		/// </summary>
		protected void Opt13(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 12, 4, 9, 39, 16, 7, 5, 52, 14, 13, 53, 15, 6))
				{
					AddWayNode(ends, 1);
					Opt14(ends);
					aliasExpressionWayCalc(ends);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional token 39 before an alias. The skip branch is kept only if an alias can start
		/// next (identifier tokens or 9); selectItem sets AsKeyword when it reads 1 here.
		/// </summary>
		protected void Opt14(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				if (CheckLAToken(tmp, 13, 4, 9, 16, 7, 5, 12, 14, 53, 15, 52, 6))
				{
					AddWayNode(tmp, 0);
				}
				if (CheckLAToken(ends, 39))
				{
					AddWayNode(ends, 1);
					Expect(ends, 39);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// An alias is an identifier (choice 0) or a string literal at token 9 (choice 1);
		/// aliasExpression stores either one as Alias.
		/// </summary>
		protected void Alt6(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 13, 4, 16, 7, 5, 12, 14, 53, 15, 52, 6))
					{
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 9))
					{
						AddWayNode(ends, 1);
						stringLiteralWayCalc(ends);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Up to three qualifier parts before an object name, nested as Opt15, Opt16 and Opt17,
		/// each an identifier followed by token 10. The skip and take tests use the same identifier
		/// tokens, so both stay live and only the token 10 after the identifier separates them. A
		/// name a.b.c is recorded as 1, 1, 0: Opt15 and Opt16 taken, Opt17 skipped.
		/// </summary>
		protected void Opt15(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				if (CheckLAToken(tmp, 13, 4, 16, 7, 5, 12, 14, 53, 15, 52, 6))
				{
					AddWayNode(tmp, 0);
				}
				if (CheckLAToken(ends, 13, 4, 16, 7, 5, 12, 14, 53, 15, 52, 6))
				{
					AddWayNode(ends, 1);
					Opt16(ends);
					identifierWayCalc(ends);
					Expect(ends, 10);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Second qualifier level of dbObjectWayCalc, with the same paired identifier tests as
		/// Opt15.
		/// </summary>
		protected void Opt16(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				if (CheckLAToken(tmp, 13, 4, 16, 7, 5, 12, 14, 53, 15, 52, 6))
				{
					AddWayNode(tmp, 0);
				}
				if (CheckLAToken(ends, 13, 4, 16, 7, 5, 12, 14, 53, 15, 52, 6))
				{
					AddWayNode(ends, 1);
					Opt17(ends);
					identifierWayCalc(ends);
					Expect(ends, 10);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Innermost qualifier level; it nests no further option, so an object name has at most
		/// four parts.
		/// </summary>
		protected void Opt17(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				if (CheckLAToken(tmp, 13, 4, 16, 7, 5, 12, 14, 53, 15, 52, 6))
				{
					AddWayNode(tmp, 0);
				}
				if (CheckLAToken(ends, 13, 4, 16, 7, 5, 12, 14, 53, 15, 52, 6))
				{
					AddWayNode(ends, 1);
					identifierWayCalc(ends);
					Expect(ends, 10);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Joins after the first table source. Each pass needs a token Alt9 can start with (11, 41,
		/// 42, 43, 44, 45 or 46); the stop copy in tmp has no follow test.
		/// </summary>
		protected void Iter6(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				do
				{
					if (CheckLAToken(ends, 11, 43, 46, 45, 41, 42, 44))
					{
						AddWayNode(ends, 1);
						joinedTableWayCalc(ends);
						ListAddWithWayNode(tmp, ends, 0);
					}
				} while (ends.Count != 0);

				ends.MoveFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Three kinds of single table source: a bracketed group or subquery from token 29 (choice
		/// 0), a function-like source of object name, 29, parameters, 30 and optional alias (1),
		/// and an object name with an optional alias (2). Choices 1 and 2 share their start tokens;
		/// the 29 required right after the name in choice 1 is what separates them.
		/// </summary>
		protected void Alt7(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 29))
					{
						AddWayNode(ends, 0);
						Expect(ends, 29);
						Alt8(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 13, 4, 16, 7, 5, 12, 14, 53, 15, 52, 6))
					{
						AddWayNode(ends, 1);
						dbObjectWayCalc(ends);
						Expect(ends, 29);
						functionParametersListWayCalc(ends);
						Expect(ends, 30);
						Opt19(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 13, 4, 16, 7, 5, 12, 14, 53, 15, 52, 6))
					{
						AddWayNode(ends, 2);
						dbObjectWayCalc(ends);
						Opt20(ends);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Inside the bracket: a table-source list closed by 30 (choice 0), or a subselect closed
		/// by 30 with an optional alias (choice 1). Token 29 starts both, so input with two opening
		/// brackets keeps paths in both branches.
		/// </summary>
		protected void Alt8(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 12, 4, 16, 7, 5, 52, 29, 14, 13, 53, 15, 6))
					{
						AddWayNode(ends, 0);
						tableSourceWayCalc(ends);
						Expect(ends, 30);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 33, 29))
					{
						AddWayNode(ends, 1);
						subSelectStatementWayCalc(ends);
						Expect(ends, 30);
						Opt18(ends);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional alias after a bracketed subselect; a path enters it on token 39 or an
		/// identifier token.
		/// </summary>
		protected void Opt18(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 12, 4, 39, 16, 7, 5, 52, 14, 13, 53, 15, 6))
				{
					AddWayNode(ends, 1);
					aliasObjectWayCalc(ends);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional alias after a function-like table source, with the same test as Opt18.
		/// </summary>
		protected void Opt19(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 12, 4, 39, 16, 7, 5, 52, 14, 13, 53, 15, 6))
				{
					AddWayNode(ends, 1);
					aliasObjectWayCalc(ends);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional alias after a plain object source, with the same test as Opt18.
		/// </summary>
		protected void Opt20(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 12, 4, 39, 16, 7, 5, 52, 14, 13, 53, 15, 6))
				{
					AddWayNode(ends, 1);
					aliasObjectWayCalc(ends);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// One join step: token 11 and another source (choice 0), tokens 41 and 42 and a source
		/// (1), or a typed join of Alt10, token 42, source, optional nested joins, token 48 and a
		/// logical condition (2). joinedTable gives these no JoinKind, an SQLJoinKindCross, or the
		/// kind from Alt10 with JoinOn filled from the condition.
		/// </summary>
		protected void Alt9(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 11))
					{
						AddWayNode(ends, 0);
						Expect(ends, 11);
						subTableSourceWayCalc(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 41))
					{
						AddWayNode(ends, 1);
						Expect(ends, 41);
						Expect(ends, 42);
						subTableSourceWayCalc(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 45, 43, 46, 42, 44))
					{
						AddWayNode(ends, 2);
						Alt10(ends);
						Expect(ends, 42);
						subTableSourceWayCalc(ends);
						Opt22(ends);
						Expect(ends, 48);
						expressionLogicalWayCalc(ends);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Join kind before token 42. Choice 1 consumes nothing: it only tags paths whose next
		/// token is already 42, and joinedTable gives those an SQLJoinKindInner without calling
		/// Get.
		/// </summary>
		protected void Alt10(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 45, 43, 46, 44))
					{
						AddWayNode(ends, 0);
						Alt11(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 42))
					{
						AddWayNode(ends, 1);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Token 43 alone (choice 0, SQLJoinKindInner in joinedTable) or a side token from Alt12
		/// followed by the optional token 47 of Opt21 (choice 1).
		/// </summary>
		protected void Alt11(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 43))
					{
						AddWayNode(ends, 0);
						Expect(ends, 43);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 45, 46, 44))
					{
						AddWayNode(ends, 1);
						Alt12(ends);
						Opt21(ends);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Tokens 44, 45 and 46 as choices 0, 1 and 2, which joinedTable maps to SQLJoinKindLeft,
		/// SQLJoinKindRight and SQLJoinKindFull.
		/// </summary>
		protected void Alt12(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 44))
					{
						AddWayNode(ends, 0);
						Expect(ends, 44);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 45))
					{
						AddWayNode(ends, 1);
						Expect(ends, 45);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 46))
					{
						AddWayNode(ends, 2);
						Expect(ends, 46);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional token 47 after the side token; skipping needs 42 next. When it is 1,
		/// joinedTable sets Outer through a cast to SQLJoinKindOuter.
		/// </summary>
		protected void Opt21(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				if (CheckLAToken(tmp, 42))
				{
					AddWayNode(tmp, 0);
				}
				if (CheckLAToken(ends, 47))
				{
					AddWayNode(ends, 1);
					Expect(ends, 47);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional joins nested to the right of a typed join, before its own 48. Skipping needs 48
		/// next, and so does stopping in Iter7, so nested joins close before the outer condition.
		/// With A J1 B J2 C 48 x 48 y, where J1 and J2 are typed joins, the join to C with
		/// condition x nests under B, and y becomes the condition of J1.
		/// </summary>
		protected void Opt22(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				// The follow test on the skip copy is token 48, the token Alt9 expects next.
				if (CheckLAToken(tmp, 48))
				{
					AddWayNode(tmp, 0);
				}
				if (CheckLAToken(ends, 11, 43, 46, 45, 41, 42, 44))
				{
					AddWayNode(ends, 1);
					joinedTableWayCalc(ends);
					Iter7(ends);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// More nested joins for Opt22, each a full join step.
		/// </summary>
		protected void Iter7(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				// Stopping is kept only when 48 follows, so the repetition cannot end where the
				// outer join has no condition to read.
				if (CheckLAToken(tmp, 48))
				{
					AddWayNode(tmp, 0);
				}
				do
				{
					if (CheckLAToken(ends, 11, 43, 46, 45, 41, 42, 44))
					{
						AddWayNode(ends, 1);
						joinedTableWayCalc(ends);
						ListAddWithWayNode(tmp, ends, 0);
					}
				} while (ends.Count != 0);

				ends.MoveFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional token 39 in an object alias; skipping needs an identifier token next, because
		/// aliasObjectWayCalc always ends with an identifier.
		/// </summary>
		protected void Opt23(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				if (CheckLAToken(tmp, 13, 4, 16, 7, 5, 12, 14, 53, 15, 52, 6))
				{
					AddWayNode(tmp, 0);
				}
				if (CheckLAToken(ends, 39))
				{
					AddWayNode(ends, 1);
					Expect(ends, 39);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// The parameter list is optional as a whole. Choice 1 needs a token from the combined
		/// start set of expressions and logical expressions, and then takes one Alt13 parameter and
		/// any further ones through Iter8.
		/// </summary>
		protected void Opt24(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 114, 6, 29, 120, 71, 126, 123, 127, 110, 17, 73, 69, 130, 51, 112, 57, 108, 52, 7, 37, 54, 129, 65, 61, 2, 103, 13, 1, 45, 118, 124, 133, 18, 68, 14, 66, 12, 131, 60, 104, 111, 115, 121, 125, 19, 116, 72, 5, 16, 9, 8, 55, 70, 53, 44, 119, 15, 128, 4, 122, 109, 113, 132, 107, 67, 3, 74, 117, 105))
				{
					AddWayNode(ends, 1);
					Alt13(ends);
					Iter8(ends);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// The first parameter is an expression (choice 0) or a logical expression (choice 1).
		/// Their start sets overlap heavily, so many paths enter both; functionParametersList
		/// builds with expression or expressionLogical to match. Later parameters in Iter8 are
		/// plain expressions only.
		/// </summary>
		protected void Alt13(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 114, 6, 29, 120, 71, 123, 110, 73, 69, 112, 108, 52, 7, 65, 61, 2, 103, 13, 1, 45, 118, 124, 68, 14, 66, 12, 60, 104, 111, 115, 121, 125, 116, 72, 5, 16, 9, 8, 55, 70, 53, 44, 119, 15, 4, 122, 109, 113, 107, 67, 3, 74, 117, 105))
					{
						AddWayNode(ends, 0);
						expressionWayCalc(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 114, 6, 29, 120, 53, 123, 127, 18, 17, 73, 69, 130, 112, 57, 108, 52, 7, 37, 54, 129, 65, 61, 2, 103, 133, 1, 45, 111, 124, 68, 14, 66, 12, 131, 60, 122, 126, 115, 121, 125, 116, 105, 72, 5, 16, 118, 9, 8, 55, 70, 51, 44, 119, 110, 15, 13, 128, 4, 71, 109, 113, 132, 107, 67, 3, 74, 117, 104, 19))
					{
						AddWayNode(ends, 1);
						expressionLogicalWayCalc(ends);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Further function parameters, each after token 11.
		/// </summary>
		protected void Iter8(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				do
				{
					if (CheckLAToken(ends, 11))
					{
						AddWayNode(ends, 1);
						Expect(ends, 11);
						expressionWayCalc(ends);
						ListAddWithWayNode(tmp, ends, 0);
					}
				} while (ends.Count != 0);

				ends.MoveFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Identifier forms: tokens 4, 5, 6 and 7 as choices 0 to 3, or a keyword accepted as a
		/// name (choice 4, through Alt48). identifier keeps token 4's text as given and passes the
		/// text of 5, 6 and 7 to Helpers.ExtractQuotedIdentifier with bracket, double-quote or
		/// backtick pairs.
		/// </summary>
		protected void Alt14(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 4))
					{
						AddWayNode(ends, 0);
						Expect(ends, 4);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 5))
					{
						AddWayNode(ends, 1);
						Expect(ends, 5);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 6))
					{
						AddWayNode(ends, 2);
						Expect(ends, 6);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 7))
					{
						AddWayNode(ends, 3);
						Expect(ends, 7);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 12, 14, 13, 52, 16, 53, 15))
					{
						AddWayNode(ends, 4);
						keywordAsIdentifierWayCalc(ends);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Further items of an expressions list, each after token 11; used by the set form in
		/// Alt21.
		/// </summary>
		protected void Iter9(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				do
				{
					if (CheckLAToken(ends, 11))
					{
						AddWayNode(ends, 1);
						Expect(ends, 11);
						expressionWayCalc(ends);
						ListAddWithWayNode(tmp, ends, 0);
					}
				} while (ends.Count != 0);

				ends.MoveFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Further operands of an and-chain, each after token 50.
		/// </summary>
		protected void Iter10(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				do
				{
					if (CheckLAToken(ends, 50))
					{
						AddWayNode(ends, 1);
						Expect(ends, 50);
						expressionNotWayCalc(ends);
						ListAddWithWayNode(tmp, ends, 0);
					}
				} while (ends.Count != 0);

				ends.MoveFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Prefix negation (choice 0: token 51 and another expressionNot) or a logical term (choice
		/// 1). Choice 0 is also gated by the CheckLA2NotToken test on 17, 18 and 19: a 51 directly
		/// followed by one of those belongs to Opt26, Opt28 or Opt29 inside Alt18, where a term may
		/// start without a left operand when fStrictLogicalExpressions is off.
		/// </summary>
		protected void Alt15(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					// The second-token test comes before the first-token test, so a 51 followed by
					// 17, 18 or 19 never reaches this branch.
					if (CheckLA2NotToken(ends, 17, 18, 19))
					{
					if (CheckLAToken(ends, 51))
					{
						AddWayNode(ends, 0);
						Expect(ends, 51);
						expressionNotWayCalc(ends);
						tmp0.AddFrom(ends);
						}
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 114, 6, 29, 120, 53, 123, 127, 18, 17, 73, 69, 130, 112, 57, 108, 52, 7, 37, 54, 129, 65, 61, 2, 103, 133, 1, 45, 111, 124, 68, 14, 66, 12, 131, 60, 122, 126, 115, 121, 125, 116, 105, 72, 5, 16, 118, 9, 8, 55, 70, 51, 44, 119, 110, 15, 13, 128, 4, 71, 109, 113, 132, 107, 67, 3, 74, 117, 104, 19))
					{
						AddWayNode(ends, 1);
						expressionLogicalTermWayCalc(ends);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// A logical term: a bracketed logical expression from 29 to 30 (choice 0), an operand with
		/// a comparison tail (choice 1), or token 57 with a bracketed subselect (choice 2, built as
		/// SQLExpressionExists). Token 29 starts both choice 0 and choice 1, since an arithmetic
		/// operand may also open with a bracket, so both stay live until the bracket contents
		/// decide.
		/// </summary>
		protected void Alt16(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 29))
					{
						AddWayNode(ends, 0);
						Expect(ends, 29);
						expressionLogicalWayCalc(ends);
						Expect(ends, 30);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 114, 6, 29, 120, 53, 123, 127, 18, 17, 73, 69, 130, 112, 108, 52, 7, 37, 54, 129, 65, 61, 2, 103, 133, 1, 45, 111, 124, 68, 14, 66, 12, 131, 60, 122, 126, 115, 121, 125, 116, 105, 72, 5, 16, 118, 9, 8, 55, 70, 51, 44, 119, 110, 15, 13, 128, 4, 71, 109, 113, 132, 107, 67, 3, 74, 117, 104, 19))
					{
						AddWayNode(ends, 1);
						Alt17(ends);
						Alt18(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 57))
					{
						AddWayNode(ends, 2);
						Expect(ends, 57);
						Expect(ends, 29);
						subSelectStatementWayCalc(ends);
						Expect(ends, 30);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Left operand of a comparison. With fStrictLogicalExpressions off, choice 0 accepts no
		/// operand at all when the next token already starts a comparison tail (the tokens Alt18
		/// tests), and expressionLogicalTerm then uses a null left side. Choice 1 is an ordinary
		/// expression.
		/// </summary>
		protected void Alt17(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					// Only outside strict mode may the left operand be left out.
					if (!fStrictLogicalExpressions)
					{
					if (CheckLAToken(ends, 37, 126, 131, 133, 18, 130, 51, 54, 19, 127, 128, 132, 17, 129))
					{
						AddWayNode(ends, 0);
						tmp0.AddFrom(ends);
						}
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 114, 6, 29, 120, 71, 123, 110, 73, 69, 112, 108, 52, 7, 65, 61, 2, 103, 13, 1, 45, 118, 124, 68, 14, 66, 12, 60, 104, 111, 115, 121, 125, 116, 72, 5, 16, 9, 8, 55, 70, 53, 44, 119, 15, 4, 122, 109, 113, 107, 67, 3, 74, 117, 105))
					{
						AddWayNode(ends, 1);
						expressionWayCalc(ends);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Comparison tail, indexed as expressionLogicalTerm switches on it: 0 is token 37 with 52
		/// or 53 (non-strict only), 1 an operator with a value or a set comparison, 2 token 54 with
		/// an optional 51 and 55, 3 a match on 17, 4 a range on 18 and 50, 5 a membership test on
		/// 19 with a bracketed list or subselect. Branches 3 to 5 may start with 51, which sets
		/// HaveNot.
		/// </summary>
		protected void Alt18(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					// Outside strict mode, 37 followed by 52 or 53 becomes an "=" comparison
					// against a True or False keyword constant. Branch 1 also starts on 37, so
					// both remain candidates.
					if (!fStrictLogicalExpressions)
					{
				if (CheckLAToken(ends, 37))
				{
					AddWayNode(ends, 0);
					Expect(ends, 37);
					Alt19(ends);
					tmp0.AddFrom(ends);
						}
					}
					ends.CopyFrom(tmp);
					// Tokens 37 and 126 to 133, the same set comparisonOperatorWayCalc accepts
					// through Alt22.
					if (CheckLAToken(ends, 37, 126, 131, 133, 130, 127, 128, 132, 129))
					{
						AddWayNode(ends, 1);
						comparisonOperatorWayCalc(ends);
						Alt20(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 54))
					{
						AddWayNode(ends, 2);
						Expect(ends, 54);
						Opt25(ends);
						Expect(ends, 55);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 17, 51))
					{
						AddWayNode(ends, 3);
						Opt26(ends);
						Expect(ends, 17);
						expressionWayCalc(ends);
						Opt27(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 18, 51))
					{
						AddWayNode(ends, 4);
						Opt28(ends);
						Expect(ends, 18);
						expressionWayCalc(ends);
						// Token 50 is also Iter10's and-separator; placing Expect here makes the
						// first 50 after the lower bound this range's separator rather than the
						// start of an and-chain.
						Expect(ends, 50);
						expressionWayCalc(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 19, 51))
					{
						AddWayNode(ends, 5);
						Opt29(ends);
						Expect(ends, 19);
						Expect(ends, 29);
						Alt21(ends);
						Expect(ends, 30);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Tokens 52 and 53, which expressionLogicalTerm turns into the constant keywords True and
		/// False.
		/// </summary>
		protected void Alt19(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 52))
					{
						AddWayNode(ends, 0);
						Expect(ends, 52);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 53))
					{
						AddWayNode(ends, 1);
						Expect(ends, 53);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// After a comparison operator: a plain expression (choice 0) or token 28, 58 or 59 with a
		/// bracketed subselect (choice 1, through expressionCompWithSetWayCalc).
		/// </summary>
		protected void Alt20(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 114, 6, 29, 120, 71, 123, 110, 73, 69, 112, 108, 52, 7, 65, 61, 2, 103, 13, 1, 45, 118, 124, 68, 14, 66, 12, 60, 104, 111, 115, 121, 125, 116, 72, 5, 16, 9, 8, 55, 70, 53, 44, 119, 15, 4, 122, 109, 113, 107, 67, 3, 74, 117, 105))
					{
						AddWayNode(ends, 0);
						expressionWayCalc(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 58, 59, 28))
					{
						AddWayNode(ends, 1);
						expressionCompWithSetWayCalc(ends);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional 51 between 54 and 55; skipping needs 55 next. Choice 1 sets HaveNot on the
		/// SQLExpressionIsNull.
		/// </summary>
		protected void Opt25(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				if (CheckLAToken(tmp, 55))
				{
					AddWayNode(tmp, 0);
				}
				if (CheckLAToken(ends, 51))
				{
					AddWayNode(ends, 1);
					Expect(ends, 51);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional 51 before 17; skipping needs 17 next. Choice 1 sets HaveNot on the
		/// SQLExpressionLikeTemplate.
		/// </summary>
		protected void Opt26(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				if (CheckLAToken(tmp, 17))
				{
					AddWayNode(tmp, 0);
				}
				if (CheckLAToken(ends, 51))
				{
					AddWayNode(ends, 1);
					Expect(ends, 51);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional escape part: token 56 and an expression, stored as Escape of the
		/// SQLExpressionLikeTemplate.
		/// </summary>
		protected void Opt27(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 56))
				{
					AddWayNode(ends, 1);
					Expect(ends, 56);
					expressionWayCalc(ends);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional 51 before 18; skipping needs 18 next. Choice 1 sets HaveNot on the
		/// SQLExpressionBetween.
		/// </summary>
		protected void Opt28(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				if (CheckLAToken(tmp, 18))
				{
					AddWayNode(tmp, 0);
				}
				if (CheckLAToken(ends, 51))
				{
					AddWayNode(ends, 1);
					Expect(ends, 51);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional 51 before 19; skipping needs 19 next. Choice 1 sets HaveNot on the membership
		/// expression.
		/// </summary>
		protected void Opt29(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				if (CheckLAToken(tmp, 19))
				{
					AddWayNode(tmp, 0);
				}
				if (CheckLAToken(ends, 51))
				{
					AddWayNode(ends, 1);
					Expect(ends, 51);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Inside the bracket after 19: a subselect (choice 0, SQLExpressionInSubQuery) or an
		/// expressions list (choice 1, SQLExpressionInSet). Both can begin with 29, so both may
		/// stay live.
		/// </summary>
		protected void Alt21(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 33, 29))
					{
						AddWayNode(ends, 0);
						subSelectStatementWayCalc(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 114, 6, 29, 120, 71, 123, 110, 73, 69, 112, 108, 52, 7, 65, 61, 2, 103, 13, 1, 45, 118, 124, 68, 14, 66, 12, 60, 104, 111, 115, 121, 125, 116, 72, 5, 16, 9, 8, 55, 70, 53, 44, 119, 15, 4, 122, 109, 113, 107, 67, 3, 74, 117, 105))
					{
						AddWayNode(ends, 1);
						expressionsListWayCalc(ends);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Comparison tokens 37 and 126 to 133 as choices 0 to 8. comparisonOperator consumes any
		/// of them and keeps the token text, so the index here only keeps the recorded choices in
		/// step with the reads.
		/// </summary>
		protected void Alt22(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 37))
					{
						AddWayNode(ends, 0);
						Expect(ends, 37);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 126))
					{
						AddWayNode(ends, 1);
						Expect(ends, 126);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 127))
					{
						AddWayNode(ends, 2);
						Expect(ends, 127);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 128))
					{
						AddWayNode(ends, 3);
						Expect(ends, 128);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 129))
					{
						AddWayNode(ends, 4);
						Expect(ends, 129);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 130))
					{
						AddWayNode(ends, 5);
						Expect(ends, 130);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 131))
					{
						AddWayNode(ends, 6);
						Expect(ends, 131);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 132))
					{
						AddWayNode(ends, 7);
						Expect(ends, 132);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 133))
					{
						AddWayNode(ends, 8);
						Expect(ends, 133);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Tokens 28, 58 and 59 as choices 0, 1 and 2, which expressionCompWithSet maps to
		/// SQLCompareWithSet.All, Some and Any.
		/// </summary>
		protected void Alt23(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 28))
					{
						AddWayNode(ends, 0);
						Expect(ends, 28);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 58))
					{
						AddWayNode(ends, 1);
						Expect(ends, 58);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 59))
					{
						AddWayNode(ends, 2);
						Expect(ends, 59);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Additive tail: each pass takes an operator from Alt24 (60, 61 or 62) and another factor,
		/// so expressionAdd chains the operators from left to right.
		/// </summary>
		protected void Iter11(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				do
				{
					if (CheckLAToken(ends, 60, 61, 62))
					{
						AddWayNode(ends, 1);
						Alt24(ends);
						expressionFactorWayCalc(ends);
						ListAddWithWayNode(tmp, ends, 0);
					}
				} while (ends.Count != 0);

				ends.MoveFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// The three additive operator tokens; expressionAdd takes the operator from the token
		/// text, not from this index.
		/// </summary>
		protected void Alt24(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 60))
					{
						AddWayNode(ends, 0);
						Expect(ends, 60);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 61))
					{
						AddWayNode(ends, 1);
						Expect(ends, 61);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 62))
					{
						AddWayNode(ends, 2);
						Expect(ends, 62);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Multiplicative tail: an operator 36, 63 or 64 from Alt25, then a unary operand.
		/// </summary>
		protected void Iter12(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				do
				{
					if (CheckLAToken(ends, 63, 64, 36))
					{
						AddWayNode(ends, 1);
						Alt25(ends);
						expressionUnaryWayCalc(ends);
						ListAddWithWayNode(tmp, ends, 0);
					}
				} while (ends.Count != 0);

				ends.MoveFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Token 36, which Alt5 and Alt33 also accept on its own, acts here as an operator between
		/// unary operands.
		/// </summary>
		protected void Alt25(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 36))
					{
						AddWayNode(ends, 0);
						Expect(ends, 36);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 63))
					{
						AddWayNode(ends, 1);
						Expect(ends, 63);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 64))
					{
						AddWayNode(ends, 2);
						Expect(ends, 64);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Unary level: a prefix 60, 61 or 65 and another unary operand (choice 0), or a term
		/// (choice 1); the two start sets do not overlap. Since 60 and 61 are also additive
		/// operators in Alt24, an input a 61 61 b reads the first 61 as the operator and the second
		/// as a prefix on b.
		/// </summary>
		protected void Alt26(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 60, 61, 65))
					{
						AddWayNode(ends, 0);
						Alt27(ends);
						expressionUnaryWayCalc(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 114, 6, 29, 120, 71, 123, 110, 73, 69, 112, 108, 52, 7, 44, 124, 2, 103, 13, 1, 45, 118, 68, 14, 66, 12, 5, 104, 111, 115, 121, 125, 116, 72, 16, 9, 8, 55, 70, 53, 119, 15, 4, 122, 109, 113, 107, 67, 3, 74, 117, 105))
					{
						AddWayNode(ends, 1);
						expressionTermWayCalc(ends);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Prefix tokens in the order 61, 60, 65. expressionUnary builds
		/// SQLExpressionOperatorPrefix from the token text, so the order differing from Alt24 has
		/// no effect on the tree.
		/// </summary>
		protected void Alt27(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 61))
					{
						AddWayNode(ends, 0);
						Expect(ends, 61);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 60))
					{
						AddWayNode(ends, 1);
						Expect(ends, 60);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 65))
					{
						AddWayNode(ends, 2);
						Expect(ends, 65);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Eleven kinds of term, indexed as expressionTerm switches on them: bracketed expression,
		/// constant, column, function call, substring form, bracketed subselect, case form, cast
		/// form, and parameters opened by 66, 67 or 68. Token 29 opens choices 0 and 5, identifier
		/// tokens open 2 and 3, and 105 opens 3 and 4; those paths run side by side until a later
		/// token, such as the 29 a function needs after its name, separates them.
		/// </summary>
		protected void Alt28(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 29))
					{
						AddWayNode(ends, 0);
						Expect(ends, 29);
						expressionWayCalc(ends);
						Expect(ends, 30);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 2, 9, 3, 125, 124, 1, 8, 119, 55, 123))
					{
						AddWayNode(ends, 1);
						constantWayCalc(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 13, 4, 16, 7, 5, 12, 14, 53, 15, 52, 6))
					{
						AddWayNode(ends, 2);
						dbColumnWayCalc(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 114, 6, 120, 71, 110, 69, 112, 108, 7, 44, 103, 73, 45, 72, 12, 5, 111, 115, 14, 116, 16, 118, 52, 121, 70, 53, 119, 15, 4, 122, 109, 113, 107, 13, 117, 105))
					{
						AddWayNode(ends, 3);
						SQLFunctionWayCalc(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 105))
					{
						AddWayNode(ends, 4);
						SubstringFunctionWayCalc(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 29))
					{
						AddWayNode(ends, 5);
						Expect(ends, 29);
						subSelectStatementWayCalc(ends);
						Expect(ends, 30);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 74))
					{
						AddWayNode(ends, 6);
						caseFunctionWayCalc(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 104))
					{
						AddWayNode(ends, 7);
						castFunctionWayCalc(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 66))
					{
						AddWayNode(ends, 8);
						Expect(ends, 66);
						Opt30(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 67))
					{
						AddWayNode(ends, 9);
						Expect(ends, 67);
						Alt29(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 68))
					{
						AddWayNode(ends, 10);
						Expect(ends, 68);
						Alt30(ends);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional number token 1 after parameter token 66; expressionTerm stores it as an
		/// AstTokenNumber in Name.
		/// </summary>
		protected void Opt30(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 1))
				{
					AddWayNode(ends, 1);
					Expect(ends, 1);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// After token 67 the parameter name is an identifier (choice 0) or number token 1 (choice
		/// 1).
		/// </summary>
		protected void Alt29(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 13, 4, 16, 7, 5, 12, 14, 53, 15, 52, 6))
					{
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 1))
					{
						AddWayNode(ends, 1);
						Expect(ends, 1);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Same choice after token 68: identifier (0) or number token 1 (1).
		/// </summary>
		protected void Alt30(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 13, 4, 16, 7, 5, 12, 14, 53, 15, 52, 6))
					{
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 1))
					{
						AddWayNode(ends, 1);
						Expect(ends, 1);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Constant kinds in the order constant switches on them: tokens 1, 2, 55, 9 (through
		/// stringLiteralWayCalc), 8, 3, 119, 123, 124 and 125.
		/// </summary>
		protected void Alt31(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 1))
					{
						AddWayNode(ends, 0);
						Expect(ends, 1);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 2))
					{
						AddWayNode(ends, 1);
						Expect(ends, 2);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 55))
					{
						AddWayNode(ends, 2);
						Expect(ends, 55);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 9))
					{
						AddWayNode(ends, 3);
						stringLiteralWayCalc(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 8))
					{
						AddWayNode(ends, 4);
						Expect(ends, 8);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 3))
					{
						AddWayNode(ends, 5);
						Expect(ends, 3);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 119))
					{
						AddWayNode(ends, 6);
						Expect(ends, 119);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 123))
					{
						AddWayNode(ends, 7);
						Expect(ends, 123);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 124))
					{
						AddWayNode(ends, 8);
						Expect(ends, 124);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 125))
					{
						AddWayNode(ends, 9);
						Expect(ends, 125);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Up to four qualifier parts before a column name, nested as Opt31 to Opt34, each an
		/// identifier and token 10, with the same paired identifier tests as Opt15. dbColumn reads
		/// the four choices in this nesting order, so a column name has at most five parts.
		/// </summary>
		protected void Opt31(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				if (CheckLAToken(tmp, 13, 4, 16, 7, 5, 12, 14, 53, 15, 52, 6))
				{
					AddWayNode(tmp, 0);
				}
				if (CheckLAToken(ends, 13, 4, 16, 7, 5, 12, 14, 53, 15, 52, 6))
				{
					AddWayNode(ends, 1);
					Opt32(ends);
					identifierWayCalc(ends);
					Expect(ends, 10);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Second qualifier level of a column name.
		/// </summary>
		protected void Opt32(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				if (CheckLAToken(tmp, 13, 4, 16, 7, 5, 12, 14, 53, 15, 52, 6))
				{
					AddWayNode(tmp, 0);
				}
				if (CheckLAToken(ends, 13, 4, 16, 7, 5, 12, 14, 53, 15, 52, 6))
				{
					AddWayNode(ends, 1);
					Opt33(ends);
					identifierWayCalc(ends);
					Expect(ends, 10);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Third qualifier level of a column name.
		/// </summary>
		protected void Opt33(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				if (CheckLAToken(tmp, 13, 4, 16, 7, 5, 12, 14, 53, 15, 52, 6))
				{
					AddWayNode(tmp, 0);
				}
				if (CheckLAToken(ends, 13, 4, 16, 7, 5, 12, 14, 53, 15, 52, 6))
				{
					AddWayNode(ends, 1);
					Opt34(ends);
					identifierWayCalc(ends);
					Expect(ends, 10);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Innermost qualifier level of a column name; it nests no further option.
		/// </summary>
		protected void Opt34(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				if (CheckLAToken(tmp, 13, 4, 16, 7, 5, 12, 14, 53, 15, 52, 6))
				{
					AddWayNode(tmp, 0);
				}
				if (CheckLAToken(ends, 13, 4, 16, 7, 5, 12, 14, 53, 15, 52, 6))
				{
					AddWayNode(ends, 1);
					identifierWayCalc(ends);
					Expect(ends, 10);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Function name: a built-in name token (choice 0) or a qualified name (choice 1). Token
		/// 105 is in the built-in set here and also starts SubstringFunctionWayCalc in Alt28, so
		/// both function routes may be tried for it.
		/// </summary>
		protected void Alt32(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 111, 70, 72, 103, 117, 119, 44, 107, 113, 73, 122, 114, 120, 109, 71, 116, 45, 69, 118, 115, 112, 110, 108, 121, 105))
					{
						AddWayNode(ends, 0);
						builtinFunctionNameWayCalc(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 13, 4, 16, 7, 5, 12, 14, 53, 15, 52, 6))
					{
						AddWayNode(ends, 1);
						qualifiedNameWayCalc(ends);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Inside the function brackets: token 36 alone (choice 0) or an optional 28 or 34 prefix
		/// and parameters (choice 1). Choice 1's start set includes 30, so an empty bracket pair
		/// still takes choice 1 with an empty parameter list.
		/// </summary>
		protected void Alt33(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 36))
					{
						AddWayNode(ends, 0);
						Expect(ends, 36);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 114, 6, 29, 120, 71, 126, 123, 127, 110, 17, 73, 69, 130, 51, 112, 30, 72, 57, 108, 52, 7, 37, 54, 129, 65, 61, 2, 103, 13, 1, 45, 118, 124, 28, 18, 68, 14, 66, 12, 131, 60, 104, 111, 115, 121, 125, 19, 116, 15, 5, 16, 9, 8, 55, 70, 53, 44, 119, 133, 34, 128, 4, 122, 109, 113, 132, 107, 67, 3, 74, 117, 105))
					{
						AddWayNode(ends, 1);
						Opt35(ends);
						functionParametersListWayCalc(ends);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional 28 or 34 before the parameters; SQLFunction keeps the prefix All for 28 and
		/// switches to Distinct for 34. Skipping needs a token that can start a parameter or the
		/// closing 30.
		/// </summary>
		protected void Opt35(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				if (CheckLAToken(tmp, 114, 6, 29, 120, 71, 126, 123, 127, 110, 17, 73, 69, 130, 51, 112, 30, 57, 108, 52, 7, 37, 54, 129, 65, 61, 2, 103, 13, 1, 45, 118, 124, 133, 18, 68, 14, 66, 12, 131, 60, 104, 111, 115, 121, 125, 19, 116, 72, 5, 16, 9, 8, 55, 70, 53, 44, 119, 15, 128, 4, 122, 109, 113, 132, 107, 67, 3, 74, 117, 105))
				{
					AddWayNode(tmp, 0);
				}
				if (CheckLAToken(ends, 34, 28))
				{
					AddWayNode(ends, 1);
					Alt34(ends);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Token 28 is choice 0 and 34 choice 1, in the order SQLFunction's inner switch expects.
		/// </summary>
		protected void Alt34(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 28))
					{
						AddWayNode(ends, 0);
						Expect(ends, 28);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 34))
					{
						AddWayNode(ends, 1);
						Expect(ends, 34);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional third substring argument after token 106; skipping needs the closing 30 next.
		/// </summary>
		protected void Opt36(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				if (CheckLAToken(tmp, 30))
				{
					AddWayNode(tmp, 0);
				}
				if (CheckLAToken(ends, 106))
				{
					AddWayNode(ends, 1);
					Expect(ends, 106);
					expressionWayCalc(ends);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Case form: a value expression and then 75 test 76 result pairs (choice 0), or pairs
		/// whose test is a logical expression (choice 1). Choice 0's start set leaves out 75, so
		/// the two never share a path.
		/// </summary>
		protected void Alt35(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 114, 6, 29, 120, 71, 123, 110, 73, 69, 112, 108, 52, 7, 65, 61, 2, 103, 13, 1, 45, 118, 124, 68, 14, 66, 12, 60, 104, 111, 115, 121, 125, 116, 72, 5, 16, 9, 8, 55, 70, 53, 44, 119, 15, 4, 122, 109, 113, 107, 67, 3, 74, 117, 105))
					{
						AddWayNode(ends, 0);
						expressionWayCalc(ends);
						Expect(ends, 75);
						expressionWayCalc(ends);
						Expect(ends, 76);
						expressionWayCalc(ends);
						Iter13(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 75))
					{
						AddWayNode(ends, 1);
						Expect(ends, 75);
						expressionLogicalWayCalc(ends);
						Expect(ends, 76);
						expressionWayCalc(ends);
						Iter14(ends);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// More 75 test 76 result pairs for the value form; stopping needs 77 or 78 next.
		/// </summary>
		protected void Iter13(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				if (CheckLAToken(tmp, 77, 78))
				{
					AddWayNode(tmp, 0);
				}
				do
				{
					if (CheckLAToken(ends, 75))
					{
						AddWayNode(ends, 1);
						Expect(ends, 75);
						expressionWayCalc(ends);
						Expect(ends, 76);
						expressionWayCalc(ends);
						ListAddWithWayNode(tmp, ends, 0);
					}
				} while (ends.Count != 0);

				ends.MoveFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// More pairs for the logical-test form, with the same stop test as Iter13.
		/// </summary>
		protected void Iter14(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				if (CheckLAToken(tmp, 77, 78))
				{
					AddWayNode(tmp, 0);
				}
				do
				{
					if (CheckLAToken(ends, 75))
					{
						AddWayNode(ends, 1);
						Expect(ends, 75);
						expressionLogicalWayCalc(ends);
						Expect(ends, 76);
						expressionWayCalc(ends);
						ListAddWithWayNode(tmp, ends, 0);
					}
				} while (ends.Count != 0);

				ends.MoveFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional else part, token 77 and an expression; skipping needs the closing 78.
		/// </summary>
		protected void Opt37(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				if (CheckLAToken(tmp, 78))
				{
					AddWayNode(tmp, 0);
				}
				if (CheckLAToken(ends, 77))
				{
					AddWayNode(ends, 1);
					Expect(ends, 77);
					expressionWayCalc(ends);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Tokens 69 to 73, mapped in this order by nonSecondDatetimeField to Year, Month, Day,
		/// Hour and Minute.
		/// </summary>
		protected void Alt36(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 69))
					{
						AddWayNode(ends, 0);
						Expect(ends, 69);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 70))
					{
						AddWayNode(ends, 1);
						Expect(ends, 70);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 71))
					{
						AddWayNode(ends, 2);
						Expect(ends, 71);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 72))
					{
						AddWayNode(ends, 3);
						Expect(ends, 72);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 73))
					{
						AddWayNode(ends, 4);
						Expect(ends, 73);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Qualifier parts of a qualified name, each an identifier and token 10, repeated any
		/// number of times. Both continuing and stopping need an identifier token next, since a
		/// final identifier always follows.
		/// </summary>
		protected void Iter15(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				if (CheckLAToken(tmp, 13, 4, 16, 7, 5, 12, 14, 53, 15, 52, 6))
				{
					AddWayNode(tmp, 0);
				}
				do
				{
					if (CheckLAToken(ends, 13, 4, 16, 7, 5, 12, 14, 53, 15, 52, 6))
					{
						AddWayNode(ends, 1);
						identifierWayCalc(ends);
						Expect(ends, 10);
						ListAddWithWayNode(tmp, ends, 0);
					}
				} while (ends.Count != 0);

				ends.MoveFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// A type is a user type named by a qualified name (choice 0) or a standard type from Alt38
		/// (choice 1).
		/// </summary>
		protected void Alt37(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 13, 4, 16, 7, 5, 12, 14, 53, 15, 52, 6))
					{
						AddWayNode(ends, 0);
						SQLTypeUserWayCalc(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 79, 93, 83, 96, 80, 82, 92, 85, 88, 90, 81, 94, 101, 95, 91, 97, 98, 86, 87))
					{
						AddWayNode(ends, 1);
						Alt38(ends);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Five groups of standard types, read by the data0 switch in SQLType: fixed keywords
		/// (Alt39), character and bit types with an optional length (Alt40, Opt42), decimal types
		/// with optional precision and scale (Alt42, Opt43), time types with optional precision and
		/// zone (Alt43, Opt45, Opt46), and token 101 with an interval field spec (Alt44).
		/// </summary>
		protected void Alt38(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 82, 81, 83, 79, 80, 85))
					{
						AddWayNode(ends, 0);
						Alt39(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 91, 88, 92, 90, 87, 86, 93))
					{
						AddWayNode(ends, 1);
						Alt40(ends);
						Opt42(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 95, 96, 94))
					{
						AddWayNode(ends, 2);
						Alt42(ends);
						Opt43(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 98, 97))
					{
						AddWayNode(ends, 3);
						Alt43(ends);
						Opt45(ends);
						Opt46(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 101))
					{
						AddWayNode(ends, 4);
						Expect(ends, 101);
						Alt44(ends);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Six fixed type keywords. Choice 4 takes two tokens, 83 then 84, and SQLType calls Get
		/// twice for it, adding "Double" and "Precision".
		/// </summary>
		protected void Alt39(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 79))
					{
						AddWayNode(ends, 0);
						Expect(ends, 79);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 80))
					{
						AddWayNode(ends, 1);
						Expect(ends, 80);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 81))
					{
						AddWayNode(ends, 2);
						Expect(ends, 81);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 82))
					{
						AddWayNode(ends, 3);
						Expect(ends, 82);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 83))
					{
						AddWayNode(ends, 4);
						Expect(ends, 83);
						Expect(ends, 84);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 85))
					{
						AddWayNode(ends, 5);
						Expect(ends, 85);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Character-like types: optional 86, then 87 or 88, then optional 89 (choice 0); 90 alone;
		/// 91 or 92, each with an optional 89; and 93 alone.
		/// </summary>
		protected void Alt40(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 88, 87, 86))
					{
						AddWayNode(ends, 0);
						Opt38(ends);
						Alt41(ends);
						Opt39(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 90))
					{
						AddWayNode(ends, 1);
						Expect(ends, 90);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 91))
				{
					AddWayNode(ends, 2);
						Expect(ends, 91);
						Opt40(ends);
						tmp0.AddFrom(ends);
				}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 92))
				{
					AddWayNode(ends, 3);
						Expect(ends, 92);
						Opt41(ends);
						tmp0.AddFrom(ends);
				}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 93))
					{
						AddWayNode(ends, 4);
						Expect(ends, 93);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional 86 before 87 or 88; skipping needs one of those next. SQLType adds "National"
		/// and a space for it.
		/// </summary>
		protected void Opt38(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				if (CheckLAToken(tmp, 88, 87))
				{
					AddWayNode(tmp, 0);
				}
				if (CheckLAToken(ends, 86))
				{
					AddWayNode(ends, 1);
					Expect(ends, 86);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Tokens 87 and 88, added by SQLType as "Char" and "Character".
		/// </summary>
		protected void Alt41(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 87))
					{
						AddWayNode(ends, 0);
						Expect(ends, 87);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 88))
					{
						AddWayNode(ends, 1);
						Expect(ends, 88);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional 89 after the char form, added as "Varying".
		/// </summary>
		protected void Opt39(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 89))
				{
					AddWayNode(ends, 1);
					Expect(ends, 89);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional 89 after token 91.
		/// </summary>
		protected void Opt40(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 89))
				{
					AddWayNode(ends, 1);
					Expect(ends, 89);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional 89 after token 92.
		/// </summary>
		protected void Opt41(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 89))
				{
					AddWayNode(ends, 1);
					Expect(ends, 89);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional length: 29, number token 1, 30. SQLType rebuilds it as the symbols "(" and ")"
		/// around the number token's text.
		/// </summary>
		protected void Opt42(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 29))
				{
					AddWayNode(ends, 1);
					Expect(ends, 29);
					Expect(ends, 1);
					Expect(ends, 30);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Tokens 94, 95 and 96, added as "Decimal", "Dec" and "Numeric".
		/// </summary>
		protected void Alt42(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 94))
					{
						AddWayNode(ends, 0);
						Expect(ends, 94);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 95))
					{
						AddWayNode(ends, 1);
						Expect(ends, 95);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 96))
					{
						AddWayNode(ends, 2);
						Expect(ends, 96);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional bracketed precision with an optional scale from Opt44.
		/// </summary>
		protected void Opt43(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 29))
				{
					AddWayNode(ends, 1);
					Expect(ends, 29);
					Expect(ends, 1);
					Opt44(ends);
					Expect(ends, 30);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional token 11 and a second number; skipping needs the closing 30.
		/// </summary>
		protected void Opt44(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				if (CheckLAToken(tmp, 30))
				{
					AddWayNode(tmp, 0);
				}
				if (CheckLAToken(ends, 11))
				{
					AddWayNode(ends, 1);
					Expect(ends, 11);
					Expect(ends, 1);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Tokens 97 and 98, added as "Time" and "TimeStamp".
		/// </summary>
		protected void Alt43(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 97))
					{
						AddWayNode(ends, 0);
						Expect(ends, 97);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 98))
					{
						AddWayNode(ends, 1);
						Expect(ends, 98);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional bracketed precision for the time types.
		/// </summary>
		protected void Opt45(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 29))
				{
					AddWayNode(ends, 1);
					Expect(ends, 29);
					Expect(ends, 1);
					Expect(ends, 30);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional 99, 97, 100 suffix; SQLType consumes it with three Get calls and adds "With",
		/// "Time" and "Zone". Token 97 here is the same one that starts Alt43.
		/// </summary>
		protected void Opt46(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 99))
				{
					AddWayNode(ends, 1);
					Expect(ends, 99);
					Expect(ends, 97);
					Expect(ends, 100);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Interval field spec: a start field, token 102 and an end field (choice 0), or a single
		/// field (choice 1). Tokens 69 to 73 start both, so only the 102 after the start field
		/// separates them.
		/// </summary>
		protected void Alt44(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 69, 72, 71, 73, 70))
					{
						AddWayNode(ends, 0);
						startFieldWayCalc(ends);
						Expect(ends, 102);
						endFieldWayCalc(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 69, 72, 103, 71, 73, 70))
					{
						AddWayNode(ends, 1);
						singleDatetimeFieldWayCalc(ends);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional bracketed precision after the interval's start field.
		/// </summary>
		protected void Opt47(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 29))
				{
					AddWayNode(ends, 1);
					Expect(ends, 29);
					Expect(ends, 1);
					Expect(ends, 30);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// End field: one of 69 to 73 (choice 0), or 103 with an optional bracketed precision
		/// (choice 1), which endField adds as "Second".
		/// </summary>
		protected void Alt45(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 69, 72, 71, 73, 70))
					{
						AddWayNode(ends, 0);
						nonSecondDatetimeFieldWayCalc(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 103))
					{
						AddWayNode(ends, 1);
						Expect(ends, 103);
						Opt48(ends);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional bracketed precision after token 103 in an end field.
		/// </summary>
		protected void Opt48(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 29))
				{
					AddWayNode(ends, 1);
					Expect(ends, 29);
					Expect(ends, 1);
					Expect(ends, 30);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Single field: 69 to 73 with an optional precision (choice 0), or 103 with an optional
		/// precision and scale (choice 1).
		/// </summary>
		protected void Alt46(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 69, 72, 71, 73, 70))
					{
						AddWayNode(ends, 0);
						nonSecondDatetimeFieldWayCalc(ends);
						Opt49(ends);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 103))
					{
						AddWayNode(ends, 1);
						Expect(ends, 103);
						Opt50(ends);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional bracketed precision after a non-second single field.
		/// </summary>
		protected void Opt49(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 29))
				{
					AddWayNode(ends, 1);
					Expect(ends, 29);
					Expect(ends, 1);
					Expect(ends, 30);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional bracketed precision after token 103, with an optional second number from Opt51.
		/// </summary>
		protected void Opt50(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				AddWayNode(tmp, 0);
				if (CheckLAToken(ends, 29))
				{
					AddWayNode(ends, 1);
					Expect(ends, 29);
					Expect(ends, 1);
					Opt51(ends);
					Expect(ends, 30);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Optional token 11 and a second number; skipping needs the closing 30.
		/// </summary>
		protected void Opt51(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.CopyFrom(ends);
				if (CheckLAToken(tmp, 30))
				{
					AddWayNode(tmp, 0);
				}
				if (CheckLAToken(ends, 11))
				{
					AddWayNode(ends, 1);
					Expect(ends, 11);
					Expect(ends, 1);
				}
				ends.AddFrom(tmp);
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Twenty-five built-in function name tokens. builtinFunctionName maps the index, not the
		/// text, to a fixed name, so the branch order here and its case order must stay the same;
		/// choice 6 is token 105.
		/// </summary>
		protected void Alt47(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 107))
					{
						AddWayNode(ends, 0);
						Expect(ends, 107);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 108))
					{
						AddWayNode(ends, 1);
						Expect(ends, 108);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 109))
					{
						AddWayNode(ends, 2);
						Expect(ends, 109);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 110))
					{
						AddWayNode(ends, 3);
						Expect(ends, 110);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 111))
					{
						AddWayNode(ends, 4);
						Expect(ends, 111);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 112))
					{
						AddWayNode(ends, 5);
						Expect(ends, 112);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 105))
					{
						AddWayNode(ends, 6);
						Expect(ends, 105);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 113))
					{
						AddWayNode(ends, 7);
						Expect(ends, 113);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 114))
					{
						AddWayNode(ends, 8);
						Expect(ends, 114);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 115))
					{
						AddWayNode(ends, 9);
						Expect(ends, 115);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 116))
					{
						AddWayNode(ends, 10);
						Expect(ends, 116);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 117))
					{
						AddWayNode(ends, 11);
						Expect(ends, 117);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 44))
					{
						AddWayNode(ends, 12);
						Expect(ends, 44);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 45))
					{
						AddWayNode(ends, 13);
						Expect(ends, 45);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 118))
					{
						AddWayNode(ends, 14);
						Expect(ends, 118);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 119))
					{
						AddWayNode(ends, 15);
						Expect(ends, 119);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 71))
					{
						AddWayNode(ends, 16);
						Expect(ends, 71);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 72))
					{
						AddWayNode(ends, 17);
						Expect(ends, 72);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 120))
					{
						AddWayNode(ends, 18);
						Expect(ends, 120);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 73))
					{
						AddWayNode(ends, 19);
						Expect(ends, 73);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 70))
					{
						AddWayNode(ends, 20);
						Expect(ends, 70);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 103))
					{
						AddWayNode(ends, 21);
						Expect(ends, 103);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 69))
					{
						AddWayNode(ends, 22);
						Expect(ends, 69);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 121))
					{
						AddWayNode(ends, 23);
						Expect(ends, 121);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 122))
					{
						AddWayNode(ends, 24);
						Expect(ends, 122);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
		/// <summary>
		/// Seven keyword tokens, 12, 14, 13, 15, 16, 52 and 53, accepted as identifiers;
		/// keywordAsIdentifier consumes the token and identifier keeps its text.
		/// </summary>
		protected void Alt48(WayPointList ends)
		{
			if (ends.Count == 0) return;

			WayPointList tmp = Helpers.WayPointListCache.Get();
			try
			{
				tmp.MoveFrom(ends);
				WayPointList tmp0 = Helpers.WayPointListCache.Get();
				try
				{
				ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 12))
					{
						AddWayNode(ends, 0);
						Expect(ends, 12);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 14))
					{
						AddWayNode(ends, 1);
						Expect(ends, 14);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 13))
					{
						AddWayNode(ends, 2);
						Expect(ends, 13);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 15))
					{
						AddWayNode(ends, 3);
						Expect(ends, 15);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 16))
					{
						AddWayNode(ends, 4);
						Expect(ends, 16);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 52))
					{
						AddWayNode(ends, 5);
						Expect(ends, 52);
						tmp0.AddFrom(ends);
					}
					ends.CopyFrom(tmp);
					if (CheckLAToken(ends, 53))
					{
						AddWayNode(ends, 6);
						Expect(ends, 53);
						tmp0.AddFrom(ends);
					}
				ends.MoveFrom(tmp0);
				}
				finally
				{
					Helpers.WayPointListCache.Put(tmp0);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(tmp);
			}
		}
        #endregion

		/// <summary>
		/// A statement followed by Opt1's optional token 20. selectStatementWayCalc already offers
		/// 20 through Opt3, so a trailing 20 can be recorded by either option, and Universal reads
		/// Opt1's choice after selectStatement has read Opt3's.
		/// </summary>
		public void UniversalWayCalc(WayPointList ends)
		{
			selectStatementWayCalc(ends);
			Opt1(ends);
		}

		/// <summary>
		/// Query expression, optional order-by and optional token 20, read back in this order by
		/// selectStatement.
		/// </summary>
		public void selectStatementWayCalc(WayPointList ends)
		{
			queryExpressionWayCalc(ends);
			Opt2(ends);
			Opt3(ends);
		}

		/// <summary>
		/// A first subquery expression, then Iter1's repeated operator-and-subquery tail.
		/// </summary>
		public void queryExpressionWayCalc(WayPointList ends)
		{
			subQueryExpressionWayCalc(ends);
			Iter1(ends);
		}

		/// <summary>
		/// Tokens 21 and 22, one order-by item and Iter2's comma-separated rest; orderByClause
		/// consumes the two tokens with Get.
		/// </summary>
		public void orderByClauseWayCalc(WayPointList ends)
		{
			Expect(ends, 21);
			Expect(ends, 22);
			orderByItemWayCalc(ends);
			Iter2(ends);
		}

		/// <summary>
		/// Same as selectStatementWayCalc without the trailing token 20.
		/// </summary>
		public void subSelectStatementWayCalc(WayPointList ends)
		{
			queryExpressionWayCalc(ends);
			Opt5(ends);
		}

		/// <summary>
		/// An expression and an optional sort direction from Opt6.
		/// </summary>
		public void orderByItemWayCalc(WayPointList ends)
		{
			expressionWayCalc(ends);
			Opt6(ends);
		}

		/// <summary>
		/// An expression is the additive level; logical or-chains and and-chains exist only below
		/// expressionLogicalWayCalc, so a plain expression holds none at its own level.
		/// </summary>
		public void expressionWayCalc(WayPointList ends)
		{
			expressionAddWayCalc(ends);
		}

		public void subQueryExpressionWayCalc(WayPointList ends)
		{
			Alt3(ends);
		}

		/// <summary>
		/// Clause order is fixed: select clause, then optional from, where, group by and having,
		/// which querySpecification reads in the same order.
		/// </summary>
		public void querySpecificationWayCalc(WayPointList ends)
		{
			selectClauseWayCalc(ends);
			Opt7(ends);
			Opt8(ends);
			Opt9(ends);
			Opt10(ends);
		}

		/// <summary>
		/// Token 33, the select mode from Alt4, then the select list.
		/// </summary>
		public void selectClauseWayCalc(WayPointList ends)
		{
			Expect(ends, 33);
			Alt4(ends);
			selectListWayCalc(ends);
		}

		/// <summary>
		/// Token 40 and an optional table-source list.
		/// </summary>
		public void fromClauseWayCalc(WayPointList ends)
		{
			Expect(ends, 40);
			Opt11(ends);
		}

		/// <summary>
		/// Precedence runs from or-chains (Iter3) through and-chains (Iter10) and negation (Alt15)
		/// down to logical terms.
		/// </summary>
		public void expressionLogicalWayCalc(WayPointList ends)
		{
			expressionAndWayCalc(ends);
			Iter3(ends);
		}

		/// <summary>
		/// Tokens 35 and 22, one expression and Iter4's comma-separated rest.
		/// </summary>
		public void groupByListWayCalc(WayPointList ends)
		{
			Expect(ends, 35);
			Expect(ends, 22);
			expressionWayCalc(ends);
			Iter4(ends);
		}

		public void selectListWayCalc(WayPointList ends)
		{
			Opt12(ends);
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
		/// Up to three qualifier parts from Opt15, then the final identifier that is always
		/// present.
		/// </summary>
		public void dbObjectWayCalc(WayPointList ends)
		{
			Opt15(ends);
			identifierWayCalc(ends);
		}

		/// <summary>
		/// One source followed by any number of join steps.
		/// </summary>
		public void tableSourceWayCalc(WayPointList ends)
		{
			subTableSourceWayCalc(ends);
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
		/// Optional token 39 from Opt23, then the alias identifier.
		/// </summary>
		public void aliasObjectWayCalc(WayPointList ends)
		{
			Opt23(ends);
			identifierWayCalc(ends);
		}

		public void functionParametersListWayCalc(WayPointList ends)
		{
			Opt24(ends);
		}

		public void identifierWayCalc(WayPointList ends)
		{
			Alt14(ends);
		}

		/// <summary>
		/// A string literal is token 9 alone.
		/// </summary>
		public void stringLiteralWayCalc(WayPointList ends)
		{
			Expect(ends, 9);
		}

		/// <summary>
		/// One expression and Iter9's comma-separated rest.
		/// </summary>
		public void expressionsListWayCalc(WayPointList ends)
		{
			expressionWayCalc(ends);
			Iter9(ends);
		}

		public void expressionAndWayCalc(WayPointList ends)
		{
			expressionNotWayCalc(ends);
			Iter10(ends);
		}

		public void expressionNotWayCalc(WayPointList ends)
		{
			Alt15(ends);
		}

		public void expressionLogicalTermWayCalc(WayPointList ends)
		{
			Alt16(ends);
		}

		public void comparisonOperatorWayCalc(WayPointList ends)
		{
			Alt22(ends);
		}

		/// <summary>
		/// Token 28, 58 or 59, then a subselect between 29 and 30.
		/// </summary>
		public void expressionCompWithSetWayCalc(WayPointList ends)
		{
			Alt23(ends);
			Expect(ends, 29);
			subSelectStatementWayCalc(ends);
			Expect(ends, 30);
		}

		/// <summary>
		/// Additive level over the multiplicative level (expressionFactorWayCalc) over unary
		/// operands, so multiplicative operators bind tighter.
		/// </summary>
		public void expressionAddWayCalc(WayPointList ends)
		{
			expressionFactorWayCalc(ends);
			Iter11(ends);
		}

		public void expressionFactorWayCalc(WayPointList ends)
		{
			expressionUnaryWayCalc(ends);
			Iter12(ends);
		}

		public void expressionUnaryWayCalc(WayPointList ends)
		{
			Alt26(ends);
		}

		public void expressionTermWayCalc(WayPointList ends)
		{
			Alt28(ends);
		}

		public void constantWayCalc(WayPointList ends)
		{
			Alt31(ends);
		}

		/// <summary>
		/// Up to four qualifier parts from Opt31, then the column identifier.
		/// </summary>
		public void dbColumnWayCalc(WayPointList ends)
		{
			Opt31(ends);
			identifierWayCalc(ends);
		}

		/// <summary>
		/// Function name, 29, the Alt33 contents and 30.
		/// </summary>
		public void SQLFunctionWayCalc(WayPointList ends)
		{
			Alt32(ends);
			Expect(ends, 29);
			Alt33(ends);
			Expect(ends, 30);
		}

		/// <summary>
		/// Token 105, 29, an expression, token 40 (the token fromClauseWayCalc also starts with),
		/// another expression, an optional third part from Opt36, then 30.
		/// </summary>
		public void SubstringFunctionWayCalc(WayPointList ends)
		{
			Expect(ends, 105);
			Expect(ends, 29);
			expressionWayCalc(ends);
			Expect(ends, 40);
			expressionWayCalc(ends);
			Opt36(ends);
			Expect(ends, 30);
		}

		/// <summary>
		/// Token 74, one of the Alt35 forms, an optional else part and the closing 78.
		/// </summary>
		public void caseFunctionWayCalc(WayPointList ends)
		{
			Expect(ends, 74);
			Alt35(ends);
			Opt37(ends);
			Expect(ends, 78);
		}

		/// <summary>
		/// Token 104, 29, an expression, token 39, a type and 30.
		/// </summary>
		public void castFunctionWayCalc(WayPointList ends)
		{
			Expect(ends, 104);
			Expect(ends, 29);
			expressionWayCalc(ends);
			Expect(ends, 39);
			SQLTypeWayCalc(ends);
			Expect(ends, 30);
		}

		public void nonSecondDatetimeFieldWayCalc(WayPointList ends)
		{
			Alt36(ends);
		}

		public void SQLTypeUserWayCalc(WayPointList ends)
		{
			qualifiedNameWayCalc(ends);
		}

		/// <summary>
		/// Any number of qualifier parts, then the last identifier.
		/// </summary>
		public void qualifiedNameWayCalc(WayPointList ends)
		{
			Iter15(ends);
			identifierWayCalc(ends);
		}

		public void SQLTypeWayCalc(WayPointList ends)
		{
			Alt37(ends);
		}

		/// <summary>
		/// A non-second field with an optional bracketed precision.
		/// </summary>
		public void startFieldWayCalc(WayPointList ends)
		{
			nonSecondDatetimeFieldWayCalc(ends);
			Opt47(ends);
		}

		public void endFieldWayCalc(WayPointList ends)
		{
			Alt45(ends);
		}

		public void singleDatetimeFieldWayCalc(WayPointList ends)
		{
			Alt46(ends);
		}

		public void builtinFunctionNameWayCalc(WayPointList ends)
		{
			Alt47(ends);
		}

		public void keywordAsIdentifierWayCalc(WayPointList ends)
		{
			Alt48(ends);
		}

		/// <summary>
		/// Builds the statement, then reads Opt1's choice and consumes the trailing token when it
		/// is 1.
		/// </summary>
		public void Universal()
		{
			SQLSelectStatement stmt;
			selectStatement(out stmt);
			if (GetWayNode().Data == 1)
			{
				Get();
			}}

		/// <summary>
		/// Reads choices in selectStatementWayCalc's order: the query expression's own choices,
		/// then Opt2 for the order-by clause, then Opt3 for token 20. The statement object itself
		/// collects the subquery expressions.
		/// </summary>
		public void selectStatement(out SQLSelectStatement stmt)
		{
			stmt = new SQLSelectStatement(SQLContext);

			queryExpression(stmt);
			// Opt2's choice: an order-by clause follows.
			if (GetWayNode().Data == 1)
			{
				orderByClause(out  stmt.OrderBy);
			}
			// Opt3's choice: consume the trailing token.
			if (GetWayNode().Data == 1)
			{
				Get();
			}
		}

		/// <summary>
		/// Adds the first subquery expression, then one more for each Iter1 repetition. For p 25 q
		/// 26 28 r the list gets three entries: q with UnionOperator set to 25's text and All
		/// false, r with 26's text and All true; p keeps its defaults.
		/// </summary>
		public void queryExpression(SQLSubQueryExpressions QueryExpressions)
		{
			SQLSubQueryExpression subExpr = null;
			subQueryExpression(out subExpr);
			if (subExpr != null) QueryExpressions.Add(subExpr);
			// Iter1's choice: 1 for another operator, 0 to stop.
			while (GetWayNode().Data == 1)
			{
				// Alt1's choice; every case just consumes the operator token, whose text is read
				// right after.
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
				// t holds the operator token consumed just above.
				string upop = t.val;
				bool all = false;
				// Opt4's choice; 1 means token 28 follows the operator.
				if (GetWayNode().Data == 1)
				{
					Get();
					all = true;
				}
				subQueryExpression(out subExpr);
				if (subExpr != null)
				{
					QueryExpressions.Add(subExpr); subExpr.UnionOperator = upop; subExpr.All = all; } }}

		/// <summary>
		/// Consumes the two tokens orderByClauseWayCalc checked with Expect(ends, 21) and
		/// Expect(ends, 22), then builds the first item and one more for each Iter2 choice of 1.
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
			}}

		/// <summary>
		/// Like selectStatement without the trailing token; Opt5 supplies the order-by choice.
		/// </summary>
		public void subSelectStatement(out SQLSubSelectStatement stmt)
		{
			stmt = new SQLSubSelectStatement(SQLContext);

			queryExpression(stmt);
			if (GetWayNode().Data == 1)
			{
				orderByClause(out  stmt.OrderBy);
			}}

		/// <summary>
		/// The expression comes first; Opt6's choice then says whether a direction follows, and
		/// Alt2's choice says which one.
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
						break;
					case 1:
						Get();
						obi.Sort = SQLOrderByOrders.Desc;
						break;
					default:
						throw new Exception("Inadmissible value.");
				}
			}}

		public void expression(out SQLExpressionItem ei)
		{
			expressionAdd(out ei);
		}

		/// <summary>
		/// Alt3's choice: 0 builds a query specification; 1 consumes the opening bracket, parses a
		/// nested query expression into a fresh SQLSubQueryExpressions and consumes the closing
		/// bracket.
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
			}}

		/// <summary>
		/// Reads Opt7 to Opt10 in order for from, where, group by and having. Where and Having
		/// consume their leading token with Get before the condition; a missing clause leaves that
		/// field as SQLSubQuerySelectExpression was created.
		/// </summary>
		public void querySpecification(out SQLSubQueryExpression subExpr)
		{
			subExpr = new SQLSubQuerySelectExpression(SQLContext);

			selectClause((SQLSubQuerySelectExpression)subExpr);
			if (GetWayNode().Data == 1)
			{
				fromClause(out  ((SQLSubQuerySelectExpression)subExpr).From);
			}
			if (GetWayNode().Data == 1)
			{
				Get();
				expressionLogical(out  ((SQLSubQuerySelectExpression)subExpr).Where);
			}
			if (GetWayNode().Data == 1)
			{
				groupByList(out  ((SQLSubQuerySelectExpression)subExpr).GroupBy);
			}
			if (GetWayNode().Data == 1)
			{
				Get();
				expressionLogical(out  ((SQLSubQuerySelectExpression)subExpr).Having);
			}}

		/// <summary>
		/// Consumes token 33, then maps Alt4's choice to a select mode; choice 0 consumes nothing
		/// and sets SelectMode to null.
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
					throw new Exception("Inadmissible value.");
			}
			selectList(out subExpr.SelectItems);}

		/// <summary>
		/// Consumes token 40; when Opt11 reads 0 the from clause stays empty.
		/// </summary>
		public void fromClause(out SQLFromClause fc)
		{
			fc = new SQLFromClause(SQLContext);

			Get();
			if (GetWayNode().Data == 1)
			{
				tableSource(fc);
			}}

		/// <summary>
		/// Builds an SQLExpressionOr only when a second operand appears. For a 49 b 49 c, the first
		/// pass creates it with a and adds b, the second adds c, giving one node with three
		/// operands; with no 49 the single operand is returned as it is.
		/// </summary>
		public void expressionLogical(out SQLExpressionItem ei)
		{
			SQLExpressionOr orExp = null;
			expressionAnd(out ei);
			while (GetWayNode().Data == 1)
			{
				Get();
				if (orExp == null)
				{
					// The first operand moves into the new node only once, when the first
					// separator is met.
					orExp = new SQLExpressionOr(SQLContext); orExp.Add(ei); } expressionAnd(out ei);
				orExp.Add(ei);
			}
			if (orExp != null) ei = orExp;
		}

		/// <summary>
		/// Consumes tokens 35 and 22, then adds the first expression and one more for each Iter4
		/// choice of 1.
		/// </summary>
		public void groupByList(out SQLGroupByList gbc)
		{
			gbc = new SQLGroupByList(SQLContext);

			Get();
			Get();
			SQLExpressionItem e;
			expression(out e);
			gbc.Add(e);
			while (GetWayNode().Data == 1)
			{
				Get();
				expression(out e);
				gbc.Add(e);
			}}

		/// <summary>
		/// Opt12's choice decides whether any item is read; with 0 the returned SQLSelectItems
		/// stays empty.
		/// </summary>
		public void selectList(out SQLSelectItems selectList)
		{
			selectList = new SQLSelectItems(SQLContext);

			{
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
			}}

		/// <summary>
		/// Alt5's choice picks the item kind. Case 1 reads the alias before consuming token 37;
		/// case 2 consumes token 38 after the object name; case 3 reads Opt13 and then Opt14 for an
		/// optional alias.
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
					break;
				case 1:
					alias = new SQLAliasEqualsExpression(SQLContext);
					aliasExpression(alias);
					Get();
					si = new SQLSelectItemExpression(SQLContext);
					expression(out ((SQLSelectItemExpression)si).Expression);
					((SQLSelectItemExpression)si).Alias = alias;
					break;
				case 2:
					si = new SQLSelectItemAllTableColumns(SQLContext);
					dbObject(out  ((SQLSelectItemAllTableColumns)si).DatabaseObject);
					Get();
					break;
				case 3:
					si = new SQLSelectItemExpression(SQLContext);
					expression(out ((SQLSelectItemExpression)si).Expression);
					// Opt13's choice: an alias follows the expression.
					if (GetWayNode().Data == 1)
					{
						alias = new SQLAliasExpressionAlias(SQLContext);
						// Opt14's choice: token 39 precedes the alias, recorded as AsKeyword.
						if (GetWayNode().Data == 1)
						{
							Get();
							((SQLAliasExpressionAlias)alias).AsKeyword = true;
						}
						aliasExpression(alias);
						((SQLSelectItemExpression)si).Alias = alias;
					}
					break;
				default:
					throw new Exception("Inadmissible value.");
			}}

		/// <summary>
		/// Alt6's choice: identifier (0) or string literal (1), either one stored as Alias.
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
			}}

		/// <summary>
		/// Each identifier is inserted at index 0, so parts end up last first. For a.b.c the
		/// choices are 1, 1, 0: a is inserted, the dot consumed, b inserted, the dot consumed, then
		/// c, giving the list c, b, a.
		/// </summary>
		public void dbObject(out SQLDatabaseObject o)
		{
			o = new SQLDatabaseObject(SQLContext);

			AstTokenIdentifier s;
			// Opt15's choice.
			if (GetWayNode().Data == 1)
			{
				// Opt16's choice.
				if (GetWayNode().Data == 1)
				{
					// Opt17's choice; when it is 0 the innermost qualifier is skipped.
					if (GetWayNode().Data == 1)
					{
						identifier(out s);
						o.Insert(0, s);
						Get();
					}
					identifier(out s);
					o.Insert(0, s);
					Get();
				}
				identifier(out s);
				o.Insert(0, s);
				Get();
			}
			identifier(out s);
			o.Insert(0, s);
		}

		/// <summary>
		/// Adds the first source, then one joined source for each Iter6 choice of 1.
		/// </summary>
		public void tableSource(SQLFromGroup fi)
		{
			SQLFromSource f0;
			subTableSource(out f0);
			fi.Add(f0);
			while (GetWayNode().Data == 1)
			{
				joinedTable(out f0);
				fi.Add(f0);
			}}

		/// <summary>
		/// Alt7's choice. In case 0 the opening bracket is consumed first, then Alt8's choice picks
		/// a group or a subquery; only the subquery reads an alias choice. Cases 1 and 2 read the
		/// alias choice from Opt19 or Opt20.
		/// </summary>
		public void subTableSource(out SQLFromSource fs)
		{
			int data = GetWayNode().Data;
			switch (data)
			{
				case 0:
					Get();
					switch (GetWayNode().Data)
					{
						// Group in brackets: the nested table sources and joins go into a new
						// SQLFromGroup, and the closing bracket is consumed.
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
							return;
						default:
							throw new Exception("Inadmissible value.");
					}
					break;
				case 1:
					// Consumes the 29 after the name, builds the parameters and consumes the
					// closing 30.
					fs = new SQLFromFunction(SQLContext);
					dbObject(out ((SQLFromFunction)fs).Name);
					Get();
					functionParametersList(out ((SQLFromFunction)fs).Params);
					Get();
					if (GetWayNode().Data == 1)
					{
						aliasObject(out fs.Alias);
					}
					return;
				case 2:
					fs = new SQLFromObject(SQLContext);
					dbObject(out ((SQLFromObject)fs).Name);
					if (GetWayNode().Data == 1)
					{
						aliasObject(out fs.Alias);
					}
					return;
				default:
					throw new Exception("Inadmissible value.");
			}}

		/// <summary>
		/// Alt9's choice. Case 0 consumes token 11 and leaves JoinKind null; case 1 consumes 41 and
		/// 42 and sets SQLJoinKindCross; case 2 reads the join kind, consumes 42, builds the
		/// right-hand source, may group it with nested joins, consumes 48 and builds JoinOn.
		/// </summary>
		public void joinedTable(out SQLFromSource js)
		{
			SQLJoinKind jk;
			SQLFromGroup fs;
			SQLFromSource fs0;
			int data = GetWayNode().Data;
			switch (data)
			{
				case 0:
					Get();
					subTableSource(out js);
					js.JoinKind = null;
					return;
				case 1:
					Get();
					Get();
					subTableSource(out js);
					js.JoinKind = new SQLJoinKindCross(SQLContext);
					return;
				case 2:
					jk = null;
					// Alt10's choice: 0 has a kind token, 1 has none.
					int data0 = GetWayNode().Data;
					switch (data0)
					{
						case 0:
							// Alt11's choice: 0 is token 43, 1 a side token.
							int data1 = GetWayNode().Data;
							switch (data1)
							{
								case 0:
									Get();
									jk = new SQLJoinKindInner(SQLContext);
									break;
								case 1:
									// Alt12's choice picks the side kind.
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
						// Opt21's choice: token 47 follows the side token.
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
						case 1:
							// No kind token was recorded, so nothing is consumed and the kind
							// defaults to inner.
							jk = new SQLJoinKindInner(SQLContext);
							break;
						default:
							throw new Exception("Inadmissible value.");
					}
					// Consumes token 42.
					Get();
					subTableSource(out js);
					// Opt22's choice: nested joins follow, so the right-hand source and those
					// joins are wrapped in one SQLFromGroup, which then carries this join's kind
					// and condition.
					if (GetWayNode().Data == 1)
					{
						fs = new SQLFromGroup(SQLContext);
						fs.Add(js);
						js = fs;
						joinedTable(out fs0);
						fs.Add(fs0);
						while (GetWayNode().Data == 1)
						{
							joinedTable(out fs0);
							fs.Add(fs0);
						}
					}
					js.JoinKind = jk;
					// Consumes token 48 before the join condition.
					Get();
					expressionLogical(out js.JoinOn);
					break;
				default:
					throw new Exception("Inadmissible value.");
			}}

		/// <summary>
		/// Opt23's choice sets AsKeyword, then the alias identifier is read.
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
		/// Opt24's choice decides whether any parameter is read, then Alt13's choice picks how the
		/// first one is built; later parameters, one per Iter8 choice of 1, are always plain
		/// expressions.
		/// </summary>
		public void functionParametersList(out SQLExpressionList Parameters)
		{
			Parameters = new SQLExpressionList(SQLContext);

			if (GetWayNode().Data == 1)
			{
				SQLExpressionItem e;
				switch (GetWayNode().Data)
				{
					case 0:
						expression(out e); Parameters.Add(e);
						break;
					case 1:
						expressionLogical(out e);
						Parameters.Add(e);
						break;
					default:
						throw new Exception("Inadmissible value.");
				}
				while (GetWayNode().Data == 1)
				{
					Get();
					expression(out e);
					Parameters.Add(e);
				}
			}}

		/// <summary>
		/// Alt14's choice. Case 0 keeps the token text; cases 1 to 3 pass it to
		/// Helpers.ExtractQuotedIdentifier with a bracket, double-quote or backtick pair and give
		/// true as the last argument; case 4 reads Alt48's choice through keywordAsIdentifier and
		/// uses the keyword's text.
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
					id = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(t.val, "[", "]"), true);
					break;
				case 2:
					Get();
					id = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(t.val, "\"", "\""), true);
					break;
				case 3:
					Get();
					id = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(t.val, "`", "`"), true);
					break;
				case 4:
					keywordAsIdentifier();
					id = new AstTokenIdentifier(SQLContext, t.val, false);
					break;
				default:
					throw new Exception("Inadmissible value.");
			}}

		/// <summary>
		/// No choice is read; the token's text is stored as consumed.
		/// </summary>
		public void stringLiteral(out AstTokenString sl)
		{
			Get();
			sl = new AstTokenString(SQLContext, t.val);
		}

		/// <summary>
		/// Adds the first expression and one more for each Iter9 choice of 1.
		/// </summary>
		public void expressionsList(out SQLExpressionList el)
		{
			el = new SQLExpressionList(SQLContext);

			SQLExpressionItem item;
			expression(out item);
			el.Add(item);
			while (GetWayNode().Data == 1)
			{
				Get();
				expression(out item);
				el.Add(item);
			}}

		/// <summary>
		/// Same shape as expressionLogical one level down: an SQLExpressionAnd is created only when
		/// a second operand appears, and a single operand is returned unwrapped.
		/// </summary>
		public void expressionAnd(out SQLExpressionItem ei)
		{
			SQLExpressionAnd andExp = null;
			expressionNot(out ei);
			while (GetWayNode().Data == 1)
			{
				Get();
				if (andExp == null)
				{
					andExp = new SQLExpressionAnd(SQLContext); andExp.Add(ei); } expressionNot(out ei);
				andExp.Add(ei);
			}
			if (andExp != null) ei = andExp;
		}

		/// <summary>
		/// Each leading 51 wraps what follows in another SQLExpressionNot, so two in a row nest two
		/// deep.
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
			}}

		/// <summary>
		/// Alt16's choice picks bracketed logic, a comparison, or the subselect test. In the
		/// comparison case Alt17's choice gives the left operand (null when left out), then Alt18's
		/// choice picks the tail: an "=" against True or False, an operator comparison, a null
		/// test, a match, a range, or a membership test.
		/// </summary>
		public void expressionLogicalTerm(out SQLExpressionItem ei)
		{
			SQLExpressionLikeTemplate lt;
			SQLExpressionBetween bx;
			SQLExpressionIn inx;
			SQLOperator o;
			bool haveNot = false;
			SQLExpressionConstant c;
			int data = GetWayNode().Data;
			switch (data)
			{
				case 0:
					Get();
					expressionLogical(out ei);
					Get();
					ei = new SQLExpressionBrackets(SQLContext, ei);
					break;
				case 1:
					// Alt17's choice: 0 leaves the left operand null.
					switch (GetWayNode().Data)
					{
						case 0:
							ei = null;
							break;
						case 1:
							expression(out ei);
							break;
						default:
							throw new Exception("Inadmissible value.");
					}
					haveNot = false;
					// Alt18's choice.
					int data0 = GetWayNode().Data;
					switch (data0)
					{
						case 0:
							Get();
							o = new SQLOperator(SQLContext, "=");
							c = new SQLExpressionConstant(SQLContext);
							// Alt19's choice: 0 gives True and 1 gives False.
							int data1 = GetWayNode().Data;
							switch (data1)
						{
							case 0:
								Get();
									c.AddKeyword("True");
									break;
							case 1:
								Get();
									c.AddKeyword("False");
									break;
								default:
									throw new Exception("Inadmissible value.");
							}
							ei = new SQLExpressionOperatorBinary(SQLContext, ei, o, c);
							break;
						case 1:
							comparisonOperator(out o);
							// Alt20's choice: 0 is a plain right operand, 1 a comparison against a
							// subselect.
							int data2 = GetWayNode().Data;
							switch (data2)
						{
							case 0:
									ei = new SQLExpressionOperatorBinary(SQLContext, ei, o);
									expression(out ((SQLExpressionOperatorBinary)ei).RExpression);
									break;
							case 1:
									expressionCompWithSet(ei, o, out ei);
									break;
								default:
									throw new Exception("Inadmissible value.");
							}
							break;
						case 2:
							Get();
							// Opt25's choice: negated form.
							if (GetWayNode().Data == 1)
					{
						Get();
								haveNot = true;
							}
							Get();
							ei = new SQLExpressionIsNull(SQLContext, ei);
							((SQLExpressionIs)ei).HaveNot = haveNot;
							break;
						case 3:
							lt = new SQLExpressionLikeTemplate(SQLContext, ei);
							ei = lt;
							// Opt26's choice: negated form.
							if (GetWayNode().Data == 1)
							{
						Get();
								lt.HaveNot = true;
							}
							Get();
							lt.LikeOperator = "Like";
							expression(out lt.Like);
							// Opt27's choice: an escape expression follows.
							if (GetWayNode().Data == 1)
							{
						Get();
								expression(out lt.Escape);
							}
							break;
						case 4:
							bx = new SQLExpressionBetween(SQLContext, ei);
							bx.LExpression = ei;
							ei = bx;
							// Opt28's choice: negated form.
							if (GetWayNode().Data == 1)
							{
						Get();
								bx.HaveNot = true;
					}
					// Consumes token 18 before the lower bound; the next Get takes token 50
					// between the bounds.
					Get();
							expression(out bx.Min);
					Get();
							expression(out bx.Max);
							break;
						case 5:
							// Opt29's choice, then tokens 19 and 29 are consumed.
							if (GetWayNode().Data == 1)
							{
						Get();
								haveNot = true;
							}
							Get();
							Get();
							// Alt21's choice: 0 is a subselect, 1 an expressions list; the closing
							// 30 is consumed after either.
							inx = null; switch (GetWayNode().Data)
							{
								case 0:
									inx = new SQLExpressionInSubQuery(SQLContext, ei);
									subSelectStatement(out ((SQLExpressionInSubQuery)inx).SubQuery);
									break;
								case 1:
									inx = new SQLExpressionInSet(SQLContext, ei);
									expressionsList(out ((SQLExpressionInSet)inx).SetItems);
									break;
								default:
									throw new Exception("Inadmissible value.");
							}
							inx.HaveNot = haveNot; ei = inx;
							Get();
							break;
						default:
							throw new Exception("Inadmissible value.");
					}
					break;
				case 2:
					// Consumes 57 and 29 before the subselect and 30 after it.
					Get();
					Get();
					ei = new SQLExpressionExists(SQLContext);
					subSelectStatement(out ((SQLExpressionExists)ei).SubQuery);
					Get();
					break;
				default:
					throw new Exception("Inadmissible value.");
			}}

		/// <summary>
		/// Alt22's choice only keeps the reads in step; every case consumes one token, and the
		/// operator is built from its text.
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
		/// Alt23's choice sets the comparison type; the initial All is always overwritten or the
		/// method throws. The 29 and 30 around the subselect are consumed with Get.
		/// </summary>
		public void expressionCompWithSet(SQLExpressionItem e, SQLOperator o, out SQLExpressionItem ei)
		{
			SQLCompareWithSet cws = SQLCompareWithSet.All;
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					cws = SQLCompareWithSet.All;
					break;
				case 1:
					Get();
					cws = SQLCompareWithSet.Some;
					break;
				case 2:
					Get();
					cws = SQLCompareWithSet.Any;
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
			Get();
			ei = new SQLExpressionCompWithSubQuery(SQLContext, e, o);
			subSelectStatement(out ((SQLExpressionCompWithSubQuery)ei).SubQuery);
			Get();
			((SQLExpressionCompWithSet)ei).CompareType = cws;
		}

		/// <summary>
		/// Left-associative chain: for x op1 y op2 z the loop yields Binary(Binary(x, op1, y), op2,
		/// z). The inner switch only consumes Alt24's choice; the operator comes from the token
		/// text.
		/// </summary>
		public void expressionAdd(out SQLExpressionItem ei)
		{
			SQLOperator o;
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
				o = new SQLOperator(SQLContext, t.val);
				ei = new SQLExpressionOperatorBinary(SQLContext, ei, o);
				expressionFactor(out ((SQLExpressionOperatorBinary)ei).RExpression);
			}}

		/// <summary>
		/// Same shape as expressionAdd over unary operands, using Iter12's and Alt25's choices.
		/// </summary>
		public void expressionFactor(out SQLExpressionItem ei)
		{
			SQLOperator o;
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
				o = new SQLOperator(SQLContext, t.val);
				ei = new SQLExpressionOperatorBinary(SQLContext, ei, o);
				expressionUnary(out ((SQLExpressionOperatorBinary)ei).RExpression);
			}}

		/// <summary>
		/// Alt26's choice. Case 0 reads Alt27's choice, takes the prefix from the token text and
		/// recurses, so repeated prefixes nest.
		/// </summary>
		public void expressionUnary(out SQLExpressionItem ei)
		{
			int data = GetWayNode().Data;
			switch (data)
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
			}}

		/// <summary>
		/// Alt28's choice. Cases 0 and 5 consume the brackets around their contents; cases 8 to 10
		/// consume the parameter token and set a fixed symbol, "?", ":" or "@", rather than its
		/// text, then read a name choice.
		/// </summary>
		public void expressionTerm(out SQLExpressionItem ei)
		{
			AstTokenIdentifier id;
			int data = GetWayNode().Data;
			switch (data)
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
					SubstringFunction(out ei);
					break;
				case 5:
					ei = new SQLExpressionSelect(SQLContext);
					Get();
					subSelectStatement(out ((SQLExpressionSelect)ei).SubQuery);
					Get();
					break;
				case 6:
					caseFunction(out ei);
					break;
				case 7:
					castFunction(out ei);
					break;
				case 8:
					Get();
					ei = new SQLExpressionParameter(SQLContext);
					((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, "?");
					// Opt30's choice: a number follows "?".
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
					// Alt29's choice: identifier or number name.
					int data0 = GetWayNode().Data;
					switch (data0)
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
				case 10:
					Get();
					ei = new SQLExpressionParameter(SQLContext);
					((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, "@");
					// Alt30's choice: identifier or number name.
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
				default:
					throw new Exception("Inadmissible value.");
			}}

		/// <summary>
		/// Alt31's choice. Cases 0, 1 and 4 keep the token text as a number, case 5 as a string,
		/// case 3 goes through stringLiteral, and the rest add a fixed keyword and ignore the text.
		/// </summary>
		public void constant(out SQLExpressionItem ei)
		{
			ei = new SQLExpressionConstant(SQLContext);
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					((SQLExpressionConstant)ei).AddNumber(t.val);
					break;
				case 1:
					Get();
					((SQLExpressionConstant)ei).AddNumber(t.val);
					break;
				case 2:
					Get();
					((SQLExpressionConstant)ei).AddKeyword("Null");
					break;
				case 3:
					AstTokenString sl;
					stringLiteral(out sl);
					((SQLExpressionConstant)ei).Add(sl);
					break;
				case 4:
					Get();
					((SQLExpressionConstant)ei).AddNumber(t.val);
					break;
				case 5:
					Get();
					((SQLExpressionConstant)ei).AddString(t.val);
					break;
				case 6:
					Get();
					((SQLExpressionConstant)ei).AddKeyword("Current_TimeStamp");
					break;
				case 7:
					Get();
					((SQLExpressionConstant)ei).AddKeyword("Current_User");
					break;
				case 8:
					Get();
					((SQLExpressionConstant)ei).AddKeyword("Session_User");
					break;
				case 9:
					Get();
					((SQLExpressionConstant)ei).AddKeyword("System_User");
					break;
				default:
					throw new Exception("Inadmissible value.");
			}}

		/// <summary>
		/// Same last-first insertion as dbObject with one more level: reads Opt31 to Opt34 in
		/// nesting order, and a.b.c.d.e yields e, d, c, b, a.
		/// </summary>
		public void dbColumn(out SQLObjectColumn c)
		{
			c = new SQLObjectColumn(SQLContext);
					AstTokenIdentifier p;
					if (GetWayNode().Data == 1)
					{
						if (GetWayNode().Data == 1)
						{
							if (GetWayNode().Data == 1)
							{
								if (GetWayNode().Data == 1)
								{
							identifier(out p);
									c.Insert(0, p);
							Get();
						}
								identifier(out p);
								c.Insert(0, p);
								Get();
							}
							identifier(out p);
							c.Insert(0, p);
							Get();
						}
						identifier(out p);
						c.Insert(0, p);
					Get();
				}
					identifier(out p);
						c.Insert(0, p);
				}

		/// <summary>
		/// Alt32's choice picks the name source; the 29 after it is consumed, then Alt33's choice
		/// is read. Case 0 consumes the lone token and builds an SQLExpressionAggregate with only a
		/// name. Case 1 reads the optional prefix and parameters, then asks SQLContext whether the
		/// name is an aggregate to choose between SQLExpressionAggregate and SQLExpressionFunction.
		/// The closing 30 is consumed last.
		/// </summary>
		public void SQLFunction(out SQLExpressionItem ei)
		{
			SQLQualifiedName fn;
			SQLExpressionList Params;
			SQLAggregateParamPrefix pref = SQLAggregateParamPrefix.All;
			int data = GetWayNode().Data;
			switch (data)
			{
				case 0:
					builtinFunctionName(out fn);
					break;
				case 1:
					qualifiedName(out fn);
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
					Get();
			int data0 = GetWayNode().Data;
			switch (data0)
			{
						case 0:
							Get();
							ei = new SQLExpressionAggregate(SQLContext);
					((SQLExpressionAggregate)ei).Name = fn;
					break;
						case 1:
							// Opt35's choice, then Alt34's choice: 1 means Distinct, while 0
							// leaves the default All.
							if (GetWayNode().Data == 1)
							{
						switch (GetWayNode().Data)
						{
							case 0:
										Get();
										break;
							case 1:
										Get();
										pref = SQLAggregateParamPrefix.Distinct;
										break;
									default:
										throw new Exception("Inadmissible value.");
								}
					}
							functionParametersList(out Params);
					if (SQLContext.IsNameOfPrefixedAggregate(fn) || SQLContext.IsNameOfAggregate(fn) || SQLContext.IsNameOfCustomAggregate(fn))
					{
						ei = new SQLExpressionAggregate(SQLContext);
									((SQLExpressionAggregate)ei).Name = fn;
									((SQLExpressionAggregate)ei).Prefix = pref;
									((SQLExpressionAggregate)ei).Params = Params;
							}
					else
					{
						ei = new SQLExpressionFunction(SQLContext);
									((SQLExpressionFunction)ei).Name = fn;
									((SQLExpressionFunction)ei).Params = Params;
							}
							break;
						default:
							throw new Exception("Inadmissible value.");
					}
					Get();
				}

		/// <summary>
		/// Consumes 105 and 29, adds the first two arguments with the separating token consumed
		/// between them, adds a third argument when Opt36 reads 1, and consumes the closing 30;
		/// Params holds two or three expressions.
		/// </summary>
		public void SubstringFunction(out SQLExpressionItem ei)
		{
					Get();
					Get();
					SQLExpressionItem p;
					expression(out p);
					ei = new SQLExpressionFunctionSubString(SQLContext);
					((SQLExpressionFunctionSubString)ei).Params = new SQLExpressionList(SQLContext);
					((SQLExpressionFunctionSubString)ei).Params.Add(p);
					Get();
					expression(out p);
					((SQLExpressionFunctionSubString)ei).Params.Add(p);
					if (GetWayNode().Data == 1)
					{
						Get();
						expression(out p);
						((SQLExpressionFunctionSubString)ei).Params.Add(p);
					}
					Get();
				}

		/// <summary>
		/// Consumes token 74, then Alt35's choice picks the form. Each pair gets a new
		/// SQLCaseFunctionItem, added before its test and result are filled, with the 75 and 76
		/// consumed by the Get calls between them. Opt37's choice adds ElseExpression, and the
		/// closing 78 is consumed last.
		/// </summary>
		public void caseFunction(out SQLExpressionItem ei)
		{
					SQLExpressionCaseFunction expr = new SQLExpressionCaseFunction(SQLContext);
					ei = expr;
					Get();
					SQLCaseFunctionItem cfi;
					switch (GetWayNode().Data)
					{
						case 0:
							expression(out expr.Value);
							cfi = new SQLCaseFunctionItem(SQLContext); expr.Add(cfi);
							Get();
							expression(out cfi.Test);
					Get();
							expression(out cfi.Result);
					while (GetWayNode().Data == 1)
					{
								cfi = new SQLCaseFunctionItem(SQLContext); expr.Add(cfi);
						Get();
								expression(out cfi.Test);
						Get();
								expression(out cfi.Result);
							}
							break;
						case 1:
							cfi = new SQLCaseFunctionItem(SQLContext); expr.Add(cfi);
							Get();
							expressionLogical(out cfi.Test);
					Get();
							expression(out cfi.Result);
					while (GetWayNode().Data == 1)
					{
								cfi = new SQLCaseFunctionItem(SQLContext); expr.Add(cfi);
						Get();
								expressionLogical(out cfi.Test);
						Get();
								expression(out cfi.Result);
							}
							break;
						default:
							throw new Exception("Inadmissible value.");
					}
					if (GetWayNode().Data == 1)
					{
						Get();
						expression(out expr.ElseExpression);
					}
					Get();
				}

		/// <summary>
		/// Consumes 104 and 29, the operand, token 39, the type and 30, in the order
		/// castFunctionWayCalc expects.
		/// </summary>
		public void castFunction(out SQLExpressionItem ei)
		{
					SQLExpressionCast expr = new SQLExpressionCast(SQLContext);
					ei = expr;
					Get();
					Get();
					expression(out expr.LExpression);
					Get();
					SQLType(out expr.CastToType);
					Get();
				}

		/// <summary>
		/// Alt36's choice maps to a fixed keyword; the token text is not used.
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
			}}

		/// <summary>
		/// The out parameter t hides the inherited token t inside this method; the body never reads
		/// a token, so it is used only as the new type.
		/// </summary>
		public void SQLTypeUser(out SQLType t)
		{
			t = new SQLTypeUser(SQLContext);

			qualifiedName(out  ((SQLTypeUser)t).TypeName);}

		/// <summary>
		/// Each qualifier identifier is inserted at index 0 before its dot is consumed, so a.b.f
		/// yields f, b, a; one Iter15 choice of 1 is read per qualifier.
		/// </summary>
		public void qualifiedName(out SQLQualifiedName qn)
		{
			qn = new SQLQualifiedName(SQLContext);

			AstTokenIdentifier i;
			{
				while (GetWayNode().Data == 1)
				{
					identifier(out i);
					Get();
					qn.Insert(0, i);
				}
				identifier(out i);
				qn.Insert(0, i);
				}}

		/// <summary>
		/// Alt37's choice: 0 is a user type, 1 a standard type whose keywords, symbols and numbers
		/// are collected in an AstNodeWithList. The nested switches read Alt38 and then the group's
		/// own choices; each optional precision consumes 29 and the number with two Get calls,
		/// copies the number from t.val, and consumes 30 after adding ")".
		/// </summary>
		public void SQLType(out SQLType st)
		{
			SQLTypeStandard dt;
			AstNodeWithList l;
			int data = GetWayNode().Data;
			switch (data)
			{
				case 0:
					SQLTypeUser(out st);
					break;
				case 1:
					dt = new SQLTypeStandard(SQLContext);
					l = new AstNodeWithList(SQLContext);
					dt.Tokens = l;
					st = dt;
					int data0 = GetWayNode().Data;
					switch (data0)
					{
						case 0:
							int data1 = GetWayNode().Data;
							switch (data1)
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
									l.AddKeyword("Precision", true);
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
							int data2 = GetWayNode().Data;
							switch (data2)
							{
								case 0:
								// Opt38's choice.
								if (GetWayNode().Data == 1)
								{
										Get();
										l.AddKeyword("National");
										l.AddSpace();
									}
									int data3 = GetWayNode().Data;
									switch (data3)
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
									// Opt39's choice.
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
									// Opt40's choice.
									if (GetWayNode().Data == 1)
									{
										Get();
										l.AddKeyword("Varying", true);
								}
									break;
								case 3:
								Get();
									l.AddKeyword("Bit");
									// Opt41's choice.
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
							// Opt42's choice, read after any of the five character-type forms.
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
							int data4 = GetWayNode().Data;
							switch (data4)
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
							// Opt43's choice, then Opt44's for an optional scale.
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
							int data5 = GetWayNode().Data;
							switch (data5)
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
							// Opt45's choice.
							if (GetWayNode().Data == 1)
							{
					Get();
					Get();
									l.AddSymbol("(");
									l.AddNumber(t.val);
									l.AddSymbol(")");
								Get();
							}
							// Opt46's choice: three tokens are consumed for the zone suffix.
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
							l.AddSpace();
							// Alt44's choice; for a range, the token 102 between the two fields is
							// consumed and written as "To" with spaces around it.
							switch (GetWayNode().Data)
							{
								case 0:
									startField(l);
									Get();
									l.AddSpace();
									l.AddKeyword("To", true);
									l.AddSpace();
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
			}}

		/// <summary>
		/// Adds the field keyword, then an optional bracketed precision if Opt47 reads 1.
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
			}}

		/// <summary>
		/// Alt45's choice: a non-second field, or "Second" with an optional precision from Opt48.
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
			}}

		/// <summary>
		/// Alt46's choice: a non-second field with Opt49's precision, or "Second" with Opt50's
		/// precision and Opt51's optional second number.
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
			}}

		/// <summary>
		/// Maps Alt47's index to a fixed built-in name through AddBuiltin; the token text is
		/// ignored, so the case order must follow Alt47's branch order.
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
					qn.AddBuiltin("Left");
					break;
				case 13:
					Get();
					qn.AddBuiltin("Right");
					break;
				case 14:
					Get();
					qn.AddBuiltin("Current_Time");
					break;
				case 15:
					Get();
					qn.AddBuiltin("Current_Timestamp");
					break;
				case 16:
					Get();
					qn.AddBuiltin("Day");
					break;
				case 17:
					Get();
					qn.AddBuiltin("Hour");
					break;
				case 18:
					Get();
					qn.AddBuiltin("Microsecond");
					break;
				case 19:
					Get();
					qn.AddBuiltin("Minute");
					break;
				case 20:
					Get();
					qn.AddBuiltin("Month");
					break;
				case 21:
					Get();
					qn.AddBuiltin("Second");
					break;
				case 22:
					Get();
					qn.AddBuiltin("Year");
					break;
				case 23:
					Get();
					qn.AddBuiltin("NullIf");
					break;
				case 24:
					Get();
					qn.AddBuiltin("Coalesce");
					break;
				default:
					throw new Exception("Inadmissible value.");
			}}

		/// <summary>
		/// Reads Alt48's choice only to keep in step and consumes the keyword token; identifier
		/// then takes its text from t.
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
			}}

		/// <summary>
		/// Entry pairs start here: each ...WayCalc override records the choices for one rule, and
		/// the matching build override replays them through that rule's build method.
		/// </summary>
		public override void ParseSelectWayCalc(WayPointList ways)
		{
			selectStatementWayCalc(ways);
		}

		/// <summary>
		/// Builds the full statement, reading the choices of selectStatementWayCalc.
		/// </summary>
		public override SQLSelectStatement ParseSelect()
		{
			SQLSelectStatement sss;
			selectStatement(out sss);
			return sss;
		}

		public override void ParseSubQueryWayCalc(WayPointList ways)
		{
			// Records choices for a subselect, which has no trailing token 20.
			subSelectStatementWayCalc(ways);
		}

		public override SQLSubSelectStatement ParseSubQuery()
		{
			SQLSubSelectStatement sss;
			subSelectStatement(out sss);
			return sss;
		}

		/// <summary>
		/// Records choices for an object name of up to four parts.
		/// </summary>
		public override void ParseObjectNameWayCalc(WayPointList ways)
		{
			dbObjectWayCalc(ways);
		}

		public override SQLDatabaseObject ParseObjectName()
		{
			SQLDatabaseObject sdo;
			dbObject(out sdo);
			return sdo;
		}

		public override void ParseExpressionWayCalc(WayPointList ways)
		{
			expressionWayCalc(ways);
		}

		public override SQLExpressionItem ParseExpression()
		{
			SQLExpressionItem sei;
			expression(out sei);
			return sei;
		}

		public override void ParseSelectItemWayCalc(WayPointList ways)
		{
			selectItemWayCalc(ways);
		}

		public override SQLSelectItem ParseSelectItem()
		{
			SQLSelectItem ssi;
			selectItem(out ssi);
			return ssi;
		}

		public override void ParseLogicalExpressionWayCalc(WayPointList ways)
		{
			expressionLogicalWayCalc(ways);
		}

		public override SQLExpressionItem ParseLogicalExpression()
		{
			SQLExpressionItem sei;
			expressionLogical(out sei);
			return sei;
		}

		/// <summary>
		/// Records choices for a single table source without join steps; ParseFromSource below
		/// builds it with subTableSource to match.
		/// </summary>
		public override void ParseFromSourceWayCalc(WayPointList ways)
		{
			subTableSourceWayCalc(ways);
		}

		public override SQLFromSource ParseFromSource()
		{
			SQLFromSource fs;
			subTableSource(out fs);
			return fs;
		}

		/// <summary>
		/// Records choices for one identifier, including the keyword-as-name form.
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

        #endregion
	}}
