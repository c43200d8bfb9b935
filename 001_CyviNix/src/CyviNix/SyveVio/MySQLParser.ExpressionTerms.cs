/*
 * Recursive-descent rules turn the token stream into SQL expression operands, constants, column
 * and qualified names, type names, and the CASE, CAST, GROUP_CONCAT, CONVERT, EXTRACT and INTERVAL
 * forms. Every switch picks its branch from GetWayNode().Data rather than from the upcoming token,
 * and each switch's default throws an Exception with the message "Inadmissible value.". Get
 * advances over one token, and t.val holds the text of the token just taken, so rules that copy
 * source text must read t.val right after the Get or sub-rule that took it. Results are returned
 * through out parameters, often as an AstNodeWithList to which keywords, symbols and spaces are
 * appended in output order, mostly with spellings fixed by the code. The overrides at the end pair
 * a WayCalc method, which hands a WayPointList to the matching rule's WayCalc method, with a Parse
 * method that runs the same rule and returns its out value.
 */
using System;

namespace CyviNix.SyveVio
{
    internal partial class MySQLParser : BaseParser
    {
        /// <summary>
        /// Parses one operand and returns it in ei. The branch number picks among a bracketed
        /// expression, a constant, a column, a function call, a sub-select, the special function
        /// forms and three kinds of parameter marker. Each branch either delegates to a rule that
        /// assigns ei itself or creates ei here before filling it.
        /// </summary>
        public void expressionTerm(out SQLExpressionItem ei)
        {
            switch (GetWayNode().Data)
            {
                // The first Get takes the token before the inner expression and the second takes
                // the one after it. Neither token is stored; instead the parsed inner item is
                // wrapped in SQLExpressionBrackets, so the grouping survives in the tree.
                case 0:
                    Get();
                    expression(out ei);
                    Get();
                    ei = new SQLExpressionBrackets(SQLContext, ei);
                    break;
                case 1:
                    constant(out ei);
                    break;
                case 2:
                    // ei is created before dbColumn runs so that dbColumn can write straight into
                    // its Column field through out. The cast yields the same object reference, and
                    // out compiles only because Column is a field.
                    ei = new SQLExpressionColumn(SQLContext);
                    dbColumn(out ((SQLExpressionColumn) ei).Column);
                    break;
                case 3:
                    SQLFunction(out ei);
                    break;
                case 4:
                    // Same pattern as the column branch: the sub-select node exists before
                    // subSelectStatement fills its SubQuery field. The Gets on either side take
                    // the enclosing tokens, which are not stored.
                    ei = new SQLExpressionSelect(SQLContext);
                    Get();
                    subSelectStatement(out ((SQLExpressionSelect) ei).SubQuery);
                    Get();
                    break;
                case 5:
                    extractExpression(out ei);
                    break;
                case 6:
                    caseFunction(out ei);
                    break;
                case 7:
                    castFunction(out ei);
                    break;
                case 8:
                    groupConcatFunction(out ei);
                    break;
                case 9:
                    convertFunction(out ei);
                    break;
                case 10:
                    intervalExpression(out ei);
                    break;
                // This branch records a fixed "?" symbol whatever the token text is. After Get,
                // t.val is the whole marker token. When it is longer than one character,
                // everything after its first character becomes Name: a three-character token such
                // as "?p1" gives Name "p1". A one-character token leaves Name unset.
                case 11:
                    Get();
                    ei = new SQLExpressionParameter(SQLContext);
                    ((SQLExpressionParameter) ei).Symbol = new AstTokenSymbol(SQLContext, "?");
                    if (t.val.Length > 1)
                        ((SQLExpressionParameter) ei).Name = new AstToken(SQLContext, t.val.Substring(1, t.val.Length - 1));
                    break;
                // Same as the "?" branch, but the symbol is ":". The symbol comes from the branch,
                // so only the characters from index 1 onward are read from t.val.
                case 12:
                    Get();
                    ei = new SQLExpressionParameter(SQLContext);
                    ((SQLExpressionParameter) ei).Symbol = new AstTokenSymbol(SQLContext, ":");
                    if (t.val.Length > 1)
                        ((SQLExpressionParameter) ei).Name = new AstToken(SQLContext, t.val.Substring(1, t.val.Length - 1));
                    break;
                // Same shape with "@" as the symbol. A one-character token yields a parameter with
                // no Name.
                case 13:
                    Get();
                    ei = new SQLExpressionParameter(SQLContext);
                    ((SQLExpressionParameter) ei).Symbol = new AstTokenSymbol(SQLContext, "@");
                    if (t.val.Length > 1)
                        ((SQLExpressionParameter) ei).Name = new AstToken(SQLContext, t.val.Substring(1, t.val.Length - 1));
                    break;
                // Any branch number outside 0 to 13 throws. The throw also satisfies the
                // compiler's rule that ei is assigned on every path that returns.
                default:
                    throw new Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// A single SQLExpressionConstant is created up front, so every branch appends its tokens
        /// to the same object. This includes the multi-token forms, where a keyword is followed by
        /// "(" and ")".
        /// </summary>
        public void constant(out SQLExpressionItem ei)
        {
            ei = new SQLExpressionConstant(SQLContext);
            switch (GetWayNode().Data)
            {
                // Branches 0, 1 and 4 all store the number from the text of the token this Get
                // just took, passing the same extra arguments to AddNumber.
                case 0:
                    Get();
                    ((SQLExpressionConstant) ei).AddNumber(t.val, false, 2);
                    break;
                case 1:
                    Get();
                    ((SQLExpressionConstant) ei).AddNumber(t.val, false, 2);
                    break;
                // The null literal is stored as the fixed spelling "Null". t.val is not read here,
                // so the source spelling is not kept.
                case 2:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("Null", false, 2);
                    break;
                // String literals go through stringLiteral, and the resulting AstTokenString is
                // added whole. Branch 5 differs: it adds the raw token text with AddString.
                case 3:
                    AstTokenString ts;
                    stringLiteral(out ts);
                    ((SQLExpressionConstant) ei).Add(ts);
                    break;
                case 4:
                    Get();
                    ((SQLExpressionConstant) ei).AddNumber(t.val, false, 2);
                    break;
                case 5:
                    Get();
                    ((SQLExpressionConstant) ei).AddString(t.val, false, 2);
                    break;
                // systemVariable only consumes a token and stores nothing, so the text is
                // recovered here from t.val, which still holds the token it took. Any call placed
                // between the two lines would change what gets stored.
                case 6:
                    systemVariable();
                    ((SQLExpressionConstant) ei).AddKeyword(t.val, false, 2);
                    break;
                // Branches 7 to 12 share one shape: a fixed keyword, then an optional pair of
                // brackets. When the next way node is 1, the two Gets take exactly two tokens and
                // "(" and ")" are appended in their place, so no argument can sit between them.
                case 7:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("Current_Date");
                    if (GetWayNode().Data == 1)
                    {
                        Get();
                        Get();
                        ((SQLExpressionConstant) ei).AddSymbol("(");
                        ((SQLExpressionConstant) ei).AddSymbol(")");
                    }
                    break;
                case 8:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("Current_Time");
                    if (GetWayNode().Data == 1)
                    {
                        Get();
                        Get();
                        ((SQLExpressionConstant) ei).AddSymbol("(");
                        ((SQLExpressionConstant) ei).AddSymbol(")");
                    }
                    break;
                case 9:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("Current_TimeStamp");
                    if (GetWayNode().Data == 1)
                    {
                        Get();
                        Get();
                        ((SQLExpressionConstant) ei).AddSymbol("(");
                        ((SQLExpressionConstant) ei).AddSymbol(")");
                    }
                    break;
                case 10:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("Current_User");
                    if (GetWayNode().Data == 1)
                    {
                        Get();
                        Get();
                        ((SQLExpressionConstant) ei).AddSymbol("(");
                        ((SQLExpressionConstant) ei).AddSymbol(")");
                    }
                    break;
                case 11:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("LocalTime");
                    if (GetWayNode().Data == 1)
                    {
                        Get();
                        Get();
                        ((SQLExpressionConstant) ei).AddSymbol("(");
                        ((SQLExpressionConstant) ei).AddSymbol(")");
                    }
                    break;
                case 12:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("LocalTimeStamp");
                    if (GetWayNode().Data == 1)
                    {
                        Get();
                        Get();
                        ((SQLExpressionConstant) ei).AddSymbol("(");
                        ((SQLExpressionConstant) ei).AddSymbol(")");
                    }
                    break;
                // Only branches 0 to 12 exist, and every one of them appends to the constant built
                // above before returning.
                default:
                    throw new Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// Reads one to three identifiers separated by single tokens and inserts each at index 0,
        /// so the list ends in reverse reading order. For identifiers read as A, B, C the column
        /// holds C, B, A, and index 0 always holds the last identifier read. Two successive way
        /// nodes decide how many leading parts exist.
        /// </summary>
        public void dbColumn(out SQLObjectColumn c)
        {
            c = new SQLObjectColumn(SQLContext);
            AstTokenIdentifier id_;
            // First way node: 1 means at least one part comes before the final identifier. Any
            // other value skips straight to the single identifier at the end.
            if (GetWayNode().Data == 1)
            {
                // Second way node, read only when the first was 1: a value of 1 means a third,
                // outermost part is present.
                if (GetWayNode().Data == 1)
                {
                    switch (GetWayNode().Data)
                    {
                        case 0:
                            identifier(out id_);
                            c.Insert(0, id_);
                            break;
                        // This branch reads no identifier. It inserts an identifier with empty
                        // text instead, so the outermost position is still filled. The Get that
                        // follows still takes that part's separator token.
                        case 1:
                            c.InsertIdentifier(0, "", false, 2);
                            break;
                        default:
                            throw new Exception("Inadmissible value.");
                    }
                    // Takes the separator token after the outermost part. The separator is not
                    // stored in the column.
                    Get();
                }
                identifier(out id_);
                c.Insert(0, id_);
                // Takes the separator before the final identifier; it is not stored either.
                Get();
            }
            identifier(out id_);
            c.Insert(0, id_);
        }

        /// <summary>
        /// EXTRACT is built as a flat node list in this order: "Extract", "(", the field keyword, a
        /// space, "From", a space, the expression, ")". The four Gets take the source tokens that
        /// line up with the four fixed pieces, and those pieces are appended with the code's own
        /// spellings.
        /// </summary>
        public void extractExpression(out SQLExpressionItem ei)
        {
            AstNodeWithList items;
            ei = new SQLExpressionNodeList(SQLContext);
            ((SQLExpressionNodeList) ei).Items = new AstNodeWithList(SQLContext);
            // items refers to the same list already stored in ei, so every append below lands in
            // the returned node.
            items = ((SQLExpressionNodeList) ei).Items;
            Get();
            items.AddBuiltin("Extract");
            Get();
            items.AddSymbol("(");
            AstTokenKeyword kw;
            // extractField consumes the field token itself and returns a keyword with a fixed
            // spelling, so no Get is needed here.
            extractField(out kw);
            items.Add(kw);
            // The spaces around "From" are appended explicitly; none of the Gets here adds any
            // output.
            items.AddSpace();
            Get();
            items.AddKeyword("From");
            items.AddSpace();
            SQLExpressionItem expr;
            expression(out expr);
            items.Add(expr);
            Get();
            items.AddSymbol(")");
        }

        /// <summary>
        /// Parses both CASE forms into one SQLExpressionCaseFunction. Branch 0 reads a Value
        /// expression, then test/result pairs whose tests are plain expressions. Branch 1 has no
        /// Value and parses its tests with the logical-expression rule. Each form requires at least
        /// one pair, and more pairs follow while the way node is 1. An optional else expression
        /// comes before the final Get.
        /// </summary>
        public void caseFunction(out SQLExpressionItem ei)
        {
            SQLExpressionCaseFunction en;
            SQLCaseFunctionItem cfi;
            // ei and en are the same object. en gives typed access to Value, ElseExpression and
            // Add, while ei satisfies the out parameter.
            ei = en = new SQLExpressionCaseFunction(SQLContext);
            // Takes the opening token of the construct; it is not stored in the node.
            Get();
            switch (GetWayNode().Data)
            {
                case 0:
                    // In the simple form, the compared value is parsed before any item is created,
                    // so Value is filled first.
                    expression(out en.Value);
                    // Each pair is added to en before its Test and Result are parsed. Those fields
                    // are then filled through out on the already-added item, so the items keep
                    // reading order.
                    cfi = new SQLCaseFunctionItem(SQLContext);
                    en.Add(cfi);
                    // This Get takes the token before the test, and the next one takes the token
                    // between test and result; neither is kept.
                    Get();
                    expression(out cfi.Test);
                    Get();
                    expression(out cfi.Result);
                    // Each further pair repeats the same shape. The loop ends as soon as the way
                    // node is anything other than 1.
                    while (GetWayNode().Data == 1)
                    {
                        cfi = new SQLCaseFunctionItem(SQLContext);
                        en.Add(cfi);
                        Get();
                        expression(out cfi.Test);
                        Get();
                        expression(out cfi.Result);
                    }
                    break;
                // In the searched form, en.Value is never assigned, and each Test goes through
                // expressionLogical instead of expression.
                case 1:
                    cfi = new SQLCaseFunctionItem(SQLContext);
                    en.Add(cfi);
                    Get();
                    expressionLogical(out cfi.Test);
                    Get();
                    expression(out cfi.Result);
                    while (GetWayNode().Data == 1)
                    {
                        cfi = new SQLCaseFunctionItem(SQLContext);
                        en.Add(cfi);
                        Get();
                        expressionLogical(out cfi.Test);
                        Get();
                        expression(out cfi.Result);
                    }
                    break;
                default:
                    throw new Exception("Inadmissible value.");
            }
            // The else part is optional. When the way node is not 1, ElseExpression keeps whatever
            // value it had after construction.
            if (GetWayNode().Data == 1)
            {
                Get();
                expression(out en.ElseExpression);
            }
            // Takes the closing token of the construct, for both forms and after any else part.
            Get();
        }

        /// <summary>
        /// The node stores only the operand in LExpression and the target type in CastToType. The
        /// two leading Gets, the one between operand and type, and the closing Get all take tokens
        /// without storing them.
        /// </summary>
        public void castFunction(out SQLExpressionItem ei)
        {
            SQLExpressionCast en;
            ei = en = new SQLExpressionCast(SQLContext);
            Get();
            Get();
            expression(out en.LExpression);
            Get();
            SQLType(out en.CastToType);
            Get();
        }

        /// <summary>
        /// The result takes one of two shapes. If the way node after the first argument is 0, the
        /// call becomes an SQLExpressionAggregate with one parameter and an optional Distinct
        /// prefix. If it is 1, further arguments, an order clause and a separator may follow, and
        /// the whole call is kept as a flat node list. The final Get takes the closing token in
        /// both cases.
        /// </summary>
        public void groupConcatFunction(out SQLExpressionItem ei)
        {
            // The distinct flag is read before the first argument but used only after the branch
            // is chosen, so it must survive the expression parse.
            bool isDistinct = false;
            // These two Gets take the function-name token and the token before the first argument.
            // Neither is stored; both shapes write the name themselves.
            Get();
            Get();
            if (GetWayNode().Data == 1)
            {
                Get();
                isDistinct = true;
            }
            SQLExpressionItem expr;
            expression(out expr);
            switch (GetWayNode().Data)
            {
                case 0:
                    ei = new SQLExpressionAggregate(SQLContext);
                    // The name is written as "Group_Concat" and stored on the node before
                    // AggregateNormalize is called. AggregateNormalize therefore receives the same
                    // SQLQualifiedName object the node holds, and any change it makes is seen
                    // through the node.
                    SQLQualifiedName name = new SQLQualifiedName(SQLContext);
                    name.AddName("Group_Concat");
                    ((SQLExpressionAggregate) ei).Name = name;
                    SQLContext.AggregateNormalize(((SQLExpressionAggregate) ei).Name);
                    if (isDistinct)
                        ((SQLExpressionAggregate)ei).Prefix = SQLAggregateParamPrefix.Distinct;
                    // Params gets a list holding only the single argument parsed above; this
                    // branch reads no further arguments.
                    SQLExpressionList list = new SQLExpressionList(SQLContext);
                    list.Add(expr);
                    ((SQLExpressionAggregate)ei).Params = list;
                    break;
                // The node list is built in this order: "Group_Concat", "(", optionally "Distinct"
                // plus a space, and the first argument. Each extra argument follows a "," and a
                // space. Then come an optional order clause and an optional separator clause, each
                // after a space, and finally ")".
                case 1:
                    ei = new SQLExpressionNodeList(SQLContext);
                    AstNodeWithList items = new AstNodeWithList(SQLContext);
                    ((SQLExpressionNodeList) ei).Items = items;
                    items.AddKeyword("Group_Concat");
                    items.AddSymbol("(");
                    if (isDistinct)
                    {
                        items.AddKeyword("Distinct");
                        items.AddSpace();
                    }
                    items.Add(expr);
                    // In each pass, Get takes the separator token and the next argument is parsed.
                    // The "," and space are appended after that parse but before the argument is
                    // added, so they still land between the two arguments.
                    while (GetWayNode().Data == 1)
                    {
                        Get();
                        expression(out expr);
                        items.AddSymbol(",", false, 2);
                        items.AddSpace(2);
                        items.Add(expr);
                    }
                    // orderByClause consumes its own tokens, and its result is added after a
                    // space.
                    if (GetWayNode().Data == 1)
                    {
                        SQLOrderByClause order;
                        orderByClause(out order);
                        items.AddSpace(2);
                        items.Add(order);
                    }
                    // Get takes the separator keyword token and stringLiteral reads the separator
                    // string. The output writes "Separator" between two spaces, followed by that
                    // string.
                    if (GetWayNode().Data == 1)
                    {
                        Get();
                        AstTokenString sep;
                        stringLiteral(out sep);
                        items.AddSpace(2);
                        items.AddKeyword("Separator", false, 2);
                        items.AddSpace(2);
                        items.Add(sep);
                    }
                    items.AddSymbol(")");
                    break;
                default:
                    throw new Exception("Inadmissible value.");
            }
            // The closing token is taken after the switch, so neither branch needs its own final
            // Get.
            Get();
        }

        /// <summary>
        /// CONVERT is always kept as a flat node list. Branch 0 yields "Convert", "(", the operand,
        /// a space, "Using", a space, the type, ")". Branch 1 yields "Convert", "(", the operand,
        /// ",", a space, the type, ")".
        /// </summary>
        public void convertFunction(out SQLExpressionItem ei)
        {
            // The two Gets take the function-name token and the token before the operand. The name
            // is written back below as "Convert", not copied from the source.
            Get();
            Get();
            SQLExpressionItem expr;
            expression(out expr);
            ei = new SQLExpressionNodeList(SQLContext);
            AstNodeWithList items = new AstNodeWithList(SQLContext);
            ((SQLExpressionNodeList) ei).Items = items;
            items.AddKeyword("Convert");
            items.AddSymbol("(");
            items.Add(expr);
            // This choice decides only what sits between the operand and the type. Each branch
            // takes exactly one token there with Get.
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    items.AddSpace();
                    items.AddKeyword("Using");
                    break;
                case 1:
                    Get();
                    items.AddSymbol(",");
                    break;
                default:
                    throw new Exception("Inadmissible value.");
            }
            SQLType st;
            SQLType(out st);
            // The closing token is taken right after the type, but the space, the type and ")" are
            // appended afterwards. The output order therefore does not follow the Get order here.
            Get();
            items.AddSpace();
            items.Add(st);
            items.AddSymbol(")");
        }

        /// <summary>
        /// INTERVAL is stored as an SQLExpressionConstant holding "Interval", a space, the amount
        /// expression, a space and a unit keyword. The unit comes from one of 20 branches, each
        /// taking one token and writing a fixed spelling. No closing Get follows, because the unit
        /// token is the last one this rule consumes.
        /// </summary>
        public void intervalExpression(out SQLExpressionItem ei)
        {
            ei = new SQLExpressionConstant(SQLContext);
            Get();
            ((SQLExpressionConstant) ei).AddKeyword("Interval", false, 2);
            ((SQLExpressionConstant) ei).AddSpace(2);
            SQLExpressionItem subexpr;
            expression(out subexpr);
            ((SQLExpressionConstant) ei).Add(subexpr);
            ((SQLExpressionConstant) ei).AddSpace(2);
            // Branches 0 to 8 write single units. Branches 9 to 19 write compound units joined by
            // an underscore, such as "Day_Hour" for branch 18.
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("Microsecond", false, 2);
                    break;
                case 1:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("Second", false, 2);
                    break;
                case 2:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("Minute", false, 2);
                    break;
                case 3:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("Hour", false, 2);
                    break;
                case 4:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("Day", false, 2);
                    break;
                case 5:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("Week", false, 2);
                    break;
                case 6:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("Month", false, 2);
                    break;
                case 7:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("Quarter", false, 2);
                    break;
                case 8:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("Year", false, 2);
                    break;
                case 9:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("Second_Microsecond", false, 2);
                    break;
                case 10:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("Minute_Microsecond", false, 2);
                    break;
                case 11:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("Minute_Second", false, 2);
                    break;
                case 12:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("Hour_Microsecond", false, 2);
                    break;
                case 13:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("Hour_Second", false, 2);
                    break;
                case 14:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("Hour_Minute", false, 2);
                    break;
                case 15:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("Day_Microsecond", false, 2);
                    break;
                case 16:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("Day_Second", false, 2);
                    break;
                case 17:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("Day_Minute", false, 2);
                    break;
                case 18:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("Day_Hour", false, 2);
                    break;
                case 19:
                    Get();
                    ((SQLExpressionConstant) ei).AddKeyword("Year_Month", false, 2);
                    break;
                default:
                    throw new Exception("Inadmissible value.");
            }

        }

        /// <summary>
        /// Branch 0 reads a qualified name into an SQLTypeUser. Branch 1 builds an SQLTypeStandard
        /// whose Tokens list gets the type keyword and any suffix. Branch 1 has four groups: group
        /// 0 takes no suffix, group 1 takes an optional single size, group 2 takes an optional
        /// precision with an optional scale, and group 3 takes a required list of strings.
        /// </summary>
        public void SQLType(out SQLType st)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    SQLTypeUser(out st);
                    break;
                case 1:
                    // h, nodes and st all lead to the same result: st is the out value, h.Tokens
                    // is nodes, and every later append in this branch goes to nodes.
                    SQLTypeStandard h = new SQLTypeStandard(SQLContext);
                    AstNodeWithList nodes = new AstNodeWithList(SQLContext);
                    h.Tokens = nodes;
                    st = h;
                    switch (GetWayNode().Data)
                    {
                        // Group 0 covers types written as one fixed keyword. Nothing is read after
                        // that keyword's token.
                        case 0:
                            switch (GetWayNode().Data)
                            {
                                case 0:
                                    Get();
                                    nodes.AddKeyword("Bool");
                                    break;
                                case 1:
                                    Get();
                                    nodes.AddKeyword("Boolean");
                                    break;
                                case 2:
                                    Get();
                                    nodes.AddKeyword("Date");
                                    break;
                                case 3:
                                    Get();
                                    nodes.AddKeyword("Time");
                                    break;
                                case 4:
                                    Get();
                                    nodes.AddKeyword("TinyBLOb");
                                    break;
                                case 5:
                                    Get();
                                    nodes.AddKeyword("TinyText");
                                    break;
                                case 6:
                                    Get();
                                    nodes.AddKeyword("MediumBLOb");
                                    break;
                                case 7:
                                    Get();
                                    nodes.AddKeyword("MediumText");
                                    break;
                                case 8:
                                    Get();
                                    nodes.AddKeyword("LongBLOb");
                                    break;
                                case 9:
                                    Get();
                                    nodes.AddKeyword("LongText");
                                    break;
                                case 10:
                                    Get();
                                    nodes.AddKeyword("Geometry");
                                    break;
                                case 11:
                                    Get();
                                    nodes.AddKeyword("Point");
                                    break;
                                case 12:
                                    Get();
                                    nodes.AddKeyword("LineString");
                                    break;
                                case 13:
                                    Get();
                                    nodes.AddKeyword("Polygon");
                                    break;
                                case 14:
                                    Get();
                                    nodes.AddKeyword("MultiGeometry");
                                    break;
                                case 15:
                                    Get();
                                    nodes.AddKeyword("MultiPoint");
                                    break;
                                case 16:
                                    Get();
                                    nodes.AddKeyword("MultiLineString");
                                    break;
                                case 17:
                                    Get();
                                    nodes.AddKeyword("MultiPolygon");
                                    break;
                                default:
                                    throw new Exception("Inadmissible value.");
                            }
                            break;
                        // Group 1 covers types that may take one size. Every case takes one token
                        // except case 12, which takes from one to three.
                        case 1:
                            switch (GetWayNode().Data)
                            {
                                case 0:
                                    Get();
                                    nodes.AddKeyword("Bit");
                                    break;
                                case 1:
                                    Get();
                                    nodes.AddKeyword("TinyInt");
                                    break;
                                case 2:
                                    Get();
                                    nodes.AddKeyword("SmallInt");
                                    break;
                                case 3:
                                    Get();
                                    nodes.AddKeyword("MediumInt");
                                    break;
                                case 4:
                                    Get();
                                    nodes.AddKeyword("Int");
                                    break;
                                case 5:
                                    Get();
                                    nodes.AddKeyword("Integer");
                                    break;
                                case 6:
                                    Get();
                                    nodes.AddKeyword("BigInt");
                                    break;
                                case 7:
                                    Get();
                                    nodes.AddKeyword("TimeStamp");
                                    break;
                                case 8:
                                    Get();
                                    nodes.AddKeyword("Year");
                                    break;
                                case 9:
                                    Get();
                                    nodes.AddKeyword("NChar");
                                    break;
                                case 10:
                                    Get();
                                    nodes.AddKeyword("NVarChar");
                                    break;
                                case 11:
                                    Get();
                                    nodes.AddKeyword("VarChar");
                                    break;
                                // The optional prefix adds "National" and a space. The core is
                                // "Char" or "Character". The optional suffix adds "Varying" using
                                // AddKeyword with true as its second argument.
                                case 12:
                                    if (GetWayNode().Data == 1)
                                    {
                                        Get();
                                        nodes.AddKeyword("National");
                                        nodes.AddSpace();
                                    }
                                    switch (GetWayNode().Data)
                                    {
                                        case 0:
                                            Get();
                                            nodes.AddKeyword("Char");
                                            break;
                                        case 1:
                                            Get();
                                            nodes.AddKeyword("Character");
                                            break;
                                        default:
                                            throw new Exception("Inadmissible value.");
                                    }
                                    if (GetWayNode().Data == 1)
                                    {
                                        Get();
                                        nodes.AddKeyword("Varying", true);
                                    }
                                    break;
                                case 13:
                                    Get();
                                    nodes.AddKeyword("Binary");
                                    break;
                                case 14:
                                    Get();
                                    nodes.AddKeyword("VarBinary");
                                    break;
                                case 15:
                                    Get();
                                    nodes.AddKeyword("BLOb");
                                    break;
                                case 16:
                                    Get();
                                    nodes.AddKeyword("Text");
                                    break;
                                default:
                                    throw new Exception("Inadmissible value.");
                            }
                            // This optional size applies to every group-1 type. The first Get
                            // takes the opening token and the second takes the number, so t.val is
                            // the number text when AddNumber runs. The third Get takes the closing
                            // token after ")" is appended. A size of 20 yields "(", "20", ")" in
                            // nodes.
                            if (GetWayNode().Data == 1)
                            {
                                Get();
                                Get();
                                nodes.AddSymbol("(");
                                nodes.AddNumber(t.val);
                                nodes.AddSymbol(")");
                                Get();
                            }
                            break;
                        // Group 2: of its six keywords, only "Double" can be followed by
                        // "Precision", which is read when the next way node is 1.
                        case 2:
                            switch (GetWayNode().Data)
                            {
                                case 0:
                                    Get();
                                    nodes.AddKeyword("Float");
                                    break;
                                case 1:
                                    Get();
                                    nodes.AddKeyword("Double");
                                    if (GetWayNode().Data == 1)
                                    {
                                        Get();
                                        nodes.AddKeyword("Precision", true);
                                    }
                                    break;
                                case 2:
                                    Get();
                                    nodes.AddKeyword("Decimal");
                                    break;
                                case 3:
                                    Get();
                                    nodes.AddKeyword("Dec");
                                    break;
                                case 4:
                                    Get();
                                    nodes.AddKeyword("Numeric");
                                    break;
                                case 5:
                                    Get();
                                    nodes.AddKeyword("Fixed");
                                    break;
                                default:
                                    throw new Exception("Inadmissible value.");
                            }
                            // Two Gets take the opening token and the precision, and an optional
                            // second pair takes the separator and the scale. Each number is copied
                            // from t.val right after its Get. Precision 10 with scale 2 gives "(",
                            // "10", ",", "2", ")". Without a scale, the "," and second number are
                            // left out.
                            if (GetWayNode().Data == 1)
                            {
                                Get();
                                Get();
                                nodes.AddSymbol("(");
                                nodes.AddNumber(t.val);
                                if (GetWayNode().Data == 1)
                                {
                                    Get();
                                    Get();
                                    nodes.AddSymbol(",");
                                    nodes.AddNumber(t.val);
                                }
                                Get();
                                nodes.AddSymbol(")");
                            }
                            break;
                        case 3:
                            switch (GetWayNode().Data)
                            {
                                case 0:
                                    Get();
                                    nodes.AddKeyword("Enum");
                                    break;
                                case 1:
                                    Get();
                                    nodes.AddKeyword("Set");
                                    break;
                                default:
                                    throw new Exception("Inadmissible value.");
                            }
                            // This consumes "(" after Enum or Set. At least one string literal is
                            // required, and the Get() after the list consumes ")". Both the "(" and
                            // the ")" symbols are added to the tokens.
                            Get();
                            nodes.AddSymbol("(");
                            AstTokenString ts;
                            stringLiteral(out ts);
                            nodes.AddNode(ts);
                            // For each further value, Get takes the separator token, then the
                            // string is read and appended after a ",". A single value produces no
                            // ",".
                            while (GetWayNode().Data == 1)
                            {
                                Get();
                                stringLiteral(out ts);
                                nodes.AddSymbol(",");
                                nodes.AddNode(ts);
                            }
                            nodes.AddSymbol(")");
                            Get();
                            break;
                        default:
                            throw new Exception("Inadmissible value.");
                    }
                    break;
                default:
                    throw new Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// The out parameter named t hides the parser's token field t inside this method, so t here
        /// is the new SQLTypeUser, not the current token. qualifiedName fills its TypeName field
        /// directly.
        /// </summary>
        public void SQLTypeUser(out SQLType t)
        {
            t = new SQLTypeUser(SQLContext);
            qualifiedName(out ((SQLTypeUser) t).TypeName);
        }

        /// <summary>
        /// Reads one or more identifiers; every one except the last is followed by a separator
        /// token taken with Get. Each identifier is inserted at index 0, so the stored order is
        /// reversed: reading A, B, C gives C, B, A, with the last identifier read at index 0. A
        /// single identifier skips the loop.
        /// </summary>
        public void qualifiedName(out SQLQualifiedName qn)
        {
            qn = new SQLQualifiedName(SQLContext);
            AstTokenIdentifier id_;
            while (GetWayNode().Data == 1)
            {
                identifier(out id_);
                Get();
                qn.Insert(0, id_);
            }
            identifier(out id_);
            qn.Insert(0, id_);
        }

        /// <summary>
        /// Only two names are accepted, written with the fixed spellings "Left" or "Right" through
        /// AddBuiltin.
        /// </summary>
        public void builtInFunctionName(out SQLQualifiedName qn)
        {
            qn = new SQLQualifiedName(SQLContext);
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    qn.AddBuiltin("Left");
                    break;
                case 1:
                    Get();
                    qn.AddBuiltin("Right");
                    break;
                default:
                    throw new Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// Each of the 33 branches takes exactly one token and stores nothing. The consumed token
        /// remains in t, which is how constant obtains the variable's text afterwards.
        /// </summary>
        public void systemVariable()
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
                default:
                    throw new Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// Each of the 41 branches takes one token and builds nothing. The token's text is left in
        /// t.val for whatever runs next.
        /// </summary>
        public void keywordAsIdentifier()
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
                default:
                    throw new Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// Chooses between date-time fields and time-zone fields. Both sub-rules consume the token
        /// and return a keyword with a fixed spelling.
        /// </summary>
        public void extractField(out AstTokenKeyword kw)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    datetimeField(out kw);
                    break;
                case 1:
                    timeZoneField(out kw);
                    break;
                default:
                    throw new Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// "Second" is handled here rather than in nonSecondDatetimeField, so that rule covers only
        /// Year to Minute.
        /// </summary>
        public void datetimeField(out AstTokenKeyword kw)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    nonSecondDatetimeField(out kw);
                    break;
                case 1:
                    Get();
                    kw = new AstTokenKeyword(SQLContext, "Second");
                    break;
                default:
                    throw new Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// The keyword text comes from the branch, not the token: branch 0 always gives
        /// "TimeZone_Hour" and branch 1 always gives "TimeZone_Minute".
        /// </summary>
        public void timeZoneField(out AstTokenKeyword kw)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    kw = new AstTokenKeyword(SQLContext, "TimeZone_Hour");
                    break;
                case 1:
                    Get();
                    kw = new AstTokenKeyword(SQLContext, "TimeZone_Minute");
                    break;
                default:
                    throw new Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// Each of the five branches takes one token and returns a new keyword: Year, Month, Day,
        /// Hour or Minute, in that order.
        /// </summary>
        public void nonSecondDatetimeField(out AstTokenKeyword kw)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    kw = new AstTokenKeyword(SQLContext, "Year");
                    break;
                case 1:
                    Get();
                    kw = new AstTokenKeyword(SQLContext, "Month");
                    break;
                case 2:
                    Get();
                    kw = new AstTokenKeyword(SQLContext, "Day");
                    break;
                case 3:
                    Get();
                    kw = new AstTokenKeyword(SQLContext, "Hour");
                    break;
                case 4:
                    Get();
                    kw = new AstTokenKeyword(SQLContext, "Minute");
                    break;
                default:
                    throw new Exception("Inadmissible value.");
            }
        }

        /// <summary>
        /// Each WayCalc override here forwards its WayCalc list to one grammar rule's WayCalc
        /// method, and the Parse override after it runs that same rule. The eight pairs cover
        /// select, sub-select, object name, expression, select item, logical expression, from
        /// source and identifier.
        /// </summary>
        public override void ParseSelectWayCalc(WayPointList ways)
        {
            selectStatementWayCalc(ways);
        }

        public override SQLSelectStatement ParseSelect()
        {
            SQLSelectStatement stat;
            selectStatement(out stat);
            return stat;
        }

        public override void ParseSubQueryWayCalc(WayPointList ways)
        {
            subSelectStatementWayCalc(ways);
        }

        public override SQLSubSelectStatement ParseSubQuery()
        {
            SQLSubSelectStatement stat;
            subSelectStatement(out stat);
            return stat;
        }

        public override void ParseObjectNameWayCalc(WayPointList ways)
        {
            dbObjectWayCalc(ways);
        }

        public override SQLDatabaseObject ParseObjectName()
        {
            SQLDatabaseObject obj;
            dbObject(out obj);
            return obj;
        }

        public override void ParseExpressionWayCalc(WayPointList ways)
        {
            expressionWayCalc(ways);
        }

        public override SQLExpressionItem ParseExpression()
        {
            SQLExpressionItem ei;
            expression(out ei);
            return ei;
        }

        public override void ParseSelectItemWayCalc(WayPointList ways)
        {
            selectItemWayCalc(ways);
        }

        public override SQLSelectItem ParseSelectItem()
        {
            SQLSelectItem col;
            selectItem(out col);
            return col;
        }

        public override void ParseLogicalExpressionWayCalc(WayPointList ways)
        {
            expressionLogicalWayCalc(ways);
        }

        public override SQLExpressionItem ParseLogicalExpression()
        {
            SQLExpressionItem ei;
            expressionLogical(out ei);
            return ei;
        }

        /// <summary>
        /// FromSource maps to the subTableSource rule in both the WayCalc and the Parse override.
        /// </summary>
        public override void ParseFromSourceWayCalc(WayPointList ways)
        {
            subTableSourceWayCalc(ways);
        }

        public override SQLFromSource ParseFromSource()
        {
            SQLFromSource fs;
            subTableSource(out fs);
            return fs;
        }

        public override void ParseIdentifierWayCalc(WayPointList ways)
        {
            identifierWayCalc(ways);
        }

        /// <summary>
        /// The local t hides the parser's token field t inside this method. The returned value is
        /// the identifier read by identifier, not the current token.
        /// </summary>
        public override AstTokenIdentifier ParseIdentifier()
        {
            AstTokenIdentifier t;
            identifier(out t);
            return t;
        }
    }
}
