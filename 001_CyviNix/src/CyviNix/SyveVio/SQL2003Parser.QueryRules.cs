/*
 * Builds an SQL select-statement syntax tree by recursive descent, alongside WayCalc rules that
 * pass one WayPointList through Expect calls, other WayCalc rules and numbered helper calls for
 * type, interval and identifier grammar. Every parse decision reads GetWayNode().Data: in an if or
 * while, 1 enters the optional part or repeats the loop, and in a switch a small integer picks the
 * branch while any unlisted value throws. Get() consumes a token, and t.val then holds its text,
 * which is where operators, identifiers, literals and parameter names come from. Control runs from
 * SQL2003 through selectStatement, queryExpression and querySpecification into expressionLogical,
 * which descends through OR, AND, NOT, predicate, additive, factor, unary and term levels. Each
 * rule creates its node first and lets called rules fill the node's fields through out arguments,
 * all sharing SQLContext.
 */
using System;

namespace CyviNix.SyveVio
{
    internal partial class SQL2003Parser : BaseParser
{
	public void timeZoneFieldWayCalc(WayPointList ends) {
		Alt38(ends);
	} 

	public void nonSecondDatetimeFieldWayCalc(WayPointList ends) {
		Alt39(ends);
	} 

	public void dataTypeUserWayCalc(WayPointList ends) {
		qualifiedNameWayCalc(ends);
	} 

	/// <summary>
	/// The dataTypeUser, charactedSetSpecification, collateClause and referencedType rules all end
	/// up here, so a change alters all four; Iter17 runs before the closing identifier rule.
	/// </summary>
	public void qualifiedNameWayCalc(WayPointList ends) {
		Iter17(ends);
		identifierWayCalc(ends);
	} 

	public void dataTypeWayCalc(WayPointList ends) {
		Alt40(ends);
	} 

	public void predefinedTypeWayCalc(WayPointList ends) {
		Alt42(ends);
	} 

	/// <summary>
	/// rowTypeBodyWayCalc goes on to fieldDefinitionWayCalc, which reaches dataTypeWayCalc once for
	/// each field.
	/// </summary>
	public void rowTypeWayCalc(WayPointList ends) {
		Expect(ends,228);
		rowTypeBodyWayCalc(ends);
	} 

	/// <summary>
	/// The Expect arguments 300 and 301 bracket the referenced type here and also bracket the field
	/// list in rowTypeBodyWayCalc; Opt45 runs only after the second of them.
	/// </summary>
	public void referenceTypeWayCalc(WayPointList ends) {
		Expect(ends,208);
		Expect(ends,300);
		referencedTypeWayCalc(ends);
		Expect(ends,301);
		Opt45(ends);
	} 

	public void characterStringTypeWayCalc(WayPointList ends) {
		Alt43(ends);
	} 

	public void charactedSetSpecificationWayCalc(WayPointList ends) {
		qualifiedNameWayCalc(ends);
	} 

	public void collateClauseWayCalc(WayPointList ends) {
		Expect(ends,50);
		qualifiedNameWayCalc(ends);
	} 

	public void nationalCharacterStringTypeWayCalc(WayPointList ends) {
		Alt44(ends);
	} 

	public void binaryLargeObjectStringTypeWayCalc(WayPointList ends) {
		Alt45(ends);
	} 

	public void numericTypeWayCalc(WayPointList ends) {
		Alt46(ends);
	} 

	public void booleanTypeWayCalc(WayPointList ends) {
		Expect(ends,31);
	} 

	public void datetimeTypeWayCalc(WayPointList ends) {
		Alt47(ends);
	} 

	public void intervalTypeWayCalc(WayPointList ends) {
		Expect(ends,140);
		intervalQualifierWayCalc(ends);
	} 

	/// <summary>
	/// lengthWayCalc and largeObjectLengthWayCalc both begin with Expect(ends,1); the large-object
	/// form follows it with two optional steps in a fixed order.
	/// </summary>
	public void lengthWayCalc(WayPointList ends) {
		Expect(ends,1);
		Opt57(ends);
	} 

	public void characterLargeObjectTypeWayCalc(WayPointList ends) {
		Alt48(ends);
	} 

	public void largeObjectLengthWayCalc(WayPointList ends) {
		Expect(ends,1);
		Opt61(ends);
		Opt62(ends);
	} 

	public void nationalCharacterLargeObjectTypeWayCalc(WayPointList ends) {
		Alt49(ends);
	} 

	public void exactNumericTypeWayCalc(WayPointList ends) {
		Alt50(ends);
	} 

	public void approximateNumericTypeWayCalc(WayPointList ends) {
		Alt51(ends);
	} 

	public void charLengthUnitsWayCalc(WayPointList ends) {
		Alt52(ends);
	} 

	public void multiplierWayCalc(WayPointList ends) {
		Alt53(ends);
	} 

	public void withOrWithoutTimeZoneWayCalc(WayPointList ends) {
		Alt54(ends);
	} 

	public void intervalQualifierWayCalc(WayPointList ends) {
		Alt55(ends);
	} 

	/// <summary>
	/// At least one field definition is required; Iter18 covers any further ones before the closing
	/// Expect.
	/// </summary>
	public void rowTypeBodyWayCalc(WayPointList ends) {
		Expect(ends,300);
		fieldDefinitionWayCalc(ends);
		Iter18(ends);
		Expect(ends,301);
	} 

	public void fieldDefinitionWayCalc(WayPointList ends) {
		identifierWayCalc(ends);
		dataTypeWayCalc(ends);
	} 

	public void referencedTypeWayCalc(WayPointList ends) {
		qualifiedNameWayCalc(ends);
	} 

	public void scopeClauseWayCalc(WayPointList ends) {
		Expect(ends,232);
		localOrSchemaQualifierWayCalc(ends);
	} 

	public void localOrSchemaQualifierWayCalc(WayPointList ends) {
		Alt56(ends);
	} 

	public void singleDatetimeFieldWayCalc(WayPointList ends) {
		Alt57(ends);
	} 

	public void nonSecondPrimaryDatetimeFieldWayCalc(WayPointList ends) {
		Alt58(ends);
	} 

	public void startFieldWayCalc(WayPointList ends) {
		nonSecondPrimaryDatetimeFieldWayCalc(ends);
		Opt76(ends);
	} 

	public void endFieldWayCalc(WayPointList ends) {
		Alt59(ends);
	} 

	public void builtInFunctionNameWayCalc(WayPointList ends) {
		Alt60(ends);
	} 

	public void keywordAsIdentifierWayCalc(WayPointList ends) {
		Alt61(ends);
	} 

	/// <summary>
	/// Shares its first step, Expect(ends,140), with intervalTypeWayCalc, and both end in
	/// intervalQualifierWayCalc; here Opt78 and a string literal sit between them.
	/// </summary>
	public void intervalLiteralWayCalc(WayPointList ends) {
		Expect(ends,140);
		Opt78(ends);
		stringLiteralWayCalc(ends);
		intervalQualifierWayCalc(ends);
	} 

	/// <summary>
	/// Entry rule: one select statement followed by an optional trailing token.
	/// </summary>
	public void SQL2003()  {

		SQLSelectStatement stmt;
		selectStatement(out stmt);
		if (GetWayNode().Data == 1) {
			Get();
		}
	}

	/// <summary>
	/// SQLSelectStatement is passed straight to queryExpression, so the statement itself collects
	/// the query's sub-expressions; WithClause and OrderBy are left unassigned by this method when
	/// their parts are skipped.
	/// </summary>
	public void selectStatement(out SQLSelectStatement stmt)  {

		stmt = new SQLSelectStatement(SQLContext);
		if (GetWayNode().Data == 1) {
			withClause(out stmt.WithClause);
		}
		queryExpression(stmt);
		if (GetWayNode().Data == 1) {
			orderByClause(out stmt.OrderBy);
		}
		if (GetWayNode().Data == 1) Get();
	}

	/// <summary>
	/// Consumes the introducing token and then requires at least one item; every further item is
	/// preceded by a separator token consumed inside the loop.
	/// </summary>
	public void withClause(out SQLWithClause wc)  {

		wc = new SQLWithClause(SQLContext);
		SQLWithClauseItem wie;
		Get();
		withClauseItem(out wie);
		wc.Add(wie);
		while (GetWayNode().Data == 1) {
			Get();
			withClauseItem(out wie);
			wc.Add(wie);
		}
	}

	public void queryExpression(SQLSubQueryExpressions QueryExpressions)  {

		SQLSubQueryExpression subExpr;
		// A null result is not added, so the list can hold fewer entries than were parsed.
		subQueryExpression(out subExpr); if (subExpr != null) QueryExpressions.Add(subExpr);
		// Each pass handles one set operator together with the sub-expression after it; the inner
		// switch only chooses which of three tokens to consume.
		while (GetWayNode().Data == 1) {
			switch (GetWayNode().Data) {
			case 0: {
				Get();
				break;
				}
			case 1: {
				Get();
				break;
				}
			case 2: {
				Get();
				break;
				}
			default: throw new Exception("Inadmissible value."); break;
			}
			bool all;
			// Read after the switch so it holds the text of whichever operator token was just
			// consumed; the first sub-expression never receives an operator.
			string unionOperator = t.val;

			all = false;
			if (GetWayNode().Data == 1) {
				Get();
				all = true;
			}
			// For q1 op1 ALL q2 op2 q3 the list holds q1, then q2 with op1's text and All true,
			// then q3 with op2's text and All false.
			subQueryExpression(out subExpr); if (subExpr != null) { QueryExpressions.Add(subExpr); subExpr.UnionOperator = unionOperator; subExpr.All = all; }
		}
	}

	/// <summary>
	/// Two leading tokens are consumed before the first item; at least one item is required.
	/// </summary>
	public void orderByClause(out SQLOrderByClause ob)  {

		ob = new SQLOrderByClause(SQLContext);
		Get();
		Get();
		SQLOrderByItem obi;
		orderByItem(out obi);
		ob.Add(obi);
		while (GetWayNode().Data == 1) {
			Get();
			orderByItem(out obi);
			ob.Add(obi);
		}
	}

	/// <summary>
	/// Name, then an optional column-name list enclosed by two consumed tokens, then two more
	/// tokens, the subquery and one closing token.
	/// </summary>
	public void withClauseItem(out SQLWithClauseItem wi)  {

		wi = new SQLWithClauseItem(SQLContext);
		identifier(out wi.Name);
		if (GetWayNode().Data == 1) {
			Get();
			aliasExpressionList(out wi.ColumnNamesList);
			Get();
		}
		Get();
		Get();
		subSelectStatement(out wi.SubQuery);
		Get();
	}

	public void aliasExpressionList(out AstAliasExpressionsList ael)  {

		ael = new AstAliasExpressionsList(SQLContext);
		// A new alias object is made for each item; reusing one instance would add the same object
		// to the list several times.
		SQLAliasExpression ae = new SQLAliasExpression(SQLContext);
		aliasExpression(ae);
		ael.Add(ae);
		while (GetWayNode().Data == 1) {
			Get();
			ae = new SQLAliasExpression(SQLContext);
			aliasExpression(ae);
			ael.Add(ae);
		}
	}

	/// <summary>
	/// Fills an object supplied by the caller, so the caller decides the subtype (plain,
	/// equals-form or AS-form) while this rule only sets Alias.
	/// </summary>
	public void aliasExpression(SQLAliasExpression a)  {

		switch (GetWayNode().Data) {
		case 0: {
			AstTokenIdentifier str;
			identifier(out str); a.Alias = str;
			break;
			}
		case 1: {
			AstTokenString str;
			stringLiteral(out str); a.Alias = str;
			break;
			}
		default: throw new Exception("Inadmissible value."); break;
		}
	}

	public void identifier(out AstTokenIdentifier id)  {

		switch (GetWayNode().Data) {
		case 0: {
			Get();
			id = new AstTokenIdentifier(SQLContext, t.val, false);
			break;
			}
		case 1: {
			Get();
			// The double-quote delimiters are passed to Helpers.ExtractQuotedIdentifier, and true
			// marks the identifier as quoted; the other two branches keep t.val as it is and pass
			// false.
			id = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(t.val, "\"", "\""), true);
			break;
			}
		case 2: {
			// The identifier text comes from t.val afterwards, so keywordAsIdentifier must leave
			// the keyword as the last consumed token.
			keywordAsIdentifier();
			id = new AstTokenIdentifier(SQLContext, t.val, false);
			break;
			}
		default: throw new Exception("Inadmissible value."); break;
		}
	}

	/// <summary>
	/// The same as selectStatement except that it has no WITH part and no trailing token, which
	/// lets it be nested inside expressions and FROM sources.
	/// </summary>
	public void subSelectStatement(out SQLSubSelectStatement stmt)  {

		stmt = new SQLSubSelectStatement(SQLContext);
		queryExpression(stmt);
		if (GetWayNode().Data == 1) {
			orderByClause(out stmt.OrderBy);
		}
	}

	public void orderByItem(out SQLOrderByItem obi)  {

		obi = new SQLOrderByItem(SQLContext);
		expression(out obi.Expression);
		// In the direction choice, branch 0 consumes its token without touching Sort, so only
		// branch 1 changes the value to Desc.
		if (GetWayNode().Data == 1) {
			switch (GetWayNode().Data) {
			case 0: {
				Get();
				break;
				}
			case 1: {
				Get();
				obi.Sort = SQLOrderByOrders.Desc;
				break;
				}
			default: throw new Exception("Inadmissible value."); break;
			}
		}
		// A null-ordering part consumes one leading token and then requires one of two tokens; any
		// other value throws.
		if (GetWayNode().Data == 1) {
			Get();
			switch (GetWayNode().Data) {
			case 0: {
				Get();
				obi.NullOrdering = SQLOrderByNullOrdering.NullsFirst;
				break;
				}
			case 1: {
				Get();
				obi.NullOrdering = SQLOrderByNullOrdering.NullsLast;
				break;
				}
			default: throw new Exception("Inadmissible value."); break;
			}
		}
	}

	public void expression(out SQLExpressionItem ei)  {
		expressionAdd(out ei);
	}

	public void subQueryExpression(out SQLSubQueryExpression subExpr)  {

		// Set to null first so that the out parameter is assigned before a branch can throw.
		subExpr = null;
		switch (GetWayNode().Data) {
		case 0: {
			querySpecification(out subExpr);
			break;
			}
		// The bracketed form recurses through queryExpression into a nested
		// SQLSubQueryExpressions; one token is consumed before it and one after.
		case 1: {
			Get();
			subExpr = new SQLSubQueryExpressions(SQLContext);
			queryExpression((SQLSubQueryExpressions)subExpr);
			Get();
			break;
			}
		default: throw new Exception("Inadmissible value."); break;
		}
	}

	public void querySpecification(out SQLSubQueryExpression subExpr)  {

		// The optional parts are checked in a fixed order (FROM, WHERE, GROUP BY, HAVING), so they
		// are recognised only in that order; WHERE and HAVING each consume one keyword token
		// before their condition.
		subExpr = new SQLSubQuerySelectExpression(SQLContext);
		selectClause((SQLSubQuerySelectExpression)subExpr);
		if (GetWayNode().Data == 1) {
			fromClause(out ((SQLSubQuerySelectExpression)subExpr).From);
		}
		if (GetWayNode().Data == 1) {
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
	/// The leading token is always consumed; branch 0 leaves SelectMode null, and the other two
	/// consume a token and set an All or Distinct mode object.
	/// </summary>
	public void selectClause(SQLSubQuerySelectExpression subExpr)  {

		Get();
		switch (GetWayNode().Data) {
		case 0: {
			subExpr.SelectMode = null;
			break;
			}
		case 1: {
			Get();
			subExpr.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
			break;
			}
		case 2: {
			Get();
			subExpr.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
			break;
			}
		default: throw new Exception("Inadmissible value."); break;
		}
		selectList(out subExpr.SelectItems);
	}

	/// <summary>
	/// SQLFromClause is passed to tableSource as an SQLFromGroup; when the way node is not 1, the
	/// clause keeps no sources.
	/// </summary>
	public void fromClause(out SQLFromClause fc)  {

		fc = new SQLFromClause(SQLContext);
		Get();
		if (GetWayNode().Data == 1) {
			tableSource(fc);
		}
	}

	/// <summary>
	/// OR operands are flattened into one node: a OR b OR c gives a single SQLExpressionOr holding
	/// a, b and c, and a lone operand is returned without wrapping.
	/// </summary>
	public void expressionLogical(out SQLExpressionItem ei)  {

		SQLExpressionOr orExpr = null;
		expressionAnd(out ei);
		while (GetWayNode().Data == 1) {
			Get();
			if (orExpr == null) {
				orExpr = new SQLExpressionOr(SQLContext); orExpr.Add(ei);
			}
			expressionAnd(out ei); orExpr.Add(ei);
		}
		if (orExpr != null) {
			ei = orExpr;
		}
	}

	/// <summary>
	/// Two leading tokens, then one or more expressions with a separator token before each extra
	/// one.
	/// </summary>
	public void groupByList(out SQLGroupByList gbc)  {

		gbc = new SQLGroupByList(SQLContext);
		Get();
		Get();
		SQLExpressionItem ei;
		expression(out ei);
		gbc.Add(ei);
		while (GetWayNode().Data == 1) {
			Get();
			expression(out ei);
			gbc.Add(ei);
		}
	}

	public void selectList(out SQLSelectItems selectList)  {

		selectList = new SQLSelectItems(SQLContext);
		// When the way node is not 1 the returned list is empty rather than null.
		if (GetWayNode().Data == 1) {
			SQLSelectItem si;
			selectItem(out si);
			selectList.Add(si);
			while (GetWayNode().Data == 1) {
				Get();
				selectItem(out si);
				selectList.Add(si);
			}
		}
	}

	public void selectItem(out SQLSelectItem si)  {

		si = null;
		switch (GetWayNode().Data) {
		// Branch 0 consumes a single token and selects all columns.
		case 0: {
			Get();
			si = new SQLSelectItemAllColumns(SQLContext);
			break;
			}
		case 1: {
			// Alias-first form: the alias, one consumed token, then the expression, with the alias
			// stored as an SQLAliasEqualsExpression.
			SQLAliasExpression ae = new SQLAliasEqualsExpression(SQLContext);
			aliasExpression(ae);
			Get();
			si = new SQLSelectItemExpression(SQLContext);
			expression(out ((SQLSelectItemExpression)si).Expression);
			((SQLSelectItemExpression)si).Alias = ae;
			break;
			}
		case 2: {
			// Object name followed by one consumed token selects all columns of that object.
			si = new SQLSelectItemAllTableColumns(SQLContext);
			dbObject(out ((SQLSelectItemAllTableColumns)si).DatabaseObject);
			Get();
			break;
			}
		case 3: {
			// Expression with an optional alias; the inner check records whether the optional
			// token before the alias was present, through AsKeyword.
			si = new SQLSelectItemExpression(SQLContext);
			expression(out ((SQLSelectItemExpression)si).Expression);
			if (GetWayNode().Data == 1) {
				SQLAliasExpression ae = new SQLAliasExpressionAlias(SQLContext);
				if (GetWayNode().Data == 1) {
					Get();
					((SQLAliasExpressionAlias)ae).AsKeyword = true;
				}
				aliasExpression(ae);
				((SQLSelectItemExpression)si).Alias = ae;
			}
			break;
			}
		default: throw new Exception("Inadmissible value."); break;
		}
	}

	/// <summary>
	/// Reads up to four identifiers, with a separator token consumed after each one except the
	/// last. Each identifier is inserted at index 0, so a.b.c ends up stored as c, b, a, with the
	/// final name first.
	/// </summary>
	public void dbObject(out SQLDatabaseObject o)  {

		o = new SQLDatabaseObject(SQLContext);
		AstTokenIdentifier t;
		if (GetWayNode().Data == 1) {
			if (GetWayNode().Data == 1) {
				if (GetWayNode().Data == 1) {
					identifier(out t);
					o.Insert(0, t);
					Get();
				}
				identifier(out t);
				o.Insert(0, t);
				Get();
			}
			identifier(out t);
			o.Insert(0, t);
			Get();
		}
		identifier(out t);
		o.Insert(0, t);
	}

	/// <summary>
	/// The first source has no join; every later source comes from joinedTable and is added to the
	/// same group.
	/// </summary>
	public void tableSource(SQLFromGroup fi)  {

		SQLFromSource fs;
		subTableSource(out fs);
		fi.Add(fs);
		while (GetWayNode().Data == 1) {
			joinedTable(out fs); fi.Add(fs);
		}
	}

	public void subTableSource(out SQLFromSource fs)  {

		switch (GetWayNode().Data) {
		// Consumes a leading token, then parses either a nested source group or a subquery; both
		// end by consuming one closing token.
		case 0: {
			Get();
			switch (GetWayNode().Data) {
			case 0: {
				fs = new SQLFromGroup(SQLContext);
				tableSource((SQLFromGroup)fs);
				Get();
				break;
				}
			case 1: {
				fs = new SQLFromQuery(SQLContext);
				subSelectStatement(out ((SQLFromQuery)fs).SubQuery);
				Get();
				if (GetWayNode().Data == 1) {
					aliasObject(out fs.Alias);
				}
				// Optional column-name list after the alias, enclosed by two consumed tokens.
				if (GetWayNode().Data == 1) {
					Get();
					aliasExpressionList(out ((SQLFromQuery)fs).ColumnNamesList);
					Get();
				}
				break;
				}
			default: throw new Exception("Inadmissible value."); break;
			}
			break;
			}
		// Function source: name, one token, a possibly null parameter list, one token, then an
		// optional alias.
		case 1: {
			fs = new SQLFromFunction(SQLContext);
			dbObject(out ((SQLFromFunction)fs).Name);
			Get();
			functionParametersList(out ((SQLFromFunction)fs).Params);
			Get();
			if (GetWayNode().Data == 1) {
				aliasObject(out fs.Alias);
			}
			break;
			}
		case 2: {
			fs = new SQLFromObject(SQLContext);
			dbObject(out ((SQLFromObject)fs).Name);
			if (GetWayNode().Data == 1) {
				aliasObject(out fs.Alias);
			}
			break;
			}
		default: throw new Exception("Inadmissible value."); break;
		}
	}

	public void joinedTable(out SQLFromSource js)  {

		SQLJoinKind jk;
		SQLFromGroup tempjs;
		SQLFromSource newjs;
		switch (GetWayNode().Data) {
		// Branch 0 consumes one token and sets JoinKind to null; branch 1 consumes two tokens and
		// marks a cross join. Neither reads a join condition.
		case 0: {
			Get();
			subTableSource(out js);
			js.JoinKind = null;
			break;
			}
		case 1: {
			Get();
			Get();
			subTableSource(out js);
			js.JoinKind = new SQLJoinKindCross(SQLContext);
			break;
			}
		case 2: {
			jk = null;
			switch (GetWayNode().Data) {
			case 0: {
				switch (GetWayNode().Data) {
				case 0: {
					Get();
					jk = new SQLJoinKindInner(SQLContext);
					break;
					}
				case 1: {
					switch (GetWayNode().Data) {
					case 0: {
						Get();
						jk = new SQLJoinKindLeft(SQLContext);
						break;
						}
					case 1: {
						Get();
						jk = new SQLJoinKindRight(SQLContext);
						break;
						}
					case 2: {
						Get();
						jk = new SQLJoinKindFull(SQLContext);
						break;
						}
					default: throw new Exception("Inadmissible value."); break;
					}
					// The optional outer token is cast to SQLJoinKindOuter, which needs the left,
					// right and full kinds to be that type.
					if (GetWayNode().Data == 1) {
						Get();
						((SQLJoinKindOuter)jk).Outer = true;
					}
					break;
					}
				default: throw new Exception("Inadmissible value."); break;
				}
				break;
				}
			// No kind token was given, so the join defaults to inner.
			case 1: {
				jk = new SQLJoinKindInner(SQLContext);
				break;
				}
			default: throw new Exception("Inadmissible value."); break;
			}
			Get();
			subTableSource(out js);
			// Nested joins before the condition: for A JOIN B JOIN C ON x ON y, B and the join to
			// C are wrapped in one SQLFromGroup, and the group then receives the inner kind and
			// condition y.
			if (GetWayNode().Data == 1) {
				tempjs = new SQLFromGroup(SQLContext);
				tempjs.Add(js);
				js = tempjs;
				joinedTable(out newjs);
				tempjs.Add(newjs);
				while (GetWayNode().Data == 1) {
					joinedTable(out newjs);
					tempjs.Add(newjs);
				}
			}
			// The kind and condition go on the wrapping group when one was made, and otherwise on
			// the single source.
			js.JoinKind = jk;
			Get();
			expressionLogical(out js.JoinOn);
			break;
			}
		default: throw new Exception("Inadmissible value."); break;
		}
	}

	/// <summary>
	/// AsKeyword records whether the optional token before the identifier was present.
	/// </summary>
	public void aliasObject(out SQLAliasObjectAlias a)  {

		a = new SQLAliasObjectAlias(SQLContext);
		if (GetWayNode().Data == 1) {
			Get();
			a.AsKeyword = true;
		}
		identifier(out a.Alias);
	}

	/// <summary>
	/// Returns null rather than an empty list when there are no arguments, unlike expressionsList,
	/// which always builds a list and needs at least one item.
	/// </summary>
	public void functionParametersList(out SQLExpressionList parameters)  {

		parameters = null;
		if (GetWayNode().Data == 1) {
			SQLExpressionItem ei;
			expression(out ei);
			parameters = new SQLExpressionList(SQLContext); parameters.Add(ei);
			while (GetWayNode().Data == 1) {
				Get();
				expression(out ei);
				parameters.Add(ei);
			}
		}
	}

	public void stringLiteral(out AstTokenString sl)  {

		// Every one of the four token kinds is stored as the raw t.val text; unlike the quoted
		// identifier, nothing is extracted from it.
		switch (GetWayNode().Data) {
		case 0: {
			Get();
			sl = new AstTokenString(SQLContext, t.val);
			break;
			}
		case 1: {
			Get();
			sl = new AstTokenString(SQLContext, t.val);
			break;
			}
		case 2: {
			Get();
			sl = new AstTokenString(SQLContext, t.val);
			break;
			}
		case 3: {
			Get();
			sl = new AstTokenString(SQLContext, t.val);
			break;
			}
		default: throw new Exception("Inadmissible value."); break;
		}
	}

	public void expressionsList(out SQLExpressionList el)  {

		el = new SQLExpressionList(SQLContext);
		SQLExpressionItem ei;
		expression(out ei);
		el.Add(ei);
		while (GetWayNode().Data == 1) {
			Get();
			expression(out ei);
			el.Add(ei);
		}
	}

	/// <summary>
	/// Flattened in the same way as expressionLogical: a AND b AND c gives a single
	/// SQLExpressionAnd with three items.
	/// </summary>
	public void expressionAnd(out SQLExpressionItem ei)  {

		SQLExpressionAnd andExpr = null;
		expressionNot(out ei);
		while (GetWayNode().Data == 1) {
			Get();
			if (andExpr == null) {
				andExpr = new SQLExpressionAnd(SQLContext); andExpr.Add(ei);
			}
			expressionNot(out ei); andExpr.Add(ei);
		}
		if (andExpr != null) {
			ei = andExpr;
		}
	}

	public void expressionNot(out SQLExpressionItem ei)  {

		switch (GetWayNode().Data) {
		case 0: {
			// Recursion allows the prefix to repeat: two of them around x give Not(Not(x)).
			Get();
			expressionNot(out ei);
			ei = new SQLExpressionNot(SQLContext, ei);
			break;
			}
		case 1: {
			expressionLogicalTerm(out ei);
			break;
			}
		default: throw new Exception("Inadmissible value."); break;
		}
	}

	public void expressionLogicalTerm(out SQLExpressionItem ei)  {

		SQLExpressionLikeTemplate le;
		SQLExpressionBetween bet;
		SQLExpressionIn ein;
		SQLOperator op;
		bool haveNot;
		SQLExpressionConstant ec;
		switch (GetWayNode().Data) {
		// A bracketed logical condition, kept as an SQLExpressionBrackets node so the grouping
		// survives in the tree.
		case 0: {
			Get();
			expressionLogical(out ei);
			Get();
			ei = new SQLExpressionBrackets(SQLContext, ei);
			break;
			}
		case 1: {
			switch (GetWayNode().Data) {
			// Branch 0 leaves the left operand null, so the predicate nodes below can be built
			// with no left side.
			case 0: {
				ei = null;
				break;
				}
			case 1: {
				expression(out ei);
				break;
				}
			default: throw new Exception("Inadmissible value."); break;
			}
			haveNot = false;
			switch (GetWayNode().Data) {
			// The truth-value test is stored as a binary "=" against a constant keyword True or
			// False.
			case 0: {
				Get();
				op = new SQLOperator(SQLContext, "=");
				ec = new SQLExpressionConstant(SQLContext);
				switch (GetWayNode().Data) {
				case 0: {
					Get();
					ec.AddKeyword("True", false, 2);
					break;
					}
				case 1: {
					Get();
					ec.AddKeyword("False", false, 2);
					break;
					}
				default: throw new Exception("Inadmissible value."); break;
				}
				ei = new SQLExpressionOperatorBinary(SQLContext, ei, op, ec);
				break;
				}
			case 1: {
				// After the operator, either a plain right-hand expression or a quantified
				// comparison against a subquery follows.
				comparisonOperator(out op);
				switch (GetWayNode().Data) {
				case 0: {
					ei = new SQLExpressionOperatorBinary(SQLContext, ei, op);
					expression(out ((SQLExpressionOperatorBinary)ei).RExpression);
					break;
					}
				case 1: {
					expressionCompWithSet(ei, op, out ei);
					break;
					}
				default: throw new Exception("Inadmissible value."); break;
				}
				break;
				}
			case 2: {
				// One token, an optional negation token that sets haveNot, then a closing token
				// before the IsNull node is built.
				Get();
				if (GetWayNode().Data == 1) {
					Get();
					haveNot = true;
				}
				Get();
				ei = new SQLExpressionIsNull(SQLContext, ei);
				((SQLExpressionIsNull)ei).HaveNot = haveNot;
				break;
				}
			case 3: {
				le = new SQLExpressionLikeTemplate(SQLContext, ei);
				ei = le;
				// The negation flag is set on the node itself, and LikeOperator is always "Like";
				// the escape expression is optional.
				if (GetWayNode().Data == 1) {
					Get();
					le.HaveNot = true;
				}
				Get();
				le.LikeOperator = "Like";
				expression(out ((SQLExpressionLikeTemplate)ei).Like);
				if (GetWayNode().Data == 1) {
					Get();
					expression(out ((SQLExpressionLikeTemplate)ei).Escape);
				}
				break;
				}
			case 4: {
				bet = new SQLExpressionBetween(SQLContext, ei);
				bet.LExpression = ei;
				// Parses an optional negation, then the minimum and maximum, each preceded by one
				// consumed token.
				ei = bet; if (GetWayNode().Data == 1) {
					Get();
					bet.HaveNot = true;
				}
				Get();
				expression(out ((SQLExpressionBetween)ei).Min);
				Get();
				expression(out ((SQLExpressionBetween)ei).Max);
				break;
				}
			case 5: {
				if (GetWayNode().Data == 1) {
					Get();
					haveNot = true;
				}
				// Two tokens are consumed before a subquery or a value list and one after it; ein
				// is always replaced by one of the two branches before HaveNot is set.
				Get();
				Get();
				ein = null;
				switch (GetWayNode().Data) {
				case 0: {
					ein = new SQLExpressionInSubQuery(SQLContext, ei);
					subSelectStatement(out ((SQLExpressionInSubQuery)ein).SubQuery);
					break;
					}
				case 1: {
					ein = new SQLExpressionInSet(SQLContext, ei);
					expressionsList(out ((SQLExpressionInSet)ein).SetItems);
					break;
					}
				default: throw new Exception("Inadmissible value."); break;
				}
				ein.HaveNot = haveNot;
				ei = ein;
				Get();
				break;
				}
			default: throw new Exception("Inadmissible value."); break;
			}
			break;
			}
		case 2: {
			// Two leading tokens, the subquery, then one closing token.
			Get();
			Get();
			ei = new SQLExpressionExists(SQLContext);
			subSelectStatement(out ((SQLExpressionExists)ei).SubQuery);
			Get();
			break;
			}
		case 3: {
			expressionOverlaps(out ei);
			break;
			}
		default: throw new Exception("Inadmissible value."); break;
		}
	}

	public void comparisonOperator(out SQLOperator o)  {

		// Every branch consumes exactly one token; the operator text is taken from t.val after the
		// switch, so it is whatever that token read.
		switch (GetWayNode().Data) {
		case 0: {
			Get();
			break;
			}
		case 1: {
			Get();
			break;
			}
		case 2: {
			Get();
			break;
			}
		case 3: {
			Get();
			break;
			}
		case 4: {
			Get();
			break;
			}
		case 5: {
			Get();
			break;
			}
		case 6: {
			Get();
			break;
			}
		default: throw new Exception("Inadmissible value."); break;
		}
		o = new SQLOperator(SQLContext, t.val);
	}

	public void expressionCompWithSet(SQLExpressionItem e, SQLOperator o, out SQLExpressionItem ei)  {

		// Starts as All, but each branch overwrites the value, so the initial value only satisfies
		// definite assignment.
		SQLCompareWithSet cws = SQLCompareWithSet.All;
		switch (GetWayNode().Data) {
		case 0: {
			Get();
			cws = SQLCompareWithSet.All;
			break;
			}
		case 1: {
			Get();
			cws = SQLCompareWithSet.Some;
			break;
			}
		case 2: {
			Get();
			cws = SQLCompareWithSet.Any;
			break;
			}
		default: throw new Exception("Inadmissible value."); break;
		}
		Get();
		// Built as SQLExpressionCompWithSubQuery; CompareType is set on it after the subquery and
		// the closing token are consumed.
		ei = new SQLExpressionCompWithSubQuery(SQLContext, e, o);
		subSelectStatement(out ((SQLExpressionCompWithSubQuery)ei).SubQuery);
		Get();
		((SQLExpressionCompWithSet)ei).CompareType = cws;
	}

	public void expressionOverlaps(out SQLExpressionItem ei)  {

		// A fixed shape: one token, left begin, one token, left end, three tokens, right begin,
		// one token, right end, one closing token.
		SQLExpressionOverlaps eo = new SQLExpressionOverlaps(SQLContext);
		ei = eo;
		Get();
		expression(out eo.LeftBegin);
		Get();
		expression(out eo.LeftEnd);
		Get();
		Get();
		Get();
		expression(out eo.RightBegin);
		Get();
		expression(out eo.RightEnd);
		Get();
	}

	/// <summary>
	/// Left-associative: a op1 b op2 c becomes Binary(Binary(a, op1, b), op2, c), because the tree
	/// built so far becomes the left side of each new node.
	/// </summary>
	public void expressionAdd(out SQLExpressionItem ei)  {

		expressionFactor(out ei);
		while (GetWayNode().Data == 1) {
			switch (GetWayNode().Data) {
			case 0: {
				Get();
				break;
				}
			case 1: {
				Get();
				break;
				}
			case 2: {
				Get();
				break;
				}
			default: throw new Exception("Inadmissible value."); break;
			}
			SQLOperator o;
			o = new SQLOperator(SQLContext, t.val);
			ei = new SQLExpressionOperatorBinary(SQLContext, ei, o);
			expressionFactor(out ((SQLExpressionOperatorBinary)ei).RExpression);
		}
	}

	/// <summary>
	/// Same left-associative chaining as expressionAdd, one level tighter, using unary expressions
	/// as operands.
	/// </summary>
	public void expressionFactor(out SQLExpressionItem ei)  {

		expressionUnary(out ei);
		while (GetWayNode().Data == 1) {
			switch (GetWayNode().Data) {
			case 0: {
				Get();
				break;
				}
			case 1: {
				Get();
				break;
				}
			case 2: {
				Get();
				break;
				}
			default: throw new Exception("Inadmissible value."); break;
			}
			SQLOperator o;
			o = new SQLOperator(SQLContext, t.val);
			ei = new SQLExpressionOperatorBinary(SQLContext, ei, o);
			expressionUnary(out ((SQLExpressionOperatorBinary)ei).RExpression);
		}
	}

	public void expressionUnary(out SQLExpressionItem ei)  {

		switch (GetWayNode().Data) {
		case 0: {
			switch (GetWayNode().Data) {
			case 0: {
				Get();
				break;
				}
			case 1: {
				Get();
				break;
				}
			case 2: {
				Get();
				break;
				}
			default: throw new Exception("Inadmissible value."); break;
			}
			// The prefix text comes from the consumed token, and recursion allows chains, so two
			// prefixes before x give Prefix(Prefix(x)).
			ei = new SQLExpressionOperatorPrefix(SQLContext, t.val);
			expressionUnary(out ((SQLExpressionOperatorPrefix)ei).LExpression);
			break;
			}
		case 1: {
			expressionTerm(out ei);
			break;
			}
		default: throw new Exception("Inadmissible value."); break;
		}
	}

	public void expressionTerm(out SQLExpressionItem ei)  {

		AstTokenIdentifier id;
		switch (GetWayNode().Data) {
		// A bracketed value expression; unlike the logical-term bracket it holds an expression,
		// not a condition.
		case 0: {
			Get();
			expression(out ei);
			Get();
			ei = new SQLExpressionBrackets(SQLContext, ei);
			break;
			}
		case 1: {
			constant(out ei);
			break;
			}
		case 2: {
			ei = new SQLExpressionColumn(SQLContext);
			dbColumn(out ((SQLExpressionColumn)ei).Column);
			break;
			}
		case 3: {
			SQLFunction(out ei);
			break;
			}
		case 4: {
			ei = new SQLExpressionSelect(SQLContext);
			Get();
			subSelectStatement(out ((SQLExpressionSelect)ei).SubQuery);
			Get();
			break;
			}
		case 5: {
			caseFunction(out ei);
			break;
			}
		case 6: {
			castFunction(out ei);
			break;
			}
		case 7: {
			numericValueFunction(out ei);
			break;
			}
		case 8: {
			substringFunction(out ei);
			break;
			}
		// A positional parameter with symbol "?" and an optional numeric name taken from the next
		// token.
		case 9: {
			Get();
			ei = new SQLExpressionParameter(SQLContext);
			((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, "?");
			if (GetWayNode().Data == 1) {
				Get();
				((SQLExpressionParameter)ei).Name = new AstTokenNumber(SQLContext, t.val);
			}
			break;
			}
		// A named parameter with symbol ":", whose name is either an identifier or a number token;
		// any other way value throws.
		case 10: {
			Get();
			ei = new SQLExpressionParameter(SQLContext);
			((SQLExpressionParameter)ei).Symbol = new AstTokenSymbol(SQLContext, ":");
			switch (GetWayNode().Data) {
			case 0: {
				identifier(out id);
				((SQLExpressionParameter)ei).Name = id;
				break;
				}
			case 1: {
				Get();
				((SQLExpressionParameter)ei).Name = new AstTokenNumber(SQLContext, t.val);
				break;
				}
			default: throw new Exception("Inadmissible value."); break;
			}
			break;
			}
		default: throw new Exception("Inadmissible value."); break;
		}
	}
}
}
