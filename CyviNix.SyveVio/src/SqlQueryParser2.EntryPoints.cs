/*
 * Provides five entry points for the base parser. Each one is a pair of overrides: a
 * way-calculation method that passes the caller's WayPointList to one internal rule, and a parse
 * method that runs an internal rule through an out parameter and returns its result.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class SqlQueryParser2: BaseParser
{
	public override void ParseExpressionWayCalc(WayPointList ways)
	{
		// The list is filled in place, so nothing is returned.
		ParseUnit(ways);
	}

	public override SQLExpressionItem ParseExpression()
	{
		SQLExpressionItem expItem;
		ParseExpressionItem(out expItem);
		return expItem;
	}

	public override void ParseSelectItemWayCalc(WayPointList ways)
	{
		ParseCastTerm(ways);
	}

	public override SQLSelectItem ParseSelectItem()
	{
		SQLSelectItem result;
		// Passing the argument with out picks the out-parameter overload, not this method, so
		// there is no recursion.
		ParseSelectItem(out result);
		return result;
	}

	public override void ParseLogicalExpressionWayCalc(WayPointList ways)
	{
		ParseCombinedPart(ways);
	}

	public override SQLExpressionItem ParseLogicalExpression()
	{
		SQLExpressionItem result;
		ParseOrExpression(out result);
		return result;
	}

	public override void ParseFromSourceWayCalc(WayPointList ways)
	{
		ParseOperandStart(ways);
	}

	public override SQLFromSource ParseFromSource()
	{
		SQLFromSource result;
		ParseFromSource(out result);
		return result;
	}

	public override void ParseIdentifierWayCalc(WayPointList ways)
	{
		ParseTermCore(ways);
	}

	public override AstTokenIdentifier ParseIdentifier()
	{
		AstTokenIdentifier result;
		ParseIdentifier(out result);
		return result;
	}
}
}
