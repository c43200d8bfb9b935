/*
 * Parses parts of expressions, predicates and call arguments by moving a whole WayPointList of
 * parse positions forward together, rather than a single position. Each method returns at once on
 * an empty list and otherwise follows one of three shapes. An optional part copies the input as
 * the skip path, lets the original try the part, then joins the two. A repeated part loops over a
 * body and collects each finished pass next to the exit path. A choice resets the list from a
 * saved input before each branch and keeps the union of every branch whose lookahead matched.
 * Scratch lists come from WayPointListCache and go back in finally blocks, so each Get is paired
 * with a Put.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class ExpressionParser : BaseParser
{
	/// <summary>
	/// Optional group: the skip copy gets node 0 only when the lookahead is token 139, while the
	/// taken path needs lookahead 41, reads the exact tokens 41, 2, 42 and gets node 1. Both paths
	/// are joined into waypointlist, so a caller sees every position whether or not the group was
	/// present.
	/// </summary>
	protected void ParseOptionalWayGroup(WayPointList waypointlist)
	{
		// An empty list means there are no live parse positions, so no scratch list is taken from
		// the cache.
		if (waypointlist.Count == 0)
			return;

		WayPointList skipList = WayPointListCache.Get();
		try
		{
			// The copy must be taken before the taken path advances waypointlist, or the skip path
			// would start from the wrong place.
			skipList.CopyFrom(waypointlist);

			// When the lookahead is not 139, the skip copy is still joined below, just without
			// node 0.
			if (CheckLAToken(skipList, new[] { 139 }))
			{
				AddWayNode(skipList, 0);
			}

			// The check runs on waypointlist, not skipList, so the taken path starts from the
			// original positions.
			if (CheckLAToken(waypointlist, new[] { 41 }))
			{
				AddWayNode(waypointlist, 1);
				Expect(waypointlist, 41);
				Expect(waypointlist, 2);
				Expect(waypointlist, 42);
			}

			// AddFrom is unconditional, so the skip copy is joined onto whatever the taken path
			// left in waypointlist.
			waypointlist.AddFrom(skipList);
		}
		finally
		{
			// Put sits in finally so the pooled list returns to the cache even if anything in the
			// try block throws.
			WayPointListCache.Put(skipList);
		}
	}

	/// <summary>
	/// Same shape as ParseOptionalWayGroup, except that node 0 goes on the skip copy without any
	/// lookahead check, so every skip position carries it.
	/// </summary>
	protected void ParseWayWithOptionalGroup(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList skipList = WayPointListCache.Get();
		try
		{
			skipList.CopyFrom(waypointlist);
			AddWayNode(skipList, 0);

			if (CheckLAToken(waypointlist, new[] { 41 }))
			{
				AddWayNode(waypointlist, 1);
				Expect(waypointlist, 41);
				Expect(waypointlist, 2);
				Expect(waypointlist, 42);
			}

			waypointlist.AddFrom(skipList);
		}
		finally
		{
			WayPointListCache.Put(skipList);
		}
	}

	/// <summary>
	/// Zero-or-more repetition. skipList starts as the exit path (node 0 only when the lookahead is
	/// 42), and each pass that sees token 34 reads 34, an alias and a primary expression, then
	/// hands its positions to skipList.
	/// </summary>
	protected void ParseRepeatedWayList(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList skipList = WayPointListCache.Get();
		try
		{
			skipList.CopyFrom(waypointlist);

			if (CheckLAToken(skipList, new[] { 42 }))
			{
				AddWayNode(skipList, 0);
			}

			// The loop tests only waypointlist.Count, so it ends once the body has left
			// waypointlist empty; positions that must stay live are held in skipList, not
			// waypointlist.
			do
			{
				if (CheckLAToken(waypointlist, new[] { 34 }))
				{
					AddWayNode(waypointlist, 1);
					Expect(waypointlist, 34);
					ParseAlias(waypointlist);
					ParsePrimaryExpression2(waypointlist);
					// Index 0 is the same number the exit path received, so a finished pass and a
					// plain exit are marked alike.
					ListAddWithWayNode(skipList, waypointlist, 0);
				}
			}
			while (waypointlist.Count != 0);

			// The result comes only from skipList: the exit copy of the input plus the positions
			// after every completed pass.
			waypointlist.MoveFrom(skipList);
		}
		finally
		{
			WayPointListCache.Put(skipList);
		}
	}

	/// <summary>
	/// Three-way choice on tokens 95, 96 and 97, numbered 0 to 2. inputList holds the original
	/// positions, each branch restarts from a fresh copy of them, and resultList gathers the output
	/// of every branch whose lookahead matched.
	/// </summary>
	protected void ParseAlternativeOperators(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList inputList = WayPointListCache.Get();
		try
		{
			// The input is parked in inputList because every branch below works on waypointlist
			// and would otherwise change it.
			inputList.MoveFrom(waypointlist);

			WayPointList resultList = WayPointListCache.Get();
			try
			{
				// Resetting before each branch, rather than once, keeps the branches independent,
				// so branch 1 does not start where branch 0 stopped.
				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 95 }))
				{
					AddWayNode(waypointlist, 0);
					Expect(waypointlist, 95);
					// AddFrom sits inside the if, so a branch whose lookahead failed adds nothing
					// to resultList.
					resultList.AddFrom(waypointlist);
				}

				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 96 }))
				{
					AddWayNode(waypointlist, 1);
					Expect(waypointlist, 96);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 97 }))
				{
					AddWayNode(waypointlist, 2);
					Expect(waypointlist, 97);
					resultList.AddFrom(waypointlist);
				}

				// With lookahead 96, only branch 1 passes its check, so waypointlist ends up
				// holding just the positions after node 1 and token 96.
				waypointlist.MoveFrom(resultList);
			}
			finally
			{
				// The nested finally blocks return resultList first and then inputList, the
				// reverse of the order they were taken.
				WayPointListCache.Put(resultList);
			}
		}
		finally
		{
			WayPointListCache.Put(inputList);
		}
	}

	/// <summary>
	/// Two ways to parse an operand. Branch 0 opens with any token of a large start set and reads
	/// an additive expression, 99, another expression, 100, a third expression and then repeated
	/// pairs. Branch 1 opens with 99 and reads a where clause in place of the first expression.
	/// Token 99 is not in branch 0's start set, so the two branches share no start token.
	/// </summary>
	protected void ParseOperandAlternatives(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList inputList = WayPointListCache.Get();
		try
		{
			inputList.MoveFrom(waypointlist);

			WayPointList resultList = WayPointListCache.Get();
			try
			{
				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 107, 168, 170, 16, 173, 13, 169, 180, 4, 87, 140, 160, 148, 2, 175, 159, 17, 176, 138, 86, 11, 96, 162, 60, 151, 171, 178, 95, 14, 161, 69, 142, 152, 77, 85, 153, 179, 177, 164, 68, 71, 172, 94, 165, 166, 147, 150, 10, 98, 158, 5, 88, 143, 41, 156, 104, 8, 103, 9, 108, 97, 146, 92, 3, 137, 154, 82, 167, 12, 15, 18, 106, 174, 7, 163, 76, 149, 90, 155, 144, 145, 61, 157, 105, 181, 93 }))
				{
					AddWayNode(waypointlist, 0);
					ParseAdditiveExpression(waypointlist);
					Expect(waypointlist, 99);
					ParseAdditiveExpression(waypointlist);
					Expect(waypointlist, 100);
					ParseAdditiveExpression(waypointlist);
					// Continues the same pattern of 99, expression, 100, expression any number of
					// times.
					ParseRepeatedPairedWay(waypointlist);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 99 }))
				{
					AddWayNode(waypointlist, 1);
					Expect(waypointlist, 99);
					ParseWhereClause(waypointlist);
					Expect(waypointlist, 100);
					ParseAdditiveExpression(waypointlist);
					ParseRepeatedPairedWayVariant(waypointlist);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.MoveFrom(resultList);
			}
			finally
			{
				WayPointListCache.Put(resultList);
			}
		}
		finally
		{
			WayPointListCache.Put(inputList);
		}
	}

	/// <summary>
	/// Repeats the pair 99, additive expression, 100, additive expression. The exit copy gets node
	/// 0 only when the lookahead is 101 or 102.
	/// </summary>
	protected void ParseRepeatedPairedWay(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList skipList = WayPointListCache.Get();
		try
		{
			skipList.CopyFrom(waypointlist);

			if (CheckLAToken(skipList, new[] { 101, 102 }))
			{
				AddWayNode(skipList, 0);
			}

			do
			{
				if (CheckLAToken(waypointlist, new[] { 99 }))
				{
					AddWayNode(waypointlist, 1);
					Expect(waypointlist, 99);
					ParseAdditiveExpression(waypointlist);
					Expect(waypointlist, 100);
					ParseAdditiveExpression(waypointlist);
					ListAddWithWayNode(skipList, waypointlist, 0);
				}
			}
			while (waypointlist.Count != 0);

			waypointlist.MoveFrom(skipList);
		}
		finally
		{
			WayPointListCache.Put(skipList);
		}
	}

	/// <summary>
	/// Same loop as ParseRepeatedPairedWay, but each pass reads a where clause between 99 and 100
	/// in place of the first expression, matching branch 1 of ParseOperandAlternatives.
	/// </summary>
	protected void ParseRepeatedPairedWayVariant(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList skipList = WayPointListCache.Get();
		try
		{
			skipList.CopyFrom(waypointlist);

			if (CheckLAToken(skipList, new[] { 101, 102 }))
			{
				AddWayNode(skipList, 0);
			}

			do
			{
				if (CheckLAToken(waypointlist, new[] { 99 }))
				{
					AddWayNode(waypointlist, 1);
					Expect(waypointlist, 99);
					ParseWhereClause(waypointlist);
					Expect(waypointlist, 100);
					ParseAdditiveExpression(waypointlist);
					ListAddWithWayNode(skipList, waypointlist, 0);
				}
			}
			while (waypointlist.Count != 0);

			waypointlist.MoveFrom(skipList);
		}
		finally
		{
			WayPointListCache.Put(skipList);
		}
	}

	/// <summary>
	/// Optional token 101 followed by an additive expression. The skip copy gets node 0 only when
	/// the lookahead is 102.
	/// </summary>
	protected void ParseOptionalTrailingWay(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList skipList = WayPointListCache.Get();
		try
		{
			skipList.CopyFrom(waypointlist);

			if (CheckLAToken(skipList, new[] { 102 }))
			{
				AddWayNode(skipList, 0);
			}

			if (CheckLAToken(waypointlist, new[] { 101 }))
			{
				AddWayNode(waypointlist, 1);
				Expect(waypointlist, 101);
				ParseAdditiveExpression(waypointlist);
			}

			waypointlist.AddFrom(skipList);
		}
		finally
		{
			WayPointListCache.Put(skipList);
		}
	}

	/// <summary>
	/// Four-way choice on tokens 94 to 97, numbered 0 to 3 in that order, with the same
	/// reset-and-collect shape as ParseAlternativeOperators. The same token gets a different branch
	/// number in each method: 95 is branch 1 here and branch 0 there.
	/// </summary>
	protected void ParseComparisonOperatorChoice(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList inputList = WayPointListCache.Get();
		try
		{
			inputList.MoveFrom(waypointlist);

			WayPointList resultList = WayPointListCache.Get();
			try
			{
				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 94 }))
				{
					AddWayNode(waypointlist, 0);
					Expect(waypointlist, 94);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 95 }))
				{
					AddWayNode(waypointlist, 1);
					Expect(waypointlist, 95);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 96 }))
				{
					AddWayNode(waypointlist, 2);
					Expect(waypointlist, 96);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 97 }))
				{
					AddWayNode(waypointlist, 3);
					Expect(waypointlist, 97);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.MoveFrom(resultList);
			}
			finally
			{
				WayPointListCache.Put(resultList);
			}
		}
		finally
		{
			WayPointListCache.Put(inputList);
		}
	}

	/// <summary>
	/// Same loop as ParseRepeatedWayList, but each pass after token 34 reads one additive
	/// expression instead of an alias and a primary expression.
	/// </summary>
	protected void ParseRepeatedOptionalWay(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList skipList = WayPointListCache.Get();
		try
		{
			skipList.CopyFrom(waypointlist);

			if (CheckLAToken(skipList, new[] { 42 }))
			{
				AddWayNode(skipList, 0);
			}

			do
			{
				if (CheckLAToken(waypointlist, new[] { 34 }))
				{
					AddWayNode(waypointlist, 1);
					Expect(waypointlist, 34);
					ParseAdditiveExpression(waypointlist);
					ListAddWithWayNode(skipList, waypointlist, 0);
				}
			}
			while (waypointlist.Count != 0);

			waypointlist.MoveFrom(skipList);
		}
		finally
		{
			WayPointListCache.Put(skipList);
		}
	}

	/// <summary>
	/// Fourteen-way choice, branches 0 to 13, each restarting from inputList. Start tokens can
	/// overlap: with lookahead 5, branch 7 runs, and branch 12 runs too when IsIDS(0) is true, so
	/// resultList can hold positions from both.
	/// </summary>
	protected void ParsePredicateAlternatives(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList inputList = WayPointListCache.Get();
		try
		{
			inputList.MoveFrom(waypointlist);

			WayPointList resultList = WayPointListCache.Get();
			try
			{
				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 175 }))
				{
					AddWayNode(waypointlist, 0);
					Expect(waypointlist, 175);
					ParseIdentifierSuffix(waypointlist);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.CopyFrom(inputList);

				// IsIDS(0) is evaluated first; when it is false, CheckLAToken is not called and
				// this branch adds nothing, whatever the next token is.
				if (IsIDS(0) && CheckLAToken(waypointlist, new[] { 176 }))
				{
					AddWayNode(waypointlist, 1);
					Expect(waypointlist, 176);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.CopyFrom(inputList);

				if (IsIDS(0) && CheckLAToken(waypointlist, new[] { 177 }))
				{
					AddWayNode(waypointlist, 2);
					Expect(waypointlist, 177);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 178 }))
				{
					AddWayNode(waypointlist, 3);
					Expect(waypointlist, 178);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 179 }))
				{
					AddWayNode(waypointlist, 4);
					Expect(waypointlist, 179);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 180 }))
				{
					AddWayNode(waypointlist, 5);
					Expect(waypointlist, 180);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 181 }))
				{
					AddWayNode(waypointlist, 6);
					Expect(waypointlist, 181);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.CopyFrom(inputList);

				// Branch 7 opens on token 5 or 7 and leaves that token to ParseIdentifierToken
				// instead of an Expect call.
				if (CheckLAToken(waypointlist, new[] { 5, 7 }))
				{
					AddWayNode(waypointlist, 7);
					ParseIdentifierToken(waypointlist);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 2 }))
				{
					AddWayNode(waypointlist, 8);
					Expect(waypointlist, 2);
					ParseOptionalAliasClause(waypointlist);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 3 }))
				{
					AddWayNode(waypointlist, 9);
					Expect(waypointlist, 3);
					ParseOptionalAliasClauseAlt(waypointlist);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.CopyFrom(inputList);

				// Branch 10 reads 138, 41, call arguments, 42, a body, 139, another body and a
				// parenthesized triple. It works on its own copy of the input, so nothing it does
				// to waypointlist reaches the other branches.
				if (CheckLAToken(waypointlist, new[] { 138 }))
				{
					AddWayNode(waypointlist, 10);
					Expect(waypointlist, 138);
					Expect(waypointlist, 41);
					ParseParenthesizedCallArgs(waypointlist);
					Expect(waypointlist, 42);
					ParseSelectStatementBody(waypointlist);
					Expect(waypointlist, 139);
					ParseSelectStatementBody(waypointlist);
					ParseParenthesizedTriple(waypointlist);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 137 }))
				{
					AddWayNode(waypointlist, 11);
					Expect(waypointlist, 137);
					Expect(waypointlist, 41);
					ParseThreeWayChoice(waypointlist);
					ParseMultiBranchSequence(waypointlist);
					Expect(waypointlist, 42);
					ParseSelectStatementBody(waypointlist);
					ParseOptionalLeadingParenthesized(waypointlist);
					Expect(waypointlist, 139);
					ParseSelectStatementBody(waypointlist);
					ParseParenthesizedTripleAlt(waypointlist);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.CopyFrom(inputList);

				// Branch 12 needs IsIDS(0) as well as its start set, and after the alias it
				// requires token 81 before the comma-or-semicolon choice.
				if (IsIDS(0) && CheckLAToken(waypointlist, new[] { 158, 174, 156, 14, 104, 108, 153, 11, 90, 168, 172, 69, 92, 146, 145, 167, 106, 144, 12, 5, 152, 143, 169, 171, 154, 159, 142, 88, 87, 13, 155, 107, 86, 161, 149, 165, 166, 164, 170, 18, 160, 105, 150, 148, 16, 147, 162, 157, 163, 4, 93, 103, 68, 173, 15, 17, 151 }))
				{
					AddWayNode(waypointlist, 12);
					ParseIdentifierOrKeywordSet(waypointlist);
					ParseAlias(waypointlist);
					Expect(waypointlist, 81);
					ParseCommaOrSemicolonChoice(waypointlist);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 71 }))
				{
					AddWayNode(waypointlist, 13);
					Expect(waypointlist, 71);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.MoveFrom(resultList);
			}
			finally
			{
				WayPointListCache.Put(resultList);
			}
		}
		finally
		{
			WayPointListCache.Put(inputList);
		}
	}

	/// <summary>
	/// Optional tail after token 175. The skip copy gets node 0 with no lookahead check, and the
	/// taken path needs one of the seven tokens 103 to 109, then reads a body, 139, a body and an
	/// optional parenthesized suffix.
	/// </summary>
	protected void ParseIdentifierSuffix(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList skipList = WayPointListCache.Get();
		try
		{
			skipList.CopyFrom(waypointlist);
			AddWayNode(skipList, 0);

			if (CheckLAToken(waypointlist, new[] { 106, 105, 109, 108, 103, 104, 107 }))
			{
				AddWayNode(waypointlist, 1);
				ParseSelectStatementBody(waypointlist);
				Expect(waypointlist, 139);
				ParseSelectStatementBody(waypointlist);
				ParseOptionalParenthesizedSuffix(waypointlist);
			}

			waypointlist.AddFrom(skipList);
		}
		finally
		{
			WayPointListCache.Put(skipList);
		}
	}

	/// <summary>
	/// Same steps as ParseWayWithOptionalGroup: an optional 41, 2, 42 with node 0 on every skip
	/// position.
	/// </summary>
	protected void ParseOptionalParenthesizedSuffix(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList skipList = WayPointListCache.Get();
		try
		{
			skipList.CopyFrom(waypointlist);
			AddWayNode(skipList, 0);

			if (CheckLAToken(waypointlist, new[] { 41 }))
			{
				AddWayNode(waypointlist, 1);
				Expect(waypointlist, 41);
				Expect(waypointlist, 2);
				Expect(waypointlist, 42);
			}

			waypointlist.AddFrom(skipList);
		}
		finally
		{
			WayPointListCache.Put(skipList);
		}
	}

	/// <summary>
	/// Optional token 182 followed by a body, with node 0 on every skip position.
	/// ParsePredicateAlternatives calls this after token 2 and calls ParseOptionalAliasClauseAlt,
	/// which has the same steps, after token 3.
	/// </summary>
	protected void ParseOptionalAliasClause(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList skipList = WayPointListCache.Get();
		try
		{
			skipList.CopyFrom(waypointlist);
			AddWayNode(skipList, 0);

			if (CheckLAToken(waypointlist, new[] { 182 }))
			{
				AddWayNode(waypointlist, 1);
				Expect(waypointlist, 182);
				ParseSelectStatementBody(waypointlist);
			}

			waypointlist.AddFrom(skipList);
		}
		finally
		{
			WayPointListCache.Put(skipList);
		}
	}

	protected void ParseOptionalAliasClauseAlt(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList skipList = WayPointListCache.Get();
		try
		{
			skipList.CopyFrom(waypointlist);
			AddWayNode(skipList, 0);

			if (CheckLAToken(waypointlist, new[] { 182 }))
			{
				AddWayNode(waypointlist, 1);
				Expect(waypointlist, 182);
				ParseSelectStatementBody(waypointlist);
			}

			waypointlist.AddFrom(skipList);
		}
		finally
		{
			WayPointListCache.Put(skipList);
		}
	}

	/// <summary>
	/// Choice for call arguments: branch 0 is token 3 alone, and branch 1 is token 2 followed by
	/// ParseAssignmentTail.
	/// </summary>
	protected void ParseParenthesizedCallArgs(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList inputList = WayPointListCache.Get();
		try
		{
			inputList.MoveFrom(waypointlist);

			WayPointList resultList = WayPointListCache.Get();
			try
			{
				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 3 }))
				{
					AddWayNode(waypointlist, 0);
					Expect(waypointlist, 3);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 2 }))
				{
					AddWayNode(waypointlist, 1);
					Expect(waypointlist, 2);
					ParseAssignmentTail(waypointlist);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.MoveFrom(resultList);
			}
			finally
			{
				WayPointListCache.Put(resultList);
			}
		}
		finally
		{
			WayPointListCache.Put(inputList);
		}
	}

	/// <summary>
	/// Five-way choice that starts three chains of optional parts. Branch 0 (lookahead 42 or 77)
	/// enters the comma-item chain, branch 1 reads 77, 2, 2 and a range tail, and branch 2 reads 2
	/// and an order tail. Branches 3 and 4 both open with 183 and differ only in the next token, 2
	/// or 3.
	/// </summary>
	protected void ParseAssignmentTail(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList inputList = WayPointListCache.Get();
		try
		{
			inputList.MoveFrom(waypointlist);

			WayPointList resultList = WayPointListCache.Get();
			try
			{
				waypointlist.CopyFrom(inputList);

				// With lookahead 77, both this branch and branch 1 run from the same input, so
				// resultList can collect positions from each.
				if (CheckLAToken(waypointlist, new[] { 42, 77 }))
				{
					AddWayNode(waypointlist, 0);
					ParseOptionalCommaItem(waypointlist);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 77 }))
				{
					AddWayNode(waypointlist, 1);
					Expect(waypointlist, 77);
					Expect(waypointlist, 2);
					Expect(waypointlist, 2);
					ParseRangeTail(waypointlist);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 2 }))
				{
					AddWayNode(waypointlist, 2);
					Expect(waypointlist, 2);
					ParseOptionalOrderTail(waypointlist);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 183 }))
				{
					AddWayNode(waypointlist, 3);
					Expect(waypointlist, 183);
					Expect(waypointlist, 2);
					ParseOptionalPrefixedGroup(waypointlist);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.CopyFrom(inputList);

				// This branch and branch 3 share start token 183, so a 183 lookahead runs both,
				// and only the following Expect of 2 or 3 tells them apart.
				if (CheckLAToken(waypointlist, new[] { 183 }))
				{
					AddWayNode(waypointlist, 4);
					Expect(waypointlist, 183);
					Expect(waypointlist, 3);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.MoveFrom(resultList);
			}
			finally
			{
				WayPointListCache.Put(resultList);
			}
		}
		finally
		{
			WayPointListCache.Put(inputList);
		}
	}

	/// <summary>
	/// First link of a chain of optional parts. Each link optionally reads its own tokens, calls
	/// the next link, and puts node 0 on its skip copy only when the lookahead is 42. For example,
	/// the input 77 2 77 2 2 183 2 183 3 passes through every link in turn and ends in branch 1 of
	/// ParseSignChoice.
	/// </summary>
	protected void ParseOptionalCommaItem(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList skipList = WayPointListCache.Get();
		try
		{
			skipList.CopyFrom(waypointlist);

			if (CheckLAToken(skipList, new[] { 42 }))
			{
				AddWayNode(skipList, 0);
			}

			if (CheckLAToken(waypointlist, new[] { 77 }))
			{
				AddWayNode(waypointlist, 1);
				Expect(waypointlist, 77);
				Expect(waypointlist, 2);
				ParseOptionalCommaItemTail(waypointlist);
			}

			waypointlist.AddFrom(skipList);
		}
		finally
		{
			WayPointListCache.Put(skipList);
		}
	}

	/// <summary>
	/// Optional 77 and 2, then ParseOptionalTypeClause; same skip rule on token 42 as the other
	/// links.
	/// </summary>
	protected void ParseOptionalCommaItemTail(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList skipList = WayPointListCache.Get();
		try
		{
			skipList.CopyFrom(waypointlist);

			if (CheckLAToken(skipList, new[] { 42 }))
			{
				AddWayNode(skipList, 0);
			}

			if (CheckLAToken(waypointlist, new[] { 77 }))
			{
				AddWayNode(waypointlist, 1);
				Expect(waypointlist, 77);
				Expect(waypointlist, 2);
				ParseOptionalTypeClause(waypointlist);
			}

			waypointlist.AddFrom(skipList);
		}
		finally
		{
			WayPointListCache.Put(skipList);
		}
	}

	/// <summary>
	/// Optional token 2, then ParseOptionalBinaryTail.
	/// </summary>
	protected void ParseOptionalTypeClause(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList skipList = WayPointListCache.Get();
		try
		{
			skipList.CopyFrom(waypointlist);

			if (CheckLAToken(skipList, new[] { 42 }))
			{
				AddWayNode(skipList, 0);
			}

			if (CheckLAToken(waypointlist, new[] { 2 }))
			{
				AddWayNode(waypointlist, 1);
				Expect(waypointlist, 2);
				ParseOptionalBinaryTail(waypointlist);
			}

			waypointlist.AddFrom(skipList);
		}
		finally
		{
			WayPointListCache.Put(skipList);
		}
	}

	/// <summary>
	/// Optional 183 and 2, then ParseOptionalDeclarationTail.
	/// </summary>
	protected void ParseOptionalBinaryTail(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList skipList = WayPointListCache.Get();
		try
		{
			skipList.CopyFrom(waypointlist);

			if (CheckLAToken(skipList, new[] { 42 }))
			{
				AddWayNode(skipList, 0);
			}

			if (CheckLAToken(waypointlist, new[] { 183 }))
			{
				AddWayNode(waypointlist, 1);
				Expect(waypointlist, 183);
				Expect(waypointlist, 2);
				ParseOptionalDeclarationTail(waypointlist);
			}

			waypointlist.AddFrom(skipList);
		}
		finally
		{
			WayPointListCache.Put(skipList);
		}
	}

	/// <summary>
	/// Last link of the chain: an optional 183 followed by a choice between tokens 2 and 3.
	/// </summary>
	protected void ParseOptionalDeclarationTail(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList skipList = WayPointListCache.Get();
		try
		{
			skipList.CopyFrom(waypointlist);

			if (CheckLAToken(skipList, new[] { 42 }))
			{
				AddWayNode(skipList, 0);
			}

			if (CheckLAToken(waypointlist, new[] { 183 }))
			{
				AddWayNode(waypointlist, 1);
				Expect(waypointlist, 183);
				ParseSignChoice(waypointlist);
			}

			waypointlist.AddFrom(skipList);
		}
		finally
		{
			WayPointListCache.Put(skipList);
		}
	}

	/// <summary>
	/// Two-way choice between the single tokens 2 (branch 0) and 3 (branch 1). The start sets do
	/// not overlap.
	/// </summary>
	protected void ParseSignChoice(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList inputList = WayPointListCache.Get();
		try
		{
			inputList.MoveFrom(waypointlist);

			WayPointList resultList = WayPointListCache.Get();
			try
			{
				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 2 }))
				{
					AddWayNode(waypointlist, 0);
					Expect(waypointlist, 2);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 3 }))
				{
					AddWayNode(waypointlist, 1);
					Expect(waypointlist, 3);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.MoveFrom(resultList);
			}
			finally
			{
				WayPointListCache.Put(resultList);
			}
		}
		finally
		{
			WayPointListCache.Put(inputList);
		}
	}

	/// <summary>
	/// Optional 183 and 2, then ParseRangeTailAlternative; reached from branch 1 of
	/// ParseAssignmentTail after 77, 2, 2. A full run reads 183 2 183 and then 2 or 3.
	/// </summary>
	protected void ParseRangeTail(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList skipList = WayPointListCache.Get();
		try
		{
			skipList.CopyFrom(waypointlist);

			if (CheckLAToken(skipList, new[] { 42 }))
			{
				AddWayNode(skipList, 0);
			}

			if (CheckLAToken(waypointlist, new[] { 183 }))
			{
				AddWayNode(waypointlist, 1);
				Expect(waypointlist, 183);
				Expect(waypointlist, 2);
				ParseRangeTailAlternative(waypointlist);
			}

			waypointlist.AddFrom(skipList);
		}
		finally
		{
			WayPointListCache.Put(skipList);
		}
	}

	/// <summary>
	/// Optional 183 followed by ParseSignChoiceAlternative, with node 0 on the skip copy only on
	/// lookahead 42.
	/// </summary>
	protected void ParseRangeTailAlternative(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList skipList = WayPointListCache.Get();
		try
		{
			skipList.CopyFrom(waypointlist);

			if (CheckLAToken(skipList, new[] { 42 }))
			{
				AddWayNode(skipList, 0);
			}

			if (CheckLAToken(waypointlist, new[] { 183 }))
			{
				AddWayNode(waypointlist, 1);
				Expect(waypointlist, 183);
				ParseSignChoiceAlternative(waypointlist);
			}

			waypointlist.AddFrom(skipList);
		}
		finally
		{
			WayPointListCache.Put(skipList);
		}
	}

	/// <summary>
	/// Same two-way choice as ParseSignChoice, used at the end of the range-tail chain.
	/// </summary>
	protected void ParseSignChoiceAlternative(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList inputList = WayPointListCache.Get();
		try
		{
			inputList.MoveFrom(waypointlist);

			WayPointList resultList = WayPointListCache.Get();
			try
			{
				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 2 }))
				{
					AddWayNode(waypointlist, 0);
					Expect(waypointlist, 2);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.CopyFrom(inputList);

				if (CheckLAToken(waypointlist, new[] { 3 }))
				{
					AddWayNode(waypointlist, 1);
					Expect(waypointlist, 3);
					resultList.AddFrom(waypointlist);
				}

				waypointlist.MoveFrom(resultList);
			}
			finally
			{
				WayPointListCache.Put(resultList);
			}
		}
		finally
		{
			WayPointListCache.Put(inputList);
		}
	}

	/// <summary>
	/// Optional 183 and 2, then ParseOptionalOrderTailAlternative; reached from branch 2 of
	/// ParseAssignmentTail after token 2.
	/// </summary>
	protected void ParseOptionalOrderTail(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList skipList = WayPointListCache.Get();
		try
		{
			skipList.CopyFrom(waypointlist);

			if (CheckLAToken(skipList, new[] { 42 }))
			{
				AddWayNode(skipList, 0);
			}

			if (CheckLAToken(waypointlist, new[] { 183 }))
			{
				AddWayNode(waypointlist, 1);
				Expect(waypointlist, 183);
				Expect(waypointlist, 2);
				ParseOptionalOrderTailAlternative(waypointlist);
			}

			waypointlist.AddFrom(skipList);
		}
		finally
		{
			WayPointListCache.Put(skipList);
		}
	}

	/// <summary>
	/// Optional 183 followed by ParseOpenCloseChoice. As in the other links, the skip copy gets
	/// node 0 only when the lookahead is 42.
	/// </summary>
	protected void ParseOptionalOrderTailAlternative(WayPointList waypointlist)
	{
		if (waypointlist.Count == 0)
			return;

		WayPointList skipList = WayPointListCache.Get();
		try
		{
			skipList.CopyFrom(waypointlist);

			if (CheckLAToken(skipList, new[] { 42 }))
			{
				AddWayNode(skipList, 0);
			}

			if (CheckLAToken(waypointlist, new[] { 183 }))
			{
				AddWayNode(waypointlist, 1);
				Expect(waypointlist, 183);
				ParseOpenCloseChoice(waypointlist);
			}

			waypointlist.AddFrom(skipList);
		}
		finally
		{
			WayPointListCache.Put(skipList);
		}
	}
}
}
