/*
 * Mirrors the Access select grammar in two sets of methods. The WayCalc methods and Alt36 carry a
 * WayPointList of possible positions forward: Expect moves them over a required token,
 * CheckLAToken tests a lookahead token, and AddWayNode records which alternative each surviving
 * path took. The build methods, starting at Access, never test tokens themselves. At every branch
 * point they read GetWayNode().Data: a value of 1 takes an optional part or one more loop pass,
 * and otherwise the value picks the numbered case of a switch. They consume tokens with Get, read
 * the just-consumed text from t.val, and create SQL* node objects bound to SQLContext.
 */
using System;

namespace CyviNix.SyveVio
{
	/// <summary>
	///  Parser for the dialect Access Database Engine
	/// </summary>
	internal partial class AccessParser : BaseParser
	{
		/// <summary>
		/// Handles a choice among 14 single-token alternatives. Each alternative starts from the
		/// same incoming positions, and the positions reached by every alternative whose lookahead
		/// token matches are merged, so more than one alternative may stay open. Example: with two
		/// incoming positions, if tokens 11 and 54 both pass CheckLAToken, the result holds the
		/// positions after each, tagged with way nodes 0 and 12. If none pass, ends comes back
		/// empty.
		/// </summary>
		protected void Alt36(WayPointList ends)
		{
		    // With no positions to extend there is nothing to try, and no pooled lists are taken.
		    if (ends.Count == 0)
		        return;

		    // Pooled list holding the incoming positions; it goes back to WayPointListCache in the
		    // finally block even if an Expect call throws.
		    var curEnds = Helpers.WayPointListCache.Get();
		    try
		    {
		        // From here on curEnds keeps the start set and ends is reused as scratch space for
		        // each alternative.
		        curEnds.MoveFrom(ends);

		        // Collects the positions reached by every matching alternative.
		        var resEnds = Helpers.WayPointListCache.Get();
		        try
		        {
		            // Reset to the start set so this alternative is not tried from positions left
		            // behind by the previous one.
		            ends.CopyFrom(curEnds);
		            if (CheckLAToken(ends, 11))
		            {
		                // The number given to AddWayNode is the alternative's 0-based position in
		                // this list, not its token id.
		                AddWayNode(ends, 0);
		                Expect(ends, 11);
		                // Accumulate rather than replace, so later alternatives add to earlier
		                // matches.
		                resEnds.AddFrom(ends);
		            }
		            
		            ends.CopyFrom(curEnds);
		            if (CheckLAToken(ends, 13))
		            {
		                AddWayNode(ends, 1);
		                Expect(ends, 13);
		                resEnds.AddFrom(ends);
		            }
		            
		            ends.CopyFrom(curEnds);
		            if (CheckLAToken(ends, 12))
		            {
		                AddWayNode(ends, 2);
		                Expect(ends, 12);
		                resEnds.AddFrom(ends);
		            }

		            ends.CopyFrom(curEnds);
		            if (CheckLAToken(ends, 14))
		            {
		                AddWayNode(ends, 3);
		                Expect(ends, 14);
		                resEnds.AddFrom(ends);
		            }

		            ends.CopyFrom(curEnds);
		            if (CheckLAToken(ends, 15))
		            {
		                AddWayNode(ends, 4);
		                Expect(ends, 15);
		                resEnds.AddFrom(ends);
		            }
		            
		            ends.CopyFrom(curEnds);
		            if (CheckLAToken(ends, 16))
		            {
		                AddWayNode(ends, 5);
		                Expect(ends, 16);
		                resEnds.AddFrom(ends);
		            }

		            ends.CopyFrom(curEnds);
		            if (CheckLAToken(ends, 17))
		            {
		                AddWayNode(ends, 6);
		                Expect(ends, 17);
		                resEnds.AddFrom(ends);
		            }

		            ends.CopyFrom(curEnds);
		            if (CheckLAToken(ends, 18))
		            {
		                AddWayNode(ends, 7);
		                Expect(ends, 18);
		                resEnds.AddFrom(ends);
		            }
		            
		            ends.CopyFrom(curEnds);
		            if (CheckLAToken(ends, 19))
		            {
		                AddWayNode(ends, 8);
		                Expect(ends, 19);
		                resEnds.AddFrom(ends);
		            }			            

		            ends.CopyFrom(curEnds);
		            if (CheckLAToken(ends, 87))
		            {
		                AddWayNode(ends, 9);
		                Expect(ends, 87);
		                resEnds.AddFrom(ends);
		            }

		            ends.CopyFrom(curEnds);
		            if (CheckLAToken(ends, 171))
		            {
		                AddWayNode(ends, 10);
		                Expect(ends, 171);
		                resEnds.AddFrom(ends);
		            }

		            ends.CopyFrom(curEnds);
		            if (CheckLAToken(ends, 233))
		            {
		                AddWayNode(ends, 11);
		                Expect(ends, 233);
		                resEnds.AddFrom(ends);
		            }

		            ends.CopyFrom(curEnds);
		            if (CheckLAToken(ends, 54))
		            {
		                AddWayNode(ends, 12);
		                Expect(ends, 54);
		                resEnds.AddFrom(ends);
		            }

		            ends.CopyFrom(curEnds);
		            if (CheckLAToken(ends, 191))
		            {
		                AddWayNode(ends, 13);
		                Expect(ends, 191);
		                resEnds.AddFrom(ends);
		            }

		            // The merged result replaces the caller's list; positions for alternatives
		            // whose token did not match are dropped.
		            ends.MoveFrom(resEnds);
		        }
		        finally
		        {
		            Helpers.WayPointListCache.Put(resEnds);
		        }
		    }
		    finally
		    {
		        Helpers.WayPointListCache.Put(curEnds);
		    }
		}
		/// <summary>
		/// Entry point of the way calculation, matching Access below.
		/// </summary>
		public void AccessWayCalc(WayPointList ends)
 		{
			selectStatementWayCalc(ends);
		}
		/// <summary>
		/// Same order as selectStatement: the query expression, then the optional order-by part and
		/// the optional trailing token.
		/// </summary>
		public void selectStatementWayCalc(WayPointList ends)
 		{
			queryExpressionWayCalc(ends);
			Opt1(ends);
			Opt2(ends);
		}
		public void queryExpressionWayCalc(WayPointList ends)
 		{
			subQueryExpressionWayCalc(ends);
			Iter1(ends);
		}
		public void orderByClauseWayCalc(WayPointList ends)
 		{
			// These two fixed tokens are the two that orderByClause consumes with its paired Get
			// calls.
			Expect(ends, 306);
			Expect(ends, 47);
			orderByItemWayCalc(ends);
			Iter2(ends);
		}
		public void subSelectStatementWayCalc(WayPointList ends)
 		{
			queryExpressionWayCalc(ends);
			Opt4(ends);
		}
		public void orderByItemWayCalc(WayPointList ends)
 		{
			expressionWayCalc(ends);
			Opt5(ends);
		}
		public void expressionWayCalc(WayPointList ends)
 		{
			expressionAndWayCalc(ends);
			Iter3(ends);
		}
		public void subQueryExpressionWayCalc(WayPointList ends)
 		{
			Alt2(ends);
		}
		public void querySpecificationWayCalc(WayPointList ends)
 		{
			selectClauseWayCalc(ends);
			Alt3(ends);
			Opt6(ends);
			Opt7(ends);
			Opt8(ends);
			Opt9(ends);
		}
		public void selectClauseWayCalc(WayPointList ends)
 		{
			// Token 240 corresponds to the leading Get in selectClause.
			Expect(ends, 240);
			Alt4(ends);
			Opt10(ends);
			selectListWayCalc(ends);
		}
		public void intoClauseWayCalc(WayPointList ends)
 		{
			Expect(ends, 163);
			qualifiedNameWayCalc(ends);
		}
		public void fromClauseWayCalc(WayPointList ends)
 		{
			Expect(ends, 129);
			Opt11(ends);
		}
		public void expressionLogicalWayCalc(WayPointList ends)
 		{
			expressionWayCalc(ends);
		}
		public void groupByListWayCalc(WayPointList ends)
 		{
			// These two fixed tokens correspond to the two leading Get calls in groupByList.
			Expect(ends, 137);
			Expect(ends, 47);
			expressionWayCalc(ends);
			Iter4(ends);
		}
		public void selectListWayCalc(WayPointList ends)
 		{
			Opt12(ends);
		}
		public void qualifiedNameWayCalc(WayPointList ends)
 		{
			// Iter6 covers the repeated qualifier parts before the last identifier, matching the
			// loop in qualifiedName.
			Iter6(ends);
			identifierWayCalc(ends);
		}
		public void selectItemWayCalc(WayPointList ends)
 		{
			Alt7(ends);
		}
		public void dbObjectWayCalc(WayPointList ends)
 		{
			Opt14(ends);
			identifierWayCalc(ends);
		}
		public void aliasExpressionWayCalc(WayPointList ends)
 		{
			Alt8(ends);
		}
		public void tableSourceWayCalc(WayPointList ends)
 		{
			subTableSourceWayCalc(ends);
			Iter7(ends);
		}
		public void subTableSourceWayCalc(WayPointList ends)
 		{
			Alt9(ends);
		}
		public void joinedTableWayCalc(WayPointList ends)
 		{
			Alt11(ends);
		}
		public void aliasObjectWayCalc(WayPointList ends)
 		{
			Opt20(ends);
			identifierWayCalc(ends);
		}
		public void functionParametersListWayCalc(WayPointList ends)
 		{
			Opt21(ends);
		}
		public void identifierWayCalc(WayPointList ends)
 		{
			Alt15(ends);
		}
		public void stringLiteralWayCalc(WayPointList ends)
 		{
			// A string literal is one token, consumed by a single Get in stringLiteral.
			Expect(ends, 6);
		}
		public void expressionsListWayCalc(WayPointList ends)
 		{
			expressionWayCalc(ends);
			Iter10(ends);
		}
		public void expressionAndWayCalc(WayPointList ends)
 		{
			expressionNotWayCalc(ends);
			Iter11(ends);
		}
		public void expressionNotWayCalc(WayPointList ends)
 		{
			Alt16(ends);
		}
		public void expressionCompareWayCalc(WayPointList ends)
 		{
			Alt17(ends);
		}
		public void expressionCompareRightPartWayCalc(WayPointList ends)
 		{
			Alt18(ends);
		}
		public void comparisonOperatorWayCalc(WayPointList ends)
 		{
			Alt20(ends);
		}
		public void expressionAddWayCalc(WayPointList ends)
 		{
			expressionFactorWayCalc(ends);
			Iter12(ends);
		}
		public void expressionFactorWayCalc(WayPointList ends)
 		{
			expressionUnaryWayCalc(ends);
			Iter13(ends);
		}
		public void expressionUnaryWayCalc(WayPointList ends)
 		{
			Alt23(ends);
		}
		public void expressionTermWayCalc(WayPointList ends)
 		{
			Alt25(ends);
		}
		public void constantWayCalc(WayPointList ends)
 		{
			Alt26(ends);
		}
		public void dbColumnWayCalc(WayPointList ends)
 		{
			Opt28(ends);
			Alt31(ends);
		}
		public void SQLFunctionWayCalc(WayPointList ends)
 		{
			Alt32(ends);
			// Two fixed tokens surround Alt33's alternatives.
			Expect(ends, 308);
			Alt33(ends);
			Expect(ends, 309);
		}
		public void builtInFunctionNameWayCalc(WayPointList ends)
 		{
			Alt35(ends);
		}
		public void keywordAsIdentifierWayCalc(WayPointList ends)
 		{
			Alt36(ends);
		}
		/// <summary>
		/// Top-level rule: parses a single select statement.
		/// </summary>
		public void Access()
 		{
			SQLSelectStatement stmt;

			selectStatement(out stmt);
		}
		/// <summary>
		/// The statement itself is the list of query expressions that queryExpression fills.
		/// </summary>
		public void selectStatement(out SQLSelectStatement stmt)
 		{
			stmt = new SQLSelectStatement(SQLContext);
			queryExpression(stmt);
			if (GetWayNode().Data == 1) {
				orderByClause(out stmt.OrderBy);
			}
			// Optional trailing token, consumed and not stored in the tree.
			if (GetWayNode().Data == 1) {
				Get();
			}
		} 
		/// <summary>
		/// Parses one or more query expressions joined by set operators. Each expression after the
		/// first carries the operator text and the flag that preceded it, while the first has
		/// neither set here.
		/// </summary>
		public void queryExpression(SQLSubQueryExpressions QueryExpressions)
 		{
			SQLSubQueryExpression SubExpression;

			subQueryExpression(out SubExpression);
			if (SubExpression != null)
				QueryExpressions.Add(SubExpression);
			while (GetWayNode().Data == 1) {
				// Consumes the operator token, so t.val below is its text.
				Get();

				bool Distinct;

				string UnionOperator = t.val;
				Distinct = false;
				// The optional token after the operator sets the flag that is stored in All.
				if (GetWayNode().Data == 1) {
					Get();
					Distinct = true;
				}
				
				subQueryExpression(out SubExpression);
				if (SubExpression != null)
				{
				    QueryExpressions.Add(SubExpression);
				    SubExpression.UnionOperator = UnionOperator;
				    SubExpression.All = Distinct;
				}
			}
		}
		/// <summary>
		/// The two leading Get calls consume the clause's keyword tokens. At least one item
		/// follows, then one more for each separator token.
		/// </summary>
		public void orderByClause(out SQLOrderByClause ob)
 		{
			SQLOrderByItem obi;

			ob = new SQLOrderByClause(SQLContext);
			Get();
			Get();
			orderByItem(out obi);
			ob.Add(obi);
			while (GetWayNode().Data == 1) {
				Get();
				orderByItem(out obi);
				ob.Add(obi);
			}
		} 
		public void subSelectStatement(out SQLSubSelectStatement stmt)
 		{
			stmt = new SQLSubSelectStatement(SQLContext);
			queryExpression(stmt);
			if (GetWayNode().Data == 1) {
				orderByClause(out stmt.OrderBy);
			}
		} 
		public void orderByItem(out SQLOrderByItem obi)
 		{
			obi = new SQLOrderByItem(SQLContext);
			expression(out obi.Expression);
			// Direction is optional; without it Sort keeps whatever SQLOrderByItem starts with.
			// Case 0 consumes its token without changing Sort, and only case 1 sets Desc.
			if (GetWayNode().Data == 1) {
				switch (GetWayNode().Data) {
				case 0:
					Get();
					break;
				case 1:
					Get();
					obi.Sort = SQLOrderByOrders.Desc;
					break;
				default: throw new System.Exception("Inadmissible value.");
				}
			}
		} 
		/// <summary>
		/// OR chains are built flat: a OR b OR c yields one SQLExpressionOr holding three operands,
		/// not nested pairs. A single operand with no OR is returned unwrapped.
		/// </summary>
		public void expression(out SQLExpressionItem ei)
 		{

			SQLExpressionOr eiOr = null;

			expressionAnd(out ei);
			while (GetWayNode().Data == 1) {
				Get();

				// The wrapper is created on the first operator and seeded with the operand parsed
				// before it.
				if (eiOr == null)
				{
				    eiOr = new SQLExpressionOr(SQLContext);
				    eiOr.Add(ei);
				}
				
				expressionAnd(out ei);
				eiOr.Add(ei);
			}
			if (eiOr != null)
				ei = eiOr;
		} 
		public void subQueryExpression(out SQLSubQueryExpression subExpr)
 		{
			subExpr = null;
			switch (GetWayNode().Data) {
			case 0:
				querySpecification(out subExpr);
				break;
			// Nested query expression: the two Get calls consume the bracketing tokens before and
			// after it.
			case 1:
				Get();
				subExpr = new SQLSubQueryExpressions(SQLContext);
				queryExpression((SQLSubQueryExpressions)subExpr);
				Get();
				break;
			default: throw new System.Exception("Inadmissible value.");
			}
		} 
		/// <summary>
		/// Clauses are filled in a fixed order: the select clause, an optional into target, then
		/// optional from, where, group-by and having. Any clause that is absent stays unassigned.
		/// </summary>
		public void querySpecification(out SQLSubQueryExpression subExpr)
 		{

			AccessSubQuerySelectExpressionExtender subSelExpr;

			subExpr = new SQLSubQuerySelectExpression(SQLContext);
			// Access-specific parts such as Into and Top live on the extender, so the node's
			// Extender must be an AccessSubQuerySelectExpressionExtender.
			subSelExpr = (AccessSubQuerySelectExpressionExtender)subExpr.Extender;
			selectClause((SQLSubQuerySelectExpression)subExpr);
			switch (GetWayNode().Data) {
			case 0:
				intoClause(out subSelExpr.Into);
				break;
			case 1:
				break;
			default: throw new System.Exception("Inadmissible value.");
			}
			if (GetWayNode().Data == 1) {
				fromClause(out ((SQLSubQuerySelectExpression)subExpr).From);
			}
			if (GetWayNode().Data == 1) {
				// Consumes the clause's keyword token before its condition; the having branch
				// below does the same.
				Get();
				expressionLogical(out ((SQLSubQuerySelectExpression)subExpr).Where);
			}
			if (GetWayNode().Data == 1) {
				groupByList(out ((SQLSubQuerySelectExpression)subExpr).GroupBy);
			}
			if (GetWayNode().Data == 1) {
				Get();
				expressionLogical(out ((SQLSubQuerySelectExpression)subExpr).Having);
			}
		} 
		/// <summary>
		/// Consumes the select keyword, then an optional mode, an optional top part and the item
		/// list. SelectMode stays null when no mode token is given.
		/// </summary>
		public void selectClause(SQLSubQuerySelectExpression subExpr)
 		{
			Get();
			AccessSubQuerySelectExpressionExtender subSelExpr;
			SQLExpressionItem ei;
			switch (GetWayNode().Data) {
			case 0:
				subExpr.SelectMode = null;
				break;
			case 1:
				Get();
				subExpr.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
				break;
			case 2:
				Get();
				subExpr.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
				break;
			case 3:
				Get();
				subExpr.SelectMode = new SQLSubQuerySelectModeDistinctRow(SQLContext);
				break;
			default: throw new System.Exception("Inadmissible value.");
			}
			// Top part: a count expression follows its keyword. Case 0 keeps it as a row count,
			// while case 1 consumes one more token and makes it a percentage.
			if (GetWayNode().Data == 1) {
				Get();
				subSelExpr = (AccessSubQuerySelectExpressionExtender)subExpr.Extender;
				expression(out ei);
				switch (GetWayNode().Data) {
				case 0:
					subSelExpr.Top = new SQLSubQueryTopRows(SQLContext);
					((SQLSubQueryTopRows)subSelExpr.Top).Count = ei;
					break;
				case 1:
					Get();
					subSelExpr.Top = new SQLSubQueryTopPercent(SQLContext);
					((SQLSubQueryTopPercent)subSelExpr.Top).Count = ei;
					break;
				default: throw new System.Exception("Inadmissible value.");
				}
			}
			selectList(out subExpr.SelectItems);
		} 
		public void intoClause(out SQLQualifiedName qn)
 		{
			Get();
			qualifiedName(out qn);
		} 
		public void fromClause(out SQLFromClause fc)
 		{
			// The from clause may consist of its keyword alone. The source list is filled only
			// when a table source follows, so it can be empty.
			fc = new SQLFromClause(SQLContext);
			Get();
			if (GetWayNode().Data == 1) {
				tableSource(fc);
			}
		} 
		public void expressionLogical(out SQLExpressionItem ei)
 		{
			expression(out ei);
		} 
		public void groupByList(out SQLGroupByList gbc)
 		{
		    SQLExpressionItem ei;
			gbc = new SQLGroupByList(SQLContext);
			// Two keyword tokens precede the first grouping expression; each further expression
			// follows a separator token.
			Get();
			Get();
			expression(out ei);
			gbc.Add(ei);
			while (GetWayNode().Data == 1) {
				Get();
				expression(out ei);
				gbc.Add(ei);
			}
		} 
		/// <summary>
		/// The item list may be empty. Each item after the first is preceded by a separator token
		/// that Get consumes.
		/// </summary>
		public void selectList(out SQLSelectItems selectList)
 		{
		    SQLSelectItem si;
			selectList = new SQLSelectItems(SQLContext);
			if (GetWayNode().Data == 1) {
				selectItem(out si);
				selectList.Add(si);
				while (GetWayNode().Data == 1) {
					Get();
					selectItem(out si);
					selectList.Add(si);
				}
			}
		} 
		/// <summary>
		/// Parts are inserted at index 0, so the stored order is reversed. For a.b.c the loop
		/// inserts a, then b, and the final identifier c, giving [c, b, a].
		/// </summary>
		public void qualifiedName(out SQLQualifiedName qn)
 		{
			AstTokenIdentifier id;
			qn = new SQLQualifiedName(SQLContext);
			while (GetWayNode().Data == 1) {
				identifier(out id);
				// Both separator tokens are consumed the same way, and the tree does not record
				// which one appeared.
				switch (GetWayNode().Data) {
				case 0:
					Get();
					break;
				case 1:
					Get();
					break;
				default: throw new System.Exception("Inadmissible value.");
				}
				qn.Insert(0, id);
			}
			identifier(out id);
			qn.Insert(0, id);
		} 
		/// <summary>
		/// Case 0 is the all-columns item. Case 1 is the all-columns-of-one-object form, whose
		/// trailing token Get consumes after the name. Case 2 is an expression with an optional
		/// alias.
		/// </summary>
		public void selectItem(out SQLSelectItem si)
 		{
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
				if (GetWayNode().Data == 1) {
					// AsKeyword is set to true unconditionally because this branch is entered only
					// after consuming the alias keyword token.
					Get();
					SQLAliasExpression sqla = new SQLAliasExpressionAlias(SQLContext);
					((SQLAliasExpressionAlias)sqla).AsKeyword = true;
					aliasExpression(sqla);
					((SQLSelectItemExpression)si).Alias = sqla;
				}
				break;
			default: throw new System.Exception("Inadmissible value.");
			}
		} 
		/// <summary>
		/// Reads up to four name parts. Each nested test that is 1 adds one leading part and
		/// consumes the separator after it. As in qualifiedName, inserting at index 0 reverses the
		/// order, so x.y is stored as [y, x].
		/// </summary>
		public void dbObject(out SQLDatabaseObject o)
 		{
			AstTokenIdentifier id; o = new SQLDatabaseObject(SQLContext);
			if (GetWayNode().Data == 1) {
				if (GetWayNode().Data == 1) {
					if (GetWayNode().Data == 1) {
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
				Get();
			}
			identifier(out id);
			o.Insert(0, id);
		} 
		/// <summary>
		/// An alias is either an identifier or a string literal; both are stored in the same Alias
		/// field.
		/// </summary>
		public void aliasExpression(SQLAliasExpression a)
 		{
			switch (GetWayNode().Data) {
			case 0:
				AstTokenIdentifier id;
				identifier(out id);
				a.Alias = id;
				break;
			case 1:
				AstTokenString str;
				stringLiteral(out str);
				a.Alias = str;
				break;
			default: throw new System.Exception("Inadmissible value.");
			}
		} 
		/// <summary>
		/// The first source and every joined source after it are added flat to the same group, in
		/// source order.
		/// </summary>
		public void tableSource(SQLFromGroup fi)
 		{
			SQLFromSource FromSource;

			subTableSource(out FromSource);
			fi.Add(FromSource);
			while (GetWayNode().Data == 1) {
				joinedTable(out FromSource);
				fi.Add(FromSource);
			}
		} 
		public void subTableSource(out SQLFromSource fs)
 		{
			// Three forms: a bracketed group or subquery, a function call with parameters, or a
			// named object with an optional alias.
			switch (GetWayNode().Data) {
			case 0:
				Get();
				switch (GetWayNode().Data) {
				case 0:
					fs = new SQLFromGroup(SQLContext);
					tableSource((SQLFromGroup)fs);
					// Consumes the closing token of the bracketed group.
					Get();
					return;
				case 1:
					fs = new SQLFromQuery(SQLContext);
					subSelectStatement(out ((SQLFromQuery)fs).SubQuery);
					Get();
					// After the closing token, a subquery source always takes an alias through
					// aliasObject, which requires an identifier.
					aliasObject(out fs.Alias);
					return;
				default: throw new System.Exception("Inadmissible value.");
				}
			case 1:
				fs = new SQLFromFunction(SQLContext);
				dbObject(out ((SQLFromFunction)fs).Name);
				// These tokens open and close the parameter list; functionParametersList accepts
				// an empty list between them.
				Get();
				functionParametersList(out ((SQLFromFunction)fs).Params);
				Get();
				return;
			case 2:
				fs = new SQLFromObject(SQLContext);
				dbObject(out ((SQLFromObject)fs).Name);
				if (GetWayNode().Data == 1) {
					aliasObject(out fs.Alias);
				}
				return;
			default: throw new System.Exception("Inadmissible value.");
			}
		} 
		public void joinedTable(out SQLFromSource js)
 		{
			SQLJoinKind joinType;
			SQLFromGroup fg;
			SQLFromSource fs;

			// Case 0 is a source after a single separator token, with no join kind. Case 1 is a
			// two-token cross join. Case 2 is an inner, left or right join with an on-condition.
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
				joinType = null;
				switch (GetWayNode().Data) {
				case 0:
					switch (GetWayNode().Data) {
					case 0:
						Get();
						joinType = new SQLJoinKindInner(SQLContext);
						break;
					case 1:
						switch (GetWayNode().Data) {
						case 0:
							Get();
							joinType = new SQLJoinKindLeft(SQLContext);
							break;
						case 1:
							Get();
							joinType = new SQLJoinKindRight(SQLContext);
							break;
						default: throw new System.Exception("Inadmissible value.");
						}
						// The outer flag applies only to left and right joins; the cast relies on
						// both kinds being SQLJoinKindOuter.
						if (GetWayNode().Data == 1) {
							Get();
							((SQLJoinKindOuter)joinType).Outer = true;
						}
						break;
					default: throw new System.Exception("Inadmissible value.");
					}
					break;
				// No join-type token is present, so the join is treated as inner.
				case 1:
					joinType = new SQLJoinKindInner(SQLContext);
					break;
				default: throw new System.Exception("Inadmissible value.");
				}
				// Consumes the join keyword itself.
				Get();
				subTableSource(out js);
				// Handles nested joins before the on-condition. The source and its nested joins
				// are wrapped in a new group, and this join's kind and condition go on the group.
				// For A JOIN B JOIN C ON p ON q, the inner call takes JOIN C ON p, and the group
				// [B, C] gets q.
				if (GetWayNode().Data == 1) {
					fg = new SQLFromGroup(SQLContext);
					fg.Add(js);
					js = fg;
					joinedTable(out fs);
					fg.Add(fs);
					while (GetWayNode().Data == 1) {
						joinedTable(out fs);
						fg.Add(fs);
					}
				}
				js.JoinKind = joinType;
				// Consumes the on keyword before the join condition.
				Get();
				expressionLogical(out js.JoinOn);
				break;
			default: throw new System.Exception("Inadmissible value.");
			}
		} 
		/// <summary>
		/// The alias keyword is optional and is recorded in AsKeyword; the identifier is required.
		/// </summary>
		public void aliasObject(out SQLAliasObjectAlias a)
 		{
			a = new SQLAliasObjectAlias(SQLContext);
			if (GetWayNode().Data == 1) {
				Get();
				a.AsKeyword = true;
			}
			identifier(out a.Alias);
		} 
		/// <summary>
		/// Parameters may be absent, which leaves an empty list; otherwise they are separated by
		/// tokens that Get consumes.
		/// </summary>
		public void functionParametersList(out SQLExpressionList parameters)
 		{
		    SQLExpressionItem param;
			parameters = new SQLExpressionList(SQLContext);
			if (GetWayNode().Data == 1) {
				expression(out param);
				parameters.Add(param);
				while (GetWayNode().Data == 1) {
					Get();
					expression(out param);
					parameters.Add(param);
				}
			}
		} 
		/// <summary>
		/// Case 0 keeps the token text. Case 1 is a quoted name whose first and last characters are
		/// stripped. Case 2 builds the name from a keyword.
		/// </summary>
		public void identifier(out AstTokenIdentifier id)
 		{
			switch (GetWayNode().Data) {
			case 0:
				Get();
				id = new AstTokenIdentifier(SQLContext, t.val, false);
				break;
			case 1:
				Get();
				// A six-character quoted token keeps its four inner characters. The token must be
				// at least two characters long for Substring to succeed.
				id = new AstTokenIdentifier(SQLContext, t.val.Substring(1, t.val.Length - 2), true);
				break;
			case 2:
				keywordAsIdentifier();
				id = new AstTokenIdentifier(SQLContext, t.val, false);
				break;
			default: throw new System.Exception("Inadmissible value.");
			}
		} 
		public void stringLiteral(out AstTokenString sl)
 		{
			Get();
			// The literal's token text is stored as it is, without trimming.
			sl = new AstTokenString(SQLContext, t.val);
		} 
		/// <summary>
		/// One or more expressions, separated by tokens that Get consumes.
		/// </summary>
		public void expressionsList(out SQLExpressionList el)
 		{
		    SQLExpressionItem ei;
			el = new SQLExpressionList(SQLContext);
			expression(out ei);
			el.Add(ei);
			while (GetWayNode().Data == 1) {
				Get();
				expression(out ei);
				el.Add(ei);
			}
		} 
		/// <summary>
		/// Builds AND chains flat, as expression does for OR: a AND b AND c gives one
		/// SQLExpressionAnd with three operands, and a lone operand is returned unwrapped. Because
		/// expression calls this method for each operand, AND binds tighter than OR.
		/// </summary>
		public void expressionAnd(out SQLExpressionItem ei)
 		{

			SQLExpressionAnd eiAnd = null;

			expressionNot(out ei);
			while (GetWayNode().Data == 1) {
				Get();

				if (eiAnd == null)
				{
				    eiAnd = new SQLExpressionAnd(SQLContext);
				    eiAnd.Add(ei);
				}

				expressionNot(out ei);
				eiAnd.Add(ei);
			}
			if (eiAnd != null)
				ei = eiAnd;
		} 
		/// <summary>
		/// Prefix negation recurses, so two negations yield a SQLExpressionNot that wraps another
		/// SQLExpressionNot.
		/// </summary>
		public void expressionNot(out SQLExpressionItem ei)
 		{
			switch (GetWayNode().Data) {
			case 0:
				Get();
				expressionNot(out ei);
				ei = new SQLExpressionNot(SQLContext, ei);
				break;
			case 1:
				expressionCompare(out ei);
				break;
			default: throw new System.Exception("Inadmissible value.");
			}
		} 
		public void expressionCompare(out SQLExpressionItem ei)
 		{
			switch (GetWayNode().Data) {
			case 0:
                // Case 0 is a right part with no left operand. Because ei is null going in, the
                // resulting node's left side is null.
                ei = null;
				expressionCompareRightPart(ref ei);
				break;
			case 1:
				expressionAdd(out ei);
				// The comparison part is optional; without it the additive expression is returned
				// unchanged.
				if (GetWayNode().Data == 1) {
					expressionCompareRightPart(ref ei);
				}
				break;
			default: throw new System.Exception("Inadmissible value.");
			}
		} 
		/// <summary>
		/// Takes the left operand by ref and replaces it with a node that wraps it.
		/// </summary>
		public void expressionCompareRightPart(ref SQLExpressionItem ei)
 		{
			SQLOperator op;
			SQLExpressionItem eiRight;

			SQLExpressionLikeTemplate eiLike;
			SQLExpressionBetween eiBetween;
			SQLExpressionIn eiIn;

			bool bHaveNot = false;

			switch (GetWayNode().Data) {
			case 0:
				comparisonOperator(out op);
				// The right side is parsed with expressionCompare, so chained comparisons nest to
				// the right: a = b < c becomes Binary(a, =, Binary(b, <, c)).
				expressionCompare(out eiRight);
				ei = new SQLExpressionOperatorBinary(SQLContext, ei, op, eiRight);
				break;
			case 1:
				// Consumes the leading keyword. An optional negation token sets HaveNot, and the
				// last Get consumes the null token.
				Get();
				ei = new SQLExpressionIsNull(SQLContext, ei);
				if (GetWayNode().Data == 1) {
					Get();
					((SQLExpressionIs)ei).HaveNot = true;
				}
				Get();
				break;
			case 2:
				eiLike = new SQLExpressionLikeTemplate(SQLContext);
				eiLike.LExpression = ei;
				ei = eiLike;
				if (GetWayNode().Data == 1) {
					Get();
					eiLike.HaveNot = true;
				}
				Get();
				// The operator text is stored as the fixed word Like, not copied from the token.
				eiLike.LikeOperator = "Like";
				expressionAdd(out eiLike.Like);
				// Optional escape expression, which follows its own keyword token.
				if (GetWayNode().Data == 1) {
					Get();
					expressionAdd(out eiLike.Escape);
				}
				break;
			case 3:
				eiBetween = new SQLExpressionBetween(SQLContext);
				eiBetween.LExpression = ei;
				ei = eiBetween;
				if (GetWayNode().Data == 1) {
					Get();
					eiBetween.HaveNot = true;
				}
				// These two Get calls consume the keyword before the lower bound and the separator
				// between the two bounds.
				Get();
				expressionAdd(out eiBetween.Min);
				Get();
				expressionAdd(out eiBetween.Max);
				break;
			case 4:
				if (GetWayNode().Data == 1) {
					Get();
					bHaveNot = true;
				}
				// Consumes the keyword and the opening token before the subquery or value list;
				// the final Get consumes the closing token.
				Get();
				Get();
				
				eiIn = null;
				switch (GetWayNode().Data) {
				case 0:
					eiIn = new SQLExpressionInSubQuery(SQLContext, ei);
					ei = eiIn;
					subSelectStatement(out ((SQLExpressionInSubQuery)eiIn).SubQuery);
					break;
				case 1:
					eiIn = new SQLExpressionInSet(SQLContext, ei);
					ei = eiIn;
					expressionsList(out ((SQLExpressionInSet)eiIn).SetItems);
					break;
				default: throw new System.Exception("Inadmissible value.");
				}
				// HaveNot is applied after the node is chosen, because the negation token is read
				// before either node type exists.
				eiIn.HaveNot = bHaveNot;
				Get();
				break;
			default: throw new System.Exception("Inadmissible value.");
			}
		} 
		/// <summary>
		/// All six operator branches only consume a token; the operator text is taken afterwards
		/// from t.val.
		/// </summary>
		public void comparisonOperator(out SQLOperator o)
 		{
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
			default: throw new System.Exception("Inadmissible value.");
			}
			o = new SQLOperator(SQLContext, t.val);
		} 
		/// <summary>
		/// Left-associative: a op b op c becomes Binary(Binary(a, op, b), op, c), because each loop
		/// pass wraps the result so far as the left operand. Three operator tokens are accepted
		/// here, and operands come from expressionFactor, so that level's operators bind tighter.
		/// </summary>
		public void expressionAdd(out SQLExpressionItem ei)
 		{

			SQLOperator op;
			SQLExpressionItem eiOperand;

			expressionFactor(out ei);
			while (GetWayNode().Data == 1) {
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
				default: throw new System.Exception("Inadmissible value.");
				}
				op = new SQLOperator(SQLContext, t.val);
				expressionFactor(out eiOperand);
				ei = new SQLExpressionOperatorBinary(SQLContext, ei, op, eiOperand);
			}
		} 
		/// <summary>
		/// Uses the same left-associative loop as expressionAdd, over five operator tokens with
		/// unary operands.
		/// </summary>
		public void expressionFactor(out SQLExpressionItem ei)
 		{

			SQLOperator op;
			SQLExpressionItem eiOperand;
			expressionUnary(out ei);
			while (GetWayNode().Data == 1) {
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
				default: throw new System.Exception("Inadmissible value.");
				}
				op = new SQLOperator(SQLContext, t.val);
				expressionUnary(out eiOperand);
				ei = new SQLExpressionOperatorBinary(SQLContext, ei, op, eiOperand);
			}
		} 
		public void expressionUnary(out SQLExpressionItem ei)
 		{
			// Case 0 is a prefix operator from one of two tokens, recorded by its text and applied
			// to a recursively parsed unary expression. Case 1 falls through to a term.
			switch (GetWayNode().Data) {
			case 0:
				switch (GetWayNode().Data) {
				case 0:
					Get();
					break;
				case 1:
					Get();
					break;
				default: throw new System.Exception("Inadmissible value.");
				}
				ei = new SQLExpressionOperatorPrefix(SQLContext, t.val);
				expressionUnary(out ((SQLExpressionExpressionItem)ei).LExpression);
				break;
			case 1:
				expressionTerm(out ei);
				break;
			default: throw new System.Exception("Inadmissible value.");
			}
		} 
		public void expressionTerm(out SQLExpressionItem ei)
 		{
			// Cases: 0 bracketed expression, 1 constant, 2 column, 3 function call, 4 bracketed
			// subquery, 5 existence test on a subquery, 6 to 8 parameters.
			switch (GetWayNode().Data) {
			case 0:
				Get();
				expression(out ei);
				Get();
				ei = new SQLExpressionBrackets(SQLContext, ei);
				break;
			case 1:
				constant(out ei);
				break;
			case 2:
				ei = new SQLExpressionColumn(SQLContext);
				dbColumn(out ((SQLExpressionColumn)ei).Column);
				break;
			case 3:
				SQLFunction(out ei);
				break;
			case 4:
				ei = new SQLExpressionSelect(SQLContext);
				Get();
				subSelectStatement(out ((SQLExpressionSelect)ei).SubQuery);
				Get();
				break;
			case 5:
				// Consumes the keyword and the opening token; the last Get consumes the closing
				// token.
				Get();
				Get();
				ei = new SQLExpressionExists(SQLContext);
				subSelectStatement(out ((SQLExpressionExists)ei).SubQuery);
				Get();
				break;
			case 6:
				// Parameter token: the symbol is fixed for each case, and the name is the token
				// text without its first character. A three-character token keeps its last two
				// characters as the name, while a one-character token gets no name.
				Get();
				ei = new SQLExpressionParameter(SQLContext);
				((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, "?");
				if (t.val.Length > 1)
					((SQLExpressionParameter)ei).Name = new AstToken(SQLContext, t.val.Substring(1));
				break;
			case 7:
				Get();
				ei = new SQLExpressionParameter(SQLContext);
				((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, ":");
				if (t.val.Length > 1)
					((SQLExpressionParameter)ei).Name = new AstToken(SQLContext, t.val.Substring(1));
				break;
			case 8:
				Get();
				ei = new SQLExpressionParameter(SQLContext);
				((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, "@");
				if (t.val.Length > 1)
					((SQLExpressionParameter)ei).Name = new AstToken(SQLContext, t.val.Substring(1));
				break;
			default: throw new System.Exception("Inadmissible value.");
			}
		} 
		/// <summary>
		/// Numbers keep their token text. Null, Yes, No, True and False are stored as fixed words
		/// regardless of how the token was written.
		/// </summary>
		public void constant(out SQLExpressionItem ei)
 		{
		    AstTokenString str;
			ei = new SQLExpressionConstant(SQLContext);
			switch (GetWayNode().Data) {
			case 0:
				Get();
				((SQLExpressionConstant)ei).AddNumber(t.val, false, 2);
				break;
			case 1:
				Get();
				((SQLExpressionConstant)ei).AddNumber(t.val, false, 2);
				break;
			case 2:
				Get();
				((SQLExpressionConstant)ei).AddKeyword("Null", false, 2);
				break;
			case 3:
				stringLiteral(out str);
				((SQLExpressionConstant)ei).Add(str);
				break;
			case 4:
				Get();
				((SQLExpressionConstant)ei).AddNumber(t.val, false, 2);
				break;
			case 5:
				Get();
				((SQLExpressionConstant)ei).AddKeyword("Yes", false, 2);
				break;
			case 6:
				Get();
				((SQLExpressionConstant)ei).AddKeyword("No", false, 2);
				break;
			case 7:
				Get();
				((SQLExpressionConstant)ei).AddKeyword("True", false, 2);
				break;
			case 8:
				Get();
				((SQLExpressionConstant)ei).AddKeyword("False", false, 2);
				break;
			case 9:
				Get();
				((SQLExpressionConstant)ei).AddString(t.val, false, 2);
				break;
			default: throw new System.Exception("Inadmissible value.");
			}
		} 
	} // internal class AccessParser
} // namespace CyviNix.SyveVio
