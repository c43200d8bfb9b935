/*
 * Recognises a set of query-grammar rules while carrying many candidate parse paths at once in a
 * WayPointList, here called ipl. Each method receives the live paths, lets lookahead checks and
 * Expect calls advance them, and uses AddWayNode to tag each path with the branch index it took.
 * Three shapes recur: an optional element, where a copy of the input stands for skipping it;
 * alternatives, where every branch starts from the same saved input and the survivors are pooled;
 * and zero-or-more repetition. Scratch lists come from WayPointListCache and are returned in
 * finally blocks. Rules call one another directly, so the output list of one call is the input
 * list of the next.
 */
using CyviNix.SyveVio.Helpers;
using CyviNix.SyveVio;

internal partial class QueryGrammarParser
	: BaseParser
{
	/// <summary>
	/// Optional 157. wpTmp keeps a copy of the incoming paths as the skip branch and tags it with
	/// way node 0 only when CheckLAToken sees 82 next. The taken branch is tagged 1 and must
	/// consume 157. Both sets end up in ipl, so a path may survive either way.
	/// </summary>
	protected void ParseOptionalPrefixAndSuffix(WayPointList ipl)
	{
		// An empty list means no path reaches this rule. Returning early also avoids borrowing a
		// cache list for nothing.
		if (ipl.Count == 0)
		{
			return;
		}

		// Borrowed scratch list. The finally block puts it back even if a nested parse throws, so
		// every Get is paired with a Put.
		WayPointList wpTmp = WayPointListCache.Get();
		try
		{
			wpTmp.CopyFrom(ipl);

			if (CheckLAToken(wpTmp, new int[] { 82 }))
			{
				AddWayNode(wpTmp, 0);
			}

			if (CheckLAToken(ipl, new int[] { 157 }))
			{
				AddWayNode(ipl, 1);

				Expect(ipl, 157);
			}

			// Skip paths are appended after the taken ones, so the result holds both outcomes of
			// the option.
			ipl.AddFrom(wpTmp);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmp);
		}
	}

	/// <summary>
	/// Optional group: 83, then 41, then an interval clause. Unlike ParseOptionalPrefixAndSuffix,
	/// the skip copy is tagged 0 without any lookahead check.
	/// </summary>
	protected void ParseTokenThenFromClause(WayPointList ipl)
	{
		if (ipl.Count == 0)
		{
			return;
		}

		WayPointList wpTmp = WayPointListCache.Get();
		try
		{
			wpTmp.CopyFrom(ipl);

			AddWayNode(wpTmp, 0);

			if (CheckLAToken(ipl, new int[] { 83 }))
			{
				AddWayNode(ipl, 1);

				Expect(ipl, 83);
				Expect(ipl, 41);
				ParseIntervalClause(ipl);
			}

			ipl.AddFrom(wpTmp);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmp);
		}
	}

	/// <summary>
	/// Optional group opened by 132, followed by two independent optional sub-clauses. Because each
	/// is optional and they are called in sequence, four shapes are accepted: neither, only 203,
	/// only 206, or 203 then 206, but not 206 before 203.
	/// </summary>
	protected void ParseTokenWithSubclauses(WayPointList ipl)
	{
		if (ipl.Count == 0)
		{
			return;
		}

		WayPointList wpTmp = WayPointListCache.Get();
		try
		{
			wpTmp.CopyFrom(ipl);

			AddWayNode(wpTmp, 0);

			if (CheckLAToken(ipl, new int[] { 132 }))
			{
				AddWayNode(ipl, 1);

				Expect(ipl, 132);
				ParseKeywordAndInqAlt203(ipl);
				ParseKeywordAndInqAlt206(ipl);
			}

			ipl.AddFrom(wpTmp);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmp);
		}
	}

	/// <summary>
	/// Same shape as ParseTokenThenFromClause, keyed on 203 instead of 83.
	/// </summary>
	protected void ParseKeywordAndInqAlt203(WayPointList ipl)
	{
		if (ipl.Count == 0)
		{
			return;
		}

		WayPointList wpTmp = WayPointListCache.Get();
		try
		{
			wpTmp.CopyFrom(ipl);

			AddWayNode(wpTmp, 0);

			if (CheckLAToken(ipl, new int[] { 203 }))
			{
				AddWayNode(ipl, 1);

				Expect(ipl, 203);
				Expect(ipl, 41);
				ParseIntervalClause(ipl);
			}

			ipl.AddFrom(wpTmp);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmp);
		}
	}

	/// <summary>
	/// Same shape again, keyed on 206. It runs after ParseKeywordAndInqAlt203 on whatever paths
	/// that call left in ipl.
	/// </summary>
	protected void ParseKeywordAndInqAlt206(WayPointList ipl)
	{
		if (ipl.Count == 0)
		{
			return;
		}

		WayPointList wpTmp = WayPointListCache.Get();
		try
		{
			wpTmp.CopyFrom(ipl);

			AddWayNode(wpTmp, 0);

			if (CheckLAToken(ipl, new int[] { 206 }))
			{
				AddWayNode(ipl, 1);

				Expect(ipl, 206);
				Expect(ipl, 41);
				ParseIntervalClause(ipl);
			}

			ipl.AddFrom(wpTmp);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmp);
		}
	}

	/// <summary>
	/// Optional unary operator, entered when the next token is in the listed set. The skip copy is
	/// tagged 0 regardless, so paths whose next token is in the set continue both with and without
	/// the operator.
	/// </summary>
	protected void ParseOptionalInvClause(WayPointList ipl)
	{
		if (ipl.Count == 0)
		{
			return;
		}

		WayPointList wpTmp = WayPointListCache.Get();
		try
		{
			wpTmp.CopyFrom(ipl);

			AddWayNode(wpTmp, 0);

			if (CheckLAToken(ipl, new int[] { 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 345, 22, 288, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 310, 254, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 147, 15 }))
			{
				AddWayNode(ipl, 1);

				ParseUnaryOperator(ipl);
			}

			ipl.AddFrom(wpTmp);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmp);
		}
	}

	/// <summary>
	/// Zero or more repetitions of 253 followed by SimpleTerm. wpTmp starts as the zero-repetition
	/// exit and gathers another exit after each pass.
	/// </summary>
	protected void ParseRepeatedInfClause(WayPointList ipl)
	{
		if (ipl.Count == 0)
		{
			return;
		}

		WayPointList wpTmp = WayPointListCache.Get();
		try
		{
			wpTmp.CopyFrom(ipl);

			AddWayNode(wpTmp, 0);

			// The loop runs until ipl is empty. Each pass must therefore either advance paths
			// through another 253 SimpleTerm, or have the calls inside drop the paths that cannot
			// continue.
			do
			{
				if (CheckLAToken(ipl, new int[] { 253 }))
				{
					AddWayNode(ipl, 1);

					Expect(ipl, 253);
					ParseSimpleTerm(ipl);

					// Paths that have just read one more repetition are added to wpTmp with tag 0
					// as an exit point. For example, after two passes wpTmp holds the zero-, one-
					// and two-repetition paths.
					ListAddWithWayNode(wpTmp, ipl, 0);
				}
			} while (ipl.Count != 0);

			// wpTmp now holds every repetition count and is handed back through ipl.
			ipl.MoveFrom(wpTmp);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmp);
		}
	}

	/// <summary>
	/// Optional two-token tail: 235 must be followed by 264.
	/// </summary>
	protected void ParseKeywordPairTail(WayPointList ipl)
	{
		if (ipl.Count == 0)
		{
			return;
		}

		WayPointList wpTmp = WayPointListCache.Get();
		try
		{
			wpTmp.CopyFrom(ipl);

			AddWayNode(wpTmp, 0);

			if (CheckLAToken(ipl, new int[] { 235 }))
			{
				AddWayNode(ipl, 1);

				Expect(ipl, 235);
				Expect(ipl, 264);
			}

			ipl.AddFrom(wpTmp);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmp);
		}
	}

	/// <summary>
	/// Three alternatives: 1 258 1, then 1 253 1, then a lone 1. All three begin with token 1, so a
	/// single token of lookahead cannot choose between them. Each one is run from the same starting
	/// paths, and the survivors of all three are pooled with tags 0, 1 and 2.
	/// </summary>
	protected void ParseAlternativesOneTwoThree(WayPointList ipl)
	{
		if (ipl.Count == 0)
		{
			return;
		}

		WayPointList wpTmp = WayPointListCache.Get();
		try
		{
			// The starting paths are parked in wpTmp. Each alternative reloads ipl from it with
			// CopyFrom, so tokens consumed by one alternative never leak into the next.
			wpTmp.MoveFrom(ipl);

			WayPointList wpTmpOneSub = WayPointListCache.Get();
			try
			{
				ipl.CopyFrom(wpTmp);
				if (CheckLAToken(ipl, new int[] { 1 }))
				{
					AddWayNode(ipl, 0);

					Expect(ipl, 1);
					Expect(ipl, 258);
					Expect(ipl, 1);

					// Only alternatives whose lookahead matched contribute to wpTmpOneSub. A path
					// that matches none of them is not carried forward.
					wpTmpOneSub.AddFrom(ipl);
				}

				ipl.CopyFrom(wpTmp);
				if (CheckLAToken(ipl, new int[] { 1 }))
				{
					AddWayNode(ipl, 1);

					Expect(ipl, 1);
					Expect(ipl, 253);
					Expect(ipl, 1);

					wpTmpOneSub.AddFrom(ipl);
				}

				ipl.CopyFrom(wpTmp);
				if (CheckLAToken(ipl, new int[] { 1 }))
				{
					AddWayNode(ipl, 2);

					Expect(ipl, 1);

					wpTmpOneSub.AddFrom(ipl);
				}

				// The pooled results of all alternatives become ipl's paths for the caller.
				ipl.MoveFrom(wpTmpOneSub);
			}
			finally
			{
				// The inner scratch list has its own try/finally so that it is returned before the
				// outer one.
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmpOneSub);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmp);
		}
	}

	/// <summary>
	/// Two alternatives with distinct first tokens: 92 then 220 (tag 0), or 134, 105, 256, 257 (tag
	/// 1).
	/// </summary>
	protected void ParseAlternativesNinetyTwo(WayPointList ipl)
	{
		if (ipl.Count == 0)
		{
			return;
		}

		WayPointList wpTmp = WayPointListCache.Get();
		try
		{
			wpTmp.MoveFrom(ipl);

			WayPointList wpTmpOneSub = WayPointListCache.Get();
			try
			{
				ipl.CopyFrom(wpTmp);
				if (CheckLAToken(ipl, new int[] { 92 }))
				{
					AddWayNode(ipl, 0);

					Expect(ipl, 92);
					Expect(ipl, 220);

					wpTmpOneSub.AddFrom(ipl);
				}

				ipl.CopyFrom(wpTmp);
				if (CheckLAToken(ipl, new int[] { 134 }))
				{
					AddWayNode(ipl, 1);

					Expect(ipl, 134);
					Expect(ipl, 105);
					Expect(ipl, 256);
					Expect(ipl, 257);

					wpTmpOneSub.AddFrom(ipl);
				}

				ipl.MoveFrom(wpTmpOneSub);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmpOneSub);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmp);
		}
	}

	/// <summary>
	/// Two alternatives chosen by the first token. A token of 129, 284 or 181 leads to
	/// ParseSetClause2, and a token in the second set leads to ParseWhereClause2. There is no skip
	/// branch, so a path whose next token is in neither set is not pooled.
	/// </summary>
	protected void ParseOptionalIpbOrIpa(WayPointList ipl)
	{
		if (ipl.Count == 0)
		{
			return;
		}

		WayPointList wpTmp = WayPointListCache.Get();
		try
		{
			wpTmp.MoveFrom(ipl);

			WayPointList wpTmpOneSub = WayPointListCache.Get();
			try
			{
				ipl.CopyFrom(wpTmp);
				if (CheckLAToken(ipl, new int[] { 129, 284, 181 }))
				{
					AddWayNode(ipl, 0);

					ParseSetClause2(ipl);

					wpTmpOneSub.AddFrom(ipl);
				}

				ipl.CopyFrom(wpTmp);
				if (CheckLAToken(ipl, new int[] { 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 345, 22, 288, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 147, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 15 }))
				{
					AddWayNode(ipl, 1);

					ParseWhereClause2(ipl);

					wpTmpOneSub.AddFrom(ipl);
				}

				ipl.MoveFrom(wpTmpOneSub);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmpOneSub);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmp);
		}
	}

	/// <summary>
	/// Alternatives: a lone 265 (tag 0), or the optional 28/73 choice followed by the limit clause
	/// (tag 1).
	/// </summary>
	protected void ParseOptionalIioAndInz(WayPointList ipl)
	{
		if (ipl.Count == 0)
		{
			return;
		}

		WayPointList wpTmp = WayPointListCache.Get();
		try
		{
			wpTmp.MoveFrom(ipl);

			WayPointList wpTmpOneSub = WayPointListCache.Get();
			try
			{
				ipl.CopyFrom(wpTmp);
				if (CheckLAToken(ipl, new int[] { 265 }))
				{
					AddWayNode(ipl, 0);

					Expect(ipl, 265);

					wpTmpOneSub.AddFrom(ipl);
				}

				ipl.CopyFrom(wpTmp);
				// This set is exactly the one ParseOptionalIipClause checks for its skip branch,
				// plus 73 and 28. Alternative 1 is therefore entered when the next token can
				// either start the 28/73 choice or come after it.
				if (CheckLAToken(ipl, new int[] { 345, 255, 16, 288, 320, 23, 245, 335, 347, 349, 316, 147, 287, 181, 18, 289, 152, 25, 344, 1, 342, 341, 327, 332, 284, 361, 323, 14, 285, 124, 26, 247, 11, 254, 3, 150, 314, 87, 8, 312, 324, 333, 17, 244, 331, 321, 343, 248, 330, 337, 10, 246, 73, 326, 328, 19, 2, 292, 318, 7, 274, 311, 176, 309, 214, 28, 84, 243, 242, 340, 44, 329, 6, 291, 325, 241, 275, 15, 346, 290, 338, 4, 9, 75, 310, 336, 13, 5, 21, 313, 322, 24, 129, 283, 348, 350, 293, 339, 286, 119, 315, 22, 317, 319, 12, 54, 351, 334 }))
				{
					AddWayNode(ipl, 1);

					ParseOptionalIipClause(ipl);
					ParseLimitClause(ipl);

					wpTmpOneSub.AddFrom(ipl);
				}

				ipl.MoveFrom(wpTmpOneSub);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmpOneSub);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmp);
		}
	}

	/// <summary>
	/// Optional choice of 28 or 73. The skip copy is tagged 0 only when the next token is in the
	/// large set. The taken branch needs 73 or 28 and delegates the choice to
	/// ParseAlternativesTwentyEightSeventyThree.
	/// </summary>
	protected void ParseOptionalIipClause(WayPointList ipl)
	{
		if (ipl.Count == 0)
		{
			return;
		}

		WayPointList wpTmp = WayPointListCache.Get();
		try
		{
			wpTmp.CopyFrom(ipl);

			if (CheckLAToken(wpTmp, new int[] { 345, 255, 16, 288, 320, 23, 245, 335, 12, 347, 316, 147, 287, 181, 18, 289, 152, 25, 344, 1, 342, 341, 327, 332, 284, 361, 323, 14, 285, 124, 26, 247, 11, 254, 3, 150, 314, 87, 8, 312, 324, 349, 17, 244, 331, 321, 343, 248, 330, 337, 10, 246, 326, 328, 19, 2, 292, 318, 7, 274, 311, 176, 309, 214, 84, 243, 242, 340, 44, 329, 6, 291, 325, 241, 275, 15, 346, 290, 338, 4, 9, 75, 310, 336, 13, 5, 21, 313, 322, 24, 129, 283, 348, 350, 293, 339, 286, 119, 315, 22, 317, 319, 333, 54, 351, 334 }))
			{
				AddWayNode(wpTmp, 0);
			}

			if (CheckLAToken(ipl, new int[] { 73, 28 }))
			{
				AddWayNode(ipl, 1);

				ParseAlternativesTwentyEightSeventyThree(ipl);
			}

			ipl.AddFrom(wpTmp);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmp);
		}
	}

	/// <summary>
	/// Two single-token alternatives: 28 (tag 0) and 73 (tag 1).
	/// </summary>
	protected void ParseAlternativesTwentyEightSeventyThree(WayPointList ipl)
	{
		if (ipl.Count == 0)
		{
			return;
		}

		WayPointList wpTmp = WayPointListCache.Get();
		try
		{
			wpTmp.MoveFrom(ipl);

			WayPointList wpTmpOneSub = WayPointListCache.Get();
			try
			{
				ipl.CopyFrom(wpTmp);
				if (CheckLAToken(ipl, new int[] { 28 }))
				{
					AddWayNode(ipl, 0);

					Expect(ipl, 28);

					wpTmpOneSub.AddFrom(ipl);
				}

				ipl.CopyFrom(wpTmp);
				if (CheckLAToken(ipl, new int[] { 73 }))
				{
					AddWayNode(ipl, 1);

					Expect(ipl, 73);

					wpTmpOneSub.AddFrom(ipl);
				}

				ipl.MoveFrom(wpTmpOneSub);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmpOneSub);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmp);
		}
	}

	/// <summary>
	/// Optional list: one ParseLiteralList, then zero or more further literal lists, each
	/// introduced by 253, via ParseRepeatedInrClause.
	/// </summary>
	protected void ParseOptionalInrAndIir(WayPointList ipl)
	{
		if (ipl.Count == 0)
		{
			return;
		}

		WayPointList wpTmp = WayPointListCache.Get();
		try
		{
			wpTmp.CopyFrom(ipl);

			AddWayNode(wpTmp, 0);

			if (CheckLAToken(ipl, new int[] { 345, 16, 288, 320, 23, 245, 335, 347, 349, 316, 147, 287, 181, 18, 289, 152, 25, 344, 1, 342, 341, 327, 332, 284, 361, 323, 14, 285, 124, 26, 247, 11, 254, 3, 150, 314, 87, 8, 312, 324, 333, 17, 244, 331, 321, 343, 248, 330, 337, 10, 246, 326, 328, 2, 292, 318, 19, 274, 311, 176, 309, 214, 84, 243, 265, 242, 340, 44, 329, 6, 7, 291, 325, 241, 275, 15, 346, 290, 338, 4, 9, 75, 310, 336, 13, 5, 21, 313, 322, 24, 129, 283, 348, 350, 339, 286, 119, 315, 22, 317, 293, 319, 12, 54, 351, 334 }))
			{
				AddWayNode(ipl, 1);

				ParseLiteralList(ipl);
				ParseRepeatedInrClause(ipl);
			}

			ipl.AddFrom(wpTmp);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmp);
		}
	}

	/// <summary>
	/// Same repetition scheme as ParseRepeatedInfClause, with ParseLiteralList as the repeated
	/// item. It has the same exit-collection and loop-until-empty rules.
	/// </summary>
	protected void ParseRepeatedInrClause(WayPointList ipl)
	{
		if (ipl.Count == 0)
		{
			return;
		}

		WayPointList wpTmp = WayPointListCache.Get();
		try
		{
			wpTmp.CopyFrom(ipl);

			AddWayNode(wpTmp, 0);

			do
			{
				if (CheckLAToken(ipl, new int[] { 253 }))
				{
					AddWayNode(ipl, 1);

					Expect(ipl, 253);
					ParseLiteralList(ipl);

					ListAddWithWayNode(wpTmp, ipl, 0);
				}
			} while (ipl.Count != 0);

			ipl.MoveFrom(wpTmp);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmp);
		}
	}

	/// <summary>
	/// Optional separator clause. The skip copy is tagged 0 only when 7 is next.
	/// </summary>
	protected void ParseOptionalIoaClause(WayPointList ipl)
	{
		if (ipl.Count == 0)
		{
			return;
		}

		WayPointList wpTmp = WayPointListCache.Get();
		try
		{
			wpTmp.CopyFrom(ipl);

			if (CheckLAToken(wpTmp, new int[] { 7 }))
			{
				AddWayNode(wpTmp, 0);
			}

			if (CheckLAToken(ipl, new int[] { 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 345, 22, 288, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 147, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 15 }))
			{
				AddWayNode(ipl, 1);

				ParseSeparator(ipl);
			}

			ipl.AddFrom(wpTmp);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmp);
		}
	}

	/// <summary>
	/// Optional 49 followed by a separator clause. The skip copy is tagged 0 unconditionally.
	/// </summary>
	protected void ParseKeywordThenIoa(WayPointList ipl)
	{
		if (ipl.Count == 0)
		{
			return;
		}

		WayPointList wpTmp = WayPointListCache.Get();
		try
		{
			wpTmp.CopyFrom(ipl);

			AddWayNode(wpTmp, 0);

			if (CheckLAToken(ipl, new int[] { 49 }))
			{
				AddWayNode(ipl, 1);

				Expect(ipl, 49);
				ParseSeparator(ipl);
			}

			ipl.AddFrom(wpTmp);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmp);
		}
	}

	/// <summary>
	/// Three alternatives: a lone 265 (tag 0), an OrderItem closed by 266 (tag 1), or a SimpleTerm
	/// with an optional grouping tail (tag 2). The lookahead sets of tags 1 and 2 share tokens such
	/// as 17 and 24, so one path can follow both branches and both results are kept.
	/// </summary>
	protected void ParseAlternativesWithIns(WayPointList ipl)
	{
		if (ipl.Count == 0)
		{
			return;
		}

		WayPointList wpTmp = WayPointListCache.Get();
		try
		{
			wpTmp.MoveFrom(ipl);

			WayPointList wpTmpOneSub = WayPointListCache.Get();
			try
			{
				ipl.CopyFrom(wpTmp);
				if (CheckLAToken(ipl, new int[] { 265 }))
				{
					AddWayNode(ipl, 0);

					Expect(ipl, 265);

					wpTmpOneSub.AddFrom(ipl);
				}

				ipl.CopyFrom(wpTmp);
				if (CheckLAToken(ipl, new int[] { 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 345, 22, 288, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 310, 147, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 15 }))
				{
					AddWayNode(ipl, 1);

					ParseOrderItem(ipl);
					Expect(ipl, 266);

					wpTmpOneSub.AddFrom(ipl);
				}

				ipl.CopyFrom(wpTmp);
				if (CheckLAToken(ipl, new int[] { 345, 16, 288, 320, 23, 245, 335, 12, 347, 316, 147, 287, 181, 18, 289, 152, 25, 344, 1, 342, 341, 327, 332, 284, 361, 323, 14, 285, 124, 26, 247, 11, 254, 3, 150, 314, 87, 8, 312, 324, 349, 17, 244, 331, 321, 343, 248, 330, 337, 10, 246, 326, 328, 19, 2, 292, 318, 7, 274, 311, 176, 309, 214, 84, 243, 242, 340, 44, 329, 6, 291, 325, 241, 275, 15, 346, 290, 338, 4, 9, 75, 310, 336, 13, 5, 21, 313, 322, 24, 129, 283, 348, 350, 293, 339, 286, 119, 315, 22, 317, 319, 333, 54, 351, 334 }))
				{
					AddWayNode(ipl, 2);

					ParseSimpleTerm(ipl);
					ParseOptionalIiwAndInu(ipl);

					wpTmpOneSub.AddFrom(ipl);
				}

				ipl.MoveFrom(wpTmpOneSub);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmpOneSub);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmp);
		}
	}

	/// <summary>
	/// Optional group: an optional 32, then ParseGroupItem. The entry set is the skip set of
	/// ParseOptionalKeywordThirtyTwo plus 32, so the group starts whether or not 32 is present.
	/// </summary>
	protected void ParseOptionalIiwAndInu(WayPointList ipl)
	{
		if (ipl.Count == 0)
		{
			return;
		}

		WayPointList wpTmp = WayPointListCache.Get();
		try
		{
			wpTmp.CopyFrom(ipl);

			AddWayNode(wpTmp, 0);

			if (CheckLAToken(ipl, new int[] { 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 32, 22, 288, 345, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 7, 147, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 15 }))
			{
				AddWayNode(ipl, 1);

				ParseOptionalKeywordThirtyTwo(ipl);
				ParseGroupItem(ipl);
			}

			ipl.AddFrom(wpTmp);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmp);
		}
	}

	/// <summary>
	/// Optional 32. The skip copy is tagged 0 only when the next token is in the caller's entry set
	/// other than 32.
	/// </summary>
	protected void ParseOptionalKeywordThirtyTwo(WayPointList ipl)
	{
		if (ipl.Count == 0)
		{
			return;
		}

		WayPointList wpTmp = WayPointListCache.Get();
		try
		{
			wpTmp.CopyFrom(ipl);

			if (CheckLAToken(wpTmp, new int[] { 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 345, 22, 288, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 7, 147, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 15 }))
			{
				AddWayNode(wpTmp, 0);
			}

			if (CheckLAToken(ipl, new int[] { 32 }))
			{
				AddWayNode(ipl, 1);

				Expect(ipl, 32);
			}

			ipl.AddFrom(wpTmp);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmp);
		}
	}

	/// <summary>
	/// Optional group: a separator clause or nothing, then 310. The entry set is the skip set plus
	/// 310. When 310 is next, ParseAlternativesIoaOrKeyword310 takes its empty branch and the
	/// Expect here consumes the 310.
	/// </summary>
	protected void ParseOptionalIiyWithTrailing310(WayPointList ipl)
	{
		if (ipl.Count == 0)
		{
			return;
		}

		WayPointList wpTmp = WayPointListCache.Get();
		try
		{
			wpTmp.CopyFrom(ipl);

			if (CheckLAToken(wpTmp, new int[] { 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 345, 22, 288, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 147, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 15 }))
			{
				AddWayNode(wpTmp, 0);
			}

			if (CheckLAToken(ipl, new int[] { 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 345, 22, 288, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 310, 147, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 15 }))
			{
				AddWayNode(ipl, 1);

				ParseAlternativesIoaOrKeyword310(ipl);
				Expect(ipl, 310);
			}

			ipl.AddFrom(wpTmp);
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmp);
		}
	}

	/// <summary>
	/// Alternatives: a separator clause (tag 0), or an empty branch (tag 1) that is allowed only
	/// when 310 is next.
	/// </summary>
	protected void ParseAlternativesIoaOrKeyword310(WayPointList ipl)
	{
		if (ipl.Count == 0)
		{
			return;
		}

		WayPointList wpTmp = WayPointListCache.Get();
		try
		{
			wpTmp.MoveFrom(ipl);

			WayPointList wpTmpOneSub = WayPointListCache.Get();
			try
			{
				ipl.CopyFrom(wpTmp);
				if (CheckLAToken(ipl, new int[] { 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 345, 22, 288, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 147, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 15 }))
				{
					AddWayNode(ipl, 0);

					ParseSeparator(ipl);

					wpTmpOneSub.AddFrom(ipl);
				}

				ipl.CopyFrom(wpTmp);
				// This branch consumes nothing. It only checks that 310 follows and leaves that
				// token for the caller's Expect.
				if (CheckLAToken(ipl, new int[] { 310 }))
				{
					AddWayNode(ipl, 1);

					wpTmpOneSub.AddFrom(ipl);
				}

				ipl.MoveFrom(wpTmpOneSub);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmpOneSub);
			}
		}
		finally
		{
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(wpTmp);
		}
	}
}
