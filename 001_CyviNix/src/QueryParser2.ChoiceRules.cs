internal partial class QueryParser2 : CyviNix.SyveVio.BaseParser
{

    /// <summary>
    /// Tries two branches, each starting from the same saved state. The first parses a list item
    /// when CheckLAToken passes on the 42-token set. The second parses a parenthesized expression
    /// when it passes on 22, 18 or 194. The two sets share no token. The results of whichever
    /// branches pass are gathered in resList and handed back in wayPointList.
    /// </summary>
    protected void ParsePrefixedWayNodes(CyviNix.SyveVio.WayPointList wayPointList)
    {
        // If the list is empty, it is returned unchanged. Every method here opens with this guard,
        // so a caller whose list has already emptied returns before any pooled list is taken.
        if (wayPointList.Count == 0)
            return;

        // initialList and resList are taken from WayPointListCache. The finally blocks put them
        // back, resList first and then initialList, so both are returned even when a nested parse
        // throws.
        var initialList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            // MoveFrom hands the incoming entries to initialList. From here on initialList is the
            // fixed starting point, and wayPointList is only the working list for each branch.
            initialList.MoveFrom(wayPointList);
            var resList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {

                #region alt 0 
                
                // Every branch reloads wayPointList from initialList with CopyFrom. This keeps
                // anything branch 0 did from carrying into branch 1.
                wayPointList.CopyFrom(initialList);
                // The check tests a set of 42 tokens. The same set appears in
                // ParseWrappedWayNodes. It also equals the two sets in ParseAlternativesC taken
                // together, with 250, 246 and 245 in one and 39 tokens in the other. Each copy is
                // written out by hand, so changing one does not change the others.
                if (CheckLAToken(wayPointList, new[] { 56, 5, 151, 252, 38, 63, 32, 200, 43, 96, 10, 245, 64, 1, 13, 250, 46, 37, 11, 12, 246, 95, 212, 190, 214, 251, 4, 215, 150, 7, 2, 166, 3, 240, 14, 201, 153, 138, 42, 6, 62, 220 }))
                {
                    #region altsem 
                    
                    // The number given to AddWayNode is this branch's position inside the rule: 0
                    // here and 1 in the next branch. It is not a token value.
                    AddWayNode(wayPointList, 0);
                    ParseListItem(wayPointList);
                    // The state after this branch is added to resList instead of being returned.
                    // This lets the results of several passing branches sit side by side.
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 1 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 22, 18, 194 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 1);
                    ParseParenthesizedExpression2(wayPointList);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion
                // The collection in resList becomes the output. If neither check passed, resList
                // received nothing during this call.
                wayPointList.MoveFrom(resList);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resList);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(initialList);
        }
    }

    /// <summary>
    /// Handles an optional 149. initialList keeps a copy of the state that skips it, while
    /// wayPointList goes on with the state that takes it. The two are merged at the end.
    /// ParseOptionalTrailing136, ParseOptionalTrailing30 and ParseOptionalTrailing115 have the same
    /// shape; only the token that guards the skip marker differs.
    /// </summary>
    protected void ParseOptionalTrailing150(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        var initialList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            // This uses CopyFrom rather than MoveFrom because wayPointList must keep its entries:
            // the branch that takes 149 continues from them.
            initialList.CopyFrom(wayPointList);
            #region opt 
            #region osem 0
            {
                // The skip copy gets way node 0 only when CheckLAToken passes on 150. If it fails,
                // the copy is still merged below, just without that node.
                if (CheckLAToken(initialList, new[] { 150 }))
                    AddWayNode(initialList, 0);
            }
            #endregion

            #region osem 1
            {
                // The token here is 149, not 150. The check and the following Expect use the same
                // token.
                if (CheckLAToken(wayPointList, new[] { 149 }))
                {
                    AddWayNode(wayPointList, 1);

                    Expect(wayPointList, 149);
                }
            }
            #endregion
            // The skip copy is added to whatever wayPointList now holds. If the 149 check failed,
            // wayPointList still holds its entries from before this method, and the copy is merged
            // in next to them.
            wayPointList.AddFrom(initialList);
            #endregion
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(initialList);
        }
    }

    /// <summary>
    /// Same optional 149 as ParseOptionalTrailing150. Here the check on 136 decides whether the
    /// skip copy gets way node 0.
    /// </summary>
    protected void ParseOptionalTrailing136(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        var initialList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            initialList.CopyFrom(wayPointList);
            #region opt 
            #region osem 0
            {
                if (CheckLAToken(initialList, new[] { 136 }))
                    AddWayNode(initialList, 0);
            }
            #endregion

            #region osem 1
            {
                if (CheckLAToken(wayPointList, new[] { 149 }))
                {
                    AddWayNode(wayPointList, 1);

                    Expect(wayPointList, 149);
                }
            }
            #endregion
            // As in ParseOptionalTrailing150, the skip copy is merged back whether or not the 136
            // check passed.
            wayPointList.AddFrom(initialList);
            #endregion
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(initialList);
        }
    }

    /// <summary>
    /// Handles an optional suffix of token 88 followed by a list item. Unlike the optional-149
    /// methods, the skip copy here is given way node 0 with no token check.
    /// </summary>
    protected void ParseOptionalSuffix88(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        var initialList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            initialList.CopyFrom(wayPointList);
            #region seq 
            {
                AddWayNode(initialList, 0);
            }
            #endregion

            #region seq 
            {
                // Only the taken branch tests a token. If 88 does not pass, wayPointList keeps its
                // incoming entries and the skip copy is added beside them.
                if (CheckLAToken(wayPointList, new[] { 88 }))
                {
                    AddWayNode(wayPointList, 1);
                    Expect(wayPointList, 88);

                    // ParseListItem continues on the same list after Expect(88). Its results
                    // become the taken-branch states that are merged with the skip copy.
                    ParseListItem(wayPointList);
                }
            }
            #endregion
            wayPointList.AddFrom(initialList);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(initialList);
        }
    }

    /// <summary>
    /// Same optional 149 as ParseOptionalTrailing150, except that the check on 30 decides whether
    /// the skip copy gets way node 0.
    /// </summary>
    protected void ParseOptionalTrailing30(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        var initialList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            initialList.CopyFrom(wayPointList);
            #region opt 
            #region osem 0
            {
                if (CheckLAToken(initialList, new[] { 30 }))
                    AddWayNode(initialList, 0);
            }
            #endregion

            #region osem 1
            {
                if (CheckLAToken(wayPointList, new[] { 149 }))
                {
                    AddWayNode(wayPointList, 1);

                    Expect(wayPointList, 149);
                }
            }
            #endregion
            wayPointList.AddFrom(initialList);
            #endregion
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(initialList);
        }
    }

    /// <summary>
    /// Same optional 149 as ParseOptionalTrailing150, except that the check on 115 decides whether
    /// the skip copy gets way node 0.
    /// </summary>
    protected void ParseOptionalTrailing115(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        var initialList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            initialList.CopyFrom(wayPointList);
            #region opt 
            #region osem 0
            {
                if (CheckLAToken(initialList, new[] { 115 }))
                    AddWayNode(initialList, 0);
            }
            #endregion

            #region osem 1
            {
                if (CheckLAToken(wayPointList, new[] { 149 }))
                {
                    AddWayNode(wayPointList, 1);

                    Expect(wayPointList, 149);
                }
            }
            #endregion
            wayPointList.AddFrom(initialList);
            #endregion
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(initialList);
        }
    }

    /// <summary>
    /// Chooses between a query expression (token 240 or 188) and a qualified name (the 42-token set
    /// shared with ParsePrefixedWayNodes). Token 240 is in both sets. For that token both branches
    /// run from the same saved state, and resList keeps both results. Any other token in either set
    /// passes only one check.
    /// </summary>
    protected void ParseWrappedWayNodes(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        var initialList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            // The same save-and-restart pattern as ParsePrefixedWayNodes: initialList is fixed,
            // and each branch reloads wayPointList from it.
            initialList.MoveFrom(wayPointList);
            var resList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {

                #region alt 0 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 240, 188 }))
                {
                    #region altsem 
                    
                    AddWayNode(wayPointList, 0);
                    ParseQueryExpression(wayPointList);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 1 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 56, 5, 151, 252, 38, 63, 32, 200, 43, 96, 10, 245, 64, 1, 13, 250, 46, 37, 11, 12, 246, 95, 212, 190, 214, 251, 4, 215, 150, 7, 2, 166, 3, 240, 14, 201, 153, 138, 42, 6, 62, 220 }))
                {
                    #region altsem 
                    
                    AddWayNode(wayPointList, 1);
                    ParseQualifiedName(wayPointList);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion
                // When both checks passed, resList now holds the query-expression results and the
                // qualified-name results together.
                wayPointList.MoveFrom(resList);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resList);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(initialList);
        }
    }

    /// <summary>
    /// Accepts one of nine distinct tokens, each in its own branch. Token 243 gives way node 0.
    /// Tokens 253 through 260 give nodes 1 through 8, so for those the node is the token minus 252;
    /// for example, 257 gives 257 − 252 = 5.
    /// </summary>
    protected void ParseIndexedAlternatives(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        var initialList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            initialList.MoveFrom(wayPointList);
            var resList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {

                #region alt 0 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 243 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 0);
                    // Expect is called with the same token that CheckLAToken has just tested. The
                    // check chooses the branch, and Expect follows within that branch.
                    Expect(wayPointList, 243);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 1 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 253 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 1);
                    Expect(wayPointList, 253);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 2 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 254 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 2);
                    Expect(wayPointList, 254);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 3 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 255 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 3);
                    Expect(wayPointList, 255);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 4 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 256 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 4);
                    Expect(wayPointList, 256);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 5 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 257 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 5);
                    Expect(wayPointList, 257);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 6 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 258 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 6);
                    Expect(wayPointList, 258);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 7 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 259 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 7);
                    Expect(wayPointList, 259);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 8 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 260 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 8);
                    Expect(wayPointList, 260);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion
                // Only branches whose token check passed have added to resList, and with nine
                // distinct tokens that is normally a single branch.
                wayPointList.MoveFrom(resList);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resList);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(initialList);
        }
    }

    /// <summary>
    /// Accepts 18, 194 or 22. Node numbers follow branch order, not token value: 18 gives 0, 194
    /// gives 1 and 22 gives 2. These are the same three tokens that open the
    /// parenthesized-expression branch of ParsePrefixedWayNodes.
    /// </summary>
    protected void ParseSmallAlternatives(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        var initialList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            initialList.MoveFrom(wayPointList);
            var resList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {

                #region alt 0 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 18 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 0);
                    Expect(wayPointList, 18);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 1 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 194 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 1);
                    Expect(wayPointList, 194);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 2 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 22 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 2);
                    Expect(wayPointList, 22);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion
                wayPointList.MoveFrom(resList);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resList);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(initialList);
        }
    }

    /// <summary>
    /// Parses zero or more repeats of a 245, 246 or 247 operator, each followed by a predicate
    /// chain. initialList starts as the zero-repeat state, marked with way node 0. Each pass
    /// continues in wayPointList from where the last pass stopped, then folds its result into
    /// initialList. The output therefore holds states for every repeat count reached. For example,
    /// with 245, a chain, 247, a chain, and then a token outside the set, two passes run and
    /// initialList gathers three states.
    /// </summary>
    protected void ParseRepeatedGroup(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        var initialList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            initialList.CopyFrom(wayPointList);
            {
                AddWayNode(initialList, 0);
            }
            // The body tests the token first. The loop ends when that check fails or when a pass
            // leaves wayPointList empty.
            do
            {
                // These three tokens are exactly the ones ParseTripleAlternatives has branches
                // for.
                if (CheckLAToken(wayPointList, new[] { 246, 245, 247 }))
                {
                    #region seq 
                    {
                        AddWayNode(wayPointList, 1);

                        ParseTripleAlternatives(wayPointList);

                        ParsePredicateChain(wayPointList);
                        // Folding in after each pass, rather than once after the loop, is what
                        // keeps the shorter repeat counts in the result.
                        ListAddWithWayNode(initialList, wayPointList, 0);
                    }
                    #endregion
                }
                else break;
            } while (wayPointList.Count != 0);
            // Any states left in wayPointList when the loop ends were already folded into
            // initialList, either by the pass that produced them or by the CopyFrom before the
            // loop. Replacing them with initialList loses nothing.
            wayPointList.MoveFrom(initialList);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(initialList);
        }
    }

    /// <summary>
    /// Accepts 245, 246 or 247, given way nodes 0, 1 and 2 in that order. ParseAlternativesD uses
    /// the same 245 and 246 with the node numbers swapped.
    /// </summary>
    protected void ParseTripleAlternatives(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        var initialList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            initialList.MoveFrom(wayPointList);
            var resList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {

                #region alt 0 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 245 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 0);
                    Expect(wayPointList, 245);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 1 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 246 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 1);
                    Expect(wayPointList, 246);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 2 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 247 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 2);
                    Expect(wayPointList, 247);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion
                wayPointList.MoveFrom(resList);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resList);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(initialList);
        }
    }

    /// <summary>
    /// The same repeat loop as ParseRepeatedGroup, with tokens 248, 249 and 242. Each pass runs
    /// ParseAlternativesB and then ParseIsPredicate, and the zero-repeat state carries way node 0.
    /// </summary>
    protected void ParseRepeatedGroupB(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        var initialList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            initialList.CopyFrom(wayPointList);
            {
                AddWayNode(initialList, 0);
            }
            do
            {
                // The set matches the three tokens ParseAlternativesB has branches for, though
                // listed in a different order.
                if (CheckLAToken(wayPointList, new[] { 248, 249, 242 }))
                {
                    #region seq 
                    {
                        AddWayNode(wayPointList, 1);

                        ParseAlternativesB(wayPointList);

                        ParseIsPredicate(wayPointList);
                        // As in ParseRepeatedGroup, each pass is folded into initialList as soon
                        // as it finishes, so every repeat count reached stays in the result.
                        ListAddWithWayNode(initialList, wayPointList, 0);
                    }
                    #endregion
                }
                else break;
            } while (wayPointList.Count != 0);
            wayPointList.MoveFrom(initialList);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(initialList);
        }
    }

    /// <summary>
    /// Accepts 242, 248 or 249, given way nodes 0, 1 and 2. The node order follows the branches,
    /// not the order in which ParseRepeatedGroupB lists the tokens.
    /// </summary>
    protected void ParseAlternativesB(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        var initialList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            initialList.MoveFrom(wayPointList);
            var resList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {

                #region alt 0 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 242 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 0);
                    Expect(wayPointList, 242);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 1 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 248 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 1);
                    Expect(wayPointList, 248);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 2 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 249 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 2);
                    Expect(wayPointList, 249);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion
                wayPointList.MoveFrom(resList);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resList);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(initialList);
        }
    }

    /// <summary>
    /// Two branches with disjoint token sets. Tokens 250, 246 and 245 lead to ParseAlternativesD
    /// and then ParseIsPredicate. A 39-token set leads to ParseLikePredicate. Together the two sets
    /// form the 42-token set used by ParsePrefixedWayNodes and ParseWrappedWayNodes.
    /// </summary>
    protected void ParseAlternativesC(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        var initialList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            initialList.MoveFrom(wayPointList);
            var resList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {

                #region alt 0 
                
                wayPointList.CopyFrom(initialList);
                // These three tokens are exactly the ones ParseAlternativesD has branches for.
                if (CheckLAToken(wayPointList, new[] { 250, 246, 245 }))
                {
                    #region altsem 
                    
                    AddWayNode(wayPointList, 0);
                    ParseAlternativesD(wayPointList);
                    // ParseIsPredicate runs on the states that ParseAlternativesD left, so it
                    // continues after the single operator token.
                    ParseIsPredicate(wayPointList);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 1 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 56, 6, 252, 38, 63, 32, 200, 43, 96, 10, 151, 64, 1, 46, 37, 5, 11, 12, 4, 95, 212, 190, 214, 251, 215, 150, 7, 2, 166, 3, 240, 14, 201, 153, 138, 42, 13, 62, 220 }))
                {
                    #region altsem 
                    
                    AddWayNode(wayPointList, 1);
                    ParseLikePredicate(wayPointList);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion
                wayPointList.MoveFrom(resList);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resList);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(initialList);
        }
    }

    /// <summary>
    /// Accepts 246, 245 or 250, given way nodes 0, 1 and 2. ParseTripleAlternatives numbers 245 as
    /// 0 and 246 as 1, so a way node number only means something together with the rule that
    /// assigned it.
    /// </summary>
    protected void ParseAlternativesD(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        var initialList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            initialList.MoveFrom(wayPointList);
            var resList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {

                #region alt 0 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 246 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 0);
                    Expect(wayPointList, 246);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 1 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 245 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 1);
                    Expect(wayPointList, 245);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 2 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 250 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 2);
                    Expect(wayPointList, 250);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion
                wayPointList.MoveFrom(resList);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resList);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(initialList);
        }
    }

    /// <summary>
    /// Twelve branches, each started from the same saved state, and several token sets overlap.
    /// Token 240 opens branches 0 and 4. Token 95 opens branches 3, 7 and 11. Token 200 opens 3 and
    /// 8, and 63 opens 1 and 3. All nine tokens of branch 2 also open branch 3. Every branch whose
    /// check passes adds its results to resList; for example, on 95 three results are collected.
    /// </summary>
    protected void ParseLargeAlternatives(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        var initialList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            initialList.MoveFrom(wayPointList);
            var resList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {

                #region alt 0 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 240 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 0);
                    // Tokens 240 and 241 enclose a list item. Branch 4 uses the same pair around a
                    // query expression, so on 240 both readings are kept.
                    Expect(wayPointList, 240);
                    ParseListItem(wayPointList);
                    Expect(wayPointList, 241);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 1 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 1, 201, 150, 6, 190, 64, 7, 3, 2, 63 }))
                {
                    #region altsem 
                    
                    AddWayNode(wayPointList, 1);
                    ParseBetweenPredicate(wayPointList);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 2 
                
                wayPointList.CopyFrom(initialList);
                // These nine tokens are the same set as branch 0 of ParseAlternativesE, and all of
                // them also appear in the branch 3 set below.
                if (CheckLAToken(wayPointList, new[] { 13, 215, 10, 4, 12, 11, 14, 96, 5 }))
                {
                    #region altsem 
                    
                    AddWayNode(wayPointList, 2);
                    ParseInPredicate(wayPointList);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 3 
                
                wayPointList.CopyFrom(initialList);
                // This 25-token set contains every token of branch 2, and also 63 from branch 1,
                // 95 from branches 7 and 11, and 200 from branch 8.
                if (CheckLAToken(wayPointList, new[] { 96, 215, 95, 11, 14, 62, 4, 151, 42, 138, 63, 56, 166, 153, 214, 46, 5, 13, 10, 212, 200, 32, 12, 43, 220 }))
                {
                    #region altsem 
                    
                    AddWayNode(wayPointList, 3);
                    ParseParenthesizedList(wayPointList);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 4 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 240 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 4);
                    Expect(wayPointList, 240);
                    ParseQueryExpression(wayPointList);
                    Expect(wayPointList, 241);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 5 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 37 }))
                {
                    #region altsem 
                    
                    AddWayNode(wayPointList, 5);
                    ParseBracketedClause(wayPointList);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 6 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 38 }))
                {
                    #region altsem 
                    
                    AddWayNode(wayPointList, 6);
                    ParseSubscriptExpression(wayPointList);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 7 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 95 }))
                {
                    #region altsem 
                    
                    AddWayNode(wayPointList, 7);
                    ParseFunctionCallTail(wayPointList);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 8 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 200 }))
                {
                    #region altsem 
                    
                    AddWayNode(wayPointList, 8);
                    ParseFunctionCall(wayPointList);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 9 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 251 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 9);
                    // After 251, ParseOptionalTerminator1 keeps both the state that skips a
                    // following 1 and the state that takes it.
                    Expect(wayPointList, 251);
                    ParseOptionalTerminator1(wayPointList);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 10 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 252 }))
                {
                    #region altsem 
                    
                    AddWayNode(wayPointList, 10);
                    Expect(wayPointList, 252);
                    // After 252, ParseAlternativesE chooses between an operand tail and a single
                    // token 1.
                    ParseAlternativesE(wayPointList);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 11 
                
                wayPointList.CopyFrom(initialList);
                // Token 95 is tested again here after branches 3 and 7, so the argument-list
                // reading is kept alongside those results.
                if (CheckLAToken(wayPointList, new[] { 95 }))
                {
                    #region altsem 
                    
                    AddWayNode(wayPointList, 11);
                    ParseArgumentList(wayPointList);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion
                wayPointList.MoveFrom(resList);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resList);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(initialList);
        }
    }

    /// <summary>
    /// Handles an optional token 1. The skip copy is given way node 0 with no check. The taken
    /// branch gets way node 1 and then calls Expect with 1. Both are merged back into wayPointList.
    /// </summary>
    protected void ParseOptionalTerminator1(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        var initialList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            initialList.CopyFrom(wayPointList);
            #region opt 
            #region osem 0
            {
                AddWayNode(initialList, 0);
            }
            #endregion

            #region osem 1
            {
                // If 1 does not pass, wayPointList keeps its incoming entries and the skip copy is
                // added next to them.
                if (CheckLAToken(wayPointList, new[] { 1 }))
                {
                    AddWayNode(wayPointList, 1);

                    Expect(wayPointList, 1);
                }
            }
            #endregion
            wayPointList.AddFrom(initialList);
            #endregion
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(initialList);
        }
    }

    /// <summary>
    /// Two branches with disjoint token sets. The nine tokens shared with branch 2 of
    /// ParseLargeAlternatives lead to ParseOperandTail, and token 1 alone is accepted as the other
    /// branch.
    /// </summary>
    protected void ParseAlternativesE(CyviNix.SyveVio.WayPointList wayPointList)
    {
        if (wayPointList.Count == 0)
            return;

        var initialList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            initialList.MoveFrom(wayPointList);
            var resList = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {

                #region alt 0 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 13, 215, 10, 4, 12, 11, 14, 96, 5 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 0);
                    ParseOperandTail(wayPointList);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion


                #region alt 1 
                
                wayPointList.CopyFrom(initialList);
                if (CheckLAToken(wayPointList, new[] { 1 }))
                {
                    #region altsem 
                    AddWayNode(wayPointList, 1);
                    Expect(wayPointList, 1);
                    resList.AddFrom(wayPointList);
                }
                #endregion
                #endregion
                // On any token outside both sets, resList received nothing during this call.
                wayPointList.MoveFrom(resList);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resList);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(initialList);
        }
    }
}
