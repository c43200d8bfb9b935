/*
 * Parses FROM-clause sources and SQL expressions by recursive descent and builds the matching AST
 * nodes, each created with SQLContext. Expression parsing goes down a fixed chain:
 * ParseAndExpression, ParseNotExpression, ParsePredicate, ParseAdditiveExpression,
 * ParseMultiplicativeExpression, ParseUnaryExpression and ParsePrimaryExpression. Each level takes
 * its operands from the next, so lower levels bind tighter. At every decision point the value of
 * GetWayNode().Data picks the branch, Get() consumes a token, and CurrentToken.val supplies the
 * text of the token just consumed. An unmatched choice throws an Exception whose message comes
 * from ResourceStrings.
 */
using System;
using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class QueryGrammarParser : BaseParser
{
    /// <summary>
    /// Builds one FROM item: a bracketed group of sources, a bracketed subquery, a function call
    /// with arguments, or a named object. Every branch that does not throw assigns n, as the out
    /// parameter requires.
    /// </summary>
    public void ParseFromSource4(out SQLFromSource n)
    {
        switch (GetWayNode().Data)
        {
        case 0:
            Get(); /*(*/
            switch (GetWayNode().Data)
            {
            case 0:
                // The group node exists before ParseFromGroup fills it. Unlike the subquery
                // branch, no alias is read after the closing bracket.
                n = new SQLFromGroup(SQLContext);
                ParseFromGroup((SQLFromGroup)n);
                Get(); /*)*/
                break;
            case 1:
                n = new SQLFromQuery(SQLContext);
                ParseSubSelectStatement(out ((SQLFromQuery)n).SubQuery);
                Get(); /*)*/
                // In the subquery branch the alias is read unconditionally, with no check of the
                // next choice first.
                ParseAlias(out n.Alias);
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }
            break;
        case 1:
            n = new SQLFromFunction(SQLContext);
            ParseDatabaseObject(out ((SQLFromFunction)n).Name);
            Get(); /*(*/
            // The argument list can be empty, because ParseExpressionList returns an empty list
            // when its first check is not 1.
            ParseExpressionList(out ((SQLFromFunction)n).Params);
            Get(); /*)*/
            break;
        case 2:
            n = new SQLFromObject(SQLContext);
            ParseDatabaseObject(out ((SQLFromObject)n).Name);
            // An alias is read only when the next choice is 1; otherwise n.Alias keeps its
            // constructor value.
            if (GetWayNode().Data == 1)
                ParseAlias(out n.Alias);
            break;
        default:
            throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// Parses one entry that follows a source in a FROM list. Case 0 is a plain separated source
    /// with no join kind. Case 1 consumes two tokens and marks a cross join. Case 2 reads a join
    /// kind, the joined source and an ON condition.
    /// </summary>
    public void ParseJoinedSource(out SQLFromSource n)
    {
        SQLJoinKind joinKind;
        SQLFromGroup g;
        SQLFromSource t2;

        switch (GetWayNode().Data)
        {
        case 0:
            Get();
            ParseFromSource4(out n);
            // A null JoinKind is what distinguishes a separated entry from a joined one.
            n.JoinKind = null;
            break;
        case 1:
            Get();
            Get();
            ParseFromSource4(out n);
            n.JoinKind = new SQLJoinKindCross(SQLContext);
            break;
        case 2:
            // Every inner path either assigns joinKind or throws, so it is never null once the
            // switch finishes.
            joinKind = null;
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
                    default:
                        throw new Exception(ResourceStrings.GetInternedString("", 63448));
                    }

                    // This cast is reached only after the left or right branch above, so joinKind
                    // is one of those two kinds here.
                    if (GetWayNode().Data == 1)
                    {
                        Get();
                        ((SQLJoinKindOuter)joinKind).Outer = true;
                    }

                    break;
                default:
                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
                }

                break;
            case 1:
                // When no kind token is present, the join defaults to inner and no token is
                // consumed.
                joinKind = new SQLJoinKindInner(SQLContext);
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }

            // Consumes one more token before the joined source is parsed.
            Get();
            ParseFromSource4(out n);
            // When further joined entries follow, the source is wrapped in a new group together
            // with each of them, parsed recursively. The join kind and ON condition assigned below
            // then land on the group, not on the inner source.
            if (GetWayNode().Data == 1)
            {
                g = new SQLFromGroup(SQLContext);
                g.Add(n);
                n = g;
                ParseJoinedSource(out t2);
                g.Add(t2);
                while (GetWayNode().Data == 1)
                {
                    ParseJoinedSource(out t2);
                    g.Add(t2);
                }
            }

            // This runs after the optional wrapping, so n already refers to the group when one was
            // made.
            n.JoinKind = joinKind;
            // Consumes the token that precedes the ON condition.
            Get();
            ParseExpressionTarget(out n.JoinOn);
            break;
        default:
            throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// Always returns a new alias node. AsKeyword records whether an extra token was consumed
    /// before the identifier.
    /// </summary>
    public void ParseAlias(out SQLAliasObjectAlias n)
    {
        n = new SQLAliasObjectAlias(SQLContext);
        if (GetWayNode().Data == 1)
        {
            Get();
            n.AsKeyword = true;
        }

        ParseIdentifier(out n.Alias);
    }

    /// <summary>
    /// Reads zero or more comma-separated items and returns an empty list, never null, when the
    /// first check is not 1. For example, "a, b, c" adds a, then the loop runs twice.
    /// </summary>
    public void ParseExpressionList(out SQLExpressionList n)
    {
        n = new SQLExpressionList(SQLContext);
        SQLExpressionItem item;
        if (GetWayNode().Data != 1)
            return;

        ParseExpressionItem(out item);
        n.Add(item);
        while (GetWayNode().Data == 1)
        {
            Get(); /*,*/
            ParseExpressionItem(out item);
            n.Add(item);
        }
    }

    /// <summary>
    /// Wraps the raw text of the consumed token; nothing is stripped or unescaped here.
    /// </summary>
    public void ParseStringToken(out AstTokenString n)
    {
        Get();
        n = new AstTokenString(SQLContext, CurrentToken.val);
    }

    /// <summary>
    /// Unlike ParseExpressionList, this always reads at least one item before looking for commas.
    /// </summary>
    public void ParseInSetItems(out SQLExpressionList n)
    {
        n = new SQLExpressionList(SQLContext);
        SQLExpressionItem item;
        ParseExpressionItem(out item);
        n.Add(item);
        while (GetWayNode().Data == 1)
        {
            Get(); /*,*/
            ParseExpressionItem(out item);
            n.Add(item);
        }
    }

    /// <summary>
    /// Flattens a chain into a single SQLExpressionAnd rather than nesting nodes. The node is
    /// created lazily on the first joiner, so a lone operand is returned unwrapped. For example, p
    /// AND q AND r gives one node with three children, while p alone stays p.
    /// </summary>
    public void ParseAndExpression(out SQLExpressionItem n)
    {
        SQLExpressionAnd b = null;
        ParseNotExpression(out n);
        while (GetWayNode().Data == 1)
        {
            Get();
            if (b == null)
            {
                b = new SQLExpressionAnd(SQLContext);
                b.Add(n);
            }

            ParseNotExpression(out n);
            b.Add(n);
        }

        // n is replaced only when at least one joiner was consumed; b is still null otherwise.
        if (b != null)
            n = b;
    }

    /// <summary>
    /// Each prefix token consumed in case 0 adds one more SQLExpressionNot around the recursively
    /// parsed operand. Two such tokens therefore give two nested nodes.
    /// </summary>
    public void ParseNotExpression(out SQLExpressionItem n)
    {
        switch (GetWayNode().Data)
        {
        case 0:
            Get();
            ParseNotExpression(out n);
            n = new SQLExpressionNot(SQLContext, n);
            break;
        case 1:
            ParsePredicate(out n);
            break;
        default:
            throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// In case 0 the tail is parsed with no left operand, so the node it builds gets null as its
    /// left side.
    /// </summary>
    public void ParsePredicate(out SQLExpressionItem n)
    {
        switch (GetWayNode().Data)
        {
        case 0:
            n = null;
            ParsePredicateTail(ref n);
            break;
        case 1:
            ParseAdditiveExpression(out n);
            if (GetWayNode().Data == 1)
                ParsePredicateTail(ref n);
            break;
        default:
            throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// Replaces n with a new node that holds the previous n as its left operand. Because n is
    /// passed by ref, the caller's variable receives the result.
    /// </summary>
    public void ParsePredicateTail(ref SQLExpressionItem n)
    {
        bool haveNot = false;
        SQLOperator o;
        SQLExpressionItem t2;
        SQLExpressionLikeTemplate byTemplate;
        SQLExpressionBetween between;
        SQLExpressionIn inExpression;

        switch (GetWayNode().Data)
        {
        case 0:
            ParseComparisonOperator(out o);
            // The right side is a full predicate, so chained comparisons nest to the right. For a
            // = b = c, the right side parses "b = c" with its own tail, giving a = (b = c).
            ParsePredicate(out t2);
            n = new SQLExpressionOperatorBinary(SQLContext, n, o, t2);
            break;
        case 1:
            Get();
            // The IS node is built before the optional negation is read. The final Get consumes
            // the token that ends the test.
            n = new SQLExpressionIsNull(SQLContext, n);
            if (GetWayNode().Data == 1)
            {
                Get();
                ((SQLExpressionIs)n).HaveNot = true;
            }

            Get();
            break;
        case 2:
            byTemplate = new SQLExpressionLikeTemplate(SQLContext);
            byTemplate.LExpression = n;
            n = byTemplate;
            if (GetWayNode().Data == 1)
            {
                Get();
                byTemplate.HaveNot = true;
            }

            Get();
            // The operator text is set to the literal "LIKE", not taken from CurrentToken.
            byTemplate.LikeOperator = "LIKE";
            // The pattern and the escape are additive expressions, so any comparison inside them
            // needs brackets.
            ParseAdditiveExpression(out byTemplate.Like);
            if (GetWayNode().Data == 1)
            {
                Get();
                ParseAdditiveExpression(out byTemplate.Escape);
            }

            break;
        case 3:
            between = new SQLExpressionBetween(SQLContext);
            between.LExpression = n;
            n = between;
            if (GetWayNode().Data == 1)
            {
                Get();
                between.HaveNot = true;
            }

            // Each Get here consumes the token that comes before the minimum and before the
            // maximum bound.
            Get();
            ParseAdditiveExpression(out between.Min);
            Get();
            ParseAdditiveExpression(out between.Max);
            break;
        case 4:
            // Negation is held in a local because the IN node's type, subquery or set, is chosen
            // only after it is read.
            if (GetWayNode().Data == 1)
            {
                Get();
                haveNot = true;
            }

            Get();
            Get(); /*(*/
            switch (GetWayNode().Data)
            {
            case 0:
                inExpression = new SQLExpressionInSubQuery(SQLContext, n);
                n = inExpression;
                ParseSubSelectStatement(out ((SQLExpressionInSubQuery)inExpression).SubQuery);
                break;
            case 1:
                inExpression = new SQLExpressionInSet(SQLContext, n);
                n = inExpression;
                ParseInSetItems(out ((SQLExpressionInSet)inExpression).SetItems);
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }

            // Applied after the switch so that both node types receive it.
            inExpression.HaveNot = haveNot;
            Get(); /*)*/
            break;
        default:
            throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// All six branches just consume one token, so the switch only checks that the choice is valid.
    /// The operator text is taken from CurrentToken.val afterwards.
    /// </summary>
    public void ParseComparisonOperator(out SQLOperator n)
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
            throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }

        n = new SQLOperator(SQLContext, CurrentToken.val);
    }

    /// <summary>
    /// Builds left-associative nodes. For a - b + c, n first becomes (a - b), and the loop then
    /// wraps that as ((a - b) + c).
    /// </summary>
    public void ParseAdditiveExpression(out SQLExpressionItem n)
    {
        ParseMultiplicativeExpression(out n);
        while (GetWayNode().Data == 1)
        {
            SQLOperator o;
            SQLExpressionItem t2;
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
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }

            o = new SQLOperator(SQLContext, CurrentToken.val);
            ParseMultiplicativeExpression(out t2);
            n = new SQLExpressionOperatorBinary(SQLContext, n, o, t2);
        }
    }

    /// <summary>
    /// Operands of additive expressions come from here, so multiplication binds tighter. For
    /// example, a + b * c parses as a + (b * c).
    /// </summary>
    public void ParseMultiplicativeExpression(out SQLExpressionItem n)
    {
        ParseUnaryExpression(out n);
        while (GetWayNode().Data == 1)
        {
            SQLOperator o;
            SQLExpressionItem t2;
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
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }

            o = new SQLOperator(SQLContext, CurrentToken.val);
            ParseUnaryExpression(out t2);
            n = new SQLExpressionOperatorBinary(SQLContext, n, o, t2);
        }
    }

    /// <summary>
    /// The prefix operator's text comes from the consumed token, and its operand is parsed
    /// recursively into LExpression. Two prefix tokens before x therefore give two nested prefix
    /// nodes.
    /// </summary>
    public void ParseUnaryExpression(out SQLExpressionItem n)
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
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }

            n = new SQLExpressionOperatorPrefix(SQLContext, CurrentToken.val);
            ParseUnaryExpression(out ((SQLExpressionExpressionItem)n).LExpression);
            break;
        case 1:
            ParsePrimaryExpression(out n);
            break;
        default:
            throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// Dispatches on fourteen choices: brackets, constants, columns, functions, subqueries, EXISTS,
    /// literals, parameters and casts.
    /// </summary>
    public void ParsePrimaryExpression(out SQLExpressionItem n)
    {
        switch (GetWayNode().Data)
        {
        case 0:
            Get(); /*(*/
            ParseExpressionItem(out n);
            Get(); /*)*/
            // Wraps the inner item in a brackets node, so the tree keeps the parentheses the text
            // had.
            n = new SQLExpressionBrackets(SQLContext, n);
            break;
        case 1:
            ParseConstant(out n);
            break;
        case 2:
            n = new SQLExpressionColumn(SQLContext);
            ParseColumnName(out ((SQLExpressionColumn)n).Column);
            break;
        case 3:
            ParseAggregateOrFunction(out n);
            break;
        case 4:
            n = new SQLExpressionSelect(SQLContext);
            Get(); /*(*/
            ParseSubSelectStatement(out ((SQLExpressionSelect)n).SubQuery);
            Get(); /*)*/
            break;
        case 5:
            Get(); /*EXISTS*/
            Get(); /*(*/
            n = new SQLExpressionExists(SQLContext);
            ParseSubSelectStatement(out ((SQLExpressionExists)n).SubQuery);
            Get(); /*)*/
            break;
        case 6:
            ParseSignedLiteral(out n);
            break;
        case 7:
            ParseBuiltinLiteral(out n);
            break;
        case 8:
            ParseNegatedOperand(out n);
            break;
        case 9:
            ParseKeywordPrefixedExpression(out n);
            break;
        case 10:
            Get();
            // Cases 10 to 12 differ only in the symbol stored. The name is the token text minus
            // its first character, and it is set only when the token is longer than one character.
            // For example, "@id" gives the name "id", while a lone "?" gives no name.
            n = new SQLExpressionParameter(SQLContext);
            ((SQLExpressionParameter)n).Symbol = new AstTokenSymbol(SQLContext, "?");
            if (CurrentToken.val.Length > 1)
                ((SQLExpressionParameter)n).Name =
                    new AstToken(SQLContext, CurrentToken.val.Substring(1));
            break;
        case 11:
            Get();
            n = new SQLExpressionParameter(SQLContext);
            ((SQLExpressionParameter)n).Symbol = new AstTokenSymbol(SQLContext, "@@");
            if (CurrentToken.val.Length > 1)
                ((SQLExpressionParameter)n).Name =
                    new AstToken(SQLContext, CurrentToken.val.Substring(1));
            break;
        case 12:
            Get();
            n = new SQLExpressionParameter(SQLContext);
            ((SQLExpressionParameter)n).Symbol = new AstTokenSymbol(SQLContext, "@");
            if (CurrentToken.val.Length > 1)
                ((SQLExpressionParameter)n).Name =
                    new AstToken(SQLContext, CurrentToken.val.Substring(1));
            break;
        case 13:
            ParseCastExpression(out n);
            break;
        default:
            throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// c is assigned to n before the switch, so the out parameter is set on every path that does
    /// not throw. Each case consumes exactly one token, through ParseStringToken in case 3. Number
    /// and plain-string cases keep the token's raw text. Keyword cases store a fixed string from
    /// ResourceStrings instead of the token text.
    /// </summary>
    public void ParseConstant(out SQLExpressionItem n)
    {
        SQLExpressionConstant c = new SQLExpressionConstant(SQLContext);
        n = c;
        AstTokenString s;
        switch (GetWayNode().Data)
        {
        case 0:
            Get();
            c.AddNumber(CurrentToken.val, false, MsgFlags.Choosing);
            break;
        case 1:
            Get();
            c.AddNumber(CurrentToken.val, false, MsgFlags.Choosing);
            break;
        case 2:
            Get();
            c.AddKeyword(ResourceStrings.GetInternedString("", 57850), false, MsgFlags.Choosing);
            break;
        case 3:
            ParseStringToken(out s);
            c.Add(s);
            break;
        case 4:
            Get();
            c.AddNumber(CurrentToken.val, false, MsgFlags.Choosing);
            break;
        case 5:
            Get();
            c.AddKeyword(ResourceStrings.GetInternedString("", 61774), false, MsgFlags.Choosing);
            break;
        case 6:
            Get();
            c.AddKeyword(ResourceStrings.GetInternedString("", 58871), false, MsgFlags.Choosing);
            break;
        case 7:
            Get();
            c.AddKeyword(ResourceStrings.GetInternedString("", 61645), false, MsgFlags.Choosing);
            break;
        case 8:
            Get();
            c.AddKeyword(ResourceStrings.GetInternedString("", 58449), false, MsgFlags.Choosing);
            break;
        case 9:
            Get();
            c.AddString(CurrentToken.val, false, MsgFlags.Choosing);
            break;
        default:
            throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }
}
}
