/*
 * Adapts out-parameter parsing rules to the return-value overrides of BaseParser: each Parse
 * method declares a local, lets the matching Rule method fill it, and returns it. The WayCalc
 * overrides pass the caller's WayPointList unchanged to a WayPoint routine whose name does not
 * echo the override's, pairing select items with Filter, logical expressions with Unit, from
 * sources with Kind and identifiers with Name.
 */
namespace CyviNix.SyveVio
{
    internal partial class DelegatingQueryParser : BaseParser
    {

        public override SQLExpressionItem ParseExpression()
        {
            SQLExpressionItem _res;
            // The out contract forces the rule to assign _res before returning, so the value
            // returned below is the rule's own result.
            ParseExpressionRule(out _res);
            return _res;
        }

        public override void ParseSelectItemWayCalc(WayPointList ways)
        {
            ParseWayPointFilter(ways);
        }

        public override SQLSelectItem ParseSelectItem()
        {
            SQLSelectItem _res;
            ParseSelectItemRule(out _res);
            return _res;
        }

        public override void ParseLogicalExpressionWayCalc(WayPointList ways)
        {
            // The list is handed on as is, so whatever ParseWayPointUnit adds to it is what the
            // caller sees.
            ParseWayPointUnit(ways);
        }

        public override SQLExpressionItem ParseLogicalExpression()
        {
            SQLExpressionItem _res;
            ParseLogicalExpressionRule(out _res);
            return _res;
        }

        public override void ParseFromSourceWayCalc(WayPointList ways)
        {
            ParseWayPointKind(ways);
        }

        public override SQLFromSource ParseFromSource()
        {
            SQLFromSource _res;
            ParseFromSourceRule(out _res);
            return _res;
        }

        public override void ParseIdentifierWayCalc(WayPointList ways)
        {
            ParseWayPointName(ways);
        }

        public override AstTokenIdentifier ParseIdentifier()
        {
            AstTokenIdentifier _res;
            ParseIdentifierRule(out _res);
            return _res;
        }
    }
}
