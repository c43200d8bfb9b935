/*
 * Recognizes grammar rules over a set of parse paths held in a WayPointList, so every candidate
 * parse advances together instead of one path at a time. Each rule returns at once when the set is
 * empty, so an empty set moving down through the rules means no path is left. Choice rules save
 * the entry set, replay it for each alternative whose lookahead token set matches, tag the path
 * with the alternative's index through AddWayNode, consume tokens with Expect and call sub-rules,
 * then union what survives. Repeating rules keep the exit paths in a separate list while the loop
 * keeps extending the live set. Every temporary list comes from WayPointListCache and goes back to
 * it in a finally block.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;


internal partial class WayPointParser3 : BaseParser
{
    /// <summary>
    /// Choice rule with twenty-five alternatives, each opened by one lookahead token; a path that
    /// matches none of them is dropped, and paths that match several keep all their branches side
    /// by side in merged.
    /// </summary>
    protected void ParseStatementKeywords(WayPointList ways)
    {
        // With no paths there is nothing to parse; ways stays empty and every caller receives that
        // empty set unchanged.
        if (ways.Count == 0)
            return;

        WayPointList start = WayPointListCache.Get();
        try
        {
            // Holds the entry paths so that each alternative below can start from the same state
            // instead of from what an earlier alternative left behind.
            start.MoveFrom(ways);

            // Gathers the surviving paths of all alternatives; it becomes the rule's result only
            // after every alternative has been tried.
            WayPointList merged = WayPointListCache.Get();
            try
            {
                // The reset has to come before each CheckLAToken, because the previous
                // alternative's Expect and sub-rule calls have already changed ways.
                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 101 }))
                {
                    // Records which alternative this path took, numbered in source order from 0;
                    // here token 101 maps to index 0 and token 291 at the end maps to index 24.
                    AddWayNode(ways, 0);
                    Expect(ways, 101);
                    // Unlike most alternatives here, this one goes on into a nested rule after its
                    // token, so its paths may consume many more tokens before they reach merged.
                    ParseTopLevelClause(ways);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 269 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 269);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 270 }))
                {
                    AddWayNode(ways, 2);
                    Expect(ways, 270);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 271 }))
                {
                    AddWayNode(ways, 3);
                    Expect(ways, 271);
                    // ParseParenthesizedExpression can accept without consuming anything, so a
                    // path may leave this alternative after token 271 alone.
                    ParseParenthesizedExpression(ways);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 84 }))
                {
                    AddWayNode(ways, 4);
                    Expect(ways, 84);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 272 }))
                {
                    AddWayNode(ways, 5);
                    Expect(ways, 272);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 273 }))
                {
                    AddWayNode(ways, 6);
                    Expect(ways, 273);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 274 }))
                {
                    AddWayNode(ways, 7);
                    Expect(ways, 274);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 275 }))
                {
                    AddWayNode(ways, 8);
                    Expect(ways, 275);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 276 }))
                {
                    AddWayNode(ways, 9);
                    Expect(ways, 276);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 277 }))
                {
                    AddWayNode(ways, 10);
                    Expect(ways, 277);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 278 }))
                {
                    AddWayNode(ways, 11);
                    Expect(ways, 278);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 279 }))
                {
                    AddWayNode(ways, 12);
                    Expect(ways, 279);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 280 }))
                {
                    AddWayNode(ways, 13);
                    Expect(ways, 280);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 281 }))
                {
                    AddWayNode(ways, 14);
                    Expect(ways, 281);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 282 }))
                {
                    // The only alternative in this rule that asks for two tokens in sequence: 282
                    // followed by token 1.
                    AddWayNode(ways, 15);
                    Expect(ways, 282);
                    Expect(ways, 1);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 283 }))
                {
                    AddWayNode(ways, 16);
                    Expect(ways, 283);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 284 }))
                {
                    AddWayNode(ways, 17);
                    Expect(ways, 284);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 285 }))
                {
                    AddWayNode(ways, 18);
                    Expect(ways, 285);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 286 }))
                {
                    AddWayNode(ways, 19);
                    Expect(ways, 286);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 287 }))
                {
                    AddWayNode(ways, 20);
                    Expect(ways, 287);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 288 }))
                {
                    AddWayNode(ways, 21);
                    Expect(ways, 288);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 289 }))
                {
                    AddWayNode(ways, 22);
                    Expect(ways, 289);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 290 }))
                {
                    AddWayNode(ways, 23);
                    Expect(ways, 290);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 291 }))
                {
                    AddWayNode(ways, 24);
                    Expect(ways, 291);
                    merged.AddFrom(ways);
                }

                // The rule's result is the union from every matching alternative; if no lookahead
                // matched, merged is empty and so is ways.
                ways.MoveFrom(merged);
            }
            finally
            {
                // merged goes back to the pool only after its paths have been moved into ways, so
                // the pooled list carries nothing the caller still uses.
                WayPointListCache.Put(merged);
            }
        }
        finally
        {
            // Lists are returned in the reverse order they were taken, and the finally blocks
            // return them even when a sub-rule throws.
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Choice between two bracketed forms: one opened by 204 and one opened by 229 then 204; both
    /// must close with 205.
    /// </summary>
    protected void ParseTopLevelClause(WayPointList ways)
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
                ways.CopyFrom(start);if (CheckLAToken(ways, new int[] { 204 }))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 204);
                    // The opening 204 is followed by operand alternatives, then any number of
                    // comma items, and only then the closing 205.
                    ParseOperandAlternatives(ways);
                    ParseCommaSeparatedGroup(ways);
                    Expect(ways, 205);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start);if (CheckLAToken(ways, new int[] { 229 }))
                {
                    AddWayNode(ways, 1);
                    // Token 229 must come right before the opening 204 for this form to be
                    // accepted.
                    Expect(ways, 229);
                    Expect(ways, 204);
                    // The second form takes a single expression between the brackets, with no list
                    // after it.
                    ParseExpressionRoot(ways);
                    Expect(ways, 205);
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
    /// Chooses between a full expression, which is entered on a wide set of lookahead tokens, and a
    /// bare token 1.
    /// </summary>
    protected void ParseOperandAlternatives(WayPointList ways)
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
                // The set lists every token that can begin ParseExpressionRoot; the path is tagged
                // 0 before that rule consumes anything.
                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277 }))
                {
                    AddWayNode(ways, 0);
                    ParseExpressionRoot(ways);
                    merged.AddFrom(ways);
                }

                // Index 1 marks the path that takes token 1 alone rather than an expression.
                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 1 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 1);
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
    /// Zero or more repetitions of token 203 followed by an operand, as in a comma-separated tail
    /// inside brackets.
    /// </summary>
    protected void ParseCommaSeparatedGroup(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        WayPointList result = WayPointListCache.Get();
        try
        {
            // Seeds result with the entry paths so that the zero-repetition case is kept as a way
            // out of the rule.
            result.CopyFrom(ways);
            // The exit is tagged 0 only when the next token is 205, the closing token its caller
            // expects next; paths on other tokens keep their entry state untagged.
            if (CheckLAToken(result, new int[] { 205 }))
                AddWayNode(result, 0);

            // Runs until no live path is left; each pass either extends the live paths by one
            // repetition or leaves them unchanged.
            do
            {
                if (CheckLAToken(ways, new int[] { 203 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 203);
                    ParseOperandChain(ways);
                    // Paths that finished this repetition are added to result under node 0 and
                    // stay in ways for the next pass, so after two repetitions result holds exits
                    // for zero, one and two items.
                    ListAddWithWayNode(result, ways, 0);
                }
            }
            while (ways.Count != 0);
            // The rule's output is only result; the live set in ways is empty at this point and
            // its paths already reached result on earlier passes.
            ways.MoveFrom(result);
        }
        finally
        {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// Has exactly the same alternatives and tags as ParseOperandAlternatives and is the item rule
    /// used after each 203 in ParseCommaSeparatedGroup.
    /// </summary>
    protected void ParseOperandChain(WayPointList ways)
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
                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 272, 333, 236, 337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 23, 212, 18, 234, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 340, 274, 277 }))
                {
                    AddWayNode(ways, 0);
                    ParseExpressionRoot(ways);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 1 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 1);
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
    /// Optional construct: either nothing, or 204, expression, 204, expression, a trailing list,
    /// then two 205 tokens.
    /// </summary>
    protected void ParseParenthesizedExpression(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        WayPointList result = WayPointListCache.Get();
        try
        {
            // The copy tagged 0 without any check is the path that skips the construct and
            // consumes no tokens.
            result.CopyFrom(ways);
            AddWayNode(result, 0);
            // Only the paths in ways are checked; the skip path already sits in result and is not
            // affected.
            if (CheckLAToken(ways, new int[] { 204 }))
            {
                AddWayNode(ways, 1);
                Expect(ways, 204);
                ParseExpressionRoot(ways);
                // A second 204 opens a nested bracket, which is why two 205 tokens close the
                // construct below.
                Expect(ways, 204);
                ParseExpressionRoot(ways);
                // Any number of extra 203-separated expressions may follow the second expression
                // before the brackets close.
                ParseTrailingList(ways);
                Expect(ways, 205);
                Expect(ways, 205);
            }

            // Unlike the choice rules, this adds result to ways, so the output holds both the
            // parsed paths and the skipped path.
            ways.AddFrom(result);
        }
        finally
        {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// Repetition of 203 followed by an expression, with exits kept in result the same way as
    /// ParseCommaSeparatedGroup.
    /// </summary>
    protected void ParseTrailingList(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        WayPointList result = WayPointListCache.Get();
        try
        {
            result.CopyFrom(ways);
            // Exit paths are tagged 0 only when the next token is 205, which matches the two
            // closing tokens that follow in ParseParenthesizedExpression.
            if (CheckLAToken(result, new int[] { 205 }))
                AddWayNode(result, 0);

            do
            {
                if (CheckLAToken(ways, new int[] { 203 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 203);
                    ParseExpressionRoot(ways);
                    ListAddWithWayNode(result, ways, 0);
                }
            }
            while (ways.Count != 0);
            ways.MoveFrom(result);
        }
        finally
        {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// Choice rule with fourteen alternatives; most consume one token, while two hand the path to
    /// other rules without consuming here.
    /// </summary>
    protected void ParseOperatorKeywords(WayPointList ways)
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
                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 1 }))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 1);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 2 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 2);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 152 }))
                {
                    AddWayNode(ways, 2);
                    Expect(ways, 152);
                    merged.AddFrom(ways);
                }

                // Tokens 9 and 8 are checked but not consumed here; ParseAssignmentList reads them
                // itself after the path is tagged 3.
                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 9, 8 }))
                {
                    AddWayNode(ways, 3);
                    ParseAssignmentList(ways);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 7 }))
                {
                    AddWayNode(ways, 4);
                    Expect(ways, 7);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 3 }))
                {
                    AddWayNode(ways, 5);
                    Expect(ways, 3);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 12 }))
                {
                    AddWayNode(ways, 6);
                    Expect(ways, 12);
                    merged.AddFrom(ways);
                }

                // A large set of opening tokens routes the path to ParseDropStatement, which
                // consumes those tokens itself; the path is tagged 7 before that.
                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 314, 298, 323, 315, 324, 304, 306, 301, 299, 307, 300, 311, 308, 296, 319, 317, 322, 297, 325, 326, 321, 295, 305, 302, 313, 294, 312, 318, 316, 303, 310, 309, 320 }))
                {
                    AddWayNode(ways, 7);
                    ParseDropStatement(ways);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 133 }))
                {
                    AddWayNode(ways, 8);
                    Expect(ways, 133);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 136 }))
                {
                    AddWayNode(ways, 9);
                    Expect(ways, 136);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 105 }))
                {
                    AddWayNode(ways, 10);
                    Expect(ways, 105);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 123 }))
                {
                    AddWayNode(ways, 11);
                    Expect(ways, 123);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 92 }))
                {
                    AddWayNode(ways, 12);
                    Expect(ways, 92);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 171 }))
                {
                    AddWayNode(ways, 13);
                    Expect(ways, 171);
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
    /// Nine alternatives of one token each; the index follows source order and not token value, so
    /// a path on token 14 is tagged 8 while token 15 is tagged 1.
    /// </summary>
    protected void ParseComparisonKeywords(WayPointList ways)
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
                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 13 }))
                {
                    AddWayNode(ways, 0);
                    Expect(ways, 13);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 15 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 15);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 18 }))
                {
                    AddWayNode(ways, 2);
                    Expect(ways, 18);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 19 }))
                {
                    AddWayNode(ways, 3);
                    Expect(ways, 19);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 20 }))
                {
                    AddWayNode(ways, 4);
                    Expect(ways, 20);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 21 }))
                {
                    AddWayNode(ways, 5);
                    Expect(ways, 21);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 22 }))
                {
                    AddWayNode(ways, 6);
                    Expect(ways, 22);
                    merged.AddFrom(ways);
                }

                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 23 }))
                {
                    AddWayNode(ways, 7);
                    Expect(ways, 23);
                    merged.AddFrom(ways);
                }

                // Token 14 is checked last even though it lies between 13 and 15 in value, so it
                // takes the highest index, 8.
                ways.CopyFrom(start); if (CheckLAToken(ways, new int[] { 14 }))
                {
                    AddWayNode(ways, 8);
                    Expect(ways, 14);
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
    /// Repetition of 203 followed by ParseSelectCore; the exit tag 0 here is added whatever the
    /// next token is.
    /// </summary>
    protected void ParseCommaListTail(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        WayPointList result = WayPointListCache.Get();
        try
        {
            result.CopyFrom(ways);
            // Unlike ParseCommaSeparatedGroup, no lookahead check guards the exit, so every entry
            // path can leave with zero repetitions.
            AddWayNode(result, 0);
            do
            {
                if (CheckLAToken(ways, new int[] { 203 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 203);
                    // Each item after 203 is a complete ParseSelectCore, so one repetition may
                    // consume many tokens.
                    ParseSelectCore(ways);
                    ListAddWithWayNode(result, ways, 0);
                }
            }
            while (ways.Count != 0);
            ways.MoveFrom(result);
        }
        finally
        {
            WayPointListCache.Put(result);
        }
    }

    /// <summary>
    /// Repetition of token 35 followed by a grouping item, with an exit path tagged 0 kept for
    /// every repetition count.
    /// </summary>
    protected void ParseTokenListTail(WayPointList ways)
    {
        if (ways.Count == 0)
            return;

        WayPointList result = WayPointListCache.Get();
        try
        {
            result.CopyFrom(ways);
            // The zero-repetition exit is tagged at once, with no check on the next token.
            AddWayNode(result, 0);
            do
            {
                // Only a path whose next token is 35 can go on repeating; once no paths remain
                // live, the loop ends and result is the rule's output.
                if (CheckLAToken(ways, new int[] { 35 }))
                {
                    AddWayNode(ways, 1);
                    Expect(ways, 35);
                    ParseGroupingItem(ways);
                    ListAddWithWayNode(result, ways, 0);
                }
            }
            while (ways.Count != 0);
            ways.MoveFrom(result);
        }
        finally
        {
            WayPointListCache.Put(result);
        }
    }

}
