/*
 * Grammar rules for a recursive-descent query parser, in two styles. The methods that take a
 * WayPointList run a fixed sequence of Expect calls with numeric codes and calls to other rule
 * methods, passing the same list along unchanged. The methods from ParseStatement onward build
 * syntax-tree nodes instead: they pick a branch from GetWayNode().Data, advance with Get, read
 * token text from t.val, and create every node with the shared SQLContext. Parent nodes are
 * constructed before their children are parsed, so child rules can fill fields through out
 * parameters or add into the parent directly. An unexpected branch value raises a System.Exception
 * whose message includes the token that was found.
 */
namespace CyviNix.SyveVio
{
internal partial class QueryParser : CyviNix.SyveVio.BaseParser {
    /// <summary>
    /// All of this rule's structure lives in ParseParenthesizedAlternatives, which receives the
    /// same list.
    /// </summary>
    public void ParseScript(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseParenthesizedAlternatives(wayPoints);
    }
    /// <summary>
    /// The head is followed by eight tail rules, each called unconditionally, so any decision to
    /// skip a tail must be made inside that tail method. Reordering these calls changes the
    /// sequence the rule accepts.
    /// </summary>
    public void ParseStatements(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseQueryHead(wayPoints);
        ParseOptionalNegatedTail(wayPoints);
        ParseOptionalTail233(wayPoints);
        ParseOptionalTail98(wayPoints);
        ParseOptionalTail99(wayPoints);
        ParseOptionalTail159(wayPoints);
        ParseOptionalTail131(wayPoints);
        ParseOptionalTail165(wayPoints);
        ParseOptionalTail92Or134(wayPoints);
    }
    public void ParseQueryHead(CyviNix.SyveVio.WayPointList wayPoints) {
        // Code 186 is passed to Expect before anything else, which anchors the head on that code
        // ahead of the keyword alternatives and the repeated operator segment.
        Expect(wayPoints, 186);
        ParseFourWayKeywordAlternatives(wayPoints);
        ParseRepeatedOperatorSegment(wayPoints);
        ParseFromPart(wayPoints);
        ParseSelectItem(wayPoints);
    }
    public void ParseSeparator(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 95);
        ParseExpressionPrimary(wayPoints);
    }
    /// <summary>
    /// Two codes, 98 and then 41, are passed to Expect back to back before the value, list and
    /// alias sub-rules run.
    /// </summary>
    public void ParseCondition(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 98);
        Expect(wayPoints, 41);
        ParseWayPointValue(wayPoints);
        ParseCommaSeparatedList(wayPoints);
        ParseAliasDeclaration(wayPoints);
    }
    public void ParseGroupBy(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 131);
        ParseJoinType(wayPoints);
    }
    public void ParseHaving(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 165);
        ParseSelectList2(wayPoints);
    }
    public void ParseLimit(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseUnionOperator(wayPoints);
    }
    /// <summary>
    /// Shared by ParseHaving and ParseUniqueKey. After the prefix, the operand is enclosed between
    /// codes 256 and 257, the same pair that brackets the inner rules of many methods below.
    /// </summary>
    public void ParseSelectList2(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseUnaryPrefix(wayPoints);
        Expect(wayPoints, 256);
        ParseAdditiveOperand(wayPoints);
        Expect(wayPoints, 257);
    }
    public void ParseFromPart(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseSelectList(wayPoints);
    }
    /// <summary>
    /// Code 7 separates the column reference from the signed term; ParseCheckConstraint and
    /// ParseForeignKey also expect 7 just before their closing code 338.
    /// </summary>
    public void ParseJoinTail(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseColumnReference(wayPoints);
        Expect(wayPoints, 7);
        ParseSignedTerm(wayPoints);
    }
    public void ParseWhereClause(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseTermSequence(wayPoints);
    }
    public void ParseUnionBody(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseOptionalSuffix(wayPoints);
        ParseWayPointAtom(wayPoints);
    }
    public void ParseGroupOrder(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseGroupItems(wayPoints);
        ParseRepeatedItems(wayPoints);
    }
    public void ParseGroupItems(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseParenthesizedList(wayPoints);
    }
    public void ParseHavingItems(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseBlockStatement(wayPoints);
    }
    public void ParseSortItems(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseOptionalTerminator(wayPoints);
        ParseWayPointAtom(wayPoints);
    }
    public void ParseTableRefs(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseRepeatedExpressionTail(wayPoints);
    }
    public void ParseOnClause(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseWayPointValue(wayPoints);
        ParseCommaSeparatedNames(wayPoints);
    }
    public void ParseJoinOptions(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseJoinSpec(wayPoints);
        ParseTableReferences(wayPoints);
    }
    public void ParseJoinSpec(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseAliasedTableFactor(wayPoints);
    }
    public void ParseUsingClause(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseSelectItem2(wayPoints);
    }
    public void ParseWindowClause(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseColumnList(wayPoints);
        ParseSetOperatorList(wayPoints);
    }
    public void ParseOverClause(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseComparisonOperator(wayPoints);
    }
    /// <summary>
    /// This has the same prefix, 256, body, 257 shape as ParseSelectList2, but uses a unary
    /// operator rule and a way-point sequence body.
    /// </summary>
    public void ParseAliasedColumn(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseUnaryOperator(wayPoints);
        Expect(wayPoints, 256);
        ParseWayPointSequence(wayPoints);
        Expect(wayPoints, 257);
    }
    /// <summary>
    /// Two bracketed groups are joined by code 274. The first holds the identifier list and a value
    /// row, and the second holds one value plus an optional trailing term. Each 256 must be matched
    /// by a 257 before the next group starts.
    /// </summary>
    public void ParseInsertValues(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 140);
        Expect(wayPoints, 256);
        ParseIdentifierList(wayPoints);
        ParseValueRow(wayPoints);
        Expect(wayPoints, 257);
        Expect(wayPoints, 274);
        Expect(wayPoints, 256);
        ParseWayPointValue(wayPoints);
        ParseOptionalTrailingTerm(wayPoints);
        Expect(wayPoints, 257);
    }
    public void ParseValueRow(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseExpressionList(wayPoints);
        ParseWayPointAtom(wayPoints);
    }
    public void ParseUpdateSet(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseAssignment2(wayPoints);
        ParseRepeatedGroup(wayPoints);
    }
    public void ParseAssignment2(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseNotPredicate(wayPoints);
    }
    public void ParseDeleteTarget(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseComparisonOrCast(wayPoints);
    }
    public void ParseColumnList(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseColumnName(wayPoints);
        ParseSequenceItems(wayPoints);
    }
    public void ParseColumnName(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseOperandList(wayPoints);
    }
    public void ParseTypeName(CyviNix.SyveVio.WayPointList wayPoints) {
        ParsePrimaryExpression(wayPoints);
    }
    public void ParseDefaultValue(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseValueExpression(wayPoints);
    }
    /// <summary>
    /// Inside the brackets, code 95 separates the ParseIsTail part from the value. ParseSeparator
    /// also opens with 95.
    /// </summary>
    public void ParseMergeStatement(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 407);
        Expect(wayPoints, 256);
        ParseIsTail(wayPoints);
        Expect(wayPoints, 95);
        ParseWayPointValue(wayPoints);
        Expect(wayPoints, 257);
    }
    /// <summary>
    /// This rule does not use the 256/257 bracket pair. It opens with code 44 and closes with code
    /// 343 around a boolean term and an escape part.
    /// </summary>
    public void ParseTruncate(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 44);
        ParseBooleanTerm(wayPoints);
        ParseLikeEscape(wayPoints);
        Expect(wayPoints, 343);
    }
    /// <summary>
    /// The body between 256 and 257 is a value, then code 32, then an operand.
    /// </summary>
    public void ParseCreateTable(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 357);
        Expect(wayPoints, 256);
        ParseWayPointValue(wayPoints);
        Expect(wayPoints, 32);
        ParseOperand(wayPoints);
        Expect(wayPoints, 257);
    }
    /// <summary>
    /// The optional prefix comes before the value and the trailing clause comes after it, all
    /// inside the 256/257 pair.
    /// </summary>
    public void ParseDropTable(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 12);
        Expect(wayPoints, 256);
        ParseOptionalPrefix2(wayPoints);
        ParseWayPointValue(wayPoints);
        ParseTrailingClause2(wayPoints);
        Expect(wayPoints, 257);
    }
    public void ParseAlterTable(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 54);
        Expect(wayPoints, 256);
        ParseWayPointValue(wayPoints);
        ParseOptionalTerminator2(wayPoints);
        ParseOperand(wayPoints);
        Expect(wayPoints, 257);
    }
    /// <summary>
    /// Like ParseMergeStatement, code 95 splits the bracketed content, here between the optional
    /// expression and the value.
    /// </summary>
    public void ParseCreateIndex(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 342);
        Expect(wayPoints, 256);
        ParseKeywordChoice2(wayPoints);
        ParseOptionalExpression(wayPoints);
        Expect(wayPoints, 95);
        ParseWayPointValue(wayPoints);
        Expect(wayPoints, 257);
    }
    /// <summary>
    /// This rule has no leading Expect. Its opening is whatever ParseSortDirection3 accepts, and
    /// only the bracket pair is fixed.
    /// </summary>
    public void ParseCreateView(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseSortDirection3(wayPoints);
        Expect(wayPoints, 256);
        ParseExpressionTerm(wayPoints);
        ParseListTail(wayPoints);
        Expect(wayPoints, 257);
    }
    public void ParseGrant(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 119);
        ParseWayPointValue(wayPoints);
        ParseComparisonOperator2(wayPoints);
    }
    /// <summary>
    /// ParseCheckConstraint, ParseForeignKey, ParseReferences and ParseUniqueKey all begin with
    /// code 335 and end with code 338. They differ only in the middle, and for ParseForeignKey the
    /// middle is the fixed codes 339 and 7.
    /// </summary>
    public void ParseCheckConstraint(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 335);
        ParseJoinKeyword(wayPoints);
        Expect(wayPoints, 7);
        Expect(wayPoints, 338);
    }
    public void ParseForeignKey(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 335);
        Expect(wayPoints, 339);
        Expect(wayPoints, 7);
        Expect(wayPoints, 338);
    }
    public void ParseReferences(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 335);
        ParseOptionalSuffix4(wayPoints);
        Expect(wayPoints, 42);
        ParseSelectItemChoice(wayPoints);
        Expect(wayPoints, 338);
    }
    public void ParseUniqueKey(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 335);
        Expect(wayPoints, 341);
        ParseSelectList2(wayPoints);
        Expect(wayPoints, 338);
    }
    /// <summary>
    /// Two values are separated by code 105 inside the bracket pair.
    /// </summary>
    public void ParseIndexOptions(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 292);
        Expect(wayPoints, 256);
        ParseWayPointValue(wayPoints);
        Expect(wayPoints, 105);
        ParseWayPointValue(wayPoints);
        Expect(wayPoints, 257);
    }
    public void ParseExpressionTerm(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseReservedWordChoice(wayPoints);
    }
    public void ParseOperand(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseDeclarationList(wayPoints);
    }
    public void ParseUnaryOperand(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseComparison(wayPoints);
    }
    public void ParseComparison(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseExpressionList2(wayPoints);
        ParseWayPointAtom(wayPoints);
    }
    public void ParseLikeTail(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseAlternativeToken(wayPoints);
    }
    public void ParseBetweenTail(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseHighTokenWayPoints(wayPoints);
    }
    public void ParseInTail(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseWideTokenWayPoints(wayPoints);
    }
    public void ParseIsTail(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseWayPointAlternatives(wayPoints);
    }
    public void ParseExistsTail(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseWayPointSuffix(wayPoints);
    }
    public void ParseCaseExpression(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseWayPointKeywordPair(wayPoints);
    }
    public void ParseCastExpression(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseWayPointChoice(wayPoints);
    }
    /// <summary>
    /// Dispatches on the current way node: 0 parses a full select statement and 1 parses an
    /// OR-level expression. Any other value throws. The built node is kept only in a local
    /// variable.
    /// </summary>
    public void ParseStatement() {
        int way = this.GetWayNode().Data;
        if (way == 0) {
            CyviNix.SyveVio.SQLSelectStatement selectStatement;
            ParseSelectStatement(out selectStatement);
        }
        else if (way == 1) {
            CyviNix.SyveVio.SQLExpressionItem expression;
            ParseOrExpression(out expression);
        }
        else {
            throw new System.Exception("{\'}\'' expected but " + t.ToString() + " found");
        }
    }
    /// <summary>
    /// The statement is created before parsing, so ParseWithClause and ParseOrderByClause can write
    /// into its fields and ParseSubQueryUnions can add union parts to it as a collection.
    /// </summary>
    public void ParseSelectStatement(out CyviNix.SyveVio.SQLSelectStatement statement) {
        statement = new CyviNix.SyveVio.SQLSelectStatement(SQLContext);
        // Tokens are skipped for as long as the way node reports 1, both before the body and again
        // at the end.
        while (this.GetWayNode().Data == 1) {
            Get();
        }
        // Way 0 means there is no WITH part and parsing goes straight to the unions. Way 1 parses
        // it, and any other value throws.
        int way = this.GetWayNode().Data;
        if (way != 0) {
            if (way == 1) {
                ParseWithClause(out statement.WithClause);
            }
            else {
                throw new System.Exception("{\'}\'' expected but " + t.ToString() + " found");
            }
        }
        ParseSubQueryUnions(statement);
        if (this.GetWayNode().Data == 1) {
            ParseOrderByClause(out statement.OrderBy);
        }
        while (this.GetWayNode().Data == 1) {
            Get();
        }
    }
    /// <summary>
    /// Operands are flattened rather than nested. The SQLExpressionOr is created only when the
    /// first operator is met, so a lone operand is returned unwrapped. With three operands and two
    /// operators, the result is one OR node holding three children.
    /// </summary>
    public void ParseOrExpression(out CyviNix.SyveVio.SQLExpressionItem expression) {
        CyviNix.SyveVio.SQLExpressionOr orExpression = null;
        ParseAndExpression(out expression);
        while (this.GetWayNode().Data == 1) {
            int way = this.GetWayNode().Data;
            if (way == 0) {
                Get();
            }
            else if (way == 1) {
                Get();
            }
            else {
                throw new System.Exception("{\'}\'' expected but " + t.ToString() + " found");
            }
            // The first operand goes into the node only when the node is created, which keeps it
            // at position 0 ahead of every later operand.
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
    /// The first Get consumes the clause's opening token without checking it, because the caller
    /// has already chosen this branch. The RECURSIVE node uses fixed text rather than the token's
    /// text.
    /// </summary>
    public void ParseWithClause(out CyviNix.SyveVio.SQLWithClause withClause) {
        withClause = new CyviNix.SyveVio.SQLWithClause(SQLContext);
        Get();
        if (this.GetWayNode().Data == 1) {
            Get();
            withClause.Recursive = new CyviNix.SyveVio.AstTokenKeyword(SQLContext, "RECURSIVE");
        }
        CyviNix.SyveVio.SQLWithClauseItem item;
        // At least one item is required. Each further item follows a separator token that Get
        // consumes.
        ParseWithClauseItem(out item);
        withClause.Add(item);
        while (this.GetWayNode().Data == 1) {
            Get();
            ParseWithClauseItem(out item);
            withClause.Add(item);
        }
    }
    /// <summary>
    /// The expressions collection is filled in place. A null result is never added, including the
    /// first part.
    /// </summary>
    public void ParseSubQueryUnions(CyviNix.SyveVio.SQLSubQueryExpressions expressions) {
        CyviNix.SyveVio.SQLSubQueryExpression expression;
        ParseSubQueryExpression(out expression);
        if (expression != null) {
            expressions.Add(expression);
        }
        while (this.GetWayNode().Data == 1) {
            Get();
            // The operator text is read right after the first Get and before the optional second
            // Get that sets All. For example, a two-token operator yields the first token's text
            // with All true.
            string unionOperator = t.val;
            bool all = false;
            if (this.GetWayNode().Data == 1) {
                Get();
                all = true;
            }
            ParseSubQueryExpression(out expression);
            // When the right-hand part is null, the loop continues and the captured operator and
            // ALL flag are dropped with it.
            if (expression == null) {
                continue;
            }
            expressions.Add(expression);
            // Only the parts added inside the loop get UnionOperator and All, so the first part
            // keeps its defaults.
            expression.UnionOperator = unionOperator;
            expression.All = all;
        }
    }
    /// <summary>
    /// The two Get calls consume the clause's two lead-in tokens unchecked. At least one item must
    /// follow, and further items each come after one separator token.
    /// </summary>
    public void ParseOrderByClause(out CyviNix.SyveVio.SQLOrderByClause orderBy) {
        orderBy = new CyviNix.SyveVio.SQLOrderByClause(SQLContext);
        Get();
        Get();
        CyviNix.SyveVio.SQLOrderByItem item;
        ParseOrderByItem(out item);
        orderBy.Add(item);
        while (this.GetWayNode().Data == 1) {
            Get();
            ParseOrderByItem(out item);
            orderBy.Add(item);
        }
    }
    /// <summary>
    /// This works like ParseSelectStatement minus the token-skipping loops and the ORDER BY step,
    /// so it only yields the optional WITH part plus the unions.
    /// </summary>
    public void ParseSubSelect(out CyviNix.SyveVio.SQLSubSelectStatement statement) {
        statement = new CyviNix.SyveVio.SQLSubSelectStatement(SQLContext);
        int way = this.GetWayNode().Data;
        if (way != 0) {
            if (way == 1) {
                ParseWithClause(out statement.WithClause);
            }
            else {
                throw new System.Exception("{\'}\'' expected but " + t.ToString() + " found");
            }
        }
        ParseSubQueryUnions(statement);
    }
    /// <summary>
    /// A fresh SQLAliasExpression is created for every item, so each list entry is a distinct
    /// object filled by ParseAliasExpression.
    /// </summary>
    public void ParseAliasList(out CyviNix.SyveVio.AstAliasExpressionsList aliasList) {
        aliasList = new CyviNix.SyveVio.AstAliasExpressionsList(SQLContext);
        CyviNix.SyveVio.SQLAliasExpression alias = new CyviNix.SyveVio.SQLAliasExpression(SQLContext);
        ParseAliasExpression(alias);
        aliasList.Add(alias);
        while (this.GetWayNode().Data == 1) {
            Get();
            alias = new CyviNix.SyveVio.SQLAliasExpression(SQLContext);
            ParseAliasExpression(alias);
            aliasList.Add(alias);
        }
    }
    /// <summary>
    /// Way 0 takes an identifier and way 1 takes a string token, and both are stored in the same
    /// Alias field. Each branch returns immediately, so the throw is reached only for any other
    /// value.
    /// </summary>
    public void ParseAliasExpression(CyviNix.SyveVio.SQLAliasExpression alias) {
        int way = this.GetWayNode().Data;
        if (way == 0) {
            CyviNix.SyveVio.AstTokenIdentifier identifier;
            ParseIdentifier(out identifier);
            alias.Alias = identifier;
            return;
        }
        if (way == 1) {
            CyviNix.SyveVio.AstTokenString stringToken;
            ParseTokenString(out stringToken);
            alias.Alias = stringToken;
            return;
        }
        throw new System.Exception("{\'}\'' expected but " + t.ToString() + " found");
    }
    /// <summary>
    /// After the name, an optional column list is wrapped by one unchecked Get on each side. Then
    /// two more Gets come before the sub-select and one after it, all consumed without checking
    /// their values.
    /// </summary>
    public void ParseWithClauseItem(out CyviNix.SyveVio.SQLWithClauseItem item) {
        item = new CyviNix.SyveVio.SQLWithClauseItem(SQLContext);
        ParseIdentifier(out item.Name);
        if (this.GetWayNode().Data == 1) {
            Get();
            ParseAliasList(out item.ColumnNamesList);
            Get();
        }
        Get();
        Get();
        ParseSubSelect(out item.SubQuery);
        Get();
    }
    /// <summary>
    /// Way 0 keeps the token text as is and marks it unquoted. Way 1 strips double-quote delimiters
    /// via Helpers.ExtractQuotedIdentifier and marks it quoted. Way 2 lets ParseUnreservedKeyword
    /// consume the token and then uses t.val as an unquoted name.
    /// </summary>
    public void ParseIdentifier(out CyviNix.SyveVio.AstTokenIdentifier identifier) {
        int way = this.GetWayNode().Data;
        if (way == 0) {
            Get();
            identifier = new CyviNix.SyveVio.AstTokenIdentifier(SQLContext, t.val, false);
        }
        else if (way == 1) {
            Get();
            identifier = new CyviNix.SyveVio.AstTokenIdentifier(SQLContext, CyviNix.SyveVio.Helpers.ExtractQuotedIdentifier(t.val, "\"", "\""), true);
        }
        else if (way == 2) {
            ParseUnreservedKeyword();
            identifier = new CyviNix.SyveVio.AstTokenIdentifier(SQLContext, t.val, false);
        }
        else {
            throw new System.Exception("{\'}\'' expected but " + t.ToString() + " found");
        }
    }
    /// <summary>
    /// Sort keeps whatever the SQLOrderByItem constructor sets unless the way-1 branch assigns
    /// Desc. The way-0 branch only consumes its token.
    /// </summary>
    public void ParseOrderByItem(out CyviNix.SyveVio.SQLOrderByItem item) {
        item = new CyviNix.SyveVio.SQLOrderByItem(SQLContext);
        ParseOrExpressionTerm(out item.Expression);
        if (this.GetWayNode().Data != 1) {
            return;
        }
        int way = this.GetWayNode().Data;
        if (way == 0) {
            Get();
        }
        else if (way == 1) {
            Get();
            item.Sort = CyviNix.SyveVio.SQLOrderByOrders.Desc;
        }
        else {
            throw new System.Exception("{\'}\'' expected but " + t.ToString() + " found");
        }
    }
    /// <summary>
    /// This follows the same lazy flattening as ParseOrExpression but builds on ParseAndCondition.
    /// Each operator is one token consumed by a single Get.
    /// </summary>
    public void ParseOrExpressionTerm(out CyviNix.SyveVio.SQLExpressionItem expression) {
        CyviNix.SyveVio.SQLExpressionOr orExpression = null;
        ParseAndCondition(out expression);
        while (this.GetWayNode().Data == 1) {
            Get();
            if (orExpression == null) {
                orExpression = new CyviNix.SyveVio.SQLExpressionOr(SQLContext);
                orExpression.Add(expression);
            }
            ParseAndCondition(out expression);
            orExpression.Add(expression);
        }
        if (orExpression != null) {
            expression = orExpression;
        }
    }
}
}
