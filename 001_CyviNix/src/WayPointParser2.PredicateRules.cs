/*
 * Extends a set of parse paths through predicate-related grammar rules, following every
 * alternative whose lookahead test passes rather than picking just one. Each rule receives a
 * WayPointList of live paths and parks it in a pooled saved list. Before each alternative it
 * rebuilds the working list from saved, records the alternative's index with AddWayNode, consumes
 * tokens with Expect or nested rule calls, and appends what survives to a pooled results list that
 * is finally moved back into the caller's list. Optional elements use a skip-and-take shape
 * instead: a copy records the skip while the original list takes the element, and the two are
 * merged. Pooled lists come from Helpers.WayPointListCache and go back in finally blocks, so a
 * throwing Expect or nested rule still returns them.
 */
using CyviNix.SyveVio;

internal partial class WayPointParser2 : BaseParser {
    /// <summary>
    /// Follows two alternatives: index 0 consumes 260 and then a schema name, and index 1 parses an
    /// identifier chain. Token 260 is also in the index 1 lookahead set, so a path sitting at 260
    /// can be carried forward by both alternatives at once.
    /// </summary>
    protected void ParseSelectItemSuffix(WayPointList wayPoints) {
        // With no live paths there is nothing to extend, and returning before renting pooled lists
        // costs nothing. Every rule here starts this way, so an empty path set passes straight
        // through nested calls.
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList saved = Helpers.WayPointListCache.Get();
        try {
            // saved keeps the incoming paths so each alternative can restart from the same point,
            // while results collects what every alternative produced.
            saved.MoveFrom(wayPoints);
            WayPointList results = Helpers.WayPointListCache.Get();
            try {
                // Resetting from saved before each alternative keeps the branches independent.
                // Without it, the next alternative would start from wherever the previous one's
                // Expect calls left the paths.
                wayPoints.CopyFrom(saved);
                // The CheckLA2NotToken test on 221, 61 and 193 must hold as well as the 260 test
                // below. Those are the same three tokens that ParsePredicateTail indexes 3 to 5
                // pair with 260.
                if (CheckLA2NotToken(wayPoints, new int[]{221, 61, 193})) {
                    WayPointList branch0 = wayPoints;
                    int[] tokens0 = new int[1];
                    tokens0[0] = 260;
                    if (CheckLAToken(branch0, tokens0)) {
                        // The integer given to AddWayNode is the alternative's position within
                        // this rule, and it is recorded on the paths before any of that
                        // alternative's tokens are consumed.
                        AddWayNode(wayPoints, 0);
                        Expect(wayPoints, 260);
                        ParseSchemaName(wayPoints);
                        // AddFrom appends rather than replaces, so paths from both alternatives
                        // accumulate side by side in results.
                        results.AddFrom(wayPoints);
                    }
                }
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[]{166, 379, 158, 250, 289, 450, 169, 349, 126, 402, 284, 588, 577, 481, 167, 76, 495, 112, 332, 37, 401, 100, 87, 237, 208, 508, 454, 25, 437, 93, 318, 355, 195, 71, 137, 384, 235, 274, 201, 434, 504, 393, 14, 378, 97, 66, 346, 146, 471, 337, 321, 34, 404, 31, 194, 117, 487, 305, 175, 435, 294, 390, 224, 372, 389, 206, 110, 147, 421, 396, 397, 489, 365, 326, 376, 46, 438, 374, 109, 361, 269, 5, 231, 90, 474, 243, 505, 102, 433, 258, 545, 486, 388, 185, 174, 69, 198, 387, 233, 492, 82, 113, 172, 306, 74, 288, 164, 257, 325, 287, 449, 179, 122, 4, 157, 465, 136, 467, 116, 285, 353, 405, 125, 585, 120, 264, 107, 354, 3, 98, 151, 197, 272, 544, 155, 425, 238, 584, 403, 191, 27, 413, 432, 255, 55, 211, 475, 209, 309, 221, 335, 296, 220, 382, 105, 101, 247, 62, 466, 227, 193, 547, 152, 36, 138, 416, 302, 275, 11, 232, 470, 477, 142, 360, 357, 286, 88, 377, 307, 145, 410, 371, 537, 47, 499, 253, 210, 244, 94, 370, 330, 178, 283, 181, 446, 48, 270, 81, 391, 266, 121, 177, 343, 463, 319, 86, 542, 411, 328, 295, 358, 482, 242, 123, 448, 134, 215, 61, 32, 493, 106, 362, 254, 50, 92, 457, 222, 248, 331, 135, 583, 336, 156, 162, 129, 168, 103, 408, 78, 317, 30, 315, 263, 196, 251, 427, 429, 426, 15, 334, 68, 273, 114, 104, 333, 240, 35, 351, 89, 223, 316, 218, 84, 543, 249, 236, 368, 216, 139, 344, 144, 204, 161, 342, 111, 173, 348, 108, 398, 95, 188, 60, 18, 468, 503, 77, 381, 458, 205, 373, 170, 63, 428, 510, 45, 511, 485, 479, 498, 262, 392, 399, 132, 268, 40, 412, 119, 160, 72, 6, 44, 506, 56, 9, 589, 184, 143, 52, 523, 385, 183, 400, 420, 130, 509, 345, 380, 417, 149, 538, 301, 341, 299, 271, 445, 395, 207, 1, 51, 364, 507, 418, 587, 292, 293, 310, 8, 439, 451, 24, 17, 441, 369, 444, 327, 256, 99, 230, 276, 96, 586, 64, 300, 298, 422, 456, 115, 267, 324, 460, 127, 83, 21, 199, 488, 23, 414, 277, 42, 38, 473, 464, 347, 363, 75, 501, 452, 73, 165, 182, 375, 436, 29, 159, 252, 352, 186, 447, 70, 131, 202, 43, 431, 154, 49, 16, 79, 124, 462, 366, 214, 359, 245, 259, 41, 279, 483, 502, 339, 65, 323, 394, 226, 453, 225, 10, 424, 91, 118, 228, 531, 80, 39, 203, 311, 582, 140, 478, 297, 484, 260, 443, 496, 54, 128, 314, 187, 304, 265, 57, 153, 367, 329, 415, 322, 180, 219, 212, 192, 26, 320, 53, 291, 278, 20, 491, 407, 312, 303, 419, 338, 497, 290, 229, 282, 472, 480, 19, 406, 7, 213, 141, 469, 33, 22, 350, 500, 386, 356, 59, 234, 2, 546, 423, 308, 176, 461, 383, 440, 150, 217, 163, 490, 67, 442, 313, 190, 28, 430, 261, 85, 148, 281, 455, 58, 476, 459, 494, 280})) {
                    AddWayNode(wayPoints, 1);
                    ParseIdentifierChain(wayPoints);
                    results.AddFrom(wayPoints);
                }
                // The caller's list now carries the paths gathered from all alternatives. If
                // neither lookahead test passed, results holds nothing to hand back.
                wayPoints.MoveFrom(results);
            } finally {
                // The inner finally returns results to the pool first and the outer finally then
                // returns saved, even when Expect or a nested rule throws.
                Helpers.WayPointListCache.Put(results);
            }
        } finally {
            Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Three alternatives: index 0 is 523, an identifier path, then 524. Index 1 is a unary operand
    /// followed by a predicate tail. Index 2 is 157 and 523, a select list with its from part, then
    /// 524. The index 1 lookahead set also contains 523 and 157, so a path at either token is
    /// followed by two alternatives and both outcomes reach results.
    /// </summary>
    protected void ParseFunctionCall(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList saved = Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(wayPoints);
            WayPointList results = Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(saved);
                WayPointList branch0 = wayPoints;
                int[] tokens0 = new int[1];
                tokens0[0] = 523;
                if (CheckLAToken(branch0, tokens0)) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 523);
                    ParseIdentifierPath(wayPoints);
                    // 523 and 524 are expected as a pair around the nested rule. The same pairing
                    // appears in index 2 and in ParsePredicateTail index 5.
                    Expect(wayPoints, 524);
                    results.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[]{166, 379, 158, 250, 289, 450, 169, 349, 126, 402, 284, 588, 577, 481, 167, 76, 495, 112, 332, 37, 401, 100, 87, 237, 208, 508, 454, 25, 437, 93, 318, 355, 195, 71, 137, 384, 235, 274, 201, 434, 504, 393, 14, 378, 97, 66, 346, 146, 471, 337, 321, 34, 404, 31, 194, 117, 487, 305, 175, 435, 294, 390, 224, 372, 389, 206, 110, 147, 421, 396, 397, 489, 365, 326, 376, 46, 438, 374, 109, 361, 269, 5, 231, 90, 474, 243, 505, 102, 433, 258, 545, 486, 388, 185, 174, 69, 198, 387, 233, 492, 82, 113, 172, 306, 74, 288, 164, 257, 325, 287, 449, 179, 122, 4, 157, 465, 136, 467, 116, 285, 353, 405, 125, 585, 120, 264, 107, 354, 3, 98, 151, 197, 272, 544, 155, 425, 238, 584, 403, 191, 27, 413, 432, 255, 55, 211, 475, 209, 309, 221, 335, 296, 220, 382, 105, 101, 247, 62, 466, 227, 193, 547, 152, 36, 138, 416, 302, 275, 11, 232, 470, 477, 142, 360, 357, 286, 88, 377, 307, 145, 410, 371, 537, 47, 499, 253, 210, 244, 94, 370, 330, 178, 283, 181, 446, 48, 270, 81, 391, 266, 121, 177, 343, 463, 319, 86, 542, 411, 328, 295, 358, 482, 242, 123, 448, 134, 215, 61, 32, 493, 106, 362, 254, 50, 92, 457, 222, 248, 331, 135, 583, 336, 156, 162, 129, 168, 103, 408, 78, 317, 30, 315, 263, 196, 251, 427, 429, 426, 15, 334, 68, 273, 114, 104, 333, 240, 35, 351, 89, 223, 316, 218, 84, 543, 249, 236, 368, 216, 139, 344, 144, 204, 161, 342, 111, 173, 348, 108, 398, 95, 188, 60, 18, 468, 503, 77, 381, 458, 205, 373, 170, 63, 428, 510, 45, 511, 485, 479, 498, 262, 392, 399, 132, 268, 40, 412, 119, 160, 72, 6, 44, 506, 56, 9, 589, 184, 143, 52, 523, 385, 183, 400, 420, 130, 509, 345, 380, 417, 149, 538, 301, 341, 299, 271, 445, 395, 207, 1, 51, 364, 507, 418, 587, 292, 293, 310, 8, 439, 451, 24, 17, 441, 369, 444, 327, 256, 99, 230, 276, 96, 586, 64, 300, 298, 422, 456, 115, 267, 324, 460, 127, 83, 21, 199, 488, 23, 414, 277, 42, 38, 473, 464, 347, 363, 75, 501, 452, 73, 165, 182, 375, 436, 29, 159, 252, 352, 186, 447, 70, 131, 202, 43, 431, 154, 49, 16, 79, 124, 462, 366, 214, 359, 245, 259, 41, 279, 483, 502, 339, 65, 323, 394, 226, 453, 225, 10, 424, 91, 118, 228, 531, 80, 39, 203, 311, 582, 140, 478, 297, 484, 260, 443, 496, 54, 128, 314, 187, 304, 265, 57, 153, 367, 329, 415, 322, 180, 219, 212, 192, 26, 320, 53, 291, 278, 20, 491, 407, 312, 303, 419, 338, 497, 290, 229, 282, 472, 480, 19, 406, 7, 213, 141, 469, 33, 22, 350, 500, 386, 356, 59, 234, 2, 546, 423, 308, 176, 461, 383, 440, 150, 217, 163, 490, 67, 442, 313, 190, 28, 430, 261, 85, 148, 281, 455, 58, 476, 459, 494, 280})) {
                    AddWayNode(wayPoints, 1);
                    // When fStrictLogicalExpressions is off, ParseUnaryOperand has an alternative
                    // that consumes no tokens. In that case this branch reduces to just the
                    // predicate tail.
                    ParseUnaryOperand(wayPoints);
                    ParsePredicateTail(wayPoints);
                    results.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                WayPointList branch2 = wayPoints;
                int[] tokens2 = new int[1];
                tokens2[0] = 157;
                if (CheckLAToken(branch2, tokens2)) {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 157);
                    Expect(wayPoints, 523);
                    ParseSelectListWithFrom(wayPoints);
                    Expect(wayPoints, 524);
                    results.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(results);
            } finally {
                Helpers.WayPointListCache.Put(results);
            }
        } finally {
            Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Index 0 is an empty alternative: it only records its index and consumes nothing. Its 14
    /// lookahead tokens are exactly the union of the tokens that open ParsePredicateTail's branches
    /// (531, 582 to 589, 207, and 221, 61, 193 or 260). Index 1 parses an expression term.
    /// </summary>
    protected void ParseUnaryOperand(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList saved = Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(wayPoints);
            WayPointList results = Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(saved);
                // When fStrictLogicalExpressions is set, the empty alternative is switched off, so
                // a path reaches results only through index 1 and the operand can no longer be
                // left out before the tail.
                if (!fStrictLogicalExpressions && CheckLAToken(wayPoints, new int[]{587, 221, 582, 584, 586, 585, 193, 207, 588, 583, 589, 61, 531, 260})) {
                    AddWayNode(wayPoints, 0);
                    // The path is stored right after AddWayNode with no token consumed, so the
                    // same position continues into whatever rule the caller runs next.
                    results.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                // 221, 193, 61, 260 and 207 appear here as well as in index 0's set. On those
                // tokens a path is therefore tried both with an operand and without one.
                if (CheckLAToken(wayPoints, new int[]{166, 379, 158, 250, 289, 450, 169, 349, 126, 402, 577, 481, 167, 76, 495, 112, 332, 37, 401, 100, 87, 237, 208, 508, 454, 25, 437, 93, 318, 355, 195, 71, 137, 384, 235, 274, 201, 434, 173, 504, 393, 14, 378, 97, 66, 346, 146, 471, 337, 321, 34, 404, 31, 194, 117, 487, 305, 175, 435, 294, 390, 224, 372, 441, 206, 110, 147, 421, 396, 397, 489, 365, 326, 376, 46, 438, 374, 109, 361, 269, 5, 231, 90, 474, 243, 505, 102, 433, 258, 545, 486, 388, 185, 174, 69, 198, 387, 233, 492, 82, 113, 172, 306, 74, 288, 164, 257, 325, 287, 449, 179, 122, 4, 157, 465, 136, 467, 116, 285, 353, 405, 125, 422, 120, 264, 107, 354, 3, 98, 151, 197, 272, 544, 155, 425, 238, 403, 191, 27, 413, 432, 255, 55, 211, 475, 209, 309, 221, 335, 296, 220, 382, 105, 101, 247, 62, 466, 227, 193, 547, 152, 36, 138, 416, 302, 275, 11, 232, 470, 477, 142, 360, 357, 286, 88, 377, 307, 145, 410, 371, 537, 47, 499, 253, 210, 244, 94, 370, 330, 178, 283, 181, 446, 48, 270, 81, 391, 134, 177, 389, 463, 319, 86, 542, 411, 328, 295, 358, 482, 242, 123, 448, 215, 61, 32, 493, 106, 362, 254, 50, 92, 457, 222, 248, 331, 135, 394, 336, 156, 162, 129, 168, 103, 408, 78, 317, 30, 315, 263, 196, 251, 427, 429, 426, 15, 334, 68, 273, 114, 104, 333, 240, 35, 351, 89, 223, 316, 218, 84, 543, 249, 236, 368, 216, 139, 344, 144, 204, 161, 342, 111, 266, 348, 108, 398, 95, 188, 60, 18, 468, 503, 77, 381, 458, 205, 373, 170, 63, 428, 510, 45, 511, 485, 479, 498, 262, 392, 399, 132, 268, 40, 412, 119, 160, 72, 6, 44, 506, 56, 9, 284, 143, 52, 523, 385, 183, 400, 420, 184, 509, 345, 380, 417, 149, 538, 301, 341, 299, 271, 445, 395, 207, 1, 51, 364, 507, 418, 292, 293, 310, 8, 439, 451, 24, 17, 343, 369, 444, 327, 256, 99, 230, 276, 96, 64, 300, 298, 456, 115, 267, 324, 460, 127, 83, 21, 199, 488, 23, 414, 277, 42, 38, 473, 464, 347, 363, 75, 501, 452, 73, 165, 182, 375, 436, 29, 159, 252, 352, 186, 447, 70, 131, 202, 43, 431, 154, 49, 16, 79, 124, 462, 366, 214, 359, 245, 259, 41, 279, 483, 502, 339, 65, 323, 226, 453, 225, 10, 424, 91, 118, 228, 121, 80, 39, 203, 311, 140, 478, 297, 484, 260, 443, 496, 54, 130, 128, 314, 187, 304, 265, 57, 153, 367, 329, 415, 322, 180, 219, 212, 192, 26, 320, 53, 291, 278, 20, 491, 407, 312, 303, 419, 338, 497, 290, 229, 282, 472, 480, 19, 406, 7, 213, 141, 469, 33, 22, 350, 500, 386, 356, 59, 234, 2, 546, 423, 308, 176, 461, 383, 440, 150, 217, 163, 490, 67, 442, 313, 190, 28, 430, 261, 85, 148, 281, 455, 58, 476, 459, 494, 280})) {
                    AddWayNode(wayPoints, 1);
                    ParseExpressionTerm(wayPoints);
                    results.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(results);
            } finally {
                Helpers.WayPointListCache.Put(results);
            }
        } finally {
            Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Six alternatives, each guarded by its own lookahead. Index 0 is 531 then an optional
    /// negation, and is off under fStrictLogicalExpressions. Index 1 is an alias name and a
    /// collation. Index 2 is 207, the bounds, then 261. Indexes 3 to 5 are forms where an optional
    /// 260 comes before 221, 61 or 193. Several of these tests overlap, so one path can leave
    /// through more than one alternative.
    /// </summary>
    protected void ParsePredicateTail(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList saved = Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(wayPoints);
            WayPointList results = Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(saved);
                WayPointList branch0 = wayPoints;
                int[] tokens0;
                // Under strict mode the token array is never filled and index 0 is skipped
                // entirely, so ParseOptionalNegation is not reached from here.
                if (!fStrictLogicalExpressions) {
                    tokens0 = new int[1];
                    tokens0[0] = 531;
                    if (CheckLAToken(branch0, tokens0)) {
                        AddWayNode(wayPoints, 0);
                        Expect(wayPoints, 531);
                        ParseOptionalNegation(wayPoints);
                        results.AddFrom(wayPoints);
                    }
                }
                wayPoints.CopyFrom(saved);
                // 531 is also index 0's token, so outside strict mode a path at 531 is tried both
                // as the start of a negation and through the alias-name branch.
                if (CheckLAToken(wayPoints, new int[]{587, 582, 584, 586, 585, 588, 583, 589, 531})) {
                    AddWayNode(wayPoints, 1);
                    ParseAliasName(wayPoints);
                    ParseCollation(wayPoints);
                    results.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                WayPointList branch2 = wayPoints;
                int[] tokens2 = new int[1];
                tokens2[0] = 207;
                if (CheckLAToken(branch2, tokens2)) {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 207);
                    ParseBetweenBounds(wayPoints);
                    Expect(wayPoints, 261);
                    results.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                WayPointList branch3 = wayPoints;
                int[] tokens3 = new int[2];
                tokens3[0] = 221;
                tokens3[1] = 260;
                // Each two-token test in indexes 3 to 5 admits a path that is at the keyword
                // itself or at 260, because the optional rule run first may consume a leading 260.
                // Example: a path at 260 passes this test, ParseInListItems takes the 260, and
                // Expect then needs 221 next.
                if (CheckLAToken(branch3, tokens3)) {
                    AddWayNode(wayPoints, 3);
                    ParseInListItems(wayPoints);
                    Expect(wayPoints, 221);
                    ParseExpressionTerm(wayPoints);
                    ParseLikeEscape(wayPoints);
                    results.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                WayPointList branch4 = wayPoints;
                int[] tokens4 = new int[2];
                tokens4[0] = 61;
                tokens4[1] = 260;
                if (CheckLAToken(branch4, tokens4)) {
                    AddWayNode(wayPoints, 4);
                    ParseEqualityOperand(wayPoints);
                    Expect(wayPoints, 61);
                    ParseExpressionTerm(wayPoints);
                    // Two expression terms joined by 47 follow the 61 token. This is the only
                    // alternative here that parses two terms.
                    Expect(wayPoints, 47);
                    ParseExpressionTerm(wayPoints);
                    results.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                WayPointList branch5 = wayPoints;
                int[] tokens5 = new int[2];
                tokens5[0] = 193;
                tokens5[1] = 260;
                if (CheckLAToken(branch5, tokens5)) {
                    AddWayNode(wayPoints, 5);
                    ParseExistsOperand(wayPoints);
                    Expect(wayPoints, 193);
                    Expect(wayPoints, 523);
                    // 523 and 524 bracket the optional modifiers, the same pairing
                    // ParseFunctionCall uses.
                    ParseOptionalModifiers(wayPoints);
                    Expect(wayPoints, 524);
                    results.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(results);
            } finally {
                Helpers.WayPointListCache.Put(results);
            }
        } finally {
            Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Two single-token alternatives: 500 at index 0 and 442 at index 1. A path at neither token
    /// adds nothing to results, so after 531 one of the two must follow for ParsePredicateTail
    /// index 0 to keep that path.
    /// </summary>
    protected void ParseOptionalNegation(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList saved = Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(wayPoints);
            WayPointList results = Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(saved);
                WayPointList branch0 = wayPoints;
                int[] tokens0 = new int[1];
                tokens0[0] = 500;
                if (CheckLAToken(branch0, tokens0)) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 500);
                    results.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                WayPointList branch1 = wayPoints;
                int[] tokens1 = new int[1];
                tokens1[0] = 442;
                if (CheckLAToken(branch1, tokens1)) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 442);
                    results.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(results);
            } finally {
                Helpers.WayPointListCache.Put(results);
            }
        } finally {
            Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Index 0 parses an expression term, and index 1 runs ParseLikePredicate when the path is at
    /// 43, 48 or 351. All three of those tokens also appear in the index 0 set, so a path at 43,
    /// for example, is followed through both a term and a like predicate.
    /// </summary>
    protected void ParseCollation(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList saved = Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(wayPoints);
            WayPointList results = Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[]{166, 379, 158, 250, 289, 450, 169, 349, 126, 402, 577, 481, 167, 76, 495, 112, 332, 37, 401, 100, 87, 237, 208, 508, 454, 25, 437, 93, 318, 355, 195, 71, 137, 384, 235, 274, 201, 434, 173, 504, 393, 14, 378, 97, 66, 346, 146, 471, 337, 321, 34, 404, 31, 194, 117, 487, 305, 175, 435, 294, 390, 224, 372, 441, 206, 110, 147, 421, 396, 397, 489, 365, 326, 376, 46, 438, 374, 109, 361, 269, 5, 231, 90, 474, 243, 505, 102, 433, 258, 545, 486, 388, 185, 174, 69, 198, 387, 233, 492, 82, 113, 172, 306, 74, 288, 164, 257, 325, 287, 449, 179, 122, 4, 157, 465, 136, 467, 116, 285, 353, 405, 125, 422, 120, 264, 107, 354, 3, 98, 151, 197, 272, 544, 155, 425, 238, 403, 191, 27, 413, 432, 255, 55, 211, 475, 209, 309, 221, 335, 296, 220, 382, 105, 101, 247, 62, 466, 227, 193, 547, 152, 36, 138, 416, 302, 275, 11, 232, 470, 477, 142, 360, 357, 286, 88, 377, 307, 145, 410, 371, 537, 47, 499, 253, 210, 244, 94, 370, 330, 178, 283, 181, 446, 48, 270, 81, 391, 134, 177, 389, 463, 319, 86, 542, 411, 328, 295, 358, 482, 242, 123, 448, 215, 61, 32, 493, 106, 362, 254, 50, 92, 457, 222, 248, 331, 135, 394, 336, 156, 162, 129, 168, 103, 408, 78, 317, 30, 315, 263, 196, 251, 427, 429, 426, 15, 334, 68, 273, 114, 104, 333, 240, 35, 351, 89, 223, 316, 218, 84, 543, 249, 236, 368, 216, 139, 344, 144, 204, 161, 342, 111, 266, 348, 108, 398, 95, 188, 60, 18, 468, 503, 77, 381, 458, 205, 373, 170, 63, 428, 510, 45, 511, 485, 479, 498, 262, 392, 399, 132, 268, 40, 412, 119, 160, 72, 6, 44, 506, 56, 9, 284, 143, 52, 523, 385, 183, 400, 420, 184, 509, 345, 380, 417, 149, 538, 301, 341, 299, 271, 445, 395, 207, 1, 51, 364, 507, 418, 292, 293, 310, 8, 439, 451, 24, 17, 343, 369, 444, 327, 256, 99, 230, 276, 96, 64, 300, 298, 456, 115, 267, 324, 460, 127, 83, 21, 199, 488, 23, 414, 277, 42, 38, 473, 464, 347, 363, 75, 501, 452, 73, 165, 182, 375, 436, 29, 159, 252, 352, 186, 447, 70, 131, 202, 43, 431, 154, 49, 16, 79, 124, 462, 366, 214, 359, 245, 259, 41, 279, 483, 502, 339, 65, 323, 226, 453, 225, 10, 424, 91, 118, 228, 121, 80, 39, 203, 311, 140, 478, 297, 484, 260, 443, 496, 54, 130, 128, 314, 187, 304, 265, 57, 153, 367, 329, 415, 322, 180, 219, 212, 192, 26, 320, 53, 291, 278, 20, 491, 407, 312, 303, 419, 338, 497, 290, 229, 282, 472, 480, 19, 406, 7, 213, 141, 469, 33, 22, 350, 500, 386, 356, 59, 234, 2, 546, 423, 308, 176, 461, 383, 440, 150, 217, 163, 490, 67, 442, 313, 190, 28, 430, 261, 85, 148, 281, 455, 58, 476, 459, 494, 280})) {
                    AddWayNode(wayPoints, 0);
                    ParseExpressionTerm(wayPoints);
                    results.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[]{43, 48, 351})) {
                    AddWayNode(wayPoints, 1);
                    ParseLikePredicate(wayPoints);
                    results.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(results);
            } finally {
                Helpers.WayPointListCache.Put(results);
            }
        } finally {
            Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Makes 260 optional before 261 using the skip-and-take shape. The skipped copy records index
    /// 0 when the path is already at 261, meaning the 260 is absent. The original list records
    /// index 1 and consumes 260 when it is present. Both are merged, so the later Expect of 261 in
    /// ParsePredicateTail index 2 sees paths from either choice.
    /// </summary>
    protected void ParseBetweenBounds(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList skipped = Helpers.WayPointListCache.Get();
        try {
            // The copy has to be taken before the take side below, because that side runs Expect
            // on wayPoints itself.
            skipped.CopyFrom(wayPoints);
            WayPointList skipCheck = skipped;
            int[] skipTokens = new int[1];
            skipTokens[0] = 261;
            if (CheckLAToken(skipCheck, skipTokens)) {
                AddWayNode(skipped, 0);
            }
            WayPointList takeCheck = wayPoints;
            int[] takeTokens = new int[1];
            takeTokens[0] = 260;
            if (CheckLAToken(takeCheck, takeTokens)) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 260);
            }
            // The skip paths are appended after the take paths, leaving the caller with both
            // outcomes in one list.
            wayPoints.AddFrom(skipped);
        } finally {
            Helpers.WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Uses the same skip-and-take shape as ParseBetweenBounds, here making 260 optional before
    /// 221. Index 0 goes on the copy when the path is at 221, and index 1 with 260 consumed goes on
    /// the original list. ParsePredicateTail index 3 expects 221 right after this call.
    /// </summary>
    protected void ParseInListItems(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList skipped = Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(wayPoints);
            WayPointList skipCheck = skipped;
            int[] skipTokens = new int[1];
            skipTokens[0] = 221;
            if (CheckLAToken(skipCheck, skipTokens)) {
                AddWayNode(skipped, 0);
            }
            WayPointList takeCheck = wayPoints;
            int[] takeTokens = new int[1];
            takeTokens[0] = 260;
            if (CheckLAToken(takeCheck, takeTokens)) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 260);
            }
            wayPoints.AddFrom(skipped);
        } finally {
            Helpers.WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Optional 150 followed by an expression term. Unlike the other optional rules here, the skip
    /// copy records index 0 with no lookahead test, so every incoming path keeps a skip route
    /// whatever token comes next. Only the take side checks for 150.
    /// </summary>
    protected void ParseLikeEscape(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList skipped = Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(wayPoints);
            AddWayNode(skipped, 0);
            WayPointList takeCheck = wayPoints;
            int[] takeTokens = new int[1];
            takeTokens[0] = 150;
            if (CheckLAToken(takeCheck, takeTokens)) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 150);
                ParseExpressionTerm(wayPoints);
            }
            wayPoints.AddFrom(skipped);
        } finally {
            Helpers.WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Makes 260 optional before 61 with the same skip-and-take shape. ParsePredicateTail index 4
    /// then expects 61 and goes on to its two expression terms.
    /// </summary>
    protected void ParseEqualityOperand(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList skipped = Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(wayPoints);
            WayPointList skipCheck = skipped;
            int[] skipTokens = new int[1];
            skipTokens[0] = 61;
            if (CheckLAToken(skipCheck, skipTokens)) {
                AddWayNode(skipped, 0);
            }
            WayPointList takeCheck = wayPoints;
            int[] takeTokens = new int[1];
            takeTokens[0] = 260;
            if (CheckLAToken(takeCheck, takeTokens)) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 260);
            }
            wayPoints.AddFrom(skipped);
        } finally {
            Helpers.WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// Makes 260 optional before 193 in the same way. ParsePredicateTail index 5 then expects 193
    /// followed by 523.
    /// </summary>
    protected void ParseExistsOperand(WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        WayPointList skipped = Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(wayPoints);
            WayPointList skipCheck = skipped;
            int[] skipTokens = new int[1];
            skipTokens[0] = 193;
            if (CheckLAToken(skipCheck, skipTokens)) {
                AddWayNode(skipped, 0);
            }
            WayPointList takeCheck = wayPoints;
            int[] takeTokens = new int[1];
            takeTokens[0] = 260;
            if (CheckLAToken(takeCheck, takeTokens)) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 260);
            }
            wayPoints.AddFrom(skipped);
        } finally {
            Helpers.WayPointListCache.Put(skipped);
        }
    }
}
