/*
 * Advances a set of parse positions through small suffix, choice and repetition rules of the query
 * grammar, rather than a single position. Each rule returns at once on an empty set, borrows
 * scratch lists from WayPointListCache and gives them back in finally blocks. Optional rules keep
 * a copy of the input as the skip path and merge it back after trying the token. Choice rules try
 * every alternative from the same saved input and union what each produces. Repetition rules loop
 * until no position is left, gathering each pass into a saved list, and AddWayNode records which
 * branch a position took.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class QueryGrammarParser : BaseParser
{
	/// <summary>
	/// Optional 307: positions may skip it (branch 0) or consume it (branch 1), and both outcomes
	/// are returned together.
	/// </summary>
	protected void ParseLeadingSeparatorOr307(WayPointList wayPoints)
	{
		// An empty set means no live parse path reaches this rule, so there is nothing to advance.
		if (wayPoints.Count == 0)
			return;
		// Borrowed from the pool; the finally block returns it even if a call below throws.
		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
			// The copy is the skip path and must be taken before the branch below, which advances
			// wayPoints in place.
			savedPoints.CopyFrom(wayPoints);
			// The skip marker is recorded only when 46 or 47 is next, the same two tokens
			// ParseDotThenSlashChoice chooses between; the copy is merged back either way.
			if (CheckLAToken(savedPoints, new int[] { 46, 47 }))
			{
				AddWayNode(savedPoints, 0);
			}
			if (CheckLAToken(wayPoints, new int[] { 307 }))
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 307);
			}
			// Merging puts the skip path beside the consumed path, so the caller continues with
			// both readings.
			wayPoints.AddFrom(savedPoints);
		}
		finally
		{
			WayPointListCache.Put(savedPoints);
		}
	}
	/// <summary>
	/// Choice between 46 (branch 0) and 47 (branch 1); there is no else, so every matching
	/// alternative contributes, not just the first.
	/// </summary>
	protected void ParseDotThenSlashChoice(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
			// The input is parked in savedPoints so each alternative can restart from the same
			// positions.
			savedPoints.MoveFrom(wayPoints);
			WayPointList resultPoints = WayPointListCache.Get();
			try
			{
				// Reset before each alternative, because the previous alternative advanced
				// wayPoints.
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 46 }))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 46);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 47 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 47);
					resultPoints.AddFrom(wayPoints);
				}
				// Only what the alternatives collected in resultPoints is handed back; an
				// alternative whose token is not next adds nothing.
				wayPoints.MoveFrom(resultPoints);
			}
			finally
			{
				// Nested try blocks return resultPoints first, then savedPoints in the outer
				// finally.
				WayPointListCache.Put(resultPoints);
			}
		}
		finally
		{
			WayPointListCache.Put(savedPoints);
		}
	}
	/// <summary>
	/// Optional 231 whose skip marker 0 is added without a lookahead test, unlike the gated skip in
	/// ParseLeadingSeparatorOr307.
	/// </summary>
	protected void ParseSuffix231(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
			savedPoints.CopyFrom(wayPoints);
			AddWayNode(savedPoints, 0);
			if (CheckLAToken(wayPoints, new int[] { 231 }))
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 231);
			}
			// The skip copy joins the positions that consumed 231, giving both outcomes.
			wayPoints.AddFrom(savedPoints);
		}
		finally
		{
			WayPointListCache.Put(savedPoints);
		}
	}
	/// <summary>
	/// Optional group of 254, token 1 and 255, consumed together under branch 1; branch 0 skips the
	/// whole group.
	/// </summary>
	protected void ParseBracketedSuffix254(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
			savedPoints.CopyFrom(wayPoints);
			AddWayNode(savedPoints, 0);
			if (CheckLAToken(wayPoints, new int[] { 254 }))
			{
				AddWayNode(wayPoints, 1);
				// Order matters: each Expect works on the positions left by the one before, so
				// 254, 1 and 255 are taken in sequence.
				Expect(wayPoints, 254);
				Expect(wayPoints, 1);
				Expect(wayPoints, 255);
			}
			wayPoints.AddFrom(savedPoints);
		}
		finally
		{
			WayPointListCache.Put(savedPoints);
		}
	}
	/// <summary>
	/// Six alternatives keyed by 89, 76, 65, 64, 153 and 308, recorded as branches 0 to 5 in that
	/// order.
	/// </summary>
	protected void ParseSixWayOperatorChoice(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
			savedPoints.MoveFrom(wayPoints);
			WayPointList resultPoints = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 89 }))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 89);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 76 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 76);
					// Only the 76 alternative goes on into ParseSuffix163, so it alone may take a
					// trailing 163; the others end at their single token.
					ParseSuffix163(wayPoints);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 65 }))
				{
					AddWayNode(wayPoints, 2);
					Expect(wayPoints, 65);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 64 }))
				{
					AddWayNode(wayPoints, 3);
					Expect(wayPoints, 64);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 153 }))
				{
					AddWayNode(wayPoints, 4);
					Expect(wayPoints, 153);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 308 }))
				{
					AddWayNode(wayPoints, 5);
					Expect(wayPoints, 308);
					resultPoints.AddFrom(wayPoints);
				}
				// The union of all matching alternatives becomes the output.
				wayPoints.MoveFrom(resultPoints);
			}
			finally
			{
				WayPointListCache.Put(resultPoints);
			}
		}
		finally
		{
			WayPointListCache.Put(savedPoints);
		}
	}
	/// <summary>
	/// Same shape as ParseSuffix231: a skip marker with no lookahead test and an optional 163 under
	/// branch 1.
	/// </summary>
	protected void ParseSuffix163(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
			savedPoints.CopyFrom(wayPoints);
			AddWayNode(savedPoints, 0);
			if (CheckLAToken(wayPoints, new int[] { 163 }))
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 163);
			}
			wayPoints.AddFrom(savedPoints);
		}
		finally
		{
			WayPointListCache.Put(savedPoints);
		}
	}
	/// <summary>
	/// Like ParseBracketedSuffix254, but between token 1 and the closing 255 it allows what
	/// ParseTrailingPair255253 accepts.
	/// </summary>
	protected void ParseBracketedSuffixNested(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
			savedPoints.CopyFrom(wayPoints);
			AddWayNode(savedPoints, 0);
			if (CheckLAToken(wayPoints, new int[] { 254 }))
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 254);
				Expect(wayPoints, 1);
				// Runs before Expect(255) because its skip marker is gated on 255 being the next
				// token.
				ParseTrailingPair255253(wayPoints);
				Expect(wayPoints, 255);
			}
			wayPoints.AddFrom(savedPoints);
		}
		finally
		{
			WayPointListCache.Put(savedPoints);
		}
	}
	/// <summary>
	/// Optional 253 followed by token 1 under branch 1; a single occurrence, not a loop.
	/// </summary>
	protected void ParseTrailingPair255253(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
			savedPoints.CopyFrom(wayPoints);
			// The skip marker is recorded only when 255 is next, the token
			// ParseBracketedSuffixNested expects right after this call.
			if (CheckLAToken(savedPoints, new int[] { 255 }))
			{
				AddWayNode(savedPoints, 0);
			}
			if (CheckLAToken(wayPoints, new int[] { 253 }))
			{
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 253);
				Expect(wayPoints, 1);
			}
			// Skip and consumed paths are merged as in the other optional rules.
			wayPoints.AddFrom(savedPoints);
		}
		finally
		{
			WayPointListCache.Put(savedPoints);
		}
	}
	/// <summary>
	/// Two alternatives, 244 as branch 0 and 189 as branch 1, using the same restart-and-union
	/// scheme as ParseDotThenSlashChoice.
	/// </summary>
	protected void ParseDigitOrPairChoice(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
			savedPoints.MoveFrom(wayPoints);
			WayPointList resultPoints = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 244 }))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 244);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 189 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 189);
					resultPoints.AddFrom(wayPoints);
				}
				// With neither token next, no positions are collected for the output.
				wayPoints.MoveFrom(resultPoints);
			}
			finally
			{
				WayPointListCache.Put(resultPoints);
			}
		}
		finally
		{
			WayPointListCache.Put(savedPoints);
		}
	}
	/// <summary>
	/// Zero or more repetitions of 253 followed by ParseIntervalClause; savedPoints gathers the
	/// zero-repeat copy and the positions after each pass.
	/// </summary>
	protected void ParseRepeatingSuffix253(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
			savedPoints.CopyFrom(wayPoints);
			// The zero-repeat marker is recorded only when 255 is next.
			if (CheckLAToken(savedPoints, new int[] { 255 }))
			{
				AddWayNode(savedPoints, 0);
			}
			// There is no other exit: the loop ends only when wayPoints is empty after a pass, and
			// each pass starts from what the previous pass left.
			while (true)
			{
				if (CheckLAToken(wayPoints, new int[] { 253 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 253);
					ParseIntervalClause(wayPoints);
					// The end positions of this repetition are added to savedPoints through
					// ListAddWithWayNode with node 0, while wayPoints carries them into the next
					// pass.
					ListAddWithWayNode(savedPoints, wayPoints, 0);
				}
				if (wayPoints.Count == 0)
					break;
			}
			// The gathered set, not the last pass, becomes the output, so the caller sees every
			// repetition count at once; for example zero, one and two repeats all survive side by
			// side.
			wayPoints.MoveFrom(savedPoints);
		}
		finally
		{
			WayPointListCache.Put(savedPoints);
		}
	}
	/// <summary>
	/// Zero or more items, each being ParseSeparator then 310, where an item may start with any of
	/// the 43 listed tokens.
	/// </summary>
	protected void ParseRepeatingOperandList(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
			savedPoints.CopyFrom(wayPoints);
			// This token list and the one in the loop are identical, so the zero-repeat marker is
			// gated on the same lookahead that starts an item; changing one without the other
			// makes them disagree.
			if (CheckLAToken(savedPoints, new int[] { 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 345, 22, 288, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 147, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 15 }))
			{
				AddWayNode(savedPoints, 0);
			}
			while (true)
			{
				if (CheckLAToken(wayPoints, new int[] { 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 345, 22, 288, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 147, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 15 }))
				{
					AddWayNode(wayPoints, 1);
					// The starting token is not consumed here with Expect; it is left to
					// ParseSeparator, and 310 closes each item.
					ParseSeparator(wayPoints);
					Expect(wayPoints, 310);
					// Each finished item joins savedPoints with way node 0, as in
					// ParseRepeatingSuffix253.
					ListAddWithWayNode(savedPoints, wayPoints, 0);
				}
				if (wayPoints.Count == 0)
					break;
			}
			// The gathered set, including the zero-item copy, replaces the input positions.
			wayPoints.MoveFrom(savedPoints);
		}
		finally
		{
			WayPointListCache.Put(savedPoints);
		}
	}
	/// <summary>
	/// Three alternatives, 129, 181 and 284, recorded as branches 0, 1 and 2.
	/// </summary>
	protected void ParseThreeWayChoice(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
			savedPoints.MoveFrom(wayPoints);
			WayPointList resultPoints = WayPointListCache.Get();
			try
			{
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 129 }))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 129);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 181 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 181);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 284 }))
				{
					AddWayNode(wayPoints, 2);
					Expect(wayPoints, 284);
					resultPoints.AddFrom(wayPoints);
				}
				// Only alternatives whose token was next contribute to the output.
				wayPoints.MoveFrom(resultPoints);
			}
			finally
			{
				WayPointListCache.Put(resultPoints);
			}
		}
		finally
		{
			WayPointListCache.Put(savedPoints);
		}
	}
	/// <summary>
	/// Thirty-three alternatives over the contiguous tokens 311 to 343, with each branch index
	/// equal to the token minus 311; for example 325 is branch 14 and 343 is branch 32.
	/// </summary>
	protected void ParseKeywordOperatorChoice(WayPointList wayPoints)
	{
		if (wayPoints.Count == 0)
			return;
		WayPointList savedPoints = WayPointListCache.Get();
		try
		{
			savedPoints.MoveFrom(wayPoints);
			WayPointList resultPoints = WayPointListCache.Get();
			try
			{
				// Every block restarts from savedPoints, so adding an alternative means another
				// block with the same reset and the next branch index.
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 311 }))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 311);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 312 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 312);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 313 }))
				{
					AddWayNode(wayPoints, 2);
					Expect(wayPoints, 313);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 314 }))
				{
					AddWayNode(wayPoints, 3);
					Expect(wayPoints, 314);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 315 }))
				{
					AddWayNode(wayPoints, 4);
					Expect(wayPoints, 315);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 316 }))
				{
					AddWayNode(wayPoints, 5);
					Expect(wayPoints, 316);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 317 }))
				{
					AddWayNode(wayPoints, 6);
					Expect(wayPoints, 317);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 318 }))
				{
					AddWayNode(wayPoints, 7);
					Expect(wayPoints, 318);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 319 }))
				{
					AddWayNode(wayPoints, 8);
					Expect(wayPoints, 319);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 320 }))
				{
					AddWayNode(wayPoints, 9);
					Expect(wayPoints, 320);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 321 }))
				{
					AddWayNode(wayPoints, 10);
					Expect(wayPoints, 321);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 322 }))
				{
					AddWayNode(wayPoints, 11);
					Expect(wayPoints, 322);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 323 }))
				{
					AddWayNode(wayPoints, 12);
					Expect(wayPoints, 323);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 324 }))
				{
					AddWayNode(wayPoints, 13);
					Expect(wayPoints, 324);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 325 }))
				{
					AddWayNode(wayPoints, 14);
					Expect(wayPoints, 325);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 326 }))
				{
					AddWayNode(wayPoints, 15);
					Expect(wayPoints, 326);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 327 }))
				{
					AddWayNode(wayPoints, 16);
					Expect(wayPoints, 327);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 328 }))
				{
					AddWayNode(wayPoints, 17);
					Expect(wayPoints, 328);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 329 }))
				{
					AddWayNode(wayPoints, 18);
					Expect(wayPoints, 329);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 330 }))
				{
					AddWayNode(wayPoints, 19);
					Expect(wayPoints, 330);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 331 }))
				{
					AddWayNode(wayPoints, 20);
					Expect(wayPoints, 331);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 332 }))
				{
					AddWayNode(wayPoints, 21);
					Expect(wayPoints, 332);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 333 }))
				{
					AddWayNode(wayPoints, 22);
					Expect(wayPoints, 333);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 334 }))
				{
					AddWayNode(wayPoints, 23);
					Expect(wayPoints, 334);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 335 }))
				{
					AddWayNode(wayPoints, 24);
					Expect(wayPoints, 335);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 336 }))
				{
					AddWayNode(wayPoints, 25);
					Expect(wayPoints, 336);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 337 }))
				{
					AddWayNode(wayPoints, 26);
					Expect(wayPoints, 337);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 338 }))
				{
					AddWayNode(wayPoints, 27);
					Expect(wayPoints, 338);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 339 }))
				{
					AddWayNode(wayPoints, 28);
					Expect(wayPoints, 339);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 340 }))
				{
					AddWayNode(wayPoints, 29);
					Expect(wayPoints, 340);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 341 }))
				{
					AddWayNode(wayPoints, 30);
					Expect(wayPoints, 341);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 342 }))
				{
					AddWayNode(wayPoints, 31);
					Expect(wayPoints, 342);
					resultPoints.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(savedPoints);
				if (CheckLAToken(wayPoints, new int[] { 343 }))
				{
					AddWayNode(wayPoints, 32);
					Expect(wayPoints, 343);
					resultPoints.AddFrom(wayPoints);
				}
				// The union of every matching alternative is handed back as the output.
				wayPoints.MoveFrom(resultPoints);
			}
			finally
			{
				WayPointListCache.Put(resultPoints);
			}
		}
		finally
		{
			// Returned last, after the inner finally has already put back resultPoints.
			WayPointListCache.Put(savedPoints);
		}
	}
}
