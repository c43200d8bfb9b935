#region Using directives

using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;
#endregion

/// <summary>
/// Partial class SqlQueryParser2
/// </summary>
internal partial class SqlQueryParser2 : BaseParser
{
    /// <summary>
    /// Expands one optional term into every parse path it allows. Branch 0 adds nothing and is
    /// always kept. Branch 1 (an alias) is tried only when ServerVersion is at least 9, so older
    /// servers never get alias paths from here.
    /// </summary>
    protected void ParseVersionedOptionalTerm(WayPointList parseList)
    {
        // No live ways means nothing to expand. Returning early also skips taking lists from the
        // cache.
        if (parseList.Count == 0)
            return;

        // The list comes from a shared cache and must go back through Put in the finally block,
        // even if parsing throws. Do not use it after Put.
        WayPointList curLoc = WayPointListCache.Get();

        // MoveFrom empties parseList into curLoc, so curLoc is the one snapshot that every
        // alternative below starts from.
        try
        {
            // Store the source list
            curLoc.MoveFrom(parseList);

            // This collects the results of all alternatives. It is released in its own finally,
            // before curLoc.
            WayPointList listOfLists = WayPointListCache.Get();

            try
            {
                // Place destination element of parse tree in the current loc
                parseList.CopyFrom(curLoc);

                // 1st expand nonterminal
                AddWayNode(parseList, 0);
                // Store expanded results in list of lists
                listOfLists.AddFrom(parseList);

                // Restore current loc
                parseList.CopyFrom(curLoc);

                // Branch 1 exists only for server version 9 and up. Below that, the result holds
                // only the empty branch 0.
                if (ServerVersion >= 9)
                {
                    // 2nd expand nonterminal
                    if (CheckLAToken(parseList, new int[] { 107, 38 }))
                    {
                        // Way node indices must match branch order (0, 1, …), because the chosen
                        // path is recorded by these numbers.
                        AddWayNode(parseList, 1);
                        ParseAlias(parseList);
                        // Store expanded results in list of lists
                        listOfLists.AddFrom(parseList);
                    }
                }

                // Copy from list of lists
                parseList.MoveFrom(listOfLists);
            }
            finally
            {
                // Put happens in finally, so a pooled list is never leaked when a nested Parse
                // call throws.
                WayPointListCache.Put(listOfLists);
            }
        }
        finally
        {
            WayPointListCache.Put(curLoc);
        }
    }

    /// <summary>
    /// Optional clause: curLoc keeps the path that skips it (way node 0), and parseList tries the
    /// path that takes it (way node 1). Both survive, so later tokens decide which one is right.
    /// </summary>
    protected void ParseOptionalToken56Clause(WayPointList parseList)
    {
        if (parseList.Count == 0)
            return;

        WayPointList curLoc = WayPointListCache.Get();

        try
        {
            // Keep the variant without the optional part
            curLoc.CopyFrom(parseList);
            // The skip variant is marked before the taken branch changes parseList. CopyFrom keeps
            // the two lists apart.
            AddWayNode(curLoc, 0);

            // Expand nonterminal
            if (CheckLAToken(parseList, new int[] { 56 }))
            {
                // Reached only when the next token is 56. Otherwise parseList is left as is and
                // only the merge below adds paths.
                AddWayNode(parseList, 1);
                ParseGroupingClause(parseList);
            }

            // Merge both variants
            parseList.AddFrom(curLoc);
        }
        finally
        {
            WayPointListCache.Put(curLoc);
        }
    }

    /// <summary>
    /// Same optional pattern as above. When the next token is 57, that token is consumed and then a
    /// table reference is parsed.
    /// </summary>
    protected void ParseKeyword57Clause(WayPointList parseList)
    {
        if (parseList.Count == 0)
            return;

        WayPointList curLoc = WayPointListCache.Get();

        try
        {
            // Keep the variant without the optional part
            curLoc.CopyFrom(parseList);
            AddWayNode(curLoc, 0);

            // Expand nonterminal
            if (CheckLAToken(parseList, new int[] { 57 }))
            {
                AddWayNode(parseList, 1);
                // Expect consumes the token already checked by CheckLAToken just above, so the two
                // numbers must stay equal.
                Expect(parseList, 57);
                ParseTableReference2(parseList);
            }

            // Merge both variants
            parseList.AddFrom(curLoc);
        }
        finally
        {
            WayPointListCache.Put(curLoc);
        }
    }

    /// <summary>
    /// Optional condition that starts with token 139. The skip path is always kept.
    /// </summary>
    protected void ParseOptionalToken139Clause(WayPointList parseList)
    {
        if (parseList.Count == 0)
            return;

        WayPointList curLoc = WayPointListCache.Get();

        try
        {
            // Keep the variant without the optional part
            curLoc.CopyFrom(parseList);
            AddWayNode(curLoc, 0);

            // Expand nonterminal
            if (CheckLAToken(parseList, new int[] { 139 }))
            {
                AddWayNode(parseList, 1);
                ParseCondition(parseList);
            }

            // Merge both variants
            parseList.AddFrom(curLoc);
        }
        finally
        {
            WayPointListCache.Put(curLoc);
        }
    }

    /// <summary>
    /// Zero or more repetitions of token 128. curLoc gathers one path per repetition count: 0, 1, 2
    /// and so on.
    /// </summary>
    protected void ParseRepeatedToken128List(WayPointList parseList)
    {
        if (parseList.Count == 0)
            return;

        WayPointList curLoc = WayPointListCache.Get();

        try
        {
            // Keep the variant without any repetition
            curLoc.CopyFrom(parseList);
            // This is the zero-repetition path. It is marked with way node 0 so it stays apart
            // from the repeated branch.
            AddWayNode(curLoc, 0);

            // Repeat matched element until no way is left
            do
            {
                // The loop ends only when parseList is empty. So the calls in the body must drop
                // ways that cannot take another repetition, or the loop never ends.
                if (CheckLAToken(parseList, new int[] { 128 }))
                {
                    AddWayNode(parseList, 1);
                    // After the token is consumed, the paths that repeated once more are copied
                    // into curLoc with way node 0. parseList keeps going to try the next
                    // repetition.
                    Expect(parseList, 128);
                    // List variant
                    ListAddWithWayNode(curLoc, parseList, 0);
                }
            }
            while (parseList.Count != 0);

            // Copy from list of options
            parseList.MoveFrom(curLoc);
        }
        finally
        {
            // curLoc was emptied into parseList by MoveFrom just above, so an empty list goes back
            // to the cache.
            WayPointListCache.Put(curLoc);
        }
    }

    /// <summary>
    /// Four alternatives: nothing, or exactly one of the tokens 23, 46 or 117. Branch 0 has no
    /// lookahead check, so the empty option is always present.
    /// </summary>
    protected void ParseOptionalTokenGroup(WayPointList parseList)
    {
        if (parseList.Count == 0)
            return;

        WayPointList curLoc = WayPointListCache.Get();

        try
        {
            // Store the source list
            curLoc.MoveFrom(parseList);

            WayPointList listOfLists = WayPointListCache.Get();

            try
            {
                // Place destination element of parse tree in the current loc
                parseList.CopyFrom(curLoc);

                // 1st expand nonterminal
                AddWayNode(parseList, 0);
                // Store expanded results in list of lists
                listOfLists.AddFrom(parseList);

                // Restore current loc
                parseList.CopyFrom(curLoc);

                // 2nd expand nonterminal
                if (CheckLAToken(parseList, new int[] { 23 }))
                {
                    AddWayNode(parseList, 1);
                    Expect(parseList, 23);
                    // Store expanded results in list of lists
                    listOfLists.AddFrom(parseList);
                }

                // Restore current loc
                parseList.CopyFrom(curLoc);

                // 3d expand nonterminal
                if (CheckLAToken(parseList, new int[] { 46 }))
                {
                    AddWayNode(parseList, 2);
                    Expect(parseList, 46);
                    // Store expanded results in list of lists
                    listOfLists.AddFrom(parseList);
                }

                // Restore current loc
                parseList.CopyFrom(curLoc);

                // 4th expand nonterminal
                if (CheckLAToken(parseList, new int[] { 117 }))
                {
                    AddWayNode(parseList, 3);
                    Expect(parseList, 117);
                    // Store expanded results in list of lists
                    listOfLists.AddFrom(parseList);
                }

                // Copy from list of lists
                parseList.MoveFrom(listOfLists);
            }
            finally
            {
                WayPointListCache.Put(listOfLists);
            }
        }
        finally
        {
            WayPointListCache.Put(curLoc);
        }
    }

    /// <summary>
    /// Optional pivot clause. The long lookahead list is the set of tokens that may start it. Every
    /// token in it must also be accepted by ParsePivotClause, or paths are built that fail right
    /// away.
    /// </summary>
    protected void ParseLookaheadPrefix(WayPointList parseList)
    {
        if (parseList.Count == 0)
            return;

        WayPointList curLoc = WayPointListCache.Get();

        try
        {
            // Keep the variant without the optional part
            curLoc.CopyFrom(parseList);
            AddWayNode(curLoc, 0);

            // Expand nonterminal
            if (CheckLAToken(parseList, new int[] { 268, 254, 111, 154, 276, 274, 13, 249, 14, 263, 216, 160, 225, 277, 280, 17, 265, 209, 262, 260, 255, 12, 193, 271, 250, 5, 279, 257, 4, 220, 272, 273, 16, 20, 185, 219, 157, 182, 256, 18, 253, 186, 264, 269, 183, 251, 199, 270, 275, 259, 246, 247, 245, 278, 139, 248, 132, 258, 161, 15, 252, 184, 95, 267, 19, 135, 261, 217, 221, 224, 230, 146, 266 }))
            {
                AddWayNode(parseList, 1);
                ParsePivotClause(parseList);
            }

            // Merge both variants
            parseList.AddFrom(curLoc);
        }
        finally
        {
            WayPointListCache.Put(curLoc);
        }
    }

    /// <summary>
    /// Zero or more repetitions of token 89 followed by a subquery. The repeat logic is the same as
    /// in the token 128 list.
    /// </summary>
    protected void ParseRepeatedClause89(WayPointList parseList)
    {
        if (parseList.Count == 0)
            return;

        WayPointList curLoc = WayPointListCache.Get();

        try
        {
            // Keep the variant without any repetition
            curLoc.CopyFrom(parseList);
            AddWayNode(curLoc, 0);

            // Repeat matched element until no way is left
            do
            {
                if (CheckLAToken(parseList, new int[] { 89 }))
                {
                    AddWayNode(parseList, 1);
                    Expect(parseList, 89);
                    ParseSubQuery3(parseList);
                    // List variant
                    ListAddWithWayNode(curLoc, parseList, 0);
                }
            }
            while (parseList.Count != 0);

            // Copy from list of options
            parseList.MoveFrom(curLoc);
        }
        finally
        {
            WayPointListCache.Put(curLoc);
        }
    }

    /// <summary>
    /// Two alternatives that both begin with token 38. The first may also begin with 107, through
    /// the optional prefix pair, and the second needs 107 127 after its table reference. When only
    /// 38 is ahead, both stay live until later tokens rule one out.
    /// </summary>
    protected void ParseBracketedAlternatives(WayPointList parseList)
    {
        if (parseList.Count == 0)
            return;

        WayPointList curLoc = WayPointListCache.Get();

        try
        {
            // Store the source list
            curLoc.MoveFrom(parseList);

            WayPointList listOfLists = WayPointListCache.Get();

            try
            {
                // Place destination element of parse tree in the current loc
                parseList.CopyFrom(curLoc);

                // 1st expand nonterminal
                if (CheckLAToken(parseList, new int[] { 107, 38 }))
                {
                    AddWayNode(parseList, 0);
                    // The optional prefix comes before the required 38 31 pair. Changing this
                    // order changes which inputs the first branch accepts.
                    ParseOptionalPrefixPair(parseList);
                    Expect(parseList, 38);
                    Expect(parseList, 31);
                    // This alternative uses ParseVersionedTrailingToken, and the other uses
                    // ParseVersionedTrailingTokenAlt. The two bodies are the same, so a grammar
                    // change must be made in both.
                    ParseVersionedTrailingToken(parseList);
                    ParseTableReference2(parseList);
                    // Store expanded results in list of lists
                    listOfLists.AddFrom(parseList);
                }

                // Restore current loc
                parseList.CopyFrom(curLoc);

                // 2nd expand nonterminal
                if (CheckLAToken(parseList, new int[] { 38 }))
                {
                    AddWayNode(parseList, 1);
                    Expect(parseList, 38);
                    Expect(parseList, 31);
                    ParseVersionedTrailingTokenAlt(parseList);
                    ParseTableReference2(parseList);
                    Expect(parseList, 107);
                    Expect(parseList, 127);
                    ParseTableReference2(parseList);
                    // Store expanded results in list of lists
                    listOfLists.AddFrom(parseList);
                }

                // Copy from list of lists
                parseList.MoveFrom(listOfLists);
            }
            finally
            {
                WayPointListCache.Put(listOfLists);
            }
        }
        finally
        {
            WayPointListCache.Put(curLoc);
        }
    }

    /// <summary>
    /// Optional 107 127 table-reference prefix. The skip path gets way node 0 only when the next
    /// token is 38, the token that must follow the prefix in the caller.
    /// </summary>
    protected void ParseOptionalPrefixPair(WayPointList parseList)
    {
        if (parseList.Count == 0)
            return;

        WayPointList curLoc = WayPointListCache.Get();

        try
        {
            // Keep the variant without the optional part
            curLoc.CopyFrom(parseList);
            // Each skip path gets its way node only if its lookahead is 38.
            if (CheckLAToken(curLoc, new int[] { 38 }))
            {
                AddWayNode(curLoc, 0);
            }

            // Expand nonterminal
            if (CheckLAToken(parseList, new int[] { 107 }))
            {
                AddWayNode(parseList, 1);
                Expect(parseList, 107);
                Expect(parseList, 127);
                ParseTableReference2(parseList);
            }

            // Merge both variants
            parseList.AddFrom(curLoc);
        }
        finally
        {
            WayPointListCache.Put(curLoc);
        }
    }

    /// <summary>
    /// The first branch adds nothing and is kept when the next token is in the list given. Branch 1
    /// (token 138) exists only from ServerVersion 10, so older servers never accept it here.
    /// </summary>
    protected void ParseVersionedTrailingToken(WayPointList parseList)
    {
        if (parseList.Count == 0)
            return;

        WayPointList curLoc = WayPointListCache.Get();

        try
        {
            // Store the source list
            curLoc.MoveFrom(parseList);

            WayPointList listOfLists = WayPointListCache.Get();

            try
            {
                // Place destination element of parse tree in the current loc
                parseList.CopyFrom(curLoc);

                // 1st expand nonterminal
                if (CheckLAToken(parseList, new int[] { 272, 221, 20, 267, 16, 19, 8, 273, 183, 23, 15, 165, 275, 17, 285, 269, 255, 247, 252, 260, 174, 230, 258, 177, 171, 69, 246, 117, 287, 3, 265, 284, 182, 276, 185, 103, 95, 132, 240, 209, 248, 220, 160, 30, 216, 110, 147, 254, 280, 4, 245, 7, 238, 250, 186, 46, 9, 50, 184, 119, 146, 243, 256, 259, 12, 2, 270, 157, 135, 217, 13, 193, 268, 163, 279, 278, 92, 288, 253, 199, 161, 115, 277, 263, 266, 172, 14, 10, 225, 139, 60, 219, 283, 286, 175, 264, 261, 271, 249, 251, 6, 274, 257, 80, 154, 11, 18, 70, 166, 262, 1, 5, 82, 178, 68, 282, 281 }))
                {
                    AddWayNode(parseList, 0);
                    // Store expanded results in list of lists
                    listOfLists.AddFrom(parseList);
                }

                // Restore current loc
                parseList.CopyFrom(curLoc);

                // Version gate: with a version below 10, token 138 is never taken here, and a path
                // that needs it ends up with no alternatives.
                if (ServerVersion >= 10)
                {
                    // 2nd expand nonterminal
                    if (CheckLAToken(parseList, new int[] { 138 }))
                    {
                        AddWayNode(parseList, 1);
                        Expect(parseList, 138);
                        // Store expanded results in list of lists
                        listOfLists.AddFrom(parseList);
                    }
                }

                // Copy from list of lists
                parseList.MoveFrom(listOfLists);
            }
            finally
            {
                WayPointListCache.Put(listOfLists);
            }
        }
        finally
        {
            WayPointListCache.Put(curLoc);
        }
    }

    /// <summary>
    /// Same lookahead list and version gate as ParseVersionedTrailingToken. Keep the two in step.
    /// </summary>
    protected void ParseVersionedTrailingTokenAlt(WayPointList parseList)
    {
        if (parseList.Count == 0)
            return;

        WayPointList curLoc = WayPointListCache.Get();

        try
        {
            // Store the source list
            curLoc.MoveFrom(parseList);

            WayPointList listOfLists = WayPointListCache.Get();

            try
            {
                // Place destination element of parse tree in the current loc
                parseList.CopyFrom(curLoc);

                // 1st expand nonterminal
                if (CheckLAToken(parseList, new int[] { 272, 221, 20, 267, 16, 19, 8, 273, 183, 23, 15, 165, 275, 17, 285, 269, 255, 247, 252, 260, 174, 230, 258, 177, 171, 69, 246, 117, 287, 3, 265, 284, 182, 276, 185, 103, 95, 132, 240, 209, 248, 220, 160, 30, 216, 110, 147, 254, 280, 4, 245, 7, 238, 250, 186, 46, 9, 50, 184, 119, 146, 243, 256, 259, 12, 2, 270, 157, 135, 217, 13, 193, 268, 163, 279, 278, 92, 288, 253, 199, 161, 115, 277, 263, 266, 172, 14, 10, 225, 139, 60, 219, 283, 286, 175, 264, 261, 271, 249, 251, 6, 274, 257, 80, 154, 11, 18, 70, 166, 262, 1, 5, 82, 178, 68, 282, 281 }))
                {
                    AddWayNode(parseList, 0);
                    // Store expanded results in list of lists
                    listOfLists.AddFrom(parseList);
                }

                // Restore current loc
                parseList.CopyFrom(curLoc);

                if (ServerVersion >= 10)
                {
                    // 2nd expand nonterminal
                    if (CheckLAToken(parseList, new int[] { 138 }))
                    {
                        AddWayNode(parseList, 1);
                        Expect(parseList, 138);
                        // Store expanded results in list of lists
                        listOfLists.AddFrom(parseList);
                    }
                }

                // Copy from list of lists
                parseList.MoveFrom(listOfLists);
            }
            finally
            {
                WayPointListCache.Put(listOfLists);
            }
        }
        finally
        {
            WayPointListCache.Put(curLoc);
        }
    }

    /// <summary>
    /// Zero or more repetitions of token 131 followed by an item, for example a list with
    /// separators. This is the zero-repetition path plus one path per extra element.
    /// </summary>
    protected void ParseRepeatedToken131List(WayPointList parseList)
    {
        if (parseList.Count == 0)
            return;

        WayPointList curLoc = WayPointListCache.Get();

        try
        {
            // Keep the variant without any repetition
            curLoc.CopyFrom(parseList);
            AddWayNode(curLoc, 0);

            // Repeat matched element until no way is left
            do
            {
                if (CheckLAToken(parseList, new int[] { 131 }))
                {
                    AddWayNode(parseList, 1);
                    Expect(parseList, 131);
                    ParseItem(parseList);
                    // List variant
                    ListAddWithWayNode(curLoc, parseList, 0);
                }
            }
            while (parseList.Count != 0);

            // Copy from list of options
            parseList.MoveFrom(curLoc);
        }
        finally
        {
            WayPointListCache.Put(curLoc);
        }
    }

    /// <summary>
    /// Optional operator expression. The skip path is marked only when the next token is one that
    /// may follow, and the taken path only when it is one that may start the expression. Tokens
    /// 153, 189, 150, 151 and 140 appear in both lists, so both paths can stay live at once.
    /// </summary>
    protected void ParseLeadingKeywordSet(WayPointList parseList)
    {
        if (parseList.Count == 0)
            return;

        WayPointList curLoc = WayPointListCache.Get();

        try
        {
            // Keep the variant without the optional part
            curLoc.CopyFrom(parseList);
            if (CheckLAToken(curLoc, new int[] { 140, 153, 151, 189, 150 }))
            {
                AddWayNode(curLoc, 0);
            }

            // Expand nonterminal
            if (CheckLAToken(parseList, new int[] { 155, 153, 189, 150, 157, 117, 151, 140 }))
            {
                AddWayNode(parseList, 1);
                ParseOperatorExpression(parseList);
            }

            // Merge both variants
            parseList.AddFrom(curLoc);
        }
        finally
        {
            WayPointListCache.Put(curLoc);
        }
    }

    /// <summary>
    /// Optional null test starting with token 153. The skip path gets its way node only when the
    /// next token is 140, 151, 189 or 150.
    /// </summary>
    protected void ParseOptionalLeadingThenClause(WayPointList parseList)
    {
        if (parseList.Count == 0)
            return;

        WayPointList curLoc = WayPointListCache.Get();

        try
        {
            // Keep the variant without the optional part
            curLoc.CopyFrom(parseList);
            if (CheckLAToken(curLoc, new int[] { 140, 151, 189, 150 }))
            {
                AddWayNode(curLoc, 0);
            }

            // Expand nonterminal
            if (CheckLAToken(parseList, new int[] { 153 }))
            {
                AddWayNode(parseList, 1);
                ParseNullTest2(parseList);
            }

            // Merge both variants
            parseList.AddFrom(curLoc);
        }
        finally
        {
            WayPointListCache.Put(curLoc);
        }
    }

    /// <summary>
    /// Repeated comparisons that each start with token 150. The zero-repetition path gets its way
    /// node only when the next token is 140, 151 or 189.
    /// </summary>
    protected void ParseRepeatedToken150List(WayPointList parseList)
    {
        if (parseList.Count == 0)
            return;

        WayPointList curLoc = WayPointListCache.Get();

        try
        {
            // Keep the variant without any repetition
            curLoc.CopyFrom(parseList);
            if (CheckLAToken(curLoc, new int[] { 140, 151, 189 }))
            {
                AddWayNode(curLoc, 0);
            }

            // Repeat matched element until no way is left
            do
            {
                if (CheckLAToken(parseList, new int[] { 150 }))
                {
                    AddWayNode(parseList, 1);
                    ParseComparison(parseList);
                    // List variant
                    ListAddWithWayNode(curLoc, parseList, 0);
                }
            }
            while (parseList.Count != 0);

            // Copy from list of options
            parseList.MoveFrom(curLoc);
        }
        finally
        {
            WayPointListCache.Put(curLoc);
        }
    }

    /// <summary>
    /// Three alternatives: 155 156, 157 156, or nothing. Branch 2 has no lookahead check, so the
    /// empty alternative is always kept.
    /// </summary>
    protected void ParseAlternativeWith156(WayPointList parseList)
    {
        if (parseList.Count == 0)
            return;

        WayPointList curLoc = WayPointListCache.Get();

        try
        {
            // Store the source list
            curLoc.MoveFrom(parseList);

            WayPointList listOfLists = WayPointListCache.Get();

            try
            {
                // Place destination element of parse tree in the current loc
                parseList.CopyFrom(curLoc);

                // 1st expand nonterminal
                if (CheckLAToken(parseList, new int[] { 155 }))
                {
                    AddWayNode(parseList, 0);
                    Expect(parseList, 155);
                    Expect(parseList, 156);
                    // Store expanded results in list of lists
                    listOfLists.AddFrom(parseList);
                }

                // Restore current loc
                parseList.CopyFrom(curLoc);

                // 2nd expand nonterminal
                if (CheckLAToken(parseList, new int[] { 157 }))
                {
                    AddWayNode(parseList, 1);
                    Expect(parseList, 157);
                    Expect(parseList, 156);
                    // Store expanded results in list of lists
                    listOfLists.AddFrom(parseList);
                }

                // Restore current loc
                parseList.CopyFrom(curLoc);

                // 3d expand nonterminal
                AddWayNode(parseList, 2);
                // Store expanded results in list of lists
                listOfLists.AddFrom(parseList);

                // Copy from list of lists
                parseList.MoveFrom(listOfLists);
            }
            finally
            {
                WayPointListCache.Put(listOfLists);
            }
        }
        finally
        {
            WayPointListCache.Put(curLoc);
        }
    }

    /// <summary>
    /// Branches 0 and 1 both start with token 117, so both are tried from the same position. They
    /// differ only in the following tokens (151, or 158 150). Branch 2 is empty and always present.
    /// </summary>
    protected void ParseAlternativeWith117Pair(WayPointList parseList)
    {
        if (parseList.Count == 0)
            return;

        WayPointList curLoc = WayPointListCache.Get();

        try
        {
            // Store the source list
            curLoc.MoveFrom(parseList);

            WayPointList listOfLists = WayPointListCache.Get();

            try
            {
                // Place destination element of parse tree in the current loc
                parseList.CopyFrom(curLoc);

                // 1st expand nonterminal
                if (CheckLAToken(parseList, new int[] { 117 }))
                {
                    AddWayNode(parseList, 0);
                    Expect(parseList, 117);
                    Expect(parseList, 151);
                    // Store expanded results in list of lists
                    listOfLists.AddFrom(parseList);
                }

                // Restore current loc
                parseList.CopyFrom(curLoc);

                // 2nd expand nonterminal
                if (CheckLAToken(parseList, new int[] { 117 }))
                {
                    AddWayNode(parseList, 1);
                    Expect(parseList, 117);
                    Expect(parseList, 158);
                    Expect(parseList, 150);
                    // Store expanded results in list of lists
                    listOfLists.AddFrom(parseList);
                }

                // Restore current loc
                parseList.CopyFrom(curLoc);

                // 3d expand nonterminal
                AddWayNode(parseList, 2);
                // Store expanded results in list of lists
                listOfLists.AddFrom(parseList);

                // Copy from list of lists
                parseList.MoveFrom(listOfLists);
            }
            finally
            {
                WayPointListCache.Put(listOfLists);
            }
        }
        finally
        {
            WayPointListCache.Put(curLoc);
        }
    }

    /// <summary>
    /// Exactly one of token 23 or token 154. There is no empty branch, so a path whose next token
    /// is neither ends up with no alternatives.
    /// </summary>
    protected void ParseOptionalEitherToken(WayPointList parseList)
    {
        if (parseList.Count == 0)
            return;

        WayPointList curLoc = WayPointListCache.Get();

        try
        {
            // Store the source list
            curLoc.MoveFrom(parseList);

            WayPointList listOfLists = WayPointListCache.Get();

            try
            {
                // Place destination element of parse tree in the current loc
                parseList.CopyFrom(curLoc);

                // 1st expand nonterminal
                if (CheckLAToken(parseList, new int[] { 23 }))
                {
                    AddWayNode(parseList, 0);
                    Expect(parseList, 23);
                    // Store expanded results in list of lists
                    listOfLists.AddFrom(parseList);
                }

                // Restore current loc
                parseList.CopyFrom(curLoc);

                // 2nd expand nonterminal
                if (CheckLAToken(parseList, new int[] { 154 }))
                {
                    AddWayNode(parseList, 1);
                    Expect(parseList, 154);
                    // Store expanded results in list of lists
                    listOfLists.AddFrom(parseList);
                }

                // Copy from list of lists
                parseList.MoveFrom(listOfLists);
            }
            finally
            {
                WayPointListCache.Put(listOfLists);
            }
        }
        finally
        {
            WayPointListCache.Put(curLoc);
        }
    }

    /// <summary>
    /// No lookahead check is made: both the skip path (way node 0) and the expression path (way
    /// node 1) are always created, and the expression parser must drop any that cannot match.
    /// </summary>
    protected void ParseMandatoryClauseWithWayNode(WayPointList parseList)
    {
        if (parseList.Count == 0)
            return;

        WayPointList curLoc = WayPointListCache.Get();

        try
        {
            // Keep the variant without the clause
            curLoc.CopyFrom(parseList);
            AddWayNode(curLoc, 0);

            // Expand nonterminal
            AddWayNode(parseList, 1);
            ParseOperatorExpression(parseList);

            // Merge both variants
            parseList.AddFrom(curLoc);
        }
        finally
        {
            WayPointListCache.Put(curLoc);
        }
    }

    /// <summary>
    /// Optional 140 plus an item list. The skip path is marked only when 151 or 189 is next.
    /// </summary>
    protected void ParseOptionalPrefixThen140(WayPointList parseList)
    {
        if (parseList.Count == 0)
            return;

        WayPointList curLoc = WayPointListCache.Get();

        try
        {
            // Keep the variant without the optional part
            curLoc.CopyFrom(parseList);
            if (CheckLAToken(curLoc, new int[] { 151, 189 }))
            {
                AddWayNode(curLoc, 0);
            }

            // Expand nonterminal
            if (CheckLAToken(parseList, new int[] { 140 }))
            {
                AddWayNode(parseList, 1);
                Expect(parseList, 140);
                ParseItemList(parseList);
            }

            // Merge both variants
            parseList.AddFrom(curLoc);
        }
        finally
        {
            WayPointListCache.Put(curLoc);
        }
    }

    /// <summary>
    /// The lookahead sets overlap on 141. When 141 is next, both the skip path and the expression
    /// path are kept.
    /// </summary>
    protected void ParseOptionalLeadIn141(WayPointList parseList)
    {
        if (parseList.Count == 0)
            return;

        WayPointList curLoc = WayPointListCache.Get();

        try
        {
            // Keep the variant without the optional part
            curLoc.CopyFrom(parseList);
            if (CheckLAToken(curLoc, new int[] { 141 }))
            {
                AddWayNode(curLoc, 0);
            }

            // Expand nonterminal
            if (CheckLAToken(parseList, new int[] { 141, 157, 117, 155 }))
            {
                AddWayNode(parseList, 1);
                ParseOperatorExpression(parseList);
            }

            // Merge both variants
            parseList.AddFrom(curLoc);
        }
        finally
        {
            WayPointListCache.Put(curLoc);
        }
    }

    /// <summary>
    /// Optional hierarchy clause starting with 189, followed by its own optional 151 tail. The skip
    /// path is marked only when 151 is next.
    /// </summary>
    protected void ParseOptionalPrefixThen189(WayPointList parseList)
    {
        if (parseList.Count == 0)
            return;

        WayPointList curLoc = WayPointListCache.Get();

        try
        {
            // Keep the variant without the optional part
            curLoc.CopyFrom(parseList);
            if (CheckLAToken(curLoc, new int[] { 151 }))
            {
                AddWayNode(curLoc, 0);
            }

            // Expand nonterminal
            if (CheckLAToken(parseList, new int[] { 189 }))
            {
                AddWayNode(parseList, 1);
                ParseHierarchyClause(parseList);
                // The tail is parsed only inside the taken branch, so it never appears without the
                // hierarchy clause.
                ParseOptionalPrefix151Tail(parseList);
            }

            // Merge both variants
            parseList.AddFrom(curLoc);
        }
        finally
        {
            WayPointListCache.Put(curLoc);
        }
    }

    /// <summary>
    /// Optional item list. When 151 is next, this is marked as the skip path.
    /// </summary>
    protected void ParseOptionalPrefix151Tail(WayPointList parseList)
    {
        if (parseList.Count == 0)
            return;

        WayPointList curLoc = WayPointListCache.Get();

        try
        {
            // Keep the variant without the optional part
            curLoc.CopyFrom(parseList);
            if (CheckLAToken(curLoc, new int[] { 151 }))
            {
                AddWayNode(curLoc, 0);
            }

            // Expand nonterminal
            if (CheckLAToken(parseList, new int[] { 268, 254, 154, 276, 274, 13, 249, 14, 263, 216, 160, 225, 277, 280, 17, 265, 209, 262, 260, 255, 12, 193, 271, 250, 5, 279, 20, 4, 220, 272, 273, 16, 199, 161, 219, 157, 182, 256, 18, 253, 186, 264, 269, 183, 251, 270, 275, 259, 246, 247, 245, 278, 139, 248, 146, 258, 221, 15, 252, 184, 95, 267, 19, 135, 261, 217, 257, 185, 230, 266 }))
            {
                AddWayNode(parseList, 1);
                ParseItemList(parseList);
            }

            // Merge both variants
            parseList.AddFrom(curLoc);
        }
        finally
        {
            WayPointListCache.Put(curLoc);
        }
    }

    /// <summary>
    /// Three alternatives: one of the tokens 143, 132, 144 or 145 with nothing consumed, or token
    /// 118, or token 142 plus optional modifiers. There is no empty branch, so some alternative
    /// must match.
    /// </summary>
    protected void ParseAlternativeGroupWithTerminators(WayPointList parseList)
    {
        if (parseList.Count == 0)
            return;

        WayPointList curLoc = WayPointListCache.Get();

        try
        {
            // Store the source list
            curLoc.MoveFrom(parseList);

            WayPointList listOfLists = WayPointListCache.Get();

            try
            {
                // Place destination element of parse tree in the current loc
                parseList.CopyFrom(curLoc);

                // 1st expand nonterminal
                if (CheckLAToken(parseList, new int[] { 143, 132, 144, 145 }))
                {
                    // Only lookahead is checked here. No token is consumed, so the tokens that
                    // were checked are left for the caller to read.
                    AddWayNode(parseList, 0);
                    // Store expanded results in list of lists
                    listOfLists.AddFrom(parseList);
                }

                // Restore current loc
                parseList.CopyFrom(curLoc);

                // 2nd expand nonterminal
                if (CheckLAToken(parseList, new int[] { 118 }))
                {
                    AddWayNode(parseList, 1);
                    Expect(parseList, 118);
                    // Store expanded results in list of lists
                    listOfLists.AddFrom(parseList);
                }

                // Restore current loc
                parseList.CopyFrom(curLoc);

                // 3d expand nonterminal
                if (CheckLAToken(parseList, new int[] { 142 }))
                {
                    AddWayNode(parseList, 2);
                    Expect(parseList, 142);
                    ParseOptionalModifiers(parseList);
                    // Store expanded results in list of lists
                    listOfLists.AddFrom(parseList);
                }

                // Copy from list of lists
                parseList.MoveFrom(listOfLists);
            }
            finally
            {
                WayPointListCache.Put(listOfLists);
            }
        }
        finally
        {
            WayPointListCache.Put(curLoc);
        }
    }
}
