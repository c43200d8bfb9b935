/*
 * Grammar rules that push a list of waypoints through optional parts, alternatives and
 * repetitions, choosing a path by looking ahead at numeric token kinds. Each rule works on the
 * whole shared list at once. It hands back, in that same list, what every path it tried produced,
 * and AddWayNode tags each path with a small index. Rules call one another in a fixed order, so
 * each rule receives whatever the rule before it left. A rule given an empty list returns at once.
 * Scratch lists come from WayPointListCache and go back in finally blocks, and some branches are
 * tried only when ServerVersion reaches 9 or 11.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser4 : BaseParser
{
	public WayPointParser4(BaseScanner scanner, BaseSQLContext context)
		: base(scanner, context)
	{
	}

	#region Rules

	/// <summary>
	/// Repeats token 210. Before the first 210, the saved list keeps the state. Each round that
	/// sees 210 expects it and folds the advanced list into the saved one with ListAddWithWayNode.
	/// The result therefore carries the form with no 210 and the state after each round.
	/// </summary>
	protected void ParseUnionChain(WayPointList waypoints)
	{
		// An empty list means no path is alive, so the rule returns before it takes a scratch list
		// from the cache.
		if (waypoints.Count == 0)
			return;

		// The scratch list must be returned in the finally block even if a nested rule or Expect
		// throws. Otherwise the cache loses it.
		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.CopyFrom(waypoints);
			// The stop-here path on the saved list gets way node 0 only when token 219, 175 or 206
			// follows. For any other token the saved entries carry no mark from this rule.
			if (CheckLAToken(tmpStream, 219, 175, 206))
				AddWayNode(tmpStream, 0);
			// The Count test runs only after a round. A round that leaves waypoints empty ends the
			// loop, and a missing 210 leaves through the break.
			do
			{
				if (CheckLAToken(waypoints, 210))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 210);
					ListAddWithWayNode(tmpStream, waypoints, 0);
				}
				else
					break;
			}
			while (waypoints.Count > 0);
			// The accumulated saved list is handed back through waypoints. The caller then sees
			// every stopping point, not only the last round.
			waypoints.MoveFrom(tmpStream);
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Optional tail: token 206 followed by ParseSelectHead. Both the skipped path and the taken
	/// path end up in waypoints.
	/// </summary>
	protected void ParseJoinOptionalSuffix(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.CopyFrom(waypoints);
			// The skipped path is tagged 0 only when 219 or 175 follows. This matches the test in
			// ParseUnionChain without its 206.
			if (CheckLAToken(tmpStream, 219, 175))
				AddWayNode(tmpStream, 0);
			if (CheckLAToken(waypoints, 206))
			{
				AddWayNode(waypoints, 1);
				ParseSelectHead(waypoints);
			}
			// Appending the saved entries after the taken branch keeps the no-206 outcome
			// alongside the 206 outcome.
			waypoints.AddFrom(tmpStream);
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Optional part opened by token 143. The branch does not Expect 143 itself. It goes straight
	/// to ParseTableSource and then the two trailing clauses, in that order.
	/// </summary>
	protected void ParseSpecialPredicate(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.CopyFrom(waypoints);
			// Unlike ParseJoinOptionalSuffix, the skip path is tagged 0 with no lookahead test.
			AddWayNode(tmpStream, 0);
			if (CheckLAToken(waypoints, 143))
			{
				AddWayNode(waypoints, 1);
				ParseTableSource(waypoints);
				// ParseTrailingClauseA runs before ParseTrailingClauseB. B therefore sees every
				// state A produced, including A's empty path.
				ParseTrailingClauseA(waypoints);
				ParseTrailingClauseB(waypoints);
			}
			waypoints.AddFrom(tmpStream);
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Written as two alternatives, but branch 0 tests no token, so it acts as an optional clause.
	/// Branch 1 needs ServerVersion 11 or higher and token 212, then a column list.
	/// </summary>
	protected void ParseTrailingClauseA(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			// The incoming entries are parked in tmpStream, so each branch below can restart from
			// the same state.
			tmpStream.MoveFrom(waypoints);

			var tmpStream1 = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(tmpStream);
				// Branch 0 is the empty path and is always kept.
				AddWayNode(waypoints, 0);
				tmpStream1.AddFrom(waypoints);

				waypoints.CopyFrom(tmpStream);
				// With ServerVersion 10 this test fails before any lookahead, so only branch 0
				// reaches tmpStream1. With version 11 and token 212, both branches do.
				if ((ServerVersion >= 11) && CheckLAToken(waypoints, 212))
				{
					AddWayNode(waypoints, 1);
					ParseColumnList(waypoints);
					tmpStream1.AddFrom(waypoints);
				}

				// tmpStream1 is handed back through waypoints after both branches have added to
				// it.
				waypoints.MoveFrom(tmpStream1);
			}
			finally
			{
				// The inner scratch list is returned first. Both lists go back to the cache
				// whichever branch ran.
				WayPointListCache.Put(tmpStream1);
			}
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Same shape as ParseTrailingClauseA. Here the version-gated branch needs token 91 and then
	/// parses grouped items.
	/// </summary>
	protected void ParseTrailingClauseB(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.MoveFrom(waypoints);

			var tmpStream1 = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(tmpStream);
				AddWayNode(waypoints, 0);
				tmpStream1.AddFrom(waypoints);

				waypoints.CopyFrom(tmpStream);
				// Both conditions must hold: a ServerVersion below 11 skips the branch even when
				// token 91 is next.
				if ((ServerVersion >= 11) && CheckLAToken(waypoints, 91))
				{
					AddWayNode(waypoints, 1);
					ParseGroupedItems(waypoints);
					tmpStream1.AddFrom(waypoints);
				}

				waypoints.MoveFrom(tmpStream1);
			}
			finally
			{
				WayPointListCache.Put(tmpStream1);
			}
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Optional part opened by token 52 and handed to ParseJoinClause. Token 52 is not consumed
	/// here by Expect.
	/// </summary>
	protected void ParseOptionalAfterFirst(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.CopyFrom(waypoints);
			AddWayNode(tmpStream, 0);
			if (CheckLAToken(waypoints, 52))
			{
				AddWayNode(waypoints, 1);
				ParseJoinClause(waypoints);
			}
			waypoints.AddFrom(tmpStream);
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Optional part opened by token 94 and handed to ParseExpressionList2. Like the other optional
	/// rules, the skip path is tagged 0 and the taken path 1.
	/// </summary>
	protected void ParseOptionalEntry(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.CopyFrom(waypoints);
			AddWayNode(tmpStream, 0);
			if (CheckLAToken(waypoints, 94))
			{
				AddWayNode(waypoints, 1);
				ParseExpressionList2(waypoints);
			}
			waypoints.AddFrom(tmpStream);
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Optional part opened by token 141 and handed to ParseOrderedSet. The token itself is left
	/// for that rule.
	/// </summary>
	protected void ParseOptionalOperand(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.CopyFrom(waypoints);
			AddWayNode(tmpStream, 0);
			if (CheckLAToken(waypoints, 141))
			{
				AddWayNode(waypoints, 1);
				ParseOrderedSet(waypoints);
			}
			waypoints.AddFrom(tmpStream);
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Loop on tokens 210 or 211. Each round lets ParseSeparatorAlternative consume the token, then
	/// folds the result into the saved list.
	/// </summary>
	protected void ParseRepeatedWithPredicate(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.CopyFrom(waypoints);
			// Way node 0 on the saved list records the zero-rounds path, so the repetition may be
			// absent.
			AddWayNode(tmpStream, 0);
			do
			{
				if ((CheckLAToken(waypoints, 210, 211)))
				{
					AddWayNode(waypoints, 1);
					ParseSeparatorAlternative(waypoints);
					ListAddWithWayNode(tmpStream, waypoints, 0);
				}
				else
					break;
			}
			while (waypoints.Count > 0);
			waypoints.MoveFrom(tmpStream);
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Two alternatives, each started from the same parked state: branch 0 expects 210 and branch 1
	/// expects 211. If token 211 is next, only branch 1 adds to tmpStream1.
	/// </summary>
	protected void ParseSeparatorAlternative(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.MoveFrom(waypoints);

			var tmpStream1 = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(tmpStream);
				if (CheckLAToken(waypoints, 210))
				{
					AddWayNode(waypoints, 0);
					Expect(waypoints, 210);
					tmpStream1.AddFrom(waypoints);
				}

				waypoints.CopyFrom(tmpStream);
				if (CheckLAToken(waypoints, 211))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 211);
					tmpStream1.AddFrom(waypoints);
				}

				waypoints.MoveFrom(tmpStream1);
			}
			finally
			{
				WayPointListCache.Put(tmpStream1);
			}
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Loop on token 218. Each round expects 218 and then parses a parenthesized part before adding
	/// to the saved list.
	/// </summary>
	protected void ParseRepeatedEntryWithLhi(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.CopyFrom(waypoints);
			AddWayNode(tmpStream, 0);
			do
			{
				if (CheckLAToken(waypoints, 218))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 218);
					ParseParenthesized(waypoints);
					ListAddWithWayNode(tmpStream, waypoints, 0);
				}
				else
					break;
			}
			while (waypoints.Count > 0);
			waypoints.MoveFrom(tmpStream);
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Loop entered when token 193, 115 or 85 is next. Each round parses the keyword combination
	/// and then a relation.
	/// </summary>
	protected void ParseRepeatedTriple(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.CopyFrom(waypoints);
			AddWayNode(tmpStream, 0);
			do
			{
				if ((CheckLAToken(waypoints, 193, 115, 85)))
				{
					AddWayNode(waypoints, 1);
					ParseKeywordCombination(waypoints);
					ParseRelation(waypoints);
					ListAddWithWayNode(tmpStream, waypoints, 0);
				}
				else
					break;
			}
			while (waypoints.Count > 0);
			waypoints.MoveFrom(tmpStream);
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Three alternatives. Branch 0 takes 193 plus an optional 28. Branches 1 and 2 take 85 and
	/// 115, but only with ServerVersion 9 or higher.
	/// </summary>
	protected void ParseKeywordCombination(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.MoveFrom(waypoints);

			var tmpStream1 = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(tmpStream);
				if (CheckLAToken(waypoints, 193))
				{
					AddWayNode(waypoints, 0);
					Expect(waypoints, 193);
					ParseOptionalKeywordOperator(waypoints);
					tmpStream1.AddFrom(waypoints);
				}

				waypoints.CopyFrom(tmpStream);
				// Example: with ServerVersion 9 and token 115 next, branches 0 and 1 fail their
				// lookahead. Only branch 2, tagged 2, reaches tmpStream1.
				if ((ServerVersion >= 9) && CheckLAToken(waypoints, 85))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 85);
					tmpStream1.AddFrom(waypoints);
				}

				waypoints.CopyFrom(tmpStream);
				if ((ServerVersion >= 9) && CheckLAToken(waypoints, 115))
				{
					AddWayNode(waypoints, 2);
					Expect(waypoints, 115);
					tmpStream1.AddFrom(waypoints);
				}

				waypoints.MoveFrom(tmpStream1);
			}
			finally
			{
				WayPointListCache.Put(tmpStream1);
			}
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Optional token 28. As in ParseJoinOptionalSuffix, the skip path is tagged 0 only when 219 or
	/// 175 follows.
	/// </summary>
	protected void ParseOptionalKeywordOperator(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.CopyFrom(waypoints);
			if (CheckLAToken(tmpStream, 219, 175))
				AddWayNode(tmpStream, 0);
			// The taken branch is tagged 1 and consumes 28 itself with Expect.
			if (CheckLAToken(waypoints, 28))
			{
				AddWayNode(waypoints, 1);
				Expect(waypoints, 28);
			}
			waypoints.AddFrom(tmpStream);
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Loop on token 218. After expecting 218, each round parses a predicate through
	/// ParsePredicate2.
	/// </summary>
	protected void ParseRepeatedLhk(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.CopyFrom(waypoints);
			AddWayNode(tmpStream, 0);
			do
			{
				if ((CheckLAToken(waypoints, 218)))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 218);
					ParsePredicate2(waypoints);
					ListAddWithWayNode(tmpStream, waypoints, 0);
				}
				else
					break;
			}
			while (waypoints.Count > 0);
			waypoints.MoveFrom(tmpStream);
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Two single-token alternatives, 213 tagged 0 and 214 tagged 1. Each is checked from the same
	/// parked state.
	/// </summary>
	protected void ParseAdditiveOperator(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.MoveFrom(waypoints);

			var tmpStream1 = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(tmpStream);
				if (CheckLAToken(waypoints, 213))
				{
					AddWayNode(waypoints, 0);
					Expect(waypoints, 213);
					tmpStream1.AddFrom(waypoints);
				}

				waypoints.CopyFrom(tmpStream);
				if (CheckLAToken(waypoints, 214))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 214);
					tmpStream1.AddFrom(waypoints);
				}

				waypoints.MoveFrom(tmpStream1);
			}
			finally
			{
				WayPointListCache.Put(tmpStream1);
			}
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Same two-branch shape as ParseAdditiveOperator, for tokens 215 and 216.
	/// </summary>
	protected void ParseBinaryAlternative215(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.MoveFrom(waypoints);

			var tmpStream1 = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(tmpStream);
				if (CheckLAToken(waypoints, 215))
				{
					AddWayNode(waypoints, 0);
					Expect(waypoints, 215);
					tmpStream1.AddFrom(waypoints);
				}

				waypoints.CopyFrom(tmpStream);
				if (CheckLAToken(waypoints, 216))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 216);
					tmpStream1.AddFrom(waypoints);
				}

				waypoints.MoveFrom(tmpStream1);
			}
			finally
			{
				WayPointListCache.Put(tmpStream1);
			}
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Tests tokens 213 and 214 with the same branch tags as ParseAdditiveOperator.
	/// </summary>
	protected void ParseMultiplicativeOperator(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.MoveFrom(waypoints);

			var tmpStream1 = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(tmpStream);
				if (CheckLAToken(waypoints, 213))
				{
					AddWayNode(waypoints, 0);
					Expect(waypoints, 213);
					tmpStream1.AddFrom(waypoints);
				}

				waypoints.CopyFrom(tmpStream);
				if (CheckLAToken(waypoints, 214))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 214);
					tmpStream1.AddFrom(waypoints);
				}

				waypoints.MoveFrom(tmpStream1);
			}
			finally
			{
				WayPointListCache.Put(tmpStream1);
			}
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Loop on token 218. Each round expects 218, an identifier list, 219, an expression and 220,
	/// in that order. Only 218 is looked ahead; the rest are left to Expect.
	/// </summary>
	protected void ParseRepeatedBracketedItem(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.CopyFrom(waypoints);
			AddWayNode(tmpStream, 0);
			do
			{
				if (CheckLAToken(waypoints, 218))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 218);
					ParseIdentifierList(waypoints);
					Expect(waypoints, 219);
					ParseExpression2(waypoints);
					Expect(waypoints, 220);
					ListAddWithWayNode(tmpStream, waypoints, 0);
				}
				else
					break;
			}
			while (waypoints.Count > 0);
			waypoints.MoveFrom(tmpStream);
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Optional part opened by token 41. After expecting it, the rule parses one expression and
	/// then any number of further ones through ParseRepeatedItemTail.
	/// </summary>
	protected void ParseOptionalParenthesized(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.CopyFrom(waypoints);
			AddWayNode(tmpStream, 0);
			if (CheckLAToken(waypoints, 41))
			{
				AddWayNode(waypoints, 1);
				Expect(waypoints, 41);
				ParseExpression2(waypoints);
				ParseRepeatedItemTail(waypoints);
			}
			waypoints.AddFrom(tmpStream);
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Loop on token 218, with one expression after each 218. Zero rounds are allowed through way
	/// node 0.
	/// </summary>
	protected void ParseRepeatedItemTail(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.CopyFrom(waypoints);
			AddWayNode(tmpStream, 0);
			do
			{
				if (CheckLAToken(waypoints, 218))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 218);
					ParseExpression2(waypoints);
					ListAddWithWayNode(tmpStream, waypoints, 0);
				}
				else
					break;
			}
			while (waypoints.Count > 0);
			waypoints.MoveFrom(tmpStream);
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Three alternatives, chosen by tokens 39, 244 and 258 and tagged 0, 1 and 2.
	/// </summary>
	protected void ParseClauseGroup(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.MoveFrom(waypoints);

			var tmpStream1 = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(tmpStream);
				if (CheckLAToken(waypoints, 39))
				{
					AddWayNode(waypoints, 0);
					Expect(waypoints, 39);
					tmpStream1.AddFrom(waypoints);
				}

				waypoints.CopyFrom(tmpStream);
				if (CheckLAToken(waypoints, 244))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 244);
					// The seven optional sub-rules run in this fixed order. Each works on every
					// state the previous one left, so a later clause can follow any combination of
					// earlier ones.
					ParseSuffixAlternatives(waypoints);
					ParseTokens249And250(waypoints);
					ParseToken251(waypoints);
					ParseToken252Tail(waypoints);
					ParseToken253(waypoints);
					ParseToken254Tail(waypoints);
					ParseToken255Tail(waypoints);
					tmpStream1.AddFrom(waypoints);
				}

				waypoints.CopyFrom(tmpStream);
				if (CheckLAToken(waypoints, 258))
				{
					AddWayNode(waypoints, 2);
					Expect(waypoints, 258);
					// Four sub-rules run in sequence after 258. Each sees the combined outcomes of
					// the one before it.
					ParseWayNodeChoiceWithSubclause(waypoints);
					ParseWayNodeWithKeywordTail(waypoints);
					ParseWayNodeWithTokenTail259(waypoints);
					ParseWayNodeWithTokenTail260(waypoints);
					tmpStream1.AddFrom(waypoints);
				}

				waypoints.MoveFrom(tmpStream1);
			}
			finally
			{
				WayPointListCache.Put(tmpStream1);
			}
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Four alternatives on tokens 245 to 248, tagged 0 to 3. 245 and 248 may each be followed by
	/// an optional parenthesized data type.
	/// </summary>
	protected void ParseSuffixAlternatives(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.MoveFrom(waypoints);

			var tmpStream1 = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(tmpStream);
				if (CheckLAToken(waypoints, 245))
				{
					AddWayNode(waypoints, 0);
					Expect(waypoints, 245);
					ParseParenthesizedOptional(waypoints);
					tmpStream1.AddFrom(waypoints);
				}

				waypoints.CopyFrom(tmpStream);
				if (CheckLAToken(waypoints, 246))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 246);
					tmpStream1.AddFrom(waypoints);
				}

				waypoints.CopyFrom(tmpStream);
				if (CheckLAToken(waypoints, 247))
				{
					AddWayNode(waypoints, 2);
					Expect(waypoints, 247);
					tmpStream1.AddFrom(waypoints);
				}

				waypoints.CopyFrom(tmpStream);
				if (CheckLAToken(waypoints, 248))
				{
					AddWayNode(waypoints, 3);
					Expect(waypoints, 248);
					ParseParenthesizedOptionalAlt(waypoints);
					tmpStream1.AddFrom(waypoints);
				}

				waypoints.MoveFrom(tmpStream1);
			}
			finally
			{
				WayPointListCache.Put(tmpStream1);
			}
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Optional parenthesized data type: 219, ParseDataType, then 220. Only the opening 219 is
	/// looked ahead.
	/// </summary>
	protected void ParseParenthesizedOptional(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.CopyFrom(waypoints);
			AddWayNode(tmpStream, 0);
			if (CheckLAToken(waypoints, 219))
			{
				AddWayNode(waypoints, 1);
				Expect(waypoints, 219);
				ParseDataType(waypoints);
				Expect(waypoints, 220);
			}
			waypoints.AddFrom(tmpStream);
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Same optional 219, data type, 220 form as ParseParenthesizedOptional, reached after token
	/// 248.
	/// </summary>
	protected void ParseParenthesizedOptionalAlt(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.CopyFrom(waypoints);
			AddWayNode(tmpStream, 0);
			if (CheckLAToken(waypoints, 219))
			{
				AddWayNode(waypoints, 1);
				Expect(waypoints, 219);
				ParseDataType(waypoints);
				Expect(waypoints, 220);
			}
			waypoints.AddFrom(tmpStream);
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Optional group opened by 218. After 218, tokens 249 and 250 are required through Expect
	/// rather than tested in advance.
	/// </summary>
	protected void ParseTokens249And250(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.CopyFrom(waypoints);
			AddWayNode(tmpStream, 0);
			if (CheckLAToken(waypoints, 218))
			{
				AddWayNode(waypoints, 1);
				Expect(waypoints, 218);
				Expect(waypoints, 249);
				Expect(waypoints, 250);
			}
			waypoints.AddFrom(tmpStream);
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Optional group: 218 followed by the required token 251.
	/// </summary>
	protected void ParseToken251(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.CopyFrom(waypoints);
			AddWayNode(tmpStream, 0);
			if (CheckLAToken(waypoints, 218))
			{
				AddWayNode(waypoints, 1);
				Expect(waypoints, 218);
				Expect(waypoints, 251);
			}
			waypoints.AddFrom(tmpStream);
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Optional group: 218 and the required 252, then an optional parenthesized data type.
	/// </summary>
	protected void ParseToken252Tail(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.CopyFrom(waypoints);
			AddWayNode(tmpStream, 0);
			if (CheckLAToken(waypoints, 218))
			{
				AddWayNode(waypoints, 1);
				Expect(waypoints, 218);
				Expect(waypoints, 252);
				ParseParenthesizedOptionalTail(waypoints);
			}
			waypoints.AddFrom(tmpStream);
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Same optional 219, data type, 220 form, used after token 252.
	/// </summary>
	protected void ParseParenthesizedOptionalTail(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.CopyFrom(waypoints);
			AddWayNode(tmpStream, 0);
			if (CheckLAToken(waypoints, 219))
			{
				AddWayNode(waypoints, 1);
				Expect(waypoints, 219);
				ParseDataType(waypoints);
				Expect(waypoints, 220);
			}
			waypoints.AddFrom(tmpStream);
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Optional group: 218 followed by the required token 253.
	/// </summary>
	protected void ParseToken253(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.CopyFrom(waypoints);
			AddWayNode(tmpStream, 0);
			if (CheckLAToken(waypoints, 218))
			{
				AddWayNode(waypoints, 1);
				Expect(waypoints, 218);
				Expect(waypoints, 253);
			}
			waypoints.AddFrom(tmpStream);
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Optional group: 218 and the required 254, then an optional parenthesized data type.
	/// </summary>
	protected void ParseToken254Tail(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.CopyFrom(waypoints);
			AddWayNode(tmpStream, 0);
			if (CheckLAToken(waypoints, 218))
			{
				AddWayNode(waypoints, 1);
				Expect(waypoints, 218);
				Expect(waypoints, 254);
				ParseParenthesizedOptionalTail2(waypoints);
			}
			waypoints.AddFrom(tmpStream);
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Same optional 219, data type, 220 form, used after token 254.
	/// </summary>
	protected void ParseParenthesizedOptionalTail2(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.CopyFrom(waypoints);
			AddWayNode(tmpStream, 0);
			if (CheckLAToken(waypoints, 219))
			{
				AddWayNode(waypoints, 1);
				Expect(waypoints, 219);
				ParseDataType(waypoints);
				Expect(waypoints, 220);
			}
			waypoints.AddFrom(tmpStream);
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Optional group: 218 and the required 255, then ParseAlternativeNames. It is the last
	/// sub-rule ParseClauseGroup runs for token 244.
	/// </summary>
	protected void ParseToken255Tail(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.CopyFrom(waypoints);
			AddWayNode(tmpStream, 0);
			if (CheckLAToken(waypoints, 218))
			{
				AddWayNode(waypoints, 1);
				Expect(waypoints, 218);
				Expect(waypoints, 255);
				ParseAlternativeNames(waypoints);
			}
			waypoints.AddFrom(tmpStream);
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	/// <summary>
	/// Optional part entered when token 257 or 256 is next. The token is not consumed here;
	/// ParseSignedWayNodeChoice receives it.
	/// </summary>
	protected void ParseAlternativeNames(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var tmpStream = WayPointListCache.Get();
		try
		{
			tmpStream.CopyFrom(waypoints);
			AddWayNode(tmpStream, 0);
			if (CheckLAToken(waypoints, 257, 256))
			{
				AddWayNode(waypoints, 1);
				ParseSignedWayNodeChoice(waypoints);
			}
			// The skip path, tagged 0, is appended after the taken path, so both outcomes reach
			// the caller.
			waypoints.AddFrom(tmpStream);
		}
		finally
		{
			WayPointListCache.Put(tmpStream);
		}
	}

	#endregion
}
}
