/*
 * Computes, for a lookahead-driven parser, which positions can be reached after each of a set of
 * grammar constructs. Every method takes the current set of positions in ends and replaces it with
 * the positions reachable once its construct has been matched. Alt methods try each branch from
 * the same saved start and union the results, Opt methods merge a skipped path with a taken path,
 * and Iter15 repeats a body. Each path is tagged with AddWayNode and a branch index. Scratch lists
 * come from Helpers.WayPointListCache and are returned in finally blocks. Calls nest from Alt38
 * through Alt39 down to Alt40, Alt41 and Alt43.
 */
namespace CyviNix.SyveVio {
    // Sybase parser implementation
    internal partial class SybaseParser : BaseParser {
		/// <summary>
		/// Chooses between SQLTypeUserWayCalc (branch 0) and Alt39 (branch 1). Branch 1's token
		/// list is exactly the union of Alt39's three lists, so it runs only when one of Alt39's
		/// branches can start. Tokens such as 57, 63, 116 and 119 appear in both lists, so both
		/// branches run for them and both sets of end positions are kept.
		/// </summary>
		protected void Alt38(WayPointList ends) {
			// An empty set means no path reaches this construct, so ends stays empty and no pooled
			// list is taken; every method here starts with the same check.
			if (ends.Count == 0)
				return;

			// Pooled scratch list; it must go back through Put, which the finally block below
			// guarantees.
			WayPointList beginnings = Helpers.WayPointListCache.Get();
			try {
				// Saves the starting positions, because ends is rebuilt for every branch.
				beginnings.MoveFrom(ends);

				WayPointList endCandidates = Helpers.WayPointListCache.Get();
				try {
					// Resets ends to the saved start before each branch, so one branch's progress
					// never leaks into the next.
					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 119, 52, 13, 148, 145 })) {
						AddWayNode(ends, 0);
						SQLTypeUserWayCalc(ends);
						// Branch results are unioned, not first-match: every branch whose
						// lookahead test passes contributes its ends.
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 119, 97, 117, 113, 125, 101, 112, 105, 118, 100, 124, 95, 102, 115, 111, 98, 110, 106, 122, 107, 114, 93, 108, 63, 123, 103, 104, 120, 96, 92, 94, 99, 57, 116 })) {
						AddWayNode(ends, 1);
						Alt39(ends);
						endCandidates.AddFrom(ends);
					}

					// Only the positions reached by at least one accepted branch survive; if no
					// test passed, ends comes back empty.
					ends.MoveFrom(endCandidates);
				}
				finally {
					Helpers.WayPointListCache.Put(endCandidates);
				}
			}
			finally {
				// The finally blocks are nested, so both pooled lists are returned even when a
				// called rule throws.
				Helpers.WayPointListCache.Put(beginnings);
			}
		}

		/// <summary>
		/// Three-way choice between Alt40, Alt41 followed by Opt37, and Alt43 followed by Opt38.
		/// Each branch's list is the set of first tokens of the rule it calls.
		/// </summary>
		protected void Alt39(WayPointList ends) {
			if (ends.Count == 0)
				return;

			WayPointList beginnings = Helpers.WayPointListCache.Get();
			try {
				beginnings.MoveFrom(ends);

				WayPointList endCandidates = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(beginnings);
					// 105 is in both this list and branch 1's list, so with lookahead 105 both
					// branches run: Alt40 can consume 105 then 103, and Alt41 can enter its branch
					// 4 through Opt35.
					if (CheckLAToken(ends, new int[] { 100, 114, 101, 103, 92, 93, 112, 98, 110, 104, 105, 102, 57, 107, 113, 99, 97, 95, 106, 96, 111, 108, 94 })) {
						AddWayNode(ends, 0);
						Alt40(ends);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 120, 117, 116, 105, 118, 115, 122, 63, 119 })) {
						AddWayNode(ends, 1);
						Alt41(ends);
						// Opt37 runs on the ends Alt41 produced, so its optional part can follow
						// any Alt41 branch.
						Opt37(ends);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 125, 123, 124 })) {
						AddWayNode(ends, 2);
						// Alt43 and Opt38 run in sequence on the same ends, exactly as Alt41 and
						// Opt37 do in branch 1.
						Alt43(ends);
						Opt38(ends);
						endCandidates.AddFrom(ends);
					}

					ends.MoveFrom(endCandidates);
				}
				finally {
					Helpers.WayPointListCache.Put(endCandidates);
				}
			}
			finally {
				Helpers.WayPointListCache.Put(beginnings);
			}
		}

		/// <summary>
		/// Twenty-three single-token branches, indexed 0 to 22 in the order written. Most consume
		/// one token; branch 13 (105 then 103) and branch 16 (108 then 109) consume two. The branch
		/// index is its position in the list, not the token number, so 57 gets index 22.
		/// </summary>
		protected void Alt40(WayPointList ends) {
			if (ends.Count == 0)
				return;

			WayPointList beginnings = Helpers.WayPointListCache.Get();
			try {
				beginnings.MoveFrom(ends);

				WayPointList endCandidates = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 92 })) {
						AddWayNode(ends, 0);
						Expect(ends, 92);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 93 })) {
						AddWayNode(ends, 1);
						Expect(ends, 93);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 94 })) {
						AddWayNode(ends, 2);
						Expect(ends, 94);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 95 })) {
						AddWayNode(ends, 3);
						Expect(ends, 95);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 96 })) {
						AddWayNode(ends, 4);
						Expect(ends, 96);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 97 })) {
						AddWayNode(ends, 5);
						Expect(ends, 97);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 98 })) {
						AddWayNode(ends, 6);
						Expect(ends, 98);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 99 })) {
						AddWayNode(ends, 7);
						Expect(ends, 99);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 100 })) {
						AddWayNode(ends, 8);
						Expect(ends, 100);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 101 })) {
						AddWayNode(ends, 9);
						Expect(ends, 101);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 102 })) {
						AddWayNode(ends, 10);
						Expect(ends, 102);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 103 })) {
						AddWayNode(ends, 11);
						Expect(ends, 103);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 104 })) {
						AddWayNode(ends, 12);
						Expect(ends, 104);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 105 })) {
						AddWayNode(ends, 13);
						Expect(ends, 105);
						// After 105 a 103 is also required, so this path continues past two
						// tokens.
						Expect(ends, 103);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 106 })) {
						AddWayNode(ends, 14);
						Expect(ends, 106);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 107 })) {
						AddWayNode(ends, 15);
						Expect(ends, 107);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 108 })) {
						AddWayNode(ends, 16);
						Expect(ends, 108);
						// 109 is never tested as lookahead; it is only expected after 108.
						Expect(ends, 109);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 110 })) {
						AddWayNode(ends, 17);
						Expect(ends, 110);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 111 })) {
						AddWayNode(ends, 18);
						Expect(ends, 111);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 112 })) {
						AddWayNode(ends, 19);
						Expect(ends, 112);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 113 })) {
						AddWayNode(ends, 20);
						Expect(ends, 113);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 114 })) {
						AddWayNode(ends, 21);
						Expect(ends, 114);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					// Written last, so it carries index 22 even though its token number is the
					// smallest here.
					if (CheckLAToken(ends, new int[] { 57 })) {
						AddWayNode(ends, 22);
						Expect(ends, 57);
						endCandidates.AddFrom(ends);
					}

					ends.MoveFrom(endCandidates);
				}
				finally {
					Helpers.WayPointListCache.Put(endCandidates);
				}
			}
			finally {
				Helpers.WayPointListCache.Put(beginnings);
			}
		}

		/// <summary>
		/// Eight branches. Branches 5 and 7 both test 63, so both run on that lookahead: branch 5
		/// stops after 63 while branch 7 also expects 121, and ends can hold the results of both.
		/// </summary>
		protected void Alt41(WayPointList ends) {
			if (ends.Count == 0)
				return;

			WayPointList beginnings = Helpers.WayPointListCache.Get();
			try {
				beginnings.MoveFrom(ends);

				WayPointList endCandidates = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 115 })) {
						AddWayNode(ends, 0);
						Expect(ends, 115);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 116 })) {
						AddWayNode(ends, 1);
						Expect(ends, 116);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 117 })) {
						AddWayNode(ends, 2);
						Expect(ends, 117);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 118 })) {
						AddWayNode(ends, 3);
						Expect(ends, 118);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					// This list is Opt35's 105 plus Alt42's 119 and 120, so the branch starts
					// whether or not the optional 105 is present.
					if (CheckLAToken(ends, new int[] { 105, 120, 119 })) {
						AddWayNode(ends, 4);
						Opt35(ends);
						Alt42(ends);
						Opt36(ends);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 63 })) {
						AddWayNode(ends, 5);
						Expect(ends, 63);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 122 })) {
						AddWayNode(ends, 6);
						Expect(ends, 122);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 63 })) {
						AddWayNode(ends, 7);
						Expect(ends, 63);
						Expect(ends, 121);
						endCandidates.AddFrom(ends);
					}

					ends.MoveFrom(endCandidates);
				}
				finally {
					Helpers.WayPointListCache.Put(endCandidates);
				}
			}
			finally {
				Helpers.WayPointListCache.Put(beginnings);
			}
		}

		/// <summary>
		/// An optional 105. The skip path keeps the incoming positions and is tagged 0 only when
		/// the next token is 119 or 120, the tokens Alt42 starts with; the taken path is tagged 1
		/// and consumes 105. Both paths are merged into ends.
		/// </summary>
		protected void Opt35(WayPointList ends) {
			if (ends.Count == 0)
				return;

			WayPointList beginnings = Helpers.WayPointListCache.Get();
			try {
				// CopyFrom rather than MoveFrom, because ends itself is needed for the taken path
				// below.
				beginnings.CopyFrom(ends);
				if (CheckLAToken(beginnings, new int[] { 120, 119 }))
					AddWayNode(beginnings, 0);
				if (CheckLAToken(ends, new int[] { 105 })) {
					AddWayNode(ends, 1);
					Expect(ends, 105);
				}
				// Union of the skipped and taken paths; Alt42 then runs on both.
				ends.AddFrom(beginnings);
			}
			finally {
				Helpers.WayPointListCache.Put(beginnings);
			}
		}

		/// <summary>
		/// Two single-token branches: 119 as index 0 and 120 as index 1.
		/// </summary>
		protected void Alt42(WayPointList ends) {
			if (ends.Count == 0)
				return;

			WayPointList beginnings = Helpers.WayPointListCache.Get();
			try {
				beginnings.MoveFrom(ends);

				WayPointList endCandidates = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 119 })) {
						AddWayNode(ends, 0);
						Expect(ends, 119);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 120 })) {
						AddWayNode(ends, 1);
						Expect(ends, 120);
						endCandidates.AddFrom(ends);
					}

					ends.MoveFrom(endCandidates);
				}
				finally {
					Helpers.WayPointListCache.Put(endCandidates);
				}
			}
			finally {
				Helpers.WayPointListCache.Put(beginnings);
			}
		}

		/// <summary>
		/// An optional 121. Unlike Opt35, the skip path is tagged 0 whatever the lookahead is, so
		/// the caller always keeps the positions reached without it.
		/// </summary>
		protected void Opt36(WayPointList ends) {
			if (ends.Count == 0)
				return;

			WayPointList beginnings = Helpers.WayPointListCache.Get();
			try {
				beginnings.CopyFrom(ends);
				AddWayNode(beginnings, 0);
				if (CheckLAToken(ends, new int[] { 121 })) {
					AddWayNode(ends, 1);
					Expect(ends, 121);
				}
				ends.AddFrom(beginnings);
			}
			finally {
				Helpers.WayPointListCache.Put(beginnings);
			}
		}

		/// <summary>
		/// Optional sequence 21, 1, 22, taken only when the lookahead is 21; the skip path is
		/// always tagged 0 and merged back.
		/// </summary>
		protected void Opt37(WayPointList ends) {
			if (ends.Count == 0)
				return;

			WayPointList beginnings = Helpers.WayPointListCache.Get();
			try {
				beginnings.CopyFrom(ends);
				AddWayNode(beginnings, 0);
				if (CheckLAToken(ends, new int[] { 21 })) {
					AddWayNode(ends, 1);
					Expect(ends, 21);
					// Once 21 is seen, 1 and 22 must follow in this order for the path to
					// continue.
					Expect(ends, 1);
					Expect(ends, 22);
				}
				ends.AddFrom(beginnings);
			}
			finally {
				Helpers.WayPointListCache.Put(beginnings);
			}
		}

		/// <summary>
		/// Three single-token branches for 123, 124 and 125, indexed in the order written.
		/// </summary>
		protected void Alt43(WayPointList ends) {
			if (ends.Count == 0)
				return;

			WayPointList beginnings = Helpers.WayPointListCache.Get();
			try {
				beginnings.MoveFrom(ends);

				WayPointList endCandidates = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 123 })) {
						AddWayNode(ends, 0);
						Expect(ends, 123);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 124 })) {
						AddWayNode(ends, 1);
						Expect(ends, 124);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 125 })) {
						AddWayNode(ends, 2);
						Expect(ends, 125);
						endCandidates.AddFrom(ends);
					}

					ends.MoveFrom(endCandidates);
				}
				finally {
					Helpers.WayPointListCache.Put(endCandidates);
				}
			}
			finally {
				Helpers.WayPointListCache.Put(beginnings);
			}
		}

		/// <summary>
		/// Like Opt37, but with Opt39 between 1 and 22; for example 21, 1, 19, 1, 22 passes through
		/// Opt39's taken path.
		/// </summary>
		protected void Opt38(WayPointList ends) {
			if (ends.Count == 0)
				return;

			WayPointList beginnings = Helpers.WayPointListCache.Get();
			try {
				beginnings.CopyFrom(ends);
				AddWayNode(beginnings, 0);
				if (CheckLAToken(ends, new int[] { 21 })) {
					AddWayNode(ends, 1);
					Expect(ends, 21);
					Expect(ends, 1);
					// Opt39 must come before Expect(ends, 22), because its skip test looks for
					// that 22.
					Opt39(ends);
					Expect(ends, 22);
				}
				ends.AddFrom(beginnings);
			}
			finally {
				Helpers.WayPointListCache.Put(beginnings);
			}
		}

		/// <summary>
		/// An optional 19 followed by 1. The skip path is tagged only when the next token is 22,
		/// the token Opt38 expects right after this part; the taken path consumes 19 and then 1, at
		/// most once per call.
		/// </summary>
		protected void Opt39(WayPointList ends) {
			if (ends.Count == 0)
				return;

			WayPointList beginnings = Helpers.WayPointListCache.Get();
			try {
				beginnings.CopyFrom(ends);
				if (CheckLAToken(beginnings, new int[] { 22 }))
					AddWayNode(beginnings, 0);
				if (CheckLAToken(ends, new int[] { 19 })) {
					AddWayNode(ends, 1);
					Expect(ends, 19);
					Expect(ends, 1);
				}
				ends.AddFrom(beginnings);
			}
			finally {
				Helpers.WayPointListCache.Put(beginnings);
			}
		}

		/// <summary>
		/// Four branches: 84 alone; aliasExpressionWayCalc, then 68, then expressionWayCalc;
		/// dbObjectWayCalc followed by 128; and expressionWayCalc followed by Opt40. The lists for
		/// branches 1 to 3 overlap heavily, so several of them usually run on the same lookahead,
		/// and their ends are unioned.
		/// </summary>
		protected void Alt44(WayPointList ends) {
			if (ends.Count == 0)
				return;

			WayPointList beginnings = Helpers.WayPointListCache.Get();
			try {
				beginnings.MoveFrom(ends);

				WayPointList endCandidates = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 84 })) {
						AddWayNode(ends, 0);
						Expect(ends, 84);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 7, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 119, 52, 13, 148, 145 })) {
						AddWayNode(ends, 1);
						aliasExpressionWayCalc(ends);
						// 68 separates the alias part from the expression in this branch.
						Expect(ends, 68);
						expressionWayCalc(ends);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 159, 119, 52, 13, 148, 145 })) {
						AddWayNode(ends, 2);
						dbObjectWayCalc(ends);
						// The object path is accepted only when 128 follows dbObjectWayCalc.
						Expect(ends, 128);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 127, 126, 3, 49, 2, 170, 150, 185, 11, 171, 143, 160, 172, 161, 151, 91, 176, 47, 1, 60, 44, 148, 198, 201, 200, 183, 64, 188, 179, 137, 6, 133, 57, 182, 142, 21, 166, 146, 43, 199, 163, 168, 180, 156, 4, 10, 187, 59, 177, 88, 62, 132, 186, 193, 12, 195, 69, 184, 147, 48, 79, 174, 164, 63, 167, 119, 78, 162, 51, 9, 72, 46, 165, 8, 181, 61, 41, 145, 159, 87, 194, 140, 116, 89, 192, 144, 141, 149, 169, 53, 178, 54, 90, 45, 52, 191, 152, 70, 13, 7, 138, 58, 173, 5, 175, 189, 197, 196, 190 })) {
						AddWayNode(ends, 3);
						expressionWayCalc(ends);
						// Opt40 runs on what expressionWayCalc reached, adding an optional
						// trailing part.
						Opt40(ends);
						endCandidates.AddFrom(ends);
					}

					ends.MoveFrom(endCandidates);
				}
				finally {
					Helpers.WayPointListCache.Put(endCandidates);
				}
			}
			finally {
				Helpers.WayPointListCache.Put(beginnings);
			}
		}

		/// <summary>
		/// Optional trailing part after an expression. Its entry list is Opt41's skip list plus 20,
		/// so it starts either on the optional 20 or directly on whatever aliasExpressionWayCalc is
		/// reached with. The skip path is always tagged 0.
		/// </summary>
		protected void Opt40(WayPointList ends) {
			if (ends.Count == 0)
				return;

			WayPointList beginnings = Helpers.WayPointListCache.Get();
			try {
				beginnings.CopyFrom(ends);
				AddWayNode(beginnings, 0);
				if (CheckLAToken(ends, new int[] { 196, 138, 149, 57, 54, 195, 143, 137, 61, 10, 70, 49, 58, 44, 47, 20, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 7, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 141, 119, 52, 13, 148, 145 })) {
					AddWayNode(ends, 1);
					// Opt41 and then aliasExpressionWayCalc run in this order, so a 20, if
					// present, comes before the alias.
					Opt41(ends);
					aliasExpressionWayCalc(ends);
				}
				ends.AddFrom(beginnings);
			}
			finally {
				Helpers.WayPointListCache.Put(beginnings);
			}
		}

		/// <summary>
		/// An optional 20. The skip path is tagged only when the next token is in the same list
		/// that opens Alt44 branch 1, which is also the lookahead this method hands on to
		/// aliasExpressionWayCalc in Opt40.
		/// </summary>
		protected void Opt41(WayPointList ends) {
			if (ends.Count == 0)
				return;

			WayPointList beginnings = Helpers.WayPointListCache.Get();
			try {
				beginnings.CopyFrom(ends);
				if (CheckLAToken(beginnings, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 7, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 119, 52, 13, 148, 145 }))
					AddWayNode(beginnings, 0);
				if (CheckLAToken(ends, new int[] { 20 })) {
					AddWayNode(ends, 1);
					Expect(ends, 20);
				}
				ends.AddFrom(beginnings);
			}
			finally {
				Helpers.WayPointListCache.Put(beginnings);
			}
		}

		/// <summary>
		/// Two branches: identifierWayCalc for the long list (index 0), or stringLiteralWayCalc
		/// when the lookahead is 7 (index 1).
		/// </summary>
		protected void Alt45(WayPointList ends) {
			if (ends.Count == 0)
				return;

			WayPointList beginnings = Helpers.WayPointListCache.Get();
			try {
				beginnings.MoveFrom(ends);

				WayPointList endCandidates = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 119, 52, 13, 148, 145 })) {
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 7 })) {
						AddWayNode(ends, 1);
						stringLiteralWayCalc(ends);
						endCandidates.AddFrom(ends);
					}

					ends.MoveFrom(endCandidates);
				}
				finally {
					Helpers.WayPointListCache.Put(endCandidates);
				}
			}
			finally {
				Helpers.WayPointListCache.Put(beginnings);
			}
		}

		/// <summary>
		/// Outer level of a three-deep chain: Opt42 calls Opt43, which calls Opt44. Each level
		/// matches an optional inner level, then an identifier or nothing, then 159. This allows up
		/// to three segments, each ending in 159.
		/// </summary>
		protected void Opt42(WayPointList ends) {
			if (ends.Count == 0)
				return;

			WayPointList beginnings = Helpers.WayPointListCache.Get();
			try {
				beginnings.CopyFrom(ends);
				// The skip path is tagged only when the lookahead can start an identifier; this
				// list has no 159.
				if (CheckLAToken(beginnings, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 119, 52, 13, 148, 145 }))
					AddWayNode(beginnings, 0);
				// The entry list adds 159 to the identifier tokens, because Alt48 may consume
				// nothing and leave the 159 for the Expect below.
				if (CheckLAToken(ends, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 159, 119, 52, 13, 148, 145 })) {
					AddWayNode(ends, 1);
					Opt43(ends);
					Alt48(ends);
					Expect(ends, 159);
				}
				ends.AddFrom(beginnings);
			}
			finally {
				Helpers.WayPointListCache.Put(beginnings);
			}
		}

		/// <summary>
		/// Middle level of the chain, called only from Opt42. Its skip test includes 159, since the
		/// caller's Alt48 can also start by consuming nothing before that 159.
		/// </summary>
		protected void Opt43(WayPointList ends) {
			if (ends.Count == 0)
				return;

			WayPointList beginnings = Helpers.WayPointListCache.Get();
			try {
				beginnings.CopyFrom(ends);
				if (CheckLAToken(beginnings, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 159, 119, 52, 13, 148, 145 }))
					AddWayNode(beginnings, 0);
				if (CheckLAToken(ends, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 159, 119, 52, 13, 148, 145 })) {
					AddWayNode(ends, 1);
					Opt44(ends);
					Alt47(ends);
					Expect(ends, 159);
				}
				ends.AddFrom(beginnings);
			}
			finally {
				Helpers.WayPointListCache.Put(beginnings);
			}
		}

		/// <summary>
		/// Innermost level: one identifier-or-nothing (Alt46) followed by 159. It has no deeper
		/// optional call, which caps the chain at three levels.
		/// </summary>
		protected void Opt44(WayPointList ends) {
			if (ends.Count == 0)
				return;

			WayPointList beginnings = Helpers.WayPointListCache.Get();
			try {
				beginnings.CopyFrom(ends);
				if (CheckLAToken(beginnings, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 159, 119, 52, 13, 148, 145 }))
					AddWayNode(beginnings, 0);
				if (CheckLAToken(ends, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 159, 119, 52, 13, 148, 145 })) {
					AddWayNode(ends, 1);
					Alt46(ends);
					Expect(ends, 159);
				}
				ends.AddFrom(beginnings);
			}
			finally {
				Helpers.WayPointListCache.Put(beginnings);
			}
		}

		/// <summary>
		/// Branch 0 matches an identifier. Branch 1 is accepted on lookahead 159 but consumes
		/// nothing, so the same 159 is still there for the Expect(ends, 159) that follows in Opt44.
		/// </summary>
		protected void Alt46(WayPointList ends) {
			if (ends.Count == 0)
				return;

			WayPointList beginnings = Helpers.WayPointListCache.Get();
			try {
				beginnings.MoveFrom(ends);

				WayPointList endCandidates = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 119, 52, 13, 148, 145 })) {
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 159 })) {
						AddWayNode(ends, 1);
						// No token is consumed here; the path is only tagged with index 1 and
						// passed on.
						endCandidates.AddFrom(ends);
					}

					ends.MoveFrom(endCandidates);
				}
				finally {
					Helpers.WayPointListCache.Put(endCandidates);
				}
			}
			finally {
				Helpers.WayPointListCache.Put(beginnings);
			}
		}

		/// <summary>
		/// Same shape as Alt46, used by Opt43 before its own 159.
		/// </summary>
		protected void Alt47(WayPointList ends) {
			if (ends.Count == 0)
				return;

			WayPointList beginnings = Helpers.WayPointListCache.Get();
			try {
				beginnings.MoveFrom(ends);

				WayPointList endCandidates = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 119, 52, 13, 148, 145 })) {
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 159 })) {
						AddWayNode(ends, 1);
						endCandidates.AddFrom(ends);
					}

					ends.MoveFrom(endCandidates);
				}
				finally {
					Helpers.WayPointListCache.Put(endCandidates);
				}
			}
			finally {
				Helpers.WayPointListCache.Put(beginnings);
			}
		}

		/// <summary>
		/// Same shape as Alt46, used by Opt42 before the outermost 159.
		/// </summary>
		protected void Alt48(WayPointList ends) {
			if (ends.Count == 0)
				return;

			WayPointList beginnings = Helpers.WayPointListCache.Get();
			try {
				beginnings.MoveFrom(ends);

				WayPointList endCandidates = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 119, 52, 13, 148, 145 })) {
						AddWayNode(ends, 0);
						identifierWayCalc(ends);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 159 })) {
						AddWayNode(ends, 1);
						endCandidates.AddFrom(ends);
					}

					ends.MoveFrom(endCandidates);
				}
				finally {
					Helpers.WayPointListCache.Put(endCandidates);
				}
			}
			finally {
				Helpers.WayPointListCache.Put(beginnings);
			}
		}

		/// <summary>
		/// Zero or more repetitions of joinedTableWayCalc, each entered when the lookahead is one
		/// of the seven listed tokens. beginnings collects the positions after every number of
		/// repetitions, so the caller gets the ends for 0, 1, 2 and more repetitions together.
		/// </summary>
		protected void Iter15(WayPointList ends) {
			if (ends.Count == 0)
				return;

			WayPointList beginnings = Helpers.WayPointListCache.Get();
			try {
				beginnings.CopyFrom(ends);
				// The zero-repetition path is tagged 0 and kept before any body runs.
				AddWayNode(beginnings, 0);
				do {
					if (CheckLAToken(ends, new int[] { 42, 134, 130, 131, 133, 19, 132 })) {
						AddWayNode(ends, 1);
						joinedTableWayCalc(ends);
						// After each pass through the body, the positions reached are added to
						// beginnings with tag 0, then the loop tries another pass from them.
						ListAddWithWayNode(beginnings, ends, 0);
					}
				}
				while (ends.Count != 0);
				// The result is the union of every repetition count seen, moved back into ends.
				ends.MoveFrom(beginnings);
			}
			finally {
				Helpers.WayPointListCache.Put(beginnings);
			}
		}

		/// <summary>
		/// Four branches. Branch 0 opens with 21 and then Alt50. Branches 1 and 2 test the same
		/// list, so both run together: one requires a parenthesised parameter list after
		/// dbObjectWayCalc, the other continues with Opt47 and Opt48. Branch 3 starts with 88, then
		/// a dbObject and a parameter list.
		/// </summary>
		protected void Alt49(WayPointList ends) {
			if (ends.Count == 0)
				return;

			WayPointList beginnings = Helpers.WayPointListCache.Get();
			try {
				beginnings.MoveFrom(ends);

				WayPointList endCandidates = Helpers.WayPointListCache.Get();
				try {
					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 21 })) {
						AddWayNode(ends, 0);
						Expect(ends, 21);
						Alt50(ends);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 159, 119, 52, 13, 148, 145 })) {
						AddWayNode(ends, 1);
						dbObjectWayCalc(ends);
						Expect(ends, 21);
						// The parameter list sits between 21 and 22, and Opt46 can only follow the
						// closing 22.
						functionParametersListWayCalc(ends);
						Expect(ends, 22);
						Opt46(ends);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 159, 119, 52, 13, 148, 145 })) {
						AddWayNode(ends, 2);
						dbObjectWayCalc(ends);
						Opt47(ends);
						// Opt47 and Opt48 run in order on the ends dbObjectWayCalc produced, each
						// one optional.
						Opt48(ends);
						endCandidates.AddFrom(ends);
					}

					ends.CopyFrom(beginnings);
					if (CheckLAToken(ends, new int[] { 88 })) {
						AddWayNode(ends, 3);
						Expect(ends, 88);
						dbObjectWayCalc(ends);
						Expect(ends, 21);
						functionParametersListWayCalc(ends);
						Expect(ends, 22);
						// Same shape as branch 1, but preceded by 88 and ending with Opt50.
						Opt50(ends);
						endCandidates.AddFrom(ends);
					}

					ends.MoveFrom(endCandidates);
				}
				finally {
					Helpers.WayPointListCache.Put(endCandidates);
				}
			}
			finally {
				Helpers.WayPointListCache.Put(beginnings);
			}
		}
    }
}
