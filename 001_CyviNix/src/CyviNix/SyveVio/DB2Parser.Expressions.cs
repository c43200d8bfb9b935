/*
 * Parses the expression part of DB2 SQL by recursive descent, turning the token stream into AST
 * nodes that each carry SQLContext. Each method follows the grammar rule written above it: it
 * branches on GetWayNode().Data, makes one Get call for each fixed keyword or symbol of the rule,
 * and hands its node back through an out parameter. Precedence comes from the call chain:
 * expressionAnd reaches expressionNot and then expressionLogicalTerm, while expressionAdd calls
 * expressionFactor, expressionUnary, expressionDuration and expressionTerm, whose alternatives end
 * in constant, SQLFunction, analyticExpression, caseFunction, castFunction and similar rules. A
 * branch value that no case matches throws an Exception with the text "Inadmissible value.".
 */
using System;

# pragma warning disable 1634, 1691

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Implementation of DB2 SQL language specific parser.
	/// </summary>
	internal partial class DB2Parser: BaseParser
	{
		//	continueHandler = "Return" "Data" "Until" specificConditionValue {"," specificConditionValue}.
		public void continueHandler(out AstNodeWithList nl)
		{
			// Builds a flat node list that reads "Return Data Until", followed by one or more
			// condition values separated by ", ".
			nl = new AstNodeWithList(SQLContext);

			// The three Get calls match the three keywords of the rule; the keywords are then
			// written with the fixed spellings below, not taken from the tokens.
			Get(); Get(); Get();
			nl.AddKeyword("Return", false, 2);
			nl.AddSpace(2);
			nl.AddKeyword("Data", false, 2);
			nl.AddSpace(2);
			nl.AddKeyword("Until", false, 2);
			nl.AddSpace(2);
			AstNodeWithList item;
			// The first condition value is required; any later value must follow a comma.
			specificConditionValue(out item);
			nl.Add(item);
			while (GetWayNode().Data == 1)
			{
				Get();
				specificConditionValue(out item);
				// The separator is added after the next value is parsed but before that value is
				// appended, so the list still reads value, comma, space, value.
				nl.AddSymbol(",", false, 2);
				nl.AddSpace(2);
				nl.Add(item);
			}
		}

		//	aliasObject = ["As"] identifier.
		public void aliasObject(out SQLAliasObjectAlias a)
		{
			a = new SQLAliasObjectAlias(SQLContext);

			// The optional "As" is kept only as the AsKeyword flag, so "t1 As x" and "t1 x" give
			// the same Alias and differ only in that flag.
			if (GetWayNode().Data == 1)
			{
				Get();
				a.AsKeyword = true;
			}
			// identifier writes straight into the Alias field of the new node.
			identifier(out a.Alias);
		}

		//	functionParametersList = [expression {"," expression}].
		public void functionParametersList(out SQLExpressionList parameters)
		{
			// Stays null when no argument is present, so a call such as "f()" yields null rather
			// than an empty list, and callers must allow for that.
			parameters = null;
			if (GetWayNode().Data == 1)
			{
				SQLExpressionItem exp;
				expression(out exp);
				// The list is created only after the first argument is parsed; each later argument
				// follows a comma that the Get in the loop covers.
				parameters = new SQLExpressionList(SQLContext);
				parameters.Add(exp);
				while (GetWayNode().Data == 1)
				{
					Get();
					expression(out exp);
					parameters.Add(exp);
				}
			}
		}

		//	tableSampleClause = "TableSample" ( "Bernoulli" | "System") "(" expression ")" ["Repeatable" "(" expression ")"]. 
		public void tableSampleClause(out AstNodeWithList tl)
		{
			// Produces a node list such as "TableSample Bernoulli (10) Repeatable (5)".
			tl = new AstNodeWithList(SQLContext);
			Get();
			tl.AddKeyword("TableSample", false, 2);
			tl.AddSpace(2);
			// Case 0 is Bernoulli and case 1 is System, as the keyword each case writes shows.
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					tl.AddKeyword("Bernoulli", false, 2);
					tl.AddSpace(2);
					break;

				case 1:
					Get();
					tl.AddKeyword("System", false, 2);
					break;

				default:
					throw new Exception("Inadmissible value.");
			}
			// The two Get calls around expression match "(" and ")"; the bracket symbols are
			// appended only afterwards, around the parsed expression, so the output order is still
			// "(", expression, ")".
			Get();
			SQLExpressionItem exp;
			expression(out exp);
			Get();
			tl.AddSymbol("(", false, 2);
			tl.Add(exp);
			tl.AddSymbol(")", false, 2);
			// The Repeatable part is optional; when present it is written after a space and makes
			// its own Get calls for the keyword and both brackets.
			if (GetWayNode().Data == 1)
			{
				Get();
				tl.AddSpace(2);
				tl.AddKeyword("Repeatable", false, 2);
				Get();
				expression(out exp);
				Get();
				tl.AddSymbol("(", false, 2);
				tl.Add(exp);
				tl.AddSymbol(")", false, 2);
			}
		}

		//	specificConditionValue = "Federated" "SQLState" ["Value"] stringLiteral [ "SQLCode" number { "," number}].
		public void specificConditionValue(out AstNodeWithList nl)
		{
			// Writes "Federated SQLState", an optional "Value", the string literal and an optional
			// SQLCode list into one node list.
			nl = new AstNodeWithList(SQLContext);

			Get();
			nl.AddKeyword("Federated", false, 2);
			nl.AddSpace(2);

			Get();
			nl.AddKeyword("SQLState", false, 2);
			nl.AddSpace(2);
			if (GetWayNode().Data == 1)
			{
				Get();
				nl.AddKeyword("Value", false, 2);
				nl.AddSpace(2);
			}
			AstTokenString s;
			stringLiteral(out s);
			nl.Add(s);
			// A trailing space is appended after the string whether or not a SQLCode part follows.
			nl.AddSpace(2);
			if (GetWayNode().Data == 1)
			{
				// This pair of Get calls covers the "SQLCode" keyword and the first number, whose
				// text comes from t.val; for "SQLCode 100, 200", each later loop pass makes two
				// Get calls, here for "," and 200.
				Get(); Get();
				nl.AddKeyword("SQLCode", false, 2);
				nl.AddSpace(2);
				nl.AddNumber(t.val, false, 2);
				while (GetWayNode().Data == 1)
				{
					// Each loop pass covers one comma and one number, so "SQLCode 1, 2, 3" runs
					// the loop twice.
					Get(); Get();
					nl.AddSymbol(",", false, 2);
					nl.AddSpace(2);
					nl.AddNumber(t.val, false, 2);
				}
			}
		}

		//	stringLiteral = (** scans "char_string" within SQLStatement *).
		public void stringLiteral(out AstTokenString sl)
		{
			// A single Get call covers the literal, and the token node is built from t.val right
			// after it.
			Get();
			sl = new AstTokenString(SQLContext, t.val);
		}

		//	expressionsList = expression {"," expression}.
		public void expressionsList(out SQLExpressionList el)
		{
			el = new SQLExpressionList(SQLContext);			// can't be null - will be invalid of SQL implicitly
			SQLExpressionItem exp;
			// The first expression is parsed unconditionally, so the list always holds at least
			// one item, unlike the result of functionParametersList.
			expression(out exp);
			el.Add(exp);
			while (GetWayNode().Data == 1)
			{
				Get();
				expression(out exp);
				el.Add(exp);
			}
		}

		//	expressionAnd = expressionNot {"And" expressionNot}.
		public void expressionAnd(out SQLExpressionItem ei)
		{
			// Stays null until an "And" is seen, so a lone operand is returned unchanged, with no
			// And wrapper.
			SQLExpressionAnd expAnd = null;
			expressionNot(out ei);
			while (GetWayNode().Data == 1)
			{
				Get();
				// On the first "And", the operand parsed so far becomes the first item and later
				// operands join the same node, so "a And b And c" yields one SQLExpressionAnd with
				// three items, not nested pairs.
				if (expAnd == null)
				{
					expAnd = new SQLExpressionAnd(SQLContext);
					expAnd.Add(ei);
				}
				expressionNot(out ei);
				expAnd.Add(ei);
			}
			// Replaces ei only when at least one And was found.
			if (expAnd != null)
				ei = expAnd;
		}

		//	expressionNot = "Not" expressionNot
		//					| expressionLogicalTerm.
		public void expressionNot(out SQLExpressionItem ei)
		{
			// Case 0 is the "Not" prefix and recurses, so "Not Not x" becomes two nested
			// SQLExpressionNot nodes around x.
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					expressionNot(out ei);
					ei = new SQLExpressionNot(SQLContext, ei);
					return;

				case 1:
					expressionLogicalTerm(out ei);
					return;

				default:
					throw new Exception("Inadmissible value.");
			}
		}

		//	expressionLogicalTerm = "(" expressionLogical ")"
		//							|
		//							( expression 
		//								( "Is" ["Not"] "Null" 
		//								| comparisonOperator 
		//									( (** excludes select somewhere else. */ expression) | expressionCompWithSet)
		//								| [" Not "] "Like" expression [ "Escape" expression]
		//								| [" Not "] "Between" expression "And" expression
		//								| [" Not "] "In" ( "(" expressionsList ")" | subQuery ) (** excludes select somewhere else. */
		//								)
		//							| "Exists" subQuery
		//							).
		public void expressionLogicalTerm(out SQLExpressionItem ei)
		{
			SQLExpressionLikeTemplate likeExpr;
			SQLExpressionBetween betweenExpr;
			SQLExpressionIn inExpr;
			SQLOperator so;
			bool inverted;
			SQLExpressionConstant constant;
			switch (GetWayNode().Data)
			{
				// Bracketed logical expression: the Get calls match "(" and ")", and the inner
				// result is wrapped in SQLExpressionBrackets so the grouping stays in the tree.
				case 0:
					Get();
					expressionLogical(out ei);
					Get();
					ei = new SQLExpressionBrackets(SQLContext, ei);
					return;

				case 1:
					// Picks the left operand; in case 0 no expression is parsed and ei stays null,
					// so the node built below gets a null left side.
					switch (GetWayNode().Data)
					{
						case 0:
							ei = null;
							break;

						case 1:
							expression(out ei);
							break;

						default:
							throw new Exception("Inadmissible value.");
					}
					// inverted records an optional "Not" and is read only by the Is Null and In
					// branches; the Like and Between branches set HaveNot on their nodes directly.
					inverted = false;
					switch (GetWayNode().Data)
					{
						// This branch, which the grammar above does not list, stores the test as a
						// binary "=" between the left operand and a True or False keyword
						// constant; the inner switch makes the Get for the True or False word.
						case 0:
							Get();
							so = new SQLOperator(SQLContext, "=");
							constant = new SQLExpressionConstant(SQLContext);
							switch (GetWayNode().Data)
							{
								case 0:
									Get();
									constant.AddKeyword("True", false, 2);
									break;

								case 1:
									Get();
									constant.AddKeyword("False", false, 2);
									break;

								default:
									throw new Exception("Inadmissible value.");
							}
							ei = new SQLExpressionOperatorBinary(SQLContext, ei, so, constant);
							return;

						case 1:
							comparisonOperator(out so);
							switch (GetWayNode().Data)
							{
								case 0:
									// The binary node is built first with its left side and
									// operator, then the right expression is parsed straight into
									// its RExpression field.
									ei = new SQLExpressionOperatorBinary(SQLContext, ei, so);
									expression(out ((SQLExpressionOperatorBinary)ei).RExpression);
									return;

								case 1:
									// Quantified comparison with a subquery: the left operand and
									// operator are handed over, and ei is replaced by the returned
									// node.
									expressionCompWithSet(ei, so, out ei);
									return;

								default:
									throw new Exception("Inadmissible value.");
							}

						case 2:
							// Three tokens in all: Is, an optional Not, then Null.
							Get();
							if (GetWayNode().Data == 1)
							{
								Get();
								inverted = true;
							}
							Get();
							// The new node is cast to SQLExpressionIs on the next line to set
							// HaveNot, so SQLExpressionIsNull must derive from it.
							ei = new SQLExpressionIsNull(SQLContext, ei);
							((SQLExpressionIs)ei).HaveNot = inverted;
							return;

						case 3:
							// The Like node takes the left operand at construction and replaces ei
							// at once, before the pattern is parsed.
							likeExpr = new SQLExpressionLikeTemplate(SQLContext, ei);
							ei = likeExpr;
							if (GetWayNode().Data == 1)
							{
								Get();
								likeExpr.HaveNot = true;
							}
							Get();
							// The pattern and the optional Escape expression are parsed straight
							// into the node's fields; Escape stays unset when no Escape part
							// follows.
							likeExpr.LikeOperator = "Like";
							expression(out likeExpr.Like);
							if (GetWayNode().Data == 1)
							{
								Get();
								expression(out likeExpr.Escape);
							}
							return;

						case 4:
							// The left operand is both passed to the constructor and assigned to
							// LExpression.
							betweenExpr = new SQLExpressionBetween(SQLContext, ei);
							betweenExpr.LExpression = ei;
							ei = betweenExpr;
							if (GetWayNode().Data == 1)
							{
								Get();
								betweenExpr.HaveNot = true;
							}
							// This Get covers "Between" and the one before Max covers its "And",
							// so that And is taken here and never reaches the loop in
							// expressionAnd: "a Between 1 And 5 And b" gives an And of the Between
							// node and b.
							Get();
							expression(out betweenExpr.Min);
							Get();
							expression(out betweenExpr.Max);
							return;

						case 5:
							// An optional "Not" comes first; then the two Get calls cover "In" and
							// the opening bracket.
							if (GetWayNode().Data == 1)
							{
								Get();
								inverted = true;
							}
							Get(); Get();
							inExpr = null;
							// Case 0 parses a subselect into SQLExpressionInSubQuery and case 1 a
							// comma list into SQLExpressionInSet; both assign inExpr, so it is set
							// before HaveNot is written below.
							switch (GetWayNode().Data)
							{
								case 0:
									inExpr = new SQLExpressionInSubQuery(SQLContext, ei);
									subSelectStatement(out ((SQLExpressionInSubQuery)inExpr).SubQuery);
									break;

								case 1:
									inExpr = new SQLExpressionInSet(SQLContext, ei);
									expressionsList(out ((SQLExpressionInSet)inExpr).SetItems);
									break;

								default:
									throw new Exception("Inadmissible value.");
							}
							inExpr.HaveNot = inverted;
							ei = inExpr;
							// Covers the closing bracket of the In list or subquery.
							Get();
							return;

						default:
							throw new Exception("Inadmissible value.");
					}

				case 2:
					// The two Get calls cover "Exists" and "(", and the one after the subselect
					// covers ")".
					Get();
					Get();
					ei = new SQLExpressionExists(SQLContext);
					subSelectStatement(out ((SQLExpressionExists)ei).SubQuery);
					Get();
					return;

				default:
					throw new Exception("Inadmissible value.");
			}
		}

		//	comparisonOperator = "=" ">" "<" ">=" "<=" "<>" "^=" "^>" "^<".
		public void comparisonOperator(out SQLOperator o)
		{
			// Each of the nine cases makes the same single Get call, and the operator node is then
			// built from t.val, so the operator's text alone tells "=" from "<>" and the rest.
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
			o = new SQLOperator(SQLContext, t.val);
		}

		//	expressionCompWithSet = "All" | "Some" | "Any" "(" subQuery ")" (** excludes select somewhere else. */ .
		public void expressionCompWithSet(SQLExpressionItem e, SQLOperator o, out SQLExpressionItem ei)
		{
			// Starts as All so the variable is assigned on every path; each case then sets it
			// explicitly.
			SQLCompareWithSet subQueryType = SQLCompareWithSet.All;
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					subQueryType = SQLCompareWithSet.All;
					break;

				case 1:
					Get();
					subQueryType = SQLCompareWithSet.Some;
					break;

				case 2:
					Get();
					subQueryType = SQLCompareWithSet.Any;
					break;

				default:
					throw new Exception("Inadmissible value.");
			}
			// Covers "(", and the Get after the subselect covers ")".
			Get(); 
			ei = new SQLExpressionCompWithSubQuery(SQLContext, e, o);
			subSelectStatement(out ((SQLExpressionCompWithSubQuery)ei).SubQuery);
			// CompareType is written after the closing Get through a cast to
			// SQLExpressionCompWithSet, so the SQLExpressionCompWithSubQuery node must derive from
			// that type.
			Get();
			((SQLExpressionCompWithSet)ei).CompareType = subQueryType;
		}

		//	expressionAdd = expressionFactor {( "+" | "-" | "||" ) expressionFactor}.
		public void expressionAdd(out SQLExpressionItem ei)
		{
			// Left-associative: each pass wraps the tree built so far as the left operand of a new
			// binary node, so "a - b + c" becomes (a - b) + c.
			expressionFactor(out ei);
			while (GetWayNode().Data == 1)
			{
				SQLOperator o;
				switch (GetWayNode().Data)
				{
					case 0:
						// Outer case 0 takes its operator text from t.val after one Get; outer
						// case 1 stores its operator under the name "Concat" rather than token
						// text.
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
								throw new Exception("Inadmissible value.");
						}
						o = new SQLOperator(SQLContext, t.val);
						ei = new SQLExpressionOperatorBinary(SQLContext, ei, o);
						// The right operand comes from expressionFactor, so multiplicative
						// operators bind tighter: "a + b * c" becomes a + (b * c).
						expressionFactor(out ((SQLExpressionOperatorBinary)ei).RExpression);
						break;

					case 1:
						Get();
						o = new SQLOperator(SQLContext, "Concat");
						ei = new SQLExpressionOperatorBinary(SQLContext, ei, o);
						expressionFactor(out ((SQLExpressionOperatorBinary)ei).RExpression);
						break;

					default:
						throw new Exception("Inadmissible value.");
				}
			}
		}

		//	expressionFactor = expressionUnary {( "*" | "/" | "%" ) expressionUnary}.
		public void expressionFactor(out SQLExpressionItem ei)
		{
			// The same left-associative scheme one level down: "a / b * c" becomes (a / b) * c,
			// and each right operand comes from expressionUnary.
			expressionUnary(out ei);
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
						throw new Exception("Inadmissible value.");
				}
				SQLOperator o = new SQLOperator(SQLContext, t.val);
				ei = new SQLExpressionOperatorBinary(SQLContext, ei, o);
				expressionUnary(out ((SQLExpressionOperatorBinary)ei).RExpression);
			}
		}

		//	expressionUnary = ( "+" | "-" | "~" ) expressionUnary
		//						| expressionDuration.
		public void expressionUnary(out SQLExpressionItem ei)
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
							throw new Exception("Inadmissible value.");
					}
					// A prefix sign takes its text from t.val, and its operand is parsed
					// recursively into LExpression through a cast, so "- - x" gives two nested
					// prefix nodes.
					ei = new SQLExpressionOperatorPrefix(SQLContext, t.val);
					expressionUnary(out ((SQLExpressionExpressionItem)ei).LExpression);
					return;

				case 1:
					// With no prefix sign, parsing goes on to expressionDuration.
					expressionDuration(out ei);
					return;

				default:
					throw new Exception("Inadmissible value.");
			}
		}

		//	expressionDuration = expressionTerm [("Year" | "Years" | "Month" | "Months" | "Day" | "Days" | "Hour" | "Hours" | "Minute" | "Minutes" | "Second" | "Seconds" | "Microsecond" | "Microseconds" | "(** empty */")].
		public void expressionDuration(out SQLExpressionItem ei)
		{
			// The term is parsed first and is wrapped only if a unit follows, so a plain term is
			// returned unchanged.
			expressionTerm(out ei);
			if (GetWayNode().Data == 1)
			{
				AstNodeWithList nl;
				// ei2 keeps the term while ei is replaced by a node list that reads term, space,
				// unit, such as "3 Days".
				SQLExpressionItem ei2 = ei;
				ei = new SQLExpressionNodeList(SQLContext);
				nl = new AstNodeWithList(SQLContext);
				((SQLExpressionNodeList)ei).Items = nl;
				nl.Add(ei2);
				nl.AddSpace();

				// Each of the fourteen cases makes one Get and uses its own unit word; singular
				// and plural forms are separate cases.
				switch (GetWayNode().Data)
				{
					case 0:
						Get();
						nl.AddKeyword("Year");
						break;

					case 1:
						Get();
						nl.AK("Years");
						break;

					case 2:
						Get();
						nl.AK("Month");
						break;

					case 3:
						Get();
						nl.AK("Months");
						break;

					case 4:
						Get();
						nl.AK("Day");
						break;

					case 5:
						Get();
						nl.AK("Days");
						break;

					case 6:
						Get();
						nl.AK("Hour");
						break;

					case 7:
						Get();
						nl.AK("Hours");
						break;

					case 8:
						Get();
						nl.AK("Minute");
						break;

					case 9:
						Get();
						nl.AK("Minutes");
						break;

					case 10:
						Get();
						nl.AK("Second");
						break;

					case 11:
						Get();
						nl.AK("Seconds");
						break;

					case 12:
						Get();
						nl.AK("Microsecond");
						break;

					case 13:
						Get();
						nl.AK("Microseconds");
						break;

					default:
						throw new Exception("Inadmissible value.");
				}
			}
		}

		//	expressionTerm = "(" ( expression  
		//							["," expression { "," expression} ]
		//							) 
		//							")"
		//						| constant
		//						| dbColumn
		//						| SQLFunction
		//						| "(" queryStatement")" (** excludes update, insert and delete somewhere else. */
		//						| analyticExpression
		//						| caseFunction
		//						| castFunction
		//						| extractExpression
		//						| substringFunction
		//						| positionFunction
		//						| trimFunction
		//						| "?" [number]
		//						| ":" (identifier | number).
		public void expressionTerm(out SQLExpressionItem ei)
		{
			AstTokenIdentifier pn;
			SQLExpressionItem ei1;
			AstNodeWithList nl1;
			switch (GetWayNode().Data)
			{
				case 0:
					// Covers "("; after the first expression, case 0 is the closing bracket and
					// case 1 is a comma that starts a row-style list.
					Get();
					expression(out ei1);
					switch (GetWayNode().Data)
					{
						case 0:
							Get();
							// A single expression in brackets stays one SQLExpressionBrackets
							// node.
							ei = new SQLExpressionBrackets(SQLContext, ei1);
							return;

						case 1:
							Get();
							// Several items in brackets become a flat node list: "(a, b, c)" gives
							// "(", a, ",", space, b, ",", space, c, ")". The comma branch parses a
							// second expression before the loop, so this form always holds at
							// least two items.
							ei = new SQLExpressionNodeList(SQLContext);
							nl1 = new AstNodeWithList(SQLContext);
							((SQLExpressionNodeList)ei).Items = nl1;
							nl1.AddSymbol("(");
							nl1.Add(ei1);
							nl1.AddSymbol(",");
							nl1.AddSpace();
							expression(out ei1);
							nl1.Add(ei1);
							while (GetWayNode().Data == 1)
							{
								Get();
								expression(out ei1);
								nl1.AddSymbol(",");
								nl1.AddSpace();
								nl1.Add(ei1);
							}
							// Covers the closing bracket.
							Get();
							nl1.AddSymbol(")");
							break;

						default:
							throw new Exception("Inadmissible value.");
					}
					break;

				case 1:
					constant(out ei);
					return;

				case 2:
					// The column node is created first, then dbColumn fills its Column field.
					ei = new SQLExpressionColumn(SQLContext);
					dbColumn(out ((SQLExpressionColumn)ei).Column);
					return;

				case 3:
					SQLFunction(out ei);
					return;

				case 4:
					// Bracketed subquery: the Get calls cover "(" and ")" around
					// subSelectStatement.
					ei = new SQLExpressionSelect(SQLContext);
					Get();
					subSelectStatement(out ((SQLExpressionSelect)ei).SubQuery);
					Get();
					return;

				case 5:
					analyticExpression(out ei);
					return;

				case 6:
					// break and return have the same effect here, since nothing follows the
					// switch.
					caseFunction(out ei);
					break;

				case 7:
					castFunction(out ei);
					break;

				case 8:
					extractExpression(out ei);
					break;

				case 9:
					substringFunction(out ei);
					break;

				case 10:
					positionFunction(out ei);
					break;

				case 11:
					trimFunction(out ei);
					break;

				case 12:
					// "?" parameter: Symbol is "?", and Name is set only when a number follows;
					// otherwise it stays unset.
					Get();
					ei = new SQLExpressionParameter(SQLContext);
					((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, "?");
					if (GetWayNode().Data == 1)
					{
						Get();
						((SQLExpressionParameter)ei).Name = new AstTokenNumber(SQLContext, t.val);
						return;
					}
					break;

				case 13:
					// ":" parameter: Name is either an identifier token or a number token built
					// from t.val.
					Get();
					ei = new SQLExpressionParameter(SQLContext);
					((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, ":");
					switch (GetWayNode().Data)
					{
						case 0:
							identifier(out pn);
							((SQLExpressionParameter)ei).Name = pn;
							break;

						case 1:
							Get();
							((SQLExpressionParameter)ei).Name = new AstTokenNumber(SQLContext, t.val);
							break;

						default:
							throw new Exception("Inadmissible value.");
					}
					return;

				default:
					throw new Exception("Inadmissible value.");
			}
		}

		//	constant = number | string | "Null"
		//				| (** scans literal */) "<VARCHAR>"
		//				| "(** scans literal */) "<DATE>"
		//				| "(** scans literal */) "<TIME>"
		//				| "(** scans literal */) "<TIMESTAMP>"
		//				| "(** scans literal */) "<INTEGER>"
		//				| "(** scans literal */) "<FLOAT>"
		//				| "(** scans literal */) "<BOOLEAN>"
		//				| "(** scans literal */) "<NULL>"
		//				| "Current" 
		//						( "Client_Acctng" 
		//						| "Client_ApplName" 
		//						| "Client_UserId" 
		//						| "Client_WrkStnName" 
		//						| "Date" 
		//						| "DBPartitionNum" 
		//						| "Default" "Transform" "Group" 
		//						| "Degree" 
		//						| "Explain" "Mode" 
		//						| "Explain" "Snapshot" 
		//						| "Federated" "Asynchrony" 
		//						| "Implicit" "XMLParse" "Option" 
		//						| "Isolation" 
		//						| "Lock" "Timeout" 
		//						| "Maintained" "Table" "Types" "For" "Optimization" 
		//						| "Package" "Path" 
		//						| "Path" 
		//						| "Query" "Optimization" 
		//						| "Refresh" "Age" 
		//						| "Schema" 
		//						| "Server" 
		//						| "Time" 
		//						| "TimeStamp" 
		//						| "TimeZone" 
		//						| "User"
		//						) 
		//				| "Client" "Acctng"
		//				| "Client" "ApplName"
		//				| "Client" "UserId"
		//				| "Client" "WrkStnName"
		//				| "Current_Date"
		//				| "Current_Path"
		//				| "Current_Schema"
		//				| "Current_Server"
		//				| "Current_Time"
		//				| "Current_TimeStamp"
		//				| "Current_TimeZone"
		//				| "Current_User"
		//				| "Session_User"
		//				| "User"
		//				| "System_User".
		public void constant(out SQLExpressionItem ei)
		{
			// The constant node is created first and filled by each case, so ei is set on every
			// path that returns.
			ei = new SQLExpressionConstant(SQLContext);
			AstTokenString s;
			switch (GetWayNode().Data)
			{
				// Cases 0, 1 and 4 add number text from t.val and case 5 adds string text; the
				// keyword cases write fixed spellings from literals instead of token text.
				case 0:
					Get();
					((SQLExpressionConstant)ei).AddNumber(t.val, false, 2);
					return;

				case 1:
					Get();
					((SQLExpressionConstant)ei).AddNumber(t.val, false, 2);
					return;

				case 2:
					Get();
					((SQLExpressionConstant)ei).AddKeyword("Null", false, 2);
					return;

				case 3:
					// String literals go through stringLiteral, which makes its own Get call.
					stringLiteral(out s);
					((SQLExpressionConstant)ei).Add(s);
					return;

				case 4:
					Get();
					((SQLExpressionConstant)ei).AddNumber(t.val, false, 2);
					return;

				case 5:
					Get();
					((SQLExpressionConstant)ei).AddString(t.val, false, 2);
					return;

				case 6:
					// "Current" is written first, then a space, then the register name chosen by
					// the inner switch.
					Get();
					((SQLExpressionConstant)ei).AddKeyword("Current", false, 2);
					((SQLExpressionConstant)ei).AddSpace(2);
					switch (GetWayNode().Data)
					{
						case 0:
							Get();
							((SQLExpressionConstant)ei).AddKeyword("Client_Acctng", false, 2);
							return;

						case 1:
							Get();
							((SQLExpressionConstant)ei).AddKeyword("Client_ApplName", false, 2);
							return;

						case 2:
							Get();
							((SQLExpressionConstant)ei).AddKeyword("Client_UserId", false, 2);
							return;

						case 3:
							Get();
							((SQLExpressionConstant)ei).AddKeyword("Client_WrkStnName", false, 2);
							return;

						case 4:
							Get();
							((SQLExpressionConstant)ei).AddKeyword("Date", false, 2);
							return;

						case 5:
							Get();
							((SQLExpressionConstant)ei).AddKeyword("DBPartitionNum", false, 2);
							return;

						case 6:
							// Multi-word register names make one Get per word: three here for
							// "Default Transform Group", and five below for "Maintained Table
							// Types For Optimization".
							Get(); Get(); Get();
							((SQLExpressionConstant)ei).AddKeyword("Default", false, 2);
							((SQLExpressionConstant)ei).AddSpace(2);
							((SQLExpressionConstant)ei).AddKeyword("Transform", false, 2);
							((SQLExpressionConstant)ei).AddSpace(2);
							((SQLExpressionConstant)ei).AddKeyword("Group", false, 2);
							return;

						case 7:
							Get();
							((SQLExpressionConstant)ei).AddKeyword("Degree", false, 2);
							return;

						case 8:
							Get(); Get();
							((SQLExpressionConstant)ei).AddKeyword("Explain", false, 2);
							((SQLExpressionConstant)ei).AddSpace(2);
							((SQLExpressionConstant)ei).AddKeyword("Mode", false, 2);
							return;

						case 9:
							Get(); Get();
							((SQLExpressionConstant)ei).AddKeyword("Explain", false, 2);
							((SQLExpressionConstant)ei).AddSpace(2);
							((SQLExpressionConstant)ei).AddKeyword("Snapshot", false, 2);
							return;

						case 10:
							Get(); Get();
							((SQLExpressionConstant)ei).AddKeyword("Federated", false, 2);
							((SQLExpressionConstant)ei).AddSpace(2);
							((SQLExpressionConstant)ei).AddKeyword("Asynchrony", false, 2);
							return;

						case 11:
							Get(); Get(); Get();
							((SQLExpressionConstant)ei).AddKeyword("Implicit", false, 2);
							((SQLExpressionConstant)ei).AddSpace(2);
							((SQLExpressionConstant)ei).AddKeyword("XMLParse", false, 2);
							((SQLExpressionConstant)ei).AddSpace(2);
							((SQLExpressionConstant)ei).AddKeyword("Option", false, 2);
							return;

						case 12:
							Get();
							((SQLExpressionConstant)ei).AddKeyword("Isolation", false, 2);
							return;

						case 13:
							Get(); Get();
							((SQLExpressionConstant)ei).AddKeyword("Lock", false, 2);
							((SQLExpressionConstant)ei).AddSpace(2);
							((SQLExpressionConstant)ei).AddKeyword("Timeout", false, 2);
							return;

						case 14:
							Get(); Get(); Get(); Get(); Get();
							((SQLExpressionConstant)ei).AddKeyword("Maintained", false, 2);
							((SQLExpressionConstant)ei).AddSpace(2);
							((SQLExpressionConstant)ei).AddKeyword("Table", false, 2);
							((SQLExpressionConstant)ei).AddSpace(2);
							((SQLExpressionConstant)ei).AddKeyword("Types", false, 2);
							((SQLExpressionConstant)ei).AddSpace(2);
							((SQLExpressionConstant)ei).AddKeyword("For", false, 2);
							((SQLExpressionConstant)ei).AddSpace(2);
							((SQLExpressionConstant)ei).AddKeyword("Optimization", false, 2);
							return;

						case 15:
							Get(); Get();
							((SQLExpressionConstant)ei).AddKeyword("Package", false, 2);
							((SQLExpressionConstant)ei).AddSpace(2);
							((SQLExpressionConstant)ei).AddKeyword("Path", false, 2);
							return;

						case 16:
							Get();
							((SQLExpressionConstant)ei).AddKeyword("Path", false, 2);
							return;

						case 17:
							Get(); Get();
							((SQLExpressionConstant)ei).AddKeyword("Query", false, 2);
							((SQLExpressionConstant)ei).AddSpace(2);
							((SQLExpressionConstant)ei).AddKeyword("Optimization", false, 2);
							return;

						case 18:
							Get(); Get();
							((SQLExpressionConstant)ei).AddKeyword("Refresh", false, 2);
							((SQLExpressionConstant)ei).AddSpace(2);
							((SQLExpressionConstant)ei).AddKeyword("Age", false, 2);
							return;

						case 19:
							Get();
							((SQLExpressionConstant)ei).AddKeyword("Schema", false, 2);
							return;

						case 20:
							Get();
							((SQLExpressionConstant)ei).AddKeyword("Server", false, 2);
							return;

						case 21:
							Get();
							((SQLExpressionConstant)ei).AddKeyword("Time", false, 2);
							return;

						case 22:
							Get();
							((SQLExpressionConstant)ei).AddKeyword("TimeStamp", false, 2);
							return;

						case 23:
							Get();
							((SQLExpressionConstant)ei).AddKeyword("TimeZone", false, 2);
							return;

						case 24:
							Get();
							((SQLExpressionConstant)ei).AddKeyword("User", false, 2);
							return;

						default:
							throw new Exception("Inadmissible value.");
					}

				case 7:
					// The "Client" forms without "Current" make two Get calls, for "Client" and
					// its suffix word, and are written as two keywords split by a space.
					Get(); Get();
					((SQLExpressionConstant)ei).AddKeyword("Client", false, 2);
					((SQLExpressionConstant)ei).AddSpace(2);
					((SQLExpressionConstant)ei).AddKeyword("Acctng", false, 2);
					return;

				case 8:
					Get(); Get();
					((SQLExpressionConstant)ei).AddKeyword("Client", false, 2);
					((SQLExpressionConstant)ei).AddSpace(2);
					((SQLExpressionConstant)ei).AddKeyword("ApplName", false, 2);
					return;

				case 9:
					Get(); Get();
					((SQLExpressionConstant)ei).AddKeyword("Client", false, 2);
					((SQLExpressionConstant)ei).AddSpace(2);
					((SQLExpressionConstant)ei).AddKeyword("UserId", false, 2);
					return;

				case 10:
					Get(); Get();
					((SQLExpressionConstant)ei).AddKeyword("Client", false, 2);
					((SQLExpressionConstant)ei).AddSpace(2);
					((SQLExpressionConstant)ei).AddKeyword("WrkStnName", false, 2);
					return;

				case 11:
					// Single-token register names are written as one keyword each, underscores
					// included.
					Get();
					((SQLExpressionConstant)ei).AddKeyword("Current_Date", false, 2);
					return;

				case 12:
					Get();
					((SQLExpressionConstant)ei).AddKeyword("Current_Path", false, 2);
					return;

				case 13:
					Get();
					((SQLExpressionConstant)ei).AddKeyword("Current_Schema", false, 2);
					return;

				case 14:
					Get();
					((SQLExpressionConstant)ei).AddKeyword("Current_Server", false, 2);
					return;

				case 15:
					Get();
					((SQLExpressionConstant)ei).AddKeyword("Current_Time", false, 2);
					return;

				case 16:
					Get();
					((SQLExpressionConstant)ei).AddKeyword("Current_TimeStamp", false, 2);
					return;

				case 17:
					Get();
					((SQLExpressionConstant)ei).AddKeyword("Current_TimeZone", false, 2);
					return;

				case 18:
					Get();
					((SQLExpressionConstant)ei).AddKeyword("Current_User", false, 2);
					return;

				case 19:
					Get();
					((SQLExpressionConstant)ei).AddKeyword("Session_User", false, 2);
					return;

				case 20:
					Get();
					((SQLExpressionConstant)ei).AddKeyword("User", false, 2);
					return;

				case 21:
					Get();
					((SQLExpressionConstant)ei).AddKeyword("System_User", false, 2);
					return;

				default:
					throw new Exception("Inadmissible value.");
			}
		}

		//	SQLFunction =	builtInFunctionName
		//					| qualifiedName "(" ("*" 
		//                                          | ["All" | "Distinct"]
		//								            expressionsList) ")".
		public void SQLFunction(out SQLExpressionItem ei)
		{
			SQLQualifiedName funcName = null;
			SQLExpressionList funcParams;
			// The default prefix is All, so "f(x)" and "f(All x)" give the same prefix; only
			// "Distinct" changes it.
			SQLAggregateParamPrefix prefix = SQLAggregateParamPrefix.All;
			switch (GetWayNode().Data)
			{
				case 0:
					builtInFunctionName(out funcName);
					break;

				case 1:
					qualifiedName(out funcName);
					break;

				default:
					throw new Exception("Inadmissible value.");
			}
			// Covers "("; the Get at the end of the method covers ")".
			Get();
			switch (GetWayNode().Data)
			{
				case 0:
					// A "*" argument always yields SQLExpressionAggregate with only Name set, as
					// in "Count(*)", whatever the name.
					Get();
					ei = new SQLExpressionAggregate(SQLContext);
					((SQLExpressionAggregate)ei).Name = funcName;
					break;

				case 1:
					// Optional All or Distinct; only Distinct changes prefix.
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
								throw new Exception("Inadmissible value.");
						}
					}
					// Params may come back null for an empty argument list.
					functionParametersList(out funcParams);
					// SQLContext decides the node type: a name it reports as a prefixed, plain or
					// custom aggregate gives SQLExpressionAggregate, and any other name gives
					// SQLExpressionFunction. The prefix is kept only on the aggregate node.
					if (SQLContext.IsNameOfPrefixedAggregate(funcName) || 
						SQLContext.IsNameOfAggregate(funcName) || 
						SQLContext.IsNameOfCustomAggregate(funcName))
					{
						ei = new SQLExpressionAggregate(SQLContext);
						((SQLExpressionAggregate)ei).Name = funcName;
						// AggregateNormalize is passed the name already stored on the node.
						SQLContext.AggregateNormalize(((SQLExpressionAggregate)ei).Name);
						((SQLExpressionAggregate)ei).Prefix = prefix;
						((SQLExpressionAggregate)ei).Params = funcParams;
					}
					else
					{
						ei = new SQLExpressionFunction(SQLContext);
						((SQLExpressionFunction)ei).Name = funcName;
						((SQLExpressionFunction)ei).Params = funcParams;
					}
					break;

				default:
					throw new Exception("Inadmissible value.");
			} 
			Get();
		}

		//	analyticExpression = SQLFunction "Over" "(" [("Partition" "By" expressionsList)] [["Order" "By"] orderByClause ] ")".
		public void analyticExpression(out SQLExpressionItem ei)
		{
			// The whole analytic call becomes one flat node list, such as "Sum(x) Over (Partition
			// By a, b Order By c)".
			ei = new SQLExpressionNodeList(SQLContext);
			AstNodeWithList nl = new AstNodeWithList(SQLContext);
			((SQLExpressionNodeList)ei).Items = nl;
			SQLExpressionItem exp;
			SQLFunction(out exp);
			nl.Add(exp);
			nl.AddSpace();
			// This Get covers "Over", and the next one covers "(".
			Get();
			nl.AddKeyword("Over");
			nl.AddSpace();
			Get();
			nl.AddSymbol("(");
			SQLOrderByClause orderBy;
			// hasPartition only controls the space written before "Order By".
			bool hasPartition = false;
			if (GetWayNode().Data == 1)
			{
				// The two Get calls cover "Partition" and "By"; the partition expressions follow,
				// separated by commas.
				Get();
				hasPartition = true;
				nl.AddKeyword("Partition");
				nl.AddSpace();
				Get();
				nl.AddKeyword("By");
				nl.AddSpace();
				expression(out exp);
				nl.Add(exp);
				while (GetWayNode().Data == 1)
				{
					Get();
					expression(out exp);
					nl.AddSymbol(",");
					nl.AddSpace();
					nl.Add(exp);
				}
			}
			if (GetWayNode().Data == 1)
			{
				if (hasPartition)
				{
					nl.AddSpace();
				}
				// "Order By" goes into the list before the node from orderByClause, with a leading
				// space only when a partition list came first.
				nl.AddKeyword("Order");
				nl.AddSpace();
				nl.AddKeyword("By");
				nl.AddSpace();
				orderByClause(out orderBy);
				nl.Add(orderBy);
			}
			// Covers the closing bracket.
			Get();
			nl.AddSymbol(")");
		}

		//	caseFunction = "Case" ( " expression "When" expression "Then" expression { "When" expression "Then" expression } 
		//							| "When" exprLogical "Then" expression 
		//							{ "When" exprLogical "Then" expression }
		//							)
		//							["Else" expression ] 
		//							"End".
		public void caseFunction(out SQLExpressionItem ei)
		{
			// The case node is set as ei before parsing, and each When item is added to cf before
			// its Test and Result are parsed into its fields.
			SQLExpressionCaseFunction cf = new SQLExpressionCaseFunction(SQLContext);
			ei = cf;
			Get();
			SQLCaseFunctionItem cfi;
			switch (GetWayNode().Data)
			{
				case 0:
					// Case 0 is the simple form: Value is parsed once and each When holds a plain
					// expression, so "Case x When 1 Then 'a' When 2 Then 'b' End" gives Value x
					// and two items.
					expression(out cf.Value);
					cfi = new SQLCaseFunctionItem(SQLContext);
					cf.Add(cfi);
					// These Get calls cover "When" and "Then".
					Get();
					expression(out cfi.Test);
					Get();
					expression(out cfi.Result);
					while (GetWayNode().Data == 1)
					{
						cfi = new SQLCaseFunctionItem(SQLContext);
						cf.Add(cfi);
						Get();
						expression(out cfi.Test);
						Get();
						expression(out cfi.Result);
					}
					break;

				case 1:
					// Case 1 is the searched form with no Value; each Test is a full logical
					// expression such as "a > 1".
					cfi = new SQLCaseFunctionItem(SQLContext);
					cf.Add(cfi);
					Get();
					expressionLogical(out cfi.Test);
					Get();
					expression(out cfi.Result);
					while (GetWayNode().Data == 1)
					{
						cfi = new SQLCaseFunctionItem(SQLContext);
						cf.Add(cfi);
						Get();
						expressionLogical(out cfi.Test);
						Get();
						expression(out cfi.Result);
					}
					break;

				default:
					throw new Exception("Inadmissible value.");
			}
			// Else is optional; ElseExpression stays unset without it.
			if (GetWayNode().Data == 1)
			{
				Get();
				expression(out cf.ElseExpression);
			}
			// Covers "End".
			Get();
		}
	
		//	castFunction = "Cast" "(" expression "As" SQLType ")".
		public void castFunction(out SQLExpressionItem ei)
		{
			SQLExpressionCast c = new SQLExpressionCast(SQLContext);
			ei = c;
			// The Get calls cover "Cast" and "(", the one after the expression covers "As", and
			// the last covers ")"; the operand goes to LExpression and the target type to
			// CastToType.
			Get(); Get();
			expression(out c.LExpression);
			Get();
			this.SQLType(out c.CastToType);
			Get();
		}

		//	extractExpression = "Extract" "(" extractField "From" expression ")".
		public void extractExpression(out SQLExpressionItem ei)
		{
			// Extract is kept as a flat node list that reads "Extract(field From expression)",
			// with the field keyword taken from extractField.
			AstNodeWithList list = new AstNodeWithList(SQLContext);
			ei = new SQLExpressionNodeList(SQLContext);
			((SQLExpressionNodeList)ei).Items = list;
			// Each Get matches one fixed token: Extract, "(", From and ")".
			Get();
			list.AddBuiltin("Extract");
			Get();
			list.AddSymbol("(");
			AstTokenKeyword tokenKeyword;
			extractField(out tokenKeyword);
			list.Add(tokenKeyword);
			list.AddSpace();
			Get();
			list.AddKeyword("From");
			list.AddSpace();
			SQLExpressionItem exp;
			expression(out exp);
			list.Add(exp);
			Get();
			list.AddSymbol(")");
		}
	}
}
