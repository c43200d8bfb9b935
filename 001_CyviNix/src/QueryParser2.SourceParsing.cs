/*
 * Recursive-descent parsing of SQL query pieces (select lists, FROM sources and join chains, GROUP
 * BY lists, and boolean and comparison predicates) into SQL AST nodes that are each created
 * against SQLContext. Each method picks its branch from GetWayNode().Data, consumes tokens with
 * Get() or SkipSimpleToken(), and reads the text of the token it has just consumed from
 * currentToken.Text2, so that text must be read after the consuming call. Results come back
 * through out parameters or by filling a node the caller passes in. The methods call each other
 * and themselves recursively; for example, ParseFromSource16 and ParseFromGroup recurse for nested
 * groups, and ParseJoinedSource recurses for chains of joins. Switch statements throw an Exception
 * with a message from StringResolver.Decode in their default case.
 */
using System;
using CyviNix.SyveVio;

internal partial class QueryParser2 : BaseParser
{
    public void ParseGroupBy(out SQLGroupByList groupBy)
    {
        // The list is created before any token is read, so the out parameter is assigned even if a
        // later parse call throws.
        groupBy = new SQLGroupByList(SQLContext);
        SQLExpressionItem item;

        // Two tokens are consumed without any check before the first expression, so the caller
        // must already have chosen this production. At least one expression is always required.
        Get();
        Get();
        ParseSortExpression(out item);
        groupBy.Add(item);

        // Each further item needs a branch value of 1 and one separator token consumed by Get(). A
        // list of n items therefore consumes 2 + (n - 1) plain tokens plus the tokens of the
        // expressions.
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseSortExpression(out item);
            groupBy.Add(item);
        }
    }

    public void ParseSelectItems(out SQLSelectItems items)
    {
        // If the first check fails, an empty SQLSelectItems comes back rather than null.
        items = new SQLSelectItems(SQLContext);

        if (GetWayNode().Data == 1)
        {
            SQLSelectItem item;

            ParseSelectItem16(out item);
            items.Add(item);

            while (GetWayNode().Data == 1)
            {
                Get();
                ParseSelectItem16(out item);
                items.Add(item);
            }
        }
    }

    public void ParseSelectItem16(out SQLSelectItem selectItem)
    {
        // Four shapes of select item: all columns (one token), alias-first assignment, all columns
        // of a named object, and an expression with an optional trailing alias.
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
                // In this form the alias comes before the expression. One token between them is
                // consumed without being kept, and the alias is attached only after the expression
                // has been parsed.
                SQLAliasExpression alias = new SQLAliasEqualsExpression(SQLContext);
                ParseAliasExpression(alias);
                Get();
                SQLSelectItemExpression expressionItem = new SQLSelectItemExpression(SQLContext);
                selectItem = expressionItem;
                ParseSortExpression(out expressionItem.Expression);
                expressionItem.Alias = alias;
                return;
            }
            case 2:
            {
                // selectItem is assigned before ParseDatabaseObject fills the object's
                // DatabaseObject field, and one trailing token is consumed after the name.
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
                ParseSortExpression(out expressionItem.Expression);

                // Without a trailing alias the item is returned with a null Alias.
                if (GetWayNode().Data != 1)
                {
                    return;
                }

                SQLAliasExpressionAlias alias = new SQLAliasExpressionAlias(SQLContext);

                // The branch value is read a second time here; a value of 1 consumes one token and
                // records AsKeyword, otherwise the alias identifier or string follows directly.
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
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }

    public void ParseAliasExpression(SQLAliasExpression aliasExpression)
    {
        // The alias is either an identifier (branch 0) or a string token (branch 1), and either
        // one is stored in the same Alias field of the caller's node.
        switch (GetWayNode().Data)
        {
            case 0:
            {
                AstTokenIdentifier identifier;
                ParseIdentifier13(out identifier);
                aliasExpression.Alias = identifier;
                return;
            }
            case 1:
            {
                AstTokenString stringToken;
                ParseStringToken(out stringToken);
                aliasExpression.Alias = stringToken;
                return;
            }
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }

    public void ParseDatabaseObject(out SQLDatabaseObject databaseObject)
    {
        // Up to four dot-style parts are read, and each identifier is inserted at index 0, so the
        // list ends up in reverse source order. For parts a, b, c: after a the list is [a], after
        // b it is [b, a], and after c it is [c, b, a]. The last part written is always at index 0.
        databaseObject = new SQLDatabaseObject(SQLContext);
        AstTokenIdentifier identifier;

        // Each nested check adds one more leading part plus its separator token, consumed by
        // Get(). The final identifier is always read and is never followed by a separator.
        if (GetWayNode().Data == 1)
        {
            if (GetWayNode().Data == 1)
            {
                if (GetWayNode().Data == 1)
                {
                    ParseIdentifier13(out identifier);
                    databaseObject.Insert(0, identifier);
                    Get();
                }

                ParseIdentifier13(out identifier);
                databaseObject.Insert(0, identifier);
                Get();
            }

            ParseIdentifier13(out identifier);
            databaseObject.Insert(0, identifier);
            Get();
        }

        ParseIdentifier13(out identifier);
        databaseObject.Insert(0, identifier);
    }

    public void ParseFromGroup(SQLFromGroup fromGroup)
    {
        SQLFromSource source;

        // A group is one source followed by any number of joined sources, all added in order.
        // ParseFromSource16 can call back here for a bracketed group, so groups nest recursively.
        ParseFromSource16(out source);
        fromGroup.Add(source);

        while (GetWayNode().Data == 1)
        {
            ParseJoinedSource(out source);
            fromGroup.Add(source);
        }
    }

    public void ParseFromSource16(out SQLFromSource source)
    {
        // Branch 0 is a bracketed form (nested group or subquery), branch 1 is a function call
        // used as a source, and branch 2 is a plain database object. Only the subquery, function
        // and object forms can take an alias.
        switch (GetWayNode().Data)
        {
            case 0:
            {
                // The opening token is consumed first; both inner branches consume a matching
                // closing token after their content.
                Get();

                switch (GetWayNode().Data)
                {
                    case 0:
                    {
                        SQLFromGroup group = new SQLFromGroup(SQLContext);
                        source = group;
                        ParseFromGroup(group);
                        Get();
                        return;
                    }
                    case 1:
                    {
                        SQLFromQuery query = new SQLFromQuery(SQLContext);
                        source = query;
                        ParseSubSelectStatement(out query.SubQuery);
                        Get();

                        if (GetWayNode().Data == 1)
                        {
                            // source.Alias is filled through the base-class field of the already
                            // assigned SQLFromQuery.
                            ParseObjectAlias(out source.Alias);
                        }
                        return;
                    }
                    default:
                        throw new Exception(StringResolver.Decode("", 61205));
                }
            }
            case 1:
            {
                SQLFromFunction function = new SQLFromFunction(SQLContext);
                source = function;
                // The function name is followed by an opening token, then the parameters, which
                // can be null when there are none, and then a closing token.
                ParseDatabaseObject(out function.Name);
                Get();
                ParseFunctionParams(out function.Params);
                Get();

                if (GetWayNode().Data == 1)
                {
                    ParseObjectAlias(out source.Alias);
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
                    ParseObjectAlias(out source.Alias);
                }
                return;
            }
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }

    public void ParseJoinedSource(out SQLFromSource source)
    {
        // Branch 0 has one token and no join kind (JoinKind is set to null), branch 1 has two
        // tokens and a cross join, and branch 2 is a typed join that requires an ON-style
        // condition.
        switch (GetWayNode().Data)
        {
            case 0:
            {
                Get();
                ParseFromSource16(out source);
                source.JoinKind = null;
                return;
            }
            case 1:
            {
                Get();
                Get();
                ParseFromSource16(out source);
                source.JoinKind = new SQLJoinKindCross(SQLContext);
                return;
            }
            case 2:
            {
                SQLJoinKind joinKind = null;

                // Branch 1 creates an inner join without consuming any token, so a join without a
                // kind word defaults to inner. Branch 0 reads an explicit inner, left, right or
                // full keyword.
                switch (GetWayNode().Data)
                {
                    case 0:
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                Get();
                                joinKind = new SQLJoinKindInner(SQLContext);
                                break;
                            case 1:
                                switch (GetWayNode().Data)
                                {
                                    case 0:
                                        Get();
                                        joinKind = new SQLJoinKindLeft(SQLContext);
                                        break;
                                    case 1:
                                        Get();
                                        joinKind = new SQLJoinKindRight(SQLContext);
                                        break;
                                    case 2:
                                        Get();
                                        joinKind = new SQLJoinKindFull(SQLContext);
                                        break;
                                    default:
                                        throw new Exception(StringResolver.Decode("", 61205));
                                }

                                // An optional further keyword sets Outer. The cast needs the left,
                                // right and full kinds to be SQLJoinKindOuter instances; otherwise
                                // it throws InvalidCastException.
                                if (GetWayNode().Data == 1)
                                {
                                    Get();
                                    ((SQLJoinKindOuter)joinKind).Outer = true;
                                }
                                break;
                            default:
                                throw new Exception(StringResolver.Decode("", 61205));
                        }
                        break;
                    case 1:
                        joinKind = new SQLJoinKindInner(SQLContext);
                        break;
                    default:
                        throw new Exception(StringResolver.Decode("", 61205));
                }

                // One more token is consumed before the joined source is parsed.
                Get();
                ParseFromSource16(out source);

                // If more joins follow directly, the source and those joins are wrapped in a new
                // SQLFromGroup. The join kind and condition below then belong to the group, not to
                // the first source. For a source x followed by joins to y and z, the result is
                // Group[x, y, z] with the outer kind and condition.
                if (GetWayNode().Data == 1)
                {
                    SQLFromGroup group = new SQLFromGroup(SQLContext);
                    group.Add(source);
                    source = group;

                    SQLFromSource joined;
                    ParseJoinedSource(out joined);
                    group.Add(joined);

                    while (GetWayNode().Data == 1)
                    {
                        ParseJoinedSource(out joined);
                        group.Add(joined);
                    }
                }

                source.JoinKind = joinKind;
                // One token is consumed and the join condition is parsed as a full OR expression
                // into JoinOn of the final source or group.
                Get();
                ParseOrExpression(out source.JoinOn);
                return;
            }
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }

    public void ParseObjectAlias(out SQLAliasObjectAlias alias)
    {
        // An optional leading keyword (branch value 1) only sets AsKeyword; the alias itself is
        // always an identifier.
        alias = new SQLAliasObjectAlias(SQLContext);

        if (GetWayNode().Data == 1)
        {
            Get();
            alias.AsKeyword = true;
        }

        ParseIdentifier13(out alias.Alias);
    }

    public void ParseFunctionParams(out SQLExpressionList parameters)
    {
        // With no parameters the result stays null, not an empty list, so callers must handle null
        // Params.
        parameters = null;

        if (GetWayNode().Data == 1)
        {
            SQLExpressionItem item;

            ParseSortExpression(out item);
            parameters = new SQLExpressionList(SQLContext);
            parameters.Add(item);

            while (GetWayNode().Data == 1)
            {
                Get();
                ParseSortExpression(out item);
                parameters.Add(item);
            }
        }
    }

    public void ParseIdentifier13(out AstTokenIdentifier identifier)
    {
        // Branch 0 is a plain identifier. Branch 1 is a quoted one, stripped by
        // ExtractQuotedIdentifier using the same resolved delimiter on both sides and marked with
        // true. Branch 2 consumes the token through SkipSimpleToken and uses its text as is.
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                identifier = new AstTokenIdentifier(SQLContext, currentToken.Text2, false);
                return;
            case 1:
                Get();
                identifier = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(currentToken.Text2, StringResolver.Decode("", 61185), StringResolver.Decode("", 61185)), true);
                return;
            case 2:
                SkipSimpleToken();
                identifier = new AstTokenIdentifier(SQLContext, currentToken.Text2, false);
                return;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }

    public void ParseStringToken(out AstTokenString stringToken)
    {
        // The token is consumed without a check, and its raw text is kept as the string value.
        Get();
        stringToken = new AstTokenString(SQLContext, currentToken.Text2);
    }

    public void ParseSetItems(out SQLExpressionList setItems)
    {
        // At least one expression is always parsed, so the set is never empty when parsing
        // succeeds.
        setItems = new SQLExpressionList(SQLContext);
        SQLExpressionItem item;

        ParseSortExpression(out item);
        setItems.Add(item);

        while (GetWayNode().Data == 1)
        {
            Get();
            ParseSortExpression(out item);
            setItems.Add(item);
        }
    }

    public void ParseAndExpression(out SQLExpressionItem expression)
    {
        // The AND node is created only when a second operand appears, so a single operand is
        // returned unwrapped. A chain a AND b AND c becomes one SQLExpressionAnd with three
        // children in source order, not a nested tree.
        SQLExpressionAnd andExpression = null;

        ParseNotExpression(out expression);

        while (GetWayNode().Data == 1)
        {
            Get();

            if (andExpression == null)
            {
                andExpression = new SQLExpressionAnd(SQLContext);
                andExpression.Add(expression);
            }

            ParseNotExpression(out expression);
            andExpression.Add(expression);
        }

        if (andExpression != null)
        {
            expression = andExpression;
        }
    }

    public void ParseNotExpression(out SQLExpressionItem expression)
    {
        // Branch 0 consumes one token and recurses, so two prefix tokens wrap the predicate twice:
        // Not(Not(p)).
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                ParseNotExpression(out expression);
                expression = new SQLExpressionNot(SQLContext, expression);
                return;
            case 1:
                ParsePredicate(out expression);
                return;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }

    public void ParsePredicate(out SQLExpressionItem expression)
    {
        switch (GetWayNode().Data)
        {
            // A bracketed sub-condition is parsed as a full OR expression between an opening and a
            // closing token and then wrapped in SQLExpressionBrackets.
            case 0:
            {
                Get();
                ParseOrExpression(out expression);
                Get();
                expression = new SQLExpressionBrackets(SQLContext, expression);
                return;
            }
            case 1:
            {
                // The left operand is optional. With branch 0 it stays null and is passed into
                // whatever node is built below as is.
                switch (GetWayNode().Data)
                {
                    case 0:
                        expression = null;
                        break;
                    case 1:
                        ParseSortExpression(out expression);
                        break;
                    default:
                        throw new Exception(StringResolver.Decode("", 61205));
                }

                bool haveNot = false;
                SQLOperator sqlOperator;

                switch (GetWayNode().Data)
                {
                    case 0:
                    {
                        Get();
                        // This branch builds a binary operator node whose right side is a keyword
                        // constant. The operator text and both keyword choices come from resolved
                        // strings, and each choice consumes one token.
                        sqlOperator = new SQLOperator(SQLContext, StringResolver.Decode("", 59121));
                        SQLExpressionConstant constant = new SQLExpressionConstant(SQLContext);

                        switch (GetWayNode().Data)
                        {
                            case 0:
                                Get();
                                constant.AddKeyword(StringResolver.Decode("", 59682), false, 2);
                                break;
                            case 1:
                                Get();
                                constant.AddKeyword(StringResolver.Decode("", 60344), false, 2);
                                break;
                            default:
                                throw new Exception(StringResolver.Decode("", 61205));
                        }

                        expression = new SQLExpressionOperatorBinary(SQLContext, expression, sqlOperator, constant);
                        return;
                    }
                    case 1:
                    {
                        // The comparison's right side is either a plain expression or a quantified
                        // subquery handled by ParseCompareWithSubQuery.
                        ParseComparisonOperator(out sqlOperator);

                        switch (GetWayNode().Data)
                        {
                            case 0:
                            {
                                SQLExpressionOperatorBinary binary = new SQLExpressionOperatorBinary(SQLContext, expression, sqlOperator);
                                expression = binary;
                                ParseSortExpression(out binary.RExpression);
                                return;
                            }
                            case 1:
                                ParseCompareWithSubQuery(expression, sqlOperator, out expression);
                                return;
                            default:
                                throw new Exception(StringResolver.Decode("", 61205));
                        }
                    }
                    case 2:
                    {
                        // One token is consumed, then an optional negation token, then one more
                        // token, and the result is an SQLExpressionIsNull. The HaveNot flag is set
                        // through the SQLExpressionIs base type.
                        Get();

                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            haveNot = true;
                        }

                        Get();
                        expression = new SQLExpressionIsNull(SQLContext, expression);
                        ((SQLExpressionIs)expression).HaveNot = haveNot;
                        return;
                    }
                    case 3:
                    {
                        // An optional negation token comes first and then one operator token. The
                        // operator text itself is taken from a resolved string, not from the
                        // token.
                        SQLExpressionLikeTemplate like = new SQLExpressionLikeTemplate(SQLContext, expression);
                        expression = like;

                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            like.HaveNot = true;
                        }

                        Get();
                        like.LikeOperator = StringResolver.Decode("", 61240);
                        ParseSortExpression(out like.Like);

                        // An optional escape clause consumes one token and parses the escape
                        // expression.
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            ParseSortExpression(out like.Escape);
                        }
                        return;
                    }
                    case 4:
                    {
                        // The left operand is passed to the constructor and is also assigned to
                        // LExpression. Min and Max are each preceded by one consumed token.
                        SQLExpressionBetween between = new SQLExpressionBetween(SQLContext, expression);
                        between.LExpression = expression;
                        expression = between;

                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            between.HaveNot = true;
                        }

                        Get();
                        ParseSortExpression(out between.Min);
                        Get();
                        ParseSortExpression(out between.Max);
                        return;
                    }
                    case 5:
                    {
                        // For an IN test, an optional negation token comes first and two tokens
                        // are consumed before the list or subquery. The HaveNot flag is applied
                        // after either branch, and one closing token follows.
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            haveNot = true;
                        }

                        Get();
                        Get();
                        SQLExpressionIn inExpression;

                        switch (GetWayNode().Data)
                        {
                            case 0:
                            {
                                SQLExpressionInSubQuery inSubQuery = new SQLExpressionInSubQuery(SQLContext, expression);
                                inExpression = inSubQuery;
                                ParseSubSelectStatement(out inSubQuery.SubQuery);
                                break;
                            }
                            case 1:
                            {
                                SQLExpressionInSet inSet = new SQLExpressionInSet(SQLContext, expression);
                                inExpression = inSet;
                                ParseSetItems(out inSet.SetItems);
                                break;
                            }
                            default:
                                throw new Exception(StringResolver.Decode("", 61205));
                        }

                        inExpression.HaveNot = haveNot;
                        expression = inExpression;
                        Get();
                        return;
                    }
                    default:
                        throw new Exception(StringResolver.Decode("", 61205));
                }
            }
            case 2:
            {
                // Two tokens are consumed before the subquery and one after it, and the result is
                // an SQLExpressionExists holding the subquery.
                Get();
                Get();
                SQLExpressionExists exists = new SQLExpressionExists(SQLContext);
                expression = exists;
                ParseSubSelectStatement(out exists.SubQuery);
                Get();
                return;
            }
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }

    public void ParseComparisonOperator(out SQLOperator sqlOperator)
    {
        // All nine branch values are handled the same way by consuming one token, and the operator
        // text is read from that consumed token.
        switch (GetWayNode().Data)
        {
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
                Get();
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }

        sqlOperator = new SQLOperator(SQLContext, currentToken.Text2);
    }

    public void ParseCompareWithSubQuery(SQLExpressionItem leftExpression, SQLOperator sqlOperator, out SQLExpressionItem expression)
    {
        SQLCompareWithSet compareType;

        // The quantifier is consumed first; after it one token comes before the subquery and one
        // after it.
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                compareType = SQLCompareWithSet.All;
                break;
            case 1:
                Get();
                compareType = SQLCompareWithSet.Some;
                break;
            case 2:
                Get();
                compareType = SQLCompareWithSet.Any;
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }

        Get();
        // CompareType is set last, through the SQLExpressionCompWithSet base type, after the
        // subquery and its closing token have been parsed.
        SQLExpressionCompWithSubQuery compare = new SQLExpressionCompWithSubQuery(SQLContext, leftExpression, sqlOperator);
        expression = compare;
        ParseSubSelectStatement(out compare.SubQuery);
        Get();
        ((SQLExpressionCompWithSet)expression).CompareType = compareType;
    }

    public void ParseAdditiveExpression(out SQLExpressionItem expression)
    {
        // Operators fold to the left. For a - b + c, the first loop gives Binary(a, -, b) and the
        // second gives Binary(Binary(a, -, b), +, c).
        ParseBinaryExpression(out expression);

        while (GetWayNode().Data == 1)
        {
            // All three accepted branches consume one operator token. Its text, read from
            // currentToken.Text2, becomes the SQLOperator.
            switch (GetWayNode().Data)
            {
                case 0:
                case 1:
                case 2:
                    Get();
                    break;
                default:
                    throw new Exception(StringResolver.Decode("", 61205));
            }

            SQLOperator sqlOperator = new SQLOperator(SQLContext, currentToken.Text2);
            SQLExpressionOperatorBinary binary = new SQLExpressionOperatorBinary(SQLContext, expression, sqlOperator);
            expression = binary;
            ParseBinaryExpression(out binary.RExpression);
        }
    }
}
