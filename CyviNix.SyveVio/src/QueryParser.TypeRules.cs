/*
 * Recognizes one slice of a query grammar by carrying every live parse path forward at once in a
 * WayPointList, instead of committing to a single choice. Each method takes its scratch lists from
 * Helpers.WayPointListCache and returns them in finally blocks, so the pooled lists go back even
 * when an exception is thrown. Choice methods all follow one shape: snapshot the incoming points,
 * restore the snapshot before each branch, run the branch if its lookahead check matches, and
 * union what survives. Optional and repeated pieces instead merge a skip copy back in. AddWayNode
 * stamps paths with the branch index they took, so ambiguous input leaves several tagged paths.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class QueryParser : BaseParser
{
	/// <summary>
	/// Two branches: a unary operand (node 0) or a statement body (node 1). They are not exclusive.
	/// A lookahead such as 242 appears in both sets, so both branches run and both results are
	/// kept.
	/// </summary>
	protected void ParseDeclarationList(WayPointList wayPoints)
	{
		// An empty list means no path is alive, and returning early avoids taking pooled lists for
		// nothing.
		if (wayPoints.Count == 0)
			return;
		var saved = Helpers.WayPointListCache.Get();
		try
		{
			// MoveFrom empties wayPoints into the snapshot, so afterwards the list holds only what
			// a branch produces.
			saved.MoveFrom(wayPoints);
			var merged = Helpers.WayPointListCache.Get();
			try
			{
				// Each branch must start from the snapshot. Without this restore, a later branch
				// would begin where the earlier one stopped.
				wayPoints.CopyFrom(saved);
				// Tokens 243, 247 and 249 are in the positive set too, but the negative check
				// keeps them out of the operand branch. Those inputs reach only
				// ParseStatementBody, where ParseSimpleOperator consumes them.
				if (CheckLANotToken(wayPoints, 243, 247, 249) && CheckLAToken(wayPoints, 241, 75, 298, 309, 147, 14, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 299, 328, 305, 334, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 341, 357, 295, 330, 316, 331, 300, 246, 302, 333, 244, 247, 21, 5, 214, 324, 23, 308))
				{
					AddWayNode(wayPoints, 0);
					ParseUnaryOperand(wayPoints);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				// These 46 tokens are exactly the union of the start sets of the four
				// ParseStatementBody branches. The check therefore admits only input that one of
				// those branches can begin.
				if (CheckLAToken(wayPoints, 346, 37, 141, 189, 46, 229, 348, 278, 38, 354, 347, 352, 64, 153, 249, 210, 353, 191, 142, 349, 355, 356, 112, 228, 89, 208, 351, 344, 243, 248, 143, 295, 242, 137, 76, 345, 247, 136, 47, 39, 350, 209, 65, 244, 118, 246))
				{
					AddWayNode(wayPoints, 1);
					ParseStatementBody(wayPoints);
					merged.AddFrom(wayPoints);
				}

				// merged holds the union of every branch that matched, and it becomes the method's
				// result.
				wayPoints.MoveFrom(merged);
				return;
			}
			finally
			{
				// The inner finally hands merged back before the outer one hands back saved, both
				// on success and on exception.
				Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Four branches with disjoint lookahead sets, so for a given next token at most one applies.
	/// They are an operator token (0), a keyword modifier with an optional index (1), a type
	/// keyword with an optional bracketed list (2), and a literal followed by 256, a join tail, a
	/// 254-separated list and 257 (3).
	/// </summary>
	protected void ParseStatementBody(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		var saved = Helpers.WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			var merged = Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 136, 344, 352, 210, 349, 345, 243, 350, 208, 249, 143, 141, 137, 348, 351, 278, 347, 346, 247))
				{
					AddWayNode(wayPoints, 0);
					ParseSimpleOperator(wayPoints);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 242, 229, 354, 47, 353, 142, 246, 355, 248, 46, 38, 112, 118, 228, 295, 37, 191, 39, 209))
				{
					AddWayNode(wayPoints, 1);
					ParseKeywordModifier(wayPoints);
					// Branch 1 yields both the bare modifier and the modifier with an index,
					// because ParseBracketedIndex merges its skip path back in.
					ParseBracketedIndex(wayPoints);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 65, 64, 153, 76, 89, 356))
				{
					AddWayNode(wayPoints, 2);
					ParseTypeKeyword2(wayPoints);
					ParseBracketedList(wayPoints);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				// Example: a path whose next token is 189 takes branch 3. ParseLiteralToken
				// consumes 189, then 256 must follow, then the join tail and list, and finally
				// 257.
				if (CheckLAToken(wayPoints, 189, 244))
				{
					AddWayNode(wayPoints, 3);
					ParseLiteralToken(wayPoints);
					Expect(wayPoints, 256);
					ParseJoinTail(wayPoints);
					ParseCommaSeparatedList2(wayPoints);
					// ParseCommaSeparatedList2 tags its exit only when 257 is next, which matches
					// this closing Expect.
					Expect(wayPoints, 257);
					merged.AddFrom(wayPoints);
				}

				wayPoints.MoveFrom(merged);
				return;
			}
			finally
			{
				Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Nineteen single-token branches, numbered 0 to 18 in the order written; each consumes exactly
	/// the token it checked. For example, lookahead 208 takes branch 5. The recorded index is the
	/// branch position, not the token, so reordering branches changes the tags each path carries.
	/// </summary>
	protected void ParseSimpleOperator(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		var saved = Helpers.WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			var merged = Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 344))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 344);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 278))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 278);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 243))
				{
					AddWayNode(wayPoints, 2);
					Expect(wayPoints, 243);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 247))
				{
					AddWayNode(wayPoints, 3);
					Expect(wayPoints, 247);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 249))
				{
					AddWayNode(wayPoints, 4);
					Expect(wayPoints, 249);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 208))
				{
					AddWayNode(wayPoints, 5);
					Expect(wayPoints, 208);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 210))
				{
					AddWayNode(wayPoints, 6);
					Expect(wayPoints, 210);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 141))
				{
					AddWayNode(wayPoints, 7);
					Expect(wayPoints, 141);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 143))
				{
					AddWayNode(wayPoints, 8);
					Expect(wayPoints, 143);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 136))
				{
					AddWayNode(wayPoints, 9);
					Expect(wayPoints, 136);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 137))
				{
					AddWayNode(wayPoints, 10);
					Expect(wayPoints, 137);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 345))
				{
					AddWayNode(wayPoints, 11);
					Expect(wayPoints, 345);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 346))
				{
					AddWayNode(wayPoints, 12);
					Expect(wayPoints, 346);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 347))
				{
					AddWayNode(wayPoints, 13);
					Expect(wayPoints, 347);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 348))
				{
					AddWayNode(wayPoints, 14);
					Expect(wayPoints, 348);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 349))
				{
					AddWayNode(wayPoints, 15);
					Expect(wayPoints, 349);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 350))
				{
					AddWayNode(wayPoints, 16);
					Expect(wayPoints, 350);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 351))
				{
					AddWayNode(wayPoints, 17);
					Expect(wayPoints, 351);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 352))
				{
					AddWayNode(wayPoints, 18);
					Expect(wayPoints, 352);
					merged.AddFrom(wayPoints);
				}

				wayPoints.MoveFrom(merged);
				return;
			}
			finally
			{
				Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Seventeen branches. All but branch 12 consume a single token. Branch 12 starts on 46, 47 or
	/// 355 and chains an optional 355, a required 46 or 47, and an optional 231.
	/// </summary>
	protected void ParseKeywordModifier(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		var saved = Helpers.WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			var merged = Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 242))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 242);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 209))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 209);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 191))
				{
					AddWayNode(wayPoints, 2);
					Expect(wayPoints, 191);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 142))
				{
					AddWayNode(wayPoints, 3);
					Expect(wayPoints, 142);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 112))
				{
					AddWayNode(wayPoints, 4);
					Expect(wayPoints, 112);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 118))
				{
					AddWayNode(wayPoints, 5);
					Expect(wayPoints, 118);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 37))
				{
					AddWayNode(wayPoints, 6);
					Expect(wayPoints, 37);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 248))
				{
					AddWayNode(wayPoints, 7);
					Expect(wayPoints, 248);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 295))
				{
					AddWayNode(wayPoints, 8);
					Expect(wayPoints, 295);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 353))
				{
					AddWayNode(wayPoints, 9);
					Expect(wayPoints, 353);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 354))
				{
					AddWayNode(wayPoints, 10);
					Expect(wayPoints, 354);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 229))
				{
					AddWayNode(wayPoints, 11);
					Expect(wayPoints, 229);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				// Lookahead 355 continues through ParseOptionalSuffix5's consuming path, while 46
				// or 47 continue through its skip path. Either way, ParseSignToken then needs 46
				// or 47.
				if (CheckLAToken(wayPoints, 47, 46, 355))
				{
					AddWayNode(wayPoints, 12);
					ParseOptionalSuffix5(wayPoints);
					ParseSignToken(wayPoints);
					ParseOptionalTerminator3(wayPoints);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 38))
				{
					AddWayNode(wayPoints, 13);
					Expect(wayPoints, 38);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 228))
				{
					AddWayNode(wayPoints, 14);
					Expect(wayPoints, 228);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 39))
				{
					AddWayNode(wayPoints, 15);
					Expect(wayPoints, 39);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 246))
				{
					AddWayNode(wayPoints, 16);
					Expect(wayPoints, 246);
					merged.AddFrom(wayPoints);
				}

				wayPoints.MoveFrom(merged);
				return;
			}
			finally
			{
				Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Optional 355 ahead of a sign token. The consuming path is tagged 1 and eats 355. The skip
	/// copy is tagged 0 only when the next token is 46 or 47, the tokens ParseSignToken accepts.
	/// AddFrom merges the copy back so both paths go on.
	/// </summary>
	protected void ParseOptionalSuffix5(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		var saved = Helpers.WayPointListCache.Get();
		try
		{
			// CopyFrom, not MoveFrom: the copy becomes the skip path while wayPoints itself tries
			// the token.
			saved.CopyFrom(wayPoints);
			if (CheckLAToken(saved, 46, 47))
				AddWayNode(saved, 0);
			if (CheckLAToken(wayPoints, 355))
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 355);
			}

			wayPoints.AddFrom(saved);
		}
		finally
		{
			Helpers.WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Two branches, 46 (node 0) and 47 (node 1), each consuming its token.
	/// </summary>
	protected void ParseSignToken(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		var saved = Helpers.WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			var merged = Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 46))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 46);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 47))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 47);
					merged.AddFrom(wayPoints);
				}

				wayPoints.MoveFrom(merged);
				return;
			}
			finally
			{
				Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Optional 231. Unlike ParseOptionalSuffix5, the skip copy is tagged 0 without any lookahead
	/// test, so it is kept whatever follows.
	/// </summary>
	protected void ParseOptionalTerminator3(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		var saved = Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			AddWayNode(saved, 0);
			if (CheckLAToken(wayPoints, 231))
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 231);
			}

			wayPoints.AddFrom(saved);
		}
		finally
		{
			Helpers.WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Optional index of the fixed shape 256, 2, 257, with the skip copy always tagged 0. Example:
	/// on 256 2 257, the result holds the consuming path tagged 1 plus the untouched path tagged 0.
	/// </summary>
	protected void ParseBracketedIndex(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		var saved = Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			AddWayNode(saved, 0);
			if (CheckLAToken(wayPoints, 256))
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 256);
				// Only token 2 is accepted between the brackets here.
				Expect(wayPoints, 2);
				Expect(wayPoints, 257);
			}

			wayPoints.AddFrom(saved);
		}
		finally
		{
			Helpers.WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Six single-token branches. Only token 76 (branch 1) goes on to an optional 163 through
	/// ParseOptionalQualifier2.
	/// </summary>
	protected void ParseTypeKeyword2(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		var saved = Helpers.WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			var merged = Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 89))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 89);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 76))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 76);
					ParseOptionalQualifier2(wayPoints);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 65))
				{
					AddWayNode(wayPoints, 2);
					Expect(wayPoints, 65);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 64))
				{
					AddWayNode(wayPoints, 3);
					Expect(wayPoints, 64);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 153))
				{
					AddWayNode(wayPoints, 4);
					Expect(wayPoints, 153);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 356))
				{
					AddWayNode(wayPoints, 5);
					Expect(wayPoints, 356);
					merged.AddFrom(wayPoints);
				}

				wayPoints.MoveFrom(merged);
				return;
			}
			finally
			{
				Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Optional 163 after 76. The skip copy is tagged 0 unconditionally, and the consuming path is
	/// tagged 1.
	/// </summary>
	protected void ParseOptionalQualifier2(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		var saved = Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			AddWayNode(saved, 0);
			if (CheckLAToken(wayPoints, 163))
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 163);
			}

			wayPoints.AddFrom(saved);
		}
		finally
		{
			Helpers.WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Like ParseBracketedIndex, but ParseListTail2 allows one extra 254, 2 pair before 257. Both
	/// 256 2 257 and 256 2 254 2 257 therefore fit this branch.
	/// </summary>
	protected void ParseBracketedList(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		var saved = Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			AddWayNode(saved, 0);
			if (CheckLAToken(wayPoints, 256))
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 256);
				Expect(wayPoints, 2);
				ParseListTail2(wayPoints);
				Expect(wayPoints, 257);
			}

			wayPoints.AddFrom(saved);
		}
		finally
		{
			Helpers.WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// A single optional 254, 2 pair, not a loop, so a second pair is not taken here. The skip copy
	/// is tagged 0 only when 257, the token ParseBracketedList expects next, follows.
	/// </summary>
	protected void ParseListTail2(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		var saved = Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			if (CheckLAToken(saved, 257))
				AddWayNode(saved, 0);
			if (CheckLAToken(wayPoints, 254))
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 254);
				Expect(wayPoints, 2);
			}

			wayPoints.AddFrom(saved);
		}
		finally
		{
			Helpers.WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Two branches, 244 (node 0) and 189 (node 1), matching the start set of ParseStatementBody
	/// branch 3.
	/// </summary>
	protected void ParseLiteralToken(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		var saved = Helpers.WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			var merged = Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 244))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 244);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 189))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 189);
					merged.AddFrom(wayPoints);
				}

				wayPoints.MoveFrom(merged);
				return;
			}
			finally
			{
				Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Zero or more rounds of 254 followed by ParseJoinTail. saved gathers the exit paths. The
	/// entry copy is tagged 0 when 257 follows, and after each round the current paths are passed
	/// with node 0 to ListAddWithWayNode, which adds to saved. Example: 254, tail, 254, tail, 257
	/// offers exits after zero, one and two rounds.
	/// </summary>
	protected void ParseCommaSeparatedList2(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		var saved = Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			if (CheckLAToken(saved, 257))
				AddWayNode(saved, 0);
			do
			{
				if (CheckLAToken(wayPoints, 254))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 254);
					ParseJoinTail(wayPoints);
					ListAddWithWayNode(saved, wayPoints, 0);
				}
			}
			while (wayPoints.Count != 0);
			// Only the exit paths gathered in saved become the result.
			wayPoints.MoveFrom(saved);
		}
		finally
		{
			Helpers.WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Rounds of ParseWayPointAtom, each followed by 358, gathered into saved the same way as
	/// ParseCommaSeparatedList2. Both the entry tag and each round use the same start set as
	/// ParseDeclarationList's operand branch.
	/// </summary>
	protected void ParseExpressionList2(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		var saved = Helpers.WayPointListCache.Get();
		try
		{
			saved.CopyFrom(wayPoints);
			if (CheckLAToken(saved, 241, 75, 298, 309, 147, 14, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 299, 328, 305, 334, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 341, 357, 295, 330, 316, 331, 300, 246, 302, 333, 244, 247, 21, 5, 214, 324, 23, 308))
				AddWayNode(saved, 0);
			do
			{
				if (CheckLAToken(wayPoints, 241, 75, 298, 309, 147, 14, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 299, 328, 305, 334, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 341, 357, 295, 330, 316, 331, 300, 246, 302, 333, 244, 247, 21, 5, 214, 324, 23, 308))
				{
					AddWayNode(wayPoints, 1);
					ParseWayPointAtom(wayPoints);
					Expect(wayPoints, 358);
					ListAddWithWayNode(saved, wayPoints, 0);
				}
			}
			while (wayPoints.Count != 0);
			wayPoints.MoveFrom(saved);
		}
		finally
		{
			Helpers.WayPointListCache.Put(saved);
		}
	}
	/// <summary>
	/// Three single-token branches: 129 (node 0), 181 (node 1) and 342 (node 2).
	/// </summary>
	protected void ParseAlternativeToken(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		var saved = Helpers.WayPointListCache.Get();
		try
		{
			saved.MoveFrom(wayPoints);
			var merged = Helpers.WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 129))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 129);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 181))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 181);
					merged.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(saved);
				if (CheckLAToken(wayPoints, 342))
				{
					AddWayNode(wayPoints, 2);
					Expect(wayPoints, 342);
					merged.AddFrom(wayPoints);
				}

				wayPoints.MoveFrom(merged);
				return;
			}
			finally
			{
				Helpers.WayPointListCache.Put(merged);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(saved);
		}
	}
}
}
