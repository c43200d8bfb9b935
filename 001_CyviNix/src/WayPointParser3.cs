/*
 * Parses one slice of a grammar by rewriting a WayPointList. Each method takes the incoming way
 * points and leaves in that same list the way points that come out of the construct it matches.
 * Three shapes recur. Optional clauses keep a copy marked with node 0 for the skipped path and
 * mark the taken path with node 1. Repeated clauses loop and save the way points after each
 * repetition. Alternatives restore the entry way points before each branch and then gather every
 * branch's result. Lookahead is tested with CheckLAToken and tokens are consumed with Expect;
 * temporary lists come from WayPointListCache and go back to it in finally blocks.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

internal partial class WayPointParser3 : BaseParser {
	public WayPointParser3(BaseScanner scanner, BaseSQLContext sqlContext) : base(scanner, sqlContext) {}
	/// <summary>
	/// Optional token 201. The result is the union of two sets: the entry way points marked as
	/// skipping the clause, and whatever remains after matching 201.
	/// </summary>
	protected void ParseOptional201Clause(WayPointList recoveryWayPointList) {
		// An empty list means no path reaches this clause, so nothing is marked and no pooled list
		// is taken; every method below starts with the same guard.
		if (recoveryWayPointList.Count == 0) return;

		// The pooled list is returned in the finally block, so an exception thrown by Expect or a
		// nested parse method still gives it back to the cache.
		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			// The copy is taken before anything touches recoveryWayPointList, so the skip path
			// starts from exactly the entry way points.
			localWayPointList.CopyFrom(recoveryWayPointList);
			// Node 0 records that this copy took the empty branch; the taken branch below is
			// marked 1.
			AddWayNode(localWayPointList, 0);
			// The lookahead test runs on the shared list, not on the copy, so only the taken path
			// is affected by it and the skip copy stays intact.
			if (CheckLAToken(recoveryWayPointList, new int[] { 201 })) {
				AddWayNode(recoveryWayPointList, 1);
				Expect(recoveryWayPointList, 201);
			}
			// AddFrom merges, so if, say, three way points enter and the 201 path also yields
			// results, both the three skip copies and the taken results leave this method.
			recoveryWayPointList.AddFrom(localWayPointList);
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Zero or more repetitions of token 202. Every state reached, after zero, one or more
	/// repetitions, is kept in the local list, and that list becomes the result.
	/// </summary>
	protected void ParseRepeated202Clause(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.CopyFrom(recoveryWayPointList);
			AddWayNode(localWayPointList, 0);
			// The loop exits only once recoveryWayPointList has a count of zero, so the calls
			// inside must be what eventually empty it; the saved states live in the local list,
			// not here.
			do {
				if (CheckLAToken(recoveryWayPointList, new int[] { 202 })) {
					AddWayNode(recoveryWayPointList, 1);
					Expect(recoveryWayPointList, 202);
					// After each successful 202, the current way points are added to the
					// accumulated set marked 0, meaning the repetition may stop at this point.
					ListAddWithWayNode(localWayPointList, recoveryWayPointList, 0);
				}
			} while (recoveryWayPointList.Count != 0);
			// The shared list is replaced by the accumulated states, which include the
			// zero-repetition copy taken before the loop.
			recoveryWayPointList.MoveFrom(localWayPointList);
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Two alternatives. Branch 0 is an empty choice taken only when the lookahead is 204 or 102,
	/// consuming nothing. Branch 1 requires ServerVersion 9 or more and starts with 195.
	/// </summary>
	protected void ParseOption204Or195Clause(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			// The entry way points are moved aside so that each branch can start again from them.
			localWayPointList.MoveFrom(recoveryWayPointList);
			// This list collects the output of every branch that matched; it is handed back to the
			// caller at the end.
			WayPointList earliestWayPointList = WayPointListCache.Get();
			try {
				// Branch 0 only marks the path and leaves it for later parsing, since the 204 or
				// 102 token is not consumed here.
				recoveryWayPointList.CopyFrom(localWayPointList);
				if (CheckLAToken(recoveryWayPointList, new int[] { 204, 102 })) {
					AddWayNode(recoveryWayPointList, 0);
					earliestWayPointList.AddFrom(recoveryWayPointList);
				}

				// The entry way points are restored before branch 1 so that branch 0's work does
				// not leak into it.
				recoveryWayPointList.CopyFrom(localWayPointList);
				// With ServerVersion 8 only branch 0 can contribute, so a 195 token yields no way
				// points from this method.
				if (ServerVersion >= 9) {
					if (CheckLAToken(recoveryWayPointList, new int[] { 195 })) {
						AddWayNode(recoveryWayPointList, 1);
						ParseWayPointTerminator(recoveryWayPointList);
						earliestWayPointList.AddFrom(recoveryWayPointList);
					}

				}

				// The result is the union of the branches; if neither matched, the caller receives
				// an empty list.
				recoveryWayPointList.MoveFrom(earliestWayPointList);
			} finally {
				WayPointListCache.Put(earliestWayPointList);
			}
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Optional clause that starts on lookahead 191 and hands the token itself to
	/// ParseWayPointSuffix2 rather than calling Expect here.
	/// </summary>
	protected void ParseOptional191Clause(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.CopyFrom(recoveryWayPointList);
			AddWayNode(localWayPointList, 0);
			if (CheckLAToken(recoveryWayPointList, new int[] { 191 })) {
				AddWayNode(recoveryWayPointList, 1);
				// No Expect precedes this call, so ParseWayPointSuffix2 must consume the 191 token
				// itself.
				ParseWayPointSuffix2(recoveryWayPointList);
			}
			recoveryWayPointList.AddFrom(localWayPointList);
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Optional clause that starts on lookahead 100; the whole clause, including that token, is
	/// parsed by ParseWayPointModifiers.
	/// </summary>
	protected void ParseOptional100Clause(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.CopyFrom(recoveryWayPointList);
			AddWayNode(localWayPointList, 0);
			if (CheckLAToken(recoveryWayPointList, new int[] { 100 })) {
				AddWayNode(recoveryWayPointList, 1);
				ParseWayPointModifiers(recoveryWayPointList);
			}
			recoveryWayPointList.AddFrom(localWayPointList);
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Optional clause that starts on lookahead 51, parsed entirely by ParseWayPointSeparator, with
	/// the skip copy kept as node 0.
	/// </summary>
	protected void ParseOptional51Clause(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.CopyFrom(recoveryWayPointList);
			AddWayNode(localWayPointList, 0);
			if (CheckLAToken(recoveryWayPointList, new int[] { 51 })) {
				AddWayNode(recoveryWayPointList, 1);
				ParseWayPointSeparator(recoveryWayPointList);
			}
			recoveryWayPointList.AddFrom(localWayPointList);
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Optional clause that starts on lookahead 185; ParseParenthesizedSection receives the way
	/// points positioned on that token.
	/// </summary>
	protected void ParseOptional185Clause(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.CopyFrom(recoveryWayPointList);
			AddWayNode(localWayPointList, 0);
			if (CheckLAToken(recoveryWayPointList, new int[] { 185 })) {
				AddWayNode(recoveryWayPointList, 1);
				ParseParenthesizedSection(recoveryWayPointList);
			}
			recoveryWayPointList.AddFrom(localWayPointList);
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Same steps as ParseOptional201Clause; it is kept as a separate method, so a change to one
	/// does not reach the other.
	/// </summary>
	protected void ParseOptional201ClauseAlt(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.CopyFrom(recoveryWayPointList);
			AddWayNode(localWayPointList, 0);
			if (CheckLAToken(recoveryWayPointList, new int[] { 201 })) {
				AddWayNode(recoveryWayPointList, 1);
				Expect(recoveryWayPointList, 201);
			}
			recoveryWayPointList.AddFrom(localWayPointList);
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Same steps as ParseRepeated202Clause, as a separate method that has to be edited on its own.
	/// </summary>
	protected void ParseRepeated202ClauseAlt(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.CopyFrom(recoveryWayPointList);
			AddWayNode(localWayPointList, 0);
			do {
				if (CheckLAToken(recoveryWayPointList, new int[] { 202 })) {
					AddWayNode(recoveryWayPointList, 1);
					Expect(recoveryWayPointList, 202);
					ListAddWithWayNode(localWayPointList, recoveryWayPointList, 0);
				}
			} while (recoveryWayPointList.Count != 0);
			recoveryWayPointList.MoveFrom(localWayPointList);
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Zero or more items, each made of token 203 followed by ParseBracketedQuery. The states after
	/// every full item are accumulated as possible stopping points.
	/// </summary>
	protected void ParseRepeated203WithHkq(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.CopyFrom(recoveryWayPointList);
			AddWayNode(localWayPointList, 0);
			do {
				if (CheckLAToken(recoveryWayPointList, new int[] { 203 })) {
					AddWayNode(recoveryWayPointList, 1);
					Expect(recoveryWayPointList, 203);
					ParseBracketedQuery(recoveryWayPointList);
					// The states are saved only after both the 203 and the bracketed query, so a
					// trailing 203 with no query after it is not a valid stopping point.
					ListAddWithWayNode(localWayPointList, recoveryWayPointList, 0);
				}
			} while (recoveryWayPointList.Count != 0);
			recoveryWayPointList.MoveFrom(localWayPointList);
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Zero or more items. Each item is one of the tokens 27, 156 or 110, followed by a table
	/// source list.
	/// </summary>
	protected void ParseRepeatedTokenChoice(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.CopyFrom(recoveryWayPointList);
			AddWayNode(localWayPointList, 0);
			do {
				// All three starting tokens are accepted here, but
				// ParseTokenAlternatives156Or27Or110 checks them again one by one, with its own
				// version gating.
				if (CheckLAToken(recoveryWayPointList, new int[] { 27, 156, 110 })) {
					AddWayNode(recoveryWayPointList, 1);
					ParseTokenAlternatives156Or27Or110(recoveryWayPointList);
					// The table source list is parsed after whichever alternative matched, before
					// the states are saved for the next repetition.
					ParseTableSourceList(recoveryWayPointList);
					ListAddWithWayNode(localWayPointList, recoveryWayPointList, 0);
				}
			} while (recoveryWayPointList.Count != 0);
			recoveryWayPointList.MoveFrom(localWayPointList);
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Three alternatives, marked 0, 1 and 2 in source order: 156 with an optional suffix, 27, and
	/// 110. Branches 1 and 2 only exist when ServerVersion is 9 or more.
	/// </summary>
	protected void ParseTokenAlternatives156Or27Or110(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			// The entry way points are moved aside so that all three branches start from the same
			// set.
			localWayPointList.MoveFrom(recoveryWayPointList);
			WayPointList localWayPointList2 = WayPointListCache.Get();
			try {
				recoveryWayPointList.CopyFrom(localWayPointList);
				if (CheckLAToken(recoveryWayPointList, new int[] { 156 })) {
					AddWayNode(recoveryWayPointList, 0);
					Expect(recoveryWayPointList, 156);
					// Only the 156 branch carries a trailing optional part; the other two consume
					// a single token.
					ParseOptional204Or102Then29(recoveryWayPointList);
					localWayPointList2.AddFrom(recoveryWayPointList);
				}

				recoveryWayPointList.CopyFrom(localWayPointList);
				// With ServerVersion below 9, a 27 on the lookahead produces nothing here, even
				// though the calling loop accepted it.
				if (ServerVersion >= 9) {
					if (CheckLAToken(recoveryWayPointList, new int[] { 27 })) {
						AddWayNode(recoveryWayPointList, 1);
						Expect(recoveryWayPointList, 27);
						localWayPointList2.AddFrom(recoveryWayPointList);
					}

				}

				recoveryWayPointList.CopyFrom(localWayPointList);
				if (ServerVersion >= 9) {
					if (CheckLAToken(recoveryWayPointList, new int[] { 110 })) {
						AddWayNode(recoveryWayPointList, 2);
						Expect(recoveryWayPointList, 110);
						localWayPointList2.AddFrom(recoveryWayPointList);
					}

				}

				// The union of the matching branches becomes the result; it is empty when none
				// applied.
				recoveryWayPointList.MoveFrom(localWayPointList2);
			} finally {
				WayPointListCache.Put(localWayPointList2);
			}
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Optional token 29. Unlike the other optional clauses, the skip copy is marked only after a
	/// lookahead check for 204 or 102, so skipping depends on which token follows.
	/// </summary>
	protected void ParseOptional204Or102Then29(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.CopyFrom(recoveryWayPointList);
			// The lookahead runs on the copy itself, so the skip path depends on seeing 204 or 102
			// next; no token is consumed for it.
			if (CheckLAToken(localWayPointList, new int[] { 204, 102 })) {
				AddWayNode(localWayPointList, 0);
			}

			// The 29 path is tested independently of the check above, so both paths may end up in
			// the merged result.
			if (CheckLAToken(recoveryWayPointList, new int[] { 29 })) {
				AddWayNode(recoveryWayPointList, 1);
				Expect(recoveryWayPointList, 29);
			}
			recoveryWayPointList.AddFrom(localWayPointList);
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Zero or more items, each made of 203 followed by ParseCompoundStatement, with a stopping
	/// point saved after each complete item.
	/// </summary>
	protected void ParseRepeated203WithHks(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.CopyFrom(recoveryWayPointList);
			AddWayNode(localWayPointList, 0);
			do {
				if (CheckLAToken(recoveryWayPointList, new int[] { 203 })) {
					AddWayNode(recoveryWayPointList, 1);
					Expect(recoveryWayPointList, 203);
					ParseCompoundStatement(recoveryWayPointList);
					ListAddWithWayNode(localWayPointList, recoveryWayPointList, 0);
				}
			} while (recoveryWayPointList.Count != 0);
			recoveryWayPointList.MoveFrom(localWayPointList);
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Zero or more items, each being 203, a row constructor, then 204, a select core and 205, in
	/// that fixed order.
	/// </summary>
	protected void ParseRepeated203Block205(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.CopyFrom(recoveryWayPointList);
			AddWayNode(localWayPointList, 0);
			do {
				if (CheckLAToken(recoveryWayPointList, new int[] { 203 })) {
					AddWayNode(recoveryWayPointList, 1);
					Expect(recoveryWayPointList, 203);
					ParseRowConstructor(recoveryWayPointList);
					// Each Expect runs in sequence on the same list, so a missing 204 or 205 stops
					// that path before the states are saved.
					Expect(recoveryWayPointList, 204);
					ParseSelectCore(recoveryWayPointList);
					Expect(recoveryWayPointList, 205);
					ListAddWithWayNode(localWayPointList, recoveryWayPointList, 0);
				}
			} while (recoveryWayPointList.Count != 0);
			recoveryWayPointList.MoveFrom(localWayPointList);
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Optional clause: token 68, a select core, then any number of 203-separated select cores.
	/// </summary>
	protected void ParseOptional68Clause(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.CopyFrom(recoveryWayPointList);
			AddWayNode(localWayPointList, 0);
			if (CheckLAToken(recoveryWayPointList, new int[] { 68 })) {
				AddWayNode(recoveryWayPointList, 1);
				Expect(recoveryWayPointList, 68);
				ParseSelectCore(recoveryWayPointList);
				// The repeated tail itself allows zero items, so 68 followed by one select core is
				// already complete.
				ParseRepeated203WithHkt(recoveryWayPointList);
			}
			recoveryWayPointList.AddFrom(localWayPointList);
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Zero or more 203 items, each followed by a select core; it is used as the tail of
	/// ParseOptional68Clause.
	/// </summary>
	protected void ParseRepeated203WithHkt(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.CopyFrom(recoveryWayPointList);
			AddWayNode(localWayPointList, 0);
			do {
				if (CheckLAToken(recoveryWayPointList, new int[] { 203 })) {
					AddWayNode(recoveryWayPointList, 1);
					Expect(recoveryWayPointList, 203);
					ParseSelectCore(recoveryWayPointList);
					ListAddWithWayNode(localWayPointList, recoveryWayPointList, 0);
				}
			} while (recoveryWayPointList.Count != 0);
			recoveryWayPointList.MoveFrom(localWayPointList);
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Two alternatives: branch 0 is the single token 62, and branch 1 is 230 followed by a fixed
	/// chain of clauses.
	/// </summary>
	protected void ParseOptional230Group(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.MoveFrom(recoveryWayPointList);
			WayPointList localWayPointList2 = WayPointListCache.Get();
			try {
				recoveryWayPointList.CopyFrom(localWayPointList);
				if (CheckLAToken(recoveryWayPointList, new int[] { 62 })) {
					AddWayNode(recoveryWayPointList, 0);
					Expect(recoveryWayPointList, 62);
					localWayPointList2.AddFrom(recoveryWayPointList);
				}

				recoveryWayPointList.CopyFrom(localWayPointList);
				if (CheckLAToken(recoveryWayPointList, new int[] { 230 })) {
					AddWayNode(recoveryWayPointList, 1);
					Expect(recoveryWayPointList, 230);
					// The calls below run in this fixed order; each optional one leaves its skip
					// copy in place, so any subset of them may appear, but only in this order.
					ParseAlternatives231To234(recoveryWayPointList);
					ParseOptional203Then235And236(recoveryWayPointList);
					ParseOptional203Then237(recoveryWayPointList);
					ParseOptional203Then238(recoveryWayPointList);
					ParseOptional203Then239(recoveryWayPointList);
					ParseOptional203Then240(recoveryWayPointList);
					ParseOptional203Then241(recoveryWayPointList);
					localWayPointList2.AddFrom(recoveryWayPointList);
				}

				// The result is the union of both branches; with neither 62 nor 230 next, the
				// result is empty.
				recoveryWayPointList.MoveFrom(localWayPointList2);
			} finally {
				WayPointListCache.Put(localWayPointList2);
			}
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Four alternatives, marked 0 to 3 in source order and matching tokens 231 to 234. Only 231
	/// and 234 have an optional part after the token.
	/// </summary>
	protected void ParseAlternatives231To234(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.MoveFrom(recoveryWayPointList);
			WayPointList localWayPointList2 = WayPointListCache.Get();
			try {
				recoveryWayPointList.CopyFrom(localWayPointList);
				if (CheckLAToken(recoveryWayPointList, new int[] { 231 })) {
					AddWayNode(recoveryWayPointList, 0);
					Expect(recoveryWayPointList, 231);
					// After 231, an optional bracketed assignment list may follow, opened by 204.
					ParseOptional231Clause(recoveryWayPointList);
					localWayPointList2.AddFrom(recoveryWayPointList);
				}

				recoveryWayPointList.CopyFrom(localWayPointList);
				if (CheckLAToken(recoveryWayPointList, new int[] { 232 })) {
					AddWayNode(recoveryWayPointList, 1);
					Expect(recoveryWayPointList, 232);
					localWayPointList2.AddFrom(recoveryWayPointList);
				}

				recoveryWayPointList.CopyFrom(localWayPointList);
				if (CheckLAToken(recoveryWayPointList, new int[] { 233 })) {
					AddWayNode(recoveryWayPointList, 2);
					Expect(recoveryWayPointList, 233);
					localWayPointList2.AddFrom(recoveryWayPointList);
				}

				recoveryWayPointList.CopyFrom(localWayPointList);
				if (CheckLAToken(recoveryWayPointList, new int[] { 234 })) {
					AddWayNode(recoveryWayPointList, 3);
					Expect(recoveryWayPointList, 234);
					// After 234, the optional 204 assignment list 205 block is parsed by its own
					// method, which repeats the same steps as ParseOptional231Clause.
					ParseOptional204Block205Alt(recoveryWayPointList);
					localWayPointList2.AddFrom(recoveryWayPointList);
				}

				recoveryWayPointList.MoveFrom(localWayPointList2);
			} finally {
				WayPointListCache.Put(localWayPointList2);
			}
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Optional block made of 204, an assignment list and 205. The skip copy keeps the path where
	/// no block follows 231.
	/// </summary>
	protected void ParseOptional231Clause(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.CopyFrom(recoveryWayPointList);
			AddWayNode(localWayPointList, 0);
			if (CheckLAToken(recoveryWayPointList, new int[] { 204 })) {
				AddWayNode(recoveryWayPointList, 1);
				Expect(recoveryWayPointList, 204);
				ParseAssignmentList(recoveryWayPointList);
				Expect(recoveryWayPointList, 205);
			}
			recoveryWayPointList.AddFrom(localWayPointList);
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Same steps as ParseOptional231Clause, kept apart for the 234 branch.
	/// </summary>
	protected void ParseOptional204Block205Alt(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.CopyFrom(recoveryWayPointList);
			AddWayNode(localWayPointList, 0);
			if (CheckLAToken(recoveryWayPointList, new int[] { 204 })) {
				AddWayNode(recoveryWayPointList, 1);
				Expect(recoveryWayPointList, 204);
				ParseAssignmentList(recoveryWayPointList);
				Expect(recoveryWayPointList, 205);
			}
			recoveryWayPointList.AddFrom(localWayPointList);
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Optional clause in which 203, 235 and 236 are expected in sequence after the lookahead on
	/// 203.
	/// </summary>
	protected void ParseOptional203Then235And236(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.CopyFrom(recoveryWayPointList);
			AddWayNode(localWayPointList, 0);
			if (CheckLAToken(recoveryWayPointList, new int[] { 203 })) {
				AddWayNode(recoveryWayPointList, 1);
				Expect(recoveryWayPointList, 203);
				// The lookahead only checks 203, so a 203 followed by anything other than 235 and
				// 236 fails inside this path while the skip copy survives.
				Expect(recoveryWayPointList, 235);
				Expect(recoveryWayPointList, 236);
			}
			recoveryWayPointList.AddFrom(localWayPointList);
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Optional clause made of 203 then 237, with only 203 checked ahead.
	/// </summary>
	protected void ParseOptional203Then237(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.CopyFrom(recoveryWayPointList);
			AddWayNode(localWayPointList, 0);
			if (CheckLAToken(recoveryWayPointList, new int[] { 203 })) {
				AddWayNode(recoveryWayPointList, 1);
				Expect(recoveryWayPointList, 203);
				Expect(recoveryWayPointList, 237);
			}
			recoveryWayPointList.AddFrom(localWayPointList);
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Optional clause made of 203 then 238, with an optional 204 assignment list 205 block after
	/// it.
	/// </summary>
	protected void ParseOptional203Then238(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.CopyFrom(recoveryWayPointList);
			AddWayNode(localWayPointList, 0);
			if (CheckLAToken(recoveryWayPointList, new int[] { 203 })) {
				AddWayNode(recoveryWayPointList, 1);
				Expect(recoveryWayPointList, 203);
				Expect(recoveryWayPointList, 238);
				ParseOptional204Block205Third(recoveryWayPointList);
			}
			recoveryWayPointList.AddFrom(localWayPointList);
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Same 204 assignment list 205 block as the other copies, here serving the 238 clause.
	/// </summary>
	protected void ParseOptional204Block205Third(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.CopyFrom(recoveryWayPointList);
			AddWayNode(localWayPointList, 0);
			if (CheckLAToken(recoveryWayPointList, new int[] { 204 })) {
				AddWayNode(recoveryWayPointList, 1);
				Expect(recoveryWayPointList, 204);
				ParseAssignmentList(recoveryWayPointList);
				Expect(recoveryWayPointList, 205);
			}
			recoveryWayPointList.AddFrom(localWayPointList);
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Optional clause made of 203 then 239, with only 203 checked by lookahead.
	/// </summary>
	protected void ParseOptional203Then239(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.CopyFrom(recoveryWayPointList);
			AddWayNode(localWayPointList, 0);
			if (CheckLAToken(recoveryWayPointList, new int[] { 203 })) {
				AddWayNode(recoveryWayPointList, 1);
				Expect(recoveryWayPointList, 203);
				Expect(recoveryWayPointList, 239);
			}
			recoveryWayPointList.AddFrom(localWayPointList);
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Optional clause made of 203 then 240, with an optional 204 assignment list 205 block after
	/// it.
	/// </summary>
	protected void ParseOptional203Then240(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.CopyFrom(recoveryWayPointList);
			AddWayNode(localWayPointList, 0);
			if (CheckLAToken(recoveryWayPointList, new int[] { 203 })) {
				AddWayNode(recoveryWayPointList, 1);
				Expect(recoveryWayPointList, 203);
				Expect(recoveryWayPointList, 240);
				ParseOptional204Block205Fourth(recoveryWayPointList);
			}
			recoveryWayPointList.AddFrom(localWayPointList);
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Same 204 assignment list 205 block, serving the 240 clause.
	/// </summary>
	protected void ParseOptional204Block205Fourth(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.CopyFrom(recoveryWayPointList);
			AddWayNode(localWayPointList, 0);
			if (CheckLAToken(recoveryWayPointList, new int[] { 204 })) {
				AddWayNode(recoveryWayPointList, 1);
				Expect(recoveryWayPointList, 204);
				ParseAssignmentList(recoveryWayPointList);
				Expect(recoveryWayPointList, 205);
			}
			recoveryWayPointList.AddFrom(localWayPointList);
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Optional clause made of 203 then 241, followed by an optional part that starts with 243 or
	/// 242.
	/// </summary>
	protected void ParseOptional203Then241(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.CopyFrom(recoveryWayPointList);
			AddWayNode(localWayPointList, 0);
			if (CheckLAToken(recoveryWayPointList, new int[] { 203 })) {
				AddWayNode(recoveryWayPointList, 1);
				Expect(recoveryWayPointList, 203);
				Expect(recoveryWayPointList, 241);
				ParseOptional243Or242Clause(recoveryWayPointList);
			}
			recoveryWayPointList.AddFrom(localWayPointList);
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}

	/// <summary>
	/// Optional clause that starts on lookahead 243 or 242; ParseAlternativeSuffixPair consumes the
	/// token, since no Expect is called here.
	/// </summary>
	protected void ParseOptional243Or242Clause(WayPointList recoveryWayPointList) {
		if (recoveryWayPointList.Count == 0) return;

		WayPointList localWayPointList = WayPointListCache.Get();
		try {
			localWayPointList.CopyFrom(recoveryWayPointList);
			AddWayNode(localWayPointList, 0);
			if (CheckLAToken(recoveryWayPointList, new int[] { 243, 242 })) {
				AddWayNode(recoveryWayPointList, 1);
				ParseAlternativeSuffixPair(recoveryWayPointList);
			}
			recoveryWayPointList.AddFrom(localWayPointList);
		} finally {
			WayPointListCache.Put(localWayPointList);
		}
	}
}
