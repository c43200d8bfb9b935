/*
 * Implements part of a recursive-descent grammar that moves a whole set of parse positions, a
 * WayPointList, instead of a single cursor, so input that could be read more than one way is
 * followed along several paths at once. Rules take two shapes. Optional parts copy the incoming
 * positions, try the optional tokens on the original list, then merge the untouched copy back.
 * Choices replay every branch from a saved start and pool whatever positions each branch produces.
 * AddWayNode tags each path with the index of the branch it took, while the public sequence
 * methods pass the same list through sub-rules and Expect calls in grammar order, changing it in
 * place.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

#region Class QueryGrammarParser4
internal partial class QueryGrammarParser4 : BaseParser
{
	/// <summary>
	/// Optional part: afterwards points holds both the positions that consumed 12 then 2 and a copy
	/// of the positions as they arrived. The copy is merged back in every case; the test on 244
	/// only decides whether node 0 is recorded on it.
	/// </summary>
	protected void ParseOptionalAliasSuffix(WayPointList points)
	{
		// With no live positions there is nothing to extend, and returning here also avoids
		// borrowing a list from the cache.
		if (points.Count == 0) return;

		// Scratch list borrowed from the pool; the finally block returns it even when Expect or a
		// nested rule throws.
		WayPointList skipped = WayPointListCache.Get();
		try
		{
			// Snapshot taken before points is advanced, so the skip path starts from the same
			// positions the taken path starts from.
			skipped.CopyFrom(points);

			if (CheckLAToken(skipped, 244))
			{
				AddWayNode(skipped, 0);
			}

			// Node 1 marks the path that takes the suffix; the two Expect calls then consume 12
			// followed by 2 on those same positions.
			if (CheckLAToken(points, 12))
			{
				AddWayNode(points, 1);
				Expect(points, 12);
				Expect(points, 2);
			}

			// Merging the copy after the taken path hands the caller both readings: for input 12 2
			// the list ends up with positions past the 2 and positions still in front of the 12.
			points.AddFrom(skipped);
		}
		finally
		{
			WayPointListCache.Put(skipped);
		}
	}

	/// <summary>
	/// Choice between the single tokens 208 (branch 0) and 209 (branch 1). Both branches are tried
	/// from the same start and their results pooled; if neither token is next, this call adds
	/// nothing to collected.
	/// </summary>
	protected void ParseOptionalSortSuffix(WayPointList points)
	{
		if (points.Count == 0) return;

		// start takes over the incoming positions, and points is then reused as the working list
		// for each branch.
		WayPointList start = WayPointListCache.Get();
		try
		{
			start.MoveFrom(points);

			// Gathers the positions produced by every branch that matched; the nested try makes
			// sure both pooled lists go back on any exit.
			WayPointList collected = WayPointListCache.Get();
			try
			{
				// Reset before each branch, because an earlier branch's Expect has already
				// advanced points.
				points.CopyFrom(start);
				if (CheckLAToken(points, 208))
				{
					AddWayNode(points, 0);
					Expect(points, 208);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 209))
				{
					AddWayNode(points, 1);
					Expect(points, 209);
					collected.AddFrom(points);
				}

				// Hands the pooled results back through points, replacing the working state left
				// by the last branch.
				points.MoveFrom(collected);
			}
			finally
			{
				WayPointListCache.Put(collected);
			}
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// Optional 243 2 244 group. Unlike the alias suffix, the skip copy gets node 0 with no
	/// lookahead test at all.
	/// </summary>
	protected void ParseParenthesizedGroup(WayPointList points)
	{
		if (points.Count == 0) return;

		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(points);

			// Recorded on the copy only, so positions that go on into the group never carry the
			// skip tag.
			AddWayNode(skipped, 0);

			// The group is entered only when 243 is next; otherwise points is left as it arrived,
			// and the tagged copy is still merged in below.
			if (CheckLAToken(points, 243))
			{
				AddWayNode(points, 1);
				Expect(points, 243);
				Expect(points, 2);
				Expect(points, 244);
			}

			points.AddFrom(skipped);
		}
		finally
		{
			WayPointListCache.Put(skipped);
		}
	}

	/// <summary>
	/// Same optional shape as ParseParenthesizedGroup, but the taken path consumes 235, 208 and 239
	/// in that order.
	/// </summary>
	protected void ParseQualifiedNameGroup(WayPointList points)
	{
		if (points.Count == 0) return;

		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(points);

			AddWayNode(skipped, 0);

			if (CheckLAToken(points, 235))
			{
				AddWayNode(points, 1);
				Expect(points, 235);
				Expect(points, 208);
				Expect(points, 239);
			}

			points.AddFrom(skipped);
		}
		finally
		{
			WayPointListCache.Put(skipped);
		}
	}

	/// <summary>
	/// Choice with overlapping lookahead sets: 115, 238, 145, 70 and 143 can start either branch,
	/// while 189 starts only branch 1. For input beginning with 70, both branches run from the same
	/// start and collected keeps the results of each. The ambiguity is therefore carried forward
	/// rather than settled here.
	/// </summary>
	protected void ParseJoinModifierSet(WayPointList points)
	{
		if (points.Count == 0) return;

		WayPointList start = WayPointListCache.Get();
		try
		{
			start.MoveFrom(points);

			WayPointList collected = WayPointListCache.Get();
			try
			{
				points.CopyFrom(start);
				// Branch 0 is a sequence: ParseJoinSequence, token 212, then ParseJoinClause, all
				// applied to the same working positions.
				if (CheckLAToken(points, 115, 238, 145, 70, 143))
				{
					AddWayNode(points, 0);
					ParseJoinSequence(points);
					Expect(points, 212);
					ParseJoinClause(points);
					collected.AddFrom(points);
				}

				// Branch 1 starts again from start even when branch 0 matched, since the branches
				// here do not exclude each other.
				points.CopyFrom(start);
				if (CheckLAToken(points, 70, 238, 143, 115, 189, 145))
				{
					AddWayNode(points, 1);
					ParseUnionClause(points);
					collected.AddFrom(points);
				}

				points.MoveFrom(collected);
			}
			finally
			{
				WayPointListCache.Put(collected);
			}
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// Accepts the same optional 243 2 244 group as ParseParenthesizedGroup; ParseJoinSequence uses
	/// it right after the identifier.
	/// </summary>
	protected void ParseParenthesizedList(WayPointList points)
	{
		if (points.Count == 0) return;

		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(points);

			AddWayNode(skipped, 0);

			if (CheckLAToken(points, 243))
			{
				AddWayNode(points, 1);
				Expect(points, 243);
				Expect(points, 2);
				Expect(points, 244);
			}

			points.AddFrom(skipped);
		}
		finally
		{
			WayPointListCache.Put(skipped);
		}
	}

	/// <summary>
	/// Two-way choice reached from ParseJoinClause: either an identifier through
	/// ParseSimpleIdentifier when 115, 238, 145, 70 or 143 is next, or token 189 followed by an
	/// optional bracketed list. The two token sets share no member.
	/// </summary>
	protected void ParseTableSourceChain(WayPointList points)
	{
		if (points.Count == 0) return;

		WayPointList start = WayPointListCache.Get();
		try
		{
			start.MoveFrom(points);

			WayPointList collected = WayPointListCache.Get();
			try
			{
				points.CopyFrom(start);
				if (CheckLAToken(points, 115, 238, 145, 70, 143))
				{
					AddWayNode(points, 0);
					ParseSimpleIdentifier(points);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 189))
				{
					AddWayNode(points, 1);
					Expect(points, 189);
					// The bracketed list is optional, so 189 by itself already completes branch 1.
					ParseBracketedList(points);
					collected.AddFrom(points);
				}

				points.MoveFrom(collected);
			}
			finally
			{
				WayPointListCache.Put(collected);
			}
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// Same optional 243 2 244 group as ParseParenthesizedGroup, used by branch 1 of
	/// ParseTableSourceChain.
	/// </summary>
	protected void ParseBracketedList(WayPointList points)
	{
		if (points.Count == 0) return;

		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(points);

			AddWayNode(skipped, 0);

			if (CheckLAToken(points, 243))
			{
				AddWayNode(points, 1);
				Expect(points, 243);
				Expect(points, 2);
				Expect(points, 244);
			}

			points.AddFrom(skipped);
		}
		finally
		{
			WayPointListCache.Put(skipped);
		}
	}

	/// <summary>
	/// Reached through ParseUnionClause, with the same lookahead split as ParseTableSourceChain.
	/// Here branch 0 adds an optional bracketed expression after the identifier, and branch 1
	/// follows 189 with ParseBracketedWithValue, whose group can carry an alias tail.
	/// </summary>
	protected void ParseFromTail(WayPointList points)
	{
		if (points.Count == 0) return;

		WayPointList start = WayPointListCache.Get();
		try
		{
			start.MoveFrom(points);

			WayPointList collected = WayPointListCache.Get();
			try
			{
				points.CopyFrom(start);
				if (CheckLAToken(points, 115, 238, 145, 70, 143))
				{
					AddWayNode(points, 0);
					ParseSimpleIdentifier(points);
					ParseBracketedExpression(points);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 189))
				{
					AddWayNode(points, 1);
					Expect(points, 189);
					ParseBracketedWithValue(points);
					collected.AddFrom(points);
				}

				points.MoveFrom(collected);
			}
			finally
			{
				WayPointListCache.Put(collected);
			}
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// Same optional 243 2 244 group as ParseParenthesizedGroup, used after the identifier in
	/// branch 0 of ParseFromTail.
	/// </summary>
	protected void ParseBracketedExpression(WayPointList points)
	{
		if (points.Count == 0) return;

		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(points);

			AddWayNode(skipped, 0);

			if (CheckLAToken(points, 243))
			{
				AddWayNode(points, 1);
				Expect(points, 243);
				Expect(points, 2);
				Expect(points, 244);
			}

			points.AddFrom(skipped);
		}
		finally
		{
			WayPointListCache.Put(skipped);
		}
	}

	/// <summary>
	/// Optional group that, unlike ParseBracketedExpression, allows ParseAliasSuffixTail between
	/// the 2 and the closing 244.
	/// </summary>
	protected void ParseBracketedWithValue(WayPointList points)
	{
		if (points.Count == 0) return;

		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(points);

			AddWayNode(skipped, 0);

			if (CheckLAToken(points, 243))
			{
				AddWayNode(points, 1);
				Expect(points, 243);
				Expect(points, 2);
				// Runs on positions just past the 2. The tail tags its skip copy when 244 is next,
				// which is the very token expected on the following line, so a bare 243 2 244
				// still records node 0 inside the tail.
				ParseAliasSuffixTail(points);
				Expect(points, 244);
			}

			points.AddFrom(skipped);
		}
		finally
		{
			WayPointListCache.Put(skipped);
		}
	}

	/// <summary>
	/// Same body as ParseOptionalAliasSuffix: the copy taken before 12 is always merged back, and
	/// node 0 is recorded on it only when 244 is next.
	/// </summary>
	protected void ParseAliasSuffixTail(WayPointList points)
	{
		if (points.Count == 0) return;

		WayPointList skipped = WayPointListCache.Get();
		try
		{
			skipped.CopyFrom(points);

			if (CheckLAToken(skipped, 244))
			{
				AddWayNode(skipped, 0);
			}

			if (CheckLAToken(points, 12))
			{
				AddWayNode(points, 1);
				Expect(points, 12);
				Expect(points, 2);
			}

			points.AddFrom(skipped);
		}
		finally
		{
			WayPointListCache.Put(skipped);
		}
	}

	/// <summary>
	/// Sixteen single-token branches, numbered 0 to 15 in the order written. A matching position
	/// moves forward by one token and is tagged with its branch index; a start that sees 203, for
	/// example, comes out tagged 6. The indices passed to AddWayNode are written out by hand, so
	/// adding or removing a branch means renumbering the ones after it to keep them distinct.
	/// </summary>
	protected void ParseKeywordAlternatives(WayPointList points)
	{
		if (points.Count == 0) return;

		WayPointList start = WayPointListCache.Get();
		try
		{
			start.MoveFrom(points);

			WayPointList collected = WayPointListCache.Get();
			try
			{
				// Each CopyFrom throws away what the previous branch did to points; only what was
				// added to collected survives.
				points.CopyFrom(start);
				if (CheckLAToken(points, 169))
				{
					AddWayNode(points, 0);
					Expect(points, 169);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 45))
				{
					AddWayNode(points, 1);
					Expect(points, 45);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 46))
				{
					AddWayNode(points, 2);
					Expect(points, 46);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 156))
				{
					AddWayNode(points, 3);
					Expect(points, 156);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 35))
				{
					AddWayNode(points, 4);
					Expect(points, 35);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 98))
				{
					AddWayNode(points, 5);
					Expect(points, 98);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 203))
				{
					AddWayNode(points, 6);
					Expect(points, 203);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 223))
				{
					AddWayNode(points, 7);
					Expect(points, 223);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 141))
				{
					AddWayNode(points, 8);
					Expect(points, 141);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 59))
				{
					AddWayNode(points, 9);
					Expect(points, 59);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 215))
				{
					AddWayNode(points, 10);
					Expect(points, 215);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 217))
				{
					AddWayNode(points, 11);
					Expect(points, 217);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 65))
				{
					AddWayNode(points, 12);
					Expect(points, 65);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 66))
				{
					AddWayNode(points, 13);
					Expect(points, 66);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 154))
				{
					AddWayNode(points, 14);
					Expect(points, 154);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 49))
				{
					AddWayNode(points, 15);
					Expect(points, 49);
					collected.AddFrom(points);
				}

				// If no branch matched, this call added nothing to collected.
				points.MoveFrom(collected);
			}
			finally
			{
				WayPointListCache.Put(collected);
			}
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// Thirteen single-token branches numbered 0 to 12. Indices follow the order in the source, not
	/// token value: token 15 is branch 1 and token 14 is branch 2. Every branch replays from start,
	/// just as in ParseKeywordAlternatives.
	/// </summary>
	protected void ParseOperatorAlternatives(WayPointList points)
	{
		if (points.Count == 0) return;

		WayPointList start = WayPointListCache.Get();
		try
		{
			start.MoveFrom(points);

			WayPointList collected = WayPointListCache.Get();
			try
			{
				points.CopyFrom(start);
				if (CheckLAToken(points, 13))
				{
					AddWayNode(points, 0);
					Expect(points, 13);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 15))
				{
					AddWayNode(points, 1);
					Expect(points, 15);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 14))
				{
					AddWayNode(points, 2);
					Expect(points, 14);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 16))
				{
					AddWayNode(points, 3);
					Expect(points, 16);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 17))
				{
					AddWayNode(points, 4);
					Expect(points, 17);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 218))
				{
					AddWayNode(points, 5);
					Expect(points, 218);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 99))
				{
					AddWayNode(points, 6);
					Expect(points, 99);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 256))
				{
					AddWayNode(points, 7);
					Expect(points, 256);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 255))
				{
					AddWayNode(points, 8);
					Expect(points, 255);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 257))
				{
					AddWayNode(points, 9);
					Expect(points, 257);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 259))
				{
					AddWayNode(points, 10);
					Expect(points, 259);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 261))
				{
					AddWayNode(points, 11);
					Expect(points, 261);
					collected.AddFrom(points);
				}

				points.CopyFrom(start);
				if (CheckLAToken(points, 262))
				{
					AddWayNode(points, 12);
					Expect(points, 262);
					collected.AddFrom(points);
				}

				points.MoveFrom(collected);
			}
			finally
			{
				WayPointListCache.Put(collected);
			}
		}
		finally
		{
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// Public entry point; it passes the caller's list straight to ParseStatementSequence, which
	/// changes that list in place.
	/// </summary>
	public void ParseQuery(WayPointList points)
	{
		ParseStatementSequence(points);
	}

	/// <summary>
	/// Runs four sub-rules in fixed order on one shared list, each consuming from where the
	/// previous one left the positions, so reordering these calls changes the accepted input.
	/// </summary>
	public void ParseStatementSequence(WayPointList points)
	{
		ParseOrChain(points);
		ParseStatementBody(points);
		ParseOptionalPredicateTail(points);
		ParseAndChain(points);
	}

	public void ParseStatementBody(WayPointList points)
	{
		ParseStatementHead(points);
		ParseComparisonChain(points);
	}

	/// <summary>
	/// 163 and 37 are required here with no optional handling, before the expression chain and then
	/// the concatenation chain.
	/// </summary>
	public void ParseListItems(WayPointList points)
	{
		Expect(points, 163);
		Expect(points, 37);
		ParseExpressionChain(points);
		ParseConcatenationChain(points);
	}

	/// <summary>
	/// Reuses ParseStatementBody from ParseStatementSequence, then adds an optional negated
	/// predicate; ParseBetweenClause calls it between 243 and 244.
	/// </summary>
	public void ParseStatementTail(WayPointList points)
	{
		ParseStatementBody(points);
		ParseOptionalNegatedPredicate(points);
	}

	public void ParseExpressionChain(WayPointList points)
	{
		ParseOperand(points);
		ParseOptionalInPredicate(points);
	}

	/// <summary>
	/// One-call alias for ParseAccessPath, shared by the assignment, filter, case-branch,
	/// like-clause and expression rules in this class.
	/// </summary>
	public void ParseOperand(WayPointList points)
	{
		ParseAccessPath(points);
	}

	public void ParseStatementHead(WayPointList points)
	{
		ParseBetweenOrParenthesizedList(points);
	}

	/// <summary>
	/// A required selection list, followed by four further rules run in this fixed order.
	/// </summary>
	public void ParseJoinOrFilter(WayPointList points)
	{
		ParseSelectionList(points);
		ParseOptionalCollateClause(points);
		ParseOptionalEscapeClause(points);
		ParseOptionalIsClause(points);
		ParseOptionalRelationalTail(points);
	}

	/// <summary>
	/// Token 191 must come first, before the null-comparison tail and the terminal section.
	/// </summary>
	public void ParseSelectionList(WayPointList points)
	{
		Expect(points, 191);
		ParseNullComparisonTail(points);
		ParseTerminalSection(points);
	}

	public void ParseKeywordClause(WayPointList points)
	{
		Expect(points, 106);
		ParseOptionalAdditiveSuffix(points);
	}

	public void ParseCompoundTerm(WayPointList points)
	{
		ParseValueExpression(points);
		ParseFunctionArgumentChain(points);
	}

	/// <summary>
	/// Same shape as ParseListItems, but opens with 113 and 37 and continues with an operand and a
	/// concatenation tail.
	/// </summary>
	public void ParseAssignmentList(WayPointList points)
	{
		Expect(points, 113);
		Expect(points, 37);
		ParseOperand(points);
		ParseConcatenationTail(points);
	}

	public void ParseTerminalSection(WayPointList points)
	{
		ParseOptionalSelectList(points);
	}

	public void ParseColumnReference(WayPointList points)
	{
		ParseSelectItemAlternatives(points);
	}

	public void ParseLiteralValue(WayPointList points)
	{
		ParseSelectItemTerm(points);
	}

	public void ParseNumericExpression(WayPointList points)
	{
		ParseOptionalTableAlias(points);
		ParseNameTerm(points);
	}

	public void ParseFunctionCall(WayPointList points)
	{
		ParseIdentifierPrefix(points);
		ParseJoinChain(points);
	}

	public void ParseIdentifierPrefix(WayPointList points)
	{
		ParseTableFactor(points);
	}

	public void ParseUnaryOperator(WayPointList points)
	{
		ParseAccessOrCallTail(points);
	}

	public void ParseComparisonTail(WayPointList points)
	{
		ParseOptionalSignPrefix(points);
		ParseNameTerm(points);
	}

	public void ParseSortKey(WayPointList points)
	{
		ParseUnaryOperandChain(points);
	}

	/// <summary>
	/// Shared ending of ParseNumericExpression, ParseComparisonTail, ParseNestedTerm and
	/// ParseAliasedIdentifier; a change here reaches all four.
	/// </summary>
	public void ParseNameTerm(WayPointList points)
	{
		ParseLiteralOrIdentifierTerm(points);
	}

	/// <summary>
	/// Consumes exactly token 7, the same token ParseRangeClause and ParseBoundedRange expect
	/// before their closing 258.
	/// </summary>
	public void ParseStarToken(WayPointList points)
	{
		Expect(points, 7);
	}

	public void ParseSimpleOperand(WayPointList points)
	{
		ParseOperand(points);
		ParseDotSeparatedNames(points);
	}

	public void ParseValueExpression(WayPointList points)
	{
		ParsePrimaryName(points);
		ParseColonSeparatedNames(points);
	}

	public void ParsePrimaryName(WayPointList points)
	{
		ParseIsOrLikeOperator(points);
	}

	public void ParseTypeName(WayPointList points)
	{
		ParseParenthesizedOrRelationalExpression(points);
	}

	public void ParseIntervalLiteral(WayPointList points)
	{
		ParseComparisonOperator(points);
	}

	/// <summary>
	/// A quantifier keyword, then ParseStatementTail enclosed in 243 and 244.
	/// </summary>
	public void ParseBetweenClause(WayPointList points)
	{
		ParseQuantifierKeyword(points);
		Expect(points, 243);
		ParseStatementTail(points);
		Expect(points, 244);
	}

	/// <summary>
	/// ParseMultiplicativeChain runs inside ParseQualifiedPath, so it finishes before
	/// ParseAdditiveChain is reached.
	/// </summary>
	public void ParseAccessPath(WayPointList points)
	{
		ParseQualifiedPath(points);
		ParseAdditiveChain(points);
	}

	public void ParseQualifiedPath(WayPointList points)
	{
		ParseIdentifierSegment(points);
		ParseMultiplicativeChain(points);
	}

	public void ParseIdentifierSegment(WayPointList points)
	{
		ParseSignedFactor(points);
	}

	public void ParseCastExpression(WayPointList points)
	{
		ParsePrimaryExpression(points);
	}

	public void ParseCaseExpression(WayPointList points)
	{
		ParseLiteral(points);
	}

	public void ParseNestedTerm(WayPointList points)
	{
		ParseNamePrefixLevel4(points);
		ParseNameTerm(points);
	}

	/// <summary>
	/// A prefix rule, then one select item between 243 and 244; ParseRangeWithExpression uses it
	/// between 262 and 258.
	/// </summary>
	public void ParseParenthesizedArgs(WayPointList points)
	{
		ParseParenthesizedArgsPrefix(points);
		Expect(points, 243);
		ParseSelectItem(points);
		Expect(points, 244);
	}

	/// <summary>
	/// Bounded by 40 and 89, with a term sequence and an optional pair in between.
	/// </summary>
	public void ParseFunctionArguments(WayPointList points)
	{
		Expect(points, 40);
		ParseWayTermSequence(points);
		ParseOptionalWayPrefixPair(points);
		Expect(points, 89);
	}

	/// <summary>
	/// 41 and 243, an operand, 27, an optional qualifier, then the closing 244.
	/// </summary>
	public void ParseArgumentsWithFilter(WayPointList points)
	{
		Expect(points, 41);
		Expect(points, 243);
		ParseOperand(points);
		Expect(points, 27);
		ParseOptionalQualifier(points);
		Expect(points, 244);
	}

	public void ParseWindowSpec(WayPointList points)
	{
		ParseLikeClause(points);
	}

	/// <summary>
	/// 203 and 243, two operands separated by 106, an optional tick rule, then 244.
	/// </summary>
	public void ParseCaseWhenBranch(WayPointList points)
	{
		Expect(points, 203);
		Expect(points, 243);
		ParseOperand(points);
		Expect(points, 106);
		ParseOperand(points);
		ParseOptionalWayPrefixTick(points);
		Expect(points, 244);
	}

	/// <summary>
	/// Four range forms follow, and each opens with 254 and closes with 258; they differ only in
	/// what sits between. None of them tests lookahead, so choosing among them happens outside
	/// these methods.
	/// </summary>
	public void ParseRangeClause(WayPointList points)
	{
		Expect(points, 254);
		ParseWayKeywordChoice(points);
		Expect(points, 7);
		Expect(points, 258);
	}

	/// <summary>
	/// Fully fixed sequence: 254, 259, 7, 258.
	/// </summary>
	public void ParseBoundedRange(WayPointList points)
	{
		Expect(points, 254);
		Expect(points, 259);
		Expect(points, 7);
		Expect(points, 258);
	}

	/// <summary>
	/// 261 comes after an optional noun rule and before an operand list.
	/// </summary>
	public void ParseIntervalRange(WayPointList points)
	{
		Expect(points, 254);
		ParseOptionalWayNoun(points);
		Expect(points, 261);
		ParseWayOperandList(points);
		Expect(points, 258);
	}

	public void ParseRangeWithExpression(WayPointList points)
	{
		Expect(points, 254);
		Expect(points, 262);
		ParseParenthesizedArgs(points);
		Expect(points, 258);
	}

	/// <summary>
	/// 98 and 243, the escape operand, 106, an operand, then 244; ParseWindowSpec delegates here.
	/// </summary>
	public void ParseLikeClause(WayPointList points)
	{
		Expect(points, 98);
		Expect(points, 243);
		ParseEscapeClause(points);
		Expect(points, 106);
		ParseOperand(points);
		Expect(points, 244);
	}

	public void ParseEscapeClause(WayPointList points)
	{
		ParseWayComparisonOperand(points);
	}

	public void ParseQuotedIdentifier(WayPointList points)
	{
		ParseWayOperatorRest(points);
	}

	public void ParseBracketIdentifier(WayPointList points)
	{
		ParseWayBooleanLiteral(points);
	}

	/// <summary>
	/// Identifier rule shared by ParseJoinSequence, ParseTableSourceChain and ParseFromTail.
	/// </summary>
	public void ParseSimpleIdentifier(WayPointList points)
	{
		ParseWayRelationalOperator(points);
	}

	public void ParseTableAlias(WayPointList points)
	{
		ParseAliasedIdentifier(points);
	}

	/// <summary>
	/// A repeated-operand rule followed by the shared ParseNameTerm ending; ParseTableAlias
	/// delegates here.
	/// </summary>
	public void ParseAliasedIdentifier(WayPointList points)
	{
		ParseWayRepeatedOperand(points);
		ParseNameTerm(points);
	}

	public void ParseOptionalQualifier(WayPointList points)
	{
		ParseWayPredicate(points);
	}

	/// <summary>
	/// An identifier followed by the optional group; because the group merges its skip copy,
	/// positions holding only the identifier also go on to the 212 that branch 0 of
	/// ParseJoinModifierSet expects next.
	/// </summary>
	public void ParseJoinSequence(WayPointList points)
	{
		ParseSimpleIdentifier(points);
		ParseParenthesizedList(points);
	}

	public void ParseJoinClause(WayPointList points)
	{
		ParseTableSourceChain(points);
	}

	public void ParseUnionClause(WayPointList points)
	{
		ParseFromTail(points);
	}

	/// <summary>
	/// Thin wrapper over the sixteen-way keyword choice.
	/// </summary>
	public void ParseOrderByList(WayPointList points)
	{
		ParseKeywordAlternatives(points);
	}

	/// <summary>
	/// Thin wrapper over the thirteen-way token choice.
	/// </summary>
	public void ParseGroupByList(WayPointList points)
	{
		ParseOperatorAlternatives(points);
	}
}
#endregion
}
