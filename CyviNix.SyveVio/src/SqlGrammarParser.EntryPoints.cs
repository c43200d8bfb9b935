/*
 * Exposes the grammar's public entry points, each an override of a BaseParser member. For every
 * construct there are two kinds of entry point: a WayCalc method that passes the caller's
 * WayPointList to one grammar rule, and a Parse method that runs another rule through its out
 * parameter and returns what that rule produced. ConsumeToken is separate: it checks the Data of
 * the current node and then advances with Get.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class SqlGrammarParser : BaseParser
{
    /// <summary>
    /// The range check comes before Get, so input that fails it throws without moving past the
    /// node. For example, Data 62 or 0 is accepted and consumed, while Data 63 or -1 throws.
    /// </summary>
    public void ConsumeToken()
    {
        int data = GetWayNode().Data;
        if (data < 0 || data > 62)
        {
            throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
        Get();
    }

    /// <summary>
    /// WayCalc methods return nothing; whatever they compute goes into the caller-supplied ways
    /// list through the rule they forward to.
    /// </summary>
    public override void ParseSelectWayCalc(WayPointList ways)
    {
        ParseWayPointRepetition(ways);
    }

    /// <summary>
    /// Each Parse method returns whatever value the rule assigned to its out parameter.
    /// </summary>
    public override SQLSelectStatement ParseSelect()
    {
        SQLSelectStatement result;
        ParseSelectStatement(out result);
        return result;
    }

    public override void ParseSubQueryWayCalc(WayPointList ways)
    {
        ParseWayPointFactor(ways);
    }

    public override SQLSubSelectStatement ParseSubQuery()
    {
        SQLSubSelectStatement result;
        ParseSubSelectStatement(out result);
        return result;
    }

    /// <summary>
    /// The rule that receives the list here, ParseJoinItem, has a different name from the rule
    /// ParseObjectName uses.
    /// </summary>
    public override void ParseObjectNameWayCalc(WayPointList ways)
    {
        ParseJoinItem(ways);
    }

    public override SQLDatabaseObject ParseObjectName()
    {
        SQLDatabaseObject result;
        ParseDatabaseObject(out result);
        return result;
    }

    public override void ParseQualifiedNameWayCalc(WayPointList ways)
    {
        ParseRelationalExpression(ways);
    }

    public override SQLQualifiedName ParseQualifiedName()
    {
        SQLQualifiedName result;
        ParseQualifiedName9(out result);
        return result;
    }

    public override void ParseExpressionWayCalc(WayPointList ways)
    {
        ParseNodeName(ways);
    }

    public override SQLExpressionItem ParseExpression()
    {
        SQLExpressionItem result;
        ParseExpressionItem(out result);
        return result;
    }

    public override void ParseSelectItemWayCalc(WayPointList ways)
    {
        ParseSelectListItem(ways);
    }

    public override SQLSelectItem ParseSelectItem()
    {
        SQLSelectItem result;
        ParseSelectItem9(out result);
        return result;
    }

    public override void ParseLogicalExpressionWayCalc(WayPointList ways)
    {
        ParseAliasedNode(ways);
    }

    public override SQLExpressionItem ParseLogicalExpression()
    {
        SQLExpressionItem result;
        ParseOrExpression(out result);
        return result;
    }

    public override void ParseFromSourceWayCalc(WayPointList ways)
    {
        ParseKeywordNode(ways);
    }

    public override SQLFromSource ParseFromSource()
    {
        SQLFromSource result;
        ParseFromSource8(out result);
        return result;
    }

    /// <summary>
    /// This list goes straight to ParseIdentifierNode, while ParseIdentifier below returns its
    /// result from ParseIdentifier5.
    /// </summary>
    public override void ParseIdentifierWayCalc(WayPointList ways)
    {
        ParseIdentifierNode(ways);
    }

    public override AstTokenIdentifier ParseIdentifier()
    {
        AstTokenIdentifier result;
        ParseIdentifier5(out result);
        return result;
    }
}
}
