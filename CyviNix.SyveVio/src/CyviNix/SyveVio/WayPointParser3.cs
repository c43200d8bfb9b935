/*
 * Recognizes boolean expressions, predicates and their operand and operator pieces by tracking a
 * whole set of parse positions at once, so every grammar alternative whose lookahead fits is
 * followed side by side. Each production takes a WayPointList from its caller, borrows scratch
 * lists from WayPointListCache, and returns its result by rewriting that same list in place.
 * Productions with several alternatives save the incoming positions and restore them before each
 * alternative. Each alternative records its index with AddWayNode and consumes tokens through
 * Expect and nested productions, and the positions every alternative reaches are merged at the
 * end. Optional pieces instead keep a copy of the positions for the empty choice and add it back
 * after trying the non-empty one. ParseBooleanExpression reaches ParseBooleanTerm and
 * ParsePredicate, and ParsePredicate in turn reaches the operand, null-test, escape-clause and
 * expression-list productions.
 */
using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
	internal partial class WayPointParser3 : BaseParser
	{
        /// <summary>
        /// Chooses among three alternatives, indices 0 to 2, and leaves in parentWayPoints the
        /// union of the positions every matching alternative reaches. Each alternative starts from
        /// the same saved positions, so a lookahead that fits more than one set keeps several
        /// branches alive. Token 524 fits both alternative 0 and the large set of alternative 1,
        /// and token 158 fits both alternative 1 and alternative 2, so in each case both branches
        /// are parsed and their results merged. An empty incoming list returns at once, because
        /// there is no position to extend.
        /// </summary>
        protected void ParseBooleanExpression(WayPointList parentWayPoints)
        {
            // optimization: nothing should be before this production
            if (parentWayPoints.Count == 0)
                return;

            // Holds the incoming positions so each alternative can restart from them. The outer
            // finally returns this list to the cache even when a nested call throws.
            WayPointList savedWayPoints = WayPointListCache.Get();
            try
            {
                // Moving instead of copying leaves parentWayPoints free to be refilled for each
                // alternative and, at the end, replaced by the merged result.
                savedWayPoints.MoveFrom(parentWayPoints);

                // Collects the positions reached by each alternative that matches. It has to be
                // separate from parentWayPoints, which is overwritten at the start of every
                // alternative.
                WayPointList currentWayPoints = WayPointListCache.Get();
                try
                {
                    // Restores the starting positions. Without this step, an alternative would go
                    // on from where the previous alternative stopped, not from where this
                    // production began.
                    parentWayPoints.CopyFrom(savedWayPoints);
                    // Alternative 0 is entered only on this single lookahead token. The check runs
                    // on the freshly restored list, before any token is consumed.
                    if (CheckLAToken(parentWayPoints, new[] {524}))
                    {
                        // Tags the positions with alternative index 0, so the path taken through
                        // this production stays recorded on them.
                        AddWayNode(parentWayPoints, 0);
                        Expect(parentWayPoints, 524);
                        ParseFunctionCall(parentWayPoints);
                        Expect(parentWayPoints, 525);
                        // Appends this branch's positions to the union. Later branches only add to
                        // currentWayPoints and never remove what an earlier branch put there.
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    // A second reset is needed because alternative 0 has already consumed tokens
                    // on parentWayPoints.
                    parentWayPoints.CopyFrom(savedWayPoints);
                    // The large set is the lookahead accepted by alternative 1. It overlaps the
                    // one-token sets of alternatives 0 and 2, so one position can be extended
                    // along several branches.
                    if (CheckLAToken(parentWayPoints, new[] {400, 499, 204, 491, 463, 102, 226, 274, 546, 406, 474, 395, 170, 314, 135, 386, 26, 38, 500, 45, 48, 189, 222, 313, 70, 225, 130, 202, 125, 32, 113, 588, 253, 506, 481, 345, 298, 364, 203, 112, 479, 448, 33, 196, 421, 182, 191, 207, 73, 363, 485, 98, 337, 431, 456, 149, 100, 326, 51, 422, 153, 40, 361, 59, 417, 357, 174, 184, 495, 401, 468, 158, 57, 192, 82, 276, 248, 446, 236, 487, 2, 425, 592, 199, 224, 407, 399, 296, 210, 164, 391, 117, 136, 179, 278, 492, 439, 58, 460, 110, 266, 200, 254, 244, 171, 17, 178, 547, 81, 25, 12, 483, 385, 335, 21, 99, 466, 108, 338, 111, 118, 75, 355, 6, 437, 54, 260, 372, 476, 91, 132, 128, 194, 402, 524, 250, 342, 340, 229, 370, 55, 72, 95, 127, 56, 46, 219, 484, 451, 175, 537, 50, 473, 504, 80, 37, 9, 126, 377, 173, 197, 187, 447, 62, 243, 509, 292, 31, 374, 151, 423, 318, 63, 245, 465, 329, 68, 404, 156, 84, 287, 223, 188, 8, 165, 327, 553, 346, 427, 291, 593, 360, 394, 144, 443, 241, 424, 356, 66, 115, 307, 29, 96, 493, 397, 131, 300, 10, 206, 163, 354, 591, 145, 334, 106, 94, 369, 105, 393, 503, 211, 232, 388, 42, 233, 358, 429, 445, 264, 273, 461, 177, 295, 544, 333, 455, 87, 39, 317, 293, 22, 235, 384, 438, 498, 595, 139, 49, 470, 257, 315, 373, 255, 322, 590, 103, 412, 176, 471, 168, 501, 319, 150, 35, 390, 324, 52, 116, 137, 114, 109, 86, 409, 316, 336, 77, 208, 30, 488, 122, 435, 594, 227, 311, 304, 97, 213, 67, 502, 198, 279, 441, 378, 89, 349, 7, 159, 251, 18, 148, 141, 43, 216, 348, 76, 166, 310, 368, 53, 350, 228, 382, 280, 482, 415, 494, 351, 331, 119, 28, 306, 138, 271, 436, 362, 284, 396, 434, 258, 343, 162, 218, 549, 543, 398, 381, 433, 376, 147, 36, 462, 88, 140, 308, 408, 205, 252, 371, 180, 85, 552, 508, 452, 237, 19, 489, 551, 305, 299, 467, 289, 186, 261, 181, 152, 11, 545, 20, 263, 286, 16, 101, 426, 352, 294, 477, 312, 365, 79, 432, 268, 277, 185, 161, 93, 328, 133, 44, 234, 78, 230, 3, 325, 490, 41, 183, 61, 214, 359, 339, 413, 169, 454, 383, 531, 538, 64, 568, 265, 104, 65, 259, 157, 193, 411, 321, 275, 15, 379, 414, 330, 47, 283, 420, 71, 146, 297, 323, 507, 302, 123, 309, 154, 107, 353, 459, 344, 239, 281, 366, 249, 143, 453, 215, 418, 475, 5, 442, 472, 380, 403, 290, 121, 60, 272, 478, 74, 27, 23, 160, 238, 480, 449, 347, 486, 496, 220, 24, 497, 428, 212, 320, 542, 282, 367, 450, 217, 416, 389, 129, 221, 440, 301, 142, 288, 375, 285, 430, 34, 92, 511, 405, 458, 120, 231, 589, 195, 464, 262, 270, 444, 332, 469, 246, 155, 303, 387, 419, 209, 457, 505, 69, 256, 90, 4, 124, 510, 512, 267, 269, 83, 167}))
                    {
                        // Alternative 1 is a boolean term followed by a predicate. ParsePredicate
                        // continues only from the positions that ParseBooleanTerm leaves behind.
                        AddWayNode(parentWayPoints, 1);
                        ParseBooleanTerm(parentWayPoints);
                        ParsePredicate(parentWayPoints);
                        // If ParseBooleanTerm or ParsePredicate left no positions, nothing is
                        // added here, and this branch simply drops out of the union.
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    parentWayPoints.CopyFrom(savedWayPoints);
                    // Alternative 2 starts with token 158 and places table references between
                    // token 524 and token 525.
                    if (CheckLAToken(parentWayPoints, new[] {158}))
                    {
                        AddWayNode(parentWayPoints, 2);
                        Expect(parentWayPoints, 158);
                        Expect(parentWayPoints, 524);
                        ParseTableReferences(parentWayPoints);
                        Expect(parentWayPoints, 525);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    // Hands the union back to the caller. If no alternative matched,
                    // parentWayPoints ends up empty, and each later production in the caller then
                    // returns early through its own empty-list check.
                    parentWayPoints.MoveFrom(currentWayPoints);
                }
                finally
                {
                    // Returns the scratch list to the cache on every exit path, whether the method
                    // finishes normally or throws.
                    WayPointListCache.Put(currentWayPoints);
                }
            }
            finally
            {
                // Released last because it was borrowed first. The nesting of the two try blocks
                // keeps each Get paired with its Put.
                WayPointListCache.Put(savedWayPoints);
            }
        }

        /// <summary>
        /// Has two alternatives. Index 0 consumes nothing and exists only when
        /// fStrictLogicalExpressions is false. Index 1 is a single ParseExpression2. With the flag
        /// set, a term must be an expression. With the flag cleared, a lookahead such as 222, which
        /// is in both sets, keeps two branches: the starting positions tagged 0 and left otherwise
        /// untouched, and the positions extended by the expression and tagged 1. Both branches
        /// reach the caller.
        /// </summary>
        protected void ParseBooleanTerm(WayPointList parentWayPoints)
        {
            // optimization: nothing should be before this production
            if (parentWayPoints.Count == 0)
                return;

            // Same save-and-restore setup as in ParseBooleanExpression. The saved list is the
            // fixed starting point for both alternatives.
            WayPointList savedWayPoints = WayPointListCache.Get();
            try
            {
                savedWayPoints.MoveFrom(parentWayPoints);

                WayPointList currentWayPoints = WayPointListCache.Get();
                try
                {
                    parentWayPoints.CopyFrom(savedWayPoints);
                    // Alternative 0 consumes no tokens. Its lookahead set is exactly the union of
                    // the first tokens of ParsePredicate's alternatives. In non-strict mode, this
                    // lets the term-then-predicate branch of ParseBooleanExpression go straight to
                    // a predicate. The flag is tested first, so in strict mode CheckLAToken is
                    // never called for this branch.
                    if (!fStrictLogicalExpressions && CheckLAToken(parentWayPoints, new[] {531, 589, 594, 261, 590, 588, 194, 595, 591, 208, 593, 62, 592, 222}))
                    {
                        // The only change to these positions is the recorded index 0. They are
                        // then added to the union unchanged.
                        AddWayNode(parentWayPoints, 0);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    parentWayPoints.CopyFrom(savedWayPoints);
                    // Alternative 1 requires a lookahead from this set before ParseExpression2 is
                    // tried.
                    if (CheckLAToken(parentWayPoints, new[] {400, 499, 204, 491, 463, 102, 226, 274, 546, 406, 474, 395, 170, 468, 135, 26, 38, 500, 45, 48, 189, 222, 501, 70, 225, 130, 202, 249, 32, 113, 482, 253, 506, 481, 345, 298, 364, 203, 479, 448, 33, 196, 421, 182, 191, 207, 73, 363, 485, 98, 337, 431, 456, 149, 100, 326, 51, 422, 153, 40, 361, 59, 417, 357, 174, 184, 495, 401, 158, 57, 192, 82, 276, 248, 236, 487, 2, 425, 449, 199, 224, 407, 399, 296, 210, 164, 391, 117, 136, 179, 278, 492, 439, 58, 460, 110, 266, 200, 254, 244, 171, 17, 178, 547, 81, 25, 12, 483, 385, 335, 21, 99, 466, 108, 338, 111, 118, 75, 355, 6, 437, 54, 260, 372, 476, 91, 132, 128, 194, 402, 524, 250, 342, 340, 229, 503, 55, 72, 95, 127, 56, 46, 219, 484, 451, 175, 537, 50, 473, 504, 80, 37, 9, 126, 377, 173, 197, 187, 447, 62, 243, 509, 292, 31, 374, 151, 423, 318, 63, 245, 465, 257, 329, 68, 168, 404, 156, 84, 287, 223, 188, 8, 165, 327, 553, 346, 427, 291, 405, 360, 394, 144, 208, 241, 424, 356, 66, 115, 307, 29, 96, 493, 397, 131, 300, 10, 206, 163, 354, 386, 145, 334, 106, 94, 369, 105, 393, 211, 232, 388, 42, 233, 358, 544, 429, 445, 264, 273, 461, 177, 295, 125, 333, 455, 87, 39, 317, 293, 22, 235, 384, 438, 498, 139, 49, 470, 313, 315, 373, 255, 322, 103, 412, 176, 471, 314, 319, 150, 35, 390, 324, 52, 116, 137, 114, 109, 86, 288, 409, 316, 336, 77, 20, 30, 488, 122, 435, 227, 311, 304, 97, 213, 67, 502, 198, 279, 441, 238, 89, 349, 7, 159, 251, 18, 148, 141, 43, 216, 348, 76, 166, 310, 368, 53, 350, 228, 382, 280, 112, 415, 494, 351, 331, 119, 458, 28, 306, 138, 271, 436, 362, 284, 396, 434, 258, 343, 162, 218, 549, 543, 398, 378, 433, 376, 147, 467, 462, 88, 140, 308, 408, 205, 252, 371, 180, 85, 552, 452, 237, 19, 489, 551, 305, 299, 289, 186, 261, 181, 152, 11, 545, 370, 263, 286, 16, 101, 426, 352, 294, 477, 312, 365, 79, 432, 268, 277, 185, 161, 93, 328, 133, 44, 234, 78, 230, 3, 325, 490, 41, 183, 61, 214, 359, 339, 413, 169, 454, 383, 508, 538, 64, 568, 265, 104, 65, 259, 157, 193, 411, 321, 275, 15, 379, 414, 330, 47, 283, 420, 71, 146, 297, 323, 507, 302, 123, 309, 154, 107, 353, 459, 344, 239, 281, 366, 486, 143, 453, 215, 418, 475, 5, 442, 472, 380, 403, 290, 121, 60, 272, 478, 74, 27, 23, 160, 285, 480, 347, 381, 496, 220, 24, 497, 428, 212, 320, 542, 282, 367, 450, 217, 416, 389, 129, 221, 440, 301, 142, 36, 375, 446, 430, 34, 92, 511, 443, 120, 231, 195, 464, 262, 270, 444, 332, 469, 246, 155, 303, 387, 419, 209, 457, 505, 69, 256, 90, 4, 124, 510, 512, 267, 269, 83, 167}))
                    {
                        AddWayNode(parentWayPoints, 1);
                        ParseExpression2(parentWayPoints);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    // The two alternatives do not exclude each other, so the result may hold both
                    // untouched positions and extended ones.
                    parentWayPoints.MoveFrom(currentWayPoints);
                }
                finally
                {
                    WayPointListCache.Put(currentWayPoints);
                }
            }
            finally
            {
                WayPointListCache.Put(savedWayPoints);
            }
        }

        /// <summary>
        /// Has six alternatives, indices 0 to 5, each tried from the same saved positions.
        /// Alternative 0 exists only when fStrictLogicalExpressions is false. Several alternatives
        /// share a first token: 531 opens alternatives 0 and 1, and 261 opens alternatives 3, 4 and
        /// 5. A single lookahead can therefore keep many branches alive. The token each later
        /// Expect demands, such as 222, 62 or 194, decides which of those branches survive.
        /// </summary>
        protected void ParsePredicate(WayPointList parentWayPoints)
        {
            // optimization: nothing should be before this production
            if (parentWayPoints.Count == 0)
                return;

            // The incoming positions are saved here so all six alternatives start from the same
            // point.
            WayPointList savedWayPoints = WayPointListCache.Get();
            try
            {
                savedWayPoints.MoveFrom(parentWayPoints);

                WayPointList currentWayPoints = WayPointListCache.Get();
                try
                {
                    parentWayPoints.CopyFrom(savedWayPoints);
                    // Alternative 0 consumes token 531 and then a null test. The flag is checked
                    // before the lookahead, so in strict mode this branch is skipped without a
                    // token check.
                    if (!fStrictLogicalExpressions && CheckLAToken(parentWayPoints, new[] {531}))
                    {
                        AddWayNode(parentWayPoints, 0);
                        Expect(parentWayPoints, 531);
                        ParseNullTest(parentWayPoints);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    parentWayPoints.CopyFrom(savedWayPoints);
                    // Alternative 1 starts on any of nine tokens. ParseParenthesizedExpression
                    // runs first, and ParseValueExpression continues only from the positions it
                    // leaves.
                    if (CheckLAToken(parentWayPoints, new[] {595, 592, 591, 590, 588, 593, 594, 589, 531}))
                    {
                        AddWayNode(parentWayPoints, 1);
                        ParseParenthesizedExpression(parentWayPoints);
                        ParseValueExpression(parentWayPoints);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    parentWayPoints.CopyFrom(savedWayPoints);
                    // Alternative 2 consumes token 208, then an optional operand, and then
                    // requires token 262.
                    if (CheckLAToken(parentWayPoints, new[] {208}))
                    {
                        AddWayNode(parentWayPoints, 2);
                        Expect(parentWayPoints, 208);
                        ParseBetweenOperand(parentWayPoints);
                        Expect(parentWayPoints, 262);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    parentWayPoints.CopyFrom(savedWayPoints);
                    // Alternative 3 is entered on 261 or on 222 because its operand may be empty.
                    // On 222, ParseLikeOperand takes its empty choice, and the Expect that follows
                    // consumes the 222.
                    if (CheckLAToken(parentWayPoints, new[] {261, 222}))
                    {
                        AddWayNode(parentWayPoints, 3);
                        // Once the operand is parsed, the alternative requires token 222, an
                        // expression, and then an optional escape clause.
                        ParseLikeOperand(parentWayPoints);
                        Expect(parentWayPoints, 222);
                        ParseExpression2(parentWayPoints);
                        ParseEscapeClause(parentWayPoints);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    parentWayPoints.CopyFrom(savedWayPoints);
                    // Alternative 4 uses the same optional-operand pattern around token 62. It
                    // then requires two expressions separated by token 48.
                    if (CheckLAToken(parentWayPoints, new[] {261, 62}))
                    {
                        AddWayNode(parentWayPoints, 4);
                        ParseInOperand(parentWayPoints);
                        Expect(parentWayPoints, 62);
                        ParseExpression2(parentWayPoints);
                        Expect(parentWayPoints, 48);
                        ParseExpression2(parentWayPoints);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    parentWayPoints.CopyFrom(savedWayPoints);
                    // Alternative 5 uses the same optional-operand pattern around token 194. It
                    // then requires an expression list between token 524 and token 525.
                    if (CheckLAToken(parentWayPoints, new[] {261, 194}))
                    {
                        AddWayNode(parentWayPoints, 5);
                        ParseIsOperand(parentWayPoints);
                        Expect(parentWayPoints, 194);
                        Expect(parentWayPoints, 524);
                        ParseExpressionList(parentWayPoints);
                        Expect(parentWayPoints, 525);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    // Positions from every predicate alternative that got through its tokens are
                    // returned together.
                    parentWayPoints.MoveFrom(currentWayPoints);
                }
                finally
                {
                    WayPointListCache.Put(currentWayPoints);
                }
            }
            finally
            {
                WayPointListCache.Put(savedWayPoints);
            }
        }

        /// <summary>
        /// Has two single-token alternatives: index 0 consumes 501 and index 1 consumes 443. If the
        /// lookahead is neither, parentWayPoints ends empty, so alternative 0 of ParsePredicate
        /// adds nothing to its union.
        /// </summary>
        protected void ParseNullTest(WayPointList parentWayPoints)
        {
            // optimization: nothing should be before this production
            if (parentWayPoints.Count == 0)
                return;

            WayPointList savedWayPoints = WayPointListCache.Get();
            try
            {
                savedWayPoints.MoveFrom(parentWayPoints);

                WayPointList currentWayPoints = WayPointListCache.Get();
                try
                {
                    parentWayPoints.CopyFrom(savedWayPoints);
                    if (CheckLAToken(parentWayPoints, new[] {501}))
                    {
                        AddWayNode(parentWayPoints, 0);
                        Expect(parentWayPoints, 501);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    parentWayPoints.CopyFrom(savedWayPoints);
                    if (CheckLAToken(parentWayPoints, new[] {443}))
                    {
                        AddWayNode(parentWayPoints, 1);
                        Expect(parentWayPoints, 443);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    parentWayPoints.MoveFrom(currentWayPoints);
                }
                finally
                {
                    WayPointListCache.Put(currentWayPoints);
                }
            }
            finally
            {
                WayPointListCache.Put(savedWayPoints);
            }
        }

        /// <summary>
        /// Is either an expression (index 0) or a parenthesized list (index 1). The list branch is
        /// entered on 352, 49 or 44, the same tokens ParseListSeparator accepts. These three tokens
        /// also belong to the expression set, so for any of them both branches are parsed and
        /// merged.
        /// </summary>
        protected void ParseValueExpression(WayPointList parentWayPoints)
        {
            // optimization: nothing should be before this production
            if (parentWayPoints.Count == 0)
                return;

            WayPointList savedWayPoints = WayPointListCache.Get();
            try
            {
                savedWayPoints.MoveFrom(parentWayPoints);

                WayPointList currentWayPoints = WayPointListCache.Get();
                try
                {
                    parentWayPoints.CopyFrom(savedWayPoints);
                    if (CheckLAToken(parentWayPoints, new[] {400, 499, 204, 491, 463, 102, 226, 274, 546, 406, 474, 395, 170, 468, 135, 26, 38, 500, 45, 48, 189, 222, 501, 70, 225, 130, 202, 249, 32, 113, 482, 253, 506, 481, 345, 298, 364, 203, 479, 448, 33, 196, 421, 182, 191, 207, 73, 363, 485, 98, 337, 431, 456, 149, 100, 326, 51, 422, 153, 40, 361, 59, 417, 357, 174, 184, 495, 401, 158, 57, 192, 82, 276, 248, 236, 487, 2, 425, 449, 199, 224, 407, 399, 296, 210, 164, 391, 117, 136, 179, 278, 492, 439, 58, 460, 110, 266, 200, 254, 244, 171, 17, 178, 547, 81, 25, 12, 483, 385, 335, 21, 99, 466, 108, 338, 111, 118, 75, 355, 6, 437, 54, 260, 372, 476, 91, 132, 128, 194, 402, 524, 250, 342, 340, 229, 503, 55, 72, 95, 127, 56, 46, 219, 484, 451, 175, 537, 50, 473, 504, 80, 37, 9, 126, 377, 173, 197, 187, 447, 62, 243, 509, 292, 31, 374, 151, 423, 318, 63, 245, 465, 257, 329, 68, 168, 404, 156, 84, 287, 223, 188, 8, 165, 327, 553, 346, 427, 291, 405, 360, 394, 144, 208, 241, 424, 356, 66, 115, 307, 29, 96, 493, 397, 131, 300, 10, 206, 163, 354, 386, 145, 334, 106, 94, 369, 105, 393, 211, 232, 388, 42, 233, 358, 544, 429, 445, 264, 273, 461, 177, 295, 125, 333, 455, 87, 39, 317, 293, 22, 235, 384, 438, 498, 139, 49, 470, 313, 315, 373, 255, 322, 103, 412, 176, 471, 314, 319, 150, 35, 390, 324, 52, 116, 137, 114, 109, 86, 288, 409, 316, 336, 77, 20, 30, 488, 122, 435, 227, 311, 304, 97, 213, 67, 502, 198, 279, 441, 238, 89, 349, 7, 159, 251, 18, 148, 141, 43, 216, 348, 76, 166, 310, 368, 53, 350, 228, 382, 280, 112, 415, 494, 351, 331, 119, 458, 28, 306, 138, 271, 436, 362, 284, 396, 434, 258, 343, 162, 218, 549, 543, 398, 378, 433, 376, 147, 467, 462, 88, 140, 308, 408, 205, 252, 371, 180, 85, 552, 452, 237, 19, 489, 551, 305, 299, 289, 186, 261, 181, 152, 11, 545, 370, 263, 286, 16, 101, 426, 352, 294, 477, 312, 365, 79, 432, 268, 277, 185, 161, 93, 328, 133, 44, 234, 78, 230, 3, 325, 490, 41, 183, 61, 214, 359, 339, 413, 169, 454, 383, 508, 538, 64, 568, 265, 104, 65, 259, 157, 193, 411, 321, 275, 15, 379, 414, 330, 47, 283, 420, 71, 146, 297, 323, 507, 302, 123, 309, 154, 107, 353, 459, 344, 239, 281, 366, 486, 143, 453, 215, 418, 475, 5, 442, 472, 380, 403, 290, 121, 60, 272, 478, 74, 27, 23, 160, 285, 480, 347, 381, 496, 220, 24, 497, 428, 212, 320, 542, 282, 367, 450, 217, 416, 389, 129, 221, 440, 301, 142, 36, 375, 446, 430, 34, 92, 511, 443, 120, 231, 195, 464, 262, 270, 444, 332, 469, 246, 155, 303, 387, 419, 209, 457, 505, 69, 256, 90, 4, 124, 510, 512, 267, 269, 83, 167}))
                    {
                        AddWayNode(parentWayPoints, 0);
                        ParseExpression2(parentWayPoints);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    parentWayPoints.CopyFrom(savedWayPoints);
                    // For a lookahead of 44, this check and the check for alternative 0 both
                    // match, and the two resulting position sets are combined at the end.
                    if (CheckLAToken(parentWayPoints, new[] {352, 49, 44}))
                    {
                        AddWayNode(parentWayPoints, 1);
                        ParseParenthesizedList(parentWayPoints);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    parentWayPoints.MoveFrom(currentWayPoints);
                }
                finally
                {
                    WayPointListCache.Put(currentWayPoints);
                }
            }
            finally
            {
                WayPointListCache.Put(savedWayPoints);
            }
        }

        /// <summary>
        /// Handles an optional token 261 placed in front of the token 262 that ParsePredicate
        /// expects next. It does not use the move-and-restore pattern. Instead, a copy in
        /// savedWayPoints stands for the empty choice, and that copy is added back after the
        /// non-empty choice has been tried directly on parentWayPoints.
        /// </summary>
        protected void ParseBetweenOperand(WayPointList parentWayPoints)
        {
            // optimization: nothing should be before this production
            if (parentWayPoints.Count == 0)
                return;

            WayPointList savedWayPoints = WayPointListCache.Get();
            try
            {
                // This is a copy, not a move, because parentWayPoints itself is extended by the
                // non-empty choice.
                savedWayPoints.CopyFrom(parentWayPoints);

                // The empty choice is recorded only when the lookahead is 262, the token that must
                // follow this operand in ParsePredicate.
                if (CheckLAToken(savedWayPoints, new[] {262}))
                {
                    AddWayNode(savedWayPoints, 0);
                }

                // The non-empty choice consumes token 261 and is tagged with index 1.
                if (CheckLAToken(parentWayPoints, new[] {261}))
                {
                    AddWayNode(parentWayPoints, 1);
                    Expect(parentWayPoints, 261);
                }
                // Adds the empty-choice positions to the list the caller receives, so a following
                // Expect for 262 can continue from either choice.
                parentWayPoints.AddFrom(savedWayPoints);
            }
            finally
            {
                WayPointListCache.Put(savedWayPoints);
            }
        }

        /// <summary>
        /// Has the same optional-261 shape as ParseBetweenOperand. Here the empty choice is keyed
        /// on token 222, which ParsePredicate's alternative 3 expects right after this operand.
        /// </summary>
        protected void ParseLikeOperand(WayPointList parentWayPoints)
        {
            // optimization: nothing should be before this production
            if (parentWayPoints.Count == 0)
                return;

            WayPointList savedWayPoints = WayPointListCache.Get();
            try
            {
                // A copy is kept so the empty choice survives while parentWayPoints is advanced
                // past 261.
                savedWayPoints.CopyFrom(parentWayPoints);

                if (CheckLAToken(savedWayPoints, new[] {222}))
                {
                    AddWayNode(savedWayPoints, 0);
                }

                if (CheckLAToken(parentWayPoints, new[] {261}))
                {
                    AddWayNode(parentWayPoints, 1);
                    Expect(parentWayPoints, 261);
                }
                // Merges the empty choice back in before ParsePredicate requires 222.
                parentWayPoints.AddFrom(savedWayPoints);
            }
            finally
            {
                WayPointListCache.Put(savedWayPoints);
            }
        }

        /// <summary>
        /// Handles an optional clause made of token 151 followed by an expression. Unlike the
        /// operand productions, the empty choice is tagged with index 0 without any lookahead
        /// check. It is therefore kept for every incoming position, whatever the next token is.
        /// </summary>
        protected void ParseEscapeClause(WayPointList parentWayPoints)
        {
            // optimization: nothing should be before this production
            if (parentWayPoints.Count == 0)
                return;

            WayPointList savedWayPoints = WayPointListCache.Get();
            try
            {
                savedWayPoints.CopyFrom(parentWayPoints);

                // Because no check is made here, the empty choice is always present in the result,
                // even when token 151 follows.
                AddWayNode(savedWayPoints, 0);

                // Only the non-empty choice depends on the lookahead. It consumes 151 and then an
                // expression.
                if (CheckLAToken(parentWayPoints, new[] {151}))
                {
                    AddWayNode(parentWayPoints, 1);
                    Expect(parentWayPoints, 151);
                    ParseExpression2(parentWayPoints);
                }
                // The result holds the extended positions plus the empty-choice copy.
                parentWayPoints.AddFrom(savedWayPoints);
            }
            finally
            {
                WayPointListCache.Put(savedWayPoints);
            }
        }

        /// <summary>
        /// Has the same optional-261 shape as the other operand productions. The empty choice is
        /// keyed on token 62, which ParsePredicate's alternative 4 requires after this operand.
        /// </summary>
        protected void ParseInOperand(WayPointList parentWayPoints)
        {
            // optimization: nothing should be before this production
            if (parentWayPoints.Count == 0)
                return;

            WayPointList savedWayPoints = WayPointListCache.Get();
            try
            {
                // Saving a copy lets the empty choice and the 261 choice both reach the caller.
                savedWayPoints.CopyFrom(parentWayPoints);

                if (CheckLAToken(savedWayPoints, new[] {62}))
                {
                    AddWayNode(savedWayPoints, 0);
                }

                if (CheckLAToken(parentWayPoints, new[] {261}))
                {
                    AddWayNode(parentWayPoints, 1);
                    Expect(parentWayPoints, 261);
                }
                // Both choices are merged, so ParsePredicate's Expect for 62 sees positions with
                // and without a consumed 261.
                parentWayPoints.AddFrom(savedWayPoints);
            }
            finally
            {
                WayPointListCache.Put(savedWayPoints);
            }
        }

        /// <summary>
        /// Has the same optional-261 shape. The empty choice is keyed on token 194, which
        /// ParsePredicate's alternative 5 requires after this operand.
        /// </summary>
        protected void ParseIsOperand(WayPointList parentWayPoints)
        {
            // optimization: nothing should be before this production
            if (parentWayPoints.Count == 0)
                return;

            WayPointList savedWayPoints = WayPointListCache.Get();
            try
            {
                // The copy keeps the starting positions for the empty choice.
                savedWayPoints.CopyFrom(parentWayPoints);

                if (CheckLAToken(savedWayPoints, new[] {194}))
                {
                    AddWayNode(savedWayPoints, 0);
                }

                if (CheckLAToken(parentWayPoints, new[] {261}))
                {
                    AddWayNode(parentWayPoints, 1);
                    Expect(parentWayPoints, 261);
                }
                // The empty-choice positions are added to those that consumed 261.
                parentWayPoints.AddFrom(savedWayPoints);
            }
            finally
            {
                WayPointListCache.Put(savedWayPoints);
            }
        }

        /// <summary>
        /// Alternative 0, entered on 524 or 344, parses table references. Alternative 1 parses an
        /// arithmetic expression. Both 524 and 344 also appear in the arithmetic set, so a position
        /// before either token is carried down both branches and the results are merged.
        /// </summary>
        protected void ParseExpressionList(WayPointList parentWayPoints)
        {
            // optimization: nothing should be before this production
            if (parentWayPoints.Count == 0)
                return;

            WayPointList savedWayPoints = WayPointListCache.Get();
            try
            {
                savedWayPoints.MoveFrom(parentWayPoints);

                WayPointList currentWayPoints = WayPointListCache.Get();
                try
                {
                    parentWayPoints.CopyFrom(savedWayPoints);
                    // Table references are tried first. Their result is kept in currentWayPoints
                    // while the next alternative restarts from the saved positions.
                    if (CheckLAToken(parentWayPoints, new[] {524, 344}))
                    {
                        AddWayNode(parentWayPoints, 0);
                        ParseTableReferences(parentWayPoints);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    parentWayPoints.CopyFrom(savedWayPoints);
                    if (CheckLAToken(parentWayPoints, new[] {400, 499, 204, 491, 463, 102, 226, 274, 546, 406, 474, 395, 170, 468, 135, 26, 38, 500, 45, 48, 189, 222, 501, 70, 225, 130, 202, 249, 32, 113, 482, 253, 506, 481, 345, 298, 364, 203, 479, 448, 33, 196, 421, 182, 191, 207, 73, 363, 485, 98, 337, 431, 456, 149, 100, 326, 51, 422, 153, 40, 361, 59, 417, 357, 174, 184, 495, 401, 158, 57, 192, 82, 276, 248, 236, 487, 2, 425, 449, 199, 224, 407, 399, 296, 210, 164, 391, 117, 136, 179, 278, 492, 439, 58, 460, 110, 266, 200, 254, 244, 171, 17, 178, 547, 81, 25, 12, 483, 385, 335, 21, 99, 466, 108, 338, 111, 118, 75, 355, 6, 437, 54, 260, 372, 476, 91, 132, 128, 194, 402, 524, 250, 342, 340, 229, 503, 55, 72, 95, 127, 56, 46, 219, 484, 451, 175, 537, 50, 473, 504, 80, 37, 9, 126, 377, 173, 197, 187, 447, 62, 243, 509, 292, 31, 374, 151, 423, 318, 63, 245, 465, 257, 329, 68, 168, 404, 156, 84, 287, 223, 188, 8, 165, 327, 553, 346, 427, 291, 405, 360, 394, 144, 208, 241, 424, 356, 66, 115, 307, 29, 96, 493, 397, 131, 300, 10, 206, 163, 354, 386, 145, 334, 106, 94, 369, 105, 393, 211, 232, 388, 42, 233, 358, 544, 429, 445, 264, 273, 461, 177, 295, 125, 333, 455, 87, 39, 317, 293, 22, 235, 384, 438, 498, 139, 49, 470, 313, 315, 373, 255, 322, 103, 412, 176, 471, 314, 319, 150, 35, 390, 324, 52, 116, 137, 114, 109, 86, 288, 409, 316, 336, 77, 20, 30, 488, 122, 435, 227, 311, 304, 97, 213, 67, 502, 198, 279, 441, 238, 89, 349, 7, 159, 251, 18, 148, 141, 43, 216, 348, 76, 166, 310, 368, 53, 350, 228, 382, 280, 112, 415, 494, 351, 331, 119, 458, 28, 306, 138, 271, 436, 362, 284, 396, 434, 258, 343, 162, 218, 549, 543, 398, 378, 433, 376, 147, 467, 462, 88, 140, 308, 408, 205, 252, 371, 180, 85, 552, 452, 237, 19, 489, 551, 305, 299, 289, 186, 261, 181, 152, 11, 545, 370, 263, 286, 16, 101, 426, 352, 294, 477, 312, 365, 79, 432, 268, 277, 185, 161, 93, 328, 133, 44, 234, 78, 230, 3, 325, 490, 41, 183, 61, 214, 359, 339, 413, 169, 454, 383, 508, 538, 64, 568, 265, 104, 65, 259, 157, 193, 411, 321, 275, 15, 379, 414, 330, 47, 283, 420, 71, 146, 297, 323, 507, 302, 123, 309, 154, 107, 353, 459, 344, 239, 281, 366, 486, 143, 453, 215, 418, 475, 5, 442, 472, 380, 403, 290, 121, 60, 272, 478, 74, 27, 23, 160, 285, 480, 347, 381, 496, 220, 24, 497, 428, 212, 320, 542, 282, 367, 450, 217, 416, 389, 129, 221, 440, 301, 142, 36, 375, 446, 430, 34, 92, 511, 443, 120, 231, 195, 464, 262, 270, 444, 332, 469, 246, 155, 303, 387, 419, 209, 457, 505, 69, 256, 90, 4, 124, 510, 512, 267, 269, 83, 167}))
                    {
                        AddWayNode(parentWayPoints, 1);
                        // The arithmetic branch begins from the same saved positions, not from the
                        // result of the table-reference branch.
                        ParseArithmetic(parentWayPoints);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    parentWayPoints.MoveFrom(currentWayPoints);
                }
                finally
                {
                    WayPointListCache.Put(currentWayPoints);
                }
            }
            finally
            {
                WayPointListCache.Put(savedWayPoints);
            }
        }

        /// <summary>
        /// Has nine alternatives that each consume one token: index 0 takes 531, and indices 1 to 8
        /// take 588 through 595 in order. The sets do not overlap, so for a lookahead of 590 only
        /// the check for index 3 matches, and the result holds the positions after 590 has been
        /// consumed.
        /// </summary>
        protected void ParseComparisonOperator2(WayPointList parentWayPoints)
        {
            // optimization: nothing should be before this production
            if (parentWayPoints.Count == 0)
                return;

            WayPointList savedWayPoints = WayPointListCache.Get();
            try
            {
                savedWayPoints.MoveFrom(parentWayPoints);

                WayPointList currentWayPoints = WayPointListCache.Get();
                try
                {
                    // Each restore is still needed even though the sets are disjoint, because a
                    // matching branch changes parentWayPoints before the next check runs.
                    parentWayPoints.CopyFrom(savedWayPoints);
                    if (CheckLAToken(parentWayPoints, new[] {531}))
                    {
                        AddWayNode(parentWayPoints, 0);
                        Expect(parentWayPoints, 531);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    parentWayPoints.CopyFrom(savedWayPoints);
                    if (CheckLAToken(parentWayPoints, new[] {588}))
                    {
                        AddWayNode(parentWayPoints, 1);
                        Expect(parentWayPoints, 588);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    parentWayPoints.CopyFrom(savedWayPoints);
                    if (CheckLAToken(parentWayPoints, new[] {589}))
                    {
                        AddWayNode(parentWayPoints, 2);
                        Expect(parentWayPoints, 589);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    parentWayPoints.CopyFrom(savedWayPoints);
                    if (CheckLAToken(parentWayPoints, new[] {590}))
                    {
                        AddWayNode(parentWayPoints, 3);
                        Expect(parentWayPoints, 590);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    parentWayPoints.CopyFrom(savedWayPoints);
                    if (CheckLAToken(parentWayPoints, new[] {591}))
                    {
                        AddWayNode(parentWayPoints, 4);
                        Expect(parentWayPoints, 591);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    parentWayPoints.CopyFrom(savedWayPoints);
                    if (CheckLAToken(parentWayPoints, new[] {592}))
                    {
                        AddWayNode(parentWayPoints, 5);
                        Expect(parentWayPoints, 592);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    parentWayPoints.CopyFrom(savedWayPoints);
                    if (CheckLAToken(parentWayPoints, new[] {593}))
                    {
                        AddWayNode(parentWayPoints, 6);
                        Expect(parentWayPoints, 593);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    parentWayPoints.CopyFrom(savedWayPoints);
                    if (CheckLAToken(parentWayPoints, new[] {594}))
                    {
                        AddWayNode(parentWayPoints, 7);
                        Expect(parentWayPoints, 594);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    parentWayPoints.CopyFrom(savedWayPoints);
                    if (CheckLAToken(parentWayPoints, new[] {595}))
                    {
                        AddWayNode(parentWayPoints, 8);
                        Expect(parentWayPoints, 595);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    // If no operator token matched, the caller receives an empty list.
                    parentWayPoints.MoveFrom(currentWayPoints);
                }
                finally
                {
                    WayPointListCache.Put(currentWayPoints);
                }
            }
            finally
            {
                WayPointListCache.Put(savedWayPoints);
            }
        }

        /// <summary>
        /// Has three single-token alternatives: index 0 takes 44, index 1 takes 352, and index 2
        /// takes 49. These are the same tokens that open the list branch of ParseValueExpression.
        /// </summary>
        protected void ParseListSeparator(WayPointList parentWayPoints)
        {
            // optimization: nothing should be before this production
            if (parentWayPoints.Count == 0)
                return;

            WayPointList savedWayPoints = WayPointListCache.Get();
            try
            {
                savedWayPoints.MoveFrom(parentWayPoints);

                WayPointList currentWayPoints = WayPointListCache.Get();
                try
                {
                    // Every alternative restarts from the saved positions, so the separator tokens
                    // are checked independently of one another.
                    parentWayPoints.CopyFrom(savedWayPoints);
                    if (CheckLAToken(parentWayPoints, new[] {44}))
                    {
                        AddWayNode(parentWayPoints, 0);
                        Expect(parentWayPoints, 44);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    parentWayPoints.CopyFrom(savedWayPoints);
                    if (CheckLAToken(parentWayPoints, new[] {352}))
                    {
                        AddWayNode(parentWayPoints, 1);
                        Expect(parentWayPoints, 352);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    parentWayPoints.CopyFrom(savedWayPoints);
                    if (CheckLAToken(parentWayPoints, new[] {49}))
                    {
                        AddWayNode(parentWayPoints, 2);
                        Expect(parentWayPoints, 49);
                        currentWayPoints.AddFrom(parentWayPoints);
                    }
                    // Returns the positions after whichever separator was consumed. If none
                    // matched, the list is empty.
                    parentWayPoints.MoveFrom(currentWayPoints);
                }
                finally
                {
                    WayPointListCache.Put(currentWayPoints);
                }
            }
            finally
            {
                WayPointListCache.Put(savedWayPoints);
            }
        }
	}
}
