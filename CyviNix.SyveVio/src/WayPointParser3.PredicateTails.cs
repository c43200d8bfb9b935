/*
 * Parses optional, alternative and repeated grammar fragments over a WayPointList of candidate
 * entries rather than a single input position. Optional methods copy the input, tag the copy with
 * branch 0 as the skip path, try the guarded branch on the original, and then merge both. Choice
 * methods move the input aside, give each alternative whose lookahead check passes a fresh copy,
 * and collect the survivors in a second list that finally replaces the input. Repetition methods
 * fold each further round back into an accumulator. Every scratch list is borrowed from
 * WayPointListCache and returned in a finally block, so the pool is refilled even when a nested
 * parse throws.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

partial class WayPointParser3 : CyviNix.SyveVio.BaseParser {
    /// <summary>
    /// Optional fragment: on token 526 or 527 it records branch 1 and hands over to
    /// ParseRelationalOperandChoice without consuming anything here, because that method calls
    /// Expect itself; the skip path tagged 0 is merged back either way.
    /// </summary>
    protected void ParseOptionalRelationalTail(CyviNix.SyveVio.WayPointList wayPoints) {
        // An empty list means no entry survived the earlier steps, so there is nothing to extend.
        // Returning here also avoids borrowing a pooled list for nothing. Every method below
        // starts with the same guard.
        if (wayPoints.Count == 0) {
            return;
        }
        // Borrowed scratch list; it must go back through Put in the finally block and must not be
        // used after that.
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // The copy is taken before any lookahead check or AddWayNode touches wayPoints, so
            // saved holds the entries exactly as they arrived and stands for the path where the
            // tail is absent.
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            // Only the entries in wayPoints are tested and extended; saved is left alone, so the
            // skip path survives whatever the check leaves in wayPoints.
            if (CheckLAToken(wayPoints, new int[]{527, 526})) {
                AddWayNode(wayPoints, 1);
                ParseRelationalOperandChoice(wayPoints);
            }
            // Both outcomes are kept. For example, 2 incoming entries yield the branch-1 survivors
            // in wayPoints plus the 2 skip entries tagged 0 from saved.
            wayPoints.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Two-way choice between token 526, tagged 0, and token 527, tagged 1. Each branch consumes
    /// its own token with Expect.
    /// </summary>
    protected void ParseRelationalOperandChoice(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // MoveFrom takes the incoming entries into saved, so each alternative below starts
            // from its own CopyFrom and not from whatever an earlier branch left behind.
            saved.MoveFrom(wayPoints);
            // Collects the survivors of every alternative that is taken. If neither token matches,
            // nothing is added, and this list still replaces wayPoints at the end.
            CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                // Reset before each branch; without it the second branch would start from entries
                // already advanced past token 526.
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[]{526})) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 526);
                    // AddFrom appends to merged, so results from both branches can coexist if both
                    // checks pass.
                    merged.AddFrom(wayPoints);
                }
                // Same reset, so the 527 branch sees the original entries no matter what the 526
                // branch did.
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[]{527})) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 527);
                    merged.AddFrom(wayPoints);
                }
                // The merged survivors become the result. Merged itself still goes back to the
                // pool in the inner finally block.
                wayPoints.MoveFrom(merged);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional fragment guarded by token 263. That token is consumed here, before the two-way
    /// choice between 528 and 529. When 263 is absent, the skip entries from saved are still merged
    /// in.
    /// </summary>
    protected void ParseOptionalSignedTail(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            // Branch 0 is tagged on the copy and not on wayPoints, so the skip record sits only on
            // the path that does not consume token 263.
            AddWayNode(saved, 0);
            if (CheckLAToken(wayPoints, new int[]{263})) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 263);
                // Called with entries that have just consumed 263. The choice method takes its own
                // snapshot, so no extra copy is needed here.
                ParseSignedOperandChoice(wayPoints);
            }
            wayPoints.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Same shape as ParseRelationalOperandChoice, with token 528 as branch 0 and token 529 as
    /// branch 1, each consumed by Expect.
    /// </summary>
    protected void ParseSignedOperandChoice(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                // Fresh copy for the 528 branch. The later CopyFrom gives the 529 branch the same
                // starting entries.
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[]{528})) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 528);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[]{529})) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 529);
                    merged.AddFrom(wayPoints);
                }
                // Survivors of whichever branches matched replace the input; saved and merged are
                // both returned to the pool afterwards.
                wayPoints.MoveFrom(merged);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Two alternatives. On token 344, branch 0 calls ParseJoinClause2 without Expect, so the token
    /// is left in place for that call. On token 524, branch 1 consumes it, runs ParseFromPart and
    /// then requires token 525.
    /// </summary>
    protected void ParseParenthesizedOrPrimary(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(saved);
                // Only token 344 is checked; nothing is consumed before ParseJoinClause2 runs.
                if (CheckLAToken(wayPoints, new int[]{344})) {
                    AddWayNode(wayPoints, 0);
                    ParseJoinClause2(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[]{524})) {
                    AddWayNode(wayPoints, 1);
                    // The order matters: 524 is consumed before ParseFromPart, and 525 is expected
                    // only after it, so the inner part must be followed directly by that closing
                    // token.
                    Expect(wayPoints, 524);
                    ParseFromPart(wayPoints);
                    Expect(wayPoints, 525);
                    merged.AddFrom(wayPoints);
                }
                // If both lookahead checks pass, merged holds the survivors of both alternatives.
                wayPoints.MoveFrom(merged);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional fragment: on token 402 it consumes the token and then parses ParseFunctionCall as
    /// branch 1. The skip path tagged 0 is always added.
    /// </summary>
    protected void ParseOptionalNotTail(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            if (CheckLAToken(wayPoints, new int[]{402})) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 402);
                // Runs on entries that are already past token 402. Any entries it leaves are
                // merged with the skip entries below.
                ParseFunctionCall(wayPoints);
            }
            wayPoints.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional fragment on token 182. There is no Expect, so the token is still unconsumed when
    /// ParseCaseExpression starts.
    /// </summary>
    protected void ParseOptionalLikeTail(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            if (CheckLAToken(wayPoints, new int[]{182})) {
                AddWayNode(wayPoints, 1);
                ParseCaseExpression(wayPoints);
            }
            // Skip entries tagged 0 join whatever ParseCaseExpression left in wayPoints.
            wayPoints.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional fragment on token 186, which is consumed before ParseFunctionCall. It differs from
    /// ParseOptionalNotTail only in the guarding token.
    /// </summary>
    protected void ParseOptionalBetweenTail(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            if (CheckLAToken(wayPoints, new int[]{186})) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 186);
                ParseFunctionCall(wayPoints);
            }
            wayPoints.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Lookahead accepts 164 or 275 but consumes neither; ParseNullOrNotNullChoice decides which
    /// branch applies.
    /// </summary>
    protected void ParseOptionalNullTestTail(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            if (CheckLAToken(wayPoints, new int[]{164, 275})) {
                AddWayNode(wayPoints, 1);
                ParseNullOrNotNullChoice(wayPoints);
            }
            wayPoints.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Choice: token 275 selects branch 0, which runs ParseJoinList and then ParseLikePredicate.
    /// Token 164 selects branch 1, which runs ParseLikePredicate directly. Neither branch consumes
    /// the checked token here.
    /// </summary>
    protected void ParseNullOrNotNullChoice(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[]{275})) {
                    AddWayNode(wayPoints, 0);
                    // Branch 0 runs two parsers in sequence on the same entries, so
                    // ParseLikePredicate sees only what ParseJoinList left.
                    ParseJoinList(wayPoints);
                    ParseLikePredicate(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[]{164})) {
                    AddWayNode(wayPoints, 1);
                    ParseLikePredicate(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(merged);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Three-way alternative whose branch 0 has no guard. The incoming entries are tagged 0 and
    /// added to merged unchanged, so the empty option is always kept. Branches 1 and 2 consume
    /// token 44 or token 134.
    /// </summary>
    protected void ParseCommaSeparatedTail(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(saved);
                // Example: with 3 incoming entries, merged already holds those 3 entries tagged 0
                // before either token branch is tried.
                AddWayNode(wayPoints, 0);
                merged.AddFrom(wayPoints);
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[]{44})) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 44);
                    merged.AddFrom(wayPoints);
                }
                // Reset again, so the 134 branch does not start from entries that consumed 44.
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[]{134})) {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 134);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(merged);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Optional fragment guarded by a large lookahead set. On a match it tags branch 1 and calls
    /// ParseUnaryOperand without consuming anything, so the token stays for that call.
    /// </summary>
    protected void ParseOptionalExpressionStart(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            // Membership in this set decides only whether branch 1 is tried; the skip path from
            // saved is merged in either way. A new array is built on every call.
            if (CheckLAToken(wayPoints, new int[]{400, 499, 204, 491, 463, 102, 226, 274, 546, 406, 395, 170, 468, 135, 26, 38, 500, 45, 48, 222, 501, 70, 225, 130, 202, 249, 32, 113, 482, 253, 506, 481, 345, 298, 364, 203, 479, 448, 33, 196, 421, 182, 191, 207, 73, 363, 485, 98, 337, 431, 456, 149, 426, 326, 51, 422, 153, 40, 361, 59, 417, 357, 174, 184, 495, 401, 158, 88, 380, 57, 192, 82, 276, 248, 236, 487, 425, 449, 199, 224, 407, 399, 296, 210, 505, 391, 117, 136, 179, 492, 439, 58, 460, 110, 547, 200, 254, 244, 171, 17, 178, 81, 25, 483, 385, 488, 21, 99, 466, 108, 338, 118, 75, 355, 411, 437, 54, 260, 372, 476, 91, 132, 128, 194, 402, 524, 250, 342, 229, 503, 55, 72, 474, 56, 371, 46, 219, 484, 451, 175, 50, 473, 504, 80, 37, 266, 126, 377, 173, 197, 164, 447, 62, 243, 509, 292, 31, 374, 151, 423, 318, 63, 245, 465, 257, 329, 68, 168, 404, 156, 84, 287, 223, 41, 165, 502, 553, 346, 427, 291, 405, 360, 394, 144, 208, 424, 356, 115, 307, 29, 96, 493, 397, 131, 300, 206, 163, 354, 386, 145, 334, 106, 94, 369, 105, 393, 211, 232, 388, 42, 233, 358, 53, 445, 264, 273, 461, 177, 187, 125, 333, 455, 87, 39, 317, 293, 22, 235, 384, 438, 498, 139, 49, 470, 313, 315, 373, 255, 103, 412, 176, 471, 314, 319, 150, 35, 390, 324, 52, 116, 137, 114, 109, 86, 288, 316, 336, 77, 20, 30, 348, 122, 435, 227, 311, 304, 327, 213, 67, 198, 279, 441, 238, 89, 349, 387, 159, 251, 18, 148, 141, 188, 216, 295, 76, 166, 310, 368, 331, 350, 228, 382, 280, 415, 494, 351, 446, 119, 458, 28, 306, 138, 271, 436, 362, 284, 396, 434, 258, 343, 162, 218, 549, 543, 398, 378, 433, 66, 147, 467, 462, 278, 140, 308, 408, 205, 252, 127, 180, 85, 552, 452, 237, 19, 489, 551, 305, 299, 289, 186, 261, 181, 152, 545, 370, 263, 16, 332, 352, 97, 294, 477, 312, 365, 79, 432, 268, 277, 185, 161, 93, 328, 133, 44, 234, 78, 230, 490, 286, 183, 61, 214, 359, 339, 413, 169, 454, 383, 508, 64, 568, 265, 104, 65, 259, 157, 193, 321, 275, 429, 15, 379, 414, 330, 47, 283, 420, 71, 146, 297, 323, 507, 302, 335, 309, 154, 107, 353, 459, 344, 281, 366, 486, 143, 453, 215, 418, 475, 5, 442, 472, 123, 403, 290, 121, 60, 272, 478, 74, 27, 23, 160, 322, 480, 347, 381, 496, 220, 24, 497, 428, 212, 320, 282, 367, 450, 217, 416, 389, 129, 440, 301, 43, 142, 36, 375, 285, 430, 34, 92, 511, 443, 120, 231, 195, 464, 270, 444, 469, 155, 303, 419, 209, 457, 69, 256, 90, 376, 4, 124, 510, 512, 267, 269, 83, 167})) {
                AddWayNode(wayPoints, 1);
                ParseUnaryOperand(wayPoints);
            }
            wayPoints.AddFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Zero-or-more repetition. Saved starts as the copy tagged 0, which is the path with no
    /// further items. Each pass that sees token 274 consumes it, parses ParseMultiplicative and
    /// folds the outcome into saved through ListAddWithWayNode with node 0.
    /// </summary>
    protected void ParseRepeatedOrderItems(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            // The loop keeps going while wayPoints has entries. Each pass tries to extend the
            // current entries by one more separator and item, so the loop ends only once wayPoints
            // becomes empty.
            do {
                if (CheckLAToken(wayPoints, new int[]{274})) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 274);
                    ParseMultiplicative(wayPoints);
                    // Each round's result is added to saved with node 0. Wayipoints keeps the
                    // entries that the next pass tries to extend again.
                    ListAddWithWayNode(saved, wayPoints, 0);
                }
            } while (wayPoints.Count != 0);
            // Saved now holds the zero-round entries plus every round's results, and it replaces
            // the input. MoveFrom hands them over before saved goes back to the pool.
            wayPoints.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Same repetition as ParseRepeatedOrderItems, but the separator is token 14 and each item is
    /// parsed by ParseExpression2.
    /// </summary>
    protected void ParseRepeatedAndOperands(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            do {
                if (CheckLAToken(wayPoints, new int[]{14})) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 14);
                    // The item parser runs only after token 14 has been consumed; a round without
                    // the separator adds nothing to saved.
                    ParseExpression2(wayPoints);
                    ListAddWithWayNode(saved, wayPoints, 0);
                }
            } while (wayPoints.Count != 0);
            wayPoints.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Two alternatives. Tokens 331 or 328 select branch 0, which adds its tag but consumes
    /// nothing. The large set selects branch 1, which parses ParseExpression2. Both 331 and 328
    /// also appear in the large set, so for either token both branches run and both sets of
    /// survivors end up in merged.
    /// </summary>
    protected void ParseOptionalSetQuantifierTail(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[]{331, 328})) {
                    // Branch 0 only records its tag. The entries reach merged at the same input
                    // position, and the token is left for the caller's later steps.
                    AddWayNode(wayPoints, 0);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[]{400, 499, 204, 491, 463, 102, 226, 274, 546, 406, 474, 395, 170, 468, 135, 26, 38, 500, 45, 48, 189, 222, 501, 70, 225, 130, 202, 249, 32, 113, 482, 253, 506, 481, 345, 298, 364, 203, 479, 448, 33, 196, 421, 182, 191, 207, 73, 363, 485, 98, 337, 431, 456, 149, 100, 326, 51, 422, 153, 40, 361, 59, 417, 357, 174, 184, 495, 401, 158, 57, 192, 82, 276, 248, 236, 487, 2, 425, 449, 199, 224, 407, 399, 296, 210, 164, 391, 117, 136, 179, 278, 492, 439, 58, 460, 110, 266, 200, 254, 244, 171, 17, 178, 547, 81, 25, 12, 483, 385, 335, 21, 99, 466, 108, 338, 111, 118, 75, 355, 6, 437, 54, 260, 372, 476, 91, 132, 128, 194, 402, 524, 250, 342, 340, 229, 503, 55, 72, 95, 127, 56, 46, 219, 484, 451, 175, 537, 50, 473, 504, 80, 37, 9, 126, 377, 173, 197, 187, 447, 62, 243, 509, 292, 31, 374, 151, 423, 318, 63, 245, 465, 257, 329, 68, 168, 404, 156, 84, 287, 223, 188, 8, 165, 327, 553, 346, 427, 291, 405, 360, 394, 144, 208, 241, 424, 356, 66, 115, 307, 29, 96, 493, 397, 131, 300, 10, 206, 163, 354, 386, 145, 334, 106, 94, 369, 105, 393, 211, 232, 388, 42, 233, 358, 544, 429, 445, 264, 273, 461, 177, 295, 125, 333, 455, 87, 39, 317, 293, 22, 235, 384, 438, 498, 139, 49, 470, 313, 315, 373, 255, 322, 103, 412, 176, 471, 314, 319, 150, 35, 390, 324, 52, 116, 137, 114, 109, 86, 288, 409, 316, 336, 77, 20, 30, 488, 122, 435, 227, 311, 304, 97, 213, 67, 502, 198, 279, 441, 238, 89, 349, 7, 159, 251, 18, 148, 141, 43, 216, 348, 76, 166, 310, 368, 53, 350, 228, 382, 280, 112, 415, 494, 351, 331, 119, 458, 28, 306, 138, 271, 436, 362, 284, 396, 434, 258, 343, 162, 218, 549, 543, 398, 378, 433, 376, 147, 467, 462, 88, 140, 308, 408, 205, 252, 371, 180, 85, 552, 452, 237, 19, 489, 551, 305, 299, 289, 186, 261, 181, 152, 11, 545, 370, 263, 286, 16, 101, 426, 352, 294, 477, 312, 365, 79, 432, 268, 277, 185, 161, 93, 328, 133, 44, 234, 78, 230, 3, 325, 490, 41, 183, 61, 214, 359, 339, 413, 169, 454, 383, 508, 538, 64, 568, 265, 104, 65, 259, 157, 193, 411, 321, 275, 15, 379, 414, 330, 47, 283, 420, 71, 146, 297, 323, 507, 302, 123, 309, 154, 107, 353, 459, 344, 239, 281, 366, 486, 143, 453, 215, 418, 475, 5, 442, 472, 380, 403, 290, 121, 60, 272, 478, 74, 27, 23, 160, 285, 480, 347, 381, 496, 220, 24, 497, 428, 212, 320, 542, 282, 367, 450, 217, 416, 389, 129, 221, 440, 301, 142, 36, 375, 446, 430, 34, 92, 511, 443, 120, 231, 195, 464, 262, 270, 444, 332, 469, 246, 155, 303, 387, 419, 209, 457, 505, 69, 256, 90, 4, 124, 510, 512, 267, 269, 83, 167})) {
                    AddWayNode(wayPoints, 1);
                    ParseExpression2(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(merged);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Choice between token 328, tagged 0, and token 331, tagged 1, each consumed by Expect. It
    /// makes the selection that ParseOptionalSetQuantifierTail's branch 0 only peeks at.
    /// </summary>
    protected void ParseDistinctOrAllChoice(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[]{328})) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 328);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[]{331})) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 331);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(merged);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Two alternatives. Branch 0 is gated by the AllowEmptySelectList flag and not by lookahead.
    /// Branch 1 is gated by a large token set and parses a first item with ParseIdentifierList,
    /// followed by more items through ParseRepeatedSelectItems.
    /// </summary>
    protected void ParseOptionalSelectList(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(saved);
                // When the flag is set, the incoming entries are tagged 0 and passed to merged
                // without consuming input. When it is clear, branch 1 is the only way to produce
                // entries.
                if (AllowEmptySelectList) {
                    AddWayNode(wayPoints, 0);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(saved);
                if (CheckLAToken(wayPoints, new int[]{400, 499, 204, 491, 463, 102, 226, 274, 546, 406, 395, 170, 468, 135, 26, 38, 500, 45, 48, 189, 222, 501, 70, 225, 130, 202, 249, 32, 113, 482, 253, 506, 481, 345, 298, 364, 203, 479, 448, 33, 196, 421, 182, 191, 207, 73, 363, 485, 98, 337, 431, 456, 323, 426, 326, 51, 422, 153, 40, 361, 59, 417, 357, 174, 184, 495, 401, 158, 380, 57, 192, 82, 276, 248, 236, 487, 2, 425, 449, 199, 224, 407, 399, 296, 210, 505, 391, 117, 136, 179, 278, 492, 439, 58, 460, 110, 547, 200, 254, 244, 171, 17, 178, 81, 25, 12, 483, 385, 488, 21, 99, 466, 108, 338, 111, 118, 75, 355, 411, 437, 54, 260, 372, 476, 91, 132, 128, 194, 402, 524, 250, 342, 340, 229, 503, 55, 72, 95, 474, 56, 371, 46, 219, 9, 484, 451, 175, 537, 50, 473, 504, 80, 37, 266, 126, 377, 173, 197, 164, 447, 62, 243, 509, 292, 31, 374, 151, 423, 318, 63, 245, 465, 257, 329, 68, 8, 168, 404, 156, 84, 287, 223, 41, 165, 502, 553, 346, 427, 291, 405, 360, 394, 144, 208, 241, 424, 356, 115, 307, 29, 96, 493, 397, 100, 131, 300, 10, 206, 163, 354, 386, 145, 334, 106, 94, 369, 105, 393, 211, 232, 388, 42, 233, 358, 544, 53, 445, 264, 273, 461, 177, 187, 125, 333, 455, 87, 39, 317, 293, 22, 235, 384, 438, 498, 139, 49, 470, 313, 315, 373, 149, 255, 103, 412, 176, 471, 314, 319, 150, 35, 390, 324, 52, 116, 137, 114, 109, 86, 288, 409, 101, 316, 336, 77, 20, 30, 122, 435, 227, 311, 304, 327, 213, 67, 198, 279, 441, 238, 89, 349, 387, 159, 251, 18, 148, 141, 188, 216, 348, 76, 166, 310, 368, 331, 350, 228, 382, 280, 112, 415, 494, 351, 446, 119, 458, 28, 306, 138, 271, 436, 362, 284, 396, 434, 258, 343, 162, 218, 549, 543, 398, 378, 433, 66, 147, 467, 462, 88, 140, 308, 408, 205, 252, 127, 180, 85, 552, 452, 237, 19, 489, 551, 305, 299, 289, 186, 261, 181, 152, 11, 545, 370, 263, 286, 16, 332, 352, 97, 294, 477, 312, 365, 79, 432, 268, 277, 185, 161, 93, 328, 133, 44, 234, 78, 230, 3, 325, 490, 530, 6, 183, 61, 214, 359, 339, 413, 169, 454, 383, 508, 538, 64, 568, 265, 104, 65, 259, 157, 193, 321, 275, 429, 15, 379, 414, 330, 47, 283, 420, 71, 146, 297, 295, 507, 302, 335, 309, 154, 107, 353, 459, 344, 239, 281, 366, 486, 143, 453, 215, 418, 475, 5, 442, 472, 123, 403, 290, 121, 60, 272, 478, 74, 27, 23, 160, 322, 480, 347, 381, 496, 220, 24, 497, 428, 212, 320, 542, 282, 367, 450, 217, 416, 389, 129, 221, 440, 301, 43, 142, 36, 375, 285, 430, 34, 92, 511, 443, 120, 231, 195, 464, 262, 270, 444, 469, 246, 7, 155, 303, 419, 209, 457, 69, 256, 90, 376, 4, 124, 510, 512, 267, 269, 83, 167})) {
                    AddWayNode(wayPoints, 1);
                    // The first item needs no separator. ParseRepeatedSelectItems then adds zero
                    // or more items, each introduced by token 14.
                    ParseIdentifierList(wayPoints);
                    ParseRepeatedSelectItems(wayPoints);
                    merged.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(merged);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// Zero-or-more repetition of token 14 followed by ParseIdentifierList, built the same way as
    /// ParseRepeatedAndOperands. Saved starts with the zero-item path tagged 0.
    /// </summary>
    protected void ParseRepeatedSelectItems(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            saved.CopyFrom(wayPoints);
            AddWayNode(saved, 0);
            do {
                if (CheckLAToken(wayPoints, new int[]{14})) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 14);
                    ParseIdentifierList(wayPoints);
                    // Each completed separator-and-item round is folded into saved. Wayipoints
                    // keeps its entries for the next pass of the loop.
                    ListAddWithWayNode(saved, wayPoints, 0);
                }
            } while (wayPoints.Count != 0);
            // The result holds the entries for every number of extra items reached, including
            // none.
            wayPoints.MoveFrom(saved);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
        }
    }
}
}
