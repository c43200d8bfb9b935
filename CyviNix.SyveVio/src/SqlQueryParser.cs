/*
 * Recognizes SQL grammar fragments by following a set of parse paths at once. Each method takes a
 * WayPointList of live paths, tests them against expected tokens or nested rules, and hands the
 * paths that can go on back through the same list. Three shapes recur. An optional part keeps a
 * copy of the incoming paths as the skip route and merges it back after trying the part. A
 * repetition loops, adding each round's paths to a collected set until no path is left. A choice
 * restarts every alternative from the same saved paths and merges what each leaves. AddWayNode
 * marks which branch a path took, and every scratch list is taken from Helpers.WayPointListCache
 * and returned in a finally block.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class SqlQueryParser : BaseParser
{
	public SqlQueryParser(BaseScanner scanner, BaseSQLContext context)
		: base(scanner, context)
	{
	}

	/// <summary>
	/// Zero or more 103 tokens. savedList starts as the zero-count route, and the loop adds to it
	/// the paths left after each further 103.
	/// </summary>
	protected void ParseSortedItemList(WayPointList wayPointList)
	{
		// An empty list means no path reached this rule, so nothing is parsed and no pooled list
		// is taken; every method here starts with this guard.
		if (wayPointList.Count == 0)
			return;

		// Pooled scratch list; the finally block hands it back even when Expect or a nested parser
		// throws.
		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.CopyFrom(wayPointList);

			// The check runs on savedList, not wayPointList, so it governs only the skip route:
			// way node 0 is marked there only when CheckLAToken accepts 104, 82 or 100.
			if (CheckLAToken(savedList, new int[] { 104, 82, 100 }))
			{
				AddWayNode(savedList, 0);
			}

			// The loop exits only once wayPointList is empty, which depends on CheckLAToken,
			// Expect and nested parsers removing paths that cannot go on; paths that pass a round
			// also start the next one.
			do
			{
				if (CheckLAToken(wayPointList, new int[] { 103 }))
				{
					AddWayNode(wayPointList, 1);
					Expect(wayPointList, 103);
					// Adds this round's paths to the collected set under way node 0 while
					// wayPointList keeps them for another round, so for input 103 103 the result
					// can hold paths after one and after two tokens.
					ListAddWithWayNode(savedList, wayPointList, 0);
				}

			} while (wayPointList.Count != 0);

			// Everything gathered in savedList becomes the result; the loop has just left
			// wayPointList empty.
			wayPointList.MoveFrom(savedList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Optional part: token 100 handled by ParseQualifiedPrimary. The way-node-0 mark on the skip
	/// route depends on CheckLAToken accepting 104 or 82 on savedList, and AddFrom merges skip and
	/// parsed routes, so one input path can come back along both.
	/// </summary>
	protected void ParseOptionalAliasSuffix(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.CopyFrom(wayPointList);

			if (CheckLAToken(savedList, new int[] { 104, 82 }))
			{
				AddWayNode(savedList, 0);
			}

			if (CheckLAToken(wayPointList, new int[] { 100 }))
			{
				AddWayNode(wayPointList, 1);
				// No Expect here: token 100 is passed on to ParseQualifiedPrimary without being
				// consumed in this method.
				ParseQualifiedPrimary(wayPointList);
			}

			wayPointList.AddFrom(savedList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Optional token-73 part via ParseSubqueryFragment; the skip route is marked with way node 0
	/// unconditionally. Same body as ParseOptionalFromClause.
	/// </summary>
	protected void ParseOptionalTrailingClause(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.CopyFrom(wayPointList);

			AddWayNode(savedList, 0);

			if (CheckLAToken(wayPointList, new int[] { 73 }))
			{
				AddWayNode(wayPointList, 1);
				ParseSubqueryFragment(wayPointList);
			}

			wayPointList.AddFrom(savedList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Same repetition as ParseSortedItemList, except that the zero-count route is marked on every
	/// path instead of depending on a lookahead check.
	/// </summary>
	protected void ParseCommaSeparatedList(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.CopyFrom(wayPointList);

			AddWayNode(savedList, 0);

			do
			{
				if (CheckLAToken(wayPointList, new int[] { 103 }))
				{
					AddWayNode(wayPointList, 1);
					Expect(wayPointList, 103);
					ListAddWithWayNode(savedList, wayPointList, 0);
				}

			} while (wayPointList.Count != 0);

			wayPointList.MoveFrom(savedList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Zero or more rounds of token 14 followed by ParseFunctionCall; zero rounds is always a
	/// marked route, and each round's paths join savedList before the next round starts from them.
	/// </summary>
	protected void ParseParenthesizedListItems(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.CopyFrom(wayPointList);

			AddWayNode(savedList, 0);

			do
			{
				if (CheckLAToken(wayPointList, new int[] { 14 }))
				{
					AddWayNode(wayPointList, 1);
					Expect(wayPointList, 14);
					ParseFunctionCall(wayPointList);
					ListAddWithWayNode(savedList, wayPointList, 0);
				}

			} while (wayPointList.Count != 0);

			wayPointList.MoveFrom(savedList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Each round is a separator from ParseSeparatorOperators, an optional 17 from
	/// ParseOptionalTerminator, then ParseMultiplicativeOperand.
	/// </summary>
	protected void ParseDottedIdentifierList(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.CopyFrom(wayPointList);

			AddWayNode(savedList, 0);

			do
			{
				// 46, 59 and 92 are exactly the tokens ParseSeparatorOperators' branches expect,
				// so a round starts only where one of those branches can match.
				if (CheckLAToken(wayPointList, new int[] { 46, 59, 92 }))
				{
					AddWayNode(wayPointList, 1);
					ParseSeparatorOperators(wayPointList);
					ParseOptionalTerminator(wayPointList);
					ParseMultiplicativeOperand(wayPointList);
					ListAddWithWayNode(savedList, wayPointList, 0);
				}

			} while (wayPointList.Count != 0);

			wayPointList.MoveFrom(savedList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Choice among single tokens 92, 46 and 59 as branches 0, 1 and 2. A path looking at 46 passes
	/// only branch 1's check.
	/// </summary>
	protected void ParseSeparatorOperators(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			// savedList holds the starting paths; wayPointList is reset from it before each
			// branch, so one branch advancing or dropping paths does not affect the next.
			savedList.MoveFrom(wayPointList);
			WayPointList resultList = Helpers.WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(savedList);

				if (CheckLAToken(wayPointList, new int[] { 92 }))
				{
					AddWayNode(wayPointList, 0);
					Expect(wayPointList, 92);
					// resultList gathers the output of every branch that matched, in branch order.
					resultList.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(savedList);

				if (CheckLAToken(wayPointList, new int[] { 46 }))
				{
					AddWayNode(wayPointList, 1);
					Expect(wayPointList, 46);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(savedList);

				if (CheckLAToken(wayPointList, new int[] { 59 }))
				{
					AddWayNode(wayPointList, 2);
					Expect(wayPointList, 59);
					resultList.AddFrom(wayPointList);
				}

				// If no branch matched, nothing was added to resultList and this returned list
				// carries no paths from this rule.
				wayPointList.MoveFrom(resultList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(resultList);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Optional token 17. The skip route is marked with way node 0 only when CheckLAToken accepts
	/// 104 or 82 on savedList; the path past 17 and the skip route are merged at the end.
	/// </summary>
	protected void ParseOptionalTerminator(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.CopyFrom(wayPointList);

			if (CheckLAToken(savedList, new int[] { 104, 82 }))
			{
				AddWayNode(savedList, 0);
			}

			if (CheckLAToken(wayPointList, new int[] { 17 }))
			{
				AddWayNode(wayPointList, 1);
				Expect(wayPointList, 17);
			}

			wayPointList.AddFrom(savedList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Zero or more rounds of token 14 and ParseListItems, with the same accumulation as
	/// ParseParenthesizedListItems.
	/// </summary>
	protected void ParseRepeatedCcrItems(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.CopyFrom(wayPointList);

			AddWayNode(savedList, 0);

			do
			{
				if (CheckLAToken(wayPointList, new int[] { 14 }))
				{
					AddWayNode(wayPointList, 1);
					Expect(wayPointList, 14);
					ParseListItems(wayPointList);
					ListAddWithWayNode(savedList, wayPointList, 0);
				}

			} while (wayPointList.Count != 0);

			wayPointList.MoveFrom(savedList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Optional part of 104, ParseComparisonPredicate and 105. Marking the skip route depends on
	/// CheckLAToken accepting 19 on savedList.
	/// </summary>
	protected void ParseBracketedExpression(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.CopyFrom(wayPointList);

			if (CheckLAToken(savedList, new int[] { 19 }))
			{
				AddWayNode(savedList, 0);
			}

			if (CheckLAToken(wayPointList, new int[] { 104 }))
			{
				AddWayNode(wayPointList, 1);
				Expect(wayPointList, 104);
				ParseComparisonPredicate(wayPointList);
				// Runs on whatever paths ParseComparisonPredicate left, so the closing 105 is
				// checked at the end of every way that predicate could be read.
				Expect(wayPointList, 105);
			}

			wayPointList.AddFrom(savedList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Zero or more rounds of token 14 and ParseRangeOperand.
	/// </summary>
	protected void ParseRepeatedCcoItems(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.CopyFrom(wayPointList);

			AddWayNode(savedList, 0);

			do
			{
				if (CheckLAToken(wayPointList, new int[] { 14 }))
				{
					AddWayNode(wayPointList, 1);
					Expect(wayPointList, 14);
					ParseRangeOperand(wayPointList);
					ListAddWithWayNode(savedList, wayPointList, 0);
				}

			} while (wayPointList.Count != 0);

			wayPointList.MoveFrom(savedList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Two-way choice: branch 0 via ParseSimpleOperand2, branch 1 via ParseTopClause for 7, 9, 8 or
	/// 6. The two token sets share no member.
	/// </summary>
	protected void ParseExpressionOperand(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.MoveFrom(wayPointList);
			WayPointList resultList = Helpers.WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(savedList);

				// No Expect in either branch: the lookahead is left for the nested parser to
				// consume.
				if (CheckLAToken(wayPointList, new int[] { 239, 166, 168, 165, 4, 164, 152, 237, 49, 91, 167, 195, 235, 154, 153, 193, 236, 159, 194, 158, 238, 5, 156 }))
				{
					AddWayNode(wayPointList, 0);
					ParseSimpleOperand2(wayPointList);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(savedList);

				if (CheckLAToken(wayPointList, new int[] { 7, 9, 8, 6 }))
				{
					AddWayNode(wayPointList, 1);
					ParseTopClause(wayPointList);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.MoveFrom(resultList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(resultList);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Three-way choice: token 4, token 5, or ParseWithinGroupClause.
	/// </summary>
	protected void ParseUnaryOrBinaryOperator(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.MoveFrom(wayPointList);
			WayPointList resultList = Helpers.WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(savedList);

				if (CheckLAToken(wayPointList, new int[] { 4 }))
				{
					AddWayNode(wayPointList, 0);
					Expect(wayPointList, 4);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(savedList);

				if (CheckLAToken(wayPointList, new int[] { 5 }))
				{
					AddWayNode(wayPointList, 1);
					Expect(wayPointList, 5);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(savedList);

				// This set is ParseExpressionOperand's branch-0 set without 4 and 5, so those two
				// tokens reach only the single-token branches above.
				if (CheckLAToken(wayPointList, new int[] { 239, 166, 168, 165, 167, 164, 154, 237, 49, 91, 195, 235, 152, 193, 236, 159, 153, 194, 158, 238, 156 }))
				{
					AddWayNode(wayPointList, 2);
					ParseWithinGroupClause(wayPointList);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.MoveFrom(resultList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(resultList);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Optional token-73 part via ParseSubqueryFragment; the skip route is marked with way node 0
	/// unconditionally. Same body as ParseOptionalTrailingClause.
	/// </summary>
	protected void ParseOptionalFromClause(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.CopyFrom(wayPointList);

			AddWayNode(savedList, 0);

			if (CheckLAToken(wayPointList, new int[] { 73 }))
			{
				AddWayNode(wayPointList, 1);
				ParseSubqueryFragment(wayPointList);
			}

			wayPointList.AddFrom(savedList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Optional part whose lookahead set, 107 and 108, is exactly the tokens
	/// ParseLessOrGreaterOperator chooses between; the skip route is always marked.
	/// </summary>
	protected void ParseOptionalComparisonOperator(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.CopyFrom(wayPointList);

			AddWayNode(savedList, 0);

			if (CheckLAToken(wayPointList, new int[] { 107, 108 }))
			{
				AddWayNode(wayPointList, 1);
				ParseLessOrGreaterOperator(wayPointList);
			}

			wayPointList.AddFrom(savedList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Choice of single token 107 (branch 0) or 108 (branch 1), each restarting from savedList.
	/// </summary>
	protected void ParseLessOrGreaterOperator(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.MoveFrom(wayPointList);
			WayPointList resultList = Helpers.WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(savedList);

				if (CheckLAToken(wayPointList, new int[] { 107 }))
				{
					AddWayNode(wayPointList, 0);
					Expect(wayPointList, 107);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(savedList);

				if (CheckLAToken(wayPointList, new int[] { 108 }))
				{
					AddWayNode(wayPointList, 1);
					Expect(wayPointList, 108);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.MoveFrom(resultList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(resultList);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Optional part: token 109 followed by ParseOrderOperator, which chooses between 110 and 111.
	/// The skip route is always marked.
	/// </summary>
	protected void ParseKeywordWithOperand(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.CopyFrom(wayPointList);

			AddWayNode(savedList, 0);

			if (CheckLAToken(wayPointList, new int[] { 109 }))
			{
				AddWayNode(wayPointList, 1);
				Expect(wayPointList, 109);
				ParseOrderOperator(wayPointList);
			}

			wayPointList.AddFrom(savedList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Choice of single token 110 (branch 0) or 111 (branch 1).
	/// </summary>
	protected void ParseOrderOperator(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.MoveFrom(wayPointList);
			WayPointList resultList = Helpers.WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(savedList);

				if (CheckLAToken(wayPointList, new int[] { 110 }))
				{
					AddWayNode(wayPointList, 0);
					Expect(wayPointList, 110);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(savedList);

				if (CheckLAToken(wayPointList, new int[] { 111 }))
				{
					AddWayNode(wayPointList, 1);
					Expect(wayPointList, 111);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.MoveFrom(resultList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(resultList);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Choice: branch 0 hands paths at 82 to ParseUnaryTerm without consuming 82; branch 1 reads
	/// 104, ParseAdditiveExpression, then 105.
	/// </summary>
	protected void ParseOperandOrParenthesized(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.MoveFrom(wayPointList);
			WayPointList resultList = Helpers.WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(savedList);

				if (CheckLAToken(wayPointList, new int[] { 82 }))
				{
					AddWayNode(wayPointList, 0);
					ParseUnaryTerm(wayPointList);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(savedList);

				if (CheckLAToken(wayPointList, new int[] { 104 }))
				{
					AddWayNode(wayPointList, 1);
					Expect(wayPointList, 104);
					ParseAdditiveExpression(wayPointList);
					// Checked on the paths ParseAdditiveExpression leaves, so the closing token
					// must follow each way the inner expression could end.
					Expect(wayPointList, 105);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.MoveFrom(resultList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(resultList);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Optional part taken on token 51 via ParseCastTarget; 51 is not consumed here. The skip route
	/// is always marked.
	/// </summary>
	protected void ParseOptionalPrefixExpression(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.CopyFrom(wayPointList);

			AddWayNode(savedList, 0);

			if (CheckLAToken(wayPointList, new int[] { 51 }))
			{
				AddWayNode(wayPointList, 1);
				ParseCastTarget(wayPointList);
			}

			wayPointList.AddFrom(savedList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Optional part: token 98 consumed, then ParseCaseExpression. Same shape as
	/// ParseOptionalKeywordClause with a different token.
	/// </summary>
	protected void ParseOptionalNotOperator(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.CopyFrom(wayPointList);

			AddWayNode(savedList, 0);

			if (CheckLAToken(wayPointList, new int[] { 98 }))
			{
				AddWayNode(wayPointList, 1);
				Expect(wayPointList, 98);
				ParseCaseExpression(wayPointList);
			}

			wayPointList.AddFrom(savedList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Optional part entered on token 53 via ParseNullPredicate, which receives 53 unconsumed.
	/// </summary>
	protected void ParseOptionalCondition(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.CopyFrom(wayPointList);

			AddWayNode(savedList, 0);

			if (CheckLAToken(wayPointList, new int[] { 53 }))
			{
				AddWayNode(wayPointList, 1);
				ParseNullPredicate(wayPointList);
			}

			wayPointList.AddFrom(savedList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Optional part: token 54 consumed, then ParseCaseExpression.
	/// </summary>
	protected void ParseOptionalKeywordClause(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.CopyFrom(wayPointList);

			AddWayNode(savedList, 0);

			if (CheckLAToken(wayPointList, new int[] { 54 }))
			{
				AddWayNode(wayPointList, 1);
				Expect(wayPointList, 54);
				ParseCaseExpression(wayPointList);
			}

			wayPointList.AddFrom(savedList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Optional part: token 89 consumed, then ParseValueExpression2.
	/// </summary>
	protected void ParseOptionalAsClause(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.CopyFrom(wayPointList);

			AddWayNode(savedList, 0);

			if (CheckLAToken(wayPointList, new int[] { 89 }))
			{
				AddWayNode(wayPointList, 1);
				Expect(wayPointList, 89);
				ParseValueExpression2(wayPointList);
			}

			wayPointList.AddFrom(savedList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Three-way choice whose branch 0 is empty: it is marked and added without any check, so the
	/// starting paths always come back alongside any that took 17 or 42.
	/// </summary>
	protected void ParseStarOrIdentifierSelection(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.MoveFrom(wayPointList);
			WayPointList resultList = Helpers.WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(savedList);

				AddWayNode(wayPointList, 0);
				resultList.AddFrom(wayPointList);

				wayPointList.CopyFrom(savedList);

				if (CheckLAToken(wayPointList, new int[] { 17 }))
				{
					AddWayNode(wayPointList, 1);
					Expect(wayPointList, 17);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(savedList);

				if (CheckLAToken(wayPointList, new int[] { 42 }))
				{
					AddWayNode(wayPointList, 2);
					Expect(wayPointList, 42);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.MoveFrom(resultList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(resultList);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Optional ParseSubqueryClause; the lookahead set is ParseExpressionOperand's branch-0 set
	/// plus 104. The skip route is always marked.
	/// </summary>
	protected void ParseOptionalExpression(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.CopyFrom(wayPointList);

			AddWayNode(savedList, 0);

			if (CheckLAToken(wayPointList, new int[] { 239, 166, 168, 165, 4, 164, 152, 104, 237, 49, 91, 167, 195, 235, 154, 153, 193, 236, 159, 194, 158, 238, 5, 156 }))
			{
				AddWayNode(wayPointList, 1);
				ParseSubqueryClause(wayPointList);
			}

			wayPointList.AddFrom(savedList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Zero or more rounds of token 119 and ParseLiteralList.
	/// </summary>
	protected void ParseRepeatedCdkItems(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.CopyFrom(wayPointList);

			AddWayNode(savedList, 0);

			do
			{
				if (CheckLAToken(wayPointList, new int[] { 119 }))
				{
					AddWayNode(wayPointList, 1);
					Expect(wayPointList, 119);
					ParseLiteralList(wayPointList);
					ListAddWithWayNode(savedList, wayPointList, 0);
				}

			} while (wayPointList.Count != 0);

			wayPointList.MoveFrom(savedList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Zero or more rounds of token 14 and ParseValueExpression2.
	/// </summary>
	protected void ParseRepeatedCcsItems(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.CopyFrom(wayPointList);

			AddWayNode(savedList, 0);

			do
			{
				if (CheckLAToken(wayPointList, new int[] { 14 }))
				{
					AddWayNode(wayPointList, 1);
					Expect(wayPointList, 14);
					ParseValueExpression2(wayPointList);
					ListAddWithWayNode(savedList, wayPointList, 0);
				}

			} while (wayPointList.Count != 0);

			wayPointList.MoveFrom(savedList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Two-way choice: an empty branch 0 offered only while AllowEmptySelectList is true, and
	/// branch 1, a ParseTableReference followed by zero or more further references from
	/// ParseRepeatedCdaItems.
	/// </summary>
	protected void ParseSelectListItems(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.MoveFrom(wayPointList);
			WayPointList resultList = Helpers.WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(savedList);

				// With the flag false and no token matching, nothing is added to resultList from
				// this starting set.
				if (this.AllowEmptySelectList)
				{
					AddWayNode(wayPointList, 0);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(savedList);

				if (CheckLAToken(wayPointList, new int[] { 243, 36, 210, 193, 160, 237, 38, 144, 5, 154, 217, 35, 128, 229, 209, 242, 194, 224, 79, 156, 236, 37, 245, 212, 2, 211, 226, 221, 230, 239, 83, 152, 49, 3, 215, 234, 199, 227, 225, 32, 153, 231, 104, 220, 30, 33, 151, 8, 132, 208, 219, 240, 235, 4, 158, 167, 149, 204, 9, 84, 166, 12, 23, 143, 244, 223, 7, 164, 64, 112, 200, 10, 218, 241, 238, 222, 91, 195, 145, 213, 148, 214, 246, 216, 150, 127, 232, 159, 201, 168, 6, 11, 233, 93, 71, 228, 165 }))
				{
					AddWayNode(wayPointList, 1);
					ParseTableReference(wayPointList);
					ParseRepeatedCdaItems(wayPointList);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.MoveFrom(resultList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(resultList);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Zero or more rounds of token 14 and ParseTableReference, the comma-style tail used by
	/// ParseSelectListItems.
	/// </summary>
	protected void ParseRepeatedCdaItems(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.CopyFrom(wayPointList);

			AddWayNode(savedList, 0);

			do
			{
				if (CheckLAToken(wayPointList, new int[] { 14 }))
				{
					AddWayNode(wayPointList, 1);
					Expect(wayPointList, 14);
					ParseTableReference(wayPointList);
					ListAddWithWayNode(savedList, wayPointList, 0);
				}

			} while (wayPointList.Count != 0);

			wayPointList.MoveFrom(savedList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}

	/// <summary>
	/// Four-way choice: token 112; ParseRangeOperand, 113, ParseValueExpression2; ParseJoinClause
	/// then 114; or ParseValueExpression2 then ParsePrefixedItem. Token 112 appears only in branch
	/// 0's set.
	/// </summary>
	protected void ParseSelectStatementTail(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList savedList = Helpers.WayPointListCache.Get();
		try
		{
			savedList.MoveFrom(wayPointList);
			WayPointList resultList = Helpers.WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(savedList);

				if (CheckLAToken(wayPointList, new int[] { 112 }))
				{
					AddWayNode(wayPointList, 0);
					Expect(wayPointList, 112);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(savedList);

				// This set is exactly the union of ParseExpressionOperand's two sets.
				if (CheckLAToken(wayPointList, new int[] { 239, 9, 236, 159, 152, 164, 7, 166, 6, 168, 238, 235, 167, 49, 158, 154, 237, 156, 195, 193, 8, 5, 165, 4, 153, 91, 194 }))
				{
					AddWayNode(wayPointList, 1);
					ParseRangeOperand(wayPointList);
					Expect(wayPointList, 113);
					ParseValueExpression2(wayPointList);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(savedList);

				// A path looking at 239 passes this check and those of branches 1 and 3, so all
				// three run from the same start and resultList can hold results from each.
				if (CheckLAToken(wayPointList, new int[] { 239, 166, 168, 165, 4, 164, 152, 237, 49, 91, 167, 195, 235, 154, 153, 193, 236, 159, 194, 158, 238, 5, 156 }))
				{
					AddWayNode(wayPointList, 2);
					ParseJoinClause(wayPointList);
					Expect(wayPointList, 114);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(savedList);

				// Branches 1 and 2 both stop on fixed tokens (113 and 114), while this branch ends
				// after ParsePrefixedItem, so it can succeed where those Expect calls do not.
				if (CheckLAToken(wayPointList, new int[] { 243, 36, 210, 193, 160, 237, 38, 127, 144, 5, 154, 217, 35, 128, 229, 209, 242, 194, 224, 79, 156, 236, 37, 245, 232, 2, 211, 226, 221, 239, 83, 152, 212, 49, 3, 215, 234, 199, 227, 225, 32, 153, 231, 104, 220, 30, 33, 151, 8, 132, 208, 219, 240, 235, 4, 158, 167, 149, 204, 9, 84, 166, 12, 23, 143, 223, 7, 164, 64, 230, 200, 10, 218, 241, 238, 222, 91, 195, 145, 213, 148, 214, 246, 216, 150, 244, 159, 201, 168, 6, 11, 233, 93, 71, 228, 165 }))
				{
					AddWayNode(wayPointList, 3);
					ParseValueExpression2(wayPointList);
					ParsePrefixedItem(wayPointList);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.MoveFrom(resultList);
			}
			finally
			{
				Helpers.WayPointListCache.Put(resultList);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(savedList);
		}
	}
}
}
