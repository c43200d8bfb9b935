/*
 * Builds syntax-tree nodes for the SELECT-related parts of DB2 SQL: isolation clauses,
 * sub-selects, select items, FROM, WHERE, GROUP BY, HAVING, ORDER BY, FETCH FIRST and dotted
 * object names. Each method consumes tokens with Get() and chooses between alternatives with
 * GetWayNode().Data: a value of 1 in an if means an optional part is present, and in a switch the
 * value is the index of the branch to take. Any value a switch does not list throws
 * "VPT_UnexpectingLexem". Methods call each other recursively, filling out parameters or mutating
 * nodes they are handed, and they all share SQLContext and the token position.
 */
using System;
using CyviNix;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

/// <summary> 
/// DB2 parser.
/// </summary>
internal partial class WayPointParser3 : BaseParser
{
    public void ParseIsolationClause(out DB2SQLIsolationClause v)
    {
        // The leading Get() consumes the clause's opening token. In every branch the keyword text
        // is fixed in code rather than taken from CurrentToken, so the node holds a normalised
        // keyword.
        v = new DB2SQLIsolationClause(SQLContext);

        Get();
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                v.IsolationType = new AstTokenKeyword(SQLContext, "WITH");
                break;

            case 1:
                Get();
                v.IsolationType = new AstTokenKeyword(SQLContext, "RR");
                break;

            case 2:
                Get();
                v.IsolationType = new AstTokenKeyword(SQLContext, "RS");
                break;

            case 3:
                Get();
                v.IsolationType = new AstTokenKeyword(SQLContext, "UR");
                break;

            default:
                throw new Exception("VPT_UnexpectingLexem");
        } // switch
        // LockType stays null unless the optional lock part follows. When it does, three tokens
        // are skipped before the lock kind is chosen, and one more trailing token is consumed
        // after it.
        v.LockType = null;
        if (GetWayNode().Data == 1)
        {
            Get();
            Get();
            Get();
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    v.LockType = new AstTokenKeyword(SQLContext, "USE AND KEEP UPDATE LOCKS");
                    break;

                case 1:
                    Get();
                    v.LockType = new AstTokenKeyword(SQLContext, "USE AND KEEP SHARE LOCKS");
                    break;

                case 2:
                    Get();
                    v.LockType = new AstTokenKeyword(SQLContext, "USE AND KEEP EXCLUSIVE LOCKS");
                    break;

                default:
                    throw new Exception("VPT_UnexpectingLexem");
            } // switch
            Get();
        }
    }

    /// <summary>
    /// Parses a column name of one to five identifiers. Each nested check that yields 1 adds one
    /// more leading identifier plus the separator token after it. Every part is inserted at index
    /// 0, so the list ends up in reverse of source order. For example, a.b.c gives [c, b, a], with
    /// the column name first.
    /// </summary>
    public void ParseObjectColumn(out SQLObjectColumn v)
    {
        v = new SQLObjectColumn(SQLContext);
        AstTokenIdentifier t;

        if (GetWayNode().Data == 1)
        {
            if (GetWayNode().Data == 1)
            {
                if (GetWayNode().Data == 1)
                {
                    if (GetWayNode().Data == 1)
                    {
                        ParseIdentifier(out t);
                        v.Insert(0, t);
                        Get();
                    }

                    ParseIdentifier(out t);
                    v.Insert(0, t);
                    Get();
                }

                ParseIdentifier(out t);
                v.Insert(0, t);
                Get();
            }

            ParseIdentifier(out t);
            v.Insert(0, t);
            Get();
        }

        ParseIdentifier(out t);
        v.Insert(0, t);
    }

    public void ParseSubSelectStatement(out SQLSubSelectStatement v)
    {
        v = new SQLSubSelectStatement(SQLContext);
        // t aliases v, so ParseSubQueryUnions fills the same node that is returned, and ORDER BY
        // is then attached to it.
        SQLSubSelectStatement t = v;

        ParseSubQueryUnions(t);
        if (GetWayNode().Data == 1)
            ParseOrderByClause(out v.OrderBy);
    }

    /// <summary>
    /// Get() consumes the opening token before the first expression. In the loop, Get() consumes
    /// each separator, and ASy and ASp run before each later expression is added, so those calls
    /// fall between items while the first item has none.
    /// </summary>
    public void ParseNodeList(out AstNodeWithList v)
    {
        v = new AstNodeWithList(SQLContext);
        Get();
        v.AK("");
        v.ASp();
        SQLExpressionItem t;

        ParseExpression(out t);
        v.Add(t);

        while (GetWayNode().Data == 1)
        {
            Get();
            ParseExpression(out t);
            v.ASy(ResourceStrings.GetInternedString("", 62373));
            v.ASp();
            v.Add(t);
        }

    }

    /// <summary>
    /// Pure delegation: ParseExpression goes to ParseExpressionTerm, which goes to
    /// ParseLogicalExpression. Each level adds no tokens or nodes of its own.
    /// </summary>
    public void ParseExpression(out SQLExpressionItem v)
    {
        ParseExpressionTerm(out v);
    }

    public void ParseExpressionTerm(out SQLExpressionItem v)
    {
        ParseLogicalExpression(out v);
    }

    public void ParseWithClauseItem(out SQLWithClauseItem v)
    {
        v = new SQLWithClauseItem(SQLContext);
        ParseIdentifier(out v.Name);
        // The optional column-name list is bracketed by one Get() before it and one after it. Two
        // tokens are then consumed before the sub-select, and one token is consumed after it.
        if (GetWayNode().Data == 1)
        {
            Get();
            ParseAliasExpressionList(out v.ColumnNamesList);
            Get();
        }

        Get();
        Get();
        ParseSubSelectStatement(out v.SubQuery);
        Get();
    }

    public void ParseAliasExpressionList(out AstAliasExpressionsList v)
    {
        v = new AstAliasExpressionsList(SQLContext);
        // firstAlias and alias are the same object at first. The loop then creates a fresh
        // SQLAliasExpression for each item, so no list entry is shared. The list always has at
        // least one entry.
        SQLAliasExpression alias = new SQLAliasExpression(SQLContext);
        SQLAliasExpression firstAlias = alias;

        ParseAliasExpression(firstAlias);
        v.Add(alias);
        while (GetWayNode().Data == 1)
        {
            Get();
            alias = new SQLAliasExpression(SQLContext);
            ParseAliasExpression(alias);
            v.Add(alias);
        }

    }

    public void ParseAliasExpression(SQLAliasExpression v)
    {
        AstTokenIdentifier t;

        ParseIdentifier(out t);
        v.Alias = t;
    }

    /// <summary>
    /// In branches 0 and 1, Get() runs before CurrentToken.val is read, so the text comes from the
    /// token just consumed. Only branch 1 removes the double-quote delimiters and marks the
    /// identifier as quoted (true). Branch 2 lets ParseKeywordIdentifier consume the token and then
    /// reads CurrentToken the same way.
    /// </summary>
    public void ParseIdentifier(out AstTokenIdentifier v)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                v = new AstTokenIdentifier(SQLContext, CurrentToken.val, false);
                break;

            case 1:
                Get();
                v = new AstTokenIdentifier(SQLContext, Helpers.ExtractQuotedIdentifier(CurrentToken.val, "\"", "\""), true);
                break;

            case 2:
                ParseKeywordIdentifier();
                v = new AstTokenIdentifier(SQLContext, CurrentToken.val, false);
                break;

            default:
                throw new Exception("VPT_UnexpectingLexem");
        } // switch
    }

    public void ParseOrderByItem(out SQLOrderByItem v)
    {
        v = new SQLOrderByItem(SQLContext);
        ParseExpression(out v.Expression);
        // Only Desc is assigned. Branch 0 consumes its token but leaves Sort at whatever value
        // SQLOrderByItem starts with.
        if (GetWayNode().Data == 1)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    break;

                case 1:
                    Get();
                    v.Sort = SQLOrderByOrders.Desc;
                    break;

                default:
                    throw new Exception("VPT_UnexpectingLexem");
            } // switch
        }

        if (GetWayNode().Data == 1)
        {
            // Get() consumes the token that introduces null ordering before the FIRST/LAST choice
            // is made.
            Get();
            switch (GetWayNode().Data)
            {
                case 0:
                    Get();
                    v.NullOrdering = SQLOrderByNullOrdering.NullsFirst;
                    break;

                case 1:
                    Get();
                    v.NullOrdering = SQLOrderByNullOrdering.NullsLast;
                    break;

                default:
                    throw new Exception("VPT_UnexpectingLexem");
            } // switch
        }
    }

    public void ParseSubQueryExpression(out SQLSubQueryExpression v)
    {
        v = null;
        // Branch 0 is a bare select. Branch 1 is a bracketed union, whose surrounding tokens are
        // consumed by the Get() before ParseSubQueryUnions and the Get() after it.
        switch (GetWayNode().Data)
        {
            case 0:
                ParseSubQuerySelectExpression(out v);
                break;

            case 1:
                Get();
                v = new SQLSubQueryExpressions(SQLContext);
                ParseSubQueryUnions((SQLSubQueryExpressions)v);
                Get();
                break;

            default:
                throw new Exception("VPT_UnexpectingLexem");
        } // switch
    }

    public void ParseSubQuerySelectExpression(out SQLSubQueryExpression v)
    {
        v = new SQLSubQuerySelectExpression(SQLContext);
        SQLSubQuerySelectExpression t = (SQLSubQuerySelectExpression)v;

        // Fixed order: select mode and items, FROM, then optional WHERE, GROUP BY and HAVING. For
        // WHERE and HAVING, Get() consumes the keyword before the condition.
        ParseSelectMode(t);
        ParseFromClause(out ((SQLSubQuerySelectExpression)v).From);
        if (GetWayNode().Data == 1)
        {
            Get();
            ParseOrExpression(out ((SQLSubQuerySelectExpression)v).Where);
        }

        if (GetWayNode().Data == 1)
            ParseGroupByList(out ((SQLSubQuerySelectExpression)v).GroupBy);
        if (GetWayNode().Data == 1)
        {
            Get();
            ParseOrExpression(out ((SQLSubQuerySelectExpression)v).Having);
        }

        // Inside this optional block, FETCH FIRST is always parsed and ORDER BY may come before
        // it. As a result, this expression only takes an ORDER BY that is followed by FETCH FIRST.
        if (GetWayNode().Data == 1)
        {
            switch (GetWayNode().Data)
            {
                case 0:
                    ParseOrderByClause(out ((SQLSubQuerySelectExpression)v).OrderBy);
                    break;

                case 1:
                    break;

                default:
                    throw new Exception("VPT_UnexpectingLexem");
            } // switch
            ParseFetchFirstClause(out ((SQLSubQuerySelectExpression)v).FetchFirst);
        }
    }

    public void ParseSelectMode(SQLSubQuerySelectExpression v)
    {
        // Get() consumes the opening token. Branch 0 consumes nothing more and leaves SelectMode
        // null, while ALL and DISTINCT each consume their keyword.
        Get();
        switch (GetWayNode().Data)
        {
            case 0:
                v.SelectMode = null;
                break;

            case 1:
                Get();
                v.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
                break;

            case 2:
                Get();
                v.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
                break;

            default:
                throw new Exception("VPT_UnexpectingLexem");
        } // switch
        ParseSelectItems(out v.SelectItems);
    }

    public void ParseFromClause(out SQLFromClause v)
    {
        // Get() consumes the clause keyword. v is passed to ParseFromGroup as an SQLFromGroup, and
        // it stays empty when the sources are absent.
        v = new SQLFromClause(SQLContext);
        Get();
        if (GetWayNode().Data == 1)
            ParseFromGroup(v);
    }

    /// <summary>
    /// The OR node is created lazily, on the first extra operand, and it is flat. For example, a OR
    /// b OR c gives one SQLExpressionOr holding [a, b, c], while a lone a is returned unwrapped.
    /// </summary>
    public void ParseOrExpression(out SQLExpressionItem v)
    {
        SQLExpressionOr orExpression = null;
        ParseAndCondition(out v);
        while (GetWayNode().Data == 1)
        {
            Get();
            if (orExpression == null)
            {
                orExpression = new SQLExpressionOr(SQLContext);
                orExpression.Add(v);
            }

            ParseAndCondition(out v);
            orExpression.Add(v);
        }

        if (orExpression != null)
            v = orExpression;
    }

    public void ParseGroupByList(out SQLGroupByList v)
    {
        v = new SQLGroupByList(SQLContext);
        // The two Get() calls consume the two leading keyword tokens. A comma-style loop then
        // follows, and it always yields at least one expression.
        Get();
        Get();
        SQLExpressionItem t;

        ParseExpression(out t);
        v.Add(t);
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseExpression(out t);
            v.Add(t);
        }

    }

    public void ParseFetchFirstClause(out SQLFetchFirstClause v)
    {
        v = new SQLFetchFirstClause(SQLContext);
        Get();
        Get();
        // Branch 0 leaves Count unset, for a FETCH FIRST with no number. In the next switch, both
        // branches consume exactly one token, so which alternative matched does not affect the
        // node. The final Get() consumes the closing token.
        switch (GetWayNode().Data)
        {
            case 0:
                break;

            case 1:
                ParseExpression(out v.Count);
                break;

            default:
                throw new Exception("VPT_UnexpectingLexem");
        } // switch
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                break;

            case 1:
                Get();
                break;

            default:
                throw new Exception("VPT_UnexpectingLexem");
        } // switch
        Get();
    }

    public void ParseSelectItems(out SQLSelectItems v)
    {
        v = new SQLSelectItems(SQLContext);

        // Branch 0 returns an empty SQLSelectItems without consuming any token.
        switch (GetWayNode().Data)
        {
            case 0:
                break;

            case 1:
                SQLSelectItem t;

                ParseSelectItem(out t);
                v.Add(t);
                while (GetWayNode().Data == 1)
                {
                    Get();
                    ParseSelectItem(out t);
                    v.Add(t);
                }
                break;

            default:
                throw new Exception("VPT_UnexpectingLexem");
        } // switch
    }

    public void ParseSelectItem(out SQLSelectItem v)
    {
        switch (GetWayNode().Data)
        {
            case 0:
                Get();
                v = new SQLSelectItemAllColumns(SQLContext);
                break;

            // This is the alias = expression form. The alias is parsed first, and Get() consumes
            // the token between the alias and the expression.
            case 1:
                SQLAliasExpression t = new SQLAliasEqualsExpression(SQLContext);
                ParseAliasExpression(t);
                Get();
                v = new SQLSelectItemExpression(SQLContext);
                ParseExpression(out ((SQLSelectItemExpression)v).Expression);
                ((SQLSelectItemExpression)v).Alias = t;
                break;

            case 2:
                // This is the qualified-star form. The object name is parsed, then Get() consumes
                // the token after it.
                v = new SQLSelectItemAllTableColumns(SQLContext);
                ParseDatabaseObject(out ((SQLSelectItemAllTableColumns)v).DatabaseObject);
                Get();
                break;

            case 3:
                v = new SQLSelectItemExpression(SQLContext);
                ParseExpression(out ((SQLSelectItemExpression)v).Expression);
                // The trailing alias is optional. The inner check records whether an AS keyword
                // was present before the alias identifier.
                if (GetWayNode().Data == 1)
                {
                    t = new SQLAliasExpressionAlias(SQLContext);
                    if (GetWayNode().Data == 1)
                    {
                        Get();
                        ((SQLAliasExpressionAlias)t).AsKeyword = true;
                    }

                    ParseAliasExpression(t);
                    ((SQLSelectItemExpression)v).Alias = t;
                }
                break;

            default:
                throw new Exception("VPT_UnexpectingLexem");
        } // switch
    }

    public void ParseDatabaseObject(out SQLDatabaseObject v)
    {
        AstTokenIdentifier t;

        switch (GetWayNode().Data)
        {
            case 0:
                v = new SQLDatabaseObject(SQLContext);
                AstTokenIdentifier first, second;

                // Adding second before first gives the same reversed order that branch 1 builds
                // with Insert(0, ...): the last name part comes first.
                ParseTwoIdentifiers(out first, out second);
                v.Add(second);
                v.Add(first);
                break;

            case 1:
                v = new SQLDatabaseObject(SQLContext);
                // Branch 1 accepts one to four identifiers. Each nested check that yields 1
                // prepends one more leading part and consumes its separator.
                if (GetWayNode().Data == 1)
                {
                    if (GetWayNode().Data == 1)
                    {
                        if (GetWayNode().Data == 1)
                        {
                            ParseIdentifier(out t);
                            v.Insert(0, t);
                            Get();
                        }

                        ParseIdentifier(out t);
                        v.Insert(0, t);
                        Get();
                    }

                    ParseIdentifier(out t);
                    v.Insert(0, t);
                    Get();
                }

                ParseIdentifier(out t);
                v.Insert(0, t);
                break;

            default:
                throw new Exception("VPT_UnexpectingLexem");
        } // switch
    }

    public void ParseFromGroup(SQLFromGroup v)
    {
        SQLFromSource t;

        // The group always starts with one plain source, and each further source is parsed as a
        // joined source while the decision yields 1.
        ParseFromSource(out t);
        v.Add(t);
        while (GetWayNode().Data == 1)
        {
            ParseJoinedSource(out t);
            v.Add(t);
        }
    }
}
}
