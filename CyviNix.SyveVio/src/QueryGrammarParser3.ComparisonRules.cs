/*
 * Runs the expression part of the query grammar over a set of parse paths held in a WayPointList,
 * using one rule method per grammar rule. Each method takes the list a and returns at once if it
 * is empty. Otherwise it leaves in a the paths the rule produced, so callers chain rules by
 * passing the same list along. Choices restart every branch from a saved copy and merge the output
 * of all branches whose CheckLAToken check passes. Optional parts keep both a skipped copy and a
 * taken copy, and repeated parts loop until a is empty. AddWayNode tags each path with the number
 * of the branch it took, and scratch lists come from WayPointListCache and are returned in finally
 * blocks, so they go back even when a call throws.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

#region QueryGrammarParser3
internal partial class QueryGrammarParser3 : BaseParser {
	/// <summary>
	/// Two branches: tag 0 goes to ParseUpdateStatement and tag 1 to ParseWayPointAtom. Each branch
	/// whose token set passes the check is parsed, not just the first one, and the outputs are
	/// merged.
	/// </summary>
	protected void ParseSignedTerm(WayPointList a) {
		if(a.Count == 0)
			return;

		// current keeps the starting paths so every branch can begin from the same point, and ret
		// gathers what each passing branch produces.
		WayPointList current = WayPointListCache.Get();
		try {
			current.MoveFrom(a);

			WayPointList ret = WayPointListCache.Get();
			try {
				a.CopyFrom(current);
				if (CheckLAToken(a, new int[] {186, 192, 46, 188, 185, 187, 117, 184, 218, 23, 103, 189, 190, 191})) {
					AddWayNode(a, 0);
					ParseUpdateStatement(a);

					ret.AddFrom(a);
				}
				
				// a must be reset here because the previous branch's parse has changed it. Without
				// this reset, the second branch would start from where the first one ended.
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {310, 226, 255, 140, 158, 282, 222, 138, 4, 290, 16, 311, 299, 261, 213, 309, 286, 164, 202, 291, 281, 225, 314, 196, 154, 172, 238, 20, 257, 312, 289, 285, 302, 14, 200, 304, 248, 165, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 307, 5, 292, 295, 264, 95, 201, 144, 313, 212, 297, 293, 256, 195, 305, 17, 308, 283, 211, 284, 287, 12, 13, 315, 15, 300, 161, 306, 296, 143, 198, 266, 303, 171, 294})) {
					AddWayNode(a, 1);
					ParseWayPointAtom(a);

					ret.AddFrom(a);
				}
				
				// a receives the merged output of the passing branches in branch order, and
				// anything left in a from the last attempt is replaced.
				a.MoveFrom(ret);
				return;
			} finally {
				// The finally blocks nest, so ret goes back to the cache before current. Neither
				// list may be kept or used after this method returns.
				WayPointListCache.Put(ret);
			}
		} finally {
			WayPointListCache.Put(current);
		}
	}
	/// <summary>
	/// Branch 0 consumes the single token 178. Branch 1 runs ParseColumnSuffix and then
	/// ParseFunctionPrefix on the same paths, so the suffix is handled before the prefix parse sees
	/// the input.
	/// </summary>
	protected void ParseTableReference(WayPointList a) {
		if(a.Count == 0)
			return;

		WayPointList current = WayPointListCache.Get();
		try {
			current.MoveFrom(a);

			WayPointList ret = WayPointListCache.Get();
			try {
				a.CopyFrom(current);
				if (CheckLAToken(a, new int[] {178})) {
					AddWayNode(a, 0);
					Expect(a, 178);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {276, 310, 226, 11, 185, 255, 140, 158, 282, 318, 222, 9, 133, 138, 4, 290, 16, 188, 311, 299, 261, 213, 69, 309, 286, 164, 202, 291, 281, 225, 320, 314, 196, 154, 319, 172, 238, 20, 257, 10, 312, 289, 285, 302, 14, 115, 200, 117, 304, 193, 248, 165, 190, 316, 288, 194, 150, 19, 223, 224, 175, 298, 301, 176, 18, 307, 46, 292, 295, 187, 132, 82, 184, 264, 95, 201, 174, 192, 144, 92, 110, 181, 206, 7, 317, 313, 212, 297, 293, 256, 195, 305, 103, 6, 17, 119, 308, 23, 189, 283, 173, 211, 5, 284, 287, 2, 186, 218, 12, 3, 217, 13, 315, 274, 15, 8, 300, 161, 306, 191, 296, 215, 143, 41, 198, 279, 266, 303, 214, 171, 294})) {
					AddWayNode(a, 1);
					ParseColumnSuffix(a);
					ParseFunctionPrefix(a);

					ret.AddFrom(a);
				}
				
				a.MoveFrom(ret);
				return;
			} finally {
				WayPointListCache.Put(ret);
			}
		} finally {
			WayPointListCache.Put(current);
		}
	}
	/// <summary>
	/// Optional part: next is a copy that skips the part and is tagged 0 only if its lookahead is
	/// in the long set. a takes the part, tagged 1, and both results are kept.
	/// </summary>
	protected void ParseColumnSuffix(WayPointList a) {
		if(a.Count == 0)
			return;

		WayPointList next = WayPointListCache.Get();
		try {
			next.CopyFrom(a);

			if (CheckLAToken(next, new int[] {276, 310, 226, 11, 185, 255, 140, 158, 282, 318, 222, 9, 23, 138, 4, 290, 16, 188, 311, 299, 261, 213, 69, 309, 286, 164, 202, 291, 281, 225, 320, 314, 196, 154, 319, 172, 238, 20, 257, 10, 312, 289, 285, 302, 14, 115, 200, 117, 304, 193, 248, 165, 190, 316, 288, 194, 150, 19, 223, 224, 175, 298, 301, 176, 18, 307, 5, 292, 295, 187, 132, 82, 133, 184, 264, 95, 201, 192, 144, 92, 110, 46, 181, 206, 7, 317, 313, 212, 297, 293, 256, 195, 305, 103, 6, 17, 308, 119, 189, 283, 173, 211, 174, 284, 287, 2, 186, 218, 12, 3, 217, 13, 315, 274, 15, 8, 300, 161, 306, 191, 296, 215, 143, 41, 198, 279, 266, 303, 214, 171, 294}))
			{
				AddWayNode(next, 0);

			}
			// Tokens 46 and 23 also appear in the skip set above. A path whose lookahead is 23 can
			// therefore both skip the part and enter ParseSortDirection, and both outcomes stay in
			// a.
			if (CheckLAToken(a, new int[] {46, 23})) {
				AddWayNode(a, 1);
				ParseSortDirection(a);
			}
			// The skipped paths are appended after the taken ones, so a ends up holding both
			// alternatives.
			a.AddFrom(next);
		} finally {
			WayPointListCache.Put(next);
		}
	}
	/// <summary>
	/// The two single-token branches, 23 tagged 0 and 46 tagged 1, match the {46, 23} check that
	/// ParseColumnSuffix makes before calling this method.
	/// </summary>
	protected void ParseSortDirection(WayPointList a) {
		if(a.Count == 0)
			return;

		WayPointList current = WayPointListCache.Get();
		try {
			current.MoveFrom(a);

			WayPointList ret = WayPointListCache.Get();
			try {
				a.CopyFrom(current);
				if (CheckLAToken(a, new int[] {23})) {
					AddWayNode(a, 0);
					Expect(a, 23);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {46})) {
					AddWayNode(a, 1);
					Expect(a, 46);

					ret.AddFrom(a);
				}
				
				a.MoveFrom(ret);
				return;
			} finally {
				WayPointListCache.Put(ret);
			}
		} finally {
			WayPointListCache.Put(current);
		}
	}
	/// <summary>
	/// The skipped copy is tagged 0 with no lookahead check, so a path that skips the group is
	/// always kept. The taken path must match 132, 2 and 133 in that order, with one Expect for
	/// each.
	/// </summary>
	protected void ParseParenthesizedList(WayPointList a) {
		if(a.Count == 0)
			return;

		WayPointList next = WayPointListCache.Get();
		try {
			next.CopyFrom(a);

			AddWayNode(next, 0);
			if (CheckLAToken(a, new int[] {132})) {
				AddWayNode(a, 1);
				Expect(a, 132);
				Expect(a, 2);
				Expect(a, 133);
			}
			a.AddFrom(next);
		} finally {
			WayPointListCache.Put(next);
		}
	}
	/// <summary>
	/// Branch 0 accepts any of 222 to 226 and hands the token to ParseRowsClause without consuming
	/// it here. Branch 1 consumes 221 and then parses an optional bracketed group.
	/// </summary>
	protected void ParseComparisonTail(WayPointList a) {
		if(a.Count == 0)
			return;

		WayPointList current = WayPointListCache.Get();
		try {
			current.MoveFrom(a);

			WayPointList ret = WayPointListCache.Get();
			try {
				a.CopyFrom(current);
				if (CheckLAToken(a, new int[] {223, 226, 225, 224, 222})) {
					AddWayNode(a, 0);
					ParseRowsClause(a);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {221})) {
					AddWayNode(a, 1);
					Expect(a, 221);
					ParseBracketedValues(a);

					ret.AddFrom(a);
				}
				
				a.MoveFrom(ret);
				return;
			} finally {
				WayPointListCache.Put(ret);
			}
		} finally {
			WayPointListCache.Put(current);
		}
	}
	/// <summary>
	/// Same shape as ParseParenthesizedList: the skip path is always kept, so after 221 in
	/// ParseComparisonTail the group 132, 2, 133 is optional.
	/// </summary>
	protected void ParseBracketedValues(WayPointList a) {
		if(a.Count == 0)
			return;

		WayPointList next = WayPointListCache.Get();
		try {
			next.CopyFrom(a);

			AddWayNode(next, 0);
			if (CheckLAToken(a, new int[] {132})) {
				AddWayNode(a, 1);
				Expect(a, 132);
				Expect(a, 2);
				Expect(a, 133);
			}
			a.AddFrom(next);
		} finally {
			WayPointListCache.Put(next);
		}
	}
	/// <summary>
	/// Twenty branches tagged 0 to 19, and their token sets do not overlap, so any one lookahead
	/// token appears in at most one set. Most branches are a single Expect. Branches 5, 6 and 7
	/// consume a token and then run ParsePredicateTail. Branch 3 calls ParsePredicateTail on 8 or 7
	/// without consuming a token first, and branch 8 passes 256 on to ParseInsertStatement. For
	/// example, lookahead 41 is found only in branch 5's set.
	/// </summary>
	protected void ParseComparisonOperator3(WayPointList a) {
		if(a.Count == 0)
			return;

		WayPointList current = WayPointListCache.Get();
		try {
			current.MoveFrom(a);

			WayPointList ret = WayPointListCache.Get();
			try {
				a.CopyFrom(current);
				if (CheckLAToken(a, new int[] {2})) {
					AddWayNode(a, 0);
					Expect(a, 2);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {3})) {
					AddWayNode(a, 1);
					Expect(a, 3);

					ret.AddFrom(a);
				}
				
				// Every branch restarts from current, so adding or reordering branches does not
				// change what the others see.
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {82})) {
					AddWayNode(a, 2);
					Expect(a, 82);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {8, 7})) {
					AddWayNode(a, 3);
					ParsePredicateTail(a);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {6})) {
					AddWayNode(a, 4);
					Expect(a, 6);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {41})) {
					AddWayNode(a, 5);
					Expect(a, 41);
					ParsePredicateTail(a);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {171})) {
					AddWayNode(a, 6);
					Expect(a, 171);
					ParsePredicateTail(a);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {255})) {
					AddWayNode(a, 7);
					Expect(a, 255);
					ParsePredicateTail(a);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {256})) {
					AddWayNode(a, 8);
					ParseInsertStatement(a);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {110})) {
					AddWayNode(a, 9);
					Expect(a, 110);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {317})) {
					AddWayNode(a, 10);
					Expect(a, 317);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {318})) {
					AddWayNode(a, 11);
					Expect(a, 318);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {319})) {
					AddWayNode(a, 12);
					Expect(a, 319);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {173})) {
					AddWayNode(a, 13);
					Expect(a, 173);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {320})) {
					AddWayNode(a, 14);
					Expect(a, 320);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {174})) {
					AddWayNode(a, 15);
					Expect(a, 174);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {115})) {
					AddWayNode(a, 16);
					Expect(a, 115);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {119})) {
					AddWayNode(a, 17);
					Expect(a, 119);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {238})) {
					AddWayNode(a, 18);
					Expect(a, 238);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {69})) {
					AddWayNode(a, 19);
					Expect(a, 69);

					ret.AddFrom(a);
				}
				
				// Only the passing branches added to ret, so the result holds at most one branch's
				// output for each distinct lookahead.
				a.MoveFrom(ret);
				return;
			} finally {
				WayPointListCache.Put(ret);
			}
		} finally {
			WayPointListCache.Put(current);
		}
	}
	/// <summary>
	/// Branch 0 covers the large token set through ParseParenExpression. Tokens 206 and 214 lead to
	/// ParseSubQueryCall and ParseAnalyticCall, tagged 1 and 2.
	/// </summary>
	protected void ParseValueExpression(WayPointList a) {
		if(a.Count == 0)
			return;

		WayPointList current = WayPointListCache.Get();
		try {
			current.MoveFrom(a);

			WayPointList ret = WayPointListCache.Get();
			try {
				a.CopyFrom(current);
				if (CheckLAToken(a, new int[] {310, 226, 14, 185, 255, 140, 46, 282, 222, 103, 4, 290, 16, 188, 311, 299, 218, 213, 309, 286, 164, 202, 291, 281, 211, 314, 196, 158, 154, 172, 238, 20, 195, 257, 312, 289, 285, 302, 307, 191, 200, 117, 304, 248, 165, 190, 316, 288, 194, 150, 19, 223, 224, 298, 301, 18, 5, 292, 295, 138, 264, 95, 201, 192, 144, 186, 313, 212, 297, 293, 256, 184, 305, 17, 225, 23, 189, 283, 187, 284, 287, 308, 12, 13, 315, 15, 300, 161, 306, 296, 143, 261, 198, 266, 303, 171, 294})) {
					AddWayNode(a, 0);
					ParseParenExpression(a);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {206})) {
					AddWayNode(a, 1);
					ParseSubQueryCall(a);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {214})) {
					AddWayNode(a, 2);
					ParseAnalyticCall(a);

					ret.AddFrom(a);
				}
				
				a.MoveFrom(ret);
				return;
			} finally {
				WayPointListCache.Put(ret);
			}
		} finally {
			WayPointListCache.Put(current);
		}
	}
	/// <summary>
	/// The skip copy is kept when the lookahead is 90 or 133. The taken path needs 229 and
	/// continues in ParseAliasDeclaration.
	/// </summary>
	protected void ParseNegatableSuffix(WayPointList a) {
		if(a.Count == 0)
			return;

		WayPointList next = WayPointListCache.Get();
		try {
			next.CopyFrom(a);

			if (CheckLAToken(next, new int[] {90, 133}))
			{
				AddWayNode(next, 0);

			}
			if (CheckLAToken(a, new int[] {229})) {
				AddWayNode(a, 1);
				ParseAliasDeclaration(a);
			}
			a.AddFrom(next);
		} finally {
			WayPointListCache.Put(next);
		}
	}
	/// <summary>
	/// The skip copy is kept on 133. The taken path needs 90 and runs ParseWayPointQualifier and
	/// then ParseLikeTail, so this tail can nest a further optional tail.
	/// </summary>
	protected void ParseBetweenTail(WayPointList a) {
		if(a.Count == 0)
			return;

		WayPointList next = WayPointListCache.Get();
		try {
			next.CopyFrom(a);

			if (CheckLAToken(next, new int[] {133}))
			{
				AddWayNode(next, 0);

			}
			if (CheckLAToken(a, new int[] {90})) {
				AddWayNode(a, 1);
				ParseWayPointQualifier(a);
				ParseLikeTail(a);
			}
			a.AddFrom(next);
		} finally {
			WayPointListCache.Put(next);
		}
	}
	/// <summary>
	/// The skip copy is kept on 133. On 100 or 228, ParseQuantifierKeyword consumes that token and
	/// ParseRangeCondition follows on the same paths.
	/// </summary>
	protected void ParseLikeTail(WayPointList a) {
		if(a.Count == 0)
			return;

		WayPointList next = WayPointListCache.Get();
		try {
			next.CopyFrom(a);

			if (CheckLAToken(next, new int[] {133}))
			{
				AddWayNode(next, 0);

			}
			if (CheckLAToken(a, new int[] {100, 228})) {
				AddWayNode(a, 1);
				ParseQuantifierKeyword(a);
				ParseRangeCondition(a);
			}
			a.AddFrom(next);
		} finally {
			WayPointListCache.Put(next);
		}
	}
	/// <summary>
	/// The branches for 100 and 228 mirror the check in ParseLikeTail, so this method only runs for
	/// paths that already passed it.
	/// </summary>
	protected void ParseQuantifierKeyword(WayPointList a) {
		if(a.Count == 0)
			return;

		WayPointList current = WayPointListCache.Get();
		try {
			current.MoveFrom(a);

			WayPointList ret = WayPointListCache.Get();
			try {
				a.CopyFrom(current);
				if (CheckLAToken(a, new int[] {100})) {
					AddWayNode(a, 0);
					Expect(a, 100);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {228})) {
					AddWayNode(a, 1);
					Expect(a, 228);

					ret.AddFrom(a);
				}
				
				a.MoveFrom(ret);
				return;
			} finally {
				WayPointListCache.Put(ret);
			}
		} finally {
			WayPointListCache.Put(current);
		}
	}
	/// <summary>
	/// Branch 0 is the two-bound form: it consumes 30, parses a range clause, consumes 25, then
	/// parses a second range clause. Branch 1 parses a single range clause, and token 30 is not in
	/// its set.
	/// </summary>
	protected void ParseRangeCondition(WayPointList a) {
		if(a.Count == 0)
			return;

		WayPointList current = WayPointListCache.Get();
		try {
			current.MoveFrom(a);

			WayPointList ret = WayPointListCache.Get();
			try {
				a.CopyFrom(current);
				if (CheckLAToken(a, new int[] {30})) {
					AddWayNode(a, 0);
					Expect(a, 30);
					ParseRangeClause(a);
					Expect(a, 25);
					ParseRangeClause(a);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {200, 310, 226, 11, 185, 255, 140, 313, 282, 318, 222, 9, 300, 138, 4, 290, 16, 283, 188, 311, 299, 261, 213, 69, 309, 286, 164, 202, 291, 281, 225, 314, 196, 158, 154, 194, 173, 320, 238, 20, 224, 257, 95, 293, 285, 302, 307, 191, 316, 117, 304, 193, 248, 165, 190, 256, 288, 19, 150, 40, 223, 312, 175, 298, 306, 46, 18, 301, 5, 292, 7, 187, 132, 82, 103, 184, 295, 264, 176, 172, 201, 192, 144, 92, 110, 315, 181, 276, 317, 274, 212, 14, 319, 115, 195, 305, 230, 6, 17, 308, 23, 189, 119, 279, 211, 174, 284, 287, 2, 186, 218, 12, 3, 217, 13, 289, 15, 8, 297, 10, 161, 296, 215, 143, 41, 198, 206, 266, 303, 214, 171, 294})) {
					AddWayNode(a, 1);
					ParseRangeClause(a);

					ret.AddFrom(a);
				}
				
				a.MoveFrom(ret);
				return;
			} finally {
				WayPointListCache.Put(ret);
			}
		} finally {
			WayPointListCache.Put(current);
		}
	}
	/// <summary>
	/// The skip copy is kept on 90. On 137 or 139, ParseNullKeyword consumes that one token.
	/// </summary>
	protected void ParseNullPredicateTail(WayPointList a) {
		if(a.Count == 0)
			return;

		WayPointList next = WayPointListCache.Get();
		try {
			next.CopyFrom(a);

			if (CheckLAToken(next, new int[] {90}))
			{
				AddWayNode(next, 0);

			}
			if (CheckLAToken(a, new int[] {137, 139})) {
				AddWayNode(a, 1);
				ParseNullKeyword(a);
			}
			a.AddFrom(next);
		} finally {
			WayPointListCache.Put(next);
		}
	}
	/// <summary>
	/// There are two single-token branches, and each matches one of the two tokens checked in
	/// ParseNullPredicateTail.
	/// </summary>
	protected void ParseNullKeyword(WayPointList a) {
		if(a.Count == 0)
			return;

		WayPointList current = WayPointListCache.Get();
		try {
			current.MoveFrom(a);

			WayPointList ret = WayPointListCache.Get();
			try {
				a.CopyFrom(current);
				if (CheckLAToken(a, new int[] {137})) {
					AddWayNode(a, 0);
					Expect(a, 137);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {139})) {
					AddWayNode(a, 1);
					Expect(a, 139);

					ret.AddFrom(a);
				}
				
				a.MoveFrom(ret);
				return;
			} finally {
				WayPointListCache.Put(ret);
			}
		} finally {
			WayPointListCache.Put(current);
		}
	}
	/// <summary>
	/// As in ParseParenthesizedList, the skipped copy is always kept. The taken path must match 227
	/// and 132, then ParseAliasDeclaration, then 133, in that order.
	/// </summary>
	protected void ParseCastExpression(WayPointList a) {
		if(a.Count == 0)
			return;

		WayPointList next = WayPointListCache.Get();
		try {
			next.CopyFrom(a);

			AddWayNode(next, 0);
			if (CheckLAToken(a, new int[] {227})) {
				AddWayNode(a, 1);
				Expect(a, 227);
				Expect(a, 132);
				ParseAliasDeclaration(a);
				Expect(a, 133);
			}
			a.AddFrom(next);
		} finally {
			WayPointListCache.Put(next);
		}
	}
	/// <summary>
	/// Branch 0 takes three operands separated by 277 and 112, then searched when clauses. Branch 1
	/// starts with 277, parses a ParseWayPointSpec and an operand, then simple when clauses. Token
	/// 277 is not in branch 0's set.
	/// </summary>
	protected void ParseCaseExpression(WayPointList a) {
		if(a.Count == 0)
			return;

		WayPointList current = WayPointListCache.Get();
		try {
			current.MoveFrom(a);

			WayPointList ret = WayPointListCache.Get();
			try {
				a.CopyFrom(current);
				if (CheckLAToken(a, new int[] {200, 310, 226, 11, 185, 255, 140, 313, 282, 318, 222, 9, 300, 138, 4, 290, 16, 283, 188, 311, 299, 261, 213, 69, 309, 286, 164, 202, 291, 281, 225, 314, 196, 158, 154, 173, 320, 238, 20, 224, 257, 95, 293, 285, 302, 307, 191, 316, 117, 304, 193, 248, 165, 190, 256, 288, 194, 150, 19, 223, 312, 175, 298, 306, 46, 18, 301, 5, 292, 7, 187, 132, 82, 184, 295, 264, 176, 172, 201, 192, 144, 92, 110, 315, 181, 276, 317, 274, 212, 14, 319, 115, 195, 305, 103, 6, 17, 308, 23, 189, 119, 279, 211, 174, 284, 287, 2, 186, 218, 12, 3, 217, 13, 289, 15, 8, 297, 10, 161, 296, 215, 143, 41, 198, 206, 266, 303, 214, 171, 294})) {
					AddWayNode(a, 0);
					ParseWayPointOperand(a);
					Expect(a, 277);
					ParseWayPointOperand(a);
					Expect(a, 112);
					ParseWayPointOperand(a);
					ParseSearchedWhenClauses(a);

					ret.AddFrom(a);
				}
				
				a.CopyFrom(current);
				
				if (CheckLAToken(a, new int[] {277})) {
					AddWayNode(a, 1);
					Expect(a, 277);
					ParseWayPointSpec(a);
					Expect(a, 112);
					ParseWayPointOperand(a);
					ParseSimpleWhenClauses(a);

					ret.AddFrom(a);
				}
				
				a.MoveFrom(ret);
				return;
			} finally {
				WayPointListCache.Put(ret);
			}
		} finally {
			WayPointListCache.Put(current);
		}
	}
	/// <summary>
	/// next holds the paths that leave the clause list. It starts as a copy of the input, tagged 0
	/// when the lookahead is 48 or 278, the tokens that ParseElseClause checks.
	/// </summary>
	protected void ParseSearchedWhenClauses(WayPointList a) {
		if(a.Count == 0)
			return;

		WayPointList next = WayPointListCache.Get();
		try {
			next.CopyFrom(a);

			if (CheckLAToken(next, new int[] {48, 278}))
			{
				AddWayNode(next, 0);

			}
			// The body runs at least once. Each pass that sees 277 parses a 277, operand, 112,
			// operand clause and passes next and a to ListAddWithWayNode. The loop stops only when
			// a is empty, so the calls in the body must eventually empty it or the loop never
			// ends.
			do {
				if (CheckLAToken(a, new int[] {277})) {
					AddWayNode(a, 1);
					Expect(a, 277);
					ParseWayPointOperand(a);
					Expect(a, 112);
					ParseWayPointOperand(a);
					ListAddWithWayNode(next, a, 0);
				}
			} while (a.Count != 0);
			// a is empty at this point, so the result is exactly what next gathered.
			a.MoveFrom(next);
		} finally {
			WayPointListCache.Put(next);
		}
	}
	/// <summary>
	/// Same loop as ParseSearchedWhenClauses, except that the part between 277 and 112 is parsed by
	/// ParseWayPointSpec instead of ParseWayPointOperand.
	/// </summary>
	protected void ParseSimpleWhenClauses(WayPointList a) {
		if(a.Count == 0)
			return;

		WayPointList next = WayPointListCache.Get();
		try {
			next.CopyFrom(a);

			if (CheckLAToken(next, new int[] {48, 278}))
			{
				AddWayNode(next, 0);

			}
			do {
				if (CheckLAToken(a, new int[] {277})) {
					AddWayNode(a, 1);
					Expect(a, 277);
					ParseWayPointSpec(a);
					Expect(a, 112);
					ParseWayPointOperand(a);
					ListAddWithWayNode(next, a, 0);
				}
			} while (a.Count != 0);
			a.MoveFrom(next);
		} finally {
			WayPointListCache.Put(next);
		}
	}
	/// <summary>
	/// The skip copy is kept on 278. The taken path needs 48 followed by one operand, and the
	/// skipped and taken paths are merged.
	/// </summary>
	protected void ParseElseClause(WayPointList a) {
		if(a.Count == 0)
			return;

		WayPointList next = WayPointListCache.Get();
		try {
			next.CopyFrom(a);

			if (CheckLAToken(next, new int[] {278}))
			{
				AddWayNode(next, 0);

			}
			if (CheckLAToken(a, new int[] {48})) {
				AddWayNode(a, 1);
				Expect(a, 48);
				ParseWayPointOperand(a);
			}
			a.AddFrom(next);
		} finally {
			WayPointListCache.Put(next);
		}
	}
}
#endregion
}
