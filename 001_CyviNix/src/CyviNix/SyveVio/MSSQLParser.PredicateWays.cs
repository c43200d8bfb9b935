/*
 * Predicate and logical-expression paths of the MS SQL grammar, worked out over sets of way points
 * instead of one token stream. Each method takes the current positions in ends, narrows or extends
 * them for its piece of grammar, and leaves in ends every position from which parsing can go on.
 * Alternatives restart each branch from a saved copy of the input and merge what every accepted
 * branch produces. Optionals merge a skip path with a taken path, and iterations loop until no
 * position can repeat. Scratch lists come from Helpers.WayPointListCache and go back to it in
 * finally blocks, even when a nested call throws.
 */
namespace CyviNix.SyveVio
{
    // base = CyviNix.SyveVio.BaseParser
    /// <summary>
    /// Deals with the MS SQL's grammar 
    /// </summary>
    internal partial class MSSQLParser : CyviNix.SyveVio.BaseParser 
    {
        /// <summary>
        /// Chooses between an identifier, tried when the lookahead is in the long id set, and the
        /// single token 1. AddWayNode stamps index 0 or 1 on the points so the branch that was
        /// taken is recorded on them.
        /// </summary>
        protected void Alt24(WayPointList ends) 
        {
        
            // An empty set means no path reached this piece. Returning early leaves ends empty and
            // skips the pool calls, and every method in this file begins with this check.
            if (ends.Count == 0)
            {
                return;
            }

            // after keeps the incoming points so that each branch can start from the same place.
            WayPointList after = Helpers.WayPointListCache.Get();
            try 
            {

                // From here on ends is only a working set. Every branch below refills it from
                // after before it tests its lookahead.
                after.MoveFrom(ends);

                // combined gathers the end points of every branch that matches. It replaces ends
                // only after all the branches have run.
                WayPointList combined = Helpers.WayPointListCache.Get();
                try 
                {

                    // Refilling ends before each branch keeps tokens consumed by one branch from
                    // leaking into the next.
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {235,326,274,244,278,15,344,22,323,339,212,243,191,205,207,222,234,6,275,260,271,140,
                                                        19,280,17,346,270,331,262,334,328,333,287,232,14,211,5,229,206,18,345,16,325,343,
                                                        223,24,337,221,231,332,20,268,327,213,238,281,224,330,329,25,341,225,266,273,26,
                                                        214,21,230,210,276,259,240,340,342,279,208,23,324,335,277,336,4,338,35,209,265}) )
                    {
                        AddWayNode(ends, 0);
                        identifierWayCalc(ends);
                        // AddFrom adds to what combined already holds, so the results of earlier
                        // branches are kept.
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {1}) )
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 1);
                        combined.AddFrom(ends);
                    }
                    
                    // ends now holds the union of the successful branches. If none matched it is
                    // empty, and the next piece called on it returns at once.
                    ends.MoveFrom(combined);
                }
                finally 
                {
                    // The inner finally returns combined before the outer one returns after, so
                    // pooled lists go back in the reverse order of Get.
                    Helpers.WayPointListCache.Put(combined);
                }

            }
            finally 
            {
                Helpers.WayPointListCache.Put(after);
            }

        }
        
        /// <summary>
        /// Optional piece made of token 202 followed by Alt25. The skip path lives in after and is
        /// stamped with node 0 only when its lookahead is 204. The taken path is stamped with 1,
        /// and the two are merged at the end.
        /// </summary>
        protected void Opt34(WayPointList ends) 
        {
        
            if (ends.Count == 0)
            {
                return;
            }

            WayPointList after = Helpers.WayPointListCache.Get();
            try 
            {

                // CopyFrom is used here rather than MoveFrom because ends must still hold the same
                // points for the taken path below.
                after.CopyFrom(ends);
                // The lookahead test runs on after, so only the skip path is gated by 204 and the
                // taken path is tested separately on ends.
                if ( CheckLAToken(after, new int[] {204}) )
                {
                    AddWayNode(after, 0);
                }
                
                if ( CheckLAToken(ends, new int[] {202}) )
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 202);
                    // Alt25 supplies the identifier-or-token-1 tail that must follow 202.
                    Alt25(ends);
                }
                
                // Adding after merges the skip path into whatever the taken path left in ends. A
                // point can therefore leave both with and without the optional piece.
                ends.AddFrom(after);
            }
            finally 
            {
                Helpers.WayPointListCache.Put(after);
            }

        }
        
        /// <summary>
        /// Offers the same two choices as Alt24, an identifier on the same id set or token 1. Opt34
        /// uses it as what must come after token 202.
        /// </summary>
        protected void Alt25(WayPointList ends) 
        {
        
            if (ends.Count == 0)
            {
                return;
            }

            // The branch layout matches Alt24, so a change to one choice set may need the same
            // change here.
            WayPointList after = Helpers.WayPointListCache.Get();
            try 
            {

                after.MoveFrom(ends);

                WayPointList combined = Helpers.WayPointListCache.Get();
                try 
                {

                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {235,326,274,244,278,15,344,22,323,339,212,243,191,205,207,222,234,6,275,260,271,140,
                                                        19,280,17,346,270,331,262,334,328,333,287,232,14,211,5,229,206,18,345,16,325,343,
                                                        223,24,337,221,231,332,20,268,327,213,238,281,224,330,329,25,341,225,266,273,26,
                                                        214,21,230,210,276,259,240,340,342,279,208,23,324,335,277,336,4,338,35,209,265}) )
                    {
                        AddWayNode(ends, 0);
                        identifierWayCalc(ends);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {1}) )
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 1);
                        combined.AddFrom(ends);
                    }
                    
                    ends.MoveFrom(combined);
                }
                finally 
                {
                    Helpers.WayPointListCache.Put(combined);
                }

            }
            finally 
            {
                Helpers.WayPointListCache.Put(after);
            }

        }
        
        /// <summary>
        /// Fourteen-way choice of a single operand, numbered 0 to 13 by AddWayNode. Most branches
        /// expect one token each: 1, 2, 153, 7, 3, 13, 134, 137, 106, 124, 93 or 172. A string
        /// literal is taken on lookahead 8 or 9, and a system variable on the id list of branch 7.
        /// </summary>
        protected void Alt26(WayPointList ends) 
        {
        
            if (ends.Count == 0)
            {
                return;
            }

            WayPointList after = Helpers.WayPointListCache.Get();
            try 
            {

                // Every one of the fourteen branches below restarts from after, so adding a branch
                // needs the same CopyFrom, check, AddWayNode and AddFrom steps.
                after.MoveFrom(ends);

                WayPointList combined = Helpers.WayPointListCache.Get();
                try 
                {

                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {1}) )
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 1);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {2}) )
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 2);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {153}) )
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 153);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    // This is the only branch here opened by two ids. stringLiteralWayCalc does
                    // the consuming, so no Expect is needed.
                    if ( CheckLAToken(ends, new int[] {8,9}) )
                    {
                        AddWayNode(ends, 3);
                        stringLiteralWayCalc(ends);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {7}) )
                    {
                        AddWayNode(ends, 4);
                        Expect(ends, 7);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {3}) )
                    {
                        AddWayNode(ends, 5);
                        Expect(ends, 3);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {13}) )
                    {
                        AddWayNode(ends, 6);
                        Expect(ends, 13);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    // Branch 7 hands the token to systemVariableWayCalc, which consumes it, rather
                    // than expecting a single id.
                    if ( CheckLAToken(ends, new int[] {312,296,321,313,291,302,304,299,297,318,298,309,322,306,294,317,315,320,295,292,319,
                                                        293,303,300,311,305,310,290,316,314,301,308,307}) )
                    {
                        AddWayNode(ends, 7);
                        systemVariableWayCalc(ends);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {134}) )
                    {
                        AddWayNode(ends, 8);
                        Expect(ends, 134);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {137}) )
                    {
                        AddWayNode(ends, 9);
                        Expect(ends, 137);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {106}) )
                    {
                        AddWayNode(ends, 10);
                        Expect(ends, 106);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {124}) )
                    {
                        AddWayNode(ends, 11);
                        Expect(ends, 124);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {93}) )
                    {
                        AddWayNode(ends, 12);
                        Expect(ends, 93);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    // Last branch, index 13. A new branch would need index 14 so that the stamped
                    // indices stay distinct.
                    if ( CheckLAToken(ends, new int[] {172}) )
                    {
                        AddWayNode(ends, 13);
                        Expect(ends, 172);
                        combined.AddFrom(ends);
                    }
                    
                    // After this line ends holds the union of every operand form that matched from
                    // the starting points.
                    ends.MoveFrom(combined);
                }
                finally 
                {
                    Helpers.WayPointListCache.Put(combined);
                }

            }
            finally 
            {
                Helpers.WayPointListCache.Put(after);
            }

        }
        
        /// <summary>
        /// Nine single-token alternatives. The AddWayNode index follows the order of the branches,
        /// not the token id: token 14 is branch 0 and token 15, tested last, is branch 8. Keep an
        /// index tied to its branch when reordering, since the index is what gets stamped on the
        /// way points.
        /// </summary>
        protected void Alt27(WayPointList ends) 
        {
        
            if (ends.Count == 0)
            {
                return;
            }

            WayPointList after = Helpers.WayPointListCache.Get();
            try 
            {

                // Every branch only expects its one token, so the union in combined holds the
                // points just past whichever of the nine ids was found.
                after.MoveFrom(ends);

                WayPointList combined = Helpers.WayPointListCache.Get();
                try 
                {

                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {14}) )
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 14);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {16}) )
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 16);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {19}) )
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 19);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {20}) )
                    {
                        AddWayNode(ends, 3);
                        Expect(ends, 20);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {21}) )
                    {
                        AddWayNode(ends, 4);
                        Expect(ends, 21);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {22}) )
                    {
                        AddWayNode(ends, 5);
                        Expect(ends, 22);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {23}) )
                    {
                        AddWayNode(ends, 6);
                        Expect(ends, 23);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {24}) )
                    {
                        AddWayNode(ends, 7);
                        Expect(ends, 24);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    // Token 15 comes last even though its id is lower than most of the ids above.
                    // Its index is 8 because of this position.
                    if ( CheckLAToken(ends, new int[] {15}) )
                    {
                        AddWayNode(ends, 8);
                        Expect(ends, 15);
                        combined.AddFrom(ends);
                    }
                    
                    ends.MoveFrom(combined);
                }
                finally 
                {
                    Helpers.WayPointListCache.Put(combined);
                }

            }
            finally 
            {
                Helpers.WayPointListCache.Put(after);
            }

        }
        
        /// <summary>
        /// Zero or more repetitions of token 202 followed by an expression. after starts as a copy
        /// of the incoming points stamped with node 0, which is the exit path. Each pass that finds
        /// 202 stamps node 1, parses an expression and folds the new end points into after via
        /// ListAddWithWayNode with node 0. Example: with two repetitions, after ends up holding the
        /// points before the first 202, after the first expression and after the second.
        /// </summary>
        protected void Iter16(WayPointList ends) 
        {
        
            if (ends.Count == 0)
            {
                return;
            }

            WayPointList after = Helpers.WayPointListCache.Get();
            try 
            {

                // A copy is needed because ends keeps the same points as the starting positions of
                // the first pass.
                after.CopyFrom(ends);
            
                // Stamping the exit path before the loop lets the piece match zero repetitions.
                AddWayNode(after, 0);
                do 
                {
                    
                    // When 202 does not match, this pass adds nothing to after. The loop condition
                    // then depends on ends having lost its points.
                    if ( CheckLAToken(ends, new int[] {202}) )
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 202);
                        expressionWayCalc(ends);
                        // Each completed repetition becomes another exit point, while ends keeps
                        // the same points so the next pass can try another 202.
                        ListAddWithWayNode(after, ends, 0);
                    }
                    
                } while (ends.Count != 0);
                // The result is read from after, not from ends, because ends is empty once the
                // loop has ended.
                ends.MoveFrom(after);

            }
            finally 
            {
                Helpers.WayPointListCache.Put(after);
            }

        }
        
        /// <summary>
        /// Zero or more repetitions of token 36 followed by expressionNotWayCalc. It has the same
        /// structure as Iter16: node 0 marks each exit point and node 1 marks a repetition.
        /// </summary>
        protected void Iter17(WayPointList ends) 
        {
        
            if (ends.Count == 0)
            {
                return;
            }

            WayPointList after = Helpers.WayPointListCache.Get();
            try 
            {

                // The exit path starts as a copy of the incoming points, so a sequence with no
                // token 36 still passes through unchanged.
                after.CopyFrom(ends);
            
                AddWayNode(after, 0);
                do 
                {
                    
                    // The do loop ends only when ends is empty, so it relies on the calls inside
                    // dropping the points that cannot repeat.
                    if ( CheckLAToken(ends, new int[] {36}) )
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 36);
                        expressionNotWayCalc(ends);
                        ListAddWithWayNode(after, ends, 0);
                    }
                    
                } while (ends.Count != 0);
                // Every point where a repetition could stop has been gathered in after by
                // ListAddWithWayNode, and those points become the result.
                ends.MoveFrom(after);

            }
            finally 
            {
                Helpers.WayPointListCache.Put(after);
            }

        }
        
        /// <summary>
        /// Two-way choice for one term of a logical expression. Branch 0 is token 150 followed by
        /// expressionNot. Branch 1 is expressionLogicalTerm, tried when the lookahead is in the
        /// large set.
        /// </summary>
        protected void Alt28(WayPointList ends) 
        {
        
            if (ends.Count == 0)
            {
                return;
            }

            WayPointList after = Helpers.WayPointListCache.Get();
            try 
            {

                // The two branches can overlap, so each one starts from the same saved points in
                // after.
                after.MoveFrom(ends);

                WayPointList combined = Helpers.WayPointListCache.Get();
                try 
                {

                    ends.CopyFrom(after);
                    // Branch 0 is only considered when CheckLA2NotToken accepts 132, 57 and 99.
                    // These are the ids that Alt31 branches 3 to 5 expect right after the optional
                    // 150 taken by Opt36, Opt38 and Opt39.
                    if ( CheckLA2NotToken(ends, new int[] {132,57,99}) ) 
                    {
                        if ( CheckLAToken(ends, new int[] {150}) )
                        {
                            AddWayNode(ends, 0);
                            Expect(ends, 150);
                            expressionNotWayCalc(ends);
                            combined.AddFrom(ends);
                        }
                    }
                    
                    ends.CopyFrom(after);
                    // This set also contains 150, so a point whose lookahead is 150 may follow
                    // both branches, and combined keeps the result of each.
                    if ( CheckLAToken(ends, new int[] {296,280,235,326,257,274,277,244,24,320,37,334,278,313,318,230,228,248,243,292,
                                                        140,309,132,205,321,210,299,275,212,231,255,191,211,207,153,57,117,311,170,300,
                                                        14,137,134,6,83,301,260,271,298,319,349,315,17,346,209,310,203,331,12,156,124,
                                                        262,7,328,245,347,254,333,107,338,294,3,351,129,5,224,229,290,206,18,352,308,
                                                        316,335,16,325,22,343,221,223,93,337,13,213,332,20,25,327,289,11,265,259,287,
                                                        238,322,116,281,302,344,10,330,234,329,345,341,225,75,266,273,291,26,2,305,1,
                                                        214,317,323,306,21,19,297,253,279,354,30,288,172,58,276,106,15,35,240,314,342,
                                                        99,348,91,222,208,232,150,293,295,350,324,340,256,304,336,9,268,270,23,4,353,
                                                        8,303,307,339,312,249}) )
                    {
                        AddWayNode(ends, 1);
                        expressionLogicalTermWayCalc(ends);
                        combined.AddFrom(ends);
                    }
                    
                    // The union of both branches becomes the new set of positions.
                    ends.MoveFrom(combined);
                }
                finally 
                {
                    Helpers.WayPointListCache.Put(combined);
                }

            }
            finally 
            {
                Helpers.WayPointListCache.Put(after);
            }

        }
        
        /// <summary>
        /// Four forms. Branch 0 is 203, a logical expression and 204. Branch 1 is Alt30 then Alt31.
        /// Branch 2 is 37 with a sub-select between 203 and 204. Branch 3 is Alt36, then 203,
        /// Alt37, 202, a string literal and 204.
        /// </summary>
        protected void Alt29(WayPointList ends) 
        {
        
            if (ends.Count == 0)
            {
                return;
            }

            WayPointList after = Helpers.WayPointListCache.Get();
            try 
            {

                after.MoveFrom(ends);

                WayPointList combined = Helpers.WayPointListCache.Get();
                try 
                {

                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {203}) )
                    {
                        AddWayNode(ends, 0);
                        // Branch 0 wraps a whole logical expression in the 203 and 204 pair. The
                        // inner call is expressionLogicalWayCalc, not a single term.
                        Expect(ends, 203);
                        expressionLogicalWayCalc(ends);
                        Expect(ends, 204);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    // This set matches the one in Alt28 minus 37, 107 and 58, the ids that open
                    // branches 2 and 3. It still contains 203, so a point with lookahead 203 is
                    // also tried by branch 0, and both outcomes are kept.
                    if ( CheckLAToken(ends, new int[] {296,280,235,326,257,274,277,244,24,320,334,278,313,318,230,228,248,243,292,140,
                                                        309,132,205,321,210,299,275,212,231,255,191,211,207,153,57,117,311,170,300,14,
                                                        137,134,6,83,301,260,271,298,319,349,315,17,346,209,310,203,331,12,156,124,262,
                                                        7,328,245,347,254,333,338,294,3,351,129,5,224,229,290,206,18,352,308,316,335,
                                                        16,325,22,343,221,223,93,337,13,213,332,20,25,327,289,11,265,259,287,238,322,
                                                        116,281,302,344,10,330,234,329,345,341,225,75,266,273,291,26,2,305,1,214,317,
                                                        323,306,21,19,297,253,279,354,30,288,172,276,106,15,35,240,314,342,99,348,   
                                                        91,222,208,232,150,293,295,350,324,340,256,304,336,9,268,270,23,4,353,8,303,
                                                        307,339,312,249}) )
                    {
                        AddWayNode(ends, 1);
                        // Alt30 may consume nothing, in which case Alt31 starts at the same token.
                        // That is how a predicate can begin directly with its operator part.
                        Alt30(ends);
                        Alt31(ends);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {37}) )
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 37);
                        // After 37 the sub-select must sit between 203 and 204, so each Expect
                        // drops points whose next token differs.
                        Expect(ends, 203);
                        subSelectStatementWayCalc(ends);
                        Expect(ends, 204);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    // Branch 3 is chosen on 107 or 58, and Alt36 then consumes whichever of the
                    // two is present.
                    if ( CheckLAToken(ends, new int[] {107,58}) )
                    {
                        AddWayNode(ends, 3);
                        Alt36(ends);
                        Expect(ends, 203);
                        Alt37(ends);
                        // Token 202 separates the column-or-245 part from the string literal
                        // inside the brackets.
                        Expect(ends, 202);
                        stringLiteralWayCalc(ends);
                        Expect(ends, 204);
                        combined.AddFrom(ends);
                    }
                    
                    ends.MoveFrom(combined);
                }
                finally 
                {
                    Helpers.WayPointListCache.Put(combined);
                }

            }
            finally 
            {
                Helpers.WayPointListCache.Put(after);
            }

        }
        
        /// <summary>
        /// Left operand of a predicate. Branch 0 consumes no token and only stamps node 0, so Alt31
        /// starts at the current token. Branch 1 parses an expression.
        /// </summary>
        protected void Alt30(WayPointList ends) 
        {
        
            if (ends.Count == 0)
            {
                return;
            }

            WayPointList after = Helpers.WayPointListCache.Get();
            try 
            {

                after.MoveFrom(ends);

                WayPointList combined = Helpers.WayPointListCache.Get();
                try 
                {

                    ends.CopyFrom(after);
                    // With fStrictLogicalExpressions false, this branch is taken when the
                    // lookahead is one of the ids that open an Alt31 branch: 228, the comparison
                    // ids, 117, and 132, 57, 99 or 150. With it true, a predicate must start with
                    // an expression.
                    if ( !fStrictLogicalExpressions && CheckLAToken(ends, new int[] {132,351,347,228,57,349,117,352,99,353,350,150,348,354,
                        245}) )
                    {
                        AddWayNode(ends, 0);
                        // No Expect is made, so the points pass to combined at the same position,
                        // marked only by node 0.
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    // Branch 1 uses the same expression start set as Alt33 and Alt35. Where an id
                    // is in both sets, both branches contribute points.
                    if ( CheckLAToken(ends, new int[] {296,235,326,257,274,277,244,325,24,320,334,278,313,318,15,129,248,243,292,140,309,
                                                        205,321,323,299,275,212,231,255,191,207,153,311,170,300,137,134,6,9,172,301,260,
                                                        271,298,319,280,315,17,346,270,310,249,331,12,156,124,262,7,328,305,254,333,287,
                                                        294,3,14,211,5,229,290,206,18,345,1,316,335,16,209,22,343,221,223,93,337,13,213,
                                                        332,20,25,327,289,11,265,308,238,322,116,281,302,224,10,330,344,329,341,225,75,
                                                        266,273,291,26,2,259,214,317,306,21,19,297,253,230,30,288,210,83,276,106,35,240,
                                                        314,342,279,91,222,208,293,203,324,340,256,304,234,232,268,336,23,4,338,8,303,307,
                                                        339,312,295}) )
                    {
                        AddWayNode(ends, 1);
                        expressionWayCalc(ends);
                        combined.AddFrom(ends);
                    }
                    
                    ends.MoveFrom(combined);
                }
                finally 
                {
                    Helpers.WayPointListCache.Put(combined);
                }

            }
            finally 
            {
                Helpers.WayPointListCache.Put(after);
            }

        }
        
        /// <summary>
        /// Operator part of a predicate, numbered 0 to 5. Branch 0 is 228 with a boolean constant.
        /// Branch 1 is a comparison operator and right side. Branch 2 is 117 with optional 150 and
        /// Alt34. Branch 3 is optional 150, 132, an expression and optional Opt37. Branch 4 is
        /// optional 150, 57, an expression, 36 and an expression. Branch 5 is optional 150, 99 and
        /// an Alt35 list between 203 and 204.
        /// </summary>
        protected void Alt31(WayPointList ends) 
        {
        
            if (ends.Count == 0)
            {
                return;
            }

            WayPointList after = Helpers.WayPointListCache.Get();
            try 
            {

                after.MoveFrom(ends);

                WayPointList combined = Helpers.WayPointListCache.Get();
                try 
                {

                    ends.CopyFrom(after);
                    // Branch 0 is only tried when logical expressions are not strict and
                    // AllowBooleanConstants is set. Because 228 also opens branch 1, a point can
                    // follow both, and combined keeps both.
                    if ( !fStrictLogicalExpressions && AllowBooleanConstants ) 
                    {
                        if ( CheckLAToken(ends, new int[] {228}) )
                        {
                            AddWayNode(ends, 0);
                            Expect(ends, 228);
                            Alt32(ends);
                            combined.AddFrom(ends);
                        }
                    }
                    
                    ends.CopyFrom(after);
                    // comparisonOperatorWayCalc consumes the operator. Alt33 then parses the right
                    // side, which is either an expression or a set comparison.
                    if ( CheckLAToken(ends, new int[] {351,347,228,349,352,353,350,348,354,245}) )
                    {
                        AddWayNode(ends, 1);
                        comparisonOperatorWayCalc(ends);
                        Alt33(ends);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {117}) )
                    {
                        AddWayNode(ends, 2);
                        Expect(ends, 117);
                        // Opt35 may consume 150 before Alt34 reads its single token.
                        Opt35(ends);
                        Alt34(ends);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    // The lookahead 150 also enters here, since Opt36 may consume it before 132 is
                    // required. The same 150 is also in the sets of branches 4 and 5, so a point
                    // with lookahead 150 is tried on all three.
                    if ( CheckLAToken(ends, new int[] {132,150}) )
                    {
                        AddWayNode(ends, 3);
                        Opt36(ends);
                        Expect(ends, 132);
                        expressionWayCalc(ends);
                        // Opt37 lets the expression be followed by 197 and a second expression, or
                        // by nothing.
                        Opt37(ends);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {57,150}) )
                    {
                        AddWayNode(ends, 4);
                        // Opt38 handles the optional 150, and when it is skipped its lookahead
                        // must be 57.
                        Opt38(ends);
                        Expect(ends, 57);
                        expressionWayCalc(ends);
                        // Token 36 must separate the two bounding expressions of this form.
                        Expect(ends, 36);
                        expressionWayCalc(ends);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {99,150}) )
                    {
                        AddWayNode(ends, 5);
                        // When Opt39 skips 150, its skip path is only kept if the lookahead is 99,
                        // which this branch then expects.
                        Opt39(ends);
                        Expect(ends, 99);
                        Expect(ends, 203);
                        // Alt35 chooses between a sub-select and an expression list inside the 203
                        // and 204 pair.
                        Alt35(ends);
                        Expect(ends, 204);
                        combined.AddFrom(ends);
                    }
                    
                    ends.MoveFrom(combined);
                }
                finally 
                {
                    Helpers.WayPointListCache.Put(combined);
                }

            }
            finally 
            {
                Helpers.WayPointListCache.Put(after);
            }

        }
        
        /// <summary>
        /// Used by Alt31 branch 0 after token 228: exactly one of 243 or 244 must follow, stamped 0
        /// or 1.
        /// </summary>
        protected void Alt32(WayPointList ends) 
        {
        
            if (ends.Count == 0)
            {
                return;
            }

            WayPointList after = Helpers.WayPointListCache.Get();
            try 
            {

                // Both one-token branches start from the saved points, and a point keeps going
                // only through the branch whose token matches.
                after.MoveFrom(ends);

                WayPointList combined = Helpers.WayPointListCache.Get();
                try 
                {

                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {243}) )
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 243);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {244}) )
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 244);
                        combined.AddFrom(ends);
                    }
                    
                    // If neither 243 nor 244 follows, ends comes back empty and branch 0 of Alt31
                    // adds nothing.
                    ends.MoveFrom(combined);
                }
                finally 
                {
                    Helpers.WayPointListCache.Put(combined);
                }

            }
            finally 
            {
                Helpers.WayPointListCache.Put(after);
            }

        }
        
        /// <summary>
        /// Right side after a comparison operator: an expression, or expressionCompWithSet when the
        /// lookahead is 39, 118 or 30.
        /// </summary>
        protected void Alt33(WayPointList ends) 
        {
        
            if (ends.Count == 0)
            {
                return;
            }

            WayPointList after = Helpers.WayPointListCache.Get();
            try 
            {

                after.MoveFrom(ends);

                WayPointList combined = Helpers.WayPointListCache.Get();
                try 
                {

                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {296,235,326,257,274,277,244,325,24,320,334,278,313,318,15,129,248,243,292,140,309,
                                                        205,321,323,299,275,212,231,255,191,207,153,311,170,300,137,134,6,9,172,301,260,
                                                        271,298,319,280,315,17,346,270,310,249,331,12,156,124,262,7,328,305,254,333,287,
                                                        294,3,14,211,5,229,290,206,18,345,1,316,335,16,209,22,343,221,223,93,337,13,213,
                                                        332,20,25,327,289,11,265,308,238,322,116,281,302,224,10,330,344,329,341,225,75,
                                                        266,273,291,26,2,259,214,317,306,21,19,297,253,230,30,288,210,83,276,106,35,240,
                                                        314,342,279,91,222,208,293,203,324,340,256,304,234,232,268,336,23,4,338,8,303,307,
                                                        339,312,295}) )
                    {
                        AddWayNode(ends, 0);
                        expressionWayCalc(ends);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    // Token 30 is also in the expression set above, so a point with lookahead 30
                    // is tried both ways.
                    if ( CheckLAToken(ends, new int[] {39,118,30}) )
                    {
                        AddWayNode(ends, 1);
                        expressionCompWithSetWayCalc(ends);
                        combined.AddFrom(ends);
                    }
                    
                    // combined may hold points from both branches when their sets overlapped, and
                    // all of them are passed on.
                    ends.MoveFrom(combined);
                }
                finally 
                {
                    Helpers.WayPointListCache.Put(combined);
                }

            }
            finally 
            {
                Helpers.WayPointListCache.Put(after);
            }

        }
        
        /// <summary>
        /// Optional token 150 after 117. The skip path is stamped only when its lookahead is 243,
        /// 153, 244 or 216, the ids that open Alt34's branches.
        /// </summary>
        protected void Opt35(WayPointList ends) 
        {
        
            if (ends.Count == 0)
            {
                return;
            }

            WayPointList after = Helpers.WayPointListCache.Get();
            try 
            {

                // The skip path is a copy, so ends still holds the same points when 150 is tested
                // below.
                after.CopyFrom(ends);
                if ( CheckLAToken(after, new int[] {243,153,244,216}) )
                {
                    AddWayNode(after, 0);
                }
                
                if ( CheckLAToken(ends, new int[] {150}) )
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 150);
                }
                
                // The result merges the points that skipped 150 with those that consumed it. Both
                // must then pass Alt34.
                ends.AddFrom(after);
            }
            finally 
            {
                Helpers.WayPointListCache.Put(after);
            }

        }
        
        /// <summary>
        /// Token 153 is accepted with any server version. Tokens 244, 243 and 216 are only accepted
        /// when ServerVersion is at least 9. Example: with ServerVersion 8 and lookahead 244 no
        /// branch adds to combined, so ends comes back empty and that path of Alt31 branch 2 ends.
        /// </summary>
        protected void Alt34(WayPointList ends) 
        {
        
            if (ends.Count == 0)
            {
                return;
            }

            WayPointList after = Helpers.WayPointListCache.Get();
            try 
            {

                after.MoveFrom(ends);

                WayPointList combined = Helpers.WayPointListCache.Get();
                try 
                {

                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {153}) )
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 153);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    // The version test comes before the lookahead check, so with a lower version
                    // this branch is never tried, even when the token is present.
                    if ( (this.ServerVersion >= 9) ) 
                    {
                        if ( CheckLAToken(ends, new int[] {244}) )
                        {
                            AddWayNode(ends, 1);
                            Expect(ends, 244);
                            combined.AddFrom(ends);
                        }
                    }
                    
                    ends.CopyFrom(after);
                    // Each version-gated branch repeats the test on its own, so changing the
                    // threshold means changing all three.
                    if ( (this.ServerVersion >= 9) ) 
                    {
                        if ( CheckLAToken(ends, new int[] {243}) )
                        {
                            AddWayNode(ends, 2);
                            Expect(ends, 243);
                            combined.AddFrom(ends);
                        }
                    }
                    
                    ends.CopyFrom(after);
                    if ( (this.ServerVersion >= 9) ) 
                    {
                        if ( CheckLAToken(ends, new int[] {216}) )
                        {
                            AddWayNode(ends, 3);
                            Expect(ends, 216);
                            combined.AddFrom(ends);
                        }
                    }
                    
                    // Only the branches allowed by the server version can have contributed to
                    // combined.
                    ends.MoveFrom(combined);
                }
                finally 
                {
                    Helpers.WayPointListCache.Put(combined);
                }

            }
            finally 
            {
                Helpers.WayPointListCache.Put(after);
            }

        }
        
        /// <summary>
        /// Optional token 150 in front of 132. The skip path is stamped 0 only when its lookahead
        /// is 132, which Alt31 branch 3 expects next.
        /// </summary>
        protected void Opt36(WayPointList ends) 
        {
        
            if (ends.Count == 0)
            {
                return;
            }

            WayPointList after = Helpers.WayPointListCache.Get();
            try 
            {

                after.CopyFrom(ends);
                if ( CheckLAToken(after, new int[] {132}) )
                {
                    AddWayNode(after, 0);
                }
                
                if ( CheckLAToken(ends, new int[] {150}) )
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 150);
                }
                
                // Points that consumed 150 and points that skipped it both go on to the Expect of
                // 132 in Alt31.
                ends.AddFrom(after);
            }
            finally 
            {
                Helpers.WayPointListCache.Put(after);
            }

        }
        
        /// <summary>
        /// Optional tail made of token 197 and an expression. Unlike the other Opt methods here,
        /// the skip path is stamped with node 0 without any lookahead check, so every incoming
        /// point can also leave without 197.
        /// </summary>
        protected void Opt37(WayPointList ends) 
        {
        
            if (ends.Count == 0)
            {
                return;
            }

            WayPointList after = Helpers.WayPointListCache.Get();
            try 
            {

                after.CopyFrom(ends);
            
                // The skip path has no lookahead gate, so after keeps all the incoming points.
                AddWayNode(after, 0);
                
                if ( CheckLAToken(ends, new int[] {197}) )
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 197);
                    // The expression after 197 is parsed on the taken path only. Its end points
                    // are then merged with the skip path.
                    expressionWayCalc(ends);
                }
                
                ends.AddFrom(after);
            }
            finally 
            {
                Helpers.WayPointListCache.Put(after);
            }

        }
        
        /// <summary>
        /// Optional token 150 in front of 57. The skip path is kept only when its lookahead is 57,
        /// the token Alt31 branch 4 expects next.
        /// </summary>
        protected void Opt38(WayPointList ends) 
        {
        
            if (ends.Count == 0)
            {
                return;
            }

            WayPointList after = Helpers.WayPointListCache.Get();
            try 
            {

                after.CopyFrom(ends);
                if ( CheckLAToken(after, new int[] {57}) )
                {
                    AddWayNode(after, 0);
                }
                
                if ( CheckLAToken(ends, new int[] {150}) )
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 150);
                }
                
                // Merging makes both the 150-prefixed form and the plain form reach the Expect of
                // 57.
                ends.AddFrom(after);
            }
            finally 
            {
                Helpers.WayPointListCache.Put(after);
            }

        }
        
        /// <summary>
        /// Optional token 150 in front of 99. The skip path is kept only when its lookahead is 99,
        /// which Alt31 branch 5 expects next.
        /// </summary>
        protected void Opt39(WayPointList ends) 
        {
        
            if (ends.Count == 0)
            {
                return;
            }

            WayPointList after = Helpers.WayPointListCache.Get();
            try 
            {

                after.CopyFrom(ends);
                if ( CheckLAToken(after, new int[] {99}) )
                {
                    AddWayNode(after, 0);
                }
                
                if ( CheckLAToken(ends, new int[] {150}) )
                {
                    AddWayNode(ends, 1);
                    Expect(ends, 150);
                }
                
                // Skip and taken paths are merged before Alt31 expects 99 and the opening 203.
                ends.AddFrom(after);
            }
            finally 
            {
                Helpers.WayPointListCache.Put(after);
            }

        }
        
        /// <summary>
        /// Content between 203 and 204 after token 99: a sub-select when the lookahead is 103 or
        /// 203, or an expression list. 203 is in both sets, so a point with lookahead 203 is tried
        /// both ways and combined keeps what each accepts.
        /// </summary>
        protected void Alt35(WayPointList ends) 
        {
        
            if (ends.Count == 0)
            {
                return;
            }

            WayPointList after = Helpers.WayPointListCache.Get();
            try 
            {

                after.MoveFrom(ends);

                WayPointList combined = Helpers.WayPointListCache.Get();
                try 
                {

                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {103,203}) )
                    {
                        AddWayNode(ends, 0);
                        // subSelectStatementWayCalc consumes the opening token itself, since no
                        // Expect comes before it.
                        subSelectStatementWayCalc(ends);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {296,235,326,257,274,277,244,325,24,320,334,278,313,318,15,129,248,243,292,140,309,
                                                        205,321,323,299,275,212,231,255,191,207,153,311,170,300,137,134,6,9,172,301,260,
                                                        271,298,319,280,315,17,346,270,310,249,331,12,156,124,262,7,328,305,254,333,287,
                                                        294,3,14,211,5,229,290,206,18,345,1,316,335,16,209,22,343,221,223,93,337,13,213,
                                                        332,20,25,327,289,11,265,308,238,322,116,281,302,224,10,330,344,329,341,225,75,
                                                        266,273,291,26,2,259,214,317,306,21,19,297,253,230,30,288,210,83,276,106,35,240,
                                                        314,342,279,91,222,208,293,203,324,340,256,304,234,232,268,336,23,4,338,8,303,307,
                                                        339,312,295}) )
                    {
                        AddWayNode(ends, 1);
                        // expressionListWayCalc handles the list, including its separators. This
                        // method only adds the branch stamp.
                        expressionListWayCalc(ends);
                        combined.AddFrom(ends);
                    }
                    
                    ends.MoveFrom(combined);
                }
                finally 
                {
                    Helpers.WayPointListCache.Put(combined);
                }

            }
            finally 
            {
                Helpers.WayPointListCache.Put(after);
            }

        }
        
        /// <summary>
        /// Picks token 107 or 58, whichever opened branch 3 of Alt29, and stamps 0 or 1
        /// respectively.
        /// </summary>
        protected void Alt36(WayPointList ends) 
        {
        
            if (ends.Count == 0)
            {
                return;
            }

            WayPointList after = Helpers.WayPointListCache.Get();
            try 
            {

                after.MoveFrom(ends);

                WayPointList combined = Helpers.WayPointListCache.Get();
                try 
                {

                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {107}) )
                    {
                        AddWayNode(ends, 0);
                        Expect(ends, 107);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {58}) )
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 58);
                        combined.AddFrom(ends);
                    }
                    
                    // Only the branch whose token matched leaves points, because each Expect
                    // consumes a fixed id.
                    ends.MoveFrom(combined);
                }
                finally 
                {
                    Helpers.WayPointListCache.Put(combined);
                }

            }
            finally 
            {
                Helpers.WayPointListCache.Put(after);
            }

        }
        
        /// <summary>
        /// Column reference or token 245 inside the brackets of Alt29 branch 3. The column set
        /// differs from the identifier set of Alt24 by also including 289, 93 and 91.
        /// </summary>
        protected void Alt37(WayPointList ends) 
        {
        
            if (ends.Count == 0)
            {
                return;
            }

            WayPointList after = Helpers.WayPointListCache.Get();
            try 
            {

                after.MoveFrom(ends);

                WayPointList combined = Helpers.WayPointListCache.Get();
                try 
                {

                    ends.CopyFrom(after);
                    if ( CheckLAToken(ends, new int[] {235,326,274,244,278,15,344,22,323,339,212,243,191,205,207,222,234,6,275,260,271,140,
                                                        19,280,17,346,270,331,262,334,328,333,287,232,14,211,5,229,206,18,345,16,325,343,
                                                        223,24,337,221,231,332,20,268,327,289,213,238,281,224,330,329,25,341,225,266,273,
                                                        26,214,21,230,210,276,259,240,340,342,93,279,91,208,23,324,335,277,336,4,338,35,209,
                                                        265}) )
                    {
                        AddWayNode(ends, 0);
                        // dbColumnWayCalc does the consuming for branch 0, so no Expect precedes
                        // it.
                        dbColumnWayCalc(ends);
                        combined.AddFrom(ends);
                    }
                    
                    ends.CopyFrom(after);
                    // Branch 1 is a single token accepted in place of a column.
                    if ( CheckLAToken(ends, new int[] {245}) )
                    {
                        AddWayNode(ends, 1);
                        Expect(ends, 245);
                        combined.AddFrom(ends);
                    }
                    
                    // Alt29 then expects 202 on whatever points either branch left.
                    ends.MoveFrom(combined);
                }
                finally 
                {
                    Helpers.WayPointListCache.Put(combined);
                }

            }
            finally 
            {
                Helpers.WayPointListCache.Put(after);
            }

        }
    }
}
