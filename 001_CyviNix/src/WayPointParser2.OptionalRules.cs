/*
 * Parses optional grammar rules by running each choice over a whole list of parse paths at once,
 * without committing to one path. Each method takes a WayPointList of the current paths. A choice
 * method keeps a pooled copy of the entry paths and restores it before each branch. The branch
 * tests the lookahead with CheckLAToken, records its index with AddWayNode, and consumes tokens
 * through Expect and nested Parse calls. The results of every branch that passes are collected
 * into a merged list. Optional pieces instead run the taken branch on the input list and then
 * append a saved skip path. Scratch lists come from Helpers.WayPointListCache and go back in
 * finally blocks.
 */
using CyviNix.SyveVio;

internal partial class WayPointParser2 : BaseParser {
    /// <summary>
    /// Tries six alternatives in turn. Several can start with the same token: 523 opens
    /// alternatives 0, 1 and 2. So more than one can succeed, and the result paths of each one are
    /// kept. AddWayNode gets the alternative's index, 0 to 5, which records the branch each path
    /// followed.
    /// </summary>
    protected void ParseWayPoints(WayPointList wayPoints) {
        // With no paths there is nothing to extend, and returning here also avoids taking lists
        // from the pool.
        if (wayPoints.Count == 0) {
            return;
        }
        // saved holds the entry paths for the whole method and must outlive every alternative, so
        // it goes back to the pool only in the outer finally.
        WayPointList saved = Helpers.WayPointListCache.Get();
        try {
            // The entry paths are moved out so that wayPoints can serve as the working list each
            // alternative changes.
            saved.MoveFrom(wayPoints);
            // merged gathers the result paths of every alternative that passes its lookahead
            // check. The nested try blocks return both pooled lists even when a sub-parser throws.
            WayPointList merged = Helpers.WayPointListCache.Get();
            try {
                // Each alternative restarts from a fresh copy of the entry paths. Without this,
                // alternative 1 would continue from wherever alternative 0's Expect calls left the
                // list.
                wayPoints.CopyFrom(saved);
                // The set holds only 523 because the body's first step is Expect(wayPoints, 523).
                if (CheckLAToken(wayPoints, new int[] { 523 })) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 523);
                    ParseDateLiteral(wayPoints);
                    Expect(wayPoints, 524);
                    // Results are appended rather than assigned, so the paths from earlier
                    // alternatives survive.
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                // The set joins 523 with 371 and 217. ParseNodeSequence may match nothing, and
                // then the next token must be the 523 that Expect requires. Otherwise it starts
                // with 371 or 217 through ParseAlternativeNode.
                if (CheckLAToken(wayPoints, new int[] { 523, 371, 217 })) {
                    AddWayNode(wayPoints, 1);
                    // The calls run in rule order, each one extending the paths left by the call
                    // before it: node sequence, select list between 523 and 524, optional
                    // expression, then grouped item.
                    ParseNodeSequence(wayPoints);
                    Expect(wayPoints, 523);
                    ParseSelectListWithFrom(wayPoints);
                    Expect(wayPoints, 524);
                    ParseOptionalExpression(wayPoints);
                    ParseFirstGroupedItem(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                // This alternative starts with 523 like alternatives 0 and 1. When the input fits
                // more than one of them, each adds its own paths to merged.
                if (CheckLAToken(wayPoints, new int[] { 523 })) {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 523);
                    ParseOuterJoin(wayPoints);
                    Expect(wayPoints, 524);
                    ParseOptionalOperand(wayPoints);
                    ParseSecondGroupedItem(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                // Alternative 3 consumes a fixed run of tokens: 371, 523, a string literal, 523, a
                // parameter marker, two 524 tokens back to back, then an optional term.
                if (CheckLAToken(wayPoints, new int[] { 371 })) {
                    AddWayNode(wayPoints, 3);
                    Expect(wayPoints, 371);
                    Expect(wayPoints, 523);
                    ParseStringLiteral(wayPoints);
                    Expect(wayPoints, 523);
                    ParseParameterMarker(wayPoints);
                    Expect(wayPoints, 524);
                    Expect(wayPoints, 524);
                    ParseOptionalTerm(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                // The long set lists the tokens alternative 4 accepts first. It also contains 371,
                // 217, 276 and 470, so this alternative can succeed alongside alternatives 1, 3
                // and 5.
                if (CheckLAToken(wayPoints, new int[] { 166, 401, 158, 250, 289, 450, 169, 349, 126, 402, 481, 167, 76, 495, 112, 476, 332, 37, 150, 87, 237, 208, 454, 25, 437, 93, 318, 355, 195, 148, 71, 137, 384, 235, 274, 201, 434, 173, 504, 14, 378, 97, 66, 346, 146, 471, 337, 321, 34, 404, 31, 194, 117, 487, 305, 175, 435, 294, 390, 224, 372, 441, 206, 147, 421, 396, 397, 489, 109, 365, 326, 376, 46, 438, 374, 185, 361, 269, 5, 231, 90, 474, 176, 505, 102, 433, 258, 545, 486, 388, 508, 174, 69, 198, 387, 233, 492, 82, 113, 172, 306, 74, 288, 164, 257, 325, 287, 449, 179, 122, 4, 157, 465, 44, 467, 116, 285, 353, 405, 125, 422, 120, 264, 107, 354, 98, 151, 197, 272, 155, 403, 191, 470, 27, 432, 255, 55, 211, 475, 209, 309, 221, 335, 296, 105, 101, 247, 62, 466, 227, 193, 547, 152, 36, 416, 302, 275, 413, 232, 243, 477, 142, 360, 357, 286, 393, 377, 307, 145, 410, 371, 47, 499, 253, 210, 244, 370, 330, 178, 283, 181, 446, 48, 270, 81, 134, 177, 389, 463, 319, 86, 411, 328, 295, 358, 482, 242, 123, 448, 215, 61, 32, 493, 106, 362, 254, 50, 92, 457, 222, 248, 331, 135, 394, 336, 156, 162, 382, 168, 103, 78, 317, 30, 315, 263, 196, 251, 427, 429, 26, 15, 334, 68, 273, 114, 104, 333, 35, 351, 89, 316, 218, 84, 249, 236, 368, 216, 139, 344, 144, 204, 161, 342, 266, 348, 108, 398, 95, 88, 60, 18, 468, 503, 77, 381, 458, 205, 373, 170, 63, 428, 510, 45, 511, 485, 479, 498, 262, 392, 399, 132, 40, 412, 119, 160, 72, 6, 506, 56, 9, 284, 184, 143, 52, 385, 183, 400, 420, 130, 509, 345, 380, 417, 149, 301, 341, 299, 271, 445, 395, 207, 425, 51, 364, 507, 418, 292, 293, 310, 8, 439, 451, 24, 17, 343, 369, 444, 327, 256, 268, 230, 276, 96, 64, 300, 298, 456, 115, 267, 460, 127, 83, 21, 199, 136, 488, 23, 414, 277, 42, 38, 473, 464, 347, 363, 75, 501, 452, 73, 165, 182, 375, 436, 391, 159, 252, 352, 186, 129, 447, 70, 131, 202, 43, 431, 154, 49, 16, 379, 79, 124, 462, 366, 214, 259, 41, 279, 483, 502, 65, 323, 226, 453, 225, 424, 91, 118, 228, 121, 80, 39, 203, 311, 140, 478, 297, 484, 260, 443, 496, 29, 54, 128, 314, 187, 304, 265, 57, 153, 367, 329, 415, 322, 180, 219, 212, 192, 359, 320, 53, 291, 278, 20, 491, 407, 312, 303, 419, 338, 497, 290, 229, 282, 472, 480, 19, 406, 7, 213, 141, 469, 33, 22, 350, 500, 386, 356, 59, 234, 546, 423, 308, 223, 461, 383, 440, 217, 163, 490, 67, 442, 313, 190, 28, 430, 261, 85, 138, 281, 455, 58, 426, 459, 494, 280 })) {
                    AddWayNode(wayPoints, 4);
                    // The string literal is mandatory, but both the primary and the clause after
                    // it may be skipped.
                    ParseStringLiteral(wayPoints);
                    ParseOptionalPrimary(wayPoints);
                    ParseOptionalClause(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                // The set is exactly the two tokens ParseKeywordAlternative can consume, 470 and
                // 276.
                if (CheckLAToken(wayPoints, new int[] { 276, 470 })) {
                    AddWayNode(wayPoints, 5);
                    ParseKeywordAlternative(wayPoints);
                    Expect(wayPoints, 523);
                    ParseStringLiteral(wayPoints);
                    Expect(wayPoints, 524);
                    ParseOptionalPrefixedItems(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                // The paths gathered from all matching alternatives are handed back to the caller
                // through wayPoints.
                wayPoints.MoveFrom(merged);
            }
            finally {
                // Returned in finally so the cache gets the list back on both normal exit and
                // exception.
                Helpers.WayPointListCache.Put(merged);
            }
        }
        finally {
            // Put last, after merged, because saved was taken first and is used until the end.
            Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional piece whose skip and taken paths both end up in wayPoints. Node 0 marks skipping
    /// it. Node 1 marks taking it through ParseAlternativeNode and then ParseOptionalSuffix2.
    /// </summary>
    protected void ParseNodeSequence(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList saved = Helpers.WayPointListCache.Get();
        try {
            // Copy rather than move, because wayPoints must still hold the entry paths for the
            // taken branch below.
            saved.CopyFrom(wayPoints);
            // The skip branch is marked only when the next token is 523, which is what
            // ParseWayPoints expects right after this piece in alternative 1. For example, with
            // 523 next, saved gets node 0 and the 371/217 branch is not run.
            if (CheckLAToken(saved, new int[] { 523 })) {
                AddWayNode(saved, 0);
            }
            if (CheckLAToken(wayPoints, new int[] { 371, 217 })) {
                AddWayNode(wayPoints, 1);
                ParseAlternativeNode(wayPoints);
                ParseOptionalSuffix2(wayPoints);
            }
            // The skip paths are appended after the taken paths, so the caller receives both
            // possibilities.
            wayPoints.AddFrom(saved);
        }
        finally {
            Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Chooses between the single tokens 217 and 371 with the same restore-and-merge scheme as
    /// ParseWayPoints. Each branch consumes exactly one token.
    /// </summary>
    protected void ParseAlternativeNode(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList saved = Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(wayPoints);
            WayPointList merged = Helpers.WayPointListCache.Get();
            try {
                // Restoring from saved lets the 371 check below start from the entry paths even
                // after the 217 branch consumed a token.
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[] { 217 })) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 217);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[] { 371 })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 371);
                    merged.AddFrom(wayPoints);
                }
                // Only branches that passed their check contributed to merged, and that is what
                // the caller gets back.
                wayPoints.MoveFrom(merged);
            }
            finally {
                Helpers.WayPointListCache.Put(merged);
            }
        }
        finally {
            Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional suffix at the end of ParseNodeSequence. It is taken on token 321 and then needs a
    /// named argument followed by token 511. The skip branch is marked only before 523, the token
    /// ParseWayPoints expects after ParseNodeSequence.
    /// </summary>
    protected void ParseOptionalSuffix2(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList saved = Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            if (CheckLAToken(saved, new int[] { 523 })) {
                AddWayNode(saved, 0);
            }
            // Both branches come from the same entry paths: saved was copied before this call can
            // advance wayPoints.
            if (CheckLAToken(wayPoints, new int[] { 321 })) {
                AddWayNode(wayPoints, 1);
                ParseNamedArgument(wayPoints);
                Expect(wayPoints, 511);
            }
            wayPoints.AddFrom(saved);
        }
        finally {
            Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional type name. Unlike ParseNodeSequence, the skip branch here is marked without any
    /// lookahead test. The taken branch runs when the next token is in the long set.
    /// </summary>
    protected void ParseOptionalExpression(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList saved = Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            // Unconditional, so the empty case stays a candidate whatever token follows.
            AddWayNode(saved, 0);
            if (CheckLAToken(wayPoints, new int[] { 166, 401, 158, 250, 289, 450, 169, 349, 126, 402, 481, 167, 76, 495, 112, 332, 37, 150, 87, 237, 208, 454, 25, 437, 93, 318, 355, 195, 148, 71, 137, 384, 235, 274, 201, 434, 173, 504, 14, 378, 97, 66, 346, 146, 471, 337, 321, 34, 404, 31, 194, 117, 487, 305, 175, 435, 294, 390, 224, 372, 441, 206, 147, 421, 396, 397, 489, 109, 365, 326, 376, 46, 438, 374, 185, 361, 269, 5, 231, 90, 474, 243, 505, 102, 433, 258, 545, 486, 388, 508, 174, 69, 198, 387, 233, 492, 82, 113, 172, 306, 74, 288, 164, 257, 325, 287, 449, 179, 122, 4, 157, 465, 136, 467, 116, 285, 353, 405, 125, 422, 120, 264, 107, 354, 98, 151, 197, 272, 155, 403, 191, 27, 432, 255, 55, 211, 475, 209, 309, 221, 335, 296, 105, 101, 247, 62, 466, 227, 193, 547, 152, 36, 416, 302, 275, 413, 232, 470, 477, 142, 360, 357, 286, 393, 377, 307, 145, 410, 371, 47, 499, 253, 210, 244, 370, 330, 178, 283, 181, 446, 48, 270, 81, 134, 177, 389, 463, 319, 86, 411, 328, 295, 358, 482, 242, 123, 448, 215, 61, 32, 493, 106, 362, 254, 50, 92, 457, 222, 248, 331, 135, 394, 336, 156, 162, 382, 168, 103, 78, 317, 30, 315, 263, 196, 251, 427, 429, 426, 15, 334, 68, 273, 114, 104, 333, 35, 351, 89, 223, 316, 218, 84, 249, 236, 368, 216, 139, 344, 144, 204, 161, 342, 266, 348, 108, 398, 95, 88, 60, 18, 468, 503, 77, 381, 458, 205, 373, 170, 63, 428, 510, 45, 511, 485, 479, 498, 262, 392, 399, 132, 40, 412, 119, 160, 72, 23, 44, 506, 56, 284, 184, 143, 52, 385, 183, 400, 420, 130, 509, 345, 380, 417, 149, 301, 341, 299, 271, 445, 395, 207, 425, 51, 364, 507, 418, 292, 293, 310, 75, 439, 451, 24, 17, 343, 369, 444, 327, 256, 268, 230, 276, 96, 64, 300, 298, 456, 115, 267, 460, 127, 83, 21, 199, 488, 414, 277, 42, 38, 473, 464, 347, 363, 501, 452, 73, 165, 182, 375, 436, 391, 159, 252, 352, 186, 129, 447, 70, 131, 202, 43, 431, 154, 49, 16, 379, 79, 124, 462, 366, 214, 359, 259, 41, 279, 483, 502, 65, 323, 226, 453, 225, 424, 91, 118, 228, 121, 80, 39, 203, 311, 140, 478, 297, 484, 260, 443, 496, 29, 54, 128, 314, 187, 304, 265, 57, 153, 367, 329, 415, 322, 180, 219, 212, 192, 26, 320, 53, 291, 278, 20, 491, 407, 312, 303, 419, 338, 497, 290, 229, 282, 472, 480, 19, 406, 213, 141, 469, 33, 22, 350, 500, 386, 356, 59, 234, 546, 423, 308, 176, 461, 383, 440, 217, 163, 490, 67, 442, 313, 190, 28, 430, 261, 85, 138, 281, 455, 58, 476, 459, 494, 280 })) {
                AddWayNode(wayPoints, 1);
                ParseTypeName(wayPoints);
            }
            // The taken paths come first in the output, followed by the skip path.
            wayPoints.AddFrom(saved);
        }
        finally {
            Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional group of token 523, a condition and token 524, used at the end of alternative 1.
    /// The skip path marked 0 is always added.
    /// </summary>
    protected void ParseFirstGroupedItem(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList saved = Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            // Marking the skip path first keeps it even when the 523 branch fails inside
            // ParseCondition or at the closing Expect.
            AddWayNode(saved, 0);
            if (CheckLAToken(wayPoints, new int[] { 523 })) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 523);
                ParseCondition(wayPoints);
                Expect(wayPoints, 524);
            }
            wayPoints.AddFrom(saved);
        }
        finally {
            Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Same steps as ParseOptionalExpression: a skip path with node 0, and for a next token in the
    /// long set, a taken path with node 1 through ParseTypeName. It follows the 524 token of
    /// alternative 2.
    /// </summary>
    protected void ParseOptionalOperand(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList saved = Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            if (CheckLAToken(wayPoints, new int[] { 166, 401, 158, 250, 289, 450, 169, 349, 126, 402, 481, 167, 76, 495, 112, 332, 37, 150, 87, 237, 208, 454, 25, 437, 93, 318, 355, 195, 148, 71, 137, 384, 235, 274, 201, 434, 173, 504, 14, 378, 97, 66, 346, 146, 471, 337, 321, 34, 404, 31, 194, 117, 487, 305, 175, 435, 294, 390, 224, 372, 441, 206, 147, 421, 396, 397, 489, 109, 365, 326, 376, 46, 438, 374, 185, 361, 269, 5, 231, 90, 474, 243, 505, 102, 433, 258, 545, 486, 388, 508, 174, 69, 198, 387, 233, 492, 82, 113, 172, 306, 74, 288, 164, 257, 325, 287, 449, 179, 122, 4, 157, 465, 136, 467, 116, 285, 353, 405, 125, 422, 120, 264, 107, 354, 98, 151, 197, 272, 155, 403, 191, 27, 432, 255, 55, 211, 475, 209, 309, 221, 335, 296, 105, 101, 247, 62, 466, 227, 193, 547, 152, 36, 416, 302, 275, 413, 232, 470, 477, 142, 360, 357, 286, 393, 377, 307, 145, 410, 371, 47, 499, 253, 210, 244, 370, 330, 178, 283, 181, 446, 48, 270, 81, 134, 177, 389, 463, 319, 86, 411, 328, 295, 358, 482, 242, 123, 448, 215, 61, 32, 493, 106, 362, 254, 50, 92, 457, 222, 248, 331, 135, 394, 336, 156, 162, 382, 168, 103, 78, 317, 30, 315, 263, 196, 251, 427, 429, 426, 15, 334, 68, 273, 114, 104, 333, 35, 351, 89, 223, 316, 218, 84, 249, 236, 368, 216, 139, 344, 144, 204, 161, 342, 266, 348, 108, 398, 95, 88, 60, 18, 468, 503, 77, 381, 458, 205, 373, 170, 63, 428, 510, 45, 511, 485, 479, 498, 262, 392, 399, 132, 40, 412, 119, 160, 72, 23, 44, 506, 56, 284, 184, 143, 52, 385, 183, 400, 420, 130, 509, 345, 380, 417, 149, 301, 341, 299, 271, 445, 395, 207, 425, 51, 364, 507, 418, 292, 293, 310, 75, 439, 451, 24, 17, 343, 369, 444, 327, 256, 268, 230, 276, 96, 64, 300, 298, 456, 115, 267, 460, 127, 83, 21, 199, 488, 414, 277, 42, 38, 473, 464, 347, 363, 501, 452, 73, 165, 182, 375, 436, 391, 159, 252, 352, 186, 129, 447, 70, 131, 202, 43, 431, 154, 49, 16, 379, 79, 124, 462, 366, 214, 359, 259, 41, 279, 483, 502, 65, 323, 226, 453, 225, 424, 91, 118, 228, 121, 80, 39, 203, 311, 140, 478, 297, 484, 260, 443, 496, 29, 54, 128, 314, 187, 304, 265, 57, 153, 367, 329, 415, 322, 180, 219, 212, 192, 26, 320, 53, 291, 278, 20, 491, 407, 312, 303, 419, 338, 497, 290, 229, 282, 472, 480, 19, 406, 213, 141, 469, 33, 22, 350, 500, 386, 356, 59, 234, 546, 423, 308, 176, 461, 383, 440, 217, 163, 490, 67, 442, 313, 190, 28, 430, 261, 85, 138, 281, 455, 58, 476, 459, 494, 280 })) {
                AddWayNode(wayPoints, 1);
                ParseTypeName(wayPoints);
            }
            wayPoints.AddFrom(saved);
        }
        finally {
            Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Same steps as ParseFirstGroupedItem. It is the last piece of alternative 2, after
    /// ParseOptionalOperand.
    /// </summary>
    protected void ParseSecondGroupedItem(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList saved = Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            if (CheckLAToken(wayPoints, new int[] { 523 })) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 523);
                ParseCondition(wayPoints);
                Expect(wayPoints, 524);
            }
            wayPoints.AddFrom(saved);
        }
        finally {
            Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional type name at the end of alternative 3, after its two 524 tokens. The skip path is
    /// node 0 and the taken path is node 1.
    /// </summary>
    protected void ParseOptionalTerm(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList saved = Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            if (CheckLAToken(wayPoints, new int[] { 166, 401, 158, 250, 289, 450, 169, 349, 126, 402, 481, 167, 76, 495, 112, 332, 37, 150, 87, 237, 208, 454, 25, 437, 93, 318, 355, 195, 148, 71, 137, 384, 235, 274, 201, 434, 173, 504, 14, 378, 97, 66, 346, 146, 471, 337, 321, 34, 404, 31, 194, 117, 487, 305, 175, 435, 294, 390, 224, 372, 441, 206, 147, 421, 396, 397, 489, 109, 365, 326, 376, 46, 438, 374, 185, 361, 269, 5, 231, 90, 474, 243, 505, 102, 433, 258, 545, 486, 388, 508, 174, 69, 198, 387, 233, 492, 82, 113, 172, 306, 74, 288, 164, 257, 325, 287, 449, 179, 122, 4, 157, 465, 136, 467, 116, 285, 353, 405, 125, 422, 120, 264, 107, 354, 98, 151, 197, 272, 155, 403, 191, 27, 432, 255, 55, 211, 475, 209, 309, 221, 335, 296, 105, 101, 247, 62, 466, 227, 193, 547, 152, 36, 416, 302, 275, 413, 232, 470, 477, 142, 360, 357, 286, 393, 377, 307, 145, 410, 371, 47, 499, 253, 210, 244, 370, 330, 178, 283, 181, 446, 48, 270, 81, 134, 177, 389, 463, 319, 86, 411, 328, 295, 358, 482, 242, 123, 448, 215, 61, 32, 493, 106, 362, 254, 50, 92, 457, 222, 248, 331, 135, 394, 336, 156, 162, 382, 168, 103, 78, 317, 30, 315, 263, 196, 251, 427, 429, 426, 15, 334, 68, 273, 114, 104, 333, 35, 351, 89, 223, 316, 218, 84, 249, 236, 368, 216, 139, 344, 144, 204, 161, 342, 266, 348, 108, 398, 95, 88, 60, 18, 468, 503, 77, 381, 458, 205, 373, 170, 63, 428, 510, 45, 511, 485, 479, 498, 262, 392, 399, 132, 40, 412, 119, 160, 72, 23, 44, 506, 56, 284, 184, 143, 52, 385, 183, 400, 420, 130, 509, 345, 380, 417, 149, 301, 341, 299, 271, 445, 395, 207, 425, 51, 364, 507, 418, 292, 293, 310, 75, 439, 451, 24, 17, 343, 369, 444, 327, 256, 268, 230, 276, 96, 64, 300, 298, 456, 115, 267, 460, 127, 83, 21, 199, 488, 414, 277, 42, 38, 473, 464, 347, 363, 501, 452, 73, 165, 182, 375, 436, 391, 159, 252, 352, 186, 129, 447, 70, 131, 202, 43, 431, 154, 49, 16, 379, 79, 124, 462, 366, 214, 359, 259, 41, 279, 483, 502, 65, 323, 226, 453, 225, 424, 91, 118, 228, 121, 80, 39, 203, 311, 140, 478, 297, 484, 260, 443, 496, 29, 54, 128, 314, 187, 304, 265, 57, 153, 367, 329, 415, 322, 180, 219, 212, 192, 26, 320, 53, 291, 278, 20, 491, 407, 312, 303, 419, 338, 497, 290, 229, 282, 472, 480, 19, 406, 213, 141, 469, 33, 22, 350, 500, 386, 356, 59, 234, 546, 423, 308, 176, 461, 383, 440, 217, 163, 490, 67, 442, 313, 190, 28, 430, 261, 85, 138, 281, 455, 58, 476, 459, 494, 280 })) {
                AddWayNode(wayPoints, 1);
                ParseTypeName(wayPoints);
            }
            wayPoints.AddFrom(saved);
        }
        finally {
            Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional type name after the leading string literal of alternative 4. Paths that skip it and
    /// paths that take it both go on to ParseOptionalClause.
    /// </summary>
    protected void ParseOptionalPrimary(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList saved = Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            if (CheckLAToken(wayPoints, new int[] { 166, 401, 158, 250, 289, 450, 169, 349, 126, 402, 481, 167, 76, 495, 112, 332, 37, 150, 87, 237, 208, 454, 25, 437, 93, 318, 355, 195, 148, 71, 137, 384, 235, 274, 201, 434, 173, 504, 14, 378, 97, 66, 346, 146, 471, 337, 321, 34, 404, 31, 194, 117, 487, 305, 175, 435, 294, 390, 224, 372, 441, 206, 147, 421, 396, 397, 489, 109, 365, 326, 376, 46, 438, 374, 185, 361, 269, 5, 231, 90, 474, 243, 505, 102, 433, 258, 545, 486, 388, 508, 174, 69, 198, 387, 233, 492, 82, 113, 172, 306, 74, 288, 164, 257, 325, 287, 449, 179, 122, 4, 157, 465, 136, 467, 116, 285, 353, 405, 125, 422, 120, 264, 107, 354, 98, 151, 197, 272, 155, 403, 191, 27, 432, 255, 55, 211, 475, 209, 309, 221, 335, 296, 105, 101, 247, 62, 466, 227, 193, 547, 152, 36, 416, 302, 275, 413, 232, 470, 477, 142, 360, 357, 286, 393, 377, 307, 145, 410, 371, 47, 499, 253, 210, 244, 370, 330, 178, 283, 181, 446, 48, 270, 81, 134, 177, 389, 463, 319, 86, 411, 328, 295, 358, 482, 242, 123, 448, 215, 61, 32, 493, 106, 362, 254, 50, 92, 457, 222, 248, 331, 135, 394, 336, 156, 162, 382, 168, 103, 78, 317, 30, 315, 263, 196, 251, 427, 429, 426, 15, 334, 68, 273, 114, 104, 333, 35, 351, 89, 223, 316, 218, 84, 249, 236, 368, 216, 139, 344, 144, 204, 161, 342, 266, 348, 108, 398, 95, 88, 60, 18, 468, 503, 77, 381, 458, 205, 373, 170, 63, 428, 510, 45, 511, 485, 479, 498, 262, 392, 399, 132, 40, 412, 119, 160, 72, 23, 44, 506, 56, 284, 184, 143, 52, 385, 183, 400, 420, 130, 509, 345, 380, 417, 149, 301, 341, 299, 271, 445, 395, 207, 425, 51, 364, 507, 418, 292, 293, 310, 75, 439, 451, 24, 17, 343, 369, 444, 327, 256, 268, 230, 276, 96, 64, 300, 298, 456, 115, 267, 460, 127, 83, 21, 199, 488, 414, 277, 42, 38, 473, 464, 347, 363, 501, 452, 73, 165, 182, 375, 436, 391, 159, 252, 352, 186, 129, 447, 70, 131, 202, 43, 431, 154, 49, 16, 379, 79, 124, 462, 366, 214, 359, 259, 41, 279, 483, 502, 65, 323, 226, 453, 225, 424, 91, 118, 228, 121, 80, 39, 203, 311, 140, 478, 297, 484, 260, 443, 496, 29, 54, 128, 314, 187, 304, 265, 57, 153, 367, 329, 415, 322, 180, 219, 212, 192, 26, 320, 53, 291, 278, 20, 491, 407, 312, 303, 419, 338, 497, 290, 229, 282, 472, 480, 19, 406, 213, 141, 469, 33, 22, 350, 500, 386, 356, 59, 234, 546, 423, 308, 176, 461, 383, 440, 217, 163, 490, 67, 442, 313, 190, 28, 430, 261, 85, 138, 281, 455, 58, 476, 459, 494, 280 })) {
                AddWayNode(wayPoints, 1);
                ParseTypeName(wayPoints);
            }
            wayPoints.AddFrom(saved);
        }
        finally {
            Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional trailing clause of alternative 4. It is taken when the next token is 493, and
    /// ParseBetweenPredicate then parses it. The skip path marked 0 is always kept.
    /// </summary>
    protected void ParseOptionalClause(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList saved = Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            if (CheckLAToken(wayPoints, new int[] { 493 })) {
                AddWayNode(wayPoints, 1);
                ParseBetweenPredicate(wayPoints);
            }
            wayPoints.AddFrom(saved);
        }
        finally {
            Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Picks the leading token of alternative 5: 470 as node 0 or 276 as node 1. Results are merged
    /// the same way as in the other choice methods.
    /// </summary>
    protected void ParseKeywordAlternative(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList saved = Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(wayPoints);
            WayPointList merged = Helpers.WayPointListCache.Get();
            try {
                // Each branch starts again from saved, so the 276 check sees the entry paths even
                // after the 470 branch consumed its token.
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[] { 470 })) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 470);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[] { 276 })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 276);
                    merged.AddFrom(wayPoints);
                }
                // The results of whichever branches matched are returned through wayPoints to
                // ParseWayPoints, which next expects token 523.
                wayPoints.MoveFrom(merged);
            }
            finally {
                Helpers.WayPointListCache.Put(merged);
            }
        }
        finally {
            Helpers.WayPointListCache.Put(saved);
        }
    }
}
