/*
 * Advances a set of parse paths, held in a WayPointList, through one grammar rule per method;
 * every call and Expect moves the whole list forward in place. The rules come in three shapes.
 * Choice rules save the incoming paths, replay each alternative from that saved state when
 * CheckLAToken accepts its lookahead, and merge what each branch produces. Optional rules merge a
 * tagged copy of the input, which skips the element, with the paths that consume it. Sequence
 * rules simply call Expect and other rules in a fixed order. Scratch lists are borrowed from
 * WayPointListCache and returned in finally blocks.
 */
namespace CyviNix.SyveVio
{
internal partial class QueryParser2 : CyviNix.SyveVio.BaseParser {
    
    #region Rules
    /// <summary>
    /// Chooses between two alternatives on the same input and returns the union of what each adds.
    /// Branch 0 consumes token 10. Branch 1 consumes token 9 and then the optional tail in
    /// ParseOptionalKeywordTail. A branch runs only when CheckLAToken accepts its lookahead, so
    /// with lookahead 10 only branch 0 contributes paths.
    /// </summary>
    protected void ParseSignedTerms(CyviNix.SyveVio.WayPointList waypoint_1) {
        // An empty list means no path reaches this rule, so there is nothing to advance. Returning
        // here, before anything is borrowed from the cache, keeps Get and Put balanced.
        if ((waypoint_1.Count == 0)) {
            return;
        }
        // Keeps the incoming paths so that every alternative can start again from the same
        // position.
        CyviNix.SyveVio.WayPointList temp_waypoint_2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            temp_waypoint_2.MoveFrom(waypoint_1);
            // Gathers the surviving paths of all alternatives. They are moved back into the
            // caller's list at the end.
            CyviNix.SyveVio.WayPointList temp_wp_0 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                // The list must be restored before each alternative, because the previous branch
                // advanced waypoint_1 in place and the next branch would otherwise start from the
                // wrong position.
                waypoint_1.CopyFrom(temp_waypoint_2);
                if (CheckLAToken(waypoint_1, new int[] { 10 })) {
                    AddWayNode(waypoint_1, 0);
                    Expect(waypoint_1, 10);
                    // AddFrom appends, so paths gathered from earlier branches are kept.
                    temp_wp_0.AddFrom(waypoint_1);
                }
                waypoint_1.CopyFrom(temp_waypoint_2);
                if (CheckLAToken(waypoint_1, new int[] { 9 })) {
                    AddWayNode(waypoint_1, 1);
                    Expect(waypoint_1, 9);
                    ParseOptionalKeywordTail(waypoint_1);
                    temp_wp_0.AddFrom(waypoint_1);
                }
                // Hands back only the paths the branches added. If neither lookahead matched, no
                // branch added anything to temp_wp_0.
                waypoint_1.MoveFrom(temp_wp_0);
                return;
            }
            finally {
                // The finally blocks return both borrowed lists to the pool, inner list first,
                // even when Expect or a nested rule throws.
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(temp_wp_0);
            }
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(temp_waypoint_2);
        }
    }
    
    /// <summary>
    /// Makes one element optional. A copy of the input tagged with branch 0 stands for skipping the
    /// element. The input itself, tagged with branch 1, consumes 277 and then 10 when the lookahead
    /// is 277. The skip copy is merged back at the end, so the caller continues with the skip and
    /// take paths together.
    /// </summary>
    protected void ParseOptionalKeywordTail(CyviNix.SyveVio.WayPointList waypoint_2) {
        if ((waypoint_2.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList temp_waypoint_0 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // The copy is taken before the take branch moves waypoint_2, so the skip path keeps
            // the original position.
            temp_waypoint_0.CopyFrom(waypoint_2);
            AddWayNode(temp_waypoint_0, 0);
            if (CheckLAToken(waypoint_2, new int[] { 277 })) {
                AddWayNode(waypoint_2, 1);
                Expect(waypoint_2, 277);
                Expect(waypoint_2, 10);
            }
            // Merges the skip paths in after the take branch has run.
            waypoint_2.AddFrom(temp_waypoint_0);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(temp_waypoint_0);
        }
    }
    
    /// <summary>
    /// Uses the same optional shape as ParseOptionalKeywordTail, but the skip copy is tagged with
    /// branch 0 only when its lookahead is 10 or 9. The take branch runs ParseSortDirection when
    /// the lookahead is 104 or 105. The skip copy is merged back whether or not it was tagged.
    /// </summary>
    protected void ParseOptionalPrefixedItem(CyviNix.SyveVio.WayPointList waypoint_3) {
        if ((waypoint_3.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList temp_waypoint_0 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            temp_waypoint_0.CopyFrom(waypoint_3);
            // Tests the copy rather than waypoint_3, so the decision is made at the position
            // before the take branch moves on.
            if (CheckLAToken(temp_waypoint_0, new int[] { 10, 9 })) {
                AddWayNode(temp_waypoint_0, 0);
            }
            // These are the same two tokens ParseSortDirection tests, so whenever this branch is
            // entered, one of its alternatives applies.
            if (CheckLAToken(waypoint_3, new int[] { 104, 105 })) {
                AddWayNode(waypoint_3, 1);
                ParseSortDirection(waypoint_3);
            }
            waypoint_3.AddFrom(temp_waypoint_0);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(temp_waypoint_0);
        }
    }
    
    /// <summary>
    /// Chooses between the single tokens 104 (branch 0) and 105 (branch 1). It uses the save,
    /// restore and merge steps of ParseSignedTerms. The two lookahead sets are disjoint, so at most
    /// one branch adds paths.
    /// </summary>
    protected void ParseSortDirection(CyviNix.SyveVio.WayPointList waypoint_4) {
        if ((waypoint_4.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList temp_waypoint_2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            temp_waypoint_2.MoveFrom(waypoint_4);
            CyviNix.SyveVio.WayPointList temp_wp_0 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                waypoint_4.CopyFrom(temp_waypoint_2);
                if (CheckLAToken(waypoint_4, new int[] { 104 })) {
                    AddWayNode(waypoint_4, 0);
                    Expect(waypoint_4, 104);
                    temp_wp_0.AddFrom(waypoint_4);
                }
                waypoint_4.CopyFrom(temp_waypoint_2);
                if (CheckLAToken(waypoint_4, new int[] { 105 })) {
                    AddWayNode(waypoint_4, 1);
                    Expect(waypoint_4, 105);
                    temp_wp_0.AddFrom(waypoint_4);
                }
                waypoint_4.MoveFrom(temp_wp_0);
                return;
            }
            finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(temp_wp_0);
            }
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(temp_waypoint_2);
        }
    }
    
    /// <summary>
    /// Makes ParseExpressionRoot optional, entered on any of six tokens. Here the skip copy is
    /// tagged with branch 0 unconditionally, before the lookahead check, unlike
    /// ParseOptionalPrefixedItem.
    /// </summary>
    protected void ParseComparisonChain2(CyviNix.SyveVio.WayPointList waypoint_5) {
        if ((waypoint_5.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList temp_waypoint_0 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            temp_waypoint_0.CopyFrom(waypoint_5);
            AddWayNode(temp_waypoint_0, 0);
            // The same six tokens enter branch 1 of ParseComparisonOrBetween.
            if (CheckLAToken(waypoint_5, new int[] { 159, 154, 158, 161, 157, 160 })) {
                AddWayNode(waypoint_5, 1);
                ParseExpressionRoot(waypoint_5);
            }
            waypoint_5.AddFrom(temp_waypoint_0);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(temp_waypoint_0);
        }
    }
    
    /// <summary>
    /// A choice whose lookahead sets overlap: 157 to 161 appear in both arrays, while 154 appears
    /// only in the second. For lookahead 158, both branches run on the restored input and both
    /// results are merged. The list then carries paths through ParseQualifiedName5, token 97 and
    /// ParseTypeName, and also through ParseOrderKey. For lookahead 154, only branch 1 contributes.
    /// </summary>
    protected void ParseComparisonOrBetween(CyviNix.SyveVio.WayPointList waypoint_6) {
        if ((waypoint_6.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList temp_waypoint_2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            temp_waypoint_2.MoveFrom(waypoint_6);
            CyviNix.SyveVio.WayPointList temp_wp_0 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                waypoint_6.CopyFrom(temp_waypoint_2);
                if (CheckLAToken(waypoint_6, new int[] { 157, 158, 159, 160, 161 })) {
                    AddWayNode(waypoint_6, 0);
                    ParseQualifiedName5(waypoint_6);
                    // Token 97 is required between the qualified name and the type name, so a path
                    // without it fails inside this branch only.
                    Expect(waypoint_6, 97);
                    ParseTypeName(waypoint_6);
                    temp_wp_0.AddFrom(waypoint_6);
                }
                waypoint_6.CopyFrom(temp_waypoint_2);
                if (CheckLAToken(waypoint_6, new int[] { 159, 154, 158, 161, 157, 160 })) {
                    AddWayNode(waypoint_6, 1);
                    ParseOrderKey(waypoint_6);
                    temp_wp_0.AddFrom(waypoint_6);
                }
                waypoint_6.MoveFrom(temp_wp_0);
                return;
            }
            finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(temp_wp_0);
            }
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(temp_waypoint_2);
        }
    }
    
    /// <summary>
    /// Makes the fixed run 42, 4, 43 optional, entered on lookahead 42. ParseInList and
    /// ParseParenthesizedSet have identical bodies, so a change here may need to be repeated there.
    /// </summary>
    protected void ParseParenthesizedList(CyviNix.SyveVio.WayPointList waypoint_7) {
        if ((waypoint_7.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList temp_waypoint_0 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            temp_waypoint_0.CopyFrom(waypoint_7);
            AddWayNode(temp_waypoint_0, 0);
            if (CheckLAToken(waypoint_7, new int[] { 42 })) {
                AddWayNode(waypoint_7, 1);
                Expect(waypoint_7, 42);
                Expect(waypoint_7, 4);
                Expect(waypoint_7, 43);
            }
            waypoint_7.AddFrom(temp_waypoint_0);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(temp_waypoint_0);
        }
    }
    
    /// <summary>
    /// A choice with disjoint lookahead: 157 to 161 lead to ParseColumnReference, while 154 leads
    /// to token 154 followed by ParseInList. Only one branch can contribute for any single
    /// lookahead token.
    /// </summary>
    protected void ParseNegatableOperator(CyviNix.SyveVio.WayPointList waypoint_8) {
        if ((waypoint_8.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList temp_waypoint_2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            temp_waypoint_2.MoveFrom(waypoint_8);
            CyviNix.SyveVio.WayPointList temp_wp_0 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                waypoint_8.CopyFrom(temp_waypoint_2);
                if (CheckLAToken(waypoint_8, new int[] { 157, 158, 159, 160, 161 })) {
                    AddWayNode(waypoint_8, 0);
                    ParseColumnReference(waypoint_8);
                    temp_wp_0.AddFrom(waypoint_8);
                }
                waypoint_8.CopyFrom(temp_waypoint_2);
                if (CheckLAToken(waypoint_8, new int[] { 154 })) {
                    AddWayNode(waypoint_8, 1);
                    Expect(waypoint_8, 154);
                    ParseInList(waypoint_8);
                    temp_wp_0.AddFrom(waypoint_8);
                }
                waypoint_8.MoveFrom(temp_wp_0);
                return;
            }
            finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(temp_wp_0);
            }
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(temp_waypoint_2);
        }
    }
    
    /// <summary>
    /// Has the same body as ParseParenthesizedList: an optional 42, 4, 43, tagged 0 to skip and 1
    /// to take.
    /// </summary>
    protected void ParseInList(CyviNix.SyveVio.WayPointList waypoint_9) {
        if ((waypoint_9.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList temp_waypoint_0 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            temp_waypoint_0.CopyFrom(waypoint_9);
            AddWayNode(temp_waypoint_0, 0);
            if (CheckLAToken(waypoint_9, new int[] { 42 })) {
                AddWayNode(waypoint_9, 1);
                Expect(waypoint_9, 42);
                Expect(waypoint_9, 4);
                Expect(waypoint_9, 43);
            }
            waypoint_9.AddFrom(temp_waypoint_0);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(temp_waypoint_0);
        }
    }
    
    /// <summary>
    /// Splits on the same lookahead sets as ParseNegatableOperator. Branch 0 adds
    /// ParseParenthesizedSet after the column reference. Branch 1 consumes 154 and then
    /// ParseSubqueryPredicate.
    /// </summary>
    protected void ParseNegatablePredicate(CyviNix.SyveVio.WayPointList waypoint_10) {
        if ((waypoint_10.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList temp_waypoint_2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            temp_waypoint_2.MoveFrom(waypoint_10);
            CyviNix.SyveVio.WayPointList temp_wp_0 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                waypoint_10.CopyFrom(temp_waypoint_2);
                if (CheckLAToken(waypoint_10, new int[] { 157, 158, 159, 160, 161 })) {
                    AddWayNode(waypoint_10, 0);
                    ParseColumnReference(waypoint_10);
                    ParseParenthesizedSet(waypoint_10);
                    temp_wp_0.AddFrom(waypoint_10);
                }
                waypoint_10.CopyFrom(temp_waypoint_2);
                if (CheckLAToken(waypoint_10, new int[] { 154 })) {
                    AddWayNode(waypoint_10, 1);
                    Expect(waypoint_10, 154);
                    ParseSubqueryPredicate(waypoint_10);
                    temp_wp_0.AddFrom(waypoint_10);
                }
                waypoint_10.MoveFrom(temp_wp_0);
                return;
            }
            finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(temp_wp_0);
            }
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(temp_waypoint_2);
        }
    }
    
    /// <summary>
    /// Has the same body as ParseParenthesizedList and ParseInList: an optional 42, 4, 43.
    /// </summary>
    protected void ParseParenthesizedSet(CyviNix.SyveVio.WayPointList waypoint_11) {
        if ((waypoint_11.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList temp_waypoint_0 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            temp_waypoint_0.CopyFrom(waypoint_11);
            AddWayNode(temp_waypoint_0, 0);
            if (CheckLAToken(waypoint_11, new int[] { 42 })) {
                AddWayNode(waypoint_11, 1);
                Expect(waypoint_11, 42);
                Expect(waypoint_11, 4);
                Expect(waypoint_11, 43);
            }
            waypoint_11.AddFrom(temp_waypoint_0);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(temp_waypoint_0);
        }
    }
    
    /// <summary>
    /// Like ParseParenthesizedSet, except that ParseQualifiedSuffix runs between token 4 and the
    /// closing 43. This accepts, for example, 42, 4, 39, 4, 43 as well as 42, 4, 43.
    /// </summary>
    protected void ParseSubqueryPredicate(CyviNix.SyveVio.WayPointList waypoint_12) {
        if ((waypoint_12.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList temp_waypoint_0 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            temp_waypoint_0.CopyFrom(waypoint_12);
            AddWayNode(temp_waypoint_0, 0);
            if (CheckLAToken(waypoint_12, new int[] { 42 })) {
                AddWayNode(waypoint_12, 1);
                Expect(waypoint_12, 42);
                Expect(waypoint_12, 4);
                // ParseQualifiedSuffix tags its skip branch only when the next token is 43, which
                // is the token expected right after this call.
                ParseQualifiedSuffix(waypoint_12);
                Expect(waypoint_12, 43);
            }
            waypoint_12.AddFrom(temp_waypoint_0);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(temp_waypoint_0);
        }
    }
    
    /// <summary>
    /// Makes the pair 39, 4 optional. The skip copy is tagged with branch 0 only when the lookahead
    /// is 43, and the take branch runs on lookahead 39. Both sets of paths are merged into
    /// waypoint_13.
    /// </summary>
    protected void ParseQualifiedSuffix(CyviNix.SyveVio.WayPointList waypoint_13) {
        if ((waypoint_13.Count == 0)) {
            return;
        }
        CyviNix.SyveVio.WayPointList temp_waypoint_0 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            temp_waypoint_0.CopyFrom(waypoint_13);
            if (CheckLAToken(temp_waypoint_0, new int[] { 43 })) {
                AddWayNode(temp_waypoint_0, 0);
            }
            if (CheckLAToken(waypoint_13, new int[] { 39 })) {
                AddWayNode(waypoint_13, 1);
                Expect(waypoint_13, 39);
                Expect(waypoint_13, 4);
            }
            waypoint_13.AddFrom(temp_waypoint_0);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(temp_waypoint_0);
        }
    }
    
    /// <summary>
    /// The rules from here on are plain sequences. Each runs its calls in order on one list and has
    /// no empty check or pooled lists of its own, so reordering lines changes the token order the
    /// rule accepts.
    /// </summary>
    public void ParseExpressionEntry(CyviNix.SyveVio.WayPointList waypoint_14) {
        ParseExpression5(waypoint_14);
    }

    /// <summary>
    /// Runs seven sub-rules in a fixed order, each starting where the previous one stopped.
    /// </summary>
    public void ParseExpression5(CyviNix.SyveVio.WayPointList waypoint_15) {
        ParseCommaSeparatedWithPrefix(waypoint_15);
        ParseParenthesizedTerm(waypoint_15);
        ParseTermChain(waypoint_15);
        ParseDivisionTail(waypoint_15);
        ParseSubtractionTail(waypoint_15);
        ParseDotTail(waypoint_15);
        ParseCommaSeparatedTerms(waypoint_15);
    }
    
    /// <summary>
    /// Requires token 40 before its three sub-rules.
    /// </summary>
    public void ParseParenthesizedArgs2(CyviNix.SyveVio.WayPointList waypoint_16) {
        Expect(waypoint_16, 40);
        ParseClosingParenTerm(waypoint_16);
        ParseCallArguments(waypoint_16);
        ParseDelimitedExpressions(waypoint_16);
    }
    
    /// <summary>
    /// ParseExpression5 and ParseArgumentList2 both call this rule, so a change here affects both.
    /// </summary>
    public void ParseTermChain(CyviNix.SyveVio.WayPointList waypoint_17) {
        ParseNestedOperand(waypoint_17);
        ParseComparisonChain(waypoint_17);
    }
    
    /// <summary>
    /// Requires tokens 47 and 48 before the case expression and the delimited terms.
    /// </summary>
    public void ParseBracketedItem2(CyviNix.SyveVio.WayPointList waypoint_18) {
        Expect(waypoint_18, 47);
        Expect(waypoint_18, 48);
        ParseCaseExpression(waypoint_18);
        ParseDelimitedTerms(waypoint_18);
    }
    
    /// <summary>
    /// Differs from ParseDotSuffix only in its leading token: 45 here, 46 there. Both are followed
    /// by token 4.
    /// </summary>
    public void ParseMinusSuffix(CyviNix.SyveVio.WayPointList waypoint_19) {
        Expect(waypoint_19, 45);
        Expect(waypoint_19, 4);
    }
    
    public void ParseDotSuffix(CyviNix.SyveVio.WayPointList waypoint_20) {
        Expect(waypoint_20, 46);
        Expect(waypoint_20, 4);
    }
    
    public void ParseOperandWithSuffix(CyviNix.SyveVio.WayPointList waypoint_21) {
        ParseOperandAtom(waypoint_21);
        ParseDelimitedSequence(waypoint_21);
    }
    
    public void ParseOperandAtom(CyviNix.SyveVio.WayPointList waypoint_22) {
        ParseIdentifierOperand(waypoint_22);
    }
    
    /// <summary>
    /// Wraps ParseArgumentList2 in 42 and 43 after a 44. ParseParenthesizedOperand uses the same
    /// framing around ParseSubscriptOperand.
    /// </summary>
    public void ParseCallArguments(CyviNix.SyveVio.WayPointList waypoint_23) {
        ParseIdentifierOperand(waypoint_23);
        ParseParenthesizedArgs(waypoint_23);
        Expect(waypoint_23, 44);
        Expect(waypoint_23, 42);
        ParseArgumentList2(waypoint_23);
        Expect(waypoint_23, 43);
    }
    
    /// <summary>
    /// Only forwards to ParseUnaryOperator. Seven rules in this file call it: ParseOperandAtom,
    /// ParseCallArguments, ParseParenthesizedOperand, ParseFunctionOperand, ParseNullOperand,
    /// ParseCollateOperand and ParsePartitionItem.
    /// </summary>
    public void ParseIdentifierOperand(CyviNix.SyveVio.WayPointList waypoint_24) {
        ParseUnaryOperator(waypoint_24);
    }
    
    /// <summary>
    /// One mandatory ParseTermChain sits between four rules named as optional.
    /// </summary>
    public void ParseArgumentList2(CyviNix.SyveVio.WayPointList waypoint_25) {
        ParseOptionalCallSuffix(waypoint_25);
        ParseTermChain(waypoint_25);
        ParseOptionalDivisionSuffix(waypoint_25);
        ParseOptionalMinusSuffix(waypoint_25);
        ParseOptionalDotSuffix(waypoint_25);
    }
    
    public void ParseCaseExpression(CyviNix.SyveVio.WayPointList waypoint_26) {
        ParseOperand(waypoint_26);
        ParseLogicalOperatorTail(waypoint_26);
        ParseOptionalIsSuffix(waypoint_26);
    }
    
    /// <summary>
    /// ParseCaseExpression, ParseCastOperand, ParseSignedOperand, ParseWithClause,
    /// ParseInsertClause, ParseUpdateClause and ParseDeleteClause all reuse this rule, so changing
    /// its shape affects each of them.
    /// </summary>
    public void ParseOperand(CyviNix.SyveVio.WayPointList waypoint_27) {
        ParseColumnOperand(waypoint_27);
        ParseBracketedIdentifiers(waypoint_27);
    }
    
    public void ParseNestedOperand(CyviNix.SyveVio.WayPointList waypoint_28) {
        ParseOptionalSubqueryTerm(waypoint_28);
    }
    
    /// <summary>
    /// Runs one leading rule and then six rules named as optional suffixes. Order matters, because
    /// each suffix rule starts from the paths the previous rule left.
    /// </summary>
    public void ParseMultiplicativeChain(CyviNix.SyveVio.WayPointList waypoint_29) {
        ParseUnaryMinusTerm(waypoint_29);
        ParseOptionalIntoClause(waypoint_29);
        ParseOptionalOrderSuffix(waypoint_29);
        ParseOptionalColonSuffix(waypoint_29);
        ParseOptionalKeywordSuffix(waypoint_29);
        ParseOptionalSemicolonSuffix(waypoint_29);
        ParseOptionalLessSuffix(waypoint_29);
    }
    
    /// <summary>
    /// Token 80 must come before the tail and the operand.
    /// </summary>
    public void ParseUnaryMinusTerm(CyviNix.SyveVio.WayPointList waypoint_30) {
        Expect(waypoint_30, 80);
        ParseLikeOrBetweenTail(waypoint_30);
        ParseUnaryOperand(waypoint_30);
    }
    
    /// <summary>
    /// Token 76 leads, and ParseFunctionOperand ends the sequence.
    /// </summary>
    public void ParseConcatTerm(CyviNix.SyveVio.WayPointList waypoint_31) {
        Expect(waypoint_31, 76);
        ParseOptionalLeadingTerm(waypoint_31);
        ParseOptionalTrailingMarker(waypoint_31);
        ParseFunctionOperand(waypoint_31);
    }
    
    public void ParseEscapeClause2(CyviNix.SyveVio.WayPointList waypoint_32) {
        Expect(waypoint_32, 85);
        ParsePostfixOperand(waypoint_32);
    }
    
    /// <summary>
    /// Requires tokens 69 and 48 before the operand and its comma list.
    /// </summary>
    public void ParseCastOperand(CyviNix.SyveVio.WayPointList waypoint_33) {
        Expect(waypoint_33, 69);
        Expect(waypoint_33, 48);
        ParseOperand(waypoint_33);
        ParseCommaSeparatedList(waypoint_33);
    }
    
    public void ParseAliasedOperand(CyviNix.SyveVio.WayPointList waypoint_34) {
        ParseParenthesizedOperand(waypoint_34);
        ParseRepeatedOperand(waypoint_34);
    }
    
    /// <summary>
    /// Has the same 44, 42, inner rule, 43 framing as ParseCallArguments.
    /// </summary>
    public void ParseParenthesizedOperand(CyviNix.SyveVio.WayPointList waypoint_35) {
        ParseIdentifierOperand(waypoint_35);
        Expect(waypoint_35, 44);
        Expect(waypoint_35, 42);
        ParseSubscriptOperand(waypoint_35);
        Expect(waypoint_35, 43);
    }
    
    public void ParseSubscriptOperand(CyviNix.SyveVio.WayPointList waypoint_36) {
        ParseOptionalGroup(waypoint_36);
        ParseAssignmentClause(waypoint_36);
        ParseOptionalDirective(waypoint_36);
        ParseComparisonExpression(waypoint_36);
    }
    
    public void ParseStarOperand(CyviNix.SyveVio.WayPointList waypoint_37) {
        ParseBracketedSuffixChoice(waypoint_37);
    }
    
    /// <summary>
    /// Token 66 leads before the operator choice.
    /// </summary>
    public void ParseIntervalOperand(CyviNix.SyveVio.WayPointList waypoint_38) {
        Expect(waypoint_38, 66);
        ParseUnaryOperatorChoice(waypoint_38);
    }
    
    public void ParseFunctionOperand(CyviNix.SyveVio.WayPointList waypoint_39) {
        ParseTerminatedList(waypoint_39);
        ParseIdentifierOperand(waypoint_39);
    }
    
    public void ParseSignedOperand(CyviNix.SyveVio.WayPointList waypoint_40) {
        ParseOperand(waypoint_40);
        ParseCommaSeparatedOperands(waypoint_40);
    }
    
    public void ParseUnaryOperand(CyviNix.SyveVio.WayPointList waypoint_41) {
        ParseSelectList(waypoint_41);
    }
    
    public void ParseTypeOperand(CyviNix.SyveVio.WayPointList waypoint_42) {
        ParseSelectModifiers(waypoint_42);
    }
    
    public void ParseNullOperand(CyviNix.SyveVio.WayPointList waypoint_43) {
        ParseBracketedOptionalList(waypoint_43);
        ParseIdentifierOperand(waypoint_43);
    }
    
    public void ParseTimeOperand(CyviNix.SyveVio.WayPointList waypoint_44) {
        ParseCountOperand(waypoint_44);
        ParseOperatorChain(waypoint_44);
    }
    
    public void ParseCountOperand(CyviNix.SyveVio.WayPointList waypoint_45) {
        ParseParenthesizedOrSubquery(waypoint_45);
    }
    
    public void ParseDistinctOperand(CyviNix.SyveVio.WayPointList waypoint_46) {
        ParseTrailingClause(waypoint_46);
    }
    
    public void ParseCollateOperand(CyviNix.SyveVio.WayPointList waypoint_47) {
        ParseOptionalComma2(waypoint_47);
        ParseIdentifierOperand(waypoint_47);
    }
    
    public void ParseFilterOperand(CyviNix.SyveVio.WayPointList waypoint_48) {
        ParseQualifiedNameList(waypoint_48);
    }
    
    public void ParseColumnOperand(CyviNix.SyveVio.WayPointList waypoint_49) {
        ParseTableOperand(waypoint_49);
        ParseBracketedList(waypoint_49);
    }

    public void ParseTableOperand(CyviNix.SyveVio.WayPointList waypoint_50) {
        ParseUnaryPrefix(waypoint_50);
    }
    
    public void ParseViewOperand(CyviNix.SyveVio.WayPointList waypoint_51) {
        ParseLogicalExpression2(waypoint_51);
    }
    
    /// <summary>
    /// Brackets ParseAlternativeTerms between 42 and 43 after the join keyword.
    /// </summary>
    public void ParseBracketList(CyviNix.SyveVio.WayPointList waypoint_52) {
        ParseJoinKeyword(waypoint_52);
        Expect(waypoint_52, 42);
        ParseAlternativeTerms(waypoint_52);
        Expect(waypoint_52, 43);
    }
    
    public void ParseAliasList(CyviNix.SyveVio.WayPointList waypoint_53) {
        ParseRelationalChain(waypoint_53);
    }
    
    public void ParseJoinOperand(CyviNix.SyveVio.WayPointList waypoint_54) {
        ParseBetweenPredicate(waypoint_54);
        ParseRepeatedBetweenTail(waypoint_54);
    }
    
    public void ParseSelectItem5(CyviNix.SyveVio.WayPointList waypoint_55) {
        ParseLikeOrIsPredicate(waypoint_55);
        ParseRepeatedNotPrefix(waypoint_55);
        ParseRepeatedPrimaryChain(waypoint_55);
    }
    
    /// <summary>
    /// Requires token 32, then two ParseSelectItem5 runs separated by token 65, then
    /// ParseRepeatedPredicate.
    /// </summary>
    public void ParseFromItem(CyviNix.SyveVio.WayPointList waypoint_56) {
        ParseOptionalTypeCast(waypoint_56);
        Expect(waypoint_56, 32);
        ParseSelectItem5(waypoint_56);
        Expect(waypoint_56, 65);
        ParseSelectItem5(waypoint_56);
        ParseRepeatedPredicate(waypoint_56);
    }
    
    /// <summary>
    /// Places ParseSelectItem5 between a keyword choice and an optional bracket suffix.
    /// </summary>
    public void ParseWhereItem(CyviNix.SyveVio.WayPointList waypoint_57) {
        ParseOptionalModifierPrefix(waypoint_57);
        ParseKeywordAlternatives(waypoint_57);
        ParseSelectItem5(waypoint_57);
        ParseOptionalBracketSuffix(waypoint_57);
    }
    
    /// <summary>
    /// Two identical groups of the form 42, item, 39, item, 43 are joined by token 99. The rule
    /// makes four ParseSelectItem5 calls and seven Expect calls in total.
    /// </summary>
    public void ParseJoinCondition(CyviNix.SyveVio.WayPointList waypoint_58) {
        Expect(waypoint_58, 42);
        ParseSelectItem5(waypoint_58);
        Expect(waypoint_58, 39);
        ParseSelectItem5(waypoint_58);
        Expect(waypoint_58, 43);
        Expect(waypoint_58, 99);
        Expect(waypoint_58, 42);
        ParseSelectItem5(waypoint_58);
        Expect(waypoint_58, 39);
        ParseSelectItem5(waypoint_58);
        Expect(waypoint_58, 43);
    }
    
    public void ParseGroupItem(CyviNix.SyveVio.WayPointList waypoint_59) {
        ParseFunctionCallOrGroup(waypoint_59);
    }
    
    public void ParseHavingItem(CyviNix.SyveVio.WayPointList waypoint_60) {
        ParseLogicalAndTail(waypoint_60);
        ParseRepeatedAndTerms(waypoint_60);
    }
    
    public void ParseOrderItem(CyviNix.SyveVio.WayPointList waypoint_61) {
        ParseLogicalOrTail2(waypoint_61);
        ParseRepeatedOrTerms(waypoint_61);
    }
    
    /// <summary>
    /// Sits at the top of the chain ParseOffsetItem, ParseFetchItem, ParseRowItem, ParseCellItem,
    /// ParsePredicate. Each level runs its inner rule first and then its own trailing rule, so
    /// ParsePredicate consumes tokens before any of the trailing rules.
    /// </summary>
    public void ParseOffsetItem(CyviNix.SyveVio.WayPointList waypoint_62) {
        ParseFetchItem(waypoint_62);
        ParseRepeatedAdditiveTerms(waypoint_62);
    }
    
    public void ParseLimitItem(CyviNix.SyveVio.WayPointList waypoint_63) {
        ParseComparisonTail(waypoint_63);
        ParseRepeatedComparisons(waypoint_63);
    }
    
    public void ParseFetchItem(CyviNix.SyveVio.WayPointList waypoints) {
        ParseRowItem(waypoints);
        ParseJoinChain(waypoints);
    }
    
    public void ParseRowItem(CyviNix.SyveVio.WayPointList waypoint_64) {
        ParseCellItem(waypoint_64);
        ParseOrChain(waypoint_64);
    }
    
    public void ParseCellItem(CyviNix.SyveVio.WayPointList waypoint_65) {
        ParsePredicate(waypoint_65);
    }
    
    /// <summary>
    /// Sits at the top of the chain ParseUnionItem, ParseIntersectItem, ParseExceptItem,
    /// ParseFrameItem, ParseMainExpressionAlternatives. The innermost rule runs first and each
    /// level appends its own trailing rule.
    /// </summary>
    public void ParseUnionItem(CyviNix.SyveVio.WayPointList waypoint_66) {
        ParseIntersectItem(waypoint_66);
        ParseParenthesizedGroup(waypoint_66);
    }
    
    public void ParseIntersectItem(CyviNix.SyveVio.WayPointList waypoint_67) {
        ParseExceptItem(waypoint_67);
        ParseUnionClause(waypoint_67);
    }
    
    public void ParseExceptItem(CyviNix.SyveVio.WayPointList waypoint_68) {
        ParseFrameItem(waypoint_68);
        ParseCompoundKeyword(waypoint_68);
    }
    
    public void ParseWindowItem(CyviNix.SyveVio.WayPointList waypoint_69) {
        ParseValueExpression(waypoint_69);
    }
    
    public void ParseFrameItem(CyviNix.SyveVio.WayPointList waypoint_70) {
        ParseMainExpressionAlternatives(waypoint_70);
    }
    
    public void ParseOverItem(CyviNix.SyveVio.WayPointList waypoint_71) {
        ParseWayPointAlternatives(waypoint_71);
    }
    
    public void ParsePartitionItem(CyviNix.SyveVio.WayPointList waypoint_72) {
        ParseRepeatedGroup(waypoint_72);
        ParseIdentifierOperand(waypoint_72);
    }
    
    /// <summary>
    /// Wraps ParseExpressionTail in 42 and 43 after ParseSignedTerm.
    /// </summary>
    public void ParseOrderByClause(CyviNix.SyveVio.WayPointList waypoint_73) {
        ParseSignedTerm(waypoint_73);
        Expect(waypoint_73, 42);
        ParseExpressionTail(waypoint_73);
        Expect(waypoint_73, 43);
    }
    
    /// <summary>
    /// Consumes 121, 42 and 58 before the operand, then a closing 43.
    /// </summary>
    public void ParseWithClause(CyviNix.SyveVio.WayPointList waypoint_74) {
        Expect(waypoint_74, 121);
        Expect(waypoint_74, 42);
        Expect(waypoint_74, 58);
        ParseOperand(waypoint_74);
        Expect(waypoint_74, 43);
    }
    
    public void ParseCreateClause(CyviNix.SyveVio.WayPointList waypoint_75) {
        Expect(waypoint_75, 132);
        ParseParenthesizedOrPrimary(waypoint_75);
    }
    
    /// <summary>
    /// Tokens 212, 213 and 214 each come before a part of the sequence, and 216 closes it.
    /// ParseOperand runs twice, once after 213 and once after 214.
    /// </summary>
    public void ParseInsertClause(CyviNix.SyveVio.WayPointList waypoint_76) {
        Expect(waypoint_76, 212);
        ParseOptionalPrimary(waypoint_76);
        Expect(waypoint_76, 213);
        ParseOperand(waypoint_76);
        Expect(waypoint_76, 214);
        ParseOperand(waypoint_76);
        ParseRangeList(waypoint_76);
        ParseOptionalRangeSuffix(waypoint_76);
        Expect(waypoint_76, 216);
    }
    
    /// <summary>
    /// Consumes 217 and 42, then an operand, then 44, then ParseWindowItem, then the closing 43.
    /// </summary>
    public void ParseUpdateClause(CyviNix.SyveVio.WayPointList waypoint_77) {
        Expect(waypoint_77, 217);
        Expect(waypoint_77, 42);
        ParseOperand(waypoint_77);
        Expect(waypoint_77, 44);
        ParseWindowItem(waypoint_77);
        Expect(waypoint_77, 43);
    }
    
    /// <summary>
    /// Runs two ParseOperand calls inside 133, 42 and a closing 43, with an optional keyword pair
    /// between them and an optional alias tail after the second.
    /// </summary>
    public void ParseDeleteClause(CyviNix.SyveVio.WayPointList waypoint_78) {
        Expect(waypoint_78, 133);
        Expect(waypoint_78, 42);
        ParseOperand(waypoint_78);
        ParseOptionalKeywordPair(waypoint_78);
        ParseOperand(waypoint_78);
        ParseOptionalAliasTail(waypoint_78);
        Expect(waypoint_78, 43);
    }
    
    public void ParseDropClause(CyviNix.SyveVio.WayPointList waypoint_79) {
        ParseOperatorTail(waypoint_79);
    }
    
    /// <summary>
    /// Requires tokens 10 and 127 after the comparison operator, in that order.
    /// </summary>
    public void ParseAlterClause(CyviNix.SyveVio.WayPointList waypoint_80) {
        Expect(waypoint_80, 123);
        ParseComparisonOperator3(waypoint_80);
        Expect(waypoint_80, 10);
        Expect(waypoint_80, 127);
    }
    #endregion
}
}
