/*
 * Parses the SQL expressions that can stand alone as operands and builds an AST node from
 * SQLContext for each: SQL types, prefix operators, constants, column names, function and
 * aggregate calls, the window form of a call, CASE, CAST, SUBSTRING and parameters. At each choice
 * point a method reads GetWayNode().Data. Switches take 0, 1 and so on as alternatives and throw
 * on any value they do not list, while `if` and `while` tests treat 1 as "take the optional part"
 * or "repeat". Get() is called wherever a token is consumed, and the token's text is read from
 * currentToken.Text2 right after that call. Each result is handed back through an out parameter.
 * Nodes are often created, attached or assigned before their children are parsed, so nested out
 * arguments fill them in place.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class ActiveQueryParser : BaseParser
{

    /// <summary>
    /// Branch 0 hands the whole job to ParseTypeReference. Branch 1 builds a SQLTypeStandard whose
    /// Tokens list gets one part, then one more part for each further way value of 1, with a space
    /// between parts. Each part comes from ParseStatementBody or ParseAlterAction. For example, two
    /// parts give part, space, part.
    /// </summary>
    public void ParseSqlType(out SQLType result)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                ParseTypeReference(out result);
                return;
            case 1:
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }

        SQLTypeStandard typeStandard;
        AstNodeWithList tokens;
        typeStandard = new SQLTypeStandard(SQLContext);
        tokens = new AstNodeWithList(SQLContext);
        // The token list is attached and result is set before any part is parsed, so the parts
        // added below already show in the returned node.
        typeStandard.Tokens = tokens;
        result = typeStandard;
        switch (GetWayNode().Data)
        {
            case 0:
                ParseStatementBody(tokens);
                break;
            case 1:
                ParseAlterAction(tokens);
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }

        // Ends on the first way value other than 1; the space is added before each extra part,
        // never after the last one.
        while (GetWayNode().Data == 1)
        {
            tokens.Space();
            switch (GetWayNode().Data)
            {
                case 0:
                    ParseStatementBody(tokens);
                    break;
                case 1:
                    ParseAlterAction(tokens);
                    break;
                default:
                    throw new Exception(StringResolver.Decode("", 61205));
            }
        }
    }

    /// <summary>
    /// Branch 0 consumes one of three prefix tokens and wraps its text in
    /// SQLExpressionOperatorPrefix. It then recurses for the operand, so stacked prefixes nest with
    /// the first one outermost. For example, two prefixes give a prefix node whose LExpression is a
    /// second prefix node over the primary expression. Branch 1 ends the recursion with
    /// ParsePrimaryExpression.
    /// </summary>
    public void ParsePrefixExpression(out SQLExpressionItem result)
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
                    case 2:
                        Get();
                        break;
                    default:
                        throw new Exception(StringResolver.Decode("", 61205));
                }
                // All three inner cases do the same Get(), so currentToken.Text2 holds whichever
                // prefix token was just taken.
                result = new SQLExpressionOperatorPrefix(SQLContext, currentToken.Text2);
                // The cast lets the out argument write the operand straight into LExpression of
                // the node just created.
                ParsePrefixExpression(out ((SQLExpressionExpressionItem)result).LExpression);
                return;
            case 1:
                ParsePrimaryExpression(out result);
                return;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }

    /// <summary>
    /// Chooses one of twelve alternatives, 0 to 11, by the way value. Each alternative either
    /// delegates to a dedicated parser or builds its node inline here.
    /// </summary>
    public void ParsePrimaryExpression(out SQLExpressionItem result)
    {
        AstTokenIdentifier identifier;
        AstNodeWithList list;
        SQLExpressionItem item;
        SQLType type;

        switch (GetWayNode().Data)
        {
            // The inner expression is parsed between the two consumed tokens and then wrapped in
            // SQLExpressionBrackets.
            case 0:
                Get();
                ParseExpressionItem(out result);
                Get();
                result = new SQLExpressionBrackets(SQLContext, result);
                return;
            case 1:
                ParseConstant(out result);
                return;
            case 2:
                result = new SQLExpressionColumn(SQLContext);
                ParseColumnName(out ((SQLExpressionColumn)result).Column);
                return;
            // A function call may take a suffix when the way value is 1. The call then becomes the
            // first item of a SQLExpressionNodeList, followed by a space and a keyword. After that
            // comes either a SQL type from ParseSqlType or a second keyword and a column name.
            // Without the suffix the call node is returned as is.
            case 3:
                ParseFunctionCall(out result);
                if (GetWayNode().Data != 1)
                {
                    return;
                }
                item = result;
                list = new AstNodeWithList(SQLContext);
                result = new SQLExpressionNodeList(SQLContext);
                ((SQLExpressionNodeList)result).Items = list;
                list.Add(item);
                Get();
                list.Space().Keyword(StringResolver.Decode("", 62707));
                switch (GetWayNode().Data)
                {
                    case 0:
                        ParseSqlType(out type);
                        list.Space().Add(type);
                        return;
                    case 1:
                        Get();
                        list.Space().Keyword(StringResolver.Decode("", 62929));
                        // The column node is added to the list before its Column is parsed; the
                        // out argument fills that same object in place.
                        item = new SQLExpressionColumn(SQLContext);
                        list.Add(item);
                        ParseColumnName(out ((SQLExpressionColumn)item).Column);
                        return;
                    default:
                        throw new Exception(StringResolver.Decode("", 61205));
                }
            // The subquery is parsed between two consumed tokens and stored in SubQuery.
            case 4:
                result = new SQLExpressionSelect(SQLContext);
                Get();
                ParseSubSelectStatement(out ((SQLExpressionSelect)result).SubQuery);
                Get();
                return;
            case 5:
                ParseOrderedWindowExpression(out result);
                return;
            case 6:
                ParseCaseExpression(out result);
                return;
            case 7:
                ParseCastExpression(out result);
                return;
            case 8:
                ParseExtendedExpression(out result);
                return;
            case 9:
                ParseSubstringFunction(out result);
                return;
            // A parameter with this symbol has an optional name. When the way value is not 1, Name
            // is left unset; otherwise the next token's text is stored as an AstTokenNumber.
            case 10:
                Get();
                result = new SQLExpressionParameter(SQLContext);
                ((SQLExpressionParameter)result).Symbol = new AstTokenSymbol(SQLContext, StringResolver.Decode("", 58291));
                if (GetWayNode().Data != 1)
                {
                    return;
                }
                Get();
                ((SQLExpressionParameter)result).Name = new AstTokenNumber(SQLContext, currentToken.Text2);
                return;
            // A parameter with the other symbol must have a name, either an identifier or a
            // numeric token.
            case 11:
                Get();
                result = new SQLExpressionParameter(SQLContext);
                ((SQLExpressionParameter)result).Symbol = new AstTokenSymbol(SQLContext, StringResolver.Decode("", 63556));
                switch (GetWayNode().Data)
                {
                    case 0:
                        ParseIdentifier2(out identifier);
                        ((SQLExpressionParameter)result).Name = identifier;
                        return;
                    case 1:
                        Get();
                        ((SQLExpressionParameter)result).Name = new AstTokenNumber(SQLContext, currentToken.Text2);
                        return;
                    default:
                        throw new Exception(StringResolver.Decode("", 61205));
                }
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }

    /// <summary>
    /// Creates one SQLExpressionConstant up front and fills it according to the branch. The
    /// branches store token text as a number, a fixed keyword, a string literal alone or after a
    /// keyword, or a built-in name, and some built-ins take optional trailing parts.
    /// </summary>
    public void ParseConstant(out SQLExpressionItem result)
    {

        AstTokenString str;
        SQLExpressionConstant constant = new SQLExpressionConstant(SQLContext);

        result = constant;
        switch (GetWayNode().Data)
        {
            // Cases 0 and 1 take different tokens but store them the same way, as a number built
            // from the token text.
            case 0:
                Get();
                constant.Number(currentToken.Text2);
                return;
            case 1:
                Get();
                constant.Number(currentToken.Text2);
                return;
            case 2:
                Get();
                constant.Keyword(StringResolver.Decode("", 61619));
                return;
            // Case 3 has no Get(), because ParseStringLiteral consumes the literal itself.
            case 3:
                ParseStringLiteral(out str);
                constant.Add(str);
                return;
            case 4:
                Get();
                ParseStringLiteral(out str);
                constant.Keyword(StringResolver.Decode("", 58390)).Space().Add(str);
                return;
            case 5:
                Get();
                ParseStringLiteral(out str);
                constant.Keyword(StringResolver.Decode("", 58706)).Space().Add(str);
                return;
            case 6:
                Get();
                ParseStringLiteral(out str);
                constant.Keyword(StringResolver.Decode("", 62089)).Space().Add(str);
                return;
            // The constant created above is passed on, so ParseConstantExpression works on it
            // rather than on a new node.
            case 7:
                ParseConstantExpression(result);
                return;
            case 8:
                Get();
                ParseStringLiteral(out str);
                constant.Keyword(StringResolver.Decode("", 62546)).Space().Add(str);
                return;
            case 9:
                Get();
                constant.Keyword(StringResolver.Decode("", 59682));
                return;
            case 10:
                Get();
                constant.Keyword(StringResolver.Decode("", 60344));
                return;
            case 11:
                Get();
                constant.Builtin(StringResolver.Decode("", 57417));
                return;
            case 12:
                Get();
                constant.Builtin(StringResolver.Decode("", 60318));
                return;
            case 13:
                Get();
                constant.Builtin(StringResolver.Decode("", 62019));
                return;
            case 14:
                Get();
                constant.Builtin(StringResolver.Decode("", 60649));
                return;
            case 15:
                Get();
                constant.Builtin(StringResolver.Decode("", 58176));
                return;
            case 16:
                Get();
                constant.Builtin(StringResolver.Decode("", 61347));
                return;
            case 17:
                Get();
                constant.Builtin(StringResolver.Decode("", 57603));
                return;
            case 18:
                Get();
                constant.Builtin(StringResolver.Decode("", 58803));
                return;
            // For cases 19 to 23, whatever follows the built-in is appended to the same constant
            // when the way value is 1.
            case 19:
                Get();
                constant.Builtin(StringResolver.Decode("", 63133));
                if (GetWayNode().Data == 1)
                {
                    ParseCastExpression(constant);
                }
                return;
            // Cases 20 and 21 test twice, in order: first for a number or symbol, then for a cast
            // part. Either, both or neither may follow, but never in the other order.
            case 20:
                Get();
                constant.Builtin(StringResolver.Decode("", 61951));
                if (GetWayNode().Data == 1)
                    ParseNumberOrSymbol(constant);
                if (GetWayNode().Data == 1)
                {
                    ParseCastExpression(constant);
                }
                return;
            case 21:
                Get();
                constant.Builtin(StringResolver.Decode("", 61389));
                if (GetWayNode().Data == 1)
                    ParseNumberOrSymbol(constant);
                if (GetWayNode().Data == 1)
                {
                    ParseCastExpression(constant);
                }
                return;
            // Cases 22 and 23 pass the same StringResolver arguments as cases 4 and 5. Here the
            // text is added as a built-in rather than a keyword, and no string literal follows.
            case 22:
                Get();
                constant.Builtin(StringResolver.Decode("", 58390));
                if (GetWayNode().Data == 1)
                {
                    ParseCastExpression(constant);
                }
                return;
            case 23:
                Get();
                constant.Builtin(StringResolver.Decode("", 58706));
                if (GetWayNode().Data == 1)
                {
                    ParseCastExpression(constant);
                }
                return;
            case 24:
                Get();
                constant.Builtin(StringResolver.Decode("", 62460));
                return;
            case 25:
                Get();
                constant.Builtin(StringResolver.Decode("", 61977));
                if (GetWayNode().Data == 1)
                {
                    ParseNumberOrSymbol(constant);
                }
                return;
            case 26:
                Get();
                constant.Keyword(StringResolver.Decode("", 60798));
                return;
            case 27:
                Get();
                constant.Keyword(StringResolver.Decode("", 58888));
                return;
            case 28:
                Get();
                constant.Keyword(StringResolver.Decode("", 62117));
                return;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }

    /// <summary>
    /// Reads one, two or three identifiers, with a consumed token between each pair. An outer way
    /// value of 1 admits a second identifier and an inner 1 a third. For example, with both at 1
    /// there are three identifiers and two Get() calls. Each identifier is passed to Insert at
    /// index 0 in the order it is read.
    /// </summary>
    public void ParseColumnName(out SQLObjectColumn result)
    {
        result = new SQLObjectColumn(SQLContext);

        AstTokenIdentifier identifier;
        if (GetWayNode().Data == 1)
        {
            if (GetWayNode().Data == 1)
            {
                ParseIdentifier2(out identifier);
                result.Insert(0, identifier);
                Get();
            }
            ParseIdentifier2(out identifier);
            result.Insert(0, identifier);
            Get();
        }
        ParseIdentifier2(out identifier);
        result.Insert(0, identifier);
    }

    /// <summary>
    /// The name comes from one of two qualified-name parsers, and then a token is consumed. Branch
    /// 0 consumes one more token and gives a SQLExpressionAggregate holding only the name. Branch 1
    /// takes an optional prefix token and the argument list, then picks an aggregate or a plain
    /// function by the SQLContext name checks. Both branches end with the final Get().
    /// </summary>
    public void ParseFunctionCall(out SQLExpressionItem result)
    {

        SQLQualifiedName name;
        SQLExpressionList arguments;
        // The prefix stays at its default unless the inner branch 1 is taken, which sets Distinct;
        // inner branch 0 consumes its token and leaves the default.
        SQLAggregateParamPrefix prefix = default(SQLAggregateParamPrefix);
        switch (GetWayNode().Data)
        {
            case 0:
                ParseQualifiedName2(out name);
                break;
            case 1:
                ParseQualifiedName(out name);
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
        Get();
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                result = new SQLExpressionAggregate(SQLContext); ((SQLExpressionAggregate)result).Name = name;
                break;
            case 1:
                if (GetWayNode().Data == 1)
                {
                    switch (GetWayNode().Data)
                    {
                        case 0:
                            Get();
                            break;
                        case 1:
                            Get();
                            prefix = SQLAggregateParamPrefix.Distinct;
                            break;
                        default:
                            throw new Exception(StringResolver.Decode("", 61205));
                    };
                };
                ParseFunctionArguments(out arguments);
                // If any one of the three checks is true, the result is an aggregate.
                // AggregateNormalize then runs on the name object stored in the node, which is the
                // same object as name.
                if (SQLContext.IsNameOfPrefixedAggregate(name) || SQLContext.IsNameOfAggregate(name) || SQLContext.IsNameOfCustomAggregate(name))
                {
                    result = new SQLExpressionAggregate(SQLContext); ((SQLExpressionAggregate)result).Name = name;
                    SQLContext.AggregateNormalize(((SQLExpressionAggregate)result).Name);
                    ((SQLExpressionAggregate)result).Prefix = prefix;
                    ((SQLExpressionAggregate)result).Params = arguments;
                }
                else
                {
                    // The plain function node keeps no prefix, so a prefix token read above is
                    // consumed and not recorded.
                    result = new SQLExpressionFunction(SQLContext); ((SQLExpressionFunction)result).Name = name;
                    ((SQLExpressionFunction)result).Params = arguments;
                }
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        };
        Get();
    }

    /// <summary>
    /// Builds one flat SQLExpressionNodeList: the function call, a keyword and a symbol after two
    /// consumed tokens, an optional partition part, an optional ordering part with an optional
    /// frame, and a final symbol. Layout items are added with AddSpace, AddKeyword and AddSymbol,
    /// in the order the source tokens come.
    /// </summary>
    public void ParseOrderedWindowExpression(out SQLExpressionItem result)
    {
        result = new SQLExpressionNodeList(SQLContext);
        AstNodeWithList list = new AstNodeWithList(SQLContext);
        ((SQLExpressionNodeList)result).Items = list;

        SQLExpressionItem item;
        ParseFunctionCall(out item);
        list.Add(item);
        list.AddSpace(2);
        Get();
        list.AddKeyword(StringResolver.Decode("", 60040), false, 2);
        list.AddSpace(2);
        Get();
        list.AddSymbol(StringResolver.Decode("", 60557), false, 2);
        SQLOrderByClause orderBy;
        // Records whether the first optional part was written, so that a space goes before the
        // ordering part only when something comes before it.
        bool hasPartition = false;
        if (GetWayNode().Data == 1)
        {
            Get();
            hasPartition = true;
            list.AddKeyword(StringResolver.Decode("", 61415), false, 2);
            list.AddSpace(2);
            Get();
            list.AddKeyword(StringResolver.Decode("", 62173), false, 2);
            list.AddSpace(2);
            ParseExpressionItem(out item);
            list.Add(item);
            // Each further item is parsed first, but the separator symbol and a space are appended
            // before it. The list therefore reads item, symbol, space, item.
            while (GetWayNode().Data == 1)
            {
                Get();
                ParseExpressionItem(out item);
                list.AddSymbol(StringResolver.Decode("", 58699), false, 2);
                list.AddSpace(2);
                list.Add(item);
            };
        }
        if (GetWayNode().Data == 1)
        {
            if (hasPartition)
            {
                list.AddSpace(2);
            };
            ParseOrderByClause(out orderBy);
            list.AddKeyword(StringResolver.Decode("", 62966), false, 2);
            list.AddKeyword(StringResolver.Decode("", 62173), true, 2);
            list.AddSpace(2);
            list.Add(orderBy);
            if (GetWayNode().Data == 1)
            {
                list.AddSpace(2);
                switch (GetWayNode().Data)
                {
                    case 0:
                        Get();
                        list.AddKeyword(StringResolver.Decode("", 59895), false, 2);
                        break;
                    case 1:
                        Get();
                        list.AddKeyword(StringResolver.Decode("", 57411), false, 2);
                        break;
                    default:
                        throw new Exception(StringResolver.Decode("", 61205));
                };
                list.AddSpace(2);
                AstNodeWithList frame;
                // Case 0 reads two frames, each after a consumed token, joined by two keywords.
                // Case 1 reads a single frame with no keyword.
                switch (GetWayNode().Data)
                {
                    case 0:
                        Get();
                        ParseWindowFrame(out frame);
                        list.AddKeyword(StringResolver.Decode("", 60701), false, 2);
                        list.AddSpace(2);
                        list.Add(frame);
                        Get();
                        ParseWindowFrame(out frame);
                        list.Space().AddKeyword(StringResolver.Decode("", 60617), false, 2);
                        list.AddSpace(2);
                        list.Add(frame);
                        break;
                    case 1:
                        ParseWindowFrame(out frame);
                        list.Add(frame);
                        break;
                    default:
                        throw new Exception(StringResolver.Decode("", 61205));
                };
            };
        }
        // The final token and symbol are added whether or not any optional part was present.
        Get();
        list.AddSymbol(StringResolver.Decode("", 60589), false, 2);
    }

    /// <summary>
    /// Has two forms. Branch 0 parses a Value and then items whose Test is an expression. Branch 1
    /// has no Value, and its items' Test is a condition. Each form needs at least one item and
    /// repeats while the way value is 1. An optional else expression follows, and a final token is
    /// consumed.
    /// </summary>
    public void ParseCaseExpression(out SQLExpressionItem result)
    {


        SQLExpressionCaseFunction caseFunction = new SQLExpressionCaseFunction(SQLContext);
        result = caseFunction;
        Get();
        SQLCaseFunctionItem item;
        switch (GetWayNode().Data)
        {
            case 0:
                ParseExpressionItem(out caseFunction.Value);
                // Each item is added to caseFunction before its Test and Result are parsed; the
                // out arguments then fill that added object.
                item = new SQLCaseFunctionItem(SQLContext);
                caseFunction.Add(item);
                Get();
                ParseExpressionItem(out item.Test);
                Get();
                ParseExpressionItem(out item.Result);
                while (GetWayNode().Data == 1)
                {
                    item = new SQLCaseFunctionItem(SQLContext); caseFunction.Add(item);
                    Get();
                    ParseExpressionItem(out item.Test);
                    Get();
                    ParseExpressionItem(out item.Result);
                };
                break;
            case 1:
                item = new SQLCaseFunctionItem(SQLContext); caseFunction.Add(item);
                Get();
                ParseConditionItem(out item.Test);
                Get();
                ParseExpressionItem(out item.Result);
                while (GetWayNode().Data == 1)
                {
                    item = new SQLCaseFunctionItem(SQLContext); caseFunction.Add(item);
                    Get();
                    ParseConditionItem(out item.Test);
                    Get();
                    ParseExpressionItem(out item.Result);
                };
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        };
        if (GetWayNode().Data == 1)
        {
            Get();
            ParseExpressionItem(out caseFunction.ElseExpression);
        };
        Get();
    }

    /// <summary>
    /// Consumes four tokens in all: two before the operand, one between the operand and the target
    /// type, and one after the type.
    /// </summary>
    public void ParseCastExpression(out SQLExpressionItem result)
    {

        SQLExpressionCast cast = new SQLExpressionCast(SQLContext);

        result = cast;
        Get();
        Get();
        ParseExpressionItem(out cast.LExpression);
        Get();
        ParseSqlType(out cast.CastToType);
        Get();
    }

    /// <summary>
    /// Delegates entirely to ParseAssignmentList.
    /// </summary>
    public void ParseExtendedExpression(out SQLExpressionItem result)
    {
        ParseAssignmentList(out result);
    }

    /// <summary>
    /// Two arguments are required and a third is optional when the way value is 1. All are kept in
    /// Params in source order, so three arguments give a Params of count 3.
    /// </summary>
    public void ParseSubstringFunction(out SQLExpressionItem result)
    {
        SQLExpressionItem argument;
        Get();
        Get();
        ParseExpressionItem(out argument);
        result = new SQLExpressionFunctionSubString(SQLContext);
        ((SQLExpressionFunctionSubString)result).Params = new SQLExpressionList(SQLContext);
        ((SQLExpressionFunctionSubString)result).Params.Add(argument);
        Get();
        ParseExpressionItem(out argument);
        ((SQLExpressionFunctionSubString)result).Params.Add(argument);
        if (GetWayNode().Data == 1)
        {
            Get();
            ParseExpressionItem(out argument);
            ((SQLExpressionFunctionSubString)result).Params.Add(argument);
        };
        Get();
    }
}
}
