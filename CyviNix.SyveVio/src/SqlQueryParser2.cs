/*
 * Walks a set of parse ways through small grammar rules of a SQL parser. Each method takes a
 * WayPointList, narrows or branches it by lookahead token, and leaves the surviving ways in the
 * same list for the caller's next rule. Three shapes recur. Optional parts keep a copy of the
 * input as the skip branch and merge it back with the taken branch. Repeats feed the ways that
 * finished an item into an exit list. Alternatives start every branch from a saved copy of the
 * input and pool the results. Scratch lists come from Helpers.WayPointListCache and are returned
 * in finally blocks, so callers chain rules on one list in syntax order.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class SqlQueryParser2 : BaseParser
{
	/// <summary>
	/// Passes the scanner and context to BaseParser and adds no state of its own.
	/// </summary>
	public SqlQueryParser2(BaseScanner scanner, BaseSQLContext context) : base (scanner, context)
	{
	}

	/// <summary>
	/// Repeats token 305 zero or more times, but puts node 0 on the exit copy only when the
	/// lookahead is 306, 240 or 299. A way at any other token gets no exit node from the starting
	/// position.
	/// </summary>
	protected void ParseLeadingPrefixRepeat(WayPointList wayPoints)
	{
		// With no live ways there is nothing to parse, so the method returns before borrowing a
		// scratch list; every method here opens with the same check.
		if (wayPoints.Count == 0)
		{
			return;
		}
		// The list is pooled, so it must go back through Put even if parsing throws, hence the
		// try/finally.
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			// The copy becomes the exit list, while wayPoints itself stays as the loop's working
			// set.
			wayPointList.CopyFrom(wayPoints);
			if (CheckLAToken(wayPointList, new int[] { 306, 240, 299 }))
			{
				AddWayNode(wayPointList, 0);
			}
			// The loop exits only when wayPoints is empty, and the calls inside it are the only
			// ones that can change it. Ways that cannot continue must therefore be dropped by
			// CheckLAToken, Expect or ListAddWithWayNode.
			do
			{
			    if (CheckLAToken(wayPoints, new int[] {305}))
			    {
					AddWayNode(wayPoints, 1);
			        Expect(wayPoints, 305);
					// Ways that just finished an item join the exit list under node 0, so they may
					// stop after this repetition or carry on.
					ListAddWithWayNode(wayPointList, wayPoints, 0);
				}
			}
			while (wayPoints.Count != 0);
			// The exit list holds every way that stopped after zero or more items, and it becomes
			// the result.
			wayPoints.MoveFrom(wayPointList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Optional part led by 299 and parsed by ParseKeywordClause. Node 0 is put on the skip copy
	/// only when the lookahead is 306 or 240; for example, a way at 306 gets node 0 and does not
	/// enter the 299 branch.
	/// </summary>
	protected void ParseOptionalPrefixThenSuffix(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			if (CheckLAToken(wayPointList, new int[] { 306, 240 }))
			{
				AddWayNode(wayPointList, 0);
			}
			if (CheckLAToken(wayPoints, new int[] {299}))
			{
				AddWayNode(wayPoints, 1);
				ParseKeywordClause(wayPoints);
			}
			// AddFrom merges the skip copy into the taken branch instead of replacing it, so both
			// outcomes stay live for the caller.
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Optional part at 190. The skip copy always gets node 0, and only ways whose lookahead is 190
	/// take node 1 into ParseParenthesizedClause.
	/// </summary>
	protected void ParseNodeWithOptionalTail(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			if (CheckLAToken(wayPoints, new int[] { 190 }))
			{
				AddWayNode(wayPoints, 1);
				ParseParenthesizedClause(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Zero or more 305 tokens. Unlike ParseLeadingPrefixRepeat, node 0 goes on the exit copy
	/// without a lookahead test, so input with no 305 passes straight through on the exit list.
	/// </summary>
	protected void ParseNodeThenRepeatedPrefix(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			do
			{
			    if (CheckLAToken(wayPoints, new int[] {305}))
			    {
					AddWayNode(wayPoints, 1);
			        Expect(wayPoints, 305);
					ListAddWithWayNode(wayPointList, wayPoints, 0);
				}
			}
			while (wayPoints.Count != 0);
			wayPoints.MoveFrom(wayPointList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Zero or more items, each token 14 followed by ParseBracketedClause. For input 14 X 14 Y, the
	/// exit list collects the starting ways plus the ways after X and after Y.
	/// </summary>
	protected void ParseNodeThenRepeatedCall(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			do
			{
			    if (CheckLAToken(wayPoints, new int[] {14}))
			    {
					AddWayNode(wayPoints, 1);
			        Expect(wayPoints, 14);
			        ParseBracketedClause(wayPoints);
					ListAddWithWayNode(wayPointList, wayPoints, 0);
				}
			}
			while (wayPoints.Count != 0);
			wayPoints.MoveFrom(wayPointList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Zero or more groups, entered when the lookahead is 106, 280 or 142, which is exactly the
	/// union of the three branches of ParseKeywordAlternatives called first.
	/// ParseOptionalPrefixAndKeyword and ParseItemStart follow.
	/// </summary>
	protected void ParseNodeThenRepeatedKeywordGroup(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			do
			{
                if (CheckLAToken(wayPoints, new int[] { 106, 280, 142 }))
                {
					// Node 1 records that this way went into another group rather than leaving.
					AddWayNode(wayPoints, 1);
                    ParseKeywordAlternatives(wayPoints);
                    ParseOptionalPrefixAndKeyword(wayPoints);
                    ParseItemStart(wayPoints);
					ListAddWithWayNode(wayPointList, wayPoints, 0);
				}
			}
			while (wayPoints.Count != 0);
			wayPoints.MoveFrom(wayPointList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Three single-token alternatives: 280 as node 0, 106 as node 1 and 142 as node 2.
	/// </summary>
	protected void ParseKeywordAlternatives(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			// The input is moved aside so every branch can start from an identical copy; otherwise
			// one branch's parsing would consume the ways the next branch needs.
			wayPointList.MoveFrom(wayPoints);
			WayPointList wayPointList2 = Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, new int[] { 280 }))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 280);
					// Only matching branches add to the pooled list, so a way that fits none of
					// the three is absent from what is moved back.
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, new int[] { 106 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 106);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, new int[] { 142 }))
				{
					AddWayNode(wayPoints, 2);
					Expect(wayPoints, 142);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(wayPointList2);
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointList2);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Optional single token 16 as node 1. The skip copy is marked only when the lookahead is 306
	/// or 240, the same guard as in ParseOptionalPrefixThenSuffix.
	/// </summary>
	protected void ParseOptionalPrefixAndKeyword(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			if (CheckLAToken(wayPointList, new int[] { 306, 240 }))
			{
				AddWayNode(wayPointList, 0);
			}
			if (CheckLAToken(wayPoints, new int[] {16}))
			{
				AddWayNode(wayPoints, 1);
			    Expect(wayPoints, 16);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Zero or more items of token 14 followed by ParseCommaSeparatedTerm, in the same loop shape
	/// as ParseNodeThenRepeatedCall.
	/// </summary>
	protected void ParseNodeThenRepeatedCompletion(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			do
			{
			    if (CheckLAToken(wayPoints, new int[] {14}))
			    {
					AddWayNode(wayPoints, 1);
			        Expect(wayPoints, 14);
					ParseCommaSeparatedTerm(wayPoints);
					ListAddWithWayNode(wayPointList, wayPoints, 0);
				}
			}
			while (wayPoints.Count != 0);
			wayPoints.MoveFrom(wayPointList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Optional group made of 306, ParseSubsequence and 307. The skip copy gets node 0 only when
	/// the lookahead is 23.
	/// </summary>
	protected void ParseParenthesizedOptionalGroup(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			if (CheckLAToken(wayPointList, new int[] { 23 }))
			{
				AddWayNode(wayPointList, 0);
			}
			if (CheckLAToken(wayPoints, new int[] {306}))
			{
				AddWayNode(wayPoints, 1);
			    Expect(wayPoints, 306);
				ParseSubsequence(wayPoints);
                // A way that entered at 306 must find 307 after the inner part.
                Expect(wayPoints, 307);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Zero or more items of token 14 followed by ParseLeadingPart.
	/// </summary>
	protected void ParseNodeThenRepeatedReference(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			do
			{
			    if (CheckLAToken(wayPoints, new int[] {14}))
			    {
					AddWayNode(wayPoints, 1);
			        Expect(wayPoints, 14);
			        ParseLeadingPart(wayPoints);
					ListAddWithWayNode(wayPointList, wayPoints, 0);
				}
			}
			while (wayPoints.Count != 0);
			wayPoints.MoveFrom(wayPointList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Two alternatives with disjoint lookahead sets, so any single way follows at most one branch.
	/// Eighteen tokens lead to ParseTermCore as node 0, and 8, 6, 7 or 9 lead to ParseUnaryOperand
	/// as node 1.
	/// </summary>
	protected void ParseOperandAlternatives(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.MoveFrom(wayPoints);
			WayPointList wayPointList2 = Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, new int[] { 64, 4, 323, 164, 113, 278, 333, 29, 325, 324, 331, 160, 329, 332, 38, 260, 5, 327 }))
				{
					AddWayNode(wayPoints, 0);
					ParseTermCore(wayPoints);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, new int[] { 8, 6, 7, 9 }))
				{
					AddWayNode(wayPoints, 1);
					ParseUnaryOperand(wayPoints);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(wayPointList2);
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointList2);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Three alternatives: 4 alone, 5 alone, or one of sixteen tokens leading to ParseTailPart. The
	/// third set is ParseOperandAlternatives' first set minus 4 and 5, so the branches never
	/// overlap; a way at 5, for example, takes node 1 only.
	/// </summary>
	protected void ParseLiteralAlternatives(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.MoveFrom(wayPoints);
			WayPointList wayPointList2 = Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, new int[] { 4 }))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 4);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, new int[] { 5 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 5);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, new int[] { 64, 325, 164, 113, 278, 333, 29, 323, 331, 160, 329, 324, 332, 38, 260, 327 }))
				{
					AddWayNode(wayPoints, 2);
					ParseTailPart(wayPoints);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(wayPointList2);
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointList2);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Same shape as ParseNodeWithOptionalTail: node 0 to skip, or 190 then
	/// ParseParenthesizedClause as node 1.
	/// </summary>
	protected void ParseNodeWithOptionalAlias(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			if (CheckLAToken(wayPoints, new int[] {190}))
			{
				AddWayNode(wayPoints, 1);
				ParseParenthesizedClause(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Ways at 309 or 308 take node 1 into ParseSortOrderKeyword, whose two branches cover exactly
	/// those tokens, so no way entering here is dropped by that call's guards.
	/// </summary>
	protected void ParseNodeWithOptionalSortOrder(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			if (CheckLAToken(wayPoints, new int[] {309, 308}))
			{
				AddWayNode(wayPoints, 1);
				ParseSortOrderKeyword(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// 308 as node 0 and 309 as node 1. The node indexes follow this order, not the order of the
	/// guard in ParseNodeWithOptionalSortOrder.
	/// </summary>
	protected void ParseSortOrderKeyword(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.MoveFrom(wayPoints);
			WayPointList wayPointList2 = Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, new int[] { 308 }))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 308);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, new int[] { 309 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 309);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(wayPointList2);
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointList2);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Optional 310, consumed here, followed by 311 or 312 through ParseLimitKeywordAlternatives.
	/// </summary>
	protected void ParseOptionalLimitClause(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			if (CheckLAToken(wayPoints, new int[] {310}))
			{
				AddWayNode(wayPoints, 1);
			    Expect(wayPoints, 310);
				ParseLimitKeywordAlternatives(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// 311 as node 0 and 312 as node 1. After 310, a way at neither token contributes nothing to
	/// the result.
	/// </summary>
	protected void ParseLimitKeywordAlternatives(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.MoveFrom(wayPoints);
			WayPointList wayPointList2 = Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, new int[] { 311 }))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 311);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, new int[] { 312 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 312);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(wayPointList2);
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointList2);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Two alternatives. At 240 the token is not consumed here but left to ParseFieldList. At 306
	/// the token is consumed, then ParseChainedSuffix runs and 307 is required.
	/// </summary>
	protected void ParseSubqueryAlternatives(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.MoveFrom(wayPoints);
			WayPointList wayPointList2 = Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, new int[] { 240 }))
				{
					AddWayNode(wayPoints, 0);
					ParseFieldList(wayPoints);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
                if (CheckLAToken(wayPoints, new int[] { 306 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 306);
					ParseChainedSuffix(wayPoints);
                    Expect(wayPoints, 307);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(wayPointList2);
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointList2);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Optional part at 121. Unlike ParseOptionalClause296 and ParseOptionalClause130, the token is
	/// not consumed here but left to ParseKeywordAfter121.
	/// </summary>
	protected void ParseOptionalClause121(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			if (CheckLAToken(wayPoints, new int[] {121}))
			{
				AddWayNode(wayPoints, 1);
				ParseKeywordAfter121(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Optional 296, consumed here, then ParseCombinedPart; ParseOptionalClause130 has the same
	/// shape with 130.
	/// </summary>
	protected void ParseOptionalClause296(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			if (CheckLAToken(wayPoints, new int[] {296}))
			{
				AddWayNode(wayPoints, 1);
			    Expect(wayPoints, 296);
				ParseCombinedPart(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Optional part at 128, left unconsumed for ParseAliasedTerm to read.
	/// </summary>
	protected void ParseOptionalClause128(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			if (CheckLAToken(wayPoints, new int[] {128}))
			{
				AddWayNode(wayPoints, 1);
				ParseAliasedTerm(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	protected void ParseOptionalClause130(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			if (CheckLAToken(wayPoints, new int[] {130}))
			{
				AddWayNode(wayPoints, 1);
			    Expect(wayPoints, 130);
				ParseCombinedPart(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Node 0 has no guard and consumes nothing, so every input way survives unchanged on it. A way
	/// at 16 or 95 is also kept on node 1 or node 2 after consuming that token.
	/// </summary>
	protected void ParseNodeWithOptionalKeywords(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.MoveFrom(wayPoints);
			WayPointList wayPointList2 = Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(wayPointList);
				AddWayNode(wayPoints, 0);
				wayPointList2.AddFrom(wayPoints);
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, new int[] { 16 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 16);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, new int[] { 95 }))
				{
					AddWayNode(wayPoints, 2);
					Expect(wayPoints, 95);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(wayPointList2);
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointList2);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// The guard is ParseOperandAlternatives' eighteen-token set plus 306, and matching ways go to
	/// ParseCompoundPart.
	/// </summary>
	protected void ParseOptionalExpression(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			if (CheckLAToken(wayPoints, new int[] { 64, 4, 323, 306, 164, 113, 278, 333, 29, 325, 324, 331, 160, 329, 332, 38, 260, 5, 327 }))
			{
				AddWayNode(wayPoints, 1);
				ParseCompoundPart(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Zero or more items of token 189 followed by ParseHeadPart.
	/// </summary>
	protected void ParseNodeThenRepeatedKeyword189(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			do
			{
			    if (CheckLAToken(wayPoints, new int[] {189}))
			    {
					AddWayNode(wayPoints, 1);
			        Expect(wayPoints, 189);
			        ParseHeadPart(wayPoints);
					ListAddWithWayNode(wayPointList, wayPoints, 0);
				}
			}
			while (wayPoints.Count != 0);
			wayPoints.MoveFrom(wayPointList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Zero or more items of token 14 followed by ParseUnit.
	/// </summary>
	protected void ParseNodeThenRepeatedKeyword14(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			do
			{
			    if (CheckLAToken(wayPoints, new int[] {14}))
			    {
					AddWayNode(wayPoints, 1);
			        Expect(wayPoints, 14);
			        ParseUnit(wayPoints);
					ListAddWithWayNode(wayPointList, wayPoints, 0);
				}
			}
			while (wayPoints.Count != 0);
			wayPoints.MoveFrom(wayPointList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Node 0 is an empty list, offered only when AllowEmptySelectList is true, and then every way
	/// takes it without reading a token. Node 1 is a first ParseCastTerm followed by
	/// ParseSelectListRepeat for the rest.
	/// </summary>
	protected void ParseSelectListAlternatives(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.MoveFrom(wayPoints);
			WayPointList wayPointList2 = Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(wayPointList);
				if (AllowEmptySelectList)
				{
					AddWayNode(wayPoints, 0);
					wayPointList2.AddFrom(wayPoints);
				}
			    wayPoints.CopyFrom(wayPointList);
				// When AllowEmptySelectList is true and the token is in this set, the way is kept
				// on both node 0 and node 1.
				if (CheckLAToken(wayPoints, new int[] { 288, 154, 202, 331, 44, 164, 110, 42, 5, 325, 158, 77, 180, 322, 156, 286, 332, 157, 11, 327, 160, 166, 49, 117, 268, 253, 53, 195, 64, 201, 323, 113, 144, 259, 73, 243, 181, 112, 324, 306, 277, 40, 15, 2, 267, 273, 242, 29, 4, 38, 9, 78, 3, 8, 313, 47, 76, 321, 6, 10, 12, 74, 61, 263, 260, 178, 278, 333, 45, 297, 183, 285, 82, 329, 75, 317, 316, 79, 282, 43, 7 }))
				{
					AddWayNode(wayPoints, 1);
					ParseCastTerm(wayPoints);
					ParseSelectListRepeat(wayPoints);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(wayPointList2);
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointList2);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// The remaining items: each repetition needs 14 and another ParseCastTerm, so a list of n
	/// items passes through the loop body n-1 times.
	/// </summary>
	protected void ParseSelectListRepeat(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			do
			{
			    if (CheckLAToken(wayPoints, new int[] {14}))
			    {
					AddWayNode(wayPoints, 1);
			        Expect(wayPoints, 14);
					ParseCastTerm(wayPoints);
					ListAddWithWayNode(wayPointList, wayPoints, 0);
				}
			}
			while (wayPoints.Count != 0);
			wayPoints.MoveFrom(wayPointList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Four alternatives, node 0 being the single token 313. The sets of nodes 1 to 3 overlap: a
	/// way at 64, for instance, is tried on all three, and each branch that parses keeps its own
	/// copy in the pool, leaving the choice to later tokens.
	/// </summary>
	protected void ParseTrailingAlternatives(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.MoveFrom(wayPoints);
			WayPointList wayPointList2 = Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, new int[] { 313 }))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 313);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, new int[] { 64, 8, 7, 4, 6, 323, 164, 113, 278, 9, 333, 29, 325, 324, 331, 160, 329, 332, 38, 260, 5, 327 }))
				{
					AddWayNode(wayPoints, 1);
					ParseLeadingPart(wayPoints);
					// Node 1 requires 314 between ParseLeadingPart and ParseUnit.
					Expect(wayPoints, 314);
					ParseUnit(wayPoints);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, new int[] { 64, 4, 323, 164, 113, 278, 333, 29, 325, 324, 331, 160, 329, 332, 38, 260, 5, 327 }))
				{
					AddWayNode(wayPoints, 2);
					ParseExpressionTail(wayPoints);
					// Node 2 must end with 315 after ParseExpressionTail.
					Expect(wayPoints, 315);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(wayPointList);
				if (CheckLAToken(wayPoints, new int[] { 288, 154, 202, 331, 47, 164, 110, 42, 5, 325, 158, 77, 44, 322, 156, 332, 157, 11, 327, 160, 178, 49, 268, 253, 53, 195, 64, 201, 323, 117, 113, 144, 259, 278, 73, 243, 181, 112, 324, 306, 277, 40, 15, 2, 267, 273, 242, 29, 4, 38, 9, 78, 3, 321, 8, 76, 180, 6, 10, 12, 74, 61, 166, 260, 286, 333, 263, 45, 297, 183, 285, 82, 329, 75, 317, 316, 79, 282, 43, 7 }))
				{
					AddWayNode(wayPoints, 3);
					ParseUnit(wayPoints);
					ParseOperandWithTail(wayPoints);
					wayPointList2.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(wayPointList2);
			}
			finally
			{
				Helpers.WayPointListCache.Put(wayPointList2);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}

	/// <summary>
	/// Optional tail whose guard is node 1's set from ParseTrailingAlternatives plus 23. Matching
	/// ways run OptionalTrailingComma before ParseLeadingPart, while the skip copy keeps node 0.
	/// </summary>
	protected void ParseOperandWithTail(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		WayPointList wayPointList = Helpers.WayPointListCache.Get();
		try
		{
			wayPointList.CopyFrom(wayPoints);
			AddWayNode(wayPointList, 0);
			if (CheckLAToken(wayPoints, new int[] { 64, 8, 7, 4, 6, 323, 164, 113, 278, 23, 9, 333, 29, 325, 324, 331, 160, 329, 332, 38, 260, 5, 327 }))
			{
				AddWayNode(wayPoints, 1);
				OptionalTrailingComma(wayPoints);
				ParseLeadingPart(wayPoints);
			}
			wayPoints.AddFrom(wayPointList);
		}
		finally
		{
			Helpers.WayPointListCache.Put(wayPointList);
		}
	}
}
}
