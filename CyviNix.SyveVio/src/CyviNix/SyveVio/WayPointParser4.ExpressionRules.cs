/*
 * Builds SQL expression trees by following a precomputed decision path: at each decision point a
 * rule reads GetWayNode().Data as the index of the branch to take. It consumes tokens with Get and
 * creates nodes bound to the shared SQLContext. ParseAndExpression2, ParseNotExpression and
 * ParsePredicate2 nest in that order, and predicates reach down to subqueries, column references
 * and expression lists. Results return through out parameters, often written straight into fields
 * of the node being built. Any Data value a switch does not expect throws a generic "Parsing
 * error" exception.
 */
using System;
namespace CyviNix.SyveVio
{
	internal partial class WayPointParser4 : BaseParser
	{
		/// <summary>
		/// Every branch yields one SQLExpressionConstant holding a single part. The branches differ
		/// in how the token is consumed and whether the token's own text or a fixed word becomes a
		/// number, keyword or builtin part.
		/// </summary>
		public void ParsePrimary(out SQLExpressionItem a)
		{
			// Created before the switch so that each case only casts it and appends its one part.
			a = new SQLExpressionConstant(SQLContext);
			switch (GetWayNode().Data)
			{
				case 0:
					this.Get();
					((SQLExpressionConstant)a).AddNumber(this.CurrentToken.val, false, 2);
					return;
				case 1:
					this.Get();
					((SQLExpressionConstant)a).AddNumber(this.CurrentToken.val, false, 2);
					return;
				case 2:
					this.Get();
					((SQLExpressionConstant)a).AddKeyword("NULL", false, 2);
					return;
				case 3:
					AstTokenString stringToken;
					// Unlike the other cases there is no Get here, because ParseNameToken consumes
					// the token itself.
					this.ParseNameToken(out stringToken);
					((SQLExpressionConstant)a).Add(stringToken);
					return;
				case 4:
					this.Get();
					((SQLExpressionConstant)a).AddNumber(this.CurrentToken.val, false, 2);
					return;
				case 5:
					this.Get();
					((SQLExpressionConstant)a).AddBuiltin(this.CurrentToken.val, false, 2);
					return;
				case 6:
					// Advances in place of Get, and the keyword then read from CurrentToken is
					// whatever that call consumed.
					this.ConsumeSmallKeywordSet();
					((SQLExpressionConstant)a).AddKeyword(this.CurrentToken.val, false, 2);
					return;
				case 7:
					this.Get();
					((SQLExpressionConstant)a).AddKeyword(ResourceStrings.GetInternedString("", 62636), false, 2);
					return;
				case 8:
					this.Get();
					((SQLExpressionConstant)a).AddKeyword(ResourceStrings.GetInternedString("", 60598), false, 2);
					return;
				case 9:
					this.Get();
					((SQLExpressionConstant)a).AddKeyword(ResourceStrings.GetInternedString("", 57401), false, 2);
					return;
				case 10:
					this.Get();
					((SQLExpressionConstant)a).AddKeyword(ResourceStrings.GetInternedString("", 62243), false, 2);
					return;
				case 11:
					this.Get();
					((SQLExpressionConstant)a).AddKeyword("NEW", false, 2);
					return;
				case 12:
					this.Get();
					((SQLExpressionConstant)a).AddKeyword(ResourceStrings.GetInternedString("", 61405), false, 2);
					return;
				case 13:
					this.Get();
					((SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 59738), false, 2);
					return;
				case 14:
					this.Get();
					((SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 60486), false, 2);
					return;
				case 15:
					this.Get();
					((SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 60929), false, 2);
					return;
				case 16:
					this.Get();
					((SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 58128), false, 2);
					return;
				case 17:
					this.Get();
					((SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 60460), false, 2);
					return;
				case 18:
					this.Get();
					((SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 60799), false, 2);
					return;
				case 19:
					this.Get();
					((SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 57879), false, 2);
					return;
				case 20:
					this.Get();
					((SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 57812), false, 2);
					return;
				case 21:
					this.Get();
					((SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 59043), false, 2);
					return;
				case 22:
					this.Get();
					((SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 59759), false, 2);
					return;
				case 23:
					this.Get();
					((SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 57690), false, 2);
					return;
				case 24:
					this.Get();
					((SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 57820), false, 2);
					return;
				case 25:
					this.Get();
					((SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 63400), false, 2);
					return;
				case 26:
					this.Get();
					((SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 62044), false, 2);
					return;
				case 27:
					this.Get();
					((SQLExpressionConstant)a).AddBuiltin(ResourceStrings.GetInternedString("", 58979), false, 2);
					return;
				default:
					throw new Exception("Parsing error");
			}
		}

		/// <summary>
		/// Each of the nine alternatives consumes exactly one token, and which one matched has no
		/// effect on the result: its text becomes the only part of the name.
		/// </summary>
		public void ParseQualifiedName3(out SQLQualifiedName a)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					this.Get();
					break;
				case 1:
					this.Get();
					break;
				case 2:
					this.Get();
					break;
				case 3:
					this.Get();
					break;
				case 4:
					this.Get();
					break;
				case 5:
					this.Get();
					break;
				case 6:
					this.Get();
					break;
				case 7:
					this.Get();
					break;
				case 8:
					this.Get();
					break;
				default:
					throw new Exception("Parsing error");
			}
			// Built after the switch so that CurrentToken is the token consumed by whichever case
			// ran.
			a = new SQLQualifiedName(SQLContext);
			a.AddIdentifier(this.CurrentToken.val, false, 2);
		}

		public void ParseExpressionList2(out SQLExpressionList a)
		{
			// Requires at least one expression. Each Data value of 1 consumes a separator and adds
			// another item, so "x, y, z" gives a list of three items.
			a = new SQLExpressionList(SQLContext);
			SQLExpressionItem item;
			this.ParseExpression(out item);
			a.Add(item);
			while (GetWayNode().Data == 1)
			{
				this.Get();
				this.ParseExpression(out item);
				a.Add(item);
			}
		}

		/// <summary>
		/// Collects a run of operands into one flat AND node rather than nesting them. "p AND q AND
		/// r" yields one SQLExpressionAnd with three children, while a lone "p" is returned
		/// unchanged.
		/// </summary>
		public void ParseAndExpression2(out SQLExpressionItem a)
		{
			SQLExpressionAnd andExpression = null;
			this.ParseNotExpression(out a);
			while (GetWayNode().Data == 1)
			{
				this.Get();
				// The AND node is created only when an operator appears, so the first operand is
				// moved into it lazily.
				if (andExpression == null)
				{
					andExpression = new SQLExpressionAnd(SQLContext);
					andExpression.Add(a);
				}
				this.ParseNotExpression(out a);
				andExpression.Add(a);
			}
			if (andExpression != null)
			{
				a = andExpression;
			}
		}

		public void ParseNotExpression(out SQLExpressionItem a)
		{
			// Negation recurses before wrapping, so "NOT NOT x" becomes Not(Not(x)), with the
			// outer Not built last.
			switch (GetWayNode().Data)
			{
				case 0:
					this.Get();
					this.ParseNotExpression(out a);
					a = new SQLExpressionNot(SQLContext, a);
					break;
				case 1:
					this.ParsePredicate2(out a);
					break;
				default:
					throw new Exception("Parsing error");
			}
		}

		/// <summary>
		/// Chooses among bracketed conditions, operator forms on a left operand, EXISTS, and
		/// full-text search. Nodes that need a right side are created first and then have their
		/// fields filled in place.
		/// </summary>
		public void ParsePredicate2(out SQLExpressionItem a)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					this.Get();
					this.ParseWhereCondition(out a);
					this.Get();
					a = new SQLExpressionBrackets(SQLContext, a);
					return;
				case 1:
					switch (GetWayNode().Data)
					{
						case 0:
							// The left operand may be absent, in which case the node built below
							// wraps null.
							a = null;
							break;
						case 1:
							this.ParseExpression(out a);
							break;
						default:
							throw new Exception("Parsing error");
					}
					bool haveNot = false;
					switch (GetWayNode().Data)
					{
						case 0:
							this.Get();
							// The consumed token is not stored; the predicate becomes a "<=>"
							// comparison against a TRUE or FALSE constant.
							SQLOperator nullSafeOperator = new SQLOperator(SQLContext, "<=>");
							SQLExpressionConstant booleanConstant = new SQLExpressionConstant(SQLContext);
							switch (GetWayNode().Data)
							{
								case 0:
									this.Get();
									booleanConstant.AddKeyword("TRUE", false, 2);
									break;
								case 1:
									this.Get();
									booleanConstant.AddKeyword("FALSE", false, 2);
									break;
								default:
									throw new Exception("Parsing error");
							}
							a = new SQLExpressionOperatorBinary(SQLContext, a, nullSafeOperator, booleanConstant);
							return;
						case 1:
							SQLOperator comparisonOperator;
							this.ParseComparisonOperator(out comparisonOperator);
							// The node holds the left operand and the operator before its right
							// side exists. The right side is then parsed directly into
							// RExpression, either as an expression or as an ALL/SOME/ANY subquery
							// comparison.
							a = new SQLExpressionOperatorBinary(SQLContext, a, comparisonOperator);
							switch (GetWayNode().Data)
							{
								case 0:
									this.ParseExpression(out ((SQLExpressionOperatorBinary)a).RExpression);
									return;
								case 1:
									this.ParseSetComparison(out ((SQLExpressionOperatorBinary)a).RExpression);
									return;
								default:
									throw new Exception("Parsing error");
							}
						case 2:
							this.Get();
							// An optional NOT is consumed and remembered in haveNot.
							if (GetWayNode().Data == 1)
							{
								this.Get();
								haveNot = true;
							}
							switch (GetWayNode().Data)
							{
								case 0:
									this.Get();
									a = new SQLExpressionIsNull(SQLContext, a);
									break;
								case 1:
									this.Get();
									a = new SQLExpressionIsFalse(SQLContext, a);
									break;
								case 2:
									this.Get();
									a = new SQLExpressionIsTrue(SQLContext, a);
									break;
								case 3:
									this.Get();
									a = new SQLExpressionIsUnknown(SQLContext, a);
									break;
								default:
									throw new Exception("Parsing error");
							}
							((SQLExpressionIs)a).HaveNot = haveNot;
							return;
						case 3:
							SQLExpressionLikeTemplate likeExpression = new SQLExpressionLikeTemplate(SQLContext, a);
							a = likeExpression;
							if (GetWayNode().Data == 1)
							{
								this.Get();
								likeExpression.HaveNot = true;
							}
							// Consumes the operator token. LikeOperator is set to "LIKE" whatever
							// that token's text was.
							this.Get();
							likeExpression.LikeOperator = "LIKE";
							this.ParseExpression(out likeExpression.Like);
							// The escape expression is optional, and without it Escape is left
							// unset.
							if (GetWayNode().Data != 1)
							{
								return;
							}
							this.Get();
							this.ParseExpression(out likeExpression.Escape);
							return;
						case 4:
							SQLExpressionBetween betweenExpression = new SQLExpressionBetween(SQLContext, a);
							// The left operand is also set explicitly, in addition to being passed
							// to the constructor.
							betweenExpression.LExpression = a;
							a = betweenExpression;
							if (GetWayNode().Data == 1)
							{
								this.Get();
								betweenExpression.HaveNot = true;
							}
							this.Get();
							this.ParseExpression(out betweenExpression.Min);
							// Consumes the token that separates the lower bound from the upper
							// bound.
							this.Get();
							this.ParseExpression(out betweenExpression.Max);
							return;
						case 5:
							if (GetWayNode().Data == 1)
							{
								this.Get();
								haveNot = true;
							}
							// Two tokens precede the subquery or value list, and a closing token
							// is consumed after it.
							this.Get();
							this.Get();
							SQLExpressionIn inExpression = null;
							switch (GetWayNode().Data)
							{
								case 0:
									inExpression = new SQLExpressionInSubQuery(SQLContext, a);
									this.ParseSubSelectStatement(out ((SQLExpressionInSubQuery)inExpression).SubQuery);
									break;
								case 1:
									inExpression = new SQLExpressionInSet(SQLContext, a);
									this.ParseExpressionList2(out ((SQLExpressionInSet)inExpression).SetItems);
									break;
								default:
									throw new Exception("Parsing error");
							}
							// HaveNot is set on the common SQLExpressionIn type, so the subquery
							// form and the set form are negated alike.
							inExpression.HaveNot = haveNot;
							a = inExpression;
							this.Get();
							return;
						default:
							throw new Exception("Parsing error");
					}
				case 2:
					// Consumes two tokens before the subquery and one after it, mirroring the IN
					// form.
					this.Get();
					this.Get();
					a = new SQLExpressionExists(SQLContext);
					this.ParseSubSelectStatement(out ((SQLExpressionExists)a).SubQuery);
					this.Get();
					return;
				case 3:
					AstTokenKeyword functionName = null;
					switch (GetWayNode().Data)
					{
						case 0:
							this.Get();
							// The function name is a fixed looked-up word rather than the token
							// text, chosen by which token matched.
							functionName = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("", 60841));
							break;
						case 1:
							this.Get();
							functionName = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("", 61370));
							break;
						default:
							throw new Exception("Parsing error");
					}
					a = new SQLExpressionFulltextSearchItem(SQLContext);
					((SQLExpressionFulltextSearchItem)a).FunctionName = functionName;
					this.Get();
					// Either a column reference is parsed or a single token is skipped. In the
					// skipped case Column stays unset.
					switch (GetWayNode().Data)
					{
						case 0:
							this.ParseObjectColumn(out ((SQLExpressionFulltextSearchItem)a).Column);
							break;
						case 1:
							this.Get();
							break;
						default:
							throw new Exception("Parsing error");
					}
					// Consumes the token between the column part and the search text. The token
					// consumed after the search text closes the construct.
					this.Get();
					AstTokenString searchText;
					this.ParseNameToken(out searchText);
					((SQLExpressionFulltextSearchItem)a).What = searchText;
					this.Get();
					return;
				default:
					throw new Exception("Parsing error");
			}
		}

		public void ParseComparisonOperator(out SQLOperator a)
		{
			// Case 0 takes its text from a single consumed token. Cases 1 and 2 consume two tokens
			// and use fixed operator text instead.
			switch (GetWayNode().Data)
			{
				case 0:
					switch (GetWayNode().Data)
					{
						case 0:
							this.Get();
							break;
						case 1:
							this.Get();
							break;
						case 2:
							this.Get();
							break;
						case 3:
							this.Get();
							break;
						case 4:
							this.Get();
							break;
						case 5:
							this.Get();
							break;
						case 6:
							this.Get();
							break;
						case 7:
							this.Get();
							break;
						case 8:
							this.Get();
							break;
						default:
							throw new Exception("Parsing error");
					}
					a = new SQLOperator(SQLContext, this.CurrentToken.val);
					break;
				case 1:
					this.Get();
					this.Get();
					a = new SQLOperator(SQLContext, "IS DISTINCT FROM");
					break;
				case 2:
					this.Get();
					this.Get();
					a = new SQLOperator(SQLContext, ResourceStrings.GetInternedString("", 63693));
					break;
				default:
					throw new Exception("Parsing error");
			}
		}

		/// <summary>
		/// Records the quantifier first, then parses the subquery between two consumed tokens.
		/// CompareType is assigned last through the SQLExpressionCompWithSet type.
		/// </summary>
		public void ParseSetComparison(out SQLExpressionItem a)
		{
			SQLCompareWithSet compareType;
			switch (GetWayNode().Data)
			{
				case 0:
					this.Get();
					compareType = SQLCompareWithSet.All;
					break;
				case 1:
					this.Get();
					compareType = SQLCompareWithSet.Some;
					break;
				case 2:
					this.Get();
					compareType = SQLCompareWithSet.Any;
					break;
				default:
					throw new Exception("Parsing error");
			}
			this.Get();
			a = new SQLExpressionCompWithSubQuery(SQLContext);
			this.ParseSubSelectStatement(out ((SQLExpressionCompWithSubQuery)a).SubQuery);
			this.Get();
			((SQLExpressionCompWithSet)a).CompareType = compareType;
		}

		/// <summary>
		/// Reads up to five dotted parts and inserts each at index 0, so the parts end up in
		/// reverse of reading order. For "db.tbl.col" the parts go from [db] to [tbl, db] to [col,
		/// tbl, db]. Each nested Data value of 1 adds one more qualifier level.
		/// </summary>
		public void ParseObjectColumn(out SQLObjectColumn a)
		{
			a = new SQLObjectColumn(SQLContext);
			AstTokenIdentifier identifier;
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
									this.ParseIdentifier(out identifier);
									a.Insert(0, identifier);
									break;
								case 1:
									// An empty part is inserted without consuming a token, which
									// allows a qualifier position to be left blank.
									a.InsertIdentifier(0, "", false, 2);
									break;
								default:
									throw new Exception("Parsing error");
							}
							this.Get();
						}
						switch (GetWayNode().Data)
						{
							case 0:
								this.ParseIdentifier(out identifier);
								a.Insert(0, identifier);
								break;
							case 1:
								a.InsertIdentifier(0, "", false, 2);
								break;
							default:
								throw new Exception("Parsing error");
						}
						this.Get();
					}
					switch (GetWayNode().Data)
					{
						case 0:
							this.ParseIdentifier(out identifier);
							a.Insert(0, identifier);
							break;
						case 1:
							a.InsertIdentifier(0, "", false, 2);
							break;
						default:
							throw new Exception("Parsing error");
					}
					this.Get();
				}
				// This qualifier level has no empty alternative and must be a real identifier.
				this.ParseIdentifier(out identifier);
				a.Insert(0, identifier);
				this.Get();
			}
			// The final part is an identifier or the keyword NEW or OLD.
			switch (GetWayNode().Data)
			{
				case 0:
					this.ParseIdentifier(out identifier);
					a.Insert(0, identifier);
					break;
				case 1:
					this.Get();
					a.InsertKeyword(0, "NEW", false, 2);
					break;
				case 2:
					this.Get();
					a.InsertKeyword(0, "OLD", false, 2);
					break;
				default:
					throw new Exception("Parsing error");
			}
		}

		/// <summary>
		/// Builds a left-associative chain: "a op b op c" becomes Binary(Binary(a, op, b), op, c),
		/// with each right side parsed directly into RExpression.
		/// </summary>
		public void ParseOperatorChain(out SQLExpressionItem a)
		{
			this.ParseOrExpression(out a);
			while (GetWayNode().Data == 1)
			{
				switch (GetWayNode().Data)
				{
					case 0:
						this.Get();
						break;
					case 1:
						this.Get();
						break;
					default:
						throw new Exception("Parsing error");
				}
				// The operator text is that of the token consumed by whichever case ran.
				SQLOperator chainOperator = new SQLOperator(SQLContext, this.CurrentToken.val);
				a = new SQLExpressionOperatorBinary(SQLContext, a, chainOperator);
				this.ParseOrExpression(out ((SQLExpressionOperatorBinary)a).RExpression);
			}
		}
	}
}
