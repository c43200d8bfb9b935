/*
 * Parses the select-related parts of a SQL statement by recursive descent, building a tree of SQL
 * node objects that all share the parser's SQLContext. Each method picks its branch from
 * GetWayNode().Data and calls Get() where it steps over a token, so the methods must run in the
 * order the grammar lists its parts. Expressions descend from ParseOrExpression through
 * ParseAndExpression, ParseNotExpression and ParseComparison, so OR binds loosest. Select, FROM,
 * join and ORDER BY parsing all reuse ParseOrExpression for their expressions. Any branch value a
 * switch does not expect raises a plain Exception whose message comes from StringResolver.Decode.
 */
using System;
using System.Data;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class ExpressionParser2 : BaseParser
{
    /// <summary>
    /// Parses one ORDER BY entry: the sort expression first, then an optional direction part and an
    /// optional null-ordering part. Sort is assigned only in the descending branch, and
    /// NullOrdering only when its part is present; otherwise both keep whatever a new
    /// SQLOrderByItem starts with.
    /// </summary>
    public void ParseOrderByItem(out SQLOrderByItem item)
    {
        item = new SQLOrderByItem(SQLContext);
        ParseOrExpression(out item.Expression);

        if (GetWayNode().Data == 1)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    break;
                case 1:
                    Get();
                    item.Sort = SQLOrderByOrders.Desc;
                    break;
                default:
                    throw new Exception(StringResolver.Decode("", 61205));
            }
        }

        // Get() runs once before the inner switch to step over the token that introduces the null
        // ordering; branch 0 gives NullsFirst and branch 1 gives NullsLast.
        if (GetWayNode().Data == 1)
        {
            Get();
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    item.NullOrdering = SQLOrderByNullOrdering.NullsFirst;
                    break;
                case 1:
                    Get();
                    item.NullOrdering = SQLOrderByNullOrdering.NullsLast;
                    break;
                default:
                    throw new Exception(StringResolver.Decode("", 61205));
            }
        }
    }

    /// <summary>
    /// Builds a flat OR node. The SQLExpressionOr is created only on the first OR and is seeded
    /// with the operand already parsed. Example: a OR b OR c yields one SQLExpressionOr holding a,
    /// b and c, not nested pairs.
    /// </summary>
    public void ParseOrExpression(out SQLExpressionItem expression)
    {
        SQLExpressionOr orExpression = null;
        ParseAndExpression(out expression);

        while (GetWayNode().Data == 1)
        {
            Get();
            if (orExpression == null)
            {
                orExpression = new SQLExpressionOr(SQLContext);
                orExpression.Add(expression);
            }

            ParseAndExpression(out expression);
            orExpression.Add(expression);
        }

        // The out value is replaced only when at least one OR was seen, so a single operand comes
        // back unwrapped.
        if (orExpression != null)
            expression = orExpression;
    }

    /// <summary>
    /// Returns a single select for branch 0. For branch 1 it calls Get(), reads a union list into a
    /// SQLSubQueryExpressions, and then calls Get() once more after the list.
    /// </summary>
    public void ParseSubQueryExpression(out SQLSubQueryExpression expression)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                ParseSubQuerySelect(out expression);
                return;
            case 1:
                Get();
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }

        expression = new SQLSubQueryExpressions(SQLContext);
        // The cast holds because expression was assigned a SQLSubQueryExpressions on the line
        // above.
        ParseUnionList((SQLSubQueryExpressions)expression);
        Get();
    }

    /// <summary>
    /// Fills a SQLSubQuerySelectExpression clause by clause in a fixed order: mode and select
    /// items, optional INTO, FROM, WHERE, GROUP BY and HAVING. This method never assigns the field
    /// of a clause that is absent.
    /// </summary>
    public void ParseSubQuerySelect(out SQLSubQueryExpression expression)
    {
        SQLSubQuerySelectExpression select = new SQLSubQuerySelectExpression(SQLContext);
        expression = select;
        // This is a direct cast, so if the select's Extender is some other type it throws
        // InvalidCastException before any token is read.
        PostgreSQLSubQuerySelectExpressionExtender extender = (PostgreSQLSubQuerySelectExpressionExtender)select.Extender;

        ParseSelectMode(select);

        // Branch 0 parses an INTO clause into the extender, and branch 1 goes on without one and
        // reads nothing.
        switch (GetWayNode().Data)
        {
            case 0:
                ParseSelectInto(out extender.IntoClause);
                break;
            case 1:
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }

        if (GetWayNode().Data == 1)
        {
            ParseFromClause(out select.From);
        }

        // Get() steps over the token that introduces the condition before the condition itself is
        // parsed; HAVING below follows the same pattern.
        if (GetWayNode().Data == 1)
        {
            Get();
            ParseOrExpression(out select.Where);
        }

        if (GetWayNode().Data == 1)
        {
            ParseGroupBy(out select.GroupBy);
        }

        if (GetWayNode().Data == 1)
        {
            Get();
            ParseOrExpression(out select.Having);
        }
    }

    /// <summary>
    /// Reads the leading token, then an optional ALL or DISTINCT mode, and finishes by parsing the
    /// select item list. Callers therefore get SelectItems filled in here and must not parse them
    /// separately. SelectMode is null when branch 0 is taken.
    /// </summary>
    public void ParseSelectMode(SQLSubQuerySelectExpression select)
    {
        Get();
        switch (GetWayNode().Data)
        {
            case 0:
                select.SelectMode = null;
                break;
            case 1:
                Get();
                select.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
                break;
            case 2:
                Get();
                select.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }

        ParseSelectItems(out select.SelectItems);
    }

    /// <summary>
    /// Builds an INTO target in this order: Get() for the introducing token, an optional marker
    /// that sets Temporary in either of its two branches, another optional single token, and then
    /// the qualified table name.
    /// </summary>
    public void ParseSelectInto(out PostgreSQLSelectIntoClause clause)
    {
        clause = new PostgreSQLSelectIntoClause(SQLContext);
        Get();

        if (GetWayNode().Data == 1)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    clause.Temporary = true;
                    break;
                case 1:
                    Get();
                    clause.Temporary = true;
                    break;
                default:
                    throw new Exception(StringResolver.Decode("", 61205));
            }
        }

        if (GetWayNode().Data == 1)
        {
            Get();
        }

        ParseQualifiedName(out clause.TableName);
    }

    /// <summary>
    /// After Get() for the introducing token the source list is optional; without it the clause is
    /// returned with no sources added.
    /// </summary>
    public void ParseFromClause(out SQLFromClause fromClause)
    {
        fromClause = new SQLFromClause(SQLContext);
        Get();
        if (GetWayNode().Data == 1)
        {
            ParseFromSources(fromClause);
        }
    }

    /// <summary>
    /// Two Get() calls come before the first expression, which is required, so at least one item is
    /// always added. Each later item follows one Get() for its separator.
    /// </summary>
    public void ParseGroupBy(out SQLGroupByList groupBy)
    {
        SQLExpressionItem item;
        groupBy = new SQLGroupByList(SQLContext);
        Get();
        Get();
        ParseOrExpression(out item);
        groupBy.Add(item);

        while (GetWayNode().Data == 1)
        {
            Get();
            ParseOrExpression(out item);
            groupBy.Add(item);
        }
    }

    /// <summary>
    /// Reads each leading qualifier part and the separator after it, then the final identifier.
    /// Insert(0) prepends, so parts end up in reverse reading order: reading x, y, z gives z, y, x.
    /// </summary>
    public void ParseQualifiedName(out SQLQualifiedName name)
    {
        AstTokenIdentifier identifier;
        name = new SQLQualifiedName(SQLContext);

        while (GetWayNode().Data == 1)
        {
            ParseIdentifier10(out identifier);
            Get();
            name.Insert(0, identifier);
        }

        ParseIdentifier10(out identifier);
        name.Insert(0, identifier);
    }

    /// <summary>
    /// Returns an empty SQLSelectItems, never null, when the first check fails. Otherwise it reads
    /// one item, then one more per separator.
    /// </summary>
    public void ParseSelectItems(out SQLSelectItems items)
    {
        SQLSelectItem item;
        items = new SQLSelectItems(SQLContext);

        if (GetWayNode().Data == 1)
        {
            ParseSelectItem12(out item);
            items.Add(item);

            while (GetWayNode().Data == 1)
            {
                Get();
                ParseSelectItem12(out item);
                items.Add(item);
            }
        }
    }

    /// <summary>
    /// Handles three shapes. Branch 0 is the all-columns item after one Get(). Branch 1 is a
    /// qualified object followed by one Get(), giving the all-table-columns form. Branch 2 is an
    /// expression with an optional alias.
    /// </summary>
    public void ParseSelectItem12(out SQLSelectItem item)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                {
                    Get();
                    item = new SQLSelectItemAllColumns(SQLContext);
                    break;
                }

            case 1:
                {
                    SQLSelectItemAllTableColumns tableColumns = new SQLSelectItemAllTableColumns(SQLContext);
                    item = tableColumns;
                    ParseDatabaseObject(out tableColumns.DatabaseObject);
                    Get();
                    break;
                }

            case 2:
                {
                    SQLSelectItemExpression expressionItem = new SQLSelectItemExpression(SQLContext);
                    item = expressionItem;
                    ParseOrExpression(out expressionItem.Expression);
                    if (GetWayNode().Data == 1)
                    {
                        SQLAliasExpressionAlias alias = new SQLAliasExpressionAlias(SQLContext);
                        // AsKeyword records whether the optional token before the alias was
                        // present; ParseAlias reads the alias identifier itself.
                        if (GetWayNode().Data == 1)
                        {
                            Get();
                            alias.AsKeyword = true;
                        }

                        ParseAlias(alias);
                        expressionItem.Alias = alias;
                    }

                    break;
                }

            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }

    /// <summary>
    /// First counts qualifier slots, at most 3, while GetWayNode().Data is 1. That loop calls no
    /// Get(), so the count comes from the checks alone. Each slot is then either a parsed
    /// identifier or an entry added through InsertIdentifier with fixed arguments, and one Get()
    /// follows each slot. The final identifier is read after the loop.
    /// </summary>
    public void ParseDatabaseObject(out SQLDatabaseObject databaseObject)
    {
        AstTokenIdentifier identifier;
        databaseObject = new SQLDatabaseObject(SQLContext);

        int qualifierCount = 0;
        while (qualifierCount < 3 && GetWayNode().Data == 1)
        {
            qualifierCount++;
        }

        for (int i = 0; i < qualifierCount; i++)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    ParseIdentifier10(out identifier);
                    // Inserting at index 0 reverses reading order: names read as a, b, c are held
                    // as c, b, a, the same as in ParseQualifiedName.
                    databaseObject.Insert(0, identifier);
                    break;
                case 1:
                    databaseObject.InsertIdentifier(0, "", false, 2);
                    break;
                default:
                    throw new Exception(StringResolver.Decode("", 61205));
            }

            Get();
        }

        ParseIdentifier10(out identifier);
        databaseObject.Insert(0, identifier);
    }

    public void ParseAlias(SQLAliasExpression aliasExpression)
    {
        AstTokenIdentifier identifier;
        ParseIdentifier10(out identifier);
        aliasExpression.Alias = identifier;
    }

    /// <summary>
    /// The first source gets no join kind here. Each later one comes from ParseJoinedSource, which
    /// sets JoinKind. A null source is skipped rather than added.
    /// </summary>
    public void ParseFromSources(SQLFromGroup group)
    {
        SQLFromSource source;
        ParseFromSource11(out source);
        if (source != null)
        {
            group.Add(source);
        }

        while (GetWayNode().Data == 1)
        {
            ParseJoinedSource(out source);
            if (source != null)
            {
                group.Add(source);
            }
        }
    }

    /// <summary>
    /// Branch 0 calls Get() and then reads either a nested group of sources (inner branch 0) or a
    /// subquery with an optional alias (inner branch 1); the Get() after each steps past the token
    /// that ends it. Branch 1 is a function source with name, parameter list and optional alias.
    /// Branch 2 is a plain object name with an optional alias.
    /// </summary>
    public void ParseFromSource11(out SQLFromSource source)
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
                                SQLFromGroup group = new SQLFromGroup(SQLContext);
                                source = group;
                                ParseFromSources(group);
                                Get();
                                break;
                            }

                        case 1:
                            {
                                SQLFromQuery query = new SQLFromQuery(SQLContext);
                                source = query;
                                ParseSubSelectStatement(out query.SubQuery);
                                Get();
                                if (GetWayNode().Data == 1)
                                {
                                    ParseObjectAlias(out source.Alias);
                                }

                                break;
                            }

                        default:
                            throw new Exception(StringResolver.Decode("", 61205));
                    }

                    break;
                }

            case 1:
                {
                    SQLFromFunction function = new SQLFromFunction(SQLContext);
                    source = function;
                    ParseDatabaseObject(out function.Name);
                    Get();
                    // Params can end up null, because ParseExpressionList returns null when there
                    // is no first expression.
                    ParseExpressionList(out function.Params);
                    Get();
                    if (GetWayNode().Data == 1)
                    {
                        ParseObjectAlias(out source.Alias);
                    }

                    break;
                }

            case 2:
                {
                    SQLFromObject fromObject = new SQLFromObject(SQLContext);
                    source = fromObject;
                    ParseDatabaseObject(out fromObject.Name);
                    if (GetWayNode().Data == 1)
                    {
                        ParseObjectAlias(out source.Alias);
                    }

                    break;
                }

            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }

    /// <summary>
    /// Has three entry forms. Branch 0 is a separator-joined source with JoinKind null. Branch 1
    /// takes two tokens and yields a cross join. Branch 2 falls through to explicit joins: the kind
    /// is chosen first, then Get() for the join token, the right-hand source, and finally Get() and
    /// the ON expression.
    /// </summary>
    public void ParseJoinedSource(out SQLFromSource source)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                {
                    Get();
                    ParseFromSource11(out source);
                    source.JoinKind = null;
                    return;
                }

            case 1:
                {
                    Get();
                    Get();
                    ParseFromSource11(out source);
                    source.JoinKind = new SQLJoinKindCross(SQLContext);
                    return;
                }

            case 2:
                break;

            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }

        SQLJoinKind joinKind = null;
        switch (GetWayNode().Data)
        {
            case 0:
                {
                    switch (GetWayNode().Data)
                    {
                        case 0:
                            Get();
                            joinKind = new SQLJoinKindInner(SQLContext);
                            break;
                        case 1:
                            {
                                switch (GetWayNode().Data)
                                {
                                    case 0:
                                        Get();
                                        joinKind = new SQLJoinKindLeft(SQLContext);
                                        break;
                                    case 1:
                                        Get();
                                        joinKind = new SQLJoinKindRight(SQLContext);
                                        break;
                                    case 2:
                                        Get();
                                        joinKind = new SQLJoinKindFull(SQLContext);
                                        break;
                                    default:
                                        throw new Exception(StringResolver.Decode("", 61205));
                                }

                                // The optional outer marker is set through a cast to
                                // SQLJoinKindOuter, which the Left, Right and Full kinds built
                                // just above must satisfy.
                                if (GetWayNode().Data == 1)
                                {
                                    Get();
                                    ((SQLJoinKindOuter)joinKind).Outer = true;
                                }

                                break;
                            }

                        default:
                            throw new Exception(StringResolver.Decode("", 61205));
                    }

                    break;
                }

            // When no kind token is present the join defaults to inner, and no token is read for
            // it.
            case 1:
                joinKind = new SQLJoinKindInner(SQLContext);
                break;
            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }

        Get();
        ParseFromSource11(out source);
        // Joins nested on the right-hand source are collected into a new SQLFromGroup, which then
        // takes this join's kind and ON condition in place of the single source. Example: a source
        // followed by two nested joins gives a group of three sources.
        if (GetWayNode().Data == 1)
        {
            SQLFromGroup group = new SQLFromGroup(SQLContext);
            group.Add(source);
            source = group;

            SQLFromSource joinedSource;
            do
            {
                ParseJoinedSource(out joinedSource);
                group.Add(joinedSource);
            }
            while (GetWayNode().Data == 1);
        }

        source.JoinKind = joinKind;
        Get();
        ParseOrExpression(out source.JoinOn);
    }

    /// <summary>
    /// AsKeyword is true only when the optional token before the alias name was read.
    /// </summary>
    public void ParseObjectAlias(out SQLAliasObjectAlias alias)
    {
        alias = new SQLAliasObjectAlias(SQLContext);
        if (GetWayNode().Data == 1)
        {
            Get();
            alias.AsKeyword = true;
        }

        ParseIdentifier10(out alias.Alias);
    }

    /// <summary>
    /// Returns null, not an empty list, when there is no first expression. Otherwise it reads items
    /// with one Get() per separator.
    /// </summary>
    public void ParseExpressionList(out SQLExpressionList list)
    {
        SQLExpressionItem item;
        list = null;
        if (GetWayNode().Data == 1)
        {
            ParseOrExpression(out item);
            list = new SQLExpressionList(SQLContext);
            list.Add(item);
            while (GetWayNode().Data == 1)
            {
                Get();
                ParseOrExpression(out item);
                list.Add(item);
            }
        }
    }

    /// <summary>
    /// Builds the same flat shape as ParseOrExpression one level down. a AND b AND c becomes one
    /// SQLExpressionAnd of three NOT-level operands, and a lone operand is returned as it is.
    /// </summary>
    public void ParseAndExpression(out SQLExpressionItem expression)
    {
        SQLExpressionAnd andExpression = null;
        ParseNotExpression(out expression);

        while (GetWayNode().Data == 1)
        {
            Get();
            if (andExpression == null)
            {
                andExpression = new SQLExpressionAnd(SQLContext);
                andExpression.Add(expression);
            }

            ParseNotExpression(out expression);
            andExpression.Add(expression);
        }

        if (andExpression != null)
            expression = andExpression;
    }

    /// <summary>
    /// Branch 0 takes one token and recurses, so each repeated prefix adds a wrapper: two in a row
    /// give SQLExpressionNot(SQLExpressionNot(x)). Branch 1 goes on to comparison parsing.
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
                    ParseComparison(out expression);
                    break;
                }

            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }

    /// <summary>
    /// Parses an operator expression and returns it alone when no comparison operator follows.
    /// Otherwise Get() reads the operator, its text is taken from currentToken.Text2, and the right
    /// side is either another comparison or a set comparison. In branch 0 the left operand is null
    /// and an operator is still required.
    /// </summary>
    public void ParseComparison(out SQLExpressionItem expression)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                {
                    expression = null;
                    break;
                }

            case 1:
                {
                    ParseOperatorExpression(out expression);
                    if (GetWayNode().Data != 1)
                    {
                        return;
                    }

                    break;
                }

            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }

        Get();
        SQLOperator sqlOperator = new SQLOperator(SQLContext, currentToken.Text2);
        switch (GetWayNode().Data)
        {
            case 0:
                {
                    SQLExpressionOperatorBinary binary = new SQLExpressionOperatorBinary(SQLContext, expression, sqlOperator);
                    expression = binary;
                    // Recursing for the right operand nests chains to the right: a < b < c becomes
                    // Binary(a, <, Binary(b, <, c)).
                    ParseComparison(out binary.RExpression);
                    break;
                }

            case 1:
                {
                    // ParseCompareWithSet receives the left expression and the operator, and its
                    // result replaces expression.
                    ParseCompareWithSet(expression, sqlOperator, out expression);
                    break;
                }

            default:
                throw new Exception(StringResolver.Decode("", 61205));
        }
    }
}
}
