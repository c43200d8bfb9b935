/*
 * Exposes the parser's public entry points and two small dispatch helpers. Each pair of overrides
 * has a WayCalc method that hands the caller's WayPointList to one routine, and a parse method
 * that fills a local through an out parameter and returns it. The two helpers switch once on the
 * Data of GetWayNode(), call Get for each accepted value and throw a System.Exception for any
 * other value.
 */
namespace CyviNix.SyveVio
{
internal partial class QueryGrammarParser4 : CyviNix.SyveVio.BaseParser {
    /// <summary>
    /// Creates a new SQLQualifiedName bound to SQLContext before the switch. Values 0 to 15 each
    /// call Get and add one builtin name, read from ResourceStrings by that case's numeric key.
    /// Only one name is added per call.
    /// </summary>
    public void ParseQualifiedNameInto(out CyviNix.SyveVio.SQLQualifiedName qualifiedName) {
        qualifiedName = new CyviNix.SyveVio.SQLQualifiedName(SQLContext);
        // The switch value is read once, before any Get call, so the branch taken depends on the
        // node that was current on entry.
        switch (GetWayNode().Data) {
        case 0:
            Get();
            qualifiedName.AddBuiltin(ResourceStrings.GetInternedString("", 61888));
            break;
        case 1:
            Get();
            qualifiedName.AddBuiltin(ResourceStrings.GetInternedString("", 58601));
            break;
        case 2:
            Get();
            qualifiedName.AddBuiltin(ResourceStrings.GetInternedString("", 60712));
            break;
        case 3:
            Get();
            qualifiedName.AddBuiltin(ResourceStrings.GetInternedString("", 58113));
            break;
        case 4:
            Get();
            qualifiedName.AddBuiltin(ResourceStrings.GetInternedString("", 62730));
            break;
        case 5:
            Get();
            qualifiedName.AddBuiltin(ResourceStrings.GetInternedString("", 61957));
            break;
        case 6:
            Get();
            qualifiedName.AddBuiltin(ResourceStrings.GetInternedString("", 61237));
            break;
        case 7:
            Get();
            qualifiedName.AddBuiltin(ResourceStrings.GetInternedString("", 58634));
            break;
        case 8:
            Get();
            qualifiedName.AddBuiltin(ResourceStrings.GetInternedString("", 57565));
            break;
        case 9:
            Get();
            qualifiedName.AddBuiltin(ResourceStrings.GetInternedString("", 62014));
            break;
        case 10:
            Get();
            qualifiedName.AddBuiltin(ResourceStrings.GetInternedString("", 60467));
            break;
        case 11:
            Get();
            qualifiedName.AddBuiltin(ResourceStrings.GetInternedString("", 61634));
            break;
        case 12:
            Get();
            qualifiedName.AddBuiltin(ResourceStrings.GetInternedString("", 63700));
            break;
        case 13:
            Get();
            qualifiedName.AddBuiltin(ResourceStrings.GetInternedString("", 58312));
            break;
        case 14:
            Get();
            qualifiedName.AddBuiltin(ResourceStrings.GetInternedString("", 58549));
            break;
        case 15:
            Get();
            qualifiedName.AddBuiltin(ResourceStrings.GetInternedString("", 57735));
            break;
        // Any Data outside 0 to 15 lands here, including negatives; for example 16 throws, and no
        // name has been added to the new qualified name.
        default:
            throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }
    /// <summary>
    /// Accepts a narrower range than ParseQualifiedNameInto: only 0 to 12. Each case just calls Get
    /// and records nothing, so values 13 to 15, which that method accepts, throw here.
    /// </summary>
    public void SkipWayNode() {
        switch (GetWayNode().Data) {
        case 0:
            Get();
            break;
        case 1:
            Get();
            break;
        case 2:
            Get();
            break;
        case 3:
            Get();
            break;
        case 4:
            Get();
            break;
        case 5:
            Get();
            break;
        case 6:
            Get();
            break;
        case 7:
            Get();
            break;
        case 8:
            Get();
            break;
        case 9:
            Get();
            break;
        case 10:
            Get();
            break;
        case 11:
            Get();
            break;
        case 12:
            Get();
            break;
        // Throws with the same resource-string message as the default branch of
        // ParseQualifiedNameInto.
        default:
            throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }
    /// <summary>
    /// Forwards the caller's list as it is, without creating or clearing it, so the caller owns its
    /// contents before and after the call.
    /// </summary>
    public override void ParseSelectWayCalc(CyviNix.SyveVio.WayPointList ways) {
        ParseStatementSequence(ways);
    }
    /// <summary>
    /// Returns whatever ParseSelectStatementBody assigns to the out parameter; there is no null
    /// check here.
    /// </summary>
    public override CyviNix.SyveVio.SQLSelectStatement ParseSelect() {
        CyviNix.SyveVio.SQLSelectStatement statement;
        ParseSelectStatementBody(out statement);
        return statement;
    }
    /// <summary>
    /// The WayCalc target, ParseStatementTail, differs from the routine ParseSubQuery uses, so the
    /// two methods of a pair can walk different rules.
    /// </summary>
    public override void ParseSubQueryWayCalc(CyviNix.SyveVio.WayPointList ways) {
        ParseStatementTail(ways);
    }
    public override CyviNix.SyveVio.SQLSubSelectStatement ParseSubQuery() {
        CyviNix.SyveVio.SQLSubSelectStatement statement;
        ParseSubSelect(out statement);
        return statement;
    }
    /// <summary>
    /// Goes to ParseNumericExpression, while ParseObjectName goes to ParseDatabaseObject; the
    /// routine names in each pair need not match.
    /// </summary>
    public override void ParseObjectNameWayCalc(CyviNix.SyveVio.WayPointList ways) {
        ParseNumericExpression(ways);
    }
    public override CyviNix.SyveVio.SQLDatabaseObject ParseObjectName() {
        CyviNix.SyveVio.SQLDatabaseObject databaseObject;
        ParseDatabaseObject(out databaseObject);
        return databaseObject;
    }
    public override void ParseQualifiedNameWayCalc(CyviNix.SyveVio.WayPointList ways) {
        ParseAliasedIdentifier(ways);
    }
    /// <summary>
    /// Goes through ParseQualifiedTypeName, not through ParseQualifiedNameInto above, so the
    /// builtin switch is not reached from this method.
    /// </summary>
    public override CyviNix.SyveVio.SQLQualifiedName ParseQualifiedName() {
        CyviNix.SyveVio.SQLQualifiedName qualifiedName;
        ParseQualifiedTypeName(out qualifiedName);
        return qualifiedName;
    }
    public override void ParseExpressionWayCalc(CyviNix.SyveVio.WayPointList ways) {
        ParseOperand(ways);
    }
    /// <summary>
    /// General expressions come from ParseExpressionItem.
    /// </summary>
    public override CyviNix.SyveVio.SQLExpressionItem ParseExpression() {
        CyviNix.SyveVio.SQLExpressionItem expression;
        ParseExpressionItem(out expression);
        return expression;
    }
    public override void ParseSelectItemWayCalc(CyviNix.SyveVio.WayPointList ways) {
        ParseColumnReference(ways);
    }
    public override CyviNix.SyveVio.SQLSelectItem ParseSelectItem() {
        CyviNix.SyveVio.SQLSelectItem selectItem;
        ParseSelectItem10(out selectItem);
        return selectItem;
    }
    public override void ParseLogicalExpressionWayCalc(CyviNix.SyveVio.WayPointList ways) {
        ParseCompoundTerm(ways);
    }
    /// <summary>
    /// Uses ParseOrExpressionItem instead of ParseExpressionItem, yet returns the same
    /// SQLExpressionItem type as ParseExpression.
    /// </summary>
    public override CyviNix.SyveVio.SQLExpressionItem ParseLogicalExpression() {
        CyviNix.SyveVio.SQLExpressionItem expression;
        ParseOrExpressionItem(out expression);
        return expression;
    }
    public override void ParseFromSourceWayCalc(CyviNix.SyveVio.WayPointList ways) {
        ParseIdentifierPrefix(ways);
    }
    /// <summary>
    /// Delegates to ParseFromSource9 and returns its out value unchanged.
    /// </summary>
    public override CyviNix.SyveVio.SQLFromSource ParseFromSource() {
        CyviNix.SyveVio.SQLFromSource fromSource;
        ParseFromSource9(out fromSource);
        return fromSource;
    }
    public override void ParseIdentifierWayCalc(CyviNix.SyveVio.WayPointList ways) {
        ParseNameTerm(ways);
    }
    /// <summary>
    /// Delegates to ParseIdentifier6; the WayCalc partner above instead forwards to ParseNameTerm.
    /// </summary>
    public override CyviNix.SyveVio.AstTokenIdentifier ParseIdentifier() {
        CyviNix.SyveVio.AstTokenIdentifier identifier;
        ParseIdentifier6(out identifier);
        return identifier;
    }
}
}
