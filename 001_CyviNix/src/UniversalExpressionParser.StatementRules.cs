/*
 * Grammar rules for a parser that moves a whole set of way points forward at once rather than a
 * single position. Each rule takes a WayPointList and tests lookahead with CheckLAToken. It
 * records the branch it takes with AddWayNode, consumes tokens with Expect and calls further
 * rules, and the points that survive stay in the same list. Choice rules move the input into a
 * cached list, replay each alternative from a fresh copy and gather the survivors of every
 * matching alternative, so overlapping lookahead sets keep several paths alive. Optional and
 * repeated rules keep the unadvanced points under node 0 and merge them with the points that took
 * the branch or finished each loop pass. Every temporary list comes from WayPointListCache and is
 * returned in a finally block.
 */
namespace CyviNix.SyveVio
{

internal partial class UniversalExpressionParser : CyviNix.SyveVio.BaseParser
{
    /// <summary>
    /// Choice with three alternatives. Alternative 0 needs token 31 and goes on with
    /// ParseBracketedWayPoints. Alternatives 1 and 2 share one lookahead set and both begin with
    /// ParseComparison, so on such a token both paths run. Only what follows the comparison decides
    /// which ones survive: token 31 for alternative 1, the optional suffix for alternative 2.
    /// </summary>
    protected void ParseParenthesizedWayPoints(CyviNix.SyveVio.WayPointList wayPointList)
    {
        // With no live points there is nothing to advance, and returning early also avoids taking
        // lists from the cache.
        if (wayPointList.Count == 0)
            return;

        // Each Get from WayPointListCache is paired with a Put in the matching finally, so a list
        // goes back exactly once even if a nested rule throws.
        CyviNix.SyveVio.WayPointList list2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            // list2 holds the incoming points for the whole call, and each alternative starts from
            // a copy of it.
            list2.MoveFrom(wayPointList);
            // list1 gathers the survivors of every alternative that matched.
            CyviNix.SyveVio.WayPointList list1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                // Reset before each alternative because the previous one has advanced
                // wayPointList; without the reset the next alternative would start after tokens
                // that were already consumed.
                wayPointList.CopyFrom(list2);
                if (this.CheckLAToken(wayPointList, new int[] { 31 }))
                {
                    this.AddWayNode(wayPointList, 0);
                    this.Expect(wayPointList, 31);
                    this.ParseBracketedWayPoints(wayPointList);
                    // Only the points still left in wayPointList after this alternative's Expect
                    // and nested rules are added to the result.
                    list1.AddFrom(wayPointList);
                }

                wayPointList.CopyFrom(list2);
                if (this.CheckLAToken(wayPointList, new int[] { 14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5 }))
                {
                    this.AddWayNode(wayPointList, 1);
                    this.ParseComparison(wayPointList);
                    this.Expect(wayPointList, 31);
                    this.ParseLiteralList(wayPointList);
                    this.Expect(wayPointList, 32);
                    this.ParseSecondSuffix(wayPointList);
                    list1.AddFrom(wayPointList);
                }

                wayPointList.CopyFrom(list2);
                if (this.CheckLAToken(wayPointList, new int[] { 14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5 }))
                {
                    this.AddWayNode(wayPointList, 2);
                    this.ParseComparison(wayPointList);
                    this.ParseThirdSuffix(wayPointList);
                    list1.AddFrom(wayPointList);
                }
                // The union of all alternatives becomes the output. If no alternative matched,
                // list1 is empty, so the result is empty and these paths end.
                wayPointList.MoveFrom(list1);
            }
            finally
            {
                // list1 is returned before list2, the reverse of the order they were taken, and
                // neither may be used after Put.
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(list1);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list2);
        }
    }

    /// <summary>
    /// Choice of two alternatives. Alternative 0 parses ParseArithmetic and then token 32.
    /// Alternative 1, entered on 31 or 35, parses ParseIntersectTerm, token 32 and an optional
    /// suffix. Token 31 is in both sets, so when 31 is ahead both paths are followed.
    /// </summary>
    protected void ParseBracketedWayPoints(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        CyviNix.SyveVio.WayPointList list2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list2.MoveFrom(wayPointList);
            CyviNix.SyveVio.WayPointList list1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                wayPointList.CopyFrom(list2);
                if (this.CheckLAToken(wayPointList, new int[] { 14, 55, 15, 6, 4, 7, 12, 54, 16, 13, 31, 5 }))
                {
                    this.AddWayNode(wayPointList, 0);
                    this.ParseArithmetic(wayPointList);
                    this.Expect(wayPointList, 32);
                    list1.AddFrom(wayPointList);
                }

                wayPointList.CopyFrom(list2);
                if (this.CheckLAToken(wayPointList, new int[] { 31, 35 }))
                {
                    this.AddWayNode(wayPointList, 1);
                    this.ParseIntersectTerm(wayPointList);
                    this.Expect(wayPointList, 32);
                    this.ParseFirstSuffix(wayPointList);
                    list1.AddFrom(wayPointList);
                }
                wayPointList.MoveFrom(list1);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(list1);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list2);
        }
    }

    /// <summary>
    /// Optional part. Points that skip it are kept in list2 under node 0, the others take node 1
    /// and go through ParseFunctionCall2, and both groups end up in wayPointList.
    /// </summary>
    protected void ParseFirstSuffix(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        CyviNix.SyveVio.WayPointList list2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            // The copy is taken before the branch changes wayPointList, so the skip path keeps the
            // unadvanced positions.
            list2.CopyFrom(wayPointList);
            // The skip branch is recorded without any lookahead test, so every incoming point
            // survives at least as the case with no suffix.
            this.AddWayNode(list2, 0);
            if (this.CheckLAToken(wayPointList, new int[] { 14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 41, 5 }))
            {
                this.AddWayNode(wayPointList, 1);
                this.ParseFunctionCall2(wayPointList);
            }
            // Merges both paths. For example, two incoming points give two skip points from list2
            // plus whatever ParseFunctionCall2 leaves of the points that entered the branch.
            wayPointList.AddFrom(list2);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list2);
        }
    }

    /// <summary>
    /// Same shape and lookahead set as ParseFirstSuffix. It runs after token 32 in alternative 1 of
    /// ParseParenthesizedWayPoints.
    /// </summary>
    protected void ParseSecondSuffix(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        CyviNix.SyveVio.WayPointList list2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list2.CopyFrom(wayPointList);
            this.AddWayNode(list2, 0);
            if (this.CheckLAToken(wayPointList, new int[] { 14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 41, 5 }))
            {
                this.AddWayNode(wayPointList, 1);
                this.ParseFunctionCall2(wayPointList);
            }
            wayPointList.AddFrom(list2);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list2);
        }
    }

    /// <summary>
    /// Same shape again. It runs directly after ParseComparison in alternative 2 of
    /// ParseParenthesizedWayPoints.
    /// </summary>
    protected void ParseThirdSuffix(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        CyviNix.SyveVio.WayPointList list2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list2.CopyFrom(wayPointList);
            this.AddWayNode(list2, 0);
            if (this.CheckLAToken(wayPointList, new int[] { 14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 41, 5 }))
            {
                this.AddWayNode(wayPointList, 1);
                this.ParseFunctionCall2(wayPointList);
            }
            wayPointList.AddFrom(list2);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list2);
        }
    }

    /// <summary>
    /// Choice of three statement forms. The first is token 11 then ParseTerm. The second is tokens
    /// 43 and 44 then ParseTerm. The third starts with ParseAlternativeTail and ends with token 50
    /// and ParseTableSource. The three lookahead sets share no token, so for any one lookahead at
    /// most one alternative applies.
    /// </summary>
    protected void ParseStatementWayPoints(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        CyviNix.SyveVio.WayPointList list2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list2.MoveFrom(wayPointList);
            CyviNix.SyveVio.WayPointList list1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                wayPointList.CopyFrom(list2);
                if (this.CheckLAToken(wayPointList, new int[] { 11 }))
                {
                    this.AddWayNode(wayPointList, 0);
                    this.Expect(wayPointList, 11);
                    this.ParseTerm(wayPointList);
                    list1.AddFrom(wayPointList);
                }

                wayPointList.CopyFrom(list2);
                if (this.CheckLAToken(wayPointList, new int[] { 43 }))
                {
                    this.AddWayNode(wayPointList, 1);
                    this.Expect(wayPointList, 43);
                    this.Expect(wayPointList, 44);
                    this.ParseTerm(wayPointList);
                    list1.AddFrom(wayPointList);
                }

                wayPointList.CopyFrom(list2);
                // The set includes 44 because ParseAlternativeTail may consume nothing, which
                // leaves 44 for the Expect just below.
                if (this.CheckLAToken(wayPointList, new int[] { 46, 44, 48, 47, 45 }))
                {
                    this.AddWayNode(wayPointList, 2);
                    this.ParseAlternativeTail(wayPointList);
                    this.Expect(wayPointList, 44);
                    this.ParseTerm(wayPointList);
                    // The skip branch of ParseClauseTerminator is kept only when token 50 comes
                    // next, which is the token expected right after it here.
                    this.ParseClauseTerminator(wayPointList);
                    this.Expect(wayPointList, 50);
                    this.ParseTableSource(wayPointList);
                    list1.AddFrom(wayPointList);
                }
                wayPointList.MoveFrom(list1);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(list1);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list2);
        }
    }

    /// <summary>
    /// Either a ParseNamedSegment or nothing. Alternative 1 only records its node and consumes no
    /// token, because ParseStatementWayPoints expects token 44 itself right after this rule.
    /// </summary>
    protected void ParseAlternativeTail(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        CyviNix.SyveVio.WayPointList list2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list2.MoveFrom(wayPointList);
            CyviNix.SyveVio.WayPointList list1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                wayPointList.CopyFrom(list2);
                if (this.CheckLAToken(wayPointList, new int[] { 46, 48, 47, 45 }))
                {
                    this.AddWayNode(wayPointList, 0);
                    this.ParseNamedSegment(wayPointList);
                    list1.AddFrom(wayPointList);
                }

                wayPointList.CopyFrom(list2);
                if (this.CheckLAToken(wayPointList, new int[] { 44 }))
                {
                    this.AddWayNode(wayPointList, 1);
                    list1.AddFrom(wayPointList);
                }
                wayPointList.MoveFrom(list1);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(list1);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list2);
        }
    }

    /// <summary>
    /// Either the single token 45, or an operator from ParseOperatorChoice followed by an optional
    /// separator. The two lookahead sets are disjoint.
    /// </summary>
    protected void ParseNamedSegment(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        CyviNix.SyveVio.WayPointList list2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list2.MoveFrom(wayPointList);
            CyviNix.SyveVio.WayPointList list1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                wayPointList.CopyFrom(list2);
                if (this.CheckLAToken(wayPointList, new int[] { 45 }))
                {
                    this.AddWayNode(wayPointList, 0);
                    this.Expect(wayPointList, 45);
                    list1.AddFrom(wayPointList);
                }

                wayPointList.CopyFrom(list2);
                if (this.CheckLAToken(wayPointList, new int[] { 46, 48, 47 }))
                {
                    this.AddWayNode(wayPointList, 1);
                    this.ParseOperatorChoice(wayPointList);
                    this.ParseOptionalSeparator(wayPointList);
                    list1.AddFrom(wayPointList);
                }
                wayPointList.MoveFrom(list1);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(list1);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list2);
        }
    }

    /// <summary>
    /// Three single-token alternatives, 46, 47 and 48. The node index 0, 1 or 2 records which one
    /// matched.
    /// </summary>
    protected void ParseOperatorChoice(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        CyviNix.SyveVio.WayPointList list2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list2.MoveFrom(wayPointList);
            CyviNix.SyveVio.WayPointList list1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                wayPointList.CopyFrom(list2);
                if (this.CheckLAToken(wayPointList, new int[] { 46 }))
                {
                    this.AddWayNode(wayPointList, 0);
                    this.Expect(wayPointList, 46);
                    list1.AddFrom(wayPointList);
                }

                wayPointList.CopyFrom(list2);
                if (this.CheckLAToken(wayPointList, new int[] { 47 }))
                {
                    this.AddWayNode(wayPointList, 1);
                    this.Expect(wayPointList, 47);
                    list1.AddFrom(wayPointList);
                }

                wayPointList.CopyFrom(list2);
                if (this.CheckLAToken(wayPointList, new int[] { 48 }))
                {
                    this.AddWayNode(wayPointList, 2);
                    this.Expect(wayPointList, 48);
                    list1.AddFrom(wayPointList);
                }
                wayPointList.MoveFrom(list1);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(list1);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list2);
        }
    }

    /// <summary>
    /// Optional token 49. Unlike the suffix rules, the skip path is marked with node 0 only when
    /// the lookahead is 44, the token ParseStatementWayPoints expects after this segment.
    /// </summary>
    protected void ParseOptionalSeparator(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        CyviNix.SyveVio.WayPointList list2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list2.CopyFrom(wayPointList);
            int[] parameters = new int[] { 44 };
            if (CheckLAToken(list2, parameters))
                AddWayNode(list2, 0);

            parameters = new int[] { 49 };
            if (CheckLAToken(wayPointList, parameters))
            {
                AddWayNode(wayPointList, 1);
                Expect(wayPointList, 49);
            }
            // Points that consumed 49 and the unadvanced points together form the result.
            wayPointList.AddFrom(list2);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list2);
        }
    }

    /// <summary>
    /// Optional group of ParseUnaryOperand followed by ParseRepeatedClauseTerms, entered on one of
    /// seven tokens. The skip path is marked only when the lookahead is 50, which
    /// ParseStatementWayPoints expects next.
    /// </summary>
    protected void ParseClauseTerminator(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        CyviNix.SyveVio.WayPointList list2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list2.CopyFrom(wayPointList);
            if (CheckLAToken(list2, new int[] { 50 }))
                AddWayNode(list2, 0);

            if (CheckLAToken(wayPointList, new int[] { 46, 43, 48, 44, 11, 47, 45 }))
            {
                AddWayNode(wayPointList, 1);
                ParseUnaryOperand(wayPointList);
                ParseRepeatedClauseTerms(wayPointList);
            }
            wayPointList.AddFrom(list2);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list2);
        }
    }

    /// <summary>
    /// Zero or more ParseUnaryOperand items, each entered on the same seven tokens as
    /// ParseClauseTerminator. list2 gathers an exit for zero items and one after every pass, so
    /// with two items ahead it ends up holding the exits after zero, one and two items.
    /// </summary>
    protected void ParseRepeatedClauseTerms(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        CyviNix.SyveVio.WayPointList list2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list2.CopyFrom(wayPointList);
            if (CheckLAToken(list2, new int[] { 50 }))
                AddWayNode(list2, 0);

            // The loop stops only when wayPointList is empty, so it relies on CheckLAToken and
            // ParseUnaryOperand dropping points that cannot go on. Each pass hands its survivors
            // to list2 through ListAddWithWayNode with node 0 before trying another item.
            do
            {
                if (CheckLAToken(wayPointList, new int[] { 46, 43, 48, 44, 11, 47, 45 }))
                {
                    AddWayNode(wayPointList, 1);
                    ParseUnaryOperand(wayPointList);
                    ListAddWithWayNode(list2, wayPointList, 0);
                }
            }
            while (wayPointList.Count != 0);
            // All the exits gathered across the passes become the result.
            wayPointList.MoveFrom(list2);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list2);
        }
    }

    /// <summary>
    /// Optional token 41. The skip path is marked only when the lookahead is in the same
    /// eleven-token set that opens the comparison alternatives of ParseParenthesizedWayPoints.
    /// </summary>
    protected void ParseOptionalTerminalGroup(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        CyviNix.SyveVio.WayPointList list2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list2.CopyFrom(wayPointList);
            int[] parameters = new int[] { 14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5 };
            if (CheckLAToken(list2, parameters))
                AddWayNode(list2, 0);

            parameters = new int[] { 41 };
            if (CheckLAToken(wayPointList, parameters))
            {
                AddWayNode(wayPointList, 1);
                Expect(wayPointList, 41);
            }
            wayPointList.AddFrom(list2);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list2);
        }
    }

    /// <summary>
    /// Optional expression. The skip path is kept unconditionally, so an empty expression is always
    /// allowed. On a lookahead in the large set, the points go through ParseExpressionHead and then
    /// a comma-separated list.
    /// </summary>
    protected void ParseExpressionWayPoints(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        CyviNix.SyveVio.WayPointList list2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list2.CopyFrom(wayPointList);
            AddWayNode(list2, 0);
            if (this.CheckLAToken(wayPointList, new int[] { 115, 5, 119, 74, 120, 39, 121, 128, 111, 56, 122, 105, 131, 113, 19, 109, 16, 6, 53, 135, 62, 125, 1, 72, 14, 67, 46, 47, 130, 134, 17, 69, 12, 106, 7, 132, 63, 76, 112, 116, 71, 126, 18, 117, 73, 4, 15, 57, 9, 2, 75, 54, 3, 31, 13, 129, 127, 123, 110, 107, 133, 59, 55, 68, 8, 124, 118, 70, 114 }))
            {
                AddWayNode(wayPointList, 1);
                ParseExpressionHead(wayPointList);
                ParseCommaSeparatedItems(wayPointList);
            }
            wayPointList.AddFrom(list2);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list2);
        }
    }

    /// <summary>
    /// Choice between ParseTableReference and ParseTableSource. Their lookahead sets share many
    /// tokens, and for a shared token both paths stay alive until the parsing that follows removes
    /// one.
    /// </summary>
    protected void ParseExpressionHead(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        CyviNix.SyveVio.WayPointList list2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list2.MoveFrom(wayPointList);
            CyviNix.SyveVio.WayPointList list1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                wayPointList.CopyFrom(list2);
                if (this.CheckLAToken(wayPointList, new int[] { 115, 5, 119, 74, 120, 121, 111, 122, 105, 113, 109, 16, 6, 62, 125, 1, 72, 14, 67, 46, 47, 69, 12, 106, 7, 63, 76, 112, 116, 71, 126, 117, 73, 4, 15, 57, 9, 2, 75, 54, 3, 31, 13, 127, 123, 110, 107, 55, 68, 8, 124, 118, 70, 114 }))
                {
                    this.AddWayNode(wayPointList, 0);
                    this.ParseTableReference(wayPointList);
                    list1.AddFrom(wayPointList);
                }

                wayPointList.CopyFrom(list2);
                // This set matches the one for alternative 1 of ParseCheckedPredicate token for
                // token.
                if (this.CheckLAToken(wayPointList, new int[] { 115, 5, 119, 74, 120, 121, 128, 17, 56, 122, 105, 131, 113, 19, 109, 16, 6, 53, 135, 62, 125, 1, 72, 134, 67, 46, 112, 130, 69, 12, 106, 7, 132, 63, 76, 39, 116, 71, 126, 117, 114, 73, 4, 15, 47, 57, 9, 2, 75, 54, 3, 111, 31, 13, 14, 129, 127, 123, 110, 107, 133, 59, 55, 68, 8, 124, 118, 70, 18 }))
                {
                    this.AddWayNode(wayPointList, 1);
                    this.ParseTableSource(wayPointList);
                    list1.AddFrom(wayPointList);
                }
                wayPointList.MoveFrom(list1);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(list1);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list2);
        }
    }

    /// <summary>
    /// Zero or more repetitions of token 11 followed by ParseTableReference. An exit is marked
    /// before the first item and after each one, and the loop ends once wayPointList is empty.
    /// </summary>
    protected void ParseCommaSeparatedItems(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        CyviNix.SyveVio.WayPointList list2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list2.CopyFrom(wayPointList);
            AddWayNode(list2, 0);
            do
            {
                // A point whose lookahead is not 11 takes no further item, and it is already
                // recorded as an exit in list2.
                if (CheckLAToken(wayPointList, new int[] { 11 }))
                {
                    AddWayNode(wayPointList, 1);
                    Expect(wayPointList, 11);
                    this.ParseTableReference(wayPointList);
                    ListAddWithWayNode(list2, wayPointList, 0);
                }
            }
            while (wayPointList.Count != 0);
            wayPointList.MoveFrom(list2);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list2);
        }
    }

    /// <summary>
    /// Five alternatives. Tokens 4, 5, 6 and 7 are each matched alone, or ParseSortedWay runs on
    /// one of seven other tokens. The sets are disjoint, so at most one alternative applies for a
    /// given lookahead.
    /// </summary>
    protected void ParseBracketedOperators(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        CyviNix.SyveVio.WayPointList list2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list2.MoveFrom(wayPointList);
            CyviNix.SyveVio.WayPointList list1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                wayPointList.CopyFrom(list2);
                if (this.CheckLAToken(wayPointList, new int[] { 4 }))
                {
                    this.AddWayNode(wayPointList, 0);
                    this.Expect(wayPointList, 4);
                    list1.AddFrom(wayPointList);
                }

                wayPointList.CopyFrom(list2);
                if (this.CheckLAToken(wayPointList, new int[] { 5 }))
                {
                    this.AddWayNode(wayPointList, 1);
                    this.Expect(wayPointList, 5);
                    list1.AddFrom(wayPointList);
                }

                wayPointList.CopyFrom(list2);
                if (this.CheckLAToken(wayPointList, new int[] { 6 }))
                {
                    this.AddWayNode(wayPointList, 2);
                    this.Expect(wayPointList, 6);
                    list1.AddFrom(wayPointList);
                }

                wayPointList.CopyFrom(list2);
                if (this.CheckLAToken(wayPointList, new int[] { 7 }))
                {
                    this.AddWayNode(wayPointList, 3);
                    this.Expect(wayPointList, 7);
                    list1.AddFrom(wayPointList);
                }

                wayPointList.CopyFrom(list2);
                if (this.CheckLAToken(wayPointList, new int[] { 54, 55, 12, 14, 16, 15, 13 }))
                {
                    this.AddWayNode(wayPointList, 4);
                    this.ParseSortedWay(wayPointList);
                    list1.AddFrom(wayPointList);
                }
                wayPointList.MoveFrom(list1);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(list1);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list2);
        }
    }

    /// <summary>
    /// Same body as ParseCommaSeparatedItems: an exit before any item and after each token 11 plus
    /// ParseTableReference.
    /// </summary>
    protected void ParseSecondCommaSeparatedItems(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        CyviNix.SyveVio.WayPointList list2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list2.CopyFrom(wayPointList);
            AddWayNode(list2, 0);
            do
            {
                if (CheckLAToken(wayPointList, new int[] { 11 }))
                {
                    AddWayNode(wayPointList, 1);
                    Expect(wayPointList, 11);
                    this.ParseTableReference(wayPointList);
                    ListAddWithWayNode(list2, wayPointList, 0);
                }
            }
            while (wayPointList.Count != 0);
            wayPointList.MoveFrom(list2);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list2);
        }
    }

    /// <summary>
    /// Same loop shape with token 52 followed by ParseParenthesizedValue, again marking an exit for
    /// zero items and after each one.
    /// </summary>
    protected void ParseRepeatedKeywordItems(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        CyviNix.SyveVio.WayPointList list2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list2.CopyFrom(wayPointList);
            AddWayNode(list2, 0);
            do
            {
                if (CheckLAToken(wayPointList, new int[] { 52 }))
                {
                    AddWayNode(wayPointList, 1);
                    Expect(wayPointList, 52);
                    this.ParseParenthesizedValue(wayPointList);
                    ListAddWithWayNode(list2, wayPointList, 0);
                }
            }
            while (wayPointList.Count != 0);
            wayPointList.MoveFrom(list2);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list2);
        }
    }

    /// <summary>
    /// Alternative 0 needs token 53 and must also pass CheckLA2NotToken with 17, 18 and 19.
    /// Alternative 1's set also contains 53, so when 53 is ahead alternative 1 always runs and
    /// alternative 0 may run as well.
    /// </summary>
    protected void ParseCheckedPredicate(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        CyviNix.SyveVio.WayPointList list2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list2.MoveFrom(wayPointList);
            CyviNix.SyveVio.WayPointList list1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                wayPointList.CopyFrom(list2);
                // This outer test narrows alternative 0 before its lookahead test. If it fails,
                // the branch adds nothing to list1.
                if (this.CheckLA2NotToken(wayPointList, new int[] { 17, 18, 19 }))
                {
                    if (this.CheckLAToken(wayPointList, new int[] { 53 }))
                    {
                        this.AddWayNode(wayPointList, 0);
                        this.Expect(wayPointList, 53);
                        this.ParseParenthesizedValue(wayPointList);
                        list1.AddFrom(wayPointList);
                    }
                }

                wayPointList.CopyFrom(list2);
                if (this.CheckLAToken(wayPointList, new int[] { 115, 5, 119, 74, 120, 121, 128, 17, 56, 122, 105, 131, 113, 19, 109, 16, 6, 53, 135, 62, 125, 1, 72, 134, 67, 46, 112, 130, 69, 12, 106, 7, 132, 63, 76, 39, 116, 71, 126, 117, 114, 73, 4, 15, 47, 57, 9, 2, 75, 54, 3, 111, 31, 13, 14, 129, 127, 123, 110, 107, 133, 59, 55, 68, 8, 124, 118, 70, 18 }))
                {
                    this.AddWayNode(wayPointList, 1);
                    this.ParseUnaryMinus(wayPointList);
                    list1.AddFrom(wayPointList);
                }
                wayPointList.MoveFrom(list1);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(list1);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list2);
        }
    }

    /// <summary>
    /// Three alternatives. The first is token 31 with ParseTableSource and token 32. The second is
    /// a general form through ParseOptionalUnaryOperators and ParseLogicalTail. The third is token
    /// 59 then 31, ParseIntersectTerm and 32. The second set contains 31 but not 59, so 31 opens
    /// two paths while 59 opens only the third.
    /// </summary>
    protected void ParseSearchCondition(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        CyviNix.SyveVio.WayPointList list2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list2.MoveFrom(wayPointList);
            CyviNix.SyveVio.WayPointList list1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                wayPointList.CopyFrom(list2);
                if (this.CheckLAToken(wayPointList, new int[] { 31 }))
                {
                    this.AddWayNode(wayPointList, 0);
                    this.Expect(wayPointList, 31);
                    this.ParseTableSource(wayPointList);
                    this.Expect(wayPointList, 32);
                    list1.AddFrom(wayPointList);
                }

                wayPointList.CopyFrom(list2);
                if (this.CheckLAToken(wayPointList, new int[] { 115, 5, 119, 74, 120, 121, 128, 17, 56, 122, 105, 131, 113, 19, 109, 16, 6, 53, 135, 62, 125, 1, 72, 134, 67, 46, 112, 130, 69, 12, 106, 7, 132, 63, 76, 39, 116, 71, 126, 117, 114, 73, 4, 15, 47, 57, 9, 2, 75, 54, 3, 111, 31, 13, 14, 129, 127, 123, 110, 107, 133, 55, 68, 8, 124, 118, 70, 18 }))
                {
                    this.AddWayNode(wayPointList, 1);
                    this.ParseOptionalUnaryOperators(wayPointList);
                    this.ParseLogicalTail(wayPointList);
                    list1.AddFrom(wayPointList);
                }

                wayPointList.CopyFrom(list2);
                if (CheckLAToken(wayPointList, new int[] { 59 }))
                {
                    AddWayNode(wayPointList, 2);
                    Expect(wayPointList, 59);
                    Expect(wayPointList, 31);
                    this.ParseIntersectTerm(wayPointList);
                    Expect(wayPointList, 32);
                    list1.AddFrom(wayPointList);
                }
                wayPointList.MoveFrom(list1);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(list1);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list2);
        }
    }

    /// <summary>
    /// Alternative 0 consumes nothing and only marks node 0, and it is open only while
    /// fStrictLogicalExpressions is false. Alternative 1 parses a ParseTableReference. The two sets
    /// share no token, so in strict mode a token from the first set matches neither alternative and
    /// those points drop out. For example, 53 passes ParseSearchCondition's second alternative but
    /// then ends here.
    /// </summary>
    protected void ParseOptionalUnaryOperators(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        CyviNix.SyveVio.WayPointList list2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list2.MoveFrom(wayPointList);
            CyviNix.SyveVio.WayPointList list1 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                wayPointList.CopyFrom(list2);
                int[] parameters = new int[] { 53, 39, 132, 134, 17, 131, 135, 18, 19, 128, 129, 133, 56, 130 };
                // The field is read on every call, so its value at parse time decides whether
                // these tokens are accepted.
                if ((!fStrictLogicalExpressions) && CheckLAToken(wayPointList, parameters))
                {
                    AddWayNode(wayPointList, 0);
                    list1.AddFrom(wayPointList);
                }

                wayPointList.CopyFrom(list2);
                parameters = new int[] { 115, 5, 119, 74, 120, 121, 111, 122, 105, 113, 109, 16, 6, 62, 125, 1, 72, 14, 67, 46, 47, 69, 12, 106, 7, 63, 76, 112, 116, 71, 126, 117, 73, 4, 15, 57, 9, 2, 75, 54, 3, 31, 13, 127, 123, 110, 107, 55, 68, 8, 124, 118, 70, 114 };
                if (CheckLAToken(wayPointList, parameters))
                {
                    AddWayNode(wayPointList, 1);
                    // Only points whose lookahead is in the second set reach ParseTableReference,
                    // and its survivors join list1 with any node 0 points from the first
                    // alternative.
                    ParseTableReference(wayPointList);
                    list1.AddFrom(wayPointList);
                }
                wayPointList.MoveFrom(list1);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(list1);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list2);
        }
    }
}
}
