/*
 * Advances a WayPointList through a set of SqlQueryParser grammar rules, where each method takes
 * p1 and carries it forward through one rule, choosing branches by the lookahead codes that
 * CheckLAToken tests. Each rule has one of three shapes. In an optional part, a copy of p1 gets
 * AddWayNode index 0 as the skipped path, p1 gets index 1 and the parse when its check passes, and
 * AddFrom merges the copy back. In a choice, p1 is moved into p1Clone, reset from it before each
 * alternative, tagged with that alternative's index and parsed, and each passing alternative is
 * appended to p1CloneForRestore, which finally refills p1. In a repetition, the method loops while
 * p1 has entries and feeds each parsed item into the copy with ListAddWithWayNode; every scratch
 * list taken from Helpers.WayPointListCache is put back in a finally block.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class SqlQueryParser : BaseParser
{
    /// <summary>
    /// Optional item. When the lookahead is one of the 28 codes, p1 takes branch 1 through
    /// ParseOptionalTerminator2 and then ParseRangeOperand, while the copy tagged 0 holds the path
    /// where the item is absent.
    /// </summary>
    protected void ParsePrefixedItem(WayPointList p1)
    {
        // An empty p1 returns at once, before any list is taken from the cache; every rule in this
        // file begins with this guard.
        if (p1.Count == 0)
            return;

        // The finally block below puts this scratch list back in the cache even when a nested
        // parse leaves by exception.
        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.CopyFrom(p1);
            // Branch 0 is added to the copy with no token check, so the skipped path is built
            // whatever the lookahead is.
            AddWayNode(p1Clone, 0);

            // These 28 codes are the 23-code set used by ParseBlockStatement plus 6, 7, 8, 9 and
            // 19; ParseOptionalTerminator2's two checks together cover exactly the same 28.
            if (CheckLAToken(p1, new int[] { 239, 9, 236, 159, 152, 164, 7, 166, 6, 19, 168, 238, 235, 167, 49, 158, 154, 237, 156, 195, 193, 8, 5, 165, 4, 153, 91, 194 }))
            {
                AddWayNode(p1, 1);
                ParseOptionalTerminator2(p1);
                ParseRangeOperand(p1);
            }
            // Appending the branch-0 copy after p1's advanced entries leaves p1 holding both
            // outcomes.
            p1.AddFrom(p1Clone);
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Optional single token 19. The skip path is tagged only if the lookahead is one of 27 codes,
    /// which are ParsePrefixedItem's 28 without 19.
    /// </summary>
    protected void ParseOptionalTerminator2(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            // The copy is taken before either check, so the skip test and the take test both start
            // from the same entry paths.
            p1Clone.CopyFrom(p1);

            if (CheckLAToken(p1Clone, new int[] { 239, 9, 236, 159, 152, 164, 7, 166, 6, 168, 238, 235, 167, 49, 158, 154, 237, 156, 195, 193, 8, 5, 165, 4, 153, 91, 194 }))
                AddWayNode(p1Clone, 0);

            // Branch 1 checks for 19 and then consumes that same single token.
            if (CheckLAToken(p1, new int[] { 19 }))
            {
                AddWayNode(p1, 1);
                Expect(p1, 19);
            }
            p1.AddFrom(p1Clone);
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Block, statement list and statement body nest: this rule calls ParseStatementList, which
    /// calls ParseStatementBody, and each level then runs ParseSimpleOperand2 and Expect(13). A
    /// path through all three levels expects that pair three times, innermost first.
    /// </summary>
    protected void ParseBlockStatement(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.CopyFrom(p1);

            // The skip check and the take check use the same 23-code set, so for one lookahead
            // either both branches are tagged or neither is.
            if (CheckLAToken(p1Clone, new int[] { 239, 166, 168, 165, 4, 164, 152, 237, 49, 91, 167, 195, 235, 154, 153, 193, 236, 159, 194, 158, 238, 5, 156 }))
                AddWayNode(p1Clone, 0);

            if (CheckLAToken(p1, new int[] { 239, 166, 168, 165, 4, 164, 152, 237, 49, 91, 167, 195, 235, 154, 153, 193, 236, 159, 194, 158, 238, 5, 156 }))
            {
                AddWayNode(p1, 1);
                ParseStatementList(p1);
                ParseSimpleOperand2(p1);
                Expect(p1, 13);
            }
            p1.AddFrom(p1Clone);
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Same layout as ParseBlockStatement one level down: the taken path runs ParseStatementBody
    /// before its own ParseSimpleOperand2 and 13.
    /// </summary>
    protected void ParseStatementList(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.CopyFrom(p1);

            if (CheckLAToken(p1Clone, new int[] { 239, 166, 168, 165, 4, 164, 152, 237, 49, 91, 167, 195, 235, 154, 153, 193, 236, 159, 194, 158, 238, 5, 156 }))
                AddWayNode(p1Clone, 0);

            if (CheckLAToken(p1, new int[] { 239, 166, 168, 165, 4, 164, 152, 237, 49, 91, 167, 195, 235, 154, 153, 193, 236, 159, 194, 158, 238, 5, 156 }))
            {
                AddWayNode(p1, 1);
                ParseStatementBody(p1);
                ParseSimpleOperand2(p1);
                Expect(p1, 13);
            }
            p1.AddFrom(p1Clone);
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Innermost of the three nested rules: after the shared 23-code check it runs only
    /// ParseSimpleOperand2 and Expect(13).
    /// </summary>
    protected void ParseStatementBody(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.CopyFrom(p1);

            if (CheckLAToken(p1Clone, new int[] { 239, 166, 168, 165, 4, 164, 152, 237, 49, 91, 167, 195, 235, 154, 153, 193, 236, 159, 194, 158, 238, 5, 156 }))
                AddWayNode(p1Clone, 0);

            if (CheckLAToken(p1, new int[] { 239, 166, 168, 165, 4, 164, 152, 237, 49, 91, 167, 195, 235, 154, 153, 193, 236, 159, 194, 158, 238, 5, 156 }))
            {
                AddWayNode(p1, 1);
                ParseSimpleOperand2(p1);
                Expect(p1, 13);
            }
            p1.AddFrom(p1Clone);
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Repetition of ParseGroupByClause items with no separator token between them. The copy tagged
    /// 0 stands for the zero-item case, and each passing loop iteration adds one more item's path
    /// to it.
    /// </summary>
    protected void ParseCommaSeparatedRefs(WayPointList p1)
    {
        if (p1.Count == 0)
            return;
        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.CopyFrom(p1);
            AddWayNode(p1Clone, 0);
            // The loop repeats while p1 has entries, so its end depends on how the calls inside
            // change p1.
            do
            {
                if (CheckLAToken(p1, new int[] { 27, 79, 52, 64, 62, 57, 14 }))
                {
                    AddWayNode(p1, 1);
                    ParseGroupByClause(p1);
                    // Index 0 on ListAddWithWayNode adds this pass's advanced p1 into the copy, so
                    // it is kept for the final MoveFrom.
                    ListAddWithWayNode(p1Clone, p1, 0);
                }
            }
            while (p1.Count != 0);
            // p1 is refilled from the copy: the zero-item path plus every item path added in the
            // loop.
            p1.MoveFrom(p1Clone);
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Three-way choice. Alternative 0 consumes 104 and ParseParenthesizedArgs; alternatives 1 and
    /// 2 both start with ParseJoinClause on the same 23-code set.
    /// </summary>
    protected void ParseBracedBody(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            // After this move the entry state lives only in p1Clone; each alternative restores p1
            // from it before testing.
            p1Clone.MoveFrom(p1);

            WayPointList p1CloneForRestore = Helpers.WayPointListCache.Get();
            try
            {
                p1.CopyFrom(p1Clone);

                // 104 is outside the 23-code set, so alternative 0 never shares a trigger with
                // alternatives 1 and 2.
                if (CheckLAToken(p1, new int[] { 104 }))
                {
                    AddWayNode(p1, 0);
                    Expect(p1, 104);
                    ParseParenthesizedArgs(p1);
                    // Passing alternatives are appended rather than assigned, so paths from
                    // earlier alternatives stay in p1CloneForRestore.
                    p1CloneForRestore.AddFrom(p1);
                }

                p1.CopyFrom(p1Clone);

                // Alternatives 1 and 2 test the identical set, so one lookahead lets both add
                // paths. Alternative 1 continues with 104, ParseHavingClause, 105 and the optional
                // ParseOptionalTail.
                if (CheckLAToken(p1, new int[] { 239, 166, 168, 165, 4, 164, 152, 237, 49, 91, 167, 195, 235, 154, 153, 193, 236, 159, 194, 158, 238, 5, 156 }))
                {
                    AddWayNode(p1, 1);
                    ParseJoinClause(p1);
                    Expect(p1, 104);
                    ParseHavingClause(p1);
                    Expect(p1, 105);
                    ParseOptionalTail(p1);
                    p1CloneForRestore.AddFrom(p1);
                }

                // Reset again so alternative 2 starts from the entry state rather than from where
                // alternative 1 left p1.
                p1.CopyFrom(p1Clone);

                if (CheckLAToken(p1, new int[] { 239, 166, 168, 165, 4, 164, 152, 237, 49, 91, 167, 195, 235, 154, 153, 193, 236, 159, 194, 158, 238, 5, 156 }))
                {
                    AddWayNode(p1, 2);
                    ParseJoinClause(p1);
                    ParseBracketedCall(p1);
                    // Alternative 2 ends with ParseBracketedCall and then the optional
                    // ParseOptionalSuffix instead of the 104/105 group.
                    ParseOptionalSuffix(p1);
                    p1CloneForRestore.AddFrom(p1);
                }

                p1.MoveFrom(p1CloneForRestore);
                // The return sits inside both try blocks; the finally blocks still run, putting
                // back p1CloneForRestore first and then p1Clone.
                return;
            }
            finally { Helpers.WayPointListCache.Put(p1CloneForRestore); }
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Two-way choice. Alternative 0 accepts the 23-code set plus 104; alternative 1 accepts 104 or
    /// 82. A lookahead of 104 passes both checks, so both can contribute paths.
    /// </summary>
    protected void ParseParenthesizedArgs(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.MoveFrom(p1);

            WayPointList p1CloneForRestore = Helpers.WayPointListCache.Get();
            try
            {
                p1.CopyFrom(p1Clone);

                if (CheckLAToken(p1, new int[] { 239, 166, 168, 165, 4, 164, 152, 104, 237, 49, 91, 167, 195, 235, 154, 153, 193, 236, 159, 194, 158, 238, 5, 156 }))
                {
                    AddWayNode(p1, 0);
                    // Alternative 0 is one ParseSubqueryClause followed by 105.
                    ParseSubqueryClause(p1);
                    Expect(p1, 105);
                    p1CloneForRestore.AddFrom(p1);
                }

                p1.CopyFrom(p1Clone);

                // Alternative 1 parses ParseArgumentList and 105, then two optional parts,
                // ParseOptionalClause and ParseBracketedList, each of which also keeps a path
                // without itself.
                if (CheckLAToken(p1, new int[] { 104, 82 }))
                {
                    AddWayNode(p1, 1);
                    ParseArgumentList(p1);
                    Expect(p1, 105);
                    ParseOptionalClause(p1);
                    ParseBracketedList(p1);
                    p1CloneForRestore.AddFrom(p1);
                }

                p1.MoveFrom(p1CloneForRestore);
                return;
            }
            finally { Helpers.WayPointListCache.Put(p1CloneForRestore); }
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Optional ParseOrderByClause triggered by the 23-code set plus 19; ParseOptionalTail and
    /// ParseOptionalSuffix have the same body and the same 24 codes.
    /// </summary>
    protected void ParseOptionalClause(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.CopyFrom(p1);
            // As in ParsePrefixedItem, the skip path is tagged without any token check.
            AddWayNode(p1Clone, 0);

            if (CheckLAToken(p1, new int[] { 239, 166, 168, 165, 4, 164, 152, 237, 49, 91, 159, 167, 195, 235, 154, 153, 193, 236, 19, 194, 158, 238, 5, 156 }))
            {
                AddWayNode(p1, 1);
                ParseOrderByClause(p1);
            }
            p1.AddFrom(p1Clone);
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Optional group that consumes 104, one ParseComparisonPredicate and 105; the copy tagged 0
    /// holds the path without the group.
    /// </summary>
    protected void ParseBracketedList(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.CopyFrom(p1);
            AddWayNode(p1Clone, 0);

            if (CheckLAToken(p1, new int[] { 104 }))
            {
                AddWayNode(p1, 1);
                Expect(p1, 104);
                ParseComparisonPredicate(p1);
                Expect(p1, 105);
            }
            p1.AddFrom(p1Clone);
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Identical to ParseOptionalClause; it runs after the closing 105 of ParseBracedBody's
    /// alternative 1.
    /// </summary>
    protected void ParseOptionalTail(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.CopyFrom(p1);
            AddWayNode(p1Clone, 0);

            if (CheckLAToken(p1, new int[] { 239, 166, 168, 165, 4, 164, 152, 237, 49, 91, 159, 167, 195, 235, 154, 153, 193, 236, 19, 194, 158, 238, 5, 156 }))
            {
                AddWayNode(p1, 1);
                ParseOrderByClause(p1);
            }
            p1.AddFrom(p1Clone);
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Optional group: 104, one ParseWhereClause, zero or more further items from
    /// ParseRepeatedItems, then 105.
    /// </summary>
    protected void ParseBracketedCall(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.CopyFrom(p1);
            AddWayNode(p1Clone, 0);

            if (CheckLAToken(p1, new int[] { 104 }))
            {
                AddWayNode(p1, 1);
                Expect(p1, 104);
                ParseWhereClause(p1);
                ParseRepeatedItems(p1);
                Expect(p1, 105);
            }
            p1.AddFrom(p1Clone);
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Repetition of token 14 followed by ParseWhereClause, used inside ParseBracketedCall's group.
    /// </summary>
    protected void ParseRepeatedItems(WayPointList p1)
    {
        if (p1.Count == 0)
            return;
        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.CopyFrom(p1);
            // Unlike ParseCommaSeparatedRefs, the zero-item path is tagged only when the lookahead
            // is 105, the code ParseBracketedCall expects right after this list.
            if (CheckLAToken(p1Clone, new int[] { 105 }))
                AddWayNode(p1Clone, 0);
            do
            {
                if (CheckLAToken(p1, new int[] { 14 }))
                {
                    AddWayNode(p1, 1);
                    Expect(p1, 14);
                    ParseWhereClause(p1);
                    // Each completed 14-plus-item pass is added into the copy, which already holds
                    // the zero-item path if that was tagged.
                    ListAddWithWayNode(p1Clone, p1, 0);
                }
            }
            while (p1.Count != 0);
            p1.MoveFrom(p1Clone);
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Identical to ParseOptionalClause; it ends ParseBracedBody's alternative 2 after
    /// ParseBracketedCall.
    /// </summary>
    protected void ParseOptionalSuffix(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.CopyFrom(p1);
            AddWayNode(p1Clone, 0);

            if (CheckLAToken(p1, new int[] { 239, 166, 168, 165, 4, 164, 152, 237, 49, 91, 159, 167, 195, 235, 154, 153, 193, 236, 19, 194, 158, 238, 5, 156 }))
            {
                AddWayNode(p1, 1);
                ParseOrderByClause(p1);
            }
            p1.AddFrom(p1Clone);
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Three-way choice whose triggers {14}, {27} and {79, 62, 52, 57, 64} are disjoint, and
    /// together they equal the seven-code set that guards ParseGroupByClause in
    /// ParseCommaSeparatedRefs, ParseTerminatedPath and ParseRepeatedPath.
    /// </summary>
    protected void ParseSelector(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.MoveFrom(p1);

            WayPointList p1CloneForRestore = Helpers.WayPointListCache.Get();
            try
            {
                p1.CopyFrom(p1Clone);

                if (CheckLAToken(p1, new int[] { 14 }))
                {
                    AddWayNode(p1, 0);
                    Expect(p1, 14);
                    ParseSelectList(p1);
                    p1CloneForRestore.AddFrom(p1);
                }

                p1.CopyFrom(p1Clone);

                // Alternative 1 consumes the fixed pair 27, 62 before ParseSelectList.
                if (CheckLAToken(p1, new int[] { 27 }))
                {
                    AddWayNode(p1, 1);
                    Expect(p1, 27);
                    Expect(p1, 62);
                    ParseSelectList(p1);
                    p1CloneForRestore.AddFrom(p1);
                }

                p1.CopyFrom(p1Clone);

                // Alternative 2 runs ParseOptionalSubscript, 62, ParseSelectList,
                // ParseTerminatedPath, 72 and ParseCaseExpression. 62 is in its trigger because
                // ParseOptionalSubscript can match nothing: on lookahead 62 it takes its empty
                // branch, and Expect(62) then consumes that token.
                if (CheckLAToken(p1, new int[] { 79, 62, 52, 57, 64 }))
                {
                    AddWayNode(p1, 2);
                    ParseOptionalSubscript(p1);
                    Expect(p1, 62);
                    ParseSelectList(p1);
                    ParseTerminatedPath(p1);
                    Expect(p1, 72);
                    ParseCaseExpression(p1);
                    p1CloneForRestore.AddFrom(p1);
                }

                p1.MoveFrom(p1CloneForRestore);
                return;
            }
            finally { Helpers.WayPointListCache.Put(p1CloneForRestore); }
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Choice between ParseKeywordPart, on 79, 52, 57 or 64, and an empty alternative on 62.
    /// </summary>
    protected void ParseOptionalSubscript(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.MoveFrom(p1);

            WayPointList p1CloneForRestore = Helpers.WayPointListCache.Get();
            try
            {
                p1.CopyFrom(p1Clone);

                if (CheckLAToken(p1, new int[] { 79, 52, 57, 64 }))
                {
                    AddWayNode(p1, 0);
                    ParseKeywordPart(p1);
                    p1CloneForRestore.AddFrom(p1);
                }

                p1.CopyFrom(p1Clone);

                // Alternative 1 tags p1 with branch 1 and consumes nothing, leaving the 62 for
                // ParseSelector's Expect.
                if (CheckLAToken(p1, new int[] { 62 }))
                {
                    AddWayNode(p1, 1);
                    p1CloneForRestore.AddFrom(p1);
                }

                p1.MoveFrom(p1CloneForRestore);
                return;
            }
            finally { Helpers.WayPointListCache.Put(p1CloneForRestore); }
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Choice between 57 alone, or one of 79, 52 or 64 through ParseOperatorKeyword followed by the
    /// optional ParseTrailingKeyword. The two triggers together equal ParseOptionalSubscript's
    /// first set.
    /// </summary>
    protected void ParseKeywordPart(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.MoveFrom(p1);

            WayPointList p1CloneForRestore = Helpers.WayPointListCache.Get();
            try
            {
                p1.CopyFrom(p1Clone);

                if (CheckLAToken(p1, new int[] { 57 }))
                {
                    AddWayNode(p1, 0);
                    Expect(p1, 57);
                    p1CloneForRestore.AddFrom(p1);
                }

                p1.CopyFrom(p1Clone);

                if (CheckLAToken(p1, new int[] { 79, 52, 64 }))
                {
                    AddWayNode(p1, 1);
                    ParseOperatorKeyword(p1);
                    ParseTrailingKeyword(p1);
                    p1CloneForRestore.AddFrom(p1);
                }

                p1.MoveFrom(p1CloneForRestore);
                return;
            }
            finally { Helpers.WayPointListCache.Put(p1CloneForRestore); }
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Three single-token alternatives, 64, 79 and 52, tagged 0, 1 and 2; each consumes exactly the
    /// token it checks.
    /// </summary>
    protected void ParseOperatorKeyword(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.MoveFrom(p1);

            WayPointList p1CloneForRestore = Helpers.WayPointListCache.Get();
            try
            {
                p1.CopyFrom(p1Clone);

                if (CheckLAToken(p1, new int[] { 64 }))
                {
                    AddWayNode(p1, 0);
                    Expect(p1, 64);
                    p1CloneForRestore.AddFrom(p1);
                }

                p1.CopyFrom(p1Clone);

                if (CheckLAToken(p1, new int[] { 79 }))
                {
                    AddWayNode(p1, 1);
                    Expect(p1, 79);
                    p1CloneForRestore.AddFrom(p1);
                }

                p1.CopyFrom(p1Clone);

                if (CheckLAToken(p1, new int[] { 52 }))
                {
                    AddWayNode(p1, 2);
                    Expect(p1, 52);
                    p1CloneForRestore.AddFrom(p1);
                }

                p1.MoveFrom(p1CloneForRestore);
                return;
            }
            finally { Helpers.WayPointListCache.Put(p1CloneForRestore); }
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Optional token 118. The skip path is tagged only on lookahead 62, the code ParseSelector
    /// expects after ParseOptionalSubscript returns.
    /// </summary>
    protected void ParseTrailingKeyword(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.CopyFrom(p1);

            if (CheckLAToken(p1Clone, new int[] { 62 }))
                AddWayNode(p1Clone, 0);

            if (CheckLAToken(p1, new int[] { 118 }))
            {
                AddWayNode(p1, 1);
                Expect(p1, 118);
            }
            p1.AddFrom(p1Clone);
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Optional sequence of one ParseGroupByClause item followed by ParseRepeatedPath. The skip
    /// path is tagged only on lookahead 72, which ParseSelector's alternative 2 expects next.
    /// </summary>
    protected void ParseTerminatedPath(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.CopyFrom(p1);

            if (CheckLAToken(p1Clone, new int[] { 72 }))
                AddWayNode(p1Clone, 0);

            if (CheckLAToken(p1, new int[] { 27, 79, 52, 64, 62, 57, 14 }))
            {
                AddWayNode(p1, 1);
                ParseGroupByClause(p1);
                ParseRepeatedPath(p1);
            }
            p1.AddFrom(p1Clone);
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Repetition of ParseGroupByClause items with no separator; as in ParseTerminatedPath, the
    /// zero-item path is tagged only when the lookahead is 72.
    /// </summary>
    protected void ParseRepeatedPath(WayPointList p1)
    {
        if (p1.Count == 0)
            return;
        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.CopyFrom(p1);
            if (CheckLAToken(p1Clone, new int[] { 72 }))
                AddWayNode(p1Clone, 0);
            do
            {
                if (CheckLAToken(p1, new int[] { 27, 79, 52, 64, 62, 57, 14 }))
                {
                    AddWayNode(p1, 1);
                    ParseGroupByClause(p1);
                    ListAddWithWayNode(p1Clone, p1, 0);
                }
            }
            while (p1.Count != 0);
            p1.MoveFrom(p1Clone);
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Optional 19 with the same shape as ParseOptionalTerminator2, but here the skip check uses
    /// the 23-code set, so lookaheads 6, 7, 8 and 9 don't pass it.
    /// </summary>
    protected void ParseOptionalIdentifier(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.CopyFrom(p1);

            if (CheckLAToken(p1Clone, new int[] { 239, 166, 168, 165, 4, 164, 152, 237, 49, 91, 167, 195, 235, 154, 153, 193, 236, 159, 194, 158, 238, 5, 156 }))
                AddWayNode(p1Clone, 0);

            if (CheckLAToken(p1, new int[] { 19 }))
            {
                AddWayNode(p1, 1);
                Expect(p1, 19);
            }
            p1.AddFrom(p1Clone);
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Optional value list: one ParseValueExpression2 followed by ParseExpressionRepeat, triggered
    /// by the largest code set in this file, which includes 104, 79, 64 and the whole 23-code set.
    /// </summary>
    protected void ParseExpressionTail(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.CopyFrom(p1);
            AddWayNode(p1Clone, 0);

            if (CheckLAToken(p1, new int[] { 243, 36, 210, 193, 160, 237, 38, 127, 144, 5, 154, 217, 35, 128, 229, 209, 242, 194, 224, 79, 156, 236, 37, 245, 232, 2, 211, 226, 221, 239, 83, 152, 212, 49, 3, 215, 234, 199, 227, 225, 32, 153, 231, 104, 220, 30, 33, 151, 8, 132, 208, 219, 240, 235, 4, 158, 167, 149, 204, 9, 84, 166, 12, 23, 143, 223, 7, 164, 64, 230, 200, 10, 218, 241, 238, 222, 91, 195, 145, 213, 148, 214, 246, 216, 150, 244, 159, 201, 168, 6, 11, 233, 93, 71, 228, 165 }))
            {
                AddWayNode(p1, 1);
                ParseValueExpression2(p1);
                ParseExpressionRepeat(p1);
            }
            p1.AddFrom(p1Clone);
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Repetition of token 14 followed by ParseValueExpression2; ParseRepeatedCall has the
    /// identical body.
    /// </summary>
    protected void ParseExpressionRepeat(WayPointList p1)
    {
        if (p1.Count == 0)
            return;
        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.CopyFrom(p1);
            // The zero-repetition path is tagged with no token check, unlike ParseRepeatedItems,
            // which requires 105 first.
            AddWayNode(p1Clone, 0);
            do
            {
                if (CheckLAToken(p1, new int[] { 14 }))
                {
                    AddWayNode(p1, 1);
                    Expect(p1, 14);
                    ParseValueExpression2(p1);
                    ListAddWithWayNode(p1Clone, p1, 0);
                }
            }
            while (p1.Count != 0);
            p1.MoveFrom(p1Clone);
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Two-way choice. Alternative 0 is 115, 113, 104, a value, 14 or 113 from ParseSimpleOperand,
    /// a second value, then 105. Alternative 1 is 116, 13, ParseSimpleOperand2, 117 and then a
    /// value.
    /// </summary>
    protected void ParseConditionalBlock(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.MoveFrom(p1);

            WayPointList p1CloneForRestore = Helpers.WayPointListCache.Get();
            try
            {
                p1.CopyFrom(p1Clone);

                if (CheckLAToken(p1, new int[] { 115 }))
                {
                    AddWayNode(p1, 0);
                    Expect(p1, 115);
                    Expect(p1, 113);
                    Expect(p1, 104);
                    ParseValueExpression2(p1);
                    // ParseSimpleOperand supplies the single 14 or 113 between the two values; 113
                    // also appears as this alternative's fixed second token.
                    ParseSimpleOperand(p1);
                    ParseValueExpression2(p1);
                    Expect(p1, 105);
                    p1CloneForRestore.AddFrom(p1);
                }

                p1.CopyFrom(p1Clone);

                if (CheckLAToken(p1, new int[] { 116 }))
                {
                    AddWayNode(p1, 1);
                    Expect(p1, 116);
                    Expect(p1, 13);
                    ParseSimpleOperand2(p1);
                    Expect(p1, 117);
                    ParseValueExpression2(p1);
                    p1CloneForRestore.AddFrom(p1);
                }

                p1.MoveFrom(p1CloneForRestore);
                return;
            }
            finally { Helpers.WayPointListCache.Put(p1CloneForRestore); }
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Two single-token alternatives, 14 tagged 0 and 113 tagged 1.
    /// </summary>
    protected void ParseSimpleOperand(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.MoveFrom(p1);

            WayPointList p1CloneForRestore = Helpers.WayPointListCache.Get();
            try
            {
                p1.CopyFrom(p1Clone);

                if (CheckLAToken(p1, new int[] { 14 }))
                {
                    AddWayNode(p1, 0);
                    Expect(p1, 14);
                    p1CloneForRestore.AddFrom(p1);
                }

                p1.CopyFrom(p1Clone);

                if (CheckLAToken(p1, new int[] { 113 }))
                {
                    AddWayNode(p1, 1);
                    Expect(p1, 113);
                    p1CloneForRestore.AddFrom(p1);
                }

                p1.MoveFrom(p1CloneForRestore);
                return;
            }
            finally { Helpers.WayPointListCache.Put(p1CloneForRestore); }
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Four single-token alternatives, 6, 7, 8 and 9, tagged 0 to 3. Apart from 19, these are the
    /// codes ParsePrefixedItem accepts beyond the 23-code set.
    /// </summary>
    protected void ParseOperatorToken(WayPointList p1)
    {
        if (p1.Count == 0)
            return;

        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.MoveFrom(p1);

            WayPointList p1CloneForRestore = Helpers.WayPointListCache.Get();
            try
            {
                p1.CopyFrom(p1Clone);

                if (CheckLAToken(p1, new int[] { 6 }))
                {
                    AddWayNode(p1, 0);
                    Expect(p1, 6);
                    p1CloneForRestore.AddFrom(p1);
                }

                p1.CopyFrom(p1Clone);

                if (CheckLAToken(p1, new int[] { 7 }))
                {
                    AddWayNode(p1, 1);
                    Expect(p1, 7);
                    p1CloneForRestore.AddFrom(p1);
                }

                p1.CopyFrom(p1Clone);

                if (CheckLAToken(p1, new int[] { 8 }))
                {
                    AddWayNode(p1, 2);
                    Expect(p1, 8);
                    p1CloneForRestore.AddFrom(p1);
                }

                p1.CopyFrom(p1Clone);

                if (CheckLAToken(p1, new int[] { 9 }))
                {
                    AddWayNode(p1, 3);
                    Expect(p1, 9);
                    p1CloneForRestore.AddFrom(p1);
                }

                p1.MoveFrom(p1CloneForRestore);
                return;
            }
            finally { Helpers.WayPointListCache.Put(p1CloneForRestore); }
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Same body as ParseExpressionRepeat: a copy tagged 0 for zero repetitions, then passes of 14
    /// plus ParseValueExpression2.
    /// </summary>
    protected void ParseRepeatedCall(WayPointList p1)
    {
        if (p1.Count == 0)
            return;
        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.CopyFrom(p1);
            AddWayNode(p1Clone, 0);
            do
            {
                if (CheckLAToken(p1, new int[] { 14 }))
                {
                    AddWayNode(p1, 1);
                    Expect(p1, 14);
                    ParseValueExpression2(p1);
                    ListAddWithWayNode(p1Clone, p1, 0);
                }
            }
            while (p1.Count != 0);
            p1.MoveFrom(p1Clone);
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }

    /// <summary>
    /// Repetition of token 120 followed by ParseNumericLiteral; the zero-item path is tagged
    /// without any check.
    /// </summary>
    protected void ParseRepeatedParts(WayPointList p1)
    {
        if (p1.Count == 0)
            return;
        WayPointList p1Clone = Helpers.WayPointListCache.Get();
        try
        {
            p1Clone.CopyFrom(p1);
            AddWayNode(p1Clone, 0);
            do
            {
                if (CheckLAToken(p1, new int[] { 120 }))
                {
                    AddWayNode(p1, 1);
                    Expect(p1, 120);
                    ParseNumericLiteral(p1);
                    ListAddWithWayNode(p1Clone, p1, 0);
                }
            }
            while (p1.Count != 0);
            p1.MoveFrom(p1Clone);
        }
        finally { Helpers.WayPointListCache.Put(p1Clone); }
    }
}
}
