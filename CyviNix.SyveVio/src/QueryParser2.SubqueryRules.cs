/*
 * Implements grammar rules for select lists, select modifiers, bracketed lists and parenthesized
 * or subquery forms. Each rule works on a WayPointList of parallel parse states, not a single
 * cursor: it takes the live states in points and leaves in points the states that can go on after
 * it. Rules with alternatives park the input in a pooled start list, replay each alternative from
 * a copy, tag it with AddWayNode and the branch index, and merge all survivors into a pooled
 * result list. Optional and repeating rules keep a copy of the input tagged 0 as the path that
 * skips them.
 */
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class QueryParser2 : CyviNix.SyveVio.BaseParser
{
    /// <summary>
    /// Chooses between two alternatives. One is an empty select list, offered only when
    /// AllowEmptySelectList is set and taken without any lookahead check. The other is a type
    /// operand followed by zero or more token 39 and type operand pairs. Both branches can apply to
    /// the same input, and their states are merged rather than one being picked.
    /// </summary>
    protected void ParseSelectList(CyviNix.SyveVio.WayPointList points)
    {
        // With no live states there is nothing to extend; returning here also avoids borrowing
        // lists from the pool.
        if (points.Count == 0)
        {
            return;
        }
        // start takes over the incoming states so that every alternative below can restart from
        // the same set. Without it, the second branch would see states the first one had already
        // advanced.
        CyviNix.SyveVio.WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(points);
            CyviNix.SyveVio.WayPointList result = WayPointListCache.Get();
            try
            {
                // Branch 0 consumes no token: its states reach result with only the way node
                // added.
                points.CopyFrom(start);
                if (AllowEmptySelectList)
                {
                    AddWayNode(points, 0);
                    result.AddFrom(points);
                }
                // Reset again so that branch 1 starts from the original input, not from the states
                // branch 0 left in points.
                points.CopyFrom(start);
                // When CheckLAToken reports no match, this branch is skipped and adds nothing to
                // result.
                if (CheckLAToken(points, new int[] { 190, 201, 96, 188, 242, 141, 241, 116, 147, 154, 23, 256, 252, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 33, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 122, 168, 25, 229, 17, 270, 220, 180, 94, 95, 142, 203, 2, 268, 260, 114, 126, 27, 24, 185, 74, 107, 75, 226, 14, 68, 174, 244, 265, 102, 31, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 182, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 83, 120, 257, 3, 192, 125, 160, 4, 246, 21, 145, 164, 29, 161, 101, 240, 269, 228, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 170, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 108, 106, 22, 32, 172, 227, 171, 271, 90, 20, 128, 42, 146, 35, 175, 237, 222, 105, 150, 212, 133, 217, 13, 248, 158, 251, 233, 272, 30, 191, 139, 18, 19, 179, 6, 12, 232, 231, 225, 230, 258 }))
                {
                    AddWayNode(points, 1);
                    ParseTypeOperand(points);
                    ParseCommaSeparatedList2(points);
                    result.AddFrom(points);
                }
                // points ends holding the union of every branch that ran. If none ran, result is
                // empty and points receives that empty set, so the callers' early returns skip
                // further work.
                points.MoveFrom(result);
            }
            finally
            {
                // Put sits in a finally block so the list goes back to the pool even if a nested
                // rule throws. result is released before start, the reverse of the order they were
                // taken.
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Parses zero or more repetitions of token 39 followed by a type operand. result starts as a
    /// copy of the input tagged 0, so stopping before any separator is always one of the outcomes
    /// kept.
    /// </summary>
    protected void ParseCommaSeparatedList2(CyviNix.SyveVio.WayPointList points)
    {
        if (points.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList result = WayPointListCache.Get();
        try
        {
            result.CopyFrom(points);
            AddWayNode(result, 0);
            // The loop exits only when points.Count reaches zero. Termination therefore rests on
            // CheckLAToken, Expect and ParseTypeOperand removing states that cannot go on. Each
            // pass merges its survivors into result tagged 0 as a further exit. Example: for the
            // input token 39, operand, token 39, operand, result gains exits after zero, one and
            // two repetitions.
            do
            {
                if (CheckLAToken(points, new int[] { 39 }))
                {
                    AddWayNode(points, 1);
                    Expect(points, 39);
                    ParseTypeOperand(points);
                    ListAddWithWayNode(result, points, 0);
                }
            } while (points.Count != 0);
            // Hands back every collected exit point, not just the states of the last pass.
            points.MoveFrom(result);
        }
        finally
        {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// Tries three alternatives: token 83 alone; an operand from ParseNullOperand closed by token
    /// 84; or an operand from ParseOperand followed by optional from items. The lookahead sets
    /// overlap. Token 83 appears in the first and third sets, and 252 in the second and third. A
    /// state can therefore enter several branches, and the survivors of every branch are kept.
    /// </summary>
    protected void ParseSelectModifiers(CyviNix.SyveVio.WayPointList points)
    {
        if (points.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(points);
            CyviNix.SyveVio.WayPointList result = WayPointListCache.Get();
            try
            {
                // Every branch begins from a fresh copy of start, so the order of the branches
                // does not change what each one sees.
                points.CopyFrom(start);
                if (CheckLAToken(points, new int[] { 83 }))
                {
                    AddWayNode(points, 0);
                    Expect(points, 83);
                    result.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new int[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 118, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
                {
                    AddWayNode(points, 1);
                    // The operand is parsed first so that Expect checks token 84 on the states
                    // that ParseNullOperand advanced, not on the original input.
                    ParseNullOperand(points);
                    Expect(points, 84);
                    result.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new int[] { 190, 201, 96, 188, 242, 141, 241, 116, 147, 251, 154, 252, 256, 170, 89, 7, 176, 238, 266, 135, 207, 208, 221, 263, 219, 181, 28, 151, 33, 224, 274, 189, 10, 144, 162, 104, 264, 156, 100, 183, 166, 133, 25, 229, 17, 270, 220, 180, 94, 95, 142, 203, 2, 268, 260, 114, 126, 27, 185, 74, 107, 75, 226, 14, 122, 174, 35, 265, 102, 31, 148, 195, 64, 184, 254, 249, 159, 140, 236, 275, 193, 119, 124, 149, 157, 9, 15, 63, 218, 143, 182, 259, 131, 253, 235, 234, 137, 209, 204, 205, 155, 83, 243, 163, 199, 16, 261, 11, 138, 250, 255, 187, 136, 223, 206, 26, 197, 24, 120, 257, 3, 192, 125, 160, 4, 246, 21, 145, 164, 29, 161, 101, 240, 269, 6, 202, 173, 5, 177, 130, 186, 276, 245, 118, 178, 239, 168, 169, 167, 67, 200, 247, 211, 196, 123, 73, 273, 267, 165, 262, 194, 228, 108, 106, 22, 32, 172, 227, 171, 271, 90, 20, 128, 42, 146, 175, 237, 222, 105, 150, 212, 68, 217, 13, 248, 158, 23, 244, 233, 272, 30, 191, 139, 18, 19, 179, 12, 232, 231, 225, 230, 258 }))
                {
                    AddWayNode(points, 2);
                    ParseOperand(points);
                    // ParseFromItems adds its optional tail onto the states that ParseOperand
                    // produced.
                    ParseFromItems(points);
                    result.AddFrom(points);
                }
                // Replaces points with the merged survivors of all three branches.
                points.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Parses an optional part: an optional token 44, then an operand atom. The copy in result,
    /// tagged 0, is the skip path and is merged back in whether or not the branch runs. This
    /// lookahead set includes 44, so input that begins with token 44 still enters the branch and
    /// reaches ParseOptionalComma.
    /// </summary>
    protected void ParseFromItems(CyviNix.SyveVio.WayPointList points)
    {
        if (points.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList result = WayPointListCache.Get();
        try
        {
            result.CopyFrom(points);
            AddWayNode(result, 0);
            if (CheckLAToken(points, new int[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 44, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
            {
                AddWayNode(points, 1);
                // The comma is optional, so an atom can follow directly.
                ParseOptionalComma(points);
                ParseOperandAtom(points);
            }
            // AddFrom merges rather than replaces, so points ends with both the advanced states
            // and the skip path.
            points.AddFrom(result);
        }
        finally
        {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// Parses an optional token 44. The skip copy is tagged 0 only when its lookahead check
    /// matches, and that set does not contain 44. The take path is tagged 1 only when token 44 is
    /// next.
    /// </summary>
    protected void ParseOptionalComma(CyviNix.SyveVio.WayPointList points)
    {
        if (points.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList result = WayPointListCache.Get();
        try
        {
            result.CopyFrom(points);
            if (CheckLAToken(result, new int[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
            {
                AddWayNode(result, 0);
            }
            if (CheckLAToken(points, new int[] { 44 }))
            {
                AddWayNode(points, 1);
                Expect(points, 44);
            }
            // The skip copy is merged back even when its lookahead check did not match and it was
            // left untagged.
            points.AddFrom(result);
        }
        finally
        {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// Parses an optional bracketed list: a bracketed item list, then an optional operand list,
    /// closed by token 118. The skip check uses a set without 118, while the take check includes
    /// it. A state facing token 118 is therefore tagged only on the take path here.
    /// </summary>
    protected void ParseBracketedOptionalList(CyviNix.SyveVio.WayPointList points)
    {
        if (points.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList result = WayPointListCache.Get();
        try
        {
            result.CopyFrom(points);
            if (CheckLAToken(result, new int[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
            {
                AddWayNode(result, 0);
            }
            if (CheckLAToken(points, new int[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 118, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
            {
                AddWayNode(points, 1);
                // The two nested rules run in this order, and both must leave token 118 in place
                // for the Expect that closes the branch.
                ParseBracketedItemList(points);
                ParseOptionalOperandList(points);
                Expect(points, 118);
            }
            points.AddFrom(result);
        }
        finally
        {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// Parses an optional bracketed item, then an optional subquery operand, closed by token 118.
    /// Here both the skip and take lookahead sets include 118, so a state facing 118 can be tagged
    /// on both paths.
    /// </summary>
    protected void ParseBracketedItemList(CyviNix.SyveVio.WayPointList points)
    {
        if (points.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList result = WayPointListCache.Get();
        try
        {
            result.CopyFrom(points);
            if (CheckLAToken(result, new int[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 118, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
            {
                AddWayNode(result, 0);
            }
            if (CheckLAToken(points, new int[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 118, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
            {
                AddWayNode(points, 1);
                ParseBracketedItem(points);
                ParseOptionalSubqueryOperand(points);
                // Closes the list; ParseOptionalSubqueryOperand's second branch consumes nothing,
                // leaving 118 for this Expect.
                Expect(points, 118);
            }
            points.AddFrom(result);
        }
        finally
        {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// Parses an optional subquery operand closed by token 118, in the same skip-or-take shape as
    /// ParseBracketedItemList. Both of its lookahead sets include 118.
    /// </summary>
    protected void ParseBracketedItem(CyviNix.SyveVio.WayPointList points)
    {
        if (points.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList result = WayPointListCache.Get();
        try
        {
            result.CopyFrom(points);
            if (CheckLAToken(result, new int[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 118, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
            {
                AddWayNode(result, 0);
            }
            if (CheckLAToken(points, new int[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 118, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
            {
                AddWayNode(points, 1);
                ParseSubqueryOperand(points);
                Expect(points, 118);
            }
            points.AddFrom(result);
        }
        finally
        {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// Tries two alternatives: an identifier operand, or nothing when the next token is 118. The
    /// second branch consumes no token and leaves 118 for the caller's Expect(118), as in
    /// ParseBracketedItem. The first lookahead set omits 118, so the two sets share no token.
    /// </summary>
    protected void ParseSubqueryOperand(CyviNix.SyveVio.WayPointList points)
    {
        if (points.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(points);
            CyviNix.SyveVio.WayPointList result = WayPointListCache.Get();
            try
            {
                points.CopyFrom(start);
                if (CheckLAToken(points, new int[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
                {
                    AddWayNode(points, 0);
                    ParseIdentifierOperand(points);
                    result.AddFrom(points);
                }
                points.CopyFrom(start);
                // Matches on token 118 only to record way node 1. Consuming it here would make the
                // caller's Expect(118) fail.
                if (CheckLAToken(points, new int[] { 118 }))
                {
                    AddWayNode(points, 1);
                    result.AddFrom(points);
                }
                points.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Has the same body, branches and way node indexes as ParseSubqueryOperand. Its caller,
    /// ParseBracketedItemList, follows it with Expect(118).
    /// </summary>
    protected void ParseOptionalSubqueryOperand(CyviNix.SyveVio.WayPointList points)
    {
        if (points.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(points);
            CyviNix.SyveVio.WayPointList result = WayPointListCache.Get();
            try
            {
                points.CopyFrom(start);
                if (CheckLAToken(points, new int[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
                {
                    AddWayNode(points, 0);
                    ParseIdentifierOperand(points);
                    result.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new int[] { 118 }))
                {
                    AddWayNode(points, 1);
                    result.AddFrom(points);
                }
                points.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Has the same two alternatives again: an identifier operand, or nothing before token 118. Its
    /// caller, ParseBracketedOptionalList, closes with Expect(118).
    /// </summary>
    protected void ParseOptionalOperandList(CyviNix.SyveVio.WayPointList points)
    {
        if (points.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(points);
            CyviNix.SyveVio.WayPointList result = WayPointListCache.Get();
            try
            {
                points.CopyFrom(start);
                if (CheckLAToken(points, new int[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
                {
                    AddWayNode(points, 0);
                    ParseIdentifierOperand(points);
                    result.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new int[] { 118 }))
                {
                    AddWayNode(points, 1);
                    result.AddFrom(points);
                }
                // As in the rules above, no branch running leaves points empty.
                points.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Parses zero or more iterations, each entered when the next token is one of the seven tokens
    /// 87, 91, 86, 90, 89, 39 and 88. Each iteration records way node 1 and runs
    /// ParseDistinctOperand. Its exit points are gathered the same way as in
    /// ParseCommaSeparatedList2.
    /// </summary>
    protected void ParseOperatorChain(CyviNix.SyveVio.WayPointList points)
    {
        if (points.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList result = WayPointListCache.Get();
        try
        {
            result.CopyFrom(points);
            AddWayNode(result, 0);
            // As in ParseCommaSeparatedList2, the loop ends only once points has been drained by
            // the calls inside it.
            do
            {
                if (CheckLAToken(points, new int[] { 87, 91, 86, 90, 89, 39, 88 }))
                {
                    AddWayNode(points, 1);
                    ParseDistinctOperand(points);
                    ListAddWithWayNode(result, points, 0);
                }
            } while (points.Count != 0);
            points.MoveFrom(result);
        }
        finally
        {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// Tries three alternatives. Branch 0 is token 42 followed by a subquery body. Branch 1 is a
    /// null operand, token 42, a filter operand, token 43 and an optional from suffix. Branch 2 is
    /// a null operand with an optional join suffix. Branches 1 and 2 test the same lookahead set,
    /// which lacks 42, so a state that enters one enters both. Only the steps after the shared
    /// ParseNullOperand set them apart.
    /// </summary>
    protected void ParseParenthesizedOrSubquery(CyviNix.SyveVio.WayPointList points)
    {
        if (points.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(points);
            CyviNix.SyveVio.WayPointList result = WayPointListCache.Get();
            try
            {
                points.CopyFrom(start);
                if (CheckLAToken(points, new int[] { 42 }))
                {
                    AddWayNode(points, 0);
                    Expect(points, 42);
                    // Token 42 has already been consumed, so ParseSubqueryBody starts just after
                    // it.
                    ParseSubqueryBody(points);
                    result.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new int[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 118, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
                {
                    AddWayNode(points, 1);
                    ParseNullOperand(points);
                    Expect(points, 42);
                    ParseFilterOperand(points);
                    // Token 43 closes the part opened by the Expect(42) above, and the optional
                    // from suffix may follow.
                    Expect(points, 43);
                    ParseOptionalFromSuffix(points);
                    result.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new int[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 118, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
                {
                    AddWayNode(points, 2);
                    ParseNullOperand(points);
                    ParseOptionalJoinSuffix(points);
                    result.AddFrom(points);
                }
                // Branches 1 and 2 can both leave survivors, and all of them stay in points.
                points.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Tries two alternatives, reached after the opening token 42: a time operand closed by token
    /// 43, or an argument list closed by token 43 and then an optional group suffix. Token 42 is in
    /// both lookahead sets, so a state facing 42 tries both branches.
    /// </summary>
    protected void ParseSubqueryBody(CyviNix.SyveVio.WayPointList points)
    {
        if (points.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList start = WayPointListCache.Get();
        try
        {
            start.MoveFrom(points);
            CyviNix.SyveVio.WayPointList result = WayPointListCache.Get();
            try
            {
                points.CopyFrom(start);
                if (CheckLAToken(points, new int[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 118, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 262, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 244, 131, 128, 256, 226, 146, 42, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 147, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
                {
                    AddWayNode(points, 0);
                    ParseTimeOperand(points);
                    // Both branches end with Expect(43), so ParseParenthesizedOrSubquery needs no
                    // closing check after calling this rule.
                    Expect(points, 43);
                    result.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new int[] { 42, 80, 40 }))
                {
                    AddWayNode(points, 1);
                    ParseArgumentList2(points);
                    Expect(points, 43);
                    // The optional group suffix comes after the closing token 43, so it applies to
                    // the whole argument list.
                    ParseOptionalGroupSuffix(points);
                    result.AddFrom(points);
                }
                points.MoveFrom(result);
            }
            finally
            {
                WayPointListCache.Put(result);
            }
        }
        finally
        {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Parses an optional collate operand. The skip copy is tagged 0 unconditionally, and the take
    /// path runs when the lookahead is in a set that includes token 44. ParseOptionalFromSuffix and
    /// ParseOptionalJoinSuffix have the same body.
    /// </summary>
    protected void ParseOptionalGroupSuffix(CyviNix.SyveVio.WayPointList points)
    {
        if (points.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList result = WayPointListCache.Get();
        try
        {
            result.CopyFrom(points);
            AddWayNode(result, 0);
            if (CheckLAToken(points, new int[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 44, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
            {
                AddWayNode(points, 1);
                ParseCollateOperand(points);
            }
            // Merges the skip path with any states advanced by ParseCollateOperand.
            points.AddFrom(result);
        }
        finally
        {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// Has the same optional collate operand as ParseOptionalGroupSuffix. It is reached from branch
    /// 1 of ParseParenthesizedOrSubquery after token 43.
    /// </summary>
    protected void ParseOptionalFromSuffix(CyviNix.SyveVio.WayPointList points)
    {
        if (points.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList result = WayPointListCache.Get();
        try
        {
            result.CopyFrom(points);
            AddWayNode(result, 0);
            if (CheckLAToken(points, new int[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 44, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
            {
                AddWayNode(points, 1);
                ParseCollateOperand(points);
            }
            // The tagged skip copy is merged back whether or not the take branch ran.
            points.AddFrom(result);
        }
        finally
        {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// Has the same optional collate operand as ParseOptionalGroupSuffix. It is reached from branch
    /// 2 of ParseParenthesizedOrSubquery straight after ParseNullOperand.
    /// </summary>
    protected void ParseOptionalJoinSuffix(CyviNix.SyveVio.WayPointList points)
    {
        if (points.Count == 0)
        {
            return;
        }
        CyviNix.SyveVio.WayPointList result = WayPointListCache.Get();
        try
        {
            result.CopyFrom(points);
            AddWayNode(result, 0);
            if (CheckLAToken(points, new int[] { 252, 63, 260, 223, 263, 218, 259, 122, 228, 267, 253, 240, 142, 124, 251, 224, 126, 144, 229, 3, 258, 254, 147, 242, 261, 130, 29, 220, 74, 227, 222, 64, 73, 149, 44, 244, 131, 128, 256, 226, 146, 262, 27, 257, 68, 158, 238, 75, 157, 28, 249, 2, 230, 235, 161, 247, 239, 150, 234, 151, 155, 177, 125, 237, 232, 143, 145, 245, 156, 26, 250, 219, 30, 221, 225, 159, 264, 160, 265, 255, 266, 154, 241, 231, 246, 236, 67, 148, 248, 243, 141, 233 }))
            {
                AddWayNode(points, 1);
                ParseCollateOperand(points);
            }
            // points ends with both the skip path and any states that went through
            // ParseCollateOperand.
            points.AddFrom(result);
        }
        finally
        {
            WayPointListCache.Put(result);
        }
    }
}
}
