/*
 * Recursive-descent grammar rules that carry a WayPointList of live parse paths instead of one
 * position, and extend every path at once. Each rule returns at once on an empty list, borrows
 * scratch lists from WayPointListCache and gives them back in finally blocks. Choice rules save
 * the entry paths and replay them into each alternative whose lookahead CheckLAToken accepts. They
 * tag that alternative's index with AddWayNode and gather the survivors of all alternatives, so
 * ambiguous alternatives stay alive side by side. Optional and repeated rules keep a copy of the
 * entry paths as the skip branch and merge it with the paths that took the construct.
 */
using static CyviNix.SyveVio.Helpers;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class QueryGrammarParser3 : BaseParser
{
	/// <summary>
	/// Optional construct. Paths either skip it or, when the lookahead fits, take node 1, parse a
	/// ParseWayPointAtom and require token 275. Both kinds of path are returned together.
	/// </summary>
	protected void ParseOptionalLeadingTerms(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		// wpl1 is the skip branch. It starts as a copy, so the parsing below, which changes wpl,
		// leaves it untouched.
		WayPointList wpl1 = WayPointListCache.Get();
		try
		{
			wpl1.CopyFrom(wpl);
			// The skip branch is tagged 0 under a wider token set than the one that gates the
			// taking branch on the next check.
			if (CheckLAToken(wpl1, 200, 310, 226, 11, 185, 255, 140, 313, 282, 318, 222, 9, 300, 138, 4, 290, 16, 283, 188, 311, 299, 261, 213, 69, 309, 286, 164, 202, 291, 281, 225, 314, 196, 158, 154, 173, 320, 238, 20, 224, 257, 95, 293, 285, 302, 307, 191, 316, 117, 304, 193, 248, 165, 190, 256, 288, 194, 150, 19, 223, 312, 175, 298, 306, 46, 18, 301, 5, 292, 7, 187, 132, 82, 184, 295, 264, 176, 172, 201, 192, 144, 92, 110, 315, 181, 276, 317, 274, 212, 14, 319, 115, 195, 305, 103, 6, 17, 308, 23, 189, 119, 279, 211, 174, 284, 287, 2, 186, 218, 12, 3, 217, 13, 289, 15, 8, 297, 10, 161, 296, 215, 143, 41, 198, 206, 266, 303, 214, 171, 294))
				AddWayNode(wpl1, 0);
			if (CheckLAToken(wpl, 310, 226, 255, 140, 158, 282, 222, 138, 4, 290, 16, 311, 299, 261, 213, 309, 286, 164, 202, 291, 281, 225, 314, 196, 154, 172, 238, 20, 257, 312, 289, 285, 302, 14, 200, 304, 248, 165, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 307, 5, 292, 295, 264, 95, 201, 144, 313, 212, 297, 293, 256, 195, 305, 17, 308, 283, 211, 284, 287, 12, 13, 315, 15, 300, 161, 306, 296, 143, 198, 266, 303, 171, 294))
			{
				AddWayNode(wpl, 1);
				ParseWayPointAtom(wpl);
                Expect(wpl, 275);
			}
			// AddFrom merges rather than replaces, so the taking paths and the skipping paths both
			// reach the caller.
			wpl.AddFrom(wpl1);
		}
		finally
		{
			// Put sits in finally, so the pooled list goes back to the cache even when a nested
			// rule throws.
			WayPointListCache.Put(wpl1);
		}
	}
/// <summary>
/// Zero-or-more repetition of token 131 followed by ParseOptionalTrailingTerms and
/// ParseWayPointOperand. Each repetition count is kept as a separate exit path.
/// </summary>
protected void ParseDelimitedList(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		WayPointList wpl1 = WayPointListCache.Get();
		try
		{
			wpl1.CopyFrom(wpl);
			// Node 0 on the copy marks the exit taken after no repetitions.
			AddWayNode(wpl1, 0);
			// The loop ends only when wpl is empty. It relies on CheckLAToken and the nested calls
			// to drop paths that cannot continue, since nothing else in the body empties wpl.
			do
			{
				if (CheckLAToken(wpl, 131))
				{
					AddWayNode(wpl, 1);
					Expect(wpl, 131);
					ParseOptionalTrailingTerms(wpl);
					ParseWayPointOperand(wpl);
					// Each finished repetition is added to the exits with tag 0, while wpl goes
					// round again to try another. Example: entry path P followed by two
					// 131-separated items gives exits after zero, one and two repetitions.
					ListAddWithWayNode(wpl1, wpl, 0);
				}
			} while (wpl.Count != 0);
			// The collected exits, not the drained working list, become the result.
			wpl.MoveFrom(wpl1);
		}
		finally
		{
			WayPointListCache.Put(wpl1);
		}
	}
/// <summary>
/// Same steps and token sets as ParseOptionalLeadingTerms: a skip branch merged with the paths that
/// take node 1, a ParseWayPointAtom and token 275.
/// </summary>
protected void ParseOptionalTrailingTerms(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		WayPointList wpl1 = WayPointListCache.Get();
		try
		{
			wpl1.CopyFrom(wpl);
			if (CheckLAToken(wpl1, 200, 310, 226, 11, 185, 255, 140, 313, 282, 318, 222, 9, 300, 138, 4, 290, 16, 283, 188, 311, 299, 261, 213, 69, 309, 286, 164, 202, 291, 281, 225, 314, 196, 158, 154, 173, 320, 238, 20, 224, 257, 95, 293, 285, 302, 307, 191, 316, 117, 304, 193, 248, 165, 190, 256, 288, 194, 150, 19, 223, 312, 175, 298, 306, 46, 18, 301, 5, 292, 7, 187, 132, 82, 184, 295, 264, 176, 172, 201, 192, 144, 92, 110, 315, 181, 276, 317, 274, 212, 14, 319, 115, 195, 305, 103, 6, 17, 308, 23, 189, 119, 279, 211, 174, 284, 287, 2, 186, 218, 12, 3, 217, 13, 289, 15, 8, 297, 10, 161, 296, 215, 143, 41, 198, 206, 266, 303, 214, 171, 294))
				AddWayNode(wpl1, 0);
			if (CheckLAToken(wpl, 310, 226, 255, 140, 158, 282, 222, 138, 4, 290, 16, 311, 299, 261, 213, 309, 286, 164, 202, 291, 281, 225, 314, 196, 154, 172, 238, 20, 257, 312, 289, 285, 302, 14, 200, 304, 248, 165, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 307, 5, 292, 295, 264, 95, 201, 144, 313, 212, 297, 293, 256, 195, 305, 17, 308, 283, 211, 284, 287, 12, 13, 315, 15, 300, 161, 306, 296, 143, 198, 266, 303, 171, 294))
			{
				AddWayNode(wpl, 1);
				ParseWayPointAtom(wpl);
                Expect(wpl, 275);
			}
			wpl.AddFrom(wpl1);
		}
		finally
		{
			WayPointListCache.Put(wpl1);
		}
	}
/// <summary>
/// Optional token 169 followed by ParseIsClause. Unlike the two optional rules above, the skip
/// branch is tagged 0 without any lookahead check.
/// </summary>
protected void ParseOptionalClause(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		WayPointList wpl1 = WayPointListCache.Get();
		try
		{
			wpl1.CopyFrom(wpl);
			AddWayNode(wpl1, 0);
            if (CheckLAToken(wpl, 169))
			{
				AddWayNode(wpl, 1);
                Expect(wpl, 169);
				ParseIsClause(wpl);
			}
			wpl.AddFrom(wpl1);
		}
		finally
		{
			WayPointListCache.Put(wpl1);
		}
	}
/// <summary>
/// Choice between token 170 alone (alternative 0) and tokens 171 and 172 followed by
/// ParseComparisonSuffix2 (alternative 1).
/// </summary>
protected void ParseIsClause(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		WayPointList wpl1 = WayPointListCache.Get();
		try
		{
			// MoveFrom drains wpl into wpl1, which then serves as the fixed entry state that each
			// alternative restores with CopyFrom.
			wpl1.MoveFrom(wpl);
			WayPointList wpl2 = WayPointListCache.Get();
			try
			{
				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 170))
				{
					AddWayNode(wpl, 0);
                    Expect(wpl, 170);
					// wpl2 collects the survivors of every alternative. The second alternative is
					// still tried when the first one matched.
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 171))
				{
					AddWayNode(wpl, 1);
                    Expect(wpl, 171);
                    Expect(wpl, 172);
					ParseComparisonSuffix2(wpl);
					wpl2.AddFrom(wpl);
				}

				// The gathered survivors of both alternatives are moved into wpl as the result.
				wpl.MoveFrom(wpl2);
				return;
			}
			finally
			{
				WayPointListCache.Put(wpl2);
			}
		}
		finally
		{
			WayPointListCache.Put(wpl1);
		}
	}
/// <summary>
/// Three alternatives: token 173 (0), token 174 (1), or ParsePredicateTail when the lookahead is 8
/// or 7 (2). Those are the same two tokens ParseSignOperator chooses between.
/// </summary>
protected void ParseComparisonSuffix2(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		WayPointList wpl1 = WayPointListCache.Get();
		try
		{
			wpl1.MoveFrom(wpl);
			WayPointList wpl2 = WayPointListCache.Get();
			try
			{
				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 173))
				{
					AddWayNode(wpl, 0);
                    Expect(wpl, 173);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 174))
				{
					AddWayNode(wpl, 1);
                    Expect(wpl, 174);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 8, 7))
				{
					AddWayNode(wpl, 2);
					ParsePredicateTail(wpl);
					wpl2.AddFrom(wpl);
				}

				wpl.MoveFrom(wpl2);
				return;
			}
			finally
			{
				WayPointListCache.Put(wpl2);
			}
		}
		finally
		{
			WayPointListCache.Put(wpl1);
		}
	}
/// <summary>
/// Zero-or-more pairs of ParseRelationalOperator and ParseArithmeticChain, with the same
/// one-exit-per-count bookkeeping as ParseDelimitedList.
/// </summary>
protected void ParseRepeatedOperators(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		WayPointList wpl1 = WayPointListCache.Get();
		try
		{
			wpl1.CopyFrom(wpl);
			AddWayNode(wpl1, 0);
			do
			{
				// The gate lists exactly the three tokens ParseRelationalOperator accepts, so only
				// paths that can start an operator enter the body.
				if (CheckLAToken(wpl, 177, 176, 175))
				{
					AddWayNode(wpl, 1);
					ParseRelationalOperator(wpl);
					ParseArithmeticChain(wpl);
					ListAddWithWayNode(wpl1, wpl, 0);
				}
			} while (wpl.Count != 0);
			wpl.MoveFrom(wpl1);
		}
		finally
		{
			WayPointListCache.Put(wpl1);
		}
	}
/// <summary>
/// Tokens 175, 176 and 177 are separate alternatives, tagged 0, 1 and 2 in that order. Reordering
/// the blocks changes the tags recorded on the paths.
/// </summary>
protected void ParseRelationalOperator(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		WayPointList wpl1 = WayPointListCache.Get();
		try
		{
			wpl1.MoveFrom(wpl);
			WayPointList wpl2 = WayPointListCache.Get();
			try
			{
				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 175))
				{
					AddWayNode(wpl, 0);
                    Expect(wpl, 175);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 176))
				{
					AddWayNode(wpl, 1);
                    Expect(wpl, 176);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 177))
				{
					AddWayNode(wpl, 2);
                    Expect(wpl, 177);
					wpl2.AddFrom(wpl);
				}

				wpl.MoveFrom(wpl2);
				return;
			}
			finally
			{
				WayPointListCache.Put(wpl2);
			}
		}
		finally
		{
			WayPointListCache.Put(wpl1);
		}
	}
/// <summary>
/// Token 8 is alternative 0 and token 7 is alternative 1. Both are tried from the same entry paths.
/// </summary>
protected void ParseSignOperator(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		WayPointList wpl1 = WayPointListCache.Get();
		try
		{
			wpl1.MoveFrom(wpl);
			WayPointList wpl2 = WayPointListCache.Get();
			try
			{
				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 8))
				{
					AddWayNode(wpl, 0);
                    Expect(wpl, 8);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 7))
				{
					AddWayNode(wpl, 1);
                    Expect(wpl, 7);
					wpl2.AddFrom(wpl);
				}

				wpl.MoveFrom(wpl2);
				return;
			}
			finally
			{
				WayPointListCache.Put(wpl2);
			}
		}
		finally
		{
			WayPointListCache.Put(wpl1);
		}
	}
/// <summary>
/// Zero-or-more pairs of ParseAdditiveOperator and ParseMultiplicative, gated on 179 or 178, with
/// one exit kept per count.
/// </summary>
protected void ParseRepeatedMultiplicativeTerms(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		WayPointList wpl1 = WayPointListCache.Get();
		try
		{
			wpl1.CopyFrom(wpl);
			AddWayNode(wpl1, 0);
			do
			{
				if (CheckLAToken(wpl, 179, 178))
				{
					AddWayNode(wpl, 1);
					ParseAdditiveOperator(wpl);
					ParseMultiplicative(wpl);
					ListAddWithWayNode(wpl1, wpl, 0);
				}
			} while (wpl.Count != 0);
			wpl.MoveFrom(wpl1);
		}
		finally
		{
			WayPointListCache.Put(wpl1);
		}
	}
/// <summary>
/// Token 178 is tagged 0 and token 179 is tagged 1, matching the two tokens that gate the loop in
/// ParseRepeatedMultiplicativeTerms.
/// </summary>
protected void ParseAdditiveOperator(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		WayPointList wpl1 = WayPointListCache.Get();
		try
		{
			wpl1.MoveFrom(wpl);
			WayPointList wpl2 = WayPointListCache.Get();
			try
			{
				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 178))
				{
					AddWayNode(wpl, 0);
                    Expect(wpl, 178);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 179))
				{
					AddWayNode(wpl, 1);
                    Expect(wpl, 179);
					wpl2.AddFrom(wpl);
				}

				wpl.MoveFrom(wpl2);
				return;
			}
			finally
			{
				WayPointListCache.Put(wpl2);
			}
		}
		finally
		{
			WayPointListCache.Put(wpl1);
		}
	}
/// <summary>
/// Alternative 0 takes a 176 or 175 operator through ParseComparisonOperator2 and then
/// ParseMultiplicative. Alternative 1 is ParseConcatenation under a large start set. Both are tried
/// independently, so a path arriving here may continue through either.
/// </summary>
protected void ParseUnaryExpressionChain(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		WayPointList wpl1 = WayPointListCache.Get();
		try
		{
			wpl1.MoveFrom(wpl);
			WayPointList wpl2 = WayPointListCache.Get();
			try
			{
				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 176, 175))
				{
					AddWayNode(wpl, 0);
					ParseComparisonOperator2(wpl);
					ParseMultiplicative(wpl);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 200, 310, 226, 11, 185, 255, 140, 313, 282, 318, 222, 9, 300, 138, 4, 290, 16, 283, 188, 311, 299, 261, 213, 69, 309, 286, 164, 202, 291, 171, 225, 314, 196, 158, 154, 173, 320, 238, 20, 224, 257, 10, 293, 285, 302, 307, 191, 316, 117, 304, 193, 248, 165, 190, 256, 288, 194, 150, 19, 223, 312, 298, 306, 46, 18, 301, 5, 292, 7, 187, 132, 82, 184, 295, 264, 95, 172, 201, 192, 281, 144, 92, 110, 315, 181, 276, 317, 274, 212, 14, 319, 115, 195, 305, 103, 6, 17, 308, 23, 189, 119, 279, 211, 174, 284, 287, 2, 186, 218, 12, 3, 217, 13, 289, 15, 8, 297, 161, 296, 143, 41, 198, 206, 266, 303, 214, 215, 294))
				{
					AddWayNode(wpl, 1);
					ParseConcatenation(wpl);
					wpl2.AddFrom(wpl);
				}

				wpl.MoveFrom(wpl2);
				return;
			}
			finally
			{
				WayPointListCache.Put(wpl2);
			}
		}
		finally
		{
			WayPointListCache.Put(wpl1);
		}
	}
/// <summary>
/// These are the same two tokens as the first two alternatives of ParseRelationalOperator, but
/// numbered the other way round: 176 is 0 and 175 is 1. A tag value therefore means different
/// tokens in the two rules.
/// </summary>
protected void ParseComparisonOperator2(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		WayPointList wpl1 = WayPointListCache.Get();
		try
		{
			wpl1.MoveFrom(wpl);
			WayPointList wpl2 = WayPointListCache.Get();
			try
			{
				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 176))
				{
					AddWayNode(wpl, 0);
                    Expect(wpl, 176);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 175))
				{
					AddWayNode(wpl, 1);
                    Expect(wpl, 175);
					wpl2.AddFrom(wpl);
				}

				wpl.MoveFrom(wpl2);
				return;
			}
			finally
			{
				WayPointListCache.Put(wpl2);
			}
		}
		finally
		{
			WayPointListCache.Put(wpl1);
		}
	}
/// <summary>
/// Repetition of token 180 followed by ParseParenExpression, keeping one exit per repetition count
/// as in the other loop rules.
/// </summary>
protected void ParseRepeatedConcatenation(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		WayPointList wpl1 = WayPointListCache.Get();
		try
		{
			wpl1.CopyFrom(wpl);
			AddWayNode(wpl1, 0);
			do
			{
                if (CheckLAToken(wpl, 180))
				{
					AddWayNode(wpl, 1);
                    Expect(wpl, 180);
					ParseParenExpression(wpl);
					ListAddWithWayNode(wpl1, wpl, 0);
				}
			} while (wpl.Count != 0);
			wpl.MoveFrom(wpl1);
		}
		finally
		{
			WayPointListCache.Put(wpl1);
		}
	}
/// <summary>
/// Choice among 27 alternatives, tagged 0 to 26, each tried from the same entry paths. Several
/// share a lookahead: 132 for 0 and 4, 193 for 12 through 15, and largely overlapping sets for 3, 5
/// and 6. One input can therefore leave live paths in several alternatives at once.
/// </summary>
protected void ParsePrimaryExpression(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		WayPointList wpl1 = WayPointListCache.Get();
		try
		{
			wpl1.MoveFrom(wpl);
			WayPointList wpl2 = WayPointListCache.Get();
			try
			{
				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 132))
				{
					// Alternative 0 is 132, an operand, then ParseBracketedOrCaseExpression.
					// Alternative 4 below also starts with 132 but parses ParseWayPointChain and
					// closes with 133.
					AddWayNode(wpl, 0);
                    Expect(wpl, 132);
					ParseWayPointOperand(wpl);
					ParseBracketedOrCaseExpression(wpl);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 3, 8, 173, 174, 115, 238, 41, 82, 171, 69, 6, 320, 119, 319, 110, 317, 255, 7, 2, 256, 318))
				{
					AddWayNode(wpl, 1);
					ParseNotExpression(wpl);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 310, 226, 255, 140, 158, 282, 222, 138, 4, 290, 16, 311, 299, 261, 213, 309, 286, 164, 202, 291, 281, 225, 314, 196, 154, 172, 238, 20, 257, 312, 289, 285, 302, 14, 200, 304, 248, 165, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 307, 5, 292, 295, 264, 95, 201, 144, 313, 212, 297, 293, 256, 195, 305, 17, 308, 283, 279, 211, 284, 287, 12, 13, 315, 15, 300, 161, 306, 296, 143, 198, 266, 303, 171, 294))
				{
					AddWayNode(wpl, 2);
					ParseJoinCondition(wpl);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 310, 226, 14, 185, 255, 140, 46, 282, 222, 103, 4, 290, 16, 188, 311, 299, 218, 213, 309, 286, 164, 202, 291, 281, 211, 314, 196, 158, 154, 172, 238, 20, 195, 257, 312, 289, 285, 302, 307, 191, 200, 117, 304, 248, 165, 190, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 5, 292, 295, 138, 264, 95, 201, 192, 144, 186, 313, 212, 297, 293, 256, 184, 305, 17, 225, 23, 189, 283, 187, 284, 287, 308, 12, 13, 315, 15, 300, 161, 306, 296, 143, 261, 198, 266, 303, 171, 294))
				{
					AddWayNode(wpl, 3);
					ParseParenExpression(wpl);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 132))
				{
					AddWayNode(wpl, 4);
                    Expect(wpl, 132);
					ParseWayPointChain(wpl);
                    Expect(wpl, 133);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 310, 226, 14, 185, 255, 140, 46, 282, 222, 103, 4, 290, 16, 188, 311, 299, 218, 213, 309, 286, 164, 202, 291, 281, 211, 314, 196, 158, 154, 172, 238, 20, 195, 257, 312, 289, 285, 302, 307, 191, 200, 117, 304, 248, 165, 190, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 5, 292, 295, 138, 264, 95, 201, 192, 144, 186, 313, 212, 297, 293, 256, 184, 305, 17, 225, 23, 189, 283, 187, 284, 287, 308, 12, 13, 315, 15, 300, 161, 306, 296, 143, 261, 198, 206, 266, 303, 214, 171, 294))
				{
					AddWayNode(wpl, 5);
					ParseInListPredicate(wpl);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 310, 226, 14, 185, 255, 140, 46, 282, 222, 103, 4, 290, 16, 188, 311, 299, 218, 213, 309, 286, 164, 202, 291, 281, 211, 314, 196, 158, 154, 172, 238, 20, 195, 257, 312, 289, 285, 302, 307, 191, 200, 117, 304, 248, 165, 190, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 5, 292, 295, 138, 264, 95, 201, 192, 144, 186, 313, 212, 297, 293, 256, 184, 305, 17, 225, 23, 189, 283, 187, 284, 287, 308, 12, 13, 315, 15, 300, 161, 306, 296, 143, 261, 198, 266, 303, 171, 294))
				{
					AddWayNode(wpl, 6);
					ParseBetweenPredicate(wpl);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 276))
				{
					AddWayNode(wpl, 7);
					ParseLikePredicate(wpl);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 257))
				{
					AddWayNode(wpl, 8);
					ParseIsNullPredicate2(wpl);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 274))
				{
					AddWayNode(wpl, 9);
					ParseExistsPredicate(wpl);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 215))
				{
					AddWayNode(wpl, 10);
					ParseCasePredicate(wpl);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 202))
				{
					AddWayNode(wpl, 11);
					ParseDecodeExpression(wpl);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				// Alternatives 12 to 15 are all gated on token 193 and differ only in the rule
				// they call, so each matching path is split four ways.
				if (CheckLAToken(wpl, 193))
				{
					AddWayNode(wpl, 12);
					ParseIntervalLiteral(wpl);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 193))
				{
					AddWayNode(wpl, 13);
					ParseTimestampLiteral(wpl);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 193))
				{
					AddWayNode(wpl, 14);
					ParseDateLiteral(wpl);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 193))
				{
					AddWayNode(wpl, 15);
					ParseCaseOperand(wpl);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				// Alternatives 16 to 18 each consume a single token: 9, 10 or 11.
				if (CheckLAToken(wpl, 9))
				{
					AddWayNode(wpl, 16);
                    Expect(wpl, 9);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 10))
				{
					AddWayNode(wpl, 17);
                    Expect(wpl, 10);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 11))
				{
					AddWayNode(wpl, 18);
                    Expect(wpl, 11);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				// Alternatives 19 and 20 are a prefix token, 92 or 181, followed by one operand.
				if (CheckLAToken(wpl, 92))
				{
					AddWayNode(wpl, 19);
                    Expect(wpl, 92);
					ParseWayPointOperand(wpl);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 181))
				{
					AddWayNode(wpl, 20);
                    Expect(wpl, 181);
					ParseWayPointOperand(wpl);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 218))
				{
					AddWayNode(wpl, 21);
					ParseFunctionCall(wpl);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 217))
				{
					AddWayNode(wpl, 22);
					ParseAggregateCall(wpl);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 214))
				{
					AddWayNode(wpl, 23);
					ParseAnalyticCall(wpl);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 206))
				{
					AddWayNode(wpl, 24);
					ParseSubQueryCall(wpl);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 213, 211, 212))
				{
					AddWayNode(wpl, 25);
					ParseInSubQuery(wpl);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 187, 184, 191, 189, 190, 185, 192, 188, 186))
				{
					AddWayNode(wpl, 26);
					ParseColumnReference(wpl);
					wpl2.AddFrom(wpl);
				}

				// The survivors of all 27 alternatives are merged into wpl as the result.
				wpl.MoveFrom(wpl2);
				return;
			}
			finally
			{
				WayPointListCache.Put(wpl2);
			}
		}
		finally
		{
			WayPointListCache.Put(wpl1);
		}
	}
/// <summary>
/// Continues after the 132 and operand matched by ParsePrimaryExpression alternative 0. It takes
/// either further 131-separated items closed by 133, or 176, an operand, 133, ParseOrExpression,
/// 113 and ParseAndExpression.
/// </summary>
protected void ParseBracketedOrCaseExpression(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		WayPointList wpl1 = WayPointListCache.Get();
		try
		{
			wpl1.MoveFrom(wpl);
			WayPointList wpl2 = WayPointListCache.Get();
			try
			{
				wpl.CopyFrom(wpl1);
				// Lookahead 133 is accepted too, so a list with no further items still reaches the
				// closing Expect through the zero-repetition exit of ParseTrailingListItems.
				if (CheckLAToken(wpl, 131, 133))
				{
					AddWayNode(wpl, 0);
					ParseTrailingListItems(wpl);
                    Expect(wpl, 133);
					wpl2.AddFrom(wpl);
				}

				wpl.CopyFrom(wpl1);
				if (CheckLAToken(wpl, 176))
				{
					AddWayNode(wpl, 1);
                    Expect(wpl, 176);
					ParseWayPointOperand(wpl);
                    Expect(wpl, 133);
					ParseOrExpression(wpl);
                    Expect(wpl, 113);
					ParseAndExpression(wpl);
					wpl2.AddFrom(wpl);
				}

				wpl.MoveFrom(wpl2);
				return;
			}
			finally
			{
				WayPointListCache.Put(wpl2);
			}
		}
		finally
		{
			WayPointListCache.Put(wpl1);
		}
	}
/// <summary>
/// Zero-or-more operands, each preceded by 131. The no-repetition exit is tagged only when the
/// lookahead is 133, the token that ParseBracketedOrCaseExpression expects next.
/// </summary>
protected void ParseTrailingListItems(WayPointList wpl)
	{
		if (wpl.Count == 0)
			return;
		WayPointList wpl1 = WayPointListCache.Get();
		try
		{
			wpl1.CopyFrom(wpl);
			if (CheckLAToken(wpl1, 133))
				AddWayNode(wpl1, 0);
			do
			{
				if (CheckLAToken(wpl, 131))
				{
					AddWayNode(wpl, 1);
					Expect(wpl, 131);
					ParseWayPointOperand(wpl);
					// Each finished item is added to the exits. Example: for ", b, c" before 133,
					// exits exist after zero, one and two items, and the caller's Expect(133) then
					// keeps only the one that reached it.
					ListAddWithWayNode(wpl1, wpl, 0);
				}
			} while (wpl.Count != 0);
			wpl.MoveFrom(wpl1);
		}
		finally
		{
			WayPointListCache.Put(wpl1);
		}
	}
}
}
