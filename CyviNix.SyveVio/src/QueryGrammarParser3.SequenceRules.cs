/*
 * A hand-written recursive-descent parser for query text, split across partial class files. The
 * rule methods that take a WayPointList call Expect with fixed token kinds and call other rule
 * methods in a fixed order, so the call order is the grammar sequence. Many of these rules are
 * single-call wrappers. The methods from ParseSelectBody on build an object tree instead. They
 * create each node with SQLContext, read the current way node's Data to choose optional parts, and
 * call Get to advance. Each of these builders relies on the caller having left the current node at
 * its clause.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class QueryGrammarParser3 : CyviNix.SyveVio.BaseParser
{
    // Grammar rule methods

    public void ParseOpenParenList(WayPointList waypointList)
    {
        // The sort-spec rule runs first. Then come token 155 and token 31, a group framed by
        // tokens 132 and 133, token 156, and a second group framed by 132 and 133.
        ParseOptionalSortSpec(waypointList);
        Expect(waypointList, 155);
        Expect(waypointList, 31);
        Expect(waypointList, 132);
        // ParseExpressionGroup runs ParseFirstGroupPart and then ParseRepeatedValue, so each
        // framed group can hold more than one item.
        ParseExpressionGroup(waypointList);
        Expect(waypointList, 133);
        Expect(waypointList, 156);
        Expect(waypointList, 132);
        ParseExpressionGroup(waypointList);
        Expect(waypointList, 133);
    }

    /// <summary>
    /// Token 145 comes first, then three suffix and list rules. The table reference and the
    /// repeated-comma rule are the contents framed by 132 and 133.
    /// </summary>
    public void ParseBracketedItems(WayPointList waypointList)
    {
        Expect(waypointList, 145);
        ParseTrailingSuffix(waypointList);
        ParseIndexedSuffix(waypointList);
        ParseBracketedList(waypointList);
        Expect(waypointList, 132);
        ParseTableReference2(waypointList);
        ParseRepeatedComma(waypointList);
        Expect(waypointList, 133);
    }

    /// <summary>
    /// The operand read at the end follows token 151. Everything before it comes from three rules
    /// with no fixed token between them.
    /// </summary>
    public void ParseTableReference2(WayPointList waypointList)
    {
        ParseAlternativeSuffix(waypointList);
        ParseJoinClause2(waypointList);
        ParseNegatedPrefix(waypointList);
        Expect(waypointList, 151);
        ParseWayPointOperand(waypointList);
    }

    /// <summary>
    /// ParseJoinCondition is consumed before token 152. The target and the repeated list sit
    /// between tokens 152 and 153.
    /// </summary>
    public void ParseJoinClause2(WayPointList waypointList)
    {
        ParseJoinCondition(waypointList);
        Expect(waypointList, 152);
        ParseJoinTarget(waypointList);
        ParseRepeatedList(waypointList);
        Expect(waypointList, 153);
    }

    /// <summary>
    /// This rule matches no tokens of its own, so whatever it accepts is decided by the four rules
    /// it calls in this order.
    /// </summary>
    public void ParseJoinCondition(WayPointList waypointList)
    {
        ParseRepeatedAssignment(waypointList);
        ParseSuffixOrKeyword(waypointList);
        ParseRequiredPrefix(waypointList);
        ParseEmptyBrackets(waypointList);
    }

    /// <summary>
    /// A pure wrapper that adds no tokens, so it accepts exactly what ParseExpressionOrCall
    /// accepts.
    /// </summary>
    public void ParseJoinTarget(WayPointList waypointList)
    {
        ParseExpressionOrCall(waypointList);
    }

    /// <summary>
    /// Tokens 229 and 31 must both come before the parenthesized-argument rule.
    /// </summary>
    public void ParseAliasDeclaration(WayPointList waypointList)
    {
        Expect(waypointList, 229);
        Expect(waypointList, 31);
        ParseParenthesizedArgs(waypointList);
    }

    /// <summary>
    /// ParseOpenParenList calls this rule twice. The first part is an operand plus an optional
    /// subexpression.
    /// </summary>
    public void ParseExpressionGroup(WayPointList waypointList)
    {
        ParseFirstGroupPart(waypointList);
        ParseRepeatedValue(waypointList);
    }

    public void ParseFirstGroupPart(WayPointList waypointList)
    {
        ParseWayPointOperand(waypointList);
        ParseOptionalSubexpression(waypointList);
    }

    public void ParseWhereTail(WayPointList waypointList)
    {
        ParseSelectListItems(waypointList);
    }

    public void ParseColumnTail(WayPointList waypointList)
    {
        ParseWayPointOperand(waypointList);
        ParseCommaSeparatedClauses(waypointList);
    }

    /// <summary>
    /// ParseOperandStart only forwards to ParseOperandAlternatives, so this rule is the
    /// alternatives rule followed by the dot-separated-name rule.
    /// </summary>
    public void ParseOperandPair(WayPointList waypointList)
    {
        ParseOperandStart(waypointList);
        ParseDotSeparatedNames(waypointList);
    }

    public void ParseOperandStart(WayPointList waypointList)
    {
        ParseOperandAlternatives(waypointList);
    }

    public void ParseSignedTerm2(WayPointList waypointList)
    {
        ParsePredicate(waypointList);
    }

    public void ParseNegation(WayPointList waypointList)
    {
        ParseComparisonOperator(waypointList);
    }

    /// <summary>
    /// The join-keyword rule comes before the frame, and ParseOptionalTerm is the only thing inside
    /// it.
    /// </summary>
    public void ParseCastArguments(WayPointList waypointList)
    {
        ParseJoinKeyword(waypointList);
        Expect(waypointList, 132);
        ParseOptionalTerm(waypointList);
        Expect(waypointList, 133);
    }

    public void ParseFunctionPrefix(WayPointList waypointList)
    {
        ParseOptionalClauseTail2(waypointList);
    }

    public void ParseComparisonPair(WayPointList waypointList)
    {
        ParseComparisonChain(waypointList);
        ParseOptionalClause(waypointList);
    }

    /// <summary>
    /// Reached from ParseComparisonPair. It descends through ParseArithmeticChain and
    /// ParseMultiplicative to ParseUnaryExpressionChain, and each level runs its inner rule once
    /// before its repeated rule.
    /// </summary>
    public void ParseComparisonChain(WayPointList waypointList)
    {
        ParseArithmeticChain(waypointList);
        ParseRepeatedOperators(waypointList);
    }

    public void ParsePredicateTail(WayPointList waypointList)
    {
        ParseSignOperator(waypointList);
    }

    public void ParseArithmeticChain(WayPointList waypointList)
    {
        ParseMultiplicative(waypointList);
        ParseRepeatedMultiplicativeTerms(waypointList);
    }

    public void ParseMultiplicative(WayPointList waypointList)
    {
        ParseUnaryExpressionChain(waypointList);
    }

    /// <summary>
    /// Same shape as the chain rules above: one operand, reached here through
    /// ParsePrimaryExpression, then a repeated tail.
    /// </summary>
    public void ParseConcatenation(WayPointList waypointList)
    {
        ParseConcatOperand(waypointList);
        ParseRepeatedConcatenation(waypointList);
    }

    public void ParseConcatOperand(WayPointList waypointList)
    {
        ParsePrimaryExpression(waypointList);
    }

    /// <summary>
    /// ParseBetweenPredicate and ParseCaseOperand both reuse this sequence, so changing its token
    /// order changes both of them.
    /// </summary>
    public void ParseParenExpression(WayPointList waypointList)
    {
        ParseSignedTerm(waypointList);
        Expect(waypointList, 132);
        ParseTableReference(waypointList);
        Expect(waypointList, 133);
    }

    public void ParseOrExpression(WayPointList waypointList)
    {
        ParseRowsClause(waypointList);
        ParseParenthesizedList(waypointList);
    }

    public void ParseAndExpression(WayPointList waypointList)
    {
        ParseComparisonTail(waypointList);
    }

    public void ParseNotExpression(WayPointList waypointList)
    {
        ParseComparisonOperator3(waypointList);
    }

    /// <summary>
    /// Token 227 separates the value expression from the frame. Inside the frame,
    /// ParseNegatableSuffix runs before ParseBetweenTail.
    /// </summary>
    public void ParseInListPredicate(WayPointList waypointList)
    {
        ParseValueExpression(waypointList);
        Expect(waypointList, 227);
        Expect(waypointList, 132);
        ParseNegatableSuffix(waypointList);
        ParseBetweenTail(waypointList);
        Expect(waypointList, 133);
    }

    /// <summary>
    /// The whole ParseParenExpression sequence comes first, then token 161 and a frame whose first
    /// token is 212. ParseCastExpression runs only after the closing 133.
    /// </summary>
    public void ParseBetweenPredicate(WayPointList waypointList)
    {
        ParseParenExpression(waypointList);
        Expect(waypointList, 161);
        Expect(waypointList, 132);
        Expect(waypointList, 212);
        ParseNullPredicateTail(waypointList);
        ParseWayPointQualifier(waypointList);
        Expect(waypointList, 133);
        ParseCastExpression(waypointList);
    }

    /// <summary>
    /// Framed by tokens 276 and 278, not by the 132 and 133 pair used by most rules here.
    /// </summary>
    public void ParseLikePredicate(WayPointList waypointList)
    {
        Expect(waypointList, 276);
        ParseCaseExpression(waypointList);
        ParseElseClause(waypointList);
        Expect(waypointList, 278);
    }

    /// <summary>
    /// Inside the frame, token 27 separates the nested fragment from the fetch rule.
    /// </summary>
    public void ParseIsNullPredicate2(WayPointList waypointList)
    {
        Expect(waypointList, 257);
        Expect(waypointList, 132);
        ParseNestedFragment(waypointList);
        Expect(waypointList, 27);
        ParseFetchClause(waypointList);
        Expect(waypointList, 133);
    }

    /// <summary>
    /// Token 54 separates the two operands. The optional follow-up rule still sits inside the
    /// frame.
    /// </summary>
    public void ParseExistsPredicate(WayPointList waypointList)
    {
        Expect(waypointList, 274);
        Expect(waypointList, 132);
        ParseWayPointOperand(waypointList);
        Expect(waypointList, 54);
        ParseWayPointOperand(waypointList);
        ParseOptionalFollowUp(waypointList);
        Expect(waypointList, 133);
    }

    /// <summary>
    /// Two operands, each followed by an optional rule. No fixed token separates them, unlike the
    /// 54 in ParseExistsPredicate.
    /// </summary>
    public void ParseCasePredicate(WayPointList waypointList)
    {
        Expect(waypointList, 215);
        Expect(waypointList, 132);
        ParseWayPointOperand(waypointList);
        ParseOptionalPredicate(waypointList);
        ParseWayPointOperand(waypointList);
        ParseOptionalNotClause3(waypointList);
        Expect(waypointList, 133);
    }

    /// <summary>
    /// Token 54 again comes before the final operand, after two rules that match no fixed token
    /// between them.
    /// </summary>
    public void ParseDecodeExpression(WayPointList waypointList)
    {
        Expect(waypointList, 202);
        Expect(waypointList, 132);
        ParseComparisonOperator4(waypointList);
        ParseOptionalOperand2(waypointList);
        Expect(waypointList, 54);
        ParseWayPointOperand(waypointList);
        Expect(waypointList, 133);
    }

    /// <summary>
    /// This rule and the three after it all open with token 193 and close with token 197. They
    /// differ only in what lies between, here a range rule and token 7.
    /// </summary>
    public void ParseIntervalLiteral(WayPointList waypointList)
    {
        Expect(waypointList, 193);
        ParseRangeOperator(waypointList);
        Expect(waypointList, 7);
        Expect(waypointList, 197);
    }

    /// <summary>
    /// Unlike ParseIntervalLiteral, the slot after 193 holds the fixed token 198 rather than a
    /// rule, so this sequence has no optional part.
    /// </summary>
    public void ParseTimestampLiteral(WayPointList waypointList)
    {
        Expect(waypointList, 193);
        Expect(waypointList, 198);
        Expect(waypointList, 7);
        Expect(waypointList, 197);
    }

    public void ParseDateLiteral(WayPointList waypointList)
    {
        Expect(waypointList, 193);
        ParseOptionalCollation(waypointList);
        Expect(waypointList, 200);
        ParseJoinClause(waypointList);
        Expect(waypointList, 197);
    }

    /// <summary>
    /// Nests the full ParseParenExpression sequence between tokens 201 and 197.
    /// </summary>
    public void ParseCaseOperand(WayPointList waypointList)
    {
        Expect(waypointList, 193);
        Expect(waypointList, 201);
        ParseParenExpression(waypointList);
        Expect(waypointList, 197);
    }

    /// <summary>
    /// ParseOverClause only forwards to ParseArithmeticOperator, and token 54 separates it from the
    /// operand.
    /// </summary>
    public void ParseFunctionCall(WayPointList waypointList)
    {
        Expect(waypointList, 218);
        Expect(waypointList, 132);
        ParseOverClause(waypointList);
        Expect(waypointList, 54);
        ParseWayPointOperand(waypointList);
        Expect(waypointList, 133);
    }

    public void ParseAggregateCall(WayPointList waypointList)
    {
        Expect(waypointList, 217);
        Expect(waypointList, 132);
        ParseWayPointChain(waypointList);
        Expect(waypointList, 133);
    }

    public void ParseAnalyticCall(WayPointList waypointList)
    {
        Expect(waypointList, 214);
        Expect(waypointList, 132);
        ParseWayPointOperand(waypointList);
        ParseOptionalSortOrder(waypointList);
        Expect(waypointList, 133);
    }

    /// <summary>
    /// Shares its tail with ParseInSubQuery: after the first frame come token 210, token 56 and a
    /// framed qualifier. The head here is token 206, where ParseInSubQuery starts with a quantifier
    /// rule.
    /// </summary>
    public void ParseSubQueryCall(WayPointList waypointList)
    {
        Expect(waypointList, 206);
        Expect(waypointList, 132);
        ParseWayPointOperand(waypointList);
        ParseOptionalNegatedBetween(waypointList);
        ParseIsNullPredicate(waypointList);
        Expect(waypointList, 133);
        Expect(waypointList, 210);
        Expect(waypointList, 56);
        Expect(waypointList, 132);
        ParseWayPointQualifier(waypointList);
        Expect(waypointList, 133);
    }

    public void ParseInSubQuery(WayPointList waypointList)
    {
        ParseQuantifier(waypointList);
        Expect(waypointList, 132);
        ParseWayPointOperand(waypointList);
        ParseOptionalNegation(waypointList);
        Expect(waypointList, 133);
        Expect(waypointList, 210);
        Expect(waypointList, 56);
        Expect(waypointList, 132);
        ParseWayPointQualifier(waypointList);
        Expect(waypointList, 133);
    }

    /// <summary>
    /// ParseQualifiedName runs inside this frame, so its tokens 43, 86, 182 and 183 all come before
    /// the closing 133.
    /// </summary>
    public void ParseColumnReference(WayPointList waypointList)
    {
        ParseSelectItem(waypointList);
        Expect(waypointList, 132);
        ParseWayPointOperand(waypointList);
        ParseQualifiedName(waypointList);
        ParseRepeatedUnaryTerms(waypointList);
        Expect(waypointList, 133);
    }

    /// <summary>
    /// Three fixed tokens in a row follow the operand, and nothing in this rule is optional.
    /// </summary>
    public void ParseQualifiedName(WayPointList waypointList)
    {
        Expect(waypointList, 43);
        ParseWayPointOperand(waypointList);
        Expect(waypointList, 86);
        Expect(waypointList, 182);
        Expect(waypointList, 183);
    }

    public void ParseSelectItem(WayPointList waypointList)
    {
        ParseBinaryOperator(waypointList);
    }

    public void ParseOverClause(WayPointList waypointList)
    {
        ParseArithmeticOperator(waypointList);
    }

    public void ParseWindowSpec(WayPointList waypointList)
    {
        ParseUnaryOperator(waypointList);
    }

    public void ParseFrameClause(WayPointList waypointList)
    {
        ParseLeadingSign(waypointList);
    }

    public void ParseRowsClause(WayPointList waypointList)
    {
        ParseComparisonOperator5(waypointList);
    }

    public void ParseRangeClause(WayPointList waypointList)
    {
        ParseParenthesizedOrSubquery(waypointList);
    }

    public void ParseNullsClause(WayPointList waypointList)
    {
        ParseOrderDirection2(waypointList);
    }

    /// <summary>
    /// ParseWayPointAtom also appears in ParseSortKey, ParseStartWithClause and ParseFromItem, so
    /// changing it affects all four places.
    /// </summary>
    public void ParseOrderDirection2(WayPointList waypointList)
    {
        ParseSortItemList(waypointList);
        ParseWayPointAtom(waypointList);
        ParseOptionalTrailingClause2(waypointList);
    }

    public void ParseFetchClause(WayPointList waypointList)
    {
        ParseOperandOrPredicate(waypointList);
    }

    public void ParseOffsetClause(WayPointList waypointList)
    {
        ParseOperatorOperandWayPoints(waypointList);
    }

    public void ParseLimitClause(WayPointList waypointList)
    {
        ParseExpressionWayPoints(waypointList);
    }

    public void ParseSortKey(WayPointList waypointList)
    {
        ParseRepeatedAccessWayPoints(waypointList);
        ParseWayPointAtom(waypointList);
        ParseAssignmentWayPoints(waypointList);
    }

    public void ParseGroupByTail(WayPointList waypointList)
    {
        ParseGroupByItem(waypointList);
        ParseRepeatedClauseWayPoints(waypointList);
    }

    public void ParseGroupByItem(WayPointList waypointList)
    {
        ParseSelectionWayPoints(waypointList);
    }

    public void ParseHavingClause(WayPointList waypointList)
    {
        ParseVersionedChoiceWayPoints(waypointList);
    }

    public void ParseConnectByClause(WayPointList waypointList)
    {
        ParseWayTerm(waypointList);
    }

    public void ParseStartWithClause(WayPointList waypointList)
    {
        ParseWayTerminator(waypointList);
        ParseWayPointAtom(waypointList);
    }

    /// <summary>
    /// The qualifier choice comes before the frame, and the atom is the only thing inside it.
    /// </summary>
    public void ParseFromItem(WayPointList waypointList)
    {
        ParseWayQualifierChoice(waypointList);
        Expect(waypointList, 132);
        ParseWayPointAtom(waypointList);
        Expect(waypointList, 133);
    }

    /// <summary>
    /// The rule does not end at the closing 133, because ParseWayConditionalBlock still runs after
    /// the frame.
    /// </summary>
    public void ParseTableAlias(WayPointList waypointList)
    {
        Expect(waypointList, 264);
        ParseWayOptionalMarker(waypointList);
        Expect(waypointList, 132);
        ParseWayLiteralChoice(waypointList);
        Expect(waypointList, 133);
        ParseWayConditionalBlock(waypointList);
    }

    public void ParseUpdateStatement(WayPointList waypointList)
    {
        ParseWayKeywordChoice(waypointList);
    }

    public void ParseDeleteStatement(WayPointList waypointList)
    {
        ParseWayNodeChoice(waypointList);
    }

    /// <summary>
    /// Token 256 comes first. ParseValuesClause then only forwards to ParseWayNodeTerm.
    /// </summary>
    public void ParseInsertStatement(WayPointList waypointList)
    {
        Expect(waypointList, 256);
        ParseWayNodeSequence(waypointList);
        ParsePredicateTail(waypointList);
        ParseValuesClause(waypointList);
    }

    public void ParseValuesClause(WayPointList waypointList)
    {
        ParseWayNodeTerm(waypointList);
    }

    public void ParseSelectStatement()
    {
        SQLSelectStatement selectStatement;
        ParseSelectBody(out selectStatement);
    }

    public void ParseSelectBody(out SQLSelectStatement selectStatement)
    {
        // Assigned first so that the fields below can be filled through out arguments. Any
        // exception thrown later in this method leaves the caller with no statement.
        selectStatement = new SQLSelectStatement(SQLContext);
        // A direct cast, so an Extender of any other type throws InvalidCastException before any
        // node is read. The for-update and restriction clauses are stored on this extender, not on
        // the statement.
        OracleSQLSelectStatementExtender extender = (OracleSQLSelectStatementExtender)selectStatement.Extender;
        // Skips leading nodes: Get is called once for each pass while the current node's Data is
        // 1.
        while (GetWayNode().Data == 1)
        {
            Get();
        }
        // A value of 0 goes straight to the union chain, 1 parses a with clause, and any other
        // value throws a plain Exception.
        int kind = GetWayNode().Data;
        if (kind != 0)
        {
            if (kind == 1)
            {
                ParseWithClause(out selectStatement.WithClause);
            }
            else
            {
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }
        }
        // The statement itself receives the parsed subquery expressions, so it acts as the list
        // that ParseUnionClauses adds to.
        ParseUnionClauses(selectStatement);
        // The three optional clauses are tried in a fixed order: order by, then for update, then
        // restriction. Each one is entered only when Data is 1 at that moment.
        if (GetWayNode().Data == 1)
        {
            ParseOrderByClause(out selectStatement.OrderBy);
        }
        if (GetWayNode().Data == 1)
        {
            ParseForUpdateClause(out extender.ForUpdate);
        }
        if (GetWayNode().Data == 1)
        {
            ParseSubQueryRestrictionClause(out extender.SubQueryRestriction);
        }
        // A trailing skip matching the leading one, so the statement ends with the current node
        // past those extra nodes.
        while (GetWayNode().Data == 1)
        {
            Get();
        }
    }

    public void ParseWithClause(out SQLWithClause clause)
    {
        clause = new SQLWithClause(SQLContext);
        // Consumes the clause's opening node. At least one item always follows, and each further
        // item costs one Get in the loop; for example, three items mean one Get here and two loop
        // passes.
        Get();
        SQLWithClauseItem item;
        ParseWithClauseItem(out item);
        clause.Add(item);
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseWithClauseItem(out item);
            clause.Add(item);
        }
    }

    public void ParseUnionClauses(SQLSubQueryExpressions expressions)
    {
        SQLSubQueryExpression subqueryExpression;
        ParseSubQueryExpression(out subqueryExpression);
        // A null first subquery is simply not added, and the loop still runs for the operands that
        // follow.
        if (subqueryExpression != null)
        {
            expressions.Add(subqueryExpression);
        }
        while (GetWayNode().Data == 1)
        {
            bool all = false;
            string text;
            // Each case advances with Get and picks the operator text. Case 0 may take a second
            // node and set all, while cases 1 and 2 take one node each.
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    text = ResourceStrings.GetInternedString("", 61969);
                    if (GetWayNode().Data == 1)
                    {
                        Get();
                        all = true;
                    }
                    break;
                case 1:
                    Get();
                    text = ResourceStrings.GetInternedString("", 57786);
                    break;
                case 2:
                    Get();
                    text = ResourceStrings.GetInternedString("", 63448);
                    break;
                default:
                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }
            // The operator and the all flag are stored on the subquery after the operator, not on
            // the one before it. If that subquery is null, the operator is dropped along with it.
            ParseSubQueryExpression(out subqueryExpression);

            if (subqueryExpression != null)
            {
                expressions.Add(subqueryExpression);
                subqueryExpression.UnionOperator = text;
                subqueryExpression.All = all;
            }
        }
    }

    public void ParseOrderByClause(out SQLOrderByClause orderByClause)
    {
        orderByClause = new SQLOrderByClause(SQLContext);
        // Without siblings, two Get calls come before the first item. With siblings, an extra Get
        // sits between them, making three.
        Get();
        if (GetWayNode().Data == 1)
        {
            Get();
            orderByClause.Siblings = true;
        }
        Get();
        SQLOrderByItem orderByItem;
        // At least one order-by item is required, and each further item comes after one Get while
        // Data is 1.
        ParseOrderByItem(out orderByItem);
        orderByClause.Add(orderByItem);
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseOrderByItem(out orderByItem);
            orderByClause.Add(orderByItem);
        }
    }

    public void ParseForUpdateClause(out OracleSQLForUpdateClause clause)
    {
        clause = new OracleSQLForUpdateClause(SQLContext);
        // Two Get calls consume the clause's opening nodes before the optional column list.
        Get();
        Get();
        // When the column list is present, one Get comes before the first column and one before
        // each further column.
        if (GetWayNode().Data == 1)
        {
            Get();
            SQLObjectColumn column;
            ParseObjectColumn(out column);
            clause.Add(column);
            while (GetWayNode().Data == 1)
            {
                Get();
                ParseObjectColumn(out column);
                clause.Add(column);
            }
        }

        // If Data is not 1 here, the method returns without assigning WaitMode or WaitTime.
        if (GetWayNode().Data != 1)
            return;

        // Case 0 sets NoWait after one Get and returns. Case 1 takes one Get and falls through to
        // a second Get and the wait time.
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                clause.WaitMode = OracleSQLForUpdateWaitMode.NoWait;
                return;
            case 1:
                Get();
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }

        Get();
        clause.WaitMode = OracleSQLForUpdateWaitMode.Wait;
        // The wait time is read from t.val. Int32.Parse throws FormatException for text that is
        // not a number and OverflowException beyond int range, such as 2147483648.
        clause.WaitTime = Int32.Parse(t.val);
    }
}
}
