/*
 * Maps a branch number that was chosen earlier to a fixed SQL keyword or built-in name, and
 * exposes the grammar's entry points as BaseParser overrides. Both switch methods read their
 * branch from GetWayNode().Data and call Get() once per valid branch, so the way node must already
 * hold the chosen alternative before either runs. Each entry point is a pair: a WayCalc override
 * that passes a WayPointList to one rule method, and a parse override that runs a rule writing an
 * out variable and returns it. An unknown branch number throws in both switch methods.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class QueryGrammarParser : BaseParser {
	/// <summary>
	/// Builds a qualified name for a keyword that appears where a name is expected. The token is
	/// consumed with Get(), but the text added to id is the literal written in the chosen case, not
	/// the token's own text. Spelling and case therefore come from this table: state 33 adds
	/// "ifnull" in lowercase, while state 19 adds "CURRENT_TIMESTAMP".
	/// </summary>
	public void ParseKeywordQualifiedName(out SQLQualifiedName id) {
		// Assigned before the switch so the out parameter is set on every return path. SQLContext
		// is handed to the new name.
		id = new SQLQualifiedName(SQLContext);
		// The branch comes only from the way node's Data, and this method never looks at the
		// current token. For example, Data 3 and Data 4 both end with "ADD" added as a keyword.
		int state = GetWayNode().Data;
		
		switch (state) {

      // States 0 to 5 go through AddKeyword; every state from 6 onward uses AddBuiltin instead, so
      // the two groups are recorded differently on id.
      case 0:
        Get();
        id.AddKeyword("ABSOLUTE");
        return;

      // Two states can share one result: 1 and 2 both produce ACTION, just as 3 and 4 both produce
      // ADD.
      case 1:
      case 2:
        Get();
        id.AddKeyword("ACTION");
        return;

      case 3:
      case 4:
        Get();
        id.AddKeyword("ADD");
        return;

      case 5:
        Get();
        id.AddKeyword("AFTER");
        return;

      // From this state on, names are added as built-ins, starting with aggregate and scalar
      // function names such as AVG and COUNT.
      case 6:
        Get();
        id.AddBuiltin("AVG");
        return;

      case 7:
        Get();
        id.AddBuiltin("BIT_AND");
        return;

      case 8:
        Get();
        id.AddBuiltin("BIT_OR");
        return;

      case 9:
        Get();
        id.AddBuiltin("BIT_XOR");
        return;

      case 10:
        Get();
        id.AddBuiltin("CASE");
        return;

      case 11:
        Get();
        id.AddBuiltin("CHAR");
        return;

      case 12:
        Get();
        id.AddBuiltin("CHAR_LENGTH");
        return;

      case 13:
        Get();
        id.AddBuiltin("CHR");
        return;

      case 14:
        Get();
        id.AddBuiltin("CORR");
        return;

      case 15:
        Get();
        id.AddBuiltin("COUNT");
        return;

      case 16:
        Get();
        id.AddBuiltin("COVAR_POP");
        return;

      case 17:
        Get();
        id.AddBuiltin("COVAR_SAMP");
        return;

      case 18:
        Get();
        id.AddBuiltin("CUME_DIST");
        return;

      case 19:
        Get();
        id.AddBuiltin("CURRENT_TIMESTAMP");
        return;

      case 20:
        Get();
        id.AddBuiltin("DATE");
        return;

      case 21:
        Get();
        id.AddBuiltin("DATE_PART");
        return;

      case 22:
        Get();
        id.AddBuiltin("DATEDIFF");
        return;

      case 23:
        Get();
        id.AddBuiltin("DATEFORMAT");
        return;

      case 24:
        Get();
        id.AddBuiltin("DATEPART");
        return;

      case 25:
        Get();
        id.AddBuiltin("DENSE_RANK");
        return;

      case 26:
        Get();
        id.AddBuiltin("EVERY");
        return;

      case 27:
        Get();
        id.AddBuiltin("EXTRACT");
        return;

      case 28:
        Get();
        id.AddBuiltin("FIRST_VALUE");
        return;

      case 29:
        Get();
        id.AddBuiltin("FLOOR");
        return;

      case 30:
        Get();
        id.AddBuiltin("FORMAT");
        return;

      case 31:
        Get();
        id.AddBuiltin("GETDATE");
        return;

      case 32:
        Get();
        id.AddBuiltin("GROUP_ID");
        return;

      case 33:
        Get();
        id.AddBuiltin("ifnull");
        return;

      case 34:
        Get();
        id.AddBuiltin("INTERVAL");
        return;

      case 35:
        Get();
        id.AddBuiltin("last_day");
        return;

      case 36:
        Get();
        id.AddBuiltin("LAST_VALUE");
        return;

      case 37:
        Get();
        id.AddBuiltin("LDAP_ATTR_DECODE");
        return;

      case 38:
        Get();
        id.AddBuiltin("LDAP_ATTRS_DECODE");
        return;

      case 39:
        Get();
        id.AddBuiltin("LEAD");
        return;

      case 40:
        Get();
        id.AddBuiltin("LEAST");
        return;

      case 41:
        Get();
        id.AddBuiltin("LENGTH");
        return;

      case 42:
        Get();
        id.AddBuiltin("LN");
        return;

      case 43:
        Get();
        id.AddBuiltin("LOCALTIMESTAMP");
        return;

      case 44:
        Get();
        id.AddBuiltin("LOWER");
        return;

      case 45:
        Get();
        id.AddBuiltin("LPAD");
        return;

      case 46:
        Get();
        id.AddBuiltin("LTRIM");
        return;

      case 47:
        Get();
        id.AddBuiltin("MAX");
        return;

      case 48:
        Get();
        id.AddBuiltin("MEDIAN");
        return;

      case 49:
        Get();
        id.AddBuiltin("MIN");
        return;

      case 50:
        Get();
        id.AddBuiltin("MOD");
        return;

      case 51:
        Get();
        id.AddBuiltin("MONTH");
        return;

      case 52:
        Get();
        id.AddBuiltin("MONTHS_BETWEEN");
        return;

      case 53:
        Get();
        id.AddBuiltin("NANVL");
        return;

      case 54:
        Get();
        id.AddBuiltin("NEW_TIME");
        return;

      case 55:
        Get();
        id.AddBuiltin("NEXT_DAY");
        return;

      case 56:
        Get();
        id.AddBuiltin("NLS_INITCAP");
        return;

      case 57:
        Get();
        id.AddBuiltin("NLS_LOWER");
        return;

      case 58:
        Get();
        id.AddBuiltin("NLS_UPPER");
        return;

      case 59:
        Get();
        id.AddBuiltin("NLSSORT");
        return;

      case 60:
        Get();
        id.AddBuiltin("NTILE");
        return;

      case 61:
        Get();
        id.AddBuiltin("NULLIF");
        return;

      case 62:
        Get();
        id.AddBuiltin("NVL");
        return;

      case 63:
        Get();
        id.AddBuiltin("nvl2");
        return;

      case 64:
        Get();
        id.AddBuiltin("ORA_INVOKING_USER");
        return;

      case 65:
        Get();
        id.AddBuiltin("ORA_INVOKING_USERID");
        return;

      case 66:
        Get();
        id.AddBuiltin("ORA_SERVER_ERROR");
        return;

      case 67:
        Get();
        id.AddBuiltin("PERCENTILE_CONT");
        return;

      case 68:
        Get();
        id.AddBuiltin("PERCENTILE_DISC");
        return;

      case 69:
        Get();
        id.AddBuiltin("PERCENT_RANK");
        return;

      case 70:
        Get();
        id.AddBuiltin("PI");
        return;

      case 71:
        Get();
        id.AddBuiltin("power");
        return;

      // Names are stored exactly as written, so state 71 adds lowercase "power" and state 72 adds
      // "POWER SQLF", and these are two distinct strings.
      case 72:
        Get();
        id.AddBuiltin("POWER SQLF");
        return;

      case 73:
        Get();
        id.AddBuiltin("RANK");
        return;

      case 74:
        Get();
        id.AddBuiltin("REGR_AVGX");
        return;

      case 75:
        Get();
        id.AddBuiltin("REGR_AVGY");
        return;

      case 76:
        Get();
        id.AddBuiltin("REGR_COUNT");
        return;

      case 77:
        Get();
        id.AddBuiltin("REGR_INTERCEPT");
        return;

      case 78:
        Get();
        id.AddBuiltin("REGR_R2");
        return;

      case 79:
        Get();
        id.AddBuiltin("REGR_SLOPE");
        return;

      case 80:
        Get();
        id.AddBuiltin("REGR_SXX");
        return;

      case 81:
        Get();
        id.AddBuiltin("REGR_SXY");
        return;

      case 82:
        Get();
        id.AddBuiltin("REGR_SYY");
        return;

      case 83:
        Get();
        id.AddBuiltin("RIGHT");
        return;

      case 84:
        Get();
        id.AddBuiltin("RPAD");
        return;

      case 85:
        Get();
        id.AddBuiltin("RTRIM");
        return;

      case 86:
        Get();
        id.AddBuiltin("SESSIONTIMEZONE");
        return;

      case 87:
        Get();
        id.AddBuiltin("SIGN");
        return;

      case 88:
        Get();
        id.AddBuiltin("STDDEV");
        return;

      case 89:
        Get();
        id.AddBuiltin("STDDEV_POP");
        return;

      case 90:
        Get();
        id.AddBuiltin("STR_REPLACE");
        return;

      case 91:
        Get();
        id.AddBuiltin("SUM");
        return;

      case 92:
        Get();
        id.AddBuiltin("SYS_CONTEXT");
        return;

      case 93:
        Get();
        id.AddBuiltin("SYS_GUID");
        return;

      case 94:
        Get();
        id.AddBuiltin("SYSDATE");
        return;

      case 95:
        Get();
        id.AddBuiltin("TO_TIMESTAMP");
        return;

      case 96:
        Get();
        id.AddBuiltin("TRIM");
        return;

      case 97:
        Get();
        id.AddBuiltin("UID");
        return;

      case 98:
        Get();
        id.AddBuiltin("UPDATED");
        return;

      case 99:
        Get();
        id.AddBuiltin("UPPER");
        return;

      case 100:
        Get();
        id.AddBuiltin("USERENV");
        return;

      case 101:
        Get();
        id.AddBuiltin("VALUE");
        return;

      case 102:
        Get();
        id.AddBuiltin("VARIANCE");
        return;

      case 103:
        Get();
        id.AddBuiltin("VARYING");
        return;

      case 104:
        Get();
        id.AddBuiltin("VSIZE");
        return;

      case 105:
        Get();
        id.AddBuiltin("WIDTH_BUCKET");
        return;

      case 106:
        Get();
        id.AddBuiltin("YEAR");
        return;

      // States 107 to 109 add the punctuation strings "[", "]" and "@" as built-ins, in the same
      // way as the word entries.
      case 107:
        Get();
        id.AddBuiltin("[");
        return;

      case 108:
        Get();
        id.AddBuiltin("]");
        return;

      case 109:
        Get();
        id.AddBuiltin("@");
        return;

      // States 110 to 119 add reserved words such as ALL, AND and AS through AddBuiltin, not
      // AddKeyword.
      case 110:
        Get();
        id.AddBuiltin("ADVANCE");
        return;

      case 111:
        Get();
        id.AddBuiltin("ALL");
        return;

      case 112:
        Get();
        id.AddBuiltin("ALTER");
        return;

      case 113:
        Get();
        id.AddBuiltin("AND");
        return;

      case 114:
        Get();
        id.AddBuiltin("ANY");
        return;

      case 115:
        Get();
        id.AddBuiltin("ARCHIVE");
        return;

      case 116:
        Get();
        id.AddBuiltin("ARCHIVED");
        return;

      case 117:
        Get();
        id.AddBuiltin("ARRAY");
        return;

      case 118:
        Get();
        id.AddBuiltin("AS");
        return;

      case 119:
        Get();
        id.AddBuiltin("ASC");
        return;

		// Any Data value outside 0 to 119, including a negative one, ends parsing with a plain
		// Exception, and Get() has not been called by this method at that point.
		default:
			throw new Exception("State not implemented");
		}
	}

	/// <summary>
	/// Consumes one keyword token used as an identifier and records nothing. All twenty states, 0
	/// to 19, do the same thing, so the state only decides whether the call succeeds or throws.
	/// </summary>
	public void ParseKeywordIdentifier() {
		int state = GetWayNode().Data;
		
		switch (state) {

      case 0:
        Get();
        return;


      case 1:
        Get();
        return;


      case 2:
        Get();
        return;


      case 3:
        Get();
        return;


      case 4:
        Get();
        return;


      case 5:
        Get();
        return;


      case 6:
        Get();
        return;


      case 7:
        Get();
        return;


      case 8:
        Get();
        return;


      case 9:
        Get();
        return;


      case 10:
        Get();
        return;


      case 11:
        Get();
        return;


      case 12:
        Get();
        return;


      case 13:
        Get();
        return;


      case 14:
        Get();
        return;


      case 15:
        Get();
        return;


      case 16:
        Get();
        return;


      case 17:
        Get();
        return;


      case 18:
        Get();
        return;


      case 19:
        Get();
        return;

		// A Data value of 20 or more, or below 0, throws before any token is consumed here.
		default:
			throw new Exception("State not implemented");
		}
	}

	/// <summary>
	/// Each WayCalc override hands the list to exactly one rule method and adds no steps of its
	/// own. The full select uses ParseWayPointSequence here.
	/// </summary>
	public override void ParseSelectWayCalc(WayPointList ways) {
		ParseWayPointSequence(ways);
	}

	/// <summary>
	/// Runs the select rule into a local through its out parameter and returns that result. The
	/// other parse overrides below follow the same shape.
	/// </summary>
	public override SQLSelectStatement ParseSelect() {
		SQLSelectStatement select;
		ParseSelectStatementInto(out select);
		return select;
	}

	/// <summary>
	/// The subquery way calculation uses ParseWayPointFactor, while the full select uses
	/// ParseWayPointSequence, so the two entry points are planned by different rules.
	/// </summary>
	public override void ParseSubQueryWayCalc(WayPointList ways) {
		ParseWayPointFactor(ways);
	}

	public override SQLSubSelectStatement ParseSubQuery() {
		SQLSubSelectStatement subSelect;
		ParseSubSelectStatement(out subSelect);
		return subSelect;
	}

	public override void ParseObjectNameWayCalc(WayPointList ways) {
		ParseCompareTailWithBody(ways);
	}

	public override SQLDatabaseObject ParseObjectName() {
		SQLDatabaseObject id;
		ParseDatabaseObject(out id);
		return id;
	}

	public override void ParseQualifiedNameWayCalc(WayPointList ways) {
		ParseQueryStartWithBody(ways);
	}

	/// <summary>
	/// The call binds to the overload that takes an out parameter, not to this method. Dropping the
	/// out argument would make this override call itself without end.
	/// </summary>
	public override SQLQualifiedName ParseQualifiedName() {
		SQLQualifiedName id;
		ParseQualifiedName(out id);
		return id;
	}

	public override void ParseExpressionWayCalc(WayPointList ways) {
		ParseWayPointPrimary(ways);
	}

	public override SQLExpressionItem ParseExpression() {
		SQLExpressionItem e;
		ParseExpressionItem(out e);
		return e;
	}

	public override void ParseSelectItemWayCalc(WayPointList ways) {
		ParseCompareTail(ways);
	}

	/// <summary>
	/// As in ParseQualifiedName, the out argument selects the rule overload rather than this
	/// override.
	/// </summary>
	public override SQLSelectItem ParseSelectItem() {
		SQLSelectItem item;
		ParseSelectItem(out item);
		return item;
	}

	public override void ParseLogicalExpressionWayCalc(WayPointList ways) {
		ParseWayPointValue(ways);
	}

	/// <summary>
	/// Returns the same SQLExpressionItem type as ParseExpression, but runs ParseExpressionTarget
	/// instead of ParseExpressionItem.
	/// </summary>
	public override SQLExpressionItem ParseLogicalExpression() {
		SQLExpressionItem expr;
		ParseExpressionTarget(out expr);
		return expr;
	}

	public override void ParseFromSourceWayCalc(WayPointList ways) {
		ParseLeftTerm(ways);
	}

	/// <summary>
	/// The from-source entry point runs ParseFromSource4 and returns its result without changing
	/// it.
	/// </summary>
	public override SQLFromSource ParseFromSource() {
		SQLFromSource fromSource;
		ParseFromSource4(out fromSource);
		return fromSource;
	}

	public override void ParseIdentifierWayCalc(WayPointList ways) {
		ParseOptionalPart(ways);
	}

	/// <summary>
	/// The out argument again picks the rule overload, which keeps this override from calling
	/// itself.
	/// </summary>
	public override AstTokenIdentifier ParseIdentifier() {
		AstTokenIdentifier id;
		ParseIdentifier(out id);
		return id;
	}
}
}
