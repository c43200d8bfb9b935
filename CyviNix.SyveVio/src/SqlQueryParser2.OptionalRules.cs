/*
 * Recognizes optional, repeated and alternative parts of a grammar by moving a whole set of parse
 * ways (WayPointList) through each rule at once, rather than a single position. Optional rules
 * copy the incoming ways and mark the copy as the skip branch (0) and the originals as the taken
 * branch (1). They parse the element on the originals and then append the copy, so both outcomes
 * leave the method. Repetition rules loop, saving the ways reached after every pass, until the
 * incoming list is empty. Alternative rules save the input, replay it into each branch whose
 * lookahead matches, tag it with that branch's index and gather every survivor, so overlapping
 * alternatives are all kept.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class SqlQueryParser2 : BaseParser {
    /// <summary>
    /// Lets token 23 follow optionally. The skip branch is marked when the next token is in the
    /// first set, and the taken branch when it is 23. Token 23 is not in the skip set, so a way
    /// that sees 23 next is marked only for the branch that reads it.
    /// </summary>
    protected void OptionalTrailingComma(WayPointList ptInput) {
        // An empty list means every path has already failed, so the method returns before
        // borrowing a pooled list; every method here starts with this check.
        if (ptInput.Count == 0)
            return;
        WayPointList opList = WayPointListCache.Get();
        try {
            // The skip copy has to be taken before Expect below advances ptInput, otherwise the
            // skip branch would start after the 23.
            opList.CopyFrom(ptInput);
            if(CheckLAToken(opList, new int[] {64,8,7,4,6,323,164,113,278,9,333,29,325,324,331,160,329,332,38,260,5,327}))
                AddWayNode(opList, 0);
            if(CheckLAToken(ptInput, new int[] {23})) {
                AddWayNode(ptInput, 1);
                Expect(ptInput, 23);
            }

            // Appending the skip ways to the taken ways hands the caller both possibilities in one
            // list.
            ptInput.AddFrom(opList);
        }
        finally
        {
          // Returned in finally so the pooled list goes back even when a nested rule throws.
          WayPointListCache.Put(opList);
        }
    }

    /// <summary>
    /// Matches zero to three units of ParseTermCore followed by token 13, by nesting
    /// OptionalExpressionChain and OptionalExpressionTerminated inside the taken branch. The skip
    /// and take sets are identical, so a way starting with a token from that set is marked for both
    /// branches. Example: three units in a row are read when this method, OptionalExpressionChain
    /// and OptionalExpressionTerminated each take branch 1.
    /// </summary>
    protected void OptionalExpressionSuffix(WayPointList ptInput) {
        if (ptInput.Count == 0)
            return;
        WayPointList opList = WayPointListCache.Get();
        try {
            opList.CopyFrom(ptInput);
            if(CheckLAToken(opList, new int[] {64,4,323,164,113,278,333,29,325,324,331,160,329,332,38,260,5,327}))
                AddWayNode(opList, 0);
            if(CheckLAToken(ptInput, new int[] {64,4,323,164,113,278,333,29,325,324,331,160,329,332,38,260,5,327})) {
                AddWayNode(ptInput, 1);
                // The nested optional runs before ParseTermCore, so any extra units come ahead of
                // this method's own ParseTermCore and 13.
                OptionalExpressionChain(ptInput);
                ParseTermCore(ptInput);
                Expect(ptInput, 13);
            }

            ptInput.AddFrom(opList);
        }
        finally
        {
          WayPointListCache.Put(opList);
        }
    }

    /// <summary>
    /// Same shape as OptionalExpressionSuffix one level down: its taken branch allows at most one
    /// more unit, through OptionalExpressionTerminated, before its own.
    /// </summary>
    protected void OptionalExpressionChain(WayPointList ptInput) {
        if (ptInput.Count == 0)
            return;
        WayPointList opList = WayPointListCache.Get();
        try {
            opList.CopyFrom(ptInput);
            if(CheckLAToken(opList, new int[] {64,4,323,164,113,278,333,29,325,324,331,160,329,332,38,260,5,327}))
                AddWayNode(opList, 0);
            if(CheckLAToken(ptInput, new int[] {64,4,323,164,113,278,333,29,325,324,331,160,329,332,38,260,5,327})) {
                AddWayNode(ptInput, 1);
                OptionalExpressionTerminated(ptInput);
                ParseTermCore(ptInput);
                Expect(ptInput, 13);
            }

            ptInput.AddFrom(opList);
        }
        finally
        {
          WayPointListCache.Put(opList);
        }
    }

    /// <summary>
    /// Innermost level of the chain: its taken branch reads exactly one ParseTermCore and 13 and
    /// nests nothing, which caps the chain at three units.
    /// </summary>
    protected void OptionalExpressionTerminated(WayPointList ptInput) {
        if (ptInput.Count == 0)
            return;
        WayPointList opList = WayPointListCache.Get();
        try {
            opList.CopyFrom(ptInput);
            if(CheckLAToken(opList, new int[] {64,4,323,164,113,278,333,29,325,324,331,160,329,332,38,260,5,327}))
                AddWayNode(opList, 0);
            if(CheckLAToken(ptInput, new int[] {64,4,323,164,113,278,333,29,325,324,331,160,329,332,38,260,5,327})) {
                AddWayNode(ptInput, 1);
                ParseTermCore(ptInput);
                Expect(ptInput, 13);
            }

            ptInput.AddFrom(opList);
        }
        finally
        {
          WayPointListCache.Put(opList);
        }
    }

    /// <summary>
    /// Matches zero or more ParseGroupStart items. The initial copy is marked as branch 0 with no
    /// lookahead test, so zero items is always an outcome. Its token set is the union of the three
    /// branch sets in TypedTableReference.
    /// </summary>
    protected void RepeatedOperandList(WayPointList ptInput) {
        if (ptInput.Count == 0)
            return;
        WayPointList opList = WayPointListCache.Get();
        try {
            opList.CopyFrom(ptInput);
            AddWayNode(opList, 0);
            // Each pass parses one more item on ptInput, and ListAddWithWayNode saves the ways
            // reached. After items a, b and c, opList therefore holds the ways after none, a, a-b
            // and a-b-c. The loop ends only when ptInput is empty, so it relies on the lookahead
            // check and the nested parse removing ways that cannot go on.
            do {
                if(CheckLAToken(ptInput, new int[] {152,14,136,122,229,147,68})) {
                    AddWayNode(ptInput, 1);
                    ParseGroupStart(ptInput);
                    ListAddWithWayNode(opList, ptInput, 0);
                }
            } while (ptInput.Count != 0);
            // Replaces the spent input with every saved stopping point.
            ptInput.MoveFrom(opList);
        }
        finally
        {
          WayPointListCache.Put(opList);
        }
    }

    /// <summary>
    /// Three alternatives. Branch 0 opens with 306 and hands the rest to ParenthesizedArgumentList;
    /// 306 is not in the other set, so it never overlaps the rest. Branches 1 and 2 share one
    /// lookahead set, so both start from the same ways and both run ParseExpressionTail first. They
    /// differ only afterwards: branch 1 needs 306, ParseNegation, 307 and an optional tail, while
    /// branch 2 needs only an optional qualifier.
    /// </summary>
    protected void ParenthesizedOperandGroup(WayPointList ptInput) {
        if (ptInput.Count == 0)
            return;
        WayPointList opList = WayPointListCache.Get();
        try {
            // Moving the input into opList keeps the starting ways intact. Each branch below
            // restores ptInput from it, because the previous branch's parse has already advanced
            // or emptied ptInput.
            opList.MoveFrom(ptInput);
            WayPointList _ptInput = WayPointListCache.Get();
            try {
                ptInput.CopyFrom(opList);
                if(CheckLAToken(ptInput, new int[] {306})) {
                  AddWayNode(ptInput, 0);
                  Expect(ptInput, 306);
                  ParenthesizedArgumentList(ptInput);
                  // Each branch adds its surviving ways to _ptInput, so the result is the union of
                  // all branches that ran.
                  _ptInput.AddFrom(ptInput);
                }
                ptInput.CopyFrom(opList);
                if(CheckLAToken(ptInput, new int[] {64,4,323,164,113,278,333,29,325,324,331,160,329,332,38,260,5,327})) {
                  AddWayNode(ptInput, 1);
                  ParseExpressionTail(ptInput);
                  Expect(ptInput, 306);
                  ParseNegation(ptInput);
                  Expect(ptInput, 307);
                  OptionalQualifiedTail(ptInput);
                  _ptInput.AddFrom(ptInput);
                }
                ptInput.CopyFrom(opList);
                if(CheckLAToken(ptInput, new int[] {64,4,323,164,113,278,333,29,325,324,331,160,329,332,38,260,5,327})) {
                  AddWayNode(ptInput, 2);
                  ParseExpressionTail(ptInput);
                  OptionalSecondaryQualifier(ptInput);
                  _ptInput.AddFrom(ptInput);
                }
                // If no branch's lookahead matched, _ptInput gathered nothing, and the caller gets
                // no ways back.
                ptInput.MoveFrom(_ptInput);
                return;
            }
            finally
            {
              WayPointListCache.Put(_ptInput);
            }
        }
        finally
        {
          WayPointListCache.Put(opList);
        }
    }

    /// <summary>
    /// Two alternatives that overlap on 306, because branch 0's set includes it and branch 1
    /// accepts 306 or 240. A way starting at 306 is therefore parsed both ways. Branch 0 reads
    /// ParseCompoundPart and a closing 307; branch 1 reads ParseNestedClause, 307 and two optional
    /// suffixes.
    /// </summary>
    protected void ParenthesizedArgumentList(WayPointList ptInput) {
        if (ptInput.Count == 0)
            return;
        WayPointList opList = WayPointListCache.Get();
        try {
            opList.MoveFrom(ptInput);
            WayPointList _ptInput = WayPointListCache.Get();
            try {
                ptInput.CopyFrom(opList);
                if(CheckLAToken(ptInput, new int[] {64,4,323,306,164,113,278,333,29,325,324,331,160,329,332,38,260,5,327})) {
                  AddWayNode(ptInput, 0);
                  ParseCompoundPart(ptInput);
                  Expect(ptInput, 307);
                  _ptInput.AddFrom(ptInput);
                }
                ptInput.CopyFrom(opList);
                if(CheckLAToken(ptInput, new int[] {306,240})) {
                  AddWayNode(ptInput, 1);
                  ParseNestedClause(ptInput);
                  Expect(ptInput, 307);
                  // OptionalQualifiedSuffix runs before ParenthesizedNameSuffix, so an infix tail
                  // is read ahead of any 306 … 307 group. Both suffixes mark their skip branch
                  // unconditionally, so either may be absent.
                  OptionalQualifiedSuffix(ptInput);
                  ParenthesizedNameSuffix(ptInput);
                  _ptInput.AddFrom(ptInput);
                }
                ptInput.MoveFrom(_ptInput);
                return;
            }
            finally
            {
              WayPointListCache.Put(_ptInput);
            }
        }
        finally
        {
          WayPointListCache.Put(opList);
        }
    }

    /// <summary>
    /// Optional ParseInfixTail. Unlike OptionalTrailingComma, the skip branch is marked without any
    /// lookahead test, so skipping stays open whatever follows. The taken branch's set is the
    /// common expression-start set plus token 23.
    /// </summary>
    protected void OptionalQualifiedSuffix(WayPointList ptInput) {
        if (ptInput.Count == 0)
            return;
        WayPointList opList = WayPointListCache.Get();
        try {
            opList.CopyFrom(ptInput);
            AddWayNode(opList, 0);
            if(CheckLAToken(ptInput, new int[] {64,4,323,164,113,278,23,333,29,325,324,331,160,329,332,38,260,5,327})) {
                AddWayNode(ptInput, 1);
                ParseInfixTail(ptInput);
            }
            ptInput.AddFrom(opList);
        }
        finally
        {
          WayPointListCache.Put(opList);
        }
    }

    /// <summary>
    /// Optional group of token 306, ParseSubsequence and 307. It can be skipped whatever follows,
    /// because branch 0 is marked unconditionally.
    /// </summary>
    protected void ParenthesizedNameSuffix(WayPointList ptInput) {
        if (ptInput.Count == 0)
            return;
        WayPointList opList = WayPointListCache.Get();
        try {
            opList.CopyFrom(ptInput);
            AddWayNode(opList, 0);
            if (CheckLAToken(ptInput, new int[] {306})) {
                AddWayNode(ptInput, 1);
                Expect(ptInput, 306);
                ParseSubsequence(ptInput);
                Expect(ptInput, 307);
            }
            ptInput.AddFrom(opList);
        }
        finally
        {
          WayPointListCache.Put(opList);
        }
    }

    /// <summary>
    /// Same body as OptionalQualifiedSuffix; here it is the tail of branch 1 in
    /// ParenthesizedOperandGroup.
    /// </summary>
    protected void OptionalQualifiedTail(WayPointList ptInput) {
        if (ptInput.Count == 0)
            return;
        WayPointList opList = WayPointListCache.Get();
        try {
            opList.CopyFrom(ptInput);
            AddWayNode(opList, 0);
            if(CheckLAToken(ptInput, new int[] {64,4,323,164,113,278,23,333,29,325,324,331,160,329,332,38,260,5,327})) {
                AddWayNode(ptInput, 1);
                ParseInfixTail(ptInput);
            }
            ptInput.AddFrom(opList);
        }
        finally
        {
          WayPointListCache.Put(opList);
        }
    }

    /// <summary>
    /// Same body again, used after ParseExpressionTail in branch 2 of ParenthesizedOperandGroup.
    /// </summary>
    protected void OptionalSecondaryQualifier(WayPointList ptInput) {
        if (ptInput.Count == 0)
            return;
        WayPointList opList = WayPointListCache.Get();
        try {
            opList.CopyFrom(ptInput);
            AddWayNode(opList, 0);
            if(CheckLAToken(ptInput, new int[] {64,4,323,164,113,278,23,333,29,325,324,331,160,329,332,38,260,5,327})) {
                AddWayNode(ptInput, 1);
                ParseInfixTail(ptInput);
            }
            ptInput.AddFrom(opList);
        }
        finally
        {
          WayPointListCache.Put(opList);
        }
    }

    /// <summary>
    /// Three alternatives with disjoint lookahead: 14, 68, or one of 122, 136, 229, 147 and 152.
    /// Branch 1 requires 68 and then 147 before ParseOperandStart. Branch 2 runs
    /// OptionalSortDirection, then requires 147, an operand, an optional size list and 186 before
    /// ParseCombinedPart.
    /// </summary>
    protected void TypedTableReference(WayPointList ptInput) {
        if (ptInput.Count == 0)
            return;
        WayPointList opList = WayPointListCache.Get();
        try {
            opList.MoveFrom(ptInput);
            WayPointList _ptInput = WayPointListCache.Get();
            try {
                ptInput.CopyFrom(opList);
                if(CheckLAToken(ptInput, new int[] {14})) {
                  AddWayNode(ptInput, 0);
                  Expect(ptInput, 14);
                  ParseOperandStart(ptInput);
                  _ptInput.AddFrom(ptInput);
                }
                ptInput.CopyFrom(opList);
                if(CheckLAToken(ptInput, new int[] {68})) {
                  AddWayNode(ptInput, 1);
                  Expect(ptInput, 68);
                  Expect(ptInput, 147);
                  ParseOperandStart(ptInput);
                  _ptInput.AddFrom(ptInput);
                }
                ptInput.CopyFrom(opList);
                if(CheckLAToken(ptInput, new int[] {122,136,229,147,152})) {
                  AddWayNode(ptInput, 2);
                  // Example: with 147 next, OptionalSortDirection takes its empty branch 1 and
                  // leaves 147 for the Expect below. With 136 next, it reads 136 through
                  // OptionalNullableModifier first.
                  OptionalSortDirection(ptInput);
                  Expect(ptInput, 147);
                  ParseOperandStart(ptInput);
                  // OptionalSizeClause marks its skip branch only when 186 is next, which is the
                  // token this branch expects right after it.
                  OptionalSizeClause(ptInput);
                  Expect(ptInput, 186);
                  ParseCombinedPart(ptInput);
                  _ptInput.AddFrom(ptInput);
                }
                ptInput.MoveFrom(_ptInput);
                return;
            }
            finally
            {
              WayPointListCache.Put(_ptInput);
            }
        }
        finally
        {
          WayPointListCache.Put(opList);
        }
    }

    /// <summary>
    /// Branch 0 covers exactly the tokens OptionalNullableModifier can start with. Branch 1 is an
    /// empty alternative for 147, which lets the caller's Expect(147) match with nothing consumed
    /// here. The two sets share no token.
    /// </summary>
    protected void OptionalSortDirection(WayPointList ptInput) {
        if (ptInput.Count == 0)
            return;
        WayPointList opList = WayPointListCache.Get();
        try {
            opList.MoveFrom(ptInput);
            WayPointList _ptInput = WayPointListCache.Get();
            try {
                ptInput.CopyFrom(opList);
                if(CheckLAToken(ptInput, new int[] {122,136,229,152})) {
                  AddWayNode(ptInput, 0);
                  OptionalNullableModifier(ptInput);
                  _ptInput.AddFrom(ptInput);
                }
                ptInput.CopyFrom(opList);
                if(CheckLAToken(ptInput, new int[] {147})) {
                  AddWayNode(ptInput, 1);
                  // Only the branch tag is added; the ways pass on without consuming anything.
                  _ptInput.AddFrom(ptInput);
                }
                ptInput.MoveFrom(_ptInput);
                return;
            }
            finally
            {
              WayPointListCache.Put(_ptInput);
            }
        }
        finally
        {
          WayPointListCache.Put(opList);
        }
    }

    /// <summary>
    /// Reads either token 136 alone, or one of 122, 229 and 152 through ModifierKeyword, followed
    /// by an optional 192 from OptionalDefaultClause. Together the two sets equal branch 0's set in
    /// OptionalSortDirection.
    /// </summary>
    protected void OptionalNullableModifier(WayPointList ptInput) {
        if (ptInput.Count == 0)
            return;
        WayPointList opList = WayPointListCache.Get();
        try {
            opList.MoveFrom(ptInput);
            WayPointList _ptInput = WayPointListCache.Get();
            try {
                ptInput.CopyFrom(opList);
                if(CheckLAToken(ptInput, new int[] {136})) {
                  AddWayNode(ptInput, 0);
                  Expect(ptInput, 136);
                  _ptInput.AddFrom(ptInput);
                }
                ptInput.CopyFrom(opList);
                if(CheckLAToken(ptInput, new int[] {122,229,152})) {
                  AddWayNode(ptInput, 1);
                  ModifierKeyword(ptInput);
                  OptionalDefaultClause(ptInput);
                  _ptInput.AddFrom(ptInput);
                }
                ptInput.MoveFrom(_ptInput);
                return;
            }
            finally
            {
              WayPointListCache.Put(_ptInput);
            }
        }
        finally
        {
          WayPointListCache.Put(opList);
        }
    }

    /// <summary>
    /// Reads exactly one of 152, 229 or 122, each as its own single-token branch. The index added
    /// (0, 1 or 2) records which one matched.
    /// </summary>
    protected void ModifierKeyword(WayPointList ptInput) {
        if (ptInput.Count == 0)
            return;
        WayPointList opList = WayPointListCache.Get();
        try {
            opList.MoveFrom(ptInput);
            WayPointList _ptInput = WayPointListCache.Get();
            try {
                ptInput.CopyFrom(opList);
                if(CheckLAToken(ptInput, new int[] {152})) {
                  AddWayNode(ptInput, 0);
                  Expect(ptInput, 152);
                  _ptInput.AddFrom(ptInput);
                }
                ptInput.CopyFrom(opList);
                if(CheckLAToken(ptInput, new int[] {229})) {
                  AddWayNode(ptInput, 1);
                  Expect(ptInput, 229);
                  _ptInput.AddFrom(ptInput);
                }
                ptInput.CopyFrom(opList);
                if(CheckLAToken(ptInput, new int[] {122})) {
                  AddWayNode(ptInput, 2);
                  Expect(ptInput, 122);
                  _ptInput.AddFrom(ptInput);
                }
                ptInput.MoveFrom(_ptInput);
                return;
            }
            finally
            {
              WayPointListCache.Put(_ptInput);
            }
        }
        finally
        {
          WayPointListCache.Put(opList);
        }
    }

    /// <summary>
    /// Optional token 192. The skip branch is marked only when 147 is next, which matches the 147
    /// that TypedTableReference expects once OptionalSortDirection returns. Example: 152 then 147
    /// passes through ModifierKeyword and skips here on 147.
    /// </summary>
    protected void OptionalDefaultClause(WayPointList ptInput) {
        if (ptInput.Count == 0)
            return;
        WayPointList opList = WayPointListCache.Get();
        try {
            opList.CopyFrom(ptInput);
            if (CheckLAToken(opList, new int[] {147})) {
                AddWayNode(opList, 0);
            }
            if (CheckLAToken(ptInput, new int[] {192})) {
                AddWayNode(ptInput, 1);
                Expect(ptInput, 192);
            }

            ptInput.AddFrom(opList);
        }
        finally
        {
          WayPointListCache.Put(opList);
        }
    }

    /// <summary>
    /// Optional list of ParseGroupStart items: one item on the taken branch, then
    /// RepeatedSizeClause for any more. Skip is marked only when 186 follows.
    /// </summary>
    protected void OptionalSizeClause(WayPointList ptInput) {
        if (ptInput.Count == 0)
            return;
        WayPointList opList = WayPointListCache.Get();
        try {
            opList.CopyFrom(ptInput);
            if(CheckLAToken(opList, new int[] {186})) {
                AddWayNode(opList, 0);
            }
            if(CheckLAToken(ptInput, new int[] {152,14,136,122,229,147,68})) {
                AddWayNode(ptInput, 1);
                ParseGroupStart(ptInput);
                RepeatedSizeClause(ptInput);
            }
            ptInput.AddFrom(opList);
        }
        finally
        {
          WayPointListCache.Put(opList);
        }
    }

    /// <summary>
    /// Zero or more further ParseGroupStart items, using the same loop as RepeatedOperandList. The
    /// zero-item stop, however, is marked only when 186 is next rather than unconditionally.
    /// </summary>
    protected void RepeatedSizeClause(WayPointList ptInput) {
        if (ptInput.Count == 0)
            return;
        WayPointList opList = WayPointListCache.Get();
        try {
            opList.CopyFrom(ptInput);
            if(CheckLAToken(opList, new int[] {186})) {
                AddWayNode(opList, 0);
            }
            // Each pass saves its end state to opList with tag 0, and the loop ends only once
            // ptInput has run empty.
            do {
                if(CheckLAToken(ptInput, new int[] {152,14,136,122,229,147,68})) {
                    AddWayNode(ptInput, 1);
                    ParseGroupStart(ptInput);
                    ListAddWithWayNode(opList, ptInput, 0);
                }
            } while (ptInput.Count != 0);
            ptInput.MoveFrom(opList);
        }
        finally
        {
          WayPointListCache.Put(opList);
        }
    }

    /// <summary>
    /// Like OptionalTrailingComma, but its skip set lacks 6, 7, 8 and 9, so those tokens at this
    /// position mark neither branch.
    /// </summary>
    protected void OptionalCommaTerminator(WayPointList ptInput) {
        if (ptInput.Count == 0)
            return;
        WayPointList opList = WayPointListCache.Get();
        try {
            opList.CopyFrom(ptInput);
            if(CheckLAToken(opList, new int[] {64,4,323,164,113,278,333,29,325,324,331,160,329,332,38,260,5,327})) {
                AddWayNode(opList, 0);
            }
            if(CheckLAToken(ptInput, new int[] {23})) {
                AddWayNode(ptInput, 1);
                Expect(ptInput, 23);
            }

            ptInput.AddFrom(opList);
        }
        finally
        {
          WayPointListCache.Put(opList);
        }
    }

    /// <summary>
    /// Reads nothing, or one ParseUnit followed by any number of 14-prefixed ParseUnit items. Skip
    /// is marked unconditionally, while the taken branch needs a token from the long start set.
    /// </summary>
    protected void ExpressionWithRepeats(WayPointList ptInput) {
        if (ptInput.Count == 0)
            return;
        WayPointList opList = WayPointListCache.Get();
        try {
            opList.CopyFrom(ptInput);
            // Tagging the copy before parsing keeps the empty alternative available even when the
            // taken branch below also matches.
            AddWayNode(opList, 0);
            if(CheckLAToken(ptInput, new int[] {288,154,202,331,47,164,110,42,5,325,158,77,44,322,156,332,157,11,327,160,178,49,268,253,53,195,64,201,323,117,113,144,259,278,73,243,181,112,324,306,277,40,15,2,267,273,242,29,4,38,9,78,3,321,8,76,180,6,10,12,74,61,166,260,286,333,263,45,297,183,285,82,329,75,317,316,79,282,43,7})) {
                AddWayNode(ptInput, 1);
                ParseUnit(ptInput);
                RepeatedCommaExpressions(ptInput);
            }
            ptInput.AddFrom(opList);
        }
        finally
        {
          WayPointListCache.Put(opList);
        }
    }

    /// <summary>
    /// Zero or more repetitions of token 14 followed by ParseUnit. Example: for u1 14 u2 14 u3,
    /// after ExpressionWithRepeats has read u1, opList collects the ways after u1, after u2 and
    /// after u3, and all three are returned.
    /// </summary>
    protected void RepeatedCommaExpressions(WayPointList ptInput) {
        if (ptInput.Count == 0)
            return;
        WayPointList opList = WayPointListCache.Get();
        try {
            opList.CopyFrom(ptInput);
            AddWayNode(opList, 0);
            do {
                if(CheckLAToken(ptInput, new int[] {14})) {
                    AddWayNode(ptInput, 1);
                    Expect(ptInput, 14);
                    ParseUnit(ptInput);
                    ListAddWithWayNode(opList, ptInput, 0);
                }
            } while (ptInput.Count != 0);
            ptInput.MoveFrom(opList);
        }
        finally
        {
          WayPointListCache.Put(opList);
        }
    }

    /// <summary>
    /// Four single-token alternatives, 6, 7, 8 and 9, with disjoint sets. The branch index 0 to 3
    /// follows the same order.
    /// </summary>
    protected void ArithmeticOperator(WayPointList ptInput) {
        if (ptInput.Count == 0)
            return;
        WayPointList opList = WayPointListCache.Get();
        try {
            opList.MoveFrom(ptInput);
            WayPointList _ptInput = WayPointListCache.Get();
            try {
                ptInput.CopyFrom(opList);
                if(CheckLAToken(ptInput, new int[] {6})) {
                  AddWayNode(ptInput, 0);
                  Expect(ptInput, 6);
                  _ptInput.AddFrom(ptInput);
                }
                ptInput.CopyFrom(opList);
                if(CheckLAToken(ptInput, new int[] {7})) {
                  AddWayNode(ptInput, 1);
                  Expect(ptInput, 7);
                  _ptInput.AddFrom(ptInput);
                }
                ptInput.CopyFrom(opList);
                if(CheckLAToken(ptInput, new int[] {8})) {
                  AddWayNode(ptInput, 2);
                  Expect(ptInput, 8);
                  _ptInput.AddFrom(ptInput);
                }
                ptInput.CopyFrom(opList);
                if(CheckLAToken(ptInput, new int[] {9})) {
                  AddWayNode(ptInput, 3);
                  Expect(ptInput, 9);
                  _ptInput.AddFrom(ptInput);
                }
                ptInput.MoveFrom(_ptInput);
                return;
            }
            finally
            {
              WayPointListCache.Put(_ptInput);
            }
        }
        finally
        {
          WayPointListCache.Put(opList);
        }
    }

    /// <summary>
    /// Same body as RepeatedCommaExpressions: zero or more repetitions of 14 followed by ParseUnit,
    /// with the zero case tagged unconditionally.
    /// </summary>
    protected void RepeatedCommaValues(WayPointList ptInput) {
        if (ptInput.Count == 0)
            return;
        WayPointList opList = WayPointListCache.Get();
        try {
            opList.CopyFrom(ptInput);
            AddWayNode(opList, 0);
            do {
                if(CheckLAToken(ptInput, new int[] {14})) {
                    AddWayNode(ptInput, 1);
                    Expect(ptInput, 14);
                    ParseUnit(ptInput);
                    ListAddWithWayNode(opList, ptInput, 0);
                }
            } while (ptInput.Count != 0);
            ptInput.MoveFrom(opList);
        }
        finally
        {
          WayPointListCache.Put(opList);
        }
    }

    /// <summary>
    /// Zero or more repetitions of token 19 followed by ParseHeadCore, using the same loop that
    /// saves the ways after each pass.
    /// </summary>
    protected void RepeatedKeywordClauses(WayPointList ptInput) {
        if (ptInput.Count == 0)
            return;
        WayPointList opList = WayPointListCache.Get();
        try {
            opList.CopyFrom(ptInput);
            AddWayNode(opList, 0);
            do {
                if(CheckLAToken(ptInput, new int[] {19})) {
                    AddWayNode(ptInput, 1);
                    Expect(ptInput, 19);
                    ParseHeadCore(ptInput);
                    ListAddWithWayNode(opList, ptInput, 0);
                }
            } while (ptInput.Count != 0);
            ptInput.MoveFrom(opList);
        }
        finally
        {
          WayPointListCache.Put(opList);
        }
    }

    /// <summary>
    /// Branch 0 needs 179 next and also needs CheckLA2NotToken to pass for 153, 31 and 134. Branch
    /// 1's large set also contains 179, as well as 109. Example: on 179, when the CheckLA2NotToken
    /// test fails only branch 1 runs; when it passes, both branches run side by side.
    /// </summary>
    protected void PredicateAlternatives(WayPointList ptInput) {
        if (ptInput.Count == 0)
            return;
        WayPointList opList = WayPointListCache.Get();
        try {
            opList.MoveFrom(ptInput);
            WayPointList _ptInput = WayPointListCache.Get();
            try {
                ptInput.CopyFrom(opList);
                if(CheckLA2NotToken(ptInput, new int[] {153,31,134}) && CheckLAToken(ptInput, new int[] {179})) {
                  AddWayNode(ptInput, 0);
                  Expect(ptInput, 179);
                  ParseHeadCore(ptInput);
                  _ptInput.AddFrom(ptInput);
                }
                ptInput.CopyFrom(opList);
                if(CheckLAToken(ptInput, new int[] {288,341,259,202,331,47,164,110,42,5,325,158,77,180,154,322,156,332,157,11,327,160,178,49,117,44,268,253,53,195,64,201,323,113,144,242,338,278,73,243,181,112,324,306,277,40,15,342,2,75,273,267,29,4,38,9,153,78,3,339,321,8,340,134,76,179,6,10,12,74,109,61,166,260,286,333,343,45,146,297,183,285,263,31,82,329,317,316,314,79,282,43,7})) {
                  AddWayNode(ptInput, 1);
                  ParseLiteralStart(ptInput);
                  _ptInput.AddFrom(ptInput);
                }
                ptInput.MoveFrom(_ptInput);
                return;
            }
            finally
            {
              WayPointListCache.Put(_ptInput);
            }
        }
        finally
        {
          WayPointListCache.Put(opList);
        }
    }

    /// <summary>
    /// Four alternatives with overlap. Token 306 starts branches 0, 1 and 3 together, because
    /// branch 1's large set includes 306. Token 109 is absent from that set, so it starts only
    /// branch 2. Branch 0 reads ParseCombinedPart between 306 and 307, branch 1 reads
    /// ParseLeadingOperators then ParsePredicate, branch 2 reads 109, 306, ParseNestedClause and
    /// 307, and branch 3 reads ParseQualifiedName.
    /// </summary>
    protected void PrimaryExpressionAlternatives(WayPointList ptInput) {
        if (ptInput.Count == 0)
            return;
        WayPointList opList = WayPointListCache.Get();
        try {
            opList.MoveFrom(ptInput);
            WayPointList _ptInput = WayPointListCache.Get();
            try {
                ptInput.CopyFrom(opList);
                if(CheckLAToken(ptInput, new int[] {306})) {
                  AddWayNode(ptInput, 0);
                  Expect(ptInput, 306);
                  ParseCombinedPart(ptInput);
                  Expect(ptInput, 307);
                  _ptInput.AddFrom(ptInput);
                }
                ptInput.CopyFrom(opList);
                if(CheckLAToken(ptInput, new int[] {288,341,259,202,331,47,164,110,42,5,325,158,77,180,154,322,156,332,157,11,327,160,178,49,117,44,268,253,53,195,64,201,323,113,144,242,338,278,73,243,181,112,324,306,277,40,15,342,2,75,273,267,29,4,38,9,153,78,3,339,321,8,340,134,76,179,6,10,12,74,61,166,260,286,333,343,45,146,297,183,285,263,31,82,329,317,316,314,79,282,43,7})) {
                  AddWayNode(ptInput, 1);
                  ParseLeadingOperators(ptInput);
                  ParsePredicate(ptInput);
                  _ptInput.AddFrom(ptInput);
                }
                ptInput.CopyFrom(opList);
                if(CheckLAToken(ptInput, new int[] {109})) {
                  AddWayNode(ptInput, 2);
                  Expect(ptInput, 109);
                  Expect(ptInput, 306);
                  ParseNestedClause(ptInput);
                  Expect(ptInput, 307);
                  _ptInput.AddFrom(ptInput);
                }
                ptInput.CopyFrom(opList);
                if(CheckLAToken(ptInput, new int[] {306})) {
                  AddWayNode(ptInput, 3);
                  ParseQualifiedName(ptInput);
                  _ptInput.AddFrom(ptInput);
                }
                // Survivors of every branch are merged here, so a 306 can leave up to three sets
                // of ways for the caller to continue with.
                ptInput.MoveFrom(_ptInput);
                return;
            }
            finally
            {
              WayPointListCache.Put(_ptInput);
            }
        }
        finally
        {
          WayPointListCache.Put(opList);
        }
    }
}
}
