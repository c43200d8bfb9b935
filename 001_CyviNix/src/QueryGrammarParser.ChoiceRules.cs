/*
 * Runs a multi-path grammar walk in which each rule method takes a WayPointList of current parse
 * positions, explores every branch whose lookahead check passes, and leaves in the same list the
 * positions reached afterwards. Choice rules save the entry positions in a pooled list, restore
 * them before each alternative, tag the branch with AddWayNode and its index, and merge each
 * branch's outcome into a second pooled list. Optional and repeated rules keep a copy tagged 0 for
 * the skip or exit path and add it back at the end. Every pooled list goes back to
 * WayPointListCache in a finally block.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

#pragma warning disable 162

internal partial class QueryGrammarParser : BaseParser {
	/// <summary>
	/// Tries both alternatives from the same entry positions rather than stopping at the first
	/// match, so e ends holding the union of whatever each branch reached.
	/// </summary>
	protected void ParseBinaryAlternatives(WayPointList e) {
		if (e.Count == 0)
			return;
		WayPointList list;
		WayPointList waypointList;

		// Pooled scratch lists; nesting the second try inside the first returns list to the cache
		// even if getting waypointList or a sub-parse throws.
		list = WayPointListCache.Get();
		try {
			// Saves the entry positions so each alternative can start again from them after an
			// earlier branch has advanced or emptied e.
			list.MoveFrom(e);
			waypointList = WayPointListCache.Get();
			try {
				// Restores the saved entry state; without this the second alternative would
				// continue from wherever the first one stopped.
				e.CopyFrom(list);
				if (CheckLAToken(e, 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 345, 22, 288, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 147, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 15)) {
					AddWayNode(e, 0);
					ParseSeparator(e);
					// Collects this branch's outcome; a branch whose lookahead check fails adds
					// nothing here.
					waypointList.AddFrom(e);
				}

				e.CopyFrom(list);
				// This list is the previous one plus 7, so for any lookahead in the first list
				// both branches run and both results are kept.
				if (CheckLAToken(e, 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 345, 22, 288, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 7, 147, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 15)) {
					AddWayNode(e, 1);
					ParseIntervalClause(e);
					waypointList.AddFrom(e);
				}

				// Hands the merged outcome back to the caller; if neither branch matched, e ends
				// empty, and later rules given that list return at their Count == 0 check.
				e.MoveFrom(waypointList);
			}
			finally {
				WayPointListCache.Put(waypointList);
			}
		}
		finally {
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Zero or more ParseLikeClause items with no separator between them; list gathers every point
	/// where the repetition may stop.
	/// </summary>
	protected void ParseRepeatedWayNodes(WayPointList e) {
		if (e.Count == 0)
			return;
		WayPointList list = WayPointListCache.Get();
		
		try {

			list.CopyFrom(e);
			// Tags the zero-item exit, so the caller keeps a path where nothing was repeated.
			AddWayNode(list, 0);
			
			do {
				if (CheckLAToken(e, 129, 267, 181, 56, 108, 123, 253)) {
					AddWayNode(e, 1);
					ParseLikeClause(e);
						// After each item the positions reached are added to list tagged 0, so
						// after two items list holds exits after zero, one and two items.
						ListAddWithWayNode(list, e, 0);
				}
			} while (e.Count != 0);
			e.MoveFrom(list);
		
		} finally {
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Alternative 0 needs token 254 first, while alternatives 1 and 2 both open with
	/// ParseOrderItem; the results of all matching branches are merged.
	/// </summary>
	protected void ParseThreeAlternatives(WayPointList e) {
		if (e.Count == 0)
			return;
		WayPointList list;
		WayPointList waypointList;

		list = WayPointListCache.Get();
		try {
			list.MoveFrom(e);
			waypointList = WayPointListCache.Get();
			try {
				e.CopyFrom(list);
				if (CheckLAToken(e, 254)) {
					AddWayNode(e, 0);
					Expect(e, 254);
					ParseTwoOptionalForms(e);
					waypointList.AddFrom(e);
				}

				e.CopyFrom(list);
				// Alternatives 1 and 2 share an identical lookahead list, so both always run
				// together and differ only in what follows ParseOrderItem: 1 adds a 254 … 255
				// group around ParseLimitClause, 2 goes straight to its suffix.
				if (CheckLAToken(e, 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 345, 22, 288, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 310, 147, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 15)) {
					AddWayNode(e, 1);
					ParseOrderItem(e);
					Expect(e, 254);
					ParseLimitClause(e);
					Expect(e, 255);
					ParseOptionalSuffixA(e);
					waypointList.AddFrom(e);
				}

				e.CopyFrom(list);
				if (CheckLAToken(e, 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 345, 22, 288, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 310, 147, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 15)) {
					AddWayNode(e, 2);
					ParseOrderItem(e);
					ParseOptionalSuffixB(e);
					waypointList.AddFrom(e);
				}

				e.MoveFrom(waypointList);
			}
			finally {
				WayPointListCache.Put(waypointList);
			}
		}
		finally {
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Token 254 appears in both lookahead lists, so on 254 both the ParseUnaryOperator form and
	/// the ParseWhereClause form are explored.
	/// </summary>
	protected void ParseTwoOptionalForms(WayPointList e) {
		if (e.Count == 0)
			return;
		WayPointList list;
		WayPointList waypointList;

		list = WayPointListCache.Get();
		try {
			list.MoveFrom(e);
			waypointList = WayPointListCache.Get();
			try {
				e.CopyFrom(list);
				if (CheckLAToken(e, 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 345, 22, 288, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 310, 254, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 147, 15)) {
					AddWayNode(e, 0);
					ParseUnaryOperator(e);
					Expect(e, 255);
					waypointList.AddFrom(e);
				}

				e.CopyFrom(list);
				if (CheckLAToken(e, 254, 186)) {
					AddWayNode(e, 1);
					ParseWhereClause(e);
					Expect(e, 255);
					ParseOptionalTailSuffix(e);
					waypointList.AddFrom(e);
				}

				e.MoveFrom(waypointList);
			}
			finally {
				WayPointListCache.Put(waypointList);
			}
		}
		finally {
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Optional rule: list keeps a copy tagged 0 as the skipped path, e takes the ParseHavingClause
	/// path tagged 1, and both are merged into e.
	/// </summary>
	protected void ParseOptionalTailSuffix(WayPointList e) {
		if (e.Count == 0)
			return;
		WayPointList list = WayPointListCache.Get();
		
		try {

			list.CopyFrom(e);
			// The skip path is tagged before parsing, so it survives even when the lookahead check
			// fails and e ends empty.
			AddWayNode(list, 0);
			
			if (CheckLAToken(e, 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 32, 22, 288, 345, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 147, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 15)) {
				AddWayNode(e, 1);
				ParseHavingClause(e);
			}
		// Merges the skipped path back in, so the caller continues from both the skipped and the
		// parsed outcomes.
		e.AddFrom(list);
		
		} finally {
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Same body as ParseOptionalTailSuffix: an optional ParseHavingClause, with a skip path always
	/// kept.
	/// </summary>
	protected void ParseOptionalSuffixA(WayPointList e) {
		if (e.Count == 0)
			return;
		WayPointList list = WayPointListCache.Get();
		
		try {

			list.CopyFrom(e);
			AddWayNode(list, 0);
			
			if (CheckLAToken(e, 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 32, 22, 288, 345, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 147, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 15)) {
				AddWayNode(e, 1);
				ParseHavingClause(e);
			}
		e.AddFrom(list);
		
		} finally {
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Same body as ParseOptionalTailSuffix and ParseOptionalSuffixA.
	/// </summary>
	protected void ParseOptionalSuffixB(WayPointList e) {
		if (e.Count == 0)
			return;
		WayPointList list = WayPointListCache.Get();
		
		try {

			list.CopyFrom(e);
			AddWayNode(list, 0);
			
			if (CheckLAToken(e, 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 32, 22, 288, 345, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 147, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 15)) {
				AddWayNode(e, 1);
				ParseHavingClause(e);
			}
		e.AddFrom(list);
		
		} finally {
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Three forms chosen by the first token: 253, 56 followed by 123, or an optional lead-in
	/// followed by 123; each one goes on to ParseCompareOperator.
	/// </summary>
	protected void ParseThreeForms(WayPointList e) {
		if (e.Count == 0)
			return;
		WayPointList list;
		WayPointList waypointList;

		list = WayPointListCache.Get();
		try {
			list.MoveFrom(e);
			waypointList = WayPointListCache.Get();
			try {
				e.CopyFrom(list);
				if (CheckLAToken(e, 253)) {
					AddWayNode(e, 0);
					Expect(e, 253);
					ParseCompareOperator(e);
					waypointList.AddFrom(e);
				}

				e.CopyFrom(list);
				if (CheckLAToken(e, 56)) {
					AddWayNode(e, 1);
					Expect(e, 56);
					Expect(e, 123);
					ParseCompareOperator(e);
					waypointList.AddFrom(e);
				}

				e.CopyFrom(list);
				// Token 123 is listed here because ParseOptionalLeadIn may consume nothing,
				// leaving 123 for the Expect that follows.
				if (CheckLAToken(e, 129, 267, 181, 108, 123)) {
					AddWayNode(e, 2);
					ParseOptionalLeadIn(e);
					Expect(e, 123);
					ParseCompareOperator(e);
					ParseBracketedList(e);
					Expect(e, 154);
					ParseSelectList(e);
					waypointList.AddFrom(e);
				}

				e.MoveFrom(waypointList);
			}
			finally {
				WayPointListCache.Put(waypointList);
			}
		}
		finally {
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Alternative 1 parses nothing: on lookahead 123 it only tags the path and passes the
	/// positions through, and ParseThreeForms then consumes that 123.
	/// </summary>
	protected void ParseOptionalLeadIn(WayPointList e) {
		if (e.Count == 0)
			return;
		WayPointList list;
		WayPointList waypointList;

		list = WayPointListCache.Get();
		try {
			list.MoveFrom(e);
			waypointList = WayPointListCache.Get();
			try {
				e.CopyFrom(list);
				if (CheckLAToken(e, 129, 267, 181, 108)) {
					AddWayNode(e, 0);
					ParseOptionalKeywordPair(e);
					waypointList.AddFrom(e);
				}

				e.CopyFrom(list);
				if (CheckLAToken(e, 123)) {
					AddWayNode(e, 1);
					waypointList.AddFrom(e);
				}

				e.MoveFrom(waypointList);
			}
			finally {
				WayPointListCache.Put(waypointList);
			}
		}
		finally {
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Either token 108 alone, or a keyword from ParseKeywordChoice followed by an optional 161.
	/// </summary>
	protected void ParseOptionalKeywordPair(WayPointList e) {
		if (e.Count == 0)
			return;
		WayPointList list;
		WayPointList waypointList;

		list = WayPointListCache.Get();
		try {
			list.MoveFrom(e);
			waypointList = WayPointListCache.Get();
			try {
				e.CopyFrom(list);
				if (CheckLAToken(e, 108)) {
					AddWayNode(e, 0);
					Expect(e, 108);
					waypointList.AddFrom(e);
				}

				e.CopyFrom(list);
				if (CheckLAToken(e, 129, 267, 181)) {
					AddWayNode(e, 1);
					ParseKeywordChoice(e);
					ParseOptionalBracketPair(e);
					waypointList.AddFrom(e);
				}

				e.MoveFrom(waypointList);
			}
			finally {
				WayPointListCache.Put(waypointList);
			}
		}
		finally {
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Exactly one keyword token, 129, 181 or 267, with branch indexes 0, 1 and 2 in that order.
	/// </summary>
	protected void ParseKeywordChoice(WayPointList e) {
		if (e.Count == 0)
			return;
		WayPointList list;
		WayPointList waypointList;

		list = WayPointListCache.Get();
		try {
			list.MoveFrom(e);
			waypointList = WayPointListCache.Get();
			try {
				e.CopyFrom(list);
				if (CheckLAToken(e, 129)) {
					AddWayNode(e, 0);
					Expect(e, 129);
					waypointList.AddFrom(e);
				}

				e.CopyFrom(list);
				if (CheckLAToken(e, 181)) {
					AddWayNode(e, 1);
					Expect(e, 181);
					waypointList.AddFrom(e);
				}

				e.CopyFrom(list);
				if (CheckLAToken(e, 267)) {
					AddWayNode(e, 2);
					Expect(e, 267);
					waypointList.AddFrom(e);
				}

				e.MoveFrom(waypointList);
			}
			finally {
				WayPointListCache.Put(waypointList);
			}
		}
		finally {
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Unlike the other optional rules, the skip path is tagged 0 only when the lookahead on list
	/// is 123, the token ParseThreeForms expects next; taking 161 is tagged 1.
	/// </summary>
	protected void ParseOptionalBracketPair(WayPointList e) {
		if (e.Count == 0)
			return;
		WayPointList list = WayPointListCache.Get();
		
		try {

			list.CopyFrom(e);
			if (CheckLAToken(list, 123)) {
				AddWayNode(list, 0);
			}
			
			if (CheckLAToken(e, 161)) {
				AddWayNode(e, 1);
				Expect(e, 161);
			}
		e.AddFrom(list);
		
		} finally {
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Optional ParseLikeClause list; the skip tag 0 depends on lookahead 154, which
	/// ParseThreeForms expects right after this rule.
	/// </summary>
	protected void ParseBracketedList(WayPointList e) {
		if (e.Count == 0)
			return;
		WayPointList list = WayPointListCache.Get();
		
		try {

			list.CopyFrom(e);
			if (CheckLAToken(list, 154)) {
				AddWayNode(list, 0);
			}
			
			if (CheckLAToken(e, 129, 267, 181, 56, 108, 123, 253)) {
				AddWayNode(e, 1);
				ParseLikeClause(e);
				ParseRepeatedBracketedList(e);
			}
		e.AddFrom(list);
		
		} finally {
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Repeats ParseLikeClause like ParseRepeatedWayNodes, but its zero-item exit is tagged only
	/// when the lookahead on list is 154.
	/// </summary>
	protected void ParseRepeatedBracketedList(WayPointList e) {
		if (e.Count == 0)
			return;
		WayPointList list = WayPointListCache.Get();
		
		try {

			list.CopyFrom(e);
			if (CheckLAToken(list, 154)) {
				AddWayNode(list, 0);
			}
			
			do {
				if (CheckLAToken(e, 129, 267, 181, 56, 108, 123, 253)) {
					AddWayNode(e, 1);
					ParseLikeClause(e);
						ListAddWithWayNode(list, e, 0);
				}
			} while (e.Count != 0);
			e.MoveFrom(list);
		
		} finally {
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Optional single token 32; the skip path is tagged 0 only when the lookahead on list falls in
	/// the long list, and e.AddFrom(list) merges it back either way.
	/// </summary>
	protected void ParseOptionalLeadOperand(WayPointList e) {
		if (e.Count == 0)
			return;
		WayPointList list = WayPointListCache.Get();
		
		try {

			list.CopyFrom(e);
			if (CheckLAToken(list, 17, 24, 291, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 345, 22, 288, 75, 25, 124, 241, 286, 248, 13, 18, 293, 19, 23, 245, 242, 4, 147, 289, 246, 11, 16, 285, 5, 176, 26, 247, 344, 15)) {
				AddWayNode(list, 0);
			}
			
			if (CheckLAToken(e, 32)) {
				AddWayNode(e, 1);
				Expect(e, 32);
			}
		e.AddFrom(list);
		
		} finally {
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Optional call tail: the skip path is always tagged 0, and the taken path parses a
	/// ParseSimpleTerm and then any further 253-separated terms.
	/// </summary>
	protected void ParseOptionalSuffixCall(WayPointList e) {
		if (e.Count == 0)
			return;
		WayPointList list = WayPointListCache.Get();
		
		try {

			list.CopyFrom(e);
			AddWayNode(list, 0);
			
			if (CheckLAToken(e, 345, 16, 288, 320, 23, 245, 335, 12, 347, 316, 147, 287, 181, 18, 289, 152, 25, 344, 1, 342, 341, 327, 332, 284, 361, 323, 14, 285, 124, 26, 247, 11, 254, 3, 150, 314, 87, 8, 312, 324, 349, 17, 244, 331, 321, 343, 248, 330, 337, 10, 246, 326, 328, 19, 2, 292, 318, 7, 274, 311, 176, 309, 214, 84, 243, 242, 340, 44, 329, 6, 291, 325, 241, 275, 15, 346, 290, 338, 4, 9, 75, 310, 336, 13, 5, 21, 313, 322, 24, 129, 283, 348, 350, 293, 339, 286, 119, 315, 22, 317, 319, 333, 54, 351, 334)) {
				AddWayNode(e, 1);
				ParseSimpleTerm(e);
				ParseRepeatedSuffixTerms(e);
			}
		e.AddFrom(list);
		
		} finally {
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Each repetition consumes 253 and then a ParseSimpleTerm, and every point reached is recorded
	/// in list as an exit tagged 0.
	/// </summary>
	protected void ParseRepeatedSuffixTerms(WayPointList e) {
		if (e.Count == 0)
			return;
		WayPointList list = WayPointListCache.Get();
		
		try {

			list.CopyFrom(e);
			AddWayNode(list, 0);
			
			do {
				if (CheckLAToken(e, 253)) {
					AddWayNode(e, 1);
					Expect(e, 253);
					ParseSimpleTerm(e);
						ListAddWithWayNode(list, e, 0);
				}
			} while (e.Count != 0);
			e.MoveFrom(list);
		
		} finally {
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// No token value appears in more than one of the three lookahead lists, so for a given
	/// lookahead at most one branch adds results.
	/// </summary>
	protected void ParseOperatorAlternatives(WayPointList e) {
		if (e.Count == 0)
			return;
		WayPointList list;
		WayPointList waypointList;

		list = WayPointListCache.Get();
		try {
			list.MoveFrom(e);
			waypointList = WayPointListCache.Get();
			try {
				e.CopyFrom(list);
				if (CheckLAToken(e, 4)) {
					AddWayNode(e, 0);
					Expect(e, 4);
					waypointList.AddFrom(e);
				}

				e.CopyFrom(list);
				if (CheckLAToken(e, 5)) {
					AddWayNode(e, 1);
					Expect(e, 5);
					waypointList.AddFrom(e);
				}

				e.CopyFrom(list);
				if (CheckLAToken(e, 17, 24, 290, 12, 87, 244, 287, 14, 309, 292, 214, 21, 243, 345, 22, 13, 288, 75, 25, 124, 241, 286, 248, 291, 18, 293, 19, 23, 245, 242, 147, 289, 246, 11, 16, 285, 176, 26, 247, 344, 15)) {
					AddWayNode(e, 2);
					ParseUpdateClause(e);
					waypointList.AddFrom(e);
				}

				e.MoveFrom(waypointList);
			}
			finally {
				WayPointListCache.Put(waypointList);
			}
		}
		finally {
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Same body as ParseRepeatedSuffixTerms: terms separated by 253, with an exit after each one.
	/// </summary>
	protected void ParseRepeatedTerms(WayPointList e) {
		if (e.Count == 0)
			return;
		WayPointList list = WayPointListCache.Get();
		
		try {

			list.CopyFrom(e);
			AddWayNode(list, 0);
			
			do {
				if (CheckLAToken(e, 253)) {
					AddWayNode(e, 1);
					Expect(e, 253);
					ParseSimpleTerm(e);
						ListAddWithWayNode(list, e, 0);
				}
			} while (e.Count != 0);
			e.MoveFrom(list);
		
		} finally {
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Each repetition is a sign token (31 or 269) followed by ParseSetValue; with zero pairs the
	/// positions pass through unchanged under tag 0.
	/// </summary>
	protected void ParseRepeatedPairedTerms(WayPointList e) {
		if (e.Count == 0)
			return;
		WayPointList list = WayPointListCache.Get();
		
		try {

			list.CopyFrom(e);
			AddWayNode(list, 0);
			
			do {
				if (CheckLAToken(e, 31, 269)) {
					AddWayNode(e, 1);
					ParseSignAlternatives(e);
					ParseSetValue(e);
						ListAddWithWayNode(list, e, 0);
				}
			} while (e.Count != 0);
			e.MoveFrom(list);
		
		} finally {
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Consumes exactly one of tokens 31 or 269, tagged 0 and 1.
	/// </summary>
	protected void ParseSignAlternatives(WayPointList e) {
		if (e.Count == 0)
			return;
		WayPointList list;
		WayPointList waypointList;

		list = WayPointListCache.Get();
		try {
			list.MoveFrom(e);
			waypointList = WayPointListCache.Get();
			try {
				e.CopyFrom(list);
				if (CheckLAToken(e, 31)) {
					AddWayNode(e, 0);
					Expect(e, 31);
					waypointList.AddFrom(e);
				}

				e.CopyFrom(list);
				if (CheckLAToken(e, 269)) {
					AddWayNode(e, 1);
					Expect(e, 269);
					waypointList.AddFrom(e);
				}

				e.MoveFrom(waypointList);
			}
			finally {
				WayPointListCache.Put(waypointList);
			}
		}
		finally {
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Alternative 0 is gated twice: the second lookahead token must not be one of the five listed,
	/// and the first must be 150.
	/// </summary>
	protected void ParseNegatedLookaheadChoice(WayPointList e) {
		if (e.Count == 0)
			return;
		WayPointList list;
		WayPointList waypointList;

		list = WayPointListCache.Get();
		try {
			list.MoveFrom(e);
			waypointList = WayPointListCache.Get();
			try {
				e.CopyFrom(list);
				if (CheckLA2NotToken(e, 130, 36, 105, 182, 172)) {
					if (CheckLAToken(e, 150)) {
						AddWayNode(e, 0);
						Expect(e, 150);
						ParseSetValue(e);
						waypointList.AddFrom(e);
					}
				}

				e.CopyFrom(list);
				// Alternative 1 has no lookahead check, so ParseCastTarget is always tried from
				// the entry positions, alongside alternative 0 whenever it applies.
				AddWayNode(e, 1);
				ParseCastTarget(e);
				waypointList.AddFrom(e);

				e.MoveFrom(waypointList);
			}
			finally {
				WayPointListCache.Put(waypointList);
			}
		}
		finally {
			WayPointListCache.Put(list);
		}
	}

	/// <summary>
	/// Alternative 0 always runs with no lookahead check; alternative 1 is added only on token 84
	/// and wraps ParseWhereClause in 254 … 255.
	/// </summary>
	protected void ParseTrailingCallForms(WayPointList e) {
		if (e.Count == 0)
			return;
		WayPointList list;
		WayPointList waypointList;

		list = WayPointListCache.Get();
		try {
			list.MoveFrom(e);
			waypointList = WayPointListCache.Get();
			try {
				e.CopyFrom(list);
				AddWayNode(e, 0);
				ParseLogicalPrefix(e);
				ParsePredicate(e);
				waypointList.AddFrom(e);

				e.CopyFrom(list);
				if (CheckLAToken(e, 84)) {
					AddWayNode(e, 1);
					Expect(e, 84);
					Expect(e, 254);
					ParseWhereClause(e);
					Expect(e, 255);
					waypointList.AddFrom(e);
				}

				e.MoveFrom(waypointList);
			}
			finally {
				WayPointListCache.Put(waypointList);
			}
		}
		finally {
			WayPointListCache.Put(list);
		}
	}
	
}
