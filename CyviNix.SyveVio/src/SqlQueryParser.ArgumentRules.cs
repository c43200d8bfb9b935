/*
 * Grammar rules for a SQL query parser that advance a set of parse positions (a WayPointList)
 * instead of a single cursor, so several readings of the input can be followed at once. Every rule
 * returns at once when the set is empty; otherwise it takes one of three shapes. An optional
 * element merges a copy of the positions that skipped it back with those that took it. A choice
 * tries each alternative whose lookahead CheckLAToken accepts, each from the same saved start, and
 * unites the results. A repetition loops until no position remains. AddWayNode is called with the
 * index of the branch taken, and every scratch list borrowed from WayPointListCache is returned in
 * a finally block.
 */
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class SqlQueryParser : CyviNix.SyveVio.BaseParser {
    /// <summary>
    /// Optional rule. Positions either skip it, tagged as branch 0 on a copy, or, when CheckLAToken
    /// accepts token 104, take branch 1: token 104, then an argument list through
    /// ParseArgumentList2, then token 105. Both groups end up in points.
    /// </summary>
    protected void ParseParenthesizedGroup2(CyviNix.SyveVio.WayPointList points) {
        // An empty set means no position is left to extend, so the rule adds nothing and leaves
        // points empty.
        if (points.Count == 0) {
            return;
        }

        // Borrowed from the pool. The finally block hands it back even if a nested rule throws.
        var skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // The copy has to be taken before any Expect call changes points, so that it still
            // holds the starting positions for the skip path.
            skipped.CopyFrom(points);

            // Branch index 0 marks the path where the element is absent. It is tagged without any
            // lookahead check, so skipping is always kept as a possibility.
            AddWayNode(skipped, 0);
            // When the check fails, points is left as it was and no branch-1 tag is added before
            // the merge below.
            if (CheckLAToken(points, new[] { 104 })) {
                AddWayNode(points, 1); 
                Expect(points, 104); 
                ParseArgumentList2(points); 
                Expect(points, 105); 
            }

            // Union step. Afterwards points holds both the positions that read the bracketed part
            // and those that skipped it, so the caller can continue from either. One start
            // position can therefore come back as two, one tagged 0 and one tagged 1.
            points.AddFrom(skipped);
        }
        finally {
            // Returns the scratch copy after its contents have been added to points. Anything
            // still in it is not used again here.
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Same steps as ParseParenthesizedGroup2. The skip path is tagged 0, and the token-104 path is
    /// tagged 1 and reads ParseArgumentList2 between tokens 104 and 105.
    /// </summary>
    protected void ParseParenthesizedOptional(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(points);

            AddWayNode(skipped, 0);
            if (CheckLAToken(points, new[] { 104 })) {
                AddWayNode(points, 1); 
                Expect(points, 104); 
                ParseArgumentList2(points); 
                Expect(points, 105); 
            }

            points.AddFrom(skipped);
        }
        finally {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Same optional shape again: skip tagged 0, or token 104, ParseArgumentList2 and token 105
    /// tagged 1, with both results merged into points.
    /// </summary>
    protected void ParseParenthesizedChoice(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(points);

            AddWayNode(skipped, 0);
            if (CheckLAToken(points, new[] { 104 })) {
                AddWayNode(points, 1); 
                Expect(points, 104); 
                ParseArgumentList2(points); 
                Expect(points, 105); 
            }

            points.AddFrom(skipped);
        }
        finally {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Optional rule gated on any of tokens 194, 193 or 195. No Expect runs here, so reading the
    /// token that opened the branch is left to ParseBitwiseOperator.
    /// </summary>
    protected void ParseRelationalSuffix(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(points);

            // The skip path is tagged 0 without a lookahead check, as in the bracketed optional
            // rules above.
            AddWayNode(skipped, 0);
            if (CheckLAToken(points, new[] { 194, 193, 195 })) {
                AddWayNode(points, 1);
                ParseBitwiseOperator(points);
            }

            points.AddFrom(skipped);
        }
        finally {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Optional rule gated on token 197 or 196, the same pair ParseSortOrder chooses between. The
    /// taken branch goes straight to ParseConcatenation without an Expect of its own.
    /// </summary>
    protected void ParseSortDirectionSuffix(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(points);

            AddWayNode(skipped, 0);
            if (CheckLAToken(points, new[] { 197, 196 })) {
                AddWayNode(points, 1);
                ParseConcatenation(points);
            }

            points.AddFrom(skipped);
        }
        finally {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Choice among three alternatives. The first needs tokens 178, 170, 175 and 176 followed by
    /// ParseArgumentList3. The second needs 69, 175 and 176 followed by ParseEnclosedList. The
    /// third needs 179 followed by ParseEnclosedSet.
    /// </summary>
    protected void ParseAlternativeClauses(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        // start takes over the incoming positions, so that every alternative can restart from the
        // same snapshot.
        var start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            start.MoveFrom(points);
            // merged collects the positions that survive each matching alternative. It is nested
            // inside start's try so that both lists are released in reverse order.
            var merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                // Reset before every alternative. Without it the second alternative would continue
                // from positions already advanced by the first.
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 178 })) {
                    AddWayNode(points, 0); 
                    Expect(points, 178); 
                    Expect(points, 170); 
                    Expect(points, 175); 
                    Expect(points, 176); 
                    ParseArgumentList3(points); 
                    // Alternatives are not treated as exclusive, so more than one may add to
                    // merged if their lookahead checks pass.
                    merged.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 69 })) {
                    AddWayNode(points, 1); 
                    Expect(points, 69); 
                    Expect(points, 175); 
                    Expect(points, 176); 
                    ParseEnclosedList(points); 
                    merged.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 179 })) {
                    AddWayNode(points, 2); 
                    Expect(points, 179); 
                    ParseEnclosedSet(points); 
                    merged.AddFrom(points);
                }
                // Hands the union back to the caller. If no lookahead matched, merged collected
                // nothing.
                points.MoveFrom(merged); 
            }
            finally {
                // merged returns to the pool first and start in the outer finally, mirroring the
                // order in which they were borrowed.
                WayPointListCache.Put(merged);
            }
        }
        finally {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional rule with the same body as ParseParenthesizedGroup2. ParseAlternativeClauses
    /// reaches it from its first alternative.
    /// </summary>
    protected void ParseArgumentList3(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(points);

            AddWayNode(skipped, 0);
            if (CheckLAToken(points, new[] { 104 })) {
                AddWayNode(points, 1); 
                Expect(points, 104); 
                ParseArgumentList2(points); 
                Expect(points, 105); 
            }

            points.AddFrom(skipped);
        }
        finally {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Same optional bracketed argument list: tag 0 to skip, or tag 1 for token 104,
    /// ParseArgumentList2 and token 105. ParseAlternativeClauses reaches it from its second
    /// alternative.
    /// </summary>
    protected void ParseEnclosedList(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(points);

            AddWayNode(skipped, 0);
            if (CheckLAToken(points, new[] { 104 })) {
                AddWayNode(points, 1); 
                Expect(points, 104); 
                ParseArgumentList2(points); 
                Expect(points, 105); 
            }

            points.AddFrom(skipped);
        }
        finally {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Same optional shape, reached from the third alternative of ParseAlternativeClauses.
    /// </summary>
    protected void ParseEnclosedSet(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(points);

            AddWayNode(skipped, 0);
            if (CheckLAToken(points, new[] { 104 })) {
                AddWayNode(points, 1); 
                Expect(points, 104); 
                ParseArgumentList2(points); 
                Expect(points, 105); 
            }

            points.AddFrom(skipped);
        }
        finally {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Choice among seven single-token alternatives, tokens 182 to 188, tagged 0 to 6 in order. The
    /// first three go on to ParseCountedArgs, ParseSizedArgs and ParseLengthArgs; the last four end
    /// right after their token.
    /// </summary>
    protected void ParseComparisonOperators(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            start.MoveFrom(points);
            var merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                // Each alternative starts from a fresh copy of start. If CheckLAToken accepts only
                // {185}, only alternative 3 reaches merged, so the caller gets positions tagged 3.
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 182 })) {
                    AddWayNode(points, 0); 
                    Expect(points, 182); 
                    ParseCountedArgs(points); 
                    merged.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 183 })) {
                    AddWayNode(points, 1); 
                    Expect(points, 183); 
                    ParseSizedArgs(points); 
                    merged.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 184 })) {
                    AddWayNode(points, 2); 
                    Expect(points, 184); 
                    ParseLengthArgs(points); 
                    merged.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 185 })) {
                    AddWayNode(points, 3); 
                    Expect(points, 185); 
                    merged.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 186 })) {
                    AddWayNode(points, 4); 
                    Expect(points, 186); 
                    merged.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 187 })) {
                    AddWayNode(points, 5); 
                    Expect(points, 187); 
                    merged.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 188 })) {
                    AddWayNode(points, 6); 
                    Expect(points, 188); 
                    merged.AddFrom(points);
                }
                // With no matching token among 182 to 188, merged is empty and nothing is handed
                // back.
                points.MoveFrom(merged); 
            }
            finally {
                WayPointListCache.Put(merged);
            }
        }
        finally {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional rule. It is skipped with tag 0, or taken with tag 1 for token 104, token 2, an
    /// optional tail from ParseOptionalTail2, and token 105.
    /// </summary>
    protected void ParseCountedArgs(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(points);

            AddWayNode(skipped, 0);
            if (CheckLAToken(points, new[] { 104 })) {
                AddWayNode(points, 1); 
                // The order matters: the tail is read after the first token 2 and before the
                // closing 105, and each step works on the positions left by the one before.
                Expect(points, 104); 
                Expect(points, 2); 
                ParseOptionalTail2(points); 
                Expect(points, 105); 
            }

            points.AddFrom(skipped);
        }
        finally {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Optional tail whose skip path is tagged only when the copy's lookahead is token 105.
    /// Skipping is therefore recorded just where the closing token of ParseCountedArgs follows.
    /// Taking the tail needs token 14 and then token 2.
    /// </summary>
    protected void ParseOptionalTail2(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(points);
            // Unlike the optional rules above, branch 0 is gated here. On a non-105 lookahead the
            // copy is merged back untagged.
            if (CheckLAToken(skipped, new[] { 105 })) {
                AddWayNode(skipped, 0);
            }
            // This check runs on points, not on the copy, so the gate on the skip path does not
            // affect it.
            if (CheckLAToken(points, new[] { 14 })) {
                AddWayNode(points, 1); 
                Expect(points, 14); 
                Expect(points, 2); 
            }

            // The copy is merged back whether or not it received the 0 tag.
            points.AddFrom(skipped);
        }
        finally {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Same structure as ParseCountedArgs: skip tagged 0, or token 104, token 2,
    /// ParseOptionalSizeTail and token 105 tagged 1.
    /// </summary>
    protected void ParseSizedArgs(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(points);

            AddWayNode(skipped, 0);
            if (CheckLAToken(points, new[] { 104 })) {
                AddWayNode(points, 1); 
                Expect(points, 104); 
                Expect(points, 2); 
                ParseOptionalSizeTail(points); 
                Expect(points, 105); 
            }

            points.AddFrom(skipped);
        }
        finally {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Same rule as ParseOptionalTail2. The skip is tagged 0 only before token 105, and the taken
    /// branch, tagged 1, reads token 14 and then token 2.
    /// </summary>
    protected void ParseOptionalSizeTail(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(points);
            if (CheckLAToken(skipped, new[] { 105 })) {
                AddWayNode(skipped, 0);
            }
            if (CheckLAToken(points, new[] { 14 })) {
                AddWayNode(points, 1); 
                Expect(points, 14); 
                Expect(points, 2); 
            }

            points.AddFrom(skipped);
        }
        finally {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Same structure as ParseCountedArgs, with ParseOptionalLengthTail as the optional inner part
    /// between token 2 and token 105.
    /// </summary>
    protected void ParseLengthArgs(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(points);

            AddWayNode(skipped, 0);
            if (CheckLAToken(points, new[] { 104 })) {
                AddWayNode(points, 1); 
                Expect(points, 104); 
                Expect(points, 2); 
                ParseOptionalLengthTail(points); 
                Expect(points, 105); 
            }

            points.AddFrom(skipped);
        }
        finally {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Same gated tail again: skip tagged 0 only when token 105 is ahead, otherwise token 14 and
    /// token 2 tagged 1.
    /// </summary>
    protected void ParseOptionalLengthTail(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(points);
            if (CheckLAToken(skipped, new[] { 105 })) {
                AddWayNode(skipped, 0);
            }
            if (CheckLAToken(points, new[] { 14 })) {
                AddWayNode(points, 1); 
                Expect(points, 14); 
                Expect(points, 2); 
            }

            points.AddFrom(skipped);
        }
        finally {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Choice among three alternatives. Token 189 is followed by ParseSizedParentheses, token 190
    /// stands alone, and token 191 must be followed by token 192.
    /// </summary>
    protected void ParseUnaryOperators(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            start.MoveFrom(points);
            var merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                // Each of the three alternatives restarts from start, so a position consumed by
                // one alternative does not leak into the next.
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 189 })) {
                    AddWayNode(points, 0); 
                    Expect(points, 189); 
                    ParseSizedParentheses(points); 
                    merged.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 190 })) {
                    AddWayNode(points, 1); 
                    Expect(points, 190); 
                    merged.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 191 })) {
                    AddWayNode(points, 2); 
                    Expect(points, 191); 
                    Expect(points, 192); 
                    merged.AddFrom(points);
                }
                // The caller receives the union of the matching alternatives. If none matched,
                // nothing was collected.
                points.MoveFrom(merged); 
            }
            finally {
                WayPointListCache.Put(merged);
            }
        }
        finally {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional rule that is skipped with tag 0, or taken with tag 1 for exactly tokens 104, 2 and
    /// 105. There is no nested rule inside the brackets.
    /// </summary>
    protected void ParseSizedParentheses(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(points);

            AddWayNode(skipped, 0);
            if (CheckLAToken(points, new[] { 104 })) {
                AddWayNode(points, 1); 
                Expect(points, 104); 
                Expect(points, 2); 
                Expect(points, 105); 
            }

            points.AddFrom(skipped);
        }
        finally {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Two single-token alternatives: token 196 tagged 0, or token 197 tagged 1. The gate of
    /// ParseSortDirectionSuffix accepts the same two tokens.
    /// </summary>
    protected void ParseSortOrder(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            start.MoveFrom(points);
            var merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 196 })) {
                    AddWayNode(points, 0); 
                    Expect(points, 196); 
                    merged.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 197 })) {
                    AddWayNode(points, 1); 
                    Expect(points, 197); 
                    merged.AddFrom(points);
                }
                points.MoveFrom(merged); 
            }
            finally {
                WayPointListCache.Put(merged);
            }
        }
        finally {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Three single-token alternatives, tokens 193, 194 and 195, tagged 0 to 2. These are the same
    /// three tokens that gate ParseRelationalSuffix.
    /// </summary>
    protected void ParseRangeKeyword(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            start.MoveFrom(points);
            var merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 193 })) {
                    AddWayNode(points, 0); 
                    Expect(points, 193); 
                    merged.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 194 })) {
                    AddWayNode(points, 1); 
                    Expect(points, 194); 
                    merged.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 195 })) {
                    AddWayNode(points, 2); 
                    Expect(points, 195); 
                    merged.AddFrom(points);
                }
                points.MoveFrom(merged); 
            }
            finally {
                WayPointListCache.Put(merged);
            }
        }
        finally {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Two alternatives that share a tail. Token 100 or token 203 opens the clause, and tokens 200
    /// and 202 must follow in that order.
    /// </summary>
    protected void ParseBetweenSuffix(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            start.MoveFrom(points);
            var merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 100 })) {
                    AddWayNode(points, 0); 
                    Expect(points, 100); 
                    Expect(points, 200); 
                    Expect(points, 202); 
                    merged.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 203 })) {
                    AddWayNode(points, 1); 
                    Expect(points, 203); 
                    Expect(points, 200); 
                    Expect(points, 202); 
                    merged.AddFrom(points);
                }
                points.MoveFrom(merged); 
            }
            finally {
                WayPointListCache.Put(merged);
            }
        }
        finally {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Choice whose two gates overlap. Tokens 164 to 168 pass both checks, while token 163 passes
    /// only the second.
    /// </summary>
    protected void ParseInOperand(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            start.MoveFrom(points);
            var merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                // Branch 0 uses no Expect for its gating token. It runs ParseOverClause, requires
                // token 247, then ParseFrameClause, and each step consumes the output of the one
                // before.
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 166, 168, 164, 165, 167 })) {
                    AddWayNode(points, 0);
                    ParseOverClause(points);
                    Expect(points, 247); 
                    ParseFrameClause(points);
                    merged.AddFrom(points);
                }
                // Because the gates overlap, a lookahead such as 166 sends the same start
                // positions down both branches. merged then holds results tagged 0 and tagged 1,
                // leaving the ambiguity to later rules.
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 168, 163, 165, 166, 167, 164 })) {
                    AddWayNode(points, 1);
                    ParseFetchClause(points);
                    merged.AddFrom(points);
                }
                points.MoveFrom(merged); 
            }
            finally {
                WayPointListCache.Put(merged);
            }
        }
        finally {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Repetition rule. Zero or more items, each introduced by token 14 and parsed by
    /// ParseSelectItem2.
    /// </summary>
    protected void ParseCommaSeparatedList3(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        // done accumulates the positions where the list may stop.
        var done = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            done.CopyFrom(points);
            // Stopping before any item is tagged 0 only when token 105 is ahead, matching the
            // gated tails above.
            if (CheckLAToken(done, new[] { 105 })) {
                AddWayNode(done, 0);
            }
            // Each pass reads token 14 and one item, then ListAddWithWayNode combines the pass's
            // positions into done with tag 0. The loop ends only once points is empty, so
            // termination depends on what this step and the nested calls leave in points.
            do {
                if (CheckLAToken(points, new[] { 14 })) {
                    AddWayNode(points, 1); 
                    Expect(points, 14); 
                    ParseSelectItem2(points); 
                    ListAddWithWayNode(done, points, 0); 
                }
            } while (points.Count != 0); 

            // done replaces the caller's positions, so the caller sees every place where the list
            // could end.
            points.MoveFrom(done);
        }
        finally {
            WayPointListCache.Put(done);
        }
    }

    /// <summary>
    /// Choice between two alternatives with disjoint gates. Any token in the large set goes to
    /// ParseSimpleExpression with tag 0, and token 207, which is not in that set, is read alone
    /// with tag 1.
    /// </summary>
    protected void ParseValueExpression3(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            start.MoveFrom(points);
            var merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                // Every alternative restarts from start, so a match in the first alternative does
                // not change what the second alternative sees.
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 239, 166, 168, 165, 4, 164, 152, 237, 49, 91, 167, 195, 235, 154, 153, 193, 236, 159, 194, 158, 238, 5, 156 })) {
                    AddWayNode(points, 0);
                    ParseSimpleExpression(points);
                    merged.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 207 })) {
                    AddWayNode(points, 1); 
                    Expect(points, 207); 
                    merged.AddFrom(points);
                }
                points.MoveFrom(merged); 
            }
            finally {
                WayPointListCache.Put(merged);
            }
        }
        finally {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Two alternatives with disjoint gates. Tokens 164 to 168 lead to ParseWindowSpecification and
    /// then ParseParenthesizedWithCount with tag 0. Token 163 leads to ParseSizedInnerList with tag
    /// 1.
    /// </summary>
    protected void ParseLikeOperand2(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            start.MoveFrom(points);
            var merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 166, 168, 164, 165, 167 })) {
                    AddWayNode(points, 0); 
                    // No Expect precedes this call, so the gating token is left for
                    // ParseWindowSpecification to read.
                    ParseWindowSpecification(points); 
                    ParseParenthesizedWithCount(points); 
                    merged.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 163 })) {
                    AddWayNode(points, 1); 
                    Expect(points, 163); 
                    ParseSizedInnerList(points); 
                    merged.AddFrom(points);
                }
                points.MoveFrom(merged); 
            }
            finally {
                WayPointListCache.Put(merged);
            }
        }
        finally {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional rule with the same body as ParseSizedParentheses: skip tagged 0, or tokens 104, 2
    /// and 105 tagged 1.
    /// </summary>
    protected void ParseParenthesizedWithCount(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(points);

            AddWayNode(skipped, 0);
            if (CheckLAToken(points, new[] { 104 })) {
                AddWayNode(points, 1); 
                Expect(points, 104); 
                Expect(points, 2); 
                Expect(points, 105); 
            }

            points.AddFrom(skipped);
        }
        finally {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Optional rule: skip tagged 0, or token 104, token 2, an optional tail from
    /// ParseOptionalCloseTail, and token 105 tagged 1.
    /// </summary>
    protected void ParseSizedInnerList(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(points);

            AddWayNode(skipped, 0);
            if (CheckLAToken(points, new[] { 104 })) {
                AddWayNode(points, 1); 
                Expect(points, 104); 
                Expect(points, 2); 
                ParseOptionalCloseTail(points); 
                Expect(points, 105); 
            }

            points.AddFrom(skipped);
        }
        finally {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Gated optional tail like ParseOptionalTail2, except that the taken branch starts with token
    /// 13 instead of 14 before its token 2. The skip is still tagged 0 only before token 105.
    /// </summary>
    protected void ParseOptionalCloseTail(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(points);
            if (CheckLAToken(skipped, new[] { 105 })) {
                AddWayNode(skipped, 0);
            }
            if (CheckLAToken(points, new[] { 13 })) {
                AddWayNode(points, 1); 
                Expect(points, 13); 
                Expect(points, 2); 
            }

            points.AddFrom(skipped);
        }
        finally {
            WayPointListCache.Put(skipped);
        }
    }

    /// <summary>
    /// Five single-token alternatives, tokens 164 to 168, tagged 0 to 4 in order. These are the
    /// same five tokens that gate ParseLikeOperand2's first branch and ParseInOperand's first
    /// branch.
    /// </summary>
    protected void ParseAggregateKeywords(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var start = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            start.MoveFrom(points);
            var merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                // Because each alternative checks a single token against a fresh copy of start, at
                // most one of the five can match any one lookahead.
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 164 })) {
                    AddWayNode(points, 0); 
                    Expect(points, 164); 
                    merged.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 165 })) {
                    AddWayNode(points, 1); 
                    Expect(points, 165); 
                    merged.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 166 })) {
                    AddWayNode(points, 2); 
                    Expect(points, 166); 
                    merged.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 167 })) {
                    AddWayNode(points, 3); 
                    Expect(points, 167); 
                    merged.AddFrom(points);
                }
                points.CopyFrom(start);
                if (CheckLAToken(points, new[] { 168 })) {
                    AddWayNode(points, 4); 
                    Expect(points, 168); 
                    merged.AddFrom(points);
                }
                points.MoveFrom(merged); 
            }
            finally {
                WayPointListCache.Put(merged);
            }
        }
        finally {
            WayPointListCache.Put(start);
        }
    }

    /// <summary>
    /// Optional rule with the same steps as ParseSizedParentheses: skip tagged 0, or exactly tokens
    /// 104, 2 and 105 tagged 1, with both results merged into points.
    /// </summary>
    protected void ParseEmptyCounted(CyviNix.SyveVio.WayPointList points) {
        if (points.Count == 0) {
            return;
        }

        var skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            skipped.CopyFrom(points);

            AddWayNode(skipped, 0);
            if (CheckLAToken(points, new[] { 104 })) {
                AddWayNode(points, 1); 
                Expect(points, 104); 
                Expect(points, 2); 
                Expect(points, 105); 
            }

            points.AddFrom(skipped);
        }
        finally {
            WayPointListCache.Put(skipped);
        }
    }
}
}
