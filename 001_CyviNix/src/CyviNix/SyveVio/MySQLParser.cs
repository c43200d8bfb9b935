/*
 * Builds an SQL syntax tree for a SELECT statement by recursive descent. Each production method
 * checks GetWayNode().Data to pick a branch, calls Get() to move past tokens, and reads t.val when
 * it needs the text of the token just taken. A statement flows through queryExpression into one or
 * more subquery expressions, and each querySpecification fills its select, from, where, group by,
 * having, order by, limit, procedure and lock parts in that order. Expressions descend through or,
 * and, not, logical-term, additive, multiplicative and unary levels, so deeper methods bind
 * tighter. The WayCalc methods walk the same production names over a WayPointList using Expect
 * with token numbers and the Alt, Opt and Iter helpers, and they build no nodes.
 */
namespace CyviNix.SyveVio
{
	using System;

	internal partial class MySQLParser:
		BaseParser
	{
		#region Auto-codegen section #1: Productions WayCalc

		/// <summary>
		/// Walks a factor first and then the repeating part through Iter12, the same
		/// factor-then-loop shape that expressionAdd uses when it builds nodes.
		/// </summary>
		public void expressionAddWayCalc(WayPointList ends)
		{
			expressionFactorWayCalc(ends);
			Iter12(ends);
		}

		public void comparisonOperatorWayCalc(WayPointList ends)
		{
			Alt30(ends);
		}

		/// <summary>
		/// Alt31 handles the quantifier choice first, then the subselect is walked between tokens
		/// 251 and 252. This matches expressionCompWithSet, which consumes a quantifier, one token,
		/// the subselect and one closing token.
		/// </summary>
		public void expressionCompWithSetWayCalc(WayPointList ends)
		{
			Alt31(ends);
			Expect(ends, 251);
			subSelectStatementWayCalc(ends);
			Expect(ends, 252);
		}

		public void expressionFactorWayCalc(WayPointList ends)
		{
			expressionUnaryWayCalc(ends);
			Iter13(ends);
		}

		public void expressionUnaryWayCalc(WayPointList ends)
		{
			Alt33(ends);
		}

		public void expressionTermWayCalc(WayPointList ends)
		{
			Alt35(ends);
		}

		public void constantWayCalc(WayPointList ends)
		{
			Alt36(ends);
		}

		/// <summary>
		/// The optional part from Opt50 is walked before the identifier, so any leading part is
		/// handled ahead of the final name.
		/// </summary>
		public void dbColumnWayCalc(WayPointList ends)
		{
			Opt50(ends);
			identifierWayCalc(ends);
		}

		/// <summary>
		/// Token 355 and token 251 come first, then the field, token 95, an expression and token
		/// 252; each Expect is tied to one fixed position in this sequence.
		/// </summary>
		public void extractExpressionWayCalc(WayPointList ends)
		{
			Expect(ends, 355);
			Expect(ends, 251);
			extractFieldWayCalc(ends);
			Expect(ends, 95);
			expressionWayCalc(ends);
			Expect(ends, 252);
		}

		/// <summary>
		/// Token 44 opens the walk, Alt38 picks the body form, Opt52 covers an optional tail, and
		/// token 288 closes it.
		/// </summary>
		public void caseFunctionWayCalc(WayPointList ends)
		{
			Expect(ends, 44);
			Alt38(ends);
			Opt52(ends);
			Expect(ends, 288);
		}

		public void castFunctionWayCalc(WayPointList ends)
		{
			Expect(ends, 303);
			Expect(ends, 251);
			expressionWayCalc(ends);
			Expect(ends, 32);
			SQLTypeWayCalc(ends);
			Expect(ends, 252);
		}

		/// <summary>
		/// Opt53 is walked before the main expression, so an optional leading word is handled ahead
		/// of the argument and the Alt39 choice that follows.
		/// </summary>
		public void groupConcatFunctionWayCalc(WayPointList ends)
		{
			Expect(ends, 12);
			Expect(ends, 251);
			Opt53(ends);
			expressionWayCalc(ends);
			Alt39(ends);
			Expect(ends, 252);
		}

		public void convertFunctionWayCalc(WayPointList ends)
		{
			Expect(ends, 54);
			Expect(ends, 251);
			expressionWayCalc(ends);
			Alt40(ends);
			SQLTypeWayCalc(ends);
			Expect(ends, 252);
		}

		public void intervalExpressionWayCalc(WayPointList ends)
		{
			Expect(ends, 119);
			expressionWayCalc(ends);
			Alt41(ends);
		}

		public void SQLTypeWayCalc(WayPointList ends)
		{
			Alt42(ends);
		}

		public void SQLTypeUserWayCalc(WayPointList ends)
		{
			qualifiedNameWayCalc(ends);
		}

		/// <summary>
		/// Iter18 walks any number of leading parts before the last identifier, so a name with no
		/// prefix reaches identifierWayCalc directly.
		/// </summary>
		public void qualifiedNameWayCalc(WayPointList ends)
		{
			Iter18(ends);
			identifierWayCalc(ends);
		}

		public void builtInFunctionNameWayCalc(WayPointList ends)
		{
			Alt49(ends);
		}

		public void systemVariableWayCalc(WayPointList ends)
		{
			Alt50(ends);
		}

		public void keywordAsIdentifierWayCalc(WayPointList ends)
		{
			Alt51(ends);
		}

		public void extractFieldWayCalc(WayPointList ends)
		{
			Alt52(ends);
		}

		public void datetimeFieldWayCalc(WayPointList ends)
		{
			Alt53(ends);
		}

		public void timeZoneFieldWayCalc(WayPointList ends)
		{
			Alt54(ends);
		}

		public void nonSecondDatetimeFieldWayCalc(WayPointList ends)
		{
			Alt55(ends);
		}

		#endregion

		#region Auto-codegen section #2: Productions
		
		/// <summary>
		/// Entry point that parses one select statement and then consumes one more token only when
		/// GetWayNode().Data is 1. The statement is held in the local stmt.
		/// </summary>
		public void MySQL()
		{
			SQLSelectStatement stmt;

			selectStatement(out stmt);
			// ignore EOF
			if (GetWayNode().Data == 1)
			{
				Get();
			}
		}

		public void selectStatement(out SQLSelectStatement stmt)
		{
			// The statement is created before queryExpression runs so that the subquery
			// expressions can be added to it; passing it as SQLSubQueryExpressions means
			// SQLSelectStatement derives from that type.
			stmt = new SQLSelectStatement(SQLContext);

			queryExpression(stmt);

			if (GetWayNode().Data == 1)
			{
				Get();
			}
		}

		/// <summary>
		/// Adds the first subquery expression, then loops while GetWayNode().Data is 1. Each pass
		/// reads an operator token into Op, optionally consumes one more token and sets Distinct,
		/// then parses the next subquery. With three SELECTs joined by two operators, the list
		/// holds three items and the last two carry operators.
		/// </summary>
		public void queryExpression(SQLSubQueryExpressions QueryExpressions)
		{
			SQLSubQueryExpression Expr;
			subQueryExpression(out Expr);
			if (Expr != null)
				QueryExpressions.Add(Expr);

			while (GetWayNode().Data == 1)
			{
				string Op;
				bool Distinct;

				Get();
				// Op takes the text right after the first Get(), before the optional second Get()
				// can move t past it.
				Op = t.val;

				Distinct = false;
				if (GetWayNode().Data == 1)
				{
					Get();
					Distinct = true;
				}

				subQueryExpression(out Expr);
				// A null Expr is not added, and then its operator and flag are not stored
				// anywhere.
				if (Expr != null)
				{
					QueryExpressions.Add(Expr);
					// UnionOperator and All are set here only on items after the first one.
					Expr.UnionOperator = Op;
					Expr.All = Distinct;
				}
			}
		}

		public void subSelectStatement(out SQLSubSelectStatement stmt)
		{
			stmt = new SQLSubSelectStatement(SQLContext);
			
			queryExpression(stmt);
		}

		/// <summary>
		/// The two Get() calls consume the leading tokens, and at least one item is required. More
		/// items are added while GetWayNode().Data is 1, each after one separator token.
		/// </summary>
		public void orderByClause(out SQLOrderByClause ob)
		{
			SQLOrderByItem obi;

			ob = new SQLOrderByClause(SQLContext);

			Get();
			Get();

			orderByItem(out obi);
			ob.Add(obi);

			while (GetWayNode().Data == 1)
			{
				Get();

				orderByItem(out obi);
				ob.Add(obi);
			}
		}

		/// <summary>
		/// Sort is assigned only in case 1. The case 0 token is consumed without touching Sort, so
		/// Sort keeps the value SQLOrderByItem starts with.
		/// </summary>
		public void orderByItem(out SQLOrderByItem obi)
		{
			obi = new SQLOrderByItem(SQLContext);
			
			expression(out obi.Expression);

			// optional
			if (GetWayNode().Data == 1)
				switch (GetWayNode().Data)
				{
					case 0:
						Get();
						break;
					case 1:
						Get();

						obi.Sort = SQLOrderByOrders.Desc;
						break;
					default:
						throw new Exception("Inadmissible value.");
				}
		}

		/// <summary>
		/// An OR node is built only once a second operand appears. A single operand is returned as
		/// is, and for a OR b OR c one SQLExpressionOr holds three items instead of nested pairs.
		/// </summary>
		public void expression(out SQLExpressionItem ei)
		{
			SQLExpressionOr Or = null;

			expressionAnd(out ei);

			while (GetWayNode().Data == 1)
			{
				Get();

				// Creating the node lazily here adds the first operand before the second is
				// parsed, which keeps the operands in source order.
				if (Or == null)
				{
					Or = new SQLExpressionOr(SQLContext);
					Or.Add(ei);
				}

				expressionAnd(out ei);
				Or.Add(ei);
			}

			if (Or != null)
				ei = Or;
		}

		/// <summary>
		/// Case 1 handles a nested query expression: one token is consumed before it and one after.
		/// The new SQLSubQueryExpressions is cast through object so that queryExpression can fill
		/// it.
		/// </summary>
		public void subQueryExpression(out SQLSubQueryExpression subExpr)
		{
			subExpr = null;

			switch (GetWayNode().Data)
			{
				case 0:
					{
						querySpecification(out subExpr);
						break;
					}
				case 1:
					{
						Get();
						subExpr = new SQLSubQueryExpressions(SQLContext);
						queryExpression((SQLSubQueryExpressions)(object)subExpr);
						Get();
						break;
					}
				default:
					throw new Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// Each clause is tried once, in a fixed order, and only when GetWayNode().Data is 1 at
		/// that point. Where and Having consume their keyword token here, while fromClause,
		/// groupByList, orderByClause, limitClause and procedureClause consume their own leading
		/// tokens. Limit, Proc and the lock mode go on the extender, and the other clauses go on
		/// the SQLSubQuerySelectExpression fields.
		/// </summary>
		public void querySpecification(out SQLSubQueryExpression subExpr)
		{
			subExpr = new SQLSubQuerySelectExpression(SQLContext);

			// The explicit cast needs SQLContext to supply a
			// MySQLSubQuerySelectExpressionExtender; an extender of another type makes it throw
			// InvalidCastException.
			MySQLSubQuerySelectExpressionExtender mysqlSubExpr = (MySQLSubQuerySelectExpressionExtender)subExpr.Extender;

			selectClause((SQLSubQuerySelectExpression)(object)subExpr);

			// check optional parameter
			if (GetWayNode().Data == 1)
				fromClause(out ((SQLSubQuerySelectExpression)(object)subExpr).From);

			// check optional parameter
			if (GetWayNode().Data == 1)
			{
				Get();

				expressionLogical(out ((SQLSubQuerySelectExpression)(object)subExpr).Where);
			}

			// check optional parameter
			if (GetWayNode().Data == 1)
				groupByList(out ((SQLSubQuerySelectExpression)(object)subExpr).GroupBy);

			// check optional parameter
			if (GetWayNode().Data == 1)
			{
				Get();

				expressionLogical(out ((SQLSubQuerySelectExpression)(object)subExpr).Having);
			}

			if (GetWayNode().Data == 1)
				orderByClause(out ((SQLSubQuerySelectExpression)(object)subExpr).OrderBy);

			if (GetWayNode().Data == 1)
				limitClause(out mysqlSubExpr.Limit);

			if (GetWayNode().Data == 1)
				procedureClause(out mysqlSubExpr.Proc);

			if (GetWayNode().Data == 1)
				lockClause(mysqlSubExpr);
		}

		public void selectClause(SQLSubQuerySelectExpression subExpr)
		{
			// Consumes the leading token before the mode choice. Case 3 consumes nothing and
			// leaves SelectMode null.
			Get();

			MySQLSubQuerySelectExpressionExtender mysqlSubExpr = (MySQLSubQuerySelectExpressionExtender)subExpr.Extender;

			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					subExpr.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
					break;
				case 1:
					Get();
					subExpr.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
					break;
				case 2:
					Get();
					subExpr.SelectMode = new SQLSubQuerySelectModeDistinctRow(SQLContext);
					break;
				case 3:
					subExpr.SelectMode = null;
					break;
				default:
					throw new Exception("Inadmissible value.");
			}

			// Options are combined with |=, so the options can come in any order and a repeated
			// option sets the same flag again. Each pass consumes one token.
			while (GetWayNode().Data == 1)
				switch (GetWayNode().Data)
				{
					case 0:
						Get();

						mysqlSubExpr.Options |= MySQLSubQuerySelectOption.HighPriority;
						break;
					case 1:
						Get();

						mysqlSubExpr.Options |= MySQLSubQuerySelectOption.StraightJoin;
						break;
					case 2:
						Get();

						mysqlSubExpr.Options |= MySQLSubQuerySelectOption.SQLSmallResult;
						break;
					case 3:
						Get();

						mysqlSubExpr.Options |= MySQLSubQuerySelectOption.SQLBigResult;
						break;
					case 4:
						Get();

						mysqlSubExpr.Options |= MySQLSubQuerySelectOption.SQLBufferResult;
						break;
					case 5:
						Get();

						mysqlSubExpr.Options |= MySQLSubQuerySelectOption.SQLCache;
						break;
					case 6:
						Get();

						mysqlSubExpr.Options |= MySQLSubQuerySelectOption.SQLNoCache;
						break;
					case 7:
						Get();

						mysqlSubExpr.Options |= MySQLSubQuerySelectOption.SQLCalcFoundRows;
						break;
					default:
						throw new Exception("Inadmissible value.");
				}

			selectList(out subExpr.SelectItems);

			if (GetWayNode().Data == 1)
				switch (GetWayNode().Data)
				{
					// Outfile branch: two tokens, then the file name, then optional field and line
					// groups. Each setting consumes two tokens before its string literal, and each
					// group consumes one token of its own first.
					case 0:
						{
							Get();
							Get();

							mysqlSubExpr.IntoFile = new MySQLSelectIntoOutfile(SQLContext);
							stringLiteral(out mysqlSubExpr.IntoFile.FileName);

							if (GetWayNode().Data == 1)
							{
								Get();

								if (GetWayNode().Data == 1)
								{
									Get();
									Get();

									stringLiteral(out ((MySQLSelectIntoOutfile)(object)mysqlSubExpr.IntoFile).FieldsTerminatedBy);
								}

								// optional
								if (GetWayNode().Data == 1)
								{
									// The inner check sets FieldsEnclosedByOptionally before the
									// two tokens that come ahead of the enclosing string are
									// consumed.
									if (GetWayNode().Data == 1)
									{
										Get();

										((MySQLSelectIntoOutfile)(object)mysqlSubExpr.IntoFile).FieldsEnclosedByOptionally = true;
									}

									Get();
									Get();

									stringLiteral(out ((MySQLSelectIntoOutfile)(object)mysqlSubExpr.IntoFile).FieldsEnclosedBy);
								}

								// optional
								if (GetWayNode().Data == 1)
								{
									Get();
									Get();

									stringLiteral(out ((MySQLSelectIntoOutfile)(object)mysqlSubExpr.IntoFile).FieldsEscapedBy);
								}
							}

							// optional
							if (GetWayNode().Data == 1)
							{
								Get();

								// optional
								if (GetWayNode().Data == 1)
								{
									Get();
									Get();

									stringLiteral(out ((MySQLSelectIntoOutfile)(object)mysqlSubExpr.IntoFile).LinesStartingBy);
								}

								// optional
								if (GetWayNode().Data == 1)
								{
									Get();
									Get();

									stringLiteral(out ((MySQLSelectIntoOutfile)(object)mysqlSubExpr.IntoFile).LinesTerminatedBy);
								}
							}

							break;
						}
					// Dumpfile branch: the two tokens and a file name only, with none of the field
					// or line settings.
					case 1:
						{
							Get();
							Get();

							mysqlSubExpr.IntoFile = new MySQLSelectIntoDumpFile(SQLContext);
							stringLiteral(out mysqlSubExpr.IntoFile.FileName);

							break;
						}
					default:
						throw new Exception("Inadmissible value.");
				}
		}

		/// <summary>
		/// Passing fc to tableSource means SQLFromClause is an SQLFromGroup. When GetWayNode().Data
		/// is not 1 after the keyword, fc is returned with no sources.
		/// </summary>
		public void fromClause(out SQLFromClause fc)
		{
			fc = new SQLFromClause(SQLContext);

			Get();

			// optional
			if (GetWayNode().Data == 1)
				tableSource(fc);
		}

		public void expressionLogical(out SQLExpressionItem ei)
		{
			expression(out ei);
		}

		/// <summary>
		/// Two tokens open the clause and at least one expression is required. More expressions
		/// follow, each after one separator token, and a trailing two-token pair sets WithRollup on
		/// the extender.
		/// </summary>
		public void groupByList(out SQLGroupByList gbc)
		{
			SQLExpressionItem ei;

			gbc = new SQLGroupByList(SQLContext);

			Get();
			Get();

			expression(out ei);
			gbc.Add(ei);

			while (GetWayNode().Data == 1)
			{
				Get();

				expression(out ei);
				gbc.Add(ei);
			}

			if (GetWayNode().Data == 1)
			{
				Get();
				Get();

				((MySQLGroupByListExtender)gbc.Extender).WithRollup = true;
			}
		}

		/// <summary>
		/// Three forms, each reading integer text with int.Parse on t.val right after a Get(). Case
		/// 0 reads the limit and then, two tokens later, the offset; case 1 reads the offset first
		/// and then the limit; case 2 reads a limit only. Text such as 2147483648 makes int.Parse
		/// throw OverflowException, and non-digit text makes it throw FormatException.
		/// </summary>
		public void limitClause(out SQLLimit Limit)
		{
			Get();

			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					Limit = new SQLLimitOffset(SQLContext);
					Limit.Limit = int.Parse(t.val);
					Get();
					Get();
					((SQLOffsetLimit)(object)Limit).Offset = int.Parse(t.val);
					break;
				case 1:
					Get();
					Limit = new SQLOffsetLimit(SQLContext);
					((SQLOffsetLimit)(object)Limit).Offset = int.Parse(t.val);
					Get();
					Get();
					Limit.Limit = int.Parse(t.val);
					break;
				case 2:
					Get();
					Limit = new SQLLimit(SQLContext);
					Limit.Limit = int.Parse(t.val);
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// Consumes one token, then parses the rest as a function call through SQLFunction.
		/// </summary>
		public void procedureClause(out SQLExpressionItem Proc)
		{
			Get();

			SQLFunction(out Proc);
		}

		/// <summary>
		/// Case 0 consumes two tokens for ForUpdate and case 1 consumes four tokens for
		/// LockInShare; any other branch value throws.
		/// </summary>
		public void lockClause(MySQLSubQuerySelectExpressionExtender ex)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					Get();
					
					ex.Lock = MySQLSubQueryLockMode.ForUpdate;

					break;
				case 1:
					Get();
					Get();
					Get();
					Get();

					ex.Lock = MySQLSubQueryLockMode.LockInShare;
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// Name comes from either a built-in name or a qualified name, and then one token is
		/// consumed before the argument part. Case 0 consumes one token and builds an aggregate
		/// that has only its Name set. Case 1 parses an optional prefix and the argument list, then
		/// asks SQLContext whether the name is an aggregate. The final Get() consumes the closing
		/// token in both cases.
		/// </summary>
		public void SQLFunction(out SQLExpressionItem ei)
		{
			SQLQualifiedName Name;
			SQLExpressionList Params;
			SQLAggregateParamPrefix Prefix = SQLAggregateParamPrefix.All;

			switch (GetWayNode().Data)
			{
				case 0:
					builtInFunctionName(out Name);
					break;
				case 1:
					qualifiedName(out Name);
					break;
				default:
					throw new Exception("Inadmissible value.");
			}

			Get();

			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					ei = new SQLExpressionAggregate(SQLContext);
					((SQLExpressionAggregate)(object)ei).Name = Name;

					break;
				case 1:
					// optional
					if (GetWayNode().Data == 1)
						switch (GetWayNode().Data)
						{
							case 0:
								Get();

								break;
							case 1:
								Get();

								Prefix = SQLAggregateParamPrefix.Distinct;
								break;
							default:
								throw new Exception("Inadmissible value.");
						}

					// Params can come back null when no first expression is present, and that null
					// is stored as is.
					functionParametersList(out Params);

					// Any of the three name checks is enough to make an aggregate.
					// AggregateNormalize runs on the Name after it is assigned to the node, and
					// Prefix is stored only on aggregates.
					if (SQLContext.IsNameOfPrefixedAggregate(Name) || SQLContext.IsNameOfAggregate(Name) || SQLContext.IsNameOfCustomAggregate(Name))
					{
						ei = new SQLExpressionAggregate(SQLContext);
						((SQLExpressionAggregate)(object)ei).Name = Name;
						SQLContext.AggregateNormalize(((SQLExpressionAggregate)(object)ei).Name);
						((SQLExpressionAggregate)(object)ei).Prefix = Prefix;
						((SQLExpressionAggregate)(object)ei).Params = Params;
					}
					else
					{
						ei = new SQLExpressionFunction(SQLContext);
						((SQLExpressionFunction)(object)ei).Name = Name;
						((SQLExpressionFunction)(object)ei).Params = Params;
					}

					break;
				default:
					throw new Exception("Inadmissible value.");
			}

			Get();
		}

		/// <summary>
		/// When GetWayNode().Data is not 1 at the start, the list stays empty. Otherwise one item
		/// is parsed, and more follow, each after one separator token.
		/// </summary>
		public void selectList(out SQLSelectItems selectList)
		{
			selectList = new SQLSelectItems(SQLContext);

			// optional
			if (GetWayNode().Data == 1)
			{
				SQLSelectItem si;

				selectItem(out si);
				selectList.Add(si);

				while (GetWayNode().Data == 1)
				{
					Get();

					selectItem(out si);
					selectList.Add(si);
				}
			}
		}

		/// <summary>
		/// An optional identifier before the string goes to Charset, and an optional identifier
		/// after a separator token goes to Collation, both on the extender. Token stores t.val
		/// without the trimming that identifier applies to quoted names.
		/// </summary>
		public void stringLiteral(out AstTokenString sl)
		{
			sl = new AstTokenString(SQLContext);
			MySQLastTokenStringExtender mysqlSl = (MySQLastTokenStringExtender)(object)sl.Extender;

			// optional
			if (GetWayNode().Data == 1)
			{
				identifier(out mysqlSl.Charset);
			}

			Get();
			sl.Token = t.val;

			// optional
			if (GetWayNode().Data == 1)
			{
				Get();
				identifier(out mysqlSl.Collation);
			}
		}

		/// <summary>
		/// Case 0 consumes one token for all columns. Case 1 parses an object and then one token.
		/// Case 2 parses an expression with an optional alias, and AsKeyword records whether the
		/// optional leading token was present.
		/// </summary>
		public void selectItem(out SQLSelectItem si)
		{
			si = null;

			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					si = new SQLSelectItemAllColumns(SQLContext);
					break;
				case 1:
					si = new SQLSelectItemAllTableColumns(SQLContext);
					dbObject(out ((SQLSelectItemAllTableColumns)(object)si).DatabaseObject);
					Get();
					break;
				case 2:
					si = new SQLSelectItemExpression(SQLContext);

					expression(out ((SQLSelectItemExpression)(object)si).Expression);

					// optional
					if (GetWayNode().Data == 1)
					{
						SQLAliasExpression a = new SQLAliasExpressionAlias(SQLContext);

						if (GetWayNode().Data == 1)
						{
							Get();

							((SQLAliasExpressionAlias)(object)a).AsKeyword = true;
						}

						aliasExpression(a);

						((SQLSelectItemExpression)(object)si).Alias = a;
					}

					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// Every part is inserted at index 0, so parts end up in reverse source order. For a prefix
		/// a and a name b, the first insert gives [a] and the second gives [b, a]. Case 1 inserts
		/// an empty identifier in place of a parsed prefix.
		/// </summary>
		public void dbObject(out SQLDatabaseObject o)
		{
			AstTokenIdentifier pfx;

			o = new SQLDatabaseObject(SQLContext);

			// optional
			if (GetWayNode().Data == 1)
			{
				switch (GetWayNode().Data)
				{
					case 0:
						identifier(out pfx);
						o.Insert(0, pfx);
						break;
					case 1:
						o.InsertIdentifier(0, "", false, 2);
						break;
					default:
						throw new Exception("Inadmissible value.");
				}
				
				Get();
			}

			identifier(out pfx);
			o.Insert(0, pfx);
		}

		public void aliasExpression(SQLAliasExpression a)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					AstTokenIdentifier id;

					identifier(out id);
					a.Alias = id;
					break;
				case 1:
					AstTokenString sl;

					stringLiteral(out sl);
					a.Alias = sl;
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// The first source and all joined tables that follow are added to the same group in parse
		/// order; a null source is not added.
		/// </summary>
		public void tableSource(SQLFromGroup fi)
		{
			SQLFromSource fs;

			subTableSource(out fs);
			if (fs != null)
				fi.Add(fs);

			while (GetWayNode().Data == 1)
			{
				joinedTable(out fs);
				if (fs != null)
					fi.Add(fs);
			}
		}

		/// <summary>
		/// Case 0 consumes one token and then parses either a nested table source or a subquery,
		/// each followed by one closing token. Case 1 is a function source: name, token, parameters
		/// (possibly null), token, then an optional alias. Case 2 is a plain object with an
		/// optional alias.
		/// </summary>
		public void subTableSource(out SQLFromSource fs)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();

					switch (GetWayNode().Data)
					{
						case 0:
							fs = new SQLFromGroup(SQLContext);
							tableSource((SQLFromGroup)(object)fs);
							Get();
							break;
						case 1:
							fs = new SQLFromQuery(SQLContext);
							subSelectStatement(out ((SQLFromQuery)(object)fs).SubQuery);

							Get();

							// optional
							if (GetWayNode().Data == 1)
								aliasObject(out fs.Alias);

							break;
						default:
							throw new Exception("Inadmissible value.");
					}

					break;
				case 1:
					fs = new SQLFromFunction(SQLContext);
					dbObject(out ((SQLFromFunction)(object)fs).Name);

					Get();

					functionParametersList(out ((SQLFromFunction)(object)fs).Params);

					Get();

					// optional
					if (GetWayNode().Data == 1)
						aliasObject(out fs.Alias);

					break;
				case 2:
					fs = new SQLFromObject(SQLContext);

					dbObject(out ((SQLFromObject)(object)fs).FromObj);

					// optional
					if (GetWayNode().Data == 1)
						aliasObject(out fs.Alias);

					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// Case 0 consumes one token and sets JoinKind to null. Case 1 consumes two tokens and
		/// marks the join as cross. Case 2 builds a kind, consumes one token, parses the source and
		/// then reads a join condition; only case 2 sets JoinOn.
		/// </summary>
		public void joinedTable(out SQLFromSource js)
		{
			SQLJoinKind JoinKind;
			SQLFromGroup joinGroup;
			SQLFromSource newFI;

			switch (GetWayNode().Data)
			{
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
					JoinKind = null;

					switch (GetWayNode().Data)
					{
						case 0:
							switch (GetWayNode().Data)
							{
								case 0:
									Get();
									JoinKind = new SQLJoinKindInner(SQLContext);
									break;
								case 1:
									switch (GetWayNode().Data)
									{
										case 0:
											Get();
											JoinKind = new SQLJoinKindLeft(SQLContext);
											break;
										case 1:
											Get();
											JoinKind = new SQLJoinKindRight(SQLContext);
											break;
										case 2:
											Get();
											JoinKind = new SQLJoinKindFull(SQLContext);
											break;
										default:
											throw new Exception("Inadmissible value.");
									}

									// optional
									if (GetWayNode().Data == 1)
									{
										Get();
										((SQLJoinKindOuter)JoinKind).Outer = true;
									}

									break;
								default:
									throw new Exception("Inadmissible value.");
							}

							break;
						case 1:
							// The form with no leading kind word is stored as SQLJoinKindInner
							// with Inner set to false, which keeps it distinct from the explicit
							// inner kind.
							JoinKind = new SQLJoinKindInner(SQLContext);
							((SQLJoinKindInner)JoinKind).Inner = false;
							break;
						default:
							throw new Exception("Inadmissible value.");
					}

					Get();
				
					subTableSource(out js);

					// When more joins follow directly, the source and those joins are wrapped in
					// one SQLFromGroup. JoinKind and JoinOn then go on the group, not on the first
					// source.
					if (GetWayNode().Data == 1)
					{
						joinGroup = new SQLFromGroup(SQLContext);
						joinGroup.Add(js);
						js = joinGroup;

						joinedTable(out newFI);
						joinGroup.Add(newFI);

						while (GetWayNode().Data == 1)
						{
							joinedTable(out newFI);
							joinGroup.Add(newFI);
						}
					}

					js.JoinKind = JoinKind;

					Get();
					
					expressionLogical(out js.JoinOn);

					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}

		public void aliasObject(out SQLAliasObjectAlias a)
		{
			a = new SQLAliasObjectAlias(SQLContext);

			// optional
			if (GetWayNode().Data == 1)
			{
				Get();

				a.AsKeyword = true;
			}

			identifier(out a.Alias);
		}

		/// <summary>
		/// Returns null, not an empty list, when there is no first expression; callers store that
		/// null as is.
		/// </summary>
		public void functionParametersList(out SQLExpressionList parameters)
		{
			parameters = null;

			// check FIRST expression
			if (GetWayNode().Data == 1)
			{
				SQLExpressionItem ei;

				expression(out ei);

				parameters = new SQLExpressionList(SQLContext);
				parameters.Add(ei);

				while (GetWayNode().Data == 1)
				{
					Get();

					expression(out ei);
					parameters.Add(ei);
				}
			}
		}

		/// <summary>
		/// Case 1 drops the first and last characters, so a four-character token keeps characters 1
		/// and 2. A token shorter than two characters makes Substring throw
		/// ArgumentOutOfRangeException. Case 2 reads t.val after keywordAsIdentifier has run.
		/// </summary>
		public void identifier(out AstTokenIdentifier id)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					id = new AstTokenIdentifier(SQLContext, t.val, false);
					break;
				case 1:
					Get();
					id = new AstTokenIdentifier(SQLContext, t.val.Substring(1, t.val.Length - 2), true);
					break;
				case 2:
					keywordAsIdentifier();
					id = new AstTokenIdentifier(SQLContext, t.val, false);
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}

		public void expressionsList(out SQLExpressionList el)
		{
			SQLExpressionItem ei;

			el = new SQLExpressionList(SQLContext);

			expression(out ei);
			el.Add(ei);

			while (GetWayNode().Data == 1)
			{
				Get();

				expression(out ei);
				el.Add(ei);
			}
		}

		/// <summary>
		/// Flattens chains the same way expression does: a AND b AND c gives one SQLExpressionAnd
		/// with three items, and a single operand passes through unchanged.
		/// </summary>
		public void expressionAnd(out SQLExpressionItem ei)
		{
			SQLExpressionAnd And = null;

			expressionNot(out ei);

			while (GetWayNode().Data == 1)
			{
				Get();

				if (And == null)
				{
					And = new SQLExpressionAnd(SQLContext);
					And.Add(ei);
				}

				expressionNot(out ei);
				And.Add(ei);
			}

			if (And != null)
				ei = And;
		}

		/// <summary>
		/// Recursion lets the prefix repeat: two prefix tokens give a Not node that wraps another
		/// Not node around the term.
		/// </summary>
		public void expressionNot(out SQLExpressionItem ei)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();

					expressionNot(out ei);
					ei = new SQLExpressionNot(SQLContext, ei);
					break;
				case 1:
					expressionLogicalTerm(out ei);
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}

		public void expressionLogicalTerm(out SQLExpressionItem ei)
		{
			SQLExpressionLikeTemplate eLikeTmpl;
			SQLExpressionBetween eBtw;
			SQLExpressionIn eIn;

			SQLOperator o;
			bool not;

			SQLExpressionConstant EconstBool;

			// Case 0 parses an optional left operand (inner case 0 leaves ei null) followed by one
			// of eight tails. Case 1 consumes two tokens, parses a subselect into an Exists node
			// and consumes one closing token.
			switch (GetWayNode().Data)
			{
				case 0:
					switch (GetWayNode().Data)
					{
						case 0:
							ei = null;
							break;
						case 1:
							expressionAdd(out ei);
							break;
						default:
							throw new Exception("Inadmissible value.");
					}

					// not is reset before the tail, so only the tails of cases 3 and 7 can set it.
					not = false;

					switch (GetWayNode().Data)
					{
						case 0:
							break;
						case 1:
							Get();

							o = new SQLOperator(SQLContext, "=");
							EconstBool = new SQLExpressionConstant(SQLContext);
	
							switch (GetWayNode().Data)
							{
								case 0:
									Get();
									EconstBool.AddKeyword("True", false, SQLKind.skTypeBoolean);
									break;
								case 1:
									Get();
									EconstBool.AddKeyword("False", false, SQLKind.skTypeBoolean);
									break;
								default:
									throw new Exception("Inadmissible value.");
							}


							// No dedicated node is built here: the result is a binary = between ei
							// and a boolean constant holding True or False.
							ei = new SQLExpressionOperatorBinary(SQLContext, ei, o, EconstBool);

							break;
						case 2:
							comparisonOperator(out o);
							switch (GetWayNode().Data)
							{
							    case 0:
								{
									ei = new SQLExpressionOperatorBinary(SQLContext, ei, o);

									expressionAdd(out ((SQLExpressionOperatorBinary)(object)ei).RExpression);

									break;
								}
							    case 1:
									// ei is passed in by value before the out parameter replaces
									// it, so the new node receives the old left operand.
									expressionCompWithSet(ei, o, out ei);
									break;
							    default:
									throw new Exception("Inadmissible value.");
							}

							break;
						case 3:
							Get();

							// optional
							if (GetWayNode().Data == 1)
							{
								Get();
								not = true;
							}

							Get();

							// The cast needs SQLExpressionIsNull to derive from SQLExpressionIs.
							ei = new SQLExpressionIsNull(SQLContext, ei);
							((SQLExpressionIs)ei).HaveNot = not;
							break;
						case 4:
							eLikeTmpl = new SQLExpressionLikeTemplate(SQLContext, ei);
							ei = eLikeTmpl;

                            // optional
							if (GetWayNode().Data == 1)
							{
								Get();
								eLikeTmpl.HaveNot = true;
							}

							Get();
							eLikeTmpl.LikeOperator = "Like";

							expressionAdd(out eLikeTmpl.Like);

							// optional
							if (GetWayNode().Data == 1)
							{
								Get();

								expressionAdd(out eLikeTmpl.Escape);
							}

							break;
						case 5:
							eLikeTmpl = new SQLExpressionLikeTemplate(SQLContext, ei);
							ei = eLikeTmpl;

							// optional
							if (GetWayNode().Data == 1)
							{
								Get();
								eLikeTmpl.HaveNot = true;
							}

							switch (GetWayNode().Data)
							{
								case 0:
									Get();
									eLikeTmpl.LikeOperator = "RLike";
									break;
								case 1:
									Get();
									eLikeTmpl.LikeOperator = "RegExp";
									break;
								default:
									throw new Exception("Inadmissible value.");
							}

							expressionAdd(out eLikeTmpl.Like);

							break;
						case 6:
							eBtw = new SQLExpressionBetween(SQLContext, ei);
							// LExpression is assigned directly after construction, and ei is then
							// replaced by the Between node.
							eBtw.LExpression = ei;

							ei = eBtw;

							// optional
							if (GetWayNode().Data == 1)
							{
								Get();
								eBtw.HaveNot = true;
							}

							Get();

							expressionAdd(out eBtw.Min);

							Get();

							expressionAdd(out eBtw.Max);

							break;
						case 7:
						// optional
							if (GetWayNode().Data == 1)
							{
								Get();
								not = true;
							}

							Get();
							Get();

							eIn = null;

							switch (GetWayNode().Data)
							{
								case 0:
									eIn = new SQLExpressionInSubQuery(SQLContext, ei);
									subSelectStatement(out ((SQLExpressionInSubQuery)(object)eIn).SubQuery);
									break;
								case 1:
									eIn = new SQLExpressionInSet(SQLContext, ei);
									expressionsList(out ((SQLExpressionInSet)(object)eIn).SetItems);
									break;
								default:
									throw new Exception("Inadmissible value.");
							}

							// HaveNot is set after the branch, so it applies to both the subquery
							// form and the list form.
							eIn.HaveNot = not;
							ei = eIn;

							Get();

							break;
						default:
							throw new Exception("Inadmissible value.");
					}

					break;
				case 1:
					Get();
					Get();
					ei = new SQLExpressionExists(SQLContext);
					subSelectStatement(out ((SQLExpressionExists)(object)ei).SubQuery);

					Get();

					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// Builds left-nested nodes: a - b + c becomes ((a - b) + c), because each pass wraps the
		/// current ei as the left side. Both operator branches consume one token, and the operator
		/// text comes from t.val.
		/// </summary>
		public void expressionAdd(out SQLExpressionItem ei)
		{
			expressionFactor(out ei);

			while (GetWayNode().Data == 1)
			{
				SQLOperator o;
				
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

				o = new SQLOperator(SQLContext, t.val);

				ei = new SQLExpressionOperatorBinary(SQLContext, ei, o);

				expressionFactor(out ((SQLExpressionOperatorBinary)ei).RExpression);
			}
		}

		/// <summary>
		/// All ten branches consume one token, and one SQLOperator built from t.val covers every
		/// comparison.
		/// </summary>
		public void comparisonOperator(out SQLOperator o)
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
				default:
					throw new Exception("Inadmissible value.");
			}

			o = new SQLOperator(SQLContext, t.val);
		}

		/// <summary>
		/// The All initial value is overwritten in every branch that does not throw. After the
		/// quantifier, one token is consumed before the subselect and one after it. The final cast
		/// needs SQLExpressionCompWithSubQuery to derive from SQLExpressionCompWithSet.
		/// </summary>
		public void expressionCompWithSet(SQLExpressionItem e, SQLOperator o, out SQLExpressionItem ei)
		{
			SQLCompareWithSet cws = SQLCompareWithSet.All;

			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					cws = SQLCompareWithSet.All;
					break;
				case 1:
					Get();
					cws = SQLCompareWithSet.Some;
					break;
				case 2:
					Get();
					cws = SQLCompareWithSet.Any;
					break;
				default:
					throw new Exception("Inadmissible value.");
			}

			Get();

			ei = new SQLExpressionCompWithSubQuery(SQLContext, e, o);
			subSelectStatement(out ((SQLExpressionCompWithSubQuery)ei).SubQuery);

			Get();

			((SQLExpressionCompWithSet)ei).CompareType = cws;
		}

		/// <summary>
		/// Ten operator branches, each consuming one token. Nodes nest to the left just as in
		/// expressionAdd, so a * b / c becomes ((a * b) / c).
		/// </summary>
		public void expressionFactor(out SQLExpressionItem ei)
		{
			expressionUnary(out ei);

			while (GetWayNode().Data == 1)
			{
				SQLOperator o;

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
					case 9:
						Get();
						break;
					default:
						throw new Exception("Inadmissible value.");
				}

				o = new SQLOperator(SQLContext, t.val);

				ei = new SQLExpressionOperatorBinary(SQLContext, ei, o);
				expressionUnary(out ((SQLExpressionOperatorBinary)ei).RExpression);
			}
		}

		/// <summary>
		/// Case 0 reads one of three prefix tokens into an SQLExpressionOperatorPrefix and
		/// recurses, so repeated prefixes nest. The operand goes in LExpression through a cast to
		/// SQLExpressionExpressionItem.
		/// </summary>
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

					ei = new SQLExpressionOperatorPrefix(SQLContext, t.val);

					expressionUnary(out ((SQLExpressionExpressionItem)ei).LExpression);
					break;
				case 1:
					expressionTerm(out ei);
					break;
				default:
					throw new Exception("Inadmissible value.");
			}
		}
		#endregion
	}
}
