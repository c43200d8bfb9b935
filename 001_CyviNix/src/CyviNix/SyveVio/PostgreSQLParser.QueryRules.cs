/*
 * Builds a syntax tree for PostgreSQL SELECT statements by recursive descent. selectStatement and
 * subSelectStatement collect set-operation branches through queryExpression, then optional ORDER
 * BY, LIMIT and OFFSET, while querySpecification fills the select list, INTO, FROM, WHERE, GROUP
 * BY and HAVING. Expressions go down one method per precedence level, from OR through AND, NOT,
 * comparisons, BETWEEN/IN/LIKE, general operators, null tests and IS checks, to addition and
 * multiplication. Each choice reads the Data of GetWayNode(): in an if or while, 1 takes the
 * optional part or another loop round; in a switch, the number picks an alternative by position,
 * and an unlisted value throws "Inadmissible value.". Get() consumes a token, and t.val is the
 * text of the token just consumed; every node is built with the shared SQLContext.
 */
#pragma warning disable 1591

using System;

namespace CyviNix.SyveVio {

	internal partial class PostgreSQLParser : BaseParser {

		public void intervalQualifierWayCalc(WayPointList ends) {
			Alt87(ends);
		}

		/// <summary>
		/// Runs the non-second field step first and Opt61 after it, both writing into the same ends
		/// list, so the order of the two calls is the order their results are added.
		/// </summary>
		public void startFieldWayCalc(WayPointList ends) {
			nonSecondDatetimeFieldWayCalc(ends);
			Opt61(ends);
		}

		public void endFieldWayCalc(WayPointList ends) {
			Alt88(ends);
		}

		public void singleDatetimeFieldWayCalc(WayPointList ends) {
			Alt89(ends);
		}

		/// <summary>
		/// Entry rule: parses one full select statement, then consumes one more token only when the
		/// way node gives 1.
		/// </summary>
		public void PostgreSQL() {
			SQLSelectStatement stmt;
			selectStatement(out stmt);
			if (GetWayNode().Data == 1) Get();
		}

		/// <summary>
		/// stmt itself is handed to queryExpression as the list of set-operation branches, and
		/// LIMIT and OFFSET go on the PostgreSQL extender; the cast throws InvalidCastException if
		/// Extender is of another type.
		/// </summary>
		public void selectStatement(out SQLSelectStatement stmt) {
			stmt = new SQLSelectStatement(SQLContext);
			PostgreSQLSubSelectStatementExtender extender = (PostgreSQLSubSelectStatementExtender)stmt.Extender;
			queryExpression(stmt);
			// ORDER BY, LIMIT and OFFSET are tried only in this order, each at most once, and a
			// skipped clause leaves its field as the constructor set it.
			if (GetWayNode().Data == 1) orderByClause(out stmt.OrderBy);
			if (GetWayNode().Data == 1) limitClause(out extender.Limit);
			if (GetWayNode().Data == 1) offsetClause(out extender.Offset);
			if (GetWayNode().Data == 1) Get();
		}

		/// <summary>
		/// Adds the first branch, then one more for each set operator read; each later branch
		/// stores the operator and its ALL flag. For "A UNION ALL B EXCEPT C", B gets UNION with
		/// All true, C gets EXCEPT with All false, and A keeps its defaults.
		/// </summary>
		public void queryExpression(SQLSubQueryExpressions QueryExpressions) {
			SQLSubQueryExpression SubQueryExpression;
			subQueryExpression(out SubQueryExpression);
			if (SubQueryExpression != null) QueryExpressions.Add(SubQueryExpression);
			while (GetWayNode().Data == 1) {
				switch (GetWayNode().Data) {
				case 0: Get(); break; // DBTokens.K_UNION
				case 1: Get(); break; // DBTokens.K_INTERSECT
				case 2: Get(); break; // DBTokens.K_EXCEPT
				default: throw new Exception("Inadmissible value.");
				}// switch
				// Read after the switch, so it holds the text of the set-operator keyword just
				// consumed, spelled as in the source.
				String UnionOperator = t.val;
				// Reset on every round, so an ALL on one operator never carries to the next
				// branch.
				bool All = false;
				if (GetWayNode().Data == 1) { Get(); All = true; } // DBTokens.K_ALL
				subQueryExpression(out SubQueryExpression);
				if (SubQueryExpression != null) {
					QueryExpressions.Add(SubQueryExpression);
					SubQueryExpression.UnionOperator = UnionOperator;
					SubQueryExpression.All = All;
				}
			}
		}

// safe DBTokens.K_ORDER DBTokens.K_BY orderByItem ?(DBTokens.S_COMMA orderByItem);
		public void orderByClause(out SQLOrderByClause ob) {
			// The clause always holds at least one item, since the first item is read before the
			// comma loop.
			ob = new SQLOrderByClause(SQLContext);
			Get(); // DBTokens.K_ORDER
			Get(); // DBTokens.K_BY
			SQLOrderByItem OrderByItem;
			orderByItem(out OrderByItem);
			ob.Add(OrderByItem);
			while (GetWayNode().Data == 1) {
				Get(); // DBTokens.S_COMMA
				orderByItem(out OrderByItem);
				ob.Add(OrderByItem);
			}//While
		}

// safe DBTokens.K_LIMIT DBTokens.N_UNSIGNED_INTEGER;
		public void limitClause(out SQLLimit limit) {
			limit = new SQLLimit(SQLContext);
			Get(); // DBTokens.K_LIMIT
			Get(); // DBTokens.N_UNSIGNED_INTEGER
			// t.val is the integer token just consumed; a value above Int32.MaxValue makes
			// Int32.Parse throw OverflowException.
			limit.Limit = Int32.Parse(t.val);
		}

// safe DBTokens.K_OFFSET DBTokens.N_UNSIGNED_INTEGER;
		public void offsetClause(out SQLOffset offset) {
			offset = new SQLOffset(SQLContext);
			Get(); // DBTokens.K_OFFSET
			Get(); // DBTokens.N_UNSIGNED_INTEGER
			// Same parsing as LIMIT: the number comes from the token just consumed, and a value
			// past Int32.MaxValue throws OverflowException.
			offset.Offset = Int32.Parse(t.val);
		}

		/// <summary>
		/// Same steps as selectStatement but with no trailing token, since callers consume the
		/// closing bracket after it; used for subqueries in FROM, IN and ALL/SOME/ANY.
		/// </summary>
		public void subSelectStatement(out SQLSubSelectStatement stmt) {
			stmt = new SQLSubSelectStatement(SQLContext);
			PostgreSQLSubSelectStatementExtender extender = (PostgreSQLSubSelectStatementExtender)stmt.Extender;
			queryExpression(stmt);
			if (GetWayNode().Data == 1) orderByClause(out stmt.OrderBy);
			if (GetWayNode().Data == 1) limitClause(out extender.Limit);
			if (GetWayNode().Data == 1) offsetClause(out extender.Offset);
		}

// safe expression ?(DBTokens.K_ASC_ || DBTokens.K_DESC) ?(DBTokens.K_NULLS (DBTokens.K_FIRST_ || DBTokens.K_LAST));
		public void orderByItem(out SQLOrderByItem obi) {
			// Sort changes only on DESC; ASC is consumed but leaves Sort as the constructor set
			// it, so ASC and no keyword give the same node.
			obi = new SQLOrderByItem(SQLContext);
			expression(out obi.Expression);
			if (GetWayNode().Data == 1) {
				switch (GetWayNode().Data) {
				case 0: Get(); break; // DBTokens.K_ASC
				case 1: Get(); obi.Sort = SQLOrderByOrders.Desc; break; // DBTokens.K_DESC
				default: throw new Exception("Inadmissible value.");
				}// switch
			}
			// After NULLS, exactly one of FIRST or LAST must follow, or the switch throws.
			if (GetWayNode().Data == 1) {
				Get(); // DBTokens.K_NULLS
				switch (GetWayNode().Data) {
				case 0: Get(); obi.NullOrdering = SQLOrderByNullOrdering.NullsFirst; break; // DBTokens.K_FIRST
				case 1: Get(); obi.NullOrdering = SQLOrderByNullOrdering.NullsLast; break; // DBTokens.K_LAST
				default: throw new Exception("Inadmissible value.");
				}// switch
			}
		}

// safe expressionAnd ?(DBTokens.K_OR expressionAnd);
		public void expression(out SQLExpressionItem ei) {
			// Flattens an OR chain into one node: the SQLExpressionOr is made only when the first
			// OR appears and takes the first operand then, so "a OR b OR c" gives one node with
			// three children, while a single operand is returned unwrapped.
			SQLExpressionOr expr = null;
			expressionAnd(out ei);
			while (GetWayNode().Data == 1) {
				Get(); // DBTokens.K_OR
				if (expr == null) {
					expr = new SQLExpressionOr(SQLContext);
					expr.Add(ei);
				}
				expressionAnd(out ei);
				expr.Add(ei);
			}//While
			// Without this a chain would return only its last operand, since ei is overwritten on
			// each round.
			if (expr != null) ei = expr;
		}

		/// <summary>
		/// A bracketed branch becomes a nested SQLSubQueryExpressions filled by a recursive
		/// queryExpression, so "(A UNION B) EXCEPT C" keeps A and B grouped as one branch.
		/// </summary>
		public void subQueryExpression(out SQLSubQueryExpression subExpr) {
			subExpr = null;
			switch ( GetWayNode().Data ) {
			case 0: querySpecification(out subExpr); break;
			case 1: Get(); // DBTokens.S_LEFT_BRACKET
				subExpr = new SQLSubQueryExpressions(SQLContext);
				queryExpression((SQLSubQueryExpressions)subExpr);
				Get(); // DBTokens.S_RIGHT_BRACKET
				break;
			default: throw new Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// subExpr is declared as the base type, so each clause target is reached by casting back
		/// to SQLSubQuerySelectExpression; INTO data goes on the PostgreSQL extender instead.
		/// </summary>
		public void querySpecification(out SQLSubQueryExpression subExpr) {
			subExpr = new SQLSubQuerySelectExpression(SQLContext);
			PostgreSQLSubQuerySelectExpressionExtender extender = (PostgreSQLSubQuerySelectExpressionExtender)subExpr.Extender;
			selectClause((SQLSubQuerySelectExpression)subExpr);
			// Case 1 means no INTO clause; in both cases the FROM, WHERE, GROUP BY and HAVING
			// checks follow in that fixed order.
			switch (GetWayNode().Data) {
			case 0: intoClause(out extender.IntoClause); break;
			case 1: break;
			default: throw new Exception("Inadmissible value.");
			}
			if (GetWayNode().Data == 1) fromClause(out ((SQLSubQuerySelectExpression)subExpr).From);
			// The WHERE keyword is consumed here before its condition is parsed into Where.
			if (GetWayNode().Data == 1) { Get(); expression(out ((SQLSubQuerySelectExpression)subExpr).Where); } // DBTokens.K_WHERE
			if (GetWayNode().Data == 1) groupByList(out ((SQLSubQuerySelectExpression)subExpr).GroupBy);
			if (GetWayNode().Data == 1) { Get(); expression(out ((SQLSubQuerySelectExpression)subExpr).Having); } // DBTokens.K_HAVING
		}

		public void selectClause(SQLSubQuerySelectExpression subExpr) {
			Get(); // DBTokens.K_SELECT
			switch (GetWayNode().Data) {
			// No mode keyword leaves SelectMode null, so a plain SELECT can be told apart from an
			// explicit SELECT ALL.
			case 0: subExpr.SelectMode = null; break;
			case 1: Get(); subExpr.SelectMode = new SQLSubQuerySelectModeAll(SQLContext); break; // DBTokens.K_ALL
			case 2: Get(); subExpr.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext); break; // DBTokens.K_DISTINCT
			default: throw new Exception("Inadmissible value.");
			}// switch
			selectList(out subExpr.SelectItems);
		}

		/// <summary>
		/// TEMPORARY and TEMP both set the same flag, and the optional TABLE keyword is consumed
		/// without being recorded.
		/// </summary>
		public void intoClause(out PostgreSQLSelectIntoClause intoClause) {
			intoClause = new PostgreSQLSelectIntoClause(SQLContext);
			Get(); // DBTokens.K_INTO
			if (GetWayNode().Data == 1) {
				switch (GetWayNode().Data) {
				case 0: Get(); intoClause.Temporary = true; break; // DBTokens.K_TEMPORARY
				case 1: Get(); intoClause.Temporary = true; break; // DBTokens.K_TEMP
				default: throw new Exception("Inadmissible value.");
				}// switch
			}
			if (GetWayNode().Data == 1) Get(); // DBTokens.K_TABLE
			qualifiedName(out intoClause.TableName);
		}

		/// <summary>
		/// The clause is passed on as the group that holds the sources; when the way node gives no
		/// source, FROM ends with an empty clause.
		/// </summary>
		public void fromClause(out SQLFromClause fc) {
			fc = new SQLFromClause(SQLContext);
			Get(); // DBTokens.K_FROM
			if (GetWayNode().Data == 1) tableSource(fc);
		}

// safe DBTokens.K_GROUP DBTokens.K_BY expression ?(DBTokens.S_COMMA expression);
		public void groupByList(out SQLGroupByList gbc) {
			// At least one grouping expression is always read before the comma loop.
			gbc = new SQLGroupByList(SQLContext);
			Get(); // DBTokens.K_GROUP
			Get(); // DBTokens.K_BY
			SQLExpressionItem ei;
			expression(out ei);
			gbc.Add(ei);
			while (GetWayNode().Data == 1) {
				Get(); // DBTokens.S_COMMA
				expression(out ei);
				gbc.Add(ei);
			}//While
		}

// safe ?(identifier DBTokens.S_DOT);
		public void qualifiedName(out SQLQualifiedName qn) {
			// Each part is inserted at index 0, so the list ends up in reverse reading order:
			// "a.b.c" becomes c, b, a, with the unqualified name first.
			qn = new SQLQualifiedName(SQLContext);
			AstTokenIdentifier identifier;
			while (GetWayNode().Data == 1) {
				this.identifier(out identifier);
				Get(); // DBTokens.S_DOT
				qn.Insert(0, identifier);
			}//while
			this.identifier(out identifier);
			qn.Insert(0, identifier);
		}

		/// <summary>
		/// An empty select list is allowed and yields an empty, non-null collection.
		/// </summary>
		public void selectList(out SQLSelectItems selectList) {
			selectList = new SQLSelectItems(SQLContext);
			if ( GetWayNode().Data == 1 ) {
				SQLSelectItem item;
				selectItem(out item);
				selectList.Add(item);
				while (GetWayNode().Data == 1) {
					Get(); // DBTokens.S_COMMA
					selectItem(out item);
					selectList.Add(item);
				}//while
			}//if
		}

		/// <summary>
		/// Three alternatives: a bare star, a star qualified by a database object, or an expression
		/// with an optional alias.
		/// </summary>
		public void selectItem(out SQLSelectItem si) {
			switch (GetWayNode().Data) {
			case 0: si = null; Get();
				si = new SQLSelectItemAllColumns(SQLContext); break; // DBTokens.S_MUL
			case 1: si = new SQLSelectItemAllTableColumns(SQLContext);
				dbObject(out ((SQLSelectItemAllTableColumns)si).DatabaseObject);
				Get();
				break; // DBTokens.S_DOT DBTokens.S_MUL
			case 2: si = new SQLSelectItemExpression(SQLContext);
				expression(out ((SQLSelectItemExpression)si).Expression);
				// Only the AS form of alias is read here; the alias node is marked AsKeyword
				// before its name is parsed.
				if (GetWayNode().Data == 1) {
					Get(); // DBTokens.K_AS
					SQLAliasExpression alias = new SQLAliasExpressionAlias(SQLContext);
					((SQLAliasExpressionAlias)alias).AsKeyword = true;
					aliasExpression(alias);
					((SQLSelectItemExpression)si).Alias = alias;
				}
				break;
			default: throw new Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// Reads up to three qualifier levels before the final name, nesting one optional level
		/// inside another; each part is inserted at index 0, so "x.y.z" ends as z, y, x.
		/// </summary>
		public void dbObject(out SQLDatabaseObject o) {
			o = new SQLDatabaseObject(SQLContext);
			AstTokenIdentifier identifier;
			if (GetWayNode().Data == 1) {
				if (GetWayNode().Data == 1) {
					if (GetWayNode().Data == 1) {
						switch (GetWayNode().Data) {
						// Case 0 reads a real identifier for this level; case 1 inserts a part
						// through InsertIdentifier without reading a name, which keeps the later
						// parts at their positions.
						case 0: this.identifier(out identifier); o.Insert(0, identifier); break;
						case 1: o.InsertIdentifier(0, "", false, 2); break;
						default: throw new Exception("Inadmissible value.");
						}// switch
						Get(); // DBTokens.S_DOT
					}
					switch (GetWayNode().Data) {
					case 0: this.identifier(out identifier); o.Insert(0, identifier); break;
					case 1: o.InsertIdentifier(0, "", false, 2); break;
					default: throw new Exception("Inadmissible value.");
					}// switch
					Get(); // DBTokens.S_DOT
				}
				switch (GetWayNode().Data) {
				case 0: this.identifier(out identifier); o.Insert(0, identifier); break;
				case 1: o.InsertIdentifier(0, "", false, 2); break;
				default: throw new Exception("Inadmissible value.");
				}// switch
				Get(); // DBTokens.S_DOT
			}
			this.identifier(out identifier);
			o.Insert(0, identifier);
		}

		/// <summary>
		/// Only the identifier is read; the caller has already consumed AS and set the AsKeyword
		/// flag.
		/// </summary>
		public void aliasExpression( SQLAliasExpression a) {
			AstTokenIdentifier identifier;
			this.identifier(out identifier);
			a.Alias = identifier;
		}

		/// <summary>
		/// The first source and every joined source after it are appended to the same group in
		/// reading order.
		/// </summary>
		public void tableSource(SQLFromGroup fi) {
			SQLFromSource fs;
			subTableSource(out fs);
			if (fs != null) fi.Add(fs);
			while (GetWayNode().Data == 1) {
				joinedTable(out fs);
				if (fs != null) fi.Add(fs);
			}
		}

		/// <summary>
		/// Four forms: a bracketed group of sources (no alias), a bracketed subquery with an
		/// optional alias, a function call with an optional alias, or a plain object with an
		/// optional alias.
		/// </summary>
		public void subTableSource(out SQLFromSource fs) {
			switch (GetWayNode().Data) {
			case 0: Get(); // DBTokens.S_LEFT_BRACKET
				switch (GetWayNode().Data) {
				case 0: fs = new SQLFromGroup(SQLContext); tableSource((SQLFromGroup) fs); Get(); break; // DBTokens.S_RIGHT_BRACKET
				// A subquery here is a full subSelectStatement, so it may carry its own ORDER BY,
				// LIMIT and OFFSET before the closing bracket.
				case 1: fs = new SQLFromQuery(SQLContext); subSelectStatement(out ((SQLFromQuery)fs).SubQuery);
					Get(); // DBTokens.S_RIGHT_BRACKET
					if (GetWayNode().Data == 1) aliasObject(out fs.Alias);
					break;
				default: throw new Exception("Inadmissible value.");
				}// switch
				break;
			case 1: fs = new SQLFromFunction(SQLContext);
				dbObject(out ((SQLFromFunction)fs).Name);
				Get(); // DBTokens.S_LEFT_BRACKET
				functionParametersList(out ((SQLFromFunction)fs).Params);
				Get(); // DBTokens.S_RIGHT_BRACKET
				if (GetWayNode().Data == 1) aliasObject(out fs.Alias);
				break;
			case 2: fs = new SQLFromObject(SQLContext);
				dbObject(out ((SQLFromObject)fs).Name);
				if (GetWayNode().Data == 1) aliasObject(out fs.Alias);
				break;
			default: throw new Exception("Inadmissible value.");
			}//switch
		}

		/// <summary>
		/// Returns the right-hand source of a join with its JoinKind set; the left side is the
		/// source added earlier to the same group by tableSource.
		/// </summary>
		public void joinedTable(out SQLFromSource js) {
			SQLJoinKind Natural = null, joinKind;
			SQLFromGroup fileList;
			SQLFromSource fs;
			switch (GetWayNode().Data) {
			case 0: Get(); // DBTokens.K_NATURAL
				subTableSource(out js);
				js.JoinKind = Natural;
				return;
			// CROSS JOIN consumes both keywords and takes no ON condition.
			case 1: Get(); Get(); // DBTokens.K_CROSS DBTokens.K_JOIN
				subTableSource(out js);
				js.JoinKind = new SQLJoinKindCross(SQLContext);
				return;
			// Case 0 reads an explicit join keyword, while case 1 treats a bare JOIN as an inner
			// join.
			case 2: joinKind = null;
				switch (GetWayNode().Data) {
				case 0: switch (GetWayNode().Data) {
					case 0: Get(); // DBTokens.K_INNER
						joinKind = new SQLJoinKindInner(SQLContext);
						break;
					case 1: switch (GetWayNode().Data) {
						case 0: Get(); // DBTokens.K_LEFT
							joinKind = new SQLJoinKindLeft(SQLContext);
							break;
						case 1: Get(); // DBTokens.K_RIGHT
							joinKind = new SQLJoinKindRight(SQLContext);
							break;
						case 2: Get(); // DBTokens.K_FULL
							joinKind = new SQLJoinKindFull(SQLContext);
							break;
						default: throw new Exception("Inadmissible value.");
						}// switch
						// The OUTER flag is set through SQLJoinKindOuter, so the LEFT, RIGHT and
						// FULL kinds must derive from it or the cast throws.
						if (GetWayNode().Data == 1) { Get(); ((SQLJoinKindOuter)joinKind).Outer = true; } // DBTokens.K_OUTER
						break;
					default: throw new Exception("Inadmissible value.");
					}// switch
					break; // DBTokens.K_LEFT_ || DBTokens.K_RIGHT_ || DBTokens.K_FULL_
				case 1: joinKind = new SQLJoinKindInner(SQLContext); break;
				default: throw new Exception("Inadmissible value.");
				}// switch
				Get(); // DBTokens.K_JOIN
				subTableSource(out js);
				// When more joins follow before ON, the right source and those joins are wrapped
				// in one SQLFromGroup that receives the kind and ON: for "JOIN b JOIN c ON x ON
				// y", c gets ON x and the group [b, c] gets ON y.
				if (GetWayNode().Data == 1) {
					fileList = new SQLFromGroup(SQLContext);
					fileList.Add(js);
					js = fileList;
					joinedTable(out fs);
					fileList.Add(fs);
					while (GetWayNode().Data == 1) {
						joinedTable(out fs);
						fileList.Add(fs);
					}
				}
				js.JoinKind = joinKind;
				Get(); // DBTokens.K_ON
				expression(out js.JoinOn);
				return;
			default: throw new Exception("Inadmissible value.");
			}//switch
		}

		/// <summary>
		/// AS is optional here, unlike aliasExpression; AsKeyword records whether it was written.
		/// </summary>
		public void aliasObject(out SQLAliasObjectAlias a) {
			a = new SQLAliasObjectAlias(SQLContext);
			if (GetWayNode().Data == 1) { Get(); a.AsKeyword = true; } // DBTokens.K_AS
			identifier(out a.Alias);
		}

		/// <summary>
		/// An empty argument list leaves parameters null, not an empty list, so users of Params
		/// must allow null.
		/// </summary>
		public void functionParametersList(out SQLExpressionList parameters) {
			parameters = null;
			if (GetWayNode().Data == 1) {
				SQLExpressionItem expr;
				expression(out expr);
				parameters = new SQLExpressionList(SQLContext);
				parameters.Add(expr);
				while (GetWayNode().Data == 1) {
					Get(); // DBTokens.S_COMMA
					expression(out expr);
					parameters.Add(expr);
				}
			}
		}

// safe expressionNot ?(DBTokens.K_AND expressionNot);
		public void expressionAnd(out SQLExpressionItem ei) {
			// Same flattening as expression: "a AND b AND c" gives one SQLExpressionAnd with three
			// children, and a lone operand is returned unwrapped.
			SQLExpressionAnd expr = null;
			expressionNot(out ei);
			while (GetWayNode().Data == 1) {
				Get(); // DBTokens.K_AND
				if (expr == null) {
					expr = new SQLExpressionAnd(SQLContext);
					expr.Add(ei);
				}
				expressionNot(out ei);
				expr.Add(ei);
			}//While
			if (expr != null) ei = expr;
		}

		/// <summary>
		/// NOT recurses into itself, so "NOT NOT a" gives two nested SQLExpressionNot nodes around
		/// a.
		/// </summary>
		public void expressionNot(out SQLExpressionItem ei) {
			switch(GetWayNode().Data) {
			case 0: Get(); // DBTokens.K_NOT
				expressionNot(out ei);
				ei = new SQLExpressionNot(SQLContext, ei);
				break;
			case 1: expressionCompare(out ei); break;
			default: throw new Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// Case 0 handles an operator with no left operand and builds a binary node whose left side
		/// is null. The right side recurses into expressionCompare, so chains group to the right:
		/// "a = b = c" becomes a = (b = c).
		/// </summary>
		public void expressionCompare(out SQLExpressionItem ei) {
			SQLOperator op;
			switch (GetWayNode().Data) {
			case 0: Get();
				ei = null;
				// t.val is the operator token just consumed, so the node keeps the operator as the
				// source spelled it.
				op = new SQLOperator(SQLContext, t.val);
				switch (GetWayNode().Data) {
				case 0: ei = new SQLExpressionOperatorBinary(SQLContext, ei, op);
					expressionCompare(out ((SQLExpressionOperatorBinary)ei).RExpression);
						break;
				// An operator followed by ALL, SOME or ANY goes to expressionCompWithSet, which
				// builds the node from the same left side and operator.
				case 1: expressionCompWithSet(ei, op, out ei); break;
				default: throw new Exception("Inadmissible value.");
				}// switch
				break;
			case 1: expressionGreatLess(out ei);
				if (GetWayNode().Data == 1) {
					Get();
					op = new SQLOperator(SQLContext, t.val);
					switch (GetWayNode().Data) {
					case 0: ei = new SQLExpressionOperatorBinary(SQLContext, ei, op);
						expressionCompare(out ((SQLExpressionOperatorBinary)ei).RExpression);
						break;
					case 1: expressionCompWithSet(ei, op, out ei); break;
					default: throw new Exception("Inadmissible value.");
					}//switch
				}
				break;
			default: throw new Exception("Inadmissible value.");
			}//switch
		}

		/// <summary>
		/// Takes a left side and operator already parsed, reads the set quantifier, then a
		/// bracketed expression or a subquery, and returns a node that holds all three parts.
		/// </summary>
		public void expressionCompWithSet(SQLExpressionItem e, SQLOperator o, out SQLExpressionItem ei) {
			SQLCompareWithSet compareType = SQLCompareWithSet.All;
			switch (GetWayNode().Data) {
			case 0: Get(); compareType = SQLCompareWithSet.All; break; // DBTokens.K_ALL
			case 1: Get(); compareType = SQLCompareWithSet.Some; break; // DBTokens.K_SOME
			case 2: Get(); compareType = SQLCompareWithSet.Any; break; // DBTokens.K_ANY
			default: throw new Exception("Inadmissible value.");
			}// switch
			Get(); // DBTokens.S_LEFT_BRACKET
			switch ( GetWayNode().Data ) {
			case 0: ei = new SQLExpressionCompWithSetExpression(SQLContext, e, o);
				expression(out ((SQLExpressionCompWithSetExpression)ei).RExpression); break;
			case 1: ei = new SQLExpressionCompWithSubQuery(SQLContext, e, o);
				subSelectStatement(out ((SQLExpressionCompWithSubQuery)ei).SubQuery); break;
			default: throw new Exception("Inadmissible value.");
			}//switch
			Get(); // DBTokens.S_RIGHT_BRACKET
			((SQLExpressionCompWithSet)ei).CompareType = compareType;
		}

		/// <summary>
		/// &gt; and &gt;= appear only in the prefix branch, with a null left side, while &lt; and
		/// &lt;= follow a parsed operand; the right side is expressionLogical, so at most one such
		/// operator is taken per call.
		/// </summary>
		public void expressionGreatLess(out SQLExpressionItem ei) {
			SQLOperator op;
			switch (GetWayNode().Data) {
			case 0: ei = null;
				switch (GetWayNode().Data) {
				case 0: Get(); break; // DBTokens.S_GREAT
				case 1: Get(); break; // DBTokens.S_EQUAL_GREAT
				default: throw new Exception("Inadmissible value.");
				}// switch
				op = new SQLOperator(SQLContext, t.val);
				switch (GetWayNode().Data) {
				case 0: ei = new SQLExpressionOperatorBinary(SQLContext, ei, op);
					expressionLogical(out ((SQLExpressionOperatorBinary)ei).RExpression);
					break;
				case 1: expressionCompWithSet(ei, op, out ei); break;
				default: throw new Exception("Inadmissible value.");
				} // switch
				break;
			case 1: expressionLogical(out ei);
				if (GetWayNode().Data == 1) {
					switch (GetWayNode().Data) {
					case 0: Get(); break; // DBTokens.S_LESS
					case 1: Get(); break; // DBTokens.S_LESS_EQUAL
					default: throw new Exception("Inadmissible value.");
					}// switch
					op = new SQLOperator(SQLContext, t.val);
					switch (GetWayNode().Data) {
					case 0: ei = new SQLExpressionOperatorBinary(SQLContext, ei, op);
						expressionLogical(out ((SQLExpressionOperatorBinary)ei).RExpression);
						break;
					case 1: expressionCompWithSet(ei, op, out ei); break;
					default: throw new Exception("Inadmissible value.");
					} // switch
				}
				break;
			default: throw new Exception("Inadmissible value.");
			}//switch
		}

		/// <summary>
		/// Picks between BETWEEN, OVERLAPS and LIKE forms; the IN and plain operator forms are
		/// reached through expressionBetween.
		/// </summary>
		public void expressionLogical(out SQLExpressionItem ei) {
			switch (GetWayNode().Data) {
			case 0: expressionBetween(out ei); break;
			case 1: expressionOvelaps(out ei); break;
			case 2: expressionLike(out ei); break;
			default: throw new Exception("Inadmissible value.");
			}// switch
		}

// safe (DBTokens.K_BETWEEN || DBTokens.K_NOT DBTokens.K_BETWEEN) expressionOper DBTokens.K_AND expressionOper;
		public void expressionBetween(out SQLExpressionItem ei) {
			SQLExpressionBetween between;
			switch(GetWayNode().Data) {
				case 0: ei = null;
					between = new SQLExpressionBetween(SQLContext);
					between.LExpression = ei;
					ei = between;
					if (GetWayNode().Data == 1) { Get(); between.HaveNot = true; } // DBTokens.K_NOT
					Get(); // DBTokens.K_BETWEEN
					// Bounds are parsed with expressionOper, below the AND level, so the AND
					// between the bounds is consumed here as part of BETWEEN and never read as a
					// logical AND.
					expressionOper(out between.Min);
					Get(); // DBTokens.K_AND
					expressionOper(out between.Max);
					break;
				case 1: expressionIn(out ei); break;
				default: throw new Exception("Inadmissible value.");
			}//switch
			while (GetWayNode().Data == 1) {
				between = new SQLExpressionBetween(SQLContext);
				between.LExpression = ei;
				ei = between;
				if (GetWayNode().Data == 1) { Get(); between.HaveNot = true; } // DBTokens.K_NOT
				Get(); // DBTokens.K_BETWEEN
				expressionOper(out between.Min);
				Get(); // DBTokens.K_AND
				expressionOper(out between.Max);
			}
		}

// safe DBTokens.S_LEFT_BRACKET expressionOper DBTokens.S_COMMA expressionOper DBTokens.S_RIGHT_BRACKET
//				DBTokens.K_OVERLAPS DBTokens.S_LEFT_BRACKET expressionOper DBTokens.S_COMMA expressionOper DBTokens.S_RIGHT_BRACKET;
		public void expressionOvelaps(out SQLExpressionItem ei) {
			// Reads two bracketed pairs around OVERLAPS in a fixed order, storing them as left
			// begin and end, then right begin and end.
			SQLExpressionOverlaps result = new SQLExpressionOverlaps(SQLContext);
			ei = result;
			Get(); // DBTokens.S_LEFT_BRACKET
			expressionOper(out result.LeftBegin);
			Get(); // DBTokens.S_COMMA
			expressionOper(out result.LeftEnd);
			Get(); // DBTokens.S_RIGHT_BRACKET
			Get(); // DBTokens.K_OVERLAPS
			Get(); // DBTokens.S_LEFT_BRACKET
			expressionOper(out result.RightBegin);
			Get(); // DBTokens.S_COMMA
			expressionOper(out result.RightEnd);
			Get(); // DBTokens.S_RIGHT_BRACKET
		}

		// safe ?(expressionOper ?DBTokens.K_NOT) (DBTokens.K_LIKE || DBTokens.K_ILIKE || DBTokens.K_SIMILAR DBTokens.K_TO) expressionOper ?(DBTokens.K_ESCAPE expressionOper);
		public void expressionLike(out SQLExpressionItem ei) {
			// The like node is assigned to ei before the branch. The prefix form leaves its left
			// side null, while the operand form fills its left side.
			SQLExpressionLikeTemplate like = new SQLExpressionLikeTemplate(SQLContext);
			ei = like;
			switch (GetWayNode().Data) {
			case 0: like.LExpression = null;
				break;
			case 1: expressionOper(out like.LExpression);
				break;
			default: throw new Exception("Inadmissible value.");
			}// switch
			// NOT comes before the operator keyword, as in "a NOT LIKE b".
			if (GetWayNode().Data == 1) { Get(); like.HaveNot = true;} // DBTokens.K_NOT
			switch (GetWayNode().Data) {
			// The operator is stored as a fixed spelling rather than the source text, so every
			// case form of LIKE gives the same value.
			case 0: Get(); like.LikeOperator = "Like"; break; // DBTokens.K_LIKE
			case 1: Get(); like.LikeOperator = "ILike"; break; // DBTokens.K_ILIKE
			case 2: Get(); Get(); like.LikeOperator = "Similar To"; break; // DBTokens.K_SIMILAR DBTokens.K_TO
			default: throw new Exception("Inadmissible value.");
			}// switch
			expressionOper(out like.Like);
			// The ESCAPE part is optional; without it Escape keeps the value the constructor gave
			// it.
			if (GetWayNode().Data == 1) {
				Get(); // DBTokens.K_ESCAPE
				expressionOper(out like.Escape);
			}
		}

		/// <summary>
		/// Case 0 is a leading operator with a null left side. The first loop then chains binary
		/// operators to the left, so "a op b op c" becomes ((a op b) op c).
		/// </summary>
		public void expressionOper(out SQLExpressionItem ei) {
			SQLOperator op;
			switch (GetWayNode().Data) {
			case 0: ei = null;
				this.SQLOperator(out op);
				switch (GetWayNode().Data) {
				case 0: SQLExpressionOperatorBinary opExpr = new SQLExpressionOperatorBinary(SQLContext, ei, op);
					ei = opExpr;
					expressionIsNotNull(out opExpr.RExpression);
					break;
				case 1: expressionCompWithSet(ei, op, out ei); break;
				default: throw new Exception("Inadmissible value.");
				}//switch
				break;
			case 1: expressionIsNotNull(out ei); break;
			default: throw new Exception("Inadmissible value.");
			}
			while (GetWayNode().Data == 1) {
				this.SQLOperator(out op);
				switch (GetWayNode().Data) {
				case 0: SQLExpressionOperatorBinary opExpr = new SQLExpressionOperatorBinary(SQLContext, ei, op);
					ei = opExpr;
					expressionIsNotNull(out opExpr.RExpression);
					break;
				case 1: expressionCompWithSet(ei, op, out ei); break;
				default: throw new Exception("Inadmissible value.");
				}//switch
			}//While
			// Postfix operators are read only after the binary loop ends, each wrapping the
			// current result, so no binary operator is read at this level after a postfix one.
			while (GetWayNode().Data == 1) {
				SQLExpressionOperatorPostfix opPostfix = new SQLExpressionOperatorPostfix(SQLContext, ei);
				ei = opPostfix;
				this.SQLOperator(out opPostfix.OperatorObj);
			} //While
		}

		/// <summary>
		/// Case 0 is the prefix form, where the IN node gets a null left side; in the loop each
		/// further IN wraps the current result as its left side.
		/// </summary>
		public void expressionIn(out SQLExpressionItem ei) {
			bool have_Not = false;
			switch (GetWayNode().Data) {
			case 0: ei = null;
				if (GetWayNode().Data == 1) { Get(); have_Not = true; } // DBTokens.K_NOT
				Get(); // DBTokens.K_IN
				Get(); // DBTokens.S_LEFT_BRACKET
				switch (GetWayNode().Data) {
				case 0: ei = new SQLExpressionInSubQuery(SQLContext, ei);
					subSelectStatement(out ((SQLExpressionInSubQuery)ei).SubQuery); break;
				case 1: ei = new SQLExpressionInSet(SQLContext, ei);
					expressionsList(out ((SQLExpressionInSet)ei).SetItems); break;
				default: throw new Exception("Inadmissible value.");
				}// switch
				((SQLExpressionIn)ei).HaveNot = have_Not;
				Get(); // DBTokens.S_RIGHT_BRACKET
				break;
			case 1: expressionOper(out ei); break;
			default: throw new Exception("Inadmissible value.");
			}//switch
			while (GetWayNode().Data == 1) {
				if (GetWayNode().Data == 1) { Get(); have_Not = true; } // DBTokens.K_NOT
				Get(); // DBTokens.K_IN
				Get(); // DBTokens.S_LEFT_BRACKET
				switch (GetWayNode().Data) {
				case 0: ei = new SQLExpressionInSubQuery(SQLContext, ei);
					subSelectStatement(out ((SQLExpressionInSubQuery)ei).SubQuery); break;
				case 1: ei = new SQLExpressionInSet(SQLContext, ei);
					expressionsList(out ((SQLExpressionInSet)ei).SetItems); break;
				default: throw new Exception("Inadmissible value.");
				}// switch
				((SQLExpressionIn)ei).HaveNot = have_Not;
				Get(); // DBTokens.S_RIGHT_BRACKET
			}
		}

		/// <summary>
		/// At least one expression is always read, so the list is never empty.
		/// </summary>
		public void expressionsList(out SQLExpressionList el) {
			el = new SQLExpressionList(SQLContext);
			SQLExpressionItem ei;
			expression(out ei);
			el.Add(ei);
			while (GetWayNode().Data == 1) {
				Get(); // DBTokens.S_COMMA
				expression(out ei);
				el.Add(ei);
			}// While
		}

		/// <summary>
		/// Case 0 takes a single operator token and stores its text. Case 1 consumes two leading
		/// tokens, reads an optional schema identifier and dot into SchemaName, takes OperatorName
		/// from the next token, then consumes the closing bracket.
		/// </summary>
		public void SQLOperator(out SQLOperator op) {
			switch (GetWayNode().Data) {
			case 0: Get(); op = new SQLOperator(SQLContext); op.OperatorName = t.val; break;
			case 1: Get(); Get();
				op = new PostgreSQLOperator(SQLContext);
				if (GetWayNode().Data == 1) {
					identifier( out ((PostgreSQLOperator)op).SchemaName);
					Get(); // DBTokens.S_DOT
				}
				Get(); // DBTokens.K_OPERATOR
				op.OperatorName = t.val;
				Get(); // DBTokens.S_RIGHT_BRACKET
				break;
			default: throw new Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// Case 0 consumes one token and wraps a null left side; the loop wraps the current result
		/// once for each further token, so repeated postfix tests nest outward.
		/// </summary>
		public void expressionIsNotNull(out SQLExpressionItem ei) {
			switch (GetWayNode().Data) {
			case 0: ei = null;
				Get();
				ei = new SQLExpressionNotNull(SQLContext, ei);
				break;
			case 1: expressionIsNull(out ei); break;
			default: throw new Exception("Inadmissible value.");
			}//switch
			while (GetWayNode().Data == 1) {
				Get();
				ei = new SQLExpressionNotNull(SQLContext, ei);
			}//While
		}

// safe DBTokens.K_ISNULL;
		public void expressionIsNull(out SQLExpressionItem ei) {
			switch (GetWayNode().Data) {
			case 0: ei = null;
				Get(); // DBTokens.K_ISNULL
				ei = new SQLExpressionIsNullOp(SQLContext, ei);
				break;
			case 1: expressionIsCheck(out ei); break;
			default: throw new Exception("Inadmissible value.");
			}//switch
			while (GetWayNode().Data == 1) {
				Get(); // DBTokens.K_ISNULL
				ei = new SQLExpressionIsNullOp(SQLContext, ei);
			}//While
		}

// safe DBTokens.K_IS ?DBTokens.K_NOT (DBTokens.K_TRUE || DBTokens.K_FALSE || DBTokens.K_NULL || DBTokens.K_UNKNOWN);
		public void expressionIsCheck(out SQLExpressionItem ei) {
			bool haveNot = false;
			switch (GetWayNode().Data) {
			case 0: ei = null;
				Get(); // DBTokens.K_IS
				if (GetWayNode().Data == 1) { Get(); haveNot = true; } // DBTokens.K_NOT
				switch (GetWayNode().Data) {
				case 0: Get(); ei = new SQLExpressionIsTrue(SQLContext, ei); break; // DBTokens.K_TRUE
				case 1: Get(); ei = new SQLExpressionIsFalse(SQLContext, ei); break; // DBTokens.K_FALSE
				case 2: Get(); ei = new SQLExpressionIsNull(SQLContext, ei); break; // DBTokens.K_NULL
				case 3: Get(); ei = new SQLExpressionIsUnknown(SQLContext, ei); break; // DBTokens.K_UNKNOWN
				default: throw new Exception("Inadmissible value.");
				}// switch
				((SQLExpressionIs)ei).HaveNot = haveNot;
				break;
			case 1: expressionAdd(out ei); break;
			default: throw new Exception("Inadmissible value.");
			}// switch
			while (GetWayNode().Data == 1) {
				Get(); // DBTokens.K_IS
				if (GetWayNode().Data == 1) { Get(); haveNot = true; } // DBTokens.K_NOT
				switch (GetWayNode().Data) {
				case 0: Get(); ei = new SQLExpressionIsTrue(SQLContext, ei); break; // DBTokens.K_TRUE
				case 1: Get(); ei = new SQLExpressionIsFalse(SQLContext, ei); break; // DBTokens.K_FALSE
				case 2: Get(); ei = new SQLExpressionIsNull(SQLContext, ei); break; // DBTokens.K_NULL
				case 3: Get(); ei = new SQLExpressionIsUnknown(SQLContext, ei); break; // DBTokens.K_UNKNOWN
				default: throw new Exception("Inadmissible value.");
				}// switch
				((SQLExpressionIs)ei).HaveNot = haveNot;
			}//While
		}

// safe expressionFactor ?((DBTokens.S_ADD || DBTokens.S_SUB) expressionFactor);
		public void expressionAdd(out SQLExpressionItem ei) {
			expressionFactor(out ei);
			while (GetWayNode().Data == 1) {
				SQLOperator op;
				switch (GetWayNode().Data) {
				case 0: Get(); break; // DBTokens.S_ADD
				case 1: Get(); break; // DBTokens.S_SUB
				default: throw new Exception("Inadmissible value.");
				}// switch
				op = new SQLOperator(SQLContext, t.val);
				switch (GetWayNode().Data) {
				case 0: ei = new SQLExpressionOperatorBinary(SQLContext, ei, op);
					expressionFactor(out ((SQLExpressionOperatorBinary)ei).RExpression); break;
				case 1: expressionCompWithSet(ei, op, out ei); break;
				default: throw new Exception("Inadmissible value.");
				}// switch
			}//While
		}

// safe expressionExp ?((DBTokens.S_MUL || DBTokens.S_DIV || DBTokens.S_REM) expressionExp);
		public void expressionFactor(out SQLExpressionItem ei) {
			expressionExp(out ei);
			while (GetWayNode().Data == 1) {
				SQLOperator op;
				switch (GetWayNode().Data) {
				case 0: Get(); break; // DBTokens.S_MUL
				case 1: Get(); break; // DBTokens.S_DIV
				case 2: Get(); break; // DBTokens.S_REM
				default: throw new Exception("Inadmissible value.");
				}// switch
				op = new SQLOperator(SQLContext, t.val);
				switch (GetWayNode().Data) {
				case 0: ei = new SQLExpressionOperatorBinary(SQLContext, ei, op);
					expressionExp(out ((SQLExpressionOperatorBinary)ei).RExpression); break;
				case 1: expressionCompWithSet(ei, op, out ei); break;
				default: throw new Exception("Inadmissible value.");
				}// switch
			}//While
		}

	}

}
