/*
 * Parses SQL predicates and value expressions by recursive descent, building a tree of SQL
 * expression nodes with one method per grammar rule. Each branch point asks GetWayNode().Data for
 * its own choice and consumes tokens with Get(), so the calls must stay in the same order as the
 * grammar's decision points. Text that varies is read from CurrentToken.val after the Get() that
 * consumed it, and fixed keyword text comes from ResourceStrings. Results are returned through out
 * parameters, often written straight into fields of a node built just before. Binding strength
 * comes from the call chain: additive expressions are built from multiplicative ones, those from
 * unary ones, and unary ones from primary ones.
 */
using System;


namespace CyviNix.SyveVio
{
	internal partial class QueryParser3 : BaseParser
	{
		/// <summary>
		/// Builds one predicate node in `a`: a bracketed OR expression, a left operand followed by
		/// one predicate tail, or an existence test over a subquery.
		/// </summary>
		public void ParsePredicate(out SQLExpressionItem a)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					// The Get() calls on either side of ParseOrExpression consume the enclosing
					// delimiters, and the result is wrapped in SQLExpressionBrackets so the
					// grouping stays in the tree.
					Get();
					ParseOrExpression(out a);
					Get();
					a = new SQLExpressionBrackets(SQLContext, a);
					break;
				case 1:
					switch (GetWayNode().Data)
					{
						case 0:
							// Choice 0 leaves the predicate with no left operand, so whichever
							// tail follows wraps a null `a`.
							a = null;
							break;
						case 1:
							ParseExpressionItem(out a);
							break;
						default:
						throw new Exception(ResourceStrings.GetInternedString("", 63448));
					}
					// HaveNot is shared only by the IS and IN tails below; the LIKE and BETWEEN
					// tails set the flag on their own node instead.
					bool HaveNot = false;
					switch (GetWayNode().Data)
					{
						case 0:
							// This tail builds a binary node from a fixed operator string and a
							// constant whose keyword is one of two fixed strings. It returns at
							// once because nothing remains to parse.
							Get();
							SQLOperator Operator = new SQLOperator(SQLContext, ResourceStrings.GetInternedString("", 63182));
							SQLExpressionConstant ConstantExpression = new SQLExpressionConstant(SQLContext);
							switch (GetWayNode().Data)
							{
								case 0:
									Get();
									ConstantExpression.AddKeyword(ResourceStrings.GetInternedString("", 61645), false, 2);
									break;
								case 1:
									Get();
									ConstantExpression.AddKeyword(ResourceStrings.GetInternedString("", 58449), false, 2);
									break;
								default:
								throw new Exception(ResourceStrings.GetInternedString("", 63448));
							}
							a = new SQLExpressionOperatorBinary(SQLContext, a, Operator, ConstantExpression);
							return;
						case 1:
							SQLOperator Operator1;
							ParseComparisonOperator(out Operator1);
							// The binary node is created with only its left side and operator; its
							// RExpression field is then filled through the out argument, either
							// from a plain expression or from a quantified subquery.
							a = new SQLExpressionOperatorBinary(SQLContext, a, Operator1);
							switch (GetWayNode().Data)
							{
								case 0:
									ParseExpressionItem(out ((SQLExpressionOperatorBinary)a).RExpression);
									break;
								case 1:
									ParseQuantifiedSubQuery(out ((SQLExpressionOperatorBinary)a).RExpression);
									break;
								default:
								throw new Exception(ResourceStrings.GetInternedString("", 63448));
							}
							break;
						case 2:
							Get();
							// The optional negation is read before the kind of test is chosen, so
							// the flag can only be applied after the node exists.
							if (GetWayNode().Data == 1)
							{
								Get();
								HaveNot = true;
							}
							switch (GetWayNode().Data)
							{
								case 0:
									Get();
									a = new SQLExpressionIsNull(SQLContext, a);
									break;
								case 1:
									Get();
									a = new SQLExpressionIsFalse(SQLContext, a);
									break;
								case 2:
									Get();
									a = new SQLExpressionIsTrue(SQLContext, a);
									break;
								case 3:
									Get();
									a = new SQLExpressionIsUnknown(SQLContext, a);
									break;
								default:
								throw new Exception(ResourceStrings.GetInternedString("", 63448));
							}
							((SQLExpressionIs)a).HaveNot = HaveNot;
							break;
						case 3:
							// The LIKE node takes over `a` before negation, operator and pattern
							// are read. The Get() after the negation check consumes the operator
							// token, whose stored text is a fixed string rather than the token's
							// own text.
							SQLExpressionLikeTemplate LikeExpression = new SQLExpressionLikeTemplate(SQLContext, a);
							a = LikeExpression;
							if (GetWayNode().Data == 1)
							{
								Get();
								LikeExpression.HaveNot = true;
							}
							Get();
							LikeExpression.LikeOperator = ResourceStrings.GetInternedString("", 61178);
							ParseExpressionItem(out LikeExpression.Like);
							// The escape expression is optional and is parsed only when the next
							// choice is 1; otherwise Escape keeps whatever value the constructor
							// gave it.
							if (GetWayNode().Data == 1)
							{
								Get();
								ParseExpressionItem(out LikeExpression.Escape);
							}
							break;
						case 4:
							// LExpression is assigned here as well as being passed to the
							// constructor. The Get() before Min consumes the operator token, and
							// the Get() between Min and Max consumes the separator.
							SQLExpressionBetween BetweenExpression = new SQLExpressionBetween(SQLContext, a);
							BetweenExpression.LExpression = a;
							a = BetweenExpression;
							if (GetWayNode().Data == 1)
							{
								Get();
								BetweenExpression.HaveNot = true;
							}
							Get();
							ParseExpressionItem(out BetweenExpression.Min);
							Get();
							ParseExpressionItem(out BetweenExpression.Max);
							break;
						case 5:
							if (GetWayNode().Data == 1)
							{
								Get();
								HaveNot = true;
							}
							// The two Get() calls consume the operator token and the opening
							// delimiter, and the Get() after the inner switch consumes the closing
							// one.
							Get();
							Get();
							SQLExpressionIn InExpression = null;
							switch (GetWayNode().Data)
							{
								case 0:
									InExpression = new SQLExpressionInSubQuery(SQLContext, a);
									ParseSubSelectStatement(out ((SQLExpressionInSubQuery)InExpression).SubQuery);
									break;
								case 1:
									InExpression = new SQLExpressionInSet(SQLContext, a);
									ParseExpressionList(out ((SQLExpressionInSet)InExpression).SetItems);
									break;
								default:
								throw new Exception(ResourceStrings.GetInternedString("", 63448));
							}
							// HaveNot is set through the shared SQLExpressionIn base, so it
							// applies to both the subquery and the value-list forms.
							InExpression.HaveNot = HaveNot;
							a = InExpression;
							Get();
							break;
						default:
							throw new Exception(ResourceStrings.GetInternedString("", 63448));
					}
				break;
				case 2:
					// Two tokens are consumed before the subquery and one after it, and the
					// subquery is written straight into the new node's SubQuery field.
					Get();
					Get();
					a = new SQLExpressionExists(SQLContext);
					ParseSubSelectStatement(out ((SQLExpressionExists)a).SubQuery);
					Get();
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
		/// <summary>
		/// Yields the comparison operator in `a`. Every single-token alternative is handled the
		/// same way, by consuming the token and reusing its text. The two-token alternatives
		/// consume both tokens and store a fixed string instead.
		/// </summary>
		public void ParseComparisonOperator(out SQLOperator a)
		{
			switch (GetWayNode().Data)
			{
				case 0:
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
						case 3:
							Get();
							break;
						case 4:
							Get();
							break;
						case 5:
							Get();
							break;
						case 6:
							Get();
							break;
						case 7:
							Get();
							break;
						case 8:
							Get();
							break;
						default:
						throw new Exception(ResourceStrings.GetInternedString("", 63448));
					}
					// CurrentToken.val here is the token just consumed by whichever case ran.
					a = new SQLOperator(SQLContext, CurrentToken.val);
					break;
				case 1:
					Get();
					Get();
					a = new SQLOperator(SQLContext, ResourceStrings.GetInternedString("", 59680));
					break;
				case 2:
					Get();
					Get();
					a = new SQLOperator(SQLContext, ResourceStrings.GetInternedString("", 63693));
					break;
				default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
		/// <summary>
		/// Reads the quantifier (All, Some or Any), then a bracketed subquery. The quantifier is
		/// kept in tcode until the node exists.
		/// </summary>
		public void ParseQuantifiedSubQuery(out SQLExpressionItem a)
		{
			SQLCompareWithSet tcode;
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					tcode = SQLCompareWithSet.All;
					break;
				case 1:
					Get();
					tcode = SQLCompareWithSet.Some;
					break;
				case 2:
					Get();
					tcode = SQLCompareWithSet.Any;
					break;
				default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
			Get();
			a = new SQLExpressionCompWithSubQuery(SQLContext);
			ParseSubSelectStatement(out ((SQLExpressionCompWithSubQuery)a).SubQuery);
			Get();
			((SQLExpressionCompWithSet)a).CompareType = tcode;
		}
		/// <summary>
		/// Builds a left-nested chain: for `x op1 y op2 z` the loop first makes Binary(x, op1, y)
		/// and then Binary(that, op2, z). Operands come from ParseMultiplicativeExpression, so
		/// multiplicative operators bind tighter than these.
		/// </summary>
		public void ParseAdditiveExpression(out SQLExpressionItem a)
		{
			ParseMultiplicativeExpression(out a);
			// The loop keeps going while the next choice is 1. The inner switch only consumes
			// whichever operator token is present, and its text is then read from
			// CurrentToken.val.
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
					case 3:
						Get();
						break;
					case 4:
						Get();
						break;
					case 5:
						Get();
						break;
					default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
				}
				SQLOperator Operator = new SQLOperator(SQLContext, CurrentToken.val);
				a = new SQLExpressionOperatorBinary(SQLContext, a, Operator);
				ParseMultiplicativeExpression(out ((SQLExpressionOperatorBinary)a).RExpression);
			}
		}
		/// <summary>
		/// Works like the additive rule one level down, left-nesting binary nodes whose operands
		/// come from ParseUnaryExpression.
		/// </summary>
		public void ParseMultiplicativeExpression(out SQLExpressionItem a)
		{
			ParseUnaryExpression(out a);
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
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
				}
				SQLOperator Operator = new SQLOperator(SQLContext, CurrentToken.val);
				a = new SQLExpressionOperatorBinary(SQLContext, a, Operator);
				ParseUnaryExpression(out ((SQLExpressionOperatorBinary)a).RExpression);
			}
		}
		/// <summary>
		/// Prefix operators recurse, so two stacked prefixes before x give Prefix(Prefix(x)); any
		/// other input goes to ParsePrimaryExpression.
		/// </summary>
		public void ParseUnaryExpression(out SQLExpressionItem a)
		{
			switch (GetWayNode().Data)
			{
				case 0:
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
					a = new SQLExpressionOperatorPrefix(SQLContext, CurrentToken.val);
					// The operand is written into LExpression through the
					// SQLExpressionExpressionItem base, which the prefix node has to derive from.
					ParseUnaryExpression(out ((SQLExpressionExpressionItem)a).LExpression);
					break;
				case 1:
					ParsePrimaryExpression(out a);
					break;
				default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
		/// <summary>
		/// Dispatches on one choice value to the rule for a primary term. Several cases delegate
		/// fully to another parse method, while the rest build their node here.
		/// </summary>
		public void ParsePrimaryExpression(out SQLExpressionItem a)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					ParseExpressionItem(out a);
					Get();
					a = new SQLExpressionBrackets(SQLContext, a);
					break;
				case 1:
					ParseConstant(out a);
					break;
				case 2:
					Get();
					AstTokenIdentifier Parameter;
					ParseIdentifier(out Parameter);
					a = new SQLExpressionVariable(SQLContext);
					((SQLExpressionVariable)a).Variable = Parameter;
					break;
				case 3:
					a = new SQLExpressionColumn(SQLContext);
					ParseColumnName(out ((SQLExpressionColumn)a).Column);
					break;
				case 4:
					ParseFunctionOrAggregate(out a);
					// When a window clause follows the call, the function node becomes the first
					// entry of an SQLExpressionAnalytic item list, followed by a space entry.
					// ParseWindowClause then appends the window parts to the same list.
					if (GetWayNode().Data == 1)
					{
						SQLExpressionItem AnalyticExpression = new SQLExpressionAnalytic(SQLContext);
						AstNodeWithList Items = new AstNodeWithList(SQLContext);
						((SQLExpressionNodeList)AnalyticExpression).Items = Items;
						Items.Add(a);
						Items.Space();
						a = AnalyticExpression;
						ParseWindowClause(Items);
					}
					break;
				case 5:
					a = new SQLExpressionSelect(SQLContext);
					Get();
					ParseSubSelectStatement(out ((SQLExpressionSelect)a).SubQuery);
					Get();
					break;
				case 6:
					ParseCaseExpression(out a);
					break;
				case 7:
					ParseIfExpression(out a);
					break;
				case 8:
					ParseCastExpression(out a);
					break;
				case 9:
					ParseConvertExpression(out a);
					break;
				case 10:
					ParseExtractFunction(out a);
					break;
				case 11:
					ParseSubstringFunction(out a);
					break;
				case 12:
					ParseAggregateFunction(out a);
					break;
				case 13:
					ParseDistinctFunction(out a);
					break;
				case 14:
					// All three parameter forms share this pattern: a fixed symbol string, plus a
					// Name taken from the token text after its first character. A five-character
					// token gives a four-character Name. A one-character token sets no Name.
					Get();
					a = new SQLExpressionParameter(SQLContext);
					((SQLExpressionParameter)a).Symbol = new AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 60781));
					if (CurrentToken.val.Length > 1)
						((SQLExpressionParameter)a).Name = new AstToken(SQLContext, CurrentToken.val.Substring(1));
					break;
				case 15:
					Get();
					a = new SQLExpressionParameter(SQLContext);
					((SQLExpressionParameter)a).Symbol = new AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 60945));
					if (CurrentToken.val.Length > 1)
						((SQLExpressionParameter)a).Name = new AstToken(SQLContext, CurrentToken.val.Substring(1));
					break;
				case 16:
					Get();
					a = new SQLExpressionParameter(SQLContext);
					((SQLExpressionParameter)a).Symbol = new AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 60750));
					if (CurrentToken.val.Length > 1)
						((SQLExpressionParameter)a).Name = new AstToken(SQLContext, CurrentToken.val.Substring(1));
					break;
				default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
		/// <summary>
		/// The constant node is created before the switch, so `a` is already assigned even if an
		/// unexpected choice throws. Numeric cases copy the consumed token's text, and other cases
		/// add a fixed keyword.
		/// </summary>
		public void ParseConstant(out SQLExpressionItem a)
		{
			a = new SQLExpressionConstant(SQLContext);
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					((SQLExpressionConstant)a).AddNumber(CurrentToken.val, false, 2);
					break;
				case 1:
					Get();
					((SQLExpressionConstant)a).AddNumber(CurrentToken.val, false, 2);
					break;
				case 2:
					Get();
					((SQLExpressionConstant)a).AddKeyword(ResourceStrings.GetInternedString("", 57850), false, 2);
					break;
				case 3:
					AstTokenString S;
					// String literals are read through ReadStringToken rather than Get(), and the
					// resulting string token is added as it is.
					ReadStringToken(out S);
					((SQLExpressionConstant)a).Add(S);
					break;
				case 4:
					Get();
					((SQLExpressionConstant)a).AddNumber(CurrentToken.val, false, 2);
					break;
				case 5:
					// This keyword case takes its text from the token after SkipKeywordToken, not
					// from a fixed resource string.
					SkipKeywordToken();
					((SQLExpressionConstant)a).AddKeyword(CurrentToken.val, false, 2);
					break;
				case 6:
					Get();
					((SQLExpressionConstant)a).AddKeyword(ResourceStrings.GetInternedString("", 62636), false, 2);
					break;
				case 7:
					Get();
					((SQLExpressionConstant)a).AddKeyword(ResourceStrings.GetInternedString("", 60598), false, 2);
					break;
				case 8:
					Get();
					((SQLExpressionConstant)a).AddKeyword(ResourceStrings.GetInternedString("", 57401), false, 2);
					break;
				case 9:
					Get();
					((SQLExpressionConstant)a).AddKeyword(ResourceStrings.GetInternedString("", 62243), false, 2);
					break;
				default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
		/// <summary>
		/// Parses a column name with up to four optional qualifier parts before the final part,
		/// each part followed by a separator consumed by Get(). Every part is inserted at position
		/// 0 of the column object.
		/// </summary>
		public void ParseColumnName(out SQLObjectColumn a)
		{
			AstTokenIdentifier S;
			a = new SQLObjectColumn(SQLContext);
			if (GetWayNode().Data == 1)
			{
				if (GetWayNode().Data == 1)
				{
					if (GetWayNode().Data == 1)
					{
						if (GetWayNode().Data == 1)
						{
							switch (GetWayNode().Data)
							{
								case 0:
									ParseIdentifier(out S);
									a.Insert(0, S);
									break;
								case 1:
									// Choice 1 consumes no token for this part and inserts an
									// identifier built from an empty string, so the separator is
									// read next.
									a.InsertIdentifier(0, "", false, 2);
									break;
								default:
								throw new Exception(ResourceStrings.GetInternedString("", 63448));
							}
							Get();
						}
						switch (GetWayNode().Data)
						{
							case 0:
								ParseIdentifier(out S);
								a.Insert(0, S);
								break;
							case 1:
								a.InsertIdentifier(0, "", false, 2);
								break;
							default:
							throw new Exception(ResourceStrings.GetInternedString("", 63448));
						}
						Get();
					}
					switch (GetWayNode().Data)
					{
						case 0:
							ParseIdentifier(out S);
							a.Insert(0, S);
							break;
						case 1:
							a.InsertIdentifier(0, "", false, 2);
							break;
						default:
						throw new Exception(ResourceStrings.GetInternedString("", 63448));
					}
					Get();
				}
				// The innermost qualifier level has no empty alternative: once the outer check is
				// taken, this part is always parsed as an identifier.
				ParseIdentifier(out S);
				a.Insert(0, S);
				Get();
			}
			// The final part is either an identifier or one of two fixed keywords, each consumed
			// with Get() before it is inserted.
			switch (GetWayNode().Data)
			{
				case 0:
					ParseIdentifier(out S);
					a.Insert(0, S);
					break;
				case 1:
					Get();
					a.InsertKeyword(0, ResourceStrings.GetInternedString("", 61415), false, 2);
					break;
				case 2:
					Get();
					a.InsertKeyword(0, ResourceStrings.GetInternedString("", 61952), false, 2);
					break;
				default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
		/// <summary>
		/// After the qualified name and the opening token, this method either builds a
		/// parameterless aggregate or reads an argument list with an optional prefix. It then
		/// decides between aggregate and plain function by checking the name against the SQLContext
		/// lookups. The Get() at the end consumes the closing token in both paths.
		/// </summary>
		public void ParseFunctionOrAggregate(out SQLExpressionItem a)
		{
			// ParamPrefix stays at its default unless the Distinct alternative is taken; the other
			// prefix alternative consumes its token but leaves the default.
			SQLAggregateParamPrefix ParamPrefix = default(SQLAggregateParamPrefix);
			SQLQualifiedName Name;
			ParseQualifiedName(out Name);
			Get();
			switch (GetWayNode().Data)
			{
				case 0:
					// This aggregate gets only a Name. Prefix and Params are not assigned on this
					// path.
					Get();
					a = new SQLExpressionAggregate(SQLContext);
					((SQLExpressionAggregate)a).Name = Name;
					break;
				case 1:
					if (GetWayNode().Data == 1)
					{
						switch (GetWayNode().Data)
						{
							case 0:
								Get();
								break;
							case 1:
								Get();
								ParamPrefix = SQLAggregateParamPrefix.Distinct;
								break;
							default:
							throw new Exception(ResourceStrings.GetInternedString("", 63448));
						}
					}
					SQLExpressionList OptionsList;
					ReadExpressionList(out OptionsList);
					if (SQLContext.IsNameOfPrefixedAggregate(Name) || SQLContext.IsNameOfAggregate(Name) || SQLContext.IsNameOfCustomAggregate(Name))
					{
						a = new SQLExpressionAggregate(SQLContext);
						((SQLExpressionAggregate)a).Name = Name;
						// The name is normalized by SQLContext after it has been stored on the
						// aggregate node.
						SQLContext.AggregateNormalize(((SQLExpressionAggregate)a).Name);
						((SQLExpressionAggregate)a).Prefix = ParamPrefix;
						((SQLExpressionAggregate)a).Params = OptionsList;
					}
					else
					{
						a = new SQLExpressionFunction(SQLContext);
						((SQLExpressionFunction)a).Name = Name;
						((SQLExpressionFunction)a).Params = OptionsList;
					}
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
			Get();
		}
	}
}
