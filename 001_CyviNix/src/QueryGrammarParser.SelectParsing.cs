internal partial class QueryGrammarParser : CyviNix.SyveVio.BaseParser {
    /// <summary>
    /// Runs a fixed chain of steps against one shared wayPoints list: two Expect checks with fixed
    /// codes, an optional keyword suffix, a simple term, a list of alternative clauses, then a
    /// closing Expect. Every step works on the same list in turn, so reordering them changes the
    /// sequence this rule accepts.
    /// </summary>
    public void ParseFromItems(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 12);
        Expect(wayPoints, 254);
        ParseOptionalKeywordSuffix(wayPoints);
        ParseSimpleTerm(wayPoints);
        ParseAlternativeClauseList(wayPoints);
        Expect(wayPoints, 255);
    }
    
    /// <summary>
    /// Uses the same framing as ParseFromItems, with a different leading code. Between the two
    /// framing Expect calls come a simple term, an operator pair and the join part, in that order.
    /// </summary>
    public void ParseGroupItems(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 54);
        Expect(wayPoints, 254);
        ParseSimpleTerm(wayPoints);
        ParseAlternativeOperatorPair(wayPoints);
        ParseJoinPart(wayPoints);
        Expect(wayPoints, 255);
    }
    
    /// <summary>
    /// The body between the framing codes is a three-way alternative, then a
    /// keyword-or-alternative, then an Expect with a fixed code that must sit directly before the
    /// final simple term.
    /// </summary>
    public void ParseIntoItems(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 284);
        Expect(wayPoints, 254);
        ParseThreeWayAlternative(wayPoints);
        ParseKeywordOrAlternative(wayPoints);
        Expect(wayPoints, 95);
        ParseSimpleTerm(wayPoints);
        Expect(wayPoints, 255);
    }
    
    /// <summary>
    /// Has no closing Expect, unlike the framed rules above: after the leading code it ends with a
    /// simple term and a comparison-operator choice.
    /// </summary>
    public void ParseOrderTerms(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 119);
        ParseSimpleTerm(wayPoints);
        ParseComparisonOperatorChoice(wayPoints);
    }
    
    /// <summary>
    /// Only forwards to another rule. ParseFromItems and ParseGroupItems use it as their tail, so
    /// changing what ParseTrailingClauseChoice accepts changes both of them.
    /// </summary>
    public void ParseJoinPart(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseTrailingClauseChoice(wayPoints);
    }
    
    public void ParseHavingPart(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseWhereClause2(wayPoints);
    }
    
    /// <summary>
    /// A repeating operand list must come before the separator. ParseHavingPart reaches this rule
    /// only through delegation.
    /// </summary>
    public void ParseWhereClause2(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseRepeatingOperandList(wayPoints);
        ParseSeparator(wayPoints);
    }
    
    public void ParseSetClause2(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseThreeWayChoice(wayPoints);
    }
    
    public void ParseValuesClause(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseKeywordOperatorChoice(wayPoints);
    }
    
    public void ParseUpdateClause(CyviNix.SyveVio.WayPointList wayPoints) {
        ApplyLeadingKeywordChoices(wayPoints);
    }
    
    public void ParseDeleteClause(CyviNix.SyveVio.WayPointList wayPoints) {
        ApplyFunctionNameChoices(wayPoints);
    }
    
    public void ParseInsertClause(CyviNix.SyveVio.WayPointList wayPoints) {
        ApplyTrailingKeywordChoices(wayPoints);
    }
    
    public void ParseReplaceClause(CyviNix.SyveVio.WayPointList wayPoints) {
        ApplyTypeSuffixChoices(wayPoints);
    }
    
    public void ParseTerminator(CyviNix.SyveVio.WayPointList wayPoints) {
        ApplyOrderKeywordChoices(wayPoints);
    }
    
    /// <summary>
    /// The current way node's Data value picks the top-level form: 0 parses a full select
    /// statement, and 1 parses an OR expression followed by one optional token. Both parsed results
    /// stay in locals and are dropped. Any other value throws, and the message carries that value.
    /// </summary>
    public void ParseQuery() {
        CyviNix.SyveVio.SQLSelectStatement statement;
        CyviNix.SyveVio.SQLExpressionItem expression;
        int choice = GetWayNode().Data;
        switch (choice) {
            case 0:
                ParseSelectStatement(out statement);
                break;
            case 1:
                ParseOrExpression(out expression);
                if (GetWayNode().Data == 1) {
                    Get();
                }
                break;
            default:
                throw new System.Exception("Unexpected value " + choice);
        }
    }
    
    /// <summary>
    /// Creates the statement bound to SQLContext before parsing, so the caller always gets a
    /// non-null object. The statement is passed straight to ParseSubQueryUnions as the collection
    /// that receives the select operands. One optional trailing token is consumed afterwards.
    /// </summary>
    public void ParseSelectStatement(out CyviNix.SyveVio.SQLSelectStatement statement) {
        statement = new CyviNix.SyveVio.SQLSelectStatement(SQLContext);
        ParseSubQueryUnions(statement);
        if (GetWayNode().Data == 1) {
            Get();
        }
    }
    
    /// <summary>
    /// Builds one flat OR node instead of a nested chain. With a single operand the caller gets
    /// that operand unwrapped. The SQLExpressionOr is created only when a second operand appears,
    /// and the first operand is added to it then. Example: a alone gives a; a, separator, b,
    /// separator, c gives one Or holding [a, b, c].
    /// </summary>
    public void ParseOrExpression(out CyviNix.SyveVio.SQLExpressionItem expression) {
        CyviNix.SyveVio.SQLExpressionOr orExpression = null;
        ParseOrExpression2(out expression);
        while (GetWayNode().Data == 1) {
            int choice = GetWayNode().Data;
            switch (choice) {
                // Both separator alternatives only consume their token, so either spelling
                // produces the same tree.
                case 0:
                    Get();
                    break;
                case 1:
                    Get();
                    break;
                default:
                    throw new System.Exception("Unexpected value " + choice);
            }
            if (orExpression == null) {
                orExpression = new CyviNix.SyveVio.SQLExpressionOr(SQLContext);
                orExpression.Add(expression);
            }
            ParseOrExpression2(out expression);
            orExpression.Add(expression);
        }
        if (orExpression != null) {
            expression = orExpression;
        }
    }
    
    /// <summary>
    /// The first operand is added with no operator. Each later operand is tagged with the operator
    /// text and the All flag that came before it. Operands that come back null are skipped, along
    /// with their operator.
    /// </summary>
    public void ParseSubQueryUnions(CyviNix.SyveVio.SQLSubQueryExpressions unions) {
        CyviNix.SyveVio.SQLSubQueryExpression subQuery;
        ParseSubQueryOperand(out subQuery);
        if (subQuery != null) {
            unions.Add(subQuery);
        }
        while (GetWayNode().Data == 1) {
            Get();
            // The operator text is read right after its own Get and before the optional second
            // Get. Reading it later would pick up the text of the optional token instead.
            string unionOperator = currentToken.Text2;
            bool all = false;
            if (GetWayNode().Data == 1) {
                Get();
                all = true;
            }
            ParseSubQueryOperand(out subQuery);
            if (subQuery != null) {
                unions.Add(subQuery);
                subQuery.UnionOperator = unionOperator;
                subQuery.All = all;
            }
        }
    }
    
    /// <summary>
    /// Uses the same union logic as ParseSelectStatement but consumes no optional trailing token.
    /// </summary>
    public void ParseSubSelect(out CyviNix.SyveVio.SQLSubSelectStatement statement) {
        statement = new CyviNix.SyveVio.SQLSubSelectStatement(SQLContext);
        ParseSubQueryUnions(statement);
    }
    
    public void ParseOrderByClause(out CyviNix.SyveVio.SQLOrderByClause orderBy) {
        orderBy = new CyviNix.SyveVio.SQLOrderByClause(SQLContext);
        CyviNix.SyveVio.SQLOrderByItem item;
        // Two leading tokens are consumed before the first item. At least one item is always
        // parsed, and each further item is preceded by one consumed separator token.
        Get();
        Get();
        ParseOrderByItem(out item);
        orderBy.Add(item);
        while (GetWayNode().Data == 1) {
            Get();
            ParseOrderByItem(out item);
            orderBy.Add(item);
        }
    }
    
    /// <summary>
    /// The sort expression is a full OR condition. If no direction token follows, Sort keeps
    /// whatever the SQLOrderByItem constructor set. Case 0 consumes its token without touching
    /// Sort, so it gives the same result as having no token at all.
    /// </summary>
    public void ParseOrderByItem(out CyviNix.SyveVio.SQLOrderByItem item) {
        item = new CyviNix.SyveVio.SQLOrderByItem(SQLContext);
        ParseConditionOr(out item.Expression);
        if (GetWayNode().Data != 1) {
            return;
        }
        int choice = GetWayNode().Data;
        switch (choice) {
            case 0:
                Get();
                break;
            case 1:
                Get();
                item.Sort = CyviNix.SyveVio.SQLOrderByOrders.Desc;
                break;
            default:
                throw new System.Exception("Unexpected value " + choice);
        }
    }
    
    /// <summary>
    /// Works like ParseOrExpression but over AND expressions, with one separator form. The Or node
    /// is again created lazily, so a single operand comes back unwrapped and several operands
    /// become one flat list.
    /// </summary>
    public void ParseConditionOr(out CyviNix.SyveVio.SQLExpressionItem expression) {
        CyviNix.SyveVio.SQLExpressionOr orExpression = null;
        ParseAndExpression(out expression);
        while (GetWayNode().Data == 1) {
            Get();
            if (orExpression == null) {
                orExpression = new CyviNix.SyveVio.SQLExpressionOr(SQLContext);
                orExpression.Add(expression);
            }
            ParseAndExpression(out expression);
            orExpression.Add(expression);
        }
        if (orExpression != null) {
            expression = orExpression;
        }
    }
    
    /// <summary>
    /// Case 0 is a plain select. Case 1 consumes an opening token, parses a nested union list
    /// recursively into a fresh SQLSubQueryExpressions, then consumes a closing token. This lets
    /// unions nest to any depth.
    /// </summary>
    public void ParseSubQueryOperand(out CyviNix.SyveVio.SQLSubQueryExpression expression) {
        int choice = GetWayNode().Data;
        switch (choice) {
            case 0:
                ParseSubQuerySelect(out expression);
                break;
            case 1:
                Get();
                expression = new CyviNix.SyveVio.SQLSubQueryExpressions(SQLContext);
                ParseSubQueryUnions((CyviNix.SyveVio.SQLSubQueryExpressions) expression);
                Get();
                break;
            default:
                throw new System.Exception("Unexpected value " + choice);
        }
    }
    
    public void ParseSubQuerySelect(out CyviNix.SyveVio.SQLSubQueryExpression expression) {
        // The Extender cast to the MySQL type throws InvalidCastException if the context supplies
        // any other extender type. Each clause after the select options is optional and is tried
        // in this fixed order: from, where, group by, having, order by, limit, the procedure
        // expression, then the lock mode.
        expression = new CyviNix.SyveVio.SQLSubQuerySelectExpression(SQLContext);
        CyviNix.SyveVio.MySQLSubQuerySelectExpressionExtender extender = (CyviNix.SyveVio.MySQLSubQuerySelectExpressionExtender) expression.Extender;
        CyviNix.SyveVio.SQLSubQuerySelectExpression selectExpression = (CyviNix.SyveVio.SQLSubQuerySelectExpression) expression;
        ParseSelectOptions(selectExpression);
        if (GetWayNode().Data == 1) {
            ParseFromClause(out selectExpression.From);
        }
        if (GetWayNode().Data == 1) {
            // Where and Having consume their keyword token here. The from, group-by, order-by and
            // limit parsers consume their own leading tokens instead.
            Get();
            ParseConditionOr(out selectExpression.Where);
        }
        if (GetWayNode().Data == 1) {
            ParseGroupByClause(out selectExpression.GroupBy);
        }
        if (GetWayNode().Data == 1) {
            Get();
            ParseConditionOr(out selectExpression.Having);
        }
        if (GetWayNode().Data == 1) {
            ParseOrderByClause(out selectExpression.OrderBy);
        }
        if (GetWayNode().Data == 1) {
            ParseLimitClause(out extender.Limit);
        }
        if (GetWayNode().Data == 1) {
            ParseLeadingExpression(out extender.Proc);
        }
        if (GetWayNode().Data == 1) {
            ParseLockMode(extender);
        }
    }
    
    public void ParseSelectOptions(CyviNix.SyveVio.SQLSubQuerySelectExpression selectExpression) {
        // The first Get consumes the leading keyword. In the mode choice, cases 0 to 2 consume a
        // token and set All, Distinct or DistinctRow. Case 3 consumes nothing and leaves
        // SelectMode null.
        Get();
        CyviNix.SyveVio.MySQLSubQuerySelectExpressionExtender extender = (CyviNix.SyveVio.MySQLSubQuerySelectExpressionExtender) selectExpression.Extender;
        int choice = GetWayNode().Data;
        switch (choice) {
            case 0:
                Get();
                selectExpression.SelectMode = new CyviNix.SyveVio.SQLSubQuerySelectModeAll(SQLContext);
                break;
            case 1:
                Get();
                selectExpression.SelectMode = new CyviNix.SyveVio.SQLSubQuerySelectModeDistinct(SQLContext);
                break;
            case 2:
                Get();
                selectExpression.SelectMode = new CyviNix.SyveVio.SQLSubQuerySelectModeDistinctRow(SQLContext);
                break;
            case 3:
                selectExpression.SelectMode = null;
                break;
            default:
                throw new System.Exception("Unexpected value " + choice);
        }
        // The flags are ORed into Options, so several options accumulate. For example, two
        // different options set two bits, and repeating the same option leaves a single bit set.
        while (GetWayNode().Data == 1) {
            switch (GetWayNode().Data) {
                case 0:
                    Get();
                    extender.Options |= CyviNix.SyveVio.MySQLSubQuerySelectOption.HighPriority;
                    break;
                case 1:
                    Get();
                    extender.Options |= CyviNix.SyveVio.MySQLSubQuerySelectOption.StraightJoin;
                    break;
                case 2:
                    Get();
                    extender.Options |= CyviNix.SyveVio.MySQLSubQuerySelectOption.SQLSmallResult;
                    break;
                case 3:
                    Get();
                    extender.Options |= CyviNix.SyveVio.MySQLSubQuerySelectOption.SQLBigResult;
                    break;
                case 4:
                    Get();
                    extender.Options |= CyviNix.SyveVio.MySQLSubQuerySelectOption.SQLBufferResult;
                    break;
                case 5:
                    Get();
                    extender.Options |= CyviNix.SyveVio.MySQLSubQuerySelectOption.SQLCache;
                    break;
                case 6:
                    Get();
                    extender.Options |= CyviNix.SyveVio.MySQLSubQuerySelectOption.SQLNoCache;
                    break;
                case 7:
                    Get();
                    extender.Options |= CyviNix.SyveVio.MySQLSubQuerySelectOption.SQLCalcFoundRows;
                    break;
                default:
                    throw new System.Exception("Unexpected value ");
            }
        }
        // The select items are parsed after all mode and option tokens. Only after them does the
        // optional into-target come.
        ParseSelectItems(out selectExpression.SelectItems);
        if (GetWayNode().Data != 1) {
            return;
        }
        switch (GetWayNode().Data) {
            case 0:
                Get();
                Get();
                // The outfile object is attached to the extender before its fields are parsed.
                // Every string read below is therefore stored on the object the extender already
                // holds.
                CyviNix.SyveVio.MySQLSelectIntoOutfile outfile = new CyviNix.SyveVio.MySQLSelectIntoOutfile(SQLContext);
                extender.IntoFile = outfile;
                ParseTokenString(out outfile.FileName);
                // This block consumes its leading token, then looks for terminated, enclosed and
                // escaped strings, each optional and only in this order. Each one consumes two
                // tokens before its string.
                if (GetWayNode().Data == 1) {
                    Get();
                    if (GetWayNode().Data == 1) {
                        Get();
                        Get();
                        ParseTokenString(out outfile.FieldsTerminatedBy);
                    }
                    if (GetWayNode().Data == 1) {
                        // The inner optional token marks the enclosing as optional. It must be
                        // consumed before the two tokens that lead to the enclosed-by string.
                        if (GetWayNode().Data == 1) {
                            Get();
                            outfile.FieldsEnclosedByOptionally = true;
                        }
                        Get();
                        Get();
                        ParseTokenString(out outfile.FieldsEnclosedBy);
                    }
                    if (GetWayNode().Data == 1) {
                        Get();
                        Get();
                        ParseTokenString(out outfile.FieldsEscapedBy);
                    }
                }
                // Each early return leaves the remaining line settings as the constructor left
                // them. When present, line-starting comes before line-terminated.
                if (GetWayNode().Data != 1) {
                    return;
                }
                Get();
                if (GetWayNode().Data == 1) {
                    Get();
                    Get();
                    ParseTokenString(out outfile.LinesStartingBy);
                }
                if (GetWayNode().Data != 1) {
                    return;
                }
                Get();
                Get();
                ParseTokenString(out outfile.LinesTerminatedBy);
                break;
            case 1:
                Get();
                Get();
                // The dump-file target holds only a file name. That name is written through
                // extender.IntoFile right after the object is assigned.
                extender.IntoFile = new CyviNix.SyveVio.MySQLSelectIntoDumpFile(SQLContext);
                ParseTokenString(out extender.IntoFile.FileName);
                break;
            default:
                throw new System.Exception("Unexpected value " + GetWayNode().Data);
        }
    }
    
    /// <summary>
    /// Consumes the keyword, then parses the table group only when the way node allows it. As a
    /// result, the caller can receive a FROM clause object with no contents.
    /// </summary>
    public void ParseFromClause(out CyviNix.SyveVio.SQLFromClause fromClause) {
        fromClause = new CyviNix.SyveVio.SQLFromClause(SQLContext);
        Get();
        if (GetWayNode().Data == 1) {
            ParseFromGroup(fromClause);
        }
    }
    
    public void ParseGroupByClause(out CyviNix.SyveVio.SQLGroupByList groupBy) {
        groupBy = new CyviNix.SyveVio.SQLGroupByList(SQLContext);
        CyviNix.SyveVio.SQLExpressionItem item;
        // Consumes two leading tokens and then parses at least one expression, with a separator
        // consumed between items. An optional two-token suffix sets WithRollup on the group list's
        // MySQL extender.
        Get();
        Get();
        ParseConditionOr(out item);
        groupBy.Add(item);
        while (GetWayNode().Data == 1) {
            Get();
            ParseConditionOr(out item);
            groupBy.Add(item);
        }
        if (GetWayNode().Data == 1) {
            Get();
            Get();
            ((CyviNix.SyveVio.MySQLGroupByListExtender) groupBy.Extender).WithRollup = true;
        }
    }
    
    /// <summary>
    /// After the keyword, one of three forms is chosen, and in each one Get runs before int.Parse,
    /// so the parsed text is the number token just consumed. For numbers 10 and then 20: case 0
    /// gives Limit 10 and Offset 20, case 1 gives Offset 10 and Limit 20, and case 2 reads only
    /// Limit 10. int.Parse throws on text that is not an integer or that lies outside the Int32
    /// range.
    /// </summary>
    public void ParseLimitClause(out CyviNix.SyveVio.SQLLimit limit) {
        Get();
        int choice = GetWayNode().Data;
        switch (choice) {
            case 0:
                Get();
                limit = new CyviNix.SyveVio.SQLLimitOffset(SQLContext);
                limit.Limit = int.Parse(currentToken.Text2);
                Get();
                Get();
                ((CyviNix.SyveVio.SQLOffsetLimit) limit).Offset = int.Parse(currentToken.Text2);
                break;
            case 1:
                Get();
                limit = new CyviNix.SyveVio.SQLOffsetLimit(SQLContext);
                ((CyviNix.SyveVio.SQLOffsetLimit) limit).Offset = int.Parse(currentToken.Text2);
                Get();
                Get();
                limit.Limit = int.Parse(currentToken.Text2);
                break;
            case 2:
                Get();
                limit = new CyviNix.SyveVio.SQLLimit(SQLContext);
                limit.Limit = int.Parse(currentToken.Text2);
                break;
            default:
                throw new System.Exception("Unexpected value " + choice);
        }
    }
    
    /// <summary>
    /// Consumes one leading token, then parses a call-style primary expression.
    /// </summary>
    public void ParseLeadingExpression(out CyviNix.SyveVio.SQLExpressionItem expression) {
        Get();
        ParsePrimaryExpression(out expression);
    }
    
    /// <summary>
    /// Case 0 consumes two tokens and sets ForUpdate. Case 1 consumes four tokens and sets
    /// LockInShare.
    /// </summary>
    public void ParseLockMode(CyviNix.SyveVio.MySQLSubQuerySelectExpressionExtender extender) {
        int choice = GetWayNode().Data;
        switch (choice) {
            case 0:
                Get();
                Get();
                extender.Lock = CyviNix.SyveVio.MySQLSubQueryLockMode.ForUpdate;
                break;
            case 1:
                Get();
                Get();
                Get();
                Get();
                extender.Lock = CyviNix.SyveVio.MySQLSubQueryLockMode.LockInShare;
                break;
            default:
                throw new System.Exception("Unexpected value " + choice);
        }
    }
    
    /// <summary>
    /// The name comes from either the built-in or the qualified-name rule, and one token is
    /// consumed after it. Both branches end with the Get at the bottom, which consumes one closing
    /// token.
    /// </summary>
    public void ParsePrimaryExpression(out CyviNix.SyveVio.SQLExpressionItem expression) {
        CyviNix.SyveVio.SQLQualifiedName name;
        CyviNix.SyveVio.SQLExpressionList arguments;
        CyviNix.SyveVio.SQLAggregateParamPrefix prefix = default(CyviNix.SyveVio.SQLAggregateParamPrefix);
        int choice = GetWayNode().Data;
        switch (choice) {
            case 0:
                ParseBuiltinName(out name);
                break;
            case 1:
                ParseQualifiedName(out name);
                break;
            default:
                throw new System.Exception("Unexpected value " + choice);
        }
        Get();
        switch (GetWayNode().Data) {
            // In this branch a single token stands in for the argument list. The aggregate keeps
            // only the name: Params is not assigned and Prefix stays at its default.
            case 0:
                Get();
                CyviNix.SyveVio.SQLExpressionAggregate countAll = new CyviNix.SyveVio.SQLExpressionAggregate(SQLContext);
                countAll.Name = name;
                expression = countAll;
                break;
            case 1:
                // Any optional prefix is consumed here. Only the Distinct choice changes prefix
                // from its default, and the prefix is used only if the name turns out to be an
                // aggregate.
                if (GetWayNode().Data == 1) {
                    switch (GetWayNode().Data) {
                        case 0:
                            Get();
                            break;
                        case 1:
                            Get();
                            prefix = CyviNix.SyveVio.SQLAggregateParamPrefix.Distinct;
                            break;
                        default:
                            throw new System.Exception("Unexpected value " + GetWayNode().Data);
                    }
                }
                ParseFunctionArguments(out arguments);
                // The name is checked against three context lookups. If none of them match, the
                // call becomes a plain function with its arguments and any prefix is dropped.
                // Otherwise it becomes an aggregate.
                if (!SQLContext.IsNameOfPrefixedAggregate(name) && !SQLContext.IsNameOfAggregate(name) && !SQLContext.IsNameOfCustomAggregate(name)) {
                    CyviNix.SyveVio.SQLExpressionFunction function = new CyviNix.SyveVio.SQLExpressionFunction(SQLContext);
                    function.Name = name;
                    function.Params = arguments;
                    expression = function;
                } else {
                    CyviNix.SyveVio.SQLExpressionAggregate aggregate = new CyviNix.SyveVio.SQLExpressionAggregate(SQLContext);
                    aggregate.Name = name;
                    // The normalize call runs on the name object already stored in aggregate.Name.
                    // Its result is not used, so only changes it makes to that object carry over.
                    SQLContext.AggregateNormalize(aggregate.Name);
                    aggregate.Prefix = prefix;
                    aggregate.Params = arguments;
                    expression = aggregate;
                }
                break;
            default:
                throw new System.Exception("Unexpected value " + GetWayNode().Data);
        }
        Get();
    }
    
    /// <summary>
    /// Always returns a non-null list. The list is empty when the way node does not allow an item.
    /// Otherwise it holds at least one item, with a separator token consumed before each further
    /// item.
    /// </summary>
    public void ParseSelectItems(out CyviNix.SyveVio.SQLSelectItems selectItems) {
        selectItems = new CyviNix.SyveVio.SQLSelectItems(SQLContext);
        if (GetWayNode().Data != 1) {
            return;
        }
        CyviNix.SyveVio.SQLSelectItem item;
        ParseSelectItem10(out item);
        selectItems.Add(item);
        while (GetWayNode().Data == 1) {
            Get();
            ParseSelectItem10(out item);
            selectItems.Add(item);
        }
    }
}
