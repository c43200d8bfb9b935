/*
 * Advances a WayPointList of candidate parse paths through small grammar rules: choices between
 * alternatives, optional parts and repeated lists, each tested against lookahead tokens with
 * CheckLAToken and consumed with Expect. Choice methods move the incoming paths into a start list,
 * rerun each alternative from a fresh copy of it, and gather every branch that passed its check
 * into a merged list that becomes the new content of a. Optional-part methods keep a copy tagged
 * with way node 0 as the skip route, run the optional part on a under way node 1, and then append
 * the skip copies. Because branches are merged rather than picked, more than one can survive at
 * once. Every method returns at once on an empty list, and every scratch list comes from
 * WayPointListCache and goes back in a finally block, so it is returned when a parse step throws
 * too.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser4 : BaseParser
{
    /// <summary>
    /// Two-way choice on tokens 256 and 257; each branch consumes its own token and is tagged 0 or
    /// 1. If neither token is ahead, merged stays empty and a ends empty, so those paths are
    /// dropped.
    /// </summary>
    protected void ParseSignedWayNodeChoice(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            // start takes over a's paths so that every branch can be rebuilt from the same origin.
            start.MoveFrom(a);
            WayPointList merged = WayPointListCache.Get();
            try
            {
                // a is refilled from start before each branch so that tokens consumed by one
                // branch do not carry into the next.
                a.CopyFrom(start);
                if (CheckLAToken(a, 256))
                {
                    AddWayNode(a, 0);
                    Expect(a, 256);
                    merged.AddFrom(a);
                }
                a.CopyFrom(start);
                if (CheckLAToken(a, 257))
                {
                    AddWayNode(a, 1);
                    Expect(a, 257);
                    merged.AddFrom(a);
                }
                // a now holds only the union of the branches that matched; for example, if only
                // 257 was ahead, a holds just the paths tagged 1.
                a.MoveFrom(merged);
                return;
            }
            finally
            {
                // The inner finally returns merged before the outer one returns start, even when a
                // parse step throws.
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Choice between token 246 alone (node 0) and token 248 followed by the optional bracket part
    /// (node 1); paths matching neither are dropped.
    /// </summary>
    protected void ParseWayNodeChoiceWithSubclause(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(a);
            WayPointList merged = WayPointListCache.Get();
            try
            {
                a.CopyFrom(start);
                if (CheckLAToken(a, 246))
                {
                    AddWayNode(a, 0);
                    Expect(a, 246);
                    merged.AddFrom(a);
                }
                a.CopyFrom(start);
                if (CheckLAToken(a, 248))
                {
                    AddWayNode(a, 1);
                    Expect(a, 248);
                    // Runs only on the 248 branch, after its token is consumed, so the bracket
                    // part can split this branch into its own skip and taken routes before they
                    // are merged.
                    ParseWayNodeWithOptionalBracket(a);
                    merged.AddFrom(a);
                }
                a.MoveFrom(merged);
                return;
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional bracketed data type: the taken route, tagged 1, expects 219, parses a data type and
    /// expects 220; the skip route is tagged 0.
    /// </summary>
    protected void ParseWayNodeWithOptionalBracket(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            // skipped is copied before any token is consumed, so it keeps the original positions
            // for the route that leaves the part out.
            skipped.CopyFrom(a);
            AddWayNode(skipped, 0);
            if (CheckLAToken(a, 219))
            {
                AddWayNode(a, 1);
                Expect(a, 219);
                ParseDataType(a);
                Expect(a, 220);
            }
            // When 219 is ahead, a ends with both the route past the closing 220, tagged 1, and
            // the untouched route, tagged 0.
            a.AddFrom(skipped);
            return;
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Optional tail of token 218, then token 252, then the optional bracket part; skip route
    /// tagged 0, taken route tagged 1.
    /// </summary>
    protected void ParseWayNodeWithKeywordTail(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(a);
            AddWayNode(skipped, 0);
            if (CheckLAToken(a, 218))
            {
                AddWayNode(a, 1);
                Expect(a, 218);
                Expect(a, 252);
                // Nested optional part, so the taken route can itself split into paths with and
                // without the bracketed data type.
                ParseBracketedWayNodeOptional(a);
            }
            a.AddFrom(skipped);
            return;
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Same steps as ParseWayNodeWithOptionalBracket: optional 219, data type, 220, with node 0 for
    /// the skip route and node 1 for the taken one.
    /// </summary>
    protected void ParseBracketedWayNodeOptional(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(a);
            AddWayNode(skipped, 0);
            if (CheckLAToken(a, 219))
            {
                AddWayNode(a, 1);
                Expect(a, 219);
                ParseDataType(a);
                Expect(a, 220);
            }
            a.AddFrom(skipped);
            return;
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Optional pair of tokens 218 then 259; the skip route is tagged 0 and the taken route 1.
    /// </summary>
    protected void ParseWayNodeWithTokenTail259(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(a);
            AddWayNode(skipped, 0);
            if (CheckLAToken(a, 218))
            {
                AddWayNode(a, 1);
                Expect(a, 218);
                Expect(a, 259);
            }
            a.AddFrom(skipped);
            return;
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Same shape as ParseWayNodeWithTokenTail259, with 260 as the second token.
    /// </summary>
    protected void ParseWayNodeWithTokenTail260(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(a);
            AddWayNode(skipped, 0);
            if (CheckLAToken(a, 218))
            {
                AddWayNode(a, 1);
                Expect(a, 218);
                Expect(a, 260);
            }
            a.AddFrom(skipped);
            return;
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Repeated part where each round needs token 218 followed by ParseIsNull; the zero-round route
    /// is tagged 0 only when the check on skipped sees token 220 ahead.
    /// </summary>
    protected void ParseWayNodeListWithOptionalLead(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(a);
            // Checked on skipped, which still equals the incoming paths, so the zero-round marker
            // depends on 220 being next.
            if (CheckLAToken(skipped, 220))
            {
                AddWayNode(skipped, 0);
            }
            // The loop stops only once a is empty; the body never clears a directly, so ending
            // rests on the calls inside it.
            do
            {
                if (CheckLAToken(a, 218))
                {
                    AddWayNode(a, 1);
                    Expect(a, 218);
                    ParseIsNull(a);
                    // Passes skipped, the paths after this round and node 0 to ListAddWithWayNode;
                    // skipped is what a takes at the end, so the routes collected here make up the
                    // result.
                    ListAddWithWayNode( skipped, a, 0);
                }
            }
            while (!(a.Count == 0));
            // a takes the list built up in skipped, not whatever the loop left in a.
            a.MoveFrom(skipped);
            return;
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Optional clause entered on token 143; no Expect is made for it here, so the token is left to
    /// ParseTableSource. Skip route tagged 0, taken route tagged 1.
    /// </summary>
    protected void ParseWayNodeWithLgyLaaLab(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(a);
            AddWayNode(skipped, 0);
            if (CheckLAToken(a, 143))
            {
                AddWayNode(a, 1);
                ParseTableSource(a);
                // These two version-gated options run in this order on the taken route, each able
                // to split it into an empty and a filled path.
                ParseWayNodeWithVersionedOption212(a);
                ParseWayNodeWithVersionedOption91(a);
            }
            a.AddFrom(skipped);
            return;
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Choice whose first branch is empty, tagged 0 and always kept, so no path is dropped here;
    /// the second branch, tagged 1, parses a column list and is tried only when ServerVersion is at
    /// least 11 and token 212 is ahead.
    /// </summary>
    protected void ParseWayNodeWithVersionedOption212(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(a);
            WayPointList merged = WayPointListCache.Get();
            try
            {
                a.CopyFrom(start);
                AddWayNode(a, 0);
                merged.AddFrom(a);
                a.CopyFrom(start);
                // With ServerVersion 10 the test fails before CheckLAToken runs, so only the empty
                // branch survives.
                if (ServerVersion >= 11 && CheckLAToken(a, 212))
                {
                    AddWayNode(a, 1);
                    ParseColumnList(a);
                    merged.AddFrom(a);
                }
                a.MoveFrom(merged);
                return;
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Same shape as ParseWayNodeWithVersionedOption212, but gated on token 91 and parsing grouped
    /// items.
    /// </summary>
    protected void ParseWayNodeWithVersionedOption91(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(a);
            WayPointList merged = WayPointListCache.Get();
            try
            {
                a.CopyFrom(start);
                AddWayNode(a, 0);
                merged.AddFrom(a);
                a.CopyFrom(start);
                if (ServerVersion >= 11 && CheckLAToken(a, 91))
                {
                    AddWayNode(a, 1);
                    ParseGroupedItems(a);
                    merged.AddFrom(a);
                }
                a.MoveFrom(merged);
                return;
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional part entered on token 94, which is not consumed here but left to
    /// ParseExpressionList2; skip route tagged 0.
    /// </summary>
    protected void ParseWayNodeWithOptional94(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(a);
            AddWayNode(skipped, 0);
            if (CheckLAToken(a, 94))
            {
                AddWayNode(a, 1);
                ParseExpressionList2(a);
            }
            a.AddFrom(skipped);
            return;
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Repeated part where each round expects token 218 and then an operand; unlike
    /// ParseWayNodeListWithOptionalLead, the zero-round route is always tagged 0.
    /// </summary>
    protected void ParseWayNodeRepeatedList(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(a);
            AddWayNode(skipped, 0);
            // As in the other repeat, the loop ends only when a becomes empty through the calls
            // inside it.
            do
            {
                if (CheckLAToken(a, 218))
                {
                    AddWayNode(a, 1);
                    Expect(a, 218);
                    ParseOperand(a);
                    ListAddWithWayNode( skipped, a, 0);
                }
            }
            while (!(a.Count == 0));
            // The result is the collection held in skipped, including the zero-round route.
            a.MoveFrom(skipped);
            return;
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Choice between a term (node 0), entered on any token in the long list, and a data type (node
    /// 1), entered on token 8 or 9. Neither 8 nor 9 is in the long list, so the two branches need
    /// different lookahead, and paths matching neither are dropped.
    /// </summary>
    protected void ParseWayNodeOperand(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(a);
            WayPointList merged = WayPointListCache.Get();
            try
            {
                a.CopyFrom(start);
                // The token is only checked, with no Expect, so ParseTerm sees it first.
                if (CheckLAToken(a, 149, 428, 338, 372, 334, 390, 418, 250, 402, 413, 262, 409, 302, 403, 313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 255, 174, 235, 357, 376, 21, 330, 416, 369, 303, 24, 6, 322, 238, 214, 212, 15, 377, 414, 431, 361, 300, 301, 392, 434, 307, 430, 4, 289, 417, 245, 355, 325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 378, 224, 368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 383, 382, 318, 254, 336, 26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240, 227, 233, 404, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 362, 364, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 157, 374, 423, 277, 234, 337, 304, 371, 280, 248, 296, 281, 432, 241, 229, 294, 252, 79, 223, 420, 246, 314, 386, 215, 411, 213, 365, 427, 399, 339, 395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 358))
                {
                    AddWayNode(a, 0);
                    ParseTerm(a);
                    merged.AddFrom(a);
                }
                a.CopyFrom(start);
                if (CheckLAToken(a, 8, 9))
                {
                    AddWayNode(a, 1);
                    ParseDataType(a);
                    merged.AddFrom(a);
                }
                a.MoveFrom(merged);
                return;
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional bracketed condition group: the taken route, tagged 1, expects 219, parses a
    /// condition group and expects 220.
    /// </summary>
    protected void ParseWayNodeBracketedOptional(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(a);
            // Unlike most optional parts here, the skip route is tagged 0 only when token 32 is
            // ahead on it.
            if (CheckLAToken(skipped, 32))
            {
                AddWayNode(skipped, 0);
            }
            if (CheckLAToken(a, 219))
            {
                AddWayNode(a, 1);
                Expect(a, 219);
                ParseConditionGroup(a);
                Expect(a, 220);
            }
            a.AddFrom(skipped);
            return;
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Four-way choice: tokens 4, 5 and 6 are each consumed alone as nodes 0 to 2, or a lock clause
    /// (node 3) is entered on the long token list, which holds none of 4, 5 or 6. Paths matching
    /// none of them are dropped.
    /// </summary>
    protected void ParseWayNodeTokenAlternatives(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(a);
            WayPointList merged = WayPointListCache.Get();
            try
            {
                a.CopyFrom(start);
                if (CheckLAToken(a, 4))
                {
                    AddWayNode(a, 0);
                    Expect(a, 4);
                    merged.AddFrom(a);
                }
                a.CopyFrom(start);
                if (CheckLAToken(a, 5))
                {
                    AddWayNode(a, 1);
                    Expect(a, 5);
                    merged.AddFrom(a);
                }
                a.CopyFrom(start);
                if (CheckLAToken(a, 6))
                {
                    AddWayNode(a, 2);
                    Expect(a, 6);
                    merged.AddFrom(a);
                }
                a.CopyFrom(start);
                if (CheckLAToken(a, 149, 428, 338, 372, 358, 334, 390, 418, 250, 413, 262, 409, 256, 302, 403, 313, 323, 387, 239, 319, 298, 297, 221, 315, 357, 14, 419, 370, 285, 255, 174, 235, 246, 376, 21, 330, 416, 369, 303, 24, 314, 322, 238, 214, 212, 15, 377, 414, 431, 361, 300, 301, 392, 434, 307, 430, 289, 248, 245, 355, 325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 224, 368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 277, 309, 18, 363, 23, 429, 383, 382, 318, 254, 336, 26, 306, 273, 286, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240, 227, 233, 404, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 237, 17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 362, 364, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 157, 374, 423, 234, 337, 304, 371, 280, 296, 281, 432, 241, 229, 294, 252, 79, 223, 420, 402, 417, 386, 215, 411, 213, 365, 427, 399, 339, 395, 381, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 378))
                {
                    AddWayNode(a, 3);
                    // No Expect runs before this, so ParseLockClause receives the lookahead token
                    // itself.
                    ParseLockClause(a);
                    merged.AddFrom(a);
                }
                a.MoveFrom(merged);
                return;
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional keyword entered on token 33 or 73; the token is not consumed here but left to
    /// ParseWayNodeKeywordAlternatives, which expects it. Skip route tagged 0.
    /// </summary>
    protected void ParseWayNodeOptional33Or73(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(a);
            AddWayNode(skipped, 0);
            if (CheckLAToken(a, 33, 73))
            {
                AddWayNode(a, 1);
                ParseWayNodeKeywordAlternatives(a);
            }
            a.AddFrom(skipped);
            return;
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Choice between token 33 (node 0) and token 73 (node 1), each consumed; paths with neither
    /// ahead are dropped.
    /// </summary>
    protected void ParseWayNodeKeywordAlternatives(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(a);
            WayPointList merged = WayPointListCache.Get();
            try
            {
                a.CopyFrom(start);
                if (CheckLAToken(a, 33))
                {
                    AddWayNode(a, 0);
                    Expect(a, 33);
                    merged.AddFrom(a);
                }
                a.CopyFrom(start);
                if (CheckLAToken(a, 73))
                {
                    AddWayNode(a, 1);
                    Expect(a, 73);
                    merged.AddFrom(a);
                }
                a.MoveFrom(merged);
                return;
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Choice between a comparison entered on token 175 (node 0, token left to ParseComparison) and
    /// a query term between tokens 219 and 220 (node 1).
    /// </summary>
    protected void ParseWayNodeFunctionOrBracket(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(a);
            WayPointList merged = WayPointListCache.Get();
            try
            {
                a.CopyFrom(start);
                if (CheckLAToken(a, 175))
                {
                    AddWayNode(a, 0);
                    ParseComparison(a);
                    merged.AddFrom(a);
                }
                a.CopyFrom(start);
                if (CheckLAToken(a, 219))
                {
                    AddWayNode(a, 1);
                    Expect(a, 219);
                    ParseQueryTerm(a);
                    Expect(a, 220);
                    merged.AddFrom(a);
                }
                a.MoveFrom(merged);
                return;
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Choice where branch 0, token 116 followed by ParseNotNull, runs only when the syntax
    /// provider's DenyIntoClause is false, while branch 1 is empty and always kept. With
    /// DenyIntoClause true, a comes back as the start paths tagged 1.
    /// </summary>
    protected void ParseWayNodeIntoOptional(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(a);
            WayPointList merged = WayPointListCache.Get();
            try
            {
                a.CopyFrom(start);
                if (SQLContext.SyntaxProvider.DenyIntoClause == false && CheckLAToken(a, 116))
                {
                    AddWayNode(a, 0);
                    ParseNotNull(a);
                    merged.AddFrom(a);
                }
                a.CopyFrom(start);
                // Added without any check, so every incoming path survives at least as the empty
                // branch.
                AddWayNode(a, 1);
                merged.AddFrom(a);
                a.MoveFrom(merged);
                return;
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional part entered on token 98, which is left to ParseLike; skip route tagged 0.
    /// </summary>
    protected void ParseWayNodeOptional98(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(a);
            AddWayNode(skipped, 0);
            if (CheckLAToken(a, 98))
            {
                AddWayNode(a, 1);
                ParseLike(a);
            }
            a.AddFrom(skipped);
            return;
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Optional part: token 204 is consumed, then a literal set is parsed; skip route tagged 0.
    /// </summary>
    protected void ParseWayNodeOptional204(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(a);
            AddWayNode(skipped, 0);
            if (CheckLAToken(a, 204))
            {
                AddWayNode(a, 1);
                Expect(a, 204);
                ParseLiteralSet(a);
            }
            a.AddFrom(skipped);
            return;
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Optional part entered on token 103, which is left to ParseBetween; skip route tagged 0.
    /// </summary>
    protected void ParseWayNodeOptional103(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(a);
            AddWayNode(skipped, 0);
            if (CheckLAToken(a, 103))
            {
                AddWayNode(a, 1);
                ParseBetween(a);
            }
            a.AddFrom(skipped);
            return;
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Optional part: token 104 is consumed, then a literal set is parsed; skip route tagged 0.
    /// </summary>
    protected void ParseWayNodeOptional104(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(a);
            AddWayNode(skipped, 0);
            if (CheckLAToken(a, 104))
            {
                AddWayNode(a, 1);
                Expect(a, 104);
                ParseLiteralSet(a);
            }
            a.AddFrom(skipped);
            return;
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Three-way choice: an empty branch 0 that is always kept, token 28 as node 1 and token 75 as
    /// node 2.
    /// </summary>
    protected void ParseWayNodeKeywordChoice(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(a);
            WayPointList merged = WayPointListCache.Get();
            try
            {
                a.CopyFrom(start);
                AddWayNode(a, 0);
                merged.AddFrom(a);
                a.CopyFrom(start);
                if (CheckLAToken(a, 28))
                {
                    AddWayNode(a, 1);
                    Expect(a, 28);
                    merged.AddFrom(a);
                }
                a.CopyFrom(start);
                if (CheckLAToken(a, 75))
                {
                    AddWayNode(a, 2);
                    Expect(a, 75);
                    merged.AddFrom(a);
                }
                a.MoveFrom(merged);
                return;
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional clause: token 186, an expression, an optional 146 and an optional 206 221 tail,
    /// with the skip route tagged 0.
    /// </summary>
    protected void ParseWayNodeWithTail186(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(a);
            AddWayNode(skipped, 0);
            if (CheckLAToken(a, 186))
            {
                AddWayNode(a, 1);
                Expect(a, 186);
                ParseExpression2(a);
                // These two run in this order on the taken route, each able to split it further.
                ParseWayNodeChoice146(a);
                ParseWayNodeTail206(a);
            }
            a.AddFrom(skipped);
            return;
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Choice between an empty branch 0, always kept, and token 146 as node 1.
    /// </summary>
    protected void ParseWayNodeChoice146(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(a);
            WayPointList merged = WayPointListCache.Get();
            try
            {
                a.CopyFrom(start);
                AddWayNode(a, 0);
                merged.AddFrom(a);
                a.CopyFrom(start);
                if (CheckLAToken(a, 146))
                {
                    AddWayNode(a, 1);
                    Expect(a, 146);
                    merged.AddFrom(a);
                }
                a.MoveFrom(merged);
                return;
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional pair of tokens 206 then 221; skip route tagged 0, taken route tagged 1.
    /// </summary>
    protected void ParseWayNodeTail206(WayPointList a)
    {
        if (a.Count == 0)
            return;
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(a);
            AddWayNode(skipped, 0);
            if (CheckLAToken(a, 206))
            {
                AddWayNode(a, 1);
                Expect(a, 206);
                Expect(a, 221);
            }
            a.AddFrom(skipped);
            return;
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

}
}
