/*
 * Parses function-call forms and SQL data-type declarations from the token stream into syntax-tree
 * objects, by recursive descent in which GetWayNode().Data picks each branch and Get() consumes
 * each token. Most methods emit a fixed spelling rather than the consumed token's text, and copy
 * input text only for string and number literals read through CurrentToken.val. SQLType is the
 * entry point for types: it either builds an SQLTypeUser from a qualified name or fills an
 * SQLTypeStandard token list, and it hands the INTERVAL forms to three suffix helpers.
 * ParseKeywordOption supplies the integer keywords to several of these methods, and any switch
 * whose Data matches no case throws Exception("Invalid state").
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

// ReSharper disable once CheckNamespace
internal partial class QueryGrammarParser4 : BaseParser
{
    /// <summary>
    /// Builds an SQLExpressionFunctionSubString with two or three parameters: two leading tokens
    /// are consumed without being kept, then come an expression, a separator token and a second
    /// expression; when Data is 1, another separator and a third expression follow before the
    /// closing token.
    /// </summary>
    public void ParseSubstringFunction(out SQLExpressionItem result)
    {
        Get();
        Get();
        SQLExpressionItem item;
        ParseExpressionItem(out item);
        var function = new SQLExpressionFunctionSubString(SQLContext);
        // result is assigned before Params is filled, but it refers to the same object, so the
        // later Add calls show through result.
        result = function;
        function.Params = new SQLExpressionList(SQLContext);
        function.Params.Add(item);
        Get();
        ParseExpressionItem(out item);
        function.Params.Add(item);
        // Data 1 adds the optional third parameter; any other value leaves two parameters and
        // throws nothing.
        if (GetWayNode().Data == 1)
        {
            Get();
            ParseExpressionItem(out item);
            function.Params.Add(item);
        }
        Get();
    }

    /// <summary>
    /// Emits "(", one of SMALLINT, SERIAL or INTEGER chosen by Data 0, 1 or 2, a space, the next
    /// token's text as a string, and ")"; the text of the consumed keyword token is not copied.
    /// </summary>
    public void ParseTrimFunction(out SQLExpressionItem result)
    {
        var list = new SQLExpressionNodeList(SQLContext);
        result = list;
        var node = new AstNodeWithList(SQLContext);
        list.Items = node;
        Get();
        node.Symbol("(");
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                node.Builtin("SMALLINT");
                break;
            case 1:
                Get();
                node.Builtin("SERIAL");
                break;
            case 2:
                Get();
                node.Builtin("INTEGER");
                break;
            default:
                throw new Exception("Invalid state");
        }
        Get();
        // CurrentToken.val is read right after the Get() on this line, so the string comes from
        // that token; moving the Get would change which token's text is kept.
        node.Space().String_(CurrentToken.val);
        Get();
        node.Symbol(")");
    }

    /// <summary>
    /// Has the same shape as ParseTrimFunction but makes no choice: it always emits "(", SERIAL, a
    /// space, the next token's text as a string and ")", consuming five tokens.
    /// </summary>
    public void ParseNamedStringFunction(out SQLExpressionItem result)
    {
        var list = new SQLExpressionNodeList(SQLContext);
        result = list;
        var node = new AstNodeWithList(SQLContext);
        list.Items = node;
        Get();
        node.Symbol("(");
        Get();
        node.Builtin("SERIAL");
        Get();
        node.Space().String_(CurrentToken.val);
        Get();
        node.Symbol(")");
    }

    /// <summary>
    /// Output is "(", then "-" only when Data is 1, then NUMERIC and a space, then either a
    /// function or aggregate item (Data 0) or an identifier (Data 1), and finally ")".
    /// </summary>
    public void ParseAggregateFunction(out SQLExpressionItem result)
    {
        var list = new SQLExpressionNodeList(SQLContext);
        result = list;
        var node = new AstNodeWithList(SQLContext);
        list.Items = node;
        Get();
        node.Symbol("(");
        if (GetWayNode().Data == 1)
        {
            Get();
            node.Symbol("-");
        }
        Get();
        node.Builtin("NUMERIC").Space();
        switch (GetWayNode().Data)
        {
            case 0:
                SQLExpressionItem item;
                ParseFunctionOrAggregate(out item);
                node.Add(item);
                break;
            case 1:
                AstTokenIdentifier identifier;
                ParseIdentifier6(out identifier);
                node.Add(identifier);
                break;
            default:
                throw new Exception("Invalid state");
        }
        Get();
        node.Symbol(")");
    }

    /// <summary>
    /// Output is "(", BIT and a space, one item from ParseFunctionOrAggregate, and ")", with four
    /// tokens consumed around the nested item.
    /// </summary>
    public void ParseUnaryKeywordExpression(out SQLExpressionItem result)
    {
        var list = new SQLExpressionNodeList(SQLContext);
        result = list;
        var node = new AstNodeWithList(SQLContext);
        list.Items = node;
        Get();
        node.Symbol("(");
        Get();
        node.Builtin("BIT").Space();
        SQLExpressionItem item;
        ParseFunctionOrAggregate(out item);
        node.Add(item);
        Get();
        node.Symbol(")");
    }

    /// <summary>
    /// Output is CHECK, "(", the modifier keyword, a space, DEFAULT, a space, the expression and
    /// ")". The modifier is added as returned, while CHECK, "(", DEFAULT and ")" replace whatever
    /// tokens the Get calls consumed.
    /// </summary>
    public void ParseCastExpression(out SQLExpressionItem result)
    {
        var node = new AstNodeWithList(SQLContext);
        var list = new SQLExpressionNodeList(SQLContext);
        result = list;
        list.Items = node;
        Get();
        node.AddBuiltin("CHECK");
        Get();
        node.AddSymbol("(");
        AstTokenKeyword keyword;
        ParseKeywordModifier(out keyword);
        node.Add(keyword);
        node.AddSpace();
        Get();
        node.AddKeyword("DEFAULT");
        node.AddSpace();
        SQLExpressionItem item;
        ParseExpressionItem(out item);
        node.Add(item);
        Get();
        node.AddSymbol(")");
    }

    /// <summary>
    /// Data 0 leads to the INT-family keywords or VOID, and Data 1 to SETOF or TABLE; the chosen
    /// helper then reads its own decision after this one.
    /// </summary>
    public void ParseKeywordModifier(out AstTokenKeyword keyword)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                ParseSingleModifierKeyword(out keyword);
                break;
            case 1:
                ParseTwoStepModifierKeyword(out keyword);
                break;
            default:
                throw new Exception("Invalid state");
        }
    }

    /// <summary>
    /// Data 0 defers to ParseKeywordOption; Data 1 consumes one token and yields VOID.
    /// </summary>
    public void ParseSingleModifierKeyword(out AstTokenKeyword keyword)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                ParseKeywordOption(out keyword);
                break;
            case 1:
                Get();
                keyword = new AstTokenKeyword(SQLContext, "VOID");
                break;
            default:
                throw new Exception("Invalid state");
        }
    }

    /// <summary>
    /// Data 0 yields SETOF and Data 1 yields TABLE, each after one token is consumed.
    /// </summary>
    public void ParseTwoStepModifierKeyword(out AstTokenKeyword keyword)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                keyword = new AstTokenKeyword(SQLContext, "SETOF");
                break;
            case 1:
                Get();
                keyword = new AstTokenKeyword(SQLContext, "TABLE");
                break;
            default:
                throw new Exception("Invalid state");
        }
    }

    /// <summary>
    /// Maps Data 0 to 4 onto INT, INTEGER, INT2, INT4 and INT8 in that order, consuming one token;
    /// ParseOptionalTypeLength, ParseLengthSuffix and ParsePrecisionScaleSuffix reuse this mapping.
    /// </summary>
    public void ParseKeywordOption(out AstTokenKeyword keyword)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                keyword = new AstTokenKeyword(SQLContext, "INT");
                return;
            case 1:
                Get();
                keyword = new AstTokenKeyword(SQLContext, "INTEGER");
                return;
            case 2:
                Get();
                keyword = new AstTokenKeyword(SQLContext, "INT2");
                return;
            case 3:
                Get();
                keyword = new AstTokenKeyword(SQLContext, "INT4");
                return;
            case 4:
                Get();
                keyword = new AstTokenKeyword(SQLContext, "INT8");
                return;
            default:
                throw new Exception("Invalid state");
        }
    }

    public void ParseUserDefinedType(out SQLType type)
    {
        // The new SQLTypeUser is stored in type first, and its TypeName is then passed as the out
        // argument, so the qualified name is written straight into that object; an out argument
        // must be a field or variable, not a property.
        ParseQualifiedTypeName(out ((SQLTypeUser)(type = new SQLTypeUser(SQLContext))).TypeName);
    }

    /// <summary>
    /// Reads identifiers while Data is 1 and consumes a separator token after each one, then reads
    /// one final identifier. Each part is inserted at index 0, so the list comes out reversed: for
    /// a.b.c, a goes in first, then b before it, then c, giving c, b, a.
    /// </summary>
    public void ParseQualifiedTypeName(out SQLQualifiedName name)
    {
        var qualifiedName = new SQLQualifiedName(SQLContext);
        name = qualifiedName;
        AstTokenIdentifier identifier;
        // Data 1 means another part follows; a one-part name skips the loop and is handled only by
        // the final read.
        while (GetWayNode().Data == 1)
        {
            ParseIdentifier6(out identifier);
            Get();
            qualifiedName.Insert(0, identifier);
        }
        ParseIdentifier6(out identifier);
        qualifiedName.Insert(0, identifier);
    }

    /// <summary>
    /// Data 0 builds a user-defined type; Data 1 builds a standard type whose keyword list falls
    /// into five groups chosen by a nested Data read.
    /// </summary>
    public void SQLType(out SQLType st)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                ParseUserDefinedType(out st);
                break;
            case 1:
                var standardType = new SQLTypeStandard(SQLContext);
                var tokens = new AstNodeWithList(SQLContext);
                // Tokens is attached before any keyword is added, so st already holds the list
                // that the switches below go on to fill.
                standardType.Tokens = tokens;
                st = standardType;

                // The outer and nested switches each call GetWayNode() with no Get() between them,
                // and each call picks the branch for its own level; reordering these reads would
                // change which choice each level sees.
                switch (GetWayNode().Data)
                {
                    case 0:
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                Get();
                                tokens.AddKeyword("CHARACTER");
                                break;
                            case 1:
                                Get();
                                tokens.AddKeyword("BINARY");
                                break;
                            case 2:
                                Get();
                                tokens.AddKeyword("ENUM");
                                break;
                            case 3:
                                Get();
                                tokens.AddKeyword("NATIONAL");
                                break;
                            // Consumes two tokens and emits two keywords, NATIONAL then CHARACTER.
                            case 4:
                                Get();
                                Get();
                                tokens.AddKeyword("NATIONAL");
                                tokens.AddKeyword("CHARACTER");
                                break;
                            case 5:
                                Get();
                                tokens.AddKeyword("NCHAR");
                                break;
                            default:
                                throw new Exception("Invalid state");
                        }
                        break;
                    case 1:
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                // An optional CHARACTER prefix, followed by a double space before
                                // VARCHAR or VARYING.
                                if (GetWayNode().Data == 1)
                                {
                                    Get();
                                    tokens.AddKeyword("CHARACTER");
                                    tokens.AddSpace(2);
                                }
                                switch (GetWayNode().Data)
                                {
                                    case 0:
                                        Get();
                                        tokens.AddKeyword("VARCHAR");
                                        break;
                                    case 1:
                                        Get();
                                        tokens.AddKeyword("VARYING");
                                        break;
                                    default:
                                        throw new Exception("Invalid state");
                                }
                                if (GetWayNode().Data == 1)
                                {
                                    Get();
                                    // This optional suffix keyword is added with the flag true,
                                    // and the same suffix can also follow TIMESTAMP and TIME.
                                    tokens.AddKeyword(ResourceStrings.GetInternedString("", 61637), true);
                                }
                                break;
                            case 1:
                                Get();
                                tokens.AddKeyword("VARBIT");
                                break;
                            case 2:
                                Get();
                                tokens.AddKeyword("TIMESTAMP");
                                if (GetWayNode().Data == 1)
                                {
                                    Get();
                                    tokens.AddKeyword(ResourceStrings.GetInternedString("", 61637), true);
                                }
                                break;
                            case 3:
                                Get();
                                tokens.AddKeyword("TIME");
                                if (GetWayNode().Data == 1)
                                {
                                    Get();
                                    tokens.AddKeyword(ResourceStrings.GetInternedString("", 61637), true);
                                }
                                break;
                            case 4:
                                Get();
                                tokens.AddKeyword("MICROSECONDS");
                                break;
                            default:
                                throw new Exception("Invalid state");
                        }

                        // An optional length for any group-one type: the first Get takes the
                        // opening token, the second takes the number that CurrentToken.val then
                        // holds, and the last takes the closing token. "(" and ")" are emitted as
                        // fixed symbols, so VARCHAR(20) adds VARCHAR, "(", 20 and ")".
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            Get();
                            tokens.AddSymbol("(");
                            tokens.AddNumber(CurrentToken.val);
                            tokens.AddSymbol(")");
                            Get();
                        }
                        break;
                    case 2:
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                Get();
                                tokens.AddKeyword(ResourceStrings.GetInternedString("", 60655));
                                break;
                            case 1:
                                Get();
                                tokens.AddKeyword(ResourceStrings.GetInternedString("", 59214));
                                break;
                            case 2:
                                Get();
                                tokens.AddKeyword(ResourceStrings.GetInternedString("", 57387));
                                break;
                            default:
                                throw new Exception("Invalid state");
                        }
                        // Allows an optional precision and then an optional second number. The
                        // separator emitted between the two numbers is the resource-string symbol,
                        // not the input token, and each number is the CurrentToken.val just after
                        // its Get.
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            Get();
                            tokens.AddSymbol("(");
                            tokens.AddNumber(CurrentToken.val);
                            if (GetWayNode().Data == 1)
                            {
                                Get();
                                Get();
                                tokens.AddSymbol(ResourceStrings.GetInternedString("", 62373));
                                tokens.AddNumber(CurrentToken.val);
                            }
                            tokens.AddSymbol(")");
                            Get();
                        }
                        break;
                    case 3:
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                Get();
                                tokens.AddKeyword(ResourceStrings.GetInternedString("", 59705));
                                break;
                            case 1:
                                Get();
                                tokens.AddKeyword("NUMERIC");
                                break;
                            default:
                                throw new Exception("Invalid state");
                        }
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            Get();
                            tokens.AddSymbol("(");
                            tokens.AddNumber(CurrentToken.val);
                            tokens.AddSymbol(")");
                            Get();
                        }
                        // This check comes after the optional length, so a length always precedes
                        // the three-token tail. All three tail tokens are consumed before the
                        // fixed DOUBLE, the resource keyword and NUMERIC are added.
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            Get();
                            Get();
                            tokens.AddKeyword("DOUBLE", true);
                            tokens.AddKeyword(ResourceStrings.GetInternedString("", 59705), true);
                            tokens.AddKeyword("NUMERIC", true);
                        }
                        break;
                    case 4:
                        // INTERVAL is followed by a double space. Case 1 reads one suffix through
                        // ParsePrecisionScaleSuffix; case 0 reads a first part, consumes one token
                        // emitted as TO, then reads a second part.
                        Get();
                        tokens.AddKeyword("INTERVAL");
                        tokens.AddSpace(2);
                        switch (GetWayNode().Data)
                        {
                            case 1:
                                ParsePrecisionScaleSuffix(tokens);
                                break;
                            case 0:
                                ParseOptionalTypeLength(tokens);
                                // The token consumed here is emitted as the fixed keyword TO, with
                                // double spaces on both sides.
                                Get();
                                tokens.AddSpace(2);
                                tokens.AddKeyword("TO", true);
                                tokens.AddSpace(2);
                                ParseLengthSuffix(tokens);
                                break;
                            default:
                                throw new Exception("Invalid state");
                        }
                        break;
                    default:
                        throw new Exception("Invalid state");
                }
                break;
            default:
                throw new Exception("Invalid state");
        }
    }

    /// <summary>
    /// Adds one keyword from ParseKeywordOption, then an optional "(n)" read as in SQLType: the
    /// opening token, then the number, then the closing token.
    /// </summary>
    public void ParseOptionalTypeLength(AstNodeWithList tokens)
    {
        AstTokenKeyword keyword;
        ParseKeywordOption(out keyword);
        tokens.Add(keyword);
        if (GetWayNode().Data == 1)
        {
            Get();
            Get();
            tokens.AddSymbol("(");
            tokens.AddNumber(CurrentToken.val);
            tokens.AddSymbol(")");
            Get();
        }
    }

    /// <summary>
    /// Data 0 adds a keyword from ParseKeywordOption with no length; Data 1 adds VOID with an
    /// optional "(n)". SQLType calls it only for the second part of the INTERVAL range form.
    /// </summary>
    public void ParseLengthSuffix(AstNodeWithList tokens)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                AstTokenKeyword keyword;
                ParseKeywordOption(out keyword);
                tokens.Add(keyword);
                break;
            case 1:
                Get();
                tokens.AddKeyword("VOID");
                if (GetWayNode().Data == 1)
                {
                    Get();
                    Get();
                    tokens.AddSymbol("(");
                    tokens.AddNumber(CurrentToken.val);
                    tokens.AddSymbol(")");
                    Get();
                }
                break;
            default:
                throw new Exception("Invalid state");
        }
    }

    /// <summary>
    /// Works like ParseLengthSuffix, except that both branches can take a length, and the VOID
    /// branch also allows a second number after the separator symbol.
    /// </summary>
    public void ParsePrecisionScaleSuffix(AstNodeWithList tokens)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                AstTokenKeyword keyword;
                ParseKeywordOption(out keyword);
                tokens.Add(keyword);
                if (GetWayNode().Data == 1)
                {
                    Get();
                    Get();
                    tokens.AddSymbol("(");
                    tokens.AddNumber(CurrentToken.val);
                    tokens.AddSymbol(")");
                    Get();
                }
                break;
            case 1:
                Get();
                tokens.AddKeyword("VOID");
                if (GetWayNode().Data == 1)
                {
                    Get();
                    Get();
                    tokens.AddSymbol("(");
                    tokens.AddNumber(CurrentToken.val);
                    if (GetWayNode().Data == 1)
                    {
                        Get();
                        Get();
                        tokens.AddSymbol(ResourceStrings.GetInternedString("", 62373));
                        tokens.AddNumber(CurrentToken.val);
                    }
                    tokens.AddSymbol(")");
                    Get();
                }
                break;
            default:
                throw new Exception("Invalid state");
        }
    }
}
}
