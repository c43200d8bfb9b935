/*
 * Parses the operand-level parts of SQL expressions into objects tied to SQLContext: constants and
 * keyword values, column names, function or aggregate calls, windowed calls, CASE, CAST,
 * SUBSTRING, IN lists, a NOT form with a bracketed list, and nested bracketed lists. The methods
 * share one pattern: the value of GetWayNode().Data picks a branch or decides whether an optional
 * part or loop pass is taken, Get() moves past tokens, and currentToken.Text2 supplies literal
 * text. Because these methods call each other and ParseOrExpression recursively, the number and
 * order of Get() calls in each must stay in step with the token sequence. Any branch value that is
 * not handled throws an Exception with the message "SQLParserError".
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class ExpressionParser2 : BaseParser
{
    /// <summary>
    /// Always creates an SQLExpressionConstant and fills it according to a branch value from 0 to
    /// 18. Cases 0 and 1 add numbers, 2 to 4 add fixed keywords, 5 and 6 add strings, 7 adds a
    /// string token, 8 delegates, 9 adds a type and a string, and 10 to 18 add further fixed
    /// keywords. Any other value throws.
    /// </summary>
    public void ParseConstant(out SQLExpressionItem a)
    {
        a = new SQLExpressionConstant(SQLContext);
        switch (GetWayNode().Data)
        {
            case 0:
                // Get() runs before the Add call, so the number added is the Text2 of currentToken
                // after the move.
                Get();
                ((SQLExpressionConstant)a).AddNumber(currentToken.Text2, false, 2);
                break;
            case 1:
                Get();
                ((SQLExpressionConstant)a).AddNumber(currentToken.Text2, false, 2);
                break;
            case 2:
                Get();
                ((SQLExpressionConstant)a).AddKeyword("CURRENT_TIMESTAMP", false, 2);
                break;
            case 3:
                Get();
                ((SQLExpressionConstant)a).AddKeyword("CURRENT_DATE", false, 2);
                break;
            case 4:
                Get();
                ((SQLExpressionConstant)a).AddKeyword("CURRENT_TIME", false, 2);
                break;
            case 5:
                Get();
                ((SQLExpressionConstant)a).AddString(currentToken.Text2, false, 2);
                break;
            case 6:
                Get();
                ((SQLExpressionConstant)a).AddString(currentToken.Text2, false, 2);
                break;
            case 7:
                ParseStringToken(out AstTokenString s1);
                ((SQLExpressionConstant)a).Add(s1);
                break;
            case 8:
                // Branch 8 passes the constant that was already created to
                // AppendConstantExpression, so it is filled in place and a is not replaced.
                AppendConstantExpression(a);
                break;
            case 9:
                // The type is parsed before the string token, but both are added only afterwards,
                // giving type, a space, then the string.
                SQLType(out SQLType type);
                ParseStringToken(out AstTokenString s2);
                ((SQLExpressionConstant)a).Add(type);
                ((SQLExpressionConstant)a).AddSpace();
                ((SQLExpressionConstant)a).Add(s2);
                break;
            case 10:
                Get();
                ((SQLExpressionConstant)a).AddKeyword("RANK");
                // This is an optional argument taken when the branch value is 1. The second Get()
                // lands on the token whose text is read as the number, and the third moves past
                // the token after it. The parentheses are emitted as fixed symbols, not copied
                // from tokens.
                if (GetWayNode().Data == 1)
                {
                    Get();
                    Get();
                    ((SQLExpressionConstant)a).Symbol("(").Number(currentToken.Text2);
                    Get();
                    ((SQLExpressionConstant)a).Symbol(")");
                }
                break;
            case 11:
                Get();
                ((SQLExpressionConstant)a).AddKeyword("ROW_NUMBER");
                break;
            case 12:
                Get();
                ((SQLExpressionConstant)a).AddKeyword("DENSE_RANK");
                if (GetWayNode().Data == 1)
                {
                    Get();
                    Get();
                    ((SQLExpressionConstant)a).Symbol("(").Number(currentToken.Text2);
                    Get();
                    ((SQLExpressionConstant)a).Symbol(")");
                }
                break;
            case 13:
                Get();
                ((SQLExpressionConstant)a).AddKeyword("PERCENT_RANK");
                if (GetWayNode().Data == 1)
                {
                    Get();
                    Get();
                    ((SQLExpressionConstant)a).Symbol("(").Number(currentToken.Text2);
                    Get();
                    ((SQLExpressionConstant)a).Symbol(")");
                }
                break;
            case 14:
                Get();
                ((SQLExpressionConstant)a).AddKeyword("position");
                if (GetWayNode().Data == 1)
                {
                    Get();
                    Get();
                    ((SQLExpressionConstant)a).Symbol("(").Number(currentToken.Text2);
                    Get();
                    ((SQLExpressionConstant)a).Symbol(")");
                }
                break;
            case 15:
                Get();
                ((SQLExpressionConstant)a).AddKeyword("UNKNOWN_POSITION");
                break;
            case 16:
                // These branches use the one-argument AddKeyword overload, while branches 2 to 4
                // pass false and 2, so the same keyword text is added with different settings
                // depending on the branch.
                Get();
                ((SQLExpressionConstant)a).AddKeyword("CURRENT_TIME");
                break;
            case 17:
                Get();
                ((SQLExpressionConstant)a).AddKeyword("CURRENT_DATE");
                break;
            case 18:
                Get();
                ((SQLExpressionConstant)a).AddKeyword("CURRENT_TIMESTAMP");
                break;
            default:
                throw new Exception("SQLParserError");
        }
    }

    /// <summary>
    /// Builds an SQLObjectColumn from up to five name parts. Each nested level is entered only when
    /// its branch value is 1, so the number of levels taken decides how many parts come before the
    /// final identifier. For example, if the outer test is 1 and the second is not, the method
    /// reads an identifier, calls Get(), then reads another identifier, giving two parts.
    /// </summary>
    public void ParseColumnName(out SQLObjectColumn a)
    {
        a = new SQLObjectColumn(SQLContext);
        AstTokenIdentifier name;
        if (GetWayNode().Data == 1)
        {
            if (GetWayNode().Data == 1)
            {
                if (GetWayNode().Data == 1)
                {
                    if (GetWayNode().Data == 1)
                    {
                        // The deepest prefix part may be an identifier or a star, and the star is
                        // inserted as an identifier with the text "*".
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                ParseIdentifier10(out name);
                                a.Insert(0, name);
                                break;
                            case 1:
                                a.InsertIdentifier(0, "*", false, 2);
                                break;
                            default:
                                throw new Exception("SQLParserError");
                        }
                        // Each prefix part is followed by Get() to move past the token between it
                        // and the next part.
                        Get();
                    }

                    switch (GetWayNode().Data)
                    {
                        case 0:
                            ParseIdentifier10(out name);
                            a.Insert(0, name);
                            break;
                        case 1:
                            a.InsertIdentifier(0, "*", false, 2);
                            break;
                        default:
                            throw new Exception("SQLParserError");
                    }
                    Get();
                }

                switch (GetWayNode().Data)
                {
                    case 0:
                        ParseIdentifier10(out name);
                        a.Insert(0, name);
                        break;
                    case 1:
                        a.InsertIdentifier(0, "*", false, 2);
                        break;
                    default:
                        throw new Exception("SQLParserError");
                }
                Get();
            }

            // At the outermost prefix level only an identifier is accepted, not a star.
            ParseIdentifier10(out name);
            a.Insert(0, name);

            Get();
        }

        // The final part is read on every path, even when no prefix level is taken.
        ParseIdentifier10(out name);
        a.Insert(0, name);
    }

    /// <summary>
    /// Reads a name in one of two qualified-name forms, then one of two shapes. The first is an
    /// empty-argument form that always yields an aggregate. The second is an argument list, where
    /// the name decides between an aggregate and a plain function.
    /// </summary>
    public void ParseFunctionOrAggregate(out SQLExpressionItem a)
    {
        SQLAggregateParamPrefix sqlParamPrefix = default(SQLAggregateParamPrefix);
        SQLOrderByClause sqlOrder = null;
        SQLQualifiedName a1;
        switch (GetWayNode().Data)
        {
            case 0:
                ParseQualifiedName2(out a1);
                break;
            case 1:
                ParseQualifiedName(out a1);
                break;
            default:
                throw new Exception("SQLParserError");
        }
        // This Get() after the name and the final Get() of the method frame the argument part.
        Get();

        switch (GetWayNode().Data)
        {
            case 0:
                // Branch 0 takes one extra Get() and builds an aggregate with only a name. Prefix
                // keeps its default, and Params and OrderBy are not set.
                Get();
                a = new SQLExpressionAggregate(SQLContext);
                ((SQLExpressionAggregate)a).Name = a1;
                break;
            case 1:
                // This is the optional prefix. Both choices consume one token, but only choice 1
                // sets Distinct, and choice 0 leaves the default value.
                if (GetWayNode().Data == 1)
                    switch (GetWayNode().Data)
                    {
                        case 0:
                            Get();
                            break;
                        case 1:
                            Get();
                            sqlParamPrefix = SQLAggregateParamPrefix.Distinct;
                            break;
                        default:
                            throw new Exception("SQLParserError");
                    }

                ParseExpressionList(out SQLExpressionList p);
                if (GetWayNode().Data == 1)
                    ParseOrderByClause(out sqlOrder);

                // The four SQLContext name checks are joined with OR, so a name accepted by any
                // one of them becomes an aggregate and never a plain function.
                if (SQLContext.IsNameOfPrefixedAggregate(a1) || SQLContext.IsNameOfAggregate(a1) ||
                    SQLContext.IsNameOfMultiparamAggregate(a1) || SQLContext.IsNameOfCustomAggregate(a1))
                {
                    a = new SQLExpressionAggregate(SQLContext);
                    ((SQLExpressionAggregate)a).Name = a1;
                    // AggregateNormalize is applied to the Name object already stored on the
                    // aggregate.
                    SQLContext.AggregateNormalize(((SQLExpressionAggregate)a).Name);
                    ((SQLExpressionAggregate)a).Prefix = sqlParamPrefix;
                    ((SQLExpressionAggregate)a).Params = p;
                    ((SQLExpressionAggregate)a).OrderBy = sqlOrder;
                }
                else
                {
                    a = new SQLExpressionFunction(SQLContext);
                    ((SQLExpressionFunction)a).Name = a1;
                    ((SQLExpressionFunction)a).Params = p;
                    // The function object is given only Name and Params, so a parsed order-by
                    // clause is disposed here rather than kept.
                    if (sqlOrder != null) sqlOrder.Dispose();
                }
                break;
            default:
                throw new Exception("SQLParserError");
        }

        Get();
    }

    /// <summary>
    /// Wraps a function or aggregate call and the bracketed window part after it in one
    /// AstNodeWithList. Keywords and symbols are emitted as fixed text, not copied from tokens.
    /// </summary>
    public void ParseOverClause(out SQLExpressionItem a)
    {
        a = new SQLExpressionNodeList(SQLContext);
        AstNodeWithList astnode = new AstNodeWithList(SQLContext);
        ((SQLExpressionNodeList)a).Items = astnode;
        ParseFunctionOrAggregate(out SQLExpressionItem sn1);
        astnode.Add(sn1);
        astnode.AddSpace();
        Get();
        astnode.AddKeyword("PARTITION");
        astnode.AddSpace();
        Get();
        astnode.AddSymbol("(");
        // byOrder records whether the first optional part was taken, so a space goes before the
        // second part only when something comes before it.
        bool byOrder = false;
        if (GetWayNode().Data == 1)
        {
            Get();
            byOrder = true;
            astnode.AddKeyword("ORDER");
            astnode.AddSpace();
            Get();
            astnode.AddKeyword("BY");
            astnode.AddSpace();
            ParseOrExpression(out sn1);
            astnode.Add(sn1);
            // Each extra pass consumes a token and adds a comma and a space before the expression,
            // so items come out as "a, b, c".
            while (GetWayNode().Data == 1)
            {
                Get();
                ParseOrExpression(out SQLExpressionItem sn2);
                astnode.AddSymbol(",");
                astnode.AddSpace();
                astnode.Add(sn2);
            }
        }

        if (GetWayNode().Data == 1)
        {
            if (byOrder)
                astnode.AddSpace();
            astnode.AddKeyword("OVER");
            astnode.AddSpace();
            astnode.AddKeyword("BY");
            astnode.AddSpace();
            ParseOrderByClause(out SQLOrderByClause sn3);
            astnode.Add(sn3);
        }

        // The closing Get() and ")" happen whether or not either optional part was taken, so
        // skipping both gives just "(" followed by ")".
        Get();
        astnode.AddSymbol(")");
    }

    /// <summary>
    /// Builds an SQLExpressionCaseFunction in order: an optional operand after the leading token,
    /// at least one test/result item, more items while the branch value is 1, an optional else
    /// expression, then a closing token.
    /// </summary>
    public void ParseCaseExpression(out SQLExpressionItem a)
    {
        Get();
        SQLExpressionCaseFunction caseFn = new SQLExpressionCaseFunction(SQLContext);
        a = caseFn;
        if (GetWayNode().Data == 1)
        {
            ParseOrExpression(out caseFn.Value);
        }

        // The first item is added before its parts are parsed, and the out arguments fill the
        // item's fields in place.
        SQLCaseFunctionItem sn1 = new SQLCaseFunctionItem(SQLContext);
        caseFn.Add(sn1);
        Get();
        ParseOrExpression(out sn1.Test);
        Get();
        ParseOrExpression(out sn1.Result);
        // Each loop pass creates a new item, so earlier items keep their own Test and Result.
        while (GetWayNode().Data == 1)
        {
            sn1 = new SQLCaseFunctionItem(SQLContext);
            caseFn.Add(sn1);
            Get();
            ParseOrExpression(out sn1.Test);
            Get();
            ParseOrExpression(out sn1.Result);
        }

        // When no else part is taken, ElseExpression is left as it was.
        if (GetWayNode().Data == 1)
        {
            Get();
            ParseOrExpression(out caseFn.ElseExpression);
        }

        Get();
    }

    /// <summary>
    /// Two Get() calls move past the leading tokens. The operand and the target type are then
    /// parsed straight into the cast's fields, with one Get() between them and one after.
    /// </summary>
    public void ParseCastExpression2(out SQLExpressionItem a)
    {
        SQLExpressionCast sqlCast = new SQLExpressionCast(SQLContext);
        a = sqlCast;
        Get();
        Get();
        ParseOrExpression(out sqlCast.LExpression);
        Get();
        SQLType(out sqlCast.CastToType);
        Get();
    }

    /// <summary>
    /// Collects two or three ParseOrExpression results, in order, into the Params list of an
    /// SQLExpressionFunctionSubString.
    /// </summary>
    public void ParseSubStringFunction(out SQLExpressionItem a)
    {
        Get();
        Get();
        ParseOrExpression(out SQLExpressionItem sn1);
        a = new SQLExpressionFunctionSubString(SQLContext);
        ((SQLExpressionFunctionSubString)a).Params = new SQLExpressionList(SQLContext);
        ((SQLExpressionFunctionSubString)a).Params.Add(sn1);

        // Both choices consume one token and add nothing, so either accepted token gives the same
        // tree.
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                break;
            case 1:
                Get();
                break;
            default:
                throw new Exception("SQLParserError");
        }

        // Reassigning sn1 does not change the entry already added, because Params holds the
        // earlier object, not the variable.
        ParseOrExpression(out sn1);
        ((SQLExpressionFunctionSubString)a).Params.Add(sn1);
        // The third argument is optional, and without it Params has two entries.
        if (GetWayNode().Data == 1)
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
                    throw new Exception("SQLParserError");
            }

            ParseOrExpression(out sn1);
            ((SQLExpressionFunctionSubString)a).Params.Add(sn1);
        }

        Get();
    }

    /// <summary>
    /// Chooses between an expression list and a comparison expression by branch value, without
    /// consuming any token itself.
    /// </summary>
    public void ParseValueExpression(out SQLExpressionItem a)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                ParseExpressionList(out a);
                break;
            case 1:
                ParseComparisonExpression(out a);
                break;
            default:
                throw new Exception("SQLParserError");
        }
    }

    /// <summary>
    /// Builds an IN node whose brackets and commas are fixed symbols. Its contents are either a
    /// comma-separated list of expressions and nested lists, or a subselect in parentheses.
    /// </summary>
    public void ParseInList(out SQLExpressionItem a)
    {
        AstNodeWithList sn1 = new AstNodeWithList(SQLContext);
        a = new SQLExpressionNodeList(SQLContext);
        ((SQLExpressionNodeList)a).Items = sn1;
        Get();
        sn1.Keyword("IN");
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                sn1.Symbol("(");
                // Each element may be a plain expression or a nested list, and ParseNodeList
                // renders a nested list with its own brackets.
                switch (GetWayNode().Data)
                {
                    case 0:
                        ParseOrExpression(out SQLExpressionItem sn2);
                        sn1.Node(sn2);
                        break;
                    case 1:
                        ParseNodeList(out AstNodeWithList sn3);
                        sn1.Node(sn3);
                        break;
                    default:
                        throw new Exception("SQLParserError");
                }

                while (GetWayNode().Data == 1)
                {
                    Get();
                    sn1.Symbol(",").Space();
                    switch (GetWayNode().Data)
                    {
                        case 0:
                            ParseOrExpression(out SQLExpressionItem sn2);
                            sn1.Node(sn2);
                            break;
                        case 1:
                            ParseNodeList(out AstNodeWithList sn3);
                            sn1.Node(sn3);
                            break;
                        default:
                            throw new Exception("SQLParserError");
                    }
                }

                Get();
                sn1.Symbol(")");
                break;
            case 1:
                Get();

                // The subselect is parsed between two Get() calls and only then wrapped in "(" and
                // ")" in the output.
                ParseSubSelectStatement(out SQLSubSelectStatement subSelect);
                Get();
                sn1.Symbol("(").Node(subSelect).Symbol(")");
                break;
            default:
                throw new Exception("SQLParserError");
        }
    }

    /// <summary>
    /// Produces a node list in one of three shapes. These are NOT with empty brackets, NOT with one
    /// bracketed expression, or a bracketed comma-separated list with an optional NOT before it.
    /// </summary>
    public void ParseLikeExpression(out SQLExpressionItem a)
    {
        SQLExpressionNodeList list = new SQLExpressionNodeList(SQLContext);
        AstNodeWithList astnode = new AstNodeWithList(SQLContext);
        list.Items = astnode;
        a = list;
        SQLExpressionItem val;

        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                Get();
                Get();
                // Three tokens are consumed and nothing is parsed, and the method returns before
                // reaching the list form.
                astnode.Keyword("NOT").Symbol("(").Symbol(")");
                return;
            case 1:
                Get();
                Get();
                ParseOrExpression(out val);
                Get();
                astnode.Keyword("NOT").Symbol("(").Add(val);
                astnode.Symbol(")");
                return;
            case 2:
                break;
            default:
                throw new Exception("SQLParserError");
        }

        // Only branch 2 reaches this point, where an optional NOT may come before the bracketed
        // list.
        if (GetWayNode().Data == 1)
        {
            Get();
            astnode.Keyword("NOT");
        }

        // At least one expression is required, and further ones follow while the branch value is
        // 1.
        Get();
        ParseOrExpression(out val);
        astnode.Symbol("(").Add(val);

        while (GetWayNode().Data == 1)
        {
            Get();
            ParseOrExpression(out val);
            astnode.Symbol(",").Space().Add(val);
        }

        Get();
        astnode.Symbol(")");
    }

    /// <summary>
    /// Recursively builds a bracketed comma-separated list in which each element is an expression
    /// or another list. The recursion depth follows the nesting in the input, with one opening
    /// Get() and one closing Get() for each level.
    /// </summary>
    public void ParseNodeList(out AstNodeWithList a)
    {
        a = new AstNodeWithList(SQLContext);
        Get();
        a.Symbol("(");
        switch (GetWayNode().Data)
        {
            case 0:
                ParseOrExpression(out SQLExpressionItem sn1);
                a.Node(sn1);
                break;
            case 1:
                ParseNodeList(out AstNodeWithList sn2);
                a.Node(sn2);
                break;
            default:
                throw new Exception("SQLParserError");
        }

        while (GetWayNode().Data == 1)
        {
            Get();
            a.Symbol(",").Space();
            switch (GetWayNode().Data)
            {
                case 0:
                    ParseOrExpression(out SQLExpressionItem sn1);
                    a.Node(sn1);
                    break;
                case 1:
                    ParseNodeList(out AstNodeWithList sn2);
                    a.Node(sn2);
                    break;
                default:
                    throw new Exception("SQLParserError");
            }
        }

        Get();
        a.Symbol(")");
    }
}
}
