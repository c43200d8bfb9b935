/*
 * Turns token sequences into SQL expression trees. ParseCastExpression and ParseSubstringFunction
 * build typed nodes; most other methods build an SQLExpressionNodeList whose Items is an
 * AstNodeWithList, filled by chained calls that append builtins, symbols, keywords, spaces and
 * sub-expressions in output order. Each step pairs a Get with the text it stands for. Branches are
 * chosen by the Data of the node returned by GetWayNode, and any value not handled throws "Invalid
 * alternative". Helpers that take an AstNodeWithList parameter append into the caller's node
 * instead of creating one, so a caller must invoke them exactly where their text belongs.
 */
namespace CyviNix.SyveVio
{
internal partial class SqlQueryParser : CyviNix.SyveVio.BaseParser
{
    /// <summary>
    /// Fills the cast's operand and target type directly through its out fields. Two Gets run
    /// before the operand, one between the operand and the type, and one after, so the token counts
    /// around ReadExpressionItem and ParseTypeSpecification must match the input exactly.
    /// </summary>
    public void ParseCastExpression(out CyviNix.SyveVio.SQLExpressionItem expression)
    {
        CyviNix.SyveVio.SQLExpressionCast cast = new CyviNix.SyveVio.SQLExpressionCast(this.SQLContext);
        expression = cast;
        this.Get();
        this.Get();
        this.ReadExpressionItem(out cast.LExpression);
        this.Get();
        this.ParseTypeSpecification(out cast.CastToType);
        this.Get();
    }

    /// <summary>
    /// Delegates entirely to ParseExtractBody, so the result is the CHAR( keyword USING operand )
    /// node list built there.
    /// </summary>
    public void ParseExtractExpression(out CyviNix.SyveVio.SQLExpressionItem expression)
    {
        this.ParseExtractBody(out expression);
    }

    /// <summary>
    /// The first operand is read before the function node exists and is added once the Params list
    /// is created. Params ends up with two items, or three when the optional branch is taken, in
    /// the order they were read.
    /// </summary>
    public void ParseSubstringFunction(out CyviNix.SyveVio.SQLExpressionItem expression)
    {
        this.Get();
        this.Get();
        CyviNix.SyveVio.SQLExpressionItem item;
        this.ReadExpressionItem(out item);
        expression = new CyviNix.SyveVio.SQLExpressionFunctionSubString(this.SQLContext);
        ((CyviNix.SyveVio.SQLExpressionFunctionSubString)expression).Params = new CyviNix.SyveVio.SQLExpressionList(this.SQLContext);
        ((CyviNix.SyveVio.SQLExpressionFunctionSubString)expression).Params.Add(item);
        this.Get();
        this.ReadExpressionItem(out item);
        ((CyviNix.SyveVio.SQLExpressionFunctionSubString)expression).Params.Add(item);
        // A Data value of 1 means a third argument follows. For example, with three operands a, b
        // and c, Params holds a, b, c; without it, Params holds only a and b.
        if (this.GetWayNode().Data == 1)
        {
            this.Get();
            this.ReadExpressionItem(out item);
            ((CyviNix.SyveVio.SQLExpressionFunctionSubString)expression).Params.Add(item);
        }
        this.Get();
    }

    /// <summary>
    /// Renders "(", one of three integer type builtins, a space, the raw text of the next token,
    /// and ")". For example, Data 1 followed by a token x gives "(SMALLINT x)".
    /// </summary>
    public void ParseCharacterSetSpec(out CyviNix.SyveVio.SQLExpressionItem expression)
    {
        CyviNix.SyveVio.SQLExpressionNodeList list = new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
        expression = list;
        CyviNix.SyveVio.AstNodeWithList node = new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
        list.Items = node;
        this.Get();
        node.Symbol("(");
        switch (this.GetWayNode().Data)
        {
            case 0:
                this.Get();
                node.Builtin("TINYINT");
                break;

            case 1:
                this.Get();
                node.Builtin("SMALLINT");
                break;

            case 2:
                this.Get();
                node.Builtin("INTEGER");
                break;

            default:
                throw new System.Exception("Invalid alternative");
        }
        this.Get();
        // t.val is read right after Get, so the value of that token is copied verbatim as a string
        // element.
        node.Space().String_(this.t.val);
        this.Get();
        node.Symbol(")");
    }

    /// <summary>
    /// The shape is fixed at four tokens with no branching, rendering "(" then "%" then the raw
    /// token text then ")".
    /// </summary>
    public void ParseNamedNodeList(out CyviNix.SyveVio.SQLExpressionItem expression)
    {
        CyviNix.SyveVio.SQLExpressionNodeList list = new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
        expression = list;
        CyviNix.SyveVio.AstNodeWithList node = new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
        list.Items = node;
        this.Get();
        node.Symbol("(");
        this.Get();
        node.Builtin("%");
        this.Get();
        node.Space().String_(this.t.val);
        this.Get();
        node.Symbol(")");
    }

    /// <summary>
    /// Renders "(", an optional "-", RAND and a space, then either a parsed function call (case 0)
    /// or an identifier (case 1), and finally ")".
    /// </summary>
    public void ParseFunctionArgumentList(out CyviNix.SyveVio.SQLExpressionItem expression)
    {
        CyviNix.SyveVio.SQLExpressionNodeList list = new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
        expression = list;
        CyviNix.SyveVio.AstNodeWithList node = new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
        list.Items = node;
        this.Get();
        node.Symbol("(");
        // The "-" is appended only when Data is 1, and its token is consumed only in that case.
        if (this.GetWayNode().Data == 1)
        {
            this.Get();
            node.Symbol("-");
        }
        this.Get();
        node.Builtin("RAND").Space();
        CyviNix.SyveVio.SQLExpressionItem argument;
        CyviNix.SyveVio.AstTokenIdentifier identifier;
        switch (this.GetWayNode().Data)
        {
            case 0:
                this.ParseAggregateOrFunctionCall(out argument);
                node.Add(argument);
                break;

            case 1:
                this.ReadIdentifier(out identifier);
                node.Add(identifier);
                break;

            default:
                throw new System.Exception("Invalid alternative");
        }
        this.Get();
        node.Symbol(")");
    }

    /// <summary>
    /// Renders "(TRUNC " followed by whatever ParseAggregateOrFunctionCall returns, then ")". There
    /// is no branching, so the input must match this fixed shape.
    /// </summary>
    public void ParseAsOperand(out CyviNix.SyveVio.SQLExpressionItem expression)
    {
        CyviNix.SyveVio.SQLExpressionNodeList list = new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
        expression = list;
        CyviNix.SyveVio.AstNodeWithList node = new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
        list.Items = node;
        this.Get();
        node.Symbol("(");
        this.Get();
        node.Builtin("TRUNC").Space();
        CyviNix.SyveVio.SQLExpressionItem operand;
        this.ParseAggregateOrFunctionCall(out operand);
        node.Add(operand);
        this.Get();
        node.Symbol(")");
    }

    /// <summary>
    /// Builds CHARACTER_LENGTH(a [USING u] FROM b [FOR c] [USING v] [CODEUNITS x]). Each optional
    /// part is gated by its own GetWayNode check in that fixed sequence, so the parts can only
    /// appear in this order and each appears at most once.
    /// </summary>
    public void ParseLikeClause(out CyviNix.SyveVio.SQLExpressionItem expression)
    {
        CyviNix.SyveVio.SQLExpressionItem item;
        CyviNix.SyveVio.SQLExpressionNodeList list = new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
        expression = list;
        CyviNix.SyveVio.AstNodeWithList node = new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
        list.Items = node;
        this.Get();
        this.Get();
        this.ReadExpressionItem(out item);
        // The "(" is written here even though its token was consumed by the second Get before
        // ReadExpressionItem. Output order follows the rendered text, not the order of
        // consumption.
        node.Builtin("CHARACTER_LENGTH").Symbol("(").Add(item);
        if (this.GetWayNode().Data == 1)
        {
            this.Get();
            this.ReadExpressionItem(out item);
            node.Space().Keyword("USING").Space().Add(item);
        }
        this.Get();
        this.ReadExpressionItem(out item);
        node.Space().Keyword("FROM").Space().Add(item);
        if (this.GetWayNode().Data == 1)
        {
            this.Get();
            this.ReadExpressionItem(out item);
            node.Space().Keyword("FOR").Space().Add(item);
        }
        if (this.GetWayNode().Data == 1)
        {
            this.Get();
            this.ReadExpressionItem(out item);
            node.Space().Keyword("USING").Space().Add(item);
        }
        // After CODEUNITS, case 0 consumes a token and writes the OCTETS keyword, while case 1
        // parses a full expression instead.
        if (this.GetWayNode().Data == 1)
        {
            this.Get();
            node.Space().Keyword("CODEUNITS").Space();
            switch (this.GetWayNode().Data)
            {
                case 0:
                    this.Get();
                    node.Keyword("OCTETS");
                    break;

                case 1:
                    this.ReadExpressionItem(out item);
                    node.Add(item);
                    break;

                default:
                    throw new System.Exception("Invalid alternative");
            }
        }
        this.Get();
        node.Symbol(")");
    }

    /// <summary>
    /// Has the same layout as ParseLikeClause, but the leading builtin is chosen by the first
    /// alternative: 0 gives OCTET_LENGTH and 1 gives BIT_LENGTH. Here CODEUNITS is always followed
    /// by a parsed expression rather than a keyword choice.
    /// </summary>
    public void ParseBetweenPredicate(out CyviNix.SyveVio.SQLExpressionItem expression)
    {
        CyviNix.SyveVio.SQLExpressionItem item;
        CyviNix.SyveVio.SQLExpressionNodeList list = new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
        expression = list;
        CyviNix.SyveVio.AstNodeWithList node = new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
        list.Items = node;
        // No token is consumed before this switch, so the builtin choice rests on the state
        // GetWayNode reports at entry.
        switch (this.GetWayNode().Data)
        {
            case 0:
                this.Get();
                node.Builtin("OCTET_LENGTH");
                break;

            case 1:
                this.Get();
                node.Builtin("BIT_LENGTH");
                break;

            default:
                throw new System.Exception("Invalid alternative");
        }
        this.Get();
        this.ReadExpressionItem(out item);
        node.Symbol("(").Add(item);
        if (this.GetWayNode().Data == 1)
        {
            this.Get();
            this.ReadExpressionItem(out item);
            node.Space().Keyword("USING").Space().Add(item);
        }
        this.Get();
        this.ReadExpressionItem(out item);
        node.Space().Keyword("FROM").Space().Add(item);
        if (this.GetWayNode().Data == 1)
        {
            this.Get();
            this.ReadExpressionItem(out item);
            node.Space().Keyword("FOR").Space().Add(item);
        }
        if (this.GetWayNode().Data == 1)
        {
            this.Get();
            this.ReadExpressionItem(out item);
            node.Space().Keyword("USING").Space().Add(item);
        }
        if (this.GetWayNode().Data == 1)
        {
            this.Get();
            this.ReadExpressionItem(out item);
            node.Space().Keyword("CODEUNITS").Space().Add(item);
        }
        this.Get();
        node.Symbol(")");
    }

    /// <summary>
    /// Renders LTRIM(a [USING u] FROM b [FOR c]). Compared with the two methods above, it has no
    /// trailing USING or CODEUNITS parts.
    /// </summary>
    public void ParseInPredicate(out CyviNix.SyveVio.SQLExpressionItem expression)
    {
        CyviNix.SyveVio.SQLExpressionItem item;
        CyviNix.SyveVio.SQLExpressionNodeList list = new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
        expression = list;
        CyviNix.SyveVio.AstNodeWithList node = new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
        list.Items = node;
        this.Get();
        node.Builtin("LTRIM");
        this.Get();
        this.ReadExpressionItem(out item);
        node.Symbol("(").Add(item);
        if (this.GetWayNode().Data == 1)
        {
            this.Get();
            this.ReadExpressionItem(out item);
            node.Space().Keyword("USING").Space().Add(item);
        }
        this.Get();
        this.ReadExpressionItem(out item);
        node.Space().Keyword("FROM").Space().Add(item);
        if (this.GetWayNode().Data == 1)
        {
            this.Get();
            this.ReadExpressionItem(out item);
            node.Space().Keyword("FOR").Space().Add(item);
        }
        this.Get();
        node.Symbol(")");
    }

    /// <summary>
    /// Uses the non-chaining Add* methods. Renders POSITION(, an optional unit keyword, an optional
    /// first operand, IN and the second operand, then ")". For example, Data 2 with operands a and
    /// b gives "POSITION(OCTETS a IN b)".
    /// </summary>
    public void ParseCaseExpression2(out CyviNix.SyveVio.SQLExpressionItem expression)
    {
        CyviNix.SyveVio.AstNodeWithList node = new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
        CyviNix.SyveVio.SQLExpressionNodeList list = new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
        expression = list;
        list.Items = node;
        this.Get();
        this.Get();
        node.AddBuiltin("POSITION");
        node.AddSymbol("(");
        switch (this.GetWayNode().Data)
        {
            // Case 0 consumes nothing and writes nothing, so no unit keyword appears in the
            // output.
            case 0:
                break;

            case 1:
                this.Get();
                node.AddKeyword("CHARACTERS");
                node.AddSpace();
                break;

            case 2:
                this.Get();
                node.AddKeyword("OCTETS");
                node.AddSpace();
                break;

            case 3:
                this.Get();
                node.AddKeyword("BIT");
                node.AddSpace();
                break;

            default:
                throw new System.Exception("Invalid alternative");
        }
        CyviNix.SyveVio.SQLExpressionItem operand;
        // The operand before IN is optional. Without it the text goes straight from "POSITION(" or
        // the unit keyword to "IN".
        if (this.GetWayNode().Data == 1)
        {
            this.ReadExpressionItem(out operand);
            node.Add(operand);
            node.AddSpace();
        }
        this.Get();
        node.AddKeyword("IN");
        node.AddSpace();
        this.ReadExpressionItem(out operand);
        node.Add(operand);
        this.Get();
        node.AddSymbol(")");
    }

    /// <summary>
    /// Renders CEILING( followed by one or more operand pairs and a closing ")". The pairs are
    /// separated by "-" and a space, and each pair is appended into this node by
    /// ParseComparisonOperands.
    /// </summary>
    public void ParseInListPredicate(out CyviNix.SyveVio.SQLExpressionItem expression)
    {
        CyviNix.SyveVio.AstNodeWithList node = new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
        CyviNix.SyveVio.SQLExpressionNodeList list = new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
        expression = list;
        list.Items = node;
        this.Get();
        this.Get();
        node.Builtin("CEILING").Symbol("(");
        this.ParseComparisonOperands(node);
        // The loop repeats while Data is 1, so two pairs render as pair1, "- ", pair2. At least
        // one pair is always parsed.
        while (this.GetWayNode().Data == 1)
        {
            this.Get();
            node.Symbol("-").Space();
            this.ParseComparisonOperands(node);
        }
        this.Get();
        node.Symbol(")");
    }

    /// <summary>
    /// Appends into the caller's node: TO (case 0) or FOR (case 1) plus a space, then either a
    /// keyword option or the spaced form from ParseSpacedKeyword.
    /// </summary>
    public void ParseDistinctOption(CyviNix.SyveVio.AstNodeWithList node)
    {
        switch (this.GetWayNode().Data)
        {
            case 0:
                this.Get();
                node.Keyword("TO").Space();
                break;

            case 1:
                this.Get();
                node.Keyword("FOR").Space();
                break;

            default:
                throw new System.Exception("Invalid alternative");
        }
        switch (this.GetWayNode().Data)
        {
            case 0:
                this.ParseKeywordOptions(node);
                break;

            case 1:
                this.ParseSpacedKeyword(node);
                break;

            default:
                throw new System.Exception("Invalid alternative");
        }
    }

    /// <summary>
    /// Case 0 writes INTERVAL or the raw token text, then a space, then YEAR or MONTH. Case 1
    /// consumes two tokens and writes two keywords looked up from ResourceStrings, separated by a
    /// space.
    /// </summary>
    public void ParseKeywordOptions(CyviNix.SyveVio.AstNodeWithList node)
    {
        switch (this.GetWayNode().Data)
        {
            case 0:
                switch (this.GetWayNode().Data)
                {
                    case 0:
                        this.Get();
                        node.Keyword("INTERVAL").Space();
                        break;

                    case 1:
                        this.Get();
                        // Uses the text of the token just consumed, so whatever symbol appeared in
                        // the input is written back unchanged.
                        node.Symbol(this.t.val).Space();
                        break;

                    default:
                        throw new System.Exception("Invalid alternative");
                }
                switch (this.GetWayNode().Data)
                {
                    case 0:
                        this.Get();
                        node.Keyword("YEAR");
                        break;

                    case 1:
                        this.Get();
                        node.Keyword("MONTH");
                        break;

                    default:
                        throw new System.Exception("Invalid alternative");
                }
                break;

            case 1:
                this.Get();
                this.Get();
                node.Keyword(ResourceStrings.GetInternedString("", 61126)).Space().Keyword(ResourceStrings.GetInternedString("", 61511));
                break;

            default:
                throw new System.Exception("Invalid alternative");
        }
    }

    /// <summary>
    /// Writes CURRENT_DATE, a keyword option, AT, and a second keyword option into the same node.
    /// The Space calls between them keep the parts from running together.
    /// </summary>
    public void ParseSpacedKeyword(CyviNix.SyveVio.AstNodeWithList node)
    {
        this.Get();
        node.Keyword("CURRENT_DATE").Space();
        this.ParseKeywordOptions(node);
        node.Space();
        this.Get();
        node.Keyword("AT").Space();
        this.ParseKeywordOptions(node);
    }

    /// <summary>
    /// Reads two expressions with one token consumed between them and appends both into the
    /// caller's node with separator elements. It creates no node of its own, so repeated calls keep
    /// extending the same list.
    /// </summary>
    public void ParseComparisonOperands(CyviNix.SyveVio.AstNodeWithList node)
    {
        CyviNix.SyveVio.SQLExpressionItem left;
        this.ReadExpressionItem(out left);
        this.Get();
        CyviNix.SyveVio.SQLExpressionItem right;
        this.ReadExpressionItem(out right);
        node.Node(left).Space().Symbol(")").Space().Node(right);
    }

    /// <summary>
    /// Renders CHAR( keyword USING operand ). Every Add call here passes the same extra arguments,
    /// false and 2, so new elements should follow that pattern to stay consistent.
    /// </summary>
    public void ParseExtractBody(out CyviNix.SyveVio.SQLExpressionItem expression)
    {
        CyviNix.SyveVio.AstNodeWithList node = new CyviNix.SyveVio.AstNodeWithList(this.SQLContext);
        CyviNix.SyveVio.SQLExpressionNodeList list = new CyviNix.SyveVio.SQLExpressionNodeList(this.SQLContext);
        expression = list;
        list.Items = node;
        this.Get();
        node.AddBuiltin("CHAR", false, 2);
        this.Get();
        node.AddSymbol("(", false, 2);
        CyviNix.SyveVio.AstTokenKeyword keyword;
        this.ParseKeywordChoice(out keyword);
        node.Add(keyword);
        node.AddSpace(2);
        this.Get();
        node.AddKeyword("USING", false, 2);
        node.AddSpace(2);
        CyviNix.SyveVio.SQLExpressionItem operand;
        this.ReadExpressionItem(out operand);
        node.Add(operand);
        this.Get();
        node.AddSymbol(")", false, 2);
    }

    /// <summary>
    /// The out keyword is assigned only by whichever helper runs. Data 0 selects
    /// ParseOptionalKeyword and Data 1 selects ParseKeywordPair, and any other value throws before
    /// keyword is set.
    /// </summary>
    public void ParseKeywordChoice(out CyviNix.SyveVio.AstTokenKeyword keyword)
    {
        switch (this.GetWayNode().Data)
        {
            case 0:
                this.ParseOptionalKeyword(out keyword);
                return;

            case 1:
                this.ParseKeywordPair(out keyword);
                return;

            default:
                throw new System.Exception("Invalid alternative");
        }
    }
}
}
