/*
 * These are recursive-descent parse routines. Each one consumes tokens with Get, picks a branch
 * from the integer Data of the node that GetWayNode returns, and hands back the tree node it built
 * through its out parameter. Most of them build an SQLExpressionNodeList. Its AstNodeWithList
 * Items holds text pieces (keywords, symbols, builtins, spaces) in output order, mixed with
 * sub-expressions parsed by ParseOrExpressionTerm, ParseExpressionItem and similar routines. Each
 * method expects the parser to already sit at its first token. Every switch throws
 * System.Exception with the same resource message when Data matches no case. SQLContext is passed
 * to every node constructor.
 */
namespace CyviNix.SyveVio
{
internal partial class QueryParser : CyviNix.SyveVio.BaseParser {

    /// <exception cref="System.Exception" />
    public void ParseAggregateOrExpressionList(out CyviNix.SyveVio.SQLExpressionItem result) {
        // Records whether the optional token after the two leading ones was taken; both result
        // shapes below read it.
        bool distinct = false;
        // The two leading tokens are consumed without being recorded; the text the node emits
        // comes from interned strings instead.
        Get ();
        Get ();
        // Data of 1 means the optional token is present, so it is consumed here before the first
        // operand is parsed.
        if (GetWayNode().Data == 1) {
            Get ();
            distinct = true;
        }
        CyviNix.SyveVio.SQLExpressionItem expression;
        ParseOrExpressionTerm(out expression);
        // After the first operand, Data picks the node shape: 0 builds an aggregate with that
        // single operand, 1 builds a text node list that can take more operands and optional
        // clauses. Any other value throws before the final Get.
        switch (GetWayNode().Data) {
            case 0:
                CyviNix.SyveVio.SQLExpressionAggregate aggregate = new CyviNix.SyveVio.SQLExpressionAggregate (SQLContext);
                result = aggregate;
                CyviNix.SyveVio.SQLQualifiedName name = new CyviNix.SyveVio.SQLQualifiedName (SQLContext);
                name.AddName (ResourceStrings.GetInternedString("",62540));
                aggregate.Name = name;
                // Runs only after the name has been attached to the aggregate, so it works on the
                // same name object that the node carries.
                SQLContext.AggregateNormalize (aggregate.Name);
                if (distinct) {
                    aggregate.Prefix = CyviNix.SyveVio.SQLAggregateParamPrefix.Distinct;
                }
                // In this branch the parameter list always holds exactly the one operand parsed
                // above; no further operands are read.
                CyviNix.SyveVio.SQLExpressionList parameters = new CyviNix.SyveVio.SQLExpressionList (SQLContext);
                parameters.Add (expression);
                aggregate.Params = parameters;
                break;
            case 1:
                CyviNix.SyveVio.SQLExpressionNodeList nodeList = new CyviNix.SyveVio.SQLExpressionNodeList (SQLContext);
                result = nodeList;
                CyviNix.SyveVio.AstNodeWithList items = new CyviNix.SyveVio.AstNodeWithList (SQLContext);
                nodeList.Items = items;
                // The list opens with a keyword and a symbol, then the optional keyword and space
                // when the flag is set, then the first operand.
                items.AddKeyword (ResourceStrings.GetInternedString("",62540));
                items.AddSymbol (ResourceStrings.GetInternedString("",57973));
                if (distinct) {
                    items.AddKeyword (ResourceStrings.GetInternedString("",59706));
                    items.AddSpace ();
                }
                items.Add (expression);
                // Each pass consumes the separating token, parses the next operand, and then
                // appends a symbol, spaces and the operand in that order. For three operands the
                // list gets expr, symbol, space, expr, symbol, space, expr.
                while (GetWayNode().Data == 1) {
                    Get ();
                    ParseOrExpressionTerm(out expression);
                    // The separator text is added after the operand is parsed but before the
                    // operand is added, so the text order stays correct even though parsing came
                    // first.
                    items.AddSymbol (ResourceStrings.GetInternedString("",62373), false, 2);
                    items.AddSpace (2);
                    items.Add (expression);
                }
                // No Get here: ParseOrderByClause consumes its own leading tokens. Its two
                // keywords are written into the list only after it returns, just before the clause
                // node.
                if (GetWayNode().Data == 1) {
                    CyviNix.SyveVio.SQLOrderByClause orderBy;
                    ParseOrderByClause(out orderBy);
                    items.Space (2).Keyword (ResourceStrings.GetInternedString("",62512)).Space ().Keyword (ResourceStrings.GetInternedString("",63667)).Space ();
                    items.Add (orderBy);
                }
                // This optional part has a leading token that is consumed here; the string that
                // follows is parsed into a token node and placed after spaces and a keyword.
                if (GetWayNode().Data == 1) {
                    Get ();
                    CyviNix.SyveVio.AstTokenString separator;
                    ParseTokenString(out separator);
                    items.AddSpace (2);
                    items.AddKeyword (ResourceStrings.GetInternedString("",60452), false, 2);
                    items.AddSpace (2);
                    items.Add (separator);
                }
                // The closing symbol is appended however many optional parts were present.
                items.AddSymbol (ResourceStrings.GetInternedString("",62372));
                break;
            default:
                throw new System.Exception (ResourceStrings.GetInternedString("",63448));
        }
        // Consumes the closing token for both node shapes; the default case throws before reaching
        // it.
        Get ();
    }

    /// <exception cref="System.Exception" />
    public void ParseCastExpression2(out CyviNix.SyveVio.SQLExpressionItem result) {
        // Two leading tokens are consumed; the keyword and symbol written next come from interned
        // strings, not from the tokens.
        Get ();
        Get ();
        CyviNix.SyveVio.SQLExpressionItem expression;
        ParseOrExpressionTerm(out expression);
        CyviNix.SyveVio.SQLExpressionNodeList nodeList = new CyviNix.SyveVio.SQLExpressionNodeList (SQLContext);
        result = nodeList;
        CyviNix.SyveVio.AstNodeWithList items = new CyviNix.SyveVio.AstNodeWithList (SQLContext);
        nodeList.Items = items;
        items.AddKeyword (ResourceStrings.GetInternedString("",62014));
        items.AddSymbol (ResourceStrings.GetInternedString("",57973));
        items.Add (expression);
        // Data picks what separates the operand from the type: 0 writes a space and a keyword, 1
        // writes a symbol; both consume one token.
        switch (GetWayNode().Data) {
            case 0:
                Get ();
                items.AddSpace ();
                items.AddKeyword (ResourceStrings.GetInternedString("",59863));
                break;
            case 1:
                Get ();
                items.AddSymbol (ResourceStrings.GetInternedString("",62373));
                break;
            default:
                throw new System.Exception (ResourceStrings.GetInternedString("",63448));
        }
        CyviNix.SyveVio.SQLType type;
        SQLType (out type);
        // Consumes the token after the type; the closing symbol written below stands for it in the
        // text.
        Get ();
        items.AddSpace ();
        items.Add (type);
        items.AddSymbol (ResourceStrings.GetInternedString("",62372));
    }

    /// <exception cref="System.Exception" />
    public void ParseBetweenPredicate(out CyviNix.SyveVio.SQLExpressionItem result) {
        Get ();
        Get ();
        CyviNix.SyveVio.SQLExpressionNodeList nodeList = new CyviNix.SyveVio.SQLExpressionNodeList (SQLContext);
        result = nodeList;
        CyviNix.SyveVio.AstNodeWithList items = new CyviNix.SyveVio.AstNodeWithList (SQLContext);
        nodeList.Items = items;
        // Builtin and opening symbol come first; then one of three keywords is chosen by Data 0, 1
        // or 2.
        items.Builtin (ResourceStrings.GetInternedString("",61634)).Symbol (ResourceStrings.GetInternedString("",57973));
        switch (GetWayNode().Data) {
            case 0:
                Get ();
                items.Keyword (ResourceStrings.GetInternedString("",60876));
                break;
            case 1:
                Get ();
                items.Keyword (ResourceStrings.GetInternedString("",60578));
                break;
            case 2:
                Get ();
                items.Keyword (ResourceStrings.GetInternedString("",57731));
                break;
            default:
                throw new System.Exception (ResourceStrings.GetInternedString("",63448));
        }
        CyviNix.SyveVio.SQLExpressionItem expression;
        // The operand before the middle keyword is optional. With it present the text reads
        // builtin, symbol, keyword, space, expr, space, keyword, space, expr, symbol; without it,
        // the middle keyword follows the first keyword after a single space.
        if (GetWayNode().Data == 1) {
            ParseOrExpressionTerm(out expression);
            items.Space ().Add (expression);
        }
        // Consumes the middle token; it must be there whether or not the optional operand was
        // parsed.
        Get ();
        items.Space ().Keyword (ResourceStrings.GetInternedString("",60356));
        ParseOrExpressionTerm(out expression);
        items.Space ().Add (expression);
        // Consumes the closing token after the second operand.
        Get ();
        items.Symbol (ResourceStrings.GetInternedString("",62372));
    }

    /// <exception cref="System.Exception" />
    public void ParseFunctionCall(out CyviNix.SyveVio.SQLExpressionItem result) {
        // Unlike the node-list routines, this builds a function node whose Params holds only
        // parsed nodes, with no symbol or space pieces.
        CyviNix.SyveVio.SQLExpressionFunction function = new CyviNix.SyveVio.SQLExpressionFunction (SQLContext);
        result = function;
        function.Name = new CyviNix.SyveVio.SQLQualifiedName (SQLContext);
        // Data 0 or 1 picks one of two builtin names for the function.
        switch (GetWayNode().Data) {
            case 0:
                Get ();
                function.Name.AddBuiltin (ResourceStrings.GetInternedString("",61629), false);
                break;
            case 1:
                Get ();
                function.Name.AddBuiltin (ResourceStrings.GetInternedString("",58632), false);
                break;
            default:
                throw new System.Exception (ResourceStrings.GetInternedString("",63448));
        }
        // Consumes the token between the name and the first parameter, which is always a builtin
        // keyword parsed by ParseBuiltinKeyword.
        Get ();
        CyviNix.SyveVio.AstTokenBuiltin keyword;
        ParseBuiltinKeyword(out keyword);
        function.Params = new CyviNix.SyveVio.AstNodeWithList (SQLContext);
        function.Params.Add (keyword);
        // Each extra argument is preceded by a separating token consumed here; a call with no such
        // tokens ends up with just the keyword in Params.
        while (GetWayNode().Data == 1) {
            Get ();
            CyviNix.SyveVio.SQLExpressionItem argument;
            ParseOrExpressionTerm(out argument);
            function.Params.Add (argument);
        }
        // Consumes the closing token.
        Get ();
    }

    /// <exception cref="System.Exception" />
    public void ParseComparisonExpression(out CyviNix.SyveVio.SQLExpressionItem result) {
        // The text is built directly on a constant node: keyword, space, operand, space, then one
        // trailing keyword.
        CyviNix.SyveVio.SQLExpressionConstant constant = new CyviNix.SyveVio.SQLExpressionConstant (SQLContext);
        result = constant;
        Get ();
        constant.AddKeyword (ResourceStrings.GetInternedString("",58985), false, 2);
        constant.AddSpace (2);
        CyviNix.SyveVio.SQLExpressionItem expression;
        ParseOrExpressionTerm(out expression);
        constant.Add (expression);
        constant.AddSpace (2);
        // Data from 0 to 19 selects one of twenty trailing keywords. Each case returns right away,
        // so nothing else is consumed after that keyword; any other value throws.
        switch (GetWayNode().Data) {
            case 0:
                Get ();
                constant.AddKeyword (ResourceStrings.GetInternedString("",61213), false, 2);
                return ;
            case 1:
                Get ();
                constant.AddKeyword (ResourceStrings.GetInternedString("",61507), false, 2);
                return ;
            case 2:
                Get ();
                constant.AddKeyword (ResourceStrings.GetInternedString("",62594), false, 2);
                return ;
            case 3:
                Get ();
                constant.AddKeyword (ResourceStrings.GetInternedString("",59629), false, 2);
                return ;
            case 4:
                Get ();
                constant.AddKeyword (ResourceStrings.GetInternedString("",59786), false, 2);
                return ;
            case 5:
                Get ();
                constant.AddKeyword (ResourceStrings.GetInternedString("",62360), false, 2);
                return ;
            case 6:
                Get ();
                constant.AddKeyword (ResourceStrings.GetInternedString("",60540), false, 2);
                return ;
            case 7:
                Get ();
                constant.AddKeyword (ResourceStrings.GetInternedString("",63515), false, 2);
                return ;
            case 8:
                Get ();
                constant.AddKeyword (ResourceStrings.GetInternedString("",61756), false, 2);
                return ;
            case 9:
                Get ();
                constant.AddKeyword (ResourceStrings.GetInternedString("",59056), false, 2);
                return ;
            case 10:
                Get ();
                constant.AddKeyword (ResourceStrings.GetInternedString("",58199), false, 2);
                return ;
            case 11:
                Get ();
                constant.AddKeyword (ResourceStrings.GetInternedString("",61405), false, 2);
                return ;
            case 12:
                Get ();
                constant.AddKeyword (ResourceStrings.GetInternedString("",60843), false, 2);
                return ;
            case 13:
                Get ();
                constant.AddKeyword (ResourceStrings.GetInternedString("",58125), false, 2);
                return ;
            case 14:
                Get ();
                constant.AddKeyword (ResourceStrings.GetInternedString("",59612), false, 2);
                return ;
            case 15:
                Get ();
                constant.AddKeyword (ResourceStrings.GetInternedString("",60771), false, 2);
                return ;
            case 16:
                Get ();
                constant.AddKeyword (ResourceStrings.GetInternedString("",63002), false, 2);
                return ;
            case 17:
                Get ();
                constant.AddKeyword (ResourceStrings.GetInternedString("",62030), false, 2);
                return ;
            case 18:
                Get ();
                constant.AddKeyword (ResourceStrings.GetInternedString("",63079), false, 2);
                return ;
            case 19:
                Get ();
                constant.AddKeyword (ResourceStrings.GetInternedString("",63539), false, 2);
                return ;
            default:
                throw new System.Exception (ResourceStrings.GetInternedString("",63448));
        }
    }

    /// <exception cref="System.Exception" />
    public void ParseBuiltinStringList(out CyviNix.SyveVio.SQLExpressionItem result) {
        // Shape: symbol, one of three builtins chosen by Data, space, string, closing symbol.
        CyviNix.SyveVio.SQLExpressionNodeList nodeList = new CyviNix.SyveVio.SQLExpressionNodeList (SQLContext);
        result = nodeList;
        CyviNix.SyveVio.AstNodeWithList items = new CyviNix.SyveVio.AstNodeWithList (SQLContext);
        nodeList.Items = items;
        Get ();
        items.Symbol (ResourceStrings.GetInternedString("",62645));
        switch (GetWayNode().Data) {
            case 0:
                Get ();
                items.Builtin (ResourceStrings.GetInternedString("",61627));
                break;
            case 1:
                Get ();
                items.Builtin (ResourceStrings.GetInternedString("",59550));
                break;
            case 2:
                Get ();
                items.Builtin (ResourceStrings.GetInternedString("",61541));
                break;
            default:
                throw new System.Exception (ResourceStrings.GetInternedString("",63448));
        }
        Get ();
        // The Get above consumes the string token, so CurrentToken.val here is that token's text,
        // stored as a string piece.
        items.Space ().String_ (CurrentToken.val);
        // Consumes the closing token, which the closing symbol stands for.
        Get ();
        items.Symbol (ResourceStrings.GetInternedString("",60328));
    }

    /// <exception cref="System.Exception" />
    public void ParseStringAssignment(out CyviNix.SyveVio.SQLExpressionItem result) {
        // Same shape as ParseBuiltinStringList, but with one fixed builtin instead of a choice of
        // three.
        CyviNix.SyveVio.SQLExpressionNodeList nodeList = new CyviNix.SyveVio.SQLExpressionNodeList (SQLContext);
        result = nodeList;
        CyviNix.SyveVio.AstNodeWithList items = new CyviNix.SyveVio.AstNodeWithList (SQLContext);
        nodeList.Items = items;
        Get ();
        items.Symbol (ResourceStrings.GetInternedString("",62645));
        Get ();
        items.Builtin (ResourceStrings.GetInternedString("",60304));
        Get ();
        // The string text is read from CurrentToken just after the Get that consumed it.
        items.Space ().String_ (CurrentToken.val);
        Get ();
        items.Symbol (ResourceStrings.GetInternedString("",60328));
    }

    /// <exception cref="System.Exception" />
    public void ParseIdentifierOrFunctionReference(out CyviNix.SyveVio.SQLExpressionItem result) {
        CyviNix.SyveVio.SQLExpressionNodeList nodeList = new CyviNix.SyveVio.SQLExpressionNodeList (SQLContext);
        result = nodeList;
        CyviNix.SyveVio.AstNodeWithList items = new CyviNix.SyveVio.AstNodeWithList (SQLContext);
        nodeList.Items = items;
        Get ();
        items.Symbol (ResourceStrings.GetInternedString("",62645));
        // An optional token, taken when Data is 1, adds a second symbol before the builtin.
        if (GetWayNode().Data == 1) {
            Get ();
            items.Symbol (ResourceStrings.GetInternedString("",59921));
        }
        // Consumes the builtin's token; its text comes from an interned string and is followed by
        // a space.
        Get ();
        items.Builtin (ResourceStrings.GetInternedString("",57472)).Space ();
        // Data picks the operand kind: 0 parses a general expression item, 1 parses a bare
        // identifier.
        switch (GetWayNode().Data) {
            case 0:
                CyviNix.SyveVio.SQLExpressionItem expression;
                ParseExpressionItem(out expression);
                items.Add (expression);
                break;
            case 1:
                CyviNix.SyveVio.AstTokenIdentifier identifier;
                ParseIdentifier(out identifier);
                items.Add (identifier);
                break;
            default:
                throw new System.Exception (ResourceStrings.GetInternedString("",63448));
        }
        // Consumes the closing token after either operand kind.
        Get ();
        items.Symbol (ResourceStrings.GetInternedString("",60328));
    }

    /// <exception cref="System.Exception" />
    public void ParseUnaryPrefixExpression(out CyviNix.SyveVio.SQLExpressionItem result) {
        CyviNix.SyveVio.SQLExpressionNodeList nodeList = new CyviNix.SyveVio.SQLExpressionNodeList (SQLContext);
        result = nodeList;
        CyviNix.SyveVio.AstNodeWithList items = new CyviNix.SyveVio.AstNodeWithList (SQLContext);
        nodeList.Items = items;
        // A fixed sequence with no choices: symbol, builtin plus space, one expression item,
        // closing symbol, one Get per fixed token.
        Get ();
        items.Symbol (ResourceStrings.GetInternedString("",62645));
        Get ();
        items.Builtin (ResourceStrings.GetInternedString("",60012)).Space ();
        CyviNix.SyveVio.SQLExpressionItem expression;
        ParseExpressionItem(out expression);
        items.Add (expression);
        Get ();
        items.Symbol (ResourceStrings.GetInternedString("",60328));
    }

    /// <exception cref="System.Exception" />
    public void ParseNodeListExpression(out CyviNix.SyveVio.SQLExpressionItem result) {
        CyviNix.SyveVio.SQLExpressionItem expression;
        // Items is attached to the node list before anything is parsed, so the returned node
        // shares the list filled in below.
        CyviNix.SyveVio.AstNodeWithList items = new CyviNix.SyveVio.AstNodeWithList (SQLContext);
        CyviNix.SyveVio.SQLExpressionNodeList nodeList = new CyviNix.SyveVio.SQLExpressionNodeList (SQLContext);
        nodeList.Items = items;
        result = nodeList;
        // Two leading tokens are consumed; they are written as a builtin and a symbol.
        Get ();
        Get ();
        items.Builtin (ResourceStrings.GetInternedString("",61888)).Symbol (ResourceStrings.GetInternedString("",57973));
        ParseOrExpressionTerm(out expression);
        // Node is used here rather than Add to place operands; the two operands are separated by a
        // consumed token written as a keyword.
        items.Node (expression);
        Get ();
        items.Space ().Keyword (ResourceStrings.GetInternedString("",58368));
        ParseOrExpressionTerm(out expression);
        items.Space ().Node (expression);
        // Consumes the closing token after the second operand.
        Get ();
        items.Symbol (ResourceStrings.GetInternedString("",62372));
    }

    /// <exception cref="System.Exception" />
    public void ParseBuiltinKeyword(out CyviNix.SyveVio.AstTokenBuiltin result) {
        // Kind is read before the token is consumed, so the check looks at the upcoming token.
        int kind = GetWayNode().Data;
        // Accepts Data from 0 through 39 inclusive, 40 values in all: 39 passes, while 40 or -1
        // throws before anything is consumed.
        if (kind < 0 || kind > 39) {
            throw new System.Exception (ResourceStrings.GetInternedString("",63448));
        }
        Get ();
        // After Get, CurrentToken.val is the text of the consumed token, which becomes the builtin
        // token's text.
        result = new CyviNix.SyveVio.AstTokenBuiltin (SQLContext, CurrentToken.val);
    }
}
}
