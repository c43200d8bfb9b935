/*
 * Recursive-descent parsing of a model clause and of the boolean predicate grammar it uses,
 * turning tokens into AST nodes. Each method reads GetWayNode().Data to pick an alternative,
 * consumes that alternative's tokens with Get(), and fills the node it created into its out
 * parameter or into the node it was given. ParseModelMain drives the model path through column
 * clauses, partition and column lists, then the rules clause and its rule items. Boolean parsing
 * descends from and-lists through negation to ParsePredicate. All methods share the parser's token
 * position, so they must run in grammar order, and a choice value that no switch case lists throws
 * an Exception.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class QueryGrammarParser3 : BaseParser
{
    /// <summary>
    /// Parses a whole model clause in fixed order: an optional name, the column clauses, optional
    /// cell reference options, then the rules clause, which is always parsed. A choice value of 1
    /// at each optional point means that part is present. Skipping or reordering a call would leave
    /// the shared token position in the wrong place for every later step.
    /// </summary>
    public void ParseModelMain(out OracleSQLModelMain model)
    {
        model = new OracleSQLModelMain(SQLContext);
        if (GetWayNode().Data == 1)
        {
            // The token that introduces the name is consumed before the identifier itself is
            // parsed.
            Get();
            ParseIdentifier(out model.Name);
        }
        ParseModelColumnClauses(out model.ColumnClauses);
        {
            if (GetWayNode().Data == 1)
            {
                ParseCellReferenceOptions(out model.CellReferenceOptions);
            }
        }
        ParseModelRulesClause(out model.RulesClause);
    }
    /// <summary>
    /// The optional partition part comes first. Then three fixed tokens precede the first column
    /// list, three more precede the second, and one token closes the clause. These token counts are
    /// not checked here, so a change in the grammar must be matched by a change in the Get() calls.
    /// </summary>
    public void ParseModelColumnClauses(out OracleSQLModelColumnClauses clauses)
    {
        clauses = new OracleSQLModelColumnClauses(SQLContext);
        if (GetWayNode().Data == 1)
        {
            // The partition node is created here rather than inside ParsePartitionClause, because
            // that method writes into a node it is given and has no out parameter.
            clauses.Partition = new AstNodeWithList(SQLContext);
            ParsePartitionClause(clauses.Partition);
            // The alias is only looked for once a partition clause has been parsed, so a model
            // with no partition never gets a PartitionAlias.
            if (GetWayNode().Data == 1)
            {
                ParseIdentifier(out clauses.PartitionAlias);
            }
        }
        Get();
        Get();
        Get();
        ParseModelColumnsList(out clauses.Columns1);
        Get();
        Get();
        Get();
        ParseModelColumnsList(out clauses.Columns2);
        Get();
    }
    /// <summary>
    /// Reads a leading token, then an update type, an order type and an optional iterate part,
    /// followed by a token and one or more rule items separated by one token each, and finally a
    /// closing token. The order type accepts only choices 0 and 1; any other value throws.
    /// </summary>
    public void ParseModelRulesClause(out OracleSQLModelRulesClause rules)
    {
        rules = new OracleSQLModelRulesClause(SQLContext);
        Get();
        // Choice 0 consumes nothing and keeps None. Choices 1 and 2 each consume one token. With
        // choice 2, a further choice of 1 consumes one more token and raises Upsert to UpsertAll.
        switch (GetWayNode().Data)
        {
            case 0:
                {
                    rules.UpdateType = OracleSQLModelUpdateType.None;
                    break;
                }
            case 1:
                {
                    Get();
                    rules.UpdateType = OracleSQLModelUpdateType.Update;
                    break;
                }
            case 2:
                {
                    Get();
                    rules.UpdateType = OracleSQLModelUpdateType.Upsert;
                    if (GetWayNode().Data == 1)
                    {
                        Get();
                        rules.UpdateType = OracleSQLModelUpdateType.UpsertAll;
                    }
                    break;
                }
            default:
                {
                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
                }
        }
        switch (GetWayNode().Data)
        {
            case 0:
                {
                    rules.OrderType = OracleSQLModelOrderType.None;
                    break;
                }
            case 1:
                {
                    // Inside the ordered branch, a second choice decides between Automatic and
                    // Sequental. One more token is then consumed after either of them.
                    switch (GetWayNode().Data)
                    {
                        case 0:
                            {
                                Get();
                                rules.OrderType = OracleSQLModelOrderType.Automatic;
                                break;
                            }
                        case 1:
                            {
                                Get();
                                rules.OrderType = OracleSQLModelOrderType.Sequental;
                                break;
                            }
                        default:
                            {
                                throw new Exception(ResourceStrings.GetInternedString("", 63448));
                            }
                    }
                    Get();
                    break;
                }
            default:
                {
                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
                }
        }
        {
            if (GetWayNode().Data == 1)
            {
                Get();
                Get();
                Get();
                // The count is the text of the third token taken since the optional check. It
                // relies on CurrentToken holding the token read by the last Get(), so adding or
                // removing a Get() above this line would change which token becomes the number.
                rules.IterateCount = new AstTokenNumber(SQLContext, CurrentToken.val);
                Get();
                {
                    if (GetWayNode().Data == 1)
                    {
                        // Two tokens come before the until condition and one after it; the
                        // condition itself is a full or-expression.
                        Get();
                        Get();
                        ParseOrExpression(out rules.IterateUntil);
                        Get();
                    }
                }
            }
        }
        Get();
        // At least one rule item is required. Each further item is parsed only when the choice is
        // 1, and its separator token is consumed first.
        OracleSQLModelRuleItem rule;
        ParseModelRuleItem(out rule);
        rules.Add(rule);
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseModelRuleItem(out rule);
            rules.Add(rule);
        }
        Get();
    }
    /// <summary>
    /// Builds one rule item: an update type using the same mapping as the rules clause, a cell
    /// assignment, an optional ordering clause, one separating token, and finally the rule's
    /// expression.
    /// </summary>
    public void ParseModelRuleItem(out OracleSQLModelRuleItem rule)
    {
        rule = new OracleSQLModelRuleItem(SQLContext);
        switch (GetWayNode().Data)
        {
            case 0:
                {
                    rule.UpdateType = OracleSQLModelUpdateType.None;
                    break;
                }
            case 1:
                {
                    Get();
                    rule.UpdateType = OracleSQLModelUpdateType.Update;
                    break;
                }
            case 2:
                {
                    Get();
                    rule.UpdateType = OracleSQLModelUpdateType.Upsert;
                    if (GetWayNode().Data == 1)
                    {
                        Get();
                        rule.UpdateType = OracleSQLModelUpdateType.UpsertAll;
                    }
                    break;
                }
            default:
                {
                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
                }
        }
        ParseModelCellAssignment(out rule.CellAssignment);
        {
            if (GetWayNode().Data == 1)
            {
                ParseOrderByClause(out rule.OrderByClause);
            }
        }
        Get();
        ParseExpressionItem(out rule.Expression);
    }
    /// <summary>
    /// Parses the measure column, one opening token, one or more operand nodes separated by a token
    /// each, and one closing token. Operands are added in the order they are read.
    /// </summary>
    public void ParseModelCellAssignment(out OracleSQLModelCellAssignment assignment)
    {
        assignment = new OracleSQLModelCellAssignment(SQLContext);
        ParseObjectColumn(out assignment.MeasureColumn);
        Get();
        AstNode node;
        ParseOperandNode(out node);
        assignment.Add(node);
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseOperandNode(out node);
            assignment.Add(node);
        }
        Get();
    }
    /// <summary>
    /// Builds a possibly qualified column. Each part is inserted at index 0, so parts end up stored
    /// in reverse reading order. For example, reading a, b and then c gives [a], then [b, a], then
    /// [c, b, a]. A database link and an outer-join marker are optional extras at the end.
    /// </summary>
    public void ParseObjectColumn(out SQLObjectColumn column)
    {
        column = new SQLObjectColumn(SQLContext);
        AstTokenIdentifier identifier;
        while (GetWayNode().Data == 1)
        {
            ParseIdentifier(out identifier);
            column.Insert(0, identifier);
            // This consumes the token that follows each leading identifier before the loop checks
            // for another one.
            Get();
        }
        switch (GetWayNode().Data)
        {
            case 0:
                {
                    ParseIdentifier(out identifier);
                    column.Insert(0, identifier);
                    break;
                }
            case 1:
                {
                    // With this choice, a fixed keyword takes the final position instead of an
                    // identifier, and it is inserted at index 0 like the other parts.
                    Get();
                    column.InsertKeyword(0, ResourceStrings.GetInternedString("", 58287), false, OutputOptions.AddSpaceOutside);
                    break;
                }
            default:
                {
                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
                }
        }
        {
            if (GetWayNode().Data == 1)
            {
                Get();
                ParseQualifiedName7(out column.DBLink);
            }
        }
        {
            if (GetWayNode().Data == 1)
            {
                // The three consumed tokens are not stored. Only the OuterJoin flag records that
                // they were present.
                Get();
                Get();
                Get();
                column.OuterJoin = true;
            }
        }
    }
    /// <summary>
    /// Both alternatives yield an SQLExpressionItem, which is returned as an AstNode. Choice 0
    /// allows a full or-expression, while choice 1 allows only a single expression item.
    /// </summary>
    public void ParseOperandNode(out AstNode node)
    {
        SQLExpressionItem expression;
        switch (GetWayNode().Data)
        {
            case 0:
                {
                    ParseOrExpression(out expression);
                    node = expression;
                    break;
                }
            case 1:
                {
                    ParseExpressionItem(out expression);
                    node = expression;
                    break;
                }
            default:
                {
                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
                }
        }
    }
    /// <summary>
    /// Two introducing tokens are consumed, and the same two keywords are written into the given
    /// node, so its text is built from fixed strings rather than from the tokens' text. Choice 0
    /// parses a bracketed list and emits opening and closing symbols. Choice 1 parses the same list
    /// with no brackets.
    /// </summary>
    public void ParsePartitionClause(AstNodeWithList partition)
    {
        Get();
        Get();
        partition.Keyword(ResourceStrings.GetInternedString("", 58367)).Space().Keyword(ResourceStrings.GetInternedString("", 63667));
        SQLExpressionItem expression;
        switch (GetWayNode().Data)
        {
            case 0:
                {
                    Get();
                    ParseExpressionItem(out expression);
                    partition.Space();
                    // The first expression follows one space and, in the bracketed form, the
                    // opening symbol. Each later expression is preceded by a separator symbol and
                    // a space.
                    partition.Symbol(ResourceStrings.GetInternedString("", 57973)).Add(expression);
                    while (GetWayNode().Data == 1)
                    {
                        Get();
                        ParseExpressionItem(out expression);
                        partition.Symbol(ResourceStrings.GetInternedString("", 62373)).Space().Add(expression);
                    }
                    // This consumes the closing token of the bracketed form. Choice 1 has no
                    // matching Get(), because it had no opening token.
                    Get();
                    partition.Symbol(ResourceStrings.GetInternedString("", 62372));
                    break;
                }
            case 1:
                {
                    ParseExpressionItem(out expression);
                    partition.Space().Add(expression);
                    while (GetWayNode().Data == 1)
                    {
                        Get();
                        ParseExpressionItem(out expression);
                        partition.Symbol(ResourceStrings.GetInternedString("", 62373)).Space().Add(expression);
                    }
                    break;
                }
            default:
                {
                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
                }
        }
    }
    /// <summary>
    /// Parses one or more model columns, consuming a separator token before each column after the
    /// first.
    /// </summary>
    public void ParseModelColumnsList(out OracleSQLModelColumnsList list)
    {
        list = new OracleSQLModelColumnsList(SQLContext);
        OracleSQLModelColumn column;
        ParseModelColumn(out column);
        list.Add(column);
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseModelColumn(out column);
            list.Add(column);
        }
    }
    /// <summary>
    /// The alias object is created only when the first check is 1. The nested check then decides
    /// whether one extra token is consumed and AsKeyword is set. After that, ParseAliasExpression
    /// fills the alias in place.
    /// </summary>
    public void ParseModelColumn(out OracleSQLModelColumn column)
    {
        column = new OracleSQLModelColumn(SQLContext);
        ParseExpressionItem(out column.Expression);
        if (GetWayNode().Data == 1)
        {
            column.Alias = new SQLAliasExpressionAlias(SQLContext);
            if (GetWayNode().Data == 1)
            {
                Get();
                ((SQLAliasExpressionAlias)column.Alias).AsKeyword = true;
            }
            ParseAliasExpression(column.Alias);
        }
    }
    /// <summary>
    /// Choice 0 returns an empty SQLSelectItems instead of null, so callers always receive a list.
    /// Choice 1 reads one or more items separated by a token each.
    /// </summary>
    public void ParseSelectItems(out SQLSelectItems items)
    {
        items = new SQLSelectItems(SQLContext);
        switch (GetWayNode().Data)
        {
            case 0:
                {
                    break;
                }
            case 1:
                {
                    SQLSelectItem item;
                    ParseSelectItem8(out item);
                    items.Add(item);
                    while (GetWayNode().Data == 1)
                    {
                        Get();
                        ParseSelectItem8(out item);
                        items.Add(item);
                    }
                    break;
                }
            default:
                {
                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
                }
        }
    }
    /// <summary>
    /// Parses one or more expression items, consuming a separator token between them. The list is
    /// never empty on return.
    /// </summary>
    public void ParseExpressionList2(out SQLExpressionList list)
    {
        list = new SQLExpressionList(SQLContext);
        SQLExpressionItem expression;
        ParseExpressionItem(out expression);
        list.Add(expression);
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseExpressionItem(out expression);
            list.Add(expression);
        }
    }
    /// <summary>
    /// Builds one flat SQLExpressionAnd node only when at least two operands exist. For example,
    /// operands A, B and C give a single And node holding [A, B, C], while a lone operand A is
    /// returned unchanged with no wrapper.
    /// </summary>
    public void ParseAndExpression(out SQLExpressionItem expression)
    {
        SQLExpressionAnd andExpression = null;
        ParseNotExpression(out expression);
        while (GetWayNode().Data == 1)
        {
            Get();
            // The And node is created lazily on the first continuation, and the operand already
            // parsed is moved into it before the next operand is read.
            if (andExpression == null)
            {
                andExpression = new SQLExpressionAnd(SQLContext);
                andExpression.Add(expression);
            }
            ParseNotExpression(out expression);
            andExpression.Add(expression);
        }
        if (andExpression != null)
        {
            expression = andExpression;
        }
    }
    /// <summary>
    /// Each negation token wraps the result of a recursive call. Two negation tokens in a row
    /// therefore give SQLExpressionNot(SQLExpressionNot(predicate)).
    /// </summary>
    public void ParseNotExpression(out SQLExpressionItem expression)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                {
                    Get();
                    ParseNotExpression(out expression);
                    expression = new SQLExpressionNot(SQLContext, expression);
                    break;
                }
            case 1:
                {
                    ParsePredicate(out expression);
                    break;
                }
            default:
                {
                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
                }
        }
    }
    /// <summary>
    /// Selects among four outer forms: a bracketed or-expression, a left operand followed by an
    /// operator form, an EXISTS-style subquery node, and a builtin logical function.
    /// </summary>
    public void ParsePredicate(out SQLExpressionItem expression)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                {
                    Get();
                    ParseOrExpression(out expression);
                    Get();
                    expression = new SQLExpressionBrackets(SQLContext, expression);
                    break;
                }
            case 1:
                {
                    // Choice 0 leaves the left operand null, so whichever operator node is built
                    // next receives a null left side.
                    switch (GetWayNode().Data)
                    {
                        case 0:
                            {
                                expression = null;
                                break;
                            }
                        case 1:
                            {
                                ParseExpressionItem(out expression);
                                break;
                            }
                        default:
                            {
                                throw new Exception(ResourceStrings.GetInternedString("", 63448));
                            }
                    }
                    bool haveNot = false;
                    switch (GetWayNode().Data)
                    {
                        case 0:
                            {
                                Get();
                                // The operator and the two possible constant keywords come from
                                // fixed strings. The right-hand constant is built from the chosen
                                // keyword, not from the token text.
                                SQLOperator op = new SQLOperator(SQLContext, ResourceStrings.GetInternedString("", 63182));
                                SQLExpressionConstant constant = new SQLExpressionConstant(SQLContext);
                                switch (GetWayNode().Data)
                                {
                                    case 0:
                                        {
                                            Get();
                                            constant.AddKeyword(ResourceStrings.GetInternedString("", 61645), false, OutputOptions.AddSpaceOutside);
                                            break;
                                        }
                                    case 1:
                                        {
                                            Get();
                                            constant.AddKeyword(ResourceStrings.GetInternedString("", 58449), false, OutputOptions.AddSpaceOutside);
                                            break;
                                        }
                                    default:
                                        {
                                            throw new Exception(ResourceStrings.GetInternedString("", 63448));
                                        }
                                }
                                expression = new SQLExpressionOperatorBinary(SQLContext, expression, op, constant);
                                break;
                            }
                        case 1:
                            {
                                SQLOperator op;
                                ParseComparisonOperator(out op);
                                SQLExpressionOperatorBinary binary;
                                // The binary node is assigned before its right side is parsed.
                                // Both branches then write straight into binary.RExpression
                                // through the out argument.
                                expression = binary = new SQLExpressionOperatorBinary(SQLContext, expression, op);
                                switch (GetWayNode().Data)
                                {
                                    case 0:
                                        {
                                            ParseExpressionItem(out binary.RExpression);
                                            break;
                                        }
                                    case 1:
                                        {
                                            ParseComparisonWithSet(out binary.RExpression);
                                            break;
                                        }
                                    default:
                                        {
                                            throw new Exception(ResourceStrings.GetInternedString("", 63448));
                                        }
                                }
                                break;
                            }
                        case 2:
                            {
                                Get();
                                {
                                    // A choice of 1 consumes one token and sets haveNot. The token
                                    // after it is always consumed before the SQLExpressionIsNull
                                    // node is made.
                                    if (GetWayNode().Data == 1)
                                    {
                                        Get();
                                        haveNot = true;
                                    }
                                }
                                Get();
                                expression = new SQLExpressionIsNull(SQLContext, expression);
                                ((SQLExpressionIs)expression).HaveNot = haveNot;
                                break;
                            }
                        case 3:
                            {
                                SQLExpressionLikeTemplate like;
                                expression = like = new SQLExpressionLikeTemplate(SQLContext, expression);
                                {
                                    if (GetWayNode().Data == 1)
                                    {
                                        Get();
                                        like.HaveNot = true;
                                    }
                                }
                                Get();
                                // LikeOperator is always set to one fixed string, whatever token
                                // was consumed just before it.
                                like.LikeOperator = ResourceStrings.GetInternedString("", 61178);
                                ParseExpressionItem(out like.Like);
                                {
                                    if (GetWayNode().Data == 1)
                                    {
                                        Get();
                                        ParseExpressionItem(out like.Escape);
                                    }
                                }
                                break;
                            }
                        case 4:
                            {
                                SQLExpressionBetween between = new SQLExpressionBetween(SQLContext, expression);
                                // A choice of 1 marks negation. One token is consumed before the
                                // minimum and one between the minimum and the maximum.
                                between.LExpression = expression;
                                expression = between;
                                {
                                    if (GetWayNode().Data == 1)
                                    {
                                        Get();
                                        between.HaveNot = true;
                                    }
                                }
                                Get();
                                ParseExpressionItem(out between.Min);
                                Get();
                                ParseExpressionItem(out between.Max);
                                break;
                            }
                        case 5:
                            {
                                {
                                    if (GetWayNode().Data == 1)
                                    {
                                        Get();
                                        haveNot = true;
                                    }
                                }
                                Get();
                                SQLExpressionItem setExpression;
                                ParseExpressionItem(out setExpression);
                                SQLExpressionIn inExpression;
                                // The set is parsed as an ordinary expression item and then
                                // reshaped according to its node type. A select becomes an
                                // SQLExpressionInSubQuery. An expression list gives its items to
                                // an SQLExpressionInSet. Any other node becomes the single set
                                // item, with one bracket level removed first if the node is
                                // brackets.
                                if (setExpression is SQLExpressionSelect)
                                {
                                    inExpression = new SQLExpressionInSubQuery(SQLContext, expression);
                                    ((SQLExpressionInSubQuery)inExpression).SubQuery = ((SQLExpressionSelect)setExpression).SubQuery;
                                    ((SQLExpressionSelect)setExpression).SubQuery = null;
                                    setExpression.Dispose();
                                }
                                else
                                {
                                    inExpression = new SQLExpressionInSet(SQLContext, expression);
                                    if (setExpression is SQLExpressionExpressionList)
                                    {
                                        ((SQLExpressionInSet)inExpression).SetItems = ((SQLExpressionExpressionList)setExpression).Items;
                                        ((SQLExpressionExpressionList)setExpression).Items = null;
                                        setExpression.Dispose();
                                    }
                                    else
                                    {
                                        ((SQLExpressionInSet)inExpression).SetItems = new SQLExpressionList(SQLContext);
                                        if (setExpression is SQLExpressionBrackets)
                                        {
                                            SQLExpressionBrackets brackets = (SQLExpressionBrackets)setExpression;
                                            setExpression = brackets.LExpression;
                                            brackets.LExpression = null;
                                            brackets.Dispose();
                                        }
                                        ((SQLExpressionInSet)inExpression).SetItems.Add(setExpression);
                                    }
                                }
                                // haveNot is applied only once the IN node type has been chosen,
                                // because the negation choice is read before the set expression is
                                // parsed.
                                inExpression.HaveNot = haveNot;
                                expression = inExpression;
                                break;
                            }
                        default:
                            {
                                throw new Exception(ResourceStrings.GetInternedString("", 63448));
                            }
                    }
                    break;
                }
            case 2:
                {
                    // Two tokens come before the subquery and one closing token after it.
                    Get();
                    Get();
                    expression = new SQLExpressionExists(SQLContext);
                    ParseSubSelectStatement(out ((SQLExpressionExists)expression).SubQuery);
                    Get();
                    break;
                }
            case 3:
                {
                    Get();
                    Get();
                    SQLExpressionList parameters;
                    ParseExpressionList(out parameters);
                    Get();
                    // The function name is a single builtin token taken from a fixed string, and
                    // the parsed list becomes its parameters. The three consumed tokens around the
                    // list are not stored.
                    expression = new SQLExpressionLogicalFunction(SQLContext);
                    ((SQLExpressionLogicalFunction)expression).Name = new SQLQualifiedName(SQLContext);
                    ((SQLExpressionLogicalFunction)expression).Name.Add(new AstTokenBuiltin(SQLContext, ResourceStrings.GetInternedString("", 60578)));
                    ((SQLExpressionLogicalFunction)expression).Params = parameters;
                    break;
                }
            default:
                {
                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
                }
        }
    }
    /// <summary>
    /// Every one of the nine alternatives consumes exactly one token. The operator is then built
    /// from CurrentToken's text after the switch, so adding an operator only needs a new case. An
    /// unlisted choice throws before op is assigned.
    /// </summary>
    public void ParseComparisonOperator(out SQLOperator op)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                {
                    Get();
                    break;
                }
            case 1:
                {
                    Get();
                    break;
                }
            case 2:
                {
                    Get();
                    break;
                }
            case 3:
                {
                    Get();
                    break;
                }
            case 4:
                {
                    Get();
                    break;
                }
            case 5:
                {
                    Get();
                    break;
                }
            case 6:
                {
                    Get();
                    break;
                }
            case 7:
                {
                    Get();
                    break;
                }
            case 8:
                {
                    Get();
                    break;
                }
            default:
                {
                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
                }
        }
        op = new SQLOperator(SQLContext, CurrentToken.val);
    }
}
}
