/*
 * Exposes the Oracle grammar's parse entry points and the interval-literal rules. Each Parse
 * override forwards to one grammar rule, either its WayCalc variant, which fills a WayPointList,
 * or the rule itself, which returns the built node. The interval rules consume tokens with Get and
 * append keywords, spaces and nested nodes to the node they are given. GetWayNode().Data selects
 * which branch a rule takes.
 */
namespace CyviNix.SyveVio {
using System.Windows.Forms;

internal partial class OracleParser : BaseParser {
	
	/// <summary>
	/// Consumes the current token with Get and wraps the value of the consumed token t in a string
	/// token bound to the parser's SQL context.
	/// </summary>
	public void stringLiteral(out AstTokenString sl) {
		Get();
		sl = new AstTokenString(this.SQLContext, t.val);
	}
	

	/// <summary>
	/// Expects ei to be a SQLExpressionConstant, since the cast throws InvalidCastException for any
	/// other type. Appends the "Interval" keyword, the string literal and a nested list holding the
	/// qualifier, with spaces between them.
	/// </summary>
	public void intervalLiteral(SQLExpressionItem ei) {
		var ce = (SQLExpressionConstant)ei;
		Get();
		ce.AddKeyword("Interval");
		ce.AddSpace();
		if (this.GetWayNode().Data == 1) {
			switch (this.GetWayNode().Data) {
			case 0:
				Get();
				ce.AddSymbol("+");
				break;
			case 1:
				Get();
				ce.AddSymbol("-");
				break;
			default:
				throw new System.Exception("Inadmissible value.");
			}
		}

		AstTokenString astts;
		stringLiteral(out astts); 
		ce.Add(astts);
		ce.AddSpace();
		
		// The list is added to ce before intervalQualifier fills it, so the qualifier's tokens
		// follow the literal.
		var l = new AstNodeWithList(this.SQLContext);
		ce.Add(l);
		intervalQualifier(l);
	}
	
	
	/// <summary>
	/// Data 0 gives the range form (start field, "To", end field), Data 1 gives a single datetime
	/// field, and any other value throws.
	/// </summary>
	public void intervalQualifier(AstNodeWithList l) {
		switch (GetWayNode().Data) {
		case 0:
			startField(l);
			l.AddSpace();
			Get();
			l.AddKeyword("To");
			l.AddSpace();
			endField(l);
			break;
		case 1:
			singleDatetimeField(l);
			break;
		default:
			throw new System.Exception("Inadmissible value.");
		}
	}
	
	/// <summary>
	/// Forwards to the Select WayCalc rule; the overrides below follow the same pattern, each
	/// filling ways or returning its rule's node through the out parameter.
	/// </summary>
	public override void ParseSelectWayCalc(WayPointList ways) {
		selectStatementWayCalc(ways);
	}

	public override SQLSelectStatement ParseSelect() {
		SQLSelectStatement result;
		selectStatement(out result);
		return result;
	}

	public override void ParseSubQueryWayCalc(WayPointList ways) {
		subSelectStatementWayCalc(ways);
	}

	public override SQLSubSelectStatement ParseSubQuery() {
		SQLSubSelectStatement result;
		subSelectStatement(out result);
		return result;
	}
	
	public override void ParseObjectNameWayCalc(WayPointList ways) {
		dbObjectWayCalc(ways);
	}
	
	public override SQLDatabaseObject ParseObjectName() {
		SQLDatabaseObject result;
		dbObject(out result);
		return result;
	}
	
	public override void ParseExpressionWayCalc(WayPointList ways) {
		expressionWayCalc(ways);
	}

	public override SQLExpressionItem ParseExpression() {
		SQLExpressionItem result;
		expression(out result);
		return result;
	}
	
	public override void ParseSelectItemWayCalc(WayPointList ways) {
		selectItemWayCalc(ways);
	}

	public override SQLSelectItem ParseSelectItem() {
		SQLSelectItem result;
		selectItem(out result);
		return result;
	}

	public override void ParseLogicalExpressionWayCalc(WayPointList ways) {
		expressionLogicalWayCalc(ways);
	}

	public override SQLExpressionItem ParseLogicalExpression() {
		SQLExpressionItem result;
		expressionLogical(out result);
		return result;
	}
	
	public override void ParseFromSourceWayCalc(WayPointList ways) {
		subTableSourceWayCalc(ways);
	}

	public override SQLFromSource ParseFromSource() {
		SQLFromSource result;
		subTableSource(out result);
		return result;
	}
	
	public override void ParseIdentifierWayCalc(WayPointList ways) {
		identifierWayCalc(ways);
	}

	public override AstTokenIdentifier ParseIdentifier() {
		AstTokenIdentifier result;
		identifier(out result);
		return result;
	}
}
}
