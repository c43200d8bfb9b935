/*
 * Holds grammar rules for a query parser in two styles. Most methods take a WayPointList, a set of
 * parse positions advanced together. Choice rules copy the incoming set, try each alternative from
 * the same starting copy, tag each surviving path with the alternative's index through AddWayNode,
 * and merge the results back into the caller's list. Sequence rules call sub-rules and Expect in
 * order on the same list. The last group consumes tokens with Get, enters optional parts when
 * GetWayNode().Data is 1, and builds an SQLSelectStatement. Temporary lists come from
 * WayPointListCache and go back to it in finally blocks.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class ExpressionParser : BaseParser
{
	/// <summary>
	/// Repetition over way points: saved starts as a copy of the entry set, so paths that take no
	/// item survive, and each completed item is appended to saved before the loop tries again on
	/// what remains in ways.
	/// </summary>
	protected void ParseExpressionList(WayPointList ways)
	{
		// An empty set means no path reached this rule, so there is nothing to advance and ways
		// stays empty.
		if (ways.Count == 0)
		{
			return;
		}
		// saved is a pooled list, and the finally block returns it to WayPointListCache even when
		// a parse call throws.
		WayPointList saved = WayPointListCache.Get();
		try
		{
			// Copy, not move: ways keeps its paths so the loop below can still advance them.
			saved.CopyFrom(ways);
			// This is the same lookahead token set as the loop test; when it matches, the
			// unadvanced copies are tagged with node 0 before any item is parsed.
			if (CheckLAToken(saved, new int[]{158, 174, 156, 14, 104, 108, 153, 11, 90, 168, 172, 69, 92, 146, 145, 167, 106, 144, 12, 5, 152, 143, 169, 171, 154, 159, 142, 88, 87, 13, 155, 107, 86, 161, 149, 165, 166, 164, 170, 18, 160, 105, 150, 148, 16, 147, 162, 157, 163, 4, 93, 103, 68, 173, 15, 17, 151}))
			{
				AddWayNode(saved, 0);
			}
			// The do-while has no break or return and exits only when ways.Count reaches zero, so
			// it ends only when the calls in the body remove way points from ways.
			do
			{
				if (CheckLAToken(ways, new int[]{158, 174, 156, 14, 104, 108, 153, 11, 90, 168, 172, 69, 92, 146, 145, 167, 106, 144, 12, 5, 152, 143, 169, 171, 154, 159, 142, 88, 87, 13, 155, 107, 86, 161, 149, 165, 166, 164, 170, 18, 160, 105, 150, 148, 16, 147, 162, 157, 163, 4, 93, 103, 68, 173, 15, 17, 151}))
				{
					// Node 1 marks a path that takes another item, which is an alias followed by
					// token 81; ListAddWithWayNode then adds the finished paths to saved, tagged
					// with node 0.
					AddWayNode(ways, 1);
					ParseAlias(ways);
					Expect(ways, 81);
					ListAddWithWayNode(saved, ways, 0);
				}
			}
			while (ways.Count != 0);
			// ways receives every collected path: the original copies plus the paths from each
			// completed item.
			ways.MoveFrom(saved);
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Single-token choice among 55 alternatives numbered 0 to 54. The number passed to AddWayNode
	/// is the block's position, not the token id: lookahead token 13 matches only the second block
	/// and is tagged 1, and token 142 is tagged 5.
	/// </summary>
	protected void ParseComparisonOperator3(WayPointList ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			// Move rather than copy: saved becomes the fixed starting point, and ways is reloaded
			// from it before every alternative, so no alternative sees another's progress.
			saved.MoveFrom(ways);
			// merged collects the paths from every alternative that matched; its try sits inside
			// saved's, so both pooled lists go back to the cache, merged first.
			WayPointList merged = WayPointListCache.Get();
			try
			{
				ways.CopyFrom(saved);
				// Each block follows one pattern: filter by one token, record the alternative
				// index, consume that token with Expect, and add the advanced paths to merged.
				if (CheckLAToken(ways, new int[]{11}))
				{
					AddWayNode(ways, 0);
					Expect(ways, 11);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{13}))
				{
					AddWayNode(ways, 1);
					Expect(ways, 13);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{12}))
				{
					AddWayNode(ways, 2);
					Expect(ways, 12);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{14}))
				{
					AddWayNode(ways, 3);
					Expect(ways, 14);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{15}))
				{
					AddWayNode(ways, 4);
					Expect(ways, 15);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{142}))
				{
					AddWayNode(ways, 5);
					Expect(ways, 142);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{16}))
				{
					AddWayNode(ways, 6);
					Expect(ways, 16);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{17}))
				{
					AddWayNode(ways, 7);
					Expect(ways, 17);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{18}))
				{
					AddWayNode(ways, 8);
					Expect(ways, 18);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{68}))
				{
					AddWayNode(ways, 9);
					Expect(ways, 68);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{69}))
				{
					AddWayNode(ways, 10);
					Expect(ways, 69);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{87}))
				{
					AddWayNode(ways, 11);
					Expect(ways, 87);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{86}))
				{
					AddWayNode(ways, 12);
					Expect(ways, 86);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{88}))
				{
					AddWayNode(ways, 13);
					Expect(ways, 88);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{90}))
				{
					AddWayNode(ways, 14);
					Expect(ways, 90);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{92}))
				{
					AddWayNode(ways, 15);
					Expect(ways, 92);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{93}))
				{
					AddWayNode(ways, 16);
					Expect(ways, 93);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{103}))
				{
					AddWayNode(ways, 17);
					Expect(ways, 103);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{143}))
				{
					AddWayNode(ways, 18);
					Expect(ways, 143);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{144}))
				{
					AddWayNode(ways, 19);
					Expect(ways, 144);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{145}))
				{
					AddWayNode(ways, 20);
					Expect(ways, 145);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{146}))
				{
					AddWayNode(ways, 21);
					Expect(ways, 146);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{147}))
				{
					AddWayNode(ways, 22);
					Expect(ways, 147);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{104}))
				{
					AddWayNode(ways, 23);
					Expect(ways, 104);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{148}))
				{
					AddWayNode(ways, 24);
					Expect(ways, 148);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{149}))
				{
					AddWayNode(ways, 25);
					Expect(ways, 149);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{150}))
				{
					AddWayNode(ways, 26);
					Expect(ways, 150);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{151}))
				{
					AddWayNode(ways, 27);
					Expect(ways, 151);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{152}))
				{
					AddWayNode(ways, 28);
					Expect(ways, 152);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{105}))
				{
					AddWayNode(ways, 29);
					Expect(ways, 105);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{153}))
				{
					AddWayNode(ways, 30);
					Expect(ways, 153);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{154}))
				{
					AddWayNode(ways, 31);
					Expect(ways, 154);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{155}))
				{
					AddWayNode(ways, 32);
					Expect(ways, 155);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{156}))
				{
					AddWayNode(ways, 33);
					Expect(ways, 156);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{157}))
				{
					AddWayNode(ways, 34);
					Expect(ways, 157);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{158}))
				{
					AddWayNode(ways, 35);
					Expect(ways, 158);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{106}))
				{
					AddWayNode(ways, 36);
					Expect(ways, 106);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{159}))
				{
					AddWayNode(ways, 37);
					Expect(ways, 159);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{107}))
				{
					AddWayNode(ways, 38);
					Expect(ways, 107);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{160}))
				{
					AddWayNode(ways, 39);
					Expect(ways, 160);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{161}))
				{
					AddWayNode(ways, 40);
					Expect(ways, 161);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{108}))
				{
					AddWayNode(ways, 41);
					Expect(ways, 108);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{162}))
				{
					AddWayNode(ways, 42);
					Expect(ways, 162);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{163}))
				{
					AddWayNode(ways, 43);
					Expect(ways, 163);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{164}))
				{
					AddWayNode(ways, 44);
					Expect(ways, 164);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{165}))
				{
					AddWayNode(ways, 45);
					Expect(ways, 165);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{166}))
				{
					AddWayNode(ways, 46);
					Expect(ways, 166);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{167}))
				{
					AddWayNode(ways, 47);
					Expect(ways, 167);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{168}))
				{
					AddWayNode(ways, 48);
					Expect(ways, 168);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{169}))
				{
					AddWayNode(ways, 49);
					Expect(ways, 169);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{170}))
				{
					AddWayNode(ways, 50);
					Expect(ways, 170);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{171}))
				{
					AddWayNode(ways, 51);
					Expect(ways, 171);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{172}))
				{
					AddWayNode(ways, 52);
					Expect(ways, 172);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{173}))
				{
					AddWayNode(ways, 53);
					Expect(ways, 173);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{174}))
				{
					AddWayNode(ways, 54);
					Expect(ways, 174);
					merged.AddFrom(ways);
				}
				// Only the paths from matching alternatives come back to the caller; the
				// unadvanced copies in saved are not put back into ways.
				ways.MoveFrom(merged);
				return;
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Two-way choice: token 7 is tagged 0, and token 5 is tagged 1.
	/// </summary>
	protected void ParseIdentifier(WayPointList ways)
	{
		if (ways.Count == 0)
		{
			return;
		}
		WayPointList saved = WayPointListCache.Get();
		try
		{
			saved.MoveFrom(ways);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				ways.CopyFrom(saved);
				if (CheckLAToken(ways, new int[]{7}))
				{
					AddWayNode(ways, 0);
					Expect(ways, 7);
					merged.AddFrom(ways);
				}
				ways.CopyFrom(saved);
				// Token 5 is offered only while DoubleQuotedIdentifiers is false, so with that
				// flag set a token 5 lookahead yields no path through this rule.
				if (!DoubleQuotedIdentifiers && CheckLAToken(ways, new int[]{5}))
				{
					AddWayNode(ways, 1);
					Expect(ways, 5);
					merged.AddFrom(ways);
				}
				ways.MoveFrom(merged);
				return;
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}
	public void ParseQuery(WayPointList ways)
	{
		ParseQueryBody(ways);
	}
	/// <summary>
	/// Order matters: each sub-rule advances the same list that the next one starts from.
	/// </summary>
	public void ParseQueryBody(WayPointList ways)
	{
		ParseCommaListWithOptionalPrefix(ways);
		ParseOperand(ways);
		ParseOptionalTrailing35(ways);
		ParseOptionalTrailing28(ways);
		ParseOptionalTrailing29(ways);
		ParseCommaList27(ways);
	}
	public void ParseOperand(WayPointList ways)
	{
		ParseUnaryExpression2(ways);
		ParseListWithBracketedClause39(ways);
	}
	public void ParseParenthesizedExpression(WayPointList ways)
	{
		Expect(ways, 35);
		Expect(ways, 36);
		ParseValueExpression(ways);
		ParseRepeatedItems34(ways);
	}
	public void ParseLeadingKeywords(WayPointList ways)
	{
		Expect(ways, 28);
		Expect(ways, 2);
	}
	public void ParseKeywordThenExpression(WayPointList ways)
	{
		Expect(ways, 29);
		ParseOptionalParenOrBracketPair(ways);
	}
	/// <summary>
	/// ParseAlias is reused by the expression list, group items, case expressions, literal suffixes
	/// and select items, so a change here affects all of them.
	/// </summary>
	public void ParseAlias(WayPointList ways)
	{
		ParseAlternativesTokens4And5(ways);
	}
	/// <summary>
	/// Starts like ParseQueryBody's operand, then uses the Alt variants of the trailing rules;
	/// ParseParenthesizedSubQuery and ParseCastArguments nest this form between tokens 41 and 42.
	/// </summary>
	public void ParseSetOperand(WayPointList ways)
	{
		ParseOperand(ways);
		ParseOptionalTrailingAlt35(ways);
		ParseOptionalTrailingAlt28(ways);
	}
	public void ParseFromItem(WayPointList ways)
	{
		ParseTableReference2(ways);
		ParseRepeatedItemsAlt34(ways);
	}
	public void ParseTableReference2(WayPointList ways)
	{
		ParseAlternativesTokens5And7(ways);
	}
	public void ParseValueExpression(WayPointList ways)
	{
		ParseAdditiveExpression(ways);
		ParseOptionalTokens38Or37(ways);
	}
	/// <summary>
	/// Only delegates; ParseHavingClause, ParseBetweenExpression, ParseFunctionArguments and
	/// ParseCaseBranches all start their operand here.
	/// </summary>
	public void ParseAdditiveExpression(WayPointList ways)
	{
		ParseMultiplicativeExpression(ways);
	}
	public void ParseUnaryExpression2(WayPointList ways)
	{
		ParseAlternativesTokens45And41(ways);
	}
	public void ParseJoinedTable(WayPointList ways)
	{
		ParseJoinCondition(ways);
		ParseOptionalClause56(ways);
		ParseOptionalClause43(ways);
		ParseOptionalClause51(ways);
		ParseOptionalClause44(ways);
	}
	public void ParseJoinCondition(WayPointList ways)
	{
		Expect(ways, 45);
		ParseOptionalClause46(ways);
		ParseOptionalClauseWith47Or48Or28(ways);
		ParseAlternativesTokens40To50(ways);
		ParseOptionalClause(ways);
	}
	public void ParseOnClause(WayPointList ways)
	{
		Expect(ways, 56);
		ParseOptionalClauseWithValueList(ways);
	}
	public void ParseWhereClause(WayPointList ways)
	{
		ParseLikeExpression(ways);
		ParseRepeatedItems65(ways);
	}
	/// <summary>
	/// Shares token 36 after its leading token with ParseParenthesizedExpression, which opens with
	/// 35 instead of 51.
	/// </summary>
	public void ParseHavingClause(WayPointList ways)
	{
		Expect(ways, 51);
		Expect(ways, 36);
		ParseAdditiveExpression(ways);
		ParseRepeatedItems34Alt(ways);
	}
	public void ParseOptionalClause(WayPointList ways)
	{
		ParseOptionalEmptyOrSelectList(ways);
	}
	public void ParseOrderByItemList(WayPointList ways)
	{
		ParseExpressionChain(ways);
	}
	public void ParseGroupItem(WayPointList ways)
	{
		ParseComparisonSuffix(ways);
		ParseAlias(ways);
	}
	public void ParseSortKey(WayPointList ways)
	{
		ParseSortDirection(ways);
		ParseRepeatedOperator(ways);
	}
	public void ParseSortDirection(WayPointList ways)
	{
		ParseParenthesizedList(ways);
	}
	public void ParseFunctionCall(WayPointList ways)
	{
		ParseRangeOrBetween(ways);
	}
	public void ParseCaseExpression(WayPointList ways)
	{
		ParseOptionalTermTail(ways);
		ParseAlias(ways);
	}
	public void ParseCastExpression(WayPointList ways)
	{
		ParseOperandWithOptionalSuffix(ways);
	}
	public void ParseBetweenExpression(WayPointList ways)
	{
		ParseAdditiveExpression(ways);
		ParseCommaSeparatedExpressions(ways);
	}
	public void ParseLikeExpression(WayPointList ways)
	{
		ParseEscapeClause3(ways);
		ParseConjunctionChain(ways);
	}
	public void ParseEscapeClause3(WayPointList ways)
	{
		ParseNegatedPredicate(ways);
	}
	public void ParseInPredicate(WayPointList ways)
	{
		ParseBracketedCondition(ways);
	}
	public void ParseExistsPredicate(WayPointList ways)
	{
		ParseComparisonOperator(ways);
	}
	/// <summary>
	/// Tokens 41 and 42 bracket the inner set operand, the same pair used by the argument rules
	/// below.
	/// </summary>
	public void ParseParenthesizedSubQuery(WayPointList ways)
	{
		ParseJoinOperator(ways);
		Expect(ways, 41);
		ParseSetOperand(ways);
		Expect(ways, 42);
	}
	public void ParseMultiplicativeExpression(WayPointList ways)
	{
		ParseFactor(ways);
		ParseRelationalOperatorChain(ways);
	}
	public void ParseFactor(WayPointList ways)
	{
		ParseUnaryExpression(ways);
	}
	public void ParseNullPredicate(WayPointList ways)
	{
		ParseIsNullCheck(ways);
		ParseJoinChain(ways);
	}
	public void ParseIsNullCheck(WayPointList ways)
	{
		ParsePrimaryExpression(ways);
	}
	public void ParsePrimaryExpression2(WayPointList ways)
	{
		ParseRelationalExpression(ways);
	}
	public void ParseFunctionArguments(WayPointList ways)
	{
		Expect(ways, 140);
		Expect(ways, 41);
		ParseAdditiveExpression(ways);
		Expect(ways, 55);
		ParsePrimaryExpression2(ways);
		Expect(ways, 42);
	}
	public void ParseBracketedArguments(WayPointList ways)
	{
		Expect(ways, 98);
		ParseOperandAlternatives(ways);
		ParseOptionalTrailingWay(ways);
		Expect(ways, 102);
	}
	public void ParseCaseBranches(WayPointList ways)
	{
		ParseComparisonOperatorChoice(ways);
		Expect(ways, 41);
		ParseAdditiveExpression(ways);
		ParseRepeatedOptionalWay(ways);
		Expect(ways, 42);
	}
	public void ParseCastArguments(WayPointList ways)
	{
		Expect(ways, 96);
		Expect(ways, 41);
		ParseSetOperand(ways);
		Expect(ways, 42);
	}
	public void ParseWindowSpec(WayPointList ways)
	{
		ParsePredicateAlternatives(ways);
	}
	public void ParseLiteralSuffix(WayPointList ways)
	{
		ParseAlias(ways);
		Expect(ways, 141);
		ParsePrimaryExpression2(ways);
	}
	public void ParseArgumentList(WayPointList ways)
	{
		ParseJoinOrQualifiedName(ways);
		Expect(ways, 41);
		ParseAliasOrFunctionCall(ways);
		Expect(ways, 42);
	}
	/// <summary>
	/// Tokens 85 and 89 frame this rule and the next three; they differ in the second element: a
	/// sort-order choice here, then token 90, an optional marker followed by 92, or token 93.
	/// </summary>
	public void ParseAliasedName(WayPointList ways)
	{
		Expect(ways, 85);
		ParseSortOrderChoice(ways);
		Expect(ways, 7);
		Expect(ways, 89);
	}
	public void ParseQualifiedName(WayPointList ways)
	{
		Expect(ways, 85);
		Expect(ways, 90);
		Expect(ways, 7);
		Expect(ways, 89);
	}
	public void ParseTableAlias(WayPointList ways)
	{
		Expect(ways, 85);
		ParseOptionalDescendingMarker(ways);
		Expect(ways, 92);
		ParseOperandChoice(ways);
		Expect(ways, 89);
	}
	public void ParseDistinctArgument(WayPointList ways)
	{
		Expect(ways, 85);
		Expect(ways, 93);
		ParseArgumentList(ways);
		Expect(ways, 89);
	}
	public void ParseSelectStatementBody(WayPointList ways)
	{
		ParseComparisonOperatorChoice2(ways);
	}
	public void ParseSelectClauses(WayPointList ways)
	{
		ParseSelectItems(ways);
	}
	public void ParseSelectColumns(WayPointList ways)
	{
		ParseOpenCloseFlagChoice(ways);
	}
	/// <summary>
	/// Items come from the repetition in ParseExpressionList, where each item is an alias followed
	/// by token 81, and one more alias closes the list, so the last item has no 81 after it.
	/// </summary>
	public void ParseSelectItems(WayPointList ways)
	{
		ParseExpressionList(ways);
		ParseAlias(ways);
	}
	/// <summary>
	/// ParseOperator and ParseIdentifierToken expose the protected choice rules as public entry
	/// points.
	/// </summary>
	public void ParseOperator(WayPointList ways)
	{
		ParseComparisonOperator3(ways);
	}
	public void ParseIdentifierToken(WayPointList ways)
	{
		ParseIdentifier(ways);
	}
	/// <summary>
	/// Runs the object-building parse and discards the resulting statement.
	/// </summary>
	public void ParseSelectStatement()
	{
		SQLSelectStatement statement;
		ParseSelectStatementInto(out statement);
	}
	/// <summary>
	/// Builds the statement tree straight from tokens. Each optional part is entered only when
	/// GetWayNode().Data equals 1, in the fixed order union list, order-by, limit and for-clause.
	/// </summary>
	public void ParseSelectStatementInto(out SQLSelectStatement statement)
	{
		statement = new SQLSelectStatement(SQLContext);
		// Direct cast: if statement.Extender is not an InformixSQLSelectStatementExtender,
		// InvalidCastException is thrown before any token is consumed.
		InformixSQLSelectStatementExtender extender = (InformixSQLSelectStatementExtender)statement.Extender;

		// Consumes tokens for as long as the current way node reads 1, before the first union
		// member is parsed.
		while (GetWayNode().Data == 1)
		{
			Get();
		}
		// The statement itself is passed as the collection that receives the union members.
		ParseUnionList(statement);
		if (GetWayNode().Data == 1)
		{
			ParseOrderByClause(out statement.OrderBy);
		}
		if (GetWayNode().Data == 1)
		{
			ParseLimitClause(out extender.Limit);
		}
		if (GetWayNode().Data == 1)
		{
			forClause(out extender.forClause);
		}
		// Trailing tokens are consumed the same way as the leading ones, while the way node reads
		// 1.
		while (GetWayNode().Data == 1)
		{
			Get();
		}
	}
	/// <summary>
	/// The first member is added without UnionOperator or All being set; only later members get
	/// them. A null member is skipped, and inside the loop its already-consumed operator and All
	/// flag are lost with it.
	/// </summary>
	public void ParseUnionList(SQLSubQueryExpressions expressions)
	{
		SQLSubQueryExpression expression;
		ParseSubQueryExpression(out expression);
		if (expression != null)
		{
			expressions.Add(expression);
		}
		while (GetWayNode().Data == 1)
		{
			Get();
			bool all;
			// t holds the token just consumed by Get, so its text is the operator that joins the
			// next member.
			string unionOperator = t.val;
			all = false;
			// An optional second token after the operator is consumed and recorded only as All =
			// true; its text is not kept.
			if (GetWayNode().Data == 1)
			{
				Get();
				all = true;
			}
			ParseSubQueryExpression(out expression);
			if (expression == null)
			{
				continue;
			}
			expressions.Add(expression);
			expression.UnionOperator = unionOperator;
			expression.All = all;
		}
	}
	/// <summary>
	/// Two tokens are consumed before the first item without any check, so the caller's Data check
	/// must have placed the parser at this clause. At least one item is parsed, and each further
	/// item follows a consumed separator token.
	/// </summary>
	public void ParseOrderByClause(out SQLOrderByClause orderBy)
	{
		orderBy = new SQLOrderByClause(SQLContext);
		Get();
		Get();
		SQLOrderByItem item;
		ParseOrderByItem(out item);
		// Items are added without a null check, so a null from ParseOrderByItem still enters the
		// clause.
		orderBy.Add(item);
		while (GetWayNode().Data == 1)
		{
			Get();
			ParseOrderByItem(out item);
			orderBy.Add(item);
		}
	}
	/// <summary>
	/// Consumes two tokens and parses the second one's text with int.Parse; "10" gives 10, while
	/// text that is not an integer throws FormatException and a value outside the int range throws
	/// OverflowException.
	/// </summary>
	public void ParseLimitClause(out SQLLimit limit)
	{
		limit = new SQLLimit(SQLContext);
		Get();
		Get();
		limit.Limit = int.Parse(t.val);
	}
}
}
