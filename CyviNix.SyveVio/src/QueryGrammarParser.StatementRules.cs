/*
 * Recursive-descent rules that read a token stream and build a query syntax tree: select
 * statements, chains of subqueries, ORDER BY and GROUP BY lists, select items, names and FROM
 * groups. Each rule picks a branch from the decision value in GetWayNode().Data, consumes tokens
 * with Get() or Expect(way, kind), and reads the text of the last consumed token from t.val.
 * Parsing starts in ParseSelectStatementInto. It calls ParseSubQueries, which recurses through
 * ParseSubQueryExpression and ParseSubQuerySelect into the clause, item and name rules. Every tree
 * node is built with the shared SQLContext, and rules fill their results through out parameters or
 * fields passed by reference.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class QueryGrammarParser : BaseParser
{
	/// <summary>
	/// The WayPointList rules that follow each pass the same list to one or two other rules, so the
	/// order of the calls is the order in which their tokens must appear.
	/// </summary>
	public void ParseQueryStart(WayPointList way)
	{
		ParseSelectList(way);
	}

	public void ParseQueryStartWithBody(WayPointList way)
	{
		ParseColumnReferenceList(way);
		ParseOptionalPart(way);
	}

	public void ParseCompareTail(WayPointList way)
	{
		ParseBracketedExpressionList(way);
	}

	public void ParseCompareTailWithBody(WayPointList way)
	{
		ParseOptionalExpressionSuffix(way);
		ParseOptionalPart(way);
	}

	public void ParseNotClause(WayPointList way)
	{
		ParseUnionOrMergeTerms(way);
	}

	public void ParseOptionalPart(WayPointList way)
	{
		ParseSignedOperand(way);
	}

	public void ParseRightPart(WayPointList way)
	{
		ParseLeftTerm(way);
		ParseRepeatedTerms(way);
	}

	public void ParseLeftTerm(WayPointList way)
	{
		ParseSubqueryOrPredicate(way);
	}

	public void ParseTableReference(WayPointList way)
	{
		ParseComparisonOperand(way);
	}

	public void ParseJoinReference(WayPointList way)
	{
		ParseOptionalDelimiter(way);
		ParseOptionalPart(way);
	}

	public void ParseAliasPart(WayPointList way)
	{
		ParseSelectItemList(way);
	}

	/// <summary>
	/// Token kind 8 is also the second-to-last token that both bracketed-list rules below require.
	/// </summary>
	public void ExpectEnd(WayPointList way)
	{
		Expect(way, 8);
	}

	public void ParseSubQueryList(WayPointList way)
	{
		ParseWayPointPrimary(way);
		ParseCommaSeparatedItems2(way);
	}

	public void ParseFromItems(WayPointList way)
	{
		ParseFromItem(way);
		ParseDotSeparatedSuffix(way);
	}

	public void ParseFromItem(WayPointList way)
	{
		ParseOptionalPrefixOperand(way);
	}

	public void ParseWhereClause(WayPointList way)
	{
		ParseLogicalOperand(way);
	}

	public void ParseHavingClause(WayPointList way)
	{
		ParsePredicate(way);
	}

	public void ParseOrderItemsList(WayPointList way)
	{
		ParseComparisonOperator(way);
	}

	public void ParseSelectBody(WayPointList way)
	{
		ParseSelectHead(way);
		ParseOrderedItems(way);
	}

	public void ParseSelectHead(WayPointList way)
	{
		ParseSelectHeadBase(way);
		ParseRepeatedAdditiveTerms(way);
	}

	public void ParseSelectHeadBase(WayPointList way)
	{
		ParseSignedTerms(way);
	}

	public void ParseTopSpec(WayPointList way)
	{
		ParseValueExpression(way);
	}

	public void ParseIntoClause(WayPointList way)
	{
		ParseLiteralKeyword(way);
	}

	public void ParseFromClauseHead(WayPointList way)
	{
		ParseOperandList(way);
	}

	/// <summary>
	/// Token kinds 312 and 313 enclose the trailing group here, and ParseOnClause encloses its
	/// inner part with the same pair.
	/// </summary>
	public void ParseUnionChain(WayPointList way)
	{
		ParseLeadingTermOrOperand(way);
		Expect(way, 312);
		ParseTrailingClauseGroup(way);
		Expect(way, 313);
	}

	/// <summary>
	/// Both bracketed rules open with kind 332 and close with 8 then 336; this rule takes a
	/// three-way choice in the middle, while the next one requires the fixed kind 140 there.
	/// </summary>
	public void ParseBracketedList(WayPointList way)
	{
		Expect(way, 332);
		ParseThreeTokenChoice(way);
		Expect(way, 8);
		Expect(way, 336);
	}

	public void ParseBracketedListOptional(WayPointList way)
	{
		Expect(way, 332);
		Expect(way, 140);
		Expect(way, 8);
		Expect(way, 336);
	}

	public void ParseJoinCondition(WayPointList way)
	{
		Expect(way, 332);
		ParseOptionalTerminator(way);
		Expect(way, 338);
		ParseExpressionList(way);
		Expect(way, 336);
	}

	/// <summary>
	/// Nesting ParseUnionChain puts a 312…313 pair inside the 332…336 brackets, after kind 339.
	/// </summary>
	public void ParseGroupChain(WayPointList way)
	{
		Expect(way, 332);
		Expect(way, 339);
		ParseUnionChain(way);
		Expect(way, 336);
	}

	/// <summary>
	/// The tokens must come in this order: 75, 312, a primary, 311, the tail group, then 313.
	/// </summary>
	public void ParseOnClause(WayPointList way)
	{
		Expect(way, 75);
		Expect(way, 312);
		ParseWayPointPrimary(way);
		Expect(way, 311);
		ParseOnTail(way);
		Expect(way, 313);
	}

	public void ParseOnTail(WayPointList way)
	{
		ParseColumnDefinitionGroup(way);
	}

	public void ParseDeleteBody(WayPointList way)
	{
		ParseQueryStartWithBody(way);
	}

	public void ParseUpdateBody(WayPointList way)
	{
		ParseKeywordWayPoints(way);
	}

	public void ParseInsertBody(WayPointList way)
	{
		ParseOperatorWayPoints(way);
	}

	/// <summary>
	/// The parsed statement is built but then discarded; callers that need the tree use
	/// ParseSelectStatementInto.
	/// </summary>
	public void ParseSelectStatement()
	{
		SQLSelectStatement statement;
		ParseSelectStatementInto(out statement);
	}

	public void ParseSelectStatementInto(out SQLSelectStatement statement)
	{
		statement = new SQLSelectStatement(SQLContext);
		// Tokens skipped here and at the end are consumed without being stored in the tree.
		while (GetWayNode().Data == 1)
		{
			Get();
		}
		// The statement itself is passed as the subquery list, so every operand of the chain is
		// added directly to it.
		ParseSubQueries(statement);
		if (GetWayNode().Data == 1)
		{
			ParseOrderByClause(out statement.OrderBy);
		}
		while (GetWayNode().Data == 1)
		{
			Get();
		}
	}

	public void ParseSubQueries(SQLSubQueryExpressions expressions)
	{
		SQLSubQueryExpression expression;
		ParseSubQueryExpression(out expression);
		if (expression != null)
		{
			expressions.Add(expression);
		}
		// Each later operand is preceded by one operator token and may also be preceded by a
		// second token that sets All.
		while (GetWayNode().Data == 1)
		{
			Get();
			// t.val is read right after Get(), before any further Get(), so it holds the operator
			// token's text.
			string unionOperator = t.val;
			bool all = false;
			if (GetWayNode().Data == 1)
			{
				Get();
				all = true;
			}
			ParseSubQueryExpression(out expression);
			if (expression == null)
			{
				// When the operand is null, its operator and All flag are dropped, so a
				// three-operand chain with a null middle operand yields two entries.
				continue;
			}
			expressions.Add(expression);
			// The operator is stored on the operand that follows it, so the first entry keeps its
			// default UnionOperator.
			expression.UnionOperator = unionOperator;
			expression.All = all;
		}
	}

	public void ParseOrderByClause(out SQLOrderByClause orderBy)
	{
		orderBy = new SQLOrderByClause(SQLContext);
		// Two leading tokens are consumed without checking their kind; at least one item must
		// follow, and each further item needs one separator token.
		Get();
		Get();
		SQLOrderByItem item;
		ParseOrderByItem(out item);
		orderBy.Add(item);
		while (GetWayNode().Data == 1)
		{
			Get();
			ParseOrderByItem(out item);
			orderBy.Add(item);
		}
	}

	public void ParseSubSelectStatement(out SQLSubSelectStatement statement)
	{
		statement = new SQLSubSelectStatement(SQLContext);
		ParseSubQueries(statement);
		if (GetWayNode().Data == 1)
		{
			ParseOrderByClause(out statement.OrderBy);
		}
	}

	public void ParseOrderByItem(out SQLOrderByItem item)
	{
		item = new SQLOrderByItem(SQLContext);
		ParseExpressionItem(out item.Expression);
		// Only a following sort token is consumed: case 0 leaves Sort as the constructor set it,
		// and case 1 sets Desc.
		if (GetWayNode().Data == 1)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					break;
				case 1:
					Get();
					item.Sort = SQLOrderByOrders.Desc;
					break;
				default:
					// Any other decision value aborts the parse with an exception whose message
					// comes from ResourceStrings.
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
	}

	/// <summary>
	/// The OR node is created only when a second operand appears. With one operand, that operand is
	/// returned unwrapped; with three operands, the result is one SQLExpressionOr holding all three
	/// in order.
	/// </summary>
	public void ParseExpressionItem(out SQLExpressionItem expression)
	{
		SQLExpressionOr orExpression = null;
		ParseAndExpression(out expression);
		while (GetWayNode().Data == 1)
		{
			Get();
			if (orExpression == null)
			{
				orExpression = new SQLExpressionOr(SQLContext);
				orExpression.Add(expression);
			}
			ParseAndExpression(out expression);
			orExpression.Add(expression);
		}
		if (orExpression != null)
		{
			expression = orExpression;
		}
	}

	public void ParseSubQueryExpression(out SQLSubQueryExpression expression)
	{
		expression = null;
		switch (GetWayNode().Data)
		{
			case 0:
				ParseSubQuerySelect(out expression);
				break;
			// One token is consumed before and one after a nested chain, which becomes its own
			// SQLSubQueryExpressions node; the recursion allows any depth of nesting.
			case 1:
			{
				Get();
				SQLSubQueryExpressions expressions = new SQLSubQueryExpressions(SQLContext);
				expression = expressions;
				ParseSubQueries(expressions);
				Get();
				break;
			}
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	public void ParseSubQuerySelect(out SQLSubQueryExpression expression)
	{
		SQLSubQuerySelectExpression select = new SQLSubQuerySelectExpression(SQLContext);
		expression = select;
		// The cast throws InvalidCastException if Extender is not an
		// AccessSubQuerySelectExpressionExtender; the INTO target and TOP are stored on the
		// extender, not on the select.
		AccessSubQuerySelectExpressionExtender extender = (AccessSubQuerySelectExpressionExtender)select.Extender;
		ParseSelectModeAndTop(select);
		switch (GetWayNode().Data)
		{
			case 0:
				ParseIntoTarget(out extender.Into);
				break;
			case 1:
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
		// The optional clauses are checked in a fixed order: FROM, WHERE, GROUP BY, HAVING. A
		// clause that appears out of this order is not picked up here.
		if (GetWayNode().Data == 1)
		{
			ParseFromTarget(out select.From);
		}
		if (GetWayNode().Data == 1)
		{
			// The clause's leading token is consumed here, whereas the FROM and GROUP BY rules
			// consume their own leading tokens.
			Get();
			ParseExpressionTarget(out select.Where);
		}
		if (GetWayNode().Data == 1)
		{
			ParseGroupByList(out select.GroupBy);
		}
		if (GetWayNode().Data == 1)
		{
			Get();
			ParseExpressionTarget(out select.Having);
		}
	}

	public void ParseSelectModeAndTop(SQLSubQuerySelectExpression select)
	{
		// The leading token is consumed first. Decision 0 leaves SelectMode null, and decisions 1
		// to 3 each consume a mode token and create the matching mode node.
		Get();
		switch (GetWayNode().Data)
		{
			case 0:
				select.SelectMode = null;
				break;
			case 1:
				Get();
				select.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
				break;
			case 2:
				Get();
				select.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
				break;
			case 3:
				Get();
				select.SelectMode = new SQLSubQuerySelectModeDistinctRow(SQLContext);
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
		if (GetWayNode().Data == 1)
		{
			Get();
			AccessSubQuerySelectExpressionExtender extender = (AccessSubQuerySelectExpressionExtender)select.Extender;
			SQLExpressionItem count;
			// The count is parsed as a full expression. A following decision of 0 makes it a row
			// count; a decision of 1 consumes one more token and makes it a percent.
			ParseExpressionItem(out count);
			switch (GetWayNode().Data)
			{
				case 0:
				{
					SQLSubQueryTopRows topRows = new SQLSubQueryTopRows(SQLContext);
					extender.Top = topRows;
					topRows.Count = count;
					break;
				}
				case 1:
				{
					Get();
					SQLSubQueryTopPercent topPercent = new SQLSubQueryTopPercent(SQLContext);
					extender.Top = topPercent;
					topPercent.Count = count;
					break;
				}
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
		// Select items are parsed only after the mode and TOP, so both must come before the first
		// item.
		ParseSelectItemsList(out select.SelectItems);
	}

	public void ParseIntoTarget(out SQLQualifiedName name)
	{
		Get();
		ParseQualifiedName(out name);
	}

	public void ParseFromTarget(out SQLFromClause from)
	{
		from = new SQLFromClause(SQLContext);
		Get();
		// The FROM clause can end up with no sources when the next decision is not 1;
		// SQLFromClause is passed as the group that receives them.
		if (GetWayNode().Data == 1)
		{
			ParseFromGroup(from);
		}
	}

	public void ParseExpressionTarget(out SQLExpressionItem expression)
	{
		ParseExpressionItem(out expression);
	}

	public void ParseGroupByList(out SQLGroupByList groupBy)
	{
		groupBy = new SQLGroupByList(SQLContext);
		// Two leading tokens are consumed unchecked, and at least one expression is required.
		Get();
		Get();
		SQLExpressionItem expression;
		ParseExpressionItem(out expression);
		groupBy.Add(expression);
		while (GetWayNode().Data == 1)
		{
			Get();
			ParseExpressionItem(out expression);
			groupBy.Add(expression);
		}
	}

	public void ParseSelectItemsList(out SQLSelectItems items)
	{
		items = new SQLSelectItems(SQLContext);
		int kind = GetWayNode().Data;
		// Decision 0 returns an empty item list without consuming anything.
		if (kind == 0)
		{
			return;
		}
		if (kind != 1)
		{
			throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
		SQLSelectItem item;
		ParseSelectItem(out item);
		items.Add(item);
		while (GetWayNode().Data == 1)
		{
			Get();
			ParseSelectItem(out item);
			items.Add(item);
		}
	}

	/// <summary>
	/// Each loop pass parses an identifier and one of two separator kinds, then inserts at index 0,
	/// so parts are stored in reverse. For a.b.c, the list is [a], then [b, a], and finally [c, b,
	/// a].
	/// </summary>
	public void ParseQualifiedName(out SQLQualifiedName name)
	{
		name = new SQLQualifiedName(SQLContext);
		AstTokenIdentifier identifier;
		while (GetWayNode().Data == 1)
		{
			ParseIdentifier(out identifier);
			switch (GetWayNode().Data)
			{
				case 0:
				case 1:
					Get();
					break;
				default:
					throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
			name.Insert(0, identifier);
		}
		ParseIdentifier(out identifier);
		name.Insert(0, identifier);
	}

	public void ParseSelectItem(out SQLSelectItem item)
	{
		item = null;
		switch (GetWayNode().Data)
		{
			case 0:
				// Case 0 is a single token meaning all columns; case 1 parses a database object
				// and then consumes one trailing token unchecked.
				Get();
				item = new SQLSelectItemAllColumns(SQLContext);
				return;
			case 1:
			{
				SQLSelectItemAllTableColumns allTableColumns = new SQLSelectItemAllTableColumns(SQLContext);
				item = allTableColumns;
				ParseDatabaseObject(out allTableColumns.DatabaseObject);
				Get();
				return;
			}
			case 2:
			{
				SQLSelectItemExpression expressionItem = new SQLSelectItemExpression(SQLContext);
				item = expressionItem;
				ParseExpressionItem(out expressionItem.Expression);
				// An alias is parsed only when a decision of 1 follows; its introducing token is
				// consumed and AsKeyword is set to true.
				if (GetWayNode().Data != 1)
				{
					return;
				}
				Get();
				SQLAliasExpressionAlias alias = new SQLAliasExpressionAlias(SQLContext);
				alias.AsKeyword = true;
				ParseAliasExpression(alias);
				expressionItem.Alias = alias;
				return;
			}
			case 3:
			{
				AstTokenIdentifier identifier;
				ParseIdentifier(out identifier);
				// The leading identifier is disposed at once, and its text is not kept in the
				// tree; the sub-select between the two unchecked tokens becomes the item's
				// expression.
				identifier.Dispose();
				SQLExpressionSelect subSelect = new SQLExpressionSelect(SQLContext);
				Get();
				ParseSubSelectStatement(out subSelect.SubQuery);
				Get();
				SQLSelectItemExpression expressionItem = new SQLSelectItemExpression(SQLContext);
				item = expressionItem;
				expressionItem.Expression = subSelect;
				if (GetWayNode().Data != 1)
				{
					return;
				}
				Get();
				SQLAliasExpressionAlias alias = new SQLAliasExpressionAlias(SQLContext);
				alias.AsKeyword = true;
				ParseAliasExpression(alias);
				expressionItem.Alias = alias;
				return;
			}
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	public void ParseDatabaseObject(out SQLDatabaseObject databaseObject)
	{
		databaseObject = new SQLDatabaseObject(SQLContext);
		// The count rises once for each successive decision of 1, up to 3, without consuming
		// tokens. The loop then parses that many identifier-plus-separator pairs and inserts each
		// at index 0. With a count of 2, x.y.z is stored as [z, y, x].
		int qualifierCount = 0;
		if (GetWayNode().Data == 1)
		{
			qualifierCount++;
			if (GetWayNode().Data == 1)
			{
				qualifierCount++;
				if (GetWayNode().Data == 1)
				{
					qualifierCount++;
				}
			}
		}
		AstTokenIdentifier identifier;
		for (int i = 0; i < qualifierCount; i++)
		{
			ParseIdentifier(out identifier);
			databaseObject.Insert(0, identifier);
			Get();
		}
		ParseIdentifier(out identifier);
		databaseObject.Insert(0, identifier);
	}

	public void ParseAliasExpression(SQLAliasExpression alias)
	{
		// An alias is either an identifier or a string token; any other decision throws.
		switch (GetWayNode().Data)
		{
			case 0:
			{
				AstTokenIdentifier identifier;
				ParseIdentifier(out identifier);
				alias.Alias = identifier;
				return;
			}
			case 1:
			{
				AstTokenString stringToken;
				ParseStringToken(out stringToken);
				alias.Alias = stringToken;
				return;
			}
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	public void ParseIdentifier(out AstTokenIdentifier identifier)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				// A plain identifier keeps the token text as it is, with the quoted flag false.
				identifier = new AstTokenIdentifier(SQLContext, t.val, false);
				return;
			case 1:
				Get();
				// Both quoted forms strip their delimiters with Helpers.ExtractQuotedIdentifier
				// and set the flag true; case 2 passes the same delimiter string for both ends.
				identifier = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(t.val, ResourceStrings.GetInternedString("", 62689), ResourceStrings.GetInternedString("", 57898)), true);
				return;
			case 2:
				Get();
				identifier = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(t.val, ResourceStrings.GetInternedString("", 62985), ResourceStrings.GetInternedString("", 62985)), true);
				return;
			case 3:
				// ParseKeywordIdentifier must consume the keyword so that t.val holds its text on
				// the next line.
				ParseKeywordIdentifier();
				identifier = new AstTokenIdentifier(SQLContext, t.val, false);
				return;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	public void ParseFromGroup(SQLFromGroup group)
	{
		// The first source is required; each joined source that follows is added in source order.
		SQLFromSource source;
		ParseFromSource4(out source);
		group.Add(source);
		while (GetWayNode().Data == 1)
		{
			ParseJoinedSource(out source);
			group.Add(source);
		}
	}
}
}
