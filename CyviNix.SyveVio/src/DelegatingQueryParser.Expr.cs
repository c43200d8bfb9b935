/*
 * Parses the expression layer of a query grammar by tracking a set of live parse paths instead of
 * a single position. Each method receives a WayPointList, extends every path in it through one
 * grammar rule, and leaves the surviving paths in that same list for the caller's next step. Rules
 * with alternatives save the input, replay each alternative from the saved copy when CheckLAToken
 * accepts that branch's token codes, tag the branch with AddWayNode, and merge all survivors, so
 * an ambiguous input can keep several paths alive. Optional parts keep a skip path next to the
 * taken one, and repetitions collect an exit after each pass. Scratch lists come from
 * WayPointListCache and go back in finally blocks.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class DelegatingQueryParser : BaseParser
{
	
	/// <summary>
	/// Extends each path with one of four alternatives, tagged 0 to 3. Token 178 opens branches 0
	/// and 3 and is also in branch 1's list, so a path sitting at 178 can follow up to three
	/// branches at once. Every branch that passes its check runs from the same saved input, and the
	/// survivors of all of them are merged.
	/// </summary>
	protected void  ParseBooleanFactor(WayPointList wayPoints)
	{
        // With no live paths there is nothing to extend, and no list is taken from the cache.
        // Every method below repeats this check, so once all of a branch's paths have died, the
        // nested calls under it return at once.
        if (wayPoints.Count == 0)
			return ;

        // The backup holds the input paths for the whole method so that every alternative can
        // restart from identical positions. It is handed back to the cache in the outer finally.
        WayPointList WayPointListBackup = WayPointListCache.Get();
        try
        {
            // From here on the input lives in the backup. wayPoints is refilled from it before
            // each alternative and only serves as the working list for one branch at a time.
            WayPointListBackup.MoveFrom(wayPoints);

            // Collects the union of all alternatives' surviving paths. It is acquired inside the
            // outer try, so the backup still goes back to the cache if this call throws.
            WayPointList ResultSet = WayPointListCache.Get();

            try
            {
                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                // Branch 0 runs in this order: token 178, a nested ParseWayPointUnit, then token
                // 179. AddWayNode records the branch tag on the paths before the branch's own
                // tokens are expected.
                if (CheckLAToken(wayPoints, new int[] { 178 }))
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 178);
                    ParseWayPointUnit(wayPoints);
                    Expect(wayPoints, 179);
                    // Only paths that made it through the whole branch reach the result. The very
                    // next step resets wayPoints from the backup, so this branch's progress cannot
                    // leak into the next one.
                    ResultSet.AddFrom(wayPoints);
                }

                // access to AND sequence
                wayPoints.CopyFrom(WayPointListBackup);
                // Branch 1 is an operand followed by a predicate suffix. Its list includes 178, so
                // it overlaps branches 0 and 3. It also includes the codes that can open
                // ParsePredicateSuffix (for example 183, 24, 186), because the operand may consume
                // nothing.
                if (CheckLAToken(wayPoints, new int[] { 48, 244, 149, 246, 161, 238, 260, 245, 28, 196, 253, 10, 231,
                    194, 258, 271, 72, 259, 8, 195, 5, 257, 239, 248, 249, 93, 247, 34, 256, 262, 131, 227, 264, 265, 270, 272,
                    267, 211, 112, 71, 226, 178, 160, 241, 242, 276, 3, 155, 275, 255, 4, 197, 189, 97, 49, 111, 273, 2, 6, 274,
                    87, 47, 109, 201, 7, 9, 268, 254, 243, 261, 263, 225, 277, 250, 186, 251, 240, 252, 165, 24, 154, 199, 269,
                    188, 193, 183, 145, 266, 29, 202 }))
                {
                    AddWayNode(wayPoints, 1);
                    // ParseComparisonOperand can return paths still at the position where this
                    // factor started. ParsePredicateSuffix then begins at that same token.
                    ParseComparisonOperand(wayPoints);
                    ParsePredicateSuffix(wayPoints);
                    ResultSet.AddFrom(wayPoints);
                }

                // Branch 2 needs token 66, then 178, a ParseWayPointList, and finally 179, in
                // exactly that order. A path missing any of them does not reach the result.
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 66 }))
                {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 66);
                    Expect(wayPoints, 178);
                    ParseWayPointList(wayPoints);
                    Expect(wayPoints, 179);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to AND sequence
                wayPoints.CopyFrom(WayPointListBackup);
                // Branch 3 shares lookahead 178 with branch 0, but no token is expected before
                // ParseWayPointCall, so that call starts at the 178 itself. Both readings of the
                // same input can therefore survive side by side.
                if (CheckLAToken(wayPoints, new int[] { 178 }))
                {
                    AddWayNode(wayPoints, 3);
                    ParseWayPointCall(wayPoints);
                    ResultSet.AddFrom(wayPoints);
                }

                // returning MERGE of sequences
                wayPoints.MoveFrom(ResultSet);
                // By this point wayPoints holds the merged result. If no branch passed its check,
                // nothing was added to ResultSet for these paths.
                return;
            }
            finally
            {
                // The inner finally returns the result list first, then the outer finally returns
                // the backup. Both lists go back to the cache even if a nested parse call throws.
                WayPointListCache.Put(ResultSet);
            }
        }
        finally
        {
            WayPointListCache.Put(WayPointListBackup);
        }
	}
	
	/// <summary>
	/// Chooses between an empty operand (tag 0) and a ParseWayPointValue (tag 1). Branch 0's twelve
	/// codes are exactly the codes that open ParsePredicateSuffix's six branches, so an empty
	/// operand is only offered where a suffix can start right away.
	/// </summary>
	protected void  ParseComparisonOperand(WayPointList wayPoints)
	{
        if (wayPoints.Count == 0)
			return ;

        WayPointList WayPointListBackup = WayPointListCache.Get();
        try
        {
            // The input paths move into the backup so that each of the two branches can start from
            // them.
            WayPointListBackup.MoveFrom(wayPoints);

            WayPointList ResultSet = WayPointListCache.Get();

            try
            {
                // access to subgraph
                wayPoints.CopyFrom(WayPointListBackup);
                // When fStrictLogicalExpressions is true, this empty alternative is skipped and
                // every path must match branch 1. The two lookahead lists share no code, so a path
                // at a given token takes at most one of these branches either way.
                if (!fStrictLogicalExpressions && CheckLAToken(wayPoints, new int[] { 276, 272, 87, 277, 97,
                    109, 274, 273, 275, 183, 24, 186 }))
                {
                    // The path is tagged but no token is expected, so it leaves this method at the
                    // same position it entered.
                    AddWayNode(wayPoints, 0);
                    ResultSet.AddFrom(wayPoints);
                }

                // The reset from the backup is needed even after branch 0, so that branch 1 sees
                // untagged input paths rather than the ones just tagged 0.
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 48, 244, 246, 161, 249, 260, 245, 28, 196, 253, 10, 231,
                    194, 258, 271, 72, 259, 8, 195, 5, 257, 239, 93, 247, 34, 256, 262, 131, 227, 248, 264, 265, 149, 267, 211,
                    112, 71, 226, 178, 160, 241, 242, 3, 155, 255, 270, 4, 197, 189, 49, 111, 6, 238, 47, 2, 201, 7, 9, 268, 254,
                    243, 261, 263, 225, 165, 250, 251, 240, 252, 154, 199, 269, 188, 193, 145, 266, 29, 202 }))
                {
                    AddWayNode(wayPoints, 1);
                    // Branch 1 consumes a full value. Its lookahead list excludes the
                    // suffix-opening codes such as 183, 24 and 109.
                    ParseWayPointValue(wayPoints);
                    ResultSet.AddFrom(wayPoints);
                }

                // returning MERGE of sequences
                wayPoints.MoveFrom(ResultSet);
                return ;
            }
            finally
            {
                WayPointListCache.Put(ResultSet);
            }
        }
        finally
        {
            WayPointListCache.Put(WayPointListBackup);
        }
	}
	
	/// <summary>
	/// Parses what follows an operand, with six alternatives tagged 0 to 5. Token 183 opens
	/// branches 0 and 1. Token 109 opens branches 3, 4 and 5, where it is the optional modifier
	/// consumed before each branch's own keyword. All matching branches run and their survivors are
	/// merged.
	/// </summary>
	protected void  ParsePredicateSuffix(WayPointList wayPoints)
	{
        if (wayPoints.Count == 0)
			return ;

        // Scratch lists follow the same cache discipline as the other alternative methods: both
        // are acquired here and both are returned in the two finally blocks.
        WayPointList WayPointListBackup = WayPointListCache.Get();
        try
        {
            WayPointListBackup.MoveFrom(wayPoints);

            WayPointList ResultSet = WayPointListCache.Get();

            try
            {
                // access to subgraph
                wayPoints.CopyFrom(WayPointListBackup);
                // Branch 0 exists only while fStrictLogicalExpressions is false. It is token 183
                // followed by ParseKeywordLiteral, which accepts 161 or 72.
                if (!fStrictLogicalExpressions && CheckLAToken(wayPoints, new int[] { 183 }))
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 183);
                    ParseKeywordLiteral(wayPoints);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to subgraph
                wayPoints.CopyFrom(WayPointListBackup);
                // Branch 1's lookahead equals the seven single tokens of
                // ParseComparisonOperatorSymbol (183 and 272 to 277). The path goes through
                // ParseWayPointAlias and then ParseComparisonOperation.
                if (CheckLAToken(wayPoints, new int[] { 276, 272, 277, 274, 273, 275, 183 }))
                {
                    AddWayNode(wayPoints, 1);
                    ParseWayPointAlias(wayPoints);
                    ParseComparisonOperation(wayPoints);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                // Branch 2 is token 186, then an optional 109 from ParseOptionalModifier, then
                // token 111. ParseOptionalModifier tags its skip path only when the next token is
                // 111, matching this Expect.
                if (CheckLAToken(wayPoints, new int[] { 186 }))
                {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 186);
                    ParseOptionalModifier(wayPoints);
                    Expect(wayPoints, 111);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                // Branch 3 is an optional 109, then token 97, a value, and an optional escape
                // clause. A path at 109 survives here only if 97 follows the 109.
                if (CheckLAToken(wayPoints, new int[] { 109, 97 }))
                {
                    AddWayNode(wayPoints, 3);
                    ParseOptionalLikeModifier(wayPoints);
                    Expect(wayPoints, 97);
                    ParseWayPointValue(wayPoints);
                    ParseEscapeClause(wayPoints);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                // Branch 4 is an optional 109, then token 24 and two values separated by token 20.
                // Both values go through ParseWayPointValue, in order.
                if (CheckLAToken(wayPoints, new int[] { 24, 109 }))
                {
                    AddWayNode(wayPoints, 4);
                    ParseOptionalNotModifier(wayPoints);
                    Expect(wayPoints, 24);
                    ParseWayPointValue(wayPoints);
                    Expect(wayPoints, 20);
                    ParseWayPointValue(wayPoints);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                // Branch 5 is an optional 109, then tokens 87 and 178, ParseSubqueryOrList, and a
                // closing 179. The lookahead lists 109 together with 87 because the modifier may
                // come first.
                if (CheckLAToken(wayPoints, new int[] { 109, 87 }))
                {
                    AddWayNode(wayPoints, 5);
                    ParseOptionalAnyModifier(wayPoints);
                    Expect(wayPoints, 87);
                    Expect(wayPoints, 178);
                    ParseSubqueryOrList(wayPoints);
                    Expect(wayPoints, 179);
                    ResultSet.AddFrom(wayPoints);
                }

                // returning MERGE of sequences
                wayPoints.MoveFrom(ResultSet);
                // The merged survivors of up to six branches are returned in wayPoints. A path
                // that matched no lookahead contributes nothing.
                return ;
            }
            finally
            {
                WayPointListCache.Put(ResultSet);
            }
        }
        finally
        {
            WayPointListCache.Put(WayPointListBackup);
        }
	}
	
	/// <summary>
	/// Accepts exactly one of two tokens: 161 (tag 0) or 72 (tag 1). A path at any other token
	/// passes neither check, so nothing is added to the result for it.
	/// </summary>
	protected void  ParseKeywordLiteral(WayPointList wayPoints)
	{
        if (wayPoints.Count == 0)
			return ;

        WayPointList WayPointListBackup = WayPointListCache.Get();
        try
        {
            WayPointListBackup.MoveFrom(wayPoints);

            WayPointList ResultSet = WayPointListCache.Get();

            try
            {
                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                // The two checks use different single codes, so at most one branch applies to a
                // path.
                if (CheckLAToken(wayPoints, new int[] { 161 }))
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 161);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 72 }))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 72);
                    ResultSet.AddFrom(wayPoints);
                }

                // returning MERGE of sequences
                wayPoints.MoveFrom(ResultSet);
                return ;
            }
            finally
            {
                WayPointListCache.Put(ResultSet);
            }
        }
        finally
        {
            WayPointListCache.Put(WayPointListBackup);
        }
	}
	
	/// <summary>
	/// Parses the right-hand side of a comparison. It is either a value (tag 0) or
	/// ParseWayPointBody (tag 1) when the path is at 16, 148 or 21, the same three codes
	/// ParseQuantifierKeyword accepts. The two lookahead lists share no code, so a path takes at
	/// most one branch.
	/// </summary>
	protected void  ParseComparisonOperation(WayPointList wayPoints)
	{
        if (wayPoints.Count == 0)
			return ;

        WayPointList WayPointListBackup = WayPointListCache.Get();
        try
        {
            WayPointListBackup.MoveFrom(wayPoints);

            WayPointList ResultSet = WayPointListCache.Get();

            try
            {
                // access to subgraph
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 48, 244, 246, 161, 249, 260, 245, 28, 196, 253, 10, 231,
                    194, 258, 271, 72, 259, 8, 195, 5, 257, 239, 93, 247, 34, 256, 262, 131, 227, 248, 264, 265, 149, 267, 211,
                    112, 71, 226, 178, 160, 241, 242, 3, 155, 255, 270, 4, 197, 189, 49, 111, 6, 238, 47, 2, 201, 7, 9, 268, 254,
                    243, 261, 263, 225, 165, 250, 251, 240, 252, 154, 199, 269, 188, 193, 145, 266, 29, 202 }))
                {
                    AddWayNode(wayPoints, 0);
                    // Branch 0 uses the same value parser as the left operand, with the same
                    // lookahead list.
                    ParseWayPointValue(wayPoints);
                    ResultSet.AddFrom(wayPoints);
                }

                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 16, 148, 21 }))
                {
                    AddWayNode(wayPoints, 1);
                    ParseWayPointBody(wayPoints);
                    ResultSet.AddFrom(wayPoints);
                }

                // returning MERGE of sequences
                wayPoints.MoveFrom(ResultSet);

                return;
            }
            finally
            {
                WayPointListCache.Put(ResultSet);
            }
        }
        finally
        {
            WayPointListCache.Put(WayPointListBackup);
        }
	}
	
	/// <summary>
	/// Handles an optional token 109 by keeping two outcomes and merging them. The backup copy is
	/// the skip path, tagged 0 only when CheckLAToken accepts 111 on it. wayPoints is the taken
	/// path, tagged 1, which then consumes 109.
	/// </summary>
	protected void  ParseOptionalModifier(WayPointList wayPoints)
	{
        if (wayPoints.Count == 0)
			return ;

        WayPointList WayPointListBackup = WayPointListCache.Get();
        try
        {
            // The input is copied rather than moved into the backup, because wayPoints keeps its
            // paths and continues as the taken branch.
            WayPointListBackup.CopyFrom(wayPoints);

            if (CheckLAToken(WayPointListBackup, new int[] { 111 }))
            {
                AddWayNode(WayPointListBackup, 0);
            }
            if (CheckLAToken(wayPoints, new int[] { 109 }))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 109);
            }
            // The skip path is appended after the taken one, so the caller's next Expect sees both
            // readings.
            wayPoints.AddFrom(WayPointListBackup);
        }
        finally
        {
            WayPointListCache.Put(WayPointListBackup);
        }
	}
	
	/// <summary>
	/// Same shape as ParseOptionalModifier, but the skip path is tagged only when the next token is
	/// 97. That is the token ParsePredicateSuffix branch 3 expects right after this call.
	/// </summary>
	protected void  ParseOptionalLikeModifier(WayPointList wayPoints)
	{
        if (wayPoints.Count == 0)
			return ;

        WayPointList WayPointListBackup = WayPointListCache.Get();
        try
        {
            // The copy becomes the no-109 reading, while wayPoints goes on to try consuming 109.
            WayPointListBackup.CopyFrom(wayPoints);

            if (CheckLAToken(WayPointListBackup, new int[] { 97 }))
            {
                AddWayNode(WayPointListBackup, 0);
            }
            if (CheckLAToken(wayPoints, new int[] { 109 }))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 109);
            }
            wayPoints.AddFrom(WayPointListBackup);
        }
        finally
        {
            WayPointListCache.Put(WayPointListBackup);
        }
	}
	
	/// <summary>
	/// Parses an optional trailing token 187 followed by a value. Unlike the modifier methods, the
	/// skip path is tagged 0 with no lookahead check. The no-escape reading is therefore kept for
	/// every input path next to any path that consumed 187.
	/// </summary>
	protected void  ParseEscapeClause(WayPointList wayPoints)
	{
        if (wayPoints.Count == 0)
			return ;

        WayPointList WayPointListBackup = WayPointListCache.Get();
        try
        {
            WayPointListBackup.CopyFrom(wayPoints);

            AddWayNode(WayPointListBackup, 0);
            if (CheckLAToken(wayPoints, new int[] { 187 }))
            {
                // Only paths at 187 are tagged 1 here, and they then consume the escape value
                // through ParseWayPointValue.
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 187);
                ParseWayPointValue(wayPoints);
            }
            wayPoints.AddFrom(WayPointListBackup);
        }
        finally
        {
            WayPointListCache.Put(WayPointListBackup);
        }
	}
	
	/// <summary>
	/// Optional 109 before token 24. The skip path is tagged only when the next token is 24, which
	/// ParsePredicateSuffix branch 4 expects right after this call.
	/// </summary>
	protected void  ParseOptionalNotModifier(WayPointList wayPoints)
	{
        if (wayPoints.Count == 0)
			return ;

        WayPointList WayPointListBackup = WayPointListCache.Get();
        try
        {
            WayPointListBackup.CopyFrom(wayPoints);

            if (CheckLAToken(WayPointListBackup, new int[] { 24 }))
            {
                AddWayNode(WayPointListBackup, 0);
            }
            if (CheckLAToken(wayPoints, new int[] { 109 }))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 109);
            }
            // The merged list holds the paths that consumed 109 plus the skip copy, ready for
            // Expect 24 in the caller.
            wayPoints.AddFrom(WayPointListBackup);
        }
        finally
        {
            WayPointListCache.Put(WayPointListBackup);
        }
	}
	
	/// <summary>
	/// Optional 109 before token 87. The skip path is tagged only when the next token is 87, which
	/// ParsePredicateSuffix branch 5 expects right after this call.
	/// </summary>
	protected void  ParseOptionalAnyModifier(WayPointList wayPoints)
	{
        if (wayPoints.Count == 0)
			return ;

        WayPointList WayPointListBackup = WayPointListCache.Get();
        try
        {
            WayPointListBackup.CopyFrom(wayPoints);

            if (CheckLAToken(WayPointListBackup, new int[] { 87 }))
            {
                AddWayNode(WayPointListBackup, 0);
            }
            if (CheckLAToken(wayPoints, new int[] { 109 }))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 109);
            }
            // The merged list holds the paths that consumed 109 plus the skip copy, ready for
            // Expect 87 in the caller.
            wayPoints.AddFrom(WayPointListBackup);
        }
        finally
        {
            WayPointListCache.Put(WayPointListBackup);
        }
	}
	
	/// <summary>
	/// Parses what sits between 178 and 179 in ParsePredicateSuffix branch 5. It is either
	/// ParseWayPointList (tag 0) when the path is at 178 or 143, or ParseWayPointSlot (tag 1).
	/// Token 178 is in both lookahead lists, so a path there follows both branches and both results
	/// are merged.
	/// </summary>
	protected void  ParseSubqueryOrList(WayPointList wayPoints)
	{
        if (wayPoints.Count == 0)
			return ;

        WayPointList WayPointListBackup = WayPointListCache.Get();
        try
        {
            WayPointListBackup.MoveFrom(wayPoints);

            WayPointList ResultSet = WayPointListCache.Get();

            try
            {
                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                // Branch 0's lookahead includes 143, which is not in branch 1's list.
                if (CheckLAToken(wayPoints, new int[] { 178, 143 }))
                {
                    AddWayNode(wayPoints, 0);
                    ParseWayPointList(wayPoints);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 48, 244, 246, 161, 249, 260, 245, 28, 196, 253, 10, 231,
                    194, 258, 271, 72, 259, 8, 195, 5, 257, 239, 93, 247, 34, 256, 262, 131, 227, 248, 264, 265, 149, 267, 211,
                    112, 71, 226, 178, 160, 241, 242, 3, 155, 255, 270, 4, 197, 189, 49, 111, 6, 238, 47, 2, 201, 7, 9, 268, 254,
                    243, 261, 263, 225, 165, 250, 251, 240, 252, 154, 199, 269, 188, 193, 145, 266, 29, 202 }))
                {
                    AddWayNode(wayPoints, 1);
                    ParseWayPointSlot(wayPoints);
                    ResultSet.AddFrom(wayPoints);
                }

                // returning MERGE of sequences
                wayPoints.MoveFrom(ResultSet);

                return ;
            }
            finally
            {
                WayPointListCache.Put(ResultSet);
            }
        }
        finally
        {
            WayPointListCache.Put(WayPointListBackup);
        }
	}
	
	/// <summary>
	/// Seven single-token alternatives. Tags 0 to 6 go to tokens 183, 272, 273, 274, 275, 276 and
	/// 277 in that order, so each tag follows the order of the checks, not the token code.
	/// </summary>
	protected void  ParseComparisonOperatorSymbol(WayPointList wayPoints)
	{
        if (wayPoints.Count == 0)
			return ;

        WayPointList WayPointListBackup = WayPointListCache.Get();
        try
        {
            WayPointListBackup.MoveFrom(wayPoints);

            WayPointList ResultSet = WayPointListCache.Get();

            try
            {
                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                // Each check tests a single distinct code, so a path takes at most one branch. A
                // path at any other code passes no check and adds nothing to the result.
                if (CheckLAToken(wayPoints, new int[] { 183 }))
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 183);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 272 }))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 272);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 273 }))
                {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 273);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 274 }))
                {
                    AddWayNode(wayPoints, 3);
                    Expect(wayPoints, 274);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 275 }))
                {
                    AddWayNode(wayPoints, 4);
                    Expect(wayPoints, 275);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 276 }))
                {
                    AddWayNode(wayPoints, 5);
                    Expect(wayPoints, 276);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 277 }))
                {
                    AddWayNode(wayPoints, 6);
                    Expect(wayPoints, 277);
                    ResultSet.AddFrom(wayPoints);
                }

                // returning MERGE of sequences
                wayPoints.MoveFrom(ResultSet);
                return ;
            }
            finally
            {
                WayPointListCache.Put(ResultSet);
            }
        }
        finally
        {
            WayPointListCache.Put(WayPointListBackup);
        }
	}
	
	/// <summary>
	/// Three single-token alternatives: 16, 148 and 21, tagged 0, 1 and 2. These are the same codes
	/// that send ParseComparisonOperation into branch 1.
	/// </summary>
	protected void  ParseQuantifierKeyword(WayPointList wayPoints)
	{
        if (wayPoints.Count == 0)
			return ;

        WayPointList WayPointListBackup = WayPointListCache.Get();
        try
        {
            WayPointListBackup.MoveFrom(wayPoints);

            WayPointList ResultSet = WayPointListCache.Get();

            try
            {
                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                // Each check tests a single distinct code, so at most one branch applies to a
                // path.
                if (CheckLAToken(wayPoints, new int[] { 16 }))
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 16);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 148 }))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 148);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 21 }))
                {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 21);
                    ResultSet.AddFrom(wayPoints);
                }
                // returning MERGE of sequences
                wayPoints.MoveFrom(ResultSet);
                return ;
            }
            finally
            {
                WayPointListCache.Put(ResultSet);
            }
        }
        finally
        {
            WayPointListCache.Put(WayPointListBackup);
        }
	}
	
	/// <summary>
	/// Parses a repetition of an operator followed by ParseWayPointSegment. The backup starts as a
	/// copy of the input tagged 0, which is the exit for zero repetitions. Each pass at 188, 190 or
	/// 189 tags the path 1, parses one operator and one segment, and ListAddWithWayNode adds the
	/// result to the backup tagged 0 as a further exit. For example, a path at operator, segment,
	/// operator, segment ends with exits saved after zero, one and two pairs.
	/// </summary>
	protected void  ParseAdditiveExpression(WayPointList wayPoints)
	{
        if (wayPoints.Count == 0)
			return ;

        WayPointList WayPointListBackup = WayPointListCache.Get();
        try
        {
            // The input is copied rather than moved, because wayPoints also enters the loop as the
            // path that tries the first operator.
            WayPointListBackup.CopyFrom(wayPoints);

            AddWayNode(WayPointListBackup, 0);
            // The loop ends only once wayPoints is empty, so it relies on the calls inside leaving
            // no path that cannot take another operator. Every pass that succeeds has already
            // saved its exit in the backup.
            do
            {
                // The three codes match the three alternatives of ParseAdditiveOperator, though in
                // a different order.
                if (CheckLAToken(wayPoints, new int[] { 188, 190, 189 }))
                {
                    AddWayNode(wayPoints, 1);
                    ParseAdditiveOperator(wayPoints);
                    ParseWayPointSegment(wayPoints);
                    ListAddWithWayNode(WayPointListBackup, wayPoints, 0);
                }
            }
            while (wayPoints.Count != 0);
            // The result is every exit gathered in the backup, not the paths left in wayPoints.
            wayPoints.MoveFrom(WayPointListBackup);
        }
        finally
        {
            WayPointListCache.Put(WayPointListBackup);
        }
	}
	
	/// <summary>
	/// Three single-token alternatives: 188, 189 and 190, tagged 0, 1 and 2 in that order. These
	/// are the same codes that keep the ParseAdditiveExpression loop going.
	/// </summary>
	protected void  ParseAdditiveOperator(WayPointList wayPoints)
	{
        if (wayPoints.Count == 0)
			return ;

        WayPointList WayPointListBackup = WayPointListCache.Get();
        try
        {
            WayPointListBackup.MoveFrom(wayPoints);

            WayPointList ResultSet = WayPointListCache.Get();

            try
            {
                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                // Each check tests a single distinct code, so a path takes at most one branch.
                if (CheckLAToken(wayPoints, new int[] { 188 }))
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 188);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 189 }))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 189);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 190 }))
                {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 190);
                    ResultSet.AddFrom(wayPoints);
                }

                // returning MERGE of sequences
                wayPoints.MoveFrom(ResultSet);
                return ;
            }
            finally
            {
                WayPointListCache.Put(ResultSet);
            }
        }
        finally
        {
            WayPointListCache.Put(WayPointListBackup);
        }
	}
	
	/// <summary>
	/// Same loop shape as ParseAdditiveExpression, but with operators 191, 182 or 192 and
	/// ParseWayPointPart as the operand. The backup copy tagged 0 is the zero-repetition exit, and
	/// each completed pass is saved into it tagged 0 by ListAddWithWayNode.
	/// </summary>
	protected void  ParseMultiplicativeExpression(WayPointList wayPoints)
	{
        if (wayPoints.Count == 0)
			return ;

        WayPointList WayPointListBackup = WayPointListCache.Get();
        try
        {
            // The copy, not a move, keeps wayPoints populated for the first pass through the loop.
            WayPointListBackup.CopyFrom(wayPoints);

            AddWayNode(WayPointListBackup, 0);
            // The loop runs until wayPoints is empty. Paths still at one of the three operator
            // codes take another pass; the others depend on the calls inside to drop them.
            do
            {
                if (CheckLAToken(wayPoints, new int[] { 191, 182, 192 }))
                {
                    AddWayNode(wayPoints, 1);
                    ParseMultiplicativeOperator(wayPoints);
                    ParseWayPointPart(wayPoints);
                    ListAddWithWayNode(WayPointListBackup, wayPoints, 0);
                }
            }
            while (wayPoints.Count != 0);
            // The returned paths are the collected exits, one for each repetition count that
            // parsed.
            wayPoints.MoveFrom(WayPointListBackup);
        }
        finally
        {
            WayPointListCache.Put(WayPointListBackup);
        }
	}
	
	/// <summary>
	/// Three single-token alternatives: 182, 191 and 192, tagged 0, 1 and 2. These are the same
	/// codes the ParseMultiplicativeExpression loop checks.
	/// </summary>
	protected void  ParseMultiplicativeOperator(WayPointList wayPoints)
	{
        if (wayPoints.Count == 0)
			return ;

        WayPointList WayPointListBackup = WayPointListCache.Get();
        try
        {
            WayPointListBackup.MoveFrom(wayPoints);

            WayPointList ResultSet = WayPointListCache.Get();

            try
            {
                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                // Each check tests a single distinct code, so a path takes at most one branch.
                if (CheckLAToken(wayPoints, new int[] { 182 }))
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 182);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 191 }))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 191);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 192 }))
                {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 192);
                    ResultSet.AddFrom(wayPoints);
                }

                // returning MERGE of sequences
                wayPoints.MoveFrom(ResultSet);
                return ;
            }
            finally
            {
                WayPointListCache.Put(ResultSet);
            }
        }
        finally
        {
            WayPointListCache.Put(WayPointListBackup);
        }
	}
	
	/// <summary>
	/// Two alternatives, not a loop. Branch 0 consumes exactly one operator and one
	/// ParseWayPointPart; branch 1 hands the path to ParseWayPointMark. The lookahead lists share
	/// no code, so each path takes at most one branch.
	/// </summary>
	protected void  ParseConcatenationExpression(WayPointList wayPoints)
	{
        if (wayPoints.Count == 0)
			return ;

        WayPointList WayPointListBackup =WayPointListCache.Get();
        try
        {
            WayPointListBackup.MoveFrom(wayPoints);

            WayPointList ResultSet = WayPointListCache.Get();

            try
            {
                // access to subgraph
                wayPoints.CopyFrom(WayPointListBackup);
                // The three codes match ParseConcatenationOperator's alternatives, and none of
                // them appears in branch 1's list.
                if (CheckLAToken(wayPoints, new int[] { 188, 193, 189 }))
                {
                    AddWayNode(wayPoints, 0);
                    ParseConcatenationOperator(wayPoints);
                    ParseWayPointPart(wayPoints);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to subgraph
                wayPoints.CopyFrom(WayPointListBackup);
                // This list differs from the value lists used elsewhere in this code: it has no
                // 188, 189 or 193, so branch 1 cannot claim a path that starts with a
                // concatenation operator.
                if (CheckLAToken(wayPoints, new int[] { 48, 244, 246, 161, 249, 260, 245, 266, 28, 196, 253, 10,
                    231, 194, 258, 271, 72, 259, 8, 195, 5, 239, 93, 247, 34, 256, 262, 131, 227, 248, 264, 265, 149, 267, 211,
                    112, 71, 226, 178, 160, 241, 242, 3, 269, 255, 155, 4, 197, 49, 270, 111, 6, 238, 47, 2, 201, 7, 9, 268, 254,
                    243, 261, 263, 225, 165, 250, 251, 240, 252, 154, 199, 145, 257, 29, 202 }))
                {
                    AddWayNode(wayPoints, 1);
                    ParseWayPointMark(wayPoints);
                    ResultSet.AddFrom(wayPoints);
                }

                // returning MERGE of sequences
                wayPoints.MoveFrom(ResultSet);
                return ;
            }
            finally
            {
                WayPointListCache.Put(ResultSet);
            }
        }
        finally
        {
            WayPointListCache.Put(WayPointListBackup);
        }
	}
	
	/// <summary>
	/// Three single-token alternatives: 189, 188 and 193, tagged 0, 1 and 2 in that order.
	/// </summary>
	protected void  ParseConcatenationOperator(WayPointList wayPoints)
	{
        if (wayPoints.Count == 0)
			return ;

        WayPointList WayPointListBackup = WayPointListCache.Get();
        try
        {
            WayPointListBackup.MoveFrom(wayPoints);

            WayPointList ResultSet = WayPointListCache.Get();

            try
            {
                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                // Each check tests a single distinct code, so a path takes at most one branch.
                if (CheckLAToken(wayPoints, new int[] { 189 }))
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 189);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 188 }))
                {
                    AddWayNode(wayPoints, 1);
                    Expect(wayPoints, 188);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 193 }))
                {
                    AddWayNode(wayPoints, 2);
                    Expect(wayPoints, 193);
                    ResultSet.AddFrom(wayPoints);
                }

                // returning MERGE of sequences
                wayPoints.MoveFrom(ResultSet);
                return ;
            }
            finally
            {
                WayPointListCache.Put(ResultSet);
            }
        }
        finally
        {
            WayPointListCache.Put(WayPointListBackup);
        }
	}
	
	/// <summary>
	/// Sixteen alternatives tagged 0 to 15, with heavily overlapping lookaheads. 178 opens branches
	/// 0 and 4; 194 opens branches 9 to 12; 161 and 72 appear in the lists of branches 1, 2 and 3.
	/// Every matching branch runs from the same saved input and all survivors are merged, so one
	/// position can yield several paths.
	/// </summary>
	protected void  ParsePrimaryExpression(WayPointList wayPoints)
	{
        if (wayPoints.Count == 0)
			return ;

        WayPointList WayPointListBackup = WayPointListCache.Get();
        try
        {
            // The backup must stay untouched through all sixteen branches, because each one
            // restarts from it.
            WayPointListBackup.MoveFrom(wayPoints);

            WayPointList ResultSet = WayPointListCache.Get();

            try
            {
                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                // Branch 0 wraps a ParseWayPointValue between 178 and 179. Branch 4 wraps a
                // ParseWayPointList between the same two tokens, so a path at 178 tries both.
                if (CheckLAToken(wayPoints, new int[] { 178 }))
                {
                    AddWayNode(wayPoints, 0);
                    Expect(wayPoints, 178);
                    ParseWayPointValue(wayPoints);
                    Expect(wayPoints, 179);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                // Branches 1, 2 and 3 each have their own long lookahead list and share codes such
                // as 161 and 72. A path at such a code runs through all three called methods.
                if (CheckLAToken(wayPoints, new int[] { 3, 111, 6, 48, 231, 270, 93, 265, 267, 266, 271, 72, 268,
                    49, 161, 269, 165, 154, 155, 145, 2 }))
                {
                    AddWayNode(wayPoints, 1);
                    ParseWayPointEnd(wayPoints);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 262, 202, 201, 196, 260, 264, 263, 225, 4, 227, 161, 5,
                    199, 226, 72, 197, 261, 10, 195 }))
                {
                    AddWayNode(wayPoints, 2);
                    ParseWayPointRest(wayPoints);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 252, 262, 264, 34, 149, 112, 199, 259, 256, 248, 227, 201,
                    202, 243, 241, 261, 4, 211, 5, 240, 196, 251, 244, 245, 197, 247, 250, 258, 48, 47, 160, 131, 195, 253, 242,
                    246, 225, 255, 239, 161, 254, 71, 238, 257, 226, 260, 249, 263, 72 }))
                {
                    AddWayNode(wayPoints, 3);
                    ParseWayPointGroupEnd(wayPoints);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 178 }))
                {
                    AddWayNode(wayPoints, 4);
                    Expect(wayPoints, 178);
                    ParseWayPointList(wayPoints);
                    Expect(wayPoints, 179);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                // Branches 5 to 8 are each opened by a single code (28, 29, 71, 149), and each of
                // those codes also appears in the branch 3 list. A path at one of them can
                // therefore also survive through ParseWayPointGroupEnd.
                if (CheckLAToken(wayPoints, new int[] { 28 }))
                {
                    AddWayNode(wayPoints, 5);
                    ParseWayPointOrder(wayPoints);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 29 }))
                {
                    AddWayNode(wayPoints, 6);
                    ParseWayPointSet(wayPoints);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 71 }))
                {
                    AddWayNode(wayPoints, 7);
                    ParseWayPointMode(wayPoints);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 149 }))
                {
                    AddWayNode(wayPoints, 8);
                    ParseWayPointFlag(wayPoints);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                // Branches 9 to 12 share the single lookahead 194. Which of ParseWayPointNumber,
                // ParseWayPointString, ParseWayPointLimit and ParseWayPointTag contributes paths
                // rests entirely on what those calls leave alive.
                if (CheckLAToken(wayPoints, new int[] { 194 }))
                {
                    AddWayNode(wayPoints, 9);
                    ParseWayPointNumber(wayPoints);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 194 }))
                {
                    AddWayNode(wayPoints, 10);
                    ParseWayPointString(wayPoints);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 194 }))
                {
                    AddWayNode(wayPoints, 11);
                    ParseWayPointLimit(wayPoints);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 194 }))
                {
                    AddWayNode(wayPoints, 12);
                    ParseWayPointTag(wayPoints);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                // Branches 13 to 15 each accept one bare token (7, 8 or 9) and consume nothing
                // else.
                if (CheckLAToken(wayPoints, new int[] { 7 }))
                {
                    AddWayNode(wayPoints, 13);
                    Expect(wayPoints, 7);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 8 }))
                {
                    AddWayNode(wayPoints, 14);
                    Expect(wayPoints, 8);
                    ResultSet.AddFrom(wayPoints);
                }

                // access to OR sequence
                wayPoints.CopyFrom(WayPointListBackup);
                if (CheckLAToken(wayPoints, new int[] { 9 }))
                {
                    AddWayNode(wayPoints, 15);
                    Expect(wayPoints, 9);
                    ResultSet.AddFrom(wayPoints);
                }

                // returning MERGE of sequences
                wayPoints.MoveFrom(ResultSet);

                // wayPoints now holds every survivor of the sixteen branches. A path that matched
                // no lookahead contributes none.
                return;
            }
            finally
            {
                // The result list goes back to the cache before the backup, mirroring the nesting
                // of the two try blocks.
                WayPointListCache.Put(ResultSet);
            }
        }
        finally
        {
            WayPointListCache.Put(WayPointListBackup);
        }
    }

}
}
