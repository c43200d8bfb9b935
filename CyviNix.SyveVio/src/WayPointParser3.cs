/*
 * Recognizes a group of grammar rules by handing one WayPointList from rule to rule, with each
 * method both reading and rewriting the list it is given, while CheckLAToken, AddWayNode, Expect
 * and ListAddWithWayNode test and extend its entries. Three shapes recur. Optional rules keep a
 * copy of the incoming list as the skip outcome and add it back after trying the taken branch.
 * Repeat rules loop until the working list is empty and then replace it with the gathered copy.
 * Choice rules reset the list from a saved original before each alternative and merge the ones
 * that pass. Every scratch list comes from WayPointListCache and goes back to it in a finally
 * block, and every rule method returns at once on an empty list.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser3 : BaseParser
{
    /// <summary>
    /// Keeps no state of its own: the scanner and SQL context go straight to BaseParser, and every
    /// method below works only through the inherited helpers and the list it is passed.
    /// </summary>
    public WayPointParser3(BaseScanner scannerInstance, BaseSQLContext sqlContext) : base(scannerInstance, sqlContext)
    {
        
    }

    /// <summary>
    /// Repeat rule whose items are each a lone token 515. The zero-item outcome, marker 0 on the
    /// copy, is added only when the lookahead is 524, 344 or 404. ParseCommaSeparatedList has the
    /// same loop but adds that marker unconditionally.
    /// </summary>
    protected void ParseBracketedTermList(WayPointList list)
    {
        // An empty list means nothing reached this rule. Returning leaves it empty, so callers see
        // no result and no pooled list is borrowed.
        if (list.Count == 0)
        {
            return;
        }
        // Borrowed from WayPointListCache. The try/finally returns it to the pool whether the body
        // finishes or a nested call such as Expect throws.
        WayPointList snapshot = WayPointListCache.Get();
        try
        {
            // Copy, not move: list keeps its entries for the loop below, while snapshot becomes
            // the accumulated result, starting as the zero-item outcome.
            snapshot.CopyFrom(list);
            // Tests the copy rather than list, so the zero-item decision is made on the incoming
            // lookahead without touching the entries the loop is about to consume.
            if (CheckLAToken(snapshot, new int[]
            {
                524,
                344,
                404
            }))
            {
                AddWayNode(snapshot, 0);
            }
            // The loop's only exit is list.Count reaching 0, so the calls in the body are what
            // must drain it. Each pass takes the paths still in list one item further.
            do
            {
                if (CheckLAToken(list, new int[]
                {
                    515
                }))
                {
                    // Marker 1 records that another item is being taken. Expect then consumes the
                    // 515 that CheckLAToken only looked at.
                    AddWayNode(list, 1);
                    Expect(list, 515);
                    // Folds the paths that just finished an item into snapshot under marker 0.
                    // Stopping after one, two or more items therefore survives as a result next to
                    // the zero-item copy.
                    ListAddWithWayNode(snapshot, list, 0);
                }
            }
            while (list.Count != 0);
            // By the loop condition list is empty here, so moving the gathered snapshot into it
            // loses nothing and hands the whole result back to the caller.
            list.MoveFrom(snapshot);
        }
        finally
        {
            // Runs on both normal and exceptional exit. After this, snapshot belongs to the pool
            // again and must not be touched.
            WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Optional rule. The skip outcome is the incoming copy, marked 0 only when the lookahead is
    /// 524 or 344. The taken outcome needs token 404 and continues into ParseQueryBody.
    /// </summary>
    protected void ParseOptionalSignedTerm(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList snapshot = WayPointListCache.Get();
        try
        {
            // The copy preserves the state before the optional part, because the taken branch
            // below rewrites list in place.
            snapshot.CopyFrom(list);
            if (CheckLAToken(snapshot, new int[]
            {
                524,
                344
            }))
            {
                AddWayNode(snapshot, 0);
            }
            // Unlike the 515 and 44 branches elsewhere in this class, no Expect follows the 404
            // test. The list goes to ParseQueryBody with only marker 1 added.
            if (CheckLAToken(list, new int[]
            {
                404
            }))
            {
                AddWayNode(list, 1);
                ParseQueryBody(list);
            }
            // AddFrom rather than MoveFrom: list already holds what the taken branch produced, and
            // the skip paths from snapshot are added alongside so both outcomes reach the caller.
            list.AddFrom(snapshot);
        }
        finally
        {
            // Returns the copy to the pool once its entries have been added to list.
            WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Optional rule whose skip outcome, marker 0, is recorded unconditionally. The taken outcome
    /// needs token 275 and continues into ParseJoinList.
    /// </summary>
    protected void ParseTermWithSuffix(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList snapshot = WayPointListCache.Get();
        try
        {
            snapshot.CopyFrom(list);
            // Unconditional here, unlike ParseOptionalSignedTerm: the skip path is kept whatever
            // the lookahead, so later rules decide whether skipping was right.
            AddWayNode(snapshot, 0);
            // For example, with lookahead 275 both the marker-0 copy and the marker-1 path through
            // ParseJoinList come out. With any other lookahead only the copy's paths are added
            // back.
            if (CheckLAToken(list, new int[]
            {
                275
            }))
            {
                AddWayNode(list, 1);
                ParseJoinList(list);
            }
            // Combines taken and skipped paths. The caller cannot tell from the list's size alone
            // which branch any entry came from; the markers record it.
            list.AddFrom(snapshot);
        }
        finally
        {
            WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Repeat rule with zero or more operands. Each iteration starts on 272, 168 or 404, exactly
    /// the tokens ParseComparisonOperator branches on, so an iteration is tried only when at least
    /// one of its alternatives can start.
    /// </summary>
    protected void ParseRepeatedOperand(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList snapshot = WayPointListCache.Get();
        try
        {
            snapshot.CopyFrom(list);
            // Zero repetitions is always a valid outcome here, so the copy is marked before any
            // operand is tried.
            AddWayNode(snapshot, 0);
            do
            {
                // A lookahead outside {272, 168, 404} makes no alternative of
                // ParseComparisonOperator applicable, so the test screens out a call that could
                // only produce an empty list.
                if (CheckLAToken(list, new int[]
                {
                    272,
                    168,
                    404
                }))
                {
                    AddWayNode(list, 1);
                    // When no alternative inside passes, this call leaves list empty, which is
                    // what ends the enclosing do-while.
                    ParseComparisonOperator(list);
                    ListAddWithWayNode(snapshot, list, 0);
                }
            }
            while (list.Count != 0);
            // Hands back the zero-operand copy plus every iteration's folded result. list is empty
            // here by the loop condition.
            list.MoveFrom(snapshot);
        }
        finally
        {
            WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Choice rule with four alternatives, markers 0 to 3. Two of them share token 168:
    /// ParseGroupingPart and ParseTrailer are both tried on it. With lookahead 168 the result
    /// merges both branches, with 272 only ParseColumnList runs, with 404 only
    /// ParseExpressionList2, and with anything else the list comes back empty.
    /// </summary>
    protected void ParseComparisonOperator(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        // Holds the incoming entries for the whole method. MoveFrom takes them out of list so list
        // can be reset freely before each alternative.
        WayPointList original = WayPointListCache.Get();
        try
        {
            original.MoveFrom(list);
            // Collects the surviving paths of every alternative. It is nested inside original's
            // try so both pooled lists are released even if an alternative throws.
            WayPointList merged = WayPointListCache.Get();
            try
            {
                // Reset before every alternative. Without it, each branch would start from
                // whatever the previous branch left in list instead of the common starting point.
                list.CopyFrom(original);
                if (CheckLAToken(list, new int[]
                {
                    168
                }))
                {
                    AddWayNode(list, 0);
                    ParseGroupingPart(list);
                    // Taken only if this branch's lookahead test passed. A failed branch leaves
                    // nothing in merged because list is overwritten at the next reset.
                    merged.AddFrom(list);
                }
                // Same token 168 as the branch above, on a fresh copy of original. Both readings
                // are kept rather than picking one, so the ambiguity is settled by later tokens.
                list.CopyFrom(original);
                if (CheckLAToken(list, new int[]
                {
                    168
                }))
                {
                    AddWayNode(list, 1);
                    ParseTrailer(list);
                    merged.AddFrom(list);
                }
                list.CopyFrom(original);
                if (CheckLAToken(list, new int[]
                {
                    272
                }))
                {
                    AddWayNode(list, 2);
                    ParseColumnList(list);
                    merged.AddFrom(list);
                }
                list.CopyFrom(original);
                if (CheckLAToken(list, new int[]
                {
                    404
                }))
                {
                    AddWayNode(list, 3);
                    ParseExpressionList2(list);
                    merged.AddFrom(list);
                }
                // list becomes the union of all alternatives that passed. If none did, merged is
                // empty and so is list, which ends the loop in ParseRepeatedOperand.
                list.MoveFrom(merged);
                // Returning from inside the try still runs both finally blocks: merged is released
                // first, then original.
                return;
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(original);
        }
    }

    /// <summary>
    /// Repeat rule like ParseBracketedTermList: each item is a lone token 515 consumed by Expect.
    /// Here the zero-item outcome is marked unconditionally.
    /// </summary>
    protected void ParseCommaSeparatedList(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList snapshot = WayPointListCache.Get();
        try
        {
            snapshot.CopyFrom(list);
            // Marker 0 on the untouched copy stands for an empty list of items and is kept
            // whatever follows.
            AddWayNode(snapshot, 0);
            do
            {
                if (CheckLAToken(list, new int[]
                {
                    515
                }))
                {
                    AddWayNode(list, 1);
                    Expect(list, 515);
                    // Each finished item adds its paths back into snapshot, so a sequence of three
                    // 515 tokens yields results for zero, one, two and three items.
                    ListAddWithWayNode(snapshot, list, 0);
                }
            }
            while (list.Count != 0);
            // Whatever the last pass left, list is empty here, so the move returns exactly the
            // gathered outcomes.
            list.MoveFrom(snapshot);
        }
        finally
        {
            WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Repeat rule whose items each start with token 14, which Expect consumes, followed by
    /// whatever ParseParenthesizedClause accepts.
    /// </summary>
    protected void ParseDotSeparatedNames(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList snapshot = WayPointListCache.Get();
        try
        {
            snapshot.CopyFrom(list);
            // The zero-item outcome is recorded before the first token 14 is looked at, so a
            // lookahead other than 14 still returns the copy.
            AddWayNode(snapshot, 0);
            do
            {
                if (CheckLAToken(list, new int[]
                {
                    14
                }))
                {
                    AddWayNode(list, 1);
                    Expect(list, 14);
                    // If ParseParenthesizedClause leaves list empty, this iteration contributes
                    // nothing and the loop ends after folding.
                    ParseParenthesizedClause(list);
                    ListAddWithWayNode(snapshot, list, 0);
                }
            }
            while (list.Count != 0);
            list.MoveFrom(snapshot);
        }
        finally
        {
            WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Repeat rule with zero or more items of the form ParseJoinKind, ParseOptionalComma,
    /// ParseTableName. The loop test accepts 206, 383 and 153, the same three tokens ParseJoinKind
    /// chooses among.
    /// </summary>
    protected void ParseJoinClause(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList snapshot = WayPointListCache.Get();
        try
        {
            snapshot.CopyFrom(list);
            // Zero items is always an acceptable result, so the copy is marked up front.
            AddWayNode(snapshot, 0);
            do
            {
                if (CheckLAToken(list, new int[]
                {
                    206,
                    383,
                    153
                }))
                {
                    AddWayNode(list, 1);
                    // Order matters: the kind token is consumed first, then the optional 44, then
                    // the table name, each call working on the paths the previous one left in
                    // list.
                    ParseJoinKind(list);
                    ParseOptionalComma(list);
                    ParseTableName(list);
                    ListAddWithWayNode(snapshot, list, 0);
                }
            }
            while (list.Count != 0);
            // list is empty at this point by the loop condition, so the move does not discard any
            // iteration's result.
            list.MoveFrom(snapshot);
        }
        finally
        {
            WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Choice rule over three single tokens: 383 as marker 0, 153 as marker 1, 206 as marker 2,
    /// each consumed by Expect. For example, lookahead 153 fails the first and third tests, so
    /// merged ends up holding only the marker-1 paths.
    /// </summary>
    protected void ParseJoinKind(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList original = WayPointListCache.Get();
        try
        {
            // original owns the incoming entries from here, and list is refilled from it before
            // each alternative.
            original.MoveFrom(list);
            WayPointList merged = WayPointListCache.Get();
            try
            {
                // Each alternative starts from a fresh copy so a consumed token in one branch does
                // not leak into the next.
                list.CopyFrom(original);
                if (CheckLAToken(list, new int[]
                {
                    383
                }))
                {
                    AddWayNode(list, 0);
                    Expect(list, 383);
                    merged.AddFrom(list);
                }
                list.CopyFrom(original);
                if (CheckLAToken(list, new int[]
                {
                    153
                }))
                {
                    AddWayNode(list, 1);
                    Expect(list, 153);
                    merged.AddFrom(list);
                }
                list.CopyFrom(original);
                if (CheckLAToken(list, new int[]
                {
                    206
                }))
                {
                    AddWayNode(list, 2);
                    Expect(list, 206);
                    merged.AddFrom(list);
                }
                // With none of 383, 153, 206 ahead, merged is empty and list comes back empty,
                // because this rule has no empty alternative.
                list.MoveFrom(merged);
                return;
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(original);
        }
    }

    /// <summary>
    /// Optional rule for a single token 44. The skip outcome, marker 0, is kept only when the
    /// lookahead is 524 or 344. The taken outcome consumes the 44.
    /// </summary>
    protected void ParseOptionalComma(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList snapshot = WayPointListCache.Get();
        try
        {
            snapshot.CopyFrom(list);
            // Gating the skip on 524 or 344 means a lookahead outside those and outside 44 keeps
            // neither outcome through this gate.
            if (CheckLAToken(snapshot, new int[]
            {
                524,
                344
            }))
            {
                AddWayNode(snapshot, 0);
            }
            // Tested on list, not the copy, because only list goes on to be extended and consumed.
            if (CheckLAToken(list, new int[]
            {
                44
            }))
            {
                AddWayNode(list, 1);
                Expect(list, 44);
            }
            // The skip copy is added after the taken branch, so both outcomes return to
            // ParseJoinClause, which calls ParseTableName next.
            list.AddFrom(snapshot);
        }
        finally
        {
            WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Repeat rule whose items each start with token 14, consumed by Expect, followed by
    /// ParseOperandList2.
    /// </summary>
    protected void ParseSemicolonList(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList snapshot = WayPointListCache.Get();
        try
        {
            snapshot.CopyFrom(list);
            // Zero items is recorded unconditionally on the copy before any 14 is tested.
            AddWayNode(snapshot, 0);
            do
            {
                if (CheckLAToken(list, new int[]
                {
                    14
                }))
                {
                    AddWayNode(list, 1);
                    Expect(list, 14);
                    // If ParseOperandList2 leaves list empty, the fold adds nothing and the loop
                    // ends on the next check.
                    ParseOperandList2(list);
                    ListAddWithWayNode(snapshot, list, 0);
                }
            }
            while (list.Count != 0);
            // list is empty here, so the move replaces it wholesale with the gathered outcomes.
            list.MoveFrom(snapshot);
        }
        finally
        {
            WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Optional rule. Taking it means token 266, consumed by Expect, then ParseCondition, then
    /// ParseRepeatedIdentifier, which adds zero or more further conditions each led by token 14.
    /// The skip copy is marked 0 unconditionally.
    /// </summary>
    protected void ParseOptionalClause(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList snapshot = WayPointListCache.Get();
        try
        {
            snapshot.CopyFrom(list);
            AddWayNode(snapshot, 0);
            // Lookahead 266 both keeps the skip copy and starts the taken branch. Any other token
            // keeps only the copy.
            if (CheckLAToken(list, new int[]
            {
                266
            }))
            {
                AddWayNode(list, 1);
                Expect(list, 266);
                // Exactly one condition is required right after 266. Further ones come only
                // through the 14-led loop in ParseRepeatedIdentifier.
                ParseCondition(list);
                ParseRepeatedIdentifier(list);
            }
            // The skip paths are added to whatever the taken branch left, so both reach the
            // caller.
            list.AddFrom(snapshot);
        }
        finally
        {
            WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Repeat rule whose items each start with token 14, consumed by Expect, then one
    /// ParseCondition. Called from ParseOptionalClause after its first condition.
    /// </summary>
    protected void ParseRepeatedIdentifier(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList snapshot = WayPointListCache.Get();
        try
        {
            snapshot.CopyFrom(list);
            // Zero further items is always acceptable, so the copy is marked before the loop.
            AddWayNode(snapshot, 0);
            do
            {
                if (CheckLAToken(list, new int[]
                {
                    14
                }))
                {
                    AddWayNode(list, 1);
                    Expect(list, 14);
                    // Each pass adds one condition. A path that fails inside ParseCondition drops
                    // out of list, which is what lets the loop end.
                    ParseCondition(list);
                    ListAddWithWayNode(snapshot, list, 0);
                }
            }
            while (list.Count != 0);
            // list is empty here by the loop condition, so moving snapshot in returns every count
            // of items that succeeded.
            list.MoveFrom(snapshot);
        }
        finally
        {
            WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Choice rule between token 307, marker 0, and token 164, marker 1, each consumed by Expect.
    /// There is no empty alternative, so a caller that needs this part to be optional must keep its
    /// own skip copy.
    /// </summary>
    protected void ParseSortDirection(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList original = WayPointListCache.Get();
        try
        {
            original.MoveFrom(list);
            WayPointList merged = WayPointListCache.Get();
            try
            {
                // Reset from original so the 164 branch below does not see a list already advanced
                // by the 307 branch.
                list.CopyFrom(original);
                if (CheckLAToken(list, new int[]
                {
                    307
                }))
                {
                    AddWayNode(list, 0);
                    Expect(list, 307);
                    merged.AddFrom(list);
                }
                list.CopyFrom(original);
                if (CheckLAToken(list, new int[]
                {
                    164
                }))
                {
                    AddWayNode(list, 1);
                    Expect(list, 164);
                    merged.AddFrom(list);
                }
                // If neither 307 nor 164 is ahead, merged is empty and list comes back empty.
                list.MoveFrom(merged);
                return;
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(original);
        }
    }

    /// <summary>
    /// Choice rule between token 328, marker 0, and token 331, marker 1, each consumed by Expect.
    /// Like ParseSortDirection it has no empty alternative, so any other lookahead yields an empty
    /// list.
    /// </summary>
    protected void ParseNullOrNot(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList original = WayPointListCache.Get();
        try
        {
            original.MoveFrom(list);
            WayPointList merged = WayPointListCache.Get();
            try
            {
                // Each alternative starts from the saved original, so the two branches are
                // independent.
                list.CopyFrom(original);
                if (CheckLAToken(list, new int[]
                {
                    328
                }))
                {
                    AddWayNode(list, 0);
                    Expect(list, 328);
                    merged.AddFrom(list);
                }
                list.CopyFrom(original);
                if (CheckLAToken(list, new int[]
                {
                    331
                }))
                {
                    AddWayNode(list, 1);
                    Expect(list, 331);
                    merged.AddFrom(list);
                }
                // list is replaced by the merged survivors; original is released afterwards in the
                // outer finally.
                list.MoveFrom(merged);
                return;
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(original);
        }
    }

    /// <summary>
    /// Choice rule over the four consecutive tokens 516, 517, 518 and 519, as markers 0 to 3, each
    /// consumed by Expect. The alternatives test different tokens, so for example lookahead 518
    /// leaves only the marker-2 paths.
    /// </summary>
    protected void ParseRelationalOperator(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList original = WayPointListCache.Get();
        try
        {
            original.MoveFrom(list);
            WayPointList merged = WayPointListCache.Get();
            try
            {
                // Every branch starts from a fresh copy of original, keeping the four tests
                // independent of each other's consumption.
                list.CopyFrom(original);
                if (CheckLAToken(list, new int[]
                {
                    516
                }))
                {
                    AddWayNode(list, 0);
                    Expect(list, 516);
                    merged.AddFrom(list);
                }
                list.CopyFrom(original);
                if (CheckLAToken(list, new int[]
                {
                    517
                }))
                {
                    AddWayNode(list, 1);
                    Expect(list, 517);
                    merged.AddFrom(list);
                }
                list.CopyFrom(original);
                if (CheckLAToken(list, new int[]
                {
                    518
                }))
                {
                    AddWayNode(list, 2);
                    Expect(list, 518);
                    merged.AddFrom(list);
                }
                list.CopyFrom(original);
                if (CheckLAToken(list, new int[]
                {
                    519
                }))
                {
                    AddWayNode(list, 3);
                    Expect(list, 519);
                    merged.AddFrom(list);
                }
                // With none of the four tokens ahead, merged is empty and so is list on return.
                list.MoveFrom(merged);
                return;
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(original);
        }
    }

    /// <summary>
    /// Optional rule whose skip copy is marked 0 unconditionally. The taken branch is a fixed
    /// sequence: 520, 48 and 521 consumed in that order, then one operator from
    /// ParseArithmeticOperator, then 523.
    /// </summary>
    protected void ParseBracketedSubscript(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList snapshot = WayPointListCache.Get();
        try
        {
            snapshot.CopyFrom(list);
            AddWayNode(snapshot, 0);
            // Only the first token is tested up front. The later tokens are left to the Expect
            // calls, so a mismatch partway through is handled inside Expect, not by this test.
            if (CheckLAToken(list, new int[]
            {
                520
            }))
            {
                AddWayNode(list, 1);
                Expect(list, 520);
                Expect(list, 48);
                Expect(list, 521);
                // Sits between 521 and 523, so the closing token is expected only after one of
                // 522, 386 or 156 has been taken.
                ParseArithmeticOperator(list);
                Expect(list, 523);
            }
            // The skip copy is added to the taken result, so a path that never met 520 still
            // reaches the caller.
            list.AddFrom(snapshot);
        }
        finally
        {
            WayPointListCache.Put(snapshot);
        }
    }

    /// <summary>
    /// Choice rule over three single tokens: 522 as marker 0, 386 as marker 1, 156 as marker 2,
    /// each consumed by Expect. Used inside ParseBracketedSubscript between its 521 and 523.
    /// </summary>
    protected void ParseArithmeticOperator(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList original = WayPointListCache.Get();
        try
        {
            original.MoveFrom(list);
            WayPointList merged = WayPointListCache.Get();
            try
            {
                // Reset from original so each operator alternative starts at the same position.
                list.CopyFrom(original);
                if (CheckLAToken(list, new int[]
                {
                    522
                }))
                {
                    AddWayNode(list, 0);
                    Expect(list, 522);
                    merged.AddFrom(list);
                }
                list.CopyFrom(original);
                if (CheckLAToken(list, new int[]
                {
                    386
                }))
                {
                    AddWayNode(list, 1);
                    Expect(list, 386);
                    merged.AddFrom(list);
                }
                list.CopyFrom(original);
                if (CheckLAToken(list, new int[]
                {
                    156
                }))
                {
                    AddWayNode(list, 2);
                    Expect(list, 156);
                    merged.AddFrom(list);
                }
                // If none of the three tokens is ahead, list comes back empty and the enclosing
                // subscript cannot reach its 523.
                list.MoveFrom(merged);
                return;
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(original);
        }
    }

    /// <summary>
    /// Optional rule with a skip copy marked 0 and a taken branch marked 1. The taken branch runs
    /// ParseOperandList, then ParsePredicate2, then consumes token 13.
    /// </summary>
    protected void ParseOptionalExpression(WayPointList list)
    {
        if (list.Count == 0)
        {
            return;
        }
        WayPointList snapshot = WayPointListCache.Get();
        try
        {
            snapshot.CopyFrom(list);
            // The skip is gated on a long token list. The take test below uses the same list, so a
            // lookahead in it keeps both outcomes and lets later tokens decide between them.
            if (CheckLAToken(snapshot, new int[]
            {
                400,
                499,
                204,
                491,
                463,
                102,
                226,
                274,
                546,
                406,
                395,
                170,
                468,
                135,
                26,
                38,
                500,
                45,
                48,
                222,
                501,
                70,
                225,
                130,
                202,
                249,
                32,
                113,
                482,
                253,
                506,
                481,
                345,
                298,
                364,
                203,
                479,
                448,
                33,
                196,
                421,
                182,
                191,
                207,
                73,
                363,
                485,
                98,
                337,
                431,
                456,
                323,
                426,
                326,
                51,
                422,
                153,
                40,
                361,
                59,
                417,
                357,
                174,
                184,
                495,
                401,
                158,
                380,
                57,
                192,
                82,
                276,
                248,
                236,
                487,
                425,
                449,
                199,
                224,
                407,
                399,
                296,
                210,
                505,
                391,
                117,
                136,
                179,
                278,
                492,
                439,
                58,
                460,
                110,
                547,
                200,
                254,
                244,
                171,
                17,
                178,
                81,
                25,
                483,
                385,
                488,
                21,
                99,
                466,
                108,
                338,
                118,
                75,
                355,
                411,
                437,
                54,
                260,
                372,
                476,
                91,
                132,
                128,
                194,
                402,
                250,
                342,
                229,
                503,
                55,
                72,
                474,
                56,
                371,
                46,
                219,
                484,
                451,
                175,
                50,
                473,
                504,
                80,
                37,
                266,
                126,
                377,
                173,
                197,
                164,
                447,
                62,
                243,
                509,
                292,
                31,
                374,
                151,
                423,
                318,
                63,
                245,
                465,
                257,
                329,
                68,
                168,
                404,
                156,
                84,
                287,
                223,
                41,
                165,
                502,
                553,
                346,
                427,
                291,
                405,
                360,
                394,
                144,
                208,
                424,
                356,
                115,
                307,
                29,
                96,
                493,
                397,
                131,
                300,
                206,
                163,
                354,
                386,
                145,
                334,
                106,
                94,
                369,
                105,
                393,
                211,
                232,
                388,
                42,
                233,
                358,
                53,
                445,
                264,
                273,
                461,
                177,
                187,
                125,
                333,
                455,
                87,
                39,
                317,
                293,
                22,
                235,
                384,
                438,
                498,
                139,
                49,
                470,
                313,
                315,
                373,
                149,
                255,
                103,
                412,
                176,
                471,
                314,
                319,
                150,
                35,
                390,
                324,
                52,
                116,
                137,
                114,
                109,
                86,
                288,
                316,
                336,
                77,
                20,
                30,
                122,
                435,
                227,
                311,
                304,
                327,
                213,
                67,
                198,
                279,
                441,
                238,
                89,
                349,
                387,
                159,
                251,
                18,
                148,
                141,
                188,
                216,
                348,
                76,
                166,
                310,
                368,
                331,
                350,
                228,
                382,
                280,
                415,
                494,
                351,
                446,
                119,
                458,
                28,
                306,
                138,
                271,
                436,
                362,
                284,
                396,
                434,
                258,
                343,
                162,
                218,
                549,
                543,
                398,
                378,
                433,
                66,
                147,
                467,
                462,
                88,
                140,
                308,
                408,
                205,
                252,
                127,
                180,
                85,
                552,
                452,
                237,
                19,
                489,
                551,
                305,
                299,
                289,
                186,
                261,
                181,
                152,
                545,
                370,
                263,
                16,
                332,
                352,
                97,
                294,
                477,
                312,
                365,
                79,
                432,
                268,
                277,
                185,
                161,
                93,
                328,
                133,
                44,
                234,
                78,
                230,
                490,
                286,
                183,
                61,
                214,
                359,
                339,
                413,
                169,
                454,
                383,
                508,
                64,
                568,
                265,
                104,
                65,
                259,
                157,
                193,
                321,
                275,
                429,
                15,
                379,
                414,
                330,
                47,
                283,
                420,
                71,
                146,
                297,
                295,
                507,
                302,
                335,
                309,
                154,
                107,
                353,
                459,
                344,
                281,
                366,
                486,
                143,
                453,
                215,
                418,
                475,
                5,
                442,
                472,
                123,
                403,
                290,
                121,
                60,
                272,
                478,
                74,
                27,
                23,
                160,
                322,
                480,
                347,
                381,
                496,
                220,
                24,
                497,
                428,
                212,
                320,
                282,
                367,
                450,
                217,
                416,
                389,
                129,
                440,
                301,
                43,
                142,
                36,
                375,
                285,
                430,
                34,
                92,
                511,
                443,
                120,
                231,
                195,
                464,
                270,
                444,
                469,
                155,
                303,
                419,
                209,
                457,
                69,
                256,
                90,
                376,
                4,
                124,
                510,
                512,
                267,
                269,
                83,
                167
            }))
            {
                // Marks the copy as the path that skips this expression, then leaves it untouched
                // until it is added back at the end.
                AddWayNode(snapshot, 0);
            }
            // Same tokens as the skip test, checked against list. On a match, list is extended
            // through the taken branch; on a lookahead outside the set, neither branch adds
            // anything.
            if (CheckLAToken(list, new int[]
            {
                400,
                499,
                204,
                491,
                463,
                102,
                226,
                274,
                546,
                406,
                395,
                170,
                468,
                135,
                26,
                38,
                500,
                45,
                48,
                222,
                501,
                70,
                225,
                130,
                202,
                249,
                32,
                113,
                482,
                253,
                506,
                481,
                345,
                298,
                364,
                203,
                479,
                448,
                33,
                196,
                421,
                182,
                191,
                207,
                73,
                363,
                485,
                98,
                337,
                431,
                456,
                323,
                426,
                326,
                51,
                422,
                153,
                40,
                361,
                59,
                417,
                357,
                174,
                184,
                495,
                401,
                158,
                380,
                57,
                192,
                82,
                276,
                248,
                236,
                487,
                425,
                449,
                199,
                224,
                407,
                399,
                296,
                210,
                505,
                391,
                117,
                136,
                179,
                278,
                492,
                439,
                58,
                460,
                110,
                547,
                200,
                254,
                244,
                171,
                17,
                178,
                81,
                25,
                483,
                385,
                488,
                21,
                99,
                466,
                108,
                338,
                118,
                75,
                355,
                411,
                437,
                54,
                260,
                372,
                476,
                91,
                132,
                128,
                194,
                402,
                250,
                342,
                229,
                503,
                55,
                72,
                474,
                56,
                371,
                46,
                219,
                484,
                451,
                175,
                50,
                473,
                504,
                80,
                37,
                266,
                126,
                377,
                173,
                197,
                164,
                447,
                62,
                243,
                509,
                292,
                31,
                374,
                151,
                423,
                318,
                63,
                245,
                465,
                257,
                329,
                68,
                168,
                404,
                156,
                84,
                287,
                223,
                41,
                165,
                502,
                553,
                346,
                427,
                291,
                405,
                360,
                394,
                144,
                208,
                424,
                356,
                115,
                307,
                29,
                96,
                493,
                397,
                131,
                300,
                206,
                163,
                354,
                386,
                145,
                334,
                106,
                94,
                369,
                105,
                393,
                211,
                232,
                388,
                42,
                233,
                358,
                53,
                445,
                264,
                273,
                461,
                177,
                187,
                125,
                333,
                455,
                87,
                39,
                317,
                293,
                22,
                235,
                384,
                438,
                498,
                139,
                49,
                470,
                313,
                315,
                373,
                149,
                255,
                103,
                412,
                176,
                471,
                314,
                319,
                150,
                35,
                390,
                324,
                52,
                116,
                137,
                114,
                109,
                86,
                288,
                316,
                336,
                77,
                20,
                30,
                122,
                435,
                227,
                311,
                304,
                327,
                213,
                67,
                198,
                279,
                441,
                238,
                89,
                349,
                387,
                159,
                251,
                18,
                148,
                141,
                188,
                216,
                348,
                76,
                166,
                310,
                368,
                331,
                350,
                228,
                382,
                280,
                415,
                494,
                351,
                446,
                119,
                458,
                28,
                306,
                138,
                271,
                436,
                362,
                284,
                396,
                434,
                258,
                343,
                162,
                218,
                549,
                543,
                398,
                378,
                433,
                66,
                147,
                467,
                462,
                88,
                140,
                308,
                408,
                205,
                252,
                127,
                180,
                85,
                552,
                452,
                237,
                19,
                489,
                551,
                305,
                299,
                289,
                186,
                261,
                181,
                152,
                545,
                370,
                263,
                16,
                332,
                352,
                97,
                294,
                477,
                312,
                365,
                79,
                432,
                268,
                277,
                185,
                161,
                93,
                328,
                133,
                44,
                234,
                78,
                230,
                490,
                286,
                183,
                61,
                214,
                359,
                339,
                413,
                169,
                454,
                383,
                508,
                64,
                568,
                265,
                104,
                65,
                259,
                157,
                193,
                321,
                275,
                429,
                15,
                379,
                414,
                330,
                47,
                283,
                420,
                71,
                146,
                297,
                295,
                507,
                302,
                335,
                309,
                154,
                107,
                353,
                459,
                344,
                281,
                366,
                486,
                143,
                453,
                215,
                418,
                475,
                5,
                442,
                472,
                123,
                403,
                290,
                121,
                60,
                272,
                478,
                74,
                27,
                23,
                160,
                322,
                480,
                347,
                381,
                496,
                220,
                24,
                497,
                428,
                212,
                320,
                282,
                367,
                450,
                217,
                416,
                389,
                129,
                440,
                301,
                43,
                142,
                36,
                375,
                285,
                430,
                34,
                92,
                511,
                443,
                120,
                231,
                195,
                464,
                270,
                444,
                469,
                155,
                303,
                419,
                209,
                457,
                69,
                256,
                90,
                376,
                4,
                124,
                510,
                512,
                267,
                269,
                83,
                167
            }))
            {
                AddWayNode(list, 1);
                // ParseOperandList runs first and ParsePredicate2 runs on whatever it leaves, so
                // the predicate always follows the operands.
                ParseOperandList(list);
                ParsePredicate2(list);
                // Token 13 must close the taken branch. Paths that do not have it ahead are dealt
                // with by Expect before the skip copy is added.
                Expect(list, 13);
            }
            // Adds the skip paths to the taken result, so callers receive both readings under
            // their markers 0 and 1.
            list.AddFrom(snapshot);
        }
        finally
        {
            // Returns the copy to the pool on every exit, including an exception from the taken
            // branch.
            WayPointListCache.Put(snapshot);
        }
    }
}
}
