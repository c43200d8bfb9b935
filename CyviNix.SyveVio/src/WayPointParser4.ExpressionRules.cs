/*
 * These methods are grammar rules that work on a set of way points instead of one parse position.
 * Each method takes a WayPointList, runs it through lookahead tests, Expect calls and nested
 * rules, and hands the surviving entries back to its caller in the same list. Three shapes recur.
 * A choice rule parks the input in prev_wpl, replays it into arg_wpl for each alternative and
 * gathers the results in local_wpl. A repetition rule keeps a copy of the input as the zero-pass
 * result and loops until arg_wpl is empty, and an optional rule merges a skipped copy with the
 * matched path. Every branch is tagged through AddWayNode with its index in block order, and every
 * temporary list comes from WayPointListCache and goes back to it in a finally block.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

/// <summary>
/// Class encapsulates parsing functionality for the generated parser class.
/// </summary>
internal partial class WayPointParser4 : BaseParser
{
    /// <summary>
    /// Repetition rule for zero or more passes, each an optional trailer followed by a named value.
    /// local_wpl starts as a copy of the input, so the input itself is a valid end point, and each
    /// completed pass adds its end points to local_wpl. For example, with 218 next,
    /// ParseOptionalTrailer's take path consumes 218 before ParseNamedValue runs. With 105 next,
    /// only the trailer's skip copy carries on into ParseNamedValue.
    /// </summary>
    protected void ParseWayPointSequence(WayPointList arg_wpl)
    {
        // An empty input has nothing to extend, so the rule returns before borrowing any pooled
        // list and the caller keeps its empty list.
        if (arg_wpl.Count == 0)
            return;

        // local_wpl gathers every end point the rule can reach; it is returned to the pool in the
        // finally block below.
        WayPointList local_wpl = WayPointListCache.Get();
        try
        {
        // Copying the input first puts the zero-pass outcome into the result before the loop runs.
        local_wpl.CopyFrom(arg_wpl);

            // The exit branch, index 0, is tagged when token 220 follows the sequence. The test
            // reads the exit copy in local_wpl, while the loop below works on arg_wpl.
            if (CheckLAToken(local_wpl, new int[] {220}))
            {
                AddWayNode(local_wpl, 0);
            }


            // The loop ends only once arg_wpl is empty, so the calls in its body are what must
            // drain it. Each pass starts from the entries the previous pass left in arg_wpl.
            do
            {                
    
                // These 26 tokens are exactly the 25 that ParseTermOperator's alternatives begin
                // with, plus 218, the token ParseOptionalTrailer consumes. A pass can therefore be
                // entered at the trailer or directly after it.
                if (CheckLAToken(arg_wpl,  new int[] {
                                                          105, 366, 375, 373, 356, 368, 367, 355, 362, 363, 360, 372, 361, 359, 
                                                          371, 354, 218, 111, 364, 376, 357, 374, 369, 358, 370, 365}))
                {
                    // Index 1 tags the repeat branch, as opposed to index 0 for the exit.
                    AddWayNode(arg_wpl, 1);
                    ParseOptionalTrailer(arg_wpl);
                    ParseNamedValue(arg_wpl);
                    // Each completed pass is folded into local_wpl under the exit index 0. The
                    // result thus holds the end points after zero, one, two or more passes.
                    ListAddWithWayNode(local_wpl, arg_wpl, 0);
                }


            } while (arg_wpl.Count != 0);
            
            // The loop condition guarantees arg_wpl is empty here, so this hands everything
            // collected in local_wpl back to the caller through arg_wpl.
            arg_wpl.MoveFrom(local_wpl);
            
        }
        finally
        {
            // Being in finally, the pooled list goes back to the cache even when a nested rule
            // throws.
            WayPointListCache.Put(local_wpl);
        }
    }

    /// <summary>
    /// Optional single token 218. The copy in local_wpl is the skip path and arg_wpl is the take
    /// path, and both end up in arg_wpl. With 218 next, the take path consumes it. With 105 next,
    /// only the skip copy is tagged.
    /// </summary>
    protected void ParseOptionalTrailer(WayPointList arg_wpl)
    {
        if (arg_wpl.Count == 0)
            return;

        WayPointList local_wpl = WayPointListCache.Get();
        try
        {
        // This copy is the trailer-absent path; its entries are neither consumed nor dropped by
        // this rule.
        local_wpl.CopyFrom(arg_wpl);

            // These 25 tokens are exactly the leading tokens of ParseTermOperator's 25
            // alternatives. When one of them follows, the skip path is tagged with index 0.
            if (CheckLAToken(local_wpl, new int[] {
                                                          105, 375, 373, 354, 356, 368, 367, 362, 366, 360, 372, 363, 359, 357, 
                                                          355, 111, 364, 376, 371, 361, 374, 369, 358, 370, 365}))
            {
                AddWayNode(local_wpl, 0);
            }


            // This test reads arg_wpl, not the copy, so the take path gets index 1 and Expect
            // consumes 218 on that list only.
            if (CheckLAToken(arg_wpl, new int[] {218}))
            {
                AddWayNode(arg_wpl, 1);
                Expect(arg_wpl, 218);
            }


            // AddFrom, rather than MoveFrom, keeps the take-path entries already in arg_wpl and
            // appends the skip copy. The caller therefore receives both outcomes in one list.
            arg_wpl.AddFrom(local_wpl);
            
        }
        finally
        {
            WayPointListCache.Put(local_wpl);
        }
    }

    /// <summary>
    /// Choice rule with two alternatives: token 231 alone (index 0), or token 243 followed by a
    /// function call (index 1). The method returns the union of whichever alternatives pass their
    /// lookahead test.
    /// </summary>
    protected void ParseSignedSuffix(WayPointList arg_wpl)
    {
        if (arg_wpl.Count == 0)
            return;

        WayPointList prev_wpl = WayPointListCache.Get();
        try
        {
        // prev_wpl takes over the incoming entries so that every alternative below can restart
        // from the same input. arg_wpl is refilled before each test.
        prev_wpl.MoveFrom(arg_wpl);
        WayPointList local_wpl = WayPointListCache.Get();
        try
        {

            // Alternative 0 starts from a fresh copy of the input.
            arg_wpl.CopyFrom(prev_wpl);
            

            // If 231 is next, branch 0 is tagged, 231 is consumed, and the resulting entries are
            // added to local_wpl. Otherwise this branch adds nothing.
            if (CheckLAToken(arg_wpl, new int[] {231}))
            {
                AddWayNode(arg_wpl, 0);
                Expect(arg_wpl, 231);
                local_wpl.AddFrom(arg_wpl);
            }
            // Resetting arg_wpl discards what branch 0 did, so branch 1 is tried against the
            // original input. Without the reset the alternatives would run one after another
            // instead of competing.
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {243}))
            {
                AddWayNode(arg_wpl, 1);
                Expect(arg_wpl, 243);
                // The function call runs on the same list straight after 243, so its end points
                // are this branch's result.
                ParseFunctionCall(arg_wpl);
                local_wpl.AddFrom(arg_wpl);
            }

            // Hands the gathered branch results back through arg_wpl. If neither lookahead test
            // passed, no branch added anything to local_wpl.
            arg_wpl.MoveFrom(local_wpl);

            return;
        }
        finally
        {
            // The inner finally returns local_wpl before the outer one returns prev_wpl, the
            // reverse of the order in which they were taken.
            WayPointListCache.Put(local_wpl);
        }
        }
        finally
        {
            WayPointListCache.Put(prev_wpl);
        }
    }

    /// <summary>
    /// Choice between token 9 (index 0) and token 8 (index 1). Worked case: with 8 next, the test
    /// for 9 fails, arg_wpl is reset, and the test for 8 passes. Branch 1 is then tagged, Expect
    /// consumes 8, and the entries reach local_wpl and come back through arg_wpl.
    /// </summary>
    protected void ParseSignOperator(WayPointList arg_wpl)
    {
        if (arg_wpl.Count == 0)
            return;

        WayPointList prev_wpl = WayPointListCache.Get();
        try
        {
        prev_wpl.MoveFrom(arg_wpl);
        WayPointList local_wpl = WayPointListCache.Get();
        try
        {

            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {9}))
            {
                AddWayNode(arg_wpl, 0);
                Expect(arg_wpl, 9);
                local_wpl.AddFrom(arg_wpl);
            }
            // The reset makes the test for 8 see the original input, whatever branch 0 did.
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {8}))
            {
                AddWayNode(arg_wpl, 1);
                Expect(arg_wpl, 8);
                local_wpl.AddFrom(arg_wpl);
            }

            arg_wpl.MoveFrom(local_wpl);

            return;
        }
        finally
        {
            WayPointListCache.Put(local_wpl);
        }
        }
        finally
        {
            WayPointListCache.Put(prev_wpl);
        }
    }

    /// <summary>
    /// Choice among 25 alternatives, each led by one token. The tokens are 111 (index 0), 354 to
    /// 356 (indices 1 to 3), 105 (index 4) and 357 to 376 (indices 5 to 24), so indices follow
    /// block order, not token value. Most alternatives are a single token. 111 continues with
    /// bracketed arguments, 356 with a nested call, and 367 with token 2.
    /// </summary>
    protected void ParseTermOperator(WayPointList arg_wpl)
    {
        if (arg_wpl.Count == 0)
            return;

        WayPointList prev_wpl = WayPointListCache.Get();
        try
        {
        prev_wpl.MoveFrom(arg_wpl);
        WayPointList local_wpl = WayPointListCache.Get();
        try
        {

            // Each block below restores arg_wpl from prev_wpl before its test, so no block ever
            // sees what an earlier block consumed.
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {111}))
            {
                AddWayNode(arg_wpl, 0);
                Expect(arg_wpl, 111);
                // After 111, ParseBracketedArguments runs on the same list, so this branch ends
                // wherever the argument brackets close.
                ParseBracketedArguments(arg_wpl);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {354}))
            {
                AddWayNode(arg_wpl, 1);
                Expect(arg_wpl, 354);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {355}))
            {
                AddWayNode(arg_wpl, 2);
                Expect(arg_wpl, 355);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {356}))
            {
                AddWayNode(arg_wpl, 3);
                Expect(arg_wpl, 356);
                // ParseNestedCall always keeps an unconsumed copy, so this branch can end right
                // after 356 as well as after the bracketed part.
                ParseNestedCall(arg_wpl);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {105}))
            {
                AddWayNode(arg_wpl, 4);
                Expect(arg_wpl, 105);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {357}))
            {
                AddWayNode(arg_wpl, 5);
                Expect(arg_wpl, 357);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {358}))
            {
                AddWayNode(arg_wpl, 6);
                Expect(arg_wpl, 358);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {359}))
            {
                AddWayNode(arg_wpl, 7);
                Expect(arg_wpl, 359);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {360}))
            {
                AddWayNode(arg_wpl, 8);
                Expect(arg_wpl, 360);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {361}))
            {
                AddWayNode(arg_wpl, 9);
                Expect(arg_wpl, 361);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {362}))
            {
                AddWayNode(arg_wpl, 10);
                Expect(arg_wpl, 362);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {363}))
            {
                AddWayNode(arg_wpl, 11);
                Expect(arg_wpl, 363);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {364}))
            {
                AddWayNode(arg_wpl, 12);
                Expect(arg_wpl, 364);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {365}))
            {
                AddWayNode(arg_wpl, 13);
                Expect(arg_wpl, 365);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {366}))
            {
                AddWayNode(arg_wpl, 14);
                Expect(arg_wpl, 366);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {367}))
            {
                AddWayNode(arg_wpl, 15);
                Expect(arg_wpl, 367);
                // Alternative 15 needs two tokens in a row. Only 367 is checked by the lookahead
                // test, and token 2 is left to the second Expect.
                Expect(arg_wpl, 2);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {368}))
            {
                AddWayNode(arg_wpl, 16);
                Expect(arg_wpl, 368);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {369}))
            {
                AddWayNode(arg_wpl, 17);
                Expect(arg_wpl, 369);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {370}))
            {
                AddWayNode(arg_wpl, 18);
                Expect(arg_wpl, 370);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {371}))
            {
                AddWayNode(arg_wpl, 19);
                Expect(arg_wpl, 371);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {372}))
            {
                AddWayNode(arg_wpl, 20);
                Expect(arg_wpl, 372);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {373}))
            {
                AddWayNode(arg_wpl, 21);
                Expect(arg_wpl, 373);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {374}))
            {
                AddWayNode(arg_wpl, 22);
                Expect(arg_wpl, 374);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {375}))
            {
                AddWayNode(arg_wpl, 23);
                Expect(arg_wpl, 375);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {376}))
            {
                AddWayNode(arg_wpl, 24);
                Expect(arg_wpl, 376);
                local_wpl.AddFrom(arg_wpl);
            }

            // Returns the union of all alternatives whose leading token matched; with none
            // matching, local_wpl received nothing from this method.
            arg_wpl.MoveFrom(local_wpl);

            return;
        }
        finally
        {
            WayPointListCache.Put(local_wpl);
        }
        }
        finally
        {
            WayPointListCache.Put(prev_wpl);
        }
    }

    /// <summary>
    /// Choice of two bracketed forms. Form 0 is 219, a leading item, an argument list and 220. Form
    /// 1 is 243, 219, a term and 220. Trace for 219 a 218 b 220: 219 is consumed, ParseLeadingItem
    /// takes a, ParseArgumentList takes 218 b and stops when 220 follows, and Expect consumes 220.
    /// </summary>
    protected void ParseBracketedArguments(WayPointList arg_wpl)
    {
        if (arg_wpl.Count == 0)
            return;

        WayPointList prev_wpl = WayPointListCache.Get();
        try
        {
        prev_wpl.MoveFrom(arg_wpl);
        WayPointList local_wpl = WayPointListCache.Get();
        try
        {

            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {219}))
            {
                AddWayNode(arg_wpl, 0);
                Expect(arg_wpl, 219);
                // The first item has no separator in front of it. Every later one is introduced by
                // 218 inside ParseArgumentList.
                ParseLeadingItem(arg_wpl);
                ParseArgumentList(arg_wpl);
                // The closing 220 matches the exit lookahead of ParseArgumentList, which tags its
                // exit branch when 220 follows.
                Expect(arg_wpl, 220);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {243}))
            {
                AddWayNode(arg_wpl, 1);
                Expect(arg_wpl, 243);
                // Only 243 was tested, so the opening 219 that follows it is left to Expect.
                Expect(arg_wpl, 219);
                ParseTerm(arg_wpl);
                Expect(arg_wpl, 220);
                local_wpl.AddFrom(arg_wpl);
            }

            arg_wpl.MoveFrom(local_wpl);

            return;
        }
        finally
        {
            WayPointListCache.Put(local_wpl);
        }
        }
        finally
        {
            WayPointListCache.Put(prev_wpl);
        }
    }

    /// <summary>
    /// Choice between a term (index 0) and the single token 2 (index 1). The body and its lookahead
    /// set are the same as ParseArgumentItem's. Editing one without the other would make the first
    /// argument and the later ones accept different forms.
    /// </summary>
    protected void ParseLeadingItem(WayPointList arg_wpl)
    {
        if (arg_wpl.Count == 0)
            return;

        WayPointList prev_wpl = WayPointListCache.Get();
        try
        {
        prev_wpl.MoveFrom(arg_wpl);
        WayPointList local_wpl = WayPointListCache.Get();
        try
        {

            arg_wpl.CopyFrom(prev_wpl);
            

            // This test only decides whether the term branch is tried, and ParseTerm does the
            // matching. Token 2 is not in this set, so the two branches never share a leading
            // token.
            if (CheckLAToken(arg_wpl, new int[] {
                                                          149, 428, 338, 372, 334, 390, 418, 250, 402, 413, 262, 409, 302, 403, 
                                                          313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 
                                                          255, 174, 235, 357, 376, 21, 330, 416, 369, 303, 24, 6, 322, 238, 214, 
                                                          212, 15, 377, 414, 431, 361, 300, 301, 392, 434, 307, 430, 4, 289, 417, 
                                                          245, 355, 325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 378, 224, 
                                                          368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 
                                                          422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 383, 382, 318, 254, 336, 
                                                          26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 
                                                          240, 227, 233, 404, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 
                                                          17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 362, 364, 396, 356, 
                                                          295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 
                                                          157, 374, 423, 277, 234, 337, 304, 371, 280, 248, 296, 281, 432, 241, 229, 
                                                          294, 252, 79, 223, 420, 246, 314, 386, 215, 411, 213, 365, 427, 399, 339, 
                                                          395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 358}))
            {
                AddWayNode(arg_wpl, 0);
                ParseTerm(arg_wpl);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            // Token 2 is the second branch, consumed as a whole item with nothing after it.
            if (CheckLAToken(arg_wpl, new int[] {2}))
            {
                AddWayNode(arg_wpl, 1);
                Expect(arg_wpl, 2);
                local_wpl.AddFrom(arg_wpl);
            }

            arg_wpl.MoveFrom(local_wpl);

            return;
        }
        finally
        {
            WayPointListCache.Put(local_wpl);
        }
        }
        finally
        {
            WayPointListCache.Put(prev_wpl);
        }
    }

    /// <summary>
    /// Repetition of 218 followed by an argument item, with zero passes allowed. For 218 a 218 b
    /// 220, pass one consumes 218 a, pass two consumes 218 b, and the exit copy is tagged only
    /// where 220 follows.
    /// </summary>
    protected void ParseArgumentList(WayPointList arg_wpl)
    {
        if (arg_wpl.Count == 0)
            return;

        WayPointList local_wpl = WayPointListCache.Get();
        try
        {
        local_wpl.CopyFrom(arg_wpl);

            // The exit index 0 is tagged on the zero-pass copy when 220, the closing token
            // ParseBracketedArguments expects, comes next.
            if (CheckLAToken(local_wpl, new int[] {220}))
            {
                AddWayNode(local_wpl, 0);
            }


            do
            {                
    
                // Token 218 is the only way into a pass; the loop still runs until arg_wpl is
                // empty.
                if (CheckLAToken(arg_wpl,  new int[] {218}))
                {
                    AddWayNode(arg_wpl, 1);
                    Expect(arg_wpl, 218);
                    ParseArgumentItem(arg_wpl);
                    // Each pass's end points join local_wpl under the exit index, next to the
                    // zero-pass copy.
                    ListAddWithWayNode(local_wpl, arg_wpl, 0);
                }


            } while (arg_wpl.Count != 0);
            
            // arg_wpl is empty once the loop ends, so this passes the collected results back to
            // the caller.
            arg_wpl.MoveFrom(local_wpl);
            
        }
        finally
        {
            WayPointListCache.Put(local_wpl);
        }
    }

    /// <summary>
    /// Same two branches as ParseLeadingItem: a term when the lookahead is in the long set, or the
    /// single token 2. It is reached through ParseArgumentList after each 218.
    /// </summary>
    protected void ParseArgumentItem(WayPointList arg_wpl)
    {
        if (arg_wpl.Count == 0)
            return;

        WayPointList prev_wpl = WayPointListCache.Get();
        try
        {
        prev_wpl.MoveFrom(arg_wpl);
        WayPointList local_wpl = WayPointListCache.Get();
        try
        {

            arg_wpl.CopyFrom(prev_wpl);
            

            // Only the lookahead is checked here; ParseTerm decides how far the branch gets.
            if (CheckLAToken(arg_wpl, new int[] {
                                                          149, 428, 338, 372, 334, 390, 418, 250, 402, 413, 262, 409, 302, 403, 
                                                          313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 
                                                          255, 174, 235, 357, 376, 21, 330, 416, 369, 303, 24, 6, 322, 238, 214, 
                                                          212, 15, 377, 414, 431, 361, 300, 301, 392, 434, 307, 430, 4, 289, 417, 
                                                          245, 355, 325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 378, 224, 
                                                          368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 
                                                          422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 383, 382, 318, 254, 336, 
                                                          26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 
                                                          240, 227, 233, 404, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 
                                                          17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 362, 364, 396, 356, 
                                                          295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 
                                                          157, 374, 423, 277, 234, 337, 304, 371, 280, 248, 296, 281, 432, 241, 229, 
                                                          294, 252, 79, 223, 420, 246, 314, 386, 215, 411, 213, 365, 427, 399, 339, 
                                                          395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 358}))
            {
                AddWayNode(arg_wpl, 0);
                ParseTerm(arg_wpl);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {2}))
            {
                AddWayNode(arg_wpl, 1);
                Expect(arg_wpl, 2);
                local_wpl.AddFrom(arg_wpl);
            }

            // Returns the union of the term branch and the token-2 branch.
            arg_wpl.MoveFrom(local_wpl);

            return;
        }
        finally
        {
            WayPointListCache.Put(local_wpl);
        }
        }
        finally
        {
            WayPointListCache.Put(prev_wpl);
        }
    }

    /// <summary>
    /// Optional nested form 219 term 219 term item-list 220 220, in which the inner bracket
    /// encloses the second term and its list. Unlike ParseOptionalTrailer, the skip path is tagged
    /// without any lookahead test.
    /// </summary>
    protected void ParseNestedCall(WayPointList arg_wpl)
    {
        if (arg_wpl.Count == 0)
            return;

        WayPointList local_wpl = WayPointListCache.Get();
        try
        {
        local_wpl.CopyFrom(arg_wpl);


            // The skip path gets index 0 unconditionally, so the input survives whatever follows.
            AddWayNode(local_wpl, 0);


            // Only the first 219 is tested; every later token is left to Expect and the nested
            // rules.
            if (CheckLAToken(arg_wpl, new int[] {219}))
            {
                AddWayNode(arg_wpl, 1);
                Expect(arg_wpl, 219);
                ParseTerm(arg_wpl);
                Expect(arg_wpl, 219);
                ParseTerm(arg_wpl);
                // ParseNestedItemList stops at its exit when 220 follows, which is the first of
                // the two closing tokens below.
                ParseNestedItemList(arg_wpl);
                Expect(arg_wpl, 220);
                // The second 220 closes the outer bracket opened by the first 219.
                Expect(arg_wpl, 220);
            }


            // AddFrom appends the skip copy to the bracketed path, so the caller gets both.
            arg_wpl.AddFrom(local_wpl);
            
        }
        finally
        {
            WayPointListCache.Put(local_wpl);
        }
    }

    /// <summary>
    /// Repetition of 218 followed by a term, with zero passes allowed. The exit branch is tagged
    /// only where 220 follows, the token ParseNestedCall expects right after this list.
    /// </summary>
    protected void ParseNestedItemList(WayPointList arg_wpl)
    {
        if (arg_wpl.Count == 0)
            return;

        WayPointList local_wpl = WayPointListCache.Get();
        try
        {
        local_wpl.CopyFrom(arg_wpl);

            // This reads the zero-pass copy, so a list with no items still exits when 220 comes
            // next.
            if (CheckLAToken(local_wpl, new int[] {220}))
            {
                AddWayNode(local_wpl, 0);
            }


            do
            {                
    
                if (CheckLAToken(arg_wpl,  new int[] {218}))
                {
                    AddWayNode(arg_wpl, 1);
                    Expect(arg_wpl, 218);
                    ParseTerm(arg_wpl);
                    // Each pass's end points go into local_wpl under the exit index 0.
                    ListAddWithWayNode(local_wpl, arg_wpl, 0);
                }


            } while (arg_wpl.Count != 0);
            
            // arg_wpl is empty after the loop, so the collected end points return through it.
            arg_wpl.MoveFrom(local_wpl);
            
        }
        finally
        {
            WayPointListCache.Put(local_wpl);
        }
    }

    /// <summary>
    /// Choice among 28 alternatives. Twenty-six are single tokens: 2, 3, 130, 7, 13, 63, 64, 176,
    /// 182, 107, 198, and 435 through 449 as indices 13 to 27. The other two hand off to nested
    /// rules: index 3 to ParseDataType and index 6 to ParseOrderClause.
    /// </summary>
    protected void ParseExpressionAlternative(WayPointList arg_wpl)
    {
        if (arg_wpl.Count == 0)
            return;

        WayPointList prev_wpl = WayPointListCache.Get();
        try
        {
        prev_wpl.MoveFrom(arg_wpl);
        WayPointList local_wpl = WayPointListCache.Get();
        try
        {

            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {2}))
            {
                AddWayNode(arg_wpl, 0);
                Expect(arg_wpl, 2);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {3}))
            {
                AddWayNode(arg_wpl, 1);
                Expect(arg_wpl, 3);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {130}))
            {
                AddWayNode(arg_wpl, 2);
                Expect(arg_wpl, 130);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            // The test accepts 8 or 9, the same two tokens ParseSignOperator takes, but no token
            // is consumed here; ParseDataType does all the matching.
            if (CheckLAToken(arg_wpl, new int[] {8, 9}))
            {
                AddWayNode(arg_wpl, 3);
                ParseDataType(arg_wpl);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {7}))
            {
                AddWayNode(arg_wpl, 4);
                Expect(arg_wpl, 7);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {13}))
            {
                AddWayNode(arg_wpl, 5);
                Expect(arg_wpl, 13);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            // The set holds every value from 377 through 409, 33 tokens in all. As with index 3,
            // ParseOrderClause does the consuming.
            if (CheckLAToken(arg_wpl, new int[] {
                                                          400, 398, 401, 395, 379, 394, 380, 386, 385, 407, 384, 397, 393, 383, 
                                                          396, 402, 378, 403, 377, 405, 390, 409, 404, 399, 391, 389, 387, 408, 388, 
                                                          381, 382, 406, 392}))
            {
                AddWayNode(arg_wpl, 6);
                ParseOrderClause(arg_wpl);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {63}))
            {
                AddWayNode(arg_wpl, 7);
                Expect(arg_wpl, 63);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {64}))
            {
                AddWayNode(arg_wpl, 8);
                Expect(arg_wpl, 64);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {176}))
            {
                AddWayNode(arg_wpl, 9);
                Expect(arg_wpl, 176);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {182}))
            {
                AddWayNode(arg_wpl, 10);
                Expect(arg_wpl, 182);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {107}))
            {
                AddWayNode(arg_wpl, 11);
                Expect(arg_wpl, 107);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {198}))
            {
                AddWayNode(arg_wpl, 12);
                Expect(arg_wpl, 198);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {435}))
            {
                AddWayNode(arg_wpl, 13);
                Expect(arg_wpl, 435);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {436}))
            {
                AddWayNode(arg_wpl, 14);
                Expect(arg_wpl, 436);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {437}))
            {
                AddWayNode(arg_wpl, 15);
                Expect(arg_wpl, 437);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {438}))
            {
                AddWayNode(arg_wpl, 16);
                Expect(arg_wpl, 438);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {439}))
            {
                AddWayNode(arg_wpl, 17);
                Expect(arg_wpl, 439);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {440}))
            {
                AddWayNode(arg_wpl, 18);
                Expect(arg_wpl, 440);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {441}))
            {
                AddWayNode(arg_wpl, 19);
                Expect(arg_wpl, 441);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {442}))
            {
                AddWayNode(arg_wpl, 20);
                Expect(arg_wpl, 442);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {443}))
            {
                AddWayNode(arg_wpl, 21);
                Expect(arg_wpl, 443);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {444}))
            {
                AddWayNode(arg_wpl, 22);
                Expect(arg_wpl, 444);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {445}))
            {
                AddWayNode(arg_wpl, 23);
                Expect(arg_wpl, 445);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {446}))
            {
                AddWayNode(arg_wpl, 24);
                Expect(arg_wpl, 446);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {447}))
            {
                AddWayNode(arg_wpl, 25);
                Expect(arg_wpl, 447);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {448}))
            {
                AddWayNode(arg_wpl, 26);
                Expect(arg_wpl, 448);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {449}))
            {
                AddWayNode(arg_wpl, 27);
                Expect(arg_wpl, 449);
                local_wpl.AddFrom(arg_wpl);
            }

            // Hands back every alternative whose leading token matched; the order of the blocks
            // only affects the order of the gathered entries.
            arg_wpl.MoveFrom(local_wpl);

            return;
        }
        finally
        {
            WayPointListCache.Put(local_wpl);
        }
        }
        finally
        {
            WayPointListCache.Put(prev_wpl);
        }
    }

    /// <summary>
    /// Choice among 9 single-token alternatives. Token 15 is tested last with index 8, after 14 and
    /// 16 through 24 with indices 0 to 7, so the index follows block order rather than token value.
    /// </summary>
    protected void ParseKeywordChoice(WayPointList arg_wpl)
    {
        if (arg_wpl.Count == 0)
            return;

        WayPointList prev_wpl = WayPointListCache.Get();
        try
        {
        prev_wpl.MoveFrom(arg_wpl);
        WayPointList local_wpl = WayPointListCache.Get();
        try
        {

            // Same reset-test-tag-consume-collect steps as the other choice rules; each block
            // restarts from prev_wpl.
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {14}))
            {
                AddWayNode(arg_wpl, 0);
                Expect(arg_wpl, 14);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {16}))
            {
                AddWayNode(arg_wpl, 1);
                Expect(arg_wpl, 16);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {19}))
            {
                AddWayNode(arg_wpl, 2);
                Expect(arg_wpl, 19);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {20}))
            {
                AddWayNode(arg_wpl, 3);
                Expect(arg_wpl, 20);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {21}))
            {
                AddWayNode(arg_wpl, 4);
                Expect(arg_wpl, 21);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {22}))
            {
                AddWayNode(arg_wpl, 5);
                Expect(arg_wpl, 22);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {23}))
            {
                AddWayNode(arg_wpl, 6);
                Expect(arg_wpl, 23);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {24}))
            {
                AddWayNode(arg_wpl, 7);
                Expect(arg_wpl, 24);
                local_wpl.AddFrom(arg_wpl);
            }
            arg_wpl.CopyFrom(prev_wpl);
            

            if (CheckLAToken(arg_wpl, new int[] {15}))
            {
                AddWayNode(arg_wpl, 8);
                Expect(arg_wpl, 15);
                local_wpl.AddFrom(arg_wpl);
            }

            // Returns the union of the branches whose token matched.
            arg_wpl.MoveFrom(local_wpl);

            return;
        }
        finally
        {
            WayPointListCache.Put(local_wpl);
        }
        }
        finally
        {
            WayPointListCache.Put(prev_wpl);
        }
    }

    /// <summary>
    /// Repetition of 218 followed by ParseExpression2, with zero passes allowed. The zero-pass copy
    /// is tagged with index 0 at once, with no follow-token test, so the input always appears in
    /// the result unchanged.
    /// </summary>
    protected void ParseSeparatedItems(WayPointList arg_wpl)
    {
        if (arg_wpl.Count == 0)
            return;

        WayPointList local_wpl = WayPointListCache.Get();
        try
        {
        local_wpl.CopyFrom(arg_wpl);


            // With no lookahead check, the exit branch does not depend on what comes next.
            AddWayNode(local_wpl, 0);


            do
            {                
    
                if (CheckLAToken(arg_wpl,  new int[] {218}))
                {
                    AddWayNode(arg_wpl, 1);
                    Expect(arg_wpl, 218);
                    // Each item after a 218 is an expression parsed on the same list.
                    ParseExpression2(arg_wpl);
                    ListAddWithWayNode(local_wpl, arg_wpl, 0);
                }


            } while (arg_wpl.Count != 0);
            
            // The loop leaves arg_wpl empty, so this returns the zero-pass copy together with
            // every completed pass.
            arg_wpl.MoveFrom(local_wpl);
            
        }
        finally
        {
            WayPointListCache.Put(local_wpl);
        }
    }

    /// <summary>
    /// Same shape as ParseSeparatedItems, but the separator is token 30 and each item comes from
    /// ParseWhenItem. For 30 x 30 y, the result holds the input, the point after 30 x and the point
    /// after 30 y.
    /// </summary>
    protected void ParseSeparatedAlternatives(WayPointList arg_wpl)
    {
        if (arg_wpl.Count == 0)
            return;

        WayPointList local_wpl = WayPointListCache.Get();
        try
        {
        local_wpl.CopyFrom(arg_wpl);


            // The zero-pass exit is tagged unconditionally, as in ParseSeparatedItems.
            AddWayNode(local_wpl, 0);


            do
            {                
    
                if (CheckLAToken(arg_wpl,  new int[] {30}))
                {
                    AddWayNode(arg_wpl, 1);
                    Expect(arg_wpl, 30);
                    ParseWhenItem(arg_wpl);
                    // Each pass is added under index 0, next to the zero-pass copy.
                    ListAddWithWayNode(local_wpl, arg_wpl, 0);
                }


            } while (arg_wpl.Count != 0);
            
            // arg_wpl is empty once the loop ends, so the collected results are passed back
            // through it.
            arg_wpl.MoveFrom(local_wpl);
            
        }
        finally
        {
            WayPointListCache.Put(local_wpl);
        }
    }
}
}
