/*
 * Parses operand-level parts of a query by carrying a whole set of parse positions, held in a
 * WayPointList, through each rule together instead of following one position at a time. Each
 * method takes the current set and leaves the advanced set in the same list, and an empty set
 * makes any method return at once. Optional parts save a copy as the skip path and merge it back
 * after the taken path. Choices restart from a saved start set for each alternative and merge the
 * results, and repeats collect finished positions in a done list while the working set still has
 * positions. Scratch lists come from WayPointListCache and go back in finally blocks, so each Get
 * is paired with a Put.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class QueryParser2 : BaseParser
{
    /// <summary>
    /// Optional sign. The skip path gets node 0 only when the next token is in the long list, and
    /// the taken path gets node 1 only on 77 or 78. Neither 77 nor 78 is in the long list, so for
    /// any one token at most one of the two marks is added.
    /// </summary>
    protected void ParseOptionalLeadingTerm(WayPointList ways)
    {
        // With no positions there is nothing to extend, and returning here also avoids taking
        // lists from the cache.
        if (ways.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            // The copy is made before the taken branch changes ways, so skipped keeps the
            // positions from before the sign.
            skipped.CopyFrom(ways);
            if (CheckLAToken(skipped, new[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 79, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
                AddWayNode(skipped, 0);

            if (CheckLAToken(ways, new[] { 77, 78 }))
            {
                AddWayNode(ways, 1);
                ParseSignChoice(ways);
            }
            // The result is the union: positions that read a sign plus positions that skipped it.
            ways.AddFrom(skipped);
        }
        finally
        {
            // Runs even if a nested parse throws, so the cached list is always returned.
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Choice between token 77, marked as branch 0, and token 78, marked as branch 1. start keeps
    /// the entry positions and merged gathers what each branch produced.
    /// </summary>
    protected void ParseSignChoice(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        WayPointList start = WayPointListCache.Get();
        try
        {
            // After this, start is the only record of the entry set, and each branch below
            // rebuilds ways from it.
            start.MoveFrom(ways);
            WayPointList merged = WayPointListCache.Get();
            try
            {
                // Resetting from start matters because the 77 branch changes ways. Without it the
                // 78 branch would begin where the 77 branch ended.
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new[] { 77 }))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 77);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start);
                if (CheckLAToken(ways, new[] { 78 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 78);
                    merged.AddFrom(ways);
                }

                // The caller gets the union of both branches, or nothing if neither branch added
                // to merged.
                ways.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional marker token 79. The skip list here is the one from ParseOptionalLeadingTerm
    /// without 79, so when the next token is 79 only the taken path gets a mark.
    /// </summary>
    protected void ParseOptionalTrailingMarker(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            // Saved before Expect moves ways past 79, so the skip path still holds positions in
            // front of the marker.
            skipped.CopyFrom(ways);
            if (CheckLAToken(skipped, new[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
                AddWayNode(skipped, 0);

            if (CheckLAToken(ways, new[] { 79 }))
            {
                AddWayNode(ways, 1);
                Expect(ways, 79);
            }
            ways.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Optional ParseTimeOperand. Here the skip path gets node 0 before any token test, so skipping
    /// is always recorded. The taken path needs a token from a list that, unlike the lists above,
    /// also holds 118 and 42.
    /// </summary>
    protected void ParsePostfixOperand(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(ways);
            AddWayNode(skipped, 0);
            if (CheckLAToken(ways, new[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 118, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 262, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 42, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 147, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
            {
                AddWayNode(ways, 1);
                // Runs only on the positions that passed the test. skipped is merged back
                // afterwards, so the time operand never becomes required.
                ParseTimeOperand(ways);
            }
            ways.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Zero or more items, each made of token 39 followed by ParseOperand. done starts as the entry
    /// set marked 0, so zero items is a valid result.
    /// </summary>
    protected void ParseCommaSeparatedList(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        WayPointList done = WayPointListCache.Get();
        try
        {
            done.CopyFrom(ways);
            AddWayNode(done, 0);
            // Each pass reads one more item from ways. The loop ends only when ways has no
            // positions left.
            do
            {
                if (CheckLAToken(ways, new[] { 39 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 39);
                    ParseOperand(ways);
                    // Positions that just finished an item are added to done with node 0, so every
                    // item count is a possible end. After 39 X 39 Y, done holds the positions
                    // after zero, one and two items.
                    ListAddWithWayNode(done, ways, 0);
                }
            } while (ways.Count != 0);
            // The caller gets every stopping point collected in done, not the emptied working set.
            ways.MoveFrom(done);
        }
        finally
        {
            WayPointListCache.Put(done);
        }
    }

    /// <summary>
    /// Zero or more ParseParenthesizedOperand items with no separator. Each item must start with a
    /// token from the list, and the result is collected in done just as in ParseCommaSeparatedList.
    /// </summary>
    protected void ParseRepeatedOperand(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        WayPointList done = WayPointListCache.Get();
        try
        {
            done.CopyFrom(ways);
            // Node 0 on the entry copy makes the empty repetition acceptable before any item is
            // tried.
            AddWayNode(done, 0);
            do
            {
                if (CheckLAToken(ways, new[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
                {
                    AddWayNode(ways, 1);
                    ParseParenthesizedOperand(ways);
                    // Adds the positions after each item to done, so a run of three items leaves
                    // results after zero, one, two and three items.
                    ListAddWithWayNode(done, ways, 0);
                }
            } while (ways.Count != 0);
            ways.MoveFrom(done);
        }
        finally
        {
            WayPointListCache.Put(done);
        }
    }

    /// <summary>
    /// Optional ParseIdentifierOperand. The skip path is marked 0 unconditionally, and the taken
    /// path is marked 1 only when the next token is in the list.
    /// </summary>
    protected void ParseOptionalGroup(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(ways);
            AddWayNode(skipped, 0);
            if (CheckLAToken(ways, new[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
            {
                AddWayNode(ways, 1);
                ParseIdentifierOperand(ways);
            }
            ways.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Optional clause. When taken, it reads token 61, then token 48, then one operand, then any
    /// further 39-led operands through ParseAssignmentList.
    /// </summary>
    protected void ParseAssignmentClause(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(ways);
            AddWayNode(skipped, 0);
            if (CheckLAToken(ways, new[] { 61 }))
            {
                AddWayNode(ways, 1);
                Expect(ways, 61);
                // 48 must come right after 61 on the same positions. Otherwise the operand that
                // follows is parsed from the wrong place.
                Expect(ways, 48);
                ParseOperand(ways);
                // The list can be empty, so a clause with a single operand still completes here.
                ParseAssignmentList(ways);
            }
            ways.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Same loop as ParseCommaSeparatedList: token 39 and an operand per item, with done collecting
    /// the positions after zero or more items.
    /// </summary>
    protected void ParseAssignmentList(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        WayPointList done = WayPointListCache.Get();
        try
        {
            done.CopyFrom(ways);
            AddWayNode(done, 0);
            do
            {
                if (CheckLAToken(ways, new[] { 39 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 39);
                    ParseOperand(ways);
                    ListAddWithWayNode(done, ways, 0);
                }
            } while (ways.Count != 0);
            ways.MoveFrom(done);
        }
        finally
        {
            WayPointListCache.Put(done);
        }
    }

    /// <summary>
    /// Optional part started by token 47. ParseBracketedItem2 is handed the positions still in
    /// front of 47, so that call is where 47 itself is consumed, if at all. The skip path is marked
    /// before the test.
    /// </summary>
    protected void ParseOptionalDirective(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(ways);
            AddWayNode(skipped, 0);
            if (CheckLAToken(ways, new[] { 47 }))
            {
                AddWayNode(ways, 1);
                ParseBracketedItem2(ways);
            }
            ways.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Optional group that runs three sub-rules in a fixed order. Each one receives the positions
    /// the previous one left, so changing the order changes which token sequences are accepted.
    /// </summary>
    protected void ParseComparisonExpression(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(ways);
            // The skip mark does not depend on the next token. The whole group can be left out no
            // matter what follows.
            AddWayNode(skipped, 0);
            if (CheckLAToken(ways, new[] { 190, 201, 96, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 33, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 220, 180, 94, 95, 142, 203, 2, 268, 260, 114, 126, 27, 185, 74, 62, 75, 226, 14, 122, 174, 35, 265, 102, 31, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 182, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 21, 145, 164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 228, 108, 106, 22, 107, 32, 172, 227, 171, 271, 90, 20, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 139, 18, 19, 179, 12, 232, 231, 225, 230, 258 }))
            {
                AddWayNode(ways, 1);
                ParseOptionalComparisonTail(ways);
                ParseBetweenOrInClause(ways);
                ParseOptionalUnaryTail(ways);
            }
            ways.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Optional relational operator. The skip mark needs a token from the long list, and the taken
    /// mark needs 62, 63 or 64. 63 and 64 are in both lists, so for those tokens both paths are
    /// marked and carried on. 62 is only in the second list, so it marks only the taken path.
    /// </summary>
    protected void ParseOptionalComparisonTail(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(ways);
            if (CheckLAToken(skipped, new[] { 190, 201, 96, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 33, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 220, 180, 94, 95, 142, 203, 2, 268, 260, 114, 126, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 31, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 182, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 21, 145, 164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 228, 108, 106, 22, 32, 172, 227, 171, 271, 90, 20, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 139, 18, 19, 179, 12, 232, 231, 225, 230, 258 }))
                AddWayNode(skipped, 0);

            if (CheckLAToken(ways, new[] { 63, 62, 64 }))
            {
                AddWayNode(ways, 1);
                // Gets only the positions that passed the test for 62, 63 or 64, and picks the
                // exact operator there.
                ParseRelationalOperator(ways);
            }
            ways.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Three-way choice on one token each: 62 is branch 0, 63 is branch 1 and 64 is branch 2.
    /// </summary>
    protected void ParseRelationalOperator(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(ways);
            WayPointList merged = WayPointListCache.Get();
            try
            {
                // Every branch is rebuilt from the same entry set, so no branch sees a token
                // another branch consumed.
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new[] { 62 }))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 62);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start);
                if (CheckLAToken(ways, new[] { 63 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 63);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start);
                if (CheckLAToken(ways, new[] { 64 }))
                {
                    AddWayNode(ways, 2);
                    Expect(ways, 64);
                    merged.AddFrom(ways);
                }

                // Since the three leading tokens differ, at most one branch passes its test for
                // any next token.
                ways.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Two alternatives. Branch 0 is a single ParseStarOperand. Branch 1 is token 32, an operand,
    /// token 65 and a second operand. Token 32 is also in branch 0's list, so on 32 both branches
    /// start and both results are merged.
    /// </summary>
    protected void ParseBetweenOrInClause(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(ways);
            WayPointList merged = WayPointListCache.Get();
            try
            {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new[] { 190, 201, 96, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 33, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 220, 180, 94, 95, 142, 203, 2, 268, 260, 114, 126, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 31, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 182, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 21, 145, 164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 228, 108, 106, 22, 32, 172, 227, 171, 271, 90, 20, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 139, 18, 19, 179, 12, 232, 231, 225, 230, 258 }))
                {
                    AddWayNode(ways, 0);
                    ParseStarOperand(ways);
                    merged.AddFrom(ways);
                }

                // Rebuilt from start so branch 1 reads 32 from the entry positions, not from the
                // end of branch 0's operand.
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new[] { 32 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 32);
                    ParseStarOperand(ways);
                    // 65 must sit between the two operands. The second ParseStarOperand only sees
                    // positions that got past it.
                    Expect(ways, 65);
                    ParseStarOperand(ways);
                    merged.AddFrom(ways);
                }

                ways.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional tail of token 66 followed by ParseIntervalOperand. The skip path is marked 0
    /// unconditionally.
    /// </summary>
    protected void ParseOptionalUnaryTail(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(ways);
            AddWayNode(skipped, 0);
            if (CheckLAToken(ways, new[] { 66 }))
            {
                AddWayNode(ways, 1);
                ParseIntervalOperand(ways);
            }
            ways.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Five alternatives numbered 0 to 4: 73 then 74; operand then 74; 67 then 68; operand then 75;
    /// 73 then 75. The operand list contains 73 and 67. So a next token of 73 starts branches 0, 1,
    /// 3 and 4, and 67 starts branches 1, 2 and 3. Which of them add to merged depends on what
    /// Expect and ParseOperand leave in ways.
    /// </summary>
    protected void ParseBracketedSuffixChoice(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(ways);
            WayPointList merged = WayPointListCache.Get();
            try
            {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new[] { 73 }))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 73);
                    // Branches 0 and 4 both open with 73 and differ only here, 74 against 75.
                    Expect(ways, 74);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start);
                if (CheckLAToken(ways, new[] { 190, 201, 96, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 33, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 220, 180, 94, 95, 142, 203, 2, 268, 260, 114, 126, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 31, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 182, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 21, 145, 164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 228, 108, 106, 22, 32, 172, 227, 171, 271, 90, 20, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 139, 18, 19, 179, 12, 232, 231, 225, 230, 258 }))
                {
                    AddWayNode(ways, 1);
                    ParseOperand(ways);
                    // Branches 1 and 3 share the same opening test and differ only in the closing
                    // token, 74 here and 75 in branch 3.
                    Expect(ways, 74);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start);
                if (CheckLAToken(ways, new[] { 67 }))
                {
                    AddWayNode(ways, 2);
                    Expect(ways, 67);
                    Expect(ways, 68);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start);
                if (CheckLAToken(ways, new[] { 190, 201, 96, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 33, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 220, 180, 94, 95, 142, 203, 2, 268, 260, 114, 126, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 31, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 182, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 21, 145, 164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 228, 108, 106, 22, 32, 172, 227, 171, 271, 90, 20, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 139, 18, 19, 179, 12, 232, 231, 225, 230, 258 }))
                {
                    AddWayNode(ways, 3);
                    ParseOperand(ways);
                    Expect(ways, 75);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start);
                if (CheckLAToken(ways, new[] { 73 }))
                {
                    AddWayNode(ways, 4);
                    Expect(ways, 73);
                    Expect(ways, 75);
                    merged.AddFrom(ways);
                }

                // Any branch that completed contributes, so one input can yield positions from
                // several branches at once.
                ways.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Four alternatives with distinct leading tokens: 67 then 68 is branch 0, 69 is branch 1, 70
    /// is branch 2, and 71 then 72 is branch 3. At most one branch passes its test for a given
    /// token.
    /// </summary>
    protected void ParseUnaryOperatorChoice(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(ways);
            WayPointList merged = WayPointListCache.Get();
            try
            {
                ways.CopyFrom(start);
                if (CheckLAToken(ways, new[] { 67 }))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 67);
                    // Branches 0 and 3 each read two tokens, and the second token is checked only
                    // on positions that matched the first.
                    Expect(ways, 68);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start);
                if (CheckLAToken(ways, new[] { 69 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 69);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start);
                if (CheckLAToken(ways, new[] { 70 }))
                {
                    AddWayNode(ways, 2);
                    Expect(ways, 70);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start);
                if (CheckLAToken(ways, new[] { 71 }))
                {
                    AddWayNode(ways, 3);
                    Expect(ways, 71);
                    Expect(ways, 72);
                    merged.AddFrom(ways);
                }

                ways.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Zero or more items, each a ParseIdentifierOperand followed by token 118. Unlike the other
    /// loops, the zero-item exit mark needs the next token to be in the list. That list equals the
    /// item test, so on the first pass the exit mark and the first item's test pass or fail
    /// together.
    /// </summary>
    protected void ParseTerminatedList(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        WayPointList done = WayPointListCache.Get();
        try
        {
            done.CopyFrom(ways);
            if (CheckLAToken(done, new[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
                AddWayNode(done, 0);

            do
            {
                if (CheckLAToken(ways, new[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
                {
                    AddWayNode(ways, 1);
                    ParseIdentifierOperand(ways);
                    // Each item must end with 118 before its positions are added to done, so an
                    // identifier without 118 does not count as an item.
                    Expect(ways, 118);
                    ListAddWithWayNode(done, ways, 0);
                }
            } while (ways.Count != 0);
            // Returns every stopping point after zero or more complete items.
            ways.MoveFrom(done);
        }
        finally
        {
            WayPointListCache.Put(done);
        }
    }

    /// <summary>
    /// Same loop as ParseCommaSeparatedList and ParseAssignmentList: token 39 and an operand per
    /// item, collected in done with node 0 after each item.
    /// </summary>
    protected void ParseCommaSeparatedOperands(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        WayPointList done = WayPointListCache.Get();
        try
        {
            done.CopyFrom(ways);
            AddWayNode(done, 0);
            do
            {
                if (CheckLAToken(ways, new[] { 39 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 39);
                    ParseOperand(ways);
                    // Adding after each item, not only at the end, is what lets the caller stop
                    // after any number of operands.
                    ListAddWithWayNode(done, ways, 0);
                }
            } while (ways.Count != 0);
            ways.MoveFrom(done);
        }
        finally
        {
            WayPointListCache.Put(done);
        }
    }
}
}
