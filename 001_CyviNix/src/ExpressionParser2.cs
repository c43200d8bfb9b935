/*
 * Parses optional, alternative and repeated pieces of an expression grammar by advancing a set of
 * parse ways, a WayPointList, rather than a single cursor. Each method takes the live ways and
 * tags each branch it explores with AddWayNode. CheckLAToken gates a branch on the next token, and
 * aWays ends up holding every way that survived, so the caller continues from all of them.
 * Optional elements keep a tagged skip copy beside the parsed branch, alternatives run each branch
 * from the same saved start and merge the results, and lists gather a stop point after every item.
 * Scratch lists come from WayPointListCache and are handed back in finally blocks, so each Get is
 * paired with a Put even when a nested parse throws.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
using System.Collections.Generic;
namespace CyviNix.SyveVio
{

internal partial class ExpressionParser2 : BaseParser
{
    /// <summary>
    /// Backing list for Identifiers; only the getter reads it in the code shown.
    /// </summary>
    private List<string> identifiers = new List<string>();

    /// <summary>
    /// The getter hands out the live list, so a caller that adds to it changes this parser's state
    /// directly.
    /// </summary>
    public List<string> Identifiers
    {
        get { return this.identifiers; }
        // Assigning passes the value to SetReservedWords instead of storing it, so later reads
        // still return the list created in the constructor.
        set { SetReservedWords(value); }
    }

    /// <summary>
    /// ParseIntoOrNone reads SQLContext.SyntaxProvider on every call, so the context given here
    /// decides whether that method's token 46 branch is ever tried.
    /// </summary>
    public ExpressionParser2(BaseScanner aScanner, BaseSQLContext aSqlContext)
        : base(aScanner, aSqlContext)
    {
        this.identifiers = new List<string>();
    }

    /// <summary>
    /// Makes token 27 optional: ways that skip it are kept under tag 0 and ways that read it under
    /// tag 1, and both sets leave in aWays. For example, with three incoming ways, all three come
    /// back as skip copies, joined by those of the three that matched and consumed token 27.
    /// </summary>
    protected void ParseOptionalTerminator(WayPointList aWays)
    {
        // With no live ways there is nothing to extend; returning here also avoids taking a list
        // from the cache.
        if (aWays.Count == 0)
            return;

        // Pooled scratch list for the skip branch; it must go back through Put in the finally
        // below.
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            // The snapshot must be taken before the optional branch advances aWays, or the ways
            // that skip the element would be lost; tag 0 marks this copy as the skipping path.
            skipped.CopyFrom(aWays);
            AddWayNode(skipped, 0);
            if (CheckLAToken(aWays, new int[] { 27 }))
            {
                AddWayNode(aWays, 1);
                Expect(aWays, 27);
            }
            // Merging the skip copies back lets the caller see both outcomes, so a later token
            // decides between them.
            aWays.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Same optional shape as ParseOptionalTerminator, but the branch tagged 1 is gated on token 30
    /// and passes the ways straight into ParseParenthesizedClause; token 30 is only checked here,
    /// never expected.
    /// </summary>
    protected void ParseOptionalModifier(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(aWays);
            AddWayNode(skipped, 0);
            if (CheckLAToken(aWays, new int[] { 30 }))
            {
                AddWayNode(aWays, 1);
                ParseParenthesizedClause(aWays);
            }
            aWays.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Optional branch gated on token 28 that hands the ways to ParseTopClause without an Expect
    /// here; ParseOptionalAlias takes the same steps.
    /// </summary>
    protected void ParseOptionalQualifier(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(aWays);
            AddWayNode(skipped, 0);
            if (CheckLAToken(aWays, new int[] { 28 }))
            {
                AddWayNode(aWays, 1);
                ParseTopClause(aWays);
            }
            aWays.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Optional branch gated on token 29 leading into ParseLimitKeywords; ParseOptionalSpec repeats
    /// these steps exactly.
    /// </summary>
    protected void ParseOptionalOption(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(aWays);
            AddWayNode(skipped, 0);
            if (CheckLAToken(aWays, new int[] { 29 }))
            {
                AddWayNode(aWays, 1);
                ParseLimitKeywords(aWays);
            }
            aWays.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Takes the same steps as ParseOptionalTerminator: token 27 is optional, with tag 0 for the
    /// skip and tag 1 for the consuming branch.
    /// </summary>
    protected void ParseOptionalEnd(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(aWays);
            AddWayNode(skipped, 0);
            if (CheckLAToken(aWays, new int[] { 27 }))
            {
                AddWayNode(aWays, 1);
                Expect(aWays, 27);
            }
            aWays.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Zero or more ordering items, each starting on token 40, 38 or 39 and made of
    /// ParseOrderingFlags, an optional ParseRangeBound and ParseUnaryTerm. collected ends up
    /// holding the ways that stop after zero items, after one, after two and so on. With input
    /// carrying two items, it holds stop points after 0, 1 and 2 items, and these replace aWays.
    /// </summary>
    protected void ParseOrderingTerms(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList collected = WayPointListCache.Get();
        try
        {
            collected.CopyFrom(aWays);
            // Tag 0 on the untouched copy is the exit that takes no item at all.
            AddWayNode(collected, 0);
            // The loop ends only when aWays is empty, so it relies on CheckLAToken or the item
            // parsers dropping ways that cannot take another item.
            do
            {
                if (CheckLAToken(aWays, new int[] { 40, 38, 39 }))
                {
                    AddWayNode(aWays, 1);
                    ParseOrderingFlags(aWays);
                    ParseRangeBound(aWays);
                    ParseUnaryTerm(aWays);
                    // Each finished item adds its ways to collected under tag 0, making stopping
                    // here a valid exit while aWays carries on to try one more item.
                    ListAddWithWayNode(collected, aWays, 0);
                }
            } while (aWays.Count != 0);
            // aWays is empty once the loop exits, so this hands over exactly the gathered stop
            // points.
            aWays.MoveFrom(collected);
        }
        finally
        {
            WayPointListCache.Put(collected);
        }
    }

    /// <summary>
    /// Choice of one of tokens 38, 39 or 40, tagged 0, 1 and 2 in that order. Each branch restarts
    /// from the saved start ways and every matching branch adds to result, so the outcome is the
    /// union of the branches that fit the lookahead.
    /// </summary>
    protected void ParseOrderingFlags(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList start = WayPointListCache.Get();
        try
        {
            // Moving the incoming ways into start frees aWays to serve as the working list of each
            // branch.
            start.MoveFrom(aWays);
            WayPointList result = WayPointListCache.Get();
            try
            {
                // Resetting to start before every branch keeps a branch from seeing tokens an
                // earlier branch consumed.
                aWays.CopyFrom(start);
                if (CheckLAToken(aWays, new int[] { 38 }))
                {
                    AddWayNode(aWays, 0);
                    Expect(aWays, 38);
                    result.AddFrom(aWays);
                }
                aWays.CopyFrom(start);
                if (CheckLAToken(aWays, new int[] { 39 }))
                {
                    AddWayNode(aWays, 1);
                    Expect(aWays, 39);
                    result.AddFrom(aWays);
                }
                aWays.CopyFrom(start);
                if (CheckLAToken(aWays, new int[] { 40 }))
                {
                    AddWayNode(aWays, 2);
                    Expect(aWays, 40);
                    result.AddFrom(aWays);
                }
                // result holds the union of the branches taken and becomes the method's outcome.
                aWays.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional token 41. The skip copy gets tag 0 only when its own lookahead is token 42 or 50,
    /// and it is merged back whether or not it was tagged; ways that read token 41 are tagged 1.
    /// </summary>
    protected void ParseRangeBound(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(aWays);
            // This check runs on skipped rather than aWays, so testing the skip path leaves the
            // consuming branch untouched.
            if (CheckLAToken(skipped, new int[] { 42, 50 }))
            {
                AddWayNode(skipped, 0);
            }
            if (CheckLAToken(aWays, new int[] { 41 }))
            {
                AddWayNode(aWays, 1);
                Expect(aWays, 41);
            }
            aWays.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Zero or more items of token 32 followed by ParseListItemSeries, gathered as stop points like
    /// ParseOrderingTerms. With three such items, collected holds exits after 0, 1, 2 and 3 items.
    /// </summary>
    protected void ParseItemList(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList collected = WayPointListCache.Get();
        try
        {
            collected.CopyFrom(aWays);
            AddWayNode(collected, 0);
            do
            {
                if (CheckLAToken(aWays, new int[] { 32 }))
                {
                    AddWayNode(aWays, 1);
                    Expect(aWays, 32);
                    ParseListItemSeries(aWays);
                    ListAddWithWayNode(collected, aWays, 0);
                }
            } while (aWays.Count != 0);
            aWays.MoveFrom(collected);
        }
        finally
        {
            WayPointListCache.Put(collected);
        }
    }

    /// <summary>
    /// Same steps as ParseOptionalModifier: an optional branch on token 30 into
    /// ParseParenthesizedClause, with the skip copy under tag 0.
    /// </summary>
    protected void ParseOptionalHint(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(aWays);
            AddWayNode(skipped, 0);
            if (CheckLAToken(aWays, new int[] { 30 }))
            {
                AddWayNode(aWays, 1);
                ParseParenthesizedClause(aWays);
            }
            aWays.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Same steps as ParseOptionalQualifier: an optional branch on token 28 into ParseTopClause.
    /// </summary>
    protected void ParseOptionalAlias(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(aWays);
            AddWayNode(skipped, 0);
            if (CheckLAToken(aWays, new int[] { 28 }))
            {
                AddWayNode(aWays, 1);
                ParseTopClause(aWays);
            }
            aWays.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Same steps as ParseOptionalOption: an optional branch on token 29 into ParseLimitKeywords.
    /// </summary>
    protected void ParseOptionalSpec(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(aWays);
            AddWayNode(skipped, 0);
            if (CheckLAToken(aWays, new int[] { 29 }))
            {
                AddWayNode(aWays, 1);
                ParseLimitKeywords(aWays);
            }
            aWays.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Optional element entered on token 33 or 34 that leaves the choice between them to
    /// ParseJoinSuffix; the skip copy is tagged 0.
    /// </summary>
    protected void ParseJoinKind(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(aWays);
            AddWayNode(skipped, 0);
            if (CheckLAToken(aWays, new int[] { 33, 34 }))
            {
                AddWayNode(aWays, 1);
                ParseJoinSuffix(aWays);
            }
            aWays.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Two-way choice of token 33 under tag 0 or token 34 under tag 1, each run from the same saved
    /// start; ParseJoinKind calls it only after checking that one of these tokens is next.
    /// </summary>
    protected void ParseJoinSuffix(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(aWays);
            WayPointList result = WayPointListCache.Get();
            try
            {
                aWays.CopyFrom(start);
                if (CheckLAToken(aWays, new int[] { 33 }))
                {
                    AddWayNode(aWays, 0);
                    Expect(aWays, 33);
                    result.AddFrom(aWays);
                }
                aWays.CopyFrom(start);
                if (CheckLAToken(aWays, new int[] { 34 }))
                {
                    AddWayNode(aWays, 1);
                    Expect(aWays, 34);
                    result.AddFrom(aWays);
                }
                aWays.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional token 35 which, once read, is followed by the choice in ParseGroupItemFlags;
    /// skipped ways are tagged 0.
    /// </summary>
    protected void ParseGroupClause(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(aWays);
            AddWayNode(skipped, 0);
            if (CheckLAToken(aWays, new int[] { 35 }))
            {
                AddWayNode(aWays, 1);
                Expect(aWays, 35);
                ParseGroupItemFlags(aWays);
            }
            aWays.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Two-way choice between token 36 under tag 0 and token 37 under tag 1; there is no empty
    /// branch, so only ways taking one of these tokens are added to result.
    /// </summary>
    protected void ParseGroupItemFlags(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(aWays);
            WayPointList result = WayPointListCache.Get();
            try
            {
                aWays.CopyFrom(start);
                if (CheckLAToken(aWays, new int[] { 36 }))
                {
                    AddWayNode(aWays, 0);
                    Expect(aWays, 36);
                    result.AddFrom(aWays);
                }
                aWays.CopyFrom(start);
                if (CheckLAToken(aWays, new int[] { 37 }))
                {
                    AddWayNode(aWays, 1);
                    Expect(aWays, 37);
                    result.AddFrom(aWays);
                }
                aWays.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Zero or more items of token 65 followed by a qualified name, gathered as stop points in the
    /// same way as the other list parsers.
    /// </summary>
    protected void ParseRepeatedCases(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList collected = WayPointListCache.Get();
        try
        {
            collected.CopyFrom(aWays);
            AddWayNode(collected, 0);
            do
            {
                if (CheckLAToken(aWays, new int[] { 65 }))
                {
                    AddWayNode(aWays, 1);
                    Expect(aWays, 65);
                    ParseQualifiedName(aWays);
                    ListAddWithWayNode(collected, aWays, 0);
                }
            } while (aWays.Count != 0);
            aWays.MoveFrom(collected);
        }
        finally
        {
            WayPointListCache.Put(collected);
        }
    }

    /// <summary>
    /// Choice between a ParseComparisonChain branch entered on token 50 (tag 0) and a bracketed
    /// branch of token 42, ParseTermWithOperators and token 43 (tag 1). Token 50 is checked but not
    /// expected here, so the ways enter ParseComparisonChain still in front of it.
    /// </summary>
    protected void ParseSubqueryOrAlias(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(aWays);
            WayPointList result = WayPointListCache.Get();
            try
            {
                aWays.CopyFrom(start);
                if (CheckLAToken(aWays, new int[] { 50 }))
                {
                    AddWayNode(aWays, 0);
                    ParseComparisonChain(aWays);
                    result.AddFrom(aWays);
                }
                aWays.CopyFrom(start);
                if (CheckLAToken(aWays, new int[] { 42 }))
                {
                    AddWayNode(aWays, 1);
                    Expect(aWays, 42);
                    ParseTermWithOperators(aWays);
                    // Token 43 closes the form opened by token 42 and is expected with no
                    // lookahead check first, unlike the opening token.
                    Expect(aWays, 43);
                    result.AddFrom(aWays);
                }
                aWays.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Token 46 branch written as a choice whose second branch is empty and always kept under tag
    /// 1. The first branch runs only when DenyIntoClause is false; when it is true, the result
    /// holds just the empty branch, and any token 46 is left to the caller.
    /// </summary>
    protected void ParseIntoOrNone(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(aWays);
            WayPointList result = WayPointListCache.Get();
            try
            {
                aWays.CopyFrom(start);
                if (!SQLContext.SyntaxProvider.DenyIntoClause)
                {
                    if (CheckLAToken(aWays, new int[] { 46 }))
                    {
                        AddWayNode(aWays, 0);
                        ParseAdditive(aWays);
                        result.AddFrom(aWays);
                    }
                }
                aWays.CopyFrom(start);
                // No lookahead check here, so the empty alternative is kept for every incoming
                // way.
                AddWayNode(aWays, 1);
                result.AddFrom(aWays);
                aWays.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional branch on token 56 that hands the ways to ParseInClause without consuming the token
    /// here.
    /// </summary>
    protected void ParseOptionalLimit(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(aWays);
            AddWayNode(skipped, 0);
            if (CheckLAToken(aWays, new int[] { 56 }))
            {
                AddWayNode(aWays, 1);
                ParseInClause(aWays);
            }
            aWays.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Optional token 44 followed by a value expression; skip copies are tagged 0, and ways that
    /// read both parts are tagged 1.
    /// </summary>
    protected void ParseOptionalRowCount(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(aWays);
            AddWayNode(skipped, 0);
            if (CheckLAToken(aWays, new int[] { 44 }))
            {
                AddWayNode(aWays, 1);
                Expect(aWays, 44);
                ParseValueExpression(aWays);
            }
            aWays.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Optional branch on token 52, checked here and passed on to ParseBetweenClause.
    /// </summary>
    protected void ParseOptionalTypeName(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(aWays);
            AddWayNode(skipped, 0);
            if (CheckLAToken(aWays, new int[] { 52 }))
            {
                AddWayNode(aWays, 1);
                ParseBetweenClause(aWays);
            }
            aWays.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Optional token 45 followed by a value expression, the same shape as ParseOptionalRowCount
    /// with a different leading token.
    /// </summary>
    protected void ParseOptionalSchema(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(aWays);
            AddWayNode(skipped, 0);
            if (CheckLAToken(aWays, new int[] { 45 }))
            {
                AddWayNode(aWays, 1);
                Expect(aWays, 45);
                ParseValueExpression(aWays);
            }
            aWays.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Three-way choice: branch 0 is empty and always taken, branch 1 consumes token 41 and branch
    /// 2 consumes token 51. Because the empty branch is merged alongside, a way that read 41 or 51
    /// sits next to one that read nothing, and a later token has to decide.
    /// </summary>
    protected void ParseCaseExpression(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(aWays);
            WayPointList result = WayPointListCache.Get();
            try
            {
                aWays.CopyFrom(start);
                // The empty branch needs no lookahead, so every incoming way reaches result under
                // tag 0.
                AddWayNode(aWays, 0);
                result.AddFrom(aWays);
                aWays.CopyFrom(start);
                if (CheckLAToken(aWays, new int[] { 41 }))
                {
                    AddWayNode(aWays, 1);
                    Expect(aWays, 41);
                    result.AddFrom(aWays);
                }
                aWays.CopyFrom(start);
                if (CheckLAToken(aWays, new int[] { 51 }))
                {
                    AddWayNode(aWays, 2);
                    Expect(aWays, 51);
                    result.AddFrom(aWays);
                }
                aWays.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional element entered on token 48 or 47 and resolved by ParseLogicalPair. The skip copy
    /// gets tag 0 only when its lookahead falls in the follow set below, which includes token 49,
    /// the token ParseOptionalComment reads.
    /// </summary>
    protected void ParseTrailingOptions(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(aWays);
            // This set matches the one in ParseOptionalComment except that it also holds token 49.
            if (CheckLAToken(skipped, new int[] { 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 232, 233, 188, 17, 196, 49, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185 }))
            {
                AddWayNode(skipped, 0);
            }
            if (CheckLAToken(aWays, new int[] { 48, 47 }))
            {
                AddWayNode(aWays, 1);
                ParseLogicalPair(aWays);
            }
            aWays.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Choice of token 47 under tag 0 or token 48 under tag 1, each run from the same saved start,
    /// with both outcomes merged into result.
    /// </summary>
    protected void ParseLogicalPair(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(aWays);
            WayPointList result = WayPointListCache.Get();
            try
            {
                aWays.CopyFrom(start);
                if (CheckLAToken(aWays, new int[] { 47 }))
                {
                    AddWayNode(aWays, 0);
                    Expect(aWays, 47);
                    result.AddFrom(aWays);
                }
                aWays.CopyFrom(start);
                if (CheckLAToken(aWays, new int[] { 48 }))
                {
                    AddWayNode(aWays, 1);
                    Expect(aWays, 48);
                    result.AddFrom(aWays);
                }
                aWays.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional token 49. The skip copy gets tag 0 only when its lookahead is in a follow set that
    /// leaves out token 49, so a skip copy facing token 49 stays untagged while the consuming
    /// branch is tagged 1.
    /// </summary>
    protected void ParseOptionalComment(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(aWays);
            if (CheckLAToken(skipped, new int[] { 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185 }))
            {
                AddWayNode(skipped, 0);
            }
            if (CheckLAToken(aWays, new int[] { 49 }))
            {
                AddWayNode(aWays, 1);
                Expect(aWays, 49);
            }
            aWays.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Optional column reference. The gate on aWays uses ParseOptionalComment's follow set plus
    /// tokens 91 and 42, and the skip copy is tagged 0 unconditionally, unlike the two methods
    /// above, where that tag depends on the copy's lookahead.
    /// </summary>
    protected void ParseOptionalFunction(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(aWays);
            AddWayNode(skipped, 0);
            if (CheckLAToken(aWays, new int[] { 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 91, 232, 233, 188, 17, 196, 193, 21, 216, 42, 229, 208, 217, 197, 227, 203, 212, 19, 201, 191, 198, 185 }))
            {
                AddWayNode(aWays, 1);
                // The entry token is only checked, so ParseColumnReference receives the ways still
                // in front of it.
                ParseColumnReference(aWays);
            }
            aWays.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Same repetition as ParseItemList, except that each item after token 32 is a
    /// ParseValueExpression; the exits gathered after 0, 1, 2 and more items replace aWays.
    /// </summary>
    protected void ParseTrailingItemList(WayPointList aWays)
    {
        if (aWays.Count == 0)
            return;

        WayPointList collected = WayPointListCache.Get();
        try
        {
            collected.CopyFrom(aWays);
            AddWayNode(collected, 0);
            do
            {
                if (CheckLAToken(aWays, new int[] { 32 }))
                {
                    AddWayNode(aWays, 1);
                    Expect(aWays, 32);
                    ParseValueExpression(aWays);
                    ListAddWithWayNode(collected, aWays, 0);
                }
            } while (aWays.Count != 0);
            aWays.MoveFrom(collected);
        }
        finally
        {
            WayPointListCache.Put(collected);
        }
    }
}
}
