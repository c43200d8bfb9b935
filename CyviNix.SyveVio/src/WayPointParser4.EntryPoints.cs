/*
 * Routes the base parser's entry points to internal routines: the WayCalc overrides pass the
 * waypoint list on, and the Parse overrides return whatever an out-parameter overload fills.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser4 : BaseParser
{
    public override void ParseFromSourceWayCalc(WayPointList ways)
    {
        ParseAssignItem(ways);
    }

    public override SQLFromSource ParseFromSource()
    {
        SQLFromSource res;
        ReadFromSource(out res);
        return res;
    }

    public override void ParseIdentifierWayCalc(WayPointList ways)
    {
        ParseTerm(ways);
    }
    
    public override AstTokenIdentifier ParseIdentifier()
    {
        AstTokenIdentifier res;
        // The out argument selects a different overload, so this call does not recurse into this
        // method.
        ParseIdentifier(out res);
        return res;
    }
}
}
