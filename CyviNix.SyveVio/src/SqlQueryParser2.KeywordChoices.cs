/*
 * Parses a set of small grammar rules by tracking a list of way points instead of a single
 * position. Every method takes a WayPointList, extends or narrows it, and leaves the surviving
 * points in that same list for the caller. Choice methods set the incoming points aside and replay
 * each alternative whose lookahead matches from a fresh copy. They tag each alternative with its
 * index through AddWayNode and merge what survives, so several alternatives can stay alive at
 * once. Optional methods keep a copy tagged 0 for the skipped path and tag the taken path 1 before
 * joining both, and every temporary list comes from WayPointListCache and is returned in a finally
 * block.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class SqlQueryParser2 : CyviNix.SyveVio.BaseParser {
    /// <summary>
    /// Chooses among three alternatives that start with tokens 171, 173 and 174, tagged 0, 1 and 2
    /// in source order, and keeps the results of every branch whose lookahead check passes.
    /// </summary>
    protected void ParseLeadingAlternatives(CyviNix.SyveVio.WayPointList wayPoints) {
        // An empty list means no parse path reached this rule, so there is nothing to extend and
        // the caller gets the empty list back unchanged.
        if (wayPoints.Count==0) {
            return;
        }
        // The incoming points are moved into savedPoints so that each alternative below can
        // restart from the same set; wayPoints is refilled by CopyFrom before every branch.
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.MoveFrom(wayPoints);
        // mergedPoints collects what every branch leaves behind and is moved back into wayPoints
        // at the end, so the caller sees the union, which is empty when no branch matched.
        WayPointList mergedPoints=WayPointListCache.Get();
        try {
        wayPoints.CopyFrom(savedPoints);
        // Alternative 0 needs four tokens in a fixed order, 171, 48, 149 and 330, before its
        // optional parenthesized arguments.
        if (CheckLAToken(wayPoints,171)) {
            AddWayNode(wayPoints,0);
            Expect(wayPoints,171);
            Expect(wayPoints,48);
            Expect(wayPoints,149);
            Expect(wayPoints,330);
            ParseOptionalParenthesizedArgs(wayPoints);
            // What remains of wayPoints after this branch is appended to mergedPoints before the
            // reset on the next line replaces the contents of wayPoints.
            mergedPoints.AddFrom(wayPoints);
        }
        // Resetting here keeps branch 1 independent of branch 0; without it, branch 1 would start
        // from whatever branch 0 left in wayPoints.
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,173)) {
            AddWayNode(wayPoints,1);
            Expect(wayPoints,173);
            Expect(wayPoints,149);
            Expect(wayPoints,330);
            ParseTypedOptionalArgs(wayPoints);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,174)) {
            AddWayNode(wayPoints,2);
            Expect(wayPoints,174);
            ParseOptionalParenthesizedSuffix(wayPoints);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.MoveFrom(mergedPoints);
        } finally {WayPointListCache.Put(mergedPoints);}
        } finally {WayPointListCache.Put(savedPoints);}
    }
    /// <summary>
    /// Optional group: the path that skips it is tagged 0, while the path that enters it on token
    /// 306 is tagged 1, parses a typed literal and requires 307; both paths are returned together.
    /// </summary>
    protected void ParseOptionalParenthesizedArgs(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count==0) {
            return;
        }
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.CopyFrom(wayPoints);
        // The skip path is tagged on the copy before the lookahead check, so it is recorded
        // whatever the check and the Expect calls then do to wayPoints.
        AddWayNode(savedPoints,0);
        if (CheckLAToken(wayPoints,306)) {
            AddWayNode(wayPoints,1);
            Expect(wayPoints,306);
            ParseTypedLiteral(wayPoints);
            Expect(wayPoints,307);
        }
        // Joining the copy back means the result holds both the taken and the skipped path, for
        // example two entries when one incoming point could go either way.
        wayPoints.AddFrom(savedPoints);
        } finally {WayPointListCache.Put(savedPoints);}
    }
    /// <summary>
    /// Same 306, typed literal, 307 shape as ParseOptionalParenthesizedArgs; it follows tokens 173,
    /// 149 and 330 in ParseLeadingAlternatives, with tag 0 for skipping and tag 1 for entering.
    /// </summary>
    protected void ParseTypedOptionalArgs(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count==0) {
            return;
        }
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.CopyFrom(wayPoints);
        AddWayNode(savedPoints,0);
        if (CheckLAToken(wayPoints,306)) {
            AddWayNode(wayPoints,1);
            Expect(wayPoints,306);
            ParseTypedLiteral(wayPoints);
            Expect(wayPoints,307);
        }
        wayPoints.AddFrom(savedPoints);
        } finally {WayPointListCache.Put(savedPoints);}
    }
    /// <summary>
    /// The same optional bracket pattern again, used right after token 174 in
    /// ParseLeadingAlternatives; the body between 306 and 307 is one typed literal.
    /// </summary>
    protected void ParseOptionalParenthesizedSuffix(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count==0) {
            return;
        }
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.CopyFrom(wayPoints);
        AddWayNode(savedPoints,0);
        if (CheckLAToken(wayPoints,306)) {
            AddWayNode(wayPoints,1);
            Expect(wayPoints,306);
            ParseTypedLiteral(wayPoints);
            Expect(wayPoints,307);
        }
        wayPoints.AddFrom(savedPoints);
        } finally {WayPointListCache.Put(savedPoints);}
    }
    /// <summary>
    /// Seven-way choice: branches 0 to 2 pair a keyword (182, 86, 85) with its own optional
    /// parenthesized group, and branches 3 to 6 are the single tokens 245, 141, 140 and 32.
    /// </summary>
    protected void ParseKeywordAlternatives2(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count==0) {
            return;
        }
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.MoveFrom(wayPoints);
        WayPointList mergedPoints=WayPointListCache.Get();
        try {
        // Each of the seven branches begins from this same saved set, so a branch that consumes
        // tokens cannot affect the starting point of the next one.
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,182)) {
            AddWayNode(wayPoints,0);
            Expect(wayPoints,182);
            ParseParenthesizedWithTwo(wayPoints);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,86)) {
            AddWayNode(wayPoints,1);
            Expect(wayPoints,86);
            ParseParenthesizedSubList(wayPoints);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,85)) {
            AddWayNode(wayPoints,2);
            Expect(wayPoints,85);
            ParseParenthesizedTwoItems(wayPoints);
            mergedPoints.AddFrom(wayPoints);
        }
        // From here on, each branch consumes exactly one token and merges its result at once.
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,245)) {
            AddWayNode(wayPoints,3);
            Expect(wayPoints,245);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,141)) {
            AddWayNode(wayPoints,4);
            Expect(wayPoints,141);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,140)) {
            AddWayNode(wayPoints,5);
            Expect(wayPoints,140);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,32)) {
            AddWayNode(wayPoints,6);
            Expect(wayPoints,32);
            mergedPoints.AddFrom(wayPoints);
        }
        // wayPoints ends up holding the merged points of whichever of the seven branches matched.
        wayPoints.MoveFrom(mergedPoints);
        } finally {WayPointListCache.Put(mergedPoints);}
        } finally {WayPointListCache.Put(savedPoints);}
    }
    /// <summary>
    /// Optional group 306, then 2, then an optional pair handled by ParseOptionalTerminator, then
    /// the closing 307; the skip path carries tag 0 and the entered group tag 1.
    /// </summary>
    protected void ParseParenthesizedWithTwo(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count==0) {
            return;
        }
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.CopyFrom(wayPoints);
        AddWayNode(savedPoints,0);
        if (CheckLAToken(wayPoints,306)) {
            AddWayNode(wayPoints,1);
            Expect(wayPoints,306);
            Expect(wayPoints,2);
            ParseOptionalTerminator(wayPoints);
            Expect(wayPoints,307);
        }
        wayPoints.AddFrom(savedPoints);
        } finally {WayPointListCache.Put(savedPoints);}
    }
    /// <summary>
    /// Optional pair in front of a closing token: tag 1 takes token 14 followed by token 2, and tag
    /// 0 stops here; at most one pair is consumed, as the method has no loop.
    /// </summary>
    protected void ParseOptionalTerminator(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count==0) {
            return;
        }
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.CopyFrom(wayPoints);
        // The stop path is tagged only when the copy's lookahead is 307, the token the caller
        // expects right after this rule.
        if (CheckLAToken(savedPoints,307)) {
            AddWayNode(savedPoints,0);
        }
        // For the token run 14 2 307, this branch consumes 14 and 2, and the caller's Expect(307)
        // then meets the close.
        if (CheckLAToken(wayPoints,14)) {
            AddWayNode(wayPoints,1);
            Expect(wayPoints,14);
            Expect(wayPoints,2);
        }
        // The stop copy and the pair path both go back to the caller in wayPoints.
        wayPoints.AddFrom(savedPoints);
        } finally {WayPointListCache.Put(savedPoints);}
    }
    /// <summary>
    /// Same 306, 2, optional pair, 307 group as ParseParenthesizedWithTwo, used after keyword 86 in
    /// ParseKeywordAlternatives2.
    /// </summary>
    protected void ParseParenthesizedSubList(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count==0) {
            return;
        }
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.CopyFrom(wayPoints);
        AddWayNode(savedPoints,0);
        if (CheckLAToken(wayPoints,306)) {
            AddWayNode(wayPoints,1);
            Expect(wayPoints,306);
            Expect(wayPoints,2);
            ParseOptionalTerminatorTail(wayPoints);
            Expect(wayPoints,307);
        }
        wayPoints.AddFrom(savedPoints);
        } finally {WayPointListCache.Put(savedPoints);}
    }
    /// <summary>
    /// Same rule as ParseOptionalTerminator: tag 0 on the copy when 307 is next, tag 1 for the pair
    /// 14 then 2.
    /// </summary>
    protected void ParseOptionalTerminatorTail(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count==0) {
            return;
        }
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.CopyFrom(wayPoints);
        if (CheckLAToken(savedPoints,307)) {
            AddWayNode(savedPoints,0);
        }
        if (CheckLAToken(wayPoints,14)) {
            AddWayNode(wayPoints,1);
            Expect(wayPoints,14);
            Expect(wayPoints,2);
        }
        wayPoints.AddFrom(savedPoints);
        } finally {WayPointListCache.Put(savedPoints);}
    }
    /// <summary>
    /// Group used after keyword 85: 306, then 2, then an optional pair from
    /// ParseOptionalTerminatorAlt, then 307.
    /// </summary>
    protected void ParseParenthesizedTwoItems(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count==0) {
            return;
        }
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.CopyFrom(wayPoints);
        AddWayNode(savedPoints,0);
        if (CheckLAToken(wayPoints,306)) {
            AddWayNode(wayPoints,1);
            Expect(wayPoints,306);
            Expect(wayPoints,2);
            ParseOptionalTerminatorAlt(wayPoints);
            Expect(wayPoints,307);
        }
        wayPoints.AddFrom(savedPoints);
        } finally {WayPointListCache.Put(savedPoints);}
    }
    /// <summary>
    /// Identical rule to ParseOptionalTerminator, with its own method and therefore its own tag
    /// numbering; it also consumes at most one 14 then 2 pair.
    /// </summary>
    protected void ParseOptionalTerminatorAlt(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count==0) {
            return;
        }
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.CopyFrom(wayPoints);
        if (CheckLAToken(savedPoints,307)) {
            AddWayNode(savedPoints,0);
        }
        if (CheckLAToken(wayPoints,14)) {
            AddWayNode(wayPoints,1);
            Expect(wayPoints,14);
            Expect(wayPoints,2);
        }
        wayPoints.AddFrom(savedPoints);
        } finally {WayPointListCache.Put(savedPoints);}
    }
    /// <summary>
    /// Three alternatives: token 116 with an optional parenthesized count (tag 0), token 210 alone
    /// (tag 1), or token 96 followed by 203 (tag 2).
    /// </summary>
    protected void ParseKeywordChoice2(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count==0) {
            return;
        }
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.MoveFrom(wayPoints);
        WayPointList mergedPoints=WayPointListCache.Get();
        try {
        // Every branch restarts from savedPoints, so branch 2's two Expect calls run on the
        // original points, not on those left by branch 0 or 1.
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,116)) {
            AddWayNode(wayPoints,0);
            Expect(wayPoints,116);
            ParseParenthesizedCount(wayPoints);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,210)) {
            AddWayNode(wayPoints,1);
            Expect(wayPoints,210);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,96)) {
            AddWayNode(wayPoints,2);
            Expect(wayPoints,96);
            Expect(wayPoints,203);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.MoveFrom(mergedPoints);
        } finally {WayPointListCache.Put(mergedPoints);}
        } finally {WayPointListCache.Put(savedPoints);}
    }
    /// <summary>
    /// Optional 306, 2, 307 group: when 306 is next, all three tokens must follow in that order,
    /// and the copy tagged 0 for the skip path is added either way.
    /// </summary>
    protected void ParseParenthesizedCount(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count==0) {
            return;
        }
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.CopyFrom(wayPoints);
        AddWayNode(savedPoints,0);
        if (CheckLAToken(wayPoints,306)) {
            AddWayNode(wayPoints,1);
            Expect(wayPoints,306);
            Expect(wayPoints,2);
            Expect(wayPoints,307);
        }
        wayPoints.AddFrom(savedPoints);
        } finally {WayPointListCache.Put(savedPoints);}
    }
    /// <summary>
    /// Two single-token alternatives, 334 (tag 0) or 335 (tag 1); the result is the union of
    /// whichever of the two branches produced points.
    /// </summary>
    protected void ParseLiteralPair(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count==0) {
            return;
        }
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.MoveFrom(wayPoints);
        WayPointList mergedPoints=WayPointListCache.Get();
        try {
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,334)) {
            AddWayNode(wayPoints,0);
            Expect(wayPoints,334);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,335)) {
            AddWayNode(wayPoints,1);
            Expect(wayPoints,335);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.MoveFrom(mergedPoints);
        } finally {WayPointListCache.Put(mergedPoints);}
        } finally {WayPointListCache.Put(savedPoints);}
    }
    /// <summary>
    /// Same shape with three single tokens, 331, 332 and 333, tagged 0 to 2 in that order.
    /// </summary>
    protected void ParseTripleKeywordChoice(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count==0) {
            return;
        }
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.MoveFrom(wayPoints);
        WayPointList mergedPoints=WayPointListCache.Get();
        try {
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,331)) {
            AddWayNode(wayPoints,0);
            Expect(wayPoints,331);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,332)) {
            AddWayNode(wayPoints,1);
            Expect(wayPoints,332);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,333)) {
            AddWayNode(wayPoints,2);
            Expect(wayPoints,333);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.MoveFrom(mergedPoints);
        } finally {WayPointListCache.Put(mergedPoints);}
        } finally {WayPointListCache.Put(savedPoints);}
    }
    /// <summary>
    /// Two alternatives that differ only in their first token, 299 or 337; each must then be
    /// followed by 267 and 336 in that order.
    /// </summary>
    protected void ParseOptionalWithCount(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count==0) {
            return;
        }
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.MoveFrom(wayPoints);
        WayPointList mergedPoints=WayPointListCache.Get();
        try {
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,299)) {
            AddWayNode(wayPoints,0);
            Expect(wayPoints,299);
            Expect(wayPoints,267);
            Expect(wayPoints,336);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,337)) {
            AddWayNode(wayPoints,1);
            Expect(wayPoints,337);
            Expect(wayPoints,267);
            Expect(wayPoints,336);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.MoveFrom(mergedPoints);
        } finally {WayPointListCache.Put(mergedPoints);}
        } finally {WayPointListCache.Put(savedPoints);}
    }
    /// <summary>
    /// The two branches share the lookahead tokens 169, 302, 83, 132 and 165, and branch 1 can also
    /// start on 239.
    /// </summary>
    protected void ParseExpressionChoice(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count==0) {
            return;
        }
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.MoveFrom(wayPoints);
        WayPointList mergedPoints=WayPointListCache.Get();
        try {
        wayPoints.CopyFrom(savedPoints);
        // Worked case: with 302 next, both this branch and the next run from the same saved points
        // and mergedPoints keeps both outcomes, leaving the choice to later tokens; with 239 next,
        // only branch 1 runs.
        if (CheckLAToken(wayPoints,169,302,83,132,165)) {
            AddWayNode(wayPoints,0);
            ParseClauseSequence(wayPoints);
            // Branch 0 requires token 271 between the clause sequence and the group part.
            Expect(wayPoints,271);
            ParseGroupPart(wayPoints);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,239,132,169,302,165,83)) {
            AddWayNode(wayPoints,1);
            ParseSetPart(wayPoints);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.MoveFrom(mergedPoints);
        } finally {WayPointListCache.Put(mergedPoints);}
        } finally {WayPointListCache.Put(savedPoints);}
    }
    /// <summary>
    /// Zero or more items, each starting with token 14 and followed by a subquery tail; the result
    /// is gathered in savedPoints rather than in wayPoints.
    /// </summary>
    protected void ParseRepeatedItems(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count==0) {
            return;
        }
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.CopyFrom(wayPoints);
        // The stop path is tagged 0 only when 307 is next, the closing token that follows this
        // list.
        if (CheckLAToken(savedPoints,307)) {
            AddWayNode(savedPoints,0);
        }
        // The loop runs until wayPoints is empty; each pass hands the points that finished another
        // item to ListAddWithWayNode with savedPoints as the target and tag 0, so item paths and
        // the stop path end up together.
        do {
            if (CheckLAToken(wayPoints,14)) {
                AddWayNode(wayPoints,1);
                Expect(wayPoints,14);
                ParseSubqueryTail(wayPoints);
                ListAddWithWayNode(savedPoints,wayPoints,0);
            }
        } while(wayPoints.Count!=0);
        // The accumulated savedPoints, not the drained wayPoints, becomes the result.
        wayPoints.MoveFrom(savedPoints);
        } finally {WayPointListCache.Put(savedPoints);}
    }
    /// <summary>
    /// Two alternatives: any of eighteen lookahead tokens leads into ParseValueTail (tag 0), while
    /// token 168, which is not among them, is consumed on its own as tag 1.
    /// </summary>
    protected void ParseOperandChoice(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count==0) {
            return;
        }
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.MoveFrom(wayPoints);
        WayPointList mergedPoints=WayPointListCache.Get();
        try {
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,64,4,323,164,113,278,333,29,325,324,331,160,329,332,38,260,5,327)) {
            AddWayNode(wayPoints,0);
            ParseValueTail(wayPoints);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,168)) {
            AddWayNode(wayPoints,1);
            Expect(wayPoints,168);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.MoveFrom(mergedPoints);
        } finally {WayPointListCache.Put(mergedPoints);}
        } finally {WayPointListCache.Put(savedPoints);}
    }
    /// <summary>
    /// Branch 0 starts on the same five tokens as branch 0 of ParseExpressionChoice and parses
    /// ParseWhereCore followed by an optional count group; branch 1 starts on 239 and takes an
    /// optional two-item group; the two lookahead sets do not overlap.
    /// </summary>
    protected void ParseUnaryOrGroup(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count==0) {
            return;
        }
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.MoveFrom(wayPoints);
        WayPointList mergedPoints=WayPointListCache.Get();
        try {
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,169,302,83,132,165)) {
            AddWayNode(wayPoints,0);
            ParseWhereCore(wayPoints);
            ParseParenthesizedCountTail(wayPoints);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,239)) {
            AddWayNode(wayPoints,1);
            Expect(wayPoints,239);
            ParseParenthesizedTwoItemsTail(wayPoints);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.MoveFrom(mergedPoints);
        } finally {WayPointListCache.Put(mergedPoints);}
        } finally {WayPointListCache.Put(savedPoints);}
    }
    /// <summary>
    /// Optional 306, 2, 307 group; the copy tagged 0 carries the path that omits it, and tag 1
    /// marks the path that enters on 306.
    /// </summary>
    protected void ParseParenthesizedCountTail(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count==0) {
            return;
        }
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.CopyFrom(wayPoints);
        AddWayNode(savedPoints,0);
        if (CheckLAToken(wayPoints,306)) {
            AddWayNode(wayPoints,1);
            Expect(wayPoints,306);
            Expect(wayPoints,2);
            Expect(wayPoints,307);
        }
        wayPoints.AddFrom(savedPoints);
        } finally {WayPointListCache.Put(savedPoints);}
    }
    /// <summary>
    /// Optional group 306, then 2, then an optional pair from ParseOptionalTerminatorSecond, then
    /// 307; skip and entry paths are joined as in the other optional groups.
    /// </summary>
    protected void ParseParenthesizedTwoItemsTail(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count==0) {
            return;
        }
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.CopyFrom(wayPoints);
        AddWayNode(savedPoints,0);
        if (CheckLAToken(wayPoints,306)) {
            AddWayNode(wayPoints,1);
            Expect(wayPoints,306);
            Expect(wayPoints,2);
            ParseOptionalTerminatorSecond(wayPoints);
            Expect(wayPoints,307);
        }
        wayPoints.AddFrom(savedPoints);
        } finally {WayPointListCache.Put(savedPoints);}
    }
    /// <summary>
    /// Unlike the other terminator rules, this one takes token 13, not 14, before token 2; the stop
    /// tag 0 still depends on 307 being next.
    /// </summary>
    protected void ParseOptionalTerminatorSecond(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count==0) {
            return;
        }
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.CopyFrom(wayPoints);
        if (CheckLAToken(savedPoints,307)) {
            AddWayNode(savedPoints,0);
        }
        if (CheckLAToken(wayPoints,13)) {
            AddWayNode(wayPoints,1);
            Expect(wayPoints,13);
            Expect(wayPoints,2);
        }
        wayPoints.AddFrom(savedPoints);
        } finally {WayPointListCache.Put(savedPoints);}
    }
    /// <summary>
    /// Five single-token alternatives, 302, 169, 83, 132 and 165, tagged 0 to 4 in that order;
    /// these are the same tokens that open branch 0 of ParseExpressionChoice, ParseUnaryOrGroup and
    /// ParseUnaryChoice.
    /// </summary>
    protected void ParseBasicKeywordChoice(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count==0) {
            return;
        }
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.MoveFrom(wayPoints);
        WayPointList mergedPoints=WayPointListCache.Get();
        try {
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,302)) {
            AddWayNode(wayPoints,0);
            Expect(wayPoints,302);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,169)) {
            AddWayNode(wayPoints,1);
            Expect(wayPoints,169);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,83)) {
            AddWayNode(wayPoints,2);
            Expect(wayPoints,83);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,132)) {
            AddWayNode(wayPoints,3);
            Expect(wayPoints,132);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,165)) {
            AddWayNode(wayPoints,4);
            Expect(wayPoints,165);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.MoveFrom(mergedPoints);
        } finally {WayPointListCache.Put(mergedPoints);}
        } finally {WayPointListCache.Put(savedPoints);}
    }
    /// <summary>
    /// Same 306, 2, 307 optional group as ParseParenthesizedCount and ParseParenthesizedCountTail,
    /// with tag 0 for skipping and tag 1 for entering.
    /// </summary>
    protected void ParseParenthesizedCountAlt(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count==0) {
            return;
        }
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.CopyFrom(wayPoints);
        AddWayNode(savedPoints,0);
        if (CheckLAToken(wayPoints,306)) {
            AddWayNode(wayPoints,1);
            Expect(wayPoints,306);
            Expect(wayPoints,2);
            Expect(wayPoints,307);
        }
        wayPoints.AddFrom(savedPoints);
        } finally {WayPointListCache.Put(savedPoints);}
    }
    /// <summary>
    /// Like ParseUnaryOrGroup, except that branch 0 stops after ParseWhereCore and branch 1 takes
    /// only the plain 306, 2, 307 group after token 239.
    /// </summary>
    protected void ParseUnaryChoice(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count==0) {
            return;
        }
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.MoveFrom(wayPoints);
        WayPointList mergedPoints=WayPointListCache.Get();
        try {
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,169,302,83,132,165)) {
            AddWayNode(wayPoints,0);
            ParseWhereCore(wayPoints);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.CopyFrom(savedPoints);
        if (CheckLAToken(wayPoints,239)) {
            AddWayNode(wayPoints,1);
            Expect(wayPoints,239);
            ParseParenthesizedCountTwo(wayPoints);
            mergedPoints.AddFrom(wayPoints);
        }
        wayPoints.MoveFrom(mergedPoints);
        } finally {WayPointListCache.Put(mergedPoints);}
        } finally {WayPointListCache.Put(savedPoints);}
    }
    /// <summary>
    /// Optional count group reached from branch 1 of ParseUnaryChoice: tag 0 goes on the saved copy
    /// for the skip path, and tag 1 on wayPoints once 306 is next, before 2 and 307 are required.
    /// </summary>
    protected void ParseParenthesizedCountTwo(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count==0) {
            return;
        }
        WayPointList savedPoints=WayPointListCache.Get();
        try {
        savedPoints.CopyFrom(wayPoints);
        AddWayNode(savedPoints,0);
        if (CheckLAToken(wayPoints,306)) {
            AddWayNode(wayPoints,1);
            Expect(wayPoints,306);
            Expect(wayPoints,2);
            Expect(wayPoints,307);
        }
        wayPoints.AddFrom(savedPoints);
        } finally {WayPointListCache.Put(savedPoints);}
    }
}
}
