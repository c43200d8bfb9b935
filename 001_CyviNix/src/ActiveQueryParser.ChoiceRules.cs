/*
 * Parses grammar choices and optional parts over a list of parallel parse states, so every reading
 * the lookahead allows is kept at once rather than picking one. Choice methods empty the caller's
 * list into a pooled snapshot, rebuild the list from it for each alternative, let each matching
 * alternative mark its index and consume its tokens, collect the survivors, and finally hand all
 * of them back. Optional methods copy the states into a pooled skip list, try the present form on
 * the caller's list, then append the skip copies so the absent and present readings both go on.
 * Every pooled list is returned to WayPointListCache in a finally block, inner list first.
 */
namespace CyviNix.SyveVio
{
internal partial class ActiveQueryParser : CyviNix.SyveVio.BaseParser {
    /// <summary>
    /// Chooses among six alternatives, each led by its own token. Alternatives 0 to 2 and 5 add an
    /// optional prefix and an optional suffix, alternative 3 has only a prefix, and alternative 4
    /// is the token alone.
    /// </summary>
    protected void ParseWayNodeGroup(CyviNix.SyveVio.WayPointList wayPoints) {
        // An empty list means no live states, so there is nothing to extend; returning here also
        // avoids taking two lists from the cache.
        if (wayPoints.Count == 0)
            return;
        // source holds the incoming states for the whole call, so every alternative starts from
        // the same states.
        CyviNix.SyveVio.WayPointList source = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
        try {
            // After this move, wayPoints is used only as scratch space for one branch at a time
            // until results are handed back at the end.
            source.MoveFrom(wayPoints);
            // results gathers the states left by every branch that matched. Branches are tested
            // with separate ifs rather than else-if, so two or more can contribute when their
            // tests both pass.
            CyviNix.SyveVio.WayPointList results = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
            try {
				// Resetting to the snapshot before each test is what keeps branches independent.
				// Without it, the second test would run on states already advanced past the first
				// branch's token.
				wayPoints.CopyFrom(source);
				if (CheckLAToken(wayPoints, new int[] { 116 }))
				{
					// The alternative index is recorded before any token is consumed, so states
					// that took different branches stay distinguishable afterwards.
					AddWayNode(wayPoints, 0);
					// Consumes the token that the lookahead test just checked, moving the states
					// past it.
					Expect(wayPoints, 116);
					ParseWayNodeOptionalPrefix(wayPoints);
					ParseWayNodeOptionalSuffix(wayPoints);
					// Appends this branch's survivors. The next reset overwrites wayPoints, so
					// anything not copied here would be lost.
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(source);
				if (CheckLAToken(wayPoints, new int[] { 192 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 192);
					ParseWayNodeOptionalPrefixB(wayPoints);
					ParseWayNodeOptionalSuffixB(wayPoints);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(source);
				if (CheckLAToken(wayPoints, new int[] { 254 }))
				{
					AddWayNode(wayPoints, 2);
					Expect(wayPoints, 254);
					ParseWayNodeOptionalPrefixC(wayPoints);
					ParseWayNodeOptionalSuffixC(wayPoints);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(source);
				if (CheckLAToken(wayPoints, new int[] { 375 }))
				{
					// Alternative 3 has no optional suffix after its prefix, unlike alternatives 0
					// to 2 and 5.
					AddWayNode(wayPoints, 3);
					Expect(wayPoints, 375);
					ParseWayNodeOptionalPrefixD(wayPoints);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(source);
				if (CheckLAToken(wayPoints, new int[] { 264 }))
				{
					// Alternative 4 is the bare token, with no optional parts.
					AddWayNode(wayPoints, 4);
					Expect(wayPoints, 264);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(source);
				if (CheckLAToken(wayPoints, new int[] { 479 }))
				{
					AddWayNode(wayPoints, 5);
					Expect(wayPoints, 479);
					// Alternative 5 pairs the prefix with suffix D, which expects 427 followed by
					// 264.
					ParseWayNodeOptionalPrefixE(wayPoints);
					ParseWayNodeOptionalSuffixD(wayPoints);
					results.AddFrom(wayPoints);
				}
                // Hands the merged states back before the finally block returns results to the
                // cache, which may reuse it. If no branch matched, nothing was added to results
                // here.
                wayPoints.MoveFrom(results);
            }
            finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(results); }
        }
        finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(source); }
    }

    /// <summary>
    /// Optional part led by token 485 and followed by a parenthesized expression. The skip reading
    /// is marked 0 and the present reading is marked 1.
    /// </summary>
    protected void ParseWayNodeOptionalPrefix(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0)
            return;
        // skipped is taken from the cache before the test so the absent reading can be built from
        // the untouched states.
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
        try {
            // The copy is made before anything is consumed. Copying later would give the skip
            // reading states that had already moved past the optional part.
            skipped.CopyFrom(wayPoints);
            // Only the copies get the skip mark, so the originals in wayPoints can still be marked
            // 1 if the lookahead matches.
            AddWayNode(skipped, 0);
            // The test runs on wayPoints, not on skipped, so the skip copies are never affected by
            // it.
            if (CheckLAToken(wayPoints, new int[] { 485 }))
            {
                AddWayNode(wayPoints, 1);
                ParseParenthesizedExpression(wayPoints);
            }
            // Joins both readings. With two incoming states, for example, two skip copies marked 0
            // are appended after whatever the present path left behind, so later tokens decide
            // which reading survives.
            wayPoints.AddFrom(skipped);
        }
        finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped); }
    }

    /// <summary>
    /// Optional suffix led by 427, followed by one of the three tokens that ParseWayNodeChoiceA
    /// accepts.
    /// </summary>
    protected void ParseWayNodeOptionalSuffix(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
        try {
            skipped.CopyFrom(wayPoints);
            AddWayNode(skipped, 0);
            if (CheckLAToken(wayPoints, new int[] { 427 }))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 427);
                // Runs the nested choice on the states that just consumed 427, so its alternative
                // marks come after this optional's mark 1.
                ParseWayNodeChoiceA(wayPoints);
            }
            wayPoints.AddFrom(skipped);
        }
        finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped); }
    }

    /// <summary>
    /// Three alternatives, each a single token: 192, 254 or 375, marked 0, 1 and 2.
    /// </summary>
    protected void ParseWayNodeChoiceA(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList source = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
        try {
            source.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList results = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
            try {
				// Resets before each test, as in ParseWayNodeGroup, so the three single-token
				// branches do not see each other's consumption.
				wayPoints.CopyFrom(source);
				if (CheckLAToken(wayPoints, new int[] { 192 }))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 192);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(source);
				if (CheckLAToken(wayPoints, new int[] { 254 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 254);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(source);
				if (CheckLAToken(wayPoints, new int[] { 375 }))
				{
					AddWayNode(wayPoints, 2);
					Expect(wayPoints, 375);
					results.AddFrom(wayPoints);
				}
                // With no match, nothing was added to results, so the nested choice contributes no
                // states back to the suffix.
                wayPoints.MoveFrom(results);
            }
            finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(results); }
        }
        finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(source); }
    }

    /// <summary>
    /// Same present-or-skip pattern as ParseWayNodeOptionalPrefix, led by 485 and followed by a
    /// parenthesized expression, but called from alternative 1 of the group.
    /// </summary>
    protected void ParseWayNodeOptionalPrefixB(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
        try {
            skipped.CopyFrom(wayPoints);
            AddWayNode(skipped, 0);
            if (CheckLAToken(wayPoints, new int[] { 485 }))
            {
                AddWayNode(wayPoints, 1);
                ParseParenthesizedExpression(wayPoints);
            }
            wayPoints.AddFrom(skipped);
        }
        finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped); }
    }

    /// <summary>
    /// Optional suffix for alternative 1 of the group. It is led by 427 and continues with
    /// ParseWayNodeChoiceB, which accepts only 254 or 375.
    /// </summary>
    protected void ParseWayNodeOptionalSuffixB(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
        try {
            skipped.CopyFrom(wayPoints);
            AddWayNode(skipped, 0);
            if (CheckLAToken(wayPoints, new int[] { 427 }))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 427);
                ParseWayNodeChoiceB(wayPoints);
            }
            wayPoints.AddFrom(skipped);
        }
        finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped); }
    }

    /// <summary>
    /// Two single-token alternatives, 254 marked 0 and 375 marked 1. These are the last two of the
    /// three tokens that ParseWayNodeChoiceA accepts.
    /// </summary>
    protected void ParseWayNodeChoiceB(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList source = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
        try {
            source.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList results = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
            try {
				wayPoints.CopyFrom(source);
				if (CheckLAToken(wayPoints, new int[] { 254 }))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 254);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(source);
				if (CheckLAToken(wayPoints, new int[] { 375 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 375);
					results.AddFrom(wayPoints);
				}
                wayPoints.MoveFrom(results);
            }
            finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(results); }
        }
        finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(source); }
    }

    /// <summary>
    /// Prefix for alternative 2 of the group, with the same 485-then-parenthesized-expression shape
    /// as the other prefixes.
    /// </summary>
    protected void ParseWayNodeOptionalPrefixC(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
        try {
            skipped.CopyFrom(wayPoints);
            AddWayNode(skipped, 0);
            if (CheckLAToken(wayPoints, new int[] { 485 }))
            {
                AddWayNode(wayPoints, 1);
                ParseParenthesizedExpression(wayPoints);
            }
            wayPoints.AddFrom(skipped);
        }
        finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped); }
    }

    /// <summary>
    /// Optional suffix for alternative 2. Instead of a nested choice, it needs the fixed pair 427
    /// then 375.
    /// </summary>
    protected void ParseWayNodeOptionalSuffixC(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
        try {
            skipped.CopyFrom(wayPoints);
            AddWayNode(skipped, 0);
            if (CheckLAToken(wayPoints, new int[] { 427 }))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 427);
                // The second Expect runs right after the first, so the present reading needs 375
                // immediately after 427.
                Expect(wayPoints, 375);
            }
            wayPoints.AddFrom(skipped);
        }
        finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped); }
    }

    /// <summary>
    /// Prefix for alternative 3 of the group. That alternative has no suffix, so this is its only
    /// optional part.
    /// </summary>
    protected void ParseWayNodeOptionalPrefixD(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
        try {
            skipped.CopyFrom(wayPoints);
            AddWayNode(skipped, 0);
            if (CheckLAToken(wayPoints, new int[] { 485 }))
            {
                AddWayNode(wayPoints, 1);
                ParseParenthesizedExpression(wayPoints);
            }
            wayPoints.AddFrom(skipped);
        }
        finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped); }
    }

    /// <summary>
    /// Prefix for alternative 5 of the group, with the same 485 test and parenthesized expression
    /// as the others.
    /// </summary>
    protected void ParseWayNodeOptionalPrefixE(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
        try {
            skipped.CopyFrom(wayPoints);
            AddWayNode(skipped, 0);
            if (CheckLAToken(wayPoints, new int[] { 485 }))
            {
                AddWayNode(wayPoints, 1);
                ParseParenthesizedExpression(wayPoints);
            }
            wayPoints.AddFrom(skipped);
        }
        finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped); }
    }

    /// <summary>
    /// Optional suffix for alternative 5: the fixed pair 427 then 264, marked 1 when present and 0
    /// when skipped.
    /// </summary>
    protected void ParseWayNodeOptionalSuffixD(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
        try {
            skipped.CopyFrom(wayPoints);
            AddWayNode(skipped, 0);
            if (CheckLAToken(wayPoints, new int[] { 427 }))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 427);
                Expect(wayPoints, 264);
            }
            wayPoints.AddFrom(skipped);
        }
        finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped); }
    }

    /// <summary>
    /// Four alternatives. The first three are chosen by lookahead lists of several codes and each
    /// continues with its own nested choice and optional tail; the fourth is 237 followed by 465.
    /// </summary>
    protected void ParseWayNodeChoiceC(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList source = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
        try {
            source.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList results = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
            try {
				wayPoints.CopyFrom(source);
				// The first three branches are chosen by lists rather than single tokens, and they
				// do not consume those tokens themselves. The tokens are left for the nested
				// choice that follows.
				if (CheckLAToken(wayPoints, new int[] { 65, 62 }))
				{
					AddWayNode(wayPoints, 0);
					ParseWayNodeChoiceD(wayPoints);
					ParseWayNodeOptionalTailA(wayPoints);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(source);
				if (CheckLAToken(wayPoints, new int[] { 65, 72 }))
				{
					AddWayNode(wayPoints, 1);
					ParseWayNodeChoiceE(wayPoints);
					ParseWayNodeOptionalTailB(wayPoints);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(source);
				// This list starts with the same codes as branch 0's list. Because these are
				// independent ifs, states that pass both tests produce readings from both branch 0
				// and branch 2 in results.
				if (CheckLAToken(wayPoints, new int[] { 65, 62, 465 }))
				{
					AddWayNode(wayPoints, 2);
					ParseWayNodeChoiceF(wayPoints);
					ParseWayNodeOptionalTailC(wayPoints);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(source);
				// Only this branch consumes its tokens directly, with 237 then 465.
				if (CheckLAToken(wayPoints, new int[] { 237 }))
				{
					AddWayNode(wayPoints, 3);
					Expect(wayPoints, 237);
					Expect(wayPoints, 465);
					results.AddFrom(wayPoints);
				}
                wayPoints.MoveFrom(results);
            }
            finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(results); }
        }
        finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(source); }
    }

    /// <summary>
    /// Two single-token alternatives: 62 marked 0 and 65 marked 1.
    /// </summary>
    protected void ParseWayNodeChoiceD(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList source = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
        try {
            source.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList results = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
            try {
				wayPoints.CopyFrom(source);
				if (CheckLAToken(wayPoints, new int[] { 62 }))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 62);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(source);
				if (CheckLAToken(wayPoints, new int[] { 65 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 65);
					results.AddFrom(wayPoints);
				}
                wayPoints.MoveFrom(results);
            }
            finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(results); }
        }
        finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(source); }
    }

    /// <summary>
    /// Optional tail after branch 0 of ParseWayNodeChoiceC, with the usual
    /// 485-then-parenthesized-expression shape.
    /// </summary>
    protected void ParseWayNodeOptionalTailA(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
        try {
            skipped.CopyFrom(wayPoints);
            AddWayNode(skipped, 0);
            if (CheckLAToken(wayPoints, new int[] { 485 }))
            {
                AddWayNode(wayPoints, 1);
                ParseParenthesizedExpression(wayPoints);
            }
            wayPoints.AddFrom(skipped);
        }
        finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped); }
    }

    /// <summary>
    /// Either 72 alone, marked 0, or the four-token run 65, 221, 285, marked 1.
    /// </summary>
    protected void ParseWayNodeChoiceE(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList source = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
        try {
            source.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList results = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
            try {
				wayPoints.CopyFrom(source);
				if (CheckLAToken(wayPoints, new int[] { 72 }))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 72);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(source);
				if (CheckLAToken(wayPoints, new int[] { 65 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 65);
					// The three Expects run in order, so branch 1 survives only where 65, 221 and
					// 285 follow one another.
					Expect(wayPoints, 221);
					Expect(wayPoints, 285);
					results.AddFrom(wayPoints);
				}
                wayPoints.MoveFrom(results);
            }
            finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(results); }
        }
        finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(source); }
    }

    /// <summary>
    /// Optional tail after branch 1 of ParseWayNodeChoiceC, with the same shape as the other
    /// 485-led tails.
    /// </summary>
    protected void ParseWayNodeOptionalTailB(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
        try {
            skipped.CopyFrom(wayPoints);
            AddWayNode(skipped, 0);
            if (CheckLAToken(wayPoints, new int[] { 485 }))
            {
                AddWayNode(wayPoints, 1);
                ParseParenthesizedExpression(wayPoints);
            }
            wayPoints.AddFrom(skipped);
        }
        finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped); }
    }

    /// <summary>
    /// Three alternatives: 62 then 468, 65 then 468, or 465 alone. The first two share their second
    /// token.
    /// </summary>
    protected void ParseWayNodeChoiceF(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList source = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
        try {
            source.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList results = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
            try {
				wayPoints.CopyFrom(source);
				if (CheckLAToken(wayPoints, new int[] { 62 }))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 62);
					Expect(wayPoints, 468);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(source);
				if (CheckLAToken(wayPoints, new int[] { 65 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 65);
					Expect(wayPoints, 468);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(source);
				if (CheckLAToken(wayPoints, new int[] { 465 }))
				{
					AddWayNode(wayPoints, 2);
					Expect(wayPoints, 465);
					results.AddFrom(wayPoints);
				}
                // With no match, nothing was added to results, so branch 2 of ParseWayNodeChoiceC
                // contributes no states.
                wayPoints.MoveFrom(results);
            }
            finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(results); }
        }
        finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(source); }
    }

    /// <summary>
    /// Optional tail after branch 2 of ParseWayNodeChoiceC, again led by 485.
    /// </summary>
    protected void ParseWayNodeOptionalTailC(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
        try {
            skipped.CopyFrom(wayPoints);
            AddWayNode(skipped, 0);
            if (CheckLAToken(wayPoints, new int[] { 485 }))
            {
                AddWayNode(wayPoints, 1);
                ParseParenthesizedExpression(wayPoints);
            }
            wayPoints.AddFrom(skipped);
        }
        finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped); }
    }

    /// <summary>
    /// Three alternatives: 180 with an optional tail, 237 followed by 466, or 466 with its own
    /// optional tail.
    /// </summary>
    protected void ParseWayNodeChoiceG(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList source = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
        try {
            source.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList results = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
            try {
				wayPoints.CopyFrom(source);
				if (CheckLAToken(wayPoints, new int[] { 180 }))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 180);
					ParseWayNodeOptionalTailD(wayPoints);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(source);
				if (CheckLAToken(wayPoints, new int[] { 237 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 237);
					// Branch 1 ends with 466, the same token that leads branch 2, so the two
					// branches differ only in whether 237 comes first.
					Expect(wayPoints, 466);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(source);
				if (CheckLAToken(wayPoints, new int[] { 466 }))
				{
					AddWayNode(wayPoints, 2);
					Expect(wayPoints, 466);
					ParseWayNodeOptionalTailE(wayPoints);
					results.AddFrom(wayPoints);
				}
                wayPoints.MoveFrom(results);
            }
            finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(results); }
        }
        finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(source); }
    }

    /// <summary>
    /// Optional tail after 180 in branch 0 of ParseWayNodeChoiceG.
    /// </summary>
    protected void ParseWayNodeOptionalTailD(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
        try {
            skipped.CopyFrom(wayPoints);
            AddWayNode(skipped, 0);
            if (CheckLAToken(wayPoints, new int[] { 485 }))
            {
                AddWayNode(wayPoints, 1);
                ParseParenthesizedExpression(wayPoints);
            }
            wayPoints.AddFrom(skipped);
        }
        finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped); }
    }

    /// <summary>
    /// Optional tail after 466 in branch 2 of ParseWayNodeChoiceG.
    /// </summary>
    protected void ParseWayNodeOptionalTailE(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
        try {
            skipped.CopyFrom(wayPoints);
            AddWayNode(skipped, 0);
            if (CheckLAToken(wayPoints, new int[] { 485 }))
            {
                AddWayNode(wayPoints, 1);
                ParseParenthesizedExpression(wayPoints);
            }
            wayPoints.AddFrom(skipped);
        }
        finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped); }
    }

    /// <summary>
    /// Three alternatives: 114 alone, 422 with two optional tails, or 423 with two optional groups.
    /// Each later part runs on the states left by the part before it.
    /// </summary>
    protected void ParseWayNodeChoiceH(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList source = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
        try {
            source.MoveFrom(wayPoints);
            CyviNix.SyveVio.WayPointList results = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
            try {
				wayPoints.CopyFrom(source);
				if (CheckLAToken(wayPoints, new int[] { 114 }))
				{
					AddWayNode(wayPoints, 0);
					Expect(wayPoints, 114);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(source);
				if (CheckLAToken(wayPoints, new int[] { 422 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 422);
					// The tails run in sequence, so ParseWayNodeOptionalTailG sees both readings
					// that ParseWayNodeOptionalTailF produced, present and skipped.
					ParseWayNodeOptionalTailF(wayPoints);
					ParseWayNodeOptionalTailG(wayPoints);
					results.AddFrom(wayPoints);
				}
				wayPoints.CopyFrom(source);
				if (CheckLAToken(wayPoints, new int[] { 423 }))
				{
					AddWayNode(wayPoints, 2);
					Expect(wayPoints, 423);
					ParseOptionalLeadingGroup(wayPoints);
					ParseOptionalGroupWithSuffix(wayPoints);
					results.AddFrom(wayPoints);
				}
                wayPoints.MoveFrom(results);
            }
            finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(results); }
        }
        finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(source); }
    }

    /// <summary>
    /// Differs from the other optional methods in one way: the skip copies get mark 0 only when
    /// their lookahead test on 486 and 475 passes.
    /// </summary>
    protected void ParseWayNodeOptionalTailF(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
        try {
            skipped.CopyFrom(wayPoints);
            // This test runs on skipped, not on wayPoints, so it decides only whether the skip
            // copies are marked.
            if (CheckLAToken(skipped, new int[] { 486, 475 }))
            {
                AddWayNode(skipped, 0);
            }
            if (CheckLAToken(wayPoints, new int[] { 485 }))
            {
                AddWayNode(wayPoints, 1);
                ParseParenthesizedExpression(wayPoints);
            }
            // Skip copies are appended whether or not they were marked, so copies that failed the
            // test join the list with no mark from this method.
            wayPoints.AddFrom(skipped);
        }
        finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped); }
    }

    /// <summary>
    /// The skip mark here depends on 486. The present reading is led by 475 and must then consume
    /// 475, 422 and 481 in that order.
    /// </summary>
    protected void ParseWayNodeOptionalTailG(CyviNix.SyveVio.WayPointList wayPoints) {
        if (wayPoints.Count == 0)
            return;
        CyviNix.SyveVio.WayPointList skipped = CyviNix.SyveVio.Helpers.WayPointListCache.Get(); 
        try {
            skipped.CopyFrom(wayPoints);
            if (CheckLAToken(skipped, new int[] { 486 }))
            {
                AddWayNode(skipped, 0);
            }
            // This test is separate from the skip test above, so a state can end up in both the
            // marked skip copy and the present path.
            if (CheckLAToken(wayPoints, new int[] { 475 }))
            {
                AddWayNode(wayPoints, 1);
                Expect(wayPoints, 475);
                Expect(wayPoints, 422);
                Expect(wayPoints, 481);
            }
            wayPoints.AddFrom(skipped);
        }
        finally { CyviNix.SyveVio.Helpers.WayPointListCache.Put(skipped); }
    }
}
}
