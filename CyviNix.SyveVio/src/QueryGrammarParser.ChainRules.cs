/*
 * Implements a set of grammar rules that follow several parse paths at once: each rule takes a
 * WayPointList, checks lookahead token sets with CheckLAToken, records which branch it took with
 * AddWayNode, consumes tokens with Expect, and leaves the combined result in the same list. The
 * rules come in two shapes. Optional rules copy the list to carry a "skip" path and merge it back
 * at the end. Choice rules move the input aside, replay it into every alternative from a fresh
 * copy, and gather the results of all alternatives that pass. Scratch lists are borrowed from
 * Helpers.WayPointListCache and returned in finally blocks, and the rules call one another in a
 * fixed nesting (chain, tail, suffix).
 */
using System.Xml.Serialization;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class QueryGrammarParser : CyviNix.SyveVio.BaseParser {
        /// <summary>
        /// Optional rule: the result holds both the path that skips this construct (branch 0) and
        /// the path that parses it (branch 1), then ParseWayPointTail, ParseOptionalPart and
        /// ParseOptionalTokenPairC, in that order.
        /// </summary>
        protected void ParseWayPointChain(WayPointList iovar)
        {
            // An empty list means no path is alive, so nothing is checked or recorded and the list
            // stays empty; every rule in this file begins with the same guard.
            if (iovar.Count == 0)
            return;

            // Borrowed from the shared cache, so it must go back through Put exactly once; the
            // finally block below does that even if a nested rule or Expect throws.
            WayPointList newList = Helpers.WayPointListCache.Get();

            try
            {
            // The copy is taken before iovar is changed, so the skip path starts from the same
            // state as the parsing path.
            newList.CopyFrom(iovar);
            // The skip branch is marked 0 on the copy only; iovar itself is not touched here.
            if (CheckLAToken(newList, new int[] { 13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4 })) {
                        AddWayNode(newList, 0);
            }

            // Both checks use the same token set, so for any of these ids both the skip path and
            // the parse path are kept and explored.
            if (CheckLAToken(iovar, new int[] { 13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4 })) {
                        AddWayNode(iovar, 1);
                ParseWayPointTail( iovar);
                ParseOptionalPart( iovar);
                ParseOptionalTokenPairC( iovar);
            }

            // Merging comes last so the skip paths are appended after the parse path has been
            // extended; merging earlier would feed them through the nested rules as well.
            iovar.AddFrom(newList);
            }
            finally
            {
            // Returning the list in finally keeps the cache balanced on both normal exit and
            // exceptions.
            Helpers.WayPointListCache.Put(newList);
            }
        }




        /// <summary>
        /// Same optional shape as ParseWayPointChain, one level deeper: the parse branch continues
        /// with ParseWayPointSuffix, ParseOptionalPart and ParseOptionalTokenPairB.
        /// </summary>
        protected void ParseWayPointTail(WayPointList iovar)
        {
            if (iovar.Count == 0)
            return;

            WayPointList newList = Helpers.WayPointListCache.Get();

            try
            {
            newList.CopyFrom(iovar);
            if (CheckLAToken(newList, new int[] { 13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4 })) {
                        AddWayNode(newList, 0);
            }

            // Branch 1 runs the nested rules on iovar in place, so each of them sees the paths
            // this branch has already extended.
            if (CheckLAToken(iovar, new int[] { 13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4 })) {
                        AddWayNode(iovar, 1);
                ParseWayPointSuffix( iovar);
                ParseOptionalPart( iovar);
                ParseOptionalTokenPairB( iovar);
            }

            // iovar now holds the parsed paths followed by the skip paths kept in newList.
            iovar.AddFrom(newList);
            }
            finally
            {
            Helpers.WayPointListCache.Put(newList);
            }
        }




        /// <summary>
        /// Innermost level of the chain: optional, and when taken it runs ParseOptionalPart and
        /// then ParseOptionalTokenPairA; it makes no further call to ParseWayPointSuffix.
        /// </summary>
        protected void ParseWayPointSuffix(WayPointList iovar)
        {
            if (iovar.Count == 0)
            return;

            WayPointList newList = Helpers.WayPointListCache.Get();

            try
            {
            newList.CopyFrom(iovar);
            if (CheckLAToken(newList, new int[] { 13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4 })) {
                        AddWayNode(newList, 0);
            }

            // When this check fails, iovar's paths are not extended, and the skip paths from
            // newList are still appended below.
            if (CheckLAToken(iovar, new int[] { 13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4 })) {
                        AddWayNode(iovar, 1);
                ParseOptionalPart( iovar);
                ParseOptionalTokenPairA( iovar);
            }

            iovar.AddFrom(newList);
            }
            finally
            {
            Helpers.WayPointListCache.Put(newList);
            }
        }




        /// <summary>
        /// Choice rule between token 438 (branch 0) and token 439 (branch 1); the result is the
        /// union of the branches whose lookahead check passes. Pairs B, C and D below have the same
        /// body.
        /// </summary>
        protected void ParseOptionalTokenPairA(WayPointList iovar)
        {
            if (iovar.Count == 0)
            return;

            // The incoming paths are moved into a backup, so every alternative can start again
            // from the same input.
            WayPointList iovar_backup = Helpers.WayPointListCache.Get();
            iovar_backup.MoveFrom(iovar);

            try
            {
            // Gathers the output of each alternative that passes; its nested try ensures it is
            // returned even if an alternative throws, while the outer finally still returns the
            // backup.
            WayPointList theList = Helpers.WayPointListCache.Get();

            try
            {
                // Resetting from the backup before each test keeps one alternative's AddWayNode
                // and Expect from leaking into the next.
                iovar.CopyFrom(iovar_backup);
                // Example: with lookahead 438 only this branch passes, so theList gets the paths
                // marked 0 after consuming 438 and the 439 branch adds nothing.
                if (CheckLAToken(iovar, new int[] { 438 })) {
                                AddWayNode(iovar, 0);
                                Expect(iovar, 438);
                                theList.AddFrom(iovar);
                }

                // Starts again from the untouched backup, not from the result of the branch above.
                iovar.CopyFrom(iovar_backup);
                if (CheckLAToken(iovar, new int[] { 439 })) {
                                AddWayNode(iovar, 1);
                                Expect(iovar, 439);
                                theList.AddFrom(iovar);
                }

                // iovar is rebuilt from theList alone, so when neither 438 nor 439 matches, no
                // path from the input is carried over.
                iovar.MoveFrom(theList);
            }
            finally
            {
                // Inner cache list returned first; the backup goes back in the outer finally.
                Helpers.WayPointListCache.Put(theList);
            }
            }
            finally
            {
            // The backup is returned last because every alternative copied from it.
            Helpers.WayPointListCache.Put(iovar_backup);
            }
        }




        /// <summary>
        /// Same two-way choice as ParseOptionalTokenPairA (438 as branch 0, 439 as branch 1); this
        /// copy is the one ParseWayPointTail uses.
        /// </summary>
        protected void ParseOptionalTokenPairB(WayPointList iovar)
        {
            if (iovar.Count == 0)
            return;

            WayPointList iovar_backup = Helpers.WayPointListCache.Get();
            iovar_backup.MoveFrom(iovar);

            try
            {
            WayPointList theList = Helpers.WayPointListCache.Get();

            try
            {
                iovar.CopyFrom(iovar_backup);
                if (CheckLAToken(iovar, new int[] { 438 })) {
                                AddWayNode(iovar, 0);
                                Expect(iovar, 438);
                                theList.AddFrom(iovar);
                }

                iovar.CopyFrom(iovar_backup);
                if (CheckLAToken(iovar, new int[] { 439 })) {
                                AddWayNode(iovar, 1);
                                Expect(iovar, 439);
                                theList.AddFrom(iovar);
                }

                iovar.MoveFrom(theList);
            }
            finally
            {
                Helpers.WayPointListCache.Put(theList);
            }
            }
            finally
            {
            Helpers.WayPointListCache.Put(iovar_backup);
            }
        }




        /// <summary>
        /// Same two-way choice on 438 and 439; this copy is the one ParseWayPointChain calls at the
        /// end of its parse branch.
        /// </summary>
        protected void ParseOptionalTokenPairC(WayPointList iovar)
        {
            if (iovar.Count == 0)
            return;

            WayPointList iovar_backup = Helpers.WayPointListCache.Get();
            iovar_backup.MoveFrom(iovar);

            try
            {
            WayPointList theList = Helpers.WayPointListCache.Get();

            try
            {
                iovar.CopyFrom(iovar_backup);
                if (CheckLAToken(iovar, new int[] { 438 })) {
                                AddWayNode(iovar, 0);
                                Expect(iovar, 438);
                                theList.AddFrom(iovar);
                }

                iovar.CopyFrom(iovar_backup);
                if (CheckLAToken(iovar, new int[] { 439 })) {
                                AddWayNode(iovar, 1);
                                Expect(iovar, 439);
                                theList.AddFrom(iovar);
                }

                iovar.MoveFrom(theList);
            }
            finally
            {
                Helpers.WayPointListCache.Put(theList);
            }
            }
            finally
            {
            Helpers.WayPointListCache.Put(iovar_backup);
            }
        }




        /// <summary>
        /// Same two-way choice on 438 and 439 with the same branch numbering and cache handling as
        /// the other pair rules.
        /// </summary>
        protected void ParseOptionalTokenPairD(WayPointList iovar)
        {
            if (iovar.Count == 0)
            return;

            WayPointList iovar_backup = Helpers.WayPointListCache.Get();
            iovar_backup.MoveFrom(iovar);

            try
            {
            WayPointList theList = Helpers.WayPointListCache.Get();

            try
            {
                iovar.CopyFrom(iovar_backup);
                if (CheckLAToken(iovar, new int[] { 438 })) {
                                AddWayNode(iovar, 0);
                                Expect(iovar, 438);
                                theList.AddFrom(iovar);
                }

                iovar.CopyFrom(iovar_backup);
                if (CheckLAToken(iovar, new int[] { 439 })) {
                                AddWayNode(iovar, 1);
                                Expect(iovar, 439);
                                theList.AddFrom(iovar);
                }

                iovar.MoveFrom(theList);
            }
            finally
            {
                Helpers.WayPointListCache.Put(theList);
            }
            }
            finally
            {
            Helpers.WayPointListCache.Put(iovar_backup);
            }
        }




        /// <summary>
        /// Two-way choice between token 278 (branch 0) and token 122 (branch 1), each consumed with
        /// Expect.
        /// </summary>
        protected void ParseKeywordChoicePair(WayPointList iovar)
        {
            if (iovar.Count == 0)
            return;

            WayPointList iovar_backup = Helpers.WayPointListCache.Get();
            iovar_backup.MoveFrom(iovar);

            try
            {
            WayPointList theList = Helpers.WayPointListCache.Get();

            try
            {
                iovar.CopyFrom(iovar_backup);
                if (CheckLAToken(iovar, new int[] { 278 })) {
                                AddWayNode(iovar, 0);
                                Expect(iovar, 278);
                                theList.AddFrom(iovar);
                }

                iovar.CopyFrom(iovar_backup);
                if (CheckLAToken(iovar, new int[] { 122 })) {
                                AddWayNode(iovar, 1);
                                Expect(iovar, 122);
                                theList.AddFrom(iovar);
                }

                iovar.MoveFrom(theList);
            }
            finally
            {
                Helpers.WayPointListCache.Put(theList);
            }
            }
            finally
            {
            Helpers.WayPointListCache.Put(iovar_backup);
            }
        }




        /// <summary>
        /// Choice between two sub-rules: branch 0 runs ParseUpdateBody, branch 1 runs
        /// ParseQueryStartWithBody. Both start from the same saved input.
        /// </summary>
        protected void ParseLeadingTermOrOperand(WayPointList iovar)
        {
            if (iovar.Count == 0)
            return;

            WayPointList iovar_backup = Helpers.WayPointListCache.Get();
            iovar_backup.MoveFrom(iovar);

            try
            {
            WayPointList theList = Helpers.WayPointListCache.Get();

            try
            {
                iovar.CopyFrom(iovar_backup);
                // The two lookahead sets overlap; for example 89, 235 and 173 appear in both, so
                // with one of those ids next both branches run and theList ends up holding the
                // paths of both.
                if (CheckLAToken(iovar, new int[] { 399, 345, 367, 45, 91, 258, 370, 124, 355, 417, 384, 374, 400, 379, 394, 375, 420, 340, 342, 362, 385, 431, 171, 373, 403, 354, 371, 186, 387, 350, 411, 376, 425, 383, 368, 396, 361, 341, 390, 402, 363, 415, 414, 277, 428, 401, 347, 392, 407, 357, 391, 26, 365, 142, 173, 359, 189, 364, 158, 395, 378, 426, 382, 410, 366, 344, 196, 377, 346, 424, 240, 435, 436, 404, 358, 360, 409, 397, 372, 432, 427, 423, 416, 408, 388, 353, 437, 398, 422, 89, 106, 381, 418, 369, 421, 389, 405, 34, 266, 406, 434, 430, 351, 349, 380, 429, 393, 253, 386, 343, 419, 413, 303, 348, 235, 352, 433, 412, 356 })) {
                                AddWayNode(iovar, 0);
                                ParseUpdateBody(iovar);
                                theList.AddFrom(iovar);
                }

                // Branch 1 starts from a fresh copy of the backup, so whatever ParseUpdateBody did
                // to iovar has no effect here.
                iovar.CopyFrom(iovar_backup);
                if (CheckLAToken(iovar, new int[] { 13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4 })) {
                                AddWayNode(iovar, 1);
                                ParseQueryStartWithBody(iovar);
                                theList.AddFrom(iovar);
                }

                iovar.MoveFrom(theList);
            }
            finally
            {
                Helpers.WayPointListCache.Put(theList);
            }
            }
            finally
            {
            Helpers.WayPointListCache.Put(iovar_backup);
            }
        }




        /// <summary>
        /// Two alternatives: the single token 315 (branch 0), or an optional clause tail followed
        /// by ParseAliasPart (branch 1).
        /// </summary>
        protected void ParseTrailingClauseGroup(WayPointList iovar)
        {
            if (iovar.Count == 0)
            return;

            WayPointList iovar_backup = Helpers.WayPointListCache.Get();
            iovar_backup.MoveFrom(iovar);

            try
            {
            WayPointList theList = Helpers.WayPointListCache.Get();

            try
            {
                iovar.CopyFrom(iovar_backup);
                // Branch 0 is only the one token, consumed by Expect right after the check.
                if (CheckLAToken(iovar, new int[] { 315 })) {
                                AddWayNode(iovar, 0);
                                Expect(iovar, 315);
                                theList.AddFrom(iovar);
                }

                iovar.CopyFrom(iovar_backup);
                // The two sub-rules run in sequence on the same list: ParseAliasPart sees the
                // paths ParseOptionalClauseTail left, including its skip paths.
                if (CheckLAToken(iovar, new int[] { 396, 169, 69, 192, 240, 401, 391, 135, 100, 7, 16, 173, 193, 188, 37, 191, 96, 167, 91, 4, 78, 220, 342, 264, 361, 168, 12, 5, 161, 414, 147, 156, 172, 40, 360, 67, 303, 424, 114, 419, 292, 335, 415, 118, 18, 358, 26, 410, 354, 138, 151, 397, 124, 24, 157, 51, 241, 215, 209, 418, 164, 190, 402, 395, 262, 177, 388, 82, 101, 144, 244, 432, 25, 77, 165, 221, 213, 136, 166, 143, 50, 8, 382, 301, 326, 68, 75, 305, 83, 43, 352, 404, 430, 339, 227, 369, 61, 98, 94, 159, 398, 217, 340, 199, 22, 39, 23, 368, 235, 186, 139, 333, 49, 14, 232, 92, 374, 137, 162, 130, 11, 29, 212, 258, 9, 371, 116, 416, 285, 30, 214, 224, 295, 35, 319, 242, 121, 53, 253, 189, 19, 131, 343, 420, 257, 400, 357, 390, 109, 174, 417, 353, 80, 273, 278, 65, 393, 97, 266, 171, 129, 351, 383, 110, 300, 73, 64, 366, 72, 389, 178, 202, 385, 216, 203, 355, 338, 332, 230, 239, 142, 154, 299, 57, 17, 284, 259, 325, 207, 381, 431, 104, 334, 280, 282, 370, 222, 70, 405, 141, 281, 286, 115, 13, 387, 291, 140, 81, 102, 79, 76, 55, 254, 283, 302, 45, 149, 122, 345, 87, 428, 194, 277, 270, 293, 180, 34, 163, 245, 434, 211, 59, 346, 384, 125, 218, 175, 113, 106, 155, 183, 261, 44, 132, 276, 365, 297, 347, 197, 379, 246, 408, 348, 10, 84, 195, 272, 103, 238, 429, 359, 250, 392, 427, 225, 341, 128, 185, 2, 394, 375, 426, 33, 112, 313, 58, 105, 274, 403, 170, 219, 93, 145, 54, 210, 41, 271, 265, 255, 153, 228, 146, 117, 367, 229, 324, 298, 349, 66, 260, 279, 362, 48, 425, 234, 243, 152, 127, 63, 294, 99, 89, 206, 47, 200, 252, 148, 28, 181, 356, 306, 406, 134, 380, 31, 46, 231, 71, 32, 226, 123, 158, 288, 196, 422, 323, 376, 407, 296, 56, 249, 413, 38, 111, 263, 290, 268, 88, 275, 119, 74, 350, 312, 247, 363, 108, 182, 411, 322, 435, 377, 399, 256, 86, 27, 320, 42, 304, 3, 126, 289, 344, 378, 187, 198, 421, 179, 287, 248, 364, 20, 184, 409, 386, 95, 433, 267, 21, 107, 15, 372, 251, 423, 6, 62, 436, 85, 201, 160, 237, 437, 120, 269, 412, 176, 36, 223, 60, 373, 321, 90, 233, 236, 52, 133 })) {
                                AddWayNode(iovar, 1);
                                ParseOptionalClauseTail(iovar);
                                ParseAliasPart(iovar);
                                theList.AddFrom(iovar);
                }

                iovar.MoveFrom(theList);
            }
            finally
            {
                Helpers.WayPointListCache.Put(theList);
            }
            }
            finally
            {
            Helpers.WayPointListCache.Put(iovar_backup);
            }
        }




        /// <summary>
        /// Optional rule whose skip and parse checks use different sets: the skip path is kept for
        /// the large set, and the parse path is taken for 26 or 106 and then handed to
        /// ParseOptionalTokenPairE.
        /// </summary>
        protected void ParseOptionalClauseTail(WayPointList iovar)
        {
            if (iovar.Count == 0)
            return;

            WayPointList newList = Helpers.WayPointListCache.Get();

            try
            {
            newList.CopyFrom(iovar);
            // The skip set contains 26 and 106 as well, so with either of those next, both the
            // skip path (0) and the parse path (1) survive.
            if (CheckLAToken(newList, new int[] { 396, 169, 69, 192, 240, 401, 391, 135, 100, 7, 16, 173, 193, 188, 37, 191, 96, 167, 91, 4, 78, 220, 342, 264, 361, 168, 12, 5, 161, 414, 147, 156, 172, 40, 360, 67, 303, 424, 114, 419, 292, 335, 415, 118, 18, 358, 26, 410, 354, 138, 151, 397, 124, 24, 157, 51, 241, 215, 209, 418, 164, 190, 402, 395, 262, 177, 388, 82, 101, 144, 244, 432, 25, 77, 165, 221, 213, 136, 166, 143, 50, 8, 382, 301, 326, 68, 75, 305, 83, 43, 352, 404, 430, 339, 227, 369, 61, 98, 94, 159, 398, 217, 340, 199, 22, 39, 23, 368, 235, 186, 139, 333, 49, 14, 232, 92, 374, 137, 162, 130, 11, 29, 212, 258, 9, 371, 116, 416, 285, 30, 214, 224, 295, 35, 319, 242, 121, 53, 253, 189, 19, 131, 343, 420, 257, 400, 357, 390, 109, 174, 417, 353, 80, 273, 278, 65, 393, 97, 266, 171, 129, 351, 383, 110, 300, 73, 64, 366, 72, 389, 178, 202, 385, 216, 203, 355, 338, 332, 230, 239, 142, 154, 299, 57, 17, 284, 259, 325, 207, 381, 431, 104, 334, 280, 282, 370, 222, 70, 405, 141, 281, 286, 115, 13, 387, 291, 140, 81, 102, 79, 76, 55, 254, 283, 302, 45, 149, 122, 345, 87, 428, 194, 277, 270, 293, 180, 34, 163, 245, 434, 211, 59, 346, 384, 125, 218, 175, 113, 106, 155, 183, 261, 44, 132, 276, 365, 297, 347, 197, 379, 246, 408, 348, 10, 84, 195, 272, 103, 238, 429, 359, 250, 392, 427, 225, 341, 128, 185, 2, 394, 375, 426, 33, 112, 313, 58, 105, 274, 403, 170, 219, 93, 145, 54, 210, 41, 271, 265, 255, 153, 228, 146, 117, 367, 229, 324, 298, 349, 66, 260, 279, 362, 48, 425, 234, 243, 152, 127, 63, 294, 99, 89, 206, 47, 200, 252, 148, 28, 181, 356, 306, 406, 134, 380, 31, 46, 231, 71, 32, 226, 123, 158, 288, 196, 422, 323, 376, 407, 296, 56, 249, 413, 38, 111, 263, 290, 268, 88, 275, 119, 74, 350, 312, 247, 363, 108, 182, 411, 322, 435, 377, 399, 256, 86, 27, 320, 42, 304, 3, 126, 289, 344, 378, 187, 198, 421, 179, 287, 248, 364, 20, 184, 409, 386, 95, 433, 267, 21, 107, 15, 372, 251, 423, 6, 62, 436, 85, 201, 160, 237, 437, 120, 269, 412, 176, 36, 223, 60, 373, 321, 90, 233, 236, 52, 133 })) {
                        AddWayNode(newList, 0);
            }

            // Only ids 26 and 106 enter the parse branch; ParseOptionalTokenPairE then picks
            // between them.
            if (CheckLAToken(iovar, new int[] { 26, 106 })) {
                        AddWayNode(iovar, 1);
                ParseOptionalTokenPairE( iovar);
            }

            // Merging after the parse keeps the skip paths out of ParseOptionalTokenPairE.
            iovar.AddFrom(newList);
            }
            finally
            {
            Helpers.WayPointListCache.Put(newList);
            }
        }




        /// <summary>
        /// Choice between token 26 (branch 0) and token 106 (branch 1); it is reached from
        /// ParseOptionalClauseTail, whose check already limits the input to these two ids.
        /// </summary>
        protected void ParseOptionalTokenPairE(WayPointList iovar)
        {
            if (iovar.Count == 0)
            return;

            WayPointList iovar_backup = Helpers.WayPointListCache.Get();
            iovar_backup.MoveFrom(iovar);

            try
            {
            WayPointList theList = Helpers.WayPointListCache.Get();

            try
            {
                iovar.CopyFrom(iovar_backup);
                if (CheckLAToken(iovar, new int[] { 26 })) {
                                AddWayNode(iovar, 0);
                                Expect(iovar, 26);
                                theList.AddFrom(iovar);
                }

                iovar.CopyFrom(iovar_backup);
                if (CheckLAToken(iovar, new int[] { 106 })) {
                                AddWayNode(iovar, 1);
                                Expect(iovar, 106);
                                theList.AddFrom(iovar);
                }

                iovar.MoveFrom(theList);
            }
            finally
            {
                Helpers.WayPointListCache.Put(theList);
            }
            }
            finally
            {
            Helpers.WayPointListCache.Put(iovar_backup);
            }
        }




        /// <summary>
        /// Three-way choice among tokens 333, 334 and 335, marked 0, 1 and 2 in that order and
        /// consumed with Expect.
        /// </summary>
        protected void ParseThreeTokenChoice(WayPointList iovar)
        {
            if (iovar.Count == 0)
            return;

            WayPointList iovar_backup = Helpers.WayPointListCache.Get();
            iovar_backup.MoveFrom(iovar);

            try
            {
            WayPointList theList = Helpers.WayPointListCache.Get();

            try
            {
                iovar.CopyFrom(iovar_backup);
                if (CheckLAToken(iovar, new int[] { 333 })) {
                                AddWayNode(iovar, 0);
                                Expect(iovar, 333);
                                theList.AddFrom(iovar);
                }

                iovar.CopyFrom(iovar_backup);
                if (CheckLAToken(iovar, new int[] { 334 })) {
                                AddWayNode(iovar, 1);
                                Expect(iovar, 334);
                                theList.AddFrom(iovar);
                }

                iovar.CopyFrom(iovar_backup);
                if (CheckLAToken(iovar, new int[] { 335 })) {
                                // The third alternative is marked 2: AddWayNode numbers
                                // alternatives in the order they are written, so adding or
                                // reordering one shifts the numbers that follow.
                                AddWayNode(iovar, 2);
                                Expect(iovar, 335);
                                theList.AddFrom(iovar);
                }

                iovar.MoveFrom(theList);
            }
            finally
            {
                Helpers.WayPointListCache.Put(theList);
            }
            }
            finally
            {
            Helpers.WayPointListCache.Put(iovar_backup);
            }
        }




        /// <summary>
        /// Optional terminator: the skip path is kept when 338 is next, and the parse path consumes
        /// 337. Because the sets differ, at most one of the two branches applies to a given
        /// lookahead id.
        /// </summary>
        protected void ParseOptionalTerminator(WayPointList iovar)
        {
            if (iovar.Count == 0)
            return;

            WayPointList newList = Helpers.WayPointListCache.Get();

            try
            {
            newList.CopyFrom(iovar);
            // The skip branch only marks node 0; it consumes no token.
            if (CheckLAToken(newList, new int[] { 338 })) {
                        AddWayNode(newList, 0);
            }

            // Example: with 337 next, only this branch runs, so iovar has 337 consumed and newList
            // stays unmarked before the merge below.
            if (CheckLAToken(iovar, new int[] { 337 })) {
                        AddWayNode(iovar, 1);
                Expect(iovar, 337);
            }

            // newList is appended whether or not 338 matched; only the AddWayNode mark depends on
            // that check.
            iovar.AddFrom(newList);
            }
            finally
            {
            Helpers.WayPointListCache.Put(newList);
            }
        }




        /// <summary>
        /// Choice between ParseUnionChain (branch 0) and ParseOptionalPart (branch 1), each on its
        /// own copy of the input.
        /// </summary>
        protected void ParseExpressionList(WayPointList iovar)
        {
            if (iovar.Count == 0)
            return;

            WayPointList iovar_backup = Helpers.WayPointListCache.Get();
            iovar_backup.MoveFrom(iovar);

            try
            {
            WayPointList theList = Helpers.WayPointListCache.Get();

            try
            {
                iovar.CopyFrom(iovar_backup);
                // The first set contains every id of the second (13, 6, 334 and so on), so
                // whenever branch 1 passes its check, branch 0 also runs, and both results are
                // gathered.
                if (CheckLAToken(iovar, new int[] { 56, 399, 345, 335, 367, 45, 91, 258, 370, 124, 339, 5, 355, 417, 384, 374, 400, 379, 394, 375, 420, 340, 14, 342, 362, 385, 431, 19, 4, 171, 373, 403, 354, 371, 186, 387, 350, 411, 376, 15, 425, 383, 368, 396, 361, 341, 390, 402, 363, 415, 414, 277, 428, 401, 347, 392, 407, 357, 391, 26, 365, 13, 142, 173, 359, 189, 364, 158, 17, 395, 378, 426, 382, 410, 366, 21, 344, 196, 377, 346, 424, 240, 435, 436, 404, 358, 360, 18, 409, 397, 372, 432, 427, 423, 416, 408, 388, 353, 140, 437, 193, 398, 422, 89, 106, 381, 334, 418, 369, 421, 389, 333, 16, 405, 34, 266, 406, 434, 430, 351, 349, 6, 380, 429, 393, 253, 386, 343, 419, 413, 303, 348, 338, 235, 20, 352, 433, 412, 356 })) {
                                AddWayNode(iovar, 0);
                                ParseUnionChain(iovar);
                                theList.AddFrom(iovar);
                }

                iovar.CopyFrom(iovar_backup);
                if (CheckLAToken(iovar, new int[] { 13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4 })) {
                                AddWayNode(iovar, 1);
                                ParseOptionalPart(iovar);
                                theList.AddFrom(iovar);
                }

                iovar.MoveFrom(theList);
            }
            finally
            {
                Helpers.WayPointListCache.Put(theList);
            }
            }
            finally
            {
            Helpers.WayPointListCache.Put(iovar_backup);
            }
        }




        /// <summary>
        /// Choice between ParseDeleteBody (branch 0) and ParseFourWayChoice (branch 1), with
        /// lookahead sets that share ids such as 193, 89 and 56.
        /// </summary>
        protected void ParseColumnDefinitionGroup(WayPointList iovar)
        {
            if (iovar.Count == 0)
            return;

            WayPointList iovar_backup = Helpers.WayPointListCache.Get();
            iovar_backup.MoveFrom(iovar);

            try
            {
            WayPointList theList = Helpers.WayPointListCache.Get();

            try
            {
                iovar.CopyFrom(iovar_backup);
                if (CheckLAToken(iovar, new int[] { 13, 6, 334, 339, 335, 14, 193, 5, 19, 21, 20, 333, 18, 89, 235, 15, 173, 16, 17, 338, 56, 140, 4 })) {
                                AddWayNode(iovar, 0);
                                ParseDeleteBody(iovar);
                                theList.AddFrom(iovar);
                }

                iovar.CopyFrom(iovar_backup);
                // This set is the union of the four sets tested inside ParseFourWayChoice, so
                // passing here leads into at least one of its alternatives.
                if (CheckLAToken(iovar, new int[] { 125, 57, 230, 193, 93, 159, 266, 108, 158, 94, 294, 43, 89, 191, 251, 56, 267, 201 })) {
                                AddWayNode(iovar, 1);
                                ParseFourWayChoice(iovar);
                                theList.AddFrom(iovar);
                }

                iovar.MoveFrom(theList);
            }
            finally
            {
                Helpers.WayPointListCache.Put(theList);
            }
            }
            finally
            {
            Helpers.WayPointListCache.Put(iovar_backup);
            }
        }




        /// <summary>
        /// Four alternatives. One branch is ParseSixWayChoice; the others each run a fixed sequence
        /// of two or three sub-rules on the same list.
        /// </summary>
        protected void ParseFourWayChoice(WayPointList iovar)
        {
            if (iovar.Count == 0)
            return;

            WayPointList iovar_backup = Helpers.WayPointListCache.Get();
            iovar_backup.MoveFrom(iovar);

            try
            {
            WayPointList theList = Helpers.WayPointListCache.Get();

            try
            {
                iovar.CopyFrom(iovar_backup);
                // The six ids here are exactly the ones ParseSixWayChoice tests one by one.
                if (CheckLAToken(iovar, new int[] { 159, 158, 230, 251, 108, 89 })) {
                                AddWayNode(iovar, 0);
                                ParseSixWayChoice(iovar);
                                theList.AddFrom(iovar);
                }

                iovar.CopyFrom(iovar_backup);
                // The value rule runs first and ParseParenthesizedLength second, so the length
                // part sees the paths the value rule produced.
                if (CheckLAToken(iovar, new int[] { 43, 56, 57, 125, 191, 193, 294 })) {
                                AddWayNode(iovar, 1);
                                ParseValueExpression2(iovar);
                                ParseParenthesizedLength(iovar);
                                theList.AddFrom(iovar);
                }

                iovar.CopyFrom(iovar_backup);
                // Branch 2 parses through ParseComparisonOperator2 and then
                // ParseParenthesizedTypeList.
                if (CheckLAToken(iovar, new int[] { 201, 93, 94 })) {
                                AddWayNode(iovar, 2);
                                ParseComparisonOperator2(iovar);
                                ParseParenthesizedTypeList(iovar);
                                theList.AddFrom(iovar);
                }

                iovar.CopyFrom(iovar_backup);
                // Branch 3 chains three rules; if any of them leaves iovar empty, the ones after
                // it return at once because of their empty-list guard.
                if (CheckLAToken(iovar, new int[] { 266, 267 })) {
                                AddWayNode(iovar, 3);
                                ParseKeywordChoice(iovar);
                                ParseParenthesizedPrecision(iovar);
                                ParseKeywordSequence(iovar);
                                theList.AddFrom(iovar);
                }

                iovar.MoveFrom(theList);
            }
            finally
            {
                Helpers.WayPointListCache.Put(theList);
            }
            }
            finally
            {
            Helpers.WayPointListCache.Put(iovar_backup);
            }
        }




        /// <summary>
        /// Six-way choice, one alternative per token id (158, 159, 251, 230, 108, 89), marked 0
        /// through 5 in that order.
        /// </summary>
        protected void ParseSixWayChoice(WayPointList iovar)
        {
            if (iovar.Count == 0)
            return;

            WayPointList iovar_backup = Helpers.WayPointListCache.Get();
            iovar_backup.MoveFrom(iovar);

            try
            {
            WayPointList theList = Helpers.WayPointListCache.Get();

            try
            {
                iovar.CopyFrom(iovar_backup);
                if (CheckLAToken(iovar, new int[] { 158 })) {
                                AddWayNode(iovar, 0);
                                Expect(iovar, 158);
                                theList.AddFrom(iovar);
                }

                iovar.CopyFrom(iovar_backup);
                if (CheckLAToken(iovar, new int[] { 159 })) {
                                AddWayNode(iovar, 1);
                                Expect(iovar, 159);
                                theList.AddFrom(iovar);
                }

                iovar.CopyFrom(iovar_backup);
                if (CheckLAToken(iovar, new int[] { 251 })) {
                                AddWayNode(iovar, 2);
                                Expect(iovar, 251);
                                theList.AddFrom(iovar);
                }

                iovar.CopyFrom(iovar_backup);
                if (CheckLAToken(iovar, new int[] { 230 })) {
                                AddWayNode(iovar, 3);
                                Expect(iovar, 230);
                                theList.AddFrom(iovar);
                }

                iovar.CopyFrom(iovar_backup);
                // Branch 4 is the only alternative here that consumes two tokens: a 108 checked by
                // lookahead, then 220 expected straight after it.
                if (CheckLAToken(iovar, new int[] { 108 })) {
                                AddWayNode(iovar, 4);
                                Expect(iovar, 108);
                                Expect(iovar, 220);
                                theList.AddFrom(iovar);
                }

                iovar.CopyFrom(iovar_backup);
                // Last alternative, marked 5; like the others it starts from the backup, so an
                // earlier alternative that also matches does not consume this token first.
                if (CheckLAToken(iovar, new int[] { 89 })) {
                                AddWayNode(iovar, 5);
                                Expect(iovar, 89);
                                theList.AddFrom(iovar);
                }

                iovar.MoveFrom(theList);
            }
            finally
            {
                Helpers.WayPointListCache.Put(theList);
            }
            }
            finally
            {
            Helpers.WayPointListCache.Put(iovar_backup);
            }
        }

}
}
