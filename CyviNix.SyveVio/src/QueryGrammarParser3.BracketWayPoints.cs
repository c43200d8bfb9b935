/*
 * Advances a set of parse positions, held in a WayPointList, through a group of small grammar
 * rules, tagging each branch taken with AddWayNode and a branch index. Each method does nothing
 * when the list is empty, borrows scratch lists from WayPointListCache and returns them in finally
 * blocks, and leaves its result in the list it was given. Three shapes recur. In an optional part,
 * a copy tagged 0 keeps the path that skips it and is merged back after the consumed path. In a
 * choice, the input is set aside and each alternative that passes its lookahead check runs on a
 * fresh copy and adds to an accumulator; a repetition loops until the list is empty. The rules
 * call each other, for example ParseOperatorOperandWayPoints reaches ParseBracketedListWayPoints
 * and ParseNestedBracketWayPoints.
 */
using System.Data.Common;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class QueryGrammarParser3 : CyviNix.SyveVio.BaseParser
{
	/// <summary>
	/// Optional token 251: the copy tagged 0 carries the paths that skip it, while the paths in a
	/// are tagged 1 and must consume it, and the merge at the end leaves a holding both outcomes.
	/// </summary>
	protected void ParseSemicolonSeparatedWayPoints(WayPointList a)
	{
		// An empty list means no live path, so nothing is tagged or consumed and a stays empty;
		// every method here starts with this guard.
		if (a.Count == 0)
		{
		}
		else
		{
			// The scratch list goes back to the cache in the finally block, so a throw from Expect
			// or a nested rule still returns it.
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				// The copy is taken before anything consumes input, so the skip path starts from
				// the same positions as a.
				wayPointList.CopyFrom(a);
				AddWayNode(wayPointList, 0);
				// If this check fails, a is not advanced here, and the merge below still adds the
				// skip path to it.
				if (CheckLAToken(a, 251))
				{
					AddWayNode(a, 1);
					Expect(a, 251);
				}
				// Merging after the consumed branch means both outcomes reach the caller, which
				// then continues from either.
				a.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}

	/// <summary>
	/// Same steps as ParseSemicolonSeparatedWayPoints: token 251 is optional, with the skip path
	/// tagged 0 and the taken path tagged 1.
	/// </summary>
	protected void ParseOptionalTerminatorWayPoints(WayPointList a)
	{
		if (a.Count == 0)
		{
		}
		else
		{
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(a);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(a, 251))
				{
					AddWayNode(a, 1);
					Expect(a, 251);
				}
				a.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}

	/// <summary>
	/// Optional group of tokens 132, 2 and 133 in that order; the group is taken or skipped as a
	/// whole, with node 1 marking it taken.
	/// </summary>
	protected void ParseBracketedIndexWayPoints(WayPointList a)
	{
		if (a.Count == 0)
		{
		}
		else
		{
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(a);
				AddWayNode(wayPointList, 0);
				// Only the first token of the group is tested; 2 and 133 are then required through
				// Expect.
				if (CheckLAToken(a, 132))
				{
					AddWayNode(a, 1);
					Expect(a, 132);
					Expect(a, 2);
					Expect(a, 133);
				}
				a.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}

	/// <summary>
	/// Choice among the single tokens 42, 253 and 254, tagged 0, 1 and 2 by position.
	/// </summary>
	protected void ParseAlternativeSuffixWayPoints(WayPointList a)
	{
		if (a.Count == 0)
		{
		}
		else
		{
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				// The input is kept in this scratch list so each alternative below restarts from
				// the same positions, and a second list collects what every matching alternative
				// produces.
				wayPointList.MoveFrom(a);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					// a is reset from the saved input before each test, so one alternative's
					// Expect does not change what the next alternative sees.
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, 42))
					{
						AddWayNode(a, 0);
						Expect(a, 42);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, 253))
					{
						AddWayNode(a, 1);
						Expect(a, 253);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, 254))
					{
						AddWayNode(a, 2);
						Expect(a, 254);
						wayPointList2.AddFrom(a);
					}
					// a receives only what the accumulator collected, so if no lookahead check
					// passes, this rule adds no path.
					a.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}

	/// <summary>
	/// Same group as ParseBracketedIndexWayPoints, but ParseOptionalTrailingBracketWayPoints runs
	/// between token 2 and token 133, so an inner optional part sits inside the group.
	/// </summary>
	protected void ParseBracketedNestedWayPoints(WayPointList a)
	{
		if (a.Count == 0)
		{
		}
		else
		{
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(a);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(a, 132))
				{
					AddWayNode(a, 1);
					Expect(a, 132);
					Expect(a, 2);
					ParseOptionalTrailingBracketWayPoints(a);
					Expect(a, 133);
				}
				a.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}

	/// <summary>
	/// Optional pair 131 then 2, where the skip path is tagged 0 only when 133 is next, the token
	/// that ParseBracketedNestedWayPoints expects right after this call.
	/// </summary>
	protected void ParseOptionalTrailingBracketWayPoints(WayPointList a)
	{
		if (a.Count == 0)
		{
		}
		else
		{
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(a);
				// The test is made on the copy, so the lookahead decides only whether the skip
				// path is tagged, not whether the taken path runs.
				if (CheckLAToken(wayPointList, 133))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(a, 131))
				{
					AddWayNode(a, 1);
					Expect(a, 131);
					Expect(a, 2);
				}
				a.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}

	/// <summary>
	/// Choice between the single tokens 171 and 255, tagged 0 and 1.
	/// </summary>
	protected void ParseAlternativeKeywordWayPoints(WayPointList a)
	{
		if (a.Count == 0)
		{
		}
		else
		{
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(a);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, 171))
					{
						AddWayNode(a, 0);
						Expect(a, 171);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, 255))
					{
						AddWayNode(a, 1);
						Expect(a, 255);
						wayPointList2.AddFrom(a);
					}
					a.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}

	/// <summary>
	/// Same steps as ParseBracketedIndexWayPoints: an optional group 132, 2, 133 with its first
	/// token as the only lookahead test.
	/// </summary>
	protected void ParseBracketedRangeWayPoints(WayPointList a)
	{
		if (a.Count == 0)
		{
		}
		else
		{
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(a);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(a, 132))
				{
					AddWayNode(a, 1);
					Expect(a, 132);
					Expect(a, 2);
					Expect(a, 133);
				}
				a.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}

	/// <summary>
	/// Optional group opening with 127, then the optional part from ParseOptionalClosingWayPoints,
	/// then 171 and 172 as required tokens.
	/// </summary>
	protected void ParseCallArgumentsWayPoints(WayPointList a)
	{
		if (a.Count == 0)
		{
		}
		else
		{
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(a);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(a, 127))
				{
					AddWayNode(a, 1);
					Expect(a, 127);
					ParseOptionalClosingWayPoints(a);
					Expect(a, 171);
					Expect(a, 172);
				}
				a.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}

	/// <summary>
	/// Optional token 170, where the skip path is tagged 0 only when 171 is next, matching the
	/// Expect(a, 171) that follows this call in ParseCallArgumentsWayPoints.
	/// </summary>
	protected void ParseOptionalClosingWayPoints(WayPointList a)
	{
		if (a.Count == 0)
		{
		}
		else
		{
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(a);
				if (CheckLAToken(wayPointList, 171))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(a, 170))
				{
					AddWayNode(a, 1);
					Expect(a, 170);
				}
				a.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}

	/// <summary>
	/// Each alternative runs from its own copy, not as an else-if, so every one whose check passes
	/// contributes; here tokens 222 to 226 open both alternatives and only 221 selects alternative
	/// 1 alone.
	/// </summary>
	protected void ParseOperatorChoiceWayPoints(WayPointList a)
	{
		if (a.Count == 0)
		{
		}
		else
		{
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(a);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, 223, 226, 225, 224, 222))
					{
						AddWayNode(a, 0);
						// Alternative 0 chains ParseOrExpression, token 113 and
						// ParseAndExpression, each working on the paths the step before left in a.
						ParseOrExpression(a);
						Expect(a, 113);
						ParseAndExpression(a);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, 222, 223, 226, 221, 224, 225))
					{
						AddWayNode(a, 1);
						ParseOffsetClause(a);
						wayPointList2.AddFrom(a);
					}
					a.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}

	/// <summary>
	/// Alternative 0 runs ParseRowsClause and then an optional group; alternative 1 requires 221
	/// and then the nested optional group.
	/// </summary>
	protected void ParseOperatorOperandWayPoints(WayPointList a)
	{
		if (a.Count == 0)
		{
		}
		else
		{
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(a);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, 223, 226, 225, 224, 222))
					{
						AddWayNode(a, 0);
						ParseRowsClause(a);
						// The optional group runs on the paths ParseRowsClause left in a, so it
						// sees positions after that clause.
						ParseBracketedListWayPoints(a);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, 221))
					{
						AddWayNode(a, 1);
						Expect(a, 221);
						ParseNestedBracketWayPoints(a);
						wayPointList2.AddFrom(a);
					}
					a.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}

	/// <summary>
	/// Same steps as ParseBracketedIndexWayPoints, used here after ParseRowsClause in
	/// ParseOperatorOperandWayPoints.
	/// </summary>
	protected void ParseBracketedListWayPoints(WayPointList a)
	{
		if (a.Count == 0)
		{
		}
		else
		{
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(a);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(a, 132))
				{
					AddWayNode(a, 1);
					Expect(a, 132);
					Expect(a, 2);
					Expect(a, 133);
				}
				a.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}

	/// <summary>
	/// Optional group 132, 2, 133 with ParseOptionalCloseWayPoints between 2 and 133, reached from
	/// alternative 1 of ParseOperatorOperandWayPoints.
	/// </summary>
	protected void ParseNestedBracketWayPoints(WayPointList a)
	{
		if (a.Count == 0)
		{
		}
		else
		{
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(a);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(a, 132))
				{
					AddWayNode(a, 1);
					Expect(a, 132);
					Expect(a, 2);
					ParseOptionalCloseWayPoints(a);
					Expect(a, 133);
				}
				a.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}

	/// <summary>
	/// Same steps as ParseOptionalTrailingBracketWayPoints: the skip tag depends on 133 being next,
	/// which matches the Expect(a, 133) after the call in ParseNestedBracketWayPoints.
	/// </summary>
	protected void ParseOptionalCloseWayPoints(WayPointList a)
	{
		if (a.Count == 0)
		{
		}
		else
		{
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(a);
				if (CheckLAToken(wayPointList, 133))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(a, 131))
				{
					AddWayNode(a, 1);
					Expect(a, 131);
					Expect(a, 2);
				}
				a.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}

	/// <summary>
	/// Three alternatives: token 178 alone, ParseSortKey followed by 259, or ParseWayPointOperand
	/// followed by an optional suffix.
	/// </summary>
	protected void ParseExpressionWayPoints(WayPointList a)
	{
		if (a.Count == 0)
		{
		}
		else
		{
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(a);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, 178))
					{
						AddWayNode(a, 0);
						Expect(a, 178);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					// The sets overlap, for example 171 appears in this set and in the next, so
					// one path can continue through both alternatives 1 and 2.
					if (CheckLAToken(a, 310, 226, 255, 140, 158, 282, 222, 138, 4, 290, 16, 311, 299, 261, 213, 309, 286, 164, 202, 291, 281, 225, 314, 196, 154, 172, 238, 20, 257, 312, 289, 285, 302, 14, 200, 304, 248, 165, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 307, 5, 292, 295, 264, 95, 201, 144, 313, 212, 297, 293, 256, 195, 305, 17, 308, 283, 211, 284, 287, 12, 13, 315, 15, 300, 161, 306, 296, 143, 198, 266, 303, 171, 294))
					{
						AddWayNode(a, 1);
						ParseSortKey(a);
						Expect(a, 259);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, 200, 310, 226, 11, 185, 255, 140, 313, 282, 318, 222, 9, 300, 138, 4, 290, 16, 283, 188, 311, 299, 261, 213, 69, 309, 286, 164, 202, 291, 281, 225, 314, 196, 158, 154, 173, 320, 238, 20, 224, 257, 95, 293, 285, 302, 307, 191, 316, 117, 304, 193, 248, 165, 190, 256, 288, 194, 150, 19, 223, 312, 175, 298, 306, 46, 18, 301, 5, 292, 7, 187, 132, 82, 184, 295, 264, 176, 172, 201, 192, 144, 92, 110, 315, 181, 276, 317, 274, 212, 14, 319, 115, 195, 305, 103, 6, 17, 308, 23, 189, 119, 279, 211, 174, 284, 287, 2, 186, 218, 12, 3, 217, 13, 289, 15, 8, 297, 10, 161, 296, 215, 143, 41, 198, 206, 266, 303, 214, 171, 294))
					{
						AddWayNode(a, 2);
						ParseWayPointOperand(a);
						// The suffix runs on the operand's result, so ParseOptionalSuffixWayPoints
						// sees the positions after the operand.
						ParseOptionalSuffixWayPoints(a);
						wayPointList2.AddFrom(a);
					}
					a.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}

	/// <summary>
	/// Optional part made of ParseOptionalKeywordWayPoints and ParseWayPointHead, with an
	/// unconditional skip path tagged 0.
	/// </summary>
	protected void ParseOptionalSuffixWayPoints(WayPointList a)
	{
		if (a.Count == 0)
		{
		}
		else
		{
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(a);
				AddWayNode(wayPointList, 0);
				// This set is the one ParseOptionalKeywordWayPoints tests for its skip path, plus
				// 27, the token that rule can consume first.
				if (CheckLAToken(a, 310, 226, 255, 140, 158, 282, 222, 138, 4, 290, 16, 311, 299, 261, 213, 309, 286, 164, 202, 291, 281, 225, 314, 196, 154, 172, 238, 20, 257, 312, 289, 285, 302, 14, 200, 304, 248, 165, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 307, 5, 292, 295, 264, 95, 201, 144, 313, 212, 297, 293, 256, 195, 305, 17, 308, 283, 211, 284, 287, 12, 13, 315, 15, 300, 161, 306, 296, 143, 198, 266, 303, 27, 171, 294))
				{
					AddWayNode(a, 1);
					ParseOptionalKeywordWayPoints(a);
					ParseWayPointHead(a);
				}
				a.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}

	/// <summary>
	/// Optional token 27: the skip path is tagged 0 only when a token from the listed set is next,
	/// and the taken path consumes 27.
	/// </summary>
	protected void ParseOptionalKeywordWayPoints(WayPointList a)
	{
		if (a.Count == 0)
		{
		}
		else
		{
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(a);
				if (CheckLAToken(wayPointList, 310, 226, 255, 140, 158, 282, 222, 138, 4, 290, 16, 311, 299, 261, 213, 309, 286, 164, 202, 291, 281, 225, 314, 196, 154, 172, 238, 20, 257, 312, 289, 285, 302, 14, 200, 304, 248, 165, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 307, 5, 292, 295, 264, 95, 201, 144, 313, 212, 297, 293, 256, 195, 305, 17, 308, 283, 211, 284, 287, 12, 13, 315, 15, 300, 161, 306, 296, 143, 198, 266, 303, 171, 294))
				{
					AddWayNode(wayPointList, 0);
				}
				if (CheckLAToken(a, 27))
				{
					AddWayNode(a, 1);
					Expect(a, 27);
				}
				a.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}

	/// <summary>
	/// Zero-or-more repetition: each round tags node 1, runs ParseWayPointAtom and expects 180, and
	/// ListAddWithWayNode collects that round's paths into the result with node 0.
	/// </summary>
	protected void ParseRepeatedAccessWayPoints(WayPointList a)
	{
		if (a.Count == 0)
		{
		}
		else
		{
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				// The result starts as a copy of the input, tagged 0 only when a token from the
				// set follows, so ending after zero rounds is a possible outcome.
				wayPointList.CopyFrom(a);
				if (CheckLAToken(wayPointList, 310, 226, 255, 140, 158, 282, 222, 138, 4, 290, 16, 311, 299, 261, 213, 309, 286, 164, 202, 291, 281, 225, 314, 196, 154, 172, 238, 20, 257, 312, 289, 285, 302, 14, 200, 304, 248, 165, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 307, 5, 292, 295, 264, 95, 201, 144, 313, 212, 297, 293, 256, 195, 305, 17, 308, 283, 211, 284, 287, 12, 13, 315, 15, 300, 161, 306, 296, 143, 198, 266, 303, 171, 294))
				{
					AddWayNode(wayPointList, 0);
				}
				// The loop ends only when a is empty, so it relies on the calls in its body to
				// leave a empty once no further round can start.
				do
				{
					if (CheckLAToken(a, 310, 226, 255, 140, 158, 282, 222, 138, 4, 290, 16, 311, 299, 261, 213, 309, 286, 164, 202, 291, 281, 225, 314, 196, 154, 172, 238, 20, 257, 312, 289, 285, 302, 14, 200, 304, 248, 165, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 307, 5, 292, 295, 264, 95, 201, 144, 313, 212, 297, 293, 256, 195, 305, 17, 308, 283, 211, 284, 287, 12, 13, 315, 15, 300, 161, 306, 296, 143, 198, 266, 303, 171, 294))
					{
						AddWayNode(a, 1);
						ParseWayPointAtom(a);
						Expect(a, 180);
						ListAddWithWayNode(wayPointList, a, 0);
					}
				}
				while (a.Count != 0);
				// a receives the collected result, not whatever remained after the last round.
				a.MoveFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}

	/// <summary>
	/// Optional part: token 280 followed by ParseOrderDirection2, skipped through the copy tagged
	/// 0.
	/// </summary>
	protected void ParseAssignmentWayPoints(WayPointList a)
	{
		if (a.Count == 0)
		{
		}
		else
		{
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(a);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(a, 280))
				{
					AddWayNode(a, 1);
					Expect(a, 280);
					ParseOrderDirection2(a);
				}
				a.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}

	/// <summary>
	/// Repetition of ParseHavingClause, entered when the next token is 131 or one of 267 to 272,
	/// with each round's paths gathered by ListAddWithWayNode.
	/// </summary>
	protected void ParseRepeatedClauseWayPoints(WayPointList a)
	{
		if (a.Count == 0)
		{
		}
		else
		{
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(a);
				// Unlike ParseRepeatedAccessWayPoints, the zero-round path is tagged 0 here
				// without a lookahead check.
				AddWayNode(wayPointList, 0);
				do
				{
					if (CheckLAToken(a, 131, 270, 269, 272, 271, 267, 268))
					{
						AddWayNode(a, 1);
						ParseHavingClause(a);
						ListAddWithWayNode(wayPointList, a, 0);
					}
				}
				while (a.Count != 0);
				a.MoveFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}

	/// <summary>
	/// Alternative 0 is 132, ParseGroupByTail and 133; alternative 1 chains ParseConnectByClause
	/// with two optional parts, and its set also holds 132, so a path with 132 next can go through
	/// both.
	/// </summary>
	protected void ParseSelectionWayPoints(WayPointList a)
	{
		if (a.Count == 0)
		{
		}
		else
		{
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(a);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, 132))
					{
						AddWayNode(a, 0);
						Expect(a, 132);
						ParseGroupByTail(a);
						Expect(a, 133);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, 111, 310, 226, 255, 140, 158, 282, 222, 138, 4, 290, 16, 311, 299, 261, 213, 309, 286, 164, 202, 291, 281, 225, 314, 196, 154, 172, 238, 20, 257, 312, 289, 285, 302, 14, 200, 304, 248, 165, 316, 260, 288, 194, 150, 19, 223, 224, 298, 301, 18, 307, 5, 292, 295, 132, 264, 95, 201, 144, 313, 212, 297, 293, 256, 195, 305, 17, 308, 283, 211, 284, 287, 12, 13, 315, 15, 300, 161, 306, 296, 143, 198, 266, 303, 171, 294))
					{
						AddWayNode(a, 1);
						ParseConnectByClause(a);
						ParseOptionalAliasWayPoints(a);
						ParseOptionalOrderWayPoints(a);
						wayPointList2.AddFrom(a);
					}
					a.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}

	/// <summary>
	/// Optional part handled by ParseStartWithClause, entered on the listed tokens, which include
	/// 27.
	/// </summary>
	protected void ParseOptionalAliasWayPoints(WayPointList a)
	{
		if (a.Count == 0)
		{
		}
		else
		{
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(a);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(a, 310, 226, 255, 140, 158, 282, 222, 138, 4, 290, 16, 311, 299, 261, 213, 309, 286, 164, 202, 291, 281, 225, 314, 196, 154, 172, 238, 20, 257, 312, 289, 285, 302, 14, 200, 304, 248, 165, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 307, 5, 292, 295, 264, 95, 201, 144, 313, 212, 297, 293, 256, 195, 305, 17, 308, 283, 211, 284, 287, 12, 13, 315, 15, 300, 161, 306, 296, 143, 198, 266, 303, 27, 171, 294))
				{
					AddWayNode(a, 1);
					ParseStartWithClause(a);
				}
				a.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}

	/// <summary>
	/// Token 229 is only tested; no Expect in this method consumes it, so it is left in place for
	/// ParseAliasDeclaration.
	/// </summary>
	protected void ParseOptionalOrderWayPoints(WayPointList a)
	{
		if (a.Count == 0)
		{
		}
		else
		{
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(a);
				AddWayNode(wayPointList, 0);
				if (CheckLAToken(a, 229))
				{
					AddWayNode(a, 1);
					ParseAliasDeclaration(a);
				}
				a.AddFrom(wayPointList);
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}

	/// <summary>
	/// Alternative 0 needs 131, while alternatives 1 and 2 also require ServerVersion above 8; with
	/// ServerVersion 8, 8 &gt; 8 is false, so a path with 267 next gets no result here.
	/// </summary>
	protected void ParseVersionedChoiceWayPoints(WayPointList a)
	{
		if (a.Count == 0)
		{
		}
		else
		{
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(a);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, 131))
					{
						AddWayNode(a, 0);
						Expect(a, 131);
						ParseGroupByItem(a);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (ServerVersion > 8 && CheckLAToken(a, 267))
					{
						AddWayNode(a, 1);
						Expect(a, 267);
						Expect(a, 268);
						ParseGroupByItem(a);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (ServerVersion > 8 && CheckLAToken(a, 271, 268, 270, 269, 272))
					{
						AddWayNode(a, 2);
						// Alternative 2 of ParseDirectionWayPoints consumes nothing and leaves 268
						// for the Expect right after this call.
						ParseDirectionWayPoints(a);
						Expect(a, 268);
						ParseGroupByItem(a);
						ParseWayBody(a);
						Expect(a, 86);
						ParseWayPointSpec(a);
						wayPointList2.AddFrom(a);
					}
					a.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}

	/// <summary>
	/// Three alternatives: token 269, one of 270, 271 or 272 followed by ParseWayPrefixOrSuffix, or
	/// 268 with nothing consumed.
	/// </summary>
	protected void ParseDirectionWayPoints(WayPointList a)
	{
		if (a.Count == 0)
		{
		}
		else
		{
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(a);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, 269))
					{
						AddWayNode(a, 0);
						Expect(a, 269);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, 271, 270, 272))
					{
						AddWayNode(a, 1);
						// The set 270, 271, 272 is exactly the three single-token alternatives of
						// ParseSortDirectionWayPoints, which then picks among them.
						ParseSortDirectionWayPoints(a);
						ParseWayPrefixOrSuffix(a);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					// This alternative only tags the path; token 268 is consumed by the caller's
					// Expect(a, 268) that follows the call.
					if (CheckLAToken(a, 268))
					{
						AddWayNode(a, 2);
						wayPointList2.AddFrom(a);
					}
					a.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}

	/// <summary>
	/// Choice of one token among 270, 271 and 272, tagged 0, 1 and 2; the three tests share no
	/// token.
	/// </summary>
	protected void ParseSortDirectionWayPoints(WayPointList a)
	{
		if (a.Count == 0)
		{
		}
		else
		{
			WayPointList wayPointList = WayPointListCache.Get();
			try
			{
				wayPointList.MoveFrom(a);
				WayPointList wayPointList2 = WayPointListCache.Get();
				try
				{
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, 270))
					{
						AddWayNode(a, 0);
						Expect(a, 270);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, 271))
					{
						AddWayNode(a, 1);
						Expect(a, 271);
						wayPointList2.AddFrom(a);
					}
					a.CopyFrom(wayPointList);
					if (CheckLAToken(a, 272))
					{
						AddWayNode(a, 2);
						Expect(a, 272);
						wayPointList2.AddFrom(a);
					}
					a.MoveFrom(wayPointList2);
				}
				finally
				{
					WayPointListCache.Put(wayPointList2);
				}
			}
			finally
			{
				WayPointListCache.Put(wayPointList);
			}
		}
	}
}
}
