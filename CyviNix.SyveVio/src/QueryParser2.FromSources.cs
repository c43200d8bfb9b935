/*
 * Turns a token stream into SQL syntax objects for queries: select items, FROM sources with joins
 * and aliases, dotted object names, expression lists, boolean and comparison expressions, and a
 * keyword-built query tail. Each method chooses its branch from GetWayNode().Data and consumes
 * tokens with Get(), and a branch that matches no case throws. Results return through out
 * parameters or are appended to a node the caller passes in, and each new object gets the shared
 * SQLContext. Methods call each other recursively, so a source can hold joins whose sources hold
 * further groups or subqueries.
 */
namespace CyviNix.SyveVio
{
internal partial class QueryParser2 : CyviNix.SyveVio.BaseParser
{
	/// <summary>
	/// Builds a flat node of keywords, symbols and parsed parts rather than a typed tree: an
	/// optional identifier, an optional keyword pair with a symbol-separated expression list, an
	/// optional order-by section, then an optional tail. needSpace records whether anything has
	/// been written yet, so Space() is added only between sections and never before the first one.
	/// </summary>
	public void ParseQueryExpression(out CyviNix.SyveVio.AstNodeWithList node)
	{
		node = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
		bool needSpace = false;
		if (GetWayNode().Data == 1)
		{
			CyviNix.SyveVio.AstTokenIdentifier identifier;
			ParseIdentifier2(out identifier);
			needSpace = true;
			node.Add(identifier);
		}
		if (GetWayNode().Data == 1)
		{
			// Two tokens are consumed here, matching the two keywords written a few lines below.
			Get();
			Get();
			if (needSpace)
			{
				node.Space();
			}
			needSpace = true;
			node.Keyword(ResourceStrings.GetInternedString("", 58367)).Space().Keyword(ResourceStrings.GetInternedString("", 63667)).Space();
			CyviNix.SyveVio.SQLExpressionItem expression;
			ParseExpression4(out expression);
			node.Add(expression);
			// Each further item consumes one separator token and is written as a symbol, a space
			// and the expression.
			while (GetWayNode().Data == 1)
			{
				Get();
				ParseExpression4(out expression);
				node.Symbol(ResourceStrings.GetInternedString("", 62373)).Space().Add(expression);
			}
		}
		if (GetWayNode().Data == 1)
		{
			CyviNix.SyveVio.SQLOrderByClause orderBy;
			ParseOrderByClause(out orderBy);
			if (needSpace)
			{
				node.Space();
			}
			needSpace = true;
			// The order-by clause was parsed first, but it is added after the two keywords, so in
			// node the keywords come before the clause.
			node.Keyword(ResourceStrings.GetInternedString("", 62512)).Space().Keyword(ResourceStrings.GetInternedString("", 63667)).Space().Add(orderBy);
		}
		// Without the tail the method returns here, so no trailing space follows the last section.
		if (GetWayNode().Data != 1)
		{
			return;
		}
		if (needSpace)
		{
			node.Space();
		}
		if (GetWayNode().Data == 1)
		{
			// Consumes one token and writes one of three keywords, each followed by a space.
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					node.Keyword(ResourceStrings.GetInternedString("", 59089)).Space();
					break;
				case 1:
					Get();
					node.Keyword(ResourceStrings.GetInternedString("", 61494)).Space();
					break;
				case 2:
					Get();
					node.Keyword(ResourceStrings.GetInternedString("", 57506)).Space();
					break;
				default:
					throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
		// Case 0 writes a single test; case 1 writes a keyword and a test, consumes a separating
		// token, then writes a second keyword with spaces around it and a second test.
		switch (GetWayNode().Data)
		{
			case 0:
				ParseNullTest(node);
				break;
			case 1:
				Get();
				node.Keyword(ResourceStrings.GetInternedString("", 63414)).Space();
				ParseNullTest(node);
				Get();
				node.Space().Keyword(ResourceStrings.GetInternedString("", 62011)).Space();
				ParseNullTest(node);
				break;
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
		}
		if (GetWayNode().Data == 1)
		{
			ParseTrailingPredicate(node);
		}
	}

	/// <summary>
	/// Appends one test to the caller's node instead of returning a value. Cases 0, 2 and 4 consume
	/// two tokens and write two keywords; cases 1 and 3 parse an expression, consume one token
	/// after it, and write the expression, a space and one keyword.
	/// </summary>
	public void ParseNullTest(CyviNix.SyveVio.AstNodeWithList node)
	{
		CyviNix.SyveVio.SQLExpressionItem expression;
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				Get();
				node.Keyword(ResourceStrings.GetInternedString("", 59701)).Space().Keyword(ResourceStrings.GetInternedString("", 61230));
				return;
			case 1:
				ParseExpression4(out expression);
				Get();
				node.Add(expression);
				node.Space().Keyword(ResourceStrings.GetInternedString("", 61230));
				return;
			case 2:
				Get();
				Get();
				node.Keyword(ResourceStrings.GetInternedString("", 61126)).Space().Keyword(ResourceStrings.GetInternedString("", 61511));
				return;
			case 3:
				ParseExpression4(out expression);
				Get();
				node.Add(expression);
				node.Space().Keyword(ResourceStrings.GetInternedString("", 61025));
				return;
			case 4:
				Get();
				Get();
				node.Keyword(ResourceStrings.GetInternedString("", 59701)).Space().Keyword(ResourceStrings.GetInternedString("", 61025));
				return;
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// One leading token is always consumed and its keyword written with a space, then one of four
	/// endings follows: two tokens and two keywords in cases 0 and 3, or one token and one keyword
	/// in cases 1 and 2. No space follows the final keyword.
	/// </summary>
	public void ParseTrailingPredicate(CyviNix.SyveVio.AstNodeWithList node)
	{
		Get();
		node.Keyword(ResourceStrings.GetInternedString("", 57550)).Space();
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				Get();
				node.Keyword(ResourceStrings.GetInternedString("", 61126)).Space().Keyword(ResourceStrings.GetInternedString("", 61511));
				return;
			case 1:
				Get();
				node.Keyword(ResourceStrings.GetInternedString("", 57533));
				return;
			case 2:
				Get();
				node.Keyword(ResourceStrings.GetInternedString("", 61051));
				return;
			case 3:
				Get();
				Get();
				node.Keyword(ResourceStrings.GetInternedString("", 58871)).Space().Keyword(ResourceStrings.GetInternedString("", 60713));
				return;
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Each loop pass parses an identifier and consumes the token after it; Insert(0, ...) puts
	/// every new part at the front, so parts are stored in reverse source order. For a.b.c, a is
	/// inserted, then b ahead of it, then c, giving c, b, a. The final identifier is parsed outside
	/// the loop, so at least one part is always present.
	/// </summary>
	public void ParseQualifiedName4(out CyviNix.SyveVio.SQLQualifiedName name)
	{
		name = new CyviNix.SyveVio.SQLQualifiedName(SQLContext);
		CyviNix.SyveVio.AstTokenIdentifier identifier;
		while (GetWayNode().Data == 1)
		{
			ParseIdentifier2(out identifier);
			Get();
			name.Insert(0, identifier);
		}
		ParseIdentifier2(out identifier);
		name.Insert(0, identifier);
	}

	/// <summary>
	/// The list always holds at least one expression; each further item is preceded by one consumed
	/// token.
	/// </summary>
	public void ParseExpressionList(out CyviNix.SyveVio.SQLExpressionList list)
	{
		list = new CyviNix.SyveVio.SQLExpressionList(SQLContext);
		CyviNix.SyveVio.SQLExpressionItem expression;
		ParseExpression4(out expression);
		list.Add(expression);
		while (GetWayNode().Data == 1)
		{
			Get();
			ParseExpression4(out expression);
			list.Add(expression);
		}
	}

	/// <summary>
	/// Case 0 returns an empty collection without consuming anything; case 1 parses one or more
	/// items.
	/// </summary>
	public void ParseSelectItems(out CyviNix.SyveVio.SQLSelectItems items)
	{
		items = new CyviNix.SyveVio.SQLSelectItems(SQLContext);
		CyviNix.SyveVio.SQLSelectItem item;
		switch (GetWayNode().Data)
		{
			case 0:
				break;
			case 1:
				ParseSelectItem4(out item);
				items.Add(item);
				while (GetWayNode().Data == 1)
				{
					Get();
					ParseSelectItem4(out item);
					items.Add(item);
				}
				break;
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Case 0 consumes one token and yields an all-columns item. Case 1 parses an object name
	/// straight into the item's DatabaseObject field, then consumes one trailing token. Case 2
	/// parses an expression and, only if more follows, builds an alias whose AsKeyword flag records
	/// whether an optional token was consumed first.
	/// </summary>
	public void ParseSelectItem4(out CyviNix.SyveVio.SQLSelectItem item)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				item = new CyviNix.SyveVio.SQLSelectItemAllColumns(SQLContext);
				return;
			case 1:
				CyviNix.SyveVio.SQLSelectItemAllTableColumns allTableColumns = new CyviNix.SyveVio.SQLSelectItemAllTableColumns(SQLContext);
				item = allTableColumns;
				ParseDatabaseObjectName(out allTableColumns.DatabaseObject);
				Get();
				return;
			case 2:
				CyviNix.SyveVio.SQLSelectItemExpression expressionItem = new CyviNix.SyveVio.SQLSelectItemExpression(SQLContext);
				item = expressionItem;
				ParseExpression4(out expressionItem.Expression);
				// Returns with no alias assigned when nothing follows the expression.
				if (GetWayNode().Data != 1)
				{
					return;
				}
				CyviNix.SyveVio.SQLAliasExpressionAlias alias = new CyviNix.SyveVio.SQLAliasExpressionAlias(SQLContext);
				if (GetWayNode().Data == 1)
				{
					Get();
					alias.AsKeyword = true;
				}
				ParseAliasExpression(alias);
				expressionItem.Alias = alias;
				return;
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// The three nested checks allow up to three qualifying parts before the final identifier. Each
	/// part is either parsed as an identifier or, in case 1, added through InsertIdentifier without
	/// reading one, and then one following token is consumed. As in ParseQualifiedName4, every part
	/// goes to index 0, so the finished object holds its parts in reverse source order.
	/// </summary>
	public void ParseDatabaseObjectName(out CyviNix.SyveVio.SQLDatabaseObject databaseObject)
	{
		databaseObject = new CyviNix.SyveVio.SQLDatabaseObject(SQLContext);
		CyviNix.SyveVio.AstTokenIdentifier identifier;
		if (GetWayNode().Data == 1)
		{
			if (GetWayNode().Data == 1)
			{
				if (GetWayNode().Data == 1)
				{
					switch (GetWayNode().Data)
					{
						case 0:
							ParseIdentifier2(out identifier);
							databaseObject.Insert(0, identifier);
							break;
						case 1:
							databaseObject.InsertIdentifier(0, "", false, 2);
							break;
						default:
							throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
					}
					Get();
				}
				switch (GetWayNode().Data)
				{
					case 0:
						ParseIdentifier2(out identifier);
						databaseObject.Insert(0, identifier);
						break;
					case 1:
						databaseObject.InsertIdentifier(0, "", false, 2);
						break;
					default:
						throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
				}
				Get();
			}
			switch (GetWayNode().Data)
			{
				case 0:
					ParseIdentifier2(out identifier);
					databaseObject.Insert(0, identifier);
					break;
				case 1:
					databaseObject.InsertIdentifier(0, "", false, 2);
					break;
				default:
					throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
			}
			Get();
		}
		// The last identifier is required and ends up at index 0.
		ParseIdentifier2(out identifier);
		databaseObject.Insert(0, identifier);
	}

	/// <summary>
	/// Parses the first source, then keeps reading joined sources while the check holds; null
	/// results are not added to group.
	/// </summary>
	public void ParseFromGroup(CyviNix.SyveVio.SQLFromGroup group)
	{
		CyviNix.SyveVio.SQLFromSource source;
		ParseFromSource2(out source);
		if (source != null)
		{
			group.Add(source);
		}
		while (GetWayNode().Data == 1)
		{
			ParseJoinedSource(out source);
			if (source != null)
			{
				group.Add(source);
			}
		}
	}

	/// <summary>
	/// Case 0 consumes an opening token and then parses either a nested group or a subquery,
	/// consuming a closing token afterwards; only the subquery form can take an alias. Case 1 is a
	/// function source and case 2 a plain object name, each with an optional alias. Every branch
	/// assigns its new object to source first and then fills its fields through out arguments.
	/// </summary>
	public void ParseFromSource2(out CyviNix.SyveVio.SQLFromSource source)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				switch (GetWayNode().Data)
				{
					case 0:
						CyviNix.SyveVio.SQLFromGroup group = new CyviNix.SyveVio.SQLFromGroup(SQLContext);
						source = group;
						ParseFromGroup(group);
						Get();
						return;
					case 1:
						CyviNix.SyveVio.SQLFromQuery fromQuery = new CyviNix.SyveVio.SQLFromQuery(SQLContext);
						source = fromQuery;
						ParseSubSelectStatement(out fromQuery.SubQuery);
						Get();
						if (GetWayNode().Data == 1)
						{
							// source and fromQuery are the same object, so the alias written
							// through source lands on the subquery source.
							ParseObjectAlias(out source.Alias);
						}
						return;
					default:
						throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
				}
			case 1:
				CyviNix.SyveVio.SQLFromFunction fromFunction = new CyviNix.SyveVio.SQLFromFunction(SQLContext);
				source = fromFunction;
				ParseDatabaseObjectName(out fromFunction.Name);
				Get();
				// Params stays null when there are no arguments, since ParseParameterList returns
				// null in that case.
				ParseParameterList(out fromFunction.Params);
				Get();
				if (GetWayNode().Data == 1)
				{
					ParseObjectAlias(out source.Alias);
				}
				return;
			case 2:
				CyviNix.SyveVio.SQLFromObject fromObject = new CyviNix.SyveVio.SQLFromObject(SQLContext);
				source = fromObject;
				ParseDatabaseObjectName(out fromObject.Name);
				if (GetWayNode().Data == 1)
				{
					ParseObjectAlias(out source.Alias);
				}
				return;
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Case 0 consumes one token and returns a source whose JoinKind is set to null. Case 1
	/// consumes two tokens and marks the source as a cross join. Case 2 picks a join kind, consumes
	/// one token, parses the right-hand source, then consumes one more token and parses the JoinOn
	/// expression.
	/// </summary>
	public void ParseJoinedSource(out CyviNix.SyveVio.SQLFromSource source)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				ParseFromSource2(out source);
				source.JoinKind = null;
				return;
			case 1:
				Get();
				Get();
				ParseFromSource2(out source);
				source.JoinKind = new CyviNix.SyveVio.SQLJoinKindCross(SQLContext);
				return;
			case 2:
				CyviNix.SyveVio.SQLJoinKind joinKind = null;
				// Inner case 1 defaults to an inner join without consuming a token; inner case 0
				// reads an explicit inner, left, right or full kind.
				switch (GetWayNode().Data)
				{
					case 0:
						switch (GetWayNode().Data)
						{
							case 0:
								Get();
								joinKind = new CyviNix.SyveVio.SQLJoinKindInner(SQLContext);
								break;
							case 1:
								CyviNix.SyveVio.SQLJoinKindOuter outerJoin;
								switch (GetWayNode().Data)
								{
									case 0:
										Get();
										outerJoin = new CyviNix.SyveVio.SQLJoinKindLeft(SQLContext);
										break;
									case 1:
										Get();
										outerJoin = new CyviNix.SyveVio.SQLJoinKindRight(SQLContext);
										break;
									case 2:
										Get();
										outerJoin = new CyviNix.SyveVio.SQLJoinKindFull(SQLContext);
										break;
									default:
										throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
								}
								// An optional extra token sets Outer on the left, right or full
								// kind.
								if (GetWayNode().Data == 1)
								{
									Get();
									outerJoin.Outer = true;
								}
								joinKind = outerJoin;
								break;
							default:
								throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
						}
						break;
					case 1:
						joinKind = new CyviNix.SyveVio.SQLJoinKindInner(SQLContext);
						break;
					default:
						throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
				}
				Get();
				ParseFromSource2(out source);
				// When more joins follow at once, the right-hand source is wrapped in a new group
				// together with those joins, which are parsed recursively.
				if (GetWayNode().Data == 1)
				{
					CyviNix.SyveVio.SQLFromGroup group = new CyviNix.SyveVio.SQLFromGroup(SQLContext);
					group.Add(source);
					source = group;
					CyviNix.SyveVio.SQLFromSource joined;
					do
					{
						ParseJoinedSource(out joined);
						group.Add(joined);
					}
					while (GetWayNode().Data == 1);
				}
				// JoinKind is set after the possible wrapping, so it and JoinOn belong to the
				// group rather than its first source.
				source.JoinKind = joinKind;
				Get();
				ParseExpression4(out source.JoinOn);
				return;
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// AsKeyword records whether the optional leading token was consumed; the identifier itself is
	/// required.
	/// </summary>
	public void ParseObjectAlias(out CyviNix.SyveVio.SQLAliasObjectAlias alias)
	{
		alias = new CyviNix.SyveVio.SQLAliasObjectAlias(SQLContext);
		if (GetWayNode().Data == 1)
		{
			Get();
			alias.AsKeyword = true;
		}
		ParseIdentifier2(out alias.Alias);
	}

	/// <summary>
	/// Returns null, not an empty list, when no argument starts here; otherwise the list holds one
	/// or more expressions.
	/// </summary>
	public void ParseParameterList(out CyviNix.SyveVio.SQLExpressionList list)
	{
		list = null;
		if (GetWayNode().Data != 1)
		{
			return;
		}
		CyviNix.SyveVio.SQLExpressionItem expression;
		ParseExpression4(out expression);
		list = new CyviNix.SyveVio.SQLExpressionList(SQLContext);
		list.Add(expression);
		while (GetWayNode().Data == 1)
		{
			Get();
			ParseExpression4(out expression);
			list.Add(expression);
		}
	}

	/// <summary>
	/// Operands come from ParseNotExpression and are collected into an SQLExpressionAnd created on
	/// the first consumed separator. A single operand is returned unwrapped; three operands give
	/// one SQLExpressionAnd holding all three in order, not nested pairs.
	/// </summary>
	public void ParseOrExpression(out CyviNix.SyveVio.SQLExpressionItem expression)
	{
		CyviNix.SyveVio.SQLExpressionAnd andExpression = null;
		ParseNotExpression(out expression);
		while (GetWayNode().Data == 1)
		{
			Get();
			if (andExpression == null)
			{
				andExpression = new CyviNix.SyveVio.SQLExpressionAnd(SQLContext);
				andExpression.Add(expression);
			}
			ParseNotExpression(out expression);
			andExpression.Add(expression);
		}
		if (andExpression != null)
		{
			expression = andExpression;
		}
	}

	/// <summary>
	/// Each leading token adds one SQLExpressionNot around the rest through recursion, so two
	/// leading tokens give Not(Not(comparison)).
	/// </summary>
	public void ParseNotExpression(out CyviNix.SyveVio.SQLExpressionItem expression)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				ParseNotExpression(out expression);
				expression = new CyviNix.SyveVio.SQLExpressionNot(SQLContext, expression);
				return;
			case 1:
				ParseComparisonExpression(out expression);
				return;
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Case 0 starts with an operator and no left operand, so the binary node is built with a null
	/// left side and a right side that is another comparison or a set comparison. Case 1 returns a
	/// predicate alone unless an operator follows, in which case the predicate becomes the left
	/// side of a binary node.
	/// </summary>
	public void ParseComparisonExpression(out CyviNix.SyveVio.SQLExpressionItem expression)
	{
		CyviNix.SyveVio.SQLOperator op;
		CyviNix.SyveVio.SQLExpressionOperatorBinary binary;
		switch (GetWayNode().Data)
		{
			case 0:
				expression = null;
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
					case 4:
						Get();
						break;
					case 5:
						Get();
						break;
					case 6:
						Get();
						break;
					default:
						throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
				}
				// Every operator case only consumes a token; the operator text is read from t.val
				// after that Get() call.
				op = new CyviNix.SyveVio.SQLOperator(SQLContext, t.val);
				binary = new CyviNix.SyveVio.SQLExpressionOperatorBinary(SQLContext, expression, op);
				expression = binary;
				switch (GetWayNode().Data)
				{
					case 0:
						// The right operand is parsed straight into binary.RExpression, after
						// expression already refers to binary.
						ParseComparisonExpression(out binary.RExpression);
						return;
					case 1:
						ParseCompareWithSetExpression(out binary.RExpression);
						return;
					default:
						throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
				}
			case 1:
				ParsePredicate(out expression);
				if (GetWayNode().Data != 1)
				{
					return;
				}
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
					case 4:
						Get();
						break;
					case 5:
						Get();
						break;
					case 6:
						Get();
						break;
					default:
						throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
				}
				op = new CyviNix.SyveVio.SQLOperator(SQLContext, t.val);
				binary = new CyviNix.SyveVio.SQLExpressionOperatorBinary(SQLContext, expression, op);
				expression = binary;
				switch (GetWayNode().Data)
				{
					case 0:
						ParsePredicate(out binary.RExpression);
						return;
					case 1:
						ParseCompareWithSetExpression(out binary.RExpression);
						return;
					default:
						throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
				}
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}
}
}
