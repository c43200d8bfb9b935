/*
 * Parses the small optional, repeated and alternative parts of a query grammar. It passes a
 * WayPointList, a set of live parse paths, through each rule, so several readings of the input can
 * be followed at once. Each method returns at once on an empty list and borrows scratch lists from
 * WayPointListCache, returning them in finally. It tags the branch each path takes with AddWayNode
 * and that branch's index. Optional parts merge a skipped copy with the paths that took the
 * branch; alternatives restart every branch from the same saved input and keep all that succeed;
 * repetitions collect an exit point before and after each pass.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class QueryGrammarParser2 : BaseParser {
	/// <summary>
	/// Hands the scanner and SQL context straight to BaseParser.
	/// </summary>
	public QueryGrammarParser2(BaseScanner aScanner, BaseSQLContext aContext)
		: base(aScanner, aContext) {
	}

	/// <summary>
	/// Optional token 20, with branch 0 for skipping it and branch 1 for taking it. With one
	/// incoming path whose check for 20 passes, the result holds two paths: one tagged 0 that has
	/// not consumed 20 and one tagged 1 that has.
	/// </summary>
	protected void ParseOptionalTerminal20(WayPointList aWayPointList) {
		// An empty list means no path reached this rule, so there is nothing to extend and no
		// scratch list is taken from the pool.
		if (aWayPointList.Count == 0) {
			return;
		}

		// Pooled scratch list; the finally block puts it back even if a call below throws.
		var newWayPointList = WayPointListCache.Get();
		try {
			// The copy, tagged with branch 0 next, stands for the paths that skip token 20; it
			// must be taken before the branch below advances aWayPointList.
			newWayPointList.CopyFrom(aWayPointList);

			AddWayNode(newWayPointList, 0);

			var ___token1 = aWayPointList;
			// Branch 1 runs only when the lookahead check on the live paths passes, and then
			// consumes token 20 on them.
			if (CheckLAToken(___token1, 20)) {
				{
				AddWayNode(aWayPointList, 1);
				Expect(aWayPointList, 20);
				}
			}

			// Union of both outcomes: taken paths stay in aWayPointList and the skipped copies are
			// appended, so the caller sees every reading.
			aWayPointList.AddFrom(newWayPointList);
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Like the other optional rules, except that the skip branch 0 is tagged only when the copied
	/// paths pass a lookahead check for 24 or 36. The taken branch on 21 runs no Expect here; the
	/// lookahead alone sends the path into ParseOptionalClause3.
	/// </summary>
	protected void ParseOptionalTerminals24Or36ThenTerminal21(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			newWayPointList.CopyFrom(aWayPointList);

			// The check runs on the copy, not on aWayPointList, so whatever it does stays apart
			// from the paths tested for 21 below.
			var ___token2 = newWayPointList;
			if (CheckLAToken(___token2, 24, 36)) {
				{
				AddWayNode(newWayPointList, 0);
				}
			}

			var ___token3 = aWayPointList;
			if (CheckLAToken(___token3, 21)) {
				{
				AddWayNode(aWayPointList, 1);
				ParseOptionalClause3(aWayPointList);
				}
			}

			aWayPointList.AddFrom(newWayPointList);
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Optional join part: branch 0 skips it, and branch 1 is chosen by lookahead 26 and goes into
	/// ParseJoinClause, with no Expect for 26 run here.
	/// </summary>
	protected void ParseOptionalTerminal26(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			newWayPointList.CopyFrom(aWayPointList);

			AddWayNode(newWayPointList, 0);

			var ___token4 = aWayPointList;
			if (CheckLAToken(___token4, 26)) {
				{
				AddWayNode(aWayPointList, 1);
				ParseJoinClause(aWayPointList);
				}
			}

			aWayPointList.AddFrom(newWayPointList);
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Optional part chosen by lookahead 58 and handed to ParseWhereClause as branch 1; branch 0
	/// skips it.
	/// </summary>
	protected void ParseOptionalTerminal58(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			newWayPointList.CopyFrom(aWayPointList);

			AddWayNode(newWayPointList, 0);

			var ___token5 = aWayPointList;
			if (CheckLAToken(___token5, 58)) {
				{
				AddWayNode(aWayPointList, 1);
				ParseWhereClause(aWayPointList);
				}
			}

			aWayPointList.AddFrom(newWayPointList);
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Optional part chosen by lookahead 43 and handed to ParseGroupByClause as branch 1; branch 0
	/// skips it.
	/// </summary>
	protected void ParseOptionalTerminal43(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			newWayPointList.CopyFrom(aWayPointList);

			AddWayNode(newWayPointList, 0);

			var ___token6 = aWayPointList;
			if (CheckLAToken(___token6, 43)) {
				{
				AddWayNode(aWayPointList, 1);
				ParseGroupByClause(aWayPointList);
				}
			}

			aWayPointList.AddFrom(newWayPointList);
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Same steps as ParseOptionalTerminal20: optional token 20, branch 0 to skip and branch 1 to
	/// consume it.
	/// </summary>
	protected void ParseOptionalTerminal20Copy(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			newWayPointList.CopyFrom(aWayPointList);

			AddWayNode(newWayPointList, 0);

			var ___token7 = aWayPointList;
			if (CheckLAToken(___token7, 20)) {
				{
				AddWayNode(aWayPointList, 1);
				Expect(aWayPointList, 20);
				}
			}

			aWayPointList.AddFrom(newWayPointList);
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Zero or more passes of token 22 followed by ParseBracketedList. newWayPointList collects an
	/// exit point before the first pass and after each finished pass, while aWayPointList keeps
	/// going round. For input with two such pairs, exits are recorded after zero, one and two
	/// passes.
	/// </summary>
	protected void ParseRepeatedTerminal22(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			newWayPointList.CopyFrom(aWayPointList);

			// The zero-pass exit is tagged before any token is consumed.
			AddWayNode(newWayPointList, 0);

			do {
				var ___token8 = aWayPointList;
				if (CheckLAToken(___token8, 22)) {
					{
					AddWayNode(aWayPointList, 1);
					Expect(aWayPointList, 22);
					ParseBracketedList(aWayPointList);
					// Adds the paths that have just finished a pass to the exit set, tagged 0.
					ListAddWithWayNode(newWayPointList, aWayPointList, 0);
					}
				}
			} while (aWayPointList.Count != 0);

			// Hands the collected exits back as the rule's result.
			aWayPointList.MoveFrom(newWayPointList);
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Zero or more passes of an operator from ParseTerminals30To33Group followed by ParseFactor,
	/// with exits gathered as in ParseRepeatedTerminal22.
	/// </summary>
	protected void ParseRepeatedOfThreeTerminals(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			newWayPointList.CopyFrom(aWayPointList);

			AddWayNode(newWayPointList, 0);

			do {
				// This check accepts 32 and 33 whatever ServerVersion is; when ServerVersion is
				// below 9, such a path finds no open alternative in ParseTerminals30To33Group and
				// adds nothing there.
				if (CheckLAToken(aWayPointList, 33, 30, 32)) {
					{
					AddWayNode(aWayPointList, 1);
					ParseTerminals30To33Group(aWayPointList);
					ParseFactor(aWayPointList);
					ListAddWithWayNode(newWayPointList, aWayPointList, 0);
					}
				}
			} while (aWayPointList.Count != 0);

			aWayPointList.MoveFrom(newWayPointList);
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Choice among token 30 (branch 0, then ParseOptionalTerminals24Or36Then31), token 32 (branch
	/// 1) and token 33 (branch 2). The incoming paths are moved aside, and each alternative starts
	/// from a fresh copy so one branch's progress never leaks into the next. Every branch that
	/// succeeds is gathered in ___leftList1.
	/// </summary>
	protected void ParseTerminals30To33Group(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			// Moving rather than copying frees aWayPointList to serve as the working list for each
			// alternative.
			newWayPointList.MoveFrom(aWayPointList);

			var ___leftList1 = WayPointListCache.Get();
			try {
				aWayPointList.CopyFrom(newWayPointList);

				var ___token9 = aWayPointList;
				if (CheckLAToken(___token9, 30)) {
					{
					AddWayNode(aWayPointList, 0);
					Expect(aWayPointList, 30);
					ParseOptionalTerminals24Or36Then31(aWayPointList);
					// Saves this branch's advanced paths before aWayPointList is reset for the
					// next alternative.
					___leftList1.AddFrom(aWayPointList);
					}
				}

				aWayPointList.CopyFrom(newWayPointList);
				// Branches 1 and 2 are offered only when ServerVersion is at least 9; below that,
				// only token 30 can match in this group.
				if (ServerVersion >= 9) {
					{
					var ___token10 = aWayPointList;
					if (CheckLAToken(___token10, 32)) {
						{
						AddWayNode(aWayPointList, 1);
						Expect(aWayPointList, 32);
						___leftList1.AddFrom(aWayPointList);
						}
					}
					}
				}

				aWayPointList.CopyFrom(newWayPointList);
				if (ServerVersion >= 9) {
					{
					var ___token11 = aWayPointList;
					if (CheckLAToken(___token11, 33)) {
						{
						AddWayNode(aWayPointList, 2);
						Expect(aWayPointList, 33);
						___leftList1.AddFrom(aWayPointList);
						}
					}
					}
				}

				// The collected branches become the result; input paths that fit no branch
				// contribute nothing to it.
				aWayPointList.MoveFrom(___leftList1);
			} finally {
				WayPointListCache.Put(___leftList1);
			}
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Optional token 31 whose skip branch 0 is tagged only when the copied paths see 24 or 36, as
	/// in ParseOptionalTerminals24Or36ThenTerminal21; here the taken branch 1 does consume 31 with
	/// Expect.
	/// </summary>
	protected void ParseOptionalTerminals24Or36Then31(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			newWayPointList.CopyFrom(aWayPointList);

			var ___token12 = newWayPointList;
			if (CheckLAToken(___token12, 24, 36)) {
				{
				AddWayNode(newWayPointList, 0);
				}
			}

			var ___token13 = aWayPointList;
			if (CheckLAToken(___token13, 31)) {
				{
				AddWayNode(aWayPointList, 1);
				Expect(aWayPointList, 31);
				}
			}

			aWayPointList.AddFrom(newWayPointList);
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Zero or more passes of token 22 followed by ParseSignedTerm, with exits collected the same
	/// way as in ParseRepeatedTerminal22.
	/// </summary>
	protected void ParseRepeatedTerminal22WithNbw(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			newWayPointList.CopyFrom(aWayPointList);

			AddWayNode(newWayPointList, 0);

			do {
				var ___token14 = aWayPointList;
				if (CheckLAToken(___token14, 22)) {
					{
					AddWayNode(aWayPointList, 1);
					Expect(aWayPointList, 22);
					ParseSignedTerm(aWayPointList);
					ListAddWithWayNode(newWayPointList, aWayPointList, 0);
					}
				}
			} while (aWayPointList.Count != 0);

			aWayPointList.MoveFrom(newWayPointList);
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Choice between token 59 alone (branch 0) and token 60 (branch 1) followed by further parts.
	/// Both branches start from the same saved input, and each successful one is added to
	/// ___leftList2.
	/// </summary>
	protected void ParseTerminals59Or60Group(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			newWayPointList.MoveFrom(aWayPointList);

			var ___leftList2 = WayPointListCache.Get();
			try {
				aWayPointList.CopyFrom(newWayPointList);

				var ___token15 = aWayPointList;
				if (CheckLAToken(___token15, 59)) {
					{
					AddWayNode(aWayPointList, 0);
					Expect(aWayPointList, 59);
					___leftList2.AddFrom(aWayPointList);
					}
				}

				aWayPointList.CopyFrom(newWayPointList);

				var ___token16 = aWayPointList;
				if (CheckLAToken(___token16, 60)) {
					{
					AddWayNode(aWayPointList, 1);
					Expect(aWayPointList, 60);
					// These four calls run in the order the parts must appear, each continuing
					// from the paths the previous one left: the 61-to-63 group, then three
					// optional parts opened by token 22.
					ParseTerminals61To63Group(aWayPointList);
					ParseTerminal22Then64(aWayPointList);
					ParseTerminal22Then65(aWayPointList);
					ParseTerminal22Then66And67(aWayPointList);
					___leftList2.AddFrom(aWayPointList);
					}
				}

				aWayPointList.MoveFrom(___leftList2);
			} finally {
				WayPointListCache.Put(___leftList2);
			}
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Three-way choice of 61, 62 or 63, tagged 0, 1 and 2, each branch consuming only its own
	/// token.
	/// </summary>
	protected void ParseTerminals61To63Group(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			newWayPointList.MoveFrom(aWayPointList);

			var ___leftList3 = WayPointListCache.Get();
			try {
				aWayPointList.CopyFrom(newWayPointList);

				var ___token17 = aWayPointList;
				if (CheckLAToken(___token17, 61)) {
					{
					AddWayNode(aWayPointList, 0);
					Expect(aWayPointList, 61);
					___leftList3.AddFrom(aWayPointList);
					}
				}

				aWayPointList.CopyFrom(newWayPointList);

				var ___token18 = aWayPointList;
				if (CheckLAToken(___token18, 62)) {
					{
					AddWayNode(aWayPointList, 1);
					Expect(aWayPointList, 62);
					___leftList3.AddFrom(aWayPointList);
					}
				}

				aWayPointList.CopyFrom(newWayPointList);

				var ___token19 = aWayPointList;
				if (CheckLAToken(___token19, 63)) {
					{
					AddWayNode(aWayPointList, 2);
					Expect(aWayPointList, 63);
					___leftList3.AddFrom(aWayPointList);
					}
				}

				aWayPointList.MoveFrom(___leftList3);
			} finally {
				WayPointListCache.Put(___leftList3);
			}
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Optional pair: branch 1 consumes token 22 and then requires 64 right after it, and branch 0
	/// skips both; once 22 is taken, a missing 64 goes to Expect.
	/// </summary>
	protected void ParseTerminal22Then64(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			newWayPointList.CopyFrom(aWayPointList);

			AddWayNode(newWayPointList, 0);

			var ___token20 = aWayPointList;
			if (CheckLAToken(___token20, 22)) {
				{
				AddWayNode(aWayPointList, 1);
				Expect(aWayPointList, 22);
				Expect(aWayPointList, 64);
				}
			}

			aWayPointList.AddFrom(newWayPointList);
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Same shape as ParseTerminal22Then64, with 65 required after 22.
	/// </summary>
	protected void ParseTerminal22Then65(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			newWayPointList.CopyFrom(aWayPointList);

			AddWayNode(newWayPointList, 0);

			var ___token21 = aWayPointList;
			if (CheckLAToken(___token21, 22)) {
				{
				AddWayNode(aWayPointList, 1);
				Expect(aWayPointList, 22);
				Expect(aWayPointList, 65);
				}
			}

			aWayPointList.AddFrom(newWayPointList);
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Same shape, with the three-token run 22, 66, 67 on branch 1.
	/// </summary>
	protected void ParseTerminal22Then66And67(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			newWayPointList.CopyFrom(aWayPointList);

			AddWayNode(newWayPointList, 0);

			var ___token22 = aWayPointList;
			if (CheckLAToken(___token22, 22)) {
				{
				AddWayNode(aWayPointList, 1);
				Expect(aWayPointList, 22);
				Expect(aWayPointList, 66);
				Expect(aWayPointList, 67);
				}
			}

			aWayPointList.AddFrom(newWayPointList);
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Token 22 and ParseLiteralList repeated any number of times. The zero-pass exit is tagged
	/// only when the copied paths pass a check for 25, while later exits are recorded after every
	/// pass as usual.
	/// </summary>
	protected void ParseOptionalTerminal25ThenRepeated22(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			newWayPointList.CopyFrom(aWayPointList);

			var ___token23 = newWayPointList;
			if (CheckLAToken(___token23, 25)) {
				{
				AddWayNode(newWayPointList, 0);
				}
			}

			do {
				var ___token24 = aWayPointList;
				if (CheckLAToken(___token24, 22)) {
					{
					AddWayNode(aWayPointList, 1);
					Expect(aWayPointList, 22);
					ParseLiteralList(aWayPointList);
					ListAddWithWayNode(newWayPointList, aWayPointList, 0);
					}
				}
			} while (aWayPointList.Count != 0);

			aWayPointList.MoveFrom(newWayPointList);
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Same steps as ParseOptionalTerminal26: branch 1 on lookahead 26 goes into ParseJoinClause,
	/// and branch 0 skips it.
	/// </summary>
	protected void ParseOptionalTerminal26Alternate(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			newWayPointList.CopyFrom(aWayPointList);

			AddWayNode(newWayPointList, 0);

			var ___token25 = aWayPointList;
			if (CheckLAToken(___token25, 26)) {
				{
				AddWayNode(aWayPointList, 1);
				ParseJoinClause(aWayPointList);
				}
			}

			aWayPointList.AddFrom(newWayPointList);
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Four-way choice: tokens 4, 5 and 6, each consumed as a single token (branches 0 to 2), or
	/// any token in the long set below, which sends the path to ParseHostVariable as branch 3
	/// without consuming anything here.
	/// </summary>
	protected void ParseTerminals4To6OrSet(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			newWayPointList.MoveFrom(aWayPointList);

			var ___leftList4 = WayPointListCache.Get();
			try {
				aWayPointList.CopyFrom(newWayPointList);

				var ___token26 = aWayPointList;
				if (CheckLAToken(___token26, 4)) {
					{
					AddWayNode(aWayPointList, 0);
					Expect(aWayPointList, 4);
					___leftList4.AddFrom(aWayPointList);
					}
				}

				aWayPointList.CopyFrom(newWayPointList);

				var ___token27 = aWayPointList;
				if (CheckLAToken(___token27, 5)) {
					{
					AddWayNode(aWayPointList, 1);
					Expect(aWayPointList, 5);
					___leftList4.AddFrom(aWayPointList);
					}
				}

				aWayPointList.CopyFrom(newWayPointList);

				var ___token28 = aWayPointList;
				if (CheckLAToken(___token28, 6)) {
					{
					AddWayNode(aWayPointList, 2);
					Expect(aWayPointList, 6);
					___leftList4.AddFrom(aWayPointList);
					}
				}

				aWayPointList.CopyFrom(newWayPointList);
				// This set is the lookahead for branch 3 alone; changing it changes which inputs
				// reach ParseHostVariable.
				if (CheckLAToken(aWayPointList, 148, 67, 119, 57, 200, 73, 129, 61, 9, 146, 143, 48, 49, 72, 150, 46, 64, 154, 151, 63, 136, 50, 14, 141, 56, 13, 145, 52, 198, 199, 153, 55, 152, 62, 10, 60, 51, 66, 122, 54, 65, 11, 144, 140, 47, 135, 44, 12, 149, 147)) {
					{
					AddWayNode(aWayPointList, 3);
					ParseHostVariable(aWayPointList);
					___leftList4.AddFrom(aWayPointList);
					}
				}

				aWayPointList.MoveFrom(___leftList4);
			} finally {
				WayPointListCache.Put(___leftList4);
			}
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Optional part: on lookahead 29 or 28, branch 1 hands the path to ParseTerminals28And29,
	/// which consumes the token; branch 0 skips it.
	/// </summary>
	protected void ParseTerminal28Or29Group(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			newWayPointList.CopyFrom(aWayPointList);

			AddWayNode(newWayPointList, 0);

			var ___token29 = aWayPointList;
			if (CheckLAToken(___token29, 29, 28)) {
				{
				AddWayNode(aWayPointList, 1);
				ParseTerminals28And29(aWayPointList);
				}
			}

			aWayPointList.AddFrom(newWayPointList);
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Choice of 28 (branch 0) or 29 (branch 1), each consumed with Expect, with both branches
	/// starting from the saved input.
	/// </summary>
	protected void ParseTerminals28And29(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			newWayPointList.MoveFrom(aWayPointList);

			var ___leftList5 = WayPointListCache.Get();
			try {
				aWayPointList.CopyFrom(newWayPointList);

				var ___token30 = aWayPointList;
				if (CheckLAToken(___token30, 28)) {
					{
					AddWayNode(aWayPointList, 0);
					Expect(aWayPointList, 28);
					___leftList5.AddFrom(aWayPointList);
					}
				}

				aWayPointList.CopyFrom(newWayPointList);

				var ___token31 = aWayPointList;
				if (CheckLAToken(___token31, 29)) {
					{
					AddWayNode(aWayPointList, 1);
					Expect(aWayPointList, 29);
					___leftList5.AddFrom(aWayPointList);
					}
				}

				aWayPointList.MoveFrom(___leftList5);
			} finally {
				WayPointListCache.Put(___leftList5);
			}
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Choice between lookahead 36 and token 24. Lookahead 36 goes into ParseComparisonChain as
	/// branch 0 without consuming anything here. Token 24 is branch 1: it consumes 24, parses
	/// ParseFromClause and then requires 25 to close it.
	/// </summary>
	protected void ParseTerminal36Or24Group(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			newWayPointList.MoveFrom(aWayPointList);

			var ___leftList6 = WayPointListCache.Get();
			try {
				aWayPointList.CopyFrom(newWayPointList);

				var ___token32 = aWayPointList;
				if (CheckLAToken(___token32, 36)) {
					{
					AddWayNode(aWayPointList, 0);
					ParseComparisonChain(aWayPointList);
					___leftList6.AddFrom(aWayPointList);
					}
				}

				aWayPointList.CopyFrom(newWayPointList);

				var ___token33 = aWayPointList;
				if (CheckLAToken(___token33, 24)) {
					{
					AddWayNode(aWayPointList, 1);
					Expect(aWayPointList, 24);
					ParseFromClause(aWayPointList);
					Expect(aWayPointList, 25);
					___leftList6.AddFrom(aWayPointList);
					}
				}

				aWayPointList.MoveFrom(___leftList6);
			} finally {
				WayPointListCache.Put(___leftList6);
			}
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Optional part chosen by lookahead 132 and handed to ParseNotExpression as branch 1; branch 0
	/// skips it.
	/// </summary>
	protected void ParseOptionalTerminal132(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			newWayPointList.CopyFrom(aWayPointList);

			AddWayNode(newWayPointList, 0);

			var ___token34 = aWayPointList;
			if (CheckLAToken(___token34, 132)) {
				{
				AddWayNode(aWayPointList, 1);
				ParseNotExpression(aWayPointList);
				}
			}

			aWayPointList.AddFrom(newWayPointList);
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Optional token 34 followed by ParseUnaryPrefix as branch 1; branch 0 skips the pair.
	/// </summary>
	protected void ParseOptionalTerminal34(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			newWayPointList.CopyFrom(aWayPointList);

			AddWayNode(newWayPointList, 0);

			var ___token35 = aWayPointList;
			if (CheckLAToken(___token35, 34)) {
				{
				AddWayNode(aWayPointList, 1);
				Expect(aWayPointList, 34);
				ParseUnaryPrefix(aWayPointList);
				}
			}

			aWayPointList.AddFrom(newWayPointList);
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Optional part chosen by lookahead 42 and handed to ParseCastExpression as branch 1; branch 0
	/// skips it.
	/// </summary>
	protected void ParseOptionalTerminal42(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			newWayPointList.CopyFrom(aWayPointList);

			AddWayNode(newWayPointList, 0);

			var ___token36 = aWayPointList;
			if (CheckLAToken(___token36, 42)) {
				{
				AddWayNode(aWayPointList, 1);
				ParseCastExpression(aWayPointList);
				}
			}

			aWayPointList.AddFrom(newWayPointList);
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Optional token 35 followed by ParseUnaryPrefix as branch 1; branch 0 skips the pair.
	/// </summary>
	protected void ParseOptionalTerminal35(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			newWayPointList.CopyFrom(aWayPointList);

			AddWayNode(newWayPointList, 0);

			var ___token37 = aWayPointList;
			if (CheckLAToken(___token37, 35)) {
				{
				AddWayNode(aWayPointList, 1);
				Expect(aWayPointList, 35);
				ParseUnaryPrefix(aWayPointList);
				}
			}

			aWayPointList.AddFrom(newWayPointList);
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Three branches: branch 0 is empty and is kept for every incoming path with no check, branch
	/// 1 consumes 31 and branch 2 consumes 37. Every incoming path survives at least once, and a
	/// path that also passes the check for 31 comes out twice, once for each reading.
	/// </summary>
	protected void ParseTerminals31And37Group(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			newWayPointList.MoveFrom(aWayPointList);

			var ___leftList7 = WayPointListCache.Get();
			try {
				aWayPointList.CopyFrom(newWayPointList);

				// Empty branch: tagged 0 and saved at once, so nothing later in this method can
				// drop these paths.
				AddWayNode(aWayPointList, 0);
				___leftList7.AddFrom(aWayPointList);

				aWayPointList.CopyFrom(newWayPointList);

				var ___token38 = aWayPointList;
				if (CheckLAToken(___token38, 31)) {
					{
					AddWayNode(aWayPointList, 1);
					Expect(aWayPointList, 31);
					___leftList7.AddFrom(aWayPointList);
					}
				}

				aWayPointList.CopyFrom(newWayPointList);

				var ___token39 = aWayPointList;
				if (CheckLAToken(___token39, 37)) {
					{
					AddWayNode(aWayPointList, 2);
					Expect(aWayPointList, 37);
					___leftList7.AddFrom(aWayPointList);
					}
				}

				aWayPointList.MoveFrom(___leftList7);
			} finally {
				WayPointListCache.Put(___leftList7);
			}
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}

	/// <summary>
	/// Optional part entered on lookahead 38 or 39, which goes into ParseOptionalTokenPairs as
	/// branch 1; branch 0 skips it.
	/// </summary>
	protected void ParseTerminals38Or39(WayPointList aWayPointList) {
		if (aWayPointList.Count == 0) {
			return;
		}

		var newWayPointList = WayPointListCache.Get();
		try {
			newWayPointList.CopyFrom(aWayPointList);

			AddWayNode(newWayPointList, 0);

			var ___token40 = aWayPointList;
			if (CheckLAToken(___token40, 38, 39)) {
				{
				AddWayNode(aWayPointList, 1);
				ParseOptionalTokenPairs(aWayPointList);
				}
			}

			aWayPointList.AddFrom(newWayPointList);
		} finally {
			WayPointListCache.Put(newWayPointList);
		}
	}
}
