/*
 * Recursive-descent parsing routines that turn SQL expression tokens into SQLExpressionItem trees,
 * each handing its result back through an out parameter. Precedence comes from the call chain:
 * ParseCaseExpression calls ParseBitwiseExpression, which calls ParseMultiplicativeExpression,
 * then ParseUnaryExpression, ParsePostfixExpression and ParsePrimaryExpression. The binary levels
 * fold their operators from left to right. Each branch is chosen by the value of
 * GetWayNode().Data, Get() advances past a token, and t.val supplies the text of the token just
 * consumed. A branch value with no matching case throws a System.Exception whose message comes
 * from ResourceStrings, and every node is built with the shared SQLContext.
 */
namespace CyviNix.SyveVio
{
internal partial class QueryGrammarParser3 : CyviNix.SyveVio.BaseParser
{
    /// <summary>
    /// Reads a set quantifier, then a subquery or an expression list, and stores the quantifier
    /// only after the operand node exists; the final cast to SQLExpressionCompWithSet succeeds only
    /// if both operand node types derive from it.
    /// </summary>
    public void ParseComparisonWithSet(out CyviNix.SyveVio.SQLExpressionItem expression)
    {
        // Held in a local because the node that stores it is created only after the quantifier
        // token has been consumed.
        CyviNix.SyveVio.SQLCompareWithSet compareType = default;
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                compareType = CyviNix.SyveVio.SQLCompareWithSet.All;
                break;
            case 1:
                Get();
                compareType = CyviNix.SyveVio.SQLCompareWithSet.Some;
                break;
            case 2:
                Get();
                compareType = CyviNix.SyveVio.SQLCompareWithSet.Any;
                break;
            default:
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }

        // Consumes the token between the quantifier and the operand before the operand kind is
        // chosen.
        Get();
        switch (GetWayNode().Data)
        {
            case 0:
                expression = new CyviNix.SyveVio.SQLExpressionCompWithSubQuery(SQLContext);
                // The node is created first so that the subquery can be written straight into its
                // SubQuery field through the out argument.
                ParseSubSelectStatement(out ((CyviNix.SyveVio.SQLExpressionCompWithSubQuery)expression).SubQuery);
                break;
            case 1:
                expression = new CyviNix.SyveVio.SQLExpressionCompWithSetSetOfExpressions(SQLContext);
                ParseExpressionList2(out ((CyviNix.SyveVio.SQLExpressionCompWithSetSetOfExpressions)expression).Items);
                break;
            default:
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }

        // Consumes the token that closes the operand before the quantifier is attached.
        Get();
        ((CyviNix.SyveVio.SQLExpressionCompWithSet)expression).CompareType = compareType;
    }

    /// <summary>
    /// Returns null rather than an empty list when the first check fails, so callers such as
    /// ParseFunctionOrAggregate can receive null parameters.
    /// </summary>
    public void ParseExpressionList(out CyviNix.SyveVio.SQLExpressionList list)
    {
        list = null;
        if (GetWayNode().Data != 1)
            return;

        list = new CyviNix.SyveVio.SQLExpressionList(SQLContext);
        // An item may be preceded by an identifier. When there is one, the identifier and the item
        // are wrapped together in an SQLExpressionNodeList as name, spaced symbol and item;
        // otherwise the bare item is added.
        CyviNix.SyveVio.AstTokenIdentifier name = null;
        if (GetWayNode().Data == 1)
        {
            ParseIdentifier(out name);
            Get();
        }

        ParseExpressionItem(out CyviNix.SyveVio.SQLExpressionItem item);
        if (name != null)
        {
            CyviNix.SyveVio.SQLExpressionNodeList nodeList = new CyviNix.SyveVio.SQLExpressionNodeList(SQLContext);
            CyviNix.SyveVio.AstNodeWithList items = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
            nodeList.Items = items;
            items.Add(name);
            items.Space().Symbol(ResourceStrings.GetInternedString("", 60508)).Space().Add(item);
            list.Add(nodeList);
        }
        else
            list.Add(item);

        // Each further pass consumes a separator token and repeats the same optional-name logic
        // for the next item.
        while (GetWayNode().Data == 1)
        {
            Get();
            // Reset on each pass so that a name read for the previous item is not attached to this
            // one.
            name = null;
            if (GetWayNode().Data == 1)
            {
                ParseIdentifier(out name);
                Get();
            }

            ParseExpressionItem(out item);
            if (name != null)
            {
                CyviNix.SyveVio.SQLExpressionNodeList nodeList = new CyviNix.SyveVio.SQLExpressionNodeList(SQLContext);
                CyviNix.SyveVio.AstNodeWithList items = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
                nodeList.Items = items;
                items.Add(name);
                items.Space().Symbol(ResourceStrings.GetInternedString("", 60508)).Space().Add(item);
                list.Add(nodeList);
            }
            else
                list.Add(item);
        }
    }

    /// <summary>
    /// Parses a bitwise expression and, when a trailing clause follows, wraps it in an
    /// SQLExpressionNodeList whose first element is that expression, followed by the clause's
    /// keywords.
    /// </summary>
    public void ParseCaseExpression(out CyviNix.SyveVio.SQLExpressionItem expression)
    {
        ParseBitwiseExpression(out expression);
        if (GetWayNode().Data != 1)
            return;

        CyviNix.SyveVio.SQLExpressionNodeList nodeList = new CyviNix.SyveVio.SQLExpressionNodeList(SQLContext);
        CyviNix.SyveVio.AstNodeWithList items = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
        nodeList.Items = items;
        items.Add(expression);
        // expression is replaced by the wrapper only after the original has been added, so the
        // caller receives the wrapper and the parsed operand survives as its first item.
        expression = nodeList;

        Get();
        items.Space().Keyword(ResourceStrings.GetInternedString("", 58980));
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                items.Space().Keyword(ResourceStrings.GetInternedString("", 61801));
                break;
            // This branch consumes two tokens and emits two keywords, then makes a third choice:
            // one of two more keywords, or a string token from ParseStringToken that is added as
            // it is.
            case 1:
                Get();
                Get();
                items.Space().Keyword(ResourceStrings.GetInternedString("", 59705)).Space().Keyword(ResourceStrings.GetInternedString("", 58802));
                switch (GetWayNode().Data)
                {
                    case 0:
                        Get();
                        items.Space().Keyword(ResourceStrings.GetInternedString("", 59479));
                        break;
                    case 1:
                        Get();
                        items.Space().Keyword(ResourceStrings.GetInternedString("", 62942));
                        break;
                    case 2:
                        ParseStringToken(out CyviNix.SyveVio.AstTokenString text);
                        items.Space().Add(text);
                        break;
                    default:
                        throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                }

                break;
            default:
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// Left-associative fold: each operator wraps the expression built so far as the left side of a
    /// new SQLExpressionOperatorBinary, and the next operand is parsed directly into its
    /// RExpression. For example, a op b op c becomes ((a op b) op c).
    /// </summary>
    public void ParseBitwiseExpression(out CyviNix.SyveVio.SQLExpressionItem expression)
    {
        ParseMultiplicativeExpression(out expression);
        while (GetWayNode().Data == 1)
        {
            CyviNix.SyveVio.SQLOperator op;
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
                    throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
            }

            // The operator text is whichever token the switch just consumed, read from t.val, so
            // all accepted operators share this one construction.
            op = new CyviNix.SyveVio.SQLOperator(SQLContext, t.val);
            expression = new CyviNix.SyveVio.SQLExpressionOperatorBinary(SQLContext, expression, op);
            ParseMultiplicativeExpression(out ((CyviNix.SyveVio.SQLExpressionOperatorBinary)expression).RExpression);
        }
    }

    /// <summary>
    /// Accepts either of two token kinds and keeps the consumed text unchanged in an
    /// AstTokenString.
    /// </summary>
    public void ParseStringToken(out CyviNix.SyveVio.AstTokenString token)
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

        token = new CyviNix.SyveVio.AstTokenString(SQLContext, t.val);
    }

    /// <summary>
    /// Applies the same left fold as ParseBitwiseExpression one level lower, with two operator
    /// choices and ParseUnaryExpression for each operand, so these operators bind tighter than the
    /// bitwise ones.
    /// </summary>
    public void ParseMultiplicativeExpression(out CyviNix.SyveVio.SQLExpressionItem expression)
    {
        ParseUnaryExpression(out expression);
        while (GetWayNode().Data == 1)
        {
            CyviNix.SyveVio.SQLOperator op;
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

            op = new CyviNix.SyveVio.SQLOperator(SQLContext, t.val);
            expression = new CyviNix.SyveVio.SQLExpressionOperatorBinary(SQLContext, expression, op);
            ParseUnaryExpression(out ((CyviNix.SyveVio.SQLExpressionOperatorBinary)expression).RExpression);
        }
    }

    /// <summary>
    /// A prefix operator is stored with its text, and its operand is parsed recursively into
    /// LExpression, so stacked prefixes nest; two prefixes before x give Prefix(Prefix(x)).
    /// Otherwise control passes to ParsePostfixExpression.
    /// </summary>
    public void ParseUnaryExpression(out CyviNix.SyveVio.SQLExpressionItem expression)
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
                        throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                }

                expression = new CyviNix.SyveVio.SQLExpressionOperatorPrefix(SQLContext, t.val);
                // The cast is to SQLExpressionExpressionItem, where LExpression lives, and it
                // succeeds only because SQLExpressionOperatorPrefix derives from that type.
                ParseUnaryExpression(out ((CyviNix.SyveVio.SQLExpressionExpressionItem)expression).LExpression);
                break;
            case 1:
                ParsePostfixExpression(out expression);
                break;
            default:
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// After a primary expression, repeatedly consumes a token and parses a call. When the left
    /// side is a column reference and the call is a plain function, the column's parts are prefixed
    /// onto the function name and the column node is disposed, giving one SQLExpressionFunction.
    /// Any other pair is wrapped in an SQLExpressionMethodCall that holds the left expression and
    /// the call.
    /// </summary>
    public void ParsePostfixExpression(out CyviNix.SyveVio.SQLExpressionItem expression)
    {
        ParsePrimaryExpression(out expression);
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseFunctionOrAggregate(out CyviNix.SyveVio.SQLExpressionItem call);
            CyviNix.SyveVio.SQLExpressionColumn column = expression as CyviNix.SyveVio.SQLExpressionColumn;
            if (column != null && call is CyviNix.SyveVio.SQLExpressionFunction)
            {
                CyviNix.SyveVio.SQLExpressionFunction function = (CyviNix.SyveVio.SQLExpressionFunction)call;
                function.Name.AddPrefix(((CyviNix.SyveVio.SQLExpressionColumn)expression).Column);
                // The column node is disposed only after its Column has been passed to AddPrefix;
                // from here on expression refers to the function.
                expression.Dispose();
                expression = function;
                // If the first name part is already an identifier nothing more is done; otherwise
                // an AstTokenIdentifier is built from that part's Token, the last name is removed
                // and the new identifier is added as a name.
                if (function.Name[0] is CyviNix.SyveVio.AstTokenIdentifier)
                    continue;
                CyviNix.SyveVio.AstTokenIdentifier identifier = new CyviNix.SyveVio.AstTokenIdentifier(SQLContext, function.Name[0].Token);
                function.Name.RemoveLastName();
                function.Name.AddName(identifier);
            }
            else
            {
                expression = new CyviNix.SyveVio.SQLExpressionMethodCall(SQLContext, expression);
                ((CyviNix.SyveVio.SQLExpressionMethodCall)expression).MethodCall = call;
            }
        }
    }

    /// <summary>
    /// Dispatches on GetWayNode().Data to one of 27 operand forms. Most forms are delegated to
    /// dedicated parse methods, while bracketed groups, subselects, parameters and two
    /// builtin-prefixed forms are built inline.
    /// </summary>
    public void ParsePrimaryExpression(out CyviNix.SyveVio.SQLExpressionItem expression)
    {
        CyviNix.SyveVio.SQLExpressionItem operand;
        CyviNix.SyveVio.AstNodeWithList items;
        switch (GetWayNode().Data)
        {
            case 0:
                // Case 0 consumes a token and parses a first expression, then chooses between a
                // list of further expressions and a typed range form.
                System.Collections.Generic.IList<CyviNix.SyveVio.SQLExpressionItem> others = new System.Collections.Generic.List<CyviNix.SyveVio.SQLExpressionItem>();
                Get();
                ParseExpressionItem(out CyviNix.SyveVio.SQLExpressionItem first);
                switch (GetWayNode().Data)
                {
                    case 0:
                        while (GetWayNode().Data == 1)
                        {
                            Get();
                            ParseExpressionItem(out operand);
                            others.Add(operand);
                        }

                        // Consumes the closing token. A single expression becomes
                        // SQLExpressionBrackets, while two or more become an
                        // SQLExpressionExpressionList with first followed by the others in source
                        // order; three items give a list of three.
                        Get();
                        if (others.Count == 0)
                            expression = new CyviNix.SyveVio.SQLExpressionBrackets(SQLContext, first);
                        else
                        {
                            expression = new CyviNix.SyveVio.SQLExpressionExpressionList(SQLContext);
                            CyviNix.SyveVio.SQLExpressionList list = new CyviNix.SyveVio.SQLExpressionList(SQLContext);
                            ((CyviNix.SyveVio.SQLExpressionExpressionList)expression).Items = list;
                            list.Add(first);
                            foreach (CyviNix.SyveVio.SQLExpressionItem other in others)
                                list.Add(other);
                        }

                        break;
                    case 1:
                        Get();
                        ParseExpressionItem(out operand);
                        items = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
                        expression = new CyviNix.SyveVio.SQLExpressionNodeList(SQLContext);
                        // Marks this node's type as DbType.DateTime, with a type name supplied
                        // from the resource table.
                        expression.DataType = System.Data.DbType.DateTime;
                        expression.DataTypeName = ResourceStrings.GetInternedString("", 58985);
                        ((CyviNix.SyveVio.SQLExpressionNodeList)expression).Items = items;
                        // The node text is assembled in source order: a symbol and first, a spaced
                        // symbol and operand, then, after another consumed token, a symbol, the
                        // lower bound, a keyword and the upper bound.
                        items.Symbol(ResourceStrings.GetInternedString("", 57973)).Add(first);
                        items.Space().Symbol(ResourceStrings.GetInternedString("", 57817)).Space().Add(operand);
                        Get();
                        items.Symbol(ResourceStrings.GetInternedString("", 62372)).Space();
                        // AppendRangeLowerBound and AppendRangeUpperBound append to this same
                        // items list, so their output lands after the symbols written here.
                        AppendRangeLowerBound(items);
                        Get();
                        items.Space().Keyword(ResourceStrings.GetInternedString("", 58660)).Space();
                        AppendRangeUpperBound(items);
                        break;
                    default:
                        throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                }

                break;
            case 1:
                ParseConstantExpression(out expression);
                break;
            case 2:
                // The column node is created before parsing so that ParseObjectColumn can fill its
                // Column field through the out argument.
                expression = new CyviNix.SyveVio.SQLExpressionColumn(SQLContext);
                ParseObjectColumn(out ((CyviNix.SyveVio.SQLExpressionColumn)expression).Column);
                break;
            case 3:
                ParseFunctionOrAggregate(out expression);
                break;
            case 4:
                // Consumes a token on each side of the subselect, so the node holds only the inner
                // statement.
                expression = new CyviNix.SyveVio.SQLExpressionSelect(SQLContext);
                Get();
                ParseSubSelectStatement(out ((CyviNix.SyveVio.SQLExpressionSelect)expression).SubQuery);
                Get();
                break;
            case 5:
                ParseAnalyticExpression(out expression);
                break;
            case 6:
                ParseOrderedList(out expression);
                break;
            case 7:
                ParseCaseFunction(out expression);
                break;
            case 8:
                ParseCastExpression(out expression);
                break;
            case 9:
                ParseSubStringFunction(out expression);
                break;
            case 10:
                ParseStringFunction(out expression);
                break;
            case 11:
                ParseTrimFunction(out expression);
                break;
            case 12:
                ParseDateTimeLiteral(out expression);
                break;
            case 13:
                ParseBinaryLiteral(out expression);
                break;
            case 14:
                ParseUnaryKeywordOperand(out expression);
                break;
            case 15:
                ParseKeywordOperand(out expression);
                break;
            case 16:
                // Cases 16 and 17 use a fixed symbol and take the name from the token text after
                // its first character, so a one-character token gets no Name.
                Get();
                expression = new CyviNix.SyveVio.SQLExpressionParameter(SQLContext);
                ((CyviNix.SyveVio.SQLExpressionParameter)expression).Symbol = new CyviNix.SyveVio.AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 60781));
                if (t.val.Length > 1)
                    ((CyviNix.SyveVio.SQLExpressionParameter)expression).Name = new CyviNix.SyveVio.AstToken(SQLContext, t.val.Substring(1));

                break;
            case 17:
                Get();
                expression = new CyviNix.SyveVio.SQLExpressionParameter(SQLContext);
                ((CyviNix.SyveVio.SQLExpressionParameter)expression).Symbol = new CyviNix.SyveVio.AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 60945));
                if (t.val.Length > 1)
                    ((CyviNix.SyveVio.SQLExpressionParameter)expression).Name = new CyviNix.SyveVio.AstToken(SQLContext, t.val.Substring(1));

                break;
            case 18:
                Get();
                expression = new CyviNix.SyveVio.SQLExpressionParameter(SQLContext);
                ((CyviNix.SyveVio.SQLExpressionParameter)expression).Symbol = new CyviNix.SyveVio.AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 61058));
                // Unlike cases 16 and 17, the check here is Length > 0, so a one-character token
                // gets a Name with empty text; Substring(1, Length - 1) yields the same text as
                // Substring(1).
                if (t.val.Length > 0)
                    ((CyviNix.SyveVio.SQLExpressionParameter)expression).Name = new CyviNix.SyveVio.AstToken(SQLContext, t.val.Substring(1, t.val.Length - 1));

                break;
            case 19:
                Get();
                expression = new CyviNix.SyveVio.SQLExpressionNodeList(SQLContext);
                items = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
                ((CyviNix.SyveVio.SQLExpressionNodeList)expression).Items = items;
                // Cases 19 and 20 consume a token, then emit a builtin word from the resource
                // table, a space and the following expression as one flat node list.
                items.AddBuiltin(ResourceStrings.GetInternedString("", 57796));
                items.AddSpace();
                ParseExpressionItem(out operand);
                items.Add(operand);
                break;
            case 20:
                Get();
                expression = new CyviNix.SyveVio.SQLExpressionNodeList(SQLContext);
                items = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
                ((CyviNix.SyveVio.SQLExpressionNodeList)expression).Items = items;
                items.AddBuiltin(ResourceStrings.GetInternedString("", 57642));
                items.AddSpace();
                ParseExpressionItem(out operand);
                items.Add(operand);
                break;
            case 21:
                ParseTypedDeclaration(out expression);
                break;
            case 22:
                ParseSubQueryOperand(out expression);
                break;
            case 23:
                ParseOrderedOperand(out expression);
                break;
            case 24:
                ParseOverClauseOperand(out expression);
                break;
            case 25:
                ParseOrderedFunctionCall(out expression);
                break;
            case 26:
                ParseAliasedItemList(out expression);
                break;
            default:
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// Parses a name, consumes a token, then reads either an aggregate with no arguments or an
    /// argument list. With arguments, SQLContext decides from the name whether the call is an
    /// aggregate (prefixed, standard or custom); an aggregate gets the normalized name, a Distinct
    /// or default prefix and the parameters, and any other call becomes an SQLExpressionFunction.
    /// The final Get() consumes the closing token in both branches.
    /// </summary>
    public void ParseFunctionOrAggregate(out CyviNix.SyveVio.SQLExpressionItem expression)
    {
        CyviNix.SyveVio.SQLQualifiedName name;
        CyviNix.SyveVio.SQLAggregateParamPrefix prefix = default;
        switch (GetWayNode().Data)
        {
            case 0:
                ParseBuiltinQualifiedName(out name);
                break;
            case 1:
                name = new CyviNix.SyveVio.SQLQualifiedName(SQLContext);
                ParseIdentifier(out CyviNix.SyveVio.AstTokenIdentifier identifier);
                // A plain identifier becomes a one-part qualified name by inserting it at position
                // 0.
                name.Insert(0, identifier);
                break;
            default:
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }

        Get();
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                // Case 0 always yields an aggregate with no Params or Prefix set, whatever the
                // name is.
                expression = new CyviNix.SyveVio.SQLExpressionAggregate(SQLContext);
                ((CyviNix.SyveVio.SQLExpressionAggregate)expression).Name = name;
                break;
            case 1:
                if (GetWayNode().Data == 1)
                {
                    switch (GetWayNode().Data)
                    {
                        // The first choice consumes a token but leaves prefix at its default; only
                        // the second sets Distinct.
                        case 0:
                            Get();
                            break;
                        case 1:
                            Get();
                            prefix = CyviNix.SyveVio.SQLAggregateParamPrefix.Distinct;
                            break;
                        default:
                            throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                    }
                }

                // parameters can be null when ParseExpressionList returns early, and it is stored
                // on the node unchanged.
                ParseExpressionList(out CyviNix.SyveVio.SQLExpressionList parameters);
                if (SQLContext.IsNameOfPrefixedAggregate(name) || SQLContext.IsNameOfAggregate(name) || SQLContext.IsNameOfCustomAggregate(name))
                {
                    expression = new CyviNix.SyveVio.SQLExpressionAggregate(SQLContext);
                    ((CyviNix.SyveVio.SQLExpressionAggregate)expression).Name = name;
                    // AggregateNormalize is called on the same name object that the node holds.
                    SQLContext.AggregateNormalize(((CyviNix.SyveVio.SQLExpressionAggregate)expression).Name);
                    ((CyviNix.SyveVio.SQLExpressionAggregate)expression).Prefix = prefix;
                    ((CyviNix.SyveVio.SQLExpressionAggregate)expression).Params = parameters;
                }
                else
                {
                    expression = new CyviNix.SyveVio.SQLExpressionFunction(SQLContext);
                    ((CyviNix.SyveVio.SQLExpressionFunction)expression).Name = name;
                    ((CyviNix.SyveVio.SQLExpressionFunction)expression).Params = parameters;
                }

                break;
            default:
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }

        Get();
    }

    /// <summary>
    /// Appends a date-time field keyword and, optionally, a number written between two symbols.
    /// That path consumes two tokens, takes the number text from t.val and consumes one more token
    /// after it.
    /// </summary>
    public void AppendRangeLowerBound(CyviNix.SyveVio.AstNodeWithList list)
    {
        ParseDateTimeFieldKeyword(out CyviNix.SyveVio.AstTokenKeyword field);
        list.Add(field);
        if (GetWayNode().Data == 1)
        {
            Get();
            Get();
            list.AddSymbol(ResourceStrings.GetInternedString("", 57973));
            list.AddNumber(t.val);
            list.AddSymbol(ResourceStrings.GetInternedString("", 62372));
            Get();
        }
    }

    /// <summary>
    /// The upper bound is either a field keyword or a fixed keyword from the resource table; the
    /// keyword form can be followed by the same symbol, number and symbol sequence that the lower
    /// bound uses.
    /// </summary>
    public void AppendRangeUpperBound(CyviNix.SyveVio.AstNodeWithList list)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                ParseDateTimeFieldKeyword(out CyviNix.SyveVio.AstTokenKeyword field);
                list.Add(field);
                break;
            case 1:
                Get();
                list.AddKeyword(ResourceStrings.GetInternedString("", 61507));
                if (GetWayNode().Data == 1)
                {
                    Get();
                    Get();
                    list.AddSymbol(ResourceStrings.GetInternedString("", 57973));
                    list.AddNumber(t.val);
                    list.AddSymbol(ResourceStrings.GetInternedString("", 62372));
                    Get();
                }

                break;
            default:
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }
}
}
