// ReSharper disable InconsistentNaming
// ReSharper disable StringLiteralTypo

using System.Diagnostics.CodeAnalysis;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

partial class QueryGrammarParser4 : BaseParser 
{
	/// <summary>
	/// Explores two alternatives from the same entry way points and returns the union of both
	/// outcomes, not just the first match. A lookahead of 243 is in both sets, so a function-call
	/// path and a statement-tail path can survive side by side. Each branch that is entered then
	/// expects token 244.
	/// </summary>
	protected void ParseTopLevelOperand(WayPointList wayList)
	{
		// An empty list means no path reaches this rule, so there is nothing to extend; every
		// method here starts with the same early return.
		if (wayList.Count == 0) return;
		// Lists from WayPointListCache are handed back in the finally blocks even when Expect or a
		// nested rule throws, so neither pooled list may be kept after the method returns.
		var copyOfWayList = WayPointListCache.Get();
		try 
		{
			// The entry way points are moved into the copy so that each branch below can reload
			// them.
			copyOfWayList.MoveFrom(wayList);
			var result = WayPointListCache.Get();
			try 
			{
				// The reset before each branch makes every alternative start from the entry
				// positions. Without it, branch 1 would continue from branch 0's output instead.
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					257, 255, 17, 99, 218, 14, 243, 256,
					259, 16, 4, 261, 15, 262, 13, 5 })) 
				{
					// The index given to AddWayNode tags which alternative a surviving path took:
					// 0 here and 1 below.
					AddWayNode(wayList, 0);
					ParseFunctionCall(wayList); 
					Expect(wayList, 244);
					// AddFrom appends, so result gathers the surviving paths of every branch that
					// was entered.
					result.AddFrom(wayList);
				}
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					191, 243 })) 
				{
					AddWayNode(wayList, 1);
					ParseStatementTail(wayList); 
					Expect(wayList, 244);
					ParseOptionalColumnSuffix(wayList);
					result.AddFrom(wayList);
				}
				// Result holds the union of both branches and becomes the caller's wayList. If
				// neither lookahead check passed it is empty, and the caller's later rules return
				// at once.
				wayList.MoveFrom(result);
				return;
			}
			finally 
			{
				WayPointListCache.Put(result);
			}
		}
		finally 
		{
			WayPointListCache.Put(copyOfWayList);
		}
	}
	/// <summary>
	/// Handles an optional element. The copy keeps the paths that skip it, tagged 0, while wayList
	/// follows the paths that parse it, tagged 1, and the two are merged so both readings continue.
	/// The trigger set is ParseOptionalSignPrefix's skip set plus token 27.
	/// ParseOptionalTableSuffix and ParseOptionalOrderSuffix share this body token for token, so a
	/// change to one likely belongs in all three.
	/// </summary>
	protected void ParseOptionalColumnSuffix(WayPointList wayList)
	{
		if (wayList.Count == 0) return;
		var copyOfWayList = WayPointListCache.Get();
		try 
		{
			copyOfWayList.CopyFrom(wayList);
			// The skip path is tagged unconditionally, so a suffix that is absent never drops a
			// path.
			AddWayNode(copyOfWayList, 0); 
			if (CheckLAToken(wayList, new int[] {
				257, 255, 17, 99, 218, 14, 4, 256,
				259, 16, 261, 15, 262, 13, 27, 5 })) 
			{
				AddWayNode(wayList, 1);
				ParseComparisonTail(wayList); 
			}
			wayList.AddFrom(copyOfWayList);
		}
		finally 
		{
			WayPointListCache.Put(copyOfWayList);
		}
	}
	/// <summary>
	/// Same optional-suffix shape and token set as ParseOptionalColumnSuffix; only the method name
	/// differs.
	/// </summary>
	protected void ParseOptionalTableSuffix(WayPointList wayList)
	{
		if (wayList.Count == 0) return;
		var copyOfWayList = WayPointListCache.Get();
		try 
		{
			copyOfWayList.CopyFrom(wayList);
			AddWayNode(copyOfWayList, 0); 
			if (CheckLAToken(wayList, new int[] {
				257, 255, 17, 99, 218, 14, 4, 256,
				259, 16, 261, 15, 262, 13, 27, 5 })) 
			{
				AddWayNode(wayList, 1);
				ParseComparisonTail(wayList); 
			}
			wayList.AddFrom(copyOfWayList);
		}
		finally 
		{
			WayPointListCache.Put(copyOfWayList);
		}
	}
	/// <summary>
	/// A third copy of the optional-suffix body, with the same 16-token trigger set.
	/// </summary>
	protected void ParseOptionalOrderSuffix(WayPointList wayList)
	{
		if (wayList.Count == 0) return;
		var copyOfWayList = WayPointListCache.Get();
		try 
		{
			copyOfWayList.CopyFrom(wayList);
			AddWayNode(copyOfWayList, 0); 
			if (CheckLAToken(wayList, new int[] {
				257, 255, 17, 99, 218, 14, 4, 256,
				259, 16, 261, 15, 262, 13, 27, 5 })) 
			{
				AddWayNode(wayList, 1);
				ParseComparisonTail(wayList); 
			}
			wayList.AddFrom(copyOfWayList);
		}
		finally 
		{
			WayPointListCache.Put(copyOfWayList);
		}
	}
	/// <summary>
	/// Tries three alternatives from the entry way points: token 12 then an identifier prefix;
	/// token 62, then 132, then an identifier prefix; or a keyword-modifier form. The third set
	/// {107, 184, 132, 137, 121} is the union of ParseKeywordModifier's two sets, so it admits
	/// every token that can start the modifier or its empty form.
	/// </summary>
	protected void ParseAccessOrCallTail(WayPointList wayList)
	{
		if (wayList.Count == 0) return;
		var copyOfWayList = WayPointListCache.Get();
		try 
		{
			copyOfWayList.MoveFrom(wayList);
			var result = WayPointListCache.Get();
			try 
			{
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					12 })) 
				{
					AddWayNode(wayList, 0);
					Expect(wayList, 12);
					ParseIdentifierPrefix(wayList);
					result.AddFrom(wayList);
				}
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					62 })) 
				{
					AddWayNode(wayList, 1);
					Expect(wayList, 62);
					Expect(wayList, 132);
					ParseIdentifierPrefix(wayList);
					result.AddFrom(wayList);
				}
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					107, 184, 132, 137, 121 })) 
				{
					AddWayNode(wayList, 2);
					// ParseKeywordModifier can consume nothing when the lookahead is already 132.
					// That is why 132 is in the set above and is expected right after this call.
					ParseKeywordModifier(wayList); 
					Expect(wayList, 132);
					ParseIdentifierPrefix(wayList);
					// ParseOptionalCondition tags its skip path on lookahead 158, the token
					// expected on the next line.
					ParseOptionalCondition(wayList); 
					Expect(wayList, 158);
					ParseCompoundTerm(wayList);
					result.AddFrom(wayList);
				}
				wayList.MoveFrom(result);
				return;
			}
			finally 
			{
				WayPointListCache.Put(result);
			}
		}
		finally 
		{
			WayPointListCache.Put(copyOfWayList);
		}
	}
	/// <summary>
	/// Chooses between a null-or-not tail and an empty alternative on lookahead 132. Branch 0's set
	/// {107, 184, 137, 121} is exactly the union of ParseNullOrNotTail's two sets.
	/// </summary>
	protected void ParseKeywordModifier(WayPointList wayList)
	{
		if (wayList.Count == 0) return;
		var copyOfWayList = WayPointListCache.Get();
		try 
		{
			copyOfWayList.MoveFrom(wayList);
			var result = WayPointListCache.Get();
			try 
			{
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					107, 184, 137, 121 })) 
				{
					AddWayNode(wayList, 0);
					ParseNullOrNotTail(wayList);
					result.AddFrom(wayList);
				}
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					132 })) 
				{
					// No Expect here: the branch only tags the path, so the caller's Expect(132)
					// consumes that token.
					AddWayNode(wayList, 1);
					result.AddFrom(wayList);
				}
				wayList.MoveFrom(result);
				return;
			}
			finally 
			{
				WayPointListCache.Put(result);
			}
		}
		finally 
		{
			WayPointListCache.Put(copyOfWayList);
		}
	}
	/// <summary>
	/// Accepts either token 121 alone, or one of 137, 184 or 107 through ParseKeywordOption
	/// followed by an optional 164. The second set matches ParseKeywordOption's three single
	/// tokens.
	/// </summary>
	protected void ParseNullOrNotTail(WayPointList wayList)
	{
		if (wayList.Count == 0) return;
		var copyOfWayList = WayPointListCache.Get();
		try 
		{
			copyOfWayList.MoveFrom(wayList);
			var result = WayPointListCache.Get();
			try 
			{
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					121 })) 
				{
					AddWayNode(wayList, 0);
					Expect(wayList, 121);
					result.AddFrom(wayList);
				}
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					107, 184, 137 })) 
				{
					AddWayNode(wayList, 1);
					ParseKeywordOption(wayList);
					ParseOptionalLiteralSuffix(wayList);
					result.AddFrom(wayList);
				}
				wayList.MoveFrom(result);
				return;
			}
			finally 
			{
				WayPointListCache.Put(result);
			}
		}
		finally 
		{
			WayPointListCache.Put(copyOfWayList);
		}
	}
	/// <summary>
	/// Consumes one of three single tokens, 137, 184 or 107, tagged 0, 1 and 2, so the tag records
	/// which keyword a path took.
	/// </summary>
	protected void ParseKeywordOption(WayPointList wayList)
	{
		if (wayList.Count == 0) return;
		var copyOfWayList = WayPointListCache.Get();
		try 
		{
			copyOfWayList.MoveFrom(wayList);
			var result = WayPointListCache.Get();
			try 
			{
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					137 })) 
				{
					AddWayNode(wayList, 0);
					Expect(wayList, 137);
					result.AddFrom(wayList);
				}
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					184 })) 
				{
					AddWayNode(wayList, 1);
					Expect(wayList, 184);
					result.AddFrom(wayList);
				}
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					107 })) 
				{
					AddWayNode(wayList, 2);
					Expect(wayList, 107);
					result.AddFrom(wayList);
				}
				wayList.MoveFrom(result);
				return;
			}
			finally 
			{
				WayPointListCache.Put(result);
			}
		}
		finally 
		{
			WayPointListCache.Put(copyOfWayList);
		}
	}
	/// <summary>
	/// Handles an optional token 164. The skip copy is tagged 0 only when its lookahead is 132, the
	/// token ParseAccessOrCallTail expects after the modifier, while the present path consumes 164.
	/// The copy is merged back whether or not its check passed.
	/// </summary>
	protected void ParseOptionalLiteralSuffix(WayPointList wayList)
	{
		if (wayList.Count == 0) return;
		var copyOfWayList = WayPointListCache.Get();
		try 
		{
			copyOfWayList.CopyFrom(wayList);
			if (CheckLAToken(copyOfWayList, new int[] {
				132 })) 
			{
				AddWayNode(copyOfWayList, 0); 
			}
			if (CheckLAToken(wayList, new int[] {
				164 })) 
			{
				AddWayNode(wayList, 1); 
				Expect(wayList, 164);
			}
			wayList.AddFrom(copyOfWayList);
		}
		finally 
		{
			WayPointListCache.Put(copyOfWayList);
		}
	}
	/// <summary>
	/// Handles an optional condition: one unary operator, then ParseConditionChain for zero or more
	/// further ones, so when present it takes one or more. The skip copy is tagged on lookahead
	/// 158.
	/// </summary>
	protected void ParseOptionalCondition(WayPointList wayList)
	{
		if (wayList.Count == 0) return;
		var copyOfWayList = WayPointListCache.Get();
		try 
		{
			copyOfWayList.CopyFrom(wayList);
			if (CheckLAToken(copyOfWayList, new int[] {
				158 })) 
			{
				AddWayNode(copyOfWayList, 0); 
			}
			if (CheckLAToken(wayList, new int[] {
				184, 137, 62, 132, 107, 12, 121 })) 
			{
				AddWayNode(wayList, 1); 
				// The first item is parsed here; the chain below adds any further items.
				ParseUnaryOperator(wayList);
				ParseConditionChain(wayList);
			}
			wayList.AddFrom(copyOfWayList);
		}
		finally 
		{
			WayPointListCache.Put(copyOfWayList);
		}
	}
	/// <summary>
	/// A zero-or-more loop. The copy starts as the zero-item exit, tagged only on lookahead 158.
	/// After each pass, ListAddWithWayNode files the paths reached so far into the copy with tag 0,
	/// while wayList goes on to try another item. The loop ends only once wayList is empty, and the
	/// collected copy becomes the result. For example, with two items present the copy ends up
	/// holding the exits after one and after two items, plus the zero-item exit if its check
	/// passed.
	/// </summary>
	protected void ParseConditionChain(WayPointList wayList)
	{
		if (wayList.Count == 0) return;
		var copyOfWayList = WayPointListCache.Get();
		try 
		{
			copyOfWayList.CopyFrom(wayList);
			if (CheckLAToken(copyOfWayList, new int[] {
				158 })) 
			{
				AddWayNode(copyOfWayList, 0); 
			}
			do 
			{
				if (CheckLAToken(wayList, new int[] {
					184, 137, 62, 132, 107, 12, 121 })) 
				{
					AddWayNode(wayList, 1); 
					ParseUnaryOperator(wayList);
					// Tag 0 marks the position just reached as a place where the chain may stop,
					// while wayList stays live for the next pass.
					ListAddWithWayNode(copyOfWayList, wayList, 0);
				} 
			} while (wayList.Count != 0);
			// wayList is replaced by all the collected exit points.
			wayList.MoveFrom(copyOfWayList);
		}
		finally 
		{
			WayPointListCache.Put(copyOfWayList);
		}
	}
	/// <summary>
	/// Handles an optional token 27. The skip copy is tagged when the lookahead is in the listed
	/// set, which is the optional-suffix trigger set without 27; the present path consumes 27.
	/// </summary>
	protected void ParseOptionalSignPrefix(WayPointList wayList)
	{
		if (wayList.Count == 0) return;
		var copyOfWayList = WayPointListCache.Get();
		try 
		{
			copyOfWayList.CopyFrom(wayList);
			if (CheckLAToken(copyOfWayList, new int[] {
				257, 255, 17, 99, 218, 14, 4, 256,
				259, 16, 261, 15, 262, 13, 5 })) 
			{
				AddWayNode(copyOfWayList, 0); 
			}
			if (CheckLAToken(wayList, new int[] {
				27 })) 
			{
				AddWayNode(wayList, 1); 
				Expect(wayList, 27);
			}
			wayList.AddFrom(copyOfWayList);
		}
		finally 
		{
			WayPointListCache.Put(copyOfWayList);
		}
	}
	/// <summary>
	/// Handles an optional operand list. The skip path is tagged 0 unconditionally, and the present
	/// path parses one operand followed by any comma-led ones. The 52-token trigger set is the same
	/// operand set used in ParseOptionalUnaryOperator and ParseOptionalComparison.
	/// </summary>
	protected void ParseUnaryOperandChain(WayPointList wayList)
	{
		if (wayList.Count == 0) return;
		var copyOfWayList = WayPointListCache.Get();
		try 
		{
			copyOfWayList.CopyFrom(wayList);
			AddWayNode(copyOfWayList, 0); 
			if (CheckLAToken(wayList, new int[] {
				59, 223, 69, 259, 40, 35, 3, 15, 204, 14, 243, 17, 256, 215, 99, 7,
				2, 46, 218, 98, 249, 217, 209, 13, 4, 153, 203, 65, 5, 49, 262, 9,
				10, 8, 67, 154, 156, 169, 261, 6, 257, 41, 141, 255, 254, 253, 16, 248,
				193, 208, 66, 45 })) 
			{
				AddWayNode(wayList, 1);
				ParseOperand(wayList); 
				ParseCommaSeparatedList(wayList);
			}
			wayList.AddFrom(copyOfWayList);
		}
		finally 
		{
			WayPointListCache.Put(copyOfWayList);
		}
	}
	/// <summary>
	/// A zero-or-more loop of token 12 followed by an operand. The zero-repetition exit is tagged
	/// unconditionally before the loop starts.
	/// </summary>
	protected void ParseCommaSeparatedList(WayPointList wayList)
	{
		if (wayList.Count == 0) return;
		var copyOfWayList = WayPointListCache.Get();
		try 
		{
			copyOfWayList.CopyFrom(wayList);
			AddWayNode(copyOfWayList, 0); 
			do 
			{
				if (CheckLAToken(wayList, new int[] {
					12 })) 
				{
					AddWayNode(wayList, 1); 
					// Token 12 is consumed as the separator before each further operand.
					Expect(wayList, 12);
					ParseOperand(wayList);
					ListAddWithWayNode(copyOfWayList, wayList, 0);
				} 
			} while (wayList.Count != 0);
			wayList.MoveFrom(copyOfWayList);
		}
		finally 
		{
			WayPointListCache.Put(copyOfWayList);
		}
	}
	/// <summary>
	/// Accepts token 4, token 5, or a group-by list. The group-by start set has 13 tokens and
	/// contains neither 4 nor 5, so the first two branches are single-token terms kept apart from
	/// the list.
	/// </summary>
	protected void ParseLiteralOrIdentifierTerm(WayPointList wayList)
	{
		if (wayList.Count == 0) return;
		var copyOfWayList = WayPointListCache.Get();
		try 
		{
			copyOfWayList.MoveFrom(wayList);
			var result = WayPointListCache.Get();
			try 
			{
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					4 })) 
				{
					AddWayNode(wayList, 0);
					Expect(wayList, 4);
					result.AddFrom(wayList);
				}
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					5 })) 
				{
					AddWayNode(wayList, 1);
					Expect(wayList, 5);
					result.AddFrom(wayList);
				}
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					257, 255, 17, 99, 261, 14, 218, 256,
					259, 16, 15, 262, 13 })) 
				{
					AddWayNode(wayList, 2);
					ParseGroupByList(wayList); 
					result.AddFrom(wayList);
				}
				wayList.MoveFrom(result);
				return;
			}
			finally 
			{
				WayPointListCache.Put(result);
			}
		}
		finally 
		{
			WayPointListCache.Put(copyOfWayList);
		}
	}
	/// <summary>
	/// Has the same loop body as ParseCommaSeparatedList: separator 12 and ParseOperand for each
	/// item.
	/// </summary>
	protected void ParseDotSeparatedNames(WayPointList wayList)
	{
		if (wayList.Count == 0) return;
		var copyOfWayList = WayPointListCache.Get();
		try 
		{
			copyOfWayList.CopyFrom(wayList);
			AddWayNode(copyOfWayList, 0); 
			do 
			{
				if (CheckLAToken(wayList, new int[] {
					12 })) 
				{
					AddWayNode(wayList, 1); 
					Expect(wayList, 12);
					ParseOperand(wayList);
					ListAddWithWayNode(copyOfWayList, wayList, 0);
				} 
			} while (wayList.Count != 0);
			wayList.MoveFrom(copyOfWayList);
		}
		finally 
		{
			WayPointListCache.Put(copyOfWayList);
		}
	}
	/// <summary>
	/// A zero-or-more loop using separator 24, with a primary name after each separator.
	/// </summary>
	protected void ParseColonSeparatedNames(WayPointList wayList)
	{
		if (wayList.Count == 0) return;
		var copyOfWayList = WayPointListCache.Get();
		try 
		{
			copyOfWayList.CopyFrom(wayList);
			AddWayNode(copyOfWayList, 0); 
			do 
			{
				if (CheckLAToken(wayList, new int[] {
					24 })) 
				{
					AddWayNode(wayList, 1); 
					Expect(wayList, 24);
					ParsePrimaryName(wayList);
					ListAddWithWayNode(copyOfWayList, wayList, 0);
				} 
			} while (wayList.Count != 0);
			wayList.MoveFrom(copyOfWayList);
		}
		finally 
		{
			WayPointListCache.Put(copyOfWayList);
		}
	}
	/// <summary>
	/// Two alternatives that can both survive: token 152 followed by a primary name, or a type
	/// name. Besides its check on 152, the first is guarded by CheckLA2NotToken with 139, 33 and
	/// 118, the tokens expected after 152 in branches 3 to 5 of ParseRelationalPredicate. Branch
	/// 1's 67-token set also contains 152, so a lookahead of 152 can enter both branches.
	/// </summary>
	protected void ParseIsOrLikeOperator(WayPointList wayList)
	{
		if (wayList.Count == 0) return;
		var copyOfWayList = WayPointListCache.Get();
		try 
		{
			copyOfWayList.MoveFrom(wayList);
			var result = WayPointListCache.Get();
			try 
			{
				wayList.CopyFrom(copyOfWayList);
				if (CheckLA2NotToken(wayList, new int[] {
					139, 33, 118 }) &&
					CheckLAToken(wayList, new int[] {
					152 })) 
				{
					AddWayNode(wayList, 0);
					Expect(wayList, 152);
					ParsePrimaryName(wayList);
					result.AddFrom(wayList);
				}
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					65, 152, 263, 6, 266, 153, 246, 253, 4, 130, 154, 261, 217, 66, 5, 3,
					41, 45, 264, 96, 10, 69, 49, 204, 209, 46, 269, 35, 8, 193, 265, 9,
					118, 257, 169, 33, 59, 2, 248, 13, 218, 243, 223, 259, 17, 40, 255, 14,
					98, 139, 215, 7, 208, 67, 267, 268, 254, 270, 262, 249, 15, 203, 99, 256,
					141, 156, 16 })) 
				{
					AddWayNode(wayList, 1);
					ParseTypeName(wayList); 
					result.AddFrom(wayList);
				}
				wayList.MoveFrom(result);
				return;
			}
			finally 
			{
				WayPointListCache.Put(result);
			}
		}
		finally 
		{
			WayPointListCache.Put(copyOfWayList);
		}
	}
	/// <summary>
	/// Tries a parenthesised compound term, a relational form, or token 96 with a parenthesised
	/// statement tail. Token 243 is in the first two sets, so it is explored both as a bracket and
	/// as an operand start. Branch 1's set is ParseIsOrLikeOperator's 67-token set without 96, so
	/// 96 leads only to branch 2.
	/// </summary>
	protected void ParseParenthesizedOrRelationalExpression(WayPointList wayList)
	{
		if (wayList.Count == 0) return;
		var copyOfWayList = WayPointListCache.Get();
		try 
		{
			copyOfWayList.MoveFrom(wayList);
			var result = WayPointListCache.Get();
			try 
			{
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					243 })) 
				{
					AddWayNode(wayList, 0);
					Expect(wayList, 243);
					ParseCompoundTerm(wayList);
					Expect(wayList, 244);
					result.AddFrom(wayList);
				}
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					65, 152, 263, 6, 266, 153, 246, 253, 4, 130, 154, 261, 217, 66, 5, 3,
					41, 45, 264, 10, 69, 49, 204, 209, 46, 269, 35, 8, 193, 265, 9, 118,
					257, 169, 33, 59, 2, 248, 13, 218, 243, 223, 259, 17, 40, 255, 14, 98,
					139, 215, 7, 208, 67, 267, 268, 254, 270, 262, 249, 15, 203, 99, 256, 141,
					156, 16 })) 
				{
					AddWayNode(wayList, 1);
					// When the strict flag is off, the operand can be empty, so the form may begin
					// directly with a relational token.
					ParseOptionalUnaryOperator(wayList); 
					ParseRelationalPredicate(wayList);
					result.AddFrom(wayList);
				}
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					96 })) 
				{
					AddWayNode(wayList, 2);
					Expect(wayList, 96);
					Expect(wayList, 243);
					ParseStatementTail(wayList);
					Expect(wayList, 244);
					result.AddFrom(wayList);
				}
				wayList.MoveFrom(result);
				return;
			}
			finally 
			{
				WayPointListCache.Put(result);
			}
		}
		finally 
		{
			WayPointListCache.Put(copyOfWayList);
		}
	}
	/// <summary>
	/// Branch 0 runs only when fStrictLogicalExpressions is false. It tags node 0 and consumes
	/// nothing when the lookahead is one of 14 relational-start tokens, giving an empty operand.
	/// Branch 1 parses a real operand. With the flag set, a path whose lookahead is, say, 246
	/// continues only if branch 1's set matches.
	/// </summary>
	protected void ParseOptionalUnaryOperator(WayPointList wayList)
	{
		if (wayList.Count == 0) return;
		var copyOfWayList = WayPointListCache.Get();
		try 
		{
			copyOfWayList.MoveFrom(wayList);
			var result = WayPointListCache.Get();
			try 
			{
				wayList.CopyFrom(copyOfWayList);
				// The flag is tested first, so in strict mode CheckLAToken is not called for this
				// branch.
				if (!fStrictLogicalExpressions && CheckLAToken(wayList, new int[] {
					268, 270, 246, 130, 266, 265, 152, 139,
					267, 263, 269, 118, 264, 33 })) 
				{
					AddWayNode(wayList, 0); 
					result.AddFrom(wayList);
				}
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					59, 223, 69, 259, 40, 35, 3, 15, 204, 14, 243, 17, 256, 215, 99, 7,
					2, 46, 218, 98, 249, 217, 209, 13, 4, 153, 203, 65, 5, 49, 262, 9,
					10, 8, 67, 154, 156, 169, 261, 6, 257, 41, 141, 255, 254, 253, 16, 248,
					193, 208, 66, 45 })) 
				{
					AddWayNode(wayList, 1);
					ParseOperand(wayList); 
					result.AddFrom(wayList);
				}
				wayList.MoveFrom(result);
				return;
			}
			finally 
			{
				WayPointListCache.Put(result);
			}
		}
		finally 
		{
			WayPointListCache.Put(copyOfWayList);
		}
	}
	/// <summary>
	/// Tries six alternatives from the entry way points: 246 with a sort direction (non-strict
	/// only); an interval literal with an optional comparison; 130, an optional 152, then 153; an
	/// optional 152, then 139, an operand and an optional subscript; an optional modifier, then 33
	/// and two operands joined by 24; and an optional modifier, then 118 and a parenthesised
	/// subquery or operand. The sets overlap, with 246 in branches 0 and 1 and 152 in branches 3 to
	/// 5, so one token can keep several readings alive.
	/// </summary>
	protected void ParseRelationalPredicate(WayPointList wayList)
	{
		if (wayList.Count == 0) return;
		var copyOfWayList = WayPointListCache.Get();
		try 
		{
			copyOfWayList.MoveFrom(wayList);
			var result = WayPointListCache.Get();
			try 
			{
				wayList.CopyFrom(copyOfWayList);
				// In non-strict mode, a lookahead of 246 is explored both here and in branch 1.
				if (!fStrictLogicalExpressions && CheckLAToken(wayList, new int[] {
					246 })) 
				{
					AddWayNode(wayList, 0);
					Expect(wayList, 246);
					ParseSortDirection(wayList);
					result.AddFrom(wayList);
				}
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					246, 264, 266, 268, 269, 263, 265, 270, 267 })) 
				{
					AddWayNode(wayList, 1);
					ParseIntervalLiteral(wayList); 
					ParseOptionalComparison(wayList);
					result.AddFrom(wayList);
				}
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					130 })) 
				{
					AddWayNode(wayList, 2);
					Expect(wayList, 130);
					// ParseOptionalBracketedName takes its skip path on lookahead 153, the token
					// expected right after it.
					ParseOptionalBracketedName(wayList);
					Expect(wayList, 153);
					result.AddFrom(wayList);
				}
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					152, 139 })) 
				{
					AddWayNode(wayList, 3);
					// The optional 152 takes its skip path on lookahead 139, which matches the
					// Expect(139) that follows.
					ParseOptionalNotPrefix(wayList); 
					Expect(wayList, 139);
					ParseOperand(wayList);
					ParseOptionalSubscript(wayList);
					result.AddFrom(wayList);
				}
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					152, 33 })) 
				{
					AddWayNode(wayList, 4);
					ParseOptionalModifier(wayList); 
					Expect(wayList, 33);
					ParseOperand(wayList);
					// Token 24 separates the two operands of this form.
					Expect(wayList, 24);
					ParseOperand(wayList);
					result.AddFrom(wayList);
				}
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					152, 118 })) 
				{
					AddWayNode(wayList, 5);
					ParseOptionalModifierAlt(wayList); 
					Expect(wayList, 118);
					Expect(wayList, 243);
					ParseSubqueryOrOperand(wayList);
					Expect(wayList, 244);
					result.AddFrom(wayList);
				}
				wayList.MoveFrom(result);
				return;
			}
			finally 
			{
				WayPointListCache.Put(result);
			}
		}
		finally 
		{
			WayPointListCache.Put(copyOfWayList);
		}
	}
	/// <summary>
	/// Chooses one of two single tokens, 218 or 99, tagged 0 and 1; in non-strict mode either can
	/// follow 246 in ParseRelationalPredicate.
	/// </summary>
	protected void ParseSortDirection(WayPointList wayList)
	{
		if (wayList.Count == 0) return;
		var copyOfWayList = WayPointListCache.Get();
		try 
		{
			copyOfWayList.MoveFrom(wayList);
			var result = WayPointListCache.Get();
			try 
			{
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					218 })) 
				{
					AddWayNode(wayList, 0);
					Expect(wayList, 218);
					result.AddFrom(wayList);
				}
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					99 })) 
				{
					AddWayNode(wayList, 1);
					Expect(wayList, 99);
					result.AddFrom(wayList);
				}
				wayList.MoveFrom(result);
				return;
			}
			finally 
			{
				WayPointListCache.Put(result);
			}
		}
		finally 
		{
			WayPointListCache.Put(copyOfWayList);
		}
	}
	/// <summary>
	/// Accepts either an operand from the 52-token set or a between clause that starts with 197, 25
	/// or 21. Both checks start from the same entry way points.
	/// </summary>
	protected void ParseOptionalComparison(WayPointList wayList)
	{
		if (wayList.Count == 0) return;
		var copyOfWayList = WayPointListCache.Get();
		try 
		{
			copyOfWayList.MoveFrom(wayList);
			var result = WayPointListCache.Get();
			try 
			{
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					59, 223, 69, 259, 40, 35, 3, 15, 204, 14, 243, 17, 256, 215, 99, 7,
					2, 46, 218, 98, 249, 217, 209, 13, 4, 153, 203, 65, 5, 49, 262, 9,
					10, 8, 67, 154, 156, 169, 261, 6, 257, 41, 141, 255, 254, 253, 16, 248,
					193, 208, 66, 45 })) 
				{
					AddWayNode(wayList, 0);
					ParseOperand(wayList); 
					result.AddFrom(wayList);
				}
				wayList.CopyFrom(copyOfWayList);
				if (CheckLAToken(wayList, new int[] {
					197, 25, 21 })) 
				{
					AddWayNode(wayList, 1);
					ParseBetweenClause(wayList); 
					result.AddFrom(wayList);
				}
				wayList.MoveFrom(result);
				return;
			}
			finally 
			{
				WayPointListCache.Put(result);
			}
		}
		finally 
		{
			WayPointListCache.Put(copyOfWayList);
		}
	}
	/// <summary>
	/// Handles an optional token 152. The skip copy is tagged only on lookahead 153, which
	/// ParseRelationalPredicate expects next, and it is merged back either way.
	/// </summary>
	protected void ParseOptionalBracketedName(WayPointList wayList)
	{
		if (wayList.Count == 0) return;
		var copyOfWayList = WayPointListCache.Get();
		try 
		{
			copyOfWayList.CopyFrom(wayList);
			if (CheckLAToken(copyOfWayList, new int[] {
				153 })) 
			{
				AddWayNode(copyOfWayList, 0); 
			}
			if (CheckLAToken(wayList, new int[] {
				152 })) 
			{
				AddWayNode(wayList, 1); 
				Expect(wayList, 152);
			}
			wayList.AddFrom(copyOfWayList);
		}
		finally 
		{
			WayPointListCache.Put(copyOfWayList);
		}
	}
	/// <summary>
	/// Handles an optional 152 before a required 139. It has the same shape as
	/// ParseOptionalBracketedName, with 139 as the token that follows.
	/// </summary>
	protected void ParseOptionalNotPrefix(WayPointList wayList)
	{
		if (wayList.Count == 0) return;
		var copyOfWayList = WayPointListCache.Get();
		try 
		{
			copyOfWayList.CopyFrom(wayList);
			if (CheckLAToken(copyOfWayList, new int[] {
				139 })) 
			{
				AddWayNode(copyOfWayList, 0); 
			}
			if (CheckLAToken(wayList, new int[] {
				152 })) 
			{
				AddWayNode(wayList, 1); 
				Expect(wayList, 152);
			}
			wayList.AddFrom(copyOfWayList);
		}
		finally 
		{
			WayPointListCache.Put(copyOfWayList);
		}
	}
	/// <summary>
	/// Handles an optional token 91 followed by an operand. The skip path is tagged
	/// unconditionally, so a subscript that is absent never drops a path.
	/// </summary>
	protected void ParseOptionalSubscript(WayPointList wayList)
	{
		if (wayList.Count == 0) return;
		var copyOfWayList = WayPointListCache.Get();
		try 
		{
			copyOfWayList.CopyFrom(wayList);
			AddWayNode(copyOfWayList, 0); 
			if (CheckLAToken(wayList, new int[] {
				91 })) 
			{
				AddWayNode(wayList, 1); 
				Expect(wayList, 91);
				ParseOperand(wayList);
			}
			wayList.AddFrom(copyOfWayList);
		}
		finally 
		{
			WayPointListCache.Put(copyOfWayList);
		}
	}
}
}
