/*
 * Recognises grammar pieces over a set of parse positions (a WayPointList) rather than over one
 * cursor: each parse method receives the positions that reached it and leaves in the same list the
 * positions that can exist once its piece is done. Three shapes recur. An optional piece keeps a
 * node-0 copy as the skip path and merges it back after trying the piece. A choice restores the
 * saved positions before each branch and keeps the results of every branch that matched. A repeat
 * gathers the exits after each round. AddWayNode tags a path with the branch index it took,
 * CheckLAToken guards a branch by lookahead token kinds, Expect requires a token, and every
 * temporary list taken from Helpers.WayPointListCache is given back in a finally block.
 */
using CyviNix.SyveVio;

#pragma warning disable 1591

internal partial class QueryParser : BaseParser
{
	/// <summary>
	/// Passes both arguments to BaseParser unchanged.
	/// </summary>
	public QueryParser(BaseScanner scanner, BaseSQLContext context) : base(scanner, context)
	{
	}

	/// <summary>
	/// Optional token 18. way1 holds a copy of the incoming positions, tagged with node 0, as the
	/// path that skips the token, while way is tried on the path that takes it (node 1). The final
	/// AddFrom puts both paths back into way, so a caller sees positions both with and without the
	/// token.
	/// </summary>
	protected void ParseOptionalToken18(WayPointList way)
	{
		// An empty set means no position reached this rule, so there is nothing to extend and no
		// pooled list is taken.
		if (way.Count == 0)
		{
			return;
		}
		// The list is borrowed from a shared pool and returned in the finally block, so it goes
		// back even if a call in the try block throws; way1 must not be used after Put.
		WayPointList way1 = Helpers.WayPointListCache.Get();
		try
		{
			// Copy, not move, because way still needs its positions to try the token.
			way1.CopyFrom(way);
			AddWayNode(way1, 0);
			if (CheckLAToken(way, 18))
			{
				AddWayNode(way, 1);
				Expect(way, 18);
			}
			// Merging last keeps the skip path even when the token check does not pass.
			way.AddFrom(way1);
		}
		finally
		{
			Helpers.WayPointListCache.Put(way1);
		}
	}

	/// <summary>
	/// Optional clause opened by token 19. No Expect consumes 19 here, so ParseSeparatedList is
	/// handed the positions still in front of that token.
	/// </summary>
	protected void ParseOptionalToken19Clause(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList way1 = Helpers.WayPointListCache.Get();
		try
		{
			way1.CopyFrom(way);
			AddWayNode(way1, 0);
			if (CheckLAToken(way, 19))
			{
				AddWayNode(way, 1);
				ParseSeparatedList(way);
			}
			way.AddFrom(way1);
		}
		finally
		{
			Helpers.WayPointListCache.Put(way1);
		}
	}

	/// <summary>
	/// Step for step the same as ParseOptionalToken18; the two are separate methods, so a change to
	/// one leaves the other as it is.
	/// </summary>
	protected void ParseOptionalSecondToken18(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList way1 = Helpers.WayPointListCache.Get();
		try
		{
			way1.CopyFrom(way);
			AddWayNode(way1, 0);
			if (CheckLAToken(way, 18))
			{
				AddWayNode(way, 1);
				Expect(way, 18);
			}
			way.AddFrom(way1);
		}
		finally
		{
			Helpers.WayPointListCache.Put(way1);
		}
	}

	/// <summary>
	/// Zero or more rounds of a group opened by token 24, 25 or 26. way1 starts as the zero-round
	/// exit (node 0), and after each round ListAddWithWayNode adds the positions reached so far, so
	/// every round count is a possible exit. For input allowing two rounds, way1 ends with the
	/// exits after zero, one and two rounds, which MoveFrom hands back in way.
	/// </summary>
	protected void ParseRepeatedTokens24To26(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList way1 = Helpers.WayPointListCache.Get();
		try
		{
			way1.CopyFrom(way);
			AddWayNode(way1, 0);
			// The loop ends only when way is empty, so the calls inside must drain way once no
			// further round can start.
			do
			{
				if (CheckLAToken(way, 24, 25, 26))
				{
					AddWayNode(way, 1);
					// A round is the choice among 24 to 26, then the optional 28/32/27 part, then
					// ParseLeadingKeyword, in that order.
					ParseAlternatives24To26(way);
					ParseOptional28Or32Then27(way);
					ParseLeadingKeyword(way);
					ListAddWithWayNode(way1, way, 0);
				}
			} while (way.Count != 0);
			way.MoveFrom(way1);
		}
		finally
		{
			Helpers.WayPointListCache.Put(way1);
		}
	}

	/// <summary>
	/// Choice among tokens 24, 25 and 26. Every branch restarts way from the same saved positions,
	/// each branch that passes its check adds its result to waypointlist, and node index 0, 1 or 2
	/// records which token was taken.
	/// </summary>
	protected void ParseAlternatives24To26(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList way1 = Helpers.WayPointListCache.Get();
		try
		{
			// The incoming positions are moved out because way is refilled for each branch; what
			// way holds at the end is what MoveFrom takes from waypointlist.
			way1.MoveFrom(way);
			// A second pooled list, returned in its own finally before way1.
			WayPointList waypointlist = Helpers.WayPointListCache.Get();
			try
			{
				way.CopyFrom(way1);
				if (CheckLAToken(way, 24))
				{
					AddWayNode(way, 0);
					Expect(way, 24);
					waypointlist.AddFrom(way);
				}
				way.CopyFrom(way1);
				if (CheckLAToken(way, 25))
				{
					AddWayNode(way, 1);
					Expect(way, 25);
					waypointlist.AddFrom(way);
				}
				way.CopyFrom(way1);
				if (CheckLAToken(way, 26))
				{
					AddWayNode(way, 2);
					Expect(way, 26);
					waypointlist.AddFrom(way);
				}
				way.MoveFrom(waypointlist);
			}
			finally
			{
				Helpers.WayPointListCache.Put(waypointlist);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(way1);
		}
	}

	/// <summary>
	/// Optional token 27. Unlike the other optionals here, the skip path is tagged only when way1's
	/// lookahead is 28 or 32, and that check runs on way1, not on way; the taken path needs token
	/// 27. Both paths are merged into way.
	/// </summary>
	protected void ParseOptional28Or32Then27(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList way1 = Helpers.WayPointListCache.Get();
		try
		{
			way1.CopyFrom(way);
			if (CheckLAToken(way1, 28, 32))
			{
				AddWayNode(way1, 0);
			}
			if (CheckLAToken(way, 27))
			{
				AddWayNode(way, 1);
				Expect(way, 27);
			}
			way.AddFrom(way1);
		}
		finally
		{
			Helpers.WayPointListCache.Put(way1);
		}
	}

	/// <summary>
	/// Zero or more repetitions of token 21 followed by ParseTrailingPart, collected round by round
	/// into way1 in the same way as ParseRepeatedTokens24To26.
	/// </summary>
	protected void ParseRepeatedToken21Clause(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList way1 = Helpers.WayPointListCache.Get();
		try
		{
			way1.CopyFrom(way);
			AddWayNode(way1, 0);
			do
			{
				if (CheckLAToken(way, 21))
				{
					AddWayNode(way, 1);
					Expect(way, 21);
					ParseTrailingPart(way);
					ListAddWithWayNode(way1, way, 0);
				}
			} while (way.Count != 0);
			way.MoveFrom(way1);
		}
		finally
		{
			Helpers.WayPointListCache.Put(way1);
		}
	}

	/// <summary>
	/// Same steps as ParseOptionalToken19Clause.
	/// </summary>
	protected void ParseOptionalTokenNineteenClause(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList way1 = Helpers.WayPointListCache.Get();
		try
		{
			way1.CopyFrom(way);
			AddWayNode(way1, 0);
			if (CheckLAToken(way, 19))
			{
				AddWayNode(way, 1);
				ParseSeparatedList(way);
			}
			way.AddFrom(way1);
		}
		finally
		{
			Helpers.WayPointListCache.Put(way1);
		}
	}

	/// <summary>
	/// Optional group opened by 23 or 22; the guard covers both tokens, and the choice between them
	/// is left to ParseAlternatives22And23.
	/// </summary>
	protected void ParseOptional22Or23Group(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList way1 = Helpers.WayPointListCache.Get();
		try
		{
			way1.CopyFrom(way);
			AddWayNode(way1, 0);
			if (CheckLAToken(way, 23, 22))
			{
				AddWayNode(way, 1);
				ParseAlternatives22And23(way);
			}
			way.AddFrom(way1);
		}
		finally
		{
			Helpers.WayPointListCache.Put(way1);
		}
	}

	/// <summary>
	/// Choice between token 22 (node 0) and token 23 (node 1), each branch starting from the same
	/// saved positions.
	/// </summary>
	protected void ParseAlternatives22And23(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList way1 = Helpers.WayPointListCache.Get();
		try
		{
			way1.MoveFrom(way);
			WayPointList waypointlist = Helpers.WayPointListCache.Get();
			try
			{
				way.CopyFrom(way1);
				if (CheckLAToken(way, 22))
				{
					AddWayNode(way, 0);
					Expect(way, 22);
					waypointlist.AddFrom(way);
				}
				way.CopyFrom(way1);
				if (CheckLAToken(way, 23))
				{
					AddWayNode(way, 1);
					Expect(way, 23);
					waypointlist.AddFrom(way);
				}
				way.MoveFrom(waypointlist);
			}
			finally
			{
				Helpers.WayPointListCache.Put(waypointlist);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(way1);
		}
	}

	/// <summary>
	/// Choice between a block at token 32, whose token is left for ParseOptionalClauses, and a form
	/// that opens with 28, runs ParseItemWithTail and must close with 29.
	/// </summary>
	protected void ParseAlternatives32And28Block(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList way1 = Helpers.WayPointListCache.Get();
		try
		{
			way1.MoveFrom(way);
			WayPointList waypointlist = Helpers.WayPointListCache.Get();
			try
			{
				way.CopyFrom(way1);
				if (CheckLAToken(way, 32))
				{
					AddWayNode(way, 0);
					ParseOptionalClauses(way);
					waypointlist.AddFrom(way);
				}
				way.CopyFrom(way1);
				if (CheckLAToken(way, 28))
				{
					AddWayNode(way, 1);
					Expect(way, 28);
					ParseItemWithTail(way);
					Expect(way, 29);
					waypointlist.AddFrom(way);
				}
				way.MoveFrom(waypointlist);
			}
			finally
			{
				Helpers.WayPointListCache.Put(waypointlist);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(way1);
		}
	}

	/// <summary>
	/// Optional clause at token 39, which ParseTerminatedBlock receives still unconsumed.
	/// </summary>
	protected void ParseOptionalToken39Clause(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList way1 = Helpers.WayPointListCache.Get();
		try
		{
			way1.CopyFrom(way);
			AddWayNode(way1, 0);
			if (CheckLAToken(way, 39))
			{
				AddWayNode(way, 1);
				ParseTerminatedBlock(way);
			}
			way.AddFrom(way1);
		}
		finally
		{
			Helpers.WayPointListCache.Put(way1);
		}
	}

	/// <summary>
	/// Optional token 30 followed by an operand.
	/// </summary>
	protected void ParseOptionalToken30Clause(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList way1 = Helpers.WayPointListCache.Get();
		try
		{
			way1.CopyFrom(way);
			AddWayNode(way1, 0);
			if (CheckLAToken(way, 30))
			{
				AddWayNode(way, 1);
				Expect(way, 30);
				ParseOperand(way);
			}
			way.AddFrom(way1);
		}
		finally
		{
			Helpers.WayPointListCache.Put(way1);
		}
	}

	/// <summary>
	/// Optional clause at token 34, passed on to ParseCommaSeparated with the token still ahead.
	/// </summary>
	protected void ParseOptionalToken34Clause(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList way1 = Helpers.WayPointListCache.Get();
		try
		{
			way1.CopyFrom(way);
			AddWayNode(way1, 0);
			if (CheckLAToken(way, 34))
			{
				AddWayNode(way, 1);
				ParseCommaSeparated(way);
			}
			way.AddFrom(way1);
		}
		finally
		{
			Helpers.WayPointListCache.Put(way1);
		}
	}

	/// <summary>
	/// Optional token 31 followed by an operand; same shape as the token-30 clause.
	/// </summary>
	protected void ParseOptionalToken31Clause(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList way1 = Helpers.WayPointListCache.Get();
		try
		{
			way1.CopyFrom(way);
			AddWayNode(way1, 0);
			if (CheckLAToken(way, 31))
			{
				AddWayNode(way, 1);
				Expect(way, 31);
				ParseOperand(way);
			}
			way.AddFrom(way1);
		}
		finally
		{
			Helpers.WayPointListCache.Put(way1);
		}
	}

	/// <summary>
	/// Three-way choice where branch 0 has no check and consumes nothing, so the incoming positions
	/// always pass through beside any that take 27 (node 1) or 33 (node 2).
	/// </summary>
	protected void ParseAlternatives27And33(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList way1 = Helpers.WayPointListCache.Get();
		try
		{
			way1.MoveFrom(way);
			WayPointList waypointlist = Helpers.WayPointListCache.Get();
			try
			{
				way.CopyFrom(way1);
				AddWayNode(way, 0);
				waypointlist.AddFrom(way);
				way.CopyFrom(way1);
				if (CheckLAToken(way, 27))
				{
					AddWayNode(way, 1);
					Expect(way, 27);
					waypointlist.AddFrom(way);
				}
				way.CopyFrom(way1);
				if (CheckLAToken(way, 33))
				{
					AddWayNode(way, 2);
					Expect(way, 33);
					waypointlist.AddFrom(way);
				}
				way.MoveFrom(waypointlist);
			}
			finally
			{
				Helpers.WayPointListCache.Put(waypointlist);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(way1);
		}
	}

	/// <summary>
	/// Optional item guarded by a fixed set of token kinds; a lookahead in that set opens the path
	/// into ParseAliasedItem, tagged with node 1.
	/// </summary>
	protected void ParseOptionalTokenSetClause(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList way1 = Helpers.WayPointListCache.Get();
		try
		{
			way1.CopyFrom(way);
			AddWayNode(way1, 0);
			if (CheckLAToken(way, 89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 28, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 110, 87))
			{
				AddWayNode(way, 1);
				ParseAliasedItem(way);
			}
			way.AddFrom(way1);
		}
		finally
		{
			Helpers.WayPointListCache.Put(way1);
		}
	}

	/// <summary>
	/// Zero or more rounds of token 40 and a compound operand, with each round count kept as an
	/// exit.
	/// </summary>
	protected void ParseRepeatedToken40Clause(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList way1 = Helpers.WayPointListCache.Get();
		try
		{
			way1.CopyFrom(way);
			AddWayNode(way1, 0);
			do
			{
				if (CheckLAToken(way, 40))
				{
					AddWayNode(way, 1);
					Expect(way, 40);
					ParseCompoundOperand(way);
					ListAddWithWayNode(way1, way, 0);
				}
			} while (way.Count != 0);
			way.MoveFrom(way1);
		}
		finally
		{
			Helpers.WayPointListCache.Put(way1);
		}
	}

	/// <summary>
	/// Same loop as the other token-21 repeats, with ParseSimpleItem after each 21.
	/// </summary>
	protected void ParseRepeatedToken21Variant(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList way1 = Helpers.WayPointListCache.Get();
		try
		{
			way1.CopyFrom(way);
			AddWayNode(way1, 0);
			do
			{
				if (CheckLAToken(way, 21))
				{
					AddWayNode(way, 1);
					Expect(way, 21);
					ParseSimpleItem(way);
					ListAddWithWayNode(way1, way, 0);
				}
			} while (way.Count != 0);
			way.MoveFrom(way1);
		}
		finally
		{
			Helpers.WayPointListCache.Put(way1);
		}
	}

	/// <summary>
	/// Optional list entered only for a lookahead in the large set: one ParseFunctionCall, then any
	/// number of further calls, each preceded by token 21, via ParseRepeatedToken21Tail.
	/// </summary>
	protected void ParseOptionalTokenSetThenList(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList way1 = Helpers.WayPointListCache.Get();
		try
		{
			way1.CopyFrom(way);
			AddWayNode(way1, 0);
			if (CheckLAToken(way, 6, 120, 88, 116, 95, 103, 76, 125, 110, 117, 90, 8, 7, 131, 97, 92, 12, 46, 86, 119, 107, 98, 105, 83, 28, 78, 102, 3, 44, 122, 127, 56, 2, 79, 4, 129, 106, 104, 91, 115, 51, 112, 58, 123, 9, 126, 108, 82, 121, 101, 100, 124, 113, 99, 10, 87, 114, 80, 109, 35, 85, 81, 93, 43, 130, 96, 11, 5, 111, 118, 59, 94, 57, 1, 52, 84, 128, 89))
			{
				AddWayNode(way, 1);
				ParseFunctionCall(way);
				ParseRepeatedToken21Tail(way);
			}
			way.AddFrom(way1);
		}
		finally
		{
			Helpers.WayPointListCache.Put(way1);
		}
	}

	/// <summary>
	/// Repeats token 21 then ParseFunctionCall; way1 begins with the zero-round exit, so a single
	/// call with no tail is accepted.
	/// </summary>
	protected void ParseRepeatedToken21Tail(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList way1 = Helpers.WayPointListCache.Get();
		try
		{
			way1.CopyFrom(way);
			AddWayNode(way1, 0);
			do
			{
				if (CheckLAToken(way, 21))
				{
					AddWayNode(way, 1);
					Expect(way, 21);
					ParseFunctionCall(way);
					ListAddWithWayNode(way1, way, 0);
				}
			} while (way.Count != 0);
			way.MoveFrom(way1);
		}
		finally
		{
			Helpers.WayPointListCache.Put(way1);
		}
	}

	/// <summary>
	/// Four-way choice. Branch 0 is token 35 alone; branches 1 to 3 are guarded by large token sets
	/// that overlap, so one lookahead can send positions down several branches at once, and every
	/// branch's results are kept. Branch 1 needs 36 after ParseLiteralValue, branch 2 needs 37
	/// after ParseQualifiedName, and branch 3 ends in the optional part of
	/// ParseOptionalTokenSetThen38.
	/// </summary>
	protected void ParseAlternativesWithTokenSets(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList way1 = Helpers.WayPointListCache.Get();
		try
		{
			way1.MoveFrom(way);
			WayPointList waypointlist = Helpers.WayPointListCache.Get();
			try
			{
				way.CopyFrom(way1);
				if (CheckLAToken(way, 35))
				{
					AddWayNode(way, 0);
					Expect(way, 35);
					waypointlist.AddFrom(way);
				}
				way.CopyFrom(way1);
				if (CheckLAToken(way, 89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 7, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87))
				{
					AddWayNode(way, 1);
					ParseLiteralValue(way);
					Expect(way, 36);
					ParseSimpleItem(way);
					waypointlist.AddFrom(way);
				}
				way.CopyFrom(way1);
				if (CheckLAToken(way, 89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87))
				{
					AddWayNode(way, 2);
					ParseQualifiedName(way);
					Expect(way, 37);
					waypointlist.AddFrom(way);
				}
				way.CopyFrom(way1);
				if (CheckLAToken(way, 89, 5, 93, 98, 96, 113, 128, 114, 84, 127, 122, 43, 99, 102, 117, 111, 86, 125, 82, 79, 8, 112, 121, 51, 129, 1, 101, 11, 56, 57, 44, 94, 95, 116, 120, 123, 109, 9, 107, 10, 118, 52, 106, 85, 90, 103, 130, 124, 91, 58, 97, 4, 78, 46, 7, 2, 59, 100, 80, 3, 28, 12, 115, 131, 104, 83, 88, 119, 126, 81, 76, 108, 6, 105, 92, 110, 87))
				{
					AddWayNode(way, 3);
					ParseSimpleItem(way);
					ParseOptionalTokenSetThen38(way);
					waypointlist.AddFrom(way);
				}
				way.MoveFrom(waypointlist);
			}
			finally
			{
				Helpers.WayPointListCache.Put(waypointlist);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(way1);
		}
	}

	/// <summary>
	/// Optional tail: an optional token 38, then a literal value. Its guard is the set used for the
	/// ParseLiteralValue branch in ParseAlternativesWithTokenSets plus 38, since the tail may start
	/// with either.
	/// </summary>
	protected void ParseOptionalTokenSetThen38(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList way1 = Helpers.WayPointListCache.Get();
		try
		{
			way1.CopyFrom(way);
			AddWayNode(way1, 0);
			if (CheckLAToken(way, 89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 38, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 7, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87))
			{
				AddWayNode(way, 1);
				ParseOptionalTokenSetThenToken38(way);
				ParseLiteralValue(way);
			}
			way.AddFrom(way1);
		}
		finally
		{
			Helpers.WayPointListCache.Put(way1);
		}
	}

	/// <summary>
	/// Optional token 38. The skip path is tagged only when way1's lookahead is in the
	/// ParseLiteralValue guard set, and ParseLiteralValue is what the caller parses next; the taken
	/// path consumes 38.
	/// </summary>
	protected void ParseOptionalTokenSetThenToken38(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList way1 = Helpers.WayPointListCache.Get();
		try
		{
			way1.CopyFrom(way);
			if (CheckLAToken(way1, 89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 7, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87))
			{
				AddWayNode(way1, 0);
			}
			if (CheckLAToken(way, 38))
			{
				AddWayNode(way, 1);
				Expect(way, 38);
			}
			way.AddFrom(way1);
		}
		finally
		{
			Helpers.WayPointListCache.Put(way1);
		}
	}

	/// <summary>
	/// Choice between ParseTerminalToken, guarded by a token set (node 0), and ParseSemicolonEnd at
	/// token 7 (node 1); the set does not contain 7, so the two branches never share a lookahead.
	/// </summary>
	protected void ParseAlternativesWithToken7(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList way1 = Helpers.WayPointListCache.Get();
		try
		{
			way1.MoveFrom(way);
			WayPointList waypointlist = Helpers.WayPointListCache.Get();
			try
			{
				way.CopyFrom(way1);
				if (CheckLAToken(way, 89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87))
				{
					AddWayNode(way, 0);
					ParseTerminalToken(way);
					waypointlist.AddFrom(way);
				}
				way.CopyFrom(way1);
				if (CheckLAToken(way, 7))
				{
					AddWayNode(way, 1);
					ParseSemicolonEnd(way);
					waypointlist.AddFrom(way);
				}
				way.MoveFrom(waypointlist);
			}
			finally
			{
				Helpers.WayPointListCache.Put(waypointlist);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(way1);
		}
	}

	/// <summary>
	/// Optional ParseSubqueryTerm, then ParseTerminalToken, then token 77. The skip check and the
	/// entry check use the same token set, the one guarding ParseTerminalToken in
	/// ParseAlternativesWithToken7, so a position that can enter is also kept as a skip, and both
	/// paths are merged.
	/// </summary>
	protected void ParseOptionalSetThenExpect77(WayPointList way)
	{
		if (way.Count == 0)
		{
			return;
		}
		WayPointList way1 = Helpers.WayPointListCache.Get();
		try
		{
			way1.CopyFrom(way);
			if (CheckLAToken(way1, 89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87))
			{
				AddWayNode(way1, 0);
			}
			if (CheckLAToken(way, 89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87))
			{
				AddWayNode(way, 1);
				ParseSubqueryTerm(way);
				ParseTerminalToken(way);
				Expect(way, 77);
			}
			way.AddFrom(way1);
		}
		finally
		{
			Helpers.WayPointListCache.Put(way1);
		}
	}
}

#pragma warning restore 1591
