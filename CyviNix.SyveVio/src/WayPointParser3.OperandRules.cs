/*
 * Recognizes operand-level grammar rules by moving a set of parse states, a WayPointList, through
 * token checks instead of a single cursor, so several readings of the input can be followed at
 * once. Every method returns at once on an empty set and borrows scratch lists from
 * WayPointListCache, giving them back in finally blocks. Choice rules copy a saved set into s for
 * each alternative and collect what each branch yields. Optional rules keep a skip copy beside the
 * taken path and merge the two, and repeat rules loop until s is empty. AddWayNode tags states
 * with the index of the branch taken, 0 or 1, and nested rules are reached through calls such as
 * ParseExpression2 on the same list.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser3 : BaseParser
{
    /// <summary>
    /// Chooses between ParseBinaryType, tagged 0, and ParseIntegerType, tagged 1, by lookahead.
    /// Each alternative starts from its own copy of the saved states and results accumulate in
    /// alts, so a state whose lookahead lies in both sets is carried through both branches rather
    /// than forcing a single choice.
    /// </summary>
    protected void ParseLogicalOperand(WayPointList s)
    {
        // An empty set means no live parse paths reach this rule, so there is nothing to extend;
        // returning early also avoids taking lists from the cache.
        if (s.Count == 0)
            return;

        var backup = WayPointListCache.Get();
        try
        {
            // The incoming states are moved out so s can be rebuilt from a fresh copy for each
            // alternative, while backup keeps the originals until both branches have been tried.
            backup.MoveFrom(s);
            // alts gathers the states produced by each branch that is entered; it is taken after
            // backup, so the inner finally returns it first.
            var alts = WayPointListCache.Get();
            try
            {
                // Restores s from backup before the first test, so this branch sees exactly the
                // states the caller passed in.
                s.CopyFrom(backup);
                if (CheckLAToken(s, 241, 100, 95, 246, 409, 340, 221, 111, 239, 112, 189, 101, 325))
                {
                    AddWayNode(s, 0);
                    ParseBinaryType(s);
                    alts.AddFrom(s);
                }
                // Restoring again discards what the first branch did to s; without it the second
                // alternative would start from states already advanced through ParseBinaryType.
                s.CopyFrom(backup);
                if (CheckLAToken(s, 400, 499, 204, 491, 463, 102, 226, 274, 546, 406, 395, 170, 468, 135, 26, 38, 500, 45, 48, 222, 501, 70, 225, 130, 202, 249, 32, 113, 482, 253, 506, 481, 345, 298, 364, 203, 479, 448, 33, 196, 421, 182, 191, 207, 73, 363, 485, 98, 337, 431, 456, 323, 426, 326, 51, 422, 153, 40, 361, 59, 417, 357, 174, 184, 495, 401, 158, 380, 57, 192, 82, 276, 248, 236, 487, 425, 449, 199, 224, 407, 399, 296, 210, 505, 391, 117, 136, 179, 278, 492, 439, 58, 460, 110, 547, 200, 254, 244, 171, 17, 178, 81, 25, 483, 385, 488, 21, 99, 466, 108, 338, 118, 75, 355, 411, 437, 54, 260, 372, 476, 91, 132, 128, 194, 402, 250, 342, 229, 503, 55, 72, 474, 56, 371, 46, 219, 484, 451, 175, 50, 473, 504, 80, 37, 266, 126, 377, 173, 197, 164, 447, 62, 243, 509, 292, 31, 374, 151, 423, 318, 63, 245, 465, 257, 329, 68, 168, 404, 156, 84, 287, 223, 41, 165, 502, 553, 346, 427, 291, 405, 360, 394, 144, 208, 424, 356, 115, 307, 29, 96, 493, 397, 131, 300, 206, 163, 354, 386, 145, 334, 106, 94, 369, 105, 393, 211, 232, 388, 42, 233, 358, 53, 445, 264, 273, 461, 177, 187, 125, 333, 455, 87, 39, 317, 293, 22, 235, 384, 438, 498, 139, 49, 470, 313, 315, 373, 149, 255, 103, 412, 176, 471, 314, 319, 150, 35, 390, 324, 52, 116, 137, 114, 109, 86, 288, 316, 336, 77, 20, 30, 122, 435, 227, 311, 304, 327, 213, 67, 198, 279, 441, 238, 89, 349, 387, 159, 251, 18, 148, 141, 188, 216, 348, 76, 166, 310, 368, 331, 350, 228, 382, 280, 415, 494, 351, 446, 119, 458, 28, 306, 138, 271, 436, 362, 284, 396, 434, 258, 343, 162, 218, 549, 543, 398, 378, 433, 66, 147, 467, 462, 88, 140, 308, 408, 205, 252, 127, 180, 85, 552, 452, 237, 19, 489, 551, 305, 299, 289, 186, 261, 181, 152, 545, 370, 263, 16, 332, 352, 97, 294, 477, 312, 365, 79, 432, 268, 277, 185, 161, 93, 328, 133, 44, 234, 78, 230, 490, 286, 183, 61, 214, 359, 339, 413, 169, 454, 383, 508, 64, 568, 265, 104, 65, 259, 157, 193, 321, 275, 429, 15, 379, 414, 330, 47, 283, 420, 71, 146, 297, 295, 507, 302, 335, 309, 154, 107, 353, 459, 344, 281, 366, 486, 143, 453, 215, 418, 475, 5, 442, 472, 123, 403, 290, 121, 60, 272, 478, 74, 27, 23, 160, 322, 480, 347, 381, 496, 220, 24, 497, 428, 212, 320, 282, 367, 450, 217, 416, 389, 129, 440, 301, 43, 142, 36, 375, 285, 430, 34, 92, 511, 443, 120, 231, 195, 464, 270, 444, 469, 155, 303, 419, 209, 457, 69, 256, 90, 376, 4, 124, 510, 512, 267, 269, 83, 167))
                {
                    AddWayNode(s, 1);
                    ParseIntegerType(s);
                    alts.AddFrom(s);
                }
                // s is refilled from the union collected in alts; if no branch was entered, alts
                // received nothing from this call and the rule passes on no states.
                s.MoveFrom(alts);
            }
            finally
            {
                // Returned in finally so the pooled list goes back to the cache even when a nested
                // parse call throws.
                WayPointListCache.Put(alts);
            }
        }
        finally
        {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Either a lone token 530, tagged 0, or ParseOptionalTrailer followed by ParseExistsPredicate,
    /// tagged 1. It uses the same copy-and-collect scheme as ParseLogicalOperand, so both branches
    /// survive when a state's lookahead passes both tests.
    /// </summary>
    protected void ParseNegatedOperand(WayPointList s)
    {
        if (s.Count == 0)
            return;

        var backup = WayPointListCache.Get();
        try
        {
            backup.MoveFrom(s);
            var alts = WayPointListCache.Get();
            try
            {
                s.CopyFrom(backup);
                if (CheckLAToken(s, 530))
                {
                    AddWayNode(s, 0);
                    // CheckLAToken only decides whether the branch is entered; Expect then
                    // requires token 530 on the states of s.
                    Expect(s, 530);
                    alts.AddFrom(s);
                }
                s.CopyFrom(backup);
                if (CheckLAToken(s, 400, 499, 525, 204, 491, 463, 102, 226, 274, 546, 406, 474, 395, 170, 468, 135, 26, 38, 500, 45, 48, 189, 222, 501, 70, 225, 130, 202, 249, 32, 113, 482, 253, 506, 481, 345, 298, 364, 203, 479, 448, 33, 196, 421, 182, 191, 207, 73, 363, 485, 98, 337, 431, 456, 149, 100, 326, 51, 422, 153, 40, 361, 59, 417, 490, 357, 174, 184, 495, 401, 158, 57, 192, 82, 276, 248, 236, 487, 2, 425, 449, 199, 224, 407, 399, 296, 210, 164, 391, 117, 136, 179, 278, 492, 439, 58, 268, 460, 110, 266, 200, 254, 244, 171, 17, 178, 547, 81, 25, 12, 483, 385, 335, 21, 99, 466, 108, 338, 111, 118, 75, 355, 6, 437, 54, 260, 372, 476, 91, 132, 128, 194, 402, 524, 250, 342, 340, 229, 503, 55, 72, 95, 127, 56, 46, 219, 484, 451, 175, 537, 50, 473, 504, 80, 37, 9, 126, 377, 173, 197, 187, 447, 62, 243, 509, 292, 31, 374, 151, 423, 318, 63, 245, 465, 257, 329, 68, 168, 404, 156, 84, 287, 223, 188, 8, 165, 327, 553, 346, 427, 291, 405, 360, 394, 144, 208, 241, 424, 356, 66, 115, 307, 29, 96, 493, 397, 131, 300, 10, 206, 163, 354, 386, 145, 334, 106, 94, 369, 105, 393, 211, 232, 388, 42, 233, 358, 544, 429, 445, 264, 273, 461, 177, 295, 125, 333, 455, 87, 39, 317, 293, 22, 235, 384, 438, 498, 139, 49, 470, 313, 315, 373, 255, 322, 103, 412, 176, 471, 314, 319, 150, 35, 390, 324, 52, 116, 137, 114, 109, 86, 288, 409, 316, 336, 77, 20, 30, 488, 122, 435, 227, 311, 304, 97, 213, 67, 502, 198, 279, 441, 238, 89, 349, 7, 159, 251, 18, 148, 141, 43, 216, 348, 76, 166, 310, 368, 53, 350, 228, 382, 280, 112, 415, 494, 351, 331, 119, 458, 28, 306, 138, 271, 436, 362, 284, 396, 434, 258, 343, 162, 218, 549, 543, 398, 378, 433, 376, 147, 467, 462, 88, 140, 308, 408, 205, 252, 371, 180, 85, 552, 452, 237, 19, 489, 551, 305, 299, 289, 186, 261, 181, 152, 11, 545, 370, 263, 286, 16, 101, 426, 352, 294, 477, 312, 365, 79, 432, 129, 277, 185, 161, 93, 328, 133, 44, 234, 78, 230, 3, 325, 134, 41, 183, 61, 214, 359, 339, 413, 169, 454, 383, 508, 538, 64, 568, 265, 104, 65, 259, 157, 193, 411, 321, 275, 15, 379, 414, 330, 47, 283, 420, 71, 146, 297, 323, 507, 302, 123, 309, 154, 107, 353, 459, 344, 239, 281, 366, 486, 143, 453, 215, 418, 475, 5, 442, 472, 380, 403, 290, 121, 60, 272, 478, 74, 27, 23, 160, 285, 480, 347, 381, 496, 220, 24, 497, 428, 212, 320, 542, 282, 367, 450, 217, 416, 389, 221, 440, 301, 142, 36, 375, 446, 430, 34, 92, 511, 443, 120, 231, 195, 464, 262, 270, 444, 332, 469, 246, 155, 303, 387, 419, 209, 457, 505, 69, 256, 90, 4, 124, 510, 512, 267, 269, 83, 167))
                {
                    AddWayNode(s, 1);
                    // The trailer is optional, so branch 1 can also reach ParseExistsPredicate
                    // through the trailer's skip path.
                    ParseOptionalTrailer(s);
                    ParseExistsPredicate(s);
                    alts.AddFrom(s);
                }
                s.MoveFrom(alts);
            }
            finally
            {
                WayPointListCache.Put(alts);
            }
        }
        finally
        {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Optional rule: a separator, token 44 or 134, parsed by ParseSeparatorPair and tagged 1, or
    /// nothing. The skip copy is tagged 0 when its lookahead is in the long set, and both copies
    /// end up in s.
    /// </summary>
    protected void ParseOptionalTrailer(WayPointList s)
    {
        if (s.Count == 0)
            return;

        var backup = WayPointListCache.Get();
        try
        {
            // CopyFrom rather than MoveFrom, because s must keep its states for the taken path
            // while backup carries the same states down the skip path.
            backup.CopyFrom(s);
            if (CheckLAToken(backup, 400, 499, 525, 204, 491, 463, 102, 226, 274, 546, 406, 474, 395, 170, 468, 135, 26, 38, 500, 45, 48, 189, 222, 501, 70, 225, 130, 202, 249, 32, 113, 482, 253, 506, 481, 345, 298, 364, 203, 479, 448, 33, 196, 421, 182, 191, 207, 73, 363, 485, 98, 337, 431, 456, 149, 100, 326, 51, 422, 153, 40, 361, 59, 417, 357, 174, 184, 495, 401, 158, 57, 192, 82, 276, 248, 236, 487, 2, 425, 449, 199, 224, 407, 399, 296, 210, 164, 391, 117, 136, 179, 278, 492, 439, 58, 460, 110, 266, 200, 254, 244, 171, 17, 178, 547, 81, 25, 12, 483, 385, 335, 21, 99, 466, 108, 338, 111, 118, 75, 355, 6, 437, 54, 260, 372, 476, 91, 132, 128, 194, 402, 524, 250, 342, 340, 229, 503, 55, 72, 95, 127, 56, 46, 219, 484, 451, 175, 537, 50, 473, 504, 80, 37, 9, 126, 377, 173, 197, 187, 447, 62, 243, 509, 292, 31, 374, 151, 423, 318, 63, 245, 465, 257, 329, 68, 168, 404, 156, 84, 287, 223, 188, 8, 165, 327, 553, 346, 427, 291, 405, 360, 394, 144, 208, 241, 424, 356, 66, 115, 307, 29, 96, 493, 397, 131, 300, 10, 206, 163, 354, 386, 145, 334, 106, 94, 369, 105, 393, 211, 232, 388, 42, 233, 358, 544, 429, 445, 264, 273, 461, 177, 295, 125, 333, 455, 87, 39, 317, 293, 22, 235, 384, 438, 498, 139, 49, 470, 313, 315, 373, 255, 322, 103, 412, 176, 471, 314, 319, 150, 35, 390, 324, 52, 116, 137, 114, 109, 86, 288, 409, 316, 336, 77, 20, 30, 488, 122, 435, 227, 311, 304, 97, 213, 67, 502, 198, 279, 441, 238, 89, 349, 7, 159, 251, 18, 148, 141, 43, 216, 348, 76, 166, 310, 368, 53, 350, 228, 382, 280, 112, 415, 494, 351, 331, 119, 458, 28, 306, 138, 271, 436, 362, 284, 396, 434, 258, 343, 162, 218, 549, 543, 398, 378, 433, 376, 147, 467, 462, 88, 140, 308, 408, 205, 252, 371, 180, 85, 552, 452, 237, 19, 489, 551, 305, 299, 289, 186, 261, 181, 152, 11, 545, 370, 263, 286, 16, 101, 426, 352, 294, 477, 312, 365, 79, 432, 268, 277, 185, 161, 93, 328, 133, 44, 234, 78, 230, 3, 325, 490, 41, 183, 61, 214, 359, 339, 413, 169, 454, 383, 508, 538, 64, 568, 265, 104, 65, 259, 157, 193, 411, 321, 275, 15, 379, 414, 330, 47, 283, 420, 71, 146, 297, 323, 507, 302, 123, 309, 154, 107, 353, 459, 344, 239, 281, 366, 486, 143, 453, 215, 418, 475, 5, 442, 472, 380, 403, 290, 121, 60, 272, 478, 74, 27, 23, 160, 285, 480, 347, 381, 496, 220, 24, 497, 428, 212, 320, 542, 282, 367, 450, 217, 416, 389, 129, 221, 440, 301, 142, 36, 375, 446, 430, 34, 92, 511, 443, 120, 231, 195, 464, 262, 270, 444, 332, 469, 246, 155, 303, 387, 419, 209, 457, 505, 69, 256, 90, 4, 124, 510, 512, 267, 269, 83, 167))
            {
                AddWayNode(backup, 0);
            }
            // Lookahead 44 or 134 covers exactly the two branches of ParseSeparatorPair, so adding
            // a separator token there also needs it added to this test.
            if (CheckLAToken(s, 44, 134))
            {
                AddWayNode(s, 1);
                ParseSeparatorPair(s);
            }
            // Appends the skip path after the taken path, so a state whose lookahead fits both
            // tests continues as two separate paths.
            s.AddFrom(backup);
        }
        finally
        {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Chooses token 44, tagged 0, or token 134, tagged 1. For example, with lookahead 44, s is
    /// copied from backup, the first test passes, the state is tagged 0, Expect takes 44 and the
    /// result goes to alts. On the second copy the 134 branch is not entered, so s ends with the
    /// single path tagged 0.
    /// </summary>
    protected void ParseSeparatorPair(WayPointList s)
    {
        if (s.Count == 0)
            return;

        var backup = WayPointListCache.Get();
        try
        {
            backup.MoveFrom(s);
            var alts = WayPointListCache.Get();
            try
            {
                s.CopyFrom(backup);
                if (CheckLAToken(s, 44))
                {
                    AddWayNode(s, 0);
                    Expect(s, 44);
                    alts.AddFrom(s);
                }
                s.CopyFrom(backup);
                if (CheckLAToken(s, 134))
                {
                    AddWayNode(s, 1);
                    Expect(s, 134);
                    alts.AddFrom(s);
                }
                s.MoveFrom(alts);
            }
            finally
            {
                WayPointListCache.Put(alts);
            }
        }
        finally
        {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Optional rule: token 285, token 65, an expression, then zero or more repetitions from
    /// ParseRepeatedSubquery, tagged 1. The skip path is tagged 0 when lookahead is 525 or 275.
    /// </summary>
    protected void ParseSubqueryPredicate(WayPointList s)
    {
        if (s.Count == 0)
            return;

        var backup = WayPointListCache.Get();
        try
        {
            backup.CopyFrom(s);
            // 525 and 275 act as this rule's follow set; ParseRepeatedSubquery tests the same pair
            // to tag its exit path, so the two lists change together.
            if (CheckLAToken(backup, 525, 275))
            {
                AddWayNode(backup, 0);
            }
            // Tokens 285 and 65 are both required before the expression, but the check looks only
            // at the first.
            if (CheckLAToken(s, 285))
            {
                AddWayNode(s, 1);
                Expect(s, 285);
                Expect(s, 65);
                ParseExpression2(s);
                ParseRepeatedSubquery(s);
            }
            s.AddFrom(backup);
        }
        finally
        {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Zero or more repetitions of token 14 followed by an expression. backup starts as the
    /// zero-repetition exit, tagged 0 when lookahead is 525 or 275. Each round's result is added to
    /// backup through ListAddWithWayNode, so backup ends holding the exits after 0, 1, 2 and more
    /// repetitions.
    /// </summary>
    protected void ParseRepeatedSubquery(WayPointList s)
    {
        if (s.Count == 0)
            return;

        var backup = WayPointListCache.Get();
        try
        {
            backup.CopyFrom(s);
            if (CheckLAToken(backup, 525, 275))
            {
                AddWayNode(backup, 0);
            }
            // The loop ends only once s is empty, so it relies on the checks and parse calls
            // inside reducing s to nothing once no state can take another round.
            do
            {
                if (CheckLAToken(s, 14))
                {
                    AddWayNode(s, 1);
                    Expect(s, 14);
                    ParseExpression2(s);
                    // Each completed repetition becomes another exit in backup, tagged 0, while s
                    // itself goes round again to try a further token 14.
                    ListAddWithWayNode(backup, s, 0);
                }
            } while (s.Count != 0);
            // The loop condition guarantees s is empty here, so moving backup in leaves exactly
            // the collected exit states.
            s.MoveFrom(backup);
        }
        finally
        {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Optional ParseJoinList, tagged 1, entered when lookahead is 275, with a skip path tagged 0
    /// when lookahead is 525. Token 275 is only tested here, not expected, so it stays on the
    /// states for ParseJoinList.
    /// </summary>
    protected void ParseTokenWithPrefix(WayPointList s)
    {
        if (s.Count == 0)
            return;

        var backup = WayPointListCache.Get();
        try
        {
            backup.CopyFrom(s);
            if (CheckLAToken(backup, 525))
            {
                AddWayNode(backup, 0);
            }
            if (CheckLAToken(s, 275))
            {
                AddWayNode(s, 1);
                ParseJoinList(s);
            }
            s.AddFrom(backup);
        }
        finally
        {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Two alternatives built around tokens 400 and 374. Branch 0 parses an expression, then 400,
    /// expression, 374, expression and further groups. Branch 1 starts at 400 and parses a function
    /// call before 374. Token 400 also heads branch 0's lookahead set, so with lookahead 400 both
    /// branches are tried and both outcomes kept in alts.
    /// </summary>
    protected void ParseDottedReference(WayPointList s)
    {
        if (s.Count == 0)
            return;

        var backup = WayPointListCache.Get();
        try
        {
            backup.MoveFrom(s);
            var alts = WayPointListCache.Get();
            try
            {
                s.CopyFrom(backup);
                if (CheckLAToken(s, 400, 499, 204, 491, 463, 102, 226, 274, 546, 406, 474, 395, 170, 468, 135, 26, 38, 500, 45, 48, 189, 222, 501, 70, 225, 130, 202, 249, 32, 113, 482, 253, 506, 481, 345, 298, 364, 203, 479, 448, 33, 196, 421, 182, 191, 207, 73, 363, 485, 98, 337, 431, 456, 149, 100, 326, 51, 422, 153, 40, 361, 59, 417, 357, 174, 184, 495, 401, 158, 57, 192, 82, 276, 248, 236, 487, 2, 425, 449, 199, 224, 407, 399, 296, 210, 164, 391, 117, 136, 179, 278, 492, 439, 58, 460, 110, 266, 200, 254, 244, 171, 17, 178, 547, 81, 25, 12, 483, 385, 335, 21, 99, 466, 108, 338, 111, 118, 75, 355, 6, 437, 54, 260, 372, 476, 91, 132, 128, 194, 402, 524, 250, 342, 340, 229, 503, 55, 72, 95, 127, 56, 46, 219, 484, 451, 175, 537, 50, 473, 504, 80, 37, 9, 126, 377, 173, 197, 187, 447, 62, 243, 509, 292, 31, 374, 151, 423, 318, 63, 245, 465, 257, 329, 68, 168, 404, 156, 84, 287, 223, 188, 8, 165, 327, 553, 346, 427, 291, 405, 360, 394, 144, 208, 241, 424, 356, 66, 115, 307, 29, 96, 493, 397, 131, 300, 10, 206, 163, 354, 386, 145, 334, 106, 94, 369, 105, 393, 211, 232, 388, 42, 233, 358, 544, 429, 445, 264, 273, 461, 177, 295, 125, 333, 455, 87, 39, 317, 293, 22, 235, 384, 438, 498, 139, 49, 470, 313, 315, 373, 255, 322, 103, 412, 176, 471, 314, 319, 150, 35, 390, 324, 52, 116, 137, 114, 109, 86, 288, 409, 316, 336, 77, 20, 30, 488, 122, 435, 227, 311, 304, 97, 213, 67, 502, 198, 279, 441, 238, 89, 349, 7, 159, 251, 18, 148, 141, 43, 216, 348, 76, 166, 310, 368, 53, 350, 228, 382, 280, 112, 415, 494, 351, 331, 119, 458, 28, 306, 138, 271, 436, 362, 284, 396, 434, 258, 343, 162, 218, 549, 543, 398, 378, 433, 376, 147, 467, 462, 88, 140, 308, 408, 205, 252, 371, 180, 85, 552, 452, 237, 19, 489, 551, 305, 299, 289, 186, 261, 181, 152, 11, 545, 370, 263, 286, 16, 101, 426, 352, 294, 477, 312, 365, 79, 432, 268, 277, 185, 161, 93, 328, 133, 44, 234, 78, 230, 3, 325, 490, 41, 183, 61, 214, 359, 339, 413, 169, 454, 383, 508, 538, 64, 568, 265, 104, 65, 259, 157, 193, 411, 321, 275, 15, 379, 414, 330, 47, 283, 420, 71, 146, 297, 323, 507, 302, 123, 309, 154, 107, 353, 459, 344, 239, 281, 366, 486, 143, 453, 215, 418, 475, 5, 442, 472, 380, 403, 290, 121, 60, 272, 478, 74, 27, 23, 160, 285, 480, 347, 381, 496, 220, 24, 497, 428, 212, 320, 542, 282, 367, 450, 217, 416, 389, 129, 221, 440, 301, 142, 36, 375, 446, 430, 34, 92, 511, 443, 120, 231, 195, 464, 262, 270, 444, 332, 469, 246, 155, 303, 387, 419, 209, 457, 505, 69, 256, 90, 4, 124, 510, 512, 267, 269, 83, 167))
                {
                    AddWayNode(s, 0);
                    ParseExpression2(s);
                    Expect(s, 400);
                    ParseExpression2(s);
                    Expect(s, 374);
                    ParseExpression2(s);
                    // The first group may be followed by any number of further 400, expression,
                    // 374, expression groups.
                    ParseRepeatedQualifiedItem(s);
                    alts.AddFrom(s);
                }
                s.CopyFrom(backup);
                // Only token 400 enters this branch; after it the function call must be followed
                // by 374 and an expression.
                if (CheckLAToken(s, 400))
                {
                    AddWayNode(s, 1);
                    Expect(s, 400);
                    ParseFunctionCall(s);
                    Expect(s, 374);
                    ParseExpression2(s);
                    // The function-call form repeats through its own rule, so each further group
                    // also parses a function call after 400.
                    ParseRepeatedQualifiedAlternative(s);
                    alts.AddFrom(s);
                }
                s.MoveFrom(alts);
            }
            finally
            {
                WayPointListCache.Put(alts);
            }
        }
        finally
        {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Zero or more groups of token 400, expression, token 374, expression, with the exit tagged 0
    /// when lookahead is 147 or 142. It follows the loop-and-collect scheme of
    /// ParseRepeatedSubquery: backup gathers the state after each completed group.
    /// </summary>
    protected void ParseRepeatedQualifiedItem(WayPointList s)
    {
        if (s.Count == 0)
            return;

        var backup = WayPointListCache.Get();
        try
        {
            backup.CopyFrom(s);
            if (CheckLAToken(backup, 147, 142))
            {
                AddWayNode(backup, 0);
            }
            do
            {
                if (CheckLAToken(s, 400))
                {
                    AddWayNode(s, 1);
                    Expect(s, 400);
                    ParseExpression2(s);
                    Expect(s, 374);
                    ParseExpression2(s);
                    ListAddWithWayNode(backup, s, 0);
                }
            } while (s.Count != 0);
            s.MoveFrom(backup);
        }
        finally
        {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Like ParseRepeatedQualifiedItem, except that each group has ParseFunctionCall between 400
    /// and 374 instead of an expression; the exit lookahead is again 147 or 142.
    /// </summary>
    protected void ParseRepeatedQualifiedAlternative(WayPointList s)
    {
        if (s.Count == 0)
            return;

        var backup = WayPointListCache.Get();
        try
        {
            backup.CopyFrom(s);
            if (CheckLAToken(backup, 147, 142))
            {
                AddWayNode(backup, 0);
            }
            do
            {
                if (CheckLAToken(s, 400))
                {
                    AddWayNode(s, 1);
                    Expect(s, 400);
                    ParseFunctionCall(s);
                    Expect(s, 374);
                    ParseExpression2(s);
                    ListAddWithWayNode(backup, s, 0);
                }
            } while (s.Count != 0);
            s.MoveFrom(backup);
        }
        finally
        {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Optional token 142 plus an expression, tagged 1, with the skip path tagged 0 on lookahead
    /// 147. This pair matches the 147 and 142 exit set tested by the two repeated-group rules.
    /// </summary>
    protected void ParseOptionalTail142(WayPointList s)
    {
        if (s.Count == 0)
            return;

        var backup = WayPointListCache.Get();
        try
        {
            backup.CopyFrom(s);
            if (CheckLAToken(backup, 147))
            {
                AddWayNode(backup, 0);
            }
            if (CheckLAToken(s, 142))
            {
                AddWayNode(s, 1);
                Expect(s, 142);
                ParseExpression2(s);
            }
            s.AddFrom(backup);
        }
        finally
        {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Optional token 168 plus an expression, tagged 1, with the skip path tagged 0 on lookahead
    /// 525. The skip copy is appended to s after the taken path.
    /// </summary>
    protected void ParseOptionalTail168(WayPointList s)
    {
        if (s.Count == 0)
            return;

        var backup = WayPointListCache.Get();
        try
        {
            backup.CopyFrom(s);
            if (CheckLAToken(backup, 525))
            {
                AddWayNode(backup, 0);
            }
            if (CheckLAToken(s, 168))
            {
                AddWayNode(s, 1);
                Expect(s, 168);
                ParseExpression2(s);
            }
            s.AddFrom(backup);
        }
        finally
        {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Two alternatives: token 194, an expression and an optional 389 follow-up, tagged 0; or token
    /// 14, an expression, token 14 and a date function, tagged 1. Like the other choice rules, both
    /// survive when a state passes both tests.
    /// </summary>
    protected void ParseSpecialOperator(WayPointList s)
    {
        if (s.Count == 0)
            return;

        var backup = WayPointListCache.Get();
        try
        {
            backup.MoveFrom(s);
            var alts = WayPointListCache.Get();
            try
            {
                s.CopyFrom(backup);
                if (CheckLAToken(s, 194))
                {
                    AddWayNode(s, 0);
                    Expect(s, 194);
                    ParseExpression2(s);
                    ParseOptionalFollowup389(s);
                    alts.AddFrom(s);
                }
                s.CopyFrom(backup);
                if (CheckLAToken(s, 14))
                {
                    AddWayNode(s, 1);
                    Expect(s, 14);
                    ParseExpression2(s);
                    // The second token 14 closes the expression opened by the first, before
                    // ParseDateFunction runs.
                    Expect(s, 14);
                    ParseDateFunction(s);
                    alts.AddFrom(s);
                }
                s.MoveFrom(alts);
            }
            finally
            {
                WayPointListCache.Put(alts);
            }
        }
        finally
        {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Optional token 389 followed by ParseDateFunction, tagged 1, with the skip path tagged 0 on
    /// lookahead 525. Branch 0 of ParseSpecialOperator relies on this to make the date-function
    /// part after 194 and its expression optional.
    /// </summary>
    protected void ParseOptionalFollowup389(WayPointList s)
    {
        if (s.Count == 0)
            return;

        var backup = WayPointListCache.Get();
        try
        {
            backup.CopyFrom(s);
            if (CheckLAToken(backup, 525))
            {
                AddWayNode(backup, 0);
            }
            if (CheckLAToken(s, 389))
            {
                AddWayNode(s, 1);
                Expect(s, 389);
                ParseDateFunction(s);
            }
            s.AddFrom(backup);
        }
        finally
        {
            WayPointListCache.Put(backup);
        }
    }
}
}
