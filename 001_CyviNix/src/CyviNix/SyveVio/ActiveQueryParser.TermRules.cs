/*
 * Parses operands, comparison chains, suffix chains, function specifiers and keyword choices as
 * rules of a lookahead parser that carries a list of way points instead of a single position. Each
 * rule takes the caller's list, returns at once if it is empty, and leaves its result in that same
 * list. A choice rule saves the input, runs each branch whose lookahead check passes on a fresh
 * copy, and pools what the branches produce. A repetition rule keeps the exits after every
 * iteration count, and every pooled list from WayPointListCache is handed back in a finally block.
 */
namespace CyviNix.SyveVio
{
	#region LAParser

	internal partial class ActiveQueryParser : BaseParser
	{
		/// <summary>
		/// Chooses between a function-call branch tagged 0 and a collate-tail branch tagged 1. The
		/// two token sets overlap: 485 appears in both, so a 485 lookahead passes both checks and
		/// both parses add their paths to buf2, keeping each reading open.
		/// </summary>
		protected void ParseOperandWithPrefix(WayPointList ent__buf)
		{
			// An empty list has no path to extend, so the rule returns and the caller's list stays
			// empty.
			if (ent__buf.Count == 0) return;
			WayPointList ent_buf = ent__buf;
			// buf keeps the untouched input so that every branch starts from the same set of
			// paths.
			WayPointList buf = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				// The input now lives in buf, and ent_buf serves as scratch space for each branch
				// in turn.
				buf.MoveFrom(ent_buf);
				// buf2 gathers the paths produced by every branch that ran.
				WayPointList buf2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
				try
				{
					// Each branch restarts from a copy of buf, so tokens consumed or paths dropped
					// by one branch cannot leak into the next.
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 485, 376, 377))
					{
						AddWayNode(ent_buf, 0); ParseFunctionCall(ent_buf); buf2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 240, 378, 287, 547, 536, 373, 7, 108, 503, 270, 175, 106, 310, 213, 239, 529, 452, 526, 535, 422, 540, 533, 549, 548, 524, 244, 538, 226, 45, 437, 2, 520, 485, 423, 364, 327, 495, 228, 105, 93, 518, 516, 517, 522, 57, 528, 42, 3, 527, 521, 550, 494, 457, 379, 492, 15, 66, 281, 534, 543, 409, 539, 250, 156, 317, 496, 161, 531, 112, 510, 369, 196, 76, 257, 13, 544, 277, 211, 530, 280, 144, 451, 545, 5, 104, 551, 410, 504, 1, 278, 6, 397, 525, 434, 523, 114, 552, 302, 532, 183, 222, 546, 515, 154, 519, 8, 474, 107, 4, 455, 501, 493, 537, 60))
					{
						AddWayNode(ent_buf, 1); ParseCollateTail(ent_buf); buf2.AddFrom(ent_buf);
					};
					// The pooled results become the output in the caller's list. If no branch
					// matched, buf2 is empty and so is the result.
					ent_buf.MoveFrom(buf2);
				}
				finally
				{
					// Kept in finally so the cached list goes back even when a nested parse
					// throws.
					CyviNix.SyveVio.Helpers.WayPointListCache.Put(buf2);
				}
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(buf);
			}
		}
		/// <summary>
		/// Repetition of zero or more comparison-operator and operand pairs. buf collects the paths
		/// that stop after each possible count.
		/// </summary>
		protected void ParseComparisonChain(WayPointList ent__buf)
		{
			if (ent__buf.Count == 0) return;
			WayPointList ent_buf = ent__buf;
			WayPointList buf = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				// The copy tagged 0 is the exit that takes no comparison at all.
				buf.CopyFrom(ent_buf); AddWayNode(buf, 0);
				// The loop ends only when ent_buf is empty. Termination therefore relies on
				// CheckLAToken or the nested parses removing paths that cannot continue.
				do
				{
					// These three tokens are exactly the ones ParseComparisonOperator branches on.
					if (CheckLAToken(ent_buf, 497, 495, 496))
					{
						// One iteration runs on ent_buf, tagged 1. ListAddWithWayNode then adds
						// the outcome to buf tagged 0 as a further exit, while ent_buf goes on to
						// try another pair. With two pairs ahead, buf ends holding exits after 0,
						// 1 and 2 pairs.
						AddWayNode(ent_buf, 1); ParseComparisonOperator(ent_buf); ParseSignedOperand2(ent_buf); ListAddWithWayNode(buf, ent_buf, 0);
					};
				} while (!(ent_buf.Count == 0));
				// The result is the collected exits, not the last state of ent_buf.
				ent_buf.MoveFrom(buf);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(buf);
			}
		}
		/// <summary>
		/// A single-token choice: 495, 496 and 497 are tagged 0, 1 and 2 in that order.
		/// </summary>
		protected void ParseComparisonOperator(WayPointList ent__buf)
		{
			if (ent__buf.Count == 0) return;
			WayPointList ent_buf = ent__buf;
			WayPointList buf = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				buf.MoveFrom(ent_buf);
				WayPointList buf_2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
				try
				{
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 495))
					{
						AddWayNode(ent_buf, 0); Expect(ent_buf, 495); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 496))
					{
						AddWayNode(ent_buf, 1); Expect(ent_buf, 496); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 497))
					{
						AddWayNode(ent_buf, 2); Expect(ent_buf, 497); buf_2.AddFrom(ent_buf);
					};
					ent_buf.MoveFrom(buf_2);
				}
				finally
				{
					CyviNix.SyveVio.Helpers.WayPointListCache.Put(buf_2);
				}
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(buf);
			}
		}
		/// <summary>
		/// Repetition of groups opened by 485 and closed by 486, each wrapping a window tail. As in
		/// ParseComparisonChain, buf keeps the exits after zero, one, two or more groups.
		/// </summary>
		protected void ParseParenthesizedGroups(WayPointList ent__buf)
		{
			if (ent__buf.Count == 0) return;
			WayPointList ent_buf = ent__buf;
			WayPointList buf = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				buf.CopyFrom(ent_buf); AddWayNode(buf, 0);
				do
				{
					if (CheckLAToken(ent_buf, 485))
					{
						// The closing 486 is expected after ParseWindowTail, before the
						// iteration's paths are added to buf as an exit.
						AddWayNode(ent_buf, 1); Expect(ent_buf, 485); ParseWindowTail(ent_buf); Expect(ent_buf, 486); ListAddWithWayNode(buf, ent_buf, 0);
					};
				} while (!(ent_buf.Count == 0));
				ent_buf.MoveFrom(buf);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(buf);
			}
		}
		/// <summary>
		/// A single-token choice over fifteen distinct tokens, tagged 0 through 14 in the order
		/// listed. Any one lookahead token matches at most one of these checks.
		/// </summary>
		protected void ParseReservedWordAlternatives(WayPointList ent__buf)
		{
			if (ent__buf.Count == 0) return;
			WayPointList ent_buf = ent__buf;
			WayPointList buf = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				buf.MoveFrom(ent_buf);
				WayPointList buf_2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
				try
				{
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 492))
					{
						AddWayNode(ent_buf, 0); Expect(ent_buf, 492); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 545))
					{
						AddWayNode(ent_buf, 1); Expect(ent_buf, 545); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 546))
					{
						AddWayNode(ent_buf, 2); Expect(ent_buf, 546); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 547))
					{
						AddWayNode(ent_buf, 3); Expect(ent_buf, 547); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 548))
					{
						AddWayNode(ent_buf, 4); Expect(ent_buf, 548); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 549))
					{
						AddWayNode(ent_buf, 5); Expect(ent_buf, 549); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 550))
					{
						AddWayNode(ent_buf, 6); Expect(ent_buf, 550); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 144))
					{
						AddWayNode(ent_buf, 7); Expect(ent_buf, 144); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 270))
					{
						AddWayNode(ent_buf, 8); Expect(ent_buf, 270); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 183))
					{
						AddWayNode(ent_buf, 9); Expect(ent_buf, 183); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 175))
					{
						AddWayNode(ent_buf, 10); Expect(ent_buf, 175); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 222))
					{
						AddWayNode(ent_buf, 11); Expect(ent_buf, 222); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 240))
					{
						AddWayNode(ent_buf, 12); Expect(ent_buf, 240); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 551))
					{
						AddWayNode(ent_buf, 13); Expect(ent_buf, 551); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 552))
					{
						AddWayNode(ent_buf, 14); Expect(ent_buf, 552); buf_2.AddFrom(ent_buf);
					};
					// When none of the fifteen tokens matches, buf_2 stays empty and the caller
					// receives an empty list.
					ent_buf.MoveFrom(buf_2);
				}
				finally
				{
					CyviNix.SyveVio.Helpers.WayPointListCache.Put(buf_2);
				}
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(buf);
			}
		}
		/// <summary>
		/// A three-way single-token choice: 23, 389 and 28 are tagged 0, 1 and 2.
		/// </summary>
		protected void ParseSimpleTermAlternatives(WayPointList ent__buf)
		{
			if (ent__buf.Count == 0) return;
			WayPointList ent_buf = ent__buf;
			WayPointList buf = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				buf.MoveFrom(ent_buf);
				WayPointList buf_2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
				try
				{
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 23))
					{
						AddWayNode(ent_buf, 0); Expect(ent_buf, 23); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 389))
					{
						AddWayNode(ent_buf, 1); Expect(ent_buf, 389); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 28))
					{
						AddWayNode(ent_buf, 2); Expect(ent_buf, 28); buf_2.AddFrom(ent_buf);
					};
					ent_buf.MoveFrom(buf_2);
				}
				finally
				{
					CyviNix.SyveVio.Helpers.WayPointListCache.Put(buf_2);
				}
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(buf);
			}
		}
		/// <summary>
		/// Same branches and token sets as ParseOperandWithPrefix. A path whose lookahead is 485 is
		/// parsed both as a function call and as a collate tail, and both outcomes are pooled.
		/// </summary>
		protected void ParseOperandAlternatives(WayPointList ent__buf)
		{
			if (ent__buf.Count == 0) return;
			WayPointList ent_buf = ent__buf;
			WayPointList buf = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				buf.MoveFrom(ent_buf);
				WayPointList buf_2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
				try
				{
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 485, 376, 377))
					{
						AddWayNode(ent_buf, 0); ParseFunctionCall(ent_buf); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					// This set also contains 495 and 496, two of the tokens that let
					// ParseComparisonChain start an iteration.
					if (CheckLAToken(ent_buf, 240, 378, 287, 547, 536, 373, 7, 108, 503, 270, 175, 106, 310, 213, 239, 529, 452, 526, 535, 422, 540, 533, 549, 548, 524, 244, 538, 226, 45, 437, 2, 520, 485, 423, 364, 327, 495, 228, 105, 93, 518, 516, 517, 522, 57, 528, 42, 3, 527, 521, 550, 494, 457, 379, 492, 15, 66, 281, 534, 543, 409, 539, 250, 156, 317, 496, 161, 531, 112, 510, 369, 196, 76, 257, 13, 544, 277, 211, 530, 280, 144, 451, 545, 5, 104, 551, 410, 504, 1, 278, 6, 397, 525, 434, 523, 114, 552, 302, 532, 183, 222, 546, 515, 154, 519, 8, 474, 107, 4, 455, 501, 493, 537, 60))
					{
						AddWayNode(ent_buf, 1); ParseCollateTail(ent_buf); buf_2.AddFrom(ent_buf);
					};
					ent_buf.MoveFrom(buf_2);
				}
				finally
				{
					CyviNix.SyveVio.Helpers.WayPointListCache.Put(buf_2);
				}
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(buf);
			}
		}
		/// <summary>
		/// Repetition of suffix-keyword and primary-operand pairs. The loop set 499, 490, 500, 498
		/// and 257 holds the same five tokens ParseSuffixKeyword branches on, so every path
		/// entering an iteration has a keyword that branch can consume.
		/// </summary>
		protected void ParseSuffixChain(WayPointList ent__buf)
		{
			if (ent__buf.Count == 0) return;
			WayPointList ent_buf = ent__buf;
			WayPointList buf = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				buf.CopyFrom(ent_buf); AddWayNode(buf, 0);
				do
				{
					if (CheckLAToken(ent_buf, 499, 490, 500, 498, 257))
					{
						// Each pass reads one keyword and one primary operand, then adds the
						// outcome to buf tagged 0 as another stopping point.
						AddWayNode(ent_buf, 1); ParseSuffixKeyword(ent_buf); ParsePrimaryOperand(ent_buf); ListAddWithWayNode(buf, ent_buf, 0);
					};
				} while (!(ent_buf.Count == 0));
				ent_buf.MoveFrom(buf);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(buf);
			}
		}
		/// <summary>
		/// Maps 490, 498, 499, 500 and 257 to tags 0 through 4. The tags follow this order, not the
		/// order of the loop set in ParseSuffixChain.
		/// </summary>
		protected void ParseSuffixKeyword(WayPointList ent__buf)
		{
			if (ent__buf.Count == 0) return;
			WayPointList ent_buf = ent__buf;
			WayPointList buf = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				buf.MoveFrom(ent_buf);
				WayPointList buf_2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
				try
				{
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 490))
					{
						AddWayNode(ent_buf, 0); Expect(ent_buf, 490); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 498))
					{
						AddWayNode(ent_buf, 1); Expect(ent_buf, 498); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 499))
					{
						AddWayNode(ent_buf, 2); Expect(ent_buf, 499); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 500))
					{
						AddWayNode(ent_buf, 3); Expect(ent_buf, 500); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 257))
					{
						AddWayNode(ent_buf, 4); Expect(ent_buf, 257); buf_2.AddFrom(ent_buf);
					};
					ent_buf.MoveFrom(buf_2);
				}
				finally
				{
					CyviNix.SyveVio.Helpers.WayPointListCache.Put(buf_2);
				}
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(buf);
			}
		}
		/// <summary>
		/// Chooses between a table expression tagged 0 and a function specifier followed by a
		/// function chain tagged 1.
		/// </summary>
		protected void ParseSelectPrimary(WayPointList ent__buf)
		{
			if (ent__buf.Count == 0) return;
			WayPointList ent_buf = ent__buf;
			WayPointList buf = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				buf.MoveFrom(ent_buf);
				WayPointList buf_2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
				try
				{
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 535, 534, 533, 410, 4, 531, 93, 527, 250, 494, 530, 493, 526, 244, 528, 532, 529, 5, 42, 525, 3))
					{
						AddWayNode(ent_buf, 0); ParseTableExpression(ent_buf); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 475, 114, 119, 514, 466, 208, 53, 180, 388, 54, 283, 439, 237, 133, 465, 464, 98, 207, 422, 211, 65, 456, 47, 72, 62, 426, 510, 48, 268, 284, 329, 169, 118, 278, 46, 166, 423))
					{
						// ParseFunctionChain keeps a zero-iteration exit, so branch 1 also yields
						// paths that stop right after the specifier.
						AddWayNode(ent_buf, 1); ParseFunctionSpecifier(ent_buf); ParseFunctionChain(ent_buf); buf_2.AddFrom(ent_buf);
					};
					ent_buf.MoveFrom(buf_2);
				}
				finally
				{
					CyviNix.SyveVio.Helpers.WayPointListCache.Put(buf_2);
				}
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(buf);
			}
		}
		/// <summary>
		/// Branches to a clause tagged 0 or a predicate tagged 1. Token 65 appears in both sets, so
		/// a 65 lookahead runs both parses and keeps both outcomes.
		/// </summary>
		protected void ParseFunctionSpecifier(WayPointList ent__buf)
		{
			if (ent__buf.Count == 0) return;
			WayPointList ent_buf = ent__buf;
			WayPointList buf = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				buf.MoveFrom(ent_buf);
				WayPointList buf_2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
				try
				{
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 207, 53, 208, 510, 62, 422, 284, 464, 47, 180, 133, 465, 329, 211, 114, 48, 283, 423, 65, 466, 166, 119, 54, 388, 118, 237, 72, 46))
					{
						AddWayNode(ent_buf, 0); ParseClauseAlternatives(ent_buf); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 169, 278, 65, 514, 268, 475, 456, 98, 439, 426))
					{
						AddWayNode(ent_buf, 1); ParsePredicateAlternatives(ent_buf); buf_2.AddFrom(ent_buf);
					};
					ent_buf.MoveFrom(buf_2);
				}
				finally
				{
					CyviNix.SyveVio.Helpers.WayPointListCache.Put(buf_2);
				}
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(buf);
			}
		}
		/// <summary>
		/// Repetition of function items. The loop set holds the same 37 tokens as branch 1 of
		/// ParseSelectPrimary, which is also the union of ParseFunctionItem's two sets (28 plus 10,
		/// with 65 shared).
		/// </summary>
		protected void ParseFunctionChain(WayPointList ent__buf)
		{
			if (ent__buf.Count == 0) return;
			WayPointList ent_buf = ent__buf;
			WayPointList buf = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				buf.CopyFrom(ent_buf); AddWayNode(buf, 0);
				do
				{
					if (CheckLAToken(ent_buf, 475, 114, 119, 514, 466, 208, 53, 180, 388, 54, 283, 439, 237, 133, 465, 464, 98, 207, 422, 211, 65, 456, 47, 72, 62, 426, 510, 48, 268, 284, 329, 169, 118, 278, 46, 166, 423))
					{
						// Each item is parsed on ent_buf and its result added to buf tagged 0. buf
						// therefore ends with the exits after every item count, starting from
						// zero.
						AddWayNode(ent_buf, 1); ParseFunctionItem(ent_buf); ListAddWithWayNode(buf, ent_buf, 0);
					};
				} while (!(ent_buf.Count == 0));
				ent_buf.MoveFrom(buf);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(buf);
			}
		}
		/// <summary>
		/// Same branches, tags and token sets as ParseFunctionSpecifier, applied to each item that
		/// ParseFunctionChain repeats. A 65 lookahead again takes both branches.
		/// </summary>
		protected void ParseFunctionItem(WayPointList ent__buf)
		{
			if (ent__buf.Count == 0) return;
			WayPointList ent_buf = ent__buf;
			WayPointList buf = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				buf.MoveFrom(ent_buf);
				WayPointList buf_2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
				try
				{
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 207, 53, 208, 510, 62, 422, 284, 464, 47, 180, 133, 465, 329, 211, 114, 48, 283, 423, 65, 466, 166, 119, 54, 388, 118, 237, 72, 46))
					{
						AddWayNode(ent_buf, 0); ParseClauseAlternatives(ent_buf); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 169, 278, 65, 514, 268, 475, 456, 98, 439, 426))
					{
						AddWayNode(ent_buf, 1); ParsePredicateAlternatives(ent_buf); buf_2.AddFrom(ent_buf);
					};
					ent_buf.MoveFrom(buf_2);
				}
				finally
				{
					CyviNix.SyveVio.Helpers.WayPointListCache.Put(buf_2);
				}
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(buf);
			}
		}
		/// <summary>
		/// Chooses between a bound keyword followed by a primary operand, tagged 0, and a named
		/// argument, tagged 1.
		/// </summary>
		protected void ParseQualifiedOperands(WayPointList ent__buf)
		{
			if (ent__buf.Count == 0) return;
			WayPointList ent_buf = ent__buf;
			WayPointList buf = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				buf.MoveFrom(ent_buf);
				WayPointList buf_2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
				try
				{
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 501, 495, 496))
					{
						// ParseBoundKeywords consumes one of 496, 495 or 501 before the primary
						// operand is read on the same paths.
						AddWayNode(ent_buf, 0); ParseBoundKeywords(ent_buf); ParsePrimaryOperand(ent_buf); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 378, 287, 536, 373, 7, 108, 503, 106, 310, 239, 529, 452, 526, 535, 422, 540, 533, 524, 244, 538, 437, 2, 520, 485, 423, 364, 327, 493, 228, 105, 93, 518, 516, 517, 522, 528, 42, 3, 527, 521, 494, 457, 379, 15, 66, 281, 534, 543, 409, 539, 250, 156, 317, 544, 161, 531, 112, 510, 369, 76, 257, 13, 277, 211, 530, 280, 451, 5, 104, 410, 504, 1, 6, 397, 525, 434, 523, 114, 532, 515, 519, 8, 474, 107, 4, 455, 57, 537, 60))
					{
						AddWayNode(ent_buf, 1); ParseNamedArgument(ent_buf); buf_2.AddFrom(ent_buf);
					};
					ent_buf.MoveFrom(buf_2);
				}
				finally
				{
					CyviNix.SyveVio.Helpers.WayPointListCache.Put(buf_2);
				}
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(buf);
			}
		}
		/// <summary>
		/// Tags 496, 495 and 501 as 0, 1 and 2. This order differs from the token set checked in
		/// ParseQualifiedOperands.
		/// </summary>
		protected void ParseBoundKeywords(WayPointList ent__buf)
		{
			if (ent__buf.Count == 0) return;
			WayPointList ent_buf = ent__buf;
			WayPointList buf = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				buf.MoveFrom(ent_buf);
				WayPointList buf_2 = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
				try
				{
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 496))
					{
						AddWayNode(ent_buf, 0); Expect(ent_buf, 496); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 495))
					{
						AddWayNode(ent_buf, 1); Expect(ent_buf, 495); buf_2.AddFrom(ent_buf);
					};
					ent_buf.CopyFrom(buf);
					if (CheckLAToken(ent_buf, 501))
					{
						AddWayNode(ent_buf, 2); Expect(ent_buf, 501); buf_2.AddFrom(ent_buf);
					};
					// If the lookahead is none of the three tokens, buf_2 is empty and the
					// caller's list is left empty.
					ent_buf.MoveFrom(buf_2);
				}
				finally
				{
					CyviNix.SyveVio.Helpers.WayPointListCache.Put(buf_2);
				}
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(buf);
			}
		}

		#endregion
	}
}
