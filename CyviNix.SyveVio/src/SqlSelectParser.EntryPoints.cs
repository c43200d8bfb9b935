/*
 * Wraps the parser's out-parameter routines so that conditions, FROM sources and identifiers come
 * back as return values, and sends the way calculations to the order-prefix and table-reference
 * routines.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class SqlSelectParser : BaseParser
{
	public override SQLExpressionItem ParseLogicalExpression()
	{
		// Needs no initial value, because C# requires ParseCondition to assign its out parameter
		// before returning normally.
		SQLExpressionItem expression;
		ParseCondition(out expression);
		return expression;
	}

	public override void ParseFromSourceWayCalc(WayPointList ways)
	{
		ParseOrderPrefix(ways);
	}

	public override SQLFromSource ParseFromSource()
	{
		SQLFromSource fromSource;
		ParseFromSource3(out fromSource);
		return fromSource;
	}

	public override void ParseIdentifierWayCalc(WayPointList ways)
	{
		ParseTableReference(ways);
	}

	public override AstTokenIdentifier ParseIdentifier()
	{
		AstTokenIdentifier identifier;
		ParseIdentifier3(out identifier);
		return identifier;
	}
}
}
