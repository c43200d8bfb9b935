/*
 * Parses SQL SELECT statements in two passes over the same grammar rules. The methods ending in
 * WayCalc, with their Opt, Iter and Alt helpers, push a set of candidate paths (WayPointList)
 * through the grammar. They use CheckLAToken lookahead and Expect to follow every matching
 * alternative at once, and AddWayNode records on each path which branch it took: 0 or 1 for an
 * optional part or a loop step, or the alternative's index for a choice. The plain-named methods
 * then walk the same rules in the same order, read those choices back with GetWayNode().Data,
 * consume tokens with Get() and build the SQL tree objects, so each way-node read must line up
 * with one AddWayNode call in the matching WayCalc method. The overrides at the end pair each
 * WayCalc entry with its building method.
 */
using System;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{
	internal class InformixParser : BaseParser
	{
		/// <summary>
		/// Hands the scanner and context to BaseParser; the class declares no fields, so token
		/// position, way nodes, t and fStrictLogicalExpressions all come from the base.
		/// </summary>
		public InformixParser(BaseScanner scanner, BaseSQLContext sqlContext) : base(scanner, sqlContext)
		{
		}
		/// <summary>
		/// Optional token 20 after a whole statement, and the pattern every OptN follows. A pooled
		/// copy of the incoming paths stands for skipping the part and is marked 0. The original
		/// paths, when CheckLAToken accepts token 20, are marked 1 and run through the part. Both
		/// sets are then merged into ends, so each surviving path carries exactly one 0 or 1 here,
		/// which Informix() reads.
		/// </summary>
		protected void Opt1(WayPointList ends)
		{
			// With no live paths there is nothing to extend; every helper returns early on an
			// empty list, so a dead branch records no nodes at all.
			if (ends.Count == 0)
			{
				return;
			}
			// Lists come from WayPointListCache and go back in the finally block, so a throw from
			// Expect or a nested rule still returns them to the cache.
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				// Only the taken branch is checked here; in this shape the skip copy keeps every
				// path whatever token follows.
				if (CheckLAToken(ends, 20))
				{
					AddWayNode(ends, 1);
					Expect(ends, 20);
				}
				// Merging instead of replacing keeps both readings alive; whichever path survives
				// later tokens decides which value the parse step reads.
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional part guarded by token 27, the first token orderByClauseWayCalc expects;
		/// selectStatement reads this 0 or 1 before deciding to call orderByClause.
		/// </summary>
		protected void Opt2(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 27))
				{
					AddWayNode(ends, 1);
					orderByClauseWayCalc(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional clause opened by token 21, the token forClauseWayCalc starts with;
		/// selectStatement reads this node before calling forClause.
		/// </summary>
		protected void Opt3(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 21))
				{
					AddWayNode(ends, 1);
					forClauseWayCalc(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Same shape as Opt1 for a token 20 closing selectStatementWayCalc. selectStatement
		/// consumes it with a bare Get when the node reads 1, so InformixWayCalc, which adds Opt1
		/// after it, lets a path carry two such tokens in a row.
		/// </summary>
		protected void Opt4(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 20))
				{
					AddWayNode(ends, 1);
					Expect(ends, 20);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Repeats token 31, an optional 32 and another sub-query, and shows the shape every IterN
		/// follows. The pooled list collects exit paths: the paths as they arrive, marked 0, plus,
		/// after each finished repetition, the paths that got through it, added with 0. Paths
		/// entering a repetition are marked 1. Two repetitions therefore leave the node sequence 1,
		/// 1, 0, which queryExpression reads as two loop passes and an exit.
		/// </summary>
		protected void Iter1(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				// The loop can only stop once ends is empty, so it depends on CheckLAToken, Expect
				// and the nested rule methods removing the paths that cannot continue.
				do
				{
					if (CheckLAToken(ends, 31))
					{
						AddWayNode(ends, 1);
						Expect(ends, 31);
						Opt5(ends);
						subQueryExpressionWayCalc(ends);
						// ListAddWithWayNode adds the paths that just finished a repetition to the
						// exit set, marked 0, while ends keeps them for a possible further
						// repetition.
						ListAddWithWayNode(wayPointList, ends, 0);
					}
				}
				while (ends.Count != 0);
				// The collected exits become the result; ends is empty at this point because the
				// loop ran until it was.
				ends.MoveFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional token 32 inside one Iter1 repetition. Unlike Opt1, the skip copy is marked 0
		/// only when CheckLAToken sees 37 or 33, the two tokens Alt4 accepts to open the sub-query
		/// that follows. queryExpression sets all to true when this node reads 1.
		/// </summary>
		protected void Opt5(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 37, 33))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 32))
				{
					AddWayNode(ends, 1);
					Expect(ends, 32);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Repeats token 26 and another order-by item; orderByClause reads one 1 per extra item and
		/// a final 0. Token 26 is the separator in every comma-style loop of this file, and
		/// forClause renders it as ",".
		/// </summary>
		protected void Iter2(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				do
				{
					if (CheckLAToken(ends, 26))
					{
						AddWayNode(ends, 1);
						Expect(ends, 26);
						orderByItemWayCalc(ends);
						ListAddWithWayNode(wayPointList, ends, 0);
					}
				}
				while (ends.Count != 0);
				ends.MoveFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Choice between the two for-clause forms, and the shape every AltN follows. The incoming
		/// paths are moved into a pooled list; for each alternative a fresh copy goes into ends, is
		/// checked with CheckLAToken, marked with the alternative's index and run through it, and
		/// the surviving paths of every alternative gather in a second pooled list that becomes the
		/// result. Every matching alternative is thus explored side by side, and when none matches
		/// ends comes back empty. forClause maps index 0 to For Read Only and 1 to For Update Of.
		/// </summary>
		protected void Alt1(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					// Each alternative starts from its own copy of the saved paths; without this
					// CopyFrom, one alternative's leftover paths would feed into the next.
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 22))
					{
						AddWayNode(ends, 0);
						Expect(ends, 22);
						Expect(ends, 23);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 24))
					{
						AddWayNode(ends, 1);
						Expect(ends, 24);
						Expect(ends, 25);
						identifierWayCalc(ends);
						Iter3(ends);
						wayPointList2.AddFrom(ends);
					}
					// The paths that got through any alternative become the result; incoming paths
					// that matched no alternative are not carried on.
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Repeats token 26 and another identifier after the Update Of form; forClause adds a ","
		/// symbol and the identifier for each 1 it reads.
		/// </summary>
		protected void Iter3(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				do
				{
					if (CheckLAToken(ends, 26))
					{
						AddWayNode(ends, 1);
						Expect(ends, 26);
						identifierWayCalc(ends);
						ListAddWithWayNode(wayPointList, ends, 0);
					}
				}
				while (ends.Count != 0);
				ends.MoveFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// The three identifier forms: index 0 for token 4, 1 for token 5 and 2 for the eleven
		/// keyword tokens of Alt58. The thirteen-token set that guards identifiers throughout this
		/// file is exactly this union of 4, 5 and those eleven.
		/// </summary>
		protected void Alt2(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 4))
					{
						AddWayNode(ends, 0);
						Expect(ends, 4);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 5))
					{
						AddWayNode(ends, 1);
						Expect(ends, 5);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 11, 62, 12, 130, 61, 16, 9, 13, 14, 10, 15))
					{
						AddWayNode(ends, 2);
						keywordAsIdentifierWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional order-by at the end of a sub-select, the same shape as Opt2; subSelectStatement
		/// reads it.
		/// </summary>
		protected void Opt6(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 27))
				{
					AddWayNode(ends, 1);
					orderByClauseWayCalc(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional sort direction after an order-by item: token 29 or 30 leads into Alt3.
		/// orderByItem reads this 0 or 1 first and reads Alt3's index only after a 1.
		/// </summary>
		protected void Opt7(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 29, 30))
				{
					AddWayNode(ends, 1);
					Alt3(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Index 0 takes token 29, which orderByItem consumes without touching Sort; index 1 takes
		/// token 30, which sets Sort to Desc.
		/// </summary>
		protected void Alt3(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 29))
					{
						AddWayNode(ends, 0);
						Expect(ends, 29);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 30))
					{
						AddWayNode(ends, 1);
						Expect(ends, 30);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// subQueryExpression's two forms: index 0, on token 37, a query specification; index 1, on
		/// token 33, a whole query expression in brackets closed by token 34, built as
		/// SQLSubQueryExpressions.
		/// </summary>
		protected void Alt4(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 37))
					{
						AddWayNode(ends, 0);
						querySpecificationWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 33))
					{
						AddWayNode(ends, 1);
						Expect(ends, 33);
						queryExpressionWayCalc(ends);
						Expect(ends, 34);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional from-clause, guarded by token 49, which fromClauseWayCalc expects first;
		/// querySpecification fills From when this reads 1.
		/// </summary>
		protected void Opt8(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 49))
				{
					AddWayNode(ends, 1);
					fromClauseWayCalc(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional token 35 followed by a logical expression; querySpecification consumes the
		/// token itself and stores the expression as Where.
		/// </summary>
		protected void Opt9(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 35))
				{
					AddWayNode(ends, 1);
					Expect(ends, 35);
					expressionLogicalWayCalc(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional group-by list opened by token 44; querySpecification fills GroupBy when this
		/// reads 1.
		/// </summary>
		protected void Opt10(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 44))
				{
					AddWayNode(ends, 1);
					groupByListWayCalc(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional token 36 followed by a logical expression, stored by querySpecification as
		/// Having.
		/// </summary>
		protected void Opt11(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 36))
				{
					AddWayNode(ends, 1);
					Expect(ends, 36);
					expressionLogicalWayCalc(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional token 38 followed by a number token 1; selectClause keeps the number token's
		/// text as SkipCount.
		/// </summary>
		protected void Opt12(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 38))
				{
					AddWayNode(ends, 1);
					Expect(ends, 38);
					Expect(ends, 1);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional row-limit prefix: one of tokens 39, 40 or 41 chosen by Alt5, then a token 1
		/// whose text selectClause stores as SelectCount.
		/// </summary>
		protected void Opt13(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 39, 40, 41))
				{
					AddWayNode(ends, 1);
					Alt5(ends);
					Expect(ends, 1);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Index 0 (token 39) becomes the keyword First, 1 (token 40) Limit and 2 (token 41) Middle
		/// in selectClause's SelectRowsType.
		/// </summary>
		protected void Alt5(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 39))
					{
						AddWayNode(ends, 0);
						Expect(ends, 39);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 40))
					{
						AddWayNode(ends, 1);
						Expect(ends, 40);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 41))
					{
						AddWayNode(ends, 2);
						Expect(ends, 41);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Select mode. Alternative 0 consumes nothing and is recorded on every incoming path
		/// without a lookahead check, so the plain reading always stays a candidate beside index 1
		/// (token 32), 2 (token 42) and 3 (token 43). selectClause maps these to a null SelectMode,
		/// All, Distinct and Unique.
		/// </summary>
		protected void Alt6(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					AddWayNode(ends, 0);
					wayPointList2.AddFrom(ends);
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 32))
					{
						AddWayNode(ends, 1);
						Expect(ends, 32);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 42))
					{
						AddWayNode(ends, 2);
						Expect(ends, 42);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 43))
					{
						AddWayNode(ends, 3);
						Expect(ends, 43);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional table source after the from-clause token. The guard is tableSource's start set:
		/// the identifier tokens, 74 for a name whose first part is empty, and 33 for a bracketed
		/// group. A 0 leaves fromClause's SQLFromClause without entries.
		/// </summary>
		protected void Opt14(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 11, 74, 62, 12, 130, 61, 33, 16, 9, 4, 14, 10, 13, 15, 5))
				{
					AddWayNode(ends, 1);
					tableSourceWayCalc(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Repeats token 58 and another AND-level expression; expressionLogical reads one 1 per
		/// extra operand.
		/// </summary>
		protected void Iter4(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				do
				{
					if (CheckLAToken(ends, 58))
					{
						AddWayNode(ends, 1);
						Expect(ends, 58);
						expressionAndWayCalc(ends);
						ListAddWithWayNode(wayPointList, ends, 0);
					}
				}
				while (ends.Count != 0);
				ends.MoveFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Repeats token 26 and another expression in a group-by list, read by groupByList.
		/// </summary>
		protected void Iter5(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				do
				{
					if (CheckLAToken(ends, 26))
					{
						AddWayNode(ends, 1);
						Expect(ends, 26);
						expressionWayCalc(ends);
						ListAddWithWayNode(wayPointList, ends, 0);
					}
				}
				while (ends.Count != 0);
				ends.MoveFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// The whole select list is optional; the long guard set is the start set of a select item.
		/// When this reads 0, selectList returns an empty SQLSelectItems, not null.
		/// </summary>
		protected void Opt15(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 2, 69, 33, 15, 135, 137, 133, 83, 128, 45, 5, 16, 11, 9, 79, 136, 84, 75, 4, 74, 126, 61, 125, 70, 82, 12, 13, 10, 131, 78, 14, 81, 130, 62, 134, 1, 132, 80, 64, 7))
				{
					AddWayNode(ends, 1);
					selectItemWayCalc(ends);
					Iter6(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Repeats token 26 and another select item, read by selectList.
		/// </summary>
		protected void Iter6(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				do
				{
					if (CheckLAToken(ends, 26))
					{
						AddWayNode(ends, 1);
						Expect(ends, 26);
						selectItemWayCalc(ends);
						ListAddWithWayNode(wayPointList, ends, 0);
					}
				}
				while (ends.Count != 0);
				ends.MoveFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Four select-item forms: 0 a lone token 45 (all columns), 1 an alias, token 46 and an
		/// expression, 2 a database object followed by token 47 (all of its columns), and 3 an
		/// expression with an optional alias. Forms 1, 2 and 3 share the identifier start tokens,
		/// so a single identifier opens all three and they are explored side by side.
		/// </summary>
		protected void Alt7(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 45))
					{
						AddWayNode(ends, 0);
						Expect(ends, 45);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 11, 62, 12, 130, 7, 61, 16, 9, 13, 4, 14, 10, 15, 5))
					{
						AddWayNode(ends, 1);
						aliasExpressionWayCalc(ends);
						Expect(ends, 46);
						expressionWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 11, 74, 62, 12, 130, 61, 16, 9, 13, 4, 14, 10, 15, 5))
					{
						AddWayNode(ends, 2);
						dbObjectWayCalc(ends);
						Expect(ends, 47);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 2, 69, 33, 15, 135, 137, 133, 83, 128, 5, 16, 11, 9, 79, 84, 75, 4, 136, 126, 61, 125, 70, 82, 12, 13, 10, 131, 78, 14, 81, 130, 62, 134, 1, 132, 80, 64, 7))
					{
						AddWayNode(ends, 3);
						expressionWayCalc(ends);
						Opt16(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional alias after a select-item expression. The guard is every way an alias can
		/// start: the identifier tokens, 7 for a string literal, or 48. selectItem creates an
		/// SQLAliasExpressionAlias when this reads 1.
		/// </summary>
		protected void Opt16(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 11, 62, 12, 130, 7, 61, 5, 16, 9, 4, 14, 10, 13, 15, 48))
				{
					AddWayNode(ends, 1);
					Opt17(ends);
					aliasExpressionWayCalc(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional token 48 before an alias. The skip copy is marked 0 only when an alias start
		/// follows directly; a 1 makes selectItem consume the token and set AsKeyword.
		/// </summary>
		protected void Opt17(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 11, 62, 12, 130, 7, 61, 16, 9, 13, 4, 14, 10, 15, 5))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 48))
				{
					AddWayNode(ends, 1);
					Expect(ends, 48);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// An alias is an identifier (index 0) or a string literal on token 7 (index 1);
		/// aliasExpression stores either as Alias.
		/// </summary>
		protected void Alt8(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 11, 62, 12, 130, 61, 16, 9, 13, 4, 14, 10, 15, 5))
					{
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 7))
					{
						AddWayNode(ends, 1);
						stringLiteralWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional qualifier parts before the last name of a database object. Each part is an
		/// identifier or nothing, ended by separator token 74; Opt19 and Opt20 nest inside, so at
		/// most three parts precede the final identifier. dbObject reads these nodes in the same
		/// nesting.
		/// </summary>
		protected void Opt18(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				// The skip reading is marked only when an identifier token follows, because
				// dbObjectWayCalc always ends with identifierWayCalc.
				if (CheckLAToken(wayPointList, 11, 62, 12, 130, 61, 16, 9, 13, 4, 14, 10, 15, 5))
				{
					AddWayNode(wayPointList, 0);
				}
				// The taken branch also accepts 74, since the first part may be empty and the
				// separator may come first.
				if (CheckLAToken(ends, 11, 74, 62, 12, 130, 61, 16, 9, 13, 4, 14, 10, 15, 5))
				{
					AddWayNode(ends, 1);
					Opt19(ends);
					Alt11(ends);
					Expect(ends, 74);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Second level of optional qualifier parts; its skip check includes 74 because the part
		/// that follows, Alt10's, may itself be empty.
		/// </summary>
		protected void Opt19(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 11, 74, 62, 12, 130, 61, 16, 9, 13, 4, 14, 10, 15, 5))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 11, 74, 62, 12, 130, 61, 16, 9, 13, 4, 14, 10, 15, 5))
				{
					AddWayNode(ends, 1);
					Opt20(ends);
					Alt10(ends);
					Expect(ends, 74);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Innermost optional qualifier part: Alt9 gives the part and token 74 ends it.
		/// </summary>
		protected void Opt20(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 11, 74, 62, 12, 130, 61, 16, 9, 13, 4, 14, 10, 15, 5))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 11, 74, 62, 12, 130, 61, 16, 9, 13, 4, 14, 10, 15, 5))
				{
					AddWayNode(ends, 1);
					Alt9(ends);
					Expect(ends, 74);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// A qualifier part is an identifier (index 0) or empty when token 74 follows at once
		/// (index 1), which consumes nothing; dbObject inserts an empty identifier for index 1.
		/// Alt10 and Alt11 repeat this shape for the two outer levels.
		/// </summary>
		protected void Alt9(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 11, 62, 12, 130, 61, 16, 9, 13, 4, 14, 10, 15, 5))
					{
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 74))
					{
						AddWayNode(ends, 1);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Same choice as Alt9 for the part read right after Opt20's.
		/// </summary>
		protected void Alt10(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 11, 62, 12, 130, 61, 16, 9, 13, 4, 14, 10, 15, 5))
					{
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 74))
					{
						AddWayNode(ends, 1);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Same choice as Alt9 for the part read just before the final identifier.
		/// </summary>
		protected void Alt11(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 11, 62, 12, 130, 61, 16, 9, 13, 4, 14, 10, 15, 5))
					{
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 74))
					{
						AddWayNode(ends, 1);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Repeats joined tables after the first table source; the guard set is the union of the
		/// start tokens of Alt13's three join forms.
		/// </summary>
		protected void Iter7(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				do
				{
					if (CheckLAToken(ends, 26, 55, 51, 54, 52, 50, 53))
					{
						AddWayNode(ends, 1);
						joinedTableWayCalc(ends);
						ListAddWithWayNode(wayPointList, ends, 0);
					}
				}
				while (ends.Count != 0);
				ends.MoveFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Table-source forms: 0 a bracketed table source (33 ... 34), 1 a table function, that is
		/// a database object, a parameter list in 33 ... 34 and an optional alias, and 2 a plain
		/// database object with an optional alias. Forms 1 and 2 share their start set, so both are
		/// followed and only form 1 goes on to expect 33 after the name.
		/// </summary>
		protected void Alt12(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 33))
					{
						AddWayNode(ends, 0);
						Expect(ends, 33);
						tableSourceWayCalc(ends);
						Expect(ends, 34);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 11, 74, 62, 12, 130, 61, 16, 9, 13, 4, 14, 10, 15, 5))
					{
						AddWayNode(ends, 1);
						dbObjectWayCalc(ends);
						Expect(ends, 33);
						functionParametersListWayCalc(ends);
						Expect(ends, 34);
						Opt21(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 11, 74, 62, 12, 130, 61, 16, 9, 13, 4, 14, 10, 15, 5))
					{
						AddWayNode(ends, 2);
						dbObjectWayCalc(ends);
						Opt22(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional alias after a table function; the guard adds 48 to the identifier tokens
		/// because aliasObject may begin with it.
		/// </summary>
		protected void Opt21(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 11, 62, 12, 130, 61, 5, 16, 9, 4, 14, 10, 13, 15, 48))
				{
					AddWayNode(ends, 1);
					aliasObjectWayCalc(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional alias after a plain table name, read by subTableSource for index 2.
		/// </summary>
		protected void Opt22(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 11, 62, 12, 130, 61, 5, 16, 9, 4, 14, 10, 13, 15, 48))
				{
					AddWayNode(ends, 1);
					aliasObjectWayCalc(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Join forms: 0 token 26 and a table, kept with a null JoinKind; 1 tokens 50 and 51 and a
		/// table, a cross join; 2 a join-type prefix from Alt14, token 51, a table, optional nested
		/// joins from Opt24, token 57 and a logical expression that joinedTable stores as JoinOn.
		/// </summary>
		protected void Alt13(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 26))
					{
						AddWayNode(ends, 0);
						Expect(ends, 26);
						subTableSourceWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 50))
					{
						AddWayNode(ends, 1);
						Expect(ends, 50);
						Expect(ends, 51);
						subTableSourceWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 53, 51, 54, 52, 55))
					{
						AddWayNode(ends, 2);
						Alt14(ends);
						Expect(ends, 51);
						subTableSourceWayCalc(ends);
						Opt24(ends);
						Expect(ends, 57);
						expressionLogicalWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Index 0 is an explicit join type from Alt15. Index 1 consumes nothing and only checks
		/// that token 51 comes next; joinedTable then uses an inner join kind and leaves 51 to
		/// Alt13's own Expect.
		/// </summary>
		protected void Alt14(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 53, 54, 52, 55))
					{
						AddWayNode(ends, 0);
						Alt15(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 51))
					{
						AddWayNode(ends, 1);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Index 0, token 52, maps to an inner join; index 1 is a direction from Alt16 followed by
		/// Opt23.
		/// </summary>
		protected void Alt15(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 52))
					{
						AddWayNode(ends, 0);
						Expect(ends, 52);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 53, 54, 55))
					{
						AddWayNode(ends, 1);
						Alt16(ends);
						Opt23(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Index 0 (token 53) becomes a Left join kind, 1 (token 54) Right and 2 (token 55) Full in
		/// joinedTable.
		/// </summary>
		protected void Alt16(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 53))
					{
						AddWayNode(ends, 0);
						Expect(ends, 53);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 54))
					{
						AddWayNode(ends, 1);
						Expect(ends, 54);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 55))
					{
						AddWayNode(ends, 2);
						Expect(ends, 55);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional token 56 after a direction; joinedTable sets Outer when this reads 1. The skip
		/// copy is marked only when 51 follows, the token Alt13 expects next.
		/// </summary>
		protected void Opt23(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 51))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 56))
				{
					AddWayNode(ends, 1);
					Expect(ends, 56);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional run of nested joins before token 57. Skipping is marked only when 57 follows;
		/// when this reads 1, joinedTable puts the table and these joins into one SQLFromGroup.
		/// </summary>
		protected void Opt24(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 57))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 26, 55, 51, 54, 52, 50, 53))
				{
					AddWayNode(ends, 1);
					joinedTableWayCalc(ends);
					Iter8(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Further nested joins after Opt24's first one. Only the exit before any repetition is
		/// checked for a following 57; exits after a repetition are added by ListAddWithWayNode
		/// without a check.
		/// </summary>
		protected void Iter8(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 57))
				{
					AddWayNode(wayPointList, 0);
				}
				do
				{
					if (CheckLAToken(ends, 26, 55, 51, 54, 52, 50, 53))
					{
						AddWayNode(ends, 1);
						joinedTableWayCalc(ends);
						ListAddWithWayNode(wayPointList, ends, 0);
					}
				}
				while (ends.Count != 0);
				ends.MoveFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// A function's parameter list is wholly optional; when this reads 0,
		/// functionParametersList leaves parameters null rather than creating an empty list.
		/// </summary>
		protected void Opt25(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 2, 69, 33, 15, 135, 137, 133, 83, 128, 5, 16, 11, 9, 79, 84, 75, 4, 136, 126, 61, 125, 70, 82, 12, 13, 10, 131, 78, 14, 81, 130, 62, 134, 1, 132, 80, 64, 7))
				{
					AddWayNode(ends, 1);
					expressionWayCalc(ends);
					Iter9(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Repeats token 26 and another parameter expression.
		/// </summary>
		protected void Iter9(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				do
				{
					if (CheckLAToken(ends, 26))
					{
						AddWayNode(ends, 1);
						Expect(ends, 26);
						expressionWayCalc(ends);
						ListAddWithWayNode(wayPointList, ends, 0);
					}
				}
				while (ends.Count != 0);
				ends.MoveFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional token 48 before an object alias, skip marked only when an identifier follows; a
		/// 1 makes aliasObject consume it and set AsKeyword.
		/// </summary>
		protected void Opt26(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 11, 62, 12, 130, 61, 16, 9, 13, 4, 14, 10, 15, 5))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 48))
				{
					AddWayNode(ends, 1);
					Expect(ends, 48);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Repeats token 26 and another expression for expressionList, the value list used by the
		/// set form of In.
		/// </summary>
		protected void Iter10(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				do
				{
					if (CheckLAToken(ends, 26))
					{
						AddWayNode(ends, 1);
						Expect(ends, 26);
						expressionWayCalc(ends);
						ListAddWithWayNode(wayPointList, ends, 0);
					}
				}
				while (ends.Count != 0);
				ends.MoveFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Repeats token 59 and another NOT-level expression; expressionAnd reads one 1 per extra
		/// operand.
		/// </summary>
		protected void Iter11(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				do
				{
					if (CheckLAToken(ends, 59))
					{
						AddWayNode(ends, 1);
						Expect(ends, 59);
						expressionNotWayCalc(ends);
						ListAddWithWayNode(wayPointList, ends, 0);
					}
				}
				while (ends.Count != 0);
				ends.MoveFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// NOT level: index 0 is token 60 followed by another NOT-level expression, index 1 a
		/// logical term.
		/// </summary>
		protected void Alt17(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					// CheckLA2NotToken withholds the prefix reading when the token after 60 is 17,
					// 18 or 19. Such a 60 is left to the logical-term branch, where Alt20's Opt28,
					// Opt30 and Opt31 accept 60 right before 17, 18 and 19.
					if (CheckLA2NotToken(ends, 17, 18, 19))
					{
						if (CheckLAToken(ends, 60))
						{
							AddWayNode(ends, 0);
							Expect(ends, 60);
							expressionNotWayCalc(ends);
							wayPointList2.AddFrom(ends);
						}
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 2, 69, 33, 60, 15, 83, 145, 137, 133, 142, 128, 5, 10, 11, 144, 80, 9, 79, 134, 19, 46, 17, 75, 4, 63, 136, 126, 61, 125, 81, 70, 82, 12, 13, 146, 131, 143, 16, 78, 14, 135, 66, 84, 62, 147, 130, 1, 132, 18, 141, 148, 64, 7))
					{
						AddWayNode(ends, 1);
						expressionLogicalTermWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Logical-term forms: 0 a bracketed logical expression, 1 an optional left operand from
		/// Alt19 followed by a predicate from Alt20, and 2 token 66 with a sub-select in 33 ... 34,
		/// built as SQLExpressionExists. Token 33 is in the sets of both 0 and 1, since an
		/// expression can also open with a bracket, so both readings are followed.
		/// </summary>
		protected void Alt18(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 33))
					{
						AddWayNode(ends, 0);
						Expect(ends, 33);
						expressionLogicalWayCalc(ends);
						Expect(ends, 34);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 2, 69, 16, 141, 60, 15, 83, 145, 79, 137, 133, 142, 128, 5, 10, 11, 144, 9, 33, 134, 19, 46, 17, 75, 4, 63, 136, 126, 61, 125, 81, 70, 82, 12, 13, 146, 143, 131, 78, 14, 135, 84, 62, 147, 130, 1, 132, 18, 80, 148, 64, 7))
					{
						AddWayNode(ends, 1);
						Alt19(ends);
						Alt20(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 66))
					{
						AddWayNode(ends, 2);
						Expect(ends, 66);
						Expect(ends, 33);
						subSelectStatementWayCalc(ends);
						Expect(ends, 34);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Left operand of a predicate. Index 0 is offered only when fStrictLogicalExpressions is
		/// false and the next token can start a predicate; it consumes nothing, and
		/// expressionLogicalTerm then leaves ei null, a predicate with no left side. Index 1 parses
		/// an expression.
		/// </summary>
		protected void Alt19(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					// Both conditions must hold; in strict mode every predicate needs an explicit
					// left expression.
					if (!fStrictLogicalExpressions && CheckLAToken(ends, 141, 60, 19, 46, 148, 145, 144, 146, 63, 143, 17, 18, 147, 142))
					{
						AddWayNode(ends, 0);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 2, 69, 33, 15, 135, 137, 133, 83, 128, 5, 16, 11, 9, 79, 84, 75, 4, 136, 126, 61, 125, 70, 82, 12, 13, 10, 131, 78, 14, 81, 130, 62, 134, 1, 132, 80, 64, 7))
					{
						AddWayNode(ends, 1);
						expressionWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Predicate after the left operand: 0 token 46 then 61 or 62, only in non-strict mode; 1 a
		/// comparison operator and a right side; 2 token 63, optional 60, token 64 (is-null); 3
		/// optional 60, 17, expression, optional escape (like); 4 optional 60, 18, expression, 59,
		/// expression (between); 5 optional 60, 19, 33, list or sub-select, 34 (in). When 60 comes
		/// next, alternatives 3, 4 and 5 all start.
		/// </summary>
		protected void Alt20(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					// Alternative 0 is left out entirely when fStrictLogicalExpressions is true;
					// 46 can still start alternative 1, because Alt24 lists it as a comparison
					// operator.
					if (!fStrictLogicalExpressions)
					{
						if (CheckLAToken(ends, 46))
						{
							AddWayNode(ends, 0);
							Expect(ends, 46);
							Alt21(ends);
							wayPointList2.AddFrom(ends);
						}
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 141, 46, 148, 145, 144, 146, 143, 147, 142))
					{
						AddWayNode(ends, 1);
						comparisonOperatorWayCalc(ends);
						Alt22(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 63))
					{
						AddWayNode(ends, 2);
						Expect(ends, 63);
						Opt27(ends);
						Expect(ends, 64);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 60, 17))
					{
						AddWayNode(ends, 3);
						Opt28(ends);
						Expect(ends, 17);
						expressionWayCalc(ends);
						Opt29(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 60, 18))
					{
						AddWayNode(ends, 4);
						Opt30(ends);
						Expect(ends, 18);
						expressionWayCalc(ends);
						Expect(ends, 59);
						expressionWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 60, 19))
					{
						AddWayNode(ends, 5);
						Opt31(ends);
						Expect(ends, 19);
						Expect(ends, 33);
						Alt23(ends);
						Expect(ends, 34);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Index 0 (token 61) becomes the keyword True and 1 (token 62) False;
		/// expressionLogicalTerm compares ei to it with an "=" operator.
		/// </summary>
		protected void Alt21(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 61))
					{
						AddWayNode(ends, 0);
						Expect(ends, 61);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 62))
					{
						AddWayNode(ends, 1);
						Expect(ends, 62);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Right side of a comparison: an expression (0) or, when 32, 68 or 67 comes next, a
		/// quantified comparison against a sub-select (1).
		/// </summary>
		protected void Alt22(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 2, 69, 33, 15, 135, 137, 133, 83, 128, 5, 16, 11, 9, 79, 84, 75, 4, 136, 126, 61, 125, 70, 82, 12, 13, 10, 131, 78, 14, 81, 130, 62, 134, 1, 132, 80, 64, 7))
					{
						AddWayNode(ends, 0);
						expressionWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 32, 68, 67))
					{
						AddWayNode(ends, 1);
						expressionCompWithSetWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional token 60 between 63 and 64; the skip is marked only when 64 follows. A 1 sets
		/// HaveNot on the is-null node.
		/// </summary>
		protected void Opt27(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 64))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 60))
				{
					AddWayNode(ends, 1);
					Expect(ends, 60);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional 60 before token 17, skip marked only when 17 follows; a 1 sets HaveNot on the
		/// like node.
		/// </summary>
		protected void Opt28(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 17))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 60))
				{
					AddWayNode(ends, 1);
					Expect(ends, 60);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional token 65 and an expression after the like pattern, stored as Escape.
		/// </summary>
		protected void Opt29(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 65))
				{
					AddWayNode(ends, 1);
					Expect(ends, 65);
					expressionWayCalc(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional 60 before token 18, skip marked only when 18 follows; a 1 sets HaveNot on the
		/// between node.
		/// </summary>
		protected void Opt30(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 18))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 60))
				{
					AddWayNode(ends, 1);
					Expect(ends, 60);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional 60 before token 19, skip marked only when 19 follows; a 1 sets HaveNot on the
		/// in node.
		/// </summary>
		protected void Opt31(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 19))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 60))
				{
					AddWayNode(ends, 1);
					Expect(ends, 60);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Contents of the in brackets: a sub-select when 37 or 33 follows (0) or an expression
		/// list (1). Both may start on 33, so both are followed until one fails.
		/// </summary>
		protected void Alt23(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 37, 33))
					{
						AddWayNode(ends, 0);
						subSelectStatementWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 2, 69, 33, 15, 135, 137, 133, 83, 128, 5, 16, 11, 9, 79, 84, 75, 4, 136, 126, 61, 125, 70, 82, 12, 13, 10, 131, 78, 14, 81, 130, 62, 134, 1, 132, 80, 64, 7))
					{
						AddWayNode(ends, 1);
						expressionListWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Nine comparison operator tokens, one alternative each. comparisonOperator consumes
		/// whichever token was recorded and builds SQLOperator from its text, so the index only has
		/// to fall within range.
		/// </summary>
		protected void Alt24(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 46))
					{
						AddWayNode(ends, 0);
						Expect(ends, 46);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 141))
					{
						AddWayNode(ends, 1);
						Expect(ends, 141);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 142))
					{
						AddWayNode(ends, 2);
						Expect(ends, 142);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 143))
					{
						AddWayNode(ends, 3);
						Expect(ends, 143);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 144))
					{
						AddWayNode(ends, 4);
						Expect(ends, 144);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 145))
					{
						AddWayNode(ends, 5);
						Expect(ends, 145);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 146))
					{
						AddWayNode(ends, 6);
						Expect(ends, 146);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 147))
					{
						AddWayNode(ends, 7);
						Expect(ends, 147);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 148))
					{
						AddWayNode(ends, 8);
						Expect(ends, 148);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Quantifier: index 0 (token 32) maps to SQLCompareWithSet.All, 1 (token 67) to Some and 2
		/// (token 68) to Any in expressionCompWithSet.
		/// </summary>
		protected void Alt25(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 32))
					{
						AddWayNode(ends, 0);
						Expect(ends, 32);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 67))
					{
						AddWayNode(ends, 1);
						Expect(ends, 67);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 68))
					{
						AddWayNode(ends, 2);
						Expect(ends, 68);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Repeats a binary operator from Alt26 and another unary expression;
		/// expressionOperatorBinary reads one 1 per operator.
		/// </summary>
		protected void Iter12(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				do
				{
					if (CheckLAToken(ends, 45, 69, 70, 72, 71))
					{
						AddWayNode(ends, 1);
						Alt26(ends);
						expressionUnaryWayCalc(ends);
						ListAddWithWayNode(wayPointList, ends, 0);
					}
				}
				while (ends.Count != 0);
				ends.MoveFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Five binary operator tokens; expressionOperatorBinary takes the operator's text from the
		/// consumed token, not from this index.
		/// </summary>
		protected void Alt26(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 69))
					{
						AddWayNode(ends, 0);
						Expect(ends, 69);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 70))
					{
						AddWayNode(ends, 1);
						Expect(ends, 70);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 45))
					{
						AddWayNode(ends, 2);
						Expect(ends, 45);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 71))
					{
						AddWayNode(ends, 3);
						Expect(ends, 71);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 72))
					{
						AddWayNode(ends, 4);
						Expect(ends, 72);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Unary level: 0 a prefix token 70 or 69 from Alt28 and another unary expression, 1 a term
		/// with postfix operators. Alternative 1's set lacks 69 and 70, so a leading 69 or 70 can
		/// only be read as a prefix.
		/// </summary>
		protected void Alt27(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 70, 69))
					{
						AddWayNode(ends, 0);
						Alt28(ends);
						expressionUnaryWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 2, 130, 33, 15, 135, 137, 133, 83, 128, 5, 16, 11, 9, 79, 84, 75, 4, 136, 126, 61, 125, 82, 12, 13, 10, 131, 78, 14, 81, 62, 134, 1, 132, 80, 64, 7))
					{
						AddWayNode(ends, 1);
						expressionPostfixOperatorWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Index 0 is token 70 and 1 token 69; expressionUnary keeps the consumed text as the
		/// prefix operator.
		/// </summary>
		protected void Alt28(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 70))
					{
						AddWayNode(ends, 0);
						Expect(ends, 70);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 69))
					{
						AddWayNode(ends, 1);
						Expect(ends, 69);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Repeats postfix operators from Alt29 after a term; expressionPostfixOperator reads one 1
		/// per operator.
		/// </summary>
		protected void Iter13(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				do
				{
					if (CheckLAToken(ends, 76, 74, 73))
					{
						AddWayNode(ends, 1);
						Alt29(ends);
						ListAddWithWayNode(wayPointList, ends, 0);
					}
				}
				while (ends.Count != 0);
				ends.MoveFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Postfix forms: 0 token 73 and a type, a cast operator; 1 token 74 and a member from
		/// Alt30; 2 the five tokens 76, 1, 26, 1, 77, whose two number tokens become First and Last
		/// of InformixSQLSubstringOperator.
		/// </summary>
		protected void Alt29(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 73))
					{
						AddWayNode(ends, 0);
						Expect(ends, 73);
						SQLTypeWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 74))
					{
						AddWayNode(ends, 1);
						Expect(ends, 74);
						Alt30(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 76))
					{
						AddWayNode(ends, 2);
						Expect(ends, 76);
						Expect(ends, 1);
						Expect(ends, 26);
						Expect(ends, 1);
						Expect(ends, 77);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Member after token 74: an identifier (0), token 75 only when IsIDS(0) is true (1, stored
		/// as the keyword RowId), or token 45 (2), for which expressionPostfixOperator keeps a null
		/// name.
		/// </summary>
		protected void Alt30(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 11, 62, 12, 130, 61, 16, 9, 13, 4, 14, 10, 15, 5))
					{
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (IsIDS(0) && CheckLAToken(ends, 75))
					{
						AddWayNode(ends, 1);
						Expect(ends, 75);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 45))
					{
						AddWayNode(ends, 2);
						Expect(ends, 45);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Twelve term forms, in the order expressionTerm switches on: cast, column, case,
		/// constructor, collection sub-query, constant, statement local variable, function call,
		/// bracketed sub-select, bracketed expression, parameter after 78 and parameter after 79.
		/// Column, local variable and function call share the identifier tokens, and constant's set
		/// contains them too, so one identifier opens several forms at once. Forms 3 and 4 are
		/// offered only when IsIDS(0) is true.
		/// </summary>
		protected void Alt31(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 128))
					{
						AddWayNode(ends, 0);
						castExpressionWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 11, 75, 62, 12, 130, 61, 16, 9, 13, 4, 14, 10, 15, 5))
					{
						AddWayNode(ends, 1);
						Alt32(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 84))
					{
						AddWayNode(ends, 2);
						caseFunctionWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (IsIDS(0) && CheckLAToken(ends, 80, 83, 82, 81))
					{
						AddWayNode(ends, 3);
						constructorExpressionWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (IsIDS(0))
					{
						if (CheckLAToken(ends, 82))
						{
							AddWayNode(ends, 4);
							collectionSubqueryWayCalc(ends);
							wayPointList2.AddFrom(ends);
						}
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 136, 130, 5, 13, 12, 64, 14, 126, 16, 132, 1, 61, 15, 4, 2, 131, 134, 62, 125, 137, 135, 10, 133, 9, 7, 11))
					{
						AddWayNode(ends, 5);
						constantWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 11, 62, 12, 130, 61, 16, 9, 13, 4, 14, 10, 15, 5))
					{
						AddWayNode(ends, 6);
						statementLocalVariableWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 11, 62, 12, 130, 61, 16, 9, 13, 4, 14, 10, 15, 5))
					{
						AddWayNode(ends, 7);
						SQLFunctionWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 33))
					{
						AddWayNode(ends, 8);
						Expect(ends, 33);
						subSelectStatementWayCalc(ends);
						Expect(ends, 34);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 33))
					{
						AddWayNode(ends, 9);
						Expect(ends, 33);
						expressionWayCalc(ends);
						Expect(ends, 34);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 78))
					{
						AddWayNode(ends, 10);
						Expect(ends, 78);
						Opt32(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 79))
					{
						AddWayNode(ends, 11);
						Expect(ends, 79);
						Alt33(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Column reference: an identifier (0) or token 75 (1), which expressionTerm stores as the
		/// keyword RowId. Unlike Alt30, 75 is accepted here without the IsIDS(0) check.
		/// </summary>
		protected void Alt32(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 11, 62, 12, 130, 61, 16, 9, 13, 4, 14, 10, 15, 5))
					{
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 75))
					{
						AddWayNode(ends, 1);
						Expect(ends, 75);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional number token 1 after parameter token 78; its text becomes the parameter's Name.
		/// </summary>
		protected void Opt32(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 1))
				{
					AddWayNode(ends, 1);
					Expect(ends, 1);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Name after token 79: an identifier (0) or a number token 1 (1).
		/// </summary>
		protected void Alt33(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 11, 62, 12, 130, 61, 16, 9, 13, 4, 14, 10, 15, 5))
					{
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 1))
					{
						AddWayNode(ends, 1);
						Expect(ends, 1);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Type: a user type name, offered only when IsIDS(0) is true (0), or a built-in type from
		/// Alt35 (1).
		/// </summary>
		protected void Alt34(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (IsIDS(0) && CheckLAToken(ends, 11, 62, 12, 130, 61, 16, 9, 13, 4, 14, 10, 15, 5))
					{
						AddWayNode(ends, 0);
						SQLTypeUserWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 108, 105, 96, 110, 100, 99, 111, 112, 97, 116, 119, 80, 122, 118, 82, 104, 123, 107, 114, 124, 125, 109, 98, 106, 101, 121, 103, 81, 102, 126, 113, 115, 83))
					{
						AddWayNode(ends, 1);
						Alt35(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Built-in type groups, matching SQLType's inner switch: 0 single-keyword types, 1 types
		/// with an optional (n), 2 types with an optional (p) or (p, s), 3 interval and datetime
		/// types with a qualifier range, 4 a row type of named fields, and 5 a collection type
		/// around one element type; 4 and 5 only when IsIDS(0) is true. Token 110 is in the sets of
		/// groups 1 and 2, so both are followed.
		/// </summary>
		protected void Alt35(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 96, 107, 106, 100, 99, 98, 97, 102, 101, 104, 108, 105, 103))
					{
						AddWayNode(ends, 0);
						Alt36(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 111, 113, 109, 112, 110, 114, 115, 116))
					{
						AddWayNode(ends, 1);
						Alt37(ends);
						Opt33(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 119, 110, 124, 121, 118, 122, 123))
					{
						AddWayNode(ends, 2);
						Alt38(ends);
						Opt34(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 125, 126))
					{
						AddWayNode(ends, 3);
						Alt39(ends);
						// First qualifier, optional (n), token 127, second qualifier and optional
						// (n); SQLType renders this as the two qualifiers joined by To.
						SQLDateTimeQualifierWayCalc(ends);
						Opt36(ends);
						Expect(ends, 127);
						SQLDateTimeQualifierWayCalc(ends);
						Opt37(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (IsIDS(0))
					{
						if (CheckLAToken(ends, 80))
						{
							AddWayNode(ends, 4);
							Expect(ends, 80);
							Expect(ends, 33);
							identifierWayCalc(ends);
							SQLTypeWayCalc(ends);
							Iter14(ends);
							Expect(ends, 34);
							wayPointList2.AddFrom(ends);
						}
					}
					ends.CopyFrom(wayPointList);
					if (IsIDS(0) && CheckLAToken(ends, 83, 82, 81))
					{
						AddWayNode(ends, 5);
						Alt40(ends);
						Expect(ends, 33);
						SQLTypeWayCalc(ends);
						Expect(ends, 34);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Thirteen single-keyword types; SQLType maps index 0 to Int through 12 to Collection, and
		/// indices 9 to 12 are offered only when IsIDS(0) is true.
		/// </summary>
		protected void Alt36(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 96))
					{
						AddWayNode(ends, 0);
						Expect(ends, 96);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 97))
					{
						AddWayNode(ends, 1);
						Expect(ends, 97);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 98))
					{
						AddWayNode(ends, 2);
						Expect(ends, 98);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 99))
					{
						AddWayNode(ends, 3);
						Expect(ends, 99);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 100))
					{
						AddWayNode(ends, 4);
						Expect(ends, 100);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 101))
					{
						AddWayNode(ends, 5);
						Expect(ends, 101);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 102))
					{
						AddWayNode(ends, 6);
						Expect(ends, 102);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 103))
					{
						AddWayNode(ends, 7);
						Expect(ends, 103);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 104))
					{
						AddWayNode(ends, 8);
						Expect(ends, 104);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (IsIDS(0))
					{
						if (CheckLAToken(ends, 105))
						{
							AddWayNode(ends, 9);
							Expect(ends, 105);
							wayPointList2.AddFrom(ends);
						}
					}
					ends.CopyFrom(wayPointList);
					if (IsIDS(0))
					{
						if (CheckLAToken(ends, 106))
						{
							AddWayNode(ends, 10);
							Expect(ends, 106);
							wayPointList2.AddFrom(ends);
						}
					}
					ends.CopyFrom(wayPointList);
					if (IsIDS(0))
					{
						if (CheckLAToken(ends, 107))
						{
							AddWayNode(ends, 11);
							Expect(ends, 107);
							wayPointList2.AddFrom(ends);
						}
					}
					ends.CopyFrom(wayPointList);
					if (IsIDS(0))
					{
						if (CheckLAToken(ends, 108))
						{
							AddWayNode(ends, 12);
							Expect(ends, 108);
							wayPointList2.AddFrom(ends);
						}
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Index 0 Char through 7 Double Precision, which consumes tokens 116 and 117; index 3,
		/// LVarChar, only when IsIDS(0) is true.
		/// </summary>
		protected void Alt37(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 109))
					{
						AddWayNode(ends, 0);
						Expect(ends, 109);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 110))
					{
						AddWayNode(ends, 1);
						Expect(ends, 110);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 111))
					{
						AddWayNode(ends, 2);
						Expect(ends, 111);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (IsIDS(0))
					{
						if (CheckLAToken(ends, 112))
						{
							AddWayNode(ends, 3);
							Expect(ends, 112);
							wayPointList2.AddFrom(ends);
						}
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 113))
					{
						AddWayNode(ends, 4);
						Expect(ends, 113);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 114))
					{
						AddWayNode(ends, 5);
						Expect(ends, 114);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 115))
					{
						AddWayNode(ends, 6);
						Expect(ends, 115);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 116))
					{
						AddWayNode(ends, 7);
						Expect(ends, 116);
						Expect(ends, 117);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional 33, number token 1 and 34; SQLType emits "(" n ")" when this reads 1.
		/// </summary>
		protected void Opt33(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 33))
				{
					AddWayNode(ends, 1);
					Expect(ends, 33);
					Expect(ends, 1);
					Expect(ends, 34);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Index 0 NVarChar through 6 Money; index 2 takes tokens 110 and 120 for Character
		/// Varying, which is why Alt37's Character shares token 110 with it.
		/// </summary>
		protected void Alt38(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 118))
					{
						AddWayNode(ends, 0);
						Expect(ends, 118);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 119))
					{
						AddWayNode(ends, 1);
						Expect(ends, 119);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 110))
					{
						AddWayNode(ends, 2);
						Expect(ends, 110);
						Expect(ends, 120);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 121))
					{
						AddWayNode(ends, 3);
						Expect(ends, 121);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 122))
					{
						AddWayNode(ends, 4);
						Expect(ends, 122);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 123))
					{
						AddWayNode(ends, 5);
						Expect(ends, 123);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 124))
					{
						AddWayNode(ends, 6);
						Expect(ends, 124);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional precision in brackets, with Opt35 for a second number after token 26.
		/// </summary>
		protected void Opt34(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 33))
				{
					AddWayNode(ends, 1);
					Expect(ends, 33);
					Expect(ends, 1);
					Opt35(ends);
					Expect(ends, 34);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional token 26 and a second number; the skip is marked only when 34 follows. SQLType
		/// emits "," and the number when this reads 1.
		/// </summary>
		protected void Opt35(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 34))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 26))
				{
					AddWayNode(ends, 1);
					Expect(ends, 26);
					Expect(ends, 1);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Index 0 (token 125) is Interval and 1 (token 126) DateTime in SQLType.
		/// </summary>
		protected void Alt39(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 125))
					{
						AddWayNode(ends, 0);
						Expect(ends, 125);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 126))
					{
						AddWayNode(ends, 1);
						Expect(ends, 126);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional (n) after the first qualifier; the skip is marked only when 127 follows, the
		/// token expected next.
		/// </summary>
		protected void Opt36(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 127))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 33))
				{
					AddWayNode(ends, 1);
					Expect(ends, 33);
					Expect(ends, 1);
					Expect(ends, 34);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional (n) after the second qualifier, with no check on what follows.
		/// </summary>
		protected void Opt37(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 33))
				{
					AddWayNode(ends, 1);
					Expect(ends, 33);
					Expect(ends, 1);
					Expect(ends, 34);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Further 26, name and type fields of a row type. Only the exit before any field is
		/// checked for a following 34; later exits are added unchecked.
		/// </summary>
		protected void Iter14(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 34))
				{
					AddWayNode(wayPointList, 0);
				}
				do
				{
					if (CheckLAToken(ends, 26))
					{
						AddWayNode(ends, 1);
						Expect(ends, 26);
						identifierWayCalc(ends);
						SQLTypeWayCalc(ends);
						ListAddWithWayNode(wayPointList, ends, 0);
					}
				}
				while (ends.Count != 0);
				ends.MoveFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Collection type kind: index 0 (token 81) Set, 1 (82) MultiSet, 2 (83) List.
		/// </summary>
		protected void Alt40(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 81))
					{
						AddWayNode(ends, 0);
						Expect(ends, 81);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 82))
					{
						AddWayNode(ends, 1);
						Expect(ends, 82);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 83))
					{
						AddWayNode(ends, 2);
						Expect(ends, 83);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Case forms: 0 a value expression, then 85 test 86 result pairs with Iter15 for more; 1
		/// no value, with logical tests in the 85 ... 86 pairs and Iter16 for more. caseFunction
		/// stores Value only for index 0.
		/// </summary>
		protected void Alt41(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 2, 69, 33, 15, 135, 137, 133, 83, 128, 5, 16, 11, 9, 79, 84, 75, 4, 136, 126, 61, 125, 70, 82, 12, 13, 10, 131, 78, 14, 81, 130, 62, 134, 1, 132, 80, 64, 7))
					{
						AddWayNode(ends, 0);
						expressionWayCalc(ends);
						Expect(ends, 85);
						expressionWayCalc(ends);
						Expect(ends, 86);
						expressionWayCalc(ends);
						Iter15(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 85))
					{
						AddWayNode(ends, 1);
						Expect(ends, 85);
						expressionLogicalWayCalc(ends);
						Expect(ends, 86);
						expressionWayCalc(ends);
						Iter16(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Extra 85 ... 86 pairs of the value form; only the exit before any extra pair is checked
		/// for 88 or 87.
		/// </summary>
		protected void Iter15(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 88, 87))
				{
					AddWayNode(wayPointList, 0);
				}
				do
				{
					if (CheckLAToken(ends, 85))
					{
						AddWayNode(ends, 1);
						Expect(ends, 85);
						expressionWayCalc(ends);
						Expect(ends, 86);
						expressionWayCalc(ends);
						ListAddWithWayNode(wayPointList, ends, 0);
					}
				}
				while (ends.Count != 0);
				ends.MoveFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Extra 85 ... 86 pairs of the searched form, with a logical test; only the exit before
		/// any extra pair is checked for 88 or 87.
		/// </summary>
		protected void Iter16(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 88, 87))
				{
					AddWayNode(wayPointList, 0);
				}
				do
				{
					if (CheckLAToken(ends, 85))
					{
						AddWayNode(ends, 1);
						Expect(ends, 85);
						expressionLogicalWayCalc(ends);
						Expect(ends, 86);
						expressionWayCalc(ends);
						ListAddWithWayNode(wayPointList, ends, 0);
					}
				}
				while (ends.Count != 0);
				ends.MoveFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional token 87 and an expression, stored as ElseExpression; the skip is marked only
		/// when 88 follows, the token caseFunction consumes last.
		/// </summary>
		protected void Opt38(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 88))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 87))
				{
					AddWayNode(ends, 1);
					Expect(ends, 87);
					expressionWayCalc(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Constructor name: index 0 (token 80) Row, 1 (81) Set, 2 (82) MultiSet, 3 (83) List.
		/// </summary>
		protected void Alt42(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 80))
					{
						AddWayNode(ends, 0);
						Expect(ends, 80);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 81))
					{
						AddWayNode(ends, 1);
						Expect(ends, 81);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 82))
					{
						AddWayNode(ends, 2);
						Expect(ends, 82);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 83))
					{
						AddWayNode(ends, 3);
						Expect(ends, 83);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Extra 26 and expression items of a constructor; only the exit before any item is checked
		/// for a following 34.
		/// </summary>
		protected void Iter17(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 34))
				{
					AddWayNode(wayPointList, 0);
				}
				do
				{
					if (CheckLAToken(ends, 26))
					{
						AddWayNode(ends, 1);
						Expect(ends, 26);
						expressionWayCalc(ends);
						ListAddWithWayNode(wayPointList, ends, 0);
					}
				}
				while (ends.Count != 0);
				ends.MoveFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Constant forms in constant's switch order: 0 token 131 with an optional qualifier range;
		/// 1 and 2 tokens 132 and 133, only when IsIDS(0) is true; 3 to 6 tokens 134 to 137; 7 a
		/// string literal; 8 and 9 number tokens 1 and 2, each with an optional 138 qualifier; 10 a
		/// datetime literal after 126; 11 an interval literal after 125; 12 a sequence reference,
		/// only when IsIDS(0) is true; 13 token 64, Null.
		/// </summary>
		protected void Alt43(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 131))
					{
						AddWayNode(ends, 0);
						Expect(ends, 131);
						Opt39(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (IsIDS(0))
					{
						if (CheckLAToken(ends, 132))
						{
							AddWayNode(ends, 1);
							Expect(ends, 132);
							wayPointList2.AddFrom(ends);
						}
					}
					ends.CopyFrom(wayPointList);
					if (IsIDS(0))
					{
						if (CheckLAToken(ends, 133))
						{
							AddWayNode(ends, 2);
							Expect(ends, 133);
							wayPointList2.AddFrom(ends);
						}
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 134))
					{
						AddWayNode(ends, 3);
						Expect(ends, 134);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 135))
					{
						AddWayNode(ends, 4);
						Expect(ends, 135);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 136))
					{
						AddWayNode(ends, 5);
						Expect(ends, 136);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 137))
					{
						AddWayNode(ends, 6);
						Expect(ends, 137);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 7))
					{
						AddWayNode(ends, 7);
						stringLiteralWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 1))
					{
						AddWayNode(ends, 8);
						Expect(ends, 1);
						Opt41(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 2))
					{
						AddWayNode(ends, 9);
						Expect(ends, 2);
						Opt42(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 126))
					{
						AddWayNode(ends, 10);
						Expect(ends, 126);
						Expect(ends, 33);
						Alt44(ends);
						Expect(ends, 34);
						SQLDateTimeQualifierWayCalc(ends);
						Expect(ends, 127);
						SQLDateTimeQualifierWayCalc(ends);
						Opt53(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 125))
					{
						AddWayNode(ends, 11);
						Expect(ends, 125);
						Expect(ends, 33);
						Alt50(ends);
						Alt51(ends);
						Expect(ends, 34);
						SQLDateTimeQualifierWayCalc(ends);
						Opt58(ends);
						Expect(ends, 127);
						SQLDateTimeQualifierWayCalc(ends);
						Opt59(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (IsIDS(0) && CheckLAToken(ends, 11, 62, 12, 130, 61, 16, 9, 13, 4, 14, 10, 15, 5))
					{
						AddWayNode(ends, 12);
						Opt60(ends);
						identifierWayCalc(ends);
						Expect(ends, 74);
						Alt54(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 64))
					{
						AddWayNode(ends, 13);
						Expect(ends, 64);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional qualifier, 127, qualifier and optional (n) after token 131; the guard is the
		/// seven qualifier tokens of Alt57.
		/// </summary>
		protected void Opt39(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 91, 90, 89, 94, 93, 95, 92))
				{
					AddWayNode(ends, 1);
					SQLDateTimeQualifierWayCalc(ends);
					Expect(ends, 127);
					SQLDateTimeQualifierWayCalc(ends);
					Opt40(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional (n) closing Opt39's qualifier range.
		/// </summary>
		protected void Opt40(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 33))
				{
					AddWayNode(ends, 1);
					Expect(ends, 33);
					Expect(ends, 1);
					Expect(ends, 34);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional token 138 and a qualifier after number token 1; constant renders it as Units
		/// followed by the qualifier.
		/// </summary>
		protected void Opt41(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 138))
				{
					AddWayNode(ends, 1);
					Expect(ends, 138);
					SQLDateTimeQualifierWayCalc(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Same as Opt41 after number token 2.
		/// </summary>
		protected void Opt42(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 138))
				{
					AddWayNode(ends, 1);
					Expect(ends, 138);
					SQLDateTimeQualifierWayCalc(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Contents of a datetime literal's brackets: a lone token 2 (0), or token 1 followed by
		/// one of Alt45's continuations (1).
		/// </summary>
		protected void Alt44(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 2))
					{
						AddWayNode(ends, 0);
						Expect(ends, 2);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 1))
					{
						AddWayNode(ends, 1);
						Expect(ends, 1);
						Alt45(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Continuations after the first number of a datetime literal, matching the inner switch in
		/// constant's index 10: 0 the Opt43 chain, 1 tokens 70, 1, 1 and optional 79 parts, 2
		/// another 1 and optional 79 parts, 3 tokens 79, 1 and an optional 79 part, 4 tokens 79 and
		/// 2. Alternatives 0 and 1 both start on 70 and 3 and 4 both on 79, so each pair is
		/// followed together.
		/// </summary>
		protected void Alt45(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 70, 34))
					{
						AddWayNode(ends, 0);
						Opt43(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 70))
					{
						AddWayNode(ends, 1);
						Expect(ends, 70);
						Expect(ends, 1);
						Expect(ends, 1);
						Opt48(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 1))
					{
						AddWayNode(ends, 2);
						Expect(ends, 1);
						Opt50(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 79))
					{
						AddWayNode(ends, 3);
						Expect(ends, 79);
						Expect(ends, 1);
						Opt52(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 79))
					{
						AddWayNode(ends, 4);
						Expect(ends, 79);
						Expect(ends, 2);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// First link of a chain of optional parts: 70 and a number. Every link's skip is marked
		/// only when 34, the closing bracket, follows, so once a link is skipped the literal must
		/// end there.
		/// </summary>
		protected void Opt43(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 34))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 70))
				{
					AddWayNode(ends, 1);
					Expect(ends, 70);
					Expect(ends, 1);
					Opt44(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Second link: another 70 and a number.
		/// </summary>
		protected void Opt44(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 34))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 70))
				{
					AddWayNode(ends, 1);
					Expect(ends, 70);
					Expect(ends, 1);
					Opt45(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Third link: a bare number token 1, which constant adds with the flags true and 0.
		/// </summary>
		protected void Opt45(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 34))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 1))
				{
					AddWayNode(ends, 1);
					Expect(ends, 1);
					Opt46(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Fourth link: 79 and a number, rendered ":" n.
		/// </summary>
		protected void Opt46(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 34))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 79))
				{
					AddWayNode(ends, 1);
					Expect(ends, 79);
					Expect(ends, 1);
					Opt47(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Last link: 79 then a number of either kind from Alt46.
		/// </summary>
		protected void Opt47(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 34))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 79))
				{
					AddWayNode(ends, 1);
					Expect(ends, 79);
					Alt46(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Final number as token 1 (0) or token 2 (1); constant consumes either and uses its text.
		/// </summary>
		protected void Alt46(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 1))
					{
						AddWayNode(ends, 0);
						Expect(ends, 1);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 2))
					{
						AddWayNode(ends, 1);
						Expect(ends, 2);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional 79 and a number after Alt45's index 1, with one more link in Opt49.
		/// </summary>
		protected void Opt48(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 34))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 79))
				{
					AddWayNode(ends, 1);
					Expect(ends, 79);
					Expect(ends, 1);
					Opt49(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Last link of Alt45's index 1: 79 and a number from Alt47.
		/// </summary>
		protected void Opt49(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 34))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 79))
				{
					AddWayNode(ends, 1);
					Expect(ends, 79);
					Alt47(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Final number as token 1 (0) or token 2 (1), like Alt46.
		/// </summary>
		protected void Alt47(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 1))
					{
						AddWayNode(ends, 0);
						Expect(ends, 1);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 2))
					{
						AddWayNode(ends, 1);
						Expect(ends, 2);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional 79 and a number after Alt45's index 2, with one more link in Opt51.
		/// </summary>
		protected void Opt50(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 34))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 79))
				{
					AddWayNode(ends, 1);
					Expect(ends, 79);
					Expect(ends, 1);
					Opt51(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Last link of Alt45's index 2: 79 and a number from Alt48.
		/// </summary>
		protected void Opt51(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 34))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 79))
				{
					AddWayNode(ends, 1);
					Expect(ends, 79);
					Alt48(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Final number as token 1 (0) or token 2 (1), like Alt46.
		/// </summary>
		protected void Alt48(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 1))
					{
						AddWayNode(ends, 0);
						Expect(ends, 1);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 2))
					{
						AddWayNode(ends, 1);
						Expect(ends, 2);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional 79 and a number from Alt49 after Alt45's index 3.
		/// </summary>
		protected void Opt52(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 34))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 79))
				{
					AddWayNode(ends, 1);
					Expect(ends, 79);
					Alt49(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Final number as token 1 (0) or token 2 (1), like Alt46.
		/// </summary>
		protected void Alt49(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 1))
					{
						AddWayNode(ends, 0);
						Expect(ends, 1);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 2))
					{
						AddWayNode(ends, 1);
						Expect(ends, 2);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional (n) after a datetime literal's second qualifier.
		/// </summary>
		protected void Opt53(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 33))
				{
					AddWayNode(ends, 1);
					Expect(ends, 33);
					Expect(ends, 1);
					Expect(ends, 34);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Sign inside an interval literal: none (0, only when 1 or 2 follows), token 69 (1,
		/// rendered "+") or token 70 (2, rendered "-").
		/// </summary>
		protected void Alt50(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 1, 2))
					{
						AddWayNode(ends, 0);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 69))
					{
						AddWayNode(ends, 1);
						Expect(ends, 69);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 70))
					{
						AddWayNode(ends, 2);
						Expect(ends, 70);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Body of an interval literal: 0 a number with an optional 70 and number; 1 two numbers
		/// with optional 79 parts; 2 number, 79, number and an optional 79 part; 3 number, 79,
		/// token 2; 4 a lone token 2. Alternatives 0 to 3 all start on token 1 and are followed
		/// together.
		/// </summary>
		protected void Alt51(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 1))
					{
						AddWayNode(ends, 0);
						Expect(ends, 1);
						Opt54(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 1))
					{
						AddWayNode(ends, 1);
						Expect(ends, 1);
						Expect(ends, 1);
						Opt55(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 1))
					{
						AddWayNode(ends, 2);
						Expect(ends, 1);
						Expect(ends, 79);
						Expect(ends, 1);
						Opt57(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 1))
					{
						AddWayNode(ends, 3);
						Expect(ends, 1);
						Expect(ends, 79);
						Expect(ends, 2);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 2))
					{
						AddWayNode(ends, 4);
						Expect(ends, 2);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional 70 and a number after the first number; the skip is marked only when 34
		/// follows.
		/// </summary>
		protected void Opt54(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 34))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 70))
				{
					AddWayNode(ends, 1);
					Expect(ends, 70);
					Expect(ends, 1);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional 79 and a number after two numbers, with one more link in Opt56; skip only
		/// before 34.
		/// </summary>
		protected void Opt55(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 34))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 79))
				{
					AddWayNode(ends, 1);
					Expect(ends, 79);
					Expect(ends, 1);
					Opt56(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Last link of Alt51's index 1: 79 and a number from Alt52.
		/// </summary>
		protected void Opt56(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 34))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 79))
				{
					AddWayNode(ends, 1);
					Expect(ends, 79);
					Alt52(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Final number as token 1 (0) or token 2 (1), like Alt46.
		/// </summary>
		protected void Alt52(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 1))
					{
						AddWayNode(ends, 0);
						Expect(ends, 1);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 2))
					{
						AddWayNode(ends, 1);
						Expect(ends, 2);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional 79 and a number from Alt53 after Alt51's index 2; skip only before 34.
		/// </summary>
		protected void Opt57(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 34))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 79))
				{
					AddWayNode(ends, 1);
					Expect(ends, 79);
					Alt53(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Final number as token 1 (0) or token 2 (1), like Alt46.
		/// </summary>
		protected void Alt53(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 1))
					{
						AddWayNode(ends, 0);
						Expect(ends, 1);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 2))
					{
						AddWayNode(ends, 1);
						Expect(ends, 2);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional (n) after an interval's first qualifier; the skip is marked only when 127
		/// follows.
		/// </summary>
		protected void Opt58(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 127))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 33))
				{
					AddWayNode(ends, 1);
					Expect(ends, 33);
					Expect(ends, 1);
					Expect(ends, 34);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional (n) after an interval's second qualifier.
		/// </summary>
		protected void Opt59(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(ends, 33))
				{
					AddWayNode(ends, 1);
					Expect(ends, 33);
					Expect(ends, 1);
					Expect(ends, 34);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional leading identifier and 74 in a sequence reference. Both checks use the
		/// identifier tokens, since after this part the rule always continues with another
		/// identifier.
		/// </summary>
		protected void Opt60(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 11, 62, 12, 130, 61, 16, 9, 13, 4, 14, 10, 15, 5))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 11, 62, 12, 130, 61, 16, 9, 13, 4, 14, 10, 15, 5))
				{
					AddWayNode(ends, 1);
					identifierWayCalc(ends);
					Expect(ends, 74);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Index 0 (token 139) renders CurVal and 1 (token 140) NextVal.
		/// </summary>
		protected void Alt54(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 139))
					{
						AddWayNode(ends, 0);
						Expect(ends, 139);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 140))
					{
						AddWayNode(ends, 1);
						Expect(ends, 140);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Contents of a function call's brackets: a lone token 45 (0), which SQLFunction always
		/// turns into an aggregate without parameters, or an optional prefix and a parameter list
		/// (1). Index 1's set includes 34, so empty brackets are accepted.
		/// </summary>
		protected void Alt55(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 45))
					{
						AddWayNode(ends, 0);
						Expect(ends, 45);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 2, 69, 33, 15, 135, 137, 133, 83, 128, 5, 16, 11, 9, 79, 42, 84, 75, 4, 136, 126, 61, 34, 125, 70, 82, 12, 13, 10, 131, 78, 14, 81, 32, 130, 62, 134, 1, 132, 80, 64, 7))
					{
						AddWayNode(ends, 1);
						Opt61(ends);
						functionParametersListWayCalc(ends);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Optional prefix token 32 or 42 before parameters; the skip is marked only when a
		/// parameter start or 34 follows. SQLFunction keeps the prefix All for 32 and sets Distinct
		/// for 42.
		/// </summary>
		protected void Opt61(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 2, 69, 33, 15, 135, 137, 133, 83, 128, 5, 16, 11, 9, 79, 84, 75, 4, 136, 126, 61, 34, 125, 70, 82, 12, 13, 10, 131, 78, 14, 81, 130, 62, 134, 1, 132, 80, 64, 7))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(ends, 32, 42))
				{
					AddWayNode(ends, 1);
					Alt56(ends);
				}
				ends.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Index 0 takes token 32 and 1 takes token 42.
		/// </summary>
		protected void Alt56(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 32))
					{
						AddWayNode(ends, 0);
						Expect(ends, 32);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 42))
					{
						AddWayNode(ends, 1);
						Expect(ends, 42);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Seven qualifier tokens 89 to 95; SQLDateTimeQualifier maps index 0 to Year through 6 to
		/// Fraction.
		/// </summary>
		protected void Alt57(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 89))
					{
						AddWayNode(ends, 0);
						Expect(ends, 89);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 90))
					{
						AddWayNode(ends, 1);
						Expect(ends, 90);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 91))
					{
						AddWayNode(ends, 2);
						Expect(ends, 91);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 92))
					{
						AddWayNode(ends, 3);
						Expect(ends, 92);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 93))
					{
						AddWayNode(ends, 4);
						Expect(ends, 93);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 94))
					{
						AddWayNode(ends, 5);
						Expect(ends, 94);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 95))
					{
						AddWayNode(ends, 6);
						Expect(ends, 95);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Leading identifier and 74 parts of a qualified name. Only the exit before any part is
		/// checked for a following identifier, as one always ends the name.
		/// </summary>
		protected void Iter18(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(ends);
				if (CheckLAToken(wayPointList, 11, 62, 12, 130, 61, 16, 9, 13, 4, 14, 10, 15, 5))
				{
					AddWayNode(wayPointList, 0);
				}
				do
				{
					if (CheckLAToken(ends, 11, 62, 12, 130, 61, 16, 9, 13, 4, 14, 10, 15, 5))
					{
						AddWayNode(ends, 1);
						identifierWayCalc(ends);
						Expect(ends, 74);
						ListAddWithWayNode(wayPointList, ends, 0);
					}
				}
				while (ends.Count != 0);
				ends.MoveFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// The eleven keyword tokens accepted as identifiers, one alternative each;
		/// keywordAsIdentifier consumes whichever was recorded and identifier takes the name from
		/// its text.
		/// </summary>
		protected void Alt58(WayPointList ends)
		{
			if (ends.Count == 0)
			{
				return;
			}
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(ends);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 9))
					{
						AddWayNode(ends, 0);
						Expect(ends, 9);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 11))
					{
						AddWayNode(ends, 1);
						Expect(ends, 11);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 10))
					{
						AddWayNode(ends, 2);
						Expect(ends, 10);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 12))
					{
						AddWayNode(ends, 3);
						Expect(ends, 12);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 13))
					{
						AddWayNode(ends, 4);
						Expect(ends, 13);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 130))
					{
						AddWayNode(ends, 5);
						Expect(ends, 130);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 14))
					{
						AddWayNode(ends, 6);
						Expect(ends, 14);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 15))
					{
						AddWayNode(ends, 7);
						Expect(ends, 15);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 16))
					{
						AddWayNode(ends, 8);
						Expect(ends, 16);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 61))
					{
						AddWayNode(ends, 9);
						Expect(ends, 61);
						wayPointList2.AddFrom(ends);
					}
					ends.CopyFrom(wayPointList);
					if (CheckLAToken(ends, 62))
					{
						AddWayNode(ends, 10);
						Expect(ends, 62);
						wayPointList2.AddFrom(ends);
					}
					ends.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
		/// <summary>
		/// Entry for a whole statement: a select statement, then Opt1's optional token 20.
		/// Informix() reads the same nodes in the same order.
		/// </summary>
		public void InformixWayCalc(WayPointList ends)
		{
			selectStatementWayCalc(ends);
			Opt1(ends);
		}
		/// <summary>
		/// Query expression, then the optional order-by, for-clause and token 20, in the order
		/// selectStatement reads them.
		/// </summary>
		public void selectStatementWayCalc(WayPointList ends)
		{
			queryExpressionWayCalc(ends);
			Opt2(ends);
			Opt3(ends);
			Opt4(ends);
		}
		/// <summary>
		/// One sub-query, then Iter1's set-operator repetitions.
		/// </summary>
		public void queryExpressionWayCalc(WayPointList ends)
		{
			subQueryExpressionWayCalc(ends);
			Iter1(ends);
		}
		/// <summary>
		/// Tokens 27 and 28, a first item, then Iter2 for the rest; orderByClause consumes 27 and
		/// 28 with two Get calls.
		/// </summary>
		public void orderByClauseWayCalc(WayPointList ends)
		{
			Expect(ends, 27);
			Expect(ends, 28);
			orderByItemWayCalc(ends);
			Iter2(ends);
		}
		/// <summary>
		/// Token 21, then one of Alt1's two forms.
		/// </summary>
		public void forClauseWayCalc(WayPointList ends)
		{
			Expect(ends, 21);
			Alt1(ends);
		}
		public void identifierWayCalc(WayPointList ends)
		{
			Alt2(ends);
		}
		/// <summary>
		/// Like selectStatementWayCalc without the for-clause and the trailing token 20.
		/// </summary>
		public void subSelectStatementWayCalc(WayPointList ends)
		{
			queryExpressionWayCalc(ends);
			Opt6(ends);
		}
		/// <summary>
		/// Expression, then Opt7's optional direction.
		/// </summary>
		public void orderByItemWayCalc(WayPointList ends)
		{
			expressionWayCalc(ends);
			Opt7(ends);
		}
		/// <summary>
		/// The expression rule starts at the binary-operator level; the chain below runs binary,
		/// unary, postfix, term.
		/// </summary>
		public void expressionWayCalc(WayPointList ends)
		{
			expressionOperatorBinaryWayCalc(ends);
		}
		public void subQueryExpressionWayCalc(WayPointList ends)
		{
			Alt4(ends);
		}
		/// <summary>
		/// Select clause, then optional from, where, group-by and having, in querySpecification's
		/// order.
		/// </summary>
		public void querySpecificationWayCalc(WayPointList ends)
		{
			selectClauseWayCalc(ends);
			Opt8(ends);
			Opt9(ends);
			Opt10(ends);
			Opt11(ends);
		}
		/// <summary>
		/// Token 37, optional skip count, optional row limit, select mode and select list.
		/// </summary>
		public void selectClauseWayCalc(WayPointList ends)
		{
			Expect(ends, 37);
			Opt12(ends);
			Opt13(ends);
			Alt6(ends);
			selectListWayCalc(ends);
		}
		/// <summary>
		/// Token 49 and an optional table source.
		/// </summary>
		public void fromClauseWayCalc(WayPointList ends)
		{
			Expect(ends, 49);
			Opt14(ends);
		}
		/// <summary>
		/// First AND-level operand, then Iter4's extra operands.
		/// </summary>
		public void expressionLogicalWayCalc(WayPointList ends)
		{
			expressionAndWayCalc(ends);
			Iter4(ends);
		}
		/// <summary>
		/// Tokens 44 and 28, then expressions separated by 26.
		/// </summary>
		public void groupByListWayCalc(WayPointList ends)
		{
			Expect(ends, 44);
			Expect(ends, 28);
			expressionWayCalc(ends);
			Iter5(ends);
		}
		/// <summary>
		/// The select list may be empty; see Opt15.
		/// </summary>
		public void selectListWayCalc(WayPointList ends)
		{
			Opt15(ends);
		}
		public void selectItemWayCalc(WayPointList ends)
		{
			Alt7(ends);
		}
		public void aliasExpressionWayCalc(WayPointList ends)
		{
			Alt8(ends);
		}
		/// <summary>
		/// Optional qualifier parts, then the final identifier, always present.
		/// </summary>
		public void dbObjectWayCalc(WayPointList ends)
		{
			Opt18(ends);
			identifierWayCalc(ends);
		}
		/// <summary>
		/// One source, then any number of joins.
		/// </summary>
		public void tableSourceWayCalc(WayPointList ends)
		{
			subTableSourceWayCalc(ends);
			Iter7(ends);
		}
		public void subTableSourceWayCalc(WayPointList ends)
		{
			Alt12(ends);
		}
		public void joinedTableWayCalc(WayPointList ends)
		{
			Alt13(ends);
		}
		/// <summary>
		/// The whole parameter list is optional; see Opt25.
		/// </summary>
		public void functionParametersListWayCalc(WayPointList ends)
		{
			Opt25(ends);
		}
		/// <summary>
		/// Optional 48, then the alias identifier.
		/// </summary>
		public void aliasObjectWayCalc(WayPointList ends)
		{
			Opt26(ends);
			identifierWayCalc(ends);
		}
		/// <summary>
		/// One expression, then Iter10's extra items; at least one item is required.
		/// </summary>
		public void expressionListWayCalc(WayPointList ends)
		{
			expressionWayCalc(ends);
			Iter10(ends);
		}
		/// <summary>
		/// First NOT-level operand, then Iter11's extra operands.
		/// </summary>
		public void expressionAndWayCalc(WayPointList ends)
		{
			expressionNotWayCalc(ends);
			Iter11(ends);
		}
		public void expressionNotWayCalc(WayPointList ends)
		{
			Alt17(ends);
		}
		public void expressionLogicalTermWayCalc(WayPointList ends)
		{
			Alt18(ends);
		}
		public void comparisonOperatorWayCalc(WayPointList ends)
		{
			Alt24(ends);
		}
		/// <summary>
		/// Alt25's quantifier, then a sub-select between tokens 33 and 34.
		/// </summary>
		public void expressionCompWithSetWayCalc(WayPointList ends)
		{
			Alt25(ends);
			Expect(ends, 33);
			subSelectStatementWayCalc(ends);
			Expect(ends, 34);
		}
		/// <summary>
		/// One unary operand, then Iter12's operator and operand pairs.
		/// </summary>
		public void expressionOperatorBinaryWayCalc(WayPointList ends)
		{
			expressionUnaryWayCalc(ends);
			Iter12(ends);
		}
		public void expressionUnaryWayCalc(WayPointList ends)
		{
			Alt27(ends);
		}
		/// <summary>
		/// One term, then Iter13's postfix operators.
		/// </summary>
		public void expressionPostfixOperatorWayCalc(WayPointList ends)
		{
			expressionTermWayCalc(ends);
			Iter13(ends);
		}
		public void expressionTermWayCalc(WayPointList ends)
		{
			Alt31(ends);
		}
		public void SQLTypeWayCalc(WayPointList ends)
		{
			Alt34(ends);
		}
		/// <summary>
		/// Tokens 128 and 33, an expression, token 48, a type and token 34; castExpression consumes
		/// the four tokens with Get around expression and SQLType.
		/// </summary>
		public void castExpressionWayCalc(WayPointList ends)
		{
			Expect(ends, 128);
			Expect(ends, 33);
			expressionWayCalc(ends);
			Expect(ends, 48);
			SQLTypeWayCalc(ends);
			Expect(ends, 34);
		}
		/// <summary>
		/// Token 84, the case body, an optional else, and token 88.
		/// </summary>
		public void caseFunctionWayCalc(WayPointList ends)
		{
			Expect(ends, 84);
			Alt41(ends);
			Opt38(ends);
			Expect(ends, 88);
		}
		/// <summary>
		/// Constructor name, then expressions separated by 26 inside 33 ... 34.
		/// </summary>
		public void constructorExpressionWayCalc(WayPointList ends)
		{
			Alt42(ends);
			Expect(ends, 33);
			expressionWayCalc(ends);
			Iter17(ends);
			Expect(ends, 34);
		}
		/// <summary>
		/// Tokens 82 and 33, a sub-select, then 34.
		/// </summary>
		public void collectionSubqueryWayCalc(WayPointList ends)
		{
			Expect(ends, 82);
			Expect(ends, 33);
			subSelectStatementWayCalc(ends);
			Expect(ends, 34);
		}
		public void constantWayCalc(WayPointList ends)
		{
			Alt43(ends);
		}
		/// <summary>
		/// Identifier, token 129, then a type.
		/// </summary>
		public void statementLocalVariableWayCalc(WayPointList ends)
		{
			identifierWayCalc(ends);
			Expect(ends, 129);
			SQLTypeWayCalc(ends);
		}
		/// <summary>
		/// Qualified name, then the argument part between 33 and 34.
		/// </summary>
		public void SQLFunctionWayCalc(WayPointList ends)
		{
			qualifiedNameWayCalc(ends);
			Expect(ends, 33);
			Alt55(ends);
			Expect(ends, 34);
		}
		public void SQLDateTimeQualifierWayCalc(WayPointList ends)
		{
			Alt57(ends);
		}
		public void SQLTypeUserWayCalc(WayPointList ends)
		{
			qualifiedNameWayCalc(ends);
		}
		/// <summary>
		/// Any identifier and 74 pairs, then the last identifier.
		/// </summary>
		public void qualifiedNameWayCalc(WayPointList ends)
		{
			Iter18(ends);
			identifierWayCalc(ends);
		}
		public void keywordAsIdentifierWayCalc(WayPointList ends)
		{
			Alt58(ends);
		}
		/// <summary>
		/// A string literal is the single token 7.
		/// </summary>
		public void stringLiteralWayCalc(WayPointList ends)
		{
			Expect(ends, 7);
		}
		/// <summary>
		/// Builds the statement and discards it; the last node read is Opt1's, and a 1 consumes the
		/// trailing token 20.
		/// </summary>
		public void Informix()
		{
			SQLSelectStatement result;
			selectStatement(out result);
			if (GetWayNode().Data == 1)
			{
				Get();
			}
		}
		/// <summary>
		/// Reads way nodes in the order selectStatementWayCalc recorded them: those used inside
		/// queryExpression, then Opt2, Opt3 and Opt4.
		/// </summary>
		public void selectStatement(out SQLSelectStatement stmt)
		{
			stmt = new SQLSelectStatement(SQLContext);
			// The cast expects the extender created with this statement to be an
			// InformixSQLSelectStatementExtender; the for-clause is stored there rather than on
			// the statement itself.
			InformixSQLSelectStatementExtender informixSQLSelectStatementExtender = (InformixSQLSelectStatementExtender)stmt.Extender;
			queryExpression(stmt);
			if (GetWayNode().Data == 1)
			{
				orderByClause(out stmt.OrderBy);
			}
			if (GetWayNode().Data == 1)
			{
				forClause(out informixSQLSelectStatementExtender.forClause);
			}
			// Opt4's node: a 1 consumes the trailing token 20 without storing it.
			if (GetWayNode().Data == 1)
			{
				Get();
			}
		}
		/// <summary>
		/// Adds the first sub-query, then for each Iter1 repetition consumes token 31, an optional
		/// 32 and the next sub-query. The set-operator text and the All flag are stored on the
		/// right-hand sub-query of each pair, so the first sub-query carries none.
		/// </summary>
		public void queryExpression(SQLSubQueryExpressions QueryExpressions)
		{
			SQLSubQueryExpression subExpr;
			subQueryExpression(out subExpr);
			if (subExpr != null)
			{
				QueryExpressions.Add(subExpr);
			}
			while (GetWayNode().Data == 1)
			{
				Get();
				// t is the token the preceding Get consumed, so t.val is the set-operator's text
				// as written.
				string unionOperator = this.t.val;
				bool all = false;
				// Opt5's node: a 1 consumes token 32 and marks this union part as All.
				if (GetWayNode().Data == 1)
				{
					Get();
					all = true;
				}
				subQueryExpression(out subExpr);
				if (subExpr != null)
				{
					QueryExpressions.Add(subExpr);
					subExpr.UnionOperator = unionOperator;
					subExpr.All = all;
				}
			}
		}
		/// <summary>
		/// Consumes tokens 27 and 28, then one item per Iter2 step after the first, so the clause
		/// always holds at least one item.
		/// </summary>
		public void orderByClause(out SQLOrderByClause ob)
		{
			ob = new SQLOrderByClause(SQLContext);
			Get();
			Get();
			SQLOrderByItem orderByItem;
			this.orderByItem(out orderByItem);
			ob.Add(orderByItem);
			while (GetWayNode().Data == 1)
			{
				Get();
				this.orderByItem(out orderByItem);
				ob.Add(orderByItem);
			}
		}
		/// <summary>
		/// Builds the clause as an AstTokenList of keywords rather than as a typed node. Index 0
		/// consumes tokens 22 and 23 for Read Only; index 1 consumes 24 and 25, then identifiers,
		/// adding a "," symbol before each one that an Iter3 repetition brings.
		/// </summary>
		public void forClause(out AstNode l)
		{
			// Consumes token 21 before Alt1's index is read.
			Get();
			l = new AstTokenList(SQLContext);
			((AstTokenList)l).AddKeyword("For", false, 2);
			switch (GetWayNode().Data)
			{
			case 0:
			{
				Get();
				Get();
				((AstTokenList)l).AddKeyword("Read", true, 2);
				((AstTokenList)l).AddKeyword("Only", true, 2);
				return;
			}
			case 1:
			{
				Get();
				Get();
				((AstTokenList)l).AddKeyword("Update", true, 2);
				((AstTokenList)l).AddKeyword("Of", true, 2);
				AstTokenIdentifier node;
				identifier(out node);
				((AstTokenList)l).AddNode(node, true, 2);
				while (GetWayNode().Data == 1)
				{
					Get();
					identifier(out node);
					((AstTokenList)l).AddSymbol(",", false, 2);
					((AstTokenList)l).AddNode(node, true, 2);
				}
				return;
			}
			default:
			{
				// Reached only when the recorded index is outside the alternatives this method
				// knows, that is when the way nodes and this method are out of step; every
				// Inadmissible value throw below has the same cause.
				throw new Exception("Inadmissible value.");
			}
			}
		}
		/// <summary>
		/// Index 0 keeps token 4's text as is. Index 1 drops the first and last characters of token
		/// 5's text and marks the identifier quoted, so a 5-character text yields its middle 3, and
		/// the text must be at least 2 characters long. Index 2 consumes one of Alt58's keywords
		/// and uses its own text.
		/// </summary>
		public void identifier(out AstTokenIdentifier id)
		{
			switch (GetWayNode().Data)
			{
			case 0:
			{
				Get();
				id = new AstTokenIdentifier(SQLContext, base.t.val, false);
				return;
			}
			case 1:
			{
				Get();
				id = new AstTokenIdentifier(SQLContext, base.t.val.Substring(1, base.t.val.Length - 2), true);
				return;
			}
			case 2:
			{
				keywordAsIdentifier();
				id = new AstTokenIdentifier(SQLContext, base.t.val, false);
				return;
			}
			default:
			{
				throw new Exception("Inadmissible value.");
			}
			}
		}
		/// <summary>
		/// Same as selectStatement without the for-clause and the trailing token, matching
		/// subSelectStatementWayCalc; it reads Opt6 for the order-by.
		/// </summary>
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
		/// The first node read is Opt7's; Alt3's index is read only after a 1. Index 0 consumes
		/// token 29 and leaves Sort at its default; index 1 consumes 30 and sets Desc.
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
				{
					Get();
					break;
				}
				case 1:
				{
					Get();
					obi.Sort = SQLOrderByOrders.Desc;
					break;
				}
				default:
				{
					throw new Exception("Inadmissible value.");
				}
				}
			}
		}
		public void expression(out SQLExpressionItem ei)
		{
			expressionOperatorBinary(out ei);
		}
		/// <summary>
		/// Index 0 builds a select expression; index 1 consumes 33, nests a whole query expression
		/// in SQLSubQueryExpressions and consumes 34.
		/// </summary>
		public void subQueryExpression(out SQLSubQueryExpression subExpr)
		{
			subExpr = null;
			switch (GetWayNode().Data)
			{
			case 0:
			{
				querySpecification(out subExpr);
				break;
			}
			case 1:
			{
				Get();
				subExpr = new SQLSubQueryExpressions(SQLContext);
				queryExpression((SQLSubQueryExpressions)subExpr);
				Get();
				break;
			}
			default:
			{
				throw new Exception("Inadmissible value.");
			}
			}
		}
		/// <summary>
		/// Reads Opt8 to Opt11 in turn; where and having consume their lead token here, while from
		/// and group-by consume theirs inside fromClause and groupByList.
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
		/// Consumes token 37, then reads Opt12, Opt13 and Alt6 in that order. Skip count, row-limit
		/// keyword and count go on the Informix extender, which the cast expects subExpr to carry;
		/// the select mode goes on subExpr itself.
		/// </summary>
		public void selectClause(SQLSubQuerySelectExpression subExpr)
		{
			Get();
			InformixSQLSubQuerySelectExpressionExtender informixSQLSubQuerySelectExpressionExtender = (InformixSQLSubQuerySelectExpressionExtender)subExpr.Extender;
			if (GetWayNode().Data == 1)
			{
				// Opt12: consumes token 38 and the number token; t.val then holds the number's
				// text.
				Get();
				Get();
				informixSQLSubQuerySelectExpressionExtender.SkipCount = this.t.val;
			}
			if (GetWayNode().Data == 1)
			{
				switch (GetWayNode().Data)
				{
				case 0:
				{
					Get();
					informixSQLSubQuerySelectExpressionExtender.SelectRowsType = new AstTokenKeyword(SQLContext, "First");
					break;
				}
				case 1:
				{
					Get();
					informixSQLSubQuerySelectExpressionExtender.SelectRowsType = new AstTokenKeyword(SQLContext, "Limit");
					break;
				}
				case 2:
				{
					Get();
					informixSQLSubQuerySelectExpressionExtender.SelectRowsType = new AstTokenKeyword(SQLContext, "Middle");
					break;
				}
				default:
				{
					throw new Exception("Inadmissible value.");
				}
				}
				// After Alt5's keyword, consumes the count token 1 and keeps its text.
				Get();
				informixSQLSubQuerySelectExpressionExtender.SelectCount = this.t.val;
			}
			switch (GetWayNode().Data)
			{
			case 0:
			{
				subExpr.SelectMode = null;
				break;
			}
			case 1:
			{
				Get();
				subExpr.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
				break;
			}
			case 2:
			{
				Get();
				subExpr.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
				break;
			}
			case 3:
			{
				Get();
				subExpr.SelectMode = new SQLSubQuerySelectModeUnique(SQLContext);
				break;
			}
			default:
			{
				throw new Exception("Inadmissible value.");
			}
			}
			// Alt6's index 0 consumed nothing, so the list starts at the current token in every
			// case.
			selectList(out subExpr.SelectItems);
		}
		/// <summary>
		/// Consumes token 49; when Opt14 reads 0 the clause keeps no sources.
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
		/// Wraps operands in a single SQLExpressionOr only once a second one appears: "a" stays a,
		/// while "a 58 b 58 c" becomes one Or holding a, b and c, flat rather than nested.
		/// </summary>
		public void expressionLogical(out SQLExpressionItem ei)
		{
			SQLExpressionOr sQLExpressionOr = null;
			expressionAnd(out ei);
			while (GetWayNode().Data == 1)
			{
				Get();
				if (sQLExpressionOr == null)
				{
					sQLExpressionOr = new SQLExpressionOr(SQLContext);
					sQLExpressionOr.Add(ei);
				}
				expressionAnd(out ei);
				sQLExpressionOr.Add(ei);
			}
			if (sQLExpressionOr != null)
			{
				ei = sQLExpressionOr;
			}
		}
		/// <summary>
		/// Consumes tokens 44 and 28, then one expression per item, with a Get for each separating
		/// 26.
		/// </summary>
		public void groupByList(out SQLGroupByList gbc)
		{
			gbc = new SQLGroupByList(SQLContext);
			Get();
			Get();
			SQLExpressionItem expressionItem;
			expression(out expressionItem);
			gbc.Add(expressionItem);
			while (GetWayNode().Data == 1)
			{
				Get();
				expression(out expressionItem);
				gbc.Add(expressionItem);
			}
		}
		/// <summary>
		/// Returns an empty list, never null, when Opt15 reads 0.
		/// </summary>
		public void selectList(out SQLSelectItems selectList)
		{
			selectList = new SQLSelectItems(SQLContext);
			if (GetWayNode().Data != 1)
			{
				return;
			}
			SQLSelectItem sQLSelectItem;
			selectItem(out sQLSelectItem);
			selectList.Add(sQLSelectItem);
			while (GetWayNode().Data == 1)
			{
				Get();
				selectItem(out sQLSelectItem);
				selectList.Add(sQLSelectItem);
			}
		}
		/// <summary>
		/// Index 0 consumes 45, all columns. Index 1 reads the alias first, consumes 46, then the
		/// expression. Index 2 reads the object name and consumes 47, all of that object's columns.
		/// Index 3 reads the expression, then Opt16's node and, after a 1, Opt17's before the
		/// alias.
		/// </summary>
		public void selectItem(out SQLSelectItem si)
		{
			si = null;
			SQLAliasExpression alias;
			switch (GetWayNode().Data)
			{
			case 0:
			{
				Get();
				si = new SQLSelectItemAllColumns(SQLContext);
				break;
			}
			case 1:
			{
				alias = new SQLAliasEqualsExpression(SQLContext);
				aliasExpression(alias);
				Get();
				si = new SQLSelectItemExpression(SQLContext);
				expression(out ((SQLSelectItemExpression)si).Expression);
				((SQLSelectItemExpression)si).Alias = alias;
				break;
			}
			case 2:
			{
				si = new SQLSelectItemAllTableColumns(SQLContext);
				dbObject(out ((SQLSelectItemAllTableColumns)si).DatabaseObject);
				Get();
				break;
			}
			case 3:
			{
				si = new SQLSelectItemExpression(SQLContext);
				expression(out ((SQLSelectItemExpression)si).Expression);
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
				}
				break;
			}
			default:
			{
				throw new Exception("Inadmissible value.");
			}
			}
		}
		/// <summary>
		/// Alt8's index picks an identifier or a string literal; either is stored as Alias.
		/// </summary>
		public void aliasExpression(SQLAliasExpression a)
		{
			switch (GetWayNode().Data)
			{
			case 0:
			{
				AstTokenIdentifier node;
				identifier(out node);
				a.Alias = node;
				break;
			}
			case 1:
			{
				AstTokenString node2;
				stringLiteral(out node2);
				a.Alias = node2;
				break;
			}
			default:
			{
				throw new Exception("Inadmissible value.");
			}
			}
		}
		/// <summary>
		/// Follows Opt18's nesting: each prefix part is an identifier, or an empty identifier for
		/// index 1 of Alt9 to Alt11, and each is followed by a Get for token 74. Every part, the
		/// final identifier last, is inserted at index 0, so the list ends reversed: for "a 74 b 74
		/// c", taking Opt18 and Opt19 but not Opt20, it holds c, b, a.
		/// </summary>
		public void dbObject(out SQLDatabaseObject o)
		{
			o = new SQLDatabaseObject(SQLContext);
			if (GetWayNode().Data == 1)
			{
				if (GetWayNode().Data == 1)
				{
					if (GetWayNode().Data == 1)
					{
						switch (GetWayNode().Data)
						{
						case 0:
						{
							AstTokenIdentifier item0;
							identifier(out item0);
							o.Insert(0, item0);
							break;
						}
						case 1:
						{
							o.InsertIdentifier(0, "", false, 2);
							break;
						}
						default:
						{
							throw new Exception("Inadmissible value.");
						}
						}
						Get();
					}
					switch (GetWayNode().Data)
					{
					case 0:
					{
						AstTokenIdentifier item;
						identifier(out item);
						o.Insert(0, item);
						break;
					}
					case 1:
					{
						o.InsertIdentifier(0, "", false, 2);
						break;
					}
					default:
					{
						throw new Exception("Inadmissible value.");
					}
					}
					Get();
				}
				switch (GetWayNode().Data)
				{
				case 0:
				{
					AstTokenIdentifier item2;
					identifier(out item2);
					o.Insert(0, item2);
					break;
				}
				case 1:
				{
					o.InsertIdentifier(0, "", false, 2);
					break;
				}
				default:
				{
					throw new Exception("Inadmissible value.");
				}
				}
				Get();
			}
			AstTokenIdentifier item3;
			identifier(out item3);
			o.Insert(0, item3);
		}
		/// <summary>
		/// Adds the first source, then one joined source per Iter7 step; joins are kept as a flat
		/// list in which each source carries its own JoinKind.
		/// </summary>
		public void tableSource(SQLFromGroup fi)
		{
			SQLFromSource js;
			subTableSource(out js);
			if (js != null)
			{
				fi.Add(js);
			}
			while (GetWayNode().Data == 1)
			{
				joinedTable(out js);
				if (js != null)
				{
					fi.Add(js);
				}
			}
		}
		/// <summary>
		/// Index 0 consumes 33, nests a group and consumes 34. Index 1 reads the name, consumes 33,
		/// reads the parameters (null when there are none), consumes 34 and reads an optional
		/// alias. Index 2 is a plain name with an optional alias.
		/// </summary>
		public void subTableSource(out SQLFromSource fs)
		{
			switch (GetWayNode().Data)
			{
			case 0:
			{
				Get();
				fs = new SQLFromGroup(SQLContext);
				tableSource((SQLFromGroup)fs);
				Get();
				break;
			}
			case 1:
			{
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
			}
			case 2:
			{
				fs = new SQLFromObject(SQLContext);
				dbObject(out ((SQLFromObject)fs).Name);
				if (GetWayNode().Data == 1)
				{
					aliasObject(out fs.Alias);
				}
				break;
			}
			default:
			{
				throw new Exception("Inadmissible value.");
			}
			}
		}
		/// <summary>
		/// Index 0 (token 26) reads a source with no join kind; index 1 consumes 50 and 51 for a
		/// cross join; index 2 builds the kind from Alt14, Alt15, Alt16 and Opt23, consumes 51,
		/// reads the source and any nested joins, then consumes 57 and reads JoinOn.
		/// </summary>
		public void joinedTable(out SQLFromSource js)
		{
			switch (GetWayNode().Data)
			{
			case 0:
			{
				Get();
				subTableSource(out js);
				js.JoinKind = null;
				break;
			}
			case 1:
			{
				Get();
				Get();
				subTableSource(out js);
				js.JoinKind = new SQLJoinKindCross(SQLContext);
				break;
			}
			case 2:
			{
				SQLJoinKind joinKind = null;
				switch (GetWayNode().Data)
				{
				case 0:
				{
					switch (GetWayNode().Data)
					{
					case 0:
					{
						Get();
						joinKind = new SQLJoinKindInner(SQLContext);
						break;
					}
					case 1:
					{
						switch (GetWayNode().Data)
						{
						case 0:
						{
							Get();
							joinKind = new SQLJoinKindLeft(SQLContext);
							break;
						}
						case 1:
						{
							Get();
							joinKind = new SQLJoinKindRight(SQLContext);
							break;
						}
						case 2:
						{
							Get();
							joinKind = new SQLJoinKindFull(SQLContext);
							break;
						}
						default:
						{
							throw new Exception("Inadmissible value.");
						}
						}
						// Opt23's node; the cast expects the Left, Right or Full kind created just
						// above, the only kinds that reach this point.
						if (GetWayNode().Data == 1)
						{
							Get();
							((SQLJoinKindOuter)joinKind).Outer = true;
						}
						break;
					}
					default:
					{
						throw new Exception("Inadmissible value.");
					}
					}
					break;
				}
				// Alt14's index 1: a lone token 51 means an inner join; the 51 itself is consumed
				// by the Get after this switch.
				case 1:
				{
					joinKind = new SQLJoinKindInner(SQLContext);
					break;
				}
				default:
				{
					throw new Exception("Inadmissible value.");
				}
				}
				Get();
				subTableSource(out js);
				// Opt24: after a 1 the source and the nested joins go into a new SQLFromGroup, and
				// the join kind and JoinOn below apply to that group. With nodes 1 for Opt24, one
				// nested join and 0 for Iter8, the group holds the source and that one join.
				if (GetWayNode().Data == 1)
				{
					SQLFromGroup sQLFromGroup = new SQLFromGroup(SQLContext);
					sQLFromGroup.Add(js);
					js = sQLFromGroup;
					SQLFromSource item;
					joinedTable(out item);
					sQLFromGroup.Add(item);
					while (GetWayNode().Data == 1)
					{
						joinedTable(out item);
						sQLFromGroup.Add(item);
					}
				}
				js.JoinKind = joinKind;
				Get();
				expressionLogical(out js.JoinOn);
				break;
			}
			default:
			{
				throw new Exception("Inadmissible value.");
			}
			}
		}
		/// <summary>
		/// Returns null, not an empty list, when Opt25 reads 0; otherwise one expression per item,
		/// with a Get for each separating 26.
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
		/// Opt26's node: a 1 consumes 48 and sets AsKeyword before the alias identifier is read.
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
		/// Always holds at least one expression.
		/// </summary>
		public void expressionList(out SQLExpressionList el)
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
			}
		}
		/// <summary>
		/// Same lazy flattening as expressionLogical, with SQLExpressionAnd and token 59.
		/// </summary>
		public void expressionAnd(out SQLExpressionItem ei)
		{
			SQLExpressionAnd sQLExpressionAnd = null;
			expressionNot(out ei);
			while (GetWayNode().Data == 1)
			{
				Get();
				if (sQLExpressionAnd == null)
				{
					sQLExpressionAnd = new SQLExpressionAnd(SQLContext);
					sQLExpressionAnd.Add(ei);
				}
				expressionNot(out ei);
				sQLExpressionAnd.Add(ei);
			}
			if (sQLExpressionAnd != null)
			{
				ei = sQLExpressionAnd;
			}
		}
		/// <summary>
		/// Index 0 consumes 60 and wraps the recursively parsed operand, so "60 60 x" gives
		/// Not(Not(x)).
		/// </summary>
		public void expressionNot(out SQLExpressionItem ei)
		{
			switch (GetWayNode().Data)
			{
			case 0:
			{
				Get();
				expressionNot(out ei);
				ei = new SQLExpressionNot(SQLContext, ei);
				break;
			}
			case 1:
			{
				expressionLogicalTerm(out ei);
				break;
			}
			default:
			{
				throw new Exception("Inadmissible value.");
			}
			}
		}
		/// <summary>
		/// Index 0 is a bracketed logical expression, 2 an exists sub-select, and 1 a left operand
		/// followed by one of Alt20's six predicates.
		/// </summary>
		public void expressionLogicalTerm(out SQLExpressionItem ei)
		{
			switch (GetWayNode().Data)
			{
			case 0:
			{
				Get();
				expressionLogical(out ei);
				Get();
				ei = new SQLExpressionBrackets(SQLContext, ei);
				break;
			}
			case 1:
			{
				// Alt19's index: 0 leaves ei null, a predicate without a left operand.
				switch (GetWayNode().Data)
				{
				case 0:
				{
					ei = null;
					break;
				}
				case 1:
				{
					expression(out ei);
					break;
				}
				default:
				{
					throw new Exception("Inadmissible value.");
				}
				}
				bool haveNot = false;
				switch (GetWayNode().Data)
				{
				case 0:
				{
					// Alt20's index 0: consumes 46 and builds "ei = True" or "ei = False"; the "="
					// operator is fixed here, not taken from the token.
					Get();
					SQLOperator oper = new SQLOperator(SQLContext, "=");
					SQLExpressionConstant sQLExpressionConstant = new SQLExpressionConstant(SQLContext);
					switch (GetWayNode().Data)
					{
					case 0:
					{
						Get();
						sQLExpressionConstant.AddKeyword("True", false, 2);
						break;
					}
					case 1:
					{
						Get();
						sQLExpressionConstant.AddKeyword("False", false, 2);
						break;
					}
					default:
					{
						throw new Exception("Inadmissible value.");
					}
					}
					ei = new SQLExpressionOperatorBinary(SQLContext, ei, oper, sQLExpressionConstant);
					break;
				}
				case 1:
				{
					SQLOperator oper;
					// comparisonOperator builds the operator from the consumed token; Alt22's
					// index then chooses a plain right expression or a quantified sub-query.
					comparisonOperator(out oper);
					switch (GetWayNode().Data)
					{
					case 0:
					{
						ei = new SQLExpressionOperatorBinary(SQLContext, ei, oper);
						expression(out ((SQLExpressionOperatorBinary)ei).RExpression);
						break;
					}
					case 1:
					{
						expressionCompWithSet(ei, oper, out ei);
						break;
					}
					default:
					{
						throw new Exception("Inadmissible value.");
					}
					}
					break;
				}
				case 2:
				{
					// Consumes 63, then the optional 60 from Opt27, then 64.
					Get();
					if (GetWayNode().Data == 1)
					{
						Get();
						haveNot = true;
					}
					Get();
					ei = new SQLExpressionIsNull(SQLContext, ei);
					((SQLExpressionIs)ei).HaveNot = haveNot;
					break;
				}
				case 3:
				{
					// Like: optional 60 from Opt28, consumes 17, reads the pattern expression,
					// then Opt29's optional 65 and Escape.
					SQLExpressionLikeTemplate sQLExpressionLikeTemplate = new SQLExpressionLikeTemplate(SQLContext, ei);
					ei = sQLExpressionLikeTemplate;
					if (GetWayNode().Data == 1)
					{
						Get();
						sQLExpressionLikeTemplate.HaveNot = true;
					}
					Get();
					sQLExpressionLikeTemplate.LikeOperator = "Like";
					expression(out sQLExpressionLikeTemplate.Like);
					if (GetWayNode().Data == 1)
					{
						Get();
						expression(out sQLExpressionLikeTemplate.Escape);
					}
					break;
				}
				case 4:
				{
					// Between: optional 60 from Opt30, consumes 18, reads Min, consumes 59, reads
					// Max.
					SQLExpressionBetween sQLExpressionBetween = new SQLExpressionBetween(SQLContext, ei);
					sQLExpressionBetween.LExpression = ei;
					ei = sQLExpressionBetween;
					if (GetWayNode().Data == 1)
					{
						Get();
						sQLExpressionBetween.HaveNot = true;
					}
					Get();
					expression(out sQLExpressionBetween.Min);
					Get();
					expression(out sQLExpressionBetween.Max);
					break;
				}
				case 5:
				{
					// In: optional 60 from Opt31, then 19 and 33 consumed together; Alt23's index
					// picks a sub-query or a value list, and the final Get takes 34.
					if (GetWayNode().Data == 1)
					{
						Get();
						haveNot = true;
					}
					Get();
					Get();
					SQLExpressionIn sQLExpressionIn = null;
					switch (GetWayNode().Data)
					{
					case 0:
					{
						sQLExpressionIn = new SQLExpressionInSubQuery(SQLContext, ei);
						subSelectStatement(out ((SQLExpressionInSubQuery)sQLExpressionIn).SubQuery);
						break;
					}
					case 1:
					{
						sQLExpressionIn = new SQLExpressionInSet(SQLContext, ei);
						expressionList(out ((SQLExpressionInSet)sQLExpressionIn).SetItems);
						break;
					}
					default:
					{
						throw new Exception("Inadmissible value.");
					}
					}
					sQLExpressionIn.HaveNot = haveNot;
					ei = sQLExpressionIn;
					Get();
					break;
				}
				default:
				{
					throw new Exception("Inadmissible value.");
				}
				}
				break;
			}
			case 2:
			{
				Get();
				Get();
				// Index 2: consumes 66 and 33, reads the sub-select, then consumes 34.
				ei = new SQLExpressionExists(SQLContext);
				subSelectStatement(out ((SQLExpressionExists)ei).SubQuery);
				Get();
				break;
			}
			default:
			{
				throw new Exception("Inadmissible value.");
			}
			}
		}
		/// <summary>
		/// Every index consumes one token and nothing more, so the operator text is whichever token
		/// was recorded; the nine cases only check that the index is in range.
		/// </summary>
		public void comparisonOperator(out SQLOperator o)
		{
			switch (GetWayNode().Data)
			{
			case 0:
			{
				Get();
				break;
			}
			case 1:
			{
				Get();
				break;
			}
			case 2:
			{
				Get();
				break;
			}
			case 3:
			{
				Get();
				break;
			}
			case 4:
			{
				Get();
				break;
			}
			case 5:
			{
				Get();
				break;
			}
			case 6:
			{
				Get();
				break;
			}
			case 7:
			{
				Get();
				break;
			}
			case 8:
			{
				Get();
				break;
			}
			default:
			{
				throw new Exception("Inadmissible value.");
			}
			}
			o = new SQLOperator(SQLContext, this.t.val);
		}
		/// <summary>
		/// Maps Alt25's index to All, Some or Any, consumes 33, reads the sub-select and consumes
		/// 34. The final cast expects SQLExpressionCompWithSubQuery to be an
		/// SQLExpressionCompWithSet.
		/// </summary>
		public void expressionCompWithSet(SQLExpressionItem e, SQLOperator o, out SQLExpressionItem ei)
		{
			SQLCompareWithSet compareType = SQLCompareWithSet.All;
			switch (GetWayNode().Data)
			{
			case 0:
			{
				Get();
				compareType = SQLCompareWithSet.All;
				break;
			}
			case 1:
			{
				Get();
				compareType = SQLCompareWithSet.Some;
				break;
			}
			case 2:
			{
				Get();
				compareType = SQLCompareWithSet.Any;
				break;
			}
			default:
			{
				throw new Exception("Inadmissible value.");
			}
			}
			Get();
			ei = new SQLExpressionCompWithSubQuery(SQLContext, e, o);
			subSelectStatement(out ((SQLExpressionCompWithSubQuery)ei).SubQuery);
			Get();
			((SQLExpressionCompWithSet)ei).CompareType = compareType;
		}
		/// <summary>
		/// Left-associative with one precedence for all five operators: "a op1 b op2 c" becomes ((a
		/// op1 b) op2 c) for any two of Alt26's operators, since all of them share this loop.
		/// </summary>
		public void expressionOperatorBinary(out SQLExpressionItem ei)
		{
			expressionUnary(out ei);
			while (GetWayNode().Data == 1)
			{
				switch (GetWayNode().Data)
				{
				case 0:
				{
					Get();
					break;
				}
				case 1:
				{
					Get();
					break;
				}
				case 2:
				{
					Get();
					break;
				}
				case 3:
				{
					Get();
					break;
				}
				case 4:
				{
					Get();
					break;
				}
				default:
				{
					throw new Exception("Inadmissible value.");
				}
				}
				// Built after Get, so the operator text is that of the token just consumed.
				SQLOperator oper = new SQLOperator(SQLContext, this.t.val);
				ei = new SQLExpressionOperatorBinary(SQLContext, ei, oper);
				expressionUnary(out ((SQLExpressionOperatorBinary)ei).RExpression);
			}
		}
		/// <summary>
		/// Index 0 consumes the prefix token and recurses, so stacked prefixes nest with the first
		/// one outermost; index 1 parses a term with its postfix operators.
		/// </summary>
		public void expressionUnary(out SQLExpressionItem ei)
		{
			switch (GetWayNode().Data)
			{
			case 0:
			{
				switch (GetWayNode().Data)
				{
				case 0:
				{
					Get();
					break;
				}
				case 1:
				{
					Get();
					break;
				}
				default:
				{
					throw new Exception("Inadmissible value.");
				}
				}
				ei = new SQLExpressionOperatorPrefix(SQLContext, this.t.val);
				expressionUnary(out ((SQLExpressionExpressionItem)ei).LExpression);
				break;
			}
			case 1:
			{
				expressionPostfixOperator(out ei);
				break;
			}
			default:
			{
				throw new Exception("Inadmissible value.");
			}
			}
		}
		public void expressionPostfixOperator(out SQLExpressionItem ei)
		{
			expressionTerm(out ei);
			// One pass per Iter13 step, each wrapping or extending the current ei.
			while (GetWayNode().Data == 1)
			{
				SQLType sQLType;
				AstTokenIdentifier node;
				AstToken node2;
				switch (GetWayNode().Data)
				{
				case 0:
				{
					// Alt29's index 0: consumes 73, reads a type and wraps ei in a cast operator.
					Get();
					this.SQLType(out sQLType);
					ei = new SQLExpressionCastOperator(SQLContext, ei);
					((SQLExpressionCastOperator)ei).CastToType = sQLType;
					break;
				}
				case 1:
				{
					Get();
					node2 = null;
					switch (GetWayNode().Data)
					{
					case 0:
					{
						identifier(out node);
						node2 = node;
						break;
					}
					case 1:
					{
						Get();
						node2 = new AstTokenKeyword(SQLContext, "RowId");
						break;
					}
					case 2:
					{
						Get();
						break;
					}
					default:
					{
						throw new Exception("Inadmissible value.");
					}
					}
					// A name after 74 extends a column reference in place by inserting at index 0,
					// the same reversed order as dbObject; any other ei, or a null name from token
					// 45, is wrapped as a field selection.
					if (node2 != null && ei is SQLExpressionColumn)
					{
						((SQLExpressionColumn)ei).Column.Insert(0, node2);
					}
					else
					{
						ei = new SQLExpressionFieldSelection(SQLContext, ei);
						((SQLExpressionFieldSelection)ei).FieldName = node2;
					}
					break;
				}
				case 2:
				{
					// Substring: consumes 76 and the first number, kept as First, then 26 and the
					// second number, kept as Last, then 77.
					Get();
					Get();
					ei = new InformixSQLSubstringOperator(SQLContext, ei);
					((InformixSQLSubstringOperator)ei).First = this.t.val;
					Get();
					Get();
					((InformixSQLSubstringOperator)ei).Last = this.t.val;
					Get();
					break;
				}
				default:
				{
					throw new Exception("Inadmissible value.");
				}
				}
			}
		}
		/// <summary>
		/// Alt31's index 0 is a cast and 1 a column, handled outside the switch; 2 to 11 go through
		/// it. The column case at the end builds an SQLObjectColumn whose first part is the
		/// identifier or the keyword RowId.
		/// </summary>
		public void expressionTerm(out SQLExpressionItem ei)
		{
			int data = GetWayNode().Data;
			if (data == 0)
			{
				castExpression(out ei);
				return;
			}
			if (data != 1)
			{
				switch (data)
				{
				case 2:
				{
					caseFunction(out ei);
					break;
				}
				case 3:
				{
					constructorExpression(out ei);
					break;
				}
				case 4:
				{
					collectionSubquery(out ei);
					break;
				}
				case 5:
				{
					constant(out ei);
					break;
				}
				case 6:
				{
					statementLocalVariable(out ei);
					break;
				}
				case 7:
				{
					SQLFunction(out ei);
					break;
				}
				case 8:
				{
					ei = new SQLExpressionSelect(SQLContext);
					Get();
					subSelectStatement(out ((SQLExpressionSelect)ei).SubQuery);
					Get();
					break;
				}
				case 9:
				{
					Get();
					expression(out ei);
					Get();
					ei = new SQLExpressionBrackets(SQLContext, ei);
					break;
				}
				case 10:
				{
					Get();
					ei = new SQLExpressionParameter(SQLContext);
					((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, "?");
					// Opt32's node: an optional number after token 78 becomes the parameter's
					// Name.
					if (GetWayNode().Data == 1)
					{
						Get();
						((SQLExpressionParameter)ei).Name = new AstTokenNumber(SQLContext, base.t.val);
					}
					break;
				}
				case 11:
				{
					Get();
					ei = new SQLExpressionParameter(SQLContext);
					((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, ":");
					// Alt33's index: an identifier or a number after token 79 becomes the Name.
					switch (GetWayNode().Data)
					{
					case 0:
					{
						AstTokenIdentifier node;
						identifier(out node);
						((SQLExpressionParameter)ei).Name = node;
						break;
					}
					case 1:
					{
						Get();
						((SQLExpressionParameter)ei).Name = new AstTokenNumber(SQLContext, base.t.val);
						break;
					}
					default:
					{
						throw new Exception("Inadmissible value.");
					}
					}
					break;
				}
				default:
				{
					throw new Exception("Inadmissible value.");
				}
				}
				return;
			}
			ei = new SQLExpressionColumn(SQLContext);
			SQLObjectColumn sQLObjectColumn = new SQLObjectColumn(SQLContext);
			((SQLExpressionColumn)ei).Column = sQLObjectColumn;
			switch (GetWayNode().Data)
			{
			case 0:
			{
				AstTokenIdentifier node2;
				identifier(out node2);
				sQLObjectColumn.Insert(0, node2);
				break;
			}
			case 1:
			{
				Get();
				sQLObjectColumn.InsertKeyword(0, "RowId", false, 2);
				break;
			}
			default:
			{
				throw new Exception("Inadmissible value.");
			}
			}
		}
		/// <summary>
		/// Index 0 is a user type. Index 1 builds SQLTypeStandard, whose Tokens list is filled
		/// keyword by keyword as the type was written, first by Alt35's group index and then by the
		/// inner alternative's index.
		/// </summary>
		public void SQLType(out SQLType st)
		{
			SQLTypeStandard sQLTypeStandard;
			switch (GetWayNode().Data)
			{
			case 0:
			{
				this.SQLTypeUser(out st);
				break;
			}
			case 1:
			{
				sQLTypeStandard = new SQLTypeStandard(SQLContext);
				AstNodeWithList astNodeWithList = new AstNodeWithList(SQLContext);
				sQLTypeStandard.Tokens = astNodeWithList;
				st = sQLTypeStandard;
				switch (GetWayNode().Data)
				{
				case 0:
				{
					switch (GetWayNode().Data)
					{
					case 0:
					{
						Get();
						astNodeWithList.AddKeyword("Int");
						break;
					}
					case 1:
					{
						Get();
						astNodeWithList.AddKeyword("Integer");
						break;
					}
					case 2:
					{
						Get();
						astNodeWithList.AddKeyword("SmallInt");
						break;
					}
					case 3:
					{
						Get();
						astNodeWithList.AddKeyword("Int8");
						break;
					}
					case 4:
					{
						Get();
						astNodeWithList.AddKeyword("SmallFloat");
						break;
					}
					case 5:
					{
						Get();
						astNodeWithList.AddKeyword("Real");
						break;
					}
					case 6:
					{
						Get();
						astNodeWithList.AddKeyword("Text");
						break;
					}
					case 7:
					{
						Get();
						astNodeWithList.AddKeyword("Byte");
						break;
					}
					case 8:
					{
						Get();
						astNodeWithList.AddKeyword("Date");
						break;
					}
					case 9:
					{
						Get();
						astNodeWithList.AddKeyword("Boolean");
						break;
					}
					case 10:
					{
						Get();
						astNodeWithList.AddKeyword("BLOb");
						break;
					}
					case 11:
					{
						Get();
						astNodeWithList.AddKeyword("CLOb");
						break;
					}
					case 12:
					{
						Get();
						astNodeWithList.AddKeyword("Collection");
						break;
					}
					default:
					{
						throw new Exception("Inadmissible value.");
					}
					}
					break;
				}
				case 1:
				{
					switch (GetWayNode().Data)
					{
					case 0:
					{
						Get();
						astNodeWithList.AddKeyword("Char");
						break;
					}
					case 1:
					{
						Get();
						astNodeWithList.AddKeyword("Character");
						break;
					}
					case 2:
					{
						Get();
						astNodeWithList.AddKeyword("NChar");
						break;
					}
					case 3:
					{
						Get();
						astNodeWithList.AddKeyword("LVarChar");
						break;
					}
					case 4:
					{
						Get();
						astNodeWithList.AddKeyword("Serial");
						break;
					}
					case 5:
					{
						Get();
						astNodeWithList.AddKeyword("Serial8");
						break;
					}
					case 6:
					{
						Get();
						astNodeWithList.AddKeyword("Float");
						break;
					}
					case 7:
					{
						// Index 7 consumes two tokens, 116 and 117, and adds both keywords.
						Get();
						Get();
						astNodeWithList.AddKeyword("Double");
						astNodeWithList.AddKeyword("Precision", true);
						break;
					}
					default:
					{
						throw new Exception("Inadmissible value.");
					}
					}
					// Opt33's node: consumes 33 and the number, emits "(" n ")" and consumes 34.
					if (GetWayNode().Data == 1)
					{
						Get();
						Get();
						astNodeWithList.AddSymbol("(");
						astNodeWithList.AddNumber(this.t.val);
						astNodeWithList.AddSymbol(")");
						Get();
					}
					break;
				}
				case 2:
				{
					switch (GetWayNode().Data)
					{
					case 0:
					{
						Get();
						astNodeWithList.AddKeyword("NVarChar");
						break;
					}
					case 1:
					{
						Get();
						astNodeWithList.AddKeyword("VarChar");
						break;
					}
					case 2:
					{
						Get();
						Get();
						astNodeWithList.AddKeyword("Character");
						astNodeWithList.AddKeyword("Varying", true);
						break;
					}
					case 3:
					{
						Get();
						astNodeWithList.AddKeyword("Decimal");
						break;
					}
					case 4:
					{
						Get();
						astNodeWithList.AddKeyword("Dec");
						break;
					}
					case 5:
					{
						Get();
						astNodeWithList.AddKeyword("Numeric");
						break;
					}
					case 6:
					{
						Get();
						astNodeWithList.AddKeyword("Money");
						break;
					}
					default:
					{
						throw new Exception("Inadmissible value.");
					}
					}
					// Opt34, then Opt35 inside it: "(" p ["," s] ")"; with both taken, the tokens
					// 33 p 26 s 34 are consumed by five Get calls.
					if (GetWayNode().Data == 1)
					{
						Get();
						Get();
						astNodeWithList.AddSymbol("(");
						astNodeWithList.AddNumber(this.t.val);
						if (GetWayNode().Data == 1)
						{
							Get();
							Get();
							astNodeWithList.AddSymbol(",");
							astNodeWithList.AddNumber(this.t.val);
						}
						astNodeWithList.AddSymbol(")");
						Get();
					}
					break;
				}
				case 3:
				{
					switch (GetWayNode().Data)
					{
					case 0:
					{
						Get();
						astNodeWithList.AddKeyword("Interval");
						break;
					}
					case 1:
					{
						Get();
						astNodeWithList.AddKeyword("DateTime");
						break;
					}
					default:
					{
						throw new Exception("Inadmissible value.");
					}
					}
					// First qualifier and Opt36's optional (n), then Get for 127, the second
					// qualifier rendered after To, and Opt37's optional (n).
					AstNode node;
					SQLDateTimeQualifier(out node);
					astNodeWithList.AddNode(node, true);
					if (GetWayNode().Data == 1)
					{
						Get();
						Get();
						astNodeWithList.AddSymbol("(");
						astNodeWithList.AddNumber(this.t.val, true);
						astNodeWithList.AddSymbol(")");
						Get();
					}
					Get();
					SQLDateTimeQualifier(out node);
					astNodeWithList.AddKeyword("To", true);
					astNodeWithList.AddNode(node, true);
					if (GetWayNode().Data == 1)
					{
						Get();
						Get();
						astNodeWithList.AddSymbol("(");
						astNodeWithList.AddNumber(this.t.val, true);
						astNodeWithList.AddSymbol(")");
						Get();
					}
					break;
				}
				case 4:
				{
					// Row type: consumes 80 and 33, reads name and type pairs with a "," before
					// each extra pair, then consumes 34 before ")" is added.
					Get();
					Get();
					astNodeWithList.AddKeyword("Row");
					astNodeWithList.AddSymbol("(");
					AstTokenIdentifier node2;
					identifier(out node2);
					astNodeWithList.AddNode(node2);
					SQLType node3;
					this.SQLType(out node3);
					astNodeWithList.AddNode(node3, true);
					while (GetWayNode().Data == 1)
					{
						Get();
						identifier(out node2);
						astNodeWithList.AddSymbol(",");
						astNodeWithList.AddNode(node2, true);
						this.SQLType(out node3);
						astNodeWithList.AddNode(node3, true);
					}
					Get();
					astNodeWithList.AddSymbol(")");
					break;
				}
				case 5:
				{
					switch (GetWayNode().Data)
					{
					case 0:
					{
						Get();
						astNodeWithList.AddKeyword("Set");
						break;
					}
					case 1:
					{
						Get();
						astNodeWithList.AddKeyword("MultiSet");
						break;
					}
					case 2:
					{
						Get();
						astNodeWithList.AddKeyword("List");
						break;
					}
					default:
					{
						throw new Exception("Inadmissible value.");
					}
					}
					// Collection type: consumes 33, reads the element type and consumes 34.
					Get();
					SQLType node3;
					this.SQLType(out node3);
					Get();
					astNodeWithList.AddSymbol("(");
					astNodeWithList.AddNode(node3);
					astNodeWithList.AddSymbol(")");
					break;
				}
				default:
				{
					throw new Exception("Inadmissible value.");
				}
				}
				break;
			}
			default:
			{
				throw new Exception("Inadmissible value.");
			}
			}
		}
		/// <summary>
		/// Consumes 128 and 33, reads the expression, consumes 48, reads the type and consumes 34,
		/// the order castExpressionWayCalc expects them in.
		/// </summary>
		public void castExpression(out SQLExpressionItem ei)
		{
			Get();
			Get();
			expression(out ei);
			Get();
			SQLType castToType;
			this.SQLType(out castToType);
			Get();
			ei = new SQLExpressionCast(SQLContext, ei);
			((SQLExpressionTypeCast)ei).CastToType = castToType;
		}
		/// <summary>
		/// Index 0 stores a value expression and reads expression tests; index 1 reads logical
		/// tests. Each pair consumes 85 before the test and 86 before the result. Opt38's else
		/// comes next, and the last Get takes 88.
		/// </summary>
		public void caseFunction(out SQLExpressionItem ei)
		{
			SQLExpressionCaseFunction sQLExpressionCaseFunction = new SQLExpressionCaseFunction(SQLContext);
			ei = sQLExpressionCaseFunction;
			Get();
			switch (GetWayNode().Data)
			{
			case 0:
			{
				expression(out sQLExpressionCaseFunction.Value);
				SQLCaseFunctionItem sQLCaseFunctionItem = new SQLCaseFunctionItem(SQLContext);
				sQLExpressionCaseFunction.Add(sQLCaseFunctionItem);
				Get();
				expression(out sQLCaseFunctionItem.Test);
				Get();
				expression(out sQLCaseFunctionItem.Result);
				while (GetWayNode().Data == 1)
				{
					sQLCaseFunctionItem = new SQLCaseFunctionItem(SQLContext);
					sQLExpressionCaseFunction.Add(sQLCaseFunctionItem);
					Get();
					expression(out sQLCaseFunctionItem.Test);
					Get();
					expression(out sQLCaseFunctionItem.Result);
				}
				break;
			}
			case 1:
			{
				SQLCaseFunctionItem sQLCaseFunctionItem;
				sQLCaseFunctionItem = new SQLCaseFunctionItem(SQLContext);
				sQLExpressionCaseFunction.Add(sQLCaseFunctionItem);
				Get();
				expressionLogical(out sQLCaseFunctionItem.Test);
				Get();
				expression(out sQLCaseFunctionItem.Result);
				while (GetWayNode().Data == 1)
				{
					sQLCaseFunctionItem = new SQLCaseFunctionItem(SQLContext);
					sQLExpressionCaseFunction.Add(sQLCaseFunctionItem);
					Get();
					expressionLogical(out sQLCaseFunctionItem.Test);
					Get();
					expression(out sQLCaseFunctionItem.Result);
				}
				break;
			}
			default:
			{
				throw new Exception("Inadmissible value.");
			}
			}
			if (GetWayNode().Data == 1)
			{
				Get();
				expression(out sQLExpressionCaseFunction.ElseExpression);
			}
			Get();
		}
		/// <summary>
		/// Alt42's index sets Name; then 33 is consumed, the items are read with a Get for each
		/// separating 26, and 34 is consumed.
		/// </summary>
		public void constructorExpression(out SQLExpressionItem ei)
		{
			SQLExpressionItem item;
			InformixSQLConctructorExpression informixSQLConctructorExpression = new InformixSQLConctructorExpression(SQLContext);
			ei = informixSQLConctructorExpression;
			switch (GetWayNode().Data)
			{
			case 0:
			{
				Get();
				informixSQLConctructorExpression.Name = "Row";
				break;
			}
			case 1:
			{
				Get();
				informixSQLConctructorExpression.Name = "Set";
				break;
			}
			case 2:
			{
				Get();
				informixSQLConctructorExpression.Name = "MultiSet";
				break;
			}
			case 3:
			{
				Get();
				informixSQLConctructorExpression.Name = "List";
				break;
			}
			default:
			{
				throw new Exception("Inadmissible value.");
			}
			}
			Get();
			expression(out item);
			informixSQLConctructorExpression.Add(item);
			while (GetWayNode().Data == 1)
			{
				Get();
				expression(out item);
				informixSQLConctructorExpression.Add(item);
			}
			Get();
		}
		/// <summary>
		/// Consumes 82 and 33, always naming the result MultiSet, reads the sub-select and consumes
		/// 34.
		/// </summary>
		public void collectionSubquery(out SQLExpressionItem ei)
		{
			InformixSQLCollectionSubquery informixSQLCollectionSubquery = new InformixSQLCollectionSubquery(SQLContext);
			ei = informixSQLCollectionSubquery;
			Get();
			Get();
			informixSQLCollectionSubquery.Name = "MultiSet";
			subSelectStatement(out informixSQLCollectionSubquery.SubQuery);
			Get();
		}
		/// <summary>
		/// Each index matches an Alt43 alternative; the constant is kept as a token list rendering
		/// what was written rather than as a typed value.
		/// </summary>
		public void constant(out SQLExpressionItem ei)
		{
			SQLExpressionConstant sQLExpressionConstant = new SQLExpressionConstant(SQLContext);
			ei = sQLExpressionConstant;
			switch (GetWayNode().Data)
			{
			case 0:
			{
				Get();
				sQLExpressionConstant.AddKeyword("Current", false, 2);
				// Opt39's node: qualifier, Get for 127, qualifier and Opt40's optional (n),
				// rendered as Current, the first qualifier, To, the second.
				if (GetWayNode().Data == 1)
				{
					AstNode node;
					SQLDateTimeQualifier(out node);
					sQLExpressionConstant.AddNode(node, true, 2);
					Get();
					SQLDateTimeQualifier(out node);
					sQLExpressionConstant.AddKeyword("To", true, 2);
					sQLExpressionConstant.AddNode(node, true, 2);
					if (GetWayNode().Data == 1)
					{
						Get();
						Get();
						sQLExpressionConstant.AddSymbol("(", false, 2);
						sQLExpressionConstant.AddNumber(this.t.val, false, 2);
						sQLExpressionConstant.AddSymbol(")", false, 2);
						Get();
					}
				}
				break;
			}
			case 1:
			{
				Get();
				sQLExpressionConstant.AddKeyword("Current_Role", false, 2);
				break;
			}
			case 2:
			{
				Get();
				sQLExpressionConstant.AddKeyword("Default_Role", false, 2);
				break;
			}
			case 3:
			{
				Get();
				sQLExpressionConstant.AddKeyword("DBServerName", false, 2);
				break;
			}
			case 4:
			{
				Get();
				sQLExpressionConstant.AddKeyword("SiteName", false, 2);
				break;
			}
			case 5:
			{
				Get();
				sQLExpressionConstant.AddKeyword("Today", false, 2);
				break;
			}
			case 6:
			{
				Get();
				sQLExpressionConstant.AddKeyword("User", false, 2);
				break;
			}
			case 7:
			{
				AstTokenString node2;
				stringLiteral(out node2);
				sQLExpressionConstant.AddNode(node2, false, 2);
				break;
			}
			case 8:
			{
				Get();
				sQLExpressionConstant.AddNumber(this.t.val, false, 2);
				// Opt41's node: consumes 138 and adds Units and the qualifier.
				if (GetWayNode().Data == 1)
				{
					Get();
					AstNode node;
					SQLDateTimeQualifier(out node);
					sQLExpressionConstant.AddKeyword("Units", true, 2);
					sQLExpressionConstant.AddNode(node, true, 2);
				}
				break;
			}
			case 9:
			{
				Get();
				sQLExpressionConstant.AddNumber(this.t.val, false, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					AstNode node;
					SQLDateTimeQualifier(out node);
					sQLExpressionConstant.AddKeyword("Units", true, 2);
					sQLExpressionConstant.AddNode(node, true, 2);
				}
				break;
			}
			case 10:
			{
				// Datetime literal: consumes 126 and 33, then numbers with "-" for each 70 and ":"
				// for each 79. Tracing Alt44 index 1 and Alt45 index 0 with all five links taken,
				// tokens 1 70 1 70 1 1 79 1 79 1 render as n "-" n "-" n n ":" n ":" n. The
				// closing 34 and the qualifier range follow.
				Get();
				Get();
				sQLExpressionConstant.AddKeyword("DateTime", false, 2);
				sQLExpressionConstant.AddSymbol("(", false, 2);
				switch (GetWayNode().Data)
				{
				case 0:
				{
					Get();
					sQLExpressionConstant.AddNumber(this.t.val, false, 2);
					break;
				}
				case 1:
				{
					Get();
					sQLExpressionConstant.AddNumber(this.t.val, false, 2);
					switch (GetWayNode().Data)
					{
					case 0:
					{
						if (GetWayNode().Data == 1)
						{
							Get();
							Get();
							sQLExpressionConstant.AddSymbol("-", false, 2);
							sQLExpressionConstant.AddNumber(this.t.val, false, 2);
							if (GetWayNode().Data == 1)
							{
								Get();
								Get();
								sQLExpressionConstant.AddSymbol("-", false, 2);
								sQLExpressionConstant.AddNumber(this.t.val, false, 2);
								if (GetWayNode().Data == 1)
								{
									Get();
									// This number is added with the flags true and 0, unlike its
									// neighbours, which use false and 2.
									sQLExpressionConstant.AddNumber(this.t.val, true, 0);
									if (GetWayNode().Data == 1)
									{
										Get();
										Get();
										sQLExpressionConstant.AddSymbol(":", false, 2);
										sQLExpressionConstant.AddNumber(this.t.val, false, 2);
										if (GetWayNode().Data == 1)
										{
											Get();
											switch (GetWayNode().Data)
											{
											case 0:
											{
												Get();
												break;
											}
											case 1:
											{
												Get();
												break;
											}
											default:
											{
												throw new Exception("Inadmissible value.");
											}
											}
											sQLExpressionConstant.AddSymbol(":", false, 2);
											sQLExpressionConstant.AddNumber(this.t.val, false, 2);
										}
									}
								}
							}
						}
						break;
					}
					case 1:
					{
						Get();
						Get();
						sQLExpressionConstant.AddSymbol("-", false, 2);
						sQLExpressionConstant.AddNumber(this.t.val, false, 2);
						Get();
						sQLExpressionConstant.AddNumber(this.t.val, true, 0);
						if (GetWayNode().Data == 1)
						{
							Get();
							Get();
							sQLExpressionConstant.AddSymbol(":", false, 2);
							sQLExpressionConstant.AddNumber(this.t.val, false, 2);
							if (GetWayNode().Data == 1)
							{
								Get();
								switch (GetWayNode().Data)
								{
								case 0:
								{
									Get();
									break;
								}
								case 1:
								{
									Get();
									break;
								}
								default:
								{
									throw new Exception("Inadmissible value.");
								}
								}
								sQLExpressionConstant.AddSymbol(":", false, 2);
								sQLExpressionConstant.AddNumber(this.t.val, false, 2);
							}
						}
						break;
					}
					case 2:
					{
						Get();
						sQLExpressionConstant.AddNumber(this.t.val, true, 0);
						if (GetWayNode().Data == 1)
						{
							Get();
							Get();
							sQLExpressionConstant.AddSymbol(":", false, 2);
							sQLExpressionConstant.AddNumber(this.t.val, false, 2);
							if (GetWayNode().Data == 1)
							{
								Get();
								switch (GetWayNode().Data)
								{
								case 0:
								{
									Get();
									break;
								}
								case 1:
								{
									Get();
									break;
								}
								default:
								{
									throw new Exception("Inadmissible value.");
								}
								}
								sQLExpressionConstant.AddSymbol(":", false, 2);
								sQLExpressionConstant.AddNumber(this.t.val, false, 2);
							}
						}
						break;
					}
					case 3:
					{
						Get();
						Get();
						sQLExpressionConstant.AddSymbol(":", false, 2);
						sQLExpressionConstant.AddNumber(this.t.val, false, 2);
						if (GetWayNode().Data == 1)
						{
							Get();
							switch (GetWayNode().Data)
							{
							case 0:
							{
								Get();
								break;
							}
							case 1:
							{
								Get();
								break;
							}
							default:
							{
								throw new Exception("Inadmissible value.");
							}
							}
							sQLExpressionConstant.AddSymbol(":", false, 2);
							sQLExpressionConstant.AddNumber(this.t.val, false, 2);
						}
						break;
					}
					case 4:
					{
						Get();
						Get();
						sQLExpressionConstant.AddSymbol(":", false, 2);
						sQLExpressionConstant.AddNumber(this.t.val, false, 2);
						break;
					}
					default:
					{
						throw new Exception("Inadmissible value.");
					}
					}
					break;
				}
				default:
				{
					throw new Exception("Inadmissible value.");
				}
				}
				Get();
				sQLExpressionConstant.AddSymbol(")", false, 2);
				AstNode node;
				SQLDateTimeQualifier(out node);
				sQLExpressionConstant.AddNode(node, true, 2);
				Get();
				SQLDateTimeQualifier(out node);
				sQLExpressionConstant.AddKeyword("To", true, 2);
				sQLExpressionConstant.AddNode(node, true, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					sQLExpressionConstant.AddSymbol("(", false, 2);
					sQLExpressionConstant.AddNumber(this.t.val, false, 2);
					sQLExpressionConstant.AddSymbol(")", false, 2);
					Get();
				}
				break;
			}
			case 11:
			{
				// Interval literal: consumes 125 and 33, Alt50's sign, Alt51's body and 34, then
				// the first qualifier, Opt58's optional (n), 127, the second qualifier and Opt59's
				// optional (n).
				Get();
				Get();
				sQLExpressionConstant.AddKeyword("Interval", false, 2);
				sQLExpressionConstant.AddSymbol("(", false, 2);
				switch (GetWayNode().Data)
				{
				case 0:
				{
					break;
				}
				case 1:
				{
					Get();
					sQLExpressionConstant.AddSymbol("+", false, 2);
					break;
				}
				case 2:
				{
					Get();
					sQLExpressionConstant.AddSymbol("-", false, 2);
					break;
				}
				default:
				{
					throw new Exception("Inadmissible value.");
				}
				}
				switch (GetWayNode().Data)
				{
				case 0:
				{
					Get();
					sQLExpressionConstant.AddNumber(this.t.val, false, 2);
					if (GetWayNode().Data == 1)
					{
						Get();
						Get();
						sQLExpressionConstant.AddSymbol("-", false, 2);
						sQLExpressionConstant.AddNumber(this.t.val, false, 2);
					}
					break;
				}
				case 1:
				{
					Get();
					sQLExpressionConstant.AddNumber(this.t.val, false, 2);
					Get();
					sQLExpressionConstant.AddNumber(this.t.val, true, 0);
					if (GetWayNode().Data == 1)
					{
						Get();
						Get();
						sQLExpressionConstant.AddSymbol(":", false, 2);
						sQLExpressionConstant.AddNumber(this.t.val, false, 2);
						if (GetWayNode().Data == 1)
						{
							Get();
							switch (GetWayNode().Data)
							{
							case 0:
							{
								Get();
								break;
							}
							case 1:
							{
								Get();
								break;
							}
							default:
							{
								throw new Exception("Inadmissible value.");
							}
							}
							sQLExpressionConstant.AddSymbol(":", false, 2);
							sQLExpressionConstant.AddNumber(this.t.val, false, 2);
						}
					}
					break;
				}
				case 2:
				{
					Get();
					sQLExpressionConstant.AddNumber(this.t.val, false, 2);
					Get();
					Get();
					sQLExpressionConstant.AddSymbol(":", false, 2);
					sQLExpressionConstant.AddNumber(this.t.val, false, 2);
					if (GetWayNode().Data == 1)
					{
						Get();
						switch (GetWayNode().Data)
						{
						case 0:
						{
							Get();
							break;
						}
						case 1:
						{
							Get();
							break;
						}
						default:
						{
							throw new Exception("Inadmissible value.");
						}
						}
						sQLExpressionConstant.AddSymbol(":", false, 2);
						sQLExpressionConstant.AddNumber(this.t.val, false, 2);
					}
					break;
				}
				case 3:
				{
					Get();
					sQLExpressionConstant.AddNumber(this.t.val, false, 2);
					Get();
					Get();
					sQLExpressionConstant.AddSymbol(":", false, 2);
					sQLExpressionConstant.AddNumber(this.t.val, false, 2);
					break;
				}
				case 4:
				{
					Get();
					sQLExpressionConstant.AddNumber(this.t.val, false, 2);
					break;
				}
				default:
				{
					throw new Exception("Inadmissible value.");
				}
				}
				Get();
				sQLExpressionConstant.AddSymbol(")", false, 2);
				AstNode node;
				SQLDateTimeQualifier(out node);
				sQLExpressionConstant.AddNode(node, true, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					sQLExpressionConstant.AddSymbol("(", false, 2);
					sQLExpressionConstant.AddNumber(this.t.val, false, 2);
					sQLExpressionConstant.AddSymbol(")", false, 2);
					Get();
				}
				Get();
				SQLDateTimeQualifier(out node);
				sQLExpressionConstant.AddKeyword("To", true, 2);
				sQLExpressionConstant.AddNode(node, true, 2);
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					sQLExpressionConstant.AddSymbol("(", false, 2);
					sQLExpressionConstant.AddNumber(this.t.val, false, 2);
					sQLExpressionConstant.AddSymbol(")", false, 2);
					Get();
				}
				break;
			}
			case 12:
			{
				// Sequence reference: optional identifier and 74, identifier, 74, then CurVal or
				// NextVal, with "." emitted for each 74.
				if (GetWayNode().Data == 1)
				{
					AstTokenIdentifier node3;
					identifier(out node3);
					sQLExpressionConstant.AddNode(node3, false, 2);
					sQLExpressionConstant.AddSymbol(".", false, 2);
					Get();
				}
				AstTokenIdentifier node4;
				identifier(out node4);
				sQLExpressionConstant.AddNode(node4, false, 2);
				Get();
				sQLExpressionConstant.AddSymbol(".", false, 2);
				switch (GetWayNode().Data)
				{
				case 0:
				{
					Get();
					sQLExpressionConstant.AddKeyword("CurVal", false, 2);
					break;
				}
				case 1:
				{
					Get();
					sQLExpressionConstant.AddKeyword("NextVal", false, 2);
					break;
				}
				default:
				{
					throw new Exception("Inadmissible value.");
				}
				}
				break;
			}
			case 13:
			{
				Get();
				sQLExpressionConstant.AddKeyword("Null", false, 2);
				break;
			}
			default:
			{
				throw new Exception("Inadmissible value.");
			}
			}
		}
		/// <summary>
		/// Identifier, then Get for 129, rendered as "#", then the type.
		/// </summary>
		public void statementLocalVariable(out SQLExpressionItem ei)
		{
			ei = new SQLExpressionNodeList(SQLContext);
			AstNodeWithList astNodeWithList = new AstNodeWithList(SQLContext);
			((SQLExpressionNodeList)ei).Items = astNodeWithList;
			AstTokenIdentifier node;
			identifier(out node);
			astNodeWithList.Add(node);
			Get();
			astNodeWithList.AddSymbol("#", true);
			SQLType node2;
			this.SQLType(out node2);
			astNodeWithList.Add(node2);
		}
		public void SQLFunction(out SQLExpressionItem ei)
		{
			SQLQualifiedName name;
			SQLExpressionList expressionList;
			SQLAggregateParamPrefix prefix = SQLAggregateParamPrefix.All;
			qualifiedName(out name);
			// Consumes 33 before Alt55's index is read.
			Get();
			switch (GetWayNode().Data)
			{
			case 0:
			{
				// Index 0 consumes 45 and always yields an aggregate without parameters, whatever
				// the name.
				Get();
				ei = new SQLExpressionAggregate(SQLContext);
				((SQLExpressionAggregate)ei).Name = name;
				break;
			}
			case 1:
			{
				// Opt61's node, then the prefix token's index: 32 leaves the prefix All, 42 sets
				// Distinct.
				if (GetWayNode().Data == 1)
				{
					switch (GetWayNode().Data)
					{
					case 0:
					{
						Get();
						break;
					}
					case 1:
					{
						Get();
						prefix = SQLAggregateParamPrefix.Distinct;
						break;
					}
					default:
					{
						throw new Exception("Inadmissible value.");
					}
					}
				}
				functionParametersList(out expressionList);
				// A name SQLContext knows as any kind of aggregate gives SQLExpressionAggregate
				// with a normalised name, the prefix and the parameters; any other name gives
				// SQLExpressionFunction, which does not keep the prefix.
				if (SQLContext.IsNameOfPrefixedAggregate(name) || SQLContext.IsNameOfAggregate(name) || SQLContext.IsNameOfCustomAggregate(name))
				{
					ei = new SQLExpressionAggregate(SQLContext);
					((SQLExpressionAggregate)ei).Name = name;
					SQLContext.AggregateNormalize(((SQLExpressionAggregate)ei).Name);
					((SQLExpressionAggregate)ei).Prefix = prefix;
					((SQLExpressionAggregate)ei).Params = expressionList;
				}
				else
				{
					ei = new SQLExpressionFunction(SQLContext);
					((SQLExpressionFunction)ei).Name = name;
					((SQLExpressionFunction)ei).Params = expressionList;
				}
				break;
			}
			default:
			{
				throw new Exception("Inadmissible value.");
			}
			}
			// Consumes 34.
			Get();
		}
		/// <summary>
		/// Alt57's index 0 to 6 becomes the keyword Year, Month, Day, Hour, Minute, Second or
		/// Fraction.
		/// </summary>
		public void SQLDateTimeQualifier(out AstNode n)
		{
			switch (GetWayNode().Data)
			{
			case 0:
			{
				Get();
				n = new AstTokenKeyword(SQLContext, "Year");
				break;
			}
			case 1:
			{
				Get();
				n = new AstTokenKeyword(SQLContext, "Month");
				break;
			}
			case 2:
			{
				Get();
				n = new AstTokenKeyword(SQLContext, "Day");
				break;
			}
			case 3:
			{
				Get();
				n = new AstTokenKeyword(SQLContext, "Hour");
				break;
			}
			case 4:
			{
				Get();
				n = new AstTokenKeyword(SQLContext, "Minute");
				break;
			}
			case 5:
			{
				Get();
				n = new AstTokenKeyword(SQLContext, "Second");
				break;
			}
			case 6:
			{
				Get();
				n = new AstTokenKeyword(SQLContext, "Fraction");
				break;
			}
			default:
			{
				throw new Exception("Inadmissible value.");
			}
			}
		}
		public void SQLTypeUser(out SQLType t)
		{
			t = new SQLTypeUser(SQLContext);
			qualifiedName(out ((SQLTypeUser)t).TypeName);
		}
		/// <summary>
		/// Each Iter18 step reads an identifier and consumes 74; parts are inserted at index 0, so
		/// "a 74 b 74 c" ends as c, b, a.
		/// </summary>
		public void qualifiedName(out SQLQualifiedName qn)
		{
			qn = new SQLQualifiedName(SQLContext);
			AstTokenIdentifier item;
			while (GetWayNode().Data == 1)
			{
				identifier(out item);
				Get();
				qn.Insert(0, item);
			}
			identifier(out item);
			qn.Insert(0, item);
		}
		/// <summary>
		/// Consumes the one recorded keyword token; identifier then reads its text from t.
		/// </summary>
		public void keywordAsIdentifier()
		{
			switch (GetWayNode().Data)
			{
			case 0:
			{
				Get();
				break;
			}
			case 1:
			{
				Get();
				break;
			}
			case 2:
			{
				Get();
				break;
			}
			case 3:
			{
				Get();
				break;
			}
			case 4:
			{
				Get();
				break;
			}
			case 5:
			{
				Get();
				break;
			}
			case 6:
			{
				Get();
				break;
			}
			case 7:
			{
				Get();
				break;
			}
			case 8:
			{
				Get();
				break;
			}
			case 9:
			{
				Get();
				break;
			}
			case 10:
			{
				Get();
				break;
			}
			default:
			{
				throw new Exception("Inadmissible value.");
			}
			}
		}
		/// <summary>
		/// Keeps token 7's full text, unlike identifier's quoted case, which strips the first and
		/// last characters.
		/// </summary>
		public void stringLiteral(out AstTokenString sl)
		{
			Get();
			sl = new AstTokenString(SQLContext, this.t.val);
		}
		/// <summary>
		/// Each WayCalc override and the Parse method after it name the same rule, so the nodes one
		/// records are the nodes the other reads; ParseSelect uses selectStatement without
		/// InformixWayCalc's Opt1.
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
		/// Sub-query entry: a sub-select with its own order-by but no for-clause or trailing token.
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
		/// Object name entry: up to three qualifier parts and a final identifier.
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
		/// <summary>
		/// Expression entry at the binary-operator level, without logical operators.
		/// </summary>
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
		/// <summary>
		/// One select item, with no separator handling.
		/// </summary>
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
		/// Logical expression entry, including AND, OR, NOT and predicates.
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
		/// A single table source without following joins, unlike tableSource.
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
		/// Identifier entry: a plain, quoted or keyword identifier.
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
