/*
 * Forwards the base parser's public entry points to internal parsing routines. Each
 * result-returning method calls an out-parameter routine and returns whatever it assigned, while
 * each WayCalc method passes its WayPointList unchanged to another routine and returns nothing.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{
	internal partial class ActiveQueryParser: CyviNix.SyveVio.BaseParser
	{
		public override CyviNix.SyveVio.SQLExpressionItem ParseExpression()
		{
			CyviNix.SyveVio.SQLExpressionItem result;
			// C# requires the callee to assign an out argument, so result is always set before it
			// is returned here.
			ParseExpressionItem(out result);
			return result;
		}
		public override void ParseSelectItemWayCalc(CyviNix.SyveVio.WayPointList ways)
		{
			ParseBetweenTail(ways);
		}
		public override CyviNix.SyveVio.SQLSelectItem ParseSelectItem()
		{
			CyviNix.SyveVio.SQLSelectItem result;
			ParseSelectItem2(out result);
			return result;
		}
		public override void ParseLogicalExpressionWayCalc(CyviNix.SyveVio.WayPointList ways)
		{
			ParseParenthesized(ways);
		}
		public override CyviNix.SyveVio.SQLExpressionItem ParseLogicalExpression()
		{
			CyviNix.SyveVio.SQLExpressionItem result;
			// Logical expressions go through ParseConditionItem rather than the
			// ParseExpressionItem routine used by ParseExpression, though both yield an
			// SQLExpressionItem.
			ParseConditionItem(out result);
			return result;
		}
		public override void ParseFromSourceWayCalc(CyviNix.SyveVio.WayPointList ways)
		{
			ParseSortOrder(ways);
		}
		public override CyviNix.SyveVio.SQLFromSource ParseFromSource()
		{
			CyviNix.SyveVio.SQLFromSource result;
			ParseFromSource2(out result);
			return result;
		}
		public override void ParseIdentifierWayCalc(CyviNix.SyveVio.WayPointList ways)
		{
			ParseBasicTerm(ways);
		}
		public override CyviNix.SyveVio.AstTokenIdentifier ParseIdentifier()
		{
			CyviNix.SyveVio.AstTokenIdentifier result;
			ParseIdentifier2(out result);
			return result;
		}
	}
}
