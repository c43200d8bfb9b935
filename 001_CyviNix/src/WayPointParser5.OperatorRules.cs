/*
 * Parses small grammar rules over a WayPointList of parse positions rather than a single cursor,
 * so several readings of the input move forward together. Each rule has one of three shapes. A
 * choice snapshots the positions into start, replays each alternative from that snapshot when its
 * lookahead tokens match, and gathers the results in merged. An optional part keeps a copy in
 * skipped and appends it after the taken path. A loop accumulates each round's positions in
 * collected until list runs dry. Every scratch list comes from WayPointListCache and is returned
 * in a finally block, so an exception can't strand it.
 */
namespace CyviNix.SyveVio
{
internal partial class WayPointParser5 : CyviNix.SyveVio.BaseParser
{
	/// <summary>
	/// Chooses among tokens 19, 61 and 62, tagging them 0, 1 and 2. There is no skip path despite
	/// the name: an entry whose next token is none of these is never added to merged, so it is not
	/// carried into the final list.
	/// </summary>
	protected void ParseOptionalCompareOperator(CyviNix.SyveVio.WayPointList list)
	{
		// With no positions there is nothing to extend, so the empty list goes straight back. The
		// loops further down rely on this same empty state to stop.
		if (list.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			// The snapshot is taken before any branch runs so that every alternative can begin
			// from the same positions.
			start.MoveFrom(list);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				// Each alternative is rebuilt from start, so tokens consumed by an earlier branch
				// never affect the next branch's lookahead test.
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead0 = list;
				int[] tokens0 = new int[] { 19 };
				if (CheckLAToken(lookahead0, tokens0))
				{
					AddWayNode(list, 0);
					Expect(list, 19);
					// Only branches whose lookahead matched contribute, and positions from several
					// branches can sit side by side in merged.
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead1 = list;
				int[] tokens1 = new int[] { 61 };
				if (CheckLAToken(lookahead1, tokens1))
				{
					AddWayNode(list, 1);
					Expect(list, 61);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead2 = list;
				int[] tokens2 = new int[] { 62 };
				if (CheckLAToken(lookahead2, tokens2))
				{
					AddWayNode(list, 2);
					Expect(list, 62);
					merged.AddFrom(list);
				}
				// The caller receives exactly what merged gathered; if no branch matched, that is
				// nothing.
				list.MoveFrom(merged);
			}
			finally
			{
				// Both scratch lists go back to the cache, the inner one first, whether the parse
				// finishes or throws.
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(start);
		}
	}
	/// <summary>
	/// Makes token 63 followed by a type name optional. The copy in skipped, tagged 0, stands for
	/// leaving it out; the taken path is tagged 1.
	/// </summary>
	protected void ParseOptionalTokenAfterCheck(CyviNix.SyveVio.WayPointList list)
	{
		if (list.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			// The copy is taken before CheckLAToken sees list, so the skip path keeps the
			// untouched starting positions.
			skipped.CopyFrom(list);
			AddWayNode(skipped, 0);
			CyviNix.SyveVio.WayPointList lookahead1 = list;
			int[] tokens1 = new int[] { 63 };
			if (CheckLAToken(lookahead1, tokens1))
			{
				AddWayNode(list, 1);
				Expect(list, 63);
				ParseTypeName(list);
			}
			// Both outcomes survive. If the next token is 63, list ends with the positions after
			// ParseTypeName plus the unconsumed copy from skipped.
			list.AddFrom(skipped);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped);
		}
	}
	/// <summary>
	/// Optional token 58. Unlike ParseOptionalTokenAfterCheck, the skip copy gets tag 0 only when
	/// its own lookahead is token 20; otherwise it is appended with no node added.
	/// </summary>
	protected void ParseOptionalTokenPairTwenty(CyviNix.SyveVio.WayPointList list)
	{
		if (list.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(list);
			CyviNix.SyveVio.WayPointList lookahead0 = skipped;
			int[] tokens0 = new int[] { 20 };
			if (CheckLAToken(lookahead0, tokens0))
			{
				AddWayNode(skipped, 0);
			}
			CyviNix.SyveVio.WayPointList lookahead1 = list;
			int[] tokens1 = new int[] { 58 };
			if (CheckLAToken(lookahead1, tokens1))
			{
				AddWayNode(list, 1);
				Expect(list, 58);
			}
			list.AddFrom(skipped);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped);
		}
	}
	/// <summary>
	/// Same shape as ParseOptionalTokenPairTwenty, except that the skip copy's tag depends on token
	/// 21 instead of 20.
	/// </summary>
	protected void ParseOptionalTokenPairTwentyOne(CyviNix.SyveVio.WayPointList list)
	{
		if (list.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(list);
			CyviNix.SyveVio.WayPointList lookahead0 = skipped;
			int[] tokens0 = new int[] { 21 };
			if (CheckLAToken(lookahead0, tokens0))
			{
				AddWayNode(skipped, 0);
			}
			CyviNix.SyveVio.WayPointList lookahead1 = list;
			int[] tokens1 = new int[] { 58 };
			if (CheckLAToken(lookahead1, tokens1))
			{
				AddWayNode(list, 1);
				Expect(list, 58);
			}
			list.AddFrom(skipped);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped);
		}
	}
	/// <summary>
	/// Three alternatives: token 39 leads to ParseJoinList, and two wide token sets lead to
	/// ParseColumnReference and ParseConcatenation.
	/// </summary>
	protected void ParseFunctionOperandGroup(CyviNix.SyveVio.WayPointList list)
	{
		if (list.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			start.MoveFrom(list);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead0 = list;
				int[] tokens0 = new int[] { 39 };
				if (CheckLAToken(lookahead0, tokens0))
				{
					AddWayNode(list, 0);
					ParseJoinList(list);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				// Every token in the third branch's set also appears here. For example, an entry
				// whose next token is 15 passes both tests, so ParseColumnReference and
				// ParseConcatenation both run from the same start and both results reach merged.
				if (CheckLAToken(list, new int[] { 14, 12, 18, 141, 143, 20, 7, 142, 76, 4, 60, 46, 10, 144, 21, 146, 138, 145, 98, 117, 71, 13, 58, 3, 16, 77, 64, 15, 140, 11, 75, 59, 19, 147, 80, 1, 62, 74, 61, 65, 78, 8, 6, 2, 70, 79, 17, 5 }))
				{
					AddWayNode(list, 1);
					ParseColumnReference(list);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				if (CheckLAToken(list, new int[] { 15, 14, 143, 6, 4, 117, 18, 17, 98, 5, 61, 16, 19 }))
				{
					AddWayNode(list, 2);
					ParseConcatenation(list);
					merged.AddFrom(list);
				}
				list.MoveFrom(merged);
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
	/// Branch 0 is a run of terms that starts with one of tokens 13, 11, 12, 10. Branch 1 is a type
	/// name followed by repeated multiplicative terms.
	/// </summary>
	protected void ParseAdditiveOperators(CyviNix.SyveVio.WayPointList list)
	{
		if (list.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			start.MoveFrom(list);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				list.CopyFrom(start);
				// When fStrictLogicalExpressions is set, branch 0 is never tried. None of tokens
				// 10 to 13 is in branch 1's set, so an entry starting with 11, for example,
				// matches nothing and is dropped.
				if (!fStrictLogicalExpressions && CheckLAToken(list, new int[] { 13, 11, 12, 10 }))
				{
					AddWayNode(list, 0);
					ParseCollateClause(list);
					ParseTypeName(list);
					ParseRepeatedAdditiveTerms(list);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				if (CheckLAToken(list, new int[] { 46, 75, 1, 80, 19, 71, 140, 138, 17, 16, 2, 3, 6, 18, 142, 79, 78, 14, 141, 8, 143, 15, 98, 76, 70, 4, 7, 117, 74, 60, 61, 77, 5 }))
				{
					AddWayNode(list, 1);
					ParseTypeName(list);
					ParseRepeatedMultiplicativeTerms(list);
					merged.AddFrom(list);
				}
				list.MoveFrom(merged);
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
	/// Zero or more rounds of one of tokens 13, 11, 12, 10, then a collate clause and a type name.
	/// Every exit point is kept, not just the longest.
	/// </summary>
	protected void ParseRepeatedAdditiveTerms(CyviNix.SyveVio.WayPointList list)
	{
		if (list.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			collected.CopyFrom(list);
			// This seeds collected with the incoming positions tagged 0, which is the path that
			// takes no rounds at all.
			AddWayNode(collected, 0);
			while (true)
			{
				if (CheckLAToken(list, new int[] { 13, 11, 12, 10 }))
				{
					AddWayNode(list, 1);
					ParseCollateClause(list);
					ParseTypeName(list);
					// Each finished round's positions are added to collected with tag 0. After two
					// rounds, collected therefore holds the exits after zero, one and two rounds.
					ListAddWithWayNode(collected, list, 0);
				}
				// Nothing else in the loop shrinks list, so the loop only ends when CheckLAToken
				// or the nested parses leave it with no entries.
				if (list.Count == 0)
				{
					// The caller then sees all gathered exit points in place of its original
					// positions.
					list.MoveFrom(collected);
					break;
				}
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
		}
	}
	/// <summary>
	/// Same loop as ParseRepeatedAdditiveTerms, with the same guard tokens and the same nested
	/// calls.
	/// </summary>
	protected void ParseRepeatedMultiplicativeTerms(CyviNix.SyveVio.WayPointList list)
	{
		if (list.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			collected.CopyFrom(list);
			AddWayNode(collected, 0);
			while (true)
			{
				if (CheckLAToken(list, new int[] { 13, 11, 12, 10 }))
				{
					AddWayNode(list, 1);
					ParseCollateClause(list);
					ParseTypeName(list);
					ListAddWithWayNode(collected, list, 0);
				}
				if (list.Count == 0)
				{
					list.MoveFrom(collected);
					break;
				}
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
		}
	}
	/// <summary>
	/// Four single-token alternatives, 144 to 147, tagged 0 to 3. Because the tokens differ, a
	/// given next token selects at most one branch; for example, 146 yields tag 2.
	/// </summary>
	protected void ParseComparisonKeywordGroup(CyviNix.SyveVio.WayPointList list)
	{
		if (list.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			start.MoveFrom(list);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead0 = list;
				int[] tokens0 = new int[] { 144 };
				if (CheckLAToken(lookahead0, tokens0))
				{
					AddWayNode(list, 0);
					Expect(list, 144);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead1 = list;
				int[] tokens1 = new int[] { 145 };
				if (CheckLAToken(lookahead1, tokens1))
				{
					AddWayNode(list, 1);
					Expect(list, 145);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead2 = list;
				int[] tokens2 = new int[] { 146 };
				if (CheckLAToken(lookahead2, tokens2))
				{
					AddWayNode(list, 2);
					Expect(list, 146);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead3 = list;
				int[] tokens3 = new int[] { 147 };
				if (CheckLAToken(lookahead3, tokens3))
				{
					AddWayNode(list, 3);
					Expect(list, 147);
					merged.AddFrom(list);
				}
				list.MoveFrom(merged);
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
	/// The loop's guard tokens are exactly the four that ParsePredicateQuantifier branches on. Each
	/// round parses a quantifier followed by ParseAliasedName.
	/// </summary>
	protected void ParseRepeatedPredicateQuantifiers(CyviNix.SyveVio.WayPointList list)
	{
		if (list.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			collected.CopyFrom(list);
			AddWayNode(collected, 0);
			while (true)
			{
				if (CheckLAToken(list, new int[] { 66, 68, 67, 69 }))
				{
					AddWayNode(list, 1);
					ParsePredicateQuantifier(list);
					ParseAliasedName(list);
					ListAddWithWayNode(collected, list, 0);
				}
				if (list.Count == 0)
				{
					list.MoveFrom(collected);
					break;
				}
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
		}
	}
	/// <summary>
	/// Tags follow token order: 66 becomes 0, 67 becomes 1, 68 becomes 2 and 69 becomes 3. Any
	/// other next token contributes nothing.
	/// </summary>
	protected void ParsePredicateQuantifier(CyviNix.SyveVio.WayPointList list)
	{
		if (list.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			start.MoveFrom(list);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead0 = list;
				int[] tokens0 = new int[] { 66 };
				if (CheckLAToken(lookahead0, tokens0))
				{
					AddWayNode(list, 0);
					Expect(list, 66);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead1 = list;
				int[] tokens1 = new int[] { 67 };
				if (CheckLAToken(lookahead1, tokens1))
				{
					AddWayNode(list, 1);
					Expect(list, 67);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead2 = list;
				int[] tokens2 = new int[] { 68 };
				if (CheckLAToken(lookahead2, tokens2))
				{
					AddWayNode(list, 2);
					Expect(list, 68);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead3 = list;
				int[] tokens3 = new int[] { 69 };
				if (CheckLAToken(lookahead3, tokens3))
				{
					AddWayNode(list, 3);
					Expect(list, 69);
					merged.AddFrom(list);
				}
				list.MoveFrom(merged);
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
	/// Tags follow branch order, not token value: 11 becomes 0, 12 becomes 1, 10 becomes 2 and 13
	/// becomes 3. For example, next token 10 yields tag 2.
	/// </summary>
	protected void ParseSignOperatorGroup(CyviNix.SyveVio.WayPointList list)
	{
		if (list.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			start.MoveFrom(list);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead0 = list;
				int[] tokens0 = new int[] { 11 };
				if (CheckLAToken(lookahead0, tokens0))
				{
					AddWayNode(list, 0);
					Expect(list, 11);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead1 = list;
				int[] tokens1 = new int[] { 12 };
				if (CheckLAToken(lookahead1, tokens1))
				{
					AddWayNode(list, 1);
					Expect(list, 12);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead2 = list;
				int[] tokens2 = new int[] { 10 };
				if (CheckLAToken(lookahead2, tokens2))
				{
					AddWayNode(list, 2);
					Expect(list, 10);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead3 = list;
				int[] tokens3 = new int[] { 13 };
				if (CheckLAToken(lookahead3, tokens3))
				{
					AddWayNode(list, 3);
					Expect(list, 13);
					merged.AddFrom(list);
				}
				list.MoveFrom(merged);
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
	/// Each round takes one of tokens 71 or 70 through ParseOptionalNotKeywordPair, then a
	/// qualified name. Exit points accumulate in collected as in ParseRepeatedAdditiveTerms.
	/// </summary>
	protected void ParseRepeatedNotTerms(CyviNix.SyveVio.WayPointList list)
	{
		if (list.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			collected.CopyFrom(list);
			AddWayNode(collected, 0);
			while (true)
			{
				if (CheckLAToken(list, new int[] { 71, 70 }))
				{
					AddWayNode(list, 1);
					ParseOptionalNotKeywordPair(list);
					ParseQualifiedName(list);
					ListAddWithWayNode(collected, list, 0);
				}
				if (list.Count == 0)
				{
					list.MoveFrom(collected);
					break;
				}
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
		}
	}
	/// <summary>
	/// Picks token 70 (tag 0) or 71 (tag 1). There is no path that skips both, so an entry with any
	/// other next token is dropped.
	/// </summary>
	protected void ParseOptionalNotKeywordPair(CyviNix.SyveVio.WayPointList list)
	{
		if (list.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			start.MoveFrom(list);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead0 = list;
				int[] tokens0 = new int[] { 70 };
				if (CheckLAToken(lookahead0, tokens0))
				{
					AddWayNode(list, 0);
					Expect(list, 70);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead1 = list;
				int[] tokens1 = new int[] { 71 };
				if (CheckLAToken(lookahead1, tokens1))
				{
					AddWayNode(list, 1);
					Expect(list, 71);
					merged.AddFrom(list);
				}
				list.MoveFrom(merged);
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
	/// Each round parses one of tokens 42, 73 or 72 through ParseJoinKeywordGroup, then an
	/// identifier part. That group branches on exactly these three tokens.
	/// </summary>
	protected void ParseRepeatedJoinOperators(CyviNix.SyveVio.WayPointList list)
	{
		if (list.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			collected.CopyFrom(list);
			AddWayNode(collected, 0);
			while (true)
			{
				if (CheckLAToken(list, new int[] { 42, 73, 72 }))
				{
					AddWayNode(list, 1);
					ParseJoinKeywordGroup(list);
					ParseIdentifierPart(list);
					ListAddWithWayNode(collected, list, 0);
				}
				if (list.Count == 0)
				{
					list.MoveFrom(collected);
					break;
				}
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
		}
	}
	/// <summary>
	/// Tags follow branch order: 42 becomes 0, 72 becomes 1 and 73 becomes 2.
	/// </summary>
	protected void ParseJoinKeywordGroup(CyviNix.SyveVio.WayPointList list)
	{
		if (list.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			start.MoveFrom(list);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead0 = list;
				int[] tokens0 = new int[] { 42 };
				if (CheckLAToken(lookahead0, tokens0))
				{
					AddWayNode(list, 0);
					Expect(list, 42);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead1 = list;
				int[] tokens1 = new int[] { 72 };
				if (CheckLAToken(lookahead1, tokens1))
				{
					AddWayNode(list, 1);
					Expect(list, 72);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead2 = list;
				int[] tokens2 = new int[] { 73 };
				if (CheckLAToken(lookahead2, tokens2))
				{
					AddWayNode(list, 2);
					Expect(list, 73);
					merged.AddFrom(list);
				}
				list.MoveFrom(merged);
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
	/// The two token sets share no token, so a given next token selects at most one of the two
	/// branches.
	/// </summary>
	protected void ParseUnaryOperatorGroup(CyviNix.SyveVio.WayPointList list)
	{
		if (list.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			start.MoveFrom(list);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				list.CopyFrom(start);
				if (CheckLAToken(list, new int[] { 71, 70, 75, 74 }))
				{
					AddWayNode(list, 0);
					ParseNegatedKeywordGroup(list);
					ParseIdentifierPart(list);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				if (CheckLAToken(list, new int[] { 46, 3, 80, 19, 140, 138, 17, 18, 2, 6, 79, 142, 78, 14, 1, 141, 8, 143, 15, 98, 76, 117, 16, 4, 7, 60, 61, 77, 5 }))
				{
					AddWayNode(list, 1);
					ParseBracketedName(list);
					merged.AddFrom(list);
				}
				list.MoveFrom(merged);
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
	/// Tags follow branch order: 71 becomes 0, 70 becomes 1, 74 becomes 2 and 75 becomes 3. These
	/// are exactly the four tokens that ParseUnaryOperatorGroup's first branch admits.
	/// </summary>
	protected void ParseNegatedKeywordGroup(CyviNix.SyveVio.WayPointList list)
	{
		if (list.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			start.MoveFrom(list);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead0 = list;
				int[] tokens0 = new int[] { 71 };
				if (CheckLAToken(lookahead0, tokens0))
				{
					AddWayNode(list, 0);
					Expect(list, 71);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead1 = list;
				int[] tokens1 = new int[] { 70 };
				if (CheckLAToken(lookahead1, tokens1))
				{
					AddWayNode(list, 1);
					Expect(list, 70);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead2 = list;
				int[] tokens2 = new int[] { 74 };
				if (CheckLAToken(lookahead2, tokens2))
				{
					AddWayNode(list, 2);
					Expect(list, 74);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead3 = list;
				int[] tokens3 = new int[] { 75 };
				if (CheckLAToken(lookahead3, tokens3))
				{
					AddWayNode(list, 3);
					Expect(list, 75);
					merged.AddFrom(list);
				}
				list.MoveFrom(merged);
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
	/// Eleven alternatives, tagged 0 to 10, tried from the same snapshot. Several of them share
	/// lookahead tokens, so one starting position can yield results from more than one branch.
	/// </summary>
	protected void ParsePrimaryExpression(CyviNix.SyveVio.WayPointList list)
	{
		if (list.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			start.MoveFrom(list);
			CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead0 = list;
				int[] tokens0 = new int[] { 46 };
				// Token 46 admits both this branch and branch 4. Both ParsePrimaryOperand and
				// ParseJoinList run, each must then find token 47, and whatever survives from both
				// is merged.
				if (CheckLAToken(lookahead0, tokens0))
				{
					AddWayNode(list, 0);
					Expect(list, 46);
					ParsePrimaryOperand(list);
					Expect(list, 47);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				if (CheckLAToken(list, new int[] { 1, 2, 3, 7, 8, 60 }))
				{
					AddWayNode(list, 1);
					ParseStringLiteral(list);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				// Every token in branch 3's set is also in this set, which additionally holds 140,
				// 141 and 142. Next token 15 runs both branches; next token 140 runs only this
				// one.
				if (CheckLAToken(list, new int[] { 15, 14, 143, 6, 4, 117, 18, 140, 17, 98, 5, 141, 61, 16, 19, 142 }))
				{
					AddWayNode(list, 2);
					ParseNumericLiteral(list);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				if (CheckLAToken(list, new int[] { 15, 14, 143, 6, 4, 117, 18, 17, 98, 5, 61, 16, 19 }))
				{
					AddWayNode(list, 3);
					ParseTupleList(list);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead4 = list;
				int[] tokens4 = new int[] { 46 };
				if (CheckLAToken(lookahead4, tokens4))
				{
					AddWayNode(list, 4);
					Expect(list, 46);
					ParseJoinList(list);
					Expect(list, 47);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead5 = list;
				int[] tokens5 = new int[] { 80 };
				if (CheckLAToken(lookahead5, tokens5))
				{
					AddWayNode(list, 5);
					ParseRowValue(list);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead6 = list;
				int[] tokens6 = new int[] { 138 };
				if (CheckLAToken(lookahead6, tokens6))
				{
					AddWayNode(list, 6);
					ParseSubqueryArguments(list);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead7 = list;
				int[] tokens7 = new int[] { 76 };
				if (CheckLAToken(lookahead7, tokens7))
				{
					// Expects token 76, then token 46, a join list and token 47, in that order.
					AddWayNode(list, 7);
					Expect(list, 76);
					Expect(list, 46);
					ParseJoinList(list);
					Expect(list, 47);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead8 = list;
				int[] tokens8 = new int[] { 77 };
				if (CheckLAToken(lookahead8, tokens8))
				{
					AddWayNode(list, 8);
					Expect(list, 77);
					// Token 1 may follow token 77 but is not required.
					ParseOptionalTokenOne(list);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead9 = list;
				int[] tokens9 = new int[] { 78 };
				if (CheckLAToken(lookahead9, tokens9))
				{
					AddWayNode(list, 9);
					Expect(list, 78);
					ParseJoinAlternatives(list);
					merged.AddFrom(list);
				}
				list.CopyFrom(start);
				CyviNix.SyveVio.WayPointList lookahead10 = list;
				int[] tokens10 = new int[] { 79 };
				if (CheckLAToken(lookahead10, tokens10))
				{
					AddWayNode(list, 10);
					Expect(list, 79);
					ParseUnaryOperand(list);
					merged.AddFrom(list);
				}
				list.MoveFrom(merged);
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
	/// Optional token 1: the skip copy is tagged 0, and the taken path is tagged 1 before Expect
	/// consumes the token. Both are returned in list.
	/// </summary>
	protected void ParseOptionalTokenOne(CyviNix.SyveVio.WayPointList list)
	{
		if (list.Count == 0)
		{
			return;
		}
		CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(list);
			AddWayNode(skipped, 0);
			CyviNix.SyveVio.WayPointList lookahead1 = list;
			int[] tokens1 = new int[] { 1 };
			if (CheckLAToken(lookahead1, tokens1))
			{
				AddWayNode(list, 1);
				Expect(list, 1);
			}
			list.AddFrom(skipped);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped);
		}
	}
}
}
