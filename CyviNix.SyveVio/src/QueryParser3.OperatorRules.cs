/*
 * Grammar rules for comparison, additive, multiplicative, unary and primary expressions, plus a
 * chain of nested predicate suffixes. Each rule works on a WayPointList of parse positions that
 * are advanced together rather than one path at a time. Choice rules save the incoming positions
 * in a pooled list ll and replay them into la for every alternative whose lookahead set matches.
 * For that alternative they record the choice with AddWayNode, run its sub-rules and Expect calls,
 * and gather the results in ln, which becomes la's result. Optional rules keep a skip copy tagged
 * with way node 0 and add it back after trying the branch. Repetition rules loop until la is
 * empty, collecting an exit copy after each round. Every pooled list comes from WayPointListCache
 * and goes back in a finally block, and an empty la makes each rule return at once.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class QueryParser3 : CyviNix.SyveVio.BaseParser
{
    /// <summary>
    /// Choice among three forms: a single operator token handled by ParseComparisonOperator3 (way
    /// node 0), token 90 followed by 74 (way node 1), or 74 followed by 90 (way node 2).
    /// </summary>
    protected void ParseComparisonOperators(CyviNix.SyveVio.WayPointList la)
    {
        // No live positions means no parse can continue, so the rule leaves la as it is and takes
        // nothing from the pool.
        if (la.Count == 0)
        {
            return;
        }
        // ll holds the incoming positions for the whole call so each alternative can restart from
        // them; it is pooled and must go back through Put, which the finally block does even if a
        // sub-rule throws.
        CyviNix.SyveVio.WayPointList ll = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            // From here la is only a work list; its contents are rebuilt from ll before every
            // alternative.
            ll.MoveFrom(la);
            // ln gathers the positions produced by every matching alternative; its contents become
            // the result in la.
            CyviNix.SyveVio.WayPointList ln = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                // Resetting la from ll gives each alternative the same starting positions,
                // whatever the previous branch consumed.
                la.CopyFrom(ll);
                // 74 is in this set and also starts alternative 2, so on a 74 both branches run
                // and the results of both end up in ln.
                if (CheckLAToken(la, new int[] { 74, 217, 218, 219, 220, 221, 222, 223, 224 }))
                {
                    // Tags the path with this alternative's index before descending, so the chosen
                    // branch can be told apart afterwards.
                    AddWayNode(la, 0);
                    ParseComparisonOperator3(la);
                    // Appends, so results already gathered from earlier alternatives stay in ln.
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 90 }))
                {
                    AddWayNode(la, 1);
                    Expect(la, 90);
                    Expect(la, 74);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 74 }))
                {
                    AddWayNode(la, 2);
                    Expect(la, 74);
                    Expect(la, 90);
                    ln.AddFrom(la);
                }
                // la's result is taken from ln, the union of the branches that matched.
                la.MoveFrom(ln);
            }
            finally
            {
                // The inner pooled list is returned first; the outer finally then returns ll.
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(ln);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(ll);
        }
    }
    /// <summary>
    /// Nine single-token alternatives: 74 is way node 0 and 217 to 224 are way nodes 1 to 8 in
    /// order. Each consumes exactly its own token, and each lookahead set holds one distinct token.
    /// </summary>
    protected void ParseComparisonOperator3(CyviNix.SyveVio.WayPointList la)
    {
        if (la.Count == 0)
        {
            return;
        }
        // Same save, replay and merge protocol as ParseComparisonOperators.
        CyviNix.SyveVio.WayPointList ll = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            ll.MoveFrom(la);
            CyviNix.SyveVio.WayPointList ln = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 74 }))
                {
                    AddWayNode(la, 0);
                    Expect(la, 74);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 217 }))
                {
                    AddWayNode(la, 1);
                    Expect(la, 217);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 218 }))
                {
                    AddWayNode(la, 2);
                    Expect(la, 218);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 219 }))
                {
                    AddWayNode(la, 3);
                    Expect(la, 219);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 220 }))
                {
                    AddWayNode(la, 4);
                    Expect(la, 220);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 221 }))
                {
                    AddWayNode(la, 5);
                    Expect(la, 221);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 222 }))
                {
                    AddWayNode(la, 6);
                    Expect(la, 222);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 223 }))
                {
                    AddWayNode(la, 7);
                    Expect(la, 223);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 224 }))
                {
                    AddWayNode(la, 8);
                    Expect(la, 224);
                    ln.AddFrom(la);
                }
                // Example: with lookahead 219 only the fourth branch passes its check, so la ends
                // with the positions after 219 tagged with way node 3.
                la.MoveFrom(ln);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(ln);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(ll);
        }
    }
    /// <summary>
    /// Three single-token alternatives: 34, 82 and 83, way nodes 0 to 2. A branch adds to ln only
    /// when its lookahead check passes, and no branch here consumes nothing.
    /// </summary>
    protected void ParseOptionalKeywordModifier(CyviNix.SyveVio.WayPointList la)
    {
        if (la.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList ll = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            ll.MoveFrom(la);
            CyviNix.SyveVio.WayPointList ln = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 34 }))
                {
                    AddWayNode(la, 0);
                    Expect(la, 34);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 82 }))
                {
                    AddWayNode(la, 1);
                    Expect(la, 82);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 83 }))
                {
                    AddWayNode(la, 2);
                    Expect(la, 83);
                    ln.AddFrom(la);
                }
                // Results of whichever of the three branches matched become la.
                la.MoveFrom(ln);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(ln);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(ll);
        }
    }
    /// <summary>
    /// Repetition: zero or more rounds of an additive operator (84 to 89) followed by
    /// ParsePredicate2. Way node 0 on ll marks leaving the loop; way node 1 on la marks taking
    /// another round.
    /// </summary>
    protected void ParseOperatorSequence(CyviNix.SyveVio.WayPointList la)
    {
        if (la.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList ll = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            // Copy, not move: la keeps the incoming positions for the first round, while ll starts
            // with them so the result always includes the path that takes no round.
            ll.CopyFrom(la);
            // Way node 0 on the saved copy tags the path that stops before any operator.
            AddWayNode(ll, 0);
            do
            {
                // No reset from ll here: la carries the positions reached by the previous round,
                // so each round continues where the last one ended.
                if (CheckLAToken(la, new int[] { 84, 85, 86, 87, 88, 89 }))
                {
                    AddWayNode(la, 1);
                    ParseAdditiveOperator(la);
                    ParsePredicate2(la);
                    // Positions that finished a round are added to ll with exit tag 0, so stopping
                    // after this many rounds stays an option while la goes on.
                    ListAddWithWayNode(ll, la, 0);
                }
            } while (!(la.Count == 0)
            );
            // Example: with two operator-and-operand pairs ahead, ll ends holding exit positions
            // after zero, one and two rounds, three sets in all. The loop above ends only once la
            // holds no positions.
            la.MoveFrom(ll);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(ll);
        }
    }
    /// <summary>
    /// Six single-token alternatives, 84 to 89, tagged with way nodes 0 to 5 in the same order.
    /// </summary>
    protected void ParseAdditiveOperator(CyviNix.SyveVio.WayPointList la)
    {
        if (la.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList ll = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            ll.MoveFrom(la);
            CyviNix.SyveVio.WayPointList ln = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 84 }))
                {
                    AddWayNode(la, 0);
                    Expect(la, 84);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 85 }))
                {
                    AddWayNode(la, 1);
                    Expect(la, 85);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 86 }))
                {
                    AddWayNode(la, 2);
                    Expect(la, 86);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 87 }))
                {
                    AddWayNode(la, 3);
                    Expect(la, 87);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 88 }))
                {
                    AddWayNode(la, 4);
                    Expect(la, 88);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 89 }))
                {
                    AddWayNode(la, 5);
                    Expect(la, 89);
                    ln.AddFrom(la);
                }
                // Results of the matching branch or branches become la.
                la.MoveFrom(ln);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(ln);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(ll);
        }
    }
    /// <summary>
    /// Same repetition shape as ParseOperatorSequence, but the operators are 90, 91 and 92, parsed
    /// by ParseMultiplicativeOperator, and each is followed by ParseComparison.
    /// </summary>
    protected void ParseMultiplicativeSequence(CyviNix.SyveVio.WayPointList la)
    {
        if (la.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList ll = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            // ll starts as a copy so zero rounds stays among the results, tagged with way node 0.
            ll.CopyFrom(la);
            AddWayNode(ll, 0);
            do
            {
                if (CheckLAToken(la, new int[] { 90, 91, 92 }))
                {
                    AddWayNode(la, 1);
                    ParseMultiplicativeOperator(la);
                    ParseComparison(la);
                    ListAddWithWayNode(ll, la, 0);
                }
            } while (!(la.Count == 0)
            );
            // ll holds the exit positions after every completed round, plus the original
            // positions.
            la.MoveFrom(ll);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(ll);
        }
    }
    /// <summary>
    /// Three single-token alternatives: 90, 91 and 92 are way nodes 0, 1 and 2.
    /// </summary>
    protected void ParseMultiplicativeOperator(CyviNix.SyveVio.WayPointList la)
    {
        if (la.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList ll = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            ll.MoveFrom(la);
            CyviNix.SyveVio.WayPointList ln = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 90 }))
                {
                    AddWayNode(la, 0);
                    Expect(la, 90);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 91 }))
                {
                    AddWayNode(la, 1);
                    Expect(la, 91);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 92 }))
                {
                    AddWayNode(la, 2);
                    Expect(la, 92);
                    ln.AddFrom(la);
                }
                // Results of the matching branch become la.
                la.MoveFrom(ln);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(ln);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(ll);
        }
    }
    /// <summary>
    /// Two alternatives: a sign token (84, 85 or 93) followed by ParseComparison, tagged 0; or a
    /// token from the long set below, handed to ParseNullTest2 and tagged 1.
    /// </summary>
    protected void ParseUnaryExpression(CyviNix.SyveVio.WayPointList la)
    {
        if (la.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList ll = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            ll.MoveFrom(la);
            CyviNix.SyveVio.WayPointList ln = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                la.CopyFrom(ll);
                // Any of the three sign tokens selects this branch; ParseSignOperator then picks
                // which one.
                if (CheckLAToken(la, new int[] { 84, 85, 93 }))
                {
                    AddWayNode(la, 0);
                    ParseSignOperator(la);
                    ParseComparison(la);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                // Tokens in this set route to ParseNullTest2; 84, 85 and 93 are not in it, so a
                // sign token only ever enters branch 0.
                if (CheckLAToken(la, new int[] { 63, 134, 105, 167, 75, 49, 94, 6, 204, 131, 159, 174, 52, 171, 65, 9, 67, 158, 183, 7, 214, 166, 210, 177, 153, 5, 148, 14, 99, 160, 211, 206, 207, 179, 147, 70, 157, 57, 100, 141, 55, 165, 190, 175, 161, 180, 178, 11, 185, 59, 187, 27, 3, 12, 194, 2, 152, 101, 4, 53, 199, 98, 212, 197, 54, 193, 76, 191, 103, 64, 51, 202, 15, 192, 203, 13, 8, 188, 205, 209, 186, 162, 200, 60, 216, 10, 213, 215, 208, 69, 68, 195, 142, 176, 181, 196, 184, 66, 16, 106, 198, 156, 47, 163, 50, 155, 201, 189, 164, 78, 17, 182, 58 }))
                {
                    AddWayNode(la, 1);
                    ParseNullTest2(la);
                    ln.AddFrom(la);
                }
                // Results of both branches, where both matched, are merged into la.
                la.MoveFrom(ln);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(ln);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(ll);
        }
    }
    /// <summary>
    /// Three-way sign choice. Way nodes follow branch order, not token order: 85 is node 0, 84 node
    /// 1 and 93 node 2.
    /// </summary>
    protected void ParseSignOperator(CyviNix.SyveVio.WayPointList la)
    {
        if (la.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList ll = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            ll.MoveFrom(la);
            CyviNix.SyveVio.WayPointList ln = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 85 }))
                {
                    AddWayNode(la, 0);
                    Expect(la, 85);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 84 }))
                {
                    AddWayNode(la, 1);
                    Expect(la, 84);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 93 }))
                {
                    AddWayNode(la, 2);
                    Expect(la, 93);
                    ln.AddFrom(la);
                }
                // Results of the matching sign branch become la.
                la.MoveFrom(ln);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(ln);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(ll);
        }
    }
    /// <summary>
    /// Seventeen alternatives, way nodes 0 to 16, each tried from the same saved positions.
    /// Lookaheads overlap: 27 starts both alternative 0 and alternative 5, and 98 starts
    /// alternatives 10 to 13. Every matching branch runs, and all results are merged.
    /// </summary>
    protected void ParsePrimaryExpression(CyviNix.SyveVio.WayPointList la)
    {
        if (la.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList ll = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            ll.MoveFrom(la);
            CyviNix.SyveVio.WayPointList ln = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 27 }))
                {
                    AddWayNode(la, 0);
                    // 27 opens and 28 closes around ParseValue; alternative 5 uses the same pair
                    // around ParseSubExpression.
                    Expect(la, 27);
                    ParseValue(la);
                    Expect(la, 28);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                // This set is tokens 177 to 209 and 213 to 216, plus 2, 3, 7, 8 and 78, the same
                // tokens ParseLiteralValue branches on; here they lead to ParseLikeTest.
                if (CheckLAToken(la, new int[] { 177, 178, 179, 180, 181, 182, 183, 184, 185, 186, 187, 188, 189, 190, 191, 192, 193, 194, 195, 196, 197, 198, 199, 200, 201, 202, 203, 204, 205, 206, 207, 208, 209, 216, 213, 214, 215, 3, 7, 8, 2, 78 }))
                {
                    AddWayNode(la, 1);
                    ParseLikeTest(la);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 94 }))
                {
                    AddWayNode(la, 2);
                    Expect(la, 94);
                    ParseTerm(la);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                // The sets for alternatives 3 and 4 differ only in 174, 175 and 176, which
                // alternative 3 accepts and alternative 4 does not. 141 is in both sets and also
                // starts alternative 8, so all three can run on it.
                if (CheckLAToken(la, new int[] { 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 175, 54, 131, 76, 162, 103, 166, 141, 174, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 176, 69, 210, 160 }))
                {
                    AddWayNode(la, 3);
                    ParseBetweenTest(la);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160 }))
                {
                    AddWayNode(la, 4);
                    // ParseOptionalCollation works on the positions ParseHavingClause leaves, so
                    // its optional part belongs to this branch only.
                    ParseHavingClause(la);
                    ParseOptionalCollation(la);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 27 }))
                {
                    AddWayNode(la, 5);
                    Expect(la, 27);
                    ParseSubExpression(la);
                    Expect(la, 28);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 171 }))
                {
                    AddWayNode(la, 6);
                    ParseCaseExpression(la);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 167 }))
                {
                    AddWayNode(la, 7);
                    ParseCastExpression(la);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 141 }))
                {
                    AddWayNode(la, 8);
                    ParseUnionClause(la);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 142 }))
                {
                    AddWayNode(la, 9);
                    ParseSubquery(la);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 98 }))
                {
                    AddWayNode(la, 10);
                    ParseFunctionCall(la);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                // Same lookahead 98 as alternatives 10 and 13, so the four branches all run from
                // the same saved positions.
                if (CheckLAToken(la, new int[] { 98 }))
                {
                    AddWayNode(la, 11);
                    ParseQualifiedName(la);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 98 }))
                {
                    AddWayNode(la, 12);
                    ParseMemberAccess(la);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 98 }))
                {
                    AddWayNode(la, 13);
                    ParseExistsTest(la);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                // Alternatives 14 to 16 each consume one bare token: 9, 10 or 11.
                if (CheckLAToken(la, new int[] { 9 }))
                {
                    AddWayNode(la, 14);
                    Expect(la, 9);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 10 }))
                {
                    AddWayNode(la, 15);
                    Expect(la, 10);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 11 }))
                {
                    AddWayNode(la, 16);
                    Expect(la, 11);
                    ln.AddFrom(la);
                }
                // Results of every matching alternative become la.
                la.MoveFrom(ln);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(ln);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(ll);
        }
    }
    /// <summary>
    /// Optional: way node 0 on ll tags the skip path, and way node 1 tags the path that parses
    /// ParseGroupByClause when the lookahead is 95 or 96.
    /// </summary>
    protected void ParseOptionalCollation(CyviNix.SyveVio.WayPointList la)
    {
        if (la.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList ll = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            // Copy, not move, so la still holds the incoming positions for the lookahead check
            // below.
            ll.CopyFrom(la);
            AddWayNode(ll, 0);
            if (CheckLAToken(la, new int[] { 95, 96 }))
            {
                AddWayNode(la, 1);
                ParseGroupByClause(la);
            }
            // Appends the skip path to whatever the parse path produced, so both outcomes
            // continue.
            la.AddFrom(ll);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(ll);
        }
    }
    /// <summary>
    /// Ten alternatives over literal-like tokens, way nodes 0 to 9 in branch order.
    /// </summary>
    protected void ParseLiteralValue(CyviNix.SyveVio.WayPointList la)
    {
        if (la.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList ll = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            ll.MoveFrom(la);
            CyviNix.SyveVio.WayPointList ln = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 2 }))
                {
                    AddWayNode(la, 0);
                    Expect(la, 2);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 3 }))
                {
                    AddWayNode(la, 1);
                    Expect(la, 3);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 78 }))
                {
                    AddWayNode(la, 2);
                    Expect(la, 78);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 8 }))
                {
                    AddWayNode(la, 3);
                    // Token 8 is consumed through ExpectTerminator rather than through Expect(la,
                    // 8) like the other single tokens here.
                    ExpectTerminator(la);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 7 }))
                {
                    AddWayNode(la, 4);
                    Expect(la, 7);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                // Tokens 177 to 209 all lead to ParseFromPart, which does the consuming for this
                // branch.
                if (CheckLAToken(la, new int[] { 177, 178, 179, 180, 181, 182, 183, 184, 185, 186, 187, 188, 189, 190, 191, 192, 193, 194, 195, 196, 197, 198, 199, 200, 201, 202, 203, 204, 205, 206, 207, 208, 209 }))
                {
                    AddWayNode(la, 5);
                    ParseFromPart(la);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 213 }))
                {
                    AddWayNode(la, 6);
                    Expect(la, 213);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 214 }))
                {
                    AddWayNode(la, 7);
                    Expect(la, 214);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 215 }))
                {
                    AddWayNode(la, 8);
                    Expect(la, 215);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 216 }))
                {
                    AddWayNode(la, 9);
                    Expect(la, 216);
                    ln.AddFrom(la);
                }
                // Results of the matching branch become la.
                la.MoveFrom(ln);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(ln);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(ll);
        }
    }
    /// <summary>
    /// Optional branch ending in token 174. The parse path, way node 1, runs ParsePredicateSuffix,
    /// then ParseTerm, then expects 174; the skip path is kept in ll.
    /// </summary>
    protected void ParseOptionalPredicateSuffix(CyviNix.SyveVio.WayPointList la)
    {
        if (la.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList ll = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            ll.CopyFrom(la);
            // The skip tag goes on ll only if this check passes. This set contains 175 and 176 but
            // not 174; the set on la below has 174 but not 175 or 176.
            if (CheckLAToken(ll, new int[] { 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 175, 54, 131, 76, 162, 103, 166, 141, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 176, 69, 210, 160 }))
            {
                AddWayNode(ll, 0);
            }
            if (CheckLAToken(la, new int[] { 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 174, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160 }))
            {
                AddWayNode(la, 1);
                ParsePredicateSuffix(la);
                ParseTerm(la);
                Expect(la, 174);
            }
            // Skip and parse paths are merged into la.
            la.AddFrom(ll);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(ll);
        }
    }
    /// <summary>
    /// Same optional shape one level deeper: ParsePredicateTerm, then ParseShiftOperand, then 174.
    /// The set checked on ll lacks 174, while the set on la includes it.
    /// </summary>
    protected void ParsePredicateSuffix(CyviNix.SyveVio.WayPointList la)
    {
        if (la.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList ll = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            ll.CopyFrom(la);
            if (CheckLAToken(ll, new int[] { 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160 }))
            {
                AddWayNode(ll, 0);
            }
            if (CheckLAToken(la, new int[] { 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 174, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160 }))
            {
                AddWayNode(la, 1);
                ParsePredicateTerm(la);
                ParseShiftOperand(la);
                Expect(la, 174);
            }
            // Skip and parse paths are merged into la.
            la.AddFrom(ll);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(ll);
        }
    }
    /// <summary>
    /// Same shape again, with ParsePredicateFactor and ParseBitwiseOperand before 174. Here the two
    /// checked sets are identical and both include 174.
    /// </summary>
    protected void ParsePredicateTerm(CyviNix.SyveVio.WayPointList la)
    {
        if (la.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList ll = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            ll.CopyFrom(la);
            if (CheckLAToken(ll, new int[] { 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 174, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160 }))
            {
                AddWayNode(ll, 0);
            }
            if (CheckLAToken(la, new int[] { 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 174, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160 }))
            {
                AddWayNode(la, 1);
                ParsePredicateFactor(la);
                ParseBitwiseOperand(la);
                Expect(la, 174);
            }
            // Skip and parse paths are merged into la.
            la.AddFrom(ll);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(ll);
        }
    }
    /// <summary>
    /// Innermost level of the chain: ParseNullablePredicateOperand, then 174. Example: entering all
    /// four parse paths from ParseOptionalPredicateSuffix needs four 174 tokens: the innermost
    /// right after the operand, each outer one after that level's trailing rule.
    /// </summary>
    protected void ParsePredicateFactor(CyviNix.SyveVio.WayPointList la)
    {
        if (la.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList ll = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            ll.CopyFrom(la);
            if (CheckLAToken(ll, new int[] { 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 174, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160 }))
            {
                AddWayNode(ll, 0);
            }
            if (CheckLAToken(la, new int[] { 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 174, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160 }))
            {
                AddWayNode(la, 1);
                ParseNullablePredicateOperand(la);
                Expect(la, 174);
            }
            // Skip and parse paths are merged into la.
            la.AddFrom(ll);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(ll);
        }
    }
    /// <summary>
    /// Two alternatives. A ParseTerm for lookaheads in the set is way node 0. When the lookahead is
    /// already 174, an empty branch, way node 1, consumes nothing and leaves 174 for the Expect in
    /// ParsePredicateFactor.
    /// </summary>
    protected void ParseNullablePredicateOperand(CyviNix.SyveVio.WayPointList la)
    {
        if (la.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList ll = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            ll.MoveFrom(la);
            CyviNix.SyveVio.WayPointList ln = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                la.CopyFrom(ll);
                // 174 is not in this set, so the two branches never share a lookahead.
                if (CheckLAToken(la, new int[] { 165, 101, 164, 70, 13, 161, 5, 47, 134, 105, 100, 66, 57, 156, 155, 148, 60, 50, 65, 4, 55, 54, 131, 76, 162, 103, 166, 141, 53, 106, 52, 6, 163, 63, 153, 12, 159, 17, 147, 16, 75, 68, 67, 211, 152, 158, 49, 64, 14, 212, 15, 157, 58, 51, 59, 99, 69, 210, 160 }))
                {
                    AddWayNode(la, 0);
                    ParseTerm(la);
                    ln.AddFrom(la);
                }
                la.CopyFrom(ll);
                if (CheckLAToken(la, new int[] { 174 }))
                {
                    AddWayNode(la, 1);
                    // Positions pass on unchanged apart from the way node tag.
                    ln.AddFrom(la);
                }
                // Results of the term branch, the empty branch, or both become la.
                la.MoveFrom(ln);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(ln);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(ll);
        }
    }
}
}
