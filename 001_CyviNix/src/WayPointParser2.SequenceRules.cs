/*
 * Parsing rules that carry a set of parse paths, a WayPointList, through optional items,
 * alternatives and repeated lists. Every rule returns at once on an empty set. Otherwise it
 * borrows scratch lists from WayPointListCache and returns them in finally blocks. The alternative
 * rules save the incoming set, restart parent from that saved copy before each branch, and gather
 * each branch's result into a second list that becomes parent at the end. The three static token
 * tables are the lookahead sets passed to CheckLAToken for the larger branches, which call on to
 * rules such as ParseExpressionTerm, ParseOperand2 and ParseSequenceName.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class WayPointParser2 : BaseParser {
    /// <summary>
    /// Lookahead set that ParseOptionalTokenGroup checks before it marks way node 1 and parses an
    /// expression term.
    /// </summary>
    private static readonly int[] ExpressionTermStartTokens = {
        166, 379, 158, 250, 289, 450, 169, 349, 126, 402, 577, 481, 167, 76, 495, 112, 332, 37, 401, 100,
        87, 237, 208, 508, 454, 25, 437, 93, 318, 355, 195, 71, 137, 384, 235, 274, 201, 434, 173, 504,
        393, 14, 378, 97, 66, 346, 146, 471, 337, 321, 34, 404, 31, 194, 117, 487, 305, 175, 435, 294,
        390, 224, 372, 441, 206, 110, 147, 421, 396, 397, 489, 365, 326, 376, 46, 438, 374, 109, 361, 269,
        5, 231, 90, 474, 243, 505, 102, 433, 258, 545, 486, 388, 185, 174, 69, 198, 387, 233, 492, 82,
        113, 172, 306, 74, 288, 164, 257, 325, 287, 449, 179, 122, 4, 157, 465, 136, 467, 116, 285, 353,
        405, 125, 422, 120, 264, 107, 354, 3, 98, 151, 197, 272, 544, 155, 425, 238, 403, 191, 27, 413,
        432, 255, 55, 211, 475, 209, 309, 221, 335, 296, 220, 382, 105, 101, 247, 62, 466, 227, 193, 547,
        152, 36, 138, 416, 302, 275, 11, 232, 470, 477, 142, 360, 357, 286, 88, 377, 307, 145, 410, 371,
        537, 47, 499, 253, 210, 244, 94, 370, 330, 178, 283, 181, 446, 48, 270, 81, 391, 134, 177, 389,
        463, 319, 86, 542, 411, 328, 295, 358, 482, 242, 123, 448, 215, 61, 32, 493, 106, 362, 254, 50,
        92, 457, 222, 248, 331, 135, 394, 336, 156, 162, 129, 168, 103, 408, 78, 317, 30, 315, 263, 196,
        251, 427, 429, 426, 15, 334, 68, 273, 114, 104, 333, 240, 35, 351, 89, 223, 316, 218, 84, 543,
        249, 236, 368, 216, 139, 344, 144, 204, 161, 342, 111, 266, 348, 108, 398, 95, 188, 60, 18, 468,
        503, 77, 381, 458, 205, 373, 170, 63, 428, 510, 45, 511, 485, 479, 498, 262, 392, 399, 132, 268,
        40, 412, 119, 160, 72, 6, 44, 506, 56, 9, 284, 143, 52, 523, 385, 183, 400, 420, 184, 509,
        345, 380, 417, 149, 538, 301, 341, 299, 271, 445, 395, 207, 1, 51, 364, 507, 418, 292, 293, 310,
        8, 439, 451, 24, 17, 343, 369, 444, 327, 256, 99, 230, 276, 96, 64, 300, 298, 456, 115, 267,
        324, 460, 127, 83, 21, 199, 488, 23, 414, 277, 42, 38, 473, 464, 347, 363, 75, 501, 452, 73,
        165, 182, 375, 436, 29, 159, 252, 352, 186, 447, 70, 131, 202, 43, 431, 154, 49, 16, 79, 124,
        462, 366, 214, 359, 245, 259, 41, 279, 483, 502, 339, 65, 323, 226, 453, 225, 10, 424, 91, 118,
        228, 121, 80, 39, 203, 311, 140, 478, 297, 484, 260, 443, 496, 54, 130, 128, 314, 187, 304, 265,
        57, 153, 367, 329, 415, 322, 180, 219, 212, 192, 26, 320, 53, 291, 278, 20, 491, 407, 312, 303,
        419, 338, 497, 290, 229, 282, 472, 480, 19, 406, 7, 213, 141, 469, 33, 22, 350, 500, 386, 356,
        59, 234, 2, 546, 423, 308, 176, 461, 383, 440, 150, 217, 163, 490, 67, 442, 313, 190, 28, 430,
        261, 85, 148, 281, 455, 58, 476, 459, 494, 280
    };

    /// <summary>
    /// Lookahead set that ParseOptionalSelectSequence and ParseTerminatedItemList use to decide
    /// whether an operand-led branch or list item can start; it overlaps heavily with the other two
    /// tables but is not identical to either.
    /// </summary>
    private static readonly int[] OperandStartTokens = {
        166, 401, 158, 250, 289, 450, 169, 349, 126, 402, 481, 167, 76, 495, 112, 332, 37, 150, 87, 237,
        208, 454, 25, 437, 93, 318, 355, 195, 148, 71, 137, 384, 235, 274, 201, 434, 173, 504, 14, 378,
        97, 66, 346, 146, 471, 337, 321, 34, 404, 31, 194, 117, 487, 305, 175, 435, 294, 390, 224, 372,
        441, 206, 147, 421, 396, 397, 489, 109, 365, 326, 376, 46, 438, 374, 185, 361, 269, 5, 231, 90,
        474, 243, 505, 102, 433, 258, 545, 486, 388, 508, 174, 69, 198, 387, 233, 492, 82, 113, 172, 306,
        74, 288, 164, 257, 325, 287, 449, 179, 122, 4, 157, 465, 136, 467, 116, 285, 353, 405, 125, 422,
        120, 264, 107, 354, 98, 151, 197, 272, 155, 403, 191, 27, 432, 255, 55, 211, 475, 209, 309, 221,
        335, 296, 105, 101, 247, 62, 466, 227, 193, 547, 152, 36, 416, 302, 275, 413, 232, 470, 477, 142,
        360, 357, 286, 393, 377, 307, 145, 410, 371, 47, 499, 253, 210, 244, 370, 330, 178, 283, 181, 446,
        48, 270, 81, 134, 177, 389, 463, 319, 86, 411, 328, 295, 358, 482, 242, 123, 448, 215, 61, 32,
        493, 106, 362, 254, 50, 92, 457, 222, 248, 331, 135, 394, 336, 156, 162, 382, 168, 103, 78, 317,
        30, 315, 263, 196, 251, 427, 429, 426, 15, 334, 68, 273, 114, 104, 333, 35, 351, 89, 223, 316,
        218, 84, 249, 236, 368, 216, 139, 344, 144, 204, 161, 342, 266, 348, 108, 398, 95, 88, 60, 18,
        468, 503, 77, 381, 458, 205, 373, 170, 63, 428, 510, 45, 511, 485, 479, 498, 262, 392, 399, 132,
        40, 412, 119, 160, 72, 23, 44, 506, 56, 284, 184, 143, 52, 385, 183, 400, 420, 130, 509, 345,
        380, 417, 149, 301, 341, 299, 271, 445, 395, 207, 425, 51, 364, 507, 418, 292, 293, 310, 75, 439,
        451, 24, 17, 343, 369, 444, 327, 256, 268, 230, 276, 96, 64, 300, 298, 456, 115, 267, 460, 127,
        83, 21, 199, 488, 414, 277, 42, 38, 473, 464, 347, 363, 501, 452, 73, 165, 182, 375, 436, 391,
        159, 252, 352, 186, 129, 447, 70, 131, 202, 43, 431, 154, 49, 16, 379, 79, 124, 462, 366, 214,
        359, 259, 41, 279, 483, 502, 65, 323, 226, 453, 225, 424, 91, 118, 228, 121, 80, 39, 203, 311,
        140, 478, 297, 484, 260, 443, 496, 29, 54, 128, 314, 187, 304, 265, 57, 153, 367, 329, 415, 322,
        180, 219, 212, 192, 26, 320, 53, 291, 278, 20, 491, 407, 312, 303, 419, 338, 497, 290, 229, 282,
        472, 480, 19, 406, 213, 141, 469, 33, 22, 350, 500, 386, 356, 59, 234, 546, 423, 308, 176, 461,
        383, 440, 217, 163, 490, 67, 442, 313, 190, 28, 430, 261, 85, 138, 281, 455, 58, 476, 459, 494,
        280
    };

    /// <summary>
    /// Lookahead set for the sequence-name branch of ParseOptionalClauseGroups. Several tokens in
    /// this table, such as 444, 74 and 135, also appear in that method's second inline token list.
    /// </summary>
    private static readonly int[] SequenceNameStartTokens = {
        166, 401, 158, 250, 289, 450, 169, 349, 126, 402, 481, 167, 76, 495, 112, 476, 332, 37, 150, 87,
        237, 208, 454, 25, 437, 93, 318, 355, 195, 148, 71, 137, 384, 235, 274, 201, 434, 173, 504, 14,
        378, 97, 66, 346, 146, 471, 337, 321, 34, 404, 31, 194, 117, 487, 305, 175, 435, 294, 390, 224,
        372, 441, 206, 147, 421, 396, 397, 489, 109, 365, 326, 376, 46, 438, 374, 185, 361, 269, 5, 231,
        90, 474, 176, 505, 102, 433, 258, 545, 486, 388, 508, 174, 69, 198, 387, 233, 492, 82, 113, 172,
        306, 74, 288, 164, 257, 325, 287, 449, 179, 122, 4, 157, 465, 44, 467, 116, 285, 353, 405, 125,
        422, 120, 264, 107, 354, 98, 151, 197, 272, 155, 403, 191, 470, 27, 432, 255, 55, 211, 475, 209,
        309, 221, 335, 296, 105, 101, 247, 62, 466, 227, 193, 547, 152, 36, 416, 302, 275, 413, 232, 243,
        477, 142, 360, 357, 286, 393, 377, 307, 145, 410, 371, 47, 499, 253, 210, 244, 370, 330, 178, 283,
        181, 446, 48, 270, 81, 134, 177, 389, 463, 319, 86, 411, 328, 295, 358, 482, 242, 123, 448, 215,
        61, 32, 493, 106, 362, 254, 50, 92, 457, 222, 248, 331, 135, 394, 336, 156, 162, 382, 168, 103,
        78, 317, 30, 315, 263, 196, 251, 427, 429, 26, 15, 334, 68, 273, 114, 104, 333, 35, 351, 89,
        316, 218, 84, 249, 236, 368, 216, 139, 344, 144, 204, 161, 342, 266, 348, 108, 398, 95, 88, 60,
        18, 468, 503, 77, 381, 458, 205, 373, 170, 63, 428, 510, 45, 511, 485, 479, 498, 262, 392, 399,
        132, 40, 412, 119, 160, 72, 6, 506, 56, 9, 284, 184, 143, 52, 385, 183, 400, 420, 130, 509,
        345, 380, 417, 149, 301, 341, 299, 271, 445, 395, 207, 425, 51, 364, 507, 418, 292, 293, 310, 8,
        439, 451, 24, 17, 343, 369, 444, 327, 256, 268, 230, 276, 96, 64, 300, 298, 456, 115, 267, 460,
        127, 83, 21, 199, 136, 488, 23, 414, 277, 42, 38, 473, 464, 347, 363, 75, 501, 452, 73, 165,
        182, 375, 436, 391, 159, 252, 352, 186, 129, 447, 70, 131, 202, 43, 431, 154, 49, 16, 379, 79,
        124, 462, 366, 214, 259, 41, 279, 483, 502, 65, 323, 226, 453, 225, 424, 91, 118, 228, 121, 80,
        39, 203, 311, 140, 478, 297, 484, 260, 443, 496, 29, 54, 128, 314, 187, 304, 265, 57, 153, 367,
        329, 415, 322, 180, 219, 212, 192, 359, 320, 53, 291, 278, 20, 491, 407, 312, 303, 419, 338, 497,
        290, 229, 282, 472, 480, 19, 406, 7, 213, 141, 469, 33, 22, 350, 500, 386, 356, 59, 234, 546,
        423, 308, 223, 461, 383, 440, 217, 163, 490, 67, 442, 313, 190, 28, 430, 261, 85, 138, 281, 455,
        58, 426, 459, 494, 280
    };

    /// <summary>
    /// Optional element: the state before the element, tagged with way node 0 when token 170 passes
    /// the check, is merged back with the states that parse an expression term. An empty parent is
    /// left unchanged.
    /// </summary>
    protected void ParseOptionalTokenGroup(WayPointList parent) {
        if (parent.Count == 0) return;

        var list1 = WayPointListCache.Get();
        try {
            // The copy is taken before parent is advanced, so list1 keeps the skip path while
            // parent is used for the expression-term path.
            list1.CopyFrom(parent);
            if (CheckLAToken(list1, 170)) {
                AddWayNode(list1, 0);
            }

            if (CheckLAToken(parent, ExpressionTermStartTokens)) {
                AddWayNode(parent, 1);
                ParseExpressionTerm(parent);
            }
            // Merges the skip path back in, so parent ends holding both outcomes.
            parent.AddFrom(list1);
        } finally {
            // The pooled list goes back to the cache even if a nested parse throws.
            WayPointListCache.Put(list1);
        }
    }

    /// <summary>
    /// Three alternatives, tokens 548, 549 and 550, tagged with way nodes 0, 1 and 2 in that order.
    /// Each branch starts from the same saved entry set, and the branches that match are collected
    /// in list2.
    /// </summary>
    protected void ParseThreeSequentialOptions(WayPointList parent) {
        if (parent.Count == 0) return;

        var list1 = WayPointListCache.Get();
        try {
            // list1 holds the entry set for the whole method; parent is rebuilt from it before
            // every branch.
            list1.MoveFrom(parent);
            var list2 = WayPointListCache.Get();
            try {
                // Restoring parent here keeps one branch's progress from leaking into the next
                // branch.
                parent.CopyFrom(list1);
                if (CheckLAToken(parent, 548)) {
                    AddWayNode(parent, 0);
                    Expect(parent, 548);
                    list2.AddFrom(parent);
                }

                parent.CopyFrom(list1);
                if (CheckLAToken(parent, 549)) {
                    AddWayNode(parent, 1);
                    Expect(parent, 549);
                    list2.AddFrom(parent);
                }

                parent.CopyFrom(list1);
                if (CheckLAToken(parent, 550)) {
                    AddWayNode(parent, 2);
                    Expect(parent, 550);
                    list2.AddFrom(parent);
                }

                // Parent becomes the union of all branches that matched. If none matched, list2 is
                // empty and so parent ends empty.
                parent.MoveFrom(list2);
            } finally {
                WayPointListCache.Put(list2);
            }
        } finally {
            WayPointListCache.Put(list1);
        }
    }

    /// <summary>
    /// Two alternatives: a host variable, way node 0, or a routine call, way node 1. The first
    /// branch's token list is the union of the two token sets used by ParseKeywordOrTerm.
    /// </summary>
    protected void ParseTwoOptionalAlternatives(WayPointList parent) {
        if (parent.Count == 0) return;

        var list1 = WayPointListCache.Get();
        try {
            list1.MoveFrom(parent);
            var list2 = WayPointListCache.Get();
            try {
                parent.CopyFrom(list1);
                if (CheckLAToken(parent, 339, 240, 408, 188, 245, 110)) {
                    AddWayNode(parent, 0);
                    ParseHostVariable(parent);
                    list2.AddFrom(parent);
                }

                parent.CopyFrom(list1);
                // Tokens 495 and 494 are the same two tokens that ParseOrderedPair chooses
                // between.
                if (CheckLAToken(parent, 495, 494)) {
                    AddWayNode(parent, 1);
                    ParseRoutineCall(parent);
                    list2.AddFrom(parent);
                }

                // Both branches append to list2, so an input that passes both checks keeps the
                // results of both.
                parent.MoveFrom(list2);
            } finally {
                WayPointListCache.Put(list2);
            }
        } finally {
            WayPointListCache.Put(list1);
        }
    }

    /// <summary>
    /// Two alternatives: a trigger name for tokens 240, 408, 188, 245 or 110, as way node 0, or the
    /// single token 339, as way node 1. The first token set is exactly the set ParseKeywordChoice2
    /// splits into its five branches.
    /// </summary>
    protected void ParseKeywordOrTerm(WayPointList parent) {
        if (parent.Count == 0) return;

        var list1 = WayPointListCache.Get();
        try {
            list1.MoveFrom(parent);
            var list2 = WayPointListCache.Get();
            try {
                parent.CopyFrom(list1);
                if (CheckLAToken(parent, 240, 408, 188, 245, 110)) {
                    AddWayNode(parent, 0);
                    ParseTriggerName(parent);
                    list2.AddFrom(parent);
                }

                parent.CopyFrom(list1);
                if (CheckLAToken(parent, 339)) {
                    AddWayNode(parent, 1);
                    Expect(parent, 339);
                    list2.AddFrom(parent);
                }

                // With no match in either branch, parent is left empty after this move.
                parent.MoveFrom(list2);
            } finally {
                WayPointListCache.Put(list2);
            }
        } finally {
            WayPointListCache.Put(list1);
        }
    }

    /// <summary>
    /// Chooses the single token 494, as way node 0, or 495, as way node 1, each restarted from the
    /// saved entry set.
    /// </summary>
    protected void ParseOrderedPair(WayPointList parent) {
        if (parent.Count == 0) return;

        var list1 = WayPointListCache.Get();
        try {
            list1.MoveFrom(parent);
            var list2 = WayPointListCache.Get();
            try {
                parent.CopyFrom(list1);
                if (CheckLAToken(parent, 494)) {
                    AddWayNode(parent, 0);
                    Expect(parent, 494);
                    list2.AddFrom(parent);
                }

                parent.CopyFrom(list1);
                if (CheckLAToken(parent, 495)) {
                    AddWayNode(parent, 1);
                    Expect(parent, 495);
                    list2.AddFrom(parent);
                }

                parent.MoveFrom(list2);
            } finally {
                WayPointListCache.Put(list2);
            }
        } finally {
            WayPointListCache.Put(list1);
        }
    }

    /// <summary>
    /// Five single-token alternatives, each tagged with its position as the way node: 408 gives 0,
    /// 245 gives 1, 110 gives 2, 188 gives 3 and 240 gives 4. Reordering the branches would change
    /// which index each token records.
    /// </summary>
    protected void ParseKeywordChoice2(WayPointList parent) {
        if (parent.Count == 0) return;

        var list1 = WayPointListCache.Get();
        try {
            list1.MoveFrom(parent);
            var list2 = WayPointListCache.Get();
            try {
                parent.CopyFrom(list1);
                if (CheckLAToken(parent, 408)) {
                    AddWayNode(parent, 0);
                    Expect(parent, 408);
                    list2.AddFrom(parent);
                }

                parent.CopyFrom(list1);
                if (CheckLAToken(parent, 245)) {
                    AddWayNode(parent, 1);
                    Expect(parent, 245);
                    list2.AddFrom(parent);
                }

                parent.CopyFrom(list1);
                if (CheckLAToken(parent, 110)) {
                    AddWayNode(parent, 2);
                    Expect(parent, 110);
                    list2.AddFrom(parent);
                }

                parent.CopyFrom(list1);
                if (CheckLAToken(parent, 188)) {
                    AddWayNode(parent, 3);
                    Expect(parent, 188);
                    list2.AddFrom(parent);
                }

                parent.CopyFrom(list1);
                if (CheckLAToken(parent, 240)) {
                    AddWayNode(parent, 4);
                    Expect(parent, 240);
                    list2.AddFrom(parent);
                }

                parent.MoveFrom(list2);
            } finally {
                WayPointListCache.Put(list2);
            }
        } finally {
            WayPointListCache.Put(list1);
        }
    }

    /// <summary>
    /// Two alternatives. For tokens 7, 6, 8 or 9 it parses one group item followed by comma-led
    /// items, as way node 0. For operand-start tokens it parses a terminated item list and then one
    /// final operand, as way node 1.
    /// </summary>
    protected void ParseOptionalSelectSequence(WayPointList parent) {
        if (parent.Count == 0) return;

        var list1 = WayPointListCache.Get();
        try {
            list1.MoveFrom(parent);
            var list2 = WayPointListCache.Get();
            try {
                parent.CopyFrom(list1);
                if (CheckLAToken(parent, 7, 6, 8, 9)) {
                    AddWayNode(parent, 0);
                    ParseGroupItem(parent);
                    // ParseCommaSeparatedItems accepts zero further items, so a single group item
                    // is enough for this branch.
                    ParseCommaSeparatedItems(parent);
                    list2.AddFrom(parent);
                }

                parent.CopyFrom(list1);
                if (CheckLAToken(parent, OperandStartTokens)) {
                    AddWayNode(parent, 1);
                    // The terminated list may match no items at all. In that case the branch
                    // reduces to a single ParseOperand2 call, the final operand with no token 12
                    // after it.
                    ParseTerminatedItemList(parent);
                    ParseOperand2(parent);
                    list2.AddFrom(parent);
                }

                // The results of both branches are merged, not just the first match.
                parent.MoveFrom(list2);
            } finally {
                WayPointListCache.Put(list2);
            }
        } finally {
            WayPointListCache.Put(list1);
        }
    }

    /// <summary>
    /// Zero or more repetitions of token 12 followed by an operand. The state before any
    /// repetition, tagged with way node 0, is kept as the result for zero items.
    /// </summary>
    protected void ParseCommaSeparatedItems(WayPointList parent) {
        if (parent.Count == 0) return;

        var list1 = WayPointListCache.Get();
        try {
            // The copy taken before the loop is the exit path for when no separator follows.
            list1.CopyFrom(parent);
            AddWayNode(list1, 0);

            // The loop ends only when parent reaches zero entries, so each pass must leave parent
            // empty or smaller.
            do {
                if (CheckLAToken(parent, 12)) {
                    AddWayNode(parent, 1);
                    Expect(parent, 12);
                    ParseOperand2(parent);
                    // Each completed repetition is folded into list1 with way node 0, so the
                    // result holds every stopping point: after 0, 1, 2 or more items.
                    ListAddWithWayNode(list1, parent, 0);
                }
            } while (parent.Count != 0);
            // Parent is replaced by the gathered stopping points, not by the last iteration's
            // leftovers.
            parent.MoveFrom(list1);
        } finally {
            WayPointListCache.Put(list1);
        }
    }

    /// <summary>
    /// Zero or more items, each an operand followed by token 12. The zero-item exit is tagged with
    /// way node 0 only when the lookahead shows an operand start.
    /// </summary>
    protected void ParseTerminatedItemList(WayPointList parent) {
        if (parent.Count == 0) return;

        var list1 = WayPointListCache.Get();
        try {
            list1.CopyFrom(parent);
            // The exit state is tagged only when an operand start passes the check, but it is kept
            // in list1 either way.
            if (CheckLAToken(list1, OperandStartTokens)) {
                AddWayNode(list1, 0);
            }

            // As in ParseCommaSeparatedItems, the loop stops only when parent has no entries left.
            do {
                if (CheckLAToken(parent, OperandStartTokens)) {
                    AddWayNode(parent, 1);
                    ParseOperand2(parent);
                    // Token 12 closes each item here, whereas ParseCommaSeparatedItems expects it
                    // before each item.
                    Expect(parent, 12);
                    // Each finished item is merged into list1 with way node 0. For example, a run
                    // of two items leaves stopping points after 0, 1 and 2 items.
                    ListAddWithWayNode(list1, parent, 0);
                }
            } while (parent.Count != 0);
            parent.MoveFrom(list1);
        } finally {
            WayPointListCache.Put(list1);
        }
    }

    /// <summary>
    /// Two alternatives from the same saved entry set: a sequence name as way node 0, or top-level
    /// options as way node 1, selected by the inline token list.
    /// </summary>
    protected void ParseOptionalClauseGroups(WayPointList parent) {
        if (parent.Count == 0) return;

        var list1 = WayPointListCache.Get();
        try {
            list1.MoveFrom(parent);
            var list2 = WayPointListCache.Get();
            try {
                parent.CopyFrom(list1);
                if (CheckLAToken(parent, SequenceNameStartTokens)) {
                    AddWayNode(parent, 0);
                    ParseSequenceName(parent);
                    list2.AddFrom(parent);
                }

                parent.CopyFrom(list1);
                // Many of these tokens, such as 444, 450, 437 and 135, are also in
                // SequenceNameStartTokens, so such input can pass both checks and feed both
                // branches into list2. Tokens 560, 553, 559 and 552 are in this list only.
                if (CheckLAToken(parent, 444, 74, 560, 553, 450, 559, 180, 552, 437, 423, 468, 507, 75, 436, 374, 375, 135)) {
                    AddWayNode(parent, 1);
                    ParseTopLevelOptions(parent);
                    list2.AddFrom(parent);
                }

                // Parent ends as the combined result of every branch that matched.
                parent.MoveFrom(list2);
            } finally {
                WayPointListCache.Put(list2);
            }
        } finally {
            WayPointListCache.Put(list1);
        }
    }
}
