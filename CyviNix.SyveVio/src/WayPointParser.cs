/*
 * Builds a backtracking parser for a query language in which each rule takes a WayPointList of
 * live parse states and leaves in it the states that survive the rule, plus a record of which
 * branch each one took. Leaf rules either make a token optional, by merging a branch that skipped
 * it back into the list, or try every alternative from the same starting states and gather all the
 * results. Each temporary list comes from WayPointListCache and goes back to it in a finally
 * block. The public Parse and Way methods chain these rules in a fixed order, starting from
 * ParseSelectStatement, with expression precedence running from OR down to signed terms.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser : BaseParser
{

	/// <summary>
	/// Makes token 231 optional: the states come back both with and without the token consumed, so
	/// every later rule sees both paths.
	/// </summary>
	protected void ParseOptionalTrailingTerminator(WayPointList a)
	{

		// An empty list means no parse state is still alive, so there is nothing to extend, and
		// returning keeps the dead result empty.
		if (a.Count == 0)
		{
			return;
		}

		// The scratch list is borrowed from a pool and must go back through Put on every exit,
		// including an exception, which the finally block ensures.
		WayPointList c = WayPointListCache.Get();
		try
		{
			// The copy taken before any token is consumed becomes the skip branch, tagged with
			// node 0, while a itself is tagged with node 1 only if it takes the token.
			c.CopyFrom(a);
			AddWayNode(c, 0);
			// The lookahead is tested on a, which still holds the incoming states, so the skip
			// branch is not affected by this test.
			if (CheckLAToken(a, new int[]{231}))
			{
				AddWayNode(a, 1);
				Expect(a, 231);
			}
			// Merges the skip branch back in, so after the call a holds the states from both
			// choices.
			a.AddFrom(c);
		}
		finally
		{
			WayPointListCache.Put(c);
		}
	}

	/// <summary>
	/// Same steps as ParseOptionalTrailingTerminator, including the same token 231 and the same
	/// node numbers.
	/// </summary>
	protected void ParseOptionalTrailingSeparator(WayPointList a)
	{

		if (a.Count == 0)
		{
			return;
		}

		WayPointList c = WayPointListCache.Get();
		try
		{
			c.CopyFrom(a);
			AddWayNode(c, 0);
			if (CheckLAToken(a, new int[]{231}))
			{
				AddWayNode(a, 1);
				Expect(a, 231);
			}
			a.AddFrom(c);
		}
		finally
		{
			WayPointListCache.Put(c);
		}
	}

	/// <summary>
	/// A third copy of the optional token-231 rule, with the same result.
	/// </summary>
	protected void ParseOptionalTrailingDelimiter(WayPointList a)
	{

		if (a.Count == 0)
		{
			return;
		}

		WayPointList c = WayPointListCache.Get();
		try
		{
			c.CopyFrom(a);
			AddWayNode(c, 0);
			if (CheckLAToken(a, new int[]{231}))
			{
				AddWayNode(a, 1);
				Expect(a, 231);
			}
			a.AddFrom(c);
		}
		finally
		{
			WayPointListCache.Put(c);
		}
	}

	/// <summary>
	/// Optional group: once SymLParen is seen, token 2 and SymRParen become mandatory through
	/// Expect, while the node-0 copy still offers the path without the group.
	/// </summary>
	protected void ParseBracketedLiteralGroup(WayPointList a)
	{

		if (a.Count == 0)
		{
			return;
		}

		WayPointList c = WayPointListCache.Get();
		try
		{
			c.CopyFrom(a);
			AddWayNode(c, 0);
			if (CheckLAToken(a, new int[]{SymLParen}))
			{
				AddWayNode(a, 1);
				Expect(a, SymLParen);
				Expect(a, 2);
				Expect(a, SymRParen);
			}
			a.AddFrom(c);
		}
		finally
		{
			WayPointListCache.Put(c);
		}
	}

	/// <summary>
	/// Choice among tokens 74, 73 and 156. Each branch starts from the same snapshot, and the
	/// results of every branch that passes its lookahead are gathered, so more than one can
	/// survive.
	/// </summary>
	protected void ParseScaledTypeName(WayPointList a)
	{

		if (a.Count == 0)
		{
			return;
		}

		WayPointList c = WayPointListCache.Get();
		try
		{
			// Moves the incoming states into c, which serves as the fixed snapshot that each
			// alternative is restored from.
			c.MoveFrom(a);
			WayPointList e = WayPointListCache.Get();
			try
			{
				// Restoring a before each branch is needed because a branch's Expect advances a;
				// without it the second branch would start where the first one stopped.
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{74}))
				{
					AddWayNode(a, 0);
					Expect(a, 74);
					// e gathers the results of every branch that matched. Node indices 0, 1 and 2
					// record which one it was.
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{73}))
				{
					AddWayNode(a, 1);
					Expect(a, 73);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{156}))
				{
					AddWayNode(a, 2);
					Expect(a, 156);
					e.AddFrom(a);
				}
				// Hands the gathered results back in a. If no branch matched, e is empty and so is
				// a.
				a.MoveFrom(e);
				return;
			}
			finally
			{
				WayPointListCache.Put(e);
			}
		}
		finally
		{
			WayPointListCache.Put(c);
		}
	}

	/// <summary>
	/// Like ParseBracketedLiteralGroup, except that an optional range suffix may come between token
	/// 2 and SymRParen.
	/// </summary>
	protected void ParseBracketedGroupWithNested(WayPointList a)
	{

		if (a.Count == 0)
		{
			return;
		}

		WayPointList c = WayPointListCache.Get();
		try
		{
			c.CopyFrom(a);
			AddWayNode(c, 0);
			if (CheckLAToken(a, new int[]{SymLParen}))
			{
				AddWayNode(a, 1);
				Expect(a, SymLParen);
				Expect(a, 2);
				ParseOptionalRangeSuffix(a);
				Expect(a, SymRParen);
			}
			a.AddFrom(c);
		}
		finally
		{
			WayPointListCache.Put(c);
		}
	}

	/// <summary>
	/// Optional SymComma followed by token 2. Unlike the other optional rules, the skip branch is
	/// tagged with node 0 only when the next token is SymRParen.
	/// </summary>
	protected void ParseOptionalRangeSuffix(WayPointList a)
	{

		if (a.Count == 0)
		{
			return;
		}

		WayPointList c = WayPointListCache.Get();
		try
		{
			c.CopyFrom(a);
			// The check runs on the copy c, so whether the tag is added depends on the states
			// before any comma is consumed.
			if (CheckLAToken(c, new int[]{SymRParen}))
			{
				AddWayNode(c, 0);
			}
			// If SymComma is ahead, a consumes it and then requires token 2. Otherwise a keeps its
			// states untagged before the merge.
			if (CheckLAToken(a, new int[]{SymComma}))
			{
				AddWayNode(a, 1);
				Expect(a, SymComma);
				Expect(a, 2);
			}
			a.AddFrom(c);
		}
		finally
		{
			WayPointListCache.Put(c);
		}
	}

	/// <summary>
	/// Choice between 209 and 210. If neither matches, the list is left empty, as in
	/// ParseScaledTypeName.
	/// </summary>
	protected void ParseTimeTypeName(WayPointList a)
	{

		if (a.Count == 0)
		{
			return;
		}

		WayPointList c = WayPointListCache.Get();
		try
		{
			c.MoveFrom(a);
			WayPointList e = WayPointListCache.Get();
			try
			{
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{209}))
				{
					AddWayNode(a, 0);
					Expect(a, 209);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{210}))
				{
					AddWayNode(a, 1);
					Expect(a, 210);
					e.AddFrom(a);
				}
				a.MoveFrom(e);
				return;
			}
			finally
			{
				WayPointListCache.Put(e);
			}
		}
		finally
		{
			WayPointListCache.Put(c);
		}
	}

	/// <summary>
	/// Same shape as ParseBracketedLiteralGroup: optional SymLParen, token 2, SymRParen, with node
	/// 0 for the skip path and node 1 for the taken path.
	/// </summary>
	protected void ParseParenthesizedLiteral(WayPointList a)
	{

		if (a.Count == 0)
		{
			return;
		}

		WayPointList c = WayPointListCache.Get();
		try
		{
			c.CopyFrom(a);
			AddWayNode(c, 0);
			if (CheckLAToken(a, new int[]{SymLParen}))
			{
				AddWayNode(a, 1);
				Expect(a, SymLParen);
				Expect(a, 2);
				Expect(a, SymRParen);
			}
			a.AddFrom(c);
		}
		finally
		{
			WayPointListCache.Put(c);
		}
	}

	/// <summary>
	/// Optional three-token run. Once 236 is seen, 209 and 240 must follow in that order, and the
	/// node-0 copy is kept as the path without the run.
	/// </summary>
	protected void ParseOptionalWithTimeZone(WayPointList a)
	{

		if (a.Count == 0)
		{
			return;
		}

		WayPointList c = WayPointListCache.Get();
		try
		{
			c.CopyFrom(a);
			AddWayNode(c, 0);
			if (CheckLAToken(a, new int[]{236}))
			{
				AddWayNode(a, 1);
				Expect(a, 236);
				Expect(a, 209);
				Expect(a, 240);
			}
			a.AddFrom(c);
		}
		finally
		{
			WayPointListCache.Put(c);
		}
	}

	/// <summary>
	/// Two alternatives whose lookahead sets overlap. For example, with 239 next both branches
	/// pass, so e gets the start-to-end reading and the single-field reading, while 190 next passes
	/// only the second.
	/// </summary>
	protected void ParseIntervalQualifier(WayPointList a)
	{

		if (a.Count == 0)
		{
			return;
		}

		WayPointList c = WayPointListCache.Get();
		try
		{
			c.MoveFrom(a);
			WayPointList e = WayPointListCache.Get();
			try
			{
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{146, 116, 144, 239, 71}))
				{
					AddWayNode(a, 0);
					// The first branch needs a start field, then token 213, then an end field, in
					// that order.
					IntervalStartFieldWay(a);
					Expect(a, 213);
					IntervalEndFieldWay(a);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{239, 190, 71, 144, 116, 146}))
				{
					AddWayNode(a, 1);
					// The second branch parses one field; its set adds 190 to those of the first
					// branch.
					IntervalSingleFieldWay(a);
					e.AddFrom(a);
				}
				a.MoveFrom(e);
				return;
			}
			finally
			{
				WayPointListCache.Put(e);
			}
		}
		finally
		{
			WayPointListCache.Put(c);
		}
	}

	/// <summary>
	/// Another copy of the optional SymLParen, token 2, SymRParen group with the same node
	/// numbering.
	/// </summary>
	protected void ParseBracketedGroupC(WayPointList a)
	{

		if (a.Count == 0)
		{
			return;
		}

		WayPointList c = WayPointListCache.Get();
		try
		{
			c.CopyFrom(a);
			AddWayNode(c, 0);
			if (CheckLAToken(a, new int[]{SymLParen}))
			{
				AddWayNode(a, 1);
				Expect(a, SymLParen);
				Expect(a, 2);
				Expect(a, SymRParen);
			}
			a.AddFrom(c);
		}
		finally
		{
			WayPointListCache.Put(c);
		}
	}

	/// <summary>
	/// Alternatives: the shared lookahead set leads to IntervalFieldWay, and 190 leads to a bracketed group. If
	/// neither matches, the list is left empty.
	/// </summary>
	protected void ParseIntervalEndField(WayPointList a)
	{

		if (a.Count == 0)
		{
			return;
		}

		WayPointList c = WayPointListCache.Get();
		try
		{
			c.MoveFrom(a);
			WayPointList e = WayPointListCache.Get();
			try
			{
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{146, 116, 144, 239, 71}))
				{
					AddWayNode(a, 0);
					// Node 0 marks the field branch, and node 1 marks the 190 branch, which is
					// followed by an optional bracketed group.
					IntervalFieldWay(a);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{190}))
				{
					AddWayNode(a, 1);
					Expect(a, 190);
					ParseBracketedGroupD(a);
					e.AddFrom(a);
				}
				a.MoveFrom(e);
				return;
			}
			finally
			{
				WayPointListCache.Put(e);
			}
		}
		finally
		{
			WayPointListCache.Put(c);
		}
	}

	/// <summary>
	/// Optional bracketed group with the same steps as ParseBracketedGroupC.
	/// </summary>
	protected void ParseBracketedGroupD(WayPointList a)
	{

		if (a.Count == 0)
		{
			return;
		}

		WayPointList c = WayPointListCache.Get();
		try
		{
			c.CopyFrom(a);
			AddWayNode(c, 0);
			if (CheckLAToken(a, new int[]{SymLParen}))
			{
				AddWayNode(a, 1);
				Expect(a, SymLParen);
				Expect(a, 2);
				Expect(a, SymRParen);
			}
			a.AddFrom(c);
		}
		finally
		{
			WayPointListCache.Put(c);
		}
	}

	/// <summary>
	/// Like ParseIntervalEndField, but each alternative is followed by its own optional
	/// bracketed group.
	/// </summary>
	protected void ParseIntervalSingleField(WayPointList a)
	{

		if (a.Count == 0)
		{
			return;
		}

		WayPointList c = WayPointListCache.Get();
		try
		{
			c.MoveFrom(a);
			WayPointList e = WayPointListCache.Get();
			try
			{
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{146, 116, 144, 239, 71}))
				{
					AddWayNode(a, 0);
					IntervalFieldWay(a);
					// The field branch may be followed by an optional parenthesized token 2.
					ParseBracketedGroupE(a);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{190}))
				{
					AddWayNode(a, 1);
					Expect(a, 190);
					// The 190 branch allows a bracketed group that can hold a trailing comma part
					// as well.
					ParseBracketedGroupWithNestedB(a);
					e.AddFrom(a);
				}
				a.MoveFrom(e);
				return;
			}
			finally
			{
				WayPointListCache.Put(e);
			}
		}
		finally
		{
			WayPointListCache.Put(c);
		}
	}

	/// <summary>
	/// Optional SymLParen, token 2, SymRParen group, used after a field in
	/// ParseIntervalSingleField.
	/// </summary>
	protected void ParseBracketedGroupE(WayPointList a)
	{

		if (a.Count == 0)
		{
			return;
		}

		WayPointList c = WayPointListCache.Get();
		try
		{
			c.CopyFrom(a);
			AddWayNode(c, 0);
			if (CheckLAToken(a, new int[]{SymLParen}))
			{
				AddWayNode(a, 1);
				Expect(a, SymLParen);
				Expect(a, 2);
				Expect(a, SymRParen);
			}
			a.AddFrom(c);
		}
		finally
		{
			WayPointListCache.Put(c);
		}
	}

	/// <summary>
	/// Mirrors ParseBracketedGroupWithNested but calls the B suffix rule, whose steps are the same.
	/// </summary>
	protected void ParseBracketedGroupWithNestedB(WayPointList a)
	{

		if (a.Count == 0)
		{
			return;
		}

		WayPointList c = WayPointListCache.Get();
		try
		{
			c.CopyFrom(a);
			AddWayNode(c, 0);
			if (CheckLAToken(a, new int[]{SymLParen}))
			{
				AddWayNode(a, 1);
				Expect(a, SymLParen);
				Expect(a, 2);
				ParseOptionalRangeSuffixB(a);
				Expect(a, SymRParen);
			}
			a.AddFrom(c);
		}
		finally
		{
			WayPointListCache.Put(c);
		}
	}

	/// <summary>
	/// Same steps as ParseOptionalRangeSuffix, including the tag on the skip branch only when
	/// SymRParen is ahead.
	/// </summary>
	protected void ParseOptionalRangeSuffixB(WayPointList a)
	{

		if (a.Count == 0)
		{
			return;
		}

		WayPointList c = WayPointListCache.Get();
		try
		{
			c.CopyFrom(a);
			if (CheckLAToken(c, new int[]{SymRParen}))
			{
				AddWayNode(c, 0);
			}
			if (CheckLAToken(a, new int[]{SymComma}))
			{
				AddWayNode(a, 1);
				Expect(a, SymComma);
				Expect(a, 2);
			}
			a.AddFrom(c);
		}
		finally
		{
			WayPointListCache.Put(c);
		}
	}

	/// <summary>
	/// Choice among sixteen single-token alternatives. Node indices 0 to 15 follow the order listed
	/// here, not the token values, so 170 is node 0 and 50 is node 15.
	/// </summary>
	protected void ParseReservedWordChoice(WayPointList a)
	{

		if (a.Count == 0)
		{
			return;
		}

		WayPointList c = WayPointListCache.Get();
		try
		{
			c.MoveFrom(a);
			WayPointList e = WayPointListCache.Get();
			try
			{
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{170}))
				{
					AddWayNode(a, 0);
					Expect(a, 170);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{46}))
				{
					AddWayNode(a, 1);
					Expect(a, 46);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{47}))
				{
					AddWayNode(a, 2);
					Expect(a, 47);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{157}))
				{
					AddWayNode(a, 3);
					Expect(a, 157);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{36}))
				{
					AddWayNode(a, 4);
					Expect(a, 36);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{99}))
				{
					AddWayNode(a, 5);
					Expect(a, 99);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{204}))
				{
					AddWayNode(a, 6);
					Expect(a, 204);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{224}))
				{
					AddWayNode(a, 7);
					Expect(a, 224);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{142}))
				{
					AddWayNode(a, 8);
					Expect(a, 142);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{60}))
				{
					AddWayNode(a, 9);
					Expect(a, 60);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{216}))
				{
					AddWayNode(a, 10);
					Expect(a, 216);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{218}))
				{
					AddWayNode(a, 11);
					Expect(a, 218);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{66}))
				{
					AddWayNode(a, 12);
					Expect(a, 66);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{67}))
				{
					AddWayNode(a, 13);
					Expect(a, 67);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{155}))
				{
					AddWayNode(a, 14);
					Expect(a, 155);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{50}))
				{
					AddWayNode(a, 15);
					Expect(a, 50);
					e.AddFrom(a);
				}
				// Results from every branch that matched are returned together; if none did, a is
				// left empty.
				a.MoveFrom(e);
				return;
			}
			finally
			{
				WayPointListCache.Put(e);
			}
		}
		finally
		{
			WayPointListCache.Put(c);
		}
	}

	/// <summary>
	/// Choice among thirteen single-token alternatives tagged 0 to 12 in listed order; for example
	/// 16 is node 1 and 15 is node 2, because 16 is listed first.
	/// </summary>
	protected void ParseOperatorChoice(WayPointList a)
	{

		if (a.Count == 0)
		{
			return;
		}

		WayPointList c = WayPointListCache.Get();
		try
		{
			c.MoveFrom(a);
			WayPointList e = WayPointListCache.Get();
			try
			{
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{14}))
				{
					AddWayNode(a, 0);
					Expect(a, 14);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{16}))
				{
					AddWayNode(a, 1);
					Expect(a, 16);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{15}))
				{
					AddWayNode(a, 2);
					Expect(a, 15);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{17}))
				{
					AddWayNode(a, 3);
					Expect(a, 17);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{18}))
				{
					AddWayNode(a, 4);
					Expect(a, 18);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{219}))
				{
					AddWayNode(a, 5);
					Expect(a, 219);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{100}))
				{
					AddWayNode(a, 6);
					Expect(a, 100);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{258}))
				{
					AddWayNode(a, 7);
					Expect(a, 258);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{260}))
				{
					AddWayNode(a, 8);
					Expect(a, 260);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{261}))
				{
					AddWayNode(a, 9);
					Expect(a, 261);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{263}))
				{
					AddWayNode(a, 10);
					Expect(a, 263);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{265}))
				{
					AddWayNode(a, 11);
					Expect(a, 265);
					e.AddFrom(a);
				}
				a.CopyFrom(c);
				if (CheckLAToken(a, new int[]{266}))
				{
					AddWayNode(a, 12);
					Expect(a, 266);
					e.AddFrom(a);
				}
				a.MoveFrom(e);
				return;
			}
			finally
			{
				WayPointListCache.Put(e);
			}
		}
		finally
		{
			WayPointListCache.Put(c);
		}
	}

	/// <summary>
	/// Public entry point; it only delegates to SelectStatementWay on the caller's list.
	/// </summary>
	public void ParseSelectStatement(WayPointList a)
	{
		SelectStatementWay(a);
	}

	/// <summary>
	/// The order is fixed: leading semicolon handling, the union chain, the statement-level
	/// order-by, then trailing semicolons.
	/// </summary>
	public void SelectStatementWay(WayPointList a)
	{
		LeadingSemicolonsWay(a);
		ParseUnionChain(a);
		StatementOrderByWay(a);
		TrailingSemicolonsWay(a);
	}

	/// <summary>
	/// A query term followed by its union tail; ParseSubSelectStatement also uses this rule.
	/// </summary>
	public void ParseUnionChain(WayPointList a)
	{
		ParseQueryTerm(a);
		UnionTailWay(a);
	}

	/// <summary>
	/// Tokens 164 and 38 are both required before the first item, and any further items are left to
	/// OrderByTailWay.
	/// </summary>
	public void ParseOrderByClause(WayPointList a)
	{
		Expect(a, 164);
		Expect(a, 38);
		ParseOrderByItem(a);
		OrderByTailWay(a);
	}

	/// <summary>
	/// Shares the union chain with the top-level statement but has no semicolon steps and uses
	/// SubQueryOrderByWay for ordering.
	/// </summary>
	public void ParseSubSelectStatement(WayPointList a)
	{
		ParseUnionChain(a);
		SubQueryOrderByWay(a);
	}

	public void ParseOrderByItem(WayPointList a)
	{
		ParseValueExpression(a);
		SortOrderWay(a);
	}

	public void ParseValueExpression(WayPointList a)
	{
		ValueExpressionWay(a);
	}

	public void ParseQueryTerm(WayPointList a)
	{
		QueryTermWay(a);
	}

	/// <summary>
	/// The select clause is required; the from, where, group-by and having steps follow in that
	/// fixed order.
	/// </summary>
	public void ParseQuerySelect(WayPointList a)
	{
		ParseSelectClause(a);
		OptionalFromWay(a);
		OptionalWhereWay(a);
		OptionalGroupByWay(a);
		OptionalHavingWay(a);
	}

	/// <summary>
	/// Token 192 comes first, then the mode and row-limit steps, then the select list.
	/// </summary>
	public void ParseSelectClause(WayPointList a)
	{
		Expect(a, 192);
		SelectModeWay(a);
		RowLimitWay(a);
		ParseSelectList(a);
	}

	public void ParseFromClause(WayPointList a)
	{
		Expect(a, 107);
		FromSourcesWay(a);
	}

	/// <summary>
	/// Precedence goes from OR to AND to NOT: each level parses the next tighter level, then its
	/// own tail.
	/// </summary>
	public void ParseOrExpression(WayPointList a)
	{
		ParseAndExpression(a);
		OrTailWay(a);
	}

	/// <summary>
	/// Tokens 114 and 38 start the clause; the first grouping expression is required, and more are
	/// left to GroupByTailWay.
	/// </summary>
	public void ParseGroupByClause(WayPointList a)
	{
		Expect(a, 114);
		Expect(a, 38);
		ParseValueExpression(a);
		GroupByTailWay(a);
	}

	public void ParseSelectList(WayPointList a)
	{
		SelectListWay(a);
	}

	public void ParseLiteral(WayPointList a)
	{
		LiteralWay(a);
	}

	public void ParseIdentifier(WayPointList a)
	{
		IdentifierWay(a);
	}

	/// <summary>
	/// Column references, function calls and bracketed expressions all end with the same ParsePath
	/// step.
	/// </summary>
	public void ParseColumnReference(WayPointList a)
	{
		ColumnNameWay(a);
		ParsePath(a);
	}

	/// <summary>
	/// A qualified name followed by the optional alias step.
	/// </summary>
	public void ParseTableReference(WayPointList a)
	{
		ParseQualifiedName(a);
		OptionalAliasWay(a);
	}

	public void ParseQualifiedName(WayPointList a)
	{
		ObjectNameWay(a);
	}

	public void ParseAliasDeclaration(WayPointList a)
	{
		AliasWay(a);
	}

	public void ParseNumericLiteral(WayPointList a)
	{
		NumberWay(a);
	}

	public void ParseFunctionCall(WayPointList a)
	{
		FunctionCallWay(a);
		ParsePath(a);
	}

	public void ParsePath(WayPointList a)
	{
		PathWay(a);
	}

	/// <summary>
	/// A string is a single token 8, consumed through Expect.
	/// </summary>
	public void ParseString(WayPointList a)
	{
		Expect(a, 8);
	}

	/// <summary>
	/// The first expression is required, and the rest come from ExpressionListTailWay.
	/// </summary>
	public void ParseExpressionList(WayPointList a)
	{
		ParseValueExpression(a);
		ExpressionListTailWay(a);
	}

	public void ParseAndExpression(WayPointList a)
	{
		ParseNotExpression(a);
		AndTailWay(a);
	}

	public void ParseNotExpression(WayPointList a)
	{
		NotExpressionWay(a);
	}

	public void ParsePrimaryExpression(WayPointList a)
	{
		PrimaryExpressionWay(a);
	}

	public void ParseIntervalLiteral(WayPointList a)
	{
		IntervalLiteralWay(a);
	}

	/// <summary>
	/// A quantifier, then a subselect that must be wrapped in SymLParen and SymRParen.
	/// </summary>
	public void ParseQuantifiedSubQuery(WayPointList a)
	{
		QuantifierWay(a);
		Expect(a, SymLParen);
		ParseSubSelectStatement(a);
		Expect(a, SymRParen);
	}

	/// <summary>
	/// Arithmetic precedence: a value expression is products joined by the additive tail, and a
	/// product is signed terms joined by the multiplicative tail.
	/// </summary>
	public void ValueExpressionWay(WayPointList a)
	{
		ParseProduct(a);
		AdditiveTailWay(a);
	}

	public void ParseProduct(WayPointList a)
	{
		ParseSigned(a);
		MultiplicativeTailWay(a);
	}

	public void ParseSigned(WayPointList a)
	{
		SignedWay(a);
	}

	public void ParsePredicatePart(WayPointList a)
	{
		PredicatePartWay(a);
	}

	public void ParsePredicate(WayPointList a)
	{
		PredicateWay(a);
	}

	public void ParseBracketedExpression(WayPointList a)
	{
		BracketedExpressionWay(a);
		ParsePath(a);
	}

	/// <summary>
	/// The head step comes before the parentheses, and the contents of the set are parsed between
	/// them.
	/// </summary>
	public void ParseInPredicate(WayPointList a)
	{
		InHeadWay(a);
		Expect(a, SymLParen);
		InSetWay(a);
		Expect(a, SymRParen);
	}

	/// <summary>
	/// Token 41 opens the expression and token 90 closes it, with the branches and the optional
	/// else step between them.
	/// </summary>
	public void ParseCaseFunction(WayPointList a)
	{
		Expect(a, 41);
		CaseBranchesWay(a);
		CaseElseWay(a);
		Expect(a, 90);
	}

	/// <summary>
	/// Required sequence: 42, an opening 244, a term, 28, then DataTypeWay, then the closing 245.
	/// </summary>
	public void ParseCast(WayPointList a)
	{
		Expect(a, 42);
		Expect(a, SymLParen);
		ParseValueExpression(a);
		Expect(a, KwAs);
		DataTypeWay(a);
		Expect(a, SymRParen);
	}
}
}
