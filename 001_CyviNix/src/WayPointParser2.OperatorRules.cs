/*
 * Recognizes a group of grammar rules by carrying a WayPointList of live parse positions through
 * each rule and mutating it in place, so each method's result is whatever the list holds on
 * return. Most methods are choices: they back up the incoming way points, retry every leaf from a
 * fresh copy of that backup when its lookahead token set matches, and union the survivors.
 * ParseRepeatedSeparatedList and ParseRepeatedKeywordList are loops that also keep every stopping
 * point, and ParseOptionalTail2 keeps both the taken and the skipped path. All methods share the
 * pooled lists of WayPointListCache, taking lists with Get and returning them with Put in finally
 * blocks.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class WayPointParser2 : BaseParser
{
    /// <summary>
    /// Two-way choice: leaf #0 parses a select list with a from part, and leaf #1 parses a
    /// qualified name. Tokens 523 and 343 open leaf #0 and also appear in leaf #1's large set, so a
    /// way point at either token can take both branches, and the union keeps both outcomes for
    /// later rules to settle.
    /// </summary>
    protected void ParseOptionalModifiers(WayPointList aListLimbs)
    {
        // An empty list means there are no live way points to extend, and returning here also
        // avoids taking lists from the cache for nothing.
        if (aListLimbs.Count == 0)
            return;

        // Holds the incoming way points. Each leaf restarts from this backup, so progress made by
        // one branch never leaks into the next.
        var enteringList = WayPointListCache.Get();
        // The nested try/finally blocks return both pooled lists to WayPointListCache even if a
        // sub-parse throws. The inner union list goes back before this backup does.
        try
        {
            // make a backup of the entry list to use later (No-Way)
            enteringList.MoveFrom(aListLimbs);

            // Collects the way points that survive each alternative, and becomes the method's
            // result at the end.
            var __p_listUnion = WayPointListCache.Get();
            try
            {
                // recognize mandatory leaf #0
                aListLimbs.CopyFrom(enteringList);
                // This lookahead test decides whether the branch is tried at all. If it fails, the
                // branch adds nothing, and the next CopyFrom overwrites aListLimbs anyway.
                if (CheckLAToken(aListLimbs, new int[] { 523, 343 }))
                {
                    // Tags these way points with branch index 0, matching the leaf number, before
                    // the sub-rule runs, so the recorded path shows which alternative produced
                    // them.
                    AddWayNode(aListLimbs, 0);
                    ParseSelectListWithFrom(aListLimbs);
                    // AddFrom appends rather than replaces, so results from both leaves can
                    // coexist in the union.
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #1
                aListLimbs.CopyFrom(enteringList);
                // Resetting from the backup first is required, because leaf #0 may have advanced
                // or emptied aListLimbs.
                if (CheckLAToken(aListLimbs, new int[] { 166, 379, 158, 250, 289, 450, 169, 349, 126, 402, 577, 481, 167, 76, 495, 112, 332, 37, 401, 100, 87, 237, 208, 508, 454, 25, 437, 93, 318, 355, 195, 71, 137, 384, 235, 274, 201, 434, 173, 504, 393, 14, 378, 97, 66, 346, 146, 471, 337, 321, 34, 404, 31, 194, 117, 487, 305, 175, 435, 294, 390, 224, 372, 441, 206, 110, 147, 421, 396, 397, 489, 365, 326, 376, 46, 438, 374, 109, 361, 269, 5, 231, 90, 474, 243, 505, 102, 433, 258, 545, 486, 388, 185, 174, 69, 198, 387, 233, 492, 82, 113, 172, 306, 74, 288, 164, 257, 325, 287, 449, 179, 122, 4, 157, 465, 136, 467, 116, 285, 353, 405, 125, 422, 120, 264, 107, 354, 3, 98, 151, 197, 272, 544, 155, 425, 238, 403, 191, 27, 413, 432, 255, 55, 211, 475, 209, 309, 221, 335, 296, 220, 382, 105, 101, 247, 62, 466, 227, 193, 547, 152, 36, 138, 416, 302, 275, 11, 232, 470, 477, 142, 360, 357, 286, 88, 377, 307, 145, 410, 371, 537, 47, 499, 253, 210, 244, 94, 370, 330, 178, 283, 181, 446, 48, 270, 81, 391, 134, 177, 389, 463, 319, 86, 542, 411, 328, 295, 358, 482, 242, 123, 448, 215, 61, 32, 493, 106, 362, 254, 50, 92, 457, 222, 248, 331, 135, 394, 336, 156, 162, 129, 168, 103, 408, 78, 317, 30, 315, 263, 196, 251, 427, 429, 426, 15, 334, 68, 273, 114, 104, 333, 240, 35, 351, 89, 223, 316, 218, 84, 543, 249, 236, 368, 216, 139, 344, 144, 204, 161, 342, 111, 266, 348, 108, 398, 95, 188, 60, 18, 468, 503, 77, 381, 458, 205, 373, 170, 63, 428, 510, 45, 511, 485, 479, 498, 262, 392, 399, 132, 268, 40, 412, 119, 160, 72, 6, 44, 506, 56, 9, 284, 143, 52, 523, 385, 183, 400, 420, 184, 509, 345, 380, 417, 149, 538, 301, 341, 299, 271, 445, 395, 207, 1, 51, 364, 507, 418, 292, 293, 310, 8, 439, 451, 24, 17, 343, 369, 444, 327, 256, 99, 230, 276, 96, 64, 300, 298, 456, 115, 267, 324, 460, 127, 83, 21, 199, 488, 23, 414, 277, 42, 38, 473, 464, 347, 363, 75, 501, 452, 73, 165, 182, 375, 436, 29, 159, 252, 352, 186, 447, 70, 131, 202, 43, 431, 154, 49, 16, 79, 124, 462, 366, 214, 359, 245, 259, 41, 279, 483, 502, 339, 65, 323, 226, 453, 225, 10, 424, 91, 118, 228, 121, 80, 39, 203, 311, 140, 478, 297, 484, 260, 443, 496, 54, 130, 128, 314, 187, 304, 265, 57, 153, 367, 329, 415, 322, 180, 219, 212, 192, 26, 320, 53, 291, 278, 20, 491, 407, 312, 303, 419, 338, 497, 290, 229, 282, 472, 480, 19, 406, 7, 213, 141, 469, 33, 22, 350, 500, 386, 356, 59, 234, 2, 546, 423, 308, 176, 461, 383, 440, 150, 217, 163, 490, 67, 442, 313, 190, 28, 430, 261, 85, 148, 281, 455, 58, 476, 459, 494, 280 }))
                {
                    AddWayNode(aListLimbs, 1);
                    ParseQualifiedName(aListLimbs);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // set enum list as in-list
                aListLimbs.MoveFrom(__p_listUnion);
            }
            finally
            {
                WayPointListCache.Put(__p_listUnion);
            }

        }
        finally
        {
            WayPointListCache.Put(enteringList);
        }
    }

    /// <summary>
    /// Nine single-token alternatives: token 531 and tokens 582 through 589, tagged with indices 0
    /// to 8 in that order. Each leaf checks one token and then consumes that same token, and no
    /// token appears in two leaves.
    /// </summary>
    protected void ParseComparisonOperators(WayPointList aListLimbs)
    {
        if (aListLimbs.Count == 0)
            return;

        // Backup of the entry way points, restored into aListLimbs before each of the nine leaves.
        var enteringList = WayPointListCache.Get();
        try
        {
            // make a backup of the entry list to use later (No-Way)
            enteringList.MoveFrom(aListLimbs);

            var __p_listUnion = WayPointListCache.Get();
            try
            {
                // recognize mandatory leaf #0
                aListLimbs.CopyFrom(enteringList);
                // Expect below uses the same token as this check, so it only runs for way points
                // the lookahead has already seen at 531.
                if (CheckLAToken(aListLimbs, new int[] { 531 }))
                {
                    // Branch index 0 here and index 8 for token 589 at the end: the index always
                    // equals the leaf number, not the token.
                    AddWayNode(aListLimbs, 0);
                    Expect(aListLimbs, 531);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #1
                aListLimbs.CopyFrom(enteringList);
                // Starts again from the untouched backup, so a 582 branch is judged independently
                // of what the 531 branch did.
                if (CheckLAToken(aListLimbs, new int[] { 582 }))
                {
                    AddWayNode(aListLimbs, 1);
                    Expect(aListLimbs, 582);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #2
                aListLimbs.CopyFrom(enteringList);
                if (CheckLAToken(aListLimbs, new int[] { 583 }))
                {
                    AddWayNode(aListLimbs, 2);
                    Expect(aListLimbs, 583);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #3
                aListLimbs.CopyFrom(enteringList);
                if (CheckLAToken(aListLimbs, new int[] { 584 }))
                {
                    AddWayNode(aListLimbs, 3);
                    Expect(aListLimbs, 584);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #4
                aListLimbs.CopyFrom(enteringList);
                if (CheckLAToken(aListLimbs, new int[] { 585 }))
                {
                    AddWayNode(aListLimbs, 4);
                    Expect(aListLimbs, 585);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #5
                aListLimbs.CopyFrom(enteringList);
                if (CheckLAToken(aListLimbs, new int[] { 586 }))
                {
                    AddWayNode(aListLimbs, 5);
                    Expect(aListLimbs, 586);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #6
                aListLimbs.CopyFrom(enteringList);
                if (CheckLAToken(aListLimbs, new int[] { 587 }))
                {
                    AddWayNode(aListLimbs, 6);
                    Expect(aListLimbs, 587);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #7
                aListLimbs.CopyFrom(enteringList);
                if (CheckLAToken(aListLimbs, new int[] { 588 }))
                {
                    AddWayNode(aListLimbs, 7);
                    Expect(aListLimbs, 588);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #8
                aListLimbs.CopyFrom(enteringList);
                if (CheckLAToken(aListLimbs, new int[] { 589 }))
                {
                    AddWayNode(aListLimbs, 8);
                    Expect(aListLimbs, 589);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // set enum list as in-list
                aListLimbs.MoveFrom(__p_listUnion);
            }
            finally
            {
                // Returning the list to the cache is safe here because the union's way points have
                // already been moved into aListLimbs.
                WayPointListCache.Put(__p_listUnion);
            }

        }
        finally
        {
            WayPointListCache.Put(enteringList);
        }
    }

    /// <summary>
    /// Three single-token alternatives, 43, 351 and 48, tagged 0, 1 and 2. The pattern matches
    /// ParseComparisonOperators with a smaller token set.
    /// </summary>
    protected void ParseJoinKeywords(WayPointList aListLimbs)
    {
        if (aListLimbs.Count == 0)
            return;

        // Backup that every one of the three leaves restores before its lookahead check.
        var enteringList = WayPointListCache.Get();
        try
        {
            // make a backup of the entry list to use later (No-Way)
            enteringList.MoveFrom(aListLimbs);

            var __p_listUnion = WayPointListCache.Get();
            try
            {
                // recognize mandatory leaf #0
                aListLimbs.CopyFrom(enteringList);
                // Only way points whose lookahead is 43 enter this branch, and Expect then
                // consumes that token.
                if (CheckLAToken(aListLimbs, new int[] { 43 }))
                {
                    AddWayNode(aListLimbs, 0);
                    Expect(aListLimbs, 43);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #1
                aListLimbs.CopyFrom(enteringList);
                // Index 1 belongs to token 351 even though 351 is numerically the largest of the
                // three tokens.
                if (CheckLAToken(aListLimbs, new int[] { 351 }))
                {
                    AddWayNode(aListLimbs, 1);
                    Expect(aListLimbs, 351);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #2
                aListLimbs.CopyFrom(enteringList);
                if (CheckLAToken(aListLimbs, new int[] { 48 }))
                {
                    AddWayNode(aListLimbs, 2);
                    Expect(aListLimbs, 48);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // set enum list as in-list
                aListLimbs.MoveFrom(__p_listUnion);
            }
            finally
            {
                WayPointListCache.Put(__p_listUnion);
            }

        }
        finally
        {
            WayPointListCache.Put(enteringList);
        }
    }

    /// <summary>
    /// Repetition of ParseSeparatorOrTerm. The loop's lookahead set {538, 84, 539, 537} is exactly
    /// the union of that rule's two leaf sets ({538, 539, 537} and {84}), so every round that
    /// starts has a matching leaf to enter.
    /// </summary>
    protected void ParseRepeatedSeparatedList(WayPointList aListLimbs)
    {
        if (aListLimbs.Count == 0)
            return;

        var enteringList = WayPointListCache.Get();
        try
        {
            // Uses CopyFrom rather than MoveFrom. The entry way points must stay in aListLimbs for
            // the first round while also serving as the zero-repetition result.
            enteringList.CopyFrom(aListLimbs);

            // Index 0 on the accumulator marks the path that stops repeating, and index 1 below
            // marks one more round.
            AddWayNode(enteringList, 0);
            // A do-while body runs at least once and exits only when aListLimbs is empty. Nothing
            // else in the body removes way points, so termination depends on CheckLAToken or
            // ParseSeparatorOrTerm dropping the ones that cannot continue.
            do
            {
                if (CheckLAToken(aListLimbs, new int[] { 538, 84, 539, 537 }))
                {
                    AddWayNode(aListLimbs, 1);
                    ParseSeparatorOrTerm(aListLimbs);
                    // Merges this round's survivors into the accumulator under index 0, so
                    // stopping after any number of rounds is kept as an outcome. aListLimbs itself
                    // carries on into the next round.
                    ListAddWithWayNode(enteringList, aListLimbs, 0);
                }
            } while (aListLimbs.Count != 0);

            // Replaces the caller's list with all accumulated stopping points instead of only the
            // last round's.
            aListLimbs.MoveFrom(enteringList);
        }
        finally
        {
            WayPointListCache.Put(enteringList);
        }
    }

    /// <summary>
    /// Choice between two forms that both end in ParseTermExpression: a logical tail on 538, 539 or
    /// 537, or token 84 consumed directly.
    /// </summary>
    protected void ParseSeparatorOrTerm(WayPointList aListLimbs)
    {
        if (aListLimbs.Count == 0)
            return;

        var enteringList = WayPointListCache.Get();
        try
        {
            // make a backup of the entry list to use later (No-Way)
            enteringList.MoveFrom(aListLimbs);

            var __p_listUnion = WayPointListCache.Get();
            try
            {
                // recognize mandatory leaf #0
                aListLimbs.CopyFrom(enteringList);
                // This set equals the three single tokens that ParseLogicalTail accepts, so the
                // leaf is entered only when the tail has a matching branch.
                if (CheckLAToken(aListLimbs, new int[] { 538, 539, 537 }))
                {
                    AddWayNode(aListLimbs, 0);
                    ParseLogicalTail(aListLimbs);
                    // Runs on whatever way points ParseLogicalTail left, so the term parses after
                    // the tail token.
                    ParseTermExpression(aListLimbs);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #1
                aListLimbs.CopyFrom(enteringList);
                if (CheckLAToken(aListLimbs, new int[] { 84 }))
                {
                    AddWayNode(aListLimbs, 1);
                    // Consumes the 84 that the lookahead saw, and the term follows it.
                    Expect(aListLimbs, 84);
                    ParseTermExpression(aListLimbs);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // set enum list as in-list
                aListLimbs.MoveFrom(__p_listUnion);
            }
            finally
            {
                WayPointListCache.Put(__p_listUnion);
            }

        }
        finally
        {
            WayPointListCache.Put(enteringList);
        }
    }

    /// <summary>
    /// Three single-token leaves: 537 gets index 0, 538 gets 1, and 539 gets 2. ParseBinaryKeywords
    /// accepts 538 and 537 with the indices swapped, so a branch index only has meaning relative to
    /// its own rule.
    /// </summary>
    protected void ParseLogicalTail(WayPointList aListLimbs)
    {
        if (aListLimbs.Count == 0)
            return;

        var enteringList = WayPointListCache.Get();
        try
        {
            // make a backup of the entry list to use later (No-Way)
            enteringList.MoveFrom(aListLimbs);

            var __p_listUnion = WayPointListCache.Get();
            try
            {
                // recognize mandatory leaf #0
                aListLimbs.CopyFrom(enteringList);
                // Token 537 is checked and consumed by leaf #0.
                if (CheckLAToken(aListLimbs, new int[] { 537 }))
                {
                    AddWayNode(aListLimbs, 0);
                    Expect(aListLimbs, 537);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #1
                aListLimbs.CopyFrom(enteringList);
                if (CheckLAToken(aListLimbs, new int[] { 538 }))
                {
                    AddWayNode(aListLimbs, 1);
                    Expect(aListLimbs, 538);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #2
                aListLimbs.CopyFrom(enteringList);
                // Leaf #2 handles 539, the one token of the three that ParseBinaryKeywords does
                // not accept.
                if (CheckLAToken(aListLimbs, new int[] { 539 }))
                {
                    AddWayNode(aListLimbs, 2);
                    Expect(aListLimbs, 539);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // set enum list as in-list
                aListLimbs.MoveFrom(__p_listUnion);
            }
            finally
            {
                WayPointListCache.Put(__p_listUnion);
            }

        }
        finally
        {
            WayPointListCache.Put(enteringList);
        }
    }

    /// <summary>
    /// Repetition where each round is one ParseTripleKeyword token followed by a factor. The set
    /// {530, 540, 541} matches that rule's three leaves exactly.
    /// </summary>
    protected void ParseRepeatedKeywordList(WayPointList aListLimbs)
    {
        if (aListLimbs.Count == 0)
            return;

        var enteringList = WayPointListCache.Get();
        try
        {
            // Copying keeps the entry way points live for the first round and also as the
            // zero-round result.
            enteringList.CopyFrom(aListLimbs);

            // Marks the accumulator's entry way points as the path that takes no rounds.
            AddWayNode(enteringList, 0);
            // Ends only when a round leaves aListLimbs empty. Rounds that pass the lookahead but
            // fail inside ParseTripleKeyword or ParseFactor shrink the list there.
            do
            {
                if (CheckLAToken(aListLimbs, new int[] { 530, 540, 541 }))
                {
                    AddWayNode(aListLimbs, 1);
                    ParseTripleKeyword(aListLimbs);
                    // The factor parses from wherever the keyword left each way point, so this
                    // order is required.
                    ParseFactor(aListLimbs);
                    // Adds each completed keyword-plus-factor round to the accumulated stopping
                    // points under index 0.
                    ListAddWithWayNode(enteringList, aListLimbs, 0);
                }
            } while (aListLimbs.Count != 0);

            // The caller gets every stopping point, from zero rounds up to the last successful
            // round.
            aListLimbs.MoveFrom(enteringList);
        }
        finally
        {
            WayPointListCache.Put(enteringList);
        }
    }

    /// <summary>
    /// Three single-token leaves: 530 gets index 0, 540 gets 1, and 541 gets 2. This is the keyword
    /// step used by ParseRepeatedKeywordList.
    /// </summary>
    protected void ParseTripleKeyword(WayPointList aListLimbs)
    {
        if (aListLimbs.Count == 0)
            return;

        var enteringList = WayPointListCache.Get();
        try
        {
            // make a backup of the entry list to use later (No-Way)
            enteringList.MoveFrom(aListLimbs);

            var __p_listUnion = WayPointListCache.Get();
            try
            {
                // recognize mandatory leaf #0
                aListLimbs.CopyFrom(enteringList);
                // Each leaf's lookahead and Expect use the same token, so a leaf consumes only the
                // token it has just checked.
                if (CheckLAToken(aListLimbs, new int[] { 530 }))
                {
                    AddWayNode(aListLimbs, 0);
                    Expect(aListLimbs, 530);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #1
                aListLimbs.CopyFrom(enteringList);
                if (CheckLAToken(aListLimbs, new int[] { 540 }))
                {
                    AddWayNode(aListLimbs, 1);
                    Expect(aListLimbs, 540);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #2
                aListLimbs.CopyFrom(enteringList);
                if (CheckLAToken(aListLimbs, new int[] { 541 }))
                {
                    AddWayNode(aListLimbs, 2);
                    Expect(aListLimbs, 541);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // set enum list as in-list
                aListLimbs.MoveFrom(__p_listUnion);
            }
            finally
            {
                WayPointListCache.Put(__p_listUnion);
            }

        }
        finally
        {
            WayPointListCache.Put(enteringList);
        }
    }

    /// <summary>
    /// Choice between a ParseBinaryKeywords token followed by a factor, and a unary expression.
    /// Leaf #1's large set leaves out 537, 538 and 542, so the two leaves never compete for those
    /// tokens.
    /// </summary>
    protected void ParseAlternativeSuffix(WayPointList aListLimbs)
    {
        if (aListLimbs.Count == 0)
            return;

        var enteringList = WayPointListCache.Get();
        try
        {
            // make a backup of the entry list to use later (No-Way)
            enteringList.MoveFrom(aListLimbs);

            var __p_listUnion = WayPointListCache.Get();
            try
            {
                // recognize mandatory leaf #0
                aListLimbs.CopyFrom(enteringList);
                // This set equals the three tokens ParseBinaryKeywords accepts, in a different
                // order.
                if (CheckLAToken(aListLimbs, new int[] { 542, 538, 537 }))
                {
                    AddWayNode(aListLimbs, 0);
                    ParseBinaryKeywords(aListLimbs);
                    // ParseFactor runs after the keyword has been consumed, on the surviving way
                    // points.
                    ParseFactor(aListLimbs);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #1
                aListLimbs.CopyFrom(enteringList);
                // The set excludes 537, 538 and 542, which are handled by leaf #0.
                if (CheckLAToken(aListLimbs, new int[] { 166, 379, 158, 250, 289, 450, 169, 349, 126, 402, 577, 481, 167, 76, 495, 112, 332, 37, 401, 100, 87, 237, 208, 508, 454, 25, 437, 93, 318, 355, 195, 71, 137, 384, 235, 274, 201, 434, 173, 504, 393, 14, 378, 97, 66, 346, 146, 471, 337, 321, 34, 404, 31, 194, 117, 487, 305, 175, 435, 294, 390, 224, 372, 441, 206, 110, 147, 421, 396, 397, 489, 365, 326, 376, 46, 438, 374, 109, 361, 269, 5, 231, 90, 474, 243, 505, 102, 433, 258, 545, 486, 388, 185, 174, 69, 198, 387, 233, 492, 82, 113, 172, 306, 74, 288, 164, 257, 325, 287, 449, 179, 122, 4, 157, 465, 136, 467, 116, 285, 353, 405, 125, 422, 120, 264, 107, 354, 3, 98, 151, 197, 272, 544, 155, 425, 238, 403, 191, 27, 413, 432, 255, 55, 211, 475, 209, 309, 221, 335, 296, 220, 382, 105, 101, 247, 62, 466, 227, 193, 547, 152, 36, 138, 416, 302, 275, 11, 232, 470, 477, 142, 360, 357, 286, 88, 377, 307, 145, 410, 371, 47, 499, 253, 210, 244, 94, 370, 330, 178, 283, 181, 446, 48, 270, 81, 134, 177, 389, 463, 319, 86, 411, 328, 295, 358, 482, 242, 123, 448, 215, 61, 32, 493, 106, 362, 254, 50, 92, 457, 222, 248, 331, 135, 394, 336, 156, 162, 129, 168, 103, 408, 78, 317, 30, 315, 263, 196, 251, 427, 429, 426, 15, 334, 68, 273, 114, 104, 333, 240, 35, 351, 89, 223, 316, 218, 84, 543, 249, 236, 368, 216, 139, 344, 144, 204, 161, 342, 111, 266, 348, 108, 398, 95, 188, 60, 18, 468, 503, 77, 381, 458, 205, 373, 170, 63, 428, 510, 45, 511, 485, 479, 498, 262, 392, 399, 132, 268, 40, 412, 119, 160, 72, 6, 44, 506, 56, 9, 284, 143, 52, 523, 385, 183, 400, 420, 184, 509, 345, 380, 417, 149, 301, 341, 299, 271, 445, 395, 207, 1, 51, 364, 507, 418, 292, 293, 310, 8, 439, 451, 24, 17, 343, 369, 444, 327, 256, 99, 230, 276, 96, 64, 300, 298, 456, 115, 267, 324, 460, 127, 83, 21, 199, 488, 23, 414, 277, 42, 38, 473, 464, 347, 363, 75, 501, 452, 73, 165, 182, 375, 436, 391, 159, 252, 352, 186, 447, 70, 131, 202, 43, 431, 154, 49, 16, 79, 124, 462, 366, 214, 359, 245, 259, 41, 279, 483, 502, 339, 65, 323, 226, 453, 225, 10, 424, 91, 118, 228, 121, 80, 39, 203, 311, 140, 478, 297, 484, 260, 443, 496, 29, 54, 130, 128, 314, 187, 304, 265, 57, 153, 367, 329, 415, 322, 180, 219, 212, 192, 26, 320, 53, 291, 278, 20, 491, 407, 312, 303, 419, 338, 497, 290, 229, 282, 472, 480, 19, 406, 7, 213, 141, 469, 33, 22, 350, 500, 386, 356, 59, 234, 2, 546, 423, 308, 176, 461, 383, 440, 150, 217, 163, 490, 67, 442, 313, 190, 28, 430, 261, 85, 148, 281, 455, 58, 476, 459, 494, 280 }))
                {
                    AddWayNode(aListLimbs, 1);
                    // No Expect runs here; consuming tokens is left entirely to
                    // ParseUnaryExpression.
                    ParseUnaryExpression(aListLimbs);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // set enum list as in-list
                aListLimbs.MoveFrom(__p_listUnion);
            }
            finally
            {
                WayPointListCache.Put(__p_listUnion);
            }

        }
        finally
        {
            WayPointListCache.Put(enteringList);
        }
    }

    /// <summary>
    /// Three single-token leaves: 538 gets index 0, 537 gets 1, and 542 gets 2. It serves as the
    /// keyword step of ParseAlternativeSuffix's leaf #0.
    /// </summary>
    protected void ParseBinaryKeywords(WayPointList aListLimbs)
    {
        if (aListLimbs.Count == 0)
            return;

        var enteringList = WayPointListCache.Get();
        try
        {
            // make a backup of the entry list to use later (No-Way)
            enteringList.MoveFrom(aListLimbs);

            var __p_listUnion = WayPointListCache.Get();
            try
            {
                // recognize mandatory leaf #0
                aListLimbs.CopyFrom(enteringList);
                // 538 takes index 0 here, whereas in ParseLogicalTail it takes index 1.
                if (CheckLAToken(aListLimbs, new int[] { 538 }))
                {
                    AddWayNode(aListLimbs, 0);
                    Expect(aListLimbs, 538);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #1
                aListLimbs.CopyFrom(enteringList);
                if (CheckLAToken(aListLimbs, new int[] { 537 }))
                {
                    AddWayNode(aListLimbs, 1);
                    Expect(aListLimbs, 537);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #2
                aListLimbs.CopyFrom(enteringList);
                // Leaf #2 handles 542, which ParseLogicalTail does not accept.
                if (CheckLAToken(aListLimbs, new int[] { 542 }))
                {
                    AddWayNode(aListLimbs, 2);
                    Expect(aListLimbs, 542);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // set enum list as in-list
                aListLimbs.MoveFrom(__p_listUnion);
            }
            finally
            {
                WayPointListCache.Put(__p_listUnion);
            }

        }
        finally
        {
            WayPointListCache.Put(enteringList);
        }
    }

    /// <summary>
    /// Optional ParseNamedKeywords. The 14-token lookahead is exactly the 14 single tokens of that
    /// rule's leaves, so the optional part is entered only when a keyword branch can match.
    /// </summary>
    protected void ParseOptionalTail2(WayPointList aListLimbs)
    {
        if (aListLimbs.Count == 0)
            return;

        var enteringList = WayPointListCache.Get();
        try
        {
            // Copies rather than moves, so aListLimbs keeps its way points for the taken path
            // while this copy becomes the skipped path.
            enteringList.CopyFrom(aListLimbs);
            // Index 0 on the copy marks skipping the optional part, and index 1 below marks taking
            // it.
            AddWayNode(enteringList, 0);
            // When no way point is at one of these tokens, the optional keyword is not attempted,
            // and the skip path remains the alternative.
            if (CheckLAToken(aListLimbs, new int[] { 245, 340, 188, 239, 189, 111, 240, 339, 110, 238, 408, 409, 241, 246 }))
            {
                AddWayNode(aListLimbs, 1);
                ParseNamedKeywords(aListLimbs);
            }
            // Appends the skip path to whatever the taken path left, so the caller receives both
            // alternatives together.
            aListLimbs.AddFrom(enteringList);
        }
        finally
        {
            WayPointListCache.Put(enteringList);
        }
    }

    /// <summary>
    /// Fourteen single-token leaves, indexed 0 to 13 in the order 408, 409, 245, 246, 110, 111,
    /// 188, 189, 240, 241, 339, 340, 238, 239. Tokens come in adjacent pairs, and each leaf
    /// consumes only its own token.
    /// </summary>
    protected void ParseNamedKeywords(WayPointList aListLimbs)
    {
        if (aListLimbs.Count == 0)
            return;

        // Backup restored before each of the fourteen leaves, so they are all tried against the
        // same entry way points.
        var enteringList = WayPointListCache.Get();
        try
        {
            // make a backup of the entry list to use later (No-Way)
            enteringList.MoveFrom(aListLimbs);

            var __p_listUnion = WayPointListCache.Get();
            try
            {
                // recognize mandatory leaf #0
                aListLimbs.CopyFrom(enteringList);
                // Leaf #0 takes 408. Its pair partner 409 follows as leaf #1.
                if (CheckLAToken(aListLimbs, new int[] { 408 }))
                {
                    AddWayNode(aListLimbs, 0);
                    Expect(aListLimbs, 408);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #1
                aListLimbs.CopyFrom(enteringList);
                if (CheckLAToken(aListLimbs, new int[] { 409 }))
                {
                    AddWayNode(aListLimbs, 1);
                    Expect(aListLimbs, 409);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #2
                aListLimbs.CopyFrom(enteringList);
                // The index keeps counting by leaf, so 245 gets index 2 even though it is smaller
                // than 408.
                if (CheckLAToken(aListLimbs, new int[] { 245 }))
                {
                    AddWayNode(aListLimbs, 2);
                    Expect(aListLimbs, 245);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #3
                aListLimbs.CopyFrom(enteringList);
                if (CheckLAToken(aListLimbs, new int[] { 246 }))
                {
                    AddWayNode(aListLimbs, 3);
                    Expect(aListLimbs, 246);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #4
                aListLimbs.CopyFrom(enteringList);
                // 110 gets index 4, and its partner 111 gets 5 in the next leaf.
                if (CheckLAToken(aListLimbs, new int[] { 110 }))
                {
                    AddWayNode(aListLimbs, 4);
                    Expect(aListLimbs, 110);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #5
                aListLimbs.CopyFrom(enteringList);
                if (CheckLAToken(aListLimbs, new int[] { 111 }))
                {
                    AddWayNode(aListLimbs, 5);
                    Expect(aListLimbs, 111);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #6
                aListLimbs.CopyFrom(enteringList);
                if (CheckLAToken(aListLimbs, new int[] { 188 }))
                {
                    AddWayNode(aListLimbs, 6);
                    Expect(aListLimbs, 188);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #7
                aListLimbs.CopyFrom(enteringList);
                if (CheckLAToken(aListLimbs, new int[] { 189 }))
                {
                    AddWayNode(aListLimbs, 7);
                    Expect(aListLimbs, 189);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #8
                aListLimbs.CopyFrom(enteringList);
                // 240 gets index 8. The lower-numbered 238 comes later, as index 12.
                if (CheckLAToken(aListLimbs, new int[] { 240 }))
                {
                    AddWayNode(aListLimbs, 8);
                    Expect(aListLimbs, 240);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #9
                aListLimbs.CopyFrom(enteringList);
                if (CheckLAToken(aListLimbs, new int[] { 241 }))
                {
                    AddWayNode(aListLimbs, 9);
                    Expect(aListLimbs, 241);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #10
                aListLimbs.CopyFrom(enteringList);
                // Tokens 339 and 340 get indices 10 and 11.
                if (CheckLAToken(aListLimbs, new int[] { 339 }))
                {
                    AddWayNode(aListLimbs, 10);
                    Expect(aListLimbs, 339);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #11
                aListLimbs.CopyFrom(enteringList);
                if (CheckLAToken(aListLimbs, new int[] { 340 }))
                {
                    AddWayNode(aListLimbs, 11);
                    Expect(aListLimbs, 340);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #12
                aListLimbs.CopyFrom(enteringList);
                if (CheckLAToken(aListLimbs, new int[] { 238 }))
                {
                    AddWayNode(aListLimbs, 12);
                    Expect(aListLimbs, 238);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // recognize mandatory leaf #13
                aListLimbs.CopyFrom(enteringList);
                // The last leaf, 239, gets index 13, the highest index among the 14 leaves.
                if (CheckLAToken(aListLimbs, new int[] { 239 }))
                {
                    AddWayNode(aListLimbs, 13);
                    Expect(aListLimbs, 239);
                    __p_listUnion.AddFrom(aListLimbs);
                }


                // set enum list as in-list
                aListLimbs.MoveFrom(__p_listUnion);
            }
            finally
            {
                // The union is returned to the cache only after its way points have moved into
                // aListLimbs.
                WayPointListCache.Put(__p_listUnion);
            }

        }
        finally
        {
            // The backup goes back last, after the inner finally has already returned the union.
            WayPointListCache.Put(enteringList);
        }
    }
}
