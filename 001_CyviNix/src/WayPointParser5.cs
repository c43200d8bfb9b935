/*
 * Recognizes optional, repeated and alternative grammar fragments over a whole set of waypoints at
 * once. Each method takes a WayPointList, runs the fragment's lookahead checks and sub-parses on
 * it, and leaves in the same list whatever the fragment's branches produce. Optional methods copy
 * the incoming set, tag the copy as the skip branch with AddWayNode index 0, run the take branch
 * on the live list under index 1, and then merge the copy back so both outcomes go on. Repetition
 * methods keep an accumulating copy and loop until the live list is empty, while alternative
 * methods run every branch from its own copy of the starting set and move the union back. An empty
 * list on entry means no live path, so every method returns at once and a dead end passes through
 * its callers unchanged.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser5: BaseParser
{
    /// <summary>
    /// Hands the scanner and SQL context to BaseParser unchanged.
    /// </summary>
    public WayPointParser5(BaseScanner scanner, BaseSQLContext context) : base(scanner, context) { }

    /// <summary>
    /// Optional single token 24. The skip branch is the copy tagged 0, and the take branch is the
    /// live list tagged 1, which must then match token 24.
    /// </summary>
    protected void ParseOptional24(WayPointList waypoints)
    {
        // An empty set means no path reached this point. Returning early keeps a dead path empty
        // for the caller without borrowing any list.
        if (waypoints.Count == 0)
            return;

        WayPointList SavedWayPoints = WayPointListCache.Get();
        try
        {
        // The copy has to be taken before the take branch changes the live list, because it stands
        // for the input with the optional part left out.
        SavedWayPoints.CopyFrom(waypoints);
        AddWayNode(SavedWayPoints, 0);
        {
            if (CheckLAToken(waypoints, new int[] {24}))
            {
                AddWayNode(waypoints, 1);
                Expect(waypoints, 24);
            }
        }
        // Merging the skip copy back after the take branch keeps both outcomes in the list.
        // Without the merge, input that lacks token 24 would leave no path.
        waypoints.AddFrom(SavedWayPoints);
        }
        finally
        {
            // Returning the borrowed list in finally keeps WayPointListCache balanced even when a
            // nested call throws.
            WayPointListCache.Put(SavedWayPoints);
        }
    }

    /// <summary>
    /// Optional parenthesized list guarded by token 25. The token is not expected here, so
    /// ParseParenthesizedList starts at token 25 and has to consume it.
    /// </summary>
    protected void ParseOptionalBlock25(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SavedWayPoints = WayPointListCache.Get();
        try
        {
        SavedWayPoints.CopyFrom(waypoints);
        AddWayNode(SavedWayPoints, 0);
        {
            if (CheckLAToken(waypoints, new int[] {25}))
            {
                AddWayNode(waypoints, 1);
                ParseParenthesizedList(waypoints);
            }
        }
        waypoints.AddFrom(SavedWayPoints);
        }
        finally
        {
            WayPointListCache.Put(SavedWayPoints);
        }
    }

    /// <summary>
    /// Same skip/take shape, guarded by token 31, which is left for ParseKeywordClause2 to consume.
    /// </summary>
    protected void ParseOptional31Clause(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SavedWayPoints = WayPointListCache.Get();
        try
        {
        SavedWayPoints.CopyFrom(waypoints);
        AddWayNode(SavedWayPoints, 0);
        {
            if (CheckLAToken(waypoints, new int[] {31}))
            {
                AddWayNode(waypoints, 1);
                ParseKeywordClause2(waypoints);
            }
        }
        waypoints.AddFrom(SavedWayPoints);
        }
        finally
        {
            WayPointListCache.Put(SavedWayPoints);
        }
    }

    /// <summary>
    /// Same body as ParseOptional24: optional token 24, with the skip copy tagged 0 and the take
    /// branch tagged 1.
    /// </summary>
    protected void ParseOptionalTerminal24(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SavedWayPoints = WayPointListCache.Get();
        try
        {
        SavedWayPoints.CopyFrom(waypoints);
        AddWayNode(SavedWayPoints, 0);
        {
            if (CheckLAToken(waypoints, new int[] {24}))
            {
                AddWayNode(waypoints, 1);
                Expect(waypoints, 24);
            }
        }
        waypoints.AddFrom(SavedWayPoints);
        }
        finally
        {
            WayPointListCache.Put(SavedWayPoints);
        }
    }

    /// <summary>
    /// Zero or more groups, each made of one of the tokens 33, 35 or 36 followed by a comparison
    /// term. The lookahead set is exactly the first tokens of ParseClauseAlternatives' three
    /// branches.
    /// </summary>
    protected void ParseRepeatedClauseGroup(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SavedWayPoints = WayPointListCache.Get();
        try
        {
        SavedWayPoints.CopyFrom(waypoints);
        // The copy tagged 0 stands for zero repetitions and also collects the result of every
        // pass.
        AddWayNode(SavedWayPoints, 0);
        {
            // Each pass works on what the previous pass left, and ListAddWithWayNode adds that
            // pass's result to the collected copy under index 0. For input 33 t 35 u, the copy
            // ends up holding the start, the state after one group and the state after two groups.
            // The loop ends only when the live list becomes empty, so it relies on the lookahead
            // check or the nested parses clearing entries that cannot continue.
            do
            {
                if (CheckLAToken(waypoints, new int[] {35, 33, 36}))
                {
                    AddWayNode(waypoints, 1);
                    ParseClauseAlternatives(waypoints);
                    ParseComparisonTerm(waypoints);
                    ListAddWithWayNode(SavedWayPoints, waypoints, 0);
                }
            } while (!(waypoints.Count == 0));
        }
        // The loop only exits with the live list empty, so the collected copy becomes the whole
        // output.
        waypoints.MoveFrom(SavedWayPoints);
        }
        finally
        {
            WayPointListCache.Put(SavedWayPoints);
        }
    }

    /// <summary>
    /// Chooses among tokens 33, 35 and 36 by trying every branch rather than stopping at the first
    /// that fits, and leaves the union of their results. If no branch is taken, nothing is added to
    /// SourceWS and the list comes back empty.
    /// </summary>
    protected void ParseClauseAlternatives(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SourceW4 = WayPointListCache.Get();
        try
        {
        // The incoming set is moved into SourceW4 so each branch below can restart from an
        // identical copy of it. SourceWS gathers what each branch produces.
        SourceW4.MoveFrom(waypoints);
        WayPointList SourceWS = WayPointListCache.Get();
        try
        {
        // Branch 0 is token 33 followed by the optional token 34 that ParseOptionalPairA handles.
        waypoints.CopyFrom(SourceW4);
        {
            if (CheckLAToken(waypoints, new int[] {33}))
            {
                AddWayNode(waypoints, 0);
                Expect(waypoints, 33);
                ParseOptionalPairA(waypoints);
                SourceWS.AddFrom(waypoints);
            }
        }
        // Re-copying from SourceW4 discards whatever branch 0 left in the live list, so branch 1
        // starts from the original input.
        waypoints.CopyFrom(SourceW4);
        {
            if (CheckLAToken(waypoints, new int[] {35}))
            {
                AddWayNode(waypoints, 1);
                Expect(waypoints, 35);
                SourceWS.AddFrom(waypoints);
            }
        }
        waypoints.CopyFrom(SourceW4);
        {
            if (CheckLAToken(waypoints, new int[] {36}))
            {
                AddWayNode(waypoints, 2);
                Expect(waypoints, 36);
                SourceWS.AddFrom(waypoints);
            }
        }
        // Only results gathered in SourceWS survive. The inner finally returns SourceWS before the
        // outer one returns SourceW4, the reverse of the order they were borrowed.
        waypoints.MoveFrom(SourceWS);
        }
        finally
        {
            WayPointListCache.Put(SourceWS);
        }
        }
        finally
        {
            WayPointListCache.Put(SourceW4);
        }
    }

    /// <summary>
    /// Optional token 34 whose skip branch depends on the token that follows it.
    /// </summary>
    protected void ParseOptionalPairA(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SavedWayPoints = WayPointListCache.Get();
        try
        {
        SavedWayPoints.CopyFrom(waypoints);
        {
            // Token 39 is checked on the copy rather than the live list, so this test bears only
            // on the skip branch, which is tagged 0 only when the test passes. The merge at the
            // end adds back whatever the check leaves in the copy.
            if (CheckLAToken(SavedWayPoints, new int[] {39}))
            {
                AddWayNode(SavedWayPoints, 0);
            }
        }
        {
            if (CheckLAToken(waypoints, new int[] {34}))
            {
                AddWayNode(waypoints, 1);
                Expect(waypoints, 34);
            }
        }
        waypoints.AddFrom(SavedWayPoints);
        }
        finally
        {
            WayPointListCache.Put(SavedWayPoints);
        }
    }

    /// <summary>
    /// Zero or more repetitions of token 27 followed by set items, built like
    /// ParseRepeatedClauseGroup. The copy tagged 0 holds the zero-repetition case and collects each
    /// pass.
    /// </summary>
    protected void ParseRepeatedItem27(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SavedWayPoints = WayPointListCache.Get();
        try
        {
        SavedWayPoints.CopyFrom(waypoints);
        AddWayNode(SavedWayPoints, 0);
        {
            do
            {
                if (CheckLAToken(waypoints, new int[] {27}))
                {
                    AddWayNode(waypoints, 1);
                    // Unlike the clause group, the separator token 27 is consumed here before
                    // ParseSetItems runs.
                    Expect(waypoints, 27);
                    ParseSetItems(waypoints);
                    ListAddWithWayNode(SavedWayPoints, waypoints, 0);
                }
            } while (!(waypoints.Count == 0));
        }
        waypoints.MoveFrom(SavedWayPoints);
        }
        finally
        {
            WayPointListCache.Put(SavedWayPoints);
        }
    }

    /// <summary>
    /// Three branches that all start with token 1: the sequence 1 32 1, the sequence 1 27 1, and a
    /// lone 1.
    /// </summary>
    protected void ParseSpacedAlternatives(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SourceW4 = WayPointListCache.Get();
        try
        {
        SourceW4.MoveFrom(waypoints);
        WayPointList SourceWS = WayPointListCache.Get();
        try
        {
        waypoints.CopyFrom(SourceW4);
        {
            // Every branch passes the same lookahead test on token 1, so any input starting with 1
            // enters all three branches. Which branches go on is settled by the Expect calls that
            // follow, and every result is merged. For input 1 27 1, branch 0 meets 27 where it
            // expects 32, while branch 1 runs to the end and branch 2 stops after the first token.
            if (CheckLAToken(waypoints, new int[] {1}))
            {
                AddWayNode(waypoints, 0);
                Expect(waypoints, 1);
                Expect(waypoints, 32);
                Expect(waypoints, 1);
                SourceWS.AddFrom(waypoints);
            }
        }
        waypoints.CopyFrom(SourceW4);
        {
            if (CheckLAToken(waypoints, new int[] {1}))
            {
                AddWayNode(waypoints, 1);
                Expect(waypoints, 1);
                Expect(waypoints, 27);
                Expect(waypoints, 1);
                SourceWS.AddFrom(waypoints);
            }
        }
        waypoints.CopyFrom(SourceW4);
        {
            if (CheckLAToken(waypoints, new int[] {1}))
            {
                AddWayNode(waypoints, 2);
                Expect(waypoints, 1);
                SourceWS.AddFrom(waypoints);
            }
        }
        waypoints.MoveFrom(SourceWS);
        }
        finally
        {
            WayPointListCache.Put(SourceWS);
        }
        }
        finally
        {
            WayPointListCache.Put(SourceW4);
        }
    }

    /// <summary>
    /// Same body as ParseOptionalBlock25.
    /// </summary>
    protected void ParseOptionalBlockAlt(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SavedWayPoints = WayPointListCache.Get();
        try
        {
        SavedWayPoints.CopyFrom(waypoints);
        AddWayNode(SavedWayPoints, 0);
        {
            if (CheckLAToken(waypoints, new int[] {25}))
            {
                AddWayNode(waypoints, 1);
                ParseParenthesizedList(waypoints);
            }
        }
        waypoints.AddFrom(SavedWayPoints);
        }
        finally
        {
            WayPointListCache.Put(SavedWayPoints);
        }
    }

    /// <summary>
    /// Same body as ParseOptional31Clause.
    /// </summary>
    protected void ParseOptional31Alt(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SavedWayPoints = WayPointListCache.Get();
        try
        {
        SavedWayPoints.CopyFrom(waypoints);
        AddWayNode(SavedWayPoints, 0);
        {
            if (CheckLAToken(waypoints, new int[] {31}))
            {
                AddWayNode(waypoints, 1);
                ParseKeywordClause2(waypoints);
            }
        }
        waypoints.AddFrom(SavedWayPoints);
        }
        finally
        {
            WayPointListCache.Put(SavedWayPoints);
        }
    }

    /// <summary>
    /// Optional token 28 followed by a unary operand, with skip branch 0 and take branch 1.
    /// </summary>
    protected void ParseOptional28(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SavedWayPoints = WayPointListCache.Get();
        try
        {
        SavedWayPoints.CopyFrom(waypoints);
        AddWayNode(SavedWayPoints, 0);
        {
            if (CheckLAToken(waypoints, new int[] {28}))
            {
                AddWayNode(waypoints, 1);
                Expect(waypoints, 28);
                ParseUnaryOperand(waypoints);
            }
        }
        waypoints.AddFrom(SavedWayPoints);
        }
        finally
        {
            WayPointListCache.Put(SavedWayPoints);
        }
    }

    /// <summary>
    /// Optional choice of token 29 or 30. The lookahead set {30, 29} is the union of the first
    /// tokens of ParseRangeAlternatives' two branches, so the take branch is only entered when one
    /// of them can match.
    /// </summary>
    protected void ParseOptionalRange(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SavedWayPoints = WayPointListCache.Get();
        try
        {
        SavedWayPoints.CopyFrom(waypoints);
        AddWayNode(SavedWayPoints, 0);
        {
            if (CheckLAToken(waypoints, new int[] {30, 29}))
            {
                AddWayNode(waypoints, 1);
                ParseRangeAlternatives(waypoints);
            }
        }
        waypoints.AddFrom(SavedWayPoints);
        }
        finally
        {
            WayPointListCache.Put(SavedWayPoints);
        }
    }

    /// <summary>
    /// Token 29 under index 0 or token 30 under index 1. A single next token can satisfy at most
    /// one of the two checks.
    /// </summary>
    protected void ParseRangeAlternatives(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SourceW4 = WayPointListCache.Get();
        try
        {
        SourceW4.MoveFrom(waypoints);
        WayPointList SourceWS = WayPointListCache.Get();
        try
        {
        waypoints.CopyFrom(SourceW4);
        {
            if (CheckLAToken(waypoints, new int[] {29}))
            {
                AddWayNode(waypoints, 0);
                Expect(waypoints, 29);
                SourceWS.AddFrom(waypoints);
            }
        }
        waypoints.CopyFrom(SourceW4);
        {
            if (CheckLAToken(waypoints, new int[] {30}))
            {
                AddWayNode(waypoints, 1);
                Expect(waypoints, 30);
                SourceWS.AddFrom(waypoints);
            }
        }
        waypoints.MoveFrom(SourceWS);
        }
        finally
        {
            WayPointListCache.Put(SourceWS);
        }
        }
        finally
        {
            WayPointListCache.Put(SourceW4);
        }
    }

    /// <summary>
    /// Zero or more occurrences of token 56 followed by a value expression, accumulated in the
    /// tagged copy as in the other repetition methods.
    /// </summary>
    protected void ParseRepeatedItem56(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SavedWayPoints = WayPointListCache.Get();
        try
        {
        SavedWayPoints.CopyFrom(waypoints);
        AddWayNode(SavedWayPoints, 0);
        {
            do
            {
                if (CheckLAToken(waypoints, new int[] {56}))
                {
                    AddWayNode(waypoints, 1);
                    Expect(waypoints, 56);
                    ParseValueExpression2(waypoints);
                    ListAddWithWayNode(SavedWayPoints, waypoints, 0);
                }
            } while (!(waypoints.Count == 0));
        }
        waypoints.MoveFrom(SavedWayPoints);
        }
        finally
        {
            WayPointListCache.Put(SavedWayPoints);
        }
    }

    /// <summary>
    /// Four branches: token 4, 5 or 6 alone under indices 0 to 2, or a block under index 3. Results
    /// from every branch taken are merged.
    /// </summary>
    protected void ParseOptionalAlternatives4To6(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SourceW4 = WayPointListCache.Get();
        try
        {
        SourceW4.MoveFrom(waypoints);
        WayPointList SourceWS = WayPointListCache.Get();
        try
        {
        waypoints.CopyFrom(SourceW4);
        {
            if (CheckLAToken(waypoints, new int[] {4}))
            {
                AddWayNode(waypoints, 0);
                Expect(waypoints, 4);
                SourceWS.AddFrom(waypoints);
            }
        }
        waypoints.CopyFrom(SourceW4);
        {
            if (CheckLAToken(waypoints, new int[] {5}))
            {
                AddWayNode(waypoints, 1);
                Expect(waypoints, 5);
                SourceWS.AddFrom(waypoints);
            }
        }
        waypoints.CopyFrom(SourceW4);
        {
            if (CheckLAToken(waypoints, new int[] {6}))
            {
                AddWayNode(waypoints, 2);
                Expect(waypoints, 6);
                SourceWS.AddFrom(waypoints);
            }
        }
        waypoints.CopyFrom(SourceW4);
        {
            // Entries whose next token is in this set are handed to ParseBlock under index 3. The
            // set shares none of tokens 4, 5 and 6, so this branch never overlaps the first three.
            if (CheckLAToken(waypoints, new int[] {14, 143, 61, 117, 18, 17, 15, 98, 19, 16}))
            {
                AddWayNode(waypoints, 3);
                ParseBlock(waypoints);
                SourceWS.AddFrom(waypoints);
            }
        }
        waypoints.MoveFrom(SourceWS);
        }
        finally
        {
            WayPointListCache.Put(SourceWS);
        }
        }
        finally
        {
            WayPointListCache.Put(SourceW4);
        }
    }

    /// <summary>
    /// Optional part guarded by token 45, which is left for ParseLikePrefix to consume.
    /// </summary>
    protected void ParseOptional45(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SavedWayPoints = WayPointListCache.Get();
        try
        {
        SavedWayPoints.CopyFrom(waypoints);
        AddWayNode(SavedWayPoints, 0);
        {
            if (CheckLAToken(waypoints, new int[] {45}))
            {
                AddWayNode(waypoints, 1);
                ParseLikePrefix(waypoints);
            }
        }
        waypoints.AddFrom(SavedWayPoints);
        }
        finally
        {
            WayPointListCache.Put(SavedWayPoints);
        }
    }

    /// <summary>
    /// Optional token 37 followed by a simple operand.
    /// </summary>
    protected void ParseOptional37(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SavedWayPoints = WayPointListCache.Get();
        try
        {
        SavedWayPoints.CopyFrom(waypoints);
        AddWayNode(SavedWayPoints, 0);
        {
            if (CheckLAToken(waypoints, new int[] {37}))
            {
                AddWayNode(waypoints, 1);
                Expect(waypoints, 37);
                ParseSimpleOperand(waypoints);
            }
        }
        waypoints.AddFrom(SavedWayPoints);
        }
        finally
        {
            WayPointListCache.Put(SavedWayPoints);
        }
    }

    /// <summary>
    /// Optional part guarded by token 41, which is left for ParseInTail to consume.
    /// </summary>
    protected void ParseOptional41(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SavedWayPoints = WayPointListCache.Get();
        try
        {
        SavedWayPoints.CopyFrom(waypoints);
        AddWayNode(SavedWayPoints, 0);
        {
            if (CheckLAToken(waypoints, new int[] {41}))
            {
                AddWayNode(waypoints, 1);
                ParseInTail(waypoints);
            }
        }
        waypoints.AddFrom(SavedWayPoints);
        }
        finally
        {
            WayPointListCache.Put(SavedWayPoints);
        }
    }

    /// <summary>
    /// Optional token 38 followed by a simple operand. It has the same shape as ParseOptional37 but
    /// a different token.
    /// </summary>
    protected void ParseOptional38(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SavedWayPoints = WayPointListCache.Get();
        try
        {
        SavedWayPoints.CopyFrom(waypoints);
        AddWayNode(SavedWayPoints, 0);
        {
            if (CheckLAToken(waypoints, new int[] {38}))
            {
                AddWayNode(waypoints, 1);
                Expect(waypoints, 38);
                ParseSimpleOperand(waypoints);
            }
        }
        waypoints.AddFrom(SavedWayPoints);
        }
        finally
        {
            WayPointListCache.Put(SavedWayPoints);
        }
    }

    /// <summary>
    /// Optional choice of token 34 or 40, written as three branches of which the first is empty.
    /// </summary>
    protected void ParseAlternatives34Or40(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SourceW4 = WayPointListCache.Get();
        try
        {
        SourceW4.MoveFrom(waypoints);
        WayPointList SourceWS = WayPointListCache.Get();
        try
        {
        waypoints.CopyFrom(SourceW4);
        // Branch 0 consumes nothing and has no lookahead test, so the unchanged input is always
        // part of the result. For input 40, the output holds both the state before 40 (index 0)
        // and the state after it (index 2).
        AddWayNode(waypoints, 0);
        SourceWS.AddFrom(waypoints);
        waypoints.CopyFrom(SourceW4);
        {
            if (CheckLAToken(waypoints, new int[] {34}))
            {
                AddWayNode(waypoints, 1);
                Expect(waypoints, 34);
                SourceWS.AddFrom(waypoints);
            }
        }
        waypoints.CopyFrom(SourceW4);
        {
            if (CheckLAToken(waypoints, new int[] {40}))
            {
                AddWayNode(waypoints, 2);
                Expect(waypoints, 40);
                SourceWS.AddFrom(waypoints);
            }
        }
        waypoints.MoveFrom(SourceWS);
        }
        finally
        {
            WayPointListCache.Put(SourceWS);
        }
        }
        finally
        {
            WayPointListCache.Put(SourceW4);
        }
    }

    /// <summary>
    /// Optional case expression, entered only when the next token is in this fourteen-token set.
    /// </summary>
    protected void ParseOptionalSetClause(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SavedWayPoints = WayPointListCache.Get();
        try
        {
        SavedWayPoints.CopyFrom(waypoints);
        AddWayNode(SavedWayPoints, 0);
        {
            if (CheckLAToken(waypoints, new int[] {14, 143, 6, 4, 117, 46, 17, 15, 98, 5, 61, 19, 16, 18}))
            {
                AddWayNode(waypoints, 1);
                ParseCaseExpression2(waypoints);
            }
        }
        waypoints.AddFrom(SavedWayPoints);
        }
        finally
        {
            WayPointListCache.Put(SavedWayPoints);
        }
    }

    /// <summary>
    /// Zero or more repetitions of token 27 followed by a primary operand, collected in the tagged
    /// copy.
    /// </summary>
    protected void ParseRepeatedItem27PrimaryOperand(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SavedWayPoints = WayPointListCache.Get();
        try
        {
        SavedWayPoints.CopyFrom(waypoints);
        AddWayNode(SavedWayPoints, 0);
        {
            do
            {
                if (CheckLAToken(waypoints, new int[] {27}))
                {
                    AddWayNode(waypoints, 1);
                    Expect(waypoints, 27);
                    ParsePrimaryOperand(waypoints);
                    ListAddWithWayNode(SavedWayPoints, waypoints, 0);
                }
            } while (!(waypoints.Count == 0));
        }
        waypoints.MoveFrom(SavedWayPoints);
        }
        finally
        {
            WayPointListCache.Put(SavedWayPoints);
        }
    }

    /// <summary>
    /// Optional list of multiplicative expressions separated by token 27. When the lookahead fits,
    /// one expression is parsed first and ParseRepeatedItem27MultiplicativeExpression then adds any
    /// further 27-prefixed ones.
    /// </summary>
    protected void ParseOptionalSetWithRepeat(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SavedWayPoints = WayPointListCache.Get();
        try
        {
        SavedWayPoints.CopyFrom(waypoints);
        AddWayNode(SavedWayPoints, 0);
        {
            if (CheckLAToken(waypoints, new int[] {14, 61, 141, 143, 20, 46, 76, 4, 60, 142, 10, 18, 21, 146, 138, 145, 98, 3, 12, 71, 13, 58, 144, 16, 77, 64, 15, 140, 11, 75, 117, 19, 147, 80, 1, 62, 7, 74, 65, 78, 8, 6, 2, 42, 70, 79, 17, 59, 5}))
            {
                AddWayNode(waypoints, 1);
                ParseMultiplicativeExpression(waypoints);
                ParseRepeatedItem27MultiplicativeExpression(waypoints);
            }
        }
        waypoints.AddFrom(SavedWayPoints);
        }
        finally
        {
            WayPointListCache.Put(SavedWayPoints);
        }
    }

    /// <summary>
    /// Repeated tail used by ParseOptionalSetWithRepeat. Each pass consumes token 27 and one
    /// multiplicative expression.
    /// </summary>
    protected void ParseRepeatedItem27MultiplicativeExpression(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SavedWayPoints = WayPointListCache.Get();
        try
        {
        SavedWayPoints.CopyFrom(waypoints);
        AddWayNode(SavedWayPoints, 0);
        {
            do
            {
                if (CheckLAToken(waypoints, new int[] {27}))
                {
                    AddWayNode(waypoints, 1);
                    Expect(waypoints, 27);
                    ParseMultiplicativeExpression(waypoints);
                    ListAddWithWayNode(SavedWayPoints, waypoints, 0);
                }
            } while (!(waypoints.Count == 0));
        }
        waypoints.MoveFrom(SavedWayPoints);
        }
        finally
        {
            WayPointListCache.Put(SavedWayPoints);
        }
    }

    /// <summary>
    /// Three branches: token 42 alone, a concatenation closed by token 43, or a primary operand
    /// with an optional trailing part.
    /// </summary>
    protected void ParseAlternativeGroup(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SourceW4 = WayPointListCache.Get();
        try
        {
        SourceW4.MoveFrom(waypoints);
        WayPointList SourceWS = WayPointListCache.Get();
        try
        {
        waypoints.CopyFrom(SourceW4);
        {
            if (CheckLAToken(waypoints, new int[] {42}))
            {
                AddWayNode(waypoints, 0);
                Expect(waypoints, 42);
                SourceWS.AddFrom(waypoints);
            }
        }
        waypoints.CopyFrom(SourceW4);
        {
            // This set overlaps the one for branch 2 below. A next token such as 14 therefore
            // sends the input down both branches, and whatever each yields is kept.
            if (CheckLAToken(waypoints, new int[] {15, 14, 143, 6, 4, 117, 18, 17, 98, 5, 61, 16, 19}))
            {
                AddWayNode(waypoints, 1);
                ParseConcatenation(waypoints);
                Expect(waypoints, 43);
                SourceWS.AddFrom(waypoints);
            }
        }
        waypoints.CopyFrom(SourceW4);
        {
            if (CheckLAToken(waypoints, new int[] {14, 12, 18, 141, 143, 20, 7, 142, 76, 4, 60, 46, 10, 144, 21, 146, 138, 145, 98, 117, 71, 13, 58, 3, 16, 77, 64, 15, 140, 11, 75, 59, 19, 147, 80, 1, 62, 74, 61, 65, 78, 8, 6, 2, 70, 79, 17, 5}))
            {
                AddWayNode(waypoints, 2);
                ParsePrimaryOperand(waypoints);
                ParseOptionalSetPair(waypoints);
                SourceWS.AddFrom(waypoints);
            }
        }
        waypoints.MoveFrom(SourceWS);
        }
        finally
        {
            WayPointListCache.Put(SourceWS);
        }
        }
        finally
        {
            WayPointListCache.Put(SourceW4);
        }
    }

    /// <summary>
    /// Optional part entered on a token from this set, which equals ParseOptional44's skip set plus
    /// token 44. It parses an optional 44 and then an exists predicate.
    /// </summary>
    protected void ParseOptionalSetPair(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SavedWayPoints = WayPointListCache.Get();
        try
        {
        SavedWayPoints.CopyFrom(waypoints);
        AddWayNode(SavedWayPoints, 0);
        {
            if (CheckLAToken(waypoints, new int[] {14, 143, 6, 8, 4, 117, 17, 44, 15, 98, 5, 61, 19, 16, 18}))
            {
                AddWayNode(waypoints, 1);
                ParseOptional44(waypoints);
                ParseExistsPredicate(waypoints);
            }
        }
        waypoints.AddFrom(SavedWayPoints);
        }
        finally
        {
            WayPointListCache.Put(SavedWayPoints);
        }
    }

    /// <summary>
    /// Optional token 44 whose skip branch is tested against the tokens that may follow it.
    /// </summary>
    protected void ParseOptional44(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SavedWayPoints = WayPointListCache.Get();
        try
        {
        SavedWayPoints.CopyFrom(waypoints);
        {
            // For input 44 the copy is not tagged 0, because 44 is not in this set; only the live
            // list moves past 44 under index 1.
            if (CheckLAToken(SavedWayPoints, new int[] {15, 14, 143, 6, 8, 4, 117, 18, 17, 98, 5, 61, 16, 19}))
            {
                AddWayNode(SavedWayPoints, 0);
            }
        }
        {
            if (CheckLAToken(waypoints, new int[] {44}))
            {
                AddWayNode(waypoints, 1);
                Expect(waypoints, 44);
            }
        }
        waypoints.AddFrom(SavedWayPoints);
        }
        finally
        {
            WayPointListCache.Put(SavedWayPoints);
        }
    }

    /// <summary>
    /// Optional unary operand closed by token 139. The skip copy and the take branch are checked
    /// against the same token set, so an entry that passes one check passes the other and both
    /// branches are entered.
    /// </summary>
    protected void ParseOptionalSetEnd139(WayPointList waypoints)
    {
        if (waypoints.Count == 0)
            return;

        WayPointList SavedWayPoints = WayPointListCache.Get();
        try
        {
        SavedWayPoints.CopyFrom(waypoints);
        {
            if (CheckLAToken(SavedWayPoints, new int[] {15, 14, 143, 6, 4, 117, 18, 17, 98, 5, 61, 16, 19}))
            {
                AddWayNode(SavedWayPoints, 0);
            }
        }
        {
            if (CheckLAToken(waypoints, new int[] {15, 14, 143, 6, 4, 117, 18, 17, 98, 5, 61, 16, 19}))
            {
                AddWayNode(waypoints, 1);
                ParseUnaryOperand(waypoints);
                // After the operand, the take branch still needs token 139. Entries that reach it
                // without that token do not carry the closed form into the merge.
                Expect(waypoints, 139);
            }
        }
        waypoints.AddFrom(SavedWayPoints);
        }
        finally
        {
            WayPointListCache.Put(SavedWayPoints);
        }
    }
}
}
