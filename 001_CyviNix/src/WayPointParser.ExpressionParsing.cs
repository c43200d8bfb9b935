/*
 * Builds a SQL syntax tree by recursive descent over a token stream. Each method asks
 * GetWayNode().Data which branch to take, consumes tokens with Get(), reads the consumed token's
 * text from currentToken.Text2, and attaches new nodes that all share SQLContext. Conditions and
 * values flow down a precedence chain: ParseAndExpression, ParseNotExpression, ParsePredicate,
 * ParseAdditiveExpression, ParseMultiplicativeExpression, ParseUnaryExpression and
 * ParsePrimaryExpression, which re-enters ParseExpression2 for bracketed and argument expressions.
 * FROM-style sources are built by ParseFromGroup, ParseFromSource4 and ParseJoinedSource, which
 * call one another recursively for nested groups and join chains. Every switch rejects an
 * unexpected branch value by throwing the same resolved message.
 */
using System;
using CyviNix.SyveVio;

internal partial class WayPointParser : BaseParser
{
    /// <summary>
    /// Reads a dotted name of up to four identifiers. Each nested check that returns 1 adds one
    /// more leading part, and Get() consumes the token between parts. Because every part is
    /// inserted at index 0, the list ends up in the reverse of parse order: identifiers read as x,
    /// y, z are stored as z, y, x.
    /// </summary>
    public void ParseDatabaseObject(out SQLDatabaseObject databaseObject)
    {
        databaseObject = new SQLDatabaseObject(SQLContext);
        AstTokenIdentifier astTokenIdentifier;
        if (GetWayNode().Data == 1)
        {
            if (GetWayNode().Data == 1)
            {
                if (GetWayNode().Data == 1)
                {
                    ParseIdentifier4(out astTokenIdentifier);
                    databaseObject.Insert(0, astTokenIdentifier);
                    Get();
                }
                ParseIdentifier4(out astTokenIdentifier);
                databaseObject.Insert(0, astTokenIdentifier);
                Get();
            }
            ParseIdentifier4(out astTokenIdentifier);
            databaseObject.Insert(0, astTokenIdentifier);
            Get();
        }
        // The final identifier is always present and is not followed by a Get(), so a one-part
        // name consumes exactly one identifier.
        ParseIdentifier4(out astTokenIdentifier);
        databaseObject.Insert(0, astTokenIdentifier);
    }

    /// <summary>
    /// Fills the caller's expression in place rather than returning a new node. The alias is either
    /// an identifier (branch 0) or a string literal (branch 1), and both are stored in the same
    /// Alias member.
    /// </summary>
    public void ParseAliasExpression(SQLAliasExpression expression)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                {
                    AstTokenIdentifier astTokenIdentifier;
                    ParseIdentifier4(out astTokenIdentifier);
                    expression.Alias = astTokenIdentifier;
                    break;
                }
            case 1:
                {
                    AstTokenString astTokenString;
                    ParseStringToken(out astTokenString);
                    expression.Alias = astTokenString;
                    break;
                }
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }

    /// <summary>
    /// Reads one source and then keeps appending joined sources while the branch check returns 1. A
    /// group therefore holds at least one element.
    /// </summary>
    public void ParseFromGroup(SQLFromGroup group)
    {
        SQLFromSource fromSource;
        ParseFromSource4(out fromSource);
        group.Add(fromSource);
        while (GetWayNode().Data == 1)
        {
            ParseJoinedSource(out fromSource);
            group.Add(fromSource);
        }
    }

    /// <summary>
    /// Produces one of three source kinds. Branch 0 consumes an opening token and then reads either
    /// a nested group or a subquery. Branch 1 reads a function call. Branch 2 reads a plain object
    /// reference.
    /// </summary>
    public void ParseFromSource4(out SQLFromSource fromSource)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                switch (GetWayNode().Data)
                {
                    case 0:
                        fromSource = new SQLFromGroup(SQLContext);
                        // A nested group takes no alias. Only the subquery form below requires one
                        // after its closing token.
                        ParseFromGroup((SQLFromGroup)fromSource);
                        Get();
                        break;
                    case 1:
                        fromSource = new SQLFromQuery(SQLContext);
                        ParseSubSelectStatement(out ((SQLFromQuery)fromSource).SubQuery);
                        Get();
                        ParseAlias(out fromSource.Alias);
                        break;
                    default:
                        throw new Exception(StringResolver.Decode("", 61205));
                }
                break;
            // The Get() calls around ParseFunctionArguments consume the tokens that bracket the
            // argument list. The argument list itself may be empty.
            case 1:
                fromSource = new SQLFromFunction(SQLContext);
                ParseDatabaseObject(out ((SQLFromFunction)fromSource).Name);
                Get();
                ParseFunctionArguments(out ((SQLFromFunction)fromSource).Params);
                Get();
                break;
            case 2:
                fromSource = new SQLFromObject(SQLContext);
                ParseDatabaseObject(out ((SQLFromObject)fromSource).FromObj);
                // An alias on a plain object is optional and is parsed only when the branch check
                // returns 1.
                if (GetWayNode().Data == 1)
                {
                    ParseAlias(out fromSource.Alias);
                }
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }

    /// <summary>
    /// Branches 0 and 1 return early, so they never reach the trailing JoinOn parse at the end of
    /// the method. Branch 0 sets JoinKind to null and branch 1 sets a cross join. Only branch 2
    /// builds a typed join and then reads an ON condition.
    /// </summary>
    public void ParseJoinedSource(out SQLFromSource fromSource)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                ParseFromSource4(out fromSource);
                fromSource.JoinKind = null;
                return;
            case 1:
                // Two tokens are consumed before the source in the cross-join branch, against one
                // in branch 0.
                Get();
                Get();
                ParseFromSource4(out fromSource);
                fromSource.JoinKind = new SQLJoinKindCross(SQLContext);
                return;
            case 2:
                SQLJoinKind joinKind = null;
                switch (GetWayNode().Data)
                {
                    case 0:
                        // Branch 0 reads an explicit join type. Branch 1 at the outer level
                        // assumes an inner join without consuming any token for it.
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
                                    default:
                                        throw new Exception(StringResolver.Decode("", 61205));
                                }
                                // The optional extra token marks the join as outer. The cast
                                // assumes joinKind is an outer-capable kind, which holds only when
                                // the Left or Right case above was taken.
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
                // This Get() consumes one more token after the join kind, whichever way the kind
                // was chosen, before the joined source is read.
                Get();
                ParseFromSource4(out fromSource);
                // When more joins follow straight after the joined source, they are collected
                // together with it into one new group. That whole group, not the first source,
                // then receives joinKind and the ON condition. Nested calls each consume their own
                // ON condition.
                if (GetWayNode().Data == 1)
                {
                    SQLFromGroup fromGroup = new SQLFromGroup(SQLContext);
                    fromGroup.Add(fromSource);
                    fromSource = fromGroup;
                    do
                    {
                        SQLFromSource joinedSource;
                        ParseJoinedSource(out joinedSource);
                        fromGroup.Add(joinedSource);
                    }
                    while (GetWayNode().Data == 1);
                }
                fromSource.JoinKind = joinKind;
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
        // Reached only from branch 2. It consumes the token before the condition and stores the
        // parsed condition on whichever source, single or grouped, ended up in fromSource.
        Get();
        ParseWhereCondition(out fromSource.JoinOn);
    }

    /// <summary>
    /// Always returns a non-null alias object. AsKeyword records whether the optional leading token
    /// was present, and the identifier itself is always required.
    /// </summary>
    public void ParseAlias(out SQLAliasObjectAlias aliasObjectAlias)
    {
        aliasObjectAlias = new SQLAliasObjectAlias(SQLContext);
        if (GetWayNode().Data == 1)
        {
            Get();
            aliasObjectAlias.AsKeyword = true;
        }
        ParseIdentifier4(out aliasObjectAlias.Alias);
    }

    /// <summary>
    /// Returns an empty list when the first branch check is not 1. Otherwise it reads one
    /// expression and then more, each preceded by a Get() that consumes a separator.
    /// </summary>
    public void ParseFunctionArguments(out SQLExpressionList expressionList)
    {
        expressionList = new SQLExpressionList(SQLContext);
        if (GetWayNode().Data == 1)
        {
            SQLExpressionItem expr;
            ParseExpression2(out expr);
            expressionList.Add(expr);
            while (GetWayNode().Data == 1)
            {
                Get();
                ParseExpression2(out expr);
                expressionList.Add(expr);
            }
        }
    }

    /// <summary>
    /// Branch 0 takes the token text as is, with the quoted flag false. Branch 1 strips the
    /// delimiters with ExtractQuotedIdentifier, passing two resolved delimiter strings, and marks
    /// the identifier as quoted. Branch 2 advances with SkipOperatorToken instead of Get() and uses
    /// that token's text unquoted.
    /// </summary>
    public void ParseIdentifier4(out AstTokenIdentifier astTokenIdentifier)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                astTokenIdentifier = new AstTokenIdentifier(SQLContext, currentToken.Text2, false);
                break;
            case 1:
                Get();
                astTokenIdentifier = new AstTokenIdentifier(SQLContext,
                    Helpers.ExtractQuotedIdentifier(currentToken.Text2, StringResolver.Decode("", 63255), StringResolver.Decode("", 61104)), true);
                break;
            case 2:
                SkipOperatorToken();
                astTokenIdentifier = new AstTokenIdentifier(SQLContext, currentToken.Text2, false);
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }

    /// <summary>
    /// No branch check is made here. The next token is consumed unconditionally and its raw text
    /// becomes the string node.
    /// </summary>
    public void ParseStringToken(out AstTokenString stringToken)
    {
        Get();
        stringToken = new AstTokenString(SQLContext, currentToken.Text2);
    }

    /// <summary>
    /// Unlike ParseFunctionArguments, this requires at least one expression before any
    /// separator-led repeats.
    /// </summary>
    public void ParseInSetItems(out SQLExpressionList expressionList)
    {
        expressionList = new SQLExpressionList(SQLContext);
        SQLExpressionItem expr;
        ParseExpression2(out expr);
        expressionList.Add(expr);
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseExpression2(out expr);
            expressionList.Add(expr);
        }
    }

    /// <summary>
    /// Flattens a run of conjunctions into a single n-ary node instead of a nested binary tree. For
    /// three operands, one SQLExpressionAnd is built holding all three. With one operand no And
    /// node is created and the operand is returned unchanged.
    /// </summary>
    public void ParseAndExpression(out SQLExpressionItem expression)
    {
        SQLExpressionAnd andDyn = null;
        ParseNotExpression(out expression);
        while (GetWayNode().Data == 1)
        {
            Get();
            if (andDyn == null)
            {
                // The And node is created lazily, on the first connective, so the already parsed
                // left operand can be added as its first item.
                andDyn = new SQLExpressionAnd(SQLContext);
                andDyn.Add(expression);
            }
            ParseNotExpression(out expression);
            andDyn.Add(expression);
        }
        if (andDyn != null)
            expression = andDyn;
    }

    /// <summary>
    /// Recursion lets repeated negations nest. Two leading negation tokens produce a Not node
    /// wrapping another Not node around the predicate.
    /// </summary>
    public void ParseNotExpression(out SQLExpressionItem expression)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                ParseNotExpression(out expression);
                expression = new SQLExpressionNot(SQLContext, expression);
                break;
            case 1:
                ParsePredicate(out expression);
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }

    public void ParsePredicate(out SQLExpressionItem expression)
    {
        switch (GetWayNode().Data)
        {
            // Branch 0 has no left operand, so the suffix is built with a null left side.
            case 0:
                expression = null;
                ParsePredicateSuffix(ref expression);
                break;
            case 1:
                ParseAdditiveExpression(out expression);
                // A plain value without a suffix is returned as is. A comparison, IS, LIKE,
                // BETWEEN or IN suffix is only attempted when the branch check returns 1.
                if (GetWayNode().Data == 1)
                {
                    ParsePredicateSuffix(ref expression);
                }
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }

    /// <summary>
    /// Wraps the left-hand expression passed by ref in a new node and replaces the caller's
    /// reference with it. Every branch therefore leaves expression pointing at the outer suffix
    /// node.
    /// </summary>
    public void ParsePredicateSuffix(ref SQLExpressionItem expression)
    {
        bool havenot = false;
        switch (GetWayNode().Data)
        {
            case 0:
                {
                    SQLOperator op;
                    ParseComparisonOperator(out op);
                    SQLExpressionItem item;
                    // The right side is read with ParsePredicate, not ParseAdditiveExpression, so
                    // chained comparisons nest to the right: for operands a, b and c the result is
                    // a op (b op c).
                    ParsePredicate(out item);
                    expression = new SQLExpressionOperatorBinary(SQLContext, expression, op, item);
                    break;
                }
            // The node is created before the optional negation token is read, and HaveNot is set
            // on it afterwards. The Get() after that consumes the token that closes the test.
            case 1:
                Get();
                expression = new SQLExpressionIsNull(SQLContext, expression);
                if (GetWayNode().Data == 1)
                {
                    Get();
                    ((SQLExpressionIs)expression).HaveNot = true;
                }
                Get();
                break;
            case 2:
                // The template replaces expression before any tokens are read, so the left operand
                // is already attached if a later step throws. The operator text is a fixed
                // resolved string, not the consumed token's text.
                SQLExpressionLikeTemplate likeTemplate = new SQLExpressionLikeTemplate(SQLContext);
                likeTemplate.LExpression = expression;
                expression = likeTemplate;
                if (GetWayNode().Data == 1)
                {
                    Get();
                    likeTemplate.HaveNot = true;
                }
                Get();
                likeTemplate.LikeOperator = StringResolver.Decode("", 61240);
                ParseAdditiveExpression(out likeTemplate.Like);
                // An escape expression is optional and is read with the same additive rule as the
                // pattern.
                if (GetWayNode().Data == 1)
                {
                    Get();
                    ParseAdditiveExpression(out likeTemplate.Escape);
                }
                break;
            case 3:
                SQLExpressionBetween between = new SQLExpressionBetween(SQLContext);
                between.LExpression = expression;
                expression = between;
                if (GetWayNode().Data == 1)
                {
                    Get();
                    between.HaveNot = true;
                }
                // One Get() precedes the lower bound and another separates it from the upper
                // bound. Both bounds are additive expressions, so a bound cannot itself be a
                // comparison.
                Get();
                ParseAdditiveExpression(out between.Min);
                Get();
                ParseAdditiveExpression(out between.Max);
                break;
            // The negation flag is held in a local, because the IN node does not exist yet, and is
            // copied onto the node once either form has been built.
            case 4:
                if (GetWayNode().Data == 1)
                {
                    Get();
                    havenot = true;
                }
                // Two tokens are consumed before choosing between a subquery and a value list, and
                // the final Get() consumes the closing token.
                Get();
                Get();
                SQLExpressionIn expressionIn;
                switch (GetWayNode().Data)
                {
                    case 0:
                        {
                            expressionIn = new SQLExpressionInSubQuery(SQLContext, expression);
                            expression = expressionIn;
                            ParseSubSelectStatement(out ((SQLExpressionInSubQuery)expressionIn).SubQuery);
                            break;
                        }
                    case 1:
                        {
                            expressionIn = new SQLExpressionInSet(SQLContext, expression);
                            expression = expressionIn;
                            ParseInSetItems(out ((SQLExpressionInSet)expressionIn).SetItems);
                            break;
                        }
                    default:
                        throw new Exception(StringResolver.Decode("", 61205));
                }
                expressionIn.HaveNot = havenot;
                Get();
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }

    /// <summary>
    /// All six branches consume one token in the same way. The switch only checks that one of six
    /// operators is present, and the operator node always takes the consumed token's text.
    /// </summary>
    public void ParseComparisonOperator(out SQLOperator sqlOperator)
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
            case 3:
                Get();
                break;
            case 4:
                Get();
                break;
            case 5:
                Get();
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
        sqlOperator = new SQLOperator(SQLContext, currentToken.Text2);
    }

    /// <summary>
    /// Builds a left-associative tree. For a - b - c, the first loop pass produces (a - b) and the
    /// second wraps it as ((a - b) - c). Each of the three allowed operators is consumed the same
    /// way, and its text becomes the operator node.
    /// </summary>
    public void ParseAdditiveExpression(out SQLExpressionItem expression)
    {
        ParseMultiplicativeExpression(out expression);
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
                    throw new Exception(StringResolver.Decode("", 61205));
            }
            SQLOperator op = new SQLOperator(SQLContext, currentToken.Text2);
            SQLExpressionItem right;
            ParseMultiplicativeExpression(out right);
            expression = new SQLExpressionOperatorBinary(SQLContext, expression, op, right);
        }
    }

    /// <summary>
    /// Same left-associative loop as the additive level, but with five allowed operators and unary
    /// expressions as operands. This makes these operators bind tighter than the additive ones.
    /// </summary>
    public void ParseMultiplicativeExpression(out SQLExpressionItem expression)
    {
        ParseUnaryExpression(out expression);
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
                case 3:
                    Get();
                    break;
                case 4:
                    Get();
                    break;
                default:
                    throw new Exception(StringResolver.Decode("", 61205));
            }
            SQLOperator op = new SQLOperator(SQLContext, currentToken.Text2);
            SQLExpressionItem right;
            ParseUnaryExpression(out right);
            expression = new SQLExpressionOperatorBinary(SQLContext, expression, op, right);
        }
    }

    /// <summary>
    /// A prefix operator node takes the consumed token's text, and its operand is parsed
    /// recursively. So two prefix tokens nest as two prefix nodes around the primary expression.
    /// </summary>
    public void ParseUnaryExpression(out SQLExpressionItem expression)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                switch (GetWayNode().Data)
                {
                    case 0:
                        Get();
                        break;
                    case 1:
                        Get();
                        break;
                    default:
                        throw new Exception(StringResolver.Decode("", 61205));
                }
                expression = new SQLExpressionOperatorPrefix(SQLContext, currentToken.Text2);
                ParseUnaryExpression(out ((SQLExpressionExpressionItem)expression).LExpression);
                break;
            case 1:
                ParsePrimaryExpression(out expression);
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }

    /// <summary>
    /// Dispatches on nine primary forms: a bracketed expression, a constant, a column, an aggregate
    /// or function, a subquery, an existence test and three parameter kinds.
    /// </summary>
    public void ParsePrimaryExpression(out SQLExpressionItem expression)
    {
        switch (GetWayNode().Data)
        {
            // Brackets are kept as an explicit node around the inner full expression rather than
            // dropped after parsing.
            case 0:
                Get();
                ParseExpression2(out expression);
                Get();
                expression = new SQLExpressionBrackets(SQLContext, expression);
                break;
            case 1:
                ParseConstant(out expression);
                break;
            case 2:
                expression = new SQLExpressionColumn(SQLContext);
                ParseColumnName(out ((SQLExpressionColumn)expression).Column);
                break;
            case 3:
                ParseAggregateOrFunction(out expression);
                break;
            case 4:
                expression = new SQLExpressionSelect(SQLContext);
                Get();
                ParseSubSelectStatement(out ((SQLExpressionSelect)expression).SubQuery);
                Get();
                break;
            case 5:
                // Two tokens are consumed before the subquery here, against one in branch 4, and
                // each branch consumes one closing token afterwards.
                Get();
                Get();
                expression = new SQLExpressionExists(SQLContext);
                ParseSubSelectStatement(out ((SQLExpressionExists)expression).SubQuery);
                Get();
                break;
            // The three parameter branches differ only in the resolved symbol string. In each, the
            // name is the token text after its first character and is set only when the text is
            // longer than one character, so a token of length 4 yields a 3-character name. A
            // single-character token leaves Name unset.
            case 6:
                Get();
                expression = new SQLExpressionParameter(SQLContext);
                ((SQLExpressionParameter)expression).Symbol = new AstTokenSymbol(SQLContext, StringResolver.Decode("", 58291));
                if (currentToken.Text2.Length > 1)
                {
                    ((SQLExpressionParameter)expression).Name = new AstToken(SQLContext, currentToken.Text2.Substring(1));
                }
                break;
            // Same steps as branch 6, with a different resolved symbol.
            case 7:
                Get();
                expression = new SQLExpressionParameter(SQLContext);
                ((SQLExpressionParameter)expression).Symbol = new AstTokenSymbol(SQLContext, StringResolver.Decode("", 63556));
                if (currentToken.Text2.Length > 1)
                {
                    ((SQLExpressionParameter)expression).Name = new AstToken(SQLContext, currentToken.Text2.Substring(1));
                }
                break;
            // Same steps as branch 6, with a third resolved symbol.
            case 8:
                Get();
                expression = new SQLExpressionParameter(SQLContext);
                ((SQLExpressionParameter)expression).Symbol = new AstTokenSymbol(SQLContext, StringResolver.Decode("", 62505));
                if (currentToken.Text2.Length > 1)
                {
                    ((SQLExpressionParameter)expression).Name = new AstToken(SQLContext, currentToken.Text2.Substring(1));
                }
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }
}
