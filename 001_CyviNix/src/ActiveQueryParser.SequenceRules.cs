/*
 * Parses a token stream by carrying a set of parse states through each rule rather than a single
 * position, so several readings can stay alive at once. The branching rules return at once on an
 * empty list and park the incoming states in pooled lists. They replay each branch from a copy of
 * those states whenever CheckLAToken accepts its lookahead, tag the branch with AddWayNode and an
 * alternative index, and merge every accepted branch back into the caller's list. Optional rules
 * keep a copy for the path that skips the part beside the path that takes it. The plain sequence
 * rules at the end call subrules and Expect in the order the input must follow.
 */
namespace CyviNix.SyveVio
{
internal partial class ActiveQueryParser : CyviNix.SyveVio.BaseParser
{
	/// <summary>
	/// Tries every single-token alternative from the same entry states and keeps the union of all
	/// branches that match. The index recorded for a branch is the token's position in the array,
	/// so a state taking token 93 is tagged AddWayNode(..., 4) and one taking 535 is tagged 17.
	/// </summary>
	protected void ParseWayPointAlternatives(CyviNix.SyveVio.WayPointList wayPoints)
	{
		// With no live states there is nothing to advance, so the rule returns before borrowing
		// any pooled lists.
		if (wayPoints.Count == 0)
		{
			return;
		}
		// Borrowed from a shared pool; the enclosing try/finally hands it back even when Expect or
		// a nested rule throws, so it must not be touched after the Put below.
		CyviNix.SyveVio.WayPointList start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			// The entry states are parked here so every branch can be replayed from them.
			start.MoveFrom(wayPoints);
			// Collects the surviving states of each accepted branch; its own try/finally returns
			// it to the pool before start is returned.
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				int[] tokens = new int[]{42, 244, 250, 410, 93, 493, 494, 525, 526, 527, 528, 529, 530, 531, 532, 533, 534, 535};
				for (int index = 0; index < tokens.Length; index++)
				{
					// Resetting before each check makes every alternative begin from the entry
					// states instead of from what the previous branch left behind.
					wayPoints.CopyFrom(start);
					if (CheckLAToken(wayPoints, new int[]{tokens[index]}))
					{
						AddWayNode(wayPoints, index);
						Expect(wayPoints, tokens[index]);
						// Branches are accumulated rather than chosen, so more than one
						// alternative can survive.
						merged.AddFrom(wayPoints);
					}
				}
				// From here on the caller sees only the merged branch results.
				wayPoints.MoveFrom(merged);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(start);
		}
	}
	
	/// <summary>
	/// Optional tail: a copy of the incoming states stands for the path that omits the tail and is
	/// tagged 0 only when the lookahead is one of the eight listed tokens. The path that takes the
	/// tail is tagged 1 and continues into ParseKeywordPair.
	/// </summary>
	protected void ParseOptionalListTail(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			// Copied rather than moved, so wayPoints still holds the entry states for the 495/496
			// check below.
			skipped.CopyFrom(wayPoints);
			if (CheckLAToken(skipped, new int[]{537, 536, 7, 6, 540, 539, 8, 538}))
			{
				AddWayNode(skipped, 0);
			}
			if (CheckLAToken(wayPoints, new int[]{495, 496}))
			{
				AddWayNode(wayPoints, 1);
				ParseKeywordPair(wayPoints);
			}
			// Both the skipping and the taking states flow on to whatever the caller parses next.
			wayPoints.AddFrom(skipped);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped);
		}
	}
	
	/// <summary>
	/// Two-way choice between 495 (node 0) and 496 (node 1), using the same replay-and-merge steps
	/// as ParseWayPointAlternatives. These are the same two tokens that ParseOptionalListTail
	/// checks before calling it.
	/// </summary>
	protected void ParseKeywordPair(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			start.MoveFrom(wayPoints);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(start);
				if (CheckLAToken(wayPoints, new int[]{495}))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 495);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(start);
				if (CheckLAToken(wayPoints, new int[]{496}))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 496);
					merged.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(merged);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(start);
		}
	}
	
	/// <summary>
	/// Three alternatives: token 230 alone (node 0), an expression through ParseLiteral (node 1),
	/// or 422, then 481, then ParseValueExpression (node 2).
	/// </summary>
	protected void ParseSelectClause2(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			start.MoveFrom(wayPoints);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(start);
				if (CheckLAToken(wayPoints, new int[]{230}))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 230);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(start);
				// Token 422 is in this set and is also the only token of alternative 2, so with
				// that lookahead both branches can pass their checks and add states to merged.
				if (CheckLAToken(wayPoints, new int[]{240, 378, 287, 547, 536, 373, 7, 108, 503, 270, 175, 106, 310, 213, 239, 529, 452, 526, 535, 422, 540, 533, 549, 548, 524, 244, 538, 226, 45, 437, 2, 520, 485, 423, 364, 327, 495, 228, 105, 93, 518, 516, 517, 522, 57, 528, 42, 3, 527, 521, 550, 494, 457, 379, 492, 15, 66, 281, 534, 543, 409, 539, 250, 156, 317, 496, 161, 531, 112, 510, 369, 196, 76, 257, 13, 544, 277, 211, 530, 280, 144, 451, 545, 5, 104, 551, 410, 504, 1, 278, 6, 397, 525, 434, 523, 114, 552, 302, 532, 183, 222, 546, 515, 154, 519, 8, 474, 107, 4, 455, 501, 493, 537, 60}))
				{
					AddWayNode(wayPoints, 1);
					ParseLiteral(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(start);
				if (CheckLAToken(wayPoints, new int[]{422}))
				{
					AddWayNode(wayPoints, 2);
					Expect(wayPoints, 422);
					Expect(wayPoints, 481);
					ParseValueExpression(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(merged);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(start);
		}
	}
	
	/// <summary>
	/// Six alternatives, each keyed on one token and tagged 0 to 5 in source order. The branches
	/// for 479, 116, 192 and 254 descend into rules that again offer tokens from later in this
	/// list. For example, 116 leads through ParseWhereClauseTail to ParseOrderTerms, which offers
	/// 192, 254 and 375 once more.
	/// </summary>
	protected void ParseJoinOptions(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			start.MoveFrom(wayPoints);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(start);
				if (CheckLAToken(wayPoints, new int[]{479}))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 479);
					ParseFromAlias(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(start);
				if (CheckLAToken(wayPoints, new int[]{264}))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 264);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(start);
				if (CheckLAToken(wayPoints, new int[]{116}))
				{
					AddWayNode(wayPoints, 2);
					Expect(wayPoints, 116);
					ParseWhereClauseTail(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(start);
				if (CheckLAToken(wayPoints, new int[]{192}))
				{
					AddWayNode(wayPoints, 3);
					Expect(wayPoints, 192);
					ParseGroupTerms(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(start);
				if (CheckLAToken(wayPoints, new int[]{254}))
				{
					AddWayNode(wayPoints, 4);
					Expect(wayPoints, 254);
					ParseLimitTerms(wayPoints);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(start);
				if (CheckLAToken(wayPoints, new int[]{375}))
				{
					AddWayNode(wayPoints, 5);
					Expect(wayPoints, 375);
					merged.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(merged);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(start);
		}
	}
	
	/// <summary>
	/// Optional 427-then-264 pair: the skip path is always tagged 0 on a copy, the taken path is
	/// tagged 1, and both are handed back.
	/// </summary>
	protected void ParseFromAlias(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(wayPoints);
			// Tagging the copy before the check records the skip even when the lookahead would
			// also allow the pair.
			AddWayNode(skipped, 0);
			if (CheckLAToken(wayPoints, new int[]{427}))
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 427);
				Expect(wayPoints, 264);
			}
			wayPoints.AddFrom(skipped);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped);
		}
	}
	
	/// <summary>
	/// Same optional shape as ParseFromAlias, but after 427 it hands over to ParseOrderTerms
	/// instead of expecting a fixed token.
	/// </summary>
	protected void ParseWhereClauseTail(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(wayPoints);
			AddWayNode(skipped, 0);
			if (CheckLAToken(wayPoints, new int[]{427}))
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 427);
				ParseOrderTerms(wayPoints);
			}
			wayPoints.AddFrom(skipped);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped);
		}
	}
	
	/// <summary>
	/// Offers 192, 254 or 375, tagged 0, 1 and 2. Unlike the matching branches of ParseJoinOptions,
	/// each one expects only its single token and goes no deeper.
	/// </summary>
	protected void ParseOrderTerms(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			start.MoveFrom(wayPoints);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(start);
				if (CheckLAToken(wayPoints, new int[]{192}))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 192);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(start);
				if (CheckLAToken(wayPoints, new int[]{254}))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 254);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(start);
				if (CheckLAToken(wayPoints, new int[]{375}))
				{
					AddWayNode(wayPoints, 2);
					Expect(wayPoints, 375);
					merged.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(merged);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(start);
		}
	}
	
	/// <summary>
	/// After 427 it continues into ParseHavingTerms, which offers only 254 and 375, so each nesting
	/// level leaves fewer tokens to choose from.
	/// </summary>
	protected void ParseGroupTerms(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(wayPoints);
			AddWayNode(skipped, 0);
			if (CheckLAToken(wayPoints, new int[]{427}))
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 427);
				ParseHavingTerms(wayPoints);
			}
			wayPoints.AddFrom(skipped);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped);
		}
	}
	
	/// <summary>
	/// Two-way choice: 254 (node 0) or 375 (node 1).
	/// </summary>
	protected void ParseHavingTerms(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			start.MoveFrom(wayPoints);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(start);
				if (CheckLAToken(wayPoints, new int[]{254}))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 254);
					merged.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(start);
				if (CheckLAToken(wayPoints, new int[]{375}))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 375);
					merged.AddFrom(wayPoints);
				}
				wayPoints.MoveFrom(merged);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(start);
		}
	}
	
	/// <summary>
	/// Optional 427 followed by 375; the skip path is tagged 0 and the taken path 1, as in
	/// ParseFromAlias.
	/// </summary>
	protected void ParseLimitTerms(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(wayPoints);
			AddWayNode(skipped, 0);
			if (CheckLAToken(wayPoints, new int[]{427}))
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 427);
				Expect(wayPoints, 375);
			}
			wayPoints.AddFrom(skipped);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped);
		}
	}
	
	/// <summary>
	/// From here on the rules are plain sequences. Each call advances the whole state list, so the
	/// call order is the order the tokens must appear in the input, and reordering the calls
	/// changes what is accepted.
	/// </summary>
	public void ParseStatementBody(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseRepeatedClauses(wayPoints);
		ParseOptional484(wayPoints);
	}
	
	public void ParseRepeatedClauses(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseOptional485ThenOptional475(wayPoints);
		ParseColumnList(wayPoints);
		ParseOptional297(wayPoints);
		ParseOptionalExpect484(wayPoints);
	}
	
	public void ParseIdentifierList(CyviNix.SyveVio.WayPointList wayPoints)
	{
		// Token 475 is mandatory here, ahead of the optional part and the table reference.
		Expect(wayPoints, 475);
		ParseOptionalSet330(wayPoints);
		ParseTableReference(wayPoints);
		ParseRepeatedTerm10(wayPoints);
	}
	
	public void ParseColumnList(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseExpressionHead(wayPoints);
		ParseRepeatedAlternatives(wayPoints);
	}
	
	public void ParseSetClause(CyviNix.SyveVio.WayPointList wayPoints)
	{
		Expect(wayPoints, 297);
		Expect(wayPoints, 52);
		ParseOperandList(wayPoints);
		ParseRepeatedTerm10Any(wayPoints);
	}
	
	/// <summary>
	/// ParseOptional30Then485 runs before the mandatory 30 and 485, and 486 must follow
	/// ParseFunctionCall.
	/// </summary>
	public void ParseTableReference(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseBasicTerm(wayPoints);
		ParseOptional30Then485(wayPoints);
		Expect(wayPoints, 30);
		Expect(wayPoints, 485);
		ParseFunctionCall(wayPoints);
		Expect(wayPoints, 486);
	}
	
	public void ParseValueList(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseSourceTail(wayPoints);
		ParseRepeatedTerm10Value(wayPoints);
	}
	
	public void ParseSourceTail(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseBasicTerm(wayPoints);
	}
	
	/// <summary>
	/// Shared entry used by ParseSourceTail, ParseTableReference, ParseLikeTail, ParseIsTail and
	/// ParseFrameTail, so changing its alternatives affects all of them.
	/// </summary>
	public void ParseBasicTerm(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseAlternatives3_4_5Group(wayPoints);
	}
	
	public void ParseFunctionCall(CyviNix.SyveVio.WayPointList wayPoints)
	{
		// ParseColumnList is also the second step of ParseRepeatedClauses, so the same grammar is
		// reused at both places.
		ParseColumnList(wayPoints);
		ParseOptional297Alt(wayPoints);
	}
	
	public void ParseOperandList(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseLiteral(wayPoints);
		ParseOptional126Or31(wayPoints);
		ParseOptional487(wayPoints);
	}
	
	/// <summary>
	/// Entry to the chain ParseLiteral, ParseAdditive, ParseMultiplicative, ParseConcatenation,
	/// ParseNegatedPredicate. ParseSelectClause2, ParseOperandList, ParseParenthesized,
	/// ParseCollateTail and ParseCteTail all enter the expression grammar here.
	/// </summary>
	public void ParseLiteral(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseAdditive(wayPoints);
	}
	
	public void ParseExpressionHead(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseAlternatives376_377_485(wayPoints);
	}
	
	public void ParseConditionChain(CyviNix.SyveVio.WayPointList wayPoints)
	{
		// The five optional parts after the unary expression are checked in this fixed order.
		ParseUnaryExpression(wayPoints);
		ParseOptional172(wayPoints);
		ParseOptional472(wayPoints);
		ParseOptional181(wayPoints);
		ParseOptional190(wayPoints);
		ParseOptional321(wayPoints);
	}
	
	public void ParseUnaryExpression(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseAlternatives377_376(wayPoints);
		ParseAlternatives23_130(wayPoints);
		ParseOptional428(wayPoints);
		ParseComparison(wayPoints);
	}
	
	public void ParseCastTail(CyviNix.SyveVio.WayPointList wayPoints)
	{
		Expect(wayPoints, 172);
		ParseOptionalSetClause(wayPoints);
	}
	
	public void ParseParenthesized(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseLiteral(wayPoints);
	}
	
	public void ParseInClause(CyviNix.SyveVio.WayPointList wayPoints)
	{
		Expect(wayPoints, 181);
		Expect(wayPoints, 52);
		ParseBracketedGroup(wayPoints);
	}
	
	public void ParseComparison(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseOptionalFilterClause(wayPoints);
	}
	
	public void ParseBetweenTail(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseAlternativeGroup(wayPoints);
	}
	
	public void ParseLikeTail(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseTerminatedClause(wayPoints);
		ParseBasicTerm(wayPoints);
	}
	
	public void ParseNullTest(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseSortOrder(wayPoints);
		ParseRepeatedTerms(wayPoints);
	}
	
	public void ParseSortOrder(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseKeywordAlternatives(wayPoints);
	}
	
	public void ParseExistsTail(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseWayTerms(wayPoints);
	}
	
	public void ParseIsTail(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseOptionalKeywordClause(wayPoints);
		ParseBasicTerm(wayPoints);
	}
	
	public void ParseCaseTail(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseQueryTerm(wayPoints);
	}
	
	public void ParseCollateTail(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseLiteral(wayPoints);
		ParseCommaDelimitedValues(wayPoints);
	}
	
	public void ParseAdditive(CyviNix.SyveVio.WayPointList wayPoints)
	{
		// Each level first parses its tighter operand, then its own repeated items.
		ParseMultiplicative(wayPoints);
		ParseRepeatedKeywordItems(wayPoints);
	}
	
	public void ParseMultiplicative(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseConcatenation(wayPoints);
		ParseRepeatedTokenItems(wayPoints);
	}
	
	public void ParseConcatenation(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseNegatedPredicate(wayPoints);
	}
	
	public void ParseBitwiseOperand(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParsePredicate(wayPoints);
	}
	
	public void ParseSubquery(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseSignedOperand2(wayPoints);
		ParseComparisonChain(wayPoints);
		ParseParenthesizedGroups(wayPoints);
	}
	
	public void ParseAliasedTable(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseReservedWordAlternatives(wayPoints);
	}
	
	public void ParseJoinCondition(CyviNix.SyveVio.WayPointList wayPoints)
	{
		// Token 485 precedes and 486 follows the operand alternatives. The same 485/486 pair
		// surrounds the nested calls in ParseNestedSelect, ParseUnionTail, ParseCteTail and
		// ParseTableReference.
		ParseSimpleTermAlternatives(wayPoints);
		Expect(wayPoints, 485);
		ParseOperandAlternatives(wayPoints);
		Expect(wayPoints, 486);
	}
	
	public void ParseSignedOperand2(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParsePrimaryOperand(wayPoints);
		ParseSuffixChain(wayPoints);
	}
	
	public void ParseWindowTail(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseSelectPrimary(wayPoints);
	}
	
	public void ParsePrimaryOperand(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseQualifiedOperands(wayPoints);
	}
	
	public void ParseNamedArgument(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseExpressionList(wayPoints);
	}
	
	public void ParseOverClause(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseJoinOperand(wayPoints);
	}
	
	public void ParseFrameTail(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseParenthesizedGroup(wayPoints);
		ParseBasicTerm(wayPoints);
	}
	
	public void ParseNestedSelect(CyviNix.SyveVio.WayPointList wayPoints)
	{
		ParseCondition(wayPoints);
		Expect(wayPoints, 485);
		ParseSelectClause(wayPoints);
		Expect(wayPoints, 486);
	}
	
	public void ParseUnionTail(CyviNix.SyveVio.WayPointList wayPoints)
	{
		// Starts with a full ParseNestedSelect, so the input carries two 485…486 groups, the
		// second introduced by 301.
		ParseNestedSelect(wayPoints);
		Expect(wayPoints, 301);
		Expect(wayPoints, 485);
		ParseLimitClause(wayPoints);
		ParseWhereClause(wayPoints);
		Expect(wayPoints, 486);
	}
	
	public void ParseNullsOrdering(CyviNix.SyveVio.WayPointList wayPoints)
	{
		// Token 57 opens the sequence and 143 ends it, with the optional else part between them.
		Expect(wayPoints, 57);
		ParseCaseExpression(wayPoints);
		ParseOptionalElse(wayPoints);
		Expect(wayPoints, 143);
	}
	
	public void ParseCteTail(CyviNix.SyveVio.WayPointList wayPoints)
	{
		// Tokens 60 and 485 come first, 30 separates the literal from ParseWindowTail, and 486
		// ends the sequence.
		Expect(wayPoints, 60);
		Expect(wayPoints, 485);
		ParseLiteral(wayPoints);
		Expect(wayPoints, 30);
		ParseWindowTail(wayPoints);
		Expect(wayPoints, 486);
	}
	
	public void ParseTrailingOptions(CyviNix.SyveVio.WayPointList wayPoints)
	{
		// Delegates entirely to ParseQueryExpression.
		ParseQueryExpression(wayPoints);
	}
	
}
}
