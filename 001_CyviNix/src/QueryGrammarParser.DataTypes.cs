/*
 * Turns parsed tokens into SQL expression and type nodes for aggregate or list calls, CAST, trim,
 * SUBSTRING-style constants, data types, and qualified or builtin names. Each method picks an
 * alternative from GetWayNode().Data, steps past tokens with Get(), and appends keywords, symbols,
 * spaces and sub-expressions to an AstNodeWithList or to a specialised node bound to SQLContext.
 * The methods call each other: ParseTypedArgument relies on SQLType, SQLType falls back to
 * ParseUserType and then ParseQualifiedName, and most of them parse operands through
 * ParseConditionOr. Results come back through out parameters, and every unrecognised alternative
 * throws a generic "Syntax error" exception.
 */
using System;
using System.CodeDom.Compiler;
using CyviNix.SyveVio;

internal partial class QueryGrammarParser : BaseParser
{
	public void ParseAggregateOrList(out SQLExpressionItem ai)
	{
		// mark0 records whether the optional token after the two skipped tokens was present;
		// either branch below then adds DISTINCT.
		bool mark0 = false;
		Get();
		Get();
		if (GetWayNode().Data == 1)
		{
			Get();
			mark0 = true;
		}
		SQLExpressionItem e;
		ParseConditionOr(out e);
		// Alternative 0 builds a real aggregate node with exactly one parameter, while alternative
		// 1 keeps the call as a flat token list so that extra arguments and trailing clauses can
		// be kept.
		switch (GetWayNode().Data)
		{
			case 0:
				{
					ai = new SQLExpressionAggregate(SQLContext);
					var aggregateName = new SQLQualifiedName(SQLContext);
					aggregateName.AddName(StringResolver.Decode("", 63712));
					((SQLExpressionAggregate)ai).Name = aggregateName;
					// The name is normalised only after it has been assigned, so SQLContext works
					// on the same qualified-name instance the aggregate holds.
					SQLContext.AggregateNormalize(((SQLExpressionAggregate)ai).Name);
					if (mark0)
						((SQLExpressionAggregate)ai).Prefix = SQLAggregateParamPrefix.Distinct;
					var list = new SQLExpressionList(SQLContext);
					list.Add(e);
					((SQLExpressionAggregate)ai).Params = list;
				}
				break;
			case 1:
				{
					ai = new SQLExpressionNodeList(SQLContext);
					AstNodeWithList nodes = new AstNodeWithList(SQLContext);
					((SQLExpressionNodeList)ai).Items = nodes;

					nodes.AddKeyword(StringResolver.Decode("", 63712));
					nodes.AddSymbol("(");

					if (mark0)
					{
						nodes.AddKeyword("DISTINCT");
						nodes.AddSpace();
					}

					nodes.Add(e);

					// Each extra argument is parsed before its comma and space are appended, so
					// the list reads "e1, e2" in source order.
					while (GetWayNode().Data == 1)
					{
						Get();
						ParseConditionOr(out e);
						nodes.AddSymbol(",", false, 2);
						nodes.AddSpace(2);
						nodes.Add(e);
					}

					// The optional ORDER BY clause and the keyword clause are checked in this
					// fixed order, and each is preceded by a space, before the closing parenthesis
					// is added.
					if (GetWayNode().Data == 1)
					{
						SQLOrderByClause mark1;
						ParseOrderByClause(out mark1);
						nodes.AddSpace(2);
						nodes.Add(mark1);
					}

					if (GetWayNode().Data == 1)
					{
						Get();
						AstTokenString keywordClause;
						ParseTokenString(out keywordClause);

						nodes.AddSpace(2);
						nodes.AddKeyword(StringResolver.Decode("", 61044), false, 2);

						nodes.AddSpace(2);
						nodes.Add(keywordClause);
					}

					nodes.AddSymbol(")");
					break;
				}
			default:
				throw new System.Exception("Syntax error");
		}

		// This runs for both alternatives, so the token that ends the call is consumed whichever
		// node was built.
		Get();
	}

	public void ParseTypedArgument(out SQLExpressionItem cf)
	{
		Get();
		Get();
		SQLExpressionItem e;
		ParseConditionOr(out e);

		cf = new SQLExpressionNodeList(SQLContext);
		AstNodeWithList nodes = new AstNodeWithList(SQLContext);
		((SQLExpressionNodeList)cf).Items = nodes;

		nodes.AddKeyword("CAST");
		nodes.AddSymbol("(");
		nodes.Add(e);

		// The separator is echoed as written: alternative 0 gives "CAST(e AS type)" and
		// alternative 1 gives "CAST(e, type)".
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				nodes.AddSpace();
				nodes.AddKeyword("AS");
				break;
			case 1:
				Get();
				nodes.AddSymbol(",");
				break;
			default:
				throw new System.Exception("Syntax error");
		}
		SQLType mclex;
		SQLType(out mclex);
		// Consumes the token after the type before the closing parenthesis is emitted.
		Get();
		nodes.AddSpace();
		nodes.Add(mclex);
		nodes.AddSymbol(")");
	}

	public void ParseBetweenExpression(out SQLExpressionItem ctf)
	{
		Get();
		Get();
		ctf = new SQLExpressionNodeList(SQLContext);
		AstNodeWithList mark1 = new AstNodeWithList(SQLContext);
		((SQLExpressionNodeList)ctf).Items = mark1;

		// The node is rendered as trim(LEADING|TRAILING|BOTH [chars] FROM source); a missing trim
		// specifier throws.
		mark1.Builtin("trim").Symbol("(");
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				mark1.Keyword("LEADING");
				break;
			case 1:
				Get();
				mark1.Keyword("TRAILING");
				break;
			case 2:
				Get();
				mark1.Keyword("BOTH");
				break;
			default:
				throw new System.Exception("Syntax error");
		}

		SQLExpressionItem mark2;
		// The trim-character expression is optional; when it is absent, only the keyword is
		// followed by FROM.
		if (GetWayNode().Data == 1)
		{
			ParseConditionOr(out mark2);
			mark1.Space().Add(mark2);
		}
		// This runs whether or not the optional expression was present, stepping past the token
		// that precedes the source expression.
		Get();

		mark1.Space().Keyword("FROM");

		ParseConditionOr(out mark2);
		mark1.Space().Add(mark2);
		Get();
		mark1.Symbol(")");
	}

	public void ParseIntervalUnit(out SQLExpressionItem csf)
	{
		var mark1 = new SQLExpressionConstant(SQLContext);
		csf = mark1;
		Get();

		var mark2 = "SUBSTRING";
		bool mark3 = false;
		int mark4 = 2;
		// The keyword, false and 2 are passed through locals, but they are the same flag and
		// spacing arguments used by the literal AddKeyword calls below.
		mark1.AddKeyword(mark2, mark3, mark4);

		mark1.AddSpace(2);
		SQLExpressionItem e;
		ParseConditionOr(out e);
		mark1.Add(e);
		mark1.AddSpace(2);

		// Twenty alternatives, 0 through 19, each consume one token, append one keyword and return
		// at once, so nothing follows the switch.
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				mark1.AddKeyword("FROM", false, 2);
				return;
			case 1:
				Get();
				mark1.AddKeyword("FROM_", false, 2);
				return;
			case 2:
				Get();
				mark1.AddKeyword("FROM__", false, 2);
				return;
			case 3:
				Get();
				mark1.AddKeyword("IN", false, 2);
				return;
			case 4:
				Get();
				mark1.AddKeyword("IN_", false, 2);
				return;
			case 5:
				Get();
				mark1.AddKeyword("IN__", false, 2);
				return;
			case 6:
				Get();
				mark1.AddKeyword("FOR", false, 2);
				return;
			case 7:
				Get();
				mark1.AddKeyword("FOR_", false, 2);
				return;
			case 8:
				Get();
				mark1.AddKeyword("FOR__", false, 2);
				return;
			case 9:
				Get();
				mark1.AddKeyword("FROM", false, 2);
				return;
			case 10:
				Get();
				mark1.AddKeyword("FROM_", false, 2);
				return;
			case 11:
				Get();
				mark1.AddKeyword("FROM__", false, 2);
				return;
			case 12:
				Get();
				mark1.AddKeyword(StringResolver.Decode("", 58807), false, 2);
				return;
			case 13:
				Get();
				mark1.AddKeyword(StringResolver.Decode("", 62755), false, 2);
				return;
			case 14:
				Get();
				mark1.AddKeyword(StringResolver.Decode("", 61195), false, 2);
				return;
			case 15:
				Get();
				mark1.AddKeyword(StringResolver.Decode("", 63013), false, 2);
				return;
			case 16:
				Get();
				mark1.AddKeyword(StringResolver.Decode("", 60495), false, 2);
				return;
			case 17:
				Get();
				mark1.AddKeyword("FROM_", false, 2);
				return;
			case 18:
				Get();
				mark1.AddKeyword("FOR_", false, 2);
				return;
			case 19:
				Get();
				mark1.AddKeyword("IN", false, 2);
				return;
			default:
				throw new System.Exception("Syntax error");
		}
	}

	public void SQLType(out SQLType st)
	{
		// Alternative 0 is a user-defined type name; alternative 1 builds a standard type whose
		// keywords and size arguments are collected in nodes.
		switch (GetWayNode().Data)
		{
			case 0:
				ParseUserType(out st);
				return;

			case 1:
				{
					SQLTypeStandard stp = new SQLTypeStandard(SQLContext);
					AstNodeWithList nodes = new AstNodeWithList(SQLContext);
					stp.Tokens = nodes;
					st = stp;

					// Groups: 0 is a bare keyword with no size, 1 allows one "(n)" length, 2
					// allows "(p)" or "(p,s)", and 3 is DEC or INT followed by a list of token
					// strings.
					switch (GetWayNode().Data)
					{
						case 0:
							switch (GetWayNode().Data)
							{
								case 0:
									Get();
									nodes.AddKeyword("BIGINT");
									return;
								case 1:
									Get();
									nodes.AddKeyword("BINARY");
									return;
								case 2:
									Get();
									nodes.AddKeyword("BLOB");
									return;
								case 3:
									Get();
									nodes.AddKeyword("BYTEA");
									return;
								case 4:
									Get();
									nodes.AddKeyword("BOOLEAN");
									return;
								case 5:
									Get();
									nodes.AddKeyword("BOOL");
									return;
								case 6:
									Get();
									nodes.AddKeyword("DATETIME");
									return;
								case 7:
									Get();
									nodes.AddKeyword("DATE");
									return;
								case 8:
									Get();
									nodes.AddKeyword("TIMESTAMP");
									return;
								case 9:
									Get();
									nodes.AddKeyword("INTERVAL");
									return;
								case 10:
									Get();
									nodes.AddKeyword("INTEGER");
									return;
								case 11:
									Get();
									nodes.AddKeyword("INT64");
									return;
								case 12:
									Get();
									nodes.AddKeyword("LONG");
									return;
								case 13:
									Get();
									nodes.AddKeyword("MONEY");
									return;
								case 14:
									Get();
									nodes.AddKeyword("NUMERIC");
									return;
								case 15:
									Get();
									nodes.AddKeyword("SERIAL");
									return;
								case 16:
									Get();
									nodes.AddKeyword("SMALLINT");
									return;
								case 17:
									Get();
									nodes.AddKeyword("TEXT");
									return;
								default:
									throw new System.Exception("Syntax error");
							}
						case 1:
							switch (GetWayNode().Data)
							{
								case 0:
									Get();
									nodes.AddKeyword("BIT");
									break;
								case 1:
									Get();
									nodes.AddKeyword("CHARACTER");
									break;
								case 2:
									Get();
									nodes.AddKeyword("CHAR");
									break;
								case 3:
									Get();
									nodes.AddKeyword("DECIMAL");
									break;
								case 4:
									Get();
									nodes.AddKeyword("IDENTITY");
									break;
								case 5:
									Get();
									nodes.AddKeyword("NCHAR");
									break;
								case 6:
									Get();
									nodes.AddKeyword("NTEXT");
									break;
								case 7:
									Get();
									nodes.AddKeyword("NVARCHAR");
									break;
								case 8:
									Get();
									nodes.AddKeyword("SMALLDATETIME");
									break;
								case 9:
									Get();
									nodes.AddKeyword("TIMESTAMPNTZ");
									break;
								case 10:
									Get();
									nodes.AddKeyword("TIMESTAMPTZ");
									break;
								case 11:
									Get();
									nodes.AddKeyword("TIME");
									break;
								case 12:
									// A leading DOUBLE is optional, so both "DOUBLE PRECISION" and
									// a bare PRECISION variant are accepted; a trailing keyword
									// may follow.
									if (GetWayNode().Data == 1)
									{
										Get();
										nodes.AddKeyword("DOUBLE");
										nodes.AddSpace();
									}
									switch (GetWayNode().Data)
									{
										case 0:
											Get();
											nodes.AddKeyword("PRECISION");
											break;
										case 1:
											Get();
											nodes.AddKeyword("PRECISION_");
											break;
										default:
											throw new System.Exception("Syntax error");
									}
									if (GetWayNode().Data == 1)
									{
										Get();
										nodes.AddKeyword("PRECISION__", true);
									}
									break;
								case 13:
									Get();
									nodes.AddKeyword("FLOAT");
									break;
								case 14:
									Get();
									nodes.AddKeyword("UUID");
									break;
								case 15:
									Get();
									nodes.AddKeyword("VARCHAR");
									break;
								case 16:
									Get();
									nodes.AddKeyword("VARBINARY");
									break;
								default:
									throw new System.Exception("Syntax error");
							}
							// After two tokens are skipped, the size is read from
							// currentToken.Text2. For example, a length of 50 is emitted as "(50)"
							// before the closing token is consumed.
							if (GetWayNode().Data == 1)
							{
								Get();
								Get();
								nodes.AddSymbol("(");
								nodes.AddNumber(currentToken.Text2);
								nodes.AddSymbol(")");
								Get();
							}
							return;
						case 2:
							switch (GetWayNode().Data)
							{
								case 0:
									Get();
									nodes.AddKeyword("TIMESTAMPNTZ_");
									break;
								case 1:
									Get();
									nodes.AddKeyword("NVARCHAR_");
									if (GetWayNode().Data == 1)
									{
										Get();
										nodes.AddKeyword("VARYING_", true);
									}
									break;
								case 2:
									Get();
									nodes.AddKeyword("TIMESTAMPTZ_");
									break;
								case 3:
									Get();
									nodes.AddKeyword("TIME_");
									break;
								case 4:
									Get();
									nodes.AddKeyword("VARCHAR_");
									break;
								case 5:
									Get();
									nodes.AddKeyword("VARBINARY_");
									break;
								default:
									throw new System.Exception("Syntax error");
							}
							if (GetWayNode().Data == 1)
							{
								Get();
								Get();
								nodes.AddSymbol("(");
								nodes.AddNumber(currentToken.Text2);
								// A second number adds the scale, so precision 10 with scale 2 is
								// emitted as "(10,2)".
								if (GetWayNode().Data == 1)
								{
									Get();
									Get();
									nodes.AddSymbol(",");
									nodes.AddNumber(currentToken.Text2);
								}
								Get();
								nodes.AddSymbol(")");
							}
							return;
						case 3:
							// Group 3 leaves the nested switch and continues below, the only path
							// in this method that reaches the code after it.
							break;
						default:
							throw new System.Exception("Syntax error");
					}

					switch (GetWayNode().Data)
					{
						case 0:
							Get();
							nodes.AddKeyword("DEC");
							break;
						case 1:
							Get();
							nodes.AddKeyword("INT");
							break;
						default:
							throw new System.Exception("Syntax error");
					}
					// The opening token is skipped before the first token string is read, and the
					// closing parenthesis is always added, then its token is consumed.
					Get();
					AstTokenString number;
					ParseTokenString(out number);
					nodes.AddNode(number);
					while (GetWayNode().Data == 1)
					{
						Get();
						ParseTokenString(out number);
						nodes.AddSymbol(",");
						nodes.AddNode(number);
					}
					nodes.AddSymbol(")");
					Get();
				}
				break;

			default:
				throw new System.Exception("Syntax error");
		}
	}

	public void ParseUserType(out SQLType a)
	{
		a = new SQLTypeUser(SQLContext);
		// The out argument writes straight into the TypeName field of the new SQLTypeUser.
		ParseQualifiedName(out ((SQLTypeUser)a).TypeName);
	}

	public void ParseQualifiedName(out SQLQualifiedName a)
	{
		a = new SQLQualifiedName(SQLContext);
		AstTokenIdentifier b;
		// Each qualified part, together with the separator token after it, is handled in the loop;
		// the last part has no separator and is parsed after the loop ends.
		while (GetWayNode().Data == 1)
		{
			ParseIdentifier9(out b);
			Get();
			// Insert(0, …) places each part ahead of those already added rather than appending it.
			a.Insert(0, b);
		}
		ParseIdentifier9(out b);
		a.Insert(0, b);
	}

	public void ParseBuiltinName(out SQLQualifiedName a)
	{
		a = new SQLQualifiedName(SQLContext);
		// Produces a single-part builtin name from one of three keywords: CHECK, VALUE or EXTRACT.
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				a.AddBuiltin("CHECK");
				break;
			case 1:
				Get();
				a.AddBuiltin("VALUE");
				break;
			case 2:
				Get();
				a.AddBuiltin("EXTRACT");
				break;
			default:
				throw new System.Exception("Syntax error");
		}
	}
}
