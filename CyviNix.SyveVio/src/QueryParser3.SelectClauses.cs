/*
 * Builds SQL select-statement syntax trees from a token stream by recursive descent. Each Parse
 * method reads the lookahead through GetWayNode().Data, consumes tokens with Get, and fills an out
 * parameter or a node passed in, with every node sharing SQLContext. ParseSelectStatementBody
 * drives the top level: it creates an SQLSelectStatement and then runs the WITH, union-chain,
 * ORDER BY, forClause and skip steps in that order. ParseUnionChain feeds ParseSubQueryExpression,
 * which either parses one select or recurses into a nested chain, while conditions descend from
 * ParseOrExpression to ParseAndExpression to ParseNotExpression. An unmatched lookahead in a
 * switch throws Exception("Wrong expression").
 */
using System;

using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

#pragma warning disable 1591

internal partial class QueryParser3 : BaseParser
{
		/// <summary>
		/// This wrapper, like each wrapper down to ParseTableReference2, forwards the same
		/// WayPointList unchanged to one or two other parse steps.
		/// </summary>
		public void ParseQuery(WayPointList list)
		{
			ParseQueryBody2(list);
			}
	public void ParseQueryBody2(WayPointList list)
		{
			// The order of the two calls matters, because both read from the same list and the
			// same token cursor.
			ParseExpressionChain(list);
			ParseTerm(list);
			}
	public void ParseSetPart(WayPointList list)
		{
			ParseStatementBody(list);
			}
	public void ParseJoinPart(WayPointList list)
		{
			ParseSelectItem2(list);
			}
	public void ParseFilterPart(WayPointList list)
		{
			ParseOperandOrUnary(list);
			}
	public void ParseGroupedQuery(WayPointList list)
		{
			ParseConditionalExpression(list);
			ParseTerm(list);
			}
	public void ParseCombinedClauses(WayPointList list)
		{
			ParseLeadingClause(list);
			ParseOperandList(list);
			}
	public void ParseLeadingClause(WayPointList list)
		{
			ParseTermSuffix2(list);
			}
	public void ParseTrailingClause(WayPointList list)
		{
			ParseIdentifierReference(list);
			}
	public void ParseOrderedQuery(WayPointList list)
		{
			ParseOptionalTerminator2(list);
			ParseTerm(list);
			}
	public void ParseHavingPart(WayPointList list)
		{
			ParseOperatorChain(list);
			}
	public void ParseWherePart(WayPointList list)
		{
			ParseKeywordToken(list);
			}
	public void ParseTableReference2(WayPointList list)
		{
			ParseJoinKind(list);
			}
	public void ExpectTerminator(WayPointList list)
		{
			Expect(list, 8);
			}
	public void ParseFromPart(WayPointList list)
		{
			ParseOperatorSetOne(list);
			}
	public void ParseIntoPart(WayPointList list)
		{
			ParseKeywordAlternatives(list);
			}
	public void ParseSelectStatement()
		{
			SQLSelectStatement statement;
			ParseSelectStatementBody(out statement);
			}
	public void ParseSelectStatementBody(out SQLSelectStatement statement)
		{
			// The statement is created before any token is read, and is then passed to
			// ParseUnionChain as the SQLSubQueryExpressions collection that receives its operands.
			statement = new SQLSelectStatement(SQLContext);
			// Tokens are skipped while the lookahead is 1, both before the body and, in the loop
			// at the end, after it.
			while(GetWayNode().Data == 1){
				Get();
				}
			// Each optional clause is guarded by its own lookahead check, so the clauses are
			// accepted only in the fixed order WITH, union chain, ORDER BY, for, skip.
			if(GetWayNode().Data == 1){
				ParseWithClause(out statement.WithClause);
				}
			ParseUnionChain(statement);
			if(GetWayNode().Data == 1){
				ParseOrderByClause(out statement.OrderBy);
				}
			if(GetWayNode().Data == 1){
				forClause();
				}
			if(GetWayNode().Data == 1){
				ParseSkipPart();
				}
			while(GetWayNode().Data == 1){
				Get();
				}
			}
	public void ParseWithClause(out SQLWithClause withClause)
		{
			withClause = new SQLWithClause(SQLContext);
			// This consumes the introducing token. At least one item is required, and each further
			// item is preceded by one separator token.
			Get();
			SQLWithClauseItem item;
			ParseWithClauseItem(out item);
			withClause.Add(item);
			while(GetWayNode().Data == 1){
				Get();
				ParseWithClauseItem(out item);
				withClause.Add(item);
				}
			}
	public void ParseUnionChain(SQLSubQueryExpressions expressions)
		{
			SQLSubQueryExpression expression;
			ParseSubQueryExpression(out expression);
			expressions.Add(expression);
			while(GetWayNode().Data == 1){
				// The ALL flag is reset on each pass, so it never carries over from an earlier
				// operator.
				bool all = false;
				string unionOperator;
				switch(GetWayNode().Data){
					case 0:{
							Get();
							unionOperator = "UNION";
							if(GetWayNode().Data == 1){
								Get();
								all = true;
								}
							break;
							}
					case 1:{
							Get();
							unionOperator = "INTERSECT";
							break;
							}
					case 2:{
							Get();
							unionOperator = "EXCEPT";
							break;
							}
					default:{
							throw new Exception("Wrong expression");
							}
					}
				ParseSubQueryExpression(out expression);
				expressions.Add(expression);
				// The operator is stored on the right-hand operand, and the first operand keeps no
				// operator. For "A UNION ALL B EXCEPT C" the chain holds three expressions: B with
				// "UNION" and All true, and C with "EXCEPT" and All false.
				expression.UnionOperator = unionOperator;
				expression.All = all;
				}
			}
	public void ParseOrderByClause(out SQLOrderByClause orderBy)
		{
			orderBy = new SQLOrderByClause(SQLContext);
			// These two calls consume the two introducing keyword tokens before the first item.
			Get();
			Get();
			SQLOrderByItem item;
			ParseOrderByItem(out item);
			orderBy.Add(item);
			while(GetWayNode().Data == 1){
				Get();
				ParseOrderByItem(out item);
				orderBy.Add(item);
				}
			}
	public void forClause()
		{
			// Only tokens are consumed here and no node is built. The clause is either one token,
			// or a token followed by one of three alternatives and then up to three optional
			// groups of two, two and three tokens.
			Get();
			switch(GetWayNode().Data){
				case 0:{
						Get();
						break;
						}
				case 1:{
						Get();
						switch(GetWayNode().Data){
							case 0:{
									Get();
									break;
									}
							case 1:{
									Get();
									break;
									}
							case 2:{
									Get();
									break;
									}
							default:{
									throw new Exception("Wrong expression");
									}
							}
						if(GetWayNode().Data == 1){
							Get();
							Get();
							}
						if(GetWayNode().Data == 1){
							Get();
							Get();
							}
						if(GetWayNode().Data == 1){
							Get();
							Get();
							Get();
							}
						break;
						}
				default:{
						throw new Exception("Wrong expression");
						}
				}
			}
	public void ParseSkipPart()
		{
			// The clause has two leading tokens, one or more alias parts separated by single
			// tokens, and one closing token.
			Get();
			Get();
			ParseAliasPart();
			while(GetWayNode().Data == 1){
				Get();
				ParseAliasPart();
				}
			Get();
			}
	public void ParseSubSelectStatement(out SQLSubSelectStatement statement)
		{
			statement = new SQLSubSelectStatement(SQLContext);
			// Unlike the top-level body, a sub-select has no WITH, forClause or skip step and no
			// token skipping. The alias lets the statement act as the collection that
			// ParseUnionChain fills.
			SQLSubSelectStatement expressions = statement;
			ParseUnionChain(expressions);
			if(GetWayNode().Data == 1){
				ParseOrderByClause(out statement.OrderBy);
				}
			}
	public void ParseWithClauseItem(out SQLWithClauseItem item)
		{
			item = new SQLWithClauseItem(SQLContext);
			// The item's layout is a name, two tokens, a sub-select, and one closing token.
			ParseIdentifier(out item.Name);
			Get();
			Get();
			ParseSubSelectStatement(out item.SubQuery);
			Get();
			}
	public void ParseIdentifier(out AstTokenIdentifier identifier)
		{
			switch(GetWayNode().Data){
				case 0:{
						Get();
						// t.val is the text of the token just consumed. For a plain identifier,
						// the third argument is true only when ServerVersion is below 100.
						identifier = new AstTokenIdentifier( SQLContext, t.val, ServerVersion < 100);
						break;
						}
				case 1:{
						Get();
						// For bracketed names, Helpers.ExtractQuotedIdentifier strips the "[" and
						// "]" delimiters, and the flag is always true.
						identifier = new AstTokenIdentifier( SQLContext, Helpers.ExtractQuotedIdentifier(t.val, "[", "]"), true);
						break;
						}
				case 2:{
						Get();
						// This case works the same way as the bracketed one, using a single
						// delimiter from ResourceStrings for both ends.
						identifier = new AstTokenIdentifier( SQLContext, Helpers.ExtractQuotedIdentifier(t.val, ResourceStrings.GetInternedString("", 61008), ResourceStrings.GetInternedString("", 61008)), true);
						break;
						}
				case 3:{
						// A reserved keyword is accepted as a name, and its text is taken from
						// t.val after SkipReservedKeyword.
						SkipReservedKeyword();
						identifier = new AstTokenIdentifier( SQLContext, t.val, ServerVersion < 100);
						break;
						}
				default:{
						throw new Exception("Wrong expression");
						}
				}
			}
	public void ParseOrderByItem(out SQLOrderByItem item)
		{
			item = new SQLOrderByItem(SQLContext);
			ParseExpressionItem(out item.Expression);
			// Sort keeps its default unless case 1 sets Desc. Case 0 consumes its token without
			// changing Sort.
			if(GetWayNode().Data == 1){
				switch(GetWayNode().Data){
					case 0:{
							Get();
							break;
							}
					case 1:{
							Get();
							item.Sort = SQLOrderByOrders.Desc;
							break;
							}
					default:{
							throw new Exception("Wrong expression");
							}
					}
				}
			}
	public void ParseExpressionItem(out SQLExpressionItem expression)
		{
			ParseAdditiveExpression(out expression);
			}
	public void ParseSubQueryExpression(out SQLSubQueryExpression expression)
		{
			expression = null;
			switch(GetWayNode().Data){
				case 0:{
						ParseSubQuerySelect(out expression);
						}
				break;
				// This form consumes one token before the nested chain and one after it. It
				// returns an SQLSubQueryExpressions, so chains can nest to any depth.
				case 1:{
						Get();
						expression = new SQLSubQueryExpressions(SQLContext);
						ParseUnionChain((SQLSubQueryExpressions)expression);
						Get();
						break;
						}
				default:{
						throw new Exception("Wrong expression");
						}
				}
			}
	public void ParseSubQuerySelect(out SQLSubQueryExpression expression)
		{
			expression = new SQLSubQuerySelectExpression(SQLContext);
			SQLSubQuerySelectExpression select =(SQLSubQuerySelectExpression)expression;
			// The clauses follow in a fixed order: FROM, WHERE, GROUP BY, HAVING. WHERE and HAVING
			// have their keyword consumed here, while FROM and GROUP BY consume their own
			// keywords.
			ParseSelectHead(select);
			if(GetWayNode().Data == 1){
				ParseFromClause(out select.From);
				}
			if(GetWayNode().Data == 1){
				Get();
				ParseOrExpression(out select.Where);
				}
			if(GetWayNode().Data == 1){
				ParseGroupByList(out select.GroupBy);
				}
			if(GetWayNode().Data == 1){
				Get();
				ParseOrExpression(out select.Having);
				}
			}
	public void ParseSelectHead(SQLSubQuerySelectExpression select)
		{
			// This consumes the select keyword. SelectMode stays null when no ALL or DISTINCT
			// modifier follows.
			Get();
			switch(GetWayNode().Data){
				case 0:{
						select.SelectMode = null;
						break;
						}
				case 1:{
						Get();
						select.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
						break;
						}
				case 2:{
						Get();
						select.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
						break;
						}
				default:{
						throw new Exception("Wrong expression");
						}
				}
			if(GetWayNode().Data == 1){
				SybaseSubQuerySelectExpressionExtender extender;
				switch(GetWayNode().Data){
					case 0:{
							Get();
							// The cast requires select.Extender to be a
							// SybaseSubQuerySelectExpressionExtender, and any other type throws
							// InvalidCastException.
							extender =(SybaseSubQuerySelectExpressionExtender)select.Extender;
							extender.Top = new SQLSubQueryFirstSkipClause(SQLContext);
							break;
							}
					case 1:{
							Get();
							extender =(SybaseSubQuerySelectExpressionExtender)select.Extender;
							extender.Top = new SQLSubQueryTopRows(SQLContext);
							ParseExpressionItem(out ((SQLSubQueryTopRows)extender.Top).Count);
							// An optional Start expression follows Count after two tokens.
							if(GetWayNode().Data == 1){
								Get();
								Get();
								ParseExpressionItem(out ((SQLSubQueryTopRows)extender.Top).Start);
								}
							break;
							}
					default:{
							throw new Exception("Wrong expression");
							}
					}
				}
			ParseSelectItems(out select.SelectItems);
			}
	public void ParseFromClause(out SQLFromClause fromClause)
		{
			fromClause = new SQLFromClause(SQLContext);
			Get();
			// With no table group, this returns an empty SQLFromClause after consuming only the
			// keyword.
			if(GetWayNode().Data == 1){
				ReadFromGroup(fromClause);
				}
			}
	public void ParseOrExpression(out SQLExpressionItem expression)
		{
			SQLExpressionOr orExpression = null;
			ParseAndExpression(out expression);
			while(GetWayNode().Data == 1){
				Get();
				// An SQLExpressionOr is built only when a separator appears, so a single operand
				// is returned unwrapped. "a OR b OR c" gives one flat node with three children
				// rather than nested nodes.
				if(orExpression == null){
					orExpression = new SQLExpressionOr(SQLContext);
					orExpression.Add(expression);
					}
				ParseAndExpression(out expression);
				orExpression.Add(expression);
				}
			if(orExpression != null){
				expression = orExpression;
				}
			}
	public void ParseGroupByList(out SQLGroupByList groupBy)
		{
			groupBy = new SQLGroupByList(SQLContext);
			// These two calls consume the two keyword tokens before the first grouping expression.
			Get();
			Get();
			SQLExpressionItem expression;
			ParseExpressionItem(out expression);
			groupBy.Add(expression);
			while(GetWayNode().Data == 1){
				Get();
				ParseExpressionItem(out expression);
				groupBy.Add(expression);
				}
			}
	public void ParseSelectItems(out SQLSelectItems selectItems)
		{
			selectItems = new SQLSelectItems(SQLContext);
			switch(GetWayNode().Data){
				case 0:{
						// Case 0 leaves the collection empty without consuming any token.
						break;
						}
				case 1:{
						SQLSelectItem item;
						ParseSelectItem(out item);
						selectItems.Add(item);
						while(GetWayNode().Data == 1){
							Get();
							ParseSelectItem(out item);
							selectItems.Add(item);
							}
						break;
						}
				default:{
						throw new Exception("Wrong expression");
						}
				}
			}
	public void ParseAliasPart()
		{
			// Every accepted branch consumes exactly two tokens, and only the first two branches
			// check which second token follows.
			switch(GetWayNode().Data){
				case 0:{
						Get();
						switch(GetWayNode().Data){
							case 0:{
									Get();
									break;
									}
							case 1:{
									Get();
									break;
									}
							case 2:{
									Get();
									break;
									}
							default:{
									throw new Exception("Wrong expression");
									}
							}
						break;
						}
				case 3:{
						Get();
						switch(GetWayNode().Data){
							case 0:{
									Get();
									break;
									}
							case 1:{
									Get();
									break;
									}
							default:{
									throw new Exception("Wrong expression");
									}
							}
						break;
						}
				case 1:
				case 2:
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
				case 11:{
						Get();
						Get();
						break;
						}
				default:{
						throw new Exception("Wrong expression");
						}
				}
			}
	public void ParseExpressionList(out SQLExpressionList expressionList)
		{
			expressionList = new SQLExpressionList(SQLContext);
			SQLExpressionItem expression;
			ParseExpressionItem(out expression);
			expressionList.Add(expression);
			// The list holds one or more expressions, with a single separator token before each
			// additional expression.
			while(GetWayNode().Data == 1){
				Get();
				ParseExpressionItem(out expression);
				expressionList.Add(expression);
				}
			}
	public void ParseAndExpression(out SQLExpressionItem expression)
		{
			SQLExpressionAnd andExpression = null;
			ParseNotExpression(out expression);
			// This mirrors ParseOrExpression one level down, so AND binds tighter than OR. "a OR b
			// AND c" yields an Or of a and an And of b and c.
			while(GetWayNode().Data == 1){
				Get();
				if(andExpression == null){
					andExpression = new SQLExpressionAnd(SQLContext);
					andExpression.Add(expression);
					}
				ParseNotExpression(out expression);
				andExpression.Add(expression);
				}
			if(andExpression != null){
				expression = andExpression;
				}
			}
	public void ParseNotExpression(out SQLExpressionItem expression)
		{
			// The lookahead is read once. Each leading token adds one SQLExpressionNot through
			// recursion, so two such tokens wrap the predicate twice.
			int i = GetWayNode().Data;
			if(i == 0){
				Get();
				ParseNotExpression(out expression);
				expression = new SQLExpressionNot(SQLContext, expression);
				return;
				}
			if(i == 1){
				ParsePredicate(out expression);
				return;
				}
			throw new Exception("Wrong expression");
			}
	}

#pragma warning restore 1591
}
