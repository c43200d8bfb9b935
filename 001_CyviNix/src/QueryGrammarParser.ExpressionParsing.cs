/*
 * Builds SQL expression trees by recursive descent: each Parse method reads a branch number from
 * GetWayNode().Data, consumes tokens with Get() and fills its out parameter with a node built on
 * SQLContext. Precedence comes from call nesting: ParseAndExpression joins ParseNotExpression2
 * results, which wrap ParsePredicate2, which adds comparison, IS, LIKE, BETWEEN, IN or EXISTS
 * suffixes to ParseBinaryExpression operands. Primary expressions recurse back into
 * ParseConditionOr for brackets, CASE, CAST and list forms. In every switch shown, an unmatched
 * branch number throws System.Exception with the same resolved message. Nodes are often created
 * before their children are parsed, so children are written straight into the node's fields
 * through out arguments.
 */
using System;
using CyviNix.SyveVio;

internal partial class QueryGrammarParser: BaseParser
{
	/// <summary>
	/// Returns the single operand unchanged when no branch-1 separator follows. Otherwise one
	/// SQLExpressionAnd holds every operand in order, so three operands give one node with three
	/// children rather than nested pairs.
	/// </summary>
	public void ParseAndExpression(out SQLExpressionItem expression)
	{
		SQLExpressionAnd andExpression = null;
		ParseNotExpression2(out expression);
		while(GetWayNode().Data == 1)
		{
			Get();
			// The And node is created only at the first separator, so the operand parsed before
			// the loop becomes its first child.
			if (andExpression == null)
			{
				andExpression = new SQLExpressionAnd(SQLContext);
				andExpression.Add(expression);
			}
			
			ParseNotExpression2(out expression);
			andExpression.Add(expression);
		}
		
		if (andExpression != null)
			expression = andExpression;
	}
	public void ParseNotExpression2(out SQLExpressionItem expression)
	{
		// Branch 0 consumes a prefix token and recurses, so two prefixes yield
		// Not(Not(predicate)).
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				ParseNotExpression2(out expression);
				expression = new SQLExpressionNot(SQLContext, expression);
				return ;
			
			case 1:
				ParsePredicate2(out expression);
				return ;
			
			default:
				throw new System.Exception(StringResolver.Decode("XvWdiD6bau", 61205));
			
		}
	}
	public void ParsePredicate2(out SQLExpressionItem expression)
	{
		SQLOperator op;
		SQLExpressionConstant constant;
		SQLExpressionLikeTemplate like;
		SQLExpressionBetween between;
		SQLExpressionIn inExpression;
		bool haveNot;
		// Branch 0 parses a left operand and then picks a suffix, where suffix 0 returns the
		// operand as it is. Branch 1 consumes two tokens, parses the subquery into an
		// SQLExpressionExists and then consumes one closing token.
		switch (GetWayNode().Data)
		{
			case 0:
				ParseBinaryExpression(out expression);
				haveNot = false;
				switch (GetWayNode().Data)
				{
					case 0:
						break;
					// Suffix 1 builds a binary node whose right side is a keyword constant, and
					// the next branch decides which keyword is added.
					case 1:
						Get();
						op = new SQLOperator(SQLContext, StringResolver.Decode("", 59121));
						constant = new SQLExpressionConstant(SQLContext);
						switch (GetWayNode().Data)
						{
							case 0:
								Get();
								constant.AddKeyword(StringResolver.Decode("", 59682), false, 2);
								break;
							case 1:
								Get();
								constant.AddKeyword(StringResolver.Decode("", 60344), false, 2);
								break;
							default:
								throw new System.Exception(StringResolver.Decode("XvWdiD6bau", 61205));
						}
						expression = new SQLExpressionOperatorBinary(SQLContext, expression, op, constant);
						break;
					case 2:
						ParseComparisonOperator(out op);
						// Branch 0 creates the binary node first so the right operand is parsed
						// directly into its RExpression field. Branch 1 hands the left operand and
						// operator to ParseCompareWithSubQuery, which produces the result.
						switch (GetWayNode().Data)
						{
							case 0:
								expression = new SQLExpressionOperatorBinary(SQLContext, expression, op);
								ParseBinaryExpression(out ((SQLExpressionOperatorBinary)expression).RExpression);
								break;
							case 1:
								ParseCompareWithSubQuery(expression, op, out expression);
								break;
							default:
								throw new System.Exception(StringResolver.Decode("XvWdiD6bau", 61205));
						}
						break;
					// After the leading token, an optional branch-1 token sets haveNot and one
					// more token is consumed before the IS NULL node is built. HaveNot is then set
					// through SQLExpressionIs.
					case 3:
						Get();
						if (GetWayNode().Data == 1)
						{
							Get();
							haveNot = true;
						}
						Get();
						expression = new SQLExpressionIsNull(SQLContext, expression);
						(expression as SQLExpressionIs).HaveNot = haveNot;
						break;
					case 4:
						// The LIKE node replaces the expression before its pattern is parsed, and
						// a trailing branch-1 token adds an Escape operand.
						like = new SQLExpressionLikeTemplate(SQLContext, expression);
						expression = like;
						if (GetWayNode().Data == 1)
						{
							Get();
							like.HaveNot = true;
						}
						Get();
						like.LikeOperator = StringResolver.Decode("", 61240);
						ParseBinaryExpression(out like.Like);
						if (GetWayNode().Data == 1)
						{
							Get();
							ParseBinaryExpression(out like.Escape);
						}
						break;
					// Unlike suffix 4, the operator text depends on which of two tokens follows,
					// and no escape clause is read.
					case 5:
						like = new SQLExpressionLikeTemplate(SQLContext, expression);
						expression = like;
						if (GetWayNode().Data == 1)
						{
							Get();
							like.HaveNot = true;
						}
						switch (GetWayNode().Data)
						{
							case 0:
								Get();
								like.LikeOperator = StringResolver.Decode("", 57661);
								break;
							case 1:
								Get();
								like.LikeOperator = StringResolver.Decode("", 62706);
								break;
							default:
								throw new System.Exception(StringResolver.Decode("XvWdiD6bau", 61205));
						}
						ParseBinaryExpression(out like.Like);
						break;
					case 6:
						// After the optional negation, one token comes before Min and one token
						// separates Min from Max.
						between = new SQLExpressionBetween(SQLContext, expression);
						between.LExpression = expression;
						expression = between;
						if (GetWayNode().Data == 1)
						{
							Get();
							between.HaveNot = true;
						}
						Get();
						ParseBinaryExpression(out between.Min);
						Get();
						ParseBinaryExpression(out between.Max);
						break;
					// The negation is held in the local haveNot until the IN node exists. Two
					// tokens are consumed before the subquery or set items and one after them, and
					// haveNot is applied to whichever node was built.
					case 7:
						if (GetWayNode().Data == 1)
						{
							Get();
							haveNot = true;
						}
						Get();
						Get();
						inExpression = null;
						switch (GetWayNode().Data)
						{
							case 0:
								inExpression = new SQLExpressionInSubQuery(SQLContext, expression);
								ParseSubSelect(out (inExpression as SQLExpressionInSubQuery).SubQuery);
								break;
							case 1:
								inExpression = new SQLExpressionInSet(SQLContext, expression);
								ParseSetItems(out (inExpression as SQLExpressionInSet).SetItems);
								break;
							default:
								throw new System.Exception(StringResolver.Decode("XvWdiD6bau", 61205));
						}
						inExpression.HaveNot = haveNot;
						expression = inExpression;
						Get();
						break;
					default:
						throw new System.Exception(StringResolver.Decode("XvWdiD6bau", 61205));
				}
				break;
			case 1:
				Get();
				Get();
				expression = new SQLExpressionExists(SQLContext);
				ParseSubSelect(out (expression as SQLExpressionExists).SubQuery);
				Get();
				break;
			default:
				throw new System.Exception(StringResolver.Decode("XvWdiD6bau", 61205));
		}
	}

	/// <summary>
	/// Left-associative chain: each round makes the expression so far the left side of a new binary
	/// node and parses one unary operand into its right side, so a op b op c becomes ((a op b) op
	/// c).
	/// </summary>
	public void ParseBinaryOperators(out SQLExpressionItem expression)
	{
		ParseUnaryExpression(out expression);
		while (GetWayNode().Data == 1)
		{
			int op = GetWayNode().Data;
			switch (op)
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
				case 7:
					Get();
					break;
				case 8:
					Get();
					break;
				case 9:
					Get();
					break;
				default:
					throw new System.Exception(StringResolver.Decode("XvWdiD6bau", 61205));
			}
			// The operator text comes from currentToken.Text2 after the Get() in the switch, so
			// every branch shares this one construction.
			SQLOperator Op = new SQLOperator(SQLContext, currentToken.Text2);
			expression = new SQLExpressionOperatorBinary(SQLContext, expression, Op);
			ParseUnaryExpression(out ((SQLExpressionOperatorBinary)expression).RExpression);
		}
		
	}
	public void ParseUnaryExpression(out SQLExpressionItem expression)
	{
		// Branch 0 consumes one of three prefix tokens, builds a prefix node from its text and
		// recurses for the operand, so stacked prefixes nest with the first one outermost.
		switch (GetWayNode().Data)
		{
			case 0:
				int op = GetWayNode().Data;
				switch (op)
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
					default:
						throw new System.Exception(StringResolver.Decode("XvWdiD6bau", 61205));
				}
				expression = new SQLExpressionOperatorPrefix(SQLContext, currentToken.Text2);
				ParseUnaryExpression(out ((SQLExpressionOperatorPrefix)expression).LExpression);
				break;
			case 1:
				ParsePrimaryExpression2(out expression);
				break;
			default:
				throw new System.Exception(StringResolver.Decode("XvWdiD6bau", 61205));
		}
	}
	public void ParsePrimaryExpression2(out SQLExpressionItem expression)
	{
		switch (GetWayNode().Data)
		{
			// The full condition grammar is parsed between the opening and closing tokens, and the
			// result is wrapped in SQLExpressionBrackets so the grouping stays in the tree.
			case 0:
				Get();
				ParseConditionOr(out expression);
				Get();
				expression = new SQLExpressionBrackets(SQLContext, expression);
				break;
			case 1:
				ParseConstant(out expression);
				break;
			case 2:
				expression = new SQLExpressionColumn(SQLContext);
				ParseColumnName(out (expression as SQLExpressionColumn).Column);
				break;
			case 3:
				ParsePrimaryExpression(out expression);
				break;
			case 4:
				expression = new SQLExpressionSelect(SQLContext);
				Get();
				ParseSubSelect(out (expression as SQLExpressionSelect).SubQuery);
				Get();
				break;
			case 5:
				ParseExpressionList(out expression);
				break;
			case 6:
				ParseCaseFunction(out expression);
				break;
			case 7:
				ParseCastFunction(out expression);
				break;
			case 8:
				ParseAggregateOrList(out expression);
				break;
			case 9:
				ParseTypedArgument(out expression);
				break;
			case 10:
				ParseBetweenExpression(out expression);
				break;
			case 11:
				ParseIntervalUnit(out expression);
				break;
			// Branches 12 to 14 differ only in their symbol. The Name is the token text from index
			// 1, so a five-character token gives a four-character Name, and a one-character token
			// leaves Name unset.
			case 12:
				Get();
				expression = new SQLExpressionParameter(SQLContext);
				(expression as SQLExpressionParameter).Symbol = new AstTokenSymbol(SQLContext, StringResolver.Decode("XvWdiD6bau", 58291));
				if (currentToken.Text2.Length > 1)
					(expression as SQLExpressionParameter).Name = new AstToken(SQLContext, currentToken.Text2.Substring(1, currentToken.Text2.Length - 1));
				break;
			case 13:
				Get();
				expression = new SQLExpressionParameter(SQLContext);
				(expression as SQLExpressionParameter).Symbol = new AstTokenSymbol(SQLContext, StringResolver.Decode("XvWdiD6bau", 63556));
				if (currentToken.Text2.Length > 1)
					(expression as SQLExpressionParameter).Name = new AstToken(SQLContext, currentToken.Text2.Substring(1, currentToken.Text2.Length - 1));
				break;
			case 14:
				Get();
				expression = new SQLExpressionParameter(SQLContext);
				(expression as SQLExpressionParameter).Symbol = new AstTokenSymbol(SQLContext, StringResolver.Decode("XvWdiD6bau", 62505));
				if (currentToken.Text2.Length > 1)
					(expression as SQLExpressionParameter).Name = new AstToken(SQLContext, currentToken.Text2.Substring(1, currentToken.Text2.Length - 1));
				break;
			default:
				throw new System.Exception(StringResolver.Decode("XvWdiD6bau", 61205));
		}
	}
	public void ParseConstant(out SQLExpressionItem expression)
	{
		// The constant is handed out before any content is added, and each branch appends exactly
		// one part. Branches 0, 1 and 4 store the token text as a number, branch 5 stores it as a
		// string and branch 3 delegates to ParseTokenString.
		SQLExpressionConstant constant = new SQLExpressionConstant(SQLContext);
		expression = constant;
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				constant.AddNumber(currentToken.Text2, false, 2);
				break;
			
			case 1:
				Get();
				constant.AddNumber(currentToken.Text2, false, 2);
				break;
			case 2:
				Get();
				constant.AddKeyword(StringResolver.Decode("vHUpk7GCfcu4U2bLvn5M", 61619), false, 2);
				break;
			case 3:
				ParseTokenString(out AstTokenString stringToken);
				constant.Add(stringToken);
				break;
			case 4:
				Get();
				constant.AddNumber(currentToken.Text2, false, 2);
				break;
			case 5:
				Get();
				constant.AddString(currentToken.Text2, false, 2);
				break;
			case 6:
				// This branch consumes through ConsumeOperatorToken instead of Get() and then
				// stores that token's text as a keyword.
				ConsumeOperatorToken();
				constant.AddKeyword(currentToken.Text2, false, 2);
				break;
			case 7:
				// Branches 7 to 12 each add a fixed keyword. When the next branch is 1, two tokens
				// are consumed and the same pair of symbols is appended without reading those
				// tokens' text.
				Get();
				constant.AddKeyword(StringResolver.Decode("oRWz6GzkW4ahPcyMUchr", 63133));
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					constant.AddSymbol(StringResolver.Decode("vFvMu9v5gLky", 60557));
					constant.AddSymbol(StringResolver.Decode("bN2ztW3OpqPm", 60589));
				}
				
				break;
			case 8:
				Get();
				constant.AddKeyword(StringResolver.Decode("h4XdwgzrIee18", 61951));
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					constant.AddSymbol(StringResolver.Decode("vFvMu9v5gLky", 60557));
					constant.AddSymbol(StringResolver.Decode("bN2ztW3OpqPm", 60589));
				}
				
				break;
			case 9:
				Get();
				constant.AddKeyword(StringResolver.Decode("rucs98OagEde", 57908));
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					constant.AddSymbol(StringResolver.Decode("vFvMu9v5gLky", 60557));
					constant.AddSymbol(StringResolver.Decode("bN2ztW3OpqPm", 60589));
				}
				
				break;
			case 10:
				Get();
				constant.AddKeyword(StringResolver.Decode("b97sV5biNCeA", 62019));
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					constant.AddSymbol(StringResolver.Decode("vFvMu9v5gLky", 60557));
					constant.AddSymbol(StringResolver.Decode("bN2ztW3OpqPm", 60589));
				}
				
				break;
			case 11:
				Get();
				constant.AddKeyword(StringResolver.Decode("kyLhQTZKQ0kA", 62414));
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					constant.AddSymbol(StringResolver.Decode("vFvMu9v5gLky", 60557));
					constant.AddSymbol(StringResolver.Decode("bN2ztW3OpqPm", 60589));
				}
				
				break;
			case 12:
				Get();
				constant.AddKeyword(StringResolver.Decode("hmv5FLcxeQoP5", 59974));
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					constant.AddSymbol(StringResolver.Decode("vFvMu9v5gLky", 60557));
					constant.AddSymbol(StringResolver.Decode("bN2ztW3OpqPm", 60589));
				}
				
				break;
			default:
				throw new System.Exception(StringResolver.Decode("XvWdiD6bau", 61205));
		}
	}

	/// <summary>
	/// Reads up to three identifiers, and each one but the last is followed by a separator token.
	/// Every identifier is inserted at index 0, so parts parsed as p1, p2, p3 are stored as [p3,
	/// p2, p1].
	/// </summary>
	public void ParseColumnName(out SQLObjectColumn column)
	{
		column = new SQLObjectColumn(SQLContext);
		AstTokenIdentifier identifier;
		if (GetWayNode().Data == 1)
		{
			if (GetWayNode().Data == 1)
			{
				switch (GetWayNode().Data)
				{
					case 0:
						ParseIdentifier9(out identifier);
						column.Insert(0, identifier);
						break;
					case 1:
						// This branch adds an identifier through InsertIdentifier without parsing
						// one, and the separator token after it is still consumed.
						column.InsertIdentifier(0, "", false, 2);
						break;
					default:
						throw new System.Exception(StringResolver.Decode("XvWdiD6bau", 61205));
				}

				Get();
			}

			ParseIdentifier9(out identifier);
			column.Insert(0, identifier);
			Get();
		}

		ParseIdentifier9(out identifier);
		column.Insert(0, identifier);
	}

	public void ParseExpressionList(out SQLExpressionItem expression)
	{
		// Builds the node as a flat list of tokens, not a tree. The list holds a builtin name, an
		// opening symbol, a keyword alternative, a fixed keyword and a full condition, followed by
		// a closing symbol, with spaces between them. Each Get() consumes the source token that
		// matches the piece appended after it.
		AstNodeWithList list = new AstNodeWithList(SQLContext);
		expression = new SQLExpressionNodeList(SQLContext);
		(expression as SQLExpressionNodeList).Items = list;
		Get();
		list.AddBuiltin(StringResolver.Decode("irUjV9x9a88B", 62848));
		Get();
		list.AddSymbol(StringResolver.Decode("vFvMu9v5gLky", 60557));
		ParseKeywordAlternative(out AstTokenKeyword keyword);
		list.Add(keyword);
		list.AddSpace();
		Get();
		list.AddKeyword(StringResolver.Decode("WahvILMeEMRh", 59403));
		list.AddSpace();
		ParseConditionOr(out SQLExpressionItem item);
		list.Add(item);
		Get();
		list.AddSymbol(StringResolver.Decode("bN2ztW3OpqPm", 60589));
	}
	public void ParseCaseFunction(out SQLExpressionItem expression)
	{
		SQLExpressionCaseFunction caseFunction = new SQLExpressionCaseFunction(SQLContext);
		expression = caseFunction;
		Get();
		// Branch 0 first parses a Value operand and branch 1 does not. Each item then reads a
		// token, its Test, a token and its Result, and items repeat while the next branch is 1, so
		// at least one item is always present.
		switch (GetWayNode().Data)
		{
			case 0:
				ParseConditionOr(out caseFunction.Value);
				SQLCaseFunctionItem item = new SQLCaseFunctionItem(SQLContext);
				caseFunction.Add(item);
				Get();
				ParseConditionOr(out item.Test);
				Get();
				ParseConditionOr(out item.Result);
				while (GetWayNode().Data == 1)
				{
					item = new SQLCaseFunctionItem(SQLContext);
					caseFunction.Add(item);
					Get();
					ParseConditionOr(out item.Test);
					Get();
					ParseConditionOr(out item.Result);
				}

				break;
			case 1:
				item = new SQLCaseFunctionItem(SQLContext);
				caseFunction.Add(item);
				Get();
				ParseConditionOr(out item.Test);
				Get();
				ParseConditionOr(out item.Result);
				while (GetWayNode().Data == 1)
				{
					item = new SQLCaseFunctionItem(SQLContext);
					caseFunction.Add(item);
					Get();
					ParseConditionOr(out item.Test);
					Get();
					ParseConditionOr(out item.Result);
				}

				break;
			default:
				throw new System.Exception(StringResolver.Decode("XvWdiD6bau", 61205));
		}
		
		// An optional branch-1 token introduces ElseExpression, and a closing token is always
		// consumed.
		if (GetWayNode().Data == 1)
		{
			Get();
			ParseConditionOr(out caseFunction.ElseExpression);
		}
		
		Get();
	}
	public void ParseCastFunction(out SQLExpressionItem expression)
	{
		// Two tokens come before the operand and one separates it from the type parsed by SQLType.
		// A final token closes the cast.
		SQLExpressionCast cast = new SQLExpressionCast(SQLContext);
		expression = cast;
		Get();
		Get();
		ParseConditionOr(out cast.LExpression);
		Get();
		SQLType(out cast.CastToType);
		Get();
	}
}
