/*
 * Builds expression syntax trees for a SQL SELECT parser by recursive descent: each method asks
 * GetWayNode() which alternative applies, consumes tokens with Get(), and hands the built node
 * back through an out parameter. Operands pass down a fixed chain, ParseBitwiseExpression,
 * ParseAdditive, ParseBitwise, ParseConcatenation, ParseMultiplicative, ParseUnary and
 * ParsePrimary, so deeper methods bind tighter, and each loop folds its operands left to right
 * into SQLExpressionOperatorBinary nodes. ParsePredicate takes a left operand that is already
 * parsed and wraps it in a comparison, IS, LIKE-style, BETWEEN, IN or null-test node. Every node
 * is created with the shared SQLContext, and any selector value that no branch handles throws an
 * Exception with the same resource message.
 */
#region Using directives

using System;
using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

#endregion

internal partial class SqlSelectParser : BaseParser
{

    /// <summary>
    /// The caller must already have parsed the left operand; every branch places a inside the new
    /// node returned in c. The selector picks one of seven predicate forms, and anything else
    /// throws.
    /// </summary>
    public void ParsePredicate(SQLExpressionItem a, out SQLExpressionItem c)
    {
        SQLOperator operator2;
        SQLExpressionItem item;
        switch (GetWayNode().Data)
        {
            // The right operand is parsed at the ParseBitwiseExpression level, so it may hold
            // arithmetic but not a further predicate.
            case 0 :
                ParseComparisonOperator(out operator2);
                ParseBitwiseExpression(out item);
                c = new SQLExpressionOperatorBinary(SQLContext, a, operator2, item);
                return;
            case 1 :
                Get();
                // flag2 records an optional negation token, which is taken only when the selector
                // reports 1.
                var flag2 = false;
                if (GetWayNode().Data == 1)
                {
                    Get();
                    flag2 = true;
                }
                ParseBitwiseExpression(out item);
                // The IS form becomes a null test only when the right side parsed to a constant of
                // exactly one keyword token equal to the interned keyword that ParseLiteral stores
                // in its case 2; every other right side falls through to SQLExpressionIsValue.
                if (((item is SQLExpressionConstant) && (((SQLExpressionConstant) item).Count == 1)) && ((((SQLExpressionConstant) item)[0] is AstTokenKeyword) && (((AstTokenKeyword) ((SQLExpressionConstant) item)[0]).Token == ResourceStrings.GetInternedString("", 0xE1FA))))
                {
                    // Only the shape of the parsed constant was needed, so it is disposed; the
                    // null-test node keeps a alone.
                    item.Dispose();
                    c = new SQLExpressionIsNull(SQLContext, a)
                    {
                        HaveNot = flag2
                    };
                    return;
                }
                c = new SQLExpressionIsValue(SQLContext, a)
                {
                    HaveNot = flag2,
                    Value = item
                };
                return;
            case 2 :
                // The node is created first and its fields are filled as tokens are read: optional
                // negation, one of three operator keywords taken from resources, the pattern, then
                // an optional escape part.
                var item3 = new SQLExpressionLikeTemplate(SQLContext)
                {
                    LExpression = a
                };
                c = item3;
                if (GetWayNode().Data == 1)
                {
                    Get();
                    item3.HaveNot = true;
                }
                switch (GetWayNode().Data)
                {
                    case 0:
                        Get();
                        // The stored operator text comes from the resource string for the branch,
                        // not from the consumed token.
                        item3.LikeOperator = ResourceStrings.GetInternedString("", 0xEEFA);
                        break;
                    case 1:
                        Get();
                        item3.LikeOperator = ResourceStrings.GetInternedString("", 0xE8B7);
                        break;
                    case 2:
                        Get();
                        item3.LikeOperator = ResourceStrings.GetInternedString("", 0xE9DF);
                        break;
                    default:
                        throw new Exception(ResourceStrings.GetInternedString("", 0xF7D8));
                }
                // The pattern is parsed straight into the node's field through the out argument.
                ParseBitwiseExpression(out item3.Like);
                if (GetWayNode().Data == 1)
                {
                    Get();
                    // The escape value is parsed at the ParseAdditive level, one step tighter than
                    // the pattern.
                    ParseAdditive(out item3.Escape);
                }
                return;
            case 3 :
            {
                // After the optional negation, one token is consumed before Min and one between
                // Min and Max. Both bounds are parsed at the ParseBitwiseExpression level, so
                // neither can be a predicate.
                var item2 = new SQLExpressionBetween(SQLContext)
                {
                    LExpression = a
                };
                c = item2;
                if (GetWayNode().Data == 1)
                {
                    Get();
                    item2.HaveNot = true;
                }
                Get();
                ParseBitwiseExpression(out item2.Min);
                Get();
                ParseBitwiseExpression(out item2.Max);
                return;
            }
            case 4 :
                // Two tokens are consumed after the optional negation before the selector chooses
                // a subquery, an expression list or an object name as the IN target.
                var flag3 = false;
                if (GetWayNode().Data == 1)
                {
                    Get();
                    flag3 = true;
                }
                Get();
                Get();
                switch (GetWayNode().Data)
                {
                    case 0 :
                        c = new SQLExpressionInSubQuery(SQLContext, a);
                        ParseSubSelect(out ((SQLExpressionInSubQuery) c).SubQuery);
                        break;
                    case 1 :
                        c = new SQLExpressionInSet(SQLContext, a);
                        ParseExpressionList(out ((SQLExpressionInSet) c).SetItems);
                        break;
                    case 2 :
                        c = new SQLiteExpressionInTable(SQLContext, a);
                        ParseObjectName(out ((SQLiteExpressionInTable) c).Table);
                        break;
                    default:
                        throw new Exception(ResourceStrings.GetInternedString("", 0xF7D8));
                }
                ((SQLExpressionIn) c).HaveNot = flag3;
                // The closing token is consumed after whichever of the three targets was parsed.
                Get();
                return;
            case 5 :
                // The postfix null tests consume a single token and hold only the left operand.
                Get();
                c = new SQLExpressionNotNull(SQLContext, a);
                return;
            case 6 :
                Get();
                c = new SQLExpressionIsNullOp(SQLContext, a);
                return;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 0xF7D8));
        }
    }

    /// <summary>
    /// Head of the arithmetic chain. Case 1 parses an ordinary operand and the loop then appends
    /// operator and operand pairs left-associatively: x op y op z yields Binary(Binary(x, op, y),
    /// op, z).
    /// </summary>
    public void ParseBitwiseExpression(out SQLExpressionItem a)
    {
        switch (GetWayNode().Data)
        {
            case 0 :
            {
                SQLOperator operator2;
                SQLExpressionItem item;
                a = null;
                ParseArithmeticOperator(out operator2);
                ParseAdditive(out item);
                a = new SQLExpressionOperatorBinary(SQLContext, a, operator2, item);
                break;
            }
            case 1 :
                ParseAdditive(out a);
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 0xF7D8));
        }
        while (GetWayNode().Data == 1)
        {
            SQLOperator operator4;
            ParseArithmeticOperator(out operator4);
            SQLExpressionItem item3;
            ParseAdditive(out item3);
            a = new SQLExpressionOperatorBinary(SQLContext, a, operator4, item3);
        }
    }

    /// <summary>
    /// Each of the four branches only consumes one token; the operator node is built afterwards
    /// from the text of that token, t.val, so a new comparison token needs only a new case here.
    /// </summary>
    public void ParseComparisonOperator(out SQLOperator a)
    {
        switch (GetWayNode().Data)
        {
            case 0 :
                Get();
                break;
            case 1 :
                Get();
                break;
            case 2 :
                Get();
                break;
            case 3 :
                Get();
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 0xF7D8));
        }
        a = new SQLOperator(SQLContext, t.val);
    }

    /// <summary>
    /// Operands come from ParseBitwise, so those operators group before the ones here; with a op b
    /// op c the loop builds Binary(Binary(a, op, b), op, c).
    /// </summary>
    public void ParseAdditive(out SQLExpressionItem a)
    {
        ParseBitwise(out a);
        while (GetWayNode().Data == 1)
        {
            switch (GetWayNode().Data)
            {
                case 0 :
                    Get();
                    break;
                case 1 :
                    Get();
                    break;
                case 2 :
                    Get();
                    break;
                case 3 :
                    Get();
                    break;
                default:
                    throw new Exception(ResourceStrings.GetInternedString("", 0xF7D8));
            }
            // The operator text is the value of the token consumed by the switch just above.
            var operator2 = new SQLOperator(SQLContext, t.val);
            SQLExpressionItem item;
            ParseBitwise(out item);
            a = new SQLExpressionOperatorBinary(SQLContext, a, operator2, item);
        }
    }

    /// <summary>
    /// Works like ParseComparisonOperator: the branch consumes one token and the SQLOperator takes
    /// that token's text.
    /// </summary>
    public void ParseArithmeticOperator(out SQLOperator a)
    {
        switch (GetWayNode().Data)
        {
            case 0 :
                Get();
                break;
            case 1 :
                Get();
                break;
            case 2 :
                Get();
                break;
            case 3 :
                Get();
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 0xF7D8));
        }
        a = new SQLOperator(SQLContext, t.val);
    }

    /// <summary>
    /// Same left-folding loop as ParseAdditive, with two accepted operator branches and operands
    /// from ParseConcatenation.
    /// </summary>
    public void ParseBitwise(out SQLExpressionItem a)
    {
        ParseConcatenation(out a);
        while (GetWayNode().Data == 1)
        {
            switch (GetWayNode().Data)
            {
                case 0 :
                    Get();
                    break;
                case 1 :
                    Get();
                    break;
                default:
                    throw new Exception(ResourceStrings.GetInternedString("", 0xF7D8));
            }
            var operator2 = new SQLOperator(SQLContext, t.val);
            SQLExpressionItem item;
            ParseConcatenation(out item);
            a = new SQLExpressionOperatorBinary(SQLContext, a, operator2, item);
        }
    }

    /// <summary>
    /// Only one operator form is accepted here, so a single Get() is enough before the token text
    /// becomes the operator.
    /// </summary>
    public void ParseConcatenation(out SQLExpressionItem a)
    {
        ParseMultiplicative(out a);
        while (GetWayNode().Data == 1)
        {
            Get();
            var operator2 = new SQLOperator(SQLContext, t.val);
            SQLExpressionItem item;
            ParseMultiplicative(out item);
            a = new SQLExpressionOperatorBinary(SQLContext, a, operator2, item);
        }
    }

    /// <summary>
    /// Lowest binary level: operands come from ParseUnary and three operator branches are accepted;
    /// the result nests left to right like the levels above.
    /// </summary>
    public void ParseMultiplicative(out SQLExpressionItem a)
    {
        ParseUnary(out a);
        while (GetWayNode().Data == 1)
        {
            switch (GetWayNode().Data)
            {
                case 0 :
                    Get();
                    break;
                case 1 :
                    Get();
                    break;
                case 2 :
                    Get();
                    break;
                default:
                    throw new Exception(ResourceStrings.GetInternedString("", 0xF7D8));
            }
            var operator2 = new SQLOperator(SQLContext, t.val);
            SQLExpressionItem item;
            ParseUnary(out item);
            a = new SQLExpressionOperatorBinary(SQLContext, a, operator2, item);
        }
    }

    /// <summary>
    /// Prefix operators recurse into ParseUnary, so stacked prefixes nest from the outside in: two
    /// prefixes before x give Prefix(Prefix(x)).
    /// </summary>
    public void ParseUnary(out SQLExpressionItem a)
    {
        switch (GetWayNode().Data)
        {
            case 0 :
                switch (GetWayNode().Data)
                {
                    case 0 :
                        Get();
                        break;
                    case 1 :
                        Get();
                        break;
                    case 2 :
                        Get();
                        break;
                    case 3 :
                        Get();
                        break;
                    default:
                        throw new Exception(ResourceStrings.GetInternedString("", 0xF7D8));
                }
                a = new SQLExpressionOperatorPrefix(SQLContext, t.val);
                // The operand is written into the prefix node's LExpression through the cast after
                // the node is created from the operator token.
                ParseUnary(out ((SQLExpressionExpressionItem) a).LExpression);
                return;
            case 1 :
                ParsePrimary(out a);
                return;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 0xF7D8));
        }
    }

    /// <summary>
    /// Operand dispatcher; the selector picks among sixteen primary forms and anything else throws.
    /// </summary>
    public void ParsePrimary(out SQLExpressionItem a)
    {
        switch (GetWayNode().Data)
        {
            // Opening token, a full expression through ParseExpressionItem, then the closing
            // token; the result is wrapped in SQLExpressionBrackets so the grouping is kept in the
            // tree.
            case 0 :
                Get();
                ParseExpressionItem(out a);
                Get();
                a = new SQLExpressionBrackets(SQLContext, a);
                return;
            case 1 :
                ParseLiteral(out a);
                return;
            case 2 :
                // The column node is created before its reference is parsed into its Column field.
                a = new SQLExpressionColumn(SQLContext);
                ParseColumnReference(out ((SQLExpressionColumn) a).Column);
                return;
            case 3 :
                // A function call may be followed by cast arguments and then by an over clause.
                // Each one wraps the current a as the first item of a new AstNodeWithList followed
                // by a space, so a call with both becomes an SQLExpressionAnalytic whose list
                // starts with the SQLExpressionNodeList for the cast.
                ParseFunctionCall(out a);
                if (GetWayNode().Data == 1)
                {
                    var list = new AstNodeWithList(SQLContext);
                    list.Add(a);
                    list.Space();
                    a = new SQLExpressionNodeList(SQLContext) {Items = list};
                    ParseCastArguments(list);
                }
                if (GetWayNode().Data == 1)
                {
                    var list = new AstNodeWithList(SQLContext);
                    list.Add(a);
                    list.Space();
                    a = new SQLExpressionAnalytic(SQLContext) { Items = list };
                    ParseOverClause(list);
                }
                return;
            case 4 :
                // A scalar subquery sits between two consumed tokens.
                a = new SQLExpressionSelect(SQLContext);
                Get();
                ParseSubSelect(out ((SQLExpressionSelect) a).SubQuery);
                Get();
                return;
            case 5 :
                ParseSpecialExpression1(out a);
                return;
            case 6 :
                ParseSpecialExpression2(out a);
                return;
            case 7 :
                // Two tokens are consumed before the subquery and one after it.
                Get();
                Get();
                a = new SQLExpressionExists(SQLContext);
                ParseSubSelect(out ((SQLExpressionExists) a).SubQuery);
                Get();
                return;
            case 8 :
                ParseSpecialExpression3(out a);
                return;
            case 9 :
                ParseSpecialExpression4(out a);
                return;
            case 10 :
                ParseSpecialExpression5(out a);
                return;
            case 11 :
                ParseSpecialExpression6(out a);
                return;
            case 12 :
                // Cases 12 to 15 differ only in the symbol string. When the token text is longer
                // than one character, everything after its first character becomes Name, so a
                // five-character token gives a four-character name, and a one-character token
                // leaves Name unset.
                Get();
                a = new SQLExpressionParameter(SQLContext)
                {
                    Symbol = new AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 0xED6D))
                };
                if (t.val.Length > 1)
                {
                    ((SQLExpressionParameter) a).Name = new AstToken(SQLContext, t.val.Substring(1));
                }
                return;
            case 13 :
                Get();
                a = new SQLExpressionParameter(SQLContext)
                {
                    Symbol = new AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 0xEE11))
                };
                if (t.val.Length > 1)
                {
                    ((SQLExpressionParameter) a).Name = new AstToken(SQLContext, t.val.Substring(1));
                }
                return;
            case 14 :
                Get();
                a = new SQLExpressionParameter(SQLContext)
                {
                    Symbol = new AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 0xED4E))
                };
                if (t.val.Length > 1)
                {
                    ((SQLExpressionParameter) a).Name = new AstToken(SQLContext, t.val.Substring(1));
                }
                return;
            case 15 :
                Get();
                a = new SQLExpressionParameter(SQLContext)
                {
                    Symbol = new AstTokenSymbol(SQLContext, ResourceStrings.GetInternedString("", 0xE33F))
                };
                if (t.val.Length > 1)
                {
                    ((SQLExpressionParameter) a).Name = new AstToken(SQLContext, t.val.Substring(1));
                }
                return;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 0xF7D8));
        }
    }

    /// <summary>
    /// Every branch adds exactly one token to a new SQLExpressionConstant. flag stays false
    /// throughout and is passed with 2 to each add call.
    /// </summary>
    public void ParseLiteral(out SQLExpressionItem a)
    {
        a = new SQLExpressionConstant(SQLContext);
        var flag = false;
        switch (GetWayNode().Data)
        {
            case 0 :
                Get();
                ((SQLExpressionConstant) a).AddNumber(t.val, flag, 2);
                break;
            case 1 :
                Get();
                ((SQLExpressionConstant) a).AddNumber(t.val, flag, 2);
                break;
            case 2 :
                Get();
                ((SQLExpressionConstant) a).AddKeyword(ResourceStrings.GetInternedString("", 0xE1FA), flag, 2);
                break;
            case 3 :
            {
                AstTokenString str;
                // String literals are parsed by ParseStringLiteral and added as a finished token.
                ParseStringLiteral(out str);
                ((SQLExpressionConstant) a).Add(str);
                break;
            }
            case 4 :
                Get();
                ((SQLExpressionConstant) a).AddNumber(t.val, flag, 2);
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 0xF7D8));
        }
    }

    /// <summary>
    /// Parts are always inserted at index 0, so the list ends in reverse source order: for p1 then
    /// p2 then a final name the inserts give [p1], [p2, p1], [name, p2, p1]. Up to two qualifiers
    /// are read, each followed by one consumed separator token.
    /// </summary>
    public void ParseColumnReference(out SQLObjectColumn a)
    {
        a = new SQLObjectColumn(SQLContext);
        AstTokenIdentifier graph;
        if (GetWayNode().Data == 1)
        {
            if (GetWayNode().Data == 1)
            {
                ParseIdentifier3(out graph);
                a.Insert(0, graph);
                Get();
            }
            ParseIdentifier3(out graph);
            a.Insert(0, graph);
            Get();
        }
        // The final part is either an identifier or one of three fixed keywords whose text comes
        // from resources.
        switch (GetWayNode().Data)
        {
            case 0 :
                ParseIdentifier3(out graph);
                a.Insert(0, graph);
                break;
            case 1 :
                Get();
                a.InsertKeyword(0, ResourceStrings.GetInternedString("", 0xE789), false, 2);
                break;
            case 2 :
                Get();
                a.InsertKeyword(0, ResourceStrings.GetInternedString("", 0xF331), false, 2);
                break;
            case 3 :
                Get();
                a.InsertKeyword(0, ResourceStrings.GetInternedString("", 0xF7EB), false, 2);
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 0xF7D8));
        }
    }

    /// <summary>
    /// Parses the name, consumes the opening token and then builds either a function or an
    /// aggregate node, consuming the closing token at the end in both cases.
    /// </summary>
    public void ParseFunctionCall(out SQLExpressionItem a)
    {
        SQLQualifiedName name;
        SQLExpressionList list;
        var param = default(SQLAggregateParamPrefix);
        switch (GetWayNode().Data)
        {
            case 0 :
                ParseFunctionName(out name);
                break;
            case 1 :
                ParseQualifiedFunctionName(out name);
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 0xF7D8));
        }
        Get();
        switch (GetWayNode().Data)
        {
            // This branch consumes one token and builds an aggregate node with a name and no
            // Params.
            case 0 :
                Get();
                a = new SQLExpressionAggregate(SQLContext) { Name = name };
                break;
            case 1 :
                // An optional prefix token is read; only its second branch sets Distinct, so the
                // first keeps param at its default.
                if (GetWayNode().Data == 1)
                {
                    switch (GetWayNode().Data)
                    {
                        case 0 :
                            Get();
                            break;
                        case 1 :
                            Get();
                            param = SQLAggregateParamPrefix.Distinct;
                            break;
                        default:
                            throw new Exception(ResourceStrings.GetInternedString("", 0xF7D8));
                    }
                }
                ParseArgumentList(out list);
                // The node is a plain function only when none of the three SQLContext name checks
                // reports an aggregate.
                if (!SQLContext.IsNameOfPrefixedAggregate(name) && !SQLContext.IsNameOfAggregate(name) && !SQLContext.IsNameOfCustomAggregate(name))
                {
                    a = new SQLExpressionFunction(SQLContext);
                    ((SQLExpressionFunction) a).Name = name;
                    ((SQLExpressionFunction) a).Params = list;
                    break;
                }
                a = new SQLExpressionAggregate(SQLContext);
                ((SQLExpressionAggregate) a).Name = name;
                // SQLContext normalizes the aggregate's name after it is assigned and before the
                // prefix and parameters are set.
                SQLContext.AggregateNormalize(((SQLExpressionAggregate) a).Name);
                ((SQLExpressionAggregate) a).Prefix = param;
                ((SQLExpressionAggregate) a).Params = list;
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 0xF7D8));
        }
        Get();
    }

    /// <summary>
    /// Three tokens are consumed and fixed keyword, symbol and keyword text from resources is
    /// appended in their place, so the list's text comes from those strings and not from the source
    /// tokens. Then comes the expression, one consumed token and a closing symbol.
    /// </summary>
    public void ParseCastArguments(AstNodeWithList a)
    {
        Get();
        Get();
        Get();
        a.Keyword(ResourceStrings.GetInternedString("", 0xE649)).Symbol(ResourceStrings.GetInternedString("", 0xE275)).Keyword(ResourceStrings.GetInternedString("", 0xEA76)).Space();
        SQLExpressionItem item;
        ParseExpressionItem(out item);
        a.Add(item);
        Get();
        a.Symbol(ResourceStrings.GetInternedString("", 0xF3A4));
    }

    /// <summary>
    /// One token is consumed and replaced by a fixed keyword. Then either a bracketed order-by list
    /// is appended between the same two symbol strings that ParseCastArguments uses, or a single
    /// identifier is appended.
    /// </summary>
    public void ParseOverClause(AstNodeWithList a)
    {
        Get();
        a.Keyword(ResourceStrings.GetInternedString("", 0xE07A)).Space();
        switch (GetWayNode().Data)
        {
            case 0 :
            {
                Get();
                AstNodeWithList orderList;
                ParseOrderByList(out orderList);
                // The token after the order-by list is consumed before the symbols and the list
                // are appended, so the list comes before the closing symbol.
                Get();
                a.Symbol(ResourceStrings.GetInternedString("", 0xE275)).Add(orderList);
                a.Symbol(ResourceStrings.GetInternedString("", 0xF3A4));
                break;
            }
            case 1 :
            {
                AstTokenIdentifier identifier3;
                ParseIdentifier3(out identifier3);
                a.Add(identifier3);
                break;
            }
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 0xF7D8));
        }
    }
}
}
