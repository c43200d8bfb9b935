/*
 * Recursive-descent parsing for DB2 SELECT statements, written as two parallel sets of methods on
 * the partial DB2Parser class. The methods ending in WayCalc walk the grammar with a WayPointList
 * named ends. They pass fixed token kinds to Expect and hand optional, repeated and alternative
 * parts to numbered Opt, Iter and Alt helpers, following the same order of parts as the matching
 * parse methods. The parse methods start at DB2 and selectStatement and descend through query
 * expressions, select lists, FROM sources, joins and trailing clauses, building AST nodes that are
 * all constructed with SQLContext. They branch on the token kind that GetWayNode().Data reports,
 * advance with Get, and read the text of the token just consumed from t.val. When no branch fits
 * the current kind, they throw an Exception with the message Inadmissible value.
 */
#pragma warning disable 1591

namespace CyviNix.SyveVio {
	using System;
	
	//
	// DB2 Universal Database grammar
	//

	internal partial class DB2Parser : BaseParser {
		/// <summary>
		/// Walks a select statement and then one optional part, in the same place where DB2
		/// optionally consumes EOF after the statement.
		/// </summary>
		public void DB2WayCalc(WayPointList ends) {
			selectStatementWayCalc(ends);
			Opt1(ends);
		}

		/// <summary>
		/// Follows the sequence that selectStatement parses: one optional part before the query
		/// expression and five after it. These counts match the optional WITH before the query and
		/// the ORDER BY, FOR, OPTIMIZE FOR, isolation and semicolon steps after it.
		/// </summary>
		public void selectStatementWayCalc(WayPointList ends) {
			Opt2(ends);
			queryExpressionWayCalc(ends);
			Opt3(ends);
			Opt4(ends);
			Opt5(ends);
			Opt6(ends);
			Opt7(ends);
		}

		/// <summary>
		/// WITH is expected first, then one required WITH item; the Iter call stands where
		/// withClause loops over further comma-separated items.
		/// </summary>
		public void withClauseWayCalc(WayPointList ends) {
			Expect(ends, (int)Tok.kWITH);
			withClauseItemWayCalc(ends);
			Iter1(ends);
		}

		/// <summary>
		/// A query expression is one subquery expression followed by a repeated part, in the
		/// position of the UNION, EXCEPT and MINUS loop in queryExpression.
		/// </summary>
		public void queryExpressionWayCalc(WayPointList ends) {
			subQueryExpressionWayCalc(ends);
			Iter2(ends);
		}

		/// <summary>
		/// ORDER and BY are both passed to Expect here, while orderByClause consumes the same two
		/// tokens with bare Get calls.
		/// </summary>
		public void orderByClauseWayCalc(WayPointList ends) {
			Expect(ends, (int)Tok.kORDER);
			Expect(ends, (int)Tok.kBY);
			orderByItemWayCalc(ends);
			Iter3(ends);
		}

		/// <summary>
		/// FOR and UPDATE are fixed tokens; the trailing optional part stands where forUpdateClause
		/// reads an optional OF column list.
		/// </summary>
		public void forUpdateClauseWayCalc(WayPointList ends) {
			Expect(ends, (int)Tok.kFOR);
			Expect(ends, (int)Tok.kUPDATE);
			Opt9(ends);
		}

		/// <summary>
		/// FOR, one alternative, then ONLY, in the same shape as forReadOnlyClause choosing between
		/// READ and FETCH before the final ONLY.
		/// </summary>
		public void forReadOnlyClauseWayCalc(WayPointList ends) {
			Expect(ends, (int)Tok.kFOR);
			Alt3(ends);
			Expect(ends, (int)Tok.kONLY);
		}

		/// <summary>
		/// The count must be a NUMBER token; the alternative after it stands where
		/// optimizeForClause accepts ROW or ROWS.
		/// </summary>
		public void optimizeForClauseWayCalc(WayPointList ends) {
			Expect(ends, (int)Tok.kOPTIMIZE);
			Expect(ends, (int)Tok.kFOR);
			Expect(ends, (int)Tok.NUMBER);
			Alt4(ends);
		}

		/// <summary>
		/// WITH, then an alternative in the place of the four isolation levels, then an optional
		/// part in the place of the USE branch of isolationClause.
		/// </summary>
		public void isolationClauseWayCalc(WayPointList ends) {
			Expect(ends, (int)Tok.kWITH);
			Alt5(ends);
			Opt10(ends);
		}

		/// <summary>
		/// An optional qualifier part comes before the final identifier, matching the column
		/// reference that dbColumn builds from one or more identifier parts.
		/// </summary>
		public void dbColumnWayCalc(WayPointList ends) {
			Opt11(ends);
			identifierWayCalc(ends);
		}

		/// <summary>
		/// A subselect is a query expression plus an optional part, in the position of the optional
		/// ORDER BY in subSelectStatement.
		/// </summary>
		public void subSelectStatementWayCalc(WayPointList ends) {
			queryExpressionWayCalc(ends);
			Opt15(ends);
		}

		/// <summary>
		/// VALUES is fixed, then one required row item and a repeated part for the rows that
		/// subValuesStatement reads after each comma.
		/// </summary>
		public void subValuesStatementWayCalc(WayPointList ends) {
			Expect(ends, (int)Tok.kVALUES);
			subValuesStatementItemWayCalc(ends);
			Iter5(ends);
		}

		/// <summary>
		/// A single alternative covers both row forms that subValuesStatementItem accepts: one
		/// expression or a parenthesized expression list.
		/// </summary>
		public void subValuesStatementItemWayCalc(WayPointList ends) {
			Alt8(ends);
		}

		/// <summary>
		/// Expressions start at the additive level here too, as expression does in the parse
		/// methods.
		/// </summary>
		public void expressionWayCalc(WayPointList ends) {
			expressionAddWayCalc(ends);
		}

		/// <summary>
		/// Name, an optional part for the column list, then AS and a subselect inside parentheses;
		/// these four fixed tokens tell which tokens the bare Get calls in withClauseItem consume.
		/// </summary>
		public void withClauseItemWayCalc(WayPointList ends) {
			identifierWayCalc(ends);
			Opt16(ends);
			Expect(ends, (int)Tok.kAS);
			Expect(ends, (int)Tok.OP_PAR);
			subSelectStatementWayCalc(ends);
			Expect(ends, (int)Tok.CL_PAR);
		}

		public void aliasExpressionListWayCalc(WayPointList ends) {
			aliasExpressionWayCalc(ends);
			Iter7(ends);
		}

		public void aliasExpressionWayCalc(WayPointList ends) {
			identifierWayCalc(ends);
		}

		/// <summary>
		/// One alternative stands for the three-way choice in identifier between plain, delimited
		/// and keyword identifiers.
		/// </summary>
		public void identifierWayCalc(WayPointList ends) {
			Alt9(ends);
		}

		/// <summary>
		/// An expression followed by two optional parts, in the places of the ASC/DESC choice and
		/// the NULLS FIRST/LAST choice in orderByItem.
		/// </summary>
		public void orderByItemWayCalc(WayPointList ends) {
			expressionWayCalc(ends);
			Opt17(ends);
			Opt18(ends);
		}

		/// <summary>
		/// One alternative stands for the choice in subQueryExpression between a SELECT and a
		/// parenthesized query expression.
		/// </summary>
		public void subQueryExpressionWayCalc(WayPointList ends) {
			Alt12(ends);
		}

		/// <summary>
		/// The select and FROM parts are required, and the four optional parts follow in the same
		/// order as WHERE, GROUP BY, HAVING and FETCH FIRST in querySpecification.
		/// </summary>
		public void querySpecificationWayCalc(WayPointList ends) {
			selectClauseWayCalc(ends);
			fromClauseWayCalc(ends);
			Opt19(ends);
			Opt20(ends);
			Opt21(ends);
			Opt22(ends);
		}

		/// <summary>
		/// SELECT, then an alternative in the place of the select mode, then the select list.
		/// </summary>
		public void selectClauseWayCalc(WayPointList ends) {
			Expect(ends, (int)Tok.kSELECT);
			Alt13(ends);
			selectListWayCalc(ends);
		}

		/// <summary>
		/// FROM is fixed and the table source is optional, consistent with fromClause leaving the
		/// source list empty when no source starts.
		/// </summary>
		public void fromClauseWayCalc(WayPointList ends) {
			Expect(ends, (int)Tok.kFROM);
			Opt23(ends);
		}

		/// <summary>
		/// An AND-level term followed by a repeated part, in the position of the OR loop in
		/// expressionLogical.
		/// </summary>
		public void expressionLogicalWayCalc(WayPointList ends) {
			expressionAndWayCalc(ends);
			Iter8(ends);
		}

		/// <summary>
		/// GROUP and BY are fixed tokens, then one required expression and a repeat for the
		/// comma-separated rest.
		/// </summary>
		public void groupByListWayCalc(WayPointList ends) {
			Expect(ends, (int)Tok.kGROUP);
			Expect(ends, (int)Tok.kBY);
			expressionWayCalc(ends);
			Iter9(ends);
		}

		/// <summary>
		/// FETCH and FIRST are fixed, then two alternatives for the count-or-ROW choice and the
		/// ROW-or-ROWS choice, then ONLY.
		/// </summary>
		public void fetchFirstClauseWayCalc(WayPointList ends) {
			Expect(ends, (int)Tok.kFETCH);
			Expect(ends, (int)Tok.kFIRST);
			Alt14(ends);
			Alt15(ends);
			Expect(ends, (int)Tok.kONLY);
		}

		/// <summary>
		/// The whole select list is optional here, matching selectList returning an empty list when
		/// no item can start.
		/// </summary>
		public void selectListWayCalc(WayPointList ends) {
			Opt24(ends);
		}

		public void selectItemWayCalc(WayPointList ends) {
			Alt16(ends);
		}

		/// <summary>
		/// An optional qualifier before the final identifier, as for column references.
		/// </summary>
		public void dbObjectWayCalc(WayPointList ends) {
			Opt27(ends);
			identifierWayCalc(ends);
		}

		/// <summary>
		/// One source followed by a repeat, in the position of the join loop in tableSource.
		/// </summary>
		public void tableSourceWayCalc(WayPointList ends) {
			subTableSourceWayCalc(ends);
			Iter11(ends);
		}

		public void subTableSourceWayCalc(WayPointList ends) {
			Alt18(ends);
		}

		public void joinedTableWayCalc(WayPointList ends) {
			Alt21(ends);
		}

		/// <summary>
		/// IF, NOT and FOUND are fixed tokens, followed by one required condition value and a
		/// repeated part for further values.
		/// </summary>
		public void continueHandlerWayCalc(WayPointList ends) {
			Expect(ends, (int)Tok.kIF);
			Expect(ends, (int)Tok.kNOT);
			Expect(ends, (int)Tok.kFOUND);
			specificConditionValueWayCalc(ends);
			Iter13(ends);
		}

		public void aliasObjectWayCalc(WayPointList ends) {
			Opt42(ends);
			identifierWayCalc(ends);
		}

		/// <summary>
		/// The parameter list is entirely optional, so a function source may have no parameters.
		/// </summary>
		public void functionParametersListWayCalc(WayPointList ends) {
			Opt43(ends);
		}

		/// <summary>
		/// TABLESAMPLE, one alternative, and then a parenthesized expression, followed by an
		/// optional trailing part.
		/// </summary>
		public void tableSampleClauseWayCalc(WayPointList ends) {
			Expect(ends, (int)Tok.kTABLESAMPLE);
			Alt25(ends);
			Expect(ends, (int)Tok.OP_PAR);
			expressionWayCalc(ends);
			Expect(ends, (int)Tok.CL_PAR);
			Opt44(ends);
		}

		/// <summary>
		/// SQLSTATE and VALUE are fixed tokens, with optional parts on both sides of the required
		/// string literal.
		/// </summary>
		public void specificConditionValueWayCalc(WayPointList ends) {
			Expect(ends, (int)Tok.kSQLSTATE);
			Expect(ends, (int)Tok.kVALUE);
			Opt45(ends);
			stringLiteralWayCalc(ends);
			Opt46(ends);
		}

		/// <summary>
		/// A string literal is exactly one STRING token.
		/// </summary>
		public void stringLiteralWayCalc(WayPointList ends) {
			Expect(ends, (int)Tok.STRING);
		}

		public void expressionsListWayCalc(WayPointList ends) {
			expressionWayCalc(ends);
			Iter16(ends);
		}

		/// <summary>
		/// Precedence is layered by nesting: logical over AND, AND over NOT, and each level repeats
		/// its own operator part after its operand.
		/// </summary>
		public void expressionAndWayCalc(WayPointList ends) {
			expressionNotWayCalc(ends);
			Iter17(ends);
		}

		public void expressionNotWayCalc(WayPointList ends) {
			Alt26(ends);
		}

		public void expressionLogicalTermWayCalc(WayPointList ends) {
			Alt27(ends);
		}

		public void comparisonOperatorWayCalc(WayPointList ends) {
			Alt33(ends);
		}

		public void expressionCompWithSetWayCalc(WayPointList ends) {
			Alt34(ends);
			Expect(ends, (int)Tok.OP_PAR);
			subSelectStatementWayCalc(ends);
			Expect(ends, (int)Tok.CL_PAR);
		}

		/// <summary>
		/// The arithmetic chain runs expression, add, factor and unary, with each level calling the
		/// next tighter one for its operands.
		/// </summary>
		public void expressionAddWayCalc(WayPointList ends) {
			expressionFactorWayCalc(ends);
			Iter18(ends);
		}

		public void expressionFactorWayCalc(WayPointList ends) {
			expressionUnaryWayCalc(ends);
			Iter19(ends);
		}

		public void expressionUnaryWayCalc(WayPointList ends) {
			Alt38(ends);
		}

		public void expressionDurationWayCalc(WayPointList ends) {
			expressionTermWayCalc(ends);
			Opt52(ends);
		}

		public void expressionTermWayCalc(WayPointList ends) {
			Alt41(ends);
		}

		public void constantWayCalc(WayPointList ends) {
			Alt44(ends);
		}

		/// <summary>
		/// A function name alternative, then a parenthesized alternative for the argument forms.
		/// </summary>
		public void SQLFunctionWayCalc(WayPointList ends) {
			Alt46(ends);
			Expect(ends, (int)Tok.OP_PAR);
			Alt47(ends);
			Expect(ends, (int)Tok.CL_PAR);
		}

		/// <summary>
		/// An analytic expression is a full SQL function call followed by OVER and a parenthesized
		/// pair of optional parts.
		/// </summary>
		public void analyticExpressionWayCalc(WayPointList ends) {
			SQLFunctionWayCalc(ends);
			Expect(ends, (int)Tok.kOVER);
			Expect(ends, (int)Tok.OP_PAR);
			Opt55(ends);
			Opt56(ends);
			Expect(ends, (int)Tok.CL_PAR);
		}

		/// <summary>
		/// CASE, one alternative for the branch form, an optional part, then END.
		/// </summary>
		public void caseFunctionWayCalc(WayPointList ends) {
			Expect(ends, (int)Tok.kCASE);
			Alt49(ends);
			Opt57(ends);
			Expect(ends, (int)Tok.kEND);
		}

		/// <summary>
		/// CAST, an opening parenthesis, an expression, AS, a type and a closing parenthesis, all
		/// in that fixed order.
		/// </summary>
		public void castFunctionWayCalc(WayPointList ends) {
			Expect(ends, (int)Tok.kCAST);
			Expect(ends, (int)Tok.OP_PAR);
			expressionWayCalc(ends);
			Expect(ends, (int)Tok.kAS);
			SQLTypeWayCalc(ends);
			Expect(ends, (int)Tok.CL_PAR);
		}

		public void extractExpressionWayCalc(WayPointList ends) {
			Expect(ends, (int)Tok.kEXTRACT);
			Expect(ends, (int)Tok.OP_PAR);
			extractFieldWayCalc(ends);
			Expect(ends, (int)Tok.kFROM);
			expressionWayCalc(ends);
			Expect(ends, (int)Tok.CL_PAR);
		}

		/// <summary>
		/// The start position follows a fixed FROM; the optional part before the closing
		/// parenthesis stands for any further argument.
		/// </summary>
		public void substringFunctionWayCalc(WayPointList ends) {
			Expect(ends, (int)Tok.kSUBSTRING);
			Expect(ends, (int)Tok.OP_PAR);
			expressionWayCalc(ends);
			Expect(ends, (int)Tok.kFROM);
			expressionWayCalc(ends);
			Opt58(ends);
			Expect(ends, (int)Tok.CL_PAR);
		}

		public void positionFunctionWayCalc(WayPointList ends) {
			Expect(ends, (int)Tok.kPOSITION);
			Expect(ends, (int)Tok.OP_PAR);
			expressionWayCalc(ends);
			Alt50(ends);
			Expect(ends, (int)Tok.CL_PAR);
		}

		/// <summary>
		/// After TRIM and the opening parenthesis come an alternative and an optional part, and
		/// then a fixed FROM before the trimmed expression.
		/// </summary>
		public void trimFunctionWayCalc(WayPointList ends) {
			Expect(ends, (int)Tok.kTRIM);
			Expect(ends, (int)Tok.OP_PAR);
			Alt51(ends);
			Opt60(ends);
			Expect(ends, (int)Tok.kFROM);
			expressionWayCalc(ends);
			Expect(ends, (int)Tok.CL_PAR);
		}

		public void unitsSpecificationWayCalc(WayPointList ends) {
			Alt52(ends);
		}

		public void extractFieldWayCalc(WayPointList ends) {
			Alt53(ends);
		}

		public void datetimeFieldWayCalc(WayPointList ends) {
			Alt54(ends);
		}

		public void timeZoneFieldWayCalc(WayPointList ends) {
			Alt55(ends);
		}

		public void nonSecondDatetimeFieldWayCalc(WayPointList ends) {
			Alt56(ends);
		}

		public void SQLTypeUserWayCalc(WayPointList ends) {
			qualifiedNameWayCalc(ends);
		}

		/// <summary>
		/// The repeated part comes before the final identifier, so the last name part is always
		/// read last.
		/// </summary>
		public void qualifiedNameWayCalc(WayPointList ends) {
			Iter24(ends);
			identifierWayCalc(ends);
		}

		public void SQLTypeWayCalc(WayPointList ends) {
			Alt57(ends);
		}

		public void startFieldWayCalc(WayPointList ends) {
			nonSecondDatetimeFieldWayCalc(ends);
			Opt71(ends);
		}

		public void endFieldWayCalc(WayPointList ends) {
			Alt68(ends);
		}

		public void singleDatetimeFieldWayCalc(WayPointList ends) {
			Alt69(ends);
		}

		public void builtInFunctionNameWayCalc(WayPointList ends) {
			Alt70(ends);
		}

		public void keywordAsIdentifierWayCalc(WayPointList ends) {
			Alt71(ends);
		}

		/// <summary>
		/// Parses one select statement, then consumes EOF only if GetWayNode reports it; any other
		/// token kind after the statement is left unconsumed.
		/// </summary>
		public void DB2() {
			SQLSelectStatement stmt;
			selectStatement(out stmt);
			if (GetWayNode().Data==(int)Tok.EOF) Get();
		}

		/// <summary>
		/// The statement node is created before any token is read, so that the optional clauses can
		/// write straight into its fields and into its DB2 extender. The cast requires the node's
		/// Extender to be a DB2SQLSelectStatementExtender.
		/// </summary>
		public void selectStatement(out SQLSelectStatement stmt) {
			stmt = new SQLSelectStatement(SQLContext);
			DB2SQLSelectStatementExtender extender = ((DB2SQLSelectStatementExtender)(stmt.Extender));
			// A leading WITH is read as a WITH clause. The later kWITH test after the query reads
			// an isolation clause instead, so the position of WITH decides its meaning.
			if (GetWayNode().Data==(int)Tok.kWITH) {
				withClause(out stmt.WithClause);
			}
			// The statement itself is passed as the list that receives the subquery expressions
			// joined by set operators.
			queryExpression(stmt);
			if (GetWayNode().Data==(int)Tok.kORDER) {
				orderByClause(out stmt.OrderBy);
			}
			// Once FOR is seen, the reported kind picks the clause: kUPDATE leads to
			// forUpdateClause, kREAD or kFETCH leads to forReadOnlyClause, and anything else
			// throws. Both clauses are stored in the same ForClause field.
			if (GetWayNode().Data==(int)Tok.kFOR) {
				switch (GetWayNode().Data) {
				case (int)Tok.kUPDATE:
					forUpdateClause(out extender.ForClause);
					break;
				case (int)Tok.kREAD: case (int)Tok.kFETCH:
					forReadOnlyClause(out extender.ForClause);
					break;
				default: throw new System.Exception("Inadmissible value.");
				}
			}
			if (GetWayNode().Data==(int)Tok.kOPTIMIZE) {
				optimizeForClause(out extender.OptimizeForClause);
			}
			if (GetWayNode().Data==(int)Tok.kWITH) {
				isolationClause(out extender.IsolationClause);
			}
			// A trailing semicolon is optional and is consumed here, so that it is not left in
			// front of the EOF check in DB2.
			if (GetWayNode().Data==(int)Tok.SC) Get();
		}

		/// <summary>
		/// Get consumes WITH. At least one item is required, and further items follow each comma,
		/// added in source order.
		/// </summary>
		public void withClause(out SQLWithClause wc) {
			wc = new SQLWithClause(SQLContext); 
			Get();
			SQLWithClauseItem wit;
			withClauseItem(out wit);
			wc.Add(wit); 
			while (GetWayNode().Data==(int)Tok.COMMA) {
				Get();
				withClauseItem(out wit);
				wc.Add(wit); 
			}
		}

		/// <summary>
		/// The list passed in receives every subquery in order; the first has no operator set, and
		/// each later one records the operator before it. For A UNION ALL B EXCEPT C, the list gets
		/// A, then B with the UNION token text and All true, then C with the EXCEPT text and All
		/// false.
		/// </summary>
		public void queryExpression(SQLSubQueryExpressions QueryExpressions) {
			SQLSubQueryExpression subExpr;
			subQueryExpression(out subExpr);
			if (subExpr != null)
				QueryExpressions.Add(subExpr);
			while (GetWayNode().Data==(int)Tok.kUNION || GetWayNode().Data==(int)Tok.kEXCEPT || GetWayNode().Data==(int)Tok.kMINUS) {
			 // Each case only consumes the keyword; which keyword it was is read back from t.val
			 // below.
			 switch (GetWayNode().Data) {
			 case (int)Tok.kUNION:
			 	Get();
			 	break;
			 case (int)Tok.kEXCEPT:
			 	Get();
			 	break;
			 case (int)Tok.kMINUS:
			 	Get();
			 	break;
			default: throw new System.Exception("Inadmissible value.");
			}
			 // The operator text must be captured before the optional ALL is consumed, because the
			 // next Get makes t the ALL token.
			 string oper = t.val; bool all = false; 
			 if (GetWayNode().Data==(int)Tok.kALL) {
			 	Get();
			 	all = true; 
			 }
			 subQueryExpression(out subExpr);
			 if (subExpr != null) { 
				 QueryExpressions.Add(subExpr); 
				 subExpr.UnionOperator = oper; 
				 subExpr.All = all; 
			 } 
			}
		}

		/// <summary>
		/// The two Get calls consume ORDER and BY; the callers enter only after kORDER was
		/// reported. At least one item is parsed, and another follows each comma.
		/// </summary>
		public void orderByClause(out SQLOrderByClause ob) {
			ob = new SQLOrderByClause(SQLContext); 
			Get();
			Get();
			SQLOrderByItem obi;
			orderByItem(out obi);
			ob.Add(obi); 
			while (GetWayNode().Data==(int)Tok.COMMA) {
				Get();
				orderByItem(out obi);
				ob.Add(obi); 
			}
		}

		/// <summary>
		/// FOR and UPDATE are consumed by the two Get calls, and without OF the clause holds no
		/// columns. Each column after OF is added through a cast to DB2SQLForUpdateClause, because
		/// the out parameter is typed AstNode.
		/// </summary>
		public void forUpdateClause(out AstNode u) {
			u = new DB2SQLForUpdateClause(SQLContext); 
			Get();
			Get();
			if (GetWayNode().Data==(int)Tok.kOF) {
				Get();
				SQLObjectColumn c;
				dbColumn(out c);
				((DB2SQLForUpdateClause)(u)).Add(c); 
				while (GetWayNode().Data==(int)Tok.COMMA) {
					Get();
					dbColumn(out c);
					((DB2SQLForUpdateClause)(u)).Add(c); 
				}
			}
		}

		/// <summary>
		/// The first Get consumes FOR. READ yields a read-only node and FETCH yields a fetch-only
		/// node, and the final Get consumes ONLY. Any other kind throws before r is assigned.
		/// </summary>
		public void forReadOnlyClause(out AstNode r) {
			Get();
			switch (GetWayNode().Data) {
			case (int)Tok.kREAD:
				Get();
				r = new DB2SQLForReadOnlyClause(SQLContext); 
				break;
			case (int)Tok.kFETCH:
				Get();
				r = new DB2SQLForFetchOnlyClause(SQLContext); 
				break;
			default: throw new System.Exception("Inadmissible value.");
			}
			Get();
		}

		/// <summary>
		/// The three Get calls consume OPTIMIZE, FOR and the count, so t.val holds the count's text
		/// when the AstTokenNumber is built; for OPTIMIZE FOR 20 ROWS, Count is built from 20.
		/// </summary>
		public void optimizeForClause(out DB2SQLOptimizeForClause o) {
			Get();
			Get();
			Get();
			o = new DB2SQLOptimizeForClause(SQLContext); 
			o.Count = new AstTokenNumber(SQLContext, t.val); 
			// ROW and ROWS are accepted alike, and nothing records which one was written.
			switch (GetWayNode().Data) {
			case (int)Tok.kROW:
				Get();
				break;
			case (int)Tok.kROWS:
				Get();
				break;
			default: throw new System.Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// After WITH, one of four isolation kinds is required. It is stored as a keyword node with
		/// the fixed text RR, RS, CS or UR, whatever the source spelling.
		/// </summary>
		public void isolationClause(out DB2SQLIsolationClause ic) {
			ic = new DB2SQLIsolationClause(SQLContext); 
			Get();
			switch (GetWayNode().Data) {
			case (int)Tok.kRR:
				Get();
				ic.IsolationType = new AstTokenKeyword(SQLContext, "RR"); 
				break;
			case (int)Tok.kRS:
				Get();
				ic.IsolationType = new AstTokenKeyword(SQLContext, "RS"); 
				break;
			case (int)Tok.kCS:
				Get();
				ic.IsolationType = new AstTokenKeyword(SQLContext, "CS"); 
				break;
			case (int)Tok.kUR:
				Get();
				ic.IsolationType = new AstTokenKeyword(SQLContext, "UR"); 
				break;
			default: throw new System.Exception("Inadmissible value.");
			}
			// LockType is cleared explicitly, so a clause without USE carries no lock type.
			ic.LockType = null; 
			// USE and the two tokens after it are consumed without being stored. SHARE, UPDATE or
			// EXCLUSIVE then picks the lock keyword, and a final Get consumes one more token.
			if (GetWayNode().Data==(int)Tok.kUSE) {
				Get();
				Get();
				Get();
				switch (GetWayNode().Data) {
				case (int)Tok.kSHARE:
					Get();
					ic.LockType = new AstTokenKeyword(SQLContext, "Share"); 
					break;
				case (int)Tok.kUPDATE:
					Get();
					ic.LockType = new AstTokenKeyword(SQLContext, "Update"); 
					break;
				case (int)Tok.kEXCLUSIVE:
					Get();
					ic.LockType = new AstTokenKeyword(SQLContext, "Exclusive"); 
					break;
				default: throw new System.Exception("Inadmissible value.");
				}
				Get();
			}
		}

		/// <summary>
		/// Builds a column reference from one to four identifier parts. Each part is passed to
		/// Insert with index 0 rather than appended, and a Get between parts consumes the
		/// separator.
		/// </summary>
		public void dbColumn(out SQLObjectColumn c) {
			c = new SQLObjectColumn(SQLContext); 
			AstTokenIdentifier id;
			// Each passed kDOT test adds one more leading part, so the deepest path reads four
			// identifiers.
			if (GetWayNode().Data==(int)Tok.DOT) {
				if (GetWayNode().Data==(int)Tok.DOT) {
					if (GetWayNode().Data==(int)Tok.DOT) {
						if (GetWayNode().Data==(int)Tok.DOT) {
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
					// At this depth, the step after the identifier accepts only the ANY_IDENTIFIER
					// or kALL kinds; any other kind throws.
					switch (GetWayNode().Data) {
					case (int)Tok.ANY_IDENTIFIER:
						Get();
						break;
					case (int)Tok.kALL:
						Get();
						break;
					default: throw new System.Exception("Inadmissible value.");
					}
				}
				identifier(out id);
				c.Insert(0, id); 
				Get();
			}
			// The final identifier is read on every path, including when the first kDOT test
			// fails.
			identifier(out id);
			c.Insert(0, id); 
		}

		/// <summary>
		/// A subselect is a query expression plus an optional ORDER BY; WITH items and LATERAL or
		/// TABLE sources parse their inner query this way.
		/// </summary>
		public void subSelectStatement(out SQLSubSelectStatement stmt) {
			stmt = new SQLSubSelectStatement(SQLContext); 
			queryExpression(stmt);
			if (GetWayNode().Data==(int)Tok.kORDER) {
				orderByClause(out stmt.OrderBy);
			}
		}

		/// <summary>
		/// Get consumes one token before the first row. At least one row item is read, and each
		/// later one follows a consumed comma.
		/// </summary>
		public void subValuesStatement(out AstNodeWithList il) {
			il = new AstNodeWithList(SQLContext); 
			Get();
			il.AK("Values"); il.ASp(); 
			AstNodeWithList item;
			subValuesStatementItem(out item);
			il.Add(item); 
			while (GetWayNode().Data==(int)Tok.COMMA) {
				Get();
				subValuesStatementItem(out item);
				il.ASy(","); il.ASp(); 
				il.Add(item); 
			}
		}

		/// <summary>
		/// One VALUES row is either a single expression or a parenthesized comma list of
		/// expressions. The long case list holds the kinds that can start an expression here, and
		/// any kind outside it other than an opening parenthesis throws.
		/// </summary>
		public void subValuesStatementItem(out AstNodeWithList il) {
			il = new AstNodeWithList(SQLContext); 
			SQLExpressionItem ei;
			switch (GetWayNode().Data) {
			case (int)Tok.kDEFAULT: case (int)Tok.kNULL: case (int)Tok.MINUS: case (int)Tok.ABS_PARAM: case (int)Tok.INTNUM: case (int)Tok.NUMBER: case (int)Tok.STRING:
			case (int)Tok.HOST_VARIABLE: case (int)Tok.DELIMITED_IDENTIFIER: case (int)Tok.ANY_IDENTIFIER: case (int)Tok.kABS: case (int)Tok.kABSVAL: case (int)Tok.kAVG: case (int)Tok.kCASE:
			case (int)Tok.kCAST: case (int)Tok.kCEILING: case (int)Tok.kCHAR: case (int)Tok.kCHR: case (int)Tok.kCONCAT: case (int)Tok.kCOUNT: case (int)Tok.kCOUNT_BIG: case (int)Tok.kDATE:
			case (int)Tok.kDAY: case (int)Tok.kDAYOFWEEK: case (int)Tok.kDAYOFWEEK_ISO: case (int)Tok.kDAYOFYEAR: case (int)Tok.kDAYS: case (int)Tok.kEXTRACT: case (int)Tok.kFIRST_DAY: case (int)Tok.kFLOOR:
			case (int)Tok.kGETHINT: case (int)Tok.kHOUR: case (int)Tok.kIFNULL: case (int)Tok.kINSERT: case (int)Tok.kINT: case (int)Tok.kJULIAN_DAY: case (int)Tok.kLAST_DAY: case (int)Tok.kLCASE:
			case (int)Tok.kLEFT: case (int)Tok.kLENGTH: case (int)Tok.kLOCATE: case (int)Tok.kLOCATE_IN_STRING: case (int)Tok.kLOG10: case (int)Tok.kLOWER: case (int)Tok.kLTRIM: case (int)Tok.kMAX:
			case (int)Tok.kMICROSECOND: case (int)Tok.kMIDNIGHT_SECONDS: case (int)Tok.kMIN: case (int)Tok.kMINUTE: case (int)Tok.kMOD: case (int)Tok.kMONTH: case (int)Tok.kNULLIF: case (int)Tok.kNVL:
			case (int)Tok.kPOSITION: case (int)Tok.kPOSSTR: case (int)Tok.kPOWER: case (int)Tok.kQUARTER: case (int)Tok.kRADIANS: case (int)Tok.kRAISE_ERROR: case (int)Tok.kRAND: case (int)Tok.kRCASE:
			case (int)Tok.kREPEAT: case (int)Tok.kREPLACE: case (int)Tok.kRIGHT: case (int)Tok.kROUND: case (int)Tok.kRTRIM: case (int)Tok.kSECOND: case (int)Tok.kSIGN: case (int)Tok.kSIN:
			case (int)Tok.kSMALLINT: case (int)Tok.kSQRT: case (int)Tok.kSTRIP: case (int)Tok.kSUBSTRING: case (int)Tok.kSUM: case (int)Tok.kTIME: case (int)Tok.kTIMESTAMP: case (int)Tok.kTIMESTAMP_ISO:
			case (int)Tok.kTIMESTAMPDIFF: case (int)Tok.kTRANSLATE: case (int)Tok.kTRIM: case (int)Tok.kTRUNC: case (int)Tok.kTRUNC_TIMESTAMP: case (int)Tok.kUCASE: case (int)Tok.kUPPER: case (int)Tok.kVALUE:
			case (int)Tok.kWEEK: case (int)Tok.kWEEK_ISO: case (int)Tok.kYEAR:
				expression(out ei);
				il.Add(ei); 
				break;
			// Get consumes the opening parenthesis, and after the last expression the Get below
			// consumes the closing one.
			case (int)Tok.OP_PAR:
				Get();
				expression(out ei);
				il.ASy("("); il.Add(ei); 
				while (GetWayNode().Data==(int)Tok.COMMA) {
					Get();
					expression(out ei);
					il.ASy(","); il.ASp(); il.Add(ei); 
				}
				Get();
				il.ASy(")"); 
				break;
			default: throw new System.Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// Expressions enter the precedence chain at the additive level; OR and AND conditions are
		/// reached only through expressionLogical.
		/// </summary>
		public void expression(out SQLExpressionItem ei) {
			expressionAdd(out ei);
		}

		/// <summary>
		/// By the fixed tokens in withClauseItemWayCalc, the two Get calls before the subselect
		/// consume AS and the opening parenthesis, and the Get after it consumes the closing
		/// parenthesis.
		/// </summary>
		public void withClauseItem(out SQLWithClauseItem wi) {
			wi = new SQLWithClauseItem(SQLContext);
			identifier(out wi.Name);
			// The Get calls around aliasExpressionList consume the parentheses of the optional
			// column name list.
			if (GetWayNode().Data==(int)Tok.OP_PAR) {
				Get();
				aliasExpressionList(out wi.ColumnNamesList);
				Get();
			}
			Get();
			Get();
			subSelectStatement(out wi.SubQuery);
			Get();
		}

		/// <summary>
		/// At least one alias is required, and a fresh SQLAliasExpression is created for each name,
		/// so the list entries are distinct objects.
		/// </summary>
		public void aliasExpressionList(out AstAliasExpressionsList ael) {
			ael = new AstAliasExpressionsList(SQLContext);
			SQLAliasExpression alias = new SQLAliasExpression(SQLContext);
			aliasExpression(alias);
			ael.Add(alias);
			while (GetWayNode().Data==(int)Tok.COMMA) {
				Get();
				alias = new SQLAliasExpression(SQLContext);
				aliasExpression(alias);
				ael.Add(alias);
			}
		}

		/// <summary>
		/// The caller supplies the alias object, so selectItem can pass subclasses such as
		/// SQLAliasExpressionAlias or SQLAliasEqualsExpression; only Alias is filled here.
		/// </summary>
		public void aliasExpression(SQLAliasExpression a) {
			AstTokenIdentifier id;
			identifier(out id);
			a.Alias = id; 
		}

		/// <summary>
		/// Accepts plain identifiers, delimited identifiers and a fixed list of function-name
		/// keywords; any other kind throws.
		/// </summary>
		public void identifier(out AstTokenIdentifier id) {
			switch (GetWayNode().Data) {
			case (int)Tok.ANY_IDENTIFIER:
				Get();
				id = new AstTokenIdentifier(SQLContext, t.val, false); 
				break;
			case (int)Tok.DELIMITED_IDENTIFIER:
				Get();
				// The first and last characters are cut off and the identifier is flagged as
				// delimited; a token text of seven characters gives Substring(1, 5), the five
				// characters between them.
				id = new AstTokenIdentifier(SQLContext, t.val.Substring(1,t.val.Length-2), true); 
				break;
			case (int)Tok.kABS: case (int)Tok.kABSVAL: case (int)Tok.kAVG: case (int)Tok.kCASE: case (int)Tok.kCAST: case (int)Tok.kCEILING: case (int)Tok.kCHAR: case (int)Tok.kCHR:
			case (int)Tok.kCONCAT: case (int)Tok.kCOUNT: case (int)Tok.kCOUNT_BIG: case (int)Tok.kDATE: case (int)Tok.kDAY: case (int)Tok.kDAYOFWEEK: case (int)Tok.kDAYOFWEEK_ISO: case (int)Tok.kDAYOFYEAR:
			case (int)Tok.kDAYS: case (int)Tok.kEXTRACT: case (int)Tok.kFIRST_DAY: case (int)Tok.kFLOOR: case (int)Tok.kGETHINT: case (int)Tok.kHOUR: case (int)Tok.kIFNULL: case (int)Tok.kINSERT:
			case (int)Tok.kINT: case (int)Tok.kJULIAN_DAY: case (int)Tok.kLAST_DAY: case (int)Tok.kLCASE: case (int)Tok.kLEFT: case (int)Tok.kLENGTH: case (int)Tok.kLOCATE: case (int)Tok.kLOCATE_IN_STRING:
			case (int)Tok.kLOG10: case (int)Tok.kLOWER: case (int)Tok.kLTRIM: case (int)Tok.kMAX: case (int)Tok.kMICROSECOND: case (int)Tok.kMIDNIGHT_SECONDS: case (int)Tok.kMIN: case (int)Tok.kMINUTE:
			case (int)Tok.kMOD: case (int)Tok.kMONTH: case (int)Tok.kNULLIF: case (int)Tok.kNVL: case (int)Tok.kPOSITION: case (int)Tok.kPOSSTR: case (int)Tok.kPOWER: case (int)Tok.kQUARTER:
			case (int)Tok.kRADIANS: case (int)Tok.kRAISE_ERROR: case (int)Tok.kRAND: case (int)Tok.kRCASE: case (int)Tok.kREPEAT: case (int)Tok.kREPLACE: case (int)Tok.kRIGHT: case (int)Tok.kROUND:
			case (int)Tok.kRTRIM: case (int)Tok.kSECOND: case (int)Tok.kSIGN: case (int)Tok.kSIN: case (int)Tok.kSMALLINT: case (int)Tok.kSQRT: case (int)Tok.kSTRIP: case (int)Tok.kSUBSTRING:
			case (int)Tok.kSUM: case (int)Tok.kTIME: case (int)Tok.kTIMESTAMP: case (int)Tok.kTIMESTAMP_ISO: case (int)Tok.kTIMESTAMPDIFF: case (int)Tok.kTRANSLATE: case (int)Tok.kTRIM: case (int)Tok.kTRUNC:
			case (int)Tok.kTRUNC_TIMESTAMP: case (int)Tok.kUCASE: case (int)Tok.kUPPER: case (int)Tok.kVALUE: case (int)Tok.kWEEK: case (int)Tok.kWEEK_ISO: case (int)Tok.kYEAR:
				// Keyword kinds are handled by keywordAsIdentifier, after which the text is taken
				// from t.val with the delimited flag false.
				keywordAsIdentifier();
				id = new AstTokenIdentifier(SQLContext, t.val, false); 
				break;
			default: throw new System.Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// ASC leaves Sort as it was after construction, and only DESC sets it. NULLS must be
		/// followed by FIRST or LAST, or the parse throws.
		/// </summary>
		public void orderByItem(out SQLOrderByItem obi) {
			obi = new SQLOrderByItem(SQLContext); 
			expression(out obi.Expression);
			if (GetWayNode().Data==(int)Tok.kASC || GetWayNode().Data==(int)Tok.kDESC) {
				switch (GetWayNode().Data) {
				case (int)Tok.kASC:
					Get();
					break;
				case (int)Tok.kDESC:
					Get();
					obi.Sort = SQLOrderByOrders.Desc; 
					break;
				default: throw new System.Exception("Inadmissible value.");
				}
			}
			if (GetWayNode().Data==(int)Tok.kNULLS) {
				Get();
				switch (GetWayNode().Data) {
				case (int)Tok.kFIRST:
					Get();
					obi.NullOrdering = SQLOrderByNullOrdering.NullsFirst; 
					break;
				case (int)Tok.kLAST:
					Get();
					obi.NullOrdering = SQLOrderByNullOrdering.NullsLast; 
					break;
				default: throw new System.Exception("Inadmissible value.");
				}
			}
		}

		/// <summary>
		/// A SELECT leads to a query specification. An opening parenthesis leads to a nested
		/// SQLSubQueryExpressions, filled by a recursive queryExpression call, and the final Get
		/// consumes the closing parenthesis. Any other kind throws.
		/// </summary>
		public void subQueryExpression(out SQLSubQueryExpression subExpr) {
			subExpr = null; 
			switch (GetWayNode().Data) {
			case (int)Tok.kSELECT:
				querySpecification(out subExpr);
				break;
			case (int)Tok.OP_PAR:
				Get();
				subExpr = new SQLSubQueryExpressions(SQLContext); 
				queryExpression((SQLSubQueryExpressions)subExpr);
				Get();
				break;
			default: throw new System.Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// The FROM clause is parsed unconditionally after the select clause, while WHERE, GROUP
		/// BY, HAVING and FETCH FIRST are optional and are checked only in that order. For example,
		/// a HAVING written before GROUP BY is parsed, and GROUP BY is then left unread here.
		/// </summary>
		public void querySpecification(out SQLSubQueryExpression subExpr) {
			subExpr = new SQLSubQuerySelectExpression(SQLContext);
			// FETCH FIRST is stored on the DB2 extender rather than on the select node itself; the
			// cast requires the extender to be of that type.
			DB2SubQuerySelectExpressionExtender ext = ((DB2SubQuerySelectExpressionExtender)(subExpr.Extender));
			selectClause((SQLSubQuerySelectExpression)subExpr);
			fromClause(out ((SQLSubQuerySelectExpression)subExpr).From);
			if (GetWayNode().Data==(int)Tok.kWHERE) {
				// Get consumes WHERE, and the condition is parsed at the logical level, so OR and
				// AND are allowed.
				Get();
				expressionLogical(out ((SQLSubQuerySelectExpression)subExpr).Where);
			}
			if (GetWayNode().Data==(int)Tok.kGROUP) {
				groupByList(out ((SQLSubQuerySelectExpression)subExpr).GroupBy);
			}
			if (GetWayNode().Data==(int)Tok.kHAVING) {
				Get();
				expressionLogical(out ((SQLSubQuerySelectExpression)subExpr).Having);
			}
			if (GetWayNode().Data==(int)Tok.kFETCH) {
				fetchFirstClause(out ext.FetchFirst);
			}
		}

		/// <summary>
		/// Get consumes SELECT. A kind that can start a select item means no mode; ALL or DISTINCT
		/// is consumed and recorded as the mode; anything else throws before the list is read.
		/// </summary>
		public void selectClause(SQLSubQuerySelectExpression subExpr) {
			Get();
			switch (GetWayNode().Data) {
			case (int)Tok.kDEFAULT: case (int)Tok.kFALSE: case (int)Tok.kNULL: case (int)Tok.kTRUE: case (int)Tok.OP_PAR: case (int)Tok.ASTERISK: case (int)Tok.ADD: case (int)Tok.MINUS:
			case (int)Tok.ABS_PARAM: case (int)Tok.INTNUM: case (int)Tok.NUMBER: case (int)Tok.STRING: case (int)Tok.HOST_VARIABLE: case (int)Tok.DELIMITED_IDENTIFIER: case (int)Tok.ANY_IDENTIFIER:
			case (int)Tok.kABS: case (int)Tok.kABSVAL: case (int)Tok.kAVG: case (int)Tok.kCASE: case (int)Tok.kCAST: case (int)Tok.kCEILING: case (int)Tok.kCHAR: case (int)Tok.kCHR: case (int)Tok.kCONCAT:
			case (int)Tok.kCOUNT: case (int)Tok.kCOUNT_BIG: case (int)Tok.kDATE: case (int)Tok.kDAY: case (int)Tok.kDAYOFWEEK: case (int)Tok.kDAYOFWEEK_ISO: case (int)Tok.kDAYOFYEAR: case (int)Tok.kDAYS: case (int)Tok.kEXTRACT:
			case (int)Tok.kFIRST_DAY: case (int)Tok.kFLOOR: case (int)Tok.kGETHINT: case (int)Tok.kHOUR: case (int)Tok.kIFNULL: case (int)Tok.kINSERT: case (int)Tok.kINT: case (int)Tok.kJULIAN_DAY:
			case (int)Tok.kLAST_DAY: case (int)Tok.kLCASE: case (int)Tok.kLEFT: case (int)Tok.kLENGTH: case (int)Tok.kLOCATE: case (int)Tok.kLOCATE_IN_STRING: case (int)Tok.kLOG10: case (int)Tok.kLOWER: case (int)Tok.kLTRIM:
			case (int)Tok.kMAX: case (int)Tok.kMICROSECOND: case (int)Tok.kMIDNIGHT_SECONDS: case (int)Tok.kMIN: case (int)Tok.kMINUTE: case (int)Tok.kMOD: case (int)Tok.kMONTH: case (int)Tok.kNULLIF:
			case (int)Tok.kNVL: case (int)Tok.kPOSITION: case (int)Tok.kPOSSTR: case (int)Tok.kPOWER: case (int)Tok.kQUARTER: case (int)Tok.kRADIANS: case (int)Tok.kRAISE_ERROR: case (int)Tok.kRAND:
			case (int)Tok.kRCASE: case (int)Tok.kREPEAT: case (int)Tok.kREPLACE: case (int)Tok.kRIGHT: case (int)Tok.kROUND: case (int)Tok.kRTRIM: case (int)Tok.kSECOND: case (int)Tok.kSIGN:
			case (int)Tok.kSIN: case (int)Tok.kSMALLINT: case (int)Tok.kSQRT: case (int)Tok.kSTRIP: case (int)Tok.kSUBSTRING: case (int)Tok.kSUM: case (int)Tok.kTIME: case (int)Tok.kTIMESTAMP:
			case (int)Tok.kTIMESTAMP_ISO: case (int)Tok.kTIMESTAMPDIFF: case (int)Tok.kTRANSLATE: case (int)Tok.kTRIM: case (int)Tok.kTRUNC: case (int)Tok.kTRUNC_TIMESTAMP: case (int)Tok.kUCASE:
			case (int)Tok.kUPPER: case (int)Tok.kVALUE: case (int)Tok.kWEEK: case (int)Tok.kWEEK_ISO: case (int)Tok.kYEAR:
				// This case list and the start set tested in selectList hold the same kinds, and
				// ALL and DISTINCT are the only extra kinds here.
				subExpr.SelectMode = null; 
				break;
			case (int)Tok.kALL:
				Get();
				subExpr.SelectMode = new SQLSubQuerySelectModeAll(SQLContext); 
				break;
			case (int)Tok.kDISTINCT:
				Get();
				subExpr.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext); 
				break;
			default: throw new System.Exception("Inadmissible value.");
			}
			selectList(out subExpr.SelectItems);
		}

		/// <summary>
		/// Get consumes FROM. Only a delimited identifier, an opening parenthesis, a plain
		/// identifier, LATERAL or TABLE starts a table source here; any other kind leaves the
		/// clause without sources, and parsing goes on with the next clause.
		/// </summary>
		public void fromClause(out SQLFromClause fc) {
			fc = new SQLFromClause(SQLContext); 
			Get();
			if (GetWayNode().Data==(int)Tok.DELIMITED_IDENTIFIER || GetWayNode().Data==(int)Tok.OP_PAR || GetWayNode().Data==(int)Tok.ANY_IDENTIFIER || GetWayNode().Data==(int)Tok.kLATERAL || GetWayNode().Data==(int)Tok.kTABLE) {
				tableSource(fc);
			}
		}

		/// <summary>
		/// OR terms are flattened into one node: a OR b OR c gives one SQLExpressionOr with three
		/// AND-level children. A condition with no OR is returned as the AND-level item itself.
		/// </summary>
		public void expressionLogical(out SQLExpressionItem ei) {
			SQLExpressionOr ort = null; 
			expressionAnd(out ei);
			while (GetWayNode().Data==(int)Tok.kOR) {
				Get();
				// The OR node is created on the first OR and takes the already parsed left operand
				// as its first child.
				if (ort == null) { 
					ort = new SQLExpressionOr(SQLContext); 
					ort.Add(ei); 
				} 
				expressionAnd(out ei);
				ort.Add(ei); 
			}
			if (ort != null) { ei = ort; } 
		}

		/// <summary>
		/// Two Get calls consume GROUP and BY; one expression is required, and another follows each
		/// comma.
		/// </summary>
		public void groupByList(out SQLGroupByList gbc) {
			gbc = new SQLGroupByList(SQLContext); 
			Get();
			Get();
			SQLExpressionItem ei;
			expression(out ei);
			gbc.Add(ei); 
			while (GetWayNode().Data==(int)Tok.COMMA) {
				Get();
				expression(out ei);
				gbc.Add(ei); 
			}
		}

		/// <summary>
		/// Two Get calls consume FETCH and FIRST. When ROW follows directly, Count stays null and
		/// ROW is consumed by the second switch; when a number follows, Count is built from its
		/// text.
		/// </summary>
		public void fetchFirstClause(out SQLFetchFirst fetchFirst) {
			fetchFirst = new SQLFetchFirst(SQLContext); 
			Get();
			Get();
			switch (GetWayNode().Data) {
			case (int)Tok.kROW:
				fetchFirst.Count = null; 
				break;
			case (int)Tok.NUMBER:
				Get();
				fetchFirst.Count = new AstTokenNumber(SQLContext, t.val); 
				break;
			default: throw new System.Exception("Inadmissible value.");
			}
			// For FETCH FIRST 10 ROWS ONLY, the number case has already built Count from 10; this
			// switch consumes ROWS, and the last Get consumes ONLY.
			switch (GetWayNode().Data) {
			case (int)Tok.kROW:
				Get();
				break;
			case (int)Tok.kROWS:
				Get();
				break;
			default: throw new System.Exception("Inadmissible value.");
			}
			Get();
		}

		/// <summary>
		/// An empty select list is possible: if the next kind cannot start an item, the list is
		/// returned with no items. Every kind tested here has a case in selectItem.
		/// </summary>
		public void selectList(out SQLSelectItems selectList) {
			selectList = new SQLSelectItems(SQLContext); 
			if (GetWayNode().Data==(int)Tok.kDEFAULT || GetWayNode().Data==(int)Tok.kFALSE || GetWayNode().Data==(int)Tok.kNULL || GetWayNode().Data==(int)Tok.kTRUE || GetWayNode().Data==(int)Tok.OP_PAR || GetWayNode().Data==(int)Tok.ASTERISK || GetWayNode().Data==(int)Tok.ADD || GetWayNode().Data==(int)Tok.MINUS || GetWayNode().Data==(int)Tok.ABS_PARAM || GetWayNode().Data==(int)Tok.INTNUM || GetWayNode().Data==(int)Tok.NUMBER || GetWayNode().Data==(int)Tok.STRING || GetWayNode().Data==(int)Tok.HOST_VARIABLE || GetWayNode().Data==(int)Tok.DELIMITED_IDENTIFIER || GetWayNode().Data==(int)Tok.ANY_IDENTIFIER || GetWayNode().Data==(int)Tok.kABS || GetWayNode().Data==(int)Tok.kABSVAL || GetWayNode().Data==(int)Tok.kAVG || GetWayNode().Data==(int)Tok.kCASE || GetWayNode().Data==(int)Tok.kCAST || GetWayNode().Data==(int)Tok.kCEILING || GetWayNode().Data==(int)Tok.kCHAR || GetWayNode().Data==(int)Tok.kCHR || GetWayNode().Data==(int)Tok.kCONCAT || GetWayNode().Data==(int)Tok.kCOUNT || GetWayNode().Data==(int)Tok.kCOUNT_BIG || GetWayNode().Data==(int)Tok.kDATE || GetWayNode().Data==(int)Tok.kDAY || GetWayNode().Data==(int)Tok.kDAYOFWEEK || GetWayNode().Data==(int)Tok.kDAYOFWEEK_ISO || GetWayNode().Data==(int)Tok.kDAYOFYEAR || GetWayNode().Data==(int)Tok.kDAYS || GetWayNode().Data==(int)Tok.kEXTRACT || GetWayNode().Data==(int)Tok.kFIRST_DAY || GetWayNode().Data==(int)Tok.kFLOOR || GetWayNode().Data==(int)Tok.kGETHINT || GetWayNode().Data==(int)Tok.kHOUR || GetWayNode().Data==(int)Tok.kIFNULL || GetWayNode().Data==(int)Tok.kINSERT || GetWayNode().Data==(int)Tok.kINT || GetWayNode().Data==(int)Tok.kJULIAN_DAY || GetWayNode().Data==(int)Tok.kLAST_DAY || GetWayNode().Data==(int)Tok.kLCASE || GetWayNode().Data==(int)Tok.kLEFT || GetWayNode().Data==(int)Tok.kLENGTH || GetWayNode().Data==(int)Tok.kLOCATE || GetWayNode().Data==(int)Tok.kLOCATE_IN_STRING || GetWayNode().Data==(int)Tok.kLOG10 || GetWayNode().Data==(int)Tok.kLOWER || GetWayNode().Data==(int)Tok.kLTRIM || GetWayNode().Data==(int)Tok.kMAX || GetWayNode().Data==(int)Tok.kMICROSECOND || GetWayNode().Data==(int)Tok.kMIDNIGHT_SECONDS || GetWayNode().Data==(int)Tok.kMIN || GetWayNode().Data==(int)Tok.kMINUTE || GetWayNode().Data==(int)Tok.kMOD || GetWayNode().Data==(int)Tok.kMONTH || GetWayNode().Data==(int)Tok.kNULLIF || GetWayNode().Data==(int)Tok.kNVL || GetWayNode().Data==(int)Tok.kPOSITION || GetWayNode().Data==(int)Tok.kPOSSTR || GetWayNode().Data==(int)Tok.kPOWER || GetWayNode().Data==(int)Tok.kQUARTER || GetWayNode().Data==(int)Tok.kRADIANS || GetWayNode().Data==(int)Tok.kRAISE_ERROR || GetWayNode().Data==(int)Tok.kRAND || GetWayNode().Data==(int)Tok.kRCASE || GetWayNode().Data==(int)Tok.kREPEAT || GetWayNode().Data==(int)Tok.kREPLACE || GetWayNode().Data==(int)Tok.kRIGHT || GetWayNode().Data==(int)Tok.kROUND || GetWayNode().Data==(int)Tok.kRTRIM || GetWayNode().Data==(int)Tok.kSECOND || GetWayNode().Data==(int)Tok.kSIGN || GetWayNode().Data==(int)Tok.kSIN || GetWayNode().Data==(int)Tok.kSMALLINT || GetWayNode().Data==(int)Tok.kSQRT || GetWayNode().Data==(int)Tok.kSTRIP || GetWayNode().Data==(int)Tok.kSUBSTRING || GetWayNode().Data==(int)Tok.kSUM || GetWayNode().Data==(int)Tok.kTIME || GetWayNode().Data==(int)Tok.kTIMESTAMP || GetWayNode().Data==(int)Tok.kTIMESTAMP_ISO || GetWayNode().Data==(int)Tok.kTIMESTAMPDIFF || GetWayNode().Data==(int)Tok.kTRANSLATE || GetWayNode().Data==(int)Tok.kTRIM || GetWayNode().Data==(int)Tok.kTRUNC || GetWayNode().Data==(int)Tok.kTRUNC_TIMESTAMP || GetWayNode().Data==(int)Tok.kUCASE || GetWayNode().Data==(int)Tok.kUPPER || GetWayNode().Data==(int)Tok.kVALUE || GetWayNode().Data==(int)Tok.kWEEK || GetWayNode().Data==(int)Tok.kWEEK_ISO || GetWayNode().Data==(int)Tok.kYEAR) {
				SQLSelectItem item;
				selectItem(out item);
				selectList.Add(item); 
				while (GetWayNode().Data==(int)Tok.COMMA) {
					Get();
					selectItem(out item);
					selectList.Add(item); 
				}
			}
		}

		/// <summary>
		/// The first token kind picks the item form: an asterisk, the DEFAULT form, a table-wide
		/// all-columns form for a plain or delimited identifier, or an expression with an optional
		/// alias.
		/// </summary>
		public void selectItem(out SQLSelectItem si) {
			si = null; 
			SQLAliasExpression alias;
			switch (GetWayNode().Data) {
			case (int)Tok.ASTERISK:
				Get();
				si = new SQLSelectItemAllColumns(SQLContext); 
				break;
			// In this form the alias is read before the expression, with one token consumed
			// between them.
			case (int)Tok.kDEFAULT:
				alias = new SQLAliasEqualsExpression(SQLContext); 
				aliasExpression(alias);
				Get();
				si = new SQLSelectItemExpression(SQLContext); 
				expression(out ((SQLSelectItemExpression)si).Expression);
				((SQLSelectItemExpression)si).Alias = alias; 
				break;
			// An item that begins with a plain or delimited identifier is built as
			// SQLSelectItemAllTableColumns; dbObject reads the name, and the Get after it consumes
			// the next token.
			case (int)Tok.DELIMITED_IDENTIFIER: case (int)Tok.ANY_IDENTIFIER:
				si = new SQLSelectItemAllTableColumns(SQLContext); 
				dbObject(out ((SQLSelectItemAllTableColumns)si).DatabaseObject);
				Get();
				break;
			case (int)Tok.kFALSE: case (int)Tok.kNULL: case (int)Tok.kTRUE: case (int)Tok.OP_PAR: case (int)Tok.ADD: case (int)Tok.MINUS: case (int)Tok.ABS_PARAM: case (int)Tok.INTNUM:
			case (int)Tok.NUMBER: case (int)Tok.STRING: case (int)Tok.HOST_VARIABLE: case (int)Tok.kABS: case (int)Tok.kABSVAL: case (int)Tok.kAVG: case (int)Tok.kCASE: case (int)Tok.kCAST:
			case (int)Tok.kCEILING: case (int)Tok.kCHAR: case (int)Tok.kCHR: case (int)Tok.kCONCAT: case (int)Tok.kCOUNT: case (int)Tok.kCOUNT_BIG: case (int)Tok.kDATE: case (int)Tok.kDAY:
			case (int)Tok.kDAYOFWEEK: case (int)Tok.kDAYOFWEEK_ISO: case (int)Tok.kDAYOFYEAR: case (int)Tok.kDAYS: case (int)Tok.kEXTRACT: case (int)Tok.kFIRST_DAY: case (int)Tok.kFLOOR: case (int)Tok.kGETHINT:
			case (int)Tok.kHOUR: case (int)Tok.kIFNULL: case (int)Tok.kINSERT: case (int)Tok.kINT: case (int)Tok.kJULIAN_DAY: case (int)Tok.kLAST_DAY: case (int)Tok.kLCASE: case (int)Tok.kLEFT: case (int)Tok.kLENGTH:
			case (int)Tok.kLOCATE: case (int)Tok.kLOCATE_IN_STRING: case (int)Tok.kLOG10: case (int)Tok.kLOWER: case (int)Tok.kLTRIM: case (int)Tok.kMAX: case (int)Tok.kMICROSECOND: case (int)Tok.kMIDNIGHT_SECONDS:
			case (int)Tok.kMIN: case (int)Tok.kMINUTE: case (int)Tok.kMOD: case (int)Tok.kMONTH: case (int)Tok.kNULLIF: case (int)Tok.kNVL: case (int)Tok.kPOSITION: case (int)Tok.kPOSSTR: case (int)Tok.kPOWER:
			case (int)Tok.kQUARTER: case (int)Tok.kRADIANS: case (int)Tok.kRAISE_ERROR: case (int)Tok.kRAND: case (int)Tok.kRCASE: case (int)Tok.kREPEAT: case (int)Tok.kREPLACE: case (int)Tok.kRIGHT:
			case (int)Tok.kROUND: case (int)Tok.kRTRIM: case (int)Tok.kSECOND: case (int)Tok.kSIGN: case (int)Tok.kSIN: case (int)Tok.kSMALLINT: case (int)Tok.kSQRT: case (int)Tok.kSTRIP: case (int)Tok.kSUBSTRING:
			case (int)Tok.kSUM: case (int)Tok.kTIME: case (int)Tok.kTIMESTAMP: case (int)Tok.kTIMESTAMP_ISO: case (int)Tok.kTIMESTAMPDIFF: case (int)Tok.kTRANSLATE: case (int)Tok.kTRIM: case (int)Tok.kTRUNC:
			case (int)Tok.kTRUNC_TIMESTAMP: case (int)Tok.kUCASE: case (int)Tok.kUPPER: case (int)Tok.kVALUE: case (int)Tok.kWEEK: case (int)Tok.kWEEK_ISO: case (int)Tok.kYEAR:
				si = new SQLSelectItemExpression(SQLContext); 
				expression(out ((SQLSelectItemExpression)si).Expression);
				// An alias is recognised by AS or by any kind that identifier accepts. AsKeyword
				// records whether AS was written, so x AS y and x y both give alias y but with
				// different flags.
				if (GetWayNode().Data==(int)Tok.kAS || GetWayNode().Data==(int)Tok.DELIMITED_IDENTIFIER || GetWayNode().Data==(int)Tok.ANY_IDENTIFIER || GetWayNode().Data==(int)Tok.kABS || GetWayNode().Data==(int)Tok.kABSVAL || GetWayNode().Data==(int)Tok.kAVG || GetWayNode().Data==(int)Tok.kCASE || GetWayNode().Data==(int)Tok.kCAST || GetWayNode().Data==(int)Tok.kCEILING || GetWayNode().Data==(int)Tok.kCHAR || GetWayNode().Data==(int)Tok.kCHR || GetWayNode().Data==(int)Tok.kCONCAT || GetWayNode().Data==(int)Tok.kCOUNT || GetWayNode().Data==(int)Tok.kCOUNT_BIG || GetWayNode().Data==(int)Tok.kDATE || GetWayNode().Data==(int)Tok.kDAY || GetWayNode().Data==(int)Tok.kDAYOFWEEK || GetWayNode().Data==(int)Tok.kDAYOFWEEK_ISO || GetWayNode().Data==(int)Tok.kDAYOFYEAR || GetWayNode().Data==(int)Tok.kDAYS || GetWayNode().Data==(int)Tok.kEXTRACT || GetWayNode().Data==(int)Tok.kFIRST_DAY || GetWayNode().Data==(int)Tok.kFLOOR || GetWayNode().Data==(int)Tok.kGETHINT || GetWayNode().Data==(int)Tok.kHOUR || GetWayNode().Data==(int)Tok.kIFNULL || GetWayNode().Data==(int)Tok.kINSERT || GetWayNode().Data==(int)Tok.kINT || GetWayNode().Data==(int)Tok.kJULIAN_DAY || GetWayNode().Data==(int)Tok.kLAST_DAY || GetWayNode().Data==(int)Tok.kLCASE || GetWayNode().Data==(int)Tok.kLEFT || GetWayNode().Data==(int)Tok.kLENGTH || GetWayNode().Data==(int)Tok.kLOCATE || GetWayNode().Data==(int)Tok.kLOCATE_IN_STRING || GetWayNode().Data==(int)Tok.kLOG10 || GetWayNode().Data==(int)Tok.kLOWER || GetWayNode().Data==(int)Tok.kLTRIM || GetWayNode().Data==(int)Tok.kMAX || GetWayNode().Data==(int)Tok.kMICROSECOND || GetWayNode().Data==(int)Tok.kMIDNIGHT_SECONDS || GetWayNode().Data==(int)Tok.kMIN || GetWayNode().Data==(int)Tok.kMINUTE || GetWayNode().Data==(int)Tok.kMOD || GetWayNode().Data==(int)Tok.kMONTH || GetWayNode().Data==(int)Tok.kNULLIF || GetWayNode().Data==(int)Tok.kNVL || GetWayNode().Data==(int)Tok.kPOSITION || GetWayNode().Data==(int)Tok.kPOSSTR || GetWayNode().Data==(int)Tok.kPOWER || GetWayNode().Data==(int)Tok.kQUARTER || GetWayNode().Data==(int)Tok.kRADIANS || GetWayNode().Data==(int)Tok.kRAISE_ERROR || GetWayNode().Data==(int)Tok.kRAND || GetWayNode().Data==(int)Tok.kRCASE || GetWayNode().Data==(int)Tok.kREPEAT || GetWayNode().Data==(int)Tok.kREPLACE || GetWayNode().Data==(int)Tok.kRIGHT || GetWayNode().Data==(int)Tok.kROUND || GetWayNode().Data==(int)Tok.kRTRIM || GetWayNode().Data==(int)Tok.kSECOND || GetWayNode().Data==(int)Tok.kSIGN || GetWayNode().Data==(int)Tok.kSIN || GetWayNode().Data==(int)Tok.kSMALLINT || GetWayNode().Data==(int)Tok.kSQRT || GetWayNode().Data==(int)Tok.kSTRIP || GetWayNode().Data==(int)Tok.kSUBSTRING || GetWayNode().Data==(int)Tok.kSUM || GetWayNode().Data==(int)Tok.kTIME || GetWayNode().Data==(int)Tok.kTIMESTAMP || GetWayNode().Data==(int)Tok.kTIMESTAMP_ISO || GetWayNode().Data==(int)Tok.kTIMESTAMPDIFF || GetWayNode().Data==(int)Tok.kTRANSLATE || GetWayNode().Data==(int)Tok.kTRIM || GetWayNode().Data==(int)Tok.kTRUNC || GetWayNode().Data==(int)Tok.kTRUNC_TIMESTAMP || GetWayNode().Data==(int)Tok.kUCASE || GetWayNode().Data==(int)Tok.kUPPER || GetWayNode().Data==(int)Tok.kVALUE || GetWayNode().Data==(int)Tok.kWEEK || GetWayNode().Data==(int)Tok.kWEEK_ISO || GetWayNode().Data==(int)Tok.kYEAR) {
					alias = new SQLAliasExpressionAlias(SQLContext); 
					if (GetWayNode().Data==(int)Tok.kAS){
						Get();
						((SQLAliasExpressionAlias)alias).AsKeyword = true; 
					}
					aliasExpression(alias);
					((SQLSelectItemExpression)si).Alias = alias; 
				}
				break;
			default: throw new System.Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// Follows the same nesting scheme as dbColumn with one level fewer, so an object name has
		/// one to three identifier parts, each passed to Insert at index 0.
		/// </summary>
		public void dbObject(out SQLDatabaseObject o) {
			o = new SQLDatabaseObject(SQLContext);
			AstTokenIdentifier id;
			if (GetWayNode().Data==(int)Tok.DOT) {
				if (GetWayNode().Data==(int)Tok.DOT) {
					if (GetWayNode().Data==(int)Tok.DOT) {
						identifier(out id);
						o.Insert(0, id);
						Get();
					}
					identifier(out id);
					o.Insert(0, id);
					Get();
				}
				identifier(out id);
				o.Insert(0, id);
				// At this level, the step after the identifier accepts only the ANY_IDENTIFIER or
				// kALL kinds; any other kind throws.
				switch (GetWayNode().Data) {
				case (int)Tok.ANY_IDENTIFIER:
					Get();
					break;
				case (int)Tok.kALL:
					Get();
					break;
				default: throw new System.Exception("Inadmissible value.");
				}
			}
			identifier(out id);
			o.Insert(0, id);
		}

		/// <summary>
		/// fi receives the first source and then one entry for each following join, in source
		/// order. The loop continues while the kind is one of the seven that can start a join.
		/// </summary>
		public void tableSource(SQLFromGroup fi) {
			SQLFromSource fs; 
			subTableSource(out fs);
			fi.Add(fs); 
			while (GetWayNode().Data==(int)Tok.kCROSS || GetWayNode().Data==(int)Tok.kFULL || GetWayNode().Data==(int)Tok.kINNER || GetWayNode().Data==(int)Tok.kJOIN || GetWayNode().Data==(int)Tok.kLEFT || GetWayNode().Data==(int)Tok.kNATURAL || GetWayNode().Data==(int)Tok.kRIGHT) {
				joinedTable(out fs);
				fi.Add(fs); 
			}
		}

		/// <summary>
		/// o and q refer to the DB2 extenders of the node being built, while c and l are used only
		/// by the VALUES branch.
		/// </summary>
		public void subTableSource(out SQLFromSource fs) {
			DB2SQLFromObjectExtender o;
			DB2SQLFromQueryExtender q;
			AstNodeWithList c, l; 
			switch (GetWayNode().Data) {
			// A parenthesized source becomes a nested SQLFromGroup filled by a recursive
			// tableSource call, so joins inside the parentheses stay grouped; the final Get
			// consumes the closing parenthesis.
			case (int)Tok.OP_PAR:
				fs = new SQLFromGroup(SQLContext); 
				Get();
				tableSource((SQLFromGroup)fs);
				Get();
				break;
			case (int)Tok.kLATERAL: case (int)Tok.kTABLE:
				fs = new SQLFromQuery(SQLContext); 
				q = ((DB2SQLFromQueryExtender)(fs.Extender));
				// LATERAL and TABLE are both stored in the Lateral field, told apart only by the
				// keyword text.
				if (GetWayNode().Data==(int)Tok.kLATERAL || GetWayNode().Data==(int)Tok.kTABLE) {
					switch (GetWayNode().Data) {
					case (int)Tok.kLATERAL:
						Get();
						q.Lateral = new AstTokenKeyword(SQLContext, "Lateral"); 
						break;
					case (int)Tok.kTABLE:
						Get();
						q.Lateral = new AstTokenKeyword(SQLContext, "Table"); 
						break;
					default: throw new System.Exception("Inadmissible value.");
					}
					// After NEW or OLD, continueHandler fills the extender's ContinueHandler, and
					// one extra token is consumed.
					if (GetWayNode().Data==(int)Tok.kNEW || GetWayNode().Data==(int)Tok.kOLD) {
						continueHandler(out q.ContinueHandler);
						Get();
					}
				}
				// One token is consumed before the subselect and one after it; an optional alias
				// and a parenthesized column name list may follow.
				Get();
				subSelectStatement(out ((SQLFromQuery)fs).SubQuery);
				Get();
				// The alias test admits AS, plain and delimited identifiers and the function-name
				// keywords that identifier accepts; the same test appears in each branch that
				// allows an alias.
				if (GetWayNode().Data==(int)Tok.DELIMITED_IDENTIFIER || GetWayNode().Data==(int)Tok.ANY_IDENTIFIER || GetWayNode().Data==(int)Tok.kABS || GetWayNode().Data==(int)Tok.kABSVAL || GetWayNode().Data==(int)Tok.kAVG || GetWayNode().Data==(int)Tok.kAS || GetWayNode().Data==(int)Tok.kCASE || GetWayNode().Data==(int)Tok.kCAST || GetWayNode().Data==(int)Tok.kCEILING || GetWayNode().Data==(int)Tok.kCHAR || GetWayNode().Data==(int)Tok.kCHR || GetWayNode().Data==(int)Tok.kCONCAT || GetWayNode().Data==(int)Tok.kCOUNT || GetWayNode().Data==(int)Tok.kCOUNT_BIG || GetWayNode().Data==(int)Tok.kDATE || GetWayNode().Data==(int)Tok.kDAY || GetWayNode().Data==(int)Tok.kDAYOFWEEK || GetWayNode().Data==(int)Tok.kDAYOFWEEK_ISO || GetWayNode().Data==(int)Tok.kDAYOFYEAR || GetWayNode().Data==(int)Tok.kDAYS || GetWayNode().Data==(int)Tok.kEXTRACT || GetWayNode().Data==(int)Tok.kFIRST_DAY || GetWayNode().Data==(int)Tok.kFLOOR || GetWayNode().Data==(int)Tok.kGETHINT || GetWayNode().Data==(int)Tok.kHOUR || GetWayNode().Data==(int)Tok.kIFNULL || GetWayNode().Data==(int)Tok.kINSERT || GetWayNode().Data==(int)Tok.kINT || GetWayNode().Data==(int)Tok.kJULIAN_DAY || GetWayNode().Data==(int)Tok.kLAST_DAY || GetWayNode().Data==(int)Tok.kLCASE || GetWayNode().Data==(int)Tok.kLEFT || GetWayNode().Data==(int)Tok.kLENGTH || GetWayNode().Data==(int)Tok.kLOCATE || GetWayNode().Data==(int)Tok.kLOCATE_IN_STRING || GetWayNode().Data==(int)Tok.kLOG10 || GetWayNode().Data==(int)Tok.kLOWER || GetWayNode().Data==(int)Tok.kLTRIM || GetWayNode().Data==(int)Tok.kMAX || GetWayNode().Data==(int)Tok.kMICROSECOND || GetWayNode().Data==(int)Tok.kMIDNIGHT_SECONDS || GetWayNode().Data==(int)Tok.kMIN || GetWayNode().Data==(int)Tok.kMINUTE || GetWayNode().Data==(int)Tok.kMOD || GetWayNode().Data==(int)Tok.kMONTH || GetWayNode().Data==(int)Tok.kNULLIF || GetWayNode().Data==(int)Tok.kNVL || GetWayNode().Data==(int)Tok.kPOSITION || GetWayNode().Data==(int)Tok.kPOSSTR || GetWayNode().Data==(int)Tok.kPOWER || GetWayNode().Data==(int)Tok.kQUARTER || GetWayNode().Data==(int)Tok.kRADIANS || GetWayNode().Data==(int)Tok.kRAISE_ERROR || GetWayNode().Data==(int)Tok.kRAND || GetWayNode().Data==(int)Tok.kRCASE || GetWayNode().Data==(int)Tok.kREPEAT || GetWayNode().Data==(int)Tok.kREPLACE || GetWayNode().Data==(int)Tok.kRIGHT || GetWayNode().Data==(int)Tok.kROUND || GetWayNode().Data==(int)Tok.kRTRIM || GetWayNode().Data==(int)Tok.kSECOND || GetWayNode().Data==(int)Tok.kSIGN || GetWayNode().Data==(int)Tok.kSIN || GetWayNode().Data==(int)Tok.kSMALLINT || GetWayNode().Data==(int)Tok.kSQRT || GetWayNode().Data==(int)Tok.kSTRIP || GetWayNode().Data==(int)Tok.kSUBSTRING || GetWayNode().Data==(int)Tok.kSUM || GetWayNode().Data==(int)Tok.kTIME || GetWayNode().Data==(int)Tok.kTIMESTAMP || GetWayNode().Data==(int)Tok.kTIMESTAMP_ISO || GetWayNode().Data==(int)Tok.kTIMESTAMPDIFF || GetWayNode().Data==(int)Tok.kTRANSLATE || GetWayNode().Data==(int)Tok.kTRIM || GetWayNode().Data==(int)Tok.kTRUNC || GetWayNode().Data==(int)Tok.kTRUNC_TIMESTAMP || GetWayNode().Data==(int)Tok.kUCASE || GetWayNode().Data==(int)Tok.kUPPER || GetWayNode().Data==(int)Tok.kVALUE || GetWayNode().Data==(int)Tok.kWEEK || GetWayNode().Data==(int)Tok.kWEEK_ISO || GetWayNode().Data==(int)Tok.kYEAR) {
					aliasObject(out fs.Alias);
				}
				if (GetWayNode().Data==(int)Tok.OP_PAR) {
					Get();
					aliasExpressionList(out ((SQLFromQuery)fs).ColumnNamesList);
					Get();
				}
				break;
			case (int)Tok.kVALUES:
				// The VALUES row list from subValuesStatement is placed in c between symbols for
				// an opening and a closing parenthesis. One token is consumed before that call and
				// one after it.
				fs = new SQLFromNodeList(SQLContext); 
				c = new AstNodeWithList(SQLContext); 
				((SQLFromNodeList)fs).Items = c;
				c.AddSymbol("(");
				Get();
				subValuesStatement(out l);
				Get();
				c.Add(l); 
				c.AddSymbol(")");
				if (GetWayNode().Data==(int)Tok.DELIMITED_IDENTIFIER || GetWayNode().Data==(int)Tok.ANY_IDENTIFIER || GetWayNode().Data==(int)Tok.kABS || GetWayNode().Data==(int)Tok.kABSVAL || GetWayNode().Data==(int)Tok.kAVG || GetWayNode().Data==(int)Tok.kAS || GetWayNode().Data==(int)Tok.kCASE || GetWayNode().Data==(int)Tok.kCAST || GetWayNode().Data==(int)Tok.kCEILING || GetWayNode().Data==(int)Tok.kCHAR || GetWayNode().Data==(int)Tok.kCHR || GetWayNode().Data==(int)Tok.kCONCAT || GetWayNode().Data==(int)Tok.kCOUNT || GetWayNode().Data==(int)Tok.kCOUNT_BIG || GetWayNode().Data==(int)Tok.kDATE || GetWayNode().Data==(int)Tok.kDAY || GetWayNode().Data==(int)Tok.kDAYOFWEEK || GetWayNode().Data==(int)Tok.kDAYOFWEEK_ISO || GetWayNode().Data==(int)Tok.kDAYOFYEAR || GetWayNode().Data==(int)Tok.kDAYS || GetWayNode().Data==(int)Tok.kEXTRACT || GetWayNode().Data==(int)Tok.kFIRST_DAY || GetWayNode().Data==(int)Tok.kFLOOR || GetWayNode().Data==(int)Tok.kGETHINT || GetWayNode().Data==(int)Tok.kHOUR || GetWayNode().Data==(int)Tok.kIFNULL || GetWayNode().Data==(int)Tok.kINSERT || GetWayNode().Data==(int)Tok.kINT || GetWayNode().Data==(int)Tok.kJULIAN_DAY || GetWayNode().Data==(int)Tok.kLAST_DAY || GetWayNode().Data==(int)Tok.kLCASE || GetWayNode().Data==(int)Tok.kLEFT || GetWayNode().Data==(int)Tok.kLENGTH || GetWayNode().Data==(int)Tok.kLOCATE || GetWayNode().Data==(int)Tok.kLOCATE_IN_STRING || GetWayNode().Data==(int)Tok.kLOG10 || GetWayNode().Data==(int)Tok.kLOWER || GetWayNode().Data==(int)Tok.kLTRIM || GetWayNode().Data==(int)Tok.kMAX || GetWayNode().Data==(int)Tok.kMICROSECOND || GetWayNode().Data==(int)Tok.kMIDNIGHT_SECONDS || GetWayNode().Data==(int)Tok.kMIN || GetWayNode().Data==(int)Tok.kMINUTE || GetWayNode().Data==(int)Tok.kMOD || GetWayNode().Data==(int)Tok.kMONTH || GetWayNode().Data==(int)Tok.kNULLIF || GetWayNode().Data==(int)Tok.kNVL || GetWayNode().Data==(int)Tok.kPOSITION || GetWayNode().Data==(int)Tok.kPOSSTR || GetWayNode().Data==(int)Tok.kPOWER || GetWayNode().Data==(int)Tok.kQUARTER || GetWayNode().Data==(int)Tok.kRADIANS || GetWayNode().Data==(int)Tok.kRAISE_ERROR || GetWayNode().Data==(int)Tok.kRAND || GetWayNode().Data==(int)Tok.kRCASE || GetWayNode().Data==(int)Tok.kREPEAT || GetWayNode().Data==(int)Tok.kREPLACE || GetWayNode().Data==(int)Tok.kRIGHT || GetWayNode().Data==(int)Tok.kROUND || GetWayNode().Data==(int)Tok.kRTRIM || GetWayNode().Data==(int)Tok.kSECOND || GetWayNode().Data==(int)Tok.kSIGN || GetWayNode().Data==(int)Tok.kSIN || GetWayNode().Data==(int)Tok.kSMALLINT || GetWayNode().Data==(int)Tok.kSQRT || GetWayNode().Data==(int)Tok.kSTRIP || GetWayNode().Data==(int)Tok.kSUBSTRING || GetWayNode().Data==(int)Tok.kSUM || GetWayNode().Data==(int)Tok.kTIME || GetWayNode().Data==(int)Tok.kTIMESTAMP || GetWayNode().Data==(int)Tok.kTIMESTAMP_ISO || GetWayNode().Data==(int)Tok.kTIMESTAMPDIFF || GetWayNode().Data==(int)Tok.kTRANSLATE || GetWayNode().Data==(int)Tok.kTRIM || GetWayNode().Data==(int)Tok.kTRUNC || GetWayNode().Data==(int)Tok.kTRUNC_TIMESTAMP || GetWayNode().Data==(int)Tok.kUCASE || GetWayNode().Data==(int)Tok.kUPPER || GetWayNode().Data==(int)Tok.kVALUE || GetWayNode().Data==(int)Tok.kWEEK || GetWayNode().Data==(int)Tok.kWEEK_ISO || GetWayNode().Data==(int)Tok.kYEAR) {
					aliasObject(out fs.Alias);
				}
				if (GetWayNode().Data==(int)Tok.OP_PAR) {
					Get();
					aliasExpressionList(out ((SQLFromNodeList)fs).ColumnNamesList);
					Get();
				}
				break;
			// A function source: two tokens are consumed before the function name, one between the
			// name and the parameter list, and two after the list, and then an optional alias may
			// follow.
			case (int)Tok.kTHE:
				fs = new SQLFromFunction(SQLContext); 
				Get();
				Get();
				dbObject(out ((SQLFromFunction)fs).Name);
				Get();
				functionParametersList(out ((SQLFromFunction)fs).Params);
				Get();
				Get();
				if (GetWayNode().Data==(int)Tok.DELIMITED_IDENTIFIER || GetWayNode().Data==(int)Tok.ANY_IDENTIFIER || GetWayNode().Data==(int)Tok.kABS || GetWayNode().Data==(int)Tok.kABSVAL || GetWayNode().Data==(int)Tok.kAVG || GetWayNode().Data==(int)Tok.kAS || GetWayNode().Data==(int)Tok.kCASE || GetWayNode().Data==(int)Tok.kCAST || GetWayNode().Data==(int)Tok.kCEILING || GetWayNode().Data==(int)Tok.kCHAR || GetWayNode().Data==(int)Tok.kCHR || GetWayNode().Data==(int)Tok.kCONCAT || GetWayNode().Data==(int)Tok.kCOUNT || GetWayNode().Data==(int)Tok.kCOUNT_BIG || GetWayNode().Data==(int)Tok.kDATE || GetWayNode().Data==(int)Tok.kDAY || GetWayNode().Data==(int)Tok.kDAYOFWEEK || GetWayNode().Data==(int)Tok.kDAYOFWEEK_ISO || GetWayNode().Data==(int)Tok.kDAYOFYEAR || GetWayNode().Data==(int)Tok.kDAYS || GetWayNode().Data==(int)Tok.kEXTRACT || GetWayNode().Data==(int)Tok.kFIRST_DAY || GetWayNode().Data==(int)Tok.kFLOOR || GetWayNode().Data==(int)Tok.kGETHINT || GetWayNode().Data==(int)Tok.kHOUR || GetWayNode().Data==(int)Tok.kIFNULL || GetWayNode().Data==(int)Tok.kINSERT || GetWayNode().Data==(int)Tok.kINT || GetWayNode().Data==(int)Tok.kJULIAN_DAY || GetWayNode().Data==(int)Tok.kLAST_DAY || GetWayNode().Data==(int)Tok.kLCASE || GetWayNode().Data==(int)Tok.kLEFT || GetWayNode().Data==(int)Tok.kLENGTH || GetWayNode().Data==(int)Tok.kLOCATE || GetWayNode().Data==(int)Tok.kLOCATE_IN_STRING || GetWayNode().Data==(int)Tok.kLOG10 || GetWayNode().Data==(int)Tok.kLOWER || GetWayNode().Data==(int)Tok.kLTRIM || GetWayNode().Data==(int)Tok.kMAX || GetWayNode().Data==(int)Tok.kMICROSECOND || GetWayNode().Data==(int)Tok.kMIDNIGHT_SECONDS || GetWayNode().Data==(int)Tok.kMIN || GetWayNode().Data==(int)Tok.kMINUTE || GetWayNode().Data==(int)Tok.kMOD || GetWayNode().Data==(int)Tok.kMONTH || GetWayNode().Data==(int)Tok.kNULLIF || GetWayNode().Data==(int)Tok.kNVL || GetWayNode().Data==(int)Tok.kPOSITION || GetWayNode().Data==(int)Tok.kPOSSTR || GetWayNode().Data==(int)Tok.kPOWER || GetWayNode().Data==(int)Tok.kQUARTER || GetWayNode().Data==(int)Tok.kRADIANS || GetWayNode().Data==(int)Tok.kRAISE_ERROR || GetWayNode().Data==(int)Tok.kRAND || GetWayNode().Data==(int)Tok.kRCASE || GetWayNode().Data==(int)Tok.kREPEAT || GetWayNode().Data==(int)Tok.kREPLACE || GetWayNode().Data==(int)Tok.kRIGHT || GetWayNode().Data==(int)Tok.kROUND || GetWayNode().Data==(int)Tok.kRTRIM || GetWayNode().Data==(int)Tok.kSECOND || GetWayNode().Data==(int)Tok.kSIGN || GetWayNode().Data==(int)Tok.kSIN || GetWayNode().Data==(int)Tok.kSMALLINT || GetWayNode().Data==(int)Tok.kSQRT || GetWayNode().Data==(int)Tok.kSTRIP || GetWayNode().Data==(int)Tok.kSUBSTRING || GetWayNode().Data==(int)Tok.kSUM || GetWayNode().Data==(int)Tok.kTIME || GetWayNode().Data==(int)Tok.kTIMESTAMP || GetWayNode().Data==(int)Tok.kTIMESTAMP_ISO || GetWayNode().Data==(int)Tok.kTIMESTAMPDIFF || GetWayNode().Data==(int)Tok.kTRANSLATE || GetWayNode().Data==(int)Tok.kTRIM || GetWayNode().Data==(int)Tok.kTRUNC || GetWayNode().Data==(int)Tok.kTRUNC_TIMESTAMP || GetWayNode().Data==(int)Tok.kUCASE || GetWayNode().Data==(int)Tok.kUPPER || GetWayNode().Data==(int)Tok.kVALUE || GetWayNode().Data==(int)Tok.kWEEK || GetWayNode().Data==(int)Tok.kWEEK_ISO || GetWayNode().Data==(int)Tok.kYEAR) {
					aliasObject(out fs.Alias);
				}
				break;
			case (int)Tok.DELIMITED_IDENTIFIER: case (int)Tok.ANY_IDENTIFIER: case (int)Tok.kABS: case (int)Tok.kABSVAL: case (int)Tok.kAVG: case (int)Tok.kCASE:
			case (int)Tok.kCAST: case (int)Tok.kCEILING: case (int)Tok.kCHAR: case (int)Tok.kCHR: case (int)Tok.kCONCAT: case (int)Tok.kCOUNT: case (int)Tok.kCOUNT_BIG: case (int)Tok.kDATE:
			case (int)Tok.kDAY: case (int)Tok.kDAYOFWEEK: case (int)Tok.kDAYOFWEEK_ISO: case (int)Tok.kDAYOFYEAR: case (int)Tok.kDAYS: case (int)Tok.kEXTRACT: case (int)Tok.kFIRST_DAY: case (int)Tok.kFLOOR:
			case (int)Tok.kGETHINT: case (int)Tok.kHOUR: case (int)Tok.kIFNULL: case (int)Tok.kINSERT: case (int)Tok.kINT: case (int)Tok.kJULIAN_DAY: case (int)Tok.kLAST_DAY: case (int)Tok.kLCASE:
			case (int)Tok.kLEFT: case (int)Tok.kLENGTH: case (int)Tok.kLOCATE: case (int)Tok.kLOCATE_IN_STRING: case (int)Tok.kLOG10: case (int)Tok.kLOWER: case (int)Tok.kLTRIM: case (int)Tok.kMAX:
			case (int)Tok.kMICROSECOND: case (int)Tok.kMIDNIGHT_SECONDS: case (int)Tok.kMIN: case (int)Tok.kMINUTE: case (int)Tok.kMOD: case (int)Tok.kMONTH: case (int)Tok.kNULLIF: case (int)Tok.kNVL:
			case (int)Tok.kPOSITION: case (int)Tok.kPOSSTR: case (int)Tok.kPOWER: case (int)Tok.kQUARTER: case (int)Tok.kRADIANS: case (int)Tok.kRAISE_ERROR: case (int)Tok.kRAND: case (int)Tok.kRCASE:
			case (int)Tok.kREPEAT: case (int)Tok.kREPLACE: case (int)Tok.kRIGHT: case (int)Tok.kROUND: case (int)Tok.kRTRIM: case (int)Tok.kSECOND: case (int)Tok.kSIGN: case (int)Tok.kSIN:
			case (int)Tok.kSMALLINT: case (int)Tok.kSQRT: case (int)Tok.kSTRIP: case (int)Tok.kSUBSTRING: case (int)Tok.kSUM: case (int)Tok.kTIME: case (int)Tok.kTIMESTAMP: case (int)Tok.kTIMESTAMP_ISO:
			case (int)Tok.kTIMESTAMPDIFF: case (int)Tok.kTRANSLATE: case (int)Tok.kTRIM: case (int)Tok.kTRUNC: case (int)Tok.kTRUNC_TIMESTAMP: case (int)Tok.kUCASE: case (int)Tok.kUPPER: case (int)Tok.kVALUE:
			case (int)Tok.kWEEK: case (int)Tok.kWEEK_ISO: case (int)Tok.kYEAR:
				// A named table or view takes an optional alias, and then an optional TABLESAMPLE
				// clause stored on the DB2 extender. Because the alias is tested first,
				// TABLESAMPLE has to come after any alias.
				fs = new SQLFromObject(SQLContext); 
				o = ((DB2SQLFromObjectExtender)(fs.Extender));
				dbObject(out ((SQLFromObject)fs).FromObj);
				if (GetWayNode().Data==(int)Tok.DELIMITED_IDENTIFIER || GetWayNode().Data==(int)Tok.ANY_IDENTIFIER || GetWayNode().Data==(int)Tok.kABS || GetWayNode().Data==(int)Tok.kABSVAL || GetWayNode().Data==(int)Tok.kAVG || GetWayNode().Data==(int)Tok.kAS || GetWayNode().Data==(int)Tok.kCASE || GetWayNode().Data==(int)Tok.kCAST || GetWayNode().Data==(int)Tok.kCEILING || GetWayNode().Data==(int)Tok.kCHAR || GetWayNode().Data==(int)Tok.kCHR || GetWayNode().Data==(int)Tok.kCONCAT || GetWayNode().Data==(int)Tok.kCOUNT || GetWayNode().Data==(int)Tok.kCOUNT_BIG || GetWayNode().Data==(int)Tok.kDATE || GetWayNode().Data==(int)Tok.kDAY || GetWayNode().Data==(int)Tok.kDAYOFWEEK || GetWayNode().Data==(int)Tok.kDAYOFWEEK_ISO || GetWayNode().Data==(int)Tok.kDAYOFYEAR || GetWayNode().Data==(int)Tok.kDAYS || GetWayNode().Data==(int)Tok.kEXTRACT || GetWayNode().Data==(int)Tok.kFIRST_DAY || GetWayNode().Data==(int)Tok.kFLOOR || GetWayNode().Data==(int)Tok.kGETHINT || GetWayNode().Data==(int)Tok.kHOUR || GetWayNode().Data==(int)Tok.kIFNULL || GetWayNode().Data==(int)Tok.kINSERT || GetWayNode().Data==(int)Tok.kINT || GetWayNode().Data==(int)Tok.kJULIAN_DAY || GetWayNode().Data==(int)Tok.kLAST_DAY || GetWayNode().Data==(int)Tok.kLCASE || GetWayNode().Data==(int)Tok.kLEFT || GetWayNode().Data==(int)Tok.kLENGTH || GetWayNode().Data==(int)Tok.kLOCATE || GetWayNode().Data==(int)Tok.kLOCATE_IN_STRING || GetWayNode().Data==(int)Tok.kLOG10 || GetWayNode().Data==(int)Tok.kLOWER || GetWayNode().Data==(int)Tok.kLTRIM || GetWayNode().Data==(int)Tok.kMAX || GetWayNode().Data==(int)Tok.kMICROSECOND || GetWayNode().Data==(int)Tok.kMIDNIGHT_SECONDS || GetWayNode().Data==(int)Tok.kMIN || GetWayNode().Data==(int)Tok.kMINUTE || GetWayNode().Data==(int)Tok.kMOD || GetWayNode().Data==(int)Tok.kMONTH || GetWayNode().Data==(int)Tok.kNULLIF || GetWayNode().Data==(int)Tok.kNVL || GetWayNode().Data==(int)Tok.kPOSITION || GetWayNode().Data==(int)Tok.kPOSSTR || GetWayNode().Data==(int)Tok.kPOWER || GetWayNode().Data==(int)Tok.kQUARTER || GetWayNode().Data==(int)Tok.kRADIANS || GetWayNode().Data==(int)Tok.kRAISE_ERROR || GetWayNode().Data==(int)Tok.kRAND || GetWayNode().Data==(int)Tok.kRCASE || GetWayNode().Data==(int)Tok.kREPEAT || GetWayNode().Data==(int)Tok.kREPLACE || GetWayNode().Data==(int)Tok.kRIGHT || GetWayNode().Data==(int)Tok.kROUND || GetWayNode().Data==(int)Tok.kRTRIM || GetWayNode().Data==(int)Tok.kSECOND || GetWayNode().Data==(int)Tok.kSIGN || GetWayNode().Data==(int)Tok.kSIN || GetWayNode().Data==(int)Tok.kSMALLINT || GetWayNode().Data==(int)Tok.kSQRT || GetWayNode().Data==(int)Tok.kSTRIP || GetWayNode().Data==(int)Tok.kSUBSTRING || GetWayNode().Data==(int)Tok.kSUM || GetWayNode().Data==(int)Tok.kTIME || GetWayNode().Data==(int)Tok.kTIMESTAMP || GetWayNode().Data==(int)Tok.kTIMESTAMP_ISO || GetWayNode().Data==(int)Tok.kTIMESTAMPDIFF || GetWayNode().Data==(int)Tok.kTRANSLATE || GetWayNode().Data==(int)Tok.kTRIM || GetWayNode().Data==(int)Tok.kTRUNC || GetWayNode().Data==(int)Tok.kTRUNC_TIMESTAMP || GetWayNode().Data==(int)Tok.kUCASE || GetWayNode().Data==(int)Tok.kUPPER || GetWayNode().Data==(int)Tok.kVALUE || GetWayNode().Data==(int)Tok.kWEEK || GetWayNode().Data==(int)Tok.kWEEK_ISO || GetWayNode().Data==(int)Tok.kYEAR) {
					aliasObject(out fs.Alias);
				}
				if (GetWayNode().Data==(int)Tok.kTABLESAMPLE) {
					tableSampleClause(out o.TableSample);
				}
				break;
			// IN and ONLY are accepted alike and not recorded; one more token is consumed before
			// the object name and one after it.
			case (int)Tok.kIN: case (int)Tok.kONLY:
				fs = new SQLFromObject(SQLContext); 
				switch (GetWayNode().Data) {
				case (int)Tok.kIN:
					Get();
					break;
				case (int)Tok.kONLY:
					Get();
					break;
				default: throw new System.Exception("Inadmissible value.");
				}
				Get();
				dbObject(out ((SQLFromObject)fs).FromObj);
				Get();
				if (GetWayNode().Data==(int)Tok.DELIMITED_IDENTIFIER || GetWayNode().Data==(int)Tok.ANY_IDENTIFIER || GetWayNode().Data==(int)Tok.kABS || GetWayNode().Data==(int)Tok.kABSVAL || GetWayNode().Data==(int)Tok.kAVG || GetWayNode().Data==(int)Tok.kAS || GetWayNode().Data==(int)Tok.kCASE || GetWayNode().Data==(int)Tok.kCAST || GetWayNode().Data==(int)Tok.kCEILING || GetWayNode().Data==(int)Tok.kCHAR || GetWayNode().Data==(int)Tok.kCHR || GetWayNode().Data==(int)Tok.kCONCAT || GetWayNode().Data==(int)Tok.kCOUNT || GetWayNode().Data==(int)Tok.kCOUNT_BIG || GetWayNode().Data==(int)Tok.kDATE || GetWayNode().Data==(int)Tok.kDAY || GetWayNode().Data==(int)Tok.kDAYOFWEEK || GetWayNode().Data==(int)Tok.kDAYOFWEEK_ISO || GetWayNode().Data==(int)Tok.kDAYOFYEAR || GetWayNode().Data==(int)Tok.kDAYS || GetWayNode().Data==(int)Tok.kEXTRACT || GetWayNode().Data==(int)Tok.kFIRST_DAY || GetWayNode().Data==(int)Tok.kFLOOR || GetWayNode().Data==(int)Tok.kGETHINT || GetWayNode().Data==(int)Tok.kHOUR || GetWayNode().Data==(int)Tok.kIFNULL || GetWayNode().Data==(int)Tok.kINSERT || GetWayNode().Data==(int)Tok.kINT || GetWayNode().Data==(int)Tok.kJULIAN_DAY || GetWayNode().Data==(int)Tok.kLAST_DAY || GetWayNode().Data==(int)Tok.kLCASE || GetWayNode().Data==(int)Tok.kLEFT || GetWayNode().Data==(int)Tok.kLENGTH || GetWayNode().Data==(int)Tok.kLOCATE || GetWayNode().Data==(int)Tok.kLOCATE_IN_STRING || GetWayNode().Data==(int)Tok.kLOG10 || GetWayNode().Data==(int)Tok.kLOWER || GetWayNode().Data==(int)Tok.kLTRIM || GetWayNode().Data==(int)Tok.kMAX || GetWayNode().Data==(int)Tok.kMICROSECOND || GetWayNode().Data==(int)Tok.kMIDNIGHT_SECONDS || GetWayNode().Data==(int)Tok.kMIN || GetWayNode().Data==(int)Tok.kMINUTE || GetWayNode().Data==(int)Tok.kMOD || GetWayNode().Data==(int)Tok.kMONTH || GetWayNode().Data==(int)Tok.kNULLIF || GetWayNode().Data==(int)Tok.kNVL || GetWayNode().Data==(int)Tok.kPOSITION || GetWayNode().Data==(int)Tok.kPOSSTR || GetWayNode().Data==(int)Tok.kPOWER || GetWayNode().Data==(int)Tok.kQUARTER || GetWayNode().Data==(int)Tok.kRADIANS || GetWayNode().Data==(int)Tok.kRAISE_ERROR || GetWayNode().Data==(int)Tok.kRAND || GetWayNode().Data==(int)Tok.kRCASE || GetWayNode().Data==(int)Tok.kREPEAT || GetWayNode().Data==(int)Tok.kREPLACE || GetWayNode().Data==(int)Tok.kRIGHT || GetWayNode().Data==(int)Tok.kROUND || GetWayNode().Data==(int)Tok.kRTRIM || GetWayNode().Data==(int)Tok.kSECOND || GetWayNode().Data==(int)Tok.kSIGN || GetWayNode().Data==(int)Tok.kSIN || GetWayNode().Data==(int)Tok.kSMALLINT || GetWayNode().Data==(int)Tok.kSQRT || GetWayNode().Data==(int)Tok.kSTRIP || GetWayNode().Data==(int)Tok.kSUBSTRING || GetWayNode().Data==(int)Tok.kSUM || GetWayNode().Data==(int)Tok.kTIME || GetWayNode().Data==(int)Tok.kTIMESTAMP || GetWayNode().Data==(int)Tok.kTIMESTAMP_ISO || GetWayNode().Data==(int)Tok.kTIMESTAMPDIFF || GetWayNode().Data==(int)Tok.kTRANSLATE || GetWayNode().Data==(int)Tok.kTRIM || GetWayNode().Data==(int)Tok.kTRUNC || GetWayNode().Data==(int)Tok.kTRUNC_TIMESTAMP || GetWayNode().Data==(int)Tok.kUCASE || GetWayNode().Data==(int)Tok.kUPPER || GetWayNode().Data==(int)Tok.kVALUE || GetWayNode().Data==(int)Tok.kWEEK || GetWayNode().Data==(int)Tok.kWEEK_ISO || GetWayNode().Data==(int)Tok.kYEAR) {
					aliasObject(out fs.Alias);
				}
				break;
			default: throw new System.Exception("Inadmissible value.");
			}
		}

		/// <summary>
		/// Each call builds one joined source. The join kind and the ON condition are stored on the
		/// returned source itself rather than on a separate join node.
		/// </summary>
		public void joinedTable(out SQLFromSource js) {
			SQLJoinKind jk = null;
			SQLFromGroup fg;
			SQLFromSource fs; 
			switch (GetWayNode().Data) {
			// NATURAL consumes two tokens and leaves JoinKind null, with no ON condition on this
			// path; CROSS follows the same steps but records SQLJoinKindCross.
			case (int)Tok.kNATURAL:
				Get();
				Get();
				subTableSource(out js);
				js.JoinKind = null; 
				break;
			case (int)Tok.kCROSS:
				Get();
				Get();
				subTableSource(out js);
				js.JoinKind = new SQLJoinKindCross(SQLContext); 
				break;
			// LEFT, RIGHT and FULL may be followed by OUTER, and the cast to SQLJoinKindOuter
			// below requires their kinds to derive from it. A bare JOIN becomes an inner join
			// without a token being consumed at this point.
			case (int)Tok.kFULL: case (int)Tok.kINNER: case (int)Tok.kJOIN: case (int)Tok.kLEFT: case (int)Tok.kRIGHT:
				jk = null; 
				switch (GetWayNode().Data) {
				case (int)Tok.kFULL: case (int)Tok.kINNER: case (int)Tok.kLEFT: case (int)Tok.kRIGHT:
					switch (GetWayNode().Data) {
					case (int)Tok.kINNER:
						Get();
						jk = new SQLJoinKindInner(SQLContext); 
						break;
					case (int)Tok.kFULL: case (int)Tok.kLEFT: case (int)Tok.kRIGHT:
						switch (GetWayNode().Data) {
						case (int)Tok.kLEFT:
							Get();
							jk = new SQLJoinKindLeft(SQLContext); 
							break;
						case (int)Tok.kRIGHT:
							Get();
							jk = new SQLJoinKindRight(SQLContext); 
							break;
						case (int)Tok.kFULL:
							Get();
							jk = new SQLJoinKindFull(SQLContext); 
							break;
						default: throw new System.Exception("Inadmissible value.");
						}
						// Outer is set only when OUTER is written, so LEFT JOIN and LEFT OUTER
						// JOIN differ only in this flag.
						if (GetWayNode().Data==(int)Tok.kOUTER) {
							Get();
							((SQLJoinKindOuter)jk).Outer = true; 
						}
						break;
					default: throw new System.Exception("Inadmissible value.");
					}
					break;
				case (int)Tok.kJOIN:
					jk = new SQLJoinKindInner(SQLContext); 
					break;
				default: throw new System.Exception("Inadmissible value.");
				}
				// This Get consumes the JOIN keyword in every form: after INNER, after LEFT, RIGHT
				// or FULL with or without OUTER, and for a bare JOIN.
				Get();
				subTableSource(out js);
				// Joins written one after another before the first ON are nested. In JOIN b JOIN c
				// ON p ON q, b and the join to c, which holds p, form a SQLFromGroup, and the
				// outer join kind and q are set on that group.
				if (GetWayNode().Data==(int)Tok.kCROSS || GetWayNode().Data==(int)Tok.kFULL || GetWayNode().Data==(int)Tok.kINNER || GetWayNode().Data==(int)Tok.kJOIN || GetWayNode().Data==(int)Tok.kLEFT || GetWayNode().Data==(int)Tok.kNATURAL || GetWayNode().Data==(int)Tok.kRIGHT) {
					fg = new SQLFromGroup(SQLContext); 
					fg.Add(js);
					js = fg; 
					joinedTable(out fs);
					fg.Add(fs); 
					while (GetWayNode().Data==(int)Tok.kCROSS || GetWayNode().Data==(int)Tok.kFULL || GetWayNode().Data==(int)Tok.kINNER || GetWayNode().Data==(int)Tok.kJOIN || GetWayNode().Data==(int)Tok.kLEFT || GetWayNode().Data==(int)Tok.kNATURAL || GetWayNode().Data==(int)Tok.kRIGHT) {
						joinedTable(out fs);
						fg.Add(fs); 
					}
				}
				// js may now be the group, so JoinKind and JoinOn apply to the whole nested join.
				// The Get consumes ON before the condition is parsed at the logical level.
				js.JoinKind = jk;
				Get();
				expressionLogical(out js.JoinOn);
				break;
			default: throw new System.Exception("Inadmissible value.");
			}
		}
	} // end Parser
} // end namespace

#pragma warning restore 1591
