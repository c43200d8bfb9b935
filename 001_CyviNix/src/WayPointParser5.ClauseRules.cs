/*
 * Parses grammar rules over a whole set of parse positions at once, so one call follows every path
 * the grammar allows. Each method gets the live positions in outList and leaves in outList the
 * positions that remain after the rule, each stamped by AddWayNode with the branch it took.
 * Choices use a saved copy and a collector list; optional parts keep a skip copy; repeats loop
 * until no position is left. The methods call one another as the rules nest. Scratch lists come
 * from WayPointListCache and go back to it in finally blocks, even when a parse call throws.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

#pragma warning disable CS0108
internal partial class WayPointParser5 : BaseParser 
#pragma warning restore CS0108
{
	/// <summary>
	/// Chooses between two branches: an operand that starts with one of a fixed set of tokens
	/// (branch 0), or token 1 on its own (branch 1).
	/// </summary>
	protected void ParseJoinAlternatives(WayPointList outList)
	{
		// An empty set means no path reached this rule, so there is nothing to extend and outList
		// stays empty.
		if (outList.Count == 0) return;
		WayPointList tempList92 = WayPointListCache.Get();
		try
		{
			// The incoming positions are set aside so that each branch can start again from the
			// same state.
			tempList92.MoveFrom(outList);
			WayPointList newList93 = WayPointListCache.Get();
			try
			{
				// Before each branch, outList is reset from the saved copy, so work done by an
				// earlier branch cannot leak into a later one.
				outList.CopyFrom(tempList92);
				// This is the 13-token start set used for ParseUnaryOperand here and in several
				// other rules.
				if (CheckLAToken(outList, 15, 14, 143, 6, 4, 117, 18, 17, 98, 5, 61, 16, 19)) 
				{
					AddWayNode(outList, 0);
					ParseUnaryOperand(outList);
					// Surviving positions are collected; if both branches match, the results of
					// both are kept.
					newList93.AddFrom(outList);
				}
				outList.CopyFrom(tempList92);
				if (CheckLAToken(outList, 1)) 
				{
					AddWayNode(outList, 1);
					Expect(outList, 1);
					newList93.AddFrom(outList);
				}
				// The union of all branches replaces the input, so a position that matched no
				// branch drops out of the result.
				outList.MoveFrom(newList93);
			}
			finally
			{
				// Returns the collector to the pool on every exit path, including exceptions from
				// nested parses.
				WayPointListCache.Put(newList93);
			}
		}
		finally
		{
			WayPointListCache.Put(tempList92);
		}
	}
	/// <summary>
	/// A six-way choice stamped 0 to 5; branch 3 delegates to ParseTerminator, while every other
	/// branch consumes one token.
	/// </summary>
	protected void ParseComparisonOperators2(WayPointList outList)
	{
		if (outList.Count == 0) return;
		WayPointList tempList94 = WayPointListCache.Get();
		try
		{
			tempList94.MoveFrom(outList);
			WayPointList newList95 = WayPointListCache.Get();
			try
			{
				outList.CopyFrom(tempList94);
				if (CheckLAToken(outList, 1)) 
				{
					AddWayNode(outList, 0);
					Expect(outList, 1);
					newList95.AddFrom(outList);
				}
				outList.CopyFrom(tempList94);
				if (CheckLAToken(outList, 2)) 
				{
					AddWayNode(outList, 1);
					Expect(outList, 2);
					newList95.AddFrom(outList);
				}
				outList.CopyFrom(tempList94);
				if (CheckLAToken(outList, 60)) 
				{
					AddWayNode(outList, 2);
					Expect(outList, 60);
					newList95.AddFrom(outList);
				}
				outList.CopyFrom(tempList94);
				if (CheckLAToken(outList, 8)) 
				{
					AddWayNode(outList, 3);
					ParseTerminator(outList);
					newList95.AddFrom(outList);
				}
				outList.CopyFrom(tempList94);
				if (CheckLAToken(outList, 7)) 
				{
					AddWayNode(outList, 4);
					Expect(outList, 7);
					newList95.AddFrom(outList);
				}
				outList.CopyFrom(tempList94);
				if (CheckLAToken(outList, 3)) 
				{
					AddWayNode(outList, 5);
					Expect(outList, 3);
					newList95.AddFrom(outList);
				}
				// If, for example, only branches 1 and 4 pass their lookahead checks, outList ends
				// up holding just those two result sets.
				outList.MoveFrom(newList95);
			}
			finally
			{
				WayPointListCache.Put(newList95);
			}
		}
		finally
		{
			WayPointListCache.Put(tempList94);
		}
	}
	/// <summary>
	/// An optional part: tempList68 keeps a skip path (way node 0), and outList tries table
	/// reference, operand and token 139 (way node 1).
	/// </summary>
	protected void ParseSelectListItem(WayPointList outList)
	{
		if (outList.Count == 0) return;
		WayPointList tempList68 = WayPointListCache.Get();
		try
		{
			tempList68.CopyFrom(outList);
			// The skip path is allowed when the next token is in the 13-token start set or is 140,
			// 141 or 142, the tokens ParseSetOperator accepts.
			if (CheckLAToken(tempList68, 15, 14, 143, 6, 4, 117, 18, 140, 17, 98, 5, 141, 61, 16, 19, 142)) 
			{
				AddWayNode(tempList68, 0);
			}
			if (CheckLAToken(outList, 15, 14, 143, 6, 4, 117, 18, 17, 98, 5, 61, 16, 19)) 
			{
				AddWayNode(outList, 1);
				ParseTableReference(outList);
				ParseUnaryOperand(outList);
				Expect(outList, 139);
			}
			// The skip path and the parsed path are merged, so both kinds of position survive.
			outList.AddFrom(tempList68);
		}
		finally
		{
			WayPointListCache.Put(tempList68);
		}
	}
	/// <summary>
	/// Same optional pattern as ParseSelectListItem, except that the skip set and the start set are
	/// the same 13 tokens.
	/// </summary>
	protected void ParseTableReference(WayPointList outList)
	{
		if (outList.Count == 0) return;
		WayPointList tempList70 = WayPointListCache.Get();
		try
		{
			tempList70.CopyFrom(outList);
			if (CheckLAToken(tempList70, 15, 14, 143, 6, 4, 117, 18, 17, 98, 5, 61, 16, 19)) 
			{
				AddWayNode(tempList70, 0);
			}
			if (CheckLAToken(outList, 15, 14, 143, 6, 4, 117, 18, 17, 98, 5, 61, 16, 19)) 
			{
				AddWayNode(outList, 1);
				ParseUnaryOperand(outList);
				Expect(outList, 139);
			}
			outList.AddFrom(tempList70);
		}
		finally
		{
			WayPointListCache.Put(tempList70);
		}
	}
	/// <summary>
	/// A four-way choice: an operand (0), or a single token 140, 141 or 142 (1 to 3).
	/// </summary>
	protected void ParseSetOperator(WayPointList outList)
	{
		if (outList.Count == 0) return;
		WayPointList tempList74 = WayPointListCache.Get();
		try
		{
			tempList74.MoveFrom(outList);
			WayPointList newList75 = WayPointListCache.Get();
			try
			{
				outList.CopyFrom(tempList74);
				if (CheckLAToken(outList, 15, 14, 143, 6, 4, 117, 18, 17, 98, 5, 61, 16, 19)) 
				{
					AddWayNode(outList, 0);
					ParseUnaryOperand(outList);
					newList75.AddFrom(outList);
				}
				outList.CopyFrom(tempList74);
				if (CheckLAToken(outList, 140)) 
				{
					AddWayNode(outList, 1);
					Expect(outList, 140);
					newList75.AddFrom(outList);
				}
				outList.CopyFrom(tempList74);
				if (CheckLAToken(outList, 141)) 
				{
					AddWayNode(outList, 2);
					Expect(outList, 141);
					newList75.AddFrom(outList);
				}
				outList.CopyFrom(tempList74);
				if (CheckLAToken(outList, 142)) 
				{
					AddWayNode(outList, 3);
					Expect(outList, 142);
					newList75.AddFrom(outList);
				}
				outList.MoveFrom(newList75);
			}
			finally
			{
				WayPointListCache.Put(newList75);
			}
		}
		finally
		{
			WayPointListCache.Put(tempList74);
		}
	}
	/// <summary>
	/// Either token 42 (branch 0), or an expression tail followed by an aggregate call (branch 1),
	/// gated by a wide lookahead set.
	/// </summary>
	protected void ParseOrderByItem(WayPointList outList)
	{
		if (outList.Count == 0) return;
		WayPointList tempList46 = WayPointListCache.Get();
		try
		{
			tempList46.MoveFrom(outList);
			WayPointList newList47 = WayPointListCache.Get();
			try
			{
				outList.CopyFrom(tempList46);
				if (CheckLAToken(outList, 42)) 
				{
					AddWayNode(outList, 0);
					Expect(outList, 42);
					newList47.AddFrom(outList);
				}
				outList.CopyFrom(tempList46);
				// Unlike the skip set in ParseExpressionTail, this set includes 40 and 34, so
				// positions starting the BETWEEN/LIKE tail also enter branch 1.
				if (CheckLAToken(outList, 14, 12, 18, 141, 143, 20, 7, 142, 76, 34, 4, 60, 46, 10, 144, 21, 146, 40, 145, 98, 117, 138, 71, 13, 58, 3, 16, 77, 64, 15, 140, 11, 75, 47, 59, 19, 147, 80, 1, 62, 74, 61, 65, 78, 8, 6, 2, 70, 79, 17, 5)) 
				{
					AddWayNode(outList, 1);
					ParseExpressionTail(outList);
					ParseAggregateCall(outList);
					newList47.AddFrom(outList);
				}
				outList.MoveFrom(newList47);
			}
			finally
			{
				WayPointListCache.Put(newList47);
			}
		}
		finally
		{
			WayPointListCache.Put(tempList46);
		}
	}
	/// <summary>
	/// Optional tail: the skip path is kept for any token in the follow set, and token 40 or 34
	/// starts ParseBetweenOrLikeTail.
	/// </summary>
	protected void ParseExpressionTail(WayPointList outList)
	{
		if (outList.Count == 0) return;
		WayPointList tempList48 = WayPointListCache.Get();
		try
		{
			tempList48.CopyFrom(outList);
			if (CheckLAToken(tempList48, 14, 12, 18, 141, 143, 20, 7, 142, 76, 4, 60, 46, 10, 144, 21, 146, 138, 145, 98, 117, 71, 13, 58, 3, 16, 77, 64, 15, 140, 11, 75, 47, 59, 19, 147, 80, 1, 62, 74, 61, 65, 78, 8, 6, 2, 70, 79, 17, 5)) 
			{
				AddWayNode(tempList48, 0);
			}
			if (CheckLAToken(outList, 40, 34)) 
			{
				AddWayNode(outList, 1);
				ParseBetweenOrLikeTail(outList);
			}
			outList.AddFrom(tempList48);
		}
		finally
		{
			WayPointListCache.Put(tempList48);
		}
	}
	/// <summary>
	/// Consumes exactly one of token 34 (branch 0) or token 40 (branch 1).
	/// </summary>
	protected void ParseBetweenOrLikeTail(WayPointList outList)
	{
		if (outList.Count == 0) return;
		WayPointList tempList50 = WayPointListCache.Get();
		try
		{
			tempList50.MoveFrom(outList);
			WayPointList newList51 = WayPointListCache.Get();
			try
			{
				outList.CopyFrom(tempList50);
				if (CheckLAToken(outList, 34)) 
				{
					AddWayNode(outList, 0);
					Expect(outList, 34);
					newList51.AddFrom(outList);
				}
				outList.CopyFrom(tempList50);
				if (CheckLAToken(outList, 40)) 
				{
					AddWayNode(outList, 1);
					Expect(outList, 40);
					newList51.AddFrom(outList);
				}
				outList.MoveFrom(newList51);
			}
			finally
			{
				WayPointListCache.Put(newList51);
			}
		}
		finally
		{
			WayPointListCache.Put(tempList50);
		}
	}
	/// <summary>
	/// Branch 0 is operand, 81, operand, 82, operand, then ParseWhenClauses; branch 1 starts
	/// directly with 81 and uses a simple operand and ParseWhenClauseList.
	/// </summary>
	protected void ParseCaseExpression(WayPointList outList)
	{
		if (outList.Count == 0) return;
		WayPointList tempList54 = WayPointListCache.Get();
		try
		{
			tempList54.MoveFrom(outList);
			WayPointList newList55 = WayPointListCache.Get();
			try
			{
				outList.CopyFrom(tempList54);
				// Branch 0's start set excludes 81 (and 47), so a position whose next token is 81
				// enters only branch 1.
				if (CheckLAToken(outList, 14, 12, 18, 141, 143, 20, 7, 142, 76, 4, 60, 46, 10, 144, 21, 146, 138, 145, 98, 117, 71, 13, 58, 3, 16, 77, 64, 15, 140, 11, 75, 59, 19, 147, 80, 1, 62, 74, 61, 65, 78, 8, 6, 2, 70, 79, 17, 5)) 
				{
					AddWayNode(outList, 0);
					ParsePrimaryOperand(outList);
					Expect(outList, 81);
					ParsePrimaryOperand(outList);
					Expect(outList, 82);
					ParsePrimaryOperand(outList);
					ParseWhenClauses(outList);
					newList55.AddFrom(outList);
				}
				outList.CopyFrom(tempList54);
				if (CheckLAToken(outList, 81)) 
				{
					AddWayNode(outList, 1);
					Expect(outList, 81);
					ParseSimpleOperand(outList);
					Expect(outList, 82);
					ParsePrimaryOperand(outList);
					ParseWhenClauseList(outList);
					newList55.AddFrom(outList);
				}
				outList.MoveFrom(newList55);
			}
			finally
			{
				WayPointListCache.Put(newList55);
			}
		}
		finally
		{
			WayPointListCache.Put(tempList54);
		}
	}
	/// <summary>
	/// Repeats 81, operand, 82, operand one or more times; after each round the survivors are added
	/// to the exit set with way node 0.
	/// </summary>
	protected void ParseWhenClauses(WayPointList outList)
	{
		if (outList.Count == 0) return;
		WayPointList tempList56 = WayPointListCache.Get();
		try
		{
			tempList56.CopyFrom(outList);
			// Tokens 84 and 83 end the list; positions seen here before any round are kept as
			// exits only if they already face one of these tokens.
			if (CheckLAToken(tempList56, 84, 83)) 
			{
				AddWayNode(tempList56, 0);
			}
			// The loop stops only once outList is empty, so it depends on the checks and parse
			// calls draining positions that cannot take another round.
			do 
			{
				if (CheckLAToken(outList, 81)) 
				{
					AddWayNode(outList, 1);
					Expect(outList, 81);
					ParsePrimaryOperand(outList);
					Expect(outList, 82);
					ParsePrimaryOperand(outList);
					// Each completed round adds its positions to tempList56, so every count of
					// repeats that the input allows stays available.
					ListAddWithWayNode(tempList56, outList, 0);
				}
			} while (outList.Count != 0);
			// The exits gathered across all rounds become the result.
			outList.MoveFrom(tempList56);
		}
		finally
		{
			WayPointListCache.Put(tempList56);
		}
	}
	/// <summary>
	/// Same repeat as ParseWhenClauses, except that the operand after 81 is parsed by
	/// ParseSimpleOperand.
	/// </summary>
	protected void ParseWhenClauseList(WayPointList outList)
	{
		if (outList.Count == 0) return;
		WayPointList tempList58 = WayPointListCache.Get();
		try
		{
			tempList58.CopyFrom(outList);
			if (CheckLAToken(tempList58, 84, 83)) 
			{
				AddWayNode(tempList58, 0);
			}
			do 
			{
				if (CheckLAToken(outList, 81)) 
				{
					AddWayNode(outList, 1);
					Expect(outList, 81);
					ParseSimpleOperand(outList);
					Expect(outList, 82);
					ParsePrimaryOperand(outList);
					ListAddWithWayNode(tempList58, outList, 0);
				}
			} while (outList.Count != 0);
			outList.MoveFrom(tempList58);
		}
		finally
		{
			WayPointListCache.Put(tempList58);
		}
	}
	/// <summary>
	/// Optional ELSE-style part: it is skipped when the next token is 84, and taken as 83 plus an
	/// operand when the next token is 83.
	/// </summary>
	protected void ParseElseClause(WayPointList outList)
	{
		if (outList.Count == 0) return;
		WayPointList tempList86 = WayPointListCache.Get();
		try
		{
			tempList86.CopyFrom(outList);
			if (CheckLAToken(tempList86, 84)) 
			{
				AddWayNode(tempList86, 0);
			}
			if (CheckLAToken(outList, 83)) 
			{
				AddWayNode(outList, 1);
				Expect(outList, 83);
				ParsePrimaryOperand(outList);
			}
			outList.AddFrom(tempList86);
		}
		finally
		{
			WayPointListCache.Put(tempList86);
		}
	}
	/// <summary>
	/// Repeats an operand followed by token 139, with the 13-token start set acting both as the
	/// exit check and as the repeat condition.
	/// </summary>
	protected void ParseGroupByItems(WayPointList outList)
	{
		if (outList.Count == 0) return;
		WayPointList tempList100 = WayPointListCache.Get();
		try
		{
			tempList100.CopyFrom(outList);
			if (CheckLAToken(tempList100, 15, 14, 143, 6, 4, 117, 18, 17, 98, 5, 61, 16, 19)) 
			{
				AddWayNode(tempList100, 0);
			}
			do 
			{
				if (CheckLAToken(outList, 15, 14, 143, 6, 4, 117, 18, 17, 98, 5, 61, 16, 19)) 
				{
					AddWayNode(outList, 1);
					ParseUnaryOperand(outList);
					Expect(outList, 139);
					// Positions that end an item go back into the exit set, so the list may stop
					// after any item.
					ListAddWithWayNode(tempList100, outList, 0);
				}
			} while (outList.Count != 0);
			outList.MoveFrom(tempList100);
		}
		finally
		{
			WayPointListCache.Put(tempList100);
		}
	}
	/// <summary>
	/// Branch 0 needs a lookahead match before ParseExpressionList; branch 1 runs without a check,
	/// so every live position also tries ParseValueExpression.
	/// </summary>
	protected void ParseWhereCondition(WayPointList outList)
	{
		if (outList.Count == 0) return;
		WayPointList tempList142 = WayPointListCache.Get();
		try
		{
			tempList142.MoveFrom(outList);
			WayPointList newList143 = WayPointListCache.Get();
			try
			{
				outList.CopyFrom(tempList142);
				if (CheckLAToken(outList, 15, 14, 143, 6, 4, 117, 18, 17, 98, 5, 61, 16, 19)) 
				{
					AddWayNode(outList, 0);
					ParseExpressionList(outList);
					newList143.AddFrom(outList);
				}
				outList.CopyFrom(tempList142);
				// Because of this unconditional branch, the result holds whatever
				// ParseValueExpression keeps, along with any branch-0 results.
				AddWayNode(outList, 1);
				ParseValueExpression(outList);
				newList143.AddFrom(outList);
				outList.MoveFrom(newList143);
			}
			finally
			{
				WayPointListCache.Put(newList143);
			}
		}
		finally
		{
			WayPointListCache.Put(tempList142);
		}
	}
	/// <summary>
	/// A four-way choice: a keyword clause (0), clause alternatives with an optional dot suffix
	/// (1), a token pair with an optional bracketed list (2), or direction, dot group and range
	/// (3).
	/// </summary>
	protected void ParseValueExpression(WayPointList outList)
	{
		if (outList.Count == 0) return;
		WayPointList tempList146 = WayPointListCache.Get();
		try
		{
			tempList146.MoveFrom(outList);
			WayPointList newList122 = WayPointListCache.Get();
			try
			{
				outList.CopyFrom(tempList146);
				if (CheckLAToken(outList, 105, 106, 89, 95, 94, 93, 116, 92, 119, 88, 85, 87, 109, 96, 98, 104, 114, 118, 101, 115, 102, 97, 110, 113, 117, 90, 120, 111, 99, 107, 108, 86, 112, 103, 91)) 
				{
					AddWayNode(outList, 0);
					ParseKeywordClause(outList);
					newList122.AddFrom(outList);
				}
				outList.CopyFrom(tempList146);
				// Branch 1 has no lookahead check; it relies on ParseClauseAlternatives2 to drop
				// positions that cannot match.
				AddWayNode(outList, 1);
				ParseClauseAlternatives2(outList);
				ParseOptionalDotSuffix(outList);
				newList122.AddFrom(outList);
				outList.CopyFrom(tempList146);
				if (CheckLAToken(outList, 134, 133)) 
				{
					AddWayNode(outList, 2);
					ParseTokenPair(outList);
					ParseOptionalBracketedList(outList);
					newList122.AddFrom(outList);
				}
				outList.CopyFrom(tempList146);
				// Token 117 also appears in the keyword set for branch 0, so a position facing 117
				// is tried in branches 0, 1 and 3.
				if (CheckLAToken(outList, 119, 117)) 
				{
					AddWayNode(outList, 3);
					ParseDirectionAlternatives(outList);
					ParseOptionalDotGroup(outList);
					ParseRangeExpression(outList);
					newList122.AddFrom(outList);
				}
				// Results from every branch that kept positions are merged into the output.
				outList.MoveFrom(newList122);
			}
			finally
			{
				WayPointListCache.Put(newList122);
			}
		}
		finally
		{
			WayPointListCache.Put(tempList146);
		}
	}
}
}
