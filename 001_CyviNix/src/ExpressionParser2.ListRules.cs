/*
 * Grammar rules that advance a whole set of parse positions (way points) together instead of a
 * single cursor, so several candidate paths through the input are carried at once. Each rule takes
 * the incoming WayPointList, returns at once when it is empty, and leaves in it the positions
 * reached after the rule, each tagged by AddWayNode with the index of the branch it took. Three
 * shapes recur: optional parts merge a skip path with a matched path, alternatives run each branch
 * from the same saved start and pool what is left, and lists loop until no position goes on.
 * Scratch lists come from WayPointListCache and go back in finally blocks, so rules can call each
 * other recursively without draining the cache.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class ExpressionParser2 : BaseParser {
    /// <summary>
    /// Parses zero or more items, each a row value followed by token 91. Positions at which the
    /// list may stop are gathered in backup, which becomes the result, so a list with no items is
    /// accepted as well.
    /// </summary>
    protected void ParseSelectItemList(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }

        // Pooled scratch list; the finally block returns it to WayPointListCache even if a nested
        // rule throws.
        WayPointList backup = WayPointListCache.Get();
        try {
            // Starting backup as a copy of the input is what makes zero items a valid outcome: the
            // untouched start positions are already among the end positions.
            backup.CopyFrom(ways);
            // Unlike most optional rules here, the skip path is tagged with branch 0 only when
            // backup passes the same lookahead set the loop uses, not unconditionally.
            if (CheckLAToken(backup, new int[] { 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185 })) {
                AddWayNode(backup, 0);
            }

            // Each pass tries one more item and ListAddWithWayNode appends the positions after it
            // to backup with branch 0. The loop exits only when ways is empty, so it relies on the
            // lookahead check and the nested calls dropping positions that cannot go on. For two
            // items, pass one records the positions after item one, pass two those after item two,
            // and the loop then ends once no position is left in ways.
            do {
                if (CheckLAToken(ways, new int[] { 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185 })) {
                    AddWayNode(ways, 1);
                    ParseRowValue(ways);
                    Expect(ways, 91);
                    ListAddWithWayNode(backup, ways, 0);
                }
            } while (ways.Count != 0);
            
            // ways is empty here by the loop condition, so after the move it holds exactly the
            // positions collected in backup.
            ways.MoveFrom(backup);
        }
        finally {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Optional sequence: a cast term followed by any number of comma-separated terms. The skip
    /// path is the copied input tagged 0 and the matched path is tagged 1; merging them lets
    /// callers see positions both before and after the optional part.
    /// </summary>
    protected void ParseFromItemList(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }

        WayPointList backup = WayPointListCache.Get();
        try {
            backup.CopyFrom(ways);
            // Unconditional, so every start position keeps the option of skipping this part.
            AddWayNode(backup, 0);

            // Only positions whose next token is in this set take branch 1; the rest reach the
            // result only through backup.
            if (CheckLAToken(ways, new int[] { 145, 24, 213, 105, 7, 89, 209, 74, 184, 170, 228, 161, 188, 196, 165, 223, 60, 140, 73, 224, 158, 141, 203, 171, 210, 148, 1, 53, 208, 16, 3, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 127, 149, 237, 150, 231, 9, 212, 200, 191, 164, 198, 178, 42, 168, 134, 103, 195, 10, 222, 215, 154, 179, 220, 232, 128, 67, 12, 242, 21, 78, 229, 138, 14, 199, 20, 132, 156, 197, 99, 234, 143, 19, 2, 91, 205, 226, 216, 80, 219, 201, 206, 214, 238, 102, 157, 194, 172, 85, 115, 193, 135, 151, 18, 101, 217, 100, 93, 233, 192, 61, 79, 8, 139, 207, 133, 218, 166, 22, 155, 202, 169, 146, 131, 69, 5, 162, 92, 75, 235, 186, 243, 175, 221, 15, 230, 236, 189, 4, 147, 23, 239, 240, 104, 81, 94, 130, 144, 68, 211, 97, 153, 77, 187, 225, 204, 11, 227, 6, 152, 167, 160, 129 })) {
                AddWayNode(ways, 1);
                ParseCastTerm(ways);
                ParseCommaSeparatedTerms(ways);
            }
            // Appending keeps both outcomes. With 3 input positions of which 2 pass the lookahead,
            // ways ends with whatever the 2 matched paths leave after parsing plus the 3 skip
            // positions.
            ways.AddFrom(backup);
        }
        finally {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Zero or more repetitions of token 32 followed by a cast term, built like ParseSelectItemList
    /// except that the skip path in backup is always tagged with branch 0.
    /// </summary>
    protected void ParseCommaSeparatedTerms(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }

        WayPointList backup = WayPointListCache.Get();
        try {
            backup.CopyFrom(ways);
            AddWayNode(backup, 0);

            do {
                // Only token 32 can start another repetition; Expect consumes it before the cast
                // term is parsed, since the lookahead check leaves positions where they are.
                if (CheckLAToken(ways, new int[] { 32 })) {
                    AddWayNode(ways, 1);
                    Expect(ways, 32);
                    ParseCastTerm(ways);
                    ListAddWithWayNode(backup, ways, 0);
                }
            } while (ways.Count != 0);
            
            // The loop only ends with ways empty, so after the move ways holds just the positions
            // gathered in backup.
            ways.MoveFrom(backup);
        }
        finally {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Three-way alternative. backup keeps the untouched start positions and each branch restarts
    /// from a fresh copy, so one branch's progress cannot leak into another; result gathers what
    /// every branch leaves.
    /// </summary>
    protected void ParseTableReference(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }

        WayPointList backup = WayPointListCache.Get();
        try {
            // A move suffices here because ways is refilled from backup before each branch, so its
            // own contents need not survive.
            backup.MoveFrom(ways);

            WayPointList result = WayPointListCache.Get();
            try {
                ways.CopyFrom(backup);

                // Branch 0: a lone token 53, checked and then consumed by Expect.
                if (CheckLAToken(ways, new int[] { 53 })) {
                    AddWayNode(ways, 0);
                    Expect(ways, 53);
                    result.AddFrom(ways);
                }

                // Reset before each branch; without it the next branch would start where the
                // previous one stopped instead of at the rule's start.
                ways.CopyFrom(backup);

                // This set is the item set with token 91 added; branch 1 parses a function call
                // that must be followed by token 54.
                if (CheckLAToken(ways, new int[] { 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 91, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185 })) {
                    AddWayNode(ways, 1);
                    ParseFunctionCall(ways);
                    Expect(ways, 54);
                    result.AddFrom(ways);
                }

                ways.CopyFrom(backup);

                // Branch 2 uses a much wider set that overlaps the others, so one start position
                // can run down several branches. A position whose next token is 1 passes both the
                // branch 1 and branch 2 checks, and result can keep positions from each.
                if (CheckLAToken(ways, new int[] { 145, 24, 213, 105, 135, 7, 240, 89, 209, 184, 170, 161, 188, 196, 165, 18, 60, 140, 143, 158, 141, 203, 171, 210, 148, 228, 53, 208, 16, 190, 185, 87, 137, 136, 159, 241, 17, 174, 173, 13, 1, 149, 237, 150, 231, 9, 224, 200, 191, 164, 198, 21, 74, 42, 168, 218, 103, 235, 10, 222, 215, 154, 179, 220, 232, 128, 67, 195, 242, 3, 12, 229, 138, 14, 199, 20, 132, 156, 197, 99, 212, 19, 91, 205, 226, 2, 23, 219, 201, 73, 214, 238, 102, 157, 80, 194, 172, 85, 115, 193, 127, 151, 78, 101, 217, 100, 216, 206, 93, 233, 192, 61, 79, 8, 139, 207, 133, 4, 166, 22, 155, 202, 169, 146, 131, 69, 5, 162, 92, 75, 243, 186, 175, 221, 15, 230, 234, 236, 189, 147, 239, 152, 104, 81, 77, 94, 130, 144, 204, 134, 211, 97, 153, 223, 187, 225, 11, 227, 6, 178, 167, 68, 160, 129 })) {
                    AddWayNode(ways, 2);
                    ParseValueExpression(ways);
                    ParseOptionalSuffix(ways);
                    result.AddFrom(ways);
                }

                // Example: if branch 0 leaves 1 position, branch 1 none and branch 2 leaves 2,
                // ways ends with 3 positions.
                ways.MoveFrom(result);
            }
            finally {
                // result was taken from the cache after backup and is given back first, matching
                // the nesting of the try blocks.
                WayPointListCache.Put(result);
            }
        }
        finally {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Optional pair, ParseOptionalKeywordTerm then ParseDistinctPrefix, merged with the skip path
    /// tagged 0.
    /// </summary>
    protected void ParseOptionalSuffix(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }

        WayPointList backup = WayPointListCache.Get();
        try {
            backup.CopyFrom(ways);
            AddWayNode(backup, 0);

            // The set holds token 55, the token ParseOptionalKeywordTerm looks for, next to the
            // usual item tokens.
            if (CheckLAToken(ways, new int[] { 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 55, 197, 227, 212, 19, 201, 191, 198, 185, 217 }))
            {
                AddWayNode(ways, 1);
                ParseOptionalKeywordTerm(ways);
                ParseDistinctPrefix(ways);
            }
            // Appended, so positions that skipped the pair and positions that parsed it are both
            // passed on.
            ways.AddFrom(backup);
        }
        finally {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Optional token 55. The skip path in backup is tagged 0 only when backup passes the item
    /// lookahead set; the matched path is tagged 1 and consumes 55.
    /// </summary>
    protected void ParseOptionalKeywordTerm(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }

        WayPointList backup = WayPointListCache.Get();
        try {
            backup.CopyFrom(ways);
            if (CheckLAToken(backup, new int[] { 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185 }))
            {
                AddWayNode(backup, 0);
            }

            if (CheckLAToken(ways, new int[] { 55 })) {
                AddWayNode(ways, 1);
                Expect(ways, 55);
            }
            // Both the skip and the matched positions go on to the caller.
            ways.AddFrom(backup);
        }
        finally {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Optional item: a repeated term, an optional head, then token 91, with the skip path tagged 0
    /// under the same conditional check used in ParseOptionalKeywordTerm.
    /// </summary>
    protected void ParseIndexedItem(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }

        WayPointList backup = WayPointListCache.Get();
        try {
            backup.CopyFrom(ways);

            if (CheckLAToken(backup, new int[] { 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185 }))
            {
                AddWayNode(backup, 0);
            }

            // This branch set is the item set with token 91 added, while the skip-path check above
            // uses the set without it.
            if (CheckLAToken(ways, new int[] { 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 91, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185 }))
            {
                AddWayNode(ways, 1);
                ParseRepeatedTerm(ways);
                ParseOptionalHead(ways);
                // ParseOptionalHead may match nothing when the next token is 91, which leaves that
                // token for this Expect.
                Expect(ways, 91);
            }
            ways.AddFrom(backup);
        }
        finally {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Runs at most once, with no loop: an optional term, an optional tail, then token 91, merged
    /// with a skip path.
    /// </summary>
    protected void ParseRepeatedTerm(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }

        WayPointList backup = WayPointListCache.Get();
        try {
            backup.CopyFrom(ways);

            // Here the skip-path check and the branch check use the same set, both including token
            // 91.
            if (CheckLAToken(backup, new int[] { 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 91, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185 }))
            {
                AddWayNode(backup, 0);
            }

            if (CheckLAToken(ways, new int[] { 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 91, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185 }))
            {
                AddWayNode(ways, 1);
                ParseTerm(ways);
                // When ParseOptionalTail takes its empty branch, token 91 is still next and is
                // consumed by the Expect below.
                ParseOptionalTail(ways);
                Expect(ways, 91);
            }
            ways.AddFrom(backup);
        }
        finally {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Optional term: an optional escape followed by token 91, with the same conditional skip
    /// tagging as the two rules above.
    /// </summary>
    protected void ParseTerm(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }

        WayPointList backup = WayPointListCache.Get();
        try {
            backup.CopyFrom(ways);

            if (CheckLAToken(backup, new int[] { 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 91, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185 }))
            {
                AddWayNode(backup, 0);
            }

            if (CheckLAToken(ways, new int[] { 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 91, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185 }))
            {
                AddWayNode(ways, 1);
                ParseOptionalEscape(ways);
                Expect(ways, 91);
            }
            ways.AddFrom(backup);
        }
        finally {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Two alternatives from the same start: a row value (branch 0), or an empty match allowed only
    /// when the next token is 91 (branch 1).
    /// </summary>
    protected void ParseOptionalEscape(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }

        WayPointList backup = WayPointListCache.Get();
        try {
            backup.MoveFrom(ways);

            WayPointList result = WayPointListCache.Get();
            try {
                ways.CopyFrom(backup);

                if (CheckLAToken(ways, new int[] { 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185 })) {
                    AddWayNode(ways, 0);
                    ParseRowValue(ways);
                    result.AddFrom(ways);
                }

                ways.CopyFrom(backup);

                // Branch 1 consumes nothing; positions whose next token is 91 pass through
                // unchanged apart from the tag, leaving that token for the caller's Expect(ways,
                // 91).
                if (CheckLAToken(ways, new int[] { 91 })) {
                    AddWayNode(ways, 1);
                    result.AddFrom(ways);
                }

                // Positions from both branches end up in ways; a position can appear through only
                // one of them, because token 91 is not in the branch 0 set.
                ways.MoveFrom(result);
            }
            finally {
                WayPointListCache.Put(result);
            }
        }
        finally {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Same two-branch shape as ParseOptionalEscape: a row value, or an empty match guarded by
    /// token 91, which ParseRepeatedTerm then expects.
    /// </summary>
    protected void ParseOptionalTail(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }

        WayPointList backup = WayPointListCache.Get();
        try {
            backup.MoveFrom(ways);

            WayPointList result = WayPointListCache.Get();
            try {
                ways.CopyFrom(backup);

                if (CheckLAToken(ways, new int[] { 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185 }))
                {
                    AddWayNode(ways, 0);
                    ParseRowValue(ways);
                    result.AddFrom(ways);
                }

                ways.CopyFrom(backup);

                // Empty branch: the position is tagged 1 and kept without consuming the 91.
                if (CheckLAToken(ways, new int[] { 91 }))
                {
                    AddWayNode(ways, 1);
                    result.AddFrom(ways);
                }

                ways.MoveFrom(result);
            }
            finally {
                WayPointListCache.Put(result);
            }
        }
        finally {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Same shape again, used by ParseIndexedItem ahead of its Expect(ways, 91).
    /// </summary>
    protected void ParseOptionalHead(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }

        WayPointList backup = WayPointListCache.Get();
        try {
            backup.MoveFrom(ways);

            WayPointList result = WayPointListCache.Get();
            try {
                ways.CopyFrom(backup);

                if (CheckLAToken(ways, new int[] { 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185 }))
                {
                    AddWayNode(ways, 0);
                    ParseRowValue(ways);
                    result.AddFrom(ways);
                }

                ways.CopyFrom(backup);

                // Empty branch guarded by token 91; nothing is consumed here.
                if (CheckLAToken(ways, new int[] { 91 }))
                {
                    AddWayNode(ways, 1);
                    result.AddFrom(ways);
                }

                ways.MoveFrom(result);
            }
            finally {
                WayPointListCache.Put(result);
            }
        }
        finally {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Zero or more comparison items, each starting with one of seven tokens. No Expect consumes
    /// the lookahead token, so ParseStringLiteral starts at it.
    /// </summary>
    protected void ParseComparisonOperatorList(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }

        WayPointList backup = WayPointListCache.Get();
        try {
            backup.CopyFrom(ways);
            AddWayNode(backup, 0);

            do {
                if (CheckLAToken(ways, new int[] { 61, 59, 32, 57, 62, 60, 58 })) {
                    AddWayNode(ways, 1);
                    ParseStringLiteral(ways);
                    ListAddWithWayNode(backup, ways, 0);
                }
            } while (ways.Count != 0);
            // ways is empty when the loop exits, so it ends with only the positions collected in
            // backup.
            ways.MoveFrom(backup);
        }
        finally {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Three alternatives: token 42 then a multiplicative tail; a function call, token 42, a
    /// parameter marker, token 43 and an optional trailing suffix; or a function call with an
    /// optional label. Branches 1 and 2 share one lookahead set, so both run on the same positions
    /// and result keeps what each leaves.
    /// </summary>
    protected void ParseRelationalExpression(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }

        WayPointList backup = WayPointListCache.Get();
        try {
            backup.MoveFrom(ways);

            WayPointList result = WayPointListCache.Get();
            try {
                ways.CopyFrom(backup);

                if (CheckLAToken(ways, new int[] { 42 })) {
                    AddWayNode(ways, 0);
                    Expect(ways, 42);
                    ParseMultiplicativeTail(ways);
                    result.AddFrom(ways);
                }

                // Reset so branch 1 starts from the rule's start, not after the 42 consumed by
                // branch 0.
                ways.CopyFrom(backup);

                if (CheckLAToken(ways, new int[] { 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 91, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185 }))
                {
                    AddWayNode(ways, 1);
                    ParseFunctionCall(ways);
                    Expect(ways, 42);
                    ParseParameterMarker(ways);
                    Expect(ways, 43);
                    // The suffix is optional, so positions are kept whether or not it matches.
                    ParseOptionalTrailingSuffix(ways);
                    result.AddFrom(ways);
                }

                ways.CopyFrom(backup);

                if (CheckLAToken(ways, new int[] { 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 91, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 217, 197, 227, 212, 19, 201, 191, 198, 185 }))
                {
                    AddWayNode(ways, 2);
                    ParseFunctionCall(ways);
                    // Branch 2 is branch 1's prefix without the bracketed parameter part; both can
                    // leave positions for the same input.
                    ParseOptionalLabel(ways);
                    result.AddFrom(ways);
                }

                ways.MoveFrom(result);
            }
            finally {
                WayPointListCache.Put(result);
            }
        }
        finally {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Two alternatives, both closing with token 43: a column reference (branch 0), or a join
    /// clause followed by an optional cast suffix (branch 1).
    /// </summary>
    protected void ParseMultiplicativeTail(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }

        WayPointList backup = WayPointListCache.Get();
        try {
            backup.MoveFrom(ways);

            WayPointList result = WayPointListCache.Get();
            try {
                ways.CopyFrom(backup);

                // Token 42 is in both this set and the branch 1 set, so a position whose next
                // token is 42 is tried down both branches.
                if (CheckLAToken(ways, new int[] { 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 91, 232, 233, 188, 17, 196, 193, 21, 216, 42, 229, 208, 217, 197, 227, 203, 212, 19, 201, 191, 198, 185 }))
                {
                    AddWayNode(ways, 0);
                    ParseColumnReference(ways);
                    Expect(ways, 43);
                    result.AddFrom(ways);
                }

                ways.CopyFrom(backup);

                if (CheckLAToken(ways, new int[] { 42, 50 })) {
                    AddWayNode(ways, 1);
                    ParseJoinClause(ways);
                    Expect(ways, 43);
                    ParseCastSuffix(ways);
                    result.AddFrom(ways);
                }

                // ways receives the positions left by both branches.
                ways.MoveFrom(result);
            }
            finally {
                WayPointListCache.Put(result);
            }
        }
        finally {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Optional interval term merged with the skip path tagged 0. ParseOptionalTrailingSuffix and
    /// ParseOptionalLabel have the same body and differ only in their callers.
    /// </summary>
    protected void ParseCastSuffix(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }
        
        WayPointList backup = WayPointListCache.Get();
        try {
            backup.CopyFrom(ways);
            AddWayNode(backup, 0);

            // The set includes token 55 next to the item tokens.
            if (CheckLAToken(ways, new int[] { 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 55, 197, 227, 212, 19, 201, 191, 198, 185, 217 })) {
                AddWayNode(ways, 1);
                ParseIntervalTerm(ways);
            }
            // Appended, so positions that skipped the interval term are kept along with those that
            // parsed it.
            ways.AddFrom(backup);
        }
        finally {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Same body as ParseCastSuffix; called after the bracketed branch of
    /// ParseRelationalExpression.
    /// </summary>
    protected void ParseOptionalTrailingSuffix(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }

        WayPointList backup = WayPointListCache.Get();
        try {
            backup.CopyFrom(ways);
            AddWayNode(backup, 0);

            if (CheckLAToken(ways, new int[] { 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 55, 197, 227, 212, 19, 201, 191, 198, 185, 217 }))
            {
                AddWayNode(ways, 1);
                ParseIntervalTerm(ways);
            }

            ways.AddFrom(backup);
        }
        finally {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Same body as ParseCastSuffix; called after the function call in branch 2 of
    /// ParseRelationalExpression.
    /// </summary>
    protected void ParseOptionalLabel(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }

        WayPointList backup = WayPointListCache.Get();
        try {
            backup.CopyFrom(ways);
            AddWayNode(backup, 0);

            if (CheckLAToken(ways, new int[] { 223, 230, 189, 18, 207, 224, 215, 221, 195, 210, 219, 218, 205, 214, 186, 231, 220, 194, 213, 225, 222, 187, 209, 228, 202, 20, 190, 200, 192, 211, 199, 206, 1, 226, 204, 2, 234, 232, 233, 188, 17, 196, 193, 21, 216, 203, 229, 208, 55, 197, 227, 212, 19, 201, 191, 198, 185, 217 }))
            {
                AddWayNode(ways, 1);
                ParseIntervalTerm(ways);
            }

            ways.AddFrom(backup);
        }
        finally {
            WayPointListCache.Put(backup);
        }
    }

    /// <summary>
    /// Three alternatives: token 32 then an identifier segment (branch 0); tokens 57 and 58 then a
    /// segment (branch 1); or a comparison tail starting with 59, 61, 62, 60 or 58, then 58, a
    /// segment, a bitwise tail, token 64 and a value expression (branch 2).
    /// </summary>
    protected void ParsePredicateSuffix(WayPointList ways) {
        if (ways.Count == 0) {
            return;
        }

        WayPointList backup = WayPointListCache.Get();
        try {
            backup.MoveFrom(ways);

            WayPointList result = WayPointListCache.Get();
            try {
                ways.CopyFrom(backup);

                if (CheckLAToken(ways, new int[] { 32 })) {
                    AddWayNode(ways, 0);
                    Expect(ways, 32);
                    ParseIdentifierSegment(ways);
                    result.AddFrom(ways);
                }

                ways.CopyFrom(backup);

                // Only a position whose next token is 57 enters here; Expect then consumes 57 and
                // 58 in that order.
                if (CheckLAToken(ways, new int[] { 57 })) {
                    AddWayNode(ways, 1);
                    Expect(ways, 57);
                    Expect(ways, 58);
                    ParseIdentifierSegment(ways);
                    result.AddFrom(ways);
                }

                ways.CopyFrom(backup);

                // A position whose next token is 58 enters branch 2 only, since branch 0 needs 32
                // and branch 1 needs 57.
                if (CheckLAToken(ways, new int[] { 59, 61, 62, 60, 58 })) {
                    AddWayNode(ways, 2);
                    ParseComparisonTail(ways);
                    Expect(ways, 58);
                    ParseIdentifierSegment(ways);
                    ParseBitwiseTail(ways);
                    // Token 64 must sit between the bitwise tail and the value expression; it is
                    // consumed here.
                    Expect(ways, 64);
                    ParseValueExpression(ways);
                    result.AddFrom(ways);
                }

                // ways receives the positions left by all three branches.
                ways.MoveFrom(result);
            }
            finally {
                WayPointListCache.Put(result);
            }
        }
        finally {
            WayPointListCache.Put(backup);
        }
    }
}
}
