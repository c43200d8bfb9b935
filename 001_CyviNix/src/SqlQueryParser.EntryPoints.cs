/*
 * Public parser entry points, each forwarding to one internal grammar routine; the value-returning
 * ones receive the parsed result through an out parameter and hand it back.
 */
using CyviNix.SyveVio;

internal partial class SqlQueryParser : BaseParser
{
    public override SQLExpressionItem ParseLogicalExpression()
    {
        SQLExpressionItem result;
        ParseExpression3(out result);
        return result;
    }

    /// <summary>
    /// The ways list goes to ParseTableFactor, while ParseFromSource starts from
    /// ParseFromSourceItem.
    /// </summary>
    public override void ParseFromSourceWayCalc(WayPointList ways)
    {
        ParseTableFactor(ways);
    }

    public override SQLFromSource ParseFromSource()
    {
        SQLFromSource result;
        ParseFromSourceItem(out result);
        return result;
    }

    /// <summary>
    /// The ways list goes to ParseColumnReference, while ParseIdentifier starts from
    /// ParseIdentifier6.
    /// </summary>
    public override void ParseIdentifierWayCalc(WayPointList ways)
    {
        ParseColumnReference(ways);
    }

    public override AstTokenIdentifier ParseIdentifier()
    {
        AstTokenIdentifier result;
        ParseIdentifier6(out result);
        return result;
    }
}
