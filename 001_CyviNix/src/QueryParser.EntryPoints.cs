/*
 * Parses SQL type names into SQLType nodes, skips single tokens, and provides override entry
 * points for selects, subqueries, object names, expressions, select items, logical expressions,
 * from sources and identifiers. Every branch here is chosen from GetWayNode().Data rather than by
 * testing token text, while Get() advances the input. The keyword strings stored in the tree are
 * literals written by this code; only numbers come from currentToken.Text2. Each entry point is a
 * pair: a WayCalc override that hands its WayPointList to one parsing routine, and a parse
 * override that runs an out-parameter parser and returns its node. Any way value a switch does not
 * list throws an Exception with the message "Unexpected error".
 */
using System;
using CyviNix.SyveVio;

internal partial class QueryParser : BaseParser
{
    /// <summary>
    /// Builds st in one of two ways. Way 0 hands the whole job to ParseUserType. Way 1 creates an
    /// SQLTypeStandard and fills its Tokens list with keyword, symbol and number entries as nested
    /// switches pick a type family and then a member of that family. Each nested switch and each
    /// optional-suffix test makes its own GetWayNode call, so those calls happen in the order the
    /// branches are reached.
    /// </summary>
    public void SQLType(out SQLType st)
    {
        var wayIndex = GetWayNode().Data;
        switch (wayIndex)
        {
            case 0:
                ParseUserType(out st);
                break;
            case 1:
                var typeStandard = new SQLTypeStandard(SQLContext);
                // The list is attached to typeStandard before anything is added to it, and the
                // later steps add to it through the local tokens variable.
                var tokens = new AstNodeWithList(SQLContext);
                typeStandard.Tokens = tokens;
                // st is assigned before any token is consumed, so it already refers to
                // typeStandard when the nested switches fill tokens or throw.
                st = typeStandard;
                switch (GetWayNode().Data)
                {
                    // Family 0 holds types written as one keyword, plus the two-word char varying.
                    case 0:
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                Get();
                                tokens.AddKeyword("binary");
                                break;
                            case 1:
                                Get();
                                tokens.AddKeyword("blob");
                                break;
                            case 2:
                                Get();
                                tokens.AddKeyword("boolean");
                                break;
                            case 3:
                                Get();
                                tokens.AddKeyword("bytes");
                                break;
                            case 4:
                                // Two Get calls consume the two words, and both keywords are
                                // recorded. Only the second passes true to AddKeyword.
                                Get();
                                Get();
                                tokens.AddKeyword("char");
                                tokens.AddKeyword("varying", true);
                                break;
                            default:
                                throw new Exception("Unexpected error");
                        }
                        break;
                    // Family 1 is date, datetime or decimal, and each of these may be followed by
                    // one parenthesised number.
                    case 1:
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                switch (GetWayNode().Data)
                                {
                                    case 0:
                                        Get();
                                        tokens.AddKeyword("date");
                                        break;
                                    case 1:
                                        Get();
                                        tokens.AddKeyword("datetime");
                                        break;
                                    default:
                                        throw new Exception("Unexpected error");
                                }
                                break;
                            case 1:
                                Get();
                                tokens.AddKeyword("decimal");
                                break;
                            default:
                                throw new Exception("Unexpected error");
                        }
                        // A way value of 1 means a number in parentheses follows. The first Get
                        // passes the opening symbol and the second passes the number, so
                        // currentToken.Text2 is read before the third Get passes the closing
                        // symbol. For decimal(10) the list becomes keyword decimal, symbol (, the
                        // number from Text2, and symbol ). Any other value skips the suffix and
                        // leaves only the keyword.
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            Get();
                            tokens.AddSymbol("(");
                            tokens.AddNumber(currentToken.Text2);
                            tokens.AddSymbol(")");
                            Get();
                        }
                        break;
                    // Family 2 is double, float or float4. Its optional suffix may carry a second
                    // number after a comma.
                    case 2:
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                Get();
                                tokens.AddKeyword("double");
                                break;
                            case 1:
                                Get();
                                tokens.AddKeyword("float");
                                break;
                            case 2:
                                Get();
                                tokens.AddKeyword("float4");
                                break;
                            default:
                                throw new Exception("Unexpected error");
                        }
                        // Same parenthesised form as family 1, except that the closing symbol is
                        // added only after the optional second number has been handled.
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            Get();
                            tokens.AddSymbol("(");
                            tokens.AddNumber(currentToken.Text2);
                            // A way value of 1 here adds a comma and a second number, so
                            // float(10,2) yields (, 10, ,, 2, ). Without it the list matches the
                            // one-number form.
                            if (GetWayNode().Data == 1)
                            {
                                Get();
                                Get();
                                tokens.AddSymbol(",");
                                tokens.AddNumber(currentToken.Text2);
                            }
                            tokens.AddSymbol(")");
                            Get();
                        }
                        break;
                    default:
                        throw new Exception("Unexpected error");
                }
                break;
            default:
                throw new Exception("Unexpected error");
        }
    }
    /// <summary>
    /// Consumes one token with Get() whenever the way value is 0 through 56. All 57 cases do the
    /// same thing, so the value matters only when it falls outside that range, which throws instead
    /// of advancing.
    /// </summary>
    public void ConsumeToken()
    {
        switch (GetWayNode().Data)
        {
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
            case 13:
                Get();
                break;
            case 14:
                Get();
                break;
            case 15:
                Get();
                break;
            case 16:
                Get();
                break;
            case 17:
                Get();
                break;
            case 18:
                Get();
                break;
            case 19:
                Get();
                break;
            case 20:
                Get();
                break;
            case 21:
                Get();
                break;
            case 22:
                Get();
                break;
            case 23:
                Get();
                break;
            case 24:
                Get();
                break;
            case 25:
                Get();
                break;
            case 26:
                Get();
                break;
            case 27:
                Get();
                break;
            case 28:
                Get();
                break;
            case 29:
                Get();
                break;
            case 30:
                Get();
                break;
            case 31:
                Get();
                break;
            case 32:
                Get();
                break;
            case 33:
                Get();
                break;
            case 34:
                Get();
                break;
            case 35:
                Get();
                break;
            case 36:
                Get();
                break;
            case 37:
                Get();
                break;
            case 38:
                Get();
                break;
            case 39:
                Get();
                break;
            case 40:
                Get();
                break;
            case 41:
                Get();
                break;
            case 42:
                Get();
                break;
            case 43:
                Get();
                break;
            case 44:
                Get();
                break;
            case 45:
                Get();
                break;
            case 46:
                Get();
                break;
            case 47:
                Get();
                break;
            case 48:
                Get();
                break;
            case 49:
                Get();
                break;
            case 50:
                Get();
                break;
            case 51:
                Get();
                break;
            case 52:
                Get();
                break;
            case 53:
                Get();
                break;
            case 54:
                Get();
                break;
            case 55:
                Get();
                break;
            case 56:
                Get();
                break;
            default:
                throw new Exception("Unexpected error");
        }
    }
    /// <summary>
    /// Forwards ways to ParseRepeatedItems2 and adds nothing of its own. The select node itself is
    /// built by ParseSelect below.
    /// </summary>
    public override void ParseSelectWayCalc(WayPointList ways)
    {
        ParseRepeatedItems2(ways);
    }
    /// <summary>
    /// Runs ParseSelectStatement and returns the node it writes to its out parameter, with no
    /// further processing.
    /// </summary>
    public override SQLSelectStatement ParseSelect()
    {
        SQLSelectStatement result;
        ParseSelectStatement(out result);
        return result;
    }
    /// <summary>
    /// Way calculation for a subquery starts at ParseLeadingItem, not at the routine the select
    /// entry uses.
    /// </summary>
    public override void ParseSubQueryWayCalc(WayPointList ways)
    {
        ParseLeadingItem(ways);
    }
    /// <summary>
    /// Returns the SQLSubSelectStatement produced by ParseSubSelectStatement, which is a different
    /// type from the one ParseSelect returns.
    /// </summary>
    public override SQLSubSelectStatement ParseSubQuery()
    {
        SQLSubSelectStatement result;
        ParseSubSelectStatement(out result);
        return result;
    }
    /// <summary>
    /// Way calculation for object names goes entirely through ParseQualifiedName.
    /// </summary>
    public override void ParseObjectNameWayCalc(WayPointList ways)
    {
        ParseQualifiedName(ways);
    }
    /// <summary>
    /// The object-name entry returns an SQLDatabaseObject built by ParseDatabaseObject.
    /// </summary>
    public override SQLDatabaseObject ParseObjectName()
    {
        SQLDatabaseObject result;
        ParseDatabaseObject(out result);
        return result;
    }
    /// <summary>
    /// Way calculation for a general expression is delegated to ParseSimpleItem.
    /// </summary>
    public override void ParseExpressionWayCalc(WayPointList ways)
    {
        ParseSimpleItem(ways);
    }
    /// <summary>
    /// Returns the SQLExpressionItem built by ParseExpressionItem.
    /// </summary>
    public override SQLExpressionItem ParseExpression()
    {
        SQLExpressionItem result;
        ParseExpressionItem(out result);
        return result;
    }
    /// <summary>
    /// Way calculation for a select item is delegated to ParseFunctionCall.
    /// </summary>
    public override void ParseSelectItemWayCalc(WayPointList ways)
    {
        ParseFunctionCall(ways);
    }
    /// <summary>
    /// Wraps the out-parameter routine ParseSelectItem14 so that callers receive the SQLSelectItem
    /// as a return value.
    /// </summary>
    public override SQLSelectItem ParseSelectItem()
    {
        SQLSelectItem result;
        ParseSelectItem14(out result);
        return result;
    }
    /// <summary>
    /// Way calculation for a logical expression is delegated to ParseOperand.
    /// </summary>
    public override void ParseLogicalExpressionWayCalc(WayPointList ways)
    {
        ParseOperand(ways);
    }
    /// <summary>
    /// Shares its return type with ParseExpression, but the parse starts at ParseOrExpression
    /// instead of ParseExpressionItem.
    /// </summary>
    public override SQLExpressionItem ParseLogicalExpression()
    {
        SQLExpressionItem result;
        ParseOrExpression(out result);
        return result;
    }
    /// <summary>
    /// Way calculation for a from source is delegated to ParseIdentifierPart.
    /// </summary>
    public override void ParseFromSourceWayCalc(WayPointList ways)
    {
        ParseIdentifierPart(ways);
    }
    /// <summary>
    /// Returns the SQLFromSource produced by ParseFromSource14.
    /// </summary>
    public override SQLFromSource ParseFromSource()
    {
        SQLFromSource result;
        ParseFromSource14(out result);
        return result;
    }
    /// <summary>
    /// Way calculation for identifiers is delegated to ParseTerminalToken.
    /// </summary>
    public override void ParseIdentifierWayCalc(WayPointList ways)
    {
        ParseTerminalToken(ways);
    }
    /// <summary>
    /// Returns the AstTokenIdentifier produced by ParseIdentifier12, following the same
    /// out-parameter wrapping pattern as the other entry points.
    /// </summary>
    public override AstTokenIdentifier ParseIdentifier()
    {
        AstTokenIdentifier result;
        ParseIdentifier12(out result);
        return result;
    }
}
