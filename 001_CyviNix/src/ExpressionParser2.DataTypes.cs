/*
 * Parses SQL expressions and SQL type names into AST nodes by recursive descent. Each method reads
 * GetWayNode().Data to pick an alternative or to decide whether a loop goes round again, calls
 * Get() to consume a token, and reads that token's text from currentToken.Text2. Binding runs from
 * ParseExpression8 through ParsePrefixExpression, ParseArraySelection, ParseCastExpression and
 * ParseSpecialPredicate down to ParsePrimaryExpression, and each level wraps the node built by the
 * level below. ParsePrimaryExpression calls back into ParseOrExpression for nested operands, which
 * closes the cycle. Every result leaves through an out parameter, and unexpected choices throw a
 * plain Exception.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class ExpressionParser2 : BaseParser
{
    /// <summary>
    /// Parses a chain of binary operators, or comparisons against a set, over prefix expressions.
    /// Each pass wraps the tree built so far as the left side, so the chain groups to the left: a
    /// OP b OP c becomes (a OP b) OP c.
    /// </summary>
    public void ParseExpression8(out SQLExpressionItem a)
    {
        // The first operand must exist before the loop starts, because every later step wraps it.
        ParsePrefixExpression(out a);

        // A Data value of 1 means another operator follows. Any other value ends the chain and
        // leaves a as it is.
        while (GetWayNode().Data == 1)
        {
            // Consumes the operator token, so that both branches below can read its text from
            // currentToken.Text2.
            Get();

            switch (GetWayNode().Data)
            {
                case 0:
                    // The new binary node takes the current tree as its left side. Its right side
                    // is filled in by the next call.
                    a = new SQLExpressionOperatorBinary(SQLContext, a, currentToken.Text2);
                    // The right operand is parsed only at prefix level, not at this level, so the
                    // loop above, and not recursion, builds the rest of the chain.
                    ParsePrefixExpression(out ((SQLExpressionOperatorBinary)a).RExpression);
                    break;
                case 1:
                    // The comparison parser gets the old tree and the operator, and writes its
                    // result back into a, which replaces the current tree.
                    ParseCompareWithSet(a, new SQLOperator(SQLContext, currentToken.Text2), out a);
                    break;
                default:
                    // The exception is System.Exception and not a dedicated type, so callers can
                    // only tell parse errors apart by the message text.
                    throw new Exception("ParsingException");
            }
        }
    }

    /// <summary>
    /// Parses any number of stacked prefix operators in front of an array selection. Each operator
    /// becomes an SQLExpressionOperatorPrefix whose operand is parsed by a recursive call to this
    /// method.
    /// </summary>
    public void ParsePrefixExpression(out SQLExpressionItem a)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                // Both accepted operator tokens are handled in the same way. The inner choice only
                // decides which token is allowed here, and the text recorded is whatever was
                // consumed.
                switch (GetWayNode().Data)
                {
                    case 0:
                        Get();
                        break;
                    case 1:
                        Get();
                        break;
                    default:
                        throw new Exception("ParsingException");
                }

                // The operator text must be read here, before the recursive call below consumes
                // further tokens and overwrites currentToken.
                a = new SQLExpressionOperatorPrefix(SQLContext, currentToken.Text2);
                // The cast reaches LExpression through the SQLExpressionExpressionItem base.
                // Recursing here lets a second prefix operator nest inside the first.
                ParsePrefixExpression(out ((SQLExpressionExpressionItem)a).LExpression);
                break;
            case 1:
                ParseArraySelection(out a);
                break;
            default:
                throw new Exception("ParsingException");
        }
    }

    /// <summary>
    /// Parses a cast expression followed by zero or more index selections. Each selection wraps the
    /// previous result, so two selections in a row give Selection(Selection(base)).
    /// </summary>
    public void ParseArraySelection(out SQLExpressionItem a)
    {
        ParseCastExpression(out a);

        while (GetWayNode().Data == 1)
        {
            // The selection node is created, and takes over from a, before its indexes are parsed.
            // Its fields are then filled in through q.
            PostgreSQLExpressionArraySelection q = new PostgreSQLExpressionArraySelection(SQLContext, a);
            a = q;

            // Consumes the opening token of the selection. The begin index that follows may be a
            // full OR expression.
            Get();
            ParseOrExpression(out q.BeginIndex);
            // The end index is optional. When the second part is absent, EndIndex is not assigned
            // here.
            if (GetWayNode().Data == 1)
            {
                Get();
                ParseOrExpression(out q.EndIndex);
            }

            // Consumes the closing token. It is required, and is not checked against any Data
            // value.
            Get();
        }
    }

    /// <summary>
    /// Parses a special predicate followed by zero or more casts. Each cast wraps the previous
    /// result, so casting twice gives Cast(Cast(value)), and the outer node carries the last type.
    /// </summary>
    public void ParseCastExpression(out SQLExpressionItem a)
    {
        ParseSpecialPredicate(out a);

        while (GetWayNode().Data == 1)
        {
            Get();
            SQLExpressionCastOperator sqlExpressionCastOperator = new SQLExpressionCastOperator(SQLContext, a);
            a = sqlExpressionCastOperator;
            // The target type is written straight into the cast node's CastToType field by
            // SQLType.
            SQLType(out sqlExpressionCastOperator.CastToType);
        }
    }

    /// <summary>
    /// Parses a primary expression followed by zero or more time-zone clauses. Each clause is
    /// rebuilt as a node list made of the earlier expression, the keywords at, time and zone, and a
    /// string token.
    /// </summary>
    public void ParseSpecialPredicate(out SQLExpressionItem a)
    {
        ParsePrimaryExpression(out a);
        while (GetWayNode().Data == 1)
        {
            // The three clause tokens are consumed without reading their text. The keywords are
            // added again below as fixed lowercase text, so the source spelling is not kept.
            Get();
            Get();
            Get();
            AstTokenString n;
            ParseStringToken(out n);
            SQLExpressionNodeList sqlExpressionNodeList = new SQLExpressionNodeList(SQLContext);
            AstNodeWithList astNodeWithList = new AstNodeWithList(SQLContext);
            // The list is attached before it is filled. The later Add calls change the same
            // AstNodeWithList instance.
            sqlExpressionNodeList.Items = astNodeWithList;
            // The earlier expression goes in first, so it is rendered before the keywords. A
            // chained clause nests the previous list inside the new one.
            astNodeWithList.Add(a);
            a = sqlExpressionNodeList;
            astNodeWithList.Space().Keyword("at").Space().Keyword("time").Space().Keyword("zone").Space().Add(n);
        }
    }


    /// <summary>
    /// Parses a type name. Branch 0 hands off to ParseUserType. Branch 1 builds an SQLTypeStandard
    /// whose Tokens list holds keywords, symbols and numbers in output order.
    /// </summary>
    public void SQLType(out SQLType st)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                ParseUserType(out st);
                return;
            case 1:
                SQLTypeStandard standardType = new SQLTypeStandard(SQLContext);
                AstNodeWithList n = new AstNodeWithList(SQLContext);
                standardType.Tokens = n;
                // st is assigned before the nested choices, so it holds the standard type on every
                // return path below.
                st = standardType;

                switch (GetWayNode().Data)
                {
                    case 0:
                        // The types in this group never take a parenthesized size: each case
                        // returns straight away. Each stores a fixed keyword chosen by its case,
                        // not the consumed token text.
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                Get();
                                n.AddKeyword("BigInteger");
                                return;
                            case 1:
                                Get();
                                n.AddKeyword("Double");
                                return;
                            case 2:
                                Get();
                                n.AddKeyword("Decimal");
                                return;
                            case 3:
                                Get();
                                n.AddKeyword("Geography");
                                return;
                            case 4:
                                Get();
                                n.AddKeyword("HierarchyID");
                                return;
                            case 5:
                                Get();
                                n.AddKeyword("Geometry");
                                return;
                            case 6:
                                Get();
                                n.AddKeyword("Image");
                                return;
                            case 7:
                                Get();
                                n.AddKeyword("Integer");
                                return;
                            case 8:
                                Get();
                                n.AddKeyword("Money");
                                return;
                            case 9:
                                Get();
                                n.AddKeyword("Numeric");
                                return;
                            case 10:
                                Get();
                                n.AddKeyword("Single");
                                return;
                            case 11:
                                Get();
                                n.AddKeyword("Variant");
                                return;
                            case 12:
                                Get();
                                n.AddKeyword("Aggregate");
                                return;
                            case 13:
                                Get();
                                n.AddKeyword("National");
                                return;
                            case 14:
                                // This case consumes two tokens and records two keywords. The
                                // second keyword is added with the extra argument true, as are the
                                // other trailing words of multi-word types.
                                Get();
                                Get();
                                n.AddKeyword("Character");
                                n.AddKeyword("Varying", true);
                                return;
                            case 15:
                                Get();
                                n.AddKeyword("Timestamp");
                                return;
                            case 16:
                                Get();
                                n.AddKeyword("Unknown");
                                return;
                            case 17:
                                Get();
                                n.AddKeyword("Boolean");
                                return;
                            case 18:
                                Get();
                                n.AddKeyword("Binary");
                                return;
                            case 19:
                                Get();
                                n.AddKeyword("Varbinary");
                                return;
                            case 20:
                                Get();
                                n.AddKeyword("Character");
                                return;
                            case 21:
                                Get();
                                n.AddKeyword("NChar");
                                return;
                            case 22:
                                Get();
                                n.AddKeyword("NVarChar");
                                return;
                            case 23:
                                Get();
                                n.AddKeyword("Varchar");
                                return;
                            case 24:
                                Get();
                                n.AddKeyword("Binary");
                                return;
                            case 25:
                                Get();
                                n.AddKeyword("Text");
                                return;
                            case 26:
                                Get();
                                n.AddKeyword("Ntext");
                                return;
                            case 27:
                                Get();
                                n.AddKeyword("Time");
                                return;
                            case 28:
                                Get();
                                n.AddKeyword("Date");
                                return;
                            case 29:
                                Get();
                                n.AddKeyword("Year");
                                return;
                            case 30:
                                Get();
                                n.AddKeyword("DateTime");
                                return;
                            case 31:
                                Get();
                                n.AddKeyword("Datetimeoffset");
                                return;
                            case 32:
                                Get();
                                n.AddKeyword("DateTime2");
                                return;
                            case 33:
                                Get();
                                n.AddKeyword("Xml");
                                return;
                            case 34:
                                Get();
                                n.AddKeyword("Json");
                                return;
                            default:
                                throw new Exception("ParsingException");
                        }
                    // The types in this group break out instead of returning, so that all of them
                    // can reach the shared optional single-number suffix after the switch.
                    case 1:
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                Get();
                                n.AddKeyword("Decimal");
                                // An optional second word after Decimal is stored as Precision,
                                // with the same true flag.
                                if (GetWayNode().Data == 1)
                                {
                                    Get();
                                    n.AddKeyword("Precision", true);
                                }

                                break;
                            case 1:
                                Get();
                                n.AddKeyword("Longtext");
                                break;
                            case 2:
                                switch (GetWayNode().Data)
                                {
                                    case 0:
                                        Get();
                                        n.AddKeyword("Long");
                                        break;
                                    case 1:
                                        Get();
                                        n.AddKeyword("Bit");
                                        break;
                                    default:
                                        throw new Exception("ParsingException");
                                }

                                // Long and Bit share an optional trailing Varying word.
                                if (GetWayNode().Data == 1)
                                {
                                    Get();
                                    n.AddKeyword("Varying", true);
                                }

                                break;
                            case 3:
                                Get();
                                n.AddKeyword("Positive");
                                break;
                            case 4:
                                Get();
                                n.AddKeyword("Character");
                                break;
                            case 5:
                                Get();
                                n.AddKeyword("String");
                                break;
                            case 6:
                                Get();
                                n.AddKeyword("Cstring");
                                break;
                            case 7:
                                Get();
                                n.AddKeyword("Oid");
                                break;
                            case 8:
                                Get();
                                n.AddKeyword("Enum");
                                break;
                            case 9:
                                Get();
                                n.AddKeyword("Bytea");
                                break;
                            case 10:
                                Get();
                                Get();
                                n.AddKeyword("Binary");
                                n.AddKeyword("Large", true);
                                break;
                            default:
                                throw new Exception("ParsingException");
                        }

                        // The suffix consumes four tokens, and only the second one's text is
                        // stored, as a number. For a source like Longtext(20) the tokens list
                        // becomes Longtext ( 20 ). The brackets are added back as fixed symbols.
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            Get();
                            n.AddSymbol("(");
                            n.AddNumber(currentToken.Text2);
                            n.AddSymbol(")");
                            Get();
                        }

                        return;
                    // Number and Nchar accept one or two sizes. For Number(10,2), Get() consumes
                    // the opening token and then 10, and Get() consumes the separator and then 2,
                    // which gives Number ( 10 , 2 ). The final Get() consumes the closing token.
                    case 2:
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                Get();
                                n.AddKeyword("Number");
                                break;
                            case 1:
                                Get();
                                n.AddKeyword("Nchar");
                                break;
                            default:
                                throw new Exception("ParsingException");
                        }

                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            Get();
                            n.AddSymbol("(");
                            n.AddNumber(currentToken.Text2);
                            if (GetWayNode().Data == 1)
                            {
                                Get();
                                Get();
                                n.AddSymbol(",");
                                n.AddNumber(currentToken.Text2);
                            }

                            n.AddSymbol(")");
                            Get();
                        }

                        return;
                    case 3:
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                Get();
                                n.AddKeyword("Varchar");
                                break;
                            case 1:
                                Get();
                                n.AddKeyword("Nvarchar");
                                break;
                            default:
                                throw new Exception("ParsingException");
                        }

                        // The optional size for Varchar and Nvarchar works like the single-number
                        // suffix in the group above.
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            Get();
                            n.AddSymbol("(");
                            n.AddNumber(currentToken.Text2);
                            n.AddSymbol(")");
                            Get();
                        }

                        // Without a further trailing clause, the type ends after the optional
                        // size.
                        if (GetWayNode().Data != 1) return;

                        switch (GetWayNode().Data)
                        {
                            case 0:
                                Get();
                                n.AddKeyword("MAX", true);
                                break;
                            case 1:
                                Get();
                                n.AddKeyword("var", true);
                                break;
                            default:
                                throw new Exception("ParsingException");
                        }

                        // After MAX or var, two more tokens are consumed. They are recorded as the
                        // fixed keywords Char and Varying, which are added after the keyword from
                        // the switch.
                        Get();
                        Get();
                        n.AddKeyword("Char", true);
                        n.AddKeyword("Varying", true);
                        return;
                    default:
                        throw new Exception("ParsingException");
                }
            default:
                throw new Exception("ParsingException");
        }
    }

    /// <summary>
    /// Parses the innermost terms: prefixed operands, bracketed expressions, constants, parameters,
    /// columns, function calls, subqueries, CASE, CAST, SUBSTRING, IN lists, LIKE and the other
    /// forms. Many branches delegate to a dedicated parser, and a few build their node here.
    /// </summary>
    public void ParsePrimaryExpression(out SQLExpressionItem a)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                SQLOperator o;
                // The operator comes either from ParseOperator or from one of nine single tokens.
                // Those nine differ only in which token is accepted, and the text of whichever was
                // consumed becomes the SQLOperator.
                switch (GetWayNode().Data)
                {
                    case 0:
                        ParseOperator(out o);
                        break;
                    case 1:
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
                                throw new Exception("ParsingException");
                        }

                        o = new SQLOperator(SQLContext, currentToken.Text2);
                        break;
                    default:
                        throw new Exception("ParsingException");
                }

                // The operand is parsed as a full OR expression, not at primary level. The
                // operator therefore applies to the whole expression that follows it.
                ParseOrExpression(out a);
                a = new SQLExpressionOperatorPrefix(SQLContext, a, o);
                break;
            case 1:
                // Consumes the opening token, then the inner expression, then the closing token.
                // The result is wrapped in SQLExpressionBrackets, so the grouping survives in the
                // tree.
                Get();
                ParseOrExpression(out a);
                Get();
                a = new SQLExpressionBrackets(SQLContext, a);
                // Field selections may follow the brackets. Each one consumes a separator and an
                // identifier, and wraps the tree built so far.
                while (GetWayNode().Data == 1)
                {
                    Get();
                    a = new SQLExpressionFieldSelection(SQLContext, a);
                    AstTokenIdentifier e;
                    ParseIdentifier10(out e);
                    ((SQLExpressionFieldSelection)a).FieldName = e;
                }

                break;
            case 2:
                ParseConstant(out a);
                break;
            case 3:
                // The second token's text is the parameter number. int.Parse throws
                // FormatException or OverflowException when that text is not a plain integer
                // within the int range.
                Get();
                Get();
                a = new PostgreSQLPositionalParam(SQLContext);
                ((PostgreSQLPositionalParam)a).ParamNum = int.Parse(currentToken.Text2);

                while (GetWayNode().Data == 1)
                {
                    Get();
                    a = new SQLExpressionFieldSelection(SQLContext, a);
                    AstTokenIdentifier n;
                    ParseIdentifier10(out n);
                    ((SQLExpressionFieldSelection)a).FieldName = n;
                }

                break;
            case 4:
                a = new SQLExpressionColumn(SQLContext);
                ParseColumnName(out ((SQLExpressionColumn)a).Column);
                break;
            case 5:
                ParseFunctionOrAggregate(out a);
                break;
            case 6:
                // The subquery sits between an opening token and a closing token, and both are
                // consumed here around ParseSubSelectStatement.
                a = new SQLExpressionSelect(SQLContext);
                Get();
                ParseSubSelectStatement(out ((SQLExpressionSelect)a).SubQuery);
                Get();
                break;
            case 7:
                ParseOverClause(out a);
                break;
            case 8:
                ParseCaseExpression(out a);
                break;
            case 9:
                ParseCastExpression2(out a);
                break;
            case 10:
                ParseSubStringFunction(out a);
                break;
            case 11:
                ParseValueExpression(out a);
                break;
            case 12:
                // Two tokens are consumed before the subquery and one after it. The node is
                // created before the subquery is parsed so that its SubQuery field can be the out
                // target.
                Get();
                Get();
                a = new SQLExpressionExists(SQLContext);
                ParseSubSelectStatement(out ((SQLExpressionExists)a).SubQuery);
                Get();
                break;
            case 13:
                // The parameter symbol is stored as a fixed "@" whatever token was consumed. The
                // number name is optional and stays unassigned when absent.
                Get();
                a = new SQLExpressionParameter(SQLContext);
                ((SQLExpressionParameter)a).Symbol = new AstTokenSymbol(SQLContext, "@");
                if (GetWayNode().Data == 1)
                {
                    Get();
                    ((SQLExpressionParameter)a).Name = new AstTokenNumber(SQLContext, currentToken.Text2);
                }

                break;
            case 14:
                // For "?" parameters a name is required. It is either an identifier or a number
                // taken from the consumed token's text.
                Get();
                a = new SQLExpressionParameter(SQLContext);
                ((SQLExpressionParameter)a).Symbol = new AstTokenSymbol(SQLContext, "?");

                switch (GetWayNode().Data)
                {
                    case 0:
                        AstTokenIdentifier w;
                        ParseIdentifier10(out w);
                        ((SQLExpressionParameter)a).Name = w;
                        break;
                    case 1:
                        Get();
                        ((SQLExpressionParameter)a).Name = new AstTokenNumber(SQLContext, currentToken.Text2);
                        break;
                    default:
                        throw new Exception("ParsingException");
                }

                break;
            case 15:
                ParseInList(out a);
                break;
            case 16:
                ParseLikeExpression(out a);
                break;
            default:
                throw new Exception("ParsingException");
        }
    }

    /// <summary>
    /// Accepts three kinds of string token, with identical handling. The token text is stored as it
    /// stands, without the unquoting that ParseIdentifier10 applies to quoted identifiers.
    /// </summary>
    public void ParseStringToken(out AstTokenString a)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                a = new AstTokenString(SQLContext, currentToken.Text2);
                break;
            case 1:
                Get();
                a = new AstTokenString(SQLContext, currentToken.Text2);
                break;
            case 2:
                Get();
                a = new AstTokenString(SQLContext, currentToken.Text2);
                break;
            default:
                throw new Exception("ParsingException");
        }
    }

    /// <summary>
    /// Builds an identifier from a plain token, a double-quoted token or a reserved word. The last
    /// argument is true only for the quoted form.
    /// </summary>
    public void ParseIdentifier10(out AstTokenIdentifier a)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                a = new AstTokenIdentifier(SQLContext, currentToken.Text2, false);
                break;
            case 1:
                Get();
                // ExtractQuotedIdentifier is given double quotes as both delimiters, and its
                // result becomes the identifier text.
                a = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(currentToken.Text2, "\"", "\""), true);
                break;
            case 2:
                // A reserved word is accepted as an identifier by calling SkipReservedToken()
                // instead of Get(). The identifier text is then read from currentToken.
                SkipReservedToken();
                a = new AstTokenIdentifier(SQLContext, currentToken.Text2, false);
                break;
            default:
                throw new Exception("ParsingException");
        }
    }
}
}
