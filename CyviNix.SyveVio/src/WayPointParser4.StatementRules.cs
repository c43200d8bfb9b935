/*
 * Rule methods each take a WayPointList and walk it in a fixed order, calling further rules and
 * Expect with numeric token kinds, so the nesting of calls follows the nesting of the input's
 * constructs. Many rules are one-call wrappers, which builds long chains such as ParseExpression2
 * to ParseOverClause to ParsePartitionBy to ParseOrderByList before any token kind is checked. The
 * later methods take no list. They choose branches by reading GetWayNode().Data, move on with
 * Get(), and fill an SQLSelectStatement, its extender and its clause objects through out
 * parameters. A branch value that is not allowed throws System.Exception with a message looked up
 * through ResourceStrings.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser4 : CyviNix.SyveVio.BaseParser
{
    /// <summary>
    /// Adds no steps of its own, so entering here gives exactly the ParseStatementBody sequence.
    /// </summary>
    public void ParseStatement(WayPointList wayPoints)
    {
        ParseStatementBody(wayPoints);
    }

    /// <summary>
    /// Runs eight sub-rules strictly in this order on the same list, with no branching at this
    /// level, so any choice to skip a part is made inside the called rules; reordering these calls
    /// changes which part of the input each rule sees.
    /// </summary>
    public void ParseStatementBody(WayPointList wayPoints)
    {
        ParseUnionChain(wayPoints);
        ParseJoinOptionalSuffix(wayPoints);
        ParseQueryTerm(wayPoints);
        ParseSpecialPredicate(wayPoints);
        ParseOptionalAfterFirst(wayPoints);
        ParseOptionalEntry(wayPoints);
        ParseOptionalOperand(wayPoints);
        ParseRepeatedWithPredicate(wayPoints);
    }

    /// <summary>
    /// Token kind 206 is expected before anything else, followed by the parenthesized rule and then
    /// a repeated tail.
    /// </summary>
    public void ParseSelectHead(WayPointList wayPoints)
    {
        Expect(wayPoints, 206);
        ParseParenthesized(wayPoints);
        ParseRepeatedEntryWithLhi(wayPoints);
    }

    public void ParseQueryTerm(WayPointList wayPoints)
    {
        ParseRelation(wayPoints);
        ParseRepeatedTriple(wayPoints);
    }

    /// <summary>
    /// Kinds 143 and 41 are expected back to back before the predicate and its repeated tail; kind
    /// 41 appears again in the same second position in ParseBetween.
    /// </summary>
    public void ParseTableSource(WayPointList wayPoints)
    {
        Expect(wayPoints, 143);
        Expect(wayPoints, 41);
        ParsePredicate2(wayPoints);
        ParseRepeatedLhk(wayPoints);
    }

    public void ParseColumnList(WayPointList wayPoints)
    {
        Expect(wayPoints, 212);
        ParseExpression2(wayPoints);
        ParseAdditiveOperator(wayPoints);
    }

    public void ParseGroupedItems(WayPointList wayPoints)
    {
        Expect(wayPoints, 91);
        ParseBinaryAlternative215(wayPoints);
        ParseExpression2(wayPoints);
        ParseMultiplicativeOperator(wayPoints);
        Expect(wayPoints, 217);
    }

    /// <summary>
    /// Here kinds 219 and 220 enclose a single ParseExpression2 call, the same enclosing pair that
    /// many rules below use, while the identifier list comes before the opening kind and two more
    /// rules follow the closing one.
    /// </summary>
    public void ParseJoinClause(WayPointList wayPoints)
    {
        Expect(wayPoints, 52);
        ParseIdentifierList(wayPoints);
        Expect(wayPoints, 219);
        ParseExpression2(wayPoints);
        Expect(wayPoints, 220);
        ParseRepeatedBracketedItem(wayPoints);
        ParseOptionalParenthesized(wayPoints);
    }

    public void ParseExpressionList2(WayPointList wayPoints)
    {
        Expect(wayPoints, 94);
        ParseClauseGroup(wayPoints);
    }

    public void ParseOrderedSet(WayPointList wayPoints)
    {
        Expect(wayPoints, 141);
        Expect(wayPoints, 219);
        ParseIsNull(wayPoints);
        ParseWayNodeListWithOptionalLead(wayPoints);
        Expect(wayPoints, 220);
    }

    /// <summary>
    /// ParseFromItems is also reached from ParseParenthesized and ParseCaseExpression, each time
    /// between kinds 219 and 220, so nested input recurses through this method once per level of
    /// nesting.
    /// </summary>
    public void ParseFromItems(WayPointList wayPoints)
    {
        ParseQueryTerm(wayPoints);
        ParseWayNodeWithLgyLaaLab(wayPoints);
        ParseWayNodeWithOptional94(wayPoints);
    }

    /// <summary>
    /// Starts a chain of one-call wrappers that runs through ParseOverClause, ParsePartitionBy,
    /// ParseOrderByList and ParseOrderItemCore to ParseRelationalChain, so the first rule able to
    /// examine a token sits several frames below this call.
    /// </summary>
    public void ParseExpression2(WayPointList wayPoints)
    {
        ParseOverClause(wayPoints);
    }

    public void ParseConditionGroup(WayPointList wayPoints)
    {
        ParseOperand(wayPoints);
        ParseWayNodeRepeatedList(wayPoints);
    }

    public void ParseOperand(WayPointList wayPoints)
    {
        ParseWayNodeOperand(wayPoints);
    }

    /// <summary>
    /// Kind 32 sits between the leading term with its bracketed part and the enclosed
    /// ParseFromItems; ParseInClause and ParseAnyAll expect 32 in a similar middle position, after
    /// ParseExpression2.
    /// </summary>
    public void ParseParenthesized(WayPointList wayPoints)
    {
        ParseTerm(wayPoints);
        ParseWayNodeBracketedOptional(wayPoints);
        Expect(wayPoints, 32);
        Expect(wayPoints, 219);
        ParseFromItems(wayPoints);
        Expect(wayPoints, 220);
    }

    public void ParseTerm(WayPointList wayPoints)
    {
        ParseWayNodeTokenAlternatives(wayPoints);
    }

    public void ParsePredicate2(WayPointList wayPoints)
    {
        ParseExpression2(wayPoints);
        ParseWayNodeOptional33Or73(wayPoints);
    }

    public void ParseRelation(WayPointList wayPoints)
    {
        ParseWayNodeFunctionOrBracket(wayPoints);
    }

    /// <summary>
    /// ParseAlias runs first and the five rules after it are called every time in this fixed order,
    /// so any decision to skip one of them belongs to that rule.
    /// </summary>
    public void ParseComparison(WayPointList wayPoints)
    {
        ParseAlias(wayPoints);
        ParseWayNodeIntoOptional(wayPoints);
        ParseWayNodeOptional98(wayPoints);
        ParseWayNodeOptional204(wayPoints);
        ParseWayNodeOptional103(wayPoints);
        ParseWayNodeOptional104(wayPoints);
    }

    public void ParseAlias(WayPointList wayPoints)
    {
        Expect(wayPoints, 175);
        ParseWayNodeKeywordChoice(wayPoints);
        ParseWayNodeWithTail186(wayPoints);
        ParseScalarOperand(wayPoints);
    }

    public void ParseNotNull(WayPointList wayPoints)
    {
        Expect(wayPoints, 116);
        ParseSuffix(wayPoints);
    }

    public void ParseLike(WayPointList wayPoints)
    {
        Expect(wayPoints, 98);
        ParseOptionalExpressionTail(wayPoints);
    }

    public void ParseLiteralSet(WayPointList wayPoints)
    {
        ParseCaseBranches(wayPoints);
        ParseRepeatedLibGroup(wayPoints);
    }

    /// <summary>
    /// Kinds 103 and 41 are expected in sequence before the four rules, which run in the order
    /// shown.
    /// </summary>
    public void ParseBetween(WayPointList wayPoints)
    {
        Expect(wayPoints, 103);
        Expect(wayPoints, 41);
        ParseOptionalTerminatorAndList(wayPoints);
        ParseExpression2(wayPoints);
        ParseRepeatedLhfGroup(wayPoints);
        ParseOptionalLayClause(wayPoints);
    }

    public void ParseScalarOperand(WayPointList wayPoints)
    {
        ParseSelectListOrAlternative(wayPoints);
    }

    public void ParseSuffix(WayPointList wayPoints)
    {
        ParseRepeatedItemWithSuffix(wayPoints);
        ParseTerm(wayPoints);
    }

    public void ParseIsNull(WayPointList wayPoints)
    {
        ParseStatementAlternatives(wayPoints);
    }

    public void ParseCast(WayPointList wayPoints)
    {
        Expect(wayPoints, 12);
        ParseSignedSuffix(wayPoints);
    }

    public void ParseDataType(WayPointList wayPoints)
    {
        ParseSignOperator(wayPoints);
    }

    public void ParseNamedValue(WayPointList wayPoints)
    {
        ParseTermOperator(wayPoints);
    }

    public void ParseFunctionCall(WayPointList wayPoints)
    {
        ParseExpressionAlternative(wayPoints);
    }

    public void ParseIdentifierList(WayPointList wayPoints)
    {
        ParseKeywordChoice(wayPoints);
    }

    public void ParseUnaryExpression2(WayPointList wayPoints)
    {
        ParseExpression2(wayPoints);
        ParseSeparatedItems(wayPoints);
    }

    public void ParseCaseBranches(WayPointList wayPoints)
    {
        ParseWhenItem(wayPoints);
        ParseSeparatedAlternatives(wayPoints);
    }

    public void ParseWhenItem(WayPointList wayPoints)
    {
        ParseSelectColumn(wayPoints);
    }

    public void ParseThenItem(WayPointList wayPoints)
    {
        ParseCondition(wayPoints);
    }

    public void ParseElseItem(WayPointList wayPoints)
    {
        ParseIsPredicate(wayPoints);
    }

    public void ParseCaseExpression(WayPointList wayPoints)
    {
        ParseOrderKeyword(wayPoints);
        Expect(wayPoints, 219);
        ParseFromItems(wayPoints);
        Expect(wayPoints, 220);
    }

    public void ParseWindowSpec(WayPointList wayPoints)
    {
        ParseColumnPrefix(wayPoints);
        ParseColumnName(wayPoints);
    }

    public void ParseOverClause(WayPointList wayPoints)
    {
        ParsePartitionBy(wayPoints);
        ParseWayPointSequence2(wayPoints);
    }

    public void ParsePartitionBy(WayPointList wayPoints)
    {
        ParseOrderByList(wayPoints);
        ParseSideSpecifierList(wayPoints);
    }

    public void ParseOrderByList(WayPointList wayPoints)
    {
        ParseOrderItemCore(wayPoints);
        ParseAdditiveChain(wayPoints);
    }

    public void ParseOrderItemCore(WayPointList wayPoints)
    {
        ParseRelationalChain(wayPoints);
    }

    public void ParseFrameClause(WayPointList wayPoints)
    {
        ParseFrameBound(wayPoints);
        ParseBetweenPredicate(wayPoints);
    }

    public void ParseFrameBound(WayPointList wayPoints)
    {
        ParsePredicateTail2(wayPoints);
    }

    public void ParseRangeSpec(WayPointList wayPoints)
    {
        ParseTermSuffix(wayPoints);
        ParseOptionalPostfix(wayPoints);
    }

    public void ParseBracketedList(WayPointList wayPoints)
    {
        ParseLeadingOperatorChoice(wayPoints);
        Expect(wayPoints, 219);
        ParseInnerList(wayPoints);
        Expect(wayPoints, 220);
    }

    public void ParseDistinct(WayPointList wayPoints)
    {
        Expect(wayPoints, 49);
        ParseTerm(wayPoints);
    }

    public void ParseSubscript(WayPointList wayPoints)
    {
        ParseOptionalKeywordSequence(wayPoints);
    }

    public void ParseInnerList(WayPointList wayPoints)
    {
        ParseOperandWithSuffix(wayPoints);
    }

    public void ParseTupleList(WayPointList wayPoints)
    {
        ParseTrailingOperatorChoice(wayPoints);
        Expect(wayPoints, 219);
        ParseOptionalLeadingSymbol(wayPoints);
        Expect(wayPoints, 220);
    }

    /// <summary>
    /// The argument list comes before kinds 145 and 219, and three rules then run before the
    /// closing kind 220.
    /// </summary>
    public void ParseSelectItemWithAlias(WayPointList wayPoints)
    {
        ParseBracketedArgumentList(wayPoints);
        Expect(wayPoints, 145);
        Expect(wayPoints, 219);
        ParseAssignmentClause(wayPoints);
        ParseOptionalOperandGroup(wayPoints);
        ParseOptionalPredicate(wayPoints);
        Expect(wayPoints, 220);
    }

    /// <summary>
    /// Opens with kind 43 and closes with kind 82, not with the 219/220 pair used by the
    /// neighbouring rules.
    /// </summary>
    public void ParseBetweenClause(WayPointList wayPoints)
    {
        Expect(wayPoints, 43);
        ParseConditionalExpression(wayPoints);
        ParseOptionalElseClause(wayPoints);
        Expect(wayPoints, 82);
    }

    public void ParseInClause(WayPointList wayPoints)
    {
        ParseSortOrderChoice(wayPoints);
        Expect(wayPoints, 219);
        ParseExpression2(wayPoints);
        Expect(wayPoints, 32);
        ParseCompoundOperand(wayPoints);
        Expect(wayPoints, 220);
    }

    /// <summary>
    /// Kind 218 separates the compound operand from the expression here, whereas ParseInClause
    /// places kind 32 before its compound operand.
    /// </summary>
    public void ParseExistsClause(WayPointList wayPoints)
    {
        ParseSetOperatorChoice(wayPoints);
        Expect(wayPoints, 219);
        ParseCompoundOperand(wayPoints);
        Expect(wayPoints, 218);
        ParseExpression2(wayPoints);
        ParseOptionalAliasSuffix(wayPoints);
        Expect(wayPoints, 220);
    }

    public void ParseCollate(WayPointList wayPoints)
    {
        Expect(wayPoints, 277);
        Expect(wayPoints, 219);
        ParseLimitValue(wayPoints);
        Expect(wayPoints, 220);
    }

    public void ParseCurrentOf(WayPointList wayPoints)
    {
        ParseOperatorChoice290To293(wayPoints);
        Expect(wayPoints, 219);
        ParseOffsetValue(wayPoints);
        ParseDelimitedItemListHead(wayPoints);
        Expect(wayPoints, 220);
    }

    public void ParseAnyAll(WayPointList wayPoints)
    {
        ParseTwoTokenChoice287To288(wayPoints);
        Expect(wayPoints, 219);
        ParseExpression2(wayPoints);
        Expect(wayPoints, 32);
        ParseCompoundOperand(wayPoints);
        ParseOptionalTailClause(wayPoints);
        Expect(wayPoints, 220);
    }

    /// <summary>
    /// All four type rules below start with kind 278 and end with kind 282. ParseTypeCast and
    /// ParseNamedType also both expect kind 8 just before 282, and they differ only in using a
    /// choice rule versus the fixed kind 283.
    /// </summary>
    public void ParseTypeCast(WayPointList wayPoints)
    {
        Expect(wayPoints, 278);
        ParseThreeTokenChoice279To281(wayPoints);
        Expect(wayPoints, 8);
        Expect(wayPoints, 282);
    }

    public void ParseNamedType(WayPointList wayPoints)
    {
        Expect(wayPoints, 278);
        Expect(wayPoints, 283);
        Expect(wayPoints, 8);
        Expect(wayPoints, 282);
    }

    public void ParseTypedParams(WayPointList wayPoints)
    {
        Expect(wayPoints, 278);
        ParseOptionalModifierPair(wayPoints);
        Expect(wayPoints, 285);
        ParseOperandChoice(wayPoints);
        Expect(wayPoints, 282);
    }

    public void ParseTypeList(WayPointList wayPoints)
    {
        Expect(wayPoints, 278);
        Expect(wayPoints, 286);
        ParseTupleList(wayPoints);
        Expect(wayPoints, 282);
    }

    public void ParseCompoundOperand(WayPointList wayPoints)
    {
        ParseSuffixedPrimary(wayPoints);
        ParseBracketedGroup(wayPoints);
    }

    public void ParseLimitValue(WayPointList wayPoints)
    {
        ParseLeadingItemSequence(wayPoints);
    }

    public void ParseOffsetValue(WayPointList wayPoints)
    {
        ParseMultiTokenChoice294To331(wayPoints);
    }

    public void ParseSignedNumber(WayPointList wayPoints)
    {
        ParseTwoTokenAlternative214Or334(wayPoints);
        ParseUnaryPrefix(wayPoints);
    }

    public void ParseSignedOperand2(WayPointList wayPoints)
    {
        ParseBracketedOrNamed(wayPoints);
    }

    /// <summary>
    /// Two signed operands in sequence, with kind 37 before the first and kind 30 between them.
    /// </summary>
    public void ParseNumberList(WayPointList wayPoints)
    {
        Expect(wayPoints, 37);
        ParseSignedOperand2(wayPoints);
        Expect(wayPoints, 30);
        ParseSignedOperand2(wayPoints);
    }

    public void ParseNegation(WayPointList wayPoints)
    {
        ParseExpression3(wayPoints);
    }

    /// <summary>
    /// The literal 3 is passed to ParseNamePrefix unchanged.
    /// </summary>
    public void ParseIdentifierWithTail(WayPointList wayPoints)
    {
        ParseNamePrefix(wayPoints, 3);
        ParseTerm(wayPoints);
    }

    public void ParseCollationName(WayPointList wayPoints)
    {
        Expect(wayPoints, 12);
        ParseCollationItem(wayPoints);
        ParseExpression2(wayPoints);
    }

    public void ParseCollationItem(WayPointList wayPoints)
    {
        ParseComparisonOperator2(wayPoints);
    }

    public void ParseAssignList(WayPointList wayPoints)
    {
        ParseAssignItem(wayPoints);
        ParseConcatenation(wayPoints);
    }

    public void ParseAssignItem(WayPointList wayPoints)
    {
        ParseInPredicate(wayPoints);
    }

    public void ParseSetClause(WayPointList wayPoints)
    {
        ParseAssignmentTail(wayPoints);
    }

    public void ParseGroupClause(WayPointList wayPoints)
    {
        ParseOptionalCast(wayPoints);
        ParseTerm(wayPoints);
    }

    public void ParseHavingClause(WayPointList wayPoints)
    {
        ParseOptionalKeyword(wayPoints);
        Expect(wayPoints, 219);
        ParseNamedValue(wayPoints);
        ParseExpressionChain(wayPoints);
        Expect(wayPoints, 220);
    }

    public void ParseWhereClause(WayPointList wayPoints)
    {
        ParseBinaryOperatorKeyword(wayPoints);
    }

    public void ParseOrderClause(WayPointList wayPoints)
    {
        ParseWayPoints(wayPoints);
    }

    public void ParseLockClause(WayPointList wayPoints)
    {
        lgt(wayPoints);
    }

    /// <summary>
    /// Builds a statement and discards it, so only the effect of moving through the way nodes
    /// remains; callers that need the result use ParseSelectStatementInto.
    /// </summary>
    public void ParseSelectStatement()
    {
        SQLSelectStatement statement;
        ParseSelectStatementInto(out statement);
    }

    public void ParseSelectStatementInto(out SQLSelectStatement statement)
    {
        // The statement is created before any node is read. If its Extender holds any type other
        // than MSSQLSubSelectStatementExtender, the cast on the next line throws
        // InvalidCastException at once.
        statement = new SQLSelectStatement(SQLContext);
        MSSQLSubSelectStatementExtender extender = (MSSQLSubSelectStatementExtender)statement.Extender;
        // Leading nodes are taken with Get() one at a time for as long as the current way node
        // reports Data 1.
        while (GetWayNode().Data == 1)
        {
            Get();
        }
        if (GetWayNode().Data == 1)
        {
            ParseWithClause(out statement.WithClause);
        }
        // The statement itself is passed as the subquery collection, so each parsed subquery is
        // added directly to it. This step is unconditional, so at least one subquery expression is
        // always parsed.
        ParseSubQueries(statement);
        // The result-offset and fetch-first parts are examined only after an order-by clause has
        // been parsed. For each, Data 0 skips it, 1 parses it, and any other value throws.
        if (GetWayNode().Data == 1)
        {
            ParseOrderByClause(out statement.OrderBy);
            switch (GetWayNode().Data)
            {
                case 0:
                    break;
                case 1:
                    ParseResultOffset(out statement.ResultOffset);
                    break;
                default:
                    throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
            }
            switch (GetWayNode().Data)
            {
                case 0:
                    break;
                case 1:
                    ParseFetchFirst(out statement.FetchFirst);
                    break;
                default:
                    throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
            }
        }
        // The compute, for and option parts are stored on the extender, not on the statement. Each
        // is parsed only when Data reads 1, in this fixed order.
        if (GetWayNode().Data == 1)
        {
            ParseComputeClause(out extender.Compute);
        }
        if (GetWayNode().Data == 1)
        {
            forClause(out extender.ForClause);
        }
        if (GetWayNode().Data == 1)
        {
            ParseKeywordList(out extender.Option);
        }
        // Trailing nodes are taken while Data is 1. Inside the loop, Data 0 and 1 each lead to one
        // Get(), and any other value throws.
        while (GetWayNode().Data == 1)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    break;
                case 1:
                    Get();
                    break;
                default:
                    throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
            }
        }
    }

    /// <summary>
    /// The first Get() takes the node that opens the clause. One item is always parsed, and each
    /// further item follows a node taken inside the loop, so withClause holds its items in input
    /// order.
    /// </summary>
    public void ParseWithClause(out SQLWithClause withClause)
    {
        withClause = new SQLWithClause(SQLContext);
        Get();
        SQLWithClauseItem item;
        ParseWithClauseItem(out item);
        withClause.Add(item);
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseWithClauseItem(out item);
            withClause.Add(item);
        }
    }

    /// <summary>
    /// Parses one subquery expression, then keeps parsing a set operator and another expression
    /// while Data reads 1. The switch picks one of three operator strings from ResourceStrings by
    /// Data 0, 1 or 2, and any other value throws.
    /// </summary>
    public void ParseSubQueries(SQLSubQueryExpressions subQueries)
    {
        SQLSubQueryExpression expression;
        ParseSubQueryExpression(out expression);
        subQueries.Add(expression);
        while (GetWayNode().Data == 1)
        {
            bool all = false;
            string unionOperator;
            switch (GetWayNode().Data)
            {
                // Case 0 may take one more node and set all to true. Cases 1 and 2 never change
                // it, so All stays false for them.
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
                    throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
            }
            // The operator and All flag are set on the expression that follows the operator, after
            // it has been added. Example: three operands joined by two operators give three
            // entries, where only the second and third receive UnionOperator and All from this
            // loop.
            ParseSubQueryExpression(out expression);
            subQueries.Add(expression);
            expression.UnionOperator = unionOperator;
            expression.All = all;
        }
    }

    /// <summary>
    /// Two nodes are taken before the first item, and at least one item is always parsed. Each
    /// later item follows a separator node taken in the loop.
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
    /// After one leading node and the Count expression, exactly one of two nodes must follow,
    /// chosen by Data 0 or 1. Both are taken the same way, and which one was seen is not recorded.
    /// </summary>
    public void ParseResultOffset(out SQLResultOffsetClause resultOffset)
    {
        resultOffset = new SQLResultOffsetClause(SQLContext);
        Get();
        ParseExpression(out resultOffset.Count);
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                break;
            case 1:
                Get();
                break;
            default:
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// Takes a leading node, one of two nodes, the Count expression, one of two more nodes, and a
    /// final node: five nodes around one expression. As in ParseResultOffset, which alternative
    /// matched is not kept on fetchFirst.
    /// </summary>
    public void ParseFetchFirst(out SQLFetchFirstClause fetchFirst)
    {
        fetchFirst = new SQLFetchFirstClause(SQLContext);
        Get();
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                break;
            case 1:
                Get();
                break;
            default:
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
        ParseExpression(out fetchFirst.Count);
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                break;
            case 1:
                Get();
                break;
            default:
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
        Get();
    }
}
}
