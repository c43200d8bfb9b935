/*
 * Parses SQL conditions and scalar expressions into a tree of SQLExpression nodes by recursive
 * descent. Each decision reads GetWayNode().Data to pick an alternative, and Get() consumes a
 * token; operator, number and parameter text is read from currentToken.Text2 right after the
 * consuming Get(). ParseCondition handles bracketed, comparison, IS NULL, LIKE, BETWEEN, IN and
 * EXISTS forms, while the operator chain runs ParseAdditiveExpression, ParseUnaryExpression,
 * ParsePostfixExpression and then ParsePrimaryExpression. Nodes are usually created before their
 * operands are parsed, so out-parameters write child nodes straight into the node's fields. Any
 * unexpected selector value throws an Exception with an empty message.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class SqlExpressionParser : BaseParser
{
    /// <summary>
    /// Builds one predicate, choosing first between a bracketed condition, a condition on a left
    /// operand, and EXISTS; the operand forms return as soon as their node is complete.
    /// </summary>
    public void ParseCondition(out SQLExpressionItem expression)
    {
        switch (GetWayNode().Data)
        {
            // The two Get calls consume the tokens around an inner OR expression, and the result
            // is wrapped so the grouping survives in the tree.
            case 0:
                Get();
                ParseOrExpression(out expression);
                Get();
                expression = new SQLExpressionBrackets(SQLContext, expression);
                return;
            case 1:
                switch (GetWayNode().Data)
                {
                    case 0:
                        // The left operand may be absent, so a null left side is passed to
                        // whichever node the next switch builds.
                        expression = null;
                        break;
                    case 1:
                        ParseExpressionItem(out expression);
                        break;
                    default:
                        throw new Exception("");
                }
                SQLExpressionLikeTemplate like;
                SQLExpressionBetween between;
                SQLExpressionIn inExpression;
                SQLOperator op;
                SQLExpressionConstant constant;
                bool haveNot = false;
                switch (GetWayNode().Data)
                {
                    // The right side here is an ANY or ALL keyword stored as a constant with no
                    // subquery, compared with a fixed "=" operator.
                    case 0:
                        Get();
                        op = new SQLOperator(SQLContext, "=");
                        constant = new SQLExpressionConstant(SQLContext);
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                Get();
                                constant.AddKeyword("ANY", false, 2);
                                break;
                            case 1:
                                Get();
                                constant.AddKeyword("ALL", false, 2);
                                break;
                            default:
                                throw new Exception("");
                        }
                        expression = new SQLExpressionOperatorBinary(SQLContext, expression, op, constant);
                        return;
                    case 1:
                        ParseComparisonOperator(out op);
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                // The binary node is created with only its left side and operator,
                                // and ParseExpressionItem then fills its RExpression directly.
                                expression = new SQLExpressionOperatorBinary(SQLContext, expression, op);
                                ParseExpressionItem(out ((SQLExpressionOperatorBinary)expression).RExpression);
                                return;
                            case 1:
                                // The original left expression and operator are passed in, and the
                                // subquery comparison node replaces expression through the same
                                // variable.
                                ParseCompareWithSubQuery(expression, op, out expression);
                                return;
                            default:
                                throw new Exception("");
                        }
                    case 2:
                        // The first Get consumes the token before the optional NOT, and the Get
                        // after that block consumes the one that follows it, so both the NOT and
                        // plain forms produce one IsNull node.
                        Get();
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            haveNot = true;
                        }
                        Get();
                        expression = new SQLExpressionIsNull(SQLContext, expression);
                        ((SQLExpressionIs)expression).HaveNot = haveNot;
                        return;
                    case 3:
                        like = new SQLExpressionLikeTemplate(SQLContext, expression);
                        expression = like;
                        // NOT is checked before the operator token is consumed, so a negated LIKE
                        // just sets HaveNot on the same node.
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            like.HaveNot = true;
                        }
                        Get();
                        // The operator text is always set to "LIKE" here, whatever text the
                        // consumed token had.
                        like.LikeOperator = "LIKE";
                        ParseExpressionItem(out like.Like);
                        // The escape clause is optional, so Escape is filled only when the
                        // selector reports 1.
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            ParseExpressionItem(out like.Escape);
                        }
                        return;
                    case 4:
                        between = new SQLExpressionBetween(SQLContext, expression);
                        // The left operand is given both to the constructor and to LExpression, so
                        // later code can read either one.
                        between.LExpression = expression;
                        expression = between;
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            between.HaveNot = true;
                        }
                        // One Get comes before the lower bound and one between the bounds, so Min
                        // and Max are parsed as plain expression items.
                        Get();
                        ParseExpressionItem(out between.Min);
                        Get();
                        ParseExpressionItem(out between.Max);
                        return;
                    case 5:
                        // NOT is read before it is known whether a subquery or a value list
                        // follows, so it is kept in haveNot and applied after the subtype is
                        // chosen.
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            haveNot = true;
                        }
                        // Two tokens are consumed before the list or subquery, and the Get before
                        // return consumes the closing token.
                        Get();
                        Get();
                        inExpression = null;
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                inExpression = new SQLExpressionInSubQuery(SQLContext, expression);
                                ParseSubSelect(out ((SQLExpressionInSubQuery)inExpression).SubQuery);
                                break;
                            case 1:
                                inExpression = new SQLExpressionInSet(SQLContext, expression);
                                ParseExpressionList(out ((SQLExpressionInSet)inExpression).SetItems);
                                break;
                            default:
                                throw new Exception("");
                        }
                        inExpression.HaveNot = haveNot;
                        expression = inExpression;
                        Get();
                        return;
                    default:
                        throw new Exception("");
                }
            case 2:
                // Two tokens are consumed before the subquery and one after it, and the node has
                // no left operand.
                Get();
                Get();
                expression = new SQLExpressionExists(SQLContext);
                ParseSubSelect(out ((SQLExpressionExists)expression).SubQuery);
                Get();
                return;
            default:
                throw new Exception("");
        }
    }

    /// <summary>
    /// Each of the nine alternatives consumes exactly one token, so the case number only checks
    /// that the token is valid; the operator text comes from the token just consumed.
    /// </summary>
    public void ParseComparisonOperator(out SQLOperator op)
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
                throw new Exception("");
        }
        op = new SQLOperator(SQLContext, currentToken.Text2);
    }

    /// <summary>
    /// Maps the keyword to All, Some or Any, then parses a subquery between two consumed tokens and
    /// records the comparison kind on the result.
    /// </summary>
    public void ParseCompareWithSubQuery(SQLExpressionItem left, SQLOperator op, out SQLExpressionItem result)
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
                throw new Exception("");
        }
        Get();
        result = new SQLExpressionCompWithSubQuery(SQLContext, left, op);
        ParseSubSelect(out ((SQLExpressionCompWithSubQuery)result).SubQuery);
        Get();
        ((SQLExpressionCompWithSet)result).CompareType = compareType;
    }

    /// <summary>
    /// Builds a left-associative chain: each pass wraps the previous result as the left side, so a
    /// - b - c becomes ((a - b) - c).
    /// </summary>
    public void ParseAdditiveExpression(out SQLExpressionItem expression)
    {
        ParseUnaryExpression(out expression);
        while (GetWayNode().Data == 1)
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
                default:
                    throw new Exception("");
            }
            // The operator is taken from the token just consumed, so all five alternatives share
            // this one construction.
            SQLOperator op = new SQLOperator(SQLContext, currentToken.Text2);
            expression = new SQLExpressionOperatorBinary(SQLContext, expression, op);
            // The right operand is parsed at unary level, so prefix operators bind tighter than
            // the operators in this loop.
            ParseUnaryExpression(out ((SQLExpressionOperatorBinary)expression).RExpression);
        }
    }

    /// <summary>
    /// A prefix operator recurses into this method, so "- - x" nests two prefix nodes, and its
    /// operand is stored in LExpression.
    /// </summary>
    public void ParseUnaryExpression(out SQLExpressionItem expression)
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
                        throw new Exception("");
                }
                expression = new SQLExpressionOperatorPrefix(SQLContext, currentToken.Text2);
                ParseUnaryExpression(out ((SQLExpressionExpressionItem)expression).LExpression);
                break;
            case 1:
                ParsePostfixExpression(out expression);
                break;
            default:
                throw new Exception("");
        }
    }

    /// <summary>
    /// Applies postfix forms in a loop to the primary expression: casts, field selection and
    /// substring ranges, with each pass wrapping the current result.
    /// </summary>
    public void ParsePostfixExpression(out SQLExpressionItem expression)
    {
        ParsePrimaryExpression(out expression);
        while (GetWayNode().Data == 1)
        {
            SQLType castType;
            AstTokenIdentifier identifier;
            AstToken field;
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    SQLType(out castType);
                    // The cast node wraps the current expression, and the target type parsed just
                    // before it is stored afterwards.
                    expression = new SQLExpressionCastOperator(SQLContext, expression);
                    ((SQLExpressionCastOperator)expression).CastToType = castType;
                    break;
                case 1:
                    Get();
                    field = null;
                    // The selected field may be an identifier, a "*" keyword, or nothing at all
                    // when the third alternative only consumes a token.
                    switch (GetWayNode().Data)
                    {
                        case 0:
                            ParseTableIdentifier(out identifier);
                            field = identifier;
                            break;
                        case 1:
                            Get();
                            field = new AstTokenKeyword(SQLContext, "*");
                            break;
                        case 2:
                            Get();
                            break;
                        default:
                            throw new Exception("");
                    }
                    // A field that follows a plain column is inserted at index 0 of that column's
                    // parts instead of creating a new node; a missing field or any other base
                    // expression gets a FieldSelection wrapper, whose FieldName may be null.
                    if (field != null && expression is SQLExpressionColumn)
                    {
                        ((SQLExpressionColumn)expression).Column.Insert(0, field);
                    }
                    else
                    {
                        expression = new SQLExpressionFieldSelection(SQLContext, expression);
                        ((SQLExpressionFieldSelection)expression).FieldName = field;
                    }
                    break;
                case 2:
                    // Five tokens are consumed in turn, and the second and fourth are kept as raw
                    // text for the First and Last bounds.
                    Get();
                    Get();
                    expression = new InformixSQLSubstringOperator(SQLContext, expression);
                    ((InformixSQLSubstringOperator)expression).First = currentToken.Text2;
                    Get();
                    Get();
                    ((InformixSQLSubstringOperator)expression).Last = currentToken.Text2;
                    Get();
                    break;
                default:
                    throw new Exception("");
            }
        }
    }

    /// <summary>
    /// Selects one of twelve primary forms; most delegate to a dedicated parser, while columns,
    /// subqueries, brackets and parameters are built inline.
    /// </summary>
    public void ParsePrimaryExpression(out SQLExpressionItem expression)
    {
        SQLExpressionColumn columnExpression;
        SQLObjectColumn column;
        AstTokenIdentifier identifier;
        switch (GetWayNode().Data)
        {
            case 0:
                ParseCastExpression(out expression);
                break;
            case 1:
                // The column node and its SQLObjectColumn are linked before the name is added, so
                // the postfix loop can later insert more parts at index 0.
                column = new SQLObjectColumn(SQLContext);
                expression = new SQLExpressionColumn(SQLContext);
                columnExpression = (SQLExpressionColumn)expression;
                columnExpression.Column = column;
                switch (GetWayNode().Data)
                {
                    case 0:
                        ParseTableIdentifier(out identifier);
                        column.Insert(0, identifier);
                        break;
                    case 1:
                        Get();
                        // A bare "*" is stored as a keyword in the column parts, not as an
                        // identifier.
                        column.InsertKeyword(0, "*", false, 2);
                        break;
                    default:
                        throw new Exception("");
                }
                break;
            case 2:
                ParseCaseExpression(out expression);
                break;
            case 3:
                ParseConstructorExpression(out expression);
                break;
            case 4:
                ParseCollectionSubquery(out expression);
                break;
            case 5:
                ParseCaseExpression2(out expression);
                break;
            case 6:
                ParseNodeList(out expression);
                break;
            case 7:
                ParseFunctionOrAggregate(out expression);
                break;
            case 8:
                // The node is created first so ParseSubSelect can write its SubQuery, and the Get
                // calls on either side consume the surrounding tokens.
                expression = new SQLExpressionSelect(SQLContext);
                Get();
                ParseSubSelect(out ((SQLExpressionSelect)expression).SubQuery);
                Get();
                break;
            case 9:
                Get();
                ParseExpressionItem(out expression);
                Get();
                // The inner item is wrapped in a brackets node so the grouping is kept in the
                // tree.
                expression = new SQLExpressionBrackets(SQLContext, expression);
                break;
            case 10:
                Get();
                // An "@" parameter takes a numeric name only when the selector reports 1;
                // otherwise Name is never set here.
                expression = new SQLExpressionParameter(SQLContext);
                ((SQLExpressionParameter)expression).Symbol = new AstTokenSymbol(SQLContext, "@");
                if (GetWayNode().Data == 1)
                {
                    Get();
                    ((SQLExpressionParameter)expression).Name = new AstTokenNumber(SQLContext, currentToken.Text2);
                }
                break;
            case 11:
                Get();
                // A "?" parameter always needs a name, taken either from an identifier or from the
                // numeric token just consumed.
                expression = new SQLExpressionParameter(SQLContext);
                ((SQLExpressionParameter)expression).Symbol = new AstTokenSymbol(SQLContext, "?");
                switch (GetWayNode().Data)
                {
                    case 0:
                        ParseTableIdentifier(out identifier);
                        ((SQLExpressionParameter)expression).Name = identifier;
                        break;
                    case 1:
                        Get();
                        ((SQLExpressionParameter)expression).Name = new AstTokenNumber(SQLContext, currentToken.Text2);
                        break;
                    default:
                        throw new Exception("");
                }
                break;
            default:
                throw new Exception("");
        }
    }
}
}
