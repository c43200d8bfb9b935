/*
 * These parser methods handle the grammar's optional parts, repetitions and alternatives over a
 * list of way points rather than a single position, so several possible paths through a statement
 * can be followed at once. Each method takes the current list of ends and tests the lookahead with
 * CheckLAToken. It tags the points with AddWayNode to mark which branch they took, consumes tokens
 * with Expect or passes them to a rule method named with WayCalc, and leaves in the same list the
 * ends the construct can reach. Opt methods keep a skip copy beside the taken path, Iter methods
 * gather the ends after each number of repetitions, and Alt methods run every branch from the same
 * start and join the results. Scratch lists come from WayPointListCache and go back in finally
 * blocks, so each Get is paired with a Put even when a call throws.
 */
using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
    partial class SQL2003Parser : BaseParser
    {
        /// <summary>
        /// Hands the scanner and SQL context to BaseParser; the constructor adds nothing beyond
        /// that base call.
        /// </summary>
        public SQL2003Parser(BaseScanner scanner, BaseSQLContext sqlContext)
            : base(scanner, sqlContext)
        {
        }
            
/// <summary>
/// Optional token 299. The incoming ends are copied into branchEnds and tagged 0 as the skip path.
/// If the lookahead shows 299, ends itself is tagged 1 and must accept it. Both sets are then
/// joined in ends, so with two incoming points the caller gets the taken points plus two skip
/// copies.
/// </summary>
protected void Opt1(WayPointList ends)
{
	// An empty list means no path reached this construct, so the method leaves before taking a
	// cached list or reading the lookahead.
	if (ends.Count == 0)
		return;

	WayPointList branchEnds;
	
	/* Z, branch 1 */
	branchEnds = WayPointListCache.Get();
	// The try/finally returns branchEnds to WayPointListCache even if Expect or a rule call
	// throws.
	try
	{
		// The copy is taken before ends is changed below, because the skip path has to start from
		// the same points as the taken one.
		branchEnds.CopyFrom(ends);
					AddWayNode(branchEnds, 0);
	if (CheckLAToken(ends, new int[] {299}))
	{
		AddWayNode(ends, 1);
		Expect(ends, 299);
	}
		// The skip copies are joined only after the taken branch has run, so they never pass
		// through Expect.
		ends.AddFrom(branchEnds);
	}
	finally
	{
		WayPointListCache.Put(branchEnds);
	}
	
}
/// <summary>
/// Optional part opened by 295 and parsed by withClauseWayCalc. Unlike Opt1, the skip path is
/// tagged only when the next token is 300 or 236, the same two tokens on which Alt6 chooses its
/// branches.
/// </summary>
protected void Opt2(WayPointList ends)
{
	if (ends.Count == 0)
		return;

	WayPointList branchEnds;
	
	/* Z, branch 1 */
	branchEnds = WayPointListCache.Get();
	try
	{
		branchEnds.CopyFrom(ends);
					// This check is made against branchEnds, the copy, so ends is not touched by
					// the skip test.
					if (CheckLAToken(branchEnds, new int[] { 300,236 }))
				AddWayNode(branchEnds, 0);
	if (CheckLAToken(ends, new int[] {295}))
	{
		AddWayNode(ends, 1);
			withClauseWayCalc(ends);
	}
		ends.AddFrom(branchEnds);
	}
	finally
	{
		WayPointListCache.Put(branchEnds);
	}
	
}
/// <summary>
/// Optional part opened by 186 and handed to orderByClauseWayCalc, with the skip path always tagged
/// 0; Opt7 has the same body.
/// </summary>
protected void Opt3(WayPointList ends)
{
	if (ends.Count == 0)
		return;

	WayPointList branchEnds;
	
	/* Z, branch 1 */
	branchEnds = WayPointListCache.Get();
	try
	{
		branchEnds.CopyFrom(ends);
					AddWayNode(branchEnds, 0);
	if (CheckLAToken(ends, new int[] {186}))
	{
		AddWayNode(ends, 1);
			orderByClauseWayCalc(ends);
	}
		ends.AddFrom(branchEnds);
	}
	finally
	{
		WayPointListCache.Put(branchEnds);
	}
	
}
/// <summary>
/// Same shape and token as Opt1: an optional 299 whose skip path is always kept.
/// </summary>
protected void Opt4(WayPointList ends)
{
	if (ends.Count == 0)
		return;

	WayPointList branchEnds;
	
	/* Z, branch 1 */
	branchEnds = WayPointListCache.Get();
	try
	{
		branchEnds.CopyFrom(ends);
					AddWayNode(branchEnds, 0);
	if (CheckLAToken(ends, new int[] {299}))
	{
		AddWayNode(ends, 1);
		Expect(ends, 299);
	}
		ends.AddFrom(branchEnds);
	}
	finally
	{
		WayPointListCache.Put(branchEnds);
	}
	
}
/// <summary>
/// Zero or more rounds of token 10 followed by withClauseItemWayCalc. accumEnds starts as a copy of
/// the incoming ends tagged 0, which stands for no round at all. Each round that sees 10 tags ends
/// with 1 and consumes the token and one item. ListAddWithWayNode then adds the new ends to
/// accumEnds with tag 0, as a point where the list may stop.
/// </summary>
protected void Iter1(WayPointList ends)
{
	if (ends.Count == 0)
		return;
	
	WayPointList accumEnds = WayPointListCache.Get();
	try
	{
		accumEnds.CopyFrom(ends);
		AddWayNode(accumEnds, 0);
	
		// The loop leaves only once ends holds no points, so the calls inside it must empty ends
		// when no further 10 applies; any change here has to keep that.
		do
		{
			/* Z, iterate branch 1 */
			if (CheckLAToken(ends, new int[] {10}))
			{
											AddWayNode(ends, 1);
									Expect(ends, 10);
					withClauseItemWayCalc(ends);
					
				ListAddWithWayNode(accumEnds, ends, 0);
			}
		}
		while (ends.Count != 0);
		// The gathered ends after zero, one or more items go back into ends before accumEnds is
		// returned to the cache.
		ends.MoveFrom(accumEnds);
	}
	finally
	{
		WayPointListCache.Put(accumEnds);
	}
	
}
/// <summary>
/// Repeats an operator step. When the lookahead is 138, 276 or 102, Alt1 consumes one of those
/// tokens, Opt5 allows an optional 12, and subQueryExpressionWayCalc parses the next operand. The
/// ends of each round are kept as a possible stopping point.
/// </summary>
protected void Iter2(WayPointList ends)
{
	if (ends.Count == 0)
		return;
	
	WayPointList accumEnds = WayPointListCache.Get();
	try
	{
		accumEnds.CopyFrom(ends);
		AddWayNode(accumEnds, 0);
	
		do
		{
			/* Z, iterate branch 1 */
			if (CheckLAToken(ends, new int[] {138,276,102}))
			{
									AddWayNode(ends, 1);
					
					// The test above uses exactly the three tokens Alt1 branches on, so Alt1 is
					// entered only when one of its branches can pass.
					Alt1(ends);
					Opt5(ends);
					subQueryExpressionWayCalc(ends);
					
				ListAddWithWayNode(accumEnds, ends, 0);
			}
		}
		while (ends.Count != 0);
		ends.MoveFrom(accumEnds);
	}
	finally
	{
		WayPointListCache.Put(accumEnds);
	}
	
}
/// <summary>
/// Choice between 276, 102 and 138, tagged 0, 1 and 2 in that order. accumEnds saves the starting
/// points, and each branch restarts ends from a copy of them. The ends of every branch whose test
/// passes are gathered in accumBranchEnds, which then becomes the new ends.
/// </summary>
protected void Alt1(WayPointList ends)
{
	if (ends.Count == 0)
		return;
	
	WayPointList accumEnds = WayPointListCache.Get();
	try
	{
		// Moving the points out of ends lets each branch below start from the same saved set.
		accumEnds.MoveFrom(ends);

		WayPointList accumBranchEnds = WayPointListCache.Get();
		try
		{
			/* Z, branch 1 */
			ends.CopyFrom(accumEnds);
			if (CheckLAToken(ends, new int[] {276}))
			{
				AddWayNode(ends, 0);
				Expect(ends, 276);
				// The branch result is gathered before the next CopyFrom overwrites ends.
				accumBranchEnds.AddFrom(ends);
			}

			/* Z, branch 2 */
			ends.CopyFrom(accumEnds);
			if (CheckLAToken(ends, new int[] {102}))
			{
				AddWayNode(ends, 1);
				Expect(ends, 102);
				accumBranchEnds.AddFrom(ends);
			}

			/* Z, branch 3 */
			ends.CopyFrom(accumEnds);
			if (CheckLAToken(ends, new int[] {138}))
			{
				AddWayNode(ends, 2);
				Expect(ends, 138);
				accumBranchEnds.AddFrom(ends);
			}

			// ends takes the joined result of the branches. The inner finally returns
			// accumBranchEnds to the cache before the outer one returns accumEnds.
			ends.MoveFrom(accumBranchEnds);
		}
		finally
		{
			WayPointListCache.Put(accumBranchEnds);
		}
	}
	finally
	{
		WayPointListCache.Put(accumEnds);
	}
}
/// <summary>
/// Optional token 12 between operator and operand. Its skip path is tagged only when the next token
/// is 300 or 236, the pair that opens Alt10's second branch.
/// </summary>
protected void Opt5(WayPointList ends)
{
	if (ends.Count == 0)
		return;

	WayPointList branchEnds;
	
	/* Z, branch 1 */
	branchEnds = WayPointListCache.Get();
	try
	{
		branchEnds.CopyFrom(ends);
					if (CheckLAToken(branchEnds, new int[] { 300,236 }))
				AddWayNode(branchEnds, 0);
	if (CheckLAToken(ends, new int[] {12}))
	{
		AddWayNode(ends, 1);
		Expect(ends, 12);
	}
		ends.AddFrom(branchEnds);
	}
	finally
	{
		WayPointListCache.Put(branchEnds);
	}
	
}
/// <summary>
/// Repeats 10 followed by orderByItemWayCalc, gathering ends in the same way as Iter1.
/// </summary>
protected void Iter3(WayPointList ends)
{
	if (ends.Count == 0)
		return;
	
	WayPointList accumEnds = WayPointListCache.Get();
	try
	{
		accumEnds.CopyFrom(ends);
		AddWayNode(accumEnds, 0);
	
		do
		{
			/* Z, iterate branch 1 */
			if (CheckLAToken(ends, new int[] {10}))
			{
											AddWayNode(ends, 1);
									Expect(ends, 10);
					orderByItemWayCalc(ends);
					
				ListAddWithWayNode(accumEnds, ends, 0);
			}
		}
		while (ends.Count != 0);
		ends.MoveFrom(accumEnds);
	}
	finally
	{
		WayPointListCache.Put(accumEnds);
	}
	
}
/// <summary>
/// Optional bracketed list: 300, aliasExpressionListWayCalc, then 301. The skip tag is added only
/// when token 19 is next.
/// </summary>
protected void Opt6(WayPointList ends)
{
	if (ends.Count == 0)
		return;

	WayPointList branchEnds;
	
	/* Z, branch 1 */
	branchEnds = WayPointListCache.Get();
	try
	{
		branchEnds.CopyFrom(ends);
					if (CheckLAToken(branchEnds, new int[] {19}))
				AddWayNode(branchEnds, 0);
	if (CheckLAToken(ends, new int[] {300}))
	{
		AddWayNode(ends, 1);
			Expect(ends, 300);
					aliasExpressionListWayCalc(ends);
					Expect(ends, 301);
		}
		ends.AddFrom(branchEnds);
	}
	finally
	{
		WayPointListCache.Put(branchEnds);
	}
	
}
/// <summary>
/// Repeats 10 followed by aliasExpressionWayCalc, keeping the ends after each round as a possible
/// stop.
/// </summary>
protected void Iter4(WayPointList ends)
{
	if (ends.Count == 0)
		return;
	
	WayPointList accumEnds = WayPointListCache.Get();
	try
	{
		accumEnds.CopyFrom(ends);
		AddWayNode(accumEnds, 0);
	
		do
		{
			/* Z, iterate branch 1 */
			if (CheckLAToken(ends, new int[] {10}))
			{
											AddWayNode(ends, 1);
									Expect(ends, 10);
					aliasExpressionWayCalc(ends);
					
				ListAddWithWayNode(accumEnds, ends, 0);
			}
		}
		while (ends.Count != 0);
		ends.MoveFrom(accumEnds);
	}
	finally
	{
		WayPointListCache.Put(accumEnds);
	}
	
}
/// <summary>
/// Either an identifier on the twelve tokens listed or a string literal on 5 to 8, tagged 0 and 1.
/// The two sets share no token, so for a given lookahead at most one branch's test passes.
/// </summary>
protected void Alt2(WayPointList ends)
{
	if (ends.Count == 0)
		return;
	
	WayPointList accumEnds = WayPointListCache.Get();
	try
	{
		accumEnds.MoveFrom(ends);

		WayPointList accumBranchEnds = WayPointListCache.Get();
		try
		{
			/* Z, branch 1 */
			ends.CopyFrom(accumEnds);
			if (CheckLAToken(ends, new int[] {156,256,274,321,320,25,60,3,109,160,319,4}))
			{
				AddWayNode(ends, 0);
				identifierWayCalc(ends);
				accumBranchEnds.AddFrom(ends);
			}

			/* Z, branch 2 */
			ends.CopyFrom(accumEnds);
			if (CheckLAToken(ends, new int[] {5,6,7,8}))
			{
				AddWayNode(ends, 1);
				stringLiteralWayCalc(ends);
				accumBranchEnds.AddFrom(ends);
			}

			ends.MoveFrom(accumBranchEnds);
		}
		finally
		{
			WayPointListCache.Put(accumBranchEnds);
		}
	}
	finally
	{
		WayPointListCache.Put(accumEnds);
	}
}
/// <summary>
/// Token 3, token 4, or a keyword used as an identifier. The third set is Alt2's identifier set
/// without 3 and 4, so the three branches never overlap, and 3 and 4 are consumed directly by
/// Expect.
/// </summary>
protected void Alt3(WayPointList ends)
{
	if (ends.Count == 0)
		return;
	
	WayPointList accumEnds = WayPointListCache.Get();
	try
	{
		accumEnds.MoveFrom(ends);

		WayPointList accumBranchEnds = WayPointListCache.Get();
		try
		{
			/* Z, branch 1 */
			ends.CopyFrom(accumEnds);
			if (CheckLAToken(ends, new int[] {3}))
			{
				AddWayNode(ends, 0);
				Expect(ends, 3);
				accumBranchEnds.AddFrom(ends);
			}

			/* Z, branch 2 */
			ends.CopyFrom(accumEnds);
			if (CheckLAToken(ends, new int[] {4}))
			{
				AddWayNode(ends, 1);
				Expect(ends, 4);
				accumBranchEnds.AddFrom(ends);
			}

			/* Z, branch 3 */
			ends.CopyFrom(accumEnds);
			if (CheckLAToken(ends, new int[] {156,256,274,321,320,25,60,109,160,319}))
			{
				AddWayNode(ends, 2);
				keywordAsIdentifierWayCalc(ends);
				accumBranchEnds.AddFrom(ends);
			}

			ends.MoveFrom(accumBranchEnds);
		}
		finally
		{
			WayPointListCache.Put(accumBranchEnds);
		}
	}
	finally
	{
		WayPointListCache.Put(accumEnds);
	}
}
/// <summary>
/// Same as Opt3: an optional 186 handed to orderByClauseWayCalc, with the skip path always kept.
/// </summary>
protected void Opt7(WayPointList ends)
{
	if (ends.Count == 0)
		return;

	WayPointList branchEnds;
	
	/* Z, branch 1 */
	branchEnds = WayPointListCache.Get();
	try
	{
		branchEnds.CopyFrom(ends);
					AddWayNode(branchEnds, 0);
	if (CheckLAToken(ends, new int[] {186}))
	{
		AddWayNode(ends, 1);
			orderByClauseWayCalc(ends);
	}
		ends.AddFrom(branchEnds);
	}
	finally
	{
		WayPointListCache.Put(branchEnds);
	}
	
}
/// <summary>
/// Optional 302 or 303. The check takes the union of both tokens so that Alt4 is entered only when
/// one of its branches can pass. Alt4 then tags 302 as 0 and 303 as 1.
/// </summary>
protected void Opt8(WayPointList ends)
{
	if (ends.Count == 0)
		return;

	WayPointList branchEnds;
	
	/* Z, branch 1 */
	branchEnds = WayPointListCache.Get();
	try
	{
		branchEnds.CopyFrom(ends);
					AddWayNode(branchEnds, 0);
	if (CheckLAToken(ends, new int[] {303,302}))
	{
		AddWayNode(ends, 1);
			Alt4(ends);
	}
		ends.AddFrom(branchEnds);
	}
	finally
	{
		WayPointListCache.Put(branchEnds);
	}
	
}
/// <summary>
/// Two-way choice that consumes 302 or 303, laid out like Alt1.
/// </summary>
protected void Alt4(WayPointList ends)
{
	if (ends.Count == 0)
		return;
	
	WayPointList accumEnds = WayPointListCache.Get();
	try
	{
		accumEnds.MoveFrom(ends);

		WayPointList accumBranchEnds = WayPointListCache.Get();
		try
		{
			/* Z, branch 1 */
			ends.CopyFrom(accumEnds);
			if (CheckLAToken(ends, new int[] {302}))
			{
				AddWayNode(ends, 0);
				Expect(ends, 302);
				accumBranchEnds.AddFrom(ends);
			}

			/* Z, branch 2 */
			ends.CopyFrom(accumEnds);
			if (CheckLAToken(ends, new int[] {303}))
			{
				AddWayNode(ends, 1);
				Expect(ends, 303);
				accumBranchEnds.AddFrom(ends);
			}

			ends.MoveFrom(accumBranchEnds);
		}
		finally
		{
			WayPointListCache.Put(accumBranchEnds);
		}
	}
	finally
	{
		WayPointListCache.Put(accumEnds);
	}
}
/// <summary>
/// Optional 304 that must be followed by 305 or 306 through Alt5; the skip path, tagged 0, is
/// always kept.
/// </summary>
protected void Opt9(WayPointList ends)
{
	if (ends.Count == 0)
		return;

	WayPointList branchEnds;
	
	/* Z, branch 1 */
	branchEnds = WayPointListCache.Get();
	try
	{
		branchEnds.CopyFrom(ends);
					AddWayNode(branchEnds, 0);
	if (CheckLAToken(ends, new int[] {304}))
	{
		AddWayNode(ends, 1);
			Expect(ends, 304);
					Alt5(ends);
	}
		ends.AddFrom(branchEnds);
	}
	finally
	{
		WayPointListCache.Put(branchEnds);
	}
	
}
/// <summary>
/// Choice between 305 and 306, tagged 0 and 1.
/// </summary>
protected void Alt5(WayPointList ends)
{
	if (ends.Count == 0)
		return;
	
	WayPointList accumEnds = WayPointListCache.Get();
	try
	{
		accumEnds.MoveFrom(ends);

		WayPointList accumBranchEnds = WayPointListCache.Get();
		try
		{
			/* Z, branch 1 */
			ends.CopyFrom(accumEnds);
			if (CheckLAToken(ends, new int[] {305}))
			{
				AddWayNode(ends, 0);
				Expect(ends, 305);
				accumBranchEnds.AddFrom(ends);
			}

			/* Z, branch 2 */
			ends.CopyFrom(accumEnds);
			if (CheckLAToken(ends, new int[] {306}))
			{
				AddWayNode(ends, 1);
				Expect(ends, 306);
				accumBranchEnds.AddFrom(ends);
			}

			ends.MoveFrom(accumBranchEnds);
		}
		finally
		{
			WayPointListCache.Put(accumBranchEnds);
		}
	}
	finally
	{
		WayPointListCache.Put(accumEnds);
	}
}
/// <summary>
/// Either 236, which hands off to querySpecificationWayCalc, or 300 opening a nested
/// queryExpressionWayCalc that must close with 301 in the same branch. The two tests share no
/// token.
/// </summary>
protected void Alt6(WayPointList ends)
{
	if (ends.Count == 0)
		return;
	
	WayPointList accumEnds = WayPointListCache.Get();
	try
	{
		accumEnds.MoveFrom(ends);

		WayPointList accumBranchEnds = WayPointListCache.Get();
		try
		{
			/* Z, branch 1 */
			ends.CopyFrom(accumEnds);
			if (CheckLAToken(ends, new int[] {236}))
			{
				AddWayNode(ends, 0);
				querySpecificationWayCalc(ends);
				accumBranchEnds.AddFrom(ends);
			}

			/* Z, branch 2 */
			ends.CopyFrom(accumEnds);
			if (CheckLAToken(ends, new int[] {300}))
			{
				AddWayNode(ends, 1);
				Expect(ends, 300);
				queryExpressionWayCalc(ends);
				Expect(ends, 301);
				accumBranchEnds.AddFrom(ends);
			}

			ends.MoveFrom(accumBranchEnds);
		}
		finally
		{
			WayPointListCache.Put(accumBranchEnds);
		}
	}
	finally
	{
		WayPointListCache.Put(accumEnds);
	}
}
/// <summary>
/// Optional part opened by 117 and parsed by fromClauseWayCalc; the skip path is always kept.
/// </summary>
protected void Opt10(WayPointList ends)
{
	if (ends.Count == 0)
		return;

	WayPointList branchEnds;
	
	/* Z, branch 1 */
	branchEnds = WayPointListCache.Get();
	try
	{
		branchEnds.CopyFrom(ends);
					AddWayNode(branchEnds, 0);
	if (CheckLAToken(ends, new int[] {117}))
	{
		AddWayNode(ends, 1);
			fromClauseWayCalc(ends);
	}
		ends.AddFrom(branchEnds);
	}
	finally
	{
		WayPointListCache.Put(branchEnds);
	}
	
}
/// <summary>
/// Optional 292 followed by expressionLogicalWayCalc; Opt13 has the same form with 126.
/// </summary>
protected void Opt11(WayPointList ends)
{
	if (ends.Count == 0)
		return;

	WayPointList branchEnds;
	
	/* Z, branch 1 */
	branchEnds = WayPointListCache.Get();
	try
	{
		branchEnds.CopyFrom(ends);
					AddWayNode(branchEnds, 0);
	if (CheckLAToken(ends, new int[] {292}))
	{
		AddWayNode(ends, 1);
			Expect(ends, 292);
					expressionLogicalWayCalc(ends);
	}
		ends.AddFrom(branchEnds);
	}
	finally
	{
		WayPointListCache.Put(branchEnds);
	}
	
}
/// <summary>
/// Optional part on 124. No Expect is made here, so the 124 is left for groupByListWayCalc.
/// </summary>
protected void Opt12(WayPointList ends)
{
	if (ends.Count == 0)
		return;

	WayPointList branchEnds;
	
	/* Z, branch 1 */
	branchEnds = WayPointListCache.Get();
	try
	{
		branchEnds.CopyFrom(ends);
					AddWayNode(branchEnds, 0);
	if (CheckLAToken(ends, new int[] {124}))
	{
		AddWayNode(ends, 1);
			groupByListWayCalc(ends);
	}
		ends.AddFrom(branchEnds);
	}
	finally
	{
		WayPointListCache.Put(branchEnds);
	}
	
}
/// <summary>
/// Optional 126 followed by expressionLogicalWayCalc, with the skip path always kept.
/// </summary>
protected void Opt13(WayPointList ends)
{
	if (ends.Count == 0)
		return;

	WayPointList branchEnds;
	
	/* Z, branch 1 */
	branchEnds = WayPointListCache.Get();
	try
	{
		branchEnds.CopyFrom(ends);
					AddWayNode(branchEnds, 0);
	if (CheckLAToken(ends, new int[] {126}))
	{
		AddWayNode(ends, 1);
			Expect(ends, 126);
					expressionLogicalWayCalc(ends);
	}
		ends.AddFrom(branchEnds);
	}
	finally
	{
		WayPointListCache.Put(branchEnds);
	}
	
}
/// <summary>
/// Three-way choice whose first branch has no test and consumes nothing, so the starting points
/// always reach the result tagged 0. Branches 1 and 2 add paths through 12 or 91. With one incoming
/// point and 12 next, the result carries both the empty path and the 12 path.
/// </summary>
protected void Alt7(WayPointList ends)
{
	if (ends.Count == 0)
		return;
	
	WayPointList accumEnds = WayPointListCache.Get();
	try
	{
		accumEnds.MoveFrom(ends);

		WayPointList accumBranchEnds = WayPointListCache.Get();
		try
		{
			/* Z, branch 1 */
			ends.CopyFrom(accumEnds);
			AddWayNode(ends, 0);
			accumBranchEnds.AddFrom(ends);

			/* Z, branch 2 */
			ends.CopyFrom(accumEnds);
			if (CheckLAToken(ends, new int[] {12}))
			{
				AddWayNode(ends, 1);
				Expect(ends, 12);
				accumBranchEnds.AddFrom(ends);
			}

			/* Z, branch 3 */
			ends.CopyFrom(accumEnds);
			if (CheckLAToken(ends, new int[] {91}))
			{
				AddWayNode(ends, 2);
				Expect(ends, 91);
				accumBranchEnds.AddFrom(ends);
			}

			ends.MoveFrom(accumBranchEnds);
		}
		finally
		{
			WayPointListCache.Put(accumBranchEnds);
		}
	}
	finally
	{
		WayPointListCache.Put(accumEnds);
	}
}
/// <summary>
/// Optional tableSourceWayCalc, entered on thirteen tokens: Alt2's identifier set plus 300.
/// </summary>
protected void Opt14(WayPointList ends)
{
	if (ends.Count == 0)
		return;

	WayPointList branchEnds;
	
	/* Z, branch 1 */
	branchEnds = WayPointListCache.Get();
	try
	{
		branchEnds.CopyFrom(ends);
					AddWayNode(branchEnds, 0);
	if (CheckLAToken(ends, new int[] {156,256,274,321,320,160,25,3,109,300,60,319,4}))
	{
		AddWayNode(ends, 1);
			tableSourceWayCalc(ends);
	}
		ends.AddFrom(branchEnds);
	}
	finally
	{
		WayPointListCache.Put(branchEnds);
	}
	
}
/// <summary>
/// Repeats 185 followed by expressionAndWayCalc, leaving the ends after each operand as a possible
/// stop.
/// </summary>
protected void Iter5(WayPointList ends)
{
	if (ends.Count == 0)
		return;
	
	WayPointList accumEnds = WayPointListCache.Get();
	try
	{
		accumEnds.CopyFrom(ends);
		AddWayNode(accumEnds, 0);
	
		do
		{
			/* Z, iterate branch 1 */
			if (CheckLAToken(ends, new int[] {185}))
			{
											AddWayNode(ends, 1);
									Expect(ends, 185);
					expressionAndWayCalc(ends);
					
				ListAddWithWayNode(accumEnds, ends, 0);
			}
		}
		while (ends.Count != 0);
		ends.MoveFrom(accumEnds);
	}
	finally
	{
		WayPointListCache.Put(accumEnds);
	}
	
}
/// <summary>
/// Repeats 10 followed by expressionWayCalc, gathering ends as Iter1 does.
/// </summary>
protected void Iter6(WayPointList ends)
{
	if (ends.Count == 0)
		return;
	
	WayPointList accumEnds = WayPointListCache.Get();
	try
	{
		accumEnds.CopyFrom(ends);
		AddWayNode(accumEnds, 0);
	
		do
		{
			/* Z, iterate branch 1 */
			if (CheckLAToken(ends, new int[] {10}))
			{
											AddWayNode(ends, 1);
									Expect(ends, 10);
					expressionWayCalc(ends);
					
				ListAddWithWayNode(accumEnds, ends, 0);
			}
		}
		while (ends.Count != 0);
		ends.MoveFrom(accumEnds);
	}
	finally
	{
		WayPointListCache.Put(accumEnds);
	}
	
}
/// <summary>
/// Optional list of items. The long token set gates the first selectItemWayCalc, and Iter7 then
/// reads any further items, each led by 10. The skip path is always kept, so a result with no items
/// is also possible.
/// </summary>
protected void Opt15(WayPointList ends)
{
	if (ends.Count == 0)
		return;

	WayPointList branchEnds;
	
	/* Z, branch 1 */
	branchEnds = WayPointListCache.Get();
	try
	{
		branchEnds.CopyFrom(ends);
					AddWayNode(branchEnds, 0);
	if (CheckLAToken(ends, new int[] {75,7,284,179,43,154,319,57,278,316,177,317,108,162,191,255,70,38,264,176,8,281,153,4,320,156,11,315,25,73,197,273,152,49,41,310,113,311,174,3,249,69,238,150,321,239,259,2,45,6,307,256,60,160,36,78,109,300,1,269,5,106,140,74,72,39,263,40,274,198,282,293,71}))
	{
		AddWayNode(ends, 1);
			selectItemWayCalc(ends);
					Iter7(ends);
	}
		ends.AddFrom(branchEnds);
	}
	finally
	{
		WayPointListCache.Put(branchEnds);
	}
	
}
/// <summary>
/// Repeats 10 followed by selectItemWayCalc for every item after the first one read in Opt15.
/// </summary>
protected void Iter7(WayPointList ends)
{
	if (ends.Count == 0)
		return;
	
	WayPointList accumEnds = WayPointListCache.Get();
	try
	{
		accumEnds.CopyFrom(ends);
		AddWayNode(accumEnds, 0);
	
		do
		{
			/* Z, iterate branch 1 */
			if (CheckLAToken(ends, new int[] {10}))
			{
											AddWayNode(ends, 1);
									Expect(ends, 10);
					selectItemWayCalc(ends);
					
				ListAddWithWayNode(accumEnds, ends, 0);
			}
		}
		while (ends.Count != 0);
		ends.MoveFrom(accumEnds);
	}
	finally
	{
		WayPointListCache.Put(accumEnds);
	}
	
}
/// <summary>
/// Four item forms: 307 alone; an alias, 308 and an expression; a dbObject followed by 309; or an
/// expression with an optional alias. The sets of the branches tagged 1, 2 and 3 overlap: an
/// identifier token such as 156 passes all three tests, so all three are followed from the same
/// start and joined, leaving later tokens to settle which path goes on.
/// </summary>
protected void Alt8(WayPointList ends)
{
	if (ends.Count == 0)
		return;
	
	WayPointList accumEnds = WayPointListCache.Get();
	try
	{
		accumEnds.MoveFrom(ends);

		WayPointList accumBranchEnds = WayPointListCache.Get();
		try
		{
			/* Z, branch 1 */
			ends.CopyFrom(accumEnds);
			if (CheckLAToken(ends, new int[] {307}))
			{
				AddWayNode(ends, 0);
				Expect(ends, 307);
				accumBranchEnds.AddFrom(ends);
			}

			/* Z, branch 2 */
			ends.CopyFrom(accumEnds);
			if (CheckLAToken(ends, new int[] {156,5,256,274,7,321,6,320,25,60,3,109,160,8,319,4}))
			{
				AddWayNode(ends, 1);
				aliasExpressionWayCalc(ends);
				Expect(ends, 308);
				expressionWayCalc(ends);
				// The branch result is gathered only after the expression following 308, so a path
				// that stops at the alias is not kept.
				accumBranchEnds.AddFrom(ends);
			}

			/* Z, branch 3 */
			ends.CopyFrom(accumEnds);
			if (CheckLAToken(ends, new int[] {156,256,274,321,320,25,60,3,109,160,319,4}))
			{
				AddWayNode(ends, 2);
				dbObjectWayCalc(ends);
				Expect(ends, 309);
				accumBranchEnds.AddFrom(ends);
			}

			/* Z, branch 4 */
			ends.CopyFrom(accumEnds);
			if (CheckLAToken(ends, new int[] {75,274,255,179,43,60,319,57,278,38,177,317,239,162,191,70,4,264,108,8,281,153,284,320,156,11,152,25,73,197,273,7,49,41,316,310,113,311,174,3,249,69,238,150,321,154,259,45,6,2,256,176,160,36,78,109,300,1,269,5,106,140,74,72,39,263,40,315,198,282,293,71}))
			{
				AddWayNode(ends, 3);
				expressionWayCalc(ends);
				// The optional alias is read after the expression within the same branch, so each
				// path of the expression gets its own chance at an alias.
				Opt16(ends);
				accumBranchEnds.AddFrom(ends);
			}

			ends.MoveFrom(accumBranchEnds);
		}
		finally
		{
			WayPointListCache.Put(accumBranchEnds);
		}
	}
	finally
	{
		WayPointListCache.Put(accumEnds);
	}
}
/// <summary>
/// Optional alias after an expression. It is entered on 19 or on any of the sixteen tokens in
/// Alt8's alias branch; Opt17 then reads an optional 19 before aliasExpressionWayCalc.
/// </summary>
protected void Opt16(WayPointList ends)
{
	if (ends.Count == 0)
		return;

	WayPointList branchEnds;
	
	/* Z, branch 1 */
	branchEnds = WayPointListCache.Get();
	try
	{
		branchEnds.CopyFrom(ends);
					AddWayNode(branchEnds, 0);
	if (CheckLAToken(ends, new int[] {19,274,4,256,109,6,60,320,319,3,5,7,8,160,321,25,156}))
	{
		AddWayNode(ends, 1);
			Opt17(ends);
					aliasExpressionWayCalc(ends);
	}
		ends.AddFrom(branchEnds);
	}
	finally
	{
		WayPointListCache.Put(branchEnds);
	}
	
}
/// <summary>
/// Optional 19. Its skip path is tagged only when the next token is in the sixteen-token set that
/// Alt8 tests before aliasExpressionWayCalc.
/// </summary>
protected void Opt17(WayPointList ends)
{
	if (ends.Count == 0)
		return;

	WayPointList branchEnds;
	
	/* Z, branch 1 */
	branchEnds = WayPointListCache.Get();
	try
	{
		branchEnds.CopyFrom(ends);
					if (CheckLAToken(branchEnds, new int[] { 156,5,256,274,7,321,6,320,25,60,3,109,160,8,319,4 }))
				AddWayNode(branchEnds, 0);
	if (CheckLAToken(ends, new int[] {19}))
	{
		AddWayNode(ends, 1);
		Expect(ends, 19);
	}
		ends.AddFrom(branchEnds);
	}
	finally
	{
		WayPointListCache.Put(branchEnds);
	}
	
}
/// <summary>
/// Optional qualifier prefix: an identifier followed by 9, with Opt19 and Opt20 nested ahead of it,
/// so up to three prefixes can be read. Each level keeps a skip path, and the skip test and the
/// taken test use the same identifier set. With one incoming point and identifiers next, paths for
/// zero to three prefixes can all come back.
/// </summary>
protected void Opt18(WayPointList ends)
{
	if (ends.Count == 0)
		return;

	WayPointList branchEnds;
	
	/* Z, branch 1 */
	branchEnds = WayPointListCache.Get();
	try
	{
		branchEnds.CopyFrom(ends);
					if (CheckLAToken(branchEnds, new int[] { 156,256,274,321,320,25,60,3,109,160,319,4 }))
				AddWayNode(branchEnds, 0);
	if (CheckLAToken(ends, new int[] {156,256,274,321,320,25,60,3,109,160,319,4}))
	{
		AddWayNode(ends, 1);
			// The nested level runs before this level's identifier, so the outermost call's
			// identifier and 9 are the last ones read.
			Opt19(ends);
					identifierWayCalc(ends);
					Expect(ends, 9);
	}
		ends.AddFrom(branchEnds);
	}
	finally
	{
		WayPointListCache.Put(branchEnds);
	}
	
}
/// <summary>
/// Middle level of the prefix chain: Opt20, then one identifier and 9, with the same skip rule as
/// Opt18.
/// </summary>
protected void Opt19(WayPointList ends)
{
	if (ends.Count == 0)
		return;

	WayPointList branchEnds;
	
	/* Z, branch 1 */
	branchEnds = WayPointListCache.Get();
	try
	{
		branchEnds.CopyFrom(ends);
					if (CheckLAToken(branchEnds, new int[] { 156,256,274,321,320,25,60,3,109,160,319,4 }))
				AddWayNode(branchEnds, 0);
	if (CheckLAToken(ends, new int[] {156,256,274,321,320,25,60,3,109,160,319,4}))
	{
		AddWayNode(ends, 1);
			Opt20(ends);
					identifierWayCalc(ends);
					Expect(ends, 9);
	}
		ends.AddFrom(branchEnds);
	}
	finally
	{
		WayPointListCache.Put(branchEnds);
	}
	
}
/// <summary>
/// Innermost level: at most one identifier and 9 with no further nesting, which caps the chain at
/// three.
/// </summary>
protected void Opt20(WayPointList ends)
{
	if (ends.Count == 0)
		return;

	WayPointList branchEnds;
	
	/* Z, branch 1 */
	branchEnds = WayPointListCache.Get();
	try
	{
		branchEnds.CopyFrom(ends);
					if (CheckLAToken(branchEnds, new int[] { 156,256,274,321,320,25,60,3,109,160,319,4 }))
				AddWayNode(branchEnds, 0);
	if (CheckLAToken(ends, new int[] {156,256,274,321,320,25,60,3,109,160,319,4}))
	{
		AddWayNode(ends, 1);
			identifierWayCalc(ends);
					Expect(ends, 9);
	}
		ends.AddFrom(branchEnds);
	}
	finally
	{
		WayPointListCache.Put(branchEnds);
	}
	
}
/// <summary>
/// Repeats joinedTableWayCalc while the lookahead is one of the seven listed tokens. No Expect is
/// made here, so the leading token is left to joinedTableWayCalc.
/// </summary>
protected void Iter8(WayPointList ends)
{
	if (ends.Count == 0)
		return;
	
	WayPointList accumEnds = WayPointListCache.Get();
	try
	{
		accumEnds.CopyFrom(ends);
		AddWayNode(accumEnds, 0);
	
		do
		{
			/* Z, iterate branch 1 */
			if (CheckLAToken(ends, new int[] {148,118,225,64,143,132,10}))
			{
											AddWayNode(ends, 1);
					
					joinedTableWayCalc(ends);
					
				ListAddWithWayNode(accumEnds, ends, 0);
			}
		}
		while (ends.Count != 0);
		ends.MoveFrom(accumEnds);
	}
	finally
	{
		WayPointListCache.Put(accumEnds);
	}
	
}
/// <summary>
/// Three forms: 300 followed by Alt10; a dbObject with a bracketed parameter list and optional
/// alias; or a plain dbObject with optional alias. The second and third branches test the same set,
/// so on an identifier both run from the same start, and only the second needs 300 after the name.
/// </summary>
protected void Alt9(WayPointList ends)
{
	if (ends.Count == 0)
		return;
	
	WayPointList accumEnds = WayPointListCache.Get();
	try
	{
		accumEnds.MoveFrom(ends);

		WayPointList accumBranchEnds = WayPointListCache.Get();
		try
		{
			/* Z, branch 1 */
			ends.CopyFrom(accumEnds);
			if (CheckLAToken(ends, new int[] {300}))
			{
				AddWayNode(ends, 0);
				Expect(ends, 300);
				Alt10(ends);
				accumBranchEnds.AddFrom(ends);
			}

			/* Z, branch 2 */
			ends.CopyFrom(accumEnds);
			if (CheckLAToken(ends, new int[] {156,256,274,321,320,25,60,3,109,160,319,4}))
			{
				AddWayNode(ends, 1);
				dbObjectWayCalc(ends);
				Expect(ends, 300);
				functionParametersListWayCalc(ends);
				Expect(ends, 301);
				// The alias is read after the closing 301, so it follows the whole parameter list.
				Opt23(ends);
				accumBranchEnds.AddFrom(ends);
			}

			/* Z, branch 3 */
			ends.CopyFrom(accumEnds);
			if (CheckLAToken(ends, new int[] {156,256,274,321,320,25,60,3,109,160,319,4}))
			{
				AddWayNode(ends, 2);
				dbObjectWayCalc(ends);
				Opt24(ends);
				accumBranchEnds.AddFrom(ends);
			}

			ends.MoveFrom(accumBranchEnds);
		}
		finally
		{
			WayPointListCache.Put(accumBranchEnds);
		}
	}
	finally
	{
		WayPointListCache.Put(accumEnds);
	}
}
/// <summary>
/// Inside a bracket opened in Alt9: either tableSourceWayCalc closed by 301, or
/// subSelectStatementWayCalc closed by 301 and followed by an optional alias and an optional
/// bracketed alias list. The two sets overlap on 300, so a 300 next sends both branches on.
/// </summary>
protected void Alt10(WayPointList ends)
{
	if (ends.Count == 0)
		return;
	
	WayPointList accumEnds = WayPointListCache.Get();
	try
	{
		accumEnds.MoveFrom(ends);

		WayPointList accumBranchEnds = WayPointListCache.Get();
		try
		{
			/* Z, branch 1 */
			ends.CopyFrom(accumEnds);
			if (CheckLAToken(ends, new int[] {156,256,274,321,320,160,25,3,109,300,60,319,4}))
			{
				AddWayNode(ends, 0);
				tableSourceWayCalc(ends);
				Expect(ends, 301);
				accumBranchEnds.AddFrom(ends);
			}

			/* Z, branch 2 */
			ends.CopyFrom(accumEnds);
			if (CheckLAToken(ends, new int[] {300,236}))
			{
				AddWayNode(ends, 1);
				subSelectStatementWayCalc(ends);
				Expect(ends, 301);
				// The alias is read before the bracketed alias list, and each is optional on its
				// own.
				Opt21(ends);
				Opt22(ends);
				accumBranchEnds.AddFrom(ends);
			}

			ends.MoveFrom(accumBranchEnds);
		}
		finally
		{
			WayPointListCache.Put(accumBranchEnds);
		}
	}
	finally
	{
		WayPointListCache.Put(accumEnds);
	}
}
/// <summary>
/// Optional aliasObjectWayCalc, entered on Alt2's identifier set plus 19; Opt23 and Opt24 have the
/// same body.
/// </summary>
protected void Opt21(WayPointList ends)
{
	if (ends.Count == 0)
		return;

	WayPointList branchEnds;
	
	/* Z, branch 1 */
	branchEnds = WayPointListCache.Get();
	try
	{
		branchEnds.CopyFrom(ends);
					AddWayNode(branchEnds, 0);
	if (CheckLAToken(ends, new int[] {156,256,274,321,320,25,3,19,109,160,60,319,4}))
	{
		AddWayNode(ends, 1);
			aliasObjectWayCalc(ends);
	}
		ends.AddFrom(branchEnds);
	}
	finally
	{
		WayPointListCache.Put(branchEnds);
	}
	
}
/// <summary>
/// Optional 300, aliasExpressionListWayCalc, then 301, as in Opt6 but with the skip path always
/// kept.
/// </summary>
protected void Opt22(WayPointList ends)
{
	if (ends.Count == 0)
		return;

	WayPointList branchEnds;
	
	/* Z, branch 1 */
	branchEnds = WayPointListCache.Get();
	try
	{
		branchEnds.CopyFrom(ends);
					AddWayNode(branchEnds, 0);
	if (CheckLAToken(ends, new int[] {300}))
	{
		AddWayNode(ends, 1);
			Expect(ends, 300);
					aliasExpressionListWayCalc(ends);
					Expect(ends, 301);
		}
		ends.AddFrom(branchEnds);
	}
	finally
	{
		WayPointListCache.Put(branchEnds);
	}
	
}
/// <summary>
/// Optional alias after a dbObject and its parameter list, entered on the identifier set plus 19.
/// </summary>
protected void Opt23(WayPointList ends)
{
	if (ends.Count == 0)
		return;

	WayPointList branchEnds;
	
	/* Z, branch 1 */
	branchEnds = WayPointListCache.Get();
	try
	{
		branchEnds.CopyFrom(ends);
					AddWayNode(branchEnds, 0);
	if (CheckLAToken(ends, new int[] {156,256,274,321,320,25,3,19,109,160,60,319,4}))
	{
		AddWayNode(ends, 1);
			aliasObjectWayCalc(ends);
	}
		ends.AddFrom(branchEnds);
	}
	finally
	{
		WayPointListCache.Put(branchEnds);
	}
	
}
/// <summary>
/// Optional alias after a plain dbObject, with the same test and skip path as Opt23.
/// </summary>
protected void Opt24(WayPointList ends)
{
	if (ends.Count == 0)
		return;

	WayPointList branchEnds;
	
	/* Z, branch 1 */
	branchEnds = WayPointListCache.Get();
	try
	{
		branchEnds.CopyFrom(ends);
					AddWayNode(branchEnds, 0);
	if (CheckLAToken(ends, new int[] {156,256,274,321,320,25,3,19,109,160,60,319,4}))
	{
		AddWayNode(ends, 1);
			aliasObjectWayCalc(ends);
	}
		ends.AddFrom(branchEnds);
	}
	finally
	{
		WayPointListCache.Put(branchEnds);
	}
	
}
    }
}
