/*
 * Grammar rules for part of a query syntax that move a whole set of parse way points forward
 * together. Each rule takes the current way-point list and checks lookahead against fixed sets of
 * token numbers. It tags the way points with a branch index through AddWayNode, consumes tokens
 * with Expect, and leaves the surviving way points in the same list for its caller. Choice rules
 * keep the input in savedPoints, run every branch from that copy and gather the survivors in
 * resultPoints, so overlapping lookahead keeps several paths alive. Optional rules keep a copy
 * tagged with branch 0 as the path that skips the part and append it after the taken branch, and
 * one rule repeats until no way points remain. Scratch lists come from WayPointListCache and go
 * back in finally blocks, so every Get is paired with a Put even when a nested rule throws.
 */
namespace CyviNix.SyveVio
{
internal partial class QueryGrammarParser3 : CyviNix.SyveVio.BaseParser {
    /// <summary>
    /// Chooses between token 219, tagged as branch 0, and token 220, tagged as branch 1. Both
    /// branches start from the same saved input, and the way points that pass either branch are
    /// gathered in resultPoints, which then becomes the new content of wayPoints. If neither token
    /// is next, no branch adds anything to resultPoints.
    /// </summary>
    protected void ParseLeadingSign(CyviNix.SyveVio.WayPointList wayPoints) {
        // An empty list means every path has already failed, so the rule does nothing and borrows
        // no cache lists.
        if (wayPoints.Count == 0) {
            return;
        }
        // savedPoints holds the incoming way points for the whole rule, so every branch can
        // restart from the same position.
        CyviNix.SyveVio.WayPointList savedPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // After this point wayPoints is only a working list, which each branch refills from
            // savedPoints.
            savedPoints.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList resultPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                // Restoring before each branch stops the Expect calls of one branch from shifting
                // the start position of the next branch.
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{219})) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 219);
                    // AddFrom adds to the list and does not replace it, so the survivors of both
                    // branches end up together.
                    resultPoints.AddFrom(wayPoints);
                }
                // The second branch is tested even when the first one matched, because choices
                // here are not exclusive by construction.
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{220})) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 220);
                    resultPoints.AddFrom(wayPoints);
                }
                // The gathered results go back into wayPoints before the finally blocks return
                // both scratch lists to the cache.
                wayPoints.MoveFrom(resultPoints);
                return;
            } finally {
                // The inner finally returns resultPoints before the outer one returns savedPoints,
                // and both run even if a branch throws.
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultPoints);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedPoints);
        }
    }
    /// <summary>
    /// Five alternatives of one token each, tokens 222 through 226, tagged with branch indexes 0
    /// through 4 in the same order. For example, a next token of 224 passes only the third check,
    /// so those way points are tagged 2 and then consume 224. The rule has no empty branch, so
    /// input that starts with none of these tokens adds nothing to resultPoints.
    /// </summary>
    protected void ParseComparisonOperator5(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList savedPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            savedPoints.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList resultPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                // Each of the five checks below repeats the restore, check, tag, consume and
                // collect steps of ParseLeadingSign with its own token.
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{222})) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 222);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{223})) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 223);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{224})) {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 224);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{225})) {
                    AddWayNode(wayPoints, 3);
                    Expect(wayPoints, 225);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{226})) {
                    AddWayNode(wayPoints, 4);
                    Expect(wayPoints, 226);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(resultPoints);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultPoints);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedPoints);
        }
    }
    /// <summary>
    /// Two alternatives. Branch 0 is token 40 followed by token 99. Branch 1 is an operand parsed
    /// by ParseExpressionOperand followed by a connector parsed by ParseBooleanConnector.
    /// </summary>
    protected void ParseParenthesizedOrSubquery(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList savedPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            savedPoints.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList resultPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{40})) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 40);
                    // Branch 0 is chosen on token 40 alone. Token 99 is not checked in advance,
                    // and only Expect requires it.
                    Expect(wayPoints, 99);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                // This set holds the same tokens as the two lookahead sets of
                // ParseExpressionOperand together: token 230 plus the larger set that leads into
                // ParseWayPointOperand. It does not contain 40, so the two branches of this rule
                // never both match the same lookahead.
                if (CheckLAToken(wayPoints, new int[]{200, 310, 226, 11, 185, 255, 140, 313, 282, 318, 222, 9, 300, 138, 4, 290, 16, 283, 188, 311, 299, 261, 213, 69, 309, 286, 164, 202, 291, 281, 225, 314, 196, 158, 154, 173, 320, 238, 20, 224, 257, 95, 293, 285, 302, 307, 191, 316, 117, 304, 193, 248, 165, 190, 256, 288, 194, 150, 19, 223, 312, 175, 298, 306, 46, 18, 301, 5, 292, 7, 187, 132, 82, 103, 184, 295, 264, 176, 172, 201, 192, 144, 92, 110, 315, 181, 276, 317, 274, 212, 14, 319, 115, 195, 305, 230, 6, 17, 308, 23, 189, 119, 279, 211, 174, 284, 287, 2, 186, 218, 12, 3, 217, 13, 289, 15, 8, 297, 10, 161, 296, 215, 143, 41, 198, 206, 266, 303, 214, 171, 294})) {
                    AddWayNode(wayPoints, 1);
                    ParseExpressionOperand(wayPoints);
                    // The connector cannot be left out, because ParseBooleanConnector offers only
                    // tokens 231 and 232 and has no empty branch.
                    ParseBooleanConnector(wayPoints);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(resultPoints);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultPoints);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedPoints);
        }
    }
    /// <summary>
    /// Branch 0 is the single token 230. Branch 1 passes every other listed start token to
    /// ParseWayPointOperand.
    /// </summary>
    protected void ParseExpressionOperand(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList savedPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            savedPoints.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList resultPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{230})) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 230);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                // This set lists the same tokens as the set in ParseParenthesizedOrSubquery except
                // 230. Because of that, the two branches here cannot both match one lookahead
                // token.
                if (CheckLAToken(wayPoints, new int[]{200, 310, 226, 11, 185, 255, 140, 313, 282, 318, 222, 9, 300, 138, 4, 290, 16, 283, 188, 311, 299, 261, 213, 69, 309, 286, 164, 202, 291, 281, 225, 314, 196, 158, 154, 173, 320, 238, 20, 224, 257, 95, 293, 285, 302, 307, 191, 316, 117, 304, 193, 248, 165, 190, 256, 288, 194, 150, 19, 223, 312, 175, 298, 306, 46, 18, 301, 5, 292, 7, 187, 132, 82, 184, 295, 264, 176, 172, 201, 192, 144, 92, 110, 315, 181, 276, 317, 274, 212, 14, 319, 115, 195, 305, 103, 6, 17, 308, 23, 189, 119, 279, 211, 174, 284, 287, 2, 186, 218, 12, 3, 217, 13, 289, 15, 8, 297, 10, 161, 296, 215, 143, 41, 198, 206, 266, 303, 214, 171, 294})) {
                    AddWayNode(wayPoints, 1);
                    ParseWayPointOperand(wayPoints);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(resultPoints);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultPoints);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedPoints);
        }
    }
    /// <summary>
    /// Picks token 231 as branch 0 or token 232 as branch 1. With no empty branch, a caller that
    /// reaches this rule needs one of the two.
    /// </summary>
    protected void ParseBooleanConnector(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList savedPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            savedPoints.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList resultPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{231})) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 231);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{232})) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 232);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(resultPoints);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultPoints);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedPoints);
        }
    }
    /// <summary>
    /// Repeats an item made of ParseWayPointAtom followed by token 180. Every way point that
    /// finishes an item is copied into savedPoints, tagged with branch 0, as a place where the list
    /// may end. The loop runs until wayPoints is empty, and savedPoints, which by then holds all
    /// the end points, becomes the result of the rule.
    /// </summary>
    protected void ParseSortItemList(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList savedPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            // Here the input is copied and not moved, because wayPoints itself drives the loop
            // below.
            savedPoints.CopyFrom(wayPoints);
            // The entry point is kept as an end point only when the lookahead could start an item.
            // The set is the same one tested at the top of each pass.
            if (CheckLAToken(savedPoints, new int[]{310, 226, 255, 140, 158, 282, 222, 138, 4, 290, 16, 311, 299, 261, 213, 309, 286, 164, 202, 291, 281, 225, 314, 196, 154, 172, 238, 20, 257, 312, 289, 285, 302, 14, 200, 304, 248, 165, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 307, 5, 292, 295, 264, 95, 201, 144, 313, 212, 297, 293, 256, 195, 305, 17, 308, 283, 211, 284, 287, 12, 13, 315, 15, 300, 161, 306, 296, 143, 198, 266, 303, 171, 294})) {
                AddWayNode(savedPoints, 0);
            }
            do {
                if (CheckLAToken(wayPoints, new int[]{310, 226, 255, 140, 158, 282, 222, 138, 4, 290, 16, 311, 299, 261, 213, 309, 286, 164, 202, 291, 281, 225, 314, 196, 154, 172, 238, 20, 257, 312, 289, 285, 302, 14, 200, 304, 248, 165, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 307, 5, 292, 295, 264, 95, 201, 144, 313, 212, 297, 293, 256, 195, 305, 17, 308, 283, 211, 284, 287, 12, 13, 315, 15, 300, 161, 306, 296, 143, 198, 266, 303, 171, 294})) {
                    // Branch 1 marks the way points that go into another item.
                    AddWayNode(wayPoints, 1);
                    ParseWayPointAtom(wayPoints);
                    Expect(wayPoints, 180);
                    // ListAddWithWayNode stores the way points that have just completed an item
                    // and its 180 in savedPoints with branch 0. After two items, savedPoints
                    // therefore holds the end point after the first item and the one after the
                    // second, plus any entry point recorded above.
                    ListAddWithWayNode(savedPoints, wayPoints, 0);
                }
            } while (wayPoints.Count != 0);
            // The gathered end points replace whatever is still in wayPoints.
            wayPoints.MoveFrom(savedPoints);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedPoints);
        }
    }
    /// <summary>
    /// Optional clause. The copy tagged with branch 0 always records the path that skips the
    /// clause, whatever the next token is. Way points that see token 280 take branch 1 and continue
    /// with ParseOrderDirection2, and both sets are merged into wayPoints at the end.
    /// </summary>
    protected void ParseOptionalTrailingClause2(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList savedPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            savedPoints.CopyFrom(wayPoints);
            // The skip path is tagged here without checking the next token, unlike in the rules
            // whose skip path depends on token 133 or 250.
            AddWayNode(savedPoints, 0);
            if (CheckLAToken(wayPoints, new int[]{280})) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 280);
                ParseOrderDirection2(wayPoints);
            }
            // Appending instead of replacing keeps the taken path and the skip path side by side
            // for the caller.
            wayPoints.AddFrom(savedPoints);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedPoints);
        }
    }
    /// <summary>
    /// Two alternatives whose lookahead sets overlap. Tokens such as 95, 171, 238, 255 and 256
    /// appear in both sets, so for that input ParseNullsClause and ParsePredicateForm both run from
    /// the same saved way points. Both sets of survivors are kept, and later tokens decide between
    /// them.
    /// </summary>
    protected void ParseOperandOrPredicate(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList savedPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            savedPoints.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList resultPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{310, 226, 255, 140, 158, 282, 222, 138, 4, 290, 16, 311, 299, 261, 213, 309, 286, 164, 202, 291, 281, 225, 314, 196, 154, 172, 238, 20, 257, 312, 289, 285, 302, 14, 200, 304, 248, 165, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 307, 5, 292, 295, 264, 95, 201, 144, 313, 212, 297, 293, 256, 195, 305, 17, 308, 283, 211, 284, 287, 12, 13, 315, 15, 300, 161, 306, 296, 143, 198, 266, 303, 171, 294})) {
                    AddWayNode(wayPoints, 0);
                    ParseNullsClause(wayPoints);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{253, 72, 250, 123, 238, 246, 252, 254, 235, 243, 41, 234, 171, 241, 237, 239, 236, 52, 247, 256, 244, 32, 106, 249, 65, 122, 255, 83, 242, 42, 95, 240, 245})) {
                    AddWayNode(wayPoints, 1);
                    ParsePredicateForm(wayPoints);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(resultPoints);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultPoints);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedPoints);
        }
    }
    /// <summary>
    /// Twenty-one alternatives, tagged 0 through 20 in source order. Most branches consume one
    /// keyword token and sometimes a short tail. Branches 16 through 19 begin with no Expect and
    /// pass the work to rules whose start tokens match their lookahead sets. Branch 20 consumes 256
    /// before ParseOperatorChoiceWayPoints. Every branch restarts from savedPoints, so moving a
    /// branch changes the index AddWayNode records for it.
    /// </summary>
    protected void ParsePredicateForm(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList savedPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            savedPoints.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList resultPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(savedPoints);
                // Branch 0 accepts 123, 132 and 2, then an optional part from ParseEscapeClause,
                // then 133. Because the optional part comes just before 133, ParseEscapeClause
                // keeps its skip path only when 133 is next.
                if (CheckLAToken(wayPoints, new int[]{123})) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 123);
                    Expect(wayPoints, 132);
                    Expect(wayPoints, 2);
                    ParseEscapeClause(wayPoints);
                    Expect(wayPoints, 133);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                // Branch 1 has the same bracketed form without the optional part: 234, 132, 2 and
                // 133.
                if (CheckLAToken(wayPoints, new int[]{234})) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 234);
                    Expect(wayPoints, 132);
                    Expect(wayPoints, 2);
                    Expect(wayPoints, 133);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                // Branch 2 is token 83 followed by ParseInPredicateTail, whose bracketed tail may
                // be absent.
                if (CheckLAToken(wayPoints, new int[]{83})) {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 83);
                    ParseInPredicateTail(wayPoints);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{72})) {
                    AddWayNode(wayPoints, 3);
                    Expect(wayPoints, 72);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{235})) {
                    AddWayNode(wayPoints, 4);
                    Expect(wayPoints, 235);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{236})) {
                    AddWayNode(wayPoints, 5);
                    Expect(wayPoints, 236);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                // Branch 6 has the same form as branch 1, with 95 as the keyword.
                if (CheckLAToken(wayPoints, new int[]{95})) {
                    AddWayNode(wayPoints, 6);
                    Expect(wayPoints, 95);
                    Expect(wayPoints, 132);
                    Expect(wayPoints, 2);
                    Expect(wayPoints, 133);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{237})) {
                    AddWayNode(wayPoints, 7);
                    Expect(wayPoints, 237);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{238})) {
                    AddWayNode(wayPoints, 8);
                    Expect(wayPoints, 238);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                // Branch 9 is token 239 followed by ParseParenthesizedPair, which accepts 132, 2
                // and 133 or nothing.
                if (CheckLAToken(wayPoints, new int[]{239})) {
                    AddWayNode(wayPoints, 9);
                    Expect(wayPoints, 239);
                    ParseParenthesizedPair(wayPoints);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                // Branch 10 is token 32 followed by ParseSubqueryPredicate. The same token 32 also
                // starts a branch in ParseEscapeClause, but only inside the brackets.
                if (CheckLAToken(wayPoints, new int[]{32})) {
                    AddWayNode(wayPoints, 10);
                    Expect(wayPoints, 32);
                    ParseSubqueryPredicate(wayPoints);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                // Branch 11 is token 240 followed by ParseParenListWithoutInner, which has the
                // same optional 132, 2, 133 tail as ParseParenthesizedPair.
                if (CheckLAToken(wayPoints, new int[]{240})) {
                    AddWayNode(wayPoints, 11);
                    Expect(wayPoints, 240);
                    ParseParenListWithoutInner(wayPoints);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{241})) {
                    AddWayNode(wayPoints, 12);
                    Expect(wayPoints, 241);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{242})) {
                    AddWayNode(wayPoints, 13);
                    Expect(wayPoints, 242);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{243})) {
                    AddWayNode(wayPoints, 14);
                    Expect(wayPoints, 243);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{244})) {
                    AddWayNode(wayPoints, 15);
                    Expect(wayPoints, 244);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                // This set lists exactly the six tokens that the branches of ParseLiteralTerm
                // test, so that rule is entered only when one of its branches can match.
                if (CheckLAToken(wayPoints, new int[]{246, 41, 65, 245, 106, 247})) {
                    AddWayNode(wayPoints, 16);
                    ParseLiteralTerm(wayPoints);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                // This set holds all the lookahead tokens of ParseCallSuffix together. 249 is in
                // it because branch 0 of ParseCallSuffix allows an optional 249 before 250.
                if (CheckLAToken(wayPoints, new int[]{250, 52, 252, 122, 249})) {
                    AddWayNode(wayPoints, 17);
                    ParseCallSuffix(wayPoints);
                    ParseBracketedIndexWayPoints(wayPoints);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{254, 42, 253})) {
                    AddWayNode(wayPoints, 18);
                    ParseAlternativeSuffixWayPoints(wayPoints);
                    ParseBracketedNestedWayPoints(wayPoints);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{171, 255})) {
                    AddWayNode(wayPoints, 19);
                    ParseAlternativeKeywordWayPoints(wayPoints);
                    ParseBracketedRangeWayPoints(wayPoints);
                    ParseCallArgumentsWayPoints(wayPoints);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{256})) {
                    AddWayNode(wayPoints, 20);
                    Expect(wayPoints, 256);
                    ParseOperatorChoiceWayPoints(wayPoints);
                    resultPoints.AddFrom(wayPoints);
                }
                // When several branches matched, the survivors of all of them are kept together in
                // resultPoints.
                wayPoints.MoveFrom(resultPoints);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultPoints);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedPoints);
        }
    }
    /// <summary>
    /// Optional part placed between 2 and 133 in branch 0 of ParsePredicateForm. The skip path,
    /// branch 0, is kept only when 133 is next. The taken path, branch 1, starts on 32 or 233 and
    /// is finished by ParseIsNotSuffix. For input 2 133 the skip path survives; for input 2 233 133
    /// the taken path consumes 233 and leaves 133 for the caller.
    /// </summary>
    protected void ParseEscapeClause(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList savedPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            savedPoints.CopyFrom(wayPoints);
            // Checking the token that follows, rather than always appending the copy, keeps a skip
            // path only where the token the caller expects next, 133, is actually next.
            if (CheckLAToken(savedPoints, new int[]{133})) {
                AddWayNode(savedPoints, 0);
            }
            // {32, 233} is exactly the pair of tokens that ParseIsNotSuffix chooses between.
            if (CheckLAToken(wayPoints, new int[]{32, 233})) {
                AddWayNode(wayPoints, 1);
                ParseIsNotSuffix(wayPoints);
            }
            // The skip copy is appended after the taken branch has run, so both outcomes reach the
            // next Expect of the caller.
            wayPoints.AddFrom(savedPoints);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedPoints);
        }
    }
    /// <summary>
    /// Consumes one token: 233 as branch 0 or 32 as branch 1. Its callers enter it only after one
    /// of these two tokens has passed their lookahead check.
    /// </summary>
    protected void ParseIsNotSuffix(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList savedPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            savedPoints.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList resultPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{233})) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 233);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{32})) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 32);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(resultPoints);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultPoints);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedPoints);
        }
    }
    /// <summary>
    /// Optional bracketed tail after token 83. Branch 0 always records the path that skips it. On
    /// 132, branch 1 consumes 132 and 2, then an optional 131 2 pair from ParseOptionalSignedCount,
    /// then 133. After 83, the accepted forms are therefore nothing, 132 2 133, or 132 2 131 2 133.
    /// </summary>
    protected void ParseInPredicateTail(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList savedPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            savedPoints.CopyFrom(wayPoints);
            AddWayNode(savedPoints, 0);
            if (CheckLAToken(wayPoints, new int[]{132})) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 132);
                Expect(wayPoints, 2);
                ParseOptionalSignedCount(wayPoints);
                Expect(wayPoints, 133);
            }
            wayPoints.AddFrom(savedPoints);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedPoints);
        }
    }
    /// <summary>
    /// The skip path is kept only when 133 comes next. On 131, branch 1 consumes the pair 131 2 and
    /// leaves 133 for the Expect in ParseInPredicateTail.
    /// </summary>
    protected void ParseOptionalSignedCount(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList savedPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            savedPoints.CopyFrom(wayPoints);
            if (CheckLAToken(savedPoints, new int[]{133})) {
                AddWayNode(savedPoints, 0);
            }
            if (CheckLAToken(wayPoints, new int[]{131})) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 131);
                Expect(wayPoints, 2);
            }
            wayPoints.AddFrom(savedPoints);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedPoints);
        }
    }
    /// <summary>
    /// Optional group of 132, 2 and 133. The skip path tagged 0 is kept whatever the next token is.
    /// Way points that see 132 take branch 1 and must then match 2 and 133 in that order.
    /// </summary>
    protected void ParseParenthesizedPair(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList savedPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            savedPoints.CopyFrom(wayPoints);
            AddWayNode(savedPoints, 0);
            if (CheckLAToken(wayPoints, new int[]{132})) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 132);
                Expect(wayPoints, 2);
                Expect(wayPoints, 133);
            }
            wayPoints.AddFrom(savedPoints);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedPoints);
        }
    }
    /// <summary>
    /// The same optional bracket as ParseParenthesizedPair, with ParseOptionalNotNullSuffix placed
    /// between 2 and 133. It accepts 132 2 233 133 and 132 2 32 133 as well as 132 2 133.
    /// </summary>
    protected void ParseSubqueryPredicate(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList savedPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            savedPoints.CopyFrom(wayPoints);
            AddWayNode(savedPoints, 0);
            if (CheckLAToken(wayPoints, new int[]{132})) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 132);
                Expect(wayPoints, 2);
                ParseOptionalNotNullSuffix(wayPoints);
                Expect(wayPoints, 133);
            }
            wayPoints.AddFrom(savedPoints);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedPoints);
        }
    }
    /// <summary>
    /// Same form as ParseEscapeClause: the skip path is kept when 133 is next, and otherwise branch
    /// 1 runs on 32 or 233 through ParseNullKeyword2. Its follow token 133 is the token that
    /// ParseSubqueryPredicate expects right after this call.
    /// </summary>
    protected void ParseOptionalNotNullSuffix(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList savedPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            savedPoints.CopyFrom(wayPoints);
            if (CheckLAToken(savedPoints, new int[]{133})) {
                AddWayNode(savedPoints, 0);
            }
            if (CheckLAToken(wayPoints, new int[]{32, 233})) {
                AddWayNode(wayPoints, 1);
                ParseNullKeyword2(wayPoints);
            }
            wayPoints.AddFrom(savedPoints);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedPoints);
        }
    }
    /// <summary>
    /// Same choice of tokens as ParseIsNotSuffix: 233 as branch 0 and 32 as branch 1.
    /// </summary>
    protected void ParseNullKeyword2(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList savedPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            savedPoints.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList resultPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{233})) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 233);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{32})) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 32);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(resultPoints);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultPoints);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedPoints);
        }
    }
    /// <summary>
    /// Same grammar and branch numbers as ParseParenthesizedPair. Only the caller differs: branch
    /// 11 of ParsePredicateForm instead of branch 9.
    /// </summary>
    protected void ParseParenListWithoutInner(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList savedPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            savedPoints.CopyFrom(wayPoints);
            AddWayNode(savedPoints, 0);
            if (CheckLAToken(wayPoints, new int[]{132})) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 132);
                Expect(wayPoints, 2);
                Expect(wayPoints, 133);
            }
            wayPoints.AddFrom(savedPoints);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedPoints);
        }
    }
    /// <summary>
    /// Six alternatives of one token each, except branch 4, which needs 247 followed at once by
    /// 248. Branch indexes follow source order, not token order: 245 is 0, 65 is 1, 106 is 2, 246
    /// is 3, 247 is 4 and 41 is 5.
    /// </summary>
    protected void ParseLiteralTerm(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList savedPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            savedPoints.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList resultPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{245})) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 245);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{65})) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 65);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{106})) {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 106);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{246})) {
                    AddWayNode(wayPoints, 3);
                    Expect(wayPoints, 246);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{247})) {
                    AddWayNode(wayPoints, 4);
                    Expect(wayPoints, 247);
                    // 248 is not checked in advance; only Expect requires it after 247.
                    Expect(wayPoints, 248);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{41})) {
                    AddWayNode(wayPoints, 5);
                    Expect(wayPoints, 41);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(resultPoints);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultPoints);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedPoints);
        }
    }
    /// <summary>
    /// Four alternatives. Branch 0 is entered on 249 or 250, because ParseOptionalSignToken may
    /// first consume a 249; it then needs 250 and continues with ParseSemicolonSeparatedWayPoints.
    /// Branch 2 takes 252 and then ParseOptionalTerminatorWayPoints. Tokens 122 and 52 form the
    /// single-token branches 1 and 3.
    /// </summary>
    protected void ParseCallSuffix(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList savedPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            savedPoints.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList resultPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{250, 249})) {
                    AddWayNode(wayPoints, 0);
                    // For input 250, the skip path of ParseOptionalSignToken carries the way
                    // points to the Expect below. For input 249 250, ParseOptionalSignToken
                    // consumes 249 first.
                    ParseOptionalSignToken(wayPoints);
                    Expect(wayPoints, 250);
                    ParseSemicolonSeparatedWayPoints(wayPoints);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{122})) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 122);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{252})) {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 252);
                    ParseOptionalTerminatorWayPoints(wayPoints);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(savedPoints);
                if (CheckLAToken(wayPoints, new int[]{52})) {
                    AddWayNode(wayPoints, 3);
                    Expect(wayPoints, 52);
                    resultPoints.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(resultPoints);
                return;
            } finally {
                CyviNix.SyveVio.Helpers.WayPointListCache.Put(resultPoints);
            }
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedPoints);
        }
    }
    /// <summary>
    /// Optional 249 before a required 250. The skip path, branch 0, is kept only when 250 is next,
    /// and on 249 branch 1 consumes it. The caller expects 250 right after this call, so both paths
    /// fit that Expect.
    /// </summary>
    protected void ParseOptionalSignToken(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0) {
            return;
        }
        CyviNix.SyveVio.WayPointList savedPoints = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
        try {
            savedPoints.CopyFrom(wayPoints);
            if (CheckLAToken(savedPoints, new int[]{250})) {
                AddWayNode(savedPoints, 0);
            }
            if (CheckLAToken(wayPoints, new int[]{249})) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 249);
            }
            wayPoints.AddFrom(savedPoints);
        } finally {
            CyviNix.SyveVio.Helpers.WayPointListCache.Put(savedPoints);
        }
    }
}
}
