/*
 * Parses SQL expressions into a tree of SyveVio nodes by recursive descent, choosing every branch
 * from GetWayNode().Data and advancing with Get(), after which the text just taken is read from
 * currentToken.Text2. The binary levels form a chain: ParseOrExpression2 calls
 * ParseAndExpression2, which calls ParseAdditiveExpression, then ParseUnaryExpression,
 * ParsePostfixExpression and ParsePrimaryExpression, so deeper levels bind tighter.
 * ParsePrimaryExpression dispatches to the column, function-call, CASE, CAST, CONVERT and
 * parameter parsers, and these recurse into ParseExpression6 for nested operands. Every node is
 * built with the shared SQLContext, and a Data value that no switch expects throws an Exception
 * with the message InternalError.
 */
using System;

internal partial class WayPointParser3:CyviNix.SyveVio.BaseParser
{
    /// <summary>
    /// Produces one of three operator shapes. Branch 0 accepts any of nine single tokens and keeps
    /// the taken token's own text. Branch 1 consumes two tokens and yields an operator with empty
    /// text. Branch 2 consumes two tokens and always yields "=".
    /// </summary>
    public void ParseComparisonOperator(out CyviNix.SyveVio.SQLOperator result) {
        switch(GetWayNode().Data) {
        // The nine inner cases only consume one token each, so the operator text comes solely from
        // currentToken after the switch, not from which case matched.
        case 0:
            switch(GetWayNode().Data) {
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
            case 6:
                Get();
                break;
            case 7:
                Get();
                break;
            case 8:
                Get();
                break;
            default:
                throw new System.Exception("InternalError");
            }
            result = new CyviNix.SyveVio.SQLOperator(SQLContext, currentToken.Text2);
            break;
        case 1:
            Get();
            Get();
            result = new CyviNix.SyveVio.SQLOperator(SQLContext, "");
            break;
        case 2:
            Get();
            Get();
            result = new CyviNix.SyveVio.SQLOperator(SQLContext, "=");
            break;
        default:
            throw new System.Exception("InternalError");
        }
    }
    /// <summary>
    /// Builds a comparison of an already parsed left expression against a subquery, with a
    /// quantifier picked from All, Some or Any. The left side and operator come from the caller.
    /// </summary>
    public void ParseComparisonWithSet(CyviNix.SyveVio.SQLExpressionItem expression, CyviNix.SyveVio.SQLOperator sqlOperator, out CyviNix.SyveVio.SQLExpressionItem result) {
        CyviNix.SyveVio.SQLCompareWithSet compareType;
        switch(GetWayNode().Data) {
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
            throw new System.Exception("InternalError");
        }
        // The tokens consumed before and after ParseSubSelectStatement surround the subquery.
        Get();
        // The node is created before the subquery is parsed, so ParseSubSelectStatement can write
        // straight into its SubQuery field through the out argument.
        result = new CyviNix.SyveVio.SQLExpressionCompWithSubQuery(SQLContext, expression, sqlOperator);
        ParseSubSelectStatement(out ((CyviNix.SyveVio.SQLExpressionCompWithSubQuery)result).SubQuery);
        Get();
        ((CyviNix.SyveVio.SQLExpressionCompWithSet)result).CompareType = compareType;
    }
    /// <summary>
    /// Builds a possibly qualified column reference. Each nested Data == 1 test admits one more
    /// leading part, so the name can have up to four qualifying parts before the final part. Every
    /// part goes into the column at index 0.
    /// </summary>
    public void ParseObjectColumn(out CyviNix.SyveVio.SQLObjectColumn column) {
        column = new CyviNix.SyveVio.SQLObjectColumn(SQLContext);
        CyviNix.SyveVio.AstTokenIdentifier identifier;
        // Entering this block makes one qualifying part mandatory: the ParseIdentifier8 call after
        // the nested ifs always runs here, followed by its separator token.
        if (GetWayNode().Data == 1) {
            if (GetWayNode().Data == 1) {
                if (GetWayNode().Data == 1) {
                    if (GetWayNode().Data == 1) {
                        switch(GetWayNode().Data) {
                        case 0:
                            ParseIdentifier8(out identifier);
                            column.Insert(0, identifier);
                            break;
                        case 1:
                            // In this branch no identifier is parsed. An identifier with empty
                            // text is inserted at index 0 in its place, and then the separator is
                            // still consumed.
                            column.InsertIdentifier(0, "", false, 2);
                            break;
                        default:
                            throw new System.Exception("InternalError");
                        }
                        Get();
                    }
                    switch(GetWayNode().Data) {
                    case 0:
                        ParseIdentifier8(out identifier);
                        column.Insert(0, identifier);
                        break;
                    case 1:
                        column.InsertIdentifier(0, "", false, 2);
                        break;
                    default:
                        throw new System.Exception("InternalError");
                    }
                    Get();
                }
                switch(GetWayNode().Data) {
                case 0:
                    ParseIdentifier8(out identifier);
                    column.Insert(0, identifier);
                    break;
                case 1:
                    column.InsertIdentifier(0, "", false, 2);
                    break;
                default:
                    throw new System.Exception("InternalError");
                }
                Get();
            }
            ParseIdentifier8(out identifier);
            column.Insert(0, identifier);
            Get();
        }
        // The final part is either an identifier, a "*" keyword, or a "DEFAULT" keyword. In the
        // keyword cases the token is consumed first and a fixed keyword text is inserted.
        switch(GetWayNode().Data) {
        case 0:
            ParseIdentifier8(out identifier);
            column.Insert(0, identifier);
            break;
        case 1:
            Get();
            column.InsertKeyword(0, "*", false, 2);
            break;
        case 2:
            Get();
            column.InsertKeyword(0, "DEFAULT", false, 2);
            break;
        default:
            throw new System.Exception("InternalError");
        }
    }
    /// <summary>
    /// Folds left to right. For a b c joined by two operators at this level, the result is a binary
    /// node whose left side is the binary node for a and b, and whose right side is c.
    /// </summary>
    public void ParseOrExpression2(out CyviNix.SyveVio.SQLExpressionItem result) {
        ParseAndExpression2(out result);
        while (GetWayNode().Data == 1) {
            switch(GetWayNode().Data) {
            case 0:
                Get();
                break;
            case 1:
                Get();
                break;
            default:
                throw new System.Exception("InternalError");
            }
            // The operator text is taken from the token just consumed by the switch, so it
            // reflects whichever alternative matched.
            CyviNix.SyveVio.SQLOperator sqlOperator = new CyviNix.SyveVio.SQLOperator(SQLContext, currentToken.Text2);
            // The existing tree becomes the left operand of the new node. The right operand is
            // then parsed directly into RExpression through the out cast.
            result = new CyviNix.SyveVio.SQLExpressionOperatorBinary(SQLContext, result, sqlOperator);
            ParseAndExpression2(out ((CyviNix.SyveVio.SQLExpressionOperatorBinary)result).RExpression);
        }
    }
    /// <summary>
    /// The same left-folding loop, one level tighter than ParseOrExpression2, with three accepted
    /// operator tokens and ParseAdditiveExpression as the operand parser.
    /// </summary>
    public void ParseAndExpression2(out CyviNix.SyveVio.SQLExpressionItem result) {
        ParseAdditiveExpression(out result);
        while (GetWayNode().Data == 1) {
            switch(GetWayNode().Data) {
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
                throw new System.Exception("InternalError");
            }
            CyviNix.SyveVio.SQLOperator sqlOperator = new CyviNix.SyveVio.SQLOperator(SQLContext, currentToken.Text2);
            result = new CyviNix.SyveVio.SQLExpressionOperatorBinary(SQLContext, result, sqlOperator);
            ParseAdditiveExpression(out ((CyviNix.SyveVio.SQLExpressionOperatorBinary)result).RExpression);
        }
    }
    /// <summary>
    /// The same left-folding loop again, one level tighter, with ParseUnaryExpression supplying
    /// each operand.
    /// </summary>
    public void ParseAdditiveExpression(out CyviNix.SyveVio.SQLExpressionItem result) {
        ParseUnaryExpression(out result);
        while (GetWayNode().Data == 1) {
            switch(GetWayNode().Data) {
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
                throw new System.Exception("InternalError");
            }
            CyviNix.SyveVio.SQLOperator sqlOperator = new CyviNix.SyveVio.SQLOperator(SQLContext, currentToken.Text2);
            result = new CyviNix.SyveVio.SQLExpressionOperatorBinary(SQLContext, result, sqlOperator);
            ParseUnaryExpression(out ((CyviNix.SyveVio.SQLExpressionOperatorBinary)result).RExpression);
        }
    }
    /// <summary>
    /// Prefix operators nest by recursion. Two prefix tokens before x give an outer prefix node
    /// whose LExpression is the inner prefix node, whose LExpression is x.
    /// </summary>
    public void ParseUnaryExpression(out CyviNix.SyveVio.SQLExpressionItem result) {
        switch(GetWayNode().Data) {
        case 0:
            switch(GetWayNode().Data) {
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
                throw new System.Exception("InternalError");
            }
            result = new CyviNix.SyveVio.SQLExpressionOperatorPrefix(SQLContext, currentToken.Text2);
            ParseUnaryExpression(out ((CyviNix.SyveVio.SQLExpressionOperatorPrefix)result).LExpression);
            break;
        case 1:
            ParsePostfixExpression(out result);
            break;
        default:
            throw new System.Exception("InternalError");
        }
    }
    /// <summary>
    /// Each loop pass consumes one token and parses a function call that follows the current
    /// result. How that call attaches depends on what the result is.
    /// </summary>
    public void ParsePostfixExpression(out CyviNix.SyveVio.SQLExpressionItem result) {
        ParsePrimaryExpression(out result);
        while (GetWayNode().Data == 1) {
            Get();
            CyviNix.SyveVio.SQLExpressionItem methodCall;
            ParseFunctionCall(out methodCall);
            CyviNix.SyveVio.SQLExpressionColumn columnExpression = result as CyviNix.SyveVio.SQLExpressionColumn;
            // When a column is followed by a function, the column's qualified name is moved in
            // front of the function name and the column node is disposed. The function then
            // replaces the result, so no method-call wrapper is made.
            if (columnExpression != null && methodCall is CyviNix.SyveVio.SQLExpressionFunction) {
                CyviNix.SyveVio.SQLExpressionFunction function = (CyviNix.SyveVio.SQLExpressionFunction)methodCall;
                function.Name.AddPrefix((CyviNix.SyveVio.SQLQualifiedName)((CyviNix.SyveVio.SQLExpressionColumn)result).Column);
                result.Dispose();
                result = function;
                // If the first name part is already an AstTokenIdentifier, the name is kept as
                // built. Otherwise a new identifier is made from that part's token, swapped in
                // through RemoveLastName and AddName, and the loop continues.
                if (function.Name[0] is CyviNix.SyveVio.AstTokenIdentifier) {
                    continue;
                }
                CyviNix.SyveVio.AstTokenIdentifier identifier = new CyviNix.SyveVio.AstTokenIdentifier(SQLContext, function.Name[0].Token);
                function.Name.RemoveLastName();
                function.Name.AddName(identifier);
                continue;
            }
            // Any other combination wraps the current result in a method-call node. The parsed
            // call is stored as its MethodCall.
            result = new CyviNix.SyveVio.SQLExpressionMethodCall(SQLContext, result);
            ((CyviNix.SyveVio.SQLExpressionMethodCall)result).MethodCall = methodCall;
        }
    }
    /// <summary>
    /// Dispatches on twelve alternatives. After any of them, an optional collate clause can follow.
    /// </summary>
    public void ParsePrimaryExpression(out CyviNix.SyveVio.SQLExpressionItem result) {
        CyviNix.SyveVio.SQLExpressionItem nodeList;
        CyviNix.SyveVio.SQLExpressionItem operand;
        CyviNix.SyveVio.SQLType castType;
        CyviNix.SyveVio.AstNodeWithList nodes;
        switch(GetWayNode().Data) {
        case 0:
            Get();
            ParseExpression6(out result);
            Get();
            // The inner expression is kept inside a brackets node, so the grouping stays in the
            // tree.
            result = new CyviNix.SyveVio.SQLExpressionBrackets(SQLContext, result);
            break;
        case 1:
            ParseConstantExpression(out result);
            break;
        case 2:
            result = new CyviNix.SyveVio.SQLExpressionColumn(SQLContext);
            ParseObjectColumn(out ((CyviNix.SyveVio.SQLExpressionColumn)result).Column);
            break;
        case 3:
            ParseFunctionCall(out result);
            // A function call followed by the optional clause becomes a node list holding the
            // call, a space, and whatever ParseOverClause appends. The node list replaces the call
            // as the result.
            if (GetWayNode().Data == 1) {
                nodeList = new CyviNix.SyveVio.SQLExpressionNodeList(SQLContext);
                nodes = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
                ((CyviNix.SyveVio.SQLExpressionNodeList)nodeList).Items = nodes;
                nodes.Add(result);
                nodes.Space();
                result = nodeList;
                ParseOverClause(nodes);
            }
            break;
        case 4:
            result = new CyviNix.SyveVio.SQLExpressionSelect(SQLContext);
            Get();
            ParseSubSelectStatement(out ((CyviNix.SyveVio.SQLExpressionSelect)result).SubQuery);
            Get();
            break;
        case 5:
            ParseCaseFunction(out result);
            break;
        case 6:
            ParseCastFunction(out result);
            break;
        case 7:
            ParseConvertFunction(out result);
            break;
        case 8:
            ParseFunctionExpression(out result);
            break;
        case 9:
            Get();
            result = new CyviNix.SyveVio.SQLExpressionParameter(SQLContext);
            ((CyviNix.SyveVio.SQLExpressionParameter)result).Symbol = new CyviNix.SyveVio.AstTokenSymbol(SQLContext, "?");
            // The length test avoids Substring(1, -1), which would throw on empty text. With text
            // "?ab" of length 3, Substring(1, 2) keeps "ab", dropping the first character. With
            // text of length 1, Name is set to an empty token.
            if (currentToken.Text2.Length > 0) {
                ((CyviNix.SyveVio.SQLExpressionParameter)result).Name = new CyviNix.SyveVio.AstToken(SQLContext, currentToken.Text2.Substring(1, currentToken.Text2.Length - 1));
            }
            break;
        case 10:
            Get();
            result = new CyviNix.SyveVio.SQLExpressionParameter(SQLContext);
            ((CyviNix.SyveVio.SQLExpressionParameter)result).Symbol = new CyviNix.SyveVio.AstTokenSymbol(SQLContext, ":");
            // The same handling as the previous parameter case, but the symbol stored is ":".
            if (currentToken.Text2.Length > 0) {
                ((CyviNix.SyveVio.SQLExpressionParameter)result).Name = new CyviNix.SyveVio.AstToken(SQLContext, currentToken.Text2.Substring(1, currentToken.Text2.Length - 1));
            }
            break;
        // Builds a plain node list in the order type, "::", operand, rather than a cast node. The
        // type is parsed first, and then the token between the type and the operand is consumed.
        case 11:
            SQLType(out castType);
            Get();
            ParseExpression6(out operand);
            result = new CyviNix.SyveVio.SQLExpressionNodeList(SQLContext);
            nodes = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
            ((CyviNix.SyveVio.SQLExpressionNodeList)result).Items = nodes;
            nodes.Node(castType).Symbol("::").Node(operand);
            break;
        default:
            throw new System.Exception("InternalError");
        }
        // The collate target is reached by casting result.Extender to MSSQLExpressionItemExtender.
        // Reaching this line therefore needs an Extender of that type on whatever node the switch
        // produced.
        if (GetWayNode().Data == 1)
            ParseCollate(out ((CyviNix.SyveVio.MSSQLExpressionItemExtender)result.Extender).Collate);
    }
    /// <summary>
    /// Parses a qualified name and then an argument part. The node kind is decided afterwards: an
    /// aggregate node when SQLContext recognises the name as any of its three aggregate kinds,
    /// otherwise a function node.
    /// </summary>
    public void ParseFunctionCall(out CyviNix.SyveVio.SQLExpressionItem result) {
        CyviNix.SyveVio.SQLQualifiedName name;
        CyviNix.SyveVio.SQLExpressionList parameters;
        CyviNix.SyveVio.SQLAggregateParamPrefix prefix = default(CyviNix.SyveVio.SQLAggregateParamPrefix);
        switch(GetWayNode().Data) {
        case 0:
            ParseQualifiedName3(out name);
            break;
        case 1:
            ParseQualifiedName(out name);
            break;
        default:
            throw new System.Exception("InternalError");
        }
        Get();
        switch(GetWayNode().Data) {
        // This branch builds an aggregate with only a name. Params and Prefix are not assigned,
        // and no name check against SQLContext is made.
        case 0:
            Get();
            result = new CyviNix.SyveVio.SQLExpressionAggregate(SQLContext);
            ((CyviNix.SyveVio.SQLExpressionAggregate)result).Name = name;
            break;
        case 1:
            // An optional prefix token. Only alternative 1 sets Distinct; alternative 0 consumes
            // its token but leaves prefix at its default value.
            if (GetWayNode().Data == 1) {
                switch(GetWayNode().Data) {
                case 0:
                    Get();
                    break;
                case 1:
                    Get();
                    prefix = CyviNix.SyveVio.SQLAggregateParamPrefix.Distinct;
                    break;
                default:
                    throw new System.Exception("InternalError");
                }
            }
            ParseExpressionList2(out parameters);
            // The name is normalized by AggregateNormalize only on this path. On the other path a
            // parsed prefix is dropped, because function nodes receive just the name and the
            // parameters.
            if (SQLContext.IsNameOfPrefixedAggregate(name) || SQLContext.IsNameOfAggregate(name) || SQLContext.IsNameOfCustomAggregate(name)) {
                result = new CyviNix.SyveVio.SQLExpressionAggregate(SQLContext);
                ((CyviNix.SyveVio.SQLExpressionAggregate)result).Name = name;
                SQLContext.AggregateNormalize(((CyviNix.SyveVio.SQLExpressionAggregate)result).Name);
                ((CyviNix.SyveVio.SQLExpressionAggregate)result).Prefix = prefix;
                ((CyviNix.SyveVio.SQLExpressionAggregate)result).Params = parameters;
            }
            else {
                result = new CyviNix.SyveVio.SQLExpressionFunction(SQLContext);
                ((CyviNix.SyveVio.SQLExpressionFunction)result).Name = name;
                ((CyviNix.SyveVio.SQLExpressionFunction)result).Params = parameters;
            }
            break;
        default:
            throw new System.Exception("InternalError");
        }
        // The closing token of the argument part is consumed for both branches.
        Get();
    }
    /// <summary>
    /// Appends to the caller's node list instead of returning a node. For each token it consumes,
    /// it adds fixed keyword, symbol and space entries, then the parsed partition expressions and
    /// the order-by clause.
    /// </summary>
    public void ParseOverClause(CyviNix.SyveVio.AstNodeWithList nodes) {
        CyviNix.SyveVio.SQLExpressionItem expression;
        CyviNix.SyveVio.SQLOrderByClause orderBy;
        Get();
        nodes.AddKeyword("SELECT", false, 2);
        nodes.AddSpace(2);
        Get();
        nodes.AddSymbol("*", false, 2);
        // hasPartition records whether the partition list was present. That decides whether a
        // space separates it from a following order-by clause.
        bool hasPartition = false;
        if (GetWayNode().Data == 1) {
            Get();
            hasPartition = true;
            nodes.AddKeyword("DISTINCT", false, 2);
            nodes.AddSpace(2);
            Get();
            nodes.AddKeyword("ON", false, 2);
            nodes.AddSpace(2);
            ParseExpression6(out expression);
            nodes.Add(expression);
            // Each extra partition expression is preceded by a separator symbol and a space, so
            // the list keeps its separators in order.
            while (GetWayNode().Data == 1) {
                Get();
                ParseExpression6(out expression);
                nodes.AddSymbol(StringResolver.Decode("", 58699), false, 2);
                nodes.AddSpace(2);
                nodes.Add(expression);
            }
        }
        if (GetWayNode().Data == 1) {
            if (hasPartition) {
                nodes.AddSpace(2);
            }
            ParseOrderByClause(out orderBy);
            nodes.AddKeyword("INTO", false, 2);
            nodes.AddKeyword("ON", true, 2);
            nodes.AddSpace(2);
            nodes.Add(orderBy);
        }
        Get();
        nodes.AddSymbol("(", false, 2);
    }
    /// <summary>
    /// Builds a CASE node in one of two forms. Branch 0 parses a value and then compares each test
    /// to it. Branch 1 parses each test as a standalone condition with ParseOrExpression.
    /// </summary>
    public void ParseCaseFunction(out CyviNix.SyveVio.SQLExpressionItem result) {
        CyviNix.SyveVio.SQLExpressionCaseFunction caseFunction = new CyviNix.SyveVio.SQLExpressionCaseFunction(SQLContext);
        result = caseFunction;
        CyviNix.SyveVio.SQLCaseFunctionItem item;
        Get();
        switch(GetWayNode().Data) {
        case 0:
            ParseExpression6(out caseFunction.Value);
            item = new CyviNix.SyveVio.SQLCaseFunctionItem(SQLContext);
            // Each item is added to the CASE node before its Test and Result are parsed into it.
            // This works because the out arguments write into the same item object already in the
            // list.
            caseFunction.Add(item);
            Get();
            ParseExpression6(out item.Test);
            Get();
            ParseExpression6(out item.Result);
            // The first pair is parsed outside the loop, so at least one pair is always required.
            // The loop adds any further pairs.
            while (GetWayNode().Data == 1) {
                item = new CyviNix.SyveVio.SQLCaseFunctionItem(SQLContext);
                caseFunction.Add(item);
                Get();
                ParseExpression6(out item.Test);
                Get();
                ParseExpression6(out item.Result);
            }
            break;
        case 1:
            item = new CyviNix.SyveVio.SQLCaseFunctionItem(SQLContext);
            caseFunction.Add(item);
            Get();
            ParseOrExpression(out item.Test);
            Get();
            ParseExpression6(out item.Result);
            while (GetWayNode().Data == 1) {
                item = new CyviNix.SyveVio.SQLCaseFunctionItem(SQLContext);
                caseFunction.Add(item);
                Get();
                ParseOrExpression(out item.Test);
                Get();
                ParseExpression6(out item.Result);
            }
            break;
        default:
            throw new System.Exception("InternalError");
        }
        // ElseExpression is parsed only when present. Otherwise it is left unassigned, and the
        // final Get consumes the closing token in both cases.
        if (GetWayNode().Data == 1) {
            Get();
            ParseExpression6(out caseFunction.ElseExpression);
        }
        Get();
    }
    /// <summary>
    /// Two tokens are consumed before the operand, then one between the operand and the target
    /// type, then one after the type. The expression is parsed first and the type second.
    /// </summary>
    public void ParseCastFunction(out CyviNix.SyveVio.SQLExpressionItem result) {
        CyviNix.SyveVio.SQLExpressionCast cast = new CyviNix.SyveVio.SQLExpressionCast(SQLContext);
        result = cast;
        Get();
        Get();
        ParseExpression6(out cast.LExpression);
        Get();
        SQLType(out cast.CastToType);
        Get();
    }
    /// <summary>
    /// CONVERT reverses the CAST order: the target type is parsed before the expression. An
    /// optional style number can follow the expression.
    /// </summary>
    public void ParseConvertFunction(out CyviNix.SyveVio.SQLExpressionItem result) {
        CyviNix.SyveVio.SQLExpressionConvert convert = new CyviNix.SyveVio.SQLExpressionConvert(SQLContext);
        result = convert;
        Get();
        Get();
        SQLType(out convert.CastToType);
        Get();
        ParseExpression6(out convert.LExpression);
        // Style is set only when present. Its text comes from the second of the two tokens
        // consumed here, and it is stored as an AstTokenNumber.
        if (GetWayNode().Data == 1) {
            Get();
            Get();
            convert.Style = new CyviNix.SyveVio.AstTokenNumber(SQLContext, currentToken.Text2);
        }
        Get();
    }
}
