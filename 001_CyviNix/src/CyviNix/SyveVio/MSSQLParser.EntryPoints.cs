/*
 * Exposes this parser's grammar rules through the BaseParser overrides. Each Parse method runs one
 * rule and returns the node that the rule writes to its out parameter. Each WayCalc method hands
 * its WayPointList to the matching rule's WayCalc counterpart. The overrides hold no state and
 * only delegate.
 */
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
internal partial class MSSQLParser : BaseParser
{

public override SQLExpressionItem ParseExpression()
	{
	SQLExpressionItem result;
	expression(out result);
	return result;
	}

public override void ParseSelectItemWayCalc(WayPointList ways)
	{
	selectItemWayCalc(ways);
	}

public override SQLSelectItem ParseSelectItem()
	{
	SQLSelectItem result;
	selectItem(out result);
	return result;
	}

public override void ParseLogicalExpressionWayCalc(WayPointList ways)
	{
	expressionLogicalWayCalc(ways);
	}

public override SQLExpressionItem ParseLogicalExpression()
	{
	SQLExpressionItem result;
	expressionLogical(out result);
	return result;
	}

public override void ParseFromSourceWayCalc(WayPointList ways)
	{
	// From sources start at the subTableSource rule, for both the way calculation and the parse.
	subTableSourceWayCalc(ways);
	}

public override SQLFromSource ParseFromSource()
	{
	SQLFromSource result;
	subTableSource(out result);
	return result;
	}

public override void ParseIdentifierWayCalc(WayPointList ways)
	{
	identifierWayCalc(ways);
	}

public override AstTokenIdentifier ParseIdentifier()
	{
	AstTokenIdentifier result;
	identifier(out result);
	return result;
	}
}
}
