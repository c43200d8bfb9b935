/*
 * Runs a set of grammar rules over a WayPointList that holds several parse paths at once, so one
 * token stream can be followed down more than one branch. Each rule returns at once when the list
 * is empty, and otherwise borrows scratch lists from WayPointListCache, returning them in finally
 * blocks so they go back even if parsing throws. Rules with alternatives save the input paths,
 * restore them before each branch, run each branch whose lookahead matches, and gather every
 * result into an alternatives list that becomes the new wayPoints. Optional rules keep a copy as
 * the skip path, run the taken path on wayPoints itself, then merge the copy back with AddFrom. In
 * both shapes AddWayNode records the branch index on each path before that branch's tokens are
 * read.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser3 : BaseParser
{
    /// <summary>
    /// Chooses between two single-token branches, 218 (index 0) and 372 (index 1), and adds no skip
    /// path of its own.
    /// </summary>
    protected void ParseOptionalPrefixPair(WayPointList wayPoints)
    {
        // With no live paths there is nothing to extend, and returning here also avoids borrowing
        // lists from the cache.
        if (wayPoints.Count == 0)
        {
            return;
        }
        // tmp holds the input paths so that each branch can start again from the same point.
        var tmp = WayPointListCache.Get();
        try
        {
            // The input paths are moved into tmp, and wayPoints is rebuilt by the branches below.
            tmp.MoveFrom(wayPoints);

            // alternatives collects the output of every branch that matched; it is borrowed inside
            // the outer try so both lists are returned in reverse order of borrowing.
            var alternatives = WayPointListCache.Get();
            try
            {
                // Restores the saved paths before the first branch is tried.
                wayPoints.CopyFrom(tmp);
                // The branches are separate if statements with no else, so when lookahead fits
                // both, both run and both results are kept.
                if (CheckLAToken(wayPoints, new int[] { 218 }))
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 218);
                    // The finished branch's paths are appended rather than replacing earlier ones,
                    // so the results of several branches add up.
                    alternatives.AddFrom(wayPoints);
                }
                // Restores the input paths, because the first branch may have advanced or changed
                // wayPoints.
                wayPoints.CopyFrom(tmp);
                if (CheckLAToken(wayPoints, new int[] { 372 }))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 372);
                    alternatives.AddFrom(wayPoints);
                }
                // Hands back only what the branches gathered; unlike the optional rules, no copy
                // of the input is merged back here.
                wayPoints.MoveFrom(alternatives);
            }
            finally
            {
                // Returns the scratch list even when Expect or a nested rule throws.
                WayPointListCache.Put(alternatives);
            }
        }
        finally
        {
            // The outer finally runs after the inner one, so tmp is always returned last.
            WayPointListCache.Put(tmp);
        }
    }

    /// <summary>
    /// An optional rule: on 322 it runs ParseBetweenPredicate and then requires 512, while a copy
    /// of the input is kept as the skip path.
    /// </summary>
    protected void ParseOptionalBracketed(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }
        var tmpSequenceMax = WayPointListCache.Get();
        try
        {
            // The copy is the skip path and is merged back at the end whatever happens to
            // wayPoints.
            tmpSequenceMax.CopyFrom(wayPoints);

            // Here the skip copy is marked with node 0 only when 524 is next; when it is not, the
            // copy is merged back unmarked.
            if (CheckLAToken(tmpSequenceMax, new int[] { 524 }))
            {
                AddWayNode(tmpSequenceMax, 0);
            }
            // This check reads wayPoints, not the copy, so it sees the paths as they came in.
            if (CheckLAToken(wayPoints, new int[] { 322 }))
            {
                AddWayNode(wayPoints, 1);
                ParseBetweenPredicate(wayPoints);
                // After the nested predicate the taken path must continue with 512.
                Expect(wayPoints, 512);
            }

            // Merges the skip path with the taken one; both stay live, and later tokens decide
            // which ones survive.
            wayPoints.AddFrom(tmpSequenceMax);
        }
        finally
        {
            WayPointListCache.Put(tmpSequenceMax);
        }
    }

    /// <summary>
    /// An optional rule that tries ParseInPredicate when the next token is in a large lookahead
    /// set, and keeps a skip path in any case.
    /// </summary>
    protected void ParseSetTailOne(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }
        var tmpSequenceMax = WayPointListCache.Get();
        try
        {
            // The skip path is a copy of the input, taken before wayPoints is changed.
            tmpSequenceMax.CopyFrom(wayPoints);
            // Unlike in ParseOptionalBracketed, the skip path is marked with node 0 every time, so
            // that branch is recorded even when the taken branch also runs.
            AddWayNode(tmpSequenceMax, 0);
            // Only this lookahead set decides whether the taken path is tried; a token outside it
            // leaves wayPoints as it came in, and only the skip copy is merged below.
            if (CheckLAToken(wayPoints, new int[] { 400, 499, 204, 491, 463, 102, 226, 274, 546, 406, 395, 170, 468, 135, 26, 38, 500, 45, 48, 222, 501, 70, 225, 130, 202, 249, 32, 113, 482, 253, 506, 481, 345, 298, 364, 203, 479, 448, 33, 196, 421, 182, 191, 207, 73, 363, 485, 98, 337, 431, 456, 323, 426, 326, 51, 422, 153, 40, 361, 59, 417, 357, 174, 184, 495, 401, 158, 380, 57, 192, 82, 276, 248, 236, 487, 425, 449, 199, 224, 407, 399, 296, 210, 505, 391, 117, 136, 179, 278, 492, 439, 58, 460, 110, 547, 200, 254, 244, 171, 17, 178, 81, 25, 483, 385, 488, 21, 99, 466, 108, 338, 118, 75, 355, 411, 437, 54, 260, 372, 476, 91, 132, 128, 194, 402, 250, 342, 229, 503, 55, 72, 474, 56, 371, 46, 219, 484, 451, 175, 50, 473, 504, 80, 37, 266, 126, 377, 173, 197, 164, 447, 62, 243, 509, 292, 31, 374, 151, 423, 318, 63, 245, 465, 257, 329, 68, 168, 404, 156, 84, 287, 223, 41, 165, 502, 553, 346, 427, 291, 405, 360, 394, 144, 208, 424, 356, 115, 307, 29, 96, 493, 397, 131, 300, 206, 163, 354, 386, 145, 334, 106, 94, 369, 105, 393, 211, 232, 388, 42, 233, 358, 53, 445, 264, 273, 461, 177, 187, 125, 333, 455, 87, 39, 317, 293, 22, 235, 384, 438, 498, 139, 49, 470, 313, 315, 373, 149, 255, 103, 412, 176, 471, 314, 319, 150, 35, 390, 324, 52, 116, 137, 114, 109, 86, 288, 316, 336, 77, 20, 30, 122, 435, 227, 311, 304, 327, 213, 67, 198, 279, 441, 238, 89, 349, 387, 159, 251, 18, 148, 141, 188, 216, 348, 76, 166, 310, 368, 331, 350, 228, 382, 280, 415, 494, 351, 446, 119, 458, 28, 306, 138, 271, 436, 362, 284, 396, 434, 258, 343, 162, 218, 549, 543, 398, 378, 433, 66, 147, 467, 462, 88, 140, 308, 408, 205, 252, 127, 180, 85, 552, 452, 237, 19, 489, 551, 305, 299, 289, 186, 261, 181, 152, 545, 370, 263, 16, 332, 352, 97, 294, 477, 312, 365, 79, 432, 268, 277, 185, 161, 93, 328, 133, 44, 234, 78, 230, 490, 286, 183, 61, 214, 359, 339, 413, 169, 454, 383, 508, 64, 568, 265, 104, 65, 259, 157, 193, 321, 275, 429, 15, 379, 414, 330, 47, 283, 420, 71, 146, 297, 295, 507, 302, 335, 309, 154, 107, 353, 459, 344, 281, 366, 486, 143, 453, 215, 418, 475, 5, 442, 472, 123, 403, 290, 121, 60, 272, 478, 74, 27, 23, 160, 322, 480, 347, 381, 496, 220, 24, 497, 428, 212, 320, 282, 367, 450, 217, 416, 389, 129, 440, 301, 43, 142, 36, 375, 285, 430, 34, 92, 511, 443, 120, 231, 195, 464, 270, 444, 469, 155, 303, 419, 209, 457, 69, 256, 90, 376, 4, 124, 510, 512, 267, 269, 83, 167 }))
            {
                AddWayNode(wayPoints, 1);
                ParseInPredicate(wayPoints);
            }
            // Both the skip path and any taken path go on together; ParseSetTailTwo through
            // ParseSetTailFive use this same body with the same kind of large set.
            wayPoints.AddFrom(tmpSequenceMax);
        }
        finally
        {
            WayPointListCache.Put(tmpSequenceMax);
        }
    }

    /// <summary>
    /// An optional rule: on 524 it reads 524, a search condition and then 525, and keeps a skip
    /// path marked with node 0.
    /// </summary>
    protected void ParseBracketedClauseOne(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }
        var tmpSequenceMax = WayPointListCache.Get();
        try
        {
            tmpSequenceMax.CopyFrom(wayPoints);
            AddWayNode(tmpSequenceMax, 0);
            // Lookahead is checked before consuming, so Expect on the next line is reached only
            // when 524 is already next.
            if (CheckLAToken(wayPoints, new int[] { 524 }))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 524);
                // The nested condition runs on the same wayPoints, so any branching inside it
                // carries through to the closing 525 check.
                ParseSearchCondition(wayPoints);
                Expect(wayPoints, 525);
            }
            // Every live path, taken or skipped, is passed on to the caller;
            // ParseBracketedClauseTwo has the same body.
            wayPoints.AddFrom(tmpSequenceMax);
        }
        finally
        {
            WayPointListCache.Put(tmpSequenceMax);
        }
    }

    /// <summary>
    /// Same shape as ParseSetTailOne: a node-0 skip copy, plus a node-1 path through
    /// ParseInPredicate when the lookahead set matches.
    /// </summary>
    protected void ParseSetTailTwo(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }
        var tmpSequenceMax = WayPointListCache.Get();
        try
        {
            tmpSequenceMax.CopyFrom(wayPoints);
            AddWayNode(tmpSequenceMax, 0);
            if (CheckLAToken(wayPoints, new int[] { 400, 499, 204, 491, 463, 102, 226, 274, 546, 406, 395, 170, 468, 135, 26, 38, 500, 45, 48, 222, 501, 70, 225, 130, 202, 249, 32, 113, 482, 253, 506, 481, 345, 298, 364, 203, 479, 448, 33, 196, 421, 182, 191, 207, 73, 363, 485, 98, 337, 431, 456, 323, 426, 326, 51, 422, 153, 40, 361, 59, 417, 357, 174, 184, 495, 401, 158, 380, 57, 192, 82, 276, 248, 236, 487, 425, 449, 199, 224, 407, 399, 296, 210, 505, 391, 117, 136, 179, 278, 492, 439, 58, 460, 110, 547, 200, 254, 244, 171, 17, 178, 81, 25, 483, 385, 488, 21, 99, 466, 108, 338, 118, 75, 355, 411, 437, 54, 260, 372, 476, 91, 132, 128, 194, 402, 250, 342, 229, 503, 55, 72, 474, 56, 371, 46, 219, 484, 451, 175, 50, 473, 504, 80, 37, 266, 126, 377, 173, 197, 164, 447, 62, 243, 509, 292, 31, 374, 151, 423, 318, 63, 245, 465, 257, 329, 68, 168, 404, 156, 84, 287, 223, 41, 165, 502, 553, 346, 427, 291, 405, 360, 394, 144, 208, 424, 356, 115, 307, 29, 96, 493, 397, 131, 300, 206, 163, 354, 386, 145, 334, 106, 94, 369, 105, 393, 211, 232, 388, 42, 233, 358, 53, 445, 264, 273, 461, 177, 187, 125, 333, 455, 87, 39, 317, 293, 22, 235, 384, 438, 498, 139, 49, 470, 313, 315, 373, 149, 255, 103, 412, 176, 471, 314, 319, 150, 35, 390, 324, 52, 116, 137, 114, 109, 86, 288, 316, 336, 77, 20, 30, 122, 435, 227, 311, 304, 327, 213, 67, 198, 279, 441, 238, 89, 349, 387, 159, 251, 18, 148, 141, 188, 216, 348, 76, 166, 310, 368, 331, 350, 228, 382, 280, 415, 494, 351, 446, 119, 458, 28, 306, 138, 271, 436, 362, 284, 396, 434, 258, 343, 162, 218, 549, 543, 398, 378, 433, 66, 147, 467, 462, 88, 140, 308, 408, 205, 252, 127, 180, 85, 552, 452, 237, 19, 489, 551, 305, 299, 289, 186, 261, 181, 152, 545, 370, 263, 16, 332, 352, 97, 294, 477, 312, 365, 79, 432, 268, 277, 185, 161, 93, 328, 133, 44, 234, 78, 230, 490, 286, 183, 61, 214, 359, 339, 413, 169, 454, 383, 508, 64, 568, 265, 104, 65, 259, 157, 193, 321, 275, 429, 15, 379, 414, 330, 47, 283, 420, 71, 146, 297, 295, 507, 302, 335, 309, 154, 107, 353, 459, 344, 281, 366, 486, 143, 453, 215, 418, 475, 5, 442, 472, 123, 403, 290, 121, 60, 272, 478, 74, 27, 23, 160, 322, 480, 347, 381, 496, 220, 24, 497, 428, 212, 320, 282, 367, 450, 217, 416, 389, 129, 440, 301, 43, 142, 36, 375, 285, 430, 34, 92, 511, 443, 120, 231, 195, 464, 270, 444, 469, 155, 303, 419, 209, 457, 69, 256, 90, 376, 4, 124, 510, 512, 267, 269, 83, 167 }))
            {
                AddWayNode(wayPoints, 1);
                ParseInPredicate(wayPoints);
            }
            wayPoints.AddFrom(tmpSequenceMax);
        }
        finally
        {
            WayPointListCache.Put(tmpSequenceMax);
        }
    }

    /// <summary>
    /// Same shape as ParseBracketedClauseOne: an optional 524, search condition, 525 group beside a
    /// node-0 skip path.
    /// </summary>
    protected void ParseBracketedClauseTwo(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }
        var tmpSequenceMax = WayPointListCache.Get();
        try
        {
            tmpSequenceMax.CopyFrom(wayPoints);
            AddWayNode(tmpSequenceMax, 0);
            if (CheckLAToken(wayPoints, new int[] { 524 }))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 524);
                ParseSearchCondition(wayPoints);
                Expect(wayPoints, 525);
            }
            wayPoints.AddFrom(tmpSequenceMax);
        }
        finally
        {
            WayPointListCache.Put(tmpSequenceMax);
        }
    }

    /// <summary>
    /// Same shape as ParseSetTailOne: a skip copy marked 0, and an optional ParseInPredicate path
    /// marked 1 that runs only when lookahead is in the set.
    /// </summary>
    protected void ParseSetTailThree(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }
        var tmpSequenceMax = WayPointListCache.Get();
        try
        {
            tmpSequenceMax.CopyFrom(wayPoints);
            AddWayNode(tmpSequenceMax, 0);
            if (CheckLAToken(wayPoints, new int[] { 400, 499, 204, 491, 463, 102, 226, 274, 546, 406, 395, 170, 468, 135, 26, 38, 500, 45, 48, 222, 501, 70, 225, 130, 202, 249, 32, 113, 482, 253, 506, 481, 345, 298, 364, 203, 479, 448, 33, 196, 421, 182, 191, 207, 73, 363, 485, 98, 337, 431, 456, 323, 426, 326, 51, 422, 153, 40, 361, 59, 417, 357, 174, 184, 495, 401, 158, 380, 57, 192, 82, 276, 248, 236, 487, 425, 449, 199, 224, 407, 399, 296, 210, 505, 391, 117, 136, 179, 278, 492, 439, 58, 460, 110, 547, 200, 254, 244, 171, 17, 178, 81, 25, 483, 385, 488, 21, 99, 466, 108, 338, 118, 75, 355, 411, 437, 54, 260, 372, 476, 91, 132, 128, 194, 402, 250, 342, 229, 503, 55, 72, 474, 56, 371, 46, 219, 484, 451, 175, 50, 473, 504, 80, 37, 266, 126, 377, 173, 197, 164, 447, 62, 243, 509, 292, 31, 374, 151, 423, 318, 63, 245, 465, 257, 329, 68, 168, 404, 156, 84, 287, 223, 41, 165, 502, 553, 346, 427, 291, 405, 360, 394, 144, 208, 424, 356, 115, 307, 29, 96, 493, 397, 131, 300, 206, 163, 354, 386, 145, 334, 106, 94, 369, 105, 393, 211, 232, 388, 42, 233, 358, 53, 445, 264, 273, 461, 177, 187, 125, 333, 455, 87, 39, 317, 293, 22, 235, 384, 438, 498, 139, 49, 470, 313, 315, 373, 149, 255, 103, 412, 176, 471, 314, 319, 150, 35, 390, 324, 52, 116, 137, 114, 109, 86, 288, 316, 336, 77, 20, 30, 122, 435, 227, 311, 304, 327, 213, 67, 198, 279, 441, 238, 89, 349, 387, 159, 251, 18, 148, 141, 188, 216, 348, 76, 166, 310, 368, 331, 350, 228, 382, 280, 415, 494, 351, 446, 119, 458, 28, 306, 138, 271, 436, 362, 284, 396, 434, 258, 343, 162, 218, 549, 543, 398, 378, 433, 66, 147, 467, 462, 88, 140, 308, 408, 205, 252, 127, 180, 85, 552, 452, 237, 19, 489, 551, 305, 299, 289, 186, 261, 181, 152, 545, 370, 263, 16, 332, 352, 97, 294, 477, 312, 365, 79, 432, 268, 277, 185, 161, 93, 328, 133, 44, 234, 78, 230, 490, 286, 183, 61, 214, 359, 339, 413, 169, 454, 383, 508, 64, 568, 265, 104, 65, 259, 157, 193, 321, 275, 429, 15, 379, 414, 330, 47, 283, 420, 71, 146, 297, 295, 507, 302, 335, 309, 154, 107, 353, 459, 344, 281, 366, 486, 143, 453, 215, 418, 475, 5, 442, 472, 123, 403, 290, 121, 60, 272, 478, 74, 27, 23, 160, 322, 480, 347, 381, 496, 220, 24, 497, 428, 212, 320, 282, 367, 450, 217, 416, 389, 129, 440, 301, 43, 142, 36, 375, 285, 430, 34, 92, 511, 443, 120, 231, 195, 464, 270, 444, 469, 155, 303, 419, 209, 457, 69, 256, 90, 376, 4, 124, 510, 512, 267, 269, 83, 167 }))
            {
                AddWayNode(wayPoints, 1);
                ParseInPredicate(wayPoints);
            }
            wayPoints.AddFrom(tmpSequenceMax);
        }
        finally
        {
            WayPointListCache.Put(tmpSequenceMax);
        }
    }

    /// <summary>
    /// Same shape as ParseSetTailOne, with the skip copy merged back after the optional
    /// ParseInPredicate path.
    /// </summary>
    protected void ParseSetTailFour(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }
        var tmpSequenceMax = WayPointListCache.Get();
        try
        {
            tmpSequenceMax.CopyFrom(wayPoints);
            AddWayNode(tmpSequenceMax, 0);
            if (CheckLAToken(wayPoints, new int[] { 400, 499, 204, 491, 463, 102, 226, 274, 546, 406, 395, 170, 468, 135, 26, 38, 500, 45, 48, 222, 501, 70, 225, 130, 202, 249, 32, 113, 482, 253, 506, 481, 345, 298, 364, 203, 479, 448, 33, 196, 421, 182, 191, 207, 73, 363, 485, 98, 337, 431, 456, 323, 426, 326, 51, 422, 153, 40, 361, 59, 417, 357, 174, 184, 495, 401, 158, 380, 57, 192, 82, 276, 248, 236, 487, 425, 449, 199, 224, 407, 399, 296, 210, 505, 391, 117, 136, 179, 278, 492, 439, 58, 460, 110, 547, 200, 254, 244, 171, 17, 178, 81, 25, 483, 385, 488, 21, 99, 466, 108, 338, 118, 75, 355, 411, 437, 54, 260, 372, 476, 91, 132, 128, 194, 402, 250, 342, 229, 503, 55, 72, 474, 56, 371, 46, 219, 484, 451, 175, 50, 473, 504, 80, 37, 266, 126, 377, 173, 197, 164, 447, 62, 243, 509, 292, 31, 374, 151, 423, 318, 63, 245, 465, 257, 329, 68, 168, 404, 156, 84, 287, 223, 41, 165, 502, 553, 346, 427, 291, 405, 360, 394, 144, 208, 424, 356, 115, 307, 29, 96, 493, 397, 131, 300, 206, 163, 354, 386, 145, 334, 106, 94, 369, 105, 393, 211, 232, 388, 42, 233, 358, 53, 445, 264, 273, 461, 177, 187, 125, 333, 455, 87, 39, 317, 293, 22, 235, 384, 438, 498, 139, 49, 470, 313, 315, 373, 149, 255, 103, 412, 176, 471, 314, 319, 150, 35, 390, 324, 52, 116, 137, 114, 109, 86, 288, 316, 336, 77, 20, 30, 122, 435, 227, 311, 304, 327, 213, 67, 198, 279, 441, 238, 89, 349, 387, 159, 251, 18, 148, 141, 188, 216, 348, 76, 166, 310, 368, 331, 350, 228, 382, 280, 415, 494, 351, 446, 119, 458, 28, 306, 138, 271, 436, 362, 284, 396, 434, 258, 343, 162, 218, 549, 543, 398, 378, 433, 66, 147, 467, 462, 88, 140, 308, 408, 205, 252, 127, 180, 85, 552, 452, 237, 19, 489, 551, 305, 299, 289, 186, 261, 181, 152, 545, 370, 263, 16, 332, 352, 97, 294, 477, 312, 365, 79, 432, 268, 277, 185, 161, 93, 328, 133, 44, 234, 78, 230, 490, 286, 183, 61, 214, 359, 339, 413, 169, 454, 383, 508, 64, 568, 265, 104, 65, 259, 157, 193, 321, 275, 429, 15, 379, 414, 330, 47, 283, 420, 71, 146, 297, 295, 507, 302, 335, 309, 154, 107, 353, 459, 344, 281, 366, 486, 143, 453, 215, 418, 475, 5, 442, 472, 123, 403, 290, 121, 60, 272, 478, 74, 27, 23, 160, 322, 480, 347, 381, 496, 220, 24, 497, 428, 212, 320, 282, 367, 450, 217, 416, 389, 129, 440, 301, 43, 142, 36, 375, 285, 430, 34, 92, 511, 443, 120, 231, 195, 464, 270, 444, 469, 155, 303, 419, 209, 457, 69, 256, 90, 376, 4, 124, 510, 512, 267, 269, 83, 167 }))
            {
                AddWayNode(wayPoints, 1);
                ParseInPredicate(wayPoints);
            }
            wayPoints.AddFrom(tmpSequenceMax);
        }
        finally
        {
            WayPointListCache.Put(tmpSequenceMax);
        }
    }

    /// <summary>
    /// An optional rule that runs ParseIsNullPredicate when 494 is next and keeps a node-0 skip
    /// path.
    /// </summary>
    protected void ParseOptionalAnnotation(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }
        var tmpSequenceMax = WayPointListCache.Get();
        try
        {
            tmpSequenceMax.CopyFrom(wayPoints);
            AddWayNode(tmpSequenceMax, 0);
            // The single-token check sits in front of the nested rule, so ParseIsNullPredicate
            // runs only when 494 is next.
            if (CheckLAToken(wayPoints, new int[] { 494 }))
            {
                AddWayNode(wayPoints, 1);
                ParseIsNullPredicate(wayPoints);
            }
            // The skip path is added after the taken one, so the caller receives both.
            wayPoints.AddFrom(tmpSequenceMax);
        }
        finally
        {
            WayPointListCache.Put(tmpSequenceMax);
        }
    }

    /// <summary>
    /// Chooses between 471 (index 0) and 277 (index 1) as single tokens, and adds no skip path of
    /// its own.
    /// </summary>
    protected void ParseAlternativePairB(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }
        var tmpSequenceMax = WayPointListCache.Get();
        try
        {
            // The input is saved once and restored before each branch, as in
            // ParseOptionalPrefixPair.
            tmpSequenceMax.MoveFrom(wayPoints);
            var alternatives = WayPointListCache.Get();
            try
            {
                wayPoints.CopyFrom(tmpSequenceMax);
                // Each branch reads exactly the token it checked for, so Expect on a matched
                // branch consumes the lookahead token.
                if (CheckLAToken(wayPoints, new int[] { 471 }))
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 471);
                    alternatives.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(tmpSequenceMax);
                if (CheckLAToken(wayPoints, new int[] { 277 }))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 277);
                    alternatives.AddFrom(wayPoints);
                }
                // The gathered branch results become wayPoints; if neither token matched, nothing
                // was added to alternatives.
                wayPoints.MoveFrom(alternatives);
            }
            finally
            {
                WayPointListCache.Put(alternatives);
            }
        }
        finally
        {
            WayPointListCache.Put(tmpSequenceMax);
        }
    }

    /// <summary>
    /// Same shape as ParseSetTailOne: an optional ParseInPredicate path beside a skip copy marked
    /// with node 0.
    /// </summary>
    protected void ParseSetTailFive(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }
        var tmpSequenceMax = WayPointListCache.Get();
        try
        {
            tmpSequenceMax.CopyFrom(wayPoints);
            AddWayNode(tmpSequenceMax, 0);
            if (CheckLAToken(wayPoints, new int[] { 400, 499, 204, 491, 463, 102, 226, 274, 546, 406, 395, 170, 468, 135, 26, 38, 500, 45, 48, 222, 501, 70, 225, 130, 202, 249, 32, 113, 482, 253, 506, 481, 345, 298, 364, 203, 479, 448, 33, 196, 421, 182, 191, 207, 73, 363, 485, 98, 337, 431, 456, 323, 426, 326, 51, 422, 153, 40, 361, 59, 417, 357, 174, 184, 495, 401, 158, 380, 57, 192, 82, 276, 248, 236, 487, 425, 449, 199, 224, 407, 399, 296, 210, 505, 391, 117, 136, 179, 278, 492, 439, 58, 460, 110, 547, 200, 254, 244, 171, 17, 178, 81, 25, 483, 385, 488, 21, 99, 466, 108, 338, 118, 75, 355, 411, 437, 54, 260, 372, 476, 91, 132, 128, 194, 402, 250, 342, 229, 503, 55, 72, 474, 56, 371, 46, 219, 484, 451, 175, 50, 473, 504, 80, 37, 266, 126, 377, 173, 197, 164, 447, 62, 243, 509, 292, 31, 374, 151, 423, 318, 63, 245, 465, 257, 329, 68, 168, 404, 156, 84, 287, 223, 41, 165, 502, 553, 346, 427, 291, 405, 360, 394, 144, 208, 424, 356, 115, 307, 29, 96, 493, 397, 131, 300, 206, 163, 354, 386, 145, 334, 106, 94, 369, 105, 393, 211, 232, 388, 42, 233, 358, 53, 445, 264, 273, 461, 177, 187, 125, 333, 455, 87, 39, 317, 293, 22, 235, 384, 438, 498, 139, 49, 470, 313, 315, 373, 149, 255, 103, 412, 176, 471, 314, 319, 150, 35, 390, 324, 52, 116, 137, 114, 109, 86, 288, 316, 336, 77, 20, 30, 122, 435, 227, 311, 304, 327, 213, 67, 198, 279, 441, 238, 89, 349, 387, 159, 251, 18, 148, 141, 188, 216, 348, 76, 166, 310, 368, 331, 350, 228, 382, 280, 415, 494, 351, 446, 119, 458, 28, 306, 138, 271, 436, 362, 284, 396, 434, 258, 343, 162, 218, 549, 543, 398, 378, 433, 66, 147, 467, 462, 88, 140, 308, 408, 205, 252, 127, 180, 85, 552, 452, 237, 19, 489, 551, 305, 299, 289, 186, 261, 181, 152, 545, 370, 263, 16, 332, 352, 97, 294, 477, 312, 365, 79, 432, 268, 277, 185, 161, 93, 328, 133, 44, 234, 78, 230, 490, 286, 183, 61, 214, 359, 339, 413, 169, 454, 383, 508, 64, 568, 265, 104, 65, 259, 157, 193, 321, 275, 429, 15, 379, 414, 330, 47, 283, 420, 71, 146, 297, 295, 507, 302, 335, 309, 154, 107, 353, 459, 344, 281, 366, 486, 143, 453, 215, 418, 475, 5, 442, 472, 123, 403, 290, 121, 60, 272, 478, 74, 27, 23, 160, 322, 480, 347, 381, 496, 220, 24, 497, 428, 212, 320, 282, 367, 450, 217, 416, 389, 129, 440, 301, 43, 142, 36, 375, 285, 430, 34, 92, 511, 443, 120, 231, 195, 464, 270, 444, 469, 155, 303, 419, 209, 457, 69, 256, 90, 376, 4, 124, 510, 512, 267, 269, 83, 167 }))
            {
                AddWayNode(wayPoints, 1);
                ParseInPredicate(wayPoints);
            }
            wayPoints.AddFrom(tmpSequenceMax);
        }
        finally
        {
            WayPointListCache.Put(tmpSequenceMax);
        }
    }

    /// <summary>
    /// Three alternatives, tried in turn from the same saved input: 14 then a term operand; 93 then
    /// 214 then a term operand; or a longer sequence ending in 269 and a function call.
    /// </summary>
    protected void ParseComplexAlternatives(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }
        var tmpSequenceMax = WayPointListCache.Get();
        try
        {
            // Saves the input once, so the multi-step third branch starts from the same paths as
            // the first two.
            tmpSequenceMax.MoveFrom(wayPoints);
            var alternatives = WayPointListCache.Get();
            try
            {
                wayPoints.CopyFrom(tmpSequenceMax);
                if (CheckLAToken(wayPoints, new int[] { 14 }))
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 14);
                    ParseTermOperand(wayPoints);
                    alternatives.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(tmpSequenceMax);
                // Branch 1 needs 93 and then 214 before the operand; only 93 is checked in
                // advance, so 214 is left to Expect.
                if (CheckLAToken(wayPoints, new int[] { 93 }))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 93);
                    Expect(wayPoints, 214);
                    ParseTermOperand(wayPoints);
                    alternatives.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(tmpSequenceMax);
                // This set is the union of ParseOptionalCompoundTerm's two branch sets, {172, 221,
                // 325, 201} and {214}, so every token that can open that rule enters this branch.
                if (CheckLAToken(wayPoints, new int[] { 172, 221, 325, 214, 201 }))
                {
                    AddWayNode(wayPoints, 2);
                    // When 214 is next, ParseOptionalCompoundTerm takes its empty branch and
                    // consumes nothing, leaving the 214 for the Expect that follows.
                    ParseOptionalCompoundTerm(wayPoints);
                    // Branch 2 requires 214 after the optional compound term, whichever way that
                    // term went.
                    Expect(wayPoints, 214);
                    ParseTermOperand(wayPoints);
                    // The two nested rules and the 269 between them must all succeed on the same
                    // paths before the function call is read.
                    ParseOptionalPrefixThenItems(wayPoints);
                    Expect(wayPoints, 269);
                    ParseFunctionCall(wayPoints);
                    alternatives.AddFrom(wayPoints);
                }
                // The results of all matching branches go back through wayPoints together; tokens
                // 14 and 93 each open their own branch, while 214 opens branch 2.
                wayPoints.MoveFrom(alternatives);
            }
            finally
            {
                WayPointListCache.Put(alternatives);
            }
        }
        finally
        {
            WayPointListCache.Put(tmpSequenceMax);
        }
    }

    /// <summary>
    /// Either enters ParseOptionalTypedTerm (index 0), or takes an empty branch (index 1) when 214
    /// is next, which lets a caller such as ParseComplexAlternatives read that 214 itself.
    /// </summary>
    protected void ParseOptionalCompoundTerm(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }
        var tmpSequenceMax = WayPointListCache.Get();
        try
        {
            tmpSequenceMax.MoveFrom(wayPoints);
            var alternatives = WayPointListCache.Get();
            try
            {
                wayPoints.CopyFrom(tmpSequenceMax);
                // {172, 221, 325, 201} is the union of the three lookahead sets in
                // ParseOptionalTypedTerm, so this guard admits exactly the tokens that can open
                // one of its branches.
                if (CheckLAToken(wayPoints, new int[] { 172, 221, 325, 201 }))
                {
                    AddWayNode(wayPoints, 0);
                    ParseOptionalTypedTerm(wayPoints);
                    alternatives.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(tmpSequenceMax);
                // This branch records node 1 and consumes nothing, so the path comes out just as
                // it went in apart from the marker.
                if (CheckLAToken(wayPoints, new int[] { 214 }))
                {
                    AddWayNode(wayPoints, 1);
                    alternatives.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(alternatives);
            }
            finally
            {
                WayPointListCache.Put(alternatives);
            }
        }
        finally
        {
            WayPointListCache.Put(tmpSequenceMax);
        }
    }

    /// <summary>
    /// Three branches: 201 alone; ParseLeadingChoice then ParseOptionalPair on 172, 221 or 325; or
    /// ParseChoiceOfTwo then 154 on 221 or 325.
    /// </summary>
    protected void ParseOptionalTypedTerm(WayPointList wayPoints)
    {
        if (wayPoints.Count == 0)
        {
            return;
        }
        var tmpSequenceMax = WayPointListCache.Get();
        try
        {
            tmpSequenceMax.MoveFrom(wayPoints);
            var alternatives = WayPointListCache.Get();
            try
            {
                wayPoints.CopyFrom(tmpSequenceMax);
                // Branch 0 is the only one opened by 201, so that token never reaches branches 1
                // or 2.
                if (CheckLAToken(wayPoints, new int[] { 201 }))
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 201);
                    alternatives.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(tmpSequenceMax);
                // Branch 1's set overlaps branch 2's: on 221 or 325 both run, and both results are
                // kept.
                if (CheckLAToken(wayPoints, new int[] { 172, 221, 325 }))
                {
                    AddWayNode(wayPoints, 1);
                    ParseLeadingChoice(wayPoints);
                    ParseOptionalPair(wayPoints);
                    alternatives.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(tmpSequenceMax);
                // For example, with 325 next, branch 1 and branch 2 each extend their own copy of
                // the input, and alternatives ends up with both sets of paths.
                if (CheckLAToken(wayPoints, new int[] { 221, 325 }))
                {
                    AddWayNode(wayPoints, 2);
                    ParseChoiceOfTwo(wayPoints);
                    Expect(wayPoints, 154);
                    alternatives.AddFrom(wayPoints);
                }
                // Overlapping branches are not settled here; all of their paths are returned, and
                // later tokens decide which survive.
                wayPoints.MoveFrom(alternatives);
            }
            finally
            {
                WayPointListCache.Put(alternatives);
            }
        }
        finally
        {
            // Returned last, after alternatives, as in the other rules that try alternatives.
            WayPointListCache.Put(tmpSequenceMax);
        }
    }
}
}
