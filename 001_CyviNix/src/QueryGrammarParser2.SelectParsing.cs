/*
 * Parses a SELECT-style query into syntax objects, in two layers. The methods that take a
 * WayPointList pass that one list through a chain of rule calls and use Expect to check numbered
 * terminals. The out-parameter methods build the syntax tree: GetWayNode().Data picks a branch or
 * says whether an optional part is present, and Get consumes a token. Control runs from
 * ParseStatement through the union branches and each sub-select's prefix, FROM, WHERE, GROUP BY
 * and HAVING, down to expression lists. Values such as identifiers and numbers are read from
 * currentToken right after a Get, so that call must come first.
 */
using System;
using CyviNix.SyveVio;
partial class QueryGrammarParser2 : BaseParser {
	/// <summary>
	/// The steps run in a fixed order: a list item, terminals 23 and 24, ParseFromAndTail, then
	/// terminal 25. ParseParenthesizedValue uses the same 24/ParseFromAndTail/25 frame after a
	/// different lead-in.
	/// </summary>
	public void ParseBracketedList(WayPointList wayPoints) {
		ParseListItem(wayPoints);
		Expect(wayPoints, 23);
		Expect(wayPoints, 24);
		ParseFromAndTail(wayPoints);
		Expect(wayPoints, 25);
	}
	/// <summary>
	/// Four rules call this wrapper (ParseBracketedList, ParseComparison, ParseQuantifiedComparison
	/// and ParseQualifiedName), so changing what it delegates to changes all four.
	/// </summary>
	public void ParseListItem(WayPointList wayPoints) {
		ParseTerminals4To6OrSet(wayPoints);
	}
	public void ParseSignedTerm(WayPointList wayPoints) {
		ParseTerm(wayPoints);
		ParseTerminal28Or29Group(wayPoints);
	}
	/// <summary>
	/// Six rules reach ParseAdditive through this wrapper: ParseSignedTerm, ParseCastExpression,
	/// ParseConcatenation, ParseLikePredicate2, ParseInPredicate and ParseExistsPredicate.
	/// </summary>
	public void ParseTerm(WayPointList wayPoints) {
		ParseAdditive(wayPoints);
	}
	public void ParseFactor(WayPointList wayPoints) {
		ParseTerminal36Or24Group(wayPoints);
	}
	/// <summary>
	/// After the aggregate call, four optional terminal rules are tried in the order 132, 34, 42,
	/// 35.
	/// </summary>
	public void ParseComparisonChain(WayPointList wayPoints) {
		ParseAggregateCall(wayPoints);
		ParseOptionalTerminal132(wayPoints);
		ParseOptionalTerminal34(wayPoints);
		ParseOptionalTerminal42(wayPoints);
		ParseOptionalTerminal35(wayPoints);
	}
	public void ParseAggregateCall(WayPointList wayPoints) {
		Expect(wayPoints, 36);
		ParseTerminals31And37Group(wayPoints);
		ParseTerminals38Or39(wayPoints);
		ParseValueExpression(wayPoints);
	}
	public void ParseNotExpression(WayPointList wayPoints) {
		Expect(wayPoints, 132);
		ParseExpressionTail(wayPoints);
	}
	public void ParseUnaryPrefix(WayPointList wayPoints) {
		ParseMultiplicative(wayPoints);
		ParseListWithSeparator(wayPoints);
	}
	public void ParseCastExpression(WayPointList wayPoints) {
		Expect(wayPoints, 42);
		Expect(wayPoints, 27);
		ParseTerm(wayPoints);
		ParseRepeatedKeywordClause(wayPoints);
	}
	public void ParseValueExpression(WayPointList wayPoints) {
		ParseOptionalDescendingClause(wayPoints);
	}
	public void ParseLiteralList(WayPointList wayPoints) {
		ParseComparisonOperator(wayPoints);
	}
	public void ParseConcatenation(WayPointList wayPoints) {
		ParseTerm(wayPoints);
		ParseRepeatedAliasClause(wayPoints);
	}
	public void ParseMultiplicative(WayPointList wayPoints) {
		ParseUnaryOperator(wayPoints);
		ParseRepeatedTokenClause(wayPoints);
	}
	public void ParseUnaryOperator(WayPointList wayPoints) {
		ParseNotPredicate(wayPoints);
	}
	public void ParseIdentifierChain(WayPointList wayPoints) {
		ParseParenthesizedGroup(wayPoints);
	}
	public void ParsePredicateSuffix(WayPointList wayPoints) {
		ParseSetOperatorWithAll(wayPoints);
	}
	public void ParseParenthesizedValue(WayPointList wayPoints) {
		ParseThreeKeywordChoice(wayPoints);
		Expect(wayPoints, 24);
		ParseFromAndTail(wayPoints);
		Expect(wayPoints, 25);
	}
	public void ParseAdditive(WayPointList wayPoints) {
		ParseMultiplicativeOperand(wayPoints);
		ParseRepeatedItemList(wayPoints);
	}
	public void ParseMultiplicativeOperand(WayPointList wayPoints) {
		ParseExponent(wayPoints);
		ParseRepeatedJoinList(wayPoints);
	}
	public void ParseExponent(WayPointList wayPoints) {
		ParseOptionalOrderItem(wayPoints);
	}
	public void ParseBitwiseOperand(WayPointList wayPoints) {
		ParseSelectorChain(wayPoints);
	}
	public void ParseCollationSuffix(WayPointList wayPoints) {
		ParseAlternatives(wayPoints);
	}
	public void ParseRelationalOperand(WayPointList wayPoints) {
		ParseSignedExpression(wayPoints);
		ParseComparisonOperator2(wayPoints);
	}
	public void ParseBracedSubexpression(WayPointList wayPoints) {
		ParseComparison(wayPoints);
		Expect(wayPoints, 24);
		ParseJoinSequence(wayPoints);
		Expect(wayPoints, 25);
	}
	public void ParseBetweenPredicate(WayPointList wayPoints) {
		Expect(wayPoints, 159);
		ParseSegmentWithAlternatives(wayPoints);
		ParseOptionalSuffixA(wayPoints);
		Expect(wayPoints, 161);
	}
	public void ParseLikePredicate2(WayPointList wayPoints) {
		Expect(wayPoints, 155);
		ParseUnaryPrefix(wayPoints);
		Expect(wayPoints, 156);
		ParseTerm(wayPoints);
		ParseOptionalSuffixB(wayPoints);
		Expect(wayPoints, 158);
	}
	/// <summary>
	/// Terminals 129 and 24 open the rule, a term and terminal 23 follow, then ParseOperandTail2
	/// and terminal 25 close it.
	/// </summary>
	public void ParseInPredicate(WayPointList wayPoints) {
		Expect(wayPoints, 129);
		Expect(wayPoints, 24);
		ParseTerm(wayPoints);
		Expect(wayPoints, 23);
		ParseOperandTail2(wayPoints);
		Expect(wayPoints, 25);
	}
	/// <summary>
	/// Like ParseInPredicate but reversed: the operand tail comes before terminal 22 and the term,
	/// and an optional keyword pair may follow before terminal 25.
	/// </summary>
	public void ParseExistsPredicate(WayPointList wayPoints) {
		Expect(wayPoints, 130);
		Expect(wayPoints, 24);
		ParseOperandTail2(wayPoints);
		Expect(wayPoints, 22);
		ParseTerm(wayPoints);
		ParseOptionalKeywordPair(wayPoints);
		Expect(wayPoints, 25);
	}
	public void ParseSearchCondition(WayPointList wayPoints) {
		ParseComparison(wayPoints);
	}
	public void ParseComparison(WayPointList wayPoints) {
		ParseRepeatedItemList2(wayPoints);
		ParseListItem(wayPoints);
	}
	public void ParseOperandTail2(WayPointList wayPoints) {
		ParseItemWithOptionalTail(wayPoints);
	}
	public void ParseIsNullPredicate(WayPointList wayPoints) {
		ParseAlternativesWithSets(wayPoints);
	}
	public void ParseNegatedPredicate(WayPointList wayPoints) {
		ParseOptionalPairs(wayPoints);
	}
	public void ParseQuantifiedComparison(WayPointList wayPoints) {
		ParseOptionalSeparated(wayPoints);
		ParseListItem(wayPoints);
	}
	public void ParseAndTerm(WayPointList wayPoints) {
		ParseNotFactor(wayPoints);
		ParseRepeatedItems(wayPoints);
	}
	public void ParseNotFactor(WayPointList wayPoints) {
		ParseStatementAlternatives(wayPoints);
	}
	public void ParseColumnReference(WayPointList wayPoints) {
		ParseJoinAlternatives(wayPoints);
	}
	public void ParseQualifiedName(WayPointList wayPoints) {
		ParseOptionalIdentifierAndKeyword(wayPoints);
		ParseListItem(wayPoints);
	}
	public void ParseNumericLiteral(WayPointList wayPoints) {
		ParseSourceReference(wayPoints);
	}
	public void ParseStringLiteral(WayPointList wayPoints) {
		ParsePredicateAlternatives(wayPoints);
	}
	public void ParseIdentifierToken(WayPointList wayPoints) {
		ParseUnaryOperatorAlternatives(wayPoints);
	}
	public void ParseSeparatorToken(WayPointList wayPoints) {
		Expect(wayPoints, 8);
	}
	public void ParseParameter(WayPointList wayPoints) {
		ParseReservedWordAlternatives(wayPoints);
	}
	public void ParseHostVariable(WayPointList wayPoints) {
		ParseOperatorAlternatives3(wayPoints);
	}
	/// <summary>
	/// The parsed statement is kept only in a local here. The trailing token is consumed only when
	/// the way node reports 1.
	/// </summary>
	public void ParseStatement() {
		SQLSelectStatement statement;
		ParseSelectStatement(out statement);
		if (GetWayNode().Data == 1) Get();
	}
	/// <summary>
	/// The WITH clause, ORDER BY, the for clause, the select tail and a final token are each
	/// optional. They are checked in this fixed order after the union branches, so none of them can
	/// come before the branches.
	/// </summary>
	public void ParseSelectStatement(out SQLSelectStatement statement) {
		statement = new SQLSelectStatement(this.SQLContext);
		int alternative;
		alternative = GetWayNode().Data;
		if (alternative == 1) {
			// The ref local lets ParseWithClause write its new clause straight into the
			// statement's WithClause field.
			ref SQLWithClause withClause = ref statement.WithClause;
			ParseWithClause(out withClause);
		}
		// The statement itself is passed on as the branch collection, so each union branch is
		// added to the statement.
		SQLSelectStatement branches;
		branches = statement;
		ParseUnionBranches(branches);
		if (GetWayNode().Data == 1) {
			ParseOrderByClause(out statement.OrderBy);
		}
		if (GetWayNode().Data == 1) {
			forClause();
		}
		if (GetWayNode().Data == 1) {
			ParseSelectTail();
		}
		if (GetWayNode().Data == 1) Get();
	}
	/// <summary>
	/// The first Get consumes the token that opens the clause. At least one item is required, and
	/// each later item is preceded by one separator token.
	/// </summary>
	public void ParseWithClause(out SQLWithClause withClause) {
		withClause = new SQLWithClause(this.SQLContext);
		Get();
		SQLWithClauseItem item;
		ParseWithClauseItem(out item);
		withClause.Add(item);
		while (GetWayNode().Data == 1) {
			Get();
			ParseWithClauseItem(out item);
			withClause.Add(item);
		}
	}
	/// <summary>
	/// The first expression is added with no operator. Each later one gets the operator that came
	/// before it. For example, A UNION ALL B EXCEPT C gives three entries: A with no operator, B
	/// with UNION and All true, and C with EXCEPT and All false.
	/// </summary>
	public void ParseUnionBranches(SQLSubQueryExpressions expressions) {
		SQLSubQueryExpression expression;
		ParseSubQueryExpression(out expression);
		expressions.Add(expression);
		while (GetWayNode().Data == 1) {
			// The all flag is reset on every pass, so ALL seen after one UNION does not carry over
			// to a later operator.
			bool all = false;
			string unionOperator;
			int alternative;
			alternative = GetWayNode().Data;
			if (alternative == 0) {
				Get();
				unionOperator = "UNION";
				// Only the UNION branch checks for a following ALL token. EXCEPT and INTERSECT
				// always leave All false.
				if (GetWayNode().Data == 1) {
					Get();
					all = true;
				}
			}
			else if (alternative == 1) {
				Get();
				unionOperator = "EXCEPT";
			}
			else if (alternative == 2) {
				Get();
				unionOperator = "INTERSECT";
			}
			else throw new Exception("Invalid alternative");
			ParseSubQueryExpression(out expression);
			expressions.Add(expression);
			// The operator and All are set after the expression has been added to the list. The
			// list holds the same object, so it sees the values.
			expression.UnionOperator = unionOperator;
			expression.All = all;
		}
	}
	/// <summary>
	/// Two leading tokens are consumed before the first item, and at least one item is always
	/// parsed. The for(;;) loop ends as soon as the way node stops reporting a separator.
	/// </summary>
	public void ParseOrderByClause(out SQLOrderByClause orderBy) {
		orderBy = new SQLOrderByClause(this.SQLContext);
		Get();
		Get();
		SQLOrderByItem item;
		ParseOrderByItem(out item);
		orderBy.Add(item);
		for (; ; ) {
			if (GetWayNode().Data != 1) break;
			Get();
			ParseOrderByItem(out item);
			orderBy.Add(item);
		}
	}
	/// <summary>
	/// Only tokens are consumed here and nothing is recorded. Any alternative other than 0 or 1,
	/// and any mode other than 0 to 2, throws.
	/// </summary>
	public void forClause() {
		Get();
		int alternative;
		alternative = GetWayNode().Data;
		if (alternative == 0) {
			Get();
		}
		else if (alternative == 1) {
			Get();
			int mode = GetWayNode().Data;
			if (mode == 0) {
				Get();
			}
			else if (mode == 1) {
				Get();
			}
			else if (mode == 2) {
				Get();
			}
			else throw new Exception("Invalid alternative");
			// Three optional trailing parts follow. The first two consume two tokens each, and the
			// third consumes three.
			if (GetWayNode().Data == 1) {
				Get();
				Get();
			}
			if (GetWayNode().Data == 1) {
				Get();
				Get();
			}
			if (GetWayNode().Data == 1) {
				Get();
				Get();
				Get();
			}
		}
		else throw new Exception("Invalid alternative");
	}
	/// <summary>
	/// Two opening tokens, then one or more clauses separated by single tokens, then one closing
	/// token.
	/// </summary>
	public void ParseSelectTail() {
		Get();
		Get();
		ParseOptionalClause();
		while (GetWayNode().Data == 1) {
			Get();
			ParseOptionalClause();
		}
		Get();
	}
	/// <summary>
	/// Same shape as ParseSelectStatement, with only the union branches and an optional ORDER BY.
	/// There is no WITH clause, for clause or tail.
	/// </summary>
	public void ParseSubSelectStatement(out SQLSubSelectStatement statement) {
		statement = new SQLSubSelectStatement(this.SQLContext);
		SQLSubSelectStatement branches;
		branches = statement;
		ParseUnionBranches(branches);
		if (GetWayNode().Data == 1) {
			ParseOrderByClause(out statement.OrderBy);
		}
	}
	/// <summary>
	/// The token layout is a name, two tokens, the sub-select, then one closing token.
	/// </summary>
	public void ParseWithClauseItem(out SQLWithClauseItem item) {
		item = new SQLWithClauseItem(this.SQLContext);
		ref AstTokenIdentifier name = ref item.Name;
		ParseIdentifierName(out name);
		Get();
		Get();
		ParseSubSelectStatement(out item.SubQuery);
		Get();
	}
	/// <summary>
	/// Alternatives 0 and 3 take the token text as it is, with quoted set to false. Alternatives 1
	/// and 2 strip one of two configured quote pairs and set quoted to true. Each of these reads
	/// currentToken after the token is consumed. Any other alternative throws.
	/// </summary>
	public void ParseIdentifierName(out AstTokenIdentifier identifier) {
		int alternative;
		alternative = GetWayNode().Data;
		if (alternative == 0) {
			Get();
			identifier = new AstTokenIdentifier(SQLContext, currentToken.Text2, false);
		}
		else if (alternative == 1) {
			Get();
			identifier = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(currentToken.Text2, Config.IDENTIFIER_BEGIN_QUOTE_TYPE1, Config.IDENTIFIER_END_QUOTE_TYPE1), true);
		}
		else if (alternative == 2) {
			Get();
			identifier = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(currentToken.Text2, Config.IDENTIFIER_BEGIN_QUOTE_TYPE2, Config.IDENTIFIER_END_QUOTE_TYPE2), true);
		}
		else if (alternative == 3) {
			// A reserved word goes through ParseReservedWord. The identifier text is then read
			// from the token that call leaves as current.
			ParseReservedWord();
			identifier = new AstTokenIdentifier(SQLContext, currentToken.Text2, false);
		}
		else throw new Exception("Invalid alternative");
	}
	/// <summary>
	/// Sort is changed only for the Desc alternative. Otherwise the value set by the SQLOrderByItem
	/// constructor stays.
	/// </summary>
	public void ParseOrderByItem(out SQLOrderByItem item) {
		item = new SQLOrderByItem(this.SQLContext);
		ref SQLExpressionItem expression = ref item.Expression;
		ParseExpressionItem(out expression);
		if (GetWayNode().Data == 1) {
			int alternative = GetWayNode().Data;
			if (alternative == 0) {
				Get();
			}
			else if (alternative == 1) {
				Get();
				item.Sort = SQLOrderByOrders.Desc;
			}
			else throw new Exception("Invalid alternative");
		}
	}
	public void ParseExpressionItem(out SQLExpressionItem expression) {
		ParseArithmeticExpression(out expression);
	}
	/// <summary>
	/// Alternative 0 is a plain select. Alternative 1 consumes one token, parses a nested set of
	/// union branches into a new SQLSubQueryExpressions, then consumes one more token. This lets a
	/// parenthesised union appear anywhere a sub-query expression can.
	/// </summary>
	public void ParseSubQueryExpression(out SQLSubQueryExpression expression) {
		expression = null;
		int alternative;
		alternative = GetWayNode().Data;
		if (alternative == 0) {
			ParseSubQuerySelect(out expression);
		}
		else if (alternative == 1) {
			Get();
			SQLSubQueryExpressions expressions = new SQLSubQueryExpressions(this.SQLContext);
			expression = expressions;
			ParseUnionBranches(expressions);
			Get();
		}
		else throw new Exception("Invalid alternative");
	}
	/// <summary>
	/// Each clause is tried in a fixed order: FROM, WHERE, GROUP BY, HAVING. A clause the way node
	/// does not report is skipped and its field is left unassigned.
	/// </summary>
	public void ParseSubQuerySelect(out SQLSubQueryExpression expression) {
		SQLSubQuerySelectExpression select;
		select = new SQLSubQuerySelectExpression(this.SQLContext);
		expression = select;
		ParseSelectPrefix(select);
		if (GetWayNode().Data == 1) {
			ref SQLFromClause from = ref select.From;
			ParseFromClause(out from);
		}
		// WHERE and HAVING each consume one keyword token and then parse a full OR expression.
		if (GetWayNode().Data == 1) {
			Get();
			ParseOrExpression(out select.Where);
		}
		if (GetWayNode().Data == 1) {
			ParseGroupByList(out select.GroupBy);
		}
		if (GetWayNode().Data == 1) {
			Get();
			ParseOrExpression(out select.Having);
		}
	}
	/// <summary>
	/// The leading Get consumes the select keyword. Alternative 0 sets SelectMode to null, while
	/// alternatives 1 and 2 consume a token and set ALL or DISTINCT.
	/// </summary>
	public void ParseSelectPrefix(SQLSubQuerySelectExpression select) {
		Get();
		int alternative;
		alternative = GetWayNode().Data;
		if (alternative == 0) {
			select.SelectMode = null;
		}
		else if (alternative == 1) {
			Get();
			select.SelectMode = new SQLSubQuerySelectModeAll(this.SQLContext);
		}
		else if (alternative == 2) {
			Get();
			select.SelectMode = new SQLSubQuerySelectModeDistinct(this.SQLContext);
		}
		else throw new Exception("Invalid alternative");
		if (GetWayNode().Data == 1) {
			int topAlternative = GetWayNode().Data;
			if (topAlternative == 0) {
				Get();
				// The cast throws InvalidCastException unless Extender is a
				// SybaseSubQuerySelectExpressionExtender. This branch creates a first/skip clause
				// and parses nothing more here.
				SybaseSubQuerySelectExpressionExtender extender = (SybaseSubQuerySelectExpressionExtender)select.Extender;
				extender.Top = new SQLSubQueryFirstSkipClause(this.SQLContext);
			}
			else if (topAlternative == 1) {
				Get();
				SybaseSubQuerySelectExpressionExtender extender = (SybaseSubQuerySelectExpressionExtender)select.Extender;
				extender.Top = new SQLSubQueryTopRows(this.SQLContext);
				ParseExpressionItem(out ((SQLSubQueryTopRows)extender.Top).Count);
				// The optional starting row consumes three tokens and takes Starting from the text
				// of the last one.
				if (GetWayNode().Data == 1) {
					Get();
					Get();
					Get();
					((SQLSubQueryTopRows)extender.Top).Starting = new AstTokenNumber(SQLContext, currentToken.Text2);
				}
			}
			else throw new Exception("Invalid alternative");
		}
		ParseSelectItems(out select.SelectItems);
	}
	/// <summary>
	/// One token is consumed. Group items are parsed only when the way node reports them, so a FROM
	/// clause can be left with no items.
	/// </summary>
	public void ParseFromClause(out SQLFromClause from) {
		from = new SQLFromClause(this.SQLContext);
		Get();
		if (GetWayNode().Data == 1) {
			ParseFromGroupItems(from);
		}
	}
	/// <summary>
	/// The OR node is created only when a second operand appears. A lone operand is returned as it
	/// is, with no wrapper. For a OR b OR c, the node is created on the first OR holding a, then
	/// gets b and c, so it ends with three children.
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
		if (orExpression != null) expression = orExpression;
	}
	/// <summary>
	/// Two leading tokens are consumed, then at least one expression, with each later expression
	/// preceded by one separator token.
	/// </summary>
	public void ParseGroupByList(out SQLGroupByList groupBy) {
		groupBy = new SQLGroupByList(this.SQLContext);
		Get();
		Get();
		SQLExpressionItem item;
		ParseExpressionItem(out item);
		groupBy.Add(item);
		while (GetWayNode().Data == 1) {
			Get();
			ParseExpressionItem(out item);
			groupBy.Add(item);
		}
	}
	/// <summary>
	/// The list is always created, but it stays empty when the way node does not report a first
	/// item.
	/// </summary>
	public void ParseSelectItems(out SQLSelectItems items) {
		items = new SQLSelectItems(this.SQLContext);
		if (GetWayNode().Data == 1) {
			SQLSelectItem item;
			ParseSelectItem17(out item);
			items.Add(item);
			while (GetWayNode().Data == 1) {
				Get();
				ParseSelectItem17(out item);
				items.Add(item);
			}
		}
	}
}
