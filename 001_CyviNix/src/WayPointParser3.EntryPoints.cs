/*
 * Exposes the parser's public entry points as overrides of BaseParser, each delegating to one rule
 * method. The WayCalc overrides pass the caller's WayPointList to a rule method. The others run a
 * rule that sets its result through an out parameter, then return that result. ParseQualifiedName3
 * and the two skip helpers branch on the Data value of the node from GetWayNode and call Get for
 * accepted values. For any other value they throw an exception carrying Resource.SELPARS.
 */
using CyviNix.SyveVio;
using System;

internal partial class WayPointParser3 : BaseParser
{
    /// <summary>
    /// Builds a qualified name bound to the base SQLContext from a single node. Data 0 and 1 each
    /// add a keyword with the arguments false and 2. Data 2 through 7 each add one builtin. In
    /// every accepted case Get is called before the add. Any other Data, such as 8 or -1, throws
    /// before Get is called.
    /// </summary>
    public void ParseQualifiedName3(out SQLQualifiedName name)
    {
        name = new SQLQualifiedName(base.SQLContext);
        int data = base.GetWayNode().Data;
        switch (data)
        {
            case 0:
                this.Get();
                name.AddKeyword(Resource.DATE, false, 2);
                return;

            case 1:
                this.Get();
                name.AddKeyword(Resource.TID, false, 2);
                return;

            case 2:
                this.Get();
                name.AddBuiltin(Resource.CBEGIN);
                return;

            case 3:
                this.Get();
                name.AddBuiltin(Resource.GEN);
                return;

            case 4:
                this.Get();
                name.AddBuiltin(Resource.CQUATE);
                return;

            case 5:
                this.Get();
                name.AddBuiltin(Resource.BREACH);
                return;

            case 6:
                this.Get();
                name.AddBuiltin(Resource.BARROW);
                return;

            case 7:
                this.Get();
                name.AddBuiltin(Resource.ERROR);
                return;

            default:
                throw new Exception(Resource.SELPARS);
        }
    }

    public void SkipOperatorToken()
    {
        int data = base.GetWayNode().Data;
        // Accepts Data from 0 to 83 inclusive; 84 throws without Get being called.
        if (data < 0 || data > 83)
        {
            throw new Exception(Resource.SELPARS);
        }
        this.Get();
    }

    public void SkipSimpleToken()
    {
        int data = base.GetWayNode().Data;
        // The bound is narrower than in SkipOperatorToken: Data 33 throws here but would pass
        // there.
        if (data < 0 || data > 32)
        {
            throw new Exception(Resource.SELPARS);
        }
        this.Get();
    }

    /// <summary>
    /// Each WayCalc override passes the caller's list straight through; the list is neither created
    /// nor cleared here.
    /// </summary>
    public override void ParseSelectWayCalc(WayPointList ways)
    {
        this.ParseWayPointElements(ways);
    }

    public override SQLSelectStatement ParseSelect()
    {
        // Declared without a value and assigned by the out parameter of ParseSelectStatement, then
        // returned as is.
        SQLSelectStatement statement;
        this.ParseSelectStatement(out statement);
        return statement;
    }

    public override void ParseSubQueryWayCalc(WayPointList ways)
    {
        this.ParseQueryBody(ways);
    }

    public override SQLSubSelectStatement ParseSubQuery()
    {
        SQLSubSelectStatement statement;
        this.ParseSubSelectStatement(out statement);
        return statement;
    }

    public override void ParseObjectNameWayCalc(WayPointList ways)
    {
        this.ParseUnpivotClause(ways);
    }

    public override SQLDatabaseObject ParseObjectName()
    {
        SQLDatabaseObject databaseObject;
        this.ParseDatabaseObject(out databaseObject);
        return databaseObject;
    }

    public override void ParseExpressionWayCalc(WayPointList ways)
    {
        this.ParseSelectCore(ways);
    }

    public override SQLExpressionItem ParseExpression()
    {
        SQLExpressionItem expression;
        this.ParseExpression6(out expression);
        return expression;
    }

    public override void ParseSelectItemWayCalc(WayPointList ways)
    {
        this.ParsePivotClause(ways);
    }

    public override SQLSelectItem ParseSelectItem()
    {
        SQLSelectItem selectItem;
        this.ParseSelectItem9(out selectItem);
        return selectItem;
    }

    public override void ParseLogicalExpressionWayCalc(WayPointList ways)
    {
        this.ParseOrderPart(ways);
    }

    public override SQLExpressionItem ParseLogicalExpression()
    {
        SQLExpressionItem expression;
        this.ParseOrExpression(out expression);
        return expression;
    }

    public override void ParseFromSourceWayCalc(WayPointList ways)
    {
        this.ParseAliasSuffix(ways);
    }

    public override SQLFromSource ParseFromSource()
    {
        SQLFromSource fromSource;
        this.ParseFromSource8(out fromSource);
        return fromSource;
    }

    public override void ParseIdentifierWayCalc(WayPointList ways)
    {
        this.ParseExpressionRoot(ways);
    }

    /// <summary>
    /// The out result of ParseIdentifier8 is returned unchanged, the same pattern as the other
    /// value-returning entry points.
    /// </summary>
    public override AstTokenIdentifier ParseIdentifier()
    {
        AstTokenIdentifier identifier;
        this.ParseIdentifier8(out identifier);
        return identifier;
    }
}
