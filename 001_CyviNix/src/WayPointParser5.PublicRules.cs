using System;
using System.Linq;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser5 : BaseParser {
    /// <summary>
    /// Runs every one of ten single-token branches against the same starting way points and keeps
    /// the union of what succeeds. Each branch i pairs a lookahead token with node index i: 14→0,
    /// 16→1, 15→2, 17→3, 18→4, 61→5, 19→6, 98→7, 117→8, 143→9. For example, if only token 16 passes
    /// its lookahead, the list ends up holding only what branch 1 produced.
    /// </summary>
    protected void ParseAlternatives(WayPointList wayPoints) {
        // An empty list has nothing to extend, so the method returns before taking any lists from
        // the cache and leaves the input untouched.
        if(wayPoints.Count == 0)
            return;

        // Both working lists come from a shared cache. Each is handed back in its own finally
        // block, so an exception thrown inside a branch still returns them.
        WayPointList saved = Helpers.WayPointListCache.Get();
        try {
            // The starting way points are parked in saved. Every branch must begin from the same
            // state, not from the state the previous branch left behind.
            saved.MoveFrom(wayPoints);
            // collected gathers the results of all matching branches. It is taken inside saved's
            // try block, so the two finally blocks return the lists in reverse order of
            // acquisition.
            WayPointList collected = Helpers.WayPointListCache.Get();
            try {
                // Restoring from saved before each lookahead check is what keeps the branches
                // independent. Without it, a branch would test against the output of the branch
                // before it.
                wayPoints.CopyFrom(saved);
                // The branch runs only if the lookahead accepts token 14. It then records node
                // index 0, consumes the token, and appends the resulting way points to collected.
                if(CheckLAToken(wayPoints, new[] { 14 })) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 14);
                    // AddFrom appends rather than replaces, so several branches that match at the
                    // same point all contribute their way points.
                    collected.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if(CheckLAToken(wayPoints, new[] { 16 })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 16);
                    collected.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if(CheckLAToken(wayPoints, new[] { 15 })) {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 15);
                    collected.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if(CheckLAToken(wayPoints, new[] { 17 })) {
                    AddWayNode(wayPoints, 3);
                    Expect(wayPoints, 17);
                    collected.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if(CheckLAToken(wayPoints, new[] { 18 })) {
                    AddWayNode(wayPoints, 4);
                    Expect(wayPoints, 18);
                    collected.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if(CheckLAToken(wayPoints, new[] { 61 })) {
                    AddWayNode(wayPoints, 5);
                    Expect(wayPoints, 61);
                    collected.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if(CheckLAToken(wayPoints, new[] { 19 })) {
                    AddWayNode(wayPoints, 6);
                    Expect(wayPoints, 19);
                    collected.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if(CheckLAToken(wayPoints, new[] { 98 })) {
                    AddWayNode(wayPoints, 7);
                    Expect(wayPoints, 98);
                    collected.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if(CheckLAToken(wayPoints, new[] { 117 })) {
                    AddWayNode(wayPoints, 8);
                    Expect(wayPoints, 117);
                    collected.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if(CheckLAToken(wayPoints, new[] { 143 })) {
                    AddWayNode(wayPoints, 9);
                    Expect(wayPoints, 143);
                    collected.AddFrom(wayPoints);
                }
                // The union of all successful branches becomes the method's result. If no branch
                // matched, collected is empty and so is wayPoints.
                wayPoints.MoveFrom(collected);
            }
            finally {
                // collected goes back to the cache whether or not the branches succeeded.
                Helpers.WayPointListCache.Put(collected);
            }
        }
        finally {
            // saved is returned last, after the inner finally has already released collected.
            Helpers.WayPointListCache.Put(saved);
        }
    }

    /// <summary>
    /// A condition chain is a term sequence followed by an optional tail. Both steps act on the
    /// same way point list, in order.
    /// </summary>
    public void ParseConditionChain(WayPointList wayPoints) {
        ParseTermSequence(wayPoints);
        ParseOptional24(wayPoints);
    }

    /// <summary>
    /// Four steps run strictly in order, each continuing from the way points the previous step
    /// left: a factor pair, then three optional parts.
    /// </summary>
    public void ParseTermSequence(WayPointList wayPoints) {
        ParseFactorPair(wayPoints);
        ParseOptionalBlock25(wayPoints);
        ParseOptional31Clause(wayPoints);
        ParseOptionalTerminal24(wayPoints);
    }

    public void ParseFactorPair(WayPointList wayPoints) {
        ParseComparisonTerm(wayPoints);
        ParseRepeatedClauseGroup(wayPoints);
    }

    /// <summary>
    /// Tokens 25 and 26 must appear in that order before the set items, and further items come
    /// after them.
    /// </summary>
    public void ParseParenthesizedList(WayPointList wayPoints) {
        Expect(wayPoints, 25);
        Expect(wayPoints, 26);
        ParseSetItems(wayPoints);
        ParseRepeatedItem27(wayPoints);
    }

    public void ParseKeywordClause2(WayPointList wayPoints) {
        Expect(wayPoints, 31);
        ParseSpacedAlternatives(wayPoints);
    }

    public void ParseJoinList(WayPointList wayPoints) {
        ParseFactorPair(wayPoints);
        ParseOptionalBlockAlt(wayPoints);
        ParseOptional31Alt(wayPoints);
    }

    public void ParseSetItems(WayPointList wayPoints) {
        ParsePrimaryOperand(wayPoints);
        ParseOptional28(wayPoints);
        ParseOptionalRange(wayPoints);
    }

    public void ParsePrimaryOperand(WayPointList wayPoints) {
        ParseValueExpression2(wayPoints);
        ParseRepeatedItem56(wayPoints);
    }

    public void ParseUnaryOperand(WayPointList wayPoints) {
        ParseOptionalAlternatives4To6(wayPoints);
    }

    public void ParseComparisonTerm(WayPointList wayPoints) {
        ParseRelationalTail(wayPoints);
    }

    /// <summary>
    /// After the mandatory not-tail, four optional pieces are tried in fixed order. Reordering them
    /// changes which token sequences are accepted.
    /// </summary>
    public void ParseRelationalTail(WayPointList wayPoints) {
        ParseNotTail(wayPoints);
        ParseOptional45(wayPoints);
        ParseOptional37(wayPoints);
        ParseOptional41(wayPoints);
        ParseOptional38(wayPoints);
    }

    /// <summary>
    /// Token 39 is required. It is followed by one of two alternatives and then an additive
    /// expression.
    /// </summary>
    public void ParseNotTail(WayPointList wayPoints) {
        Expect(wayPoints, 39);
        ParseAlternatives34Or40(wayPoints);
        ParseAdditiveExpression(wayPoints);
    }

    public void ParseLikePrefix(WayPointList wayPoints) {
        Expect(wayPoints, 45);
        ParseOptionalSetClause(wayPoints);
    }

    public void ParseSimpleOperand(WayPointList wayPoints) {
        ParsePrimaryOperand(wayPoints);
    }

    /// <summary>
    /// Tokens 41 and 26 are required. They are followed by one operand and then any number of
    /// further operands.
    /// </summary>
    public void ParseInTail(WayPointList wayPoints) {
        Expect(wayPoints, 41);
        Expect(wayPoints, 26);
        ParsePrimaryOperand(wayPoints);
        ParseRepeatedItem27PrimaryOperand(wayPoints);
    }

    public void ParseAdditiveExpression(WayPointList wayPoints) {
        ParseOptionalSetWithRepeat(wayPoints);
    }

    public void ParseMultiplicativeExpression(WayPointList wayPoints) {
        ParseAlternativeGroup(wayPoints);
    }

    public void ParseConcatenation(WayPointList wayPoints) {
        ParseOptionalSetEnd139(wayPoints);
        ParseUnaryOperand(wayPoints);
    }

    public void ParseExistsPredicate(WayPointList wayPoints) {
        ParseLeadingTermAlternatives(wayPoints);
    }

    public void ParseCaseExpression2(WayPointList wayPoints) {
        ParseCaseWhen(wayPoints);
        ParseRepeatedSuffixList(wayPoints);
    }

    public void ParseCaseWhen(WayPointList wayPoints) {
        ParseDottedOrBracketedAlternatives(wayPoints);
    }

    public void ParseCastExpression(WayPointList wayPoints) {
        ParseBracketedSubscripts(wayPoints);
    }

    public void ParseFunctionCall(WayPointList wayPoints) {
        ParseOptionalCommaTerm(wayPoints);
        ParseUnaryOperand(wayPoints);
    }

    public void ParseAggregateCall(WayPointList wayPoints) {
        ParseDelimitedExpressionList(wayPoints);
    }

    public void ParseColumnReference(WayPointList wayPoints) {
        ParsePrimaryOperand(wayPoints);
        ParseRepeatedCommaItemsAlternative(wayPoints);
    }

    public void ParseValueExpression2(WayPointList wayPoints) {
        ParseLiteralValue(wayPoints);
        ParseRepeatedKeywordItems(wayPoints);
    }

    public void ParseLiteralValue(WayPointList wayPoints) {
        ParseOptionalEqualityTail(wayPoints);
    }

    public void ParseParameterReference(WayPointList wayPoints) {
        ParseLogicalOperators(wayPoints);
    }

    public void ParseIntervalLiteral(WayPointList wayPoints) {
        ParseRelationalOperators(wayPoints);
    }

    public void ParseNullLiteral(WayPointList wayPoints) {
        ParseAdditiveOperators(wayPoints);
    }

    public void ParseBooleanLiteral(WayPointList wayPoints) {
        ParseComparisonKeywordGroup(wayPoints);
    }

    public void ParseTypeName(WayPointList wayPoints) {
        ParseAliasedName(wayPoints);
        ParseRepeatedPredicateQuantifiers(wayPoints);
    }

    public void ParseCollateClause(WayPointList wayPoints) {
        ParseSignOperatorGroup(wayPoints);
    }

    public void ParseAliasedName(WayPointList wayPoints) {
        ParseQualifiedName(wayPoints);
        ParseRepeatedNotTerms(wayPoints);
    }

    public void ParseQualifiedName(WayPointList wayPoints) {
        ParseIdentifierPart(wayPoints);
        ParseRepeatedJoinOperators(wayPoints);
    }

    public void ParseIdentifierPart(WayPointList wayPoints) {
        ParseUnaryOperatorGroup(wayPoints);
    }

    public void ParseBracketedName(WayPointList wayPoints) {
        ParsePrimaryExpression(wayPoints);
    }

    public void ParseStringLiteral(WayPointList wayPoints) {
        ParseComparisonOperators2(wayPoints);
    }

    public void ParseNumericLiteral(WayPointList wayPoints) {
        ParseSelectListItem(wayPoints);
        ParseSetOperator(wayPoints);
    }

    /// <summary>
    /// The order-by item is enclosed between tokens 46 and 47, which come after the leading
    /// expression item.
    /// </summary>
    public void ParseTupleList(WayPointList wayPoints) {
        ParseExpressionItem(wayPoints);
        Expect(wayPoints, 46);
        ParseOrderByItem(wayPoints);
        Expect(wayPoints, 47);
    }

    /// <summary>
    /// Tokens 80 and 84 bracket a case expression and its else clause.
    /// </summary>
    public void ParseRowValue(WayPointList wayPoints) {
        Expect(wayPoints, 80);
        ParseCaseExpression(wayPoints);
        ParseElseClause(wayPoints);
        Expect(wayPoints, 84);
    }

    /// <summary>
    /// Token 138 then 46 open the arguments. Token 44 separates the operand from the sub-query
    /// operand, and 47 closes them.
    /// </summary>
    public void ParseSubqueryArguments(WayPointList wayPoints) {
        Expect(wayPoints, 138);
        Expect(wayPoints, 46);
        ParsePrimaryOperand(wayPoints);
        Expect(wayPoints, 44);
        ParseSubQueryOperand(wayPoints);
        Expect(wayPoints, 47);
    }

    public void ParseExpressionList(WayPointList wayPoints) {
        ParseExpressionItem(wayPoints);
    }

    public void ParseExpressionItem(WayPointList wayPoints) {
        ParseGroupByItems(wayPoints);
        ParseUnaryOperand(wayPoints);
    }

    public void ParseSubQueryOperand(WayPointList wayPoints) {
        ParseWhereCondition(wayPoints);
    }

    /// <summary>
    /// ParseBlock is the public entry to the ten-way alternative matcher above.
    /// </summary>
    public void ParseBlock(WayPointList wayPoints) {
        ParseAlternatives(wayPoints);
    }

    public void ParseTerminator(WayPointList wayPoints) {
        Expect(wayPoints, 8);
    }

    /// <summary>
    /// Parses one select statement, then consumes one extra token if the current node reports 1.
    /// </summary>
    public void ParseStatement() {
        SQLSelectStatement statement;
        ParseSelectStatement(out statement);
        if((GetWayNode().Data == 1))
            Get();
    }

    /// <summary>
    /// The Extender is cast to the SQLite extender so that the limit clause can be stored on it.
    /// The cast throws InvalidCastException if the statement carries another extender type.
    /// </summary>
    public void ParseSelectStatement(out SQLSelectStatement statement) {
        statement = new SQLSelectStatement(SQLContext);
        SQLiteSubSelectStatementExtender extender = (SQLiteSubSelectStatementExtender)statement.Extender;
        // The select statement is passed in as the collection of sub-query expressions.
        // Set-combined selects are therefore added straight into it.
        ParseSubQueryExpressions(statement);
        // Order by and limit are each parsed only when the current node reports 1 at that point.
        // This lets either clause be absent.
        int alternative = GetWayNode().Data;
        if(alternative == 1) {
            ParseOrderByClause(out statement.OrderBy);
        }
        if((GetWayNode().Data == 1))
            ParseLimitClause(out extender.Limit);
        if((GetWayNode().Data == 1))
            Get();
    }

    /// <summary>
    /// The first term is added with no union operator. Each later term records the operator and the
    /// all flag that came before it.
    /// </summary>
    public void ParseSubQueryExpressions(SQLSubQueryExpressions expressions) {
        SQLSubQueryExpression expression;
        ParseSubQueryTerm(out expression);
        // A null term is skipped. In a later iteration, the operator parsed for that term is then
        // lost with it.
        if(expression != null) {
            expressions.Add(expression);
        }

        // Each pass consumes one set operator and then one more term, stopping when the node no
        // longer reports 1.
        while((GetWayNode().Data == 1)) {
            bool all = false;
            string unionOperator;
            switch(GetWayNode().Data) {
                case 0:
                    Get();
                    // The stored operator text comes from StringResolver rather than from the
                    // consumed token. Only this branch can go on to set all, and only when an
                    // extra token follows.
                    unionOperator = StringResolver.Decode("", 63321);
                    if((GetWayNode().Data == 1)) {
                        Get();
                        all = true;
                    }
                    break;
                case 1:
                    Get();
                    unionOperator = StringResolver.Decode("", 63016);
                    break;
                case 2:
                    Get();
                    unionOperator = StringResolver.Decode("", 59318);
                    break;
                default:
                    // An unexpected alternative aborts parsing with a plain System.Exception.
                    throw new System.Exception(StringResolver.Decode("", 61205));
            }

            ParseSubQueryTerm(out expression);
            if(expression != null) {
                expressions.Add(expression);
                expression.UnionOperator = unionOperator;
                expression.All = all;
            }
        }
    }

    /// <summary>
    /// The two Get calls consume the clause's two leading tokens. At least one item is then
    /// required.
    /// </summary>
    public void ParseOrderByClause(out SQLOrderByClause orderBy) {
        orderBy = new SQLOrderByClause(SQLContext);
        Get();
        Get();

        SQLOrderByItem item;
        ParseOrderByItem(out item);
        orderBy.Add(item);
        // Each extra item is preceded by one separator token, which Get consumes before the item
        // is parsed.
        while((GetWayNode().Data == 1)) {
            Get();
            ParseOrderByItem(out item);
            orderBy.Add(item);
        }
    }

    /// <summary>
    /// Get consumes the clause's keyword. The alternative then selects one of three shapes: a limit
    /// followed by an offset, an offset followed by a limit, or a limit alone.
    /// </summary>
    public void ParseLimitClause(out SQLLimit limit) {
        Get();

        int alternative = GetWayNode().Data;
        if(alternative == 0) {
            Get();
            limit = new SQLLimitOffset(SQLContext);
            // After Get, currentToken is the token just consumed, so its Text2 holds the number.
            // For example, a token text of "10" gives Limit = 10. A non-numeric or out-of-range
            // value makes int.Parse throw FormatException or OverflowException.
            limit.Limit = int.Parse(currentToken.Text2);
            // Two tokens are consumed here: the separator and then the second number, whose text
            // is then parsed as the offset.
            Get();
            Get();
            ((SQLOffsetLimit)limit).Offset = int.Parse(currentToken.Text2);
        }
        else if(alternative == 1) {
            Get();
            limit = new SQLOffsetLimit(SQLContext);
            ((SQLOffsetLimit)limit).Offset = int.Parse(currentToken.Text2);
            Get();
            Get();
            limit.Limit = int.Parse(currentToken.Text2);
        }
        else if(alternative == 2) {
            // The single-value form reads only the limit and sets no offset.
            Get();
            limit = new SQLLimit(SQLContext);
            limit.Limit = int.Parse(currentToken.Text2);
        }
        else
            throw new System.Exception(StringResolver.Decode("", 61205));
    }

    /// <summary>
    /// Mirrors ParseSelectStatement for nested selects. The difference is that no trailing token is
    /// consumed after the limit.
    /// </summary>
    public void ParseSubSelectStatement(out SQLSubSelectStatement statement) {
        statement = new SQLSubSelectStatement(SQLContext);
        SQLiteSubSelectStatementExtender extender = (SQLiteSubSelectStatementExtender)statement.Extender;
        ParseSubQueryExpressions(statement);
        if((GetWayNode().Data == 1)) {
            ParseOrderByClause(out statement.OrderBy);
        }
        if((GetWayNode().Data == 1))
            ParseLimitClause(out extender.Limit);
    }

    /// <summary>
    /// Order of parsing: the expression, then an optional collation, then an optional sort
    /// direction. Sort keeps its constructor default unless the descending branch sets it.
    /// </summary>
    public void ParseOrderByItem(out SQLOrderByItem orderByItem) {
        orderByItem = new SQLOrderByItem(SQLContext);
        SQLOrderByItemExtender extender = (SQLOrderByItemExtender)orderByItem.Extender;
        ParseExpressionOr(out orderByItem.Expression);
        // When a collation is present, its keyword is consumed first, and the collation name is
        // then read as an identifier token.
        if((GetWayNode().Data == 1)) {
            Get();
            extender.Collate = new SQLiteCollate(SQLContext);
            ParseIdentifierToken(out extender.Collate.Collation);
        }

        if((GetWayNode().Data == 1)) {
            int alternative = GetWayNode().Data;
            switch(alternative) {
                // This alternative consumes its token without touching Sort, so the default
                // ordering stays in place.
                case 0:
                    Get();
                    break;
                case 1:
                    Get();
                    orderByItem.Sort = SQLOrderByOrders.Desc;
                    break;
                default:
                    throw new System.Exception(StringResolver.Decode("", 61205));
            }
        }
    }

    /// <summary>
    /// A single operand is returned as is. The OR node is created only when the first separator
    /// appears.
    /// </summary>
    public void ParseExpressionOr(out SQLExpressionItem expression) {
        SQLExpressionOr orExpression = null;
        ParseOrExpression(out expression);
        while((GetWayNode().Data == 1)) {
            Get();
            // When the node is first created, it receives the operand already parsed. For "a OR b
            // OR c" it ends with three children: a, then b, then c.
            if(orExpression == null) {
                orExpression = new SQLExpressionOr(SQLContext);
                orExpression.Add(expression);
            }
            ParseOrExpression(out expression);
            orExpression.Add(expression);
        }

        // Once any separator was seen, the caller receives the OR node instead of the last
        // operand.
        if(orExpression != null)
            expression = orExpression;
    }

    /// <summary>
    /// Four identifier forms are accepted. The two quoted forms are unwrapped by
    /// ExtractQuotedIdentifier and flagged as quoted (true). The plain forms are kept as written
    /// and flagged false.
    /// </summary>
    public void ParseIdentifierToken(out AstTokenIdentifier identifier) {
        int alternative = GetWayNode().Data;
        switch(alternative) {
            case 0:
                Get();
                identifier = new AstTokenIdentifier(SQLContext, currentToken.Text2, false);
                break;
            case 1:
                Get();
                // The opening and closing delimiters passed here differ. The next case passes the
                // same delimiter for both ends.
                identifier = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(currentToken.Text2, StringResolver.Decode("", 63255), StringResolver.Decode("", 61104)), true);
                break;
            case 2:
                Get();
                identifier = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(currentToken.Text2, StringResolver.Decode("", 61185), StringResolver.Decode("", 61185)), true);
                break;
            case 3:
                // This form advances with SkipOperator instead of Get, then takes its text from
                // currentToken just like the plain form.
                SkipOperator();
                identifier = new AstTokenIdentifier(SQLContext, currentToken.Text2, false);
                break;
            default:
                throw new System.Exception(StringResolver.Decode("", 61205));
        }

    }

    public void ParseSubQueryTerm(out SQLSubQueryExpression expression) {
        ParseSubQuerySelect(out expression);
    }

    /// <summary>
    /// Clauses are parsed in fixed order: select mode and items, then from, where, group by and
    /// having. Each clause after the select items is optional and gated on the current node.
    /// </summary>
    public void ParseSubQuerySelect(out SQLSubQueryExpression expression) {
        expression = new SQLSubQuerySelectExpression(SQLContext);
        SQLSubQuerySelectExpression selectExpression = (SQLSubQuerySelectExpression)expression;
        ParseSelectMode(selectExpression);

        if((GetWayNode().Data == 1)) {
            // ParseFromClause consumes its own keyword, so no Get is needed before it.
            ParseFromClause(out ((SQLSubQuerySelectExpression)expression).From);
        }

        if((GetWayNode().Data == 1)) {
            // Where and having consume their keyword here, then share ParseWhereExpression, which
            // builds the same OR-combined expression.
            Get();
            ParseWhereExpression(out ((SQLSubQuerySelectExpression)expression).Where);
        }

        if((GetWayNode().Data == 1)) {
            ParseGroupByList(out ((SQLSubQuerySelectExpression)expression).GroupBy);
        }

        if((GetWayNode().Data == 1)) {
            Get();
            ParseWhereExpression(out ((SQLSubQuerySelectExpression)expression).Having);
        }
    }

    /// <summary>
    /// The leading token is consumed unconditionally. The mode is then chosen, and the select items
    /// are parsed last.
    /// </summary>
    public void ParseSelectMode(SQLSubQuerySelectExpression selectExpression) {
        Get();

        int alternative = GetWayNode().Data;
        switch(alternative) {
            case 0:
                // With no mode keyword, nothing is consumed and SelectMode stays null.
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
            default:
                throw new System.Exception(StringResolver.Decode("", 61205));
        }

        ParseSelectItems(out selectExpression.SelectItems);
    }

    /// <summary>
    /// The returned clause is always non-null, but it stays empty when no from group follows the
    /// keyword.
    /// </summary>
    public void ParseFromClause(out SQLFromClause fromClause) {
        fromClause = new SQLFromClause(SQLContext);
        Get();

        if((GetWayNode().Data == 1)) {
            ParseFromGroup(fromClause);
        }

    }

    public void ParseWhereExpression(out SQLExpressionItem expression) {
        ParseExpressionOr(out expression);
    }

    /// <summary>
    /// Like the order-by clause, this consumes two leading tokens and requires at least one
    /// expression. Further expressions each follow a separator token.
    /// </summary>
    public void ParseGroupByList(out SQLGroupByList groupBy) {
        groupBy = new SQLGroupByList(SQLContext);
        Get();
        Get();

        SQLExpressionItem item;
        ParseExpressionOr(out item);
        groupBy.Add(item);
        while((GetWayNode().Data == 1)) {
            Get();
            ParseExpressionOr(out item);
            groupBy.Add(item);
        }

    }

    /// <summary>
    /// The result is never null. When the first check fails, an empty item list is returned and no
    /// tokens are consumed.
    /// </summary>
    public void ParseSelectItems(out SQLSelectItems selectItems) {
        selectItems = new SQLSelectItems(SQLContext);
        if((GetWayNode().Data == 1)) {
            SQLSelectItem item;
            ParseSelectItem15(out item);
            selectItems.Add(item);
            while((GetWayNode().Data == 1)) {
                Get();
                ParseSelectItem15(out item);
                selectItems.Add(item);
            }
        }

    }
}
}
