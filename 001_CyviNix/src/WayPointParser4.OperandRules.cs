/*
 * Grammar rules for operands, predicate tails, comparison operators and order or group item lists,
 * each working on a whole WayPointList of way points instead of one cursor. A rule returns at once
 * on an empty list. Otherwise it saves the incoming way points in a list borrowed from
 * WayPointListCache and replays each alternative from that saved copy. Each branch is tagged with
 * AddWayNode and its index, and the branches that are taken are merged back into the caller's
 * list. Alternatives are not exclusive, so one lookahead token can feed several branches and the
 * ambiguity is carried forward to later rules. Optional rules join a skip path to a taken path,
 * ARBNO rules gather every repetition count, and every borrowed list goes back to the cache in a
 * finally block.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class WayPointParser4 : BaseParser
{
	/// <summary>
	/// Chooses between alternative 0 (token 175 followed by ParseSetItem) and alternative 1
	/// (ParseAssignment); the way points of every alternative taken are merged in result.
	/// </summary>
	protected void ParseUnaryOperand(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		// The move empties waypoints, so nothing reaches the caller unless an alternative below
		// puts it into result.
		var waypoints_998 = WayPointListCache.Get();
		try
		{
			// save waypoints
			waypoints_998.MoveFrom(waypoints);

			var result = WayPointListCache.Get();
			try
			{
				// Every alternative restarts from the saved copy, never from what the previous
				// branch left behind, so the branches are tried independently.
				waypoints.CopyFrom(waypoints_998);

				// The tokens 149, 27 and 130 given to CheckLA2NotToken are the same tokens
				// ParsePredicateTail expects right after an optional 175 in its alternatives 3, 4
				// and 5.
				if (CheckLA2NotToken(waypoints, 149, 27, 130))
				{
					if (CheckLAToken(waypoints, 175))
					{
						AddWayNode(waypoints, 0);
						Expect(waypoints, 175);
						ParseSetItem(waypoints);
						result.AddFrom(waypoints);
					}
				}

				waypoints.CopyFrom(waypoints_998);

				// Token 175 is also in this set, so when the guard above lets it through, result
				// collects way points from both alternative 0 and alternative 1.
				if (CheckLAToken(waypoints,
					60, 72, 71, 269, 330, 73, 162, 331, 239, 43, 273, 75, 7, 256, 323, 259, 317, 130, 160, 333,
					69, 175, 249, 45, 106, 264, 1, 302, 274, 319, 153, 39, 142, 74, 11, 2, 156, 4, 321, 198,
					150, 174, 41, 105, 8, 3, 255, 328, 238, 313, 38, 113, 263, 152, 36, 108, 5, 49, 177, 281,
					149, 179, 27, 70, 154, 318, 176, 40, 278, 78, 282, 57, 322, 332, 197, 312, 293, 191, 6, 284,
					310, 25, 329, 140, 109))
				{
					AddWayNode(waypoints, 1);
					ParseAssignment(waypoints);
					result.AddFrom(waypoints);
				}

				// On return waypoints holds only what result gathered; if no alternative was
				// taken, result stays empty and so does waypoints.
				waypoints.MoveFrom(result);
			}
			finally
			{
				// Put after the move, so the pooled list goes back to the cache without its
				// contents.
				WayPointListCache.Put(result);
			}
		}
		finally
		{
			WayPointListCache.Put(waypoints_998);
		}
	}
	/// <summary>
	/// Four alternatives that can overlap: a leading 302 passes alternative 0, alternative 1 (302
	/// is in its set) and alternative 3, so one input can leave three tagged branches in result.
	/// </summary>
	protected void ParseCallOrSubquery(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var waypoints_999 = WayPointListCache.Get();
		try
		{
			// save waypoints
			waypoints_999.MoveFrom(waypoints);

			var result = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(waypoints_999);

				if (CheckLAToken(waypoints, 302))
				{
					AddWayNode(waypoints, 0);
					Expect(waypoints, 302);
					// Alternative 0 parses a HAVING clause body between the 302 and 303 tokens.
					ParseHavingClause(waypoints);
					Expect(waypoints, 303);
					result.AddFrom(waypoints);
				}

				waypoints.CopyFrom(waypoints_999);

				// This set matches the one in ParseUnaryOperand except that 105 is absent, so a
				// leading 105 reaches only alternative 2 below.
				if (CheckLAToken(waypoints,
					60, 72, 71, 269, 330, 73, 162, 331, 239, 43, 273, 75, 7, 256, 323, 259, 317, 130, 160, 333,
					69, 175, 249, 45, 106, 264, 1, 302, 274, 319, 153, 39, 142, 74, 11, 2, 156, 4, 321, 198,
					150, 174, 41, 8, 3, 255, 328, 238, 313, 38, 113, 263, 152, 36, 108, 5, 49, 177, 281,
					149, 179, 27, 70, 154, 318, 176, 40, 278, 78, 282, 57, 322, 332, 197, 312, 293, 191, 6, 284,
					310, 25, 329, 140, 109))
				{
					AddWayNode(waypoints, 1);
					// The suffix is parsed first and the predicate tail after it, on the same way
					// points; ParseComparisonSuffix can match empty exactly where the tail can
					// begin.
					ParseComparisonSuffix(waypoints);
					ParsePredicateTail(waypoints);
					result.AddFrom(waypoints);
				}

				waypoints.CopyFrom(waypoints_999);

				if (CheckLAToken(waypoints, 105))
				{
					AddWayNode(waypoints, 2);
					Expect(waypoints, 105);
					Expect(waypoints, 302);
					ParseSimpleValue(waypoints);
					Expect(waypoints, 303);
					result.AddFrom(waypoints);
				}

				waypoints.CopyFrom(waypoints_999);

				if (CheckLAToken(waypoints, 302))
				{
					AddWayNode(waypoints, 3);
					// ParseCreateTableBody is expected to consume the 302 itself, since no Expect
					// is made here.
					ParseCreateTableBody(waypoints);
					result.AddFrom(waypoints);
				}

				waypoints.MoveFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		finally
		{
			WayPointListCache.Put(waypoints_999);
		}
	}
	/// <summary>
	/// Either matches nothing (alternative 0) or an expression list (alternative 1).
	/// </summary>
	protected void ParseComparisonSuffix(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var waypoints_1000 = WayPointListCache.Get();
		try
		{
			// save waypoints
			waypoints_1000.MoveFrom(waypoints);

			var result = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(waypoints_1000);

				// Alternative 0 consumes no token, only a tag. Its token set equals the union of
				// the first tokens of ParsePredicateTail's alternatives (310, 328 to 333, 142,
				// 149, 175, 27, 130), so the empty match is kept only when the tail can follow,
				// and only when fStrictLogicalExpressions is false.
				if (!fStrictLogicalExpressions && CheckLAToken(waypoints,
						130, 331, 27, 329, 332, 149, 310, 175, 142, 333, 330, 328))
				{
					AddWayNode(waypoints, 0);
					result.AddFrom(waypoints);
				}

				waypoints.CopyFrom(waypoints_1000);

				if (CheckLAToken(waypoints,
					74, 6, 321, 45, 197, 256, 109, 154, 140, 39, 153, 318, 49, 11, 273, 293, 41, 69, 239, 263,
					179, 7, 255, 152, 282, 302, 25, 36, 72, 4, 319, 284, 269, 177, 40, 313, 249, 8, 191, 5,
					198, 278, 75, 162, 322, 281, 238, 43, 1, 73, 2, 156, 108, 176, 274, 3, 317, 60, 57, 323,
					150, 264, 71, 174, 38, 78, 113, 312, 106, 259, 160, 70))
				{
					AddWayNode(waypoints, 1);
					ParseExpressionList(waypoints);
					result.AddFrom(waypoints);
				}

				waypoints.MoveFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		finally
		{
			WayPointListCache.Put(waypoints_1000);
		}
	}
	/// <summary>
	/// Six alternatives of the predicate that follows an operand, chosen by lookahead.
	/// </summary>
	protected void ParsePredicateTail(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var waypoints_1001 = WayPointListCache.Get();
		try
		{
			// save waypoints
			waypoints_1001.MoveFrom(waypoints);

			var result = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(waypoints_1001);

				// When fStrictLogicalExpressions is false, a leading 310 passes both this
				// alternative and alternative 1, so both branches are kept.
				if (!fStrictLogicalExpressions && CheckLAToken(waypoints, 310))
				{
					AddWayNode(waypoints, 0);
					Expect(waypoints, 310);
					ParseSignedTerm(waypoints);
					result.AddFrom(waypoints);
				}

				waypoints.CopyFrom(waypoints_1001);

				if (CheckLAToken(waypoints, 331, 332, 333, 329, 328, 330, 310))
				{
					AddWayNode(waypoints, 1);
					ParseValuesClause(waypoints);
					ParseNullTest(waypoints);
					result.AddFrom(waypoints);
				}

				waypoints.CopyFrom(waypoints_1001);

				if (CheckLAToken(waypoints, 142))
				{
					AddWayNode(waypoints, 2);
					Expect(waypoints, 142);
					// ParseBetweenRange may match empty only when 176 is next, which is the token
					// expected right after it here.
					ParseBetweenRange(waypoints);
					Expect(waypoints, 176);
					result.AddFrom(waypoints);
				}

				waypoints.CopyFrom(waypoints_1001);

				// Token 175 starts alternatives 3, 4 and 5. The optional rule called first in each
				// branch consumes it, and the branch's own Expect then checks which keyword
				// follows.
				if (CheckLAToken(waypoints, 149, 175))
				{
					AddWayNode(waypoints, 3);
					ParseOptionalNegation(waypoints);
					Expect(waypoints, 149);
					ParseExpressionList(waypoints);
					// ParseOptionalEscape always keeps its skip path, so this branch survives even
					// without a 100 after the list.
					ParseOptionalEscape(waypoints);
					result.AddFrom(waypoints);
				}

				waypoints.CopyFrom(waypoints_1001);

				if (CheckLAToken(waypoints, 175, 27))
				{
					AddWayNode(waypoints, 4);
					ParseOptionalSign(waypoints);
					Expect(waypoints, 27);
					ParseExpressionList(waypoints);
					Expect(waypoints, 15);
					ParseExpressionList(waypoints);
					result.AddFrom(waypoints);
				}

				waypoints.CopyFrom(waypoints_1001);

				if (CheckLAToken(waypoints, 175, 130))
				{
					AddWayNode(waypoints, 5);
					ParseOptionalNot(waypoints);
					Expect(waypoints, 130);
					Expect(waypoints, 302);
					ParseInListOrSubquery(waypoints);
					Expect(waypoints, 303);
					result.AddFrom(waypoints);
				}

				waypoints.MoveFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		finally
		{
			WayPointListCache.Put(waypoints_1001);
		}
	}
	/// <summary>
	/// Accepts exactly one token, 274 as alternative 0 or 109 as alternative 1.
	/// </summary>
	protected void ParseSignedTerm(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var waypoints_1002 = WayPointListCache.Get();
		try
		{
			// save waypoints
			waypoints_1002.MoveFrom(waypoints);

			var result = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(waypoints_1002);

				if (CheckLAToken(waypoints, 274))
				{
					AddWayNode(waypoints, 0);
					Expect(waypoints, 274);
					result.AddFrom(waypoints);
				}

				waypoints.CopyFrom(waypoints_1002);

				if (CheckLAToken(waypoints, 109))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 109);
					result.AddFrom(waypoints);
				}

				waypoints.MoveFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		finally
		{
			WayPointListCache.Put(waypoints_1002);
		}
	}
	/// <summary>
	/// Either an expression list (alternative 0) or, for 12, 16 or 242, ParseInsertTail
	/// (alternative 1); these are the same three tokens that ParseTestKeyword accepts.
	/// </summary>
	protected void ParseNullTest(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var waypoints_1003 = WayPointListCache.Get();
		try
		{
			// save waypoints
			waypoints_1003.MoveFrom(waypoints);

			var result = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(waypoints_1003);

				if (CheckLAToken(waypoints,
					74, 6, 321, 45, 197, 256, 109, 154, 140, 39, 153, 318, 49, 11, 273, 293, 41, 69, 239, 263,
					179, 7, 255, 152, 282, 302, 25, 36, 72, 4, 319, 284, 269, 177, 40, 313, 249, 8, 191, 5,
					198, 278, 75, 162, 322, 281, 238, 43, 1, 73, 2, 156, 108, 176, 274, 3, 317, 60, 57, 323,
					150, 264, 71, 174, 38, 78, 113, 312, 106, 259, 160, 70))
				{
					AddWayNode(waypoints, 0);
					ParseExpressionList(waypoints);
					result.AddFrom(waypoints);
				}

				waypoints.CopyFrom(waypoints_1003);

				if (CheckLAToken(waypoints, 12, 16, 242))
				{
					AddWayNode(waypoints, 1);
					ParseInsertTail(waypoints);
					result.AddFrom(waypoints);
				}

				waypoints.MoveFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		finally
		{
			WayPointListCache.Put(waypoints_1003);
		}
	}
	/// <summary>
	/// Optional 175: CopyFrom puts the skip path in a separate list while the taken path advances
	/// waypoints in place, and AddFrom then joins both.
	/// </summary>
	protected void ParseBetweenRange(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var waypoints_1004 = WayPointListCache.Get();
		try
		{
			waypoints_1004.CopyFrom(waypoints);
			// The skip path is tagged 0 only when 176 is next, the token ParsePredicateTail
			// expects after this rule.
			if (CheckLAToken(waypoints_1004, 176))
				AddWayNode(waypoints_1004, 0);

			if (CheckLAToken(waypoints, 175))
			{
				AddWayNode(waypoints, 1);
				Expect(waypoints, 175);
			}

			// A 175 followed by 176 leaves both the skip branch and the consumed branch in
			// waypoints.
			waypoints.AddFrom(waypoints_1004);
		}
		finally
		{
			WayPointListCache.Put(waypoints_1004);
		}
	}
	/// <summary>
	/// Optional 175 that may be skipped only when 149 follows, which is the token alternative 3 of
	/// ParsePredicateTail expects next.
	/// </summary>
	protected void ParseOptionalNegation(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var waypoints_1005 = WayPointListCache.Get();
		try
		{
			waypoints_1005.CopyFrom(waypoints);
			if (CheckLAToken(waypoints_1005, 149))
				AddWayNode(waypoints_1005, 0);

			if (CheckLAToken(waypoints, 175))
			{
				AddWayNode(waypoints, 1);
				Expect(waypoints, 175);
			}

			waypoints.AddFrom(waypoints_1005);
		}
		finally
		{
			WayPointListCache.Put(waypoints_1005);
		}
	}
	/// <summary>
	/// Optional escape part: token 100 followed by an expression list.
	/// </summary>
	protected void ParseOptionalEscape(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var waypoints_1006 = WayPointListCache.Get();
		try
		{
			waypoints_1006.CopyFrom(waypoints);

			// Unlike the other optional rules, the skip path is tagged with no lookahead check, so
			// it is kept whatever token comes next.
			AddWayNode(waypoints_1006, 0);

			if (CheckLAToken(waypoints, 100))
			{
				AddWayNode(waypoints, 1);
				Expect(waypoints, 100);
				ParseExpressionList(waypoints);
			}

			waypoints.AddFrom(waypoints_1006);
		}
		finally
		{
			WayPointListCache.Put(waypoints_1006);
		}
	}
	/// <summary>
	/// Optional 175 that may be skipped only when 27 follows, the token alternative 4 of
	/// ParsePredicateTail expects next.
	/// </summary>
	protected void ParseOptionalSign(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var waypoints_1007 = WayPointListCache.Get();
		try
		{
			waypoints_1007.CopyFrom(waypoints);
			if (CheckLAToken(waypoints_1007, 27))
				AddWayNode(waypoints_1007, 0);

			if (CheckLAToken(waypoints, 175))
			{
				AddWayNode(waypoints, 1);
				Expect(waypoints, 175);
			}

			waypoints.AddFrom(waypoints_1007);
		}
		finally
		{
			WayPointListCache.Put(waypoints_1007);
		}
	}
	/// <summary>
	/// Optional 175 that may be skipped only when 130 follows, the token alternative 5 of
	/// ParsePredicateTail expects next.
	/// </summary>
	protected void ParseOptionalNot(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var waypoints_1008 = WayPointListCache.Get();
		try
		{
			waypoints_1008.CopyFrom(waypoints);
			if (CheckLAToken(waypoints_1008, 130))
				AddWayNode(waypoints_1008, 0);

			if (CheckLAToken(waypoints, 175))
			{
				AddWayNode(waypoints, 1);
				Expect(waypoints, 175);
			}

			waypoints.AddFrom(waypoints_1008);
		}
		finally
		{
			WayPointListCache.Put(waypoints_1008);
		}
	}
	/// <summary>
	/// For a leading 302, both alternative 0 (ParseSimpleValue) and alternative 1
	/// (ParseUnionClause) are taken, because 302 is also in the second set.
	/// </summary>
	protected void ParseInListOrSubquery(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var waypoints_1009 = WayPointListCache.Get();
		try
		{
			// save waypoints
			waypoints_1009.MoveFrom(waypoints);

			var result = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(waypoints_1009);

				if (CheckLAToken(waypoints, 302, 236))
				{
					AddWayNode(waypoints, 0);
					ParseSimpleValue(waypoints);
					result.AddFrom(waypoints);
				}

				waypoints.CopyFrom(waypoints_1009);

				if (CheckLAToken(waypoints,
					74, 6, 321, 45, 197, 256, 109, 154, 140, 39, 153, 318, 49, 11, 273, 293, 41, 69, 239, 263,
					179, 7, 255, 152, 282, 302, 25, 36, 72, 4, 319, 284, 269, 177, 40, 313, 249, 8, 191, 5,
					198, 278, 75, 162, 322, 281, 238, 43, 1, 73, 2, 156, 108, 176, 274, 3, 317, 60, 57, 323,
					150, 264, 71, 174, 38, 78, 113, 312, 106, 259, 160, 70))
				{
					AddWayNode(waypoints, 1);
					ParseUnionClause(waypoints);
					result.AddFrom(waypoints);
				}

				waypoints.MoveFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		finally
		{
			WayPointListCache.Put(waypoints_1009);
		}
	}
	/// <summary>
	/// One token per alternative, with tags 0 to 6 in the order 310, 328, 329, 330, 331, 332, 333;
	/// for example 331 passes only the fifth check and leaves way points tagged 4.
	/// </summary>
	protected void ParseComparisonOperator(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var waypoints_1010 = WayPointListCache.Get();
		try
		{
			// save waypoints
			waypoints_1010.MoveFrom(waypoints);

			var result = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(waypoints_1010);

				if (CheckLAToken(waypoints, 310))
				{
					AddWayNode(waypoints, 0);
					Expect(waypoints, 310);
					result.AddFrom(waypoints);
				}

				waypoints.CopyFrom(waypoints_1010);

				if (CheckLAToken(waypoints, 328))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 328);
					result.AddFrom(waypoints);
				}

				waypoints.CopyFrom(waypoints_1010);

				if (CheckLAToken(waypoints, 329))
				{
					AddWayNode(waypoints, 2);
					Expect(waypoints, 329);
					result.AddFrom(waypoints);
				}

				waypoints.CopyFrom(waypoints_1010);

				if (CheckLAToken(waypoints, 330))
				{
					AddWayNode(waypoints, 3);
					Expect(waypoints, 330);
					result.AddFrom(waypoints);
				}

				waypoints.CopyFrom(waypoints_1010);

				if (CheckLAToken(waypoints, 331))
				{
					AddWayNode(waypoints, 4);
					Expect(waypoints, 331);
					result.AddFrom(waypoints);
				}

				waypoints.CopyFrom(waypoints_1010);

				if (CheckLAToken(waypoints, 332))
				{
					AddWayNode(waypoints, 5);
					Expect(waypoints, 332);
					result.AddFrom(waypoints);
				}

				waypoints.CopyFrom(waypoints_1010);

				if (CheckLAToken(waypoints, 333))
				{
					AddWayNode(waypoints, 6);
					Expect(waypoints, 333);
					result.AddFrom(waypoints);
				}

				waypoints.MoveFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		finally
		{
			WayPointListCache.Put(waypoints_1010);
		}
	}
	/// <summary>
	/// Accepts one of 12, 242 or 16, tagged 0, 1 and 2 in that order.
	/// </summary>
	protected void ParseTestKeyword(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var waypoints_1011 = WayPointListCache.Get();
		try
		{
			// save waypoints
			waypoints_1011.MoveFrom(waypoints);

			var result = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(waypoints_1011);

				if (CheckLAToken(waypoints, 12))
				{
					AddWayNode(waypoints, 0);
					Expect(waypoints, 12);
					result.AddFrom(waypoints);
				}

				waypoints.CopyFrom(waypoints_1011);

				if (CheckLAToken(waypoints, 242))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 242);
					result.AddFrom(waypoints);
				}

				waypoints.CopyFrom(waypoints_1011);

				if (CheckLAToken(waypoints, 16))
				{
					AddWayNode(waypoints, 2);
					Expect(waypoints, 16);
					result.AddFrom(waypoints);
				}

				waypoints.MoveFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		finally
		{
			WayPointListCache.Put(waypoints_1011);
		}
	}
	/// <summary>
	/// Zero or more items, each led by 313, 312 or 314; these are the tokens ParseOrderDirection
	/// accepts.
	/// </summary>
	protected void ParseOrderItemList(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var waypoints_1012 = WayPointListCache.Get();
		try
		{
			waypoints_1012.CopyFrom(waypoints);
			// The copy taken before any item, tagged 0, keeps the zero-repetition case in the
			// accumulated result.
			AddWayNode(waypoints_1012, 0);	// ARBNO

			do
			{
				// Each matched pass parses a direction and a column definition on waypoints
				// itself, so the next pass continues from where the last item ended.
				if (CheckLAToken(waypoints, 313, 312, 314))
				{
					AddWayNode(waypoints, 1);

					ParseOrderDirection(waypoints);
					ParseColumnDefinition(waypoints);

					// After every item, ListAddWithWayNode appends the advanced way points to the
					// accumulator with tag 0, so each repetition count reached stays a possible
					// outcome.
					ListAddWithWayNode(waypoints_1012, waypoints, 0);
				}
			} while (waypoints.Count > 0);

			// The caller receives the accumulator, not the loop list, which is empty once the loop
			// ends.
			waypoints.MoveFrom(waypoints_1012);
		}
		finally
		{
			WayPointListCache.Put(waypoints_1012);
		}
	}
	/// <summary>
	/// Accepts one of 312, 313 or 314, tagged 0, 1 and 2 in that order.
	/// </summary>
	protected void ParseOrderDirection(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var waypoints_1013 = WayPointListCache.Get();
		try
		{
			// save waypoints
			waypoints_1013.MoveFrom(waypoints);

			var result = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(waypoints_1013);

				if (CheckLAToken(waypoints, 312))
				{
					AddWayNode(waypoints, 0);
					Expect(waypoints, 312);
					result.AddFrom(waypoints);
				}

				waypoints.CopyFrom(waypoints_1013);

				if (CheckLAToken(waypoints, 313))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 313);
					result.AddFrom(waypoints);
				}

				waypoints.CopyFrom(waypoints_1013);

				if (CheckLAToken(waypoints, 314))
				{
					AddWayNode(waypoints, 2);
					Expect(waypoints, 314);
					result.AddFrom(waypoints);
				}

				waypoints.MoveFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		finally
		{
			WayPointListCache.Put(waypoints_1013);
		}
	}
	/// <summary>
	/// Same ARBNO scheme as ParseOrderItemList, with items led by 316, 309 or 315 (the tokens
	/// ParseGroupModifier accepts), each followed by ParseColumnType.
	/// </summary>
	protected void ParseGroupItemList(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var waypoints_1014 = WayPointListCache.Get();
		try
		{
			waypoints_1014.CopyFrom(waypoints);
			AddWayNode(waypoints_1014, 0);	// ARBNO

			do
			{
				if (CheckLAToken(waypoints, 316, 309, 315))
				{
					AddWayNode(waypoints, 1);

					ParseGroupModifier(waypoints);
					ParseColumnType(waypoints);

					ListAddWithWayNode(waypoints_1014, waypoints, 0);
				}
			} while (waypoints.Count > 0);

			waypoints.MoveFrom(waypoints_1014);
		}
		finally
		{
			WayPointListCache.Put(waypoints_1014);
		}
	}
	/// <summary>
	/// Accepts one of 309, 315 or 316, tagged 0, 1 and 2 in that order.
	/// </summary>
	protected void ParseGroupModifier(WayPointList waypoints)
	{
		if (waypoints.Count == 0)
			return;

		var waypoints_1015 = WayPointListCache.Get();
		try
		{
			// save waypoints
			waypoints_1015.MoveFrom(waypoints);

			var result = WayPointListCache.Get();
			try
			{
				waypoints.CopyFrom(waypoints_1015);

				if (CheckLAToken(waypoints, 309))
				{
					AddWayNode(waypoints, 0);
					Expect(waypoints, 309);
					result.AddFrom(waypoints);
				}

				waypoints.CopyFrom(waypoints_1015);

				if (CheckLAToken(waypoints, 315))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 315);
					result.AddFrom(waypoints);
				}

				waypoints.CopyFrom(waypoints_1015);

				if (CheckLAToken(waypoints, 316))
				{
					AddWayNode(waypoints, 2);
					Expect(waypoints, 316);
					result.AddFrom(waypoints);
				}

				waypoints.MoveFrom(result);
			}
			finally
			{
				WayPointListCache.Put(result);
			}
		}
		finally
		{
			WayPointListCache.Put(waypoints_1015);
		}
	}
}
