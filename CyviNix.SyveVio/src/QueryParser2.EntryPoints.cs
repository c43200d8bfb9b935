using System;
using System.Collections.Generic;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class QueryParser2 : BaseParser
{

    /// <summary>
    /// Casts the item to SQLExpressionConstant, so any other subtype throws InvalidCastException
    /// before a token is consumed. It then consumes one token and appends a keyword and a space.
    /// Next comes an optional sign, the required string token and, when the way node reports 1, a
    /// tail sub-node.
    /// </summary>
    public void ParseInPredicate(SQLExpressionItem expression)
    {
        SQLExpressionConstant constant = (SQLExpressionConstant)expression;
        Get();
        string keyword = "";
        constant.AddKeyword(keyword);
        constant.AddSpace();
        if (GetWayNode().Data == 1)
        {
            // The sign is chosen by the way node's data: 0 appends "-", 1 appends "+", and any
            // other value throws. Each branch consumes the sign token with Get before appending
            // the symbol.
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    constant.AddSymbol("-");
                    break;
                case 1:
                    Get();
                    constant.AddSymbol("+");
                    break;
                default: throw new Exception("");
            }
        }
        AstTokenString stringToken;
        ParseStringToken(out stringToken);
        constant.Add(stringToken);
        if (GetWayNode().Data == 1)
        {
            // The tail node is added to the constant before it is filled, so the constant holds it
            // in place while ParseOperandTail appends its contents.
            AstNodeWithList tail = new AstNodeWithList(SQLContext);
            constant.AddSpace();
            constant.Add(tail);
            ParseOperandTail(tail);
        }
    }

    /// <summary>
    /// Way 0 parses a keyword operand, consumes a token, appends a spaced keyword and then falls
    /// through to ParseBetweenTail. Way 1 hands the whole tail to ParseBetweenAndTail and returns,
    /// so ParseBetweenTail is not run a second time. Any other way throws.
    /// </summary>
    public void ParseOperandTail(AstNodeWithList node)
    {
        int way = GetWayNode().Data;
        if (way == 0)
        {
            ParseKeywordOperand(node);
            node.AddSpace();
            Get();
            node.AddKeyword("");
            node.AddSpace();
        }
        else if (way == 1)
        {
            ParseBetweenAndTail(node);
            return;
        }
        else throw new Exception("");

        ParseBetweenTail(node);
    }

    public void ParseKeywordOperand(AstNodeWithList node)
    {
        AstTokenKeyword keyword;
        ParseKeywordToken(out keyword);
        node.Add(keyword);
        // The optional suffix consumes two tokens and appends "-", the number read from t.val
        // after the second Get, and ";". It then consumes one more token. The same pattern recurs
        // in the methods below.
        if (GetWayNode().Data == 1)
        {
            Get();
            Get();
            node.AddSymbol("-");
            node.AddNumber(t.val);
            node.AddSymbol(";");
            Get();
        }
    }

    /// <summary>
    /// Way 0 takes a single keyword token. Way 1 consumes a token, appends a keyword and allows the
    /// same optional "-number;" suffix that ParseKeywordOperand uses.
    /// </summary>
    public void ParseBetweenTail(AstNodeWithList node)
    {
        int way = GetWayNode().Data;
        switch (way)
        {
            case 0:
                AstTokenKeyword keyword;
                ParseKeywordToken(out keyword);
                node.Add(keyword);
                return;
            case 1:
                Get();
                node.AddKeyword("");
                if (GetWayNode().Data == 1)
                {
                    Get();
                    Get();
                    node.AddSymbol("-");
                    node.AddNumber(t.val);
                    node.AddSymbol(";");
                    Get();
                }
                return;
            default: throw new Exception("");
        }
    }

    /// <summary>
    /// This mirrors ParseBetweenTail, but the keyword branch also accepts the "-number;" suffix. In
    /// the other branch the suffix may carry a second number. With both checks reporting 1, the
    /// node receives "-", n1, "+", n2, ";", which takes four Get calls before the last one.
    /// </summary>
    public void ParseBetweenAndTail(AstNodeWithList node)
    {
        int way = GetWayNode().Data;
        switch (way)
        {
            case 0:
                AstTokenKeyword keyword;
                ParseKeywordToken(out keyword);
                node.Add(keyword);
                if (GetWayNode().Data == 1)
                {
                    Get();
                    Get();
                    node.AddSymbol("-");
                    node.AddNumber(t.val);
                    node.AddSymbol(";");
                    Get();
                }
                return;
            case 1:
                Get();
                node.AddKeyword("");
                if (GetWayNode().Data == 1)
                {
                    Get();
                    Get();
                    node.AddSymbol("-");
                    node.AddNumber(t.val);
                    if (GetWayNode().Data == 1)
                    {
                        Get();
                        Get();
                        node.AddSymbol("+");
                        node.AddNumber(t.val);
                    }
                    node.AddSymbol(";");
                    Get();
                }
                return;
            default: throw new Exception("");
        }
    }

    /// <summary>
    /// Only the reference is stored, so later changes to the caller's list affect IsExcludedWay.
    /// </summary>
    private void SetExcludedNames(List<string> names)
    {
        excludedNames = names;
    }

    public bool IsExcludedWay(WayPointList ways)
    {
        // Builds a new array from the current list on every call and passes it with the way-point
        // list to CheckLANotIn.
        return CheckLANotIn(ways, excludedNames.ToArray());
    }

    /// <summary>
    /// Each override pair forwards the way-point list to one grammar routine, and the matching
    /// Parse method runs another routine through an out parameter and returns its result.
    /// </summary>
    public override void ParseSelectWayCalc(WayPointList ways)
    {
        ParseExpression5(ways);
    }

    public override SQLSelectStatement ParseSelect()
    {
        SQLSelectStatement statement;
        ParseSelectStatementBody(out statement);
        return statement;
    }

    public override void ParseSubQueryWayCalc(WayPointList ways)
    {
        ParseArgumentList2(ways);
    }

    public override SQLSubSelectStatement ParseSubQuery()
    {
        SQLSubSelectStatement statement;
        ParseSubSelectStatement(out statement);
        return statement;
    }

    public override void ParseObjectNameWayCalc(WayPointList ways)
    {
        ParseNullOperand(ways);
    }

    public override SQLDatabaseObject ParseObjectName()
    {
        SQLDatabaseObject databaseObject;
        ParseDatabaseObjectName(out databaseObject);
        return databaseObject;
    }

    public override void ParseQualifiedNameWayCalc(WayPointList ways)
    {
        ParseFunctionOperand(ways);
    }

    public override SQLQualifiedName ParseQualifiedName()
    {
        SQLQualifiedName name;
        ParseQualifiedName4(out name);
        return name;
    }

    /// <summary>
    /// ParseExpression and ParseLogicalExpression use the same pair of routines, ParseOperand and
    /// ParseExpression4, so the two entry points accept the same input and build the same result.
    /// </summary>
    public override void ParseExpressionWayCalc(WayPointList ways)
    {
        ParseOperand(ways);
    }

    public override SQLExpressionItem ParseExpression()
    {
        SQLExpressionItem expression;
        ParseExpression4(out expression);
        return expression;
    }

    public override void ParseSelectItemWayCalc(WayPointList ways)
    {
        ParseTypeOperand(ways);
    }

    public override SQLSelectItem ParseSelectItem()
    {
        SQLSelectItem item;
        ParseSelectItem4(out item);
        return item;
    }

    public override void ParseLogicalExpressionWayCalc(WayPointList ways)
    {
        ParseOperand(ways);
    }

    public override SQLExpressionItem ParseLogicalExpression()
    {
        SQLExpressionItem expression;
        ParseExpression4(out expression);
        return expression;
    }

    /// <summary>
    /// From-source entry: the way-point list goes to ParseCountOperand, and the result comes from
    /// ParseFromSource2.
    /// </summary>
    public override void ParseFromSourceWayCalc(WayPointList ways)
    {
        ParseCountOperand(ways);
    }

    public override SQLFromSource ParseFromSource()
    {
        SQLFromSource source;
        ParseFromSource2(out source);
        return source;
    }

    /// <summary>
    /// Identifier entry: ParseIdentifierOperand receives the way-point list, and ParseIdentifier2
    /// produces the returned token.
    /// </summary>
    public override void ParseIdentifierWayCalc(WayPointList ways)
    {
        ParseIdentifierOperand(ways);
    }

    public override AstTokenIdentifier ParseIdentifier()
    {
        AstTokenIdentifier identifier;
        ParseIdentifier2(out identifier);
        return identifier;
    }
}
}
