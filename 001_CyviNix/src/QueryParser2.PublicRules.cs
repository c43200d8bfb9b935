/*
 * Holds two kinds of grammar rules for a SQL-style query parser. The WayPointList rules work on a
 * set of parse positions. The keyword-group methods start every alternative from one saved copy of
 * that set, keep the results whose lookahead token matches, and hand back their union. They borrow
 * scratch lists from WayPointListCache and return them in finally blocks. The other WayPointList
 * rules only chain smaller rules and Expect calls in grammar order. The tree-building rules, from
 * ParseStatement down, read the current way node's Data to pick a branch, consume tokens with Get,
 * and fill statement, order-by, subquery and expression objects; an unexpected Data value throws
 * an exception whose message comes from StringResolver.
 */
using System;
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class QueryParser2 : BaseParser {
	/// <summary>
	/// Tries sixteen single-token alternatives against the same starting positions, tagging each
	/// with an index from 0 to 15. For example, if only token 42 passes the lookahead check, the
	/// list ends up holding just the positions produced by AddWayNode(list, 1) followed by
	/// Expect(list, 42). If no alternative matches, the list comes back empty.
	/// </summary>
	protected void ParseFirstKeywordGroup(WayPointList list) {
		// An empty list has no positions to extend, so it returns at once without borrowing from
		// the cache.
		if (list.Count == 0)
			return;

		// The starting positions move into this pooled list, so each alternative below can restore
		// them.
		WayPointList saved = WayPointListCache.Get();
		try {
			saved.MoveFrom(list);
			// Collects the surviving positions of every matching alternative.
			WayPointList merged = WayPointListCache.Get();
			try {
				// Each branch must restore the list first, because the previous branch's
				// AddWayNode and Expect changed it.
				list.CopyFrom(saved);
				if (CheckLAToken(list, new[] { 166 })) {
					// The branch's positions are added to merged rather than replacing them, so
					// positions kept by earlier branches stay.
					AddWayNode(list, 0); Expect(list, 166); merged.AddFrom(list);
				}

				list.CopyFrom(saved);
				if (CheckLAToken(list, new[] { 42 })) {
					AddWayNode(list, 1); Expect(list, 42); merged.AddFrom(list);
				}

				list.CopyFrom(saved);
				if (CheckLAToken(list, new[] { 43 })) {
					AddWayNode(list, 2); Expect(list, 43); merged.AddFrom(list);
				}

				list.CopyFrom(saved);
				if (CheckLAToken(list, new[] { 153 })) {
					AddWayNode(list, 3); Expect(list, 153); merged.AddFrom(list);
				}

				list.CopyFrom(saved);
				if (CheckLAToken(list, new[] { 32 })) {
					AddWayNode(list, 4); Expect(list, 32); merged.AddFrom(list);
				}

				list.CopyFrom(saved);
				if (CheckLAToken(list, new[] { 95 })) {
					AddWayNode(list, 5); Expect(list, 95); merged.AddFrom(list);
				}

				list.CopyFrom(saved);
				if (CheckLAToken(list, new[] { 200 })) {
					AddWayNode(list, 6); Expect(list, 200); merged.AddFrom(list);
				}

				list.CopyFrom(saved);
				if (CheckLAToken(list, new[] { 220 })) {
					AddWayNode(list, 7); Expect(list, 220); merged.AddFrom(list);
				}

				list.CopyFrom(saved);
				if (CheckLAToken(list, new[] { 138 })) {
					AddWayNode(list, 8); Expect(list, 138); merged.AddFrom(list);
				}

				list.CopyFrom(saved);
				if (CheckLAToken(list, new[] { 56 })) {
					AddWayNode(list, 9); Expect(list, 56); merged.AddFrom(list);
				}

				list.CopyFrom(saved);
				if (CheckLAToken(list, new[] { 212 })) {
					AddWayNode(list, 10); Expect(list, 212); merged.AddFrom(list);
				}

				list.CopyFrom(saved);
				if (CheckLAToken(list, new[] { 214 })) {
					AddWayNode(list, 11); Expect(list, 214); merged.AddFrom(list);
				}

				list.CopyFrom(saved);
				if (CheckLAToken(list, new[] { 62 })) {
					AddWayNode(list, 12); Expect(list, 62); merged.AddFrom(list);
				}

				list.CopyFrom(saved);
				if (CheckLAToken(list, new[] { 63 })) {
					AddWayNode(list, 13); Expect(list, 63); merged.AddFrom(list);
				}

				list.CopyFrom(saved);
				if (CheckLAToken(list, new[] { 151 })) {
					AddWayNode(list, 14); Expect(list, 151); merged.AddFrom(list);
				}

				list.CopyFrom(saved);
				if (CheckLAToken(list, new[] { 46 })) {
					AddWayNode(list, 15); Expect(list, 46); merged.AddFrom(list);
				}
				// The union of all branches becomes the result in the caller's list.
				list.MoveFrom(merged);
			} finally {
				// Both pooled lists go back to the cache even when Expect or another call throws,
				// so the cache does not lose them.
				WayPointListCache.Put(merged);
			}
		} finally {
			WayPointListCache.Put(saved);
		}
	}

	/// <summary>
	/// Uses the same save, restore and merge scheme as ParseFirstKeywordGroup, but with seven
	/// alternatives tagged 0 to 6.
	/// </summary>
	protected void ParseSecondKeywordGroup(WayPointList list) {
		if (list.Count == 0)
			return;

		WayPointList saved = WayPointListCache.Get();
		try {
			saved.MoveFrom(list);
			WayPointList merged = WayPointListCache.Get();
			try {
				list.CopyFrom(saved);
				if (CheckLAToken(list, new[] { 10 })) {
					AddWayNode(list, 0); Expect(list, 10); merged.AddFrom(list);
				}

				list.CopyFrom(saved);
				if (CheckLAToken(list, new[] { 12 })) {
					AddWayNode(list, 1); Expect(list, 12); merged.AddFrom(list);
				}

				list.CopyFrom(saved);
				if (CheckLAToken(list, new[] { 11 })) {
					AddWayNode(list, 2); Expect(list, 11); merged.AddFrom(list);
				}

				list.CopyFrom(saved);
				if (CheckLAToken(list, new[] { 13 })) {
					AddWayNode(list, 3); Expect(list, 13); merged.AddFrom(list);
				}

				list.CopyFrom(saved);
				if (CheckLAToken(list, new[] { 14 })) {
					AddWayNode(list, 4); Expect(list, 14); merged.AddFrom(list);
				}

				list.CopyFrom(saved);
				if (CheckLAToken(list, new[] { 215 })) {
					AddWayNode(list, 5); Expect(list, 215); merged.AddFrom(list);
				}

				list.CopyFrom(saved);
				if (CheckLAToken(list, new[] { 96 })) {
					AddWayNode(list, 6); Expect(list, 96); merged.AddFrom(list);
				}
				list.MoveFrom(merged);
			} finally {
				WayPointListCache.Put(merged);
			}
		} finally {
			WayPointListCache.Put(saved);
		}
	}

	public void ParseQueryBody(WayPointList list) {
		ParseQueryTerm(list); ParseOptionalTerminal239(list);
	}

	public void ParseQueryTerm(WayPointList list) {
		ParseQueryPrimary(list); ParseOptionalClause160(list);
	}

	public void ParseQueryPrimary(WayPointList list) {
		ParseTopLevelItem(list); ParseRepeatedAlternatives(list);
	}

	/// <summary>
	/// Requires tokens 160 and then 34, then a where list, then whatever ParseRepeatedToken9
	/// accepts.
	/// </summary>
	public void ParseSetClause(WayPointList list) {
		Expect(list, 160);
		Expect(list, 34); ParseWhereList(list);
		ParseRepeatedToken9(list);
	}

	public void ParseQueryExpression(WayPointList list) {
		ParseQueryPrimary(list); ParseOptionalAlternative160(list);
	}

	public void ParseWhereList(WayPointList list) {
		ParseListItem(list); ParseOptionalPair76Or25(list);
	}

	public void ParseListItem(WayPointList list) {
		ParseSubExpression(list);
	}

	public void ParseTopLevelItem(WayPointList list) {
		ParseAlternative188Or240(list);
	}

	public void ParseSelectColumns(WayPointList list) {
		ParseTableReference(list);
		ParseOptionalClause103(list);
		ParseOptionalClause231(list);
		ParseOptionalClause110(list);
		ParseOptionalClause111(list);
	}

	public void ParseTableReference(WayPointList list) {
		Expect(list, 188);
		ParseAlternative18Or81(list);
		ParseHavingClause(list);
	}

	public void ParseJoinTail(WayPointList list) {
		Expect(list, 103); ParseOptionalClauseSet(list);
	}

	public void ParseOrderTail(WayPointList list) {
		ParseOrderBySpec(list); ParseRepeatedClause159(list);
	}

	/// <summary>
	/// Same shape as ParseSetClause, but it starts with token 110 and takes a single list item
	/// before the repeated part.
	/// </summary>
	public void ParseGroupTail(WayPointList list) {
		Expect(list, 110);
		Expect(list, 34); ParseListItem(list);
		ParseRepeatedToken9Clause(list);
	}

	public void ParseHavingClause(WayPointList list) {
		ParseOptionalLargeSet(list);
	}

	public void ParseSearchCondition(WayPointList list) {
		ParseAlternative242(list);
	}

	public void ParseNotPredicate(WayPointList list) {
		ParseAlternativeOptional7(list);
	}

	public void ParseComparisonPredicate(WayPointList list) {
		ParseOptionalToken8Pair(list); ParseOperandTail(list);
	}

	public void ParseAdditivePredicate(WayPointList list) {
		ParseMultiplicativeTerm(list); ParseRepeatedSetClause(list);
	}

	public void ParseMultiplicativeTerm(WayPointList list) {
		ParseAlternativeGroup240(list);
	}

	public void ParseUnaryTerm(WayPointList list) {
		ParseAlternativeTerms(list);
	}

	public void ParseConcatenation(WayPointList list) {
		ParseOptionalFlagKeyword(list); ParseOperandTail(list);
	}

	public void ParseCastTerm(WayPointList list) {
		ParseOptionalExpressionGroup(list);
	}

	public void ParseOperandTail(WayPointList list) {
		ParseOperatorPair(list);
	}

	public void ParseNameToken(WayPointList list) {
		Expect(list, 7);
	}

	public void ParseQualifiedName(WayPointList list) {
		ParseListItem(list); ParseBracketedListItems(list);
	}

	public void ParseOrderBySpec(WayPointList list) {
		ParseSortDirectionTail(list); ParseRepeatedAlternativeItems(list);
	}

	public void ParseSortDirectionTail(WayPointList list) {
		ParseNegatedPrimary(list);
	}

	public void ParseNullsOrder(WayPointList list) {
		ParseParenthesizedExpression(list);
	}

	public void ParseLiteral(WayPointList list) {
		ParseIndexedAlternatives(list);
	}

	public void ParseParenthesizedExpression2(WayPointList list) {
		ParseSmallAlternatives(list);
		// The nested query expression must sit between tokens 240 and 241. ParseParenthesizedList,
		// ParseSubscriptExpression, ParseFunctionCall and ParseArgumentList use the same enclosing
		// pair.
		Expect(list, 240); ParseQueryExpression(list);
		Expect(list, 241);
	}

	public void ParseSubExpression(WayPointList list) {
		ParsePredicateChain(list); ParseRepeatedGroup(list);
	}

	public void ParsePredicateChain(WayPointList list) {
		ParseIsPredicate(list); ParseRepeatedGroupB(list);
	}

	public void ParseIsPredicate(WayPointList list) {
		ParseAlternativesC(list);
	}

	public void ParseLikePredicate(WayPointList list) {
		ParseLargeAlternatives(list);
	}

	public void ParseBetweenPredicate(WayPointList list) {
		ParseKeywordAlternatives2(list);
	}

	public void ParseInPredicate(WayPointList list) {
		ParseOptionalTail(list); ParseOperandTail(list);
	}

	public void ParseParenthesizedList(WayPointList list) {
		ParseBinaryOperands(list);
		Expect(list, 240); ParseCompoundTerm(list);
		Expect(list, 241);
	}

	public void ParseBracketedClause(WayPointList list) {
		Expect(list, 37);
		ParseSpecifiedClauses(list); ParseOptionalSecondaryToken(list);
		Expect(list, 86);
	}

	public void ParseSubscriptExpression(WayPointList list) {
		Expect(list, 38);
		Expect(list, 240);
		ParseListItem(list); Expect(list, 24);
		ParseCountExpression(list);
		Expect(list, 241);
	}

	public void ParseFunctionCallTail(WayPointList list) {
		ParseArgumentList(list);
	}

	/// <summary>
	/// Takes token 200 and token 240, then two list items separated by token 103, then an optional
	/// prefixed token, then closes with token 241.
	/// </summary>
	public void ParseFunctionCall(WayPointList list) {
		Expect(list, 200);
		Expect(list, 240);
		ParseListItem(list);
		Expect(list, 103);
		ParseListItem(list);
		ParseOptionalPrefixedToken(list);
		Expect(list, 241);
	}

	public void ParseArgumentList(WayPointList list) {
		Expect(list, 95);
		Expect(list, 240);
		ParseCaseExpression(list); Expect(list, 103);
		ParseListItem(list);
		Expect(list, 241);
	}

	public void ParseCaseExpression(WayPointList list) {
		ParseJoinAlternatives(list);
	}

	public void ParseWhenClause(WayPointList list) {
		ParseDirectionKeyword(list);
	}

	public void ParseThenClause(WayPointList list) {
		ParseSortDirection(list);
	}

	public void ParseElseClause(WayPointList list) {
		ParseComparisonOperator(list);
	}

	public void ParseCoalesceExpression(WayPointList list) {
		ParseExtractExpression(list);
	}

	public void ParseExtractExpression(WayPointList list) {
		ParseRepeatedIdentifiers(list); ParseOperandTail(list);
	}

	public void ParseCountExpression(WayPointList list) {
		ParseFunctionOrIdentifier(list);
	}

	public void ParseAggregateExpression(WayPointList list) {
		ParseElseClause(list); ParseBracketedSuffixVariantB(list);
	}

	public void ParseWindowSpec(WayPointList list) {
		ParseTableReferenceAlternatives(list);
	}

	public void ParseFrameSpec(WayPointList list) {
		ParseTableReferenceWithAlias(list);
	}

	public void ParseFirstKeywordOptional(WayPointList list) {
		ParseFirstKeywordGroup(list);
	}

	public void ParseSecondKeywordOptional(WayPointList list) {
		ParseSecondKeywordGroup(list);
	}

	/// <summary>
	/// Builds a select statement, then consumes one trailing token if the way node allows it. The
	/// statement object built here is discarded.
	/// </summary>
	public void ParseStatement() {
		SQLSelectStatement statement; ParseSelectStatement(out statement);
		if (GetWayNode().Data == 1)
			Get();
	}

	/// <summary>
	/// The statement serves as the operand collection for the union list. An order-by clause is
	/// parsed only when the way node selects it, so it applies after all union operands.
	/// </summary>
	public void ParseSelectStatement(out SQLSelectStatement statement) {
		statement = new SQLSelectStatement(SQLContext);
		ParseUnionList(statement);
		if (GetWayNode().Data == 1) {
			ParseOrderByClause(out statement.OrderBy);
		}
	}

	/// <summary>
	/// Parses at least one operand, then repeats operator, optional flag and operand. The operator
	/// and flag are stored on the right-hand operand, so for A op1 B op2 C the list is A, B
	/// carrying op1, C carrying op2, and A has none.
	/// </summary>
	public void ParseUnionList(SQLSubQueryExpressions expressions) {
		SQLSubQueryExpression expression; ParseSubQueryOperand(out expression);
		expressions.Add(expression);
		while (GetWayNode().Data == 1) {
			switch (GetWayNode().Data) {
			case 0:
				Get();
				break;

			case 1:
				Get();
				break;

			case 2:
				Get();
				break;

			default:
				throw new Exception(StringResolver.Decode("", 61205));
			}
			// Reads the text of the operator token just consumed, before the optional flag token
			// is consumed.
			string unionOperator = currentToken.Text2;
			bool all = false;
			if (GetWayNode().Data == 1) {
				Get(); all = true;
			}
			ParseSubQueryOperand(out expression);
			expressions.Add(expression); expression.UnionOperator = unionOperator; expression.All = all;
		}
	}

	/// <summary>
	/// Consumes two leading tokens, then at least one item. Each further item is preceded by one
	/// consumed separator token.
	/// </summary>
	public void ParseOrderByClause(out SQLOrderByClause orderBy) {
		orderBy = new SQLOrderByClause(SQLContext);
		Get();
		Get();
		SQLOrderByItem item; ParseOrderByItem(out item);
		orderBy.Add(item);
		while (GetWayNode().Data == 1) {
			Get(); ParseOrderByItem(out item);
			orderBy.Add(item);
		}
	}

	public void ParseSubSelectStatement(out SQLSubSelectStatement statement) {
		statement = new SQLSubSelectStatement(SQLContext);
		ParseUnionList(statement);
		if (GetWayNode().Data == 1) {
			ParseOrderByClause(out statement.OrderBy);
		}
	}

	/// <summary>
	/// The item keeps its default sort unless the way node selects a direction.
	/// </summary>
	public void ParseOrderByItem(out SQLOrderByItem item) {
		item = new SQLOrderByItem(SQLContext);
		ParseSortExpression(out item.Expression);
		if (GetWayNode().Data != 1)
			return;
		switch (GetWayNode().Data) {
		case 0:
			Get();
			break;

		// Only this branch changes Sort; the other direction token is consumed and the default is
		// left as it is.
		case 1:
			Get();
			item.Sort = SQLOrderByOrders.Desc;
			break;

		default:
			throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseSortExpression(out SQLExpressionItem expression) {
		ParseAdditiveExpression(out expression);
	}

	/// <summary>
	/// Starts as null, so a throwing default branch leaves nothing partly assigned.
	/// </summary>
	public void ParseSubQueryOperand(out SQLSubQueryExpression operand) {
		operand = null;
		switch (GetWayNode().Data) {
		case 0:
			ParseSubQuerySelect(out operand);
			break;

		// A grouped operand consumes an opening token, recursively parses a whole union list into
		// its own collection, then consumes the closing token.
		case 1:
			Get();
			SQLSubQueryExpressions group = new SQLSubQueryExpressions(SQLContext);
			operand = group;
			ParseUnionList(group);
			Get();
			break;

		default:
			throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	/// <summary>
	/// After the select mode and items, the FROM, WHERE, GROUP BY and HAVING parts are each
	/// optional and are checked in that fixed order. WHERE and HAVING first consume their leading
	/// token, then parse an OR expression.
	/// </summary>
	public void ParseSubQuerySelect(out SQLSubQueryExpression operand) {
		SQLSubQuerySelectExpression select = new SQLSubQuerySelectExpression(SQLContext);
		operand = select;
		ParseSelectMode(select);
		if (GetWayNode().Data == 1)
			ParseFromClause(out select.From);
		if (GetWayNode().Data == 1) {
			Get(); ParseOrExpression(out select.Where);
		}
		if (GetWayNode().Data == 1) {
			ParseGroupBy(out select.GroupBy);
		}
		if (GetWayNode().Data == 1) {
			Get(); ParseOrExpression(out select.Having);
		}
	}

	/// <summary>
	/// The first token is always consumed. Branch 0 consumes nothing more and sets the default
	/// mode; branches 1 and 2 each consume one more token.
	/// </summary>
	public void ParseSelectMode(SQLSubQuerySelectExpression select) {
		Get();
		switch (GetWayNode().Data) {
		case 0:
			select.SelectMode = new SQLSubQuerySelectModeDefault(SQLContext);
			break;

		case 1:
			Get();
			select.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
			break;

		case 2:
			Get();
			select.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
			break;

		default:
			throw new Exception(StringResolver.Decode("", 61205));
		}
		ParseSelectItems(out select.SelectItems);
	}

	/// <summary>
	/// The leading token is consumed; the from group is optional, so an empty from clause can
	/// result.
	/// </summary>
	public void ParseFromClause(out SQLFromClause from) {
		from = new SQLFromClause(SQLContext);
		Get();
		if (GetWayNode().Data == 1) {
			ParseFromGroup(from);
		}
	}

	/// <summary>
	/// Builds a flat OR node only when at least one separator appears: a alone returns a itself,
	/// while a, b, c joined by two separators give one SQLExpressionOr holding three operands in
	/// order.
	/// </summary>
	public void ParseOrExpression(out SQLExpressionItem expression) {
		SQLExpressionOr orExpression = null;
		ParseAndExpression(out expression);
		while (GetWayNode().Data == 1) {
			Get();
			if (orExpression == null) {
				orExpression = new SQLExpressionOr(SQLContext);
				orExpression.Add(expression);
			}
			ParseAndExpression(out expression);
			orExpression.Add(expression);
		}
		// Replaces the last operand with the OR node so the caller receives the whole chain.
		if (orExpression != null)
			expression = orExpression;
	}
}
