/*
 * Recursive-descent parsing that builds an SQL object tree: statements, union parts, select modes,
 * TOP, INTO, FROM, WHERE, GROUP BY, HAVING, select items and order-by items. It also holds a set
 * of thin WayPointList methods that pass one list through named sub-rules in a fixed order. The
 * SQL methods pick each branch from GetWayNode().Data and consume tokens with Get(), so each must
 * be called when the token stream sits at the start of its construct. A switch value that matches
 * no case throws an Exception, and every SQL node is built with the shared SQLContext.
 */
using System;




using CyviNix.SyveVio;

internal partial class WayPointParser : BaseParser
{
	/// <summary>
	/// Tries fourteen single-token alternatives from the same starting state and merges what each
	/// matching one produces into the list. Each alternative pairs an index, 0 to 13, with one
	/// token; for example, index 9 goes with token 87. An empty list returns at once with nothing
	/// tried.
	/// </summary>
	protected void ParseWayPointAlternatives3(WayPointList list)
	{
		if (list.Count == 0)
			return;
		// The saved and result lists come from a shared cache, and the nested finally blocks
		// return both even when Expect or AddWayNode throws.
		WayPointList saved = Helpers.WayPointListCache.Get();
		try
		{
			// Keeps the entry state in saved so that every alternative below starts from identical
			// input rather than from what an earlier branch left behind.
			saved.MoveFrom(list);
			WayPointList result = Helpers.WayPointListCache.Get();
			try
			{
				// Restores the entry state before each check; without this, a match on one token
				// would shift the state the next check sees.
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[] { 11 }))
				{
					AddWayNode(list, 0);
					Expect(list, 11);
					// Collects this branch's output, so several matching tokens all contribute to
					// the merged result.
					result.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[] { 13 }))
				{
					AddWayNode(list, 1);
					Expect(list, 13);
					result.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[] { 12 }))
				{
					AddWayNode(list, 2);
					Expect(list, 12);
					result.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[] { 14 }))
				{
					AddWayNode(list, 3);
					Expect(list, 14);
					result.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[] { 15 }))
				{
					AddWayNode(list, 4);
					Expect(list, 15);
					result.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[] { 16 }))
				{
					AddWayNode(list, 5);
					Expect(list, 16);
					result.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[] { 17 }))
				{
					AddWayNode(list, 6);
					Expect(list, 17);
					result.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[] { 18 }))
				{
					AddWayNode(list, 7);
					Expect(list, 18);
					result.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[] { 19 }))
				{
					AddWayNode(list, 8);
					Expect(list, 19);
					result.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[] { 87 }))
				{
					AddWayNode(list, 9);
					Expect(list, 87);
					result.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[] { 171 }))
				{
					AddWayNode(list, 10);
					Expect(list, 171);
					result.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[] { 233 }))
				{
					AddWayNode(list, 11);
					Expect(list, 233);
					result.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[] { 54 }))
				{
					AddWayNode(list, 12);
					Expect(list, 54);
					result.AddFrom(list);
				}
				list.CopyFrom(saved);
				if (CheckLAToken(list, new int[] { 191 }))
				{
					AddWayNode(list, 13);
					Expect(list, 191);
					result.AddFrom(list);
				}
				// The list ends up holding only what the matching branches gathered, not the entry
				// state.
				list.MoveFrom(result);
			}
			finally
			{
				Helpers.WayPointListCache.Put(result);
			}
		}
		finally
		{
			Helpers.WayPointListCache.Put(saved);
		}
	}
	
	public void ParseWayPoints2(WayPointList list)
	{
		ParseWayPointRepetition(list);
	}
	
	/// <summary>
	/// Parses an item, then the optional 308 clause, then the optional 307 keyword, in that order.
	/// </summary>
	public void ParseWayPointRepetition(WayPointList list)
	{
		ParseWayPointItem(list);
		ParseOptional308Clause(list);
		ParseOptional307Keyword(list);
	}
	
	public void ParseWayPointItem(WayPointList list)
	{
		ParseWayPointBase(list);
		ParseRepeated277Items(list);
	}
	
	/// <summary>
	/// Requires tokens 308 and 47 in sequence before the first operand; further items follow
	/// through ParseRepeated309Items.
	/// </summary>
	public void ParseCommaWayPoints(WayPointList list)
	{
		Expect(list, 308);
		Expect(list, 47);
		ParseWayPointOperand(list);
		ParseRepeated309Items(list);
	}
	
	public void ParseWayPointSuffix(WayPointList list)
	{
		ParseWayPointItem(list);
		ParseOptional308ClauseAlt(list);
	}
	
	public void ParseWayPointOperand(WayPointList list)
	{
		ParseWayPointTerm(list);
		ParseOptional98Or32Choice(list);
	}
	
	public void ParseWayPointTerm(WayPointList list)
	{
		ParseWayPointSeries(list);
		ParseRepeated316Items(list);
	}
	
	public void ParseWayPointBase(WayPointList list)
	{
		ParseAlternative240Or310Group(list);
	}
	
	/// <summary>
	/// Parses the head and then up to five optional clauses, always tried in this fixed order.
	/// </summary>
	public void ParseWayPointGroup(WayPointList list)
	{
		ParseWayPointHead(list);
		ParseOptionalIntoClause163(list);
		ParseOptional129Clause(list);
		ParseOptional297Clause(list);
		ParseOptional137Clause(list);
		ParseOptional139Clause(list);
	}
	
	/// <summary>
	/// Token 240 is mandatory at the start; after it come four alternatives, an optional 269 clause
	/// and the optional large token set.
	/// </summary>
	public void ParseWayPointHead(WayPointList list)
	{
		Expect(list, 240);
		ParseFourAlternatives(list);
		ParseOptional269Clause(list);
		ParseWayPointOptional(list);
	}
	
	public void ParseSemicolonWayPoint(WayPointList list)
	{
		Expect(list, 163);
		ParseNamedWayPoint(list);
	}
	
	public void ParseBlockWayPoint(WayPointList list)
	{
		Expect(list, 129);
		ParseOptionalOneOfSeventeenTokens(list);
	}
	
	public void ParseWayPointOption(WayPointList list)
	{
		ParseWayPointTerm(list);
	}
	
	/// <summary>
	/// Mirrors ParseCommaWayPoints, but it is led by tokens 137 and 47 and uses the Ebv variant of
	/// the repeated 309 items.
	/// </summary>
	public void ParseTermSequence(WayPointList list)
	{
		Expect(list, 137);
		Expect(list, 47);
		ParseWayPointTerm(list);
		ParseRepeated309ItemsWithEbv(list);
	}
	
	public void ParseWayPointOptional(WayPointList list)
	{
		ParseOptionalLargeTokenSet(list);
	}
	
	public void ParseNamedWayPoint(WayPointList list)
	{
		ParseRepeatedSixteenTokenSet(list);
		ParseWayPointLeaf(list);
	}
	
	public void ParseWayPointFragment(WayPointList list)
	{
		ParseTableReferenceTail(list);
	}
	
	public void ParseQualifiedWayPoint(WayPointList list)
	{
		ParseOptionalSuffix(list);
		ParseWayPointLeaf(list);
	}
	
	public void ParseLiteralWayPoint(WayPointList list)
	{
		ParseOptionalPrefixSuffix(list);
	}
	
	public void ParseWayPointPair2(WayPointList list)
	{
		ParseWayPointAtom(list);
		ParseRepeatedItems(list);
	}
	
	public void ParseWayPointAtom(WayPointList list)
	{
		ParseKeywordClauseVariants(list);
	}
	
	public void ParseWayPointEnd(WayPointList list)
	{
		ParseOrderedClause(list);
	}
	
	public void ParseExpressionWayPoint(WayPointList list)
	{
		ParseOptionalKeywordThirtyOne(list);
		ParseWayPointLeaf(list);
	}
	
	public void ParseWayPointNode(WayPointList list)
	{
		ParseOptionalExpressionList(list);
	}
	
	public void ParseWayPointLeaf(WayPointList list)
	{
		ParseLeadingAlternatives(list);
	}
	
	/// <summary>
	/// Succeeds only when the next token is 6.
	/// </summary>
	public void ParseZeroWayPoint(WayPointList list)
	{
		Expect(list, 6);
	}
	
	public void ParseWayPointChain(WayPointList list)
	{
		ParseWayPointTerm(list);
		ParseLoopOf309(list);
	}
	
	public void ParseWayPointSeries(WayPointList list)
	{
		ParseWayPointStep(list);
		ParseLoopOf28(list);
	}
	
	public void ParseWayPointStep(WayPointList list)
	{
		ParseNegatableAlternatives(list);
	}
	
	public void ParseWayPointSlot(WayPointList list)
	{
		ParseComparisonAlternatives(list);
	}
	
	public void ParseWayPointMarker(WayPointList list)
	{
		ParseKeywordPredicateAlternatives(list);
	}
	
	public void ParseWayPointTrailer(WayPointList list)
	{
		ParseLogicalOperatorAlternatives(list);
	}
	
	public void ParseWayPointBlock(WayPointList list)
	{
		ParseWayPointSegment(list);
		ParseLoopOf325Group(list);
	}
	
	public void ParseWayPointSegment(WayPointList list)
	{
		ParseWayPointPrimary(list);
		ParseLoopOf313Group(list);
	}
	
	public void ParseWayPointPrimary(WayPointList list)
	{
		ParseOrderByClause(list);
	}
	
	public void ParseWayPointSpan(WayPointList list)
	{
		ParseExpressionTerm(list);
	}
	
	public void ParseWayPointCluster(WayPointList list)
	{
		ParseComparisonOperator(list);
	}
	
	public void ParseWayPointSequenceAll(WayPointList list)
	{
		ParseSelectList(list);
		ParseWayPoints(list);
	}
	
	/// <summary>
	/// The list is parsed between tokens 310 and 311, which must both be present.
	/// </summary>
	public void ParseBracketedWayPoint(WayPointList list)
	{
		ParseWayPointAlternatives(list);
		Expect(list, 310);
		ParseWayPointList(list);
		Expect(list, 311);
	}
	
	public void ParseWayPointRoute(WayPointList list)
	{
		ParseWayPointAlternatives2(list);
	}
	
	public void ParseWayPointRun(WayPointList list)
	{
		ParseWayPointAlternatives3(list);
	}
	
	/// <summary>
	/// Discards the built statement; callers that need the tree use ParseSelectStatementBody.
	/// </summary>
	public void ParseSelectStatement()
	{
		SQLSelectStatement tmp;
		ParseSelectStatementBody(out tmp);
	}
	
	/// <summary>
	/// The statement is passed to ParseUnionExpressions, so its union parts are added directly to
	/// it.
	/// </summary>
	public void ParseSelectStatementBody(out SQLSelectStatement statement)
	{
		statement = new SQLSelectStatement(SQLContext);
		ParseUnionExpressions(statement);
		// An order-by clause is parsed only after all union parts, so it is attached to the whole
		// statement.
		if (GetWayNode().Data == 1)
		{
			ParseOrderByClause(out statement.OrderBy);
		}
		// Consumes one optional trailing token after the statement.
		if (GetWayNode().Data == 1)
		{
			Get();
		}
	}
	
	/// <summary>
	/// Reads the first part and then any number of operator-led parts. The first part never gets a
	/// UnionOperator, and parts that come back null are not added.
	/// </summary>
	public void ParseUnionExpressions(SQLSubQueryExpressions expressions)
	{
		SQLSubQueryExpression item;
		ParseSubQueryExpression(out item);
		if (item != null)
		{
			expressions.Add(item);
		}
		while (GetWayNode().Data == 1)
		{
			Get();
			// Get() has just consumed the operator, so currentToken is that operator, and its text
			// is kept for the part that follows.
			string text = currentToken.Text2;
			bool all = false;
			if (GetWayNode().Data == 1)
			{
				Get();
				all = true;
			}
			ParseSubQueryExpression(out item);
			// A null part is skipped, and the operator text and All flag read for it are dropped
			// with it.
			if (item == null)
				continue;
			expressions.Add(item);
			item.UnionOperator = text;
			item.All = all;
		}
	}
	
	/// <summary>
	/// Two tokens are consumed before the first item, at least one item is required, and each
	/// further item is preceded by one consumed separator.
	/// </summary>
	public void ParseOrderByClause(out SQLOrderByClause orderBy)
	{
		orderBy = new SQLOrderByClause(SQLContext);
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
	
	/// <summary>
	/// Same flow as ParseSelectStatementBody but without consuming a trailing token.
	/// </summary>
	public void ParseSubSelectStatement(out SQLSubSelectStatement statement)
	{
		statement = new SQLSubSelectStatement(SQLContext);
		ParseUnionExpressions(statement);
		if (GetWayNode().Data == 1)
		{
			ParseOrderByClause(out statement.OrderBy);
		}
	}
	
	/// <summary>
	/// Parses the sort expression first; the sort marker, if any, follows it.
	/// </summary>
	public void ParseOrderByItem(out SQLOrderByItem item)
	{
		item = new SQLOrderByItem(SQLContext);
		ParseExpression2(out item.Expression);
		if (GetWayNode().Data != 1)
			return;
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				break;
			// Desc is set only on this branch; otherwise Sort keeps whatever SQLOrderByItem sets
			// by default.
			case 1:
				Get();
				item.Sort = SQLOrderByOrders.Desc;
				break;
			default:
				throw new Exception("Cannot find any alternatives");
		}
	}
	
	/// <summary>
	/// A single operand is returned unchanged; two or more are gathered into one SQLExpressionOr in
	/// source order. For example, a, b and c separated by two operator tokens give one
	/// SQLExpressionOr holding a, b, c, not nested pairs.
	/// </summary>
	public void ParseExpression2(out SQLExpressionItem expression)
	{
		SQLExpressionOr orExpression = null;
		ParseAndExpression(out expression);
		while (GetWayNode().Data == 1)
		{
			Get();
			// The OR node is created lazily when the first operator is seen, and the operand
			// already parsed becomes its first member.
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
	
	/// <summary>
	/// Branch 0 parses a plain select expression. Branch 1 consumes an opening token, parses a
	/// nested union list and then consumes one closing token.
	/// </summary>
	public void ParseSubQueryExpression(out SQLSubQueryExpression expression)
	{
		expression = null;
		switch (GetWayNode().Data)
		{
			case 0:
				ParseSubQuerySelectExpression(out expression);
				return;
			case 1:
				Get();
				break;
			default:
				throw new Exception("Cannot find any alternatives");
		}
		expression = new SQLSubQueryExpressions(SQLContext);
		ParseUnionExpressions((SQLSubQueryExpressions)expression);
		Get();
	}
	
	/// <summary>
	/// Optional clauses are tried in a fixed order: INTO, FROM, WHERE, GROUP BY, HAVING. WHERE and
	/// HAVING consume their keyword here, while FROM and GROUP BY consume theirs inside their own
	/// methods.
	/// </summary>
	public void ParseSubQuerySelectExpression(out SQLSubQueryExpression expression)
	{
		expression = new SQLSubQuerySelectExpression(SQLContext);
		// The cast throws InvalidCastException if the expression's extender is not an
		// AccessSubQuerySelectExpressionExtender.
		AccessSubQuerySelectExpressionExtender extender = (AccessSubQuerySelectExpressionExtender)expression.Extender;
		SQLSubQuerySelectExpression select = (SQLSubQuerySelectExpression)expression;
		ParseSubQuerySelectModifiers(select);
		switch (GetWayNode().Data)
		{
			case 0:
				ParseIntoTarget(out extender.Into);
				break;
			case 1:
				break;
			default:
				throw new Exception("Cannot find any alternatives");
		}
		if (GetWayNode().Data == 1)
		{
			ParseFromClause(out select.From);
		}
		if (GetWayNode().Data == 1)
		{
			Get();
			ParseWhereCondition(out select.Where);
		}
		if (GetWayNode().Data == 1)
		{
			ParseGroupByClause(out select.GroupBy);
		}
		if (GetWayNode().Data == 1)
		{
			Get();
			ParseWhereCondition(out select.Having);
		}
	}
	
	/// <summary>
	/// Consumes the leading token, then sets the mode: 0 gives null, 1 All, 2 Distinct and 3
	/// DistinctRow. Each of the last three consumes its modifier token.
	/// </summary>
	public void ParseSubQuerySelectModifiers(SQLSubQuerySelectExpression select)
	{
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
				throw new Exception("Cannot find any alternatives");
		}
		// The optional TOP part consumes its keyword and then parses the count as a full
		// expression. Branch 0 gives a row count; branch 1 consumes one more token and gives a
		// percentage.
		if (GetWayNode().Data == 1)
		{
			Get();
			AccessSubQuerySelectExpressionExtender extender = (AccessSubQuerySelectExpressionExtender)select.Extender;
			SQLExpressionItem count;
			ParseExpression2(out count);
			switch (GetWayNode().Data)
			{
				case 0:
					extender.Top = new SQLSubQueryTopRows(SQLContext);
					((SQLSubQueryTopRows)extender.Top).Count = count;
					break;
				case 1:
					Get();
					extender.Top = new SQLSubQueryTopPercent(SQLContext);
					((SQLSubQueryTopPercent)extender.Top).Count = count;
					break;
				default:
					throw new Exception("Cannot find any alternatives");
			}
		}
		// Select items are parsed last, after the mode and TOP, so those modifiers must come
		// before the item list.
		ParseSelectItems(out select.SelectItems);
	}
	
	public void ParseIntoTarget(out SQLQualifiedName name)
	{
		Get();
		ParseQualifiedName(out name);
	}
	
	/// <summary>
	/// The clause object is returned even when no FROM group follows, so callers get an empty
	/// clause rather than null.
	/// </summary>
	public void ParseFromClause(out SQLFromClause fromClause)
	{
		fromClause = new SQLFromClause(SQLContext);
		Get();
		if (GetWayNode().Data == 1)
		{
			ParseFromGroup(fromClause);
		}
	}
	
	public void ParseWhereCondition(out SQLExpressionItem condition)
	{
		ParseExpression2(out condition);
	}
	
	/// <summary>
	/// Same structure as ParseOrderByClause: two tokens are consumed up front, then one or more
	/// expressions separated by single tokens.
	/// </summary>
	public void ParseGroupByClause(out SQLGroupByList groupBy)
	{
		groupBy = new SQLGroupByList(SQLContext);
		Get();
		Get();
		SQLExpressionItem item;
		ParseExpression2(out item);
		groupBy.Add(item);
		while (GetWayNode().Data == 1)
		{
			Get();
			ParseExpression2(out item);
			groupBy.Add(item);
		}
	}
	
	/// <summary>
	/// When the first check fails, the method returns an empty, non-null collection.
	/// </summary>
	public void ParseSelectItems(out SQLSelectItems items)
	{
		items = new SQLSelectItems(SQLContext);
		if (GetWayNode().Data != 1)
			return;
		SQLSelectItem item;
		ParseSelectItem4(out item);
		items.Add(item);
		while (GetWayNode().Data == 1)
		{
			Get();
			ParseSelectItem4(out item);
			items.Add(item);
		}
	}
	
	/// <summary>
	/// Reads identifier-plus-separator pairs and then one final identifier. Each identifier is
	/// inserted at index 0, so for three parts a, b and c, read in that order, the name holds c, b,
	/// a.
	/// </summary>
	public void ParseQualifiedName(out SQLQualifiedName name)
	{
		name = new SQLQualifiedName(SQLContext);
		AstTokenIdentifier identifier;
		while (GetWayNode().Data == 1)
		{
			ParseIdentifier4(out identifier);
			// Both separator branches only consume the token; neither changes the name.
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					break;
				case 1:
					Get();
					break;
				default:
					throw new Exception("Cannot find any alternatives");
			}
			name.Insert(0, identifier);
		}
		ParseIdentifier4(out identifier);
		name.Insert(0, identifier);
	}
	
	/// <summary>
	/// Branch 0 consumes one token for an all-columns item. Branch 1 parses a database object and
	/// then consumes the token after it. Branch 2 parses an expression that may carry an alias.
	/// </summary>
	public void ParseSelectItem4(out SQLSelectItem item)
	{
		item = null;
		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				item = new SQLSelectItemAllColumns(SQLContext);
				break;
			case 1:
				item = new SQLSelectItemAllTableColumns(SQLContext);
				ParseDatabaseObject(out ((SQLSelectItemAllTableColumns)item).DatabaseObject);
				Get();
				break;
			case 2:
				item = new SQLSelectItemExpression(SQLContext);
				ParseExpression2(out ((SQLSelectItemExpression)item).Expression);
				// When an alias follows, the keyword token is consumed, and AsKeyword is set to
				// true before the alias itself is parsed.
				if (GetWayNode().Data == 1)
				{
					Get();
					SQLAliasExpression alias = new SQLAliasExpressionAlias(SQLContext);
					((SQLAliasExpressionAlias)alias).AsKeyword = true;
					ParseAliasExpression(alias);
					((SQLSelectItemExpression)item).Alias = alias;
				}
				break;
			default:
				throw new Exception("Cannot find any alternatives");
		}
	}
}
