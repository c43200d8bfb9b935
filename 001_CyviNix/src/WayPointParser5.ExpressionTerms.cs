/*
 * Builds SQL expression tree nodes for the basic terms of an expression: bracketed
 * sub-expressions, constants, column references, aggregate and function calls, subqueries, CASE,
 * CAST, EXISTS and parameters. Each method uses GetWayNode().Data to choose a branch, calls Get()
 * to consume the current token, and reads the text of the consumed token from currentToken.Text2.
 * Nested parts go back through ParseExpressionOr, ParseWhereExpression or ParseSubSelectStatement,
 * so each method must leave the token stream just past its own term. An unhandled branch value
 * throws an Exception with an empty message.
 */
using System;
using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser5 : BaseParser
{
	/// <summary>
	/// Sends each branch value from 0 to 10 to one term form and sets result on every path that
	/// returns.
	/// </summary>
	public void ParseExpression9(out SQLExpressionItem result)
	{
		AstTokenIdentifier identifier;
		switch (GetWayNode().Data)
		{
			// Consumes the token before the inner expression and the one after it, then wraps the
			// inner node so the grouping stays in the tree.
			case 0:
				Get();
				ParseExpressionOr(out result);
				Get();
				result = new SQLExpressionBrackets(SQLContext, result);
				return;
			case 1:
				ParseConstant(out result);
				return;
			case 2:
				result = new SQLExpressionColumn(SQLContext);
				ParseColumnName(out ((SQLExpressionColumn)result).Column);
				return;
			case 3:
				ParseAggregateOrFunction(out result);
				return;
			// Consumes one token before the subquery and one after it.
			case 4:
				result = new SQLExpressionSelect(SQLContext);
				Get();
				ParseSubSelectStatement(out ((SQLExpressionSelect)result).SubQuery);
				Get();
				return;
			case 5:
				ParseCaseFunction(out result);
				return;
			case 6:
				ParseCast(out result);
				return;
			// Consumes two tokens before the subquery and one after it, the same framing as the
			// bracketed subquery but one token longer at the start.
			case 7:
				Get();
				Get();
				result = new SQLExpressionExists(SQLContext);
				ParseSubSelectStatement(out ((SQLExpressionExists)result).SubQuery);
				Get();
				return;
			// Cases 8, 9 and 10 each build a parameter node and give it a different symbol from
			// StringResolver.
			case 8:
				Get();
				result = new SQLExpressionParameter(SQLContext);
				((SQLExpressionParameter)result).Symbol = new AstTokenSymbol(SQLContext, StringResolver.Decode("", 58291));
				// Name is set only when the branch value is 1, so this form can leave the
				// parameter without a name.
				if (GetWayNode().Data == 1)
				{
					Get();
					((SQLExpressionParameter)result).Name = new AstTokenNumber(SQLContext, currentToken.Text2);
				}
				return;
			case 9:
				Get();
				result = new SQLExpressionParameter(SQLContext);
				((SQLExpressionParameter)result).Symbol = new AstTokenSymbol(SQLContext, StringResolver.Decode("", 63556));
				// In this form the name is required: it is either an identifier or the text of a
				// number token, and any other branch value throws.
				switch (GetWayNode().Data)
				{
					case 0:
						ParseIdentifierToken(out identifier);
						((SQLExpressionParameter)result).Name = identifier;
						return;
					case 1:
						Get();
						((SQLExpressionParameter)result).Name = new AstTokenNumber(SQLContext, currentToken.Text2);
						return;
					default:
						throw new System.Exception("");
				}
			case 10:
				Get();
				result = new SQLExpressionParameter(SQLContext);
				((SQLExpressionParameter)result).Symbol = new AstTokenSymbol(SQLContext, StringResolver.Decode("", 59951));
				ParseIdentifierToken(out identifier);
				((SQLExpressionParameter)result).Name = identifier;
				return;
			default:
				throw new System.Exception("");
		}
	}
	public void ParseConstant(out SQLExpressionItem result)
	{
		// The node is created before dispatch, so the token text is added to an existing, empty
		// constant.
		result = new SQLExpressionConstant(SQLContext);
		switch (GetWayNode().Data)
		{
			// Cases 0, 1 and 4 all store the consumed token's text as a number.
			case 0:
				Get();
				((SQLExpressionConstant)result).AddNumber(currentToken.Text2, false, 2);
				break;
			case 1:
				Get();
				((SQLExpressionConstant)result).AddNumber(currentToken.Text2, false, 2);
				break;
			case 2:
				Get();
				((SQLExpressionConstant)result).AddKeyword("NULL", false, 2);
				break;
			// Only this case has its string token parsed by ParseTokenString; case 5 stores the
			// raw token text instead.
			case 3:
				AstTokenString tokenString;
				ParseTokenString(out tokenString);
				((SQLExpressionConstant)result).Add(tokenString);
				break;
			case 4:
				Get();
				((SQLExpressionConstant)result).AddNumber(currentToken.Text2, false, 2);
				break;
			case 5:
				Get();
				((SQLExpressionConstant)result).AddString(currentToken.Text2, false, 2);
				break;
			default:
				throw new System.Exception("");
		}
	}
	/// <summary>
	/// Qualifier parts are each followed by a separator token that is consumed. Insert(0) places
	/// each newer part in front, so reading a, b, c stores c, b, a.
	/// </summary>
	public void ParseColumnName(out SQLObjectColumn result)
	{
		result = new SQLObjectColumn(SQLContext);
		AstTokenIdentifier identifier;
		if (GetWayNode().Data == 1)
		{
			if (GetWayNode().Data == 1)
			{
				ParseIdentifierToken(out identifier);
				result.Insert(0, identifier);
				Get();
			}
			ParseIdentifierToken(out identifier);
			result.Insert(0, identifier);
			Get();
		}
		// The last part is either an identifier or one of the keywords *, + or @.
		switch (GetWayNode().Data)
		{
			case 0:
				ParseIdentifierToken(out identifier);
				result.Insert(0, identifier);
				break;
			case 1:
				Get();
				result.InsertKeyword(0, "*", false, 2);
				break;
			case 2:
				Get();
				result.InsertKeyword(0, "+", false, 2);
				break;
			case 3:
				Get();
				result.InsertKeyword(0, "@", false, 2);
				break;
			default:
				throw new System.Exception("");
		}
	}
	public void ParseAggregateOrFunction(out SQLExpressionItem result)
	{
		SQLAggregateParamPrefix prefix = SQLAggregateParamPrefix.All;
		SQLQualifiedName name;
		ParseQualifiedName(out name);
		// Consumes the token that comes after the name.
		Get();
		switch (GetWayNode().Data)
		{
			// In this branch the aggregate has only its Name set, with Prefix left at its default
			// and no Params.
			case 0:
				Get();
				result = new SQLExpressionAggregate(SQLContext)
				{
					Name = name
				};
				break;
			case 1:
				// Branch 0 consumes a prefix token and keeps All, while branch 1 sets Distinct.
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
							throw new System.Exception("");
					}
				}
				SQLExpressionList parameters;
				ParseFunctionParams(out parameters);
				// The call becomes an aggregate if any of the three name checks matches, and its
				// name is then normalized. Otherwise it is a plain function that carries no
				// prefix.
				if (SQLContext.IsNameOfPrefixedAggregate(name) || SQLContext.IsNameOfAggregate(name) || SQLContext.IsNameOfCustomAggregate(name))
				{
					result = new SQLExpressionAggregate(SQLContext)
					{
						Name = name
					};
					SQLContext.AggregateNormalize(((SQLExpressionAggregate)result).Name);
					((SQLExpressionAggregate)result).Prefix = prefix;
					((SQLExpressionAggregate)result).Params = parameters;
				}
				else
				{
					result = new SQLExpressionFunction(SQLContext)
					{
						Name = name,
						Params = parameters
					};
				}
				break;
			default:
				throw new System.Exception("");
		}
		// Both branches consume the closing token here.
		Get();
	}
	public void ParseCaseFunction(out SQLExpressionItem result)
	{
		SQLExpressionCaseFunction caseFunction = new SQLExpressionCaseFunction(SQLContext);
		Get();
		switch (GetWayNode().Data)
		{
			// Simple form: the case value is parsed first, and each test is an ordinary
			// expression.
			case 0:
				{
					ParseExpressionOr(out caseFunction.Value);
					SQLCaseFunctionItem caseItem = new SQLCaseFunctionItem(SQLContext);
					caseFunction.Add(caseItem);
					Get();
					ParseExpressionOr(out caseItem.Test);
					Get();
					ParseExpressionOr(out caseItem.Result);
					// Each branch value of 1 adds one more test and result pair, so there is
					// always at least one pair.
					while (GetWayNode().Data == 1)
					{
						caseItem = new SQLCaseFunctionItem(SQLContext);
						caseFunction.Add(caseItem);
						Get();
						ParseExpressionOr(out caseItem.Test);
						Get();
						ParseExpressionOr(out caseItem.Result);
					}
					break;
				}
			// Searched form: each test is parsed as a where expression.
			case 1:
				{
					SQLCaseFunctionItem caseItem = new SQLCaseFunctionItem(SQLContext);
					caseFunction.Add(caseItem);
					Get();
					ParseWhereExpression(out caseItem.Test);
					Get();
					ParseExpressionOr(out caseItem.Result);
					while (GetWayNode().Data == 1)
					{
						caseItem = new SQLCaseFunctionItem(SQLContext);
						caseFunction.Add(caseItem);
						Get();
						ParseWhereExpression(out caseItem.Test);
						Get();
						ParseExpressionOr(out caseItem.Result);
					}
					break;
				}
			default:
				throw new System.Exception("");
		}
		result = caseFunction;
		// The else part is optional, and ElseExpression stays unset without it.
		if (GetWayNode().Data == 1)
		{
			Get();
			ParseExpressionOr(out caseFunction.ElseExpression);
		}
		Get();
	}
	public void ParseCast(out SQLExpressionItem result)
	{
		SQLExpressionCast cast = new SQLExpressionCast(SQLContext);
		result = cast;
		// Consumes two tokens before the operand, one between the operand and the target type, and
		// one after the type.
		Get();
		Get();
		ParseExpressionOr(out cast.LExpression);
		Get();
		SQLType(out cast.CastToType);
		Get();
	}
	public void ParseUserType(out SQLType result)
	{
		result = new SQLTypeUser(SQLContext);
		ParseQualifiedName(out ((SQLTypeUser)result).TypeName);
	}
	/// <summary>
	/// Each prefix part is read together with its trailing separator. The last identifier has no
	/// separator, and Insert(0) stores the parts with the last one read first.
	/// </summary>
	public void ParseQualifiedName(out SQLQualifiedName result)
	{
		result = new SQLQualifiedName(SQLContext);
		AstTokenIdentifier part;
		while (GetWayNode().Data == 1)
		{
			ParseIdentifierToken(out part);
			Get();
			result.Insert(0, part);
		}
		ParseIdentifierToken(out part);
		result.Insert(0, part);
	}
}
}
