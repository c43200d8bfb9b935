/*
 * Advances grammar positions through parts of a query grammar. Each method takes the live
 * positions in wayPoints, moves them across one construct, and leaves the survivors in the same
 * list for the caller's next step. Optional parts keep a branch-0 list for the skip path and join
 * it back after the matched path. Repeated parts gather the exit of every pass, and alternatives
 * restart each branch from the same saved input and merge what each branch yields. AddWayNode tags
 * positions with the branch index taken, and CheckLAToken gates branches on lookahead token
 * numbers. Every method returns at once on an empty list, and every scratch list comes from
 * WayPointListCache and goes back in a finally block.
 */
using System.Runtime.CompilerServices;
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class QueryParser2 : BaseParser
{
	/// <summary>
	/// Only forwards the scanner and SQL context to BaseParser.
	/// </summary>
	public QueryParser2(BaseScanner scanner, BaseSQLContext context)
		: base(scanner, context)
	{
	}

	/// <summary>
	/// Optional token 239. The branch-0 list filled before the check is the skip path. The matched
	/// path goes through Expect on wayPoints itself, and the skip list is added back after it, so
	/// the caller continues both from before 239 and from after it.
	/// </summary>
	protected void ParseOptionalTerminal239(WayPointList wayPoints)
	{
		// When no path is alive there is nothing to advance, and no scratch list is taken from the
		// cache.
		if (wayPoints.Count == 0)
		{
			return;
		}
		// It starts null so the finally block hands Put a null if Get itself throws.
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			// The check runs on wayPoints, not on the skip list. When it fails, wayPoints stays as
			// it came in and the AddFrom below still joins the branch-0 list.
			if (CheckLAToken(wayPoints, 239))
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 239);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			// Runs even when Expect or a nested parse throws, so the cached list is always handed
			// back.
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Optional clause led by token 160. The token is not read here: ParseSetClause receives the
	/// positions with 160 still ahead.
	/// </summary>
	protected void ParseOptionalClause160(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			if (CheckLAToken(wayPoints, 160))
			{
				AddWayNode(wayPoints, 1);
				ParseSetClause(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Zero or more groups, each led by 89, 124 or 216, which are the tokens ParseAlternativeTriple
	/// branches on. Each group is followed by an optional 18 and a top-level item. Example: two
	/// groups, then another token. The first two checks pass and the third breaks, so the exit list
	/// holds the start plus the positions after the first and after the second group.
	/// </summary>
	protected void ParseRepeatedAlternatives(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			do
			{
				if (CheckLAToken(wayPoints, 89, 124, 216))
				{
					AddWayNode(wayPoints, 1);
					ParseAlternativeTriple(wayPoints);
					ParseOptionalPairToken18(wayPoints);
					ParseTopLevelItem(wayPoints);
					// Each finished pass adds the positions reached so far as one more exit,
					// tagged with branch 0.
					ListAddWithWayNode(wayPointList, wayPoints, 0);
					// In a do-while, continue jumps to the while test, so the loop also ends once
					// every path in wayPoints has died.
					continue;
				}
				break;
			}
			while (wayPoints.Count != 0);
			wayPoints.MoveFrom(wayPointList);
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// One of 216, 89 or 124, as branches 0, 1 and 2. The input is moved into wayPointList so that
	/// each branch can restart from it, and wayPointList2 gathers every branch that matched. Only
	/// what wayPointList2 gathered goes back to the caller, and it gains nothing when no branch
	/// matches.
	/// </summary>
	protected void ParseAlternativeTriple(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.MoveFrom(wayPoints);
			WayPointList wayPointList2 = null;
			try
			{
				wayPointList2 = WayPointListCache.Get();
				// This reset comes before each branch, so a branch never starts from positions
				// advanced by the branch before it.
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, 216))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 216);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, 89))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 89);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, 124))
				{
					AddWayNode(wayPoints, 2);
					Expect(wayPoints, 124);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(wayPointList2);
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
	/// Optional 18. The skip path is tagged 0 only when the next token is 240 or 188, the tokens
	/// ParseAlternative188Or240 branches on. Otherwise the untagged skip list is still joined back
	/// at the end.
	/// </summary>
	protected void ParseOptionalPairToken18(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.CopyFrom(wayPoints);
			if (CheckLAToken(wayPointList, 240, 188))
			{
				AddWayNode(wayPointList, 0);
			}
			if (CheckLAToken(wayPoints, 18))
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 18);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Zero or more passes of token 9 followed by a where-list, using the same exit gathering as
	/// ParseRepeatedAlternatives.
	/// </summary>
	protected void ParseRepeatedToken9(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			do
			{
				if (CheckLAToken(wayPoints, 9))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 9);
					ParseWhereList(wayPoints);
					ListAddWithWayNode(wayPointList, wayPoints, 0);
					continue;
				}
				break;
			}
			while (wayPoints.Count != 0);
			wayPoints.MoveFrom(wayPointList);
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// On 160 the positions go straight into ParseSetClause with the token unread. Otherwise only
	/// the branch-0 skip path remains.
	/// </summary>
	protected void ParseOptionalAlternative160(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			if (CheckLAToken(wayPoints, 160))
			{
				AddWayNode(wayPoints, 1);
				ParseSetClause(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Optional 76 or 25. The choice between them is left to ParseAlternative25Or76, which receives
	/// the positions with the token still unread.
	/// </summary>
	protected void ParseOptionalPair76Or25(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			if (CheckLAToken(wayPoints, 76, 25))
			{
				AddWayNode(wayPoints, 1);
				ParseAlternative25Or76(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Branch indices follow the order in this method, whatever order the caller lists the tokens
	/// in: 25 is branch 0 and 76 is branch 1.
	/// </summary>
	protected void ParseAlternative25Or76(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.MoveFrom(wayPoints);
			WayPointList wayPointList2 = null;
			try
			{
				wayPointList2 = WayPointListCache.Get();
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, 25))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 25);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, 76))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 76);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(wayPointList2);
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
	/// Branch 0 on 188 leaves that token for ParseSelectColumns to read. Branch 1 reads 240 itself,
	/// then a query primary, and then requires 241.
	/// </summary>
	protected void ParseAlternative188Or240(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.MoveFrom(wayPoints);
			WayPointList wayPointList2 = null;
			try
			{
				wayPointList2 = WayPointListCache.Get();
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, 188))
				{
					AddWayNode(wayPoints, 0);
					ParseSelectColumns(wayPoints);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, 240))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 240);
					ParseQueryPrimary(wayPoints);
					Expect(wayPoints, 241);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(wayPointList2);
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
	/// Optional clause at 103. As with 160 and 110, the token is left for the sub-parser, here
	/// ParseJoinTail.
	/// </summary>
	protected void ParseOptionalClause103(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			if (CheckLAToken(wayPoints, 103))
			{
				AddWayNode(wayPoints, 1);
				ParseJoinTail(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Optional 231, read here, then ParseOrderTail. ParseOptionalClause111 ends the same way after
	/// token 111.
	/// </summary>
	protected void ParseOptionalClause231(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			if (CheckLAToken(wayPoints, 231))
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 231);
				ParseOrderTail(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// On 110 the positions pass to ParseGroupTail with the token unread.
	/// </summary>
	protected void ParseOptionalClause110(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			if (CheckLAToken(wayPoints, 110))
			{
				AddWayNode(wayPoints, 1);
				ParseGroupTail(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	protected void ParseOptionalClause111(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			if (CheckLAToken(wayPoints, 111))
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 111);
				ParseOrderTail(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Branch 0 has no lookahead check and reads nothing, so the untouched input always reaches the
	/// result tagged 0. It sits beside the positions after 18 (branch 1) or after 81 (branch 2),
	/// which makes the 18 or 81 optional.
	/// </summary>
	protected void ParseAlternative18Or81(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.MoveFrom(wayPoints);
			WayPointList wayPointList2 = null;
			try
			{
				wayPointList2 = WayPointListCache.Get();
				wayPoints.CopyFrom(wayPointList);
				AddWayNode(wayPoints, 0);
				wayPointList2.AddFrom(wayPoints);
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, 18))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 18);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, 81))
				{
					AddWayNode(wayPoints, 2);
					Expect(wayPoints, 81);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(wayPointList2);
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
	/// Optional additive predicate. It is entered on the operand start set used across this file
	/// (13, 215, 10, 4, 12, 11, 14, 96, 5) plus 240.
	/// </summary>
	protected void ParseOptionalClauseSet(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			if (CheckLAToken(wayPoints, 13, 215, 10, 4, 12, 11, 96, 14, 240, 5))
			{
				AddWayNode(wayPoints, 1);
				ParseAdditivePredicate(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Zero or more order-by specs. Each spec is introduced by token 159, which is read here.
	/// </summary>
	protected void ParseRepeatedClause159(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			do
			{
				if (CheckLAToken(wayPoints, 159))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 159);
					ParseOrderBySpec(wayPoints);
					ListAddWithWayNode(wayPointList, wayPoints, 0);
					continue;
				}
				break;
			}
			while (wayPoints.Count != 0);
			wayPoints.MoveFrom(wayPointList);
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Zero or more list items, each preceded by token 9.
	/// </summary>
	protected void ParseRepeatedToken9Clause(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			do
			{
				if (CheckLAToken(wayPoints, 9))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 9);
					ParseListItem(wayPoints);
					ListAddWithWayNode(wayPointList, wayPoints, 0);
					continue;
				}
				break;
			}
			while (wayPoints.Count != 0);
			wayPoints.MoveFrom(wayPointList);
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Optional search condition, followed by any further 9-separated conditions from
	/// ParseRepeatedToken9Tail. This set equals the one branch 3 of ParseAlternative242 checks,
	/// plus 242.
	/// </summary>
	protected void ParseOptionalLargeSet(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			if (CheckLAToken(wayPoints, 56, 5, 151, 252, 38, 63, 32, 200, 43, 96, 10, 245, 64, 1, 13, 250, 46, 37, 242, 11, 12, 246, 95, 212, 190, 214, 251, 4, 215, 150, 7, 2, 166, 3, 240, 14, 201, 153, 138, 42, 6, 62, 220))
			{
				AddWayNode(wayPoints, 1);
				ParseSearchCondition(wayPoints);
				ParseRepeatedToken9Tail(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// ParseOptionalLargeSet calls this after the first condition, so this loop covers the second
	/// and later ones.
	/// </summary>
	protected void ParseRepeatedToken9Tail(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			do
			{
				if (CheckLAToken(wayPoints, 9))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 9);
					ParseSearchCondition(wayPoints);
					ListAddWithWayNode(wayPointList, wayPoints, 0);
					continue;
				}
				break;
			}
			while (wayPoints.Count != 0);
			wayPoints.MoveFrom(wayPointList);
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Four branches run from the same start, and their lookahead sets overlap. For example, 13
	/// passes branches 1, 2 and 3, so all three run and every surviving path is merged. Branch 1
	/// also accepts 7 and branch 2 does not. Branch 3 accepts all of ParseOptionalLargeSet's set
	/// except 242, which only branch 0 takes.
	/// </summary>
	protected void ParseAlternative242(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.MoveFrom(wayPoints);
			WayPointList wayPointList2 = null;
			try
			{
				wayPointList2 = WayPointListCache.Get();
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, 242))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 242);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, 13, 215, 10, 4, 12, 11, 7, 14, 96, 5))
				{
					AddWayNode(wayPoints, 1);
					// A not-predicate, then a required 243, then a list item.
					ParseNotPredicate(wayPoints);
					Expect(wayPoints, 243);
					ParseListItem(wayPoints);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, 13, 215, 10, 4, 12, 11, 14, 96, 5))
				{
					AddWayNode(wayPoints, 2);
					// A comparison predicate that must be followed by 244.
					ParseComparisonPredicate(wayPoints);
					Expect(wayPoints, 244);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, 56, 5, 151, 252, 38, 63, 32, 200, 43, 96, 10, 245, 64, 1, 13, 250, 46, 37, 11, 12, 246, 95, 212, 190, 214, 251, 4, 215, 150, 7, 2, 166, 3, 240, 14, 201, 153, 138, 42, 6, 62, 220))
				{
					AddWayNode(wayPoints, 3);
					ParseListItem(wayPoints);
					ParseOptionalClause7(wayPoints);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(wayPointList2);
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
	/// Entered on 24, or on any token in branch 1's set in ParseAlternative242.
	/// ParseOptionalToken24 then decides whether 24 is actually present before the not-predicate.
	/// </summary>
	protected void ParseOptionalClause7(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			if (CheckLAToken(wayPoints, 13, 215, 10, 4, 12, 11, 7, 24, 14, 96, 5))
			{
				AddWayNode(wayPoints, 1);
				ParseOptionalToken24(wayPoints);
				ParseNotPredicate(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// The skip path is tagged 0 only when the next token is in the set branch 1 of
	/// ParseAlternative242 checks before its not-predicate.
	/// </summary>
	protected void ParseOptionalToken24(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.CopyFrom(wayPoints);
			if (CheckLAToken(wayPointList, 13, 215, 10, 4, 12, 11, 7, 14, 96, 5))
			{
				AddWayNode(wayPointList, 0);
			}
			if (CheckLAToken(wayPoints, 24))
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 24);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Branch 0 takes an operand tail on the operand start set. Branch 1, on token 7, calls
	/// ParseNameToken without reading 7 here.
	/// </summary>
	protected void ParseAlternativeOptional7(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.MoveFrom(wayPoints);
			WayPointList wayPointList2 = null;
			try
			{
				wayPointList2 = WayPointListCache.Get();
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, 13, 215, 10, 4, 12, 11, 14, 96, 5))
				{
					AddWayNode(wayPoints, 0);
					ParseOperandTail(wayPoints);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, 7))
				{
					AddWayNode(wayPoints, 1);
					ParseNameToken(wayPoints);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(wayPointList2);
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
	/// Together with ParseOptionalToken8 and ParseOptionalToken8Group, this accepts zero to three
	/// units, each an operand tail plus token 8, through fixed nesting rather than a loop. If all
	/// three methods take branch 1, the group method reads the first unit, ParseOptionalToken8 the
	/// second and this method the third. If this method's check fails, no unit is read.
	/// </summary>
	protected void ParseOptionalToken8Pair(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.CopyFrom(wayPoints);
			// Both checks use the same set, so when an operand can start, the skip path and the
			// matched path are both tagged and both returned.
			if (CheckLAToken(wayPointList, 13, 215, 10, 4, 12, 11, 14, 96, 5))
			{
				AddWayNode(wayPointList, 0);
			}
			if (CheckLAToken(wayPoints, 13, 215, 10, 4, 12, 11, 14, 96, 5))
			{
				AddWayNode(wayPoints, 1);
				ParseOptionalToken8(wayPoints);
				ParseOperandTail(wayPoints);
				Expect(wayPoints, 8);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	protected void ParseOptionalToken8(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.CopyFrom(wayPoints);
			if (CheckLAToken(wayPointList, 13, 215, 10, 4, 12, 11, 14, 96, 5))
			{
				AddWayNode(wayPointList, 0);
			}
			if (CheckLAToken(wayPoints, 13, 215, 10, 4, 12, 11, 14, 96, 5))
			{
				AddWayNode(wayPoints, 1);
				ParseOptionalToken8Group(wayPoints);
				ParseOperandTail(wayPoints);
				Expect(wayPoints, 8);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Innermost level: at most one unit, with no further nesting.
	/// </summary>
	protected void ParseOptionalToken8Group(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.CopyFrom(wayPoints);
			if (CheckLAToken(wayPointList, 13, 215, 10, 4, 12, 11, 14, 96, 5))
			{
				AddWayNode(wayPointList, 0);
			}
			if (CheckLAToken(wayPoints, 13, 215, 10, 4, 12, 11, 14, 96, 5))
			{
				AddWayNode(wayPoints, 1);
				ParseOperandTail(wayPoints);
				Expect(wayPoints, 8);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Repeats while the next token is one of seven. No token is read here, so each pass advances
	/// only by what ParseUnaryTerm reads.
	/// </summary>
	protected void ParseRepeatedSetClause(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			do
			{
				if (CheckLAToken(wayPoints, 9, 134, 104, 181, 59, 118, 129))
				{
					AddWayNode(wayPoints, 1);
					ParseUnaryTerm(wayPoints);
					ListAddWithWayNode(wayPointList, wayPoints, 0);
					continue;
				}
				break;
			}
			while (wayPoints.Count != 0);
			wayPoints.MoveFrom(wayPointList);
		}
		finally
		{
			WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Branch 0 reads 240 and hands over to ParseParenthesizedPredicates. Branches 1 and 2 share
	/// one lookahead set and both begin with a comparison predicate, so both run on the same input.
	/// After the predicate, branch 1 needs 240, a cast term, 241 and an optional operator tail,
	/// while branch 2 needs only an optional operator clause.
	/// </summary>
	protected void ParseAlternativeGroup240(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = null;
		try
		{
			wayPointList = WayPointListCache.Get();
			wayPointList.MoveFrom(wayPoints);
			WayPointList wayPointList2 = null;
			try
			{
				wayPointList2 = WayPointListCache.Get();
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, 240))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 240);
					ParseParenthesizedPredicates(wayPoints);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, 13, 215, 10, 4, 12, 11, 14, 96, 5))
				{
					AddWayNode(wayPoints, 1);
					ParseComparisonPredicate(wayPoints);
					Expect(wayPoints, 240);
					ParseCastTerm(wayPoints);
					Expect(wayPoints, 241);
					ParseOptionalOperatorTail(wayPoints);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, 13, 215, 10, 4, 12, 11, 14, 96, 5))
				{
					AddWayNode(wayPoints, 2);
					ParseComparisonPredicate(wayPoints);
					ParseOptionalOperatorClause(wayPoints);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(wayPointList2);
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
}
