/*
 * Implements one part of a lookahead parser that does not build a tree but moves a whole set of
 * parse states (a WayPointList) through grammar rules, so that several readings of the input can
 * be followed at once. Each method takes the live states, returns at once if there are none, and
 * leaves in the same list the states reached after its rule. Optional rules keep a copy for the
 * skipped path and merge it back after trying the taken path. Choice rules try each branch on a
 * fresh copy of the input states and pool the results. Loops gather the states left after each
 * pass. Scratch lists come from WayPointListCache and go back to it in finally blocks.
 */
using CyviNix.SyveVio.Helpers;
using CyviNix.SyveVio;
/// <summary>
/// Defines the <see cref="SqlQueryParser2" />
/// </summary>
internal partial class SqlQueryParser2 : BaseParser
{
    /// <summary>
    /// The ParseLeadingOptionalPart
    /// </summary>
    /// <param name="parser">The <see cref="WayPointList"/></param>
    protected void ParseLeadingOptionalPart(WayPointList parser)
    {
        // An empty list means no parse path reached this rule, for example because no branch
        // matched earlier; the rule then adds nothing, so a dead path stays empty through every
        // later rule.
        if (parser.Count == 0)
        {
            return;
        }
        // Every list taken from WayPointListCache is handed back in a finally block, so a parse
        // call that throws still returns it to the cache.
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            // The copy has to be taken before the taken branch runs, because that branch moves the
            // states in parser forward in place and the states for skipping would be lost.
            skipped.CopyFrom(parser);
            // The skip path is kept only where CheckLAToken accepts one of these tokens for
            // skipped. The list holds 46 and 23, the same tokens that start the taken branch, so
            // when the next token is 23 both readings survive and the merge below carries states
            // for each.
            if (CheckLAToken(skipped, new[] { 221, 20, 92, 267, 16, 273, 183, 23, 146, 17, 8, 255, 15, 252, 275, 230, 258, 177, 171, 69, 246, 269, 3, 265, 165, 182, 276, 185, 103, 95, 132, 209, 248, 220, 160, 216, 110, 178, 4, 280, 260, 245, 7, 174, 250, 186, 46, 9, 184, 19, 243, 259, 12, 2, 270, 247, 135, 217, 262, 193, 157, 279, 278, 117, 253, 199, 161, 13, 115, 277, 256, 266, 172, 14, 10, 139, 219, 175, 264, 261, 271, 133, 225, 251, 6, 119, 274, 257, 254, 238, 154, 11, 18, 166, 272, 1, 5, 82, 263, 249, 268, 240 }))
            {
                // In every optional rule here, index 0 is used for the skip branch and index 1 for
                // the taken branch.
                AddWayNode(skipped, 0);
            }
            if (CheckLAToken(parser, new[] { 46, 23 }))
            {
                // After index 1 is recorded, ParseDotOrIdentifierSuffix picks between 23 and 46
                // for the states still in parser.
                AddWayNode(parser, 1);
                ParseDotOrIdentifierSuffix(parser);
            }
            // The result is the union of the states that took the optional part and those that
            // skipped it; if neither check held for a state, that state is dropped.
            parser.AddFrom(skipped);
        }
        finally
        {
            // skipped goes back to the cache only after its states have been added to parser.
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// The ParseDotOrIdentifierSuffix
    /// </summary>
    /// <param name="parser">The <see cref="WayPointList"/></param>
    protected void ParseDotOrIdentifierSuffix(WayPointList parser)
    {
        if (parser.Count == 0)
        {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try
        {
            // Moving the input states into saved keeps a clean starting point, so each branch
            // below can restart from the same states.
            saved.MoveFrom(parser);
            WayPointList merged = WayPointListCache.Get();
            try
            {
                // Each branch starts from its own copy of saved, so a branch that consumes tokens
                // cannot change what the next branch sees.
                parser.CopyFrom(saved);
                if (CheckLAToken(parser, new[] { 23 }))
                {
                    AddWayNode(parser, 0);
                    Expect(parser, 23);
                    // Results must be pooled into merged before the next CopyFrom, which
                    // overwrites parser; if that order changes, the first branch's states are
                    // lost.
                    merged.AddFrom(parser);
                }
                parser.CopyFrom(saved);
                if (CheckLAToken(parser, new[] { 46 }))
                {
                    AddWayNode(parser, 1);
                    Expect(parser, 46);

                    merged.AddFrom(parser);
                }
                // If neither 23 nor 46 matched, merged is empty and so is parser, which then stops
                // the rules that follow.
                parser.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// The ParseKeywordAlternatives
    /// </summary>
    /// <param name="parser">The <see cref="WayPointList"/></param>
    protected void ParseKeywordAlternatives(WayPointList parser)
    {
        if (parser.Count == 0)
        {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try
        {
            // Twelve branches follow, numbered 0 to 11 in the order they are tested; AddWayNode
            // gets that number, so reordering them changes the recorded branch indexes.
            saved.MoveFrom(parser);
            WayPointList merged = WayPointListCache.Get();
            try
            {
                // Restarting from saved for every branch means the branches are not exclusive:
                // every branch whose check holds adds its own states to merged.
                parser.CopyFrom(saved);
                if (CheckLAToken(parser, new[] { 1 }))
                {
                    AddWayNode(parser, 0);
                    Expect(parser, 1);

                    merged.AddFrom(parser);
                }
                parser.CopyFrom(saved);
                if (CheckLAToken(parser, new[] { 2 }))
                {
                    AddWayNode(parser, 1);
                    Expect(parser, 2);

                    merged.AddFrom(parser);
                }
                parser.CopyFrom(saved);
                if (CheckLAToken(parser, new[] { 82 }))
                {
                    AddWayNode(parser, 2);
                    Expect(parser, 82);

                    merged.AddFrom(parser);
                }
                parser.CopyFrom(saved);
                // Branch 3 is the only one here that starts on either of two tokens, 7 or 8, and
                // it hands the rest to ParseOptionalComment instead of expecting a single token.
                if (CheckLAToken(parser, new[] { 7, 8 }))
                {
                    AddWayNode(parser, 3);
                    ParseOptionalComment(parser);

                    merged.AddFrom(parser);
                }
                parser.CopyFrom(saved);
                if (CheckLAToken(parser, new[] { 6 }))
                {
                    AddWayNode(parser, 4);
                    Expect(parser, 6);

                    merged.AddFrom(parser);
                }
                parser.CopyFrom(saved);
                if (CheckLAToken(parser, new[] { 3 }))
                {
                    AddWayNode(parser, 5);
                    Expect(parser, 3);

                    merged.AddFrom(parser);
                }
                parser.CopyFrom(saved);
                // Branch 6 starts on token 220 and hands the rest to ParseRowLimit, which consumes
                // more than a single token.
                if (CheckLAToken(parser, new[] { 220 }))
                {
                    AddWayNode(parser, 6);
                    ParseRowLimit(parser);

                    merged.AddFrom(parser);
                }
                parser.CopyFrom(saved);
                if (CheckLAToken(parser, new[] { 110 }))
                {
                    AddWayNode(parser, 7);
                    Expect(parser, 110);

                    merged.AddFrom(parser);
                }
                parser.CopyFrom(saved);
                if (CheckLAToken(parser, new[] { 115 }))
                {
                    AddWayNode(parser, 8);
                    Expect(parser, 115);

                    merged.AddFrom(parser);
                }
                parser.CopyFrom(saved);
                if (CheckLAToken(parser, new[] { 119 }))
                {
                    AddWayNode(parser, 9);
                    Expect(parser, 119);

                    merged.AddFrom(parser);
                }
                parser.CopyFrom(saved);
                if (CheckLAToken(parser, new[] { 199 }))
                {
                    AddWayNode(parser, 10);
                    Expect(parser, 199);

                    merged.AddFrom(parser);
                }
                parser.CopyFrom(saved);
                if (CheckLAToken(parser, new[] { 69 }))
                {
                    AddWayNode(parser, 11);
                    Expect(parser, 69);

                    merged.AddFrom(parser);
                }
                // parser ends up holding only the pooled branch results; with no match on any of
                // the twelve tokens it is left empty.
                parser.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }     // 1 | 2 | 82 | 7..8 | 6 | 3 | 220 | 110 | 115 | 119 | 199 | 69
    /// <summary>
    /// The ParseOptionalCountClause
    /// </summary>
    /// <param name="parser">The <see cref="WayPointList"/></param>
    protected void ParseOptionalCountClause(WayPointList parser)
    {
        if (parser.Count == 0)
        {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(parser);
            // Skipping is allowed where the next token is 90 or 133, and the taken branch needs
            // 189, so the two paths start on different tokens.
            if (CheckLAToken(skipped, new[] { 90, 133 }))
            {
                AddWayNode(skipped, 0);
            }
            if (CheckLAToken(parser, new[] { 189 }))
            {
                AddWayNode(parser, 1);
                // Once index 1 is recorded for the states that start on 189, ParseHierarchyClause
                // handles the rest of the clause for them.
                ParseHierarchyClause(parser);
            }
            parser.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// The ParseTrailingOptionalGroup
    /// </summary>
    /// <param name="parser">The <see cref="WayPointList"/></param>
    protected void ParseTrailingOptionalGroup(WayPointList parser)
    {
        if (parser.Count == 0)
        {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(parser);
            // Only token 133 allows skipping this group.
            if (CheckLAToken(skipped, new[] { 133 }))
            {
                AddWayNode(skipped, 0);
            }
            // The taken branch starts on 90 and runs two rules in order: ParseWayPointClause
            // first, then ParseGroupWithRange on the states it leaves; an empty result from the
            // first makes the second return at once.
            if (CheckLAToken(parser, new[] { 90 }))
            {
                AddWayNode(parser, 1);
                ParseWayPointClause(parser);
                ParseGroupWithRange(parser);
            }
            parser.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// The ParseGroupWithRange
    /// </summary>
    /// <param name="parser">The <see cref="WayPointList"/></param>
    protected void ParseGroupWithRange(WayPointList parser)
    {
        if (parser.Count == 0)
        {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(parser);
            // Token 133 allows skipping here as well, which matches the skip token of
            // ParseTrailingOptionalGroup that calls this rule last.
            if (CheckLAToken(skipped, new[] { 133 }))
            {
                AddWayNode(skipped, 0);
            }
            // Both 188 and 100 lead into the branch; ParseRangeBoundAlternatives then consumes
            // whichever of the two is present, and ParseParenthesizedPair continues from there.
            if (CheckLAToken(parser, new[] { 188, 100 }))
            {
                AddWayNode(parser, 1);
                ParseRangeBoundAlternatives(parser);
                ParseParenthesizedPair(parser);
            }
            parser.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// The ParseRangeBoundAlternatives
    /// </summary>
    /// <param name="parser">The <see cref="WayPointList"/></param>
    protected void ParseRangeBoundAlternatives(WayPointList parser)
    {
        if (parser.Count == 0)
        {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try
        {
            saved.MoveFrom(parser);
            WayPointList merged = WayPointListCache.Get();
            try
            {
                parser.CopyFrom(saved);
                // Branch 0 is 100 and branch 1 is 188, the reverse of the order in the caller's
                // check; only the index order within this method matters.
                if (CheckLAToken(parser, new[] { 100 }))
                {
                    AddWayNode(parser, 0);
                    Expect(parser, 100);
                    merged.AddFrom(parser);
                }
                parser.CopyFrom(saved);
                if (CheckLAToken(parser, new[] { 188 }))
                {
                    AddWayNode(parser, 1);
                    Expect(parser, 188);

                    merged.AddFrom(parser);
                }
                parser.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// The ParseParenthesizedPair
    /// </summary>
    /// <param name="parser">The <see cref="WayPointList"/></param>
    protected void ParseParenthesizedPair(WayPointList parser)
    {
        if (parser.Count == 0)
        {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try
        {
            saved.MoveFrom(parser);
            WayPointList merged = WayPointListCache.Get();
            try
            {
                parser.CopyFrom(saved);
                // Branch 0 reads four parts in sequence: token 30, a string literal, token 25 and
                // a second string literal; a state that fails partway is left for Expect and
                // ParseStringLiteral to deal with.
                if (CheckLAToken(parser, new[] { 30 }))
                {
                    AddWayNode(parser, 0);
                    Expect(parser, 30);
                    ParseStringLiteral(parser);
                    Expect(parser, 25);
                    ParseStringLiteral(parser);
                    merged.AddFrom(parser);
                }
                parser.CopyFrom(saved);
                // Branch 1 reads a single string literal. Its start set does not contain 30, so a
                // state whose next token is 30 takes only the first branch.
                if (CheckLAToken(parser, new[] { 221, 20, 267, 16, 19, 8, 273, 183, 166, 146, 17, 269, 255, 15, 252, 275, 230, 258, 177, 171, 69, 246, 117, 40, 3, 265, 165, 182, 276, 185, 103, 95, 132, 209, 248, 220, 160, 216, 110, 4, 280, 260, 245, 7, 174, 250, 186, 46, 9, 184, 119, 243, 256, 259, 12, 2, 270, 247, 135, 217, 262, 193, 190, 157, 279, 278, 92, 253, 199, 23, 161, 13, 115, 277, 263, 266, 172, 14, 10, 225, 139, 219, 175, 264, 261, 271, 249, 251, 6, 274, 257, 238, 154, 11, 18, 254, 272, 1, 5, 82, 178, 268, 240 }))
                {
                    AddWayNode(parser, 1);
                    ParseStringLiteral(parser);
                    merged.AddFrom(parser);
                }
                parser.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// The ParseOptionalEnclosedPair
    /// </summary>
    /// <param name="parser">The <see cref="WayPointList"/></param>
    protected void ParseOptionalEnclosedPair(WayPointList parser)
    {
        if (parser.Count == 0)
        {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(parser);
            // Skipping is allowed only where the next token is 90.
            if (CheckLAToken(skipped, new[] { 90 }))
            {
                AddWayNode(skipped, 0);
            }
            // Either 137 or 136 starts the taken branch, and ParseRangeKeywordAlternatives
            // consumes the one found.
            if (CheckLAToken(parser, new[] { 137, 136 }))
            {
                AddWayNode(parser, 1);
                ParseRangeKeywordAlternatives(parser);
            }
            parser.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// The ParseRangeKeywordAlternatives
    /// </summary>
    /// <param name="parser">The <see cref="WayPointList"/></param>
    protected void ParseRangeKeywordAlternatives(WayPointList parser)
    {
        if (parser.Count == 0)
        {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try
        {
            saved.MoveFrom(parser);
            WayPointList merged = WayPointListCache.Get();
            try
            {
                parser.CopyFrom(saved);
                // Branch 0 is 136 and branch 1 is 137; each consumes just that one token.
                if (CheckLAToken(parser, new[] { 136 }))
                {
                    AddWayNode(parser, 0);
                    Expect(parser, 136);

                    merged.AddFrom(parser);
                }
                parser.CopyFrom(saved);
                if (CheckLAToken(parser, new[] { 137 }))
                {
                    AddWayNode(parser, 1);
                    Expect(parser, 137);

                    merged.AddFrom(parser);
                }
                parser.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// The ParseBracketedGroupWithKeyword
    /// </summary>
    /// <param name="parser">The <see cref="WayPointList"/></param>
    protected void ParseBracketedGroupWithKeyword(WayPointList parser)
    {
        if (parser.Count == 0)
        {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(parser);
            // Unlike the other optional rules, the skip index is recorded here with no lookahead
            // check, so every input state stays available on the skipped path.
            AddWayNode(skipped, 0);

            // The taken branch needs four steps in order: token 187, token 132, a
            // ParseHierarchyClause, then token 133.
            if (CheckLAToken(parser, new[] { 187 }))
            {
                AddWayNode(parser, 1);
                Expect(parser, 187);
                Expect(parser, 132);
                ParseHierarchyClause(parser);
                Expect(parser, 133);
            }
            // Because the skip path is kept without a check, states that match 187 come out twice,
            // once parsed and once unparsed.
            parser.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// The ParseRepeatedDottedNames
    /// </summary>
    /// <param name="parser">The <see cref="WayPointList"/></param>
    protected void ParseRepeatedDottedNames(WayPointList parser)
    {
        if (parser.Count == 0)
        {
            return;
        }

        WayPointList saved = WayPointListCache.Get();
        try
        {
            saved.MoveFrom(parser);
            WayPointList merged = WayPointListCache.Get();
            try
            {

                parser.CopyFrom(saved);
                // The start set has no 241, so the two branches split on whether the first token
                // is 241.
                if (CheckLAToken(parser, new[] { 221, 20, 267, 16, 8, 273, 183, 166, 146, 17, 269, 255, 15, 252, 275, 230, 258, 177, 171, 69, 246, 117, 3, 265, 165, 182, 276, 185, 103, 95, 132, 209, 248, 220, 160, 216, 110, 4, 280, 260, 245, 7, 174, 250, 186, 46, 9, 184, 19, 243, 256, 259, 12, 2, 270, 247, 135, 217, 262, 193, 157, 279, 278, 92, 253, 199, 23, 161, 13, 115, 277, 263, 266, 172, 14, 10, 225, 139, 219, 175, 264, 261, 271, 249, 251, 6, 119, 274, 257, 238, 154, 11, 18, 254, 272, 1, 5, 82, 178, 268, 240 }))
                {
                    // Branch 0 reads item, 241, item, 112, item, then any number of further 241
                    // item 112 item groups via ParseStarredRepeatedList.
                    AddWayNode(parser, 0);
                    ParseItem(parser);
                    Expect(parser, 241);
                    ParseItem(parser);
                    Expect(parser, 112);
                    ParseItem(parser);
                    ParseStarredRepeatedList(parser);

                    merged.AddFrom(parser);
                }
                parser.CopyFrom(saved);
                // Branch 1 starts directly on 241 and uses ParseTableReference2 where branch 0 has
                // its second item; its loop, ParseStarredRepeatedListAlt, repeats with the same
                // shape.
                if (CheckLAToken(parser, new[] { 241 }))
                {
                    AddWayNode(parser, 1);
                    Expect(parser, 241);
                    ParseTableReference2(parser);
                    Expect(parser, 112);
                    ParseItem(parser);
                    ParseStarredRepeatedListAlt(parser);

                    merged.AddFrom(parser);
                }
                parser.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// The ParseStarredRepeatedList
    /// </summary>
    /// <param name="parser">The <see cref="WayPointList"/></param>
    protected void ParseStarredRepeatedList(WayPointList parser)
    {
        if (parser.Count == 0)
        {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(parser);
            // Only tokens 242 and 48 allow leaving with no pass of the loop, so the zero-pass
            // states survive only if CheckLAToken lets them through for these tokens.
            if (CheckLAToken(skipped, new[] { 242, 48 }))
            {
                AddWayNode(skipped, 0);
            }
            // The loop carries on from whatever the previous pass left in parser and ends only
            // when parser is empty, so the calls in the body must drain it once no state can begin
            // another 241 group.
            do
            {
                if (CheckLAToken(parser, new[] { 241 }))
                {
                    AddWayNode(parser, 1);
                    // One pass reads 241, an item, 112 and a second item; the states left after it
                    // can begin the next pass.
                    Expect(parser, 241);
                    ParseItem(parser);
                    Expect(parser, 112);
                    ParseItem(parser);

                    // After each pass the reached states are added to skipped with index 0. For
                    // example, for "241 a 112 b 241 c 112 d", skipped gathers the states after one
                    // pass and after two.
                    ListAddWithWayNode(skipped, parser, 0);
                }
            }
            while (parser.Count != 0);
            // parser is replaced with every state gathered: the zero-pass copy, if it was kept,
            // and the states after each completed pass.
            parser.MoveFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// The ParseStarredRepeatedListAlt
    /// </summary>
    /// <param name="parser">The <see cref="WayPointList"/></param>
    protected void ParseStarredRepeatedListAlt(WayPointList parser)
    {
        if (parser.Count == 0)
        {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(parser);
            // Tokens 242 and 48 are again the only ones that allow no pass, matching
            // ParseStarredRepeatedList.
            if (CheckLAToken(skipped, new[] { 242, 48 }))
            {
                AddWayNode(skipped, 0);
            }
            do
            {
                if (CheckLAToken(parser, new[] { 241 }))
                {
                    AddWayNode(parser, 1);
                    Expect(parser, 241);
                    // Each pass here uses ParseTableReference2 before 112 where
                    // ParseStarredRepeatedList uses ParseItem.
                    ParseTableReference2(parser);
                    Expect(parser, 112);
                    ParseItem(parser);

                    ListAddWithWayNode(skipped, parser, 0);
                }
            }
            while (parser.Count != 0);
            // As in the other loop, parser ends with the union of the zero-pass states and those
            // after each pass.
            parser.MoveFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// The ParseOptionalStarOrKeyword
    /// </summary>
    /// <param name="parser">The <see cref="WayPointList"/></param>
    protected void ParseOptionalStarOrKeyword(WayPointList parser)
    {
        if (parser.Count == 0)
        {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(parser);
            // Token 242 allows skipping this part.
            if (CheckLAToken(skipped, new[] { 242 }))
            {
                AddWayNode(skipped, 0);
            }
            // The taken branch reads token 48 and then a single item.
            if (CheckLAToken(parser, new[] { 48 }))
            {
                AddWayNode(parser, 1);
                Expect(parser, 48);
                ParseItem(parser);
            }
            parser.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// The ParseFunctionCallArgs
    /// </summary>
    /// <param name="parser">The <see cref="WayPointList"/></param>
    protected void ParseFunctionCallArgs(WayPointList parser)
    {
        if (parser.Count == 0)
        {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try
        {
            saved.MoveFrom(parser);
            WayPointList merged = WayPointListCache.Get();
            try
            {

                parser.CopyFrom(saved);

                // Branch 0 is a single item started by any token in this set. The set has no 222,
                // so a 222 start takes only branch 1.
                if (CheckLAToken(parser, new[] { 221, 20, 267, 16, 8, 273, 183, 166, 146, 17, 269, 255, 15, 252, 275, 230, 258, 177, 171, 69, 246, 117, 3, 265, 165, 182, 276, 185, 103, 95, 132, 209, 248, 220, 160, 216, 110, 4, 280, 260, 245, 7, 174, 250, 186, 46, 9, 184, 19, 243, 256, 259, 12, 2, 270, 247, 135, 217, 262, 193, 157, 279, 278, 92, 253, 199, 23, 161, 13, 115, 277, 263, 266, 172, 14, 10, 225, 139, 219, 175, 264, 261, 271, 249, 251, 6, 119, 274, 257, 238, 154, 11, 18, 254, 272, 1, 5, 82, 178, 268, 240 }))
                {
                    AddWayNode(parser, 0);
                    ParseItem(parser);

                    merged.AddFrom(parser);
                }
                parser.CopyFrom(saved);
                // Branch 1 needs 222, then 132, then the ParseWayPointOptional content, then 133,
                // with each step working on the states left by the one before.
                if (CheckLAToken(parser, new[] { 222 }))
                {
                    AddWayNode(parser, 1);
                    Expect(parser, 222);
                    Expect(parser, 132);
                    ParseWayPointOptional(parser);
                    Expect(parser, 133);

                    merged.AddFrom(parser);
                }
                parser.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// The ParseOptionalTrailingClause
    /// </summary>
    /// <param name="parser">The <see cref="WayPointList"/></param>
    protected void ParseOptionalTrailingClause(WayPointList parser)
    {
        if (parser.Count == 0)
        {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(parser);
            // Token 133 allows skipping here, as in the other trailing optional rules.
            if (CheckLAToken(skipped, new[] { 133 }))
            {
                AddWayNode(skipped, 0);
            }
            // The taken branch reads token 53 and then one item.
            if (CheckLAToken(parser, new[] { 53 }))
            {
                AddWayNode(parser, 1);
                Expect(parser, 53);
                ParseItem(parser);
            }
            parser.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// The ParseKeywordPairGroup
    /// </summary>
    /// <param name="parser">The <see cref="WayPointList"/></param>
    protected void ParseKeywordPairGroup(WayPointList parser)
    {
        if (parser.Count == 0)
        {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(parser);
            // The skip set is large and has neither 176 nor 131, so a state whose next token is
            // 176 or 131 takes only the keyword branch.
            if (CheckLAToken(skipped, new[] { 221, 20, 267, 16, 8, 273, 183, 166, 146, 17, 269, 255, 15, 252, 275, 230, 258, 177, 171, 69, 246, 117, 3, 265, 165, 182, 276, 185, 103, 95, 132, 209, 248, 220, 160, 216, 110, 4, 280, 260, 245, 7, 174, 250, 186, 46, 9, 184, 19, 243, 256, 259, 12, 2, 270, 247, 135, 217, 262, 193, 157, 279, 278, 92, 253, 199, 23, 161, 13, 115, 277, 263, 266, 172, 14, 10, 225, 139, 219, 175, 264, 261, 271, 249, 251, 6, 119, 274, 257, 238, 154, 11, 18, 254, 272, 1, 5, 82, 178, 268, 240 }))
            {
                AddWayNode(skipped, 0);
            }
            // ParseKeywordPairAlternatives then consumes either 176 or 131, both of which start
            // the taken branch.
            if (CheckLAToken(parser, new[] { 176, 131 }))
            {
                AddWayNode(parser, 1);
                ParseKeywordPairAlternatives(parser);
            }
            parser.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }
    /// <summary>
    /// The ParseKeywordPairAlternatives
    /// </summary>
    /// <param name="parser">The <see cref="WayPointList"/></param>
    protected void ParseKeywordPairAlternatives(WayPointList parser)
    {
        if (parser.Count == 0)
        {
            return;
        }
        WayPointList saved = WayPointListCache.Get();
        try
        {
            saved.MoveFrom(parser);
            WayPointList merged = WayPointListCache.Get();
            try
            {

                parser.CopyFrom(saved);
                // Branch 0 is 176 and branch 1 is 131; each consumes one token.
                if (CheckLAToken(parser, new[] { 176 }))
                {
                    AddWayNode(parser, 0);
                    Expect(parser, 176);
                    merged.AddFrom(parser);
                }
                parser.CopyFrom(saved);
                if (CheckLAToken(parser, new[] { 131 }))
                {
                    AddWayNode(parser, 1);
                    Expect(parser, 131);

                    merged.AddFrom(parser);
                }
                // If neither keyword matched, parser is left empty.
                parser.MoveFrom(merged);
            }
            finally
            {
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            WayPointListCache.Put(saved);
        }
    }
    /// <summary>
    /// The ParseOptionalCloseKeyword
    /// </summary>
    /// <param name="parser">The <see cref="WayPointList"/></param>
    protected void ParseOptionalCloseKeyword(WayPointList parser)
    {
        if (parser.Count == 0)
        {
            return;
        }
        WayPointList skipped = WayPointListCache.Get();
        try
        {
            skipped.CopyFrom(parser);
            // Skipping is allowed only before token 133.
            if (CheckLAToken(skipped, new[] { 133 }))
            {
                AddWayNode(skipped, 0);
            }
            // The taken branch reads token 131 and then one item.
            if (CheckLAToken(parser, new[] { 131 }))
            {
                AddWayNode(parser, 1);
                Expect(parser, 131);
                ParseItem(parser);
            }
            // The result joins the states that took 131 with those that skipped it; because the
            // two paths start on 131 and 133, a state keeps at most one of them.
            parser.AddFrom(skipped);
        }
        finally
        {
            WayPointListCache.Put(skipped);
        }
    }
}
