/*
 * Parses SQL in two styles that share the parser's token stream and way-node bookkeeping. The
 * methods that take a WayPointList pass one set of waypoints through grammar rules in order.
 * Optional and alternative rules record the branch taken with AddWayNode and check the lookahead
 * with CheckLAToken. The methods from ParseTopLevelSelect onward build SQLSelectStatement,
 * SQLOrderByClause, SQLLimit and SQLOffset objects. They decide each optional part by whether
 * GetWayNode().Data is 1 and consume tokens with Get.
 */
using System;
using System.Linq;

using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class ExpressionParser2 : BaseParser
{

	/// <summary>
	/// Optional rule, either skipped or matched as tokens 42, 3 and 43. When it returns, waypoints
	/// holds both the skip outcome, tagged 0, and the matched outcome, tagged 1. ParseOptionalStar
	/// has the same body.
	/// </summary>
	protected void ParseAsteriskList(WayPointList waypoints)
		{
			// An empty set means no path reaches this rule, so nothing is recorded and the set
			// stays empty.
			if (waypoints.Count == 0)
				return;
			// The scratch list comes from a pool and must be returned in the finally block, even
			// when Expect throws.
			WayPointList localWaypoints = WayPointListCache.Get();
			try
			{
				// The copy keeps the pre-rule state so the "skipped" outcome survives after the
				// matched branch advances waypoints.
				localWaypoints.CopyFrom(waypoints);
				// Branch 0 is tagged on the copy only, so it marks the skip path and not the
				// matched path.
				AddWayNode(localWaypoints, 0);
				// The lookahead is checked on the live set. If token 42 is not next, waypoints
				// stays as it came in, and the merge below adds the skip copy to it.
				if (CheckLAToken(waypoints, 42))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 42);
					Expect(waypoints, 3);
					Expect(waypoints, 43);
				}
				// Merging adds the skip outcome to whatever the matched branch left. A later rule
				// then continues from either state.
				waypoints.AddFrom(localWaypoints);
			}
			finally
			{
				// Returning the list to the pool after the merge lets later rules reuse it. The
				// merge has already taken what it needs from the list.
				WayPointListCache.Put(localWaypoints);
			}
		}

	
	/// <summary>
	/// Choice between two alternatives with no skip path. Branch 0 starts on any of tokens 126,
	/// 123, 125, 124 or 122 and parses a sort key and an optional star. Branch 1 starts on token
	/// 119 and parses a bracketed list. If neither lookahead matches, no outcome is added to the
	/// accumulator, so the caller gets back whatever the final MoveFrom hands over from it.
	/// </summary>
	protected void ParseSetOperationSuffix(WayPointList waypoints)
		{
			if (waypoints.Count == 0)
				return;
			WayPointList localWaypoints = WayPointListCache.Get();
			try
			{
				// The incoming set is held in localWaypoints as the common starting point for each
				// alternative.
				localWaypoints.MoveFrom(waypoints);
				// localWayPoints, with different capitalisation, is a second pooled list. It
				// gathers the outcomes of both alternatives and is released in its own finally
				// block.
				WayPointList localWayPoints = WayPointListCache.Get();
				try
				{
					// Each alternative starts from a fresh copy of the held input, so branch 0's
					// progress does not leak into branch 1's start.
					waypoints.CopyFrom(localWaypoints);
					// The lookahead is tested on the restored copy. Example: if token 119 is next,
					// this test fails, and only branch 1 adds outcomes to localWayPoints.
					if (CheckLAToken(waypoints, 126, 123, 125, 124, 122))
					{
						AddWayNode(waypoints, 0);
						ParseSortKey(waypoints);
						ParseOptionalStar(waypoints);
						localWayPoints.AddFrom(waypoints);
					}
					// The input is restored again before the second alternative. Without this,
					// branch 1 would begin from branch 0's end state.
					waypoints.CopyFrom(localWaypoints);
					if (CheckLAToken(waypoints, 119))
					{
						AddWayNode(waypoints, 1);
						Expect(waypoints, 119);
						ParseBracketedList2(waypoints);
						localWayPoints.AddFrom(waypoints);
					}
					// The gathered outcomes of both alternatives become the caller's set.
					waypoints.MoveFrom(localWayPoints);
				}
				finally
				{
					WayPointListCache.Put(localWayPoints);
				}
			}
			finally
			{
				WayPointListCache.Put(localWaypoints);
			}
		}

	
	/// <summary>
	/// Same shape as ParseAsteriskList: a skip outcome tagged 0 is merged with the outcome of
	/// matching 42, 3, 43, tagged 1.
	/// </summary>
	protected void ParseOptionalStar(WayPointList waypoints)
		{
			if (waypoints.Count == 0)
				return;
			WayPointList localWaypoints = WayPointListCache.Get();
			try
			{
				localWaypoints.CopyFrom(waypoints);
				AddWayNode(localWaypoints, 0);
				if (CheckLAToken(waypoints, 42))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 42);
					Expect(waypoints, 3);
					Expect(waypoints, 43);
				}
				waypoints.AddFrom(localWaypoints);
			}
			finally
			{
				WayPointListCache.Put(localWaypoints);
			}
		}

	
	/// <summary>
	/// Like ParseOptionalStar, but an optional comma part may appear between token 3 and the
	/// closing token 43.
	/// </summary>
	protected void ParseBracketedList2(WayPointList waypoints)
		{
			if (waypoints.Count == 0)
				return;
			WayPointList localWaypoints = WayPointListCache.Get();
			try
			{
				localWaypoints.CopyFrom(waypoints);
				AddWayNode(localWaypoints, 0);
				if (CheckLAToken(waypoints, 42))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 42);
					Expect(waypoints, 3);
					// The nested optional rule works on the same set, so after it waypoints can
					// hold both the with-comma and the without-comma states before token 43 is
					// expected.
					ParseOptionalComma(waypoints);
					Expect(waypoints, 43);
				}
				waypoints.AddFrom(localWaypoints);
			}
			finally
			{
				WayPointListCache.Put(localWaypoints);
			}
		}

	
	/// <summary>
	/// Optional part of token 32 followed by token 3. Unlike the other optional rules, the skip
	/// outcome is kept only when token 43 follows.
	/// </summary>
	protected void ParseOptionalComma(WayPointList waypoints)
		{
			if (waypoints.Count == 0)
				return;
			WayPointList localWaypoints = WayPointListCache.Get();
			try
			{
				localWaypoints.CopyFrom(waypoints);
				// The skip tag is added only when 43 is the lookahead. Otherwise the copy is still
				// merged below, but without the branch-0 tag.
				if (CheckLAToken(localWaypoints, 43))
					AddWayNode(localWaypoints, 0);
				// The matched branch needs token 32. It records branch 1, then expects 32 and the
				// following token 3.
				if (CheckLAToken(waypoints, 32))
				{
					AddWayNode(waypoints, 1);
					Expect(waypoints, 32);
					Expect(waypoints, 3);
				}
				waypoints.AddFrom(localWaypoints);
			}
			finally
			{
				WayPointListCache.Put(localWaypoints);
			}
		}

	
	/// <summary>
	/// Rules from here down are plain sequences. Each subrule runs on the same set in the order
	/// shown and leaves the updated waypoints for the next one.
	/// </summary>
	public void ParseStatementBody(WayPointList waypoints)
		{
			ParseExpressionChain(waypoints);
			ParseOptionalTerminator(waypoints);
		}

	
	/// <summary>
	/// The order matters: each optional part after the term sees only the waypoints the earlier
	/// parts left.
	/// </summary>
	public void ParseExpressionChain(WayPointList waypoints)
		{
			ParseTermWithOperators(waypoints);
			ParseOptionalModifier(waypoints);
			ParseOptionalQualifier(waypoints);
			ParseOptionalOption(waypoints);
			ParseOptionalEnd(waypoints);
		}

	
	public void ParseTermWithOperators(WayPointList waypoints)
		{
			ParseUnaryTerm(waypoints);
			ParseOrderingTerms(waypoints);
		}

	
	/// <summary>
	/// Fixed tokens 30 and 31 must come first. Expect is called before the list rules run.
	/// </summary>
	public void ParseParenthesizedClause(WayPointList waypoints)
		{
			Expect(waypoints, 30);
			Expect(waypoints, 31);
			ParseListItemSeries(waypoints);
			ParseItemList(waypoints);
		}

	
	public void ParseTopClause(WayPointList waypoints)
		{
			Expect(waypoints, 28);
			Expect(waypoints, 3);
		}

	
	public void ParseLimitKeywords(WayPointList waypoints)
		{
			Expect(waypoints, 29);
			Expect(waypoints, 3);
		}

	
	public void ParseJoinClause(WayPointList waypoints)
		{
			ParseTermWithOperators(waypoints);
			ParseOptionalHint(waypoints);
			ParseOptionalAlias(waypoints);
			ParseOptionalSpec(waypoints);
		}

	
	public void ParseListItemSeries(WayPointList waypoints)
		{
			ParseValueExpression(waypoints);
			ParseJoinKind(waypoints);
			ParseGroupClause(waypoints);
		}

	
	public void ParseValueExpression(WayPointList waypoints)
		{
			ParseQualifiedName(waypoints);
			ParseRepeatedCases(waypoints);
		}

	
	public void ParseUnaryTerm(WayPointList waypoints)
		{
			ParseSubqueryOrAlias(waypoints);
		}

	
	public void ParseComparisonChain(WayPointList waypoints)
		{
			ParseNegation(waypoints);
			ParseIntoOrNone(waypoints);
			ParseOptionalLimit(waypoints);
			ParseOptionalRowCount(waypoints);
			ParseOptionalTypeName(waypoints);
			ParseOptionalSchema(waypoints);
		}

	
	public void ParseNegation(WayPointList waypoints)
		{
			Expect(waypoints, 50);
			ParseCaseExpression(waypoints);
			ParsePrimaryWrapper(waypoints);
		}

	
	public void ParseAdditive(WayPointList waypoints)
		{
			Expect(waypoints, 46);
			ParseTrailingOptions(waypoints);
			ParseOptionalComment(waypoints);
			ParseConcatenation(waypoints);
		}

	
	public void ParseInClause(WayPointList waypoints)
		{
			Expect(waypoints, 56);
			ParseOptionalFunction(waypoints);
		}

	
	public void ParseBetweenClause(WayPointList waypoints)
		{
			Expect(waypoints, 52);
			Expect(waypoints, 31);
			ParseValueExpression(waypoints);
			ParseTrailingItemList(waypoints);
		}

	
	public void ParseConcatenation(WayPointList waypoints)
		{
			ParseSelectItemList(waypoints);
			ParseRowValue(waypoints);
		}

	
	public void ParsePrimaryWrapper(WayPointList waypoints)
		{
			ParseFromItemList(waypoints);
		}

	
	public void ParseCastTerm(WayPointList waypoints)
		{
			ParseTableReference(waypoints);
		}

	
	public void ParseFunctionCall(WayPointList waypoints)
		{
			ParseIndexedItem(waypoints);
			ParseRowValue(waypoints);
		}

	
	public void ParseDistinctPrefix(WayPointList waypoints)
		{
			ParseRowValue(waypoints);
		}

	
	public void ParseColumnReference(WayPointList waypoints)
		{
			ParseIdentifierSegment(waypoints);
			ParseComparisonOperatorList(waypoints);
		}

	
	public void ParseIdentifierSegment(WayPointList waypoints)
		{
			ParseRelationalExpression(waypoints);
		}

	
	public void ParseStringLiteral(WayPointList waypoints)
		{
			ParsePredicateSuffix(waypoints);
		}

	
	public void ParseIntervalTerm(WayPointList waypoints)
		{
			ParseUnaryPrefix(waypoints);
			ParseRowValue(waypoints);
		}

	
	public void ParseParameterMarker(WayPointList waypoints)
		{
			ParseMultiplicativeTail2(waypoints);
		}

	
	public void ParseQualifiedName(WayPointList waypoints)
		{
			ParseSchemaPart(waypoints);
			ParseConcatChain(waypoints);
		}

	
	public void ParseSchemaPart(WayPointList waypoints)
		{
			ParseNotPredicate(waypoints);
		}

	
	public void ParseTableAlias(WayPointList waypoints)
		{
			ParseOrExpression(waypoints);
		}

	
	public void ParseUnionOperands(WayPointList waypoints)
		{
			ParseJoinType(waypoints);
			Expect(waypoints, 42);
			ParseFactorTail(waypoints);
			Expect(waypoints, 43);
		}

	
	public void ParseSearchCondition(WayPointList waypoints)
		{
			ParseNotExpression(waypoints);
		}

	
	public void ParseCollation(WayPointList waypoints)
		{
			ParseMultiTokenChoice(waypoints);
		}

	
	public void ParseGroupingSets(WayPointList waypoints)
		{
			ParseNonStrictLogicalTerm(waypoints);
			ParseLogicalTermRepeated(waypoints);
		}

	
	/// <summary>
	/// Two groups of the same form, joined by token 72. Each group is token 42, two select-item
	/// lists separated by token 32, then token 43.
	/// </summary>
	public void ParseOrderedSelectItems(WayPointList waypoints)
		{
			Expect(waypoints, 42);
			ParseSelectItemList2(waypoints);
			Expect(waypoints, 32);
			ParseSelectItemList2(waypoints);
			Expect(waypoints, 43);
			// Token 72 sits between the two groups, so it is expected only after the first group
			// closes on 43.
			Expect(waypoints, 72);
			Expect(waypoints, 42);
			ParseSelectItemList2(waypoints);
			Expect(waypoints, 32);
			ParseSelectItemList2(waypoints);
			Expect(waypoints, 43);
		}

	
	public void ParseWhereClause(WayPointList waypoints)
		{
			ParseNotOperatorOrTerm(waypoints);
			ParseOptionalPrefixToken67(waypoints);
			ParseRangeOperatorChoice(waypoints);
			ParseSelectItemList2(waypoints);
			ParseTokenSeventyOneClause(waypoints);
		}

	
	public void ParseSelectItemList2(WayPointList waypoints)
		{
			ParseNonStrictComparison(waypoints);
			ParseComparisonRepeated(waypoints);
			ParseRepeatedOperands(waypoints);
		}

	
	public void ParseHavingClause(WayPointList waypoints)
		{
			ParseBracketedOperand(waypoints);
			ParseRepeatedBrackets(waypoints);
		}

	
	public void ParseWindowSpec(WayPointList waypoints)
		{
			ParseValueExpression(waypoints);
			ParseRepeatedSuffixes(waypoints);
		}

	
	public void ParseEscapeClause(WayPointList waypoints)
		{
			ParseTypedOperand(waypoints);
		}

	
	public void ParseFromClause(WayPointList waypoints)
		{
			ParseNegatableOperand(waypoints);
			ParseRepeatedTokenFourteen(waypoints);
		}

	
	public void ParseTableReference2(WayPointList waypoints)
		{
			ParseNegatableComparison(waypoints);
			ParseRepeatedComparison(waypoints);
		}

	
	public void ParseJoinedTable(WayPointList waypoints)
		{
			ParseNegatableRange(waypoints);
			ParseCommaSeparatedGroup(waypoints);
		}

	
	public void ParseFrameSpec(WayPointList waypoints)
		{
			ParseTableSource(waypoints);
			ParseRepeatedGroupB(waypoints);
		}

	
	public void ParseTableSource(WayPointList waypoints)
		{
			ParseDerivedTable(waypoints);
			ParseRepeatedClauseC(waypoints);
		}

	
	public void ParseDerivedTable(WayPointList waypoints)
		{
			ParseCorrelation(waypoints);
			ParseRepeatedUnaryD(waypoints);
		}

	
	public void ParseCorrelation(WayPointList waypoints)
		{
			ParseBinaryPair(waypoints);
		}

	
	public void ParseOverClause(WayPointList waypoints)
		{
			ParseLateralTable(waypoints);
			ParseBracketedList(waypoints);
		}

	
	public void ParseLateralTable(WayPointList waypoints)
		{
			ParseJoinType2(waypoints);
			ParseRepeatedItem87(waypoints);
		}

	
	public void ParseJoinType2(WayPointList waypoints)
		{
			ParseSubSelectReference(waypoints);
			ParseRangeSpec(waypoints);
		}

	
	public void ParseOnCondition(WayPointList waypoints)
		{
			ParseFactorChoice(waypoints);
		}

	
	public void ParseSubSelectReference(WayPointList waypoints)
		{
			ParseOperand(waypoints);
		}

	
	public void ParseExistsPredicate(WayPointList waypoints)
		{
			ParseMultiplicativeOperator(waypoints);
		}

	
	public void ParseRowValue(WayPointList waypoints)
		{
			ParseAdditiveOperator(waypoints);
		}

	
	public void ParseUsingClause(WayPointList waypoints)
		{
			ParseComparisonOperator(waypoints);
		}

	
	public void ParseNullablePredicate(WayPointList waypoints)
		{
			ParseWayList(waypoints);
			ParseRowValue(waypoints);
		}

	
	/// <summary>
	/// The signed part comes before the mandatory 42 … 43 group around the way expression.
	/// </summary>
	public void ParseSubQueryInParens(WayPointList waypoints)
		{
			ParseSignedWay(waypoints);
			Expect(waypoints, 42);
			ParseWayExpression(waypoints);
			Expect(waypoints, 43);
		}

	
	public void ParseLikePredicate(WayPointList waypoints)
		{
			ParseSubQueryInParens(waypoints);
			Expect(waypoints, 95);
			Expect(waypoints, 42);
			ParseWayRange(waypoints);
			ParseWayPrefixModifier(waypoints);
			Expect(waypoints, 43);
		}

	
	/// <summary>
	/// Token sequence 179, optional prefix, 180, expression, 181, expression, repeated pairs,
	/// trailer, then 183. Every marked token is expected in this fixed order.
	/// </summary>
	public void ParseCaseExpression2(WayPointList waypoints)
		{
			Expect(waypoints, 179);
			ParseWayOptionalPrefix(waypoints);
			Expect(waypoints, 180);
			ParseValueExpression(waypoints);
			Expect(waypoints, 181);
			ParseValueExpression(waypoints);
			ParseWayPairs(waypoints);
			ParseWayTrailer(waypoints);
			Expect(waypoints, 183);
		}

	
	public void ParseCoalesceArguments(WayPointList waypoints)
		{
			Expect(waypoints, 184);
			Expect(waypoints, 42);
			ParseValueExpression(waypoints);
			Expect(waypoints, 55);
			ParseOnCondition(waypoints);
			Expect(waypoints, 43);
		}

	
	public void ParseIsNullPredicate(WayPointList waypoints)
		{
			Expect(waypoints, 97);
			Expect(waypoints, 42);
			ParseValueExpression(waypoints);
			ParseWayGroupChoice(waypoints);
			ParseValueExpression(waypoints);
			ParseOptionalPlusThenPair(waypoints);
			Expect(waypoints, 43);
		}

	
	public void ParseAggregateCall(WayPointList waypoints)
		{
			ParseIntervalAlternatives(waypoints);
		}

	
	public void ParseIntervalLiteral(WayPointList waypoints)
		{
			Expect(waypoints, 100);
			ParseBracketedOrStarSequence(waypoints);
		}

	
	public void ParseArrayIndex(WayPointList waypoints)
		{
			ParseTripleAlternatives(waypoints);
		}

	
	/// <summary>
	/// Opens with token 84 and closes with 86. Between them are the set/suffix block and its
	/// repeated alternative blocks.
	/// </summary>
	public void ParseCastArguments(WayPointList waypoints)
		{
			Expect(waypoints, 84);
			ParseLargeSetOrSuffixBlock(waypoints);
			ParseRepeatedGroupBlockAlt(waypoints);
			Expect(waypoints, 86);
		}

	
	public void ParseExtractCall(WayPointList waypoints)
		{
			Expect(waypoints, 105);
			Expect(waypoints, 42);
			ParseSelectAlias(waypoints);
			Expect(waypoints, 56);
			ParseValueExpression(waypoints);
			Expect(waypoints, 43);
		}

	
	public void ParseExistsClause(WayPointList waypoints)
		{
			ParseLetterAlternatives(waypoints);
			Expect(waypoints, 42);
			ParseValueExpression(waypoints);
			Expect(waypoints, 43);
		}

	
	public void ParseSelectAlias(WayPointList waypoints)
		{
			ParseSymbolRangeAlternatives(waypoints);
		}

	
	public void ParseGroupByTerm(WayPointList waypoints)
		{
			ParseSymbolAlternatives(waypoints);
		}

	
	public void ParseHavingTerm(WayPointList waypoints)
		{
			ParseBinaryAlternative(waypoints);
		}

	
	public void ParseSortKey(WayPointList waypoints)
		{
			ParseFivePartChoice(waypoints);
		}

	
	public void ParseDistinctList(WayPointList waypoints)
		{
			ParseConcatenation(waypoints);
		}

	
	public void ParseTopExpression(WayPointList waypoints)
		{
			ParseTripleChoice(waypoints);
		}

	
	public void ParseFetchClause(WayPointList waypoints)
		{
			ParseKeywordAlternatives2(waypoints);
		}

	
	public void ParseWithClause(WayPointList waypoints)
		{
			Expect(waypoints, 167);
			ParseLeadingModifiers(waypoints);
			ParseExistsPredicate(waypoints);
			ParseOptionalTail3(waypoints);
		}

	
	public void ParseRecursiveCte(WayPointList waypoints)
		{
			ParseOptionalGroup(waypoints);
		}

	
	public void ParseFrameBounds(WayPointList waypoints)
		{
			ParseSortKey(waypoints);
			ParseBracketedItem(waypoints);
		}

	
	public void ParseOffsetFetch(WayPointList waypoints)
		{
			ParseRepeatedTail(waypoints);
		}

	
	public void ParseUnpivotClause(WayPointList waypoints)
		{
			ParseSetOperationSuffix(waypoints);
		}

	/// <summary>
	/// Entry for a full statement. It parses the body, then consumes one more token when the
	/// current way node's Data is 1. The built statement is kept only in a local.
	/// </summary>
	public void ParseTopLevelSelect()
		{
			SQLSelectStatement selectStatement;
			ParseSelectStatementBody(out selectStatement);
			// The last token is consumed only when the way node says that branch was taken.
			if (GetWayNode().Data == 1)
			{
				Get();
			}
		}

	/// <summary>
	/// Builds the statement from the union list. It then adds ORDER BY, limit and offset as the way
	/// nodes select them, in that order, and may consume a final token.
	/// </summary>
	public void ParseSelectStatementBody(out SQLSelectStatement selectStatement)
		{
			selectStatement = new SQLSelectStatement(SQLContext);
			// A direct cast, so an Extender of another type throws InvalidCastException before any
			// parsing starts.
			PostgreSQLSubSelectStatementExtender specificExtender = (PostgreSQLSubSelectStatementExtender)selectStatement.Extender;
			ParseUnionList(selectStatement);
			// Each optional clause is checked separately. Any mix of ORDER BY, limit and offset
			// can be present, but always in this order.
			if (GetWayNode().Data == 1)
			{
				ParseOrderByClause(out selectStatement.OrderBy);
			}
			if (GetWayNode().Data == 1)
			{
				ParseLimitClause(out specificExtender.Limit);
			}
			if (GetWayNode().Data == 1)
			{
				ParseOffsetClause(out specificExtender.Offset);
			}
			// Unlike ParseSubSelectStatement, this body may consume one extra trailing token.
			if (GetWayNode().Data == 1)
			{
				Get();
			}
		}

	/// <summary>
	/// Adds each parsed subquery to queriesParent. After the first, each is tagged with the
	/// operator text before it and an all flag.
	/// </summary>
	public void ParseUnionList(SQLSubQueryExpressions queriesParent)
		{
			SQLSubQueryExpression subQuery;
			ParseSubQueryExpression(out subQuery);
			// A null result is skipped, so queriesParent can hold fewer entries than the
			// subqueries parsed.
			if (subQuery != null)
				queriesParent.Add(subQuery);
			// The loop runs while the way node's Data is 1. The operator is then chosen from a
			// second GetWayNode() read.
			while (GetWayNode().Data == 1)
			{
				// Each of the cases 0, 1 and 2 consumes exactly one token, the operator keyword,
				// so its text can be read afterwards.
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
						break;
					// Any other branch value aborts the parse with an exception and consumes no
					// operator token.
					default:
						throw new Exception(StringResolver.Decode("", 61205));
				}
				// currentToken is the token that Get just consumed, so its text is the operator
				// keyword.
				string unionOperator = currentToken.Text2;
				bool all = false;
				// The optional extra token sets All. Example: when it is present, All is true and
				// the following Get has already consumed that modifier.
				if (GetWayNode().Data == 1)
				{
					Get();
					all = true;
				}
				ParseSubQueryExpression(out subQuery);
				// The operator and all flag are assigned only when the subquery is non-null.
				// Otherwise they are dropped with it.
				if (subQuery != null)
				{
					queriesParent.Add(subQuery);
					subQuery.UnionOperator = unionOperator;
					subQuery.All = all;
				}
			}
		}

	/// <summary>
	/// The first item is mandatory. Each further item follows one consumed separator token while
	/// the way node's Data is 1.
	/// </summary>
	public void ParseOrderByClause(out SQLOrderByClause orderBy)
		{
			orderBy = new SQLOrderByClause(SQLContext);
			// The two Get calls consume the clause's two leading tokens before the first item.
			Get();
			Get();
			SQLOrderByItem orderByItem;
			ParseOrderByItem(out orderByItem);
			orderBy.Add(orderByItem);
			// An item is added on each pass, so the clause always holds at least one item.
			while (GetWayNode().Data == 1)
			{
				Get();
				ParseOrderByItem(out orderByItem);
				orderBy.Add(orderByItem);
			}
		}

	/// <summary>
	/// Two tokens are consumed, and the second one's text is taken as the limit value.
	/// </summary>
	public void ParseLimitClause(out SQLLimit limit)
		{
			limit = new SQLLimit(SQLContext);
			Get();
			Get();
			// int.Parse throws FormatException for non-numeric text and OverflowException past
			// Int32 range, for example 3000000000.
			limit.Limit = int.Parse(currentToken.Text2);
		}

	/// <summary>
	/// Same pattern as ParseLimitClause: the second consumed token's text must parse as an Int32
	/// offset.
	/// </summary>
	public void ParseOffsetClause(out SQLOffset offset)
		{
			offset = new SQLOffset(SQLContext);
			Get();
			Get();
			offset.Offset = int.Parse(currentToken.Text2);
		}

	/// <summary>
	/// The same steps as ParseSelectStatementBody into an SQLSubSelectStatement. It does not
	/// consume the trailing token, so the enclosing rule still sees it.
	/// </summary>
	public void ParseSubSelectStatement(out SQLSubSelectStatement subQuery)
		{
			subQuery = new SQLSubSelectStatement(SQLContext);
			PostgreSQLSubSelectStatementExtender specificExtender = (PostgreSQLSubSelectStatementExtender)subQuery.Extender;
			ParseUnionList(subQuery);
			if (GetWayNode().Data == 1)
			{
				ParseOrderByClause(out subQuery.OrderBy);
			}
			if (GetWayNode().Data == 1)
			{
				ParseLimitClause(out specificExtender.Limit);
			}
			if (GetWayNode().Data == 1)
			{
				ParseOffsetClause(out specificExtender.Offset);
			}
		}
}
}
