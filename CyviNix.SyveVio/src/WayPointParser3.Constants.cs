/*
 * Builds SQL expression items from the token stream: literal and keyword constants, function or
 * aggregate calls, and analytic calls with optional partition and ordering sections. Each method
 * asks GetWayNode() for an integer that selects a grammar alternative, consumes tokens with Get(),
 * and appends the fixed text for that alternative to the item it is building. Keyword and symbol
 * text comes from ResourceStrings by numeric id, not from the input tokens, so the built item
 * carries the table's spelling rather than the input's. ParseAnalyticExpression calls
 * ParseFunctionOrAggregate first, and each method throws System.Exception with the same resource
 * message (id 63448) when the alternative number is not one it handles.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

partial class WayPointParser3 : BaseParser
{
    public void ParseConstantExpression(out SQLExpressionItem a)
    {
        // The out parameter points at the same object the cases below append to, so every part
        // added after this assignment is visible to the caller through a.
        SQLExpressionConstant constant = new SQLExpressionConstant(SQLContext);
        a = constant;
        // Shared by the cases that read an identifier; it is only assigned by ParseIdentifierToken
        // and is only used within the case that assigned it.
        AstTokenString token;
        switch (GetWayNode().Data)
        {
            // Cases 0 and 1 do the same thing: both copy the consumed token's text as a number.
            // They differ only in the alternative number GetWayNode returns.
            case 0:
                {
                    Get();
                    // t is read right after Get(), so the text appended is that of the token this
                    // case just consumed.
                    constant.AddNumber(t.val);
                    break;
                }
            case 1:
                {
                    Get();
                    constant.AddNumber(t.val);
                    break;
                }
            case 2:
                {
                    Get();
                    // From here on, the consumed token's own text is dropped and a fixed keyword
                    // from the resource table is appended in its place.
                    constant.AddKeyword(ResourceStrings.GetInternedString("", 57850));
                    break;
                }
            case 3:
                {
                    // No Get() here: ParseIdentifierToken does its own token consumption and hands
                    // back the identifier, which is appended unchanged.
                    ParseIdentifierToken(out token);
                    constant.Add(token);
                    break;
                }
            // Cases 4, 5 and 6 have the same shape and differ only in keyword id: one leading
            // token is consumed, an identifier is parsed, and then the keyword is appended before
            // the identifier. The keyword therefore appears first in the output even though the
            // identifier is parsed first.
            case 4:
                {
                    Get();
                    ParseIdentifierToken(out token);
                    constant.AddKeyword(ResourceStrings.GetInternedString("", 62798));
                    constant.AddSpace();
                    constant.Add(token);
                    break;
                }
            case 5:
                {
                    Get();
                    ParseIdentifierToken(out token);
                    constant.AddKeyword(ResourceStrings.GetInternedString("", 59705));
                    constant.AddSpace();
                    constant.Add(token);
                    break;
                }
            case 6:
                {
                    Get();
                    ParseIdentifierToken(out token);
                    constant.AddKeyword(ResourceStrings.GetInternedString("", 59636));
                    constant.AddSpace();
                    constant.Add(token);
                    break;
                }
            // Case 7 emits a leading keyword and a space, then makes a second choice among
            // alternatives 0 to 24. Each of those alternatives appends one or more keywords.
            case 7:
                {
                    Get();
                    constant.AddKeyword(ResourceStrings.GetInternedString("", 61126));
                    constant.AddSpace();
                    // The nested alternatives consume as many tokens as the keywords they append.
                    // Multi-word alternatives put a single space between their words and none
                    // after the last one.
                    switch (GetWayNode().Data)
                    {
                        case 0:
                            {
                                Get();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 57519));
                                break;
                            }
                        case 1:
                            {
                                Get();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 58448));
                                break;
                            }
                        case 2:
                            {
                                Get();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 61682));
                                break;
                            }
                        case 3:
                            {
                                Get();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 58997));
                                break;
                            }
                        case 4:
                            {
                                Get();
                                // Reuses id 62798, the keyword that outer case 4 places before its
                                // identifier, so both produce the same text.
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 62798));
                                break;
                            }
                        case 5:
                            {
                                Get();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 61505));
                                break;
                            }
                        // Three tokens consumed, three keywords appended, giving the pattern
                        // keyword, space, keyword, space, keyword.
                        case 6:
                            {
                                Get();
                                Get();
                                Get();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 61723));
                                constant.AddSpace();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 63076));
                                constant.AddSpace();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 57533));
                                break;
                            }
                        case 7:
                            {
                                Get();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 57636));
                                break;
                            }
                        case 8:
                            {
                                Get();
                                Get();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 59066));
                                constant.AddSpace();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 60806));
                                break;
                            }
                        case 9:
                            {
                                Get();
                                Get();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 59066));
                                constant.AddSpace();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 62372));
                                break;
                            }
                        case 10:
                            {
                                Get();
                                Get();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 57708));
                                constant.AddSpace();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 57932));
                                break;
                            }
                        case 11:
                            {
                                Get();
                                Get();
                                Get();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 57408));
                                constant.AddSpace();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 58282));
                                constant.AddSpace();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 57896));
                                break;
                            }
                        case 12:
                            {
                                Get();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 58821));
                                break;
                            }
                        case 13:
                            {
                                Get();
                                Get();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 62531));
                                constant.AddSpace();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 60770));
                                break;
                            }
                        case 14:
                            {
                                // This is the longest alternative: five tokens are consumed and
                                // five keywords are appended with four spaces between them.
                                Get();
                                Get();
                                Get();
                                Get();
                                Get();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 58998));
                                constant.AddSpace();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 63208));
                                constant.AddSpace();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 61007));
                                constant.AddSpace();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 62464));
                                constant.AddSpace();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 58294));
                                break;
                            }
                        case 15:
                            {
                                Get();
                                Get();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 58428));
                                constant.AddSpace();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 58143));
                                break;
                            }
                        case 16:
                            {
                                Get();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 58143));
                                break;
                            }
                        case 17:
                            {
                                Get();
                                Get();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 61312));
                                constant.AddSpace();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 58294));
                                break;
                            }
                        case 18:
                            {
                                Get();
                                Get();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 61775));
                                constant.AddSpace();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 58835));
                                break;
                            }
                        case 19:
                            {
                                Get();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 63438));
                                break;
                            }
                        case 20:
                            {
                                Get();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 59682));
                                break;
                            }
                        case 21:
                            {
                                Get();
                                // Same id as the keyword in outer case 5, so this alternative
                                // appends the same text that case 5 places before its identifier.
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 59705));
                                break;
                            }
                        case 22:
                            {
                                Get();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 60013));
                                break;
                            }
                        case 23:
                            {
                                Get();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 60491));
                                break;
                            }
                        case 24:
                            {
                                Get();
                                constant.AddKeyword(ResourceStrings.GetInternedString("", 61405));
                                break;
                            }
                        default:
                            {
                                // The nested default uses the same message id as the outer
                                // default, so an unknown second choice cannot be told apart from
                                // an unknown first one by its message.
                                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                            }
                    }
                    // Ends the outer case 7 after the nested switch has appended its second part.
                    break;
                }
            // Cases 8 to 11 each consume two tokens and share the first keyword id 62387. Only the
            // second keyword differs among them.
            case 8:
                {
                    Get();
                    Get();
                    constant.AddKeyword(ResourceStrings.GetInternedString("", 62387));
                    constant.AddSpace();
                    constant.AddKeyword(ResourceStrings.GetInternedString("", 61604));
                    break;
                }
            case 9:
                {
                    Get();
                    Get();
                    constant.AddKeyword(ResourceStrings.GetInternedString("", 62387));
                    constant.AddSpace();
                    constant.AddKeyword(ResourceStrings.GetInternedString("", 63641));
                    break;
                }
            case 10:
                {
                    Get();
                    Get();
                    constant.AddKeyword(ResourceStrings.GetInternedString("", 62387));
                    constant.AddSpace();
                    constant.AddKeyword(ResourceStrings.GetInternedString("", 61195));
                    break;
                }
            case 11:
                {
                    Get();
                    Get();
                    constant.AddKeyword(ResourceStrings.GetInternedString("", 62387));
                    constant.AddSpace();
                    constant.AddKeyword(ResourceStrings.GetInternedString("", 60077));
                    break;
                }
            case 12:
                {
                    // Cases 12 to 22 each consume a single token and append a single keyword with
                    // no space.
                    Get();
                    constant.AddKeyword(ResourceStrings.GetInternedString("", 59648));
                    break;
                }
            case 13:
                {
                    Get();
                    constant.AddKeyword(ResourceStrings.GetInternedString("", 60970));
                    break;
                }
            case 14:
                {
                    Get();
                    constant.AddKeyword(ResourceStrings.GetInternedString("", 63608));
                    break;
                }
            case 15:
                {
                    Get();
                    constant.AddKeyword(ResourceStrings.GetInternedString("", 59681));
                    break;
                }
            case 16:
                {
                    Get();
                    constant.AddKeyword(ResourceStrings.GetInternedString("", 63700));
                    break;
                }
            case 17:
                {
                    Get();
                    constant.AddKeyword(ResourceStrings.GetInternedString("", 62636));
                    break;
                }
            case 18:
                {
                    Get();
                    constant.AddKeyword(ResourceStrings.GetInternedString("", 59570));
                    break;
                }
            case 19:
                {
                    Get();
                    constant.AddKeyword(ResourceStrings.GetInternedString("", 60598));
                    break;
                }
            case 20:
                {
                    Get();
                    constant.AddKeyword(ResourceStrings.GetInternedString("", 57401));
                    break;
                }
            case 21:
                {
                    Get();
                    // Id 61405 is also used by nested case 24 under case 7, so the two paths yield
                    // the same keyword text. The case 7 path, though, is preceded by the leading
                    // keyword and a space.
                    constant.AddKeyword(ResourceStrings.GetInternedString("", 61405));
                    break;
                }
            case 22:
                {
                    Get();
                    constant.AddKeyword(ResourceStrings.GetInternedString("", 62243));
                    break;
                }
            default:
                {
                    // Reached when GetWayNode returns any number outside 0 to 22. No Get() runs
                    // first, so the current token is left unconsumed.
                    throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                }
        }
    }

    /// <summary>
    /// Parses a call: a name, the token after it, either nothing or an optional DISTINCT-style
    /// prefix plus an argument list, and then one more token. It sets a to an aggregate or a plain
    /// function. The choice depends on the branch taken and on the SQLContext name checks.
    /// </summary>
    public void ParseFunctionOrAggregate(out SQLExpressionItem a)
    {
        SQLQualifiedName name;
        SQLExpressionList parameters;
        // Stays at the enum's default value unless the Distinct branch below runs. An aggregate
        // built with no prefix token therefore keeps this default.
        SQLAggregateParamPrefix prefix = default(SQLAggregateParamPrefix);
        // Alternative 0 reads a builtin name and alternative 1 reads a general qualified name. Any
        // other value throws before any token is consumed.
        int kind = GetWayNode().Data;
        if (kind == 0)
        {
            ParseBuiltinQualifiedName(out name);
        }
        else if (kind == 1)
        {
            ParseQualifiedName(out name);
        }
        else
        {
            throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
        // Consumes the token that follows the name, whichever way the name was read.
        Get();
        switch (GetWayNode().Data)
        {
            // Alternative 0 consumes one token and builds an aggregate with only Name set. The
            // aggregate-name checks are skipped, so this path yields an SQLExpressionAggregate for
            // any name, and Prefix and Params keep whatever the constructor gave them.
            case 0:
                {
                    Get();
                    SQLExpressionAggregate emptyAggregate = new SQLExpressionAggregate(SQLContext);
                    emptyAggregate.Name = name;
                    a = emptyAggregate;
                    break;
                }
            case 1:
                {
                    // The prefix choice is entered only when GetWayNode reports 1. Inside it,
                    // alternative 0 consumes a token without changing prefix, while alternative 1
                    // consumes a token and sets Distinct.
                    if (GetWayNode().Data == 1)
                    {
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                {
                                    Get();
                                    break;
                                }
                            case 1:
                                {
                                    Get();
                                    prefix = SQLAggregateParamPrefix.Distinct;
                                    break;
                                }
                            default:
                                {
                                    throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                                }
                        }
                    }
                    // The argument list is parsed whether or not a prefix token was present, so
                    // parameters is always assigned before it is used below.
                    ParseArgumentList(out parameters);
                    // The name counts as an aggregate if any one of the three SQLContext checks
                    // accepts it. Only when all three reject it is a plain function built instead.
                    if (SQLContext.IsNameOfPrefixedAggregate(name) ||
                        SQLContext.IsNameOfAggregate(name) ||
                        SQLContext.IsNameOfCustomAggregate(name))
                    {
                        SQLExpressionAggregate aggregate = new SQLExpressionAggregate(SQLContext);
                        aggregate.Name = name;
                        // Called with the aggregate's Name after it is assigned. Its return value,
                        // if any, is not kept.
                        SQLContext.AggregateNormalize(aggregate.Name);
                        aggregate.Prefix = prefix;
                        aggregate.Params = parameters;
                        a = aggregate;
                    }
                    else
                    {
                        // The function path drops prefix. A Distinct token consumed above is not
                        // recorded on a SQLExpressionFunction.
                        SQLExpressionFunction function = new SQLExpressionFunction(SQLContext);
                        function.Name = name;
                        function.Params = parameters;
                        a = function;
                    }
                    break;
                }
            default:
                {
                    throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                }
        }
        // Runs after both alternatives, so every successful call consumes exactly one token after
        // the name, the body, and this final token.
        Get();
    }

    /// <summary>
    /// Builds an analytic expression as a flat list: the call from ParseFunctionOrAggregate, a
    /// keyword, a symbol, an optional partition section, an optional order section, and a closing
    /// symbol. Each part is appended to one AstNodeWithList in output order.
    /// </summary>
    public void ParseAnalyticExpression(out SQLExpressionItem a)
    {
        a = new SQLExpressionAnalytic(SQLContext);
        AstNodeWithList list = new AstNodeWithList(SQLContext);
        // The cast only succeeds because SQLExpressionAnalytic is treated as a
        // SQLExpressionNodeList. Items is set before anything is appended, so every later list.Add
        // is visible through a.
        SQLExpressionNodeList nodeList = (SQLExpressionNodeList)a;
        nodeList.Items = list;
        SQLExpressionItem item;
        SQLOrderByClause orderBy;
        // The called method consumes the call's own tokens, including its final token. Parsing
        // here resumes right after it.
        ParseFunctionOrAggregate(out item);
        list.Add(item);
        list.AddSpace();
        // Two tokens are consumed here without checking GetWayNode. Each one is replaced in the
        // output by a fixed keyword or symbol, with the spacing shown.
        Get();
        list.AddKeyword(ResourceStrings.GetInternedString("", 57466));
        list.AddSpace();
        Get();
        list.AddSymbol(ResourceStrings.GetInternedString("", 57973));
        // Records whether a partition section was written. The order section uses it to decide
        // whether it needs a leading space.
        bool hasPartition = false;
        // The partition section consumes two tokens and appends two keywords, the second one (id
        // 63667) followed by a space. It then parses at least one expression.
        if (GetWayNode().Data == 1)
        {
            Get();
            hasPartition = true;
            list.AddKeyword(ResourceStrings.GetInternedString("", 58367));
            list.AddSpace();
            Get();
            list.AddKeyword(ResourceStrings.GetInternedString("", 63667));
            list.AddSpace();
            ParseExpression(out item);
            list.Add(item);
            // Each extra expression is preceded by one consumed token and is appended as symbol,
            // space, expression. For three expressions the list reads e1, symbol, space, e2,
            // symbol, space, e3, with no separator before the first.
            while (GetWayNode().Data == 1)
            {
                Get();
                ParseExpression(out item);
                list.AddSymbol(ResourceStrings.GetInternedString("", 62373));
                list.AddSpace();
                list.Add(item);
            }
        }
        if (GetWayNode().Data == 1)
        {
            // With no partition section, nothing sits between the opening symbol and the order
            // keyword. With one, a single space separates the last partition expression from the
            // order keyword.
            if (hasPartition)
            {
                list.AddSpace();
            }
            // Unlike the partition branch, no Get() runs before these two keywords are appended.
            // They are emitted as text, and ParseOrderByClause is called right after. The second
            // keyword reuses id 63667 from the partition section.
            list.AddKeyword(ResourceStrings.GetInternedString("", 62512));
            list.AddSpace();
            list.AddKeyword(ResourceStrings.GetInternedString("", 63667));
            list.AddSpace();
            ParseOrderByClause(out orderBy);
            list.Add(orderBy);
        }
        // Consumes the final token of the analytic expression and appends the last symbol, so the
        // list always ends with this symbol whichever optional sections were present.
        Get();
        list.AddSymbol(ResourceStrings.GetInternedString("", 62372));
    }
}
}
