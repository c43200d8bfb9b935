/*
 * Recognises grammar productions by carrying a WayPointList of way points through each method
 * rather than a single position. Every method returns at once on an empty list, otherwise leaves
 * in the list whatever way points survive the production. Optional parts and alternatives are
 * tried on separate pooled lists and their results merged, so several branches can stay alive at
 * the same time instead of the first match winning. Each taken branch passes its own index, 0, 1
 * or 2, to AddWayNode before its tokens are matched. Every list taken from WayPointListCache goes
 * back in a finally block, including when a nested parse call throws.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

partial class ActiveQueryParser : BaseParser {
    /// <summary>
    /// Optional pair of tokens 475 then 489. tempPoints becomes the skip path, a copy of the
    /// incoming way points tagged with node 0. wayPoints takes the branch tagged with node 1 when
    /// 475 is next. AddFrom then merges both, so the caller continues with both the pair-present
    /// and pair-absent cases.
    /// </summary>
    protected void ParseOptionalLimitPair(WayPointList wayPoints)
    {
        // An empty list means no way point reached this production, so nothing is matched and no
        // pooled list is taken.
        if (wayPoints.Count == 0) return;
        WayPointList tempPoints = WayPointListCache.Get();
        try
        {
            // CopyFrom leaves wayPoints filled, because the optional branch below still starts
            // from the same incoming way points.
            tempPoints.CopyFrom(wayPoints);
            AddWayNode(tempPoints, 0);
            if (
                CheckLAToken(wayPoints, new int[] { 475 })
                )
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 475);
                Expect(wayPoints, 489);
            }
            // The skip path is merged after the branch has run, so it is never fed through
            // Expect(475).
            wayPoints.AddFrom(tempPoints);
        }
        finally
        {
            // Returning the list in finally keeps the pool balanced when Expect throws. tempPoints
            // must not be touched after this call.
            WayPointListCache.Put(tempPoints);
        }
    }
    /// <summary>
    /// Same optional shape as ParseOptionalLimitPair, with ParseNullTest as the optional part. Its
    /// lookahead set is the 21-token set tested by ParseTerminatedClause and others, plus 485.
    /// </summary>
    protected void ParseOptionalSetClause(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0) return;
        WayPointList tempPoints = WayPointListCache.Get();
        try
        {
            tempPoints.CopyFrom(wayPoints);
            AddWayNode(tempPoints, 0);
            if (
                CheckLAToken(wayPoints, new int[] { 535, 534, 533, 531, 410, 4, 244, 93, 527, 250, 494, 530, 493, 485, 526, 528, 532, 529, 5, 42, 525, 3 })
                )
            {
                AddWayNode(wayPoints, 1);
                ParseNullTest(wayPoints);
            }
            wayPoints.AddFrom(tempPoints);
        }
        finally
        {
            WayPointListCache.Put(tempPoints);
        }
    }
    /// <summary>
    /// Two-way choice in which every branch whose lookahead matches is explored. tempPoints holds
    /// the original way points, wayPoints is refilled from it before each branch, and temp2
    /// collects the survivors of all branches.
    /// </summary>
    protected void ParseBracketedGroup(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0) return;
        WayPointList tempPoints = WayPointListCache.Get();
        try
        {
            // MoveFrom hands the incoming way points to tempPoints. Each branch then starts from a
            // fresh copy instead of from another branch's leftovers.
            tempPoints.MoveFrom(wayPoints);
            WayPointList temp2 = WayPointListCache.Get();
            try
            {
                wayPoints.CopyFrom(tempPoints);
                if (
                    CheckLAToken(wayPoints, new int[] { 240, 378, 287, 547, 536, 373, 7, 108, 503, 270, 175, 106, 310, 213, 239, 529, 452, 526, 535, 422, 540, 533, 549, 548, 524, 244, 538, 226, 45, 437, 2, 520, 485, 423, 364, 327, 495, 228, 105, 93, 518, 516, 517, 522, 57, 528, 42, 3, 527, 521, 550, 494, 457, 379, 492, 15, 66, 281, 534, 543, 409, 539, 250, 156, 317, 496, 161, 531, 112, 510, 369, 196, 76, 257, 13, 544, 277, 211, 530, 280, 144, 451, 545, 5, 104, 551, 410, 504, 1, 278, 6, 397, 525, 434, 523, 114, 552, 302, 532, 183, 222, 546, 515, 154, 519, 8, 474, 107, 4, 455, 501, 493, 537, 60 })
                    )
                {
                    // Branch 0 is ParseLiteral followed by zero or more comma-style repetitions
                    // from ParseCommaSeparatedList.
                    AddWayNode(wayPoints, 0);
                    ParseLiteral(wayPoints);
                    ParseCommaSeparatedList(wayPoints);
                    temp2.AddFrom(wayPoints);
                }
                // Without this reset, branch 1 would start from branch 0's results rather than the
                // original input.
                wayPoints.CopyFrom(tempPoints);
                // The set {102, 367} is exactly the union of the two single-token sets
                // ParseSignedAlternative tests, so this branch is entered only when one of its
                // alternatives can start.
                if (
                    CheckLAToken(wayPoints, new int[] { 102, 367 })
                    )
                {
                    AddWayNode(wayPoints, 1);
                    ParseSignedAlternative(wayPoints);
                    Expect(wayPoints, 485);
                    ParseLiteral(wayPoints);
                    // ParseListTail tags its zero-repetition path only when 486 is next, which is
                    // the token expected on the line after it.
                    ParseListTail(wayPoints);
                    Expect(wayPoints, 486);
                    temp2.AddFrom(wayPoints);
                }
                // If neither branch matched, temp2 is empty and wayPoints ends empty, so every
                // later call in the caller returns at once.
                wayPoints.MoveFrom(temp2);
            }
            finally
            {
                WayPointListCache.Put(temp2);
            }
        }
        finally
        {
            WayPointListCache.Put(tempPoints);
        }
    }
    /// <summary>
    /// Zero or more repetitions of token 10 followed by ParseLiteral. tempPoints, tagged with node
    /// 0, collects the way points after each repetition count, starting from zero, so the list may
    /// end after any item.
    /// </summary>
    protected void ParseCommaSeparatedList(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0) return;
        WayPointList tempPoints = WayPointListCache.Get();
        try
        {
            tempPoints.CopyFrom(wayPoints);
            AddWayNode(tempPoints, 0);
            // The loop continues while wayPoints is non-empty. It ends only when CheckLAToken,
            // Expect or ParseLiteral leaves no way points, so the loop relies on those calls to
            // empty the list once no further item can follow.
            do
            {
                if (
                    CheckLAToken(wayPoints, new int[] { 10 })
                    )
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 10);
                    ParseLiteral(wayPoints);
                    // Each pass folds the result of one more item into tempPoints. For tokens "10
                    // L 10 L", tempPoints ends up holding the states after zero, one and two
                    // items: the first from before the loop, the others from two passes.
                    ListAddWithWayNode(tempPoints, wayPoints, 0);
                }
            }
            while (wayPoints.Count != 0);
            // The merged result for every repetition count replaces the caller's way points.
            wayPoints.MoveFrom(tempPoints);
        }
        finally
        {
            WayPointListCache.Put(tempPoints);
        }
    }
    /// <summary>
    /// Chooses between the single tokens 102 and 367. Both are tested on separate copies of the
    /// input, and a way point that matches is tagged with node 0 or node 1 respectively.
    /// </summary>
    protected void ParseSignedAlternative(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0) return;
        WayPointList tempPoints = WayPointListCache.Get();
        try
        {
            tempPoints.MoveFrom(wayPoints);
            WayPointList temp2 = WayPointListCache.Get();
            try
            {
                wayPoints.CopyFrom(tempPoints);
                if (
                    CheckLAToken(wayPoints, new int[] { 102 })
                    )
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 102);
                    temp2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(tempPoints);
                if (
                    CheckLAToken(wayPoints, new int[] { 367 })
                    )
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 367);
                    temp2.AddFrom(wayPoints);
                }
                // temp2 holds the union of both branches. It is empty when neither token was next.
                wayPoints.MoveFrom(temp2);
            }
            finally
            {
                WayPointListCache.Put(temp2);
            }
        }
        finally
        {
            WayPointListCache.Put(tempPoints);
        }
    }
    /// <summary>
    /// Same repetition as ParseCommaSeparatedList, except that the zero-repetition path gets node 0
    /// only when 486 is next. That is the token ParseBracketedGroup expects right after this list.
    /// </summary>
    protected void ParseListTail(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0) return;
        WayPointList tempPoints = WayPointListCache.Get();
        try
        {
            tempPoints.CopyFrom(wayPoints);
            if (
                CheckLAToken(tempPoints, new int[] { 486 })
                )
            {
                AddWayNode(tempPoints, 0);
            }
            do
            {
                // The test is against wayPoints, not tempPoints, so each pass looks at the way
                // points left by the previous item.
                if (
                    CheckLAToken(wayPoints, new int[] { 10 })
                    )
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 10);
                    ParseLiteral(wayPoints);
                    ListAddWithWayNode(tempPoints, wayPoints, 0);
                }
            }
            while (wayPoints.Count != 0);
            wayPoints.MoveFrom(tempPoints);
        }
        finally
        {
            WayPointListCache.Put(tempPoints);
        }
    }
    /// <summary>
    /// Optional run of ParseBetweenTail items. When taken, one ParseBetweenTail is followed by
    /// ParseRepeatedItems, giving one or more items separated by token 10. The lookahead set
    /// includes 490, which is what ParseAlternativeGroup's branch 0 expects.
    /// </summary>
    protected void ParseOptionalFilterClause(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0) return;
        WayPointList tempPoints = WayPointListCache.Get();
        try
        {
            tempPoints.CopyFrom(wayPoints);
            AddWayNode(tempPoints, 0);
            if (
                CheckLAToken(wayPoints, new int[] { 240, 410, 287, 536, 373, 239, 7, 108, 76, 270, 175, 183, 106, 310, 213, 538, 529, 452, 526, 422, 540, 533, 549, 548, 524, 244, 369, 226, 45, 437, 2, 520, 485, 423, 364, 327, 495, 228, 93, 518, 516, 517, 522, 57, 3, 105, 535, 42, 521, 550, 494, 457, 379, 492, 15, 66, 281, 534, 543, 409, 539, 250, 156, 317, 496, 161, 537, 531, 112, 510, 547, 196, 527, 257, 13, 544, 277, 211, 530, 280, 144, 451, 545, 5, 104, 378, 551, 504, 1, 278, 6, 397, 525, 434, 523, 114, 552, 302, 532, 528, 503, 222, 107, 546, 515, 154, 519, 8, 474, 4, 455, 501, 493, 490, 60 })
                )
            {
                AddWayNode(wayPoints, 1);
                ParseBetweenTail(wayPoints);
                ParseRepeatedItems(wayPoints);
            }
            wayPoints.AddFrom(tempPoints);
        }
        finally
        {
            WayPointListCache.Put(tempPoints);
        }
    }
    /// <summary>
    /// Zero or more repetitions of token 10 followed by ParseBetweenTail. It is accumulated in
    /// tempPoints with node 0 exactly as in ParseCommaSeparatedList, and has the same reliance on
    /// the body emptying wayPoints to end the loop.
    /// </summary>
    protected void ParseRepeatedItems(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0) return;
        WayPointList tempPoints = WayPointListCache.Get();
        try
        {
            tempPoints.CopyFrom(wayPoints);
            AddWayNode(tempPoints, 0);
            do
            {
                if (
                    CheckLAToken(wayPoints, new int[] { 10 })
                    )
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 10);
                    ParseBetweenTail(wayPoints);
                    ListAddWithWayNode(tempPoints, wayPoints, 0);
                }
            }
            while (wayPoints.Count != 0);
            wayPoints.MoveFrom(tempPoints);
        }
        finally
        {
            WayPointListCache.Put(tempPoints);
        }
    }
    /// <summary>
    /// Three-way choice, with every matching branch explored. The sets for branches 1 and 2
    /// overlap: for example, 535 and 3 appear in both. When such a token is next, both branches run
    /// and both may contribute way points to temp2.
    /// </summary>
    protected void ParseAlternativeGroup(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0) return;
        WayPointList tempPoints = WayPointListCache.Get();
        try
        {
            tempPoints.MoveFrom(wayPoints);
            WayPointList temp2 = WayPointListCache.Get();
            try
            {
                wayPoints.CopyFrom(tempPoints);
                // Branch 0 consumes token 490 alone.
                if (
                    CheckLAToken(wayPoints, new int[] { 490 })
                    )
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 490);
                    temp2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(tempPoints);
                if (
                    CheckLAToken(wayPoints, new int[] { 535, 534, 533, 410, 4, 531, 93, 527, 250, 494, 530, 493, 526, 244, 528, 532, 529, 5, 42, 525, 3 })
                    )
                {
                    AddWayNode(wayPoints, 1);
                    ParseLikeTail(wayPoints);
                    // Branch 1 needs token 491 straight after ParseLikeTail. Way points where it
                    // is missing are dropped by Expect instead of reaching temp2.
                    Expect(wayPoints, 491);
                    temp2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(tempPoints);
                if (
                    CheckLAToken(wayPoints, new int[] { 240, 378, 287, 547, 536, 373, 7, 108, 503, 270, 175, 106, 310, 213, 239, 529, 452, 526, 535, 422, 540, 533, 549, 548, 524, 244, 538, 226, 45, 437, 2, 520, 485, 423, 364, 327, 495, 228, 105, 93, 518, 516, 517, 522, 57, 528, 42, 3, 527, 521, 550, 494, 457, 379, 492, 15, 66, 281, 534, 543, 409, 539, 250, 156, 317, 496, 161, 531, 112, 510, 369, 196, 76, 257, 13, 544, 277, 211, 530, 280, 144, 451, 545, 5, 104, 551, 410, 504, 1, 278, 6, 397, 525, 434, 523, 114, 552, 302, 532, 183, 222, 546, 515, 154, 519, 8, 474, 107, 4, 455, 501, 493, 537, 60 })
                    )
                {
                    // Branch 2 is ParseLiteral followed by ParseTrailingTerm. Because
                    // ParseTrailingTerm has an empty alternative, this branch can also end right
                    // after the literal.
                    AddWayNode(wayPoints, 2);
                    ParseLiteral(wayPoints);
                    ParseTrailingTerm(wayPoints);
                    temp2.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(temp2);
            }
            finally
            {
                WayPointListCache.Put(temp2);
            }
        }
        finally
        {
            WayPointListCache.Put(tempPoints);
        }
    }
    /// <summary>
    /// Either nothing or ParseOptionalToken followed by ParseSourceTail. Branch 0 always survives,
    /// so the whole production is optional.
    /// </summary>
    protected void ParseTrailingTerm(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0) return;
        WayPointList tempPoints = WayPointListCache.Get();
        try
        {
            tempPoints.MoveFrom(wayPoints);
            WayPointList temp2 = WayPointListCache.Get();
            try
            {
                wayPoints.CopyFrom(tempPoints);
                // Branch 0 consumes nothing and has no lookahead test. The incoming way points
                // pass through tagged with node 0.
                AddWayNode(wayPoints, 0);
                temp2.AddFrom(wayPoints);
                wayPoints.CopyFrom(tempPoints);
                // This set is the 21-token set plus 30. That is the union of ParseOptionalToken's
                // taken token, 30, and the set that gates its skip path.
                if (
                    CheckLAToken(wayPoints, new int[] { 535, 534, 533, 531, 410, 4, 244, 527, 93, 30, 250, 494, 530, 493, 526, 528, 532, 529, 5, 42, 525, 3 })
                    )
                {
                    AddWayNode(wayPoints, 1);
                    ParseOptionalToken(wayPoints);
                    ParseSourceTail(wayPoints);
                    temp2.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(temp2);
            }
            finally
            {
                WayPointListCache.Put(temp2);
            }
        }
        finally
        {
            WayPointListCache.Put(tempPoints);
        }
    }
    /// <summary>
    /// Optional single token 30. Unlike most optional methods here, the skip path gets node 0 only
    /// when the next token is in the 21-token set. The taken path consumes 30 and is tagged with
    /// node 1.
    /// </summary>
    protected void ParseOptionalToken(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0) return;
        WayPointList tempPoints = WayPointListCache.Get();
        try
        {
            tempPoints.CopyFrom(wayPoints);
            if (
                CheckLAToken(tempPoints, new int[] { 535, 534, 533, 410, 4, 531, 93, 527, 250, 494, 530, 493, 526, 244, 528, 532, 529, 5, 42, 525, 3 })
                )
            {
                AddWayNode(tempPoints, 0);
            }
            if (
                CheckLAToken(wayPoints, new int[] { 30 })
                )
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 30);
            }
            // Both paths are merged before the caller's ParseSourceTail runs on them.
            wayPoints.AddFrom(tempPoints);
        }
        finally
        {
            WayPointListCache.Put(tempPoints);
        }
    }
    /// <summary>
    /// Optional ParseBasicTerm terminated by token 9. The same 21-token set gates both the skip
    /// path and the taken branch, so when the next token is in that set both are kept and later
    /// tokens decide between them.
    /// </summary>
    protected void ParseTerminatedClause(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0) return;
        WayPointList tempPoints = WayPointListCache.Get();
        try
        {
            tempPoints.CopyFrom(wayPoints);
            if (
                CheckLAToken(tempPoints, new int[] { 535, 534, 533, 410, 4, 531, 93, 527, 250, 494, 530, 493, 526, 244, 528, 532, 529, 5, 42, 525, 3 })
                )
            {
                AddWayNode(tempPoints, 0);
            }
            if (
                CheckLAToken(wayPoints, new int[] { 535, 534, 533, 410, 4, 531, 93, 527, 250, 494, 530, 493, 526, 244, 528, 532, 529, 5, 42, 525, 3 })
                )
            {
                AddWayNode(wayPoints, 1);
                ParseBasicTerm(wayPoints);
                // A way point that reaches here without 9 next is dropped by Expect, while the
                // skip path still survives.
                Expect(wayPoints, 9);
            }
            wayPoints.AddFrom(tempPoints);
        }
        finally
        {
            WayPointListCache.Put(tempPoints);
        }
    }
    /// <summary>
    /// Zero or more ParseExistsTail items, collected with node 0 per repetition count. The
    /// lookahead set equals the union of the three sets ParseWayTerms tests: {10}, {97} and {362,
    /// 173, 200, 225, 216}.
    /// </summary>
    protected void ParseRepeatedTerms(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0) return;
        WayPointList tempPoints = WayPointListCache.Get();
        try
        {
            tempPoints.CopyFrom(wayPoints);
            AddWayNode(tempPoints, 0);
            do
            {
                if (
                    CheckLAToken(wayPoints, new int[] { 362, 216, 173, 200, 225, 10, 97 })
                    )
                {
                    AddWayNode(wayPoints, 1);
                    ParseExistsTail(wayPoints);
                    ListAddWithWayNode(tempPoints, wayPoints, 0);
                }
            }
            while (wayPoints.Count != 0);
            wayPoints.MoveFrom(tempPoints);
        }
        finally
        {
            WayPointListCache.Put(tempPoints);
        }
    }
    /// <summary>
    /// Three-way choice in which branches 1 and 2 test the identical set and both begin with
    /// ParseLikeTail. Which one survives is decided by what follows ParseLikeTail: token 485 with a
    /// ParseCaseTail section closed by 486, or ParseOptionalPrefix.
    /// </summary>
    protected void ParseKeywordAlternatives(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0) return;
        WayPointList tempPoints = WayPointListCache.Get();
        try
        {
            tempPoints.MoveFrom(wayPoints);
            WayPointList temp2 = WayPointListCache.Get();
            try
            {
                wayPoints.CopyFrom(tempPoints);
                if (
                    CheckLAToken(wayPoints, new int[] { 485 })
                    )
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 485);
                    // ParseBracketedOptional matches the remainder, and each of its branches ends
                    // with Expect(486).
                    ParseBracketedOptional(wayPoints);
                    temp2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(tempPoints);
                if (
                    CheckLAToken(wayPoints, new int[] { 535, 534, 533, 410, 4, 531, 93, 527, 250, 494, 530, 493, 526, 244, 528, 532, 529, 5, 42, 525, 3 })
                    )
                {
                    AddWayNode(wayPoints, 1);
                    ParseLikeTail(wayPoints);
                    Expect(wayPoints, 485);
                    ParseCaseTail(wayPoints);
                    Expect(wayPoints, 486);
                    // ParseOptionalTail may be skipped, so this branch can end right after token
                    // 486.
                    ParseOptionalTail(wayPoints);
                    temp2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(tempPoints);
                if (
                    CheckLAToken(wayPoints, new int[] { 535, 534, 533, 410, 4, 531, 93, 527, 250, 494, 530, 493, 526, 244, 528, 532, 529, 5, 42, 525, 3 })
                    )
                {
                    AddWayNode(wayPoints, 2);
                    ParseLikeTail(wayPoints);
                    ParseOptionalPrefix(wayPoints);
                    temp2.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(temp2);
            }
            finally
            {
                WayPointListCache.Put(temp2);
            }
        }
        finally
        {
            WayPointListCache.Put(tempPoints);
        }
    }
    /// <summary>
    /// Two branches that both accept 485 as the next token. In that case both run on separate
    /// copies, and each must finish with its own Expect(486) to keep its way points.
    /// </summary>
    protected void ParseBracketedOptional(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0) return;
        WayPointList tempPoints = WayPointListCache.Get();
        try
        {
            tempPoints.MoveFrom(wayPoints);
            WayPointList temp2 = WayPointListCache.Get();
            try
            {
                wayPoints.CopyFrom(tempPoints);
                if (
                    CheckLAToken(wayPoints, new int[] { 535, 534, 533, 531, 410, 4, 244, 93, 527, 250, 494, 530, 493, 485, 526, 528, 532, 529, 5, 42, 525, 3 })
                    )
                {
                    // Branch 0 is ParseNullTest followed by token 486. Its lookahead set is the
                    // 21-token set plus 485.
                    AddWayNode(wayPoints, 0);
                    ParseNullTest(wayPoints);
                    Expect(wayPoints, 486);
                    temp2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(tempPoints);
                if (
                    CheckLAToken(wayPoints, new int[] { 485, 376, 377 })
                    )
                {
                    // Branch 1 is ParseFunctionCall, token 486, then the optional
                    // ParseOptionalAlias and ParseBracketedSuffix. The last two can both be
                    // skipped.
                    AddWayNode(wayPoints, 1);
                    ParseFunctionCall(wayPoints);
                    Expect(wayPoints, 486);
                    ParseOptionalAlias(wayPoints);
                    ParseBracketedSuffix(wayPoints);
                    temp2.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(temp2);
            }
            finally
            {
                WayPointListCache.Put(temp2);
            }
        }
        finally
        {
            WayPointListCache.Put(tempPoints);
        }
    }
    /// <summary>
    /// Optional ParseIsTail, gated by the 21-token set plus 30. The skip path is tagged with node 0
    /// unconditionally. The body is identical to ParseOptionalTail and ParseOptionalPrefix, so a
    /// change to one may need to be made to all three.
    /// </summary>
    protected void ParseOptionalAlias(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0) return;
        WayPointList tempPoints = WayPointListCache.Get();
        try
        {
            tempPoints.CopyFrom(wayPoints);
            AddWayNode(tempPoints, 0);
            if (
                CheckLAToken(wayPoints, new int[] { 535, 534, 533, 531, 410, 4, 244, 527, 93, 30, 250, 494, 530, 493, 526, 528, 532, 529, 5, 42, 525, 3 })
                )
            {
                AddWayNode(wayPoints, 1);
                ParseIsTail(wayPoints);
            }
            wayPoints.AddFrom(tempPoints);
        }
        finally
        {
            WayPointListCache.Put(tempPoints);
        }
    }
    /// <summary>
    /// Optional section made of token 485, ParseValueList and token 486. The skip path is always
    /// kept with node 0.
    /// </summary>
    protected void ParseBracketedSuffix(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0) return;
        WayPointList tempPoints = WayPointListCache.Get();
        try
        {
            tempPoints.CopyFrom(wayPoints);
            AddWayNode(tempPoints, 0);
            if (
                CheckLAToken(wayPoints, new int[] { 485 })
                )
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 485);
                ParseValueList(wayPoints);
                Expect(wayPoints, 486);
            }
            wayPoints.AddFrom(tempPoints);
        }
        finally
        {
            WayPointListCache.Put(tempPoints);
        }
    }
    /// <summary>
    /// Used by branch 1 of ParseKeywordAlternatives after its closing 486. It has the same body as
    /// ParseOptionalAlias.
    /// </summary>
    protected void ParseOptionalTail(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0) return;
        WayPointList tempPoints = WayPointListCache.Get();
        try
        {
            tempPoints.CopyFrom(wayPoints);
            AddWayNode(tempPoints, 0);
            if (
                CheckLAToken(wayPoints, new int[] { 535, 534, 533, 531, 410, 4, 244, 527, 93, 30, 250, 494, 530, 493, 526, 528, 532, 529, 5, 42, 525, 3 })
                )
            {
                AddWayNode(wayPoints, 1);
                ParseIsTail(wayPoints);
            }
            wayPoints.AddFrom(tempPoints);
        }
        finally
        {
            WayPointListCache.Put(tempPoints);
        }
    }
    /// <summary>
    /// Used by branch 2 of ParseKeywordAlternatives right after ParseLikeTail. It has the same body
    /// as ParseOptionalAlias.
    /// </summary>
    protected void ParseOptionalPrefix(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0) return;
        WayPointList tempPoints = WayPointListCache.Get();
        try
        {
            tempPoints.CopyFrom(wayPoints);
            AddWayNode(tempPoints, 0);
            if (
                CheckLAToken(wayPoints, new int[] { 535, 534, 533, 531, 410, 4, 244, 527, 93, 30, 250, 494, 530, 493, 526, 528, 532, 529, 5, 42, 525, 3 })
                )
            {
                AddWayNode(wayPoints, 1);
                ParseIsTail(wayPoints);
            }
            wayPoints.AddFrom(tempPoints);
        }
        finally
        {
            WayPointListCache.Put(tempPoints);
        }
    }
    /// <summary>
    /// Three-way choice. Branch 0 is token 10 then ParseSortOrder. Branch 1 is tokens 97 and 216
    /// then ParseSortOrder. Branch 2 is an optional keyword group, token 216, ParseSortOrder,
    /// ParseTableReferenceList, token 292 and ParseParenthesized. All three sets are disjoint, so
    /// at most one branch is entered for a given next token.
    /// </summary>
    protected void ParseWayTerms(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0) return;
        WayPointList tempPoints = WayPointListCache.Get();
        try
        {
            tempPoints.MoveFrom(wayPoints);
            WayPointList temp2 = WayPointListCache.Get();
            try
            {
                wayPoints.CopyFrom(tempPoints);
                if (
                    CheckLAToken(wayPoints, new int[] { 10 })
                    )
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 10);
                    ParseSortOrder(wayPoints);
                    temp2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(tempPoints);
                if (
                    CheckLAToken(wayPoints, new int[] { 97 })
                    )
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 97);
                    Expect(wayPoints, 216);
                    ParseSortOrder(wayPoints);
                    temp2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(tempPoints);
                // This set is the union of the two sets ParseOptionalLeadingKeyword tests. For
                // example, with 173 next, the path runs through ParseOptionalLeadingKeyword branch
                // 0, ParseSingleOrPair branch 1 and ParseKeywordChoice branch 2, which consumes
                // 173. ParseOptionalCondition then runs before Expect(216) here.
                if (
                    CheckLAToken(wayPoints, new int[] { 362, 173, 200, 225, 216 })
                    )
                {
                    AddWayNode(wayPoints, 2);
                    ParseOptionalLeadingKeyword(wayPoints);
                    Expect(wayPoints, 216);
                    ParseSortOrder(wayPoints);
                    ParseTableReferenceList(wayPoints);
                    Expect(wayPoints, 292);
                    ParseParenthesized(wayPoints);
                    temp2.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(temp2);
            }
            finally
            {
                WayPointListCache.Put(temp2);
            }
        }
        finally
        {
            WayPointListCache.Put(tempPoints);
        }
    }
    /// <summary>
    /// Either a keyword group or nothing. Branch 1 tests for 216 but consumes nothing, leaving that
    /// token for the Expect(216) that ParseWayTerms runs next.
    /// </summary>
    protected void ParseOptionalLeadingKeyword(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0) return;
        WayPointList tempPoints = WayPointListCache.Get();
        try
        {
            tempPoints.MoveFrom(wayPoints);
            WayPointList temp2 = WayPointListCache.Get();
            try
            {
                wayPoints.CopyFrom(tempPoints);
                if (
                    CheckLAToken(wayPoints, new int[] { 362, 173, 200, 225 })
                    )
                {
                    AddWayNode(wayPoints, 0);
                    ParseSingleOrPair(wayPoints);
                    temp2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(tempPoints);
                if (
                    CheckLAToken(wayPoints, new int[] { 216 })
                    )
                {
                    // No Expect here: the way points pass through tagged with node 1, with 216
                    // still next.
                    AddWayNode(wayPoints, 1);
                    temp2.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(temp2);
            }
            finally
            {
                WayPointListCache.Put(temp2);
            }
        }
        finally
        {
            WayPointListCache.Put(tempPoints);
        }
    }
    /// <summary>
    /// Either token 200 alone, or one of 362, 173 or 225 followed by the optional
    /// ParseOptionalCondition. The two sets are disjoint, so only one branch runs.
    /// </summary>
    protected void ParseSingleOrPair(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0) return;
        WayPointList tempPoints = WayPointListCache.Get();
        try
        {
            tempPoints.MoveFrom(wayPoints);
            WayPointList temp2 = WayPointListCache.Get();
            try
            {
                wayPoints.CopyFrom(tempPoints);
                if (
                    CheckLAToken(wayPoints, new int[] { 200 })
                    )
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 200);
                    temp2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(tempPoints);
                if (
                    CheckLAToken(wayPoints, new int[] { 362, 173, 225 })
                    )
                {
                    AddWayNode(wayPoints, 1);
                    ParseKeywordChoice(wayPoints);
                    ParseOptionalCondition(wayPoints);
                    temp2.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(temp2);
            }
            finally
            {
                WayPointListCache.Put(temp2);
            }
        }
        finally
        {
            WayPointListCache.Put(tempPoints);
        }
    }
    /// <summary>
    /// Consumes exactly one of 225, 362 or 173, tagged with node 0, 1 or 2 in that order. The three
    /// sets are single and distinct, so at most one branch contributes to temp2.
    /// </summary>
    protected void ParseKeywordChoice(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0) return;
        WayPointList tempPoints = WayPointListCache.Get();
        try
        {
            tempPoints.MoveFrom(wayPoints);
            WayPointList temp2 = WayPointListCache.Get();
            try
            {
                wayPoints.CopyFrom(tempPoints);
                if (
                    CheckLAToken(wayPoints, new int[] { 225 })
                    )
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 225);
                    temp2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(tempPoints);
                if (
                    CheckLAToken(wayPoints, new int[] { 362 })
                    )
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 362);
                    temp2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(tempPoints);
                if (
                    CheckLAToken(wayPoints, new int[] { 173 })
                    )
                {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 173);
                    temp2.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(temp2);
            }
            finally
            {
                WayPointListCache.Put(temp2);
            }
        }
        finally
        {
            WayPointListCache.Put(tempPoints);
        }
    }
    /// <summary>
    /// Optional token 300. The skip path gets node 0 only when 216 is next, which is the token
    /// ParseWayTerms expects after the keyword group ending here.
    /// </summary>
    protected void ParseOptionalCondition(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0) return;
        WayPointList tempPoints = WayPointListCache.Get();
        try
        {
            tempPoints.CopyFrom(wayPoints);
            if (
                CheckLAToken(tempPoints, new int[] { 216 })
                )
            {
                AddWayNode(tempPoints, 0);
            }
            if (
                CheckLAToken(wayPoints, new int[] { 300 })
                )
            {
                AddWayNode(wayPoints, 1);
                // The taken path consumes 300 and is tagged with node 1. Its way points are then
                // merged with the skip path for the caller.
                Expect(wayPoints, 300);
            }
            wayPoints.AddFrom(tempPoints);
        }
        finally
        {
            WayPointListCache.Put(tempPoints);
        }
    }
}
}
