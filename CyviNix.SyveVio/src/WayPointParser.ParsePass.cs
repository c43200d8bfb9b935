using CyviNix.SyveVio;
using System;
namespace CyviNix.SyveVio
{

/// <summary>
/// QuickBooks grammar, parse pass: reads the way nodes that the rules of WayPointParser.cs and
/// WayPointParser.WayCalc.cs add, in the same order, and builds the AST from the tokens (t.val).
/// </summary>
internal partial class WayPointParser : BaseParser
{
	/// <summary>
	/// Reads the way node of a one-token choice of count tokens, then the token.
	/// </summary>
	private void GetTokenOf(int count)
	{
		// The node says which of count alternatives matched. A value outside 0 to count-1 means
		// the nodes are out of step with the tokens, so parsing stops with an exception. Get then
		// consumes the token, and the caller reads its text from t.val.
		int data = GetWayNode().Data;
		if (data < 0 || data >= count)
			throw new Exception(ResourceStrings.GetInternedString("", 63448));
		Get();
	}

	/// <summary>
	/// The item list is handed back so the caller can fill it token by token.
	/// </summary>
	private SQLExpressionNodeList NewNodeList(out AstNodeWithList items)
	{
		SQLExpressionNodeList nodeList = new SQLExpressionNodeList(SQLContext);
		items = new AstNodeWithList(SQLContext);
		nodeList.Items = items;
		return nodeList;
	}

	// ParseSelectStatement: {';'} union chain [ORDER BY] {';'}
	public void ParseSelectStatement(out SQLSelectStatement statement)
	{
		statement = new SQLSelectStatement(SQLContext);
		// Each GetWayNode call takes the next node, so every read here is one more ';' to skip.
		while (GetWayNode().Data == 1)
			Get();
		ParseUnionChain(statement);
		// ORDER BY applies to the whole union chain, not to its last term.
		if (GetWayNode().Data == 1)
			ParseOrderByClause(out statement.OrderBy);
		while (GetWayNode().Data == 1)
			Get();
	}

	// ParseSubSelectStatement: union chain [ORDER BY]
	public void ParseSubSelectStatement(out SQLSubSelectStatement statement)
	{
		statement = new SQLSubSelectStatement(SQLContext);
		ParseUnionChain(statement);
		if (GetWayNode().Data == 1)
			ParseOrderByClause(out statement.OrderBy);
	}

	// ParseUnionChain: query term {UNION [ALL] query term}
	public void ParseUnionChain(SQLSubQueryExpressions expressions)
	{
		SQLSubQueryExpression expression;
		ParseQueryTerm(out expression);
		expressions.Add(expression);
		while (GetWayNode().Data == 1)
		{
			Get();
			// t is the union keyword just consumed; its text is kept as written.
			string unionOperator = t.val;
			bool all = false;
			if (GetWayNode().Data == 1)
			{
				Get();
				all = true;
			}
			ParseQueryTerm(out expression);
			expressions.Add(expression);
			// The operator and ALL are set on the right-hand term; the first term of a chain
			// carries neither.
			expression.UnionOperator = unionOperator;
			expression.All = all;
		}
	}

	// ParseQueryTerm: select | '(' union chain ')'
	public void ParseQueryTerm(out SQLSubQueryExpression expression)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				ParseQuerySelect(out expression);
				return;
			case 1:
				Get();
				// Get consumed '('; the nested chain becomes one operand of the outer chain, and
				// the Get below consumes ')'.
				SQLSubQueryExpressions expressions = new SQLSubQueryExpressions(SQLContext);
				ParseUnionChain(expressions);
				Get();
				expression = expressions;
				return;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	// ParseOrderByClause: ORDER BY item {',' item}
	public void ParseOrderByClause(out SQLOrderByClause orderBy)
	{
		orderBy = new SQLOrderByClause(SQLContext);
		// Consumes ORDER, then BY.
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

	// ParseOrderByItem: expression [ASC | DESC]
	public void ParseOrderByItem(out SQLOrderByItem item)
	{
		item = new SQLOrderByItem(SQLContext);
		ParseValueExpression(out item.Expression);
		// Two nodes: the first says whether a direction follows, the second picks ASC (0) or DESC
		// (1). ASC leaves Sort at its default.
		if (GetWayNode().Data != 1)
			return;
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				break;
			case 1:
				Get();
				item.Sort = SQLOrderByOrders.Desc;
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	// ParseQuerySelect: SELECT [ALL | DISTINCT] [TOP n [PERCENT]] list [FROM] [WHERE] [GROUP BY] [HAVING]
	public void ParseQuerySelect(out SQLSubQueryExpression expression)
	{
		SQLSubQuerySelectExpression select = new SQLSubQuerySelectExpression(SQLContext);
		expression = select;
		// Consumes SELECT. Node 0 means no quantifier, so SelectMode stays null.
		Get();
		switch (GetWayNode().Data)
		{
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
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
		if (GetWayNode().Data == 1)
		{
			Get();
			SQLExpressionItem count;
			ParseNumber(out count);
			// The cast assumes this grammar's extender type; any other type throws
			// InvalidCastException.
			QuickBooksSubQuerySelectExpressionExtender extender = (QuickBooksSubQuerySelectExpressionExtender) select.Extender;
			// The number is parsed before PERCENT is known, so the same count goes into whichever
			// Top is built.
			if (GetWayNode().Data == 1)
			{
				Get();
				extender.Top = new SQLSubQueryTopPercent(SQLContext);
				((SQLSubQueryTopPercent) extender.Top).Count = count;
			}
			else
			{
				extender.Top = new SQLSubQueryTopRows(SQLContext);
				((SQLSubQueryTopRows) extender.Top).Count = count;
			}
		}
		ParseSelectList(out select.SelectItems);
		// One node per optional clause, read in the order FROM, WHERE, GROUP BY, HAVING.
		// Reordering these checks would misread the node sequence.
		if (GetWayNode().Data == 1)
		{
			select.From = new SQLFromClause(SQLContext);
			Get();
			ParseFromSources(select.From);
		}
		if (GetWayNode().Data == 1)
		{
			Get();
			ParseOrExpression(out select.Where);
		}
		// Unlike the other clauses, GROUP BY consumes its own keywords inside ParseGroupByClause.
		if (GetWayNode().Data == 1)
			ParseGroupByClause(out select.GroupBy);
		if (GetWayNode().Data == 1)
		{
			Get();
			ParseOrExpression(out select.Having);
		}
	}

	// ParseSelectList: nothing | item {',' item}
	public void ParseSelectList(out SQLSelectItems selectItems)
	{
		selectItems = new SQLSelectItems(SQLContext);
		switch (GetWayNode().Data)
		{
			// Node 0: the select list is empty and selectItems stays with no items.
			case 0:
				return;
			case 1:
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
		SQLSelectItem selectItem;
		ParseSelectItem(out selectItem);
		selectItems.Add(selectItem);
		while (GetWayNode().Data == 1)
		{
			Get();
			ParseSelectItem(out selectItem);
			selectItems.Add(selectItem);
		}
	}

	// select item: '*' | name '.*' | expression [[AS] alias]
	public void ParseSelectItem(out SQLSelectItem selectItem)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				selectItem = new SQLSelectItemAllColumns(SQLContext);
				return;
			case 1:
				SQLSelectItemAllTableColumns allTableColumns = new SQLSelectItemAllTableColumns(SQLContext);
				selectItem = allTableColumns;
				// The name is parsed first; then Get consumes the '.*' after it.
				ParseDatabaseObjectName(out allTableColumns.DatabaseObject);
				Get();
				return;
			case 2:
				SQLSelectItemExpression item = new SQLSelectItemExpression(SQLContext);
				selectItem = item;
				ParseValueExpression(out item.Expression);
				// Two nodes: whether an alias exists, then whether AS precedes it.
				if (GetWayNode().Data == 1)
				{
					SQLAliasExpressionAlias alias = new SQLAliasExpressionAlias(SQLContext);
					if (GetWayNode().Data == 1)
					{
						Get();
						alias.AsKeyword = true;
					}
					AstTokenIdentifier name;
					ParseIdentifier(out name);
					alias.Alias = name;
					item.Alias = alias;
				}
				return;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	// ParseGroupByClause: GROUP BY expression {',' expression}
	public void ParseGroupByClause(out SQLGroupByList groupBy)
	{
		groupBy = new SQLGroupByList(SQLContext);
		// Consumes GROUP, then BY.
		Get();
		Get();
		SQLExpressionItem item;
		ParseValueExpression(out item);
		groupBy.Add(item);
		while (GetWayNode().Data == 1)
		{
			Get();
			ParseValueExpression(out item);
			groupBy.Add(item);
		}
	}

	// FROM sources: source {joined source}
	public void ParseFromSources(SQLFromGroup group)
	{
		SQLFromSource source;
		ParseFromSource(out source);
		group.Add(source);
		// A joined source consumes its own comma or join keywords, so there is no Get here.
		while (GetWayNode().Data == 1)
		{
			ParseJoinedSource(out source);
			group.Add(source);
		}
	}

	// FROM source: name [alias] | '(' sources ')'
	public void ParseFromSource(out SQLFromSource source)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				SQLFromObject fromObject = new SQLFromObject(SQLContext);
				source = fromObject;
				ParseDatabaseObjectName(out fromObject.Name);
				if (GetWayNode().Data == 1)
					ParseAlias(out source.Alias);
				return;
			case 1:
				Get();
				SQLFromGroup group = new SQLFromGroup(SQLContext);
				source = group;
				ParseFromSources(group);
				Get();
				return;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	// joined source: ',' source | CROSS JOIN source | [INNER | (LEFT | RIGHT | FULL) [OUTER]] JOIN source ON condition
	public void ParseJoinedSource(out SQLFromSource source)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				ParseFromSource(out source);
				// A comma join keeps a null JoinKind, which sets it apart from CROSS JOIN.
				source.JoinKind = null;
				return;
			case 1:
				Get();
				// Consumes CROSS, then JOIN.
				Get();
				ParseFromSource(out source);
				source.JoinKind = new SQLJoinKindCross(SQLContext);
				return;
			case 2:
				SQLJoinKind joinKind;
				switch (GetWayNode().Data)
				{
					// Node 0 is a bare JOIN and node 1 is INNER JOIN. Both give an inner join;
					// only node 1 consumes a keyword here.
					case 0:
						joinKind = new SQLJoinKindInner(SQLContext);
						break;
					case 1:
						Get();
						joinKind = new SQLJoinKindInner(SQLContext);
						break;
					case 2:
						SQLJoinKindOuter outerKind;
						switch (GetWayNode().Data)
						{
							case 0:
								Get();
								outerKind = new SQLJoinKindLeft(SQLContext);
								break;
							case 1:
								Get();
								outerKind = new SQLJoinKindRight(SQLContext);
								break;
							case 2:
								Get();
								outerKind = new SQLJoinKindFull(SQLContext);
								break;
							default:
								throw new Exception(ResourceStrings.GetInternedString("", 63448));
						}
						if (GetWayNode().Data == 1)
						{
							Get();
							outerKind.Outer = true;
						}
						joinKind = outerKind;
						break;
					default:
						throw new Exception(ResourceStrings.GetInternedString("", 63448));
				}
				// JOIN, then the source, then ON, then the join condition.
				Get();
				ParseFromSource(out source);
				source.JoinKind = joinKind;
				Get();
				ParseOrExpression(out source.JoinOn);
				return;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	// ParseAliasDeclaration: [AS] name
	public void ParseAlias(out SQLAliasObjectAlias alias)
	{
		alias = new SQLAliasObjectAlias(SQLContext);
		if (GetWayNode().Data == 1)
		{
			Get();
			alias.AsKeyword = true;
		}
		ParseIdentifier(out alias.Alias);
	}

	// ParseIdentifier: name | [name] | "name"; the quotes are those of the token
	public void ParseIdentifier(out AstTokenIdentifier identifier)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				identifier = new AstTokenIdentifier(SQLContext, t.val, false);
				return;
			case 1:
			case 2:
				Get();
				// The token's first and last characters are passed as the opening and closing
				// quote; true marks the identifier as quoted.
				identifier = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(t.val, t.val.Substring(0, 1), t.val.Substring(t.val.Length - 1)), true);
				return;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// The optional qualifiers of a name (QualifierWay), stored last part first.
	/// </summary>
	private void ParseQualifiers(SQLQualifiedName name, int depth)
	{
		// At depth 0 no node is read at all. For a.b.c with depth 2, both levels see a qualifier
		// and recurse. The innermost level inserts a and consumes '.', the next inserts b, and the
		// caller inserts c, giving [c, b, a].
		if (depth == 0 || GetWayNode().Data != 1)
			return;
		ParseQualifiers(name, depth - 1);
		AstTokenIdentifier part;
		ParseIdentifier(out part);
		name.Insert(0, part);
		Get();
	}

	// ParseQualifiedName: [[name '.'] name '.'] name
	public void ParseDatabaseObjectName(out SQLDatabaseObject databaseObject)
	{
		databaseObject = new SQLDatabaseObject(SQLContext);
		// At most two qualifiers, three parts in all.
		ParseQualifiers(databaseObject, 2);
		AstTokenIdentifier part;
		ParseIdentifier(out part);
		databaseObject.Insert(0, part);
	}

	// ParseOrExpression: and-chain {OR and-chain}
	public void ParseOrExpression(out SQLExpressionItem expression)
	{
		SQLExpressionOr orExpression = null;
		// The Or node is created only when a second operand appears, so a single operand comes
		// back unwrapped. a OR b OR c gives one Or node with three items, not nested ones.
		ParseAndExpression(out expression);
		while (GetWayNode().Data == 1)
		{
			Get();
			if (orExpression == null)
			{
				orExpression = new SQLExpressionOr(SQLContext);
				orExpression.Add(expression);
			}
			ParseAndExpression(out expression);
			orExpression.Add(expression);
		}
		if (orExpression != null)
			expression = orExpression;
	}

	// ParseAndExpression: not-expression {AND not-expression}
	public void ParseAndExpression(out SQLExpressionItem expression)
	{
		// Same shape as OR: one flat And node, created only for two or more operands.
		SQLExpressionAnd andExpression = null;
		ParseNotExpression(out expression);
		while (GetWayNode().Data == 1)
		{
			Get();
			if (andExpression == null)
			{
				andExpression = new SQLExpressionAnd(SQLContext);
				andExpression.Add(expression);
			}
			ParseNotExpression(out expression);
			andExpression.Add(expression);
		}
		if (andExpression != null)
			expression = andExpression;
	}

	// ParseNotExpression: NOT not-expression | predicate
	public void ParseNotExpression(out SQLExpressionItem expression)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				ParseNotExpression(out expression);
				// NOT NOT x gives two nested Not nodes.
				expression = new SQLExpressionNot(SQLContext, expression);
				return;
			case 1:
				ParsePredicate(out expression);
				return;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	// ParsePredicate: '(' condition ')' | expression predicate part | EXISTS '(' sub-query ')'
	public void ParsePredicate(out SQLExpressionItem expression)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				ParseOrExpression(out expression);
				Get();
				// The brackets are kept as a node, so the output keeps them as written.
				expression = new SQLExpressionBrackets(SQLContext, expression);
				return;
			case 1:
				ParseValueExpression(out expression);
				ParsePredicatePart(ref expression);
				return;
			case 2:
				// Consumes EXISTS and '('; the Get after the sub-query consumes ')'.
				Get();
				Get();
				SQLExpressionExists exists = new SQLExpressionExists(SQLContext);
				ParseSubSelectStatement(out exists.SubQuery);
				Get();
				expression = exists;
				return;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	// ParsePredicatePart: comparison | IS [NOT] NULL | [NOT] LIKE | [NOT] BETWEEN | [NOT] IN
	public void ParsePredicatePart(ref SQLExpressionItem expression)
	{
		bool hasNot = false;
		switch (GetWayNode().Data)
		{
			case 0:
				// The operator token is one of ComparisonOperators, and its text goes into the
				// operator node as written.
				GetTokenOf(ComparisonOperators.Length);
				SQLExpressionOperatorBinary binary = new SQLExpressionOperatorBinary(SQLContext, expression, new SQLOperator(SQLContext, t.val));
				expression = binary;
				switch (GetWayNode().Data)
				{
					case 0:
						ParseValueExpression(out binary.RExpression);
						return;
					case 1:
						ParseQuantifiedSubQuery(out binary.RExpression);
						return;
					default:
						throw new Exception(ResourceStrings.GetInternedString("", 63448));
				}
			case 1:
				// Consumes IS, an optional NOT, then NULL.
				Get();
				if (GetWayNode().Data == 1)
				{
					Get();
					hasNot = true;
				}
				Get();
				SQLExpressionIsNull isNull = new SQLExpressionIsNull(SQLContext, expression);
				isNull.HaveNot = hasNot;
				expression = isNull;
				return;
			case 2:
				SQLExpressionLikeTemplate like = new SQLExpressionLikeTemplate(SQLContext, expression);
				expression = like;
				if (GetWayNode().Data == 1)
				{
					Get();
					like.HaveNot = true;
				}
				// The operator's text is kept from the token as written.
				Get();
				like.LikeOperator = t.val;
				ParseValueExpression(out like.Like);
				if (GetWayNode().Data == 1)
				{
					Get();
					ParseValueExpression(out like.Escape);
				}
				return;
			case 3:
				SQLExpressionBetween between = new SQLExpressionBetween(SQLContext, expression);
				between.LExpression = expression;
				expression = between;
				if (GetWayNode().Data == 1)
				{
					Get();
					between.HaveNot = true;
				}
				// Consumes BETWEEN; the Get between the bounds consumes AND.
				Get();
				ParseValueExpression(out between.Min);
				Get();
				ParseValueExpression(out between.Max);
				return;
			case 4:
				if (GetWayNode().Data == 1)
				{
					Get();
					hasNot = true;
				}
				// Consumes IN, then '('; the Get at the end consumes ')'.
				Get();
				Get();
				SQLExpressionIn inExpression;
				switch (GetWayNode().Data)
				{
					case 0:
						SQLExpressionInSubQuery inSubQuery = new SQLExpressionInSubQuery(SQLContext, expression);
						ParseSubSelectStatement(out inSubQuery.SubQuery);
						inExpression = inSubQuery;
						break;
					case 1:
						SQLExpressionInSet inSet = new SQLExpressionInSet(SQLContext, expression);
						ParseExpressionList(out inSet.SetItems);
						inExpression = inSet;
						break;
					default:
						throw new Exception(ResourceStrings.GetInternedString("", 63448));
				}
				// The NOT flag applies to both the sub-query and the set form.
				inExpression.HaveNot = hasNot;
				expression = inExpression;
				Get();
				return;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	// ParseQuantifiedSubQuery: (ALL | SOME | ANY) '(' sub-query ')'
	public void ParseQuantifiedSubQuery(out SQLExpressionItem expression)
	{
		SQLCompareWithSet compareType;
		// The quantifier is taken from the node alone. The first Get below consumes its keyword,
		// the second '('.
		switch (GetWayNode().Data)
		{
			case 0:
				compareType = SQLCompareWithSet.All;
				break;
			case 1:
				compareType = SQLCompareWithSet.Some;
				break;
			case 2:
				compareType = SQLCompareWithSet.Any;
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
		Get();
		Get();
		SQLExpressionCompWithSubQuery comparison = new SQLExpressionCompWithSubQuery(SQLContext);
		ParseSubSelectStatement(out comparison.SubQuery);
		Get();
		comparison.CompareType = compareType;
		expression = comparison;
	}

	// ParseExpressionList: expression {',' expression}
	public void ParseExpressionList(out SQLExpressionList items)
	{
		items = new SQLExpressionList(SQLContext);
		SQLExpressionItem item;
		ParseValueExpression(out item);
		items.Add(item);
		while (GetWayNode().Data == 1)
		{
			Get();
			ParseValueExpression(out item);
			items.Add(item);
		}
	}

	// ParseValueExpression (ValueExpressionWay): product {('+' | '-' | '||') product}
	public void ParseValueExpression(out SQLExpressionItem expression)
	{
		ParseProduct(out expression);
		while (GetWayNode().Data == 1)
		{
			// One of three operator tokens, built left-associative: a - b + c becomes (a - b) + c.
			// Products bind tighter because each operand comes from ParseProduct.
			GetTokenOf(3);
			SQLExpressionOperatorBinary binary = new SQLExpressionOperatorBinary(SQLContext, expression, new SQLOperator(SQLContext, t.val));
			expression = binary;
			ParseProduct(out binary.RExpression);
		}
	}

	// ParseProduct: signed {('*' | '/' | '%') signed}
	public void ParseProduct(out SQLExpressionItem expression)
	{
		ParseSigned(out expression);
		while (GetWayNode().Data == 1)
		{
			// Left-associative as well: a / b * c becomes (a / b) * c.
			GetTokenOf(3);
			SQLExpressionOperatorBinary binary = new SQLExpressionOperatorBinary(SQLContext, expression, new SQLOperator(SQLContext, t.val));
			expression = binary;
			ParseSigned(out binary.RExpression);
		}
	}

	// ParseSigned: ('+' | '-') signed | primary
	public void ParseSigned(out SQLExpressionItem expression)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				// Signs nest by recursion: - - x gives two prefix nodes.
				GetTokenOf(2);
				SQLExpressionOperatorPrefix prefix = new SQLExpressionOperatorPrefix(SQLContext, t.val);
				expression = prefix;
				ParseSigned(out prefix.LExpression);
				return;
			case 1:
				ParsePrimaryExpression(out expression);
				return;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	// ParsePrimaryExpression: literal | parameter | '(' ... ')' [path] | CASE | CAST | INTERVAL | function [path] | column [path]
	public void ParsePrimaryExpression(out SQLExpressionItem expression)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				ParseLiteral(out expression);
				return;
			case 1:
				// The first character becomes the symbol and the rest, if any, the name. A token
				// ":id" gives ':' and id; a one-character token has no name.
				GetTokenOf(3);
				SQLExpressionParameter parameter = new SQLExpressionParameter(SQLContext);
				parameter.Symbol = new AstTokenSymbol(SQLContext, t.val.Substring(0, 1));
				if (t.val.Length > 1)
					parameter.Name = new AstTokenIdentifier(SQLContext, t.val.Substring(1), false);
				expression = parameter;
				return;
			case 2:
				// Consumes '('. Its contents are either an expression or a sub-select; ')'
				// follows, then an optional path.
				Get();
				switch (GetWayNode().Data)
				{
					case 0:
						ParseValueExpression(out expression);
						expression = new SQLExpressionBrackets(SQLContext, expression);
						break;
					case 1:
						SQLExpressionSelect select = new SQLExpressionSelect(SQLContext);
						ParseSubSelectStatement(out select.SubQuery);
						expression = select;
						break;
					default:
						throw new Exception(ResourceStrings.GetInternedString("", 63448));
				}
				Get();
				ParsePath(ref expression);
				return;
			case 3:
				ParseCaseFunction(out expression);
				return;
			case 4:
				ParseCast(out expression);
				return;
			case 5:
				AstNodeWithList items;
				expression = NewNodeList(out items);
				// The keyword, its string and the qualifier are kept as a flat token list, not as
				// a typed node.
				Get();
				items.AddKeyword(t.val);
				Get();
				items.Space();
				items.AddString(t.val);
				ParseIntervalQualifier(items);
				return;
			case 6:
				ParseFunctionCall(out expression);
				ParsePath(ref expression);
				return;
			case 7:
				SQLExpressionColumn column = new SQLExpressionColumn(SQLContext);
				column.Column = new SQLObjectColumn(SQLContext);
				ParseQualifiers(column.Column, 3);
				AstTokenIdentifier part;
				ParseIdentifier(out part);
				column.Column.Insert(0, part);
				expression = column;
				ParsePath(ref expression);
				return;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	// ParseLiteral: number | string | NULL | TRUE | FALSE
	public void ParseLiteral(out SQLExpressionItem expression)
	{
		SQLExpressionConstant constant = new SQLExpressionConstant(SQLContext);
		expression = constant;
		switch (GetWayNode().Data)
		{
			case 0:
				GetTokenOf(3);
				constant.AddNumber(t.val, false, 2);
				return;
			case 1:
				Get();
				constant.Add(new AstTokenString(SQLContext, t.val));
				return;
			case 2:
				GetTokenOf(3);
				constant.AddKeyword(t.val, false, 2);
				return;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	// ParseNumericLiteral: integer | float | hex
	public void ParseNumber(out SQLExpressionItem expression)
	{
		SQLExpressionConstant constant = new SQLExpressionConstant(SQLContext);
		GetTokenOf(3);
		constant.AddNumber(t.val, false, 2);
		expression = constant;
	}

	// ParsePath: {':' name}, kept as written after the value it reads from
	public void ParsePath(ref SQLExpressionItem expression)
	{
		SQLExpressionNodeList nodeList = null;
		AstNodeWithList items = null;
		// The list node is created only on the first step; with no steps the expression is
		// returned unchanged. Each step consumes one token and appends its text.
		while (GetWayNode().Data == 1)
		{
			if (nodeList == null)
			{
				nodeList = NewNodeList(out items);
				items.Add(expression);
			}
			Get();
			items.AddSymbol(t.val);
		}
		if (nodeList != null)
			expression = nodeList;
	}

	// ParseCaseFunction: CASE [expression] WHEN ... THEN ... {...} [ELSE expression] END
	public void ParseCaseFunction(out SQLExpressionItem expression)
	{
		SQLExpressionCaseFunction caseFunction = new SQLExpressionCaseFunction(SQLContext);
		expression = caseFunction;
		Get();
		switch (GetWayNode().Data)
		{
			// Node 0 is a simple CASE, whose WHEN tests are value expressions. Node 1 is a
			// searched CASE, whose tests are full conditions.
			case 0:
				ParseValueExpression(out caseFunction.Value);
				ParseCaseItem(caseFunction, false);
				while (GetWayNode().Data == 1)
					ParseCaseItem(caseFunction, false);
				break;
			case 1:
				ParseCaseItem(caseFunction, true);
				while (GetWayNode().Data == 1)
					ParseCaseItem(caseFunction, true);
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
		if (GetWayNode().Data == 1)
		{
			Get();
			ParseValueExpression(out caseFunction.ElseExpression);
		}
		// Consumes END.
		Get();
	}

	private void ParseCaseItem(SQLExpressionCaseFunction caseFunction, bool searched)
	{
		SQLCaseFunctionItem caseItem = new SQLCaseFunctionItem(SQLContext);
		caseFunction.Add(caseItem);
		// Consumes WHEN; the second Get consumes THEN.
		Get();
		if (searched)
			ParseOrExpression(out caseItem.Test);
		else
			ParseValueExpression(out caseItem.Test);
		Get();
		ParseValueExpression(out caseItem.Result);
	}

	// ParseCast: CAST '(' expression AS type ')'
	public void ParseCast(out SQLExpressionItem expression)
	{
		SQLExpressionCast cast = new SQLExpressionCast(SQLContext);
		expression = cast;
		// Consumes CAST and '(', then AS after the expression and ')' after the type.
		Get();
		Get();
		ParseValueExpression(out cast.LExpression);
		Get();
		ParseDataType(out cast.CastToType);
		Get();
	}

	// ParseFunctionCall: ([name '.'] name | LEFT | RIGHT) '(' ('*' | [ALL | DISTINCT] [arguments]) ')'
	public void ParseFunctionCall(out SQLExpressionItem expression)
	{
		SQLQualifiedName name = new SQLQualifiedName(SQLContext);
		switch (GetWayNode().Data)
		{
			case 0:
				ParseQualifiers(name, 1);
				AstTokenIdentifier part;
				ParseIdentifier(out part);
				name.Insert(0, part);
				break;
			case 1:
				// LEFT or RIGHT is stored as a builtin name rather than as an identifier.
				GetTokenOf(2);
				name.AddBuiltin(t.val);
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
		Get();
		SQLExpressionAggregate aggregate;
		switch (GetWayNode().Data)
		{
			// Node 0 is '*' as the only argument; it always becomes an aggregate with no Params.
			case 0:
				Get();
				aggregate = new SQLExpressionAggregate(SQLContext);
				aggregate.Name = name;
				expression = aggregate;
				break;
			case 1:
				SQLAggregateParamPrefix prefix = SQLAggregateParamPrefix.All;
				// An explicit ALL and no prefix both give All; only DISTINCT changes it.
				if (GetWayNode().Data == 1)
				{
					switch (GetWayNode().Data)
					{
						case 0:
							Get();
							break;
						case 1:
							Get();
							prefix = SQLAggregateParamPrefix.Distinct;
							break;
						default:
							throw new Exception(ResourceStrings.GetInternedString("", 63448));
					}
				}
				SQLExpressionList arguments = null;
				if (GetWayNode().Data == 1)
					ParseExpressionList(out arguments);
				// A known aggregate name becomes an aggregate node with its prefix. Any other name
				// becomes a plain function, where a DISTINCT prefix is not stored. Empty
				// parentheses leave arguments null.
				if (SQLContext.IsNameOfPrefixedAggregate(name) || SQLContext.IsNameOfAggregate(name) || SQLContext.IsNameOfCustomAggregate(name))
				{
					aggregate = new SQLExpressionAggregate(SQLContext);
					aggregate.Name = name;
					SQLContext.AggregateNormalize(aggregate.Name);
					aggregate.Prefix = prefix;
					aggregate.Params = arguments;
					expression = aggregate;
				}
				else
				{
					SQLExpressionFunction function = new SQLExpressionFunction(SQLContext);
					function.Name = name;
					function.Params = arguments;
					expression = function;
				}
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
		// Consumes the closing ')'.
		Get();
	}

	// '(' number ')' when its way node is 1 (the bracketed length rules of WayPointParser.cs)
	private void ParseLength(AstNodeWithList tokens)
	{
		if (GetWayNode().Data != 1)
			return;
		Get();
		tokens.AddSymbol(t.val);
		Get();
		tokens.AddNumber(t.val);
		Get();
		tokens.AddSymbol(t.val);
	}

	// '(' number [',' number] ')' when its way node is 1
	private void ParsePrecisionAndScale(AstNodeWithList tokens)
	{
		if (GetWayNode().Data != 1)
			return;
		Get();
		tokens.AddSymbol(t.val);
		Get();
		tokens.AddNumber(t.val);
		// The scale is optional; without it only the precision is kept.
		if (GetWayNode().Data == 1)
		{
			Get();
			tokens.AddSymbol(t.val);
			Get();
			tokens.AddNumber(t.val);
		}
		Get();
		tokens.AddSymbol(t.val);
	}

	// the optional single keyword after a type name (ParseOptionalTrailing...)
	private void ParseTypeSuffixKeyword(AstNodeWithList tokens)
	{
		if (GetWayNode().Data != 1)
			return;
		Get();
		tokens.Space().Keyword(t.val);
	}

	// DataTypeWay: the data type after CAST ... AS
	public void ParseDataType(out SQLType type)
	{
		SQLTypeStandard standardType = new SQLTypeStandard(SQLContext);
		AstNodeWithList tokens = new AstNodeWithList(SQLContext);
		standardType.Tokens = tokens;
		type = standardType;
		// The node picks the type family. The count passed to GetTokenOf is the number of
		// alternatives in that family.
		switch (GetWayNode().Data)
		{
			case 0:
				GetTokenOf(16);
				tokens.AddKeyword(t.val);
				ParseTypeSuffixKeyword(tokens);
				ParseLength(tokens);
				return;
			case 1:
				GetTokenOf(13);
				tokens.AddKeyword(t.val);
				ParseTypeSuffixKeyword(tokens);
				ParseLength(tokens);
				return;
			case 2:
				GetTokenOf(3);
				tokens.AddKeyword(t.val);
				ParsePrecisionAndScale(tokens);
				return;
			case 3:
				GetTokenOf(2);
				tokens.AddKeyword(t.val);
				ParseLength(tokens);
				// One node covers all three keywords; no node sits between them.
				if (GetWayNode().Data == 1)
				{
					Get();
					tokens.Space().Keyword(t.val);
					Get();
					tokens.Space().Keyword(t.val);
					Get();
					tokens.Space().Keyword(t.val);
				}
				return;
			case 4:
				Get();
				tokens.AddKeyword(t.val);
				ParseIntervalQualifier(tokens);
				return;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	// ParseIntervalQualifier: start field TO end field | single field
	public void ParseIntervalQualifier(AstNodeWithList tokens)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				// Range form: the start field, an optional length, TO, then the end field.
				GetTokenOf(IntervalFields.Length);
				tokens.Space().Keyword(t.val);
				ParseLength(tokens);
				Get();
				tokens.Space().Keyword(t.val);
				switch (GetWayNode().Data)
				{
					case 0:
						GetTokenOf(IntervalFields.Length);
						tokens.Space().Keyword(t.val);
						return;
					case 1:
						Get();
						tokens.Space().Keyword(t.val);
						ParseLength(tokens);
						return;
					default:
						throw new Exception(ResourceStrings.GetInternedString("", 63448));
				}
			case 1:
				switch (GetWayNode().Data)
				{
					case 0:
						GetTokenOf(IntervalFields.Length);
						tokens.Space().Keyword(t.val);
						ParseLength(tokens);
						return;
					case 1:
						Get();
						tokens.Space().Keyword(t.val);
						ParsePrecisionAndScale(tokens);
						return;
					default:
						throw new Exception(ResourceStrings.GetInternedString("", 63448));
				}
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}
}
}
