/*
 * Parses one region of a numbered-token grammar by moving a set of live parse positions, held in a
 * WayPointList, through each rule instead of a single cursor. Each method returns at once if its
 * list is empty; otherwise it leaves in that same list the positions that come out of its rule,
 * and later calls continue from there. Optional rules copy the list as a skip path before the
 * taken path consumes anything, then merge the two. Rules with alternatives snapshot the list,
 * replay each branch from the snapshot when its lookahead check passes, and gather what survives.
 * Scratch lists are borrowed from WayPointListCache and returned in finally blocks, and AddWayNode
 * records the numbered branch each position took.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class WayPointParser3 : BaseParser
{
    /// <summary>
    /// Optional pair of token 203 followed by token 1; only positions whose next token is 205 may
    /// skip it.
    /// </summary>
    protected void ParseOptionalTerminatorPair(WayPointList prefixList)
    {
        // An empty list means no position is live here, so there is nothing to advance and no
        // scratch list needs borrowing.
        if (prefixList.Count == 0)
            return;
        // Borrowed scratch list; the finally block hands it back even if a call inside the try
        // throws.
        var temp = WayPointListCache.Get();
        try
        {
            // The skip path must be copied before the taken path runs, because Expect advances the
            // positions in prefixList; copying afterwards would capture the consumed state instead
            // of the state at the start of this rule.
            temp.CopyFrom(prefixList);
            // Skip path, branch 0, kept only for positions already looking at 205, the token that
            // must come next when the pair is absent.
            if (CheckLAToken(temp, new int[] { 205 }))
            {
                AddWayNode(temp, 0);
            }
            // Taken path, branch 1. Example: with input 203 1 205, the position consumes 203 and 1
            // here and stops just before 205.
            if (CheckLAToken(prefixList, new int[] { 203 }))
            {
                AddWayNode(prefixList, 1);
                Expect(prefixList, 203);
                Expect(prefixList, 1);
            }
            // Skipping positions are appended to those that consumed the pair, so the caller goes
            // on with both outcomes in one list.
            prefixList.AddFrom(temp);
        }
        finally
        {
            WayPointListCache.Put(temp);
        }
    }

    /// <summary>
    /// Exactly one of tokens 257, 258, 259 or 260, recorded as branch 0 to 3 in that order. The
    /// four tokens differ, so any one position passes at most one of the checks.
    /// </summary>
    protected void ParseOperatorAlternatives(WayPointList insertIntoMethodList)
    {
        if (insertIntoMethodList.Count == 0)
            return;
        var temp1 = WayPointListCache.Get();
        try
        {
            // temp1 holds the incoming positions as a snapshot, so every branch below can start
            // from the same state.
            temp1.MoveFrom(insertIntoMethodList);
            // temp2 collects the survivors of every branch.
            var temp2 = WayPointListCache.Get();
            try
            {
                // Re-seeding from the snapshot before each check keeps one branch's consumption
                // from leaking into the next.
                insertIntoMethodList.CopyFrom(temp1);
                // Example: a position at 259 fails this check and the next one and is collected by
                // branch 2.
                if (CheckLAToken(insertIntoMethodList, new int[] { 257 }))
                {
                    AddWayNode(insertIntoMethodList, 0);
                    Expect(insertIntoMethodList, 257);
                    temp2.AddFrom(insertIntoMethodList);
                }
                insertIntoMethodList.CopyFrom(temp1);
                if (CheckLAToken(insertIntoMethodList, new int[] { 258 }))
                {
                    AddWayNode(insertIntoMethodList, 1);
                    Expect(insertIntoMethodList, 258);
                    temp2.AddFrom(insertIntoMethodList);
                }
                insertIntoMethodList.CopyFrom(temp1);
                if (CheckLAToken(insertIntoMethodList, new int[] { 259 }))
                {
                    AddWayNode(insertIntoMethodList, 2);
                    Expect(insertIntoMethodList, 259);
                    temp2.AddFrom(insertIntoMethodList);
                }
                insertIntoMethodList.CopyFrom(temp1);
                if (CheckLAToken(insertIntoMethodList, new int[] { 260 }))
                {
                    AddWayNode(insertIntoMethodList, 3);
                    Expect(insertIntoMethodList, 260);
                    temp2.AddFrom(insertIntoMethodList);
                }
                // The result is the union of the branches; if none matched, the list ends empty
                // and later rule methods return at once.
                insertIntoMethodList.MoveFrom(temp2);
            }
            finally
            {
                WayPointListCache.Put(temp2);
            }
        }
        finally
        {
            WayPointListCache.Put(temp1);
        }
    }

    /// <summary>
    /// Zero or more repetitions of token 203 followed by ParseSelectCore.
    /// </summary>
    protected void ParseRepeatedGroup(WayPointList insertMethodDefinitionList)
    {
        if (insertMethodDefinitionList.Count == 0)
            return;
        var temp = WayPointListCache.Get();
        try
        {
            // Zero-repetition exit, kept only for positions whose next token is 205 and tagged
            // branch 0.
            temp.CopyFrom(insertMethodDefinitionList);
            if (CheckLAToken(temp, new int[] { 205 }))
            {
                AddWayNode(temp, 0);
            }
            // Each pass consumes one more 203 plus SelectCore from the positions still in the
            // list. The loop ends only when the list count reaches zero, so it depends on the
            // check and the calls inside shedding positions that cannot continue. The guard at the
            // top matters here, because a do loop runs its body once even for an empty list.
            do
            {
                if (CheckLAToken(insertMethodDefinitionList, new int[] { 203 }))
                {
                    AddWayNode(insertMethodDefinitionList, 1);
                    Expect(insertMethodDefinitionList, 203);
                    ParseSelectCore(insertMethodDefinitionList);
                    // Positions that just finished a repetition go into temp under branch 0, the
                    // same number as the zero-repetition exit, while the list keeps them for
                    // another try at 203. Example: 203, a SelectCore, 203, another SelectCore
                    // leaves exits after one and after two repetitions in temp.
                    ListAddWithWayNode(temp, insertMethodDefinitionList, 0);
                }
            } while (insertMethodDefinitionList.Count != 0);
            // temp holds every exit point gathered above and becomes the list's contents.
            insertMethodDefinitionList.MoveFrom(temp);
        }
        finally
        {
            WayPointListCache.Put(temp);
        }
    }

    /// <summary>
    /// Five alternatives, each tried from a fresh copy of the snapshot. The start sets overlap: 140
    /// opens both branch 1 and branch 3, and 235 opens both branch 0 and branch 4. A position at
    /// one of those tokens can come out of two branches, and both results are kept.
    /// </summary>
    protected void ParseSelectItemAlternatives(WayPointList statement)
    {
        if (statement.Count == 0)
            return;
        var temp1 = WayPointListCache.Get();
        try
        {
            // Snapshot of the incoming positions, replayed before each branch.
            temp1.MoveFrom(statement);
            var temp2 = WayPointListCache.Get();
            try
            {
                statement.CopyFrom(temp1);
                // Branch 0: a token from this large start set, then ParseColumnList.
                if (CheckLAToken(statement, new int[] { 232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277 }))
                {
                    AddWayNode(statement, 0);
                    ParseColumnList(statement);
                    temp2.AddFrom(statement);
                }
                statement.CopyFrom(temp1);
                // Branch 1: token 140 then 262.
                if (CheckLAToken(statement, new int[] { 140 }))
                {
                    AddWayNode(statement, 1);
                    Expect(statement, 140);
                    Expect(statement, 262);
                    temp2.AddFrom(statement);
                }
                statement.CopyFrom(temp1);
                // Branch 2: token 175 then 34.
                if (CheckLAToken(statement, new int[] { 175 }))
                {
                    AddWayNode(statement, 2);
                    Expect(statement, 175);
                    Expect(statement, 34);
                    temp2.AddFrom(statement);
                }
                statement.CopyFrom(temp1);
                // Branch 3: an optional 140, then 263 or 264, then an optional 177. Example: for
                // input 140 264 177, ParseOptionalSeparatorPair consumes 140,
                // ParseSeparatorAlternatives consumes 264 and ParseOptionalEndClause consumes 177,
                // while its skip path keeps a copy stopped before 177.
                if (CheckLAToken(statement, new int[] { 263, 140, 264 }))
                {
                    AddWayNode(statement, 3);
                    ParseOptionalSeparatorPair(statement);
                    ParseSeparatorAlternatives(statement);
                    ParseOptionalEndClause(statement);
                    temp2.AddFrom(statement);
                }
                statement.CopyFrom(temp1);
                // Branch 4: token 235 then 177.
                if (CheckLAToken(statement, new int[] { 235 }))
                {
                    AddWayNode(statement, 4);
                    Expect(statement, 235);
                    Expect(statement, 177);
                    temp2.AddFrom(statement);
                }
                // Every surviving branch result replaces the list; an empty temp2 leaves no live
                // positions.
                statement.MoveFrom(temp2);
            }
            finally
            {
                WayPointListCache.Put(temp2);
            }
        }
        finally
        {
            WayPointListCache.Put(temp1);
        }
    }

    /// <summary>
    /// Optional token 140, as used at the start of branch 3 of ParseSelectItemAlternatives.
    /// </summary>
    protected void ParseOptionalSeparatorPair(WayPointList qualifier)
    {
        if (qualifier.Count == 0)
            return;
        var temp1 = WayPointListCache.Get();
        try
        {
            temp1.CopyFrom(qualifier);
            // The skip path is kept only for positions already at 263 or 264, the tokens
            // ParseSeparatorAlternatives requires next.
            if (CheckLAToken(temp1, new int[] { 263, 264 }))
            {
                AddWayNode(temp1, 0);
            }
            // Taken path, branch 1, consumes 140.
            if (CheckLAToken(qualifier, new int[] { 140 }))
            {
                AddWayNode(qualifier, 1);
                Expect(qualifier, 140);
            }
            // Skipped and consumed positions are merged into one list.
            qualifier.AddFrom(temp1);
        }
        finally
        {
            WayPointListCache.Put(temp1);
        }
    }

    /// <summary>
    /// Exactly one of 263 (branch 0) or 264 (branch 1). Positions at any other token are not
    /// collected, so the list can come back empty.
    /// </summary>
    protected void ParseSeparatorAlternatives(WayPointList outer)
    {
        if (outer.Count == 0)
            return;
        var temp = WayPointListCache.Get();
        try
        {
            // Snapshot replayed before each of the two checks.
            temp.MoveFrom(outer);
            var temp2 = WayPointListCache.Get();
            try
            {
                outer.CopyFrom(temp);
                if (CheckLAToken(outer, new int[] { 263 }))
                {
                    AddWayNode(outer, 0);
                    Expect(outer, 263);
                    temp2.AddFrom(outer);
                }
                outer.CopyFrom(temp);
                if (CheckLAToken(outer, new int[] { 264 }))
                {
                    AddWayNode(outer, 1);
                    Expect(outer, 264);
                    temp2.AddFrom(outer);
                }
                // Only positions that consumed 263 or 264 remain.
                outer.MoveFrom(temp2);
            }
            finally
            {
                WayPointListCache.Put(temp2);
            }
        }
        finally
        {
            WayPointListCache.Put(temp);
        }
    }

    /// <summary>
    /// Optional token 177. The skip path takes branch 0 with no lookahead check, so every incoming
    /// position also leaves unchanged; only the taken path looks at 177.
    /// </summary>
    protected void ParseOptionalEndClause(WayPointList outer)
    {
        if (outer.Count == 0)
            return;
        var temp = WayPointListCache.Get();
        try
        {
            temp.CopyFrom(outer);
            // Unconditional skip: this rule never narrows the set of positions, it only adds
            // advanced ones.
            AddWayNode(temp, 0);
            if (CheckLAToken(outer, new int[] { 177 }))
            {
                AddWayNode(outer, 1);
                Expect(outer, 177);
            }
            outer.AddFrom(temp);
        }
        finally
        {
            WayPointListCache.Put(temp);
        }
    }

    /// <summary>
    /// Optional group of 204, ParseInnerAlternatives, then 205. As in ParseOptionalEndClause, the
    /// skip branch 0 is kept for every position without a lookahead test. Example: input 204 1 203
    /// 1 205 takes branch 1; the inner branch 0 consumes 1, ParseOptionalLeadingPair consumes 203
    /// and 1, and Expect here consumes 205, while the unchanged copy also stays in the result.
    /// </summary>
    protected void ParseParenthesizedGroup(WayPointList typeName)
    {
        if (typeName.Count == 0)
            return;
        var temp = WayPointListCache.Get();
        try
        {
            temp.CopyFrom(typeName);
            AddWayNode(temp, 0);
            if (CheckLAToken(typeName, new int[] { 204 }))
            {
                AddWayNode(typeName, 1);
                Expect(typeName, 204);
                ParseInnerAlternatives(typeName);
                // The closing 205 must follow whatever the inner rule left.
                // ParseOptionalLeadingPair keeps its skip path only for positions already at 205,
                // which matches this step.
                Expect(typeName, 205);
            }
            typeName.AddFrom(temp);
        }
        finally
        {
            WayPointListCache.Put(temp);
        }
    }

    /// <summary>
    /// Either token 1 followed by the optional 203 1 pair (branch 0), or a lone 18 (branch 1).
    /// </summary>
    protected void ParseInnerAlternatives(WayPointList size)
    {
        if (size.Count == 0)
            return;
        var temp1 = WayPointListCache.Get();
        try
        {
            // Snapshot replayed before each branch so both branches start from the same positions.
            temp1.MoveFrom(size);
            var temp2 = WayPointListCache.Get();
            try
            {
                size.CopyFrom(temp1);
                if (CheckLAToken(size, new int[] { 1 }))
                {
                    AddWayNode(size, 0);
                    Expect(size, 1);
                    ParseOptionalLeadingPair(size);
                    temp2.AddFrom(size);
                }
                size.CopyFrom(temp1);
                if (CheckLAToken(size, new int[] { 18 }))
                {
                    AddWayNode(size, 1);
                    Expect(size, 18);
                    temp2.AddFrom(size);
                }
                // The union of both branches replaces the list; it is empty when neither 1 nor 18
                // came next.
                size.MoveFrom(temp2);
            }
            finally
            {
                WayPointListCache.Put(temp2);
            }
        }
        finally
        {
            WayPointListCache.Put(temp1);
        }
    }

    /// <summary>
    /// Same shape as ParseOptionalTerminatorPair: an optional 203 then 1, which may be skipped only
    /// when the next token is 205.
    /// </summary>
    protected void ParseOptionalLeadingPair(WayPointList precision)
    {
        if (precision.Count == 0)
            return;
        var temp = WayPointListCache.Get();
        try
        {
            // Copied before Expect advances precision, so the skip path still holds the state at
            // the start of this rule.
            temp.CopyFrom(precision);
            if (CheckLAToken(temp, new int[] { 205 }))
            {
                AddWayNode(temp, 0);
            }
            if (CheckLAToken(precision, new int[] { 203 }))
            {
                AddWayNode(precision, 1);
                Expect(precision, 203);
                Expect(precision, 1);
            }
            precision.AddFrom(temp);
        }
        finally
        {
            WayPointListCache.Put(temp);
        }
    }

    /// <summary>
    /// Four alternatives. Branch 0 is token 246 alone. Branches 1 to 3 use large, mostly shared
    /// start sets: only branches 1 and 3 accept 8 and 9, only 2 and 3 accept 255, and tokens such
    /// as 1, 140 or 204 appear only in branch 3. A position at a shared token, say 232, is tried in
    /// all three, and each success is kept.
    /// </summary>
    protected void ParseDerivedColumnAlternatives(WayPointList statement)
    {
        if (statement.Count == 0)
            return;
        var temp1 = WayPointListCache.Get();
        try
        {
            // Snapshot of the incoming positions, replayed before each branch.
            temp1.MoveFrom(statement);
            var temp2 = WayPointListCache.Get();
            try
            {
                statement.CopyFrom(temp1);
                if (CheckLAToken(statement, new int[] { 246 }))
                {
                    AddWayNode(statement, 0);
                    Expect(statement, 246);
                    temp2.AddFrom(statement);
                }
                statement.CopyFrom(temp1);
                if (CheckLAToken(statement, new int[] { 232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 215, 222, 336, 207, 343, 346, 281, 214, 8, 20, 245, 262, 208, 339, 340, 274, 277, 9 }))
                {
                    // Branch 1: ParseSimpleStatement, token 229, then ParseSelectCore.
                    AddWayNode(statement, 1);
                    ParseSimpleStatement(statement);
                    Expect(statement, 229);
                    ParseSelectCore(statement);
                    temp2.AddFrom(statement);
                }
                statement.CopyFrom(temp1);
                if (CheckLAToken(statement, new int[] { 232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 255, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277 }))
                {
                    // Branch 2: ParseUnpivotClause then token 266.
                    AddWayNode(statement, 2);
                    ParseUnpivotClause(statement);
                    Expect(statement, 266);
                    temp2.AddFrom(statement);
                }
                statement.CopyFrom(temp1);
                if (CheckLAToken(statement, new int[] { 298, 232, 328, 115, 275, 208, 25, 327, 21, 322, 337, 280, 315, 320, 239, 29, 8, 24, 294, 338, 311, 333, 283, 323, 244, 301, 278, 233, 6, 155, 241, 279, 209, 313, 90, 302, 326, 325, 5, 237, 350, 123, 303, 230, 34, 300, 321, 284, 317, 14, 330, 272, 312, 9, 1, 259, 82, 136, 236, 2, 204, 307, 293, 335, 344, 296, 152, 286, 224, 4, 342, 3, 210, 15, 349, 249, 318, 262, 13, 264, 265, 19, 347, 268, 223, 105, 139, 7, 269, 334, 17, 22, 329, 92, 258, 277, 310, 226, 324, 140, 292, 285, 304, 190, 257, 332, 348, 175, 331, 345, 206, 263, 213, 231, 12, 23, 254, 336, 212, 319, 308, 18, 16, 299, 250, 234, 255, 128, 215, 169, 222, 133, 274, 207, 316, 346, 281, 171, 260, 214, 11, 295, 10, 245, 343, 74, 306, 235, 225, 211, 339, 20, 340, 351, 305, 309, 341, 314, 297 }))
                {
                    // Branch 3: ParseSelectCore followed by an optional alias through
                    // ParseOptionalAliasClause.
                    AddWayNode(statement, 3);
                    ParseSelectCore(statement);
                    ParseOptionalAliasClause(statement);
                    temp2.AddFrom(statement);
                }
                statement.MoveFrom(temp2);
            }
            finally
            {
                WayPointListCache.Put(temp2);
            }
        }
        finally
        {
            WayPointListCache.Put(temp1);
        }
    }

    /// <summary>
    /// Optional tail made of an optional 41 (via ParseOptionalQualifier) and then
    /// ParseSimpleStatement. The skip branch 0 is kept for every position unconditionally; the
    /// taken branch 1 needs a token from the same start set ParseOptionalQualifier checks, with 41
    /// added.
    /// </summary>
    protected void ParseOptionalAliasClause(WayPointList columnList)
    {
        if (columnList.Count == 0)
            return;
        var temp = WayPointListCache.Get();
        try
        {
            temp.CopyFrom(columnList);
            AddWayNode(temp, 0);
            if (CheckLAToken(columnList, new int[] { 232, 328, 275, 25, 41, 280, 239, 348, 338, 333, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 272, 223, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 139, 21, 268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 215, 222, 336, 207, 343, 346, 281, 214, 8, 20, 245, 262, 208, 339, 340, 274, 277, 9 }))
            {
                // The qualifier comes first because 41, when present, comes before the statement;
                // its own skip path keeps positions that start directly at the statement.
                AddWayNode(columnList, 1);
                ParseOptionalQualifier(columnList);
                ParseSimpleStatement(columnList);
            }
            columnList.AddFrom(temp);
        }
        finally
        {
            WayPointListCache.Put(temp);
        }
    }

    /// <summary>
    /// Optional token 41. The skip path, branch 0, is kept only for positions already at a token in
    /// the large set the caller's taken branch accepts besides 41.
    /// </summary>
    protected void ParseOptionalQualifier(WayPointList alias)
    {
        if (alias.Count == 0)
            return;
        var temp1 = WayPointListCache.Get();
        try
        {
            temp1.CopyFrom(alias);
            if (CheckLAToken(temp1, new int[] { 232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 215, 222, 336, 207, 343, 346, 281, 214, 8, 20, 245, 262, 208, 339, 340, 274, 277, 9 }))
            {
                AddWayNode(temp1, 0);
            }
            // Taken path, branch 1, consumes 41.
            if (CheckLAToken(alias, new int[] { 41 }))
            {
                AddWayNode(alias, 1);
                Expect(alias, 41);
            }
            // Skipped and consumed positions are merged for the caller's ParseSimpleStatement.
            alias.AddFrom(temp1);
        }
        finally
        {
            WayPointListCache.Put(temp1);
        }
    }

    /// <summary>
    /// Optional tail made of ParseComparisonChain, ParseLeadingOperand, then token 255. The skip
    /// set is the taken set without 255, so a position at 255 cannot skip and must enter the chain,
    /// while a position at 232 both skips and enters.
    /// </summary>
    protected void ParseOptionalPredicateTail(WayPointList tableSource)
    {
        if (tableSource.Count == 0)
            return;
        var temp1 = WayPointListCache.Get();
        try
        {
            temp1.CopyFrom(tableSource);
            if (CheckLAToken(temp1, new int[] { 232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277 }))
            {
                AddWayNode(temp1, 0);
            }
            if (CheckLAToken(tableSource, new int[] { 232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 255, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277 }))
            {
                AddWayNode(tableSource, 1);
                ParseComparisonChain(tableSource);
                ParseLeadingOperand(tableSource);
                // 255 closes the tail after both inner rules have run.
                Expect(tableSource, 255);
            }
            tableSource.AddFrom(temp1);
        }
        finally
        {
            WayPointListCache.Put(temp1);
        }
    }

    /// <summary>
    /// Optional ParseOptionalComparisonTail, ParseComparisonTail2, then 255. Here the skip set and
    /// the taken set are identical, so each position that passes one check also passes the other
    /// and is carried forward both unchanged and advanced.
    /// </summary>
    protected void ParseComparisonChain(WayPointList outer)
    {
        if (outer.Count == 0)
            return;
        var temp1 = WayPointListCache.Get();
        try
        {
            temp1.CopyFrom(outer);
            if (CheckLAToken(temp1, new int[] { 232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 255, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277 }))
            {
                AddWayNode(temp1, 0);
            }
            if (CheckLAToken(outer, new int[] { 232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 255, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277 }))
            {
                AddWayNode(outer, 1);
                ParseOptionalComparisonTail(outer);
                ParseComparisonTail2(outer);
                // Closing 255 after both inner rules.
                Expect(outer, 255);
            }
            outer.AddFrom(temp1);
        }
        finally
        {
            WayPointListCache.Put(temp1);
        }
    }

    /// <summary>
    /// Optional ParseComparisonAlternatives then 255, using the same pair of identical checks as
    /// ParseComparisonChain.
    /// </summary>
    protected void ParseOptionalComparisonTail(WayPointList outer)
    {
        if (outer.Count == 0)
            return;
        var temp1 = WayPointListCache.Get();
        try
        {
            temp1.CopyFrom(outer);
            if (CheckLAToken(temp1, new int[] { 232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 255, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277 }))
            {
                AddWayNode(temp1, 0);
            }
            if (CheckLAToken(outer, new int[] { 232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 255, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277 }))
            {
                AddWayNode(outer, 1);
                ParseComparisonAlternatives(outer);
                // The 255 consumed here may be the very token that ParseComparisonAlternatives let
                // through on its empty branch.
                Expect(outer, 255);
            }
            outer.AddFrom(temp1);
        }
        finally
        {
            WayPointListCache.Put(temp1);
        }
    }

    /// <summary>
    /// Two branches: ParseExpressionRoot for positions at a token in the large set (branch 0), or
    /// an empty branch 1 for positions at 255, which consumes nothing so that the caller's Expect
    /// of 255 can take that token. Example: a position at 255 matches only branch 1 and comes back
    /// without consuming anything.
    /// </summary>
    protected void ParseComparisonAlternatives(WayPointList tableSource)
    {
        if (tableSource.Count == 0)
            return;
        var temp1 = WayPointListCache.Get();
        try
        {
            // Snapshot replayed before each branch.
            temp1.MoveFrom(tableSource);
            var temp2 = WayPointListCache.Get();
            try
            {
                tableSource.CopyFrom(temp1);
                if (CheckLAToken(tableSource, new int[] { 232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277 }))
                {
                    AddWayNode(tableSource, 0);
                    ParseExpressionRoot(tableSource);
                    temp2.AddFrom(tableSource);
                }
                tableSource.CopyFrom(temp1);
                if (CheckLAToken(tableSource, new int[] { 255 }))
                {
                    // Empty alternative: the position is only recorded as branch 1 and collected.
                    AddWayNode(tableSource, 1);
                    temp2.AddFrom(tableSource);
                }
                tableSource.MoveFrom(temp2);
            }
            finally
            {
                WayPointListCache.Put(temp2);
            }
        }
        finally
        {
            WayPointListCache.Put(temp1);
        }
    }

    /// <summary>
    /// Same branches and token sets as ParseComparisonAlternatives; ParseComparisonChain calls it
    /// right after ParseOptionalComparisonTail, before its own Expect of 255.
    /// </summary>
    protected void ParseComparisonTail2(WayPointList tableSource)
    {
        if (tableSource.Count == 0)
            return;
        var temp1 = WayPointListCache.Get();
        try
        {
            temp1.MoveFrom(tableSource);
            var temp2 = WayPointListCache.Get();
            try
            {
                tableSource.CopyFrom(temp1);
                if (CheckLAToken(tableSource, new int[] { 232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277 }))
                {
                    AddWayNode(tableSource, 0);
                    ParseExpressionRoot(tableSource);
                    temp2.AddFrom(tableSource);
                }
                tableSource.CopyFrom(temp1);
                if (CheckLAToken(tableSource, new int[] { 255 }))
                {
                    AddWayNode(tableSource, 1);
                    temp2.AddFrom(tableSource);
                }
                // The union of both branches replaces the list; it is empty when the next token is
                // neither 255 nor in the large set.
                tableSource.MoveFrom(temp2);
            }
            finally
            {
                WayPointListCache.Put(temp2);
            }
        }
        finally
        {
            WayPointListCache.Put(temp1);
        }
    }
}
