/*
 * Parses SQL expression fragments as part of a recursive-descent parser and turns tokens into
 * expression and AST node objects. Each method follows one pattern: GetWayNode().Data picks the
 * alternative at each decision point, Get() consumes a token, and t.val holds the text of the
 * token just consumed. Methods either return their node through an out parameter or append to a
 * node the caller passes in. Some methods delegate to others: ParseDateTimeFunction and
 * ParseUnaryBuiltinExpression both call ParseFunctionOrAggregate. An alternative index with no
 * matching case throws a plain Exception.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class QueryParser2 : BaseParser
{
	/// <summary>
	/// Builds one SQLExpressionConstant from the alternative index 0 to 21. Number and string cases
	/// copy the consumed token's text through t.val. Keyword cases emit fixed keyword text and
	/// ignore how the token itself was spelled.
	/// </summary>
	public void ParseConstantExpression(out SQLExpressionItem result)
	{
		result = new SQLExpressionConstant(SQLContext);
		switch (GetWayNode().Data)
		{
			case (0) :
				Get();
				((SQLExpressionConstant) result).AddNumber(t.val, false, 2);
				break;
			case (1) :
				Get();
				((SQLExpressionConstant) result).AddNumber(t.val, false, 2);
				break;
			case (2) :
				Get();
				((SQLExpressionConstant) result).AddKeyword("DELETE", false, 2);
				break;
			case (3) :
				Get();
				((SQLExpressionConstant) result).AddKeyword("TRUNCATE TABLE", false, 2);
				break;
			case (4) :
				Get();
				((SQLExpressionConstant) result).AddKeyword("REFERENCES", false, 2);
				break;
			case (5) :
				Get();
				((SQLExpressionConstant) result).AddString(t.val, false, 2);
				break;
			case (6) :
				Get();
				((SQLExpressionConstant) result).AddString(t.val, false, 2);
				break;
			case (7) :
				// stringToken is declared here, but its scope is the whole switch block, so cases
				// 8, 9, 10 and 12 reuse it.
				AstTokenString stringToken;
				ParseStringLiteral(out stringToken);
				((SQLExpressionConstant) result).Add(stringToken);
				break;
			case (8) :
				// The leading token is consumed and replaced by fixed text, so the output is
				// "BETWEEN", a space, then the literal.
				Get();
				ParseStringLiteral(out stringToken);
				((SQLExpressionConstant) result).AddKeyword("BETWEEN");
				((SQLExpressionConstant) result).AddSpace();
				((SQLExpressionConstant) result).Add(stringToken);
				break;
			case (9) :
				Get();
				ParseStringLiteral(out stringToken);
				((SQLExpressionConstant) result).AddKeyword("COLLATE");
				((SQLExpressionConstant) result).AddSpace();
				((SQLExpressionConstant) result).Add(stringToken);
				break;
			case (10) :
				Get();
				ParseStringLiteral(out stringToken);
				((SQLExpressionConstant) result).AddKeyword("CONSTRAINT");
				((SQLExpressionConstant) result).AddSpace();
				((SQLExpressionConstant) result).Add(stringToken);
				break;
			case (11) :
				// The constant already created is passed in to be filled, so result keeps its
				// SQLExpressionConstant type.
				ParseInPredicate(result);
				break;
			case (12) :
				SQLType sqlType;
				// The type is parsed and emitted before the literal, giving the output type,
				// space, literal.
				SQLType(out sqlType);
				ParseStringLiteral(out stringToken);
				((SQLExpressionConstant) result).Add(sqlType);
				((SQLExpressionConstant) result).AddSpace();
				((SQLExpressionConstant) result).Add(stringToken);
				break;
			case (13) :
				Get();
				((SQLExpressionConstant) result).AddKeyword("CHARACTER VARYING");
				if (GetWayNode().Data == (1))
				{
					// Three tokens are read here. The first is discarded, t.val after the second
					// supplies the number, and the third is replaced by a fixed ")". For example,
					// a length of 20 is emitted as "(20)".
					Get();
					Get();
					((SQLExpressionConstant) result).Symbol("(").Number(t.val);
					Get();
					((SQLExpressionConstant) result).Symbol(")");
				}
				break;
			case (14) :
				Get();
				((SQLExpressionConstant) result).AddKeyword("CHARACTER");
				break;
			case (15) :
				Get();
				((SQLExpressionConstant) result).AddKeyword("NATIONAL CHAR");
				// This is the same optional three-token length suffix as in case 13.
				if (GetWayNode().Data == (1))
				{
					Get();
					Get();
					((SQLExpressionConstant) result).Symbol("(").Number(t.val);
					Get();
					((SQLExpressionConstant) result).Symbol(")");
				}
				break;
			case (16) :
				Get();
				((SQLExpressionConstant) result).AddKeyword("NATIONAL CHAR VARYING");
				if (GetWayNode().Data == (1))
				{
					Get();
					Get();
					((SQLExpressionConstant) result).Symbol("(").Number(t.val);
					Get();
					((SQLExpressionConstant) result).Symbol(")");
				}
				break;
			case (17) :
				Get();
				((SQLExpressionConstant) result).AddKeyword("NATIONAL CHARACTER");
				if (GetWayNode().Data == (1))
				{
					Get();
					Get();
					((SQLExpressionConstant) result).Symbol("(").Number(t.val);
					Get();
					((SQLExpressionConstant) result).Symbol(")");
				}
				break;
			case (18) :
				Get();
				((SQLExpressionConstant) result).AddKeyword("NATIONAL TEXT");
				break;
			case (19) :
				Get();
				((SQLExpressionConstant) result).AddKeyword("NUMERIC");
				break;
			case (20) :
				Get();
				((SQLExpressionConstant) result).AddKeyword("DECIMAL");
				break;
			case (21) :
				Get();
				((SQLExpressionConstant) result).AddKeyword("VARYING");
				break;
			default:
				throw new Exception("Case value is not found in set");
		}
	}

	/// <summary>
	/// Builds a column reference of one to five parts. Each nested test calls GetWayNode() anew, so
	/// each depth decides whether one more leading part is present. Every part is inserted at index
	/// 0, so the part parsed last ends up first: parts a, b, c parsed in that order give [c, b, a].
	/// </summary>
	public void ParseObjectColumn(out SQLObjectColumn column)
	{
		column = new SQLObjectColumn(SQLContext);
		AstTokenIdentifier identifier;
		if (GetWayNode().Data == (1))
		{
			if (GetWayNode().Data == (1))
			{
				if (GetWayNode().Data == (1))
				{
					if (GetWayNode().Data == (1))
					{
						switch (GetWayNode().Data)
						{
							case (0) :
								ParseIdentifier2(out identifier);
								column.Insert(0, identifier);
								break;
							case (1) :
								// No identifier is parsed here. An empty identifier fills the slot
								// so the part still counts.
								column.InsertIdentifier(0, "", false, 2);
								break;
							default:
								throw new Exception("Case value is not found in set");
						}
						// Consumes the token that follows each leading part before the next part
						// is parsed.
						Get();
					}
					switch (GetWayNode().Data)
					{
						case (0) :
							ParseIdentifier2(out identifier);
							column.Insert(0, identifier);
							break;
						case (1) :
							column.InsertIdentifier(0, "", false, 2);
							break;
						default:
							throw new Exception("Case value is not found in set");
					}
					Get();
				}
				switch (GetWayNode().Data)
				{
					case (0) :
						ParseIdentifier2(out identifier);
						column.Insert(0, identifier);
						break;
					case (1) :
						column.InsertIdentifier(0, "", false, 2);
						break;
					default:
						throw new Exception("Case value is not found in set");
				}
				Get();
			}
			ParseIdentifier2(out identifier);
			column.Insert(0, identifier);
			Get();
		}
		// The final part is always parsed, so a bare name yields a one-part column.
		ParseIdentifier2(out identifier);
		column.Insert(0, identifier);
	}

	/// <summary>
	/// Parses a call by name, then asks SQLContext about the name to decide whether the result is
	/// an aggregate or a plain function.
	/// </summary>
	public void ParseFunctionOrAggregate(out SQLExpressionItem result)
	{
		SQLQualifiedName name;
		SQLExpressionList parameters;
		SQLAggregateParamPrefix prefix = default(SQLAggregateParamPrefix);
		SQLOrderByClause orderBy = null;
		switch (GetWayNode().Data)
		{
			case (0) :
				ParseFunctionName(out name);
				break;
			case (1) :
				ParseQualifiedName4(out name);
				break;
			default:
				throw new Exception("Case value is not found in set");
		}
		// Consumes the token after the name before the argument alternatives are chosen.
		Get();
		switch (GetWayNode().Data)
		{
			case (0) :
				// This branch builds an aggregate that carries only its name, with no parameters,
				// prefix or ordering.
				Get();
				result = new SQLExpressionAggregate(SQLContext);
				((SQLExpressionAggregate) result).Name = name;
				break;
			case (1) :
				if (GetWayNode().Data == (1))
				{
					// Only alternative 1 sets Distinct. Alternative 0 consumes its token and
					// leaves prefix at its default value.
					switch (GetWayNode().Data)
					{
						case (0) :
							Get();
							break;
						case (1) :
							Get();
							prefix = SQLAggregateParamPrefix.Distinct;
							break;
						default:
							throw new Exception("Case value is not found in set");
					}
				}
				ParseParameterList(out parameters);
				if (GetWayNode().Data == (1))
				{
					ParseOrderByClause(out orderBy);
				}
				// Any one of the four name checks makes the call an aggregate. If all four fail,
				// it becomes a plain function.
				if ((SQLContext.IsNameOfPrefixedAggregate(name) || (SQLContext.IsNameOfAggregate(name) || (SQLContext.IsNameOfMultiparamAggregate(name) || SQLContext.IsNameOfCustomAggregate(name)))))
				{
					result = new SQLExpressionAggregate(SQLContext);
					((SQLExpressionAggregate) result).Name = name;
					// Normalizes the name object already stored on the aggregate, which is the
					// same instance parsed above.
					SQLContext.AggregateNormalize(((SQLExpressionAggregate) result).Name);
					((SQLExpressionAggregate) result).Prefix = prefix;
					((SQLExpressionAggregate) result).Params = parameters;
					((SQLExpressionAggregate) result).OrderBy = orderBy;
				}
				else
				{
					result = new SQLExpressionFunction(SQLContext);
					((SQLExpressionFunction) result).Name = name;
					((SQLExpressionFunction) result).Params = parameters;
					// A function has no ordering slot, so a parsed order-by clause is disposed
					// here. Any Distinct prefix is dropped as well.
					if (orderBy != null)
					{
						orderBy.Dispose();
					}
				}
				break;
			default:
				throw new Exception("Case value is not found in set");
		}
		// Consumes the final token on both branches.
		Get();
	}

	/// <summary>
	/// Consumes three tokens and emits the fixed text "SEPARATOR ( DISTINCT " in their place,
	/// whatever their spelling. It then appends the parsed expression and replaces the last token
	/// with ")".
	/// </summary>
	public void ParseParenthesizedKeywordExpression(AstNodeWithList node)
	{
		Get();
		Get();
		Get();
		node.Keyword("SEPARATOR").Symbol("(").Keyword("DISTINCT").Space();
		SQLExpressionItem expression;
		ParseExpression4(out expression);
		node.Add(expression);
		Get();
		node.Symbol(")");
	}

	/// <summary>
	/// Emits "PATH " for the consumed token. Then it adds either a query with its parentheses
	/// rebuilt as symbols around it, or a single identifier.
	/// </summary>
	public void ParseNamedClause(AstNodeWithList node)
	{
		Get();
		node.Keyword("PATH").Space();
		switch (GetWayNode().Data)
		{
			case (0) :
				Get();
				AstNodeWithList query;
				ParseQueryExpression(out query);
				Get();
				node.Symbol("(").Add(query);
				node.Symbol(")");
				break;
			case (1) :
				AstTokenIdentifier identifier;
				ParseIdentifier2(out identifier);
				node.Add(identifier);
				break;
			default:
				throw new Exception("Case value is not found in set");
		}
	}

	/// <summary>
	/// Builds a case node. When GetWayNode().Data is 1, an optional leading operand is stored in
	/// Value; otherwise Value is left unset.
	/// </summary>
	public void ParseCaseExpression(out SQLExpressionItem result)
	{
		Get();
		SQLExpressionCaseFunction caseFunction = new SQLExpressionCaseFunction(SQLContext);
		result = caseFunction;
		if (GetWayNode().Data == (1))
		{
			ParseExpression4(out caseFunction.Value);
		}
		do
		{
			SQLCaseFunctionItem item = new SQLCaseFunctionItem(SQLContext);
			// The item is added to the list before its parts are parsed. Its Test and Result
			// fields are then filled in place through out parameters.
			caseFunction.Add(item);
			// Consumes the token before the test, and later the one before the result. The do loop
			// runs at least once, so every case node gets one branch or more.
			Get();
			ParseExpression4(out item.Test);
			Get();
			ParseExpression4(out item.Result);
		}
		while (GetWayNode().Data == (1));
		if (GetWayNode().Data == (1))
		{
			Get();
			ParseExpression4(out caseFunction.ElseExpression);
		}
		// Consumes the final token after the optional else expression.
		Get();
	}

	/// <summary>
	/// Reads two leading tokens, the source expression into LExpression, one separating token, the
	/// target type into CastToType, and then the final token. Each value is written straight into
	/// the cast node's fields.
	/// </summary>
	public void ParseCastExpression2(out SQLExpressionItem result)
	{
		SQLExpressionCast cast = new SQLExpressionCast(SQLContext);
		result = cast;
		Get();
		Get();
		ParseExpression4(out cast.LExpression);
		Get();
		SQLType(out cast.CastToType);
		Get();
	}

	/// <summary>
	/// Collects two or three argument expressions into Params in the order they are parsed.
	/// </summary>
	public void ParseSubStringExpression(out SQLExpressionItem result)
	{
		SQLExpressionItem expression;
		Get();
		Get();
		ParseExpression4(out expression);
		result = new SQLExpressionFunctionSubString(SQLContext);
		((SQLExpressionFunctionSubString) result).Params = new SQLExpressionList(SQLContext);
		((SQLExpressionFunctionSubString) result).Params.Add(expression);
		// Both alternatives consume one token and act alike, so two different separator tokens are
		// accepted here.
		switch (GetWayNode().Data)
		{
			case (0) :
				Get();
				break;
			case (1) :
				Get();
				break;
			default:
				throw new Exception("Case value is not found in set");
		}
		ParseExpression4(out expression);
		((SQLExpressionFunctionSubString) result).Params.Add(expression);
		// The third argument is optional. Without it, Params holds two items.
		if (GetWayNode().Data == (1))
		{
			switch (GetWayNode().Data)
			{
				case (0) :
					Get();
					break;
				case (1) :
					Get();
					break;
				default:
					throw new Exception("Case value is not found in set");
			}
			ParseExpression4(out expression);
			((SQLExpressionFunctionSubString) result).Params.Add(expression);
		}
		Get();
	}

	/// <summary>
	/// Dispatches to a plain or a prefixed operand by alternative index.
	/// </summary>
	public void ParseSignedOperand(out SQLExpressionItem result)
	{
		switch (GetWayNode().Data)
		{
			case (0) :
				ParseSimpleOperand(out result);
				break;
			case (1) :
				ParsePrefixedOperand(out result);
				break;
			default:
				throw new Exception("Case value is not found in set");
		}
	}

	/// <summary>
	/// Wraps a new AstNodeWithList in an SQLExpressionNodeList and writes bracketed text. It emits
	/// "[", a fixed label chosen by alternative, a space, the consumed token's text as a string,
	/// then "]".
	/// </summary>
	public void ParseTrimExpression(out SQLExpressionItem result)
	{
		SQLExpressionNodeList nodeList = new SQLExpressionNodeList(SQLContext);
		result = nodeList;
		AstNodeWithList node = new AstNodeWithList(SQLContext);
		nodeList.Items = node;
		Get();
		node.Symbol("[");
		switch (GetWayNode().Data)
		{
			case (0) :
				Get();
				// The label is fixed for each alternative and does not come from the token's text.
				node.Builtin("ANSI 2003");
				break;
			case (1) :
				Get();
				node.Builtin("ANSI 1992");
				break;
			case (2) :
				Get();
				node.Builtin("MSSQL");
				break;
			default:
				throw new Exception("Case value is not found in set");
		}
		Get();
		node.Space().String_(t.val);
		Get();
		node.Symbol("]");
	}

	/// <summary>
	/// Uses the same bracketed layout as ParseTrimExpression, but with the single label "MSSQL
	/// 2005".
	/// </summary>
	public void ParseCollatedStringExpression(out SQLExpressionItem result)
	{
		SQLExpressionNodeList nodeList = new SQLExpressionNodeList(SQLContext);
		result = nodeList;
		AstNodeWithList node = new AstNodeWithList(SQLContext);
		nodeList.Items = node;
		Get();
		node.Symbol("[");
		Get();
		node.Builtin("MSSQL 2005");
		Get();
		node.Space().String_(t.val);
		Get();
		node.Symbol("]");
	}

	/// <summary>
	/// Uses the bracketed layout with an optional "@", the label "PARAM" and a space, followed by
	/// either a function call or an identifier.
	/// </summary>
	public void ParseDateTimeFunction(out SQLExpressionItem result)
	{
		SQLExpressionNodeList nodeList = new SQLExpressionNodeList(SQLContext);
		result = nodeList;
		AstNodeWithList node = new AstNodeWithList(SQLContext);
		nodeList.Items = node;
		Get();
		node.Symbol("[");
		if (GetWayNode().Data == (1))
		{
			Get();
			node.Symbol("@");
		}
		Get();
		node.Builtin("PARAM").Space();
		switch (GetWayNode().Data)
		{
			case (0) :
				SQLExpressionItem function;
				ParseFunctionOrAggregate(out function);
				node.Add(function);
				break;
			case (1) :
				AstTokenIdentifier identifier;
				ParseIdentifier2(out identifier);
				node.Add(identifier);
				break;
			default:
				throw new Exception("Case value is not found in set");
		}
		Get();
		node.Symbol("]");
	}

	/// <summary>
	/// Uses the bracketed layout with the label "DB" and a space, followed by one function or
	/// aggregate call parsed by ParseFunctionOrAggregate.
	/// </summary>
	public void ParseUnaryBuiltinExpression(out SQLExpressionItem result)
	{
		SQLExpressionNodeList nodeList = new SQLExpressionNodeList(SQLContext);
		result = nodeList;
		AstNodeWithList node = new AstNodeWithList(SQLContext);
		nodeList.Items = node;
		Get();
		node.Symbol("[");
		Get();
		node.Builtin("DB").Space();
		SQLExpressionItem function;
		ParseFunctionOrAggregate(out function);
		node.Add(function);
		Get();
		node.Symbol("]");
	}
}
}
