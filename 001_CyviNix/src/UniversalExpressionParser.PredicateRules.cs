/*
 * Parses the predicate and operator rules of an expression grammar by carrying a set of live parse
 * positions, a WayPointList, through each rule instead of a single cursor. A rule with
 * alternatives saves the incoming set, replays it for every alternative whose lookahead check
 * passes, tags the paths with that alternative's index through AddWayNode, and unions the results,
 * so input matching several alternatives keeps all of them. Optional parts run the skip path and
 * the taken path side by side and join them, and repetitions loop until no path is left to extend.
 * Scratch lists are borrowed from WayPointListCache and handed back in finally blocks.
 */
using System;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{

internal partial class UniversalExpressionParser : BaseParser
{
	/// <summary>
	/// Tries up to six predicate forms on the same incoming set and returns the union of every form
	/// that could start; the index passed to AddWayNode (0 to 5) records which form each resulting
	/// path took.
	/// </summary>
	protected void ParseLogicalTail(WayPointList points)
	{
		// An empty set means no path reached this rule, so there is nothing to extend and the
		// caller's empty list passes through unchanged.
		if (points.Count == 0)
		{
			return;
		}
		// Pooled lists are returned in finally, so an exception thrown by Expect or a nested rule
		// still gives them back to the cache.
		WayPointList start = WayPointListCache.Get();
		try
		{
			// The incoming paths are parked in start so that points can be rebuilt from them
			// before every alternative; merged gathers what each alternative produces.
			start.MoveFrom(points);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				// Each alternative must begin from the original positions, not from where the
				// previous alternative left points, which is why CopyFrom precedes every check.
				points.CopyFrom(start);
				// Form 0 exists only when fStrictLogicalExpressions is false; since token 39 also
				// opens form 1, a path starting with 39 is carried through both forms in
				// non-strict mode.
				if (!fStrictLogicalExpressions && CheckLAToken(points, new int[] { 39 }))
				{
					AddWayNode(points, 0);
					Expect(points, 39);
					ParseSortDirection(points);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 39, 132, 134, 131, 135, 128, 129, 133, 130 }))
				{
					AddWayNode(points, 1);
					ParseLikeOperand(points);
					ParseSelectModifier(points);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 56 }))
				{
					// Token 56, then an optional 53 via ParseOptionalNegation, then a required 57.
					AddWayNode(points, 2);
					Expect(points, 56);
					ParseOptionalNegation(points);
					Expect(points, 57);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				// Token 53 opens forms 3, 4 and 5 alike, so such a path is tried against all
				// three, and the later tokens 17, 18 and 19 decide which of them survive; a path
				// starting with 17 directly skips the optional 53.
				if (CheckLAToken(points, new int[] { 53, 17 }))
				{
					AddWayNode(points, 3);
					ParseInPredicate(points);
					Expect(points, 17);
					ParseTableReference(points);
					ParseLikeEscape(points);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 53, 18 }))
				{
					AddWayNode(points, 4);
					ParseBetweenPredicate(points);
					Expect(points, 18);
					ParseTableReference(points);
					Expect(points, 52);
					ParseTableReference(points);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 53, 19 }))
				{
					AddWayNode(points, 5);
					ParseIsPredicate(points);
					Expect(points, 19);
					Expect(points, 31);
					ParseExistsOrQuantifier(points);
					Expect(points, 32);
					merged.AddFrom(points);
				}
				// The union replaces the caller's set, so the caller sees only paths that got
				// through at least one form.
				points.MoveFrom(merged);
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}
	
	/// <summary>
	/// Accepts exactly one of token 54 (way node 0) or token 55 (way node 1); with neither, merged
	/// stays empty and so does the result.
	/// </summary>
	protected void ParseSortDirection(WayPointList points)
	{
		if (points.Count == 0)
		{
			return;
		}
		WayPointList start = WayPointListCache.Get();
		try
		{
			start.MoveFrom(points);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 54 }))
				{
					AddWayNode(points, 0);
					Expect(points, 54);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 55 }))
				{
					AddWayNode(points, 1);
					Expect(points, 55);
					merged.AddFrom(points);
				}
				points.MoveFrom(merged);
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}
	
	/// <summary>
	/// Either a table reference (way node 0) when the lookahead is in the long start set, or a
	/// parenthesized list (way node 1) when it is 30, 60 or 61; the two sets share no token.
	/// </summary>
	protected void ParseSelectModifier(WayPointList points)
	{
		if (points.Count == 0)
		{
			return;
		}
		WayPointList start = WayPointListCache.Get();
		try
		{
			start.MoveFrom(points);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 115, 5, 119, 74, 120, 121, 111, 122, 105, 113, 109, 16, 6, 62, 125, 1, 72, 14, 67, 46, 47, 69, 12, 106, 7, 63, 76, 112, 116, 71, 126, 117, 73, 4, 15, 57, 9, 2, 75, 54, 3, 31, 13, 127, 123, 110, 107, 55, 68, 8, 124, 118, 70, 114 }))
				{
					AddWayNode(points, 0);
					ParseTableReference(points);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 30, 60, 61 }))
				{
					AddWayNode(points, 1);
					ParseParenthesizedList2(points);
					merged.AddFrom(points);
				}
				points.MoveFrom(merged);
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}
	
	/// <summary>
	/// Optional token 53: start carries the path that skips it, checked against token 57, which
	/// must follow, while points carries the path that consumes it. Both are joined at the end;
	/// start is appended whatever _cur held.
	/// </summary>
	protected void ParseOptionalNegation(WayPointList points)
	{
		if (points.Count == 0)
		{
			return;
		}
		WayPointList start = WayPointListCache.Get();
		try
		{
			Boolean _cur;
			start.CopyFrom(points);
			_cur = CheckLAToken(start, new int[] { 57 });
			if (_cur)
			{
				AddWayNode(start, 0);
			}
			if (CheckLAToken(points, new int[] { 53 }))
			{
				AddWayNode(points, 1);
				Expect(points, 53);
			}
			// Joining leaves both readings alive, so input with and without the 53 can each go on.
			points.AddFrom(start);
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}
	
	/// <summary>
	/// Same optional-53 shape as ParseOptionalNegation, but the skip path is checked against token
	/// 17, the token ParseLogicalTail expects next.
	/// </summary>
	protected void ParseInPredicate(WayPointList points)
	{
		if (points.Count == 0)
		{
			return;
		}
		WayPointList start = WayPointListCache.Get();
		try
		{
			Boolean _cur;
			start.CopyFrom(points);
			_cur = CheckLAToken(start, new int[] { 17 });
			if (_cur)
			{
				AddWayNode(start, 0);
			}
			if (CheckLAToken(points, new int[] { 53 }))
			{
				AddWayNode(points, 1);
				Expect(points, 53);
			}
			points.AddFrom(start);
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}
	
	/// <summary>
	/// Optional token 58 followed by a table reference. The skip path is tagged 0 without any
	/// lookahead check, so it survives whatever comes next.
	/// </summary>
	protected void ParseLikeEscape(WayPointList points)
	{
		if (points.Count == 0)
		{
			return;
		}
		WayPointList start = WayPointListCache.Get();
		try
		{
			start.CopyFrom(points);
			AddWayNode(start, 0);
			if (CheckLAToken(points, new int[] { 58 }))
			{
				AddWayNode(points, 1);
				Expect(points, 58);
				ParseTableReference(points);
			}
			points.AddFrom(start);
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}
	
	/// <summary>
	/// Optional 53 ahead of token 18, the token the between form in ParseLogicalTail expects next.
	/// </summary>
	protected void ParseBetweenPredicate(WayPointList points)
	{
		if (points.Count == 0)
		{
			return;
		}
		WayPointList start = WayPointListCache.Get();
		try
		{
			Boolean _cur;
			start.CopyFrom(points);
			_cur = CheckLAToken(start, new int[] { 18 });
			if (_cur)
			{
				AddWayNode(start, 0);
			}
			if (CheckLAToken(points, new int[] { 53 }))
			{
				AddWayNode(points, 1);
				Expect(points, 53);
			}
			points.AddFrom(start);
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}
	
	/// <summary>
	/// Optional 53 ahead of token 19, which the caller then expects before token 31.
	/// </summary>
	protected void ParseIsPredicate(WayPointList points)
	{
		if (points.Count == 0)
		{
			return;
		}
		WayPointList start = WayPointListCache.Get();
		try
		{
			Boolean _cur;
			start.CopyFrom(points);
			_cur = CheckLAToken(start, new int[] { 19 });
			if (_cur)
			{
				AddWayNode(start, 0);
			}
			if (CheckLAToken(points, new int[] { 53 }))
			{
				AddWayNode(points, 1);
				Expect(points, 53);
			}
			points.AddFrom(start);
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}
	
	/// <summary>
	/// Way node 0 goes to ParseIntersectTerm on 31 or 35 and way node 1 goes to ParseIdentifierList
	/// on the long start set. Token 31 is in both sets, so a path starting with 31 is parsed both
	/// ways and both results are kept.
	/// </summary>
	protected void ParseExistsOrQuantifier(WayPointList points)
	{
		if (points.Count == 0)
		{
			return;
		}
		WayPointList start = WayPointListCache.Get();
		try
		{
			start.MoveFrom(points);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 31, 35 }))
				{
					AddWayNode(points, 0);
					ParseIntersectTerm(points);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 115, 5, 119, 74, 120, 121, 111, 122, 105, 113, 109, 16, 6, 62, 125, 1, 72, 14, 67, 46, 47, 69, 12, 106, 7, 63, 76, 112, 116, 71, 126, 117, 73, 4, 15, 57, 9, 2, 75, 54, 3, 31, 13, 127, 123, 110, 107, 55, 68, 8, 124, 118, 70, 114 }))
				{
					AddWayNode(points, 1);
					ParseIdentifierList(points);
					merged.AddFrom(points);
				}
				points.MoveFrom(merged);
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}
	
	/// <summary>
	/// Nine single-token alternatives: tokens 39 and 128 to 135 map in order to way nodes 0 to 8,
	/// so 131 is tagged 4. Each set holds one token, so a path is tagged by at most one of them.
	/// </summary>
	protected void ParseComparisonOperator(WayPointList points)
	{
		if (points.Count == 0)
		{
			return;
		}
		WayPointList start = WayPointListCache.Get();
		try
		{
			start.MoveFrom(points);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 39 }))
				{
					AddWayNode(points, 0);
					Expect(points, 39);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 128 }))
				{
					AddWayNode(points, 1);
					Expect(points, 128);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 129 }))
				{
					AddWayNode(points, 2);
					Expect(points, 129);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 130 }))
				{
					AddWayNode(points, 3);
					Expect(points, 130);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 131 }))
				{
					AddWayNode(points, 4);
					Expect(points, 131);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 132 }))
				{
					AddWayNode(points, 5);
					Expect(points, 132);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 133 }))
				{
					AddWayNode(points, 6);
					Expect(points, 133);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 134 }))
				{
					AddWayNode(points, 7);
					Expect(points, 134);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 135 }))
				{
					AddWayNode(points, 8);
					Expect(points, 135);
					merged.AddFrom(points);
				}
				points.MoveFrom(merged);
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}
	
	/// <summary>
	/// One of tokens 30, 60 or 61, tagged 0, 1 and 2; these are the tokens that also start the
	/// parenthesized branch of ParseSelectModifier.
	/// </summary>
	protected void ParseJoinType(WayPointList points)
	{
		if (points.Count == 0)
		{
			return;
		}
		WayPointList start = WayPointListCache.Get();
		try
		{
			start.MoveFrom(points);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 30 }))
				{
					AddWayNode(points, 0);
					Expect(points, 30);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 60 }))
				{
					AddWayNode(points, 1);
					Expect(points, 60);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 61 }))
				{
					AddWayNode(points, 2);
					Expect(points, 61);
					merged.AddFrom(points);
				}
				points.MoveFrom(merged);
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}
	
	/// <summary>
	/// Zero or more rounds of additive operator then simple value. start begins as the zero-round
	/// result tagged 0, and each finished round is added back into start with ListAddWithWayNode,
	/// so paths stopping after any number of rounds all reach the caller.
	/// </summary>
	protected void ParseAdditiveChain(WayPointList points)
	{
		if (points.Count == 0)
		{
			return;
		}
		WayPointList start = WayPointListCache.Get();
		try
		{
			start.CopyFrom(points);
			AddWayNode(start, 0);
			// The loop stops only once points is empty, so it relies on the lookahead check or the
			// nested parses emptying points when no path can take another round.
			do 
			{
				if (CheckLAToken(points, new int[] { 64, 63, 62 }))
				{
					AddWayNode(points, 1);
					ParseAdditiveOperator(points);
					ParseSimpleValue(points);
					ListAddWithWayNode(start, points, 0);
				}
			}
			while (points.Count != 0);
			// The collected paths replace the caller's set; whatever is still in points after the
			// loop is not kept.
			points.MoveFrom(start);
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}
	
	/// <summary>
	/// Tokens 62, 63 and 64 give way nodes 0, 1 and 2. This is the set ParseAdditiveChain checks
	/// before calling here, so one of the three always matches a path that entered.
	/// </summary>
	protected void ParseAdditiveOperator(WayPointList points)
	{
		if (points.Count == 0)
		{
			return;
		}
		WayPointList start = WayPointListCache.Get();
		try
		{
			start.MoveFrom(points);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 62 }))
				{
					AddWayNode(points, 0);
					Expect(points, 62);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 63 }))
				{
					AddWayNode(points, 1);
					Expect(points, 63);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 64 }))
				{
					AddWayNode(points, 2);
					Expect(points, 64);
					merged.AddFrom(points);
				}
				points.MoveFrom(merged);
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}
	
	/// <summary>
	/// Same repetition shape as ParseAdditiveChain, but each round is a multiplicative operator
	/// (38, 65 or 66) followed by a literal value.
	/// </summary>
	protected void ParseMultiplicativeChain(WayPointList points)
	{
		if (points.Count == 0)
		{
			return;
		}
		WayPointList start = WayPointListCache.Get();
		try
		{
			start.CopyFrom(points);
			AddWayNode(start, 0);
			do 
			{
				if (CheckLAToken(points, new int[] { 66, 65, 38 }))
				{
					AddWayNode(points, 1);
					ParseMultiplicativeOperator(points);
					ParseLiteralValue(points);
					ListAddWithWayNode(start, points, 0);
				}
			}
			while (points.Count != 0);
			points.MoveFrom(start);
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}
	
	/// <summary>
	/// Tokens 38, 65 and 66 give way nodes 0, 1 and 2, the same set ParseMultiplicativeChain tests.
	/// </summary>
	protected void ParseMultiplicativeOperator(WayPointList points)
	{
		if (points.Count == 0)
		{
			return;
		}
		WayPointList start = WayPointListCache.Get();
		try
		{
			start.MoveFrom(points);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 38 }))
				{
					AddWayNode(points, 0);
					Expect(points, 38);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 65 }))
				{
					AddWayNode(points, 1);
					Expect(points, 65);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 66 }))
				{
					AddWayNode(points, 2);
					Expect(points, 66);
					merged.AddFrom(points);
				}
				points.MoveFrom(merged);
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}
	
	/// <summary>
	/// Two disjoint alternatives: way node 0 is an operator from 67, 63 or 62 followed by a literal
	/// value, and way node 1 is a case clause on the long start set. Unlike the chains this runs
	/// once and does not loop.
	/// </summary>
	protected void ParseConcatenationTail(WayPointList points)
	{
		if (points.Count == 0)
		{
			return;
		}
		WayPointList start = WayPointListCache.Get();
		try
		{
			start.MoveFrom(points);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 67, 63, 62 }))
				{
					AddWayNode(points, 0);
					ParseConcatenationOperator(points);
					ParseLiteralValue(points);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 115, 8, 74, 120, 121, 111, 105, 113, 109, 16, 6, 119, 125, 1, 72, 122, 46, 47, 5, 69, 12, 106, 7, 4, 76, 112, 116, 71, 126, 117, 73, 15, 57, 9, 2, 75, 54, 3, 31, 13, 127, 123, 110, 107, 55, 68, 14, 124, 118, 70, 114 }))
				{
					AddWayNode(points, 1);
					ParseCaseClause(points);
					merged.AddFrom(points);
				}
				points.MoveFrom(merged);
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// Tokens 63, 62 and 67 map to way nodes 0, 1 and 2. The order differs from
	/// ParseAdditiveOperator, where 62 is node 0, so the same token gets different indices in the
	/// two rules.
	/// </summary>
	protected void ParseConcatenationOperator(WayPointList points)
	{
		if (points.Count == 0)
		{
			return;
		}
		WayPointList start = WayPointListCache.Get();
		try
		{
			start.MoveFrom(points);
			WayPointList merged = WayPointListCache.Get();
			try
			{
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 63 }))
				{
					AddWayNode(points, 0);
					Expect(points, 63);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 62 }))
				{
					AddWayNode(points, 1);
					Expect(points, 62);
					merged.AddFrom(points);
				}
				points.CopyFrom(start);
				if (CheckLAToken(points, new int[] { 67 }))
				{
					AddWayNode(points, 2);
					Expect(points, 67);
					merged.AddFrom(points);
				}
				points.MoveFrom(merged);
			}
			finally
			{
				WayPointListCache.Put(merged);
			}
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}
}
}
