/*
 * Parses data types, special function forms, analytic windows, select items and FROM sources of a
 * SQL dialect, and builds syntax-tree nodes as it goes. Each method is a recursive-descent rule.
 * At each choice point it reads GetWayNode().Data to pick an alternative; an optional part is
 * taken when Data is 1. It calls Get() where a fixed keyword or symbol sits, and throws
 * "Inadmissible value." for any Data outside the listed cases. Rules hand back their node through
 * an out parameter or append to a caller's AstNodeWithList, and they call one another recursively.
 * The order of Get() and GetWayNode() calls decides what is read, so it can't be rearranged
 * freely. Lengths, precisions and sample values are taken from t.val right after the Get() that
 * reaches them.
 */
using System;
using CyviNix.SyveVio.Ast;

namespace CyviNix.SyveVio
{
	internal partial class OracleParser : BaseParser
	{
		/// <summary>
		/// Builds a flat token list: the function call, then Over and an opening bracket, an
		/// optional Partition By list, an optional Order By with an optional Rows or Range window,
		/// and a closing bracket. The list is attached to ei before any parsing, so the returned
		/// node is filled in place as items are appended.
		/// </summary>
		public void analyticExpression(out SQLExpressionItem ei) {
			ei = new SQLExpressionNodeList(SQLContext);
			AstNodeWithList awl = new AstNodeWithList(SQLContext);
			((SQLExpressionNodeList)ei).Items = awl;
			SQLExpressionItem e;
	
			SQLFunction(out e);
			// The function call node is always the list's first item.
			awl.Add(e);
	
			awl.AddSpace(2);
			Get();
			awl.AddKeyword("Over", false, 2);
	
			awl.AddSpace(2);
			Get();
			awl.AddSymbol("(", false, 2);
	
			SQLOrderByClause o;
			bool pbFlag = false;
			// Partition By is optional. pbFlag records it, so a separating space is written before
			// a following Order By only when a partition list was written.
			if (GetWayNode().Data == 1) {
				Get();
				pbFlag = true;
				awl.AddKeyword("Partition", false, 2);
				awl.AddSpace(2);
				Get();
				awl.AddKeyword("By", false, 2);
				awl.AddSpace(2);
				expression(out e);
				awl.Add(e);
				// Each further partition expression is parsed first and then appended after a
				// comma and a space, so a, b becomes a , space b in the list.
				while (GetWayNode().Data == 1) {
					Get();
					expression(out e);
					awl.AddSymbol(",", false, 2);
					awl.AddSpace(2);
					awl.Add(e);
				}
			}
			if (GetWayNode().Data == 1) {
				if (pbFlag) {
					awl.AddSpace(2);
				}
				// orderByClause parses the whole clause, while the Order and By keywords are
				// appended here ahead of its node, so list order differs from parsing order.
				orderByClause(out o);
				awl.AddKeyword("Order", false, 2);
				awl.AddKeyword("By", true, 2);
				awl.AddSpace(2);
				awl.Add(o);
				// A window frame is possible only after Order By. It is Rows or Range, followed
				// either by Between two bounds joined by And, or by a single bound.
				if (GetWayNode().Data == 1) {
					awl.AddSpace(2);
					AstNodeWithList awl1;
					switch (GetWayNode().Data) {
						case 0:
							Get();
							awl.AddKeyword("Rows", false, 2);
							break;
						case 1:
							Get();
							awl.AddKeyword("Range", false, 2);
							break;
						default:
							throw new System.Exception("Inadmissible value.");
					}
					awl.AddSpace(2);
					switch (GetWayNode().Data) {
						// Between form: each bound is parsed by windowingItem into its own list,
						// e.g. Between Unbounded Preceding And Current Row.
						case 0:
							Get();
							windowingItem(out awl1);
							awl.AddKeyword("Between", false, 2);
							awl.AddSpace(2);
							awl.Add(awl1);
							Get();
							windowingItem(out awl1);
							awl.AddKeyword("And", false, 2);
							awl.AddSpace(2);
							awl.Add(awl1);
							break;
						case 1:
							windowingItem(out awl1);
							awl.Add(awl1);
							break;
						default:
							throw new System.Exception("Inadmissible value.");
					}
				}
			}
			// The closing bracket is required whether or not a partition, order or window part was
			// present.
			Get();
			awl.AddSymbol(")", false, 2);
		}

		/// <summary>
		/// Alternative 0 is the simple form: it parses a value and compares it with each
		/// plain-expression test. Alternative 1 is the searched form, whose tests are logical
		/// expressions. Either form creates at least one SQLCaseFunctionItem before looping on
		/// further branches.
		/// </summary>
		public void caseFunction(out SQLExpressionItem ei) {
			SQLExpressionCaseFunction ef = new SQLExpressionCaseFunction(SQLContext);
			ei = ef;
			Get();
			SQLCaseFunctionItem cf;
			switch (GetWayNode().Data) {
				case 0:
					// The compared value goes straight into ef.Value. Each item is added to ef
					// before its Test and Result are filled through the out arguments.
					expression(out ef.Value);
					cf = new SQLCaseFunctionItem(SQLContext);
					ef.Add(cf);
					Get();
					expression(out cf.Test);
					Get();
					expression(out cf.Result);
		
					while (GetWayNode().Data == 1) {
						cf = new SQLCaseFunctionItem(SQLContext);
						ef.Add(cf);
						Get();
						expression(out cf.Test);
						Get();
						expression(out cf.Result);
					}
					break;
				case 1:
					cf = new SQLCaseFunctionItem(SQLContext);
					ef.Add(cf);
					Get();
					expressionLogical(out cf.Test);
					Get();
					expression(out cf.Result);
		
					while (GetWayNode().Data == 1) {
						cf = new SQLCaseFunctionItem(SQLContext);
						ef.Add(cf);
						Get();
						expressionLogical(out cf.Test);
						Get();
						expression(out cf.Result);
					}
					break;
				default:
					throw new System.Exception("Inadmissible value.");
			}
	
			// The Else part is optional. ElseExpression is left unset when Data is not 1.
			if (GetWayNode().Data == 1) {
				Get();
				expression(out ef.ElseExpression);
			}
			Get();
		}
		
		/// <summary>
		/// The operand is either a plain expression or a Multiset subquery. The target type is then
		/// parsed by SQLType into CastToType.
		/// </summary>
		public void castFunction(out SQLExpressionItem ei) {
			SQLExpressionCast ec = new SQLExpressionCast(SQLContext);
			ei = ec;
			Get();
			Get();
			switch (GetWayNode().Data) {
				case 0:
					expression(out ec.LExpression);
					break;
				case 1:
					Get();
		
					AstNodeWithList awl = new AstNodeWithList(SQLContext);
					// LExpression becomes a node list whose items are the Multiset keyword and a
					// select node, whose SubQuery is filled by subSelectStatement between two
					// Gets.
					ec.LExpression = new SQLExpressionNodeList(SQLContext);
					((SQLExpressionNodeList)ec.LExpression).Items = awl;
					SQLExpressionSelect es = new SQLExpressionSelect(SQLContext);
		
					awl.AddKeyword("Multiset");
					Get();
					subSelectStatement(out es.SubQuery);
					Get();
					awl.Add(es);
					break;
				default:
					throw new System.Exception("Inadmissible value.");
			}
			
			Get();
			SQLType(out ec.CastToType);
			Get();
		}

		/// <summary>
		/// Collects two or three arguments into Params in source order. The third is added only
		/// when Data is 1.
		/// </summary>
		public void substringFunction(out SQLExpressionItem ei) {
			Get();
			Get();
			SQLExpressionItem e;
			expression(out e);
			ei = new SQLExpressionFunctionSubString(SQLContext);
			((SQLExpressionFunctionSubString)ei).Params = new SQLExpressionList(SQLContext);
			((SQLExpressionFunctionSubString)ei).Params.Add(e);
			Get();
			expression(out e);
			((SQLExpressionFunctionSubString)ei).Params.Add(e);
			if (GetWayNode().Data == 1) {
				Get();
				expression(out e);
				((SQLExpressionFunctionSubString)ei).Params.Add(e);
			}
			Get();
		}

		/// <summary>
		/// The separator after the first argument is Using (alternative 0) or a comma (alternative
		/// 1), and it is read only when Data is 1. Otherwise the second expression follows
		/// directly. A third argument, preceded by a comma, is optional.
		/// </summary>
		public void translateFunction(out SQLExpressionItem ei) {
			AstNodeWithList awl = new AstNodeWithList(SQLContext);
			ei = new SQLExpressionNodeList(SQLContext);
			((SQLExpressionNodeList)ei).Items = awl;
			Get();
			awl.AddBuiltin("Translate");
			Get();
			awl.AddSymbol("(");
			SQLExpressionItem e;
			expression(out e);
			awl.Add(e);
			if (GetWayNode().Data == 1) {
				switch (GetWayNode().Data) {
					case 0:
						Get();
						// The fluent Space, Keyword and Symbol calls append in order, the same way
						// the Add methods do.
						awl.Space().Keyword("Using").Space();
						break;
					case 1:
						Get();
						awl.Symbol(",").Space();
						break;
					default:
						throw new System.Exception("Inadmissible value.");
				}
			}
			expression(out e);
			awl.Add(e);
			if (GetWayNode().Data == 1) {
				Get();
				awl.Symbol(",").Space();
				expression(out e);
				awl.Add(e);
			}
			Get();
			awl.AddSymbol(")");
		}

		/// <summary>
		/// Produces Extract, an opening bracket, the field keyword chosen by extractField, From, an
		/// expression and a closing bracket.
		/// </summary>
		public void extractExpression(out SQLExpressionItem ei) {
			AstNodeWithList awl = new AstNodeWithList(SQLContext);
			ei = new SQLExpressionNodeList(SQLContext);
			((SQLExpressionNodeList)ei).Items = awl;

			Get();
			awl.AddBuiltin("Extract");
			Get();
			awl.AddSymbol("(");
			AstTokenKeyword atk;
			extractField(out atk);
			awl.Add(atk);
			awl.AddSpace();
			Get();
			awl.AddKeyword("From");
			awl.AddSpace();
			SQLExpressionItem e;
			expression(out e);
			awl.Add(e);
			Get();
			awl.AddSymbol(")");
		}

		/// <summary>
		/// Wraps a subquery as Cursor followed by the bracketed subquery node.
		/// </summary>
		public void cursorExpression(out SQLExpressionItem ei) {
			ei = new SQLExpressionNodeList(SQLContext);
			AstNodeWithList awl = new AstNodeWithList(SQLContext);
			((SQLExpressionNodeList)ei).Items = awl;

			Get();
			awl.AddKeyword("Cursor");
			Get();
			awl.AddSymbol("(");
			SQLSubSelectStatement se;
			subSelectStatement(out se);
			awl.Add(se);
			Get();
			awl.AddSymbol(")");
		}

		/// <summary>
		/// Dispatches to datetimeField or timeZoneField. Both return a new AstTokenKeyword rather
		/// than appending to a list.
		/// </summary>
		public void extractField(out AstTokenKeyword kw) {
			switch (GetWayNode().Data) {
				case 0:
					datetimeField(out kw);
					break;
				case 1:
					timeZoneField(out kw);
					break;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// Second is handled here, apart from nonSecondDatetimeField, so the interval rules can
		/// reuse the Year-to-Minute set without it.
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
				default:
					throw new System.Exception("Inadmissible value.");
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
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// Maps alternatives 0 to 4 to Year, Month, Day, Hour and Minute. It is used by the extract
		/// fields and by all three interval field rules.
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
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// Returns a new list for one frame bound: either Current Row, or Unbounded or an
		/// expression followed by Preceding or Following, e.g. 3 Preceding.
		/// </summary>
		public void windowingItem(out AstNodeWithList wi) {
			wi = new AstNodeWithList(SQLContext);
	
			SQLExpressionItem e;
			switch (GetWayNode().Data) {
				case 0:
					Get();
					Get();
					wi.AddKeyword("Current", false, 2);
					wi.AddSpace(2);
					wi.AddKeyword("Row", false, 2);
					break;
				case 1:
					switch (GetWayNode().Data) {
						case 0:
							Get();
							wi.AddKeyword("Unbounded", false, 2);
							break;
						case 1:
							expression(out e);
							wi.Add(e);
							break;
						default:
							throw new System.Exception("Inadmissible value.");
					}
					wi.AddSpace(2);
					switch (GetWayNode().Data) {
						case 0:
							Get();
							wi.AddKeyword("Preceding", false, 2);
							break;
						case 1:
							Get();
							wi.AddKeyword("Following", false, 2);
							break;
						default:
							throw new System.Exception("Inadmissible value.");
					}
					break;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}
		
		/// <summary>
		/// Wraps a qualified name, with an optional link, as a user-defined type.
		/// </summary>
		public void SQLTypeUser(out SQLType t) {
			t = new SQLTypeUser(SQLContext);
			qualifiedName(out ((SQLTypeUser)t).TypeName);
		}

		/// <summary>
		/// Each identifier is inserted at index 0, so the parts end up in the reverse of reading
		/// order. For a.b.c the loop reads a, then b, and the last read takes c, giving [c, b, a].
		/// A trailing link is parsed recursively into DBLink with the same reversed order.
		/// </summary>
		public void qualifiedName(out SQLQualifiedName qn) {
			qn = new SQLQualifiedName(SQLContext);
			AstTokenIdentifier o;
	
			while (GetWayNode().Data == 1) {
				identifier(out o);
				Get();
				qn.Insert(0, o);
			}
			identifier(out o);
			qn.Insert(0, o);
			if (GetWayNode().Data == 1) {
				Get();
				qualifiedName(out qn.DBLink);
			}
		}

		/// <summary>
		/// Alternative 0 is a user type. Alternative 1 is a built-in type written as tokens into
		/// ts.Tokens. For sized types, the number written is t.val read after the Gets that reach
		/// it, so the count of Gets before each AddNumber matters.
		/// </summary>
		public void SQLType(out SQLType st) {
			SQLTypeStandard ts;
			AstNodeWithList awl;
			switch (GetWayNode().Data) {
				case 0:
					SQLTypeUser(out st);
					break;
				case 1:
					ts = new SQLTypeStandard(SQLContext);
					awl = new AstNodeWithList(SQLContext);
					ts.Tokens = awl;
					st = ts;
		
					switch (GetWayNode().Data) {
						case 0:
							Get();
							awl.AddKeyword("VarChar2");
							Get();
							Get();
							awl.AddSymbol("(");
							// For example VarChar2(20 Byte): the three Gets reach the number, and
							// the optional Byte or Char qualifier follows it before the closing
							// bracket.
							awl.AddNumber(t.val);
							if (GetWayNode().Data == 1) {
								switch (GetWayNode().Data) {
									case 0:
										Get();
										awl.AddSpace();
										awl.AddKeyword("Byte");
										break;
									case 1:
										Get();
										awl.AddSpace();
										awl.AddKeyword("Char");
										break;
									default:
										throw new System.Exception("Inadmissible value.");
								}
							}
							Get();
							awl.AddSymbol(")");
							break;
						case 1:
							Get();
							Get();
							Get();
							awl.AddKeyword("NVarChar2");
							awl.AddSymbol("(");
							awl.AddNumber(t.val);
							Get();
							awl.AddSymbol(")");
							break;
						case 2:
							Get();
							awl.AddKeyword("Number");
							// Precision and scale are both optional, e.g. Number(10,2) writes
							// Number ( 10 , 2 ). Here the closing symbol is appended before its
							// Get.
							if (GetWayNode().Data == 1) {
								Get();
								Get();
								awl.AddSymbol("(");
								awl.AddNumber(t.val);
								if (GetWayNode().Data == 1) {
									Get();
									Get();
									awl.AddSymbol(",");
									awl.AddNumber(t.val);
								}
								awl.AddSymbol(")");
								Get();
							}
							break;
						case 3:
							Get();
							awl.AddKeyword("Long");
							break;
						case 4:
							Get();
							awl.AddKeyword("Binary_Float");
							break;
						case 5:
							Get();
							awl.AddKeyword("Binary_Double");
							break;
						case 6:
							Get();
							Get();
							Get();
							awl.AddKeyword("Raw");
							awl.AddSymbol("(");
							awl.AddNumber(t.val);
							Get();
							awl.AddSymbol(")");
							break;
						case 7:
							Get();
							awl.AddKeyword("Long_Raw");
							break;
						case 8:
							Get();
							awl.AddKeyword("RowId");
							break;
						case 9:
							Get();
							awl.AddKeyword("URowId");
							if (GetWayNode().Data == 1) {
								Get();
								Get();
								awl.AddSymbol("(");
								awl.AddNumber(t.val);
								Get();
								awl.AddSymbol(")");
							}
							break;
						case 10:
							Get();
							awl.AddKeyword("Char");
							if (GetWayNode().Data == 1) {
								Get();
								Get();
								awl.AddSymbol("(");
								awl.AddNumber(t.val);
								if (GetWayNode().Data == 1) {
									switch (GetWayNode().Data) {
										case 0:
											Get();
											awl.AddSpace();
											awl.AddKeyword("Byte");
											break;
										case 1:
											Get();
											awl.AddSpace();
											awl.AddKeyword("Char");
											break;
										default:
											throw new System.Exception("Inadmissible value.");
									}
								}
								Get();
								awl.AddSymbol(")");
							}
							break;
						case 11:
							Get();
							awl.AddKeyword("NChar");
							if (GetWayNode().Data == 1) {
								Get();
								Get();
								awl.AddSymbol("(");
								awl.AddNumber(t.val);
								Get();
								awl.AddSymbol(")");
							}
							break;
						case 12:
							Get();
							awl.AddKeyword("CLOB");
							break;
						case 13:
							Get();
							awl.AddKeyword("NCLOB");
							break;
						case 14:
							Get();
							awl.AddKeyword("BLOB");
							break;
						case 15:
							Get();
							awl.AddKeyword("BFile");
							break;
						case 16:
							switch (GetWayNode().Data) {
								case 0:
									Get();
									awl.AddKeyword("Int");
									break;
								case 1:
									Get();
									awl.AddKeyword("Integer");
									break;
								case 2:
									Get();
									awl.AddKeyword("SmallInt");
									break;
								case 3:
									Get();
									awl.AddKeyword("Real");
									break;
								case 4:
									Get();
									Get();
									awl.AddKeyword("Double");
									awl.AddKeyword("Precision", true, 2);
									break;
								case 5:
									Get();
									awl.AddKeyword("Date");
									break;
								default:
									throw new System.Exception("Inadmissible value.");
							}
							break;
						// The Character, VarChar and Bit forms share one optional bracketed
						// length, read after the inner switch.
						case 17:
							switch (GetWayNode().Data) {
								case 0:
									// National is optional before Character, and Varying is
									// optional after it.
									if (GetWayNode().Data == 1) {
										Get();
										awl.AddKeyword("National");
										awl.AddSpace(2);
									}
									Get();
									awl.AddKeyword("Character");
									if (GetWayNode().Data == 1) {
										Get();
										awl.AddKeyword("Varying", true);
									}
									break;
								case 1:
									Get();
									awl.AddKeyword("VarChar");
									break;
								case 2:
									Get();
									awl.AddKeyword("Bit");
									if (GetWayNode().Data == 1) {
										Get();
										awl.AddKeyword("Varying", true);
									}
									break;
								case 3:
									Get();
									awl.AddKeyword("Bit");
									break;
								default:
									throw new System.Exception("Inadmissible value.");
							}
							if (GetWayNode().Data == 1) {
								Get();
								Get();
								awl.AddSymbol("(");
								awl.AddNumber(t.val);
								awl.AddSymbol(")");
								Get();
							}
							break;
						case 18:
							switch (GetWayNode().Data) {
								case 0:
									Get();
									awl.AddKeyword("Decimal");
									break;
								case 1:
									Get();
									awl.AddKeyword("Dec");
									break;
								case 2:
									Get();
									awl.AddKeyword("Numeric");
									break;
								default:
									throw new System.Exception("Inadmissible value.");
							}
							if (GetWayNode().Data == 1) {
								Get();
								Get();
								awl.AddSymbol("(");
								awl.AddNumber(t.val);
								if (GetWayNode().Data == 1) {
									Get();
									Get();
									awl.AddSymbol(",");
									awl.AddNumber(t.val);
								}
								awl.AddSymbol(")");
								Get();
							}
							break;
						case 19:
							switch (GetWayNode().Data) {
								case 0:
									Get();
									awl.AddKeyword("Time");
									break;
								case 1:
									Get();
									awl.AddKeyword("TimeStamp");
									break;
								default:
									throw new System.Exception("Inadmissible value.");
							}
							// Time and TimeStamp take an optional bracketed precision, then an
							// optional With, optionally Local, Time Zone suffix.
							if (GetWayNode().Data == 1) {
								Get();
								Get();
								awl.AddSymbol("(");
								awl.AddNumber(t.val);
								awl.AddSymbol(")");
								Get();
							}
							if (GetWayNode().Data == 1) {
								Get();
								awl.AddKeyword("With", true);
								if (GetWayNode().Data == 1) {
									Get();
									awl.AddKeyword("Local", true);
								}
								Get();
								Get();
								awl.AddKeyword("Time", true);
								awl.AddKeyword("Zone");
							}
							break;
						// Interval is either a range built from startField, To and endField, e.g.
						// Day(2) To Second(3), or a single field from singleDatetimeField.
						case 20:
							Get();
							awl.AddKeyword("Interval");
							awl.AddSpace();
							switch (GetWayNode().Data) {
								case 0:
									startField(awl);
									Get();
									awl.AddSpace();
									awl.AddKeyword("To", true);
									awl.AddSpace();
									endField(awl);
									break;
								case 1:
									singleDatetimeField(awl);
									break;
								default:
									throw new System.Exception("Inadmissible value.");
							}
							break;
						default:
							throw new System.Exception("Inadmissible value.");
					}
					break;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// Appends one non-second field to the caller's list, with an optional single bracketed
		/// precision.
		/// </summary>
		public void startField(AstNodeWithList l) {
			AstTokenKeyword atk;
			nonSecondDatetimeField(out atk);
			l.Add(atk);
			if (GetWayNode().Data == 1) {
				Get();
				Get();
				l.AddSymbol("(");
				l.AddNumber(t.val);
				l.AddSymbol(")");
				Get();
			}
		}

		/// <summary>
		/// The end of a range is either a non-second field without precision, or Second with an
		/// optional precision.
		/// </summary>
		public void endField(AstNodeWithList l) {
			switch (GetWayNode().Data) {
				case 0:
					AstTokenKeyword atk;
					nonSecondDatetimeField(out atk);
					l.Add(atk);
					break;
				case 1:
					Get();
					l.AddKeyword("Second");
					if (GetWayNode().Data == 1) {
						Get();
						Get();
						l.AddSymbol("(");
						l.AddNumber(t.val);
						l.AddSymbol(")");
						Get();
					}
					break;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// Like startField, but Second is allowed here and may carry two numbers, e.g. Second(2,6)
		/// writes Second ( 2 , 6 ).
		/// </summary>
		public void singleDatetimeField(AstNodeWithList l) {
			switch (GetWayNode().Data) {
				case 0:
					AstTokenKeyword atk;
					nonSecondDatetimeField(out atk);
					l.Add(atk);
					if (GetWayNode().Data == 1) {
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
					if (GetWayNode().Data == 1) {
						Get();
						Get();
						l.AddSymbol("(");
						l.AddNumber(t.val);
						if (GetWayNode().Data == 1) {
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
					throw new System.Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// Picks all columns, all columns of one object, or an expression with an optional alias.
		/// </summary>
		public void selectItem(out SQLSelectItem si) {
			si = null;
			switch (GetWayNode().Data) {
				case 0:
					Get();
					si = new SQLSelectItemAllColumns(SQLContext);
					break;
				case 1:
					si = new SQLSelectItemAllTableColumns(SQLContext);
					dbObject(out ((SQLSelectItemAllTableColumns)si).DatabaseObject);
					Get();
					break;
				case 2:
					si = new SQLSelectItemExpression(SQLContext);
					expression(out ((SQLSelectItemExpression)si).Expression);
					// An alias is attached only when Data is 1. The inner check records whether an
					// As keyword came first, before aliasExpression fills in the rest.
					if (GetWayNode().Data == 1) {
						SQLAliasExpression lae = new SQLAliasExpressionAlias(SQLContext);
						if (GetWayNode().Data == 1) {
							Get();
							((SQLAliasExpressionAlias)lae).AsKeyword = true;
						}
						aliasExpression(lae);
						((SQLSelectItemExpression)si).Alias = lae;
					}
					break;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// Reads an optional prefix and a name, inserting each at index 0: s.t gives [t, s] and a
		/// bare t gives [t]. An optional link is parsed into DBLink by qualifiedName.
		/// </summary>
		public void dbObject(out SQLDatabaseObject o) {
			o = new SQLDatabaseObject(SQLContext);
			AstTokenIdentifier id;
	
			if (GetWayNode().Data == 1) {
				identifier(out id);
				o.Insert(0, id);
				Get();
			}
			identifier(out id);
			o.Insert(0, id);
			if (GetWayNode().Data == 1) {
				Get();
				qualifiedName(out o.DBLink);
			}
		}

		/// <summary>
		/// Fills the caller's group with the first source and then each joined source. Null results
		/// are skipped rather than added.
		/// </summary>
		public void tableSource(SQLFromGroup fi) {
			SQLFromSource fs;
	
			subTableSource(out fs);
			if (fs != null) fi.Add(fs);
			while (GetWayNode().Data == 1) {
				joinedTable(out fs);
				if (fs != null) {
					fi.Add(fs);
				}
			}
		}

		/// <summary>
		/// Alternative 0 is a nested group, parsed recursively into a new SQLFromGroup between two
		/// Gets. Alternative 1 is a single source with an optional alias.
		/// </summary>
		public void subTableSource(out SQLFromSource fs) {
			switch (GetWayNode().Data) {
				case 0:
					Get();
					fs = new SQLFromGroup(SQLContext);
					tableSource((SQLFromGroup)fs);
					Get();
					break;
				case 1:
					subTableSourceSimple(out fs);
					if (GetWayNode().Data == 1) {
						aliasObject(out fs.Alias);
					}
					break;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// Alternative 0 sets no join kind, and alternative 1 marks a cross join. Alternative 2
		/// reads Inner, Left, Right or Full, or defaults to Inner without a Get, and then needs a
		/// logical On condition.
		/// </summary>
		public void joinedTable(out SQLFromSource js) {
			SQLJoinKind jk = null;
			SQLFromGroup fg;
			SQLFromSource fs1;
			switch (GetWayNode().Data) {
				case 0:
					Get();
					subTableSource(out js);
					js.JoinKind = null;
					break;
				case 1:
					Get();
					Get();
		
					subTableSource(out js);
					js.JoinKind = new SQLJoinKindCross(SQLContext);
					break;
				case 2:
					switch (GetWayNode().Data) {
						case 0:
							Get();
							jk = new SQLJoinKindInner(SQLContext);
							break;
						case 1:
							switch (GetWayNode().Data) {
								case 0:
									Get();
									jk = new SQLJoinKindLeft(SQLContext);
									break;
								case 1:
									Get();
									jk = new SQLJoinKindRight(SQLContext);
									break;
								case 2:
									Get();
									jk = new SQLJoinKindFull(SQLContext);
									break;
								default:
									throw new System.Exception("Inadmissible value.");
							}
							if (GetWayNode().Data == 1) {
								Get();
								((SQLJoinKindOuter)jk).Outer = true;
							}
							break;
						case 2:
							jk = new SQLJoinKindInner(SQLContext);
							break;
						default:
							throw new System.Exception("Inadmissible value.");
					}
					Get();
		
					subTableSource(out js);
					// When more joins follow the right-hand source, that source and those joins
					// are gathered into a new group. The join kind and On condition are then set
					// on the group, not on the single source.
					if (GetWayNode().Data == 1) {
						fg = new SQLFromGroup(SQLContext);
						fg.Add(js);
						js = fg;
						joinedTable(out fs1);
						fg.Add(fs1);
						while (GetWayNode().Data == 1) {
							joinedTable(out fs1);
							fg.Add(fs1);
						}
					}
					js.JoinKind = jk;
					Get();
					expressionLogical(out js.JoinOn);
					break;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// Alternative 0 is a function call with parameters, 1 an Only object, 2 a plain object, 3
		/// a function with optional parameters, and 4 a subquery with an optional restriction.
		/// Partition and sample clauses are stored on the source's Extender.
		/// </summary>
		public void subTableSourceSimple(out SQLFromSource fs) {
			fs = null;
			OracleSQLFromObjectExtender fo;
			switch (GetWayNode().Data) {
				case 0:
					fs = new SQLFromFunction(SQLContext);
					dbObject(out ((SQLFromFunction)fs).Name);
					Get();
					functionParametersList(out ((SQLFromFunction)fs).Params);
					Get();
					break;
				case 1:
					fs = new OracleSQLFromObjectOnly(SQLContext);
					// The cast requires the new source's Extender to already be an
					// OracleSQLFromObjectExtender. Partition and Sample are written through fo,
					// not through the source.
					fo = ((OracleSQLFromObjectExtender)(fs.Extender));
					Get();
					Get();
					dbObject(out ((OracleSQLFromObjectOnly)fs).FromObj);
					Get();
					if (GetWayNode().Data == 1) {
						partitionClause(out fo.Partition);
					}
					if (GetWayNode().Data == 1) {
						sampleClause(out fo.Sample);
					}
					break;
				case 2:
					fs = new SQLFromObject(SQLContext);
					fo = ((OracleSQLFromObjectExtender)(fs.Extender));
					dbObject(out ((SQLFromObject)fs).FromObj);
					if (GetWayNode().Data == 1) {
						partitionClause(out fo.Partition);
					}
					if (GetWayNode().Data == 1) {
						sampleClause(out fo.Sample);
					}
					break;
				case 3:
					Get();
					Get();
					fs = new SQLFromFunction(SQLContext);
					dbObject(out ((SQLFromFunction)fs).Name);
					if (GetWayNode().Data == 1) {
						Get();
						functionParametersList(out ((SQLFromFunction)fs).Params);
						Get();
					}
					Get();
					break;
				case 4:
					Get();
					fs = new SQLFromQuery(SQLContext);
					subSelectStatement(out ((SQLFromQuery)fs).SubQuery);
					if (GetWayNode().Data == 1) {
						// The restriction goes to the query source's extender, cast to
						// OracleSQLFromQueryExtender.
						OracleSQLFromQueryExtender ofqe = ((OracleSQLFromQueryExtender)(fs.Extender));
						subQueryRestriction(out ofqe.SubQueryRestriction);
					}
					Get();
					break;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// AsKeyword records whether As was present. The alias identifier itself is always
		/// required.
		/// </summary>
		public void aliasObject(out SQLAliasObjectAlias a) {
			a = new SQLAliasObjectAlias(SQLContext);
			if (GetWayNode().Data == 1) {
				Get();
				a.AsKeyword = true;
			}
			identifier(out a.Alias);
		}

		/// <summary>
		/// Returns null, not an empty list, when there are no arguments, so any Params filled here
		/// may be null. With arguments, the first is required and each further one follows a Get.
		/// </summary>
		public void functionParametersList(out SQLExpressionList parameters) {
			parameters = null;
			if (GetWayNode().Data == 1) {
				SQLExpressionItem e;
				expression(out e);
				parameters = new SQLExpressionList(SQLContext);
				parameters.Add(e);
				while (GetWayNode().Data == 1) {
					Get();
					expression(out e);
					parameters.Add(e);
				}
			}
		}

		/// <summary>
		/// Records Partition or SubPartition, then reads the identifier between two Gets.
		/// </summary>
		public void partitionClause(out OracleSQLPartitionClause pc) {
			pc = new OracleSQLPartitionClause(SQLContext);
			switch (GetWayNode().Data) {
				case 0:
					Get();
					pc.PartitionType = OraclePartitionType.Partition;
					break;
				case 1:
					Get();
					pc.PartitionType = OraclePartitionType.SubPartition;
					break;
				default:
					throw new System.Exception("Inadmissible value.");
			}
			Get();
			identifier(out pc.Partition);
			Get();
		}

		/// <summary>
		/// Block is set when Data is 1 after the first Get. Percent is t.val after one of two
		/// alternative Gets; both alternatives lead to the same assignment.
		/// </summary>
		public void sampleClause(out OracleSQLSampleClause sc) {
			sc = new OracleSQLSampleClause(SQLContext);
			Get();
			if (GetWayNode().Data == 1) {
				Get();
				sc.Block = true;
			}
			Get();
			switch (GetWayNode().Data) {
				case 0:
					Get();
					break;
				case 1:
					Get();
					break;
				default:
					throw new System.Exception("Inadmissible value.");
			}
			sc.Percent = t.val;
			Get();
			// Alternative 0 reads a seed the same way as Percent. Alternative 1 leaves Seed unset.
			// The default label placed before case 1 does not affect which case runs.
			switch (GetWayNode().Data) {
				case 0:
					Get();
					Get();
					switch (GetWayNode().Data) {
						case 0:
							Get();
							break;
						case 1:
							Get();
							break;
						default:
							throw new System.Exception("Inadmissible value.");
					}
					sc.Seed = t.val;
					Get();
					break;
				default:
					throw new System.Exception("Inadmissible value.");
				case 1:
					break;
			}
		}

		/// <summary>
		/// Returns a one-part qualified name holding a single built-in word.
		/// </summary>
		public void builtInFunctionName(out SQLQualifiedName qn) {
			qn = new SQLQualifiedName(SQLContext);
			switch (GetWayNode().Data) {
				case 0:
					Get();
					qn.AddBuiltin("All");
					break;
				case 1:
					Get();
					qn.AddBuiltin("Distinct");
					break;
				case 2:
					Get();
					qn.AddBuiltin("Set");
					break;
				case 3:
					Get();
					qn.AddBuiltin("Unique");
					break;
				case 4:
					Get();
					qn.AddBuiltin("Extract");
					break;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// Each of the 63 alternatives, 0 through 62, makes one Get call and builds nothing. Any
		/// other Data throws.
		/// </summary>
		public void keywordAsIdentifier() {
			switch (GetWayNode().Data) {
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
				case 55:
					Get();
					break;
				case 56:
					Get();
					break;
				case 57:
					Get();
					break;
				case 58:
					Get();
					break;
				case 59:
					Get();
					break;
				case 60:
					Get();
					break;
				case 61:
					Get();
					break;
				case 62:
					Get();
					break;
				default:
					throw new System.Exception("Inadmissible value.");
			}
		}
	}
}
