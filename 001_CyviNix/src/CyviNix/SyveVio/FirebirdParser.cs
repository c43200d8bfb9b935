/*
 * Parses Firebird-dialect SELECT statements and their parts (subqueries, expressions, select
 * items, table sources, identifiers) into the SQL AST classes, in two passes over one grammar. The
 * WayCalc methods and the numbered OptN, IterN and AltN helpers walk the grammar on a WayPointList
 * of parallel candidate paths. They narrow the paths with CheckLAToken lookahead, consume tokens
 * with Expect, and record on each path which branch it took with AddWayNode. Where alternatives
 * start with the same tokens, all of them are followed at once. The plain-named methods then
 * replay one path: each GetWayNode().Data reads the next recorded branch index and each Get
 * consumes one token, so every parse method must read decisions in exactly the order its WayCalc
 * twin recorded them. Expect records no node, so the matching Get never reads one.
 */
using System;
using System.Data;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
/// <summary>
/// Holds no fields of its own: the current token t, the recorded way nodes, ServerVersion and
/// fStrictLogicalExpressions are all used here but declared outside this class.
/// </summary>
internal class FirebirdParser : BaseParser
{
	/// <summary>
	/// The body is empty, so scanner and context handling is entirely BaseParser's; every AST node
	/// built below is created with SQLContext.
	/// </summary>
	public FirebirdParser(BaseScanner scanner, BaseSQLContext sqlContext):
	base(scanner, sqlContext)
	{
	}

	/// <summary>
	/// Optional token 303 after the whole statement, in the form every OptN shares: the incoming
	/// paths split into a copy that skips (way node 0) and the originals that take the option (way
	/// node 1), and both sets are merged at the end.
	/// </summary>
	protected void Opt1(WayPointList ends)
	{
		// No path reached this point, so there is nothing to record; the same guard opens every
		// helper and returns before a list is borrowed from the cache.
		if (ends.Count == 0)
			return;
		// Scratch list borrowed from WayPointListCache; the finally block returns it even when a
		// nested call throws.
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			// A separate copy, so recording the skip decision on way1 does not touch the paths in
			// ends that go on to try the option.
			way1.CopyFrom(ends);
			// Unconditional skip: every incoming path may leave the option out, whatever token
			// comes next.
			AddWayNode(way1, 0);
			// Only paths whose lookahead is token 303 continue with node 1; the check only peeks,
			// and the Expect below consumes the token.
			if (CheckLAToken(ends, 303))
			{
				AddWayNode(ends, 1);
				Expect(ends, 303);
			}
			// Merges the skip paths back in, so ends now holds both outcomes; for one input both
			// can survive until a later token rules one out.
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional WITH clause before the query; withClauseWayCalc consumes token 280 with its own
	/// Expect, so this check only peeks, and selectStatement calls withClause after reading node 1.
	/// </summary>
	protected void Opt2(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			// Unlike Opt1, the skip node depends on the lookahead being token 226, the token
			// selectClauseWayCalc expects first, so skipping is only recorded when the query can
			// start right away.
			if (CheckLAToken(way1, 226))
				AddWayNode(way1, 0);
			if (CheckLAToken(ends, 280))
			{
				AddWayNode(ends, 1);
				withClauseWayCalc(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional order-by of the outer statement; orderByClauseWayCalc expects token 182 itself, and
	/// selectStatement reads this node right after the query members.
	/// </summary>
	protected void Opt3(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 182))
			{
				AddWayNode(ends, 1);
				orderByClauseWayCalc(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional for-update clause after the order-by; forUpdateClauseWayCalc expects token 104
	/// itself, and selectStatement stores the result in the extender's ForUpdate.
	/// </summary>
	protected void Opt4(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 104))
			{
				AddWayNode(ends, 1);
				forUpdateClauseWayCalc(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Same shape as Opt1 at the end of selectStatementWayCalc; selectStatement reads this node
	/// last and consumes token 303 with Get.
	/// </summary>
	protected void Opt5(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 303))
			{
				AddWayNode(ends, 1);
				Expect(ends, 303);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional token 296 after the token 280 of a WITH clause; withClause turns node 1 into the
	/// Recursive keyword. The skip node needs an identifier-start token next, because
	/// withClauseItemWayCalc begins with an identifier.
	/// </summary>
	protected void Opt6(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			// This nine-token set is every token identifierWayCalc can start with: 4 and 5 from
			// Alt2 plus the seven accepted by Alt48. The same literal set recurs throughout the
			// class and has to stay in step with those two methods.
			if (CheckLAToken(way1, 27, 58, 159, 5, 153, 312, 248, 313, 4))
				AddWayNode(way1, 0);
			if (CheckLAToken(ends, 296))
			{
				AddWayNode(ends, 1);
				Expect(ends, 296);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Zero or more further WITH items, each preceded by token 304, in the loop form every IterN
	/// shares; withClause reads node 1 for each extra item and node 0 to stop.
	/// </summary>
	protected void Iter1(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			// way1 collects every path that stops repeating; it starts with the paths that take no
			// extra round, each marked with exit node 0.
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			// Each round extends ends by one more item; the do/while only stops once ends is
			// empty, so it relies on the check and the item rule removing the paths that cannot
			// continue.
			do
			{
				if (CheckLAToken(ends, 304))
				{
					AddWayNode(ends, 1);
					Expect(ends, 304);
					withClauseItemWayCalc(ends);
					// Paths that just finished a round are also copied into way1 with exit node 0,
					// while ends keeps them for another attempt; with two more items in the input,
					// way1 ends up with paths stopping after zero, one and two of them, and later
					// checks keep the one that fits.
					ListAddWithWayNode(way1, ends, 0); 
				}
			} 
			while (ends.Count > 0);
			// ends is empty here because the loop ran until it was, so MoveFrom leaves it holding
			// exactly the collected exit paths.
			ends.MoveFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Further query members joined by token 262 with Opt7 in between; queryExpression reads one
	/// node 1 per member and sets UnionOperator and All only on these later members.
	/// </summary>
	protected void Iter2(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			do
			{
				if (CheckLAToken(ends, 262))
				{
					AddWayNode(ends, 1);
					Expect(ends, 262);
					// Opt7 comes before subQueryExpressionWayCalc, so its node precedes the next
					// member's nodes, as queryExpression reads them.
					Opt7(ends);
					subQueryExpressionWayCalc(ends);
					ListAddWithWayNode(way1, ends, 0); 
				}
			} 
			while (ends.Count > 0);
			ends.MoveFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional token 17 after token 262; the skip requires token 226 next, since another query
	/// specification must follow. queryExpression sets All to true only when node 1 is read here.
	/// </summary>
	protected void Opt7(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 226))
				AddWayNode(way1, 0);
			if (CheckLAToken(ends, 17))
			{
				AddWayNode(ends, 1);
				Expect(ends, 17);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Further order-by items after token 304, matching the while loop in orderByClause.
	/// </summary>
	protected void Iter3(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			do
			{
				if (CheckLAToken(ends, 304))
				{
					AddWayNode(ends, 1);
					Expect(ends, 304);
					orderByItemWayCalc(ends);
					ListAddWithWayNode(way1, ends, 0); 
				}
			} 
			while (ends.Count > 0);
			ends.MoveFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional column list of the for-update clause: token 176, one column, then Iter4's further
	/// columns. forUpdateClause leaves the clause with no columns when node 0 is read.
	/// </summary>
	protected void Opt8(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 176))
			{
				AddWayNode(ends, 1);
				Expect(ends, 176);
				dbColumnWayCalc(ends);
				Iter4(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Further columns after token 304, matching the inner while loop in forUpdateClause.
	/// </summary>
	protected void Iter4(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			do
			{
				if (CheckLAToken(ends, 304))
				{
					AddWayNode(ends, 1);
					Expect(ends, 304);
					dbColumnWayCalc(ends);
					ListAddWithWayNode(way1, ends, 0); 
				}
			} 
			while (ends.Count > 0);
			ends.MoveFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional qualifier of a column: an identifier and token 333 before the final identifier.
	/// Skip and take both need an identifier-start token, so for a qualified column both paths
	/// consume the first identifier and the token after it (333 or not) decides which survives.
	/// </summary>
	protected void Opt9(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 27, 58, 159, 5, 153, 312, 248, 313, 4))
				AddWayNode(way1, 0);
			if (CheckLAToken(ends, 27, 58, 159, 5, 153, 312, 248, 313, 4))
			{
				AddWayNode(ends, 1);
				identifierWayCalc(ends);
				Expect(ends, 333);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional order-by inside a subselect, read by subSelectStatement after the query members;
	/// this rule offers no for-update clause or trailing token, unlike selectStatementWayCalc.
	/// </summary>
	protected void Opt10(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 182))
			{
				AddWayNode(ends, 1);
				orderByClauseWayCalc(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Further alias names after token 304 inside a WITH column list; aliasExpressionList reads one
	/// node 1 per extra name.
	/// </summary>
	protected void Iter5(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			do
			{
				if (CheckLAToken(ends, 304))
				{
					AddWayNode(ends, 1);
					Expect(ends, 304);
					aliasExpressionWayCalc(ends);
					ListAddWithWayNode(way1, ends, 0); 
				}
			} 
			while (ends.Count > 0);
			ends.MoveFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Alias as identifier (node 0) or string literal (node 1), in the form every AltN shares: each
	/// alternative restarts from the saved incoming paths and the survivors of all alternatives are
	/// merged.
	/// </summary>
	protected void Alt1(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			// way1 keeps the incoming paths untouched; ends is reloaded from it before each
			// alternative, so the progress of one alternative never leaks into the next.
			way1.MoveFrom(ends);
			// way2 gathers the paths that finished any alternative; when start sets overlap,
			// several alternatives run for the same input and the recorded index tells the parse
			// which one each path used.
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 27, 58, 159, 5, 153, 312, 248, 313, 4))
				{
					AddWayNode(ends, 0);
					identifierWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 7, 8))
				{
					AddWayNode(ends, 1);
					stringLiteralWayCalc(ends);
					way2.AddFrom(ends);
				}
				// ends still holds the last alternative's leftovers, so MoveFrom replaces them
				// with the gathered results.
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional column-name list of a WITH item: token 305, aliasExpressionListWayCalc, token 306.
	/// The skip requires token 21 next, which withClauseItemWayCalc expects straight after this
	/// option.
	/// </summary>
	protected void Opt11(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 21))
				AddWayNode(way1, 0);
			if (CheckLAToken(ends, 305))
			{
				AddWayNode(ends, 1);
				Expect(ends, 305);
				aliasExpressionListWayCalc(ends);
				Expect(ends, 306);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Identifier forms: token 4 (node 0, text kept as is), token 5 (node 1, passed through
	/// ExtractQuotedIdentifier and marked quoted) or one of Alt48's tokens (node 2).
	/// </summary>
	protected void Alt2(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 4))
				{
					AddWayNode(ends, 0);
					Expect(ends, 4);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 5))
				{
					AddWayNode(ends, 1);
					Expect(ends, 5);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 248, 27, 312, 58, 313, 153, 159))
				{
					AddWayNode(ends, 2);
					keywordAsIdentifierWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional sort direction after an order-by expression, token 22 or 76 via Alt3; orderByItem
	/// reads this node and then Alt3's.
	/// </summary>
	protected void Opt12(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 22, 76))
			{
				AddWayNode(ends, 1);
				Alt3(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// orderByItem only consumes the token for index 0 and leaves Sort unset, while index 1 sets
	/// Desc.
	/// </summary>
	protected void Alt3(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 22))
				{
					AddWayNode(ends, 0);
					Expect(ends, 22);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 76))
				{
					AddWayNode(ends, 1);
					Expect(ends, 76);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional null-ordering suffix: token 307 then Alt4's 308 or 309, which orderByItem maps to
	/// NullsFirst and NullsLast.
	/// </summary>
	protected void Opt13(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 307))
			{
				AddWayNode(ends, 1);
				Expect(ends, 307);
				Alt4(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Index 0 (token 308) becomes NullsFirst and index 1 (token 309) NullsLast in orderByItem.
	/// </summary>
	protected void Alt4(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 308))
				{
					AddWayNode(ends, 0);
					Expect(ends, 308);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 309))
				{
					AddWayNode(ends, 1);
					Expect(ends, 309);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional from clause; the check only peeks at token 108 and fromClauseWayCalc expects it,
	/// just as fromClause consumes it with its own Get.
	/// </summary>
	protected void Opt14(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 108))
			{
				AddWayNode(ends, 1);
				fromClauseWayCalc(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional condition after token 278; the token is expected here, so querySpecification
	/// consumes it with Get before storing the logical expression in Where.
	/// </summary>
	protected void Opt15(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 278))
			{
				AddWayNode(ends, 1);
				Expect(ends, 278);
				expressionLogicalWayCalc(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional group-by list; groupByListWayCalc expects token 116 itself, so groupByList consumes
	/// it too.
	/// </summary>
	protected void Opt16(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 116))
			{
				AddWayNode(ends, 1);
				groupByListWayCalc(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional condition after token 119, stored by querySpecification in Having; as with Opt15
	/// the token is consumed by the caller's Get.
	/// </summary>
	protected void Opt17(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 119))
			{
				AddWayNode(ends, 1);
				Expect(ends, 119);
				expressionLogicalWayCalc(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional plan; planExpressionWayCalc expects token 193 itself and querySpecification stores
	/// the result in the extender's Plan.
	/// </summary>
	protected void Opt18(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 193))
			{
				AddWayNode(ends, 1);
				planExpressionWayCalc(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional token 256 and an identifier in the select clause, which selectClause stores in the
	/// extender's Transaction.
	/// </summary>
	protected void Opt19(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 256))
			{
				AddWayNode(ends, 1);
				Expect(ends, 256);
				identifierWayCalc(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional token 308 followed by a token 1 and Opt21; selectClause reads this node right after
	/// Opt19's.
	/// </summary>
	protected void Opt20(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 308))
			{
				AddWayNode(ends, 1);
				Expect(ends, 308);
				Expect(ends, 1);
				Opt21(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Only reachable inside Opt20, so the token 310 part cannot appear without the token 308 part
	/// before it; its number becomes the Skip value.
	/// </summary>
	protected void Opt21(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 310))
			{
				AddWayNode(ends, 1);
				Expect(ends, 310);
				Expect(ends, 1);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Select mode. Alternative 0 has no check and consumes nothing, so every path keeps a no-mode
	/// branch beside those taking token 17 or 82; selectClause maps indexes 0, 1, 2 to null, All
	/// and Distinct.
	/// </summary>
	protected void Alt5(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				AddWayNode(ends, 0);
				way2.AddFrom(ends);
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 17))
				{
					AddWayNode(ends, 1);
					Expect(ends, 17);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 82))
				{
					AddWayNode(ends, 2);
					Expect(ends, 82);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// The table source after token 108 is itself optional, so fromClause can produce a
	/// SQLFromClause with no sources. The check is the identifier set plus token 305, the starts of
	/// subTableSourceWayCalc.
	/// </summary>
	protected void Opt22(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 27, 58, 159, 305, 5, 153, 312, 248, 313, 4))
			{
				AddWayNode(ends, 1);
				tableSourceWayCalc(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Further operands joined by token 181; expressionLogical collects them into one
	/// SQLExpressionOr.
	/// </summary>
	protected void Iter6(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			do
			{
				if (CheckLAToken(ends, 181))
				{
					AddWayNode(ends, 1);
					Expect(ends, 181);
					expressionAndWayCalc(ends);
					ListAddWithWayNode(way1, ends, 0); 
				}
			} 
			while (ends.Count > 0);
			ends.MoveFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Further group-by expressions after token 304, matching the while loop in groupByList.
	/// </summary>
	protected void Iter7(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			do
			{
				if (CheckLAToken(ends, 304))
				{
					AddWayNode(ends, 1);
					Expect(ends, 304);
					expressionWayCalc(ends);
					ListAddWithWayNode(way1, ends, 0); 
				}
			} 
			while (ends.Count > 0);
			ends.MoveFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Plan item forms: parenthesised retrieval (0), sorted (1), joined (2), merged (3) or a nested
	/// parenthesised item (4). 0 and 4 both start with token 305, and 1 and 3 both allow token 237,
	/// so each pair runs side by side until later tokens settle it.
	/// </summary>
	protected void Alt6(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 305))
				{
					AddWayNode(ends, 0);
					Expect(ends, 305);
					streamRetrievalWayCalc(ends);
					Expect(ends, 306);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 237))
				{
					AddWayNode(ends, 1);
					sortedStreamsWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 139))
				{
					AddWayNode(ends, 2);
					joinedStreamsWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 157, 237))
				{
					AddWayNode(ends, 3);
					mergedStreamsWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 305))
				{
					AddWayNode(ends, 4);
					Expect(ends, 305);
					planItemWayCalc(ends);
					Expect(ends, 306);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Further retrieval items with no separator token, each starting with an identifier;
	/// streamRetrieval puts a space between them instead.
	/// </summary>
	protected void Iter8(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			do
			{
				if (CheckLAToken(ends, 27, 58, 159, 5, 153, 312, 248, 313, 4))
				{
					AddWayNode(ends, 1);
					streamRetrievalItemWayCalc(ends);
					ListAddWithWayNode(way1, ends, 0); 
				}
			} 
			while (ends.Count > 0);
			ends.MoveFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional leading token 237 of a merged stream; the skip requires token 157, which
	/// mergedStreamsWayCalc expects next. mergedStreams adds a Sort keyword when node 1 is read.
	/// </summary>
	protected void Opt23(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 157))
				AddWayNode(way1, 0);
			if (CheckLAToken(ends, 237))
			{
				AddWayNode(ends, 1);
				Expect(ends, 237);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// All three retrieval forms start with an object name, so each path is tried three ways and
	/// the token after the name decides: 166 for natural scan, 126 for an index list, 182 for
	/// navigational scan.
	/// </summary>
	protected void Alt7(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 27, 58, 159, 5, 153, 312, 248, 313, 4))
				{
					AddWayNode(ends, 0);
					naturalScanWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 27, 58, 159, 5, 153, 312, 248, 313, 4))
				{
					AddWayNode(ends, 1);
					indexedRetrievalWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 27, 58, 159, 5, 153, 312, 248, 313, 4))
				{
					AddWayNode(ends, 2);
					navigationalScanWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional index list after the identifier of a navigational scan; navigationalScan appends it
	/// after a space when node 1 is read.
	/// </summary>
	protected void Opt24(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 126))
			{
				AddWayNode(ends, 1);
				indexListWayCalc(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Further index names after token 304; the exit node is added only when token 306 follows, the
	/// token indexListWayCalc expects once the loop ends.
	/// </summary>
	protected void Iter9(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 306))
				AddWayNode(way1, 0);
			do
			{
				if (CheckLAToken(ends, 304))
				{
					AddWayNode(ends, 1);
					Expect(ends, 304);
					identifierWayCalc(ends);
					ListAddWithWayNode(way1, ends, 0); 
				}
			} 
			while (ends.Count > 0);
			ends.MoveFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Sorted-stream content: a stream retrieval (0), or a parenthesised list that recurses into
	/// sortedStreamsListWayCalc (1).
	/// </summary>
	protected void Alt8(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 27, 58, 159, 5, 153, 312, 248, 313, 4))
				{
					AddWayNode(ends, 0);
					streamRetrievalWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 305))
				{
					AddWayNode(ends, 1);
					Expect(ends, 305);
					sortedStreamsListWayCalc(ends);
					Expect(ends, 306);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Join-stream content: stream retrievals separated by token 304 (0), or a parenthesised
	/// merge-stream list (1).
	/// </summary>
	protected void Alt9(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 27, 58, 159, 5, 153, 312, 248, 313, 4))
				{
					AddWayNode(ends, 0);
					streamRetrievalWayCalc(ends);
					Iter10(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 305))
				{
					AddWayNode(ends, 1);
					Expect(ends, 305);
					mergeStreamsListWayCalc(ends);
					Expect(ends, 306);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Further stream retrievals after token 304, read by the while loop in case 0 of
	/// joinStreamsList.
	/// </summary>
	protected void Iter10(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			do
			{
				if (CheckLAToken(ends, 304))
				{
					AddWayNode(ends, 1);
					Expect(ends, 304);
					streamRetrievalWayCalc(ends);
					ListAddWithWayNode(way1, ends, 0); 
				}
			} 
			while (ends.Count > 0);
			ends.MoveFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Merge-stream content: exactly two sorted streams around token 304 (0), or the same content
	/// in parentheses (1); there is no loop, so a third sorted stream needs another level of
	/// parentheses.
	/// </summary>
	protected void Alt10(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 237))
				{
					AddWayNode(ends, 0);
					sortedStreamsWayCalc(ends);
					Expect(ends, 304);
					sortedStreamsWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 305))
				{
					AddWayNode(ends, 1);
					Expect(ends, 305);
					mergeStreamsListWayCalc(ends);
					Expect(ends, 306);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// The select list may be empty: node 0 leaves selectList with no items. The take check is the
	/// expression start set plus token 318, which selectItem accepts on its own.
	/// </summary>
	protected void Opt25(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 325, 320, 321, 10, 313, 63, 318, 287, 254, 205, 305, 4, 7, 27, 5, 194, 9, 2, 1, 315, 64, 332, 8, 323, 11, 265, 58, 153, 248, 253, 312, 6, 159, 316, 62, 329, 67, 171, 324, 330))
			{
				AddWayNode(ends, 1);
				selectItemWayCalc(ends);
				Iter11(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Further select items after token 304, matching the inner while loop in selectList.
	/// </summary>
	protected void Iter11(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			do
			{
				if (CheckLAToken(ends, 304))
				{
					AddWayNode(ends, 1);
					Expect(ends, 304);
					selectItemWayCalc(ends);
					ListAddWithWayNode(way1, ends, 0); 
				}
			} 
			while (ends.Count > 0);
			ends.MoveFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Further expressions after token 304, read by the while loop in expressionsList.
	/// </summary>
	protected void Iter12(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			do
			{
				if (CheckLAToken(ends, 304))
				{
					AddWayNode(ends, 1);
					Expect(ends, 304);
					expressionWayCalc(ends);
					ListAddWithWayNode(way1, ends, 0); 
				}
			} 
			while (ends.Count > 0);
			ends.MoveFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Further operands joined by token 19; expressionAnd collects them into one SQLExpressionAnd.
	/// </summary>
	protected void Iter13(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			do
			{
				if (CheckLAToken(ends, 19))
				{
					AddWayNode(ends, 1);
					Expect(ends, 19);
					expressionNotWayCalc(ends);
					ListAddWithWayNode(way1, ends, 0); 
				}
			} 
			while (ends.Count > 0);
			ends.MoveFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Negation prefix. Alternative 0 takes token 170 and recurses only when the second lookahead
	/// is none of 147, 33 and 124, which follow 170 inside predicates handled by Alt14. Alternative
	/// 1's set also holds 170, since Alt13's empty left operand lets a predicate begin with it.
	/// </summary>
	protected void Alt11(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLA2NotToken(ends, 147, 33, 124))
				{
					if (CheckLAToken(ends, 170))
					{
						AddWayNode(ends, 0);
						Expect(ends, 170);
						expressionNotWayCalc(ends);
						way2.AddFrom(ends);
					}
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 325, 320, 321, 10, 313, 56, 63, 335, 9, 287, 248, 5, 254, 305, 33, 96, 4, 7, 27, 334, 170, 194, 64, 62, 136, 2, 232, 340, 1, 205, 339, 124, 332, 8, 323, 11, 315, 265, 147, 153, 336, 311, 253, 312, 6, 159, 242, 316, 337, 314, 329, 67, 341, 171, 338, 324, 58, 330))
				{
					AddWayNode(ends, 1);
					expressionLogicalTermWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Logical term forms: bracketed logical expression (0), a predicate (1), token 96 with a
	/// subselect (2), token 232 with a subselect (3). Token 305 starts both 0 and 1 because an
	/// arithmetic expression may also open with it, so both are followed until later tokens decide.
	/// </summary>
	protected void Alt12(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 305))
				{
					AddWayNode(ends, 0);
					Expect(ends, 305);
					expressionLogicalWayCalc(ends);
					Expect(ends, 306);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 325, 320, 321, 10, 313, 56, 63, 335, 9, 287, 248, 5, 254, 305, 33, 4, 7, 27, 334, 170, 194, 64, 62, 136, 2, 340, 1, 205, 339, 124, 332, 8, 323, 11, 315, 265, 147, 153, 336, 311, 253, 312, 6, 159, 242, 316, 337, 314, 329, 67, 341, 171, 338, 324, 58, 330))
				{
					AddWayNode(ends, 1);
					// Left operand then predicate tail; their nodes are read in this order by case
					// 1 of expressionLogicalTerm.
					Alt13(ends);
					Alt14(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 96))
				{
					AddWayNode(ends, 2);
					Expect(ends, 96);
					Expect(ends, 305);
					subSelectStatementWayCalc(ends);
					Expect(ends, 306);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 232))
				{
					AddWayNode(ends, 3);
					Expect(ends, 232);
					Expect(ends, 305);
					subSelectStatementWayCalc(ends);
					Expect(ends, 306);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Left operand of a predicate. When fStrictLogicalExpressions is false, alternative 0 consumes
	/// nothing if an operator-like token is next, so the predicate starts without a left expression
	/// and expressionLogicalTerm gets null; alternative 1 is an ordinary expression.
	/// </summary>
	protected void Alt13(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (!fStrictLogicalExpressions && CheckLAToken(ends, 136, 56, 311, 170, 334, 124, 147, 339, 338, 33, 337, 242, 340, 314, 341, 336, 335))
				{
					AddWayNode(ends, 0);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 325, 320, 321, 10, 313, 63, 287, 254, 205, 305, 4, 7, 27, 5, 194, 9, 2, 1, 315, 64, 332, 8, 323, 11, 265, 58, 153, 248, 253, 312, 6, 159, 316, 62, 329, 67, 171, 324, 330))
				{
					AddWayNode(ends, 1);
					expressionWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Predicate tail, one alternative per predicate kind, indexed as the inner switch of
	/// expressionLogicalTerm. Alternative 0 exists only in non-strict mode and 4 only from
	/// ServerVersion 25; the parse has no checks of its own and only sees those indexes when the
	/// gates let a path through.
	/// </summary>
	protected void Alt14(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (!fStrictLogicalExpressions)
				{
					if (CheckLAToken(ends, 311))
					{
						AddWayNode(ends, 0);
						Expect(ends, 311);
						Alt15(ends);
						way2.AddFrom(ends);
					}
				}
				ends.CopyFrom(way1);
				// Token 311 also opens alternative 1, so in non-strict mode 311 followed by 312 or
				// 313 is explored both as the special form and as a plain comparison.
				if (CheckLAToken(ends, 338, 335, 334, 336, 339, 311, 340, 341, 337))
				{
					AddWayNode(ends, 1);
					comparisonOperatorWayCalc(ends);
					Alt16(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 136))
				{
					AddWayNode(ends, 2);
					Expect(ends, 136);
					Opt26(ends);
					Expect(ends, 171);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				// Alternatives 3 to 8 all list token 170 because each may begin with its own
				// optional prefix (Opt27 to Opt34); the token after that prefix picks the
				// alternative.
				if (CheckLAToken(ends, 147, 170))
				{
					AddWayNode(ends, 3);
					Opt27(ends);
					Expect(ends, 147);
					expressionWayCalc(ends);
					Opt28(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				// Below ServerVersion 25 no path gets index 4, so token 314 after an operand has
				// no alternative here.
				if (ServerVersion >= 25)
				{
					if (CheckLAToken(ends, 170, 314))
					{
						AddWayNode(ends, 4);
						Opt29(ends);
						Expect(ends, 314);
						Expect(ends, 255);
						expressionWayCalc(ends);
						Opt30(ends);
						way2.AddFrom(ends);
					}
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 33, 170))
				{
					AddWayNode(ends, 5);
					Opt31(ends);
					Expect(ends, 33);
					expressionWayCalc(ends);
					Expect(ends, 19);
					expressionWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 124, 170))
				{
					AddWayNode(ends, 6);
					Opt32(ends);
					Expect(ends, 124);
					Expect(ends, 305);
					Alt17(ends);
					Expect(ends, 306);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 56, 170))
				{
					AddWayNode(ends, 7);
					Opt33(ends);
					Expect(ends, 56);
					expressionWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 242, 170))
				{
					AddWayNode(ends, 8);
					Opt34(ends);
					Expect(ends, 242);
					Opt35(ends);
					expressionWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Operand of alternative 0 of Alt14: expressionLogicalTerm turns index 0 (token 312) into the
	/// True keyword and index 1 (token 313) into False, compared with "=".
	/// </summary>
	protected void Alt15(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 312))
				{
					AddWayNode(ends, 0);
					Expect(ends, 312);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 313))
				{
					AddWayNode(ends, 1);
					Expect(ends, 313);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Right side of a comparison: an expression (0) or a set comparison opening with token 20, 17
	/// or 236 (1); the two start sets do not overlap.
	/// </summary>
	protected void Alt16(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 325, 320, 321, 10, 313, 63, 287, 254, 205, 305, 4, 7, 27, 5, 194, 9, 2, 1, 315, 64, 332, 8, 323, 11, 265, 58, 153, 248, 253, 312, 6, 159, 316, 62, 329, 67, 171, 324, 330))
				{
					AddWayNode(ends, 0);
					expressionWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 20, 17, 236))
				{
					AddWayNode(ends, 1);
					expressionCompWithSetWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional token 170 between 136 and 171 in the null test; the skip requires 171 next. When
	/// node 1 is read, expressionLogicalTerm sets HaveNot.
	/// </summary>
	protected void Opt26(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 171))
				AddWayNode(way1, 0);
			if (CheckLAToken(ends, 170))
			{
				AddWayNode(ends, 1);
				Expect(ends, 170);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional token 170 before token 147; the skip requires 147 next, and node 1 sets HaveNot on
	/// the like template.
	/// </summary>
	protected void Opt27(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 147))
				AddWayNode(way1, 0);
			if (CheckLAToken(ends, 170))
			{
				AddWayNode(ends, 1);
				Expect(ends, 170);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional token 92 and an expression, stored as the Escape of a Like template.
	/// </summary>
	protected void Opt28(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 92))
			{
				AddWayNode(ends, 1);
				Expect(ends, 92);
				expressionWayCalc(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional token 170 before token 314 of the ServerVersion-gated alternative; node 1 sets
	/// HaveNot.
	/// </summary>
	protected void Opt29(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 314))
				AddWayNode(way1, 0);
			if (CheckLAToken(ends, 170))
			{
				AddWayNode(ends, 1);
				Expect(ends, 170);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional token 92 and an expression, stored as the Escape of the "Similar To" template.
	/// </summary>
	protected void Opt30(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 92))
			{
				AddWayNode(ends, 1);
				Expect(ends, 92);
				expressionWayCalc(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional token 170 before token 33; node 1 sets HaveNot on the SQLExpressionBetween.
	/// </summary>
	protected void Opt31(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 33))
				AddWayNode(way1, 0);
			if (CheckLAToken(ends, 170))
			{
				AddWayNode(ends, 1);
				Expect(ends, 170);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional token 170 before token 124; node 1 makes the in-expression's HaveNot true.
	/// </summary>
	protected void Opt32(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 124))
				AddWayNode(way1, 0);
			if (CheckLAToken(ends, 170))
			{
				AddWayNode(ends, 1);
				Expect(ends, 170);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// In-list content: a subselect when token 226 is next (0), otherwise an expression list (1);
	/// 226 is not an expression start, so only one runs.
	/// </summary>
	protected void Alt17(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 226))
				{
					AddWayNode(ends, 0);
					subSelectStatementWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 325, 320, 321, 10, 313, 63, 287, 254, 205, 305, 4, 7, 27, 5, 194, 9, 2, 1, 315, 64, 332, 8, 323, 11, 265, 58, 153, 248, 253, 312, 6, 159, 316, 62, 329, 67, 171, 324, 330))
				{
					AddWayNode(ends, 1);
					expressionsListWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional token 170 before token 56; node 1 sets HaveNot on the SQLExpressionContaining.
	/// </summary>
	protected void Opt33(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 56))
				AddWayNode(way1, 0);
			if (CheckLAToken(ends, 170))
			{
				AddWayNode(ends, 1);
				Expect(ends, 170);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional token 170 before token 242; node 1 sets HaveNot on the SQLExpressionStarting.
	/// </summary>
	protected void Opt34(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 242))
				AddWayNode(way1, 0);
			if (CheckLAToken(ends, 170))
			{
				AddWayNode(ends, 1);
				Expect(ends, 170);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional token 280 after token 242; the skip requires an expression start next, and node 1
	/// sets HaveWith.
	/// </summary>
	protected void Opt35(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 325, 320, 321, 10, 313, 63, 287, 254, 205, 305, 4, 7, 27, 5, 194, 9, 2, 1, 315, 64, 332, 8, 323, 11, 265, 58, 153, 248, 253, 312, 6, 159, 316, 62, 329, 67, 171, 324, 330))
				AddWayNode(way1, 0);
			if (CheckLAToken(ends, 280))
			{
				AddWayNode(ends, 1);
				Expect(ends, 280);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Nine comparison tokens, one alternative each; comparisonOperator consumes the token the same
	/// way for every index and builds the operator from t.val.
	/// </summary>
	protected void Alt18(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 311))
				{
					AddWayNode(ends, 0);
					Expect(ends, 311);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 334))
				{
					AddWayNode(ends, 1);
					Expect(ends, 334);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 335))
				{
					AddWayNode(ends, 2);
					Expect(ends, 335);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 336))
				{
					AddWayNode(ends, 3);
					Expect(ends, 336);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 337))
				{
					AddWayNode(ends, 4);
					Expect(ends, 337);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 338))
				{
					AddWayNode(ends, 5);
					Expect(ends, 338);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 339))
				{
					AddWayNode(ends, 6);
					Expect(ends, 339);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 340))
				{
					AddWayNode(ends, 7);
					Expect(ends, 340);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 341))
				{
					AddWayNode(ends, 8);
					Expect(ends, 341);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Set quantifier: expressionCompWithSet turns indexes 0, 1, 2 into All, Some and Any.
	/// </summary>
	protected void Alt19(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 17))
				{
					AddWayNode(ends, 0);
					Expect(ends, 17);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 236))
				{
					AddWayNode(ends, 1);
					Expect(ends, 236);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 20))
				{
					AddWayNode(ends, 2);
					Expect(ends, 20);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Additive tail: each round one of tokens 316, 315 or 317 and a factor; expressionAdd nests
	/// the rounds to the left.
	/// </summary>
	protected void Iter14(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			do
			{
				if (CheckLAToken(ends, 316, 315, 317))
				{
					AddWayNode(ends, 1);
					Alt20(ends);
					expressionFactorWayCalc(ends);
					ListAddWithWayNode(way1, ends, 0); 
				}
			} 
			while (ends.Count > 0);
			ends.MoveFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Which additive token was taken; expressionAdd consumes it for any index and uses its text as
	/// the operator.
	/// </summary>
	protected void Alt20(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 315))
				{
					AddWayNode(ends, 0);
					Expect(ends, 315);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 316))
				{
					AddWayNode(ends, 1);
					Expect(ends, 316);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 317))
				{
					AddWayNode(ends, 2);
					Expect(ends, 317);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Multiplicative tail: each round token 319 or 318 and a unary operand, nested to the left by
	/// expressionFactor.
	/// </summary>
	protected void Iter15(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			do
			{
				if (CheckLAToken(ends, 319, 318))
				{
					AddWayNode(ends, 1);
					Alt21(ends);
					expressionUnaryWayCalc(ends);
					ListAddWithWayNode(way1, ends, 0); 
				}
			} 
			while (ends.Count > 0);
			ends.MoveFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Which multiplicative token was taken; expressionFactor uses the consumed text as the
	/// operator.
	/// </summary>
	protected void Alt21(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 318))
				{
					AddWayNode(ends, 0);
					Expect(ends, 318);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 319))
				{
					AddWayNode(ends, 1);
					Expect(ends, 319);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Unary level: prefix token 316, 315 or 320 then another unary (0, recursive), or a term (1).
	/// The term set equals the expression start set minus those three tokens, so the alternatives
	/// never overlap.
	/// </summary>
	protected void Alt22(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 316, 315, 320))
				{
					AddWayNode(ends, 0);
					Alt23(ends);
					expressionUnaryWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 325, 159, 10, 313, 63, 287, 254, 305, 321, 7, 27, 5, 194, 9, 2, 1, 205, 64, 332, 8, 323, 11, 265, 58, 153, 248, 253, 312, 4, 6, 62, 329, 67, 171, 324, 330))
				{
					AddWayNode(ends, 1);
					expressionTermWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Which prefix token was taken; expressionUnary consumes it for any index and builds the
	/// prefix operator from its text.
	/// </summary>
	protected void Alt23(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 316))
				{
					AddWayNode(ends, 0);
					Expect(ends, 316);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 315))
				{
					AddWayNode(ends, 1);
					Expect(ends, 315);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 320))
				{
					AddWayNode(ends, 2);
					Expect(ends, 320);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Term forms, indexed as in expressionTerm. The pairs 0 and 4 (token 305: bracketed expression
	/// or subselect) and 2 and 3 (identifier: column or function call) overlap and are followed
	/// together; the token after the bracket or name settles them. Index 5 needs ServerVersion 15
	/// or higher.
	/// </summary>
	protected void Alt24(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 305))
				{
					AddWayNode(ends, 0);
					Expect(ends, 305);
					expressionWayCalc(ends);
					Expect(ends, 306);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				// This set is exactly the union of Alt25's alternatives.
				if (CheckLAToken(ends, 171, 67, 2, 265, 64, 8, 1, 7, 253, 62, 6, 205, 254, 63))
				{
					AddWayNode(ends, 1);
					constantWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 27, 58, 159, 5, 153, 312, 248, 313, 4))
				{
					AddWayNode(ends, 2);
					dbColumnWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 27, 58, 159, 5, 153, 312, 248, 313, 4))
				{
					AddWayNode(ends, 3);
					SQLFunctionWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 305))
				{
					AddWayNode(ends, 4);
					Expect(ends, 305);
					subSelectStatementWayCalc(ends);
					Expect(ends, 306);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (ServerVersion >= 15)
				{
					if (CheckLAToken(ends, 287))
					{
						AddWayNode(ends, 5);
						caseFunctionWayCalc(ends);
						way2.AddFrom(ends);
					}
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 330))
				{
					AddWayNode(ends, 6);
					castFunctionWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 329))
				{
					AddWayNode(ends, 7);
					iifFunctionWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 325))
				{
					AddWayNode(ends, 8);
					extractExpressionWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 332))
				{
					AddWayNode(ends, 9);
					substringFunctionWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 323))
				{
					AddWayNode(ends, 10);
					dateAddFunctionWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 324))
				{
					AddWayNode(ends, 11);
					dateDiffFunctionWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 321))
				{
					AddWayNode(ends, 12);
					overlayFunctionWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 194))
				{
					AddWayNode(ends, 13);
					positionFunctionWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 9))
				{
					AddWayNode(ends, 14);
					Expect(ends, 9);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 10))
				{
					AddWayNode(ends, 15);
					Expect(ends, 10);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 11))
				{
					AddWayNode(ends, 16);
					Expect(ends, 11);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Constant forms in the order constant() switches on: number text for 0, 1 and 4, a string
	/// literal for 3, fixed keywords for 2, 5, 6 and 10 to 12, and for 7 to 9 a leading token
	/// followed by a string literal.
	/// </summary>
	protected void Alt25(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 1))
				{
					AddWayNode(ends, 0);
					Expect(ends, 1);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 2))
				{
					AddWayNode(ends, 1);
					Expect(ends, 2);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 171))
				{
					AddWayNode(ends, 2);
					Expect(ends, 171);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 7, 8))
				{
					AddWayNode(ends, 3);
					stringLiteralWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 6))
				{
					AddWayNode(ends, 4);
					Expect(ends, 6);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 265))
				{
					AddWayNode(ends, 5);
					Expect(ends, 265);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 205))
				{
					AddWayNode(ends, 6);
					Expect(ends, 205);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 253))
				{
					AddWayNode(ends, 7);
					Expect(ends, 253);
					stringLiteralWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 67))
				{
					AddWayNode(ends, 8);
					Expect(ends, 67);
					stringLiteralWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 254))
				{
					AddWayNode(ends, 9);
					Expect(ends, 254);
					stringLiteralWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 62))
				{
					AddWayNode(ends, 10);
					Expect(ends, 62);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 63))
				{
					AddWayNode(ends, 11);
					Expect(ends, 63);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 64))
				{
					AddWayNode(ends, 12);
					Expect(ends, 64);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Inside a function call's parentheses: token 318 alone (0), which SQLFunction turns into an
	/// aggregate with no Params, or an optional prefix and a parameter list (1). The set for 1
	/// contains 306 because an empty list goes straight to the closing token.
	/// </summary>
	protected void Alt26(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 318))
				{
					AddWayNode(ends, 0);
					Expect(ends, 318);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 325, 320, 321, 332, 10, 313, 63, 287, 254, 205, 305, 4, 7, 27, 5, 194, 9, 2, 1, 315, 64, 17, 8, 323, 11, 265, 58, 153, 248, 253, 312, 6, 82, 159, 316, 62, 329, 306, 67, 171, 324, 330))
				{
					AddWayNode(ends, 1);
					Opt36(ends);
					functionParametersListWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional 17 or 82 prefix before function parameters; the skip requires an expression start
	/// or 306. SQLFunction maps Alt27 index 1 to Distinct and leaves All otherwise.
	/// </summary>
	protected void Opt36(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 325, 320, 321, 10, 313, 63, 287, 254, 205, 305, 4, 7, 27, 5, 194, 9, 2, 1, 315, 64, 332, 8, 323, 11, 265, 58, 153, 248, 253, 312, 6, 306, 159, 316, 62, 329, 67, 171, 324, 330))
				AddWayNode(way1, 0);
			if (CheckLAToken(ends, 82, 17))
			{
				AddWayNode(ends, 1);
				Alt27(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	protected void Alt27(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 17))
				{
					AddWayNode(ends, 0);
					Expect(ends, 17);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 82))
				{
					AddWayNode(ends, 1);
					Expect(ends, 82);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Case body: a value followed by token 276 branches (0), or token 276 branches whose tests are
	/// logical expressions (1); caseFunction calls expression or expressionLogical for the tests
	/// according to this index.
	/// </summary>
	protected void Alt28(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 325, 320, 321, 10, 313, 63, 287, 254, 205, 305, 4, 7, 27, 5, 194, 9, 2, 1, 315, 64, 332, 8, 323, 11, 265, 58, 153, 248, 253, 312, 6, 159, 316, 62, 329, 67, 171, 324, 330))
				{
					AddWayNode(ends, 0);
					expressionWayCalc(ends);
					Expect(ends, 276);
					expressionWayCalc(ends);
					Expect(ends, 252);
					expressionWayCalc(ends);
					Iter16(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 276))
				{
					AddWayNode(ends, 1);
					Expect(ends, 276);
					expressionLogicalWayCalc(ends);
					Expect(ends, 252);
					expressionWayCalc(ends);
					Iter17(ends);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Further value branches; the exit node is added only when token 89 or 90 follows, the tokens
	/// Opt37 and caseFunctionWayCalc look for next.
	/// </summary>
	protected void Iter16(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 89, 90))
				AddWayNode(way1, 0);
			do
			{
				if (CheckLAToken(ends, 276))
				{
					AddWayNode(ends, 1);
					Expect(ends, 276);
					expressionWayCalc(ends);
					Expect(ends, 252);
					expressionWayCalc(ends);
					ListAddWithWayNode(way1, ends, 0); 
				}
			} 
			while (ends.Count > 0);
			ends.MoveFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Same as Iter16 but each test is a logical expression, matching case 1 of caseFunction.
	/// </summary>
	protected void Iter17(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 89, 90))
				AddWayNode(way1, 0);
			do
			{
				if (CheckLAToken(ends, 276))
				{
					AddWayNode(ends, 1);
					Expect(ends, 276);
					expressionLogicalWayCalc(ends);
					Expect(ends, 252);
					expressionWayCalc(ends);
					ListAddWithWayNode(way1, ends, 0); 
				}
			} 
			while (ends.Count > 0);
			ends.MoveFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional token 89 and an expression, stored as ElseExpression; the skip requires token 90,
	/// which caseFunctionWayCalc expects last.
	/// </summary>
	protected void Opt37(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 90))
				AddWayNode(way1, 0);
			if (CheckLAToken(ends, 89))
			{
				AddWayNode(ends, 1);
				Expect(ends, 89);
				expressionWayCalc(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional third substring argument after token 104; the skip requires token 306, and
	/// substringFunction then has two Params instead of three.
	/// </summary>
	protected void Opt38(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 306))
				AddWayNode(way1, 0);
			if (CheckLAToken(ends, 104))
			{
				AddWayNode(ends, 1);
				Expect(ends, 104);
				expressionWayCalc(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Two argument layouts: expression, field, token 255, expression (0), or field and two
	/// expressions separated by token 304 (1). The start sets are disjoint, so only one runs.
	/// </summary>
	protected void Alt29(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 325, 320, 321, 10, 313, 63, 287, 254, 205, 305, 4, 7, 27, 5, 194, 9, 2, 1, 315, 64, 332, 8, 323, 11, 265, 58, 153, 248, 253, 312, 6, 159, 316, 62, 329, 67, 171, 324, 330))
				{
					AddWayNode(ends, 0);
					expressionWayCalc(ends);
					datetimeFieldWayCalc(ends);
					Expect(ends, 255);
					expressionWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 283, 328, 68, 224, 163, 161, 121))
				{
					AddWayNode(ends, 1);
					datetimeFieldWayCalc(ends);
					Expect(ends, 304);
					expressionWayCalc(ends);
					Expect(ends, 304);
					expressionWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Both layouts start with a datetime field, so both run; token 108 or 304 after the field
	/// decides, and dateDiffFunction emits From/To words or commas to match.
	/// </summary>
	protected void Alt30(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 283, 328, 68, 224, 163, 161, 121))
				{
					AddWayNode(ends, 0);
					datetimeFieldWayCalc(ends);
					Expect(ends, 108);
					expressionWayCalc(ends);
					Expect(ends, 255);
					expressionWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 283, 328, 68, 224, 163, 161, 121))
				{
					AddWayNode(ends, 1);
					datetimeFieldWayCalc(ends);
					Expect(ends, 304);
					expressionWayCalc(ends);
					Expect(ends, 304);
					expressionWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional token 104 and a length expression of the overlay; the skip requires token 306.
	/// </summary>
	protected void Opt39(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 306))
				AddWayNode(way1, 0);
			if (CheckLAToken(ends, 104))
			{
				AddWayNode(ends, 1);
				Expect(ends, 104);
				expressionWayCalc(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Both layouts start with an expression, so both run until the token after it: 124 for index
	/// 0, 304 for index 1, which also allows a third argument via Opt40.
	/// </summary>
	protected void Alt31(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 325, 320, 321, 10, 313, 63, 287, 254, 205, 305, 4, 7, 27, 5, 194, 9, 2, 1, 315, 64, 332, 8, 323, 11, 265, 58, 153, 248, 253, 312, 6, 159, 316, 62, 329, 67, 171, 324, 330))
				{
					AddWayNode(ends, 0);
					expressionWayCalc(ends);
					Expect(ends, 124);
					expressionWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 325, 320, 321, 10, 313, 63, 287, 254, 205, 305, 4, 7, 27, 5, 194, 9, 2, 1, 315, 64, 332, 8, 323, 11, 265, 58, 153, 248, 253, 312, 6, 159, 316, 62, 329, 67, 171, 324, 330))
				{
					AddWayNode(ends, 1);
					expressionWayCalc(ends);
					Expect(ends, 304);
					expressionWayCalc(ends);
					Opt40(ends);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional third position argument after token 304; the skip requires token 306.
	/// </summary>
	protected void Opt40(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 306))
				AddWayNode(way1, 0);
			if (CheckLAToken(ends, 304))
			{
				AddWayNode(ends, 1);
				Expect(ends, 304);
				expressionWayCalc(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Datetime field: one of the five non-second fields (0), token 224 (1, Second) or token 328
	/// (2, Millisecond).
	/// </summary>
	protected void Alt32(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 283, 68, 163, 161, 121))
				{
					AddWayNode(ends, 0);
					nonSecondDatetimeFieldWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 224))
				{
					AddWayNode(ends, 1);
					Expect(ends, 224);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 328))
				{
					AddWayNode(ends, 2);
					Expect(ends, 328);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Extract field: a datetime field (0) or a time-zone field (1); the two start sets are
	/// disjoint.
	/// </summary>
	protected void Alt33(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 283, 328, 68, 224, 163, 161, 121))
				{
					AddWayNode(ends, 0);
					datetimeFieldWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 326, 327))
				{
					AddWayNode(ends, 1);
					timeZoneFieldWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Time-zone field: index 0 becomes TimeZone_Hour and 1 TimeZone_Minute in timeZoneField.
	/// </summary>
	protected void Alt34(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 326))
				{
					AddWayNode(ends, 0);
					Expect(ends, 326);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 327))
				{
					AddWayNode(ends, 1);
					Expect(ends, 327);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Indexes follow nonSecondDatetimeField's switch (Year, Month, Day, Hour, Minute), which is a
	/// different order from the token list Alt32 checks.
	/// </summary>
	protected void Alt35(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 283))
				{
					AddWayNode(ends, 0);
					Expect(ends, 283);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 163))
				{
					AddWayNode(ends, 1);
					Expect(ends, 163);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 68))
				{
					AddWayNode(ends, 2);
					Expect(ends, 68);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 121))
				{
					AddWayNode(ends, 3);
					Expect(ends, 121);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 161))
				{
					AddWayNode(ends, 4);
					Expect(ends, 161);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Leading name parts, each an identifier followed by token 333. The exit node is added only
	/// when an identifier follows, because the final part after the loop is required; for a
	/// three-part name the loop runs twice.
	/// </summary>
	protected void Iter18(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 27, 58, 159, 5, 153, 312, 248, 313, 4))
				AddWayNode(way1, 0);
			do
			{
				if (CheckLAToken(ends, 27, 58, 159, 5, 153, 312, 248, 313, 4))
				{
					AddWayNode(ends, 1);
					identifierWayCalc(ends);
					Expect(ends, 333);
					ListAddWithWayNode(way1, ends, 0); 
				}
			} 
			while (ends.Count > 0);
			ends.MoveFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Type: a user type given by a qualified name (0) or a standard type (1).
	/// </summary>
	protected void Alt36(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 27, 58, 159, 5, 153, 312, 248, 313, 4))
				{
					AddWayNode(ends, 0);
					SQLTypeUserWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 103, 269, 67, 133, 72, 85, 165, 134, 34, 253, 40, 172, 167, 234, 254, 41))
				{
					AddWayNode(ends, 1);
					Alt37(ends);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Standard type groups: plain keywords (0), character types with an optional length (1), exact
	/// numerics with optional precision and scale (2); the three start sets do not overlap.
	/// </summary>
	protected void Alt37(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 103, 67, 133, 85, 134, 34, 253, 234, 254))
				{
					AddWayNode(ends, 0);
					Alt38(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 41, 165, 40, 269, 167))
				{
					AddWayNode(ends, 1);
					Alt39(ends);
					Opt44(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 72, 172))
				{
					AddWayNode(ends, 2);
					Alt41(ends);
					Opt45(ends);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Order matches SQLType's innermost switch; index 4 consumes two tokens, 85 and 196, which
	/// SQLType emits as Double Precision.
	/// </summary>
	protected void Alt38(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 234))
				{
					AddWayNode(ends, 0);
					Expect(ends, 234);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 133))
				{
					AddWayNode(ends, 1);
					Expect(ends, 133);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 134))
				{
					AddWayNode(ends, 2);
					Expect(ends, 134);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 103))
				{
					AddWayNode(ends, 3);
					Expect(ends, 103);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 85))
				{
					AddWayNode(ends, 4);
					Expect(ends, 85);
					Expect(ends, 196);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 67))
				{
					AddWayNode(ends, 5);
					Expect(ends, 67);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 253))
				{
					AddWayNode(ends, 6);
					Expect(ends, 253);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 254))
				{
					AddWayNode(ends, 7);
					Expect(ends, 254);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 34))
				{
					AddWayNode(ends, 8);
					Expect(ends, 34);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Character type forms: 167 with optional 271 (0), 269 alone (1), or optional 165, then 40 or
	/// 41, then optional 271 (2).
	/// </summary>
	protected void Alt39(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 167))
				{
					AddWayNode(ends, 0);
					Expect(ends, 167);
					Opt41(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 269))
				{
					AddWayNode(ends, 1);
					Expect(ends, 269);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 41, 165, 40))
				{
					AddWayNode(ends, 2);
					Opt42(ends);
					Alt40(ends);
					Opt43(ends);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional token 271 after token 167; node 1 makes SQLType add a Varying keyword.
	/// </summary>
	protected void Opt41(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 271))
			{
				AddWayNode(ends, 1);
				Expect(ends, 271);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional token 165 before 40 or 41; the skip requires one of those next, and node 1 adds
	/// National followed by a space.
	/// </summary>
	protected void Opt42(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 41, 40))
				AddWayNode(way1, 0);
			if (CheckLAToken(ends, 165))
			{
				AddWayNode(ends, 1);
				Expect(ends, 165);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	protected void Alt40(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 40))
				{
					AddWayNode(ends, 0);
					Expect(ends, 40);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 41))
				{
					AddWayNode(ends, 1);
					Expect(ends, 41);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional token 271 after the character keyword; node 1 adds Varying.
	/// </summary>
	protected void Opt43(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 271))
			{
				AddWayNode(ends, 1);
				Expect(ends, 271);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional length: tokens 305, 1, 306; SQLType emits the token 1 text between fixed brackets.
	/// </summary>
	protected void Opt44(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 305))
			{
				AddWayNode(ends, 1);
				Expect(ends, 305);
				Expect(ends, 1);
				Expect(ends, 306);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Index 0 (token 72) becomes Decimal and 1 (token 172) Numeric.
	/// </summary>
	protected void Alt41(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 72))
				{
					AddWayNode(ends, 0);
					Expect(ends, 72);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 172))
				{
					AddWayNode(ends, 1);
					Expect(ends, 172);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional precision: token 305, a token 1, optional scale, token 306.
	/// </summary>
	protected void Opt45(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 305))
			{
				AddWayNode(ends, 1);
				Expect(ends, 305);
				Expect(ends, 1);
				Opt46(ends);
				Expect(ends, 306);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional scale after token 304; the skip requires token 306, so a precision alone is also
	/// accepted.
	/// </summary>
	protected void Opt46(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 306))
				AddWayNode(way1, 0);
			if (CheckLAToken(ends, 304))
			{
				AddWayNode(ends, 1);
				Expect(ends, 304);
				Expect(ends, 1);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Select item forms: token 318 (0), an object name and token 331 (1), an expression with an
	/// optional alias (2). Forms 1 and 2 share the identifier start, so token 331 after the name
	/// decides.
	/// </summary>
	protected void Alt42(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 318))
				{
					AddWayNode(ends, 0);
					Expect(ends, 318);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 27, 58, 159, 5, 153, 312, 248, 313, 4))
				{
					AddWayNode(ends, 1);
					dbObjectWayCalc(ends);
					Expect(ends, 331);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 325, 320, 321, 10, 313, 63, 287, 254, 205, 305, 4, 7, 27, 5, 194, 9, 2, 1, 315, 64, 332, 8, 323, 11, 265, 58, 153, 248, 253, 312, 6, 159, 316, 62, 329, 67, 171, 324, 330))
				{
					AddWayNode(ends, 2);
					expressionWayCalc(ends);
					Opt47(ends);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional alias after a select expression; the set adds token 21, taken by Opt48, and 7 and
	/// 8, which start a string literal in Alt49, to the identifier set.
	/// </summary>
	protected void Opt47(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 27, 58, 312, 21, 8, 7, 5, 153, 159, 248, 313, 4))
			{
				AddWayNode(ends, 1);
				Opt48(ends);
				aliasExpressionWayCalc(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional token 21 before the alias; the skip requires an alias start, and node 1 sets
	/// AsKeyword in selectItem.
	/// </summary>
	protected void Opt48(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 27, 58, 159, 8, 7, 5, 153, 312, 248, 313, 4))
				AddWayNode(way1, 0);
			if (CheckLAToken(ends, 21))
			{
				AddWayNode(ends, 1);
				Expect(ends, 21);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Joins after the first table source; the set is token 304 plus every start of Alt45's join
	/// forms.
	/// </summary>
	protected void Iter19(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			do
			{
				if (CheckLAToken(ends, 109, 219, 129, 139, 143, 304))
				{
					AddWayNode(ends, 1);
					joinedTableWayCalc(ends);
					ListAddWithWayNode(way1, ends, 0); 
				}
			} 
			while (ends.Count > 0);
			ends.MoveFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Source forms: a subselect in parentheses (0, from ServerVersion 20), a function call (1) or
	/// a plain object (2). Forms 1 and 2 share the identifier start, so token 305 after the name
	/// decides.
	/// </summary>
	protected void Alt43(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (ServerVersion >= 20)
				{
					if (CheckLAToken(ends, 305))
					{
						AddWayNode(ends, 0);
						Expect(ends, 305);
						subSelectStatementWayCalc(ends);
						Expect(ends, 306);
						Opt49(ends);
						way2.AddFrom(ends);
					}
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 27, 58, 159, 5, 153, 312, 248, 313, 4))
				{
					AddWayNode(ends, 1);
					dbObjectWayCalc(ends);
					Expect(ends, 305);
					functionParametersListWayCalc(ends);
					Expect(ends, 306);
					Opt50(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 27, 58, 159, 5, 153, 312, 248, 313, 4))
				{
					AddWayNode(ends, 2);
					dbObjectWayCalc(ends);
					Opt51(ends);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional alias of a subquery source; the check is the identifier set plus token 21, the two
	/// ways aliasObject can start.
	/// </summary>
	protected void Opt49(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 27, 58, 312, 21, 5, 153, 159, 248, 313, 4))
			{
				AddWayNode(ends, 1);
				aliasObjectWayCalc(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional alias of a function source, with the same start set as Opt49.
	/// </summary>
	protected void Opt50(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 27, 58, 312, 21, 5, 153, 159, 248, 313, 4))
			{
				AddWayNode(ends, 1);
				aliasObjectWayCalc(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional alias of an object source, with the same start set as Opt49.
	/// </summary>
	protected void Opt51(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 27, 58, 312, 21, 5, 153, 159, 248, 313, 4))
			{
				AddWayNode(ends, 1);
				aliasObjectWayCalc(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Join forms: token 304 and another source with no condition (0), or a join kind, token 139, a
	/// source, optional nested joins and token 177 with a condition (1).
	/// </summary>
	protected void Alt44(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 304))
				{
					AddWayNode(ends, 0);
					Expect(ends, 304);
					subTableSourceWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 109, 219, 129, 139, 143))
				{
					AddWayNode(ends, 1);
					Alt45(ends);
					Expect(ends, 139);
					subTableSourceWayCalc(ends);
					Opt53(ends);
					Expect(ends, 177);
					expressionLogicalWayCalc(ends);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Join kind: an explicit kind (0), or nothing when token 139 is next (1). Alternative 1
	/// consumes nothing and joinedTable records it as SQLJoinKindInner with Inner set to false.
	/// </summary>
	protected void Alt45(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 109, 219, 129, 143))
				{
					AddWayNode(ends, 0);
					Alt46(ends);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 139))
				{
					AddWayNode(ends, 1);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Token 129 (0) gives an inner kind; otherwise Alt47's side and an optional token 183 (1).
	/// </summary>
	protected void Alt46(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 129))
				{
					AddWayNode(ends, 0);
					Expect(ends, 129);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 109, 219, 143))
				{
					AddWayNode(ends, 1);
					Alt47(ends);
					Opt52(ends);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// joinedTable maps 0, 1, 2 (tokens 143, 219, 109) to Left, Right and Full.
	/// </summary>
	protected void Alt47(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 143))
				{
					AddWayNode(ends, 0);
					Expect(ends, 143);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 219))
				{
					AddWayNode(ends, 1);
					Expect(ends, 219);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 109))
				{
					AddWayNode(ends, 2);
					Expect(ends, 109);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional token 183 after the side; the skip requires token 139, and node 1 sets Outer on the
	/// join kind.
	/// </summary>
	protected void Opt52(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 139))
				AddWayNode(way1, 0);
			if (CheckLAToken(ends, 183))
			{
				AddWayNode(ends, 1);
				Expect(ends, 183);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Nested joins inside a join before its own condition; the skip requires token 177. When
	/// taken, joinedTable wraps the right-hand source and these joins in a SQLFromGroup.
	/// </summary>
	protected void Opt53(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 177))
				AddWayNode(way1, 0);
			if (CheckLAToken(ends, 109, 219, 129, 139, 143, 304))
			{
				AddWayNode(ends, 1);
				joinedTableWayCalc(ends);
				Iter20(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Further nested joins; the exit node is added only when token 177, the enclosing join's
	/// condition token, follows.
	/// </summary>
	protected void Iter20(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 177))
				AddWayNode(way1, 0);
			do
			{
				if (CheckLAToken(ends, 109, 219, 129, 139, 143, 304))
				{
					AddWayNode(ends, 1);
					joinedTableWayCalc(ends);
					ListAddWithWayNode(way1, ends, 0); 
				}
			} 
			while (ends.Count > 0);
			ends.MoveFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Optional token 21 before an object alias; the skip requires an identifier next, and node 1
	/// sets AsKeyword.
	/// </summary>
	protected void Opt54(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			if (CheckLAToken(way1, 27, 58, 159, 5, 153, 312, 248, 313, 4))
				AddWayNode(way1, 0);
			if (CheckLAToken(ends, 21))
			{
				AddWayNode(ends, 1);
				Expect(ends, 21);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Parameters are optional; on node 0 functionParametersList leaves its result null, not an
	/// empty list.
	/// </summary>
	protected void Opt55(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			if (CheckLAToken(ends, 325, 320, 321, 10, 313, 63, 287, 254, 205, 305, 4, 7, 27, 5, 194, 9, 2, 1, 315, 64, 332, 8, 323, 11, 265, 58, 153, 248, 253, 312, 6, 159, 316, 62, 329, 67, 171, 324, 330))
			{
				AddWayNode(ends, 1);
				expressionWayCalc(ends);
				Iter21(ends);
			}
			ends.AddFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Further parameters after token 304, matching the inner while loop in functionParametersList.
	/// </summary>
	protected void Iter21(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.CopyFrom(ends);
			AddWayNode(way1, 0);
			do
			{
				if (CheckLAToken(ends, 304))
				{
					AddWayNode(ends, 1);
					Expect(ends, 304);
					expressionWayCalc(ends);
					ListAddWithWayNode(way1, ends, 0); 
				}
			} 
			while (ends.Count > 0);
			ends.MoveFrom(way1);
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Seven token kinds accepted as identifiers; keywordAsIdentifier consumes the token whichever
	/// index is read, and identifier takes the text from t.val.
	/// </summary>
	protected void Alt48(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 27))
				{
					AddWayNode(ends, 0);
					Expect(ends, 27);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 248))
				{
					AddWayNode(ends, 1);
					Expect(ends, 248);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 58))
				{
					AddWayNode(ends, 2);
					Expect(ends, 58);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 153))
				{
					AddWayNode(ends, 3);
					Expect(ends, 153);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 159))
				{
					AddWayNode(ends, 4);
					Expect(ends, 159);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 312))
				{
					AddWayNode(ends, 5);
					Expect(ends, 312);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 313))
				{
					AddWayNode(ends, 6);
					Expect(ends, 313);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// String literal token 7 (0) or 8 (1); stringLiteral builds the same AstTokenString from t.val
	/// for both.
	/// </summary>
	protected void Alt49(WayPointList ends)
	{
		if (ends.Count == 0)
			return;
		WayPointList way1 = WayPointListCache.Get();
		try
		{
			way1.MoveFrom(ends);
			WayPointList way2 = WayPointListCache.Get();
			try
			{
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 7))
				{
					AddWayNode(ends, 0);
					Expect(ends, 7);
					way2.AddFrom(ends);
				}
				ends.CopyFrom(way1);
				if (CheckLAToken(ends, 8))
				{
					AddWayNode(ends, 1);
					Expect(ends, 8);
					way2.AddFrom(ends);
				}
				ends.MoveFrom(way2);
			}
			finally
			{
				WayPointListCache.Put(way2);
			}
		}
		finally
		{
			WayPointListCache.Put(way1);
		}
	}
	/// <summary>
	/// Whole-input rule: the statement, then the optional token 303; Firebird() replays it in the
	/// same order.
	/// </summary>
	public void FirebirdWayCalc(WayPointList ends)
	{
		selectStatementWayCalc(ends);
		Opt1(ends);
	}
	/// <summary>
	/// Decision order here is the order selectStatement reads: Opt2, the query members, Opt3, Opt4,
	/// Opt5.
	/// </summary>
	public void selectStatementWayCalc(WayPointList ends)
	{
		Opt2(ends);
		queryExpressionWayCalc(ends);
		Opt3(ends);
		Opt4(ends);
		Opt5(ends);
	}
	/// <summary>
	/// Token 280, optional token 296, one item and the further items; withClause reads Opt6's node
	/// and then Iter1's.
	/// </summary>
	public void withClauseWayCalc(WayPointList ends)
	{
		Expect(ends, 280);
		Opt6(ends);
		withClauseItemWayCalc(ends);
		Iter1(ends);
	}
	/// <summary>
	/// One query specification and any further members; the same rule serves both statements and
	/// subselects.
	/// </summary>
	public void queryExpressionWayCalc(WayPointList ends)
	{
		subQueryExpressionWayCalc(ends);
		Iter2(ends);
	}
	/// <summary>
	/// Tokens 182 and 37 record no nodes, so orderByClause consumes them with two plain Gets before
	/// reading item nodes.
	/// </summary>
	public void orderByClauseWayCalc(WayPointList ends)
	{
		Expect(ends, 182);
		Expect(ends, 37);
		orderByItemWayCalc(ends);
		Iter3(ends);
	}
	/// <summary>
	/// Tokens 104 and 264 followed by the optional column list; forUpdateClause consumes them with
	/// two plain Gets.
	/// </summary>
	public void forUpdateClauseWayCalc(WayPointList ends)
	{
		Expect(ends, 104);
		Expect(ends, 264);
		Opt8(ends);
	}
	/// <summary>
	/// Optional qualifier, then the name; dbColumn reads Opt9's node before either identifier.
	/// </summary>
	public void dbColumnWayCalc(WayPointList ends)
	{
		Opt9(ends);
		identifierWayCalc(ends);
	}
	/// <summary>
	/// Same as queryExpressionWayCalc plus an optional order-by.
	/// </summary>
	public void subSelectStatementWayCalc(WayPointList ends)
	{
		queryExpressionWayCalc(ends);
		Opt10(ends);
	}
	public void aliasExpressionListWayCalc(WayPointList ends)
	{
		aliasExpressionWayCalc(ends);
		Iter5(ends);
	}
	public void aliasExpressionWayCalc(WayPointList ends)
	{
		Alt1(ends);
	}
	/// <summary>
	/// Identifier, optional column list, token 21, then a subselect between tokens 305 and 306;
	/// withClauseItem consumes the fixed tokens with Gets in the same order.
	/// </summary>
	public void withClauseItemWayCalc(WayPointList ends)
	{
		identifierWayCalc(ends);
		Opt11(ends);
		Expect(ends, 21);
		Expect(ends, 305);
		subSelectStatementWayCalc(ends);
		Expect(ends, 306);
	}
	public void identifierWayCalc(WayPointList ends)
	{
		Alt2(ends);
	}
	/// <summary>
	/// Expression, optional direction, optional null ordering; orderByItem reads the nodes in that
	/// order.
	/// </summary>
	public void orderByItemWayCalc(WayPointList ends)
	{
		expressionWayCalc(ends);
		Opt12(ends);
		Opt13(ends);
	}
	/// <summary>
	/// Expressions start at the additive level; comparisons and logical operators are reached only
	/// through expressionLogicalWayCalc.
	/// </summary>
	public void expressionWayCalc(WayPointList ends)
	{
		expressionAddWayCalc(ends);
	}
	public void subQueryExpressionWayCalc(WayPointList ends)
	{
		querySpecificationWayCalc(ends);
	}
	/// <summary>
	/// Select clause, then the five optional clauses in a fixed order that querySpecification reads
	/// back unchanged.
	/// </summary>
	public void querySpecificationWayCalc(WayPointList ends)
	{
		selectClauseWayCalc(ends);
		Opt14(ends);
		Opt15(ends);
		Opt16(ends);
		Opt17(ends);
		Opt18(ends);
	}
	/// <summary>
	/// Token 226, optional Opt19 and Opt20 parts, the select mode, then the list.
	/// </summary>
	public void selectClauseWayCalc(WayPointList ends)
	{
		Expect(ends, 226);
		Opt19(ends);
		Opt20(ends);
		Alt5(ends);
		selectListWayCalc(ends);
	}
	/// <summary>
	/// Token 108 followed by an optional table source.
	/// </summary>
	public void fromClauseWayCalc(WayPointList ends)
	{
		Expect(ends, 108);
		Opt22(ends);
	}
	public void expressionLogicalWayCalc(WayPointList ends)
	{
		expressionAndWayCalc(ends);
		Iter6(ends);
	}
	public void groupByListWayCalc(WayPointList ends)
	{
		Expect(ends, 116);
		Expect(ends, 37);
		expressionWayCalc(ends);
		Iter7(ends);
	}
	/// <summary>
	/// Token 193 and a single plan item.
	/// </summary>
	public void planExpressionWayCalc(WayPointList ends)
	{
		Expect(ends, 193);
		planItemWayCalc(ends);
	}
	public void planItemWayCalc(WayPointList ends)
	{
		Alt6(ends);
	}
	/// <summary>
	/// One retrieval item and any further items without separators.
	/// </summary>
	public void streamRetrievalWayCalc(WayPointList ends)
	{
		streamRetrievalItemWayCalc(ends);
		Iter8(ends);
	}
	/// <summary>
	/// Tokens 237 and 305, the list, token 306; sortedStreams consumes them with Gets.
	/// </summary>
	public void sortedStreamsWayCalc(WayPointList ends)
	{
		Expect(ends, 237);
		Expect(ends, 305);
		sortedStreamsListWayCalc(ends);
		Expect(ends, 306);
	}
	/// <summary>
	/// Tokens 139 and 305, the list, token 306.
	/// </summary>
	public void joinedStreamsWayCalc(WayPointList ends)
	{
		Expect(ends, 139);
		Expect(ends, 305);
		joinStreamsListWayCalc(ends);
		Expect(ends, 306);
	}
	/// <summary>
	/// Optional leading token, then tokens 157 and 305, the list and 306.
	/// </summary>
	public void mergedStreamsWayCalc(WayPointList ends)
	{
		Opt23(ends);
		Expect(ends, 157);
		Expect(ends, 305);
		mergeStreamsListWayCalc(ends);
		Expect(ends, 306);
	}
	public void streamRetrievalItemWayCalc(WayPointList ends)
	{
		Alt7(ends);
	}
	/// <summary>
	/// Object name followed by token 166.
	/// </summary>
	public void naturalScanWayCalc(WayPointList ends)
	{
		dbObjectWayCalc(ends);
		Expect(ends, 166);
	}
	public void indexedRetrievalWayCalc(WayPointList ends)
	{
		dbObjectWayCalc(ends);
		indexListWayCalc(ends);
	}
	/// <summary>
	/// Object name, token 182, an identifier and an optional index list.
	/// </summary>
	public void navigationalScanWayCalc(WayPointList ends)
	{
		dbObjectWayCalc(ends);
		Expect(ends, 182);
		identifierWayCalc(ends);
		Opt24(ends);
	}
	public void dbObjectWayCalc(WayPointList ends)
	{
		identifierWayCalc(ends);
	}
	/// <summary>
	/// Tokens 126 and 305, one or more identifiers, token 306.
	/// </summary>
	public void indexListWayCalc(WayPointList ends)
	{
		Expect(ends, 126);
		Expect(ends, 305);
		identifierWayCalc(ends);
		Iter9(ends);
		Expect(ends, 306);
	}
	public void sortedStreamsListWayCalc(WayPointList ends)
	{
		Alt8(ends);
	}
	public void joinStreamsListWayCalc(WayPointList ends)
	{
		Alt9(ends);
	}
	public void mergeStreamsListWayCalc(WayPointList ends)
	{
		Alt10(ends);
	}
	public void selectListWayCalc(WayPointList ends)
	{
		Opt25(ends);
	}
	public void expressionsListWayCalc(WayPointList ends)
	{
		expressionWayCalc(ends);
		Iter12(ends);
	}
	public void expressionAndWayCalc(WayPointList ends)
	{
		expressionNotWayCalc(ends);
		Iter13(ends);
	}
	public void expressionNotWayCalc(WayPointList ends)
	{
		Alt11(ends);
	}
	public void expressionLogicalTermWayCalc(WayPointList ends)
	{
		Alt12(ends);
	}
	public void comparisonOperatorWayCalc(WayPointList ends)
	{
		Alt18(ends);
	}
	/// <summary>
	/// Quantifier, then a subselect between tokens 305 and 306.
	/// </summary>
	public void expressionCompWithSetWayCalc(WayPointList ends)
	{
		Alt19(ends);
		Expect(ends, 305);
		subSelectStatementWayCalc(ends);
		Expect(ends, 306);
	}
	public void expressionAddWayCalc(WayPointList ends)
	{
		expressionFactorWayCalc(ends);
		Iter14(ends);
	}
	public void expressionFactorWayCalc(WayPointList ends)
	{
		expressionUnaryWayCalc(ends);
		Iter15(ends);
	}
	public void expressionUnaryWayCalc(WayPointList ends)
	{
		Alt22(ends);
	}
	public void expressionTermWayCalc(WayPointList ends)
	{
		Alt24(ends);
	}
	public void constantWayCalc(WayPointList ends)
	{
		Alt25(ends);
	}
	/// <summary>
	/// Qualified name, then Alt26 between tokens 305 and 306; SQLFunction consumes them with Gets
	/// at its start and end.
	/// </summary>
	public void SQLFunctionWayCalc(WayPointList ends)
	{
		qualifiedNameWayCalc(ends);
		Expect(ends, 305);
		Alt26(ends);
		Expect(ends, 306);
	}
	/// <summary>
	/// Token 287, the branches, optional else part and token 90.
	/// </summary>
	public void caseFunctionWayCalc(WayPointList ends)
	{
		Expect(ends, 287);
		Alt28(ends);
		Opt37(ends);
		Expect(ends, 90);
	}
	/// <summary>
	/// Tokens 330 and 305, an expression, token 21, a type, token 306.
	/// </summary>
	public void castFunctionWayCalc(WayPointList ends)
	{
		Expect(ends, 330);
		Expect(ends, 305);
		expressionWayCalc(ends);
		Expect(ends, 21);
		SQLTypeWayCalc(ends);
		Expect(ends, 306);
	}
	/// <summary>
	/// Tokens 329 and 305, a logical test, two expressions after token 304 each, token 306.
	/// </summary>
	public void iifFunctionWayCalc(WayPointList ends)
	{
		Expect(ends, 329);
		Expect(ends, 305);
		expressionLogicalWayCalc(ends);
		Expect(ends, 304);
		expressionWayCalc(ends);
		Expect(ends, 304);
		expressionWayCalc(ends);
		Expect(ends, 306);
	}
	/// <summary>
	/// Tokens 325 and 305, a field, token 108, an expression, token 306.
	/// </summary>
	public void extractExpressionWayCalc(WayPointList ends)
	{
		Expect(ends, 325);
		Expect(ends, 305);
		extractFieldWayCalc(ends);
		Expect(ends, 108);
		expressionWayCalc(ends);
		Expect(ends, 306);
	}
	/// <summary>
	/// Tokens 332 and 305, an expression, token 108, another expression, an optional third part and
	/// token 306.
	/// </summary>
	public void substringFunctionWayCalc(WayPointList ends)
	{
		Expect(ends, 332);
		Expect(ends, 305);
		expressionWayCalc(ends);
		Expect(ends, 108);
		expressionWayCalc(ends);
		Opt38(ends);
		Expect(ends, 306);
	}
	public void dateAddFunctionWayCalc(WayPointList ends)
	{
		Expect(ends, 323);
		Expect(ends, 305);
		Alt29(ends);
		Expect(ends, 306);
	}
	public void dateDiffFunctionWayCalc(WayPointList ends)
	{
		Expect(ends, 324);
		Expect(ends, 305);
		Alt30(ends);
		Expect(ends, 306);
	}
	/// <summary>
	/// Tokens 321 and 305, then expressions separated by 322 and 108, optional length and token
	/// 306.
	/// </summary>
	public void overlayFunctionWayCalc(WayPointList ends)
	{
		Expect(ends, 321);
		Expect(ends, 305);
		expressionWayCalc(ends);
		Expect(ends, 322);
		expressionWayCalc(ends);
		Expect(ends, 108);
		expressionWayCalc(ends);
		Opt39(ends);
		Expect(ends, 306);
	}
	public void positionFunctionWayCalc(WayPointList ends)
	{
		Expect(ends, 194);
		Expect(ends, 305);
		Alt31(ends);
		Expect(ends, 306);
	}
	public void datetimeFieldWayCalc(WayPointList ends)
	{
		Alt32(ends);
	}
	public void extractFieldWayCalc(WayPointList ends)
	{
		Alt33(ends);
	}
	public void timeZoneFieldWayCalc(WayPointList ends)
	{
		Alt34(ends);
	}
	public void nonSecondDatetimeFieldWayCalc(WayPointList ends)
	{
		Alt35(ends);
	}
	public void SQLTypeUserWayCalc(WayPointList ends)
	{
		qualifiedNameWayCalc(ends);
	}
	/// <summary>
	/// Leading parts with token 333, then the final identifier; qualifiedName reads Iter18's nodes
	/// first.
	/// </summary>
	public void qualifiedNameWayCalc(WayPointList ends)
	{
		Iter18(ends);
		identifierWayCalc(ends);
	}
	public void SQLTypeWayCalc(WayPointList ends)
	{
		Alt36(ends);
	}
	public void selectItemWayCalc(WayPointList ends)
	{
		Alt42(ends);
	}
	/// <summary>
	/// The first source and any joins, added to one group by tableSource.
	/// </summary>
	public void tableSourceWayCalc(WayPointList ends)
	{
		subTableSourceWayCalc(ends);
		Iter19(ends);
	}
	public void subTableSourceWayCalc(WayPointList ends)
	{
		Alt43(ends);
	}
	public void joinedTableWayCalc(WayPointList ends)
	{
		Alt44(ends);
	}
	/// <summary>
	/// Optional token 21, then the identifier.
	/// </summary>
	public void aliasObjectWayCalc(WayPointList ends)
	{
		Opt54(ends);
		identifierWayCalc(ends);
	}
	public void functionParametersListWayCalc(WayPointList ends)
	{
		Opt55(ends);
	}
	public void keywordAsIdentifierWayCalc(WayPointList ends)
	{
		Alt48(ends);
	}
	public void stringLiteralWayCalc(WayPointList ends)
	{
		Alt49(ends);
	}
		
	/// <summary>
	/// Builds the statement and consumes a trailing token 303 when Opt1 recorded node 1; the built
	/// statement stays local here, while ParseSelect returns the same kind of node.
	/// </summary>
	public void Firebird()
	{
		SQLSelectStatement __st;
		selectStatement(out __st);
		if (GetWayNode().Data == 1)
			Get();
	}
	/// <summary>
	/// Reads decisions in the order selectStatementWayCalc recorded them. The cast throws
	/// InvalidCastException if the new statement's Extender is of any other type; ext is only used
	/// for the for-update clause.
	/// </summary>
	public void selectStatement(out SQLSelectStatement stmt)
	{
		stmt = new SQLSelectStatement(SQLContext) ;
		FirebirdSQLSelectStatementExtender ext = (FirebirdSQLSelectStatementExtender)stmt.Extender;
		if (GetWayNode().Data == 1)
			withClause(out stmt.WithClause);
		// stmt is passed as the SQLSubQueryExpressions that collects the query members.
		queryExpression(stmt);
		if (GetWayNode().Data == 1)
			orderByClause(out stmt.OrderBy);
		if (GetWayNode().Data == 1)
			forUpdateClause(out ext.ForUpdate);
		if (GetWayNode().Data == 1)
			Get();
	}
	/// <summary>
	/// The first Get consumes token 280; Opt6 node 1 consumes 296 and sets Recursive; then one item
	/// plus one per Iter1 round.
	/// </summary>
	public void withClause(out SQLWithClause wc)
	{
		wc = new SQLWithClause(SQLContext);
		SQLWithClauseItem wi;
		Get();
		if (GetWayNode().Data == 1)
		{
			Get();
			wc.Recursive = new AstTokenKeyword(SQLContext, "Recursive");
		}
		withClauseItem(out wi);
		wc.Add(wi);
		while (GetWayNode().Data == 1)
		{
			Get();
			withClauseItem(out wi);
			wc.Add(wi);
		}
	}
	/// <summary>
	/// Only members after the first get UnionOperator and All. The operator is the text of the
	/// token just consumed, so it keeps the source spelling; for member b after 262 and 17,
	/// b.UnionOperator is the 262 text and All is true.
	/// </summary>
	public void queryExpression(SQLSubQueryExpressions QueryExpressions)
	{
		SQLSubQueryExpression se;
		string unionOp;
		bool unionAll;
		subQueryExpression(out se);
		if (se != null)
			QueryExpressions.Add(se);
		while (GetWayNode().Data == 1)
		{
			Get();
			unionOp = t.val;  
			unionAll = false;
			// Opt7's node: 1 means token 17 sits between the operator and the next member.
			if (GetWayNode().Data == 1)
			{
				Get();
				unionAll = true;
			}
			subQueryExpression(out se);
			if (se != null)
			{
				QueryExpressions.Add(se);
				se.UnionOperator = unionOp;
				se.All = unionAll;
			}
		}
	}
	
	/// <summary>
	/// The two Gets consume tokens 182 and 37, which Expect consumed without recording a node, so
	/// no GetWayNode read belongs to them.
	/// </summary>
	public void orderByClause(out SQLOrderByClause ob)
	{
		SQLOrderByItem obi;
		ob = new SQLOrderByClause(SQLContext);
		Get();
		Get();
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
	/// Gets consume 104 and 264; the column list is read only when Opt8 recorded node 1.
	/// </summary>
	public void forUpdateClause(out FirebirdSQLForUpdateClause u)
	{
		SQLObjectColumn oc;
		u = new FirebirdSQLForUpdateClause(SQLContext);
		Get();
		Get();
		if (GetWayNode().Data == 1)
		{
			Get();
			dbColumn(out oc);
			u.Add(oc);
			while (GetWayNode().Data == 1)
			{
				Get();
				dbColumn(out oc);
				u.Add(oc);
			}
		}
	}
	/// <summary>
	/// Each part is inserted at index 0, so the name ends up first and the qualifier second: for
	/// qualifier a and name b, Insert(0, a) then Insert(0, b) gives [b, a]. The Get between them
	/// consumes token 333.
	/// </summary>
	public void dbColumn(out SQLObjectColumn c)
	{
		AstTokenIdentifier id;
		c = new SQLObjectColumn(SQLContext);
		if (GetWayNode().Data == 1)
		{
			identifier(out id);
			c.Insert(0, id);
			Get();
		}
		identifier(out id);
		c.Insert(0, id);
	}
	/// <summary>
	/// Mirrors subSelectStatementWayCalc: members first, then Opt10's optional order-by.
	/// </summary>
	public void subSelectStatement(out SQLSubSelectStatement stmt)
	{
		stmt = new SQLSubSelectStatement(SQLContext); 
		queryExpression(stmt);
		if (GetWayNode().Data == 1)
			orderByClause(out stmt.OrderBy);
	}
	/// <summary>
	/// A fresh SQLAliasExpression per name, because aliasExpression fills the object it is given
	/// instead of creating one.
	/// </summary>
	public void aliasExpressionList(out AstAliasExpressionsList ael)
	{
		SQLAliasExpression ae;
		ael = new AstAliasExpressionsList(SQLContext);
		ae = new SQLAliasExpression(SQLContext);
		aliasExpression(ae);
		ael.Add(ae);
		while (GetWayNode().Data == 1)
		{
			Get();
			ae = new SQLAliasExpression(SQLContext);
			aliasExpression(ae);
			ael.Add(ae);
		}
	}
	/// <summary>
	/// Fills a.Alias from Alt1's choice; the caller owns the object, which lets selectItem pass a
	/// SQLAliasExpressionAlias. The default branch only fires if the node read does not belong to
	/// Alt1, meaning the two passes are out of step.
	/// </summary>
	public void aliasExpression(SQLAliasExpression a)
	{
		AstTokenIdentifier id;
		AstTokenString str;
		switch (GetWayNode().Data)
		{
			case 0:
				identifier(out id);
				a.Alias = id;  
				break;
			case 1:
				stringLiteral(out str);
				a.Alias = str;  
				break;
			default:
				throw new Exception(@"Inadmissible value.");
		}
	}
	/// <summary>
	/// Token order: identifier, then on Opt11 node 1 Gets for 305, the names and 306, then Gets for
	/// 21 and 305, the subselect and a final Get for 306.
	/// </summary>
	public void withClauseItem(out SQLWithClauseItem wi)
	{
		wi = new SQLWithClauseItem(SQLContext);
		identifier(out wi.Name);
		if (GetWayNode().Data == 1)
		{
			Get();
			aliasExpressionList(out wi.ColumnNamesList);
			Get();
		}
		Get();
		Get();
		subSelectStatement(out wi.SubQuery);
		Get();
	}
	/// <summary>
	/// Index 1 strips the double-quote pair through Helpers.ExtractQuotedIdentifier and marks the
	/// identifier quoted; indexes 0 and 2 keep t.val unchanged.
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
				id = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(t.val, "\"", "\""), true); 
				break;
			case 2:
				// keywordAsIdentifier reads Alt48's node and consumes the token, so t.val holds
				// its text when the identifier is built.
				keywordAsIdentifier();
				id = new AstTokenIdentifier(SQLContext, t.val, false); 
				break;
			default:
				throw new Exception(@"Inadmissible value.");
		}
	}
	/// <summary>
	/// The direction needs two reads, Opt12's node and then Alt3's index; null ordering reads
	/// Opt13's node, consumes token 307, then reads Alt4's index.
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
					throw new Exception(@"Inadmissible value.");
			}
		}
		if (GetWayNode().Data == 1)
		{
			Get();
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					obi.NullOrdering = SQLOrderByNullOrdering.NullsFirst;  
					break;
				case 1:
					Get();
					obi.NullOrdering = SQLOrderByNullOrdering.NullsLast;  
					break;
				default:
					throw new Exception(@"Inadmissible value.");
			}
		}
	}
	public void expression(out SQLExpressionItem ei)
	{
		expressionAdd(out ei);
	}
	public void subQueryExpression(out SQLSubQueryExpression subExpr)
	{
		querySpecification(out subExpr);
	}
	/// <summary>
	/// Reads Opt14 to Opt18 in order. Where and Having need a Get for their leading token because
	/// Opt15 and Opt17 expect it themselves, while fromClause, groupByList and planExpression
	/// consume theirs inside.
	/// </summary>
	public void querySpecification(out SQLSubQueryExpression subExpr)
	{
		subExpr = new SQLSubQuerySelectExpression(SQLContext);
		// The cast throws InvalidCastException unless the new expression's Extender is a
		// FirebirdSQLSubQuerySelectExpressionExtender; ext receives the plan.
		FirebirdSQLSubQuerySelectExpressionExtender ext = (FirebirdSQLSubQuerySelectExpressionExtender)subExpr.Extender;
		selectClause((SQLSubQuerySelectExpression) subExpr);
		if (GetWayNode().Data == 1)
			fromClause(out ((SQLSubQuerySelectExpression) subExpr).From);
		if (GetWayNode().Data == 1)
		{
			Get();
			expressionLogical(out ((SQLSubQuerySelectExpression) subExpr).Where);
		}
		if (GetWayNode().Data == 1)
			groupByList(out ((SQLSubQuerySelectExpression) subExpr).GroupBy);
		if (GetWayNode().Data == 1)
		{
			Get();
			expressionLogical(out ((SQLSubQuerySelectExpression) subExpr).Having);
		}
		if (GetWayNode().Data == 1)
			planExpression(out ext.Plan);
	}
	/// <summary>
	/// The first Get consumes token 226; then the Opt19, Opt20, Alt5 and Opt25 nodes are read in
	/// that order.
	/// </summary>
	public void selectClause(SQLSubQuerySelectExpression subExpr)
	{
		FirebirdSQLSubQuerySelectExpressionExtender ext = (FirebirdSQLSubQuerySelectExpressionExtender)subExpr.Extender;
		Get();
		if (GetWayNode().Data == 1)
		{
			Get();
			identifier(out ext.Transaction);
		}
		if (GetWayNode().Data == 1)
		{
			Get();
			Get();
			ext.First = new SQLSubQueryFirstSkipClause(SQLContext);
			// After the two Gets, t holds the 1 token Opt20 expects, so its text becomes the
			// count; the Skip value is taken the same way.
			// FIRST and SKIP hold expressions; the number is a numeric constant.
			ext.First.Count = new SQLExpressionConstant(SQLContext);
			((SQLExpressionConstant)ext.First.Count).AddNumber(t.val, false, 2);
			// Opt21's node is only recorded on paths that took Opt20, so it is read only inside
			// this branch.
			if (GetWayNode().Data == 1)
			{
				Get();
				Get();
				ext.First.Skip = new SQLExpressionConstant(SQLContext);
				((SQLExpressionConstant)ext.First.Skip).AddNumber(t.val, false, 2);
			}
		}
		// Index 0 consumed no token, so no Get is made for it.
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
				throw new Exception(@"Inadmissible value.");
		}
		selectList(out subExpr.SelectItems);
	}
	/// <summary>
	/// The clause object exists even when Opt22 recorded node 0 and no source follows.
	/// </summary>
	public void fromClause(out SQLFromClause fc)
	{
		fc = new SQLFromClause(SQLContext); 
		Get();
		if (GetWayNode().Data == 1)
			tableSource(fc);
	}
	/// <summary>
	/// The Or node is created lazily on the first extra operand, so a single operand comes back
	/// unwrapped, and a 181 b 181 c gives one flat SQLExpressionOr of three items, not a nested
	/// pair. The local t hides the current-token field inside this method.
	/// </summary>
	public void expressionLogical(out SQLExpressionItem ei) 
	{
		SQLExpressionItem t;
		SQLExpressionOr result = null;
		expressionAnd(out ei);
		while (GetWayNode().Data == 1)
		{
			Get();
			if (result == null)
			{
				result = new SQLExpressionOr(SQLContext);
				result.Add(ei);
			}
			expressionAnd(out t);
			result.Add(t);
		}
		if (result != null)
			ei = result;
	}
	/// <summary>
	/// Two Gets consume tokens 116 and 37; then one expression plus one per Iter7 round.
	/// </summary>
	public void groupByList(out SQLGroupByList gbc) 
	{
		SQLExpressionItem ei;
		gbc = new SQLGroupByList(SQLContext); 
		Get();
		Get();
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
	/// Token 193 is consumed but not added; pe holds just the plan item.
	/// </summary>
	public void planExpression(out AstNodeWithList pe)
	{
		AstNodeWithList pi;
		pe = new AstNodeWithList(SQLContext); 
		Get();
		planItem(out pi);
		pe.Add(pi);
	}
	/// <summary>
	/// Cases 0 and 4 consume the bracket tokens with Get and add fixed "(" and ")" symbols in their
	/// place, so the output bracket text does not come from the input.
	/// </summary>
	public void planItem(out AstNodeWithList pi)
	{
		AstNodeWithList item;
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				streamRetrieval(out item);
				Get();
				pi = new AstNodeWithList(SQLContext);
				pi.AddSymbol("(", false, 2);
				pi.Add(item);
				pi.AddSymbol(")", false, 2);
				break;
			case 1:
				sortedStreams(out pi);
				break;
			case 2:
				joinedStreams(out pi);
				break;
			case 3:
				mergedStreams(out pi);
				break;
			case 4:
				Get();
				planItem(out item);
				Get();
				pi = new AstNodeWithList(SQLContext);
				pi.AddSymbol("(", false, 2);
				pi.Add(item);
				pi.AddSymbol(")", false, 2);
				break;
			default:
				throw new Exception(@"Inadmissible value.");
		}
	}
	/// <summary>
	/// No separator token exists between items, so a space is added to keep them apart in the
	/// output.
	/// </summary>
	public void streamRetrieval(out AstNodeWithList sr)
	{
		AstNodeWithList sri;
		sr = new AstNodeWithList(SQLContext); 
		streamRetrievalItem(out sri);
		sr.Add(sri);
		while (GetWayNode().Data == 1)
		{
			streamRetrievalItem(out sri);
			sr.AddSpace(2);
			sr.Add(sri);
		}
	}
	/// <summary>
	/// Gets consume tokens 237 and 305; the keyword is emitted as fixed text "Sort", not copied
	/// from the input.
	/// </summary>
	public void sortedStreams(out AstNodeWithList l)
	{
		AstNodeWithList sl;
		l = new AstNodeWithList(SQLContext);
		Get();
		Get();
		l.AddKeyword("Sort", false, 2);
		l.AddSpace(2);
		l.AddSymbol("(", false, 2);
		sortedStreamsList(out sl);
		l.Add(sl);
		Get();
		l.AddSymbol(")", false, 2);
	}
	/// <summary>
	/// Gets consume tokens 139 and 305, emitted as "Join" and "(".
	/// </summary>
	public void joinedStreams(out AstNodeWithList l)
	{
		AstNodeWithList jsl;
		l = new AstNodeWithList(SQLContext);
		Get();
		Get();
		l.AddKeyword("Join", false, 2);
		l.AddSpace(2);
		l.AddSymbol("(", false, 2);
		joinStreamsList(out jsl);
		l.Add(jsl);
		Get();
		l.AddSymbol(")", false, 2);
	}
	/// <summary>
	/// Opt23's node comes first; then Gets consume 157 and 305, and the final Get consumes 306.
	/// </summary>
	public void mergedStreams(out AstNodeWithList l)
	{
		AstNodeWithList msl;
		l = new AstNodeWithList(SQLContext);
		if (GetWayNode().Data == 1)
		{
			Get();
			l.AddKeyword("Sort", false, 2);
			l.AddSpace(2);
		}
		Get();
		Get();
		l.AddKeyword("Merge", false, 2);
		l.AddSpace(2);
		l.AddSymbol("(", false, 2);
		mergeStreamsList(out msl);
		l.Add(msl);
		Get();
		l.AddSymbol(")", false, 2);
	}
	/// <summary>
	/// The three forms were all explored in Alt7, so this switch sees whichever one the surviving
	/// path recorded.
	/// </summary>
	public void streamRetrievalItem(out AstNodeWithList sri)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				naturalScan(out sri);
				break;
			case 1:
				indexedRetrieval(out sri);
				break;
			case 2:
				navigationalScan(out sri);
				break;
			default:
				throw new Exception(@"Inadmissible value.");
		}
	}
	/// <summary>
	/// The Get after the object consumes token 166, emitted as the fixed keyword "Natural".
	/// </summary>
	public void naturalScan(out AstNodeWithList l)
	{
		SQLDatabaseObject o;
		l = new AstNodeWithList(SQLContext);
		dbObject(out o);
		l.Add(o);
		Get();
		l.AddSpace(2);
		l.AddKeyword("Natural", false, 2);
	}
	public void indexedRetrieval(out AstNodeWithList l)
	{
		SQLDatabaseObject o;
		AstNodeWithList il;
		l = new AstNodeWithList(SQLContext);
		dbObject(out o);
		l.Add(o);
		indexList(out il);
		l.AddSpace(2);
		l.Add(il);
	}
	/// <summary>
	/// The Get consumes token 182, emitted as "Order"; the index list is read only when Opt24
	/// recorded node 1.
	/// </summary>
	public void navigationalScan(out AstNodeWithList l)
	{
		SQLDatabaseObject o;
		AstTokenIdentifier idx;
		AstNodeWithList il;
		l = new AstNodeWithList(SQLContext);
		dbObject(out o);
		l.Add(o);
		Get();
		l.AddKeyword("Order", false, 2);
		identifier(out idx);
		l.AddSpace(2);
		l.Add(idx);
		if (GetWayNode().Data == 1)
		{
			indexList(out il);
			l.AddSpace(2);
			l.Add(il);
		}
	}
	/// <summary>
	/// A single identifier; object names here have no dotted prefix.
	/// </summary>
	public void dbObject(out SQLDatabaseObject o)
	{
		AstTokenIdentifier id;
		o = new SQLDatabaseObject(SQLContext);
		identifier(out id);
		o.Insert(0, id);
	}
	/// <summary>
	/// Gets consume 126 and 305; each later name adds a "," symbol and a space, and the final Get
	/// consumes 306.
	/// </summary>
	public void indexList(out AstNodeWithList l)
	{
		AstTokenIdentifier idx;
		l = new AstNodeWithList(SQLContext);
		Get();
		Get();
		l.AddKeyword("Index", false, 2);
		l.AddSpace(2);
		l.AddSymbol("(", false, 2);
		identifier(out idx);
		l.Add(idx);
		while (GetWayNode().Data == 1)
		{
			Get();
			identifier(out idx);
			l.AddSymbol(",", false, 2);
			l.AddSpace(2);
			l.Add(idx);
		}
		Get();
		l.AddSymbol(")", false, 2);
	}
	/// <summary>
	/// Case 1 recurses for nested brackets, wrapping each level in fixed bracket symbols.
	/// </summary>
	public void sortedStreamsList(out AstNodeWithList l)
	{
		AstNodeWithList sl;
		switch (GetWayNode().Data)
		{
			case 0:
				streamRetrieval(out l);
				break;
			case 1:
				Get();
				sortedStreamsList(out sl);
				Get();
				l = new AstNodeWithList(SQLContext);
				l.AddSymbol("(", false, 2);
				l.Add(sl);
				l.AddSymbol(")", false, 2);
				break;
			default:
				throw new Exception(@"Inadmissible value.");
		}
	}
	/// <summary>
	/// Case 0 mirrors Iter10: one retrieval, then one more per node 1 with ", " between them.
	/// </summary>
	public void joinStreamsList(out AstNodeWithList l)
	{
		AstNodeWithList msl;
		AstNodeWithList sri;
		switch (GetWayNode().Data)
		{
			case 0:
				l = new AstNodeWithList(SQLContext);
				streamRetrieval(out sri);
				l.Add(sri);
				while (GetWayNode().Data == 1)
				{
					Get();
					streamRetrieval(out sri);
					l.AddSymbol(",", false, 2);
					l.AddSpace(2);
					l.Add(sri);
				}
				break;
			case 1:
				Get();
				mergeStreamsList(out msl);
				Get();
				l = new AstNodeWithList(SQLContext);
				l.AddSymbol("(", false, 2);
				l.Add(msl);
				l.AddSymbol(")", false, 2);
				break;
			default:
				throw new Exception(@"Inadmissible value.");
		}
	}
	/// <summary>
	/// Case 0 always holds exactly two sorted streams; the Get between them consumes token 304.
	/// </summary>
	public void mergeStreamsList(out AstNodeWithList l)
	{
		AstNodeWithList msl;
		AstNodeWithList ssl;
		switch (GetWayNode().Data)
		{
			case 0:
				l = new AstNodeWithList(SQLContext);
				sortedStreams(out ssl);
				l.Add(ssl);
				Get();
				sortedStreams(out ssl);
				l.AddSymbol(",", false, 2);
				l.AddSpace(2);
				l.Add(ssl);
				break;
			case 1:
				Get();
				mergeStreamsList(out msl);
				Get();
				l = new AstNodeWithList(SQLContext);
				l.AddSymbol("(", false, 2);
				l.Add(msl);
				l.AddSymbol(")", false, 2);
				break;
			default:
				throw new Exception(@"Inadmissible value.");
		}
	}
	/// <summary>
	/// Returns an empty SQLSelectItems when Opt25 recorded node 0.
	/// </summary>
	public void selectList(out SQLSelectItems selectList)
	{
		SQLSelectItem si;
		selectList = new SQLSelectItems(SQLContext);
		if (GetWayNode().Data == 1)
		{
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
	public void expressionsList(out SQLExpressionList el)
	{
		SQLExpressionItem ei;
		el = new SQLExpressionList(SQLContext);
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
	/// Same lazy wrapping as expressionLogical: one operand is returned as is, several become one
	/// flat SQLExpressionAnd. The local t hides the current-token field here too.
	/// </summary>
	public void expressionAnd(out SQLExpressionItem ei)
	{
		SQLExpressionItem t;
		SQLExpressionAnd result = null;
		expressionNot(out ei);
		while (GetWayNode().Data == 1)
		{
			Get();
			if (result == null)
			{
				result = new SQLExpressionAnd(SQLContext) ;
				result.Add(ei);
			}
			expressionNot(out t);
			result.Add(t);
		}
		if (result != null)
			ei = result;
	}
	/// <summary>
	/// Case 0 recurses, so each leading negation wraps the next one: two prefixes give a Not inside
	/// a Not.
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
				throw new Exception(@"Inadmissible value.");
		}
	}
	/// <summary>
	/// Outer switch reads Alt12's index; case 1 then reads Alt13's and Alt14's indexes, and the
	/// inner cases consume each fixed token with a Get in the order Alt14's alternative expected
	/// it.
	/// </summary>
	public void expressionLogicalTerm(out SQLExpressionItem ei)
	{
		SQLExpressionLikeTemplate lt;
		SQLExpressionBetween b;
		SQLExpressionIn i;
		SQLOperator op;
		bool haveNot;
		SQLExpressionConstant c;
		switch (GetWayNode().Data)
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
						// A null left operand is only recorded by Alt13's non-strict branch; every
						// predicate built below then receives null as its left side.
						ei = null; 
						break;
					case 1:
						expression(out ei);
						break;
					default:
						throw new Exception(@"Inadmissible value.");
				}
				haveNot = false;
				switch (GetWayNode().Data)
				{
					// Alt14 index 0: the Get consumes token 311, and the operand keyword comes
					// from Alt15's index, giving a binary "=" against True or False.
					case 0:
						Get();
						op = new SQLOperator(SQLContext, "=");  
						c = new SQLExpressionConstant(SQLContext);
						switch (GetWayNode().Data)
						{
							case 0:
								Get();
								c.AddKeyword("True", false, 2);
								break;
							case 1:
								Get();
								c.AddKeyword("False", false, 2);
								break;
							default:
								throw new Exception(@"Inadmissible value.");
						}
						ei = new SQLExpressionOperatorBinary(SQLContext, ei, op, c);
						break;
					case 1:
						comparisonOperator(out op);
						switch (GetWayNode().Data)
						{
							case 0:
								// The binary node is created first and its right side filled in
								// place.
								ei = new SQLExpressionOperatorBinary(SQLContext, ei, op);
								expression(out ((SQLExpressionOperatorBinary)ei).RExpression);
								break;
							case 1:
								expressionCompWithSet(ei, op, out ei);
								break;
							default:
								throw new Exception(@"Inadmissible value.");
						}
						break;
					case 2:
						// Gets consume 136, the optional 170 (setting haveNot) and 171.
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
					case 3:
						// The template wraps the left operand; Opt27's node sets HaveNot, the Get
						// consumes 147, and Opt28's node decides the Escape.
						lt = new SQLExpressionLikeTemplate(SQLContext, ei);
						ei = lt;
						if (GetWayNode().Data == 1)
						{
							Get();
							lt.HaveNot = true;
						}
						Get();
						lt.LikeOperator = "Like";  
						expression(out lt.Like);
						if (GetWayNode().Data == 1)
						{
							Get();
							expression(out lt.Escape);
						}
						break;
					case 4:
						// As case 3, but two Gets consume tokens 314 and 255 after the optional
						// prefix.
						lt = new SQLExpressionLikeTemplate(SQLContext, ei);
						ei = lt;
						if (GetWayNode().Data == 1)
						{
							Get();
							lt.HaveNot = true;
						}
						Get();
						Get();
						lt.LikeOperator = "Similar To";  
						expression(out lt.Like);
						if (GetWayNode().Data == 1)
						{
							Get();
							expression(out lt.Escape);
						}
						break;
					case 5:
						// Gets consume token 33 before Min and token 19 before Max.
						b = new SQLExpressionBetween(SQLContext, ei);
						b.LExpression = ei;
						ei = b;
						if (GetWayNode().Data == 1)
						{
							Get();
							b.HaveNot = true;
						}
						Get();
						expression(out b.Min);
						Get();
						expression(out b.Max);
						break;
					case 6:
						// Opt32's node; then Gets for 124 and 305, the subselect or list chosen by
						// Alt17, and a final Get for 306.
						if (GetWayNode().Data == 1)
						{
							Get();
							haveNot = true;
						}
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
								expressionsList(out ((SQLExpressionInSet)i).SetItems);
								break;
							default:
								throw new Exception(@"Inadmissible value.");
						}
						i.HaveNot = haveNot;
						ei = i;
						Get();
						break;
					case 7:
						// Opt33's node, then a Get for 56 before the right-hand expression.
						if (GetWayNode().Data == 1)
						{
							Get();
							haveNot = true;
						}
						Get();
						ei = new SQLExpressionContaining(SQLContext, ei);
						((SQLExpressionContaining)ei).HaveNot = haveNot;
						expression(out ((SQLExpressionContaining)ei).RExpression);
						break;
					case 8:
						// Opt34's node, then a Get for 242 and Opt35's node before the right-hand
						// expression.
						if (GetWayNode().Data == 1)
						{
							Get();
							haveNot = true;
						}
						Get();
						ei = new SQLExpressionStarting(SQLContext, ei);
						((SQLExpressionStarting)ei).HaveNot = haveNot;
						if (GetWayNode().Data == 1)
						{
							Get();
							((SQLExpressionStarting)ei).HaveWith = true;
						}
						expression(out ((SQLExpressionStarting)ei).RExpression);
						break;
					default:
						throw new Exception(@"Inadmissible value.");
				}
				break;
			case 2:
				// Gets consume 96 and 305; the trailing Get consumes 306.
				Get();
				Get();
				ei = new SQLExpressionExists(SQLContext);
				subSelectStatement(out ((SQLExpressionExists)ei).SubQuery);
				Get();
				break;
			case 3:
				// Same shape as case 2 with token 232, building a SQLExpressionSingular.
				Get();
				Get();
				ei = new SQLExpressionSingular(SQLContext);
				subSelectStatement(out ((SQLExpressionSingular)ei).SubQuery);
				Get();
				break;
			default:
				throw new Exception(@"Inadmissible value.");
		}
	}
	/// <summary>
	/// Every index consumes one token the same way; the operator keeps the source text of whichever
	/// of Alt18's nine tokens was consumed.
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
				throw new Exception(@"Inadmissible value.");
		}
		o = new SQLOperator(SQLContext, t.val);  
	}
	/// <summary>
	/// Every reachable case overwrites the initial All; Gets around the subselect consume tokens
	/// 305 and 306.
	/// </summary>
	public void expressionCompWithSet(SQLExpressionItem e, SQLOperator o, out SQLExpressionItem ei)
	{
		SQLCompareWithSet ct = SQLCompareWithSet.All;
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				ct = SQLCompareWithSet.All;  
				break;
			case 1:
				Get();
				ct = SQLCompareWithSet.Some;  
				break;
			case 2:
				Get();
				ct = SQLCompareWithSet.Any;  
				break;
			default:
				throw new Exception(@"Inadmissible value.");
		}
		Get();
		ei = new SQLExpressionCompWithSubQuery(SQLContext, e, o);
		subSelectStatement(out ((SQLExpressionCompWithSubQuery)ei).SubQuery);
		Get();
		((SQLExpressionCompWithSet)ei).CompareType = ct;
	}
	/// <summary>
	/// Builds left-nested binaries: with a, b and c joined by additive tokens, the loop gives ((a
	/// op b) op c). Each binary is created before its right operand is parsed into it.
	/// </summary>
	public void expressionAdd(out SQLExpressionItem ei)
	{
		SQLOperator op;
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
					throw new Exception(@"Inadmissible value.");
			}
			op = new SQLOperator(SQLContext, t.val);  
			ei = new SQLExpressionOperatorBinary(SQLContext, ei, op);
			expressionFactor(out ((SQLExpressionOperatorBinary)ei).RExpression);
		}
	}
	/// <summary>
	/// Same left nesting as expressionAdd, over unary operands and Alt21's tokens.
	/// </summary>
	public void expressionFactor(out SQLExpressionItem ei)
	{
		SQLOperator op;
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
				default:
					throw new Exception(@"Inadmissible value.");
			}
			op = new SQLOperator(SQLContext, t.val);  
			ei = new SQLExpressionOperatorBinary(SQLContext, ei, op);
			expressionUnary(out ((SQLExpressionOperatorBinary)ei).RExpression);
		}
	}
	/// <summary>
	/// Case 0 recurses, so two prefix tokens give a prefix node whose LExpression is another prefix
	/// node; the operator text is the consumed token.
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
						throw new Exception(@"Inadmissible value.");
				}
				ei = new SQLExpressionOperatorPrefix(SQLContext, t.val);    
				expressionUnary(out ((SQLExpressionExpressionItem)ei).LExpression);
				break;
			case 1:
				expressionTerm(out ei);
				break;
			default:
				throw new Exception(@"Inadmissible value.");
		}
	}
	/// <summary>
	/// Indexes follow Alt24. Cases 0 and 4 consume token 305 before and 306 after their content.
	/// </summary>
	public void expressionTerm(out SQLExpressionItem ei) 
	{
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
				iifFunction(out ei);
				break;
			case 8:
				extractExpression(out ei);
				break;
			case 9:
				substringFunction(out ei);
				break;
			case 10:
				dateAddFunction(out ei);
				break;
			case 11:
				dateDiffFunction(out ei);
				break;
			case 12:
				overlayFunction(out ei);
				break;
			case 13:
				positionFunction(out ei);
				break;
			case 14:
				Get();
				ei = new SQLExpressionParameter(SQLContext); 
				((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, "?");  
				// Substring(1, Length - 1) drops only the first character: a parameter token of
				// length 4 keeps its last three characters as Name, and a one-character token
				// leaves Name unset.
				if (t.val.Length > 1)
					((SQLExpressionParameter)ei).Name = new AstToken(SQLContext, t.val.Substring(1,t.val.Length-1));  
				break;
			case 15:
				Get();
				ei = new SQLExpressionParameter(SQLContext); 
				((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, ":");  
				if (t.val.Length > 1)
					((SQLExpressionParameter)ei).Name = new AstToken(SQLContext, t.val.Substring(1,t.val.Length-1));  
				break;
			case 16:
				Get();
				ei = new SQLExpressionParameter(SQLContext); 
				((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, "@");  
				if (t.val.Length > 1)
					((SQLExpressionParameter)ei).Name = new AstToken(SQLContext, t.val.Substring(1,t.val.Length-1));  
				break;
			default:
				throw new Exception(@"Inadmissible value.");
		}
	}
	/// <summary>
	/// Indexes follow Alt25. Number texts are kept as typed, while the keywords and builtins are
	/// emitted with fixed spellings.
	/// </summary>
	public void constant(out SQLExpressionItem ei) 
	{
		AstTokenString s;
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
				stringLiteral(out s);
				((SQLExpressionConstant)ei).Add(s);
				break;
			case 4:
				Get();
				((SQLExpressionConstant)ei).AddNumber(t.val, false, 2);  
				break;
			case 5:
				Get();
				((SQLExpressionConstant)ei).AddKeyword("User", false, 2);  
				break;
			case 6:
				Get();
				((SQLExpressionConstant)ei).AddKeyword("RDB$DB_Key", false, 2);  
				break;
			case 7:
				Get();
				stringLiteral(out s);
				((SQLExpressionConstant)ei).AddKeyword("Time");
				((SQLExpressionConstant)ei).AddSpace();
				((SQLExpressionConstant)ei).Add(s);
				break;
			case 8:
				Get();
				stringLiteral(out s);
				((SQLExpressionConstant)ei).AddKeyword("Date");
				((SQLExpressionConstant)ei).AddSpace();
				((SQLExpressionConstant)ei).Add(s);
				break;
			case 9:
				Get();
				stringLiteral(out s);
				((SQLExpressionConstant)ei).AddKeyword("Timestamp");
				((SQLExpressionConstant)ei).AddSpace();
				((SQLExpressionConstant)ei).Add(s);
				break;
			case 10:
				Get();
				((SQLExpressionConstant)ei).AddBuiltin("Current_Date");  
				break;
			case 11:
				Get();
				((SQLExpressionConstant)ei).AddBuiltin("Current_Time");  
				break;
			case 12:
				Get();
				((SQLExpressionConstant)ei).AddBuiltin("Current_Timestamp");  
				break;
			default:
				throw new Exception(@"Inadmissible value.");
		}
	}
	/// <summary>
	/// The Get after the name consumes token 305 and the final Get consumes 306. The prefix is only
	/// stored when SQLContext classifies the name as an aggregate; a plain function keeps just its
	/// name and parameters, and Params may be null when the list was empty.
	/// </summary>
	public void SQLFunction(out SQLExpressionItem ei) 
	{
		SQLQualifiedName fn; 
		SQLExpressionList el; 
		SQLAggregateParamPrefix prefix = SQLAggregateParamPrefix.All; 
		qualifiedName(out fn);
		Get();
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				ei = new SQLExpressionAggregate(SQLContext);
				((SQLExpressionAggregate)ei).Name = fn;  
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
							throw new Exception(@"Inadmissible value.");
					}
				}
				functionParametersList(out el);
				if (SQLContext.IsNameOfPrefixedAggregate(fn) || SQLContext.IsNameOfAggregate(fn) || SQLContext.IsNameOfCustomAggregate(fn))
				{
					ei = new SQLExpressionAggregate(SQLContext);
					((SQLExpressionAggregate)ei).Name = fn;
					SQLContext.AggregateNormalize(((SQLExpressionAggregate)ei).Name);  
					((SQLExpressionAggregate)ei).Prefix = prefix;
					((SQLExpressionAggregate)ei).Params = el;
				}
				else
				{
					ei = new SQLExpressionFunction(SQLContext);
					((SQLExpressionFunction)ei).Name = fn;
					((SQLExpressionFunction)ei).Params = el;
				}
				break;
			default:
				throw new Exception(@"Inadmissible value.");
		}
		Get();
	}
	/// <summary>
	/// The first Get consumes 287. In case 0 the Gets consume 276 and 252 around each test; in case
	/// 1 the tests are logical expressions; after the optional else part the last Get consumes 90.
	/// </summary>
	public void caseFunction(out SQLExpressionItem ei) 
	{
		SQLExpressionCaseFunction func = new SQLExpressionCaseFunction(SQLContext);
		SQLCaseFunctionItem cfi;
		ei = func;
		Get(); 
		switch (GetWayNode().Data)
		{
			case 0:
				expression(out func.Value);
				cfi = new SQLCaseFunctionItem(SQLContext);
				func.Add(cfi);
				Get();
				expression(out cfi.Test);
				Get();
				expression(out cfi.Result);
				while (GetWayNode().Data == 1)
				{
					cfi = new SQLCaseFunctionItem(SQLContext);
					func.Add(cfi);
					Get();
					expression(out cfi.Test);
					Get();
					expression(out cfi.Result);
				}
				break;
			case 1:
				cfi = new SQLCaseFunctionItem(SQLContext);
				func.Add(cfi);
				Get();
				expressionLogical(out cfi.Test);
				Get();
				expression(out cfi.Result);
				while (GetWayNode().Data == 1)
				{
					cfi = new SQLCaseFunctionItem(SQLContext);
					func.Add(cfi);
					Get();
					expressionLogical(out cfi.Test);
					Get();
					expression(out cfi.Result);
				}
				break;
			default:
				throw new Exception(@"Inadmissible value.");
		}
		if (GetWayNode().Data == 1)
		{
			Get();
			expression(out func.ElseExpression);
		}
		Get();
	}
	/// <summary>
	/// Gets consume 330 and 305, then 21 before the type and 306 at the end.
	/// </summary>
	public void castFunction(out SQLExpressionItem ei) 
	{
		SQLExpressionCast exprCast = new SQLExpressionCast(SQLContext);
		ei = exprCast;
		Get(); 
		Get();
		expression(out exprCast.LExpression);
		Get();
		SQLType(out exprCast.CastToType);
		Get();
	}
	/// <summary>
	/// The output is rebuilt from fixed text: builtin "iif", "(", the three parts separated by ", "
	/// and ")"; the consumed tokens are not copied.
	/// </summary>
	public void iifFunction(out SQLExpressionItem ei) 
	{
		Get(); 
		Get();
		SQLExpressionNodeList f = new SQLExpressionNodeList(SQLContext);
		ei = f;
		AstNodeWithList name = new AstNodeWithList(SQLContext);
		f.Items = name;
		name.AddBuiltin("iif");
		name.AddSymbol("(");
		SQLExpressionItem exprItem; 
		expressionLogical(out exprItem);
		name.Add(exprItem);
		Get();
		name.AddSymbol(",");
		name.AddSpace();
		expression(out exprItem);
		name.Add(exprItem);
		Get();
		name.AddSymbol(",");
		name.AddSpace();
		expression(out exprItem);
		name.Add(exprItem);
		Get();
		name.AddSymbol(")");
	}
	/// <summary>
	/// The Gets consume 325, 305, 108 and 306, each replaced by fixed text in the rebuilt node
	/// list.
	/// </summary>
	public void extractExpression(out SQLExpressionItem ei) 
	{
		AstTokenKeyword kw;
		AstNodeWithList name = new AstNodeWithList(SQLContext);
		ei = new SQLExpressionNodeList(SQLContext);
		((SQLExpressionNodeList)ei).Items = name;
		Get();
		name.AddBuiltin("Extract");
		Get();
		name.AddSymbol("(");
		extractField(out kw);
		name.Add(kw);
		name.AddSpace();
		Get();
		name.AddKeyword("From");
		name.AddSpace();
		SQLExpressionItem exprItem;
		expression(out exprItem);
		name.Add(exprItem);
		Get();
		name.AddSymbol(")");
	}
	/// <summary>
	/// Params holds two or three expressions depending on Opt38; the Gets consume 332, 305, 108,
	/// the optional 104 and 306.
	/// </summary>
	public void substringFunction(out SQLExpressionItem ei) 
	{
		Get(); 
		Get();
		SQLExpressionItem exprItem;  
		expression(out exprItem);
		ei = new SQLExpressionFunctionSubString(SQLContext); 
		((SQLExpressionFunctionSubString)ei).Params = new SQLExpressionList(SQLContext);
		((SQLExpressionFunctionSubString)ei).Params.Add(exprItem);
		Get();
		expression(out exprItem);
		((SQLExpressionFunctionSubString)ei).Params.Add(exprItem);
		if (GetWayNode().Data == 1)
		{
			Get();
			expression(out exprItem);
			((SQLExpressionFunctionSubString)ei).Params.Add(exprItem);
		}
		Get();
	}
	/// <summary>
	/// Case 0 emits "quantity field To source" and case 1 "field, quantity, source", so the output
	/// keeps the layout of the input.
	/// </summary>
	public void dateAddFunction(out SQLExpressionItem ei)
	{
		Get();
		Get();
		SQLExpressionNodeList f = new SQLExpressionNodeList(SQLContext);
		ei = f;
		AstNodeWithList name = new AstNodeWithList(SQLContext);
		f.Items = name;
		name.AddBuiltin("DateAdd");
		name.AddSymbol("(");
		SQLExpressionItem exprItemQuantity, exprItemSource;
		AstTokenKeyword kw;
		switch (GetWayNode().Data)
		{
			case 0:
				expression(out exprItemQuantity);
				datetimeField(out kw);
				Get();
				expression(out exprItemSource);
				name.Add(exprItemQuantity);
				name.AddSpace();
				name.Add(kw);
				name.AddSpace();
				name.AddKeyword("To");
				name.AddSpace();
				name.Add(exprItemSource);
				break;
			case 1:
				datetimeField(out kw);
				Get();
				expression(out exprItemQuantity);
				Get();
				expression(out exprItemSource);
				name.Add(kw);
				name.AddSymbol(",");
				name.AddSpace();
				name.Add(exprItemQuantity);
				name.AddSymbol(",");
				name.AddSpace();
				name.Add(exprItemSource);
				break;
			default:
				throw new Exception(@"Inadmissible value.");
		}
		Get();
		name.AddSymbol(")");
	}
	/// <summary>
	/// Both cases parse the same pieces; case 0 emits "field From start To end" and case 1 "field,
	/// start, end".
	/// </summary>
	public void dateDiffFunction(out SQLExpressionItem ei)
	{
		Get();
		Get();
		SQLExpressionNodeList f = new SQLExpressionNodeList(SQLContext);
		ei = f;
		AstNodeWithList name = new AstNodeWithList(SQLContext);
		f.Items = name;
		name.AddBuiltin("DateDiff");
		name.AddSymbol("(");
		SQLExpressionItem exprItemStart, exprItemEnd;
		AstTokenKeyword kw;
		switch (GetWayNode().Data)
		{
			case 0:
				datetimeField(out kw);
				Get();
				expression(out exprItemStart);
				Get();
				expression(out exprItemEnd);
				name.Add(kw);
				name.AddSpace();
				name.AddKeyword("From");
				name.AddSpace();
				name.Add(exprItemStart);
				name.AddSpace();
				name.AddKeyword("To");
				name.AddSpace();
				name.Add(exprItemEnd);
				break;
			case 1:
				datetimeField(out kw);
				Get();
				expression(out exprItemStart);
				Get();
				expression(out exprItemEnd);
				name.Add(kw);
				name.AddSymbol(",");
				name.AddSpace();
				name.Add(exprItemStart);
				name.AddSymbol(",");
				name.AddSpace();
				name.Add(exprItemEnd);
				break;
			default:
				throw new Exception(@"Inadmissible value.");
		}
		Get();
		name.AddSymbol(")");
	}
	/// <summary>
	/// Emits "alter Placing input From pos" plus "For len" when Opt39 recorded node 1.
	/// </summary>
	public void overlayFunction(out SQLExpressionItem ei)
	{
		Get();
		Get();
		SQLExpressionNodeList f = new SQLExpressionNodeList(SQLContext);
		ei = f;
		AstNodeWithList name = new AstNodeWithList(SQLContext);
		f.Items = name;
		name.AddBuiltin("Overlay");
		name.AddSymbol("(");
		SQLExpressionItem exprItemAlter, exprItemInput, exprItemPos;
		expression(out exprItemAlter);
		Get();
		expression(out exprItemInput);
		Get();
		expression(out exprItemPos);
		name.Add(exprItemAlter);
		name.AddSpace();
		name.AddKeyword("Placing");
		name.AddSpace();
		name.Add(exprItemInput);
		name.AddSpace();
		name.AddKeyword("From");
		name.AddSpace();
		name.Add(exprItemPos);
		if (GetWayNode().Data == 1)
		{
			Get();
			SQLExpressionItem exprItemLen;
			expression(out exprItemLen);
			name.AddSpace();
			name.AddKeyword("For");
			name.AddSpace();
			name.Add(exprItemLen);
		}
		Get();
		name.AddSymbol(")");
	}
	/// <summary>
	/// Case 0 emits "str In source"; case 1 uses commas and may add a third argument from Opt40.
	/// </summary>
	public void positionFunction(out SQLExpressionItem ei)
	{
		Get();
		Get();
		SQLExpressionNodeList f = new SQLExpressionNodeList(SQLContext);
		ei = f;
		AstNodeWithList name = new AstNodeWithList(SQLContext);
		f.Items = name;
		name.AddBuiltin("Position");
		name.AddSymbol("(");
		SQLExpressionItem exprItemStr, exprItemSource;
		switch (GetWayNode().Data)
		{
			case 0:
				expression(out exprItemStr);
				Get();
				expression(out exprItemSource);
				name.Add(exprItemStr);
				name.AddSpace();
				name.AddKeyword("In");
				name.AddSpace();
				name.Add(exprItemSource);
				break;
			case 1:
				expression(out exprItemStr);
				Get();
				expression(out exprItemSource);
				name.Add(exprItemStr);
				name.AddSymbol(",");
				name.AddSpace();
				name.Add(exprItemSource);
				if (GetWayNode().Data == 1)
				{
					Get();
					SQLExpressionItem exprPos;
					expression(out exprPos);
					name.AddSymbol(",");
					name.AddSpace();
					name.Add(exprPos);
				}
				break;
			default:
				throw new Exception(@"Inadmissible value.");
		}
		Get();
		name.AddSymbol(")");
	}
	/// <summary>
	/// Case 0 reads a second index from Alt35; the keyword text is fixed, not taken from the input.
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
			case 2:
				Get();
				kw = new AstTokenKeyword(SQLContext, "Millisecond"); 
				break;
			default:
				throw new Exception(@"Inadmissible value.");
		}
	}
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
				throw new Exception(@"Inadmissible value.");
		}
	}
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
				throw new Exception(@"Inadmissible value.");
		}
	}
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
				throw new Exception(@"Inadmissible value.");
		}
	}
	/// <summary>
	/// The out parameter named t hides the current-token field inside this method.
	/// </summary>
	public void SQLTypeUser(out SQLType t)
	{
		t = new SQLTypeUser(SQLContext);
		qualifiedName(out (t as SQLTypeUser).TypeName);
	}
	/// <summary>
	/// Each part is inserted at index 0, so parts end up last-first: for a, b, c the list becomes
	/// [c, b, a]. The Get in the loop consumes token 333.
	/// </summary>
	public void qualifiedName(out SQLQualifiedName qn)
	{
		AstTokenIdentifier id;
		qn = new SQLQualifiedName(SQLContext);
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
	/// Standard types rebuild their text from fixed keywords; the length, precision and scale are
	/// the only parts copied from t.val.
	/// </summary>
	public void SQLType(out SQLType st)
	{
		SQLTypeStandard standardType;
		AstNodeWithList tlist;
		switch (GetWayNode().Data)
		{
			case 0:
				SQLTypeUser(out st);  
				break;
			case 1:
				standardType = new SQLTypeStandard(SQLContext);
				tlist = new AstNodeWithList(SQLContext);
				standardType.Tokens = tlist;
				st = standardType;
				switch (GetWayNode().Data)
				{
					case 0:
						switch (GetWayNode().Data)
						{
							case 0:
								Get();
								tlist.AddKeyword("SmallInt");
								break;
							case 1:
								Get();
								tlist.AddKeyword("Int");
								break;
							case 2:
								Get();
								tlist.AddKeyword("Integer");
								break;
							case 3:
								Get();
								tlist.AddKeyword("Float");
								break;
							case 4:
								Get();
								Get();
								tlist.AddKeyword("Double");
								tlist.AddKeyword("Precision", true); 
								break;
							case 5:
								Get();
								tlist.AddKeyword("Date");
								break;
							case 6:
								Get();
								tlist.AddKeyword("Time");
								break;
							case 7:
								Get();
								tlist.AddKeyword("TimeStamp");
								break;
							case 8:
								Get();
								tlist.AddKeyword("BLOb");
								break;
							default:
								throw new Exception(@"Inadmissible value.");
						}
						break;
					case 1:
						switch (GetWayNode().Data)
						{
							case 0:
								Get();
								tlist.AddKeyword("NChar");
								if (GetWayNode().Data == 1)
				{
					Get();
									tlist.AddKeyword("Varying", true); 
								}
								break;
							case 1:
								Get();
								tlist.AddKeyword("VarChar");
								break;
							case 2:
								if (GetWayNode().Data == 1)
				{
					Get();
									tlist.AddKeyword("National");
									tlist.AddSpace(2);
								}
								switch (GetWayNode().Data)
								{
									case 0:
										Get();
										tlist.AddKeyword("Char");
										break;
									case 1:
										Get();
										tlist.AddKeyword("Character");
										break;
									default:
										throw new Exception(@"Inadmissible value.");
								}
								if (GetWayNode().Data == 1)
				{
					Get();
									tlist.AddKeyword("Varying", true); 
								}
								break;
							default:
								throw new Exception(@"Inadmissible value.");
						}
						// Opt44's node: Gets consume 305 and the token 1, so t.val is the length
						// text, and the last Get consumes 306.
						if (GetWayNode().Data == 1)
						{
							Get();
							Get();
							tlist.AddSymbol("(");
							tlist.AddNumber(t.val);
							tlist.AddSymbol(")");
							Get();
						}
						break;
					case 2:
						switch (GetWayNode().Data)
						{
							case 0:
								Get();
								tlist.AddKeyword("Decimal");
								break;
							case 1:
								Get();
								tlist.AddKeyword("Numeric");
								break;
							default:
								throw new Exception(@"Inadmissible value.");
						}
						// Opt45's node: Gets consume 305 and the precision; Opt46's node adds the
						// scale after 304, and the last Get consumes 306.
						if (GetWayNode().Data == 1)
						{
							Get();
							Get();
							tlist.AddSymbol("(");
							tlist.AddNumber(t.val);
							if (GetWayNode().Data == 1)
							{
								Get();
								Get();
								tlist.AddSymbol(",");
								tlist.AddNumber(t.val);
							}
							tlist.AddSymbol(")");
							Get();
						}
						break;
					default:
						throw new Exception(@"Inadmissible value.");
				}
				break;
			default:
				throw new Exception(@"Inadmissible value.");
		}
	}
	/// <summary>
	/// Case 1's Get consumes token 331. In case 2 the alias needs three reads in order: Opt47's
	/// node, Opt48's node, then Alt1's index inside aliasExpression.
	/// </summary>
	public void selectItem(out SQLSelectItem si)
	{
		si = null;
		SQLAliasExpression al;
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				si = new SQLSelectItemAllColumns(SQLContext);
				break;
			case 1:
				si = new SQLSelectItemAllTableColumns(SQLContext);  
				dbObject(out (si as SQLSelectItemAllTableColumns).DatabaseObject);
				Get();
				break;
			case 2:
				si = new SQLSelectItemExpression(SQLContext);
				expression(out (si as SQLSelectItemExpression).Expression);
				if (GetWayNode().Data == 1)
				{
					al = new SQLAliasExpressionAlias(SQLContext);
					if (GetWayNode().Data == 1)
					{
						Get();
						(al as SQLAliasExpressionAlias).AsKeyword = true;  
					}
					aliasExpression(al);
					(si as SQLSelectItemExpression).Alias = al;
				}
				break;
			default:
				throw new Exception(@"Inadmissible value.");
		}
	}
	/// <summary>
	/// Joins are added to the same group as the first source, one entry per Iter19 round.
	/// </summary>
	public void tableSource(SQLFromGroup fi)
	{
		SQLFromSource fs;
		subTableSource(out fs);
		if (fs != null)
			fi.Add(fs);
		while (GetWayNode().Data == 1)
		{
			joinedTable(out fs);
			if (fs != null)
				fi.Add(fs);
		}
	}
	/// <summary>
	/// Case 0's Gets consume 305 and 306 around the subselect, and case 1's around the parameter
	/// list; each case then reads its own alias option.
	/// </summary>
	public void subTableSource(out SQLFromSource fs)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				fs = new SQLFromQuery(SQLContext);
				subSelectStatement(out (fs as SQLFromQuery).SubQuery);
				Get();
				if (GetWayNode().Data == 1)
					aliasObject(out fs.Alias);
				break;
			case 1:
				fs = new SQLFromFunction(SQLContext); 
				dbObject(out (fs as SQLFromFunction).Name);
				Get();
				functionParametersList(out (fs as SQLFromFunction).Params);
				Get();
				if (GetWayNode().Data == 1)
					aliasObject(out fs.Alias);
				break;
			case 2:
				fs = new SQLFromObject(SQLContext); 
				dbObject(out (fs as SQLFromObject).Name);
				if (GetWayNode().Data == 1)
					aliasObject(out fs.Alias);
				break;
			default:
				throw new Exception(@"Inadmissible value.");
		}
	}
	/// <summary>
	/// Case 0 is a source after token 304 with no join kind. In case 1, when Opt53 was taken, the
	/// right-hand source and its nested joins become one SQLFromGroup, and this join's kind and
	/// condition go on the group: right-hand B with a nested join to C and its own condition gives
	/// a group of B and C, and the outer condition is set on the group.
	/// </summary>
	public void joinedTable(out SQLFromSource js)
	{
		SQLJoinKind jk;
		SQLFromGroup fg;
		SQLFromSource fs;
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				subTableSource(out js);
				js.JoinKind = null;  
				break;
			case 1:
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
										throw new Exception(@"Inadmissible value.");
								}
								if (GetWayNode().Data == 1)
				{
					Get();
									(jk as SQLJoinKindOuter).Outer = true;  
								}
								break;
							default:
								throw new Exception(@"Inadmissible value.");
						}
						break;
					case 1:
						jk = new SQLJoinKindInner(SQLContext);
						(jk as SQLJoinKindInner).Inner = false;  
						break;
					default:
						throw new Exception(@"Inadmissible value.");
				}
				Get();
				subTableSource(out js);
				if (GetWayNode().Data == 1)
				{
					fg = new SQLFromGroup(SQLContext);
					fg.Add(js);
					js = fg;
					joinedTable(out fs);
					fg.Add(fs);
					while (GetWayNode().Data==1)
					{
						joinedTable(out fs);
						fg.Add(fs);
					}
				}
				js.JoinKind = jk;
				Get();
				expressionLogical(out js.JoinOn);
				break;
			default:
				throw new Exception(@"Inadmissible value.");
		}
	}
	/// <summary>
	/// Opt54's node decides AsKeyword before the identifier is read.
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
	/// parameters stays null when Opt55 recorded node 0, so callers must handle a null list rather
	/// than an empty one.
	/// </summary>
	public void functionParametersList(out SQLExpressionList parameters) 
	{
		SQLExpressionItem e;
		parameters = null;
		if (GetWayNode().Data == 1)
		{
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
	/// Every index consumes one token the same way; the caller reads its text from t.val.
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
				throw new Exception(@"Inadmissible value.");
		}
	}
	/// <summary>
	/// Both literal kinds keep the raw token text.
	/// </summary>
	public void stringLiteral(out AstTokenString sl) 
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				sl = new AstTokenString(SQLContext, t.val);  
				break;
			case 1:
				Get();
				sl = new AstTokenString(SQLContext, t.val);  
				break;
			default:
				throw new Exception(@"Inadmissible value.");
		}
	}
				
	/// <summary>
	/// Each WayCalc override and the Parse override after it enter the same grammar rule: the
	/// WayCalc run records the nodes the Parse run reads, so a pair must always name matching
	/// rules.
	/// </summary>
	public override void ParseSelectWayCalc(WayPointList ways)
	{
		selectStatementWayCalc(ways);
	}
	public override SQLSelectStatement ParseSelect()
	{
		SQLSelectStatement stmt;
		this.selectStatement(out stmt); 
		return stmt;
	}
	public override void ParseSubQueryWayCalc(WayPointList ways)
	{
		subSelectStatementWayCalc(ways);
	}
	public override SQLSubSelectStatement ParseSubQuery()
	{
		SQLSubSelectStatement stmt;
		this.subSelectStatement(out stmt); 
		return stmt;
	}
	/// <summary>
	/// Object names use dbObject, a single identifier.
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
	// A qualified name (table.column) is the grammar's qualifiedName rule; an object name has one part only.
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
	/// Starts at the additive level; a bare comparison or logical operator at top level belongs to
	/// ParseLogicalExpression.
	/// </summary>
	public override void ParseExpressionWayCalc(WayPointList ways)
	{
		expressionWayCalc(ways);
	}
	public override SQLExpressionItem ParseExpression()
	{
		SQLExpressionItem expression;
		this.expression(out expression); 
		return expression;
	}
	public override void ParseSelectItemWayCalc(WayPointList ways)
	{
		selectItemWayCalc(ways);
	}
	public override SQLSelectItem ParseSelectItem()
	{
		SQLSelectItem si;
		this.selectItem(out si); 
		return si;
	}
	public override void ParseLogicalExpressionWayCalc(WayPointList ways)
	{
		expressionLogicalWayCalc(ways);
	}
	public override SQLExpressionItem ParseLogicalExpression()
	{
		SQLExpressionItem expr;
		this.expressionLogical(out expr); 
		return expr;
	}
	/// <summary>
	/// A single source through subTableSource, without the joins that tableSource adds.
	/// </summary>
	public override void ParseFromSourceWayCalc(WayPointList ways)
	{
		subTableSourceWayCalc(ways);
	}
	public override SQLFromSource ParseFromSource()
	{
		SQLFromSource fsi;
		subTableSource(out fsi); 
		return fsi;
	}
	/// <summary>
	/// Accepts any of Alt2's forms, including the keyword tokens of Alt48.
	/// </summary>
	public override void ParseIdentifierWayCalc(WayPointList ways)
	{
		identifierWayCalc(ways);
	}
	public override AstTokenIdentifier ParseIdentifier()
	{
		AstTokenIdentifier id;
		this.identifier(out id); 
		return id;
	}
}
}
