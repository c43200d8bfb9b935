/*
 * Parses SQL expressions into a tree of expression nodes by recursive descent. ParsePredicate
 * handles bracketed conditions, comparison, IS, LIKE, BETWEEN, IN and EXISTS tails.
 * ParseOrExpression and ParseAndExpression fold binary chains over ParseUnaryExpression, which
 * ends in ParsePrimaryExpression and its helpers for constants, columns, calls, CASE and CAST.
 * Each method picks its branch from GetWayNode().Data, calls Get() to advance, and reads
 * CurrentToken.val right after Get() when it needs the token text. Results go back through out
 * parameters, often straight into fields of a node created first, so a node exists before its
 * children are parsed.
 */
using System;

using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class QueryGrammarParser4 : BaseParser
{
	/// <summary>
	/// The result depends on the first branch: a bracketed OR-expression wrapped in
	/// SQLExpressionBrackets, a left operand followed by one of six predicate tails, or an EXISTS
	/// node over a subquery.
	/// </summary>
	public void ParsePredicate(out SQLExpressionItem result)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				{
					// One Get() comes before the inner parse and one after it, so the bracket node
					// wraps exactly the inner OR-expression.
					Get();
					ParseOrExpressionItem(out result);
					Get();
					result = new SQLExpressionBrackets(SQLContext, result);
					break;
				}
			case 1:
				{
					switch (GetWayNode().Data)
					{
						case 0:
							{
								// In this branch no left operand is parsed, so whichever tail
								// follows receives null as its left side.
								result = null;
								break;
							}
						case 1:
							{
								ParseExpressionItem(out result);
								break;
							}

						default:
							throw new Exception(ResourceStrings.GetInternedString("Unexpected symbol at (Row={0}, Col={1}), expected:{2}", 63448));
					}
					// h records the optional NOT seen in the IS NULL and IN tails, and it is
					// copied to HaveNot once that node is built.
					bool h = false;
					switch (GetWayNode().Data)
					{
						case 0:
							{
								Get();
								// This IS form is built as an ordinary binary node whose right
								// side is a constant holding one keyword, so x IS TRUE becomes
								// Binary(x, IS, Constant(TRUE)).
								SQLOperator op = new SQLOperator(SQLContext, ResourceStrings.GetInternedString("IS", 63182));
								SQLExpressionConstant c = new SQLExpressionConstant(SQLContext);
								switch (GetWayNode().Data)
								{
									case 0:
										{
											Get();
											c.AddKeyword(ResourceStrings.GetInternedString("NULL", 61645), false, 2);
											break;
										}
									case 1:
										{
											Get();
											c.AddKeyword(ResourceStrings.GetInternedString("TRUE", 58449), false, 2);
											break;
										}

									default:
										throw new Exception(ResourceStrings.GetInternedString("Unexpected symbol at (Row={0}, Col={1}), expected:{2}", 63448));
								}
								result = new SQLExpressionOperatorBinary(SQLContext, result, op, c);
								break;
							}
						case 1:
							{
								SQLOperator op;
								ParseComparisonOperator(out op);
								// The binary node starts with only a left side and an operator,
								// and its RExpression is then filled in place through the out
								// argument by either a plain expression or a quantified subquery.
								result = new SQLExpressionOperatorBinary(SQLContext, result, op);
								switch (GetWayNode().Data)
								{
									case 0:
										{
											ParseExpressionItem(out ((SQLExpressionOperatorBinary)(result)).RExpression);
											break;
										}
									case 1:
										{
											ParseQuantifiedSubQuery(out ((SQLExpressionOperatorBinary)(result)).RExpression);
											break;
										}

									default:
										throw new Exception(ResourceStrings.GetInternedString("Unexpected symbol at (Row={0}, Col={1}), expected:{2}", 63448));
								}
								break;
							}
						case 2:
							{
								// Tokens are taken in order: one, then an optional one that sets
								// h, then a last one; the SQLExpressionIsNull node wraps the left
								// operand, and HaveNot is set through the SQLExpressionIs cast.
								Get();
								if (GetWayNode().Data == 1)
								{
									Get();
									h = true;
								}
								Get();
								result = new SQLExpressionIsNull(SQLContext, result);
								((SQLExpressionIs)(result)).HaveNot = h;
								break;
							}
						case 3:
							{
								// The LIKE node becomes result at once, so the optional NOT, the
								// pattern and the escape expression are written into its fields as
								// they are parsed; LikeOperator is always the LIKE keyword here.
								SQLExpressionLikeTemplate ea = new SQLExpressionLikeTemplate(SQLContext, result);
								result = ea;
								if (GetWayNode().Data == 1)
								{
									Get();
									ea.HaveNot = true;
								}
								Get();
								ea.LikeOperator = ResourceStrings.GetInternedString("LIKE", 61178);
								ParseExpressionItem(out ea.Like);
								// An escape expression is parsed only when this branch index is 1;
								// otherwise Escape keeps the value the constructor gave it.
								if (GetWayNode().Data == 1)
								{
									Get();
									ParseExpressionItem(out ea.Escape);
								}
								break;
							}
						case 4:
							{
								// The left operand goes to the constructor and is also assigned to
								// LExpression; Min and Max are then parsed with one token taken
								// between them.
								SQLExpressionBetween eb = new SQLExpressionBetween(SQLContext, result);
								eb.LExpression = result;
								result = eb;
								if (GetWayNode().Data == 1)
								{
									Get();
									eb.HaveNot = true;
								}
								Get();
								ParseExpressionItem(out eb.Min);
								Get();
								ParseExpressionItem(out eb.Max);
								break;
							}
						case 5:
							{
								// The optional NOT comes before the two tokens taken here; what
								// follows then picks the IN node kind, either a subquery or an
								// expression list.
								if (GetWayNode().Data == 1)
								{
									Get();
									h = true;
								}
								Get();
								Get();
								SQLExpressionIn ein = null;
								switch (GetWayNode().Data)
								{
									case 0:
										{
											ein = new SQLExpressionInSubQuery(SQLContext, result);
											ParseSubSelect(out ((SQLExpressionInSubQuery)(ein)).SubQuery);
											break;
										}
									case 1:
										{
											ein = new SQLExpressionInSet(SQLContext, result);
											ParseExpressionList(out ((SQLExpressionInSet)(ein)).SetItems);
											break;
										}

									default:
										throw new Exception(ResourceStrings.GetInternedString("Unexpected symbol at (Row={0}, Col={1}), expected:{2}", 63448));
								}
								// Both branches assign ein and the default throws, so ein is not
								// null here; the trailing Get() takes the closing token.
								ein.HaveNot = h;
								result = ein;
								Get();
								break;
							}

						default:
							throw new Exception(ResourceStrings.GetInternedString("Unexpected symbol at (Row={0}, Col={1}), expected:{2}", 63448));
					}
					break;
				}
			case 2:
				{
					// Two tokens are taken before the subquery and one after it; the EXISTS node
					// has no left operand.
					Get();
					Get();
					result = new SQLExpressionExists(SQLContext);
					ParseSubSelect(out ((SQLExpressionExists)(result)).SubQuery);
					Get();
					break;
				}

			default:
				throw new Exception(ResourceStrings.GetInternedString("Unexpected symbol at (Row={0}, Col={1}), expected:{2}", 63448));
		}
	}

	/// <summary>
	/// Each of the nine branches only calls Get(), so the branch itself only checks that the token
	/// is one of the accepted operators.
	/// </summary>
	public void ParseComparisonOperator(out SQLOperator result)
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
					break;
				}
			case 2:
				{
					Get();
					break;
				}
			case 3:
				{
					Get();
					break;
				}
			case 4:
				{
					Get();
					break;
				}
			case 5:
				{
					Get();
					break;
				}
			case 6:
				{
					Get();
					break;
				}
			case 7:
				{
					Get();
					break;
				}
			case 8:
				{
					Get();
					break;
				}

			default:
				throw new Exception(ResourceStrings.GetInternedString("Unexpected symbol at (Row={0}, Col={1}), expected:{2}", 63448));
		}
		{
			// This runs after the switch for every matched branch, so the operator text is that of
			// the token just taken and is stored as it was written.
			result = new SQLOperator(SQLContext, CurrentToken.val);
		}
	}

	/// <summary>
	/// Reads one of three quantifier words, then a subquery between two taken tokens; the mode is
	/// written last, through the SQLExpressionCompWithSet cast, once the subquery is in place.
	/// </summary>
	public void ParseQuantifiedSubQuery(out SQLExpressionItem result)
	{
		SQLCompareWithSet mode;
		switch (GetWayNode().Data)
		{
			case 0:
				{
					Get();
					mode = SQLCompareWithSet.All;
					break;
				}
			case 1:
				{
					Get();
					mode = SQLCompareWithSet.Some;
					break;
				}
			case 2:
				{
					Get();
					mode = SQLCompareWithSet.Any;
					break;
				}

			default:
				throw new Exception(ResourceStrings.GetInternedString("Unexpected symbol at (Row={0}, Col={1}), expected:{2}", 63448));
		}
		Get();
		result = new SQLExpressionCompWithSubQuery(SQLContext);
		ParseSubSelect(out ((SQLExpressionCompWithSubQuery)(result)).SubQuery);
		Get();
		((SQLExpressionCompWithSet)(result)).CompareType = mode;
	}

	/// <summary>
	/// Builds a left-leaning chain: for a OR b OR c the loop first makes Binary(a, OR, b) and then
	/// Binary(that, OR, c), so earlier operands sit deeper in the tree.
	/// </summary>
	public void ParseOrExpression(out SQLExpressionItem result)
	{
		ParseAndExpression(out result);
		while (GetWayNode().Data == 1)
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
						break;
					}
				case 2:
					{
						Get();
						break;
					}

				default:
					throw new Exception(ResourceStrings.GetInternedString("Unexpected symbol at (Row={0}, Col={1}), expected:{2}", 63448));
			}
			// The operator text is taken from the token just read, so whichever of the three
			// alternatives matched is kept as written.
			SQLOperator op = new SQLOperator(SQLContext, CurrentToken.val);
			result = new SQLExpressionOperatorBinary(SQLContext, result, op);
			ParseAndExpression(out ((SQLExpressionOperatorBinary)(result)).RExpression);
		}
	}

	/// <summary>
	/// This is the same left-leaning fold one level lower, with unary expressions as operands;
	/// ParseOrExpression uses whole chains built here as its operands, so this level binds tighter.
	/// </summary>
	public void ParseAndExpression(out SQLExpressionItem result)
	{
		ParseUnaryExpression(out result);
		while (GetWayNode().Data == 1)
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
						break;
					}
				case 2:
					{
						Get();
						break;
					}

				default:
					throw new Exception(ResourceStrings.GetInternedString("Unexpected symbol at (Row={0}, Col={1}), expected:{2}", 63448));
			}
			SQLOperator op = new SQLOperator(SQLContext, CurrentToken.val);
			result = new SQLExpressionOperatorBinary(SQLContext, result, op);
			ParseUnaryExpression(out ((SQLExpressionOperatorBinary)(result)).RExpression);
		}
	}

	/// <summary>
	/// Prefix operators are parsed recursively, so two stacked prefixes give two nested
	/// SQLExpressionOperatorPrefix nodes; otherwise parsing falls through to a primary expression.
	/// </summary>
	public void ParseUnaryExpression(out SQLExpressionItem result)
	{
		switch (GetWayNode().Data)
		{
			case 0:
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
								break;
							}
						case 2:
							{
								Get();
								break;
							}

						default:
							throw new Exception(ResourceStrings.GetInternedString("Unexpected symbol at (Row={0}, Col={1}), expected:{2}", 63448));
					}
					// The prefix node takes its operator text from the token just read and
					// receives its operand through LExpression.
					result = new SQLExpressionOperatorPrefix(SQLContext, CurrentToken.val);
					ParseUnaryExpression(out ((SQLExpressionOperatorPrefix)(result)).LExpression);
					break;
				}
			case 1:
				{
					ParsePrimaryExpression(out result);
					break;
				}

			default:
				throw new Exception(ResourceStrings.GetInternedString("Unexpected symbol at (Row={0}, Col={1}), expected:{2}", 63448));
		}
	}

	/// <summary>
	/// There are seventeen branch indices, 0 through 16; most branches only delegate to a helper,
	/// while brackets, scalar subqueries and parameters are built inline.
	/// </summary>
	public void ParsePrimaryExpression(out SQLExpressionItem result)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				{
					Get();
					ParseExpressionItem(out result);
					Get();
					result = new SQLExpressionBrackets(SQLContext, result);
					break;
				}
			case 1:
				{
					ParseConstant(out result);
					break;
				}
			case 2:
				{
					result = new SQLExpressionColumn(SQLContext);
					ParseObjectColumn(out ((SQLExpressionColumn)(result)).Column);
					break;
				}
			case 3:
				{
					ParseFunctionOrAggregate(out result);
					break;
				}
			case 4:
				{
					// The SQLExpressionSelect node is created before the surrounding tokens are
					// taken, and its SubQuery is filled in place between them.
					result = new SQLExpressionSelect(SQLContext);
					Get();
					ParseSubSelect(out ((SQLExpressionSelect)(result)).SubQuery);
					Get();
					break;
				}
			case 5:
				{
					ParseCaseFunction(out result);
					break;
				}
			case 6:
				{
					ParseCastFunction(out result);
					break;
				}
			case 7:
				{
					ParseGroupedItem(out result);
					break;
				}
			case 8:
				{
					ParseSubstringFunction(out result);
					break;
				}
			case 9:
				{
					ParseTrimFunction(out result);
					break;
				}
			case 10:
				{
					ParseNamedStringFunction(out result);
					break;
				}
			case 11:
				{
					ParseAggregateFunction(out result);
					break;
				}
			case 12:
				{
					ParseUnaryKeywordExpression(out result);
					break;
				}
			// The parameter forms differ only in the fixed symbol stored; the name is the token
			// text after its first character, so ":id" gives Name "id", while a one-character
			// token such as a bare "?" leaves Name unset.
			case 13:
				{
					Get();
					result = new SQLExpressionParameter(SQLContext);
					((SQLExpressionParameter)(result)).Symbol = new AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString(":", 60781));
					if (CurrentToken.val.Length > 1)
						((SQLExpressionParameter)(result)).Name = new AstToken(SQLContext, CurrentToken.val.Substring(1));
					break;
				}
			case 14:
				{
					Get();
					result = new SQLExpressionParameter(SQLContext);
					((SQLExpressionParameter)(result)).Symbol = new AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("@", 60945));
					if (CurrentToken.val.Length > 1)
						((SQLExpressionParameter)(result)).Name = new AstToken(SQLContext, CurrentToken.val.Substring(1));
					break;
				}
			case 15:
				{
					Get();
					result = new SQLExpressionParameter(SQLContext);
					((SQLExpressionParameter)(result)).Symbol = new AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("?", 60750));
					if (CurrentToken.val.Length > 1)
						((SQLExpressionParameter)(result)).Name = new AstToken(SQLContext, CurrentToken.val.Substring(1));
					break;
				}
			case 16:
				{
					// This is the same call that ParseGroupedItem makes.
					ParseCastExpression(out result);
					break;
				}

			default:
				throw new Exception(ResourceStrings.GetInternedString("Unexpected symbol at (Row={0}, Col={1}), expected:{2}", 63448));
		}
	}

	/// <summary>
	/// The constant node is created before the switch so each branch appends its parts to it;
	/// number branches copy the token text, and keyword branches add a fixed word.
	/// </summary>
	public void ParseConstant(out SQLExpressionItem result)
	{
		result = new SQLExpressionConstant(SQLContext);
		switch (GetWayNode().Data)
		{
			case 0:
				{
					Get();
					((SQLExpressionConstant)(result)).AddNumber(CurrentToken.val, false, 2);
					break;
				}
			case 1:
				{
					Get();
					((SQLExpressionConstant)(result)).AddNumber(CurrentToken.val, false, 2);
					break;
				}
			case 2:
				{
					Get();
					((SQLExpressionConstant)(result)).AddKeyword(ResourceStrings.GetInternedString("CURRENT_DATE", 57850), false, 2);
					break;
				}
			case 3:
				{
					AstTokenString v;
					ParseStringToken(out v);
					((SQLExpressionConstant)(result)).Add(v);
					break;
				}
			// Typed literals are stored as three parts in order: keyword, space, then the string
			// token, so a DATE prefix before 'x' is kept as DATE, a space, then 'x'.
			case 4:
				{
					Get();
					AstTokenString v;
					ParseStringToken(out v);
					((SQLExpressionConstant)(result)).AddKeyword(ResourceStrings.GetInternedString("DATE", 62798));
					((SQLExpressionConstant)(result)).AddSpace();
					((SQLExpressionConstant)(result)).Add(v);
					break;
				}
			case 5:
				{
					Get();
					AstTokenString v;
					ParseStringToken(out v);
					((SQLExpressionConstant)(result)).AddKeyword(ResourceStrings.GetInternedString("TIME", 59705));
					((SQLExpressionConstant)(result)).AddSpace();
					((SQLExpressionConstant)(result)).Add(v);
					break;
				}
			case 6:
				{
					Get();
					AstTokenString v;
					ParseStringToken(out v);
					((SQLExpressionConstant)(result)).AddKeyword(ResourceStrings.GetInternedString("TIMESTAMP", 59636));
					((SQLExpressionConstant)(result)).AddSpace();
					((SQLExpressionConstant)(result)).Add(v);
					break;
				}
			case 7:
				{
					Get();
					((SQLExpressionConstant)(result)).AddNumber(CurrentToken.val, false, 2);
					break;
				}
			case 8:
				{
					Get();
					((SQLExpressionConstant)(result)).AddKeyword(ResourceStrings.GetInternedString("TRUE", 62636), false, 2);
					break;
				}
			case 9:
				{
					Get();
					((SQLExpressionConstant)(result)).AddKeyword(ResourceStrings.GetInternedString("FALSE", 60598), false, 2);
					break;
				}
			case 10:
				{
					Get();
					((SQLExpressionConstant)(result)).AddKeyword(ResourceStrings.GetInternedString("CONTAINS", 57401), false, 2);
					break;
				}
			case 11:
				{
					Get();
					((SQLExpressionConstant)(result)).AddKeyword(ResourceStrings.GetInternedString("NEXT", 62243), false, 2);
					break;
				}

			default:
				throw new Exception(ResourceStrings.GetInternedString("Unexpected symbol at (Row={0}, Col={1}), expected:{2}", 63448));
		}
	}

	/// <summary>
	/// Reads a dotted name of one to five identifiers: each nested check allows one more leading
	/// part, the Get() after it takes the separator, and the four nested checks cap the total at
	/// five.
	/// </summary>
	public void ParseObjectColumn(out SQLObjectColumn result)
	{
		result = new SQLObjectColumn(SQLContext);
		AstTokenIdentifier v;
		if (GetWayNode().Data == 1)
		{
			if (GetWayNode().Data == 1)
			{
				if (GetWayNode().Data == 1)
				{
					if (GetWayNode().Data == 1)
					{
						ParseIdentifier6(out v);
						// Every identifier is passed to Insert with index 0, after the ones read
						// earlier; for a.b.c the calls are Insert(0, a), then Insert(0, b), then
						// Insert(0, c).
						result.Insert(0, v);
						Get();
					}
					ParseIdentifier6(out v);
					result.Insert(0, v);
					Get();
				}
				ParseIdentifier6(out v);
				result.Insert(0, v);
				Get();
			}
			ParseIdentifier6(out v);
			result.Insert(0, v);
			Get();
		}
		ParseIdentifier6(out v);
		result.Insert(0, v);
	}

	public void ParseFunctionOrAggregate(out SQLExpressionItem result)
	{
		SQLQualifiedName f;
		SQLExpressionList pl;
		// pre starts as All and becomes Distinct only when the Distinct branch below is chosen, so
		// a call with no prefix or with the other prefix keeps All.
		SQLAggregateParamPrefix pre = SQLAggregateParamPrefix.All;
		switch (GetWayNode().Data)
		{
			case 0:
				{
					ParseQualifiedNameInto(out f);
					break;
				}
			case 1:
				{
					ParseQualifiedTypeName(out f);
					break;
				}

			default:
				throw new Exception(ResourceStrings.GetInternedString("Unexpected symbol at (Row={0}, Col={1}), expected:{2}", 63448));
		}
		// The token after the name is taken here, and the final Get() of the method takes the
		// closing one.
		Get();
		switch (GetWayNode().Data)
		{
			case 0:
				{
					// In this branch the one token taken is not stored anywhere, and Prefix and
					// Params keep the constructor's values.
					Get();
					result = new SQLExpressionAggregate(SQLContext);
					((SQLExpressionAggregate)(result)).Name = f;
					break;
				}
			case 1:
				{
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
									pre = SQLAggregateParamPrefix.Distinct;
									break;
								}

							default:
								throw new Exception(ResourceStrings.GetInternedString("Unexpected symbol at (Row={0}, Col={1}), expected:{2}", 63448));
						}
					}
					ParseFunctionParams(out pl);
					// The name decides the node kind: if SQLContext reports it as a prefixed,
					// built-in or custom aggregate, an aggregate node is built and its name passed
					// to AggregateNormalize; any other name gives a plain function node, and pre
					// is discarded.
					if (SQLContext.IsNameOfPrefixedAggregate(f) || SQLContext.IsNameOfAggregate(f) || SQLContext.IsNameOfCustomAggregate(f))
					{
						result = new SQLExpressionAggregate(SQLContext);
						((SQLExpressionAggregate)(result)).Name = f;
						SQLContext.AggregateNormalize(((SQLExpressionAggregate)(result)).Name);
						((SQLExpressionAggregate)(result)).Prefix = pre;
						((SQLExpressionAggregate)(result)).Params = pl;
					}
					else
					{
						result = new SQLExpressionFunction(SQLContext);
						((SQLExpressionFunction)(result)).Name = f;
						((SQLExpressionFunction)(result)).Params = pl;
					}
					break;
				}

			default:
				throw new Exception(ResourceStrings.GetInternedString("Unexpected symbol at (Row={0}, Col={1}), expected:{2}", 63448));
		}
		Get();
	}

	public void ParseCaseFunction(out SQLExpressionItem result)
	{
		// The first form parses a Value and then tests as plain expressions; the second has no
		// Value and parses each test as an OR-expression.
		SQLExpressionCaseFunction ea = new SQLExpressionCaseFunction(SQLContext);
		result = ea;
		Get();
		switch (GetWayNode().Data)
		{
			case 0:
				{
					ParseExpressionItem(out ea.Value);
					// Each item is added to the CASE node before its Test and Result are parsed
					// into its fields; the first item is required, and more items follow while the
					// branch index is 1.
					SQLCaseFunctionItem cfi = new SQLCaseFunctionItem(SQLContext);
					ea.Add(cfi);
					Get();
					ParseExpressionItem(out cfi.Test);
					Get();
					ParseExpressionItem(out cfi.Result);
					while (GetWayNode().Data == 1)
					{
						cfi = new SQLCaseFunctionItem(SQLContext);
						ea.Add(cfi);
						Get();
						ParseExpressionItem(out cfi.Test);
						Get();
						ParseExpressionItem(out cfi.Result);
					}
					break;
				}
			case 1:
				{
					SQLCaseFunctionItem cfi = new SQLCaseFunctionItem(SQLContext);
					ea.Add(cfi);
					Get();
					ParseOrExpressionItem(out cfi.Test);
					Get();
					ParseExpressionItem(out cfi.Result);
					while (GetWayNode().Data == 1)
					{
						cfi = new SQLCaseFunctionItem(SQLContext);
						ea.Add(cfi);
						Get();
						ParseOrExpressionItem(out cfi.Test);
						Get();
						ParseExpressionItem(out cfi.Result);
					}
					break;
				}

			default:
				throw new Exception(ResourceStrings.GetInternedString("Unexpected symbol at (Row={0}, Col={1}), expected:{2}", 63448));
		}
		// The ELSE part is optional and leaves ElseExpression unset when absent; the last Get()
		// takes the closing token.
		if (GetWayNode().Data == 1)
		{
			Get();
			ParseExpressionItem(out ea.ElseExpression);
		}
		Get();
	}

	public void ParseCastFunction(out SQLExpressionItem result)
	{
		// Takes two tokens, then the operand, one token, the target type through SQLType, and a
		// final token, in that fixed order.
		SQLExpressionCast ea = new SQLExpressionCast(SQLContext);
		result = ea;
		Get();
		Get();
		ParseExpressionItem(out ea.LExpression);
		Get();
		SQLType(out ea.CastToType);
		Get();
	}

	/// <summary>
	/// Only delegates to ParseCastExpression, the same call as branch 16 of ParsePrimaryExpression.
	/// </summary>
	public void ParseGroupedItem(out SQLExpressionItem result)
	{
		ParseCastExpression(out result);
	}
}
}
