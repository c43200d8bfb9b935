/*
 * Extends the Transact SQL parser with way calculation for part of the grammar: joined and
 * parenthesised table sources, table hints, aliases, SELECT item lists and two operator keyword
 * sets. Each method takes the set of current way points in ends and replaces it, in place, with
 * the way points after the element it matches. Alt methods run every alternative whose lookahead
 * check passes from the same start points, and join the results. Opt methods add a path that skips
 * the element. Iter methods add the points after each repetition. Scratch lists come from
 * Helpers.WayPointListCache and go back to it in finally blocks, innermost first.
 */
namespace CyviNix.SyveVio
{
	/// <summary>
	/// Transact SQL syntax parser
	/// </summary>
	internal partial class SybaseParser : BaseParser
	{
		/// <summary>
		/// Two alternatives for a parenthesised item: a table source closed by token 22, or a
		/// sub-select closed by token 22 followed by an optional alias (Opt45). Way nodes 0 and 1
		/// mark the branch taken.
		/// </summary>
		protected void Alt50(WayPointList ends)
		{
			// An empty ends means no path reached this element, so there is nothing to extend.
			// Returning here also skips the cache round trip; every method in this class starts
			// with this guard.
			if (ends.Count == 0)
				return;
			// _begins keeps the start points while ends is reused as the working list for each
			// branch. _newEnds gathers the union of every branch's result.
			WayPointList _begins = Helpers.WayPointListCache.Get();
			try
			{
				_begins.MoveFrom(ends);
				WayPointList _newEnds = Helpers.WayPointListCache.Get();
				try
				{
					// ends is reset from _begins before each branch so both alternatives start
					// from the same points. Otherwise the second branch would continue from
					// wherever the first one stopped.
					ends.CopyFrom(_begins);
					// Token 21 is in this set and in the next branch's set {21, 33}. On that
					// lookahead both branches run and both contribute end points, because the
					// branches are not exclusive.
					if (CheckLAToken(ends, new int[] {196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 88, 58, 44, 47, 149, 62, 5, 9, 52, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 21, 45, 60, 12, 142, 49, 141, 159, 119, 126, 13, 148, 69, 145}))
					{
						AddWayNode(ends, 0);
						tableSourceWayCalc(ends);
						Expect(ends, 22);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {21, 33}))
					{
						AddWayNode(ends, 1);
						subSelectStatementWayCalc(ends);
						Expect(ends, 22);
						// The optional alias comes only after the closing token of the sub-select
						// branch. The table source branch has no alias step here.
						Opt45(ends);
						_newEnds.AddFrom(ends);
					}

					// The joined branch results become the method's output. If neither lookahead
					// check passed, _newEnds is empty and so ends ends up empty.
					ends.MoveFrom(_newEnds);
				}
				finally
				{
					// The finally returns the pooled list even if a sub-parse throws. The list
					// must not be used after Put.
					Helpers.WayPointListCache.Put(_newEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(_begins);
			}
		}

		/// <summary>
		/// Join item alias syntax element
		/// </summary>
		protected void Opt45(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList _newEnds = Helpers.WayPointListCache.Get();
			try
			{
				// The copy is the path that skips the alias. It is marked with way node 0 and
				// merged back at the end, so the element stays optional whatever the lookahead.
				_newEnds.CopyFrom(ends);
				AddWayNode(_newEnds, 0);
				// When the lookahead check passes, the alias is parsed on ends under way node 1.
				// Either way, ends then gains the skip path from _newEnds.
				if (CheckLAToken(ends, new int[] {196, 138, 149, 57, 54, 195, 143, 137, 61, 10, 70, 49, 58, 44, 47, 20, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 141, 119, 52, 13, 148, 145}))
				{
					AddWayNode(ends, 1);
					aliasObjectWayCalc(ends);
				}
				// After this merge ends holds both outcomes. With lookahead outside the set it
				// holds just the unchanged start points tagged with way node 0.
				ends.AddFrom(_newEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(_newEnds);
			}
		}

		/// <summary>
		/// Join item alias syntax element
		/// </summary>
		protected void Opt46(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList _newEnds = Helpers.WayPointListCache.Get();
			try
			{
				_newEnds.CopyFrom(ends);
				AddWayNode(_newEnds, 0);
				// The body, lookahead set and way node numbering are the same as in Opt45.
				if (CheckLAToken(ends, new int[] {196, 138, 149, 57, 54, 195, 143, 137, 61, 10, 70, 49, 58, 44, 47, 20, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 141, 119, 52, 13, 148, 145}))
				{
					AddWayNode(ends, 1);
					aliasObjectWayCalc(ends);
				}
				ends.AddFrom(_newEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(_newEnds);
			}
		}

		/// <summary>
		/// The body and lookahead set are the same as in Opt45: an optional alias, with a skip path
		/// under way node 0.
		/// </summary>
		protected void Opt47(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList _newEnds = Helpers.WayPointListCache.Get();
			try
			{
				_newEnds.CopyFrom(ends);
				AddWayNode(_newEnds, 0);
				if (CheckLAToken(ends, new int[] {196, 138, 149, 57, 54, 195, 143, 137, 61, 10, 70, 49, 58, 44, 47, 20, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 141, 119, 52, 13, 148, 145}))
				{
					AddWayNode(ends, 1);
					aliasObjectWayCalc(ends);
				}
				ends.AddFrom(_newEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(_newEnds);
			}
		}

		/// <summary>
		/// WITH TABLE HINTS syntax element
		/// </summary>
		protected void Opt48(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList _newEnds = Helpers.WayPointListCache.Get();
			try
			{
				_newEnds.CopyFrom(ends);
				AddWayNode(_newEnds, 0);
				// The hint block runs only on tokens 18 or 21. It reads as: optional token 18
				// (Opt49), token 21, one table hint, further hints via Iter16, then token 22. The
				// skip path tagged 0 is always merged.
				if (CheckLAToken(ends, new int[] {18, 21}))
				{
					AddWayNode(ends, 1);
					// Opt49 can leave both the points before and after token 18 in ends.
					// Expect(ends, 21) then continues from all of them.
					Opt49(ends);
					Expect(ends, 21);
					tableHintWayCalc(ends);			
					Iter16(ends);
					Expect(ends, 22);
				}
				ends.AddFrom(_newEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(_newEnds);
			}
		}

		/// <summary>
		/// WITH TABLE HINTS syntax element
		/// </summary>
		protected void Opt49(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList _newEnds = Helpers.WayPointListCache.Get();
			try
			{
				_newEnds.CopyFrom(ends);
				// The skip path gets way node 0 only when CheckLAToken accepts token 21 on it, the
				// token Opt48 expects next. Unlike Opt45, the skip mark depends on lookahead.
				if (CheckLAToken(_newEnds, new int[] {21}))
					AddWayNode(_newEnds, 0);
				
				// Token 18 is consumed only on this branch, under way node 1.
				if (CheckLAToken(ends, new int[] {18}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 18);
				}

				ends.AddFrom(_newEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(_newEnds);
			}
		}

		/// <summary>
		/// WITH TABLE HINTS syntax element
		/// </summary>
		protected void Iter16(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList _newEnds = Helpers.WayPointListCache.Get();
			try
			{
				_newEnds.CopyFrom(ends);
				// The zero-repetition path is marked only when token 22, the closing token Opt48
				// expects next, is ahead.
				if (CheckLAToken(_newEnds, new int[] {22}))
					AddWayNode(_newEnds, 0);

				// The loop's only exit is ends becoming empty. Each pass must therefore end with
				// ends empty, through the lookahead check, Expect or the hint parse, or it repeats
				// on the same points.
				do 
				{
					if (CheckLAToken(ends, new int[] {19}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 19);
						tableHintWayCalc(ends);
						// After each token 19 plus hint, the reached points are added to _newEnds
						// with way node 0. For "h1, h2, h3" after Opt48 has parsed h1, two passes
						// add the points after h2 and after h3.
						ListAddWithWayNode(_newEnds, ends, 0);
					}
				} 
				while (!(ends.Count == 0));
				// The result is the union of the zero-repetition path and every repetition's end
				// points. The working ends left by the loop is discarded.
				ends.MoveFrom(_newEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(_newEnds);
			}
		}

		/// <summary>
		/// Subtabe alias syntax element
		/// </summary>
		protected void Opt50(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList _newEnds = Helpers.WayPointListCache.Get();
			try
			{
				_newEnds.CopyFrom(ends);
				AddWayNode(_newEnds, 0);
				// This is the same optional alias as Opt45, with the same lookahead set and node
				// numbering.
				if (CheckLAToken(ends, new int[] {196, 138, 149, 57, 54, 195, 143, 137, 61, 10, 70, 49, 58, 44, 47, 20, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 141, 119, 52, 13, 148, 145}))
				{
					AddWayNode(ends, 1);
					aliasObjectWayCalc(ends);
				}
				ends.AddFrom(_newEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(_newEnds);
			}
		}

		/// <summary>
		/// FROM clause item syntax element
		/// </summary>
		protected void Alt51(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList _begins = Helpers.WayPointListCache.Get();
			try
			{
				_begins.MoveFrom(ends);
				WayPointList _newEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(_begins);
					// There are four alternatives: token 19 then a sub table source, token 42 then
					// one, tokens 130 and 42 then one, or a join made of join keywords, token 42,
					// a sub table source, optional joined tables, token 136 and a logical
					// expression.
					if (CheckLAToken(ends, new int[] {19}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 19);
						subTableSourceWayCalc(ends);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					// Token 42 also appears in the fourth branch's lookahead set. On token 42,
					// branches 1 and 3 both run from the same start points.
					if (CheckLAToken(ends, new int[] {42}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 42);
						subTableSourceWayCalc(ends);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {130}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 130);
						Expect(ends, 42);
						subTableSourceWayCalc(ends);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					// Branch 3 begins with Alt52, which can match nothing when token 42 is next.
					// That lets this branch start directly at the Expect(ends, 42) that follows.
					if (CheckLAToken(ends, new int[] {131, 134, 133, 132, 42}))
					{
						AddWayNode(ends, 3);
						Alt52(ends);
						Expect(ends, 42);
						subTableSourceWayCalc(ends);
						Opt53(ends);
						Expect(ends, 136);
						expressionLogicalWayCalc(ends);
						_newEnds.AddFrom(ends);
					}

					ends.MoveFrom(_newEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(_newEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(_begins);
			}
		}

		/// <summary>
		/// FROM clause item syntax element
		/// </summary>
		protected void Alt52(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList _begins = Helpers.WayPointListCache.Get();
			try
			{
				_begins.MoveFrom(ends);
				WayPointList _newEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(_begins);
					// Branch 0 parses the join keywords from Alt53 and the optional join hint from
					// Opt52.
					if (CheckLAToken(ends, new int[] {131, 134, 133, 132}))
					{
						AddWayNode(ends, 0);
						Alt53(ends);
						Opt52(ends);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					// This branch consumes no token; it only tags the start points with way node
					// 1. The token 42 ahead is consumed afterwards by Alt51's Expect(ends, 42).
					if (CheckLAToken(ends, new int[] {42}))
					{
						AddWayNode(ends, 1);
						_newEnds.AddFrom(ends);
					}

					ends.MoveFrom(_newEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(_newEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(_begins);
			}
		}

		/// <summary>
		/// FROM clause item syntax element
		/// </summary>
		protected void Alt53(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList _begins = Helpers.WayPointListCache.Get();
			try
			{
				_begins.MoveFrom(ends);
				WayPointList _newEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(_begins);
					// Token 131 stands alone. Tokens 132 to 134 go through Alt54 and may be
					// followed by token 135 via Opt51.
					if (CheckLAToken(ends, new int[] {131}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 131);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {134, 133, 132}))
					{
						AddWayNode(ends, 1);
						Alt54(ends);
						Opt51(ends);
						_newEnds.AddFrom(ends);
					}

					ends.MoveFrom(_newEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(_newEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(_begins);
			}
		}

		/// <summary>
		/// FROM clause item syntax element
		/// </summary>
		protected void Alt54(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList _begins = Helpers.WayPointListCache.Get();
			try
			{
				_begins.MoveFrom(ends);
				WayPointList _newEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(_begins);
					// Each branch consumes one token, and the branch index is the token's position
					// in the order 132, 133, 134. For example, token 133 gives way node 1.
					if (CheckLAToken(ends, new int[] {132}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 132);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {133}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 133);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {134}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 134);
						_newEnds.AddFrom(ends);
					}

					ends.MoveFrom(_newEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(_newEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(_begins);
			}
		}

		/// <summary>
		/// FROM clause item syntax element
		/// </summary>
		protected void Opt51(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList _newEnds = Helpers.WayPointListCache.Get();
			try
			{
				_newEnds.CopyFrom(ends);
				// The skip path is marked 0 only when one of the tokens that can follow here is
				// ahead: 42 or the join hint tokens 41, 137, 44, 45.
				if (CheckLAToken(_newEnds, new int[] {42, 41, 137, 44, 45}))
					AddWayNode(_newEnds, 0);
				
				if (CheckLAToken(ends, new int[] {135}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 135);
				}

				ends.AddFrom(_newEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(_newEnds);
			}
		}

		/// <summary>
		/// FROM clause item syntax element
		/// </summary>
		protected void Opt52(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList _newEnds = Helpers.WayPointListCache.Get();
			try
			{
				_newEnds.CopyFrom(ends);
				// The skip path is marked 0 only when token 42, which Alt51 expects next, is
				// ahead.
				if (CheckLAToken(_newEnds, new int[] {42}))
					AddWayNode(_newEnds, 0);
				
				// This lookahead set holds the same four tokens Alt56 branches on. A match runs
				// joinHintWayCalc under way node 1.
				if (CheckLAToken(ends, new int[] {41, 137, 44, 45}))
				{
					AddWayNode(ends, 1);
					joinHintWayCalc(ends);		
				}

				ends.AddFrom(_newEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(_newEnds);
			}
		}

		/// <summary>
		/// JOIN clause item syntax element
		/// </summary>
		protected void Opt53(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList _newEnds = Helpers.WayPointListCache.Get();
			try
			{
				_newEnds.CopyFrom(ends);
				// The skip path is marked 0 when token 136 is ahead; token 136 is what Alt51
				// expects after this optional part.
				if (CheckLAToken(_newEnds, new int[] {136}))
					AddWayNode(_newEnds, 0);
				
				// The lookahead set lists every token that can start a branch of Alt51. A first
				// joined table is parsed here and any further ones are handled by Iter17.
				if (CheckLAToken(ends, new int[] {42, 134, 130, 131, 133, 19, 132}))
				{
					AddWayNode(ends, 1);
					joinedTableWayCalc(ends);	
					Iter17(ends);		
				}

				ends.AddFrom(_newEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(_newEnds);
			}
		}

		/// <summary>
		/// JOIN clause item syntax element
		/// </summary>
		protected void Iter17(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList _newEnds = Helpers.WayPointListCache.Get();
			try
			{
				_newEnds.CopyFrom(ends);
				if (CheckLAToken(_newEnds, new int[] {136}))
					AddWayNode(_newEnds, 0);

				// Each pass parses a whole joined table with no separator token between
				// repetitions. As in Iter16, the loop ends only when ends is empty.
				do 
				{
					if (CheckLAToken(ends, new int[] {42, 134, 130, 131, 133, 19, 132}))
					{
						AddWayNode(ends, 1);
						joinedTableWayCalc(ends);
						// Points after each joined table are added to the result with way node 0,
						// so any number of tables from zero upward can end this element.
						ListAddWithWayNode(_newEnds, ends, 0);
					}
				} 
				while (!(ends.Count == 0));
				ends.MoveFrom(_newEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(_newEnds);
			}
		}

		/// <summary>
		/// Optional AS keyword
		/// </summary>
		protected void Opt54(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList _newEnds = Helpers.WayPointListCache.Get();
			try
			{
				_newEnds.CopyFrom(ends);
				// The skip path is marked 0 only when a token from this set is ahead; token 20
				// itself is not in the set.
				if (CheckLAToken(_newEnds, new int[] {196, 138, 70, 57, 54, 195, 143, 61, 10, 137, 58, 44, 47, 149, 62, 5, 9, 4, 197, 150, 116, 51, 133, 41, 46, 132, 144, 146, 11, 53, 147, 151, 48, 64, 63, 59, 8, 140, 43, 69, 45, 126, 60, 12, 142, 49, 141, 119, 52, 13, 148, 145}))
					AddWayNode(_newEnds, 0);
				
				// When present, token 20 is consumed under way node 1. Both the path through token
				// 20 and the marked skip path are kept.
				if (CheckLAToken(ends, new int[] {20}))
				{
					AddWayNode(ends, 1);
					Expect(ends, 20);
				}

				ends.AddFrom(_newEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(_newEnds);
			}
		}

		/// <summary>
		/// SELECT clause item syntax element
		/// </summary>
		protected void Opt55(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList _newEnds = Helpers.WayPointListCache.Get();
			try
			{
				_newEnds.CopyFrom(ends);
				// The skip path is tagged 0 unconditionally, so an empty item list is always a
				// possible outcome.
				AddWayNode(_newEnds, 0);
				// A token from this set starts the first expression. Iter18 then adds further
				// items, each introduced by token 19.
				if (CheckLAToken(ends, new int[] {127, 126, 3, 49, 2, 170, 150, 185, 11, 171, 143, 160, 172, 161, 151, 91, 176, 47, 1, 60, 44, 148, 198, 201, 200, 183, 64, 188, 179, 137, 6, 133, 57, 182, 142, 21, 166, 146, 43, 199, 163, 168, 180, 156, 4, 10, 187, 59, 177, 88, 62, 132, 186, 193, 12, 195, 69, 184, 147, 48, 79, 174, 164, 63, 167, 119, 78, 162, 51, 9, 72, 46, 165, 8, 181, 61, 41, 145, 159, 87, 194, 140, 116, 89, 192, 144, 141, 149, 169, 53, 178, 54, 90, 45, 52, 191, 152, 70, 13, 7, 138, 58, 173, 5, 175, 189, 197, 196, 190}))
				{
					AddWayNode(ends, 1);
					expressionWayCalc(ends);
					Iter18(ends);
				}
				ends.AddFrom(_newEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(_newEnds);
			}
		}

		/// <summary>
		/// SELECT clause item syntax element
		/// </summary>
		protected void Iter18(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList _newEnds = Helpers.WayPointListCache.Get();
			try
			{
				_newEnds.CopyFrom(ends);
				// Way node 0 on the copy stands for the list ending after the first expression.
				AddWayNode(_newEnds, 0);
				// A pass reads token 19 and an expression, then adds the reached points with way
				// node 0. For "a, b" Iter18 makes one pass, and its result holds the points after
				// a and after b.
				do 
				{
					if (CheckLAToken(ends, new int[] {19}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 19);
						expressionWayCalc(ends);
						ListAddWithWayNode(_newEnds, ends, 0);
					}
				} 
				while (!(ends.Count == 0));
				ends.MoveFrom(_newEnds);
			}
			finally
			{
				Helpers.WayPointListCache.Put(_newEnds);
			}
		}
	
		/// <summary>
		/// Join operator syntax element
		/// </summary>
		protected void Alt55(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList _begins = Helpers.WayPointListCache.Get();
			try
			{
				_begins.MoveFrom(ends);
				WayPointList _newEnds = Helpers.WayPointListCache.Get();
				try
				{
					// Branch 0 has no lookahead check and consumes nothing. The start points
					// tagged 0 are therefore always in the result, even when one of the tokens
					// below also matches.
					ends.CopyFrom(_begins);
					AddWayNode(ends, 0);
					_newEnds.AddFrom(ends);
					ends.CopyFrom(_begins);
					// Tokens 138 to 151 each form a one-token branch, with way node = token - 137.
					// For example, token 145 gives way node 8 and token 151 gives way node 14.
					if (CheckLAToken(ends, new int[] {138}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 138);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {139}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 139);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {140}))
					{
						AddWayNode(ends, 3);
						Expect(ends, 140);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {141}))
					{
						AddWayNode(ends, 4);
						Expect(ends, 141);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {142}))
					{
						AddWayNode(ends, 5);
						Expect(ends, 142);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {143}))
					{
						AddWayNode(ends, 6);
						Expect(ends, 143);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {144}))
					{
						AddWayNode(ends, 7);
						Expect(ends, 144);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {145}))
					{
						AddWayNode(ends, 8);
						Expect(ends, 145);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {146}))
					{
						AddWayNode(ends, 9);
						Expect(ends, 146);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {147}))
					{
						AddWayNode(ends, 10);
						Expect(ends, 147);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {148}))
					{
						AddWayNode(ends, 11);
						Expect(ends, 148);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {149}))
					{
						AddWayNode(ends, 12);
						Expect(ends, 149);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {150}))
					{
						AddWayNode(ends, 13);
						Expect(ends, 150);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {151}))
					{
						AddWayNode(ends, 14);
						Expect(ends, 151);
						_newEnds.AddFrom(ends);
					}

					ends.MoveFrom(_newEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(_newEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(_begins);
			}
		}

		/// <summary>
		/// Join operator syntax element
		/// </summary>
		protected void Alt56(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList _begins = Helpers.WayPointListCache.Get();
			try
			{
				_begins.MoveFrom(ends);
				WayPointList _newEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(_begins);
					// Tokens 45, 41, 44 and 137 map to way nodes 0 to 3 in that order. For
					// example, token 44 gives way node 2.
					if (CheckLAToken(ends, new int[] {45}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 45);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {41}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 41);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {44}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 44);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {137}))
					{
						AddWayNode(ends, 3);
						Expect(ends, 137);
						_newEnds.AddFrom(ends);
					}

					// There is no empty branch here. If none of the four tokens is ahead, _newEnds
					// stays empty and the caller receives an empty ends.
					ends.MoveFrom(_newEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(_newEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(_begins);
			}
		}

		/// <summary>
		/// Special operator syntax element
		/// </summary>
		protected void Alt57(WayPointList ends)
		{
			if (ends.Count == 0)
				return;
			WayPointList _begins = Helpers.WayPointListCache.Get();
			try
			{
				_begins.MoveFrom(ends);
				WayPointList _newEnds = Helpers.WayPointListCache.Get();
				try
				{
					ends.CopyFrom(_begins);
					// There are 33 one-token branches for tokens 162 to 194, with way node = token
					// - 162. For example, token 175 gives way node 13 and token 194 gives way node
					// 32. There is no empty branch.
					if (CheckLAToken(ends, new int[] {162}))
					{
						AddWayNode(ends, 0);
						Expect(ends, 162);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {163}))
					{
						AddWayNode(ends, 1);
						Expect(ends, 163);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {164}))
					{
						AddWayNode(ends, 2);
						Expect(ends, 164);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {165}))
					{
						AddWayNode(ends, 3);
						Expect(ends, 165);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {166}))
					{
						AddWayNode(ends, 4);
						Expect(ends, 166);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {167}))
					{
						AddWayNode(ends, 5);
						Expect(ends, 167);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {168}))
					{
						AddWayNode(ends, 6);
						Expect(ends, 168);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {169}))
					{
						AddWayNode(ends, 7);
						Expect(ends, 169);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {170}))
					{
						AddWayNode(ends, 8);
						Expect(ends, 170);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {171}))
					{
						AddWayNode(ends, 9);
						Expect(ends, 171);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {172}))
					{
						AddWayNode(ends, 10);
						Expect(ends, 172);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {173}))
					{
						AddWayNode(ends, 11);
						Expect(ends, 173);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {174}))
					{
						AddWayNode(ends, 12);
						Expect(ends, 174);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {175}))
					{
						AddWayNode(ends, 13);
						Expect(ends, 175);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {176}))
					{
						AddWayNode(ends, 14);
						Expect(ends, 176);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {177}))
					{
						AddWayNode(ends, 15);
						Expect(ends, 177);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {178}))
					{
						AddWayNode(ends, 16);
						Expect(ends, 178);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {179}))
					{
						AddWayNode(ends, 17);
						Expect(ends, 179);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {180}))
					{
						AddWayNode(ends, 18);
						Expect(ends, 180);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {181}))
					{
						AddWayNode(ends, 19);
						Expect(ends, 181);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {182}))
					{
						AddWayNode(ends, 20);
						Expect(ends, 182);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {183}))
					{
						AddWayNode(ends, 21);
						Expect(ends, 183);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {184}))
					{
						AddWayNode(ends, 22);
						Expect(ends, 184);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {185}))
					{
						AddWayNode(ends, 23);
						Expect(ends, 185);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {186}))
					{
						AddWayNode(ends, 24);
						Expect(ends, 186);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {187}))
					{
						AddWayNode(ends, 25);
						Expect(ends, 187);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {188}))
					{
						AddWayNode(ends, 26);
						Expect(ends, 188);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {189}))
					{
						AddWayNode(ends, 27);
						Expect(ends, 189);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {190}))
					{
						AddWayNode(ends, 28);
						Expect(ends, 190);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {191}))
					{
						AddWayNode(ends, 29);
						Expect(ends, 191);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {192}))
					{
						AddWayNode(ends, 30);
						Expect(ends, 192);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {193}))
					{
						AddWayNode(ends, 31);
						Expect(ends, 193);
						_newEnds.AddFrom(ends);
					}

					ends.CopyFrom(_begins);
					if (CheckLAToken(ends, new int[] {194}))
					{
						AddWayNode(ends, 32);
						Expect(ends, 194);
						_newEnds.AddFrom(ends);
					}

					// Only branches whose token matched contribute to the result. Since each
					// branch expects a different token, normally at most one contributes per start
					// point.
					ends.MoveFrom(_newEnds);
				}
				finally
				{
					Helpers.WayPointListCache.Put(_newEnds);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(_begins);
			}
		}
	}
}
