/*
 * Parses a SELECT statement into an AST by recursive descent, peeking at the next token with
 * GetWayNode().Data, consuming it with Get() and reading the consumed text from t.val.
 * ParseSelectStatementBody is the entry point: it builds the statement, reads an optional WITH
 * list, then a chain of set-operation operands, then optional ORDER BY, LIMIT and OFFSET. Each
 * operand is either a SELECT body with its FROM/WHERE/GROUP BY/HAVING/WINDOW clauses or a
 * parenthesized nested chain, so subqueries and CTE bodies re-enter the same methods. The methods
 * share the token cursor, and several consume keyword tokens blindly with Get(), so each assumes
 * its caller has already confirmed the leading token. The Expect-based helpers at the top match
 * fixed token-code sequences and otherwise only forward to other rules.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

partial class QueryParser2 : BaseParser
{
	public void ParseBracedItems(WayPointList wayPoints)
	{
		// Matches exactly four token codes in this fixed order with no alternatives; any mismatch
		// is left to Expect's own handling.
		Expect(wayPoints, 123);
		Expect(wayPoints, 128);
		Expect(wayPoints, 10);
		Expect(wayPoints, 127);
	}

	public void ParseBracedChoice(WayPointList wayPoints)
	{
		Expect(wayPoints, 123);
		ParseOptionalNot(wayPoints);
		Expect(wayPoints, 130);
		ParseOptionalUnaryOperand(wayPoints);
		Expect(wayPoints, 127);
	}

	public void ParseBracedDeclaration(WayPointList wayPoints)
	{
		Expect(wayPoints, 123);
		Expect(wayPoints, 131);
		ParseOrderByClause(wayPoints);
		Expect(wayPoints, 127);
	}

	public void ParseTerminatedPhrase(WayPointList wayPoints)
	{
		Expect(wayPoints, 135);
		ParseBracketedOrParenList(wayPoints);
	}

	public void ParseStatementBody(WayPointList wayPoints)
	{
		ParseFunctionCall(wayPoints);
	}

	public void ParseBracedSequence(WayPointList wayPoints)
	{
		// The operands sit between fixed token codes in a strict sequence, so both operands are
		// always required.
		Expect(wayPoints, 122);
		Expect(wayPoints, 42);
		ParseOperand(wayPoints);
		Expect(wayPoints, 33);
		ParseOperand(wayPoints);
		Expect(wayPoints, 43);
	}

	public void ParseBracedPair(WayPointList wayPoints)
	{
		Expect(wayPoints, 111);
		ParseOptionalValue(wayPoints);
		ParseOptionalFieldList(wayPoints);
		Expect(wayPoints, 113);
	}

	public void ParseBracedSequenceWithCount(WayPointList wayPoints)
	{
		Expect(wayPoints, 140);
		Expect(wayPoints, 42);
		ParseNamedTerm(wayPoints);
		Expect(wayPoints, 85);
		ParseOperand(wayPoints);
		Expect(wayPoints, 43);
	}

	public void ParseParenthesizedGroup3(WayPointList wayPoints)
	{
		ParseCompareOperator(wayPoints);
		Expect(wayPoints, 42);
		ParseOperand(wayPoints);
		Expect(wayPoints, 43);
	}

	public void ParseNamedTerm(WayPointList wayPoints)
	{
		ParseKeywordOperand(wayPoints);
	}

	public void ParseOperandList2(WayPointList wayPoints)
	{
		ParseRelationalOperator4(wayPoints);
	}

	public void ParseRelation(WayPointList wayPoints)
	{
		ParseSignOperator(wayPoints);
	}

	public void ParseColumnReference(WayPointList wayPoints)
	{
		ParseEqualityOperator(wayPoints);
	}

	public void ParseGroupingSet(WayPointList wayPoints)
	{
		ParseFunctionOperand(wayPoints);
	}

	public void ParseLiteralValue(WayPointList wayPoints)
	{
		ParseSortOrder(wayPoints);
	}

	public void ParseFunctionCall2(WayPointList wayPoints)
	{
		ParseReservedWord(wayPoints);
	}

	public void ParseSeparatedItems(WayPointList wayPoints)
	{
		ParseSignedTerms(wayPoints);
	}

	public void ParseCommaSeparatedList4(WayPointList wayPoints)
	{
		// The leading token code is required, then an optional prefixed item, the separated items
		// and the comparison chain, always in that order.
		Expect(wayPoints, 35);
		ParseOptionalPrefixedItem(wayPoints);
		ParseSeparatedItems(wayPoints);
		ParseComparisonChain2(wayPoints);
	}

	public void ParseExpressionRoot(WayPointList wayPoints)
	{
		ParseComparisonOrBetween(wayPoints);
	}

	public void ParseQualifiedName5(WayPointList wayPoints)
	{
		ParseColumnReference(wayPoints);
		ParseParenthesizedList(wayPoints);
	}

	public void ParseTypeName(WayPointList wayPoints)
	{
		ParseNegatableOperator(wayPoints);
	}

	public void ParseOrderKey(WayPointList wayPoints)
	{
		ParseNegatablePredicate(wayPoints);
	}

	public void ParseSelectStatement()
	{
		SQLSelectStatement statement;
		// The parsed statement is built and then dropped here, so this overload only drives the
		// token cursor through a statement.
		ParseSelectStatementBody(out statement);
	}

	public void ParseSelectStatementBody(out SQLSelectStatement statement)
	{
		statement = new SQLSelectStatement(SQLContext);
		// The cast throws InvalidCastException unless the statement's extender is the PostgreSQL
		// sub-select extender, which is where LIMIT and OFFSET are stored.
		PostgreSQLSubSelectStatementExtender extender = (PostgreSQLSubSelectStatementExtender)statement.Extender;
		// Any number of leading semicolons, including none, are skipped before the statement
		// proper.
		while (GetWayNode().Data == SQLParserTokens.DML_TK_SEMI)
		{
			Get();
		}
		if (GetWayNode().Data == SQLParserTokens.DML_TK_WITH)
			ParseWithClause(out statement.WithClause);
		// The statement itself is the set-operation list, so operands are added straight into it.
		ParseSubQueryExpressions(statement);
		// ORDER BY, LIMIT and OFFSET are each optional but only recognized in this order; OFFSET
		// before LIMIT leaves LIMIT unparsed here.
		if (GetWayNode().Data == SQLParserTokens.DML_TK_ORDER)
			ParseOrderByClause(out statement.OrderBy);
		if (GetWayNode().Data == SQLParserTokens.DML_TK_LIMIT)
			ParseLimitClause(out extender.Limit);
		if (GetWayNode().Data == SQLParserTokens.DML_TK_OFFSET)
			ParseOffsetClause(out extender.Offset);
		while (GetWayNode().Data == SQLParserTokens.DML_TK_SEMI)
		{
			Get();
		}
	}

	public void ParseWithClause(out SQLWithClause withClause)
	{
		withClause = new SQLWithClause(SQLContext);
		// Consumes the WITH keyword, which the caller has already peeked.
		Get();
		if (GetWayNode().Data == SQLParserTokens.DML_TK_RECURSIVE)
		{
			Get();
			withClause.Recursive = new AstTokenKeyword(SQLContext, "RECURSIVE");
		}
		SQLWithClauseItem _WP;
		// At least one item is required; further items are read only while a comma follows.
		ParseWithClauseItem(out _WP);
		withClause.Add(_WP);
		while (GetWayNode().Data == SQLParserTokens.DML_TK_COMMA_SYMBOL)
		{
			Get();
			ParseWithClauseItem(out _WP);
			withClause.Add(_WP);
		}
	}

	public void ParseSubQueryExpressions(SQLSubQueryExpressions expressions)
	{
		SQLSubQueryExpression subQuery;
		// The first operand never gets a UnionOperator; only the operands that follow carry the
		// operator that joins them to the previous one.
		ParseSubQueryExpression(out subQuery);
		if (subQuery != null)
			expressions.Add(subQuery);
		while (GetWayNode().Data == SQLParserTokens.DML_TK_UNION || GetWayNode().Data == SQLParserTokens.DML_TK_EXCEPT || GetWayNode().Data == SQLParserTokens.DML_TK_INTERSECT)
		{
			string sUnionOperator;
			switch (GetWayNode().Data)
			{
				case SQLParserTokens.DML_TK_UNION:
					Get();
					break;
				case SQLParserTokens.DML_TK_EXCEPT:
					Get();
					break;
				case SQLParserTokens.DML_TK_INTERSECT:
					Get();
					break;
				default:
					throw new Exception("Wrong parser case");
			}
			// Each case consumes the operator keyword, so t.val now holds its text, e.g. "UNION"
			// for "a UNION ALL b", which is stored unchanged.
			sUnionOperator = t.val;

			// For "a UNION ALL b" the ALL token is consumed and b is added with UnionOperator
			// "UNION" and All set to true.
			bool bAll = false;
			if (GetWayNode().Data == SQLParserTokens.DML_TK_ALL)
			{
				Get();
				bAll = true;
			}

			SQLSubQueryExpression _WP;
			ParseSubQueryExpression(out _WP);
			if (_WP != null)
			{
				expressions.Add(_WP);
				_WP.UnionOperator = sUnionOperator;
				_WP.All = bAll;
			}
		}
	}

	public void ParseOrderByClause(out SQLOrderByClause orderBy)
	{
		orderBy = new SQLOrderByClause(SQLContext);
		// The two tokens (ORDER and the one after it) are consumed without checking; only the
		// peeked ORDER was verified by the caller.
		Get();
		Get();
		SQLOrderByItem _WP;
		ParseOrderByItem(out _WP);
		orderBy.Add(_WP);
		while (GetWayNode().Data == SQLParserTokens.DML_TK_COMMA_SYMBOL)
		{
			Get();
			ParseOrderByItem(out _WP);
			orderBy.Add(_WP);
		}
	}

	public void ParseLimitClause(out SQLLimit limit)
	{
		limit = new SQLLimit(SQLContext);
		Get();
		// After skipping the keyword, the following token's text is parsed as the count, e.g.
		// "LIMIT 10" gives Limit = 10; any text that is not an Int32 decimal makes int.Parse throw
		// FormatException or OverflowException.
		Get();
		limit.Limit = int.Parse(t.val);
	}

	public void ParseOffsetClause(out SQLOffset offset)
	{
		offset = new SQLOffset(SQLContext);
		Get();
		Get();
		// Same as LIMIT: "OFFSET 20" gives Offset = 20, and any non-integer or out-of-range text
		// throws from int.Parse.
		offset.Offset = int.Parse(t.val);
	}

	public void ParseAliasList(out AstAliasExpressionsList aliases)
	{
		aliases = new AstAliasExpressionsList(SQLContext);
		// Each alias is a fresh SQLAliasExpression filled in place by ParseAliasExpression; the
		// list always holds at least one entry.
		SQLAliasExpression _WP = new SQLAliasExpression(SQLContext);
		ParseAliasExpression(_WP);
		aliases.Add(_WP);
		while (GetWayNode().Data == SQLParserTokens.DML_TK_COMMA_SYMBOL)
		{
			Get();
			_WP = new SQLAliasExpression(SQLContext);
			ParseAliasExpression(_WP);
			aliases.Add(_WP);
		}
	}

	public void ParseAliasExpression(SQLAliasExpression alias)
	{
		AstTokenIdentifier _WP;
		ParseIdentifier2(out _WP);
		alias.Alias = _WP;
	}

	public void ParseWithClauseItem(out SQLWithClauseItem item)
	{
		item = new SQLWithClauseItem(SQLContext);
		// The CTE name is read first; the optional column list follows only when the next token is
		// an opening bracket, whose closing token is then consumed unchecked.
		ParseIdentifier2(out item.Name);
		if (GetWayNode().Data == SQLParserTokens.DML_TK_LBR)
		{
			Get();
			ParseAliasList(out item.ColumnNamesList);
			Get();
		}
		// Two tokens before the subquery and one after it are consumed without checking their
		// kind.
		Get();
		Get();
		ParseSubSelectStatement(out item.SubQuery);
		Get();
	}

	public void ParseIdentifier2(out AstTokenIdentifier identifier)
	{
		switch (GetWayNode().Data)
		{
			case SQLParserTokens.DML_TK_IDENTIFIER:
				Get();
				identifier = new AstTokenIdentifier(SQLContext, t.val, false);
				break;
			case SQLParserTokens.DML_TK_QUOTED_IDENTIFIER:
				Get();
				// Quoted identifiers have their double-quote delimiters removed by the helper and
				// are flagged as quoted, unlike the plain and keyword cases.
				identifier = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(t.val, "\"", "\""), true);
				break;
			case SQLParserTokens.KEYWORD:
				// A keyword is accepted as a name only through the non-reserved keyword rule, and
				// its consumed text becomes the identifier.
				ParseNonReservedKeyword();
				identifier = new AstTokenIdentifier(SQLContext, t.val, false);
				break;
			default:
				// Any other token kind stops parsing with an exception instead of yielding a null
				// identifier.
				throw new Exception("Wrong parser case");
		}
	}

	/// <summary>
	/// Mirrors ParseSelectStatementBody but without semicolon skipping, so a nested query inside a
	/// CTE or bracket ends at the enclosing closing token.
	/// </summary>
	public void ParseSubSelectStatement(out SQLSubSelectStatement subSelect)
	{
		subSelect = new SQLSubSelectStatement(SQLContext);
		PostgreSQLSubSelectStatementExtender extender = (PostgreSQLSubSelectStatementExtender)subSelect.Extender;
		if (GetWayNode().Data == SQLParserTokens.DML_TK_WITH)
			ParseWithClause(out subSelect.WithClause);
		ParseSubQueryExpressions(subSelect);
		if (GetWayNode().Data == SQLParserTokens.DML_TK_ORDER)
			ParseOrderByClause(out subSelect.OrderBy);
		if (GetWayNode().Data == SQLParserTokens.DML_TK_LIMIT)
			ParseLimitClause(out extender.Limit);
		if (GetWayNode().Data == SQLParserTokens.DML_TK_OFFSET)
			ParseOffsetClause(out extender.Offset);
	}

	public void ParseOrderByItem(out SQLOrderByItem item)
	{
		item = new SQLOrderByItem(SQLContext);
		ParseExpression4(out item.Expression);
		// ASC is consumed but leaves Sort at its default value; only DESC sets it explicitly.
		if (GetWayNode().Data == SQLParserTokens.DML_TK_ASC || GetWayNode().Data == SQLParserTokens.DML_TK_DESC)
		{
			switch (GetWayNode().Data)
			{
				case SQLParserTokens.DML_TK_ASC:
					Get();
					break;
				case SQLParserTokens.DML_TK_DESC:
					Get();
					item.Sort = SQLOrderByOrders.Desc;
					break;
				default:
					throw new Exception("Wrong parser case");
			}
		}

		if (GetWayNode().Data == SQLParserTokens.DML_TK_NULLS)
		{
			// After NULLS, exactly FIRST or LAST must follow, otherwise an exception is thrown.
			Get();
			switch (GetWayNode().Data)
			{
				case SQLParserTokens.DML_TK_FIRST:
					Get();
					item.NullOrdering = SQLOrderByNullOrdering.NullsFirst;
					return;
				case SQLParserTokens.DML_TK_LAST:
					Get();
					item.NullOrdering = SQLOrderByNullOrdering.NullsLast;
					return;
				default:
					throw new Exception("Wrong parser case");
			}

		}
	}

	public void ParseExpression4(out SQLExpressionItem expression)
	{
		// The OR node is created lazily, so a single operand is returned unwrapped, while "a OR b
		// OR c" yields one flat SQLExpressionOr with three children.
		SQLExpressionOr orExpression = null;
		ParseOrExpression(out expression);
		while (GetWayNode().Data == SQLParserTokens.DML_TK_OR)
		{
			Get();
			if (orExpression == null)
			{
				orExpression = new SQLExpressionOr(SQLContext);
				orExpression.Add(expression);
			}
			ParseOrExpression(out expression);
			orExpression.Add(expression);
		}

		if (orExpression != null)
			expression = orExpression;
	}

	public void ParseSubQueryExpression(out SQLSubQueryExpression subQuery)
	{
		switch (GetWayNode().Data)
		{
			case SQLParserTokens.DML_TK_SELECT:
				ParseSubQuerySelect(out subQuery);
				break;
			// A bracketed operand holds its own set-operation chain, so "(a UNION b) INTERSECT c"
			// nests a list; the closing token is consumed unchecked afterwards.
			case SQLParserTokens.DML_TK_LBR:
				Get();
				SQLSubQueryExpressions expressions = new SQLSubQueryExpressions(SQLContext);
				subQuery = expressions;
				ParseSubQueryExpressions(expressions);
				Get();
				break;
			default:
				throw new Exception("Wrong parser case");
		}

	}

	public void ParseSubQuerySelect(out SQLSubQueryExpression subQuery)
	{
		SQLSubQuerySelectExpression selectExpression = new SQLSubQuerySelectExpression(SQLContext);
		subQuery = selectExpression;
		PostgreSQLSubQuerySelectExpressionExtender extender = (PostgreSQLSubQuerySelectExpressionExtender)selectExpression.Extender;
		ParseSelectBody(selectExpression);
		// After the select list the next token must be INTO or FROM, so a SELECT with neither
		// throws here.
		switch (GetWayNode().Data)
		{
			case SQLParserTokens.DML_TK_INTO:
			case SQLParserTokens.DML_TK_FROM:
				// Within this case INTO, FROM, WHERE, GROUP BY and HAVING are each optional but
				// only recognized in this fixed order.
				if (GetWayNode().Data == SQLParserTokens.DML_TK_INTO)
					ParseSelectIntoClause(out extender.IntoClause);
				if (GetWayNode().Data == SQLParserTokens.DML_TK_FROM)
					ParseFromClause(out selectExpression.From);
				if (GetWayNode().Data == SQLParserTokens.DML_TK_WHERE)
				{
					Get();
					ParseExpression4(out selectExpression.Where);
				}
				if (GetWayNode().Data == SQLParserTokens.DML_TK_GROUP)
					ParseGroupByClause(out selectExpression.GroupBy);
				if (GetWayNode().Data == SQLParserTokens.DML_TK_HAVING)
				{
					Get();
					ParseExpression4(out selectExpression.Having);
				}
				break;
			default:
				throw new Exception("Wrong parser case");
		}

		if (GetWayNode().Data == SQLParserTokens.DML_TK_WINDOW)
		{
			// WINDOW is consumed here, so ParseWindowClause begins directly at the first window
			// name.
			Get();
			ParseWindowClause(out selectExpression.Window);
		}
	}

	public void ParseSelectBody(SQLSubQuerySelectExpression selectExpression)
	{
		// Consumes the SELECT keyword already peeked by ParseSubQueryExpression.
		Get();
		switch (GetWayNode().Data)
		{
			case SQLParserTokens.DML_TK_ALL:
				Get();
				selectExpression.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
				break;
			case SQLParserTokens.DML_TK_DISTINCT:
				{
					Get();
					SQLSubQuerySelectModeDistinct _WP = new SQLSubQuerySelectModeDistinct(SQLContext);
					selectExpression.SelectMode = _WP;
					if (GetWayNode().Data == SQLParserTokens.DML_TK_ON)
					{
						// The two tokens before the DISTINCT ON expression list and the one after
						// it are consumed without checking.
						Get();
						Get();
						PostgreSQLSelectModeDistinctExtender extender = (PostgreSQLSelectModeDistinctExtender)_WP.Extender;
						ParseExpressionList(out extender.On);
						Get();
					}

					break;
				}
			default:
				// With neither ALL nor DISTINCT, SelectMode is null, which is distinct from an
				// explicit ALL node.
				selectExpression.SelectMode = null;
				break;
		}

		ParseSelectItems(out selectExpression.SelectItems);
	}

	public void ParseSelectIntoClause(out PostgreSQLSelectIntoClause intoClause)
	{
		intoClause = new PostgreSQLSelectIntoClause(SQLContext);
		Get();
		if (GetWayNode().Data == SQLParserTokens.TEMPORARY || GetWayNode().Data == SQLParserTokens.TEMP)
		{
			// TEMPORARY and TEMP are treated identically and both set Temporary.
			switch (GetWayNode().Data)
			{
				case SQLParserTokens.TEMPORARY:
					Get();
					intoClause.Temporary = true;
					break;
				case SQLParserTokens.TEMP:
					Get();
					intoClause.Temporary = true;
					break;
				default:
					throw new Exception("Wrong parser case");
			}
		}

		if (GetWayNode().Data == SQLParserTokens.TABLE)
		{
			Get();
		}
		ParseQualifiedName4(out intoClause.TableName);
	}

	public void ParseFromClause(out SQLFromClause fromClause)
	{
		fromClause = new SQLFromClause(SQLContext);
		Get();
		// The FROM list is parsed only when a name-like token follows; otherwise the clause stays
		// empty after the keyword is consumed.
		if (GetWayNode().Data == SQLParserTokens.DML_TK_IDENTIFIER || GetWayNode().Data == SQLParserTokens.DML_TK_QUOTED_IDENTIFIER || GetWayNode().Data == SQLParserTokens.KEYWORD)
			ParseFromGroup(fromClause);
	}

	public void ParseGroupByClause(out SQLGroupByList groupBy)
	{
		groupBy = new SQLGroupByList(SQLContext);
		Get();
		// GROUP and the token after it are consumed unchecked; at least one grouping expression
		// must follow.
		Get();
		SQLExpressionItem _WP;
		ParseExpression4(out _WP);
		groupBy.Add(_WP);
		while (GetWayNode().Data == SQLParserTokens.DML_TK_COMMA_SYMBOL)
		{
			Get();
			ParseExpression4(out _WP);
			groupBy.Add(_WP);
		}
	}

	public void ParseWindowClause(out SQLWindowClause windowClause)
	{
		windowClause = new SQLWindowClause(SQLContext);
		SQLWindowItem _WP;
		// Items are comma-separated and at least one is required.
		ParseWindowItem(out _WP);
		windowClause.Add(_WP);
		while (GetWayNode().Data == SQLParserTokens.DML_TK_COMMA_SYMBOL)
		{
			Get();
			ParseWindowItem(out _WP);
			windowClause.Add(_WP);
		}
	}

	public void ParseWindowItem(out SQLWindowItem windowItem)
	{
		windowItem = new SQLWindowItem(SQLContext);
		AstTokenIdentifier _WP;
		ParseIdentifier2(out _WP);
		windowItem.Name = _WP;
		// Two tokens between the window name and its definition and one token after it are
		// consumed without checking their kind.
		Get();
		Get();
		AstNodeWithList _WPA;
		ParseQueryExpression(out _WPA);
		windowItem.Definition = _WPA;
		Get();
	}
}
}
