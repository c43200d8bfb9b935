/*
 * Grammar rules for a parser that moves a whole WayPointList of parse positions forward at once,
 * so ambiguous input can follow several branches side by side. Each rule returns at once on an
 * empty list, takes scratch lists from WayPointListCache and returns them in finally blocks. For
 * alternatives, each branch is tried from a saved copy of the entry list, AddWayNode records the
 * branch index, and all surviving outcomes are merged. Optional parts keep a skipped copy next to
 * the parsed one, and repetitions collect the positions reached after each further item.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class WayPointParser : BaseParser
{
	/// <summary>
	/// Lookahead set for an identifier start. Some optional rules also use it to decide whether to
	/// record their skip branch. ParseOptionalTrailer and ParseVersionedClause test their own
	/// copies of this set, extended with 31 and 310 respectively.
	/// </summary>
	private static readonly int[] IdentifierStartTokens = new int[] { 18, 17, 191, 3, 14, 13, 12, 54, 11, 87, 19, 233, 4, 16, 15, 171 };

	/// <summary>
	/// This set is the union of the three lookahead sets that ParseOrderedClause branches on (309;
	/// 78; 152, 166, 233, 171).
	/// </summary>
	private static readonly int[] ItemStartTokens = new int[] { 152, 166, 78, 309, 233, 171 };

	/// <summary>
	/// Lookahead set for a term. It contains every token in IdentifierStartTokens, so an entry that
	/// starts with one of those tokens passes both the identifier check and the term check in
	/// ParseTableReferenceTail.
	/// </summary>
	private static readonly int[] ExpressionStartTokens = new int[]
	{
		140, 398, 132, 224, 263, 142, 346, 100, 399, 123, 53, 85, 332, 18, 124, 65, 217, 182, 276, 71, 293, 352, 168, 122, 48, 110, 381, 215, 194, 175, 8, 145, 39, 375, 74, 43, 317, 343, 119, 337, 296, 15, 400, 13, 167, 91, 280, 149, 9, 268, 387, 201, 369, 180, 121, 415, 393, 394, 362, 300, 373, 22, 371, 84, 358, 245, 173, 211, 68, 150, 77, 427, 232, 385, 159, 146, 46, 172, 384, 213, 60, 86, 144, 281, 51, 262, 138, 231, 299, 261, 153, 96, 164, 131, 20, 90, 259, 350, 401, 99, 416, 94, 239, 82, 351, 75, 125, 170, 247, 129, 240, 163, 7, 426, 229, 31, 185, 183, 284, 198, 335, 270, 80, 76, 221, 38, 207, 166, 126, 17, 410, 277, 249, 407, 212, 219, 115, 357, 354, 260, 390, 374, 282, 118, 404, 368, 23, 227, 184, 220, 367, 330, 152, 257, 155, 24, 246, 59, 107, 151, 386, 294, 64, 405, 303, 269, 355, 218, 97, 189, 37, 12, 81, 359, 228, 26, 70, 199, 222, 331, 108, 391, 336, 130, 136, 379, 141, 78, 56, 292, 11, 290, 238, 169, 225, 421, 423, 120, 147, 334, 45, 248, 88, 79, 333, 16, 348, 67, 291, 195, 62, 223, 216, 365, 190, 112, 341, 117, 178, 135, 340, 242, 345, 83, 395, 72, 66, 36, 1, 55, 378, 179, 370, 143, 40, 422, 21, 237, 389, 396, 106, 171, 406, 93, 134, 49, 319, 32, 322, 258, 158, 116, 28, 382, 157, 397, 414, 104, 342, 377, 411, 275, 339, 273, 318, 392, 181, 419, 27, 361, 412, 266, 267, 285, 321, 193, 323, 310, 366, 301, 230, 244, 210, 250, 73, 41, 274, 272, 89, 243, 101, 61, 6, 174, 109, 302, 408, 251, 54, 19, 344, 360, 52, 50, 139, 156, 372, 10, 388, 133, 226, 349, 160, 103, 47, 105, 176, 191, 425, 128, 25, 324, 376, 57, 98, 363, 188, 234, 233, 253, 42, 298, 205, 204, 418, 69, 92, 208, 95, 58, 87, 177, 286, 113, 271, 235, 4, 30, 102, 289, 161, 279, 241, 33, 127, 364, 304, 409, 297, 154, 197, 186, 165, 356, 295, 29, 265, 252, 196, 403, 287, 278, 413, 338, 264, 209, 256, 2, 402, 320, 187, 114, 14, 5, 347, 383, 353, 35, 214, 417, 283, 200, 380, 192, 137, 44, 288, 162, 3, 424, 236, 63, 111, 255, 34, 420, 254
	};

	/// <summary>
	/// Three alternatives: token 313 alone (branch 0), a qualified name closed by 314 (branch 1),
	/// or a term with an optional alias (branch 2). An identifier-start token passes both the
	/// branch 1 and branch 2 checks, so such an entry runs through both, and resultList keeps every
	/// outcome that survives.
	/// </summary>
	protected void ParseTableReferenceTail(WayPointList wayPointList)
	{
		// An empty list means no parse position is still alive, so there is nothing to extend.
		// Every rule below begins with this guard.
		if (wayPointList.Count == 0)
			return;

		WayPointList list = WayPointListCache.Get();
		try
		{
			// The entry positions are moved aside so that wayPointList can serve as the working
			// list for each alternative in turn.
			list.MoveFrom(wayPointList);

			WayPointList resultList = WayPointListCache.Get();
			try
			{
				// Each alternative starts from a fresh copy of the entry positions, because the
				// previous alternative's check and parse changed wayPointList.
				wayPointList.CopyFrom(list);

				if (CheckLAToken(wayPointList, new int[] { 313 }))
				{
					AddWayNode(wayPointList, 0);
					Expect(wayPointList, 313);
					// resultList accumulates outcomes from every alternative that matched; no
					// branch is discarded in favour of another.
					resultList.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(list);

				if (CheckLAToken(wayPointList, IdentifierStartTokens))
				{
					AddWayNode(wayPointList, 1);

					ParseQualifiedWayPoint(wayPointList);
					Expect(wayPointList, 314);

					resultList.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(list);

				if (CheckLAToken(wayPointList, ExpressionStartTokens))
				{
					AddWayNode(wayPointList, 2);

					ParseWayPointTerm(wayPointList);
					ParseOptionalAlias(wayPointList);

					resultList.AddFrom(wayPointList);
				}

				// If no alternative matched, resultList is empty and the caller gets an empty
				// list, which makes every later rule return early.
				wayPointList.MoveFrom(resultList);
			}
			finally
			{
				// The finally blocks return both pooled lists even when a nested parse throws; the
				// inner list goes back first.
				WayPointListCache.Put(resultList);
			}
		}
		finally
		{
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Optional alias. list holds the copy that skips it, recorded as branch 0, while wayPointList
	/// goes on through token 31 and a literal as branch 1. Both sets are joined at the end.
	/// </summary>
	protected void ParseOptionalAlias(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList list = WayPointListCache.Get();
		try
		{
			// The copy is taken before CheckLAToken and the parse touch wayPointList, so the
			// skipped positions keep the unconsumed entry state.
			list.CopyFrom(wayPointList);
			AddWayNode(list, 0);

			if (CheckLAToken(wayPointList, new int[] { 31 }))
			{
				AddWayNode(wayPointList, 1);

				Expect(wayPointList, 31);
				ParseLiteralWayPoint(wayPointList);
			}

			// Adding rather than replacing keeps both the skipped and the parsed outcomes in the
			// caller's list.
			wayPointList.AddFrom(list);
		}
		finally
		{
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Optional group made of ParseSuffixChain, a leaf and token 428. ParseSuffixChain nests
	/// ParseSuffixTail in the same way, so the taken branch matches one to three leaf-428 pairs,
	/// and the innermost pair comes first in the input. With two pairs, this rule and
	/// ParseSuffixChain take branch 1 while ParseSuffixTail takes its skip branch.
	/// </summary>
	protected void ParseOptionalSuffix(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList list = WayPointListCache.Get();
		try
		{
			list.CopyFrom(wayPointList);

			// Branch 0 is recorded on the skipped copy only when CheckLAToken accepts an
			// identifier-start token there.
			if (CheckLAToken(list, IdentifierStartTokens))
				AddWayNode(list, 0);

			if (CheckLAToken(wayPointList, IdentifierStartTokens))
			{
				AddWayNode(wayPointList, 1);

				ParseSuffixChain(wayPointList);
				ParseWayPointLeaf(wayPointList);
				Expect(wayPointList, 428);
			}

			wayPointList.AddFrom(list);
		}
		finally
		{
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Middle level of the nesting: an optional ParseSuffixTail followed by a leaf and token 428.
	/// It is built like ParseOptionalSuffix.
	/// </summary>
	protected void ParseSuffixChain(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList list = WayPointListCache.Get();
		try
		{
			list.CopyFrom(wayPointList);

			if (CheckLAToken(list, IdentifierStartTokens))
				AddWayNode(list, 0);

			if (CheckLAToken(wayPointList, IdentifierStartTokens))
			{
				AddWayNode(wayPointList, 1);

				ParseSuffixTail(wayPointList);
				ParseWayPointLeaf(wayPointList);
				Expect(wayPointList, 428);
			}

			wayPointList.AddFrom(list);
		}
		finally
		{
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Innermost level: an optional single leaf followed by token 428, with no further nesting.
	/// </summary>
	protected void ParseSuffixTail(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList list = WayPointListCache.Get();
		try
		{
			list.CopyFrom(wayPointList);

			if (CheckLAToken(list, IdentifierStartTokens))
				AddWayNode(list, 0);

			if (CheckLAToken(wayPointList, IdentifierStartTokens))
			{
				AddWayNode(wayPointList, 1);

				ParseWayPointLeaf(wayPointList);
				Expect(wayPointList, 428);
			}

			wayPointList.AddFrom(list);
		}
		finally
		{
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Two alternatives: an identifier-start leaf (branch 0), or token 6 handled by
	/// ParseZeroWayPoint (branch 1). If neither check passes, resultList stays empty and so does
	/// the returned list, because no skipped copy is kept here.
	/// </summary>
	protected void ParseOptionalPrefixSuffix(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList list = WayPointListCache.Get();
		try
		{
			list.MoveFrom(wayPointList);

			WayPointList resultList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(list);

				if (CheckLAToken(wayPointList, IdentifierStartTokens))
				{
					AddWayNode(wayPointList, 0);
					ParseWayPointLeaf(wayPointList);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(list);

				if (CheckLAToken(wayPointList, new int[] { 6 }))
				{
					AddWayNode(wayPointList, 1);
					ParseZeroWayPoint(wayPointList);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.MoveFrom(resultList);
			}
			finally
			{
				WayPointListCache.Put(resultList);
			}
		}
		finally
		{
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Zero or more items, each starting with an ItemStartTokens token and parsed by
	/// ParseWayPointEnd. list begins with the zero-item copy as branch 0. Each pass adds the
	/// positions reached after one more item, so after two passes list holds the stopping points
	/// after zero, one and two items.
	/// </summary>
	protected void ParseRepeatedItems(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList list = WayPointListCache.Get();
		try
		{
			list.CopyFrom(wayPointList);
			AddWayNode(list, 0);

			do
			{
				if (CheckLAToken(wayPointList, ItemStartTokens))
				{
					AddWayNode(wayPointList, 1);

					ParseWayPointEnd(wayPointList);

					ListAddWithWayNode(list, wayPointList, 0);
				}
			} while (wayPointList.Count != 0);

			// list carries the result out, since wayPointList is empty at this point.
			wayPointList.MoveFrom(list);
		}
		finally
		{
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Three alternatives. Branch 0 is token 310 then ParseVersionedClause. Branch 1 is a qualified
	/// name, 310, a node and 311. Branch 2 is a qualified name with an optional trailer. Branches 1
	/// and 2 test the same identifier-start set, so such an entry runs through both, and the tokens
	/// after the qualified name decide which outcomes survive.
	/// </summary>
	protected void ParseKeywordClauseVariants(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList list = WayPointListCache.Get();
		try
		{
			list.MoveFrom(wayPointList);

			WayPointList resultList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(list);

				if (CheckLAToken(wayPointList, new int[] { 310 }))
				{
					AddWayNode(wayPointList, 0);

					Expect(wayPointList, 310);
					ParseVersionedClause(wayPointList);

					resultList.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(list);

				if (CheckLAToken(wayPointList, IdentifierStartTokens))
				{
					AddWayNode(wayPointList, 1);

					ParseQualifiedWayPoint(wayPointList);
					Expect(wayPointList, 310);
					ParseWayPointNode(wayPointList);
					Expect(wayPointList, 311);

					resultList.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(list);

				if (CheckLAToken(wayPointList, IdentifierStartTokens))
				{
					AddWayNode(wayPointList, 2);

					ParseQualifiedWayPoint(wayPointList);
					ParseOptionalTrailer(wayPointList);

					resultList.AddFrom(wayPointList);
				}

				wayPointList.MoveFrom(resultList);
			}
			finally
			{
				WayPointListCache.Put(resultList);
			}
		}
		finally
		{
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Branch 0 parses a pair closed by 311 when the next token starts an identifier or is 310.
	/// Branch 1 parses a suffix closed by 311 and then an expression. Token 310 passes both checks.
	/// </summary>
	protected void ParseVersionedClause(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList list = WayPointListCache.Get();
		try
		{
			list.MoveFrom(wayPointList);

			WayPointList resultList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(list);

				if (CheckLAToken(wayPointList, new int[] { 12, 87, 171, 3, 16, 17, 11, 191, 19, 233, 310, 18, 14, 13, 54, 4, 15 }))
				{
					AddWayNode(wayPointList, 0);

					ParseWayPointPair2(wayPointList);
					Expect(wayPointList, 311);

					resultList.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(list);

				// Branch 1 is tried only when ServerVersion is at least 4. With ServerVersion 3,
				// this block is skipped and resultList holds only branch-0 outcomes.
				if (ServerVersion >= 4)
				{
					if (CheckLAToken(wayPointList, new int[] { 310, 240 }))
					{
						AddWayNode(wayPointList, 1);

						ParseWayPointSuffix(wayPointList);
						Expect(wayPointList, 311);
						ParseExpressionWayPoint(wayPointList);

						resultList.AddFrom(wayPointList);
					}
				}

				wayPointList.MoveFrom(resultList);
			}
			finally
			{
				WayPointListCache.Put(resultList);
			}
		}
		finally
		{
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Optional expression whose lookahead set is IdentifierStartTokens plus 31. The skipped copy
	/// is always recorded as branch 0.
	/// </summary>
	protected void ParseOptionalTrailer(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList list = WayPointListCache.Get();
		try
		{
			list.CopyFrom(wayPointList);
			AddWayNode(list, 0);

			if (CheckLAToken(wayPointList, new int[] { 12, 18, 87, 171, 3, 16, 17, 11, 191, 19, 233, 54, 31, 14, 13, 4, 15 }))
			{
				AddWayNode(wayPointList, 1);

				ParseExpressionWayPoint(wayPointList);
			}

			wayPointList.AddFrom(list);
		}
		finally
		{
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Three alternatives keyed on the next token. Branch 0 is 309 then an atom. Branch 1 is 78 and
	/// 166 then an atom. Branch 2 is an optional leading keyword clause, 166, an atom, an optional
	/// terminated clause, 315 and an option.
	/// </summary>
	protected void ParseOrderedClause(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList list = WayPointListCache.Get();
		try
		{
			list.MoveFrom(wayPointList);

			WayPointList resultList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(list);

				if (CheckLAToken(wayPointList, new int[] { 309 }))
				{
					AddWayNode(wayPointList, 0);

					Expect(wayPointList, 309);
					ParseWayPointAtom(wayPointList);

					resultList.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(list);

				if (CheckLAToken(wayPointList, new int[] { 78 }))
				{
					AddWayNode(wayPointList, 1);

					Expect(wayPointList, 78);
					Expect(wayPointList, 166);
					ParseWayPointAtom(wayPointList);

					resultList.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(list);

				if (CheckLAToken(wayPointList, new int[] { 152, 166, 233, 171 }))
				{
					AddWayNode(wayPointList, 2);

					// When 166 is next, ParseLeadingKeywordClause can take its empty branch,
					// leaving 166 for the Expect on the following line.
					ParseLeadingKeywordClause(wayPointList);
					Expect(wayPointList, 166);
					ParseWayPointAtom(wayPointList);
					ParseOptionalTerminatedClause(wayPointList);
					Expect(wayPointList, 315);
					ParseWayPointOption(wayPointList);

					resultList.AddFrom(wayPointList);
				}

				wayPointList.MoveFrom(resultList);
			}
			finally
			{
				WayPointListCache.Put(resultList);
			}
		}
		finally
		{
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Branch 0 parses a keyword pair for 152, 233 or 171. Branch 1 is empty: when 166 is next, it
	/// adds positions to the result without consuming any token.
	/// </summary>
	protected void ParseLeadingKeywordClause(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList list = WayPointListCache.Get();
		try
		{
			list.MoveFrom(wayPointList);

			WayPointList resultList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(list);

				if (CheckLAToken(wayPointList, new int[] { 152, 233, 171 }))
				{
					AddWayNode(wayPointList, 0);
					ParseKeywordPair(wayPointList);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(list);

				if (CheckLAToken(wayPointList, new int[] { 166 }))
				{
					AddWayNode(wayPointList, 1);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.MoveFrom(resultList);
			}
			finally
			{
				WayPointListCache.Put(resultList);
			}
		}
		finally
		{
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Token 152 alone (branch 0), or one of 171 and 233 followed by an optional 207 (branch 1).
	/// </summary>
	protected void ParseKeywordPair(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList list = WayPointListCache.Get();
		try
		{
			list.MoveFrom(wayPointList);

			WayPointList resultList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(list);

				if (CheckLAToken(wayPointList, new int[] { 152 }))
				{
					AddWayNode(wayPointList, 0);
					Expect(wayPointList, 152);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(list);

				if (CheckLAToken(wayPointList, new int[] { 233, 171 }))
				{
					AddWayNode(wayPointList, 1);

					ParseKeywordAlternatives(wayPointList);
					ParseOptionalKeywordSequence(wayPointList);

					resultList.AddFrom(wayPointList);
				}

				wayPointList.MoveFrom(resultList);
			}
			finally
			{
				WayPointListCache.Put(resultList);
			}
		}
		finally
		{
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Exactly one of 171 (branch 0) or 233 (branch 1); the result holds positions only from
	/// whichever matched.
	/// </summary>
	protected void ParseKeywordAlternatives(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList list = WayPointListCache.Get();
		try
		{
			list.MoveFrom(wayPointList);

			WayPointList resultList = WayPointListCache.Get();
			try
			{
				wayPointList.CopyFrom(list);

				if (CheckLAToken(wayPointList, new int[] { 171 }))
				{
					AddWayNode(wayPointList, 0);
					Expect(wayPointList, 171);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.CopyFrom(list);

				if (CheckLAToken(wayPointList, new int[] { 233 }))
				{
					AddWayNode(wayPointList, 1);
					Expect(wayPointList, 233);
					resultList.AddFrom(wayPointList);
				}

				wayPointList.MoveFrom(resultList);
			}
			finally
			{
				WayPointListCache.Put(resultList);
			}
		}
		finally
		{
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Optional token 207. The skipped copy is recorded as branch 0 only when 166 is next, which is
	/// the token ParseOrderedClause expects right after ParseLeadingKeywordClause.
	/// </summary>
	protected void ParseOptionalKeywordSequence(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList list = WayPointListCache.Get();
		try
		{
			list.CopyFrom(wayPointList);

			if (CheckLAToken(list, new int[] { 166 }))
				AddWayNode(list, 0);

			if (CheckLAToken(wayPointList, new int[] { 207 }))
			{
				AddWayNode(wayPointList, 1);
				Expect(wayPointList, 207);
			}

			wayPointList.AddFrom(list);
		}
		finally
		{
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Optional run of items: one ParseWayPointEnd item, then more through
	/// ParseRepeatedTerminatedItems. The skipped copy is recorded as branch 0 when 315 is next, the
	/// token ParseOrderedClause expects right after this clause.
	/// </summary>
	protected void ParseOptionalTerminatedClause(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList list = WayPointListCache.Get();
		try
		{
			list.CopyFrom(wayPointList);

			if (CheckLAToken(list, new int[] { 315 }))
				AddWayNode(list, 0);

			if (CheckLAToken(wayPointList, ItemStartTokens))
			{
				AddWayNode(wayPointList, 1);

				ParseWayPointEnd(wayPointList);
				ParseRepeatedTerminatedItems(wayPointList);
			}

			wayPointList.AddFrom(list);
		}
		finally
		{
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Same loop as ParseRepeatedItems, except that the zero-item copy is recorded as branch 0 only
	/// when 315 is next. Later passes always add their positions with branch 0.
	/// </summary>
	protected void ParseRepeatedTerminatedItems(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList list = WayPointListCache.Get();
		try
		{
			list.CopyFrom(wayPointList);

			if (CheckLAToken(list, new int[] { 315 }))
				AddWayNode(list, 0);

			do
			{
				if (CheckLAToken(wayPointList, ItemStartTokens))
				{
					AddWayNode(wayPointList, 1);

					ParseWayPointEnd(wayPointList);

					ListAddWithWayNode(list, wayPointList, 0);
				}
			} while (wayPointList.Count != 0);

			wayPointList.MoveFrom(list);
		}
		finally
		{
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Optional token 31 on its own. The skipped copy is recorded as branch 0 when an
	/// identifier-start token is next.
	/// </summary>
	protected void ParseOptionalKeywordThirtyOne(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList list = WayPointListCache.Get();
		try
		{
			list.CopyFrom(wayPointList);

			if (CheckLAToken(list, IdentifierStartTokens))
				AddWayNode(list, 0);

			if (CheckLAToken(wayPointList, new int[] { 31 }))
			{
				AddWayNode(wayPointList, 1);
				Expect(wayPointList, 31);
			}

			wayPointList.AddFrom(list);
		}
		finally
		{
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Optional list: a term followed by any number of further terms, each led by 309. The skipped
	/// copy always gets branch 0.
	/// </summary>
	protected void ParseOptionalExpressionList(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList list = WayPointListCache.Get();
		try
		{
			list.CopyFrom(wayPointList);
			AddWayNode(list, 0);

			if (CheckLAToken(wayPointList, ExpressionStartTokens))
			{
				AddWayNode(wayPointList, 1);

				ParseWayPointTerm(wayPointList);
				ParseRepeatedSortItems(wayPointList);
			}

			wayPointList.AddFrom(list);
		}
		finally
		{
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Zero or more pairs of 309 and a term, with list collecting the stopping point after each
	/// pair. For the input 309 t 309 t, list ends up holding the positions before, between and
	/// after the two pairs.
	/// </summary>
	protected void ParseRepeatedSortItems(WayPointList wayPointList)
	{
		if (wayPointList.Count == 0)
			return;

		WayPointList list = WayPointListCache.Get();
		try
		{
			list.CopyFrom(wayPointList);
			AddWayNode(list, 0);

			do
			{
				if (CheckLAToken(wayPointList, new int[] { 309 }))
				{
					AddWayNode(wayPointList, 1);

					Expect(wayPointList, 309);
					ParseWayPointTerm(wayPointList);

					ListAddWithWayNode(list, wayPointList, 0);
				}
			} while (wayPointList.Count != 0);

			wayPointList.MoveFrom(list);
		}
		finally
		{
			WayPointListCache.Put(list);
		}
	}
}
