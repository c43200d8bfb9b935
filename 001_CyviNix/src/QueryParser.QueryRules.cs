/*
 * Grammar rules of a query parser that follows every viable parse path at once instead of
 * committing to one. Each rule receives a WayPointList of live paths. It tests lookahead token ids
 * with CheckLAToken, tags paths with AddWayNode using the number of the alternative taken,
 * consumes tokens with Expect, and calls other rules on the same list, so that list is the state
 * threaded through every call. Optional parts keep a copy of the incoming paths as a skip route
 * and merge it back. Choices restore the saved input before each alternative and collect all that
 * match, and repetitions loop while paths remain. Every scratch list comes from WayPointListCache
 * and goes back in a finally block.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

partial class QueryParser : BaseParser
{
    /// <summary>
    /// Optional rule: wp keeps the incoming paths as the skip route, while ways tries the long form
    /// (subquery rest, terminal token, then token 77). Both sets of paths leave through ways.
    /// </summary>
    protected void ParseSubqueryTerm(CyviNix.SyveVio.WayPointList ways)
    {
        // No live paths means there is nothing to extend; returning here also avoids taking a
        // pooled list that would need returning.
        if (ways.Count == 0) return;
        CyviNix.SyveVio.WayPointList wp = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            // A copy, not a move, so the skip route still holds the paths exactly as they were
            // before this rule consumed anything.
            wp.CopyFrom(ways);
            // The skip route is tagged with alternative 0 only when its lookahead is in the same
            // set the long form tests; otherwise it is merged back untagged.
            if (CheckLAToken(wp, new[] {89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87}))
            {
                AddWayNode(wp, 0);
            }
            if (CheckLAToken(ways, new[] {89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87}))
            {
                AddWayNode(ways, 1);
                ParseSubqueryRest(ways);
                ParseTerminalToken(ways);
                // A path that took alternative 1 must close with token 77 after the rest and the
                // terminal token.
                Expect(ways, 77);
            }
            // Merging after the long form puts the consumed and unconsumed paths side by side in
            // ways, so the caller continues with both.
            ways.AddFrom(wp);
        }
        finally
        {
            // In finally so the pooled list goes back even when a nested rule throws; wp must not
            // be touched after this.
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wp);
        }
    }


    /// <summary>
    /// Same shape as ParseSubqueryTerm without the nested ParseSubqueryRest call, so its long form
    /// is just the terminal token followed by token 77.
    /// </summary>
    protected void ParseSubqueryRest(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) return;
        CyviNix.SyveVio.WayPointList wp = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wp.CopyFrom(ways);
            if (CheckLAToken(wp, new[] {89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87}))
            {
                AddWayNode(wp, 0);
            }
            if (CheckLAToken(ways, new[] {89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87}))
            {
                AddWayNode(ways, 1);
                ParseTerminalToken(ways);
                Expect(ways, 77);
            }
            // Skip route rejoins the extended paths, as in ParseSubqueryTerm.
            ways.AddFrom(wp);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wp);
        }
    }


    /// <summary>
    /// Zero or more repetitions of token 21 followed by an identifier part. wp starts as the
    /// zero-repetition result, tagged 0 unconditionally.
    /// </summary>
    protected void ParseCommaSeparatedItems(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) return;
        CyviNix.SyveVio.WayPointList wp = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wp.CopyFrom(ways);
            AddWayNode(wp, 0);
            do 
            {
                // Each pass extends the live paths by one more pair of token 21 and an item,
                // tagged 1.
                if (CheckLAToken(ways, new[] {21}))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 21);
                    ParseIdentifierPart(ways);
                    // After every pass, the paths that may stop here are added to wp tagged 0.
                    // With two such pairs ahead, wp ends up holding the 0-, 1- and 2-repetition
                    // results.
                    ListAddWithWayNode(wp, ways, 0);
                }
            } while (ways.Count != 0);
            // The accumulated results in wp, not the exhausted loop list, are what the caller
            // receives.
            ways.MoveFrom(wp);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wp);
        }
    }


    /// <summary>
    /// Three-way choice: origin saves the incoming paths, each alternative starts from a fresh copy
    /// of them, and wp collects every alternative that matched.
    /// </summary>
    protected void ParseSelectOptionalPart(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) return;
        CyviNix.SyveVio.WayPointList origin = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            origin.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList wp = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                // Restoring from origin before each test keeps tokens consumed by one alternative
                // from leaking into the next.
                ways.CopyFrom(origin);
                // Alternative 0 is token 28 followed by the parenthesized optional form.
                if (CheckLAToken(ways, new[] {28}))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 28);
                    ParseParenthesizedOptional(ways);
                    wp.AddFrom(ways);
                }
                ways.CopyFrom(origin);
                // Alternatives 1 and 2 test an identical lookahead set, so a path entering with
                // such a token is followed down both. Only alternative 1 then requires token 28, a
                // wildcard item and token 29.
                if (CheckLAToken(ways, new[] {89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87}))
                {
                    AddWayNode(ways, 1);
                    ParseQualifiedName(ways);
                    Expect(ways, 28);
                    ParseWildcardItem(ways);
                    Expect(ways, 29);
                    ParseOptionalSuffix(ways);
                    wp.AddFrom(ways);
                }
                ways.CopyFrom(origin);
                if (CheckLAToken(ways, new[] {89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87}))
                {
                    AddWayNode(ways, 2);
                    ParseQualifiedName(ways);
                    ParseOptionalTrailer(ways);
                    wp.AddFrom(ways);
                }
                // If no alternative matched, wp is empty and no path is handed back from this
                // rule.
                ways.MoveFrom(wp);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(wp);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(origin);
        }
    }


    /// <summary>
    /// Two-way choice built like ParseSelectOptionalPart but with the local names swapped: wp holds
    /// the saved input and origin collects the results.
    /// </summary>
    protected void ParseParenthesizedOptional(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) return;
        CyviNix.SyveVio.WayPointList wp = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wp.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList origin = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(wp);
                // This set contains token 28, and so does the second alternative's set {28, 32}.
                // On token 28 both alternatives are followed.
                if (CheckLAToken(ways, new[] {89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 28, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 110, 87}))
                {
                    AddWayNode(ways, 0);
                    ParseAliasedItem(ways);
                    // Each alternative of this choice closes with token 29.
                    Expect(ways, 29);
                    origin.AddFrom(ways);
                }
                ways.CopyFrom(wp);
                if (CheckLAToken(ways, new[] {28, 32}))
                {
                    AddWayNode(ways, 1);
                    ParseLeadingItem(ways);
                    Expect(ways, 29);
                    ParseOptionalAlias(ways);
                    origin.AddFrom(ways);
                }
                // Hands back the collected results from origin, not the saved input held in wp.
                ways.MoveFrom(origin);
            }
            finally
            {
                // The inner list is returned before the outer one because the finally blocks nest.
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(origin);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wp);
        }
    }


    /// <summary>
    /// Optional dotted path: the skip route is tagged 0 unconditionally. Alternative 1 is taken on
    /// a lookahead set that, unlike the subquery sets, also contains token 38. ParseOptionalSuffix
    /// and ParseOptionalTrailer have identical bodies.
    /// </summary>
    protected void ParseOptionalAlias(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) return;
        CyviNix.SyveVio.WayPointList wp = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wp.CopyFrom(ways);
            AddWayNode(wp, 0);
            if (CheckLAToken(ways, new[] {89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 38, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87}))
            {
                AddWayNode(ways, 1);
                ParseDottedPath(ways);
            }
            // Skip route rejoins, so a path with no dotted path stays alive alongside those that
            // read one.
            ways.AddFrom(wp);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wp);
        }
    }


    /// <summary>
    /// Body is identical to ParseOptionalAlias and ParseOptionalTrailer; an edit to one of the
    /// three does not carry over to the others.
    /// </summary>
    protected void ParseOptionalSuffix(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) return;
        CyviNix.SyveVio.WayPointList wp = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wp.CopyFrom(ways);
            AddWayNode(wp, 0);
            if (CheckLAToken(ways, new[] {89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 38, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87}))
            {
                AddWayNode(ways, 1);
                ParseDottedPath(ways);
            }
            ways.AddFrom(wp);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wp);
        }
    }


    /// <summary>
    /// Same body as ParseOptionalAlias; kept as a separate rule so each caller has its own entry
    /// point.
    /// </summary>
    protected void ParseOptionalTrailer(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) return;
        CyviNix.SyveVio.WayPointList wp = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wp.CopyFrom(ways);
            AddWayNode(wp, 0);
            if (CheckLAToken(ways, new[] {89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 38, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87}))
            {
                AddWayNode(ways, 1);
                ParseDottedPath(ways);
            }
            ways.AddFrom(wp);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wp);
        }
    }


    /// <summary>
    /// Optional token 38. The skip route is tagged 0 only if its lookahead is in a set that lacks
    /// 38; alternative 1 consumes token 38 and nothing else.
    /// </summary>
    protected void ParseOptionalKeywordSpec(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) return;
        CyviNix.SyveVio.WayPointList wp = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wp.CopyFrom(ways);
            if (CheckLAToken(wp, new[] {89, 5, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 4, 106, 85, 90, 9, 91, 78, 95, 79, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87}))
            {
                AddWayNode(wp, 0);
            }
            if (CheckLAToken(ways, new[] {38}))
            {
                AddWayNode(ways, 1);
                Expect(ways, 38);
            }
            // With token 38 ahead, the skip route is merged back untagged beside the path that
            // consumed it.
            ways.AddFrom(wp);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wp);
        }
    }


    /// <summary>
    /// Optional reference list: the skip route is tagged 0, or the paths take a simple item
    /// followed by zero or more repeated references.
    /// </summary>
    protected void ParseTableReference(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) return;
        CyviNix.SyveVio.WayPointList wp = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wp.CopyFrom(ways);
            AddWayNode(wp, 0);
            // A wider set than the name-start sets, including 28 and 76. It is the same set
            // ParseOptionalNotPrefix checks before ParseSimpleItem.
            if (CheckLAToken(ways, new[] {89, 5, 93, 98, 96, 113, 128, 114, 84, 127, 122, 43, 99, 102, 117, 111, 86, 125, 82, 79, 8, 112, 121, 51, 129, 1, 101, 11, 56, 57, 44, 94, 95, 116, 120, 123, 109, 9, 107, 10, 118, 52, 106, 85, 90, 103, 130, 124, 91, 58, 97, 4, 78, 46, 7, 2, 59, 100, 80, 3, 28, 12, 115, 131, 104, 83, 88, 119, 126, 81, 76, 108, 6, 105, 92, 110, 87}))
            {
                AddWayNode(ways, 1);
                ParseSimpleItem(ways);
                ParseRepeatedTableReferences(ways);
            }
            ways.AddFrom(wp);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wp);
        }
    }


    /// <summary>
    /// Same repetition scheme as ParseCommaSeparatedItems, with token 21 and ParseSimpleItem as the
    /// element. ParseRepeatedTerms has an identical body.
    /// </summary>
    protected void ParseRepeatedTableReferences(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) return;
        CyviNix.SyveVio.WayPointList wp = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wp.CopyFrom(ways);
            AddWayNode(wp, 0);
            do 
            {
                if (CheckLAToken(ways, new[] {21}))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 21);
                    ParseSimpleItem(ways);
                    // Every pass adds a stop-here result tagged 0, so each list length reached
                    // survives in wp.
                    ListAddWithWayNode(wp, ways, 0);
                }
            } while (ways.Count != 0);
            ways.MoveFrom(wp);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wp);
        }
    }


    /// <summary>
    /// Three alternatives: token 4 alone, token 5 alone, or a named clause. The third set holds
    /// neither 4 nor 5, so no lookahead token selects more than one alternative.
    /// </summary>
    protected void ParseTypedOperand(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) return;
        CyviNix.SyveVio.WayPointList origin = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            origin.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList wp = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(origin);
                if (CheckLAToken(ways, new[] {4}))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 4);
                    wp.AddFrom(ways);
                }
                ways.CopyFrom(origin);
                if (CheckLAToken(ways, new[] {5}))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 5);
                    wp.AddFrom(ways);
                }
                ways.CopyFrom(origin);
                // This set omits 4 and 5, which the first two alternatives take as single tokens.
                if (CheckLAToken(ways, new[] {89, 111, 98, 96, 113, 114, 84, 122, 43, 102, 117, 86, 125, 82, 8, 112, 121, 93, 127, 101, 120, 44, 94, 116, 109, 97, 107, 99, 118, 79, 106, 85, 90, 9, 91, 78, 95, 10, 103, 100, 80, 123, 110, 12, 115, 124, 104, 83, 88, 119, 126, 81, 108, 11, 105, 92, 87}))
                {
                    AddWayNode(ways, 2);
                    ParseNamedClause(ways);
                    wp.AddFrom(ways);
                }
                ways.MoveFrom(wp);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(wp);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(origin);
        }
    }


    /// <summary>
    /// Repetition of token 21 and a simple item, built exactly like ParseRepeatedTableReferences.
    /// </summary>
    protected void ParseRepeatedTerms(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) return;
        CyviNix.SyveVio.WayPointList wp = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wp.CopyFrom(ways);
            AddWayNode(wp, 0);
            do 
            {
                if (CheckLAToken(ways, new[] {21}))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 21);
                    ParseSimpleItem(ways);
                    ListAddWithWayNode(wp, ways, 0);
                }
            } while (ways.Count != 0);
            ways.MoveFrom(wp);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wp);
        }
    }


    /// <summary>
    /// Repetition built like ParseCommaSeparatedItems, but the separator is token 41 and each
    /// element is a bare operand.
    /// </summary>
    protected void ParseRepeatedItems(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) return;
        CyviNix.SyveVio.WayPointList wp = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            wp.CopyFrom(ways);
            AddWayNode(wp, 0);
            do 
            {
                if (CheckLAToken(ways, new[] {41}))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 41);
                    ParseBareOperand(ways);
                    // Each completed pair leaves a stop-here result in wp tagged 0, as in the
                    // other repetition rules.
                    ListAddWithWayNode(wp, ways, 0);
                }
            } while (ways.Count != 0);
            ways.MoveFrom(wp);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(wp);
        }
    }


    /// <summary>
    /// Two-way choice between token 42 with a bare operand, and an operand with optional modifier.
    /// </summary>
    protected void ParsePredicateOperand(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) return;
        CyviNix.SyveVio.WayPointList origin = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            origin.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList wp = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(origin);
                // Alternative 0 needs a second lookahead other than 13, 14 or 15, plus token 42
                // first. For example, 42 followed by 13 skips alternative 0 and goes only to
                // alternative 1, whose set holds 42 as well.
                if (CheckLA2NotToken(ways, new[] {13, 14, 15}))
                {
                    if (CheckLAToken(ways, new[] {42}))
                    {
                        AddWayNode(ways, 0);
                        Expect(ways, 42);
                        ParseBareOperand(ways);
                        wp.AddFrom(ways);
                    }
                }
                ways.CopyFrom(origin);
                // This set contains 42, so 42 followed by any token outside 13, 14 and 15 is
                // followed down both alternatives.
                if (CheckLAToken(ways, new[] {6, 120, 88, 116, 95, 139, 103, 59, 76, 110, 117, 90, 8, 7, 131, 79, 97, 92, 12, 137, 46, 133, 86, 119, 107, 98, 105, 83, 28, 125, 10, 3, 44, 122, 127, 134, 56, 102, 13, 2, 36, 129, 106, 45, 104, 136, 138, 115, 78, 112, 58, 91, 9, 126, 108, 82, 121, 101, 100, 4, 124, 123, 113, 135, 99, 84, 87, 114, 43, 80, 109, 85, 81, 93, 51, 130, 132, 96, 11, 5, 118, 14, 94, 57, 111, 1, 52, 15, 128, 89, 42, 48}))
                {
                    AddWayNode(ways, 1);
                    ParseOptionalModifier(ways);
                    wp.AddFrom(ways);
                }
                ways.MoveFrom(wp);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(wp);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(origin);
        }
    }


    /// <summary>
    /// Three alternatives: token 28, operand, token 29; a comparison with an optional left item; or
    /// token 48, token 28, leading item, token 29.
    /// </summary>
    protected void ParseFunctionCallArgs(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) return;
        CyviNix.SyveVio.WayPointList origin = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            origin.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList wp = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(origin);
                if (CheckLAToken(ways, new[] {28}))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 28);
                    ParseOperand(ways);
                    Expect(ways, 29);
                    wp.AddFrom(ways);
                }
                ways.CopyFrom(origin);
                // Token 28 is also in this set, so an opening 28 is tried both as a grouped
                // operand and as the start of a comparison. Token 48 is absent here and selects
                // only alternative 2.
                if (CheckLAToken(ways, new[] {6, 120, 88, 116, 95, 139, 103, 59, 76, 110, 117, 90, 8, 7, 131, 79, 97, 92, 12, 137, 46, 133, 86, 119, 107, 98, 105, 83, 28, 125, 10, 3, 44, 122, 127, 134, 56, 102, 13, 2, 36, 129, 106, 45, 104, 136, 138, 115, 78, 112, 58, 91, 9, 126, 108, 82, 121, 101, 100, 4, 124, 123, 113, 135, 99, 84, 87, 114, 43, 80, 109, 85, 81, 93, 51, 130, 132, 96, 11, 5, 118, 14, 94, 57, 111, 1, 52, 15, 128, 89, 42}))
                {
                    AddWayNode(ways, 1);
                    // The left item is optional, so ParseComparisonExpression may start right at
                    // its own first token.
                    ParseOptionalNotPrefix(ways);
                    ParseComparisonExpression(ways);
                    wp.AddFrom(ways);
                }
                ways.CopyFrom(origin);
                if (CheckLAToken(ways, new[] {48}))
                {
                    AddWayNode(ways, 2);
                    Expect(ways, 48);
                    Expect(ways, 28);
                    ParseLeadingItem(ways);
                    Expect(ways, 29);
                    wp.AddFrom(ways);
                }
                ways.MoveFrom(wp);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(wp);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(origin);
        }
    }


    /// <summary>
    /// Optional left item of a comparison, decided by lookahead.
    /// </summary>
    protected void ParseOptionalNotPrefix(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) return;
        CyviNix.SyveVio.WayPointList origin = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            origin.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList wp = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(origin);
                // The token set here is exactly the union of the lookahead sets of
                // ParseComparisonExpression's six alternatives. Tagging 0 without consuming lets a
                // comparison begin with no left item; setting fStrictLogicalExpressions disables
                // this route, making the left item mandatory.
                if (!fStrictLogicalExpressions && CheckLAToken(ways, new[] {15, 132, 136, 134, 137, 36, 135, 138, 14, 139, 45, 133, 13, 42}))
                {
                    AddWayNode(ways, 0);
                    wp.AddFrom(ways);
                }
                ways.CopyFrom(origin);
                // Alternative 1 reads the left item with ParseSimpleItem, on the same set
                // ParseTableReference uses.
                if (CheckLAToken(ways, new[] {89, 5, 93, 98, 96, 113, 128, 114, 84, 127, 122, 43, 99, 102, 117, 111, 86, 125, 82, 79, 8, 112, 121, 51, 129, 1, 101, 11, 56, 57, 44, 94, 95, 116, 120, 123, 109, 9, 107, 10, 118, 52, 106, 85, 90, 103, 130, 124, 91, 58, 97, 4, 78, 46, 7, 2, 59, 100, 80, 3, 28, 12, 115, 131, 104, 83, 88, 119, 126, 81, 76, 108, 6, 105, 92, 110, 87}))
                {
                    AddWayNode(ways, 1);
                    ParseSimpleItem(ways);
                    wp.AddFrom(ways);
                }
                ways.MoveFrom(wp);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(wp);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(origin);
        }
    }


    /// <summary>
    /// Six alternatives, tagged 0 to 5, each starting from a fresh copy of the saved input.
    /// </summary>
    protected void ParseComparisonExpression(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) return;
        CyviNix.SyveVio.WayPointList origin = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            origin.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList wp = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(origin);
                // Alternative 0 exists only outside strict mode. Token 36 is also in alternative
                // 1's set, so in non-strict mode a 36 is followed down both.
                if (!(fStrictLogicalExpressions) && CheckLAToken(ways, new[] {36}))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 36);
                    ParseSignedTerm(ways);
                    wp.AddFrom(ways);
                }
                ways.CopyFrom(origin);
                // A keyword modifier followed by ParseTableReference2.
                if (CheckLAToken(ways, new[] {132, 136, 134, 137, 36, 135, 138, 139, 133}))
                {
                    AddWayNode(ways, 1);
                    ParseKeywordModifier(ways);
                    ParseTableReference2(ways);
                    wp.AddFrom(ways);
                }
                ways.CopyFrom(origin);
                // Alternative 2 is bracketed by tokens 45 and 46 around a qualified star.
                if (CheckLAToken(ways, new[] {45}))
                {
                    AddWayNode(ways, 2);
                    Expect(ways, 45);
                    ParseQualifiedStar(ways);
                    Expect(ways, 46);
                    wp.AddFrom(ways);
                }
                ways.CopyFrom(origin);
                // Token 42 opens alternatives 3, 4 and 5 alike, so all three are followed. They
                // part at the Expect of 13, 14 or 15 after the optional prefix.
                if (CheckLAToken(ways, new[] {13, 42}))
                {
                    AddWayNode(ways, 3);
                    ParseOptionalPrefixStarOne(ways);
                    Expect(ways, 13);
                    ParseSimpleItem(ways);
                    ParseDivisionTail(ways);
                    wp.AddFrom(ways);
                }
                ways.CopyFrom(origin);
                if (CheckLAToken(ways, new[] {14, 42}))
                {
                    // Alternative 4 reads token 14, an item, token 41, then a second item.
                    AddWayNode(ways, 4);
                    ParseOptionalPrefixStarTwo(ways);
                    Expect(ways, 14);
                    ParseSimpleItem(ways);
                    Expect(ways, 41);
                    ParseSimpleItem(ways);
                    wp.AddFrom(ways);
                }
                ways.CopyFrom(origin);
                if (CheckLAToken(ways, new[] {15, 42}))
                {
                    // Alternative 5 requires token 15 and then a list enclosed by tokens 28 and
                    // 29.
                    AddWayNode(ways, 5);
                    ParseOptionalPrefixStarThree(ways);
                    Expect(ways, 15);
                    Expect(ways, 28);
                    ParseBracketedList(ways);
                    Expect(ways, 29);
                    wp.AddFrom(ways);
                }
                // All surviving alternatives, possibly several for one input, are returned
                // together.
                ways.MoveFrom(wp);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(wp);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(origin);
        }
    }


    /// <summary>
    /// Choice between the single tokens 43 and 44, each consumed with no further rule.
    /// </summary>
    protected void ParseSignedTerm(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0) return;
        CyviNix.SyveVio.WayPointList origin = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            origin.MoveFrom(ways);
            CyviNix.SyveVio.WayPointList wp = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(origin);
                if (CheckLAToken(ways, new[] {43}))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 43);
                    wp.AddFrom(ways);
                }
                ways.CopyFrom(origin);
                if (CheckLAToken(ways, new[] {44}))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 44);
                    wp.AddFrom(ways);
                }
                // If neither token matched, wp is empty, so no path comes back from this rule.
                ways.MoveFrom(wp);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(wp);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(origin);
        }
    }
}
