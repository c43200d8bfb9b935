/*
 * Builds syntax-tree nodes for the FROM clause, joins, aliases, identifiers and the boolean and
 * arithmetic expression levels of a recursive-descent SQL parser. Each method decides what to
 * parse by switching on GetWayNode().Data, reads tokens with Get() and then uses the text in
 * t.val. The expression methods call one another in a fixed chain, with each level handling
 * operators that bind more tightly than the level above it: ParseAndChain, ParseNotExpression,
 * ParsePredicate, and then ParseBitwise, ParseAdditive, ParseMultiplicative, ParseUnary and
 * ParsePrimaryExpression. Every node gets the shared SQLContext, and every unexpected branch
 * throws a System.Exception built from the same resource message.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class BaseQueryParser : BaseParser
{
    /// <summary>
    /// Parses one FROM item into one of four node kinds: a bracketed group, a derived subquery, a
    /// table-valued function call or a plain object name. Only the subquery, function and object
    /// forms accept a trailing alias; a group never gets one. The result is returned through the
    /// out parameter, and the caller sets JoinKind and JoinOn afterwards.
    /// </summary>
    public void ParseFromSource(out SQLFromSource source)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                // This consumes the opening token that the group form and the subquery form share,
                // before the inner switch chooses between them.
                Get();
                switch (GetWayNode().Data)
                {
                    case 0:
                        {
                            SQLFromGroup group = new SQLFromGroup(SQLContext);
                            source = group;
                            // ParseFromGroupSources fills the group in place, so it must receive
                            // the same instance that was already assigned to source. The Get()
                            // that follows consumes the closing token.
                            ParseFromGroupSources(group);
                            Get();
                            return;
                        }
                    case 1:
                        {
                            SQLFromQuery query = new SQLFromQuery(SQLContext);
                            source = query;
                            ParseSubSelectStatement(out query.SubQuery);
                            // This consumes the token that closes the subquery, so the alias check
                            // that follows looks at what comes after it.
                            Get();
                            if (GetWayNode().Data == 1)
                            {
                                ParseAlias(out source.Alias);
                            }
                            return;
                        }
                    default:
                        throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                }
            case 1:
                {
                    SQLFromFunction function = new SQLFromFunction(SQLContext);
                    source = function;
                    ParseDatabaseObjectName(out function.Name);
                    // The Get() calls on either side of ParseFunctionArguments consume the tokens
                    // around the argument list. Function.Params stays null when the list is empty.
                    Get();
                    ParseFunctionArguments(out function.Params);
                    Get();
                    if (GetWayNode().Data == 1)
                    {
                        ParseAlias(out source.Alias);
                    }
                    return;
                }
            case 2:
                {
                    SQLFromObject databaseObject = new SQLFromObject(SQLContext);
                    source = databaseObject;
                    ParseDatabaseObjectName(out databaseObject.Name);
                    if (GetWayNode().Data == 1)
                    {
                        ParseAlias(out source.Alias);
                    }
                    return;
                }
            default:
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// Parses one entry that follows the first FROM source and records how it attaches to the
    /// sources before it. Branch 0 is a plain list entry with a null JoinKind. Branch 1 consumes
    /// two tokens and marks a cross join. Branch 2 is an explicit join, which also parses an ON
    /// condition into JoinOn.
    /// </summary>
    public void ParseJoinedSource(out SQLFromSource source)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                ParseFromSource(out source);
                // A null JoinKind is how a plain list entry is told apart from any join.
                source.JoinKind = null;
                return;
            case 1:
                Get();
                Get();
                ParseFromSource(out source);
                source.JoinKind = new SQLJoinKindCross(SQLContext);
                return;
            case 2:
                {
                    // The join kind is built before its source is parsed and attached only at the
                    // end. This is because source may still be replaced by a group.
                    SQLJoinKind joinKind = null;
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
                                    {
                                        SQLJoinKindOuter outerKind;
                                        switch (GetWayNode().Data)
                                        {
                                            case 0:
                                                Get();
                                                outerKind = new SQLJoinKindLeft(SQLContext);
                                                break;
                                            case 1:
                                                Get();
                                                outerKind = new SQLJoinKindRight(SQLContext);
                                                break;
                                            case 2:
                                                Get();
                                                outerKind = new SQLJoinKindFull(SQLContext);
                                                break;
                                            default:
                                                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                                        }
                                        joinKind = outerKind;
                                        // The optional token after LEFT, RIGHT or FULL only sets
                                        // the Outer flag; the join kind stays the same.
                                        if (GetWayNode().Data == 1)
                                        {
                                            Get();
                                            outerKind.Outer = true;
                                        }
                                        break;
                                    }
                                default:
                                    throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                            }
                            break;
                        case 1:
                            // This branch consumes no token, so a join with no kind word still
                            // becomes an inner join node.
                            joinKind = new SQLJoinKindInner(SQLContext);
                            break;
                        default:
                            throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                    }
                    // This consumes the token that separates the kind words from the joined
                    // source.
                    Get();
                    ParseFromSource(out source);
                    // When more joined sources follow, they are nested by recursion into a new
                    // group that starts with the source just parsed. The join kind and ON
                    // condition then attach to the group, not to its first member. For example, in
                    // A JOIN B JOIN C ON x ON y, B and C form the group, and y becomes the group's
                    // JoinOn.
                    if (GetWayNode().Data == 1)
                    {
                        SQLFromGroup group = new SQLFromGroup(SQLContext);
                        group.Add(source);
                        source = group;
                        SQLFromSource joined;
                        do
                        {
                            ParseJoinedSource(out joined);
                            group.Add(joined);
                        }
                        while (GetWayNode().Data == 1);
                    }
                    source.JoinKind = joinKind;
                    // This consumes the token that introduces the ON condition. The condition is
                    // parsed at the top OR level, so it can be any boolean expression.
                    Get();
                    ParseOrExpression(out source.JoinOn);
                    return;
                }
            default:
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// Parses an alias that may start with an optional leading token. AsKeyword records whether
    /// that token was present, so the tree keeps both spellings apart.
    /// </summary>
    public void ParseAlias(out SQLAliasObjectAlias alias)
    {
        alias = new SQLAliasObjectAlias(SQLContext);
        if (GetWayNode().Data == 1)
        {
            Get();
            alias.AsKeyword = true;
        }
        ParseIdentifier(out alias.Alias);
    }

    /// <summary>
    /// Returns null, not an empty list, when no argument starts here, so callers must check for
    /// null. Otherwise it parses one or more value expressions, consuming one separator token
    /// between each pair.
    /// </summary>
    public void ParseFunctionArguments(out SQLExpressionList arguments)
    {
        arguments = null;
        if (GetWayNode().Data != 1)
        {
            return;
        }
        SQLExpressionItem argument;
        ParseValueExpression(out argument);
        // The list is created only after the first argument has parsed, so a failure in that first
        // argument leaves arguments null.
        arguments = new SQLExpressionList(SQLContext);
        arguments.Add(argument);
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseValueExpression(out argument);
            arguments.Add(argument);
        }
    }

    /// <summary>
    /// Builds an identifier token in one of four ways. Branches 0 and 3 keep t.val as it was read
    /// and set the quoted flag to false. Branch 3 first lets ParseKeywordAsIdentifier read a
    /// keyword token.
    /// </summary>
    public void ParseIdentifier(out AstTokenIdentifier identifier)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                identifier = new AstTokenIdentifier(SQLContext, t.val, false);
                return;
            case 1:
                Get();
                // Quoted forms strip their delimiters with ExtractQuotedIdentifier and set the
                // quoted flag to true. Branch 1 uses different opening and closing delimiters.
                identifier = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(t.val, ResourceStrings.GetInternedString("", 62689), ResourceStrings.GetInternedString("", 57898)), true);
                return;
            case 2:
                Get();
                // Branch 2 passes the same resource string as both the opening and the closing
                // delimiter.
                identifier = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(t.val, ResourceStrings.GetInternedString("", 61008), ResourceStrings.GetInternedString("", 61008)), true);
                return;
            case 3:
                ParseKeywordAsIdentifier();
                identifier = new AstTokenIdentifier(SQLContext, t.val, false);
                return;
            default:
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// Consumes the next token without checking its kind and stores its raw text, delimiters
    /// included, as a string token.
    /// </summary>
    public void ParseStringToken(out AstTokenString token)
    {
        Get();
        token = new AstTokenString(SQLContext, t.val);
    }

    /// <summary>
    /// Unlike ParseFunctionArguments, this always returns a list with at least one item. Each
    /// further item is preceded by a separator token, which the loop consumes.
    /// </summary>
    public void ParseSetItems(out SQLExpressionList items)
    {
        items = new SQLExpressionList(SQLContext);
        SQLExpressionItem item;
        ParseValueExpression(out item);
        items.Add(item);
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseValueExpression(out item);
            items.Add(item);
        }
    }

    /// <summary>
    /// Flattens a chain of AND operands into a single SQLExpressionAnd instead of nesting binary
    /// nodes. For example, a AND b AND c gives one node with three children. A lone operand is
    /// returned unchanged, with no wrapper.
    /// </summary>
    public void ParseAndChain(out SQLExpressionItem expression)
    {
        SQLExpressionAnd andExpression = null;
        ParseNotExpression(out expression);
        while (GetWayNode().Data == 1)
        {
            Get();
            // The AND node is created lazily when the first operator is seen, and the operand
            // already parsed becomes its first child.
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

    /// <summary>
    /// Handles any number of leading NOT tokens by recursion, so NOT NOT p becomes Not(Not(p)). The
    /// operand is parsed at the predicate level.
    /// </summary>
    public void ParseNotExpression(out SQLExpressionItem expression)
    {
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
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// Parses one boolean predicate. Branch 0 is a bracketed OR expression. Branch 1 starts with an
    /// optional value and is followed by a comparison, an is-null test, LIKE, BETWEEN or IN. Branch
    /// 2 is EXISTS over a subquery. Branch 3 hands off to the full-text search parser.
    /// </summary>
    public void ParsePredicate(out SQLExpressionItem expression)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                ParseOrExpression(out expression);
                Get();
                // Wrapping the inner expression in SQLExpressionBrackets keeps the source
                // parentheses in the tree. The Get() above consumes the closing bracket.
                expression = new SQLExpressionBrackets(SQLContext, expression);
                return;
            case 1:
                {
                    switch (GetWayNode().Data)
                    {
                        case 0:
                            // On this branch no left value is parsed, so the null left operand is
                            // passed on to whichever node the next switch builds.
                            expression = null;
                            break;
                        case 1:
                            ParseValueExpression(out expression);
                            break;
                        default:
                            throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                    }
                    bool hasNot = false;
                    switch (GetWayNode().Data)
                    {
                        case 0:
                            {
                                Get();
                                // This form builds a binary node with a fixed operator from a
                                // resource string. Its right side is a constant holding one of two
                                // keywords, chosen by the token read next.
                                SQLOperator keywordOperator = new SQLOperator(SQLContext, ResourceStrings.GetInternedString("", 63182));
                                SQLExpressionConstant constant = new SQLExpressionConstant(SQLContext);
                                switch (GetWayNode().Data)
                                {
                                    case 0:
                                        Get();
                                        constant.AddKeyword(ResourceStrings.GetInternedString("", 61645));
                                        break;
                                    case 1:
                                        Get();
                                        constant.AddKeyword(ResourceStrings.GetInternedString("", 58449));
                                        break;
                                    default:
                                        throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                                }
                                expression = new SQLExpressionOperatorBinary(SQLContext, expression, keywordOperator, constant);
                                return;
                            }
                        case 1:
                            {
                                SQLOperator comparison;
                                ParseComparisonOperator(out comparison);
                                // The binary node is created with only its left side and operator,
                                // and the right side is then parsed straight into
                                // binary.RExpression. The right side is either a plain value or a
                                // quantified subquery.
                                SQLExpressionOperatorBinary binary = new SQLExpressionOperatorBinary(SQLContext, expression, comparison);
                                expression = binary;
                                switch (GetWayNode().Data)
                                {
                                    case 0:
                                        ParseValueExpression(out binary.RExpression);
                                        return;
                                    case 1:
                                        ParseQuantifiedSubQuery(out binary.RExpression);
                                        return;
                                    default:
                                        throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                                }
                            }
                        case 2:
                            {
                                // This consumes the first keyword of the is-null form, then an
                                // optional token that sets HaveNot, and then the final keyword
                                // with the Get() after the check.
                                Get();
                                if (GetWayNode().Data == 1)
                                {
                                    Get();
                                    hasNot = true;
                                }
                                Get();
                                SQLExpressionIsNull isNull = new SQLExpressionIsNull(SQLContext, expression);
                                expression = isNull;
                                isNull.HaveNot = hasNot;
                                return;
                            }
                        case 3:
                            {
                                SQLExpressionLikeTemplate like = new SQLExpressionLikeTemplate(SQLContext, expression);
                                expression = like;
                                if (GetWayNode().Data == 1)
                                {
                                    Get();
                                    like.HaveNot = true;
                                }
                                Get();
                                // LikeOperator is always set to the same resource string,
                                // whichever token was just consumed. The escape expression is
                                // parsed only when the optional escape token follows; otherwise
                                // Escape is left unset.
                                like.LikeOperator = ResourceStrings.GetInternedString("", 61178);
                                ParseValueExpression(out like.Like);
                                if (GetWayNode().Data == 1)
                                {
                                    Get();
                                    ParseValueExpression(out like.Escape);
                                }
                                return;
                            }
                        case 4:
                            {
                                SQLExpressionBetween between = new SQLExpressionBetween(SQLContext, expression);
                                // The constructor also receives expression. Between the Min and
                                // Max values, a Get() consumes the separator token.
                                between.LExpression = expression;
                                expression = between;
                                if (GetWayNode().Data == 1)
                                {
                                    Get();
                                    between.HaveNot = true;
                                }
                                Get();
                                ParseValueExpression(out between.Min);
                                Get();
                                ParseValueExpression(out between.Max);
                                return;
                            }
                        case 5:
                            {
                                if (GetWayNode().Data == 1)
                                {
                                    Get();
                                    hasNot = true;
                                }
                                // After the optional NOT, these two Get() calls consume the IN
                                // keyword and the opening bracket. The Get() after the switch
                                // consumes the closing bracket, for both the subquery form and the
                                // value-list form.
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
                                        throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                                }
                                // HaveNot is applied after the concrete IN node exists, because
                                // the negation token was read before the form was known.
                                inExpression.HaveNot = hasNot;
                                expression = inExpression;
                                Get();
                                return;
                            }
                        default:
                            throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                    }
                }
            case 2:
                {
                    // These consume the EXISTS keyword and the opening bracket, and the Get()
                    // after the subquery consumes the closing bracket.
                    Get();
                    Get();
                    SQLExpressionExists exists = new SQLExpressionExists(SQLContext);
                    expression = exists;
                    ParseSubSelectStatement(out exists.SubQuery);
                    Get();
                    return;
                }
            case 3:
                ParseFulltextSearch(out expression);
                return;
            default:
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// Accepts any of six operator tokens and copies their text from t.val into the operator node,
    /// so the node keeps the operator exactly as written.
    /// </summary>
    public void ParseComparisonOperator(out SQLOperator comparison)
    {
        switch (GetWayNode().Data)
        {
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
                Get();
                break;
            default:
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
        comparison = new SQLOperator(SQLContext, t.val);
    }

    /// <summary>
    /// Parses the ALL, SOME or ANY quantifier, then a bracketed subquery. Any other token throws an
    /// exception. The resulting node carries no left operand; the caller stores it as the right
    /// side of a comparison.
    /// </summary>
    public void ParseQuantifiedSubQuery(out SQLExpressionItem expression)
    {
        SQLCompareWithSet compareType;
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
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
        Get();
        SQLExpressionCompWithSubQuery comparison = new SQLExpressionCompWithSubQuery(SQLContext);
        expression = comparison;
        ParseSubSelectStatement(out comparison.SubQuery);
        Get();
        // CompareType is set only after the subquery and its closing bracket have parsed. If
        // ParseSubSelectStatement throws, it is never set.
        comparison.CompareType = compareType;
    }

    /// <summary>
    /// Parses a full-text search predicate laid out as function token, opening bracket, column or
    /// one alternative token, separator, search string, and closing bracket. Each of these is
    /// consumed by a Get() or a sub-parser.
    /// </summary>
    public void ParseFulltextSearch(out SQLExpressionItem expression)
    {
        Get();
        // FunctionName comes from a fixed resource keyword rather than from t.val, so every search
        // node has the same function name whatever spelling was in the source.
        AstTokenKeyword functionName = new AstTokenKeyword(SQLContext, ResourceStrings.GetInternedString("", 60841));
        SQLExpressionFulltextSearchItem searchItem = new SQLExpressionFulltextSearchItem(SQLContext);
        expression = searchItem;
        searchItem.FunctionName = functionName;
        Get();
        switch (GetWayNode().Data)
        {
            case 0:
                ParseColumnReference(out searchItem.Column);
                break;
            case 1:
                // On this branch the token is consumed but Column is left unset.
                Get();
                break;
            default:
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
        Get();
        AstTokenString searchText;
        ParseStringToken(out searchText);
        searchItem.What = searchText;
        Get();
    }

    /// <summary>
    /// Reads a dotted name of one to five identifiers. Each GetWayNode check that returns 1 adds
    /// one more leading part, and a Get() after each part consumes the dot that follows it. Every
    /// part is inserted at index 0, so the finished column lists the parts in reverse of the order
    /// written. For a.b.c, the steps are [a], then [b, a], then [c, b, a], which leaves the last
    /// part written at index 0.
    /// </summary>
    public void ParseColumnReference(out SQLObjectColumn column)
    {
        column = new SQLObjectColumn(SQLContext);
        AstTokenIdentifier part;
        if (GetWayNode().Data == 1)
        {
            if (GetWayNode().Data == 1)
            {
                if (GetWayNode().Data == 1)
                {
                    if (GetWayNode().Data == 1)
                    {
                        ParseIdentifier(out part);
                        column.Insert(0, part);
                        Get();
                    }
                    ParseIdentifier(out part);
                    column.Insert(0, part);
                    Get();
                }
                ParseIdentifier(out part);
                column.Insert(0, part);
                Get();
            }
            ParseIdentifier(out part);
            column.Insert(0, part);
            Get();
        }
        ParseIdentifier(out part);
        column.Insert(0, part);
    }

    /// <summary>
    /// Builds a left-associative chain of binary nodes over additive operands, using any of five
    /// operator tokens. For example, a op b op c becomes ((a op b) op c), because each new node
    /// takes the whole expression built so far as its left side.
    /// </summary>
    public void ParseBitwise(out SQLExpressionItem expression)
    {
        ParseAdditive(out expression);
        while (GetWayNode().Data == 1)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                    Get();
                    break;
                default:
                    throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
            }
            SQLOperator binaryOperator = new SQLOperator(SQLContext, t.val);
            SQLExpressionOperatorBinary binary = new SQLExpressionOperatorBinary(SQLContext, expression, binaryOperator);
            expression = binary;
            ParseAdditive(out binary.RExpression);
        }
    }

    /// <summary>
    /// Works the same way as ParseBitwise, one precedence level lower, using two operator tokens.
    /// For example, a - b + c becomes ((a - b) + c).
    /// </summary>
    public void ParseAdditive(out SQLExpressionItem expression)
    {
        ParseMultiplicative(out expression);
        while (GetWayNode().Data == 1)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                case 1:
                    Get();
                    break;
                default:
                    throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
            }
            SQLOperator binaryOperator = new SQLOperator(SQLContext, t.val);
            SQLExpressionOperatorBinary binary = new SQLExpressionOperatorBinary(SQLContext, expression, binaryOperator);
            expression = binary;
            ParseMultiplicative(out binary.RExpression);
        }
    }

    /// <summary>
    /// Works the same way, one level lower again, using three operator tokens over unary operands.
    /// Multiplicative operators therefore bind more tightly than additive and bitwise ones.
    /// </summary>
    public void ParseMultiplicative(out SQLExpressionItem expression)
    {
        ParseUnary(out expression);
        while (GetWayNode().Data == 1)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                case 1:
                case 2:
                    Get();
                    break;
                default:
                    throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
            }
            SQLOperator binaryOperator = new SQLOperator(SQLContext, t.val);
            SQLExpressionOperatorBinary binary = new SQLExpressionOperatorBinary(SQLContext, expression, binaryOperator);
            expression = binary;
            ParseUnary(out binary.RExpression);
        }
    }

    /// <summary>
    /// Handles any number of prefix operators, from three possible tokens, by recursion, so - - x
    /// becomes Prefix(Prefix(x)). Anything that is not an operator is passed to
    /// ParsePrimaryExpression.
    /// </summary>
    public void ParseUnary(out SQLExpressionItem expression)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                {
                    switch (GetWayNode().Data)
                    {
                        case 0:
                        case 1:
                        case 2:
                            Get();
                            break;
                        default:
                            throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                    }
                    // The prefix node takes its operator text from t.val, and its operand is
                    // parsed afterwards straight into prefix.LExpression.
                    SQLExpressionOperatorPrefix prefix = new SQLExpressionOperatorPrefix(SQLContext, t.val);
                    expression = prefix;
                    ParseUnary(out prefix.LExpression);
                    return;
                }
            case 1:
                ParsePrimaryExpression(out expression);
                return;
            default:
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }
}
}
