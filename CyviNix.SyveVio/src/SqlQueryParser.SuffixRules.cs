/*
 * Parses a set of small grammar rules for the SQL query parser by passing a WayPointList, a group
 * of way points advanced together, through each rule and changing it in place. Optional rules copy
 * the incoming points into a pooled list for the skip branch, advance the originals through the
 * take branch, then merge both. Alternations move the points aside, reset ways from that copy
 * before each branch, and gather the result of every matching branch into a second pooled list.
 * Branches are chosen by CheckLAToken tests against integer token sets and tagged with their index
 * through AddWayNode. Every method returns at once on an empty list and gives each borrowed list
 * back to WayPointListCache in a finally block.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class SqlQueryParser : CyviNix.SyveVio.BaseParser
{
    /// <summary>
    /// Optional rule. The skip branch applies when the lookahead is 45. The take branch consumes
    /// token 43 and then a ParseValueExpression2, and both outcomes end up in ways. For example, a
    /// path whose lookahead is 43 goes through the take branch, while its copy in saved is tagged
    /// with branch 0 only if its lookahead is 45.
    /// </summary>
    protected void ParseSignedTerm(CyviNix.SyveVio.WayPointList ways)
    {
        // An empty list means no path is alive, so there is nothing to extend. The same guard
        // opens every method here and avoids borrowing pooled lists for nothing.
        if (ways.Count == 0)
        {
            return;
        }
        // Borrowed from the pool. The finally below returns it even when Expect or a nested rule
        // throws, so it must not be kept past this method.
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            // The copy is taken before ways is touched, so the skip branch starts from exactly the
            // points the caller passed in.
            saved.CopyFrom(ways);
            // The check runs on the copy, not on ways, so testing the skip branch leaves the take
            // branch's input alone.
            if (CheckLAToken(saved, new int[] { 45 }))
            {
                // Index 0 marks the skip branch; the take branch below uses 1. Every optional rule
                // in this file keeps that numbering.
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[] { 43 }))
            {
                AddWayNode(ways, 1);
                Expect(ways, 43);
                // The value expression is parsed straight into ways, so the nested rule sees only
                // the paths that went through token 43.
                ParseValueExpression2(ways);
            }
            // Merges the skip paths back in. This runs whatever the two checks returned, so ways
            // leaves holding both the advanced paths and whatever saved kept.
            ways.AddFrom(saved);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Same optional shape as ParseSignedTerm with other tokens: skip on lookahead 105, take on 50
    /// followed by ParseValueExpression2.
    /// </summary>
    protected void ParseSignedRange(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            saved.CopyFrom(ways);
            // Token 105 is the skip lookahead for several rules below too, either alone or inside
            // a larger set.
            if (CheckLAToken(saved, new int[] { 105 }))
            {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[] { 50 }))
            {
                AddWayNode(ways, 1);
                Expect(ways, 50);
                ParseValueExpression2(ways);
            }
            ways.AddFrom(saved);
        }
        finally
        {
            // Put sits in finally, so a throw from Expect(ways, 50) or the nested rule still
            // returns the pooled list.
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Alternation over three single tokens, 152, 153 and 154, tagged 0 to 2. Each branch starts
    /// from the same saved points and every branch that matches is kept, so the code does not treat
    /// the branches as exclusive.
    /// </summary>
    protected void ParseRelationalOperator(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            // MoveFrom hands the caller's points to saved. From here on, saved is the single
            // source that each branch is reset from.
            saved.MoveFrom(ways);
            // collected gathers what each successful branch produces. It is borrowed inside the
            // try for saved, so the two lists go back to the pool in reverse order of borrowing.
            var collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                // Resetting from saved before each branch keeps the branches independent. Without
                // it, the second check would see points already advanced past 152.
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 152 }))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 152);
                    // AddFrom appends, so the results of earlier branches stay in collected.
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 153 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 153);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 154 }))
                {
                    AddWayNode(ways, 2);
                    Expect(ways, 154);
                    collected.AddFrom(ways);
                }
                // The result of all matched branches goes back to the caller through ways. If no
                // branch matched, collected gained nothing during this call.
                ways.MoveFrom(collected);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional single token: skip when the lookahead is 158, take when it is 157. No nested rule
    /// follows the token.
    /// </summary>
    protected void ParseOptionalNegation(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[] { 158 }))
            {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[] { 157 }))
            {
                AddWayNode(ways, 1);
                // The take branch ends right after the token, so ways and saved are merged with
                // only one token of difference.
                Expect(ways, 157);
            }
            ways.AddFrom(saved);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Two-way alternation on large lookahead sets: branch 0 runs ParseBracketedName and branch 1
    /// runs ParseSimpleOperand2. For a lookahead such as 239, which is in both sets, both branches
    /// run from the same start and collected keeps both results. For 216, which is only in the
    /// first set, only branch 0 runs.
    /// </summary>
    protected void ParseOperandChain(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);
            var collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(saved);
                // No Expect follows this check, so the token is left for ParseBracketedName to
                // consume; the check only selects the branch.
                if (CheckLAToken(ways, new int[] { 216, 239, 64, 226, 215, 225, 159, 224, 221, 212, 152, 164, 228, 238, 165, 144, 168, 234, 235, 227, 231, 167, 236, 154, 4, 49, 158, 232, 211, 213, 209, 223, 220, 156, 217, 79, 210, 195, 219, 230, 193, 84, 218, 5, 229, 214, 222, 153, 237, 160, 166, 91, 194, 233 }))
                {
                    AddWayNode(ways, 0);
                    ParseBracketedName(ways);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // Every token in this set also appears in the branch 0 set above.
                if (CheckLAToken(ways, new int[] { 239, 166, 168, 165, 4, 164, 152, 237, 49, 91, 167, 195, 235, 154, 153, 193, 236, 159, 194, 158, 238, 5, 156 }))
                {
                    AddWayNode(ways, 1);
                    ParseSimpleOperand2(ways);
                    collected.AddFrom(ways);
                }
                ways.MoveFrom(collected);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional rule: skip on lookahead 56, take on 146 followed by ParseValueExpression2.
    /// ParseOptionalSuffixD and ParseOptionalSuffixH have the same body and tokens.
    /// </summary>
    protected void ParseOptionalSuffixA(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[] { 56 }))
            {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[] { 146 }))
            {
                AddWayNode(ways, 1);
                Expect(ways, 146);
                ParseValueExpression2(ways);
            }
            ways.AddFrom(saved);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// The skip branch accepts any of three lookaheads, 147, 51 or 105. The take branch requires
    /// 100 and then a value expression.
    /// </summary>
    protected void ParseOptionalSuffixB(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            saved.CopyFrom(ways);
            // A match on any one token in the set is enough for the skip branch.
            if (CheckLAToken(saved, new int[] { 147, 51, 105 }))
            {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[] { 100 }))
            {
                AddWayNode(ways, 1);
                Expect(ways, 100);
                ParseValueExpression2(ways);
            }
            ways.AddFrom(saved);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// The take branch is token 51 plus a value expression. The skip set, 147 or 105, is narrower
    /// than in ParseOptionalSuffixE, which also skips on 53, and wider than in
    /// ParseOptionalSuffixI, which skips only on 105.
    /// </summary>
    protected void ParseOptionalSuffixC(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[] { 147, 105 }))
            {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[] { 51 }))
            {
                AddWayNode(ways, 1);
                Expect(ways, 51);
                ParseValueExpression2(ways);
            }
            ways.AddFrom(saved);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional rule whose take branch consumes 147 and then hands off to ParseNegatableTail
    /// instead of ParseValueExpression2. The skip branch applies on 105.
    /// </summary>
    protected void ParseOptionalKeywordGroup(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[] { 105 }))
            {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[] { 147 }))
            {
                AddWayNode(ways, 1);
                Expect(ways, 147);
                // The nested rule runs only on paths that consumed 147, and its own alternation
                // result becomes the take-branch result here.
                ParseNegatableTail(ways);
            }
            ways.AddFrom(saved);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Alternation: branch 0 is the lone token 17, and branch 1 is a ParseValueExpression2 that
    /// starts on any token in a large lookahead set.
    /// </summary>
    protected void ParseNegatableTail(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);
            var collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 17 }))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 17);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // Branch 1 first requires the lookahead not to be 17, and && skips the wide set
                // test when that fails. This keeps a lookahead of 17 out of branch 1.
                if (CheckLANotToken(ways, new int[] { 17 }) && CheckLAToken(ways, new int[] { 243, 36, 210, 193, 160, 237, 38, 127, 144, 5, 154, 217, 35, 128, 229, 209, 242, 194, 224, 79, 156, 236, 37, 245, 232, 2, 211, 226, 221, 239, 83, 152, 212, 49, 3, 215, 234, 199, 227, 225, 32, 153, 231, 104, 220, 30, 33, 151, 8, 132, 208, 219, 240, 235, 4, 158, 167, 149, 204, 9, 84, 166, 12, 23, 143, 223, 7, 164, 64, 230, 200, 10, 218, 241, 238, 222, 91, 195, 145, 213, 148, 214, 246, 216, 150, 244, 159, 201, 168, 6, 11, 233, 93, 71, 228, 165 }))
                {
                    AddWayNode(ways, 1);
                    // No Expect comes before the nested rule, so the token that passed the check
                    // is left for ParseValueExpression2 to consume.
                    ParseValueExpression2(ways);
                    collected.AddFrom(ways);
                }
                ways.MoveFrom(collected);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Two single-token branches, 148 and 149, tagged 0 and 1. Both are tried from the same saved
    /// points.
    /// </summary>
    protected void ParseLogicalPairOperator(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);
            var collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 148 }))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 148);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 149 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 149);
                    collected.AddFrom(ways);
                }
                ways.MoveFrom(collected);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Same tokens and steps as ParseOptionalSuffixA: skip on 56, take on 146 with a value
    /// expression.
    /// </summary>
    protected void ParseOptionalSuffixD(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[] { 56 }))
            {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[] { 146 }))
            {
                AddWayNode(ways, 1);
                Expect(ways, 146);
                ParseValueExpression2(ways);
            }
            ways.AddFrom(saved);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Skip on 147, 105 or 53; take on 51 with a value expression.
    /// </summary>
    protected void ParseOptionalSuffixE(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[] { 147, 105, 53 }))
            {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[] { 51 }))
            {
                AddWayNode(ways, 1);
                Expect(ways, 51);
                ParseValueExpression2(ways);
            }
            ways.AddFrom(saved);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Skip on 53 or 105; take on 147 followed by ParseValueExpression2. ParseOptionalKeywordGroup
    /// instead follows 147 with ParseNegatableTail.
    /// </summary>
    protected void ParseOptionalSuffixF(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[] { 53, 105 }))
            {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[] { 147 }))
            {
                AddWayNode(ways, 1);
                Expect(ways, 147);
                ParseValueExpression2(ways);
            }
            ways.AddFrom(saved);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Skip on 105 only; take on 53 plus a value expression.
    /// </summary>
    protected void ParseOptionalSuffixG(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[] { 105 }))
            {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[] { 53 }))
            {
                AddWayNode(ways, 1);
                Expect(ways, 53);
                ParseValueExpression2(ways);
            }
            ways.AddFrom(saved);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Third copy of the 56/146 optional rule, shared with ParseOptionalSuffixA and
    /// ParseOptionalSuffixD.
    /// </summary>
    protected void ParseOptionalSuffixH(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[] { 56 }))
            {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[] { 146 }))
            {
                AddWayNode(ways, 1);
                Expect(ways, 146);
                ParseValueExpression2(ways);
            }
            ways.AddFrom(saved);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Skip on 105 only; take on 51 plus a value expression.
    /// </summary>
    protected void ParseOptionalSuffixI(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[] { 105 }))
            {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(ways, new int[] { 51 }))
            {
                AddWayNode(ways, 1);
                Expect(ways, 51);
                ParseValueExpression2(ways);
            }
            ways.AddFrom(saved);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Four-way alternation. Branch 0 consumes nothing and only records index 0 when the lookahead
    /// is in its wide set, so those paths continue unchanged. Branches 1 to 3 each consume one
    /// token: 22, 63 or 90.
    /// </summary>
    protected void ParseComparisonChoice(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);
            var collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(saved);
                // This set is the wide set used in ParseNegatableTail and
                // ParseOptionalPrefixOperand, with 51 added.
                if (CheckLAToken(ways, new int[] { 243, 36, 210, 193, 160, 237, 38, 127, 144, 5, 154, 217, 35, 128, 229, 209, 242, 194, 224, 79, 156, 236, 37, 245, 232, 2, 211, 226, 221, 239, 83, 152, 212, 49, 3, 215, 234, 199, 227, 225, 32, 153, 231, 104, 220, 30, 33, 151, 8, 132, 208, 219, 240, 235, 4, 158, 167, 149, 204, 9, 84, 166, 12, 23, 143, 51, 223, 7, 164, 64, 230, 200, 10, 218, 241, 238, 222, 91, 195, 145, 213, 148, 214, 246, 216, 150, 244, 159, 201, 168, 6, 11, 233, 93, 71, 228, 165 }))
                {
                    AddWayNode(ways, 0);
                    // With no Expect or nested call, collected receives these points at the
                    // position they had on entry, tagged 0.
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 22 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 22);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 63 }))
                {
                    AddWayNode(ways, 2);
                    Expect(ways, 63);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 90 }))
                {
                    AddWayNode(ways, 3);
                    Expect(ways, 90);
                    collected.AddFrom(ways);
                }
                ways.MoveFrom(collected);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional rule whose take branch has no leading token: the lookahead set alone selects
    /// ParseValueExpression2. The skip branch applies on 51.
    /// </summary>
    protected void ParseOptionalPrefixOperand(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            saved.CopyFrom(ways);
            if (CheckLAToken(saved, new int[] { 51 }))
            {
                AddWayNode(saved, 0);
            }
            // Token 51 is not in this set, so a lookahead of 51 can pass the skip check but not
            // this one.
            if (CheckLAToken(ways, new int[] { 243, 36, 210, 193, 160, 237, 38, 127, 144, 5, 154, 217, 35, 128, 229, 209, 242, 194, 224, 79, 156, 236, 37, 245, 232, 2, 211, 226, 221, 239, 83, 152, 212, 49, 3, 215, 234, 199, 227, 225, 32, 153, 231, 104, 220, 30, 33, 151, 8, 132, 208, 219, 240, 235, 4, 158, 167, 149, 204, 9, 84, 166, 12, 23, 143, 223, 7, 164, 64, 230, 200, 10, 218, 241, 238, 222, 91, 195, 145, 213, 148, 214, 246, 216, 150, 244, 159, 201, 168, 6, 11, 233, 93, 71, 228, 165 }))
            {
                AddWayNode(ways, 1);
                ParseValueExpression2(ways);
            }
            ways.AddFrom(saved);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Repetition of zero or more groups, each made of token 14 followed by ParseColumnList. saved
    /// gathers every exit point and is handed back through ways: the starting points when the
    /// lookahead is 105, plus the points after each completed group.
    /// </summary>
    protected void ParseCommaSeparatedList2(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            saved.CopyFrom(ways);
            // The zero-repetition exit: starting points whose lookahead is 105 may leave without
            // any group.
            if (CheckLAToken(saved, new int[] { 105 }))
            {
                AddWayNode(saved, 0);
            }
            // The body always runs once, which is fine because the guard above ensured ways is not
            // empty on the first pass.
            do
            {
                if (CheckLAToken(ways, new int[] { 14 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 14);
                    ParseColumnList(ways);
                    // ListAddWithWayNode adds the points that just finished a group to saved with
                    // index 0, so each count of groups becomes its own exit. ways is then carried
                    // into the next pass.
                    ListAddWithWayNode(saved, ways, 0);
                }
            }
            while (ways.Count != 0);
            // The loop ends only once ways has no way points, so it is empty here and MoveFrom
            // hands it the exits gathered in saved.
            ways.MoveFrom(saved);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Two single-token branches, 136 and 137, tagged 0 and 1.
    /// </summary>
    protected void ParseBooleanLiteral(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);
            var collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 136 }))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 136);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 137 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 137);
                    collected.AddFrom(ways);
                }
                ways.MoveFrom(collected);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Branch 0 sends lookahead 2, 138 or 141 to ParseTableReference2. Branch 1 sends 16 to
    /// ParseJoinClause2. Neither branch consumes its token before the nested call.
    /// </summary>
    protected void ParseSelectItem(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);
            var collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 2, 138, 141 }))
                {
                    AddWayNode(ways, 0);
                    ParseTableReference2(ways);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 16 }))
                {
                    AddWayNode(ways, 1);
                    ParseJoinClause2(ways);
                    collected.AddFrom(ways);
                }
                ways.MoveFrom(collected);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Branch 0, on 2 or 138, runs ParseTopModifier and then ParseSortDirection on the same list.
    /// Branch 1 consumes the pair 141 then 142.
    /// </summary>
    protected void ParseBetweenPredicate2(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);
            var collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 2, 138 }))
                {
                    AddWayNode(ways, 0);
                    ParseTopModifier(ways);
                    // Order matters here: ParseSortDirection sees only what ParseTopModifier left
                    // in ways, and it returns at once if that is empty.
                    ParseSortDirection(ways);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 141 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 141);
                    // Only 141 was checked as lookahead. Expect requires 142 without a prior
                    // check.
                    Expect(ways, 142);
                    collected.AddFrom(ways);
                }
                ways.MoveFrom(collected);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Alternation between tokens 138 and 2, which are the same tokens as the branch 0 set in
    /// ParseBetweenPredicate2.
    /// </summary>
    protected void ParseTopModifier(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);
            var collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 138 }))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 138);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 2 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 2);
                    collected.AddFrom(ways);
                }
                ways.MoveFrom(collected);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Alternation between tokens 139 and 140, tagged 0 and 1.
    /// </summary>
    protected void ParseSortDirection(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);
            var collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 139 }))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 139);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 140 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 140);
                    collected.AddFrom(ways);
                }
                ways.MoveFrom(collected);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Branch 0, on any token from 163 to 168, goes to ParseCondition. Branch 1, on 161 or 162,
    /// goes to ParseOperand2. In both cases the nested rule consumes the token.
    /// </summary>
    protected void ParseAdditiveOperator2(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);
            var collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(saved);
                // The set 163 to 168 is the union of the two branch sets in
                // ParseMultiplicativeOperator2.
                if (CheckLAToken(ways, new int[] { 168, 163, 165, 166, 167, 164 }))
                {
                    AddWayNode(ways, 0);
                    ParseCondition(ways);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                // These are the same two tokens that form the branches of ParseLikeOperator.
                if (CheckLAToken(ways, new int[] { 162, 161 }))
                {
                    AddWayNode(ways, 1);
                    ParseOperand2(ways);
                    collected.AddFrom(ways);
                }
                ways.MoveFrom(collected);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Branch 0, on 164 to 168, leaves the token to ParseLiteral. Branch 1 consumes 163 itself,
    /// with no nested rule.
    /// </summary>
    protected void ParseMultiplicativeOperator2(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);
            var collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 166, 168, 164, 165, 167 }))
                {
                    AddWayNode(ways, 0);
                    ParseLiteral(ways);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 163 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 163);
                    collected.AddFrom(ways);
                }
                ways.MoveFrom(collected);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Alternation between tokens 161 and 162, tagged 0 and 1. Both branches are reset from saved
    /// and merged through collected.
    /// </summary>
    protected void ParseLikeOperator(CyviNix.SyveVio.WayPointList ways)
    {
        if (ways.Count == 0)
        {
            return;
        }
        var saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            saved.MoveFrom(ways);
            var collected = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 161 }))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 161);
                    collected.AddFrom(ways);
                }
                ways.CopyFrom(saved);
                if (CheckLAToken(ways, new int[] { 162 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 162);
                    collected.AddFrom(ways);
                }
                ways.MoveFrom(collected);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(collected);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
}
}
