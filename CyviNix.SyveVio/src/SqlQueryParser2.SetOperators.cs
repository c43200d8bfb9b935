/*
 * Grammar rules that each take a WayPointList of live parse paths and advance it in place. A rule
 * with alternatives restores the incoming paths before every alternative, runs each alternative
 * whose token set CheckLAToken accepts, tags it with its branch index through AddWayNode, and
 * pools what every branch produced. Optional rules merge a skipped branch and a taken branch, and
 * looping rules collect the result of every repetition count. Rules call one another, ParseUnit
 * and Expect on the same list, so the caller receives the union of all paths that got through.
 * Scratch lists come from WayPointListCache and go back in finally blocks, and the field
 * fStrictLogicalExpressions switches off one alternative in two rules.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

#region Generated Parser Code DO NOT ALTER
internal partial class SqlQueryParser2 : BaseParser
{

	#region Inplace Rules
	
	/// <summary>
	/// Two alternatives. Alternative 0 only adds a way node and consumes nothing. Its token set is
	/// exactly the union of the start sets of ParsePredicate's six branches. Alternative 1 parses a
	/// unit.
	/// </summary>
	protected void ParseLeadingOperators(WayPointList inplaceResult)
	{
		// An empty list means no path is alive, so the rule returns before taking anything from
		// the cache. Every rule in this class starts with this check.
		if (inplaceResult.Count == 0)
			return;
		// The pooled buffer and tempList are returned by nested finally blocks in reverse order of
		// taking, even when a called rule throws.
		WayPointList buffer = WayPointListCache.Get();
		try
		{

		  	#region Inplace Rules Initialization
		  	// buffer keeps the incoming paths so that each alternative can start again from the
		  	// same set after the previous one has advanced inplaceResult.
		  	buffer.MoveFrom(inplaceResult);
			WayPointList tempList = WayPointListCache.Get();
			try
			{
				#endregion
				// Inplaceble rule sampling
				inplaceResult.CopyFrom(buffer);
				// This branch runs only when fStrictLogicalExpressions is false. With the flag
				// set, only alternative 1 can contribute.
				if (!fStrictLogicalExpressions && CheckLAToken(inplaceResult, new int[] { 342, 338, 134, 343, 153, 179, 340, 339, 341, 314, 31, 146 }))
				{
					// The index given to AddWayNode records which alternative a path took. Indices
					// follow source order: 0 for the first block, 1 for the next.
					AddWayNode(inplaceResult, 0);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				// The same long token set is used again in ParseValueOperand and
				// ParseParenthesizedOrValue, so changing one copy without the others makes those
				// rules disagree.
				if (CheckLAToken(inplaceResult, new int[] { 288, 154, 202, 331, 47, 164, 110, 42, 5, 325, 158, 77, 44, 322, 156, 332, 157, 11, 327, 160, 178, 49, 268, 253, 53, 195, 64, 201, 323, 117, 113, 144, 259, 278, 73, 243, 181, 112, 324, 306, 277, 40, 15, 2, 267, 273, 242, 29, 4, 38, 9, 78, 3, 321, 8, 76, 180, 6, 10, 12, 74, 61, 166, 260, 286, 333, 263, 45, 297, 183, 285, 82, 329, 75, 317, 316, 79, 282, 43, 7 }))
				{
					AddWayNode(inplaceResult, 1);
					ParseUnit(inplaceResult);
					tempList.AddFrom(inplaceResult);
				}
 
				// tempList holds the pooled output of every alternative that ran, and it becomes
				// the rule's result in inplaceResult.
				inplaceResult.MoveFrom(tempList);
			}
			finally
			{
				// After Put the list belongs to the pool again, so no reference to tempList may
				// outlive this block.
				WayPointListCache.Put(tempList);
			}
		}
		finally
		{
			WayPointListCache.Put(buffer);
		}
	}
	
	/// <summary>
	/// Six alternatives are tried independently rather than first-match, so overlapping start sets
	/// run several branches on one token. With 179 ahead, branches 3, 4 and 5 all run. With 314
	/// ahead, branches 0 and 1 both run unless fStrictLogicalExpressions is set.
	/// </summary>
	protected void ParsePredicate(WayPointList inplaceResult)
	{
		if (inplaceResult.Count == 0)
			return;
		WayPointList buffer = WayPointListCache.Get();
		try
		{

		  	#region Inplace Rules Initialization
		  	buffer.MoveFrom(inplaceResult);
			WayPointList tempList = WayPointListCache.Get();
			try
			{
				#endregion
				// Inplaceble rule sampling
				inplaceResult.CopyFrom(buffer);
				// This branch is gated by the same flag as alternative 0 of ParseLeadingOperators.
				// When the flag is on, token 314 reaches only branch 1.
				if (!fStrictLogicalExpressions && CheckLAToken(inplaceResult, new int[] { 314 }))
				{
					AddWayNode(inplaceResult, 0);
					Expect(inplaceResult, 314);
					ParseTrailingKeywordClause(inplaceResult);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 342, 338, 343, 340, 339, 341, 314 }))
				{
					AddWayNode(inplaceResult, 1);
					ParseIdentifierRef(inplaceResult);
					ParseValueOperand(inplaceResult);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 146 }))
				{
					AddWayNode(inplaceResult, 2);
					// Branch 2 reads token 146, then an optional 179 through
					// ParseOptionalKeywordPair, and then requires token 180.
					Expect(inplaceResult, 146);
					ParseOptionalKeywordPair(inplaceResult);
					Expect(inplaceResult, 180);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 153, 179 }))
				{
					AddWayNode(inplaceResult, 3);
					// Branches 3, 4 and 5 each begin with an optional 179 handled by a rule of
					// identical shape. Each of those rules then checks for the token expected
					// right after it: 153, 31 or 134.
					ParseOptionalLeadingKeyword(inplaceResult);
					Expect(inplaceResult, 153);
					ParseUnit(inplaceResult);
					ParseOptionalComparisonTail(inplaceResult);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 31, 179 }))
				{
					AddWayNode(inplaceResult, 4);
					ParseOptionalPrefixedKeyword(inplaceResult);
					Expect(inplaceResult, 31);
					ParseUnit(inplaceResult);
					// Branch 4 reads two units separated by token 19.
					Expect(inplaceResult, 19);
					ParseUnit(inplaceResult);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 134, 179 }))
				{
					AddWayNode(inplaceResult, 5);
					ParseOptionalParenthesizedKeyword(inplaceResult);
					Expect(inplaceResult, 134);
					// Tokens 306 and 307 enclose whatever ParseParenthesizedOrValue accepts.
					Expect(inplaceResult, 306);
					ParseParenthesizedOrValue(inplaceResult);
					Expect(inplaceResult, 307);
					tempList.AddFrom(inplaceResult);
				}
 
				// All branches that ran, from zero up to six, are handed back together. Choosing
				// among them is left to later steps that read the way nodes.
				inplaceResult.MoveFrom(tempList);
			}
			finally
			{
				WayPointListCache.Put(tempList);
			}
		}
		finally
		{
			WayPointListCache.Put(buffer);
		}
	}
	
	/// <summary>
	/// Two single-token alternatives: 278 gives node 0 and 113 gives node 1. ParsePredicate branch
	/// 0 calls this after token 314.
	/// </summary>
	protected void ParseTrailingKeywordClause(WayPointList inplaceResult)
	{
		if (inplaceResult.Count == 0)
			return;
		WayPointList buffer = WayPointListCache.Get();
		try
		{

		  	#region Inplace Rules Initialization
		  	buffer.MoveFrom(inplaceResult);
			WayPointList tempList = WayPointListCache.Get();
			try
			{
				#endregion
				// Inplaceble rule sampling
				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 278 }))
				{
					AddWayNode(inplaceResult, 0);
					Expect(inplaceResult, 278);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 113 }))
				{
					AddWayNode(inplaceResult, 1);
					Expect(inplaceResult, 113);
					tempList.AddFrom(inplaceResult);
				}
 
				inplaceResult.MoveFrom(tempList);
			}
			finally
			{
				WayPointListCache.Put(tempList);
			}
		}
		finally
		{
			WayPointListCache.Put(buffer);
		}
	}
	
	/// <summary>
	/// Alternative 1's set {16, 20, 246} is the same set of tokens ParseKeywordChoice accepts, but
	/// this branch calls ParseBracketedIdentifier.
	/// </summary>
	protected void ParseValueOperand(WayPointList inplaceResult)
	{
		if (inplaceResult.Count == 0)
			return;
		WayPointList buffer = WayPointListCache.Get();
		try
		{

		  	#region Inplace Rules Initialization
		  	buffer.MoveFrom(inplaceResult);
			WayPointList tempList = WayPointListCache.Get();
			try
			{
				#endregion
				// Inplaceble rule sampling
				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 288, 154, 202, 331, 47, 164, 110, 42, 5, 325, 158, 77, 44, 322, 156, 332, 157, 11, 327, 160, 178, 49, 268, 253, 53, 195, 64, 201, 323, 117, 113, 144, 259, 278, 73, 243, 181, 112, 324, 306, 277, 40, 15, 2, 267, 273, 242, 29, 4, 38, 9, 78, 3, 321, 8, 76, 180, 6, 10, 12, 74, 61, 166, 260, 286, 333, 263, 45, 297, 183, 285, 82, 329, 75, 317, 316, 79, 282, 43, 7 }))
				{
					AddWayNode(inplaceResult, 0);
					ParseUnit(inplaceResult);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				// Tokens 16, 20 and 246 are absent from the long set above, so the two branches
				// here never share a start token.
				if (CheckLAToken(inplaceResult, new int[] { 16, 20, 246 }))
				{
					AddWayNode(inplaceResult, 1);
					ParseBracketedIdentifier(inplaceResult);
					tempList.AddFrom(inplaceResult);
				}
 
				inplaceResult.MoveFrom(tempList);
			}
			finally
			{
				WayPointListCache.Put(tempList);
			}
		}
		finally
		{
			WayPointListCache.Put(buffer);
		}
	}
	
	/// <summary>
	/// Zero-or-one 179, built as two branches merged in one list. buffer is the skip branch, and
	/// inplaceResult is the taken branch.
	/// </summary>
	protected void ParseOptionalKeywordPair(WayPointList inplaceResult)
	{
		if (inplaceResult.Count == 0)
			return;
		WayPointList buffer = WayPointListCache.Get();
		try
		{

			// CopyFrom rather than MoveFrom, because inplaceResult must still hold the paths for
			// the taken branch.
			buffer.CopyFrom(inplaceResult);
			// The check runs on buffer, so node 0 marks the skip paths only when 180 is ahead,
			// which is the token ParsePredicate branch 2 expects next.
			if (CheckLAToken(buffer, new int[] { 180 }))
			{
				AddWayNode(buffer, 0);
			}
			// For the taken branch, node 1 is recorded before Expect consumes 179.
			if (CheckLAToken(inplaceResult, new int[] { 179 }))
			{
				AddWayNode(inplaceResult, 1);
				Expect(inplaceResult, 179);
			}
			// AddFrom appends the skip paths, so the caller sees both outcomes. With 179 ahead,
			// the taken paths carry node 1 and the skip paths are appended after them.
			inplaceResult.AddFrom(buffer);
		}
		finally
		{
			WayPointListCache.Put(buffer);
		}	}
	
	/// <summary>
	/// Same shape as ParseOptionalKeywordPair. Here the skip branch is marked when 153 is ahead,
	/// the token ParsePredicate branch 3 expects next.
	/// </summary>
	protected void ParseOptionalLeadingKeyword(WayPointList inplaceResult)
	{
		if (inplaceResult.Count == 0)
			return;
		WayPointList buffer = WayPointListCache.Get();
		try
		{

			buffer.CopyFrom(inplaceResult);
			if (CheckLAToken(buffer, new int[] { 153 }))
			{
				AddWayNode(buffer, 0);
			}
			if (CheckLAToken(inplaceResult, new int[] { 179 }))
			{
				AddWayNode(inplaceResult, 1);
				Expect(inplaceResult, 179);
			}
			inplaceResult.AddFrom(buffer);
		}
		finally
		{
			WayPointListCache.Put(buffer);
		}	}
	
	/// <summary>
	/// Unlike the other optional rules, the skip branch gets node 0 with no lookahead check. The
	/// taken branch reads token 104 and then a unit.
	/// </summary>
	protected void ParseOptionalComparisonTail(WayPointList inplaceResult)
	{
		if (inplaceResult.Count == 0)
			return;
		WayPointList buffer = WayPointListCache.Get();
		try
		{

			buffer.CopyFrom(inplaceResult);
			// The skip branch is marked unconditionally, so every incoming path survives as a
			// no-tail result.
			AddWayNode(buffer, 0);
			if (CheckLAToken(inplaceResult, new int[] { 104 }))
			{
				AddWayNode(inplaceResult, 1);
				Expect(inplaceResult, 104);
				ParseUnit(inplaceResult);
			}
			// The skip paths are appended after the taken ones, as in the other optional rules.
			inplaceResult.AddFrom(buffer);
		}
		finally
		{
			WayPointListCache.Put(buffer);
		}	}
	
	/// <summary>
	/// Same optional-179 shape. The skip branch is marked when 31 is ahead, which ParsePredicate
	/// branch 4 expects next.
	/// </summary>
	protected void ParseOptionalPrefixedKeyword(WayPointList inplaceResult)
	{
		if (inplaceResult.Count == 0)
			return;
		WayPointList buffer = WayPointListCache.Get();
		try
		{

			buffer.CopyFrom(inplaceResult);
			if (CheckLAToken(buffer, new int[] { 31 }))
			{
				AddWayNode(buffer, 0);
			}
			if (CheckLAToken(inplaceResult, new int[] { 179 }))
			{
				AddWayNode(inplaceResult, 1);
				Expect(inplaceResult, 179);
			}
			inplaceResult.AddFrom(buffer);
		}
		finally
		{
			WayPointListCache.Put(buffer);
		}	}
	
	/// <summary>
	/// Same optional-179 shape. The skip branch is marked when 134 is ahead, which ParsePredicate
	/// branch 5 expects next.
	/// </summary>
	protected void ParseOptionalParenthesizedKeyword(WayPointList inplaceResult)
	{
		if (inplaceResult.Count == 0)
			return;
		WayPointList buffer = WayPointListCache.Get();
		try
		{

			buffer.CopyFrom(inplaceResult);
			if (CheckLAToken(buffer, new int[] { 134 }))
			{
				AddWayNode(buffer, 0);
			}
			if (CheckLAToken(inplaceResult, new int[] { 179 }))
			{
				AddWayNode(inplaceResult, 1);
				Expect(inplaceResult, 179);
			}
			inplaceResult.AddFrom(buffer);
		}
		finally
		{
			WayPointListCache.Put(buffer);
		}	}
	
	/// <summary>
	/// Two alternatives. Token 306 is in both sets, so with 306 ahead ParseNestedClause and
	/// ParseUnitTail both run from the same start and both results are kept.
	/// </summary>
	protected void ParseParenthesizedOrValue(WayPointList inplaceResult)
	{
		if (inplaceResult.Count == 0)
			return;
		WayPointList buffer = WayPointListCache.Get();
		try
		{

		  	#region Inplace Rules Initialization
		  	buffer.MoveFrom(inplaceResult);
			WayPointList tempList = WayPointListCache.Get();
			try
			{
				#endregion
				// Inplaceble rule sampling
				inplaceResult.CopyFrom(buffer);
				// The set lists only 306 and 240, yet this branch calls ParseNestedClause.
				if (CheckLAToken(inplaceResult, new int[] { 306, 240 }))
				{
					AddWayNode(inplaceResult, 0);
					ParseNestedClause(inplaceResult);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 288, 154, 202, 331, 47, 164, 110, 42, 5, 325, 158, 77, 44, 322, 156, 332, 157, 11, 327, 160, 178, 49, 268, 253, 53, 195, 64, 201, 323, 117, 113, 144, 259, 278, 73, 243, 181, 112, 324, 306, 277, 40, 15, 2, 267, 273, 242, 29, 4, 38, 9, 78, 3, 321, 8, 76, 180, 6, 10, 12, 74, 61, 166, 260, 286, 333, 263, 45, 297, 183, 285, 82, 329, 75, 317, 316, 79, 282, 43, 7 }))
				{
					AddWayNode(inplaceResult, 1);
					ParseUnitTail(inplaceResult);
					tempList.AddFrom(inplaceResult);
				}
 
				inplaceResult.MoveFrom(tempList);
			}
			finally
			{
				WayPointListCache.Put(tempList);
			}
		}
		finally
		{
			WayPointListCache.Put(buffer);
		}
	}
	
	/// <summary>
	/// Seven single-token branches. The index follows source order, not token value: 314 gives node
	/// 0, 338 through 343 give nodes 1 through 6.
	/// </summary>
	protected void ParseComparisonOperator(WayPointList inplaceResult)
	{
		if (inplaceResult.Count == 0)
			return;
		WayPointList buffer = WayPointListCache.Get();
		try
		{

		  	#region Inplace Rules Initialization
		  	buffer.MoveFrom(inplaceResult);
			WayPointList tempList = WayPointListCache.Get();
			try
			{
				#endregion
				// Inplaceble rule sampling
				inplaceResult.CopyFrom(buffer);
				// Each branch has its own one-token set and calls Expect on that same token, so
				// the way node and the consumed token always match.
				if (CheckLAToken(inplaceResult, new int[] { 314 }))
				{
					AddWayNode(inplaceResult, 0);
					Expect(inplaceResult, 314);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 338 }))
				{
					AddWayNode(inplaceResult, 1);
					Expect(inplaceResult, 338);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 339 }))
				{
					AddWayNode(inplaceResult, 2);
					Expect(inplaceResult, 339);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 340 }))
				{
					AddWayNode(inplaceResult, 3);
					Expect(inplaceResult, 340);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 341 }))
				{
					AddWayNode(inplaceResult, 4);
					Expect(inplaceResult, 341);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 342 }))
				{
					AddWayNode(inplaceResult, 5);
					Expect(inplaceResult, 342);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 343 }))
				{
					AddWayNode(inplaceResult, 6);
					Expect(inplaceResult, 343);
					tempList.AddFrom(inplaceResult);
				}
 
				inplaceResult.MoveFrom(tempList);
			}
			finally
			{
				WayPointListCache.Put(tempList);
			}
		}
		finally
		{
			WayPointListCache.Put(buffer);
		}
	}
	
	/// <summary>
	/// Three single-token branches. The numbering is not numeric order: 16 gives node 0, 246 gives
	/// node 1, 20 gives node 2.
	/// </summary>
	protected void ParseKeywordChoice(WayPointList inplaceResult)
	{
		if (inplaceResult.Count == 0)
			return;
		WayPointList buffer = WayPointListCache.Get();
		try
		{

		  	#region Inplace Rules Initialization
		  	buffer.MoveFrom(inplaceResult);
			WayPointList tempList = WayPointListCache.Get();
			try
			{
				#endregion
				// Inplaceble rule sampling
				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 16 }))
				{
					AddWayNode(inplaceResult, 0);
					Expect(inplaceResult, 16);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 246 }))
				{
					AddWayNode(inplaceResult, 1);
					Expect(inplaceResult, 246);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 20 }))
				{
					AddWayNode(inplaceResult, 2);
					Expect(inplaceResult, 20);
					tempList.AddFrom(inplaceResult);
				}
 
				inplaceResult.MoveFrom(tempList);
			}
			finally
			{
				WayPointListCache.Put(tempList);
			}
		}
		finally
		{
			WayPointListCache.Put(buffer);
		}
	}
	
	/// <summary>
	/// Zero or more repetitions of a set operator followed by a join part. Every repetition count
	/// that succeeds stays in the result, not just the longest.
	/// </summary>
	protected void ParseAccumulatedOperatorChain(WayPointList inplaceResult)
	{
		if (inplaceResult.Count == 0)
			return;
		WayPointList buffer = WayPointListCache.Get();
		try
		{

			// The zero-repetition outcome is saved before the loop, tagged with node 0.
			buffer.CopyFrom(inplaceResult);
			AddWayNode(buffer, 0);
			do 
			{
				// This set {318, 316, 317} is exactly the tokens ParseSetOperatorChoice accepts.
				if (CheckLAToken(inplaceResult, new int[] { 318, 316, 317 }))
				{
					// Node 1 marks that the path entered one more repetition.
					AddWayNode(inplaceResult, 1);
					ParseSetOperatorChoice(inplaceResult);
					ParseJoinPart(inplaceResult);
					// ListAddWithWayNode adds the paths reached after this pass to buffer with way
					// node 0, alongside the earlier counts. If the first pass succeeds and the
					// second fails, buffer ends with the zero-pass and one-pass paths.
					ListAddWithWayNode(buffer, inplaceResult, 0);
				}
			} while(inplaceResult.Count != 0);
			// buffer, with every collected repetition count, becomes the rule's output.
			inplaceResult.MoveFrom(buffer);
		}
		finally
		{
			WayPointListCache.Put(buffer);
		}	}
	
	/// <summary>
	/// Three single-token branches: 316 gives node 0, 317 gives node 1, 318 gives node 2.
	/// </summary>
	protected void ParseSetOperatorChoice(WayPointList inplaceResult)
	{
		if (inplaceResult.Count == 0)
			return;
		WayPointList buffer = WayPointListCache.Get();
		try
		{

		  	#region Inplace Rules Initialization
		  	buffer.MoveFrom(inplaceResult);
			WayPointList tempList = WayPointListCache.Get();
			try
			{
				#endregion
				// Inplaceble rule sampling
				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 316 }))
				{
					AddWayNode(inplaceResult, 0);
					Expect(inplaceResult, 316);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 317 }))
				{
					AddWayNode(inplaceResult, 1);
					Expect(inplaceResult, 317);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 318 }))
				{
					AddWayNode(inplaceResult, 2);
					Expect(inplaceResult, 318);
					tempList.AddFrom(inplaceResult);
				}
 
				inplaceResult.MoveFrom(tempList);
			}
			finally
			{
				WayPointListCache.Put(tempList);
			}
		}
		finally
		{
			WayPointListCache.Put(buffer);
		}
	}
	
	/// <summary>
	/// Same loop shape as ParseAccumulatedOperatorChain. Each pass reads an operator from
	/// ParseUnionOperator and then a ParseJoinCore.
	/// </summary>
	protected void ParseRepeatedSetTerms(WayPointList inplaceResult)
	{
		if (inplaceResult.Count == 0)
			return;
		WayPointList buffer = WayPointListCache.Get();
		try
		{

			buffer.CopyFrom(inplaceResult);
			AddWayNode(buffer, 0);
			do 
			{
				// This set is exactly the three tokens ParseUnionOperator accepts: 313, 319 and
				// 320.
				if (CheckLAToken(inplaceResult, new int[] { 313, 320, 319 }))
				{
					AddWayNode(inplaceResult, 1);
					ParseUnionOperator(inplaceResult);
					ParseJoinCore(inplaceResult);
					// Each pass's result is added to buffer with node 0, so all repetition counts
					// survive together.
					ListAddWithWayNode(buffer, inplaceResult, 0);
				}
			} while(inplaceResult.Count != 0);
			inplaceResult.MoveFrom(buffer);
		}
		finally
		{
			WayPointListCache.Put(buffer);
		}	}
	
	/// <summary>
	/// Three single-token branches: 313 gives node 0, 319 gives node 1, 320 gives node 2.
	/// </summary>
	protected void ParseUnionOperator(WayPointList inplaceResult)
	{
		if (inplaceResult.Count == 0)
			return;
		WayPointList buffer = WayPointListCache.Get();
		try
		{

		  	#region Inplace Rules Initialization
		  	buffer.MoveFrom(inplaceResult);
			WayPointList tempList = WayPointListCache.Get();
			try
			{
				#endregion
				// Inplaceble rule sampling
				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 313 }))
				{
					AddWayNode(inplaceResult, 0);
					Expect(inplaceResult, 313);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 319 }))
				{
					AddWayNode(inplaceResult, 1);
					Expect(inplaceResult, 319);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 320 }))
				{
					AddWayNode(inplaceResult, 2);
					Expect(inplaceResult, 320);
					tempList.AddFrom(inplaceResult);
				}
 
				inplaceResult.MoveFrom(tempList);
			}
			finally
			{
				WayPointListCache.Put(tempList);
			}
		}
		finally
		{
			WayPointListCache.Put(buffer);
		}
	}
	
	/// <summary>
	/// Alternative 0's set equals ParseQuantifierChoice's tokens. Alternative 1's set is the long
	/// value set with exactly 321, 316 and 317 removed, so the two branches never start on the same
	/// token.
	/// </summary>
	protected void ParseOptionalQuantifiedTail(WayPointList inplaceResult)
	{
		if (inplaceResult.Count == 0)
			return;
		WayPointList buffer = WayPointListCache.Get();
		try
		{

		  	#region Inplace Rules Initialization
		  	buffer.MoveFrom(inplaceResult);
			WayPointList tempList = WayPointListCache.Get();
			try
			{
				#endregion
				// Inplaceble rule sampling
				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 321, 316, 317 }))
				{
					AddWayNode(inplaceResult, 0);
					ParseQuantifierChoice(inplaceResult);
					ParseJoinCore(inplaceResult);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				// Removing 316, 317 and 321 here keeps those tokens going to branch 0. Putting any
				// of them back would also send them to ParseOnClause.
				if (CheckLAToken(inplaceResult, new int[] { 288, 154, 202, 331, 47, 164, 110, 42, 5, 325, 158, 77, 44, 322, 156, 332, 157, 11, 327, 160, 178, 49, 268, 253, 53, 195, 64, 201, 323, 117, 113, 144, 259, 278, 73, 243, 181, 112, 324, 306, 277, 40, 15, 2, 267, 273, 242, 29, 4, 38, 9, 78, 3, 8, 76, 180, 6, 10, 12, 74, 61, 166, 260, 286, 333, 263, 45, 297, 183, 285, 82, 329, 75, 79, 282, 43, 7 }))
				{
					AddWayNode(inplaceResult, 1);
					ParseOnClause(inplaceResult);
					tempList.AddFrom(inplaceResult);
				}
 
				inplaceResult.MoveFrom(tempList);
			}
			finally
			{
				WayPointListCache.Put(tempList);
			}
		}
		finally
		{
			WayPointListCache.Put(buffer);
		}
	}
	
	/// <summary>
	/// Three single-token branches: 317 gives node 0, 316 gives node 1, 321 gives node 2. Tokens
	/// 316 and 317 get different indices in ParseSetOperatorChoice.
	/// </summary>
	protected void ParseQuantifierChoice(WayPointList inplaceResult)
	{
		if (inplaceResult.Count == 0)
			return;
		WayPointList buffer = WayPointListCache.Get();
		try
		{

		  	#region Inplace Rules Initialization
		  	buffer.MoveFrom(inplaceResult);
			WayPointList tempList = WayPointListCache.Get();
			try
			{
				#endregion
				// Inplaceble rule sampling
				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 317 }))
				{
					AddWayNode(inplaceResult, 0);
					Expect(inplaceResult, 317);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 316 }))
				{
					AddWayNode(inplaceResult, 1);
					Expect(inplaceResult, 316);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 321 }))
				{
					AddWayNode(inplaceResult, 2);
					Expect(inplaceResult, 321);
					tempList.AddFrom(inplaceResult);
				}
 
				inplaceResult.MoveFrom(tempList);
			}
			finally
			{
				WayPointListCache.Put(tempList);
			}
		}
		finally
		{
			WayPointListCache.Put(buffer);
		}
	}
	
	/// <summary>
	/// Sixteen alternatives, all tried from the same start, with several overlaps. Branches 0 and 4
	/// both open with 306 and close with 307, around a unit and around ParseNestedClause
	/// respectively. Branches 9 to 12 all start on 322, and many tokens appear in the sets of
	/// branches 1, 2 and 3.
	/// </summary>
	protected void ParseSelectItemAlternatives(WayPointList inplaceResult)
	{
		if (inplaceResult.Count == 0)
			return;
		WayPointList buffer = WayPointListCache.Get();
		try
		{

		  	#region Inplace Rules Initialization
		  	buffer.MoveFrom(inplaceResult);
			WayPointList tempList = WayPointListCache.Get();
			try
			{
				#endregion
				// Inplaceble rule sampling
				inplaceResult.CopyFrom(buffer);
				// With 306 ahead, this branch and branch 4 both run, giving two groups of paths
				// tagged 0 and 4.
				if (CheckLAToken(inplaceResult, new int[] { 306 }))
				{
					AddWayNode(inplaceResult, 0);
					Expect(inplaceResult, 306);
					ParseUnit(inplaceResult);
					Expect(inplaceResult, 307);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 2, 3, 8, 9, 242, 6, 288, 113, 144, 73, 282, 286, 7, 268, 74, 78, 75, 263, 82, 267, 79, 77, 180, 278 }))
				{
					AddWayNode(inplaceResult, 1);
					ParseUsingClause(inplaceResult);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 64, 4, 323, 164, 113, 278, 333, 29, 325, 324, 331, 160, 329, 332, 38, 260, 5, 327 }))
				{
					AddWayNode(inplaceResult, 2);
					ParseFromTail(inplaceResult);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 5, 64, 4, 53, 259, 181, 329, 157, 195, 117, 323, 166, 40, 260, 29, 243, 160, 183, 113, 325, 297, 154, 110, 38, 253, 45, 156, 76, 277, 201, 327, 158, 15, 202, 333, 273, 49, 331, 77, 61, 112, 285, 47, 178, 324, 164, 44, 278, 332 }))
				{
					AddWayNode(inplaceResult, 3);
					ParseBracketedTarget(inplaceResult);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				// This branch has the same opening and closing tokens as branch 0 but parses
				// ParseNestedClause between them.
				if (CheckLAToken(inplaceResult, new int[] { 306 }))
				{
					AddWayNode(inplaceResult, 4);
					Expect(inplaceResult, 306);
					ParseNestedClause(inplaceResult);
					Expect(inplaceResult, 307);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 42 }))
				{
					AddWayNode(inplaceResult, 5);
					ParseGroupByClause(inplaceResult);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 43 }))
				{
					AddWayNode(inplaceResult, 6);
					ParseHavingClause(inplaceResult);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 112 }))
				{
					AddWayNode(inplaceResult, 7);
					ParseOrderStart(inplaceResult);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 259 }))
				{
					AddWayNode(inplaceResult, 8);
					ParseOrderByClause(inplaceResult);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				// Branches 9 to 12 share the one-token set {322}. With 322 ahead, all four run,
				// and tempList can collect four groups of paths tagged 9 through 12.
				if (CheckLAToken(inplaceResult, new int[] { 322 }))
				{
					AddWayNode(inplaceResult, 9);
					ParseLimitClause(inplaceResult);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 322 }))
				{
					AddWayNode(inplaceResult, 10);
					ParseOffsetClause(inplaceResult);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 322 }))
				{
					AddWayNode(inplaceResult, 11);
					ParseFetchClause(inplaceResult);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 322 }))
				{
					AddWayNode(inplaceResult, 12);
					ParseTopClause(inplaceResult);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				// Branches 13, 14 and 15 each consume one token (10, 11 or 12) and parse nothing
				// more.
				if (CheckLAToken(inplaceResult, new int[] { 10 }))
				{
					AddWayNode(inplaceResult, 13);
					Expect(inplaceResult, 10);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 11 }))
				{
					AddWayNode(inplaceResult, 14);
					Expect(inplaceResult, 11);
					tempList.AddFrom(inplaceResult);
				}

				inplaceResult.CopyFrom(buffer);
				if (CheckLAToken(inplaceResult, new int[] { 12 }))
				{
					AddWayNode(inplaceResult, 15);
					Expect(inplaceResult, 12);
					tempList.AddFrom(inplaceResult);
				}
 
				// Every branch that ran contributes to the output, so ambiguity between
				// overlapping branches is carried to the caller in the way nodes.
				inplaceResult.MoveFrom(tempList);
			}
			finally
			{
				WayPointListCache.Put(tempList);
			}
		}
		finally
		{
			WayPointListCache.Put(buffer);
		}
	}

	#endregion
}
#endregion
}
