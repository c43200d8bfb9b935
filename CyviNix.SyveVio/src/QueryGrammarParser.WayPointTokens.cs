/*
 * Moves a set of parallel parse positions (a WayPointList) through fixed token tables and a chain
 * of grammar-rule methods. The keyword and operator entry points try each token in their table as
 * a separate alternative from the same starting positions. They then merge the branches whose
 * lookahead matched back into the caller's list. The other rule methods pass that one list through
 * their sub-rules in a fixed order, so each sub-rule starts from the positions the previous one
 * left. Temporary lists come from WayPointListCache and go back to it in finally blocks, even if
 * parsing throws.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

#pragma warning disable 162, 219, 414

internal partial class QueryGrammarParser : BaseParser
{
	/// <summary>
	/// Token ids tried as keyword alternatives. AddWayNode receives an id's index in this array,
	/// not the id itself.
	/// </summary>
	private static readonly int[] KeywordTokens =
	{
		26, 45, 106, 124, 171, 196, 277, 340, 34,
		341, 342, 343, 344, 345, 346, 347, 348, 349, 350,
		351, 352, 353, 354, 355, 356, 357, 358, 359,
		89, 360, 361, 362, 363, 364, 365,
		91, 366, 367, 368, 369, 370, 371, 372, 373, 374, 375,
		142, 376, 377,
		158, 378, 379, 380, 381, 382, 383, 384, 385, 386, 387,
		173, 388, 389, 390, 391, 392, 393, 394, 395, 396,
		186, 397,
		189, 398, 399, 400, 401, 402, 403, 404, 405, 406, 407, 408,
		235, 409, 410, 411, 412, 413, 414,
		240, 415, 416, 417,
		253, 418, 419, 420, 421, 422, 423,
		258, 424, 425, 426,
		266, 427, 428, 429, 430,
		277, 431, 432, 433, 434, 435, 436, 437,
		303
	};

	/// <summary>
	/// Token ids tried as operator alternatives by the same branching routine.
	/// </summary>
	private static readonly int[] OperatorTokens =
	{
		13, 15, 14, 16, 17, 18, 19, 20, 21,
		89, 173, 235, 56, 193, 334, 333, 335, 140, 338, 339
	};

	/// <summary>
	/// With three tokens where only the second passes lookahead, only that second branch is
	/// collected and returned in a.
	/// </summary>
	private void ParseTokenAlternatives(WayPointList a, int[] tokens)
	{
		// An empty list has no positions to branch from, so it is left as is and no cached lists
		// are taken.
		if (a.Count == 0)
			return;
		WayPointList saved = WayPointListCache.Get();
		try
		{
			// Keep the incoming positions so every token can be tried from the same state.
			saved.MoveFrom(a);
			WayPointList collected = WayPointListCache.Get();
			try
			{
				for (int i = 0; i < tokens.Length; i++)
				{
					// Restore the starting positions on each pass, so one token's Expect cannot
					// change what the next token sees.
					a.CopyFrom(saved);
					if (CheckLAToken(a, new int[]{tokens[i]}))
					{
						AddWayNode(a, i);
						Expect(a, tokens[i]);
						collected.AddFrom(a);
					}
				}

				// Replace the caller's positions with the merged results of the matching
				// alternatives.
				a.MoveFrom(collected);
			}
			finally
			{
				WayPointListCache.Put(collected);
			}
		}
		finally
		{
			WayPointListCache.Put(saved);
		}
	}

	protected void ParseKeywordWayPoints(WayPointList a)
	{
		ParseTokenAlternatives(a, KeywordTokens);
	}

	protected void ParseOperatorWayPoints(WayPointList a)
	{
		ParseTokenAlternatives(a, OperatorTokens);
	}

	public void ParseWayPoints(WayPointList a)
	{
		ParseWayPointSequence(a);
	}

	/// <summary>
	/// Order matters: each step sees only the positions left by the step before it.
	/// </summary>
	public void ParseWayPointSequence(WayPointList a)
	{
		ParseOptionalPrefixedList(a);
		ParseWayPointTerm(a);
		ParseOptionalTailClause(a);
		ParseCommaSeparatedItems(a);
	}

	public void ParseWayPointTerm(WayPointList a)
	{
		ParseWayPointLeaf(a);
		ParseItemsWithSubqueries(a);
	}

	public void ParseDelimitedWayPoints(WayPointList a)
	{
		Expect(a, 310);
		Expect(a, 49);
		ParseWayPointGroup(a);
		ParseSemicolonSeparatedItems(a);
	}

	public void ParseWayPointFactor(WayPointList a)
	{
		ParseWayPointTerm(a);
		ParseOptionalTailExpression(a);
	}

	public void ParseWayPointGroup(WayPointList a)
	{
		ParseWayPointPrimary(a);
		ParseOptionalOrderDirection(a);
	}

	public void ParseWayPointPrimary(WayPointList a)
	{
		ParseFromItems(a);
		ParseItemsWithGroupKeyword(a);
	}

	public void ParseWayPointLeaf(WayPointList a)
	{
		ParseNestedOrParenthesizedSource(a);
	}

	public void ParseWayPointSuffix2(WayPointList a)
	{
		ParseWayPointUnary(a);
		ParseOptionalIntoClause(a);
		ParseOptionalWhereExpression(a);
		ParseOptionalHavingClause(a);
		ParseOptionalJoinClause(a);
		ParseOptionalOnClause(a);
	}

	public void ParseWayPointUnary(WayPointList a)
	{
		Expect(a, 242);
		ParseTrailingSelectOptions(a);
		ParseOptionalFromClause(a);
		ParseQueryStart(a);
	}

	public void ParseWayPointPrefixed(WayPointList a)
	{
		Expect(a, 165);
		ParseQueryStartWithBody(a);
	}

	public void ParseWayPointBracketed(WayPointList a)
	{
		Expect(a, 131);
		ParseOptionalIdentifierSuffix(a);
	}

	public void ParseWayPointValue(WayPointList a)
	{
		ParseWayPointPrimary(a);
	}

	public void ParseWayPointListTail(WayPointList a)
	{
		Expect(a, 139);
		Expect(a, 49);
		ParseWayPointPrimary(a);
		ParseTableReferenceList(a);
	}
}
}
