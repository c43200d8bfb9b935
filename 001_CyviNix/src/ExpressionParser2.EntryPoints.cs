/*
 * Builds syntax-tree nodes for a set of SQL grammar rules and provides the public entry points
 * that override BaseParser. Each rule method reads a branch selector from GetWayNode().Data,
 * consumes tokens with Get(), and appends fixed decoded text, nested results or numbers taken from
 * currentToken to the node it builds or is given. The keyword rules nest: ParseKeyword can hand
 * off to ParseKeywordPrimary or ParseKeywordSecondary, and Primary can hand off to
 * ParseKeywordTertiary, which the Append methods also reuse. Each entry point comes as a pair: a
 * WayCalc method that forwards a WayPointList to a rule's lookahead computation, and a parse
 * method that runs the matching rule and returns its out value.
 */
using System;
using System.Collections.Generic;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class ExpressionParser2 : BaseParser
{
	public void ParseExpressionList(out SQLExpressionItem result)
	{
		// node and exprSymbols refer to the same list, so the closing AddSymbol on node at the end
		// lands in the same Items list as the earlier appends.
		AstNodeWithList node = new AstNodeWithList(SQLContext);
		result = new SQLExpressionNodeList(SQLContext);
		var exprList = (SQLExpressionNodeList)result;
		AstNodeWithList exprSymbols = node;
		exprList.Items = exprSymbols;
		// Each Get() consumes one token. The text appended after it is a fixed decoded string, not
		// the token's own text.
		Get();
		exprSymbols.AddBuiltin(StringResolver.Decode("", 62848), false, 2);
		Get();
		exprSymbols.AddSymbol(StringResolver.Decode("", 60557), false, 2);
		AstTokenKeyword keyword;
		// The keyword is parsed between the two spaced elements. Its AstTokenKeyword is added as a
		// child rather than as decoded text.
		ParseKeyword(out keyword);
		exprSymbols.Add(keyword);
		exprSymbols.AddSpace(2);
		Get();
		exprSymbols.AddKeyword(StringResolver.Decode("", 59403), false, 2);
		exprSymbols.AddSpace(2);
		SQLExpressionItem operand;
		// The operand can be a full OR-level expression. The method then ends by consuming one
		// more token and appending the symbol that pairs with the one added before the keyword.
		ParseOrExpression(out operand);
		exprSymbols.Add(operand);
		Get();
		node.AddSymbol(StringResolver.Decode("", 60589), false, 2);
	}

	/// <summary>
	/// The output has the same shape as ParseExpressionList's tail: a leading builtin, a symbol, an
	/// OR expression and the paired closing symbol. Here the builtin is chosen from four
	/// alternatives by the selector.
	/// </summary>
	public void ParseComparisonExpression(out SQLExpressionItem result)
	{
		AstNodeWithList node = new AstNodeWithList(SQLContext);
		result = new SQLExpressionNodeList(SQLContext);
		var exprList = (SQLExpressionNodeList)result;
		AstNodeWithList exprSymbols = node;
		exprList.Items = exprSymbols;
		SQLExpressionItem operand;
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				exprSymbols.AddBuiltin(StringResolver.Decode("", 60326), false, 2);
				break;
			case 1:
				Get();
				exprSymbols.AddBuiltin(StringResolver.Decode("", 59914), false, 2);
				break;
			case 2:
				Get();
				exprSymbols.AddBuiltin(StringResolver.Decode("", 59974), false, 2);
				break;
			case 3:
				Get();
				exprSymbols.AddBuiltin(StringResolver.Decode("", 58129), false, 2);
				break;
			// Any selector outside 0 to 3 throws. The same decoded message is used by every
			// default branch in this file.
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
		Get();
		exprSymbols.AddSymbol(StringResolver.Decode("", 60557), false, 2);
		ParseOrExpression(out operand);
		exprSymbols.Add(operand);
		Get();
		node.AddSymbol(StringResolver.Decode("", 60589), false, 2);
	}

	/// <summary>
	/// Selectors 0 and 1 delegate without consuming a token here, because the sub-rule calls Get()
	/// itself. Selectors 2 to 12 consume one token and wrap a fixed decoded keyword text.
	/// </summary>
	public void ParseKeyword(out AstTokenKeyword result)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				ParseKeywordPrimary(out result);
				break;
			case 1:
				ParseKeywordSecondary(out result);
				break;
			case 2:
				Get();
				result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 63497));
				break;
			case 3:
				Get();
				result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 62739));
				break;
			case 4:
				Get();
				result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 60887));
				break;
			case 5:
				Get();
				result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 57928));
				break;
			case 6:
				Get();
				result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 61789));
				break;
			case 7:
				Get();
				result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 62959));
				break;
			case 8:
				Get();
				result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 59573));
				break;
			case 9:
				Get();
				result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 58786));
				break;
			case 10:
				Get();
				result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 63220));
				break;
			case 11:
				Get();
				result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 57901));
				break;
			case 12:
				Get();
				result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 62172));
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	/// <summary>
	/// Selector 0 descends one more level into ParseKeywordTertiary. The other three cases produce
	/// their keyword directly.
	/// </summary>
	public void ParseKeywordPrimary(out AstTokenKeyword result)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				ParseKeywordTertiary(out result);
				break;
			case 1:
				Get();
				result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 62680));
				break;
			case 2:
				Get();
				result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 61144));
				break;
			case 3:
				Get();
				result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 60986));
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseKeywordSecondary(out AstTokenKeyword result)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 60358));
				break;
			case 1:
				Get();
				result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 62304));
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	public void ParseKeywordTertiary(out AstTokenKeyword result)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 61161));
				break;
			case 1:
				Get();
				result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 59328));
				break;
			case 2:
				Get();
				result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 61577));
				break;
			case 3:
				Get();
				result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 63002));
				break;
			case 4:
				Get();
				result = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 63523));
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	/// <summary>
	/// TypeName is passed straight as the out argument, so ParseQualifiedName writes the parsed
	/// name into the new SQLTypeUser without a temporary.
	/// </summary>
	public void ParseUserType(out SQLType result)
	{
		result = new SQLTypeUser(SQLContext);
		ParseQualifiedName(out ((SQLTypeUser)result).TypeName);
	}

	/// <summary>
	/// The result is always a fresh SQLQualifiedName holding exactly one builtin part, chosen from
	/// three fixed texts. Case 2 uses the same decoded text as ParseKeyword case 11.
	/// </summary>
	public void ParseQualifiedName2(out SQLQualifiedName result)
	{
		result = new SQLQualifiedName(SQLContext);
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				result.AddBuiltin(StringResolver.Decode("", 62578));
				break;
			case 1:
				Get();
				result.AddBuiltin(StringResolver.Decode("", 57398));
				break;
			case 2:
				Get();
				result.AddBuiltin(StringResolver.Decode("", 57901));
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	/// <summary>
	/// Consumes exactly one token for any selector from 0 to 54 inclusive, without building
	/// anything. For example, 54 is consumed, while 55 or -1 throws.
	/// </summary>
	public void SkipReservedToken()
	{
		int way = GetWayNode().Data;
		if (way >= 0 && way <= 54)
		{
			Get();
			return;
		}
		throw new Exception(StringResolver.Decode("", 61205));
	}

	/// <summary>
	/// The expression must really be an SQLExpressionConstant, because the cast throws
	/// InvalidCastException otherwise. Parts are added in a fixed order: keyword, space, an
	/// optional symbol, the string token, a space, then an options list.
	/// </summary>
	public void AppendConstantExpression(SQLExpressionItem expression)
	{
		SQLExpressionConstant constant = (SQLExpressionConstant)expression;
		Get();
		constant.AddKeyword(StringResolver.Decode("", 59993));
		constant.AddSpace();
		if (GetWayNode().Data == 1)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					constant.AddSymbol(StringResolver.Decode("", 59237));
					break;
				case 1:
					Get();
					constant.AddSymbol(StringResolver.Decode("", 62475));
					break;
				default:
					throw new Exception(StringResolver.Decode("", 61205));
			}
		}
		AstTokenString text;
		ParseStringToken(out text);
		constant.Add(text);
		constant.AddSpace();
		// The options list is added even when it stays empty, so the constant always ends with
		// this child whether or not the optional clause follows.
		AstNodeWithList options = new AstNodeWithList(SQLContext);
		constant.Add(options);
		if (GetWayNode().Data == 1)
		{
			AppendOptionalClause(options);
		}
	}

	/// <summary>
	/// Selector 0 gives a numbered keyword, a fixed keyword between spaces, and an order clause.
	/// Selector 1 gives a range clause. Both append straight into target.
	/// </summary>
	public void AppendOptionalClause(AstNodeWithList target)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				AppendNumberedSymbol(target);
				target.AddSpace();
				Get();
				target.AddKeyword(StringResolver.Decode("", 57884));
				target.AddSpace();
				AppendOrderClause(target);
				break;
			case 1:
				AppendRangeClause(target);
				break;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	/// <summary>
	/// After the keyword, the parenthesised number is optional and is taken only when the selector
	/// is 1.
	/// </summary>
	public void AppendNumberedSymbol(AstNodeWithList target)
	{
		AstTokenKeyword keyword;
		ParseKeywordTertiary(out keyword);
		target.Add(keyword);
		if (GetWayNode().Data != 1)
			return;
		// Two Get() calls run before AddNumber reads currentToken.Text2, so the number comes from
		// the token reached by the second call. The third Get() consumes the token matched by the
		// closing symbol.
		Get();
		Get();
		target.AddSymbol(StringResolver.Decode("", 60557));
		target.AddNumber(currentToken.Text2);
		target.AddSymbol(StringResolver.Decode("", 60589));
		Get();
	}

	/// <summary>
	/// Case 1 appends the same fixed keyword as ParseKeywordPrimary case 1, then the optional
	/// single bracketed number used by AppendNumberedSymbol.
	/// </summary>
	public void AppendOrderClause(AstNodeWithList target)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				AstTokenKeyword keyword;
				ParseKeywordTertiary(out keyword);
				target.Add(keyword);
				return;
			case 1:
				Get();
				target.AddKeyword(StringResolver.Decode("", 62680));
				if (GetWayNode().Data != 1)
					return;
				Get();
				Get();
				target.AddSymbol(StringResolver.Decode("", 60557));
				target.AddNumber(currentToken.Text2);
				target.AddSymbol(StringResolver.Decode("", 60589));
				Get();
				return;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	/// <summary>
	/// Case 0 matches AppendNumberedSymbol. Case 1 allows one or two numbers inside the symbol
	/// pair, for example keyword(n) or keyword(n, m) with the second number preceded by its own
	/// symbol.
	/// </summary>
	public void AppendRangeClause(AstNodeWithList target)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				AstTokenKeyword keyword;
				ParseKeywordTertiary(out keyword);
				target.Add(keyword);
				if (GetWayNode().Data != 1)
					return;
				Get();
				Get();
				target.AddSymbol(StringResolver.Decode("", 60557));
				target.AddNumber(currentToken.Text2);
				target.AddSymbol(StringResolver.Decode("", 60589));
				Get();
				return;
			case 1:
				Get();
				target.AddKeyword(StringResolver.Decode("", 62680));
				if (GetWayNode().Data != 1)
					return;
				Get();
				Get();
				target.AddSymbol(StringResolver.Decode("", 60557));
				target.AddNumber(currentToken.Text2);
				// The second number uses the same two-Get pattern. Text2 is read after the second
				// call, and the closing symbol is appended only after both optional parts are
				// handled.
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					target.AddSymbol(StringResolver.Decode("", 58699));
					target.AddNumber(currentToken.Text2);
				}
				target.AddSymbol(StringResolver.Decode("", 60589));
				Get();
				return;
			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	/// <summary>
	/// Replaces the identifiers reference with the caller's list instead of copying its items, so
	/// later changes to that list affect IsNotReserved.
	/// </summary>
	private void SetReservedWords(List<string> words)
	{
		identifiers = words;
	}

	public bool IsNotReserved(WayPointList ways)
	{
		// ToArray builds a new array from identifiers on every call, so the lookahead check always
		// sees the list's current contents.
		return CheckLANotIn(ways, identifiers.ToArray());
	}

	/// <summary>
	/// Each WayCalc override only forwards ways to one rule's lookahead method.
	/// ParseExpressionWayCalc and ParseLogicalExpressionWayCalc both use ParseValueExpression.
	/// </summary>
	public override void ParseSelectWayCalc(WayPointList ways)
	{
		ParseExpressionChain(ways);
	}

	public override SQLSelectStatement ParseSelect()
	{
		SQLSelectStatement result;
		ParseSelectStatementBody(out result);
		return result;
	}

	public override void ParseSubQueryWayCalc(WayPointList ways)
	{
		ParseJoinClause(ways);
	}

	public override SQLSubSelectStatement ParseSubQuery()
	{
		SQLSubSelectStatement result;
		ParseSubSelectStatement(out result);
		return result;
	}

	public override void ParseObjectNameWayCalc(WayPointList ways)
	{
		ParseFunctionCall(ways);
	}

	public override SQLDatabaseObject ParseObjectName()
	{
		SQLDatabaseObject result;
		ParseDatabaseObject(out result);
		return result;
	}

	public override void ParseExpressionWayCalc(WayPointList ways)
	{
		ParseValueExpression(ways);
	}

	/// <summary>
	/// ParseExpression and ParseLogicalExpression give identical results, because both start at
	/// ParseOrExpression.
	/// </summary>
	public override SQLExpressionItem ParseExpression()
	{
		SQLExpressionItem result;
		ParseOrExpression(out result);
		return result;
	}

	public override void ParseSelectItemWayCalc(WayPointList ways)
	{
		ParseCastTerm(ways);
	}

	public override SQLSelectItem ParseSelectItem()
	{
		SQLSelectItem result;
		ParseSelectItem12(out result);
		return result;
	}

	public override void ParseLogicalExpressionWayCalc(WayPointList ways)
	{
		ParseValueExpression(ways);
	}

	public override SQLExpressionItem ParseLogicalExpression()
	{
		SQLExpressionItem result;
		ParseOrExpression(out result);
		return result;
	}

	public override void ParseFromSourceWayCalc(WayPointList ways)
	{
		ParseIdentifierSegment(ways);
	}

	public override SQLFromSource ParseFromSource()
	{
		SQLFromSource result;
		ParseFromSource11(out result);
		return result;
	}

	public override void ParseIdentifierWayCalc(WayPointList ways)
	{
		ParseRowValue(ways);
	}

	/// <summary>
	/// Like the other parse entry points, this one runs a single rule method and returns its out
	/// value, with no extra checks or wrapping.
	/// </summary>
	public override AstTokenIdentifier ParseIdentifier()
	{
		AstTokenIdentifier result;
		ParseIdentifier10(out result);
		return result;
	}

}
}
