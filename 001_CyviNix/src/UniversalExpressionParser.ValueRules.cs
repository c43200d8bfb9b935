/*
 * Parses a group of grammar rules by carrying a set of parse positions (way points) through each
 * rule instead of a single cursor, so several readings of the input can advance side by side.
 * Every method takes the current set in wayPoints, returns early when it is empty, and leaves in
 * wayPoints the states that come out of the rule. Choice rules copy the starting set into each
 * branch whose lookahead check passes, tag the branch with its index through AddWayNode, run its
 * steps and pool the results. Optional rules merge a skip copy with the taken path, and repetition
 * rules loop and gather the states after every pass. Scratch lists come from WayPointListCache and
 * go back in finally blocks, so they are returned even when a step throws.
 */
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{

internal partial class UniversalExpressionParser : BaseParser
{
    /// <summary>
    /// Eleven-way choice tested in order 0 to 10 against the same starting states. Every branch
    /// whose check passes adds its end states, so more than one branch can hold at once. Branches 0
    /// and 5 share the set {31} and both wrap a different inner rule in 31 ... 32
    /// (ParseTableReference and ParseIntersectTerm), so on a 31 both readings are kept.
    /// </summary>
    protected void ParseValueExpression(WayPointList wayPoints)
    {
        // An empty set means no reading is still alive; returning here also avoids borrowing lists
        // from the cache.
        if (wayPoints.Count == 0)
            return;
        WayPointList startPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            // startPoints takes over the incoming states so they can be restored before every
            // branch; from here on wayPoints is only a working copy.
            startPoints.MoveFrom(wayPoints);
            {
                // endPoints pools the outcome of every branch that runs; it sits in its own try so
                // it goes back to the cache before startPoints does.
                WayPointList endPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
                try
                {
                    // Reset to the common start; without this each branch would begin where the
                    // previous one stopped.
                    wayPoints.CopyFrom(startPoints);
                    // The lookahead set is the same token the branch then expects, and AddWayNode
                    // records branch index 0 on these states before its steps run.
                    if (CheckLAToken(wayPoints, new int[] { 31 }))
                    {
                        AddWayNode(wayPoints, 0);
                        Expect(wayPoints, 31);
                        ParseTableReference(wayPoints);
                        Expect(wayPoints, 32);
                        // endPoints gathers this branch's result; the final MoveFrom hands the
                        // whole pool back.
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    // These are the same ten tokens that ParseComparisonOperator2 tests one by
                    // one.
                    if (CheckLAToken(wayPoints, new int[] { 1, 127, 57, 8, 126, 125, 9, 3, 2, 121 }))
                    {
                        AddWayNode(wayPoints, 1);
                        ParseBetweenClause2(wayPoints);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    // The eleven-token set {14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5} recurs in this
                    // file before ParseIsNullClause, ParseCastOperand, ParseTypeCast and the
                    // concatenation chain.
                    if (CheckLAToken(wayPoints, new int[] { 14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5 }))
                    {
                        AddWayNode(wayPoints, 2);
                        ParseIsNullClause(wayPoints);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    // This 36-token set contains the whole eleven-token set plus 107 and 121, so
                    // an input can enter this branch together with branch 1, 2 or 4.
                    if (CheckLAToken(wayPoints, new int[] { 115, 5, 74, 120, 121, 111, 105, 113, 109, 6, 119, 72, 122, 46, 73, 7, 4, 112, 116, 12, 117, 15, 47, 16, 71, 75, 54, 13, 123, 110, 107, 55, 14, 124, 118, 114 }))
                    {
                        AddWayNode(wayPoints, 3);
                        ParseInClause(wayPoints);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 107 }))
                    {
                        AddWayNode(wayPoints, 4);
                        ParseExistsClause(wayPoints);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    // Same lookahead and same surrounding 31 ... 32 as branch 0; only the inner
                    // rule differs.
                    if (CheckLAToken(wayPoints, new int[] { 31 }))
                    {
                        AddWayNode(wayPoints, 5);
                        Expect(wayPoints, 31);
                        ParseIntersectTerm(wayPoints);
                        Expect(wayPoints, 32);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 76 }))
                    {
                        AddWayNode(wayPoints, 6);
                        ParseCaseWhen(wayPoints);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 106 }))
                    {
                        AddWayNode(wayPoints, 7);
                        ParseSearchedCase(wayPoints);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    // Branches 8, 9 and 10 each consume a leading token (68, 69, 70) and then
                    // differ only in the follow-up rule.
                    if (CheckLAToken(wayPoints, new int[] { 68 }))
                    {
                        AddWayNode(wayPoints, 8);
                        Expect(wayPoints, 68);
                        ParseOptionalTrailer2(wayPoints);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 69 }))
                    {
                        AddWayNode(wayPoints, 9);
                        Expect(wayPoints, 69);
                        ParseTrailerList(wayPoints);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 70 }))
                    {
                        AddWayNode(wayPoints, 10);
                        Expect(wayPoints, 70);
                        ParseOptionalTrailerList(wayPoints);
                        endPoints.AddFrom(wayPoints);
                    }
                    // Result is the pool of all passing branches; if no branch ran, endPoints has
                    // nothing to hand back.
                    wayPoints.MoveFrom(endPoints);
                }
                finally
                {
                    // Returned in finally so the pooled list is not lost when a step throws.
                    CyviNix.SyveVio.Helpers.WayPointListCache.Put(endPoints);
                }
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startPoints);
        }
    }

    /// <summary>
    /// Optional single token 1. The skip copy is tagged 0 with no lookahead check, unlike the other
    /// optional rules here, and the taken path is tagged 1 and expects 1. Both are merged, so after
    /// the 68 in ParseValueExpression branch 8 the result holds states with and without the 1
    /// consumed.
    /// </summary>
    protected void ParseOptionalTrailer2(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList inputWayPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            // The copy is taken before the taken path moves wayPoints forward, so the skip states
            // keep the entry position.
            inputWayPoints.CopyFrom(wayPoints);
            AddWayNode(inputWayPoints, 0);
            if (CheckLAToken(wayPoints, new int[] { 1 }))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 1);
            }
            // Skip states join the taken-path result.
            wayPoints.AddFrom(inputWayPoints);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(inputWayPoints);
        }
    }

    /// <summary>
    /// Two-way choice between a ParseCastOperand operand (index 0) and the single token 1 (index
    /// 1).
    /// </summary>
    protected void ParseTrailerList(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList startPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            // Same start/end pooling as ParseValueExpression, here with only two branches.
            startPoints.MoveFrom(wayPoints);
            {
                WayPointList endPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
                try
                {
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5 }))
                    {
                        AddWayNode(wayPoints, 0);
                        ParseCastOperand(wayPoints);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 1 }))
                    {
                        AddWayNode(wayPoints, 1);
                        Expect(wayPoints, 1);
                        endPoints.AddFrom(wayPoints);
                    }
                    // If neither the operand set nor token 1 matched, nothing is handed back.
                    wayPoints.MoveFrom(endPoints);
                }
                finally
                {
                    CyviNix.SyveVio.Helpers.WayPointListCache.Put(endPoints);
                }
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startPoints);
        }
    }

    /// <summary>
    /// Branch for branch the same alternatives and tags as ParseTrailerList; ParseValueExpression
    /// reaches this one after token 70 and ParseTrailerList after 69.
    /// </summary>
    protected void ParseOptionalTrailerList(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList startPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            startPoints.MoveFrom(wayPoints);
            {
                WayPointList endPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
                try
                {
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5 }))
                    {
                        AddWayNode(wayPoints, 0);
                        ParseCastOperand(wayPoints);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 1 }))
                    {
                        AddWayNode(wayPoints, 1);
                        Expect(wayPoints, 1);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.MoveFrom(endPoints);
                }
                finally
                {
                    CyviNix.SyveVio.Helpers.WayPointListCache.Put(endPoints);
                }
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startPoints);
        }
    }

    /// <summary>
    /// Ten single-token alternatives tagged 0 to 9 in the order 1, 2, 57, 9, 8, 3, 121, 125, 126,
    /// 127. Every branch except index 3 consumes its token with Expect.
    /// </summary>
    protected void ParseComparisonOperator2(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList startPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            startPoints.MoveFrom(wayPoints);
            {
                WayPointList endPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
                try
                {
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 1 }))
                    {
                        AddWayNode(wayPoints, 0);
                        Expect(wayPoints, 1);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 2 }))
                    {
                        AddWayNode(wayPoints, 1);
                        Expect(wayPoints, 2);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 57 }))
                    {
                        AddWayNode(wayPoints, 2);
                        Expect(wayPoints, 57);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    // Token 9 is handed to ParseTerminator instead of Expect, so this branch's
                    // progress depends on that rule.
                    if (CheckLAToken(wayPoints, new int[] { 9 }))
                    {
                        AddWayNode(wayPoints, 3);
                        ParseTerminator(wayPoints);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 8 }))
                    {
                        AddWayNode(wayPoints, 4);
                        Expect(wayPoints, 8);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 3 }))
                    {
                        AddWayNode(wayPoints, 5);
                        Expect(wayPoints, 3);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 121 }))
                    {
                        AddWayNode(wayPoints, 6);
                        Expect(wayPoints, 121);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 125 }))
                    {
                        AddWayNode(wayPoints, 7);
                        Expect(wayPoints, 125);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 126 }))
                    {
                        AddWayNode(wayPoints, 8);
                        Expect(wayPoints, 126);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 127 }))
                    {
                        AddWayNode(wayPoints, 9);
                        Expect(wayPoints, 127);
                        endPoints.AddFrom(wayPoints);
                    }
                    // The pool holds one entry per matching operator branch.
                    wayPoints.MoveFrom(endPoints);
                }
                finally
                {
                    CyviNix.SyveVio.Helpers.WayPointListCache.Put(endPoints);
                }
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startPoints);
        }
    }

    /// <summary>
    /// Optional head of a four-level chain: ParseConcatenation, ParseConcatenationTail2,
    /// ParseAdditionTail and ParseTermTail each optionally run the next level, then
    /// ParseCastOperand and token 10. A skipped level skips all deeper ones, so the chain matches
    /// zero to four copies of operand-10. With every level taken, TermTail's pair comes first, then
    /// AdditionTail's, Tail2's and this method's.
    /// </summary>
    protected void ParseConcatenation(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList inputWayPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            // The copy of the entry states serves as the skip path.
            inputWayPoints.CopyFrom(wayPoints);
            // Skip and take checks use the same eleven-token set on identical states, so when one
            // passes the other does too and both paths are kept.
            if (CheckLAToken(inputWayPoints, new int[] { 14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5 }))
            {
                AddWayNode(inputWayPoints, 0);
            }
            if (CheckLAToken(wayPoints, new int[] { 14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5 }))
            {
                AddWayNode(wayPoints, 1);
                ParseConcatenationTail2(wayPoints);
                ParseCastOperand(wayPoints);
                // Token 10 closes each level's operand. Worked case with this level and Tail2
                // taken and AdditionTail skipped: operand 10 operand 10, where the first pair
                // comes from ParseConcatenationTail2.
                Expect(wayPoints, 10);
            }
            // Skip states are added after the taken path, so zero-level and deeper readings come
            // back together.
            wayPoints.AddFrom(inputWayPoints);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(inputWayPoints);
        }
    }

    /// <summary>
    /// Second level of the chain: an optional ParseAdditionTail, ParseCastOperand, 10, with tag 0
    /// for skip and 1 for take.
    /// </summary>
    protected void ParseConcatenationTail2(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList inputWayPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            inputWayPoints.CopyFrom(wayPoints);
            if (CheckLAToken(inputWayPoints, new int[] { 14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5 }))
            {
                AddWayNode(inputWayPoints, 0);
            }
            if (CheckLAToken(wayPoints, new int[] { 14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5 }))
            {
                AddWayNode(wayPoints, 1);
                ParseAdditionTail(wayPoints);
                ParseCastOperand(wayPoints);
                Expect(wayPoints, 10);
            }
            wayPoints.AddFrom(inputWayPoints);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(inputWayPoints);
        }
    }

    /// <summary>
    /// Third level: the optional part nests ParseTermTail before its own operand and 10.
    /// </summary>
    protected void ParseAdditionTail(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList inputWayPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            inputWayPoints.CopyFrom(wayPoints);
            if (CheckLAToken(inputWayPoints, new int[] { 14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5 }))
            {
                AddWayNode(inputWayPoints, 0);
            }
            if (CheckLAToken(wayPoints, new int[] { 14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5 }))
            {
                AddWayNode(wayPoints, 1);
                ParseTermTail(wayPoints);
                ParseCastOperand(wayPoints);
                Expect(wayPoints, 10);
            }
            wayPoints.AddFrom(inputWayPoints);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(inputWayPoints);
        }
    }

    /// <summary>
    /// Innermost level with no further nesting: an optional ParseCastOperand followed by token 10.
    /// </summary>
    protected void ParseTermTail(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList inputWayPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            inputWayPoints.CopyFrom(wayPoints);
            if (CheckLAToken(inputWayPoints, new int[] { 14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5 }))
            {
                AddWayNode(inputWayPoints, 0);
            }
            if (CheckLAToken(wayPoints, new int[] { 14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5 }))
            {
                // Reaching here means up to four operand-10 pairs once all outer levels have also
                // taken their paths.
                AddWayNode(wayPoints, 1);
                ParseCastOperand(wayPoints);
                Expect(wayPoints, 10);
            }
            wayPoints.AddFrom(inputWayPoints);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(inputWayPoints);
        }
    }

    /// <summary>
    /// Two-way choice: ParseSortedSelect on a 25-token set (index 0) or ParseTypeCast on the
    /// eleven-token set (index 1). The two sets share no token.
    /// </summary>
    protected void ParseUnaryOperation(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList startPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            startPoints.MoveFrom(wayPoints);
            {
                WayPointList endPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
                try
                {
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 112, 105, 115, 75, 73, 72, 118, 119, 107, 124, 121, 123, 120, 74, 110, 117, 46, 122, 47, 116, 113, 111, 109, 71, 114 }))
                    {
                        AddWayNode(wayPoints, 0);
                        ParseSortedSelect(wayPoints);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 14, 55, 15, 6, 4, 7, 12, 54, 13, 16, 5 }))
                    {
                        AddWayNode(wayPoints, 1);
                        ParseTypeCast(wayPoints);
                        endPoints.AddFrom(wayPoints);
                    }
                    // Result is the pool from whichever branch ran.
                    wayPoints.MoveFrom(endPoints);
                }
                finally
                {
                    CyviNix.SyveVio.Helpers.WayPointListCache.Put(endPoints);
                }
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startPoints);
        }
    }

    /// <summary>
    /// Choice between the lone token 38 (index 0) and ParseNegatedPredicate followed by
    /// ParseLiteralList (index 1).
    /// </summary>
    protected void ParsePredicate(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList startPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            startPoints.MoveFrom(wayPoints);
            {
                WayPointList endPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
                try
                {
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 38 }))
                    {
                        AddWayNode(wayPoints, 0);
                        Expect(wayPoints, 38);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    // The 72-token set includes 30 and 36, which ParseNegatedPredicate's taken
                    // path checks for, and tokens such as 115 and 114 from its skip check, so
                    // branch 1 can run whether or not that optional part is present.
                    if (CheckLAToken(wayPoints, new int[] { 30, 5, 119, 74, 120, 39, 121, 128, 111, 56, 122, 105, 115, 131, 70, 113, 32, 19, 109, 16, 6, 53, 135, 62, 125, 1, 72, 14, 67, 46, 47, 130, 134, 17, 69, 12, 106, 7, 132, 4, 76, 112, 116, 71, 126, 18, 117, 73, 15, 63, 9, 2, 75, 54, 3, 31, 13, 36, 129, 127, 123, 110, 107, 133, 59, 55, 68, 8, 124, 118, 57, 114 }))
                    {
                        AddWayNode(wayPoints, 1);
                        ParseNegatedPredicate(wayPoints);
                        ParseLiteralList(wayPoints);
                        endPoints.AddFrom(wayPoints);
                    }
                    // Both branches end in the same pool, so a 38 that also starts branch 1 keeps
                    // both readings.
                    wayPoints.MoveFrom(endPoints);
                }
                finally
                {
                    CyviNix.SyveVio.Helpers.WayPointListCache.Put(endPoints);
                }
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startPoints);
        }
    }

    /// <summary>
    /// Optional ParseComparisonTail, taken on 30 or 36. The skip copy is tagged 0 only when the
    /// next token is in the 70-token set, and it is merged back after the taken path in either
    /// case.
    /// </summary>
    protected void ParseNegatedPredicate(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList inputWayPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            inputWayPoints.CopyFrom(wayPoints);
            if (CheckLAToken(inputWayPoints, new int[] { 115, 5, 119, 74, 120, 39, 121, 128, 111, 56, 122, 105, 131, 113, 32, 19, 109, 16, 6, 53, 135, 62, 125, 1, 72, 14, 67, 46, 47, 130, 134, 17, 69, 12, 106, 7, 132, 63, 76, 112, 116, 71, 126, 18, 117, 73, 4, 15, 57, 9, 2, 75, 54, 3, 31, 13, 129, 127, 123, 110, 107, 133, 59, 55, 68, 8, 124, 118, 70, 114 }))
            {
                AddWayNode(inputWayPoints, 0);
            }
            // Taken path: tag 1, then one of the two comparison tokens.
            if (CheckLAToken(wayPoints, new int[] { 30, 36 }))
            {
                AddWayNode(wayPoints, 1);
                ParseComparisonTail(wayPoints);
            }
            // Skip states join the taken-path result.
            wayPoints.AddFrom(inputWayPoints);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(inputWayPoints);
        }
    }

    /// <summary>
    /// Two single-token alternatives, 30 tagged 0 and 36 tagged 1; this pair is also the take check
    /// in ParseNegatedPredicate.
    /// </summary>
    protected void ParseComparisonTail(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList startPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            startPoints.MoveFrom(wayPoints);
            {
                WayPointList endPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
                try
                {
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 30 }))
                    {
                        AddWayNode(wayPoints, 0);
                        Expect(wayPoints, 30);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 36 }))
                    {
                        AddWayNode(wayPoints, 1);
                        Expect(wayPoints, 36);
                        endPoints.AddFrom(wayPoints);
                    }
                    // Hands back whichever of the two tokens matched.
                    wayPoints.MoveFrom(endPoints);
                }
                finally
                {
                    CyviNix.SyveVio.Helpers.WayPointListCache.Put(endPoints);
                }
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startPoints);
        }
    }

    /// <summary>
    /// Optional 108 followed by ParseTableReference. The skip tag 0 needs token 32 next and the
    /// take tag 1 needs 108.
    /// </summary>
    protected void ParseOptionalArgument(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList inputWayPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            inputWayPoints.CopyFrom(wayPoints);
            if (CheckLAToken(inputWayPoints, new int[] { 32 }))
            {
                AddWayNode(inputWayPoints, 0);
            }
            if (CheckLAToken(wayPoints, new int[] { 108 }))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 108);
                ParseTableReference(wayPoints);
            }
            wayPoints.AddFrom(inputWayPoints);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(inputWayPoints);
        }
    }

    /// <summary>
    /// Two readings. Index 0 is ParseTableReference, 77, ParseTableReference, 78,
    /// ParseTableReference and then ParseRangeBounds. Index 1 starts directly on 77, uses
    /// ParseTableSource in place of the first inner reference and ends in ParseRangeSuffix. Branch
    /// 0's lookahead set leaves out 77, the only token branch 1 accepts.
    /// </summary>
    protected void ParseRangePredicate(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList startPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            startPoints.MoveFrom(wayPoints);
            {
                WayPointList endPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
                try
                {
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 115, 5, 119, 74, 120, 121, 111, 122, 105, 113, 109, 16, 6, 62, 125, 1, 72, 14, 67, 46, 47, 69, 12, 106, 7, 63, 76, 112, 116, 71, 126, 117, 73, 4, 15, 57, 9, 2, 75, 54, 3, 31, 13, 127, 123, 110, 107, 55, 68, 8, 124, 118, 70, 114 }))
                    {
                        AddWayNode(wayPoints, 0);
                        ParseTableReference(wayPoints);
                        Expect(wayPoints, 77);
                        ParseTableReference(wayPoints);
                        Expect(wayPoints, 78);
                        ParseTableReference(wayPoints);
                        // Zero or more further 77 ... 78 ... pairs follow the fixed part.
                        ParseRangeBounds(wayPoints);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 77 }))
                    {
                        AddWayNode(wayPoints, 1);
                        Expect(wayPoints, 77);
                        ParseTableSource(wayPoints);
                        Expect(wayPoints, 78);
                        ParseTableReference(wayPoints);
                        // Repetitions here use ParseTableSource, matching this branch's first
                        // pair.
                        ParseRangeSuffix(wayPoints);
                        endPoints.AddFrom(wayPoints);
                    }
                    // The pool holds the end states of whichever reading ran.
                    wayPoints.MoveFrom(endPoints);
                }
                finally
                {
                    CyviNix.SyveVio.Helpers.WayPointListCache.Put(endPoints);
                }
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startPoints);
        }
    }

    /// <summary>
    /// Zero or more repetitions of 77 ParseTableReference 78 ParseTableReference. inputWayPoints
    /// starts as the zero-repetition copy, tagged 0 if 79 or 80 follows. Each pass moves wayPoints
    /// on by one repetition and adds the reached states to inputWayPoints, which becomes the
    /// result. For input with two pairs the result holds the states after zero, one and two pairs.
    /// </summary>
    protected void ParseRangeBounds(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList inputWayPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            inputWayPoints.CopyFrom(wayPoints);
            if (CheckLAToken(inputWayPoints, new int[] { 79, 80 }))
            {
                AddWayNode(inputWayPoints, 0);
            }
            // Entering do-while is sound because the early return guarantees a non-empty set on
            // the first pass.
            do
            {
                if (CheckLAToken(wayPoints, new int[] { 77 }))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 77);
                    ParseTableReference(wayPoints);
                    Expect(wayPoints, 78);
                    ParseTableReference(wayPoints);
                    // Adds the states after this repetition to the pool, with way-node argument 0.
                    ListAddWithWayNode(inputWayPoints, wayPoints, 0);
                }
            } while (wayPoints.Count != 0);
            // MoveFrom rather than AddFrom: the loop only exits with wayPoints empty, and the pool
            // already holds every stopping point.
            wayPoints.MoveFrom(inputWayPoints);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(inputWayPoints);
        }
    }

    /// <summary>
    /// Same loop as ParseRangeBounds, but each repetition is 77 ParseTableSource 78
    /// ParseTableReference.
    /// </summary>
    protected void ParseRangeSuffix(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList inputWayPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            inputWayPoints.CopyFrom(wayPoints);
            if (CheckLAToken(inputWayPoints, new int[] { 79, 80 }))
            {
                AddWayNode(inputWayPoints, 0);
            }
            // Each pass adds one more repetition's end states to the pool until wayPoints is
            // empty.
            do
            {
                if (CheckLAToken(wayPoints, new int[] { 77 }))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 77);
                    ParseTableSource(wayPoints);
                    Expect(wayPoints, 78);
                    ParseTableReference(wayPoints);
                    ListAddWithWayNode(inputWayPoints, wayPoints, 0);
                }
            } while (wayPoints.Count != 0);
            wayPoints.MoveFrom(inputWayPoints);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(inputWayPoints);
        }
    }

    /// <summary>
    /// Optional 79 followed by ParseTableReference. The skip tag needs 80 next, and 79 and 80 are
    /// the tokens that let the range loops tag their skip path.
    /// </summary>
    protected void ParseOptionalSignedOperand(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList inputWayPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            inputWayPoints.CopyFrom(wayPoints);
            if (CheckLAToken(inputWayPoints, new int[] { 80 }))
            {
                AddWayNode(inputWayPoints, 0);
            }
            if (CheckLAToken(wayPoints, new int[] { 79 }))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 79);
                ParseTableReference(wayPoints);
            }
            // Skip states join the taken-path result.
            wayPoints.AddFrom(inputWayPoints);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(inputWayPoints);
        }
    }

    /// <summary>
    /// Five single-token alternatives, tokens 71 to 75 tagged 0 to 4 in token order. All five also
    /// appear in ParseUnaryOperation's ParseSortedSelect set.
    /// </summary>
    protected void ParseUnaryOperator(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
            return;
        WayPointList startPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            startPoints.MoveFrom(wayPoints);
            {
                WayPointList endPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
                try
                {
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 71 }))
                    {
                        AddWayNode(wayPoints, 0);
                        Expect(wayPoints, 71);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 72 }))
                    {
                        AddWayNode(wayPoints, 1);
                        Expect(wayPoints, 72);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 73 }))
                    {
                        AddWayNode(wayPoints, 2);
                        Expect(wayPoints, 73);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 74 }))
                    {
                        AddWayNode(wayPoints, 3);
                        Expect(wayPoints, 74);
                        endPoints.AddFrom(wayPoints);
                    }
                    wayPoints.CopyFrom(startPoints);
                    if (CheckLAToken(wayPoints, new int[] { 75 }))
                    {
                        AddWayNode(wayPoints, 4);
                        Expect(wayPoints, 75);
                        endPoints.AddFrom(wayPoints);
                    }
                    // Result is whichever single-token branch matched.
                    wayPoints.MoveFrom(endPoints);
                }
                finally
                {
                    CyviNix.SyveVio.Helpers.WayPointListCache.Put(endPoints);
                }
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(startPoints);
        }
    }
}
}
