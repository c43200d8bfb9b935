internal partial class WayPointParser : CyviNix.SyveVio.BaseParser
{
    /// <summary>
    /// Tries both alternatives of this rule on the same input entries and keeps the result of every
    /// branch whose lookahead matches. Branch 0 continues with ParseWayPointRoute and branch 1 with
    /// ParseNamedWayPoint. The outputs are pooled together rather than one branch being chosen.
    /// </summary>
    protected void ParseWayPointAlternatives(CyviNix.SyveVio.WayPointList a)
    {
        // An empty list has nothing to extend, so the method returns before borrowing any pooled
        // list, and the result stays empty.
        if (a.Count == 0)
        {
            return;
        }

        // Borrowed from the shared cache. It holds the entries as they were on entry, so each
        // alternative can start again from them.
        CyviNix.SyveVio.WayPointList list = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list.MoveFrom(a);
            // Collects what each matching branch produces; it becomes the contents of a only after
            // every alternative has been tried.
            CyviNix.SyveVio.WayPointList output = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                // Refills a from the saved entries so this branch does not see changes made by any
                // other branch.
                a.CopyFrom(list);
                // This lookahead set overlaps the one for branch 1: tokens 87, 171 and 233 appear
                // in both. For any of them, both branches run and both results reach output.
                if (this.CheckLAToken(a, 418, 360, 365, 333, 411, 342, 334, 366, 406, 383, 331, 372, 393, 417, 419, 367, 350, 416,
                    364, 349, 87, 387, 187, 357, 156, 363, 375, 388, 396, 414, 43, 347, 420, 395, 104, 408, 391, 184, 392, 397, 389, 402,
                    368, 374, 384, 394, 358, 377, 401, 390, 409, 355, 373, 370, 122, 332, 385, 330, 361, 410, 171, 337, 339, 140, 335, 379, 421, 348,
                    351, 412, 352, 338, 169, 341, 256, 426, 415, 251, 425, 345, 32, 380, 340, 264, 356, 275, 369, 343, 423, 353, 407, 413, 376, 344,
                    238, 371, 301, 381, 424, 382, 400, 422, 399, 403, 336, 359, 398, 354, 24, 362, 233, 404, 194, 427, 405, 346, 378, 386, 89))
                {
                    // Tags the entries with branch index 0 before the sub-rule extends them, so
                    // later steps can tell which alternative produced them.
                    this.AddWayNode(a, 0);
                    ParseWayPointRoute(a);
                    // Appends this branch's surviving entries to output. If the sub-rule leaves a
                    // empty, nothing is added.
                    output.AddFrom(a);
                }

                // Starts branch 1 again from the saved entries, not from whatever branch 0 left in
                // a.
                a.CopyFrom(list);
                if (this.CheckLAToken(a, 18, 17, 191, 3, 14, 13, 12, 54, 11, 87, 19, 233, 4, 16, 15, 171))
                {
                    this.AddWayNode(a, 1);
                    ParseNamedWayPoint(a);
                    output.AddFrom(a);
                }

                // Hands the combined results of all matching branches back to the caller through
                // a. If neither lookahead matched, this is whatever output holds, which nothing
                // added to.
                a.MoveFrom(output);
            }
            finally
            {
                // Nested finally blocks return output and then list to the cache, even when a
                // sub-rule throws. Every Get is paired with a Put.
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(output);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list);
        }
    }

    /// <summary>
    /// Same branching scheme with two alternatives. Branch 0 accepts token 313 alone through
    /// Expect. Branch 1 runs ParseOptionalWayPoint and then ParseWayPointNode on the same entries,
    /// in that order.
    /// </summary>
    protected void ParseWayPointList(CyviNix.SyveVio.WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }

        CyviNix.SyveVio.WayPointList list = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list.MoveFrom(a);
            CyviNix.SyveVio.WayPointList output = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                a.CopyFrom(list);
                if (this.CheckLAToken(a, 313))
                {
                    this.AddWayNode(a, 0);
                    // Consumes token 313 for the entries in a; the preceding lookahead check has
                    // already required it.
                    this.Expect(a, 313);
                    output.AddFrom(a);
                }

                // Restores the saved entries so branch 1 starts from the input, not from branch
                // 0's result.
                a.CopyFrom(list);
                if (this.CheckLAToken(a, 140, 398, 132, 224, 263, 142, 346, 100, 399, 123, 53, 85, 332, 18, 124, 65, 217, 182, 276, 71,
                    293, 352, 168, 122, 48, 110, 381, 215, 194, 175, 8, 145, 39, 375, 74, 43, 317, 343, 119, 337, 296, 15, 400, 13, 167, 91,
                    280, 149, 9, 268, 387, 201, 369, 180, 121, 415, 393, 394, 362, 300, 373, 22, 371, 84, 358, 245, 173, 211, 68, 150, 77, 427,
                    232, 385, 159, 146, 46, 172, 384, 213, 60, 86, 144, 281, 51, 262, 138, 231, 299, 261, 153, 96, 164, 131, 20, 90, 259, 350,
                    401, 99, 416, 94, 239, 82, 351, 75, 125, 170, 247, 129, 240, 163, 7, 426, 229, 31, 185, 183, 284, 198, 335, 270, 80, 76, 221,
                    38, 207, 166, 126, 17, 410, 277, 249, 407, 212, 219, 115, 357, 354, 260, 390, 374, 282, 118, 404, 368, 23, 227, 184, 220, 367,
                    330, 152, 257, 155, 24, 246, 59, 107, 151, 386, 294, 64, 405, 303, 269, 355, 218, 97, 189, 37, 12, 81, 359, 228, 26, 70, 199,
                    222, 331, 108, 391, 336, 130, 136, 379, 141, 78, 56, 292, 11, 290, 238, 169, 225, 421, 423, 120, 147, 334, 45, 248, 88, 79,
                    333, 16, 348, 67, 291, 195, 62, 223, 216, 365, 190, 112, 341, 117, 178, 135, 340, 242, 345, 83, 395, 72, 66, 36, 1, 55, 378,
                    179, 370, 143, 40, 422, 21, 237, 389, 396, 106, 171, 406, 93, 134, 49, 319, 32, 322, 258, 158, 116, 28, 382, 157, 397, 414, 104,
                    342, 377, 411, 275, 339, 273, 318, 392, 181, 419, 27, 361, 412, 266, 267, 285, 321, 311, 193, 323, 310, 366, 301, 230, 244,
                    210, 250, 73, 41, 274, 272, 89, 243, 101, 61, 6, 174, 109, 302, 408, 251, 54, 19, 344, 360, 52, 50, 139, 156, 372, 10, 388, 133,
                    226, 349, 160, 103, 47, 105, 176, 191, 425, 128, 25, 324, 376, 57, 98, 363, 188, 234, 233, 253, 42, 298, 205, 204, 418, 69,
                    92, 208, 95, 58, 87, 177, 286, 113, 271, 235, 4, 30, 102, 289, 161, 279, 241, 33, 127, 364, 304, 409, 297, 154, 197, 186, 165,
                    356, 295, 29, 265, 252, 196, 403, 287, 278, 413, 338, 264, 209, 256, 2, 402, 320, 187, 114, 14, 5, 347, 383, 353, 35, 214, 417,
                    283, 200, 380, 192, 137, 44, 288, 162, 3, 424, 236, 63, 111, 255, 34, 420, 254))
                {
                    this.AddWayNode(a, 1);
                    // The optional part must run first. It can return entries that skipped it
                    // alongside entries that took it, and ParseWayPointNode then continues from
                    // all of them.
                    ParseOptionalWayPoint(a);
                    ParseWayPointNode(a);
                    output.AddFrom(a);
                }

                // Replaces a with the union of both branches' results.
                a.MoveFrom(output);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(output);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list);
        }
    }

    /// <summary>
    /// Models an optional pair. One copy of the entries may skip the pair (branch 0) while a may
    /// parse it (branch 1). Both sets are merged at the end, so the caller sees every possibility.
    /// </summary>
    protected void ParseOptionalWayPoint(CyviNix.SyveVio.WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }

        CyviNix.SyveVio.WayPointList list = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            // Uses CopyFrom rather than MoveFrom, so a keeps its entries and can still be extended
            // by the pair branch below.
            list.CopyFrom(a);
            // The same token set as the second alternative of ParseWayPointList. The skip branch
            // is kept only when the next token can start what follows the optional part.
            if (this.CheckLAToken(list, 140, 398, 132, 224, 263, 142, 346, 100, 399, 123, 53, 85, 332, 18, 124, 65, 217, 182, 276, 71,
                293, 352, 168, 122, 48, 110, 381, 215, 194, 175, 8, 145, 39, 375, 74, 43, 317, 343, 119, 337, 296, 15, 400, 13, 167, 91,
                280, 149, 9, 268, 387, 201, 369, 180, 121, 415, 393, 394, 362, 300, 373, 22, 371, 84, 358, 245, 173, 211, 68, 150, 77, 427,
                232, 385, 159, 146, 46, 172, 384, 213, 60, 86, 144, 281, 51, 262, 138, 231, 299, 261, 153, 96, 164, 131, 20, 90, 259, 350,
                401, 99, 416, 94, 239, 82, 351, 75, 125, 170, 247, 129, 240, 163, 7, 426, 229, 31, 185, 183, 284, 198, 335, 270, 80, 76, 221,
                38, 207, 166, 126, 17, 410, 277, 249, 407, 212, 219, 115, 357, 354, 260, 390, 374, 282, 118, 404, 368, 23, 227, 184, 220, 367,
                330, 152, 257, 155, 24, 246, 59, 107, 151, 386, 294, 64, 405, 303, 269, 355, 218, 97, 189, 37, 12, 81, 359, 228, 26, 70, 199,
                222, 331, 108, 391, 336, 130, 136, 379, 141, 78, 56, 292, 11, 290, 238, 169, 225, 421, 423, 120, 147, 334, 45, 248, 88, 79,
                333, 16, 348, 67, 291, 195, 62, 223, 216, 365, 190, 112, 341, 117, 178, 135, 340, 242, 345, 83, 395, 72, 66, 36, 1, 55, 378,
                179, 370, 143, 40, 422, 21, 237, 389, 396, 106, 171, 406, 93, 134, 49, 319, 32, 322, 258, 158, 116, 28, 382, 157, 397, 414, 104,
                342, 377, 411, 275, 339, 273, 318, 392, 181, 419, 27, 361, 412, 266, 267, 285, 321, 311, 193, 323, 310, 366, 301, 230, 244,
                210, 250, 73, 41, 274, 272, 89, 243, 101, 61, 6, 174, 109, 302, 408, 251, 54, 19, 344, 360, 52, 50, 139, 156, 372, 10, 388, 133,
                226, 349, 160, 103, 47, 105, 176, 191, 425, 128, 25, 324, 376, 57, 98, 363, 188, 234, 233, 253, 42, 298, 205, 204, 418, 69,
                92, 208, 95, 58, 87, 177, 286, 113, 271, 235, 4, 30, 102, 289, 161, 279, 241, 33, 127, 364, 304, 409, 297, 154, 197, 186, 165,
                356, 295, 29, 265, 252, 196, 403, 287, 278, 413, 338, 264, 209, 256, 2, 402, 320, 187, 114, 14, 5, 347, 383, 353, 35, 214, 417,
                283, 200, 380, 192, 137, 44, 288, 162, 3, 424, 236, 63, 111, 255, 34, 420, 254))
            {
                // The skip branch is tagged 0 and not parsed further; its entries just wait in
                // list to be merged back.
                this.AddWayNode(list, 0);
            }

            // Tokens 24 and 104 are exactly the two alternatives handled by ParseWayPointPair.
            if (this.CheckLAToken(a, 24, 104))
            {
                this.AddWayNode(a, 1);
                // Extends a with one of the two pair tokens; the skip entries in list are
                // untouched by this.
                ParseWayPointPair(a);
            }

            // Appends the skip entries to whatever the pair branch produced. a therefore ends up
            // holding both outcomes.
            a.AddFrom(list);
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list);
        }
    }

    /// <summary>
    /// Accepts exactly one of two tokens: branch 0 expects 24, branch 1 expects 104. Each is tried
    /// on a fresh copy of the input, and the matches are collected the same way as in the other
    /// rules.
    /// </summary>
    protected void ParseWayPointPair(CyviNix.SyveVio.WayPointList a)
    {
        if (a.Count == 0)
        {
            return;
        }

        CyviNix.SyveVio.WayPointList list = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try
        {
            list.MoveFrom(a);
            CyviNix.SyveVio.WayPointList output = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try
            {
                // Starts branch 0 from the saved entries.
                a.CopyFrom(list);
                if (this.CheckLAToken(a, 24))
                {
                    this.AddWayNode(a, 0);
                    // Consumes token 24 for the entries in a, after lookahead has confirmed it.
                    this.Expect(a, 24);
                    output.AddFrom(a);
                }

                // Starts branch 1 from the saved entries again, independent of branch 0.
                a.CopyFrom(list);
                if (this.CheckLAToken(a, 104))
                {
                    this.AddWayNode(a, 1);
                    // Consumes token 104 under the same lookahead guarantee.
                    this.Expect(a, 104);
                    output.AddFrom(a);
                }

                // Returns the entries that matched either token; since the two tokens differ, a
                // single lookahead selects at most one branch.
                a.MoveFrom(output);
            }
            finally
            {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(output);
            }
        }
        finally
        {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(list);
        }
    }
}
