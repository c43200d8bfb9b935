internal partial class WayPointParser2 : CyviNix.SyveVio.BaseParser {
    /// <summary>
    /// Token kinds accepted as the start of the construct handled by ParseLevelOne to
    /// ParseLevelFour. CheckLAToken tests the lookahead against this set both on the pooled copy
    /// and on the live path list.
    /// </summary>
    private static readonly int[] ExpressionLookaheadTokens = new int[] {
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
    /// Works on a list of parse paths rather than a single position. The copy taken here carries
    /// the branch marked with way node 0, and the live list carries the branch marked 1 that goes
    /// down a level. When the lookahead matches at every level, the call runs ParseLevelTwo, Three
    /// and Four. That gives ParseOperand2 followed by Expect(12) four times, innermost first.
    /// </summary>
    protected void ParseLevelOne(CyviNix.SyveVio.WayPointList ParenthesisStack) {
        // With no paths left there is nothing to extend, so the method returns before taking a
        // list from the cache.
        if (ParenthesisStack.Count == 0) return;
        // The scratch list comes from a shared cache and must be handed back. The finally block
        // does that, even if a nested parse call throws.
        CyviNix.SyveVio.WayPointList __LaPath = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // The copy is taken before any parsing, so it holds the paths as they stood at entry.
            // The live list then advances while the copy does not.
            __LaPath.CopyFrom(ParenthesisStack);
            if (CheckLAToken(__LaPath, ExpressionLookaheadTokens)) AddWayNode(__LaPath, 0);

            // The entering branch is only tried when the live list's lookahead is in the table.
            // Otherwise the live list passes through unchanged and is merged with the copy below.
            if (CheckLAToken(ParenthesisStack, ExpressionLookaheadTokens)) {
                AddWayNode(ParenthesisStack, 1);
                ParseLevelTwo(ParenthesisStack);
                ParseOperand2(ParenthesisStack);

                // Token 12 closes the construct, and it is expected only after the deeper level
                // and ParseOperand2 have consumed their tokens.
                Expect(ParenthesisStack, 12);
            }

            // Merging puts the paths that took branch 0 back beside those that took branch 1.
            // Callers therefore get both alternatives in one list.
            ParenthesisStack.AddFrom(__LaPath);
        }
        finally {
            // Returning the list in finally keeps the cache from losing entries when an exception
            // leaves the method early.
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(__LaPath);
        }
    }

    /// <summary>
    /// Same shape as ParseLevelOne, one level down; its branch 1 descends into ParseLevelThree.
    /// </summary>
    protected void ParseLevelTwo(CyviNix.SyveVio.WayPointList ParenthesisStack) {
        if (ParenthesisStack.Count == 0) return;
        CyviNix.SyveVio.WayPointList __LaPath = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            __LaPath.CopyFrom(ParenthesisStack);
            if (CheckLAToken(__LaPath, ExpressionLookaheadTokens)) AddWayNode(__LaPath, 0);

            if (CheckLAToken(ParenthesisStack, ExpressionLookaheadTokens)) {
                AddWayNode(ParenthesisStack, 1);
                ParseLevelThree(ParenthesisStack);
                ParseOperand2(ParenthesisStack);

                Expect(ParenthesisStack, 12);
            }

            ParenthesisStack.AddFrom(__LaPath);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(__LaPath);
        }
    }

    /// <summary>
    /// Same shape again; branch 1 descends into ParseLevelFour.
    /// </summary>
    protected void ParseLevelThree(CyviNix.SyveVio.WayPointList ParenthesisStack) {
        if (ParenthesisStack.Count == 0) return;
        CyviNix.SyveVio.WayPointList __LaPath = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            __LaPath.CopyFrom(ParenthesisStack);
            if (CheckLAToken(__LaPath, ExpressionLookaheadTokens)) AddWayNode(__LaPath, 0);

            if (CheckLAToken(ParenthesisStack, ExpressionLookaheadTokens)) {
                AddWayNode(ParenthesisStack, 1);
                ParseLevelFour(ParenthesisStack);
                ParseOperand2(ParenthesisStack);

                Expect(ParenthesisStack, 12);
            }

            ParenthesisStack.AddFrom(__LaPath);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(__LaPath);
        }
    }

    /// <summary>
    /// Innermost of the chain: branch 1 parses only ParseOperand2 and token 12, so the recursion
    /// through the levels stops here.
    /// </summary>
    protected void ParseLevelFour(CyviNix.SyveVio.WayPointList ParenthesisStack) {
        if (ParenthesisStack.Count == 0) return;
        CyviNix.SyveVio.WayPointList __LaPath = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            __LaPath.CopyFrom(ParenthesisStack);
            if (CheckLAToken(__LaPath, ExpressionLookaheadTokens)) AddWayNode(__LaPath, 0);

            if (CheckLAToken(ParenthesisStack, ExpressionLookaheadTokens)) {
                AddWayNode(ParenthesisStack, 1);
                ParseOperand2(ParenthesisStack);

                Expect(ParenthesisStack, 12);
            }

            ParenthesisStack.AddFrom(__LaPath);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(__LaPath);
        }
    }

    /// <summary>
    /// Separate from the level chain. It marks branch 0 unconditionally and tries a join clause
    /// only when the lookahead is token 274.
    /// </summary>
    protected void ParseLevelFive(CyviNix.SyveVio.WayPointList ParenthesisStack) {
        if (ParenthesisStack.Count == 0) return;
        CyviNix.SyveVio.WayPointList __LaPath = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            __LaPath.CopyFrom(ParenthesisStack);
            // Unlike the other levels, the skip branch is added without a lookahead check, so the
            // copy always carries way node 0.
            AddWayNode(__LaPath, 0);
            // The single-token array is built on each call; only token 274 selects the branch into
            // ParseJoinClause.
            if (CheckLAToken(ParenthesisStack, new int[] { 274 })) {
                AddWayNode(ParenthesisStack, 1);
                ParseJoinClause(ParenthesisStack);
            }

            // The paths that skipped the join clause are added back, so the result holds both
            // outcomes whether or not 274 matched.
            ParenthesisStack.AddFrom(__LaPath);
        }
        finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(__LaPath);
        }
    }
}
