/*
 * Expression-level grammar rules for a parser that follows every viable path at once. Each method
 * takes the set of live waypoints in wp, guards each branch with CheckLAToken on a token set, and
 * leaves in wp the waypoints that survived. Choice rules save the incoming set, restore a copy of
 * it before each branch and pool the branch results. Optional rules keep a skip path beside the
 * taken path, and the two chain rules collect an exit point after each operator/operand pair.
 * Every scratch list is borrowed from WayPointListCache and returned in a finally block.
 */
namespace CyviNix.SyveVio
{
internal partial class QueryGrammarParser4 : CyviNix.SyveVio.BaseParser {
    /// <summary>
    /// Optional rule. list keeps a copy of the incoming waypoints as the path that skips the rule,
    /// guarded by token 33, while wp follows the path that expects token 152. Both are merged into
    /// wp at the end, with AddWayNode getting 0 on the skip path and 1 on the taken path.
    /// </summary>
    protected void ParseOptionalModifier(CyviNix.SyveVio.WayPointList wp) {
        
        // An empty set means no path reached this rule, so the method returns before borrowing a
        // list from the cache; every rule here starts this way.
        if (wp.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList list = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            // The copy must be taken before Expect advances wp below; a copy taken later would
            // start the skip path past token 152.
            list.CopyFrom(wp);
            
            if (CheckLAToken(list, new int[] { 33 }))
            {
                AddWayNode(list, 0);
                
            }
            
            if (CheckLAToken(wp, new int[] { 152 }))
            {
                AddWayNode(wp, 1);
                Expect(wp, 152);
            }
            // After merging the skip path back, wp can hold waypoints at two positions, one before
            // token 152 and one after it.
            wp.AddFrom(list);
        }
        finally
        {
            // Returning the list in finally keeps the cache balanced even when a call inside the
            // try leaves by an exception.
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list);
        }
        
    }

    /// <summary>
    /// Same shape as ParseOptionalModifier, but the skip path is guarded by token 118 instead of
    /// 33; the taken path still expects token 152.
    /// </summary>
    protected void ParseOptionalModifierAlt(CyviNix.SyveVio.WayPointList wp) {
        
        if (wp.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList list = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list.CopyFrom(wp);
            
            if (CheckLAToken(list, new int[] { 118 }))
            {
                AddWayNode(list, 0);
                
            }
            
            if (CheckLAToken(wp, new int[] { 152 }))
            {
                AddWayNode(wp, 1);
                Expect(wp, 152);
            }
            wp.AddFrom(list);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list);
        }
        
    }

    /// <summary>
    /// Choice between two branches. list holds the incoming set, each branch starts from a fresh
    /// copy of it, and each branch's result is appended to orts, so wp ends with the union of every
    /// branch that went through.
    /// </summary>
    protected void ParseSubqueryOrOperand(CyviNix.SyveVio.WayPointList wp) {
        
        if (wp.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList list = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            // Moving the incoming set into list frees wp to be overwritten by each branch in turn.
            list.MoveFrom(wp);
            CyviNix.SyveVio.WayPointList orts = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                // Restoring wp from list before each branch is what keeps the branches
                // independent; without it the second branch would start where the first one
                // stopped.
                wp.CopyFrom(list);
                
                // Token 243 appears both here and in the second branch's set, so for that
                // lookahead both branches can run and orts collects waypoints from each.
                if (CheckLAToken(wp, new int[] { 191, 243 }))
                {
                    AddWayNode(wp, 0);
                    // ParseStatementTail continues on the same wp, so whatever it leaves is
                    // exactly what this branch contributes.
                    ParseStatementTail(wp);
                    
                    orts.AddFrom(wp);
                }
                
                wp.CopyFrom(list);
                
                
                if (CheckLAToken(wp, new int[] { 59, 223, 69, 259, 40, 35, 3, 15, 204, 14, 243, 17, 256, 215, 99, 7, 2, 46, 218, 98, 249, 217, 209, 13, 4, 153, 203, 65, 5, 49, 262, 9, 10, 8, 67, 154, 156, 169, 261, 6, 257, 41, 141, 255, 254, 253, 16, 248, 193, 208, 66, 45 }))
                {
                    AddWayNode(wp, 1);
                    ParseSimpleOperand(wp);
                    
                    orts.AddFrom(wp);
                }
                
                // orts holds the pooled results of all branches and becomes the output; if no
                // guard held, nothing was appended here, and an empty wp makes later rules return
                // at their first check.
                wp.MoveFrom(orts);
                return;
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(orts);
            }
            
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list);
        }
        
    }

    /// <summary>
    /// Nine single-token branches, token 246 and tokens 263 to 270, numbered 0 to 8 for AddWayNode.
    /// Each branch expects exactly the token it checked, and no token appears in two sets.
    /// </summary>
    protected void ParseComparisonOperator(CyviNix.SyveVio.WayPointList wp) {
        
        if (wp.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList list = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list.MoveFrom(wp);
            CyviNix.SyveVio.WayPointList orts = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                wp.CopyFrom(list);
                
                // The same CopyFrom, check, Expect, AddFrom step repeats for each token, so adding
                // an operator means adding one more block with the next index.
                if (CheckLAToken(wp, new int[] { 246 }))
                {
                    AddWayNode(wp, 0);
                    Expect(wp, 246);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 263 }))
                {
                    AddWayNode(wp, 1);
                    Expect(wp, 263);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 264 }))
                {
                    AddWayNode(wp, 2);
                    Expect(wp, 264);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 265 }))
                {
                    AddWayNode(wp, 3);
                    Expect(wp, 265);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 266 }))
                {
                    AddWayNode(wp, 4);
                    Expect(wp, 266);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 267 }))
                {
                    AddWayNode(wp, 5);
                    Expect(wp, 267);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 268 }))
                {
                    AddWayNode(wp, 6);
                    Expect(wp, 268);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 269 }))
                {
                    AddWayNode(wp, 7);
                    Expect(wp, 269);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 270 }))
                {
                    AddWayNode(wp, 8);
                    Expect(wp, 270);
                    orts.AddFrom(wp);
                }
                wp.MoveFrom(orts);
                return;
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(orts);
            }
            
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list);
        }
        
    }

    /// <summary>
    /// Three single-token branches, tokens 21, 197 and 25, numbered 0 to 2.
    /// </summary>
    protected void ParseQuantifierKeyword(CyviNix.SyveVio.WayPointList wp) {
        
        if (wp.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList list = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list.MoveFrom(wp);
            CyviNix.SyveVio.WayPointList orts = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 21 }))
                {
                    AddWayNode(wp, 0);
                    Expect(wp, 21);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 197 }))
                {
                    AddWayNode(wp, 1);
                    Expect(wp, 197);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 25 }))
                {
                    AddWayNode(wp, 2);
                    Expect(wp, 25);
                    orts.AddFrom(wp);
                }
                wp.MoveFrom(orts);
                return;
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(orts);
            }
            
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list);
        }
        
    }

    /// <summary>
    /// Repetition rule. list gathers exit points, starting with the incoming set (zero
    /// operator/operand pairs), and each pass of the loop parses one more pair on wp and adds the
    /// result to list. For input holding two pairs, list ends with exits after 0, 1 and 2 pairs,
    /// and all of them are returned in wp.
    /// </summary>
    protected void ParseAdditiveChain(CyviNix.SyveVio.WayPointList wp) {
        
        if (wp.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList list = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list.CopyFrom(wp);
            // Way node 0 marks leaving the loop here, while 1 marks starting another pass.
            AddWayNode(list, 0);
            do
            {
                
                // The guard set is exactly the three tokens ParseAdditiveOperator branches on
                // (248, 249, 250), so a token added there needs adding here too.
                if (CheckLAToken(wp, new int[] { 250, 248, 249 }))
                {
                    AddWayNode(wp, 1);
                    ParseAdditiveOperator(wp);
                    
                    // The right-hand side of each pair is a single ParseQualifiedPath, not a
                    // nested chain.
                    ParseQualifiedPath(wp);
                    // list receives the path reached after this pass, while wp goes on to try the
                    // next pass; the exit is recorded before the loop condition is tested.
                    ListAddWithWayNode(list, wp, 0);
                }
            } while (!(wp.Count == 0));
            // wp is replaced by every exit point gathered, not only by the result of the last
            // pass.
            wp.MoveFrom(list);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list);
        }
        
    }

    /// <summary>
    /// Three single-token branches, 248, 249 and 250, numbered 0 to 2.
    /// </summary>
    protected void ParseAdditiveOperator(CyviNix.SyveVio.WayPointList wp) {
        
        if (wp.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList list = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list.MoveFrom(wp);
            CyviNix.SyveVio.WayPointList orts = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 248 }))
                {
                    AddWayNode(wp, 0);
                    Expect(wp, 248);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 249 }))
                {
                    AddWayNode(wp, 1);
                    Expect(wp, 249);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 250 }))
                {
                    AddWayNode(wp, 2);
                    Expect(wp, 250);
                    orts.AddFrom(wp);
                }
                wp.MoveFrom(orts);
                return;
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(orts);
            }
            
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list);
        }
        
    }

    /// <summary>
    /// Same repetition shape as ParseAdditiveChain, with ParseMultiplicativeOperator and
    /// ParseIdentifierSegment forming each pair.
    /// </summary>
    protected void ParseMultiplicativeChain(CyviNix.SyveVio.WayPointList wp) {
        
        if (wp.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList list = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list.CopyFrom(wp);
            AddWayNode(list, 0);
            do
            {
                
                // The set is the three tokens ParseMultiplicativeOperator branches on (245, 251,
                // 252).
                if (CheckLAToken(wp, new int[] { 252, 251, 245 }))
                {
                    AddWayNode(wp, 1);
                    ParseMultiplicativeOperator(wp);
                    
                    ParseIdentifierSegment(wp);
                    ListAddWithWayNode(list, wp, 0);
                }
            } while (!(wp.Count == 0));
            wp.MoveFrom(list);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list);
        }
        
    }

    /// <summary>
    /// Three single-token branches, 245, 251 and 252, numbered 0 to 2.
    /// </summary>
    protected void ParseMultiplicativeOperator(CyviNix.SyveVio.WayPointList wp) {
        
        if (wp.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList list = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list.MoveFrom(wp);
            CyviNix.SyveVio.WayPointList orts = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 245 }))
                {
                    AddWayNode(wp, 0);
                    Expect(wp, 245);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 251 }))
                {
                    AddWayNode(wp, 1);
                    Expect(wp, 251);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 252 }))
                {
                    AddWayNode(wp, 2);
                    Expect(wp, 252);
                    orts.AddFrom(wp);
                }
                wp.MoveFrom(orts);
                return;
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(orts);
            }
            
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list);
        }
        
    }

    /// <summary>
    /// Two branches: a sign read by ParseSignOperator followed by ParseIdentifierSegment, or a
    /// ParseCastExpression.
    /// </summary>
    protected void ParseSignedFactor(CyviNix.SyveVio.WayPointList wp) {
        
        if (wp.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList list = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list.MoveFrom(wp);
            CyviNix.SyveVio.WayPointList orts = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                wp.CopyFrom(list);
                
                
                // These are the three tokens ParseSignOperator accepts, and none of them is in the
                // second branch's set, so the two guards never share a token.
                if (CheckLAToken(wp, new int[] { 253, 248, 249 }))
                {
                    AddWayNode(wp, 0);
                    ParseSignOperator(wp);
                    
                    ParseIdentifierSegment(wp);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                
                // This set is the one ParseSubqueryOrOperand uses for its second branch, minus
                // 248, 249 and 253.
                if (CheckLAToken(wp, new int[] { 59, 223, 69, 40, 35, 3, 15, 204, 14, 243, 256, 215, 99, 7, 2, 46, 218, 98, 217, 209, 13, 4, 153, 203, 65, 5, 49, 262, 9, 10, 8, 67, 154, 156, 169, 261, 6, 257, 41, 141, 255, 254, 259, 16, 17, 193, 208, 66, 45 }))
                {
                    AddWayNode(wp, 1);
                    ParseCastExpression(wp);
                    
                    orts.AddFrom(wp);
                }
                wp.MoveFrom(orts);
                return;
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(orts);
            }
            
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list);
        }
        
    }

    /// <summary>
    /// Three single-token branches, 249, 248 and 253, numbered 0 to 2 in that order, which differs
    /// from the order used in ParseAdditiveOperator.
    /// </summary>
    protected void ParseSignOperator(CyviNix.SyveVio.WayPointList wp) {
        
        if (wp.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList list = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list.MoveFrom(wp);
            CyviNix.SyveVio.WayPointList orts = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 249 }))
                {
                    AddWayNode(wp, 0);
                    Expect(wp, 249);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 248 }))
                {
                    AddWayNode(wp, 1);
                    Expect(wp, 248);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 253 }))
                {
                    AddWayNode(wp, 2);
                    Expect(wp, 253);
                    orts.AddFrom(wp);
                }
                wp.MoveFrom(orts);
                return;
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(orts);
            }
            
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list);
        }
        
    }

    /// <summary>
    /// Seventeen branches numbered 0 to 16, each tried on a fresh copy of the incoming set and
    /// pooled in orts. Several guards overlap: branches 0 and 4 both check 243, branches 7 and 16
    /// both check 98, and branches 9 to 12 all check 254, so one lookahead can keep several
    /// branches alive at once.
    /// </summary>
    protected void ParsePrimaryExpression(CyviNix.SyveVio.WayPointList wp) {
        
        if (wp.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList list = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list.MoveFrom(wp);
            CyviNix.SyveVio.WayPointList orts = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                wp.CopyFrom(list);
                
                // Branches 0 and 4 share the opening token 243 and the closing token 244; they
                // differ only in parsing ParseOperand or ParseStatementTail between the two.
                if (CheckLAToken(wp, new int[] { 243 }))
                {
                    AddWayNode(wp, 0);
                    Expect(wp, 243);
                    ParseOperand(wp);
                    Expect(wp, 244);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                
                // These are the same twelve tokens on which ParseLiteral chooses its branches.
                if (CheckLAToken(wp, new int[] { 153, 193, 209, 204, 6, 7, 2, 66, 67, 208, 3, 69 }))
                {
                    AddWayNode(wp, 1);
                    ParseCaseExpression(wp);
                    
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                
                // This fifteen-token set is the same one that guards every name-prefix level and
                // the second branch of ParseParenthesizedArgsPrefix.
                if (CheckLAToken(wp, new int[] { 257, 255, 17, 99, 218, 14, 4, 256, 259, 16, 261, 15, 262, 13, 5 }))
                {
                    AddWayNode(wp, 2);
                    ParseNestedTerm(wp);
                    
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                
                if (CheckLAToken(wp, new int[] { 59, 223, 217, 35, 15, 14, 255, 256, 99, 156, 46, 169, 218, 98, 13, 4, 203, 65, 5, 49, 262, 154, 141, 215, 261, 257, 259, 16, 17, 66, 45 }))
                {
                    AddWayNode(wp, 3);
                    ParseParenthesizedArgs(wp);
                    
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 243 }))
                {
                    AddWayNode(wp, 4);
                    Expect(wp, 243);
                    ParseStatementTail(wp);
                    Expect(wp, 244);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 40 }))
                {
                    AddWayNode(wp, 5);
                    // Branches 5 to 8 each check one token and hand all parsing to a sub-rule,
                    // with no Expect call here.
                    ParseFunctionArguments(wp);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 41 }))
                {
                    AddWayNode(wp, 6);
                    ParseArgumentsWithFilter(wp);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 98 }))
                {
                    AddWayNode(wp, 7);
                    ParseWindowSpec(wp);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 203 }))
                {
                    AddWayNode(wp, 8);
                    ParseCaseWhenBranch(wp);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                // Branches 9 to 12 share token 254 and differ only in the sub-rule they call; all
                // four run for that lookahead, and each contributes whatever waypoints its
                // sub-rule leaves.
                if (CheckLAToken(wp, new int[] { 254 }))
                {
                    AddWayNode(wp, 9);
                    ParseRangeClause(wp);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 254 }))
                {
                    AddWayNode(wp, 10);
                    ParseBoundedRange(wp);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 254 }))
                {
                    AddWayNode(wp, 11);
                    ParseIntervalRange(wp);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 254 }))
                {
                    AddWayNode(wp, 12);
                    ParseRangeWithExpression(wp);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                // Branches 13 to 15 each expect only the single token they checked.
                if (CheckLAToken(wp, new int[] { 8 }))
                {
                    AddWayNode(wp, 13);
                    Expect(wp, 8);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 9 }))
                {
                    AddWayNode(wp, 14);
                    Expect(wp, 9);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 10 }))
                {
                    AddWayNode(wp, 15);
                    Expect(wp, 10);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 98 }))
                {
                    AddWayNode(wp, 16);
                    ParseLikeClause(wp);
                    orts.AddFrom(wp);
                }
                // The output merges the survivors of all seventeen branches.
                wp.MoveFrom(orts);
                return;
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(orts);
            }
            
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list);
        }
        
    }

    /// <summary>
    /// Twelve branches numbered 0 to 11, each guarded by a single token. Most only expect that
    /// token, while branches 3 to 6 also call ParseStarToken.
    /// </summary>
    protected void ParseLiteral(CyviNix.SyveVio.WayPointList wp) {
        
        if (wp.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList list = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list.MoveFrom(wp);
            CyviNix.SyveVio.WayPointList orts = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 2 }))
                {
                    AddWayNode(wp, 0);
                    Expect(wp, 2);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 3 }))
                {
                    AddWayNode(wp, 1);
                    Expect(wp, 3);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 153 }))
                {
                    AddWayNode(wp, 2);
                    Expect(wp, 153);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 7 }))
                {
                    AddWayNode(wp, 3);
                    // Unlike branches 4 to 6, this branch calls no Expect for token 7 and goes
                    // straight to ParseStarToken.
                    ParseStarToken(wp);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 69 }))
                {
                    AddWayNode(wp, 4);
                    Expect(wp, 69);
                    ParseStarToken(wp);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 208 }))
                {
                    AddWayNode(wp, 5);
                    Expect(wp, 208);
                    ParseStarToken(wp);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 209 }))
                {
                    AddWayNode(wp, 6);
                    Expect(wp, 209);
                    ParseStarToken(wp);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 6 }))
                {
                    AddWayNode(wp, 7);
                    Expect(wp, 6);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 66 }))
                {
                    AddWayNode(wp, 8);
                    Expect(wp, 66);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 67 }))
                {
                    AddWayNode(wp, 9);
                    Expect(wp, 67);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 193 }))
                {
                    AddWayNode(wp, 10);
                    Expect(wp, 193);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 204 }))
                {
                    AddWayNode(wp, 11);
                    Expect(wp, 204);
                    orts.AddFrom(wp);
                }
                wp.MoveFrom(orts);
                return;
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(orts);
            }
            
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list);
        }
        
    }

    /// <summary>
    /// Optional rule with identical skip and take sets: the skip path stays at the incoming
    /// position, and the taken path parses ParseNamePrefixLevel3, then ParseNameTerm, then token
    /// 11. Because each level nests the next one down to ParseNamePrefixLevel1, the output can hold
    /// paths that read 0, 1, 2, 3 or 4 NameTerm/11 pairs.
    /// </summary>
    protected void ParseNamePrefixLevel4(CyviNix.SyveVio.WayPointList wp) {
        
        if (wp.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList list = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list.CopyFrom(wp);
            
            // The skip guard uses the same set as the take guard below on a copy of the same
            // waypoints, so for a given lookahead the two guards agree.
            if (CheckLAToken(list, new int[] { 257, 255, 17, 99, 218, 14, 4, 256, 259, 16, 261, 15, 262, 13, 5 }))
            {
                AddWayNode(list, 0);
                
            }
            
            if (CheckLAToken(wp, new int[] { 257, 255, 17, 99, 218, 14, 4, 256, 259, 16, 261, 15, 262, 13, 5 }))
            {
                AddWayNode(wp, 1);
                // ParseNamePrefixLevel3 yields 0 to 3 pairs and this level adds one more, giving 1
                // to 4 pairs on the taken path.
                ParseNamePrefixLevel3(wp);
                
                ParseNameTerm(wp);
                Expect(wp, 11);
            }
            wp.AddFrom(list);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list);
        }
        
    }

    /// <summary>
    /// One level down: the skip path reads no pair, and the taken path reads
    /// ParseNamePrefixLevel2's 0 to 2 pairs plus one more, so this level yields 0 to 3 in all.
    /// </summary>
    protected void ParseNamePrefixLevel3(CyviNix.SyveVio.WayPointList wp) {
        
        if (wp.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList list = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list.CopyFrom(wp);
            
            if (CheckLAToken(list, new int[] { 257, 255, 17, 99, 218, 14, 4, 256, 259, 16, 261, 15, 262, 13, 5 }))
            {
                AddWayNode(list, 0);
                
            }
            
            if (CheckLAToken(wp, new int[] { 257, 255, 17, 99, 218, 14, 4, 256, 259, 16, 261, 15, 262, 13, 5 }))
            {
                AddWayNode(wp, 1);
                ParseNamePrefixLevel2(wp);
                
                ParseNameTerm(wp);
                Expect(wp, 11);
            }
            wp.AddFrom(list);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list);
        }
        
    }

    /// <summary>
    /// Same shape again: 0 pairs on the skip path, and ParseNamePrefixLevel1's 0 or 1 pair plus one
    /// on the taken path, so 0 to 2 in all.
    /// </summary>
    protected void ParseNamePrefixLevel2(CyviNix.SyveVio.WayPointList wp) {
        
        if (wp.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList list = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list.CopyFrom(wp);
            
            if (CheckLAToken(list, new int[] { 257, 255, 17, 99, 218, 14, 4, 256, 259, 16, 261, 15, 262, 13, 5 }))
            {
                AddWayNode(list, 0);
                
            }
            
            if (CheckLAToken(wp, new int[] { 257, 255, 17, 99, 218, 14, 4, 256, 259, 16, 261, 15, 262, 13, 5 }))
            {
                AddWayNode(wp, 1);
                ParseNamePrefixLevel1(wp);
                
                ParseNameTerm(wp);
                Expect(wp, 11);
            }
            wp.AddFrom(list);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list);
        }
        
    }

    /// <summary>
    /// Base of the nesting: the taken path reads a single ParseNameTerm followed by token 11 with
    /// no deeper call, so this level yields 0 or 1 pair.
    /// </summary>
    protected void ParseNamePrefixLevel1(CyviNix.SyveVio.WayPointList wp) {
        
        if (wp.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList list = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list.CopyFrom(wp);
            
            if (CheckLAToken(list, new int[] { 257, 255, 17, 99, 218, 14, 4, 256, 259, 16, 261, 15, 262, 13, 5 }))
            {
                AddWayNode(list, 0);
                
            }
            
            if (CheckLAToken(wp, new int[] { 257, 255, 17, 99, 218, 14, 4, 256, 259, 16, 261, 15, 262, 13, 5 }))
            {
                AddWayNode(wp, 1);
                ParseNameTerm(wp);
                
                Expect(wp, 11);
            }
            wp.AddFrom(list);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list);
        }
        
    }

    /// <summary>
    /// Two branches with disjoint guard sets: ParseOrderByList for the sixteen tokens of the first
    /// set, and ParseAliasedIdentifier for the fifteen-token name set.
    /// </summary>
    protected void ParseParenthesizedArgsPrefix(CyviNix.SyveVio.WayPointList wp) {
        
        if (wp.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList list = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list.MoveFrom(wp);
            CyviNix.SyveVio.WayPointList orts = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                wp.CopyFrom(list);
                
                
                if (CheckLAToken(wp, new int[] { 203, 35, 217, 65, 66, 156, 45, 98, 59, 223, 46, 169, 49, 141, 154, 215 }))
                {
                    AddWayNode(wp, 0);
                    ParseOrderByList(wp);
                    
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                
                if (CheckLAToken(wp, new int[] { 257, 255, 17, 99, 218, 14, 4, 256, 259, 16, 261, 15, 262, 13, 5 }))
                {
                    AddWayNode(wp, 1);
                    ParseAliasedIdentifier(wp);
                    
                    orts.AddFrom(wp);
                }
                wp.MoveFrom(orts);
                return;
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(orts);
            }
            
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list);
        }
        
    }

    /// <summary>
    /// Two branches: token 245 on its own, or ParseOptionalSetQuantifier followed by ParseSortKey.
    /// </summary>
    protected void ParseSelectItem(CyviNix.SyveVio.WayPointList wp) {
        
        if (wp.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList list = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list.MoveFrom(wp);
            CyviNix.SyveVio.WayPointList orts = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                wp.CopyFrom(list);
                
                if (CheckLAToken(wp, new int[] { 245 }))
                {
                    AddWayNode(wp, 0);
                    Expect(wp, 245);
                    orts.AddFrom(wp);
                }
                wp.CopyFrom(list);
                
                
                // This set is the skip set of ParseOptionalSetQuantifier plus the two tokens that
                // rule takes, 21 and 84, so the branch opens for any token either of its paths can
                // start from.
                if (CheckLAToken(wp, new int[] { 59, 244, 223, 69, 259, 40, 35, 3, 15, 204, 14, 243, 17, 256, 215, 84, 99, 7, 2, 46, 218, 98, 249, 217, 209, 13, 4, 153, 203, 65, 5, 49, 262, 9, 10, 8, 67, 21, 156, 169, 261, 6, 257, 41, 141, 255, 254, 253, 16, 248, 193, 154, 208, 66, 45 }))
                {
                    AddWayNode(wp, 1);
                    // ParseOptionalSetQuantifier can leave wp at two positions, and ParseSortKey
                    // then continues from all of them.
                    ParseOptionalSetQuantifier(wp);
                    
                    ParseSortKey(wp);
                    orts.AddFrom(wp);
                }
                wp.MoveFrom(orts);
                return;
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(orts);
            }
            
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list);
        }
        
    }

    /// <summary>
    /// Optional rule whose skip path is guarded by a broad token set and whose taken path is
    /// guarded by tokens 21 and 84. The taken path passes straight into ParseSignedWaySuffix, with
    /// no Expect here.
    /// </summary>
    protected void ParseOptionalSetQuantifier(CyviNix.SyveVio.WayPointList wp) {
        
        if (wp.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList list = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list.CopyFrom(wp);
            
            // The skip set is ParseSubqueryOrOperand's second-branch set plus token 244.
            if (CheckLAToken(list, new int[] { 59, 223, 69, 259, 40, 35, 3, 15, 204, 14, 243, 17, 256, 215, 99, 7, 2, 46, 218, 98, 249, 217, 209, 13, 4, 153, 203, 65, 5, 49, 262, 9, 10, 8, 67, 154, 156, 169, 261, 6, 257, 41, 141, 255, 254, 253, 16, 248, 193, 244, 208, 66, 45 }))
            {
                AddWayNode(list, 0);
                
            }
            
            if (CheckLAToken(wp, new int[] { 21, 84 }))
            {
                AddWayNode(wp, 1);
                ParseSignedWaySuffix(wp);
                
            }
            // wp leaves holding both the unchanged incoming waypoints and any waypoints that got
            // past the quantifier.
            wp.AddFrom(list);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list);
        }
        
    }

}
}
