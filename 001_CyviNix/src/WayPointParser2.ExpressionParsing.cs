/*
 * Parses expressions into a tree of SQL expression nodes by recursive descent. The levels run
 * ParseLogicalExpression3, then ParseAdditiveExpression, ParseUnaryExpression, ParsePredicate2 and
 * ParsePrimaryExpression. ParsePrimaryExpression loops back through ParseExpressionItem for
 * bracketed content. At each level, GetWayNode().Data picks the branch, Get() consumes the token,
 * and operator or number text is then read from currentToken.Text2. Every branch that meets an
 * unexpected lookahead value throws Exception.
 */
using System;
using CyviNix.SyveVio;

internal partial class WayPointParser2 : BaseParser {
    /// <summary>
    /// Binary level above ParseAdditiveExpression. Each pass of the loop wraps the tree built so
    /// far as the left operand, so the operators group to the left.
    /// </summary>
    public void ParseLogicalExpression3(out SQLExpressionItem result) {
        ParseAdditiveExpression(out result);
        while (GetWayNode().Data == 1) {
            SQLOperator op;
            switch (GetWayNode().Data) {
            case 0:
                switch (GetWayNode().Data) {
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
                    throw new Exception(StringResolver.Decode(".ctor", 61205));
                }
                // Get() has already run, so currentToken.Text2 holds the text of the operator just
                // consumed rather than the lookahead.
                op = new SQLOperator(SQLContext, currentToken.Text2);
                result = new SQLExpressionOperatorBinary(SQLContext, result, op);
                // The right operand is written straight into RExpression through the out
                // parameter. The cast holds because result was just assigned a
                // SQLExpressionOperatorBinary.
                ParseAdditiveExpression(out ((SQLExpressionOperatorBinary)result).RExpression);
                break;
            case 1:
                Get();
                // Unlike the other branch, this operator's text comes from a fixed resolved
                // string, not from the consumed token.
                op = new SQLOperator(SQLContext, StringResolver.Decode(".ctor", 59527));
                result = new SQLExpressionOperatorBinary(SQLContext, result, op);
                ParseAdditiveExpression(out ((SQLExpressionOperatorBinary)result).RExpression);
                break;
            default:
                throw new Exception(StringResolver.Decode(".ctor", 61205));
            }
        }
    }

    /// <summary>
    /// Left-associative loop over unary operands. For operands a, b and c with operators op1 and
    /// op2, the loop first builds Binary(a, op1, b). It then builds Binary(Binary(a, op1, b), op2,
    /// c), each right operand being parsed into RExpression in turn.
    /// </summary>
    public void ParseAdditiveExpression(out SQLExpressionItem result) {
        ParseUnaryExpression(out result);
        while (GetWayNode().Data == 1) {
            switch (GetWayNode().Data) {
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
                throw new Exception(StringResolver.Decode(".ctor", 61205));
            }
            // Reads the operator text only after Get(), so the node takes the consumed token's
            // text.
            SQLOperator op = new SQLOperator(SQLContext, currentToken.Text2);
            result = new SQLExpressionOperatorBinary(SQLContext, result, op);
            ParseUnaryExpression(out ((SQLExpressionOperatorBinary)result).RExpression);
        }
    }

    /// <summary>
    /// A prefix operator recurses into this method for its operand. Stacked prefixes therefore
    /// nest, each wrapping the next, until a branch reaches ParsePredicate2.
    /// </summary>
    public void ParseUnaryExpression(out SQLExpressionItem result) {
        switch (GetWayNode().Data) {
        case 0:
            switch (GetWayNode().Data) {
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
                throw new Exception(StringResolver.Decode(".ctor", 61205));
            }
            // The prefix node takes its operator text from the token just consumed.
            result = new SQLExpressionOperatorPrefix(SQLContext, currentToken.Text2);
            // The operand is parsed into LExpression through a cast to
            // SQLExpressionExpressionItem. That cast succeeds only if SQLExpressionOperatorPrefix
            // is that type or derives from it.
            ParseUnaryExpression(out ((SQLExpressionExpressionItem)result).LExpression);
            break;
        case 1:
            ParsePredicate2(out result);
            break;
        default:
            throw new Exception(StringResolver.Decode(".ctor", 61205));
        }
    }

    /// <summary>
    /// Returns the primary expression unchanged unless the lookahead is 1. Otherwise it wraps the
    /// primary in an SQLExpressionNodeList.
    /// </summary>
    public void ParsePredicate2(out SQLExpressionItem result) {
        ParsePrimaryExpression(out result);
        if (GetWayNode().Data != 1) {
            return;
        }
        // Keeps the parsed primary before result is reassigned, so it can become the first item of
        // the new list.
        SQLExpressionItem left = result;
        result = new SQLExpressionNodeList(SQLContext);
        AstNodeWithList list = new AstNodeWithList(SQLContext);
        ((SQLExpressionNodeList)result).Items = list;
        // List order is the left expression, a space, then one keyword chosen by the lookahead.
        list.Add(left);
        list.AddSpace();
        switch (GetWayNode().Data) {
        case 0:
            Get();
            // Only this branch appends through AddKeyword; every other branch uses AK.
            list.AddKeyword(StringResolver.Decode(".ctor", 61161));
            break;
        case 1:
            Get();
            list.AK(StringResolver.Decode(".ctor", 59074));
            break;
        case 2:
            Get();
            list.AK(StringResolver.Decode(".ctor", 59328));
            break;
        case 3:
            Get();
            list.AK(StringResolver.Decode(".ctor", 62051));
            break;
        case 4:
            Get();
            list.AK(StringResolver.Decode(".ctor", 61577));
            break;
        case 5:
            Get();
            list.AK(StringResolver.Decode(".ctor", 63680));
            break;
        case 6:
            Get();
            list.AK(StringResolver.Decode(".ctor", 63002));
            break;
        case 7:
            Get();
            list.AK(StringResolver.Decode(".ctor", 60527));
            break;
        case 8:
            Get();
            list.AK(StringResolver.Decode(".ctor", 63523));
            break;
        case 9:
            Get();
            list.AK(StringResolver.Decode(".ctor", 62299));
            break;
        case 10:
            Get();
            list.AK(StringResolver.Decode(".ctor", 62680));
            break;
        case 11:
            Get();
            list.AK(StringResolver.Decode(".ctor", 57421));
            break;
        case 12:
            Get();
            list.AK(StringResolver.Decode(".ctor", 60986));
            break;
        case 13:
            Get();
            list.AK(StringResolver.Decode(".ctor", 57381));
            break;
        default:
            throw new Exception(StringResolver.Decode(".ctor", 61205));
        }
    }

    /// <summary>
    /// Dispatches on the lookahead to one primary form. Most branches hand off to a dedicated
    /// parser that fills result itself.
    /// </summary>
    public void ParsePrimaryExpression(out SQLExpressionItem result) {
        switch (GetWayNode().Data) {
        case 0:
            Get();
            SQLExpressionItem inner;
            // Parses the first bracketed item before deciding between a plain bracket node and a
            // list.
            ParseExpressionItem(out inner);
            switch (GetWayNode().Data) {
            case 0:
                Get();
                result = new SQLExpressionBrackets(SQLContext, inner);
                break;
            case 1:
                Get();
                // List form. For three items, the list holds the opening symbol, i1, separator,
                // space, i2, separator, space, i3, then the closing symbol.
                result = new SQLExpressionNodeList(SQLContext);
                AstNodeWithList list = new AstNodeWithList(SQLContext);
                ((SQLExpressionNodeList)result).Items = list;
                // The opening symbol is appended after the first item is parsed but before it is
                // added, so the list still follows source order.
                list.AddSymbol(StringResolver.Decode(".ctor", 60557));
                list.Add(inner);
                list.AddSymbol(StringResolver.Decode(".ctor", 58699));
                list.AddSpace();
                ParseExpressionItem(out inner);
                list.Add(inner);
                while (GetWayNode().Data == 1) {
                    Get();
                    // Each later item is parsed before its separator and space are appended. The
                    // list therefore places the separator ahead of the item it precedes.
                    ParseExpressionItem(out inner);
                    list.AddSymbol(StringResolver.Decode(".ctor", 58699));
                    list.AddSpace();
                    list.Add(inner);
                }
                // Consumes the closing token without checking the lookahead before the closing
                // symbol is appended.
                Get();
                list.AddSymbol(StringResolver.Decode(".ctor", 60589));
                break;
            default:
                throw new Exception(StringResolver.Decode(".ctor", 61205));
            }
            break;
        case 1:
            ParseConstantExpression(out result);
            break;
        case 2:
            // The column node is created first, so ParseColumnReference can fill its Column field
            // directly.
            result = new SQLExpressionColumn(SQLContext);
            ParseColumnReference(out ((SQLExpressionColumn)result).Column);
            break;
        case 3:
            ParseFunctionOrAggregate(out result);
            break;
        case 4:
            result = new SQLExpressionSelect(SQLContext);
            // The two Get() calls consume the tokens on either side of the subquery.
            // ParseSubSelect parses what lies between them into SubQuery.
            Get();
            ParseSubSelect(out ((SQLExpressionSelect)result).SubQuery);
            Get();
            break;
        case 5:
            ParseOverClause(out result);
            break;
        case 6:
            ParseCaseExpression(out result);
            break;
        case 7:
            ParseCastExpression(out result);
            break;
        case 8:
            ParseKeywordArgumentList(out result);
            break;
        case 9:
            ParseSubStringFunction(out result);
            break;
        case 10:
            ParseTypedOperandList(out result);
            break;
        case 11:
            ParseTrimFunction(out result);
            break;
        case 12:
            // A parameter always gets a fixed symbol. A name is added only if the next lookahead
            // is 1, and it is taken as a number from the consumed token.
            Get();
            result = new SQLExpressionParameter(SQLContext);
            ((SQLExpressionParameter)result).Symbol = new AstTokenSymbol(SQLContext, StringResolver.Decode(".ctor", 58291));
            if (GetWayNode().Data == 1) {
                Get();
                ((SQLExpressionParameter)result).Name = new AstTokenNumber(SQLContext, currentToken.Text2);
            }
            break;
        case 13:
            Get();
            result = new SQLExpressionParameter(SQLContext);
            ((SQLExpressionParameter)result).Symbol = new AstTokenSymbol(SQLContext, StringResolver.Decode(".ctor", 63556));
            // After its symbol, this parameter form requires a name, which is either an identifier
            // or a number. Any other lookahead throws.
            switch (GetWayNode().Data) {
            case 0:
                AstTokenIdentifier identifier;
                ParseIdentifier5(out identifier);
                ((SQLExpressionParameter)result).Name = identifier;
                break;
            case 1:
                Get();
                ((SQLExpressionParameter)result).Name = new AstTokenNumber(SQLContext, currentToken.Text2);
                break;
            default:
                throw new Exception(StringResolver.Decode(".ctor", 61205));
            }
            break;
        default:
            throw new Exception(StringResolver.Decode(".ctor", 61205));
        }
    }
}
