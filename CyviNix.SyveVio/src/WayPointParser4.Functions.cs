/*
 * Turns a token stream into SQL syntax-tree nodes for function calls, cast-like expressions,
 * bracketed predicates, type names, quantifier and frame clauses, and select-list items. Every
 * method follows one pattern: GetWayNode().Data picks a branch, Get() consumes a token, and the
 * branch either appends nodes to a list or fills the fields of a node built with the shared
 * SQLContext. Where token text is kept, it is read from t.val right after the Get() that consumed
 * it. Some methods (ParseSetQuantifier, ParseSortDirection, ParseFrameBounds) append to a list the
 * caller owns instead of returning a node. Any choice value outside the handled cases throws
 * System.Exception with the same resource message.
 */
using System;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser4 : CyviNix.SyveVio.BaseParser
{
    /// <summary>
    /// Consumes two leading tokens, an optional expression list and one last token, then wraps the
    /// list in a function node named by a single fixed identifier. ParseExpressionList leaves its
    /// result null when no expression starts, so Params can be null here when there are no
    /// arguments.
    /// </summary>
    public void ParseFunctionExpression(out CyviNix.SyveVio.SQLExpressionItem result)
    {
        Get();
        Get();
        CyviNix.SyveVio.SQLExpressionList parameters;
        ParseExpressionList(out parameters);
        Get();
        result = new CyviNix.SyveVio.SQLExpressionFunction(SQLContext);
        CyviNix.SyveVio.SQLQualifiedName name = new CyviNix.SyveVio.SQLQualifiedName(SQLContext);
        name.Add(new CyviNix.SyveVio.AstTokenIdentifier(SQLContext, ResourceStrings.GetInternedString("", 59402)));
        ((CyviNix.SyveVio.SQLExpressionFunction)result).Name = name;
        ((CyviNix.SyveVio.SQLExpressionFunction)result).Params = parameters;
    }

    /// <summary>
    /// Picks one of four fixed names from the first choice value, then builds Params with a builtin
    /// token first and any further expressions after it. Example: choice 2 consumes one token and
    /// uses resource 60070 as the name. After the builtin token, two rounds of choice 1 add two
    /// expressions, so Params ends with three entries. The final Get() then consumes the last
    /// token.
    /// </summary>
    public void ParseBuiltinFunction(out CyviNix.SyveVio.SQLExpressionItem result)
    {
        CyviNix.SyveVio.SQLExpressionFunction function;
        CyviNix.SyveVio.SQLExpressionItem argument;
        CyviNix.SyveVio.AstTokenBuiltin builtin;
        result = function = new CyviNix.SyveVio.SQLExpressionFunction(SQLContext);
        function.Name = new CyviNix.SyveVio.SQLQualifiedName(SQLContext);
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                // Only case 0 consumes two tokens before naming; the other cases consume one.
                Get();
                function.Name.AddName(ResourceStrings.GetInternedString("", 59930), false);
                break;
            case 1:
                Get();
                function.Name.AddName(ResourceStrings.GetInternedString("", 62247), false);
                break;
            case 2:
                Get();
                function.Name.AddName(ResourceStrings.GetInternedString("", 60070), false);
                break;
            case 3:
                Get();
                function.Name.AddName(ResourceStrings.GetInternedString("", 60207), false);
                break;
            default:
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
        // This token is consumed in every case, after the case-specific tokens and before the
        // builtin token.
        Get();
        ParseBuiltinToken(out builtin);
        function.Params = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
        function.Params.Add(builtin);
        // Each further argument is introduced by one consumed token. The loop stops at the first
        // choice other than 1, and the code sets no limit on the argument count.
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseExpression(out argument);
            function.Params.Add(argument);
        }
        Get();
    }

    /// <summary>
    /// Builds a flat node list rather than a nested tree. In order it holds a builtin word chosen
    /// from two, an opening symbol, the operand expression, a keyword with the parsed type, an
    /// optional keyword with a second expression, and a closing symbol. The opening and closing
    /// symbol strings (57973, 62372) are the same ones SQLType uses around its bracketed part.
    /// </summary>
    public void ParseCastExpression(out CyviNix.SyveVio.SQLExpressionItem result)
    {
        CyviNix.SyveVio.SQLExpressionNodeList nodeList;
        CyviNix.SyveVio.AstNodeWithList nodes;
        CyviNix.SyveVio.SQLExpressionItem expression;
        CyviNix.SyveVio.SQLType type;
        // result and nodeList are the same object. All later appends go through nodes, which is
        // attached as its Items before any token is read.
        result = nodeList = new CyviNix.SyveVio.SQLExpressionNodeList(SQLContext);
        nodes = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
        nodeList.Items = nodes;
        int kind = GetWayNode().Data;
        if (kind == 0)
        {
            Get();
            nodes.Builtin(ResourceStrings.GetInternedString("", 60873));
        }
        else if (kind == 1)
        {
            Get();
            nodes.Builtin(ResourceStrings.GetInternedString("", 59281));
        }
        else
        {
            throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
        Get();
        nodes.Symbol(ResourceStrings.GetInternedString("", 57973));
        ParseExpression(out expression);
        nodes.Add(expression);
        nodes.Space();
        Get();
        SQLType(out type);
        nodes.Keyword(ResourceStrings.GetInternedString("", 63701)).Space().Add(type);
        // The optional tail is taken only when the choice is 1; otherwise the method goes straight
        // to the last token.
        if (GetWayNode().Data == 1)
        {
            Get();
            ParseExpression(out expression);
            nodes.Space().Keyword(ResourceStrings.GetInternedString("", 59863)).Space().Add(expression);
        }
        Get();
        nodes.Symbol(ResourceStrings.GetInternedString("", 62372));
    }

    /// <summary>
    /// Reads an opening symbol, one of three builtin words, a token whose text is kept verbatim,
    /// and a closing symbol. The same opening (62645) and closing (60328) symbol strings are used
    /// by the three predicate methods that follow, so all four produce lists of the same outer
    /// shape.
    /// </summary>
    public void ParseLikeOperand(out CyviNix.SyveVio.SQLExpressionItem result)
    {
        CyviNix.SyveVio.SQLExpressionNodeList nodeList;
        CyviNix.SyveVio.AstNodeWithList nodes;
        result = nodeList = new CyviNix.SyveVio.SQLExpressionNodeList(SQLContext);
        nodes = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
        nodeList.Items = nodes;
        Get();
        nodes.Symbol(ResourceStrings.GetInternedString("", 62645));
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                nodes.Builtin(ResourceStrings.GetInternedString("", 61627));
                break;
            case 1:
                Get();
                nodes.Builtin(ResourceStrings.GetInternedString("", 59550));
                break;
            case 2:
                Get();
                nodes.Builtin(ResourceStrings.GetInternedString("", 61541));
                break;
            default:
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
        Get();
        // The text stored here comes from the token consumed by the Get() just above, not from the
        // builtin word.
        nodes.Space().String_(t.val);
        Get();
        nodes.Symbol(ResourceStrings.GetInternedString("", 60328));
    }

    /// <summary>
    /// Same shape as ParseLikeOperand, but no choice value is read. The builtin word is fixed to
    /// resource 60304, so this method has no throw of its own.
    /// </summary>
    public void ParseEscapedPredicate(out CyviNix.SyveVio.SQLExpressionItem result)
    {
        CyviNix.SyveVio.SQLExpressionNodeList nodeList;
        CyviNix.SyveVio.AstNodeWithList nodes;
        result = nodeList = new CyviNix.SyveVio.SQLExpressionNodeList(SQLContext);
        nodes = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
        nodeList.Items = nodes;
        Get();
        nodes.Symbol(ResourceStrings.GetInternedString("", 62645));
        Get();
        nodes.Builtin(ResourceStrings.GetInternedString("", 60304));
        Get();
        nodes.Space().String_(t.val);
        Get();
        nodes.Symbol(ResourceStrings.GetInternedString("", 60328));
    }

    /// <summary>
    /// After the opening symbol, an extra symbol is added only when the first choice is 1, followed
    /// by a fixed builtin word and a space. The operand is then either an aggregate (choice 0) or
    /// an identifier (choice 1), added as a single node.
    /// </summary>
    public void ParseKeywordPredicate(out CyviNix.SyveVio.SQLExpressionItem result)
    {
        CyviNix.SyveVio.SQLExpressionNodeList nodeList;
        CyviNix.SyveVio.AstNodeWithList nodes;
        CyviNix.SyveVio.SQLExpressionItem aggregate;
        CyviNix.SyveVio.AstTokenIdentifier identifier;
        result = nodeList = new CyviNix.SyveVio.SQLExpressionNodeList(SQLContext);
        nodes = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
        nodeList.Items = nodes;
        Get();
        nodes.Symbol(ResourceStrings.GetInternedString("", 62645));
        if (GetWayNode().Data == 1)
        {
            Get();
            nodes.Symbol(ResourceStrings.GetInternedString("", 59921));
        }
        Get();
        nodes.Builtin(ResourceStrings.GetInternedString("", 57472)).Space();
        switch (GetWayNode().Data)
        {
            case 0:
                ParseAggregate(out aggregate);
                nodes.Add(aggregate);
                break;
            case 1:
                ParseIdentifier(out identifier);
                nodes.Add(identifier);
                break;
            default:
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
        Get();
        nodes.Symbol(ResourceStrings.GetInternedString("", 60328));
    }

    /// <summary>
    /// Like ParseKeywordPredicate, but with no optional symbol and no operand choice: the builtin
    /// word is fixed and the operand is always an aggregate.
    /// </summary>
    public void ParseUnaryKeywordPredicate(out CyviNix.SyveVio.SQLExpressionItem result)
    {
        CyviNix.SyveVio.SQLExpressionNodeList nodeList;
        CyviNix.SyveVio.AstNodeWithList nodes;
        CyviNix.SyveVio.SQLExpressionItem aggregate;
        result = nodeList = new CyviNix.SyveVio.SQLExpressionNodeList(SQLContext);
        nodes = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
        nodeList.Items = nodes;
        Get();
        nodes.Symbol(ResourceStrings.GetInternedString("", 62645));
        Get();
        nodes.Builtin(ResourceStrings.GetInternedString("", 60012)).Space();
        ParseAggregate(out aggregate);
        nodes.Add(aggregate);
        Get();
        nodes.Symbol(ResourceStrings.GetInternedString("", 60328));
    }

    /// <summary>
    /// st is assigned before any token is read, and every case writes into the same tokens list.
    /// Case 0 takes a qualified name. Cases 1, 2 and 4 consume two tokens and add two fixed
    /// identifiers, passing true with the second. Case 3 adds one identifier, optionally preceded
    /// by case 1's first string and optionally followed by case 4's second string. After the name,
    /// an optional bracketed part holds a number, an optional second number, or an identifier.
    /// </summary>
    public void SQLType(out CyviNix.SyveVio.SQLType st)
    {
        CyviNix.SyveVio.SQLTypeStandard type;
        CyviNix.SyveVio.AstNodeWithList tokens;
        CyviNix.SyveVio.SQLQualifiedName typeName;
        type = new CyviNix.SyveVio.SQLTypeStandard(SQLContext);
        tokens = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
        type.Tokens = tokens;
        st = type;
        switch (GetWayNode().Data)
        {
            case 0:
                ParseQualifiedName(out typeName);
                tokens.Add(typeName);
                break;
            case 1:
                Get();
                Get();
                tokens.AddIdentifier(ResourceStrings.GetInternedString("", 57803));
                tokens.AddIdentifier(ResourceStrings.GetInternedString("", 59457), true);
                break;
            case 2:
                Get();
                Get();
                tokens.AddIdentifier(ResourceStrings.GetInternedString("", 61515));
                tokens.AddIdentifier(ResourceStrings.GetInternedString("", 62829), true);
                break;
            case 3:
                // This reads the choice again instead of reusing the 3 just matched, so each
                // GetWayNode() call is handled as its own decision.
                if (GetWayNode().Data == 1)
                {
                    Get();
                    tokens.AddIdentifier(ResourceStrings.GetInternedString("", 57803));
                    tokens.AddSpace();
                }
                Get();
                tokens.AddIdentifier(ResourceStrings.GetInternedString("", 59195));
                if (GetWayNode().Data == 1)
                {
                    Get();
                    tokens.AddIdentifier(ResourceStrings.GetInternedString("", 61637), true);
                }
                break;
            case 4:
                Get();
                Get();
                tokens.AddIdentifier(ResourceStrings.GetInternedString("", 59209));
                tokens.AddIdentifier(ResourceStrings.GetInternedString("", 61637), true);
                break;
            default:
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
        // Unless the choice is 1, the type ends at the name and nothing more is consumed.
        if (GetWayNode().Data != 1)
            return;
        Get();
        tokens.AddSymbol(ResourceStrings.GetInternedString("", 57973));
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                tokens.AddNumber(t.val);
                // The two Get() calls consume the token between the numbers and then the second
                // number, whose text is read from t.val after the second call. Example: a name
                // with two numbers yields name, opening symbol, number, symbol 62373, number and
                // closing symbol.
                if (GetWayNode().Data == 1)
                {
                    Get();
                    Get();
                    tokens.Symbol(ResourceStrings.GetInternedString("", 62373)).Number(t.val);
                }
                break;
            case 1:
                // An identifier can stand where the number would go, and its text is kept as read.
                Get();
                tokens.AddIdentifier(t.val);
                break;
            default:
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
        Get();
        tokens.AddSymbol(ResourceStrings.GetInternedString("", 62372));
    }

    /// <summary>
    /// Returns null rather than an empty list when the first choice is not 1, so callers must
    /// handle a null list. Otherwise no token is consumed before the first expression, and each
    /// later expression is preceded by one consumed token. For three expressions the loop runs
    /// twice.
    /// </summary>
    public void ParseExpressionList(out CyviNix.SyveVio.SQLExpressionList result)
    {
        CyviNix.SyveVio.SQLExpressionItem item;
        result = null;
        if (GetWayNode().Data != 1)
            return;
        result = new CyviNix.SyveVio.SQLExpressionList(SQLContext);
        ParseExpression(out item);
        result.Add(item);
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseExpression(out item);
            result.Add(item);
        }
    }

    /// <summary>
    /// Accepts choice values 0 through 38 inclusive, 39 values in all. For example, 5 consumes one
    /// token and wraps its text, while -1 or 39 throws before anything is consumed.
    /// </summary>
    public void ParseBuiltinToken(out CyviNix.SyveVio.AstTokenBuiltin result)
    {
        int kind = GetWayNode().Data;
        if (kind < 0 || kind > 38)
            throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        Get();
        result = new CyviNix.SyveVio.AstTokenBuiltin(SQLContext, t.val);
    }

    /// <summary>
    /// Appends one of two keywords and a space to the caller's node. It then hands the rest of the
    /// clause to ParseSortDirection (choice 0) or ParseFrameBounds (choice 1), and all output goes
    /// into node.
    /// </summary>
    public void ParseSetQuantifier(CyviNix.SyveVio.AstNodeWithList node)
    {
        int kind = GetWayNode().Data;
        if (kind == 0)
        {
            Get();
            node.Keyword(ResourceStrings.GetInternedString("", 61494)).Space();
        }
        else if (kind == 1)
        {
            Get();
            node.Keyword(ResourceStrings.GetInternedString("", 59089)).Space();
        }
        else
        {
            throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
        kind = GetWayNode().Data;
        if (kind == 0)
        {
            ParseSortDirection(node);
            return;
        }
        if (kind == 1)
        {
            ParseFrameBounds(node);
            return;
        }
        throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
    }

    public void ParseSortDirection(CyviNix.SyveVio.AstNodeWithList node)
    {
        // Choice 0 has two parts: first either a fixed keyword or the consumed token's own text as
        // a symbol, then one of two keywords with no trailing space. Choice 1 consumes two tokens
        // and writes two fixed keywords. This method never ends with a space, so a caller that
        // continues the list adds one itself.
        int kind = GetWayNode().Data;
        if (kind == 0)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    node.Keyword(ResourceStrings.GetInternedString("", 59701)).Space();
                    break;
                case 1:
                    Get();
                    // The token text itself is emitted here, so its exact spelling is kept in the
                    // output.
                    node.Symbol(t.val).Space();
                    break;
                default:
                    throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
            }
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    node.Keyword(ResourceStrings.GetInternedString("", 61230));
                    return;
                case 1:
                    Get();
                    node.Keyword(ResourceStrings.GetInternedString("", 61025));
                    return;
                default:
                    throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
            }
        }
        if (kind == 1)
        {
            Get();
            Get();
            node.Keyword(ResourceStrings.GetInternedString("", 61126)).Space().Keyword(ResourceStrings.GetInternedString("", 61511));
            return;
        }
        throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
    }

    /// <summary>
    /// Writes two bounds into the caller's node. Each is introduced by one consumed token and a
    /// fixed keyword, then parsed by ParseSortDirection. The explicit Space() between them is the
    /// only separator, since ParseSortDirection ends without one.
    /// </summary>
    public void ParseFrameBounds(CyviNix.SyveVio.AstNodeWithList node)
    {
        Get();
        node.Keyword(ResourceStrings.GetInternedString("", 63414)).Space();
        ParseSortDirection(node);
        node.Space();
        Get();
        node.Keyword(ResourceStrings.GetInternedString("", 62011)).Space();
        ParseSortDirection(node);
    }

    /// <summary>
    /// result starts as null and is set in every handled case; an unhandled choice throws instead.
    /// Choice 0 is an all-columns item from one token. Choice 1 parses an alias, consumes one token
    /// and then parses the expression. Choice 2 reads an object name and consumes one token after
    /// it. Choice 3 is an expression with an optional alias, and choice 4 a local variable
    /// expression.
    /// </summary>
    public void ParseSelectItem3(out CyviNix.SyveVio.SQLSelectItem result)
    {
        CyviNix.SyveVio.SQLAliasExpression alias;
        result = null;
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                result = new CyviNix.SyveVio.SQLSelectItemAllColumns(SQLContext);
                return;
            case 1:
                // In this form the alias comes before the expression, so it is parsed first and
                // attached only after the expression is read.
                alias = new CyviNix.SyveVio.SQLAliasEqualsExpression(SQLContext);
                ParseAliasClause(alias);
                Get();
                result = new CyviNix.SyveVio.SQLSelectItemExpression(SQLContext);
                // Expression is filled in place through the out argument, which C# allows only
                // because Expression is a field and not a property.
                ParseExpression(out ((CyviNix.SyveVio.SQLSelectItemExpression)result).Expression);
                ((CyviNix.SyveVio.SQLSelectItemExpression)result).Alias = alias;
                return;
            case 2:
                result = new CyviNix.SyveVio.SQLSelectItemAllTableColumns(SQLContext);
                ReadObjectName(out ((CyviNix.SyveVio.SQLSelectItemAllTableColumns)result).DatabaseObject);
                Get();
                return;
            case 3:
                result = new CyviNix.SyveVio.SQLSelectItemExpression(SQLContext);
                ParseExpression(out ((CyviNix.SyveVio.SQLSelectItemExpression)result).Expression);
                // No alias object is created unless the next choice is 1.
                if (GetWayNode().Data != 1)
                    return;
                alias = new CyviNix.SyveVio.SQLAliasExpressionAlias(SQLContext);
                // A second choice of 1 consumes one more token and sets AsKeyword to true before
                // the alias itself is parsed.
                if (GetWayNode().Data == 1)
                {
                    Get();
                    ((CyviNix.SyveVio.SQLAliasExpressionAlias)alias).AsKeyword = true;
                }
                ParseAliasClause(alias);
                ((CyviNix.SyveVio.SQLSelectItemExpression)result).Alias = alias;
                return;
            case 4:
                result = new CyviNix.SyveVio.SQLSelectItemExpression(SQLContext);
                ReadLocalVariableExpression(out ((CyviNix.SyveVio.SQLSelectItemExpression)result).Expression);
                return;
            default:
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }
}
}
