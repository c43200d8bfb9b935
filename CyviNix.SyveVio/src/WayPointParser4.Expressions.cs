/*
 * Parses SQL expressions by recursive descent, building syntax-tree nodes bound to SQLContext and
 * returning each through an out parameter. Precedence comes from the call chain: ParseOrExpression
 * calls ParseAndExpression, which calls ParseUnaryExpression, then ParsePredicate,
 * ParseColumnOrMethodCall and finally ParseOperand, so lower-level constructs bind tighter. Each
 * method reads GetWayNode().Data to pick a branch and calls Get to consume tokens. Several
 * builders place nodes inside AstNodeWithList containers and add keywords, symbols and spaces
 * around them. ParseOperand recurses back into ParseExpression for bracketed, CASE, CAST and
 * CONVERT contents.
 */
using System;

using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser4 : BaseParser
{
    /// <summary>
    /// Builds a left-associative chain of binary nodes. For three operands joined by two operators,
    /// the result is Binary(Binary(x, op, y), op, z), because each pass wraps the whole tree built
    /// so far as the left side.
    /// </summary>
    public void ParseOrExpression(out CyviNix.SyveVio.SQLExpressionItem a)
    {
        this.ParseAndExpression(out a);
        while (this.GetWayNode().Data == 1)
        {
            switch(GetWayNode().Data) {
                case 0:
                    this.Get();
                    break;
                case 1:
                    this.Get();
                    break;
                case 2:
                    this.Get();
                    break;
                default:
                    throw new System.Exception("");
            }
            // The operator node takes its text from t.val after one token has been consumed in the
            // switch above.
            SQLOperator sqlOperator = new SQLOperator(this.SQLContext, this.t.val);
            a = new SQLExpressionOperatorBinary(this.SQLContext, a, sqlOperator);
            // The right side is parsed straight into the new node's RExpression field, so the node
            // must exist before this call.
            this.ParseAndExpression(out ((SQLExpressionOperatorBinary)(a)).RExpression);
        }
    }

    /// <summary>
    /// Works like ParseOrExpression one precedence level down. Its operands come from
    /// ParseUnaryExpression, so the chain is built from unary-level results.
    /// </summary>
    public void ParseAndExpression(out CyviNix.SyveVio.SQLExpressionItem a)
    {
        this.ParseUnaryExpression(out a);
        while (this.GetWayNode().Data == 1)
        {
            switch(GetWayNode().Data) {
                case 0:
                    this.Get();
                    break;
                case 1:
                    this.Get();
                    break;
                case 2:
                    this.Get();
                    break;
                default:
                    throw new System.Exception("");
            }
            SQLOperator sqlOperator = new SQLOperator(this.SQLContext, this.t.val);
            a = new SQLExpressionOperatorBinary(this.SQLContext, a, sqlOperator);
            this.ParseUnaryExpression(out ((SQLExpressionOperatorBinary)(a)).RExpression);
        }
    }

    /// <summary>
    /// Branch 0 consumes a prefix operator and recurses, so two stacked prefixes give
    /// Prefix(Prefix(operand)). Branch 1 falls through to the predicate level.
    /// </summary>
    public void ParseUnaryExpression(out CyviNix.SyveVio.SQLExpressionItem a)
    {
        switch(GetWayNode().Data) {
            case 0:
                switch(GetWayNode().Data) {
                    case 0:
                        this.Get();
                        break;
                    case 1:
                        this.Get();
                        break;
                    case 2:
                        this.Get();
                        break;
                    default:
                        throw new System.Exception("");
                }

                a = new SQLExpressionOperatorPrefix(this.SQLContext, t.val);
                // The operand of a prefix node is stored in LExpression. The recursion allows any
                // number of prefixes before the predicate.
                this.ParseUnaryExpression(out ((SQLExpressionOperatorPrefix)(a)).LExpression);
                break;
            case 1:
                this.ParsePredicate(out a);
                break;
            default:
                throw new System.Exception("");
        }
    }

    /// <summary>
    /// Each pass wraps the current result as the first item of a node list. The list then gets the
    /// spaced keywords NOT, BETWEEN and AND, then the operand parsed after three consumed tokens.
    /// Repeated passes nest the earlier list inside the new one.
    /// </summary>
    public void ParsePredicate(out CyviNix.SyveVio.SQLExpressionItem a)
    {
        this.ParseColumnOrMethodCall(out a);
        while (this.GetWayNode().Data == 1)
        {
            this.Get();
            this.Get();
            CyviNix.SyveVio.SQLExpressionNodeList b = new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
            CyviNix.SyveVio.AstNodeWithList c = new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
            b.Items = c;
            c.Add(a);
            this.Get();
            this.ParseOperand(out CyviNix.SyveVio.SQLExpressionItem d);
            c.Space().Keyword("NOT").Space().Keyword("BETWEEN").Space().Keyword("AND").Space().Add(d);
            a = b;
        }
    }

    /// <summary>
    /// Branch 0 parses an operand and then any number of chained calls. Branch 1 parses a column
    /// reference with an optional collation.
    /// </summary>
    public void ParseColumnOrMethodCall(out CyviNix.SyveVio.SQLExpressionItem a)
    {
        switch(GetWayNode().Data) {
            case 0:
                this.ParseOperand(out a);
                while (this.GetWayNode().Data == 1)
                {
                    this.Get();
                    this.ParseFunctionCall(out CyviNix.SyveVio.SQLExpressionItem b);
                    // Each chained call wraps the previous result. For two calls f then g, the
                    // result is MethodCall(MethodCall(operand, f), g), with the first call
                    // innermost.
                    a = new SQLExpressionMethodCall(this.SQLContext, a);
                    ((SQLExpressionMethodCall)(a)).MethodCall = b;
                }
                break;
            case 1:
                a = new SQLExpressionColumn(this.SQLContext);
                this.ParseObjectColumn(out ((SQLExpressionColumn)(a)).Column);
                if (GetWayNode().Data == 1)
                {
                    // The cast requires the column's Extender to be an
                    // MSSQLExpressionItemExtender; with any other type, the cast throws
                    // InvalidCastException.
                    this.ParseCollate(out ((MSSQLExpressionItemExtender)(a.Extender)).Collate);
                }
                break;
            default:
                throw new System.Exception("");
        }
    }

    /// <summary>
    /// Dispatches on GetWayNode().Data to one of seventeen operand forms. After the form is parsed,
    /// an optional collation is attached to whatever node resulted.
    /// </summary>
    public void ParseOperand(out CyviNix.SyveVio.SQLExpressionItem a)
    {
        switch(this.GetWayNode().Data) {
            case 0:
                this.Get();
                switch(GetWayNode().Data) {
                    case 0:
                        this.ParseExpression(out a);
                        a = new SQLExpressionBrackets(this.SQLContext, a);
                        break;
                    case 1:
                        a = new SQLExpressionSelect(this.SQLContext);
                        this.ParseSubSelectStatement(out ((SQLExpressionSelect)(a)).SubQuery);
                        break;
                    default:
                        throw new System.Exception("");
                }
                this.Get();
                break;
            case 1:
                this.ParsePrimary(out a);
                break;
            case 2:
                this.ParseAggregate(out a);
                if (this.GetWayNode().Data == 1) {
                    // When an analytic clause follows the aggregate, the aggregate becomes the
                    // first item of an SQLExpressionAnalytic list, followed by a space.
                    // ParseAnalyticClause then appends into that same list.
                    CyviNix.SyveVio.SQLExpressionAnalytic expressionList = new CyviNix.SyveVio.SQLExpressionAnalytic(this.SQLContext);
                    CyviNix.SyveVio.AstNodeWithList astNodeWithList = new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
                    expressionList.Items = astNodeWithList;
                    astNodeWithList.Add(a);
                    astNodeWithList.Space();
                    a = expressionList;

                    this.ParseAnalyticClause(astNodeWithList);
                }
                break;
            case 3:
                this.ParseCaseFunction(out a);
                break;
            case 4:
                this.ParseCast(out a);
                break;
            case 5:
                this.ParseConvert(out a);
                break;
            case 6:
                this.ParseFunctionExpression(out a);
                break;
            case 7:
                this.ParseBuiltinFunction(out a);
                break;
            case 8:
                this.ParseCastExpression(out a);
                break;
            case 9:
                this.ParseLikeOperand(out a);
                break;
            case 10:
                this.ParseEscapedPredicate(out a);
                break;
            case 11:
                this.ParseKeywordPredicate(out a);
                break;
            case 12:
                this.ParseUnaryKeywordPredicate(out a);
                break;
            case 13:
                this.Get();
                a = new SQLExpressionParameter(this.SQLContext);
                ((SQLExpressionParameter)(a)).Symbol = new CyviNix.SyveVio.AstTokenSymbol(this.SQLContext, "@");
                // The name drops the first character of t.val. For "@id" the name is "id". A
                // one-character value gives an empty name, and an empty value leaves Name unset.
                if (this.t.val.Length > 0)
                {
                    ((SQLExpressionParameter)(a)).Name = new CyviNix.SyveVio.AstToken(this.SQLContext, this.t.val.Substring(1, this.t.val.Length - 1));
                }
                break;
            case 14:
                this.Get();
                a = new SQLExpressionParameter(this.SQLContext);
                ((SQLExpressionParameter)(a)).Symbol = new CyviNix.SyveVio.AstTokenSymbol(this.SQLContext, ":");
                if (this.t.val.Length > 0)
                {
                    ((SQLExpressionParameter)(a)).Name = new CyviNix.SyveVio.AstToken(this.SQLContext, this.t.val.Substring(1, this.t.val.Length - 1));
                }
                break;
            case 15:
                this.Get();
                a = new SQLExpressionParameter(this.SQLContext);
                ((SQLExpressionParameter)(a)).Symbol = new CyviNix.SyveVio.AstTokenSymbol(this.SQLContext, ":");
                if (this.t.val.Length > 0)
                {
                    ((SQLExpressionParameter)(a)).Name = new CyviNix.SyveVio.AstToken(this.SQLContext, this.t.val.Substring(1, this.t.val.Length - 1));
                }
                break;
            case 16:
                // Builds a node list of the parsed type, a single-space symbol and the expression
                // parsed after one consumed token.
                this.SQLType(out CyviNix.SyveVio.SQLType c);
                this.Get();
                this.ParseExpression(out CyviNix.SyveVio.SQLExpressionItem d);
                CyviNix.SyveVio.SQLExpressionNodeList expressionList2 = new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
                CyviNix.SyveVio.AstNodeWithList astNodeWithList2 = new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
                expressionList2.Items = astNodeWithList2;
                astNodeWithList2.Node(c).Symbol(" ").Node(d);
                a = expressionList2;
                break;
            default:
                throw new System.Exception("");
        }
        // The collation applies to every operand form. Each form must leave an
        // MSSQLExpressionItemExtender in Extender, or the cast throws.
        if (this.GetWayNode().Data == 1)
        {
            this.ParseCollate(out ((MSSQLExpressionItemExtender)(a.Extender)).Collate);
        }
    }

    /// <summary>
    /// The function name comes either from ParseQualifiedName2 or from a single identifier wrapped
    /// as a one-part qualified name. Arguments sit between two consumed tokens.
    /// </summary>
    public void ParseFunctionCall(out CyviNix.SyveVio.SQLExpressionItem a)
    {
        CyviNix.SyveVio.SQLQualifiedName b;
        switch(GetWayNode().Data) {
            case 0:
                this.ParseQualifiedName2(out b);
                break;
            case 1:
                this.ParseIdentifier(out CyviNix.SyveVio.AstTokenIdentifier c);
                b = new SQLQualifiedName(this.SQLContext);
                b.Add(c);
                break;
            default:
                throw new System.Exception("");
        }
        this.Get();
        // Params can be null here, because ParseArgumentList returns null when no argument is
        // present.
        this.ParseArgumentList(out CyviNix.SyveVio.SQLExpressionList d);
        a = new SQLExpressionFunction(this.SQLContext);
        ((SQLExpressionFunction)(a)).Name = b;
        ((SQLExpressionFunction)(a)).Params = d;
        this.Get();
    }

    public void ParseCollate(out CyviNix.SyveVio.MSSQLCollate a)
    {
        // Consumes one token before the identifier that becomes the collation name.
        a = new MSSQLCollate(SQLContext);

        Get();
        this.ParseIdentifier(out a.Collation);
    }

    /// <summary>
    /// Each of the six branches consumes one token and adds a fixed name read from ResourceStrings.
    /// Branches 0 and 1 add it as a keyword, branches 2 to 5 as a builtin.
    /// </summary>
    public void ParseQualifiedName2(out CyviNix.SyveVio.SQLQualifiedName a)
    {
        a = new SQLQualifiedName(SQLContext);

        switch(this.GetWayNode().Data) {
            case 0:
                this.Get();
                a.AddKeyword(ResourceStrings.GetInternedString("", 59099), false, 2);
                break;
            case 1:
                this.Get();
                a.AddKeyword(ResourceStrings.GetInternedString("", 59706), false, 2);
                break;
            case 2:
                this.Get();
                a.AddBuiltin(ResourceStrings.GetInternedString("", 60194));
                break;
            case 3:
                this.Get();
                a.AddBuiltin(ResourceStrings.GetInternedString("", 60503));
                break;
            case 4:
                this.Get();
                a.AddBuiltin(ResourceStrings.GetInternedString("", 57735));
                break;
            case 5:
                this.Get();
                a.AddBuiltin(ResourceStrings.GetInternedString("", 58549));
                break;
            default:
                throw new System.Exception("");
        }
    }

    public void ParseArgumentList(out CyviNix.SyveVio.SQLExpressionList a)
    {
        // The result stays null when no first expression is present, not an empty list. After a
        // first expression, each loop pass consumes a separator token and adds one more, so two
        // expressions give a two-item list.
        CyviNix.SyveVio.SQLExpressionList b = null;
        a = b;
        if (this.GetWayNode().Data == 1)
        {
            a = new CyviNix.SyveVio.SQLExpressionList(SQLContext);
            this.ParseExpression(out CyviNix.SyveVio.SQLExpressionItem c);
            a.Add(c);
            while (this.GetWayNode().Data == 1)
            {
                this.Get();
                this.ParseExpression(out CyviNix.SyveVio.SQLExpressionItem d);
                a.Add(d);
            }
        }
    }

    /// <summary>
    /// The prefix starts as All. Branch 0 after the name builds an aggregate with only its Name
    /// set. Branch 1 reads an optional prefix and an argument list.
    /// </summary>
    public void ParseAggregate(out CyviNix.SyveVio.SQLExpressionItem a)
    {
        CyviNix.SyveVio.SQLAggregateParamPrefix b = SQLAggregateParamPrefix.All;

        CyviNix.SyveVio.SQLQualifiedName qualifiedName;
        switch(this.GetWayNode().Data) {
            case 0:
                this.ParseQualifiedName2(out qualifiedName);
                break;
            case 1:
                this.ParseQualifiedName(out qualifiedName);
                break;
            default:
                throw new System.Exception("");
        }
        Get();

        switch(this.GetWayNode().Data) {
            case 0:
                this.Get();
                a = new SQLExpressionAggregate(SQLContext);
                ((SQLExpressionAggregate)(a)).Name = qualifiedName;
                break;
            case 1:
                if (this.GetWayNode().Data == 1)
                {
                    // Option 0 consumes the prefix token and keeps All; option 1 switches the
                    // prefix to Distinct.
                    switch(this.GetWayNode().Data) {
                        case 0:
                            this.Get();
                            break;
                        case 1:
                            this.Get();
                            b = SQLAggregateParamPrefix.Distinct;
                            break;
                        default:
                            throw new System.Exception("");
                    }
                }
                this.ParseArgumentList(out CyviNix.SyveVio.SQLExpressionList expressionList);
                // Names the context does not know as a prefixed, plain or custom aggregate become
                // an ordinary function call, and any parsed prefix is dropped. The break skips
                // only the else branch; the closing Get after the switch still runs.
                if (!this.SQLContext.IsNameOfPrefixedAggregate(qualifiedName) && !this.SQLContext.IsNameOfAggregate(qualifiedName) && !this.SQLContext.IsNameOfCustomAggregate(qualifiedName))
                {
                    a = new SQLExpressionFunction(SQLContext);
                    ((SQLExpressionFunction)(a)).Name = qualifiedName;
                    ((SQLExpressionFunction)(a)).Params = expressionList;
                    break;
                } else
                {
                    a = new SQLExpressionAggregate(SQLContext);
                    ((SQLExpressionAggregate)(a)).Name = qualifiedName;
                    // The aggregate's name is normalized by the context after it is assigned to
                    // the node.
                    SQLContext.AggregateNormalize(((SQLExpressionAggregate)(a)).Name);
                    ((SQLExpressionAggregate)(a)).Prefix = b;
                    ((SQLExpressionAggregate)(a)).Params = expressionList;
                }
                break;
            default:
                throw new System.Exception("");
        }
        Get();
    }

    /// <summary>
    /// Appends the analytic clause into the list created by ParseOperand, emitting keywords,
    /// symbols and spaces in the order the tokens are consumed. The first block, the ROWS block,
    /// the second order-by and the set quantifier are each optional.
    /// </summary>
    public void ParseAnalyticClause(CyviNix.SyveVio.AstNodeWithList a)
    {
        CyviNix.SyveVio.SQLOrderByClause b;
        if (this.GetWayNode().Data == 1)
        {
            this.Get();
            this.Get();
            this.Get();
            a.Keyword("OVER").AddSpace(2);
            a.Keyword("(");
            a.AddSpace(2);
            a.Symbol(")");
            this.ParseOrderByClause(out b);
            a.AddKeyword("PARTITION", false, 2);
            a.AddKeyword(ResourceStrings.GetInternedString("", 63667), true, 2);
            a.AddSpace(2);
            a.Add(b);
            this.Get();
            a.Symbol(ResourceStrings.GetInternedString("", 62372)).AddSpace(2);
        }
        // Runs whether or not the block above did. It consumes two tokens and emits ORDER and a
        // closing bracket symbol.
        this.Get();
        a.AddKeyword("ORDER", false, 2);
        a.AddSpace(2);
        this.Get();
        a.AddSymbol(")", false, 2);
        // c records that the ROWS block was emitted and d that the second order-by was. They only
        // decide whether a space goes before the next part, so a set quantifier alone gets no
        // leading space.
        bool c = false;
        bool d = false;
        if (this.GetWayNode().Data == 1)
        {
            this.Get();
            c = true;
            a.AddKeyword("ROWS", false, 2);
            a.AddSpace(2);
            this.Get();
            a.AddKeyword(ResourceStrings.GetInternedString("", 63667), false, 2);
            a.AddSpace(2);
            // The first expression is required once the block starts. Each later one follows a
            // consumed token and is emitted after a comma and a space.
            this.ParseExpression(out CyviNix.SyveVio.SQLExpressionItem e);
            a.Add(e);
            while (this.GetWayNode().Data == 1)
            {
                this.Get();
                this.ParseExpression(out e);
                a.AddSymbol(",", false, 2);
                a.AddSpace(2);
                a.Add(e);
            }
        }
        if (this.GetWayNode().Data == 1)
        {
            d = true;
            if (c)
            {
                a.AddSpace(2);
            }
            this.ParseOrderByClause(out b);
            a.AddKeyword("PARTITION", false, 2);
            a.AddKeyword(ResourceStrings.GetInternedString("", 63667), true, 2);
            a.AddSpace(2);
            a.Add(b);
        }
        if (this.GetWayNode().Data == 1)
        {
            if (c || d)
            {
                a.Space();
            }
            this.ParseSetQuantifier(a);
        }
        // The final consumed token is always matched by the resource symbol appended here.
        this.Get();
        a.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
    }

    public void ParseCaseFunction(out CyviNix.SyveVio.SQLExpressionItem a)
    {
        // The local t hides the parser's t field within this method, so t.Value and
        // t.ElseExpression refer to the case node. The out value is assigned before parsing, and
        // the node is then filled in place.
        SQLExpressionCaseFunction t = new CyviNix.SyveVio.SQLExpressionCaseFunction(this.SQLContext);
        SQLExpressionCaseFunction caseFunction = t;
        a = caseFunction;
        this.Get();
        CyviNix.SyveVio.SQLCaseFunctionItem caseItem;
        switch(GetWayNode().Data) {
            case 0:
                // Branch 0 is the simple form: one value, then at least one item pairing a test
                // expression with a result. Each pair is split by a consumed token.
                this.ParseExpression(out t.Value);
                this.Get();

                caseItem = new CyviNix.SyveVio.SQLCaseFunctionItem(this.SQLContext);
                t.Add(caseItem);
                this.ParseExpression(out caseItem.Test);
                this.Get();
                this.ParseExpression(out caseItem.Result);
                while (this.GetWayNode().Data == 1)
                {
                    caseItem = new CyviNix.SyveVio.SQLCaseFunctionItem(this.SQLContext);
                    t.Add(caseItem);
                    this.Get();
                    this.ParseExpression(out caseItem.Test);
                    this.Get();
                    this.ParseExpression(out caseItem.Result);
                }
                break;
            case 1:
                // Branch 1 is the searched form. Each test is parsed as a condition by
                // ParseWhereCondition, not as a plain expression.
                caseItem = new CyviNix.SyveVio.SQLCaseFunctionItem(this.SQLContext);
                t.Add(caseItem);
                this.Get();
                this.ParseWhereCondition(out caseItem.Test);
                this.Get();
                this.ParseExpression(out caseItem.Result);
                while (this.GetWayNode().Data == 1)
                {
                    caseItem = new CyviNix.SyveVio.SQLCaseFunctionItem(this.SQLContext);
                    t.Add(caseItem);
                    this.Get();
                    this.ParseWhereCondition(out caseItem.Test);
                    this.Get();
                    this.ParseExpression(out caseItem.Result);
                }
                break;
            default:
                throw new System.Exception("");
        }
        // The else part is optional; the final Get consumes the closing token in both cases.
        if (this.GetWayNode().Data == 1)
        {
            this.Get();
            this.ParseExpression(out t.ElseExpression);
        }
        this.Get();
    }

    public void ParseCast(out CyviNix.SyveVio.SQLExpressionItem a)
    {
        // As in ParseCaseFunction, the local t hides the field. Branch 1 records an explicit
        // "cast" function name, while branch 0 consumes its token and leaves FunctionName unset.
        CyviNix.SyveVio.SQLExpressionCast t = new CyviNix.SyveVio.SQLExpressionCast(this.SQLContext);
        CyviNix.SyveVio.SQLExpressionCast expressionCast = t;
        a = expressionCast;
        switch(this.GetWayNode().Data) {
            case 0:
                this.Get();
                break;
            case 1:
                this.Get();
                t.FunctionName = (new CyviNix.SyveVio.AstTokenBuiltin(this.SQLContext, "cast"));
                break;
            default:
                throw new System.Exception("");
        }
        // The order is: consumed token, source expression, consumed token, target type, closing
        // token.
        this.Get();
        this.ParseExpression(out t.LExpression);
        this.Get();
        this.SQLType(out t.CastToType);
        this.Get();
    }

    public void ParseConvert(out CyviNix.SyveVio.SQLExpressionItem a)
    {
        // Unlike CAST, CONVERT reads the target type before the source expression. The local t
        // again hides the field.
        CyviNix.SyveVio.SQLExpressionConvert t = new CyviNix.SyveVio.SQLExpressionConvert(this.SQLContext);
        CyviNix.SyveVio.SQLExpressionConvert convert = t;
        a = convert;
        switch(this.GetWayNode().Data) {
            case 0:
                this.Get();
                break;
            case 1:
                this.Get();
                t.FunctionName = new CyviNix.SyveVio.AstTokenBuiltin(this.SQLContext, "convert");
                break;
            default:
                throw new System.Exception("");
        }
        this.Get();
        this.SQLType(out t.CastToType);
        this.Get();
        this.ParseExpression(out t.LExpression);
        if (this.GetWayNode().Data == 1)
        {
            this.Get();
            this.Get();
            // this.t.val is written out to reach the field hidden by the local t. The style number
            // is read after two tokens have been consumed.
            t.Style = new CyviNix.SyveVio.AstTokenNumber(this.SQLContext, this.t.val);
        }
        this.Get();
    }
}
}
