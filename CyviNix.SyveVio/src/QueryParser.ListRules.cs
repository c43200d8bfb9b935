/*
 * Parses list-shaped and optional parts of a query grammar by carrying a set of parse positions, a
 * WayPointList, through each rule instead of a single cursor. Each rule with alternatives tries
 * every branch from a copy of the incoming points and merges the survivors. Optional parts merge a
 * skipped copy with the parsed one, and repetitions collect the points left after each round. The
 * methods call one another and other rules of the class. Temporary lists come from
 * WayPointListCache and go back to it in finally blocks, and an empty incoming list makes a rule
 * return at once.
 */
namespace CyviNix.SyveVio
{
internal partial class QueryParser : CyviNix.SyveVio.BaseParser
{
	/// <summary>
	/// Three alternatives: token 267 alone, a union body closed by token 268, or a value with an
	/// optional alias. Each starts from the same saved points, so where lookahead sets overlap, as
	/// the second and third do on 358, both branches run and their results are merged instead of
	/// the first match winning.
	/// </summary>
	protected void ParseTermSequence(CyviNix.SyveVio.WayPointList wayPoints)
	{
		// No live points means an earlier step already failed; returning leaves the empty list as
		// the failure result, the same convention every rule here follows.
		if (wayPoints.Count == 0) return;
		
		// Pooled list; the matching finally block returns it to the cache even when a nested rule
		// throws, and it must not be used after that.
		CyviNix.SyveVio.WayPointList startPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			// startPoints now holds the incoming points so each alternative below can restart from
			// them.
			startPoints.MoveFrom(wayPoints);
			// Collects the points that survive any alternative.
			CyviNix.SyveVio.WayPointList resultPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try {
				// Reset before each alternative; without it the second branch would continue from
				// wherever the first one stopped.
				wayPoints.CopyFrom(startPoints);
				if (CheckLAToken(wayPoints, 267))
				{
					// Records the chosen alternative, 0 here, on the live points before any token
					// is consumed.
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 267);
					// Survivors are added rather than copied over, so the results of earlier
					// branches are kept.
					resultPoints.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(startPoints);
				if (CheckLAToken(wayPoints, 241, 75, 298, 309, 147, 14, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 299, 328, 305, 334, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 341, 357, 295, 330, 316, 331, 300, 246, 358, 302, 333, 244, 247, 21, 5, 214, 324, 23, 308))
				{
					AddWayNode(wayPoints, 1);
					ParseUnionBody(wayPoints);
					Expect(wayPoints, 268);
					resultPoints.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(startPoints);
				if (CheckLAToken(wayPoints, 294, 54, 150, 16, 317, 14, 380, 323, 333, 359, 247, 241, 375, 225, 11, 302, 304, 298, 293, 397, 305, 327, 292, 322, 377, 320, 383, 363, 299, 249, 373, 129, 387, 389, 361, 87, 358, 396, 214, 318, 295, 368, 311, 306, 342, 243, 256, 15, 316, 224, 19, 300, 372, 324, 381, 17, 181, 245, 24, 330, 4, 140, 310, 325, 328, 378, 75, 319, 147, 314, 152, 3, 334, 364, 18, 384, 84, 309, 296, 7, 25, 246, 44, 10, 360, 248, 242, 335, 315, 331, 370, 21, 42, 321, 385, 307, 332, 374, 13, 376, 394, 371, 244, 313, 407, 20, 369, 226, 12, 391, 390, 388, 5, 22, 6, 9, 301, 303, 386, 297, 8, 367, 365, 341, 366, 393, 392, 337, 312, 26, 382, 379, 357, 362, 326, 124, 23, 329, 2, 308, 119, 336, 339, 395, 291, 281, 282, 176))
				{
					AddWayNode(wayPoints, 2);
					// The alias rule runs on the list the value rule left behind, so it sees only
					// points that got through the value.
					ParseWayPointValue(wayPoints);
					ParseOptionalAlias(wayPoints);
					resultPoints.AddFrom(wayPoints);
				}

				// Hands the merged survivors back through the caller's list; if no branch matched,
				// the list comes back empty.
				wayPoints.MoveFrom(resultPoints);
				return;
			}
			finally {
				// Runs before the outer finally, so the two pooled lists go back in the reverse
				// order of Get.
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultPoints);
			}
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(startPoints);
		}
	}
	
	/// <summary>
	/// Optional alias: skipPoints is a copy of the input marked with node 0 for the case where
	/// nothing follows, while the live points, if their lookahead passes, are marked 1 and go
	/// through ParseOptionalQualifier and ParseWayPointFactor.
	/// </summary>
	protected void ParseOptionalAlias(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0) return;
		
		CyviNix.SyveVio.WayPointList skipPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			skipPoints.CopyFrom(wayPoints);
			// Marked before the lookahead check, so the skipped path is recorded whatever token
			// comes next.
			AddWayNode(skipPoints, 0);
			if (CheckLAToken(wayPoints, 241, 75, 298, 309, 147, 14, 316, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 32, 305, 334, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 7, 341, 357, 295, 330, 299, 331, 300, 246, 302, 333, 244, 247, 21, 5, 214, 324, 328, 23, 308))
			{
				AddWayNode(wayPoints, 1);
				ParseOptionalQualifier(wayPoints);
				ParseWayPointFactor(wayPoints);
			}
			// Merging the skip copy is what makes the part optional; without it the alias would
			// become mandatory.
			wayPoints.AddFrom(skipPoints);
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipPoints);
		}
	}
	
	/// <summary>
	/// Optional token 32. Unlike ParseOptionalAlias, the skip copy gets node 0 only when its own
	/// lookahead check passes, but it is merged back into wayPoints either way.
	/// </summary>
	protected void ParseOptionalQualifier(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0) return;
		
		CyviNix.SyveVio.WayPointList skipPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			skipPoints.CopyFrom(wayPoints);
			
			// This set does not contain 32, so the check on the skip copy and the check for 32 on
			// the live points below test different next tokens.
			if (CheckLAToken(skipPoints, 241, 75, 298, 309, 147, 14, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 299, 328, 305, 334, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 7, 341, 357, 295, 330, 316, 331, 300, 246, 302, 333, 244, 247, 21, 5, 214, 324, 23, 308) )
			{
				AddWayNode(skipPoints, 0);
			}
			
			if (CheckLAToken(wayPoints, 32) )
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 32);
			}
			wayPoints.AddFrom(skipPoints);
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipPoints);
		}
	}
	
	/// <summary>
	/// Optional signed operand closed by token 358. The skip set here omits 358, while the parse
	/// set has it. A point whose next token is 358 therefore enters the parse branch, where
	/// ParseSignedOperand takes its empty alternative and Expect then consumes 358.
	/// </summary>
	protected void ParseOptionalSuffix(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0) return;

		CyviNix.SyveVio.WayPointList skipPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			skipPoints.CopyFrom(wayPoints);
			
			if (CheckLAToken(skipPoints, 241, 75, 298, 309, 147, 14, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 299, 328, 305, 334, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 341, 357, 295, 330, 316, 331, 300, 246, 302, 333, 244, 247, 21, 5, 214, 324, 23, 308) )
			{
				AddWayNode(skipPoints, 0);
			}
			
			if (CheckLAToken(wayPoints, 241, 75, 298, 309, 147, 14, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 299, 328, 305, 334, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 341, 357, 295, 330, 316, 331, 300, 246, 358, 302, 333, 244, 247, 21, 5, 214, 324, 23, 308) )
			{
				AddWayNode(wayPoints, 1);
				ParseSignedOperand(wayPoints);
				Expect(wayPoints, 358);
			}
			wayPoints.AddFrom(skipPoints);
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipPoints);
		}
	}
	
	/// <summary>
	/// Either an atom, alternative 0, or nothing when the next token is already 358, alternative 1.
	/// Example: with next token 358, the first set, which has no 358, rejects the point and the
	/// second accepts it. The point comes back marked 1 and unconsumed, so the caller's Expect(358)
	/// can take the token.
	/// </summary>
	protected void ParseSignedOperand(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0) return;
		
		CyviNix.SyveVio.WayPointList startPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			startPoints.MoveFrom(wayPoints);
			CyviNix.SyveVio.WayPointList skipPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try {
				wayPoints.CopyFrom(startPoints);
				
				if (CheckLAToken(wayPoints, 241, 75, 298, 309, 147, 14, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 299, 328, 305, 334, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 341, 357, 295, 330, 316, 331, 300, 246, 302, 333, 244, 247, 21, 5, 214, 324, 23, 308))
				{
					AddWayNode(wayPoints, 0);
					ParseWayPointAtom(wayPoints);
					// The list named skipPoints collects survivors here, as resultPoints does in
					// the other rules with alternatives.
					skipPoints.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(startPoints);
				if (CheckLAToken(wayPoints, 358))
				{
					// Empty alternative: it only marks the node and consumes no token.
					AddWayNode(wayPoints, 1);
					skipPoints.AddFrom(wayPoints);
				}

				wayPoints.MoveFrom(skipPoints);
				return;
			}
			finally {
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipPoints);
			}
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(startPoints);
		}
	}
	
	/// <summary>
	/// Zero or more HavingItems groups. The zero case is the input copy marked 0 before the loop.
	/// After each round, ListAddWithWayNode stores the current points with node 0 as one more exit.
	/// </summary>
	protected void ParseRepeatedItems(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0) return;

		CyviNix.SyveVio.WayPointList skipPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			skipPoints.CopyFrom(wayPoints);
			AddWayNode(skipPoints, 0);
			// The loop stops only when the live list is empty, so it relies on CheckLAToken or
			// ParseHavingItems dropping points that cannot continue.
			do
			{
				if (CheckLAToken(wayPoints, 254, 129, 123, 56, 181, 108, 269) )
				{
					AddWayNode(wayPoints, 1);
					ParseHavingItems(wayPoints);
					ListAddWithWayNode(skipPoints, wayPoints, 0);
				}
			} while (wayPoints.Count != 0);
			// Only the collected exits are returned; the live list is empty by now.
			wayPoints.MoveFrom(skipPoints);
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipPoints);
		}
	}
	
	/// <summary>
	/// Three alternatives. The first is token 256 then a bracketed operand. The second is a union
	/// body, 256, table refs, 257 and an optional modifier. The third is a union body with an
	/// optional sort order. The last two use the same lookahead set, so for a given start either
	/// both run or neither does, and both results are kept.
	/// </summary>
	protected void ParseParenthesizedList(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0) return;
		
		CyviNix.SyveVio.WayPointList startPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			startPoints.MoveFrom(wayPoints);
			CyviNix.SyveVio.WayPointList resultPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try {
				wayPoints.CopyFrom(startPoints);
				if (CheckLAToken(wayPoints, 256))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 256);
					// Runs on the points that got past 256, and its own alternatives each expect
					// the closing 257.
					ParseBracketedOperand(wayPoints);
					resultPoints.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(startPoints);
				if (CheckLAToken(wayPoints, 241, 75, 298, 309, 147, 14, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 299, 328, 305, 334, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 341, 357, 295, 330, 316, 331, 300, 246, 358, 302, 333, 244, 247, 21, 5, 214, 324, 23, 308))
				{
					AddWayNode(wayPoints, 1);
					ParseUnionBody(wayPoints);
					Expect(wayPoints, 256);
					ParseTableRefs(wayPoints);
					Expect(wayPoints, 257);
					// Comes after the closing 257, so the modifier can only follow a complete
					// table-refs group.
					ParseOptionalModifier(wayPoints);
					resultPoints.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(startPoints);
				if (CheckLAToken(wayPoints, 241, 75, 298, 309, 147, 14, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 299, 328, 305, 334, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 341, 357, 295, 330, 316, 331, 300, 246, 358, 302, 333, 244, 247, 21, 5, 214, 324, 23, 308))
				{
					AddWayNode(wayPoints, 2);
					ParseUnionBody(wayPoints);
					ParseOptionalSortOrder(wayPoints);
					resultPoints.AddFrom(wayPoints);
				}

				wayPoints.MoveFrom(resultPoints);
				return;
			}
			finally {
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultPoints);
			}
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(startPoints);
		}
	}
	
	/// <summary>
	/// Two alternatives that both end in token 257: grouped ordering, or a waypoint sequence
	/// followed by an optional collation. Token 256 is in both lookahead sets, so a point whose
	/// next token is 256 is explored both ways.
	/// </summary>
	protected void ParseBracketedOperand(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0) return;
		
		CyviNix.SyveVio.WayPointList startPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			startPoints.MoveFrom(wayPoints);
			CyviNix.SyveVio.WayPointList resultPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try {
				wayPoints.CopyFrom(startPoints);
				
				if (CheckLAToken(wayPoints, 241, 75, 298, 309, 147, 14, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 299, 328, 305, 334, 256, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 341, 357, 295, 330, 316, 331, 300, 246, 358, 302, 333, 244, 247, 21, 5, 214, 324, 23, 308))
				{
					AddWayNode(wayPoints, 0);
					ParseGroupOrder(wayPoints);
					Expect(wayPoints, 257);
					resultPoints.AddFrom(wayPoints);
				}
				
				wayPoints.CopyFrom(startPoints);
				if (CheckLAToken(wayPoints, 235, 256, 186))
				{
					AddWayNode(wayPoints, 1);
					ParseWayPointSequence(wayPoints);
					Expect(wayPoints, 257);
					// Applied only after 257 has been consumed, so the collation belongs outside
					// the closed group.
					ParseOptionalCollation(wayPoints);
					resultPoints.AddFrom(wayPoints);
				}

				wayPoints.MoveFrom(resultPoints);
				return;
			}
			finally {
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultPoints);
			}
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(startPoints);
		}
	}
	
	/// <summary>
	/// Optional ParseSortItems with the skip copy always marked 0; ParseOptionalModifier and
	/// ParseOptionalSortOrder have the same body and lookahead set, so keep the three in step when
	/// the sort rule changes.
	/// </summary>
	protected void ParseOptionalCollation(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0) return;
		
		CyviNix.SyveVio.WayPointList skipPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			skipPoints.CopyFrom(wayPoints);
			AddWayNode(skipPoints, 0);
			if (CheckLAToken(wayPoints, 241, 75, 298, 309, 147, 14, 316, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 32, 305, 334, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 341, 357, 295, 330, 299, 331, 300, 246, 302, 333, 244, 247, 21, 5, 214, 324, 328, 23, 308))
			{
				AddWayNode(wayPoints, 1);
				ParseSortItems(wayPoints);
			}
			wayPoints.AddFrom(skipPoints);
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipPoints);
		}
	}
	
	/// <summary>
	/// Used after the closing 257 in the second alternative of ParseParenthesizedList; parsed
	/// points are marked 1, the skipped copy 0.
	/// </summary>
	protected void ParseOptionalModifier(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0) return;
		
		CyviNix.SyveVio.WayPointList skipPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			skipPoints.CopyFrom(wayPoints);
			AddWayNode(skipPoints, 0);
			if (CheckLAToken(wayPoints, 241, 75, 298, 309, 147, 14, 316, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 32, 305, 334, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 341, 357, 295, 330, 299, 331, 300, 246, 302, 333, 244, 247, 21, 5, 214, 324, 328, 23, 308))
			{
				AddWayNode(wayPoints, 1);
				ParseSortItems(wayPoints);
			}
			wayPoints.AddFrom(skipPoints);
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipPoints);
		}
	}
	
	/// <summary>
	/// Follows the union body in the third alternative of ParseParenthesizedList; both the skipped
	/// and the parsed points are returned.
	/// </summary>
	protected void ParseOptionalSortOrder(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0) return;

		CyviNix.SyveVio.WayPointList skipPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			skipPoints.CopyFrom(wayPoints);
			AddWayNode(skipPoints, 0);

			if (CheckLAToken(wayPoints, 241, 75, 298, 309, 147, 14, 316, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 32, 305, 334, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 341, 357, 295, 330, 299, 331, 300, 246, 302, 333, 244, 247, 21, 5, 214, 324, 328, 23, 308) )
			{
				AddWayNode(wayPoints, 1);
				ParseSortItems(wayPoints);
			}
			wayPoints.AddFrom(skipPoints);
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipPoints);
		}
	}

	/// <summary>
	/// Three alternatives chosen by the first token: 254; 56 followed by 123; or an optional type
	/// spec, 123, group items, an optional separated list, token 154 and a prefix. Example: with
	/// next token 123 only the third set matches. ParseOptionalTypeSpec then takes its empty
	/// branch, and Expect(123) consumes the token.
	/// </summary>
	protected void ParseBlockStatement(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0) return;
		
		CyviNix.SyveVio.WayPointList startPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			startPoints.MoveFrom(wayPoints);
			CyviNix.SyveVio.WayPointList resultPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try {
				wayPoints.CopyFrom(startPoints);
				if (CheckLAToken(wayPoints, 254))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 254);
					ParseGroupItems(wayPoints);
					resultPoints.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(startPoints);
				if (CheckLAToken(wayPoints, 56))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 56);
					Expect(wayPoints, 123);
					ParseGroupItems(wayPoints);
					resultPoints.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(startPoints);
				if (CheckLAToken(wayPoints, 181, 129, 108, 269, 123))
				{
					AddWayNode(wayPoints, 2);
					ParseOptionalTypeSpec(wayPoints);
					Expect(wayPoints, 123);
					ParseGroupItems(wayPoints);
					// Must stop before 154, because the next step expects that token.
					ParseOptionalSeparatedList(wayPoints);
					Expect(wayPoints, 154);
					ParseWayPointPrefix(wayPoints);
					resultPoints.AddFrom(wayPoints);
				}

				wayPoints.MoveFrom(resultPoints);
				return;
			}
			finally {
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultPoints);
			}
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(startPoints);
		}
	}
	
	/// <summary>
	/// Either a length spec, starting with token 181, 129, 108 or 269, or nothing when 123 is next.
	/// The two sets do not overlap, so each point takes at most one branch.
	/// </summary>
	protected void ParseOptionalTypeSpec(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0) return;
		
		CyviNix.SyveVio.WayPointList startPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			startPoints.MoveFrom(wayPoints);
			CyviNix.SyveVio.WayPointList resultPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try {
				wayPoints.CopyFrom(startPoints);
				if (CheckLAToken(wayPoints, 181, 129, 108, 269) )
				{
					AddWayNode(wayPoints, 0);
					ParseOptionalLengthSpec(wayPoints);
					resultPoints.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(startPoints);
				if (CheckLAToken(wayPoints, 123) )
				{
					AddWayNode(wayPoints, 1);
					resultPoints.AddFrom(wayPoints);
				}

				wayPoints.MoveFrom(resultPoints);
				return;
			}
			finally {
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultPoints);
			}
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(startPoints);
		}
	}
	
	/// <summary>
	/// Token 108 alone, or a type keyword, 129, 181 or 269, followed by optional brackets; 108 is
	/// in the first set only, so the branches do not compete.
	/// </summary>
	protected void ParseOptionalLengthSpec(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0) return;
		
		CyviNix.SyveVio.WayPointList startPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			startPoints.MoveFrom(wayPoints);
			CyviNix.SyveVio.WayPointList resultPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try {
				wayPoints.CopyFrom(startPoints);
				if (CheckLAToken(wayPoints, 108) )
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 108);
					resultPoints.AddFrom(wayPoints);
				}
				
				wayPoints.CopyFrom(startPoints);
				if (CheckLAToken(wayPoints, 181, 129, 269) )
				{
					AddWayNode(wayPoints, 1);
					ParseTypeKeyword(wayPoints);
					ParseOptionalBrackets(wayPoints);
					resultPoints.AddFrom(wayPoints);
				}

				wayPoints.MoveFrom(resultPoints);
				return;
			}
			finally {
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultPoints);
			}
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(startPoints);
		}
	}
	
	/// <summary>
	/// Exactly one of the tokens 129, 181 or 269, each as a single-token alternative that records
	/// its own node number from 0 to 2.
	/// </summary>
	protected void ParseTypeKeyword(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0) return;
		
		CyviNix.SyveVio.WayPointList startPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			startPoints.MoveFrom(wayPoints);
			CyviNix.SyveVio.WayPointList resultPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try {
				wayPoints.CopyFrom(startPoints);
				if (CheckLAToken(wayPoints, 129) )
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 129);
					resultPoints.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(startPoints);
				if (CheckLAToken(wayPoints, 181) )
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 181);
					resultPoints.AddFrom(wayPoints);
				}

				wayPoints.CopyFrom(startPoints);
				if (CheckLAToken(wayPoints, 269) )
				{
					AddWayNode(wayPoints, 2);
					Expect(wayPoints, 269);
					resultPoints.AddFrom(wayPoints);
				}

				wayPoints.MoveFrom(resultPoints);
				return;
			}
			finally {
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultPoints);
			}
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(startPoints);
		}
	}
	
	/// <summary>
	/// Optional token 161. The skip copy is marked 0 only when 123 is next, which is the token
	/// ParseBlockStatement expects right after the type spec.
	/// </summary>
	protected void ParseOptionalBrackets(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0) return;
		
		CyviNix.SyveVio.WayPointList skipPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			skipPoints.CopyFrom(wayPoints);
			if (CheckLAToken(skipPoints, 123))
			{
				AddWayNode(skipPoints, 0);
			}
			
			if (CheckLAToken(wayPoints, 161) )
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 161);
			}
			wayPoints.AddFrom(skipPoints);
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipPoints);
		}
	}
	
	/// <summary>
	/// Optional run of HavingItems groups that ends before 154. The skip copy is marked 0 when 154
	/// is next; otherwise the points run HavingItems, and ParseSeparatedList then takes any further
	/// groups.
	/// </summary>
	protected void ParseOptionalSeparatedList(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0) return;
		
		CyviNix.SyveVio.WayPointList skipPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			skipPoints.CopyFrom(wayPoints);
			
			if (CheckLAToken(skipPoints, 154))
			{
				AddWayNode(skipPoints, 0);
			}
			
			if (CheckLAToken(wayPoints, 254, 129, 123, 56, 181, 108, 269) )
			{
				AddWayNode(wayPoints, 1);
				ParseHavingItems(wayPoints);
				ParseSeparatedList(wayPoints);
			}
			wayPoints.AddFrom(skipPoints);
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipPoints);
		}
	}
	
	/// <summary>
	/// Zero or more HavingItems groups, with the exits after each round collected in skipPoints.
	/// Unlike ParseRepeatedItems, the starting copy is marked 0 only when 154 follows.
	/// </summary>
	protected void ParseSeparatedList(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0) return;
		
		CyviNix.SyveVio.WayPointList skipPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			skipPoints.CopyFrom(wayPoints);
			
			if (CheckLAToken(skipPoints, 154))
			{
				AddWayNode(skipPoints, 0);
			}
			
			do
			{
				// Same set as the one that opens ParseOptionalSeparatedList, so each further group
				// can start with any token that could start the first.
				if (CheckLAToken(wayPoints, 254, 129, 123, 56, 181, 108, 269) )
				{
					AddWayNode(wayPoints, 1);
					ParseHavingItems(wayPoints);
					ListAddWithWayNode(skipPoints, wayPoints, 0);
				}
			} while (wayPoints.Count != 0);
			wayPoints.MoveFrom(skipPoints);
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipPoints);
		}
	}
	
	/// <summary>
	/// Optional token 32, the same shape as ParseOptionalQualifier, but its skip set omits 7.
	/// </summary>
	protected void ParseOptionalTerminator(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0) return;
		
		CyviNix.SyveVio.WayPointList skipPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			skipPoints.CopyFrom(wayPoints);
			if (CheckLAToken(skipPoints, 241, 75, 298, 309, 147, 14, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 299, 328, 305, 334, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 341, 357, 295, 330, 316, 331, 300, 246, 302, 333, 244, 247, 21, 5, 214, 324, 23, 308) )
			{
				AddWayNode(skipPoints, 0);
			}
			
			if (CheckLAToken(wayPoints, 32) )
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 32);
			}
			wayPoints.AddFrom(skipPoints);
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipPoints);
		}
	}
	
	/// <summary>
	/// Optional list: a first value followed by further comma items, or nothing, recorded as node 0
	/// on the skip copy.
	/// </summary>
	protected void ParseRepeatedExpressionTail(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0) return;
		
		CyviNix.SyveVio.WayPointList skipPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			skipPoints.CopyFrom(wayPoints);
			AddWayNode(skipPoints, 0);
			if (CheckLAToken(wayPoints, 294, 54, 150, 16, 317, 14, 380, 323, 333, 359, 247, 241, 375, 225, 11, 302, 304, 298, 293, 397, 305, 327, 292, 322, 377, 320, 383, 363, 299, 249, 373, 129, 387, 389, 361, 87, 358, 396, 214, 318, 295, 368, 311, 306, 342, 243, 256, 15, 316, 224, 19, 300, 372, 324, 381, 17, 181, 245, 24, 330, 4, 140, 310, 325, 328, 378, 75, 319, 147, 314, 152, 3, 334, 364, 18, 384, 84, 309, 296, 7, 25, 246, 44, 10, 360, 248, 242, 335, 315, 331, 370, 21, 42, 321, 385, 307, 332, 374, 13, 376, 394, 371, 244, 313, 407, 20, 369, 226, 12, 391, 390, 388, 5, 22, 6, 9, 301, 303, 386, 297, 8, 367, 365, 341, 366, 393, 392, 337, 312, 26, 382, 379, 357, 362, 326, 124, 23, 329, 2, 308, 119, 336, 339, 395, 291, 281, 282, 176) )
			{
				AddWayNode(wayPoints, 1);
				ParseWayPointValue(wayPoints);
				// Runs on the points left after the first value, so every later item follows it in
				// order.
				ParseCommaSeparatedItems(wayPoints);
			}
			wayPoints.AddFrom(skipPoints);
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipPoints);
		}
	}
	
	/// <summary>
	/// Zero or more repetitions of token 254 followed by a value. Example: with input 254 v 254 v
	/// and then another token, the exits after zero, one and two rounds all end up in skipPoints.
	/// The loop stops once no live points remain.
	/// </summary>
	protected void ParseCommaSeparatedItems(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0) return;
		
		CyviNix.SyveVio.WayPointList skipPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			skipPoints.CopyFrom(wayPoints);
			AddWayNode(skipPoints, 0);
			do
			{
				if (CheckLAToken(wayPoints, 254) )
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 254);
					ParseWayPointValue(wayPoints);
					ListAddWithWayNode(skipPoints, wayPoints, 0);
				}
			} while (wayPoints.Count != 0);
			wayPoints.MoveFrom(skipPoints);
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipPoints);
		}
	}
	
	/// <summary>
	/// Same body as ParseCommaSeparatedItems: each round needs token 254 and then a value, and
	/// every round's end point is kept as an exit.
	/// </summary>
	protected void ParseCommaSeparatedNames(CyviNix.SyveVio.WayPointList wayPoints)
	{
		if (wayPoints.Count == 0) return;
		
		CyviNix.SyveVio.WayPointList skipPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
		try {
			skipPoints.CopyFrom(wayPoints);
			AddWayNode(skipPoints, 0);
			do
			{
				if (CheckLAToken(wayPoints, 254) )
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 254);
					ParseWayPointValue(wayPoints);
					ListAddWithWayNode(skipPoints, wayPoints, 0);
				}
			} while (wayPoints.Count != 0);
			wayPoints.MoveFrom(skipPoints);
		}
		finally {
			CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipPoints);
		}
	}
}
}
