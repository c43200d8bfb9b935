/*
 * Parses the expression part of PostgreSQL text by recursive descent and builds a tree of SQL
 * expression, type and token-list nodes, each bound to SQLContext. Precedence comes from the call
 * chain. expressionExp folds binary operators over expressionUnary, which handles prefix operators
 * and falls through to expressionArrayElement, then expressionCast, then expressionTerm;
 * expressionTerm calls expression again for nested parts. Each method picks a branch from
 * GetWayNode().Data and moves on with Get(), and text is read from t.val right after the Get that
 * consumed it, so the order of Get calls and reads must be kept. Most methods return their node
 * through an out parameter, while intervalLiteral and the interval field methods append to a node
 * the caller passes in.
 */
namespace CyviNix.SyveVio
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// PostgreSQL Parser (recursive descent method).
	/// </summary>
	
	partial class PostgreSQLParser
	{
		/// <summary>
		/// Analysis of "expressionExp" value.
		/// </summary>
		public void expressionExp(out SQLExpressionItem ei)
		{
			// result values initialization
			ei = null;
			
			// body
			expressionUnary(out ei);
			
			// Loops while another binary operator follows. Each pass makes the tree built so far
			// the left operand, so a ^ b ^ c becomes ((a ^ b) ^ c) and grouping is to the left.
			while (GetWayNode().Data == 1)
			{
				// Consumes the operator token, and case 0 then reads its text from t.val.
				Get();
				switch (GetWayNode().Data)
				{
				case 0:
					// The right operand is parsed by expressionUnary, not by a full expression, so
					// it cannot swallow later operators. This loop picks them up on its next pass
					// instead.
					ei = new SQLExpressionOperatorBinary(this.SQLContext,
					  ei, t.val);
					expressionUnary(out ((SQLExpressionOperatorBinary)ei).RExpression);
					break;
				case 1:
					// expressionCompWithSet receives the current left side and an operator node
					// with the fixed text "^", and its result replaces ei.
					expressionCompWithSet(ei, new SQLOperator(SQLContext, "^"), out ei);
					break;
				default:
					throw new Exception("Inadmissible value.");
				}
			}
		}
	
		/// <summary>
		/// Analysis of "expressionUnary" value.
		/// </summary>
		public void expressionUnary(out SQLExpressionItem ei)
		{
			// result values initialization
			ei = null;
			
			// body
			switch (GetWayNode().Data)
			{
			// Case 0 is one prefix operator followed by its operand. Case 1 has no prefix and goes
			// straight to the array-element level.
			case 0:
				// Both inner branches only consume the operator token. Its text is taken from
				// t.val when the prefix node is built below.
				switch (GetWayNode().Data)
				{
				case 0:
					Get();
					break;
				case 1:
					Get();
					break;
				default:
					throw new Exception("Inadmissible value.");
				}
				ei = new SQLExpressionOperatorPrefix(this.SQLContext, t.val);
				// The recursion lets prefixes stack, so two minus signs before x give Prefix(-,
				// Prefix(-, x)). The operand is written straight into the LExpression field of the
				// new node through the cast.
				expressionUnary(out ((SQLExpressionExpressionItem)ei).LExpression);
				break;
			case 1:
				expressionArrayElement(out ei);
				break;
			default:
				throw new Exception("Inadmissible value.");
			}
		}
	
		/// <summary>
		/// Analysis of "expressionArrayElement" value.
		/// </summary>
		public void expressionArrayElement(out SQLExpressionItem ei)
		{
			// result values initialization
			ei = null;
			
			// body
			expressionCast(out ei);
			
			// Each subscript wraps the current result, so a[1][2] becomes
			// ArraySelection(ArraySelection(a, 1), 2). Without a second bound, EndIndex is not
			// assigned here.
			while (GetWayNode().Data == 1)
			{
				PostgreSQLExpressionArraySelection p;
				p = new PostgreSQLExpressionArraySelection(this.SQLContext, ei);
				ei = p;
				// Consumes the opening token of the subscript before its first index expression.
				Get();
				expression(out p.BeginIndex);
				// An optional upper bound, preceded by a separator token that the Get inside
				// consumes.
				if (GetWayNode().Data == 1)
				{
					Get();
					expression(out p.EndIndex);
				}
				// Consumes the token that closes the subscript.
				Get();
			}
		}
	
		/// <summary>
		/// Analysis of "expressionCast" value.
		/// </summary>
		public void expressionCast(out SQLExpressionItem ei)
		{
			// result values initialization
			ei = null;
			
			// body
			expressionTerm(out ei);
			
			// Each postfix cast wraps the current result, so two chained casts to T1 and then T2
			// give Cast(Cast(x, T1), T2).
			while (GetWayNode().Data == 1)
			{
				Get();
				SQLExpressionCastOperator c;
				c = new SQLExpressionCastOperator(this.SQLContext, ei);
				ei = c;
				// The target type is parsed straight into the CastToType field of the new node.
				this.SQLType(out c.CastToType);
			}
		}
	
		/// <summary>
		/// Analysis of "expressionTerm" value.
		/// </summary>
		public void expressionTerm(out SQLExpressionItem ei)
		{
			// result values initialization
			ei = null;
			
			// body
			SQLOperator ope;
			AstTokenIdentifier name;
			// The branch value selects one of fifteen term forms, numbered 0 to 14.
			switch (GetWayNode().Data)
			{
			// Case 0 reads a prefix operator, either through SQLOperator or from one of nine
			// single tokens, and applies it to what follows.
			case 0:
				switch (GetWayNode().Data)
				{
				case 0:
					this.SQLOperator(out ope);
					break;
				case 1:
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
						throw new Exception("Inadmissible value.");
					}
					// Whichever of the nine tokens was consumed, the operator node takes its text
					// from t.val.
					ope = new SQLOperator(this.SQLContext, t.val);
					break;
				default:
					throw new Exception("Inadmissible value.");
				}
				// The operand is parsed with the full expression rule, not the unary one, so this
				// prefix covers the whole expression that follows it.
				expression(out ei);
				ei = new SQLExpressionOperatorPrefix(this.SQLContext, ei, ope);
				break;
			case 1:
				// Case 1 is a bracketed expression, with the Gets around it consuming the opening
				// and closing tokens.
				Get();
				expression(out ei);
				Get();
				ei = new SQLExpressionBrackets(this.SQLContext, ei);
				// Zero or more field selections then wrap the result. Two selections a and b give
				// FieldSelection(FieldSelection(Brackets(r), a), b).
				while (GetWayNode().Data == 1)
				{
					Get();
					ei = new SQLExpressionFieldSelection(this.SQLContext, ei);
					this.identifier(out name);
					((SQLExpressionFieldSelection)ei).FieldName = name;
				}
				break;
			case 2:
				constant(out ei);
				break;
			case 3:
				// Case 3 consumes two tokens, and the text of the second is parsed as the
				// parameter number. Int32.Parse throws FormatException for text that is not an
				// integer and OverflowException when it is out of Int32 range.
				Get();
				Get();
				ei = new PostgreSQLPositionalParam(this.SQLContext);
				((PostgreSQLPositionalParam)ei).ParamNum = Int32.Parse(t.val);
				// Field selections may follow a positional parameter, built the same way as after
				// brackets.
				while (GetWayNode().Data == 1)
				{
					Get();
					ei = new SQLExpressionFieldSelection(this.SQLContext, ei);
					this.identifier(out name);
					((SQLExpressionFieldSelection)ei).FieldName = name;
				}
				break;
			case 4:
				// Case 4 is a column reference, filled by dbColumn straight into the Column field.
				ei = new SQLExpressionColumn(this.SQLContext);
				dbColumn(out ((SQLExpressionColumn)ei).Column);
				break;
			case 5:
				this.SQLFunction(out ei);
				break;
			case 6:
				// Case 6 is a subquery, with one token consumed before it and one after.
				ei = new SQLExpressionSelect(this.SQLContext);
				Get();
				subSelectStatement(out ((SQLExpressionSelect)ei).SubQuery);
				Get();
				break;
			case 7:
				this.caseFunction(out ei);
				break;
			case 8:
				this.castFunction(out ei);
				break;
			case 9:
				this.substringFunction(out ei);
				break;
			case 10:
				numericValueFunction(out ei);
				break;
			case 11:
				// Case 11 consumes two tokens before the subquery and one after it.
				Get();
				Get();
				ei = new SQLExpressionExists(this.SQLContext);
				subSelectStatement(out ((SQLExpressionExists)ei).SubQuery);
				Get();
				break;
			case 12:
				// Case 12 is a parameter with the symbol "?". It has an optional name, stored as a
				// number token from the next token's text.
				Get();
				ei = new SQLExpressionParameter(this.SQLContext);
				((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(this.SQLContext, "?");
				if (GetWayNode().Data == 1)
				{
					Get();
					((SQLExpressionParameter)ei).Name = new AstTokenNumber(this.SQLContext, t.val);
				}
				break;
			case 13:
				// Case 13 is a parameter with the symbol ":", named either by an identifier or by
				// a number token.
				Get();
				ei = new SQLExpressionParameter(this.SQLContext);
				((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(this.SQLContext, ":");
				switch (GetWayNode().Data)
				{
				case 0:
					identifier(out name);
					((SQLExpressionParameter)ei).Name = name;
					break;
				case 1:
					Get();
					((SQLExpressionParameter)ei).Name = new AstTokenNumber(this.SQLContext, t.val);
					break;
				default:
					throw new Exception("Inadmissible value.");
				}
				break;
			case 14:
				arrayConstructor(out ei);
				break;
			default:
				throw new Exception("Inadmissible value.");
			}
		}
	
		/// <summary>
		/// Analysis of "SQLType" value.
		/// </summary>
		public void SQLType(out SQLType st)
		{
			// result values initialization
			st = null;
			
			// body
			SQLTypeStandard tStd;
			AstNodeWithList l;
			// Case 0 is a user-defined type given by a qualified name. Case 1 is a standard type,
			// whose Tokens list gets keywords in the fixed spelling written here rather than the
			// source text.
			switch (GetWayNode().Data)
			{
			case 0:
				this.SQLTypeUser(out st);
				break;
			case 1:
				tStd = new SQLTypeStandard(this.SQLContext);
				l = new AstNodeWithList(this.SQLContext);
				tStd.Tokens = l;
				st = tStd;
				// The four groups are: 0, names with no arguments; 1, names that accept one
				// length; 2, Decimal or Numeric with precision and scale; 3, Time or TimeStamp
				// with precision and a zone clause.
				switch (GetWayNode().Data)
				{
				case 0:
					switch (GetWayNode().Data)
					{
					case 0:
						Get();
						l.AddKeyword("BigInt");
						break;
					case 1:
						Get();
						l.AddKeyword("Int8");
						break;
					case 2:
						Get();
						l.AddKeyword("BigSerial");
						break;
					case 3:
						Get();
						l.AddKeyword("Serial8");
						break;
					case 4:
						Get();
						l.AddKeyword("Int");
						break;
					case 5:
						Get();
						l.AddKeyword("Int4");
						break;
					case 6:
						Get();
						l.AddKeyword("Integer");
						break;
					case 7:
						Get();
						l.AddKeyword("Bool");
						break;
					case 8:
						Get();
						l.AddKeyword("Boolean");
						break;
					case 9:
						Get();
						l.AddKeyword("Box");
						break;
					case 10:
						Get();
						l.AddKeyword("ByteA");
						break;
					case 11:
						Get();
						l.AddKeyword("cidr");
						break;
					case 12:
						Get();
						l.AddKeyword("Circle");
						break;
					case 13:
						Get();
						l.AddKeyword("Date");
						break;
					case 14:
						// A two-word name consumes two tokens. The trailing word is added with the
						// extra flag true, as are all following words in this method.
						Get();
						Get();
						l.AddKeyword("Double");
						l.AddKeyword("Precision", true);
						break;
					case 15:
						Get();
						l.AddKeyword("Float8");
						break;
					case 16:
						Get();
						l.AddKeyword("INet");
						break;
					case 17:
						Get();
						l.AddKeyword("Line");
						break;
					case 18:
						Get();
						l.AddKeyword("LSeg");
						break;
					case 19:
						Get();
						l.AddKeyword("MACAddr");
						break;
					case 20:
						Get();
						l.AddKeyword("Money");
						break;
					case 21:
						Get();
						l.AddKeyword("Path");
						break;
					case 22:
						Get();
						l.AddKeyword("Point");
						break;
					case 23:
						Get();
						l.AddKeyword("Polygon");
						break;
					case 24:
						Get();
						l.AddKeyword("Real");
						break;
					case 25:
						Get();
						l.AddKeyword("Float4");
						break;
					case 26:
						Get();
						l.AddKeyword("SmallInt");
						break;
					case 27:
						Get();
						l.AddKeyword("Int2");
						break;
					case 28:
						Get();
						l.AddKeyword("Serial");
						break;
					case 29:
						Get();
						l.AddKeyword("Serial4");
						break;
					case 30:
						Get();
						l.AddKeyword("Text");
						break;
					case 31:
						Get();
						l.AddKeyword("Time");
						break;
					case 32:
						Get();
						l.AddKeyword("TimeTZ");
						break;
					case 33:
						Get();
						l.AddKeyword("TimeStamp");
						break;
					case 34:
						Get();
						l.AddKeyword("TimeStampTZ");
						break;
					default:
						throw new Exception("Inadmissible value.");
					}
					break;
				case 1:
					switch (GetWayNode().Data)
					{
					case 0:
						Get();
						l.AddKeyword("Bit");
						// An optional second token appends "Varying" after "Bit". The Char and
						// Character branch below does the same.
						if (GetWayNode().Data == 1)
						{
							Get();
							l.AddKeyword("Varying", true);
						}
						break;
					case 1:
						Get();
						l.AddKeyword("VarBit");
						break;
					case 2:
						switch (GetWayNode().Data)
						{
						case 0:
							Get();
							l.AddKeyword("Char");
							break;
						case 1:
							Get();
							l.AddKeyword("Character");
							break;
						default:
							throw new Exception("Inadmissible value.");
						}
						if (GetWayNode().Data == 1)
						{
							Get();
							l.AddKeyword("Varying", true);
						}
						break;
					case 3:
						Get();
						l.AddKeyword("Interval");
						break;
					case 4:
						Get();
						l.AddKeyword("Float");
						break;
					case 5:
						Get();
						l.AddKeyword("NChar");
						break;
					case 6:
						Get();
						l.AddKeyword("NVarChar");
						break;
					case 7:
						Get();
						l.AddKeyword("VarChar");
						break;
					case 8:
						Get();
						l.AddKeyword("Binary");
						break;
					case 9:
						Get();
						l.AddKeyword("VarBinary");
						break;
					case 10:
						// Case 10 consumes two tokens to form "Binary" followed by "Varying".
						Get();
						Get();
						l.AddKeyword("Binary");
						l.AddKeyword("Varying", true);
						break;
					default:
						throw new Exception("Inadmissible value.");
					}
					// This optional length is shared by every name in group 1. The first two Gets
					// consume the opening token and the number, read from t.val, and the last Get
					// consumes the closing token. A length of 20 yields "(", "20", ")".
					if (GetWayNode().Data == 1)
					{
						Get();
						Get();
						l.AddSymbol("(");
						l.AddNumber(t.val);
						l.AddSymbol(")");
						Get();
					}
					break;
				case 2:
					switch (GetWayNode().Data)
					{
					case 0:
						Get();
						l.AddKeyword("Decimal");
						break;
					case 1:
						Get();
						l.AddKeyword("Numeric");
						break;
					default:
						throw new Exception("Inadmissible value.");
					}
					// Precision and an optional scale: precision 10 with scale 2 yields "(", "10",
					// ",", "2", ")".
					if (GetWayNode().Data == 1)
					{
						Get();
						Get();
						l.AddSymbol("(");
						l.AddNumber(t.val);
						if (GetWayNode().Data == 1)
						{
							Get();
							Get();
							l.AddSymbol(",");
							l.AddNumber(t.val);
						}
						l.AddSymbol(")");
						Get();
					}
					break;
				case 3:
					switch (GetWayNode().Data)
					{
					case 0:
						Get();
						l.AddKeyword("Time");
						break;
					case 1:
						Get();
						l.AddKeyword("TimeStamp");
						break;
					default:
						throw new Exception("Inadmissible value.");
					}
					// An optional precision comes first, in the same three-token form as the
					// length in group 1.
					if (GetWayNode().Data == 1)
					{
						Get();
						Get();
						l.AddSymbol("(");
						l.AddNumber(t.val);
						l.AddSymbol(")");
						Get();
					}
					// An optional zone clause: "With" or "Without", then two more tokens recorded
					// as "Time" and "Zone".
					if (GetWayNode().Data == 1)
					{
						switch (GetWayNode().Data)
						{
						case 0:
							Get();
							l.AddKeyword("With", true);
							break;
						case 1:
							Get();
							l.AddKeyword("Without", true);
							break;
						default:
							throw new Exception("Inadmissible value.");
						}
						Get();
						Get();
						l.AddKeyword("Time", true);
						l.AddKeyword("Zone", true);
					}
					break;
				default:
					throw new Exception("Inadmissible value.");
				}
				break;
			default:
				throw new Exception("Inadmissible value.");
			}
		}
	
		/// <summary>
		/// Analysis of "identifier" value.
		/// </summary>
		public void identifier(out AstTokenIdentifier id)
		{
			// result values initialization
			id = null;
			
			// body
			switch (GetWayNode().Data)
			{
			// Case 0 is a plain identifier whose text is kept as read, with the quoted flag false.
			case 0:
				Get();
				id = new AstTokenIdentifier(this.SQLContext, t.val, false);
				break;
			// Case 1 drops the first and last characters and sets the quoted flag, so a
			// six-character token with delimiters keeps its four inner characters. Text shorter
			// than two characters makes Substring throw ArgumentOutOfRangeException.
			case 1:
				Get();
				id = new AstTokenIdentifier(this.SQLContext,  t.val.Substring(1, t.val.Length - 2), true);
				break;
			case 2:
				// Case 2 is a keyword used as a name. keywordAsIdentifier consumes it, and its
				// text in t.val becomes a plain identifier.
				keywordAsIdentifier();
				id = new AstTokenIdentifier(this.SQLContext, t.val, false);
				break;
			default:
				throw new Exception("Inadmissible value.");
			}
		}
	
		/// <summary>
		/// Analysis of "constant" value.
		/// </summary>
		public void constant(out SQLExpressionItem ei)
		{
			// result values initialization
			ei = null;
			
			// body
			ei = new SQLExpressionConstant(this.SQLContext);
			// The constant node is created before the switch, and each case appends to it. Number
			// and string cases keep the text from t.val, while Null, True and False are stored in
			// the fixed spelling given here.
			switch (GetWayNode().Data)
			{
			case 0:
				Get();
				((SQLExpressionConstant)ei).AddNumber (t.val);
				break;
			case 1:
				Get();
				((SQLExpressionConstant)ei).AddNumber (t.val);
				break;
			case 2:
				Get();
				((SQLExpressionConstant)ei).AddKeyword("Null");
				break;
			case 3:
				Get();
				((SQLExpressionConstant)ei).AddKeyword("True");
				break;
			case 4:
				Get();
				((SQLExpressionConstant)ei).AddKeyword("False");
				break;
			case 5:
				Get();
				((SQLExpressionConstant)ei).AddString (t.val);
				break;
			case 6:
				Get();
				((SQLExpressionConstant)ei).AddString (t.val);
				break;
			case 7:
				// Case 7 takes a literal from stringLiteral and appends that token as it is.
				AstTokenString sl;
				stringLiteral(out sl);
				((SQLExpressionConstant)ei).Add (sl);
				break;
			case 8:
				// Case 8 fills this same node through intervalLiteral, which relies on ei being an
				// SQLExpressionConstant.
				this.intervalLiteral(ei);
				break;
			default:
				throw new Exception("Inadmissible value.");
			}
		}
	
		/// <summary>
		/// Analysis of "dbColumn" value.
		/// </summary>
		public void dbColumn(out SQLObjectColumn c)
		{
			// result values initialization
			c = null;
			
			// body
			c = new SQLObjectColumn(this.SQLContext);
			// Reads a dotted name of one to five parts. Every part is inserted at index 0, so the
			// parts end up in reverse reading order with the last part first. With two parts s
			// then c, s is inserted first and c goes before it, giving [c, s].
			AstTokenIdentifier idf;
			// Each nested test admits one more leading part, so an inner block runs only when all
			// outer tests matched. The Get after each part consumes its separator.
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
								this.identifier(out idf);
								c.Insert(0, idf);
								break;
							case 1:
								// An omitted part is recorded as an empty identifier without
								// consuming a token. Only the first three of the five positions
								// allow this.
								c.InsertIdentifier(0, "", false);
								break;
							default:
								throw new Exception("Inadmissible value.");
							}
							Get();
						}
						switch (GetWayNode().Data)
						{
						case 0:
							this.identifier(out idf);
							c.Insert(0, idf);
							break;
						case 1:
							c.InsertIdentifier(0, "", false);
							break;
						default:
							throw new Exception("Inadmissible value.");
						}
						Get();
					}
					switch (GetWayNode().Data)
					{
					case 0:
						this.identifier(out idf);
						c.Insert(0, idf);
						break;
					case 1:
						c.InsertIdentifier(0, "", false);
						break;
					default:
						throw new Exception("Inadmissible value.");
					}
					Get();
				}
				this.identifier(out idf);
				c.Insert(0, idf);
				Get();
			}
			this.identifier(out idf);
			c.Insert(0, idf);
		}
	
		/// <summary>
		/// Analysis of "SQLFunction" value.
		/// </summary>
		public void SQLFunction(out SQLExpressionItem ei)
		{
			// result values initialization
			ei = null;
			
			// body
			SQLQualifiedName qn;
			SQLExpressionList el;
			SQLAggregateParamPrefix aggPP = SQLAggregateParamPrefix.All;
			// After the name, Get consumes the opening token of the argument list.
			qualifiedName(out qn);
			Get();
			switch (GetWayNode().Data)
			{
			case 0:
				// Case 0 consumes one token and builds an aggregate with Name only. Params and
				// Prefix are not set here.
				Get();
				ei = new SQLExpressionAggregate(SQLContext);
				((SQLExpressionAggregate)ei).Name = qn;
				break;
			case 1:
				// An optional quantifier: case 0 keeps the default All, and case 1 sets Distinct.
				if (GetWayNode().Data == 1)
				{
					switch (GetWayNode().Data)
					{
					case 0:
						Get();
						break;
					case 1:
						Get();
						aggPP = SQLAggregateParamPrefix.Distinct;
						break;
					default:
						throw new Exception("Inadmissible value.");
					}
				}
				functionParametersList(out el);
				// The call becomes an aggregate if any of the three name checks on SQLContext
				// accepts the name, and AggregateNormalize is then applied to the stored Name.
				// Otherwise it becomes a plain function, and the quantifier read above is not
				// kept.
				if (SQLContext.IsNameOfPrefixedAggregate(qn) ||
				  SQLContext.IsNameOfAggregate(qn) ||
				  SQLContext.IsNameOfCustomAggregate(qn))
				{
					ei = new SQLExpressionAggregate(SQLContext);
					((SQLExpressionAggregate)ei).Name = qn;
					SQLContext.AggregateNormalize(((SQLExpressionAggregate)ei).Name);
					((SQLExpressionAggregate)ei).Prefix = aggPP;
					((SQLExpressionAggregate)ei).Params = el;
				}
				else
				{
					ei = new SQLExpressionFunction(SQLContext);
					((SQLExpressionFunction)ei).Name = qn;
					((SQLExpressionFunction)ei).Params = el;
				}
				break;
			default:
				throw new Exception("Inadmissible value.");
			}
			// Consumes the closing token of the argument list for both cases.
			Get();
		}
	
		/// <summary>
		/// Analysis of "caseFunction" value.
		/// </summary>
		public void caseFunction(out SQLExpressionItem ei)
		{
			// result values initialization
			ei = null;
			
			// body
			Get();
			SQLExpressionCaseFunction func;
			func = new SQLExpressionCaseFunction(SQLContext);
			ei = func;
			if (GetWayNode().Data == 1)
			{
				expression(out func.Value);
			}
			SQLCaseFunctionItem item;
			item = new SQLCaseFunctionItem(SQLContext);
			func.Add(item);
			Get();
			expression(out item.Test);
			Get();
			expression(out item.Result);
			// Further pairs are appended in source order, each as a new SQLCaseFunctionItem.
			while (GetWayNode().Data == 1)
			{
				item = new SQLCaseFunctionItem(SQLContext);
				func.Add(item);
				Get();
				expression(out item.Test);
				Get();
				expression(out item.Result);
			}
			// An optional else expression comes next, and the final Get consumes the token that
			// ends the construct.
			if (GetWayNode().Data == 1)
			{
				Get();
				expression(out func.ElseExpression);
			}
			Get();
		}
	
		/// <summary>
		/// Analysis of "castFunction" value.
		/// </summary>
		public void castFunction(out SQLExpressionItem ei)
		{
			// result values initialization
			ei = null;
			
			// body
			SQLExpressionCast ec;
			ec = new SQLExpressionCast(SQLContext);
			ei = ec;
			// Two tokens are consumed before the operand, one between the operand and the type,
			// and one after the type.
			Get();
			Get();
			expression(out ec.LExpression);
			Get();
			this.SQLType(out ec.CastToType);
			Get();
		}
	
		/// <summary>
		/// Analysis of "substringFunction" value.
		/// </summary>
		public void substringFunction(out SQLExpressionItem ei)
		{
			// result values initialization
			ei = null;
			
			// body
			Get();
			Get();
			// Params gets the first operand, then a second after either of two separator tokens,
			// then an optional third. The list therefore holds two or three items in source order.
			SQLExpressionItem st1;
			expression(out st1);
			ei = new SQLExpressionFunctionSubString(SQLContext);
			((SQLExpressionFunctionSubString)ei).Params = new SQLExpressionList(SQLContext);
			((SQLExpressionFunctionSubString)ei).Params.Add(st1);
			switch (GetWayNode().Data)
			{
			case 0:
				Get();
				break;
			case 1:
				Get();
				break;
			default:
				throw new Exception("Inadmissible value.");
			}
			expression(out st1);
			((SQLExpressionFunctionSubString)ei).Params.Add(st1);
			if (GetWayNode().Data == 1)
			{
				switch (GetWayNode().Data)
				{
				case 0:
					Get();
					break;
				case 1:
					Get();
					break;
				default:
					throw new Exception("Inadmissible value.");
				}
				expression(out st1);
				((SQLExpressionFunctionSubString)ei).Params.Add(st1);
			}
			// Consumes the closing token.
			Get();
		}
	
		/// <summary>
		/// Analysis of "numericValueFunction" value.
		/// </summary>
		public void numericValueFunction(out SQLExpressionItem ei)
		{
			// result values initialization
			ei = null;
			
			// body
			switch (GetWayNode().Data)
			{
			// Both branches return an SQLExpressionNodeList holding a flat token list, not a typed
			// function node.
			case 0:
				extractExpression(out ei);
				break;
			case 1:
				lengthExpression(out ei);
				break;
			default:
				throw new Exception("Inadmissible value.");
			}
		}
	
		/// <summary>
		/// Analysis of "arrayConstructor" value.
		/// </summary>
		public void arrayConstructor(out SQLExpressionItem ei)
		{
			// result values initialization
			ei = null;
			
			// body
			AstNodeWithList algorithm = new AstNodeWithList(this.SQLContext);
			ei = new SQLExpressionNodeList(this.SQLContext);
			((SQLExpressionNodeList)ei).Items = algorithm;
			
			Get();
			algorithm.Keyword("Array");
			AstNodeWithList nested;
			SQLExpressionItem item;
			SQLSubSelectStatement subQuery;
			switch (GetWayNode().Data)
			{
			case 0:
				// The bracket form holds comma-separated elements. Each element is either an
				// expression or a nested bracket list, and each comma is followed by a space.
				Get();
				algorithm.Symbol("[");
				switch (GetWayNode().Data)
				{
				case 0:
					expression(out item);
					algorithm.Node(item);
					break;
				case 1:
					arrayConstructorInternal(out nested);
					algorithm.Node(nested);
					break;
				default:
					throw new Exception("Inadmissible value.");
				}
				while (GetWayNode().Data == 1)
				{
					Get();
					algorithm.Symbol(",").Space();
					switch (GetWayNode().Data)
					{
					case 0:
						expression(out item);
						algorithm.Node(item);
						break;
					case 1:
						arrayConstructorInternal(out nested);
						algorithm.Node(nested);
						break;
					default:
						throw new Exception("Inadmissible value.");
					}
				}
				Get();
				algorithm.Symbol("]");
				break;
			case 1:
				// The subquery form records the subquery between "(" and ")", consuming one token
				// before it and one after.
				Get();
				subSelectStatement(out subQuery);
				Get();
				algorithm.Symbol("(").Node(subQuery).Symbol(")");
				break;
			default:
				throw new Exception("Inadmissible value.");
			}
		}
	
		/// <summary>
		/// Analysis of "arrayConstructorInternal" value.
		/// </summary>
		public void arrayConstructorInternal(out AstNodeWithList l)
		{
			// result values initialization
			l = null;
			
			// body
			l = new AstNodeWithList(this.SQLContext);
			
			// Recursion handles nesting to any depth. Two rows a, b and c, d yield "[", "[a, b]",
			// ", ", "[c, d]", "]".
			Get();
			l.Symbol("[");
			SQLExpressionItem item;
			AstNodeWithList nested;
			switch (GetWayNode().Data)
			{
			case 0:
				expression(out item);
				l.Node(item);
				break;
			case 1:
				arrayConstructorInternal(out nested);
				l.Node(nested);
				break;
			default:
				throw new Exception("Inadmissible value.");
			}
			while (GetWayNode().Data == 1)
			{
				Get();
				l.Symbol(",").Space();
				switch (GetWayNode().Data)
				{
				case 0:
					expression(out item);
					l.Node(item);
					break;
				case 1:
					arrayConstructorInternal(out nested);
					l.Node(nested);
					break;
				default:
					throw new Exception("Inadmissible value.");
				}
			}
			Get();
			l.Symbol("]");
		}
	
		/// <summary>
		/// Analysis of "extractExpression" value.
		/// </summary>
		public void extractExpression(out SQLExpressionItem ei)
		{
			// result values initialization
			ei = null;
			
			// body
			AstNodeWithList tokens = new AstNodeWithList(this.SQLContext);
			// Produces the fixed sequence "Extract", "(", field, space, "From", space, expression,
			// ")". Each Get consumes the source token for the keyword or symbol added after it.
			ei = new SQLExpressionNodeList(this.SQLContext);
			((SQLExpressionNodeList)ei).Items = tokens;
			
			Get();
			tokens.AddBuiltin("Extract");
			Get();
			tokens.AddSymbol("(");
			AstTokenKeyword field;
			this.extractField(out field);
			tokens.Add(field);
			tokens.AddSpace(2);
			Get();
			tokens.AddKeyword("From");
			tokens.AddSpace(2);
			SQLExpressionItem st;
			this.expression(out st);
			tokens.Add(st);
			Get();
			tokens.AddSymbol(")");
		}
	
		/// <summary>
		/// Analysis of "lengthExpression" value.
		/// </summary>
		public void lengthExpression(out SQLExpressionItem ei)
		{
			// result values initialization
			ei = null;
			
			// body
			AstNodeWithList tokens = new AstNodeWithList(this.SQLContext);
			// One of four built-in names is followed by a bracketed expression, with one token
			// consumed for each bracket.
			ei = new SQLExpressionNodeList(this.SQLContext);
			((SQLExpressionNodeList)ei).Items = tokens;
			
			switch (GetWayNode().Data)
			{
			case 0:
				Get();
				tokens.AddBuiltin("Char_Length");
				break;
			case 1:
				Get();
				tokens.AddBuiltin("Character_Length");
				break;
			case 2:
				Get();
				tokens.AddBuiltin("Octet_Length");
				break;
			case 3:
				Get();
				tokens.AddBuiltin("Bit_Length");
				break;
			default:
				throw new Exception("Inadmissible value.");
			}
			Get();
			tokens.AddSymbol("(");
			SQLExpressionItem st;
			this.expression(out st);
			tokens.Add(st);
			Get();
			tokens.AddSymbol(")");
		}
	
		/// <summary>
		/// Analysis of "extractField" value.
		/// </summary>
		public void extractField(out AstTokenKeyword kw)
		{
			// result values initialization
			kw = null;
			
			// body
			switch (GetWayNode().Data)
			{
			// Case 0 covers the ordinary date and time parts including Second, and case 1 covers
			// the two time-zone parts.
			case 0:
				datetimeField(out kw);
				break;
			case 1:
				timeZoneField(out kw);
				break;
			default:
				throw new Exception("Inadmissible value.");
			}
		}
	
		/// <summary>
		/// Analysis of "datetimeField" value.
		/// </summary>
		public void datetimeField(out AstTokenKeyword kw)
		{
			// result values initialization
			kw = null;
			
			// body
			switch (GetWayNode().Data)
			{
			case 0:
				nonSecondDatetimeField(out kw);
				break;
			case 1:
				// Second is handled here because nonSecondDatetimeField does not offer it.
				Get();
				kw = new AstTokenKeyword(this.SQLContext, "Second");
				break;
			default:
				throw new Exception("Inadmissible value.");
			}
		}
	
		/// <summary>
		/// Analysis of "timeZoneField" value.
		/// </summary>
		public void timeZoneField(out AstTokenKeyword kw)
		{
			// result values initialization
			kw = null;
			
			// body
			switch (GetWayNode().Data)
			{
			case 0:
				Get();
				kw = new AstTokenKeyword(this.SQLContext, "TimeZone_Hour");
				break;
			case 1:
				Get();
				kw = new AstTokenKeyword(this.SQLContext, "TimeZone_Minute");
				break;
			default:
				throw new Exception("Inadmissible value.");
			}
		}
	
		/// <summary>
		/// Analysis of "nonSecondDatetimeField" value.
		/// </summary>
		public void nonSecondDatetimeField(out AstTokenKeyword kw)
		{
			// result values initialization
			kw = null;
			
			// body
			switch (GetWayNode().Data)
			{
			// Each case consumes one token and returns the keyword in the fixed spelling written
			// here.
			case 0:
				Get();
				kw = new AstTokenKeyword(this.SQLContext, "Year");
				break;
			case 1:
				Get();
				kw = new AstTokenKeyword(this.SQLContext, "Month");
				break;
			case 2:
				Get();
				kw = new AstTokenKeyword(this.SQLContext, "Day");
				break;
			case 3:
				Get();
				kw = new AstTokenKeyword(this.SQLContext, "Hour");
				break;
			case 4:
				Get();
				kw = new AstTokenKeyword(this.SQLContext, "Minute");
				break;
			default:
				throw new Exception("Inadmissible value.");
			}
		}
	
		/// <summary>
		/// Analysis of "SQLTypeUser" value.
		/// </summary>
		public void SQLTypeUser(out SQLType t)
		{
			// result values initialization
			t = null;
			
			// body
			t = new SQLTypeUser(SQLContext);
			qualifiedName(out ((SQLTypeUser)t).TypeName);
		}
	
		/// <summary>
		/// Analysis of "keywordAsIdentifier" value.
		/// </summary>
		public void keywordAsIdentifier()
		{
			// body
			switch (GetWayNode().Data)
			{
			// Each of the 55 branches consumes exactly one token and stores nothing. The caller
			// reads the keyword's text from t.val afterwards.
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
			case 9:
				Get();
				break;
			case 10:
				Get();
				break;
			case 11:
				Get();
				break;
			case 12:
				Get();
				break;
			case 13:
				Get();
				break;
			case 14:
				Get();
				break;
			case 15:
				Get();
				break;
			case 16:
				Get();
				break;
			case 17:
				Get();
				break;
			case 18:
				Get();
				break;
			case 19:
				Get();
				break;
			case 20:
				Get();
				break;
			case 21:
				Get();
				break;
			case 22:
				Get();
				break;
			case 23:
				Get();
				break;
			case 24:
				Get();
				break;
			case 25:
				Get();
				break;
			case 26:
				Get();
				break;
			case 27:
				Get();
				break;
			case 28:
				Get();
				break;
			case 29:
				Get();
				break;
			case 30:
				Get();
				break;
			case 31:
				Get();
				break;
			case 32:
				Get();
				break;
			case 33:
				Get();
				break;
			case 34:
				Get();
				break;
			case 35:
				Get();
				break;
			case 36:
				Get();
				break;
			case 37:
				Get();
				break;
			case 38:
				Get();
				break;
			case 39:
				Get();
				break;
			case 40:
				Get();
				break;
			case 41:
				Get();
				break;
			case 42:
				Get();
				break;
			case 43:
				Get();
				break;
			case 44:
				Get();
				break;
			case 45:
				Get();
				break;
			case 46:
				Get();
				break;
			case 47:
				Get();
				break;
			case 48:
				Get();
				break;
			case 49:
				Get();
				break;
			case 50:
				Get();
				break;
			case 51:
				Get();
				break;
			case 52:
				Get();
				break;
			case 53:
				Get();
				break;
			case 54:
				Get();
				break;
			default:
				throw new Exception("Inadmissible value.");
			}
		}
	
		/// <summary>
		/// Analysis of "stringLiteral" value.
		/// </summary>
		public void stringLiteral(out AstTokenString sl)
		{
			// result values initialization
			sl = null;
			
			// body
			switch (GetWayNode().Data)
			{
			// All three token kinds are stored with the text of t.val unchanged, unlike
			// identifier, which strips delimiters.
			case 0:
				Get();
				sl = new AstTokenString(this.SQLContext, t.val);
				break;
			case 1:
				Get();
				sl = new AstTokenString(this.SQLContext, t.val);
				break;
			case 2:
				Get();
				sl = new AstTokenString(this.SQLContext, t.val);
				break;
			default:
				throw new Exception("Inadmissible value.");
			}
		}
	
		/// <summary>
		/// Analysis of "intervalLiteral" value.
		/// </summary>
		public void intervalLiteral(SQLExpressionItem ei)
		{
			// body
			SQLExpressionConstant ec = (SQLExpressionConstant)ei;
			// The cast throws InvalidCastException unless ei is an SQLExpressionConstant. After
			// the keyword token is consumed, "Interval" and a space are appended.
			Get();
			ec.AddKeyword("Interval");
			ec.AddSpace();
			// An optional sign before the literal is recorded as "+" or "-".
			if (GetWayNode().Data == 1)
			{
				switch (GetWayNode().Data)
				{
				case 0:
					Get();
					ec.AddSymbol("+");
					break;
				case 1:
					Get();
					ec.AddSymbol("-");
					break;
				default:
					throw new Exception("Inadmissible value.");
				}
			}
			AstTokenString sl;
			stringLiteral(out sl);
			ec.Add(sl);
			ec.AddSpace();
			// The list is attached even when empty, so an interval qualifier parsed afterwards
			// still lands after the literal and the space.
			AstNodeWithList l = new AstNodeWithList(this.SQLContext);
			ec.Add(l);
			if (GetWayNode().Data == 1)
			{
				intervalQualifier(l);
			}
		}
	
		/// <summary>
		/// Analysis of "intervalQualifier" value.
		/// </summary>
		/// <param name="l">Collector</param>
		public void intervalQualifier(AstNodeWithList l)
		{
			switch (GetWayNode().Data)
			{
			// Case 0 is a range written as start field, space, "To", space, end field. Case 1 is a
			// single field.
			case 0:
				startField(l);
				l.AddSpace();
				Get();
				l.AddKeyword("To");
				l.AddSpace();
				endField(l);
				break;
			case 1:
				singleDatetimeField(l);
				break;
			default:
				throw new Exception("Inadmissible value.");
			}
		}
	
		/// <summary>
		/// Analysis of "startField" value.
		/// </summary>
		/// <param name="l">Collector</param>
		public void startField(AstNodeWithList l)
		{
			// The start field may carry a precision, consuming an opening token, a number and a
			// closing token, for example "(", "2", ")".
			AstTokenKeyword kw;
			nonSecondDatetimeField(out kw);
			l.Add(kw);
			if (GetWayNode().Data == 1)
			{
				Get();
				Get();
				l.AddSymbol("(");
				l.AddNumber(t.val);
				l.AddSymbol(")");
				Get();
			}
		}
	
		/// <summary>
		/// Analysis of "endField" value.
		/// </summary>
		/// <param name="l">Collector</param>
		public void endField(AstNodeWithList l)
		{
			// A non-second end field takes no precision here. Second may take one precision in the
			// same three-token form.
			switch (GetWayNode().Data)
			{
			case 0:
				AstTokenKeyword kw;
				nonSecondDatetimeField(out kw);
				l.Add(kw);
				break;
			case 1:
				Get();
				l.AddKeyword("Second");
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					l.AddSymbol("(");
					l.AddNumber(t.val);
					l.AddSymbol(")");
					Get();
				}
				break;
			default:
				throw new Exception("Inadmissible value.");
			}
		}
	
		/// <summary>
		/// Analysis of "singleDatetimeField" value.
		/// </summary>
		/// <param name="l">Collector</param>
		public void singleDatetimeField(AstNodeWithList l)
		{
			// A single Second field may take a precision and an optional fraction: precision 3
			// with fraction 2 yields "(", "3", ",", "2", ")".
			switch (GetWayNode().Data)
			{
			case 0:
				AstTokenKeyword kw;
				nonSecondDatetimeField(out kw);
				l.Add(kw);
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					l.AddSymbol("(");
					l.AddNumber(t.val);
					l.AddSymbol(")");
					Get();
				}
				break;
			case 1:
				Get();
				l.AddKeyword("Second");
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					l.AddSymbol("(");
					l.AddNumber(t.val);
					if (GetWayNode().Data == 1)
					{
						Get();
						Get();
						l.AddSymbol(",");
						l.AddNumber(t.val);
					}
					l.AddSymbol(")");
					Get();
				}
				break;
			default:
				throw new Exception("Inadmissible value.");
			}
		}
	
		/// <summary>
		/// Sets the list of comparison operators.
		/// </summary>
		private void SetComparisonOperators(List<string> value)
		{
			// Stores the reference to the caller's list, so later changes to that list are seen
			// through _comparisonOperators.
			_comparisonOperators = value;
		}
	}
}
