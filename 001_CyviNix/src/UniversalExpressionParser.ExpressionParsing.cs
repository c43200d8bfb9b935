/*
 * Parses SQL expressions into syntax-tree objects by recursive descent, with one method per
 * grammar rule. Each method asks GetWayNode().Data which alternative applies, calls Get() to step
 * past fixed tokens, and reads currentToken.Text2 for literal text. Results come back through out
 * parameters, often by passing a field of a newly built node so the child is written straight into
 * it. Precedence comes from the chain of calls: logical operators sit above arithmetic, arithmetic
 * above unary, unary above primary, and primary calls back into ParseExpressionItem for nested
 * parts. Any unmatched alternative throws the same resolver-built message.
 */
using System;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{

partial class UniversalExpressionParser : BaseParser
{
	/// <summary>
	/// Builds a comparison of left against a subquery under a set quantifier. Alternatives 0, 1 and
	/// 2 map to All, Some and Any; any other value throws before a node is created.
	/// </summary>
	public void ParseComparisonWithSubQuery(SQLExpressionItem left, SQLOperator op, out SQLExpressionItem result)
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
				throw new System.Exception(StringResolver.Decode("", 61205));
		}

		// The Get() calls before and after the subquery step over the surrounding tokens.
		// CompareType is set only after the subquery has been parsed, so it is still unset if that
		// parse throws.
		Get();
		result = new SQLExpressionCompWithSubQuery(SQLContext, left, op);
		ParseSubSelectStatement(out ((SQLExpressionCompWithSubQuery)result).SubQuery);
		Get();
		((SQLExpressionCompWithSet)result).CompareType = compareType;
	}

	/// <summary>
	/// Chains arithmetic operands with binary operators. It builds a left-deep tree, so a op b op c
	/// becomes (a op b) op c.
	/// </summary>
	public void ParseLogicalExpression2(out SQLExpressionItem result)
	{
		ParseArithmeticExpression(out result);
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
					throw new System.Exception(StringResolver.Decode("", 61205));
			}

			// The operator text comes from the token taken by the preceding Get(). The current
			// result becomes the left side of the new node, and its RExpression is filled by the
			// next parse.
			var op = new SQLOperator(SQLContext, currentToken.Text2);
			result = new SQLExpressionOperatorBinary(SQLContext, result, op);
			ParseArithmeticExpression(out ((SQLExpressionOperatorBinary)result).RExpression);
		}
	}

	/// <summary>
	/// Works like ParseLogicalExpression2 one level down, joining unary expressions. For example, a
	/// - b - c first yields Binary(a, -) with RExpression b, and then Binary(that, -) with
	/// RExpression c.
	/// </summary>
	public void ParseArithmeticExpression(out SQLExpressionItem result)
	{
		ParseUnaryExpression(out result);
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
					throw new System.Exception(StringResolver.Decode("", 61205));
			}

			var op = new SQLOperator(SQLContext, currentToken.Text2);
			result = new SQLExpressionOperatorBinary(SQLContext, result, op);
			ParseUnaryExpression(out ((SQLExpressionOperatorBinary)result).RExpression);
		}
	}

	/// <summary>
	/// Alternative 1 goes straight to a primary expression. Alternative 0 reads one prefix operator
	/// and recurses, so stacked prefixes such as - - x nest from the outside in.
	/// </summary>
	public void ParseUnaryExpression(out SQLExpressionItem result)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				break;
			case 1:
				ParsePrimaryExpression(out result);
				return;
			default:
				throw new System.Exception(StringResolver.Decode("", 61205));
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
			default:
				throw new System.Exception(StringResolver.Decode("", 61205));
		}

		// The operand is parsed into LExpression after the node already holds the operator text.
		result = new SQLExpressionOperatorPrefix(SQLContext, currentToken.Text2);
		ParseUnaryExpression(out ((SQLExpressionOperatorPrefix)result).LExpression);
	}

	/// <summary>
	/// Chooses one of eleven primary forms. These are a bracketed expression, a constant, a column,
	/// a function or aggregate, a substring, a scalar subquery, a CASE, a CAST, or one of three
	/// parameter forms that differ in their fixed symbol.
	/// </summary>
	public void ParsePrimaryExpression(out SQLExpressionItem result)
	{
		AstTokenIdentifier identifier;
		switch (GetWayNode().Data)
		{
			case 0:
				// The Get() calls around the inner expression step over the bracket tokens, and
				// the parsed expression is then wrapped in an SQLExpressionBrackets node.
				Get();
				ParseExpressionItem(out result);
				Get();
				result = new SQLExpressionBrackets(SQLContext, result);
				break;
			case 1:
				ParseConstant(out result);
				break;
			case 2:
				result = new SQLExpressionColumn(SQLContext);
				ParseColumnReference(out ((SQLExpressionColumn)result).Column);
				break;
			case 3:
				ParseAggregateOrFunction(out result);
				break;
			case 4:
				ParseSubString(out result);
				break;
			case 5:
				result = new SQLExpressionSelect(SQLContext);
				Get();
				ParseSubSelectStatement(out ((SQLExpressionSelect)result).SubQuery);
				Get();
				break;
			case 6:
				ParseCaseFunction(out result);
				break;
			case 7:
				ParseCast(out result);
				break;
			// In this parameter form the name is optional: it is attached only when alternative 1
			// follows, and then it is a number token.
			case 8:
				Get();
				result = new SQLExpressionParameter(SQLContext);
				((SQLExpressionParameter)result).Symbol = new AstTokenSymbol(SQLContext, StringResolver.Decode("", 58291));
				if (GetWayNode().Data == 1)
				{
					Get();
					((SQLExpressionParameter)result).Name = new AstTokenNumber(SQLContext, currentToken.Text2);
				}
				break;
			// In this form and the next, a name is required. It is either an identifier or a
			// number token.
			case 9:
				Get();
				result = new SQLExpressionParameter(SQLContext);
				((SQLExpressionParameter)result).Symbol = new AstTokenSymbol(SQLContext, StringResolver.Decode("", 63556));
				switch (GetWayNode().Data)
				{
					case 0:
						ParseIdentifier3(out identifier);
						((SQLExpressionParameter)result).Name = identifier;
						break;
					case 1:
						Get();
						((SQLExpressionParameter)result).Name = new AstTokenNumber(SQLContext, currentToken.Text2);
						break;
					default:
						throw new System.Exception(StringResolver.Decode("", 61205));
				}
				break;
			case 10:
				Get();
				result = new SQLExpressionParameter(SQLContext);
				((SQLExpressionParameter)result).Symbol = new AstTokenSymbol(SQLContext, StringResolver.Decode("", 62505));
				switch (GetWayNode().Data)
				{
					case 0:
						ParseIdentifier3(out identifier);
						((SQLExpressionParameter)result).Name = identifier;
						break;
					case 1:
						Get();
						((SQLExpressionParameter)result).Name = new AstTokenNumber(SQLContext, currentToken.Text2);
						break;
					default:
						throw new System.Exception(StringResolver.Decode("", 61205));
				}
				break;
			default:
				throw new System.Exception(StringResolver.Decode("", 61205));
		}
	}

	/// <summary>
	/// The constant node exists before the alternative is chosen. Each alternative adds exactly one
	/// part: number text, string text, a string token, or a fixed keyword.
	/// </summary>
	public void ParseConstant(out SQLExpressionItem result)
	{
		result = new SQLExpressionConstant(SQLContext);
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				((SQLExpressionConstant)result).AddNumber(currentToken.Text2);
				break;
			case 1:
				Get();
				((SQLExpressionConstant)result).AddNumber(currentToken.Text2);
				break;
			case 2:
				Get();
				((SQLExpressionConstant)result).AddKeyword(StringResolver.Decode("", 61619));
				break;
			case 3:
				AstTokenString stringToken;
				ParseStringToken(out stringToken);
				((SQLExpressionConstant)result).Add(stringToken);
				break;
			case 4:
				Get();
				((SQLExpressionConstant)result).AddNumber(currentToken.Text2);
				break;
			case 5:
				Get();
				((SQLExpressionConstant)result).AddString(currentToken.Text2);
				break;
			case 6:
				Get();
				((SQLExpressionConstant)result).AddKeyword(StringResolver.Decode("", 57908));
				break;
			case 7:
				Get();
				((SQLExpressionConstant)result).AddKeyword(StringResolver.Decode("", 62019));
				break;
			case 8:
				Get();
				((SQLExpressionConstant)result).AddKeyword(StringResolver.Decode("", 59558));
				break;
			case 9:
				Get();
				((SQLExpressionConstant)result).AddKeyword(StringResolver.Decode("", 57477));
				break;
			default:
				throw new System.Exception(StringResolver.Decode("", 61205));
		}
	}

	/// <summary>
	/// Reads a dotted name of up to five identifiers, controlled by four nested optional prefixes
	/// with a Get() after each part. Every part is inserted at index 0, so the order is reversed:
	/// a.b.c ends as [c, b, a], with the last identifier first.
	/// </summary>
	public void ParseColumnReference(out SQLObjectColumn column)
	{
		column = new SQLObjectColumn(SQLContext);
		AstTokenIdentifier identifier;
		if (GetWayNode().Data == 1)
		{
			if (GetWayNode().Data == 1)
			{
				if (GetWayNode().Data == 1)
				{
					if (GetWayNode().Data == 1)
					{
						ParseIdentifier3(out identifier);
						column.Insert(0, identifier);
						Get();
					}

					ParseIdentifier3(out identifier);
					column.Insert(0, identifier);
					Get();
				}

				ParseIdentifier3(out identifier);
				column.Insert(0, identifier);
				Get();
			}

			ParseIdentifier3(out identifier);
			column.Insert(0, identifier);
			Get();
		}

		ParseIdentifier3(out identifier);
		column.Insert(0, identifier);
	}

	/// <summary>
	/// The name is either a function name or a qualified name, and the Get() after it steps past
	/// the opening token. Alternative 0 of the second choice produces an aggregate with a name and
	/// no parameter list.
	/// </summary>
	public void ParseAggregateOrFunction(out SQLExpressionItem result)
	{
		SQLAggregateParamPrefix prefix = SQLAggregateParamPrefix.All;
		SQLQualifiedName name;
		switch (GetWayNode().Data)
		{
			case 0:
				ParseFunctionName(out name);
				break;
			case 1:
				ParseQualifiedName(out name);
				break;
			default:
				throw new System.Exception(StringResolver.Decode("", 61205));
		}

		Get();
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				result = new SQLExpressionAggregate(SQLContext);
				((SQLExpressionAggregate)result).Name = name;
				break;
			case 1:
				// The optional quantifier sets Distinct only for alternative 1; otherwise prefix
				// keeps its All default.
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
							throw new System.Exception(StringResolver.Decode("", 61205));
					}
				}

				SQLExpressionList parameters;
				ParseFunctionParams(out parameters);
				// The node kind comes from SQLContext rather than from the syntax. A name known as
				// a prefixed, standard or custom aggregate becomes an aggregate carrying the
				// prefix, and any other name becomes a function, where the prefix is dropped.
				if (SQLContext.IsNameOfPrefixedAggregate(name) || SQLContext.IsNameOfAggregate(name) || SQLContext.IsNameOfCustomAggregate(name))
				{
					result = new SQLExpressionAggregate(SQLContext);
					((SQLExpressionAggregate)result).Name = name;
					((SQLExpressionAggregate)result).Prefix = prefix;
					((SQLExpressionAggregate)result).Params = parameters;
				}
				else
				{
					result = new SQLExpressionFunction(SQLContext);
					((SQLExpressionFunction)result).Name = name;
					((SQLExpressionFunction)result).Params = parameters;
				}
				break;
			default:
				throw new System.Exception(StringResolver.Decode("", 61205));
		}

		// Steps past the closing token for both alternatives.
		Get();
	}

	/// <summary>
	/// After two leading Get() calls, the substring parameter list holds either two or three
	/// expressions. The third is read only when alternative 1 follows the second.
	/// </summary>
	public void ParseSubString(out SQLExpressionItem result)
	{
		SQLExpressionItem argument;
		Get();
		Get();
		ParseExpressionItem(out argument);
		result = new SQLExpressionFunctionSubString(SQLContext);
		((SQLExpressionFunctionSubString)result).Params = new SQLExpressionList(SQLContext);
		((SQLExpressionFunctionSubString)result).Params.Add(argument);
		Get();
		ParseExpressionItem(out argument);
		((SQLExpressionFunctionSubString)result).Params.Add(argument);
		if (GetWayNode().Data == 1)
		{
			Get();
			ParseExpressionItem(out argument);
			((SQLExpressionFunctionSubString)result).Params.Add(argument);
		}

		Get();
	}

	/// <summary>
	/// Alternative 0 is the simple form: it parses a Value and compares it with plain expressions.
	/// Alternative 1 is the searched form: each test is parsed with ParseOrExpression and Value is
	/// left unset. Both forms require at least one item.
	/// </summary>
	public void ParseCaseFunction(out SQLExpressionItem result)
	{
		SQLExpressionCaseFunction caseFunction = new SQLExpressionCaseFunction(SQLContext);
		result = caseFunction;
		Get();
		SQLCaseFunctionItem item;
		switch (GetWayNode().Data)
		{
			case 0:
				ParseExpressionItem(out caseFunction.Value);
				item = new SQLCaseFunctionItem(SQLContext);
				// The item is added before its Test and Result are filled, which works because the
				// out arguments write directly into the item's fields.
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
				throw new System.Exception(StringResolver.Decode("", 61205));
		}

		// The else branch is optional. The final Get() steps past the closing token.
		if (GetWayNode().Data == 1)
		{
			Get();
			ParseExpressionItem(out caseFunction.ElseExpression);
		}

		Get();
	}

	/// <summary>
	/// The Get() calls step over the leading tokens, the separator before the type, and the closing
	/// token. The operand and the target type are written straight into the cast node.
	/// </summary>
	public void ParseCast(out SQLExpressionItem result)
	{
		SQLExpressionCast cast = new SQLExpressionCast(SQLContext);
		result = cast;
		Get();
		Get();
		ParseExpressionItem(out cast.LExpression);
		Get();
		SQLType(out cast.CastToType);
		Get();
	}

	/// <summary>
	/// Each of the five alternatives turns the matched token into a keyword node with fixed text.
	/// </summary>
	public void ParseKeyword(out AstTokenKeyword keyword)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				keyword = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 61161));
				break;
			case 1:
				Get();
				keyword = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 59328));
				break;
			case 2:
				Get();
				keyword = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 61577));
				break;
			case 3:
				Get();
				keyword = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 63002));
				break;
			case 4:
				Get();
				keyword = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 63523));
				break;
			default:
				throw new System.Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseUserType(out SQLType type)
	{
		type = new SQLTypeUser(SQLContext);
		ParseQualifiedName(out ((SQLTypeUser)type).TypeName);
	}

	/// <summary>
	/// Unlike ParseColumnReference, this loop puts no limit on the number of prefixes. It uses the
	/// same reversal through Insert(0, ...), so x.y.z is stored as [z, y, x].
	/// </summary>
	public void ParseQualifiedName(out SQLQualifiedName name)
	{
		name = new SQLQualifiedName(SQLContext);
		AstTokenIdentifier identifier;
		while (GetWayNode().Data == 1)
		{
			ParseIdentifier3(out identifier);
			Get();
			name.Insert(0, identifier);
		}

		ParseIdentifier3(out identifier);
		name.Insert(0, identifier);
	}
}
}
