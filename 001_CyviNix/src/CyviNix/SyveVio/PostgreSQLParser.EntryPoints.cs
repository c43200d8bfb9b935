/*
 * Exposes the parser's public entry points by forwarding each base-class override to a grammar
 * rule method of this partial class. The rules come in pairs. A WayCalc method fills the given
 * WayPointList. A parse method produces its node through an out parameter, which the wrapper
 * returns.
 */
namespace CyviNix.SyveVio
{
	/// <summary>
	/// Provides parsing of PostgreSQL queries.
	/// </summary>
	internal partial class PostgreSQLParser : BaseParser
	{
		#region Methods

		public bool CheckLANotComparisonOperator(WayPointList ends)
		{
			// Hands the comparison operators to CheckLANotIn as an array, so the result follows
			// that method's check of ends against them.
			return CheckLANotIn(ends, _comparisonOperators.ToArray());
		}

		#region Queries

		public override void ParseSelectWayCalc(WayPointList ways)
		{
			selectStatementWayCalc(ways);
		}

		public override SQLSelectStatement ParseSelect()
		{
			SQLSelectStatement ret;
			selectStatement(out ret);
			return ret;
		}

		public override void ParseSubQueryWayCalc(WayPointList ways)
		{
			subSelectStatementWayCalc(ways);
		}

		public override SQLSubSelectStatement ParseSubQuery()
		{
			SQLSubSelectStatement ret;
			subSelectStatement(out ret);
			return ret;
		}
		#endregion

		#region SQL Objects

		public override void ParseObjectNameWayCalc(WayPointList ways)
		{
			dbObjectWayCalc(ways);
		}

		public override SQLDatabaseObject ParseObjectName()
		{
			SQLDatabaseObject ret;
			dbObject(out ret);
			return ret;
		}

		public override void ParseExpressionWayCalc(WayPointList ways)
		{
			expressionWayCalc(ways);
		}

		public override SQLExpressionItem ParseExpression()
		{
			SQLExpressionItem ret;
			expression(out ret);
			return ret;
		}

		public override void ParseSelectItemWayCalc(WayPointList ways)
		{
			selectItemWayCalc(ways);
		}

		public override SQLSelectItem ParseSelectItem()
		{
			SQLSelectItem ret;
			selectItem(out ret);
			return ret;
		}

		public override void ParseLogicalExpressionWayCalc(WayPointList ways)
		{
			// Logical expressions use the general expression rule, so this method and
			// ParseLogicalExpression accept the same input as ParseExpression.
			expressionWayCalc(ways);
		}

		public override SQLExpressionItem ParseLogicalExpression()
		{
			SQLExpressionItem ret;
			expression(out ret);
			return ret;
		}

		public override void ParseFromSourceWayCalc(WayPointList ways)
		{
			// From sources go through the subTableSource rule, the same rule ParseFromSource uses,
			// so the way calculation matches what is parsed.
			subTableSourceWayCalc(ways);
		}

		public override SQLFromSource ParseFromSource()
		{
			SQLFromSource ret;
			subTableSource(out ret);
			return ret;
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
		#endregion


		#endregion
	}
}
