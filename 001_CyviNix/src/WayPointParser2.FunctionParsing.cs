/*
 * Turns tokens at the parser's current position into SQL expression objects for three constructs:
 * literal constants, function or aggregate calls, and a call followed by a window specification.
 * Each choice between alternatives branches on the integer Data of the node returned by
 * GetWayNode(). Get() consumes tokens, and currentToken holds the text of the one just taken.
 * ParseOverClause builds on ParseFunctionOrAggregate, then appends keywords, symbols, expressions
 * from ParseExpressionItem and an ordering list from ParseOrderByClause into one flat node list.
 * An unrecognized branch number throws a plain Exception with the same resolver message.
 */
using System;
using CyviNix.SyveVio;

internal partial class WayPointParser2 : BaseParser
{
            /// <summary>
            /// Builds one SQLExpressionConstant from the next literal or keyword-style constant and
            /// returns it through outObj. Numeric and string alternatives copy currentToken.Text2
            /// after consuming the token. Keyword alternatives call Get() once per source word and
            /// append fixed text from StringResolver instead of the token's own text, so the
            /// result's spelling does not depend on how the input was written.
            /// </summary>
            public void ParseConstantExpression(out SQLExpressionItem outObj)
            {
                // Created before branching so every alternative appends into the same object; it
                // is handed to outObj only after the loop completes without throwing.
                SQLExpressionConstant constant = new SQLExpressionConstant(SQLContext);
                // Read once before the loop. Because every branch below ends in break or throw,
                // the loop body runs once and acts as a switch on this value.
                int token = GetWayNode().Data;
                while (true) 
                {
                    int selection = token;
                    if (selection == 0)
                    {
                        // Branches 0, 1 and 4 are handled identically: consume the token, then
                        // record its text as a number, with the same two extra arguments passed on
                        // every Add call in this method.
                        Get();
                        constant.AddNumber(currentToken.Text2, false, 2);
                        break;
                    }
                    else if (selection == 1)
                    {
                        Get();
                        constant.AddNumber(currentToken.Text2, false, 2);
                        break;
                    }
                    else if (selection == 2)
                    {
                        Get();
                        // The emitted keyword comes from the resolver, not from the consumed
                        // token.
                        constant.AddKeyword(StringResolver.Decode("", 61619), false, 2);
                        break;
                    }
                    else if (selection == 3)
                    {
                        // Branch 3 delegates to ParseStringToken, which does its own token
                        // consumption, and adds the resulting AstTokenString object as is rather
                        // than its text.
                        AstTokenString tokenString;
                        ParseStringToken(out tokenString);
                        constant.Add(tokenString);
                        break;
                    }
                    else if (selection == 4)
                    {
                        Get();
                        constant.AddNumber(currentToken.Text2, false, 2);
                        break;
                    }
                    else if (selection == 5)
                    {
                        Get();
                        // Unlike branches 0, 1 and 4, the token text is stored through AddString
                        // rather than AddNumber.
                        constant.AddString(currentToken.Text2, false, 2);
                        break;
                    }
                    else if (selection == 6)
                    {
                        // Branch 6 consumes one leading token, writes its keyword and a space, and
                        // then requires one of 25 follow-on forms. The constant is never returned
                        // with only the leading keyword, because an unmatched follow-on throws.
                        Get();
                        constant.AddKeyword(StringResolver.Decode("", 63315), false, 2);
                        constant.AddSpace(2);
                        // Like the outer loop, this one runs its body once; the selection is read
                        // here, after the leading token has been consumed.
                        while (true) 
                        {
                            int subSelection = GetWayNode().Data;
                            if (subSelection == 0)
                            {
                                Get();
                                constant.AddKeyword(StringResolver.Decode("", 59172), false, 2);
                                break;
                            }
                            else if (subSelection == 1)
                            {
                                Get();
                                constant.AddKeyword(StringResolver.Decode("", 60067), false, 2);
                                break;
                            }
                            else if (subSelection == 2)
                            {
                                Get();
                                constant.AddKeyword(StringResolver.Decode("", 57630), false, 2);
                                break;
                            }
                            else if (subSelection == 3)
                            {
                                Get();
                                constant.AddKeyword(StringResolver.Decode("", 63318), false, 2);
                                break;
                            }
                            else if (subSelection == 4)
                            {
                                Get();
                                constant.AddKeyword(StringResolver.Decode("", 58390), false, 2);
                                break;
                            }
                            else if (subSelection == 5)
                            {
                                Get();
                                constant.AddKeyword(StringResolver.Decode("", 58083), false, 2);
                                break;
                            }
                            else if (subSelection == 6)
                            {
                                // Multi-word forms call Get() once per word and then emit the same
                                // number of keywords separated by single spaces; here three tokens
                                // produce three keywords with two spaces between them.
                                Get();
                                Get();
                                Get();
                                constant.AddKeyword(StringResolver.Decode("", 61257), false, 2);
                                constant.AddSpace(2);
                                constant.AddKeyword(StringResolver.Decode("", 58180), false, 2);
                                constant.AddSpace(2);
                                constant.AddKeyword(StringResolver.Decode("", 60072), false, 2);
                                break;
                            }
                            else if (subSelection == 7)
                            {
                                Get();
                                constant.AddKeyword(StringResolver.Decode("", 61697), false, 2);
                                break;
                            }
                            else if (subSelection == 8)
                            {
                                // Forms 8 and 9 start with the same resolver keyword and differ
                                // only in the second one.
                                Get();
                                Get();
                                constant.AddKeyword(StringResolver.Decode("", 60814), false, 2);
                                constant.AddSpace(2);
                                constant.AddKeyword(StringResolver.Decode("", 63703), false, 2);
                                break;
                            }
                            else if (subSelection == 9)
                            {
                                Get();
                                Get();
                                constant.AddKeyword(StringResolver.Decode("", 60814), false, 2);
                                constant.AddSpace(2);
                                constant.AddKeyword(StringResolver.Decode("", 61264), false, 2);
                                break;
                            }
                            else if (subSelection == 10)
                            {
                                Get();
                                Get();
                                constant.AddKeyword(StringResolver.Decode("", 58246), false, 2);
                                constant.AddSpace(2);
                                constant.AddKeyword(StringResolver.Decode("", 63602), false, 2);
                                break;
                            }
                            else if (subSelection == 11)
                            {
                                Get();
                                Get();
                                Get();
                                constant.AddKeyword(StringResolver.Decode("", 57821), false, 2);
                                constant.AddSpace(2);
                                constant.AddKeyword(StringResolver.Decode("", 62109), false, 2);
                                constant.AddSpace(2);
                                constant.AddKeyword(StringResolver.Decode("", 62608), false, 2);
                                break;
                            }
                            else if (subSelection == 12)
                            {
                                Get();
                                constant.AddKeyword(StringResolver.Decode("", 58579), false, 2);
                                break;
                            }
                            else if (subSelection == 13)
                            {
                                Get();
                                Get();
                                constant.AddKeyword(StringResolver.Decode("", 57952), false, 2);
                                constant.AddSpace(2);
                                constant.AddKeyword(StringResolver.Decode("", 61486), false, 2);
                                break;
                            }
                            else if (subSelection == 14)
                            {
                                // The longest form: five Get() calls matched by five keywords and
                                // four spaces. Form 15 begins with the same first keyword, and
                                // form 17 ends with the same last keyword.
                                Get();
                                Get();
                                Get();
                                Get();
                                Get();
                                constant.AddKeyword(StringResolver.Decode("", 59092), false, 2);
                                constant.AddSpace(2);
                                constant.AddKeyword(StringResolver.Decode("", 60266), false, 2);
                                constant.AddSpace(2);
                                constant.AddKeyword(StringResolver.Decode("", 61605), false, 2);
                                constant.AddSpace(2);
                                constant.AddKeyword(StringResolver.Decode("", 63265), false, 2);
                                constant.AddSpace(2);
                                constant.AddKeyword(StringResolver.Decode("", 57923), false, 2);
                                break;
                            }
                            else if (subSelection == 15)
                            {
                                Get();
                                Get();
                                constant.AddKeyword(StringResolver.Decode("", 59092), false, 2);
                                constant.AddSpace(2);
                                constant.AddKeyword(StringResolver.Decode("", 63115), false, 2);
                                break;
                            }
                            else if (subSelection == 16)
                            {
                                // Form 16 emits on its own the same keyword that form 15 writes as
                                // its second word.
                                Get();
                                constant.AddKeyword(StringResolver.Decode("", 63115), false, 2);
                                break;
                            }
                            else if (subSelection == 17)
                            {
                                Get();
                                Get();
                                constant.AddKeyword(StringResolver.Decode("", 59650), false, 2);
                                constant.AddSpace(2);
                                constant.AddKeyword(StringResolver.Decode("", 57923), false, 2);
                                break;
                            }
                            else if (subSelection == 18)
                            {
                                Get();
                                Get();
                                constant.AddKeyword(StringResolver.Decode("", 62829), false, 2);
                                constant.AddSpace(2);
                                constant.AddKeyword(StringResolver.Decode("", 63351), false, 2);
                                break;
                            }
                            else if (subSelection == 19)
                            {
                                Get();
                                constant.AddKeyword(StringResolver.Decode("", 59170), false, 2);
                                break;
                            }
                            else if (subSelection == 20)
                            {
                                Get();
                                constant.AddKeyword(StringResolver.Decode("", 62300), false, 2);
                                break;
                            }
                            else if (subSelection == 21)
                            {
                                Get();
                                constant.AddKeyword(StringResolver.Decode("", 58706), false, 2);
                                break;
                            }
                            else if (subSelection == 22)
                            {
                                Get();
                                constant.AddKeyword(StringResolver.Decode("", 57682), false, 2);
                                break;
                            }
                            else if (subSelection == 23)
                            {
                                Get();
                                constant.AddKeyword(StringResolver.Decode("", 57901), false, 2);
                                break;
                            }
                            else if (subSelection == 24)
                            {
                                Get();
                                // Same resolver entry as outer branch 20, so both paths append
                                // identical keyword text.
                                constant.AddKeyword(StringResolver.Decode("", 61347), false, 2);
                                break;
                            }
                            else
                            {
                                // Reached for any follow-on number outside 0 to 24; the exception
                                // escapes before outObj is assigned.
                                throw new System.Exception(StringResolver.Decode("", 61205));
                            }
                        }
                        // Leaves the outer loop once the nested choice has completed.
                        break;
                    }
                    else if (selection == 7)
                    {
                        // Branches 7 through 10 each consume two tokens and share the same first
                        // keyword, differing only in the second.
                        Get();
                        Get();
                        constant.AddKeyword(StringResolver.Decode("", 60115), false, 2);
                        constant.AddSpace(2);
                        constant.AddKeyword(StringResolver.Decode("", 62974), false, 2);
                        break;
                    }
                    else if (selection == 8)
                    {
                        Get();
                        Get();
                        constant.AddKeyword(StringResolver.Decode("", 60115), false, 2);
                        constant.AddSpace(2);
                        constant.AddKeyword(StringResolver.Decode("", 62421), false, 2);
                        break;
                    }
                    else if (selection == 9)
                    {
                        Get();
                        Get();
                        constant.AddKeyword(StringResolver.Decode("", 60115), false, 2);
                        constant.AddSpace(2);
                        constant.AddKeyword(StringResolver.Decode("", 62245), false, 2);
                        break;
                    }
                    else if (selection == 10)
                    {
                        Get();
                        Get();
                        constant.AddKeyword(StringResolver.Decode("", 60115), false, 2);
                        constant.AddSpace(2);
                        constant.AddKeyword(StringResolver.Decode("", 61492), false, 2);
                        break;
                    }
                    else if (selection == 11)
                    {
                        // Branches 11 through 21 are single-token keywords: one Get() and one
                        // appended keyword each.
                        Get();
                        constant.AddKeyword(StringResolver.Decode("", 63133), false, 2);
                        break;
                    }
                    else if (selection == 12)
                    {
                        Get();
                        constant.AddKeyword(StringResolver.Decode("", 58121), false, 2);
                        break;
                    }
                    else if (selection == 13)
                    {
                        Get();
                        constant.AddKeyword(StringResolver.Decode("", 63491), false, 2);
                        break;
                    }
                    else if (selection == 14)
                    {
                        Get();
                        constant.AddKeyword(StringResolver.Decode("", 59525), false, 2);
                        break;
                    }
                    else if (selection == 15)
                    {
                        Get();
                        constant.AddKeyword(StringResolver.Decode("", 61951), false, 2);
                        break;
                    }
                    else if (selection == 16)
                    {
                        Get();
                        constant.AddKeyword(StringResolver.Decode("", 57908), false, 2);
                        break;
                    }
                    else if (selection == 17)
                    {
                        Get();
                        constant.AddKeyword(StringResolver.Decode("", 58841), false, 2);
                        break;
                    }
                    else if (selection == 18)
                    {
                        Get();
                        constant.AddKeyword(StringResolver.Decode("", 62019), false, 2);
                        break;
                    }
                    else if (selection == 19)
                    {
                        Get();
                        constant.AddKeyword(StringResolver.Decode("", 59558), false, 2);
                        break;
                    }
                    else if (selection == 20)
                    {
                        Get();
                        constant.AddKeyword(StringResolver.Decode("", 61347), false, 2);
                        break;
                    }
                    else if (selection == 21)
                    {
                        Get();
                        constant.AddKeyword(StringResolver.Decode("", 57477), false, 2);
                        break;
                    }
                    else
                    {
                        // Any outer number outside 0 to 21 ends here, with the same message used
                        // by every other failure in this file.
                        throw new Exception(StringResolver.Decode("", 61205));
                    }
                }
                // Only reached after a successful branch, so callers receive a constant holding at
                // least one appended element.
                outObj = constant;
            }

            /// <summary>
            /// Parses a name, one token after it, either no arguments or an optional prefix plus a
            /// parameter list, and one final token, returning an aggregate or a plain function
            /// call. The choice between the two is made after the parameters are parsed, by asking
            /// SQLContext whether the name is a known prefixed, ordinary or custom aggregate.
            /// </summary>
            public void ParseFunctionOrAggregate(out SQLExpressionItem outObj)
            {
                SQLQualifiedName name;
                SQLExpressionList parameters;
                // Stays at its default unless the optional prefix selects Distinct; it is used
                // only on the aggregate path.
                SQLAggregateParamPrefix prefix = default(SQLAggregateParamPrefix);
                // Picks how the name is read: 0 for ParseBuiltinName, 1 for ParseQualifiedName.
                // Both assign name, and the other case throws, so name is set before use below.
                int token = GetWayNode().Data;
                while (true) 
                {
                    int selection = token;
                    if (selection == 0)
                    {
                        ParseBuiltinName(out name);
                        break;
                    }
                    else if (selection == 1)
                    {
                        ParseQualifiedName(out name);
                        break;
                    }
                    else
                    {
                        throw new Exception(StringResolver.Decode("", 61205));
                    }
                }
                // Consumes the single token between the name and the argument part; it is not
                // recorded in the output.
                Get();
                while (true) 
                {
                    // 0 means no arguments follow, 1 means a parameter list follows.
                    int selection = GetWayNode().Data;
                    if (selection == 0)
                    {
                        // With no arguments the result is always an aggregate, whatever the name,
                        // with Params and Prefix left unset; the name lookup below is skipped.
                        Get();
                        SQLExpressionAggregate emptyAggregate = new SQLExpressionAggregate(SQLContext);
                        emptyAggregate.Name = name;
                        outObj = emptyAggregate;
                        break;
                    }
                    else if (selection == 1)
                    {
                        // The optional prefix is examined only when this node reports 1; otherwise
                        // parsing goes straight to the parameters.
                        if (GetWayNode().Data == 1)
                        {
                            while (true) 
                            {
                                // Prefix 0 consumes its token but leaves prefix at its default;
                                // prefix 1 consumes its token and marks Distinct.
                                int prefixSelection = GetWayNode().Data;
                                if (prefixSelection == 0)
                                {
                                    Get();
                                    break;
                                }
                                else if (prefixSelection == 1)
                                {
                                    Get();
                                    prefix = SQLAggregateParamPrefix.Distinct;
                                    break;
                                }
                                else
                                {
                                    throw new Exception(StringResolver.Decode("", 61205));
                                }
                            }
                        }
                        // Parameters are parsed for both outcomes before the name is classified.
                        ParseFunctionParams(out parameters);
                        // Checked in this order with short-circuiting, and any one match makes the
                        // call an aggregate. For example, a name recognized only as a custom
                        // aggregate still produces SQLExpressionAggregate.
                        if (SQLContext.IsNameOfPrefixedAggregate(name) || SQLContext.IsNameOfAggregate(name) || SQLContext.IsNameOfCustomAggregate(name))
                        {
                            SQLExpressionAggregate aggregate = new SQLExpressionAggregate(SQLContext);
                            aggregate.Name = name;
                            // Called with the name already stored on the aggregate; any return
                            // value is not used.
                            SQLContext.AggregateNormalize(aggregate.Name);
                            aggregate.Prefix = prefix;
                            aggregate.Params = parameters;
                            outObj = aggregate;
                        }
                        else
                        {
                            // The function path ignores prefix, so a Distinct parsed above is not
                            // kept on a plain function call.
                            SQLExpressionFunction function = new SQLExpressionFunction(SQLContext);
                            function.Name = name;
                            function.Params = parameters;
                            outObj = function;
                        }
                        break;
                    }
                    else
                    {
                        throw new Exception(StringResolver.Decode("", 61205));
                    }
                }
                // Consumes one final token on both the empty and the parameter paths, after outObj
                // has been assigned.
                Get();
            }

            /// <summary>
            /// Parses a function or aggregate call followed by a window specification and flattens
            /// everything into one AstNodeWithList. Fixed words and symbols are written from
            /// resolver strings, while the call, partition expressions and ordering list are added
            /// as parsed objects, in source order with explicit spaces between them.
            /// </summary>
            public void ParseOverClause(out SQLExpressionItem outObj)
            {
                // outObj is set before parsing starts, so the node list is already the result
                // while nodes are being appended.
                SQLExpressionNodeList nodeList = new SQLExpressionNodeList(SQLContext);
                outObj = nodeList;
                AstNodeWithList nodes = new AstNodeWithList(SQLContext);
                nodeList.Items = nodes;
                SQLExpressionItem item;
                // Reuses the full call parser, including its own final token consumption, before
                // the window part begins.
                ParseFunctionOrAggregate(out item);
                nodes.Add(item);
                nodes.AddSpace();
                // Two tokens follow the call, and each Get() here is matched by one appended
                // element: first a keyword, then a symbol.
                Get();
                nodes.AddKeyword(StringResolver.Decode("", 60040));
                nodes.AddSpace();
                Get();
                nodes.AddSymbol(StringResolver.Decode("", 60557));
                // Tracks whether the partition part was written, so the ordering part knows
                // whether it needs a separating space.
                bool hadPartition = false;
                // Partition part: two tokens become two keywords, then one or more expressions
                // follow.
                if (GetWayNode().Data == 1)
                {
                    Get();
                    hadPartition = true;
                    nodes.AddKeyword(StringResolver.Decode("", 61415));
                    nodes.AddSpace();
                    Get();
                    nodes.AddKeyword(StringResolver.Decode("", 62173));
                    nodes.AddSpace();
                    ParseExpressionItem(out item);
                    nodes.Add(item);
                    // Each further item starts with a consumed separator token. The expression is
                    // parsed before the separator symbol is appended, but symbol, space and item
                    // are then appended in that order, which keeps them in source order.
                    while (GetWayNode().Data == 1)
                    {
                        Get();
                        ParseExpressionItem(out item);
                        nodes.AddSymbol(StringResolver.Decode("", 58699));
                        nodes.AddSpace();
                        nodes.Add(item);
                    }
                }
                // The ordering part is optional and does not depend on the partition part.
                if (GetWayNode().Data == 1)
                {
                    // Without a partition part, the keyword directly follows the symbol written
                    // after the call, with no space.
                    if (hadPartition)
                    {
                        nodes.AddSpace();
                    }
                    // Unlike the partition part, no Get() precedes these two keywords, so any
                    // tokens for them are consumed, if at all, inside ParseOrderByClause.
                    nodes.AddKeyword(StringResolver.Decode("", 62966));
                    nodes.AddSpace();
                    nodes.AddKeyword(StringResolver.Decode("", 62173));
                    nodes.AddSpace();
                    SQLOrderByClause orderByClause;
                    ParseOrderByClause(out orderByClause);
                    nodes.Add(orderByClause);
                }
                // Consumes the last token of the window specification and appends the matching
                // symbol, completing the list.
                Get();
                nodes.AddSymbol(StringResolver.Decode("", 60589));
            }
}
