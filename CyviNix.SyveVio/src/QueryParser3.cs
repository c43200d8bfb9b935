/*
 * Advances sets of parse paths, each set held in a WayPointList, through a grammar by checking
 * lookahead against numeric token codes. Every method takes a list named ways, returns at once if
 * it is empty, and otherwise rewrites that list in place to hold the paths that remain after its
 * grammar step. Three shapes recur. An optional step keeps a copy marked with branch 0 and appends
 * it to the paths that took branch 1. A repetition loops while ways is non-empty and gathers exit
 * paths in a saved list. A choice replays the saved paths through each alternative and collects
 * the results in a merged list. Scratch lists are borrowed from WayPointListCache and returned in
 * finally blocks, so they go back to the pool even when Expect or a nested parse throws.
 */
namespace CyviNix.SyveVio
{
internal partial class QueryParser3 : CyviNix.SyveVio.BaseParser 
{
	/// <summary>
	/// Hands the scanner and context to BaseParser and does nothing else.
	/// </summary>
	public QueryParser3(CyviNix.SyveVio.BaseScanner scanner, CyviNix.SyveVio.BaseSQLContext context) : base(scanner, context)
	{
	}

	/// <summary>
	/// A repetition of items introduced by token 23. Unlike ParseAdditiveList, the exit path gets
	/// its branch 0 mark only when the lookahead check on saved passes for 27, 39 or 24.
	/// </summary>
	protected void ParseCommaSeparatedWays(CyviNix.SyveVio.WayPointList ways)
	{
		// With no live paths there is nothing to extend, so the method returns before borrowing a
		// pooled list; every method below opens with the same guard.
		if (ways.Count == 0)
			return;
		// saved collects exit paths; the finally block returns it to the pool, so it must not be
		// kept or used after this method ends.
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			// The check runs on saved, not ways, so only the exit copy is gated here; the loop
			// below still sees every incoming path.
			if (CheckLAToken(saved, new int[] {
				27, 39, 24 }))
			{
				AddWayNode(saved, 0);
			}
			// The loop stops only once ways is empty, so it relies on the calls in its body to
			// consume or drop every path; whatever reached saved is what survives.
			do
			{
				if (CheckLAToken(ways, new int[] {
					23 }))
				{
					AddWayNode(ways, 1);
					Expect(ways, 23);
					// ListAddWithWayNode joins this round's paths to saved under mark 0, making
					// them further exit candidates while ways goes round again.
					ListAddWithWayNode(saved, ways, 0);
				}

			} while (ways.Count != 0);
			// The gathered exits replace ways, so the caller sees only paths that have left the
			// repetition.
			ways.MoveFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Optional step on token 24 into ParseKeywordClause. The skip copy is marked 0 only if its
	/// lookahead check for 27 or 39 passes, the same gating ParseNotSuffix uses.
	/// </summary>
	protected void ParseOptionalJoinTail(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			if (CheckLAToken(saved, new int[] {
				27, 39 }))
			{
				AddWayNode(saved, 0);
			}
			if (CheckLAToken(ways, new int[] {
				24 }))
			{
				// No Expect for 24 happens here; the check only selects the branch, and
				// ParseKeywordClause receives the paths unchanged.
				AddWayNode(ways, 1);
				ParseKeywordClause(ways);
			}
			// AddFrom appends the skip paths after the taken ones, so both outcomes stay live. For
			// example, two incoming paths give two skip copies marked 0 plus whatever of them
			// passed through branch 1.
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Optional step on token 29 into ParseListClause. The skip copy is marked 0 with no lookahead
	/// check. The body is identical to ParseCallSuffix.
	/// </summary>
	protected void ParseUnionTail(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			if (CheckLAToken(ways, new int[] {
				29 }))
			{
				AddWayNode(ways, 1);
				ParseListClause(ways);
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Optional step on token 61 into ParseParenthesizedGroup2, with the skip copy marked 0
	/// unconditionally.
	/// </summary>
	protected void ParseEqualityTail(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			if (CheckLAToken(ways, new int[] {
				61 }))
			{
				AddWayNode(ways, 1);
				ParseParenthesizedGroup2(ways);
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Optional step on token 46 into ParseOrderClause, with the skip copy marked 0
	/// unconditionally.
	/// </summary>
	protected void ParseRelationalTail(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			if (CheckLAToken(ways, new int[] {
				46 }))
			{
				AddWayNode(ways, 1);
				ParseOrderClause(ways);
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// A repetition of token-23 items whose exit path is marked 0 with no lookahead check;
	/// otherwise it matches ParseCommaSeparatedWays.
	/// </summary>
	protected void ParseAdditiveList(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			do
			{
				if (CheckLAToken(ways, new int[] {
					23 }))
				{
					AddWayNode(ways, 1);
					Expect(ways, 23);
					ListAddWithWayNode(saved, ways, 0);
				}

			} while (ways.Count != 0);
			ways.MoveFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// A repetition where each round requires token 25 and then runs ParseWhereClause before the
	/// round's paths are joined to the exit list.
	/// </summary>
	protected void ParseAssignmentList(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			do
			{
				if (CheckLAToken(ways, new int[] {
					25 }))
				{
					AddWayNode(ways, 1);
					Expect(ways, 25);
					ParseWhereClause(ways);
					ListAddWithWayNode(saved, ways, 0);
				}

			} while (ways.Count != 0);
			ways.MoveFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// A repetition whose rounds start on 33, 35 or 36. No token is expected here;
	/// ParseLogicalSuffix picks among those three, and ParseRelation follows.
	/// </summary>
	protected void ParseComparisonSuffix(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			do
			{
				// With ServerVersion below 9, this check still admits 35 and 36, but inside
				// ParseLogicalSuffix only the 33 alternative can then add paths.
				if (CheckLAToken(ways, new int[] {
					33,36,35 }))
				{
					AddWayNode(ways, 1);
					ParseLogicalSuffix(ways);
					ParseRelation(ways);
					ListAddWithWayNode(saved, ways, 0);
				}

			} while (ways.Count != 0);
			ways.MoveFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// A choice among three single-token alternatives, 33, 35 and 36, with branch numbers 0 to 2.
	/// Only the 33 alternative goes on, into ParseNotSuffix.
	/// </summary>
	protected void ParseLogicalSuffix(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			// MoveFrom puts the incoming paths in saved, so each alternative below can restart
			// from the same starting set by calling CopyFrom.
			saved.MoveFrom(ways);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				// Each alternative starts from a fresh copy of saved, so consuming tokens in one
				// alternative does not change what the next one sees.
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[] {
					33 }))
				{
					AddWayNode(ways, 0);
					Expect(ways, 33);
					ParseNotSuffix(ways);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				// && short-circuits, so when ServerVersion is 8 or lower CheckLAToken is never
				// called for 35 and this alternative adds nothing; at 9 it is checked normally.
				if (ServerVersion >= 9 && CheckLAToken(ways, new int[] {
					35 }))
				{
					AddWayNode(ways, 1);
					Expect(ways, 35);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (ServerVersion >= 9 && CheckLAToken(ways, new int[] {
					36 }))
				{
					AddWayNode(ways, 2);
					Expect(ways, 36);
					merged.AddFrom(ways);
				}
				// merged holds the paths from every alternative that matched; if none matched,
				// nothing was added to it here.
				ways.MoveFrom(merged);
				// Returning inside the try still runs both finally blocks, releasing merged before
				// saved.
				return;
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Optional token 34, with the skip copy marked 0 only if its lookahead check for 27 or 39
	/// passes.
	/// </summary>
	protected void ParseNotSuffix(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			if (CheckLAToken(saved, new int[] {
				27, 39 }))
			{
				AddWayNode(saved, 0);
			}
			if (CheckLAToken(ways, new int[] {
				34 }))
			{
				AddWayNode(ways, 1);
				Expect(ways, 34);
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// A repetition where each round requires token 25 and then runs ParseFactor.
	/// </summary>
	protected void ParseSubscriptList(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			do
			{
				if (CheckLAToken(ways, new int[] {
					25 }))
				{
					AddWayNode(ways, 1);
					Expect(ways, 25);
					ParseFactor(ways);
					ListAddWithWayNode(saved, ways, 0);
				}

			} while (ways.Count != 0);
			ways.MoveFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// A choice between token 62 alone and token 63 followed by four optional suffix steps.
	/// </summary>
	protected void ParseBetweenSuffix(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.MoveFrom(ways);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[] {
					62 }))
				{
					AddWayNode(ways, 0);
					Expect(ways, 62);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[] {
					63 }))
				{
					AddWayNode(ways, 1);
					Expect(ways, 63);
					// The four calls run in this fixed order, each on the paths left by the one
					// before, so reordering them changes which token sequences are accepted after
					// 63.
					ParseLikeSuffix(ways);
					ParseEscapeSuffix(ways);
					ParseIsNullSuffix(ways);
					ParseCollateSuffix(ways);
					merged.AddFrom(ways);
				}
				ways.MoveFrom(merged);
				return;
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// A choice of exactly one of the tokens 64, 65 or 66, with branch numbers 0 to 2 in that
	/// order. If ways comes back empty, the next three calls in ParseBetweenSuffix return at their
	/// guard.
	/// </summary>
	protected void ParseLikeSuffix(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.MoveFrom(ways);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[] {
					64 }))
				{
					AddWayNode(ways, 0);
					Expect(ways, 64);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[] {
					65 }))
				{
					AddWayNode(ways, 1);
					Expect(ways, 65);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[] {
					66 }))
				{
					AddWayNode(ways, 2);
					Expect(ways, 66);
					merged.AddFrom(ways);
				}
				ways.MoveFrom(merged);
				return;
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Optional pair 25 then 67. ParseIsNullSuffix and ParseCollateSuffix also check only 25 at
	/// lookahead, so what sets the three apart is the token each then passes to Expect.
	/// </summary>
	protected void ParseEscapeSuffix(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			if (CheckLAToken(ways, new int[] {
				25 }))
			{
				AddWayNode(ways, 1);
				Expect(ways, 25);
				Expect(ways, 67);
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Optional pair 25 then 68; it follows ParseEscapeSuffix in ParseBetweenSuffix and has the
	/// same lookahead.
	/// </summary>
	protected void ParseIsNullSuffix(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			if (CheckLAToken(ways, new int[] {
				25 }))
			{
				AddWayNode(ways, 1);
				Expect(ways, 25);
				Expect(ways, 68);
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Optional sequence 25, 69, 70; it is the last suffix step after 63 in ParseBetweenSuffix.
	/// </summary>
	protected void ParseCollateSuffix(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			if (CheckLAToken(ways, new int[] {
				25 }))
			{
				AddWayNode(ways, 1);
				Expect(ways, 25);
				Expect(ways, 69);
				Expect(ways, 70);
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// A repetition of token-25 rounds into ParseJoinClause, whose exit copy is marked 0 only if
	/// its lookahead check for 28 passes.
	/// </summary>
	protected void ParseIndexedList(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			if (CheckLAToken(saved, new int[] {
				28 }))
			{
				AddWayNode(saved, 0);
			}
			do
			{
				if (CheckLAToken(ways, new int[] {
					25 }))
				{
					AddWayNode(ways, 1);
					Expect(ways, 25);
					ParseJoinClause(ways);
					ListAddWithWayNode(saved, ways, 0);
				}

			} while (ways.Count != 0);
			ways.MoveFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Optional step on token 29 into ParseListClause; the body is identical to ParseUnionTail.
	/// </summary>
	protected void ParseCallSuffix(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			if (CheckLAToken(ways, new int[] {
				29 }))
			{
				AddWayNode(ways, 1);
				ParseListClause(ways);
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// A choice among the single tokens 4, 5 and 6, or a large token set that leads into
	/// ParseIntoPart with no Expect. None of 4, 5 or 6 is in that set, so for any one lookahead
	/// code at most one of the four checks can match.
	/// </summary>
	protected void ParseComparisonOperator(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.MoveFrom(ways);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[] {
					4 }))
				{
					AddWayNode(ways, 0);
					Expect(ways, 4);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[] {
					5 }))
				{
					AddWayNode(ways, 1);
					Expect(ways, 5);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[] {
					6 }))
				{
					AddWayNode(ways, 2);
					Expect(ways, 6);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				// Branch 3 performs no Expect; the matched token is left for ParseIntoPart to deal
				// with.
				if (CheckLAToken(ways, new int[] {
					165,106,164,70,161,148,47,134,105,100,66,57,156,155,60,50,65,69,55,54,131,76,162,103,166,141,53,52,101,163,63,153,12,159,17,147,16,75,68,67,211,152,158,49,64,14,212,15,157,58,51,59,99,13,210,160 }))
				{
					AddWayNode(ways, 3);
					ParseIntoPart(ways);
					merged.AddFrom(ways);
				}
				ways.MoveFrom(merged);
				return;
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Optional step on 32 or 31 into ParseSignSuffix. That method's alternatives are exactly 31
	/// and 32, so this check admits the same tokens it can handle.
	/// </summary>
	protected void ParseUnaryOperatorTail(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			if (CheckLAToken(ways, new int[] {
				32,31 }))
			{
				AddWayNode(ways, 1);
				ParseSignSuffix(ways);
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// A choice of token 31 as branch 0 or token 32 as branch 1.
	/// </summary>
	protected void ParseSignSuffix(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.MoveFrom(ways);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[] {
					31 }))
				{
					AddWayNode(ways, 0);
					Expect(ways, 31);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[] {
					32 }))
				{
					AddWayNode(ways, 1);
					Expect(ways, 32);
					merged.AddFrom(ways);
				}
				ways.MoveFrom(merged);
				return;
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// A choice between token 39, which leads into ParseAssignment with no Expect, and a group that
	/// requires 27, then ParseJoinCondition, then 28.
	/// </summary>
	protected void ParseParenthesizedOrAccess(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.MoveFrom(ways);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[] {
					39 }))
				{
					AddWayNode(ways, 0);
					ParseAssignment(ways);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[] {
					27 }))
				{
					AddWayNode(ways, 1);
					Expect(ways, 27);
					ParseJoinCondition(ways);
					Expect(ways, 28);
					merged.AddFrom(ways);
				}
				ways.MoveFrom(merged);
				return;
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Optional step on token 144 into ParseNamedItem; the token is not expected here.
	/// </summary>
	protected void ParseCastSuffix(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			if (CheckLAToken(ways, new int[] {
				144 }))
			{
				AddWayNode(ways, 1);
				ParseNamedItem(ways);
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Optional step that requires 37 and then runs ParseCombinedItem; ParseAsTail has the same
	/// shape with 38.
	/// </summary>
	protected void ParseAliasTail(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			if (CheckLAToken(ways, new int[] {
				37 }))
			{
				AddWayNode(ways, 1);
				Expect(ways, 37);
				ParseCombinedItem(ways);
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Optional step on token 45 into ParseGroupedList, with no Expect here.
	/// </summary>
	protected void ParseOrderTail(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			if (CheckLAToken(ways, new int[] {
				45 }))
			{
				AddWayNode(ways, 1);
				ParseGroupedList(ways);
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Optional step that requires 38 and then runs ParseCombinedItem.
	/// </summary>
	protected void ParseAsTail(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			if (CheckLAToken(ways, new int[] {
				38 }))
			{
				AddWayNode(ways, 1);
				Expect(ways, 38);
				ParseCombinedItem(ways);
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// A choice whose branch 0 is empty and is added to merged with no lookahead check; tokens 34
	/// and 40 are branches 1 and 2.
	/// </summary>
	protected void ParseJoinOperand(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.MoveFrom(ways);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				ways.CopyFrom(saved);
				// Because branch 0 is added before any check, incoming paths are carried on as
				// branch 0 even when neither 34 nor 40 follows.
				AddWayNode(ways, 0);
				merged.AddFrom(ways);
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[] {
					34 }))
				{
					AddWayNode(ways, 1);
					Expect(ways, 34);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[] {
					40 }))
				{
					AddWayNode(ways, 2);
					Expect(ways, 40);
					merged.AddFrom(ways);
				}
				ways.MoveFrom(merged);
				return;
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Optional step on 41 or 42 into ParseNotExistsTail, whose two alternatives start with exactly
	/// those tokens.
	/// </summary>
	protected void ParseExistsTail(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			if (CheckLAToken(ways, new int[] {
				41,42 }))
			{
				AddWayNode(ways, 1);
				ParseNotExistsTail(ways);
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// A choice between 41 alone and 42 followed by ParseValue and the optional ParseIsNotTail.
	/// </summary>
	protected void ParseNotExistsTail(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.MoveFrom(ways);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[] {
					41 }))
				{
					AddWayNode(ways, 0);
					Expect(ways, 41);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[] {
					42 }))
				{
					AddWayNode(ways, 1);
					Expect(ways, 42);
					ParseValue(ways);
					ParseIsNotTail(ways);
					merged.AddFrom(ways);
				}
				ways.MoveFrom(merged);
				return;
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Optional sequence 43, 44, then ParseValue, with the skip copy marked 0.
	/// </summary>
	protected void ParseIsNotTail(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			if (CheckLAToken(ways, new int[] {
				43 }))
			{
				AddWayNode(ways, 1);
				Expect(ways, 43);
				Expect(ways, 44);
				ParseValue(ways);
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Optional step into ParseCombinedClauses, taken when the lookahead is in the large set;
	/// nothing is expected here.
	/// </summary>
	protected void ParseExpressionTail(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			if (CheckLAToken(ways, new int[] {
				165,101,164,70,13,161,5,47,134,105,100,66,57,156,155,148,60,94,50,65,4,55,54,131,76,162,103,166,141,174,53,106,52,6,163,63,153,12,159,17,147,16,75,68,67,211,152,158,49,64,14,212,15,157,58,51,59,99,69,210,27,160 }))
			{
				AddWayNode(ways, 1);
				ParseCombinedClauses(ways);
			}
			ways.AddFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// A repetition where each round requires token 71 and then runs ParseCallArguments.
	/// </summary>
	protected void ParseGroupList(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			do
			{
				if (CheckLAToken(ways, new int[] {
					71 }))
				{
					AddWayNode(ways, 1);
					Expect(ways, 71);
					ParseCallArguments(ways);
					ListAddWithWayNode(saved, ways, 0);
				}

			} while (ways.Count != 0);
			ways.MoveFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// A repetition where each round requires token 25 and then runs ParseValue; the final MoveFrom
	/// leaves only exit paths in ways.
	/// </summary>
	protected void ParseFilterList(CyviNix.SyveVio.WayPointList ways)
	{
		if (ways.Count == 0)
			return;
		CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(ways);
			AddWayNode(saved, 0);
			do
			{
				if (CheckLAToken(ways, new int[] {
					25 }))
				{
					AddWayNode(ways, 1);
					Expect(ways, 25);
					ParseValue(ways);
					ListAddWithWayNode(saved, ways, 0);
				}

			} while (ways.Count != 0);
			ways.MoveFrom(saved);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
		}
	}
}
}
