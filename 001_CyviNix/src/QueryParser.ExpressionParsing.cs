/*
 * Builds SQL expression trees by recursive descent: every Parse method reads a branch number from
 * GetWayNode().Data, consumes tokens with Get, and fills its out parameter with a new node.
 * Predicates sit above expression items, and arithmetic runs from additive to multiplicative to
 * unary to primary, so operators bind tighter the deeper the call. A node is often assigned to the
 * out parameter first, and its children are then parsed straight into its fields. All methods
 * share SQLContext and one token position, so the calls must follow the input order exactly.
 */
using System;
using CyviNix.SyveVio;

internal partial class QueryParser : BaseParser
{
	/// <summary>
	/// Each branch that starts with a left operand builds that operand first, then wraps it in the
	/// node chosen by the next branch number. The bracketed and EXISTS branches instead consume
	/// their own opening and closing tokens.
	/// </summary>
	public void ParsePredicate(out SQLExpressionItem expression)
	{
		switch (GetWayNode().Data)
		{
			// Consumes the opening token, parses a full OR expression inside, and consumes the
			// closing token. It then wraps the result so the brackets stay visible in the tree.
			case 0:
				Get();
				ParseOrExpression(out expression);
				Get();
				expression = new SQLExpressionBrackets(SQLContext, expression);
				break;
			case 1:
			{
				// Branch 0 leaves the left operand null, so every node built below receives a null
				// left side in that case.
				switch (GetWayNode().Data)
				{
					case 0:
						expression = null;
						break;
					case 1:
						ParseExpressionItem(out expression);
						break;
					default:
						throw new Exception(StringResolver.Decode("", 61205));
				}
				// Only the IS NULL and IN branches use this flag; LIKE and BETWEEN set HaveNot on
				// their node directly.
				bool isNot = false;
				switch (GetWayNode().Data)
				{
					case 0:
					{
						Get();
						// Builds a binary node from a fixed operator and a constant that holds one
						// of two fixed keywords. It returns at once because nothing else belongs
						// to this predicate.
						SQLOperator keywordOperator = new SQLOperator(SQLContext, StringResolver.Decode("", 59121));
						SQLExpressionConstant keywordValue = new SQLExpressionConstant(SQLContext);
						switch (GetWayNode().Data)
						{
							case 0:
								Get();
								keywordValue.AddKeyword(StringResolver.Decode("", 59682), EditableKeyword: false, 2);
								break;
							case 1:
								Get();
								keywordValue.AddKeyword(StringResolver.Decode("", 60344), EditableKeyword: false, 2);
								break;
							default:
								throw new Exception(StringResolver.Decode("", 61205));
						}
						expression = new SQLExpressionOperatorBinary(SQLContext, expression, keywordOperator, keywordValue);
						return;
					}
					case 1:
					{
						SQLOperator comparison;
						ParseComparisonOperator(out comparison);
						switch (GetWayNode().Data)
						{
							case 0:
							{
								// The node is built with only its left side and operator, and the
								// right operand is parsed directly into binary.RExpression.
								SQLExpressionOperatorBinary binary = new SQLExpressionOperatorBinary(SQLContext, expression, comparison);
								expression = binary;
								ParseExpressionItem(out binary.RExpression);
								return;
							}
							case 1:
								// The current expression is passed in as the left side, and the
								// out argument then replaces it with the comparison node.
								ParseCompareWithSubQuery(expression, comparison, out expression);
								return;
							default:
								throw new Exception(StringResolver.Decode("", 61205));
						}
					}
					case 2:
					{
						Get();
						// An optional token may sit between the two consumed tokens; when it is
						// present it turns on isNot.
						if (GetWayNode().Data == 1)
						{
							Get();
							isNot = true;
						}
						Get();
						SQLExpressionIsNull isNull = new SQLExpressionIsNull(SQLContext, expression);
						expression = isNull;
						isNull.HaveNot = isNot;
						return;
					}
					case 3:
					{
						SQLExpressionLikeTemplate like = new SQLExpressionLikeTemplate(SQLContext, expression);
						expression = like;
						// The negation token is checked before the operator token is consumed.
						// LikeOperator is fixed text, not read from the token.
						if (GetWayNode().Data == 1)
						{
							Get();
							like.HaveNot = true;
						}
						Get();
						like.LikeOperator = StringResolver.Decode("", 61240);
						ParseExpressionItem(out like.Like);
						// The escape item is optional; without it Escape keeps whatever the
						// constructor gave it.
						if (GetWayNode().Data == 1)
						{
							Get();
							ParseExpressionItem(out like.Escape);
						}
						return;
					}
					case 4:
					{
						SQLExpressionBetween between = new SQLExpressionBetween(SQLContext, expression);
						between.LExpression = expression;
						expression = between;
						if (GetWayNode().Data == 1)
						{
							Get();
							between.HaveNot = true;
						}
						// This Get and the next one each consume a separator token, before Min and
						// before Max respectively.
						Get();
						ParseExpressionItem(out between.Min);
						Get();
						ParseExpressionItem(out between.Max);
						return;
					}
					case 5:
					{
						if (GetWayNode().Data == 1)
						{
							Get();
							isNot = true;
						}
						// Two tokens are consumed before choosing between a subquery and a value
						// list, and the Get after the switch consumes the closing token.
						Get();
						Get();
						SQLExpressionIn inExpression = null;
						switch (GetWayNode().Data)
						{
							case 0:
							{
								SQLExpressionInSubQuery inSubQuery = new SQLExpressionInSubQuery(SQLContext, expression);
								inExpression = inSubQuery;
								ParseSubSelectStatement(out inSubQuery.SubQuery);
								break;
							}
							case 1:
							{
								SQLExpressionInSet inSet = new SQLExpressionInSet(SQLContext, expression);
								inExpression = inSet;
								ParseExpressionList(out inSet.SetItems);
								break;
							}
							default:
								throw new Exception(StringResolver.Decode("", 61205));
						}
						// inExpression cannot be null here, because the only path that leaves it
						// unset throws.
						inExpression.HaveNot = isNot;
						expression = inExpression;
						Get();
						return;
					}
					default:
						throw new Exception(StringResolver.Decode("", 61205));
				}
			}
			case 2:
			{
				// Consumes two tokens before the subquery and one after it.
				Get();
				Get();
				SQLExpressionExists exists = new SQLExpressionExists(SQLContext);
				expression = exists;
				ParseSubSelectStatement(out exists.SubQuery);
				Get();
				break;
			}
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	/// <summary>
	/// All nine branches do the same thing and only consume one token, so the branch number serves
	/// as validation. The operator text then comes from currentToken.Text2, the token just taken.
	/// </summary>
	public void ParseComparisonOperator(out SQLOperator comparison)
	{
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
			case 7:
				Get();
				break;
			case 8:
				Get();
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
		comparison = new SQLOperator(SQLContext, currentToken.Text2);
	}

	/// <summary>
	/// Reads the quantifier, consumes one token before the subquery and one after it, and sets
	/// CompareType last. The out node is therefore already published while the subquery is being
	/// parsed.
	/// </summary>
	public void ParseCompareWithSubQuery(SQLExpressionItem left, SQLOperator comparison, out SQLExpressionItem result)
	{
		SQLCompareWithSet compareType;
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				compareType = SQLCompareWithSet.All;
				break;
			case 1:
				Get();
				compareType = SQLCompareWithSet.Some;
				break;
			case 2:
				Get();
				compareType = SQLCompareWithSet.Any;
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
		Get();
		SQLExpressionCompWithSubQuery compare = new SQLExpressionCompWithSubQuery(SQLContext, left, comparison);
		result = compare;
		ParseSubSelectStatement(out compare.SubQuery);
		Get();
		compare.CompareType = compareType;
	}

	/// <summary>
	/// Builds left-nested trees. For a - b - c, the first pass builds (a - b), and the second wraps
	/// that as ((a - b) - c).
	/// </summary>
	public void ParseAdditive(out SQLExpressionItem expression)
	{
		ParseMultiplicative(out expression);
		while (GetWayNode().Data == 1)
		{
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
				default:
					throw new Exception(StringResolver.Decode("", 61205));
			}
			// The operator is read from the token consumed by the switch, so every accepted branch
			// yields its own operator text.
			SQLOperator op = new SQLOperator(SQLContext, currentToken.Text2);
			SQLExpressionOperatorBinary binary = new SQLExpressionOperatorBinary(SQLContext, expression, op);
			expression = binary;
			ParseMultiplicative(out binary.RExpression);
		}
	}

	/// <summary>
	/// Works the same way as ParseAdditive, one level tighter, with each operand parsed by
	/// ParseUnary.
	/// </summary>
	public void ParseMultiplicative(out SQLExpressionItem expression)
	{
		ParseUnary(out expression);
		while (GetWayNode().Data == 1)
		{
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
				default:
					throw new Exception(StringResolver.Decode("", 61205));
			}
			SQLOperator op = new SQLOperator(SQLContext, currentToken.Text2);
			SQLExpressionOperatorBinary binary = new SQLExpressionOperatorBinary(SQLContext, expression, op);
			expression = binary;
			ParseUnary(out binary.RExpression);
		}
	}

	/// <summary>
	/// A prefix operator recurses into ParseUnary, so repeated prefixes nest. For example, two
	/// signs before x give prefix(prefix(x)).
	/// </summary>
	public void ParseUnary(out SQLExpressionItem expression)
	{
		switch (GetWayNode().Data)
		{
			case 0:
			{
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
					default:
						throw new Exception(StringResolver.Decode("", 61205));
				}
				SQLExpressionOperatorPrefix prefix = new SQLExpressionOperatorPrefix(SQLContext, currentToken.Text2);
				expression = prefix;
				ParseUnary(out prefix.LExpression);
				break;
			}
			case 1:
				ParsePrimary(out expression);
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	/// <summary>
	/// Branch 0 wraps a bracketed expression item, not a predicate. Branch 4 consumes tokens around
	/// a subquery, and branches 7 and 8 build parameter nodes with different fixed symbols.
	/// </summary>
	public void ParsePrimary(out SQLExpressionItem expression)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				ParseExpressionItem(out expression);
				Get();
				expression = new SQLExpressionBrackets(SQLContext, expression);
				break;
			case 1:
				ParseConstant(out expression);
				break;
			case 2:
			{
				SQLExpressionColumn column = new SQLExpressionColumn(SQLContext);
				expression = column;
				ParseColumnName(out column.Column);
				break;
			}
			case 3:
				ParseFunctionOrAggregate(out expression);
				break;
			case 4:
			{
				SQLExpressionSelect select = new SQLExpressionSelect(SQLContext);
				expression = select;
				Get();
				ParseSubSelectStatement(out select.SubQuery);
				Get();
				break;
			}
			case 5:
				ParseCaseExpression(out expression);
				break;
			case 6:
				ParseCastExpression(out expression);
				break;
			case 7:
			{
				Get();
				SQLExpressionParameter parameter = new SQLExpressionParameter(SQLContext);
				expression = parameter;
				parameter.Symbol = new AstTokenSymbol(SQLContext, StringResolver.Decode("", 58291));
				// With this symbol the name is optional and can only be a number.
				if (GetWayNode().Data == 1)
				{
					Get();
					parameter.Name = new AstTokenNumber(SQLContext, currentToken.Text2);
				}
				break;
			}
			case 8:
			{
				Get();
				SQLExpressionParameter parameter = new SQLExpressionParameter(SQLContext);
				expression = parameter;
				parameter.Symbol = new AstTokenSymbol(SQLContext, StringResolver.Decode("", 63556));
				// With this symbol a name is required, either an identifier or a number.
				switch (GetWayNode().Data)
				{
					case 0:
					{
						AstTokenIdentifier parameterName;
						ParseIdentifier12(out parameterName);
						parameter.Name = parameterName;
						break;
					}
					case 1:
						Get();
						parameter.Name = new AstTokenNumber(SQLContext, currentToken.Text2);
						break;
					default:
						throw new Exception(StringResolver.Decode("", 61205));
				}
				break;
			}
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	/// <summary>
	/// The node is assigned before the switch. Branches 0, 1 and 4 all store the token text as a
	/// number, branch 5 stores it as a string, and the keyword branches store fixed text instead of
	/// the token.
	/// </summary>
	public void ParseConstant(out SQLExpressionItem expression)
	{
		SQLExpressionConstant constant = new SQLExpressionConstant(SQLContext);
		expression = constant;
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				constant.AddNumber(currentToken.Text2, EditableIdentifier: false, 2);
				break;
			case 1:
				Get();
				constant.AddNumber(currentToken.Text2, EditableIdentifier: false, 2);
				break;
			case 2:
				Get();
				constant.AddKeyword(StringResolver.Decode("", 61619), EditableKeyword: false, 2);
				break;
			case 3:
			{
				AstTokenString text;
				ParseStringToken(out text);
				constant.Add(text);
				break;
			}
			case 4:
				Get();
				constant.AddNumber(currentToken.Text2, EditableIdentifier: false, 2);
				break;
			case 5:
				Get();
				constant.AddString(currentToken.Text2, EditableString: false, 2);
				break;
			case 6:
				Get();
				constant.AddKeyword(StringResolver.Decode("", 57908), EditableKeyword: false, 2);
				break;
			case 7:
				Get();
				constant.AddKeyword(StringResolver.Decode("", 62019), EditableKeyword: false, 2);
				break;
			case 8:
				Get();
				constant.AddKeyword(StringResolver.Decode("", 59558), EditableKeyword: false, 2);
				break;
			case 9:
				Get();
				constant.AddKeyword(StringResolver.Decode("", 57477), EditableKeyword: false, 2);
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	/// <summary>
	/// Up to four optional leading parts are read, each followed by a separator token, so a column
	/// name has at most five parts. Every part is inserted at index 0, so the list ends in reverse
	/// reading order. For a.b.c, the list becomes [a], then [b, a], then [c, b, a].
	/// </summary>
	public void ParseColumnName(out SQLObjectColumn column)
	{
		column = new SQLObjectColumn(SQLContext);
		AstTokenIdentifier part;
		if (GetWayNode().Data == 1)
		{
			if (GetWayNode().Data == 1)
			{
				if (GetWayNode().Data == 1)
				{
					if (GetWayNode().Data == 1)
					{
						ParseIdentifier12(out part);
						column.Insert(0, part);
						Get();
					}
					ParseIdentifier12(out part);
					column.Insert(0, part);
					Get();
				}
				ParseIdentifier12(out part);
				column.Insert(0, part);
				Get();
			}
			ParseIdentifier12(out part);
			column.Insert(0, part);
			Get();
		}
		ParseIdentifier12(out part);
		column.Insert(0, part);
	}

	/// <summary>
	/// The Get after the name consumes the opening token, and the final Get consumes the closing
	/// token in both branches.
	/// </summary>
	public void ParseFunctionOrAggregate(out SQLExpressionItem expression)
	{
		SQLAggregateParamPrefix prefix = default(SQLAggregateParamPrefix);
		SQLQualifiedName name;
		SQLExpressionList parameters;
		ParseQualifiedName(out name);
		Get();
		switch (GetWayNode().Data)
		{
			case 0:
			{
				// An empty argument list always produces an aggregate node, without consulting the
				// name checks used below.
				Get();
				SQLExpressionAggregate aggregateWithoutParams = new SQLExpressionAggregate(SQLContext);
				expression = aggregateWithoutParams;
				aggregateWithoutParams.Name = name;
				break;
			}
			case 1:
			{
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
							throw new Exception(StringResolver.Decode("", 61205));
					}
				}
				ParseFunctionParams(out parameters);
				// A name that passes any of the three checks becomes an aggregate carrying the
				// prefix. Otherwise a plain function node is built, and the parsed prefix is
				// dropped.
				if (SQLContext.IsNameOfPrefixedAggregate(name) || SQLContext.IsNameOfAggregate(name) || SQLContext.IsNameOfCustomAggregate(name))
				{
					SQLExpressionAggregate aggregate = new SQLExpressionAggregate(SQLContext);
					expression = aggregate;
					aggregate.Name = name;
					SQLContext.AggregateNormalize(aggregate.Name);
					aggregate.Prefix = prefix;
					aggregate.Params = parameters;
				}
				else
				{
					SQLExpressionFunction function = new SQLExpressionFunction(SQLContext);
					expression = function;
					function.Name = name;
					function.Params = parameters;
				}
				break;
			}
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
		Get();
	}

	/// <summary>
	/// Branch 0 is the form with a value after the first token, where each Test is an expression
	/// item. Branch 1 is the form without a value, where each Test is an OR expression. Both forms
	/// require at least one test and result pair, then allow an optional else part, and the final
	/// Get consumes the closing token.
	/// </summary>
	public void ParseCaseExpression(out SQLExpressionItem expression)
	{
		SQLExpressionCaseFunction caseFunction = new SQLExpressionCaseFunction(SQLContext);
		expression = caseFunction;
		Get();
		SQLCaseFunctionItem item;
		switch (GetWayNode().Data)
		{
			case 0:
				ParseExpressionItem(out caseFunction.Value);
				item = new SQLCaseFunctionItem(SQLContext);
				caseFunction.Add(item);
				Get();
				ParseExpressionItem(out item.Test);
				Get();
				ParseExpressionItem(out item.Result);
				while (GetWayNode().Data == 1)
				{
					item = new SQLCaseFunctionItem(SQLContext);
					caseFunction.Add(item);
					Get();
					ParseExpressionItem(out item.Test);
					Get();
					ParseExpressionItem(out item.Result);
				}
				break;
			case 1:
				item = new SQLCaseFunctionItem(SQLContext);
				caseFunction.Add(item);
				Get();
				ParseOrExpression(out item.Test);
				Get();
				ParseExpressionItem(out item.Result);
				while (GetWayNode().Data == 1)
				{
					item = new SQLCaseFunctionItem(SQLContext);
					caseFunction.Add(item);
					Get();
					ParseOrExpression(out item.Test);
					Get();
					ParseExpressionItem(out item.Result);
				}
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
		if (GetWayNode().Data == 1)
		{
			Get();
			ParseExpressionItem(out caseFunction.ElseExpression);
		}
		Get();
	}

	/// <summary>
	/// Consumes two tokens before the operand, one before the target type, and one after it.
	/// </summary>
	public void ParseCastExpression(out SQLExpressionItem expression)
	{
		SQLExpressionCast cast = new SQLExpressionCast(SQLContext);
		expression = cast;
		Get();
		Get();
		ParseExpressionItem(out cast.LExpression);
		Get();
		SQLType(out cast.CastToType);
		Get();
	}

	public void ParseUserType(out SQLType type)
	{
		SQLTypeUser userType = new SQLTypeUser(SQLContext);
		type = userType;
		ParseQualifiedName(out userType.TypeName);
	}

	/// <summary>
	/// While another part follows, the loop reads a part and then its separator, and the last part
	/// is read without a separator. Insertion at index 0 reverses the order in the same way as in
	/// ParseColumnName.
	/// </summary>
	public void ParseQualifiedName(out SQLQualifiedName name)
	{
		name = new SQLQualifiedName(SQLContext);
		AstTokenIdentifier part;
		while (GetWayNode().Data == 1)
		{
			ParseIdentifier12(out part);
			Get();
			name.Insert(0, part);
		}
		ParseIdentifier12(out part);
		name.Insert(0, part);
	}
}
