/*
 * Builds syntax-tree nodes for the clauses of a SELECT-style query by recursive descent. Each
 * method reads the current branch choice from GetWayNode().Data, consumes tokens with Get(), and
 * fills a node that it creates and hands back through an out parameter, or a node passed in by the
 * caller. ParseSubSelectStatement drives the top level: subqueries first, then an optional ORDER
 * BY with offset and fetch, then an optional FOR clause. ParseSubQuerySelect runs select mode and
 * TOP, INTO, FROM, WHERE, GROUP BY and HAVING in that fixed order. Every node is built with the
 * shared SQLContext, and MSSQL-specific parts go onto extender objects cast from a node's Extender
 * property.
 */
using System;
using System.Data;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser4 : BaseParser
{
    /// <summary>
    /// Builds a compute clause with one or more items, each a qualified function name plus an
    /// expression, followed by an optional BY expression list.
    /// </summary>
    public void ParseComputeClause(out SQLComputeClause clause)
    {
        clause = new SQLComputeClause(SQLContext);

        // Consumes the leading keyword token before the first item is read.
        Get();
        var item = new SQLComputeItem(SQLContext);
        // The item is added to the clause before its fields are filled, so the out arguments below
        // write directly into the object already held by the clause.
        clause.Add(item);
        ParseQualifiedName3(out item.FuncName);
        // Consumes the token between the function name and its expression; the Get after the
        // expression consumes the token that closes it.
        Get();
        ParseExpression(out item.Expression);
        Get();
        // Each further item begins with a separator token, which is consumed before a new item is
        // created and added.
        while ((GetWayNode().Data) == 1)
        {
            Get();
            item = new SQLComputeItem(SQLContext);
            clause.Add(item);
            ParseQualifiedName3(out item.FuncName);
            Get();
            ParseExpression(out item.Expression);
            Get();
        }

        // ByPart is created only when this branch is taken, so it stays unset when there is no BY
        // part.
        if ((GetWayNode().Data) == 1)
        {
            Get();
            clause.ByPart = new SQLExpressionList(SQLContext);
            SQLExpressionItem expression;
            ParseExpression(out expression);
            clause.ByPart.Add(expression);
            while ((GetWayNode().Data) == 1)
            {
                Get();
                ParseExpression(out expression);
                clause.ByPart.Add(expression);
            }
        }
    }

    /// <summary>
    /// Records the FOR clause as a flat sequence of keyword, symbol and space entries in nl rather
    /// than as typed nodes.
    /// </summary>
    public void forClause(out AstNodeWithList nl)
    {
        nl = new AstNodeWithList(SQLContext);
        AstTokenString argument;

        Get();
        nl.Keyword("FOR");

        // Selects one of three forms; case 0 appends a single keyword and returns at once, with no
        // options after it.
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                nl.Space().Keyword(ResourceStrings.GetInternedString("", 61259));
                return;

            case 1:
                Get();
                nl.Space().Keyword("UPDATE");

                // Picks the mode that follows UPDATE; any value outside 0 to 3 throws before any
                // options are read.
                switch (GetWayNode().Data)
                {
                    case 0:
                        Get();
                        nl.Space().Keyword("AUTO");
                        // Optional parenthesised name argument: the opening token, the name and
                        // the closing token are consumed, and "(" name ")" is appended with no
                        // space before "(".
                        if ((GetWayNode().Data) == 1)
                        {
                            Get();
                            ParseNameToken(out argument);
                            Get();
                            nl.Symbol("(").Node(argument).Symbol(")");
                        }
                        break;

                    case 1:
                        Get();
                        nl.Space().Keyword(ResourceStrings.GetInternedString("", 57940));
                        break;

                    case 2:
                        Get();
                        nl.Space().Keyword("SKIP");
                        break;

                    case 3:
                        Get();
                        nl.Space().Keyword(ResourceStrings.GetInternedString("", 58143));
                        if ((GetWayNode().Data) == 1)
                        {
                            Get();
                            ParseNameToken(out argument);
                            Get();
                            nl.Symbol("(").Node(argument).Symbol(")");
                        }
                        break;

                    default:
                        throw new Exception(ResourceStrings.GetInternedString("", 63448));
                }

                // The options after the mode are each optional but are tested in this fixed
                // sequence, so they are only recognised in this order; each one appends a comma
                // and a space before its keyword.
                if ((GetWayNode().Data) == 1)
                {
                    Get();
                    Get();
                    Get();
                    nl.Symbol(",").Space().Keyword("WAIT").Space().Keyword("s");
                }

                // Two tokens are consumed for this option, while only the comma and a single
                // keyword are appended.
                if ((GetWayNode().Data) == 1)
                {
                    Get();
                    Get();
                    nl.Symbol(",").Space().Keyword("NOWAIT");
                }

                if ((GetWayNode().Data) == 1)
                {
                    Get();
                    Get();
                    nl.Symbol(",").Space().Keyword(ResourceStrings.GetInternedString("", 59265));
                    if ((GetWayNode().Data) == 1)
                    {
                        Get();
                        ParseNameToken(out argument);
                        Get();
                        nl.Symbol("(").Node(argument).Symbol(")");
                    }
                }

                if ((GetWayNode().Data) == 1)
                {
                    Get();
                    Get();
                    nl.Symbol(",").Space().Keyword("XLOCK");
                }

                if ((GetWayNode().Data) == 1)
                {
                    Get();
                    Get();
                    nl.Symbol(",").Space().Keyword("TABLOCKX");
                    if ((GetWayNode().Data) == 1)
                    {
                        Get();
                        ParseNameToken(out argument);
                        Get();
                        nl.Symbol("(").Node(argument).Symbol(")");
                    }
                }

                // Returns early when NOEXPAND is absent, which also skips the COLUMN or TABLE
                // choice that can only follow it.
                if ((GetWayNode().Data) != 1)
                    return;
                Get();
                Get();
                nl.Symbol(",").Space().Keyword("NOEXPAND");

                if ((GetWayNode().Data) != 1)
                    return;
                // Chooses between COLUMN and TABLE after NOEXPAND; both branches return directly.
                switch (GetWayNode().Data)
                {
                    case 0:
                        Get();
                        nl.Space().Keyword("COLUMN");
                        return;

                    case 1:
                        Get();
                        nl.Space().Keyword("TABLE");
                        return;

                    default:
                        throw new Exception(ResourceStrings.GetInternedString("", 63448));
                }

            case 2:
                Get();
                nl.Space().Keyword("JSON");
                // Picks the JSON mode; only the second mode accepts a parenthesised name argument.
                switch (GetWayNode().Data)
                {
                    case 0:
                        Get();
                        nl.Space().Keyword(ResourceStrings.GetInternedString("", 57940));
                        break;

                    case 1:
                        Get();
                        nl.Space().Keyword(ResourceStrings.GetInternedString("", 58143));
                        if ((GetWayNode().Data) == 1)
                        {
                            Get();
                            ParseNameToken(out argument);
                            Get();
                            nl.Symbol("(").Node(argument).Symbol(")");
                        }
                        break;

                    default:
                        throw new Exception(ResourceStrings.GetInternedString("", 63448));
                }

                // The remaining JSON options are optional and checked in this order, each prefixed
                // with a comma.
                if ((GetWayNode().Data) == 1)
                {
                    Get();
                    Get();
                    nl.Symbol(",").Space().Keyword(ResourceStrings.GetInternedString("", 59265));
                    if ((GetWayNode().Data) == 1)
                    {
                        Get();
                        ParseNameToken(out argument);
                        Get();
                        nl.Symbol("(").Node(argument).Symbol(")");
                    }
                }

                if ((GetWayNode().Data) == 1)
                {
                    Get();
                    Get();
                    nl.Symbol(",").Space().Keyword("INCLUDE_NULL_VALUES");
                }

                if ((GetWayNode().Data) == 1)
                {
                    Get();
                    Get();
                    nl.Symbol(",").Space().Keyword(ResourceStrings.GetInternedString("", 57904));
                }

                return;

            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// The fixed keyword and "(" are placed in the list before any input is read; the two Get calls
    /// then consume the matching keyword and opening tokens.
    /// </summary>
    public void ParseKeywordList(out AstNodeWithList list)
    {
        list = new AstNodeWithList(SQLContext);
        list.AddKeyword(ResourceStrings.GetInternedString("", 57896));
        list.AddSymbol("(");
        Get();
        Get();
        // ParseStatement appends into the same list, so the elements and the ", " separators
        // between them end up in one flat sequence.
        ParseStatement(list);
        while ((GetWayNode().Data) == 1)
        {
            Get();
            list.Symbol(",").Space();
            ParseStatement(list);
        }

        // Consumes the closing token before ")" is appended.
        Get();
        list.AddSymbol(")");
    }

    public void ParseSubSelectStatement(out SQLSubSelectStatement statement)
    {
        statement = new SQLSubSelectStatement(SQLContext);
        // The statement's Extender must be an MSSQLSubSelectStatementExtender; any other type
        // would make this cast throw.
        MSSQLSubSelectStatementExtender extender = (MSSQLSubSelectStatementExtender) statement.Extender;

        ParseSubQueries(statement);

        // Offset and fetch are read only inside the ORDER BY branch; for each, value 0 skips it, 1
        // parses it, and anything else throws.
        if ((GetWayNode().Data) == 1)
        {
            ParseOrderByClause(out statement.OrderBy);

            int part = GetWayNode().Data;
            if (part != 0)
            {
                if (part == 1)
                    ParseResultOffset(out statement.ResultOffset);
                else
                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }

            part = GetWayNode().Data;
            if (part != 0)
            {
                if (part == 1)
                    ParseFetchFirst(out statement.FetchFirst);
                else
                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }
        }

        // The FOR clause is stored on the extender, not on the statement itself.
        if ((GetWayNode().Data) == 1)
            forClause(out extender.ForClause);
    }

    /// <summary>
    /// Delegates directly to ParseOperatorChain.
    /// </summary>
    public void ParseExpression(out SQLExpressionItem expression)
    {
        ParseOperatorChain(out expression);
    }

    /// <summary>
    /// Requires at least one alias; each further alias follows a separator token consumed before
    /// the new item is parsed.
    /// </summary>
    public void ParseAliasExpressions(out AstAliasExpressionsList list)
    {
        list = new AstAliasExpressionsList(SQLContext);
        SQLAliasExpression item = new SQLAliasExpression(SQLContext);

        ParseAliasClause(item);
        list.Add(item);

        while ((GetWayNode().Data) == 1)
        {
            Get();
            item = new SQLAliasExpression(SQLContext);
            ParseAliasClause(item);
            list.Add(item);
        }
    }

    /// <summary>
    /// Both branches assign to the same Alias property, one with an identifier token and the other
    /// with a string token.
    /// </summary>
    public void ParseAliasClause(SQLAliasExpression aliasExpression)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                AstTokenIdentifier identifier;
                ParseIdentifier(out identifier);
                aliasExpression.Alias = identifier;
                break;

            case 1:
                AstTokenString name;
                ParseNameToken(out name);
                aliasExpression.Alias = name;
                break;

            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// Reads the name, an optional parenthesised column list whose closing token is consumed after
    /// the list, two tokens before the subquery, and finally the subquery's closing token.
    /// </summary>
    public void ParseWithClauseItem(out SQLWithClauseItem item)
    {
        item = new SQLWithClauseItem(SQLContext);

        ParseIdentifier(out item.Name);
        if ((GetWayNode().Data) == 1)
        {
            Get();
            ParseAliasExpressions(out item.ColumnNamesList);
            Get();
        }

        Get();
        Get();
        ParseSubSelectStatement(out item.SubQuery);
        Get();
    }

    /// <summary>
    /// Each branch sets the identifier from the current token text; the bracket and double-quote
    /// forms pass that text through Helpers.ExtractQuotedIdentifier with their delimiter pair and
    /// set the quoted flag to true.
    /// </summary>
    public void ParseIdentifier(out AstTokenIdentifier identifier)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                identifier = new AstTokenIdentifier(SQLContext, CurrentToken.val, false);
                break;

            case 1:
                Get();
                identifier = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(CurrentToken.val, "[", "]"), true);
                break;

            case 2:
                Get();
                identifier = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(CurrentToken.val, "\"", "\""),
                    true);
                break;

            case 3:
                // Unlike the other cases, the token is consumed through ConsumeLargeKeywordSet
                // rather than Get, and its text is kept unquoted.
                ConsumeLargeKeywordSet();
                identifier = new AstTokenIdentifier(SQLContext, CurrentToken.val, false);
                break;

            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// The sort direction is optional; branch 0 consumes its token but leaves Sort at its default,
    /// and only branch 1 sets Desc.
    /// </summary>
    public void ParseOrderByItem(out SQLOrderByItem item)
    {
        item = new SQLOrderByItem(SQLContext);

        ParseExpression(out item.Expression);

        if ((GetWayNode().Data) == 1)
        {
            int order = GetWayNode().Data;

            if (order == 0)
            {
                Get();
            }
            else if (order == 1)
            {
                Get();
                item.Sort = SQLOrderByOrders.Desc;
            }
            else
            {
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }
        }
    }

    public void ParseSubQueryExpression(out SQLSubQueryExpression subQuery)
    {
        // Assigning null first gives the out parameter a value on every path through the switch.
        subQuery = null;

        switch (GetWayNode().Data)
        {
            case 0:
                ParseSubQuerySelect(out subQuery);
                return;

            case 1:
                // Parenthesised form: consumes the opening token, parses the nested subqueries
                // into a new SQLSubQueryExpressions node, then consumes the closing token.
                Get();
                subQuery = new SQLSubQueryExpressions(SQLContext);
                ParseSubQueries((SQLSubQueryExpressions) subQuery);
                Get();
                return;

            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// Builds one SELECT block; the clauses are read in the fixed order mode and TOP, INTO, FROM,
    /// WHERE, GROUP BY, HAVING, and each one after INTO is optional.
    /// </summary>
    public void ParseSubQuerySelect(out SQLSubQueryExpression subQuery)
    {
        subQuery = new SQLSubQuerySelectExpression(SQLContext);
        MSSQLSubQuerySelectExpressionExtender extender = (MSSQLSubQuerySelectExpressionExtender) subQuery.Extender;

        var select = (SQLSubQuerySelectExpression) subQuery;
        ParseSelectModeAndTop(select);

        // Value 0 reads an INTO target onto the extender, value 1 skips it, and any other value
        // throws.
        int part = GetWayNode().Data;
        if (part == 0)
            ParseIntoTarget(out extender.Into);
        else if (part != 1)
            throw new Exception(ResourceStrings.GetInternedString("", 63448));

        if ((GetWayNode().Data) == 1)
            ParseFromClause(out select.From);
        if ((GetWayNode().Data) == 1)
        {
            // Consumes the WHERE keyword token; HAVING below is read the same way and parsed by
            // the same condition method.
            Get();
            ParseWhereCondition(out select.Where);
        }

        if ((GetWayNode().Data) == 1)
            ParseGroupBy(out select.GroupBy);

        if ((GetWayNode().Data) == 1)
        {
            Get();
            ParseWhereCondition(out select.Having);
        }
    }

    public void ParseSelectModeAndTop(SQLSubQuerySelectExpression query)
    {
        // Consumes the SELECT keyword token before the mode is examined.
        Get();

        switch (GetWayNode().Data)
        {
            case 0:
                // Case 0 means no mode keyword is present; SelectMode is set to null explicitly
                // and no token is consumed.
                query.SelectMode = null;
                break;

            case 1:
                Get();
                query.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
                break;

            case 2:
                Get();
                query.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
                break;

            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }

        if (GetWayNode().Data == 1)
        {
            Get();
            MSSQLSubQuerySelectExpressionExtender extender = (MSSQLSubQuerySelectExpressionExtender) query.Extender;
            SQLExpressionItem count;
            // The TOP count is parsed before it is known whether it is a row count or a
            // percentage; the following branch picks the node type and moves the count into it.
            ParseExpression(out count);

            switch (GetWayNode().Data)
            {
                case 0:
                    extender.Top = new SQLSubQueryTopRows(SQLContext);
                    ((SQLSubQueryTopRows) extender.Top).Count = count;
                    break;

                case 1:
                    // The percent form consumes one extra token.
                    Get();
                    extender.Top = new SQLSubQueryTopPercent(SQLContext);
                    ((SQLSubQueryTopPercent) extender.Top).Count = count;
                    break;

                default:
                    throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }

            if ((GetWayNode().Data) == 1)
            {
                // Two tokens are consumed here, matching the two words of WITH TIES.
                Get();
                Get();
                extender.Top.WithTies = new SQLSubQueryTopWithTies(SQLContext);
            }
        }

        // The select list is always parsed last, whether or not TOP was present.
        ParseSelectItems(out query.SelectItems);
    }

    public void ParseIntoTarget(out SQLQualifiedName name)
    {
        // Consumes the INTO keyword token before the qualified name.
        Get();
        ParseQualifiedName(out name);
    }

    public void ParseFromClause(out SQLFromClause from)
    {
        from = new SQLFromClause(SQLContext);
        // Consumes the FROM keyword token; group items are read only when branch 1 is taken, and
        // otherwise the clause object is returned without reading any.
        Get();
        if ((GetWayNode().Data) == 1)
            ReadFromGroupItems(from);
    }

    /// <summary>
    /// Joins OR-separated operands from ParseAndExpression2; the SQLExpressionOr wrapper is created
    /// only on the first separator. For t1 OR t2 OR t3 the result is an OR node holding three
    /// operands, while a lone t1 comes back unwrapped.
    /// </summary>
    public void ParseWhereCondition(out SQLExpressionItem expression)
    {
        SQLExpressionOr orExpression = null;
        ParseAndExpression2(out expression);
        while ((GetWayNode().Data) == 1)
        {
            Get();
            if (orExpression == null)
            {
                orExpression = new SQLExpressionOr(SQLContext);
                // The first operand goes into the OR node when the node is created, so the operand
                // order follows the source.
                orExpression.Add(expression);
            }

            ParseAndExpression2(out expression);
            orExpression.Add(expression);
        }

        if (orExpression != null)
            expression = orExpression;
    }

    public void ParseGroupBy(out SQLGroupByList groupBy)
    {
        groupBy = new SQLGroupByList(SQLContext);
        MSSQLGroupByListExtender extender = (MSSQLGroupByListExtender) groupBy.Extender;
        SQLExpressionItem item;

        // Consumes the two tokens of GROUP BY.
        Get();
        Get();

        // An optional ALL token sets the extender's All flag before the expressions are read.
        if ((GetWayNode().Data) == 1)
        {
            Get();
            extender.All = true;
        }

        // At least one grouping expression is required; further ones follow separator tokens.
        ParseExpression(out item);
        groupBy.Add(item);

        while ((GetWayNode().Data) == 1)
        {
            Get();
            ParseExpression(out item);
            groupBy.Add(item);
        }

        // The WITH token is consumed only when present, and then a CUBE or ROLLUP choice must
        // follow, or the parse throws.
        if (GetWayNode().Data != 1)
            return;
        Get();

        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                extender.GroupWith = MSSQLGroupByWith.Cube;
                break;

            case 1:
                Get();
                extender.GroupWith = MSSQLGroupByWith.Rollup;
                break;

            default:
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    public void ParseSelectItems(out SQLSelectItems items)
    {
        items = new SQLSelectItems(SQLContext);

        // Mode 0 returns the new collection without adding items; mode 1 reads at least one select
        // item, and any other value throws.
        int mode = GetWayNode().Data;
        if (mode == 0)
            return;
        if (mode != 1)
            throw new Exception(ResourceStrings.GetInternedString("", 63448));

        SQLSelectItem item;
        ParseSelectItem3(out item);
        items.Add(item);

        while ((GetWayNode().Data) == 1)
        {
            Get();
            ParseSelectItem3(out item);
            items.Add(item);
        }
    }
}
}
