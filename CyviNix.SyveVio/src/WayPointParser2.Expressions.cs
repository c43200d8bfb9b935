/*
 * Parses SQL predicates and value expressions by recursive descent for WayPointParser2, turning
 * tokens into SQLExpressionItem trees. Each decision reads GetWayNode().Data, consumes tokens with
 * Get(), and throws an exception built from a resource string when the value matches no branch.
 * ParseExpressionList, ParseAdditiveExpression, ParseUnaryExpression and ParsePrimaryExpression
 * form a chain in which each level parses its operands with the next level, so operators handled
 * further down bind tighter. Operator text is read from t.val right after the Get() that consumed
 * the token, and every node created receives the shared SQLContext.
 */
using System;
using System.Resources;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser2 : BaseParser
{
	#region ParsePredicate

	/// <summary>
	/// Returns one of three forms chosen by GetWayNode().Data: a plain expression list, a left
	/// operand followed by exactly one predicate suffix, or an existence test over a subquery.
	/// </summary>
	public void ParsePredicate(out SQLExpressionItem a)
	{
		switch (GetWayNode().Data)
		{
			case 0:
			{
				ParseExpressionList(out a);
				break;
			}
			case 1:
			{
				{
					// The left operand is either absent (a = null) or an expression list. Each
					// suffix branch below wraps it in either case, so a null left operand is
					// carried into the resulting node.
					switch (GetWayNode().Data)
					{
						case 0:
						{
							{
								a = null;
							}
					
							break;
						}
						case 1:
						{
							{
								ParseExpressionList(out a);
							}
					
							break;
						}
						default:
							throw new Exception(ResourceStrings.GetInternedString("", 63448));
					}
					// Set only by cases 2, 3 and 6, when their optional token is present. The Like
					// and Between branches record negation on their own node instead.
					bool isNot = false;
					switch (GetWayNode().Data)
					{
						case 0:
						{
							Get();
							// Builds a binary node whose right side is a constant holding one of
							// two keywords. The operator symbol comes from a fixed resource
							// string, not from t.val.
							SQLOperator symbol = new SQLOperator(SQLContext, ResourceStrings.GetInternedString("", 63182));
							SQLExpressionConstant a0 = new SQLExpressionConstant(SQLContext);
							switch (GetWayNode().Data)
							{
								case 0:
								{
									Get();
									a0.AddKeyword(ResourceStrings.GetInternedString("", 61645));
									break;
								}
								case 1:
								{
									Get();
									a0.AddKeyword(ResourceStrings.GetInternedString("", 58449));
									break;
								}
								default:
									throw new Exception(ResourceStrings.GetInternedString("", 63448));
							}
							a = new SQLExpressionOperatorBinary(SQLContext, a, symbol, a0);
							break;
						}
						case 1:
						{
							ParseComparisonOperator(out SQLOperator symbol);
							// The binary node starts with only a left side and an operator, and
							// RExpression is filled afterwards through an out argument. Because
							// out needs a variable, RExpression and the other targets filled this
							// way in this file must remain fields and must not become properties.
							a = new SQLExpressionOperatorBinary(SQLContext, a, symbol);
							switch (GetWayNode().Data)
							{
								case 0:
								{
									{
										ParseExpressionList(out ((SQLExpressionOperatorBinary)a).RExpression);
									}
					
									break;
								}
								case 1:
								{
									{
										// The quantified form replaces the right side with an All,
										// Some or Any node over a subquery or a set.
										ParseQuantifiedComparison(out ((SQLExpressionOperatorBinary)a).RExpression);
									}
					
									break;
								}
								default:
									throw new Exception(ResourceStrings.GetInternedString("", 63448));
							}
							break;
						}
						case 2:
						{
							Get();
							if (GetWayNode().Data == 1)
							{
								Get();
								isNot = true;
							}
							Get();
							// One token is consumed before the optional negation token and one
							// after it. The node then wraps the current left operand.
							a = new SQLExpressionIsNull(SQLContext, a);

							((SQLExpressionIsNull)a).HaveNot = isNot;
							break;
						}
						case 3:
						{
							Get();
							if (GetWayNode().Data == 1)
							{
								Get();
								isNot = true;
							}
							// The constant is attached to the node before its keyword is set. The
							// node holds the same object, so the keyword chosen below still
							// appears in the tree.
							a = new SQLExpressionIsValue(SQLContext, a);
							SQLExpressionConstant value = new SQLExpressionConstant(SQLContext);
							((SQLExpressionIsValue)a).Value = value;

							((SQLExpressionIs)a).HaveNot = isNot;
							switch (GetWayNode().Data)
							{
								case 0:
								{
									Get();
									value.Keyword(ResourceStrings.GetInternedString("", 61296));
									break;
								}
								case 1:
								{
									Get();
									value.Keyword(ResourceStrings.GetInternedString("", 61801));
									break;
								}
								default:
									throw new Exception(ResourceStrings.GetInternedString("", 63448));
							}
							break;
						}
						case 4:
						{
							// LikeOperator is fixed from a resource string. Escape is optional and
							// stays unset unless GetWayNode().Data is 1 after the pattern has been
							// parsed.
							SQLExpressionLikeTemplate temp = new SQLExpressionLikeTemplate(SQLContext, a);
							a = temp;
							if (GetWayNode().Data == 1)
							{
								Get();
								((SQLExpressionLikeTemplate)temp).HaveNot = true;
							}
							Get();
							((SQLExpressionLikeTemplate)temp).LikeOperator = ResourceStrings.GetInternedString("", 61178);
							ParseExpressionList(out ((SQLExpressionLikeTemplate)temp).Like);
							if (GetWayNode().Data == 1)
							{
								Get();
								ParseExpressionList(out ((SQLExpressionLikeTemplate)temp).Escape);
							}
							break;
						}
						case 5:
						{
							// Both the constructor and LExpression receive the left operand. One
							// Get() before Min and one between Min and Max consume the separating
							// tokens, so Min and Max are each a full expression list.
							SQLExpressionBetween e2 = new SQLExpressionBetween(SQLContext, a);
							e2.LExpression = a;
							a = e2;
							if (GetWayNode().Data == 1)
							{
								Get();
								e2.HaveNot = true;
							}
							Get();
							ParseExpressionList(out e2.Min);
							Get();
							ParseExpressionList(out e2.Max);
							break;
						}
						case 6:
						{
							if (GetWayNode().Data == 1)
							{
								Get();
								isNot = true;
							}
							// Two tokens are consumed before the subquery or set and one after it.
							// HaveNot is applied only once the concrete node type is known.
							Get();
							Get();
							SQLExpressionIn expr = null;
							switch (GetWayNode().Data)
							{
								case 0:
								{
									expr = new SQLExpressionInSubQuery(SQLContext, a);
									ParseSubSelect(out ((SQLExpressionInSubQuery)expr).SubQuery);
									break;
								}
								case 1:
								{
									expr = new SQLExpressionInSet(SQLContext, a);
									ParseExpressionSet(out ((SQLExpressionInSet)expr).SetItems);
									break;
								}
								default:
									throw new Exception(ResourceStrings.GetInternedString("", 63448));
							}

							expr.HaveNot = isNot;
							a = expr;
							Get();
							break;
						}
						case 7:
						{
							Get();
							// Unlike the other suffixes, the right side here is parsed with
							// ParseExpression, not ParseExpressionList.
							SQLExpressionOverlapsSimple expr = new SQLExpressionOverlapsSimple(SQLContext, a);
							a = expr;
							ParseExpression(out expr.RExpression);
							break;
						}
						default:
							throw new Exception(ResourceStrings.GetInternedString("", 63448));
					}
					break;
				}
			}
			case 2:
			{
				{
					// Two tokens come before the subquery and one follows it. This node has no
					// left operand.
					Get();
					{
						Get();
						a = new SQLExpressionExists(SQLContext);
						ParseSubSelect(out ((SQLExpressionExists)a).SubQuery);
						Get();
						break;
					}
				}
			}
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	#endregion

	#region ParseExpressionList

	/// <summary>
	/// Builds a left-leaning chain. Each pass of the first loop consumes one of three operator
	/// tokens, takes its text from t.val and parses the next additive operand. For x op y op z, the
	/// result is Binary(Binary(x, op, y), op, z).
	/// </summary>
	public void ParseExpressionList(out SQLExpressionItem a)
	{
		ParseAdditiveExpression(out a);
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
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
			SQLOperator op = new SQLOperator(SQLContext, t.val);
			a = new SQLExpressionOperatorBinary(SQLContext, a, op);
			ParseAdditiveExpression(out ((SQLExpressionOperatorBinary)a).RExpression);
		}
		// Each pass replaces a with a node list holding the previous expression, a space, a
		// symbol, the parsed data type and a closing symbol. Repeated passes therefore nest the
		// earlier list as the first item of the new one.
		while (GetWayNode().Data == 1)
		{
			Get();
			SQLType a2;
			ParseDataType(out a2);
			Get();
			SQLExpressionItem left = a;
			AstNodeWithList temp = new AstNodeWithList(SQLContext);
			a = new SQLExpressionNodeList(SQLContext);
			((SQLExpressionNodeList)a).Items = temp;
			temp.Add(left);

			temp.Space().Symbol(ResourceStrings.GetInternedString("", 57973)).Add(a2);
			temp.Symbol(ResourceStrings.GetInternedString("", 62372));
		}
	}

	#endregion

	#region ParseComparisonOperator

	/// <summary>
	/// All fifteen branches just consume one token, so the switch only checks that a listed
	/// operator is present. The operator text is read afterwards from t.val.
	/// </summary>
	public void ParseComparisonOperator(out SQLOperator a)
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
			case 9:
			{
				Get();
				break;
			}
			case 10:
			{
				Get();
				break;
			}
			case 11:
			{
				Get();
				break;
			}
			case 12:
			{
				Get();
				break;
			}
			case 13:
			{
				Get();
				break;
			}
			case 14:
			{
				Get();
				break;
			}
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
		a = new SQLOperator(SQLContext, t.val);
	}

	#endregion
	#region ParseQuantifiedComparison

	/// <summary>
	/// Picks All, Some or Any, consumes a token, parses either a subquery or a set of expressions,
	/// then consumes one more token.
	/// </summary>
	public void ParseQuantifiedComparison(out SQLExpressionItem a)
	{
		SQLCompareWithSet a0 = 0;
		switch (GetWayNode().Data)
		{
			case 0:
			{
				{
					a0 = SQLCompareWithSet.All;
				}
					
				Get();
				
				break;
			}
			case 1:
			{
				Get();
				{
					a0 = SQLCompareWithSet.Some;
				}
					
				break;
			}
			case 2:
			{
				Get();
				{
					a0 = SQLCompareWithSet.Any;
				}
					
				break;
			}
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
		
		Get();
		switch (GetWayNode().Data)
		{
			case 0:
			{
				{
					a = new SQLExpressionCompWithSubQuery(SQLContext);
					ParseSubSelect(out ((SQLExpressionCompWithSubQuery)(a)).SubQuery);
				}
					
				break;
			}
			case 1:
			{
				{
					a = new SQLExpressionCompWithSetSetOfExpressions(SQLContext);
					ParseExpressionSet(out ((SQLExpressionCompWithSetSetOfExpressions)(a)).Items);
				}
					
				break;
			}
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
		
		// CompareType is set through the base type SQLExpressionCompWithSet. Both node types built
		// above must therefore derive from it, or the cast fails at run time.
		Get();
		((SQLExpressionCompWithSet)(a)).CompareType = a0;
	}

	#endregion
	#region ParseAdditiveExpression

	/// <summary>
	/// Uses the same left-leaning loop as ParseExpressionList, but with five operator tokens and
	/// unary operands, so these operators bind tighter than those in ParseExpressionList.
	/// </summary>
	public void ParseAdditiveExpression(out SQLExpressionItem a)
	{
		ParseUnaryExpression(out a);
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
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
			SQLOperator op = new SQLOperator(SQLContext, t.val);
			a = new SQLExpressionOperatorBinary(SQLContext, a, op);
			ParseUnaryExpression(out ((SQLExpressionOperatorBinary)a).RExpression);
		}
	}

	#endregion

	#region ParseDataType

	/// <summary>
	/// Разбор типов
	/// </summary>
	public void ParseDataType(out SQLType a)
	{
		// Branch 0 delegates to ParseNamedType. Branch 1 collects type-name and modifier tokens
		// into one list stored on an SQLTypeStandard.
		switch (GetWayNode().Data)
		{
			case 0:
			{
				ParseNamedType(out a);
				break;
			}
			case 1:
			{
				SQLTypeStandard tp1 = new SQLTypeStandard(SQLContext);
				AstNodeWithList list = new AstNodeWithList(SQLContext);
				
				tp1.Tokens = list;
				a = tp1;
				// Each pass adds one name or modifier, and a space is inserted only when another
				// part follows. For example, two parts give part, space, part, with no trailing
				// space.
				while (true) {
					switch (GetWayNode().Data)
					{
						case 0:
						{
							ParseTypeName(list);
							break;
						}
						case 1:
						{
							ParseTypeModifier(list);
							break;
						}
						default:
							throw new Exception(ResourceStrings.GetInternedString("", 63448));
					}
					if (GetWayNode().Data == 1) {
						list.Space();
					} else {
						break;
					}
				}

				break;
			}
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	#endregion

	#region ParseUnaryExpression

	public void ParseUnaryExpression(out SQLExpressionItem a)
	{
		switch (GetWayNode().Data)
		{
			case 0:
			{
				// Prefix operators recurse, so stacked prefixes nest. Two prefix tokens before x
				// give Prefix(Prefix(x)), where the inner node belongs to the token nearest x.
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
						throw new Exception(ResourceStrings.GetInternedString("", 63448));
				}
				a = new SQLExpressionOperatorPrefix(SQLContext, t.val);
				ParseUnaryExpression(out ((SQLExpressionOperatorPrefix)a).LExpression);
				break;
			}
			case 1:
			{
				ParsePrimaryExpression(out a);
				break;
			}
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	#endregion

	#region ParsePrimaryExpression

	public void ParsePrimaryExpression(out SQLExpressionItem a)
	{
		switch (GetWayNode().Data)
		{
			case 0:
			{
				// The bracketed sub-expression is parsed with ParseExpression and wrapped in
				// SQLExpressionBrackets only after the closing token is consumed.
				Get();
				ParseExpression(out a);
				Get();
				a = new SQLExpressionBrackets(SQLContext, a);
				break;
			}
			case 1:
			{
				ParseFunctionCall(out a);
				break;
			}
			case 2:
			{
				{
					// The column node is created first so that ParseColumnName can fill its Column
					// field through out.
					a = new SQLExpressionColumn(SQLContext);
					ParseColumnName(out ((SQLExpressionColumn)a).Column);
				}
					
				break;
			}
			case 3:
			{
				{
					ParseLiteral(out a);
					// An optional suffix turns the literal into a node list: the literal, a space
					// and a keyword, then either a space and a data type, or a space, a keyword
					// and a column.
					if (GetWayNode().Data == 1)
					{
						SQLExpressionItem e1 = a;
						AstNodeWithList list = new AstNodeWithList(SQLContext);
						a = new SQLExpressionNodeList(SQLContext);
						((SQLExpressionNodeList)a).Items = list;
						list.Add(e1);
						Get();
						list.Space().Keyword(ResourceStrings.GetInternedString("", 61266));
						switch (GetWayNode().Data)
						{
							case 0:
							{
								SQLType a2;
								ParseDataType(out a2);
								list.Space().Add(a2);
								break;
							}
							case 1:
							{
								Get();
								list.Space().Keyword(ResourceStrings.GetInternedString("", 63242));
								// The column node is added to the list before ParseColumnName
								// fills it. The list keeps the same object, so the parsed column
								// appears in the list.
								e1 = new SQLExpressionColumn(SQLContext);
								list.Add(e1);
								ParseColumnName(out ((SQLExpressionColumn)e1).Column);
								break;
							}
							default:
								throw new Exception(ResourceStrings.GetInternedString("", 63448));
						}
					}
				}
					
				break;
			}
			case 4:
			{
				{
					// Consumes one token before the subquery and one after it.
					a = new SQLExpressionSelect(SQLContext);
					Get();
					ParseSubSelect(out ((SQLExpressionSelect)a).SubQuery);
				}
				Get();
				break;
			}
			case 5:
			{
				ParseCaseExpression(out a);
				break;
			}
			case 6:
			{
				ParseCastExpression(out a);
				break;
			}
			case 7:
			{
				ParseExtractExpression(out a);
				break;
			}
			case 8:
			{
				ParseSubstringExpression(out a);
				break;
			}
			case 9:
			{
				ParsePositionExpression(out a);
				break;
			}
			case 10:
			{
				ParseTrimExpression(out a);
				break;
			}
			case 11:
			{
				ParseCoalesceExpression(out a);
				break;
			}
			case 12:
			{
				ParseNullIfExpression(out a);
				break;
			}
			case 13:
			{
				ParseConvertExpression(out a);
				break;
			}
			case 14:
			{
				// The three parameter branches differ only in the symbol resource string. Name is
				// the token text after its first character, so a 4-character token gives a
				// 3-character Name, and a 1-character token leaves Name unset.
				Get();
				{
					a = new SQLExpressionParameter(SQLContext);
					((SQLExpressionParameter)a).Symbol = new AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 60781));
					if (t.val.Length > 1) {
						((SQLExpressionParameter)a).Name = new AstToken(SQLContext, t.val.Substring(1));
					}
				}
				break;
			}
			case 15:
			{
				Get();
				{
					a = new SQLExpressionParameter(SQLContext);
					((SQLExpressionParameter)a).Symbol = new AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 60945));
					if (t.val.Length > 1) {
						((SQLExpressionParameter)a).Name = new AstToken(SQLContext, t.val.Substring(1));
					}
				}
				break;
			}
			case 16:
			{
				Get();
				{
					a = new SQLExpressionParameter(SQLContext);
					((SQLExpressionParameter)a).Symbol = new AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 60750));

					if (t.val.Length > 1) {
						((SQLExpressionParameter)a).Name = new AstToken(SQLContext, t.val.Substring(1));
					}
				}
				break;
			}
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	#endregion
}
}
