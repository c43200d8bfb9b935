/*
 * Builds syntax-tree nodes for function and aggregate calls, signed and built-in literals, negated
 * or keyword-prefixed operands, casts and SQL type names. Each method follows the same pattern:
 * the value of GetWayNode().Data picks which grammar alternative applies, each Get() call matches
 * one token, and the parts that are recognised are added to an AstNodeWithList or set on an
 * expression object. Several methods call into each other, and the keyword-prefixed forms delegate
 * to ParseAggregateOrFunction. Any Data value that no branch handles throws an Exception whose
 * message comes from ResourceStrings.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class QueryGrammarParser : BaseParser
{
	#region Function Expression

	#region Expression

	public void ParseAggregateOrFunction(out SQLExpressionItem e)
	{
		SQLQualifiedName functionName;
		SQLExpressionList paramList;
		SQLAggregateParamPrefix aggregatePrefix_ = default(SQLAggregateParamPrefix);

		// Data 0 parses the name with ParseKeywordQualifiedName and Data 1 with
		// ParseQualifiedName. The Get() that follows matches the token after the name, before the
		// branch on the call's body.
		switch (GetWayNode().Data)
		{
			case 0: ParseKeywordQualifiedName(out functionName); break;
			case 1: ParseQualifiedName(out functionName); break;
			default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
		Get();

		switch (GetWayNode().Data)
		{
		// Builds an aggregate that has only its Name set, so Prefix keeps its default value and
		// Params is never assigned.
		case 0:
			Get();
			e = new SQLExpressionAggregate(this.SQLContext);
			((SQLExpressionAggregate)e).Name = functionName;
			break;

		case 1:
			// The optional prefix is handled only when Data is 1. Inside it, Data 0 matches a
			// token and leaves the prefix at its default, while Data 1 matches a token and sets
			// the prefix to Distinct.
			if (GetWayNode().Data == 1)
			{
				switch(GetWayNode().Data)
				{
					case 0: Get(); break;
					case 1:
						Get();
						aggregatePrefix_ = SQLAggregateParamPrefix.Distinct;
						break;

					default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
				}
			}

			ParseExpressionList(out paramList);

			// The node is an aggregate if any of the three name checks matches. Otherwise it
			// becomes a plain function with the same name and parameters, and a prefix that was
			// parsed is not stored.
			if (SQLContext.IsNameOfPrefixedAggregate(functionName) ||
				SQLContext.IsNameOfAggregate(functionName) ||
				SQLContext.IsNameOfCustomAggregate(functionName))
			{
				e = new SQLExpressionAggregate(this.SQLContext);
				((SQLExpressionAggregate)e).Name = functionName;
				// AggregateNormalize is called on the name only after that name is stored on the
				// node.
				SQLContext.AggregateNormalize(((SQLExpressionAggregate)e).Name);
				((SQLExpressionAggregate)e).Prefix = aggregatePrefix_;
				((SQLExpressionAggregate)e).Params = paramList;
			}
			else
			{
				e = new SQLExpressionFunction(this.SQLContext);
				((SQLExpressionFunction)e).Name = functionName;
				((SQLExpressionFunction)e).Params = paramList;
			}
			break;

		default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
		// Matches the token that closes the call and is shared by both branches, so each branch
		// must leave exactly that token still to be matched.
		Get();
	}
	#endregion

	#endregion

	#region Function Expression

	#region Expression

	public void ParseSignedLiteral(out SQLExpressionItem e)
	{
		// The method returns, through e, a node list whose Items is the AstNodeWithList that the
		// following steps fill in order.
		SQLExpressionNodeList expr = new SQLExpressionNodeList(this.SQLContext);
		e = expr;
		AstNodeWithList arg = new AstNodeWithList(this.SQLContext);
		expr.Items = arg;

		Get();
		arg.Symbol(ResourceStrings.GetInternedString("", 62645));
		// Chooses one of three built-in words, depending on Data 0, 1 or 2, to write after the
		// opening symbol.
		switch (GetWayNode().Data)
		{
			case 0: Get(); arg.Builtin(ResourceStrings.GetInternedString("", 61627)); break;
			case 1: Get(); arg.Builtin(ResourceStrings.GetInternedString("", 59550)); break;
			case 2: Get(); arg.Builtin(ResourceStrings.GetInternedString("", 61541)); break;
			default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
		Get();

		// t.val is read only after the Get() above, so the string added is the text of the token
		// that Get() matched.
		arg.Space().String_(t.val);
		Get();
		arg.Symbol(ResourceStrings.GetInternedString("", 60328));
	}

	/// <summary>
	/// Same layout as ParseSignedLiteral, but with one fixed built-in word and no branch on Data.
	/// </summary>
	public void ParseBuiltinLiteral(out SQLExpressionItem e)
	{
		SQLExpressionNodeList expr = new SQLExpressionNodeList(this.SQLContext);
		e = expr;
		AstNodeWithList arg = new AstNodeWithList(this.SQLContext);
		expr.Items = arg;

		Get();
		arg.Symbol(ResourceStrings.GetInternedString("", 62645));
		Get();
		arg.Builtin(ResourceStrings.GetInternedString("", 60304));
		Get();

		arg.Space().String_(t.val);
		Get();
		arg.Symbol(ResourceStrings.GetInternedString("", 60328));
	}

	#endregion
	#endregion

	#region Function Expression

	#region Expression

	public void ParseNegatedOperand(out SQLExpressionItem e)
	{
		SQLExpressionNodeList expr = new SQLExpressionNodeList(this.SQLContext);
		e = expr;
		AstNodeWithList arg = new AstNodeWithList(this.SQLContext);
		expr.Items = arg;

		Get();
		arg.Symbol(ResourceStrings.GetInternedString("", 62645));
		// Adds a second symbol only when Data is 1. Otherwise the token stream moves on to the
		// built-in word.
		if (GetWayNode().Data == 1)
		{
			Get();
			arg.Symbol(ResourceStrings.GetInternedString("", 59921));
		}
		Get();

		arg.Builtin(ResourceStrings.GetInternedString("", 57472)).Space();

		// The operand is either a full aggregate or function call (Data 0) or a single identifier
		// (Data 1). Either one is added to the list between the built-in word and the closing
		// symbol.
		switch (GetWayNode().Data)
		{
			case 0:
				ParseAggregateOrFunction(out SQLExpressionItem exprItem);
				arg.Add(exprItem);
				break;
			case 1:
				ParseIdentifier(out AstTokenIdentifier exp2);
				arg.Add(exp2);
				break;
			default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}

		Get();
		arg.Symbol(ResourceStrings.GetInternedString("", 60328));
	}

	/// <summary>
	/// Has no branch: it always writes the opening symbol, a fixed built-in word and a space, then
	/// a call parsed by ParseAggregateOrFunction, then the closing symbol.
	/// </summary>
	public void ParseKeywordPrefixedExpression(out SQLExpressionItem e)
	{
		SQLExpressionNodeList expr = new SQLExpressionNodeList(this.SQLContext);
		e = expr;
		AstNodeWithList arg = new AstNodeWithList(this.SQLContext);
		expr.Items = arg;

		Get();
		arg.Symbol(ResourceStrings.GetInternedString("", 62645));
		Get();
		arg.Builtin(ResourceStrings.GetInternedString("", 60012)).Space();

		ParseAggregateOrFunction(out SQLExpressionItem exprItem);
		arg.Add(exprItem);

		Get();
		arg.Symbol(ResourceStrings.GetInternedString("", 60328));
	}

	#endregion
	#endregion

	#region Function Expression

	#region Expression

	public void ParseCastExpression(out SQLExpressionItem e)
	{
		// convert, r and e all refer to the same object, and the two operands are written straight
		// into its fields through out arguments.
		SQLExpressionConvertReverse convert = new SQLExpressionConvertReverse(this.SQLContext);
		SQLExpressionConvertReverse r = convert;
		e = r;
		// Two tokens are matched before the operand, one between the operand and the type, and one
		// after the type. The number of Get() calls must match the grammar exactly.
		Get();
		Get();
		ParseExpressionItem(out convert.LExpression);
		Get();
		SQLType(out convert.CastToType);
		Get();
	}

	#endregion
	#endregion

	#region Function Expression

	#region Expression
	/// <summary>
	/// Data 0 parses a user type from a qualified name. Data 1 builds a standard type whose Tokens
	/// list gets keywords, symbols and numbers, grouped into four families chosen by a second Data
	/// value.
	/// </summary>
	public void SQLType(out SQLType st)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				ParseUserType(out st);
				break;

			case 1:
				{
					SQLTypeStandard type = new SQLTypeStandard(SQLContext);
					AstNodeWithList node = new AstNodeWithList(this.SQLContext);
					type.Tokens = node;
					st = type;
					switch (GetWayNode().Data)
					{

						case 0:
							{
								switch (GetWayNode().Data)
								{
									case 0: Get(); node.AddKeyword(ResourceStrings.GetInternedString("", 61852)); break;
									case 1: Get(); node.AddKeyword(ResourceStrings.GetInternedString("", 61125)); break;
									case 2: Get(); node.AddKeyword(ResourceStrings.GetInternedString("", 57705)); break;
									case 3: Get(); node.AddKeyword(ResourceStrings.GetInternedString("", 61470)); break;
									// This alternative matches two tokens and adds two keywords,
									// and the second keyword is added with the flag set to true.
									case 4: Get(); Get(); node.AddKeyword(ResourceStrings.GetInternedString("", 61515)); node.AddKeyword(ResourceStrings.GetInternedString("", 62829), true); break;
									case 5: Get(); node.AddKeyword(ResourceStrings.GetInternedString("", 62798)); break;
									default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
								}


							}
							break;
						case 1:
							{
								switch (GetWayNode().Data)
								{
									case 0:
										{
											// In this group, an optional leading keyword plus a
											// space comes first, then one of two required
											// keywords, then an optional trailing keyword added
											// with the flag set to true.
											if (GetWayNode().Data == 1)
											{
												Get(); node.AddKeyword(ResourceStrings.GetInternedString("", 57803)); node.AddSpace();
											}

											switch (GetWayNode().Data)
											{
												case 0: Get(); node.AddKeyword(ResourceStrings.GetInternedString("", 59671)); break;
												case 1: Get(); node.AddKeyword(ResourceStrings.GetInternedString("", 59195)); break;
												default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
											}

											if (GetWayNode().Data == 1)
											{
												Get(); node.AddKeyword(ResourceStrings.GetInternedString("", 61637), true);
											}


										}
										break;
									case 1: Get(); node.AddKeyword(ResourceStrings.GetInternedString("", 60921)); break;

									case 2:
										{
											Get();
											node.AddKeyword(ResourceStrings.GetInternedString("", 59804));
											if (GetWayNode().Data == 1)
											{
												Get(); node.AddKeyword(ResourceStrings.GetInternedString("", 61637), true);
											}
										}
										break;
									case 3:
										{
											Get(); node.AddKeyword(ResourceStrings.GetInternedString("", 59830));
											if (GetWayNode().Data == 1)
											{
												Get(); node.AddKeyword(ResourceStrings.GetInternedString("", 61637), true);
											}
										}
										break;
									// Adds the same keyword as the alternative above it, but does
									// not check for the optional trailing keyword.
									case 4: Get(); node.AddKeyword(ResourceStrings.GetInternedString("", 59830)); break;

									default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
								}

								// Optional size suffix: the list gets symbol, number, symbol. For
								// example, if t.val is 10, the list ends with the first symbol,
								// the number 10 and the second symbol.
								if (GetWayNode().Data == 1)
								{
									Get(); Get(); node.AddSymbol(ResourceStrings.GetInternedString("", 57973)); node.AddNumber(t.val); node.AddSymbol(ResourceStrings.GetInternedString("", 62372));  Get(); break;
								}



								break;
							}
						case 2:
							{
								switch (GetWayNode().Data)
								{
									case 0: Get(); node.AddKeyword(ResourceStrings.GetInternedString("", 60655)); break;
									case 1: Get(); node.AddKeyword(ResourceStrings.GetInternedString("", 59214)); break;
									case 2: Get(); node.AddKeyword(ResourceStrings.GetInternedString("", 57387)); break;
									default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
								}

								if (GetWayNode().Data == 1)
								{
									Get(); 
									Get(); node.AddSymbol(ResourceStrings.GetInternedString("", 57973)); node.AddNumber(t.val);
									// A second number can follow, with a separator symbol placed
									// between the two numbers, before the closing symbol is added.
									if (GetWayNode().Data == 1)
									{
										Get(); Get();  node.AddSymbol(ResourceStrings.GetInternedString("", 62373)); node.AddNumber(t.val);  
									}
									node.AddSymbol(ResourceStrings.GetInternedString("", 62372));  
									Get(); break;
								}

								break;
							}
						case 3:
							{
								switch (GetWayNode().Data)
								{
									case 0: Get(); node.AddKeyword(ResourceStrings.GetInternedString("", 59705)); break;
									case 1: Get(); node.AddKeyword(ResourceStrings.GetInternedString("", 60013)); break;
									default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
								}
								if (GetWayNode().Data == 1)
								{
									Get(); 
									Get(); node.AddSymbol(ResourceStrings.GetInternedString("", 57973)); node.AddNumber(t.val);  node.AddSymbol(ResourceStrings.GetInternedString("", 62372));  
									 Get(); 
									
								}

								// An optional three-token suffix is added as three keywords, each
								// with the flag set to true, after any size suffix.
								if (GetWayNode().Data == 1)
								{
									Get(); Get(); Get();
									node.AddKeyword(ResourceStrings.GetInternedString("", 59122), true);
									node.AddKeyword(ResourceStrings.GetInternedString("", 59705), true);
									node.AddKeyword(ResourceStrings.GetInternedString("", 58802), true);
									break;
								}

							
						break;
							}

						default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
					}
				}	
				
				break;

			default: 
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}

	}

	/// <summary>
	/// The qualified name is written straight into the TypeName field of the new SQLTypeUser
	/// through the out argument.
	/// </summary>
	public void ParseUserType(out SQLType st)
	{
		st = new SQLTypeUser(this.SQLContext);
		ParseQualifiedName(out ((SQLTypeUser)st).TypeName);
	}

	#endregion
	#endregion
}
}
