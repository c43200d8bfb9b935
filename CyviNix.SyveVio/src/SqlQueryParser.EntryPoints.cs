/*
 * Exposes public entry points of the SQL parser, each a pair of methods over one part of a query.
 * Every parse method calls a reading routine that fills an out variable and returns what it
 * produced. Each matching WayCalc method passes its WayPointList straight to another parser
 * routine and adds nothing of its own. AppendKeywordConstant builds up an expression constant step
 * by step as it consumes tokens.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class SqlQueryParser : BaseParser
{
    #region Methods
    /// <summary>
    /// Fails with InvalidCastException unless a is a SQLExpressionConstant. The order of the Add
    /// calls sets the order of parts in c: keyword, space, optional symbol, string token, space,
    /// table-reference list.
    /// </summary>
    public void AppendKeywordConstant(SQLExpressionItem a)
    {
        SQLExpressionConstant c = (SQLExpressionConstant)a;
        // Consumes the current token before the keyword text is appended.
        Get();
        c.AddKeyword(ResourceStrings.GetInternedString("", 58985), false, 2);
        c.AddSpace(2);
        if (GetWayNode().Data == 1)
        {
            switch (GetWayNode().Data)
            {
            case 0:
                Get();
                c.AddSymbol(ResourceStrings.GetInternedString("", 62469), false, 2);
                break;
            case 1:
                Get();
                c.AddSymbol(ResourceStrings.GetInternedString("", 57817), false, 2);
                break;
            default:
                // Reached when the way node's Data matches neither case; parsing then stops with
                // this exception.
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }
        }
        AstTokenString e;
        ParseStringToken(out e);
        c.Add(e);
        c.AddSpace(2);
        // g is added to c while still empty and ParseTableReference2 fills it in place, so its
        // contents come after the string token.
        AstNodeWithList g = new AstNodeWithList(SQLContext);
        c.Add(g);
        ParseTableReference2(g);
    }
    public override void ParseSelectWayCalc(WayPointList ways)
    {
        // The same list object is passed on, so anything added to it is seen by the caller.
        ParseOrExpression(ways);
    }
    public override SQLSelectStatement ParseSelect()
    {
        {
            SQLSelectStatement a;
            ReadSelectStatement(out a);
            return a;
        }
    }
    public override void ParseSubQueryWayCalc(WayPointList ways)
    {
        ParseArgumentList(ways);
    }
    public override SQLSubSelectStatement ParseSubQuery()
    {
        {
            SQLSubSelectStatement a;
            ReadSubSelectStatement(out a);
            return a;
        }
    }
    public override void ParseObjectNameWayCalc(WayPointList ways)
    {
        ParseJoinClause(ways);
    }
    public override SQLDatabaseObject ParseObjectName()
    {
        {
            SQLDatabaseObject a;
            ParseDatabaseObject(out a);
            return a;
        }
    }
    public override void ParseQualifiedNameWayCalc(WayPointList ways)
    {
        ParseSimpleExpression(ways);
    }
    public override SQLQualifiedName ParseQualifiedName()
    {
        {
            SQLQualifiedName a;
            ParseQualifiedName6(out a);
            return a;
        }
    }
    public override void ParseExpressionWayCalc(WayPointList ways)
    {
        ParseValueExpression2(ways);
    }
    public override SQLExpressionItem ParseExpression()
    {
        {
            SQLExpressionItem a;
            ReadExpressionItem(out a);
            return a;
        }
    }
    public override void ParseSelectItemWayCalc(WayPointList ways)
    {
        ParseTableReference(ways);
    }
    public override SQLSelectItem ParseSelectItem()
    {
        {
            SQLSelectItem a;
            // The out argument makes this call resolve to the reading overload, not to this method
            // itself.
            ParseSelectItem(out a);
            return a;
        }
    }
    public override void ParseLogicalExpressionWayCalc(WayPointList ways)
    {
        ParseCaseExpression(ways);
    }
    public override SQLExpressionItem ParseLogicalExpression()
    {
        {
            SQLExpressionItem a;
            ReadWhereCondition(out a);
            return a;
        }
    }
    public override void ParseFromSourceWayCalc(WayPointList ways)
    {
        ParseSelectList(ways);
    }
    public override SQLFromSource ParseFromSource()
    {
        {
            SQLFromSource a;
            // Resolves to the out-parameter overload, as in ParseSelectItem.
            ParseFromSource(out a);
            return a;
        }
    }
    public override void ParseIdentifierWayCalc(WayPointList ways)
    {
        ParseSimpleOperand2(ways);
    }
    public override AstTokenIdentifier ParseIdentifier()
    {
        {
            AstTokenIdentifier a;
            ReadIdentifier(out a);
            return a;
        }
    }
    #endregion
}
}
