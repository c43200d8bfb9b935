/*
 * Tracks a set of parallel parse paths through small grammar rules and tags each path with the
 * branch it takes, so that one input can follow several alternatives at once. Each method receives
 * a WayPointList of live paths, returns at once when it is empty, and otherwise forks those paths
 * across alternatives or across an optional part. Alternative rules take a snapshot of the paths,
 * replay it for each branch whose lookahead token matches, and gather the paths that survive.
 * Optional rules keep a copy tagged with node 0 as the skipped case and append it after trying
 * node 1. Scratch lists come from WayPointListCache and are handed back in finally blocks, so an
 * exception in any branch still returns them.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

#region WayPointParser3

internal partial class WayPointParser3: BaseParser
{
	/// <summary>
	/// Chooses among four single-token branches for tokens 2, 560, 561 and 562, and tags each path
	/// that follows a branch with node index 0 to 3 in that order.
	/// </summary>
	protected void ParseLeadingTerm(WayPointList sequence)
	{
		// With no live paths there is nothing to extend, and returning here also avoids taking
		// lists from the cache.
		if (sequence.Count == 0)
			return;
		
		// stack keeps the incoming paths as a fixed snapshot, while stackResult gathers the paths
		// of every branch that survives.
		WayPointList stack = WayPointListCache.Get();
		try
		{
			stack.MoveFrom(sequence);
			WayPointList stackResult = WayPointListCache.Get();
			try
			{
				// Each branch restarts from the snapshot; without this reset a later branch would
				// continue from tokens an earlier branch already consumed.
				sequence.CopyFrom(stack);
				// The guards are separate ifs, not else-ifs, so every branch whose lookahead
				// matches adds paths; if the next token is 560, only the second guard passes and
				// stackResult receives paths tagged with node 1.
				if (CheckLAToken(sequence, 2))
				{
					// The node index is the branch's position in the rule, so reordering the
					// branches changes the recorded indices.
					AddWayNode(sequence, 0);
					Expect(sequence, 2);
					stackResult.AddFrom(sequence);
				}
				
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 560))
				{
					AddWayNode(sequence, 1);
					Expect(sequence, 560);
					stackResult.AddFrom(sequence);
				}
				
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 561))
				{
					AddWayNode(sequence, 2);
					Expect(sequence, 561);
					stackResult.AddFrom(sequence);
				}
				
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 562))
				{
					AddWayNode(sequence, 3);
					Expect(sequence, 562);
					stackResult.AddFrom(sequence);
				}
				
				// The gathered paths become the rule's outcome in sequence; stackResult is empty
				// here when no guard passed.
				sequence.MoveFrom(stackResult);
			}
			finally
			{
				// The inner list is released first and the stack list in the outer finally, so
				// both return to the cache even if a branch throws.
				WayPointListCache.Put(stackResult);
			}
		}
		finally
		{
			WayPointListCache.Put(stack);
		}
	}

	/// <summary>
	/// Optional part: either skip it (node 0) or take token 168, an operator choice and then token
	/// 106 (node 1), with the paths of both cases ending up in sequence.
	/// </summary>
	protected void ParseOptionalBracketed2(WayPointList sequence)
	{
		if (sequence.Count == 0)
			return;
		
		WayPointList wplist1 = WayPointListCache.Get();
		try
		{
			wplist1.CopyFrom(sequence);
			// wplist1 is the skip case; it is copied before sequence advances, so it stays at the
			// starting position.
			AddWayNode(wplist1, 0);
			if (CheckLAToken(sequence, 168))
			{
				AddWayNode(sequence, 1);
				Expect(sequence, 168);
				// This runs on the paths that already consumed 168, so the operator choice sees
				// the token that follows it.
				ParseOperatorChoice(sequence);
				Expect(sequence, 106);
			}
			
			// The skip case is appended after the taken case, so sequence carries both outcomes
			// for later rules to narrow down.
			sequence.AddFrom(wplist1);
		}
		finally
		{
			WayPointListCache.Put(wplist1);
		}
	}

	/// <summary>
	/// Three single-token branches for tokens 563, 564 and 565, tagged 0, 1 and 2, using the same
	/// snapshot-and-replay scheme as ParseLeadingTerm.
	/// </summary>
	protected void ParseOperatorChoice(WayPointList sequence)
	{
		if (sequence.Count == 0)
			return;
		
		WayPointList stack = WayPointListCache.Get();
		try
		{
			stack.MoveFrom(sequence);
			WayPointList stackResult = WayPointListCache.Get();
			try
			{
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 563))
				{
					AddWayNode(sequence, 0);
					Expect(sequence, 563);
					stackResult.AddFrom(sequence);
				}
				
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 564))
				{
					AddWayNode(sequence, 1);
					Expect(sequence, 564);
					stackResult.AddFrom(sequence);
				}
				
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 565))
				{
					AddWayNode(sequence, 2);
					Expect(sequence, 565);
					stackResult.AddFrom(sequence);
				}
				
				sequence.MoveFrom(stackResult);
			}
			finally
			{
				WayPointListCache.Put(stackResult);
			}
		}
		finally
		{
			WayPointListCache.Put(stack);
		}
	}

	/// <summary>
	/// Two branches: token 565 followed by an optional trailer (node 0), or the lone token 445
	/// (node 1).
	/// </summary>
	protected void ParseSuffixOrKeyword(WayPointList sequence)
	{
		if (sequence.Count == 0)
			return;
		
		WayPointList stack = WayPointListCache.Get();
		try
		{
			stack.MoveFrom(sequence);
			WayPointList stackResult = WayPointListCache.Get();
			try
			{
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 565))
				{
					AddWayNode(sequence, 0);
					Expect(sequence, 565);
					// The trailer is parsed inside the first branch, so its own skip-or-take fork
					// applies only to paths that consumed 565.
					ParseOptionalTrailer2(sequence);
					stackResult.AddFrom(sequence);
				}
				
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 445))
				{
					AddWayNode(sequence, 1);
					Expect(sequence, 445);
					stackResult.AddFrom(sequence);
				}
				
				sequence.MoveFrom(stackResult);
			}
			finally
			{
				WayPointListCache.Put(stackResult);
			}
		}
		finally
		{
			WayPointListCache.Put(stack);
		}
	}

	/// <summary>
	/// Optional single token 509, tagged node 1 when taken and node 0 on the skip copy.
	/// </summary>
	protected void ParseOptionalTrailer2(WayPointList sequence)
	{
		if (sequence.Count == 0)
			return;
		
		WayPointList wplist1 = WayPointListCache.Get();
		try
		{
			wplist1.CopyFrom(sequence);
			AddWayNode(wplist1, 0);
			if (CheckLAToken(sequence, 509))
			{
				AddWayNode(sequence, 1);
				Expect(sequence, 509);
			}
			
			sequence.AddFrom(wplist1);
		}
		finally
		{
			WayPointListCache.Put(wplist1);
		}
	}

	/// <summary>
	/// Optional group of tokens 524, 2 and 525 in fixed order; only the leading 524 is tested as
	/// lookahead, and the other two go through Expect without a guard.
	/// </summary>
	protected void ParseBracketedPair(WayPointList sequence)
	{
		if (sequence.Count == 0)
			return;
		
		WayPointList wplist1 = WayPointListCache.Get();
		try
		{
			wplist1.CopyFrom(sequence);
			AddWayNode(wplist1, 0);
			if (CheckLAToken(sequence, 524))
			{
				AddWayNode(sequence, 1);
				Expect(sequence, 524);
				Expect(sequence, 2);
				Expect(sequence, 525);
			}
			
			sequence.AddFrom(wplist1);
		}
		finally
		{
			WayPointListCache.Put(wplist1);
		}
	}

	/// <summary>
	/// Four single-token branches for 438, 437, 469 and 566; indices follow branch order, so 438 is
	/// node 0 even though it is larger than 437.
	/// </summary>
	protected void ParseKeywordChoice(WayPointList sequence)
	{
		if (sequence.Count == 0)
			return;
		
		WayPointList stack = WayPointListCache.Get();
		try
		{
			stack.MoveFrom(sequence);
			WayPointList stackResult = WayPointListCache.Get();
			try
			{
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 438))
				{
					AddWayNode(sequence, 0);
					Expect(sequence, 438);
					stackResult.AddFrom(sequence);
				}
				
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 437))
				{
					AddWayNode(sequence, 1);
					Expect(sequence, 437);
					stackResult.AddFrom(sequence);
				}
				
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 469))
				{
					AddWayNode(sequence, 2);
					Expect(sequence, 469);
					stackResult.AddFrom(sequence);
				}
				
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 566))
				{
					AddWayNode(sequence, 3);
					Expect(sequence, 566);
					stackResult.AddFrom(sequence);
				}
				
				sequence.MoveFrom(stackResult);
			}
			finally
			{
				WayPointListCache.Put(stackResult);
			}
		}
		finally
		{
			WayPointListCache.Put(stack);
		}
	}

	/// <summary>
	/// Works like ParseBracketedPair, but an optional range may sit between token 2 and the closing
	/// token 525.
	/// </summary>
	protected void ParseBracketedList2(WayPointList sequence)
	{
		if (sequence.Count == 0)
			return;
		
		WayPointList wplist1 = WayPointListCache.Get();
		try
		{
			wplist1.CopyFrom(sequence);
			AddWayNode(wplist1, 0);
			if (CheckLAToken(sequence, 524))
			{
				AddWayNode(sequence, 1);
				Expect(sequence, 524);
				Expect(sequence, 2);
				// Called after token 2 has been expected, so the range's lookahead is the token
				// that follows 2.
				ParseOptionalRange(sequence);
				Expect(sequence, 525);
			}
			
			sequence.AddFrom(wplist1);
		}
		finally
		{
			WayPointListCache.Put(wplist1);
		}
	}

	/// <summary>
	/// Optional range: token 14 followed by token 2 (node 1), or nothing (node 0).
	/// </summary>
	protected void ParseOptionalRange(WayPointList sequence)
	{
		if (sequence.Count == 0)
			return;
		
		WayPointList optionalFragment1 = WayPointListCache.Get();
		try
		{
			optionalFragment1.CopyFrom(sequence);
			// The skip case is tagged only when the next token is 525, the token the caller
			// expects right after this rule.
			if (CheckLAToken(optionalFragment1, 525))
				AddWayNode(optionalFragment1, 0);
			
			
			// Token 14 is tested on sequence, not on the copy, so the taken case and the skip case
			// are decided independently.
			if (CheckLAToken(sequence, 14))
			{
				AddWayNode(sequence, 1);
				Expect(sequence, 14);
				Expect(sequence, 2);
			}
			
			sequence.AddFrom(optionalFragment1);
		}
		finally
		{
			WayPointListCache.Put(optionalFragment1);
		}
	}

	/// <summary>
	/// Two single-token branches: 375 as node 0 and 376 as node 1.
	/// </summary>
	protected void ParseJoinKind2(WayPointList sequence)
	{
		if (sequence.Count == 0)
			return;
		
		WayPointList stack = WayPointListCache.Get();
		try
		{
			stack.MoveFrom(sequence);
			WayPointList stackResult = WayPointListCache.Get();
			try
			{
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 375))
				{
					AddWayNode(sequence, 0);
					Expect(sequence, 375);
					stackResult.AddFrom(sequence);
				}
				
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 376))
				{
					AddWayNode(sequence, 1);
					Expect(sequence, 376);
					stackResult.AddFrom(sequence);
				}
				
				sequence.MoveFrom(stackResult);
			}
			finally
			{
				WayPointListCache.Put(stackResult);
			}
		}
		finally
		{
			WayPointListCache.Put(stack);
		}
	}

	/// <summary>
	/// Optional 524, 2, 525 group with the same token order and tagging as ParseBracketedPair.
	/// </summary>
	protected void ParseBracketedCall(WayPointList sequence)
	{
		if (sequence.Count == 0)
			return;
		
		WayPointList wplist1 = WayPointListCache.Get();
		try
		{
			wplist1.CopyFrom(sequence);
			AddWayNode(wplist1, 0);
			if (CheckLAToken(sequence, 524))
			{
				AddWayNode(sequence, 1);
				Expect(sequence, 524);
				Expect(sequence, 2);
				Expect(sequence, 525);
			}
			
			sequence.AddFrom(wplist1);
		}
		finally
		{
			WayPointListCache.Put(wplist1);
		}
	}

	/// <summary>
	/// Optional fixed run of tokens 404, 375 and 567, where 404 alone decides whether the branch is
	/// taken.
	/// </summary>
	protected void ParseNamedRange(WayPointList sequence)
	{
		if (sequence.Count == 0)
			return;
		
		WayPointList wplist1 = WayPointListCache.Get();
		try
		{
			wplist1.CopyFrom(sequence);
			AddWayNode(wplist1, 0);
			if (CheckLAToken(sequence, 404))
			{
				AddWayNode(sequence, 1);
				Expect(sequence, 404);
				Expect(sequence, 375);
				Expect(sequence, 567);
			}
			
			sequence.AddFrom(wplist1);
		}
		finally
		{
			WayPointListCache.Put(wplist1);
		}
	}

	/// <summary>
	/// Two branches whose lookahead sets overlap: a numeric type, token 377 and a char type (node
	/// 0), or a varchar type (node 1).
	/// </summary>
	protected void ParseFunctionOrSource(WayPointList sequence)
	{
		if (sequence.Count == 0)
			return;
		
		WayPointList stack = WayPointListCache.Get();
		try
		{
			stack.MoveFrom(sequence);
			WayPointList stackResult = WayPointListCache.Get();
			try
			{
				sequence.CopyFrom(stack);
				// Any of 409, 246, 111, 189 or 241 opens this branch; the second set also contains
				// all five, so such a token sends paths down both branches and stackResult keeps
				// both results.
				if (CheckLAToken(sequence, 409, 246, 111, 189, 241))
				{
					AddWayNode(sequence, 0);
					ParseNumericType(sequence);
					Expect(sequence, 377);
					ParseCharType(sequence);
					stackResult.AddFrom(sequence);
				}
				
				sequence.CopyFrom(stack);
				// Only 340 is unique to this set, so a next token of 340 selects node 1 alone.
				if (CheckLAToken(sequence, 409, 111, 189, 241, 246, 340))
				{
					AddWayNode(sequence, 1);
					ParseVarcharType(sequence);
					stackResult.AddFrom(sequence);
				}
				
				sequence.MoveFrom(stackResult);
			}
			finally
			{
				WayPointListCache.Put(stackResult);
			}
		}
		finally
		{
			WayPointListCache.Put(stack);
		}
	}

	/// <summary>
	/// Optional 524, 2, 525 group, tagged node 1 when taken and node 0 on the skip copy.
	/// </summary>
	protected void ParseBracketedName(WayPointList sequence)
	{
		if (sequence.Count == 0)
			return;
		
		WayPointList wplist1 = WayPointListCache.Get();
		try
		{
			wplist1.CopyFrom(sequence);
			AddWayNode(wplist1, 0);
			if (CheckLAToken(sequence, 524))
			{
				AddWayNode(sequence, 1);
				Expect(sequence, 524);
				Expect(sequence, 2);
				Expect(sequence, 525);
			}
			
			sequence.AddFrom(wplist1);
		}
		finally
		{
			WayPointListCache.Put(wplist1);
		}
	}

	/// <summary>
	/// Two branches: a scale argument when the next token is one of 409, 246, 111, 189 or 241 (node
	/// 0), or token 340 followed by an optional bracketed tail (node 1).
	/// </summary>
	protected void ParseEntryPoint(WayPointList sequence)
	{
		if (sequence.Count == 0)
			return;
		
		WayPointList stack = WayPointListCache.Get();
		try
		{
			stack.MoveFrom(sequence);
			WayPointList stackResult = WayPointListCache.Get();
			try
			{
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 409, 246, 111, 189, 241))
				{
					AddWayNode(sequence, 0);
					ParseScaleArgument(sequence);
					stackResult.AddFrom(sequence);
				}
				
				sequence.CopyFrom(stack);
				// Token 340 is not in the first set, so this guard and the first one never pass
				// for the same token.
				if (CheckLAToken(sequence, 340))
				{
					AddWayNode(sequence, 1);
					Expect(sequence, 340);
					ParseBracketedTail(sequence);
					stackResult.AddFrom(sequence);
				}
				
				sequence.MoveFrom(stackResult);
			}
			finally
			{
				WayPointListCache.Put(stackResult);
			}
		}
		finally
		{
			WayPointListCache.Put(stack);
		}
	}

	protected void ParseBracketedTail(WayPointList sequence)
	{
		if (sequence.Count == 0)
			return;
		
		WayPointList wplist1 = WayPointListCache.Get();
		try
		{
			wplist1.CopyFrom(sequence);
			AddWayNode(wplist1, 0);
			if (CheckLAToken(sequence, 524))
			{
				AddWayNode(sequence, 1);
				Expect(sequence, 524);
				Expect(sequence, 2);
				Expect(sequence, 525);
			}
			
			sequence.AddFrom(wplist1);
		}
		finally
		{
			WayPointListCache.Put(wplist1);
		}
	}

	/// <summary>
	/// Same split as ParseEntryPoint, except that the first branch adds a compound suffix after the
	/// scale argument and the second uses a nested bracket that can hold a range.
	/// </summary>
	protected void ParseCompoundExpression(WayPointList sequence)
	{
		if (sequence.Count == 0)
			return;
		
		WayPointList stack = WayPointListCache.Get();
		try
		{
			stack.MoveFrom(sequence);
			WayPointList stackResult = WayPointListCache.Get();
			try
			{
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 409, 246, 111, 189, 241))
				{
					AddWayNode(sequence, 0);
					ParseScaleArgument(sequence);
					// Only paths that came through the scale argument reach this, so the suffix is
					// optional inside node 0 alone.
					ParseCompoundSuffix(sequence);
					stackResult.AddFrom(sequence);
				}
				
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 340))
				{
					AddWayNode(sequence, 1);
					Expect(sequence, 340);
					// Applied after 340 has been consumed, so the bracket's lookahead is the token
					// that follows 340.
					ParseNestedBracket(sequence);
					stackResult.AddFrom(sequence);
				}
				
				sequence.MoveFrom(stackResult);
			}
			finally
			{
				WayPointListCache.Put(stackResult);
			}
		}
		finally
		{
			WayPointListCache.Put(stack);
		}
	}

	/// <summary>
	/// Optional 524, 2, 525 group that follows the scale argument, tagged node 1 when taken and
	/// node 0 when skipped.
	/// </summary>
	protected void ParseCompoundSuffix(WayPointList sequence)
	{
		if (sequence.Count == 0)
			return;
		
		WayPointList wplist1 = WayPointListCache.Get();
		try
		{
			wplist1.CopyFrom(sequence);
			AddWayNode(wplist1, 0);
			if (CheckLAToken(sequence, 524))
			{
				AddWayNode(sequence, 1);
				Expect(sequence, 524);
				Expect(sequence, 2);
				Expect(sequence, 525);
			}
			
			sequence.AddFrom(wplist1);
		}
		finally
		{
			WayPointListCache.Put(wplist1);
		}
	}

	/// <summary>
	/// Optional group of 524 and 2, then an optional range tail, then 525, in the same order as
	/// ParseBracketedList2.
	/// </summary>
	protected void ParseNestedBracket(WayPointList sequence)
	{
		if (sequence.Count == 0)
			return;
		
		WayPointList wplist1 = WayPointListCache.Get();
		try
		{
			wplist1.CopyFrom(sequence);
			AddWayNode(wplist1, 0);
			if (CheckLAToken(sequence, 524))
			{
				AddWayNode(sequence, 1);
				Expect(sequence, 524);
				Expect(sequence, 2);
				// Sees the token after 2, and its skip case is tagged only when that token is the
				// 525 expected next.
				ParseOptionalRangeTail(sequence);
				Expect(sequence, 525);
			}
			
			sequence.AddFrom(wplist1);
		}
		finally
		{
			WayPointListCache.Put(wplist1);
		}
	}

	/// <summary>
	/// Same rule as ParseOptionalRange: token 14 then token 2 as node 1, or a skip tagged node 0
	/// when the next token is 525.
	/// </summary>
	protected void ParseOptionalRangeTail(WayPointList sequence)
	{
		if (sequence.Count == 0)
			return;
		
		WayPointList optionalFragment1 = WayPointListCache.Get();
		try
		{
			optionalFragment1.CopyFrom(sequence);
			if (CheckLAToken(optionalFragment1, 525))
				AddWayNode(optionalFragment1, 0);
			
			
			if (CheckLAToken(sequence, 14))
			{
				AddWayNode(sequence, 1);
				Expect(sequence, 14);
				Expect(sequence, 2);
			}
			
			sequence.AddFrom(optionalFragment1);
		}
		finally
		{
			WayPointListCache.Put(optionalFragment1);
		}
	}

	/// <summary>
	/// Thirteen single-token branches; the node index is the branch position from 0 to 12, not the
	/// token value, so token 111 is node 0 and token 101 is node 12.
	/// </summary>
	protected void ParseReservedWord(WayPointList sequence)
	{
		if (sequence.Count == 0)
			return;
		
		WayPointList stack = WayPointListCache.Get();
		try
		{
			stack.MoveFrom(sequence);
			WayPointList stackResult = WayPointListCache.Get();
			try
			{
				// Every guard replays the snapshot first, so each call makes thirteen copies even
				// when at most one token can match.
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 111))
				{
					AddWayNode(sequence, 0);
					Expect(sequence, 111);
					stackResult.AddFrom(sequence);
				}
				
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 112))
				{
					AddWayNode(sequence, 1);
					Expect(sequence, 112);
					stackResult.AddFrom(sequence);
				}
				
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 189))
				{
					AddWayNode(sequence, 2);
					Expect(sequence, 189);
					stackResult.AddFrom(sequence);
				}
				
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 239))
				{
					AddWayNode(sequence, 3);
					Expect(sequence, 239);
					stackResult.AddFrom(sequence);
				}
				
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 241))
				{
					AddWayNode(sequence, 4);
					Expect(sequence, 241);
					stackResult.AddFrom(sequence);
				}
				
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 246))
				{
					AddWayNode(sequence, 5);
					Expect(sequence, 246);
					stackResult.AddFrom(sequence);
				}
				
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 340))
				{
					AddWayNode(sequence, 6);
					Expect(sequence, 340);
					stackResult.AddFrom(sequence);
				}
				
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 409))
				{
					AddWayNode(sequence, 7);
					Expect(sequence, 409);
					stackResult.AddFrom(sequence);
				}
				
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 325))
				{
					AddWayNode(sequence, 8);
					Expect(sequence, 325);
					stackResult.AddFrom(sequence);
				}
				
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 221))
				{
					AddWayNode(sequence, 9);
					Expect(sequence, 221);
					stackResult.AddFrom(sequence);
				}
				
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 95))
				{
					AddWayNode(sequence, 10);
					Expect(sequence, 95);
					stackResult.AddFrom(sequence);
				}
				
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 100))
				{
					AddWayNode(sequence, 11);
					Expect(sequence, 100);
					stackResult.AddFrom(sequence);
				}
				
				sequence.CopyFrom(stack);
				if (CheckLAToken(sequence, 101))
				{
					AddWayNode(sequence, 12);
					Expect(sequence, 101);
					stackResult.AddFrom(sequence);
				}
				
				// When none of the thirteen tokens is next, every guard fails and stackResult is
				// still empty at this move.
				sequence.MoveFrom(stackResult);
			}
			finally
			{
				WayPointListCache.Put(stackResult);
			}
		}
		finally
		{
			// The outer list is released last, after the inner finally has already returned
			// stackResult to the cache.
			WayPointListCache.Put(stack);
		}
	}
}
#endregion WayPointParser3
}
