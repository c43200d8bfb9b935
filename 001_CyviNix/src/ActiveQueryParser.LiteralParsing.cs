/*
 * Builds AST nodes for literal-related fragments of a SQL grammar: string literals with optional
 * prefix and suffix keywords, parenthesised numeric specs, time-zone options and cast or constant
 * expressions. Each method reads the next branch number from GetWayNode().Data, consumes tokens
 * with Get(), and appends keywords, symbols, numbers or child nodes to the node it is given.
 * Keyword text comes either from StringResolver.Decode with a numeric id or from inline strings.
 * ParseConstantExpression chains ParseStringLiteral and ParseTimeZoneOption, and several methods
 * reuse ParseNumericTypeSpec. The overrides at the end route the base parser's entry points to
 * parse methods of this partial class.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Resources;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

// Синтаксический анализатор
internal partial class ActiveQueryParser : BaseParser
{
    /// <summary>
    /// Ids for ParseQualifiedName2, indexed by its branch number, so the order must match the
    /// grammar's alternatives; with 33 entries, branches 0 to 32 are accepted and each entry is
    /// passed to StringResolver.Decode.
    /// </summary>
    private static readonly int[] BuiltinNameIds = new int[]
    {
        61652, 60326, 59914, 59974, 62848, 61505, 60745, 59036, 59245, 59279,
        62700, 62604, 60012, 60407, 59388, 63522, 62661, 59847, 60592, 62375,
        59616, 62910, 59591, 62204, 61951, 62414, 61389, 61521, 58524, 63516,
        61626, 59641, 59161
    };

    /// <summary>
    /// Number of alternatives SkipKeywordToken accepts, so valid branch numbers are 0 to 17.
    /// </summary>
    private const int SkippableKeywordCount = 18;

    /// <summary>
    /// Three alternatives: cases 0 and 2 each emit one keyword and may be followed by a
    /// parenthesised spec, while case 1 consumes two tokens and emits two keywords separated by a
    /// space.
    /// </summary>
    public void ParseIdentityOption(AstNodeWithList root)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                root.Keyword(StringResolver.Decode("", 59366));
                // A branch value of 1 means the optional part is present; any other value leaves
                // it out.
                if (GetWayNode().Data == 1)
                {
                    ParseNumericTypeSpec(root);
                }
                break;
            case 1:
                Get();
                // Both tokens are consumed before anything is written, and the output uses fixed
                // decoded text rather than the tokens' own spelling.
                Get();
                root.Keyword(StringResolver.Decode("", 63531)).Space().Keyword(StringResolver.Decode("", 62887));
                break;
            case 2:
                Get();
                root.Keyword(StringResolver.Decode("", 62887));
                if (GetWayNode().Data == 1)
                {
                    ParseNumericTypeSpec(root);
                }
                break;
            default:
                // An unexpected branch number ends parsing with an exception, leaving root partly
                // filled.
                throw new Exception("Описание лексического правила отсутствует");
        }
    }
    /// <summary>
    /// The two leading tokens become one keyword and an opening parenthesis; one of three
    /// alternatives follows, then a closing token is consumed and ")" is written.
    /// </summary>
    public void ParseBetweenPredicate(AstNodeWithList root)
    {
        Get();
        Get();
        root.Keyword(StringResolver.Decode("", 62546)).Symbol("(");
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                root.Keyword(StringResolver.Decode("", 58390));
                break;
            case 1:
                Get();
                root.Keyword(StringResolver.Decode("", 58706));
                // Cases 1 and 2 differ only in their first keyword; both allow an optional numeric
                // spec and then an optional three-keyword tail.
                if (GetWayNode().Data == 1)
                {
                    ParseNumericTypeSpec(root);
                }
                if (GetWayNode().Data == 1)
                {
                    // Three tokens are consumed and replaced by three fixed keywords, each
                    // preceded by a space.
                    Get();
                    Get();
                    Get();
                    root.Space().Keyword(StringResolver.Decode("", 62564)).Space().Keyword(StringResolver.Decode("", 58706)).Space().Keyword(StringResolver.Decode("", 60514));
                }
                break;
            case 2:
                Get();
                root.Keyword(StringResolver.Decode("", 57682));
                if (GetWayNode().Data == 1)
                {
                    ParseNumericTypeSpec(root);
                }
                if (GetWayNode().Data == 1)
                {
                    Get();
                    Get();
                    Get();
                    root.Space().Keyword(StringResolver.Decode("", 62564)).Space().Keyword(StringResolver.Decode("", 58706)).Space().Keyword(StringResolver.Decode("", 60514));
                }
                break;
            default:
                throw new Exception("Описание лексического правила отсутствует");
        }
        // The closing token is consumed whichever alternative ran, so every successful path writes
        // a balanced pair of parentheses.
        Get();
        root.Symbol(")");
    }
    /// <summary>
    /// Emits "(", then either a number with an optional DAY, HOUR or MINUTE unit or a decoded
    /// symbol, then an optional comma and second number, then ")". For input ( 5 , 2 ) the items
    /// are "(", 5, a space, ",", 2, ")".
    /// </summary>
    public void ParseNumericTypeSpec(AstNodeWithList root)
    {
        Get();
        root.Symbol("(");
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                // currentToken holds the token that the preceding Get() consumed, so its Text2 is
                // the number's source text.
                root.Number(currentToken.Text2);
                if (GetWayNode().Data == 1)
                {
                    switch (GetWayNode().Data)
                    {
                        case 0:
                            Get();
                            root.Keyword("DAY");
                            break;
                        case 1:
                            Get();
                            root.Keyword("HOUR");
                            break;
                        case 2:
                            Get();
                            root.Keyword("MINUTE");
                            break;
                        default:
                            throw new Exception("Описание лексического правила отсутствует");
                    }
                }
                break;
            case 1:
                Get();
                root.Symbol(StringResolver.Decode("", 59121));
                break;
            default:
                throw new Exception("Описание лексического правила отсутствует");
        }
        // The optional second number applies to both the numeric and the symbol alternative.
        if (GetWayNode().Data == 1)
        {
            Get();
            root.Space().Symbol(",");
            Get();
            root.Number(currentToken.Text2);
        }
        Get();
        root.Symbol(")");
    }
    /// <summary>
    /// Creates a new string token, sets an optional prefix keyword from five choices, and then
    /// fills it by one of two forms: a plain literal with an optional suffix keyword, or a literal
    /// followed by an escape string.
    /// </summary>
    public void ParseStringLiteral(out AstTokenString root)
    {
        root = new AstTokenString(SQLContext);
        // The cast assumes the token's extender is a TeradataStringLiteralExtender and throws
        // InvalidCastException if it is another type.
        TeradataStringLiteralExtender extender = (TeradataStringLiteralExtender)root.Extender;
        if (GetWayNode().Data == 1)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    extender.Prefix = new AstTokenKeyword(SQLContext, "CURRENT_TIMEZONE_MINUTE");
                    break;
                case 1:
                    Get();
                    extender.Prefix = new AstTokenKeyword(SQLContext, "CURRENT_TIMEZONE_SECOND");
                    break;
                case 2:
                    Get();
                    extender.Prefix = new AstTokenKeyword(SQLContext, "CURRENT_TIMEZONE_REGION");
                    break;
                case 3:
                    Get();
                    extender.Prefix = new AstTokenKeyword(SQLContext, "CURRENT_TIMEZONE_ABBREV");
                    break;
                case 4:
                    Get();
                    extender.Prefix = new AstTokenKeyword(SQLContext, "CURRENT_TIMEZONE_HOUR");
                    break;
                default:
                    throw new Exception("Описание лексического правила отсутствует");
            }
        }
        switch (GetWayNode().Data)
        {
            case 0:
                // Both token kinds are handled the same way; the literal text comes from whichever
                // token was consumed.
                switch (GetWayNode().Data)
                {
                    case 0:
                        Get();
                        break;
                    case 1:
                        Get();
                        break;
                    default:
                        throw new Exception("Описание лексического правила отсутствует");
                }
                root.Token = currentToken.Text2;
                if (GetWayNode().Data == 1)
                {
                    // Thirteen suffix alternatives, 0 to 12; any other value throws after the
                    // literal text has already been stored in root.Token.
                    switch (GetWayNode().Data)
                    {
                        case 0:
                            Get();
                            extender.Suffix = new AstTokenKeyword(SQLContext, "TIMEZONE_MINUTE");
                            break;
                        case 1:
                            Get();
                            extender.Suffix = new AstTokenKeyword(SQLContext, "TIMEZONE_SECOND");
                            break;
                        case 2:
                            Get();
                            extender.Suffix = new AstTokenKeyword(SQLContext, "TIMEZONE_REGION");
                            break;
                        case 3:
                            Get();
                            extender.Suffix = new AstTokenKeyword(SQLContext, "TIMEZONE_ABBREV");
                            break;
                        case 4:
                            Get();
                            extender.Suffix = new AstTokenKeyword(SQLContext, "TIMEZONE_HOUR");
                            break;
                        case 5:
                            Get();
                            extender.Suffix = new AstTokenKeyword(SQLContext, "TIMEZONE_MONTH");
                            break;
                        case 6:
                            Get();
                            extender.Suffix = new AstTokenKeyword(SQLContext, "TIMEZONE_DAY");
                            break;
                        case 7:
                            Get();
                            extender.Suffix = new AstTokenKeyword(SQLContext, "TIMEZONE_YEAR");
                            break;
                        case 8:
                            Get();
                            extender.Suffix = new AstTokenKeyword(SQLContext, "TIMEZONE_WEEK");
                            break;
                        case 9:
                            Get();
                            extender.Suffix = new AstTokenKeyword(SQLContext, "TIMEZONE_QUARTER");
                            break;
                        case 10:
                            Get();
                            extender.Suffix = new AstTokenKeyword(SQLContext, "TIMEZONE_PRECISION");
                            break;
                        case 11:
                            Get();
                            extender.Suffix = new AstTokenKeyword(SQLContext, "TIMEZONE_DAY_OF_WEEK");
                            break;
                        case 12:
                            Get();
                            extender.Suffix = new AstTokenKeyword(SQLContext, "YEAR_OF_CALENDAR");
                            break;
                        default:
                            throw new Exception("Описание лексического правила отсутствует");
                    }
                }
                break;
            case 1:
                // The first consumed token supplies the literal text; of the next two, only the
                // second is kept, as the UEscape string, and the one between them is dropped.
                Get();
                root.Token = currentToken.Text2;
                Get();
                Get();
                extender.UEscape = new AstTokenString(SQLContext, currentToken.Text2);
                break;
            default:
                throw new Exception("Описание лексического правила отсутствует");
        }
    }
    /// <summary>
    /// Maps the branch number straight to an entry of BuiltinNameIds; for example branch 2 selects
    /// 59914, which is decoded and added as a builtin name.
    /// </summary>
    public void ParseQualifiedName2(out SQLQualifiedName name)
    {
        name = new SQLQualifiedName(SQLContext);
        int way = GetWayNode().Data;
        // The range check comes before Get(), so an invalid branch throws without consuming a
        // token.
        if (way < 0 || way >= BuiltinNameIds.Length)
            throw new Exception("Описание лексического правила отсутствует");
        Get();
        name.AddBuiltin(StringResolver.Decode("", BuiltinNameIds[way]));
    }
    /// <summary>
    /// Consumes one token of any of the 18 accepted alternatives and writes nothing; an
    /// out-of-range branch throws before anything is consumed.
    /// </summary>
    public void SkipKeywordToken()
    {
        int way = GetWayNode().Data;
        if (way < 0 || way >= SkippableKeywordCount)
            throw new Exception("Описание лексического правила отсутствует");
        Get();
    }
    public void ParseConstantExpression(SQLExpressionItem item)
    {
        // The cast throws InvalidCastException when item is not an SQLExpressionConstant.
        SQLExpressionConstant constant = (SQLExpressionConstant)item;
        Get();
        constant.Keyword(StringResolver.Decode("", 59993)).Space();
        // An optional symbol, one of two decoded choices, can appear between the leading keyword
        // and the literal.
        if (GetWayNode().Data == 1)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    constant.Symbol(StringResolver.Decode("", 59237));
                    break;
                case 1:
                    Get();
                    constant.Symbol(StringResolver.Decode("", 62475));
                    break;
                default:
                    throw new Exception("Описание лексического правила отсутствует");
            }
        }
        AstTokenString literal;
        ParseStringLiteral(out literal);
        constant.Add(literal);
        constant.Space();
        // The time-zone node is added before it is filled, so it always follows the literal and
        // trailing space in the constant, whatever ParseTimeZoneOption writes into it.
        AstNodeWithList timeZone = new AstNodeWithList(SQLContext);
        constant.Add(timeZone);
        ParseTimeZoneOption(timeZone);
    }
    /// <summary>
    /// Writes a keyword with a space on both sides, then one of three alternatives: a single
    /// keyword, a nested expression parsed by ParseExpressionItem, or two consumed tokens rendered
    /// as two fixed keywords followed by a string literal.
    /// </summary>
    public void ParseCastExpression(SQLExpressionConstant constant)
    {
        Get();
        constant.Space().Keyword(StringResolver.Decode("", 58073)).Space();
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                constant.Keyword(StringResolver.Decode("", 58529));
                break;
            case 1:
                SQLExpressionItem value1;
                ParseExpressionItem(out value1);
                constant.Add(value1);
                break;
            case 2:
                Get();
                Get();
                AstTokenString literal;
                ParseStringLiteral(out literal);
                constant.Keyword(StringResolver.Decode("", 58706)).Space().Keyword(StringResolver.Decode("", 60514)).Space().Add(literal);
                break;
            default:
                throw new Exception("Описание лексического правила отсутствует");
        }
    }
    /// <summary>
    /// No branch is read; exactly three tokens are consumed and written as "(", the middle token's
    /// text as a number, and ")".
    /// </summary>
    public void ParseNumberOrSymbol(SQLExpressionConstant constant)
    {
        Get();
        constant.Symbol("(");
        Get();
        constant.Number(currentToken.Text2);
        Get();
        constant.Symbol(")");
    }
    /// <summary>
    /// Six alternatives of one or more keywords; in cases 2, 3 and 4 an optional tail adds the
    /// keyword for id 57884 and one more keyword, and the choices for that last keyword shrink from
    /// three after 61577 to two after 63002 to one fixed keyword after 63523.
    /// </summary>
    public void ParseTimeZoneOption(AstNodeWithList root)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                root.Keyword(StringResolver.Decode("", 61161));
                if (GetWayNode().Data == 1)
                {
                    // Case 0's tail consumes two tokens and always writes the same two keywords.
                    Get();
                    Get();
                    root.Space().Keyword(StringResolver.Decode("", 57884)).Space().Keyword(StringResolver.Decode("", 59328));
                }
                break;
            case 1:
                Get();
                root.Keyword(StringResolver.Decode("", 59328));
                break;
            case 2:
                Get();
                root.Keyword(StringResolver.Decode("", 61577));
                if (GetWayNode().Data == 1)
                {
                    // Only the connecting keyword is consumed here; the inner switch consumes the
                    // target keyword.
                    Get();
                    root.Space().Keyword(StringResolver.Decode("", 57884)).Space();
                    switch (GetWayNode().Data)
                    {
                        case 0:
                            Get();
                            root.Keyword(StringResolver.Decode("", 63002));
                            break;
                        case 1:
                            Get();
                            root.Keyword(StringResolver.Decode("", 63523));
                            break;
                        case 2:
                            Get();
                            root.Keyword(StringResolver.Decode("", 62680));
                            break;
                        default:
                            throw new Exception("Описание лексического правила отсутствует");
                    }
                }
                break;
            case 3:
                Get();
                root.Keyword(StringResolver.Decode("", 63002));
                if (GetWayNode().Data == 1)
                {
                    Get();
                    root.Space().Keyword(StringResolver.Decode("", 57884)).Space();
                    switch (GetWayNode().Data)
                    {
                        case 0:
                            Get();
                            root.Keyword(StringResolver.Decode("", 63523));
                            break;
                        case 1:
                            Get();
                            root.Keyword(StringResolver.Decode("", 62680));
                            break;
                        default:
                            throw new Exception("Описание лексического правила отсутствует");
                    }
                }
                break;
            case 4:
                Get();
                root.Keyword(StringResolver.Decode("", 63523));
                if (GetWayNode().Data == 1)
                {
                    Get();
                    Get();
                    root.Space().Keyword(StringResolver.Decode("", 57884)).Space().Keyword(StringResolver.Decode("", 62680));
                }
                break;
            case 5:
                Get();
                root.Keyword(StringResolver.Decode("", 62680));
                break;
            default:
                throw new Exception("Описание лексического правила отсутствует");
        }
    }
    //----------------------------------------
    public override void ParseSelectWayCalc(WayPointList ways)
    {
        // Each WayCalc override forwards the WayPointList to one helper of this class, which the
        // base parser uses to collect the branch choices before the matching parse method runs.
        ParseRepeatedClauses(ways);
    }
    /// <summary>
    /// Turns the out-parameter parser into a return value for callers of the base class.
    /// </summary>
    public override SQLSelectStatement ParseSelect()
    {
        SQLSelectStatement temp_v0;
        ParseSelectStatement(out temp_v0);
        return temp_v0;
    }
    public override void ParseSubQueryWayCalc(WayPointList ways)
    {
        // Subquery branch collection goes to ParseFunctionCall.
        ParseFunctionCall(ways);
    }
    public override SQLSubSelectStatement ParseSubQuery()
    {
        // Returns whatever ParseSubSelectStatement assigns to its out parameter.
        SQLSubSelectStatement temp_v0;
        ParseSubSelectStatement(out temp_v0);
        return temp_v0;
    }
    public override void ParseObjectNameWayCalc(WayPointList ways)
    {
        // Object-name branch collection goes to ParseLikeTail.
        ParseLikeTail(ways);
    }
    public override SQLDatabaseObject ParseObjectName()
    {
        // Returns the database object built by ParseDatabaseObject.
        SQLDatabaseObject temp_v0;
        ParseDatabaseObject(out temp_v0);
        return temp_v0;
    }
    public override void ParseExpressionWayCalc(WayPointList ways)
    {
        // Expression branch collection goes to ParseLiteral.
        ParseLiteral(ways);
    }
}
}
