/*
 * Turns a stream of SQL tokens into expression tree nodes, covering prefix operators, primary
 * expressions, constants, parameters and function-like constructs. At every branch point the code
 * reads GetWayNode().Data to pick an alternative and calls Get() to accept tokens, so the sequence
 * of these calls inside each method follows the token order of the construct it parses. Get() is
 * called for every token, including punctuation that is never stored. Any unexpected branch value
 * throws "parsing error". Every method returns its node through an out parameter, and nested parts
 * are parsed by recursive calls into sibling methods.
 */
using CyviNix.SyveVio;

internal partial class SqlQueryParser : BaseParser
{
	public void ParsePrefixExpression(out SQLExpressionItem retVal)
	{
		// The outer choice is between one or more leading operators (0) and a plain primary
		// expression (1).
		int way = GetWayNode().Data;
		switch (way)
		{
			case 0:
				{
					// All three operator alternatives only accept the token. The operator text is
					// then read from currentToken, so one constructor call serves every operator.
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
							throw new System.Exception(StringResolver.Decode("parsing error", 61205));
					}
					retVal = new SQLExpressionOperatorPrefix(SQLContext, currentToken.Text2);
					// The recursion makes repeated operators nest. For "- - x", the outer node
					// holds "-" with an inner prefix node whose operand is the column x.
					ParsePrefixExpression(out (retVal as SQLExpressionOperatorPrefix).LExpression);
					return;
				}
			case 1:
				{
					ParsePrimaryExpression(out retVal);
					return;
				}
			default:
				throw new System.Exception(StringResolver.Decode("parsing error", 61205));
		}
	}
	public void ParsePrimaryExpression(out SQLExpressionItem retVal)
	{
		// The value of way selects one of seventeen forms. Cases 14 to 16 are parameter markers
		// that differ only in the symbol they record.
		int way = GetWayNode().Data;
		switch (way)
		{
			case 0:
				{
					// This accepts the opening token, parses the inner expression, and accepts the
					// closing token. The result is then wrapped so the brackets are kept in the
					// tree.
					Get();
					ParseExpressionItem(out retVal);
					Get();
					retVal = new SQLExpressionBrackets(SQLContext, retVal);
					return;
				}
			case 1:
				{
					ParseConstant(out retVal);
					return;
				}
			case 2:
				{
					// The column node is created first, so ParseObjectColumn can write straight
					// into its Column field.
					retVal = new SQLExpressionColumn(SQLContext);
					ParseObjectColumn(out (retVal as SQLExpressionColumn).Column);
					return;
				}
			case 3:
				{
					ParseAggregateOrFunction(out retVal);
					return;
				}
			case 4:
				{
					retVal = new SQLExpressionSelect(SQLContext);
					// The Get() calls before and after accept the tokens that enclose the
					// subquery, and only the subquery itself is stored.
					Get();
					ParseSubSelectStatement(out (retVal as SQLExpressionSelect).SubQuery);
					Get();
					return;
				}
			case 5:
				{
					ParseCaseFunction(out retVal);
					return;
				}
			case 6:
				{
					ParseCast(out retVal);
					return;
				}
			case 7:
				{
					ParseThreeArgumentFunction(out retVal);
					return;
				}
			case 8:
				{
					ParseExtract(out retVal);
					return;
				}
			case 9:
				{
					ParseSubStringFunction(out retVal);
					return;
				}
			case 10:
				{
					ParseBetweenPredicate(out retVal);
					return;
				}
			case 11:
				{
					ParseLikePredicate(out retVal);
					return;
				}
			case 12:
				{
					ParseOverlayFunction(out retVal);
					return;
				}
			case 13:
				{
					ParseComparisonExpression(out retVal);
					return;
				}
			case 14:
				{
					Get();
					retVal = new SQLExpressionParameter(SQLContext);
					(retVal as SQLExpressionParameter).Symbol = new AstTokenSymbol(SQLContext, StringResolver.Decode("?", 58291));
					// The first character of the token text is the marker, and whatever follows is
					// the name. For "?abc" the Name becomes "abc". A single-character token leaves
					// Name unset, which avoids an empty name from Substring(1, 0).
					if (currentToken.Text2.Length > 1)
						(retVal as SQLExpressionParameter).Name = new AstToken(SQLContext, currentToken.Text2.Substring(1, currentToken.Text2.Length - 1));
					return;
				}
			case 15:
				{
					Get();
					retVal = new SQLExpressionParameter(SQLContext);
					(retVal as SQLExpressionParameter).Symbol = new AstTokenSymbol(SQLContext, StringResolver.Decode("@", 63556));
					if (currentToken.Text2.Length > 1)
						(retVal as SQLExpressionParameter).Name = new AstToken(SQLContext, currentToken.Text2.Substring(1, currentToken.Text2.Length - 1));
					return;
				}
			case 16:
				{
					Get();
					retVal = new SQLExpressionParameter(SQLContext);
					(retVal as SQLExpressionParameter).Symbol = new AstTokenSymbol(SQLContext, StringResolver.Decode(":", 62505));
					// This uses the same rule with an early return. For ":id" the Name becomes
					// "id", and for ":" alone only the Symbol is set.
					if (currentToken.Text2.Length <= 1)
						return;
					(retVal as SQLExpressionParameter).Name = new AstToken(SQLContext, currentToken.Text2.Substring(1, currentToken.Text2.Length - 1));
					return;
				}
			default:
				throw new System.Exception(StringResolver.Decode("parsing error", 61205));
		}
	}
	public void ParseConstant(out SQLExpressionItem retVal)
	{
		// The constant node is created before the switch, so every branch only appends tokens to
		// it.
		retVal = new SQLExpressionConstant(SQLContext);
		int way = GetWayNode().Data;
		switch (way)
		{
			case 0:
				{
					// Cases 0, 1 and 4 keep the number text exactly as it was accepted, using the
					// same AddNumber arguments.
					Get();
					(retVal as SQLExpressionConstant).AddNumber(currentToken.Text2, false, 2);
					return;
				}
			case 1:
				{
					Get();
					(retVal as SQLExpressionConstant).AddNumber(currentToken.Text2, false, 2);
					return;
				}
			case 2:
				{
					Get();
					(retVal as SQLExpressionConstant).AddKeyword(StringResolver.Decode("NULL", 61619), false, 2);
					return;
				}
			case 3:
				{
					AstTokenString pref;
					ParseStringToken(out pref);
					(retVal as SQLExpressionConstant).Add(pref);
					return;
				}
			case 4:
				{
					Get();
					(retVal as SQLExpressionConstant).AddNumber(currentToken.Text2, false, 2);
					return;
				}
			case 5:
				{
					Get();
					(retVal as SQLExpressionConstant).AddKeyword(StringResolver.Decode("TRUE", 61347), false, 2);
					return;
				}
			case 6:
				{
					Get();
					(retVal as SQLExpressionConstant).AddKeyword(StringResolver.Decode("FALSE", 62057), false, 2);
					return;
				}
			case 7:
				{
					// Cases 7 to 9 accept a leading token and then a string. They rebuild the
					// constant as a keyword, a space and the string, each case with its own
					// resolved keyword.
					Get();
					AstTokenString pref;
					ParseStringToken(out pref);
					(retVal as SQLExpressionConstant).AddKeyword(StringResolver.Decode("", 58706));
					(retVal as SQLExpressionConstant).AddSpace();
					(retVal as SQLExpressionConstant).Add(pref);
					return;
				}
			case 8:
				{
					Get();
					AstTokenString pref;
					ParseStringToken(out pref);
					(retVal as SQLExpressionConstant).AddKeyword(StringResolver.Decode("", 58390));
					(retVal as SQLExpressionConstant).AddSpace();
					(retVal as SQLExpressionConstant).Add(pref);
					return;
				}
			case 9:
				{
					Get();
					AstTokenString pref;
					ParseStringToken(out pref);
					(retVal as SQLExpressionConstant).AddKeyword(StringResolver.Decode("", 62089));
					(retVal as SQLExpressionConstant).AddSpace();
					(retVal as SQLExpressionConstant).Add(pref);
					return;
				}
			case 10:
				{
					// Cases 10 to 12 accept one token and record a resolved builtin in its place,
					// not the token's own text.
					Get();
					(retVal as SQLExpressionConstant).AddBuiltin(StringResolver.Decode("", 63133));
					return;
				}
			case 11:
				{
					Get();
					(retVal as SQLExpressionConstant).AddBuiltin(StringResolver.Decode("", 61951));
					return;
				}
			case 12:
				{
					Get();
					(retVal as SQLExpressionConstant).AddBuiltin(StringResolver.Decode("", 61389));
					return;
				}
			default:
				throw new System.Exception(StringResolver.Decode("parsing error", 61205));
		}
	}
	public void ParseAggregateOrFunction(out SQLExpressionItem retVal)
	{
		// The default value stays as the prefix unless the DISTINCT branch below replaces it.
		SQLAggregateParamPrefix tmp = default(SQLAggregateParamPrefix);
		SQLQualifiedName aggrName;
		ParseQualifiedName(out aggrName);
		// This accepts the token between the name and the argument part. The call at the end of
		// the method accepts the closing one.
		Get();
		switch (GetWayNode().Data)
		{
			case 0:
				{
					// With way 0, one more token is accepted, and the result is an aggregate with
					// a name but no Prefix or Params.
					Get();
					retVal = new SQLExpressionAggregate(SQLContext);
					(retVal as SQLExpressionAggregate).Name = aggrName;
					break;
				}
			case 1:
				{
					// The optional leading keyword is read only when way is 1. Case 0 accepts a
					// token but leaves tmp at its default, and only case 1 marks the call as
					// Distinct.
					if (GetWayNode().Data == 1)
					{
						switch (GetWayNode().Data)
						{
							case 0:
								{
									Get();
									break;
								}
							case 1:
								{
									Get();
									tmp = SQLAggregateParamPrefix.Distinct;
									break;
								}
							default:
								{
									throw new System.Exception(StringResolver.Decode("parsing error", 61205));
								}
						}
					}
					SQLExpressionList prms;
					ParseFunctionArguments(out prms);
					// SQLContext decides after the arguments are parsed whether the name is an
					// aggregate. Names it does not know become plain functions, and in that case
					// any DISTINCT prefix that was parsed is dropped.
					if (SQLContext.IsNameOfPrefixedAggregate(aggrName) || SQLContext.IsNameOfAggregate(aggrName) || SQLContext.IsNameOfCustomAggregate(aggrName))
					{
						retVal = new SQLExpressionAggregate(SQLContext);
						(retVal as SQLExpressionAggregate).Name = aggrName;
						// Only aggregate names are normalised, and this happens on the Name object
						// itself after it has been assigned.
						SQLContext.AggregateNormalize((retVal as SQLExpressionAggregate).Name);
						(retVal as SQLExpressionAggregate).Prefix = tmp;
						(retVal as SQLExpressionAggregate).Params = prms;
					}
					else
					{
						retVal = new SQLExpressionFunction(SQLContext);
						(retVal as SQLExpressionFunction).Name = aggrName;
						(retVal as SQLExpressionFunction).Params = prms;
					}
					break;
				}
			default:
				{
					throw new System.Exception(StringResolver.Decode("parsing error", 61205));
				}
		}
		Get();
	}
	public void ParseCaseFunction(out SQLExpressionItem retVal)
	{
		// res is assigned to retVal at once, so the nested parse calls fill the same object that
		// is returned.
		SQLExpressionCaseFunction res = new SQLExpressionCaseFunction(SQLContext);
		retVal = res;
		Get();
		int way = GetWayNode().Data;
		switch (way)
		{
			// Way 0 is the form that has a value after the leading keyword. Each WHEN test in that
			// form is a full expression item.
			case 0:
				{
					ParseExpressionItem(out res.Value);
					SQLCaseFunctionItem node = new SQLCaseFunctionItem(SQLContext);
					res.Add(node);
					// The Get() calls accept the tokens before the test and before the result. The
					// first pair is parsed outside the loop, so at least one branch always exists.
					Get();
					ParseExpressionItem(out node.Test);
					Get();
					ParseExpressionItem(out node.Result);
					while (GetWayNode().Data == 1)
					{
						node = new SQLCaseFunctionItem(SQLContext);
						res.Add(node);
						Get();
						ParseExpressionItem(out node.Test);
						Get();
						ParseExpressionItem(out node.Result);
					}
					break;
				}
			case 1:
				{
					SQLCaseFunctionItem node = new SQLCaseFunctionItem(SQLContext);
					res.Add(node);
					Get();
					// Way 1 has no leading value, and its tests are parsed with ParseExpression3,
					// not ParseExpressionItem.
					ParseExpression3(out node.Test);
					Get();
					ParseExpressionItem(out node.Result);
					while (GetWayNode().Data == 1)
					{
						node = new SQLCaseFunctionItem(SQLContext);
						res.Add(node);
						Get();
						ParseExpression3(out node.Test);
						Get();
						ParseExpressionItem(out node.Result);
					}
					break;
				}
			default:
				{
					throw new System.Exception(StringResolver.Decode("parsing error", 61205));
				}
		}
		// The optional ELSE is checked after the branch loop. The final Get() accepts the closing
		// token in both cases.
		if (GetWayNode().Data == 1)
		{
			Get();
			ParseExpressionItem(out res.ElseExpression);
		}
		Get();
	}
	public void ParseCast(out SQLExpressionItem retVal)
	{
		SQLExpressionCast res = new SQLExpressionCast(SQLContext);
		retVal = res;
		// The two Get() calls accept the keyword and the opening token. The Get() between the
		// expression and the type accepts the separator.
		Get();
		Get();
		ParseExpressionItem(out res.LExpression);
		Get();
		SQLType(out res.CastToType);
		Get();
	}
	public void ParseThreeArgumentFunction(out SQLExpressionItem retVal)
	{
		Get();
		Get();
		// The result is a flat list of tokens, not a typed node: the builtin, "(", then the three
		// arguments separated by "," and a space, then ")".
		SQLExpressionNodeList list = new SQLExpressionNodeList(SQLContext);
		retVal = list;
		AstNodeWithList tmp = new AstNodeWithList(SQLContext);
		list.Items = tmp;
		tmp.AddBuiltin(StringResolver.Decode("", 59892));
		tmp.AddSymbol(StringResolver.Decode("(", 60557));
		SQLExpressionItem node;
		// Only the first argument is parsed with ParseExpression3. The other two use
		// ParseExpressionItem.
		ParseExpression3(out node);
		tmp.Add(node);
		Get();
		tmp.AddSymbol(StringResolver.Decode(",", 58699));
		tmp.AddSpace();
		ParseExpressionItem(out node);
		tmp.Add(node);
		Get();
		tmp.AddSymbol(StringResolver.Decode(",", 58699));
		tmp.AddSpace();
		ParseExpressionItem(out node);
		tmp.Add(node);
		Get();
		tmp.AddSymbol(StringResolver.Decode(")", 60589));
	}
	public void ParseExtract(out SQLExpressionItem retVal)
	{
		AstNodeWithList tmp = new AstNodeWithList(SQLContext);
		retVal = new SQLExpressionNodeList(SQLContext);
		(retVal as SQLExpressionNodeList).Items = tmp;
		Get();
		tmp.AddBuiltin(StringResolver.Decode("", 62848));
		Get();
		tmp.AddSymbol(StringResolver.Decode("(", 60557));
		AstTokenKeyword field;
		// The field is a keyword alternative. It is written before the resolved keyword and the
		// source expression, which gives builtin(field KEYWORD expr).
		ParseKeywordAlternative(out field);
		tmp.Add(field);
		tmp.AddSpace();
		Get();
		tmp.AddKeyword(StringResolver.Decode("", 59403));
		tmp.AddSpace();
		SQLExpressionItem node;
		ParseExpressionItem(out node);
		tmp.Add(node);
		Get();
		tmp.AddSymbol(StringResolver.Decode(")", 60589));
	}
	public void ParseSubStringFunction(out SQLExpressionItem retVal)
	{
		Get();
		Get();
		SQLExpressionItem node;
		ParseExpressionItem(out node);
		// The function node is created only after the first argument is parsed. Its Params list
		// then receives two or three items in source order.
		retVal = new SQLExpressionFunctionSubString(SQLContext);
		(retVal as SQLExpressionFunctionSubString).Params = new SQLExpressionList(SQLContext);
		(retVal as SQLExpressionFunctionSubString).Params.Add(node);
		Get();
		ParseExpressionItem(out node);
		(retVal as SQLExpressionFunctionSubString).Params.Add(node);
		// The third argument is optional. Without it the node holds exactly two parameters.
		if (GetWayNode().Data == 1)
		{
			Get();
			ParseExpressionItem(out node);
			(retVal as SQLExpressionFunctionSubString).Params.Add(node);
		}
		Get();
	}
	public void ParseBetweenPredicate(out SQLExpressionItem retVal)
	{
		Get();
		Get();
		SQLExpressionNodeList list = new SQLExpressionNodeList(SQLContext);
		retVal = list;
		AstNodeWithList tmp = new AstNodeWithList(SQLContext);
		list.Items = tmp;
		// The list rendered here begins with the builtin resolved by StringResolver. The two
		// alternatives below produce different inner layouts.
		tmp.AddBuiltin(StringResolver.Decode("TRIM", 63582));
		tmp.AddSymbol(StringResolver.Decode("(", 60557));
		SQLExpressionItem node, where;
		AstTokenKeyword prefForm;
		switch (GetWayNode().Data)
		{
			case 0:
				{
					// With way 0 the expression comes before the modifier. The parts are then
					// written as expression, modifier, FROM and source, so the output order
					// follows the parsed order.
					ParseExpressionItem(out node);
					ParseKeywordModifier(out prefForm);
					Get();
					ParseExpressionItem(out where);
					tmp.Add(node);
					tmp.AddSpace();
					tmp.Add(prefForm);
					tmp.AddSpace();
					tmp.AddKeyword(StringResolver.Decode("FROM", 57884));
					tmp.AddSpace();
					tmp.Add(where);
					break;
				}
			case 1:
				{
					// With way 1 the modifier is parsed first, and the three parts are written
					// separated by commas.
					ParseKeywordModifier(out prefForm);
					Get();
					ParseExpressionItem(out node);
					Get();
					ParseExpressionItem(out where);
					tmp.Add(prefForm);
					tmp.AddSymbol(StringResolver.Decode(",", 58699));
					tmp.AddSpace();
					tmp.Add(node);
					tmp.AddSymbol(StringResolver.Decode(",", 58699));
					tmp.AddSpace();
					tmp.Add(where);
					break;
				}
			default:
				throw new System.Exception(StringResolver.Decode("parsing error", 61205));
		}
		Get();
		tmp.AddSymbol(StringResolver.Decode(")", 60589));
	}
	public void ParseLikePredicate(out SQLExpressionItem retVal)
	{
		Get();
		Get();
		SQLExpressionNodeList list = new SQLExpressionNodeList(SQLContext);
		retVal = list;
		AstNodeWithList tmp = new AstNodeWithList(SQLContext);
		list.Items = tmp;
		tmp.AddBuiltin(StringResolver.Decode("", 62424));
		tmp.AddSymbol(StringResolver.Decode("(", 60557));
		SQLExpressionItem node, where;
		AstTokenKeyword prefForm;
		// Both alternatives accept the same token shape: modifier, separator, expression,
		// separator, source. They differ only in output, where way 0 writes keywords and way 1
		// writes commas.
		switch (GetWayNode().Data)
		{
			case 0:
				{
					ParseKeywordModifier(out prefForm);
					Get();
					ParseExpressionItem(out node);
					Get();
					ParseExpressionItem(out where);
					tmp.Add(prefForm);
					tmp.AddSpace();
					tmp.AddKeyword(StringResolver.Decode("", 59403));
					tmp.AddSpace();
					tmp.Add(node);
					tmp.AddSpace();
					tmp.AddKeyword(StringResolver.Decode("FROM", 57884));
					tmp.AddSpace();
					tmp.Add(where);
					break;
				}
			case 1:
				{
					ParseKeywordModifier(out prefForm);
					Get();
					ParseExpressionItem(out node);
					Get();
					ParseExpressionItem(out where);
					tmp.Add(prefForm);
					tmp.AddSymbol(StringResolver.Decode(",", 58699));
					tmp.AddSpace();
					tmp.Add(node);
					tmp.AddSymbol(StringResolver.Decode(",", 58699));
					tmp.AddSpace();
					tmp.Add(where);
					break;
				}
			default:
				throw new System.Exception(StringResolver.Decode("parsing error", 61205));
		}
		Get();
		tmp.AddSymbol(StringResolver.Decode(")", 60589));
	}
	public void ParseOverlayFunction(out SQLExpressionItem retVal)
	{
		Get();
		Get();
		SQLExpressionNodeList list = new SQLExpressionNodeList(SQLContext);
		retVal = list;
		AstNodeWithList tmp = new AstNodeWithList(SQLContext);
		list.Items = tmp;
		tmp.AddBuiltin(StringResolver.Decode("", 59591));
		tmp.AddSymbol(StringResolver.Decode("(", 60557));
		SQLExpressionItem node;
		// All three required parts are parsed before any of them is written. Each part is then
		// placed between its resolved keyword and spaces.
		ParseExpressionItem(out node);
		Get();
		SQLExpressionItem placing;
		ParseExpressionItem(out placing);
		Get();
		SQLExpressionItem start;
		ParseExpressionItem(out start);
		tmp.Add(node);
		tmp.AddSpace();
		tmp.AddKeyword(StringResolver.Decode("", 61501));
		tmp.AddSpace();
		tmp.Add(placing);
		tmp.AddSpace();
		tmp.AddKeyword(StringResolver.Decode("", 59403));
		tmp.AddSpace();
		tmp.Add(start);
		// The length part is optional. When it is present, it is written after the start part with
		// its own resolved keyword.
		if (GetWayNode().Data == 1)
		{
			Get();
			SQLExpressionItem length;
			ParseExpressionItem(out length);
			tmp.AddSpace();
			tmp.AddKeyword(StringResolver.Decode("", 63265));
			tmp.AddSpace();
			tmp.Add(length);
		}
		// This accepts the closing token, and then ")" is written so the rendered list is
		// balanced.
		Get();
		tmp.AddSymbol(StringResolver.Decode(")", 60589));
	}
}
