/*
 * Parses pieces of a query grammar by carrying a whole set of parse paths, a WayPointList, through
 * each rule rather than a single position. Every method works on that list in place and leaves in
 * it the paths the rule produces. Most methods use one of three shapes: an optional part, a
 * repetition, or a choice between alternatives, with AddWayNode recording which branch a path
 * took. Scratch lists come from Helpers.WayPointListCache and go back in finally blocks. Each
 * method returns at once when the list is empty, and some branches are only offered for certain
 * ServerVersion values.
 */
using System.Resources;
using System.Windows.Forms;
using System.Data.Common;
using System.Drawing.Drawing2D;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class QueryGrammarParser3 : BaseParser {
    public QueryGrammarParser3(BaseScanner scanner, BaseSQLContext context) : base(scanner, context) { }

    /// <summary>
    /// Parses a list whose items are each introduced by token 130. wps1 collects the paths that may
    /// leave the list. Unlike the other repeat methods here, the exit is marked with
    /// AddWayNode(wps1, 0) only when the lookahead is 127, 132 or 101; otherwise wps1 keeps its
    /// copy of the input and gets no exit node.
    /// </summary>
    protected void ParseCommaSeparatedWayList(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        // Pooled scratch list. The finally block hands it back to the cache even when Expect or a
        // nested parse throws, so the pool does not lose lists on errors.
        WayPointList wps1 = Helpers.WayPointListCache.Get();
        try {
            wps1.CopyFrom(wayPoints);
            if(CheckLAToken(wps1, new int[] { 127, 132, 101 })) 
                AddWayNode(wps1, 0);
            // Each turn that sees token 130 consumes it and adds the resulting paths to wps1 as
            // further exits. The loop ends only when wayPoints is empty, so it depends on the
            // calls inside it to drain that list.
            do {
                if(CheckLAToken(wayPoints, new int[] { 130 })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 130);
                    ListAddWithWayNode(wps1, wayPoints, 0);
                }
            } while(wayPoints.Count > 0);
            // The caller gets back only the collected exit paths, which replace the working list.
            wayPoints.MoveFrom(wps1);
        } finally {
            Helpers.WayPointListCache.Put(wps1);
        }
    }
    /// <summary>
    /// Tries two alternatives on the same starting paths and returns the union of what each one
    /// produces. wps1 is the snapshot and wps2 the accumulator.
    /// </summary>
    protected void ParseVersionedAlternatives(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps1 = Helpers.WayPointListCache.Get();
        try {
            // The incoming paths go into the snapshot so that each branch below can restart from
            // the same positions with CopyFrom.
            wps1.MoveFrom(wayPoints);
            WayPointList wps2 = Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(wps1);
                // Branch 0 needs lookahead 101 or 132 and consumes nothing more in this method.
                if(CheckLAToken(wayPoints, new int[] { 101, 132 })) {
                    AddWayNode(wayPoints, 0);
                    wps2.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wps1);
                // Branch 1 is offered only when ServerVersion is at least 9. With ServerVersion 8
                // the && short-circuits, CheckLAToken is never called, and only branch 0 can
                // contribute.
                if(ServerVersion >= 9 && CheckLAToken(wayPoints, new int[] { 127 })) {
                    AddWayNode(wayPoints, 1);
                    ParseBracketedWayPoints(wayPoints); 
                    wps2.AddFrom(wayPoints);
                }
                // wps2 holds the union of both branches. If neither matched, the caller gets an
                // empty list, and every later rule returns at once on it.
                wayPoints.MoveFrom(wps2);
            } finally {
                Helpers.WayPointListCache.Put(wps2);
            }
        } finally {
            Helpers.WayPointListCache.Put(wps1);
        }
    }
    /// <summary>
    /// Optional part. The skip path is a copy of the input marked as branch 0. The taken path needs
    /// lookahead 90 and continues in ParseWayPointQualifier. No Expect runs here, so the 90 is left
    /// for ParseWayPointQualifier to read.
    /// </summary>
    protected void ParseOptionalTrailingClause(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps = Helpers.WayPointListCache.Get();
        try { 
            // The copy is made before the lookahead test so the skip path keeps the original
            // positions, whatever the taken branch does to wayPoints.
            wps.CopyFrom(wayPoints);
            AddWayNode(wps, 0);
            if(CheckLAToken(wayPoints, new int[] { 90 })) {
                AddWayNode(wayPoints, 1);
                ParseWayPointQualifier(wayPoints);
            }
            // Merging the skip copy back lets both paths reach the caller, the one with the clause
            // and the one without, so a single incoming path can leave as two.
            wayPoints.AddFrom(wps);
        } finally {
            Helpers.WayPointListCache.Put(wps);
        }
    }
    /// <summary>
    /// Same optional shape: lookahead 53 leads into ParseWayPointFilter, which reads that token
    /// itself because nothing consumes it here.
    /// </summary>
    protected void ParseOptionalTrailingTerm(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps = Helpers.WayPointListCache.Get();
        try { 
            wps.CopyFrom(wayPoints);
            AddWayNode(wps, 0);
            if(CheckLAToken(wayPoints, new int[] { 53 })) {
                AddWayNode(wayPoints, 1);
                ParseWayPointFilter(wayPoints);
            }
            wayPoints.AddFrom(wps);
        } finally {
            Helpers.WayPointListCache.Put(wps);
        }
    }
    /// <summary>
    /// Optional part entered on token 127 and continued by ParseWayPointOpen. The skip copy is
    /// marked as branch 0 without any lookahead test, and it is always merged back.
    /// </summary>
    protected void ParseOptionalTrailingOperand(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps = Helpers.WayPointListCache.Get();
        try { 
            wps.CopyFrom(wayPoints);
            AddWayNode(wps, 0);
            if(CheckLAToken(wayPoints, new int[] { 127 })) {
                AddWayNode(wayPoints, 1);
                ParseWayPointOpen(wayPoints);
            }
            wayPoints.AddFrom(wps);
        } finally {
            Helpers.WayPointListCache.Put(wps);
        }
    }
    /// <summary>
    /// Zero or more repetitions of token 130. wps gathers the exit paths. It starts with the input
    /// itself marked as branch 0, so an empty repetition is allowed.
    /// </summary>
    protected void ParseRepeatedWithSeparator(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps = Helpers.WayPointListCache.Get();
        try { 
            wps.CopyFrom(wayPoints);
            AddWayNode(wps, 0);
            do {
                // Each matching turn consumes 130 and adds the new paths to wps with
                // ListAddWithWayNode. After two separators, the exits hold paths that stopped
                // after zero, one and two repetitions.
                if(CheckLAToken(wayPoints, new int[] { 130 })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 130);
                    ListAddWithWayNode(wps, wayPoints, 0);
                }
            } while(wayPoints.Count > 0);
            // The exits replace wayPoints, so the caller sees every stopping point and not just
            // the longest.
            wayPoints.MoveFrom(wps);
        } finally {
            Helpers.WayPointListCache.Put(wps);
        }
    }
    /// <summary>
    /// Repetition in which each turn consumes token 131 and then a group from
    /// ParseParenthesizedWayPoints, before its paths are added as exits.
    /// </summary>
    protected void ParseRepeatedWithNestedItem(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps = Helpers.WayPointListCache.Get();
        try { 
            wps.CopyFrom(wayPoints);
            AddWayNode(wps, 0);
            // The loop keeps going while any path remains in wayPoints and ends once the calls
            // inside leave it empty.
            do {
                if(CheckLAToken(wayPoints, new int[] { 131 })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 131);
                    ParseParenthesizedWayPoints(wayPoints);
                    ListAddWithWayNode(wps, wayPoints, 0);
                }
            } while(wayPoints.Count > 0);
            wayPoints.MoveFrom(wps);
        } finally {
            Helpers.WayPointListCache.Put(wps);
        }
    }
    /// <summary>
    /// Repetition whose turns start on 66, 116 or 74. Each turn passes through
    /// ParseKeywordAlternatives and then ParseWayPointName.
    /// </summary>
    protected void ParseRepeatedKeywordGroup(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps = Helpers.WayPointListCache.Get();
        try { 
            wps.CopyFrom(wayPoints);
            AddWayNode(wps, 0);
            do {
                // This set holds exactly the three first tokens that ParseKeywordAlternatives
                // branches on. Nothing is consumed here, so that method reads the token itself.
                if(CheckLAToken(wayPoints, new int[] { 66, 116, 74 })) {
                    AddWayNode(wayPoints, 1);
                    ParseKeywordAlternatives(wayPoints);
                    ParseWayPointName(wayPoints);
                    ListAddWithWayNode(wps, wayPoints, 0);
                }
            } while(wayPoints.Count > 0);
            wayPoints.MoveFrom(wps);
        } finally {
            Helpers.WayPointListCache.Put(wps);
        }
    }
    /// <summary>
    /// Three alternatives, numbered 0 to 2 in AddWayNode. Each is tried on a fresh copy of the
    /// snapshot wps0, and its paths are added to wps1.
    /// </summary>
    protected void ParseKeywordAlternatives(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps0 = Helpers.WayPointListCache.Get();
        try {
            wps0.MoveFrom(wayPoints);
            WayPointList wps1 = Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(wps0);
                // Branch 0 consumes 116 and then an optional part from
                // ParseOptionalItemWithSuffix.
                if(CheckLAToken(wayPoints, new int[] { 116 })) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 116);
                    ParseOptionalItemWithSuffix(wayPoints);
                    wps1.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wps0);
                // Branches 1 and 2 each consume a single token, 66 and 74 respectively.
                if(CheckLAToken(wayPoints, new int[] { 66 })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 66);
                    wps1.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wps0);
                if(CheckLAToken(wayPoints, new int[] { 74 })) {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 74);
                    wps1.AddFrom(wayPoints);
                }
                // Union of every branch that matched. With lookahead 66, only branch 1 passes its
                // test, so the result comes from that branch alone.
                wayPoints.MoveFrom(wps1);
            } finally {
                Helpers.WayPointListCache.Put(wps1);
            }
        } finally {
            Helpers.WayPointListCache.Put(wps0);
        }
    }
    /// <summary>
    /// Optional token 23. The skip copy is marked as branch 0 only when the lookahead is 101 or
    /// 132. The taken path consumes 23, and both paths go back into wayPoints.
    /// </summary>
    protected void ParseOptionalItemWithSuffix(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps = Helpers.WayPointListCache.Get();
        try {
            wps.CopyFrom(wayPoints);
            // The test runs on the copy, not on wayPoints, so it has no effect on the taken branch
            // below.
            if(CheckLAToken(wps, new int[] { 101, 132 })) 
                AddWayNode(wps, 0);
            if(CheckLAToken(wayPoints, new int[] { 23 })) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 23);
            }
            wayPoints.AddFrom(wps);
        } finally {
            Helpers.WayPointListCache.Put(wps);
        }
    }
    /// <summary>
    /// Optional token 141, in the same shape. Here the skip copy is marked only when the lookahead
    /// is 31.
    /// </summary>
    protected void ParseOptionalModifierPair(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps = Helpers.WayPointListCache.Get();
        try {
            wps.CopyFrom(wayPoints);
            if(CheckLAToken(wps, new int[] { 31 })) 
                AddWayNode(wps, 0);
            if(CheckLAToken(wayPoints, new int[] { 141 })) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 141);
            }
            wayPoints.AddFrom(wps);
        } finally {
            Helpers.WayPointListCache.Put(wps);
        }
    }
    /// <summary>
    /// Repetition of token 131 followed by ParseWayPointPrimary. The input itself is kept as the
    /// zero-repetition exit.
    /// </summary>
    protected void ParseRepeatedNamedItem(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps = Helpers.WayPointListCache.Get();
        try { 
            wps.CopyFrom(wayPoints);
            AddWayNode(wps, 0);
            do {
                if(CheckLAToken(wayPoints, new int[] { 131 })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 131);
                    ParseWayPointPrimary(wayPoints);
                    ListAddWithWayNode(wps, wayPoints, 0);
                }
            } while(wayPoints.Count > 0);
            wayPoints.MoveFrom(wps);
        } finally {
            Helpers.WayPointListCache.Put(wps);
        }
    }
    /// <summary>
    /// Optional part started by token 84. After it come ParseJoinCondition and then the repeated
    /// list in ParseRepeatedAssignItem.
    /// </summary>
    protected void ParseOptionalAssignClause(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps = Helpers.WayPointListCache.Get();
        try { 
            wps.CopyFrom(wayPoints);
            AddWayNode(wps, 0);
            if(CheckLAToken(wayPoints, new int[] { 84 })) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 84);
                // The first condition is parsed before the repeated items, each of which starts
                // with 131. The order puts one condition ahead of any 131-led repeats.
                ParseJoinCondition(wayPoints);
                ParseRepeatedAssignItem(wayPoints);
            }
            wayPoints.AddFrom(wps);
        } finally {
            Helpers.WayPointListCache.Put(wps);
        }
    }
    /// <summary>
    /// Zero or more turns, each consuming token 131 followed by ParseJoinCondition, with the input
    /// kept as the zero-turn exit.
    /// </summary>
    protected void ParseRepeatedAssignItem(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps = Helpers.WayPointListCache.Get();
        try { 
            wps.CopyFrom(wayPoints);
            AddWayNode(wps, 0);
            do {
                if(CheckLAToken(wayPoints, new int[] { 131 })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 131);
                    ParseJoinCondition(wayPoints);
                    ListAddWithWayNode(wps, wayPoints, 0);
                }
            } while(wayPoints.Count > 0);
            wayPoints.MoveFrom(wps);
        } finally {
            Helpers.WayPointListCache.Put(wps);
        }
    }
    /// <summary>
    /// Optional part entered when the lookahead is 163 or 81 and continued by
    /// ParseComparisonAlternatives. This set matches the two tokens that method branches on.
    /// </summary>
    protected void ParseOptionalComparison(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps = Helpers.WayPointListCache.Get();
        try { 
            wps.CopyFrom(wayPoints);
            AddWayNode(wps, 0);
            if(CheckLAToken(wayPoints, new int[] { 163, 81 })) {
                AddWayNode(wayPoints, 1);
                ParseComparisonAlternatives(wayPoints);
            }
            wayPoints.AddFrom(wps);
        } finally {
            Helpers.WayPointListCache.Put(wps);
        }
    }
    /// <summary>
    /// Two alternatives on a shared snapshot wps0. Their paths are gathered in wps1 and returned as
    /// one list.
    /// </summary>
    protected void ParseComparisonAlternatives(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps0 = Helpers.WayPointListCache.Get();
        try {
            wps0.MoveFrom(wayPoints);
            WayPointList wps1 = Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(wps0);
                // Branch 0 consumes 81 and nothing else.
                if(CheckLAToken(wayPoints, new int[] { 81 })) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 81);
                    wps1.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wps0);
                // Branch 1 needs ServerVersion above 8 and consumes 163 followed by token 2. With
                // a lower version and lookahead 163, no branch matches and the result is empty,
                // though the calling ParseOptionalComparison still keeps its skip copy.
                if(ServerVersion > 8 && CheckLAToken(wayPoints, new int[] { 163 })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 163);
                    Expect(wayPoints, 2);
                    wps1.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(wps1);
            } finally {
                Helpers.WayPointListCache.Put(wps1);
            }
        } finally {
            Helpers.WayPointListCache.Put(wps0);
        }
    }
    /// <summary>
    /// Two alternatives: 261 followed by 260, or 33 followed by 88 and then the optional tail in
    /// ParseOptionalKeywordTail.
    /// </summary>
    protected void ParseSpecialPredicateAlternatives(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps0 = Helpers.WayPointListCache.Get();
        try {
            wps0.MoveFrom(wayPoints);
            WayPointList wps1 = Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(wps0);
                if(CheckLAToken(wayPoints, new int[] { 261 })) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 261);
                    Expect(wayPoints, 260);
                    wps1.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wps0);
                if(CheckLAToken(wayPoints, new int[] { 33 })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 33);
                    Expect(wayPoints, 88);
                    ParseOptionalKeywordTail(wayPoints);
                    wps1.AddFrom(wayPoints);
                }
                // An empty result here means neither first token, 261 or 33, matched.
                wayPoints.MoveFrom(wps1);
            } finally {
                Helpers.WayPointListCache.Put(wps1);
            }
        } finally {
            Helpers.WayPointListCache.Put(wps0);
        }
    }
    /// <summary>
    /// Optional part led by 262, which is consumed here, and continued by ParseWayPointSpec. The
    /// skip copy is always merged back.
    /// </summary>
    protected void ParseOptionalKeywordTail(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps = Helpers.WayPointListCache.Get();
        try { 
            wps.CopyFrom(wayPoints);
            AddWayNode(wps, 0);
            if(CheckLAToken(wayPoints, new int[] { 262 })) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 262);
                ParseWayPointSpec(wayPoints);
            }
            wayPoints.AddFrom(wps);
        } finally {
            Helpers.WayPointListCache.Put(wps);
        }
    }
    /// <summary>
    /// Same branches as ParseVersionedAlternatives: 101 or 132 as branch 0, and 127 into
    /// ParseBracketedWayPoints as branch 1, only when ServerVersion is at least 9.
    /// </summary>
    protected void ParseVersionedOptionalPair(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps0 = Helpers.WayPointListCache.Get();
        try {
            wps0.MoveFrom(wayPoints);
            WayPointList wps1 = Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(wps0);
                if(CheckLAToken(wayPoints, new int[] { 101, 132 })) {
                    AddWayNode(wayPoints, 0);
                    wps1.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wps0);
                // ParseBracketedWayPoints gets the 127 unconsumed, because no Expect runs before
                // it.
                if(ServerVersion >= 9 && CheckLAToken(wayPoints, new int[] { 127 })) {
                    AddWayNode(wayPoints, 1);
                    ParseBracketedWayPoints(wayPoints); 
                    wps1.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(wps1);
            } finally {
                Helpers.WayPointListCache.Put(wps1);
            }
        } finally {
            Helpers.WayPointListCache.Put(wps0);
        }
    }
    /// <summary>
    /// Optional part entered on token 90 and continued by ParseWayPointQualifier, which reads the
    /// 90 itself. This is the same shape as ParseOptionalTrailingClause.
    /// </summary>
    protected void ParseOptionalNotClause(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps = Helpers.WayPointListCache.Get();
        try { 
            wps.CopyFrom(wayPoints);
            AddWayNode(wps, 0);
            if(CheckLAToken(wayPoints, new int[] { 90 })) {
                AddWayNode(wayPoints, 1);
                ParseWayPointQualifier(wayPoints);
            }
            wayPoints.AddFrom(wps);
        } finally {
            Helpers.WayPointListCache.Put(wps);
        }
    }
    /// <summary>
    /// Repetition of 131 followed by ParseWayPointHead, keeping the zero-repetition exit.
    /// </summary>
    protected void ParseRepeatedTypedItem(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps = Helpers.WayPointListCache.Get();
        try { 
            wps.CopyFrom(wayPoints);
            AddWayNode(wps, 0);
            do {
                if(CheckLAToken(wayPoints, new int[] { 131 })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 131);
                    ParseWayPointHead(wayPoints);
                    ListAddWithWayNode(wps, wayPoints, 0);
                }
            } while(wayPoints.Count > 0);
            wayPoints.MoveFrom(wps);
        } finally {
            Helpers.WayPointListCache.Put(wps);
        }
    }
    /// <summary>
    /// Optional part enclosed by tokens 132 and 133 around ParseWayPointSet. The skip copy is
    /// marked as branch 0 only when the lookahead is 27.
    /// </summary>
    protected void ParseParenthesizedGroup(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps = Helpers.WayPointListCache.Get();
        try {
            wps.CopyFrom(wayPoints);
            if(CheckLAToken(wps, new int[] { 27 })) 
                AddWayNode(wps, 0);
            if(CheckLAToken(wayPoints, new int[] { 132 })) {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 132);
                ParseWayPointSet(wayPoints);
                // The closing token belongs to the taken branch only. The skip path never sees
                // either 132 or 133.
                Expect(wayPoints, 133);
            }
            wayPoints.AddFrom(wps);
        } finally {
            Helpers.WayPointListCache.Put(wps);
        }
    }
    /// <summary>
    /// Optional part on token 134 leading into ParseWayPointCondition. No Expect runs here, so 134
    /// is left for ParseWayPointCondition to read.
    /// </summary>
    protected void ParseOptionalOperatorClause(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps = Helpers.WayPointListCache.Get();
        try { 
            wps.CopyFrom(wayPoints);
            AddWayNode(wps, 0);
            if(CheckLAToken(wayPoints, new int[] { 134 })) {
                AddWayNode(wayPoints, 1);
                ParseWayPointCondition(wayPoints);
            }
            wayPoints.AddFrom(wps);
        } finally {
            Helpers.WayPointListCache.Put(wps);
        }
    }
    /// <summary>
    /// Optional part on token 140 handed to ParseWayPointExpression, which reads that token itself
    /// because nothing consumes it here.
    /// </summary>
    protected void ParseOptionalTypeClause(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps = Helpers.WayPointListCache.Get();
        try { 
            wps.CopyFrom(wayPoints);
            AddWayNode(wps, 0);
            if(CheckLAToken(wayPoints, new int[] { 140 })) {
                AddWayNode(wayPoints, 1);
                ParseWayPointExpression(wayPoints);
            }
            wayPoints.AddFrom(wps);
        } finally {
            Helpers.WayPointListCache.Put(wps);
        }
    }
    /// <summary>
    /// Three alternatives: token 4, token 5, or any token from the long set. That last token is
    /// left unconsumed and passed to ParseDeleteStatement.
    /// </summary>
    protected void ParseLiteralAlternatives(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps0 = Helpers.WayPointListCache.Get();
        try {
            wps0.MoveFrom(wayPoints);
            WayPointList wps1 = Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(wps0);
                if(CheckLAToken(wayPoints, new int[] { 4 })) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 4);
                    wps1.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wps0);
                if(CheckLAToken(wayPoints, new int[] { 5 })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 5);
                    wps1.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wps0);
                // 4 and 5 are not in this set, so branch 2 never overlaps the first two branches
                // for a single lookahead.
                if(CheckLAToken(wayPoints, new int[] { 310, 226, 255, 140, 313, 282, 222, 138, 290, 16, 311, 158, 261, 213, 286, 164, 202, 291, 281, 211, 314, 196, 154, 172, 238, 20, 257, 312, 289, 285, 302, 14, 200, 284, 304, 248, 165, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 307, 292, 295, 256, 264, 95, 201, 297, 144, 212, 299, 293, 225, 195, 305, 17, 308, 283, 309, 287, 12, 13, 315, 15, 300, 161, 306, 296, 143, 198, 266, 303, 171, 294 })) {
                    AddWayNode(wayPoints, 2);
                    ParseDeleteStatement(wayPoints);
                    wps1.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(wps1);
            } finally {
                Helpers.WayPointListCache.Put(wps1);
            }
        } finally {
            Helpers.WayPointListCache.Put(wps0);
        }
    }
    /// <summary>
    /// Two one-token alternatives, 135 as branch 0 and 136 as branch 1. Because the tokens differ,
    /// at most one branch adds paths for a given lookahead.
    /// </summary>
    protected void ParseBooleanAlternatives(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps0 = Helpers.WayPointListCache.Get();
        try {
            wps0.MoveFrom(wayPoints);
            WayPointList wps1 = Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(wps0);
                if(CheckLAToken(wayPoints, new int[] { 135 })) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 135);
                    wps1.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wps0);
                if(CheckLAToken(wayPoints, new int[] { 136 })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 136);
                    wps1.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(wps1);
            } finally {
                Helpers.WayPointListCache.Put(wps1);
            }
        } finally {
            Helpers.WayPointListCache.Put(wps0);
        }
    }
    /// <summary>
    /// Repetition of 131 followed by ParseWayPointTail. Here the zero-repetition exit is marked
    /// only when the lookahead is 103.
    /// </summary>
    protected void ParseOptionalLeadRepeatedItems(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps = Helpers.WayPointListCache.Get();
        try {
            wps.CopyFrom(wayPoints);
            if(CheckLAToken(wps, new int[] { 103 })) 
                AddWayNode(wps, 0);
            do {
                if(CheckLAToken(wayPoints, new int[] { 131 })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 131);
                    ParseWayPointTail(wayPoints);
                    ListAddWithWayNode(wps, wayPoints, 0);
                }
            } while(wayPoints.Count > 0);
            wayPoints.MoveFrom(wps);
        } finally {
            Helpers.WayPointListCache.Put(wps);
        }
    }
    /// <summary>
    /// Same shape as ParseOptionalLeadRepeatedItems, with the items parsed by ParseWayPointAtom.
    /// </summary>
    protected void ParseOptionalLeadRepeatedValues(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps = Helpers.WayPointListCache.Get();
        try {
            wps.CopyFrom(wayPoints);
            if(CheckLAToken(wps, new int[] { 103 })) 
                AddWayNode(wps, 0);
            do {
                if(CheckLAToken(wayPoints, new int[] { 131 })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 131);
                    ParseWayPointAtom(wayPoints);
                    ListAddWithWayNode(wps, wayPoints, 0);
                }
            } while(wayPoints.Count > 0);
            wayPoints.MoveFrom(wps);
        } finally {
            Helpers.WayPointListCache.Put(wps);
        }
    }
    /// <summary>
    /// Optional part on 28 or 45 handed to ParseSignAlternatives, which consumes that token with
    /// Expect.
    /// </summary>
    protected void ParseOptionalSignClause(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps = Helpers.WayPointListCache.Get();
        try { 
            wps.CopyFrom(wayPoints);
            AddWayNode(wps, 0);
            if(CheckLAToken(wayPoints, new int[] { 28, 45 })) {
                AddWayNode(wayPoints, 1);
                ParseSignAlternatives(wayPoints);
            }
            wayPoints.AddFrom(wps);
        } finally {
            Helpers.WayPointListCache.Put(wps);
        }
    }
    /// <summary>
    /// Two one-token alternatives, 28 as branch 0 and 45 as branch 1, each tried on a fresh copy of
    /// wps0.
    /// </summary>
    protected void ParseSignAlternatives(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps0 = Helpers.WayPointListCache.Get();
        try {
            wps0.MoveFrom(wayPoints);
            WayPointList wps1 = Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(wps0);
                if(CheckLAToken(wayPoints, new int[] { 28 })) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 28);
                    wps1.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wps0);
                if(CheckLAToken(wayPoints, new int[] { 45 })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 45);
                    wps1.AddFrom(wayPoints);
                }
                wayPoints.MoveFrom(wps1);
            } finally {
                Helpers.WayPointListCache.Put(wps1);
            }
        } finally {
            Helpers.WayPointListCache.Put(wps0);
        }
    }
    /// <summary>
    /// Optional part on 138 continued by ParseBetweenAlternatives, which consumes the 138 itself.
    /// </summary>
    protected void ParseOptionalBetweenClause(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps = Helpers.WayPointListCache.Get();
        try { 
            wps.CopyFrom(wayPoints);
            AddWayNode(wps, 0);
            if(CheckLAToken(wayPoints, new int[] { 138 })) {
                AddWayNode(wayPoints, 1);
                ParseBetweenAlternatives(wayPoints);
            }
            wayPoints.AddFrom(wps);
        } finally {
            Helpers.WayPointListCache.Put(wps);
        }
    }
    /// <summary>
    /// Both branches test the same token 138, so when it comes next both copies advance. The second
    /// Expect, 137 for branch 0 or 139 for branch 1, is where the paths part.
    /// </summary>
    protected void ParseBetweenAlternatives(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps0 = Helpers.WayPointListCache.Get();
        try {
            wps0.MoveFrom(wayPoints);
            WayPointList wps1 = Helpers.WayPointListCache.Get();
            try {
                wayPoints.CopyFrom(wps0);
                if(CheckLAToken(wayPoints, new int[] { 138 })) {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 138);
                    Expect(wayPoints, 137);
                    wps1.AddFrom(wayPoints);
                }
                wayPoints.CopyFrom(wps0);
                if(CheckLAToken(wayPoints, new int[] { 138 })) {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 138);
                    Expect(wayPoints, 139);
                    wps1.AddFrom(wayPoints);
                }
                // The result can hold paths from both branches at once, because they share their
                // first token.
                wayPoints.MoveFrom(wps1);
            } finally {
                Helpers.WayPointListCache.Put(wps1);
            }
        } finally {
            Helpers.WayPointListCache.Put(wps0);
        }
    }
    /// <summary>
    /// Optional part on 28 or 45 handed to ParseOptionalSignPair, with the skip copy always merged
    /// back so the sign tail may be left out.
    /// </summary>
    protected void ParseOptionalSignTail(WayPointList wayPoints) {
        if(wayPoints.Count == 0)
            return;
        WayPointList wps = Helpers.WayPointListCache.Get();
        try { 
            wps.CopyFrom(wayPoints);
            AddWayNode(wps, 0);
            if(CheckLAToken(wayPoints, new int[] { 28, 45 })) {
                AddWayNode(wayPoints, 1);
                ParseOptionalSignPair(wayPoints);
            }
            wayPoints.AddFrom(wps);
        } finally {
            Helpers.WayPointListCache.Put(wps);
        }
    }
}
}
