/*
 * Implements grammar rules for a lookahead-driven parser that moves a whole set of candidate parse
 * paths, a WayPointList, through each rule instead of a single position. Each method takes the set
 * in a and returns at once if it is empty. Otherwise it rewrites a in place, so that on return a
 * holds the paths that get past the rule. Rules with several alternatives reload a from a saved
 * copy before each alternative, collect every alternative whose lookahead check passes into a
 * second list, and load that list into a at the end. Optional rules keep a copy tagged as the
 * skipped case and merge it back after the taken case. Temporary lists are borrowed from
 * WayPointListCache and returned in finally blocks, and AddWayNode tags paths with the number of
 * the branch they took.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;
using System.Windows.Forms;

internal partial class WayPointParser4 : BaseParser
{
    /// <summary>
    /// Chooses between two alternatives. Branch 0 starts with token 29 and needs tokens 145 and 320
    /// before ParseParenthesizedList. Branch 1 starts with token 30 and goes on to
    /// ParseSubqueryOperand.
    /// </summary>
    protected void ParseCompoundPredicate(WayPointList a)
    {
        // An empty set means no path reaches this rule, so nothing is borrowed from the cache and
        // nothing is tagged.
        if (a.Count == 0)
        {
            return;
        }
        // The try/finally below returns this pooled list even if a nested Expect or rule call
        // throws.
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            // Saves the entry paths so that each alternative below can start again from the same
            // positions.
            wayPointList.MoveFrom(a);
            // Second pooled list; it gathers the outcome of every alternative that is followed.
            WayPointList wayPointList2 = WayPointListCache.Get();
            try
            {
                // Reloads a from the saved copy so the first alternative starts from the entry
                // positions.
                a.CopyFrom(wayPointList);
                // The checks are separate ifs, not else-if, so a passing check on one alternative
                // does not stop a later one from being tried.
                if (this.CheckLAToken(a, new int[] { 29 }))
                {
                    base.AddWayNode(a, 0);
                    this.Expect(a, 29);
                    this.Expect(a, 145);
                    this.Expect(a, 320);
                    this.ParseParenthesizedList(a);
                    // Keeps this branch's result before a is reset for the next alternative.
                    wayPointList2.AddFrom(a);
                }
                // Without this reset, branch 1 would start from where branch 0 ended instead of
                // from the entry positions.
                a.CopyFrom(wayPointList);
                if (this.CheckLAToken(a, new int[] { 30 }))
                {
                    base.AddWayNode(a, 1);
                    this.Expect(a, 30);
                    this.ParseSubqueryOperand(a);
                    wayPointList2.AddFrom(a);
                }
                // a takes what the alternatives gathered as the rule's result.
                a.MoveFrom(wayPointList2);
            }
            finally
            {
                // This list was borrowed second, so it is returned first; the nested finally
                // blocks keep that order when an exception is thrown.
                WayPointListCache.Put(wayPointList2);
            }
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }

    /// <summary>
    /// Optional group: either nothing (branch 0), or token 302, ParseRepeatedClauses and token 303
    /// (branch 1). Both outcomes stay in a, so the caller goes on from paths where the group was
    /// skipped as well as from paths where it was read.
    /// </summary>
    protected void ParseParenthesizedList(WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            // The copy is taken before any token is consumed, so it stands for the skip case.
            wayPointList.CopyFrom(a);
            // The skip case is tagged 0 on the copy, which leaves a free to carry the branch-1
            // tag.
            base.AddWayNode(wayPointList, 0);
            // The group is entered only when CheckLAToken accepts token 302 for a.
            if (this.CheckLAToken(a, new int[] { 302 }))
            {
                base.AddWayNode(a, 1);
                this.Expect(a, 302);
                this.ParseRepeatedClauses(a);
                this.Expect(a, 303);
            }
            // Merges the skip paths back into a, so a set can grow at each optional rule it passes
            // through.
            a.AddFrom(wayPointList);
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }

    /// <summary>
    /// Same optional 302 … 303 group as ParseParenthesizedList, with the same body. It is reached
    /// after token 30 in ParseCompoundPredicate.
    /// </summary>
    protected void ParseSubqueryOperand(WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            wayPointList.CopyFrom(a);
            base.AddWayNode(wayPointList, 0);
            if (this.CheckLAToken(a, new int[] { 302 }))
            {
                base.AddWayNode(a, 1);
                this.Expect(a, 302);
                this.ParseRepeatedClauses(a);
                this.Expect(a, 303);
            }
            a.AddFrom(wayPointList);
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }

    /// <summary>
    /// Two-way choice made by lookahead alone. Neither branch consumes a token itself; the rule it
    /// calls does. Branch 0 goes to ParseConditionList and branch 1 goes to ParseValueList.
    /// </summary>
    protected void ParseComparisonOperator3(WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            wayPointList.MoveFrom(a);
            WayPointList wayPointList2 = WayPointListCache.Get();
            try
            {
                a.CopyFrom(wayPointList);
                // These seven tokens are the same ones ParsePredicateOperator branches on, one
                // token per alternative there.
                if (this.CheckLAToken(a, new int[] { 136, 28, 178, 137, 82, 81, 241 }))
                {
                    base.AddWayNode(a, 0);
                    this.ParseConditionList(a);
                    wayPointList2.AddFrom(a);
                }
                a.CopyFrom(wayPointList);
                // For example, if the only entry path has 112 as its next token, only this check
                // passes and just the branch-1 result is gathered. A token outside both sets
                // leaves nothing gathered.
                if (this.CheckLAToken(a, new int[] { 92, 112, 206 }))
                {
                    base.AddWayNode(a, 1);
                    this.ParseValueList(a);
                    wayPointList2.AddFrom(a);
                }
                a.MoveFrom(wayPointList2);
            }
            finally
            {
                WayPointListCache.Put(wayPointList2);
            }
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }

    /// <summary>
    /// Three alternatives. Branch 0 is token 78 alone. Branch 1 is token 263 followed by
    /// ParseArgumentList and ParseOptionalEscape2. Branch 2 is token 264 followed by
    /// ParseBracketedArguments and ParseOptionalCollate.
    /// </summary>
    protected void ParseBetweenOrLike(WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            wayPointList.MoveFrom(a);
            WayPointList wayPointList2 = WayPointListCache.Get();
            try
            {
                a.CopyFrom(wayPointList);
                if (this.CheckLAToken(a, new int[] { 78 }))
                {
                    base.AddWayNode(a, 0);
                    // Branch 0 consumes only its leading token and calls no further rule.
                    this.Expect(a, 78);
                    wayPointList2.AddFrom(a);
                }
                a.CopyFrom(wayPointList);
                if (this.CheckLAToken(a, new int[] { 263 }))
                {
                    base.AddWayNode(a, 1);
                    this.Expect(a, 263);
                    this.ParseArgumentList(a);
                    // Runs on the paths ParseArgumentList leaves, including its skip paths, so the
                    // optional suffix is tried whether or not the group was present.
                    this.ParseOptionalEscape2(a);
                    wayPointList2.AddFrom(a);
                }
                a.CopyFrom(wayPointList);
                if (this.CheckLAToken(a, new int[] { 264 }))
                {
                    base.AddWayNode(a, 2);
                    this.Expect(a, 264);
                    this.ParseBracketedArguments(a);
                    // Like branch 1, the optional suffix is read after the group rule, from all of
                    // the paths that rule returns.
                    this.ParseOptionalCollate(a);
                    wayPointList2.AddFrom(a);
                }
                a.MoveFrom(wayPointList2);
            }
            finally
            {
                WayPointListCache.Put(wayPointList2);
            }
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }

    /// <summary>
    /// Optional group of exactly three tokens, 302, 1 and 303, with no nested rule. Branch 0 skips
    /// the group.
    /// </summary>
    protected void ParseArgumentList(WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            wayPointList.CopyFrom(a);
            base.AddWayNode(wayPointList, 0);
            if (this.CheckLAToken(a, new int[] { 302 }))
            {
                base.AddWayNode(a, 1);
                this.Expect(a, 302);
                this.Expect(a, 1);
                this.Expect(a, 303);
            }
            a.AddFrom(wayPointList);
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }

    /// <summary>
    /// Optional suffix entered when the next token is 295 or 327. No token is consumed here, so
    /// ParseArithmetic must accept the token that passed the check.
    /// </summary>
    protected void ParseOptionalEscape2(WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            wayPointList.CopyFrom(a);
            base.AddWayNode(wayPointList, 0);
            if (this.CheckLAToken(a, new int[] { 295, 327 }))
            {
                base.AddWayNode(a, 1);
                this.ParseArithmetic(a);
            }
            a.AddFrom(wayPointList);
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }

    /// <summary>
    /// Same body as ParseArgumentList. It is used after token 264 in branch 2 of
    /// ParseBetweenOrLike.
    /// </summary>
    protected void ParseBracketedArguments(WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            wayPointList.CopyFrom(a);
            base.AddWayNode(wayPointList, 0);
            if (this.CheckLAToken(a, new int[] { 302 }))
            {
                base.AddWayNode(a, 1);
                this.Expect(a, 302);
                this.Expect(a, 1);
                this.Expect(a, 303);
            }
            a.AddFrom(wayPointList);
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }

    /// <summary>
    /// Same 295/327 check and the same ParseArithmetic call as ParseOptionalEscape2. It follows
    /// ParseBracketedArguments in ParseBetweenOrLike.
    /// </summary>
    protected void ParseOptionalCollate(WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            wayPointList.CopyFrom(a);
            base.AddWayNode(wayPointList, 0);
            if (this.CheckLAToken(a, new int[] { 295, 327 }))
            {
                base.AddWayNode(a, 1);
                this.ParseArithmetic(a);
            }
            a.AddFrom(wayPointList);
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }

    /// <summary>
    /// Optional part entered on token 324 or 325, which ParseOperatorChain then reads. Branch 0
    /// keeps the paths where the part is absent.
    /// </summary>
    protected void ParseOptionalOrderDirection(WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            wayPointList.CopyFrom(a);
            base.AddWayNode(wayPointList, 0);
            if (this.CheckLAToken(a, new int[] { 324, 325 }))
            {
                base.AddWayNode(a, 1);
                this.ParseOperatorChain(a);
            }
            a.AddFrom(wayPointList);
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }

    /// <summary>
    /// Three alternatives. Branch 0 is token 44, then 145, 320 and ParseSubqueryInParentheses.
    /// Branch 1 is token 42, then 145, 320 and ParseParenthesizedExpression. Branch 2 is token 47
    /// followed directly by ParseParenthesizedSelect.
    /// </summary>
    protected void ParseArithmeticOperator(WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            wayPointList.MoveFrom(a);
            WayPointList wayPointList2 = WayPointListCache.Get();
            try
            {
                a.CopyFrom(wayPointList);
                if (this.CheckLAToken(a, new int[] { 44 }))
                {
                    base.AddWayNode(a, 0);
                    // The three fixed tokens must follow in this order before the nested group is
                    // read.
                    this.Expect(a, 44);
                    this.Expect(a, 145);
                    this.Expect(a, 320);
                    this.ParseSubqueryInParentheses(a);
                    wayPointList2.AddFrom(a);
                }
                a.CopyFrom(wayPointList);
                if (this.CheckLAToken(a, new int[] { 42 }))
                {
                    base.AddWayNode(a, 1);
                    this.Expect(a, 42);
                    this.Expect(a, 145);
                    this.Expect(a, 320);
                    this.ParseParenthesizedExpression(a);
                    wayPointList2.AddFrom(a);
                }
                a.CopyFrom(wayPointList);
                // Unlike the other two branches, branch 2 has no 145, 320 pair after its leading
                // token.
                if (this.CheckLAToken(a, new int[] { 47 }))
                {
                    base.AddWayNode(a, 2);
                    this.Expect(a, 47);
                    this.ParseParenthesizedSelect(a);
                    wayPointList2.AddFrom(a);
                }
                a.MoveFrom(wayPointList2);
            }
            finally
            {
                WayPointListCache.Put(wayPointList2);
            }
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }

    /// <summary>
    /// Optional 302 … 303 group around ParseRepeatedClauses. This method,
    /// ParseParenthesizedExpression, ParseParenthesizedSelect, ParseNestedExpression,
    /// ParseSubqueryBody, ParseGroupedTerm, ParseParenthesizedList and ParseSubqueryOperand all
    /// share one body, so a change to this group's grammar must be made in each of them.
    /// </summary>
    protected void ParseSubqueryInParentheses(WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            wayPointList.CopyFrom(a);
            base.AddWayNode(wayPointList, 0);
            if (this.CheckLAToken(a, new int[] { 302 }))
            {
                base.AddWayNode(a, 1);
                this.Expect(a, 302);
                this.ParseRepeatedClauses(a);
                this.Expect(a, 303);
            }
            a.AddFrom(wayPointList);
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }

    /// <summary>
    /// Same optional group, reached from branch 1 of ParseArithmeticOperator after tokens 42, 145
    /// and 320.
    /// </summary>
    protected void ParseParenthesizedExpression(WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            wayPointList.CopyFrom(a);
            base.AddWayNode(wayPointList, 0);
            if (this.CheckLAToken(a, new int[] { 302 }))
            {
                base.AddWayNode(a, 1);
                this.Expect(a, 302);
                this.ParseRepeatedClauses(a);
                this.Expect(a, 303);
            }
            a.AddFrom(wayPointList);
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }

    /// <summary>
    /// Same optional group, reached from branch 2 of ParseArithmeticOperator straight after token
    /// 47.
    /// </summary>
    protected void ParseParenthesizedSelect(WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            wayPointList.CopyFrom(a);
            base.AddWayNode(wayPointList, 0);
            if (this.CheckLAToken(a, new int[] { 302 }))
            {
                base.AddWayNode(a, 1);
                this.Expect(a, 302);
                this.ParseRepeatedClauses(a);
                this.Expect(a, 303);
            }
            a.AddFrom(wayPointList);
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }

    /// <summary>
    /// Optional part started by token 323, 321 or 322. All three are handed to ParseComparison
    /// without being consumed here.
    /// </summary>
    protected void ParseJoinKeyword(WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            wayPointList.CopyFrom(a);
            base.AddWayNode(wayPointList, 0);
            if (this.CheckLAToken(a, new int[] { 323, 321, 322 }))
            {
                base.AddWayNode(a, 1);
                this.ParseComparison(a);
            }
            a.AddFrom(wayPointList);
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }

    /// <summary>
    /// Same tokens and the same ParseOperatorChain call as ParseOptionalOrderDirection. Branch 0 is
    /// the case without the part.
    /// </summary>
    protected void ParseOptionalNullsOrder(WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            wayPointList.CopyFrom(a);
            base.AddWayNode(wayPointList, 0);
            if (this.CheckLAToken(a, new int[] { 324, 325 }))
            {
                base.AddWayNode(a, 1);
                this.ParseOperatorChain(a);
            }
            a.AddFrom(wayPointList);
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }

    /// <summary>
    /// Three alternatives. Branch 0 is token 167, then 44, 145, 320 and ParseNestedExpression.
    /// Branch 1 is token 169, then 145, 320 and ParseSubqueryBody. Branch 2 is token 170 followed
    /// by ParseGroupedTerm.
    /// </summary>
    protected void ParseTimeUnitOperator(WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            wayPointList.MoveFrom(a);
            WayPointList wayPointList2 = WayPointListCache.Get();
            try
            {
                a.CopyFrom(wayPointList);
                if (this.CheckLAToken(a, new int[] { 167 }))
                {
                    base.AddWayNode(a, 0);
                    // Branch 0 has the longest fixed prefix in this rule: four tokens, which must
                    // all follow in this order before the group.
                    this.Expect(a, 167);
                    this.Expect(a, 44);
                    this.Expect(a, 145);
                    this.Expect(a, 320);
                    this.ParseNestedExpression(a);
                    wayPointList2.AddFrom(a);
                }
                a.CopyFrom(wayPointList);
                if (this.CheckLAToken(a, new int[] { 169 }))
                {
                    base.AddWayNode(a, 1);
                    this.Expect(a, 169);
                    this.Expect(a, 145);
                    this.Expect(a, 320);
                    this.ParseSubqueryBody(a);
                    wayPointList2.AddFrom(a);
                }
                a.CopyFrom(wayPointList);
                if (this.CheckLAToken(a, new int[] { 170 }))
                {
                    base.AddWayNode(a, 2);
                    this.Expect(a, 170);
                    this.ParseGroupedTerm(a);
                    wayPointList2.AddFrom(a);
                }
                a.MoveFrom(wayPointList2);
            }
            finally
            {
                WayPointListCache.Put(wayPointList2);
            }
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }

    /// <summary>
    /// Optional 302 … 303 group, reached after the four fixed tokens of branch 0 in
    /// ParseTimeUnitOperator.
    /// </summary>
    protected void ParseNestedExpression(WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            wayPointList.CopyFrom(a);
            base.AddWayNode(wayPointList, 0);
            if (this.CheckLAToken(a, new int[] { 302 }))
            {
                base.AddWayNode(a, 1);
                this.Expect(a, 302);
                this.ParseRepeatedClauses(a);
                this.Expect(a, 303);
            }
            a.AddFrom(wayPointList);
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }

    /// <summary>
    /// Optional 302 … 303 group, reached after tokens 169, 145 and 320 in ParseTimeUnitOperator.
    /// </summary>
    protected void ParseSubqueryBody(WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            wayPointList.CopyFrom(a);
            base.AddWayNode(wayPointList, 0);
            if (this.CheckLAToken(a, new int[] { 302 }))
            {
                base.AddWayNode(a, 1);
                this.Expect(a, 302);
                this.ParseRepeatedClauses(a);
                this.Expect(a, 303);
            }
            a.AddFrom(wayPointList);
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }

    /// <summary>
    /// Optional 302 … 303 group, reached straight after token 170 in ParseTimeUnitOperator.
    /// </summary>
    protected void ParseGroupedTerm(WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            wayPointList.CopyFrom(a);
            base.AddWayNode(wayPointList, 0);
            if (this.CheckLAToken(a, new int[] { 302 }))
            {
                base.AddWayNode(a, 1);
                this.Expect(a, 302);
                this.ParseRepeatedClauses(a);
                this.Expect(a, 303);
            }
            a.AddFrom(wayPointList);
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }

    /// <summary>
    /// Seven alternatives, one for each leading token. Tokens 178, 82 and 81 go on into
    /// ParseFunctionCall, ParseWindowFunction and ParseQualifiedCall. Tokens 241, 137, 136 and 28
    /// are single-token branches, numbered 3 to 6.
    /// </summary>
    protected void ParsePredicateOperator(WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            wayPointList.MoveFrom(a);
            WayPointList wayPointList2 = WayPointListCache.Get();
            try
            {
                // The entry paths are reloaded before each of the seven checks, so the order of
                // the checks does not change which branches are followed.
                a.CopyFrom(wayPointList);
                if (this.CheckLAToken(a, new int[] { 178 }))
                {
                    base.AddWayNode(a, 0);
                    this.Expect(a, 178);
                    this.ParseFunctionCall(a);
                    wayPointList2.AddFrom(a);
                }
                a.CopyFrom(wayPointList);
                if (this.CheckLAToken(a, new int[] { 82 }))
                {
                    base.AddWayNode(a, 1);
                    this.Expect(a, 82);
                    this.ParseWindowFunction(a);
                    wayPointList2.AddFrom(a);
                }
                a.CopyFrom(wayPointList);
                if (this.CheckLAToken(a, new int[] { 81 }))
                {
                    base.AddWayNode(a, 2);
                    this.Expect(a, 81);
                    this.ParseQualifiedCall(a);
                    wayPointList2.AddFrom(a);
                }
                a.CopyFrom(wayPointList);
                if (this.CheckLAToken(a, new int[] { 241 }))
                {
                    base.AddWayNode(a, 3);
                    this.Expect(a, 241);
                    // Branches 3 to 6 consume only their leading token, so the paths they add sit
                    // right after that token.
                    wayPointList2.AddFrom(a);
                }
                a.CopyFrom(wayPointList);
                if (this.CheckLAToken(a, new int[] { 137 }))
                {
                    base.AddWayNode(a, 4);
                    this.Expect(a, 137);
                    wayPointList2.AddFrom(a);
                }
                a.CopyFrom(wayPointList);
                if (this.CheckLAToken(a, new int[] { 136 }))
                {
                    base.AddWayNode(a, 5);
                    this.Expect(a, 136);
                    wayPointList2.AddFrom(a);
                }
                a.CopyFrom(wayPointList);
                if (this.CheckLAToken(a, new int[] { 28 }))
                {
                    base.AddWayNode(a, 6);
                    this.Expect(a, 28);
                    wayPointList2.AddFrom(a);
                }
                // a takes the paths gathered from every branch that was followed.
                a.MoveFrom(wayPointList2);
            }
            finally
            {
                WayPointListCache.Put(wayPointList2);
            }
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }

    /// <summary>
    /// Optional group: token 302, token 1, an optional trailing part from
    /// ParseOptionalTrailingArgs, then token 303. Branch 0 on the copy covers the case without the
    /// group.
    /// </summary>
    protected void ParseFunctionCall(WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            wayPointList.CopyFrom(a);
            base.AddWayNode(wayPointList, 0);
            if (this.CheckLAToken(a, new int[] { 302 }))
            {
                base.AddWayNode(a, 1);
                this.Expect(a, 302);
                this.Expect(a, 1);
                // Runs between token 1 and the closing 303; this is why its skip case looks ahead
                // for 303.
                this.ParseOptionalTrailingArgs(a);
                this.Expect(a, 303);
            }
            a.AddFrom(wayPointList);
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }

    /// <summary>
    /// Optional pair of token 10 and token 1. Unlike the other optional rules, the skip case is
    /// tagged only when 303 can come next, which ties skipping to the token the caller expects
    /// right after this rule.
    /// </summary>
    protected void ParseOptionalTrailingArgs(WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            wayPointList.CopyFrom(a);
            // The check runs on the copy, so it tests the skip paths and leaves a as it was for
            // the token-10 check below.
            if (this.CheckLAToken(wayPointList, new int[] { 303 }))
            {
                base.AddWayNode(wayPointList, 0);
            }
            // For example, with next token 10 this check passes and branch 1 reads 10 and then 1.
            // With next token 303 only the check above passes, and the copy tagged 0 is what
            // reaches the caller's Expect(a, 303).
            if (this.CheckLAToken(a, new int[] { 10 }))
            {
                base.AddWayNode(a, 1);
                this.Expect(a, 10);
                this.Expect(a, 1);
            }
            // The copy is merged into a whether or not the 303 check passed.
            a.AddFrom(wayPointList);
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }

    /// <summary>
    /// Same shape as ParseFunctionCall, with ParseOptionalTrailingClause inside the group. It is
    /// reached after token 82 in ParsePredicateOperator.
    /// </summary>
    protected void ParseWindowFunction(WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            wayPointList.CopyFrom(a);
            base.AddWayNode(wayPointList, 0);
            if (this.CheckLAToken(a, new int[] { 302 }))
            {
                base.AddWayNode(a, 1);
                this.Expect(a, 302);
                this.Expect(a, 1);
                this.ParseOptionalTrailingClause(a);
                this.Expect(a, 303);
            }
            a.AddFrom(wayPointList);
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }

    /// <summary>
    /// Same body as ParseOptionalTrailingArgs: an optional 10, 1 pair, with the skip case gated on
    /// a following 303.
    /// </summary>
    protected void ParseOptionalTrailingClause(WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            wayPointList.CopyFrom(a);
            if (this.CheckLAToken(wayPointList, new int[] { 303 }))
            {
                base.AddWayNode(wayPointList, 0);
            }
            if (this.CheckLAToken(a, new int[] { 10 }))
            {
                base.AddWayNode(a, 1);
                this.Expect(a, 10);
                this.Expect(a, 1);
            }
            a.AddFrom(wayPointList);
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }

    /// <summary>
    /// Same shape again, with ParseOptionalTrailingModifier inside the group. It is reached after
    /// token 81 in ParsePredicateOperator.
    /// </summary>
    protected void ParseQualifiedCall(WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            wayPointList.CopyFrom(a);
            base.AddWayNode(wayPointList, 0);
            if (this.CheckLAToken(a, new int[] { 302 }))
            {
                base.AddWayNode(a, 1);
                this.Expect(a, 302);
                this.Expect(a, 1);
                this.ParseOptionalTrailingModifier(a);
                this.Expect(a, 303);
            }
            a.AddFrom(wayPointList);
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }

    /// <summary>
    /// Third copy of the optional 10, 1 pair with the 303-gated skip case.
    /// ParseOptionalTrailingArgs, ParseOptionalTrailingClause and this method share one body, so a
    /// change to that grammar must be made in all three.
    /// </summary>
    protected void ParseOptionalTrailingModifier(WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }
        WayPointList wayPointList = WayPointListCache.Get();
        try
        {
            wayPointList.CopyFrom(a);
            if (this.CheckLAToken(wayPointList, new int[] { 303 }))
            {
                base.AddWayNode(wayPointList, 0);
            }
            if (this.CheckLAToken(a, new int[] { 10 }))
            {
                base.AddWayNode(a, 1);
                this.Expect(a, 10);
                this.Expect(a, 1);
            }
            a.AddFrom(wayPointList);
        }
        finally
        {
            WayPointListCache.Put(wayPointList);
        }
    }
}
