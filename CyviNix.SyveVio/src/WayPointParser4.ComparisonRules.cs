/*
 * Parses comparison operators, additive and relational chains, BETWEEN-style and IN-style tails
 * and term suffixes by working on a whole set of parse paths (a WayPointList) at once, not on a
 * single position. Each method takes the live ways in srcWays, runs every branch whose lookahead
 * token set fits and leaves srcWays holding the ways that got through. An empty list means no way
 * survived, and every method then returns at once. Three shapes recur: choices rerun each branch
 * from a snapshot of the input, repetitions gather ways in an accumulator that starts with the
 * zero-item way, and optional parts add the skipped ways to the taken ones. Scratch lists come
 * from WayPointListCache and go back in finally blocks.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

#pragma warning disable 108, 162

internal partial class WayPointParser4 : CyviNix.SyveVio.BaseParser
{
    /// <summary>
    /// Choice between two single-token branches: token 264 is branch 0 and token 265 is branch 1,
    /// each consumed by Expect. The result is whatever dstWays collected, which is nothing when
    /// neither token fits a way's lookahead.
    /// </summary>
    protected void ParseSideSpecifier(WayPointList srcWays)
    {
        // An empty set means no parse path survived earlier rules, so there is nothing to extend
        // and no pooled list is taken.
        if (srcWays.Count == 0)
            return;
        // startSrcWays keeps the incoming ways as the fixed starting point that every branch is
        // retried from.
        var startSrcWays = WayPointListCache.Get();
        try {
        startSrcWays.MoveFrom(srcWays);    
        // dstWays gathers the ways produced by every branch that matched, so more than one branch
        // can contribute.
        var dstWays = WayPointListCache.Get();
        try {
        // Each branch restarts from a fresh copy of the snapshot, so branch 1 sees the original
        // input and not the ways branch 0 already advanced.
        srcWays.CopyFrom(startSrcWays);
        if(CheckLAToken(srcWays, new int[] { 264 }))
        {
            // The argument is the branch's position in this method (0, 1, …), not a token number,
            // so the ways taking this branch can be told apart.
            AddWayNode(srcWays, 0);
            Expect(srcWays, 264);
            // AddFrom appends, so ways from earlier branches stay in dstWays alongside these.
            dstWays.AddFrom(srcWays);
        }
        srcWays.CopyFrom(startSrcWays);
        if(CheckLAToken(srcWays, new int[] { 265 }))
        {
            AddWayNode(srcWays, 1);
            Expect(srcWays, 265);
            dstWays.AddFrom(srcWays);
        }
        // srcWays leaves holding only the union of branch results, and this happens before the
        // finally blocks give the scratch lists back to the cache.
        srcWays.MoveFrom(dstWays);
        return;
        } finally {
        // The finally blocks return both pooled lists even when a nested parse call throws,
        // dstWays first and then the outer snapshot.
        WayPointListCache.Put(dstWays);
        }
        } finally {
        WayPointListCache.Put(startSrcWays);
        }
    }

    /// <summary>
    /// Zero or more repetitions of a comparison operator followed by an order-by list, gathering
    /// the ways left after each completed repetition.
    /// </summary>
    protected void ParseSideSpecifierList(WayPointList srcWays)
    {
        if (srcWays.Count == 0)
            return;
        WayPointList accWays = WayPointListCache.Get();
        try {
        // accWays starts as a copy of the input tagged with index 0: the path that takes no items,
        // so zero repetitions is a valid outcome.
        accWays.CopyFrom(srcWays);
        AddWayNode(accWays, 0);

        do
        {
            // This set is exactly the three tokens ParseComparisonOperator branches on, so a way
            // sent into it fits at least one of its branches.
            if(CheckLAToken(srcWays, new int[] { 266, 268, 267 }))
            {
                AddWayNode(srcWays, 1);
                ParseComparisonOperator(srcWays);
                ParseOrderByList(srcWays);
                // After each item, the advanced ways join accWays. With two items ahead, accWays
                // can hold ways that stop after zero, one or two items, and later rules keep or
                // drop them.
                ListAddWithWayNode(accWays, srcWays, 0);
            }
        } while (srcWays.Count != 0);
        // srcWays is replaced by every accumulated stopping point, not just the ways left after
        // the last iteration.
        srcWays.MoveFrom(accWays);
        } finally {
        WayPointListCache.Put(accWays);
        }
    }

    /// <summary>
    /// Three single-token branches: 266 is branch 0, 267 is branch 1 and 268 is branch 2.
    /// </summary>
    protected void ParseComparisonOperator(WayPointList srcWays)
    {
        if (srcWays.Count == 0)
            return;
        var startSrcWays = WayPointListCache.Get();
        try {
        startSrcWays.MoveFrom(srcWays);    
        var dstWays = WayPointListCache.Get();
        try {
        srcWays.CopyFrom(startSrcWays);
        if(CheckLAToken(srcWays, new int[] { 266 }))
        {
            AddWayNode(srcWays, 0);
            Expect(srcWays, 266);
            dstWays.AddFrom(srcWays);
        }
        srcWays.CopyFrom(startSrcWays);
        if(CheckLAToken(srcWays, new int[] { 267 }))
        {
            AddWayNode(srcWays, 1);
            Expect(srcWays, 267);
            dstWays.AddFrom(srcWays);
        }
        srcWays.CopyFrom(startSrcWays);
        if(CheckLAToken(srcWays, new int[] { 268 }))
        {
            AddWayNode(srcWays, 2);
            Expect(srcWays, 268);
            dstWays.AddFrom(srcWays);
        }
        // If no token fits, dstWays stays empty and so does srcWays, which tells the caller this
        // path failed.
        srcWays.MoveFrom(dstWays);
        return;
        } finally {
        WayPointListCache.Put(dstWays);
        }
        } finally {
        WayPointListCache.Put(startSrcWays);
        }
    }

    /// <summary>
    /// Same repetition shape as ParseSideSpecifierList: each item is an additive operator followed
    /// by ParseOrderItemCore, and the chain may have zero items.
    /// </summary>
    protected void ParseAdditiveChain(WayPointList srcWays)
    {
        if (srcWays.Count == 0)
            return;
        WayPointList accWays = WayPointListCache.Get();
        try {
        accWays.CopyFrom(srcWays);
        AddWayNode(accWays, 0);

        do
        {
            // Matches the three tokens ParseAdditiveOperator2 chooses between, so the operator
            // call never sees a lookahead outside its branches.
            if(CheckLAToken(srcWays, new int[] { 263, 269, 270 }))
            {
                AddWayNode(srcWays, 1);
                ParseAdditiveOperator2(srcWays);
                ParseOrderItemCore(srcWays);
                ListAddWithWayNode(accWays, srcWays, 0);
            }
        } while (srcWays.Count != 0);
        // srcWays receives the ways after zero, one or more operator–operand pairs.
        srcWays.MoveFrom(accWays);
        } finally {
        WayPointListCache.Put(accWays);
        }
    }

    /// <summary>
    /// Single-token choice: 263 is branch 0, 269 is branch 1 and 270 is branch 2.
    /// </summary>
    protected void ParseAdditiveOperator2(WayPointList srcWays)
    {
        if (srcWays.Count == 0)
            return;
        var startSrcWays = WayPointListCache.Get();
        try {
        startSrcWays.MoveFrom(srcWays);    
        var dstWays = WayPointListCache.Get();
        try {
        srcWays.CopyFrom(startSrcWays);
        if(CheckLAToken(srcWays, new int[] { 263 }))
        {
            AddWayNode(srcWays, 0);
            Expect(srcWays, 263);
            dstWays.AddFrom(srcWays);
        }
        srcWays.CopyFrom(startSrcWays);
        if(CheckLAToken(srcWays, new int[] { 269 }))
        {
            AddWayNode(srcWays, 1);
            Expect(srcWays, 269);
            dstWays.AddFrom(srcWays);
        }
        srcWays.CopyFrom(startSrcWays);
        if(CheckLAToken(srcWays, new int[] { 270 }))
        {
            AddWayNode(srcWays, 2);
            Expect(srcWays, 270);
            dstWays.AddFrom(srcWays);
        }
        srcWays.MoveFrom(dstWays);
        return;
        } finally {
        WayPointListCache.Put(dstWays);
        }
        } finally {
        WayPointListCache.Put(startSrcWays);
        }
    }

    /// <summary>
    /// Two-branch choice: an operator from ParseNegatableOperator with an operand from
    /// ParseOrderItemCore, or a ParseFrameClause started by any token in the large set.
    /// </summary>
    protected void ParseRelationalChain(WayPointList srcWays)
    {
        if (srcWays.Count == 0)
            return;
        var startSrcWays = WayPointListCache.Get();
        try {
        startSrcWays.MoveFrom(srcWays);    
        var dstWays = WayPointListCache.Get();
        try {
        srcWays.CopyFrom(startSrcWays);
        // These are the three tokens ParseNegatableOperator handles. None of them is in branch 1's
        // set, so a way with one of them as lookahead takes only branch 0.
        if(CheckLAToken(srcWays, new int[] { 266, 271, 267 }))
        {
            AddWayNode(srcWays, 0);
            ParseNegatableOperator(srcWays);
            ParseOrderItemCore(srcWays);
            dstWays.AddFrom(srcWays);
        }
        srcWays.CopyFrom(startSrcWays);
        // Branch 1's lookahead set, checked against each way's next token. The list is long but is
        // only ever tested for membership.
        if(CheckLAToken(srcWays, new int[] { 358, 287, 338, 372, 392, 131, 390, 418, 250, 413, 262, 409, 256, 57, 403, 223, 313, 292, 324, 323, 387, 441, 319, 298, 297, 443, 221, 17, 437, 357, 14, 419, 444, 370, 285, 255, 130, 212, 246, 376, 43, 21, 330, 416, 438, 6, 24, 314, 11, 322, 238, 48, 124, 354, 15, 377, 414, 431, 361, 300, 301, 281, 434, 307, 430, 369, 4, 289, 248, 245, 198, 355, 28, 445, 227, 325, 405, 228, 391, 8, 367, 64, 316, 231, 305, 395, 439, 224, 368, 410, 25, 114, 393, 317, 407, 400, 261, 225, 16, 424, 384, 353, 422, 236, 449, 12, 249, 412, 277, 309, 428, 182, 291, 26, 18, 5, 23, 429, 170, 107, 167, 383, 382, 318, 334, 254, 336, 149, 306, 273, 77, 394, 331, 235, 359, 74, 342, 435, 239, 174, 401, 251, 408, 328, 216, 320, 3, 299, 230, 286, 233, 63, 404, 275, 421, 22, 20, 448, 222, 10, 308, 244, 211, 278, 397, 312, 257, 327, 237, 446, 279, 242, 389, 360, 341, 13, 290, 333, 303, 283, 311, 406, 121, 420, 364, 396, 293, 356, 295, 321, 388, 335, 302, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 440, 157, 442, 374, 436, 423, 234, 337, 304, 371, 280, 240, 296, 340, 432, 241, 7, 229, 294, 362, 252, 79, 75, 219, 126, 402, 329, 417, 386, 2, 215, 411, 213, 214, 365, 427, 399, 339, 381, 363, 447, 326, 366, 415, 19, 80, 315, 310, 375, 426, 380, 253, 379, 9, 378, 176 }))
        {
            AddWayNode(srcWays, 1);
            ParseFrameClause(srcWays);
            dstWays.AddFrom(srcWays);
        }
        srcWays.MoveFrom(dstWays);
        return;
        } finally {
        WayPointListCache.Put(dstWays);
        }
        } finally {
        WayPointListCache.Put(startSrcWays);
        }
    }

    /// <summary>
    /// Single-token choice whose indices follow position: 267 is branch 0, 266 is branch 1 and 271
    /// is branch 2. ParseComparisonOperator numbers 266 and 267 the other way round, so a branch
    /// index cannot be read as a token.
    /// </summary>
    protected void ParseNegatableOperator(WayPointList srcWays)
    {
        if (srcWays.Count == 0)
            return;
        var startSrcWays = WayPointListCache.Get();
        try {
        startSrcWays.MoveFrom(srcWays);    
        var dstWays = WayPointListCache.Get();
        try {
        srcWays.CopyFrom(startSrcWays);
        if(CheckLAToken(srcWays, new int[] { 267 }))
        {
            AddWayNode(srcWays, 0);
            Expect(srcWays, 267);
            dstWays.AddFrom(srcWays);
        }
        srcWays.CopyFrom(startSrcWays);
        if(CheckLAToken(srcWays, new int[] { 266 }))
        {
            AddWayNode(srcWays, 1);
            Expect(srcWays, 266);
            dstWays.AddFrom(srcWays);
        }
        srcWays.CopyFrom(startSrcWays);
        if(CheckLAToken(srcWays, new int[] { 271 }))
        {
            AddWayNode(srcWays, 2);
            Expect(srcWays, 271);
            dstWays.AddFrom(srcWays);
        }
        srcWays.MoveFrom(dstWays);
        return;
        } finally {
        WayPointListCache.Put(dstWays);
        }
        } finally {
        WayPointListCache.Put(startSrcWays);
        }
    }

    /// <summary>
    /// Repetition where each item is the fixed token sequence 272, 273, 274 followed by
    /// ParseRangeSpec. Zero items is kept through the index-0 way in accWays.
    /// </summary>
    protected void ParseBetweenPredicate(WayPointList srcWays)
    {
        if (srcWays.Count == 0)
            return;
        WayPointList accWays = WayPointListCache.Get();
        try {
        accWays.CopyFrom(srcWays);
        AddWayNode(accWays, 0);

        do
        {
            // Only the first token of the sequence is tested here, and the Expect calls below
            // enforce 273 and 274.
            if(CheckLAToken(srcWays, new int[] { 272 }))
            {
                AddWayNode(srcWays, 1);
                Expect(srcWays, 272);
                Expect(srcWays, 273);
                Expect(srcWays, 274);
                ParseRangeSpec(srcWays);
                ListAddWithWayNode(accWays, srcWays, 0);
            }
        } while (srcWays.Count != 0);
        srcWays.MoveFrom(accWays);
        } finally {
        WayPointListCache.Put(accWays);
        }
    }

    /// <summary>
    /// Two-branch choice: ParseRangeSpec then ParseInListTail (branch 0), or ParseWindowSpec then
    /// ParseOptionalCollate (branch 1).
    /// </summary>
    protected void ParsePredicateTail2(WayPointList srcWays)
    {
        if (srcWays.Count == 0)
            return;
        var startSrcWays = WayPointListCache.Get();
        try {
        startSrcWays.MoveFrom(srcWays);    
        var dstWays = WayPointListCache.Get();
        try {
        srcWays.CopyFrom(startSrcWays);
        if(CheckLAToken(srcWays, new int[] { 358, 287, 338, 372, 392, 131, 390, 418, 250, 413, 262, 409, 256, 57, 403, 223, 313, 292, 324, 323, 387, 441, 319, 298, 297, 443, 221, 17, 437, 357, 14, 419, 444, 370, 285, 255, 130, 212, 246, 376, 43, 21, 330, 416, 438, 6, 24, 314, 11, 322, 238, 48, 124, 354, 15, 377, 414, 431, 361, 300, 301, 281, 434, 307, 430, 369, 4, 289, 248, 245, 198, 355, 28, 445, 227, 325, 405, 228, 391, 8, 367, 64, 316, 231, 305, 395, 439, 224, 368, 410, 25, 114, 393, 317, 407, 400, 261, 225, 16, 424, 384, 353, 422, 236, 449, 12, 249, 412, 277, 309, 428, 182, 291, 26, 18, 5, 23, 429, 107, 167, 383, 382, 318, 334, 254, 336, 149, 306, 273, 77, 394, 331, 235, 359, 74, 342, 435, 239, 174, 401, 251, 408, 328, 216, 320, 3, 299, 230, 286, 233, 63, 404, 275, 421, 22, 20, 448, 222, 10, 308, 244, 211, 278, 397, 312, 257, 327, 237, 446, 279, 242, 389, 360, 341, 13, 290, 333, 303, 283, 311, 406, 121, 420, 364, 396, 293, 356, 295, 321, 388, 335, 302, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 440, 157, 442, 374, 436, 423, 234, 337, 304, 371, 280, 240, 296, 340, 432, 241, 7, 229, 294, 362, 252, 79, 75, 219, 126, 402, 329, 417, 386, 2, 215, 411, 213, 214, 365, 427, 399, 339, 381, 363, 447, 326, 366, 415, 19, 80, 315, 310, 375, 426, 380, 253, 379, 9, 378, 176 }))
        {
            AddWayNode(srcWays, 0);
            ParseRangeSpec(srcWays);
            ParseInListTail(srcWays);
            dstWays.AddFrom(srcWays);
        }
        srcWays.CopyFrom(startSrcWays);
        // This set shares many tokens with branch 0's, 358 among them, so such a lookahead forks
        // the way into both branches and dstWays keeps both results.
        if(CheckLAToken(srcWays, new int[] { 149, 428, 338, 372, 334, 390, 418, 250, 402, 413, 262, 409, 302, 403, 313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 255, 174, 235, 357, 376, 21, 330, 416, 369, 303, 24, 6, 322, 238, 214, 212, 15, 377, 414, 431, 361, 300, 301, 392, 434, 307, 430, 4, 289, 417, 245, 355, 325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 378, 224, 368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 170, 107, 383, 382, 318, 254, 336, 26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240, 227, 233, 404, 275, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 362, 364, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 157, 374, 423, 277, 234, 337, 304, 371, 280, 248, 296, 281, 432, 241, 229, 294, 252, 79, 223, 420, 246, 314, 386, 215, 411, 213, 365, 427, 399, 339, 395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 358 }))
        {
            AddWayNode(srcWays, 1);
            ParseWindowSpec(srcWays);
            ParseOptionalCollate(srcWays);
            dstWays.AddFrom(srcWays);
        }
        srcWays.MoveFrom(dstWays);
        return;
        } finally {
        WayPointListCache.Put(dstWays);
        }
        } finally {
        WayPointListCache.Put(startSrcWays);
        }
    }

    /// <summary>
    /// Repetition of token 275 followed by a bracketed list, again with the zero-item way kept
    /// through index 0 in accWays.
    /// </summary>
    protected void ParseInListTail(WayPointList srcWays)
    {
        if (srcWays.Count == 0)
            return;
        WayPointList accWays = WayPointListCache.Get();
        try {
        accWays.CopyFrom(srcWays);
        AddWayNode(accWays, 0);

        do
        {
            if(CheckLAToken(srcWays, new int[] { 275 }))
            {
                AddWayNode(srcWays, 1);
                Expect(srcWays, 275);
                ParseBracketedList(srcWays);
                ListAddWithWayNode(accWays, srcWays, 0);
            }
        } while (srcWays.Count != 0);
        srcWays.MoveFrom(accWays);
        } finally {
        WayPointListCache.Put(accWays);
        }
    }

    /// <summary>
    /// Optional part: token 49 followed by ParseDistinct, or nothing.
    /// </summary>
    protected void ParseOptionalCollate(WayPointList srcWays)
    {
        if (srcWays.Count == 0)
            return;
        var accWays = WayPointListCache.Get();
        try {
        // The copy tagged 0 is the way that skips the optional part, kept apart from srcWays
        // before any parsing.
        accWays.CopyFrom(srcWays);
        AddWayNode(accWays, 0);

        if(CheckLAToken(srcWays, new int[] { 49 }))
        {
            AddWayNode(srcWays, 1);
            ParseDistinct(srcWays);
        }

        // Appending the skipped ways after the attempt means that when 49 fits, both the way that
        // consumed it and the way that skipped it survive.
        srcWays.AddFrom(accWays);
        } finally {
        WayPointListCache.Put(accWays);
        }
    }

    /// <summary>
    /// Choice among seventeen branches, indices 0 to 16, each a suffix or tail form for a term.
    /// Every branch restarts from the snapshot, and all matching branches add their ways to
    /// dstWays.
    /// </summary>
    protected void ParseTermSuffix(WayPointList srcWays)
    {
        if (srcWays.Count == 0)
            return;
        var startSrcWays = WayPointListCache.Get();
        try {
        startSrcWays.MoveFrom(srcWays);    
        var dstWays = WayPointListCache.Get();
        try {
        srcWays.CopyFrom(startSrcWays);
        // Branch 0 wraps ParseEscapeClause between tokens 219 and 220. Both Expect calls must
        // succeed for a way to reach dstWays.
        if(CheckLAToken(srcWays, new int[] { 219 }))
        {
            AddWayNode(srcWays, 0);
            Expect(srcWays, 219);
            ParseEscapeClause(srcWays);
            Expect(srcWays, 220);
            dstWays.AddFrom(srcWays);
        }
        srcWays.CopyFrom(startSrcWays);
        if(CheckLAToken(srcWays, new int[] { 400, 441, 398, 401, 444, 395, 176, 379, 182, 440, 436, 7, 380, 386, 385, 407, 384, 394, 393, 442, 383, 446, 107, 435, 396, 439, 402, 2, 445, 378, 449, 13, 438, 397, 403, 448, 377, 405, 390, 63, 64, 409, 198, 9, 404, 399, 391, 389, 3, 387, 447, 443, 408, 388, 381, 382, 8, 437, 406, 130, 392 }))
        {
            AddWayNode(srcWays, 1);
            ParseFunctionCall(srcWays);
            dstWays.AddFrom(srcWays);
        }
        srcWays.CopyFrom(startSrcWays);
        // This set overlaps branch 16's set, for example on 358, so such lookaheads fork into both
        // branches.
        if(CheckLAToken(srcWays, new int[] { 149, 428, 338, 372, 334, 131, 390, 418, 250, 402, 413, 403, 409, 302, 223, 313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 255, 174, 235, 357, 376, 21, 330, 6, 369, 303, 24, 314, 322, 238, 214, 212, 15, 377, 414, 431, 361, 300, 301, 392, 434, 307, 430, 4, 289, 248, 245, 355, 28, 325, 405, 228, 391, 244, 367, 48, 316, 231, 305, 329, 378, 224, 368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 167, 383, 382, 318, 254, 336, 26, 306, 273, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240, 227, 233, 404, 275, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 121, 420, 364, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 157, 374, 423, 277, 234, 337, 304, 371, 280, 296, 281, 432, 241, 229, 294, 362, 252, 79, 75, 246, 417, 386, 215, 411, 213, 365, 427, 399, 339, 262, 395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 416, 426, 380, 253, 379, 358 }))
        {
            AddWayNode(srcWays, 2);
            ParseTupleList(srcWays);
            ParseOptionalRangeSuffix(srcWays);
            dstWays.AddFrom(srcWays);
        }
        srcWays.CopyFrom(startSrcWays);
        if(CheckLAToken(srcWays, new int[] { 43 }))
        {
            AddWayNode(srcWays, 3);
            ParseBetweenClause(srcWays);
            dstWays.AddFrom(srcWays);
        }
        srcWays.CopyFrom(startSrcWays);
        if(CheckLAToken(srcWays, new int[] { 341, 340 }))
        {
            AddWayNode(srcWays, 4);
            ParseInClause(srcWays);
            dstWays.AddFrom(srcWays);
        }
        srcWays.CopyFrom(startSrcWays);
        if(CheckLAToken(srcWays, new int[] { 342, 57 }))
        {
            AddWayNode(srcWays, 5);
            ParseExistsClause(srcWays);
            dstWays.AddFrom(srcWays);
        }
        srcWays.CopyFrom(startSrcWays);
        if(CheckLAToken(srcWays, new int[] { 277 }))
        {
            AddWayNode(srcWays, 6);
            ParseCollate(srcWays);
            dstWays.AddFrom(srcWays);
        }
        srcWays.CopyFrom(startSrcWays);
        if(CheckLAToken(srcWays, new int[] { 292, 293, 290, 291 }))
        {
            AddWayNode(srcWays, 7);
            ParseCurrentOf(srcWays);
            dstWays.AddFrom(srcWays);
        }
        srcWays.CopyFrom(startSrcWays);
        // Branch 8 is tried only when ServerVersion is at least 11. Below that, 288 and 287 are
        // still in branch 2's set, so those ways can still go through ParseTupleList.
        if((ServerVersion >= 11) && CheckLAToken(srcWays, new int[] { 288, 287 }))
        {
            AddWayNode(srcWays, 8);
            ParseAnyAll(srcWays);
            dstWays.AddFrom(srcWays);
        }
        srcWays.CopyFrom(startSrcWays);
        // Branches 9 to 12 all test token 278 alone. A way with that lookahead is split into up to
        // four ways, one per type-related parser, and dstWays keeps every one that succeeds.
        if(CheckLAToken(srcWays, new int[] { 278 }))
        {
            AddWayNode(srcWays, 9);
            ParseTypeCast(srcWays);
            dstWays.AddFrom(srcWays);
        }
        srcWays.CopyFrom(startSrcWays);
        if(CheckLAToken(srcWays, new int[] { 278 }))
        {
            AddWayNode(srcWays, 10);
            ParseNamedType(srcWays);
            dstWays.AddFrom(srcWays);
        }
        srcWays.CopyFrom(startSrcWays);
        if(CheckLAToken(srcWays, new int[] { 278 }))
        {
            AddWayNode(srcWays, 11);
            ParseTypedParams(srcWays);
            dstWays.AddFrom(srcWays);
        }
        srcWays.CopyFrom(startSrcWays);
        if(CheckLAToken(srcWays, new int[] { 278 }))
        {
            AddWayNode(srcWays, 12);
            ParseTypeList(srcWays);
            dstWays.AddFrom(srcWays);
        }
        srcWays.CopyFrom(startSrcWays);
        // Branches 13, 14 and 15 each consume a single token: 10, 12 and 11 in that order.
        if(CheckLAToken(srcWays, new int[] { 10 }))
        {
            AddWayNode(srcWays, 13);
            Expect(srcWays, 10);
            dstWays.AddFrom(srcWays);
        }
        srcWays.CopyFrom(startSrcWays);
        if(CheckLAToken(srcWays, new int[] { 12 }))
        {
            AddWayNode(srcWays, 14);
            Expect(srcWays, 12);
            dstWays.AddFrom(srcWays);
        }
        srcWays.CopyFrom(startSrcWays);
        if(CheckLAToken(srcWays, new int[] { 11 }))
        {
            AddWayNode(srcWays, 15);
            Expect(srcWays, 11);
            dstWays.AddFrom(srcWays);
        }
        srcWays.CopyFrom(startSrcWays);
        // Branch 16 parses a compound operand, then requires token 276, then parses
        // ParseExpression2. A failed Expect there ends only this branch's ways.
        if(CheckLAToken(srcWays, new int[] { 149, 428, 338, 372, 334, 390, 418, 250, 402, 413, 262, 409, 302, 403, 313, 323, 387, 239, 319, 298, 297, 221, 315, 256, 14, 419, 370, 285, 255, 174, 235, 357, 376, 21, 330, 416, 369, 303, 24, 6, 322, 238, 214, 212, 15, 377, 414, 431, 361, 300, 301, 392, 434, 307, 430, 4, 289, 417, 245, 355, 325, 405, 228, 391, 244, 367, 316, 231, 305, 329, 378, 224, 368, 410, 25, 114, 393, 326, 407, 400, 261, 225, 354, 16, 424, 384, 353, 422, 236, 249, 412, 237, 309, 18, 5, 23, 429, 383, 382, 318, 254, 336, 26, 306, 273, 77, 394, 331, 359, 74, 317, 401, 251, 408, 328, 216, 320, 299, 240, 227, 233, 404, 275, 421, 22, 20, 222, 308, 211, 397, 312, 257, 327, 286, 17, 279, 242, 389, 360, 375, 333, 324, 283, 311, 406, 362, 364, 396, 356, 295, 321, 388, 335, 124, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 157, 374, 423, 277, 234, 337, 304, 371, 280, 248, 296, 281, 432, 241, 229, 294, 252, 79, 223, 420, 126, 246, 314, 386, 215, 411, 213, 365, 427, 399, 339, 395, 381, 363, 230, 366, 415, 19, 80, 287, 310, 426, 380, 253, 379, 358 }))
        {
            AddWayNode(srcWays, 16);
            ParseCompoundOperand(srcWays);
            Expect(srcWays, 276);
            ParseExpression2(srcWays);
            dstWays.AddFrom(srcWays);
        }
        srcWays.MoveFrom(dstWays);
        return;
        } finally {
        WayPointListCache.Put(dstWays);
        }
        } finally {
        WayPointListCache.Put(startSrcWays);
        }
    }

    /// <summary>
    /// Two-branch choice: ParseExpression2 for a broad token set, or ParseFromItems after token 219
    /// or 175.
    /// </summary>
    protected void ParseEscapeClause(WayPointList srcWays)
    {
        if (srcWays.Count == 0)
            return;
        var startSrcWays = WayPointListCache.Get();
        try {
        startSrcWays.MoveFrom(srcWays);    
        var dstWays = WayPointListCache.Get();
        try {
        srcWays.CopyFrom(startSrcWays);
        // This set includes 219, which is also in branch 1's set, so a way starting with 219 is
        // explored both as an expression and as from-items.
        if(CheckLAToken(srcWays, new int[] { 358, 287, 338, 372, 392, 131, 390, 418, 250, 413, 262, 409, 256, 57, 403, 223, 313, 292, 324, 323, 387, 441, 319, 298, 297, 443, 221, 17, 437, 267, 357, 14, 419, 444, 370, 285, 255, 130, 212, 246, 376, 43, 21, 330, 416, 438, 6, 24, 314, 11, 322, 238, 48, 124, 354, 15, 377, 414, 431, 361, 266, 301, 281, 434, 307, 430, 369, 4, 289, 248, 245, 198, 355, 28, 445, 325, 405, 228, 391, 8, 367, 64, 316, 231, 305, 395, 439, 224, 368, 410, 25, 114, 393, 317, 407, 400, 261, 225, 16, 424, 384, 353, 422, 236, 449, 12, 249, 412, 277, 309, 428, 182, 291, 26, 18, 5, 300, 429, 170, 107, 167, 383, 382, 318, 334, 254, 336, 149, 306, 273, 286, 394, 331, 235, 359, 74, 342, 435, 239, 174, 401, 251, 408, 328, 216, 320, 3, 299, 230, 227, 233, 63, 404, 23, 421, 22, 20, 448, 222, 10, 308, 244, 211, 278, 397, 312, 257, 327, 237, 446, 275, 279, 242, 389, 360, 341, 13, 290, 333, 303, 283, 311, 406, 121, 420, 364, 396, 293, 356, 295, 321, 388, 335, 302, 226, 373, 385, 232, 433, 398, 247, 288, 217, 425, 440, 157, 442, 374, 436, 423, 234, 337, 304, 371, 271, 280, 240, 296, 340, 432, 241, 7, 229, 294, 362, 252, 79, 75, 219, 126, 402, 329, 417, 386, 2, 215, 411, 213, 214, 365, 427, 399, 339, 381, 363, 447, 326, 366, 415, 19, 80, 77, 315, 310, 375, 426, 380, 253, 379, 9, 378, 176 }))
        {
            AddWayNode(srcWays, 0);
            ParseExpression2(srcWays);
            dstWays.AddFrom(srcWays);
        }
        srcWays.CopyFrom(startSrcWays);
        // Branch 1 allows 175 as well as 219, but ParseTermSuffix reaches this method only after
        // consuming 219, so there the next token decides.
        if(CheckLAToken(srcWays, new int[] { 219, 175 }))
        {
            AddWayNode(srcWays, 1);
            ParseFromItems(srcWays);
            dstWays.AddFrom(srcWays);
        }
        srcWays.MoveFrom(dstWays);
        return;
        } finally {
        WayPointListCache.Put(dstWays);
        }
        } finally {
        WayPointListCache.Put(startSrcWays);
        }
    }

    /// <summary>
    /// Optional part: ParseSelectItemWithAlias when the lookahead is 332 or 145, with the skipping
    /// way kept through index 0.
    /// </summary>
    protected void ParseOptionalRangeSuffix(WayPointList srcWays)
    {
        if (srcWays.Count == 0)
            return;
        var accWays = WayPointListCache.Get();
        try {
        accWays.CopyFrom(srcWays);
        AddWayNode(accWays, 0);

        if(CheckLAToken(srcWays, new int[] { 332, 145 }))
        {
            AddWayNode(srcWays, 1);
            ParseSelectItemWithAlias(srcWays);
        }

        // The taken and skipped ways are merged, so the suffix never makes a way fail just by
        // being absent.
        srcWays.AddFrom(accWays);
        } finally {
        WayPointListCache.Put(accWays);
        }
    }
    
    /// <summary>
    /// Optional token 49 followed by ParseDistinct. Like ParseOptionalCollate, it keeps both the
    /// taken way and the way that skips it.
    /// </summary>
    protected void ParseOptionalPostfix(WayPointList srcWays)
    {
        if (srcWays.Count == 0)
            return;
        var accWays = WayPointListCache.Get();
        try {
        accWays.CopyFrom(srcWays);
        AddWayNode(accWays, 0);

        if(CheckLAToken(srcWays, new int[] { 49 }))
        {
            AddWayNode(srcWays, 1);
            ParseDistinct(srcWays);
        }

        // The index-0 skip ways are appended after any ways that parsed the optional part.
        srcWays.AddFrom(accWays);
        } finally {
        WayPointListCache.Put(accWays);
        }
    }
}
}
