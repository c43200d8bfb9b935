/*
 * Holds grammar rules of two kinds. The waypoint rules take a WayPointList work area and pass that
 * same list, in a fixed order, through Expect calls with token numbers and through other rules, so
 * a rule's steps apply to the list one after another. The optional rules take a snapshot of the
 * list, try each alternative whose lookahead matches, tag the chosen branch with AddWayNode, and
 * merge the results back into the work area. Their scratch lists come from
 * Helpers.WayPointListCache and go back to it in finally blocks. The AST rules consume input with
 * Get, choose paths from GetWayNode().Data, read t.val, and fill SQL statement objects built with
 * the shared SQLContext.
 */
using System;
using System.Linq;

using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser2 : BaseParser
{
	/// <summary>
	/// Tries two one-token alternatives, 258 tagged 0 and 379 tagged 1, from the same starting
	/// positions and gathers the results into a second list before handing them back.
	/// </summary>
	protected void ParseOptionalSetOperators(WayPointList WayPointsWorkArea)
	{
		// An empty work area returns at once and takes no list from the cache.
		if (WayPointsWorkArea.Count == 0) return;

		// WayPointsSafety keeps a snapshot of the incoming positions for the whole method.
		WayPointList WayPointsSafety = Helpers.WayPointListCache.Get();
		try
		{
			WayPointsSafety.MoveFrom(WayPointsWorkArea);

			WayPointList WayPointsBackUp2 = Helpers.WayPointListCache.Get();
			try
			{
				// Each branch starts by resetting the work area from the snapshot. Without this,
				// the 379 branch would test positions the 258 branch had already advanced.
				WayPointsWorkArea.CopyFrom(WayPointsSafety);
				if (CheckLAToken(WayPointsWorkArea, new int[] { 258 }))
				{
					// The branch tag is added before Expect, so the recorded path shows which
					// alternative produced these positions.
					AddWayNode(WayPointsWorkArea, 0);
					Expect(WayPointsWorkArea, 258);
					// Adds this branch's outcome to the gathered list, so both branches can
					// contribute when both lookaheads match.
					WayPointsBackUp2.AddFrom(WayPointsWorkArea);
				}
				WayPointsWorkArea.CopyFrom(WayPointsSafety);
				if (CheckLAToken(WayPointsWorkArea, new int[] { 379 }))
				{
					AddWayNode(WayPointsWorkArea, 1);
					Expect(WayPointsWorkArea, 379);
					WayPointsBackUp2.AddFrom(WayPointsWorkArea);
				}
				// The work area ends up holding only what matching branches added to
				// WayPointsBackUp2. The last branch's own advance is replaced, not kept.
				WayPointsWorkArea.MoveFrom(WayPointsBackUp2);
			}
			finally
			{
				// Because Put sits in finally blocks, a throw from Expect or CheckLAToken still
				// returns both pooled lists. The inner list goes back before the outer one.
				Helpers.WayPointListCache.Put(WayPointsBackUp2);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(WayPointsSafety);
		}
	}

	/// <summary>
	/// Keeps both a skip path tagged 0 and, when lookahead 431 matches, a taken path tagged 1 that
	/// must then match 431 followed by 379.
	/// </summary>
	protected void ParseOptionalOrdering(WayPointList WayPointsWorkArea)
	{
		if (WayPointsWorkArea.Count == 0) return;

		WayPointList WayPointsBackUp1 = Helpers.WayPointListCache.Get();
		try
		{
			// The copy is taken before the work area advances, so it holds the unadvanced
			// positions for the skip path.
			WayPointsBackUp1.CopyFrom(WayPointsWorkArea);
			AddWayNode(WayPointsBackUp1, 0);
			// For example, with lookahead 431 the work area is tagged 1 and advanced over 431 and
			// 379, then gets the tagged-0 copy added. Otherwise the work area stays as it was,
			// plus that copy.
			if (CheckLAToken(WayPointsWorkArea, new int[] { 431 }))
			{
				AddWayNode(WayPointsWorkArea, 1);
				Expect(WayPointsWorkArea, 431);
				Expect(WayPointsWorkArea, 379);
			}
			// Merging the skip copy into the advanced work area lets later rules continue from
			// either alternative.
			WayPointsWorkArea.AddFrom(WayPointsBackUp1);
		}
		finally
		{
			Helpers.WayPointListCache.Put(WayPointsBackUp1);
		}
	}

	public void ParseQueryRoot(WayPointList WayPointsWorkArea)
	{
		ParseQueryBody(WayPointsWorkArea);
	}

	/// <summary>
	/// The five sub-rules run in this order on the same list, so the constructs they stand for must
	/// appear in this sequence.
	/// </summary>
	public void ParseQueryBody(WayPointList WayPointsWorkArea)
	{
		ParseOptionalPrefixList(WayPointsWorkArea);
		ParseOptionalPrefixThenClause(WayPointsWorkArea);
		ParseTableReferenceList(WayPointsWorkArea);
		ParseLeadingNodeWithOptionalEmu(WayPointsWorkArea);
		ParseRepeatedSeparatedList(WayPointsWorkArea);
	}

	/// <summary>
	/// Requires token 479, then an optional keyword term, a grouping clause and a delimited list.
	/// </summary>
	public void ParseParenthesizedClause(WayPointList WayPointsWorkArea)
	{
		Expect(WayPointsWorkArea, 479);
		ParseOptionalKeywordTerm(WayPointsWorkArea);
		ParseGroupingClause(WayPointsWorkArea);
		ParseDelimitedItemList(WayPointsWorkArea);
	}

	public void ParseTableReferenceList(WayPointList WayPointsWorkArea)
	{
		ParseSearchCondition(WayPointsWorkArea);
		ParseRepeatedAlternatives(WayPointsWorkArea);
	}

	public void ParseLimitExpression(WayPointList WayPointsWorkArea)
	{
		Expect(WayPointsWorkArea, 301);
		Expect(WayPointsWorkArea, 56);
		ParseHavingOrWhere(WayPointsWorkArea);
		ParseRepeatedItemsWithEna(WayPointsWorkArea);
	}

	/// <summary>
	/// The 489/490 pair wraps ParseJoinedTables. That rule calls ParseTableReferenceList again, so
	/// table references can nest inside this pair.
	/// </summary>
	public void ParseGroupingClause(WayPointList WayPointsWorkArea)
	{
		ParseExpressionList(WayPointsWorkArea);
		ParseParenthesizedOptional(WayPointsWorkArea);
		Expect(WayPointsWorkArea, 34);
		Expect(WayPointsWorkArea, 489);
		ParseJoinedTables(WayPointsWorkArea);
		Expect(WayPointsWorkArea, 490);
	}

	public void ParseSelectItemsTail(WayPointList WayPointsWorkArea)
	{
		ParseSelectItemList(WayPointsWorkArea);
		ParseRepeatedItemsWithEmx(WayPointsWorkArea);
	}

	public void ParseSelectItemList(WayPointList WayPointsWorkArea)
	{
		ParseExpressionList(WayPointsWorkArea);
	}

	public void ParseExpressionList(WayPointList WayPointsWorkArea)
	{
		ParseSelectorChoice(WayPointsWorkArea);
	}

	public void ParseJoinedTables(WayPointList WayPointsWorkArea)
	{
		ParseTableReferenceList(WayPointsWorkArea);
		ParseLeadingNodeWithOptionalClause(WayPointsWorkArea);
	}

	public void ParseHavingOrWhere(WayPointList WayPointsWorkArea)
	{
		ParseCondition(WayPointsWorkArea);
		ParseOptionalOperatorPair(WayPointsWorkArea);
		ParseOptionalKeywordClause(WayPointsWorkArea);
	}

	/// <summary>
	/// Shared entry point for conditions. ParseBooleanTerm, ParseInTail, ParseFilterClause,
	/// ParseAggregateCall and ParseSubscriptList all reach ParseTermChain through it.
	/// </summary>
	public void ParseCondition(WayPointList WayPointsWorkArea)
	{
		ParseTermChain(WayPointsWorkArea);
	}

	public void ParseSearchCondition(WayPointList WayPointsWorkArea)
	{
		ParseOptionalSignedOrParenthesized(WayPointsWorkArea);
	}

	/// <summary>
	/// Runs the join target, then five optional clauses in a fixed order. Each optional rule may
	/// leave the list unadvanced when its lookahead is absent.
	/// </summary>
	public void ParseFromClauseBody(WayPointList WayPointsWorkArea)
	{
		ParseJoinTarget(WayPointsWorkArea);
		ParseOptionalEngClause(WayPointsWorkArea);
		ParseOptionalEnhClause(WayPointsWorkArea);
		ParseOptionalEniClause(WayPointsWorkArea);
		ParseOptionalEnhAfterKeyword(WayPointsWorkArea);
		ParseOptionalEnhAfterOperator(WayPointsWorkArea);
	}

	public void ParseJoinTarget(WayPointList WayPointsWorkArea)
	{
		ParseDirectionChoice(WayPointsWorkArea);
		ParseOptionalSuffixes(WayPointsWorkArea);
		ParseOptionalGroupClause(WayPointsWorkArea);
		ParseValueExpression(WayPointsWorkArea);
	}

	public void ParseOrderKeyword(WayPointList WayPointsWorkArea)
	{
		Expect(WayPointsWorkArea, 176);
		ParseOptionalExpression(WayPointsWorkArea);
	}

	public void ParseBooleanTerm(WayPointList WayPointsWorkArea)
	{
		ParseCondition(WayPointsWorkArea);
	}

	public void ParseFrameClause(WayPointList WayPointsWorkArea)
	{
		Expect(WayPointsWorkArea, 185);
		Expect(WayPointsWorkArea, 56);
		ParseExpressionOrGroup(WayPointsWorkArea);
	}

	public void ParseValueExpression(WayPointList WayPointsWorkArea)
	{
		ParseSelectListOrEmpty(WayPointsWorkArea);
	}

	public void ParseFunctionCall(WayPointList WayPointsWorkArea)
	{
		ParseAliasedOrDerivedItems(WayPointsWorkArea);
	}

	public void ParseComparisonTail(WayPointList WayPointsWorkArea)
	{
		ParseOptionalColumnAndTerminator(WayPointsWorkArea);
		ParseExpressionList(WayPointsWorkArea);
	}

	public void ParseArithmeticTail(WayPointList WayPointsWorkArea)
	{
		ParseUnaryOperand(WayPointsWorkArea);
		ParseItemList(WayPointsWorkArea);
	}

	public void ParseUnaryOperand(WayPointList WayPointsWorkArea)
	{
		ParseSetOperationsBody(WayPointsWorkArea);
	}

	public void ParseNullOperand(WayPointList WayPointsWorkArea)
	{
		ParseTypedIdentifierList(WayPointsWorkArea);
	}

	public void ParseLikeTail(WayPointList WayPointsWorkArea)
	{
		ParseOptionalClauseEnd(WayPointsWorkArea);
		ParseExpressionList(WayPointsWorkArea);
	}

	public void ParseBetweenTail(WayPointList WayPointsWorkArea)
	{
		ParseOptionalExpressionList(WayPointsWorkArea);
	}

	public void ParseInTail(WayPointList WayPointsWorkArea)
	{
		ParseCondition(WayPointsWorkArea);
		ParseCommaListRepeat(WayPointsWorkArea);
	}

	/// <summary>
	/// Factor chain first, then its tail, so the factor level is parsed inside the term level.
	/// </summary>
	public void ParseTermChain(WayPointList WayPointsWorkArea)
	{
		ParseFactorChain(WayPointsWorkArea);
		ParseTermChainTail(WayPointsWorkArea);
	}

	public void ParseFactorChain(WayPointList WayPointsWorkArea)
	{
		ParsePrimaryOperator(WayPointsWorkArea);
		ParseFactorChainTail(WayPointsWorkArea);
	}

	public void ParsePrimaryOperator(WayPointList WayPointsWorkArea)
	{
		ParsePrimaryOperatorBody(WayPointsWorkArea);
	}

	public void ParseAtom(WayPointList WayPointsWorkArea)
	{
		ParseAtomBody(WayPointsWorkArea);
	}

	public void ParseCaseExpression(WayPointList WayPointsWorkArea)
	{
		ParseCastTarget(WayPointsWorkArea);
		ParseCaseWhenList(WayPointsWorkArea);
		ParseCaseEnd(WayPointsWorkArea);
	}

	public void ParseWhenClause(WayPointList WayPointsWorkArea)
	{
		ParseWhenClauseBody(WayPointsWorkArea);
	}

	/// <summary>
	/// The content between 489 and 490 comes after ParseCaseElsePrefix, which must therefore finish
	/// before 489.
	/// </summary>
	public void ParseCaseElse(WayPointList WayPointsWorkArea)
	{
		ParseCaseElsePrefix(WayPointsWorkArea);
		Expect(WayPointsWorkArea, 489);
		ParseCaseElseContent(WayPointsWorkArea);
		Expect(WayPointsWorkArea, 490);
	}

	public void ParseCastTarget(WayPointList WayPointsWorkArea)
	{
		ParseTypeModifier(WayPointsWorkArea);
		ParseCastTargetTail(WayPointsWorkArea);
	}

	public void ParseDataTypeSpec(WayPointList WayPointsWorkArea)
	{
		ParseDataTypeSpecBody(WayPointsWorkArea);
	}

	public void ParseTypeModifier(WayPointList WayPointsWorkArea)
	{
		ParseTypeModifierBody(WayPointsWorkArea);
	}

	public void ParseIntervalSpec(WayPointList WayPointsWorkArea)
	{
		ParseIntervalSpecBody(WayPointsWorkArea);
	}

	public void ParseCollateClause(WayPointList WayPointsWorkArea)
	{
		ParseCollateClauseBody(WayPointsWorkArea);
	}

	public void ParseExtractTail(WayPointList WayPointsWorkArea)
	{
		ParseWayPointListTerminated(WayPointsWorkArea);
		ParseExpressionList(WayPointsWorkArea);
	}

	public void ParseBracketedList(WayPointList WayPointsWorkArea)
	{
		ParseWayPointPairAlternatives(WayPointsWorkArea);
		Expect(WayPointsWorkArea, 489);
		ParseWayPointKeywordChoice(WayPointsWorkArea);
		Expect(WayPointsWorkArea, 490);
	}

	/// <summary>
	/// A bracketed list, then token 305, then an assignment and a colon clause enclosed by 489 and
	/// 490.
	/// </summary>
	public void ParseWindowSpec(WayPointList WayPointsWorkArea)
	{
		ParseBracketedList(WayPointsWorkArea);
		Expect(WayPointsWorkArea, 305);
		Expect(WayPointsWorkArea, 489);
		ParseWayPointAssignment(WayPointsWorkArea);
		ParseWayPointColonClause(WayPointsWorkArea);
		Expect(WayPointsWorkArea, 490);
	}

	public void ParseOverClause(WayPointList WayPointsWorkArea)
	{
		Expect(WayPointsWorkArea, 61);
		ParseWayPointTripleClause(WayPointsWorkArea);
		ParseWayPointOptionalLiteral(WayPointsWorkArea);
		Expect(WayPointsWorkArea, 147);
	}

	/// <summary>
	/// Token 64 and 489 open the clause, a condition and token 34 come before a data type spec, and
	/// 490 closes it.
	/// </summary>
	public void ParseFilterClause(WayPointList WayPointsWorkArea)
	{
		Expect(WayPointsWorkArea, 64);
		Expect(WayPointsWorkArea, 489);
		ParseCondition(WayPointsWorkArea);
		Expect(WayPointsWorkArea, 34);
		ParseDataTypeSpec(WayPointsWorkArea);
		Expect(WayPointsWorkArea, 490);
	}

	public void ParseWithinGroup(WayPointList WayPointsWorkArea)
	{
		ParseSubscriptList(WayPointsWorkArea);
	}

	/// <summary>
	/// Two conditions separated by token 176 sit between 489 and 490, followed by an optional unit.
	/// </summary>
	public void ParseAggregateCall(WayPointList WayPointsWorkArea)
	{
		Expect(WayPointsWorkArea, 413);
		Expect(WayPointsWorkArea, 489);
		ParseCondition(WayPointsWorkArea);
		Expect(WayPointsWorkArea, 176);
		ParseCondition(WayPointsWorkArea);
		ParseWayPointOptionalUnit(WayPointsWorkArea);
		Expect(WayPointsWorkArea, 490);
	}

	/// <summary>
	/// ParseLimitClause, ParseOffsetClause, ParseFetchClause and ParseForClause each begin with
	/// token 507 and end with 511, and differ only in what lies between.
	/// </summary>
	public void ParseLimitClause(WayPointList WayPointsWorkArea)
	{
		Expect(WayPointsWorkArea, 507);
		ParseWayPointKeywordTriad(WayPointsWorkArea);
		Expect(WayPointsWorkArea, 7);
		Expect(WayPointsWorkArea, 511);
	}

	public void ParseOffsetClause(WayPointList WayPointsWorkArea)
	{
		Expect(WayPointsWorkArea, 507);
		Expect(WayPointsWorkArea, 512);
		Expect(WayPointsWorkArea, 7);
		Expect(WayPointsWorkArea, 511);
	}

	public void ParseFetchClause(WayPointList WayPointsWorkArea)
	{
		Expect(WayPointsWorkArea, 507);
		ParseWayPointOptionalCaret(WayPointsWorkArea);
		Expect(WayPointsWorkArea, 60);
		ParseWayPointOperand(WayPointsWorkArea);
		Expect(WayPointsWorkArea, 511);
	}

	public void ParseForClause(WayPointList WayPointsWorkArea)
	{
		Expect(WayPointsWorkArea, 507);
		Expect(WayPointsWorkArea, 514);
		ParseBracketedList(WayPointsWorkArea);
		Expect(WayPointsWorkArea, 511);
	}

	public void ParseLockingClause(WayPointList WayPointsWorkArea)
	{
		ParseWayPointFunctionCall(WayPointsWorkArea);
	}

	/// <summary>
	/// Token 165 and 489 come first, then an index operand, token 176, a condition and a closing
	/// 490.
	/// </summary>
	public void ParseSubscriptList(WayPointList WayPointsWorkArea)
	{
		Expect(WayPointsWorkArea, 165);
		Expect(WayPointsWorkArea, 489);
		ParseIndexOperand(WayPointsWorkArea);
		Expect(WayPointsWorkArea, 176);
		ParseCondition(WayPointsWorkArea);
		Expect(WayPointsWorkArea, 490);
	}

	public void ParseIndexOperand(WayPointList WayPointsWorkArea)
	{
		ParseIndexOperandBody(WayPointsWorkArea);
	}

	public void ParseRangeOperand(WayPointList WayPointsWorkArea)
	{
		ParseRangeOperandBody(WayPointsWorkArea);
	}

	public void ParseTimeZoneClause(WayPointList WayPointsWorkArea)
	{
		ParseTimeZoneClauseBody(WayPointsWorkArea);
	}

	public void ParseDateLiteral(WayPointList WayPointsWorkArea)
	{
		ParseDateLiteralBody(WayPointsWorkArea);
	}

	public void ParseIntervalLiteral(WayPointList WayPointsWorkArea)
	{
		ParseTrimSpec(WayPointsWorkArea);
	}

	public void ParseTrimSpec(WayPointList WayPointsWorkArea)
	{
		ParseTrimSpecPrefix(WayPointsWorkArea);
		ParseExpressionList(WayPointsWorkArea);
	}

	public void ParseOverlayClause(WayPointList WayPointsWorkArea)
	{
		ParseOverlayClauseBody(WayPointsWorkArea);
	}

	public void ParseSubstringClause(WayPointList WayPointsWorkArea)
	{
		ParseSubstringClauseBody(WayPointsWorkArea);
	}

	public void ParsePositionClause(WayPointList WayPointsWorkArea)
	{
		ParsePositionClauseHead(WayPointsWorkArea);
		ParsePositionClauseTail(WayPointsWorkArea);
	}

	public void ParseNamedArgument(WayPointList WayPointsWorkArea)
	{
		ParseNamedArgumentBody(WayPointsWorkArea);
	}

	public void ParseAssignmentList(WayPointList WayPointsWorkArea)
	{
		ParseAssignmentListBody(WayPointsWorkArea);
	}

	/// <summary>
	/// Both ParseRowValue and ParseSelectTerm require token 215 before their body.
	/// </summary>
	public void ParseRowValue(WayPointList WayPointsWorkArea)
	{
		Expect(WayPointsWorkArea, 215);
		ParseRowValueBody(WayPointsWorkArea);
	}

	public void ParseTupleElement(WayPointList WayPointsWorkArea)
	{
		ParseTupleElementBody(WayPointsWorkArea);
	}

	public void ParseArrayConstructor(WayPointList WayPointsWorkArea)
	{
		ParseArrayConstructorBody(WayPointsWorkArea);
	}

	public void ParseMapConstructor(WayPointList WayPointsWorkArea)
	{
		Expect(WayPointsWorkArea, 520);
		Expect(WayPointsWorkArea, 489);
		ParseMapConstructorBody(WayPointsWorkArea);
		Expect(WayPointsWorkArea, 490);
	}

	public void ParseStructFields(WayPointList WayPointsWorkArea)
	{
		Expect(WayPointsWorkArea, 489);
		ParseStructFieldsHead(WayPointsWorkArea);
		ParseStructFieldsTail(WayPointsWorkArea);
		Expect(WayPointsWorkArea, 490);
	}

	public void ParseDistinctClause(WayPointList WayPointsWorkArea)
	{
		ParseDistinctClauseHead(WayPointsWorkArea);
		ParseDistinctClauseTail(WayPointsWorkArea);
	}

	public void ParseSelectList(WayPointList WayPointsWorkArea)
	{
		ParseSelectListBody(WayPointsWorkArea);
	}

	public void ParseGroupByTail(WayPointList WayPointsWorkArea)
	{
		ParseGroupByTailBody(WayPointsWorkArea);
	}

	public void ParseSelectTerm(WayPointList WayPointsWorkArea)
	{
		Expect(WayPointsWorkArea, 215);
		ParseSelectTermBody(WayPointsWorkArea);
		ParseDistinctClause(WayPointsWorkArea);
		ParseTopClause(WayPointsWorkArea);
	}

	public void ParseUsingClause(WayPointList WayPointsWorkArea)
	{
		Expect(WayPointsWorkArea, 38);
		ParseUsingClauseBody(WayPointsWorkArea);
	}

	/// <summary>
	/// Accepts exactly 489, 2, 490, with no sub-rule in between.
	/// </summary>
	public void ParseInsertColumns(WayPointList WayPointsWorkArea)
	{
		Expect(WayPointsWorkArea, 489);
		Expect(WayPointsWorkArea, 2);
		Expect(WayPointsWorkArea, 490);
	}

	public void ParseTopClause(WayPointList WayPointsWorkArea)
	{
		ParseTopClauseBody(WayPointsWorkArea);
	}

	/// <summary>
	/// Parses a select statement and discards the built object.
	/// </summary>
	public void ParseSelectEntry()
	{
		SQLSelectStatement stmt;
		ParseSelectStatement(out stmt);
	}

	/// <summary>
	/// The statement is created before any token is read, so stmt is set even if a later step
	/// throws.
	/// </summary>
	public void ParseSelectStatement(out SQLSelectStatement stmt)
	{
		stmt = new SQLSelectStatement(SQLContext);
		// Consumes tokens for as long as GetWayNode().Data is 1.
		while (GetWayNode().Data == 1)
		{
			Get();
		}
		if (GetWayNode().Data == 1)
		{
			ParseWithClause(out stmt.WithClause);
		}
		// stmt itself is passed as the SQLSubQueryExpressions collection that receives the parsed
		// subqueries.
		ParseSubQueryExpressions(stmt);
		if (GetWayNode().Data == 1)
		{
			ParseOrderByClause(out stmt.OrderBy);
		}
		while (GetWayNode().Data == 1)
		{
			Get();
		}
	}

	/// <summary>
	/// Consumes the leading token, an optional marker that sets Recursive, one required item, and
	/// then further items, each preceded by a consumed separator.
	/// </summary>
	public void ParseWithClause(out SQLWithClause withClause)
	{
		withClause = new SQLWithClause(SQLContext);
		Get();
		if (GetWayNode().Data == 1)
		{
			Get();
			// The keyword object is built from an interned resource string, not from t.val.
			withClause.Recursive = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("Ꞛ멣靳ⶨ뺪裬₭☮㜰눲⏴", 61225));
		}
		SQLWithClauseItem item;
		ParseWithClauseItem(out item);
		withClause.Add(item);
		while (GetWayNode().Data == 1)
		{
			Get();
			ParseWithClauseItem(out item);
			withClause.Add(item);
		}
	}

	/// <summary>
	/// Parses the first subquery, then loops over operator-and-subquery pairs, recording each
	/// operator and its All flag on the subquery that follows it.
	/// </summary>
	public void ParseSubQueryExpressions(SQLSubQueryExpressions expressions)
	{
		SQLSubQueryExpression expression;
		ParseSubQueryExpression(out expression);
		// A null first expression is not added, but the loop still runs.
		if (expression != null)
		{
			expressions.Add(expression);
		}
		while (GetWayNode().Data == 1)
		{
			// Each case consumes the operator token. Only case 2 overwrites t.val, with an
			// interned string. The other cases keep whatever Get left there.
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					break;
				case 1:
					Get();
					break;
				case 2:
					Get();
					t.val = ResourceStrings.GetInternedString("", 60971);
					break;
				case 3:
					Get();
					break;
				default:
					// Any other node value throws a plain Exception whose message is an interned
					// resource string.
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
			// The operator text is read before the optional flag token is consumed, because that
			// Get would otherwise change t.val.
			string unionOperator = t.val;
			bool all = false;
			if (GetWayNode().Data == 1)
			{
				Get();
				all = true;
			}
			ParseSubQueryExpression(out expression);
			// When the following subquery is null, the operator and All flag just read are dropped
			// and the loop continues.
			if (expression == null) continue;
			expressions.Add(expression);
			// These are set after Add on the same expression reference, so the collection entry
			// carries them.
			expression.UnionOperator = unionOperator;
			expression.All = all;
		}
	}

	/// <summary>
	/// The two Get calls consume two leading tokens before the first item. Each later item is
	/// preceded by a consumed separator.
	/// </summary>
	public void ParseOrderByClause(out SQLOrderByClause orderBy)
	{
		orderBy = new SQLOrderByClause(SQLContext);
		Get();
		Get();
		SQLOrderByItem item;
		ParseOrderByItem(out item);
		orderBy.Add(item);
		while (GetWayNode().Data == 1)
		{
			Get();
			ParseOrderByItem(out item);
			orderBy.Add(item);
		}
	}

	/// <summary>
	/// Reads the name, an optional column list, then two tokens before the subquery and one token
	/// after it.
	/// </summary>
	public void ParseWithClauseItem(out SQLWithClauseItem item)
	{
		item = new SQLWithClauseItem(SQLContext);
		ParseIdentifier(out item.Name);
		if (GetWayNode().Data == 1)
		{
			Get();
			ParseColumnNameList(out item.ColumnNamesList);
			// Consumes the token that closes the optional column list.
			Get();
		}
		Get();
		Get();
		ParseSubSelect(out item.SubQuery);
		Get();
	}

	/// <summary>
	/// Requires at least one alias. Each later alias follows a consumed separator and gets its own
	/// new SQLAliasExpression.
	/// </summary>
	public void ParseColumnNameList(out AstAliasExpressionsList list)
	{
		list = new AstAliasExpressionsList(SQLContext);
		SQLAliasExpression alias = new SQLAliasExpression(SQLContext);
		ParseAliasBody(alias);
		list.Add(alias);
		while (GetWayNode().Data == 1)
		{
			Get();
			alias = new SQLAliasExpression(SQLContext);
			ParseAliasBody(alias);
			list.Add(alias);
		}
	}

	public void ParseAliasBody(SQLAliasExpression alias)
	{
		AstTokenIdentifier identifier;
		ParseIdentifier(out identifier);
		alias.Alias = identifier;
	}

	/// <summary>
	/// Chooses among four identifier forms by GetWayNode().Data. The out parameter is assigned on
	/// every path that does not throw.
	/// </summary>
	public void ParseIdentifier(out AstTokenIdentifier identifier)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				identifier = new AstTokenIdentifier(SQLContext, t.val, false);
				break;
			case 1:
				Get();
				// Quoted form: the text in t.val is passed through Helpers.ExtractQuotedIdentifier
				// with interned delimiter strings, and the identifier is flagged true.
				identifier = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(t.val, ResourceStrings.GetInternedString("", 61008), ResourceStrings.GetInternedString("", 61008)), true);
				break;
			case 2:
				// Keyword form: ParseNonReservedKeyword does the consuming, and its t.val becomes
				// an unquoted identifier.
				ParseNonReservedKeyword();
				identifier = new AstTokenIdentifier(SQLContext, t.val, false);
				break;
			case 3:
				Get();
				// Same as the quoted form except for the first delimiter argument.
				identifier = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(t.val, ResourceStrings.GetInternedString("", 61526), ResourceStrings.GetInternedString("", 61008)), true);
				// The direct cast throws InvalidCastException if Extender is not a
				// TeradataIdentifierExtender.
				TeradataIdentifierExtender extender = (TeradataIdentifierExtender)identifier.Extender;
				Get();
				Get();
				// After two more tokens are consumed, the last one's t.val becomes the UEscape
				// string.
				extender.UEscape = new AstTokenString(SQLContext, t.val);
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Parses subqueries into the new sub-select and an optional ORDER BY, with none of the
	/// with-clause or token skipping done by ParseSelectStatement.
	/// </summary>
	public void ParseSubSelect(out SQLSubSelectStatement subSelect)
	{
		subSelect = new SQLSubSelectStatement(SQLContext);
		ParseSubQueryExpressions(subSelect);
		if (GetWayNode().Data == 1)
		{
			ParseOrderByClause(out subSelect.OrderBy);
		}
	}
}
}
