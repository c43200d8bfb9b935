/*
 * Recursive-descent routines that turn tokens into SQL expression and type objects: constants,
 * column and qualified names, function or aggregate calls, two forms of case expression, casts,
 * substring calls, a NOT(keyword IN value) form and data types. Each branch is chosen by the Data
 * of the node that GetWayNode returns, and an unexpected value throws; Get is called to step past
 * tokens whose content is not stored. Results are built top down: the outer object is created
 * first, and its fields or token list are then passed into nested parse calls that fill them in
 * place. Rebuilt text is appended to token lists in output order, with explicit space tokens
 * between words.
 */
using System;
using CyviNix.SyveVio;

internal partial class WayPointParser4 : BaseParser
{
	public void ParseConstantExpression(out SQLExpressionItem result)
	{
		// The constant is created before the switch so that each case only appends tokens to it;
		// the default case throws instead of returning an empty constant.
		result = new SQLExpressionConstant(this.SQLContext);
		AstTokenString astTokenString;
		SQLQualifiedName sQLQualifiedName;
		switch (this.GetWayNode().Data)
		{
		// Cases 0 and 1 both take the number text from currentToken once Get has run, so the text
		// is read after Get, not before it.
		case 0:
			Get();
			((SQLExpressionConstant)result).AddNumber(this.currentToken.Text2, false, 2);
			return;
		case 1:
			Get();
			((SQLExpressionConstant)result).AddNumber(this.currentToken.Text2, false, 2);
			return;
		case 2:
			Get();
			((SQLExpressionConstant)result).AddKeyword(StringResolver.Decode("", 61619), false, 2);
			return;
		case 3:
			ParseKeywordString(out astTokenString);
			((SQLExpressionConstant)result).Add(astTokenString);
			return;
		// Cases 4 to 6 consume one token and parse a keyword string first, but append the fixed
		// words, one space and then that string, so the words come before the string in the
		// output.
		case 4:
			Get();
			ParseKeywordString(out astTokenString);
			((SQLExpressionConstant)result).AddKeyword("IS", false, 2);
			((SQLExpressionConstant)result).AddSpace(2);
			((SQLExpressionConstant)result).Add(astTokenString);
			return;
		case 5:
			Get();
			ParseKeywordString(out astTokenString);
			((SQLExpressionConstant)result).AddKeyword("IS NULL", false, 2);
			((SQLExpressionConstant)result).AddSpace(2);
			((SQLExpressionConstant)result).Add(astTokenString);
			return;
		case 6:
			Get();
			ParseKeywordString(out astTokenString);
			((SQLExpressionConstant)result).AddKeyword("IS NOT NULL", false, 2);
			((SQLExpressionConstant)result).AddSpace(2);
			((SQLExpressionConstant)result).Add(astTokenString);
			return;
		case 7:
			// Case 7 passes the constant already created here to the overload that takes it as a
			// parameter, rather than creating a new one.
			this.ParseConstantExpression(result);
			return;
		case 8:
			Get();
			((SQLExpressionConstant)result).AddKeyword("NULL", false, 2);
			return;
		case 9:
			Get();
			((SQLExpressionConstant)result).AddKeyword("TRUE", false, 2);
			return;
		case 10:
			Get();
			((SQLExpressionConstant)result).AddKeyword("FALSE", false, 2);
			return;
		// Cases 11 to 20 add their text with AddBuiltin rather than AddKeyword; each consumes
		// exactly one token before appending.
		case 11:
			Get();
			((SQLExpressionConstant)result).AddBuiltin("SYSTEM_USER", false, 2);
			return;
		case 12:
			Get();
			((SQLExpressionConstant)result).AddBuiltin("CURRENT_USER", false, 2);
			return;
		case 13:
			Get();
			((SQLExpressionConstant)result).AddBuiltin("SESSION_USER", false, 2);
			return;
		// The qualified name is parsed before the builtin text is appended, yet it is added after
		// that text, so it follows it in the output without a space token between them.
		case 14:
			Get();
			this.ParseQualifiedName(out sQLQualifiedName);
			((SQLExpressionConstant)result).AddBuiltin("CURRENT_USER IN", false, 2);
			((SQLExpressionConstant)result).Add(sQLQualifiedName);
			return;
		case 15:
			Get();
			((SQLExpressionConstant)result).AddBuiltin("PUBLIC", false, 2);
			return;
		case 16:
			Get();
			((SQLExpressionConstant)result).AddBuiltin("DEFAULT", false, 2);
			return;
		case 17:
			Get();
			((SQLExpressionConstant)result).AddBuiltin("CURRENT", false, 2);
			return;
		case 18:
			Get();
			((SQLExpressionConstant)result).AddBuiltin("CURRENT_DATE", false, 2);
			return;
		case 19:
			Get();
			((SQLExpressionConstant)result).AddBuiltin("CURRENT_TIMESTAMP", false, 2);
			return;
		case 20:
			Get();
			((SQLExpressionConstant)result).AddBuiltin("CURRENT_TIME", false, 2);
			return;
		default:
			throw new Exception("switch does not have default");
		}
	}
	/// <summary>
	/// Reads one to five identifiers: each nested check that passes adds one more prefix identifier
	/// plus a Get between parts, and the final identifier is always read. If all four checks pass,
	/// five identifiers are inserted; if the first fails, only one. Every identifier is inserted at
	/// index 0, so for parts read as a, b, c the one read last, c, ends up at index 0.
	/// </summary>
	public void ParseObjectColumn(out SQLObjectColumn result)
	{
		result = new SQLObjectColumn(this.SQLContext);
		AstTokenIdentifier astTokenIdentifier;
		if (this.GetWayNode().Data == 1)
		{
			if (this.GetWayNode().Data == 1)
			{
				if (this.GetWayNode().Data == 1)
				{
					if (this.GetWayNode().Data == 1)
					{
						ParseIdentifier11(out astTokenIdentifier);
						result.Insert(0, astTokenIdentifier);
						Get();
					}
					ParseIdentifier11(out astTokenIdentifier);
					result.Insert(0, astTokenIdentifier);
					Get();
				}
				ParseIdentifier11(out astTokenIdentifier);
				result.Insert(0, astTokenIdentifier);
				Get();
			}
			ParseIdentifier11(out astTokenIdentifier);
			result.Insert(0, astTokenIdentifier);
			Get();
		}
		ParseIdentifier11(out astTokenIdentifier);
		result.Insert(0, astTokenIdentifier);
	}
	/// <summary>
	/// Parses a name, then decides between an aggregate and a plain function call.
	/// </summary>
	public void ParseFunctionOrAggregate(out SQLExpressionItem result)
	{
		SQLAggregateParamPrefix prefix = default(SQLAggregateParamPrefix);
		SQLQualifiedName sQLQualifiedName;
		SQLExpressionList sQLExpressionList;
		switch (this.GetWayNode().Data)
		{
		case 0:
			this.ParseBuiltinName(out sQLQualifiedName);
			break;
		case 1:
			this.ParseQualifiedName(out sQLQualifiedName);
			break;
		default:
			throw new Exception("switch does not have default");
		}
		// The name is read by one of two routines, and a single token is then consumed before the
		// argument branch.
		Get();
		switch (this.GetWayNode().Data)
		{
		// Branch 0 builds an aggregate that keeps only its name, with the prefix and parameters
		// left unset.
		case 0:
			Get();
			result = new SQLExpressionAggregate(this.SQLContext);
			((SQLExpressionAggregate)result).Name = sQLQualifiedName;
			break;
		case 1:
			// An optional prefix token may come before the arguments; only its second form sets
			// Distinct, and the other leaves the default prefix.
			if (this.GetWayNode().Data == 1)
			{
				switch (this.GetWayNode().Data)
				{
				case 0:
					Get();
					break;
				case 1:
					Get();
					prefix = SQLAggregateParamPrefix.Distinct;
					break;
				default:
					throw new Exception("switch does not have default");
				}
			}
			ParseExpressionList(out sQLExpressionList);
			// Whether the call becomes an aggregate depends only on the context recognising the
			// name through any of its three aggregate lookups; otherwise the same name and
			// arguments form a function, and the prefix read above is dropped.
			if (this.SQLContext.IsNameOfPrefixedAggregate(sQLQualifiedName) || this.SQLContext.IsNameOfAggregate(sQLQualifiedName) || this.SQLContext.IsNameOfCustomAggregate(sQLQualifiedName))
			{
				result = new SQLExpressionAggregate(this.SQLContext);
				((SQLExpressionAggregate)result).Name = sQLQualifiedName;
				// Normalisation runs on the name after it is stored on the aggregate.
				this.SQLContext.AggregateNormalize(((SQLExpressionAggregate)result).Name);
				((SQLExpressionAggregate)result).Prefix = prefix;
				((SQLExpressionAggregate)result).Params = sQLExpressionList;
			}
			else
			{
				result = new SQLExpressionFunction(this.SQLContext);
				((SQLExpressionFunction)result).Name = sQLQualifiedName;
				((SQLExpressionFunction)result).Params = sQLExpressionList;
			}
			break;
		default:
			throw new Exception("switch does not have default");
		}
		// Both branches end by consuming one more token.
		Get();
	}
	/// <summary>
	/// Builds a case expression holding one or more test/result items and an optional else
	/// expression.
	/// </summary>
	public void ParseCaseFunction(out SQLExpressionItem result)
	{
		SQLExpressionCaseFunction sQLExpressionCaseFunction = new SQLExpressionCaseFunction(this.SQLContext);
		result = sQLExpressionCaseFunction;
		Get();
		SQLCaseFunctionItem sQLCaseFunctionItem;
		switch (this.GetWayNode().Data)
		{
		// Form 0 reads a value first, and each item's test is a general expression.
		case 0:
			ParseExpressionItem(out sQLExpressionCaseFunction.Value);
			sQLCaseFunctionItem = new SQLCaseFunctionItem(this.SQLContext);
			sQLExpressionCaseFunction.Add(sQLCaseFunctionItem);
			Get();
			ParseExpressionItem(out sQLCaseFunctionItem.Test);
			Get();
			ParseExpressionItem(out sQLCaseFunctionItem.Result);
			while (this.GetWayNode().Data == 1)
			{
				sQLCaseFunctionItem = new SQLCaseFunctionItem(this.SQLContext);
				sQLExpressionCaseFunction.Add(sQLCaseFunctionItem);
				Get();
				ParseExpressionItem(out sQLCaseFunctionItem.Test);
				Get();
				ParseExpressionItem(out sQLCaseFunctionItem.Result);
			}
			break;
		// Form 1 has no value, and each test is read with ParseOrExpression instead.
		case 1:
			sQLCaseFunctionItem = new SQLCaseFunctionItem(this.SQLContext);
			sQLExpressionCaseFunction.Add(sQLCaseFunctionItem);
			Get();
			ParseOrExpression(out sQLCaseFunctionItem.Test);
			Get();
			ParseExpressionItem(out sQLCaseFunctionItem.Result);
			while (this.GetWayNode().Data == 1)
			{
				sQLCaseFunctionItem = new SQLCaseFunctionItem(this.SQLContext);
				sQLExpressionCaseFunction.Add(sQLCaseFunctionItem);
				Get();
				ParseOrExpression(out sQLCaseFunctionItem.Test);
				Get();
				ParseExpressionItem(out sQLCaseFunctionItem.Result);
			}
			break;
		default:
			throw new Exception("switch does not have default");
		}
		// The else part is optional; a closing token is consumed either way.
		if (this.GetWayNode().Data == 1)
		{
			Get();
			ParseExpressionItem(out sQLExpressionCaseFunction.ElseExpression);
		}
		Get();
	}
	/// <summary>
	/// The cast object is assigned to result first, and its operand and target type are parsed
	/// straight into its fields, with two tokens consumed before the operand, one between operand
	/// and type and one after the type.
	/// </summary>
	public void ParseCastExpression(out SQLExpressionItem result)
	{
		SQLExpressionCast sQLExpressionCast = new SQLExpressionCast(this.SQLContext);
		result = sQLExpressionCast;
		Get();
		Get();
		ParseExpressionItem(out sQLExpressionCast.LExpression);
		Get();
		ParseDataType(out sQLExpressionCast.CastToType);
		Get();
	}
	public void ParseKeywordExpression(out SQLExpressionItem result)
	{
		ParseKeywordExpressionList(out result);
	}
	/// <summary>
	/// The substring call always gets two parameters and gets a third only when the optional branch
	/// is taken; each parameter is added in the order it is parsed.
	/// </summary>
	public void ParseSubStringFunction(out SQLExpressionItem result)
	{
		Get();
		Get();
		SQLExpressionItem expression;
		ParseExpressionItem(out expression);
		result = new SQLExpressionFunctionSubString(this.SQLContext);
		((SQLExpressionFunctionSubString)result).Params = new SQLExpressionList(this.SQLContext);
		((SQLExpressionFunctionSubString)result).Params.Add(expression);
		Get();
		ParseExpressionItem(out expression);
		((SQLExpressionFunctionSubString)result).Params.Add(expression);
		if (this.GetWayNode().Data == 1)
		{
			Get();
			ParseExpressionItem(out expression);
			((SQLExpressionFunctionSubString)result).Params.Add(expression);
		}
		Get();
	}
	/// <summary>
	/// Produces a flat token list that reads NOT(keyword IN value): each fixed symbol or word is
	/// appended right after the Get that consumes its token, with spaces only around IN.
	/// </summary>
	public void ParseKeywordExpressionList(out SQLExpressionItem result)
	{
		AstNodeWithList astNodeWithList = new AstNodeWithList(this.SQLContext);
		result = new SQLExpressionNodeList(this.SQLContext);
		((SQLExpressionNodeList)result).Items = astNodeWithList;
		Get();
		astNodeWithList.AddBuiltin("NOT", false, 2);
		Get();
		astNodeWithList.AddSymbol("(", false, 2);
		AstTokenKeyword keyword;
		ParseKeywordToken(out keyword);
		astNodeWithList.Add(keyword);
		astNodeWithList.AddSpace(2);
		Get();
		astNodeWithList.AddKeyword("IN", false, 2);
		astNodeWithList.AddSpace(2);
		SQLExpressionItem value;
		ParseExpressionItem(out value);
		astNodeWithList.Add(value);
		Get();
		astNodeWithList.AddSymbol(")", false, 2);
	}
	/// <summary>
	/// Two layers pick a keyword: branch 0 leads to the time-unit words or SESSION, and branch 1
	/// leads to TRANSACTION or SNAPSHOT.
	/// </summary>
	public void ParseKeywordToken(out AstTokenKeyword result)
	{
		switch (this.GetWayNode().Data)
		{
		case 0:
			this.ParseOptionalKeyword(out result);
			return;
		case 1:
			this.ParseKeywordVariant(out result);
			return;
		default:
			throw new Exception("switch does not have default");
		}
	}
	public void ParseOptionalKeyword(out AstTokenKeyword result)
	{
		switch (this.GetWayNode().Data)
		{
		case 0:
			this.ParseTimeUnitKeyword(out result);
			return;
		case 1:
			Get();
			result = new AstTokenKeyword(this.SQLContext, "SESSION");
			return;
		default:
			throw new Exception("switch does not have default");
		}
	}
	public void ParseKeywordVariant(out AstTokenKeyword result)
	{
		switch (this.GetWayNode().Data)
		{
		case 0:
			Get();
			result = new AstTokenKeyword(this.SQLContext, "TRANSACTION");
			return;
		case 1:
			Get();
			result = new AstTokenKeyword(this.SQLContext, "SNAPSHOT");
			return;
		default:
			throw new Exception("switch does not have default");
		}
	}
	/// <summary>
	/// Each case consumes one token and returns a new keyword whose text is fixed by the case, not
	/// taken from the token.
	/// </summary>
	public void ParseTimeUnitKeyword(out AstTokenKeyword result)
	{
		switch (this.GetWayNode().Data)
		{
		case 0:
			Get();
			result = new AstTokenKeyword(this.SQLContext, "SERIALIZABLE");
			return;
		case 1:
			Get();
			result = new AstTokenKeyword(this.SQLContext, "REPEATABLE READ");
			return;
		case 2:
			Get();
			result = new AstTokenKeyword(this.SQLContext, StringResolver.Decode("", 61577));
			return;
		case 3:
			Get();
			result = new AstTokenKeyword(this.SQLContext, StringResolver.Decode("", 63002));
			return;
		case 4:
			Get();
			result = new AstTokenKeyword(this.SQLContext, "SNAPSHOT");
			return;
		default:
			throw new Exception("switch does not have default");
		}
	}
	public void ParseUserType(out SQLType result)
	{
		result = new SQLTypeUser(this.SQLContext);
		// The type name is parsed straight into the field of the newly created user type.
		this.ParseQualifiedName(out ((SQLTypeUser)result).TypeName);
	}
	/// <summary>
	/// Leading identifiers, each followed by a consumed separator token, are read while the node's
	/// Data is 1, and one final identifier is always read, so the name has at least one part. Each
	/// part is inserted at index 0, in the same order as in ParseObjectColumn.
	/// </summary>
	public void ParseQualifiedName(out SQLQualifiedName result)
	{
		result = new SQLQualifiedName(this.SQLContext);
		AstTokenIdentifier astTokenIdentifier;
		while (this.GetWayNode().Data == 1)
		{
			ParseIdentifier11(out astTokenIdentifier);
			Get();
			result.Insert(0, astTokenIdentifier);
		}
		ParseIdentifier11(out astTokenIdentifier);
		result.Insert(0, astTokenIdentifier);
	}
	/// <summary>
	/// Branch 0 yields a user-defined type; branch 1 yields a standard type whose tokens come from
	/// one of three routines.
	/// </summary>
	public void ParseDataType(out SQLType result)
	{
		SQLTypeStandard sQLTypeStandard;
		AstNodeWithList astNodeWithList;
		switch (this.GetWayNode().Data)
		{
		case 0:
			this.ParseUserType(out result);
			return;
		case 1:
			sQLTypeStandard = new SQLTypeStandard(this.SQLContext);
			// The token list is attached to the type before it is filled, so the routine called
			// below adds tokens straight into the returned type.
			astNodeWithList = new AstNodeWithList(this.SQLContext);
			sQLTypeStandard.Tokens = astNodeWithList;
			result = sQLTypeStandard;
			switch (this.GetWayNode().Data)
			{
			case 0:
				this.AppendTypeDefinition(astNodeWithList);
				return;
			case 1:
				this.AppendVaryingKeyword(astNodeWithList);
				return;
			case 2:
				this.ParseParenthesizedKeywordClause(astNodeWithList);
				return;
			default:
				throw new Exception("switch does not have default");
			}
		default:
			throw new Exception("switch does not have default");
		}
	}
	/// <summary>
	/// Appends the tokens of one type-definition form to node, choosing the form by the node's
	/// Data.
	/// </summary>
	public void AppendTypeDefinition(AstNodeWithList node)
	{
		switch (this.GetWayNode().Data)
		{
		case 0:
			this.ParseVariantClause(node);
			// The optional group part consumes two tokens, then writes GROUP and BY with spaces on
			// both sides, followed by a qualified-name item.
			if (this.GetWayNode().Data == 1)
			{
				Get();
				Get();
				node.AddSpace(2);
				node.AddKeyword("GROUP", false, 2);
				node.AddSpace(2);
				node.AddKeyword("BY", false, 2);
				node.AddSpace(2);
				this.ParseQualifiedNameItem(node);
			}
			// The optional aliased name is preceded by one space token; only forms 0 and 1 can
			// take it.
			if (this.GetWayNode().Data == 1)
			{
				node.AddSpace(2);
				this.ParseAliasedQualifiedName(node);
			}
			return;
		case 1:
			this.ParseJoinClause(node);
			if (this.GetWayNode().Data == 1)
			{
				node.AddSpace(2);
				this.ParseAliasedQualifiedName(node);
			}
			return;
		case 2:
			this.ParseOrderClause(node);
			return;
		case 3:
			this.ParseTopLevelClause(node);
			return;
		case 4:
			this.ParseSingleKeyword(node);
			return;
		case 5:
			this.ParseLimitClause(node);
			return;
		case 6:
			this.ParseKeywordWithSpace(node);
			return;
		default:
			throw new Exception("switch does not have default");
		}
	}
	/// <summary>
	/// Consumes one token, writes GROUP with no space after it, then appends a parenthesised column
	/// list.
	/// </summary>
	public void AppendVaryingKeyword(AstNodeWithList node)
	{
		Get();
		node.AddKeyword("GROUP", false, 2);
		this.ParseParenthesizedColumnList(node);
	}
}
