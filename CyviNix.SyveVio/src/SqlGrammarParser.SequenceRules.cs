/*
 * Holds two kinds of grammar rules. The WayPointList rules walk a set of parse positions, pr,
 * through fixed token and sub-rule sequences, and ParseOperatorAlternatives splits that set over a
 * table of tokens. The SQL-building rules replay the choices through GetWayNode().Data and Get(),
 * and build SQLSelectStatement, SQLSubQueryExpression and SQLOrderByClause trees from the tokens
 * they consume. Both kinds share the parser's token state, so each rule relies on its callers
 * having already consumed everything before it.
 */
using System;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class SqlGrammarParser : BaseParser
{
    /// <summary>
    /// Tokens tried by ParseOperatorAlternatives in this order. The array index, not the token
    /// value, is what AddWayNode records. For example, token 88 sits at index 5 and is recorded as
    /// alternative 5, so inserting or reordering entries shifts every recorded choice after that
    /// point.
    /// </summary>
    private static readonly int[] OperatorTokens =
    {
        11, 13, 12, 14, 15,
        88, 89, 90, 91, 92, 93, 94, 95, 96, 97,
        98, 99, 100, 101, 102, 103, 104, 105, 106, 107,
        108, 109, 110, 111, 112, 113, 114, 115, 116, 117,
        118, 119, 120, 121, 122, 123, 124, 125, 126, 127,
        128, 129, 130, 131, 132, 133, 134, 135, 136, 137,
        46, 47, 62, 61, 63, 65, 67, 68
    };

    /// <summary>
    /// Tries every token in OperatorTokens against the positions in pr. On return, pr holds the
    /// positions of every alternative whose lookahead matched, each already past its token.
    /// </summary>
    protected void ParseOperatorAlternatives(WayPointList pr)
    {
        // An empty set has nothing to extend, so pr is returned unchanged and no cache lists are
        // taken.
        if (pr.Count == 0)
            return;

        WayPointList localRoot = WayPointListCache.Get();
        try
        {
            // Keeps the starting positions so that each alternative below can restart from them.
            localRoot.MoveFrom(pr);

            WayPointList localPermanent = WayPointListCache.Get();
            try
            {
                for (int alternative = 0; alternative < OperatorTokens.Length; alternative++)
                {
                    int token = OperatorTokens[alternative];

                    // Each alternative restarts from the saved positions, so a token consumed by
                    // one alternative never changes the start of the next.
                    pr.CopyFrom(localRoot);
                    if (CheckLAToken(pr, new[] { token }))
                    {
                        AddWayNode(pr, alternative);
                        Expect(pr, token);
                        // pr may hold several positions with different lookaheads, so more than
                        // one alternative can match; every matching result is collected here.
                        localPermanent.AddFrom(pr);
                    }
                }

                // If no alternative matched, localPermanent gained nothing, and that is what pr
                // receives.
                pr.MoveFrom(localPermanent);
            }
            finally
            {
                // Both lists go back to the cache in finally blocks, so an exception from Expect
                // does not leak them.
                WayPointListCache.Put(localPermanent);
            }
        }
        finally
        {
            WayPointListCache.Put(localRoot);
        }
    }

    /// <summary>
    /// Most rules from here through ParseSelectBody are plain sequences. Each passes the same pr
    /// through its tokens and sub-rules in written order, so swapping two calls changes the token
    /// order they accept.
    /// </summary>
    public void ParseWayPointSequence(WayPointList pr)
    {
        ParseWayPointRepetition(pr);
    }

    public void ParseWayPointRepetition(WayPointList pr)
    {
        ParseCommaList(pr);
        ParseWayPointTerm(pr);
        ParseAliasedItem(pr);
        ParseItemList(pr);
    }

    public void ParseWayPointTerm(WayPointList pr)
    {
        ParseBaseNode(pr);
        ParseComparisonTail(pr);
    }

    public void ParseParenthesizedList3(WayPointList pr)
    {
        Expect(pr, 22);
        Expect(pr, 23);
        ParseCommaSeparatedNodes(pr);
        ParseDelimitedTermList(pr);
    }

    public void ParseWayPointFactor(WayPointList pr)
    {
        ParseWayPointTerm(pr);
        ParseOptionalAliasSuffix(pr);
    }

    public void ParseCommaSeparatedNodes(WayPointList pr)
    {
        ParseNodeName(pr);
        ParseLogicalOperatorTail(pr);
    }

    public void ParseNodeName(WayPointList pr)
    {
        ParseExpressionCore(pr);
    }

    public void ParseBaseNode(WayPointList pr)
    {
        ParseUnaryOrParenthesized(pr);
    }

    public void ParseQualifiedNode(WayPointList pr)
    {
        ParseDottedNode(pr);
        ParseOptionalPredicate(pr);
        ParseOptionalKeywordClause(pr);
        ParseOptionalTrailingClause(pr);
        ParseOptionalJoinClause(pr);
    }

    public void ParseDottedNode(WayPointList pr)
    {
        Expect(pr, 35);
        ParseSuffixOptions(pr);
        ParseNodeList(pr);
    }

    public void ParseStarNode(WayPointList pr)
    {
        Expect(pr, 42);
        ParseOptionalOperand(pr);
    }

    public void ParseAliasedNode(WayPointList pr)
    {
        ParseTableReference(pr);
        ParseCommaSeparatedTerms(pr);
    }

    public void ParseBracketedNode(WayPointList pr)
    {
        Expect(pr, 37);
        Expect(pr, 23);
        ParseNodeName(pr);
        ParseOrderedTermList(pr);
    }

    public void ParseNodeList(WayPointList pr)
    {
        ParseSelectList(pr);
    }

    public void ParseSelectListItem(WayPointList pr)
    {
        ParseComparisonExpression(pr);
    }

    public void ParseFromItem(WayPointList pr)
    {
        ParseOperandOrNegation(pr);
    }

    public void ParseJoinItem(WayPointList pr)
    {
        ParseOptionalCheckedOperand(pr);
        ParseIdentifierNode(pr);
    }

    public void ParseWhereCondition(WayPointList pr)
    {
        ParseKeywordNode(pr);
        ParseRepeatedAccessChain(pr);
    }

    public void ParseKeywordNode(WayPointList pr)
    {
        ParseConditionalSuffix(pr);
    }

    public void ParseGroupingItem(WayPointList pr)
    {
        ParseOptionalAsKeyword(pr);
        ParseIdentifierNode(pr);
    }

    public void ParseHavingItem(WayPointList pr)
    {
        ParseOptionalTermList(pr);
    }

    public void ParseIdentifierNode(WayPointList pr)
    {
        ParseComparisonOperatorTail(pr);
    }

    public void ParseSemicolonNode(WayPointList pr)
    {
        Expect(pr, 7);
    }

    public void ParseQualifiedName(WayPointList pr)
    {
        ParseNodeName(pr);
        ParseCommaSeparatedPrimaries(pr);
    }

    public void ParseTableReference(WayPointList pr)
    {
        ParseTableName(pr);
        ParseCommaSeparatedNames(pr);
    }

    public void ParseTableName(WayPointList pr)
    {
        ParseBetweenClause(pr);
    }

    public void ParseSchemaName(WayPointList pr)
    {
        ParseInClause(pr);
    }

    public void ParseLiteralNode(WayPointList pr)
    {
        ParseUnaryOperatorAlternatives(pr);
    }

    /// <summary>
    /// Tokens 31 and 32 enclose the inner part here, as they do in ParseInnerSelectBody and
    /// ParseBetweenClause2.
    /// </summary>
    public void ParseParenthesizedExpression(WayPointList pr)
    {
        ParseComparisonOperatorAlternatives(pr);
        Expect(pr, 31);
        ParseWayPointFactor(pr);
        Expect(pr, 32);
    }

    public void ParseExpressionCore(WayPointList pr)
    {
        ParseAdditiveExpression(pr);
        ParseAdditiveOperatorChain(pr);
    }

    public void ParseAdditiveExpression(WayPointList pr)
    {
        ParseMultiplicativeExpression(pr);
        ParseMultiplicativeOperatorChain(pr);
    }

    public void ParseMultiplicativeExpression(WayPointList pr)
    {
        ParseUnaryPrefixAlternatives(pr);
    }

    public void ParseUnaryExpression(WayPointList pr)
    {
        ParsePrimaryExpressionAlternatives(pr);
    }

    public void ParseCastExpression(WayPointList pr)
    {
        ParseLiteralOrKeywordAlternatives(pr);
    }

    public void ParseFunctionCall(WayPointList pr)
    {
        ParseParenthesizedList(pr);
        ParseIdentifierNode(pr);
    }

    public void ParseInnerSelectBody(WayPointList pr)
    {
        ParseRelationalExpression(pr);
        Expect(pr, 31);
        ParseAliasedOperand(pr);
        Expect(pr, 32);
    }

    public void ParseInClause2(WayPointList pr)
    {
        Expect(pr, 69);
        ParseParenthesizedList2(pr);
        ParseAliasClause(pr);
        Expect(pr, 73);
    }

    public void ParseBetweenClause2(WayPointList pr)
    {
        Expect(pr, 86);
        Expect(pr, 31);
        ParseNodeName(pr);
        Expect(pr, 41);
        ParseNotOperand(pr);
        Expect(pr, 32);
    }

    /// <summary>
    /// Token 60 opens and token 64 closes each of these four rules. Only the part between the two
    /// differs.
    /// </summary>
    public void ParseLikeClause(WayPointList pr)
    {
        Expect(pr, 60);
        ParseComparisonOperator2(pr);
        Expect(pr, 7);
        Expect(pr, 64);
    }

    public void ParseIsNullClause(WayPointList pr)
    {
        Expect(pr, 60);
        Expect(pr, 65);
        Expect(pr, 7);
        Expect(pr, 64);
    }

    public void ParseExistsClause(WayPointList pr)
    {
        Expect(pr, 60);
        ParseOptionalModifier2(pr);
        Expect(pr, 67);
        ParseSelectItem(pr);
        Expect(pr, 64);
    }

    public void ParseNotClause(WayPointList pr)
    {
        Expect(pr, 60);
        Expect(pr, 68);
        ParseInnerSelectBody(pr);
        Expect(pr, 64);
    }

    public void ParseComparison(WayPointList pr)
    {
        ParseRelationalExpression(pr);
    }

    public void ParseRelationalExpression(WayPointList pr)
    {
        ParseExpressionList(pr);
        ParseIdentifierNode(pr);
    }

    public void ParseNotOperand(WayPointList pr)
    {
        ParseTerm(pr);
    }

    public void ParseSelectBody(WayPointList pr)
    {
        ParseOperatorAlternatives(pr);
    }

    /// <summary>
    /// Builds the same tree as the overload below but discards it, so only the consumed tokens and
    /// any thrown error matter to the caller.
    /// </summary>
    public void ParseSelectStatement()
    {
        SQLSelectStatement root;
        ParseSelectStatement(out root);
    }

    /// <summary>
    /// Builds the top-level statement: skipped leading tokens, a union chain, an optional ordering
    /// clause, then skipped trailing tokens.
    /// </summary>
    public void ParseSelectStatement(out SQLSelectStatement root)
    {
        root = new SQLSelectStatement(SQLContext);
        SQLOrderByClause tmp;

        // Tokens consumed here produce no node; the loop stops at the first way node whose Data is
        // not 1.
        while (GetWayNode().Data == 1)
        {
            Get();
        }

        ParseUnionChain(root);

        // The ordering clause attaches to the whole union chain, not to the last member.
        if (GetWayNode().Data == 1)
        {
            ParseOrderByClause(out tmp);
            root.OrderBy = tmp;
        }

        while (GetWayNode().Data == 1)
        {
            Get();
        }
    }

    /// <summary>
    /// Adds the first sub-query, then one more for each operator read. The first member gets no
    /// UnionOperator or All value from this method.
    /// </summary>
    public void ParseUnionChain(SQLSubQueryExpressions root)
    {
        SQLSubQueryExpression right;
        bool all;
        string unionOperator;
        int token;

        ParseSubQueryExpression(out right);
        if (right != null)
        {
            root.Add(right);
        }

        // The loop's own GetWayNode read decides whether another member follows; the read inside
        // it picks which of three tokens is consumed.
        while (GetWayNode().Data == 1)
        {
            token = GetWayNode().Data;
            if (token == 0)
            {
                Get();
            }
            else if (token == 1)
            {
                Get();
            }
            else if (token == 2)
            {
                Get();
            }
            else
            {
                // Any recorded choice other than 0, 1 or 2 aborts the parse.
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }

            // The operator is taken as the text of the token just consumed, so it keeps the source
            // spelling.
            unionOperator = t.val;
            all = false;
            // A second, optional token marks the member with All = true; otherwise All stays
            // false.
            if (GetWayNode().Data == 1)
            {
                Get();
                all = true;
            }

            ParseSubQueryExpression(out right);
            // A null sub-query is skipped, and the operator and All flag just read go with it.
            if (right == null)
                continue;

            root.Add(right);
            right.UnionOperator = unionOperator;
            right.All = all;
        }
    }

    /// <summary>
    /// The clause requires at least one item. The two unconditional Get calls consume its leading
    /// tokens, because the caller has already chosen this branch from the way node.
    /// </summary>
    public void ParseOrderByClause(out SQLOrderByClause root)
    {
        root = new SQLOrderByClause(SQLContext);
        SQLOrderByItem item;

        Get();
        Get();
        ParseOrderByItem(out item);
        root.Add(item);
        // Each further item is preceded by one separator token, consumed by Get.
        while (GetWayNode().Data == 1)
        {
            Get();
            ParseOrderByItem(out item);
            root.Add(item);
        }
    }

    /// <summary>
    /// Like ParseSelectStatement but with no skipped leading or trailing tokens, and the ordering
    /// clause is written straight into root.OrderBy.
    /// </summary>
    public void ParseSubSelectStatement(out SQLSubSelectStatement root)
    {
        root = new SQLSubSelectStatement(SQLContext);

        ParseUnionChain(root);

        if (GetWayNode().Data == 1)
        {
            ParseOrderByClause(out root.OrderBy);
        }
    }

    public void ParseOrderByItem(out SQLOrderByItem root)
    {
        root = new SQLOrderByItem(SQLContext);
        ParseExpressionItem(out root.Expression);

        // An outer choice of 1 means an explicit direction token follows. Otherwise Sort keeps
        // whatever SQLOrderByItem sets by default.
        var token = GetWayNode().Data;
        if (token == 1)
        {
            token = GetWayNode().Data;
            if (token == 0)
            {
                // Choice 0 consumes the token but leaves Sort unchanged; only choice 1 sets Desc.
                Get();
            }
            else if (token == 1)
            {
                Get();
                root.Sort = SQLOrderByOrders.Desc;
            }
            else
            {
                throw new Exception(ResourceStrings.GetInternedString("", 63448));
            }
        }
    }

    public void ParseExpressionItem(out SQLExpressionItem root)
    {
        ParseAdditiveExpression(out root);
    }

    /// <summary>
    /// root stays null only if a branch below leaves it so. An unknown choice throws instead of
    /// returning null.
    /// </summary>
    public void ParseSubQueryExpression(out SQLSubQueryExpression root)
    {
        root = null;

        var token = GetWayNode().Data;
        if (token == 0)
        {
            ParseSubQuerySelect(out root);
        }
        else if (token == 1)
        {
            // The enclosing tokens are consumed by the two Get calls around the nested chain. The
            // nested chain fills a new SQLSubQueryExpressions, which lets groups nest to any
            // depth.
            Get();
            root = new SQLSubQueryExpressions(SQLContext);

            ParseUnionChain(root as SQLSubQueryExpressions);
            Get();
        }
        else
        {
            throw new Exception(ResourceStrings.GetInternedString("", 63448));
        }
    }

    /// <summary>
    /// After the select clause, four optional parts follow in fixed order, each gated by its own
    /// way node. A later part cannot come before an earlier one.
    /// </summary>
    public void ParseSubQuerySelect(out SQLSubQueryExpression root)
    {
        root = new SQLSubQuerySelectExpression(SQLContext);
        SQLSubQuerySelectExpression select = root as SQLSubQuerySelectExpression;

        ParseSelectClause(select);

        if (GetWayNode().Data == 1)
        {
            ParseFromClause(out select.From);
        }

        // The leading token of the condition is consumed here, before ParseOrExpression fills
        // select.Where. The having branch below works the same way.
        if (GetWayNode().Data == 1)
        {
            Get();
            ParseOrExpression(out select.Where);
        }

        if (GetWayNode().Data == 1)
        {
            ParseGroupByClause(out select.GroupBy);
        }

        if (GetWayNode().Data == 1)
        {
            Get();
            ParseOrExpression(out select.Having);
        }
    }
}
}
