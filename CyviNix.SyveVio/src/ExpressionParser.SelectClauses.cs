/*
 * Turns the tokens of a SELECT query into AST objects: sub-select statements with union lists,
 * ORDER BY and LIMIT, select modifiers and select items, FROM sources, WHERE and HAVING
 * conditions, GROUP BY lists, dotted object names and single identifiers. Each method builds a
 * node and returns it through an out parameter, or fills a node that its caller passes in. The
 * path through each method is chosen from GetWayNode().Data, and any value that matches no branch
 * throws an Exception with "Not right". Get() steps past tokens that are not stored, such as
 * keywords and separators, while CurrentToken.val supplies the text of the tokens that are kept.
 * The parsers call one another recursively, so FROM sources can hold nested groups through
 * ParseFromGroupItems and sub-selects through ParseSubSelectStatement.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class ExpressionParser : BaseParser {

    /// <summary>
    /// Builds a token list for this clause. After the leading token is consumed, it records one
    /// keyword and then one of two forms: "with report", which ends the clause at once, or "for
    /// report" followed by one identifier and any number of further identifiers.
    /// </summary>
    public void forClause(out AstNode node)
    {
        Get();
        node = new AstTokenList(SQLContext);
        var tokenList = ((AstTokenList)(node));
        tokenList.AddKeyword("", false, 2);
        AstTokenIdentifier identifier;
        switch (GetWayNode().Data)
        {
            // The two Get() calls step past the two words of the phrase. The keywords are then
            // added with fixed spellings and are not taken from token text.
            case 0:
                {
                    Get();
                    Get();
                    tokenList.AddKeyword("with", true, 2);
                    tokenList.AddKeyword("report", true, 2);
                    return;
                }
            case 1:
                {
                    Get();
                    Get();
                    tokenList.AddKeyword("for", true, 2);
                    tokenList.AddKeyword("report", true, 2);
                    ParseIdentifier4(out identifier);
                    tokenList.AddNode(identifier, true, 2);
                    break;
                }

            default:
                {
                    throw new Exception("Not right");
                }
        }

        // Each further identifier comes after a consumed token and is recorded with a ";" symbol
        // in front of it. For example, names a, b and c become a ; b ; c in the list.
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseIdentifier4(out identifier);
            tokenList.AddSymbol(";", false, 2);
            tokenList.AddNode(identifier, true, 2);
        }
    }

    /// <summary>
    /// Reads one identifier in one of three forms. A plain token is taken as written. A quoted
    /// token has its quotes removed by Helpers.ExtractQuotedIdentifier and is flagged true. A
    /// reserved word is accepted as a name.
    /// </summary>
    public void ParseIdentifier4(out AstTokenIdentifier identifier)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                {
                    Get();
                    identifier = new AstTokenIdentifier(SQLContext, CurrentToken.val, false);
                    return;
                }
            case 1:
                {
                    Get();
                    identifier = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(CurrentToken.val, ResourceStrings.GetInternedString("", 61008), ResourceStrings.GetInternedString("", 61008)), true);
                    return;
                }
            case 2:
                {
                    // The reserved word is consumed by SkipReservedToken. Its text, read from
                    // CurrentToken after the switch, becomes an unquoted identifier.
                    SkipReservedToken();
                    break;
                }
            default:
                {
                    throw new Exception("Not right");
                }
        }

        identifier = new AstTokenIdentifier(SQLContext, CurrentToken.val, false);
    }

    /// <summary>
    /// Parses the union chain into the statement, then an optional ORDER BY and then an optional
    /// LIMIT, in that order. The LIMIT is stored on the extender and not on the statement itself.
    /// </summary>
    public void ParseSubSelectStatement(out SQLSubSelectStatement statement)
    {
        statement = new SQLSubSelectStatement(SQLContext);
        // The cast throws InvalidCastException if the statement's extender is of a different type,
        // so this method depends on the extender type that SQLSubSelectStatement creates.
        var extender = ((InformixSQLSubSelectStatementExtender)(statement.Extender));
        ParseUnionList(statement);
        if (GetWayNode().Data == 1)
        {
            ParseOrderByClause(out statement.OrderBy);
        }

        if (GetWayNode().Data == 1)
        {
            ParseLimitClause(out extender.Limit);
        }
    }

    /// <summary>
    /// Collects at least one alias. Each later alias comes after one consumed separator token, so
    /// three names give three entries.
    /// </summary>
    public void ParseAliasExpressionList(out AstAliasExpressionsList list)
    {
        list = new AstAliasExpressionsList(SQLContext);
        var alias = new SQLAliasExpression(SQLContext);
        ParseAliasExpression(alias);
        list.Add(alias);
        while (GetWayNode().Data == 1)
        {
            Get();
            alias = new SQLAliasExpression(SQLContext);
            ParseAliasExpression(alias);
            list.Add(alias);
        }
    }

    /// <summary>
    /// Sets Alias either to an identifier or to a string token. The caller supplies the expression
    /// object, which lets ParseSelectItem6 pass in its own alias subtypes.
    /// </summary>
    public void ParseAliasExpression(SQLAliasExpression expression)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                {
                    ParseIdentifier4(out var identifier);
                    expression.Alias = identifier;
                    return;
                }
            case 1:
                {
                    ParseStringToken(out var text);
                    expression.Alias = text;
                    return;
                }
            default:
                {
                    throw new Exception("Not right");
                }
        }
    }

    /// <summary>
    /// Parses a sort expression and an optional direction. Only the descending branch sets Sort.
    /// The other branch consumes its keyword and leaves Sort as the constructor set it.
    /// </summary>
    public void ParseOrderByItem(out SQLOrderByItem item)
    {
        item = new SQLOrderByItem(SQLContext);
        ParseExpressionItem(out item.Expression);
        if (GetWayNode().Data != 1)
        {
            return;
        }

        switch (GetWayNode().Data)
        {
            case 0:
                {
                    Get();
                    return;
                }
            case 1:
                {
                    Get();
                    item.Sort = SQLOrderByOrders.Desc;
                    return;
                }
            default:
                {
                    throw new Exception("Not right");
                }
        }
    }

    /// <summary>
    /// Expression items start at the additive-expression level, while WHERE and HAVING conditions
    /// go through ParseOrExpression.
    /// </summary>
    public void ParseExpressionItem(out SQLExpressionItem expression)
    {
        ParseAdditiveExpression(out expression);
    }

    /// <summary>
    /// Parses either a single sub-query SELECT or a union list inside a pair of enclosing tokens.
    /// The second Get() consumes the closing token after the union list.
    /// </summary>
    public void ParseSubQueryExpression(out SQLSubQueryExpression expression)
    {
        expression = null;
        switch (GetWayNode().Data)
        {
            case 0:
                {
                    ParseSubQuerySelectExpression(out expression);
                    return;
                }
            case 1:
                {
                    Get();
                    var expressions = new SQLSubQueryExpressions(SQLContext);
                    expression = expressions;
                    ParseUnionList(expressions);
                    Get();
                    return;
                }

            default:
                {
                    throw new Exception("Not right");
                }
        }
    }

    /// <summary>
    /// Fills a sub-query select in clause order: modifiers and select items first, then optional
    /// FROM, WHERE, GROUP BY and HAVING. Each optional part is checked only once and in this
    /// sequence, so the clauses can only be taken in this order.
    /// </summary>
    public void ParseSubQuerySelectExpression(out SQLSubQueryExpression expression)
    {
        var select = new SQLSubQuerySelectExpression(SQLContext);
        expression = select;
        ParseSubQuerySelectModifiers(select);
        if (GetWayNode().Data == 1)
        {
            ParseFromClause(out select.From);
        }

        if (GetWayNode().Data == 1)
        {
            // Get() consumes the WHERE keyword before the condition is parsed as a full OR chain.
            // HAVING below follows the same pattern.
            Get();
            ParseOrExpression(out select.Where);
        }

        if (GetWayNode().Data == 1)
        {
            ParseGroupByList(out select.GroupBy);
        }

        if (GetWayNode().Data == 1)
        {
            Get();
            ParseOrExpression(out select.Having);
        }
    }

    /// <summary>
    /// Reads the select modifiers in a fixed order. The first Get() consumes the leading keyword.
    /// Then come an optional skip count, an optional row-limit keyword with its count, the select
    /// mode, and finally the select items.
    /// </summary>
    public void ParseSubQuerySelectModifiers(SQLSubQuerySelectExpression expression)
    {
        var extender = ((InformixSQLSubQuerySelectExpressionExtender)(expression.Extender));
        Get();
        if (GetWayNode().Data == 1)
        {
            // Two tokens are taken and the text of the second is kept. If the count token is 10,
            // SkipCount becomes the string "10" and is not converted to a number.
            Get();
            Get();
            extender.SkipCount = CurrentToken.val;
        }

        if (GetWayNode().Data == 1)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    {
                        Get();
                        // The row-limit keyword is stored with a fixed spelling, so any casing in
                        // the source text is not kept.
                        extender.SelectRowsType = new AstTokenKeyword(SQLContext, "FIRST");
                        break;
                    }
                case 1:
                    {
                        Get();
                        extender.SelectRowsType = new AstTokenKeyword(SQLContext, "LIMIT");
                        break;
                    }
                case 2:
                    {
                        Get();
                        extender.SelectRowsType = new AstTokenKeyword(SQLContext, "TOP");
                        break;
                    }
                default:
                    {
                        throw new Exception("Not right");
                    }
            }

            // The count after FIRST, LIMIT or TOP is stored as raw token text in SelectCount.
            Get();
            extender.SelectCount = CurrentToken.val;
        }

        switch (GetWayNode().Data)
        {
            // This branch stands for no mode keyword, so SelectMode is set to null and no token is
            // consumed.
            case 0:
                {
                    expression.SelectMode = null;
                    break;
                }
            case 1:
                {
                    Get();
                    expression.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
                    break;
                }
            case 2:
                {
                    Get();
                    expression.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
                    break;
                }
            case 3:
                {
                    Get();
                    expression.SelectMode = new SQLSubQuerySelectModeUnique(SQLContext);
                    break;
                }
            default:
                {
                    throw new Exception("Not right");
                }
        }

        ParseSelectItems(out expression.SelectItems);
    }

    /// <summary>
    /// Consumes the leading token and parses source items only when the prediction allows.
    /// Otherwise the clause is returned with no sources.
    /// </summary>
    public void ParseFromClause(out SQLFromClause clause)
    {
        clause = new SQLFromClause(SQLContext);
        Get();
        if (GetWayNode().Data == 1)
        {
            ParseFromGroupItems(clause);
        }
    }

    /// <summary>
    /// Creates an OR node only when a second operand appears. A single AND expression is returned
    /// unchanged, while a OR b OR c becomes one SQLExpressionOr with three operands, not a set of
    /// nested pairs.
    /// </summary>
    public void ParseOrExpression(out SQLExpressionItem expression)
    {
        SQLExpressionOr orExpression = null;
        ParseAndExpression(out expression);
        while (GetWayNode().Data == 1)
        {
            Get();
            // The first operand is moved into the OR node only when the first operator is seen, so
            // a condition without OR allocates no node.
            if (orExpression == null)
            {
                orExpression = new SQLExpressionOr(SQLContext);
                orExpression.Add(expression);
            }

            ParseAndExpression(out expression);
            orExpression.Add(expression);
        }

        if (orExpression != null)
        {
            expression = orExpression;
        }
    }

    /// <summary>
    /// The two Get() calls consume the two leading keywords before the first item. Each later item
    /// comes after one consumed separator.
    /// </summary>
    public void ParseGroupByList(out SQLGroupByList list)
    {
        list = new SQLGroupByList(SQLContext);
        Get();
        Get();
        ParseExpressionItem(out var item);
        list.Add(item);
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseExpressionItem(out item);
            list.Add(item);
        }
    }

    public void ParseSelectItems(out SQLSelectItems items)
    {
        items = new SQLSelectItems(SQLContext);
        // The first branch returns an empty list without consuming anything. The second branch
        // requires at least one item.
        switch (GetWayNode().Data)
        {
            case 0:
                {
                    return;
                }
            case 1:
                {
                    break;
                }
            default:
                {
                    throw new Exception("Not right");
                }
        }

        ParseSelectItem6(out var item);
        items.Add(item);
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseSelectItem6(out item);
            items.Add(item);
        }
    }

    /// <summary>
    /// Chooses among four kinds of select item: all columns, an alias-equals-expression form, all
    /// columns of a named object, and an expression with an optional alias.
    /// </summary>
    public void ParseSelectItem6(out SQLSelectItem item)
    {
        item = null;
        switch (GetWayNode().Data)
        {
            case 0:
                {
                    Get();
                    item = new SQLSelectItemAllColumns(SQLContext);
                    return;
                }
            case 1:
                {
                    // The alias is parsed first, then the token between the alias and the
                    // expression is consumed. The alias is attached only after the expression has
                    // been parsed into the item.
                    var alias = new SQLAliasEqualsExpression(SQLContext);
                    ParseAliasExpression(alias);
                    Get();
                    var expressionItem = new SQLSelectItemExpression(SQLContext);
                    item = expressionItem;
                    ParseExpressionItem(out expressionItem.Expression);
                    expressionItem.Alias = alias;
                    return;
                }

            case 2:
                {
                    // After the object name, Get() consumes the trailing token that marks all
                    // columns of that object.
                    var allTableColumns = new SQLSelectItemAllTableColumns(SQLContext);
                    item = allTableColumns;
                    ParseDatabaseObject(out allTableColumns.DatabaseObject);
                    Get();
                    return;
                }

            case 3:
                {
                    var expressionItem = new SQLSelectItemExpression(SQLContext);
                    item = expressionItem;
                    ParseExpressionItem(out expressionItem.Expression);
                    if (GetWayNode().Data == 1)
                    {
                        // A consumed AS keyword is recorded in AsKeyword, so the item keeps
                        // whether the alias was introduced with it.
                        var alias = new SQLAliasExpressionAlias(SQLContext);
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            alias.AsKeyword = true;
                        }

                        ParseAliasExpression(alias);
                        expressionItem.Alias = alias;
                    }

                    return;
                }

            default:
                {
                    throw new Exception("Not right");
                }
        }
    }

    /// <summary>
    /// Parses a dotted name of up to four parts from left to right and inserts each part at index
    /// 0. For a.b.c.d the list ends up ordered d, c, b, a. Each part except the last is followed by
    /// a consumed separator, and GetWayNode().Data is tested again at every nesting level.
    /// </summary>
    public void ParseDatabaseObject(out SQLDatabaseObject databaseObject)
    {
        databaseObject = new SQLDatabaseObject(SQLContext);
        AstTokenIdentifier identifier;
        if (GetWayNode().Data == 1)
        {
            if (GetWayNode().Data == 1)
            {
                if (GetWayNode().Data == 1)
                {
                    switch (GetWayNode().Data)
                    {
                        case 0:
                            {
                                ParseIdentifier4(out identifier);
                                databaseObject.Insert(0, identifier);
                                break;
                            }
                        case 1:
                            {
                                // In this branch an identifier is inserted without consuming a
                                // token, so an omitted part still takes a position in the name.
                                databaseObject.InsertIdentifier(0, "", false, 2);
                                break;
                            }

                        default:
                            {
                                throw new Exception("Not right");
                            }
                    }

                    Get();
                }

                switch (GetWayNode().Data)
                {
                    case 0:
                        {
                            ParseIdentifier4(out identifier);
                            databaseObject.Insert(0, identifier);
                            break;
                        }
                    case 1:
                        {
                            databaseObject.InsertIdentifier(0, "", false, 2);
                            break;
                        }

                    default:
                        {
                            throw new Exception("Not right");
                        }
                }

                Get();
            }

            switch (GetWayNode().Data)
            {
                case 0:
                    {
                        ParseIdentifier4(out identifier);
                        databaseObject.Insert(0, identifier);
                        break;
                    }
                case 1:
                    {
                        databaseObject.InsertIdentifier(0, "", false, 2);
                        break;
                    }

                default:
                    {
                        throw new Exception("Not right");
                    }
            }

            Get();
        }

        // The last part is required on every path and is read through ParseIdentifier4.
        ParseIdentifier4(out identifier);
        databaseObject.Insert(0, identifier);
    }

    /// <summary>
    /// Adds the first source, then each source that ParseFromSourceWithJoins returns while the
    /// prediction continues. Null results are skipped and not stored in the group.
    /// </summary>
    public void ParseFromGroupItems(SQLFromGroup group)
    {
        ParseFromSource5(out var source);
        if (source != null)
        {
            group.Add(source);
        }

        while (GetWayNode().Data == 1)
        {
            ParseFromSourceWithJoins(out source);
            if (source != null)
            {
                group.Add(source);
            }
        }
    }

    /// <summary>
    /// Chooses a FROM source: a bracketed form that holds either a nested group or a sub-select
    /// with an optional alias and column list, a function call with parameters, or a plain object
    /// name with an optional alias.
    /// </summary>
    public void ParseFromSource5(out SQLFromSource source)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                {
                    Get();
                    switch (GetWayNode().Data)
                    {
                        case 0:
                            {
                                var fromGroup = new SQLFromGroup(SQLContext);
                                source = fromGroup;
                                ParseFromGroupItems(fromGroup);
                                // The closing token of the nested group is consumed here, after
                                // the recursive call returns.
                                Get();
                                return;
                            }
                        case 1:
                            {
                                var fromQuery = new SQLFromQuery(SQLContext);
                                source = fromQuery;
                                ParseSubSelectStatement(out fromQuery.SubQuery);
                                Get();
                                // The alias and then the column-name list are checked in that
                                // order. The column-name list sits between two consumed tokens.
                                if (GetWayNode().Data == 1)
                                {
                                    ParseAlias(out source.Alias);
                                }

                                if (GetWayNode().Data == 1)
                                {
                                    Get();
                                    ParseAliasExpressionList(out fromQuery.ColumnNamesList);
                                    Get();
                                }

                                return;
                            }

                        default:
                            {
                                throw new Exception("Not right");
                            }
                    }
                }
            case 1:
                {
                    var fromFunction = new SQLFromFunction(SQLContext);
                    source = fromFunction;
                    ParseDatabaseObject(out fromFunction.Name);
                    // The tokens around the parameter list are consumed just before and just after
                    // ParseExpressionList.
                    Get();
                    ParseExpressionList(out fromFunction.Params);
                    Get();
                    if (GetWayNode().Data == 1)
                    {
                        ParseAlias(out source.Alias);
                    }

                    return;
                }
            case 2:
                {
                    // A plain object source differs from a function source only by the missing
                    // parameter list, and the prediction decides between them before either name
                    // is parsed.
                    var fromObject = new SQLFromObject(SQLContext);
                    source = fromObject;
                    ParseDatabaseObject(out fromObject.Name);
                    if (GetWayNode().Data == 1)
                    {
                        ParseAlias(out source.Alias);
                    }

                    return;
                }

            default:
                {
                    throw new Exception("Not right");
                }
        }
    }
}
}
