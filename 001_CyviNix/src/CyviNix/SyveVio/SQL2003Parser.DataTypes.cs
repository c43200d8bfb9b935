/*
 * Parses the constant, column-reference, built-in function and data-type parts of SQL syntax into
 * the parser's expression and type objects. Each method reads the branch or repetition it takes
 * from GetWayNode().Data, consumes tokens with Get() and reads the last consumed token's text from
 * t.val, so calls must follow the exact token order. A branch value outside a switch's cases
 * raises an exception. Expression rules return new nodes through out parameters. Type rules
 * instead append keyword, symbol, space and number tokens to the AstNodeWithList that dataType
 * creates, so the list ends up spelling the whole type in a fixed form, e.g. Numeric(10, 2).
 */
using System;

namespace CyviNix.SyveVio
{
    partial class SQL2003Parser: BaseParser
	{
		/// <summary>
		/// Creates the constant node first and then fills it according to the branch value.
		/// Keywords and built-ins are stored with fixed spellings, so the source's casing is not
		/// kept, while numbers keep the consumed token's text from t.val.
		/// </summary>
		public void constant(out SQLExpressionItem ei) {
			ei = new SQLExpressionConstant(SQLContext);
			AstTokenString s;
			switch (GetWayNode().Data) {
			// Branches 0 and 1 are both numeric literals and are stored the same way, from the
			// consumed token's text.
			case 0: 
				Get();
				((SQLExpressionConstant)ei).AddNumber(t.val); 
				break;
			case 1: 
				Get();
				((SQLExpressionConstant)ei).AddNumber(t.val); 
				break;
			case 2: 
				Get();
				((SQLExpressionConstant)ei).AddKeyword("Null"); 
				break;
			case 3: 
				stringLiteral(out s);
				((SQLExpressionConstant)ei).Add(s); 
				break;
			// Date, Time and Timestamp literals consume the type keyword before the string, then
			// write keyword, space and string literal in that order.
			case 4: 
				Get();
				stringLiteral(out s);
				((SQLExpressionConstant)ei).AddKeyword("Date"); 
				((SQLExpressionConstant)ei).AddSpace(); 
				((SQLExpressionConstant)ei).Add(s); 
				break;
			case 5: 
				Get();
				stringLiteral(out s);
				((SQLExpressionConstant)ei).AddKeyword("Time"); 
				((SQLExpressionConstant)ei).AddSpace(); 
				((SQLExpressionConstant)ei).Add(s); 
				break;
			case 6: 
				Get();
				stringLiteral(out s);
				((SQLExpressionConstant)ei).AddKeyword("Timestamp"); 
				((SQLExpressionConstant)ei).AddSpace(); 
				((SQLExpressionConstant)ei).Add(s); 
				break;
			// The interval literal rule receives the already created node and appends to it
			// itself, unlike the other branches.
			case 7: 
				intervalLiteral(ei);
				break;
			case 8: 
				Get();
				((SQLExpressionConstant)ei).AddKeyword("True"); 
				break;
			case 9: 
				Get();
				((SQLExpressionConstant)ei).AddKeyword("False"); 
				break;
			case 10: 
				Get();
				((SQLExpressionConstant)ei).AddKeyword("Unknown"); 
				break;
			case 11: 
				Get();
				((SQLExpressionConstant)ei).AddBuiltin("Current_Default_Transform_Group"); 
				break;
			case 12: 
				Get();
				((SQLExpressionConstant)ei).AddBuiltin("Current_Path"); 
				break;
			case 13: 
				Get();
				((SQLExpressionConstant)ei).AddBuiltin("Current_Role"); 
				break;
			// This is the only built-in that is followed by a qualified type name, which is
			// appended after the built-in token.
			case 14: 
				Get();
				SQLQualifiedName specname;
				qualifiedName(out specname);
				((SQLExpressionConstant)ei).AddBuiltin("Current_Transform_Group_For_Type"); 
				((SQLExpressionConstant)ei).Add(specname); 
				break;
			case 15: 
				Get();
				((SQLExpressionConstant)ei).AddBuiltin("Current_User"); 
				break;
			case 16: 
				Get();
				((SQLExpressionConstant)ei).AddBuiltin("Session_User"); 
				break;
			case 17: 
				Get();
				((SQLExpressionConstant)ei).AddBuiltin("System_User"); 
				break;
			case 18: 
				Get();
				((SQLExpressionConstant)ei).AddBuiltin("User"); 
				break;
			case 19: 
				Get();
				((SQLExpressionConstant)ei).AddBuiltin("Value"); 
				break;
			case 20: 
				Get();
				((SQLExpressionConstant)ei).AddBuiltin("Current_Timestamp"); 
				break;
			// Any branch value not listed is rejected with an exception; every switch in this
			// class ends the same way.
			default: throw new Exception("Inadmissible value.");
			}
		}
		/// <summary>
		/// Reads up to five identifiers separated by single tokens. Each nested check asks for one
		/// more leading part, so the innermost branch parses the first identifier. Each identifier
		/// is inserted at position 0, which leaves the list in reverse source order: for parts A,
		/// B, C the list is C, B, A, with the column name first.
		/// </summary>
		public void dbColumn(out SQLObjectColumn c) {
			c = new SQLObjectColumn(SQLContext);
			AstTokenIdentifier id;
			if (GetWayNode().Data == 1) {
				if (GetWayNode().Data == 1) {
					if (GetWayNode().Data == 1) {
						if (GetWayNode().Data == 1) {
							identifier(out id);
							c.Insert(0, id); 
							// Consumes the separator between this part and the next one.
							Get();
						}
						identifier(out id);
						c.Insert(0, id); 
						Get();
					}
					identifier(out id);
					c.Insert(0, id); 
					Get();
				}
				identifier(out id);
				c.Insert(0, id); 
				Get();
			}
			// This last identifier is always read; with no prefixes the list holds only this one.
			identifier(out id);
			c.Insert(0, id); 
		}
		/// <summary>
		/// Reads a function name and then decides between an aggregate node and an ordinary
		/// function node. The name comes either from the built-in name rule or from a qualified
		/// name. The Get after it consumes the opening token, and the final Get consumes the
		/// closing one.
		/// </summary>
		public void SQLFunction(out SQLExpressionItem ei) {
			SQLQualifiedName objectName;
			SQLExpressionList paramList;
			SQLAggregateParamPrefix prefix=SQLAggregateParamPrefix.All;
			switch (GetWayNode().Data) {
			case 0: 
				builtInFunctionName(out objectName);
				break;
			case 1: 
				qualifiedName(out objectName);
				break;
			default: throw new Exception("Inadmissible value.");
			}
			Get();
			switch (GetWayNode().Data) {
			// Branch 0 consumes a single token in place of a parameter list and yields an
			// aggregate with only Name set; Prefix and Params are not assigned here.
			case 0: 
				Get();
				ei=new SQLExpressionAggregate(SQLContext);
				((SQLExpressionAggregate)ei).Name=objectName;
				break;
			case 1: 
				// Optional prefix token: branch 0 consumes it and keeps All, branch 1 switches the
				// prefix to Distinct.
				if (GetWayNode().Data == 1) {
					switch (GetWayNode().Data) {
					case 0: 
						Get();
						break;
					case 1: 
						Get();
						prefix=SQLAggregateParamPrefix.Distinct;
						break;
					default: throw new Exception("Inadmissible value.");
					}
				}
				functionParametersList(out paramList);
				// The choice between aggregate and function depends only on the context's three
				// name checks. The prefix is stored only on aggregate nodes.
				if (SQLContext.IsNameOfPrefixedAggregate(objectName)  ||  SQLContext.IsNameOfAggregate(objectName) ||  SQLContext.IsNameOfCustomAggregate(objectName)) {
					ei=new SQLExpressionAggregate(SQLContext);
					((SQLExpressionAggregate)ei).Name=objectName;
					SQLContext.AggregateNormalize(((SQLExpressionAggregate)ei).Name);
					((SQLExpressionAggregate)ei).Prefix=prefix;
					((SQLExpressionAggregate)ei).Params=paramList;
				} else
				{
					ei=new SQLExpressionFunction(SQLContext);
					((SQLExpressionFunction)ei).Name=objectName;
					((SQLExpressionFunction)ei).Params=paramList;
				}
				break;
			default: throw new Exception("Inadmissible value.");
			}
			Get();
		}
		/// <summary>
		/// Sets ei to the case node before parsing, and adds each item to the node before its test
		/// and result are read. Branch 0 is the simple form: one value expression, then items whose
		/// tests are plain expressions. Branch 1 is the searched form, where each test is a logical
		/// expression. Either way at least one item is created, and the final Get consumes the
		/// closing token.
		/// </summary>
		public void caseFunction(out SQLExpressionItem ei) {
			SQLExpressionCaseFunction cs = new SQLExpressionCaseFunction(SQLContext);ei = cs;
			Get();
			SQLCaseFunctionItem item;
			switch (GetWayNode().Data) {
			case 0: 
				expression(out cs.Value);
				item=new SQLCaseFunctionItem(SQLContext); cs.Add(item);
				Get();
				expression(out item.Test);
				Get();
				expression(out item.Result);
				// Further items follow the same pattern as the first: a leading token, the test, a
				// separator token and the result, repeated while the branch value is 1.
				while (GetWayNode().Data == 1) {
					item=new SQLCaseFunctionItem(SQLContext); cs.Add(item);
					Get();
					expression(out item.Test);
					Get();
					expression(out item.Result);
				}
				break;
			case 1: 
				item=new SQLCaseFunctionItem(SQLContext); cs.Add(item);
				Get();
				expressionLogical(out item.Test);
				Get();
				expression(out item.Result);
				while (GetWayNode().Data == 1) {
					item=new SQLCaseFunctionItem(SQLContext); cs.Add(item);
					Get();
					expressionLogical(out item.Test);
					Get();
					expression(out item.Result);
				}
				break;
			default: throw new Exception("Inadmissible value.");
			}
			// The else part is optional; without it ElseExpression is not assigned here.
			if (GetWayNode().Data == 1) {
				Get();
				expression(out cs.ElseExpression);
			}
			Get();
		}
		/// <summary>
		/// Consumes two leading tokens, then reads the operand, one separator token, the target
		/// type and the closing token. The node is returned through ei before its fields are
		/// filled.
		/// </summary>
		public void castFunction(out SQLExpressionItem ei) {
			SQLExpressionCast es = new SQLExpressionCast(SQLContext);ei = es;
			Get();
			Get();
			expression(out es.LExpression);
			Get();
			dataType(out es.CastToType);
			Get();
		}
		/// <summary>
		/// Numeric value functions are handled only through the extract form.
		/// </summary>
		public void numericValueFunction(out SQLExpressionItem ei) {
			extractExpression(out ei);
		}
		/// <summary>
		/// Builds a substring node whose Params holds two or three expressions in source order: the
		/// string, the start, and an optional third one.
		/// </summary>
		public void substringFunction(out SQLExpressionItem ei) {
			Get();
			Get();
			SQLExpressionItem exp; expression(out exp);ei = new SQLExpressionFunctionSubString(SQLContext);((SQLExpressionFunctionSubString)ei).Params = new SQLExpressionList(SQLContext);((SQLExpressionFunctionSubString)ei).Params.Add(exp);
			Get();
			expression(out exp);((SQLExpressionFunctionSubString)ei).Params.Add(exp);
			// The third expression is read only when the branch value is 1, after its separator
			// token is consumed.
			if (GetWayNode().Data == 1) {
				Get();
				expression(out exp);((SQLExpressionFunctionSubString)ei).Params.Add(exp);
			}
			Get();
		}
		/// <summary>
		/// Builds a flat token list that spells out the call rather than a typed node, e.g.
		/// Extract(Year From x), with one space after the field and another after From.
		/// </summary>
		public void extractExpression(out SQLExpressionItem ei) {
			AstNodeWithList l = new AstNodeWithList(SQLContext);ei = new SQLExpressionNodeList(SQLContext);((SQLExpressionNodeList)ei).Items = l;
			Get();
			l.AddBuiltin("Extract");
			Get();
			l.AddSymbol("(");
			AstTokenKeyword kw;
			extractField(out kw);l.Add(kw);
			l.AddSpace();
			Get();
			l.AddKeyword("From");
			l.AddSpace();
			SQLExpressionItem e;
			expression(out e);l.Add(e);
			Get();
			l.AddSymbol(")");
		}
		/// <summary>
		/// The field keyword comes either from the datetime fields or from the time zone fields;
		/// both produce a new keyword token with a fixed spelling.
		/// </summary>
		public void extractField(out AstTokenKeyword kw) {
			switch (GetWayNode().Data) {
			case 0: 
				datetimeField(out kw);
				break;
			case 1: 
				timeZoneField(out kw);
				break;
			default: throw new Exception("Inadmissible value.");
			}
		}
		/// <summary>
		/// Branch 1 creates Second directly; the other datetime fields come from
		/// nonSecondDatetimeField.
		/// </summary>
		public void datetimeField(out AstTokenKeyword kw) {
			switch (GetWayNode().Data) {
			case 0: 
				nonSecondDatetimeField(out kw);
				break;
			case 1: 
				Get();
				kw = new AstTokenKeyword(SQLContext, "Second");
				break;
			default: throw new Exception("Inadmissible value.");
			}
		}
		public void timeZoneField(out AstTokenKeyword kw) {
			switch (GetWayNode().Data) {
			case 0: 
				Get();
				kw = new AstTokenKeyword(SQLContext, "TimeZone_Hour");
				break;
			case 1: 
				Get();
				kw = new AstTokenKeyword(SQLContext, "TimeZone_Minute");
				break;
			default: throw new Exception("Inadmissible value.");
			}
		}
		/// <summary>
		/// Returns a keyword token instead of appending to a list. nonSecondPrimaryDatetimeField
		/// covers the same five fields but appends to a type list.
		/// </summary>
		public void nonSecondDatetimeField(out AstTokenKeyword kw) {
			switch (GetWayNode().Data) {
			case 0: 
				Get();
				kw = new AstTokenKeyword(SQLContext, "Year");
				break;
			case 1: 
				Get();
				kw = new AstTokenKeyword(SQLContext, "Month");
				break;
			case 2: 
				Get();
				kw = new AstTokenKeyword(SQLContext, "Day");
				break;
			case 3: 
				Get();
				kw = new AstTokenKeyword(SQLContext, "Hour");
				break;
			case 4: 
				Get();
				kw = new AstTokenKeyword(SQLContext, "Minute");
				break;
			default: throw new Exception("Inadmissible value.");
			}
		}
		/// <summary>
		/// A user type consists only of its qualified name, which is parsed straight into the new
		/// node's TypeName field.
		/// </summary>
		public void dataTypeUser(out SQLType t) {
			t = new SQLTypeUser(SQLContext);
			qualifiedName(out ((SQLTypeUser)t).TypeName);
		}
		/// <summary>
		/// Reads identifier-plus-separator pairs while the branch value is 1, then one final
		/// identifier. Inserting at position 0 reverses the order: parts A, B, C are stored as C,
		/// B, A, so index 0 holds the last, unqualified part.
		/// </summary>
		public void qualifiedName(out SQLQualifiedName qn) {
			qn = new SQLQualifiedName(SQLContext);
			AstTokenIdentifier id;
			while (GetWayNode().Data == 1) {
				identifier(out id);
				Get();
				qn.Insert(0, id);
			}
			identifier(out id);
			qn.Insert(0, id);
		}
		/// <summary>
		/// Branch 0 yields a user type node. Branch 1 creates a standard type whose Tokens list is
		/// filled by the predefined, row or reference rules. Row fields call back into dataType, so
		/// nested types become separate nodes inside the outer list.
		/// </summary>
		public void dataType(out SQLType st) {
			SQLTypeStandard tsd;
			AstNodeWithList l;
			switch (GetWayNode().Data) {
			case 0: 
				dataTypeUser(out st);
				break;
			case 1: 
				tsd = new SQLTypeStandard(SQLContext); l=new AstNodeWithList(SQLContext); tsd.Tokens=l; st=tsd;
				switch (GetWayNode().Data) {
				case 0: 
					predefinedType(l);
					break;
				case 1: 
					rowType(l);
					break;
				case 2: 
					referenceType(l);
					break;
				default: throw new Exception("Inadmissible value.");
				}
				break;
			default: throw new Exception("Inadmissible value.");
			}
		}
		/// <summary>
		/// Only plain character strings may take a character set clause. Both plain and national
		/// character strings may take a collate clause, which is preceded by a space.
		/// </summary>
		public void predefinedType(AstNodeWithList l) {
			switch (GetWayNode().Data) {
			case 0: 
				characterStringType(l);
				// The two tokens consumed here are written back as the fixed keywords Character
				// Set, followed by the set name.
				if (GetWayNode().Data == 1) {
					Get();
					Get();
					l.AddSpace();
					l.AddKeyword("Character");
					l.AddSpace();
					l.AddKeyword("Set");
					l.AddSpace();
					charactedSetSpecification(l);
				}
				if (GetWayNode().Data == 1) {
					l.AddSpace();
					collateClause(l);
				}
				break;
			case 1: 
				nationalCharacterStringType(l);
				if (GetWayNode().Data == 1) {
					l.AddSpace();
					collateClause(l);
				}
				break;
			case 2: 
				binaryLargeObjectStringType(l);
				break;
			case 3: 
				numericType(l);
				break;
			case 4: 
				booleanType(l);
				break;
			case 5: 
				datetimeType(l);
				break;
			case 6: 
				intervalType(l);
				break;
			default: throw new Exception("Inadmissible value.");
			}
		}
		/// <summary>
		/// Writes Row and then the parenthesized field list, with no space between them.
		/// </summary>
		public void rowType(AstNodeWithList l) {
			Get();
			l.AddKeyword("Row");
			rowTypeBody(l);
		}
		/// <summary>
		/// Two tokens are consumed before the keyword and opener are written, giving Ref(name),
		/// then an optional space and scope clause.
		/// </summary>
		public void referenceType(AstNodeWithList l) {
			Get();
			Get();
			l.AddKeyword("Ref");
			l.AddSymbol("(");
			referencedType(l);
			Get();
			l.AddSymbol(")");
			if (GetWayNode().Data == 1) {
				l.AddSpace();
				scopeClause(l);
			}
		}
		/// <summary>
		/// Fixed-length forms take an optional length in parentheses, while the varying forms and
		/// VarChar always require one. Varying forms consume two keyword tokens and write them back
		/// separated by a space, e.g. Char Varying(20).
		/// </summary>
		public void characterStringType(AstNodeWithList l) {
			switch (GetWayNode().Data) {
			case 0: 
				Get();
				l.AddKeyword("Character");
				if (GetWayNode().Data == 1) {
					Get();
					l.AddSymbol("(");
					length(l);
					Get();
					l.AddSymbol(")");
				}
				break;
			case 1: 
				Get();
				l.AddKeyword("Char");
				if (GetWayNode().Data == 1) {
					Get();
					l.AddSymbol("(");
					length(l);
					Get();
					l.AddSymbol(")");
				}
				break;
			case 2: 
				Get();
				Get();
				l.AddKeyword("Character");
				l.AddSpace();
				l.AddKeyword("Varying");
				Get();
				l.AddSymbol("(");
				length(l);
				Get();
				l.AddSymbol(")");
				break;
			case 3: 
				Get();
				Get();
				l.AddKeyword("Char");
				l.AddSpace();
				l.AddKeyword("Varying");
				Get();
				l.AddSymbol("(");
				length(l);
				Get();
				l.AddSymbol(")");
				break;
			case 4: 
				Get();
				l.AddKeyword("VarChar");
				Get();
				l.AddSymbol("(");
				length(l);
				Get();
				l.AddSymbol(")");
				break;
			case 5: 
				characterLargeObjectType(l);
				break;
			default: throw new Exception("Inadmissible value.");
			}
		}
		/// <summary>
		/// The set name is appended as one qualified name object, not as separate tokens.
		/// </summary>
		public void charactedSetSpecification(AstNodeWithList l) {
			SQLQualifiedName sp;
			qualifiedName(out sp);
			l.Add(sp);
		}
		public void collateClause(AstNodeWithList l) {
			Get();
			l.AddKeyword("Collate");
			l.AddSpace();
			SQLQualifiedName sp;qualifiedName(out sp);l.Add(sp);
		}
		/// <summary>
		/// Has the same shapes as the plain character types, with a leading National keyword or the
		/// NChar spelling. Multi-word forms consume all of their keyword tokens before writing
		/// anything.
		/// </summary>
		public void nationalCharacterStringType(AstNodeWithList l) {
			switch (GetWayNode().Data) {
			case 0: 
				Get();
				Get();
				l.AddKeyword("National");
				l.AddSpace();
				l.AddKeyword("Character");
				if (GetWayNode().Data == 1) {
					Get();
					l.AddSymbol("(");
					length(l);
					Get();
					l.AddSymbol(")");
				}
				break;
			case 1: 
				Get();
				Get();
				l.AddKeyword("National");
				l.AddSpace();
				l.AddKeyword("Char");
				if (GetWayNode().Data == 1) {
					Get();
					l.AddSymbol("(");
					length(l);
					Get();
					l.AddSymbol(")");
				}
				break;
			case 2: 
				Get();
				l.AddKeyword("NChar");
				if (GetWayNode().Data == 1) {
					Get();
					l.AddSymbol("(");
					length(l);
					Get();
					l.AddSymbol(")");
				}
				break;
			case 3: 
				Get();
				Get();
				Get();
				l.AddKeyword("National");
				l.AddSpace();
				l.AddKeyword("Character");
				l.AddSpace();
				l.AddKeyword("Varying");
				Get();
				l.AddSymbol("(");
				length(l);
				Get();
				l.AddSymbol(")");
				break;
			case 4: 
				Get();
				Get();
				Get();
				l.AddKeyword("National");
				l.AddSpace();
				l.AddKeyword("Char");
				l.AddSpace();
				l.AddKeyword("Varying");
				Get();
				l.AddSymbol("(");
				length(l);
				Get();
				l.AddSymbol(")");
				break;
			case 5: 
				Get();
				Get();
				l.AddKeyword("NChar");
				l.AddSpace();
				l.AddKeyword("Varying");
				Get();
				l.AddSymbol("(");
				length(l);
				Get();
				l.AddSymbol(")");
				break;
			case 6: 
				nationalCharacterLargeObjectType(l);
				break;
			default: throw new Exception("Inadmissible value.");
			}
		}
		/// <summary>
		/// Both spellings take an optional large-object length in parentheses.
		/// </summary>
		public void binaryLargeObjectStringType(AstNodeWithList l) {
			switch (GetWayNode().Data) {
			case 0: 
				Get();
				Get();
				Get();
				l.AddKeyword("Binary");
				l.AddSpace();
				l.AddKeyword("Large");
				l.AddSpace();
				l.AddKeyword("Object");
				if (GetWayNode().Data == 1) {
					Get();
					l.AddSymbol("(");
					largeObjectLength(l);
					Get();
					l.AddSymbol(")");
				}
				break;
			case 1: 
				Get();
				l.AddKeyword("BLOB");
				if (GetWayNode().Data == 1) {
					Get();
					l.AddSymbol("(");
					largeObjectLength(l);
					Get();
					l.AddSymbol(")");
				}
				break;
			default: throw new Exception("Inadmissible value.");
			}
		}
		public void numericType(AstNodeWithList l) {
			switch (GetWayNode().Data) {
			case 0: 
				exactNumericType(l);
				break;
			case 1: 
				approximateNumericType(l);
				break;
			default: throw new Exception("Inadmissible value.");
			}
		}
		public void booleanType(AstNodeWithList l) {
			Get();
			l.AddKeyword("Boolean");
		}
		/// <summary>
		/// Time and Timestamp take an optional precision. The first Get consumes the opener and the
		/// second consumes the number, so t.val holds the precision when it is written, e.g.
		/// Timestamp(6) With Time Zone.
		/// </summary>
		public void datetimeType(AstNodeWithList l) {
			switch (GetWayNode().Data) {
			case 0: 
				Get();
				l.AddKeyword("Date");
				break;
			case 1: 
				Get();
				l.AddKeyword("Time");
				if (GetWayNode().Data == 1) {
					Get();
					Get();
					l.AddSymbol("(");
					l.AddNumber(t.val);
					Get();
					l.AddSymbol(")");
				}
				if (GetWayNode().Data == 1) {
					l.AddSpace();
					withOrWithoutTimeZone(l);
				}
				break;
			case 2: 
				Get();
				l.AddKeyword("Timestamp");
				if (GetWayNode().Data == 1) {
					Get();
					Get();
					l.AddSymbol("(");
					l.AddNumber(t.val);
					Get();
					l.AddSymbol(")");
				}
				if (GetWayNode().Data == 1) {
					l.AddSpace();
					withOrWithoutTimeZone(l);
				}
				break;
			default: throw new Exception("Inadmissible value.");
			}
		}
		/// <summary>
		/// Writes Interval and a space, then the qualifier.
		/// </summary>
		public void intervalType(AstNodeWithList l) {
			Get();
			l.AddKeyword("Interval");
			l.AddSpace();
			intervalQualifier(l);
		}
		/// <summary>
		/// Consumes the number token and writes its text. An optional unit keyword follows after a
		/// space, e.g. 10 Octets.
		/// </summary>
		public void length(AstNodeWithList l) {
			Get();
			l.AddNumber(t.val);
			if (GetWayNode().Data == 1) {
				l.AddSpace();
				charLengthUnits(l);
			}
		}
		public void characterLargeObjectType(AstNodeWithList l) {
			switch (GetWayNode().Data) {
			case 0: 
				Get();
				Get();
				Get();
				l.AddKeyword("Character");
				l.AddSpace();
				l.AddKeyword("Large");
				l.AddSpace();
				l.AddKeyword("Object");
				if (GetWayNode().Data == 1) {
					Get();
					l.AddSymbol("(");
					largeObjectLength(l);
					Get();
					l.AddSymbol(")");
				}
				break;
			case 1: 
				Get();
				Get();
				Get();
				l.AddKeyword("Char");
				l.AddSpace();
				l.AddKeyword("Large");
				l.AddSpace();
				l.AddKeyword("Object");
				if (GetWayNode().Data == 1) {
					Get();
					l.AddSymbol("(");
					largeObjectLength(l);
					Get();
					l.AddSymbol(")");
				}
				break;
			case 2: 
				Get();
				l.AddKeyword("CLOB");
				if (GetWayNode().Data == 1) {
					Get();
					l.AddSymbol("(");
					largeObjectLength(l);
					Get();
					l.AddSymbol(")");
				}
				break;
			default: throw new Exception("Inadmissible value.");
			}
		}
		/// <summary>
		/// Writes the number, then an optional multiplier and optional units, each preceded by a
		/// space; e.g. 2 G Characters.
		/// </summary>
		public void largeObjectLength(AstNodeWithList l) {
			Get();
			l.AddNumber(t.val);
			if (GetWayNode().Data == 1) {
				l.AddSpace();
				multiplier(l);
			}
			if (GetWayNode().Data == 1) {
				l.AddSpace();
				charLengthUnits(l);
			}
		}
		/// <summary>
		/// Four, three or one source tokens are consumed, depending on the spelling, before the
		/// keywords are written; all three forms take an optional length.
		/// </summary>
		public void nationalCharacterLargeObjectType(AstNodeWithList l) {
			switch (GetWayNode().Data) {
			case 0: 
				Get();
				Get();
				Get();
				Get();
				l.AddKeyword("National");
				l.AddSpace();
				l.AddKeyword("Character");
				l.AddSpace();
				l.AddKeyword("Large");
				l.AddSpace();
				l.AddKeyword("Object");
				if (GetWayNode().Data == 1) {
					Get();
					l.AddSymbol("(");
					largeObjectLength(l);
					Get();
					l.AddSymbol(")");
				}
				break;
			case 1: 
				Get();
				Get();
				Get();
				l.AddKeyword("NChar");
				l.AddSpace();
				l.AddKeyword("Large");
				l.AddSpace();
				l.AddKeyword("Object");
				if (GetWayNode().Data == 1) {
					Get();
					l.AddSymbol("(");
					largeObjectLength(l);
					Get();
					l.AddSymbol(")");
				}
				break;
			case 2: 
				Get();
				l.AddKeyword("NCLOB");
				if (GetWayNode().Data == 1) {
					Get();
					l.AddSymbol("(");
					largeObjectLength(l);
					Get();
					l.AddSymbol(")");
				}
				break;
			default: throw new Exception("Inadmissible value.");
			}
		}
		/// <summary>
		/// Numeric, Decimal and Dec take an optional precision, and a scale only after a precision.
		/// Each pair of Gets consumes a punctuation token and then a number, so t.val holds the
		/// number. Precision 10 with scale 2 is written as Numeric(10, 2); the integer types take
		/// no arguments.
		/// </summary>
		public void exactNumericType(AstNodeWithList l) {
			switch (GetWayNode().Data) {
			case 0: 
				Get();
				l.AddKeyword("Numeric");
				if (GetWayNode().Data == 1) {
					Get();
					Get();
					l.AddSymbol("(");
					l.AddNumber(t.val);
					if (GetWayNode().Data == 1) {
						Get();
						Get();
						l.AddSymbol(",");
						l.AddSpace();
						l.AddNumber(t.val);
					}
					Get();
					l.AddSymbol(")");
				}
				break;
			case 1: 
				Get();
				l.AddKeyword("Decimal");
				if (GetWayNode().Data == 1) {
					Get();
					Get();
					l.AddSymbol("(");
					l.AddNumber(t.val);
					if (GetWayNode().Data == 1) {
						Get();
						Get();
						l.AddSymbol(",");
						l.AddSpace();
						l.AddNumber(t.val);
					}
					Get();
					l.AddSymbol(")");
				}
				break;
			case 2: 
				Get();
				l.AddKeyword("Dec");
				if (GetWayNode().Data == 1) {
					Get();
					Get();
					l.AddSymbol("(");
					l.AddNumber(t.val);
					if (GetWayNode().Data == 1) {
						Get();
						Get();
						l.AddSymbol(",");
						l.AddSpace();
						l.AddNumber(t.val);
					}
					Get();
					l.AddSymbol(")");
				}
				break;
			case 3: 
				Get();
				l.AddKeyword("SmallInt");
				break;
			case 4: 
				Get();
				l.AddKeyword("Integer");
				break;
			case 5: 
				Get();
				l.AddKeyword("Int");
				break;
			case 6: 
				Get();
				l.AddKeyword("BigInt");
				break;
			default: throw new Exception("Inadmissible value.");
			}
		}
		/// <summary>
		/// Only Float takes a precision. Double Precision consumes two tokens and writes both
		/// keywords with a space between them.
		/// </summary>
		public void approximateNumericType(AstNodeWithList l) {
			switch (GetWayNode().Data) {
			case 0: 
				Get();
				l.AddKeyword("Float");
				if (GetWayNode().Data == 1) {
					Get();
					Get();
					l.AddSymbol("(");
					l.AddNumber(t.val);
					Get();
					l.AddSymbol(")");
				}
				break;
			case 1: 
				Get();
				l.AddKeyword("Real");
				break;
			case 2: 
				Get();
				Get();
				l.AddKeyword("Double");
				l.AddSpace();
				l.AddKeyword("Precision");
				break;
			default: throw new Exception("Inadmissible value.");
			}
		}
		public void charLengthUnits(AstNodeWithList l) {
			switch (GetWayNode().Data) {
			case 0: 
				Get();
				l.AddKeyword("Characters");
				break;
			case 1: 
				Get();
				l.AddKeyword("Octets");
				break;
			default: throw new Exception("Inadmissible value.");
			}
		}
		/// <summary>
		/// The multiplier letter is written through AddSymbol, not AddKeyword.
		/// </summary>
		public void multiplier(AstNodeWithList l) {
			switch (GetWayNode().Data) {
			case 0: 
				Get();
				l.AddSymbol("K");
				break;
			case 1: 
				Get();
				l.AddSymbol("M");
				break;
			case 2: 
				Get();
				l.AddSymbol("G");
				break;
			default: throw new Exception("Inadmissible value.");
			}
		}
		/// <summary>
		/// Each form consumes three tokens and writes three keywords separated by spaces.
		/// </summary>
		public void withOrWithoutTimeZone(AstNodeWithList l) {
			switch (GetWayNode().Data) {
			case 0: 
				Get();
				Get();
				Get();
				l.AddKeyword("With");
				l.AddSpace();
				l.AddKeyword("Time");
				l.AddSpace();
				l.AddKeyword("Zone");
				break;
			case 1: 
				Get();
				Get();
				Get();
				l.AddKeyword("Without");
				l.AddSpace();
				l.AddKeyword("Time");
				l.AddSpace();
				l.AddKeyword("Zone");
				break;
			default: throw new Exception("Inadmissible value.");
			}
		}
		/// <summary>
		/// Branch 0 is a range: a start field, the To keyword and an end field, with spaces around
		/// To. Branch 1 is a single field.
		/// </summary>
		public void intervalQualifier(AstNodeWithList l) {
			switch (GetWayNode().Data) {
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
			default: throw new Exception("Inadmissible value.");
			}
		}
		/// <summary>
		/// At least one field definition is required. Each further one is preceded by a consumed
		/// separator and written as a comma plus a space, e.g. Row(a Integer, b Date).
		/// </summary>
		public void rowTypeBody(AstNodeWithList l) {
			Get();
			l.AddSymbol("(");
			fieldDefinition(l);
			while (GetWayNode().Data == 1) {
				Get();
				l.AddSymbol(",");
				l.AddSpace();
				fieldDefinition(l);
			}
			Get();
			l.AddSymbol(")");
		}
		/// <summary>
		/// The field type is parsed by dataType and appended as a whole node, so a row field can
		/// itself be a row or reference type.
		/// </summary>
		public void fieldDefinition(AstNodeWithList l) {
			AstTokenIdentifier id;
			identifier(out id);l.Add(id);
			l.AddSpace();
			SQLType tp;dataType(out tp);l.Add(tp);
		}
		public void referencedType(AstNodeWithList l) {
			SQLQualifiedName qn;
			qualifiedName(out qn);l.Add(qn);
		}
		/// <summary>
		/// Writes Scope and a space, then either a qualified name or Module.
		/// </summary>
		public void scopeClause(AstNodeWithList l) {
			Get();
			l.AddKeyword("Scope");
			l.AddSpace();
			localOrSchemaQualifier(l);
		}
		/// <summary>
		/// Either a qualified name, appended as one object, or the Module keyword.
		/// </summary>
		public void localOrSchemaQualifier(AstNodeWithList l) {
			switch (GetWayNode().Data) {
			case 0: 
				SQLQualifiedName qn;
				qualifiedName(out qn);l.Add(qn);
				break;
			case 1: 
				Get();
				l.AddKeyword("Module");
				break;
			default: throw new Exception("Inadmissible value.");
			}
		}
		/// <summary>
		/// Non-second fields take one optional precision. Second may take a leading precision and
		/// then a fractional precision, written with a dot between them, e.g. Second(2.6). Each
		/// number is read from t.val right after the Get that consumes it.
		/// </summary>
		public void singleDatetimeField(AstNodeWithList l) {
			switch (GetWayNode().Data) {
			case 0: 
				nonSecondPrimaryDatetimeField(l);
				if (GetWayNode().Data == 1) {
					Get();
					l.AddSymbol("(");
					Get();
					l.AddNumber(t.val);
					Get();
					l.AddSymbol(")");
				}
				break;
			case 1: 
				Get();
				l.AddKeyword("Second");
				if (GetWayNode().Data == 1) {
					Get();
					l.AddSymbol("(");
					Get();
					l.AddNumber(t.val);
					if (GetWayNode().Data == 1) {
						Get();
						l.AddSymbol(".");
						Get();
						l.AddNumber(t.val);
					}
					Get();
					l.AddSymbol(")");
				}
				break;
			default: throw new Exception("Inadmissible value.");
			}
		}
		/// <summary>
		/// Covers the same five fields as nonSecondDatetimeField, but appends to a type list
		/// instead of returning a token.
		/// </summary>
		public void nonSecondPrimaryDatetimeField(AstNodeWithList l) {
			switch (GetWayNode().Data) {
			case 0: 
				Get();
				l.AddKeyword("Year");
				break;
			case 1: 
				Get();
				l.AddKeyword("Month");
				break;
			case 2: 
				Get();
				l.AddKeyword("Day");
				break;
			case 3: 
				Get();
				l.AddKeyword("Hour");
				break;
			case 4: 
				Get();
				l.AddKeyword("Minute");
				break;
			default: throw new Exception("Inadmissible value.");
			}
		}
		/// <summary>
		/// Start field of an interval range. It allows only a leading precision, never a fractional
		/// one.
		/// </summary>
		public void startField(AstNodeWithList l) {
			nonSecondPrimaryDatetimeField(l);
			if (GetWayNode().Data == 1) {
				Get();
				l.AddSymbol("(");
				Get();
				l.AddNumber(t.val);
				Get();
				l.AddSymbol(")");
			}
		}
	}
}
