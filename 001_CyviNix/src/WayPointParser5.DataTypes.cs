/*
 * Builds SQL syntax objects, chiefly data types, from a series of numbered branch choices. At each
 * decision point SQLType reads one selector from GetWayNode(). Its value picks a branch that calls
 * Get() and appends fixed keywords, symbols and numbers to an AstNodeWithList held by a new
 * SQLTypeStandard, or hands the whole job to ParseUserType. A selector value outside the listed
 * cases throws System.Exception. SkipOperator and ParseTokenString follow the same select-then-Get
 * pattern. The overrides at the end forward each base-class entry point either to a method that
 * fills a WayPointList or to a method that returns a parsed node.
 */
namespace CyviNix.SyveVio
{
internal partial class WayPointParser5 : CyviNix.SyveVio.BaseParser {
    /// <summary>
    /// Sets st either to whatever ParseUserType yields or to a SQLTypeStandard whose token list is
    /// filled in below. Each GetWayNode() call is one decision, read in the fixed order of this
    /// code, so adding, removing or reordering a call shifts every later decision.
    /// </summary>
    public void SQLType(out CyviNix.SyveVio.SQLType st) {
        // The top-level selector: 0 means a user-defined type and 1 means a built-in type.
        switch (GetWayNode().Data) {
        // User types skip the token list entirely; ParseUserType must assign st itself.
        case 0:
            ParseUserType(out st);
            break;
            
        // Built-in types pick one of four groups: a single bare keyword, keyword forms with an
        // optional single length, CHARACTER/CHAR with one or two sizes, and DECIMAL/DEC with an
        // optional length and trailing words.
        case 1:
            {
                // Both objects share SQLContext, so the type node and its token list belong to the
                // same parse context.
                CyviNix.SyveVio.SQLTypeStandard standardType = new CyviNix.SyveVio.SQLTypeStandard(SQLContext);
                CyviNix.SyveVio.AstNodeWithList tokens = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
                // The list is attached before it is filled, so the keywords added later by the
                // inner switches are seen through standardType.Tokens.
                standardType.Tokens = tokens;
                // st is assigned here, before any branch can throw, which satisfies the out
                // parameter on every normal return.
                st = standardType;
                // Second-level selector, choosing one of the four groups described above.
                switch (GetWayNode().Data) {
                case 0:
                    // Group 0: each selector from 0 to 34 maps to one Get() and one keyword, with
                    // no length or suffix. The only exception is 14, which takes two.
                    switch (GetWayNode().Data) {
                    case 0:
                        {
                            Get();
                            tokens.AddKeyword("CHARACTER");
                            break;
                        }
                    case 1:
                        {
                            Get();
                            tokens.AddKeyword("CHAR");
                            break;
                        }
                    case 2:
                        {
                            Get();
                            tokens.AddKeyword("DATE");
                            break;
                        }
                    case 3:
                        {
                            Get();
                            tokens.AddKeyword("DEC");
                            break;
                        }
                    case 4:
                        {
                            Get();
                            tokens.AddKeyword("DOUBLE");
                            break;
                        }
                    case 5:
                        {
                            Get();
                            tokens.AddKeyword("INT");
                            break;
                        }
                    case 6:
                        {
                            Get();
                            tokens.AddKeyword("INT64");
                            break;
                        }
                    case 7:
                        {
                            Get();
                            tokens.AddKeyword("INTEGER");
                            break;
                        }
                    case 8:
                        {
                            Get();
                            tokens.AddKeyword("LONG");
                            break;
                        }
                    case 9:
                        {
                            Get();
                            tokens.AddKeyword("NCHAR");
                            break;
                        }
                    case 10:
                        {
                            Get();
                            tokens.AddKeyword("NUMERIC");
                            break;
                        }
                    case 11:
                        {
                            Get();
                            tokens.AddKeyword("PICTURE");
                            break;
                        }
                    case 12:
                        {
                            Get();
                            tokens.AddKeyword("REAL");
                            break;
                        }
                    case 13:
                        {
                            Get();
                            tokens.AddKeyword("SINGLE");
                            break;
                        }
                    case 14:
                        {
                            // Two Get() calls yield two keywords. The second keyword, STAMP, is
                            // added with the extra true argument, as the trailing words in other
                            // branches are.
                            Get();
                            Get();
                            tokens.AddKeyword("TIME");
                            tokens.AddKeyword("STAMP", true);
                            break;
                        }
                    case 15:
                        {
                            Get();
                            tokens.AddKeyword("TIME");
                            break;
                        }
                    case 16:
                        {
                            Get();
                            tokens.AddKeyword("VAR");
                            break;
                        }
                    case 17:
                        {
                            Get();
                            tokens.AddKeyword("VARCHAR");
                            break;
                        }
                    case 18:
                        {
                            Get();
                            tokens.AddKeyword("WVARCHAR");
                            break;
                        }
                    case 19:
                        {
                            Get();
                            tokens.AddKeyword("FLOAT");
                            break;
                        }
                    case 20:
                        {
                            Get();
                            tokens.AddKeyword("BLOB");
                            break;
                        }
                    case 21:
                        {
                            Get();
                            tokens.AddKeyword("BOOL");
                            break;
                        }
                    case 22:
                        {
                            Get();
                            tokens.AddKeyword("MONEY");
                            break;
                        }
                    case 23:
                        {
                            Get();
                            tokens.AddKeyword("SMALLINT");
                            break;
                        }
                    case 24:
                        {
                            Get();
                            tokens.AddKeyword("TINYINT");
                            break;
                        }
                    case 25:
                        {
                            Get();
                            tokens.AddKeyword("WCHAR");
                            break;
                        }
                    case 26:
                        {
                            Get();
                            tokens.AddKeyword("BIGINT");
                            break;
                        }
                    case 27:
                        {
                            Get();
                            tokens.AddKeyword("LONGVARBINARY");
                            break;
                        }
                    case 28:
                        {
                            Get();
                            tokens.AddKeyword("VARBINARY");
                            break;
                        }
                    case 29:
                        {
                            Get();
                            tokens.AddKeyword("NVARCHAR");
                            break;
                        }
                    case 30:
                        {
                            Get();
                            tokens.AddKeyword("GUID");
                            break;
                        }
                    case 31:
                        {
                            Get();
                            tokens.AddKeyword("UNIQUEIDENTIFIER");
                            break;
                        }
                    case 32:
                        {
                            Get();
                            tokens.AddKeyword("REFERENCE");
                            break;
                        }
                    case 33:
                        {
                            Get();
                            tokens.AddKeyword("VARIANT");
                            break;
                        }
                    case 34:
                        {
                            Get();
                            tokens.AddKeyword("DATETIME");
                            break;
                        }
                    // Any selector above 34, or below 0, aborts the whole type parse.
                    default:
                        throw new System.Exception("");
                    }
                    break;
                    
                case 1:
                    // Group 1: the type name comes first, then the shared optional "(n)" check
                    // after this switch.
                    switch (GetWayNode().Data) {
                    // Selector 0 adds no keyword at all, so a type from this path may consist only
                    // of the length suffix or may leave the token list empty.
                    case 0:
                        break;
                    case 1:
                        {
                            Get();
                            tokens.AddKeyword("LONG");
                            // A second selector decides whether TEXT follows LONG. With 1, the
                            // tokens become LONG TEXT; any other value leaves just LONG.
                            if (GetWayNode().Data == 1) {
                                Get();
                                tokens.AddKeyword("TEXT", true);
                            }
                            break;
                        }
                    case 2:
                        {
                            Get();
                            tokens.AddKeyword("MEMO");
                            break;
                        }
                    case 3:
                        {
                            // Chooses LONG or LOB as the first word. Only after that does the
                            // optional CHAR suffix apply, giving LONG CHAR or LOB CHAR.
                            switch (GetWayNode().Data) {
                            case 0:
                                {
                                    Get();
                                    tokens.AddKeyword("LONG");
                                    break;
                                }
                            case 1:
                                {
                                    Get();
                                    tokens.AddKeyword("LOB");
                                    break;
                                }
                            default:
                                throw new System.Exception("");
                            }
                            if (GetWayNode().Data == 1) {
                                Get();
                                tokens.AddKeyword("CHAR", true);
                            }
                            break;
                        }
                    case 4:
                        {
                            Get();
                            tokens.AddKeyword("TEXT");
                            break;
                        }
                    case 5:
                        {
                            // Two Get() calls produce two separate keywords, VAR and BINARY.
                            // Unlike the other two-word branches, neither keyword carries the true
                            // argument.
                            Get();
                            tokens.AddKeyword("VAR");
                            Get();
                            tokens.AddKeyword("BINARY");
                            break;
                        }
                    case 6:
                        {
                            Get();
                            tokens.AddKeyword("NATIONAL");
                            break;
                        }
                    case 7:
                        {
                            Get();
                            tokens.AddKeyword("IMAGE");
                            break;
                        }
                    case 8:
                        {
                            Get();
                            tokens.AddKeyword("TEXT");
                            break;
                        }
                    case 9:
                        {
                            Get();
                            tokens.AddKeyword("FIXED");
                            break;
                        }
                    case 10:
                        {
                            Get();
                            tokens.AddKeyword("GENERAL");
                            break;
                        }
                    case 11:
                        {
                            // As with TIME STAMP, both Get() calls come first, and only the second
                            // keyword gets the true argument.
                            Get();
                            Get();
                            tokens.AddKeyword("FIXED");
                            tokens.AddKeyword("TEXT", true);
                            break;
                        }
                    default:
                        throw new System.Exception("");
                    }
                    // Shared length suffix for every group 1 branch. The number is read from
                    // currentToken after the second Get(), and one more Get() follows the ")"
                    // symbol. For example, if that token's Text2 is 80 after LONG TEXT, the list
                    // becomes LONG TEXT ( 80 ).
                    if (GetWayNode().Data == 1) {
                        Get();
                        Get();
                        tokens.AddSymbol("(");
                        // currentToken holds the token from the most recent Get(), so this line
                        // must stay after the second Get() above.
                        tokens.AddNumber(currentToken.Text2);
                        tokens.AddSymbol(")");
                        Get();
                    }
                    break;
                    
                case 2:
                    switch (GetWayNode().Data) {
                    case 0:
                        {
                            Get();
                            tokens.AddKeyword("CHARACTER");
                            break;
                        }
                    case 1:
                        {
                            Get();
                            tokens.AddKeyword("CHAR");
                            break;
                        }
                    default:
                        throw new System.Exception("");
                    }
                    // Optional size after CHARACTER/CHAR. The first number comes from the token
                    // reached by the second Get(), and a nested selector may add ", m".
                    if (GetWayNode().Data == 1) {
                        Get();
                        Get();
                        tokens.AddSymbol("(");
                        tokens.AddNumber(currentToken.Text2);
                        // A second pair of Get() calls reaches the second number. If the two Text2
                        // values are 10 and 2, the list becomes CHAR ( 10 , 2 ). Without this
                        // branch it is CHAR ( 10 ).
                        if (GetWayNode().Data == 1) {
                            Get();
                            Get();
                            tokens.AddSymbol(",");
                            tokens.AddNumber(currentToken.Text2);
                        }
                        // The closing symbol and the final Get() are shared by the one-number and
                        // two-number forms, so they sit outside the nested check.
                        tokens.AddSymbol(")");
                        Get();
                    }
                    break;
                    
                case 3:
                    {
                        // Group 3 accepts only the two spellings DECIMAL and DEC; any other
                        // selector throws.
                        switch (GetWayNode().Data) {
                        case 0:
                            {
                                Get();
                                tokens.AddKeyword("DECIMAL");
                                break;
                            }
                        case 1:
                            {
                                Get();
                                tokens.AddKeyword("DEC");
                                break;
                            }
                        default:
                            throw new System.Exception("");
                        }
                        // Same one-number length form as group 1: two Get() calls, the number from
                        // the second token, then a Get() after ")".
                        if (GetWayNode().Data == 1) {
                            Get();
                            Get();
                            tokens.AddSymbol("(");
                            tokens.AddNumber(currentToken.Text2);
                            tokens.AddSymbol(")");
                            Get();
                        }
                        // Trailing words after the optional length. The check at this line reads
                        // one selector and the switch below reads another. The switch expects 0 or
                        // 1 even though 1 was already seen here, so each call is a separate
                        // decision.
                        if (GetWayNode().Data == 1) {
                            // 0 adds PRECISION and 1 adds NUMBER. Both are added with the true
                            // argument like the other trailing words.
                            switch (GetWayNode().Data) {
                            case 0:
                                {
                                    Get();
                                    tokens.AddKeyword("PRECISION", true);
                                    break;
                                }
                            case 1:
                                {
                                    Get();
                                    tokens.AddKeyword("NUMBER", true);
                                    break;
                                }
                            default:
                                throw new System.Exception("");
                            }
                            // Two more Get() calls always follow, adding OF and TYPE. For example,
                            // DEC with selector 0 ends as DEC PRECISION OF TYPE.
                            Get();
                            Get();
                            tokens.AddKeyword("OF", true);
                            tokens.AddKeyword("TYPE", true);
                        }
                        break;
                    }
                // A group selector other than 0 to 3 throws after st is already set, but the
                // exception still propagates to the caller.
                default:
                    throw new System.Exception("");
                }
            }
            break;
            
        // Any top-level selector other than 0 or 1 throws before st is assigned.
        default:
            throw new System.Exception("");
        }
    }

    /// <summary>
    /// Each selector value from 0 to 9 leads to exactly one Get() and builds nothing. Only values
    /// outside that range change the outcome, by throwing.
    /// </summary>
    public void SkipOperator() {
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

        default:
            throw new System.Exception("");
        }
    }

    /// <summary>
    /// Calls Get() and then wraps the Text2 of the token it reached in a new AstTokenString bound
    /// to SQLContext. The order matters, because Text2 is read from currentToken after the call.
    /// </summary>
    public void ParseTokenString(out CyviNix.SyveVio.AstTokenString token) {
        Get();
        token = new CyviNix.SyveVio.AstTokenString(SQLContext, currentToken.Text2);
    }

    /// <summary>
    /// Passes the caller's WayPointList unchanged to ParseTermSequence and adds nothing of its own.
    /// </summary>
    public override void ParseSelectWayCalc(CyviNix.SyveVio.WayPointList ways) {
        ParseTermSequence(ways);
    }

    /// <summary>
    /// Adapts the out-parameter grammar method ParseSelectStatement to a return value. The
    /// remaining Parse* overrides below follow this same pattern with their own methods.
    /// </summary>
    public override CyviNix.SyveVio.SQLSelectStatement ParseSelect() {
        CyviNix.SyveVio.SQLSelectStatement result;
        ParseSelectStatement(out result);
        return result;
    }

    /// <summary>
    /// Forwards the list unchanged to ParseJoinList.
    /// </summary>
    public override void ParseSubQueryWayCalc(CyviNix.SyveVio.WayPointList ways) {
        ParseJoinList(ways);
    }

    /// <summary>
    /// Returns whatever ParseSubSelectStatement assigns to its out parameter.
    /// </summary>
    public override CyviNix.SyveVio.SQLSubSelectStatement ParseSubQuery() {
        CyviNix.SyveVio.SQLSubSelectStatement result;
        ParseSubSelectStatement(out result);
        return result;
    }

    /// <summary>
    /// Forwards the list unchanged to ParseConcatenation.
    /// </summary>
    public override void ParseObjectNameWayCalc(CyviNix.SyveVio.WayPointList ways) {
        ParseConcatenation(ways);
    }

    /// <summary>
    /// Returns the object produced by ParseObjectName2.
    /// </summary>
    public override CyviNix.SyveVio.SQLDatabaseObject ParseObjectName() {
        CyviNix.SyveVio.SQLDatabaseObject result;
        ParseObjectName2(out result);
        return result;
    }

    /// <summary>
    /// Forwards the list unchanged to ParsePrimaryOperand.
    /// </summary>
    public override void ParseExpressionWayCalc(CyviNix.SyveVio.WayPointList ways) {
        ParsePrimaryOperand(ways);
    }

    /// <summary>
    /// The entry point for a full expression starts at ParseExpressionOr.
    /// </summary>
    public override CyviNix.SyveVio.SQLExpressionItem ParseExpression() {
        CyviNix.SyveVio.SQLExpressionItem result;
        ParseExpressionOr(out result);
        return result;
    }

    /// <summary>
    /// Forwards the list unchanged to ParseMultiplicativeExpression.
    /// </summary>
    public override void ParseSelectItemWayCalc(CyviNix.SyveVio.WayPointList ways) {
        ParseMultiplicativeExpression(ways);
    }

    /// <summary>
    /// Returns the item produced by ParseSelectItem15.
    /// </summary>
    public override CyviNix.SyveVio.SQLSelectItem ParseSelectItem() {
        CyviNix.SyveVio.SQLSelectItem result;
        ParseSelectItem15(out result);
        return result;
    }

    /// <summary>
    /// Forwards the list unchanged to ParseSimpleOperand.
    /// </summary>
    public override void ParseLogicalExpressionWayCalc(CyviNix.SyveVio.WayPointList ways) {
        ParseSimpleOperand(ways);
    }

    /// <summary>
    /// A logical expression is parsed by ParseWhereExpression and returned as a plain
    /// SQLExpressionItem.
    /// </summary>
    public override CyviNix.SyveVio.SQLExpressionItem ParseLogicalExpression() {
        CyviNix.SyveVio.SQLExpressionItem result;
        ParseWhereExpression(out result);
        return result;
    }

    /// <summary>
    /// Forwards the list unchanged to ParseCaseWhen.
    /// </summary>
    public override void ParseFromSourceWayCalc(CyviNix.SyveVio.WayPointList ways) {
        ParseCaseWhen(ways);
    }

    /// <summary>
    /// Returns the source produced by ParseFromSource15.
    /// </summary>
    public override CyviNix.SyveVio.SQLFromSource ParseFromSource() {
        CyviNix.SyveVio.SQLFromSource result;
        ParseFromSource15(out result);
        return result;
    }

    /// <summary>
    /// Forwards the list unchanged to ParseUnaryOperand.
    /// </summary>
    public override void ParseIdentifierWayCalc(CyviNix.SyveVio.WayPointList ways) {
        ParseUnaryOperand(ways);
    }

    /// <summary>
    /// Returns the identifier token produced by ParseIdentifierToken.
    /// </summary>
    public override CyviNix.SyveVio.AstTokenIdentifier ParseIdentifier() {
        CyviNix.SyveVio.AstTokenIdentifier result;
        ParseIdentifierToken(out result);
        return result;
    }

}
}
