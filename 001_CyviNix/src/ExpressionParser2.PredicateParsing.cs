/*
 * Builds SQL expression trees for predicates and the operator levels under them, by recursive
 * descent. Each method reads GetWayNode().Data to pick a branch, calls Get() to step over tokens,
 * and wraps the result so far in a new node. Calls nest by precedence: ParsePredicate →
 * ParseBetween → ParseIn → ParseOperandChain → ParseNotNull → ParseIsNull → ParseIs →
 * ParseAdditive → ParseMultiplicative → ParseExpression8. Every unmatched branch throws the same
 * decoded error message.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class ExpressionParser2 : BaseParser
{
	/// <summary>
	/// Takes the left operand and operator already parsed by the caller, reads a set quantifier,
	/// then parses either an expression or a subquery as the right side. CompareType is set last,
	/// through a cast to SQLExpressionCompWithSet, so both node types built here must derive from
	/// it.
	/// </summary>
	public void ParseCompareWithSet(SQLExpressionItem left, SQLOperator op, out SQLExpressionItem result)
	{
		SQLCompareWithSet compareType;
		switch(GetWayNode().Data)
		{
			case 0: compareType = SQLCompareWithSet.All; Get(); break;
			case 1: compareType = SQLCompareWithSet.Some; Get(); break;
			case 2: compareType = SQLCompareWithSet.Any; Get(); break;
			default:
				throw new Exception(StringResolver.Decode(ft.br, 61205));
		}
		// One token between the quantifier and the right side is consumed without being checked
		// here.
		Get();

		switch(GetWayNode().Data)
		{
			case 0:
				result = new SQLExpressionCompWithSetExpression(SQLContext, left, op);
				ParseOrExpression(out((SQLExpressionCompWithSetExpression)result).RExpression);
				break;
			case 1:
				result = new SQLExpressionCompWithSubQuery(SQLContext, left, op);
				ParseSubSelectStatement(out((SQLExpressionCompWithSubQuery)result).SubQuery);
				break;
			default:
				throw new Exception(StringResolver.Decode(ft.br, 61205));
		}

		// A closing token is consumed after the right side, before CompareType is stored.
		Get();
		((SQLExpressionCompWithSet)result).CompareType = compareType;
	}
	/// <summary>
	/// With Data 0 at the start, the left operand stays null and parsing goes straight to the
	/// operator. After a predicate, any Data other than 1 returns the bare predicate.
	/// </summary>
	public void ParseOperatorExpression(out SQLExpressionItem result)
	{
		switch(GetWayNode().Data)
		{
			case 0:
				result = null;
				break;
			case 1:
				ParsePredicate(out result);
				if (GetWayNode().Data != 1)
					return;
				break;
			default:
				throw new Exception(StringResolver.Decode(ft.br, 61205));
		}

		switch(GetWayNode().Data)
		{
			case 0: Get(); break;
			case 1: Get(); break;
			default:
				throw new Exception(StringResolver.Decode(ft.br, 61205));
		}
		// The operator name is taken from the token consumed just above, not from the next token.
		SQLOperator op = new SQLOperator(SQLContext, currentToken.Text2);
		switch(GetWayNode().Data)
		{
			case 0:
				result = new SQLExpressionOperatorBinary(SQLContext, result, op);
				ParsePredicate(out((SQLExpressionOperatorBinary)result).RExpression);
				break;
			case 1:
				ParseCompareWithSet(result, op, out result);
				break;
			default:
				throw new Exception(StringResolver.Decode(ft.br, 61205));
		}
	}
	/// <summary>
	/// Picks one of three predicate forms. BETWEEN and LIKE parsing can start with an operand
	/// chain, while OVERLAPS has a fixed token layout.
	/// </summary>
	public void ParsePredicate(out SQLExpressionItem result)
	{
		switch(GetWayNode().Data)
		{
			case 0:
				ParseBetween(out result);
				break;
			case 1:
				ParseOverlaps(out result);
				break;
			case 2:
				ParseLike(out result);
				break;
			default:
				throw new Exception(StringResolver.Decode(ft.br, 61205));
		}
	}
	/// <summary>
	/// Chained BETWEEN tests nest to the left. After two passes, result is Between2 with
	/// LExpression = Between1, and Between1's LExpression is the IN-level operand. With Data 0 at
	/// the start, the first node's LExpression is null.
	/// </summary>
	public void ParseBetween(out SQLExpressionItem result)
	{
		bool hasBetween;
		switch(GetWayNode().Data)
		{
			case 0:
				result = null;
				hasBetween = true;
				break;
			case 1:
				ParseIn(out result);
				hasBetween = GetWayNode().Data == 1;
				break;
			default:
				throw new Exception(StringResolver.Decode(ft.br, 61205));
		}

		while (hasBetween)
		{
			SQLExpressionBetween between = new SQLExpressionBetween(SQLContext);
			between.LExpression = result;
			result = between;
			if (GetWayNode().Data == 1)
			{
				Get();
				between.HaveNot = true;
			}

			// Steps over the BETWEEN token, then the token separating Min from Max, with one Get()
			// before each bound.
			Get();
			ParseOperandChain(out between.Min);
			Get();
			ParseOperandChain(out between.Max);
			hasBetween = GetWayNode().Data == 1;
		}
	}
	/// <summary>
	/// Consumes seven tokens outside the four operands: one before and one after each begin/end
	/// pair, plus three in a row between the pairs.
	/// </summary>
	public void ParseOverlaps(out SQLExpressionItem result)
	{
		SQLExpressionOverlaps overlaps = new SQLExpressionOverlaps(SQLContext);
		result = overlaps;
		Get();
		ParseOperandChain(out overlaps.LeftBegin);
		Get();
		ParseOperandChain(out overlaps.LeftEnd);
		Get();
		Get();
		Get();
		ParseOperandChain(out overlaps.RightBegin);
		Get();
		ParseOperandChain(out overlaps.RightEnd);
		Get();
	}
	/// <summary>
	/// The left operand is optional; with Data 0 it stays null and the pattern follows directly.
	/// </summary>
	public void ParseLike(out SQLExpressionItem result)
	{
		SQLExpressionLikeTemplate like = new SQLExpressionLikeTemplate(SQLContext);
		result = like;
		switch(GetWayNode().Data)
		{
			case 0:
				like.LExpression = null;
				break;
			case 1:
				ParseOperandChain(out like.LExpression);
				break;
			default:
				throw new Exception(StringResolver.Decode(ft.br, 61205));
		}

		// An optional negation token sets HaveNot; any other value leaves it false and consumes
		// nothing.
		switch(GetWayNode().Data)
		{
			case 1:
				Get();
				like.HaveNot = true;
				break;
		}

		// Each branch stores a different decoded operator text. The third form spans two tokens.
		switch(GetWayNode().Data)
		{
			case 0:
				Get();
				like.LikeOperator = StringResolver.Decode(ft.ws, 61240);
				break;
			case 1:
				Get();
				like.LikeOperator = StringResolver.Decode(ft.ws, 58187);
				break;
			case 2:
				Get();
				Get();
				like.LikeOperator = StringResolver.Decode(ft.ws, 62187);
				break;
			default:
				throw new Exception(StringResolver.Decode(ft.br, 61205));
		}
		ParseOperandChain(out like.Like);

		// An ESCAPE operand is parsed only when Data is 1; otherwise Escape is left unassigned by
		// this method.
		switch(GetWayNode().Data)
		{
			case 1:
				Get();
				ParseOperandChain(out like.Escape);
				break;
		}
	}
	/// <summary>
	/// Folds binary operators to the left. For operands a, b, c with operators o1 and o2, the
	/// result is Binary(Binary(a, o1, b), o2, c). Postfix operators are applied after all binary
	/// ones, each wrapping the whole chain.
	/// </summary>
	public void ParseOperandChain(out SQLExpressionItem result)
	{
		SQLOperator op;
		bool hasOperator;
		switch(GetWayNode().Data)
		{
			case 0:
				result = null;
				hasOperator = true;
				break;
			case 1:
				ParseNotNull(out result);
				hasOperator = GetWayNode().Data == 1;
				break;
			default:
				throw new Exception(StringResolver.Decode(ft.br, 61205));
		}

		while (hasOperator)
		{
			ParseOperator(out op);
			// After an operator, Data 1 switches to a set comparison, and its node becomes the new
			// left side for any further operator.
			switch(GetWayNode().Data)
			{
				case 0:
					SQLExpressionOperatorBinary binary = new SQLExpressionOperatorBinary(SQLContext, result, op);
					result = binary;
					ParseNotNull(out binary.RExpression);
					break;
				case 1:
					ParseCompareWithSet(result, op, out result);
					break;
				default:
					throw new Exception(StringResolver.Decode(ft.br, 61205));
			}
			hasOperator = GetWayNode().Data == 1;
		}

		while(GetWayNode().Data == 1)
		{
			SQLExpressionOperatorPostfix postfix = new SQLExpressionOperatorPostfix(SQLContext, result);
			result = postfix;
			ParseOperator(out postfix.OperatorObj);
		}
	}
	/// <summary>
	/// Each IN test wraps the result so far, so chained tests nest to the left like BETWEEN does.
	/// </summary>
	public void ParseIn(out SQLExpressionItem result)
	{
		bool haveNot = false;
		bool hasIn;
		switch(GetWayNode().Data)
		{
			case 0:
				result = null;
				hasIn = true;
				break;
			case 1:
				ParseOperandChain(out result);
				hasIn = GetWayNode().Data == 1;
				break;
			default:
				throw new Exception(StringResolver.Decode(ft.br, 61205));
		}

		while (hasIn)
		{
			if (GetWayNode().Data == 1)
			{
				Get();
				haveNot = true;
			}

			// Two tokens are consumed before the subquery or value list, and one after it at the
			// end of the loop.
			Get();
			Get();

			switch(GetWayNode().Data)
			{
				case 0:
					result = new SQLExpressionInSubQuery(SQLContext, result);
					ParseSubSelectStatement(out((SQLExpressionInSubQuery)result).SubQuery);
					break;
				case 1:
					result = new SQLExpressionInSet(SQLContext, result);
					ParseExpressionList2(out((SQLExpressionInSet)result).SetItems);
					break;
				default:
					throw new Exception(StringResolver.Decode(ft.br, 61205));
			}

			((SQLExpressionIn)result).HaveNot = haveNot;

			Get();
			hasIn = GetWayNode().Data == 1;
		}
	}

	/// <summary>
	/// Always parses at least one item. Each further item is preceded by one separator token,
	/// consumed by Get().
	/// </summary>
	public void ParseExpressionList2(out SQLExpressionList result)
	{
		result = new SQLExpressionList(SQLContext);
		SQLExpressionItem item;
		ParseOrExpression(out item);
		result.Add(item);

		while(GetWayNode().Data == 1)
		{
			Get();
			ParseOrExpression(out item);
			result.Add(item);
		}
	}
	/// <summary>
	/// The simple form uses one token as the name. The PostgreSQLOperator form consumes two leading
	/// tokens, an optional schema identifier plus one token after it, the name token, and one
	/// closing token.
	/// </summary>
	public void ParseOperator(out SQLOperator result)
	{
		switch(GetWayNode().Data)
		{
			case 0:
				Get();
				result = new SQLOperator(SQLContext);
				result.OperatorName = currentToken.Text2;
				break;
			case 1:
				Get();
				Get();
				result = new PostgreSQLOperator(SQLContext);
				if (GetWayNode().Data == 1)
				{
					ParseIdentifier10(out((PostgreSQLOperator)result).SchemaName);
					Get();
				}

				Get();
				result.OperatorName = currentToken.Text2;
				Get();
				break;
			default:
				throw new Exception(StringResolver.Decode(ft.br, 61205));
		}
	}

	/// <summary>
	/// In the Data 0 branch the first NotNull node wraps a null operand. Each following token with
	/// Data 1 adds another NotNull wrapper around the current result.
	/// </summary>
	public void ParseNotNull(out SQLExpressionItem result)
	{
		switch(GetWayNode().Data)
		{
			case 0:
				result = null;
				Get();
				result = new SQLExpressionNotNull(SQLContext, result);
				break;
			case 1:
				ParseIsNull(out result);
				break;
			default:
				throw new Exception(StringResolver.Decode(ft.br, 61205));
		}

		while(GetWayNode().Data == 1)
		{
			Get();
			result = new SQLExpressionNotNull(SQLContext, result);
		}
	}
	/// <summary>
	/// Follows the same pattern as ParseNotNull, but builds SQLExpressionIsNullOp nodes above the
	/// IS level.
	/// </summary>
	public void ParseIsNull(out SQLExpressionItem result)
	{
		switch(GetWayNode().Data)
		{
			case 0:
				result = null;
				Get();
				result = new SQLExpressionIsNullOp(SQLContext, result);
				break;
			case 1:
				ParseIs(out result);
				break;
			default:
				throw new Exception(StringResolver.Decode(ft.br, 61205));
		}

		while(GetWayNode().Data == 1)
		{
			Get();
			result = new SQLExpressionIsNullOp(SQLContext, result);
		}
	}
	/// <summary>
	/// Each pass consumes the leading token, an optional negation, and one of four test kinds. The
	/// new node wraps the result so far.
	/// </summary>
	public void ParseIs(out SQLExpressionItem result)
	{
		bool haveNot = false;
		bool hasIs;
		switch(GetWayNode().Data)
		{
			case 0:
				result = null;
				hasIs = true;
				break;
			case 1:
				ParseAdditive(out result);
				hasIs = GetWayNode().Data == 1;
				break;
			default:
				throw new Exception(StringResolver.Decode(ft.br, 61205));
		}

		while (hasIs)
		{
			Get();
			if (GetWayNode().Data == 1)
			{
				Get();
				haveNot = true;
			}

			switch(GetWayNode().Data)
			{
				case 0:
					Get();
					result = new SQLExpressionIsTrue(SQLContext, result);
					break;
				case 1:
					Get();
					result = new SQLExpressionIsFalse(SQLContext, result);
					break;
				case 2:
					Get();
					result = new SQLExpressionIsNull(SQLContext, result);
					break;
				case 3:
					Get();
					result = new SQLExpressionIsUnknown(SQLContext, result);
					break;
				default:
					throw new Exception(StringResolver.Decode(ft.br, 61205));
			}
			((SQLExpressionIs)result).HaveNot = haveNot;
			hasIs = GetWayNode().Data == 1;
		}
	}
	/// <summary>
	/// Left-associative addition level: a + b - c becomes Binary(Binary(a, +, b), -, c). Both inner
	/// branches consume exactly one operator token.
	/// </summary>
	public void ParseAdditive(out SQLExpressionItem result)
	{
		ParseMultiplicative(out result);
		while(GetWayNode().Data == 1)
		{
			switch(GetWayNode().Data)
			{
				case 0: Get(); break;
				case 1: Get(); break;
				default:
					throw new Exception(StringResolver.Decode(ft.br, 61205));
			}
			SQLOperator op = new SQLOperator(SQLContext, currentToken.Text2);
			// Data 1 after the operator hands the current left side and operator to
			// ParseCompareWithSet instead of parsing a multiplicative operand.
			switch(GetWayNode().Data)
			{
				case 0:
					result = new SQLExpressionOperatorBinary(SQLContext, result, op);
					ParseMultiplicative(out((SQLExpressionOperatorBinary)result).RExpression);
					break;
				case 1:
					ParseCompareWithSet(result, op, out result);
					break;
				default:
					throw new Exception(StringResolver.Decode(ft.br, 61205));
			}
		}
	}
	/// <summary>
	/// Same left fold as ParseAdditive one precedence level down, with three single-token operator
	/// choices and ParseExpression8 as the operand parser.
	/// </summary>
	public void ParseMultiplicative(out SQLExpressionItem result)
	{
		ParseExpression8(out result);
		while(GetWayNode().Data == 1)
		{
			switch(GetWayNode().Data)
			{
				case 0: Get(); break;
				case 1: Get(); break;
				case 2: Get(); break;
				default:
					throw new Exception(StringResolver.Decode(ft.br, 61205));
			}
			SQLOperator op = new SQLOperator(SQLContext, currentToken.Text2);
			switch(GetWayNode().Data)
			{
				case 0:
					result = new SQLExpressionOperatorBinary(SQLContext, result, op);
					ParseExpression8(out((SQLExpressionOperatorBinary)result).RExpression);
					break;
				case 1:
					ParseCompareWithSet(result, op, out result);
					break;
				default:
					throw new Exception(StringResolver.Decode(ft.br, 61205));
			}
		}
	}
}
}
