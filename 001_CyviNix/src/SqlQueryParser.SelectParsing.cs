using System;
using CyviNix.SyveVio;

internal partial class SqlQueryParser : CyviNix.SyveVio.BaseParser
{
	public void ParseBracketedItems(WayPointList list)
	{
		Expect(list, 331);
		Expect(list, 307);
		ParseTypeSpecification(list);
		Expect(list, 306);
		ParseValueExpression(list);
		Expect(list, 306);
		ParseValueExpression(list);
		Expect(list, 308);
	}

	public void ParseBracketedTerm(WayPointList list)
	{
		Expect(list, 327);
		Expect(list, 307);
		ParseDerivedColumn(list);
		Expect(list, 108);
		ParseValueExpression(list);
		Expect(list, 308);
	}

	public void ParseBracketedSequence(WayPointList list)
	{
		Expect(list, 334);
		Expect(list, 307);
		ParseValueExpression(list);
		Expect(list, 108);
		ParseValueExpression(list);
		ParseOptionalColumnAlias(list);
		Expect(list, 308);
	}

	public void ParseGroupedExpression(WayPointList list)
	{
		Expect(list, 325);
		Expect(list, 307);
		ParseRangePredicate(list);
		Expect(list, 308);
	}

	public void ParseGroupedTerm(WayPointList list)
	{
		Expect(list, 326);
		Expect(list, 307);
		ParseBetweenPredicate(list);
		Expect(list, 308);
	}

	public void ParseBracketedAlternatives(WayPointList list)
	{
		Expect(list, 323);
		Expect(list, 307);
		ParseValueExpression(list);
		Expect(list, 324);
		ParseValueExpression(list);
		Expect(list, 108);
		ParseValueExpression(list);
		ParseOptionalTableAlias(list);
		Expect(list, 308);
	}

	public void ParseParenthesizedIdentifier(WayPointList list)
	{
		Expect(list, 194);
		Expect(list, 307);
		ParseLikePredicate(list);
		Expect(list, 308);
	}

	public void ParseNamedElement(WayPointList list)
	{
		ParseComparisonPredicate(list);
	}

	public void ParseDerivedColumn(WayPointList list)
	{
		ParseLeadingOptions(list);
	}

	public void ParseTableReference2(WayPointList list)
	{
		ParseTwoKeywordOptions(list);
	}

	public void ParseJoinedTable(WayPointList list)
	{
		ParseFiveKeywordOptions(list);
	}

	public void ParseQueryTerm(WayPointList list)
	{
		ParseQueryPrimary(list);
	}

	public void ParseQueryPrimary(WayPointList list)
	{
		ParseRepeatedItems(list);
		ParseColumnReference(list);
	}

	public void ParseValueExpression2(WayPointList list)
	{
		ParseOptionalExpressionPair(list);
	}

	public void ParseRowValue(WayPointList list)
	{
		ParseStatementBody(list);
	}

	public void ParseTableOperation(WayPointList list)
	{
		ParseTableFactor(list);
		ParseRepeatedGroupItems(list);
	}

	public void ParseTableFactor(WayPointList list)
	{
		ParseVersionedStatement(list);
	}

	public void ParsePredicate2(WayPointList list)
	{
		ParseJoinClause(list);
	}

	public void ParseComparison(WayPointList list)
	{
		ParseSortModifier(list);
		ParseColumnReference(list);
	}

	public void ParseTerm(WayPointList list)
	{
		ParseExpressionChain(list);
	}

	public void ParseFactor2(WayPointList list)
	{
		ParseComparisonOperator(list);
	}

	public void ParseUnaryOperand(WayPointList list)
	{
		ParseArithmeticOperator(list);
	}

	public void ParseStatement()
	{
		SQLSelectStatement statement;
		ParseSelectStatement(out statement);
		if (GetWayNode().Data == 1)
			Get();
	}

	public void ParseSelectStatement(out SQLSelectStatement statement)
	{
		statement = new SQLSelectStatement(SQLContext);
		FirebirdSQLSelectStatementExtender extender = (FirebirdSQLSelectStatementExtender)statement.Extender;

		if (GetWayNode().Data == 1)
			ParseWithClause(out statement.WithClause);
		ParseSubQueryExpressions(statement);
		if (GetWayNode().Data == 1)
			ParseOrderByClause(out statement.OrderBy);
		if (GetWayNode().Data == 1)
			ParseForUpdateClause(out extender.ForUpdate);
		if (GetWayNode().Data == 1)
			Get();
	}

	public void ParseWithClause(out SQLWithClause withClause)
	{
		withClause = new SQLWithClause(SQLContext);

		Get();
		if (GetWayNode().Data == 1) {
			Get();
			withClause.Recursive = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 62047));
		}
		SQLWithClauseItem item;
		ParseWithClauseItem(out item);
		withClause.Add(item);
		while (GetWayNode().Data == 1) {
			Get();
			ParseWithClauseItem(out item);
			withClause.Add(item);
		}
	}

	public void ParseSubQueryExpressions(SQLSubQueryExpressions expressions)
	{
		SQLSubQueryExpression expression;

		ParseSubQueryExpression(out expression);
		if (expression != null)
			expressions.Add(expression);

		while (GetWayNode().Data == 1) {
			Get();
			string unionOperator = currentToken.Text2;
			bool all = false;
			if (GetWayNode().Data == 1) {
				Get();
				all = true;
			}
			ParseSubQueryExpression(out expression);
			if (expression == null)
				continue;
			expressions.Add(expression);
			expression.UnionOperator = unionOperator;
			expression.All = all;
		}
	}

	public void ParseOrderByClause(out SQLOrderByClause orderBy)
	{
		orderBy = new SQLOrderByClause(SQLContext);

		Get();
		Get();
		SQLOrderByItem item;
		ParseOrderByItem(out item);
		orderBy.Add(item);
		while (GetWayNode().Data == 1) {
			Get();
			ParseOrderByItem(out item);
			orderBy.Add(item);
		}
	}

	public void ParseForUpdateClause(out FirebirdSQLForUpdateClause forUpdate)
	{
		forUpdate = new FirebirdSQLForUpdateClause(SQLContext);

		Get();
		Get();
		if (GetWayNode().Data == 1) {
			Get();
			SQLObjectColumn column;
			ParseObjectColumn(out column);
			forUpdate.Add(column);
			while (GetWayNode().Data == 1) {
				Get();
				ParseObjectColumn(out column);
				forUpdate.Add(column);
			}
		}
	}

	public void ParseObjectColumn(out SQLObjectColumn column)
	{
		column = new SQLObjectColumn(SQLContext);
		AstTokenIdentifier identifier;

		if (GetWayNode().Data == 1) {
			ParseIdentifier6(out identifier);
			column.Insert(0, identifier);
			Get();
		}
		ParseIdentifier6(out identifier);
		column.Insert(0, identifier);
	}

	public void ParseSubSelectStatement(out SQLSubSelectStatement statement)
	{
		statement = new SQLSubSelectStatement(SQLContext);

		ParseSubQueryExpressions(statement);
		if (GetWayNode().Data == 1)
			ParseOrderByClause(out statement.OrderBy);
	}

	public void ParseAliasExpressionList(out AstAliasExpressionsList aliases)
	{
		aliases = new AstAliasExpressionsList(SQLContext);
		SQLAliasExpression alias = new SQLAliasExpression(SQLContext);
		ParseAliasExpression(alias);
		aliases.Add(alias);

		while (GetWayNode().Data == 1) {
			Get();
			alias = new SQLAliasExpression(SQLContext);
			ParseAliasExpression(alias);
			aliases.Add(alias);
		}
	}

	public void ParseAliasExpression(SQLAliasExpression alias)
	{
		AstTokenIdentifier identifier;
		AstTokenString text;

		switch (GetWayNode().Data) {
		case 0:
			ParseIdentifier6(out identifier);
			alias.Alias = identifier;
			break;
		case 1:
			ParseStringToken(out text);
			alias.Alias = text;
			break;
		default:
			throw new System.Exception("Unknown state");
		}
	}

	public void ParseWithClauseItem(out SQLWithClauseItem item)
	{
		item = new SQLWithClauseItem(SQLContext);
		ParseIdentifier6(out item.Name);

		if (GetWayNode().Data == 1) {
			Get();
			ParseAliasExpressionList(out item.ColumnNamesList);
			Get();
		}
		Get();
		Get();
		ParseSubSelectStatement(out item.SubQuery);
		Get();
	}

	public void ParseIdentifier6(out AstTokenIdentifier identifier)
	{
		switch (GetWayNode().Data) {
		case 0:
			Get();
			identifier = new AstTokenIdentifier(SQLContext, currentToken.Text2, false);
			break;
		case 1:
			Get();
			identifier = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(currentToken.Text2, "\"", "\""), true);
			break;
		case 2:
			ParseSkipKeyword();
			identifier = new AstTokenIdentifier(SQLContext, currentToken.Text2, false);
			break;
		default:
			throw new System.Exception("Unknown state");
		}
	}

	public void ParseOrderByItem(out SQLOrderByItem item)
	{
		item = new SQLOrderByItem(SQLContext);
		ParseExpressionItem(out item.Expression);

		if (GetWayNode().Data == 1) {
			switch (GetWayNode().Data) {
			case 0:
				Get();
				break;
			case 1:
				Get();
				item.Sort = SQLOrderByOrders.Desc;
				break;
			default:
				throw new System.Exception("Unknown state");
			}
		}

		if (GetWayNode().Data == 1) {
			Get();
			switch (GetWayNode().Data) {
			case 0:
				Get();
				item.NullOrdering = SQLOrderByNullOrdering.NullsFirst;
				break;
			case 1:
				Get();
				item.NullOrdering = SQLOrderByNullOrdering.NullsLast;
				break;
			default:
				throw new System.Exception("Unknown state");
			}
		}
	}

	public void ParseExpressionItem(out SQLExpressionItem expression)
	{
		ParseAdditiveExpression(out expression);
	}

	public void ParseSubQueryExpression(out SQLSubQueryExpression expression)
	{
		ParseSubQuerySelect(out expression);
	}

	public void ParseSubQuerySelect(out SQLSubQueryExpression expression)
	{
		expression = new SQLSubQuerySelectExpression(SQLContext);
		FirebirdSQLSubQuerySelectExpressionExtender extender = (FirebirdSQLSubQuerySelectExpressionExtender)expression.Extender;
		SQLSubQuerySelectExpression select = (SQLSubQuerySelectExpression)expression;

		ParseSubQuerySelectHead(select);
		if (GetWayNode().Data == 1)
			ParseFromClause(out select.From);
		if (GetWayNode().Data == 1) {
			Get();
			ParseExpression3(out select.Where);
		}
		if (GetWayNode().Data == 1)
			ParseGroupByList(out select.GroupBy);
		if (GetWayNode().Data == 1) {
			Get();
			ParseExpression3(out select.Having);
		}
		if (GetWayNode().Data == 1)
			ParseNodeWithList(out extender.Plan);
	}

	public void ParseSubQuerySelectHead(SQLSubQuerySelectExpression select)
	{
		Get();
		FirebirdSQLSubQuerySelectExpressionExtender extender = (FirebirdSQLSubQuerySelectExpressionExtender)select.Extender;

		if (GetWayNode().Data == 1) {
			Get();
			ParseIdentifier6(out extender.Transaction);
		}
		if (GetWayNode().Data == 1) {
			Get();
			Get();
			extender.First = new SQLSubQueryFirstSkipClause(SQLContext);
			extender.First.Count = new SQLExpressionConstant(SQLContext);
			((SQLExpressionConstant)extender.First.Count).AddNumber(currentToken.Text2, false, 2);
			if (GetWayNode().Data == 1) {
				Get();
				Get();
				extender.First.Skip = new SQLExpressionConstant(SQLContext);
				((SQLExpressionConstant)extender.First.Skip).AddNumber(currentToken.Text2, false, 2);
			}
		}

		switch (GetWayNode().Data) {
		case 0:
			select.SelectMode = null;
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
			throw new System.Exception("Unknown state");
		}
		ParseSelectItems(out select.SelectItems);
	}

	public void ParseFromClause(out SQLFromClause from)
	{
		from = new SQLFromClause(SQLContext);

		Get();
		if (GetWayNode().Data == 1)
			ParseFromGroup(from);
	}

	public void ParseExpression3(out SQLExpressionItem expression)
	{
		SQLExpressionOr orExpression = null;

		ParseOrExpression(out expression);
		while (GetWayNode().Data == 1) {
			Get();
			if (orExpression == null) {
				orExpression = new SQLExpressionOr(SQLContext);
				orExpression.Add(expression);
			}
			ParseOrExpression(out expression);
			orExpression.Add(expression);
		}
		if (orExpression != null)
			expression = orExpression;
	}

	public void ParseGroupByList(out SQLGroupByList groupBy)
	{
		groupBy = new SQLGroupByList(SQLContext);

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

	public void ParseNodeWithList(out AstNodeWithList plan)
	{
		plan = new AstNodeWithList(SQLContext);

		Get();
		AstNodeWithList node;
		ParseNodeList(out node);
		plan.Add(node);
	}

	public void ParseNodeList(out AstNodeWithList node)
	{
		AstNodeWithList inner;

		switch (GetWayNode().Data) {
		case 0:
			Get();
			ParseNodeListTail(out inner);
			Get();
			node = new AstNodeWithList(SQLContext);
			node.AddSymbol("(", false, 2);
			node.Add(inner);
			node.AddSymbol(")", false, 2);
			break;
		case 1:
			ParseKeywordNode(out node);
			break;
		case 2:
			ParseBracketedKeywordList(out node);
			break;
		case 3:
			ParseOptionalKeywordList(out node);
			break;
		case 4:
			Get();
			ParseNodeList(out inner);
			Get();
			node = new AstNodeWithList(SQLContext);
			node.AddSymbol("(", false, 2);
			node.Add(inner);
			node.AddSymbol(")", false, 2);
			break;
		default:
			throw new System.Exception("Unknown state");
		}
	}

	public void ParseNodeListTail(out AstNodeWithList list)
	{
		list = new AstNodeWithList(SQLContext);
		AstNodeWithList node;

		ParseTableReference(out node);
		list.Add(node);
		while (GetWayNode().Data == 1) {
			ParseTableReference(out node);
			list.AddSpace(2);
			list.Add(node);
		}
	}

	public void ParseKeywordNode(out AstNodeWithList node)
	{
		node = new AstNodeWithList(SQLContext);

		Get();
		Get();
		node.AddKeyword("SORT", false, 2);
		node.AddSpace(2);
		node.AddSymbol("(", false, 2);
		AstNodeWithList expressions;
		ParseParenthesizedExpressionList(out expressions);
		node.Add(expressions);
		Get();
		node.AddSymbol(")", false, 2);
	}
}
