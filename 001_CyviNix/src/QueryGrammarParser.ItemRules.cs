/*
 * Grammar rules for item-level constructs, in a parser that follows several candidate parse paths
 * at once, carried in a WayPointList. Each method takes the set of live way points, records with
 * AddWayNode which choice each path took, and consumes tokens with Expect. The surviving set is
 * handed back in the same list. A choice between alternatives restores the incoming set before
 * each option and unions the results; an optional part merges a skipped copy with the taken
 * branch; a repetition loops until no path is left. Scratch lists come from WayPointListCache, and
 * every Get here is paired with a Put in a finally block, so they return to the cache even when
 * parsing throws.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class QueryGrammarParser : BaseParser
{
	/// <summary>
	/// Chooses among fifteen alternatives, tagged 0 to 14. Every alternative whose lookahead check
	/// succeeds is followed, not just the first, so one input can produce paths through several
	/// alternatives. For example, alternatives 0 and 4 both start on token 254 and are both
	/// explored.
	/// </summary>
	protected void ParseOptionalItemAlternatives(WayPointList ways)
	{
		// An empty set means no path is alive. Returning here borrows no lists and leaves ways
		// empty, so no path continues past this rule.
		if (ways.Count == 0)
			return;

		// br keeps the incoming set for the whole method, and t collects the paths produced by
		// each alternative.
		WayPointList br = WayPointListCache.Get();
		try
		{
			br.MoveFrom(ways);

			WayPointList t = WayPointListCache.Get();
			try
			{
				// ways is reloaded from br before every alternative, so each one starts from the
				// same incoming paths whatever the previous alternative consumed.
				ways.CopyFrom(br);
				if (CheckLAToken(ways, 254))
				{
					AddWayNode(ways, 0);
					Expect(ways, 254);

					ParseSimpleTerm(ways);

					Expect(ways, 255);

					// AddFrom adds to t rather than replacing it, so paths from earlier
					// alternatives are kept.
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				// The lookahead lists of alternatives 1, 2 and 3 share many tokens (345 is in all
				// three), so a single lookahead can send paths into all three.
				if (CheckLAToken(ways, 345, 16, 288, 320, 23, 245, 335, 347, 316, 147, 287, 18, 289, 152, 25, 344, 1, 342, 341, 327, 332, 323, 14, 285, 124, 26, 247, 11, 339, 314, 87, 312, 324, 349, 17, 244, 331, 321, 343, 248, 330, 337, 246, 326, 328, 19, 2, 292, 318, 7, 3, 311, 176, 309, 214, 243, 242, 340, 329, 6, 291, 325, 241, 12, 15, 346, 290, 338, 4, 75, 336, 13, 5, 21, 313, 322, 24, 348, 350, 286, 315, 22, 317, 293, 319, 333, 351, 334))
				{
					AddWayNode(ways, 1);
					ParseExponent(ways);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				if (CheckLAToken(ways, 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 345, 22, 288, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 310, 147, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 15))
				{
					AddWayNode(ways, 2);
					ParseConcatenation(ways);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				if (CheckLAToken(ways, 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 345, 22, 288, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 147, 284, 129, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 181, 15))
				{
					AddWayNode(ways, 3);
					ParseParenthesizedList(ways);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				if (CheckLAToken(ways, 254))
				{
					AddWayNode(ways, 4);
					Expect(ways, 254);

					ParseWhereClause(ways);

					Expect(ways, 255);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				if (CheckLAToken(ways, 361))
				{
					AddWayNode(ways, 5);
					ParseExistsClause(ways);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				if (CheckLAToken(ways, 44))
				{
					AddWayNode(ways, 6);
					ParseInClause(ways);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				if (CheckLAToken(ways, 309))
				{
					AddWayNode(ways, 7);
					ParseSubqueryClause(ways);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				if (CheckLAToken(ways, 12))
				{
					AddWayNode(ways, 8);
					ParseFromItems(ways);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				if (CheckLAToken(ways, 54))
				{
					AddWayNode(ways, 9);
					ParseGroupItems(ways);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				if (CheckLAToken(ways, 284))
				{
					AddWayNode(ways, 10);
					ParseIntoItems(ways);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				if (CheckLAToken(ways, 119))
				{
					AddWayNode(ways, 11);
					ParseOrderTerms(ways);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				// Alternatives 12 to 14 each consume a single token and nothing more.
				if (CheckLAToken(ways, 8))
				{
					AddWayNode(ways, 12);
					Expect(ways, 8);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				if (CheckLAToken(ways, 9))
				{
					AddWayNode(ways, 13);
					Expect(ways, 9);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				if (CheckLAToken(ways, 10))
				{
					AddWayNode(ways, 14);
					Expect(ways, 10);
					t.AddFrom(ways);
				}

				// ways receives the union of all alternatives' results; if no alternative matched,
				// t is empty and that is what ways receives.
				ways.MoveFrom(t);
			}
			finally
			{
				// t's contents have already been moved into ways, so the list can go back to the
				// cache, before br is returned in the outer finally.
				WayPointListCache.Put(t);
			}
		}
		finally
		{
			WayPointListCache.Put(br);
		}
	}

	/// <summary>
	/// Same choice pattern over thirteen alternatives, tagged 0 to 12. Alternatives 7 to 12 each
	/// consume one token and then an optional part that may match nothing.
	/// </summary>
	protected void ParseItemAlternatives(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		WayPointList br = WayPointListCache.Get();
		try
		{
			br.MoveFrom(ways);

			WayPointList t = WayPointListCache.Get();
			try
			{
				ways.CopyFrom(br);
				if (CheckLAToken(ways, 1))
				{
					AddWayNode(ways, 0);
					Expect(ways, 1);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				if (CheckLAToken(ways, 2))
				{
					AddWayNode(ways, 1);
					Expect(ways, 2);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				if (CheckLAToken(ways, 152))
				{
					AddWayNode(ways, 2);
					Expect(ways, 152);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				// This list matches the one guarding ParseConcatenation except that token 7
				// appears in place of token 310.
				if (CheckLAToken(ways, 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 345, 22, 288, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 7, 147, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 15))
				{
					AddWayNode(ways, 3);
					ParseIntervalClause(ways);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				if (CheckLAToken(ways, 6))
				{
					AddWayNode(ways, 4);
					Expect(ways, 6);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				if (CheckLAToken(ways, 3))
				{
					AddWayNode(ways, 5);
					Expect(ways, 3);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				// All of alternative 6's tokens lie between 311 and 343, and none of them appears
				// in any other alternative of this method.
				if (CheckLAToken(ways, 323, 320, 311, 325, 338, 315, 342, 314, 326, 343, 327, 312, 331, 333, 335, 332, 341, 319, 336, 322, 329, 337, 324, 313, 321, 316, 334, 318, 317, 339, 328, 330, 340))
				{
					AddWayNode(ways, 6);
					ParseValuesClause(ways);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				if (CheckLAToken(ways, 346))
				{
					AddWayNode(ways, 7);
					Expect(ways, 346);

					ParseOptionalParenthesizedArgs(ways);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				if (CheckLAToken(ways, 347))
				{
					AddWayNode(ways, 8);
					Expect(ways, 347);

					ParseOptionalParenthesizedValues(ways);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				if (CheckLAToken(ways, 348))
				{
					AddWayNode(ways, 9);
					Expect(ways, 348);

					ParseOptionalParenthesizedNames(ways);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				if (CheckLAToken(ways, 349))
				{
					AddWayNode(ways, 10);
					Expect(ways, 349);

					ParseOptionalParenthesizedSet(ways);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				if (CheckLAToken(ways, 350))
				{
					AddWayNode(ways, 11);
					Expect(ways, 350);

					ParseOptionalParenthesizedGroup(ways);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				if (CheckLAToken(ways, 351))
				{
					AddWayNode(ways, 12);
					Expect(ways, 351);

					ParseOptionalParenthesizedExpression(ways);
					t.AddFrom(ways);
				}

				ways.MoveFrom(t);
			}
			finally
			{
				WayPointListCache.Put(t);
			}
		}
		finally
		{
			WayPointListCache.Put(br);
		}
	}

	/// <summary>
	/// Optional part in which the skipped path and the taken path are both kept. The taken branch,
	/// entered on lookahead 254, must read 254 immediately followed by 255.
	/// </summary>
	protected void ParseOptionalParenthesizedArgs(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		WayPointList br = WayPointListCache.Get();
		try
		{
			br.CopyFrom(ways);
			// The skip choice (tag 0) is recorded on the copy without any lookahead test, unlike
			// the optional rules further down, which test a follow set first.
			AddWayNode(br, 0);

			// Only ways goes through the taken branch, tagged 1; br is left as the skipped
			// reading.
			if (CheckLAToken(ways, 254))
			{
				AddWayNode(ways, 1);
				Expect(ways, 254);

				Expect(ways, 255);
			}

			// Merging br back lets the path that skipped the part continue alongside the paths
			// that took it.
			ways.AddFrom(br);
		}
		finally
		{
			WayPointListCache.Put(br);
		}
	}

	/// <summary>
	/// This method and the four after it have the same body as ParseOptionalParenthesizedArgs (skip
	/// tagged 0, or token 254 then 255 tagged 1); editing one leaves the others unchanged.
	/// </summary>
	protected void ParseOptionalParenthesizedValues(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		WayPointList br = WayPointListCache.Get();
		try
		{
			br.CopyFrom(ways);
			AddWayNode(br, 0);

			if (CheckLAToken(ways, 254))
			{
				AddWayNode(ways, 1);
				Expect(ways, 254);

				Expect(ways, 255);
			}

			ways.AddFrom(br);
		}
		finally
		{
			WayPointListCache.Put(br);
		}
	}

	protected void ParseOptionalParenthesizedNames(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		WayPointList br = WayPointListCache.Get();
		try
		{
			br.CopyFrom(ways);
			AddWayNode(br, 0);

			if (CheckLAToken(ways, 254))
			{
				AddWayNode(ways, 1);
				Expect(ways, 254);

				Expect(ways, 255);
			}

			ways.AddFrom(br);
		}
		finally
		{
			WayPointListCache.Put(br);
		}
	}

	protected void ParseOptionalParenthesizedSet(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		WayPointList br = WayPointListCache.Get();
		try
		{
			br.CopyFrom(ways);
			AddWayNode(br, 0);

			if (CheckLAToken(ways, 254))
			{
				AddWayNode(ways, 1);
				Expect(ways, 254);

				Expect(ways, 255);
			}

			ways.AddFrom(br);
		}
		finally
		{
			WayPointListCache.Put(br);
		}
	}

	protected void ParseOptionalParenthesizedGroup(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		WayPointList br = WayPointListCache.Get();
		try
		{
			br.CopyFrom(ways);
			AddWayNode(br, 0);

			if (CheckLAToken(ways, 254))
			{
				AddWayNode(ways, 1);
				Expect(ways, 254);

				Expect(ways, 255);
			}

			ways.AddFrom(br);
		}
		finally
		{
			WayPointListCache.Put(br);
		}
	}

	protected void ParseOptionalParenthesizedExpression(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		WayPointList br = WayPointListCache.Get();
		try
		{
			br.CopyFrom(ways);
			AddWayNode(br, 0);

			if (CheckLAToken(ways, 254))
			{
				AddWayNode(ways, 1);
				Expect(ways, 254);

				Expect(ways, 255);
			}

			ways.AddFrom(br);
		}
		finally
		{
			WayPointListCache.Put(br);
		}
	}

	/// <summary>
	/// Optional part guarded by lookahead on both sides. The taken path (tag 1) reads a nested
	/// term, a separator and a closing token 310.
	/// </summary>
	protected void ParseOptionalAliasAndTerminator(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		WayPointList br = WayPointListCache.Get();
		try
		{
			br.CopyFrom(ways);
			// The skip list is the taken-branch list below without token 310, so a lookahead of
			// 310 is never tagged as a skip here.
			if (CheckLAToken(br, 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 345, 22, 288, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 147, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 15))
			{
				AddWayNode(br, 0);
			}

			if (CheckLAToken(ways, 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 345, 22, 288, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 310, 147, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 15))
			{
				AddWayNode(ways, 1);
				ParseOptionalNestedTerm(ways);
				ParseSeparator(ways);
				Expect(ways, 310);
			}

			// Both the skip copy and the taken paths are handed back to the caller in ways.
			ways.AddFrom(br);
		}
		finally
		{
			WayPointListCache.Put(br);
		}
	}

	/// <summary>
	/// Uses the same two guard lists as ParseOptionalAliasAndTerminator. When taken, it reads an
	/// optional trailing item and then requires token 310.
	/// </summary>
	protected void ParseOptionalNestedTerm(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		WayPointList br = WayPointListCache.Get();
		try
		{
			br.CopyFrom(ways);
			if (CheckLAToken(br, 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 345, 22, 288, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 147, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 15))
			{
				AddWayNode(br, 0);
			}

			if (CheckLAToken(ways, 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 345, 22, 288, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 310, 147, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 15))
			{
				AddWayNode(ways, 1);
				ParseOptionalTrailingItem(ways);
				Expect(ways, 310);
			}

			ways.AddFrom(br);
		}
		finally
		{
			WayPointListCache.Put(br);
		}
	}

	/// <summary>
	/// Two-way choice made just before a token 310. Alternative 0 reads a separator, while
	/// alternative 1 fires on lookahead 310 and consumes nothing. The 310 is left for the caller's
	/// Expect, as in ParseOptionalNestedTerm.
	/// </summary>
	protected void ParseOptionalTrailingItem(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		WayPointList br = WayPointListCache.Get();
		try
		{
			br.MoveFrom(ways);

			WayPointList t = WayPointListCache.Get();
			try
			{
				ways.CopyFrom(br);
				if (CheckLAToken(ways, 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 345, 22, 288, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 147, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 15))
				{
					AddWayNode(ways, 0);
					ParseSeparator(ways);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				if (CheckLAToken(ways, 310))
				{
					AddWayNode(ways, 1);
					t.AddFrom(ways);
				}

				ways.MoveFrom(t);
			}
			finally
			{
				WayPointListCache.Put(t);
			}
		}
		finally
		{
			WayPointListCache.Put(br);
		}
	}

	/// <summary>
	/// Two ways to read a token 232, a term, a token 207 and a term: alternative 0 first reads a
	/// leading term and another 232 to 207 group, and alternative 1 starts directly at 232. The
	/// first lookahead list does not contain 232, so the two alternatives never start on the same
	/// token.
	/// </summary>
	protected void ParseQualifiedOperatorClause(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		WayPointList br = WayPointListCache.Get();
		try
		{
			br.MoveFrom(ways);

			WayPointList t = WayPointListCache.Get();
			try
			{
				ways.CopyFrom(br);
				if (CheckLAToken(ways, 345, 16, 288, 320, 23, 245, 335, 12, 347, 316, 147, 287, 181, 18, 289, 152, 25, 344, 1, 342, 341, 327, 332, 284, 361, 323, 14, 285, 124, 26, 247, 11, 254, 3, 150, 314, 87, 8, 312, 324, 349, 17, 244, 331, 321, 343, 248, 330, 337, 10, 246, 326, 328, 19, 2, 292, 318, 7, 274, 311, 176, 309, 214, 84, 243, 242, 340, 44, 329, 6, 291, 325, 241, 275, 15, 346, 290, 338, 4, 9, 75, 310, 336, 13, 5, 21, 313, 322, 24, 129, 283, 348, 350, 293, 339, 286, 119, 315, 22, 317, 319, 333, 54, 351, 334))
				{
					AddWayNode(ways, 0);
					ParseSimpleTerm(ways);

					Expect(ways, 232);
					ParseSimpleTerm(ways);

					Expect(ways, 207);
					ParseSimpleTerm(ways);

					ParseRepeatedOperatorOperands(ways);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				if (CheckLAToken(ways, 232))
				{
					AddWayNode(ways, 1);
					Expect(ways, 232);
					ParseSimpleTerm(ways);

					Expect(ways, 207);
					ParseSimpleTerm(ways);

					// Both alternatives end in a repetition of further 232 to 207 groups, and the
					// two repetition methods have identical bodies.
					ParseRepeatedOperatorOperandsTail(ways);
					t.AddFrom(ways);
				}

				ways.MoveFrom(t);
			}
			finally
			{
				WayPointListCache.Put(t);
			}
		}
		finally
		{
			WayPointListCache.Put(br);
		}
	}

	/// <summary>
	/// Zero or more further groups, each token 232, a term, token 207 and a term. br gathers the
	/// exit paths: one before the loop, tagged 0 when the next token is 294 or 80, and one after
	/// each completed group.
	/// </summary>
	protected void ParseRepeatedOperatorOperands(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		WayPointList br = WayPointListCache.Get();
		try
		{
			br.CopyFrom(ways);
			if (CheckLAToken(br, 294, 80))
			{
				AddWayNode(br, 0);
			}

			// The loop exits only when ways becomes empty. Paths still live after a group are
			// tried for another group, so ending the loop depends on the lookahead check and
			// Expect removing paths that cannot continue.
			do
			{
				if (CheckLAToken(ways, 232))
				{
					AddWayNode(ways, 1);
					Expect(ways, 232);
					ParseSimpleTerm(ways);

					Expect(ways, 207);
					ParseSimpleTerm(ways);
					// Each path that finished a group is added to br with exit tag 0. With two
					// groups in a row, br holds the exit after the first group and the exit after
					// the second, so both lengths remain possible results.
					ListAddWithWayNode(br, ways, 0);
				}
			} while (ways.Count != 0);

			// The gathered exit paths become the result of the repetition.
			ways.MoveFrom(br);
		}
		finally
		{
			WayPointListCache.Put(br);
		}
	}

	/// <summary>
	/// Same body as ParseRepeatedOperatorOperands; it is used after the alternative that begins
	/// directly at token 232.
	/// </summary>
	protected void ParseRepeatedOperatorOperandsTail(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		WayPointList br = WayPointListCache.Get();
		try
		{
			br.CopyFrom(ways);
			if (CheckLAToken(br, 294, 80))
			{
				AddWayNode(br, 0);
			}

			do
			{
				if (CheckLAToken(ways, 232))
				{
					AddWayNode(ways, 1);
					Expect(ways, 232);
					ParseSimpleTerm(ways);

					Expect(ways, 207);
					ParseSimpleTerm(ways);
					ListAddWithWayNode(br, ways, 0);
				}
			} while (ways.Count != 0);

			ways.MoveFrom(br);
		}
		finally
		{
			WayPointListCache.Put(br);
		}
	}

	/// <summary>
	/// Optional token 80 followed by a term.
	/// </summary>
	protected void ParseOptionalSignedSuffix(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		WayPointList br = WayPointListCache.Get();
		try
		{
			br.CopyFrom(ways);
			// The skip path is tagged only when the next token is 294, so lookahead 80 is never
			// tagged as a skip.
			if (CheckLAToken(br, 294))
			{
				AddWayNode(br, 0);
			}

			if (CheckLAToken(ways, 80))
			{
				AddWayNode(ways, 1);
				Expect(ways, 80);
				ParseSimpleTerm(ways);
			}

			ways.AddFrom(br);
		}
		finally
		{
			WayPointListCache.Put(br);
		}
	}

	/// <summary>
	/// Optional single token 73. The skip guard uses the same long list that guards the first
	/// alternative of ParseQualifiedOperatorClause, and that list does not include 73.
	/// </summary>
	protected void ParseOptionalKeywordSuffix(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		WayPointList br = WayPointListCache.Get();
		try
		{
			br.CopyFrom(ways);
			if (CheckLAToken(br, 345, 16, 288, 320, 23, 245, 335, 12, 347, 316, 147, 287, 181, 18, 289, 152, 25, 344, 1, 342, 341, 327, 332, 284, 361, 323, 14, 285, 124, 26, 247, 11, 254, 3, 150, 314, 87, 8, 312, 324, 349, 17, 244, 331, 321, 343, 248, 330, 337, 10, 246, 326, 328, 19, 2, 292, 318, 7, 274, 311, 176, 309, 214, 84, 243, 242, 340, 44, 329, 6, 291, 325, 241, 275, 15, 346, 290, 338, 4, 9, 75, 310, 336, 13, 5, 21, 313, 322, 24, 129, 283, 348, 350, 293, 339, 286, 119, 315, 22, 317, 319, 333, 54, 351, 334))
			{
				AddWayNode(br, 0);
			}

			if (CheckLAToken(ways, 73))
			{
				AddWayNode(ways, 1);
				Expect(ways, 73);
			}

			ways.AddFrom(br);
		}
		finally
		{
			WayPointListCache.Put(br);
		}
	}

	/// <summary>
	/// Two alternatives: alternative 0 matches nothing when the next token is 255, and alternative
	/// 1 reads clause items followed by two optional prefixes.
	/// </summary>
	protected void ParseAlternativeClauseList(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		WayPointList br = WayPointListCache.Get();
		try
		{
			br.MoveFrom(ways);
			WayPointList t = WayPointListCache.Get();
			try
			{
				ways.CopyFrom(br);
				if (CheckLAToken(ways, 255))
				{
					AddWayNode(ways, 0);
					t.AddFrom(ways);
				}

				ways.CopyFrom(br);
				// Token 255 starts both alternatives, so on 255 the empty reading and the longer
				// reading are both kept.
				if (CheckLAToken(ways, 159, 255, 188, 253))
				{
					AddWayNode(ways, 1);
					ParseRepeatedClauseItems(ways);
					ParseOptionalLeadingPrefix(ways);
					ParseOptionalTrailingPrefix(ways);
					t.AddFrom(ways);
				}

				ways.MoveFrom(t);
			}
			finally
			{
				WayPointListCache.Put(t);
			}
		}
		finally
		{
			WayPointListCache.Put(br);
		}
	}

	/// <summary>
	/// Zero or more items, each a token 253 followed by a term. Exits are tagged 0 before the loop
	/// when the next token is 255, 188 or 159, and again after each item.
	/// </summary>
	protected void ParseRepeatedClauseItems(WayPointList ways)
	{
		if (ways.Count == 0)
			return;

		WayPointList br = WayPointListCache.Get();
		try
		{
			br.CopyFrom(ways);
			if (CheckLAToken(br, 255, 188, 159))
			{
				AddWayNode(br, 0);
			}

			do
			{
				// As in the other repetitions, the loop runs until ways is empty, and every
				// completed item adds an exit path to br.
				if (CheckLAToken(ways, 253))
				{
					AddWayNode(ways, 1);
					Expect(ways, 253);
					ParseSimpleTerm(ways);
					ListAddWithWayNode(br, ways, 0);
				}
			} while (ways.Count != 0);

			ways.MoveFrom(br);
		}
		finally
		{
			WayPointListCache.Put(br);
		}
	}
}
