/*
 * Advances a set of live parse paths, held in a WayPointList, through predicate and operand
 * grammar rules, so several readings of the same tokens move forward side by side. Alternation
 * rules save the input set, restore wp from it before each branch, run each branch whose
 * CheckLAToken gate passes, and merge the results into finalList. Optional rules merge a copy
 * tagged with node 0 (the skip case) with the taken path tagged node 1. ParseOperandList instead
 * repeats an item until wp is empty. Every method returns at once on an empty set, and scratch
 * lists borrowed from WayPointListCache go back in finally blocks even when a sub-rule throws.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class SqlQueryParser : BaseParser
{
/// <summary>
/// Alternation over five choices that each consume a single token, 164 to 168, tagged as branches 0
/// to 4; each branch starts from the same saved paths.
/// </summary>
protected void ParseLeadingOperators(WayPointList wp)
{
	// An empty set means no path reached this rule, so nothing is extended and no list is borrowed
	// from the cache.
	if (wp.Count == 0) return;
	
	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		// The starting paths are set aside so that each branch below restarts from them, whatever
		// an earlier branch did to wp.
		wpCopy.MoveFrom(wp);

		// finalList is where the union of branch results is built, since wp is reset before every
		// branch.
		WayPointList finalList = WayPointListCache.Get();
		try
		{
			wp.CopyFrom(wpCopy);
			// When the gate rejects the token, this branch adds nothing to finalList, and the next
			// CopyFrom replaces whatever wp holds.
			if (CheckLAToken(wp, 164))
			{
				AddWayNode(wp, 0);
				Expect(wp, 164);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 165))
			{
				AddWayNode(wp, 1);
				Expect(wp, 165);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 166))
			{
				AddWayNode(wp, 2);
				Expect(wp, 166);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 167))
			{
				AddWayNode(wp, 3);
				Expect(wp, 167);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 168))
			{
				AddWayNode(wp, 4);
				Expect(wp, 168);
				finalList.AddFrom(wp);
			}

			// The merged results of the branches become the output in wp.
			wp.MoveFrom(finalList);
		}
		finally
		{	WayPointListCache.Put(finalList); }
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}

/// <summary>
/// Repetition rule: each pass parses ParseSimpleOperand2 followed by token 13. Because wpCopy
/// starts as a copy of the input, the zero-item case is part of the result.
/// </summary>
protected void ParseOperandList(WayPointList wp)
{
	if (wp.Count == 0) return;

	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		wpCopy.CopyFrom(wp);
		// The saved start paths are tagged with node 0 only when the first item's gate passes.
		if (CheckLAToken(wpCopy, 239, 166, 168, 165, 4, 164, 152, 237, 49, 91, 167, 195, 235, 154, 153, 193, 236, 159, 194, 158, 238, 5, 156))
		{
			AddWayNode(wpCopy, 0);
		}
		do
		{
			// The same 23-token gate as above decides whether each pass attempts another item.
			if (CheckLAToken(wp, 239, 166, 168, 165, 4, 164, 152, 237, 49, 91, 167, 195, 235, 154, 153, 193, 236, 159, 194, 158, 238, 5, 156))
			{
				AddWayNode(wp, 1);
				ParseSimpleOperand2(wp);
				Expect(wp, 13);
				// Paths that finished this item are appended to the accumulated result, while wp
				// carries on into the next pass. For example, three items with separators give the
				// start paths plus the paths after one, two and three items.
				ListAddWithWayNode(wpCopy, wp, 0);
			}
		}
		while (wp.Count != 0);

		// The result is the accumulated wpCopy, not the drained wp.
		wp.MoveFrom(wpCopy);
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}

/// <summary>
/// Two-way alternation. Branch 0 uses the 23-token operand gate and ParseIdentifierChain; branch 1
/// uses a 27-token gate and ParsePostfixOperator. The two token sets share no member.
/// </summary>
protected void ParseOperandOrSuffix(WayPointList wp)
{
	if (wp.Count == 0) return;
	
	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		wpCopy.MoveFrom(wp);

		WayPointList finalList = WayPointListCache.Get();
		try
		{
			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 239, 166, 168, 165, 4, 164, 152, 237, 49, 91, 167, 195, 235, 154, 153, 193, 236, 159, 194, 158, 238, 5, 156))
			{
				AddWayNode(wp, 0);
				ParseIdentifierChain(wp);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			// This 27-token set is exactly the union of the three gates in ParsePostfixOperator,
			// so a change to one side must be mirrored on the other.
			if (CheckLAToken(wp, 204, 170, 174, 187, 199, 183, 69, 182, 205, 178, 198, 191, 186, 180, 200, 185, 181, 188, 201, 24, 184, 189, 142, 177, 190, 179, 173))
			{
				AddWayNode(wp, 1);
				ParsePostfixOperator(wp);
				finalList.AddFrom(wp);
			}

			wp.MoveFrom(finalList);
		}
		finally
		{	WayPointListCache.Put(finalList); }
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}

/// <summary>
/// Three-way alternation. A 25-token gate leads to ParseTypeName, 142 leads to ParseFunctionCall2
/// and 205 leads to ParseCastExpression2; the three gates are disjoint.
/// </summary>
protected void ParsePostfixOperator(WayPointList wp)
{
	if (wp.Count == 0) return;

	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		wpCopy.MoveFrom(wp);

		WayPointList finalList = WayPointListCache.Get();
		try
		{
			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 201, 187, 184, 173, 199, 183, 177, 179, 198, 69, 170, 190, 189, 188, 200, 204, 185, 24, 191, 181, 178, 186, 174, 182, 180))
			{
				AddWayNode(wp, 0);
				ParseTypeName(wp);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 142))
			{
				AddWayNode(wp, 1);
				ParseFunctionCall2(wp);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 205))
			{
				AddWayNode(wp, 2);
				ParseCastExpression2(wp);
				finalList.AddFrom(wp);
			}

			wp.MoveFrom(finalList);
		}
		finally
		{	WayPointListCache.Put(finalList); }
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}

/// <summary>
/// Seven-way alternation with disjoint gates. Their union is the same 25 tokens that gate
/// ParsePostfixOperator's branch 0.
/// </summary>
protected void ParseComparisonOperator2(WayPointList wp)
{
	if (wp.Count == 0) return;

	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		wpCopy.MoveFrom(wp);

		WayPointList finalList = WayPointListCache.Get();
		try
		{
			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 170, 173, 24, 177, 174))
			{
				// Branch 0 chains three rules on one wp. The two optional rules merge their skip
				// paths, so each later call sees paths both with and without the previous suffix.
				AddWayNode(wp, 0);
				ParseBetweenExpression(wp);
				ParseOptionalNotSuffix(wp);
				ParseOptionalEscape(wp);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 178, 179, 69))
			{
				AddWayNode(wp, 1);
				ParseInList(wp);
				ParseOptionalCollate(wp);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 181, 180))
			{
				AddWayNode(wp, 2);
				ParseLikeExpression(wp);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			// This 10-token gate equals the union of ParseNullOrderPredicate's two gates.
			if (CheckLAToken(wp, 191, 187, 182, 190, 188, 183, 184, 185, 186, 189))
			{
				AddWayNode(wp, 3);
				ParseIsNull(wp);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 198))
			{
				AddWayNode(wp, 4);
				ParseExists(wp);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			// These three tokens are exactly the three branch gates of ParseSortDirection2.
			if (CheckLAToken(wp, 199, 200, 201))
			{
				AddWayNode(wp, 5);
				ParseAnyAll(wp);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 204))
			{
				AddWayNode(wp, 6);
				ParseCaseExpression2(wp);
				finalList.AddFrom(wp);
			}

			wp.MoveFrom(finalList);
		}
		finally
		{	WayPointListCache.Put(finalList); }
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}

/// <summary>
/// Optional rule: the copy is tagged node 0 as the skipped case, while wp, when 170 is ahead, takes
/// node 1 and then tokens 170 and 84 before ParseNegation. Both sets are merged at the end.
/// </summary>
protected void ParseOptionalNotSuffix(WayPointList wp)
{
	if (wp.Count == 0) return;
	
	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		wpCopy.CopyFrom(wp);

		// Tagging the copy before the gate marks the skip path whether or not the suffix is
		// present.
		AddWayNode(wpCopy, 0);
		if (CheckLAToken(wp, 170))
		{
			AddWayNode(wp, 1);
			Expect(wp, 170);
			Expect(wp, 84);
			ParseNegation(wp);
		}

		wp.AddFrom(wpCopy);
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}

/// <summary>
/// Optional rule gated on 171, delegating to ParseNotExpression.
/// </summary>
protected void ParseOptionalEscape(WayPointList wp)
{
	if (wp.Count == 0) return;
	
	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		wpCopy.CopyFrom(wp);

		AddWayNode(wpCopy, 0);
		if (CheckLAToken(wp, 171))
		{
			AddWayNode(wp, 1);
			ParseNotExpression(wp);
		}

		wp.AddFrom(wpCopy);
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}

/// <summary>
/// Has the same body as ParseOptionalEscape (gate 171, ParseNotExpression), so an edit to one does
/// not carry over to the other.
/// </summary>
protected void ParseOptionalCollate(WayPointList wp)
{
	if (wp.Count == 0) return;
	
	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		wpCopy.CopyFrom(wp);

		AddWayNode(wpCopy, 0);
		if (CheckLAToken(wp, 171))
		{
			AddWayNode(wp, 1);
			ParseNotExpression(wp);
		}

		wp.AddFrom(wpCopy);
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}

/// <summary>
/// Optional rule gated on 206, delegating to ParseLimitClause.
/// </summary>
protected void ParseOptionalAlias2(WayPointList wp)
{
	if (wp.Count == 0) return;
	
	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		wpCopy.CopyFrom(wp);

		AddWayNode(wpCopy, 0);
		if (CheckLAToken(wp, 206))
		{
			AddWayNode(wp, 1);
			ParseLimitClause(wp);
		}

		wp.AddFrom(wpCopy);
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}

/// <summary>
/// Seven-way alternation whose gates overlap. With 170 ahead, branches 0, 2 and 6 all run from the
/// same start, and each keeps whatever paths its own Expect sequence lets through.
/// </summary>
protected void ParseKeywordPredicate(WayPointList wp)
{
	if (wp.Count == 0) return;

	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		wpCopy.MoveFrom(wp);

		WayPointList finalList = WayPointListCache.Get();
		try
		{
			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 170))
			{
				AddWayNode(wp, 0);
				Expect(wp, 170);
				ParseParenthesizedList2(wp);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 24))
			{
				AddWayNode(wp, 1);
				Expect(wp, 24);
				ParseParenthesizedSubquery(wp);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			// Shares its gate with branch 0. Branch 0's paths stay in finalList regardless of
			// whether this longer 170, 172, 104 sequence matches.
			if (CheckLAToken(wp, 170))
			{
				AddWayNode(wp, 2);
				Expect(wp, 170);
				Expect(wp, 172);
				Expect(wp, 104);
				ParseParenthesizedExpression(wp);
				Expect(wp, 105);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 24))
			{
				AddWayNode(wp, 3);
				Expect(wp, 24);
				Expect(wp, 172);
				Expect(wp, 104);
				ParseParenthesizedExpression(wp);
				Expect(wp, 105);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 173))
			{
				AddWayNode(wp, 4);
				Expect(wp, 173);
				Expect(wp, 104);
				ParseParenthesizedExpression(wp);
				Expect(wp, 105);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 174))
			{
				AddWayNode(wp, 5);
				Expect(wp, 174);
				Expect(wp, 104);
				ParseParenthesizedExpression(wp);
				Expect(wp, 105);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			// 170 and 24 here also open branches 0 to 3, while 177 reaches only this branch. The
			// union of all seven gates is the 0th gate set of ParseComparisonOperator2.
			if (CheckLAToken(wp, 170, 24, 177))
			{
				AddWayNode(wp, 6);
				ParseUnaryOperator2(wp);
				finalList.AddFrom(wp);
			}

			wp.MoveFrom(finalList);
		}
		finally
		{	WayPointListCache.Put(finalList); }
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}

/// <summary>
/// Optional group: 104, ParseParenthesizedExpression, 105, merged with the skip copy.
/// ParseParenthesizedSubquery, ParseInListItem, ParseInSubqueryItem and ParseLikeOperand have the
/// same body.
/// </summary>
protected void ParseParenthesizedList2(WayPointList wp)
{
	if (wp.Count == 0) return;
	
	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		wpCopy.CopyFrom(wp);

		AddWayNode(wpCopy, 0);
		if (CheckLAToken(wp, 104))
		{
			AddWayNode(wp, 1);
			Expect(wp, 104);
			ParseParenthesizedExpression(wp);
			Expect(wp, 105);
		}

		wp.AddFrom(wpCopy);
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}

protected void ParseParenthesizedSubquery(WayPointList wp)
{
	if (wp.Count == 0) return;
	
	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		wpCopy.CopyFrom(wp);

		AddWayNode(wpCopy, 0);
		if (CheckLAToken(wp, 104))
		{
			AddWayNode(wp, 1);
			Expect(wp, 104);
			ParseParenthesizedExpression(wp);
			Expect(wp, 105);
		}

		wp.AddFrom(wpCopy);
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}

/// <summary>
/// Seven-way alternation. With 178 ahead, branches 0, 1, 3, 4 and 6 all run; 0 and 3 both consume
/// 178 and 170 and then diverge on what follows.
/// </summary>
protected void ParseInPredicate3(WayPointList wp)
{
	if (wp.Count == 0) return;

	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		wpCopy.MoveFrom(wp);

		WayPointList finalList = WayPointListCache.Get();
		try
		{
			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 178))
			{
				AddWayNode(wp, 0);
				Expect(wp, 178);
				Expect(wp, 170);
				ParseInListItem(wp);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 178))
			{
				AddWayNode(wp, 1);
				Expect(wp, 178);
				Expect(wp, 24);
				ParseInSubqueryItem(wp);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 69))
			{
				AddWayNode(wp, 2);
				Expect(wp, 69);
				ParseLikeOperand(wp);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 178))
			{
				AddWayNode(wp, 3);
				Expect(wp, 178);
				Expect(wp, 170);
				Expect(wp, 172);
				Expect(wp, 104);
				ParseParenthesizedExpression(wp);
				Expect(wp, 105);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 178))
			{
				AddWayNode(wp, 4);
				Expect(wp, 178);
				Expect(wp, 24);
				Expect(wp, 172);
				Expect(wp, 104);
				ParseParenthesizedExpression(wp);
				Expect(wp, 105);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 69))
			{
				AddWayNode(wp, 5);
				Expect(wp, 69);
				Expect(wp, 172);
				Expect(wp, 104);
				ParseParenthesizedExpression(wp);
				Expect(wp, 105);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			// The gate of branch 6 adds 179 to the leading tokens of the other branches; this set
			// also gates branch 1 of ParseComparisonOperator2.
			if (CheckLAToken(wp, 178, 179, 69))
			{
				AddWayNode(wp, 6);
				ParseWindowFunction(wp);
				finalList.AddFrom(wp);
			}

			wp.MoveFrom(finalList);
		}
		finally
		{	WayPointListCache.Put(finalList); }
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}

/// <summary>
/// Same optional parenthesized shape as ParseParenthesizedList2.
/// </summary>
protected void ParseInListItem(WayPointList wp)
{
	if (wp.Count == 0) return;
	
	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		wpCopy.CopyFrom(wp);

		AddWayNode(wpCopy, 0);
		if (CheckLAToken(wp, 104))
		{
			AddWayNode(wp, 1);
			Expect(wp, 104);
			ParseParenthesizedExpression(wp);
			Expect(wp, 105);
		}

		wp.AddFrom(wpCopy);
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}

protected void ParseInSubqueryItem(WayPointList wp)
{
	if (wp.Count == 0) return;
	
	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		wpCopy.CopyFrom(wp);

		AddWayNode(wpCopy, 0);
		if (CheckLAToken(wp, 104))
		{
			AddWayNode(wp, 1);
			Expect(wp, 104);
			ParseParenthesizedExpression(wp);
			Expect(wp, 105);
		}

		wp.AddFrom(wpCopy);
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}

/// <summary>
/// Same optional parenthesized shape, used after token 69 in ParseInPredicate3's branch 2.
/// </summary>
protected void ParseLikeOperand(WayPointList wp)
{
	if (wp.Count == 0) return;
	
	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		wpCopy.CopyFrom(wp);

		AddWayNode(wpCopy, 0);
		if (CheckLAToken(wp, 104))
		{
			AddWayNode(wp, 1);
			Expect(wp, 104);
			ParseParenthesizedExpression(wp);
			Expect(wp, 105);
		}

		wp.AddFrom(wpCopy);
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}

/// <summary>
/// Two-way alternation. Branch 0 needs 180, 175 and 176 in order before its lower bound; branch 1
/// needs 181 before its upper bound.
/// </summary>
protected void ParseBetweenPredicate4(WayPointList wp)
{
	if (wp.Count == 0) return;

	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		wpCopy.MoveFrom(wp);

		WayPointList finalList = WayPointListCache.Get();
		try
		{
			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 180))
			{
				AddWayNode(wp, 0);
				Expect(wp, 180);
				Expect(wp, 175);
				Expect(wp, 176);
				ParseBetweenLowerBound(wp);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 181))
			{
				AddWayNode(wp, 1);
				Expect(wp, 181);
				ParseBetweenUpperBound(wp);
				finalList.AddFrom(wp);
			}

			wp.MoveFrom(finalList);
		}
		finally
		{	WayPointListCache.Put(finalList); }
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}

/// <summary>
/// Optional group of 104, ParseArgumentList2 and 105. ParseBetweenUpperBound has the same body.
/// </summary>
protected void ParseBetweenLowerBound(WayPointList wp)
{
	if (wp.Count == 0) return;
	
	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		wpCopy.CopyFrom(wp);

		AddWayNode(wpCopy, 0);
		if (CheckLAToken(wp, 104))
		{
			AddWayNode(wp, 1);
			Expect(wp, 104);
			ParseArgumentList2(wp);
			Expect(wp, 105);
		}

		wp.AddFrom(wpCopy);
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}

protected void ParseBetweenUpperBound(WayPointList wp)
{
	if (wp.Count == 0) return;
	
	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		wpCopy.CopyFrom(wp);

		AddWayNode(wpCopy, 0);
		if (CheckLAToken(wp, 104))
		{
			AddWayNode(wp, 1);
			Expect(wp, 104);
			ParseArgumentList2(wp);
			Expect(wp, 105);
		}

		wp.AddFrom(wpCopy);
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}

/// <summary>
/// Two-way alternation over disjoint gates of seven and three tokens, leading to ParseSubscript and
/// ParseRangeExpression.
/// </summary>
protected void ParseNullOrderPredicate(WayPointList wp)
{
	if (wp.Count == 0) return;

	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		wpCopy.MoveFrom(wp);

		WayPointList finalList = WayPointListCache.Get();
		try
		{
			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 187, 182, 188, 183, 184, 185, 186))
			{
				AddWayNode(wp, 0);
				ParseSubscript(wp);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 191, 190, 189))
			{
				AddWayNode(wp, 1);
				ParseRangeExpression(wp);
				finalList.AddFrom(wp);
			}

			wp.MoveFrom(finalList);
		}
		finally
		{	WayPointListCache.Put(finalList); }
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}

/// <summary>
/// Branch 0 consumes 199 alone. Branches 1 and 2 each follow their token with two optional rules in
/// a row, so up to four combinations of present and skipped parts leave each branch.
/// </summary>
protected void ParseSortDirection2(WayPointList wp)
{
	if (wp.Count == 0) return;

	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		wpCopy.MoveFrom(wp);

		WayPointList finalList = WayPointListCache.Get();
		try
		{
			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 199))
			{
				AddWayNode(wp, 0);
				Expect(wp, 199);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 200))
			{
				AddWayNode(wp, 1);
				Expect(wp, 200);
				ParseSizedTypeA(wp);
				ParseOptionalSizeSuffixA(wp);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 201))
			{
				AddWayNode(wp, 2);
				Expect(wp, 201);
				ParseSizedTypeB(wp);
				ParseOptionalSizeSuffixB(wp);
				finalList.AddFrom(wp);
			}

			wp.MoveFrom(finalList);
		}
		finally
		{	WayPointListCache.Put(finalList); }
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}

/// <summary>
/// Optional group of 104, token 2 and 105. ParseSizedTypeB has the same body.
/// </summary>
protected void ParseSizedTypeA(WayPointList wp)
{
	if (wp.Count == 0) return;
	
	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		wpCopy.CopyFrom(wp);

		AddWayNode(wpCopy, 0);
		if (CheckLAToken(wp, 104))
		{
			AddWayNode(wp, 1);
			Expect(wp, 104);
			Expect(wp, 2);
			Expect(wp, 105);
		}

		wp.AddFrom(wpCopy);
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}

/// <summary>
/// Optional rule gated on 100 or 203, delegating to ParseArithmeticOperator;
/// ParseOptionalSizeSuffixB has the same body.
/// </summary>
protected void ParseOptionalSizeSuffixA(WayPointList wp)
{
	if (wp.Count == 0) return;
	
	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		wpCopy.CopyFrom(wp);

		AddWayNode(wpCopy, 0);
		if (CheckLAToken(wp, 100, 203))
		{
			AddWayNode(wp, 1);
			ParseArithmeticOperator(wp);
		}

		wp.AddFrom(wpCopy);
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}

protected void ParseSizedTypeB(WayPointList wp)
{
	if (wp.Count == 0) return;
	
	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		wpCopy.CopyFrom(wp);

		AddWayNode(wpCopy, 0);
		if (CheckLAToken(wp, 104))
		{
			AddWayNode(wp, 1);
			Expect(wp, 104);
			Expect(wp, 2);
			Expect(wp, 105);
		}

		wp.AddFrom(wpCopy);
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}

protected void ParseOptionalSizeSuffixB(WayPointList wp)
{
	if (wp.Count == 0) return;
	
	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		wpCopy.CopyFrom(wp);

		AddWayNode(wpCopy, 0);
		if (CheckLAToken(wp, 100, 203))
		{
			AddWayNode(wp, 1);
			ParseArithmeticOperator(wp);
		}

		wp.AddFrom(wpCopy);
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}

/// <summary>
/// Optional rule gated on 197 or 196, delegating to ParseConcatenation.
/// </summary>
protected void ParseOptionalSignSuffix(WayPointList wp)
{
	if (wp.Count == 0) return;
	
	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		wpCopy.CopyFrom(wp);

		AddWayNode(wpCopy, 0);
		if (CheckLAToken(wp, 197, 196))
		{
			AddWayNode(wp, 1);
			ParseConcatenation(wp);
		}

		wp.AddFrom(wpCopy);
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}

/// <summary>
/// Three-way alternation with disjoint gates. The first two branches need the 175, 176 pair after
/// their leading token, as ParseBetweenPredicate4's branch 0 does; 177 leads straight to
/// ParseParenthesizedChoice.
/// </summary>
protected void ParseFunctionCallSuffix(WayPointList wp)
{
	if (wp.Count == 0) return;

	WayPointList wpCopy = WayPointListCache.Get();
	try
	{
		wpCopy.MoveFrom(wp);

		WayPointList finalList = WayPointListCache.Get();
		try
		{
			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 170))
			{
				AddWayNode(wp, 0);
				Expect(wp, 170);
				Expect(wp, 175);
				Expect(wp, 176);
				ParseParenthesizedGroup2(wp);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 24))
			{
				AddWayNode(wp, 1);
				Expect(wp, 24);
				Expect(wp, 175);
				Expect(wp, 176);
				ParseParenthesizedOptional(wp);
				finalList.AddFrom(wp);
			}

			wp.CopyFrom(wpCopy);
			if (CheckLAToken(wp, 177))
			{
				AddWayNode(wp, 2);
				Expect(wp, 177);
				ParseParenthesizedChoice(wp);
				finalList.AddFrom(wp);
			}

			wp.MoveFrom(finalList);
		}
		finally
		{	WayPointListCache.Put(finalList); }
	}
	finally
	{	WayPointListCache.Put(wpCopy); }
}
}
}
