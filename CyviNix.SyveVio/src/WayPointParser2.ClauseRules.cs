/*
 * Grammar rules that work on sets of parse positions. Each method takes a WayPointList of
 * candidate positions, tests lookahead tokens, calls other rule methods, and leaves the resulting
 * set in the same list. Optional rules keep a copy of the incoming set as the skip path and merge
 * it back after trying the clause. Choice rules save the incoming set in rootWp, rerun each
 * alternative from a fresh copy, and collect what succeeds in locWp. Repetition rules loop until
 * wp is empty while gathering each round into locWp. Scratch lists are borrowed from
 * WayPointListCache and returned in finally blocks, and AddWayNode receives the index of the path
 * being followed, counted from 0 in source order.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

	internal partial class WayPointParser2 : BaseParser {
		/// <summary>
		/// Optional clause introduced by token 38. The unchanged input, marked with path 0, is the
		/// skip result. Path 1 is recorded and ParseUsingClause runs on wp only when the lookahead
		/// check on wp passes. Both sets end up in wp.
		/// </summary>
		protected void ParseWayPointOptionalDot(WayPointList wp)
		{
			// An empty set has no positions to advance, so nothing is borrowed from the cache and
			// wp stays empty.
			if (wp.Count == 0) return;
			WayPointList locWp = WayPointListCache.Get();
			try
			{
				// The copy is taken before the check because the lookahead test and the parse
				// below both act on wp itself.
				locWp.CopyFrom(wp);
				AddWayNode(locWp, 0);
				if(CheckLAToken(wp, new int[]{38}))
				{
					AddWayNode(wp, 1);
					ParseUsingClause(wp);
				}
				// Merging the skip set last keeps both outcomes. With input {p}, the result holds
				// p via path 0 plus whatever positions ParseUsingClause reaches via path 1.
				wp.AddFrom(locWp);
			}
			finally
			{
				// Returning the scratch list in finally keeps each Get paired with a Put even when
				// a nested rule throws.
				WayPointListCache.Put(locWp);
			}
		}

		/// <summary>
		/// Same control flow as ParseWayPointOptionalDot: gated on token 38, with ParseUsingClause
		/// as the body and path 0 as the skip result.
		/// </summary>
		protected void ParseWayPointOptionalBracket(WayPointList wp)
		{
			if (wp.Count == 0) return;
			WayPointList locWp = WayPointListCache.Get();
			try
			{
				locWp.CopyFrom(wp);
				AddWayNode(locWp, 0);
				if(CheckLAToken(wp, new int[]{38}))
				{
					AddWayNode(wp, 1);
					ParseUsingClause(wp);
				}
				wp.AddFrom(locWp);
			}
			finally
			{
				WayPointListCache.Put(locWp);
			}
		}

		/// <summary>
		/// Same control flow as ParseWayPointOptionalDot: gated on token 38, with ParseUsingClause
		/// as the body.
		/// </summary>
		protected void ParseWayPointOptionalParen(WayPointList wp)
		{
			if (wp.Count == 0) return;
			WayPointList locWp = WayPointListCache.Get();
			try
			{
				locWp.CopyFrom(wp);
				AddWayNode(locWp, 0);
				if(CheckLAToken(wp, new int[]{38}))
				{
					AddWayNode(wp, 1);
					ParseUsingClause(wp);
				}
				wp.AddFrom(locWp);
			}
			finally
			{
				WayPointListCache.Put(locWp);
			}
		}

		/// <summary>
		/// Optional clause gated on token 489 whose body is ParseInsertColumns. The unchanged input
		/// is kept as path 0 and merged back after the attempt.
		/// </summary>
		protected void ParseWayPointOptionalEnd(WayPointList wp)
		{
			if (wp.Count == 0) return;
			WayPointList locWp = WayPointListCache.Get();
			try
			{
				locWp.CopyFrom(wp);
				AddWayNode(locWp, 0);
				if(CheckLAToken(wp, new int[]{489}))
				{
					AddWayNode(wp, 1);
					ParseInsertColumns(wp);
				}
				wp.AddFrom(locWp);
			}
			finally
			{
				WayPointListCache.Put(locWp);
			}
		}

		/// <summary>
		/// Optional clause whose skip path is recorded only when the lookahead is in the listed
		/// set, the same set that admits the clause itself. When taken, it runs
		/// ParseWayPointListTail, then ParseExpressionList, then expects token 13.
		/// </summary>
		protected void ParseWayPointListTerminated(WayPointList wp)
		{
			if (wp.Count == 0) return;
			WayPointList locWp = WayPointListCache.Get();
			try
			{
				locWp.CopyFrom(wp);
				// The check runs on the copy, so the skip set is filtered separately from the
				// check applied to wp on the next statement.
				if(CheckLAToken(locWp, new int[]{414, 514, 46, 542, 538, 543, 512, 510, 508, 254, 5, 509, 497, 541, 539, 248, 540, 536, 6, 498, 60, 4, 544, 545, 537, 97, 535}))
				{
					AddWayNode(locWp, 0);
				}
				if(CheckLAToken(wp, new int[]{414, 514, 46, 542, 538, 543, 512, 510, 508, 254, 5, 509, 497, 541, 539, 248, 540, 536, 6, 498, 60, 4, 544, 545, 537, 97, 535}))
				{
					AddWayNode(wp, 1);
					// ParseWayPointListTail either keeps the set as is or consumes one expression
					// list plus token 13. Together with the two calls that follow, this path
					// therefore covers one or two such groups.
					ParseWayPointListTail(wp);
					ParseExpressionList(wp);
					Expect(wp, 13);
				}
				wp.AddFrom(locWp);
			}
			finally
			{
				WayPointListCache.Put(locWp);
			}
		}

		/// <summary>
		/// Optional single group on path 1: an expression list followed by token 13. Path 0 is the
		/// unchanged input, kept only when the lookahead is in the same set.
		/// </summary>
		protected void ParseWayPointListTail(WayPointList wp)
		{
			if (wp.Count == 0) return;
			WayPointList locWp = WayPointListCache.Get();
			try
			{
				locWp.CopyFrom(wp);
				if(CheckLAToken(locWp, new int[]{414, 514, 46, 542, 538, 543, 512, 510, 508, 254, 5, 509, 497, 541, 539, 248, 540, 536, 6, 498, 60, 4, 544, 545, 537, 97, 535}))
				{
					AddWayNode(locWp, 0);
				}
				if(CheckLAToken(wp, new int[]{414, 514, 46, 542, 538, 543, 512, 510, 508, 254, 5, 509, 497, 541, 539, 248, 540, 536, 6, 498, 60, 4, 544, 545, 537, 97, 535}))
				{
					AddWayNode(wp, 1);
					ParseExpressionList(wp);
					Expect(wp, 13);
				}
				wp.AddFrom(locWp);
			}
			finally
			{
				WayPointListCache.Put(locWp);
			}
		}

		/// <summary>
		/// Choice between ParseSelectList (path 0) and ParseTrimSpec (path 1). Each branch is
		/// checked against its own token set, so input matching both sets yields the results of
		/// both.
		/// </summary>
		protected void ParseWayPointPairAlternatives(WayPointList wp)
		{
			if (wp.Count == 0) return;
			WayPointList locWp = WayPointListCache.Get(), rootWp = WayPointListCache.Get();
			try
			{
				// rootWp holds the incoming set so every alternative starts from the same
				// positions. wp is refilled from it before each check.
				rootWp.MoveFrom(wp);
				wp.CopyFrom(rootWp);
				if(CheckLAToken(wp, new int[]{528, 373, 261, 17, 526, 525, 527, 383, 160, 438, 243, 350, 232, 478, 532, 331, 413, 110, 165, 534, 281, 314, 291, 529, 401, 533, 441, 530, 80, 531, 111, 70, 285, 459}))
				{
					AddWayNode(wp, 0);
					ParseSelectList(wp);
					// Each alternative's results accumulate in locWp. An alternative whose check
					// fails adds nothing.
					locWp.AddFrom(wp);
				}
				wp.CopyFrom(rootWp);
				if(CheckLAToken(wp, new int[]{414, 514, 46, 542, 538, 543, 512, 510, 508, 254, 5, 509, 497, 541, 539, 248, 540, 536, 6, 498, 60, 4, 544, 545, 537, 97, 535}))
				{
					AddWayNode(wp, 1);
					ParseTrimSpec(wp);
					locWp.AddFrom(wp);
				}
				// wp ends up holding only what the alternatives produced. If no check passed,
				// locWp is empty, so wp is empty too and the next rule returns at its Count check.
				wp.MoveFrom(locWp);
			}
			finally
			{
				WayPointListCache.Put(locWp);
				WayPointListCache.Put(rootWp);
			}
		}

		/// <summary>
		/// Choice between token 494 on its own (path 0) and ParseWayPointSequenceA followed by
		/// ParseBetweenTail (path 1).
		/// </summary>
		protected void ParseWayPointKeywordChoice(WayPointList wp)
		{
			if (wp.Count == 0) return;
			WayPointList locWp = WayPointListCache.Get(), rootWp = WayPointListCache.Get();
			try
			{
				rootWp.MoveFrom(wp);
				wp.CopyFrom(rootWp);
				if(CheckLAToken(wp, new int[]{494}))
				{
					AddWayNode(wp, 0);
					Expect(wp, 494);
					locWp.AddFrom(wp);
				}
				wp.CopyFrom(rootWp);
				if(CheckLAToken(wp, new int[]{306, 9, 19, 558, 27, 461, 498, 108, 248, 61, 368, 134, 282, 160, 4, 539, 455, 244, 8, 6, 401, 165, 555, 7, 535, 526, 529, 540, 46, 112, 10, 427, 413, 499, 64, 382, 261, 525, 414, 118, 557, 497, 505, 553, 12, 243, 560, 3, 232, 17, 187, 562, 520, 490, 537, 478, 321, 314, 116, 109, 532, 60, 546, 441, 377, 500, 5, 541, 509, 226, 533, 274, 547, 549, 514, 531, 230, 545, 331, 215, 438, 285, 373, 158, 291, 512, 543, 528, 530, 284, 559, 80, 456, 550, 496, 561, 254, 507, 70, 11, 97, 536, 49, 281, 179, 148, 110, 350, 111, 538, 554, 534, 426, 489, 542, 217, 508, 510, 383, 459, 556, 548, 2, 200, 527, 544}))
				{
					AddWayNode(wp, 1);
					ParseWayPointSequenceA(wp);
					ParseBetweenTail(wp);
					locWp.AddFrom(wp);
				}
				wp.MoveFrom(locWp);
			}
			finally
			{
				WayPointListCache.Put(locWp);
				WayPointListCache.Put(rootWp);
			}
		}

		/// <summary>
		/// Optional part before ParseWayPointSeparatorChoice. The skip path is kept when the
		/// lookahead is in the long set. The clause is tried on token 27 or 134, the two tokens
		/// ParseWayPointSeparatorChoice chooses between.
		/// </summary>
		protected void ParseWayPointSequenceA(WayPointList wp)
		{
			if (wp.Count == 0) return;
			WayPointList locWp = WayPointListCache.Get();
			try
			{
				locWp.CopyFrom(wp);
				if(CheckLAToken(locWp, new int[]{306, 9, 19, 187, 461, 498, 108, 248, 61, 368, 282, 160, 4, 539, 455, 244, 8, 6, 401, 165, 555, 7, 535, 526, 529, 540, 46, 112, 10, 427, 413, 499, 64, 382, 261, 525, 414, 118, 538, 497, 505, 553, 12, 243, 560, 3, 232, 17, 562, 520, 490, 537, 478, 321, 314, 116, 109, 532, 60, 546, 441, 377, 500, 5, 541, 509, 226, 533, 274, 547, 549, 514, 531, 230, 545, 331, 558, 438, 285, 373, 158, 291, 557, 512, 543, 528, 530, 284, 559, 80, 456, 550, 496, 561, 254, 507, 70, 11, 97, 536, 49, 281, 179, 148, 110, 350, 111, 215, 554, 534, 426, 489, 542, 217, 508, 510, 383, 459, 556, 548, 2, 200, 527, 544}))
				{
					AddWayNode(locWp, 0);
				}
				if(CheckLAToken(wp, new int[]{27, 134}))
				{
					AddWayNode(wp, 1);
					ParseWayPointSeparatorChoice(wp);
				}
				wp.AddFrom(locWp);
			}
			finally
			{
				WayPointListCache.Put(locWp);
			}
		}

		/// <summary>
		/// Single-token choice: token 27 as path 0 or token 134 as path 1, each tried from the
		/// saved root set.
		/// </summary>
		protected void ParseWayPointSeparatorChoice(WayPointList wp)
		{
			if (wp.Count == 0) return;
			WayPointList locWp = WayPointListCache.Get(), rootWp = WayPointListCache.Get();
			try
			{
				rootWp.MoveFrom(wp);
				wp.CopyFrom(rootWp);
				if(CheckLAToken(wp, new int[]{27}))
				{
					AddWayNode(wp, 0);
					Expect(wp, 27);
					locWp.AddFrom(wp);
				}
				wp.CopyFrom(rootWp);
				if(CheckLAToken(wp, new int[]{134}))
				{
					AddWayNode(wp, 1);
					Expect(wp, 134);
					locWp.AddFrom(wp);
				}
				wp.MoveFrom(locWp);
			}
			finally
			{
				WayPointListCache.Put(locWp);
				WayPointListCache.Put(rootWp);
			}
		}

		/// <summary>
		/// Optional clause made of token 515, token 56, a condition and then
		/// ParseWayPointAssignmentList. The skip path is recorded only for lookahead 490 or 301.
		/// </summary>
		protected void ParseWayPointAssignment(WayPointList wp)
		{
			if (wp.Count == 0) return;
			WayPointList locWp = WayPointListCache.Get();
			try
			{
				locWp.CopyFrom(wp);
				if(CheckLAToken(locWp, new int[]{490, 301}))
				{
					AddWayNode(locWp, 0);
				}
				if(CheckLAToken(wp, new int[]{515}))
				{
					AddWayNode(wp, 1);
					Expect(wp, 515);
					Expect(wp, 56);
					ParseCondition(wp);
					ParseWayPointAssignmentList(wp);
				}
				wp.AddFrom(locWp);
			}
			finally
			{
				WayPointListCache.Put(locWp);
			}
		}

		/// <summary>
		/// Zero or more items, each made of token 14 followed by a condition. The no-item path is
		/// recorded only when the lookahead is 490 or 301.
		/// </summary>
		protected void ParseWayPointAssignmentList(WayPointList wp)
		{
			if (wp.Count == 0) return;
			WayPointList locWp = WayPointListCache.Get();
			try
			{
				locWp.CopyFrom(wp);
				if(CheckLAToken(locWp, new int[]{490, 301}))
				{
					AddWayNode(locWp, 0);
				}
				// The do-while exits only once wp.Count is zero, so it ends only when the calls in
				// its body leave wp empty. Each round's positions are added to locWp through
				// ListAddWithWayNode before the next round.
				do
				{
					if(CheckLAToken(wp, new int[]{14}))
					{
						AddWayNode(wp, 1);
						Expect(wp, 14);
						ParseCondition(wp);
						ListAddWithWayNode(locWp, wp, 0);
					}
				}
				while (wp.Count != 0);
				// locWp now holds the no-item set plus every round's result, and that becomes wp's
				// content.
				wp.MoveFrom(locWp);
			}
			finally
			{
				WayPointListCache.Put(locWp);
			}
		}

		/// <summary>
		/// Optional clause on lookahead 301: ParseLimitExpression, then ParseWayPointRangeClause.
		/// The skip path is kept for lookahead 490.
		/// </summary>
		protected void ParseWayPointColonClause(WayPointList wp)
		{
			if (wp.Count == 0) return;
			WayPointList locWp = WayPointListCache.Get();
			try
			{
				locWp.CopyFrom(wp);
				if(CheckLAToken(locWp, new int[]{490}))
				{
					AddWayNode(locWp, 0);
				}
				if(CheckLAToken(wp, new int[]{301}))
				{
					AddWayNode(wp, 1);
					ParseLimitExpression(wp);
					ParseWayPointRangeClause(wp);
				}
				wp.AddFrom(locWp);
			}
			finally
			{
				WayPointListCache.Put(locWp);
			}
		}

		/// <summary>
		/// Optional clause on lookahead 375 or 516: a range keyword followed by its body. The skip
		/// path is kept for lookahead 490.
		/// </summary>
		protected void ParseWayPointRangeClause(WayPointList wp)
		{
			if (wp.Count == 0) return;
			WayPointList locWp = WayPointListCache.Get();
			try
			{
				locWp.CopyFrom(wp);
				if(CheckLAToken(locWp, new int[]{490}))
				{
					AddWayNode(locWp, 0);
				}
				if(CheckLAToken(wp, new int[]{375, 516}))
				{
					AddWayNode(wp, 1);
					ParseWayPointRangeKeyword(wp);
					ParseWayPointRangeBody(wp);
				}
				wp.AddFrom(locWp);
			}
			finally
			{
				WayPointListCache.Put(locWp);
			}
		}

		/// <summary>
		/// Single-token choice: token 375 as path 0 or token 516 as path 1.
		/// </summary>
		protected void ParseWayPointRangeKeyword(WayPointList wp)
		{
			if (wp.Count == 0) return;
			WayPointList locWp = WayPointListCache.Get(), rootWp = WayPointListCache.Get();
			try
			{
				rootWp.MoveFrom(wp);
				wp.CopyFrom(rootWp);
				if(CheckLAToken(wp, new int[]{375}))
				{
					AddWayNode(wp, 0);
					Expect(wp, 375);
					locWp.AddFrom(wp);
				}
				wp.CopyFrom(rootWp);
				if(CheckLAToken(wp, new int[]{516}))
				{
					AddWayNode(wp, 1);
					Expect(wp, 516);
					locWp.AddFrom(wp);
				}
				wp.MoveFrom(locWp);
			}
			finally
			{
				WayPointListCache.Put(locWp);
				WayPointListCache.Put(rootWp);
			}
		}

		/// <summary>
		/// Token 49 starts two locking clauses separated by token 30 (path 0); otherwise a single
		/// ParseLockingClause is read (path 1). Token 49 is also in the second set, so input
		/// starting with 49 follows both paths and their results are merged.
		/// </summary>
		protected void ParseWayPointRangeBody(WayPointList wp)
		{
			if (wp.Count == 0) return;
			WayPointList locWp = WayPointListCache.Get(), rootWp = WayPointListCache.Get();
			try
			{
				rootWp.MoveFrom(wp);
				wp.CopyFrom(rootWp);
				if(CheckLAToken(wp, new int[]{49}))
				{
					AddWayNode(wp, 0);
					Expect(wp, 49);
					ParseLockingClause(wp);
					Expect(wp, 30);
					ParseLockingClause(wp);
					locWp.AddFrom(wp);
				}
				wp.CopyFrom(rootWp);
				if(CheckLAToken(wp, new int[]{306, 9, 19, 517, 461, 498, 108, 248, 61, 368, 282, 160, 4, 539, 455, 244, 8, 6, 401, 165, 555, 7, 535, 526, 529, 540, 46, 112, 10, 427, 413, 499, 64, 382, 261, 525, 414, 118, 107, 538, 497, 505, 553, 12, 243, 560, 3, 232, 17, 187, 562, 520, 537, 478, 321, 314, 116, 109, 532, 60, 546, 441, 377, 500, 5, 541, 509, 226, 533, 274, 547, 549, 514, 531, 230, 545, 331, 558, 438, 285, 373, 158, 291, 557, 512, 543, 528, 530, 284, 559, 80, 456, 550, 496, 561, 254, 507, 70, 11, 97, 536, 49, 281, 179, 148, 110, 350, 111, 215, 554, 534, 426, 489, 542, 217, 508, 510, 383, 459, 556, 548, 2, 200, 527, 544}))
				{
					AddWayNode(wp, 1);
					ParseLockingClause(wp);
					locWp.AddFrom(wp);
				}
				wp.MoveFrom(locWp);
			}
			finally
			{
				WayPointListCache.Put(locWp);
				WayPointListCache.Put(rootWp);
			}
		}

		/// <summary>
		/// Path 0 reads a condition, token 475, a condition, token 424, a condition, then
		/// ParseWayPointTripleList. Path 1 starts at token 475, reads a boolean term, token 424 and
		/// a condition, then ParseWayPointTripleListB.
		/// </summary>
		protected void ParseWayPointTripleClause(WayPointList wp)
		{
			if (wp.Count == 0) return;
			WayPointList locWp = WayPointListCache.Get(), rootWp = WayPointListCache.Get();
			try
			{
				rootWp.MoveFrom(wp);
				wp.CopyFrom(rootWp);
				if(CheckLAToken(wp, new int[]{306, 9, 19, 187, 461, 498, 108, 248, 61, 368, 282, 160, 4, 539, 455, 244, 8, 6, 401, 165, 555, 7, 535, 526, 529, 540, 46, 112, 10, 427, 413, 499, 64, 382, 261, 525, 414, 118, 538, 497, 505, 553, 12, 243, 560, 3, 232, 17, 562, 520, 537, 478, 321, 314, 116, 109, 532, 60, 546, 441, 377, 500, 5, 541, 509, 226, 533, 274, 547, 549, 514, 531, 230, 545, 331, 558, 438, 285, 373, 158, 291, 557, 512, 543, 528, 530, 284, 559, 80, 456, 550, 496, 561, 254, 507, 70, 11, 97, 536, 49, 281, 179, 148, 110, 350, 111, 215, 554, 534, 426, 489, 542, 217, 508, 510, 383, 459, 556, 548, 2, 200, 527, 544}))
				{
					AddWayNode(wp, 0);
					ParseCondition(wp);
					Expect(wp, 475);
					ParseCondition(wp);
					Expect(wp, 424);
					ParseCondition(wp);
					ParseWayPointTripleList(wp);
					locWp.AddFrom(wp);
				}
				wp.CopyFrom(rootWp);
				if(CheckLAToken(wp, new int[]{475}))
				{
					AddWayNode(wp, 1);
					Expect(wp, 475);
					ParseBooleanTerm(wp);
					Expect(wp, 424);
					ParseCondition(wp);
					ParseWayPointTripleListB(wp);
					locWp.AddFrom(wp);
				}
				wp.MoveFrom(locWp);
			}
			finally
			{
				WayPointListCache.Put(locWp);
				WayPointListCache.Put(rootWp);
			}
		}

		/// <summary>
		/// Zero or more groups of token 475, condition, token 424, condition. The no-group path is
		/// kept only when the lookahead is 147 or 144.
		/// </summary>
		protected void ParseWayPointTripleList(WayPointList wp)
		{
			if (wp.Count == 0) return;
			WayPointList locWp = WayPointListCache.Get();
			try
			{
				locWp.CopyFrom(wp);
				if(CheckLAToken(locWp, new int[]{147, 144}))
				{
					AddWayNode(locWp, 0);
				}
				do
				{
					if(CheckLAToken(wp, new int[]{475}))
					{
						AddWayNode(wp, 1);
						Expect(wp, 475);
						ParseCondition(wp);
						Expect(wp, 424);
						ParseCondition(wp);
						ListAddWithWayNode(locWp, wp, 0);
					}
				}
				while (wp.Count != 0);
				wp.MoveFrom(locWp);
			}
			finally
			{
				WayPointListCache.Put(locWp);
			}
		}

		/// <summary>
		/// Same loop as ParseWayPointTripleList, except that the first operand after token 475 is
		/// read by ParseBooleanTerm.
		/// </summary>
		protected void ParseWayPointTripleListB(WayPointList wp)
		{
			if (wp.Count == 0) return;
			WayPointList locWp = WayPointListCache.Get();
			try
			{
				locWp.CopyFrom(wp);
				if(CheckLAToken(locWp, new int[]{147, 144}))
				{
					AddWayNode(locWp, 0);
				}
				do
				{
					if(CheckLAToken(wp, new int[]{475}))
					{
						AddWayNode(wp, 1);
						Expect(wp, 475);
						ParseBooleanTerm(wp);
						Expect(wp, 424);
						ParseCondition(wp);
						ListAddWithWayNode(locWp, wp, 0);
					}
				}
				while (wp.Count != 0);
				wp.MoveFrom(locWp);
			}
			finally
			{
				WayPointListCache.Put(locWp);
			}
		}

		/// <summary>
		/// Optional token 144 followed by a condition. The skip path is kept only for lookahead
		/// 147.
		/// </summary>
		protected void ParseWayPointOptionalLiteral(WayPointList wp)
		{
			if (wp.Count == 0) return;
			WayPointList locWp = WayPointListCache.Get();
			try
			{
				locWp.CopyFrom(wp);
				if(CheckLAToken(locWp, new int[]{147}))
				{
					AddWayNode(locWp, 0);
				}
				if(CheckLAToken(wp, new int[]{144}))
				{
					AddWayNode(wp, 1);
					Expect(wp, 144);
					ParseCondition(wp);
				}
				wp.AddFrom(locWp);
			}
			finally
			{
				WayPointListCache.Put(locWp);
			}
		}

		/// <summary>
		/// Optional token 171 followed by a condition. The skip path is kept only for lookahead
		/// 490.
		/// </summary>
		protected void ParseWayPointOptionalUnit(WayPointList wp)
		{
			if (wp.Count == 0) return;
			WayPointList locWp = WayPointListCache.Get();
			try
			{
				locWp.CopyFrom(wp);
				if(CheckLAToken(locWp, new int[]{490}))
				{
					AddWayNode(locWp, 0);
				}
				if(CheckLAToken(wp, new int[]{171}))
				{
					AddWayNode(wp, 1);
					Expect(wp, 171);
					ParseCondition(wp);
				}
				wp.AddFrom(locWp);
			}
			finally
			{
				WayPointListCache.Put(locWp);
			}
		}

		/// <summary>
		/// Three-way single-token choice: 508, 509 and 510 as paths 0, 1 and 2. Each is tried from
		/// the saved root set and the results are merged.
		/// </summary>
		protected void ParseWayPointKeywordTriad(WayPointList wp)
		{
			if (wp.Count == 0) return;
			WayPointList locWp = WayPointListCache.Get(), rootWp = WayPointListCache.Get();
			try
			{
				rootWp.MoveFrom(wp);
				wp.CopyFrom(rootWp);
				if(CheckLAToken(wp, new int[]{508}))
				{
					AddWayNode(wp, 0);
					Expect(wp, 508);
					locWp.AddFrom(wp);
				}
				wp.CopyFrom(rootWp);
				if(CheckLAToken(wp, new int[]{509}))
				{
					AddWayNode(wp, 1);
					Expect(wp, 509);
					locWp.AddFrom(wp);
				}
				wp.CopyFrom(rootWp);
				if(CheckLAToken(wp, new int[]{510}))
				{
					AddWayNode(wp, 2);
					Expect(wp, 510);
					locWp.AddFrom(wp);
				}
				wp.MoveFrom(locWp);
			}
			finally
			{
				WayPointListCache.Put(locWp);
				WayPointListCache.Put(rootWp);
			}
		}

		/// <summary>
		/// Optional token 513. The skip path is kept only when the lookahead is 60.
		/// </summary>
		protected void ParseWayPointOptionalCaret(WayPointList wp)
		{
			if (wp.Count == 0) return;
			WayPointList locWp = WayPointListCache.Get();
			try
			{
				locWp.CopyFrom(wp);
				if(CheckLAToken(locWp, new int[]{60}))
				{
					AddWayNode(locWp, 0);
				}
				if(CheckLAToken(wp, new int[]{513}))
				{
					AddWayNode(wp, 1);
					Expect(wp, 513);
				}
				wp.AddFrom(locWp);
			}
			finally
			{
				WayPointListCache.Put(locWp);
			}
		}

		/// <summary>
		/// Choice between ParseBracketedList (path 0) and ParseExpressionList (path 1). Both sets
		/// are checked independently, so a token in both sets follows both paths.
		/// </summary>
		protected void ParseWayPointOperand(WayPointList wp)
		{
			if (wp.Count == 0) return;
			WayPointList locWp = WayPointListCache.Get(), rootWp = WayPointListCache.Get();
			try
			{
				rootWp.MoveFrom(wp);
				wp.CopyFrom(rootWp);
				if(CheckLAToken(wp, new int[]{510, 528, 514, 60, 373, 261, 17, 542, 526, 525, 538, 543, 527, 254, 544, 383, 160, 438, 508, 243, 5, 350, 232, 478, 509, 532, 46, 539, 331, 497, 6, 541, 413, 414, 110, 165, 534, 281, 314, 291, 540, 529, 536, 401, 533, 441, 530, 498, 80, 531, 512, 4, 111, 70, 537, 248, 285, 545, 97, 535, 459}))
				{
					AddWayNode(wp, 0);
					ParseBracketedList(wp);
					locWp.AddFrom(wp);
				}
				wp.CopyFrom(rootWp);
				if(CheckLAToken(wp, new int[]{414, 514, 46, 542, 538, 543, 512, 510, 508, 254, 5, 509, 497, 541, 539, 248, 540, 536, 6, 498, 60, 4, 544, 545, 537, 97, 535}))
				{
					AddWayNode(wp, 1);
					ParseExpressionList(wp);
					locWp.AddFrom(wp);
				}
				wp.MoveFrom(locWp);
			}
			finally
			{
				WayPointListCache.Put(locWp);
				WayPointListCache.Put(rootWp);
			}
		}

		/// <summary>
		/// Path 0 is token 107 followed by token 372. Path 1 is a column reference followed by its
		/// suffix. Token 107 is absent from the second set, so an input starting with 107 can only
		/// take path 0.
		/// </summary>
		protected void ParseWayPointFunctionCall(WayPointList wp)
		{
			if (wp.Count == 0) return;
			WayPointList locWp = WayPointListCache.Get(), rootWp = WayPointListCache.Get();
			try
			{
				rootWp.MoveFrom(wp);
				wp.CopyFrom(rootWp);
				if(CheckLAToken(wp, new int[]{107}))
				{
					AddWayNode(wp, 0);
					Expect(wp, 107);
					Expect(wp, 372);
					locWp.AddFrom(wp);
				}
				wp.CopyFrom(rootWp);
				if(CheckLAToken(wp, new int[]{306, 9, 19, 517, 461, 498, 108, 248, 61, 368, 282, 160, 4, 539, 455, 244, 8, 6, 401, 165, 555, 7, 535, 526, 529, 540, 46, 112, 10, 427, 413, 499, 64, 382, 261, 525, 414, 118, 538, 497, 505, 553, 12, 243, 560, 3, 232, 17, 187, 562, 520, 537, 478, 321, 314, 116, 109, 532, 60, 546, 441, 377, 500, 5, 541, 509, 226, 533, 274, 547, 549, 514, 531, 230, 545, 331, 558, 438, 285, 373, 158, 291, 557, 512, 543, 528, 530, 284, 559, 80, 456, 550, 496, 561, 254, 507, 70, 11, 97, 536, 49, 281, 179, 148, 110, 350, 111, 215, 554, 534, 426, 489, 542, 217, 508, 510, 383, 459, 556, 548, 2, 200, 527, 544}))
				{
					AddWayNode(wp, 1);
					ParseWayPointColumnReference(wp);
					ParseWayPointColumnSuffix(wp);
					locWp.AddFrom(wp);
				}
				wp.MoveFrom(locWp);
			}
			finally
			{
				WayPointListCache.Put(locWp);
				WayPointListCache.Put(rootWp);
			}
		}
	}
}
