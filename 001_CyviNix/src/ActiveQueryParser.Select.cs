using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

/// <summary>
/// Parse pass of the statement, query, select list, name and identifier rules. Each method reads
/// the way nodes in the order its way twin (named in the comment) recorded them.
/// </summary>
internal partial class ActiveQueryParser : BaseParser
{
	// ParseRepeatedClauses: [WITH ...] query {UNION ...} [ORDER BY ...] [;]
	public void ParseSelectStatement(out SQLSelectStatement statement)
	{
		statement = new SQLSelectStatement(SQLContext);
		// Each optional clause checks its own way node in source order, so the checks cannot be
		// reordered.
		if (GetWayNode().Data == 1)
		{
			ParseWithClause(out statement.WithClause);
		}
		ParseUnionChain(statement);
		if (GetWayNode().Data == 1)
		{
			ParseOrderByClause(out statement.OrderBy);
		}
		if (GetWayNode().Data == 1)
		{
			// The trailing terminator is consumed but not stored.
			Get();
		}
	}

	// ParseIdentifierList: WITH [RECURSIVE] item {, item}
	public void ParseWithClause(out SQLWithClause withClause)
	{
		withClause = new SQLWithClause(SQLContext);
		Get();
		if (GetWayNode().Data == 1)
		{
			Get();
			// The keyword is kept as a token with the text "Recursive", not as a flag.
			withClause.Recursive = new AstTokenKeyword(SQLContext, "Recursive");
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

	// ParseTableReference: name [( columns )] AS ( subquery )
	public void ParseWithClauseItem(out SQLWithClauseItem item)
	{
		item = new SQLWithClauseItem(SQLContext);
		ParseIdentifier2(out item.Name);
		if (GetWayNode().Data == 1)
		{
			Get();
			ParseColumnNameList(out item.ColumnNamesList);
			// This consumes the token closing the column list.
			Get();
		}
		Get();
		// These two Gets consume AS and the token opening the subquery; the final Get closes it.
		Get();
		ParseSubSelectStatement(out item.SubQuery);
		Get();
	}

	// ParseValueList: name {, name}
	public void ParseColumnNameList(out AstAliasExpressionsList columnNames)
	{
		columnNames = new AstAliasExpressionsList(SQLContext);
		AstTokenIdentifier identifier;
		// Each name gets a fresh alias expression with only Alias set, so no two entries share an
		// instance.
		SQLAliasExpression item = new SQLAliasExpression(SQLContext);
		ParseIdentifier2(out identifier);
		item.Alias = identifier;
		columnNames.Add(item);
		while (GetWayNode().Data == 1)
		{
			Get();
			item = new SQLAliasExpression(SQLContext);
			ParseIdentifier2(out identifier);
			item.Alias = identifier;
			columnNames.Add(item);
		}
	}

	// ParseFunctionCall: query {UNION ...} [ORDER BY ...]
	public void ParseSubSelectStatement(out SQLSubSelectStatement statement)
	{
		statement = new SQLSubSelectStatement(SQLContext);
		ParseUnionChain(statement);
		if (GetWayNode().Data == 1)
		{
			ParseOrderByClause(out statement.OrderBy);
		}
	}

	// ParseColumnList: query {(UNION | INTERSECT | MINUS | EXCEPT) [ALL] query}
	public void ParseUnionChain(SQLSubQueryExpressions expressions)
	{
		SQLSubQueryExpression item;
		ParseSubQueryExpression(out item);
		if (item != null)
		{
			expressions.Add(item);
		}
		while (GetWayNode().Data == 1)
		{
			// All four operators are consumed the same way. The text is taken from currentToken
			// after Get, so it is the keyword just read.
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
				case 3:
					Get();
					break;
				default:
					throw new Exception(StringResolver.Decode("", 61205));
			}
			string unionOperator = currentToken.Text2;
			bool all = false;
			if (GetWayNode().Data == 1)
			{
				Get();
				all = true;
			}
			ParseSubQueryExpression(out item);
			if (item == null)
			{
				// A null item is skipped along with its operator and ALL flag. The first item
				// never carries an operator.
				continue;
			}
			expressions.Add(item);
			item.UnionOperator = unionOperator;
			item.All = all;
		}
	}

	// ParseExpressionHead: select block | ( query {UNION ...} )
	public void ParseSubQueryExpression(out SQLSubQueryExpression expression)
	{
		expression = null;
		switch (GetWayNode().Data)
		{
			case 0:
				ParseSubQuerySelectExpression(out expression);
				return;
			case 1:
				Get();
				SQLSubQueryExpressions expressions = new SQLSubQueryExpressions(SQLContext);
				expression = expressions;
				ParseUnionChain(expressions);
				// This consumes the token closing the nested chain.
				Get();
				return;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	// ParseConditionChain: SELECT ... [FROM ...] [WHERE ...] [GROUP BY ...] [HAVING ...] [QUALIFY ...]
	public void ParseSubQuerySelectExpression(out SQLSubQueryExpression expression)
	{
		SQLSubQuerySelectExpression select = new SQLSubQuerySelectExpression(SQLContext);
		expression = select;
		// The cast requires the extender to be the Teradata type; any other type throws
		// InvalidCastException.
		TeradataSubQuerySelectExpressionExtender extender = (TeradataSubQuerySelectExpressionExtender)select.Extender;
		ParseSelectModeAndItems(select, extender);
		if (GetWayNode().Data == 1)
		{
			ParseFromClause(out select.From);
		}
		if (GetWayNode().Data == 1)
		{
			// WHERE, HAVING and QUALIFY consume their keyword here, while FROM and GROUP BY
			// consume theirs inside the called rule.
			Get();
			ParseConditionItem(out select.Where);
		}
		if (GetWayNode().Data == 1)
		{
			ParseGroupByList(out select.GroupBy);
		}
		if (GetWayNode().Data == 1)
		{
			Get();
			ParseConditionItem(out select.Having);
		}
		if (GetWayNode().Data == 1)
		{
			Get();
			ParseConditionItem(out extender.Qualify);
		}
	}

	// ParseUnaryExpression: SELECT | SEL, [ALL | DISTINCT], [TOP n [PERCENT] [WITH TIES]], select list
	public void ParseSelectModeAndItems(SQLSubQuerySelectExpression select, TeradataSubQuerySelectExpressionExtender extender)
	{
		switch (GetWayNode().Data)
		{
			// SELECT and SEL are both consumed, and which one appeared is not kept.
			case 0:
				Get();
				break;
			case 1:
				Get();
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
		switch (GetWayNode().Data)
		{
			case 0:
				// With no ALL or DISTINCT, SelectMode stays null.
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
				throw new Exception(StringResolver.Decode("", 61205));
		}
		if (GetWayNode().Data == 1)
		{
			Get();
			SQLExpressionItem count;
			// The count is parsed before the TOP kind is chosen because PERCENT follows the count.
			ParseExpressionItem(out count);
			SQLSubQueryTopRows top;
			switch (GetWayNode().Data)
			{
				case 0:
					top = new SQLSubQueryTopRows(SQLContext);
					break;
				case 1:
					Get();
					top = new SQLSubQueryTopPercent(SQLContext);
					break;
				default:
					throw new Exception(StringResolver.Decode("", 61205));
			}
			top.Count = count;
			if (GetWayNode().Data == 1)
			{
				// WITH and TIES are two tokens.
				Get();
				Get();
				top.WithTies = new SQLSubQueryTopWithTies(SQLContext);
			}
			extender.Top = top;
		}
		ParseSelectItems(out select.SelectItems);
	}

	// ParseComparison: [item {, item}]
	public void ParseSelectItems(out SQLSelectItems items)
	{
		items = new SQLSelectItems(SQLContext);
		// With no items, an empty list is returned, never null.
		if (GetWayNode().Data != 1)
		{
			return;
		}
		SQLSelectItem item;
		ParseSelectItem2(out item);
		items.Add(item);
		while (GetWayNode().Data == 1)
		{
			Get();
			ParseSelectItem2(out item);
			items.Add(item);
		}
	}

	// ParseAlternativeGroup: * | name.* | expression [[AS] alias]
	public void ParseSelectItem2(out SQLSelectItem item)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				item = new SQLSelectItemAllColumns(SQLContext);
				return;
			case 1:
				{
					SQLSelectItemAllTableColumns allTableColumns = new SQLSelectItemAllTableColumns(SQLContext);
					item = allTableColumns;
					ParseDatabaseObject(out allTableColumns.DatabaseObject);
					// After the object name, a single Get consumes the rest of the name.* item.
					Get();
					return;
				}
			case 2:
				{
					SQLSelectItemExpression expressionItem = new SQLSelectItemExpression(SQLContext);
					item = expressionItem;
					ParseExpressionItem(out expressionItem.Expression);
					if (GetWayNode().Data != 1)
					{
						return;
					}
					SQLAliasExpressionAlias alias = new SQLAliasExpressionAlias(SQLContext);
					if (GetWayNode().Data == 1)
					{
						Get();
						// AsKeyword records whether AS was written. The alias is set either way.
						alias.AsKeyword = true;
					}
					AstTokenIdentifier identifier;
					ParseIdentifier2(out identifier);
					alias.Alias = identifier;
					expressionItem.Alias = alias;
					return;
				}
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	// ParseCastTail: FROM [source {join}]
	public void ParseFromClause(out SQLFromClause fromClause)
	{
		fromClause = new SQLFromClause(SQLContext);
		Get();
		// FROM may have no source, which leaves an empty clause.
		if (GetWayNode().Data == 1)
		{
			ParseFromGroup(fromClause);
		}
	}

	// ParseInClause: GROUP BY expression {, expression} | GROUP BY (CUBE | ROLLUP) ( expression {, expression} )
	public void ParseGroupByList(out SQLGroupByList groupBy)
	{
		groupBy = new SQLGroupByList(SQLContext);
		SQLExpressionItem item;
		Get();
		// These two Gets consume GROUP and BY. A plain list leaves GroupByType at its default.
		Get();
		switch (GetWayNode().Data)
		{
			case 0:
				ParseExpressionItem(out item);
				groupBy.Add(item);
				while (GetWayNode().Data == 1)
				{
					Get();
					ParseExpressionItem(out item);
					groupBy.Add(item);
				}
				break;
			case 1:
				switch (GetWayNode().Data)
				{
					case 0:
						Get();
						groupBy.GroupByType = SQLGroupByType.Cube;
						break;
					case 1:
						Get();
						groupBy.GroupByType = SQLGroupByType.Rollup;
						break;
					default:
						throw new Exception(StringResolver.Decode("", 61205));
				}
				// This consumes the token opening the CUBE or ROLLUP list; the Get after the loop
				// closes it.
				Get();
				ParseExpressionItem(out item);
				groupBy.Add(item);
				while (GetWayNode().Data == 1)
				{
					Get();
					ParseExpressionItem(out item);
					groupBy.Add(item);
				}
				Get();
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	// ParseSetClause: ORDER BY item {, item}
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

	// ParseOperandList: expression [ASC | DESC] [NULLS (FIRST | LAST)]
	public void ParseOrderByItem(out SQLOrderByItem item)
	{
		item = new SQLOrderByItem(SQLContext);
		ParseExpressionItem(out item.Expression);
		if (GetWayNode().Data == 1)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					// ASC is consumed but leaves Sort at its default, so it matches having no
					// order keyword.
					Get();
					break;
				case 1:
					Get();
					item.Sort = SQLOrderByOrders.Desc;
					break;
				default:
					throw new Exception(StringResolver.Decode("", 61205));
			}
		}
		if (GetWayNode().Data == 1)
		{
			// This consumes NULLS before FIRST or LAST.
			Get();
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					item.NullOrdering = SQLOrderByNullOrdering.NullsFirst;
					break;
				case 1:
					Get();
					item.NullOrdering = SQLOrderByNullOrdering.NullsLast;
					break;
				default:
					throw new Exception(StringResolver.Decode("", 61205));
			}
		}
	}

	// ParseLikeTail: [name .] name
	public void ParseDatabaseObject(out SQLDatabaseObject databaseObject)
	{
		databaseObject = new SQLDatabaseObject(SQLContext);
		AstTokenIdentifier identifier;
		if (GetWayNode().Data == 1)
		{
			ParseIdentifier2(out identifier);
			// Insert(0) stores names in reverse: for db.tbl, db goes in first and tbl is then
			// inserted ahead of it, giving [tbl, db].
			databaseObject.Insert(0, identifier);
			Get();
		}
		ParseIdentifier2(out identifier);
		databaseObject.Insert(0, identifier);
	}

	// ParseBasicTerm: identifier | "identifier" | non-reserved keyword | U&"identifier" UESCAPE 'c'
	public void ParseIdentifier2(out AstTokenIdentifier identifier)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				identifier = new AstTokenIdentifier(SQLContext, currentToken.Text2, false);
				return;
			case 1:
				Get();
				identifier = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(currentToken.Text2, "\"", "\""), true);
				return;
			case 2:
				// A keyword used as a name keeps its text and is marked unquoted.
				SkipKeywordToken();
				identifier = new AstTokenIdentifier(SQLContext, currentToken.Text2, false);
				return;
			case 3:
				Get();
				// Substring(2) drops the two-character prefix before the quoted part, so U&"a b"
				// yields a b with the quoted flag set.
				identifier = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(currentToken.Text2.Substring(2), "\"", "\""), true);
				Get();
				// The two Gets consume UESCAPE and the escape string, and UEscape takes the text
				// of the string.
				Get();
				((TeradataIdentifierExtender)identifier.Extender).UEscape = new AstTokenString(SQLContext, currentToken.Text2);
				return;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	// ParseLiteral: the OR chain
	public void ParseExpressionItem(out SQLExpressionItem expression)
	{
		ParseOrExpression(out expression);
	}

	// ParseParenthesized: a condition is an expression of the same rule
	public void ParseConditionItem(out SQLExpressionItem condition)
	{
		// Conditions and expressions share one rule, so a condition can be any expression.
		ParseExpressionItem(out condition);
	}
}
}
