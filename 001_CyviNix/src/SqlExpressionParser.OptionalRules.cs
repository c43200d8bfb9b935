/*
 * Parses optional, repeated and alternative parts of an SQL-style grammar by carrying every parse
 * path still alive in a WayPointList instead of settling on one path. Each method takes the
 * caller's paths in Stack and marks its choice with AddWayNode, using index 0, 1, 2 and so on per
 * branch. It consumes tokens through Expect or nested Parse calls and leaves in Stack the paths
 * that exist after the construct. Scratch lists are borrowed from WayPointListCache and returned
 * in finally blocks. The methods chain into one another, for example ParseLeftOrRightJoinPair
 * calling ParseRepeatedUnionItems, all on the same Stack.
 */
using System.Collections.Generic;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class SqlExpressionParser : BaseParser
{
	/// <summary>
	/// The scanner and context pass unchanged to BaseParser; the methods below keep no fields and
	/// work only through the WayPointList they are given and base members.
	/// </summary>
	public SqlExpressionParser(BaseScanner Scanner, BaseSQLContext Context) : 
		base(Scanner, Context)
	{
	}
	
	/// <summary>
	/// Optional item: the skip path (node 0) is prepared on a copy before the lookahead test, so
	/// paths that omit the item survive whether or not token 22 follows. Example: one entry path
	/// yields the skip path plus, on a match, one path marked 1 that consumed token 22.
	/// </summary>
	protected void ParseOptionalCommaItem(WayPointList Stack)
	{
		// An empty Stack means no path reached this rule, so there is nothing to extend and no
		// list is borrowed.
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.CopyFrom(Stack);
			AddWayNode(tmpStack, 0);
			// The lookahead is tested on Stack, not tmpStack, so only the taken branch is subject
			// to it and the skip copy is kept as built.
			if (CheckLAToken(Stack, 22))
			{
				AddWayNode(Stack, 1);
				Expect(Stack, 22);
			}
			// The skip paths are appended after the taken branch, so Stack ends with both kinds.
			Stack.AddFrom(tmpStack);
		}
		finally
		{
			// Returning the list in finally keeps the pool balanced even if Expect or a nested
			// parse throws.
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Same optional shape as ParseOptionalCommaItem, but the taken branch (token 29) continues in
	/// ParseParenthesized; ParseOptionalGroupExpression has an identical body.
	/// </summary>
	protected void ParseOptionalGroupTerm(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.CopyFrom(Stack);
			AddWayNode(tmpStack, 0);
			if (CheckLAToken(Stack, 29))
			{
				AddWayNode(Stack, 1);
				ParseParenthesized(Stack);
			}
			Stack.AddFrom(tmpStack);
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Optional item opened by token 23 and continued by ParseKeywordClause; paths that skip it
	/// carry node 0.
	/// </summary>
	protected void ParseOptionalSortItem(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.CopyFrom(Stack);
			AddWayNode(tmpStack, 0);
			if (CheckLAToken(Stack, 23))
			{
				AddWayNode(Stack, 1);
				ParseKeywordClause(Stack);
			}
			Stack.AddFrom(tmpStack);
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Same body as ParseOptionalCommaItem: optional token 22, skip node 0, taken node 1.
	/// </summary>
	protected void ParseOptionalListSeparator(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.CopyFrom(Stack);
			AddWayNode(tmpStack, 0);
			if (CheckLAToken(Stack, 22))
			{
				AddWayNode(Stack, 1);
				Expect(Stack, 22);
			}
			Stack.AddFrom(tmpStack);
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Zero-or-more repetition of a token-33 item followed by an optional alias part and a term.
	/// tmpStack collects exit paths: it starts as the entry paths marked 0 (no items), and each
	/// matching pass adds the paths after one more item, again marked 0.
	/// </summary>
	protected void ParseRepeatedJoinClauses(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.CopyFrom(Stack);
			AddWayNode(tmpStack, 0);
			// The loop has no counter and ends only once Stack is empty, so it relies on the
			// lookahead check and nested parses leaving no paths when no further item can follow.
			do
			{
				if (CheckLAToken(Stack, 33))
				{
					AddWayNode(Stack, 1);
					Expect(Stack, 33);
					// The alias part runs before ParseTerm on the same paths, which fixes the
					// order in which their tokens are accepted.
					ParseOptionalAliasOrTail(Stack);
					ParseTerm(Stack);
					// Example: after one pass tmpStack holds the zero-item exits plus the one-item
					// exits; a second pass adds the two-item exits.
					ListAddWithWayNode(tmpStack, Stack, 0);
				}
			}
			while (!(Stack.Count == 0));
			// Stack is empty here by the loop condition, so it receives exactly the collected
			// exits.
			Stack.MoveFrom(tmpStack);
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Unlike the other optional rules, node 0 is added to the copy only when its own lookahead is
	/// token 35 or 39; the token-34 branch then adds node 1 and consumes the token on Stack.
	/// </summary>
	protected void ParseOptionalAliasOrTail(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.CopyFrom(Stack);
			// Tested on tmpStack so this check cannot alter the paths used by the token-34 test
			// below.
			if (CheckLAToken(tmpStack, 35, 39))
			{
				AddWayNode(tmpStack, 0);
			}
			if (CheckLAToken(Stack, 34))
			{
				AddWayNode(Stack, 1);
				Expect(Stack, 34);
			}
			Stack.AddFrom(tmpStack);
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Zero-or-more token-28 items, each followed by ParseAssignmentPart, with exits gathered in
	/// tmpStack as in ParseRepeatedJoinClauses.
	/// </summary>
	protected void ParseRepeatedSetItems(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.CopyFrom(Stack);
			AddWayNode(tmpStack, 0);
			do
			{
				if (CheckLAToken(Stack, 28))
				{
					AddWayNode(Stack, 1);
					Expect(Stack, 28);
					ParseAssignmentPart(Stack);
					ListAddWithWayNode(tmpStack, Stack, 0);
				}
			}
			while (!(Stack.Count == 0));
			Stack.MoveFrom(tmpStack);
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Two-way choice. The entry paths move into tmpStack, Stack is reset from them before each
	/// branch so every branch starts from the same paths, and saved gathers the paths of each
	/// branch whose lookahead matched.
	/// </summary>
	protected void ParseLeftOrRightJoinPair(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			// Moving rather than copying frees Stack to be overwritten per branch while tmpStack
			// keeps the entry paths.
			tmpStack.MoveFrom(Stack);
			WayPointList saved = WayPointListCache.Get();
			try
			{
				Stack.CopyFrom(tmpStack);
				if (CheckLAToken(Stack, 24))
				{
					AddWayNode(Stack, 0);
					Expect(Stack, 24);
					// Branch 0 needs token 24 followed by 25; branch 1 needs 26 then 27, a value
					// list and any number of union items.
					Expect(Stack, 25);
					saved.AddFrom(Stack);
				}
				Stack.CopyFrom(tmpStack);
				if (CheckLAToken(Stack, 26))
				{
					AddWayNode(Stack, 1);
					Expect(Stack, 26);
					Expect(Stack, 27);
					ParseValueList(Stack);
					ParseRepeatedUnionItems(Stack);
					saved.AddFrom(Stack);
				}
				// saved holds only paths from matched branches, and those become the result.
				Stack.MoveFrom(saved);
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Zero-or-more token-28 items, each parsed by ParseValueList; looping and exit collection
	/// follow ParseRepeatedJoinClauses.
	/// </summary>
	protected void ParseRepeatedUnionItems(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.CopyFrom(Stack);
			AddWayNode(tmpStack, 0);
			do
			{
				if (CheckLAToken(Stack, 28))
				{
					AddWayNode(Stack, 1);
					Expect(Stack, 28);
					ParseValueList(Stack);
					ListAddWithWayNode(tmpStack, Stack, 0);
				}
			}
			while (!(Stack.Count == 0));
			Stack.MoveFrom(tmpStack);
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Three-way choice: token 4 (node 0), token 5 (node 1), or one of the tokens listed for
	/// ParseGroupingSets (node 2). Branches are tested independently with no else, so a token that
	/// opens several branches sends paths down each of them.
	/// </summary>
	protected void ParseSelectSourceAlternatives(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.MoveFrom(Stack);
			WayPointList saved = WayPointListCache.Get();
			try
			{
				Stack.CopyFrom(tmpStack);
				if (CheckLAToken(Stack, 4))
				{
					AddWayNode(Stack, 0);
					Expect(Stack, 4);
					saved.AddFrom(Stack);
				}
				Stack.CopyFrom(tmpStack);
				if (CheckLAToken(Stack, 5))
				{
					AddWayNode(Stack, 1);
					Expect(Stack, 5);
					saved.AddFrom(Stack);
				}
				Stack.CopyFrom(tmpStack);
				if (CheckLAToken(Stack, 9, 63, 10, 13, 16, 64, 15, 12, 132, 11, 14))
				{
					AddWayNode(Stack, 2);
					ParseGroupingSets(Stack);
					saved.AddFrom(Stack);
				}
				Stack.MoveFrom(saved);
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Same body as ParseOptionalGroupTerm: optional ParseParenthesized after token 29.
	/// </summary>
	protected void ParseOptionalGroupExpression(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.CopyFrom(Stack);
			AddWayNode(tmpStack, 0);
			if (CheckLAToken(Stack, 29))
			{
				AddWayNode(Stack, 1);
				ParseParenthesized(Stack);
			}
			Stack.AddFrom(tmpStack);
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Optional part opened by token 31 or 32; the taken branch leaves the choice between them to
	/// ParseOperatorAlternatives.
	/// </summary>
	protected void ParseOptionalOperatorPair(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.CopyFrom(Stack);
			AddWayNode(tmpStack, 0);
			if (CheckLAToken(Stack, 31, 32))
			{
				AddWayNode(Stack, 1);
				ParseOperatorAlternatives(Stack);
			}
			Stack.AddFrom(tmpStack);
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Two-way choice between single tokens 31 (node 0) and 32 (node 1), using the reset-and-gather
	/// steps of ParseLeftOrRightJoinPair.
	/// </summary>
	protected void ParseOperatorAlternatives(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.MoveFrom(Stack);
			WayPointList saved = WayPointListCache.Get();
			try
			{
				Stack.CopyFrom(tmpStack);
				if (CheckLAToken(Stack, 31))
				{
					AddWayNode(Stack, 0);
					Expect(Stack, 31);
					saved.AddFrom(Stack);
				}
				Stack.CopyFrom(tmpStack);
				if (CheckLAToken(Stack, 32))
				{
					AddWayNode(Stack, 1);
					Expect(Stack, 32);
					saved.AddFrom(Stack);
				}
				Stack.MoveFrom(saved);
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Two-way choice: token 39 leads into ParseJoinChain (node 0), while token 35 opens a nested
	/// ParseStatement that token 36 must close (node 1).
	/// </summary>
	protected void ParseConditionAlternatives(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.MoveFrom(Stack);
			WayPointList saved = WayPointListCache.Get();
			try
			{
				Stack.CopyFrom(tmpStack);
				if (CheckLAToken(Stack, 39))
				{
					AddWayNode(Stack, 0);
					ParseJoinChain(Stack);
					saved.AddFrom(Stack);
				}
				Stack.CopyFrom(tmpStack);
				if (CheckLAToken(Stack, 35))
				{
					AddWayNode(Stack, 1);
					Expect(Stack, 35);
					ParseStatement(Stack);
					Expect(Stack, 36);
					saved.AddFrom(Stack);
				}
				Stack.MoveFrom(saved);
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Optional part starting with token 51 and handed to ParseOrderSpec.
	/// </summary>
	protected void ParseOptionalCollateClause(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.CopyFrom(Stack);
			AddWayNode(tmpStack, 0);
			if (CheckLAToken(Stack, 51))
			{
				AddWayNode(Stack, 1);
				ParseOrderSpec(Stack);
			}
			Stack.AddFrom(tmpStack);
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Optional token 37 followed by ParseCondition; skip paths carry node 0.
	/// </summary>
	protected void ParseOptionalOrderDirection(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.CopyFrom(Stack);
			AddWayNode(tmpStack, 0);
			if (CheckLAToken(Stack, 37))
			{
				AddWayNode(Stack, 1);
				Expect(Stack, 37);
				ParseCondition(Stack);
			}
			Stack.AddFrom(tmpStack);
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Optional ParseTargetList, entered on token 46.
	/// </summary>
	protected void ParseOptionalIntoClause(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.CopyFrom(Stack);
			AddWayNode(tmpStack, 0);
			if (CheckLAToken(Stack, 46))
			{
				AddWayNode(Stack, 1);
				ParseTargetList(Stack);
			}
			Stack.AddFrom(tmpStack);
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Same shape as ParseOptionalOrderDirection, but entered on token 38.
	/// </summary>
	protected void ParseOptionalParenthesizedTerm(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.CopyFrom(Stack);
			AddWayNode(tmpStack, 0);
			if (CheckLAToken(Stack, 38))
			{
				AddWayNode(Stack, 1);
				Expect(Stack, 38);
				ParseCondition(Stack);
			}
			Stack.AddFrom(tmpStack);
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Optional token 40 followed at once by token 1; both are consumed only on the taken branch.
	/// </summary>
	protected void ParseOptionalLimitClause(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.CopyFrom(Stack);
			AddWayNode(tmpStack, 0);
			if (CheckLAToken(Stack, 40))
			{
				AddWayNode(Stack, 1);
				Expect(Stack, 40);
				Expect(Stack, 1);
			}
			Stack.AddFrom(tmpStack);
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Optional branch opened by token 41, 42 or 43; ParseComparisonOperatorAlternatives consumes
	/// that token and token 1 must follow.
	/// </summary>
	protected void ParseOptionalNullTestAlternatives(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.CopyFrom(Stack);
			AddWayNode(tmpStack, 0);
			if (CheckLAToken(Stack, 41, 43, 42))
			{
				AddWayNode(Stack, 1);
				ParseComparisonOperatorAlternatives(Stack);
				Expect(Stack, 1);
			}
			Stack.AddFrom(tmpStack);
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Three-way choice among single tokens 41, 42 and 43 with nodes 0, 1 and 2; this set matches
	/// the lookahead in ParseOptionalNullTestAlternatives, so each path that enters has a branch to
	/// take.
	/// </summary>
	protected void ParseComparisonOperatorAlternatives(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.MoveFrom(Stack);
			WayPointList saved = WayPointListCache.Get();
			try
			{
				Stack.CopyFrom(tmpStack);
				if (CheckLAToken(Stack, 41))
				{
					AddWayNode(Stack, 0);
					Expect(Stack, 41);
					saved.AddFrom(Stack);
				}
				Stack.CopyFrom(tmpStack);
				if (CheckLAToken(Stack, 42))
				{
					AddWayNode(Stack, 1);
					Expect(Stack, 42);
					saved.AddFrom(Stack);
				}
				Stack.CopyFrom(tmpStack);
				if (CheckLAToken(Stack, 43))
				{
					AddWayNode(Stack, 2);
					Expect(Stack, 43);
					saved.AddFrom(Stack);
				}
				Stack.MoveFrom(saved);
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Four-way choice whose branch 0 is empty: it consumes nothing, so the entry paths survive
	/// alongside any that take token 34, 44 or 45.
	/// </summary>
	protected void ParseRangeOperatorAlternatives(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.MoveFrom(Stack);
			WayPointList saved = WayPointListCache.Get();
			try
			{
				Stack.CopyFrom(tmpStack);
				// No CheckLAToken here, so this empty branch is taken on every call, which makes
				// the whole rule optional.
				AddWayNode(Stack, 0);
				saved.AddFrom(Stack);
				Stack.CopyFrom(tmpStack);
				if (CheckLAToken(Stack, 34))
				{
					AddWayNode(Stack, 1);
					Expect(Stack, 34);
					saved.AddFrom(Stack);
				}
				Stack.CopyFrom(tmpStack);
				if (CheckLAToken(Stack, 44))
				{
					AddWayNode(Stack, 2);
					Expect(Stack, 44);
					saved.AddFrom(Stack);
				}
				Stack.CopyFrom(tmpStack);
				if (CheckLAToken(Stack, 45))
				{
					AddWayNode(Stack, 3);
					Expect(Stack, 45);
					saved.AddFrom(Stack);
				}
				Stack.MoveFrom(saved);
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Optional ParseBetweenOperand, entered when the lookahead is one of the listed starting
	/// tokens.
	/// </summary>
	protected void ParseOptionalPredicateTail(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.CopyFrom(Stack);
			AddWayNode(tmpStack, 0);
			if (CheckLAToken(Stack, 9, 63, 10, 13, 16, 15, 64, 11, 5, 12, 132, 76, 35, 14, 4))
			{
				AddWayNode(Stack, 1);
				ParseBetweenOperand(Stack);
			}
			Stack.AddFrom(tmpStack);
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Zero-or-more token-60 items, each followed by ParseAdditive, with exits gathered as in the
	/// other repeated rules.
	/// </summary>
	protected void ParseRepeatedExistsItems(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.CopyFrom(Stack);
			AddWayNode(tmpStack, 0);
			do
			{
				if (CheckLAToken(Stack, 60))
				{
					AddWayNode(Stack, 1);
					Expect(Stack, 60);
					ParseAdditive(Stack);
					ListAddWithWayNode(tmpStack, Stack, 0);
				}
			}
			while (!(Stack.Count == 0));
			Stack.MoveFrom(tmpStack);
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Zero-or-more token-28 items, each followed by ParseExpression5.
	/// </summary>
	protected void ParseRepeatedAssignments(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.CopyFrom(Stack);
			AddWayNode(tmpStack, 0);
			do
			{
				if (CheckLAToken(Stack, 28))
				{
					AddWayNode(Stack, 1);
					Expect(Stack, 28);
					ParseExpression5(Stack);
					ListAddWithWayNode(tmpStack, Stack, 0);
				}
			}
			while (!(Stack.Count == 0));
			Stack.MoveFrom(tmpStack);
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Optional expression list: on a token that can start ParseComparison2 it parses one
	/// comparison and then any further ones through ParseRepeatedExpressionSuffix.
	/// </summary>
	protected void ParseOptionalExpressionSuffix(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.CopyFrom(Stack);
			AddWayNode(tmpStack, 0);
			if (CheckLAToken(Stack, 1, 72, 66, 14, 76, 136, 81, 138, 134, 84, 71, 4, 15, 9, 5, 80, 137, 77, 130, 64, 47, 2, 16, 128, 83, 10, 12, 11, 85, 132, 35, 82, 13, 63, 135, 7, 133, 86, 127, 139))
			{
				AddWayNode(Stack, 1);
				ParseComparison2(Stack);
				ParseRepeatedExpressionSuffix(Stack);
			}
			Stack.AddFrom(tmpStack);
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Zero-or-more token-28 items, each parsed by ParseComparison2. Together with
	/// ParseOptionalExpressionSuffix this accepts an empty list, one item, or items joined by token
	/// 28. Example: item, 28, item takes node 1 there and one loop pass here.
	/// </summary>
	protected void ParseRepeatedExpressionSuffix(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.CopyFrom(Stack);
			AddWayNode(tmpStack, 0);
			do
			{
				if (CheckLAToken(Stack, 28))
				{
					AddWayNode(Stack, 1);
					Expect(Stack, 28);
					ParseComparison2(Stack);
					ListAddWithWayNode(tmpStack, Stack, 0);
				}
			}
			while (!(Stack.Count == 0));
			Stack.MoveFrom(tmpStack);
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
	
	/// <summary>
	/// Four-way choice: token 47 alone (node 0); ParseLikeOperand, token 48 and ParseExpression5
	/// (node 1); ParseSetOperand then token 49 (node 2); or ParseExpression5 with an optional
	/// select tail (node 3).
	/// </summary>
	protected void ParseSubqueryAlternatives(WayPointList Stack)
	{
		if (Stack.Count == 0)
			return;
		WayPointList tmpStack = WayPointListCache.Get();
		try
		{
			tmpStack.MoveFrom(Stack);
			WayPointList saved = WayPointListCache.Get();
			try
			{
				Stack.CopyFrom(tmpStack);
				if (CheckLAToken(Stack, 47))
				{
					AddWayNode(Stack, 0);
					Expect(Stack, 47);
					saved.AddFrom(Stack);
				}
				Stack.CopyFrom(tmpStack);
				// The start sets of branches 1, 2 and 3 overlap, token 9 being in all three, so
				// one lookahead can send the entry paths down several branches and saved then
				// holds paths from each of them.
				if (CheckLAToken(Stack, 9, 63, 10, 13, 16, 64, 15, 5, 12, 132, 7, 11, 14, 4))
				{
					AddWayNode(Stack, 1);
					ParseLikeOperand(Stack);
					Expect(Stack, 48);
					ParseExpression5(Stack);
					saved.AddFrom(Stack);
				}
				Stack.CopyFrom(tmpStack);
				if (CheckLAToken(Stack, 9, 63, 10, 13, 16, 64, 15, 5, 12, 132, 76, 11, 14, 4))
				{
					AddWayNode(Stack, 2);
					ParseSetOperand(Stack);
					Expect(Stack, 49);
					saved.AddFrom(Stack);
				}
				Stack.CopyFrom(tmpStack);
				if (CheckLAToken(Stack, 1, 72, 66, 14, 136, 138, 134, 84, 71, 4, 15, 9, 5, 80, 81, 77, 130, 64, 137, 2, 16, 128, 83, 10, 12, 11, 85, 132, 35, 82, 13, 63, 135, 7, 133, 86, 127, 139))
				{
					AddWayNode(Stack, 3);
					ParseExpression5(Stack);
					ParseOptionalSelectTail(Stack);
					saved.AddFrom(Stack);
				}
				Stack.MoveFrom(saved);
			}
			finally
			{
				WayPointListCache.Put(saved);
			}
		}
		finally
		{
			WayPointListCache.Put(tmpStack);
		}
	}
}
}
