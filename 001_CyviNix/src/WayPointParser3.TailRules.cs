/*
 * Grammar rules for optional parts, alternatives and repetitions, each run over a whole set of
 * parser states held in a WayPointList instead of one position. Every method returns at once when
 * a is empty. Otherwise it leaves in a all the states reachable after the rule, and AddWayNode
 * records which branch (0, 1, 2 or 3) each state took. Alternatives park the start states, rerun
 * each branch from a fresh copy and merge the results. Optionals keep a tagged skip copy and join
 * it back afterwards, and repetitions loop until no state continues. Scratch lists come from
 * WayPointListCache and are put back in finally blocks, so they return to the cache even when a
 * parse throws.
 */
using CyviNix.SyveVio;
using CyviNix.SyveVio.Helpers;

partial class WayPointParser3 : BaseParser
	{
		/// <summary>
		/// Two single-token alternatives: 242 as branch 0 and 243 as branch 1. Each branch starts
		/// from the same parked states, and every surviving state from either branch ends up in a.
		/// </summary>
		protected void ParseAlternativeSuffixPair(WayPointList a)
		{
			if (a.Count == 0)
				return;
			var wpList = WayPointListCache.Get();
			try
			{
				// The start states are parked here so that each branch can begin from the same
				// set. a is rebuilt from the merged results at the end.
				wpList.MoveFrom(a);
				var wpListMerge = WayPointListCache.Get();
				try
				{
					a.CopyFrom(wpList);
					if (CheckLAToken(a, 242))
					{
						AddWayNode(a, 0);
						Expect(a, 242);
						wpListMerge.AddFrom(a);
					}
					// Restored again because the first branch's check and Expect have already
					// changed a.
					a.CopyFrom(wpList);
					if (CheckLAToken(a, 243))
					{
						AddWayNode(a, 1);
						Expect(a, 243);
						wpListMerge.AddFrom(a);
					}
					// a now holds only what the merge list collected from the branches that
					// matched.
					a.MoveFrom(wpListMerge);
				}
				finally
				{
					WayPointListCache.Put(wpListMerge);
				}
			}
			finally
			{
				WayPointListCache.Put(wpList);
			}
		}

		/// <summary>
		/// Zero or more rounds of token 203 followed by ParseDistinctSpec. Way node 0 is added to
		/// the zero-round states only when their check for token 205 passes.
		/// </summary>
		protected void ParseRepeatedTerm203List(WayPointList a)
		{
			if (a.Count == 0)
				return;
			var wpList = WayPointListCache.Get();
			try
			{
				wpList.CopyFrom(a);
				if (CheckLAToken(wpList, 205))
					AddWayNode(wpList, 0);
				// The loop ends only when a is empty. When the check fails, nothing else in the
				// body shrinks a, so termination relies on CheckLAToken leaving a empty when no
				// state has 203 ahead.
				do
				{
					if (CheckLAToken(a, 203))
					{
						AddWayNode(a, 1);
						Expect(a, 203);
						ParseDistinctSpec(a);
						// Each finished round is folded into wpList. For example, two rounds leave
						// the start states plus the states after one round and after two rounds.
						ListAddWithWayNode(wpList, a, 0);
					}
				} while (a.Count != 0);
				a.MoveFrom(wpList);
			}
			finally
			{
				WayPointListCache.Put(wpList);
			}
		}

		/// <summary>
		/// Optional part. wpUnary keeps the skip path tagged 0, while a takes branch 1 when 191 is
		/// ahead. There is no Expect here, so 191 is still ahead when ParseWayPointSuffix2 runs.
		/// </summary>
		protected void ParseOptionalTail191(WayPointList a)
		{
			if (a.Count == 0)
				return;
			var wpUnary = WayPointListCache.Get();
			try
			{
				wpUnary.CopyFrom(a);
				AddWayNode(wpUnary, 0);
				if (CheckLAToken(a, 191))
				{
					AddWayNode(a, 1);
					ParseWayPointSuffix2(a);
				}
				// The skip states are joined only after the parse, so they never go through the
				// optional part.
				a.AddFrom(wpUnary);
			}
			finally
			{
				WayPointListCache.Put(wpUnary);
			}
		}

		/// <summary>
		/// Same shape as ParseOptionalTail191. Token 51 selects branch 1 and is left for
		/// ParseWayPointSeparator to consume.
		/// </summary>
		protected void ParseOptionalTail51(WayPointList a)
		{
			if (a.Count == 0)
				return;
			var wpUnary = WayPointListCache.Get();
			try
			{
				wpUnary.CopyFrom(a);
				AddWayNode(wpUnary, 0);
				if (CheckLAToken(a, 51))
				{
					AddWayNode(a, 1);
					ParseWayPointSeparator(a);
				}
				a.AddFrom(wpUnary);
			}
			finally
			{
				WayPointListCache.Put(wpUnary);
			}
		}

		/// <summary>
		/// Same loop as ParseRepeatedTerm203List, but each round calls ParseSimpleStatement and the
		/// zero-round states always get way node 0.
		/// </summary>
		protected void ParseRepeatedTerm203Group(WayPointList a)
		{
			if (a.Count == 0)
				return;
			var wpList = WayPointListCache.Get();
			try
			{
				wpList.CopyFrom(a);
				AddWayNode(wpList, 0);
				do
				{
					if (CheckLAToken(a, 203))
					{
						AddWayNode(a, 1);
						Expect(a, 203);
						ParseSimpleStatement(a);
						ListAddWithWayNode(wpList, a, 0);
					}
				} while (a.Count != 0);
				a.MoveFrom(wpList);
			}
			finally
			{
				WayPointListCache.Put(wpList);
			}
		}

		/// <summary>
		/// Branch 0 is taken when the next token is in the large set, and branch 1 when it is 9 or
		/// 8. Neither branch calls Expect, so the lookahead token is left for ParseExpressionRoot
		/// or ParseAssignmentList.
		/// </summary>
		protected void ParseLookaheadSetAlternatives(WayPointList a)
		{
			if (a.Count == 0)
				return;
			var wpPrimaryExpression = WayPointListCache.Get();
			try
			{
				wpPrimaryExpression.MoveFrom(a);
				var wpListMerge = WayPointListCache.Get();
				try
				{
					a.CopyFrom(wpPrimaryExpression);
					if (CheckLAToken(a, new int[] {
						232, 328, 275, 25, 280, 239, 348, 338, 19, 244, 341, 233, 24, 241, 283, 279, 
						209, 235, 5, 278, 230, 34, 327, 16, 284, 14, 350, 272, 333, 236, 337, 330, 335, 
						344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 21, 139, 268, 
						6, 334, 17, 211, 329, 269, 226, 285, 237, 190, 332, 331, 22, 345, 206, 213, 231, 
						23, 212, 18, 234, 215, 222, 336, 207, 343, 346, 281, 214, 20, 245, 262, 208, 339, 
						340, 274, 277 }))
					{
						AddWayNode(a, 0);
						ParseExpressionRoot(a);
						wpListMerge.AddFrom(a);
					}
					// Restored because branch 0's check and parse have already changed a.
					a.CopyFrom(wpPrimaryExpression);
					if (CheckLAToken(a, 9, 8))
					{
						AddWayNode(a, 1);
						ParseAssignmentList(a);
						wpListMerge.AddFrom(a);
					}
					a.MoveFrom(wpListMerge);
				}
				finally
				{
					WayPointListCache.Put(wpListMerge);
				}
			}
			finally
			{
				WayPointListCache.Put(wpPrimaryExpression);
			}
		}

		/// <summary>
		/// Optional bracketed part: token 204, then ParseStatementTail, then token 205. The skip
		/// copy gets way node 0 only when its check for token 41 passes.
		/// </summary>
		protected void ParseOptionalBlock204(WayPointList a)
		{
			if (a.Count == 0)
				return;
			var wpListPred = WayPointListCache.Get();
			try
			{
				wpListPred.CopyFrom(a);
				if (CheckLAToken(wpListPred, 41))
					AddWayNode(wpListPred, 0);
				if (CheckLAToken(a, 204))
				{
					AddWayNode(a, 1);
					Expect(a, 204);
					ParseStatementTail(a);
					// Once 204 has been taken, the closing 205 is required, and Expect decides
					// what becomes of states that lack it.
					Expect(a, 205);
				}
				// The skip states rejoin a only after the bracketed parse has finished.
				a.AddFrom(wpListPred);
			}
			finally
			{
				WayPointListCache.Put(wpListPred);
			}
		}

		/// <summary>
		/// Four alternatives numbered 0 to 3: the single tokens 4, 5 and 6, or ParseSetStatement
		/// when the next token is in the set. Each branch restarts from wpPredicate, so one start
		/// state can yield results from more than one branch.
		/// </summary>
		protected void ParseThreeWayAlternatives(WayPointList a)
		{
			if (a.Count == 0)
				return;
			var wpPredicate = WayPointListCache.Get();
			try
			{
				wpPredicate.MoveFrom(a);
				var wpListMerge = WayPointListCache.Get();
				try
				{
					a.CopyFrom(wpPredicate);
					if (CheckLAToken(a, 4))
					{
						AddWayNode(a, 0);
						Expect(a, 4);
						wpListMerge.AddFrom(a);
					}
					a.CopyFrom(wpPredicate);
					if (CheckLAToken(a, 5))
					{
						AddWayNode(a, 1);
						Expect(a, 5);
						wpListMerge.AddFrom(a);
					}
					a.CopyFrom(wpPredicate);
					if (CheckLAToken(a, 6))
					{
						AddWayNode(a, 2);
						Expect(a, 6);
						wpListMerge.AddFrom(a);
					}
					a.CopyFrom(wpPredicate);
					// Unlike the set in ParseLookaheadSetAlternatives, this set has no 4, 5 or 6.
					// A state with one of those tokens ahead therefore goes only down its
					// single-token branch.
					if (CheckLAToken(a, new int[] {
						232, 328, 275, 25, 280, 239, 338, 19, 244, 341, 233, 24, 241, 283, 279, 209, 
						235, 278, 230, 34, 327, 16, 284, 14, 350, 272, 333, 236, 337, 330, 335, 344, 
						351, 225, 286, 224, 190, 342, 210, 15, 349, 13, 346, 347, 223, 21, 139, 268, 
						269, 334, 17, 211, 329, 226, 285, 237, 348, 332, 331, 22, 345, 206, 213, 231, 
						23, 212, 18, 234, 215, 222, 336, 207, 343, 281, 214, 20, 245, 262, 208, 339, 
						340, 274, 265, 277 }))
					{
						AddWayNode(a, 3);
						ParseSetStatement(a);
						wpListMerge.AddFrom(a);
					}
					// a holds the union of all four branches.
					a.MoveFrom(wpListMerge);
				}
				finally
				{
					WayPointListCache.Put(wpListMerge);
				}
			}
			finally
			{
				WayPointListCache.Put(wpPredicate);
			}
		}

		/// <summary>
		/// Optional part entered when 163 or 44 is ahead. The token is not consumed here;
		/// ParseAlternativePair44163 consumes it and tags it as its own branch.
		/// </summary>
		protected void ParseOptionalPairCommaOrParen(WayPointList a)
		{
			if (a.Count == 0)
				return;
			var wpUnary = WayPointListCache.Get();
			try
			{
				wpUnary.CopyFrom(a);
				AddWayNode(wpUnary, 0);
				if (CheckLAToken(a, 163, 44))
				{
					AddWayNode(a, 1);
					ParseAlternativePair44163(a);
				}
				a.AddFrom(wpUnary);
			}
			finally
			{
				WayPointListCache.Put(wpUnary);
			}
		}

		/// <summary>
		/// Single-token alternatives: 44 as branch 0 or 163 as branch 1.
		/// </summary>
		protected void ParseAlternativePair44163(WayPointList a)
		{
			if (a.Count == 0)
				return;
			var wpBoolTest = WayPointListCache.Get();
			try
			{
				wpBoolTest.MoveFrom(a);
				var wpListMerge = WayPointListCache.Get();
				try
				{
					a.CopyFrom(wpBoolTest);
					if (CheckLAToken(a, 44))
					{
						AddWayNode(a, 0);
						Expect(a, 44);
						wpListMerge.AddFrom(a);
					}
					a.CopyFrom(wpBoolTest);
					if (CheckLAToken(a, 163))
					{
						AddWayNode(a, 1);
						Expect(a, 163);
						wpListMerge.AddFrom(a);
					}
					a.MoveFrom(wpListMerge);
				}
				finally
				{
					WayPointListCache.Put(wpListMerge);
				}
			}
			finally
			{
				WayPointListCache.Put(wpBoolTest);
			}
		}

		/// <summary>
		/// Branch 0 leaves token 102 unconsumed for ParseFromClause. Branch 1 wraps
		/// ParseWayPointTarget between 204 and 205.
		/// </summary>
		protected void ParseAlternativeBlock102204(WayPointList a)
		{
			if (a.Count == 0)
				return;
			var wpBoolPrimary = WayPointListCache.Get();
			try
			{
				wpBoolPrimary.MoveFrom(a);
				var wpListMerge = WayPointListCache.Get();
				try
				{
					a.CopyFrom(wpBoolPrimary);
					if (CheckLAToken(a, 102))
					{
						AddWayNode(a, 0);
						ParseFromClause(a);
						wpListMerge.AddFrom(a);
					}
					// Restored because branch 0's check and parse have already changed a.
					a.CopyFrom(wpBoolPrimary);
					if (CheckLAToken(a, 204))
					{
						AddWayNode(a, 1);
						Expect(a, 204);
						ParseWayPointTarget(a);
						Expect(a, 205);
						wpListMerge.AddFrom(a);
					}
					a.MoveFrom(wpListMerge);
				}
				finally
				{
					WayPointListCache.Put(wpListMerge);
				}
			}
			finally
			{
				WayPointListCache.Put(wpBoolPrimary);
			}
		}

		/// <summary>
		/// Two branches. Branch 0 runs ParseGroupByPart when 113 is ahead and DenyIntoClause is
		/// false. Branch 1 is empty and always taken, so every start state survives with way node
		/// 1.
		/// </summary>
		protected void ParseOptionalIntoClause(WayPointList a)
		{
			if (a.Count == 0)
				return;
			var wpBoolExpression = WayPointListCache.Get();
			try
			{
				wpBoolExpression.MoveFrom(a);
				var wpListMerge = WayPointListCache.Get();
				try
				{
					a.CopyFrom(wpBoolExpression);
					// When the syntax provider sets DenyIntoClause, branch 0 is skipped entirely
					// and only the empty branch contributes.
					if (!SQLContext.SyntaxProvider.DenyIntoClause)
					{
						if (CheckLAToken(a, 113))
						{
							AddWayNode(a, 0);
							ParseGroupByPart(a);
							wpListMerge.AddFrom(a);
						}
					}
					a.CopyFrom(wpBoolExpression);
					// The empty branch has no lookahead check, which is why every start state is
					// kept.
					AddWayNode(a, 1);
					wpListMerge.AddFrom(a);
					a.MoveFrom(wpListMerge);
				}
				finally
				{
					WayPointListCache.Put(wpListMerge);
				}
			}
			finally
			{
				WayPointListCache.Put(wpBoolExpression);
			}
		}

		/// <summary>
		/// Optional ParseHavingTerm, entered when 63 is ahead. Token 63 is not consumed here.
		/// </summary>
		protected void ParseOptionalTail63(WayPointList a)
		{
			if (a.Count == 0)
				return;
			var wpNegationOpt = WayPointListCache.Get();
			try
			{
				wpNegationOpt.CopyFrom(a);
				AddWayNode(wpNegationOpt, 0);
				if (CheckLAToken(a, 63))
				{
					AddWayNode(a, 1);
					ParseHavingTerm(a);
				}
				a.AddFrom(wpNegationOpt);
			}
			finally
			{
				WayPointListCache.Put(wpNegationOpt);
			}
		}

		/// <summary>
		/// Optional part: token 189 is consumed here, then ParseOrderPart runs. The skip path is
		/// tagged 0 and joined afterwards.
		/// </summary>
		protected void ParseOptionalTail189(WayPointList a)
		{
			if (a.Count == 0)
				return;
			var wpNegationOpt = WayPointListCache.Get();
			try
			{
				wpNegationOpt.CopyFrom(a);
				AddWayNode(wpNegationOpt, 0);
				if (CheckLAToken(a, 189))
				{
					AddWayNode(a, 1);
					Expect(a, 189);
					ParseOrderPart(a);
				}
				a.AddFrom(wpNegationOpt);
			}
			finally
			{
				WayPointListCache.Put(wpNegationOpt);
			}
		}

		/// <summary>
		/// Optional ParseSelectList, entered when 78 is ahead. The token is left for
		/// ParseSelectList to consume.
		/// </summary>
		protected void ParseOptionalTail78(WayPointList a)
		{
			if (a.Count == 0)
				return;
			var wpBit = WayPointListCache.Get();
			try
			{
				wpBit.CopyFrom(a);
				AddWayNode(wpBit, 0);
				if (CheckLAToken(a, 78))
				{
					AddWayNode(a, 1);
					ParseSelectList(a);
				}
				a.AddFrom(wpBit);
			}
			finally
			{
				WayPointListCache.Put(wpBit);
			}
		}

		/// <summary>
		/// Same as ParseOptionalTail189, but the optional part starts with token 81.
		/// </summary>
		protected void ParseOptionalTail81(WayPointList a)
		{
			if (a.Count == 0)
				return;
			var wpBit = WayPointListCache.Get();
			try
			{
				wpBit.CopyFrom(a);
				AddWayNode(wpBit, 0);
				if (CheckLAToken(a, 81))
				{
					AddWayNode(a, 1);
					Expect(a, 81);
					ParseOrderPart(a);
				}
				a.AddFrom(wpBit);
			}
			finally
			{
				WayPointListCache.Put(wpBit);
			}
		}

		/// <summary>
		/// Three branches: empty (0), token 29 (1) or token 169 (2). The empty branch is added
		/// first and without a check, so the start states always appear in the result beside any
		/// states that consumed a token.
		/// </summary>
		protected void ParseSequenceWith29169(WayPointList a)
		{
			if (a.Count == 0)
				return;
			var wpBit = WayPointListCache.Get();
			try
			{
				wpBit.MoveFrom(a);
				var wpListMerge = WayPointListCache.Get();
				try
				{
					a.CopyFrom(wpBit);
					AddWayNode(a, 0);
					wpListMerge.AddFrom(a);
					a.CopyFrom(wpBit);
					if (CheckLAToken(a, 29))
					{
						AddWayNode(a, 1);
						Expect(a, 29);
						wpListMerge.AddFrom(a);
					}
					a.CopyFrom(wpBit);
					if (CheckLAToken(a, 169))
					{
						AddWayNode(a, 2);
						Expect(a, 169);
						wpListMerge.AddFrom(a);
					}
					a.MoveFrom(wpListMerge);
				}
				finally
				{
					WayPointListCache.Put(wpListMerge);
				}
			}
			finally
			{
				WayPointListCache.Put(wpBit);
			}
		}

		/// <summary>
		/// When 138 is ahead, it is consumed and followed by ParseSelectCore, the optional 28 tail
		/// and the optional 195 206 pair. Each step runs on whatever states the previous step left.
		/// </summary>
		protected void ParseBlockWithContinuation138(WayPointList a)
		{
			if (a.Count == 0)
				return;
			var wpBetween = WayPointListCache.Get();
			try
			{
				wpBetween.CopyFrom(a);
				AddWayNode(wpBetween, 0);
				if (CheckLAToken(a, 138))
				{
					AddWayNode(a, 1);
					Expect(a, 138);
					ParseSelectCore(a);
					ParseOptionalTail28(a);
					ParseOptionalPair195206(a);
				}
				// The skip path is joined only after all three inner steps, so none of those steps
				// sees it.
				a.AddFrom(wpBetween);
			}
			finally
			{
				WayPointListCache.Put(wpBetween);
			}
		}

		/// <summary>
		/// Optional token 28 written as two alternatives: empty branch 0 and branch 1 for 28. The
		/// result has the same shape as the copy-style optionals, but it is built through a merge
		/// list.
		/// </summary>
		protected void ParseOptionalTail28(WayPointList a)
		{
			if (a.Count == 0)
				return;
			var wpMinusMergeOpt = WayPointListCache.Get();
			try
			{
				wpMinusMergeOpt.MoveFrom(a);
				var wpListMerge = WayPointListCache.Get();
				try
				{
					a.CopyFrom(wpMinusMergeOpt);
					AddWayNode(a, 0);
					// The empty branch keeps every start state, tagged 0.
					wpListMerge.AddFrom(a);
					a.CopyFrom(wpMinusMergeOpt);
					if (CheckLAToken(a, 28))
					{
						AddWayNode(a, 1);
						Expect(a, 28);
						wpListMerge.AddFrom(a);
					}
					a.MoveFrom(wpListMerge);
				}
				finally
				{
					WayPointListCache.Put(wpListMerge);
				}
			}
			finally
			{
				WayPointListCache.Put(wpMinusMergeOpt);
			}
		}

		/// <summary>
		/// Optional pair: once 195 is taken, 206 must follow it directly.
		/// </summary>
		protected void ParseOptionalPair195206(WayPointList a)
		{
			if (a.Count == 0)
				return;
			var wpUnderscoreOpt = WayPointListCache.Get();
			try
			{
				wpUnderscoreOpt.CopyFrom(a);
				AddWayNode(wpUnderscoreOpt, 0);
				if (CheckLAToken(a, 195))
				{
					AddWayNode(a, 1);
					Expect(a, 195);
					Expect(a, 206);
				}
				a.AddFrom(wpUnderscoreOpt);
			}
			finally
			{
				WayPointListCache.Put(wpUnderscoreOpt);
			}
		}

		/// <summary>
		/// Optional ParseTableAlias, entered when the next token is in the set. The skip path is
		/// tagged 0 and joined afterwards.
		/// </summary>
		protected void ParseOptionalSetAlternative(WayPointList a)
		{
			if (a.Count == 0)
				return;
			var wpAddSubOpt = WayPointListCache.Get();
			try
			{
				wpAddSubOpt.CopyFrom(a);
				AddWayNode(wpAddSubOpt, 0);
				if (CheckLAToken(a, new int[] {
					232, 328, 275, 25, 280, 239, 348, 338, 19, 176, 244, 341, 233, 24, 241, 283, 
					279, 209, 235, 5, 278, 60, 230, 34, 327, 16, 284, 14, 350, 272, 204, 333, 236, 
					337, 330, 335, 344, 351, 225, 286, 224, 4, 342, 210, 15, 349, 13, 265, 347, 223, 
					21, 139, 268, 6, 334, 17, 211, 329, 109, 269, 226, 285, 237, 190, 332, 331, 22, 
					345, 206, 213, 231, 23, 212, 267, 18, 234, 255, 215, 222, 336, 207, 343, 346, 281, 
					214, 20, 245, 262, 208, 339, 340, 274, 277 }))
				{
					AddWayNode(a, 1);
					ParseTableAlias(a);
				}
				a.AddFrom(wpAddSubOpt);
			}
			finally
			{
				WayPointListCache.Put(wpAddSubOpt);
			}
		}

		/// <summary>
		/// Zero or more rounds of token 188 followed by ParseGroupingTerms. The zero-round states
		/// always get way node 0, and every later round is folded in through ListAddWithWayNode.
		/// </summary>
		protected void ParseRepeatedTerm188(WayPointList a)
		{
			if (a.Count == 0)
				return;
			var wpUnary = WayPointListCache.Get();
			try
			{
				wpUnary.CopyFrom(a);
				AddWayNode(wpUnary, 0);
				do
				{
					if (CheckLAToken(a, 188))
					{
						AddWayNode(a, 1);
						Expect(a, 188);
						ParseGroupingTerms(a);
						ListAddWithWayNode(wpUnary, a, 0);
					}
				} while (a.Count != 0);
				a.MoveFrom(wpUnary);
			}
			finally
			{
				WayPointListCache.Put(wpUnary);
			}
		}

		/// <summary>
		/// Optional token 29. The skip copy gets way node 0 only when its check against the large
		/// set passes. Because 29 is itself in that set, a state with 29 ahead has both the skip
		/// and the take path open.
		/// </summary>
		protected void ParseOptionalTerm29(WayPointList a)
		{
			if (a.Count == 0)
				return;
			var wpMultDivOpt = WayPointListCache.Get();
			try
			{
				wpMultDivOpt.CopyFrom(a);
				if (CheckLAToken(wpMultDivOpt, new int[] {
					298, 232, 328, 115, 275, 208, 25, 327, 21, 322, 337, 280, 315, 320, 239, 29, 
					8, 24, 294, 338, 311, 333, 283, 323, 244, 301, 278, 233, 6, 155, 241, 279, 209, 
					313, 90, 302, 326, 325, 5, 237, 350, 123, 303, 230, 34, 300, 321, 284, 317, 14, 
					330, 272, 312, 9, 1, 259, 82, 136, 236, 2, 204, 307, 293, 335, 344, 296, 152, 286, 
					224, 4, 342, 3, 210, 15, 349, 249, 318, 262, 13, 264, 265, 19, 347, 268, 223, 105,
					139, 7, 269, 334, 17, 22, 329, 92, 258, 277, 310, 226, 324, 140, 292, 285, 304, 
					190, 257, 332, 348, 175, 331, 345, 206, 263, 213, 231, 12, 23, 254, 336, 212, 319,
					308, 18, 16, 299, 250, 234, 255, 128, 215, 169, 222, 133, 274, 207, 316, 346, 281, 
					171, 260, 214, 11, 295, 10, 245, 343, 74, 306, 235, 225, 211, 339, 20, 340, 351, 
					305, 309, 341, 314, 297 }))
					AddWayNode(wpMultDivOpt, 0);
				if (CheckLAToken(a, 29))
				{
					AddWayNode(a, 1);
					Expect(a, 29);
				}
				a.AddFrom(wpMultDivOpt);
			}
			finally
			{
				WayPointListCache.Put(wpMultDivOpt);
			}
		}

		/// <summary>
		/// Repetitions of token 203 followed by ParseSelectCore. The zero-round states always get
		/// way node 0, and each round is merged back through ListAddWithWayNode.
		/// </summary>
		protected void ParseRepeatedTerm203Tail(WayPointList a)
		{
			if (a.Count == 0)
				return;
			var wpUnary = WayPointListCache.Get();
			try
			{
				wpUnary.CopyFrom(a);
				AddWayNode(wpUnary, 0);
				do
				{
					if (CheckLAToken(a, 203))
					{
						AddWayNode(a, 1);
						Expect(a, 203);
						ParseSelectCore(a);
						ListAddWithWayNode(wpUnary, a, 0);
					}
				} while (a.Count != 0);
				a.MoveFrom(wpUnary);
			}
			finally
			{
				WayPointListCache.Put(wpUnary);
			}
		}

		/// <summary>
		/// Optional part: token 195 is consumed here, then one of 207 or 208 follows, chosen by
		/// ParseAlternativePair207208.
		/// </summary>
		protected void ParseOptionalTail195(WayPointList a)
		{
			if (a.Count == 0)
				return;
			var wpCollate = WayPointListCache.Get();
			try
			{
				wpCollate.CopyFrom(a);
				AddWayNode(wpCollate, 0);
				if (CheckLAToken(a, 195))
				{
					AddWayNode(a, 1);
					Expect(a, 195);
					ParseAlternativePair207208(a);
				}
				a.AddFrom(wpCollate);
			}
			finally
			{
				WayPointListCache.Put(wpCollate);
			}
		}

		/// <summary>
		/// Single-token alternatives: 207 as branch 0 or 208 as branch 1. Both branches start from
		/// the parked states.
		/// </summary>
		protected void ParseAlternativePair207208(WayPointList a)
		{
			if (a.Count == 0)
				return;
			var wpCollation = WayPointListCache.Get();
			try
			{
				wpCollation.MoveFrom(a);
				var wpListMerge = WayPointListCache.Get();
				try
				{
					a.CopyFrom(wpCollation);
					if (CheckLAToken(a, 207))
					{
						AddWayNode(a, 0);
						Expect(a, 207);
						wpListMerge.AddFrom(a);
					}
					a.CopyFrom(wpCollation);
					if (CheckLAToken(a, 208))
					{
						AddWayNode(a, 1);
						Expect(a, 208);
						wpListMerge.AddFrom(a);
					}
					a.MoveFrom(wpListMerge);
				}
				finally
				{
					WayPointListCache.Put(wpListMerge);
				}
			}
			finally
			{
				WayPointListCache.Put(wpCollation);
			}
		}
	}
