/*
 * Builds expression trees for several operand forms: typed literals, keyword-prefixed operands,
 * parenthesized sub-selects, function calls with optional ordering or window parts, aliased item
 * lists, object names and keyword tokens. Each Parse method moves through tokens with Get(),
 * appends fixed text from ResourceStrings and parsed children to one AstNodeWithList, and usually
 * hands it back wrapped in a SQLExpressionNodeList through its out parameter. Where the grammar
 * has alternatives, the value of GetWayNode().Data picks the branch, and in every switch an
 * unlisted value throws System.Exception with the same resource string. All methods share one
 * token position that nested calls such as ParseExpressionItem and ParseOrderByClause also
 * advance, so the order of Get() calls and appends must stay in step with the token sequence.
 */
namespace CyviNix.SyveVio
{
internal partial class QueryGrammarParser3 : CyviNix.SyveVio.BaseParser {
    /// <summary>
    /// Parses an opening symbol, one of three type keywords, a value token and a closing symbol,
    /// and tags the result with a DbType and type name. Example: when GetWayNode().Data is 1, the
    /// second branch runs, so the node gets that branch's builtin and result.DataType becomes
    /// DbType.Time.
    /// </summary>
    public void ParseDateTimeLiteral(out CyviNix.SyveVio.SQLExpressionItem result) {
        CyviNix.SyveVio.SQLExpressionNodeList list =
            new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
        result = list;
        CyviNix.SyveVio.AstNodeWithList node =
            new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
        // Items is the one node that every later append in this method targets, so result and node
        // describe the same tree from here on.
        list.Items = node;
        Get();
        node.Symbol(ResourceStrings.GetInternedString("", 62645));
        // Data 0, 1 and 2 select DbType.Date, Time and DateTime, each with its own builtin text
        // and type name.
        switch (GetWayNode().Data) {
        case 0:
            {
                Get();
                node.Builtin(ResourceStrings.GetInternedString("", 61627));
                result.DataType = System.Data.DbType.Date;
                result.DataTypeName = ResourceStrings.GetInternedString("", 62798);
            }
            break;
        case 1:
            {
                Get();
                node.Builtin(ResourceStrings.GetInternedString("", 59550));
                result.DataType = System.Data.DbType.Time;
                result.DataTypeName = ResourceStrings.GetInternedString("", 59705);
            }
            break;
        case 2:
            {
                Get();
                node.Builtin(ResourceStrings.GetInternedString("", 61541));
                result.DataType = System.Data.DbType.DateTime;
                result.DataTypeName = ResourceStrings.GetInternedString("", 59636);
            }
            break;
        default:
            {
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
            }
        }
        // The value is copied verbatim from this.t.val right after Get() and preceded by a space;
        // it is neither checked nor converted here.
        Get();
        node.Space().String_(this.t.val);
        Get();
        node.Symbol(ResourceStrings.GetInternedString("", 60328));
    }
    
    /// <summary>
    /// Has the same shape as ParseDateTimeLiteral but no alternatives: the builtin is fixed and the
    /// result is always typed DbType.Binary, with the value taken verbatim from this.t.val.
    /// </summary>
    public void ParseBinaryLiteral(out CyviNix.SyveVio.SQLExpressionItem result) {
        CyviNix.SyveVio.SQLExpressionNodeList list =
            new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
        result = list;
        CyviNix.SyveVio.AstNodeWithList node =
            new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
        list.Items = node;
        Get();
        node.Symbol(ResourceStrings.GetInternedString("", 62645));
        Get();
        node.Builtin(ResourceStrings.GetInternedString("", 60304));
        result.DataType = System.Data.DbType.Binary;
        result.DataTypeName = ResourceStrings.GetInternedString("", 57593);
        Get();
        node.Space().String_(this.t.val);
        Get();
        node.Symbol(ResourceStrings.GetInternedString("", 60328));
    }
    
    /// <summary>
    /// Reads the opener, an optional symbol, a fixed builtin followed by a space, then either a
    /// function or aggregate (Data 0) or an identifier (Data 1), and finally the closer. Unlike the
    /// literal parsers, it sets no DataType on the result.
    /// </summary>
    public void ParseUnaryKeywordOperand(out CyviNix.SyveVio.SQLExpressionItem result) {
        CyviNix.SyveVio.SQLExpressionNodeList list =
            new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
        result = list;
        CyviNix.SyveVio.AstNodeWithList node =
            new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
        list.Items = node;
        Get();
        node.Symbol(ResourceStrings.GetInternedString("", 62645));
        // Only Data == 1 takes the optional symbol; any other value skips it without error,
        // whereas the switch below throws on unlisted values.
        if (GetWayNode().Data == 1) {
            Get();
            node.Symbol(ResourceStrings.GetInternedString("", 59921));
        }
        Get();
        node.Builtin(ResourceStrings.GetInternedString("", 57472)).Space();
        switch (GetWayNode().Data) {
        case 0:
            {
                CyviNix.SyveVio.SQLExpressionItem function;
                ParseFunctionOrAggregate(out function);
                node.Add(function);
            }
            break;
        case 1:
            {
                CyviNix.SyveVio.AstTokenIdentifier identifier;
                ParseIdentifier(out identifier);
                node.Add(identifier);
            }
            break;
        default:
            {
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
            }
        }
        Get();
        node.Symbol(ResourceStrings.GetInternedString("", 60328));
    }
    
    /// <summary>
    /// Follows a fixed sequence with no branching: opener, builtin and space, a child from
    /// ParseFunctionOrAggregate, then the closer.
    /// </summary>
    public void ParseKeywordOperand(out CyviNix.SyveVio.SQLExpressionItem result) {
        CyviNix.SyveVio.SQLExpressionNodeList list =
            new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
        result = list;
        CyviNix.SyveVio.AstNodeWithList node =
            new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
        list.Items = node;
        Get();
        node.Symbol(ResourceStrings.GetInternedString("", 62645));
        Get();
        node.Builtin(ResourceStrings.GetInternedString("", 60012)).Space();
        CyviNix.SyveVio.SQLExpressionItem function;
        ParseFunctionOrAggregate(out function);
        node.Add(function);
        Get();
        node.Symbol(ResourceStrings.GetInternedString("", 60328));
    }
    
    /// <summary>
    /// The result is typed Int32 before any token is read. The node receives a builtin, an opening
    /// symbol, a keyword token chosen by ParseKeywordToken, a fixed keyword with spaces on both
    /// sides, an expression and a closing symbol, in that order.
    /// </summary>
    public void ParseTypedDeclaration(out CyviNix.SyveVio.SQLExpressionItem result) {
        CyviNix.SyveVio.AstNodeWithList node =
            new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
        CyviNix.SyveVio.SQLExpressionNodeList list =
            new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
        result = list;
        result.DataType = System.Data.DbType.Int32;
        result.DataTypeName = ResourceStrings.GetInternedString("", 61125);
        list.Items = node;
        Get();
        node.AddBuiltin(ResourceStrings.GetInternedString("", 61957));
        Get();
        node.AddSymbol(ResourceStrings.GetInternedString("", 57973));
        CyviNix.SyveVio.AstTokenKeyword keyword;
        ParseKeywordToken(out keyword);
        node.Add(keyword);
        node.AddSpace();
        Get();
        node.AddKeyword(ResourceStrings.GetInternedString("", 60356));
        node.AddSpace();
        CyviNix.SyveVio.SQLExpressionItem expression;
        ParseExpressionItem(out expression);
        node.Add(expression);
        Get();
        node.AddSymbol(ResourceStrings.GetInternedString("", 62372));
    }
    
    /// <summary>
    /// Wraps a sub-select as keyword, opening symbol, the SQLSubSelectStatement from
    /// ParseSubSelectStatement, and closing symbol; no DataType is set here.
    /// </summary>
    public void ParseSubQueryOperand(out CyviNix.SyveVio.SQLExpressionItem result) {
        CyviNix.SyveVio.SQLExpressionNodeList list =
            new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
        result = list;
        CyviNix.SyveVio.AstNodeWithList node =
            new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
        list.Items = node;
        Get();
        node.AddKeyword(ResourceStrings.GetInternedString("", 63027));
        Get();
        node.AddSymbol(ResourceStrings.GetInternedString("", 57973));
        CyviNix.SyveVio.SQLSubSelectStatement subSelect;
        ParseSubSelectStatement(out subSelect);
        node.Add(subSelect);
        Get();
        node.AddSymbol(ResourceStrings.GetInternedString("", 62372));
    }
    
    /// <summary>
    /// The result is typed String. An expression in parentheses may be followed by an ordering
    /// clause, which is taken only when Data is 1.
    /// </summary>
    public void ParseOrderedOperand(out CyviNix.SyveVio.SQLExpressionItem result) {
        CyviNix.SyveVio.AstNodeWithList node =
            new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
        CyviNix.SyveVio.SQLExpressionNodeList list =
            new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
        result = list;
        result.DataType = System.Data.DbType.String;
        result.DataTypeName = ResourceStrings.GetInternedString("", 63000);
        list.Items = node;
        // Two tokens are consumed back to back, and a single chained call then appends the builtin
        // and the opening symbol for both.
        Get();
        Get();
        node.Builtin(ResourceStrings.GetInternedString("", 60695)).Symbol(ResourceStrings.GetInternedString("", 57973));
        CyviNix.SyveVio.SQLExpressionItem expression;
        ParseExpressionItem(out expression);
        node.Add(expression);
        if (GetWayNode().Data == 1) {
            CyviNix.SyveVio.SQLOrderByClause orderBy;
            ParseOrderByClause(out orderBy);
            // No Get() is called for the two keywords written before the clause; they are appended
            // as fixed text after ParseOrderByClause returns, followed by the parsed clause.
            node.Space().Keyword(ResourceStrings.GetInternedString("", 62512)).Space().Keyword(ResourceStrings.GetInternedString("", 63667)).Space().Add(orderBy);
        }
        Get();
        node.Symbol(ResourceStrings.GetInternedString("", 62372));
    }
    
    /// <summary>
    /// The result is typed String. After the builtin and opener come one expression, an optional
    /// second expression after a separator, and an optional section of fixed keywords. A fixed
    /// closing block follows, made of the closer, two keywords and an opener, and then an ordering
    /// clause and a final closer.
    /// </summary>
    public void ParseOverClauseOperand(out CyviNix.SyveVio.SQLExpressionItem result) {
        CyviNix.SyveVio.AstNodeWithList node =
            new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
        CyviNix.SyveVio.SQLExpressionNodeList list =
            new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
        result = list;
        result.DataType = System.Data.DbType.String;
        result.DataTypeName = ResourceStrings.GetInternedString("", 63000);
        list.Items = node;
        Get();
        Get();
        node.Builtin(ResourceStrings.GetInternedString("", 61806)).Symbol(ResourceStrings.GetInternedString("", 57973));
        CyviNix.SyveVio.SQLExpressionItem expression;
        ParseExpressionItem(out expression);
        node.Add(expression);
        if (GetWayNode().Data == 1) {
            Get();
            // The expression variable is reused here; the first value was already added to node
            // before it is overwritten.
            ParseExpressionItem(out expression);
            // Although the second expression has already been parsed, the separator and space are
            // appended before it, so the output reads separator, space, expression.
            node.Symbol(ResourceStrings.GetInternedString("", 62373)).Space().Add(expression);
        }
        // When Data is 1, two keywords are consumed and written, and a further choice then
        // follows: Data 0 writes one keyword, and Data 1 writes another, optionally followed by an
        // expression and a keyword pair.
        if (GetWayNode().Data == 1) {
            Get();
            node.Space().Keyword(ResourceStrings.GetInternedString("", 59224));
            Get();
            node.Space().Keyword(ResourceStrings.GetInternedString("", 62484));
            switch (GetWayNode().Data) {
            case 0:
                {
                    Get();
                    node.Space().Keyword(ResourceStrings.GetInternedString("", 61527));
                }
                break;
            case 1:
                {
                    Get();
                    node.Space().Keyword(ResourceStrings.GetInternedString("", 62973));
                    if (GetWayNode().Data == 1) {
                        ParseExpressionItem(out expression);
                        node.Space().Add(expression);
                    }
                    if (GetWayNode().Data == 1) {
                        // Data 0 or 1 selects one of two keywords, and a final fixed keyword
                        // always follows either of them; other values throw.
                        switch (GetWayNode().Data) {
                        case 0:
                            {
                                Get();
                                node.Space().Keyword(ResourceStrings.GetInternedString("", 59122));
                            }
                            break;
                        case 1:
                            {
                                Get();
                                node.Space().Keyword(ResourceStrings.GetInternedString("", 60598));
                            }
                            break;
                        default:
                            {
                                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                            }
                        }
                        Get();
                        node.Space().Keyword(ResourceStrings.GetInternedString("", 59601));
                    }
                }
                break;
            default:
                {
                    throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
                }
            }
        }
        // Four tokens are consumed with no appends in between. The four pieces appended next are
        // fixed resource text, not this.t.val, so the output does not depend on how those tokens
        // were spelled.
        Get();
        Get();
        Get();
        Get();
        node.Symbol(ResourceStrings.GetInternedString("", 62372)).Space().Keyword(ResourceStrings.GetInternedString("", 62655)).Space().Keyword(ResourceStrings.GetInternedString("", 57533)).Space().Symbol(ResourceStrings.GetInternedString("", 57973));
        CyviNix.SyveVio.SQLOrderByClause orderBy;
        ParseOrderByClause(out orderBy);
        // These two keywords have no Get() of their own, and no space is written before the first
        // one because the opener was the last piece appended.
        node.Keyword(ResourceStrings.GetInternedString("", 62512)).Space().Keyword(ResourceStrings.GetInternedString("", 63667)).Space().Add(orderBy);
        Get();
        node.Symbol(ResourceStrings.GetInternedString("", 62372));
    }
    
    /// <summary>
    /// The result is typed String. One of three builtin function names is chosen by Data 0 to 2,
    /// followed by an opener, one expression and an optional second one, then the same fixed
    /// closing block and ordering clause as ParseOverClauseOperand.
    /// </summary>
    public void ParseOrderedFunctionCall(out CyviNix.SyveVio.SQLExpressionItem result) {
        CyviNix.SyveVio.AstNodeWithList node =
            new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
        CyviNix.SyveVio.SQLExpressionNodeList list =
            new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
        result = list;
        result.DataType = System.Data.DbType.String;
        result.DataTypeName = ResourceStrings.GetInternedString("", 63000);
        list.Items = node;
        switch (GetWayNode().Data) {
        case 0:
            {
                Get();
                node.Builtin(ResourceStrings.GetInternedString("", 60019));
            }
            break;
        case 1:
            {
                Get();
                node.Builtin(ResourceStrings.GetInternedString("", 62032));
            }
            break;
        case 2:
            {
                Get();
                node.Builtin(ResourceStrings.GetInternedString("", 59657));
            }
            break;
        default:
            {
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
            }
        }
        Get();
        node.Symbol(ResourceStrings.GetInternedString("", 57973));
        CyviNix.SyveVio.SQLExpressionItem expression;
        ParseExpressionItem(out expression);
        node.Add(expression);
        if (GetWayNode().Data == 1) {
            Get();
            ParseExpressionItem(out expression);
            node.Symbol(ResourceStrings.GetInternedString("", 62373)).Space().Add(expression);
        }
        Get();
        Get();
        Get();
        Get();
        node.Symbol(ResourceStrings.GetInternedString("", 62372)).Space().Keyword(ResourceStrings.GetInternedString("", 62655)).Space().Keyword(ResourceStrings.GetInternedString("", 57533)).Space().Symbol(ResourceStrings.GetInternedString("", 57973));
        CyviNix.SyveVio.SQLOrderByClause orderBy;
        ParseOrderByClause(out orderBy);
        node.Keyword(ResourceStrings.GetInternedString("", 62512)).Space().Keyword(ResourceStrings.GetInternedString("", 63667)).Space().Add(orderBy);
        Get();
        node.Symbol(ResourceStrings.GetInternedString("", 62372));
    }
    
    /// <summary>
    /// Builds a list that starts with an object name from ParseObjectName and an opener. The first
    /// expression is followed by a clause that ParseAsClause writes into this same node, then zero
    /// or more further expressions each preceded by a separator, then the closer. No DataType is
    /// set on the result.
    /// </summary>
    public void ParseAliasedItemList(out CyviNix.SyveVio.SQLExpressionItem result) {
        CyviNix.SyveVio.AstNodeWithList node =
            new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
        CyviNix.SyveVio.SQLExpressionNodeList list =
            new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
        list.Items = node;
        result = list;
        CyviNix.SyveVio.SQLQualifiedName name;
        ParseObjectName(out name);
        node.Node(name);
        Get();
        node.Symbol(ResourceStrings.GetInternedString("", 57973));
        CyviNix.SyveVio.SQLExpressionItem expression;
        ParseExpressionItem(out expression);
        node.Node(expression).Space();
        ParseAsClause(node);
        // The loop runs once per extra item. Example: if Data reads 1, then 1, then something
        // else, two separated expressions are added before the closer; if the first read is not 1,
        // no extra item is added.
        while (GetWayNode().Data == 1) {
            Get();
            node.Symbol(ResourceStrings.GetInternedString("", 62373)).Space();
            ParseExpressionItem(out expression);
            node.Node(expression);
        }
        Get();
        node.Symbol(ResourceStrings.GetInternedString("", 62372));
    }
    
    /// <summary>
    /// Appends into the caller's node instead of building its own, so it has no result. It writes a
    /// keyword and an expression, then consumes three tokens together and writes three fixed
    /// keywords in their place.
    /// </summary>
    public void ParseAsClause(CyviNix.SyveVio.AstNodeWithList node) {
        Get();
        node.Keyword(ResourceStrings.GetInternedString("", 61723)).Space();
        CyviNix.SyveVio.SQLExpressionItem expression;
        ParseExpressionItem(out expression);
        node.Node(expression).Space();
        Get();
        Get();
        Get();
        node.Keyword(ResourceStrings.GetInternedString("", 59224)).Space().Keyword(ResourceStrings.GetInternedString("", 63590)).Space().Keyword(ResourceStrings.GetInternedString("", 61527));
    }
    
    /// <summary>
    /// Builds a fresh SQLQualifiedName from nine alternatives. Data 0 to 8 each consume one token
    /// and record one fixed builtin name, so for example Data 4 stores the fifth name in the list.
    /// </summary>
    public void ParseObjectName(out CyviNix.SyveVio.SQLQualifiedName result) {
        result = new CyviNix.SyveVio.SQLQualifiedName(this.SQLContext);
        switch (GetWayNode().Data) {
        case 0:
            {
                Get();
                result.Builtin(ResourceStrings.GetInternedString("", 61992));
            }
            break;
        case 1:
            {
                Get();
                result.Builtin(ResourceStrings.GetInternedString("", 62723));
            }
            break;
        case 2:
            {
                Get();
                result.Builtin(ResourceStrings.GetInternedString("", 59079));
            }
            break;
        case 3:
            {
                Get();
                result.Builtin(ResourceStrings.GetInternedString("", 62020));
            }
            break;
        case 4:
            {
                Get();
                result.Builtin(ResourceStrings.GetInternedString("", 57587));
            }
            break;
        case 5:
            {
                Get();
                result.Builtin(ResourceStrings.GetInternedString("", 63612));
            }
            break;
        case 6:
            {
                Get();
                result.Builtin(ResourceStrings.GetInternedString("", 63569));
            }
            break;
        case 7:
            {
                Get();
                result.Builtin(ResourceStrings.GetInternedString("", 62754));
            }
            break;
        case 8:
            {
                Get();
                result.Builtin(ResourceStrings.GetInternedString("", 59408));
            }
            break;
        default:
            {
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
            }
        }
    }
    
    /// <summary>
    /// Dispatches on Data, with 0 going to ParseSimpleKeyword and 1 to ParseCompoundKeyword. The
    /// default branch throws, which also meets C#'s rule that an out parameter is assigned on every
    /// path that returns.
    /// </summary>
    public void ParseKeywordToken(out CyviNix.SyveVio.AstTokenKeyword result) {
        switch (GetWayNode().Data) {
        case 0:
            {
                ParseSimpleKeyword(out result);
            }
            break;
        case 1:
            {
                ParseCompoundKeyword(out result);
            }
            break;
        default:
            {
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
            }
        }
    }
    
    /// <summary>
    /// Data 0 delegates to ParseDateTimeFieldKeyword. Data 1 consumes one token and builds the
    /// keyword from fixed resource text, so the token's own text is not used.
    /// </summary>
    public void ParseSimpleKeyword(out CyviNix.SyveVio.AstTokenKeyword result) {
        switch (GetWayNode().Data) {
        case 0:
            {
                ParseDateTimeFieldKeyword(out result);
            }
            break;
        case 1:
            {
                Get();
                result = new CyviNix.SyveVio.AstTokenKeyword(this.SQLContext, ResourceStrings.GetInternedString("", 61507));
            }
            break;
        default:
            {
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
            }
        }
    }
    
    /// <summary>
    /// Each of the two alternatives consumes one token and returns a new AstTokenKeyword built from
    /// its own fixed resource string.
    /// </summary>
    public void ParseCompoundKeyword(out CyviNix.SyveVio.AstTokenKeyword result) {
        switch (GetWayNode().Data) {
        case 0:
            {
                Get();
                result = new CyviNix.SyveVio.AstTokenKeyword(this.SQLContext, ResourceStrings.GetInternedString("", 59484));
            }
            break;
        case 1:
            {
                Get();
                result = new CyviNix.SyveVio.AstTokenKeyword(this.SQLContext, ResourceStrings.GetInternedString("", 62912));
            }
            break;
        default:
            {
                throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
            }
        }
    }
}
}
