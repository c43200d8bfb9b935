/*
 * Grammar rules that follow every possible parse path at once, rather than a single token stream.
 * Each method receives a WayPointList of live positions and returns straight away when it is
 * empty. Otherwise it rents scratch lists from WayPointListCache and gives them back in finally
 * blocks, so the pool is refilled even if a sub-parse throws. Methods use three shapes. Choices
 * reset wayPoints to a saved copy before each branch and merge the branches that pass. Optionals
 * add a skip copy marked 0. Loops feed every pass's result into the saved list. AddWayNode tags
 * each path with the branch number it took.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class QueryGrammarParser2 : BaseParser {
	/// <summary>
	/// Choice between two branches: token 38 alone, or token 39 followed by a term and an optional
	/// parenthesized suffix. The if blocks are not chained with else, so a path whose lookahead
	/// passes both checks contributes to both. A branch whose check fails adds nothing to
	/// collected.
	/// </summary>
	protected void ParseOptionalTokenPairs(WayPointList wayPoints) {
		if (wayPoints.Count == 0) return;
		var oldPart = WayPointListCache.Get();
		try {
			// MoveFrom empties wayPoints into oldPart, so oldPart becomes the fixed starting set.
			// wayPoints is then used as a scratch list for each branch in turn.
			oldPart.MoveFrom(wayPoints);
			var collected = WayPointListCache.Get();
			try {
			// Each branch must start from the same positions. Without this reset, the second
			// branch would continue from where the first one ended.
			wayPoints.CopyFrom(oldPart);
			if (CheckLAToken(wayPoints, 38)) {
				AddWayNode(wayPoints, 0);
			Expect(wayPoints, 38);
			collected.AddFrom(wayPoints);

			}
			wayPoints.CopyFrom(oldPart);
			if (CheckLAToken(wayPoints, 39)) {
				AddWayNode(wayPoints, 1);
			Expect(wayPoints, 39);
			ParseTerm(wayPoints);
			ParseParenthesizedSuffix(wayPoints);
			collected.AddFrom(wayPoints);

			}
			// The merged results of every branch that passed become the method's output. If no
			// branch passed, nothing was collected.
			wayPoints.MoveFrom(collected);
		} finally { WayPointListCache.Put(collected); }
		} finally { WayPointListCache.Put(oldPart); }
	}
	/// <summary>
	/// Optional suffix of tokens 40, 41 and 1 in that order. The path that skips it is kept
	/// alongside the path that takes it.
	/// </summary>
	protected void ParseParenthesizedSuffix(WayPointList wayPoints) {
		if (wayPoints.Count == 0) return;
		var oldPart = WayPointListCache.Get();
		try {
		// oldPart holds the skip path and is tagged 0 before any token is consumed. wayPoints goes
		// on to try the suffix, tagged 1.
		oldPart.CopyFrom(wayPoints);
		AddWayNode(oldPart, 0);
			if (CheckLAToken(wayPoints, 40)) {
				AddWayNode(wayPoints, 1);
				Expect(wayPoints, 40);
				Expect(wayPoints, 41);
				Expect(wayPoints, 1);
			}
			// The output is the union of the paths through the suffix and the skip paths from
			// oldPart.
			wayPoints.AddFrom(oldPart);
		} finally { WayPointListCache.Put(oldPart); }
	}
	/// <summary>
	/// Optional ParseAndTerm, entered only when the lookahead is in the listed set. The skip path,
	/// tagged 0, is always kept.
	/// </summary>
	protected void ParseExpressionTail(WayPointList wayPoints) {
		if (wayPoints.Count == 0) return;
		var oldPart = WayPointListCache.Get();
		try {
		oldPart.CopyFrom(wayPoints);
		AddWayNode(oldPart, 0);
			if (CheckLAToken(wayPoints, new int[] { 148, 67, 46, 57, 200, 73, 129, 61, 9, 119, 146, 162, 143, 48, 49, 72, 150, 24, 4, 64, 154, 91, 151, 152, 63, 136, 50, 14, 141, 56, 13, 145, 52, 10, 198, 199, 153, 55, 6, 62, 5, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147 })) {
				AddWayNode(wayPoints, 1);
			ParseAndTerm(wayPoints);
			}
			wayPoints.AddFrom(oldPart);
		} finally { WayPointListCache.Put(oldPart); }
	}
	/// <summary>
	/// Zero or more repetitions of token 68 followed by a multiplicative expression. old starts
	/// with the zero-repetition paths, tagged 0.
	/// </summary>
	protected void ParseListWithSeparator(WayPointList wp)
	{
		if (wp.Count == 0) return;
		var old = WayPointListCache.Get();
		try
		{
			old.CopyFrom(wp);
			AddWayNode(old, 0);
			// Only an empty wp ends the loop. When the check fails, nothing else in the body
			// changes wp, so the loop ends only if CheckLAToken and Expect remove the paths that
			// cannot go on.
			do
			{
				if (CheckLAToken(wp, 68))
				{
					AddWayNode(wp, 1);
					Expect(wp, 68);
					ParseMultiplicative(wp);
					// The state after each pass is added to old, so old collects the paths after
					// 0, 1, 2 and more repetitions. wp keeps going for the next pass.
					ListAddWithWayNode(old, wp, 0);
				}
			} while (wp.Count != 0);
			// Every repetition count gathered in old becomes the result.
			wp.MoveFrom(old);
		}
		finally { WayPointListCache.Put(old); }
	}
	/// <summary>
	/// Zero or more repetitions of token 22 followed by a term, using the same loop shape as
	/// ParseListWithSeparator. The body is identical to ParseRepeatedAliasClause.
	/// </summary>
	protected void ParseRepeatedKeywordClause(WayPointList wayPoints) {
		if (wayPoints.Count == 0) return;
		var oldPart = WayPointListCache.Get();
		try {
		oldPart.CopyFrom(wayPoints);
		AddWayNode(oldPart, 0);
		do {
			if (CheckLAToken(wayPoints, 22)) {
				AddWayNode(wayPoints, 1);
			Expect(wayPoints, 22);
			ParseTerm(wayPoints);
			ListAddWithWayNode(oldPart, wayPoints, 0);
			}
		} while (wayPoints.Count != 0);
		wayPoints.MoveFrom(oldPart);
		} finally { WayPointListCache.Put(oldPart); }
	}
	/// <summary>
	/// Optional clause made of one ParseIsNullPredicate followed by ParseRepeatedDescendingItems.
	/// It is entered only when the lookahead is in the long set, and the skip path tagged 0 is kept
	/// either way.
	/// </summary>
	protected void ParseOptionalDescendingClause(WayPointList wayPoints) {
		if (wayPoints.Count == 0) return;
		var oldPart = WayPointListCache.Get();
		try {
		oldPart.CopyFrom(wayPoints);
		AddWayNode(oldPart, 0);
			if (CheckLAToken(wayPoints, new int[] { 159, 67, 8, 140, 90, 177, 203, 152, 10, 186, 91, 163, 122, 1, 92, 52, 49, 87, 65, 153, 149, 54, 202, 201, 184, 6, 189, 93, 94, 180, 146, 173, 14, 57, 12, 188, 144, 167, 24, 66, 171, 3, 169, 181, 190, 63, 9, 48, 5, 178, 192, 46, 13, 187, 194, 11, 75, 185, 81, 55, 72, 175, 199, 62, 168, 135, 143, 7, 50, 64, 60, 197, 56, 166, 165, 73, 182, 154, 141, 147, 204, 82, 195, 51, 136, 155, 193, 145, 47, 150, 170, 198, 179, 183, 200, 130, 44, 162, 164, 119, 196, 2, 172, 151, 174, 4, 176, 61, 129, 148, 191 })) {
				AddWayNode(wayPoints, 1);
			ParseIsNullPredicate(wayPoints);
			ParseRepeatedDescendingItems(wayPoints);
			}
			wayPoints.AddFrom(oldPart);
		} finally { WayPointListCache.Put(oldPart); }
	}
	/// <summary>
	/// Zero or more repetitions of token 22 followed by ParseIsNullPredicate. This completes the
	/// list started in ParseOptionalDescendingClause.
	/// </summary>
	protected void ParseRepeatedDescendingItems(WayPointList wayPoints) {
		if (wayPoints.Count == 0) return;
		var oldPart = WayPointListCache.Get();
		try {
		oldPart.CopyFrom(wayPoints);
		AddWayNode(oldPart, 0);
		do {
			if (CheckLAToken(wayPoints, 22)) {
				AddWayNode(wayPoints, 1);
			Expect(wayPoints, 22);
			ParseIsNullPredicate(wayPoints);
			ListAddWithWayNode(oldPart, wayPoints, 0);
			}
		} while (wayPoints.Count != 0);
		wayPoints.MoveFrom(oldPart);
		} finally { WayPointListCache.Put(oldPart); }
	}
	/// <summary>
	/// Twelve-way choice. Every branch starts with its own token and is tagged 0 to 11 in order.
	/// All branches are tried against the same saved start. For example, a path at token 48 passes
	/// only the check at tag 4, then must match 48 and 45. Branches 8, 9 and 10 all end by
	/// expecting 53.
	/// </summary>
	protected void ParseComparisonOperator(WayPointList wayPoints) {
		if (wayPoints.Count == 0) return;
		var oldPart = WayPointListCache.Get();
		try {
		oldPart.MoveFrom(wayPoints);
		var collected = WayPointListCache.Get();
		try {
			wayPoints.CopyFrom(oldPart);
			if (CheckLAToken(wayPoints, 44)) {
				AddWayNode(wayPoints, 0);
			Expect(wayPoints, 44);
			// After token 44, a single token 42, 30 or 45 is taken through ParseBetweenOperands.
			ParseBetweenOperands(wayPoints);
			collected.AddFrom(wayPoints);

			}
			wayPoints.CopyFrom(oldPart);
			if (CheckLAToken(wayPoints, 26)) {
				AddWayNode(wayPoints, 1);
			Expect(wayPoints, 26);
			Expect(wayPoints, 42);
			collected.AddFrom(wayPoints);

			}
			wayPoints.CopyFrom(oldPart);
			if (CheckLAToken(wayPoints, 46)) {
				AddWayNode(wayPoints, 2);
			Expect(wayPoints, 46);
			Expect(wayPoints, 30);
			collected.AddFrom(wayPoints);

			}
			wayPoints.CopyFrom(oldPart);
			if (CheckLAToken(wayPoints, 47)) {
				AddWayNode(wayPoints, 3);
			Expect(wayPoints, 47);
			// After token 47, token 30 or 45 is taken through ParseInverseOperator. This is a
			// subset of what branch 0 accepts after 44.
			ParseInverseOperator(wayPoints);
			collected.AddFrom(wayPoints);

			}
			wayPoints.CopyFrom(oldPart);
			if (CheckLAToken(wayPoints, 48)) {
				AddWayNode(wayPoints, 4);
			Expect(wayPoints, 48);
			Expect(wayPoints, 45);
			collected.AddFrom(wayPoints);

			}
			wayPoints.CopyFrom(oldPart);
			if (CheckLAToken(wayPoints, 49)) {
				AddWayNode(wayPoints, 5);
			Expect(wayPoints, 49);
			Expect(wayPoints, 1);
			collected.AddFrom(wayPoints);

			}
			wayPoints.CopyFrom(oldPart);
			if (CheckLAToken(wayPoints, 50)) {
				AddWayNode(wayPoints, 6);
			Expect(wayPoints, 50);
			Expect(wayPoints, 26);
			collected.AddFrom(wayPoints);

			}
			wayPoints.CopyFrom(oldPart);
			if (CheckLAToken(wayPoints, 51)) {
				AddWayNode(wayPoints, 7);
			Expect(wayPoints, 51);
			Expect(wayPoints, 1);
			collected.AddFrom(wayPoints);

			}
			wayPoints.CopyFrom(oldPart);
			if (CheckLAToken(wayPoints, 52)) {
				AddWayNode(wayPoints, 8);
			Expect(wayPoints, 52);
			Expect(wayPoints, 53);
			collected.AddFrom(wayPoints);

			}
			wayPoints.CopyFrom(oldPart);
			if (CheckLAToken(wayPoints, 54)) {
				AddWayNode(wayPoints, 9);
			Expect(wayPoints, 54);
			Expect(wayPoints, 53);
			collected.AddFrom(wayPoints);

			}
			wayPoints.CopyFrom(oldPart);
			if (CheckLAToken(wayPoints, 55)) {
				AddWayNode(wayPoints, 10);
			Expect(wayPoints, 55);
			Expect(wayPoints, 53);
			collected.AddFrom(wayPoints);

			}
			wayPoints.CopyFrom(oldPart);
			if (CheckLAToken(wayPoints, 56)) {
				AddWayNode(wayPoints, 11);
			Expect(wayPoints, 56);
			Expect(wayPoints, 57);
			collected.AddFrom(wayPoints);

			}
			wayPoints.MoveFrom(collected);
		} finally { WayPointListCache.Put(collected); }
		} finally { WayPointListCache.Put(oldPart); }
	}
	/// <summary>
	/// Choice of exactly one token: 42, 30 or 45, tagged 0, 1 and 2.
	/// </summary>
	protected void ParseBetweenOperands(WayPointList wayPoints) {
		if (wayPoints.Count == 0) return;
		var oldPart = WayPointListCache.Get();
		try {
		oldPart.MoveFrom(wayPoints);
		var collected = WayPointListCache.Get();
		try {
			wayPoints.CopyFrom(oldPart);
			if (CheckLAToken(wayPoints, 42)) {
				AddWayNode(wayPoints, 0);
			Expect(wayPoints, 42);
			collected.AddFrom(wayPoints);

			}
			wayPoints.CopyFrom(oldPart);
			if (CheckLAToken(wayPoints, 30)) {
				AddWayNode(wayPoints, 1);
			Expect(wayPoints, 30);
			collected.AddFrom(wayPoints);

			}
			wayPoints.CopyFrom(oldPart);
			if (CheckLAToken(wayPoints, 45)) {
				AddWayNode(wayPoints, 2);
			Expect(wayPoints, 45);
			collected.AddFrom(wayPoints);

			}
			wayPoints.MoveFrom(collected);
		} finally { WayPointListCache.Put(collected); }
		} finally { WayPointListCache.Put(oldPart); }
	}
	/// <summary>
	/// Choice of exactly one token, 30 or 45, tagged 0 and 1.
	/// </summary>
	protected void ParseInverseOperator(WayPointList wayPoints) {
		if (wayPoints.Count == 0) return;
		var oldPart = WayPointListCache.Get();
		try {
		oldPart.MoveFrom(wayPoints);
		var collected = WayPointListCache.Get();
		try {
			wayPoints.CopyFrom(oldPart);
			if (CheckLAToken(wayPoints, 30)) {
				AddWayNode(wayPoints, 0);
			Expect(wayPoints, 30);
			collected.AddFrom(wayPoints);

			}
			wayPoints.CopyFrom(oldPart);
			if (CheckLAToken(wayPoints, 45)) {
				AddWayNode(wayPoints, 1);
			Expect(wayPoints, 45);
			collected.AddFrom(wayPoints);

			}
			wayPoints.MoveFrom(collected);
		} finally { WayPointListCache.Put(collected); }
		} finally { WayPointListCache.Put(oldPart); }
	}
	/// <summary>
	/// Zero or more repetitions of token 22 followed by a term. The body matches
	/// ParseRepeatedKeywordClause line for line.
	/// </summary>
	protected void ParseRepeatedAliasClause(WayPointList wayPoints) {
		if (wayPoints.Count == 0) return;
		var oldPart = WayPointListCache.Get();
		try {
		oldPart.CopyFrom(wayPoints);
		AddWayNode(oldPart, 0);
		do {
			if (CheckLAToken(wayPoints, 22)) {
				AddWayNode(wayPoints, 1);
			Expect(wayPoints, 22);
			ParseTerm(wayPoints);
			ListAddWithWayNode(oldPart, wayPoints, 0);
			}
		} while (wayPoints.Count != 0);
		wayPoints.MoveFrom(oldPart);
		} finally { WayPointListCache.Put(oldPart); }
	}
	/// <summary>
	/// Zero or more repetitions of token 69 followed by ParseUnaryOperator, in the usual loop
	/// shape.
	/// </summary>
	protected void ParseRepeatedTokenClause(WayPointList wp)
	{
		if (wp.Count == 0) return;
		var old = WayPointListCache.Get();
		try
		{
			old.CopyFrom(wp);
			AddWayNode(old, 0);
			do
			{
				if (CheckLAToken(wp, 69))
				{
					AddWayNode(wp, 1);
					Expect(wp, 69);
					ParseUnaryOperator(wp);
					ListAddWithWayNode(old, wp, 0);

				}
			} while (wp.Count != 0);
			wp.MoveFrom(old);
		}
		finally { WayPointListCache.Put(old); }
	}
	/// <summary>
	/// Two-branch choice. Branch 0 is token 70 followed by a unary operator. Branch 1 is
	/// ParseIdentifierChain, gated by a set that also contains 70, 15, 16 and 17.
	/// </summary>
	protected void ParseNotPredicate(WayPointList wp)
	{
		if (wp.Count == 0) return;
		var old = WayPointListCache.Get();
		try
		{
			old.MoveFrom(wp);
			var collected = WayPointListCache.Get();
			try
			{
				wp.CopyFrom(old);
				// Branch 0 runs only when both this CheckLA2NotToken test on 15, 16 and 17 and the
				// token-70 check pass. Both branches are always tried, so this outer test is what
				// keeps some token-70 paths out of branch 0.
				if (CheckLA2NotToken(wp, new int[] { 15, 16, 17 }))
				{
					if (CheckLAToken(wp, 70))
					{
						AddWayNode(wp, 0);
						Expect(wp, 70);
						ParseUnaryOperator(wp);
						collected.AddFrom(wp);
					}
				}
				wp.CopyFrom(old);
				if (CheckLAToken(wp, new int[] { 151, 67, 8, 140, 90, 159, 171, 152, 87, 186, 10, 172, 61, 91, 92, 173, 209, 162, 153, 71, 177, 49, 81, 65, 48, 149, 196, 202, 211, 184, 6, 189, 93, 94, 180, 146, 75, 14, 57, 15, 183, 129, 210, 191, 55, 52, 24, 66, 197, 3, 205, 169, 181, 163, 201, 9, 188, 5, 178, 203, 46, 13, 187, 194, 16, 11, 122, 185, 199, 175, 72, 165, 62, 168, 135, 73, 7, 179, 208, 64, 1, 44, 56, 166, 60, 182, 154, 141, 147, 204, 82, 195, 148, 167, 206, 136, 155, 193, 145, 47, 150, 78, 170, 198, 74, 200, 51, 130, 54, 50, 192, 164, 119, 12, 2, 63, 143, 144, 174, 4, 176, 190, 70, 207, 212, 17 })) {
					AddWayNode(wp, 1);
					ParseIdentifierChain(wp);
					collected.AddFrom(wp);
				}
				wp.MoveFrom(collected);
			}
			finally { WayPointListCache.Put(collected); }
		}
		finally { WayPointListCache.Put(old); }
	}
	/// <summary>
	/// Three-branch choice. Branch 0 is token 24, a unary prefix, then 25. Branch 1 is an optional
	/// prefix followed by a like predicate. Branch 2 is token 78, then 24, a from-and tail, and 25.
	/// </summary>
	protected void ParseParenthesizedGroup(WayPointList wp)
	{
		if (wp.Count == 0) return;
		var old = WayPointListCache.Get();
		try
		{
			old.MoveFrom(wp);
			var collected = WayPointListCache.Get();
			try
			{
				wp.CopyFrom(old);
				if (CheckLAToken(wp, 24))
				{
					AddWayNode(wp, 0);
					Expect(wp, 24);
					ParseUnaryPrefix(wp);
					Expect(wp, 25);
					collected.AddFrom(wp);
				}
				wp.CopyFrom(old);
				// This set also contains 24. A path at token 24 is therefore tried in both branch
				// 0 and branch 1, and any results from each are merged.
				if (CheckLAToken(wp, new int[] { 151, 67, 8, 140, 90, 159, 171, 152, 87, 186, 10, 172, 61, 91, 92, 173, 209, 162, 153, 71, 177, 49, 81, 65, 48, 149, 196, 202, 211, 184, 6, 189, 93, 94, 180, 146, 75, 14, 57, 15, 183, 129, 210, 191, 55, 52, 24, 66, 197, 3, 205, 169, 181, 163, 201, 9, 188, 5, 178, 203, 46, 13, 187, 194, 16, 11, 122, 185, 199, 175, 72, 165, 62, 168, 135, 73, 7, 179, 208, 64, 1, 44, 56, 166, 60, 182, 154, 141, 147, 204, 82, 195, 148, 167, 206, 136, 155, 193, 145, 47, 150, 170, 198, 74, 200, 51, 130, 54, 50, 192, 164, 119, 12, 2, 63, 143, 144, 174, 4, 176, 190, 70, 207, 212, 17 })) {
					AddWayNode(wp, 1);
					ParseOptionalPrefix(wp);
					ParseLikePredicate(wp);
					collected.AddFrom(wp);
				}
				wp.CopyFrom(old);
				if (CheckLAToken(wp, 78))
				{
					AddWayNode(wp, 2);
					Expect(wp, 78);
					Expect(wp, 24);
					ParseFromAndTail(wp);
					Expect(wp, 25);
					collected.AddFrom(wp);
				}
				wp.MoveFrom(collected);
			}
			finally { WayPointListCache.Put(collected); }
		}
		finally { WayPointListCache.Put(old); }
	}
	/// <summary>
	/// Choice between an empty branch and a term. Branch 0 consumes nothing and only tags the path
	/// 0, so the following ParseLikePredicate can start at the same position.
	/// </summary>
	protected void ParseOptionalPrefix(WayPointList wp)
	{
		if (wp.Count == 0) return;
		var old = WayPointListCache.Get();
		try
		{
			old.MoveFrom(wp);
			var collected = WayPointListCache.Get();
			try
			{
				wp.CopyFrom(old);
				// When fStrictLogicalExpressions is set, the empty branch is never taken, and only
				// paths that can start a term get through.
				if (!fStrictLogicalExpressions && CheckLAToken(wp, new int[] { 212, 87, 70, 74, 206, 17, 15, 207, 16, 205, 210, 209, 211, 208, 71 }))
				{
					AddWayNode(wp, 0);
					collected.AddFrom(wp);
				}
				wp.CopyFrom(old);
				if (CheckLAToken(wp, new int[] { 159, 67, 8, 140, 90, 171, 152, 186, 10, 192, 61, 91, 173, 153, 92, 177, 49, 81, 65, 48, 149, 196, 184, 6, 189, 93, 94, 180, 172, 75, 14, 57, 183, 144, 52, 24, 66, 197, 3, 169, 181, 163, 201, 9, 188, 5, 178, 203, 46, 13, 187, 194, 11, 129, 146, 185, 199, 55, 72, 175, 202, 62, 168, 135, 73, 7, 50, 64, 1, 56, 166, 165, 60, 182, 154, 141, 147, 204, 82, 195, 167, 136, 155, 193, 145, 47, 150, 170, 198, 122, 179, 200, 51, 130, 54, 44, 162, 164, 119, 12, 2, 63, 143, 174, 4, 176, 190, 151, 148, 191 }))
				{
					AddWayNode(wp, 1);
					ParseTerm(wp);
					collected.AddFrom(wp);
				}
				wp.MoveFrom(collected);
			}
			finally { WayPointListCache.Put(collected); }
		}
		finally { WayPointListCache.Put(old); }
	}
	/// <summary>
	/// Six-branch choice, tagged 0 to 5. Some lookahead sets overlap: 71 appears in branches 0 and
	/// 1, and 70 in branches 3, 4 and 5. A path at such a token is run through every branch whose
	/// check it passes.
	/// </summary>
	protected void ParseLikePredicate(WayPointList wp)
	{
		if (wp.Count == 0) return;
		var old = WayPointListCache.Get();
		try
		{
			old.MoveFrom(wp);
			var collected = WayPointListCache.Get();
			try
			{
				wp.CopyFrom(old);
				// Like branch 0 of ParseOptionalPrefix, this branch is turned off when
				// fStrictLogicalExpressions is set. Token 71 then reaches only branch 1.
				if (!fStrictLogicalExpressions && CheckLAToken(wp, 71))
				{
					AddWayNode(wp, 0);
					Expect(wp, 71);
					ParseSignedSuffix(wp);
					collected.AddFrom(wp);
				}
				wp.CopyFrom(old);
				if (CheckLAToken(wp, new int[] { 212, 87, 206, 207, 205, 210, 209, 211, 208, 71 }))
				{
					AddWayNode(wp, 1);
					ParsePredicateSuffix(wp);
					ParseSelectOrNamedItem(wp);
					collected.AddFrom(wp);
				}
				wp.CopyFrom(old);
				if (CheckLAToken(wp, 74))
				{
					AddWayNode(wp, 2);
					Expect(wp, 74);
					ParseOptionalTokenPrefix(wp);
					ParseFourOptionalKeywords(wp);
					collected.AddFrom(wp);
				}
				wp.CopyFrom(old);
				// The check accepts 70 or 15. The later Expect on 15 then applies to whatever
				// ParseOptionalFifteenPrefix leaves in wp.
				if (CheckLAToken(wp, new int[] { 70, 15 }))
				{
					AddWayNode(wp, 3);
					ParseOptionalFifteenPrefix(wp);
					Expect(wp, 15);
					ParseTerm(wp);
					ParseSeventySevenSuffix(wp);
					collected.AddFrom(wp);
				}
				wp.CopyFrom(old);
				if (CheckLAToken(wp, new int[] { 16, 70 }))
				{
					AddWayNode(wp, 4);
					ParseOptionalSixteenPrefix(wp);
					Expect(wp, 16);
					ParseTerm(wp);
					// This shape is a term, token 69, then a second term, after the optional
					// prefix and token 16.
					Expect(wp, 69);
					ParseTerm(wp);
					collected.AddFrom(wp);
				}
				wp.CopyFrom(old);
				if (CheckLAToken(wp, new int[] { 70, 17 }))
				{
					AddWayNode(wp, 5);
					ParseOptionalSeventeenPrefix(wp);
					Expect(wp, 17);
					// Token 17 must be followed by 24, a multiplier-or-separator production, and
					// 25.
					Expect(wp, 24);
					ParseMultiplierOrSeparator(wp);
					Expect(wp, 25);
					collected.AddFrom(wp);
				}
				wp.MoveFrom(collected);
			}
			finally { WayPointListCache.Put(collected); }
		}
		finally { WayPointListCache.Put(old); }
	}
	/// <summary>
	/// Choice of exactly one token, 72 or 73, tagged 0 and 1. If neither check passes, nothing is
	/// collected.
	/// </summary>
	protected void ParseSignedSuffix(WayPointList wp)
	{
		if (wp.Count == 0) return;
		var old = WayPointListCache.Get();
		try
		{
			old.MoveFrom(wp);
			var collected = WayPointListCache.Get();
			try
			{
				wp.CopyFrom(old);
				if (CheckLAToken(wp, 72))
				{
					AddWayNode(wp, 0);
					Expect(wp, 72);
					collected.AddFrom(wp);
				}
				wp.CopyFrom(old);
				if (CheckLAToken(wp, 73))
				{
					AddWayNode(wp, 1);
					Expect(wp, 73);
					collected.AddFrom(wp);
				}
				wp.MoveFrom(collected);
			}
			finally { WayPointListCache.Put(collected); }
		}
		finally { WayPointListCache.Put(old); }
	}
}
