/*
 * Parses the data-type, select-item and FROM-source parts of a query grammar into AST nodes
 * carrying this.SQLContext. Every method reads GetWayNode().Data to pick an alternative, calls
 * Get() to step over tokens, and reads numbers from CurrentToken.val right after those Get()
 * calls. A decision is fetched afresh for each branch: a switch reached right after an if that saw
 * 1 still handles 0. Methods recurse into each other, such as ParseFromSource7 with
 * ParseFromGroupItems for nested groups and ParseQualifiedName7 for chained DBLink names. Any
 * decision value that no case handles throws System.Exception.
 */
using SyveVio = CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class QueryGrammarParser3 : SyveVio.BaseParser
{
    /// <summary>
    /// Produces one of five fixed keyword tokens after consuming the single token that the decision
    /// selects. The keyword text comes from the case constant and CurrentToken is not read, so the
    /// result depends only on the decision value. ParseNumericArguments uses it for the keyword
    /// form of a tuple type.
    /// </summary>
    public void ParseKeywordToken2(out SyveVio.AstTokenKeyword a)
    {
        switch (this.GetWayNode().Data)
        {
            case 0:
                this.Get();
                a = new SyveVio.AstTokenKeyword(this.SQLContext, "tuple");
                break;
            case 1:
                this.Get();
                a = new SyveVio.AstTokenKeyword(this.SQLContext, "table");
                break;
            case 2:
                this.Get();
                a = new SyveVio.AstTokenKeyword(this.SQLContext, "map");
                break;
            case 3:
                this.Get();
                a = new SyveVio.AstTokenKeyword(this.SQLContext, "row");
                break;
            case 4:
                this.Get();
                a = new SyveVio.AstTokenKeyword(this.SQLContext, "scalar");
                break;
            default:
                // A decision outside 0–4 ends parsing here; every default branch in this class
                // part throws with this same fixed message.
                throw new System.Exception("Syntax error, please contact developers.");
        }
    }

    /// <summary>
    /// Builds a list for either CAST, space, AS (decision 0) or a VARCHAR keyword or an expression
    /// followed by a space and FROM (decision 1). The list is created before any token is read, so
    /// both alternatives append to the same object.
    /// </summary>
    public void ParseNodeList(out SyveVio.AstNodeWithList a)
    {
        a = new SyveVio.AstNodeWithList(this.SQLContext);
        switch (this.GetWayNode().Data)
        {
            case 0:
                this.Get();
                // CAST and AS are both added after a single Get(), so only one token is consumed
                // for the pair; the space between them is added here and not read from input.
                a.AddKeyword("CAST", false, 2);
                a.AddSpace(2);
                a.AddKeyword("AS", false, 2);
                break;
            case 1:
                switch (this.GetWayNode().Data)
                {
                    case 0:
                        this.Get();
                        a.AddKeyword("VARCHAR", false, 2);
                        break;
                    case 1:
                        // Expression path: ParseExpressionItem consumes its own tokens, and its
                        // node is added to the list as a single entry.
                        SyveVio.SQLExpressionItem expression;
                        this.ParseExpressionItem(out expression);
                        a.Add(expression);
                        break;
                    default:
                        throw new System.Exception("Syntax error, please contact developers.");
                }
                a.AddSpace(2);
                // Both alternatives consume one token and add the same FROM keyword, so the list
                // does not record which of them was read.
                switch (this.GetWayNode().Data)
                {
                    case 0:
                        this.Get();
                        a.AddKeyword("FROM", false, 2);
                        break;
                    case 1:
                        this.Get();
                        a.AddKeyword("FROM", false, 2);
                        break;
                    default:
                        throw new System.Exception("Syntax error, please contact developers.");
                }
                break;
            default:
                throw new System.Exception("Syntax error, please contact developers.");
        }
    }

    /// <summary>
    /// Wraps a qualified name as a user-defined type. TypeName is passed as an out argument, which
    /// C# allows only for a field or local, so ParseQualifiedName7 writes the field directly.
    /// </summary>
    public void ParseUserType(out SyveVio.SQLType a)
    {
        a = new SyveVio.SQLTypeUser(this.SQLContext);
        this.ParseQualifiedName7(out ((SyveVio.SQLTypeUser)a).TypeName);
    }

    /// <summary>
    /// Reads a dotted name: while the decision is 1, an identifier and then its separator token are
    /// consumed; the last identifier has no separator after it. Each identifier is inserted at
    /// index 0, ahead of those already present, so for parts a, b, c the name holds c, b, a in that
    /// order.
    /// </summary>
    public void ParseQualifiedName7(out SyveVio.SQLQualifiedName a)
    {
        a = new SyveVio.SQLQualifiedName(this.SQLContext);
        SyveVio.AstTokenIdentifier identifier;
        while (this.GetWayNode().Data == 1)
        {
            this.ParseIdentifier(out identifier);
            this.Get();
            a.Insert(0, identifier);
        }
        this.ParseIdentifier(out identifier);
        a.Insert(0, identifier);
        // An optional link part follows one more consumed token and is parsed by recursion into
        // DBLink, so links can chain: a name whose DBLink has its own DBLink, and so on.
        if (this.GetWayNode().Data == 1)
        {
            this.Get();
            this.ParseQualifiedName7(out a.DBLink);
        }
    }

    /// <summary>
    /// Parses a data type. Decision 0 hands off to ParseUserType and returns; decision 1 falls
    /// through to the built-in types, which are recorded as a flat token list on a SQLTypeStandard.
    /// </summary>
    public void SQLType(out SyveVio.SQLType st)
    {
        switch (this.GetWayNode().Data)
        {
            case 0:
                this.ParseUserType(out st);
                return;
            case 1:
                break;
            default:
                throw new System.Exception("Syntax error, please contact developers.");
        }

        // The list is attached and st assigned before the built-in alternative runs, so the
        // returned type is the same object whichever case fills the tokens.
        SyveVio.SQLTypeStandard standardType = new SyveVio.SQLTypeStandard(this.SQLContext);
        SyveVio.AstNodeWithList tokens = new SyveVio.AstNodeWithList(this.SQLContext);
        standardType.Tokens = tokens;
        st = standardType;

        switch (this.GetWayNode().Data)
        {
            // int form: after the type token, two more Get() calls reach the number, so
            // CurrentToken.val holds the size. For size 8 with the UNIT word the list gets int, {,
            // 8, a space, UNIT, }.
            case 0:
                this.Get();
                tokens.AddKeyword("int");
                this.Get();
                this.Get();
                tokens.AddSymbol("{");
                tokens.AddNumber(this.CurrentToken.val);
                // The if and the switch each call GetWayNode(), so this check only decides whether
                // a suffix exists; the next call picks PRECISION or UNIT.
                if (this.GetWayNode().Data == 1)
                {
                    switch (this.GetWayNode().Data)
                    {
                        case 0:
                            this.Get();
                            tokens.AddSpace();
                            tokens.AddKeyword("PRECISION");
                            break;
                        case 1:
                            this.Get();
                            tokens.AddSpace();
                            tokens.AddKeyword("UNIT");
                            break;
                        default:
                            throw new System.Exception("Syntax error, please contact developers.");
                    }
                }
                // One more token, the closing one, is consumed before } is added.
                this.Get();
                tokens.AddSymbol("}");
                break;
            // Three Get() calls come before the keyword, so the number read is the token reached
            // by the third call; the size here is required.
            case 1:
                this.Get();
                this.Get();
                this.Get();
                tokens.AddKeyword("decimal");
                tokens.AddSymbol("{");
                tokens.AddNumber(this.CurrentToken.val);
                this.Get();
                tokens.AddSymbol("}");
                break;
            // varchar with an optional size and an optional second number after ':', giving
            // varchar{n} or varchar{n:m}; the } is added before the closing token is consumed.
            case 2:
                this.Get();
                tokens.AddKeyword("varchar");
                if (this.GetWayNode().Data == 1)
                {
                    this.Get();
                    this.Get();
                    tokens.AddSymbol("{");
                    tokens.AddNumber(this.CurrentToken.val);
                    if (this.GetWayNode().Data == 1)
                    {
                        this.Get();
                        this.Get();
                        tokens.AddSymbol(":");
                        tokens.AddNumber(this.CurrentToken.val);
                    }
                    tokens.AddSymbol("}");
                    this.Get();
                }
                break;
            case 3:
                this.Get();
                tokens.AddKeyword("text");
                break;
            case 4:
                this.Get();
                tokens.AddKeyword("json");
                break;
            case 5:
                this.Get();
                tokens.AddKeyword("row");
                break;
            // bigint follows the case 1 pattern: three tokens consumed up to the required number,
            // one more for the closing token.
            case 6:
                this.Get();
                this.Get();
                this.Get();
                tokens.AddKeyword("bigint");
                tokens.AddSymbol("{");
                tokens.AddNumber(this.CurrentToken.val);
                this.Get();
                tokens.AddSymbol("}");
                break;
            case 7:
                this.Get();
                tokens.AddKeyword("any");
                break;
            case 8:
                this.Get();
                tokens.AddKeyword("void");
                break;
            // varbinary, like money in case 11, accepts only one optional number and no ':' part.
            case 9:
                this.Get();
                tokens.AddKeyword("varbinary");
                if (this.GetWayNode().Data == 1)
                {
                    this.Get();
                    this.Get();
                    tokens.AddSymbol("{");
                    tokens.AddNumber(this.CurrentToken.val);
                    this.Get();
                    tokens.AddSymbol("}");
                }
                break;
            // Second decimal form: the keyword is emitted right after its token and the size is
            // optional, unlike case 1 where it is required; PRECISION or UNIT may follow the size
            // as in the int form.
            case 10:
                this.Get();
                tokens.AddKeyword("decimal");
                if (this.GetWayNode().Data == 1)
                {
                    this.Get();
                    this.Get();
                    tokens.AddSymbol("{");
                    tokens.AddNumber(this.CurrentToken.val);
                    if (this.GetWayNode().Data == 1)
                    {
                        switch (this.GetWayNode().Data)
                        {
                            case 0:
                                this.Get();
                                tokens.AddSpace();
                                tokens.AddKeyword("PRECISION");
                                break;
                            case 1:
                                this.Get();
                                tokens.AddSpace();
                                tokens.AddKeyword("UNIT");
                                break;
                            default:
                                throw new System.Exception("Syntax error, please contact developers.");
                        }
                    }
                    this.Get();
                    tokens.AddSymbol("}");
                }
                break;
            case 11:
                this.Get();
                tokens.AddKeyword("money");
                if (this.GetWayNode().Data == 1)
                {
                    this.Get();
                    this.Get();
                    tokens.AddSymbol("{");
                    tokens.AddNumber(this.CurrentToken.val);
                    this.Get();
                    tokens.AddSymbol("}");
                }
                break;
            case 12:
                this.Get();
                tokens.AddKeyword("time");
                break;
            case 13:
                this.Get();
                tokens.AddKeyword("xml");
                break;
            case 14:
                this.Get();
                tokens.AddKeyword("date");
                break;
            case 15:
                this.Get();
                tokens.AddKeyword("blob");
                break;
            case 16:
                switch (this.GetWayNode().Data)
                {
                    case 0:
                        this.Get();
                        tokens.AddKeyword("datetime");
                        break;
                    case 1:
                        this.Get();
                        tokens.AddKeyword("bit");
                        break;
                    case 2:
                        this.Get();
                        tokens.AddKeyword("number");
                        break;
                    case 3:
                        this.Get();
                        tokens.AddKeyword("json_arr");
                        break;
                    case 4:
                        // Two tokens are consumed and two keywords emitted: long, then
                        // varchar(max) with the extra arguments true and 2.
                        this.Get();
                        this.Get();
                        tokens.AddKeyword("long");
                        tokens.AddKeyword("varchar(max)", true, 2);
                        break;
                    case 5:
                        this.Get();
                        tokens.AddKeyword("varchar2");
                        break;
                    default:
                        throw new System.Exception("Syntax error, please contact developers.");
                }
                break;
            case 17:
                switch (this.GetWayNode().Data)
                {
                    case 0:
                        // Optional national word followed by a space added with argument 2, then
                        // the char token and an optional varying word.
                        if (this.GetWayNode().Data == 1)
                        {
                            this.Get();
                            tokens.AddKeyword("national");
                            tokens.AddSpace(2);
                        }
                        this.Get();
                        tokens.AddKeyword("char");
                        if (this.GetWayNode().Data == 1)
                        {
                            this.Get();
                            tokens.AddKeyword("varying", true);
                        }
                        break;
                    case 1:
                        this.Get();
                        tokens.AddKeyword("number");
                        break;
                    case 2:
                        this.Get();
                        tokens.AddKeyword("integer");
                        if (this.GetWayNode().Data == 1)
                        {
                            this.Get();
                            tokens.AddKeyword("unsigned", true);
                        }
                        break;
                    case 3:
                        this.Get();
                        tokens.AddKeyword("integer");
                        break;
                    default:
                        throw new System.Exception("Syntax error, please contact developers.");
                }
                // This optional {n} suffix applies after every alternative of case 17, including
                // integer unsigned.
                if (this.GetWayNode().Data == 1)
                {
                    this.Get();
                    this.Get();
                    tokens.AddSymbol("{");
                    tokens.AddNumber(this.CurrentToken.val);
                    tokens.AddSymbol("}");
                    this.Get();
                }
                break;
            case 18:
                switch (this.GetWayNode().Data)
                {
                    case 0:
                        this.Get();
                        tokens.AddKeyword("DOUBLE");
                        break;
                    case 1:
                        this.Get();
                        tokens.AddKeyword("NUMERIC");
                        break;
                    case 2:
                        this.Get();
                        tokens.AddKeyword("BINARY");
                        break;
                    default:
                        throw new System.Exception("Syntax error, please contact developers.");
                }
                // Same optional {n} or {n:m} suffix as varchar, shared by DOUBLE, NUMERIC and
                // BINARY.
                if (this.GetWayNode().Data == 1)
                {
                    this.Get();
                    this.Get();
                    tokens.AddSymbol("{");
                    tokens.AddNumber(this.CurrentToken.val);
                    if (this.GetWayNode().Data == 1)
                    {
                        this.Get();
                        this.Get();
                        tokens.AddSymbol(":");
                        tokens.AddNumber(this.CurrentToken.val);
                    }
                    tokens.AddSymbol("}");
                    this.Get();
                }
                break;
            case 19:
                switch (this.GetWayNode().Data)
                {
                    case 0:
                        this.Get();
                        tokens.AddKeyword("FLOAT");
                        break;
                    case 1:
                        this.Get();
                        tokens.AddKeyword("REAL");
                        break;
                    default:
                        throw new System.Exception("Syntax error, please contact developers.");
                }
                if (this.GetWayNode().Data == 1)
                {
                    this.Get();
                    this.Get();
                    tokens.AddSymbol("{");
                    tokens.AddNumber(this.CurrentToken.val);
                    tokens.AddSymbol("}");
                    this.Get();
                }
                // Optional trailing phrase: one token for PRECISION, an optional UNIT token, then
                // two more tokens; FLOAT and PRECISION are appended after the words already added.
                if (this.GetWayNode().Data == 1)
                {
                    this.Get();
                    tokens.AddKeyword("PRECISION", true);
                    if (this.GetWayNode().Data == 1)
                    {
                        this.Get();
                        tokens.AddKeyword("UNIT", true);
                    }
                    this.Get();
                    this.Get();
                    tokens.AddKeyword("FLOAT", true);
                    tokens.AddKeyword("PRECISION");
                }
                break;
            case 20:
                // tuple: decision 0 builds a range with UNSIGNED between a lower and an upper
                // bound, each written by helper methods into the same list; decision 1 delegates
                // to ParseNumericArguments.
                this.Get();
                tokens.AddKeyword("tuple");
                tokens.AddSpace();
                switch (this.GetWayNode().Data)
                {
                    case 0:
                        this.AppendRangeLowerBound(tokens);
                        this.Get();
                        tokens.AddSpace();
                        tokens.AddKeyword("UNSIGNED", true);
                        tokens.AddSpace();
                        this.AppendRangeUpperBound(tokens);
                        break;
                    case 1:
                        this.ParseNumericArguments(tokens);
                        break;
                    default:
                        throw new System.Exception("Syntax error, please contact developers.");
                }
                break;
            default:
                throw new System.Exception("Syntax error, please contact developers.");
        }
    }

    /// <summary>
    /// Appends the arguments of a tuple type to the caller's list instead of returning a node.
    /// Decision 0 is a keyword from ParseKeywordToken2 with an optional {n}; decision 1 is NAMED
    /// with an optional {n} or {n:m}.
    /// </summary>
    public void ParseNumericArguments(SyveVio.AstNodeWithList a)
    {
        switch (this.GetWayNode().Data)
        {
            case 0:
                SyveVio.AstTokenKeyword keyword;
                this.ParseKeywordToken2(out keyword);
                a.Add(keyword);
                if (this.GetWayNode().Data == 1)
                {
                    this.Get();
                    this.Get();
                    a.AddSymbol("{");
                    a.AddNumber(this.CurrentToken.val);
                    a.AddSymbol("}");
                    this.Get();
                }
                break;
            case 1:
                this.Get();
                a.AddKeyword("NAMED");
                if (this.GetWayNode().Data == 1)
                {
                    this.Get();
                    this.Get();
                    a.AddSymbol("{");
                    a.AddNumber(this.CurrentToken.val);
                    if (this.GetWayNode().Data == 1)
                    {
                        this.Get();
                        this.Get();
                        a.AddSymbol(":");
                        a.AddNumber(this.CurrentToken.val);
                    }
                    a.AddSymbol("}");
                    this.Get();
                }
                break;
            default:
                throw new System.Exception("Syntax error, please contact developers.");
        }
    }

    /// <summary>
    /// Parses one select-list entry. The out value is set to null first and replaced in each
    /// handled case; a default decision throws instead of returning null.
    /// </summary>
    public void ParseSelectItem8(out SyveVio.SQLSelectItem a)
    {
        a = null;
        switch (this.GetWayNode().Data)
        {
            case 0:
                // Decision 0 consumes one token and yields an all-columns item with no further
                // data.
                this.Get();
                a = new SyveVio.SQLSelectItemAllColumns(this.SQLContext);
                break;
            case 1:
                // Table-qualified all-columns: the object name is parsed straight into the
                // DatabaseObject field, then one more token after the name is consumed.
                a = new SyveVio.SQLSelectItemAllTableColumns(this.SQLContext);
                this.ParseDatabaseObject(out ((SyveVio.SQLSelectItemAllTableColumns)a).DatabaseObject);
                this.Get();
                break;
            case 2:
                a = new SyveVio.SQLSelectItemExpression(this.SQLContext);
                this.ParseExpressionItem(out ((SyveVio.SQLSelectItemExpression)a).Expression);
                // The alias is optional; a second decision says whether a token precedes it, and
                // only then is AsKeyword set to true. The alias is attached to the item after
                // ParseAliasExpression has filled it.
                if (this.GetWayNode().Data == 1)
                {
                    SyveVio.SQLAliasExpression alias = new SyveVio.SQLAliasExpressionAlias(this.SQLContext);
                    if (this.GetWayNode().Data == 1)
                    {
                        this.Get();
                        ((SyveVio.SQLAliasExpressionAlias)alias).AsKeyword = true;
                    }
                    this.ParseAliasExpression(alias);
                    ((SyveVio.SQLSelectItemExpression)a).Alias = alias;
                }
                break;
            default:
                throw new System.Exception("Syntax error, please contact developers.");
        }
    }

    /// <summary>
    /// Same dotted-name loop as ParseQualifiedName7, but each identifier is inserted before its
    /// separator is consumed; entries still end up last name first. The link part is a plain
    /// SQLQualifiedName parsed by ParseQualifiedName7.
    /// </summary>
    public void ParseDatabaseObject(out SyveVio.SQLDatabaseObject a)
    {
        a = new SyveVio.SQLDatabaseObject(this.SQLContext);
        SyveVio.AstTokenIdentifier identifier;
        while (this.GetWayNode().Data == 1)
        {
            this.ParseIdentifier(out identifier);
            a.Insert(0, identifier);
            this.Get();
        }
        this.ParseIdentifier(out identifier);
        a.Insert(0, identifier);
        if (this.GetWayNode().Data == 1)
        {
            this.Get();
            this.ParseQualifiedName7(out a.DBLink);
        }
    }

    /// <summary>
    /// Fills a group with its first source, then with joined sources for as long as the decision is
    /// 1. A null source from either parser is skipped, so the group can hold fewer entries than
    /// were parsed.
    /// </summary>
    public void ParseFromGroupItems(SyveVio.SQLFromGroup a)
    {
        SyveVio.SQLFromSource fromSource;
        this.ParseFromSource7(out fromSource);
        if (fromSource != null)
        {
            a.Add(fromSource);
        }
        while (this.GetWayNode().Data == 1)
        {
            this.ParseJoinedFromSource(out fromSource);
            if (fromSource != null)
            {
                a.Add(fromSource);
            }
        }
    }

    /// <summary>
    /// Decision 0 is a group: one opening token, then ParseFromGroupItems, then one closing token;
    /// ParseFromGroupItems calls back into this method, so groups can nest.
    /// </summary>
    public void ParseFromSource7(out SyveVio.SQLFromSource a)
    {
        switch (this.GetWayNode().Data)
        {
            case 0:
                this.Get();
                a = new SyveVio.SQLFromGroup(this.SQLContext);
                this.ParseFromGroupItems((SyveVio.SQLFromGroup)a);
                this.Get();
                break;
            case 1:
                this.ParseTableSource(out a);
                // Alias and partition clause are each optional and tested in that order; the alias
                // is written straight into the a.Alias field.
                if (this.GetWayNode().Data == 1)
                {
                    this.ParseAliasClause(out a.Alias);
                }
                if (this.GetWayNode().Data == 1)
                {
                    // The partition clause requires a.Extender to be an
                    // OracleSQLFromSourceExtender, as the cast throws InvalidCastException for any
                    // other type. A new list is assigned to QueryPartition before
                    // ParsePartitionClause fills it.
                    SyveVio.OracleSQLFromSourceExtender extender;
                    extender = (SyveVio.OracleSQLFromSourceExtender)a.Extender;
                    extender.QueryPartition = new SyveVio.AstNodeWithList(this.SQLContext);
                    this.ParsePartitionClause(extender.QueryPartition);
                }
                break;
            default:
                throw new System.Exception("Syntax error, please contact developers.");
        }
    }
}
}
