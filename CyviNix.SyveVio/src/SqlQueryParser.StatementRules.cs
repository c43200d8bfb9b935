using System;
using System.Xml.Serialization;

using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Data;
using System.Data.SqlClient;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class SqlQueryParser : BaseParser
{ 

	//=====================================================================
	// Productions
	//---------------------------------------------------------------------
	public void ParseSelectStatement(WayPointList inStop) {
		// The call order fixes the order the input must follow: each Expect takes a token kind
		// number and each sub-rule consumes its own part, all given the same inStop list. Moving a
		// call changes which syntax is accepted.
		ParseLogicalPairOperator(inStop);
		Expect(inStop, 104);
		ParseValueExpression2(inStop);
		ParseOptionalSuffixD(inStop);
		Expect(inStop, 56);
		ParseValueExpression2(inStop);
		ParseOptionalSuffixE(inStop);
		ParseOptionalSuffixF(inStop);
		ParseOptionalSuffixG(inStop);
		Expect(inStop, 105);
	}

	public void ParseCreateStatement(WayPointList inStop) {
		Expect(inStop, 150);
		Expect(inStop, 104);
		ParseValueExpression2(inStop);
		ParseOptionalSuffixH(inStop);
		Expect(inStop, 56);
		ParseValueExpression2(inStop);
		ParseOptionalSuffixI(inStop);
		Expect(inStop, 105);
	}

	/// <summary>
	/// Kind 51 sits between the prefix-operand part and the final value expression, so an update
	/// body is the comparison choice, an optional prefix operand, kind 51 and then a value.
	/// </summary>
	public void ParseUpdateStatement(WayPointList inStop) {
		Expect(inStop, 144);
		Expect(inStop, 104);
		ParseComparisonChoice(inStop);
		ParseOptionalPrefixOperand(inStop);
		Expect(inStop, 51);
		ParseValueExpression2(inStop);
		Expect(inStop, 105);
	}

	/// <summary>
	/// ParseColumnList adds its own kind 117 between two value expressions, so the body here is
	/// value, 117, value, and then whatever ParseCommaSeparatedList2 accepts.
	/// </summary>
	public void ParseDeleteStatement(WayPointList inStop) {
		Expect(inStop, 143);
		Expect(inStop, 104);
		ParseColumnList(inStop);
		ParseCommaSeparatedList2(inStop);
		Expect(inStop, 105);
	}

	public void ParseDataManipulation(WayPointList inStop) {
		ParseBooleanLiteral(inStop);
		ParseSelectItem(inStop);
	}

	/// <summary>
	/// Several rules from here on only forward to one other rule with the same inStop. They add no
	/// tokens of their own, so renaming or inlining one changes only the call chain.
	/// </summary>
	public void ParseTableReference2(WayPointList inStop) {
		ParseBetweenPredicate2(inStop);
	}

	/// <summary>
	/// A join is kind 16, a table reference, kind 120 and a second table reference. Both references
	/// go through ParseBetweenPredicate2 via ParseTableReference2.
	/// </summary>
	public void ParseJoinClause2(WayPointList inStop) {
		Expect(inStop, 16);
		ParseTableReference2(inStop);
		Expect(inStop, 120);
		ParseTableReference2(inStop);
	}

	public void ParseColumnList(WayPointList inStop) {
		ParseValueExpression2(inStop);
		Expect(inStop, 117);
		ParseValueExpression2(inStop);
	}

	/// <summary>
	/// Kinds 104 and 105 bracket the body as they do in the statement rules, with kind 51
	/// separating the expression list from the trailing value.
	/// </summary>
	public void ParseValuesClause(WayPointList inStop) {
		Expect(inStop, 160);
		Expect(inStop, 104);
		ParseExpressionList(inStop);
		Expect(inStop, 51);
		ParseValueExpression2(inStop);
		Expect(inStop, 105);
	}

	public void ParseExpressionList(WayPointList inStop) {
		ParseAdditiveOperator2(inStop);
	}

	public void ParseCondition(WayPointList inStop) {
		ParseMultiplicativeOperator2(inStop);
	}

	public void ParseOperand2(WayPointList inStop) {
		ParseLikeOperator(inStop);
	}

	public void ParseLiteral(WayPointList inStop) {
		ParseLeadingOperators(inStop);
	}

	public void ParseIdentifierChain(WayPointList inStop) {
		ParseSimpleExpression(inStop);
	}

	/// <summary>
	/// This is shared by ParseIdentifierChain, ParseNegation, ParseNotExpression and
	/// ParseColumnReference. A change here changes all four.
	/// </summary>
	public void ParseSimpleExpression(WayPointList inStop) {
		ParseOperandList(inStop);
		ParseSimpleOperand2(inStop);
	}

	public void ParseAlias(WayPointList inStop) {
		ParseOptionalAlias2(inStop);
	}

	public void ParseTypeName(WayPointList inStop) {
		ParseComparisonOperator2(inStop);
	}

	public void ParseFunctionCall2(WayPointList inStop) {
		Expect(inStop, 142);
		ParseSelectList2(inStop);
	}

	/// <summary>
	/// The cast takes kind 205, then a column reference between kinds 104 and 105, and then an
	/// in-operand after the closing kind.
	/// </summary>
	public void ParseCastExpression2(WayPointList inStop) {
		Expect(inStop, 205);
		Expect(inStop, 104);
		ParseColumnReference(inStop);
		Expect(inStop, 105);
		ParseInOperand(inStop);
	}

	public void ParseBetweenExpression(WayPointList inStop) {
		ParseKeywordPredicate(inStop);
	}

	public void ParseNegation(WayPointList inStop) {
		ParseSimpleExpression(inStop);
	}

	/// <summary>
	/// Unlike ParseNegation, this rule requires kind 171 before the simple expression.
	/// </summary>
	public void ParseNotExpression(WayPointList inStop) {
		Expect(inStop, 171);
		ParseSimpleExpression(inStop);
	}

	public void ParseInList(WayPointList inStop) {
		ParseInPredicate3(inStop);
	}

	public void ParseLikeExpression(WayPointList inStop) {
		ParseBetweenPredicate4(inStop);
	}

	public void ParseIsNull(WayPointList inStop) {
		ParseNullOrderPredicate(inStop);
	}

	/// <summary>
	/// Only a single token of kind 198 is accepted; nothing follows it inside this rule.
	/// </summary>
	public void ParseExists(WayPointList inStop) {
		Expect(inStop, 198);
	}

	public void ParseAnyAll(WayPointList inStop) {
		ParseSortDirection2(inStop);
	}

	public void ParseCaseExpression2(WayPointList inStop) {
		Expect(inStop, 204);
		ParseTerm3(inStop);
	}

	public void ParseParenthesizedExpression(WayPointList inStop) {
		Expect(inStop, 2);
		ParseSortDirectionSuffix(inStop);
	}

	public void ParseUnaryOperator2(WayPointList inStop) {
		ParseFunctionCallSuffix(inStop);
	}

	/// <summary>
	/// Both this rule and ParseParenthesizedExpression start with kind 2 and differ only in the
	/// rules that follow.
	/// </summary>
	public void ParseArgumentList2(WayPointList inStop) {
		Expect(inStop, 2);
		ParseRelationalSuffix(inStop);
		ParseOptionalSignSuffix(inStop);
	}

	public void ParseWindowFunction(WayPointList inStop) {
		ParseAlternativeClauses(inStop);
	}

	public void ParseSubscript(WayPointList inStop) {
		ParseComparisonOperators(inStop);
	}

	public void ParseRangeExpression(WayPointList inStop) {
		ParseUnaryOperators(inStop);
	}

	public void ParseConcatenation(WayPointList inStop) {
		ParseSortOrder(inStop);
	}

	public void ParseBitwiseOperator(WayPointList inStop) {
		ParseRangeKeyword(inStop);
	}

	public void ParseArithmeticOperator(WayPointList inStop) {
		ParseBetweenSuffix(inStop);
	}

	public void ParseTerm3(WayPointList inStop) {
		ParseOperandOrSuffix(inStop);
	}

	/// <summary>
	/// One select item is mandatory before the comma-separated tail, so an empty pair of kinds 104
	/// and 105 is not accepted by this rule.
	/// </summary>
	public void ParseSelectList2(WayPointList inStop) {
		Expect(inStop, 104);
		ParseSelectItem2(inStop);
		ParseCommaSeparatedList3(inStop);
		Expect(inStop, 105);
	}

	public void ParseSelectItem2(WayPointList inStop) {
		ParseSimpleOperand2(inStop);
		ParseAlias(inStop);
	}

	public void ParseColumnReference(WayPointList inStop) {
		ParseSimpleExpression(inStop);
	}

	public void ParseLimitClause(WayPointList inStop) {
		Expect(inStop, 206);
		ParseOffsetValue(inStop);
	}

	public void ParseOffsetValue(WayPointList inStop) {
		ParseValueExpression3(inStop);
	}

	public void ParseFetchClause(WayPointList inStop) {
		ParseLikeOperand2(inStop);
	}

	public void ParseWindowSpecification(WayPointList inStop) {
		ParseAggregateKeywords(inStop);
	}

	/// <summary>
	/// The window specification is parsed first, then ParseEmptyCounted, both on the same inStop.
	/// </summary>
	public void ParseOverClause(WayPointList inStop) {
		ParseWindowSpecification(inStop);
		ParseEmptyCounted(inStop);
	}

	public void ParseFrameClause(WayPointList inStop) {
		ParseComparisonOperatorChain(inStop);
	}

	public void ParseFilterClause(WayPointList inStop) {
		ParseBinaryOperator(inStop);
	}

	public void ParseWithinGroupClause(WayPointList inStop) {
		ParseUnaryOperator(inStop);
	}

	/// <summary>
	/// This starts with kind 204 like ParseCaseExpression2 and also ends with ParseTerm3, adding
	/// the unary-prefix and top-clause parts in between.
	/// </summary>
	public void ParseGroupingSets(WayPointList inStop) {
		Expect(inStop, 204);
		ParseOptionalUnaryPrefix(inStop);
		ParseTopClause(inStop);
		ParseTerm3(inStop);
	}

	/// <summary>
	/// The Read methods below build SQL syntax objects tied to SQLContext while consuming tokens
	/// with Get and testing the lookahead through GetWayNode().Data.
	/// </summary>
	public void ParseSelectQuery() {
		SQLSelectStatement statement;
		ReadSelectStatement(out statement);
	}

	/// <summary>
	/// The statement is passed where SQLSubQueryExpressions is expected, so the union's parts are
	/// added to the statement object itself. The optional WITH and ORDER BY parts are stored on its
	/// fields. The loops before and after consume lookahead tokens one by one without storing them.
	/// </summary>
	public void ReadSelectStatement(out SQLSelectStatement statement) {
		statement = new SQLSelectStatement(SQLContext);
		for(; (GetWayNode().Data == 1);) {
			Get();
		}
		if ((GetWayNode().Data == 1)) {
			ReadWithClause(out statement.WithClause);
		}
		ReadSubQueryUnion(statement);
		if ((GetWayNode().Data == 1)) {
			ReadOrderByClause(out statement.OrderBy);
		}
		for(; (GetWayNode().Data == 1);) {
			Get();
		}
	}

	/// <summary>
	/// The first Get consumes the token that opens the clause, and the first item is mandatory.
	/// Each later item is preceded by one consumed separator token.
	/// </summary>
	public void ReadWithClause(out SQLWithClause withClause) {
		withClause = new SQLWithClause(SQLContext);
		SQLWithClauseItem item;
		Get();
		ReadWithClauseItem(out item);
		withClause.Add(item);
		for(; (GetWayNode().Data == 1);) {
			Get();
			ReadWithClauseItem(out item);
			withClause.Add(item);
		}
	}

	/// <summary>
	/// The first expression has no union operator. Each later one records the operator token's text
	/// and whether the following token set All. Example: for "A UNION ALL B", B gets UnionOperator
	/// set to that token's text and All = true, and A keeps its defaults.
	/// </summary>
	public void ReadSubQueryUnion(SQLSubQueryExpressions expressions) {
		SQLSubQueryExpression expression;
		ReadSubQueryExpression(out expression);
		if (expression != null) {
			expressions.Add(expression);
		}
		for(; (GetWayNode().Data == 1);) {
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
			// A lookahead outside the listed cases throws a plain Exception whose message comes
			// from the resource strings. Every switch below ends the same way.
			default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
			// t holds the token just consumed by Get in the switch, so the operator is stored with
			// the spelling found in the input.
			string unionOperator = t.val;
			bool all = false;
			if ((GetWayNode().Data == 1)) {
				Get();
				all = true;
			}
			ReadSubQueryExpression(out expression);
			// Null results are not added, so the collection never holds null. The continue goes
			// straight back to the loop test.
			if (expression == null) {
				continue;
			}
			expressions.Add(expression);
			expression.UnionOperator = unionOperator;
			expression.All = all;
		}
	}

	/// <summary>
	/// Two tokens are consumed before the first item, and the first item is mandatory. Later items
	/// each follow one consumed separator.
	/// </summary>
	public void ReadOrderByClause(out SQLOrderByClause orderBy) {
		orderBy = new SQLOrderByClause(SQLContext);
		SQLOrderByItem item;
		Get();
		Get();
		ReadOrderByItem(out item);
		orderBy.Add(item);
		for(; (GetWayNode().Data == 1);) {
			Get();
			ReadOrderByItem(out item);
			orderBy.Add(item);
		}
	}

	/// <summary>
	/// After the name, an optional column alias list is wrapped by one consumed token on each side.
	/// Two more tokens come before the sub-select and one after it, and none of these tokens is
	/// stored.
	/// </summary>
	public void ReadWithClauseItem(out SQLWithClauseItem item) {
		item = new SQLWithClauseItem(SQLContext);
		ReadIdentifier(out item.Name);
		if ((GetWayNode().Data == 1)) {
			Get();
			ReadColumnAliasList(out item.ColumnNamesList);
			Get();
		}
		Get();
		Get();
		ReadSubSelectStatement(out item.SubQuery);
		Get();
	}

	/// <summary>
	/// A new SQLAliasExpression is created for every entry, because adding the same object again
	/// would make every entry share the last alias read.
	/// </summary>
	public void ReadColumnAliasList(out AstAliasExpressionsList aliases) {
		aliases = new AstAliasExpressionsList(SQLContext);
		SQLAliasExpression alias = new SQLAliasExpression(SQLContext);
		ReadAliasExpression(alias);
		aliases.Add(alias);
		for(; (GetWayNode().Data == 1);) {
			Get();
			alias = new SQLAliasExpression(SQLContext);
			ReadAliasExpression(alias);
			aliases.Add(alias);
		}
	}

	/// <summary>
	/// An alias is either an identifier or a string token, and both are stored in the same Alias
	/// property.
	/// </summary>
	public void ReadAliasExpression(SQLAliasExpression alias) {
		switch (GetWayNode().Data) {
		case 0: {
			AstTokenIdentifier identifier;
			ReadIdentifier(out identifier);
			alias.Alias = identifier;
			break;
		}
		case 1: {
			AstTokenString text;
			ParseStringToken(out text);
			alias.Alias = text;
			break;
		}
		default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// There are three identifier forms. The first keeps the token text and passes false. The
	/// second strips its quoting through Helpers.ExtractQuotedIdentifier, using the same resource
	/// string as both delimiters, and passes true. The third is consumed with SkipSingleToken
	/// instead of Get and keeps the raw text with false.
	/// </summary>
	public void ReadIdentifier(out AstTokenIdentifier identifier) {
		switch (GetWayNode().Data) {
		case 0: 
			Get();
			identifier = new AstTokenIdentifier(SQLContext, t.val, false);
			break;
		case 1: 
			Get();
			identifier = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(t.val, ResourceStrings.GetInternedString("", 61008), ResourceStrings.GetInternedString("", 61008)), true);
			break;
		case 2: 
			SkipSingleToken();
			identifier = new AstTokenIdentifier(SQLContext, t.val, false);
			break;
		default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// This matches ReadSelectStatement without the WITH clause or the token-skipping loops, so a
	/// nested query can carry its own ORDER BY.
	/// </summary>
	public void ReadSubSelectStatement(out SQLSubSelectStatement subSelect) {
		subSelect = new SQLSubSelectStatement(SQLContext);
		ReadSubQueryUnion(subSelect);
		if ((GetWayNode().Data == 1)) {
			ReadOrderByClause(out subSelect.OrderBy);
		}
	}

	/// <summary>
	/// In the first sort branch the token is consumed without setting Sort, so Sort keeps whatever
	/// SQLOrderByItem starts with. Only the second branch sets Desc. Null ordering is read only
	/// after its own introducing token has been consumed.
	/// </summary>
	public void ReadOrderByItem(out SQLOrderByItem item) {
		item = new SQLOrderByItem(SQLContext);
		ReadExpressionItem(out item.Expression);
		if ((GetWayNode().Data == 1)) {
			switch (GetWayNode().Data) {
			case 0: 
				Get();
				break;
			case 1: 
				Get();
				item.Sort = SQLOrderByOrders.Desc;
				break;
			default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
		if ((GetWayNode().Data == 1)) {
			Get();
			switch (GetWayNode().Data) {
			case 0: 
				Get();
				item.NullOrdering = SQLOrderByNullOrdering.NullsFirst;
				break;
			case 1: 
				Get();
				item.NullOrdering = SQLOrderByNullOrdering.NullsLast;
				break;
			default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
		}
	}

	public void ReadExpressionItem(out SQLExpressionItem expression) {
		ParseDisjunction(out expression);
	}

	/// <summary>
	/// In the nested case one token is consumed before and one after a recursive ReadSubQueryUnion.
	/// This is what allows grouped unions at any depth.
	/// </summary>
	public void ReadSubQueryExpression(out SQLSubQueryExpression expression) {
		expression = null;
		switch (GetWayNode().Data) {
		case 0: 
			ReadSubQuerySelectExpression(out expression);
			break;
		case 1: {
			Get();
			SQLSubQueryExpressions expressions = new SQLSubQueryExpressions(SQLContext);
			expression = expressions;
			ReadSubQueryUnion(expressions);
			Get();
			break;
		}
		default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// The clauses are read in a fixed order: select, FROM, WHERE, GROUP BY, HAVING. Each one after
	/// the first is optional. WHERE and HAVING each consume one token and then share
	/// ReadWhereCondition.
	/// </summary>
	public void ReadSubQuerySelectExpression(out SQLSubQueryExpression expression) {
		SQLSubQuerySelectExpression selectExpression = new SQLSubQuerySelectExpression(SQLContext);
		expression = selectExpression;
		ReadSelectClause(selectExpression);
		if ((GetWayNode().Data == 1)) {
			ReadFromClause(out selectExpression.From);
		}
		if ((GetWayNode().Data == 1)) {
			Get();
			ReadWhereCondition(out selectExpression.Where);
		}
		if ((GetWayNode().Data == 1)) {
			ReadGroupByClause(out selectExpression.GroupBy);
		}
		if ((GetWayNode().Data == 1)) {
			Get();
			ReadWhereCondition(out selectExpression.Having);
		}
	}

	/// <summary>
	/// The optional row count is stored on Extender through a cast. If Extender is of another type,
	/// the cast throws an InvalidCastException. In the first select-mode case no token is consumed
	/// and SelectMode stays null.
	/// </summary>
	public void ReadSelectClause(SQLSubQuerySelectExpression selectExpression) {
		Get();
		if ((GetWayNode().Data == 1)) {
			Get();
			SQLExpressionItem count;
			ReadExpressionItem(out count);
			((SapHanaSubQuerySelectExpressionExtender)selectExpression.Extender).Top = new SQLSubQueryTopRows(SQLContext) { Count = count };
		}
		switch (GetWayNode().Data) {
		case 0: 
			selectExpression.SelectMode = null;
			break;
		case 1: 
			Get();
			selectExpression.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
			break;
		case 2: 
			Get();
			selectExpression.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
			break;
		default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
		ParseSelectItems(out selectExpression.SelectItems);
	}

	/// <summary>
	/// The clause object is created and its opening token consumed even when no sources follow, so
	/// an empty SQLFromClause can result.
	/// </summary>
	public void ReadFromClause(out SQLFromClause fromClause) {
		fromClause = new SQLFromClause(SQLContext);
		Get();
		if ((GetWayNode().Data == 1)) {
			ParseFromSources(fromClause);
		}
	}

	/// <summary>
	/// The OR node is created lazily, so a single operand is returned without a wrapper. Example: a
	/// OR b OR c gives one SQLExpressionOr holding a, b and c, not a nested pair, because the first
	/// operand is added only when the node is created.
	/// </summary>
	public void ReadWhereCondition(out SQLExpressionItem expression) {
		SQLExpressionOr orExpression = null;
		ParseAndExpression(out expression);
		for(; (GetWayNode().Data == 1);) {
			Get();
			if (orExpression == null) {
				orExpression = new SQLExpressionOr(SQLContext);
				orExpression.Add(expression);
			}
			ParseAndExpression(out expression);
			orExpression.Add(expression);
		}
		if (orExpression != null) {
			expression = orExpression;
		}
	}

	/// <summary>
	/// Two tokens are consumed before the first expression, which is mandatory. Each later
	/// expression follows one consumed separator.
	/// </summary>
	public void ReadGroupByClause(out SQLGroupByList groupBy) {
		groupBy = new SQLGroupByList(SQLContext);
		SQLExpressionItem item;
		Get();
		Get();
		ReadExpressionItem(out item);
		groupBy.Add(item);
		for(; (GetWayNode().Data == 1);) {
			Get();
			ReadExpressionItem(out item);
			groupBy.Add(item);
		}
	}
}
}
