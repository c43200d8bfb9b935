/*
 * Grammar rules for a SQL SELECT statement, written as recursive descent. Each rule reads tokens
 * in a fixed order, either with Expect and a numeric token kind or with Get, and calls further
 * rules for nested parts. The rules that take a WayPointList only check token order and build
 * nothing. The rules from ParseSelectStatementBody on build AST nodes by filling out parameters
 * and adding children to lists. Choices come from peeking at GetWayNode().Data before a token is
 * read. t holds the last token read, so t.val is used only after Get. An alternative that matches
 * nothing throws an Exception.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class SqlSelectParser : BaseParser
{
	/// <summary>
	/// The same wayPoints list is passed down to every nested rule, so each rule records into one
	/// shared list in token order.
	/// </summary>
	public void ParseStatementBody(WayPointList wayPoints)
	{
		Expect(wayPoints, 107);
		Expect(wayPoints, 38);
		ParseColumnList(wayPoints);
		ParseRepeatedSetItems(wayPoints);
	}

	public void ParseStatementTerminator(WayPointList wayPoints)
	{
		Expect(wayPoints, 96);
		ParseAlternativeRangeSpec(wayPoints);
	}

	/// <summary>
	/// The clause head is read before the repeated order items, so a head token after those items
	/// would not be accepted here.
	/// </summary>
	public void ParseOptionalClauses(WayPointList wayPoints)
	{
		ParseClauseHead(wayPoints);
		ParseRepeatedOrderItems(wayPoints);
	}

	public void ParseClauseHead(WayPointList wayPoints)
	{
		ParseOptionalValueOrCall(wayPoints);
	}

	/// <summary>
	/// Token order here is fixed: a table reference, a parenthesized list, tokens 31 and 151, the
	/// join tail, then 152. The join tail is always read between 151 and 152.
	/// </summary>
	public void ParseJoinSequence(WayPointList wayPoints)
	{
		ParseTableReference(wayPoints);
		ParseParenthesizedList(wayPoints);
		Expect(wayPoints, 31);
		Expect(wayPoints, 151);
		ParseJoinTail(wayPoints);
		Expect(wayPoints, 152);
	}

	/// <summary>
	/// ParseJoinSequence, ParseGroupingTerms, ParseReplaceClause, ParseUpdateClause and
	/// ParseNestedBody all call this rule, so changing it changes what all five accept.
	/// </summary>
	public void ParseTableReference(WayPointList wayPoints)
	{
		ParseNumericOperatorToken(wayPoints);
	}

	public void ParseJoinTail(WayPointList wayPoints)
	{
		ParseJoinTailHead(wayPoints);
		ParseOptionalSuffixClause(wayPoints);
		ParseOptionalBracketedClause(wayPoints);
	}

	public void ParseColumnList(WayPointList wayPoints)
	{
		ParseSourceItem(wayPoints);
		ParseOptionalKeywordClause(wayPoints);
		ParseOptionalSignClause(wayPoints);
	}

	/// <summary>
	/// Six rules reuse this one: column list, source wrapper, set operand, insert clause, case
	/// expression and tuple list.
	/// </summary>
	public void ParseSourceItem(WayPointList wayPoints)
	{
		ParseJoinSpec(wayPoints);
		ParseRepeatedSelectorClauses(wayPoints);
	}

	public void ParseFromClause(WayPointList wayPoints)
	{
		ParseWhereOrGroup(wayPoints);
	}

	/// <summary>
	/// The six parts are read in sequence, so the filter expression must come before any of the
	/// optional parts that follow it.
	/// </summary>
	public void ParseWhereOrGroup(WayPointList wayPoints)
	{
		ParseFilterExpression(wayPoints);
		ParseOptionalFilterClause(wayPoints);
		ParseOptionalPairedClause(wayPoints);
		ParseOptionalFunctionCall(wayPoints);
		ParseOptionalCallArgument(wayPoints);
		ParseOptionalIntervalClause(wayPoints);
	}

	public void ParseFilterExpression(WayPointList wayPoints)
	{
		Expect(wayPoints, 126);
		ParseAlternativeComparisonTail(wayPoints);
		ParseLimitSection(wayPoints);
	}

	public void ParseKeywordClause(WayPointList wayPoints)
	{
		Expect(wayPoints, 73);
		ParseOptionalExpressionOperand(wayPoints);
	}

	public void ParseSourceWrapper(WayPointList wayPoints)
	{
		ParseSourceItem(wayPoints);
	}

	public void ParseSetOperand(WayPointList wayPoints)
	{
		Expect(wayPoints, 76);
		Expect(wayPoints, 38);
		ParseSourceItem(wayPoints);
		ParseRepeatedPathItems(wayPoints);
	}

	public void ParseHavingPart(WayPointList wayPoints)
	{
		ParseGroupingTerms(wayPoints);
		ParseRepeatedOperandTerms(wayPoints);
	}

	/// <summary>
	/// This has the same shape as ParseJoinSequence without the parenthesized list. The search
	/// terms sit between tokens 151 and 152, after 31.
	/// </summary>
	public void ParseGroupingTerms(WayPointList wayPoints)
	{
		ParseTableReference(wayPoints);
		Expect(wayPoints, 31);
		Expect(wayPoints, 151);
		ParseSearchTerms(wayPoints);
		Expect(wayPoints, 152);
	}

	public void ParseSearchTerms(WayPointList wayPoints)
	{
		ParseOptionalOperandPrefix(wayPoints);
		ParseQualifiedSubquery(wayPoints);
		ParseOptionalSuffixItem(wayPoints);
		ParseOptionalSearchSuffix(wayPoints);
	}

	public void ParseDerivedFlag(WayPointList wayPoints)
	{
		ParseDerivedFlagOption(wayPoints);
	}

	public void ParseAlterTarget(WayPointList wayPoints)
	{
		Expect(wayPoints, 158);
		ParseAlterTargetTail(wayPoints);
	}

	public void ParseLimitSection(WayPointList wayPoints)
	{
		ParseLimitSectionBody(wayPoints);
	}

	public void ParseIndexHint(WayPointList wayPoints)
	{
		ParseIndexHintBody(wayPoints);
	}

	public void ParseReplaceClause(WayPointList wayPoints)
	{
		ParseReplaceTarget(wayPoints);
		ParseTableReference(wayPoints);
	}

	public void ParseOrderHeader(WayPointList wayPoints)
	{
		ParseOrderPrefix(wayPoints);
		ParseOrderHeaderTail(wayPoints);
	}

	public void ParseOrderPrefix(WayPointList wayPoints)
	{
		ParseOrderPrefixBody(wayPoints);
	}

	public void ParseValuesClause(WayPointList wayPoints)
	{
		ParseValuesBody(wayPoints);
	}

	public void ParseUpdateClause(WayPointList wayPoints)
	{
		ParseUpdateTarget(wayPoints);
		ParseTableReference(wayPoints);
	}

	public void ParseDeleteClause(WayPointList wayPoints)
	{
		ParseDeleteBody(wayPoints);
	}

	public void ParseInsertClause(WayPointList wayPoints)
	{
		ParseSourceItem(wayPoints);
		ParseInsertTail(wayPoints);
	}

	public void ParseJoinSpec(WayPointList wayPoints)
	{
		ParseJoinKind(wayPoints);
		ParseJoinSpecTail(wayPoints);
	}

	public void ParseJoinKind(WayPointList wayPoints)
	{
		ParseJoinKindBody(wayPoints);
	}

	public void ParseCrossJoin(WayPointList wayPoints)
	{
		ParseCrossJoinBody(wayPoints);
	}

	public void ParseNaturalJoin(WayPointList wayPoints)
	{
		ParseNaturalJoinBody(wayPoints);
	}

	public void ParseUsingClause(WayPointList wayPoints)
	{
		ParseUsingBody(wayPoints);
	}

	public void ParseOnClause(WayPointList wayPoints)
	{
		ParseOnBody(wayPoints);
	}

	public void ParseLateralPart(WayPointList wayPoints)
	{
		ParseWindowSpec(wayPoints);
		ParseLateralTail(wayPoints);
	}

	public void ParseFunctionCall(WayPointList wayPoints)
	{
		ParseFunctionCallBody(wayPoints);
	}

	public void ParseWindowSpec(WayPointList wayPoints)
	{
		ParsePartitionPart(wayPoints);
		ParseWindowSpecTail(wayPoints);
	}

	public void ParsePartitionPart(WayPointList wayPoints)
	{
		ParseFrameSpec(wayPoints);
		ParsePartitionTail(wayPoints);
	}

	public void ParseFrameSpec(WayPointList wayPoints)
	{
		ParseFrameBounds(wayPoints);
		ParseFrameSpecTail(wayPoints);
	}

	public void ParseFrameBounds(WayPointList wayPoints)
	{
		ParseFrameBoundsBody(wayPoints);
	}

	public void ParseCollateClause(WayPointList wayPoints)
	{
		ParseCollateBody(wayPoints);
	}

	public void ParseEscapeClause(WayPointList wayPoints)
	{
		ParseEscapeBody(wayPoints);
	}

	public void ParseRangeFrame(WayPointList wayPoints)
	{
		ParseRangeFrameStart(wayPoints);
		ParseRangeFrameEnd(wayPoints);
	}

	/// <summary>
	/// The branch body is read between tokens 151 and 152, after a head rule and before the closing
	/// token.
	/// </summary>
	public void ParseCaseBranch(WayPointList wayPoints)
	{
		ParseCaseBranchHead(wayPoints);
		Expect(wayPoints, 151);
		ParseCaseBranchBody(wayPoints);
		Expect(wayPoints, 152);
	}

	/// <summary>
	/// Three fixed tokens come before the source item, and 152 closes it. This gives the same
	/// 151…152 enclosure as the other bracketed rules.
	/// </summary>
	public void ParseCaseExpression(WayPointList wayPoints)
	{
		Expect(wayPoints, 178);
		Expect(wayPoints, 151);
		Expect(wayPoints, 144);
		ParseSourceItem(wayPoints);
		Expect(wayPoints, 152);
	}

	public void ParseCastTarget(WayPointList wayPoints)
	{
		Expect(wayPoints, 179);
		ParseCastTargetBody(wayPoints);
	}

	/// <summary>
	/// The head and the tail are read between tokens 40 and 64, in that order.
	/// </summary>
	public void ParseParenthesized(WayPointList wayPoints)
	{
		Expect(wayPoints, 40);
		ParseParenthesizedHead(wayPoints);
		ParseParenthesizedTail(wayPoints);
		Expect(wayPoints, 64);
	}

	/// <summary>
	/// Inside 151…152, token 31 separates the source item from the call arguments.
	/// </summary>
	public void ParseTupleList(WayPointList wayPoints)
	{
		Expect(wayPoints, 41);
		Expect(wayPoints, 151);
		ParseSourceItem(wayPoints);
		Expect(wayPoints, 31);
		ParseCallArguments(wayPoints);
		Expect(wayPoints, 152);
	}

	/// <summary>
	/// This rule and ParseBetweenNegated share the opening 180 and the closing 9, 184. This one
	/// reads a lower-bound rule where the negated form expects the fixed token 185.
	/// </summary>
	public void ParseBetweenRange(WayPointList wayPoints)
	{
		Expect(wayPoints, 180);
		ParseBetweenLowerBound(wayPoints);
		Expect(wayPoints, 9);
		Expect(wayPoints, 184);
	}

	public void ParseBetweenNegated(WayPointList wayPoints)
	{
		Expect(wayPoints, 180);
		Expect(wayPoints, 185);
		Expect(wayPoints, 9);
		Expect(wayPoints, 184);
	}

	/// <summary>
	/// This uses the same 180…184 frame as the between and exists operands. The like pattern and
	/// its tail are split by token 187.
	/// </summary>
	public void ParseLikeOperand(WayPointList wayPoints)
	{
		Expect(wayPoints, 180);
		ParseLikePattern(wayPoints);
		Expect(wayPoints, 187);
		ParseLikeTail(wayPoints);
		Expect(wayPoints, 184);
	}

	/// <summary>
	/// Inside the 180…184 frame, token 188 comes before a full case branch, which brings its own
	/// 151…152 enclosure.
	/// </summary>
	public void ParseExistsOperand(WayPointList wayPoints)
	{
		Expect(wayPoints, 180);
		Expect(wayPoints, 188);
		ParseCaseBranch(wayPoints);
		Expect(wayPoints, 184);
	}

	public void ParseNestedCall(WayPointList wayPoints)
	{
		ParseNestedBody(wayPoints);
	}

	public void ParseNestedBody(WayPointList wayPoints)
	{
		ParseNestedCallHead(wayPoints);
		ParseTableReference(wayPoints);
	}

	public void ParseCallArguments(WayPointList wayPoints)
	{
		ParseCallArgumentList(wayPoints);
	}

	public void ParseNamedArgument(WayPointList wayPoints)
	{
		ParseNamedArgumentValue(wayPoints);
	}

	public void ParseAliasArgument(WayPointList wayPoints)
	{
		ParseAliasArgumentValue(wayPoints);
	}

	public void ParseStar(WayPointList wayPoints)
	{
		Expect(wayPoints, 9);
	}

	public void ParseSelectStatement()
	{
		ParseSelectStatementBody(out var statement);
	}

	/// <summary>
	/// The statement object is created first so that the WITH clause, the union chain, ORDER BY and
	/// the limit can write straight into its fields and its extender. Tokens whose peek value is 1
	/// are skipped at the start and at the end. Each optional clause is then chosen by the same
	/// peek before its rule runs.
	/// </summary>
	public void ParseSelectStatementBody(out SQLSelectStatement statement)
	{
		statement = new SQLSelectStatement(SQLContext);
		// The cast throws InvalidCastException if the statement's Extender is of any other type.
		SQLiteSubSelectStatementExtender extender = (SQLiteSubSelectStatementExtender)statement.Extender;
		while (GetWayNode().Data == 1)
		{
			Get();
		}
		if (GetWayNode().Data == 1)
		{
			ParseWithClause(out statement.WithClause);
		}
		ParseUnionChain(statement);
		if (GetWayNode().Data == 1)
		{
			ParseOrderByClause(out statement.OrderBy);
		}
		if (GetWayNode().Data == 1)
		{
			ParseLimitClause(out extender.Limit);
		}
		while (GetWayNode().Data == 1)
		{
			Get();
		}
	}

	/// <summary>
	/// The first Get reads the clause's leading token. An optional second token sets Recursive to a
	/// keyword token. At least one item is always read. Every later item is preceded by one
	/// separator token that is read and discarded.
	/// </summary>
	public void ParseWithClause(out SQLWithClause withClause)
	{
		withClause = new SQLWithClause(SQLContext);
		Get();
		if (GetWayNode().Data == 1)
		{
			Get();
			withClause.Recursive = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("", 61225));
		}
		ParseWithClauseItem(out var item);
		withClause.Add(item);
		while (GetWayNode().Data == 1)
		{
			Get();
			ParseWithClauseItem(out item);
			withClause.Add(item);
		}
	}

	/// <summary>
	/// The first operand gets no operator. Each later operand reads an operator token and stores
	/// the operator string and the All flag on the expression that follows it. For example, A op B
	/// op C gives three entries, and only B and C carry an operator. A null expression is not
	/// added, and its operator is dropped with it.
	/// </summary>
	public void ParseUnionChain(SQLSubQueryExpressions expressions)
	{
		ParseSubQueryExpression(out var expression);
		if (expression != null)
		{
			expressions.Add(expression);
		}
		while (GetWayNode().Data == 1)
		{
			// all is reset on every pass, so an extra token seen after one operator does not mark
			// the next operator too.
			bool all = false;
			string unionOperator;
			// Only case 0 can set All, and only when a further token follows its operator. Cases 1
			// and 2 always leave it false.
			switch (GetWayNode().Data)
			{
			case 0:
				Get();
				unionOperator = ResourceStrings.GetInternedString("", 61969);
				if (GetWayNode().Data == 1)
				{
					Get();
					all = true;
				}
				break;
			case 1:
				Get();
				unionOperator = ResourceStrings.GetInternedString("", 60971);
				break;
			case 2:
				Get();
				unionOperator = ResourceStrings.GetInternedString("", 57786);
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
			ParseSubQueryExpression(out expression);
			if (expression != null)
			{
				expressions.Add(expression);
				expression.UnionOperator = unionOperator;
				expression.All = all;
			}
		}
	}

	/// <summary>
	/// The two Get calls read the clause's two leading tokens. At least one item follows, and each
	/// further item comes after a separator.
	/// </summary>
	public void ParseOrderByClause(out SQLOrderByClause orderBy)
	{
		orderBy = new SQLOrderByClause(SQLContext);
		Get();
		Get();
		ParseOrderByItem(out var item);
		orderBy.Add(item);
		while (GetWayNode().Data == 1)
		{
			Get();
			ParseOrderByItem(out item);
			orderBy.Add(item);
		}
	}

	/// <summary>
	/// The leading token is read first. Then one of three forms is chosen: limit then offset,
	/// offset then limit, or limit alone. In each numeric step a Get reads the number, which t.val
	/// then holds. For example, the numbers 10 then 5 give Limit 10 and Offset 5 in case 0, but
	/// Offset 10 and Limit 5 in case 1. int.Parse throws FormatException on non-numeric text and
	/// OverflowException beyond the Int32 range.
	/// </summary>
	public void ParseLimitClause(out SQLLimit limit)
	{
		Get();
		switch (GetWayNode().Data)
		{
		case 0:
			Get();
			limit = new SQLLimitOffset(SQLContext);
			limit.Limit = int.Parse(t.val);
			// The first Get reads the token between the two numbers, and the second Get reads the
			// second number.
			Get();
			Get();
			((SQLOffsetLimit)limit).Offset = int.Parse(t.val);
			break;
		case 1:
			Get();
			limit = new SQLOffsetLimit(SQLContext);
			((SQLOffsetLimit)limit).Offset = int.Parse(t.val);
			Get();
			Get();
			limit.Limit = int.Parse(t.val);
			break;
		case 2:
			Get();
			limit = new SQLLimit(SQLContext);
			limit.Limit = int.Parse(t.val);
			break;
		default:
			throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// A new SQLAliasExpression is made for each entry, so each list element is a separate object.
	/// The list always holds at least one alias.
	/// </summary>
	public void ParseAliasList(out AstAliasExpressionsList aliases)
	{
		aliases = new AstAliasExpressionsList(SQLContext);
		SQLAliasExpression aliasExpression = new SQLAliasExpression(SQLContext);
		ParseAliasExpression(aliasExpression);
		aliases.Add(aliasExpression);
		while (GetWayNode().Data == 1)
		{
			Get();
			aliasExpression = new SQLAliasExpression(SQLContext);
			ParseAliasExpression(aliasExpression);
			aliases.Add(aliasExpression);
		}
	}

	/// <summary>
	/// An alias is either an identifier or a string literal. Any other peek value throws.
	/// </summary>
	public void ParseAliasExpression(SQLAliasExpression aliasExpression)
	{
		switch (GetWayNode().Data)
		{
		case 0:
			ParseIdentifier3(out var identifier);
			aliasExpression.Alias = identifier;
			break;
		case 1:
			ParseStringLiteral(out var value);
			aliasExpression.Alias = value;
			break;
		default:
			throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// The name comes first. An optional column-name list is read between two tokens that are read
	/// and discarded. Two more Get calls come before the sub-select and one after it. Get takes no
	/// token kind, so these positions are not checked here.
	/// </summary>
	public void ParseWithClauseItem(out SQLWithClauseItem item)
	{
		item = new SQLWithClauseItem(SQLContext);
		ParseIdentifier3(out item.Name);
		if (GetWayNode().Data == 1)
		{
			Get();
			ParseAliasList(out item.ColumnNamesList);
			Get();
		}
		Get();
		Get();
		ParseSubSelect(out item.SubQuery);
		Get();
	}

	/// <summary>
	/// There are five forms. A plain token is kept as read, with the quoted flag false. The three
	/// quoted forms pass the token text and its opening and closing delimiter strings to
	/// Helpers.ExtractQuotedIdentifier and set the quoted flag true. Cases 2 and 3 use the same
	/// string for both ends. The keyword form lets ParseKeywordIdentifier read the token and then
	/// takes t.val.
	/// </summary>
	public void ParseIdentifier3(out AstTokenIdentifier identifier)
	{
		switch (GetWayNode().Data)
		{
		case 0:
			Get();
			identifier = new AstTokenIdentifier(SQLContext, t.val, false);
			break;
		case 1:
			Get();
			identifier = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(t.val, ResourceStrings.GetInternedString("", 62689), ResourceStrings.GetInternedString("", 57898)), true);
			break;
		case 2:
			Get();
			identifier = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(t.val, ResourceStrings.GetInternedString("", 61008), ResourceStrings.GetInternedString("", 61008)), true);
			break;
		case 3:
			Get();
			identifier = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(t.val, ResourceStrings.GetInternedString("", 62985), ResourceStrings.GetInternedString("", 62985)), true);
			break;
		case 4:
			ParseKeywordIdentifier();
			identifier = new AstTokenIdentifier(SQLContext, t.val, false);
			break;
		default:
			throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// This follows the select body without the WITH clause or the skip loops. It shares
	/// ParseUnionChain, so a sub-select is also a list of operands with their operators.
	/// </summary>
	public void ParseSubSelect(out SQLSubSelectStatement subSelect)
	{
		subSelect = new SQLSubSelectStatement(SQLContext);
		SQLiteSubSelectStatementExtender extender = (SQLiteSubSelectStatementExtender)subSelect.Extender;
		ParseUnionChain(subSelect);
		if (GetWayNode().Data == 1)
		{
			ParseOrderByClause(out subSelect.OrderBy);
		}
		if (GetWayNode().Data == 1)
		{
			ParseLimitClause(out extender.Limit);
		}
	}

	/// <summary>
	/// The expression comes first, then an optional collation, then an optional sort keyword. Case
	/// 0 reads its token and leaves Sort at its current value. Case 1 sets Desc.
	/// </summary>
	public void ParseOrderByItem(out SQLOrderByItem orderByItem)
	{
		orderByItem = new SQLOrderByItem(SQLContext);
		SQLOrderByItemExtender extender = (SQLOrderByItemExtender)orderByItem.Extender;
		ParseExpressionItem(out orderByItem.Expression);
		if (GetWayNode().Data == 1)
		{
			Get();
			// Collate must exist before the next line, because that call writes its out result
			// into Collate.Collation. If Collate were null, that access would throw
			// NullReferenceException.
			extender.Collate = new SQLiteCollate(SQLContext);
			ParseIdentifier3(out extender.Collate.Collation);
		}
		if (GetWayNode().Data == 1)
		{
			switch (GetWayNode().Data)
			{
			case 0:
				Get();
				break;
			case 1:
				Get();
				orderByItem.Sort = SQLOrderByOrders.Desc;
				break;
			default:
				throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
	}

	/// <summary>
	/// The OR node is built only when a second operand appears. A single operand is returned
	/// unwrapped. For example, a then b then c gives one SQLExpressionOr holding a, b and c. For a
	/// alone, expression stays a, because orExpression remains null.
	/// </summary>
	public void ParseExpressionItem(out SQLExpressionItem expression)
	{
		SQLExpressionOr orExpression = null;
		ParseOrExpression(out expression);
		while (GetWayNode().Data == 1)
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
		{
			expression = orExpression;
		}
	}

	/// <summary>
	/// This rule passes straight through to ParseSubQuery, so ParseUnionChain receives whatever
	/// that rule produces, including null, which it then skips.
	/// </summary>
	public void ParseSubQueryExpression(out SQLSubQueryExpression subQuery)
	{
		ParseSubQuery(out subQuery);
	}
}
}
