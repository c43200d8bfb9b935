/*
 * Builds SQL expression trees for predicates and arithmetic by recursive descent, with one method
 * per precedence level. ParsePredicate falls to ParseInPredicate, then ParseComparison, the NOT
 * NULL and IS tests, and then the additive, multiplicative and concatenation levels down to
 * ParsePrefixExpression. Every branch is picked by the Data value of the current GetWayNode(),
 * Get() calls sit between the sub-parses, and operator text is read from t.val after a Get(). Most
 * levels parse a first operand and then loop while Data is 1, making the result so far the left
 * child of a new node, so chains nest to the left. Any branch value the code does not expect
 * throws an Exception.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class QueryParser2 : BaseParser
{
	/// <summary>
	/// The quantifier is read first and held in a local, because the node class depends on the
	/// second branch. Case 0 builds a node whose right side comes from ParseExpression4, and case 1
	/// builds one holding a subquery. The final cast needs both node types to be
	/// SQLExpressionCompWithSet so that CompareType can be set on either.
	/// </summary>
	public void ParseCompareWithSetExpression(out SQLExpressionItem result)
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
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}

		// One Get() runs before the operand and one after it, whichever of the two node types is
		// built.
		Get();
		switch (GetWayNode().Data)
		{
			case 0:
				result = new SQLExpressionCompWithSetExpression(SQLContext);
				ParseExpression4(out ((SQLExpressionCompWithSetExpression)result).RExpression);
				break;
			case 1:
				result = new SQLExpressionCompWithSubQuery(SQLContext);
				ParseSubSelectStatement(out ((SQLExpressionCompWithSubQuery)result).SubQuery);
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}

		Get();
		((SQLExpressionCompWithSet)result).CompareType = compareType;
	}

	/// <summary>
	/// Only case 0 goes on into the trailing loop, and cases 1 to 3 return at once with their node.
	/// So a chain of further BETWEEN or LIKE tests can only follow the ParseInPredicate route.
	/// </summary>
	public void ParsePredicate(out SQLExpressionItem result)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				ParseInPredicate(out result);
				break;
			case 1:
				ParseBetween(out result);
				return;
			case 2:
				ParseLike(out result);
				return;
			case 3:
				ParseOverlaps(out result);
				return;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}

		// Each pass makes the current result the LExpression of a new BETWEEN or LIKE node. Two
		// passes therefore give Like(Between(first, ...), ...), with the newest node outermost.
		while (GetWayNode().Data == 1)
		{
			switch (GetWayNode().Data)
			{
				case 0:
				{
					SQLExpressionBetween between = new SQLExpressionBetween(SQLContext);
					between.LExpression = result;
					result = between;
					// A Data value of 1 here spends one Get() and sets HaveNot before the bounds
					// or the operator are read.
					if (GetWayNode().Data == 1)
					{
						Get();
						between.HaveNot = true;
					}

					// Both bounds are parsed at comparison level, with one Get() before each.
					Get();
					ParseComparison(out between.Min);
					Get();
					ParseComparison(out between.Max);
					break;
				}
				case 1:
				{
					SQLExpressionLikeTemplate like = new SQLExpressionLikeTemplate(SQLContext);
					like.LExpression = result;
					result = like;
					if (GetWayNode().Data == 1)
					{
						Get();
						like.HaveNot = true;
					}

					// Each of the three branches stores a different interned string in
					// LikeOperator. Case 2 spends two Get() calls where the others spend one.
					switch (GetWayNode().Data)
					{
						case 0:
							Get();
							like.LikeOperator = ResourceStrings.GetInternedString("", 61178);
							break;
						case 1:
							Get();
							like.LikeOperator = ResourceStrings.GetInternedString("", 63594);
							break;
						case 2:
							Get();
							Get();
							like.LikeOperator = ResourceStrings.GetInternedString("", 61301);
							break;
						default:
							throw new Exception(ResourceStrings.GetInternedString("", 63448));
					}

					// The pattern is either a plain comparison or a quantified set expression from
					// ParseCompareWithSetExpression.
					switch (GetWayNode().Data)
					{
						case 0:
							ParseComparison(out like.Like);
							break;
						case 1:
							ParseCompareWithSetExpression(out like.Like);
							break;
						default:
							throw new Exception(ResourceStrings.GetInternedString("", 63448));
					}

					// Escape stays unassigned unless the next branch value is 1.
					if (GetWayNode().Data == 1)
					{
						Get();
						ParseComparison(out like.Escape);
					}
					break;
				}
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
	}

	/// <summary>
	/// In case 0 there is no left operand yet, so the first IN node gets null as its left side.
	/// Case 1 parses a comparison and returns it as the left side for the loop.
	/// </summary>
	public void ParseInPredicate(out SQLExpressionItem result)
	{
		bool haveNot = false;
		switch (GetWayNode().Data)
		{
			case 0:
				result = null;
				if (GetWayNode().Data == 1)
				{
					Get();
					haveNot = true;
				}

				Get();
				Get();
				switch (GetWayNode().Data)
				{
					case 0:
						result = new SQLExpressionInSubQuery(SQLContext, result);
						ParseSubSelectStatement(out ((SQLExpressionInSubQuery)result).SubQuery);
						break;
					case 1:
						result = new SQLExpressionInSet(SQLContext, result);
						ParseExpressionList(out ((SQLExpressionInSet)result).SetItems);
						break;
					default:
						throw new Exception(ResourceStrings.GetInternedString("", 63448));
				}

				((SQLExpressionIn)result).HaveNot = haveNot;
				// A Get() follows the subquery or expression list, here and in the loop.
				Get();
				break;
			case 1:
				ParseComparison(out result);
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}

		// Each pass passes the previous result to the SQLExpressionIn constructor. Two passes over
		// a comparison c give InSet(InSubQuery(c)) or a similar nesting.
		while (GetWayNode().Data == 1)
		{
			if (GetWayNode().Data == 1)
			{
				Get();
				haveNot = true;
			}

			Get();
			Get();
			switch (GetWayNode().Data)
			{
				case 0:
					result = new SQLExpressionInSubQuery(SQLContext, result);
					ParseSubSelectStatement(out ((SQLExpressionInSubQuery)result).SubQuery);
					break;
				case 1:
					result = new SQLExpressionInSet(SQLContext, result);
					ParseExpressionList(out ((SQLExpressionInSet)result).SetItems);
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}

			((SQLExpressionIn)result).HaveNot = haveNot;
			Get();
		}
	}

	/// <summary>
	/// Case 0 starts with an operator and no left operand, so the first binary node has a null left
	/// side. The first loop adds binary operators, nesting to the left. The second loop starts only
	/// after the first ends, so postfix operators always wrap the finished binary chain.
	/// </summary>
	public void ParseComparison(out SQLExpressionItem result)
	{
		SQLExpressionOperatorBinary binary;
		SQLExpressionOperatorPostfix postfix;
		SQLOperator op;
		switch (GetWayNode().Data)
		{
			case 0:
				result = null;
				ParseOperator(out op);
				binary = new SQLExpressionOperatorBinary(SQLContext, result, op);
				result = binary;
				// The right side is either a NOT NULL-level expression or a quantified set
				// expression.
				switch (GetWayNode().Data)
				{
					case 0:
						ParseNotNullPredicate(out binary.RExpression);
						break;
					case 1:
						ParseCompareWithSetExpression(out binary.RExpression);
						break;
					default:
						throw new Exception(ResourceStrings.GetInternedString("", 63448));
				}
				break;
			case 1:
				ParseNotNullPredicate(out result);
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}

		while (GetWayNode().Data == 1)
		{
			ParseOperator(out op);
			binary = new SQLExpressionOperatorBinary(SQLContext, result, op);
			result = binary;
			switch (GetWayNode().Data)
			{
				case 0:
					ParseNotNullPredicate(out binary.RExpression);
					break;
				case 1:
					ParseCompareWithSetExpression(out binary.RExpression);
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}

		// The postfix node wraps result before ParseOperator fills OperatorObj. Two passes give
		// Postfix(Postfix(result)).
		while (GetWayNode().Data == 1)
		{
			postfix = new SQLExpressionOperatorPostfix(SQLContext, result);
			result = postfix;
			ParseOperator(out postfix.OperatorObj);
		}
	}

	/// <summary>
	/// The first node has a null LExpression. Each loop pass makes the previous node the left side
	/// of a new BETWEEN, the same shape as the BETWEEN branch in ParsePredicate.
	/// </summary>
	public void ParseBetween(out SQLExpressionItem result)
	{
		SQLExpressionBetween between = new SQLExpressionBetween(SQLContext);
		between.LExpression = null;
		result = between;
		if (GetWayNode().Data == 1)
		{
			Get();
			between.HaveNot = true;
		}

		Get();
		ParseComparison(out between.Min);
		Get();
		ParseComparison(out between.Max);

		while (GetWayNode().Data == 1)
		{
			between = new SQLExpressionBetween(SQLContext);
			between.LExpression = result;
			result = between;
			if (GetWayNode().Data == 1)
			{
				Get();
				between.HaveNot = true;
			}

			Get();
			ParseComparison(out between.Min);
			Get();
			ParseComparison(out between.Max);
		}
	}

	/// <summary>
	/// Unlike the LIKE branch in ParsePredicate, this node has no left operand. Its pattern is
	/// parsed only at comparison level, never through ParseCompareWithSetExpression.
	/// </summary>
	public void ParseLike(out SQLExpressionItem result)
	{
		SQLExpressionLikeTemplate like = new SQLExpressionLikeTemplate(SQLContext);
		result = like;
		if (GetWayNode().Data == 1)
		{
			Get();
			like.HaveNot = true;
		}

		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				like.LikeOperator = ResourceStrings.GetInternedString("", 61178);
				break;
			case 1:
				Get();
				like.LikeOperator = ResourceStrings.GetInternedString("", 63594);
				break;
			case 2:
				Get();
				Get();
				like.LikeOperator = ResourceStrings.GetInternedString("", 61301);
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}

		ParseComparison(out like.Like);
		if (GetWayNode().Data == 1)
		{
			Get();
			ParseComparison(out like.Escape);
		}
	}

	/// <summary>
	/// Fills the four bounds in the order LeftBegin, LeftEnd, RightBegin, RightEnd, all at
	/// comparison level. The Get() counts around them are fixed: one, one, three, one, and one at
	/// the end.
	/// </summary>
	public void ParseOverlaps(out SQLExpressionItem result)
	{
		SQLExpressionOverlaps overlaps = new SQLExpressionOverlaps(SQLContext);
		result = overlaps;
		Get();
		ParseComparison(out overlaps.LeftBegin);
		Get();
		ParseComparison(out overlaps.LeftEnd);
		Get();
		Get();
		Get();
		ParseComparison(out overlaps.RightBegin);
		Get();
		ParseComparison(out overlaps.RightEnd);
		Get();
	}

	/// <summary>
	/// In case 0 the operator name is taken from t.val after one Get(). Case 1 builds a
	/// PostgreSQLOperator after two Get() calls. It reads an optional SchemaName through
	/// ParseIdentifier2, followed by a Get(), then takes the name from t.val after one more Get(),
	/// and ends with a final Get().
	/// </summary>
	public void ParseOperator(out SQLOperator result)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				result = new SQLOperator(SQLContext);
				result.OperatorName = t.val;
				break;
			case 1:
				Get();
				Get();
				result = new PostgreSQLOperator(SQLContext);
				if (GetWayNode().Data == 1)
				{
					ParseIdentifier2(out ((PostgreSQLOperator)result).SchemaName);
					Get();
				}

				Get();
				result.OperatorName = t.val;
				Get();
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// In case 0 the first SQLExpressionNotNull gets a null operand. Each loop pass spends one
	/// Get() and wraps result again, so three passes nest three levels deep.
	/// </summary>
	public void ParseNotNullPredicate(out SQLExpressionItem result)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				result = null;
				Get();
				result = new SQLExpressionNotNull(SQLContext, result);
				break;
			case 1:
				ParseIsNullPredicate(out result);
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}

		while (GetWayNode().Data == 1)
		{
			Get();
			result = new SQLExpressionNotNull(SQLContext, result);
		}
	}

	/// <summary>
	/// Follows the same pattern as ParseNotNullPredicate, but with SQLExpressionIsNullOp, and it
	/// takes its operand from ParseIsPredicate.
	/// </summary>
	public void ParseIsNullPredicate(out SQLExpressionItem result)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				result = null;
				Get();
				result = new SQLExpressionIsNullOp(SQLContext, result);
				break;
			case 1:
				ParseIsPredicate(out result);
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}

		while (GetWayNode().Data == 1)
		{
			Get();
			result = new SQLExpressionIsNullOp(SQLContext, result);
		}
	}

	/// <summary>
	/// After an optional negation, an IS test builds one of four node kinds: true, false, null or
	/// unknown. Case 0 builds it with a null operand, and case 1 takes an additive expression
	/// instead. The haveNot local is shared by the first test and every loop pass.
	/// </summary>
	public void ParseIsPredicate(out SQLExpressionItem result)
	{
		bool haveNot = false;
		switch (GetWayNode().Data)
		{
			case 0:
				result = null;
				Get();
				if (GetWayNode().Data == 1)
				{
					Get();
					haveNot = true;
				}

				switch (GetWayNode().Data)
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
						throw new Exception(ResourceStrings.GetInternedString("", 63448));
				}

				((SQLExpressionIs)result).HaveNot = haveNot;
				break;
			case 1:
				ParseAdditiveExpression(out result);
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}

		while (GetWayNode().Data == 1)
		{
			Get();
			if (GetWayNode().Data == 1)
			{
				Get();
				haveNot = true;
			}

			switch (GetWayNode().Data)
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
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}

			((SQLExpressionIs)result).HaveNot = haveNot;
		}
	}

	/// <summary>
	/// Both operator branches spend one Get() in the same way, so the node's operator comes only
	/// from t.val. For operands a, b and c the result is Binary(Binary(a, op1, b), op2, c). The
	/// right side of each node comes from the multiplicative level or from a quantified set
	/// expression.
	/// </summary>
	public void ParseAdditiveExpression(out SQLExpressionItem result)
	{
		ParseMultiplicativeExpression(out result);
		while (GetWayNode().Data == 1)
		{
			SQLOperator op;
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					break;
				case 1:
					Get();
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}

			op = new SQLOperator(SQLContext, t.val);
			result = new SQLExpressionOperatorBinary(SQLContext, result, op);
			switch (GetWayNode().Data)
			{
				case 0:
					ParseMultiplicativeExpression(out ((SQLExpressionOperatorBinary)result).RExpression);
					break;
				case 1:
					ParseCompareWithSetExpression(out ((SQLExpressionOperatorBinary)result).RExpression);
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
	}

	/// <summary>
	/// Has the same shape as the additive level but with three operator branches. Each branch
	/// builds its SQLOperator from t.val, and the right side comes from the concatenation level or
	/// from a quantified set expression.
	/// </summary>
	public void ParseMultiplicativeExpression(out SQLExpressionItem result)
	{
		ParseConcatenationExpression(out result);
		while (GetWayNode().Data == 1)
		{
			SQLOperator op;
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
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}

			op = new SQLOperator(SQLContext, t.val);
			result = new SQLExpressionOperatorBinary(SQLContext, result, op);
			switch (GetWayNode().Data)
			{
				case 0:
					ParseConcatenationExpression(out ((SQLExpressionOperatorBinary)result).RExpression);
					break;
				case 1:
					ParseCompareWithSetExpression(out ((SQLExpressionOperatorBinary)result).RExpression);
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
	}

	/// <summary>
	/// Passes t.val straight to the SQLExpressionOperatorBinary constructor rather than building an
	/// SQLOperator first. Both operands come from ParsePrefixExpression unless the right side is a
	/// quantified set expression.
	/// </summary>
	public void ParseConcatenationExpression(out SQLExpressionItem result)
	{
		ParsePrefixExpression(out result);
		while (GetWayNode().Data == 1)
		{
			Get();
			result = new SQLExpressionOperatorBinary(SQLContext, result, t.val);
			switch (GetWayNode().Data)
			{
				case 0:
					ParsePrefixExpression(out ((SQLExpressionOperatorBinary)result).RExpression);
					break;
				case 1:
					ParseCompareWithSetExpression(out ((SQLExpressionOperatorBinary)result).RExpression);
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
	}
}
}
