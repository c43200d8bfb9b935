/*
 * Parses query-grammar rules by passing a WayPointList of candidate parse positions through each
 * rule, so several alternatives can stay alive at once. The four protected rules fork. Each saves
 * the incoming set in a pooled list and reruns every alternative from that saved copy. It records
 * the branch taken with AddWayNode and merges the surviving paths back into el. The public rules
 * are plain sequences that pass the same el from step to step, so the call order is the grammar
 * order. Pooled lists come from Helpers.WayPointListCache and go back in finally blocks even when
 * a step throws.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class QueryGrammarParser3 : CyviNix.SyveVio.BaseParser
{
	/// <summary>
	/// Alternatives tried by ParseWayNodeChoice. A token's index here is the branch number passed
	/// to AddWayNode: token 140 at index 6 records branch 6. Inserting or reordering entries
	/// changes every later branch number.
	/// </summary>
	private static readonly int[] WayNodeChoiceTokens =
	{
		281, 282, 283, 257, 284, 285, 140, 286, 287, 288,
		289, 290, 291, 292, 161, 293, 294, 144, 295, 296,
		143, 297, 298, 95, 299, 300, 301, 154, 302, 303,
		304, 305, 306, 264, 266, 307, 308, 309, 310, 311,
		312, 313, 314, 315, 316, 223, 224, 225, 226, 222,
		255, 172, 150, 158, 12, 13, 14, 15, 16, 17,
		18, 19, 20, 211, 212, 213, 164, 165, 238, 248,
		138, 171, 261, 256, 202, 195, 194, 196, 198, 200,
		201
	};

	protected void ParseWayNodeChoice(WayPointList el)
	{
		// An empty set means no live parse path, so the method returns before taking any pooled
		// list.
		if (el.Count == 0) return;
		
		WayPointList el0 = Helpers.WayPointListCache.Get();
		try {
			// el0 keeps the incoming set as the common starting point for every alternative.
			el0.MoveFrom(el);
			WayPointList el1 = Helpers.WayPointListCache.Get();
			try {
				for (int i = 0; i < WayNodeChoiceTokens.Length; i++)
				{
					int token = WayNodeChoiceTokens[i];
					// Each matched branch changes el, so every alternative starts again from el0.
					// Without this, a later alternative would begin where an earlier one stopped.
					el.CopyFrom(el0);
					if (CheckLAToken(el, token))
					{
						AddWayNode(el, i);
						Expect(el, token);
						// Survivors of each matched branch collect in el1. If several tokens
						// match, all their paths are kept.
						el1.AddFrom(el);
					}
				}
				// el ends as the union of all matched branches, or empty if none matched.
				el.MoveFrom(el1);
			}
			finally {
				Helpers.WayPointListCache.Put(el1);
			}
		}
		finally {
			Helpers.WayPointListCache.Put(el0);
		}
	}
	
	protected void ParseWayNodeSequence(WayPointList el)
	{
		if (el.Count == 0) return;
		
		WayPointList el0 = Helpers.WayPointListCache.Get();
		try {
			// A separate copy lets the 8/7 branch and the 176/175 branch both be checked against
			// the same input.
			el0.CopyFrom(el);
			if (CheckLAToken(el0, 8, 7))
			{
				// This branch records node 0 without consuming a token. Its paths rejoin el below.
				AddWayNode(el0, 0);
			}
			if (CheckLAToken(el, 176, 175))
			{
				AddWayNode(el, 1);
				ParseDirectionSuffix(el);
			}
			// Paths from the el0 branch are added to those from the suffix branch, so both leave
			// this rule.
			el.AddFrom(el0);
		}
		finally {
			Helpers.WayPointListCache.Put(el0);
		}
	}
	
	protected void ParseDirectionSuffix(WayPointList el)
	{
		if (el.Count == 0) return;
		
		WayPointList el0 = Helpers.WayPointListCache.Get();
		try {
			el0.MoveFrom(el);
			WayPointList el1 = Helpers.WayPointListCache.Get();
			try {
				// Same restart as in ParseWayNodeChoice: each branch begins from the saved el0.
				el.CopyFrom(el0);
				if (CheckLAToken(el, 175))
				{
					AddWayNode(el, 0);
					Expect(el, 175);
					el1.AddFrom(el);
				}
				// Without this reset, the 176 check would see paths already advanced past 175.
				el.CopyFrom(el0);
				if (CheckLAToken(el, 176))
				{
					AddWayNode(el, 1);
					Expect(el, 176);
					el1.AddFrom(el);
				}
				el.MoveFrom(el1);
			}
			finally {
				Helpers.WayPointListCache.Put(el1);
			}
		}
		finally {
			Helpers.WayPointListCache.Put(el0);
		}
	}
	
	protected void ParseWayNodeTerm(WayPointList el)
	{
		if (el.Count == 0) return;
		
		WayPointList el0 = Helpers.WayPointListCache.Get();
		try {
			el0.MoveFrom(el);
			WayPointList el1 = Helpers.WayPointListCache.Get();
			try {
				el.CopyFrom(el0);
				// The two token sets overlap (222 to 226 appear in both), so one input can take
				// both branches. Both results are kept in el1. Only 221 leads to the second branch
				// alone.
				if (CheckLAToken(el, 223, 226, 225, 224, 222))
				{
					AddWayNode(el, 0);
					ParseOrExpression(el);
					Expect(el, 113);
					ParseAndExpression(el);
					el1.AddFrom(el);
				}
				// Restores the saved input, because the first branch has already consumed tokens
				// from el.
				el.CopyFrom(el0);
				if (CheckLAToken(el, 222, 223, 226, 221, 224, 225))
				{
					AddWayNode(el, 1);
					ParseOffsetClause(el);
					el1.AddFrom(el);
				}
				el.MoveFrom(el1);
			}
			finally {
				Helpers.WayPointListCache.Put(el1);
			}
		}
		finally {
			Helpers.WayPointListCache.Put(el0);
		}
	}
	
	public void ParseWayPoints(WayPointList el)
	{
		ParseWayPointSequence(el);
	}
	
	/// <summary>
	/// Steps run strictly in this order on one shared set. Each step sees only the paths the
	/// previous step left.
	/// </summary>
	public void ParseWayPointSequence(WayPointList el)
	{
		ParseCommaSeparatedWayList(el);
		ParseVersionedAlternatives(el);
		ParseWayPointGroup(el);
		ParseOptionalTrailingClause(el);
		ParseOptionalTrailingTerm(el);
		ParseOptionalTrailingOperand(el);
		ParseRepeatedWithSeparator(el);
	}
	
	public void ParseBracketedWayPoints(WayPointList el)
	{
		// Token 127 must come before the bracketed body. ParseWayPointOpen starts with the same
		// token.
		Expect(el, 127);
		ParseParenthesizedWayPoints(el);
		ParseRepeatedWithNestedItem(el);
	}
	
	public void ParseWayPointGroup(WayPointList el)
	{
		ParseWayPointName(el);
		ParseRepeatedKeywordGroup(el);
	}
	
	public void ParseWayPointQualifier(WayPointList el)
	{
		Expect(el, 90);
		ParseOptionalModifierPair(el);
		Expect(el, 31);
		ParseWayPointPrimary(el);
		ParseRepeatedNamedItem(el);
	}
	
	public void ParseWayPointFilter(WayPointList el)
	{
		Expect(el, 53);
		Expect(el, 118);
		ParseOptionalAssignClause(el);
		ParseOptionalComparison(el);
	}
	
	public void ParseWayPointOpen(WayPointList el)
	{
		Expect(el, 127);
		ParseSpecialPredicateAlternatives(el);
	}
	
	public void ParseWayPointChain(WayPointList el)
	{
		ParseVersionedOptionalPair(el);
		ParseWayPointGroup(el);
		ParseOptionalNotClause(el);
	}
	
	public void ParseWayPointSet(WayPointList el)
	{
		ParseWayPointHead(el);
		ParseRepeatedTypedItem(el);
	}
	
	public void ParseWayPointHead(WayPointList el)
	{
		ParseWayPointAtom(el);
	}
	
	/// <summary>
	/// Tokens 132 and 133 enclose a ParseWayPointChain here and in ParseWayPointCall, so both rules
	/// nest chains the same way.
	/// </summary>
	public void ParseParenthesizedWayPoints(WayPointList el)
	{
		ParseWayPointAtom(el);
		ParseParenthesizedGroup(el);
		Expect(el, 27);
		Expect(el, 132);
		ParseWayPointChain(el);
		Expect(el, 133);
		ParseOptionalOperatorClause(el);
		ParseOptionalTypeClause(el);
	}
	
	public void ParseWayPointAtom(WayPointList el)
	{
		ParseLiteralAlternatives(el);
	}
	
	public void ParseWayPointCondition(WayPointList el)
	{
		Expect(el, 134);
		ParseBooleanAlternatives(el);
		Expect(el, 137);
		Expect(el, 31);
		ParseWayPointTail(el);
		ParseOptionalLeadRepeatedItems(el);
		Expect(el, 103);
		ParseWayPointAtom(el);
	}
	
	public void ParseWayPointExpression(WayPointList el)
	{
		// Token 103 separates the two atoms, and tokens 113 and 43 come before each of the two
		// operands, in that order.
		Expect(el, 140);
		ParseWayPointAtom(el);
		ParseOptionalLeadRepeatedValues(el);
		Expect(el, 103);
		ParseWayPointAtom(el);
		Expect(el, 113);
		ParseWayPointOperand(el);
		Expect(el, 43);
		ParseWayPointOperand(el);
	}
	
	public void ParseWayPointTail(WayPointList el)
	{
		ParseWayPointAtom(el);
		ParseOptionalSignClause(el);
		ParseOptionalBetweenClause(el);
	}
	
	public void ParseWayPointOperand(WayPointList el)
	{
		ParseComparisonPair(el);
	}
	
	public void ParseWayPointPrimary(WayPointList el)
	{
		ParseWayPointOperand(el);
		ParseOptionalSignTail(el);
		ParseOptionalClauseTail(el);
	}
	
	public void ParseWayPointName(WayPointList el)
	{
		ParseOptionalParenthesizedList(el);
	}
	
	public void ParseWayPointRelation(WayPointList el)
	{
		// The statement is required, and the optional parts after it are tried in this fixed
		// order.
		ParseWayPointStatement(el);
		ParseOptionalAlias(el);
		ParseOptionalCondition(el);
		ParseVersionedOptionalKeyword(el);
		ParseOptionalOrdering(el);
		ParseOptionalNegatedCondition(el);
		ParseOptionalSuffix(el);
	}
	
	public void ParseWayPointStatement(WayPointList el)
	{
		Expect(el, 101);
		ParseRepeatedSeparatedItems(el);
		ParseOptionalJoinKind(el);
		ParseWhereTail(el);
	}
	
	public void ParseWayPointKeyword(WayPointList el)
	{
		Expect(el, 54);
		ParseOptionalExpressionPrefix(el);
	}
	
	public void ParseWayPointSpec(WayPointList el)
	{
		ParseOperandPair(el);
		ParseRepeatedOrderedItems(el);
	}
	
	public void ParseWayPointDetail(WayPointList el)
	{
		ParseOptionalWindowSpecification(el);
	}
	
	public void ParseWayPointModifier(WayPointList el)
	{
		Expect(el, 56);
		Expect(el, 31);
		ParseWayPointOperand(el);
		ParseRepeatedPairedItems(el);
	}
	
	public void ParseWayPointRange(WayPointList el)
	{
		// ParseWayPointTerminal runs last, after the leading modifiers, the nullability clause and
		// the named items.
		Expect(el, 143);
		ParseOptionalLeadingModifiers(el);
		ParseOptionalNullability(el);
		ParseRepeatedNamedItems(el);
		ParseWayPointTerminal(el);
	}
	
	public void ParseWayPointCombined(WayPointList el)
	{
		ParseOptionalRangeOperator(el);
		ParseOptionalNotOperator(el);
	}
	
	public void ParseWayPointEnd(WayPointList el)
	{
		// Tokens 157 and 100 bracket the optional set quantifier.
		Expect(el, 157);
		ParseOptionalSetQuantifier(el);
		Expect(el, 100);
	}
	
	public void ParseWayPointCall(WayPointList el)
	{
		Expect(el, 154);
		ParseWayPointAtom(el);
		Expect(el, 86);
		Expect(el, 132);
		ParseWayPointChain(el);
		Expect(el, 133);
		ParseOpenParenList(el);
		ParseRequiredTrailingItem(el);
	}
	
	public void ParseWayPointTerminal(WayPointList el)
	{
		// Each step receives the paths left by the step before it, so a step can only continue
		// from those positions.
		ParseOptionalLimitClause(el);
		ParseOpenParenList(el);
		ParseOptionalFrameBound(el);
		ParseBracketedItems(el);
	}
}
}
