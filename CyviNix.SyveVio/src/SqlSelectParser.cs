/*
 * Select-parser grammar rules, each a method that takes a list of way points, extends it through
 * one rule and leaves the result in that same list, returning at once when the list arrives empty.
 * Three shapes recur. Optional parts keep a copy of the input as the skip path tagged 0, run the
 * taken path tagged 1, and merge the two. Repetitions loop until the working list is empty, adding
 * each pass's output back to an exit list. Alternatives restart every branch from a saved copy,
 * tag it with its index and collect all branch results; scratch lists come from WayPointListCache
 * and go back in finally blocks.
 */
using static CyviNix.SyveVio.Helpers;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class SqlSelectParser: BaseParser
{
	/// <summary>
	/// Hands the scanner and SQL context straight to BaseParser and does nothing else.
	/// </summary>
	public SqlSelectParser(BaseScanner scanner, BaseSQLContext context):base(scanner, context)
	{}


	/// <summary>
	/// Zero or more 149 tokens. The exit list starts as a copy of the input, tagged 0 only when the
	/// lookahead is 145 or 126, and each pass that consumes a 149 adds its states back to it. So
	/// for input 149 149 the result holds the states after zero, one and two 149 tokens.
	/// </summary>
	protected void ParseTokenSeparatedList(WayPointList poWP1)
	{
		// An empty list means no state reached this rule, so there is nothing to extend.
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			// The copy is the exit path for states that stop before any further 149.
			loOldWP.CopyFrom(poWP1);
			if (CheckLAToken(loOldWP, new int[] { 145, 126 }))
			{
				AddWayNode(loOldWP, 0);
			}
			// The loop ends only when poWP1 is empty, so it relies on the calls inside shrinking
			// the list once no further 149 can follow.
			do
			{
				if (CheckLAToken(poWP1, new int[] { 149 }))
				{
					AddWayNode(poWP1, 1);
					Expect(poWP1, 149);
					// Survivors of this pass join the exit list tagged 0 before the next pass
					// tries for another 149.
					ListAddWithWayNode(loOldWP, poWP1, 0);
				}
			}
			while (poWP1.Count != 0);
			// poWP1 is empty after the loop, so this hands it the collected exit states.
			poWP1.MoveFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Optional signed operand. The skip path is tagged 0 only when the lookahead is 126, and the
	/// taken path, tagged 1, needs 145 and runs ParseSignedOperand.
	/// </summary>
	protected void ParseOptionalSignedItem(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			// The skip copy is taken before the taken path runs, because ParseSignedOperand
			// changes poWP1.
			loOldWP.CopyFrom(poWP1);
			if (CheckLAToken(loOldWP, new int[] { 126 }))
			{
				AddWayNode(loOldWP, 0);
			}
			if (CheckLAToken(poWP1, new int[] { 145 }))
			{
				AddWayNode(poWP1, 1);
				ParseSignedOperand(poWP1);
			}
			// AddFrom appends the skip states to what the taken path produced, so a caller can
			// receive both outcomes at once.
			poWP1.AddFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Optional part opened by 107 through ParseStatementBody. The skip path is tagged 0 with no
	/// lookahead check, so it is kept whatever token comes next.
	/// </summary>
	protected void ParseOptionalTrailingItem(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			AddWayNode(loOldWP, 0);
			if (CheckLAToken(poWP1, new int[] { 107 }))
			{
				AddWayNode(poWP1, 1);
				ParseStatementBody(poWP1);
			}
			poWP1.AddFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Same optional shape, with 96 opening the taken path into ParseStatementTerminator.
	/// </summary>
	protected void ParseOptionalTrailingReference(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			AddWayNode(loOldWP, 0);
			if (CheckLAToken(poWP1, new int[] { 96 }))
			{
				AddWayNode(poWP1, 1);
				ParseStatementTerminator(poWP1);
			}
			poWP1.AddFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Zero or more 149 tokens, as in ParseTokenSeparatedList, except that the exit path is tagged
	/// 0 with no lookahead check.
	/// </summary>
	protected void ParseRepeatedDelimitedItems(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			AddWayNode(loOldWP, 0);
			// Each pass tags its states 1, consumes a 149, then feeds the result to the exit list
			// tagged 0.
			do
			{
				if (CheckLAToken(poWP1, new int[] { 149 }))
				{
					AddWayNode(poWP1, 1);
					Expect(poWP1, 149);
					ListAddWithWayNode(loOldWP, poWP1, 0);
				}
			}
			while (poWP1.Count != 0);
			poWP1.MoveFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Optional 114 token. The skip path is tagged 0 only when the lookahead is in the 21-token
	/// operand set that ParseOptionalValueOrCall also uses. 114 is not in that set, so the next
	/// token alone tells the two paths apart.
	/// </summary>
	protected void ParseOptionalRelationalOperand(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			if (CheckLAToken(loOldWP, new int[] { 19, 188, 187, 4, 185, 243, 18, 22, 21, 202, 6, 244, 220, 75, 7, 183, 95, 181, 20, 5, 182 }))
			{
				AddWayNode(loOldWP, 0);
			}
			if (CheckLAToken(poWP1, new int[] { 114 }))
			{
				AddWayNode(poWP1, 1);
				Expect(poWP1, 114);
			}
			poWP1.AddFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Zero or more passes, each consuming 150 and then one ParseJoinSequence item; the result
	/// joins the states after every pass count from zero up.
	/// </summary>
	protected void ParseRepeatedQualifiedItems(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			AddWayNode(loOldWP, 0);
			do
			{
				if (CheckLAToken(poWP1, new int[] { 150 }))
				{
					AddWayNode(poWP1, 1);
					Expect(poWP1, 150);
					ParseJoinSequence(poWP1);
					ListAddWithWayNode(loOldWP, poWP1, 0);
				}
			}
			while (poWP1.Count != 0);
			poWP1.MoveFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Join clauses repeated with no separator. The lookahead set 66, 135, 88 is exactly the set of
	/// first tokens that ParseJoinTypeKeyword accepts, and each pass parses that keyword and then
	/// ParseFromClause.
	/// </summary>
	protected void ParseRepeatedJoinClauses(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			AddWayNode(loOldWP, 0);
			do
			{
				if (CheckLAToken(poWP1, new int[] { 66, 135, 88 }))
				{
					AddWayNode(poWP1, 1);
					ParseJoinTypeKeyword(poWP1);
					ParseFromClause(poWP1);
					ListAddWithWayNode(loOldWP, poWP1, 0);
				}
			}
			while (poWP1.Count != 0);
			poWP1.MoveFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Three alternatives chosen by the first token: 135 followed by an optional
	/// ParseOptionalSortOrder tail (index 0), 66 (index 1) and 88 (index 2).
	/// </summary>
	protected void ParseJoinTypeKeyword(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			// The input is moved aside so that every branch can restart from the same saved states
			// through CopyFrom.
			loOldWP.MoveFrom(poWP1);
			WayPointList loNewWP1 = WayPointListCache.Get();
			try
			{
				poWP1.CopyFrom(loOldWP);
				if (CheckLAToken(poWP1, new int[] { 135 }))
				{
					AddWayNode(poWP1, 0);
					Expect(poWP1, 135);
					ParseOptionalSortOrder(poWP1);
					// Branch results build up in loNewWP1. The next CopyFrom overwrites poWP1, so
					// a branch result not added here would be lost.
					loNewWP1.AddFrom(poWP1);
				}
				poWP1.CopyFrom(loOldWP);
				if (CheckLAToken(poWP1, new int[] { 66 }))
				{
					AddWayNode(poWP1, 1);
					Expect(poWP1, 66);
					loNewWP1.AddFrom(poWP1);
				}
				poWP1.CopyFrom(loOldWP);
				if (CheckLAToken(poWP1, new int[] { 88 }))
				{
					AddWayNode(poWP1, 2);
					Expect(poWP1, 88);
					loNewWP1.AddFrom(poWP1);
				}
				poWP1.MoveFrom(loNewWP1);
				return;
			}
			finally
			{
				WayPointListCache.Put(loNewWP1);
			}
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Optional 27 token. The skip path is tagged 0 only when the lookahead is 126.
	/// </summary>
	protected void ParseOptionalSortOrder(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			if (CheckLAToken(loOldWP, new int[] { 126 }))
			{
				AddWayNode(loOldWP, 0);
			}
			if (CheckLAToken(poWP1, new int[] { 27 }))
			{
				AddWayNode(poWP1, 1);
				Expect(poWP1, 27);
			}
			poWP1.AddFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Zero or more passes, each consuming 150 and then a ParseColumnList item.
	/// </summary>
	protected void ParseRepeatedSetItems(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			AddWayNode(loOldWP, 0);
			do
			{
				if (CheckLAToken(poWP1, new int[] { 150 }))
				{
					AddWayNode(poWP1, 1);
					Expect(poWP1, 150);
					ParseColumnList(poWP1);
					ListAddWithWayNode(loOldWP, poWP1, 0);
				}
			}
			while (poWP1.Count != 0);
			poWP1.MoveFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Three alternatives that all start with token 2: 2 104 2, 2 150 2, and a lone 2. Input 2 104
	/// 2 passes the first check in all three branches, so the lookahead cannot pick one. Each
	/// branch therefore runs from its own copy, and whatever states all three leave are collected
	/// together.
	/// </summary>
	protected void ParseAlternativeRangeSpec(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.MoveFrom(poWP1);
			WayPointList loNewWP1 = WayPointListCache.Get();
			try
			{
				// Each branch starts again from the saved input, not from the state the previous
				// branch left.
				poWP1.CopyFrom(loOldWP);
				if (CheckLAToken(poWP1, new int[] { 2 }))
				{
					AddWayNode(poWP1, 0);
					Expect(poWP1, 2);
					Expect(poWP1, 104);
					Expect(poWP1, 2);
					loNewWP1.AddFrom(poWP1);
				}
				poWP1.CopyFrom(loOldWP);
				if (CheckLAToken(poWP1, new int[] { 2 }))
				{
					AddWayNode(poWP1, 1);
					Expect(poWP1, 2);
					Expect(poWP1, 150);
					Expect(poWP1, 2);
					loNewWP1.AddFrom(poWP1);
				}
				poWP1.CopyFrom(loOldWP);
				if (CheckLAToken(poWP1, new int[] { 2 }))
				{
					AddWayNode(poWP1, 2);
					Expect(poWP1, 2);
					loNewWP1.AddFrom(poWP1);
				}
				poWP1.MoveFrom(loNewWP1);
				return;
			}
			finally
			{
				WayPointListCache.Put(loNewWP1);
			}
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Zero or more passes, each consuming 150 and then a ParseClauseHead item.
	/// </summary>
	protected void ParseRepeatedOrderItems(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			AddWayNode(loOldWP, 0);
			do
			{
				if (CheckLAToken(poWP1, new int[] { 150 }))
				{
					AddWayNode(poWP1, 1);
					Expect(poWP1, 150);
					ParseClauseHead(poWP1);
					ListAddWithWayNode(loOldWP, poWP1, 0);
				}
			}
			while (poWP1.Count != 0);
			poWP1.MoveFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Two alternatives. A token from the 21-token operand set leads to ParseTableReference (index
	/// 0), and 9 leads to ParseStar (index 1). 9 is not in that set, so at most one branch passes
	/// its check.
	/// </summary>
	protected void ParseOptionalValueOrCall(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.MoveFrom(poWP1);
			WayPointList loNewWP1 = WayPointListCache.Get();
			try
			{
				poWP1.CopyFrom(loOldWP);
				if (CheckLAToken(poWP1, new int[] { 19, 188, 187, 4, 185, 243, 18, 22, 21, 202, 6, 244, 220, 75, 7, 183, 95, 181, 20, 5, 182 }))
				{
					AddWayNode(poWP1, 0);
					ParseTableReference(poWP1);
					loNewWP1.AddFrom(poWP1);
				}
				poWP1.CopyFrom(loOldWP);
				if (CheckLAToken(poWP1, new int[] { 9 }))
				{
					AddWayNode(poWP1, 1);
					ParseStar(poWP1);
					loNewWP1.AddFrom(poWP1);
				}
				poWP1.MoveFrom(loNewWP1);
				return;
			}
			finally
			{
				WayPointListCache.Put(loNewWP1);
			}
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Optional parenthesised part: 151, then ParseOptionalClauses, then 152. The skip path is
	/// tagged 0 only when the lookahead is 31.
	/// </summary>
	protected void ParseParenthesizedList(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			if (CheckLAToken(loOldWP, new int[] { 31 }))
			{
				AddWayNode(loOldWP, 0);
			}
			if (CheckLAToken(poWP1, new int[] { 151 }))
			{
				AddWayNode(poWP1, 1);
				Expect(poWP1, 151);
				ParseOptionalClauses(poWP1);
				Expect(poWP1, 152);
			}
			poWP1.AddFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Five alternatives: the single tokens 4, 5, 6 and 7 (indices 0 to 3), and ParseAliasArgument
	/// (index 4).
	/// </summary>
	protected void ParseNumericOperatorToken(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.MoveFrom(poWP1);
			WayPointList loNewWP1 = WayPointListCache.Get();
			try
			{
				poWP1.CopyFrom(loOldWP);
				if (CheckLAToken(poWP1, new int[] { 4 }))
				{
					AddWayNode(poWP1, 0);
					Expect(poWP1, 4);
					loNewWP1.AddFrom(poWP1);
				}
				poWP1.CopyFrom(loOldWP);
				if (CheckLAToken(poWP1, new int[] { 5 }))
				{
					AddWayNode(poWP1, 1);
					Expect(poWP1, 5);
					loNewWP1.AddFrom(poWP1);
				}
				poWP1.CopyFrom(loOldWP);
				if (CheckLAToken(poWP1, new int[] { 6 }))
				{
					AddWayNode(poWP1, 2);
					Expect(poWP1, 6);
					loNewWP1.AddFrom(poWP1);
				}
				poWP1.CopyFrom(loOldWP);
				if (CheckLAToken(poWP1, new int[] { 7 }))
				{
					AddWayNode(poWP1, 3);
					Expect(poWP1, 7);
					loNewWP1.AddFrom(poWP1);
				}
				poWP1.CopyFrom(loOldWP);
				// This set is the 21-token operand set minus 4, 5, 6 and 7, so the five checks are
				// disjoint; a 6, for example, passes only the index-2 check.
				if (CheckLAToken(poWP1, new int[] { 19, 188, 187, 21, 185, 244, 18, 22, 202, 220, 243, 75, 183, 95, 181, 20, 182 }))
				{
					AddWayNode(poWP1, 4);
					ParseAliasArgument(poWP1);
					loNewWP1.AddFrom(poWP1);
				}
				poWP1.MoveFrom(loNewWP1);
				return;
			}
			finally
			{
				WayPointListCache.Put(loNewWP1);
			}
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Optional ParseStatementBody opened by 107, with the skip path kept whatever the lookahead
	/// is.
	/// </summary>
	protected void ParseOptionalSuffixClause(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			AddWayNode(loOldWP, 0);
			if (CheckLAToken(poWP1, new int[] { 107 }))
			{
				AddWayNode(poWP1, 1);
				ParseStatementBody(poWP1);
			}
			poWP1.AddFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Optional ParseStatementTerminator opened by 96, with the skip path kept whatever the
	/// lookahead is.
	/// </summary>
	protected void ParseOptionalBracketedClause(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			AddWayNode(loOldWP, 0);
			if (CheckLAToken(poWP1, new int[] { 96 }))
			{
				AddWayNode(poWP1, 1);
				ParseStatementTerminator(poWP1);
			}
			poWP1.AddFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Optional 43 followed by ParseTableReference.
	/// </summary>
	protected void ParseOptionalKeywordClause(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			AddWayNode(loOldWP, 0);
			if (CheckLAToken(poWP1, new int[] { 43 }))
			{
				AddWayNode(poWP1, 1);
				Expect(poWP1, 43);
				ParseTableReference(poWP1);
			}
			poWP1.AddFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Optional sign. The lookahead set 32, 58 matches exactly the first tokens that ParseSignToken
	/// tests.
	/// </summary>
	protected void ParseOptionalSignClause(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			AddWayNode(loOldWP, 0);
			if (CheckLAToken(poWP1, new int[] { 32, 58 }))
			{
				AddWayNode(poWP1, 1);
				ParseSignToken(poWP1);
			}
			poWP1.AddFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Two alternatives, each a single token: 32 (index 0) or 58 (index 1).
	/// </summary>
	protected void ParseSignToken(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.MoveFrom(poWP1);
			WayPointList loNewWP1 = WayPointListCache.Get();
			try
			{
				poWP1.CopyFrom(loOldWP);
				if (CheckLAToken(poWP1, new int[] { 32 }))
				{
					AddWayNode(poWP1, 0);
					Expect(poWP1, 32);
					loNewWP1.AddFrom(poWP1);
				}
				poWP1.CopyFrom(loOldWP);
				if (CheckLAToken(poWP1, new int[] { 58 }))
				{
					AddWayNode(poWP1, 1);
					Expect(poWP1, 58);
					loNewWP1.AddFrom(poWP1);
				}
				poWP1.MoveFrom(loNewWP1);
				return;
			}
			finally
			{
				WayPointListCache.Put(loNewWP1);
			}
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Zero or more passes, each consuming 106 and then a ParseJoinSpec clause.
	/// </summary>
	protected void ParseRepeatedSelectorClauses(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			AddWayNode(loOldWP, 0);
			do
			{
				if (CheckLAToken(poWP1, new int[] { 106 }))
				{
					AddWayNode(poWP1, 1);
					Expect(poWP1, 106);
					ParseJoinSpec(poWP1);
					ListAddWithWayNode(loOldWP, poWP1, 0);
				}
			}
			while (poWP1.Count != 0);
			poWP1.MoveFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Optional ParseKeywordClause entered on 73. Here 73 is only checked; no Expect consumes it.
	/// </summary>
	protected void ParseOptionalFilterClause(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			AddWayNode(loOldWP, 0);
			if (CheckLAToken(poWP1, new int[] { 73 }))
			{
				AddWayNode(poWP1, 1);
				ParseKeywordClause(poWP1);
			}
			poWP1.AddFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Optional 144 followed by ParseSourceWrapper.
	/// </summary>
	protected void ParseOptionalPairedClause(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			AddWayNode(loOldWP, 0);
			if (CheckLAToken(poWP1, new int[] { 144 }))
			{
				AddWayNode(poWP1, 1);
				Expect(poWP1, 144);
				ParseSourceWrapper(poWP1);
			}
			poWP1.AddFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Optional ParseSetOperand entered on 76, which is checked here but not consumed by Expect.
	/// </summary>
	protected void ParseOptionalFunctionCall(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			AddWayNode(loOldWP, 0);
			if (CheckLAToken(poWP1, new int[] { 76 }))
			{
				AddWayNode(poWP1, 1);
				ParseSetOperand(poWP1);
			}
			poWP1.AddFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Optional 77 followed by ParseSourceWrapper, the same tail that ParseOptionalPairedClause
	/// uses after 144.
	/// </summary>
	protected void ParseOptionalCallArgument(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			AddWayNode(loOldWP, 0);
			if (CheckLAToken(poWP1, new int[] { 77 }))
			{
				AddWayNode(poWP1, 1);
				Expect(poWP1, 77);
				ParseSourceWrapper(poWP1);
			}
			poWP1.AddFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Optional 153 followed by ParseHavingPart.
	/// </summary>
	protected void ParseOptionalIntervalClause(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			AddWayNode(loOldWP, 0);
			if (CheckLAToken(poWP1, new int[] { 153 }))
			{
				AddWayNode(poWP1, 1);
				Expect(poWP1, 153);
				ParseHavingPart(poWP1);
			}
			poWP1.AddFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Three alternatives in which index 0 is empty. That branch tags a copy of the input and adds
	/// it with no lookahead check, while 27 (index 1) and 60 (index 2) each consume one token.
	/// </summary>
	protected void ParseAlternativeComparisonTail(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.MoveFrom(poWP1);
			WayPointList loNewWP1 = WayPointListCache.Get();
			try
			{
				poWP1.CopyFrom(loOldWP);
				AddWayNode(poWP1, 0);
				loNewWP1.AddFrom(poWP1);
				poWP1.CopyFrom(loOldWP);
				if (CheckLAToken(poWP1, new int[] { 27 }))
				{
					AddWayNode(poWP1, 1);
					Expect(poWP1, 27);
					loNewWP1.AddFrom(poWP1);
				}
				poWP1.CopyFrom(loOldWP);
				if (CheckLAToken(poWP1, new int[] { 60 }))
				{
					AddWayNode(poWP1, 2);
					Expect(poWP1, 60);
					loNewWP1.AddFrom(poWP1);
				}
				poWP1.MoveFrom(loNewWP1);
				return;
			}
			finally
			{
				WayPointListCache.Put(loNewWP1);
			}
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Optional ParseOrderHeader, entered on the 21-token operand set plus 151.
	/// </summary>
	protected void ParseOptionalExpressionOperand(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			AddWayNode(loOldWP, 0);
			if (CheckLAToken(poWP1, new int[] { 19, 188, 187, 4, 185, 243, 151, 18, 22, 21, 202, 6, 244, 220, 75, 7, 183, 95, 181, 20, 5, 182 }))
			{
				AddWayNode(poWP1, 1);
				ParseOrderHeader(poWP1);
			}
			poWP1.AddFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Zero or more passes, each consuming 150 and then a ParseSourceItem.
	/// </summary>
	protected void ParseRepeatedPathItems(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			AddWayNode(loOldWP, 0);
			do
			{
				if (CheckLAToken(poWP1, new int[] { 150 }))
				{
					AddWayNode(poWP1, 1);
					Expect(poWP1, 150);
					ParseSourceItem(poWP1);
					ListAddWithWayNode(loOldWP, poWP1, 0);
				}
			}
			while (poWP1.Count != 0);
			poWP1.MoveFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// ParseGroupingTerms items repeated with no separator, each pass entered on the 21-token
	/// operand set.
	/// </summary>
	protected void ParseRepeatedOperandTerms(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			AddWayNode(loOldWP, 0);
			do
			{
				if (CheckLAToken(poWP1, new int[] { 19, 188, 187, 4, 185, 243, 18, 22, 21, 202, 6, 244, 220, 75, 7, 183, 95, 181, 20, 5, 182 }))
				{
					AddWayNode(poWP1, 1);
					ParseGroupingTerms(poWP1);
					ListAddWithWayNode(loOldWP, poWP1, 0);
				}
			}
			while (poWP1.Count != 0);
			poWP1.MoveFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Optional ParseTableReference entered on the 21-token operand set. The skip path is kept
	/// whatever the lookahead is.
	/// </summary>
	protected void ParseOptionalOperandPrefix(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			AddWayNode(loOldWP, 0);
			if (CheckLAToken(poWP1, new int[] { 19, 188, 187, 4, 185, 243, 18, 22, 21, 202, 6, 244, 220, 75, 7, 183, 95, 181, 20, 5, 182 }))
			{
				AddWayNode(poWP1, 1);
				ParseTableReference(poWP1);
			}
			poWP1.AddFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Optional 154 then 38, followed by one ParseSourceItem and then ParseRepeatedQualifiedTail
	/// for any further 150-separated items.
	/// </summary>
	protected void ParseQualifiedSubquery(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			AddWayNode(loOldWP, 0);
			if (CheckLAToken(poWP1, new int[] { 154 }))
			{
				AddWayNode(poWP1, 1);
				Expect(poWP1, 154);
				Expect(poWP1, 38);
				ParseSourceItem(poWP1);
				ParseRepeatedQualifiedTail(poWP1);
			}
			poWP1.AddFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Zero or more passes, each consuming 150 and then a ParseSourceItem, as in
	/// ParseRepeatedPathItems.
	/// </summary>
	protected void ParseRepeatedQualifiedTail(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			AddWayNode(loOldWP, 0);
			do
			{
				if (CheckLAToken(poWP1, new int[] { 150 }))
				{
					AddWayNode(poWP1, 1);
					Expect(poWP1, 150);
					ParseSourceItem(poWP1);
					ListAddWithWayNode(loOldWP, poWP1, 0);
				}
			}
			while (poWP1.Count != 0);
			poWP1.MoveFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}
	/// <summary>
	/// Optional ParseStatementBody opened by 107, with the same body as ParseOptionalSuffixClause.
	/// </summary>
	protected void ParseOptionalSuffixItem(WayPointList poWP1)
	{
		if (poWP1.Count == 0)
			return;
		WayPointList loOldWP = WayPointListCache.Get();
		try
		{
			loOldWP.CopyFrom(poWP1);
			AddWayNode(loOldWP, 0);
			if (CheckLAToken(poWP1, new int[] { 107 }))
			{
				AddWayNode(poWP1, 1);
				ParseStatementBody(poWP1);
			}
			poWP1.AddFrom(loOldWP);
		}
		finally
		{
			WayPointListCache.Put(loOldWP);
		}
	}


}
}
