/*
 * Builds SQL expression pieces from the token stream and exposes the parser's public entry points.
 * Every rule asks GetWayNode().Data for a branch number, calls Get() to move past tokens, and
 * reads currentToken.Text2 for literal text such as numbers and strings. ParseCaseExpression2
 * builds one SQLExpressionConstant out of fixed keywords, symbols, numbers and nested nodes. The
 * other rules build node lists, function or aggregate calls, qualified names, user types and
 * keyword tokens, or skip operator tokens. Every rule relies on currentToken and SQLContext, and a
 * branch number outside a switch's cases throws an Exception.
 */
using System;

namespace CyviNix.SyveVio
{
	internal partial class SqlExpressionParser : BaseParser
	{
		/// <summary>
		/// Picks one of fourteen first branches (0–13) and appends all output to a single
		/// SQLExpressionConstant. A branch number outside that range throws before Result is
		/// assigned, so callers only ever receive a fully built constant.
		/// </summary>
		public void ParseCaseExpression2(out SQLExpressionItem Result)
		{
			SQLExpressionConstant Constant = new SQLExpressionConstant(SQLContext);
			SQLExpressionConstant Result2 = Constant;
			// Case 0 comes last in this switch, but C# matches by value, so where a case sits
			// changes nothing.
			switch (GetWayNode().Data)
			{
				case 1:
					Get();
					// The keyword text added is a fixed literal and does not depend on the
					// consumed token's text. Cases 1 to 6 and 13 all follow this one-token,
					// one-keyword pattern.
					Constant.AddKeyword("FALSE", false, 2);
					break;
				case 2:
				{
					Get();
					Constant.AddKeyword("TRUE", false, 2);
					break;
				}
				case 3:
				{
					Get();
					Constant.AddKeyword("NULL", false, 2);
					break;
				}
				case 4:
				{
					Get();
					Constant.AddKeyword("INF", false, 2);
					break;
				}
				case 5:
				{
					Get();
					Constant.AddKeyword("NAN", false, 2);
					break;
				}
				case 6:
				{
					Get();
					Constant.AddKeyword("MAX", false, 2);
					break;
				}
				case 7:
				{
                    AstTokenString astTokenString;
					// String literals go through ParseStringToken, which fetches the token itself,
					// so this case has no Get() of its own.
					ParseStringToken(out astTokenString);
					Constant.AddNode(astTokenString, false, 2);
					break;
				}
				case 8:
				{
					Get();
					// The number is the text of the token Get() just fetched. Cases 8 and 9 have
					// identical bodies and differ only in which first branch leads to them.
					Constant.AddNumber(currentToken.Text2, false, 2);
					switch (GetWayNode().Data)
					{
						case 1:
                            AstNode astNode;
                            Get();
                            ParseKeywordNode(out astNode);
                            // ParseKeywordNode consumes its token before this keyword is appended,
                            // yet the output still reads keyword then node, because the order of
                            // the Add calls sets the output order. The token fetched on the line
                            // above contributes no text.
                            Constant.AddKeyword("IDENTIFIED BY", true, 2);
                            Constant.AddNode(astNode, true, 2);
							break;
					}
					break;
				}
				case 9:
				{
					Get();
					Constant.AddNumber(currentToken.Text2, false, 2);
					switch (GetWayNode().Data)
					{
						case 1:
                            AstNode astNode2;
                            Get();
							ParseKeywordNode(out astNode2);
                            Constant.AddKeyword("IDENTIFIED BY", true, 2);
                            Constant.AddNode(astNode2, true, 2);
							break;
					}
					break;
				}
				case 10:
				{
					// Two tokens are consumed, and the fixed prefix INTERVAL ( is emitted in their
					// place.
					Get();
					Get();
					Constant.AddKeyword("INTERVAL", false, 2);
					Constant.AddSymbol("(", false, 2);
					// Branch 0 takes a single number. Branch 1 takes a number followed by one of
					// five follow-on shapes. Any other branch throws.
					switch (GetWayNode().Data)
					{
						case 0:
							Get();
							Constant.AddNumber(currentToken.Text2, false, 2);
							break;
						case 1:
							Get();
							Constant.AddNumber(currentToken.Text2, false, 2);
							// Shapes: 0 is an optional :n or :n:n chain, then a number, then
							// optional .n parts. 1 is :n, a number, then optional .n parts. 2 is a
							// number, then optional .n parts. 3 is .n with an optional second .n.
							// 4 is exactly .n. For example, path 1, 3, 1 emits n . n . n.
							switch (GetWayNode().Data)
							{
								case 0:
									switch (GetWayNode().Data)
									{
										case 1:
											Get();
											Get();
											Constant.AddSymbol(":", false, 2);
											Constant.AddNumber(currentToken.Text2, false, 2);
											switch (GetWayNode().Data)
											{
												case 1:
													Get();
													Get();
													Constant.AddSymbol(":", false, 2);
													Constant.AddNumber(currentToken.Text2, false, 2);
													switch (GetWayNode().Data)
													{
														case 1:
															Get();
															Constant.AddNumber(currentToken.Text2, true, 0);
															switch (GetWayNode().Data)
															{
																case 1:
																	Get();
																	Get();
																	Constant.AddSymbol(".", false, 2);
																	Constant.AddNumber(currentToken.Text2, false, 2);
																	switch (GetWayNode().Data)
																	{
																		case 1:
																			Get();
																			// Either of the two accepted separator tokens
																			// produces the same "." in the output, so the choice
																			// between them is lost.
																			switch (GetWayNode().Data)
																			{
																				case 0:
																					Get();
																					break;
																				case 1:
																					Get();
																					break;
																				default:
																					throw new Exception(StringResolver.Decode("", 61205));
																			}
																			Constant.AddSymbol(".", false, 2);
																			Constant.AddNumber(currentToken.Text2, false, 2);
																			break;
																	}
																	break;
															}
															break;
													}
													break;
											}
											break;
									}
									break;
								// Unlike shape 0, the :n part is required here, and the flagged
								// number after it is read unconditionally.
								case 1:
									Get();
									Get();
									Constant.AddSymbol(":", false, 2);
									Constant.AddNumber(currentToken.Text2, false, 2);
									Get();
									Constant.AddNumber(currentToken.Text2, true, 0);
									switch (GetWayNode().Data)
									{
										case 1:
											Get();
											Get();
											Constant.AddSymbol(".", false, 2);
											Constant.AddNumber(currentToken.Text2, false, 2);
											switch (GetWayNode().Data)
											{
												case 1:
													Get();
													switch (GetWayNode().Data)
													{
														case 0:
															Get();
															break;
														case 1:
															Get();
															break;
														default:
															throw new Exception(StringResolver.Decode("", 61205));
													}
													Constant.AddSymbol(".", false, 2);
													Constant.AddNumber(currentToken.Text2, false, 2);
													break;
											}
											break;
									}
									break;
								case 2:
									Get();
									Constant.AddNumber(currentToken.Text2, true, 0);
									switch (GetWayNode().Data)
									{
										case 1:
											Get();
											Get();
											Constant.AddSymbol(".", false, 2);
											Constant.AddNumber(currentToken.Text2, false, 2);
											switch (GetWayNode().Data)
											{
												case 1:
													Get();
													switch (GetWayNode().Data)
													{
														case 0:
															Get();
															break;
														case 1:
															Get();
															break;
														default:
															throw new Exception(StringResolver.Decode("", 61205));
													}
													Constant.AddSymbol(".", false, 2);
													Constant.AddNumber(currentToken.Text2, false, 2);
													break;
											}
											break;
									}
									break;
								case 3:
									Get();
									Get();
									Constant.AddSymbol(".", false, 2);
									Constant.AddNumber(currentToken.Text2, false, 2);
									switch (GetWayNode().Data)
									{
										case 1:
											Get();
											switch (GetWayNode().Data)
											{
												case 0:
													Get();
													break;
												case 1:
													Get();
													break;
												default:
													throw new Exception(StringResolver.Decode("", 61205));
											}
											Constant.AddSymbol(".", false, 2);
											Constant.AddNumber(currentToken.Text2, false, 2);
											break;
									}
									break;
								// Shape 4 stops after one .n, with no further optional parts.
								case 4:
									Get();
									Get();
									Constant.AddSymbol(".", false, 2);
									Constant.AddNumber(currentToken.Text2, false, 2);
									break;
								default:
									throw new Exception(StringResolver.Decode("", 61205));
							}
							break;
						default:
							throw new Exception(StringResolver.Decode("", 61205));
					}
                    AstNode astNode3;
                    // This Get consumes the token after the value, and ")" is emitted for it. The
                    // first unit node follows.
                    Get();
					Constant.AddSymbol(")", false, 2);
					ParseKeywordNode(out astNode3);
					Constant.AddNode(astNode3, true, 2);
					// The token between the two units is consumed, and the keyword TO is emitted
					// instead of its text.
					Get();
					ParseKeywordNode(out astNode3);
					Constant.AddKeyword("TO", true, 2);
					Constant.AddNode(astNode3, true, 2);
					// Optional precision after the second unit: three tokens are consumed and ( n
					// ) is emitted, where n is the text of the second of the three tokens. The
					// third Get runs after ")" is added, so currentToken then holds the closing
					// token.
					switch (GetWayNode().Data)
					{
						case 1:
							Get();
							Get();
							Constant.AddSymbol("(", false, 2);
							Constant.AddNumber(currentToken.Text2, false, 2);
							Constant.AddSymbol(")", false, 2);
							Get();
							break;
					}
					break;
				}
				case 11:
				{
					// Unlike case 10, neither the two leading tokens nor the optional third token
					// from the next switch append anything to Constant.
					Get();
					Get();
					switch (GetWayNode().Data)
					{
						case 0:
							break;
						case 1:
							Get();
							break;
						case 2:
							Get();
							break;
						default:
							throw new Exception(StringResolver.Decode("", 61205));
					}
					// Value shapes here are a flat set of five: n or n:n, n plus flagged n with
					// optional dot parts, n and .n with an optional further dot part, n and .n, or
					// a single n.
					switch (GetWayNode().Data)
					{
						case 0:
							Get();
							Constant.AddNumber(currentToken.Text2, false, 2);
							switch (GetWayNode().Data)
							{
								case 1:
									Get();
									Get();
									Constant.AddSymbol(":", false, 2);
									Constant.AddNumber(currentToken.Text2, false, 2);
									break;
							}
							break;
						case 1:
							Get();
							Constant.AddNumber(currentToken.Text2, false, 2);
							Get();
							Constant.AddNumber(currentToken.Text2, true, 0);
							switch (GetWayNode().Data)
							{
								case 1:
									Get();
									Get();
									Constant.AddSymbol(".", false, 2);
									Constant.AddNumber(currentToken.Text2, false, 2);
									switch (GetWayNode().Data)
									{
										case 1:
											Get();
											switch (GetWayNode().Data)
											{
												case 0:
													Get();
													break;
												case 1:
													Get();
													break;
												default:
													throw new Exception(StringResolver.Decode("", 61205));
											}
											Constant.AddSymbol(".", false, 2);
											Constant.AddNumber(currentToken.Text2, false, 2);
											break;
									}
									break;
							}
							break;
						case 2:
							Get();
							Constant.AddNumber(currentToken.Text2, false, 2);
							Get();
							Get();
							Constant.AddSymbol(".", false, 2);
							Constant.AddNumber(currentToken.Text2, false, 2);
							switch (GetWayNode().Data)
							{
								case 1:
									Get();
									switch (GetWayNode().Data)
									{
										case 0:
											Get();
											break;
										case 1:
											Get();
											break;
										default:
											throw new Exception(StringResolver.Decode("", 61205));
									}
									Constant.AddSymbol(".", false, 2);
									Constant.AddNumber(currentToken.Text2, false, 2);
									break;
							}
							break;
						case 3:
							Get();
							Constant.AddNumber(currentToken.Text2, false, 2);
							Get();
							Get();
							Constant.AddSymbol(".", false, 2);
							Constant.AddNumber(currentToken.Text2, false, 2);
							break;
						case 4:
							Get();
							Constant.AddNumber(currentToken.Text2, false, 2);
							break;
						default:
							throw new Exception(StringResolver.Decode("", 61205));
					}
                    // The closing token is consumed and emitted as ")", then the first unit node
                    // is parsed.
                    AstNode astNode4;
                    Get();
					Constant.AddSymbol(")", false, 2);
					ParseKeywordNode(out astNode4);
					Constant.AddNode(astNode4, true, 2);
					// Unlike case 10, a precision suffix may also follow the first unit, before
					// TO.
					switch (GetWayNode().Data)
					{
						case 1:
							Get();
							Get();
							Constant.AddSymbol("(", false, 2);
							Constant.AddNumber(currentToken.Text2, false, 2);
							Constant.AddSymbol(")", false, 2);
							Get();
							break;
					}
					Get();
					ParseKeywordNode(out astNode4);
					Constant.AddKeyword("TO", true, 2);
					Constant.AddNode(astNode4, true, 2);
					switch (GetWayNode().Data)
					{
						case 1:
							Get();
							Get();
							Constant.AddSymbol("(", false, 2);
							Constant.AddNumber(currentToken.Text2, false, 2);
							Constant.AddSymbol(")", false, 2);
							Get();
							break;
					}
					break;
				}
				case 12:
				{
					// Branch 1 reads an optional qualifying identifier, emits it followed by ".",
					// and consumes the separator token.
					AstTokenIdentifier astTokenIdentifier;
					switch (GetWayNode().Data)
					{
						case 1:
							ParseTableIdentifier(out astTokenIdentifier);
							Constant.AddNode(astTokenIdentifier, false, 2);
							Constant.AddSymbol(".", false, 2);
							Get();
							break;
					}
					ParseTableIdentifier(out astTokenIdentifier);
					Constant.AddNode(astTokenIdentifier, false, 2);
					Get();
					Constant.AddSymbol(".", false, 2);
					// Branch 1 gives NEXTVAL and branch 0 gives CURRVAL, so the numbering runs
					// opposite to the case order.
					switch (GetWayNode().Data)
					{
						case 1:
							Get();
							Constant.AddKeyword("NEXTVAL", false, 2);
							break;
						case 0:
							Get();
							Constant.AddKeyword("CURRVAL", false, 2);
							break;
						default:
							throw new Exception(StringResolver.Decode("", 61205));
					}
					break;
				}
				case 13:
				{
					Get();
					Constant.AddKeyword("AS", false, 2);
					break;
				}
				// CASE is always emitted. Branch 1 then adds a unit, TO, a unit and an optional
				// precision, following the same layout as the tail of case 10.
				case 0:
					Get();
					Constant.AddKeyword("CASE", false, 2);
					if (GetWayNode().Data == 1)
					{
                        AstNode astNode6;
                        ParseKeywordNode(out astNode6);
						Constant.AddNode(astNode6, true, 2);
						Get();
						ParseKeywordNode(out astNode6);
						Constant.AddKeyword("TO", true, 2);
						Constant.AddNode(astNode6, true, 2);
						switch (GetWayNode().Data)
						{
							case 1:
								Get();
								Get();
								Constant.AddSymbol("(", false, 2);
								Constant.AddNumber(currentToken.Text2, false, 2);
								Constant.AddSymbol(")", false, 2);
								Get();
								break;
						}
					}
					break;
				default:
					// The Exception's message comes from StringResolver.Decode, and the exception
					// propagates to the caller unchanged.
					throw new Exception(StringResolver.Decode("", 61205));
			}
			// Result2 and Constant refer to the same object, so Result receives everything
			// appended above.
			Result = Result2;
		}

		/// <summary>
		/// Reads exactly one identifier, one separator token and one SQLType, in that order. There
		/// is no loop, so the list never holds more than one identifier and one type.
		/// </summary>
		public void ParseNodeList(out SQLExpressionItem Result)
		{
			Result = new SQLExpressionNodeList(SQLContext);
		    SQLExpressionNodeList sqlExpressionNodeList = (SQLExpressionNodeList)Result;
		    AstNodeWithList Identifiers = new AstNodeWithList(SQLContext);
		    AstNodeWithList identifiers = Identifiers;
			sqlExpressionNodeList.Items = identifiers;
			AstTokenIdentifier astTokenIdentifier;
			ParseTableIdentifier(out astTokenIdentifier);
			Identifiers.Add(astTokenIdentifier);
			// The separator token's text is not used; a fixed "," symbol is stored in its place.
			Get();
			Identifiers.AddSymbol(",", true);
			SQLType type;
			SQLType(out type);
			Identifiers.Add(type);
		}

		/// <summary>
		/// Parses a qualified name and then builds either an aggregate or a function call. Branch 0
		/// yields an aggregate that has only its Name set.
		/// </summary>
		public void ParseFunctionOrAggregate(out SQLExpressionItem Result)
		{
			// Prefix defaults to All, and only the DISTINCT branch changes it.
			SQLAggregateParamPrefix prefix = SQLAggregateParamPrefix.All;
			SQLQualifiedName name;
			ParseQualifiedName(out name);
			Get();
		    switch (GetWayNode().Data)
			{
			    case 0:
			        Get();
			        Result = new SQLExpressionAggregate(SQLContext);
			        ((SQLExpressionAggregate)Result).Name = name;
			        break;
			    case 1:
			        // A second GetWayNode query picks between the two prefix tokens. If this test
			        // is false, no prefix token is consumed and All is kept.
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
			                    throw new Exception(StringResolver.Decode("", 61205));
			            }
			        }
			        SQLExpressionList args;
			        ParseFunctionArguments(out args);
			        // If the name passes any one of the three context checks, the result is an
			        // aggregate. For example, an unknown name with DISTINCT becomes an
			        // SQLExpressionFunction, and the Distinct prefix is dropped.
			        if (SQLContext.IsNameOfPrefixedAggregate(name) || SQLContext.IsNameOfAggregate(name) || SQLContext.IsNameOfCustomAggregate(name))
			        {
			            Result = new SQLExpressionAggregate(SQLContext);
			            ((SQLExpressionAggregate)Result).Name = name;
			            // The name object assigned to the aggregate is passed to
			            // AggregateNormalize. The result of the call, if any, is not used.
			            SQLContext.AggregateNormalize(((SQLExpressionAggregate)Result).Name);
			            ((SQLExpressionAggregate)Result).Prefix = prefix;
			            ((SQLExpressionAggregate)Result).Params = args;
			        }
			        else
			        {
			            Result = new SQLExpressionFunction(SQLContext);
			            ((SQLExpressionFunction)Result).Name = name;
			            ((SQLExpressionFunction)Result).Params = args;
			        }
			        break;
			    default:
			        throw new Exception(StringResolver.Decode("", 61205));
		    }
			// One trailing token is consumed after either branch.
			Get();
		}

		/// <summary>
		/// Maps branches 0–6 to keyword tokens with fixed text. The stored text comes from the
		/// branch number, not from currentToken.
		/// </summary>
		public void ParseKeywordNode(out AstNode Result)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					Result = new AstTokenKeyword(SQLContext, "*");
					break;
				case 1:
					Get();
					Result = new AstTokenKeyword(SQLContext, "DISTINCT");
					break;
				case 2:
					Get();
					Result = new AstTokenKeyword(SQLContext, ")");
					break;
				case 3:
					Get();
					Result = new AstTokenKeyword(SQLContext, ",");
					break;
				case 4:
					Get();
					Result = new AstTokenKeyword(SQLContext, "(");
					break;
				case 5:
					Get();
					Result = new AstTokenKeyword(SQLContext, "]");
					break;
				case 6:
					Get();
					Result = new AstTokenKeyword(SQLContext, "[");
					break;
				default:
					throw new Exception(StringResolver.Decode("", 61205));
			}
		}

		public void ParseUserType(out SQLType Result)
		{
			Result = new SQLTypeUser(SQLContext);
			// TypeName is filled in place through the out argument. ParseQualifiedName always
			// assigns it or throws.
			ParseQualifiedName(out ((SQLTypeUser)Result).TypeName);
		}

		/// <summary>
		/// Each part is inserted at index 0, so the list ends up in reverse source order. For
		/// a.b.c, a goes in first, b is put in front giving [b, a], and c gives [c, b, a]. A name
		/// with no qualifier gives a single-element list.
		/// </summary>
		public void ParseQualifiedName(out SQLQualifiedName Result)
		{
			Result = new SQLQualifiedName(SQLContext);
            AstTokenIdentifier astTokenIdentifier;
			// Each loop pass reads one identifier and consumes the separator token after it. The
			// loop ends when the branch number is not 1.
			while (GetWayNode().Data == 1)
			{
				ParseTableIdentifier(out astTokenIdentifier);
				Get();
				Result.Insert(0, astTokenIdentifier);
			}
            // The last part has no separator after it and is always required.
            AstTokenIdentifier astTokenIdentifier2;
            ParseTableIdentifier(out astTokenIdentifier2);
			Result.Insert(0, astTokenIdentifier2);
		}

		/// <summary>
		/// Consumes exactly one token for branches 0–10 and builds nothing, so callers cannot tell
		/// which operator was skipped. Any other branch throws.
		/// </summary>
		public void SkipOperatorToken()
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					return;
				case 1:
					Get();
					return;
				case 2:
					Get();
					return;
				case 3:
					Get();
					return;
				case 4:
					Get();
					return;
				case 5:
					Get();
					return;
				case 6:
					Get();
					return;
				case 7:
					Get();
					return;
				case 8:
					Get();
					return;
				case 9:
					Get();
					return;
				case 10:
					Get();
					return;
				default:
					throw new Exception(StringResolver.Decode("", 61205));
			}
		}

		/// <summary>
		/// Fetches the token first, so the string stored is the text of the token just consumed.
		/// </summary>
		public void ParseStringToken(out AstTokenString Result)
		{
			Get();
			Result = new AstTokenString(SQLContext, currentToken.Text2);
		}

		/// <summary>
		/// Each pair of overrides below matches a WayCalc method, which forwards the WayPointList
		/// to one routine, with a Parse method, which runs one rule and returns its out value.
		/// </summary>
		public override void ParseSelectWayCalc(WayPointList ways)
		{
			ParseStatementList(ways);
		}

		/// <summary>
		/// The Parse overrides only turn an out parameter into a return value. Exceptions from the
		/// rule pass through unchanged.
		/// </summary>
		public override SQLSelectStatement ParseSelect()
		{
            SQLSelectStatement result;
            ParseSelectStatementCore(out result);
			return result;
		}

		public override void ParseSubQueryWayCalc(WayPointList ways)
		{
			ParseStatementWithTail(ways);
		}

		public override SQLSubSelectStatement ParseSubQuery()
		{
            SQLSubSelectStatement result;
            ParseSubSelect(out result);
			return result;
		}

		public override void ParseObjectNameWayCalc(WayPointList ways)
		{
			ParseSetOperand(ways);
		}

		public override SQLDatabaseObject ParseObjectName()
		{
            SQLDatabaseObject result;
            ParseDatabaseObject(out result);
			return result;
		}

		/// <summary>
		/// The expression entry point calls ParseExpressionItem, while the logical-expression entry
		/// point below calls ParseOrExpression.
		/// </summary>
		public override void ParseExpressionWayCalc(WayPointList ways)
		{
			ParseExpression5(ways);
		}

		public override SQLExpressionItem ParseExpression()
		{
            SQLExpressionItem result;
            ParseExpressionItem(out result);
			return result;
		}

		public override void ParseSelectItemWayCalc(WayPointList ways)
		{
			ParseComparison2(ways);
		}

		public override SQLSelectItem ParseSelectItem()
		{
            SQLSelectItem result;
            ParseSelectItem7(out result);
			return result;
		}

		public override void ParseLogicalExpressionWayCalc(WayPointList ways)
		{
			ParseCondition(ways);
		}

		public override SQLExpressionItem ParseLogicalExpression()
		{
            SQLExpressionItem result;
            ParseOrExpression(out result);
			return result;
		}

		public override void ParseFromSourceWayCalc(WayPointList ways)
		{
			ParseUnaryOperand2(ways);
		}

		public override SQLFromSource ParseFromSource()
		{
            SQLFromSource result;
            ParseFromSource7(out result);
			return result;
		}

		public override void ParseIdentifierWayCalc(WayPointList ways)
		{
			ParseValueList(ways);
		}

		/// <summary>
		/// ParseTableIdentifier is shared with ParseQualifiedName, ParseNodeList and case 12 of
		/// ParseCaseExpression2, so changing it alters all of them.
		/// </summary>
		public override AstTokenIdentifier ParseIdentifier()
		{
            AstTokenIdentifier result;
            ParseTableIdentifier(out result);
			return result;
		}
	}
}
