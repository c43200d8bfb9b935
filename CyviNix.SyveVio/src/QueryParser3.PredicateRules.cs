/*
 * A parser that follows every live parse path at once. Each method takes the current paths in a
 * WayPointList, advances them through one rule, and leaves the surviving paths in that same list
 * for the caller. Choices save the incoming paths, replay them for each alternative whose
 * lookahead check passes, and merge the results. Repetitions and optional parts keep paths that
 * stop early next to paths that go on, and AddWayNode marks each path with the index of the branch
 * it took. Every method returns at once on an empty list, and temporary lists come from
 * WayPointListCache and go back in finally blocks.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class QueryParser3 : BaseParser {
	/// <summary>
	/// Choice between an empty select list and a list that starts with ParseJoinPart and continues
	/// through ParseItemList. The empty branch exists only when AllowEmptySelectList is set. With
	/// the flag set and a lookahead in the large set, both branches run, so the caller gets paths
	/// that consumed nothing alongside paths that consumed the items.
	/// </summary>
	protected void ParseSelectList(WayPointList ways) {
		if (ways.Count == 0) {
			return;
		}
		// start keeps the incoming paths so that every alternative below restarts from the same
		// point via ways.CopyFrom(start), unaffected by what an earlier alternative consumed.
		var start = WayPointListCache.Get();
		try {
			start.MoveFrom(ways);
			// alternatives accumulates the paths each branch leaves behind and becomes the
			// method's result.
			var alternatives = WayPointListCache.Get();
			try {
				ways.CopyFrom(start);
				if (AllowEmptySelectList) {
					// Branch 0 consumes no token, so its paths are recorded at the position they
					// came in with.
					AddWayNode(ways, 0);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				// Branch 1 starts only when the next token is in this set. The first item comes
				// from ParseJoinPart and any further ones from ParseItemList.
				if (CheckLAToken(ways, new[] { 63, 134, 167, 75, 49, 99, 6, 204, 131, 216, 174, 52, 85, 9, 67, 158, 183, 7, 214, 166, 210, 177, 185, 153, 5, 148, 207, 14, 188, 160, 205, 76, 179, 3, 70, 12, 66, 141, 55, 105, 209, 190, 175, 161, 180, 178, 11, 16, 59, 187, 100, 2, 17, 147, 194, 64, 152, 193, 93, 165, 4, 53, 54, 98, 197, 171, 181, 164, 157, 191, 51, 90, 202, 94, 192, 199, 203, 13, 8, 156, 57, 184, 186, 162, 200, 84, 60, 213, 10, 65, 206, 78, 208, 69, 68, 27, 195, 142, 176, 101, 196, 103, 15, 106, 198, 159, 47, 163, 50, 155, 201, 189, 215, 212, 211, 182, 58 })) {
					AddWayNode(ways, 1);
					ParseJoinPart(ways);
					ParseItemList(ways);
					alternatives.AddFrom(ways);
				}
				// ways is replaced by the merged paths of the branches that ran, so the caller
				// continues from all of them.
				ways.MoveFrom(alternatives);
				return;
			} finally {
				// Pooled lists go back to the cache here, both after ways has taken the result and
				// when a nested parse throws.
				WayPointListCache.Put(alternatives);
			}
		} finally {
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// Parses only the repeated tail of a list: zero or more groups of token 25 followed by
	/// ParseJoinPart, with the first item left to the caller, as ParseSelectList does. result
	/// starts with the incoming paths marked with way node 0, which is the zero-repetition case.
	/// </summary>
	protected void ParseItemList(WayPointList ways) {
		if (ways.Count == 0) {
			return;
		}
		var result = WayPointListCache.Get();
		try {
			result.CopyFrom(ways);
			AddWayNode(result, 0);
			// Each pass takes one more group of 25 and an item. The loop has no exit other than
			// ways becoming empty.
			for (;;) {
				if (CheckLAToken(ways, new[] { 25 })) {
					AddWayNode(ways, 1);
					Expect(ways, 25);
					ParseJoinPart(ways);
					// Paths ending after this group are added to result under way node 0. For
					// input 25 a 25 b followed by another token, result gets paths ending before
					// the first 25, after a and after b.
					ListAddWithWayNode(result, ways, 0);
				}
				if (ways.Count == 0) {
					break;
				}
			}
			// The caller receives every stopping point collected in result, not only the longest
			// match.
			ways.MoveFrom(result);
		} finally {
			WayPointListCache.Put(result);
		}
	}

	/// <summary>
	/// Choice among twelve branches, each picked by its own leading token and recorded as way node
	/// 0 to 11. Most are fixed two-token sequences checked with Expect. Branch 0 after token 47
	/// defers to ParseComparisonOperator2, and branch 3 after token 50 defers to ParseNotModifier.
	/// Because the twelve leading tokens differ, a given path can pass the lookahead of at most one
	/// branch.
	/// </summary>
	protected void ParsePredicate(WayPointList ways) {
		if (ways.Count == 0) {
			return;
		}
		var start = WayPointListCache.Get();
		try {
			start.MoveFrom(ways);
			var alternatives = WayPointListCache.Get();
			try {
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 47 })) {
					AddWayNode(ways, 0);
					Expect(ways, 47);
					ParseComparisonOperator2(ways);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 29 })) {
					AddWayNode(ways, 1);
					Expect(ways, 29);
					Expect(ways, 45);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 49 })) {
					AddWayNode(ways, 2);
					Expect(ways, 49);
					Expect(ways, 33);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 50 })) {
					AddWayNode(ways, 3);
					Expect(ways, 50);
					ParseNotModifier(ways);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 51 })) {
					AddWayNode(ways, 4);
					Expect(ways, 51);
					Expect(ways, 48);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 52 })) {
					AddWayNode(ways, 5);
					Expect(ways, 52);
					Expect(ways, 2);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 53 })) {
					AddWayNode(ways, 6);
					Expect(ways, 53);
					Expect(ways, 29);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 54 })) {
					AddWayNode(ways, 7);
					Expect(ways, 54);
					Expect(ways, 2);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 55 })) {
					AddWayNode(ways, 8);
					Expect(ways, 55);
					Expect(ways, 56);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 57 })) {
					AddWayNode(ways, 9);
					Expect(ways, 57);
					Expect(ways, 56);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 58 })) {
					AddWayNode(ways, 10);
					Expect(ways, 58);
					Expect(ways, 56);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 59 })) {
					AddWayNode(ways, 11);
					Expect(ways, 59);
					Expect(ways, 60);
					alternatives.AddFrom(ways);
				}
				ways.MoveFrom(alternatives);
				return;
			} finally {
				WayPointListCache.Put(alternatives);
			}
		} finally {
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// Choice of exactly one of tokens 45, 33 or 48, recorded as way node 0, 1 or 2. It is used
	/// after token 47 in ParsePredicate.
	/// </summary>
	protected void ParseComparisonOperator2(WayPointList ways) {
		if (ways.Count == 0) {
			return;
		}
		var start = WayPointListCache.Get();
		try {
			start.MoveFrom(ways);
			var alternatives = WayPointListCache.Get();
			try {
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 45 })) {
					AddWayNode(ways, 0);
					Expect(ways, 45);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 33 })) {
					AddWayNode(ways, 1);
					Expect(ways, 33);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 48 })) {
					AddWayNode(ways, 2);
					Expect(ways, 48);
					alternatives.AddFrom(ways);
				}
				ways.MoveFrom(alternatives);
				return;
			} finally {
				WayPointListCache.Put(alternatives);
			}
		} finally {
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// Choice of token 33 or 48, recorded as way node 0 or 1. It is used after token 50 in
	/// ParsePredicate and is the same pair as ParseComparisonOperator2 without 45.
	/// </summary>
	protected void ParseNotModifier(WayPointList ways) {
		if (ways.Count == 0) {
			return;
		}
		var start = WayPointListCache.Get();
		try {
			start.MoveFrom(ways);
			var alternatives = WayPointListCache.Get();
			try {
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 33 })) {
					AddWayNode(ways, 0);
					Expect(ways, 33);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 48 })) {
					AddWayNode(ways, 1);
					Expect(ways, 48);
					alternatives.AddFrom(ways);
				}
				ways.MoveFrom(alternatives);
				return;
			} finally {
				WayPointListCache.Put(alternatives);
			}
		} finally {
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// Same repetition shape as ParseItemList, with token 25 as separator and ParseValue as
	/// element. result gathers the paths ending after zero, one or more groups, each marked with
	/// way node 0.
	/// </summary>
	protected void ParseExpressionList(WayPointList ways) {
		if (ways.Count == 0) {
			return;
		}
		var result = WayPointListCache.Get();
		try {
			result.CopyFrom(ways);
			AddWayNode(result, 0);
			for (;;) {
				if (CheckLAToken(ways, new[] { 25 })) {
					AddWayNode(ways, 1);
					Expect(ways, 25);
					ParseValue(ways);
					ListAddWithWayNode(result, ways, 0);
				}
				if (ways.Count == 0) {
					break;
				}
			}
			ways.MoveFrom(result);
		} finally {
			WayPointListCache.Put(result);
		}
	}

	/// <summary>
	/// Same repetition shape, with token 72 as separator and ParseArgumentList as element. Input 72
	/// x 72 y yields paths ending before, between and after both groups.
	/// </summary>
	protected void ParseKeywordList(WayPointList ways) {
		if (ways.Count == 0) {
			return;
		}
		var result = WayPointListCache.Get();
		try {
			result.CopyFrom(ways);
			AddWayNode(result, 0);
			for (;;) {
				if (CheckLAToken(ways, new[] { 72 })) {
					AddWayNode(ways, 1);
					Expect(ways, 72);
					ParseArgumentList(ways);
					ListAddWithWayNode(result, ways, 0);
				}
				if (ways.Count == 0) {
					break;
				}
			}
			ways.MoveFrom(result);
		} finally {
			WayPointListCache.Put(result);
		}
	}

	/// <summary>
	/// Choice between token 73 followed by ParseArgumentList, and ParseAlias.
	/// </summary>
	protected void ParseLikePredicate(WayPointList ways) {
		if (ways.Count == 0) {
			return;
		}
		var start = WayPointListCache.Get();
		try {
			start.MoveFrom(ways);
			var alternatives = WayPointListCache.Get();
			try {
				ways.CopyFrom(start);
				// Token 73 is also in branch 1's set, so branch 0 additionally requires
				// CheckLA2NotToken to pass for 18, 19 and 20. When that check fails, a path
				// starting with 73 can only go on through ParseAlias.
				if (CheckLA2NotToken(ways, new[] { 18, 19, 20 }) && CheckLAToken(ways, new[] { 73 })) {
					AddWayNode(ways, 0);
					Expect(ways, 73);
					ParseArgumentList(ways);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 63, 134, 105, 224, 157, 214, 73, 75, 49, 94, 6, 204, 20, 55, 222, 159, 52, 184, 220, 65, 9, 67, 158, 176, 7, 221, 166, 210, 131, 177, 153, 5, 148, 14, 99, 160, 211, 206, 76, 179, 147, 70, 175, 141, 57, 100, 219, 19, 165, 190, 69, 161, 217, 178, 167, 11, 183, 59, 187, 27, 3, 12, 194, 2, 152, 101, 93, 4, 53, 199, 98, 212, 197, 174, 171, 54, 193, 191, 218, 64, 185, 90, 202, 15, 77, 85, 192, 203, 13, 8, 188, 205, 209, 81, 186, 162, 223, 200, 84, 60, 216, 10, 213, 215, 208, 207, 68, 195, 18, 181, 196, 103, 66, 16, 106, 198, 156, 47, 163, 142, 50, 51, 155, 201, 189, 74, 180, 164, 78, 17, 182, 58 })) {
					AddWayNode(ways, 1);
					ParseAlias(ways);
					alternatives.AddFrom(ways);
				}
				ways.MoveFrom(alternatives);
				return;
			} finally {
				WayPointListCache.Put(alternatives);
			}
		} finally {
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// Choice among three forms: a ParseCombinedItem between tokens 27 and 28; a ParseUnaryOperator
	/// followed by ParseBooleanOperation; or token 81 followed by ParseSubExpression between 27 and
	/// 28.
	/// </summary>
	protected void ParseExpressionTerm(WayPointList ways) {
		if (ways.Count == 0) {
			return;
		}
		var start = WayPointListCache.Get();
		try {
			start.MoveFrom(ways);
			var alternatives = WayPointListCache.Get();
			try {
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 27 })) {
					AddWayNode(ways, 0);
					Expect(ways, 27);
					ParseCombinedItem(ways);
					Expect(ways, 28);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				// Token 27 is in this set too, so input starting with 27 runs both branch 0 and
				// branch 1, and the caller gets the paths of both readings.
				if (CheckLAToken(ways, new[] { 63, 134, 105, 224, 157, 214, 73, 75, 49, 94, 6, 204, 20, 55, 222, 159, 52, 184, 220, 65, 9, 67, 158, 176, 7, 221, 166, 210, 131, 177, 153, 5, 148, 14, 99, 160, 211, 206, 76, 179, 147, 70, 175, 141, 57, 100, 219, 19, 165, 190, 69, 161, 217, 178, 167, 11, 183, 59, 187, 27, 3, 12, 194, 2, 152, 101, 93, 4, 53, 199, 98, 212, 197, 174, 171, 54, 193, 191, 218, 64, 185, 90, 202, 15, 77, 85, 192, 203, 13, 8, 188, 205, 209, 186, 162, 223, 200, 84, 60, 216, 10, 213, 215, 208, 207, 68, 195, 18, 181, 196, 103, 66, 16, 106, 198, 156, 47, 163, 142, 50, 51, 155, 201, 189, 74, 180, 164, 78, 17, 182, 58 })) {
					AddWayNode(ways, 1);
					ParseUnaryOperator(ways);
					ParseBooleanOperation(ways);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				// Token 81 is absent from branch 1's set, so this branch alone handles it.
				if (CheckLAToken(ways, new[] { 81 })) {
					AddWayNode(ways, 2);
					Expect(ways, 81);
					Expect(ways, 27);
					ParseSubExpression(ways);
					Expect(ways, 28);
					alternatives.AddFrom(ways);
				}
				ways.MoveFrom(alternatives);
				return;
			} finally {
				WayPointListCache.Put(alternatives);
			}
		} finally {
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// Choice between consuming nothing and parsing one ParseValue. The empty branch exists only
	/// when fStrictLogicalExpressions is false, so in strict mode a value is always required here.
	/// </summary>
	protected void ParseUnaryOperator(WayPointList ways) {
		if (ways.Count == 0) {
			return;
		}
		var start = WayPointListCache.Get();
		try {
			start.MoveFrom(ways);
			var alternatives = WayPointListCache.Get();
			try {
				ways.CopyFrom(start);
				// This set equals the union of the tokens that begin ParseBooleanOperation's
				// branches, the call that follows in ParseExpressionTerm. For example, in
				// non-strict mode a path at token 77 skips the value and goes straight on to the
				// quantified comparison.
				if (!fStrictLogicalExpressions && CheckLAToken(ways, new[] { 73, 77, 19, 221, 90, 20, 18, 220, 74, 222, 224, 223, 218, 219, 217 })) {
					AddWayNode(ways, 0);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 63, 134, 105, 167, 75, 49, 94, 6, 204, 131, 159, 174, 52, 85, 65, 9, 67, 158, 183, 7, 214, 166, 210, 177, 153, 5, 148, 14, 99, 160, 211, 206, 207, 179, 147, 70, 157, 57, 100, 141, 55, 165, 190, 175, 161, 180, 178, 11, 184, 59, 187, 27, 3, 12, 194, 2, 152, 101, 93, 4, 53, 199, 98, 212, 197, 171, 54, 193, 76, 191, 64, 185, 202, 15, 192, 203, 13, 8, 188, 205, 209, 186, 162, 200, 84, 60, 216, 10, 213, 215, 208, 69, 68, 195, 142, 176, 181, 196, 103, 66, 16, 106, 198, 156, 47, 163, 50, 51, 155, 201, 189, 164, 78, 17, 182, 58 })) {
					AddWayNode(ways, 1);
					ParseValue(ways);
					alternatives.AddFrom(ways);
				}
				ways.MoveFrom(alternatives);
				return;
			} finally {
				WayPointListCache.Put(alternatives);
			}
		} finally {
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// Choice of what follows the left value: six branches, recorded as way node 0 to 5.
	/// </summary>
	protected void ParseBooleanOperation(WayPointList ways) {
		if (ways.Count == 0) {
			return;
		}
		var start = WayPointListCache.Get();
		try {
			start.MoveFrom(ways);
			var alternatives = WayPointListCache.Get();
			try {
				ways.CopyFrom(start);
				// Branch 0 exists only in non-strict mode: token 74 followed by
				// ParseSortDirection, which accepts 75 or 76.
				if (!fStrictLogicalExpressions && CheckLAToken(ways, new[] { 74 })) {
					AddWayNode(ways, 0);
					Expect(ways, 74);
					ParseSortDirection(ways);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				// Token 74 appears here as well, so with fStrictLogicalExpressions false a path at
				// 74 is carried through both branch 0 and branch 1.
				if (CheckLAToken(ways, new[] { 221, 223, 220, 74, 224, 217, 90, 218, 219, 222 })) {
					AddWayNode(ways, 1);
					ParseIdentifierList(ways);
					ParseOperatorTail(ways);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				// Token 77, then an optional 73 from ParseQuantifier, then one keyword from
				// ParseQuantifierKeyword.
				if (CheckLAToken(ways, new[] { 77 })) {
					AddWayNode(ways, 2);
					Expect(ways, 77);
					ParseQuantifier(ways);
					ParseQuantifierKeyword(ways);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				// Branches 3, 4 and 5 all accept 73 as first token, because their keyword (18, 19
				// or 20) may be preceded by an optional 73. On 73 all three start, and each then
				// Expects its own keyword.
				if (CheckLAToken(ways, new[] { 73, 18 })) {
					AddWayNode(ways, 3);
					ParseNotLikeKeyword(ways);
					Expect(ways, 18);
					ParseValue(ways);
					// ParseEscapeClause adds token 80 with a value, or nothing.
					ParseEscapeClause(ways);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				// Token 19, a ParseValue, token 72 and a second ParseValue, after the optional 73.
				if (CheckLAToken(ways, new[] { 73, 19 })) {
					AddWayNode(ways, 4);
					ParseBetweenKeyword(ways);
					Expect(ways, 19);
					ParseValue(ways);
					Expect(ways, 72);
					ParseValue(ways);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				// Token 20, then a ParseSubqueryOrList enclosed in 27 and 28, after the optional
				// 73.
				if (CheckLAToken(ways, new[] { 20, 73 })) {
					AddWayNode(ways, 5);
					ParseInKeyword(ways);
					Expect(ways, 20);
					Expect(ways, 27);
					ParseSubqueryOrList(ways);
					Expect(ways, 28);
					alternatives.AddFrom(ways);
				}
				ways.MoveFrom(alternatives);
				return;
			} finally {
				WayPointListCache.Put(alternatives);
			}
		} finally {
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// Choice of token 75 or 76, recorded as way node 0 or 1.
	/// </summary>
	protected void ParseSortDirection(WayPointList ways) {
		if (ways.Count == 0) {
			return;
		}
		var start = WayPointListCache.Get();
		try {
			start.MoveFrom(ways);
			var alternatives = WayPointListCache.Get();
			try {
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 75 })) {
					AddWayNode(ways, 0);
					Expect(ways, 75);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 76 })) {
					AddWayNode(ways, 1);
					Expect(ways, 76);
					alternatives.AddFrom(ways);
				}
				ways.MoveFrom(alternatives);
				return;
			} finally {
				WayPointListCache.Put(alternatives);
			}
		} finally {
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// Choice between a ParseValue and a ParseLimitClause, the latter started by token 82, 83 or
	/// 34.
	/// </summary>
	protected void ParseOperatorTail(WayPointList ways) {
		if (ways.Count == 0) {
			return;
		}
		var start = WayPointListCache.Get();
		try {
			start.MoveFrom(ways);
			var alternatives = WayPointListCache.Get();
			try {
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 63, 134, 105, 167, 75, 49, 94, 6, 204, 131, 159, 174, 52, 85, 65, 9, 67, 158, 183, 7, 214, 166, 210, 177, 153, 5, 148, 14, 99, 160, 211, 206, 207, 179, 147, 70, 157, 57, 100, 141, 55, 165, 190, 175, 161, 180, 178, 11, 184, 59, 187, 27, 3, 12, 194, 2, 152, 101, 93, 4, 53, 199, 98, 212, 197, 171, 54, 193, 76, 191, 64, 185, 202, 15, 192, 203, 13, 8, 188, 205, 209, 186, 162, 200, 84, 60, 216, 10, 213, 215, 208, 69, 68, 195, 142, 176, 181, 196, 103, 66, 16, 106, 198, 156, 47, 163, 50, 51, 155, 201, 189, 164, 78, 17, 182, 58 })) {
					AddWayNode(ways, 0);
					ParseValue(ways);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 82, 83, 34 })) {
					AddWayNode(ways, 1);
					ParseLimitClause(ways);
					alternatives.AddFrom(ways);
				}
				ways.MoveFrom(alternatives);
				return;
			} finally {
				WayPointListCache.Put(alternatives);
			}
		} finally {
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// Optional token 73. skipped is a copy of the incoming paths for the reading without 73,
	/// marked way node 0 only when the next token is one of the four that ParseQuantifierKeyword
	/// can accept. The reading with 73 is followed on ways itself.
	/// </summary>
	protected void ParseQuantifier(WayPointList ways) {
		if (ways.Count == 0) {
			return;
		}
		var skipped = WayPointListCache.Get();
		try {
			skipped.CopyFrom(ways);
			if (CheckLAToken(skipped, new[] { 76, 78, 75, 79 })) {
				AddWayNode(skipped, 0);
			}
			if (CheckLAToken(ways, new[] { 73 })) {
				AddWayNode(ways, 1);
				Expect(ways, 73);
			}
			// skipped's paths are appended to whatever ways holds after the 73 branch. On input 73
			// 78 the 73 path continues, while on input 78 alone the skip path does.
			ways.AddFrom(skipped);
		} finally {
			WayPointListCache.Put(skipped);
		}
	}

	/// <summary>
	/// One of tokens 78, 76, 75 or 79, recorded as way node 0 to 3. 78 is accepted for any
	/// ServerVersion; the other three only when ServerVersion is 9 or more. ParseQuantifier's skip
	/// check allows all four regardless of version, so below version 9 a path at 76 passes
	/// ParseQuantifier but finds only 78 accepted here.
	/// </summary>
	protected void ParseQuantifierKeyword(WayPointList ways) {
		if (ways.Count == 0) {
			return;
		}
		var start = WayPointListCache.Get();
		try {
			start.MoveFrom(ways);
			var alternatives = WayPointListCache.Get();
			try {
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 78 })) {
					AddWayNode(ways, 0);
					Expect(ways, 78);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if (ServerVersion >= 9 && CheckLAToken(ways, new[] { 76 })) {
					AddWayNode(ways, 1);
					Expect(ways, 76);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if (ServerVersion >= 9 && CheckLAToken(ways, new[] { 75 })) {
					AddWayNode(ways, 2);
					Expect(ways, 75);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if (ServerVersion >= 9 && CheckLAToken(ways, new[] { 79 })) {
					AddWayNode(ways, 3);
					Expect(ways, 79);
					alternatives.AddFrom(ways);
				}
				ways.MoveFrom(alternatives);
				return;
			} finally {
				WayPointListCache.Put(alternatives);
			}
		} finally {
			WayPointListCache.Put(start);
		}
	}

	/// <summary>
	/// Same optional-73 shape as ParseQuantifier. The skip path is allowed only when the next token
	/// is 18, the token the caller Expects next.
	/// </summary>
	protected void ParseNotLikeKeyword(WayPointList ways) {
		if (ways.Count == 0) {
			return;
		}
		var skipped = WayPointListCache.Get();
		try {
			skipped.CopyFrom(ways);
			if (CheckLAToken(skipped, new[] { 18 })) {
				AddWayNode(skipped, 0);
			}
			if (CheckLAToken(ways, new[] { 73 })) {
				AddWayNode(ways, 1);
				Expect(ways, 73);
			}
			ways.AddFrom(skipped);
		} finally {
			WayPointListCache.Put(skipped);
		}
	}

	/// <summary>
	/// Optional token 80 followed by a ParseValue. Unlike the other optional rules here, the skip
	/// path is marked way node 0 without any lookahead check, so it is kept whatever follows.
	/// </summary>
	protected void ParseEscapeClause(WayPointList ways) {
		if (ways.Count == 0) {
			return;
		}
		var skipped = WayPointListCache.Get();
		try {
			skipped.CopyFrom(ways);
			AddWayNode(skipped, 0);
			if (CheckLAToken(ways, new[] { 80 })) {
				AddWayNode(ways, 1);
				Expect(ways, 80);
				ParseValue(ways);
			}
			ways.AddFrom(skipped);
		} finally {
			WayPointListCache.Put(skipped);
		}
	}

	/// <summary>
	/// Optional 73 before token 19. The skip path is allowed only when 19 is next, matching the
	/// caller's Expect.
	/// </summary>
	protected void ParseBetweenKeyword(WayPointList ways) {
		if (ways.Count == 0) {
			return;
		}
		var skipped = WayPointListCache.Get();
		try {
			skipped.CopyFrom(ways);
			if (CheckLAToken(skipped, new[] { 19 })) {
				AddWayNode(skipped, 0);
			}
			if (CheckLAToken(ways, new[] { 73 })) {
				AddWayNode(ways, 1);
				Expect(ways, 73);
			}
			ways.AddFrom(skipped);
		} finally {
			WayPointListCache.Put(skipped);
		}
	}

	/// <summary>
	/// Optional 73 before token 20. The skip path is allowed only when 20 is next, matching the
	/// caller's Expect.
	/// </summary>
	protected void ParseInKeyword(WayPointList ways) {
		if (ways.Count == 0) {
			return;
		}
		var skipped = WayPointListCache.Get();
		try {
			skipped.CopyFrom(ways);
			if (CheckLAToken(skipped, new[] { 20 })) {
				AddWayNode(skipped, 0);
			}
			if (CheckLAToken(ways, new[] { 73 })) {
				AddWayNode(ways, 1);
				Expect(ways, 73);
			}
			ways.AddFrom(skipped);
		} finally {
			WayPointListCache.Put(skipped);
		}
	}

	/// <summary>
	/// Choice between a ParseSubExpression, started by 27 or 39, and a ParseOperand. Since 27 is in
	/// both sets, a path at 27 is followed through both.
	/// </summary>
	protected void ParseSubqueryOrList(WayPointList ways) {
		if (ways.Count == 0) {
			return;
		}
		var start = WayPointListCache.Get();
		try {
			start.MoveFrom(ways);
			var alternatives = WayPointListCache.Get();
			try {
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 27, 39 })) {
					AddWayNode(ways, 0);
					ParseSubExpression(ways);
					alternatives.AddFrom(ways);
				}
				ways.CopyFrom(start);
				if (CheckLAToken(ways, new[] { 63, 134, 105, 167, 75, 49, 94, 6, 204, 131, 159, 174, 52, 85, 65, 9, 67, 158, 183, 7, 214, 166, 210, 177, 153, 5, 148, 14, 99, 160, 211, 206, 207, 179, 147, 70, 157, 57, 100, 141, 55, 165, 190, 175, 161, 180, 178, 11, 184, 59, 187, 27, 3, 12, 194, 2, 152, 101, 93, 4, 53, 199, 98, 212, 197, 171, 54, 193, 76, 191, 64, 185, 202, 15, 192, 203, 13, 8, 188, 205, 209, 186, 162, 200, 84, 60, 216, 10, 213, 215, 208, 69, 68, 195, 142, 176, 181, 196, 103, 66, 16, 106, 198, 156, 47, 163, 50, 51, 155, 201, 189, 164, 78, 17, 182, 58 })) {
					AddWayNode(ways, 1);
					ParseOperand(ways);
					alternatives.AddFrom(ways);
				}
				ways.MoveFrom(alternatives);
				return;
			} finally {
				WayPointListCache.Put(alternatives);
			}
		} finally {
			WayPointListCache.Put(start);
		}
	}
}
}
