/*
 * Builds a syntax tree for a SELECT query by recursive descent. ParseSubQuery creates a
 * SQLSubQuerySelectExpression and fills its select list, FROM, WHERE, GROUP BY, HAVING and WINDOW
 * parts in that fixed order, each part guarded by a check of GetWayNode().Data. Every method picks
 * its branch from that value, calls Get() at positions it does not store, and returns its node
 * through an out parameter or by adding to a list it was given. All nodes share SQLContext, and a
 * branch value that no case handles throws an Exception whose message comes from ResourceStrings.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class SqlSelectParser : CyviNix.SyveVio.BaseParser
{
    /// <summary>
    /// Returns through expression before any clause is parsed, so the caller always receives a
    /// SQLSubQuerySelectExpression; clauses whose guard is not 1 keep whatever value the
    /// constructor gave that field.
    /// </summary>
    public void ParseSubQuery(out SQLSubQueryExpression expression)
    {
        expression = new SQLSubQuerySelectExpression(SQLContext);
        // A typed handle to the same object, so the clause parsers can write straight into its
        // fields.
        SQLSubQuerySelectExpression subQuery1 = (SQLSubQuerySelectExpression)expression;
        this.ParseSelectClause(subQuery1);
        if (GetWayNode().Data == 1)
            ParseFromClause(out subQuery1.From);
        // WHERE and HAVING both step past one position with Get() and then go through
        // ParseCondition; only the field they fill differs.
        if (GetWayNode().Data == 1)
        {
            Get();
            ParseCondition(out subQuery1.Where);
        }
        if (GetWayNode().Data == 1)
            ParseGroupByList(out subQuery1.GroupBy);
        if (GetWayNode().Data == 1)
        {
            Get();
            ParseCondition(out subQuery1.Having);
        }
        // The WINDOW clause comes last, so it is reached only after every earlier optional clause
        // has been checked.
        if (GetWayNode().Data == 1)
        {
            Get();
            ParseWindowClause(out subQuery1.Window);
        }
    }

    /// <summary>
    /// Get() runs before the mode check, so the mode is read from the position after it; case 0
    /// means no mode was written and leaves SelectMode null.
    /// </summary>
    public void ParseSelectClause(SQLSubQuerySelectExpression subQuery)
    {
        Get();
        switch (GetWayNode().Data)
        {
            case 0:
                subQuery.SelectMode = null;
                break;
            case 1:
                Get();
                subQuery.SelectMode = new CyviNix.SyveVio.SQLSubQuerySelectModeAll(SQLContext);
                break;
            case 2:
                Get();
                subQuery.SelectMode = new CyviNix.SyveVio.SQLSubQuerySelectModeDistinct(SQLContext);
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
        // The item list is parsed in every valid mode, so SelectItems is always assigned once no
        // Exception is thrown.
        ParseSelectItems(out subQuery.SelectItems);
    }

    /// <summary>
    /// A new SQLFromClause is always returned, even when no sources follow, so callers get an empty
    /// clause rather than null.
    /// </summary>
    public void ParseFromClause(out SQLFromClause fromClause)
    {
        fromClause = new SQLFromClause(SQLContext);
        Get();
        // SQLFromClause is passed where a SQLFromGroup is expected, so sources are added straight
        // into the clause itself.
        if (GetWayNode().Data == 1)
            ParseFromSources(fromClause);
    }

    /// <summary>
    /// WHERE, HAVING and JOIN ON conditions all pass through here to ParseExpressionItem, which
    /// makes this the one place to change how a condition is parsed.
    /// </summary>
    public void ParseCondition(out SQLExpressionItem condition)
    {
        this.ParseExpressionItem(out condition);
    }

    /// <summary>
    /// Two Get() calls come before the first item, and at least one item is always parsed; each
    /// further item needs a Get() first, so three items give two Get() calls inside the loop.
    /// </summary>
    public void ParseGroupByList(out SQLGroupByList groupBy)
    {
        groupBy = new SQLGroupByList(SQLContext);
        Get();
        Get();
        SQLExpressionItem sqlExpressionItem;
        ParseExpressionItem(out sqlExpressionItem);
        groupBy.Add(sqlExpressionItem);
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseExpressionItem(out sqlExpressionItem);
            groupBy.Add(sqlExpressionItem);
        }
    }

    /// <summary>
    /// At least one item is always parsed; each further item is read directly, with no Get()
    /// between items.
    /// </summary>
    public void ParseWindowClause(out SQLWindowClause windowClause)
    {
        windowClause = new SQLWindowClause(SQLContext);
        SQLWindowItem windowItem;
        ParseWindowItem(out windowItem);
        windowClause.Add(windowItem);
        while (GetWayNode().Data == 1)
        {
            ParseWindowItem(out windowItem);
            windowClause.Add(windowItem);
        }
    }

    /// <summary>
    /// Reads the name, steps two positions, fills Definition through ParseOrderByList and finishes
    /// with one more Get(), so four positions besides the name are consumed here.
    /// </summary>
    public void ParseWindowItem(out SQLWindowItem windowItem)
    {
        windowItem = new SQLWindowItem(SQLContext);
        AstTokenIdentifier name;
        ParseIdentifier3(out name);
        windowItem.Name = name;
        Get();
        Get();
        AstNodeWithList definition;
        ParseOrderByList(out definition);
        windowItem.Definition = definition;
        Get();
    }

    /// <summary>
    /// Produces a flat token list instead of typed nodes: keywords, symbols, spaces and child nodes
    /// are appended in output order.
    /// </summary>
    public void ParseOrderByList(out AstNodeWithList definition)
    {
        definition = new AstNodeWithList(SQLContext);
        // flag records whether anything has been written yet, so a Space is added before each
        // later part but never at the start; with only the name and a partition part, the list
        // holds name, space, keyword, space, keyword, space, expression.
        bool flag = false;
        if (GetWayNode().Data == 1)
        {
            AstTokenIdentifier name;
            ParseIdentifier3(out name);
            flag = true;
            definition.Add(name);
        }
        if (GetWayNode().Data == 1)
        {
            Get();
            Get();
            if (flag)
                definition.Space();
            flag = true;
            // The two keywords are taken from ResourceStrings by number and are each followed by a
            // space before the first expression.
            definition.Keyword(ResourceStrings.GetInternedString("", 58367)).Space().Keyword(ResourceStrings.GetInternedString("", 63667)).Space();
            SQLExpressionItem expression;
            ParseExpressionItem(out expression);
            definition.Add(expression);
            while (GetWayNode().Data == 1)
            {
                Get();
                ParseExpressionItem(out expression);
                // Each further expression is put after a symbol and a space, so expressions a, b,
                // c come out as a, symbol, space, b, symbol, space, c.
                definition.Symbol(ResourceStrings.GetInternedString("", 62373)).Space().Add(expression);
            }
        }
        // The ORDER BY part is parsed into a typed SQLOrderByClause first and only then added
        // after its two keywords.
        if (GetWayNode().Data == 1)
        {
            SQLOrderByClause orderBy;
            ParseOrderByClause(out orderBy);
            if (flag)
                definition.Space();
            flag = true;
            definition.Keyword(ResourceStrings.GetInternedString("", 62512)).Space().Keyword(ResourceStrings.GetInternedString("", 63667)).Space().Add(orderBy);
        }
        // Without a frame part the method ends here, so a definition with only a name, partition
        // or order part has no trailing Space.
        if (GetWayNode().Data != 1)
            return;
        if (flag)
            definition.Space();
        if (GetWayNode().Data == 1)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    definition.Keyword(ResourceStrings.GetInternedString("", 59089)).Space();
                    break;
                case 1:
                    Get();
                    definition.Keyword(ResourceStrings.GetInternedString("", 61494)).Space();
                    break;
                case 2:
                    Get();
                    definition.Keyword(ResourceStrings.GetInternedString("", 57506)).Space();
                    break;
                default:
                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }
        }
        // Case 0 writes one bound; case 1 writes a keyword, a first bound, a joining keyword and a
        // second bound, with Get() stepping past the position between the two bounds.
        switch (GetWayNode().Data)
        {
            case 0:
                ParseOrderDirection(definition);
                break;
            case 1:
                Get();
                definition.Keyword(ResourceStrings.GetInternedString("", 63414)).Space();
                ParseOrderDirection(definition);
                Get();
                definition.Space().Keyword(ResourceStrings.GetInternedString("", 62011)).Space();
                ParseOrderDirection(definition);
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
        // An optional trailing part is added by ParseOffsetFetch after the bounds.
        if (GetWayNode().Data == 1)
            ParseOffsetFetch(definition);
    }

    /// <summary>
    /// Writes one bound into definition: cases 0, 2 and 4 step two positions and write two fixed
    /// keywords, while cases 1 and 3 parse an expression, step one position and write it followed
    /// by a keyword.
    /// </summary>
    public void ParseOrderDirection(AstNodeWithList definition)
    {
        SQLExpressionItem expression;
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                Get();
                definition.Keyword(ResourceStrings.GetInternedString("", 59701)).Space().Keyword(ResourceStrings.GetInternedString("", 61230));
                break;
            case 1:
                // The expression is parsed before Get(), so the position stepped past is the one
                // after the expression.
                ParseExpressionItem(out expression);
                Get();
                definition.Add(expression);
                definition.Space().Keyword(ResourceStrings.GetInternedString("", 61230));
                break;
            case 2:
                Get();
                Get();
                definition.Keyword(ResourceStrings.GetInternedString("", 61126)).Space().Keyword(ResourceStrings.GetInternedString("", 61511));
                break;
            case 3:
                ParseExpressionItem(out expression);
                Get();
                definition.Add(expression);
                definition.Space().Keyword(ResourceStrings.GetInternedString("", 61025));
                break;
            case 4:
                Get();
                Get();
                definition.Keyword(ResourceStrings.GetInternedString("", 59701)).Space().Keyword(ResourceStrings.GetInternedString("", 61025));
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// Always writes its leading keyword and a space, then exactly one of four endings; cases 0 and
    /// 3 write two keywords, cases 1 and 2 write one.
    /// </summary>
    public void ParseOffsetFetch(AstNodeWithList definition)
    {
        Get();
        definition.Keyword(ResourceStrings.GetInternedString("", 57550)).Space();
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                Get();
                definition.Keyword(ResourceStrings.GetInternedString("", 61126)).Space().Keyword(ResourceStrings.GetInternedString("", 61511));
                break;
            case 1:
                Get();
                definition.Keyword(ResourceStrings.GetInternedString("", 57533));
                break;
            case 2:
                Get();
                definition.Keyword(ResourceStrings.GetInternedString("", 61051));
                break;
            case 3:
                Get();
                Get();
                definition.Keyword(ResourceStrings.GetInternedString("", 58871)).Space().Keyword(ResourceStrings.GetInternedString("", 60713));
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// The list is created before the check, so case 0 returns an empty, non-null SQLSelectItems.
    /// </summary>
    public void ParseSelectItems(out SQLSelectItems selectItems)
    {
        selectItems = new SQLSelectItems(SQLContext);
        switch (GetWayNode().Data)
        {
            case 0:
                return;
            case 1:
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
        SQLSelectItem selectItem;
        ParseSelectItem(out selectItem);
        selectItems.Add(selectItem);
        // Each further item needs a Get() first, so n items take n minus one Get() calls here.
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseSelectItem(out selectItem);
            selectItems.Add(selectItem);
        }
    }

    /// <summary>
    /// Three item kinds: case 0 creates an all-columns item after one Get(), case 1 reads an object
    /// name and steps one position, case 2 parses an expression.
    /// </summary>
    public void ParseSelectItem(out SQLSelectItem selectItem)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                selectItem = new SQLSelectItemAllColumns(SQLContext);
                break;
            case 1:
                selectItem = new SQLSelectItemAllTableColumns(SQLContext);
                ParseObjectName(out ((SQLSelectItemAllTableColumns)selectItem).DatabaseObject);
                Get();
                break;
            case 2:
                selectItem = new SQLSelectItemExpression(SQLContext);
                ParseExpressionItem(out ((SQLSelectItemExpression)selectItem).Expression);
                // An alias is created only when the guard is 1; otherwise Alias stays at its
                // constructor value.
                if (GetWayNode().Data != 1)
                    break;
                SQLAliasExpressionAlias alias = new SQLAliasExpressionAlias(SQLContext);
                // AsKeyword records whether the optional keyword before the alias was present, so
                // output can keep or omit it.
                if (GetWayNode().Data == 1)
                {
                    Get();
                    alias.AsKeyword = true;
                }
                ParseAliasExpression(alias);
                ((SQLSelectItemExpression)selectItem).Alias = alias;
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// Each part is inserted at index 0, so the part read last ends up first: reading q and then n
    /// gives the list n, q.
    /// </summary>
    public void ParseObjectName(out SQLDatabaseObject databaseObject)
    {
        databaseObject = new SQLDatabaseObject(SQLContext);
        AstTokenIdentifier namePart;
        if (GetWayNode().Data == 1)
        {
            ParseIdentifier3(out namePart);
            databaseObject.Insert(0, namePart);
            // Get() steps past the position between the two parts, and only when the first part
            // was present.
            Get();
        }
        ParseIdentifier3(out namePart);
        databaseObject.Insert(0, namePart);
    }

    /// <summary>
    /// Sources that come back null are skipped, so the group holds only parsed sources.
    /// </summary>
    public void ParseFromSources(SQLFromGroup fromGroup)
    {
        SQLFromSource source;
        ParseFromSource3(out source);
        if (source != null)
            fromGroup.Add(source);
        // Every source after the first comes from ParseJoinedSource, which sets its JoinKind.
        while (GetWayNode().Data == 1)
        {
            ParseJoinedSource(out source);
            if (source != null)
                fromGroup.Add(source);
        }
    }

    /// <summary>
    /// Cases: a position opening a nested group or subquery, a function call with arguments, or a
    /// plain object name; the last three forms can carry an alias.
    /// </summary>
    public void ParseFromSource3(out SQLFromSource source)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                switch (GetWayNode().Data)
                {
                    case 0:
                        // A nested group reuses ParseFromSources, so groups can nest to any depth;
                        // a nested group takes no alias here.
                        source = new SQLFromGroup(SQLContext);
                        ParseFromSources((SQLFromGroup)source);
                        Get();
                        break;
                    case 1:
                        source = new SQLFromQuery(SQLContext);
                        // The subquery comes from ParseSubSelect; the Get() after it steps past
                        // the closing position before the alias check.
                        ParseSubSelect(out ((SQLFromQuery)source).SubQuery);
                        Get();
                        if (GetWayNode().Data == 1)
                            ParseObjectAlias(out source.Alias);
                        break;
                    default:
                        throw new Exception(ResourceStrings.GetInternedString("", 63448));
                }
                break;
            case 1:
                source = new SQLFromFunction(SQLContext);
                ParseObjectName(out ((SQLFromFunction)source).Name);
                Get();
                // Params can stay null when no arguments are present, since ParseArgumentList
                // returns null in that case.
                ParseArgumentList(out ((SQLFromFunction)source).Params);
                Get();
                if (GetWayNode().Data == 1)
                    ParseObjectAlias(out source.Alias);
                break;
            case 2:
                source = new SQLFromObject(SQLContext);
                ParseObjectName(out ((SQLFromObject)source).Name);
                if (GetWayNode().Data == 1)
                    ParseObjectAlias(out source.Alias);
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// Case 0 sets JoinKind to null, case 1 marks a cross join, and case 2 reads the join kind and
    /// then an ON condition.
    /// </summary>
    public void ParseJoinedSource(out SQLFromSource source)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                ParseFromSource3(out source);
                source.JoinKind = null;
                break;
            case 1:
                Get();
                Get();
                ParseFromSource3(out source);
                source.JoinKind = new SQLJoinKindCross(SQLContext);
                break;
            case 2:
                SQLJoinKind sqlJoinKind = null;
                // Case 1 creates an inner join kind without consuming anything, so a bare join is
                // treated as inner.
                switch (GetWayNode().Data)
                {
                    case 0:
                        switch (GetWayNode().Data)
                        {
                            case 0:
                                Get();
                                sqlJoinKind = new SQLJoinKindInner(SQLContext);
                                break;
                            case 1:
                                Get();
                                sqlJoinKind = new SQLJoinKindLeft(SQLContext);
                                // The Outer flag is set only when the optional position after the
                                // left-join marker is present.
                                if (GetWayNode().Data == 1)
                                {
                                    Get();
                                    ((SQLJoinKindOuter)sqlJoinKind).Outer = true;
                                }
                                break;
                            default:
                                throw new Exception(ResourceStrings.GetInternedString("", 63448));
                        }
                        break;
                    case 1:
                        sqlJoinKind = new SQLJoinKindInner(SQLContext);
                        break;
                    default:
                        throw new Exception(ResourceStrings.GetInternedString("", 63448));
                }
                // The source comes after one Get(), and the condition after another; JoinKind is
                // set after ParseFromSource3 because that method creates the source.
                Get();
                ParseFromSource3(out source);
                source.JoinKind = sqlJoinKind;
                Get();
                ParseCondition(out source.JoinOn);
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    public void ParseObjectAlias(out SQLAliasObjectAlias alias)
    {
        // AsKeyword is set only when the optional keyword appears; the alias name itself is always
        // required.
        alias = new SQLAliasObjectAlias(SQLContext);
        if (GetWayNode().Data == 1)
        {
            Get();
            alias.AsKeyword = true;
        }
        ParseIdentifier3(out alias.Alias);
    }

    /// <summary>
    /// Returns null rather than an empty list when there are no arguments, unlike
    /// ParseExpressionList, which always returns a list with at least one item.
    /// </summary>
    public void ParseArgumentList(out SQLExpressionList arguments)
    {
        arguments = null;
        if (GetWayNode().Data != 1)
            return;
        SQLExpressionItem argument;
        ParseExpressionItem(out argument);
        arguments = new SQLExpressionList(SQLContext);
        arguments.Add(argument);
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseExpressionItem(out argument);
            arguments.Add(argument);
        }
    }

    public void ParseExpressionList(out SQLExpressionList expressions)
    {
        expressions = new SQLExpressionList(SQLContext);
        SQLExpressionItem expression;
        ParseExpressionItem(out expression);
        expressions.Add(expression);
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseExpressionItem(out expression);
            expressions.Add(expression);
        }
    }

    /// <summary>
    /// The first operand is returned as is when no more follow; a group node is made only once a
    /// second operand appears, and all operands go into that one node, so a, b, c give one node
    /// with three children.
    /// </summary>
    public void ParseOrExpression(out SQLExpressionItem expression)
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
        if (andExpression == null)
            return;
        expression = andExpression;
    }

    /// <summary>
    /// Each prefix adds one wrapper by recursion, so two prefixes give SQLExpressionNot around
    /// SQLExpressionNot around the predicate.
    /// </summary>
    public void ParseNotExpression(out SQLExpressionItem expression)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                ParseNotExpression(out expression);
                expression = new SQLExpressionNot(SQLContext, expression);
                break;
            case 1:
                ParsePredicate(out expression);
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// Each round passes the result so far into the two-argument ParsePredicate overload, which
    /// returns the new result; this chains predicates from left to right.
    /// </summary>
    public void ParsePredicate(out SQLExpressionItem expression)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                ParsePredicate(null, out expression);
                while (GetWayNode().Data == 1)
                    ParsePredicate(expression, out expression);
                break;
            case 1:
                ParseBitwiseExpression(out expression);
                while (GetWayNode().Data == 1)
                    ParsePredicate(expression, out expression);
                break;
            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }
}
}
