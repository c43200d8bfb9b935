/*
 * Builds an SQL select-statement object tree from the token stream by recursive descent.
 * ParseSelectStatement reads an optional WITH clause, a chain of set-combined subquery expressions
 * and an optional ORDER BY clause; each subquery expression then reads its select items and the
 * FROM, WHERE, GROUP BY and HAVING clauses. Every branch is chosen by testing GetWayNode().Data,
 * and Get() consumes the current token; methods that need a token's text read currentToken right
 * after Get(). A generic Exception is thrown whenever the node data matches no case of a switch.
 * The WayPointList methods at the top forward their list to other parsing routines, some after an
 * Expect call with a fixed number.
 */
using System;
using CyviNix.SyveVio;

/// <exclude />
internal partial class WayPointParser4 : BaseParser
{
    /// <summary>
    /// Each of these single-line methods passes the same WayPointList unchanged to one other
    /// routine, so callers can use either name and get the same work.
    /// </summary>
    public void ParseBatch(WayPointList wayPoints)
    {
        ParseCompoundPredicate(wayPoints);
    }

    public void ParseStatementTail(WayPointList wayPoints)
    {
        ParseComparisonOperator3(wayPoints);
    }

    /// <summary>
    /// The fixed argument is passed to Expect as is; the method adds nothing else.
    /// </summary>
    public void ExpectTerminator(WayPointList wayPoints)
    {
        Expect(wayPoints, 31);
    }

    public void ParseCommand(WayPointList wayPoints)
    {
        ParseBetweenOrLike(wayPoints);
    }

    /// <summary>
    /// Expect runs before the term list, so any effect it has on the list comes before the set
    /// alternatives are parsed.
    /// </summary>
    public void ParseTableReference(WayPointList wayPoints)
    {
        Expect(wayPoints, 140);
        ParseTermList(wayPoints);
    }

    public void ParseKeywordClause(WayPointList wayPoints)
    {
        Expect(wayPoints, 1);
        ParseOptionalOrderDirection(wayPoints);
    }

    public void ParseClauseList(WayPointList wayPoints)
    {
        ParseArithmeticOperator(wayPoints);
    }

    /// <summary>
    /// The three calls run in a fixed order: Expect, then the join keyword, then the optional nulls
    /// order.
    /// </summary>
    public void ParseRepeatedClauses(WayPointList wayPoints)
    {
        Expect(wayPoints, 1);
        ParseJoinKeyword(wayPoints);
        ParseOptionalNullsOrder(wayPoints);
    }

    public void ParseJoinList(WayPointList wayPoints)
    {
        ParseTimeUnitOperator(wayPoints);
    }

    public void ParseConditionList(WayPointList wayPoints)
    {
        ParsePredicateOperator(wayPoints);
    }

    public void ParseValueList(WayPointList wayPoints)
    {
        ParseWayPointAlternatives(wayPoints);
    }

    public void ParseOperatorChain(WayPointList wayPoints)
    {
        ParseTwoWayChoice(wayPoints);
    }

    public void ParseComparison(WayPointList wayPoints)
    {
        ParseKeywordAlternatives(wayPoints);
    }

    public void ParseArithmetic(WayPointList wayPoints)
    {
        ParseTwoAlternativeSequences(wayPoints);
    }

    public void ParseTermList(WayPointList wayPoints)
    {
        ParseSetAlternatives(wayPoints);
    }

    /// <summary>
    /// The Expect calls with 302 and 303 wrap the operand and the repeated items, so these two
    /// calls come first and last around the inner work.
    /// </summary>
    public void ParseUnionQuery2(WayPointList wayPoints)
    {
        Expect(wayPoints, 302);
        ParseUnionOperand(wayPoints);
        ParseRepeatedItems(wayPoints);
        Expect(wayPoints, 303);
    }

    public void ParseUnionOperand(WayPointList wayPoints)
    {
        ParseIdentifierReference(wayPoints);
        ParseWindowSpec(wayPoints);
    }

    public void ParseFunctionCall3(WayPointList wayPoints)
    {
        ParseArgumentList2(wayPoints);
    }

    public void ParseTypeDeclaration(WayPointList wayPoints)
    {
        Expect(wayPoints, 232);
        ParseTypeSuffix2(wayPoints);
    }

    public void ParseTypeSuffix2(WayPointList wayPoints)
    {
        ParseOptionalWithKeyword(wayPoints);
    }

    public void ParseModifiers(WayPointList wayPoints)
    {
        ParseFollowingClause(wayPoints);
    }

    public void ParseLiteralValue(WayPointList wayPoints)
    {
        ParseKeywordChoice(wayPoints);
    }

    /// <summary>
    /// The literal value is parsed before the bracketed optional part that follows it.
    /// </summary>
    public void ParseNamedLiteral(WayPointList wayPoints)
    {
        ParseLiteralValue(wayPoints);
        ParseBracketedOptional(wayPoints);
    }

    public void ParseCastExpression(WayPointList wayPoints)
    {
        ParseAlternativeWithSuffix(wayPoints);
    }

    public void ParseCaseExpression2(WayPointList wayPoints)
    {
        ParseComparisonOperators(wayPoints);
    }

    public void ParseIntervalExpression(WayPointList wayPoints)
    {
        ParseAdditiveOperators(wayPoints);
    }

    /// <summary>
    /// This is the same opening Expect as ParseTableReference, with the concatenation tail and
    /// fetch clause parsed before the shared term list.
    /// </summary>
    public void ParseTableExpressionList(WayPointList wayPoints)
    {
        Expect(wayPoints, 140);
        ParseConcatenationTail(wayPoints);
        ParseFetchClause(wayPoints);
        ParseTermList(wayPoints);
    }

    /// <summary>
    /// This is the outer entry point: it parses a whole select statement and then consumes one more
    /// token when the way node's Data is 1.
    /// </summary>
    public void ParseSelectEntry()
    {
        ParseSelectStatement(out SQLSelectStatement statement);
        if (GetWayNode().Data == 1)
        {
            Get();
        }
    }

    /// <summary>
    /// The statement itself is passed to ParseUnionChain as the SQLSubQueryExpressions collection,
    /// so its operands are added straight to it. The order is fixed: optional WITH clause, the
    /// union chain, optional ORDER BY, then one optional extra token.
    /// </summary>
    public void ParseSelectStatement(out SQLSelectStatement statement)
    {
        statement = new SQLSelectStatement(SQLContext);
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
            Get();
        }
    }

    /// <summary>
    /// The first Get() consumes the token that opens the clause. At least one item is always
    /// parsed, and each further item is preceded by one consumed separator token.
    /// </summary>
    public void ParseWithClause(out SQLWithClause withClause)
    {
        withClause = new SQLWithClause(SQLContext);
        Get();
        ParseWithClauseItem(out SQLWithClauseItem item);
        withClause.Add(item);
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseWithClauseItem(out item);
            withClause.Add(item);
        }
    }

    /// <summary>
    /// Reads one operand, then loops while Data is 1: it consumes the operator token, keeps its
    /// text, optionally consumes one more token that sets All, and reads the next operand. With
    /// operands A and B this gives the list [A, B], with B carrying the operator text and flag. A
    /// null operand is not added, and a null later operand skips setting its operator through
    /// continue.
    /// </summary>
    public void ParseUnionChain(SQLSubQueryExpressions expressions)
    {
        ParseSubQueryExpression(out SQLSubQueryExpression item);
        if (item != null)
        {
            expressions.Add(item);
        }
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
                case 2:
                    Get();
                    break;
                default:
                    throw new Exception("");
            }

            // currentToken is read after the Get() above, so val holds the text of the operator
            // token just consumed.
            string val = currentToken.Text2;
            bool all = false;
            if (GetWayNode().Data == 1)
            {
                Get();
                all = true;
            }

            ParseSubQueryExpression(out item);
            if (item == null)
            {
                continue;
            }
            expressions.Add(item);
            item.UnionOperator = val;
            item.All = all;
        }
    }

    /// <summary>
    /// Two tokens are consumed before the first item. At least one item is required, and further
    /// items each follow one consumed separator.
    /// </summary>
    public void ParseOrderByClause(out SQLOrderByClause orderBy)
    {
        orderBy = new SQLOrderByClause(SQLContext);
        Get();
        Get();
        ParseOrderByItem(out SQLOrderByItem item);
        orderBy.Add(item);
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseOrderByItem(out item);
            orderBy.Add(item);
        }
    }

    /// <summary>
    /// The order is: name, then an optional column-name list with one consumed token on each side,
    /// then two tokens, the subselect, and one closing token.
    /// </summary>
    public void ParseWithClauseItem(out SQLWithClauseItem item)
    {
        item = new SQLWithClauseItem(SQLContext);
        ParseIdentifier11(out item.Name);
        if (GetWayNode().Data == 1)
        {
            Get();
            ParseColumnNames(out item.ColumnNamesList);
            Get();
        }
        Get();
        Get();
        ParseSubSelectStatement(out item.SubQuery);
        Get();
    }

    /// <summary>
    /// A fresh SQLAliasExpression is created for each element, so no list entry shares an object
    /// with another.
    /// </summary>
    public void ParseColumnNames(out AstAliasExpressionsList columnNames)
    {
        columnNames = new AstAliasExpressionsList(SQLContext);
        SQLAliasExpression item = new SQLAliasExpression(SQLContext);
        ParseAliasExpression(item);
        columnNames.Add(item);
        while (GetWayNode().Data == 1)
        {
            Get();
            item = new SQLAliasExpression(SQLContext);
            ParseAliasExpression(item);
            columnNames.Add(item);
        }
    }

    /// <summary>
    /// Fills the alias object the caller passes in instead of creating one, so callers can supply a
    /// subtype such as SQLAliasEqualsExpression or SQLAliasExpressionAlias. The alias is either an
    /// identifier or a string token.
    /// </summary>
    public void ParseAliasExpression(SQLAliasExpression aliasExpression)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                ParseIdentifier11(out AstTokenIdentifier identifier);
                aliasExpression.Alias = identifier;
                return;
            case 1:
                ParseKeywordString(out AstTokenString text);
                aliasExpression.Alias = text;
                return;
            default:
                throw new Exception("");
        }
    }

    /// <summary>
    /// There are three identifier forms. Case 0 uses the token text with isQuoted false. Case 1
    /// passes the text through Helpers.ExtractQuotedIdentifier with a backtick as both delimiters
    /// and marks it quoted. Case 2 calls SkipReservedWord and then uses the current token's text,
    /// unquoted.
    /// </summary>
    public void ParseIdentifier11(out AstTokenIdentifier identifier)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                identifier = new AstTokenIdentifier(SQLContext, currentToken.Text2, false);
                return;
            case 1:
                Get();
                identifier = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(currentToken.Text2, "`", "`"), true);
                return;
            case 2:
                SkipReservedWord();
                identifier = new AstTokenIdentifier(SQLContext, currentToken.Text2, isQuoted: false);
                return;
            default:
                throw new Exception("");
        }
    }

    /// <summary>
    /// This is the same as ParseSelectStatement except that it has no WITH clause and no optional
    /// trailing token, so it can be used inside other constructs.
    /// </summary>
    public void ParseSubSelectStatement(out SQLSubSelectStatement statement)
    {
        statement = new SQLSubSelectStatement(SQLContext);
        ParseUnionChain(statement);
        if (GetWayNode().Data == 1)
        {
            ParseOrderByClause(out statement.OrderBy);
        }
    }

    /// <summary>
    /// After the expression, an optional direction follows. Case 0 consumes a token but leaves Sort
    /// at its default, and only case 1 sets Desc. The null-ordering part is also optional; it
    /// consumes one token and then sets NullsFirst or NullsLast from the next one.
    /// </summary>
    public void ParseOrderByItem(out SQLOrderByItem item)
    {
        item = new SQLOrderByItem(SQLContext);
        ParseExpressionItem(out item.Expression);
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
                    throw new Exception("");
            }
        }

        if (GetWayNode().Data != 1)
        {
            return;
        }
        Get();
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                item.NullOrdering = SQLOrderByNullOrdering.NullsFirst;
                return;
            case 1:
                Get();
                item.NullOrdering = SQLOrderByNullOrdering.NullsLast;
                return;
            default:
                throw new Exception("");
        }
    }

    /// <summary>
    /// This only delegates to the additive-expression parser, so every ordering, grouping and
    /// select expression starts at that level.
    /// </summary>
    public void ParseExpressionItem(out SQLExpressionItem expression)
    {
        ParseAdditiveExpression(out expression);
    }

    /// <summary>
    /// expression starts as null so that it has a value before the switch. In case 1 the opening
    /// token is consumed, a nested SQLSubQueryExpressions is filled by a recursive ParseUnionChain,
    /// and one closing token is consumed. This recursion lets groups nest to any depth.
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
                SQLSubQueryExpressions expressions = new SQLSubQueryExpressions(SQLContext);
                expression = expressions;
                ParseUnionChain(expressions);
                Get();
                return;
            default:
                throw new Exception("");
        }
    }

    /// <summary>
    /// The clauses are each optional but are only tried in this fixed order: FROM, WHERE, GROUP BY,
    /// HAVING. WHERE and HAVING each consume one token and then parse an OR expression.
    /// </summary>
    public void ParseSubQuerySelectExpression(out SQLSubQueryExpression expression)
    {
        SQLSubQuerySelectExpression selectExpression = new SQLSubQuerySelectExpression(SQLContext);
        expression = selectExpression;
        ParseSelectModeAndItems(selectExpression);
        if (GetWayNode().Data == 1)
        {
            ParseFromClause(out selectExpression.From);
        }
        if (GetWayNode().Data == 1)
        {
            Get();
            ParseOrExpression(out selectExpression.Where);
        }
        if (GetWayNode().Data == 1)
        {
            ParseGroupByList(out selectExpression.GroupBy);
        }
        if (GetWayNode().Data == 1)
        {
            Get();
            ParseOrExpression(out selectExpression.Having);
        }
    }

    /// <summary>
    /// The first Get() consumes the token that starts the select. SelectMode stays null when
    /// neither mode token is present, and only the ALL and DISTINCT cases consume a token.
    /// </summary>
    public void ParseSelectModeAndItems(SQLSubQuerySelectExpression selectExpression)
    {
        Get();
        switch (GetWayNode().Data)
        {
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
            default:
                throw new Exception("");
        }
        ParseSelectItems(out selectExpression.SelectItems);
    }

    /// <summary>
    /// One token is consumed, and the source items are only parsed when Data is 1, so a FROM clause
    /// can end up with no items.
    /// </summary>
    public void ParseFromClause(out SQLFromClause fromClause)
    {
        fromClause = new SQLFromClause(SQLContext);
        Get();
        if (GetWayNode().Data == 1)
        {
            ParseFromGroupItems(fromClause);
        }
    }

    /// <summary>
    /// A single operand is returned unchanged. SQLExpressionOr is created only at the first
    /// separator, and the operand already read is added then. So a OR b OR c becomes one
    /// SQLExpressionOr with three children rather than nested pairs.
    /// </summary>
    public void ParseOrExpression(out SQLExpressionItem expression)
    {
        SQLExpressionOr orExpression = null;
        ParseOrExpression2(out expression);
        while (GetWayNode().Data == 1)
        {
            Get();
            if (orExpression == null)
            {
                orExpression = new SQLExpressionOr(SQLContext);
                orExpression.Add(expression);
            }
            ParseOrExpression2(out expression);
            orExpression.Add(expression);
        }
        if (orExpression != null)
        {
            expression = orExpression;
        }
    }

    /// <summary>
    /// Two tokens are consumed before the first expression. At least one expression is required,
    /// and each further one follows one consumed separator.
    /// </summary>
    public void ParseGroupByList(out SQLGroupByList groupBy)
    {
        groupBy = new SQLGroupByList(SQLContext);
        Get();
        Get();
        ParseExpressionItem(out SQLExpressionItem item);
        groupBy.Add(item);
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseExpressionItem(out item);
            groupBy.Add(item);
        }
    }

    /// <summary>
    /// The list is created before the check, so callers always get a non-null, possibly empty,
    /// collection.
    /// </summary>
    public void ParseSelectItems(out SQLSelectItems selectItems)
    {
        selectItems = new SQLSelectItems(SQLContext);
        if (GetWayNode().Data != 1)
        {
            return;
        }
        ParseSelectItem13(out SQLSelectItem item);
        selectItems.Add(item);
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseSelectItem13(out item);
            selectItems.Add(item);
        }
    }

    /// <summary>
    /// Case 0 is a bare all-columns token. Case 1 reads the alias first, then one token, then the
    /// expression. Case 2 is a database object followed by one token. Case 3 is an expression with
    /// an optional alias, where an optional leading token sets AsKeyword.
    /// </summary>
    public void ParseSelectItem13(out SQLSelectItem selectItem)
    {
        selectItem = null;
        switch (GetWayNode().Data)
        {
            case 0:
                {
                    Get();
                    selectItem = new SQLSelectItemAllColumns(SQLContext);
                    return;
                }
            case 1:
                {
                    SQLAliasExpression alias = new SQLAliasEqualsExpression(SQLContext);
                    ParseAliasExpression(alias);
                    Get();
                    SQLSelectItemExpression expressionItem = new SQLSelectItemExpression(SQLContext);
                    selectItem = expressionItem;
                    ParseExpressionItem(out expressionItem.Expression);
                    expressionItem.Alias = alias;
                    return;
                }
            case 2:
                {
                    SQLSelectItemAllTableColumns allTableColumns = new SQLSelectItemAllTableColumns(SQLContext);
                    selectItem = allTableColumns;
                    ParseDatabaseObject(out allTableColumns.DatabaseObject);
                    Get();
                    return;
                }
            case 3:
                {
                    SQLSelectItemExpression expressionItem = new SQLSelectItemExpression(SQLContext);
                    selectItem = expressionItem;
                    ParseExpressionItem(out expressionItem.Expression);
                    if (GetWayNode().Data != 1)
                    {
                        return;
                    }
                    SQLAliasExpressionAlias alias = new SQLAliasExpressionAlias(SQLContext);
                    if (GetWayNode().Data == 1)
                    {
                        Get();
                        alias.AsKeyword = true;
                    }
                    ParseAliasExpression(alias);
                    expressionItem.Alias = alias;
                    return;
                }
            default:
                throw new Exception("");
        }
    }

    /// <summary>
    /// The nested checks allow one to four identifiers, with a separator token consumed after each
    /// leading part. Each part is inserted at index 0, so parts read as a, b, c end up stored as
    /// [c, b, a].
    /// </summary>
    public void ParseDatabaseObject(out SQLDatabaseObject databaseObject)
    {
        databaseObject = new SQLDatabaseObject(SQLContext);
        AstTokenIdentifier identifier;
        if (GetWayNode().Data == 1)
        {
            if (GetWayNode().Data == 1)
            {
                if (GetWayNode().Data == 1)
                {
                    ParseIdentifier11(out identifier);
                    databaseObject.Insert(0, identifier);
                    Get();
                }
                ParseIdentifier11(out identifier);
                databaseObject.Insert(0, identifier);
                Get();
            }
            ParseIdentifier11(out identifier);
            databaseObject.Insert(0, identifier);
            Get();
        }
        ParseIdentifier11(out identifier);
        databaseObject.Insert(0, identifier);
    }

    /// <summary>
    /// A first source is required, and further sources are read through ParseJoinedSource while
    /// Data is 1.
    /// </summary>
    public void ParseFromGroupItems(SQLFromGroup fromGroup)
    {
        ParseFromSource12(out SQLFromSource item);
        fromGroup.Add(item);
        while (GetWayNode().Data == 1)
        {
            ParseJoinedSource(out item);
            fromGroup.Add(item);
        }
    }

    /// <summary>
    /// Case 0 consumes an opening token and then reads either a nested group, recursively with one
    /// closing token, or a subquery with an optional alias and an optional column list wrapped in
    /// tokens. Case 1 is a function source: a name, a token, an expression list, a token, and an
    /// optional alias. Case 2 is a plain object with an optional alias. Alias is written through
    /// the base SQLFromSource reference, so the same code serves every subtype.
    /// </summary>
    public void ParseFromSource12(out SQLFromSource source)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                switch (GetWayNode().Data)
                {
                    case 0:
                        {
                            SQLFromGroup fromGroup = new SQLFromGroup(SQLContext);
                            source = fromGroup;
                            ParseFromGroupItems(fromGroup);
                            Get();
                            return;
                        }
                    case 1:
                        {
                            SQLFromQuery fromQuery = new SQLFromQuery(SQLContext);
                            source = fromQuery;
                            ParseSubSelectStatement(out fromQuery.SubQuery);
                            Get();
                            if (GetWayNode().Data == 1)
                            {
                                ParseAlias(out source.Alias);
                            }
                            if (GetWayNode().Data != 1)
                            {
                                return;
                            }
                            Get();
                            ParseColumnNames(out fromQuery.ColumnNamesList);
                            Get();
                            return;
                        }
                    default:
                        throw new Exception("");
                }
            case 1:
                {
                    SQLFromFunction fromFunction = new SQLFromFunction(SQLContext);
                    source = fromFunction;
                    ParseDatabaseObject(out fromFunction.Name);
                    Get();
                    ParseExpressionList(out fromFunction.Params);
                    Get();
                    if (GetWayNode().Data == 1)
                    {
                        ParseAlias(out source.Alias);
                    }
                    return;
                }
            case 2:
                {
                    SQLFromObject fromObject = new SQLFromObject(SQLContext);
                    source = fromObject;
                    ParseDatabaseObject(out fromObject.FromObj);
                    if (GetWayNode().Data == 1)
                    {
                        ParseAlias(out source.Alias);
                    }
                    return;
                }
            default:
                throw new Exception("");
        }
    }
}
