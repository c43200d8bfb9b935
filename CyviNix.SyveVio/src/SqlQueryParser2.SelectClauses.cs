/*
 * Builds a syntax tree for SQL SELECT statements by recursive descent, with one method per grammar
 * rule, each consuming tokens through Get and choosing branches from the value of
 * GetWayNode().Data. ParseSelectStatementCore drives the top level: an optional WITH list, a chain
 * of set-combined query blocks, then an optional ORDER BY. Each query block is a SELECT mode and
 * item list followed by optional FROM, WHERE, GROUP BY and HAVING parts, and FROM sources can nest
 * groups, subqueries and function calls. Every node is created with the shared SQLContext, and a
 * branch value that matches no case throws an exception built from an interned resource string.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class SqlQueryParser2: BaseParser {
	/// <summary>
	/// The short methods from here through ParseCommaSeparatedList only forward the same waypoint
	/// list to other rules, some after an Expect on a fixed token number, so the order of calls
	/// inside each one is the order of tokens it accepts.
	/// </summary>
	public void ParseStart(WayPointList wayPoints)
	{
		ParseValueTail(wayPoints);
	}

	public void ParseOptionalPrefix(WayPointList wayPoints)
	{
		Expect(wayPoints,236);
		ParseBody(wayPoints);
	}

	public void ParseBody(WayPointList wayPoints)
	{
		ParseOperandChoice(wayPoints);
	}

	public void ParseSetPart(WayPointList wayPoints)
	{
		ParseUnaryOrGroup(wayPoints);
	}

	public void ParseWhereCore(WayPointList wayPoints)
	{
		ParseBasicKeywordChoice(wayPoints);
	}

	public void ParseClauseSequence(WayPointList wayPoints)
	{
		ParseWhereCore(wayPoints);
		ParseParenthesizedCountAlt(wayPoints);
	}

	public void ParseGroupPart(WayPointList wayPoints)
	{
		ParseUnaryChoice(wayPoints);
	}

	public void ParseHavingPart(WayPointList wayPoints)
	{
		ParseLeadingAlternatives2(wayPoints);
	}

	public void ParseTailPart(WayPointList wayPoints)
	{
		ParseSecondAlternatives(wayPoints);
	}

	public void ParseCommaSeparatedList(WayPointList wayPoints)
	{
		Expect(wayPoints,144);
		ParseOptionalSuffix(wayPoints);
		ParseUnaryOperand(wayPoints);
		ParseFunctionCall(wayPoints);
	}

	public void ParseSelectStatement()
	{
		SQLSelectStatement statement;
		ParseSelectStatementCore(out statement);
	}

	/// <summary>
	/// The statement object itself is handed to ParseUnionChain, so it serves as the list that
	/// collects the query blocks, while its WithClause and OrderBy fields are filled through out
	/// parameters.
	/// </summary>
	public void ParseSelectStatementCore(out SQLSelectStatement statement)
	{
		statement=new SQLSelectStatement(SQLContext);
		// Leading tokens are skipped here, and the same kind of loop at the end skips trailing
		// ones, so they never reach the tree.
		while (GetWayNode().Data == 1) {
			Get();
		}
		if (GetWayNode().Data == 1) {
			ParseWithClause(out statement.WithClause);
		}
		ParseUnionChain(statement);
		if (GetWayNode().Data == 1) {
			ParseOrderByClause(out statement.OrderBy);
		}
		while (GetWayNode().Data == 1) {
			Get();
		}
	}

	/// <summary>
	/// The first item is parsed unconditionally, so a WITH clause always holds at least one item;
	/// each further item is parsed after one separator token is consumed.
	/// </summary>
	public void ParseWithClause(out SQLWithClause withClause)
	{
		withClause=new SQLWithClause(SQLContext);
		Get();
		ParseWithClauseItem(out SQLWithClauseItem item);
		withClause.Add(item);
		for (;;) {
			if (GetWayNode().Data != 1) {
				break;
			}
			Get();
			ParseWithClauseItem(out item);
			withClause.Add(item);
		}
	}

	/// <summary>
	/// The first block is added with no operator; each later block records the text of the operator
	/// token consumed just before it, plus an All flag. For example, three blocks joined by two
	/// operators give a list of three, with the operator set on the second and third only. A null
	/// block is not added.
	/// </summary>
	public void ParseUnionChain(SQLSubQueryExpressions expressions)
	{
		SQLSubQueryExpression expression;
		ParseSubQueryExpression(out expression);
		if (expression!=null) {
			expressions.Add(expression);
		}
		while (GetWayNode().Data == 1) {
			string unionOperator;
			switch (GetWayNode().Data) {
			case 0:
				Get();
				// After Get, CurrentToken is the consumed operator, so its text is what is stored,
				// whichever of the three cases was taken.
				unionOperator=CurrentToken.val;
				break;
			case 1:
				Get();
				unionOperator=CurrentToken.val;
				break;
			case 2:
				Get();
				unionOperator=CurrentToken.val;
				break;
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("",63448));
			}
			bool all=false;
			if (GetWayNode().Data == 1) {
				Get();
				all=true;
			}
			ParseSubQueryExpression(out expression);
			if (expression!=null) {
				expressions.Add(expression);
				expression.UnionOperator=unionOperator;
				expression.All=all;
			}
		}
	}

	/// <summary>
	/// The two Get calls consume the two keyword tokens before the first item; later items each
	/// follow one consumed separator.
	/// </summary>
	public void ParseOrderByClause(out SQLOrderByClause orderBy)
	{
		orderBy=new SQLOrderByClause(SQLContext);
		Get();
		Get();
		ParseOrderByItem(out SQLOrderByItem item);
		orderBy.Add(item);
		while (GetWayNode().Data == 1) {
			Get();
			ParseOrderByItem(out item);
			orderBy.Add(item);
		}
	}

	/// <summary>
	/// Parses a name, an optional column list wrapped in one token on each side, then the subquery,
	/// with two tokens consumed before it and one after it.
	/// </summary>
	public void ParseWithClauseItem(out SQLWithClauseItem item)
	{
		item=new SQLWithClauseItem(SQLContext);
		ParseIdentifier(out item.Name);
		if (GetWayNode().Data == 1) {
			Get();
			ParseColumnNameList(out item.ColumnNamesList);
			Get();
		}
		Get();
		Get();
		ParseSubSelectStatement(out item.SubQuery);
		Get();
	}

	public void ParseColumnNameList(out AstAliasExpressionsList list)
	{
		list=new AstAliasExpressionsList(SQLContext);
		SQLAliasExpression aliasExpression=new SQLAliasExpression(SQLContext);
		ParseAliasExpression(aliasExpression);
		list.Add(aliasExpression);
		while (GetWayNode().Data == 1) {
			Get();
			aliasExpression=new SQLAliasExpression(SQLContext);
			ParseAliasExpression(aliasExpression);
			list.Add(aliasExpression);
		}
	}

	public void ParseAliasExpression(SQLAliasExpression aliasExpression)
	{
		switch (GetWayNode().Data) {
		case 0:
			ParseIdentifier(out AstTokenIdentifier identifier);
			aliasExpression.Alias=identifier;
			break;
		case 1:
			ParseNameToken(out AstTokenString name);
			aliasExpression.Alias=name;
			break;
		default:
			throw new System.Exception(ResourceStrings.GetInternedString("",63448));
		}
	}

	/// <summary>
	/// The loop body runs once: each case builds the identifier and the trailing break leaves the
	/// loop. Case 1 strips the quotes using the same resource string for both the opening and the
	/// closing delimiter and marks the identifier as quoted. Case 2 passes a keyword through
	/// SkipKeyword so its text can be used as a plain identifier.
	/// </summary>
	public void ParseIdentifier(out AstTokenIdentifier identifier)
	{
		for (;;) {
			switch (GetWayNode().Data) {
			case 0:
				Get();
				identifier=new AstTokenIdentifier(SQLContext,CurrentToken.val,false);
				break;
			case 1:
				Get();
				identifier=new AstTokenIdentifier(SQLContext,Helpers.ExtractQuotedIdentifier(CurrentToken.val,ResourceStrings.GetInternedString("",61008),ResourceStrings.GetInternedString("",61008)),true);
				break;
			case 2:
				SkipKeyword();
				identifier=new AstTokenIdentifier(SQLContext,CurrentToken.val,false);
				break;
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("",63448));
			}
			break;
		}
	}

	/// <summary>
	/// Like the top-level statement, the sub-select acts as its own list of query blocks, with an
	/// optional ORDER BY but no WITH clause.
	/// </summary>
	public void ParseSubSelectStatement(out SQLSubSelectStatement statement)
	{
		statement=new SQLSubSelectStatement(SQLContext);
		SQLSubSelectStatement subSelect=statement;
		ParseUnionChain(subSelect);
		if (GetWayNode().Data == 1) {
			ParseOrderByClause(out statement.OrderBy);
		}
	}

	/// <summary>
	/// Case 0 consumes the ascending keyword without setting Sort, so the item keeps whatever Sort
	/// the constructor gave it. The null-ordering part consumes one token and then picks NullsFirst
	/// or NullsLast.
	/// </summary>
	public void ParseOrderByItem(out SQLOrderByItem item)
	{
		item=new SQLOrderByItem(SQLContext);
		ParseExpressionItem(out item.Expression);
		if (GetWayNode().Data == 1) {
			switch (GetWayNode().Data) {
			case 0:
				Get();
				break;
			case 1:
				Get();
				item.Sort=SQLOrderByOrders.Desc;
				break;
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("",63448));
			}
		}
		if (GetWayNode().Data == 1) {
			Get();
			switch (GetWayNode().Data) {
			case 0:
				Get();
				item.NullOrdering=SQLOrderByNullOrdering.NullsFirst;
				break;
			case 1:
				Get();
				item.NullOrdering=SQLOrderByNullOrdering.NullsLast;
				break;
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("",63448));
			}
		}
	}

	public void ParseExpressionItem(out SQLExpressionItem expression)
	{
		ParseAdditiveExpression(out expression);
	}

	/// <summary>
	/// Case 1 handles a parenthesized chain: it builds a nested SQLSubQueryExpressions, fills it by
	/// recursion into ParseUnionChain and then consumes the closing token, so brackets can nest to
	/// any depth.
	/// </summary>
	public void ParseSubQueryExpression(out SQLSubQueryExpression expression)
	{
		expression=null;
		for (;;) {
			switch (GetWayNode().Data) {
			case 0:
				ParseSubQuerySelectExpression(out expression);
				break;
			case 1:
				Get();
				expression=new SQLSubQueryExpressions(SQLContext);
				ParseUnionChain((SQLSubQueryExpressions)expression);
				Get();
				break;
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("",63448));
			}
			break;
		}
	}

	/// <summary>
	/// The optional parts are tried in a fixed order, FROM, WHERE, GROUP BY, HAVING, and a part
	/// that comes out of this order is not taken here. WHERE and HAVING consume their keyword here
	/// and share ParseOrExpression for the condition.
	/// </summary>
	public void ParseSubQuerySelectExpression(out SQLSubQueryExpression expression)
	{
		expression=new SQLSubQuerySelectExpression(SQLContext);
		SQLSubQuerySelectExpression selectExpression=(SQLSubQuerySelectExpression)expression;
		ParseSelectModeAndItems(selectExpression);
		if (GetWayNode().Data == 1) {
			ParseFromClause(out ((SQLSubQuerySelectExpression)expression).From);
		}
		if (GetWayNode().Data == 1) {
			Get();
			ParseOrExpression(out ((SQLSubQuerySelectExpression)expression).Where);
		}
		if (GetWayNode().Data == 1) {
			ParseGroupByList(out ((SQLSubQuerySelectExpression)expression).GroupBy);
		}
		if (GetWayNode().Data == 1) {
			Get();
			ParseOrExpression(out ((SQLSubQuerySelectExpression)expression).Having);
		}
	}

	/// <summary>
	/// Case 0 leaves SelectMode null, which tells a plain SELECT apart from one with an explicit
	/// ALL or DISTINCT.
	/// </summary>
	public void ParseSelectModeAndItems(SQLSubQuerySelectExpression selectExpression)
	{
		Get();
		for (;;) {
			switch (GetWayNode().Data) {
			case 0:
				selectExpression.SelectMode=null;
				break;
			case 1:
				Get();
				selectExpression.SelectMode=new SQLSubQuerySelectModeAll(SQLContext);
				break;
			case 2:
				Get();
				selectExpression.SelectMode=new SQLSubQuerySelectModeDistinct(SQLContext);
				break;
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("",63448));
			}
			break;
		}
		ParseSelectItems(out selectExpression.SelectItems);
	}

	/// <summary>
	/// The FROM clause is itself a group, so its sources are added directly to it, and its source
	/// list may stay empty.
	/// </summary>
	public void ParseFromClause(out SQLFromClause fromClause)
	{
		fromClause=new SQLFromClause(SQLContext);
		Get();
		if (GetWayNode().Data == 1) {
			ParseFromGroupItems(fromClause);
		}
	}

	/// <summary>
	/// The OR node is created only when a first separator is seen, so a single operand is returned
	/// unwrapped. For example, a OR b OR c yields one SQLExpressionOr holding a, b and c, while a
	/// alone yields a.
	/// </summary>
	public void ParseOrExpression(out SQLExpressionItem expression)
	{
		SQLExpressionOr orExpression=null;
		ParseAndExpression(out expression);
		while (GetWayNode().Data == 1) {
			Get();
			if (orExpression==null) {
				orExpression=new SQLExpressionOr(SQLContext);
				orExpression.Add(expression);
			}
			ParseAndExpression(out expression);
			orExpression.Add(expression);
		}
		if (orExpression!=null) {
			expression=orExpression;
		}
	}

	public void ParseGroupByList(out SQLGroupByList groupBy)
	{
		groupBy=new SQLGroupByList(SQLContext);
		Get();
		Get();
		ParseExpressionItem(out SQLExpressionItem expression);
		groupBy.Add(expression);
		while (GetWayNode().Data == 1) {
			Get();
			ParseExpressionItem(out expression);
			groupBy.Add(expression);
		}
	}

	/// <summary>
	/// Case 0 returns an empty item list without consuming anything.
	/// </summary>
	public void ParseSelectItems(out SQLSelectItems items)
	{
		items=new SQLSelectItems(SQLContext);
		switch (GetWayNode().Data) {
		case 0:
			break;
		case 1:
			ParseSelectItem(out SQLSelectItem item);
			items.Add(item);
			while (GetWayNode().Data == 1) {
				Get();
				ParseSelectItem(out item);
				items.Add(item);
			}
			break;
		default:
			throw new System.Exception(ResourceStrings.GetInternedString("",63448));
		}
	}

	public void ParseSelectItem(out SQLSelectItem item)
	{
		item=null;
		SQLAliasExpression alias;
		switch (GetWayNode().Data) {
		case 0:
			Get();
			item=new SQLSelectItemAllColumns(SQLContext);
			break;
		// This form reads an alias, one separator token and then the expression, so the alias
		// comes before the value it names.
		case 1:
			alias=new SQLAliasEqualsExpression(SQLContext);
			ParseAliasExpression(alias);
			Get();
			item=new SQLSelectItemExpression(SQLContext);
			ParseExpressionItem(out ((SQLSelectItemExpression)item).Expression);
			((SQLSelectItemExpression)item).Alias=alias;
			break;
		case 2:
			// Parses a qualified object name and then consumes the single token after it, giving
			// an item for all columns of one table.
			item=new SQLSelectItemAllTableColumns(SQLContext);
			ParseDatabaseObject(out ((SQLSelectItemAllTableColumns)item).DatabaseObject);
			Get();
			break;
		case 3:
			item=new SQLSelectItemExpression(SQLContext);
			ParseExpressionItem(out ((SQLSelectItemExpression)item).Expression);
			// The alias is optional; when present, AsKeyword records whether a keyword token came
			// before the name.
			if (GetWayNode().Data != 1) {
				break;
			}
			alias=new SQLAliasExpressionAlias(SQLContext);
			if (GetWayNode().Data == 1) {
				Get();
				((SQLAliasExpressionAlias)alias).AsKeyword=true;
			}
			ParseAliasExpression(alias);
			((SQLSelectItemExpression)item).Alias=alias;
			break;
		default:
			throw new System.Exception(ResourceStrings.GetInternedString("",63448));
		}
	}

	/// <summary>
	/// Up to four dot-separated parts are read, each inserted at position 0, so the list ends up
	/// reversed. For example, a.b.c gives a, then b,a, then c,b,a, with the last part written first
	/// in the list.
	/// </summary>
	public void ParseDatabaseObject(out SQLDatabaseObject databaseObject)
	{
		databaseObject=new SQLDatabaseObject(SQLContext);
		AstTokenIdentifier identifier;
		if (GetWayNode().Data == 1) {
			if (GetWayNode().Data == 1) {
				if (GetWayNode().Data == 1) {
					ParseIdentifier(out identifier);
					databaseObject.Insert(0,identifier);
					Get();
				}
				ParseIdentifier(out identifier);
				databaseObject.Insert(0,identifier);
				Get();
			}
			ParseIdentifier(out identifier);
			databaseObject.Insert(0,identifier);
			Get();
		}
		ParseIdentifier(out identifier);
		databaseObject.Insert(0,identifier);
	}

	/// <summary>
	/// The first source is required; each later one comes from ParseJoinedFromSource while the
	/// lookahead allows it.
	/// </summary>
	public void ParseFromGroupItems(SQLFromGroup group)
	{
		ParseFromSource(out SQLFromSource source);
		group.Add(source);
		while (GetWayNode().Data == 1) {
			ParseJoinedFromSource(out source);
			group.Add(source);
		}
	}

	public void ParseFromSource(out SQLFromSource source)
	{
		// Case 0 consumes an opening token and then reads either a nested group or a subquery,
		// each followed by one closing token. Only the subquery form may take an alias and a
		// column list. Case 1 is a function source with a parameter list between two tokens, and
		// case 2 is a plain object name with an optional alias.
		switch (GetWayNode().Data) {
		case 0:
			Get();
			switch (GetWayNode().Data) {
			case 0:
				source=new SQLFromGroup(SQLContext);
				ParseFromGroupItems((SQLFromGroup)source);
				Get();
				break;
			case 1:
				source=new SQLFromQuery(SQLContext);
				ParseSubSelectStatement(out ((SQLFromQuery)source).SubQuery);
				Get();
				if (GetWayNode().Data == 1) {
					ParseAlias(out source.Alias);
				}
				if (GetWayNode().Data == 1) {
					Get();
					ParseColumnNameList(out ((SQLFromQuery)source).ColumnNamesList);
					Get();
				}
				break;
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("",63448));
			}
			break;
		case 1:
			source=new SQLFromFunction(SQLContext);
			ParseDatabaseObject(out ((SQLFromFunction)source).Name);
			Get();
			ParseExpressionList(out ((SQLFromFunction)source).Params);
			Get();
			if (GetWayNode().Data == 1) {
				ParseAlias(out source.Alias);
			}
			break;
		case 2:
			source=new SQLFromObject(SQLContext);
			ParseDatabaseObject(out ((SQLFromObject)source).Name);
			if (GetWayNode().Data == 1) {
				ParseAlias(out source.Alias);
			}
			break;
		default:
			throw new System.Exception(ResourceStrings.GetInternedString("",63448));
		}
	}
}
}
