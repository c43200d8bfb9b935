/*
 * Parses a group of grammar rules by tracking a whole set of candidate parse positions at once:
 * each method takes a WayPointList, extends or narrows it, and hands the surviving candidates back
 * through the same list. Rules with alternatives park the incoming waypoints in a pooled list,
 * replay each branch from a fresh copy and merge every branch that matched, so several branches
 * can survive side by side. Optional and repeated rules merge a skipped copy with the taken path.
 * Branches are picked by testing lookahead against the static tag arrays at the end, and
 * AddWayNode records which branch or path was followed, by index.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class QueryParser2 : BaseParser
{
	/// <summary>
	/// Ten-way choice, with each branch marked by its index 0 to 9 and consuming one token. Nine
	/// branches Expect exactly the code held in their single-entry tag array, so tag3 {150} leads
	/// to Expect(list, 150). Branch 3 instead hands its code 7 to ParseNameToken. Because every
	/// branch restarts from tlist, waypoints from several matching branches can all end up in the
	/// result.
	/// </summary>
	protected void ParseKeywordAlternatives2(WayPointList list)
	{
		// An empty list means no candidate survived the earlier steps, so there is nothing to
		// extend and no pooled list is taken.
		if (0 == list.Count)
			return;

		WayPointList tlist = WayPointListCache.Get();
		try
		{
			// tlist keeps the starting waypoints so every branch below can restart from the same
			// point, whatever the previous branch did to list.
			tlist.MoveFrom(list);
			// rlist gathers the output of each branch whose lookahead check passed.
			WayPointList rlist = WayPointListCache.Get();
			try
			{
				// Resetting list from tlist before each check is what keeps the branches
				// independent; without it a branch would start from the positions the previous
				// branch left behind.
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag1))
				{
					AddWayNode(list, 0);
					Expect(list, 1);
					rlist.AddFrom(list);
				}
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag2))
				{
					AddWayNode(list, 1);
					Expect(list, 2);
					rlist.AddFrom(list);
				}
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag3))
				{
					AddWayNode(list, 2);
					Expect(list, 150);
					rlist.AddFrom(list);
				}
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag4))
				{
					AddWayNode(list, 3);
					ParseNameToken(list);
					rlist.AddFrom(list);
				}
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag5))
				{
					AddWayNode(list, 4);
					Expect(list, 6);
					rlist.AddFrom(list);
				}
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag6))
				{
					AddWayNode(list, 5);
					Expect(list, 3);
					rlist.AddFrom(list);
				}
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag7))
				{
					AddWayNode(list, 6);
					Expect(list, 63);
					rlist.AddFrom(list);
				}
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag8))
				{
					AddWayNode(list, 7);
					Expect(list, 64);
					rlist.AddFrom(list);
				}
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag9))
				{
					AddWayNode(list, 8);
					Expect(list, 190);
					rlist.AddFrom(list);
				}
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag10))
				{
					AddWayNode(list, 9);
					Expect(list, 201);
					rlist.AddFrom(list);
				}
				// Hands the merged results of all matched branches back through list; if no branch
				// matched, rlist has nothing to hand back.
				list.MoveFrom(rlist);
			}
			finally
			{
				// Pooled lists go back to WayPointListCache in reverse order of taking, even when
				// a nested parse throws.
				WayPointListCache.Put(rlist);
			}
		}
		finally
		{
			WayPointListCache.Put(tlist);
		}
	}

	/// <summary>
	/// Optional group that returns both the path that skips it and the path that takes it. The
	/// taken path checks tag11, marks way node 1, then runs a nested ParseTailLevel1,
	/// ParseOperandTail and token 8. ParseTailLevel1 to ParseTailLevel3 repeat this shape one level
	/// deeper each, so at most four such groups nest through this chain.
	/// </summary>
	protected void ParseOptionalTail(WayPointList list)
	{
		if (0 == list.Count)
			return;

		WayPointList tmpList = WayPointListCache.Get();
		try
		{
			// tmpList is the skip path: a copy of the incoming waypoints, marked with way node 0
			// when CheckLAToken accepts it against tag11.
			tmpList.CopyFrom(list);
			if (CheckLAToken(tmpList, tag11))
			{
				AddWayNode(tmpList, 0);
			}
			// The taken path works on list itself, so it has to run after the copy above; in the
			// other order, the already-extended waypoints would be copied as the skip path.
			if (CheckLAToken(list, tag11))
			{
				AddWayNode(list, 1);
				ParseTailLevel1(list);
				ParseOperandTail(list);
				Expect(list, 8);
			}
			// Merges the skip path into the taken path, so the caller receives both outcomes.
			list.AddFrom(tmpList);
		}
		finally
		{
			WayPointListCache.Put(tmpList);
		}
	}

	/// <summary>
	/// Same optional shape as ParseOptionalTail, one level down, with ParseTailLevel2 as its nested
	/// group.
	/// </summary>
	protected void ParseTailLevel1(WayPointList list)
	{
		if (0 == list.Count)
			return;

		WayPointList tmpList = WayPointListCache.Get();
		try
		{
			tmpList.CopyFrom(list);
			if (CheckLAToken(tmpList, tag11))
			{
				AddWayNode(tmpList, 0);
			}
			if (CheckLAToken(list, tag11))
			{
				AddWayNode(list, 1);
				ParseTailLevel2(list);
				ParseOperandTail(list);
				Expect(list, 8);
			}
			list.AddFrom(tmpList);
		}
		finally
		{
			WayPointListCache.Put(tmpList);
		}
	}

	/// <summary>
	/// Same optional shape again, with ParseTailLevel3 as its nested group.
	/// </summary>
	protected void ParseTailLevel2(WayPointList list)
	{
		if (0 == list.Count)
			return;

		WayPointList tmpList = WayPointListCache.Get();
		try
		{
			tmpList.CopyFrom(list);
			if (CheckLAToken(tmpList, tag11))
			{
				AddWayNode(tmpList, 0);
			}
			if (CheckLAToken(list, tag11))
			{
				AddWayNode(list, 1);
				ParseTailLevel3(list);
				ParseOperandTail(list);
				Expect(list, 8);
			}
			list.AddFrom(tmpList);
		}
		finally
		{
			WayPointListCache.Put(tmpList);
		}
	}

	/// <summary>
	/// Innermost level of the chain: its taken path has only ParseOperandTail and token 8 and no
	/// further nested group, which bounds the nesting depth.
	/// </summary>
	protected void ParseTailLevel3(WayPointList list)
	{
		if (0 == list.Count)
			return;

		WayPointList tmpList = WayPointListCache.Get();
		try
		{
			tmpList.CopyFrom(list);
			if (CheckLAToken(tmpList, tag11))
			{
				AddWayNode(tmpList, 0);
			}
			if (CheckLAToken(list, tag11))
			{
				AddWayNode(list, 1);
				ParseOperandTail(list);
				Expect(list, 8);
			}
			list.AddFrom(tmpList);
		}
		finally
		{
			WayPointListCache.Put(tmpList);
		}
	}

	/// <summary>
	/// Two-way choice between a tag12 branch and a tag11 branch. The two sets share no code, and
	/// both branches are always tried from the same starting waypoints.
	/// </summary>
	protected void ParseBinaryOperands(WayPointList list)
	{
		if (0 == list.Count)
			return;

		WayPointList tlist = WayPointListCache.Get();
		try
		{
			tlist.MoveFrom(list);
			WayPointList rlist = WayPointListCache.Get();
			try
			{
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag12))
				{
					AddWayNode(list, 0);
					ParseFirstKeywordOptional(list);
					rlist.AddFrom(list);
				}
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag11))
				{
					AddWayNode(list, 1);
					ParseExtractExpression(list);
					rlist.AddFrom(list);
				}
				list.MoveFrom(rlist);
			}
			finally
			{
				WayPointListCache.Put(rlist);
			}
		}
		finally
		{
			WayPointListCache.Put(tlist);
		}
	}

	/// <summary>
	/// Branch 0 is the single token 242. Branch 1 is ParseValueExpression followed by
	/// ParseCastTerm, and its set tag14 is exactly tag15 plus the two codes of tag16, the two sets
	/// ParseValueExpression tests.
	/// </summary>
	protected void ParseCompoundTerm(WayPointList list)
	{
		if (0 == list.Count)
			return;

		WayPointList tlist = WayPointListCache.Get();
		try
		{
			tlist.MoveFrom(list);
			WayPointList rlist = WayPointListCache.Get();
			try
			{
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag13))
				{
					AddWayNode(list, 0);
					Expect(list, 242);
					rlist.AddFrom(list);
				}
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag14))
				{
					AddWayNode(list, 1);
					ParseValueExpression(list);
					ParseCastTerm(list);
					rlist.AddFrom(list);
				}
				list.MoveFrom(rlist);
			}
			finally
			{
				WayPointListCache.Put(rlist);
			}
		}
		finally
		{
			WayPointListCache.Put(tlist);
		}
	}

	/// <summary>
	/// Optional ParseOffsetSuffix. The skip copy is checked against tag15 and the taken path
	/// against tag16, which holds the codes 18 and 81 that ParseOffsetSuffix branches on.
	/// </summary>
	protected void ParseValueExpression(WayPointList list)
	{
		if (0 == list.Count)
			return;

		WayPointList tmpList = WayPointListCache.Get();
		try
		{
			tmpList.CopyFrom(list);
			if (CheckLAToken(tmpList, tag15))
			{
				AddWayNode(tmpList, 0);
			}
			if (CheckLAToken(list, tag16))
			{
				AddWayNode(list, 1);
				ParseOffsetSuffix(list);
			}
			list.AddFrom(tmpList);
		}
		finally
		{
			WayPointListCache.Put(tmpList);
		}
	}

	/// <summary>
	/// Consumes token 18 as branch 0 or token 81 as branch 1.
	/// </summary>
	protected void ParseOffsetSuffix(WayPointList list)
	{
		if (0 == list.Count)
			return;

		WayPointList tlist = WayPointListCache.Get();
		try
		{
			tlist.MoveFrom(list);
			WayPointList rlist = WayPointListCache.Get();
			try
			{
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag17))
				{
					AddWayNode(list, 0);
					Expect(list, 18);
					rlist.AddFrom(list);
				}
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag18))
				{
					AddWayNode(list, 1);
					Expect(list, 81);
					rlist.AddFrom(list);
				}
				list.MoveFrom(rlist);
			}
			finally
			{
				WayPointListCache.Put(rlist);
			}
		}
		finally
		{
			WayPointListCache.Put(tlist);
		}
	}

	/// <summary>
	/// Branch 0 reads item, 229, item, 204, item, then zero or more further groups of 229, item,
	/// 204, item through ParseRepeatedPairs. Branch 1 starts directly with 229, uses ParseOrderTail
	/// in place of the group's first item, and repeats through ParseRepeatedPairsAlternate.
	/// </summary>
	protected void ParseSpecifiedClauses(WayPointList list)
	{
		if (0 == list.Count)
			return;

		WayPointList tlist = WayPointListCache.Get();
		try
		{
			tlist.MoveFrom(list);
			WayPointList rlist = WayPointListCache.Get();
			try
			{
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag19))
				{
					AddWayNode(list, 0);
					ParseListItem(list);
					Expect(list, 229);
					ParseListItem(list);
					Expect(list, 204);
					ParseListItem(list);
					ParseRepeatedPairs(list);
					rlist.AddFrom(list);
				}
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag20))
				{
					AddWayNode(list, 1);
					Expect(list, 229);
					ParseOrderTail(list);
					Expect(list, 204);
					ParseListItem(list);
					ParseRepeatedPairsAlternate(list);
					rlist.AddFrom(list);
				}
				list.MoveFrom(rlist);
			}
			finally
			{
				WayPointListCache.Put(rlist);
			}
		}
		finally
		{
			WayPointListCache.Put(tlist);
		}
	}

	/// <summary>
	/// Zero-or-more loop. tmpList starts as the zero-repetition result, marked 0 when it passes
	/// tag21. Each pass that sees 229 parses one more group of 229, item, 204, item, and
	/// ListAddWithWayNode adds the resulting waypoints to tmpList, so the result holds every
	/// repetition count reached.
	/// </summary>
	protected void ParseRepeatedPairs(WayPointList list)
	{
		if (0 == list.Count)
			return;

		WayPointList tmpList = WayPointListCache.Get();
		try
		{
			tmpList.CopyFrom(list);
			if (CheckLAToken(tmpList, tag21))
			{
				AddWayNode(tmpList, 0);
			}
			// The loop has no other exit: it ends only once list is empty, so it relies on the
			// calls in its body leaving list empty once no further group follows.
			for (;;)
			{
				if(CheckLAToken(list, tag20))
				{
					AddWayNode(list, 1);
					Expect(list, 229);
					ParseListItem(list);
					Expect(list, 204);
					ParseListItem(list);
					ListAddWithWayNode(tmpList, list, 0);

				}
				if (0 == list.Count)
					break;
			}
			// tmpList, holding the zero-repetition copy plus each completed repetition, becomes
			// the method's result.
			list.MoveFrom(tmpList);
		}
		finally
		{
			WayPointListCache.Put(tmpList);
		}
	}

	/// <summary>
	/// Same loop as ParseRepeatedPairs, but each group reads ParseOrderTail where that method reads
	/// its first ParseListItem, matching branch 1 of ParseSpecifiedClauses.
	/// </summary>
	protected void ParseRepeatedPairsAlternate(WayPointList list)
	{
		if (0 == list.Count)
			return;

		WayPointList tmpList = WayPointListCache.Get();
		try
		{
			tmpList.CopyFrom(list);
			if (CheckLAToken(tmpList, tag21))
			{
				AddWayNode(tmpList, 0);
			}
			for (;;)
			{
				if(CheckLAToken(list, tag20))
				{
					AddWayNode(list, 1);
					Expect(list, 229);
					ParseOrderTail(list);
					Expect(list, 204);
					ParseListItem(list);
					ListAddWithWayNode(tmpList, list, 0);

				}
				if (0 == list.Count)
					break;
			}
			list.MoveFrom(tmpList);
		}
		finally
		{
			WayPointListCache.Put(tmpList);
		}
	}

	/// <summary>
	/// Optional group of token 85 followed by an item. The skip copy is tested against tag22 (86)
	/// while the taken path needs tag23 (85), and tag21, used by the repeat loops, is the union of
	/// the two.
	/// </summary>
	protected void ParseOptionalSecondaryToken(WayPointList list)
	{
		if (0 == list.Count)
			return;

		WayPointList tmpList = WayPointListCache.Get();
		try
		{
			tmpList.CopyFrom(list);
			if (CheckLAToken(tmpList, tag22))
			{
				AddWayNode(tmpList, 0);
			}
			if (CheckLAToken(list, tag23))
			{
				AddWayNode(list, 1);
				Expect(list, 85);
				ParseListItem(list);
			}
			list.AddFrom(tmpList);
		}
		finally
		{
			WayPointListCache.Put(tmpList);
		}
	}

	/// <summary>
	/// Optional group of token 100 followed by an item. The skip copy is marked 0 only when it
	/// passes tag24, which holds 241.
	/// </summary>
	protected void ParseOptionalPrefixedToken(WayPointList list)
	{
		if (0 == list.Count)
			return;

		WayPointList tmpList = WayPointListCache.Get();
		try
		{
			tmpList.CopyFrom(list);
			if (CheckLAToken(tmpList, tag24))
			{
				AddWayNode(tmpList, 0);
			}
			if (CheckLAToken(list, tag25))
			{
				AddWayNode(list, 1);
				Expect(list, 100);
				ParseListItem(list);
			}
			list.AddFrom(tmpList);
		}
		finally
		{
			WayPointListCache.Put(tmpList);
		}
	}

	/// <summary>
	/// tag26 holds the same six codes as tag28 and tag29 together, the two sets
	/// ParseDirectionKeyword chooses between. tag27 holds the codes of tag30 and tag31 from
	/// ParseSortDirection.
	/// </summary>
	protected void ParseJoinAlternatives(WayPointList list)
	{
		if (0 == list.Count)
			return;

		WayPointList tlist = WayPointListCache.Get();
		try
		{
			tlist.MoveFrom(list);
			WayPointList rlist = WayPointListCache.Get();
			try
			{
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag26))
				{
					AddWayNode(list, 0);
					ParseWhenClause(list);
					rlist.AddFrom(list);
				}
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag27))
				{
					AddWayNode(list, 1);
					ParseThenClause(list);
					rlist.AddFrom(list);
				}
				list.MoveFrom(rlist);
			}
			finally
			{
				WayPointListCache.Put(rlist);
			}
		}
		finally
		{
			WayPointListCache.Put(tlist);
		}
	}

	/// <summary>
	/// Branch 0 takes any of the five codes in tag28 and continues with ParseElseClause; branch 1
	/// consumes token 186.
	/// </summary>
	protected void ParseDirectionKeyword(WayPointList list)
	{
		if (0 == list.Count)
			return;

		WayPointList tlist = WayPointListCache.Get();
		try
		{
			tlist.MoveFrom(list);
			WayPointList rlist = WayPointListCache.Get();
			try
			{
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag28))
				{
					AddWayNode(list, 0);
					ParseElseClause(list);
					rlist.AddFrom(list);
				}
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag29))
				{
					AddWayNode(list, 1);
					Expect(list, 186);
					rlist.AddFrom(list);
				}
				list.MoveFrom(rlist);
			}
			finally
			{
				WayPointListCache.Put(rlist);
			}
		}
		finally
		{
			WayPointListCache.Put(tlist);
		}
	}

	/// <summary>
	/// Consumes 207 as branch 0 or 208 as branch 1.
	/// </summary>
	protected void ParseSortDirection(WayPointList list)
	{
		if (0 == list.Count)
			return;

		WayPointList tlist = WayPointListCache.Get();
		try
		{
			tlist.MoveFrom(list);
			WayPointList rlist = WayPointListCache.Get();
			try
			{
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag30))
				{
					AddWayNode(list, 0);
					Expect(list, 207);
					rlist.AddFrom(list);
				}
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag31))
				{
					AddWayNode(list, 1);
					Expect(list, 208);
					rlist.AddFrom(list);
				}
				list.MoveFrom(rlist);
			}
			finally
			{
				WayPointListCache.Put(rlist);
			}
		}
		finally
		{
			WayPointListCache.Put(tlist);
		}
	}

	/// <summary>
	/// Five single-token branches, each expecting the one code its tag array holds, with the branch
	/// index 0 to 4 recording which one matched. tag28 is exactly these five codes.
	/// </summary>
	protected void ParseComparisonOperator(WayPointList list)
	{
		if (0 == list.Count)
			return;

		WayPointList tlist = WayPointListCache.Get();
		try
		{
			tlist.MoveFrom(list);
			WayPointList rlist = WayPointListCache.Get();
			try
			{
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag32))
				{
					AddWayNode(list, 0);
					Expect(list, 235);
					rlist.AddFrom(list);
				}
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag33))
				{
					AddWayNode(list, 1);
					Expect(list, 142);
					rlist.AddFrom(list);
				}
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag34))
				{
					AddWayNode(list, 2);
					Expect(list, 67);
					rlist.AddFrom(list);
				}
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag35))
				{
					AddWayNode(list, 3);
					Expect(list, 112);
					rlist.AddFrom(list);
				}
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag36))
				{
					AddWayNode(list, 4);
					Expect(list, 140);
					rlist.AddFrom(list);
				}
				list.MoveFrom(rlist);
			}
			finally
			{
				WayPointListCache.Put(rlist);
			}
		}
		finally
		{
			WayPointListCache.Put(tlist);
		}
	}

	/// <summary>
	/// Zero or more repetitions of the group that starts on tag11 and runs ParseOperandTail then
	/// token 8, the same group as the body of ParseTailLevel3. Repetitions are collected in tmpList
	/// as in ParseRepeatedPairs.
	/// </summary>
	protected void ParseRepeatedIdentifiers(WayPointList list)
	{
		if (0 == list.Count)
			return;

		WayPointList tmpList = WayPointListCache.Get();
		try
		{
			tmpList.CopyFrom(list);
			if (CheckLAToken(tmpList, tag11))
			{
				AddWayNode(tmpList, 0);
			}
			for (;;)
			{
				if(CheckLAToken(list, tag11))
				{
					AddWayNode(list, 1);
					ParseOperandTail(list);
					Expect(list, 8);
					ListAddWithWayNode(tmpList, list, 0);

				}
				if (0 == list.Count)
					break;
			}
			list.MoveFrom(tmpList);
		}
		finally
		{
			WayPointListCache.Put(tmpList);
		}
	}

	/// <summary>
	/// tag11 leads to ParseCoalesceExpression and tag37 leads to ParseLiteralOrFunctionCall. tag37
	/// is the union of that method's five branch sets, tag38 to tag42, and it shares no code with
	/// tag11.
	/// </summary>
	protected void ParseFunctionOrIdentifier(WayPointList list)
	{
		if (0 == list.Count)
			return;

		WayPointList tlist = WayPointListCache.Get();
		try
		{
			tlist.MoveFrom(list);
			WayPointList rlist = WayPointListCache.Get();
			try
			{
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag11))
				{
					AddWayNode(list, 0);
					ParseCoalesceExpression(list);
					rlist.AddFrom(list);
				}
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag37))
				{
					AddWayNode(list, 1);
					ParseLiteralOrFunctionCall(list);
					rlist.AddFrom(list);
				}
				list.MoveFrom(rlist);
			}
			finally
			{
				WayPointListCache.Put(rlist);
			}
		}
		finally
		{
			WayPointListCache.Put(tlist);
		}
	}

	/// <summary>
	/// Five branches with disjoint lookahead sets. Branches 1 to 3 add a bracketed suffix rule
	/// after their main rule, and branch 3 adds a further ParseJoinKeywordSuffix. Branch 4 consumes
	/// 125 before ParseJoinTargetAlternatives.
	/// </summary>
	protected void ParseLiteralOrFunctionCall(WayPointList list)
	{
		if (0 == list.Count)
			return;

		WayPointList tlist = WayPointListCache.Get();
		try
		{
			tlist.MoveFrom(list);
			WayPointList rlist = WayPointListCache.Get();
			try
			{
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag38))
				{
					AddWayNode(list, 0);
					ParseLeadingKeywordAlternatives(list);
					rlist.AddFrom(list);
				}
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag39))
				{
					AddWayNode(list, 1);
					ParseSelectItemAlternatives(list);
					ParseBracketedSuffix(list);
					rlist.AddFrom(list);
				}
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag40))
				{
					AddWayNode(list, 2);
					ParseOrderDirectionAlternatives(list);
					ParseBracketedSuffixWithNested(list);
					rlist.AddFrom(list);
				}
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag41))
				{
					AddWayNode(list, 3);
					ParseRangeAlternatives(list);
					ParseBracketedSuffixVariantA(list);
					ParseJoinKeywordSuffix(list);
					rlist.AddFrom(list);
				}
				list.CopyFrom(tlist);
				if(CheckLAToken(list, tag42))
				{
					AddWayNode(list, 4);
					Expect(list, 125);
					ParseJoinTargetAlternatives(list);
					rlist.AddFrom(list);
				}
				list.MoveFrom(rlist);
			}
			finally
			{
				WayPointListCache.Put(rlist);
			}
		}
		finally
		{
			WayPointListCache.Put(tlist);
		}
	}

    /// <summary>
    /// Lookahead sets for CheckLAToken, each holding token codes. Every single-code array is paired
    /// with an Expect of that same code, except tag4, whose code goes to ParseNameToken.
    /// </summary>
    private static readonly int[] tag1 = {1};
    private static readonly int[] tag2 = {2};
    private static readonly int[] tag3 = {150};
    private static readonly int[] tag4 = {7};
    private static readonly int[] tag5 = {6};
    private static readonly int[] tag6 = {3};
    private static readonly int[] tag7 = {63};
    private static readonly int[] tag8 = {64};
    private static readonly int[] tag9 = {190};
    private static readonly int[] tag10 = {201};
    /// <summary>
    /// tag11 is shared by the tail chain, ParseBinaryOperands, ParseRepeatedIdentifiers and
    /// ParseFunctionOrIdentifier, so editing it changes all of them.
    /// </summary>
    private static readonly int[] tag11 = {13, 215, 10, 4, 12, 11, 14, 96, 5};
    private static readonly int[] tag12 = {166, 212, 56, 42, 200, 95, 153, 62, 214, 46, 63, 43, 138, 220, 151, 32};
    private static readonly int[] tag13 = {242};
    private static readonly int[] tag14 = {56, 5, 151, 252, 212, 38, 63, 32, 81, 200, 43, 96, 10, 245, 64, 1, 241, 13, 250, 46, 37, 11, 12, 246, 95, 18, 190, 214, 251, 4, 215, 150, 7, 2, 166, 3, 240, 14, 201, 153, 138, 42, 6, 62, 220};
    private static readonly int[] tag15 = {56, 5, 151, 252, 38, 63, 32, 200, 43, 96, 10, 245, 64, 1, 241, 13, 250, 46, 37, 11, 12, 246, 95, 212, 190, 214, 251, 4, 215, 150, 7, 2, 166, 3, 240, 14, 201, 153, 138, 42, 6, 62, 220};
    private static readonly int[] tag16 = {18, 81};
    private static readonly int[] tag17 = {18};
    private static readonly int[] tag18 = {81};
    /// <summary>
    /// tag19 holds the codes of tag15 except 241.
    /// </summary>
    private static readonly int[] tag19 = {56, 5, 151, 252, 38, 63, 32, 200, 43, 96, 10, 245, 64, 1, 13, 250, 46, 37, 11, 12, 246, 95, 212, 190, 214, 251, 4, 215, 150, 7, 2, 166, 3, 240, 14, 201, 153, 138, 42, 6, 62, 220};
    private static readonly int[] tag20 = {229};
    private static readonly int[] tag21 = {86, 85};
    private static readonly int[] tag22 = {86};
    private static readonly int[] tag23 = {85};
    private static readonly int[] tag24 = {241};
    private static readonly int[] tag25 = {100};
    private static readonly int[] tag26 = {235, 67, 186, 142, 140, 112};
    private static readonly int[] tag27 = {208, 207};
    private static readonly int[] tag28 = {235, 67, 142, 140, 112};
    private static readonly int[] tag29 = {186};
    private static readonly int[] tag30 = {207};
    private static readonly int[] tag31 = {208};
    private static readonly int[] tag32 = {235};
    private static readonly int[] tag33 = {142};
    private static readonly int[] tag34 = {67};
    private static readonly int[] tag35 = {112};
    private static readonly int[] tag36 = {140};
    /// <summary>
    /// tag37 is the union of tag38 to tag42; editing one without the other lets the check in
    /// ParseFunctionOrIdentifier disagree with the branches of ParseLiteralOrFunctionCall.
    /// </summary>
    private static readonly int[] tag37 = {123, 70, 66, 205, 193, 83, 99, 144, 226, 146, 176, 69, 122, 152, 31, 206, 125, 40, 41};
    private static readonly int[] tag38 = {83, 176, 122, 123, 193, 66};
    private static readonly int[] tag39 = {31, 226, 99, 146, 41, 40, 144};
    private static readonly int[] tag40 = {152, 70, 69};
    private static readonly int[] tag41 = {206, 205};
    private static readonly int[] tag42 = {125};
}
