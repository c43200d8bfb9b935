/*
 * Parses the choice points of a query grammar by carrying a whole set of parser states (a
 * WayPointList) through each rule, instead of committing to one path. Every method returns at once
 * on an empty list, borrows scratch lists from WayPointListCache and hands them back in finally
 * blocks. Choice methods save the incoming states, replay them into each branch whose lookahead
 * set CheckLAToken accepts, mark the branch with AddWayNode and merge what survives. Optional
 * methods keep a copy tagged way node 0 as the skip path beside the taken path tagged 1, and
 * repeat methods loop until no states are left. The methods call one another and other rule
 * methods, and each leaves its result in the list it was given.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class QueryParser2 : BaseParser
{
	/// <summary>
	/// Two-way choice: token 200 is way node 0 and token 201 is way node 1, with both branches
	/// starting from the same saved states, so both can advance when both lookaheads are accepted.
	/// </summary>
	protected void ParseBoundAlternatives(WayPointList wayPointList)
	{
		// No states means no live parse path, so there is nothing to extend, and returning here
		// also avoids borrowing from the cache.
		if (wayPointList.Count == 0)
		{
			return;
		}

		// tempList keeps the caller's states so each branch can restart from them, and the outer
		// finally returns it to the cache even if a branch throws.
		WayPointList tempList = WayPointListCache.Get();
		try
		{
			tempList.MoveFrom(wayPointList);

			// listOfWayPoints gathers the states that come out of each branch that was taken.
			WayPointList listOfWayPoints = WayPointListCache.Get();

			try
			{
				// Reset before each branch so the checks and Expect calls made by the previous
				// branch on wayPointList do not carry over into this one.
				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 200 }))
				{
					AddWayNode(wayPointList, 0);
					Expect(wayPointList, 200);
					// Collected rather than returned, so when both lookaheads match, the states
					// from both branches reach the caller.
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 201 }))
				{
					AddWayNode(wayPointList, 1);
					Expect(wayPointList, 201);
					listOfWayPoints.AddFrom(wayPointList);
				}
				// The merged set goes back to the caller in the same list object it passed in,
				// which is how every rule in this file returns its result.
				wayPointList.MoveFrom(listOfWayPoints);
			}
			finally
			{
				WayPointListCache.Put(listOfWayPoints);
			}
		}
		finally
		{
			WayPointListCache.Put(tempList);
		}
	}

	/// <summary>
	/// Optional token 198: the copy tagged way node 0 stands for leaving it out, the caller's list
	/// tagged way node 1 consumes it, and both are merged so later rules see either outcome.
	/// </summary>
	protected void ParseOptionalTrailingWayNode(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
		{
			return;
		}
		WayPointList stateBeforeChild0Rule = WayPointListCache.Get();
		try
		{
			// Copied before any check so the skip path starts from the states exactly as they
			// arrived.
			stateBeforeChild0Rule.CopyFrom(wayPointList);
			AddWayNode(stateBeforeChild0Rule, 0);
			// Lookahead is tested on the caller's list and not on the skip copy, so the skip path
			// is kept whatever the next token is.
			if (CheckLAToken(wayPointList, new int[] { 198 }))
			{
				AddWayNode(wayPointList, 1);
				Expect(wayPointList, 198);
			}
			wayPointList.AddFrom(stateBeforeChild0Rule);
		}
		finally
		{
			WayPointListCache.Put(stateBeforeChild0Rule);
		}
	}

	/// <summary>
	/// Optional sequence of token 42, token 4 and token 43, taken as way node 1 when 42 is next,
	/// with the way-node-0 copy kept as the path that skips it.
	/// </summary>
	protected void ParseParenthesizedGroup2(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
		{
			return;
		}
		WayPointList stateBeforeChild0Rule = WayPointListCache.Get();
		try
		{
			stateBeforeChild0Rule.CopyFrom(wayPointList);
			AddWayNode(stateBeforeChild0Rule, 0);
			if (CheckLAToken(wayPointList, new int[] { 42 }))
			{
				AddWayNode(wayPointList, 1);
				Expect(wayPointList, 42);
				Expect(wayPointList, 4);
				Expect(wayPointList, 43);
			}
			wayPointList.AddFrom(stateBeforeChild0Rule);
		}
		finally
		{
			WayPointListCache.Put(stateBeforeChild0Rule);
		}
	}

	/// <summary>
	/// Same two-way pattern as the other single-token choices, with token 208 as way node 0 and
	/// token 209 as way node 1.
	/// </summary>
	protected void ParseTerminatorAlternatives(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
		{
			return;
		}

		WayPointList tempList = WayPointListCache.Get();
		try
		{
			tempList.MoveFrom(wayPointList);

			WayPointList listOfWayPoints = WayPointListCache.Get();

			try
			{
				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 208 }))
				{
					AddWayNode(wayPointList, 0);
					Expect(wayPointList, 208);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 209 }))
				{
					AddWayNode(wayPointList, 1);
					Expect(wayPointList, 209);
					listOfWayPoints.AddFrom(wayPointList);
				}
				wayPointList.MoveFrom(listOfWayPoints);
			}
			finally
			{
				WayPointListCache.Put(listOfWayPoints);
			}
		}
		finally
		{
			WayPointListCache.Put(tempList);
		}
	}

	/// <summary>
	/// Like the optional 42, 4, 43 group, but ParseOptionalClosingTerm runs between 4 and 43, so a
	/// 39 and 4 pair may also appear before the final 43.
	/// </summary>
	protected void ParseParenthesizedGroupWithNested(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
		{
			return;
		}
		WayPointList stateBeforeChild0Rule = WayPointListCache.Get();
		try
		{
			stateBeforeChild0Rule.CopyFrom(wayPointList);
			AddWayNode(stateBeforeChild0Rule, 0);
			if (CheckLAToken(wayPointList, new int[] { 42 }))
			{
				AddWayNode(wayPointList, 1);
				Expect(wayPointList, 42);
				Expect(wayPointList, 4);
				ParseOptionalClosingTerm(wayPointList);
				Expect(wayPointList, 43);
			}
			wayPointList.AddFrom(stateBeforeChild0Rule);
		}
		finally
		{
			WayPointListCache.Put(stateBeforeChild0Rule);
		}
	}

	/// <summary>
	/// Unlike the other optional rules here, the skip copy is tagged way node 0 only when
	/// CheckLAToken accepts token 43 for it, 43 being what the caller expects next; the taken path
	/// consumes 39 and then 4.
	/// </summary>
	protected void ParseOptionalClosingTerm(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
		{
			return;
		}
		WayPointList stateBeforeChild0Rule = WayPointListCache.Get();
		try
		{
			stateBeforeChild0Rule.CopyFrom(wayPointList);
			if (CheckLAToken(stateBeforeChild0Rule, new int[] { 43 }))
			{
				AddWayNode(stateBeforeChild0Rule, 0);
			}
			if (CheckLAToken(wayPointList, new int[] { 39 }))
			{
				AddWayNode(wayPointList, 1);
				Expect(wayPointList, 39);
				Expect(wayPointList, 4);
			}
			wayPointList.AddFrom(stateBeforeChild0Rule);
		}
		finally
		{
			WayPointListCache.Put(stateBeforeChild0Rule);
		}
	}

	/// <summary>
	/// Two-way choice between token 116 (way node 0) and token 195 (way node 1), using the same
	/// save, replay and merge steps as the other single-token choices.
	/// </summary>
	protected void ParseAlternatives116195(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
		{
			return;
		}

		WayPointList stateBeforeChild0Rule = WayPointListCache.Get();

		try
		{
			stateBeforeChild0Rule.MoveFrom(wayPointList);

			WayPointList listOfWayPoints = WayPointListCache.Get();

			try
			{
				// child 0
				wayPointList.CopyFrom(stateBeforeChild0Rule);
				if (CheckLAToken(wayPointList, new int[] { 116 }))
				{
					AddWayNode(wayPointList, 0);
					Expect(wayPointList, 116);
					listOfWayPoints.AddFrom(wayPointList);
				}

				// child 1
				wayPointList.CopyFrom(stateBeforeChild0Rule);
				if (CheckLAToken(wayPointList, new int[] { 195 }))
				{
					AddWayNode(wayPointList, 1);
					Expect(wayPointList, 195);
					listOfWayPoints.AddFrom(wayPointList);
				}
				wayPointList.MoveFrom(listOfWayPoints);
				// This return still runs both finally blocks, so both borrowed lists go back to
				// the cache.
				return;
			}
			finally
			{
				WayPointListCache.Put(listOfWayPoints);
			}
		}
		finally
		{
			WayPointListCache.Put(stateBeforeChild0Rule);
		}
	}

	/// <summary>
	/// Optional 42, 4, 43 sequence as way node 1, with the way-node-0 copy as the skip path; its
	/// body matches ParseParenthesizedGroup2.
	/// </summary>
	protected void ParseParenthesizedCall(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
		{
			return;
		}
		WayPointList stateBeforeChild0Rule = WayPointListCache.Get();
		try
		{
			stateBeforeChild0Rule.CopyFrom(wayPointList);
			AddWayNode(stateBeforeChild0Rule, 0);
			if (CheckLAToken(wayPointList, new int[] { 42 }))
			{
				AddWayNode(wayPointList, 1);
				Expect(wayPointList, 42);
				Expect(wayPointList, 4);
				Expect(wayPointList, 43);
			}
			wayPointList.AddFrom(stateBeforeChild0Rule);
		}
		finally
		{
			WayPointListCache.Put(stateBeforeChild0Rule);
		}
	}

	/// <summary>
	/// Optional group entered when the next token is 40 or 210, the two tokens
	/// ParseSingleTokenAlternative can begin with; after that choice it requires 116 and then 117.
	/// </summary>
	protected void ParseOptionalTwoTokenGroup(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
		{
			return;
		}
		WayPointList stateBeforeChild0Rule = WayPointListCache.Get();
		try
		{
			stateBeforeChild0Rule.CopyFrom(wayPointList);
			AddWayNode(stateBeforeChild0Rule, 0);
			if (CheckLAToken(wayPointList, new int[] { 40, 210 }))
			{
				AddWayNode(wayPointList, 1);
				ParseSingleTokenAlternative(wayPointList);
				Expect(wayPointList, 116);
				Expect(wayPointList, 117);
			}
			wayPointList.AddFrom(stateBeforeChild0Rule);
		}
		finally
		{
			WayPointListCache.Put(stateBeforeChild0Rule);
		}
	}

	/// <summary>
	/// Two-way choice: token 210 is way node 0 and token 40 is way node 1, so the way node, not the
	/// token code, records the order of the branches.
	/// </summary>
	protected void ParseSingleTokenAlternative(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
		{
			return;
		}

		WayPointList tempList = WayPointListCache.Get();
		try
		{
			tempList.MoveFrom(wayPointList);

			WayPointList listOfWayPoints = WayPointListCache.Get();

			try
			{
				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 210 }))
				{
					AddWayNode(wayPointList, 0);
					Expect(wayPointList, 210);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 40 }))
				{
					AddWayNode(wayPointList, 1);
					Expect(wayPointList, 40);
					listOfWayPoints.AddFrom(wayPointList);
				}
				wayPointList.MoveFrom(listOfWayPoints);
			}
			finally
			{
				WayPointListCache.Put(listOfWayPoints);
			}
		}
		finally
		{
			WayPointListCache.Put(tempList);
		}
	}

	/// <summary>
	/// Widest choice in the file, with 23 branches numbered 0 to 22, each guarded by its own
	/// lookahead set. The sets overlap: 42 enters both branch 1 and branch 6, and 123 enters
	/// branches 12 to 15. One input can therefore advance several branches at once, all their
	/// surviving states are merged, and later tokens decide which of them go on.
	/// </summary>
	protected void ParseMainExpressionAlternatives(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
		{
			return;
		}

		WayPointList tempList = WayPointListCache.Get();
		try
		{
			tempList.MoveFrom(wayPointList);

			WayPointList listOfWayPoints = WayPointListCache.Get();

			try
			{
				wayPointList.CopyFrom(tempList);
				// This set is the union of the two sets ParseLeadingOperandAlternatives tests (211
				// and 11, plus its nine single tokens), so any state let in here has a branch to
				// take there.
				if (CheckLAToken(wayPointList, new int[] { 108, 114, 106, 118, 16, 18, 107, 211, 17, 11, 83 }))
				{
					AddWayNode(wayPointList, 0);
					ParseLeadingOperandAlternatives(wayPointList);
					ParseOffsetItem(wayPointList);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				// Token 42 also enters branch 6; both run, and the tokens after the operand decide
				// which survive.
				if (CheckLAToken(wayPointList, new int[] { 42 }))
				{
					AddWayNode(wayPointList, 1);
					Expect(wayPointList, 42);
					ParseOperand(wayPointList);
					ParseSignedOperandSuffix(wayPointList);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 205, 188, 209, 141, 241, 116, 147, 251, 154, 252,
					256, 170, 7, 176, 238, 266, 207, 208, 221, 263, 219, 181, 28, 151, 224, 274, 10, 162,
					264, 156, 144, 183, 166, 122, 189, 229, 270, 182, 180, 142, 203, 2, 268, 260, 27, 185,
					74, 75, 226, 68, 174, 35, 230, 265, 102, 148, 195, 64, 191, 254, 249, 159, 236, 275,
					193, 124, 149, 157, 9, 63, 5, 218, 143, 259, 131, 253, 235, 234, 204, 155, 243, 163,
					199, 261, 250, 255, 187, 223, 206, 26, 257, 3, 100, 192, 125, 160, 4, 246, 145, 220,
					164, 29, 161, 101, 240, 269, 6, 202, 173, 184, 177, 130, 186, 276, 245, 178, 239, 168,
					169, 167, 67, 200, 247, 196, 73, 273, 267, 165, 262, 194, 179, 242, 126, 172, 227, 171,
					271, 128, 146, 175, 237, 222, 150, 248, 158, 244, 233, 272, 30, 197, 228, 201, 232, 231,
					225, 190, 258 }))
				{
					// Branch 2 passes straight to ParseOverItem, whose own rules use the tokens
					// that follow.
					AddWayNode(wayPointList, 2);
					ParseOverItem(wayPointList);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 119 }))
				{
					// Branch 3 reads 119 and 4, then ParseItemListTail, which accepts zero or more
					// 118-operand pairs.
					AddWayNode(wayPointList, 3);
					Expect(wayPointList, 119);
					Expect(wayPointList, 4);
					ParseItemListTail(wayPointList);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				// Branch 4's set shares most of its codes with branch 5's, so for those tokens
				// both the partition and the order-by paths are tried.
				if (CheckLAToken(wayPointList, new int[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267,
					118, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29,
					220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158,
					238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237,
					232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154,
					241, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
				{
					AddWayNode(wayPointList, 4);
					ParsePartitionItem(wayPointList);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				// This is branch 4's set without 118 and with 89 and 90 added, so 118 leads only
				// to branch 4 and 89 or 90 only to branch 5.
				if (CheckLAToken(wayPointList, new int[] { 245, 252, 63, 260, 223, 263, 218, 259, 122, 228,
					267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29,
					220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158,
					238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237,
					232, 143, 145, 89, 156, 26, 250, 219, 30, 221, 225, 159, 90, 264, 160, 265, 255, 266,
					154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
				{
					AddWayNode(wayPointList, 5);
					// The two optional tails run in order on whatever states the order-by clause
					// leaves, so the 121 tail and the 132 tail can each be present or absent, and
					// when both appear the 121 tail comes first.
					ParseOrderByClause(wayPointList);
					ParseOptionalTailAt121(wayPointList);
					ParseOptionalTailAt132(wayPointList);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 42 }))
				{
					AddWayNode(wayPointList, 6);
					// Branch 6 reads an argument list between 42 and 43, while branch 1 on the
					// same 42 reads an operand and a suffix instead.
					Expect(wayPointList, 42);
					ParseArgumentList2(wayPointList);
					Expect(wayPointList, 43);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 212 }))
				{
					AddWayNode(wayPointList, 7);
					ParseInsertClause(wayPointList);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 217 }))
				{
					AddWayNode(wayPointList, 8);
					ParseUpdateClause(wayPointList);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 133 }))
				{
					AddWayNode(wayPointList, 9);
					ParseDeleteClause(wayPointList);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				// Any of these five tokens enters the drop branch.
				if (CheckLAToken(wayPointList, new int[] { 136, 139, 138, 137, 140 }))
				{
					AddWayNode(wayPointList, 10);
					ParseDropClause(wayPointList);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 120 }))
				{
					AddWayNode(wayPointList, 11);
					// Branch 11 is token 120 followed by the same 42, argument list, 43 shape as
					// branch 6.
					Expect(wayPointList, 120);
					Expect(wayPointList, 42);
					ParseArgumentList2(wayPointList);
					Expect(wayPointList, 43);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 123 }))
				{
					AddWayNode(wayPointList, 12);
					ParseAlterClause(wayPointList);
					listOfWayPoints.AddFrom(wayPointList);
				}

				// Branches 12 to 15 all start on token 123, so all four are tried on the same
				// saved states, and a state may survive in more than one of them until the
				// following tokens rule some out.
				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 123 }))
				{
					AddWayNode(wayPointList, 13);
					ParseBracedItems(wayPointList);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 123 }))
				{
					AddWayNode(wayPointList, 14);
					ParseBracedChoice(wayPointList);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 123 }))
				{
					AddWayNode(wayPointList, 15);
					ParseBracedDeclaration(wayPointList);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				// Branches 16 to 19 each consume one token and nothing more.
				if (CheckLAToken(wayPointList, new int[] { 12 }))
				{
					AddWayNode(wayPointList, 16);
					Expect(wayPointList, 12);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 13 }))
				{
					AddWayNode(wayPointList, 17);
					Expect(wayPointList, 13);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 14 }))
				{
					AddWayNode(wayPointList, 18);
					Expect(wayPointList, 14);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 15 }))
				{
					AddWayNode(wayPointList, 19);
					Expect(wayPointList, 15);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				// Branches 20 to 22 each hand off on a single token: 135, 68 and 122 in that
				// order.
				if (CheckLAToken(wayPointList, new int[] { 135 }))
				{
					AddWayNode(wayPointList, 20);
					ParseTerminatedPhrase(wayPointList);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 68 }))
				{
					AddWayNode(wayPointList, 21);
					ParseStatementBody(wayPointList);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 122 }))
				{
					AddWayNode(wayPointList, 22);
					ParseBracedSequence(wayPointList);
					listOfWayPoints.AddFrom(wayPointList);
				}
				// Every branch has now been tried from the same saved states, and their merged
				// results replace the caller's list.
				wayPointList.MoveFrom(listOfWayPoints);
			}
			finally
			{
				WayPointListCache.Put(listOfWayPoints);
			}
		}
		finally
		{
			WayPointListCache.Put(tempList);
		}
	}

	/// <summary>
	/// Two branches: 211 or 11 lead to ParseGroupItem, and the nine remaining tokens lead to
	/// ParseUnaryKeywordAlternatives; no token is in both sets.
	/// </summary>
	protected void ParseLeadingOperandAlternatives(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
		{
			return;
		}

		WayPointList tempList = WayPointListCache.Get();
		try
		{
			tempList.MoveFrom(wayPointList);

			WayPointList listOfWayPoints = WayPointListCache.Get();

			try
			{
				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 211, 11 }))
				{
					AddWayNode(wayPointList, 0);
					ParseGroupItem(wayPointList);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 108, 114, 106, 118, 16, 18, 107, 17, 83 }))
				{
					AddWayNode(wayPointList, 1);
					ParseUnaryKeywordAlternatives(wayPointList);
					listOfWayPoints.AddFrom(wayPointList);
				}
				wayPointList.MoveFrom(listOfWayPoints);
			}
			finally
			{
				WayPointListCache.Put(listOfWayPoints);
			}
		}
		finally
		{
			WayPointListCache.Put(tempList);
		}
	}

	/// <summary>
	/// Nine single-token branches numbered 0 to 8 in the order listed, so for example token 83 is
	/// way node 3 and token 106 is way node 4.
	/// </summary>
	protected void ParseUnaryKeywordAlternatives(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
		{
			return;
		}

		WayPointList tempList = WayPointListCache.Get();
		try
		{
			tempList.MoveFrom(wayPointList);

			WayPointList listOfWayPoints = WayPointListCache.Get();

			try
			{
				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 16 }))
				{
					AddWayNode(wayPointList, 0);
					Expect(wayPointList, 16);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 17 }))
				{
					AddWayNode(wayPointList, 1);
					Expect(wayPointList, 17);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 18 }))
				{
					AddWayNode(wayPointList, 2);
					Expect(wayPointList, 18);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 83 }))
				{
					AddWayNode(wayPointList, 3);
					Expect(wayPointList, 83);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 106 }))
				{
					AddWayNode(wayPointList, 4);
					Expect(wayPointList, 106);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 107 }))
				{
					AddWayNode(wayPointList, 5);
					Expect(wayPointList, 107);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 108 }))
				{
					AddWayNode(wayPointList, 6);
					Expect(wayPointList, 108);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 114 }))
				{
					AddWayNode(wayPointList, 7);
					Expect(wayPointList, 114);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 118 }))
				{
					AddWayNode(wayPointList, 8);
					Expect(wayPointList, 118);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.MoveFrom(listOfWayPoints);
			}
			finally
			{
				WayPointListCache.Put(listOfWayPoints);
			}
		}
		finally
		{
			WayPointListCache.Put(tempList);
		}
	}

	/// <summary>
	/// Runs after 42 and an operand: either 43 and then zero or more 118-operand pairs (way node
	/// 0), or 39, another operand, zero or more further 39-operand pairs and a closing 43 (way node
	/// 1).
	/// </summary>
	protected void ParseSignedOperandSuffix(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
		{
			return;
		}

		WayPointList tempList = WayPointListCache.Get();
		try
		{
			tempList.MoveFrom(wayPointList);

			WayPointList listOfWayPoints = WayPointListCache.Get();

			try
			{
				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 43 }))
				{
					AddWayNode(wayPointList, 0);
					Expect(wayPointList, 43);
					ParseRepeatedItemList(wayPointList);
					listOfWayPoints.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(tempList);
				if (CheckLAToken(wayPointList, new int[] { 39 }))
				{
					AddWayNode(wayPointList, 1);
					Expect(wayPointList, 39);
					ParseOperand(wayPointList);
					ParseRepeatedTerms(wayPointList);
					Expect(wayPointList, 43);
					listOfWayPoints.AddFrom(wayPointList);
				}
				wayPointList.MoveFrom(listOfWayPoints);
			}
			finally
			{
				WayPointListCache.Put(listOfWayPoints);
			}
		}
		finally
		{
			WayPointListCache.Put(tempList);
		}
	}

	/// <summary>
	/// Zero or more 118-operand pairs; the copy tagged way node 0 up front makes leaving after no
	/// pairs an outcome.
	/// </summary>
	protected void ParseRepeatedItemList(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
		{
			return;
		}
		WayPointList stateBeforeChild0Rule = WayPointListCache.Get();
		try
		{
			stateBeforeChild0Rule.CopyFrom(wayPointList);
			AddWayNode(stateBeforeChild0Rule, 0);
			// Each pass consumes one 118-operand pair as way node 1, and ListAddWithWayNode adds
			// the states reached to the exit list with way node 0, so after two pairs the exit
			// list holds outcomes for zero, one and two. The loop ends only once the calls inside
			// leave wayPointList with no states.
			do
			{
				if (CheckLAToken(wayPointList, new int[] { 118 }))
				{
					AddWayNode(wayPointList, 1);
					Expect(wayPointList, 118);
					ParseIdentifierOperand(wayPointList);
					ListAddWithWayNode(stateBeforeChild0Rule, wayPointList, 0);
				}
			}
			while (wayPointList.Count != 0);
			// The exit list becomes the result, not the loop list, which is empty by now.
			wayPointList.MoveFrom(stateBeforeChild0Rule);
		}
		finally
		{
			WayPointListCache.Put(stateBeforeChild0Rule);
		}
	}

	/// <summary>
	/// Zero or more 39-operand pairs; the exit copy is tagged way node 0 only when CheckLAToken
	/// accepts 43 for it, 43 being the token ParseSignedOperandSuffix expects next.
	/// </summary>
	protected void ParseRepeatedTerms(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
		{
			return;
		}
		WayPointList stateBeforeChild0Rule = WayPointListCache.Get();
		try
		{
			stateBeforeChild0Rule.CopyFrom(wayPointList);
			if (CheckLAToken(stateBeforeChild0Rule, new int[] { 43 }))
			{
				AddWayNode(stateBeforeChild0Rule, 0);
			}
			do
			{
				if (CheckLAToken(wayPointList, new int[] { 39 }))
				{
					AddWayNode(wayPointList, 1);
					Expect(wayPointList, 39);
					ParseOperand(wayPointList);
					// Each pass adds its states to the exit list with way node 0, so the caller
					// sees exits after every count of pairs read; for example three pairs give
					// four exit outcomes counting the empty one.
					ListAddWithWayNode(stateBeforeChild0Rule, wayPointList, 0);
				}
			}
			while (wayPointList.Count != 0);
			wayPointList.MoveFrom(stateBeforeChild0Rule);
		}
		finally
		{
			WayPointListCache.Put(stateBeforeChild0Rule);
		}
	}

	/// <summary>
	/// Same loop as ParseRepeatedItemList: zero or more 118-operand pairs collected through
	/// ListAddWithWayNode, used after 119 and 4 in branch 3 of the main choice.
	/// </summary>
	protected void ParseItemListTail(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
		{
			return;
		}
		WayPointList stateBeforeChild0Rule = WayPointListCache.Get();
		try
		{
			stateBeforeChild0Rule.CopyFrom(wayPointList);
			AddWayNode(stateBeforeChild0Rule, 0);
			do
			{
				if (CheckLAToken(wayPointList, new int[] { 118 }))
				{
					AddWayNode(wayPointList, 1);
					Expect(wayPointList, 118);
					ParseIdentifierOperand(wayPointList);
					ListAddWithWayNode(stateBeforeChild0Rule, wayPointList, 0);
				}
			}
			while (wayPointList.Count != 0);
			// The collected exit states, one set per repeat count, replace the emptied loop list.
			wayPointList.MoveFrom(stateBeforeChild0Rule);
		}
		finally
		{
			WayPointListCache.Put(stateBeforeChild0Rule);
		}
	}

	/// <summary>
	/// Optional tail led by 121: the way-node-0 copy skips it, and way node 1 calls
	/// ParseWithClause; no Expect for 121 is made here, so that token is left for ParseWithClause.
	/// </summary>
	protected void ParseOptionalTailAt121(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
		{
			return;
		}
		WayPointList stateBeforeChild0Rule = WayPointListCache.Get();
		try
		{
			stateBeforeChild0Rule.CopyFrom(wayPointList);
			AddWayNode(stateBeforeChild0Rule, 0);
			if (CheckLAToken(wayPointList, new int[] { 121 }))
			{
				AddWayNode(wayPointList, 1);
				ParseWithClause(wayPointList);
			}
			wayPointList.AddFrom(stateBeforeChild0Rule);
		}
		finally
		{
			WayPointListCache.Put(stateBeforeChild0Rule);
		}
	}

	/// <summary>
	/// Optional tail led by 132, built like the 121 tail: way node 0 skips it, way node 1 calls
	/// ParseCreateClause, and 132 is not consumed here.
	/// </summary>
	protected void ParseOptionalTailAt132(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
		{
			return;
		}
		WayPointList stateBeforeChild0Rule = WayPointListCache.Get();
		try
		{
			stateBeforeChild0Rule.CopyFrom(wayPointList);
			AddWayNode(stateBeforeChild0Rule, 0);
			if (CheckLAToken(wayPointList, new int[] { 132 }))
			{
				AddWayNode(wayPointList, 1);
				ParseCreateClause(wayPointList);
			}
			wayPointList.AddFrom(stateBeforeChild0Rule);
		}
		finally
		{
			WayPointListCache.Put(stateBeforeChild0Rule);
		}
	}
}
}
