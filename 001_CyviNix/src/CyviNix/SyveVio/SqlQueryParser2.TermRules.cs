/*
 * Grammar rules of the SQL parser that advance a set of parse paths, held in a WayPointList,
 * through optional and alternative token sequences instead of following a single path. Every rule
 * returns at once on an empty list, borrows scratch lists from Helpers.WayPointListCache and
 * returns them in finally blocks. Optional rules fork: a second list keeps the paths that skip the
 * part, marked by AddWayNode with index 0, while list takes branch 1 and consumes tokens through
 * Expect and nested rules, after which the skip paths are merged back. Choice rules move the
 * incoming paths into start, rerun each branch from start under its own index, gather what each
 * produces in result and move that back into list.
 */
using System.ComponentModel.Design;
using System.Resources;


namespace CyviNix.SyveVio
{
	internal partial class SqlQueryParser2: BaseParser
	{
		/// <summary>
		/// Optional part made of 132, then 1, then an optional prefix from ParseOptionalSignedTerm,
		/// then 133. The skip branch is recorded for every call, so the caller gets back both the
		/// bracketed and the unbracketed continuations.
		/// </summary>
		protected void ParseBracketedWayGroup(WayPointList list)
		{
			// With no paths there is nothing to advance, so the list stays empty and no pool list
			// is borrowed; every rule below begins with this same guard.
			if (list.Count == 0)
			{
				return;
			}

			// Borrowed from the pool and handed back in the finally block, so an exception from
			// Expect or a nested rule still returns it to the cache.
			WayPointList skipped = Helpers.WayPointListCache.Get();
			try
			{
				// Taken before list is advanced, so the skip paths keep the positions they had on
				// entry.
				skipped.CopyFrom(list);

				AddWayNode(skipped, 0);

				// The lookahead test runs on list, not on skipped: only the taken branch needs 132
				// next.
				if (CheckLAToken(list, new int[] { 132 }))
				{
					AddWayNode(list, 1);
					Expect(list, 132);
					// Token 1 sits between the opening 132 and closing 133 in every bracket rule
					// here; this one alone lets a 194 or 32 prefix come before the 133.
					Expect(list, 1);
					ParseOptionalSignedTerm(list);
					Expect(list, 133);
				}

				// AddFrom appends, so list ends up holding the paths that consumed the bracket
				// plus every skip path.
				list.AddFrom(skipped);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipped);
			}
		}
		/// <summary>
		/// Optional prefix of token 194 or 32. Unlike the bracket rules, the skip path is marked
		/// with index 0 only when 133, the token ParseBracketedWayGroup expects next, is the
		/// lookahead, yet skipped is merged back in every case.
		/// </summary>
		protected void ParseOptionalSignedTerm(WayPointList list)
		{
			if (list.Count == 0)
			{
				return;
			}

			WayPointList skipped = Helpers.WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(list);

				if (CheckLAToken(skipped, new int[] { 133 }))
				{
					AddWayNode(skipped, 0);
				}

				// The set names both starting tokens of ParseSignOrDigitPrefix, so that choice
				// rule is entered only when one of its branches can begin.
				if (CheckLAToken(list, new int[] { 194, 32 }))
				{
					AddWayNode(list, 1);
					ParseSignOrDigitPrefix(list);
				}

				list.AddFrom(skipped);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipped);
			}
		}
		/// <summary>
		/// Choice between the single tokens 194 as branch 0 and 32 as branch 1.
		/// </summary>
		protected void ParseSignOrDigitPrefix(WayPointList list)
		{
			if (list.Count == 0)
			{
				return;
			}

			WayPointList start = Helpers.WayPointListCache.Get();
			try
			{
				// MoveFrom empties list into start, so list becomes a blank working list and start
				// holds the entry paths every branch begins from.
				start.MoveFrom(list);

				WayPointList result = Helpers.WayPointListCache.Get();
				try
				{
					// Each branch restarts from start; without this reset the second branch would
					// continue from wherever the first branch's Expect left list.
					list.CopyFrom(start);

					if (CheckLAToken(list, new int[] { 194 }))
					{
						AddWayNode(list, 0);
						Expect(list, 194);

						// result collects the output of each branch that ran, one AddFrom per
						// branch.
						result.AddFrom(list);
					}

					list.CopyFrom(start);

					if (CheckLAToken(list, new int[] { 32 }))
					{
						AddWayNode(list, 1);
						Expect(list, 32);

						result.AddFrom(list);
					}

					// Paths whose lookahead matched no branch never reached result, so after this
					// move list holds only branch outputs and can be empty.
					list.MoveFrom(result);
				}
				finally
				{
					Helpers.WayPointListCache.Put(result);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(start);
			}
		}
		/// <summary>
		/// Optional bracket of exactly 132, 1, 133 with no inner rule; ParseBracketedGroupNoNest,
		/// ParseBracketedGroupPlain, ParseBracketedGroupAlt, ParseBracketedGroupThird and
		/// ParseOptionalTail132 follow the same token sequence and branch numbering.
		/// </summary>
		protected void ParseBracketedGroupSimple(WayPointList list)
		{
			if (list.Count == 0)
			{
				return;
			}

			WayPointList skipped = Helpers.WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(list);

				// The skip branch is marked on the copy before list is touched, so index 0 is
				// recorded for the entry paths whether or not 132 follows.
				AddWayNode(skipped, 0);

				if (CheckLAToken(list, new int[] { 132 }))
				{
					AddWayNode(list, 1);
					Expect(list, 132);
					Expect(list, 1);
					Expect(list, 133);
				}

				list.AddFrom(skipped);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipped);
			}
		}
		/// <summary>
		/// Choice of six branches, numbered 0 to 5 in order: the single tokens 206, 65, 106, 207,
		/// the pair 208 then 209, and the single token 41.
		/// </summary>
		protected void ParseSixAlternativeTerm(WayPointList list)
		{
			if (list.Count == 0)
			{
				return;
			}

			WayPointList start = Helpers.WayPointListCache.Get();
			try
			{
				start.MoveFrom(list);

				WayPointList result = Helpers.WayPointListCache.Get();
				try
				{
					list.CopyFrom(start);

					if (CheckLAToken(list, new int[] { 206 }))
					{
						AddWayNode(list, 0);
						Expect(list, 206);

						result.AddFrom(list);
					}

					list.CopyFrom(start);

					if (CheckLAToken(list, new int[] { 65 }))
					{
						AddWayNode(list, 1);
						Expect(list, 65);

						result.AddFrom(list);
					}

					list.CopyFrom(start);

					if (CheckLAToken(list, new int[] { 106 }))
					{
						AddWayNode(list, 2);
						Expect(list, 106);

						result.AddFrom(list);
					}

					list.CopyFrom(start);

					if (CheckLAToken(list, new int[] { 207 }))
					{
						AddWayNode(list, 3);
						Expect(list, 207);

						result.AddFrom(list);
					}

					list.CopyFrom(start);

					// Only this branch consumes two tokens, and 209 must directly follow 208.
					if (CheckLAToken(list, new int[] { 208 }))
					{
						AddWayNode(list, 4);
						Expect(list, 208);
						Expect(list, 209);

						result.AddFrom(list);
					}

					list.CopyFrom(start);

					if (CheckLAToken(list, new int[] { 41 }))
					{
						AddWayNode(list, 5);
						Expect(list, 41);

						result.AddFrom(list);
					}

					list.MoveFrom(result);
				}
				finally
				{
					Helpers.WayPointListCache.Put(result);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(start);
			}
		}

		/// <summary>
		/// Choice of four branches: an optional 210 before a required 211 and an optional trailing
		/// 212; the token 122; 213 with an optional trailing 212; or 52.
		/// </summary>
		protected void ParseFourAlternativeTerm(WayPointList list)
		{
			if (list.Count == 0)
			{
				return;
			}

			WayPointList start = Helpers.WayPointListCache.Get();
			try
			{
				start.MoveFrom(list);

				WayPointList result = Helpers.WayPointListCache.Get();
				try
				{
					list.CopyFrom(start);

					// Both 211 and 210 start branch 0 because ParseOptionalPairHead may consume
					// 210 first; a lookahead of 211 means that head is skipped.
					if (CheckLAToken(list, new int[] { 211, 210 }))
					{
						AddWayNode(list, 0);
						ParseOptionalPairHead(list);
						Expect(list, 211);
						ParseTrailing212Term(list);

						result.AddFrom(list);
					}

					list.CopyFrom(start);

					if (CheckLAToken(list, new int[] { 122 }))
					{
						AddWayNode(list, 1);
						Expect(list, 122);

						result.AddFrom(list);
					}

					list.CopyFrom(start);

					if (CheckLAToken(list, new int[] { 213 }))
					{
						AddWayNode(list, 2);
						Expect(list, 213);
						ParseTrailing212Operand(list);

						result.AddFrom(list);
					}

					list.CopyFrom(start);

					if (CheckLAToken(list, new int[] { 52 }))
					{
						AddWayNode(list, 3);
						Expect(list, 52);

						result.AddFrom(list);
					}

					list.MoveFrom(result);
				}
				finally
				{
					Helpers.WayPointListCache.Put(result);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(start);
			}
		}
		/// <summary>
		/// Optional 210. The skip path gets index 0 only when 211, the token
		/// ParseFourAlternativeTerm requires next, is the lookahead, but skipped is merged back
		/// regardless.
		/// </summary>
		protected void ParseOptionalPairHead(WayPointList list)
		{
			if (list.Count == 0)
			{
				return;
			}

			WayPointList skipped = Helpers.WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(list);

				if (CheckLAToken(skipped, new int[] { 211 }))
				{
					AddWayNode(skipped, 0);
				}

				if (CheckLAToken(list, new int[] { 210 }))
				{
					AddWayNode(list, 1);
					Expect(list, 210);
				}

				list.AddFrom(skipped);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipped);
			}
		}
		/// <summary>
		/// Optional single 212 with the skip path always marked; ParseTrailing212Operand has the
		/// same body and is the one used after 213.
		/// </summary>
		protected void ParseTrailing212Term(WayPointList list)
		{
			if (list.Count == 0)
			{
				return;
			}

			WayPointList skipped = Helpers.WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(list);

				AddWayNode(skipped, 0);

				if (CheckLAToken(list, new int[] { 212 }))
				{
					AddWayNode(list, 1);
					Expect(list, 212);
				}

				list.AddFrom(skipped);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipped);
			}
		}
		protected void ParseTrailing212Operand(WayPointList list)
		{
			if (list.Count == 0)
			{
				return;
			}

			WayPointList skipped = Helpers.WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(list);

				AddWayNode(skipped, 0);

				if (CheckLAToken(list, new int[] { 212 }))
				{
					AddWayNode(list, 1);
					Expect(list, 212);
				}

				list.AddFrom(skipped);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipped);
			}
		}

		protected void ParseBracketedGroupNoNest(WayPointList list)
		{
			if (list.Count == 0)
			{
				return;
			}

			WayPointList skipped = Helpers.WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(list);

				AddWayNode(skipped, 0);

				if (CheckLAToken(list, new int[] { 132 }))
				{
					AddWayNode(list, 1);
					Expect(list, 132);
					Expect(list, 1);
					Expect(list, 133);
				}

				list.AddFrom(skipped);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipped);
			}
		}
		/// <summary>
		/// Choice of the single tokens 42, 214 and 215 as branches 0, 1 and 2.
		/// </summary>
		protected void ParseThreeAlternativeTerm(WayPointList list)
		{
			if (list.Count == 0)
			{
				return;
			}

			WayPointList start = Helpers.WayPointListCache.Get();
			try
			{
				start.MoveFrom(list);

				WayPointList result = Helpers.WayPointListCache.Get();
				try
				{
					list.CopyFrom(start);

					if (CheckLAToken(list, new int[] { 42 }))
					{
						AddWayNode(list, 0);
						Expect(list, 42);

						result.AddFrom(list);
					}

					list.CopyFrom(start);

					if (CheckLAToken(list, new int[] { 214 }))
					{
						AddWayNode(list, 1);
						Expect(list, 214);

						result.AddFrom(list);
					}

					list.CopyFrom(start);

					if (CheckLAToken(list, new int[] { 215 }))
					{
						AddWayNode(list, 2);
						Expect(list, 215);

						result.AddFrom(list);
					}

					list.MoveFrom(result);
				}
				finally
				{
					Helpers.WayPointListCache.Put(result);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(start);
			}
		}
		/// <summary>
		/// Optional 132, 1, then an optional pair 131 1 from ParseOptionalUnaryTail, then 133;
		/// ParseTerm181Tail has the same structure.
		/// </summary>
		protected void ParseBracketedGroupWithNested(WayPointList list)
		{
			if (list.Count == 0)
			{
				return;
			}

			WayPointList skipped = Helpers.WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(list);

				AddWayNode(skipped, 0);

				if (CheckLAToken(list, new int[] { 132 }))
				{
					AddWayNode(list, 1);
					Expect(list, 132);
					Expect(list, 1);
					ParseOptionalUnaryTail(list);
					Expect(list, 133);
				}

				list.AddFrom(skipped);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipped);
			}
		}
		/// <summary>
		/// Optional pair 131 then 1. The skip path is marked only when 133, the token
		/// ParseBracketedGroupWithNested expects after it, is next; ParseOptionalUnaryTail131
		/// repeats this body.
		/// </summary>
		protected void ParseOptionalUnaryTail(WayPointList list)
		{
			if (list.Count == 0)
			{
				return;
			}

			WayPointList skipped = Helpers.WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(list);

				if (CheckLAToken(skipped, new int[] { 133 }))
				{
					AddWayNode(skipped, 0);
				}

				if (CheckLAToken(list, new int[] { 131 }))
				{
					AddWayNode(list, 1);
					Expect(list, 131);
					Expect(list, 1);
				}

				list.AddFrom(skipped);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipped);
			}
		}
		/// <summary>
		/// Choice between the single tokens 216 as branch 0 and 217 as branch 1.
		/// </summary>
		protected void ParseSignPair(WayPointList list)
		{
			if (list.Count == 0)
			{
				return;
			}

			WayPointList start = Helpers.WayPointListCache.Get();
			try
			{
				start.MoveFrom(list);

				WayPointList result = Helpers.WayPointListCache.Get();
				try
				{
					list.CopyFrom(start);

					if (CheckLAToken(list, new int[] { 216 }))
					{
						AddWayNode(list, 0);
						Expect(list, 216);

						result.AddFrom(list);
					}

					list.CopyFrom(start);

					if (CheckLAToken(list, new int[] { 217 }))
					{
						AddWayNode(list, 1);
						Expect(list, 217);

						result.AddFrom(list);
					}

					list.MoveFrom(result);
				}
				finally
				{
					Helpers.WayPointListCache.Put(result);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(start);
			}
		}
		protected void ParseBracketedGroupPlain(WayPointList list)
		{
			if (list.Count == 0)
			{
				return;
			}

			WayPointList skipped = Helpers.WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(list);

				AddWayNode(skipped, 0);

				if (CheckLAToken(list, new int[] { 132 }))
				{
					AddWayNode(list, 1);
					Expect(list, 132);
					Expect(list, 1);
					Expect(list, 133);
				}

				list.AddFrom(skipped);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipped);
			}
		}
		/// <summary>
		/// Optional sequence of 127, an optional 218, then the fixed pair 216 219; the skip branch
		/// is always recorded as index 0.
		/// </summary>
		protected void ParseCallWithTail(WayPointList list)
		{
			if (list.Count == 0)
			{
				return;
			}

			WayPointList skipped = Helpers.WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(list);

				AddWayNode(skipped, 0);

				if (CheckLAToken(list, new int[] { 127 }))
				{
					AddWayNode(list, 1);
					Expect(list, 127);
					ParseOptionalTail218(list);
					Expect(list, 216);
					Expect(list, 219);
				}

				list.AddFrom(skipped);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipped);
			}
		}
		/// <summary>
		/// Optional 218; its skip path gets index 0 only when the lookahead is 216, the next token
		/// ParseCallWithTail requires.
		/// </summary>
		protected void ParseOptionalTail218(WayPointList list)
		{
			if (list.Count == 0)
			{
				return;
			}

			WayPointList skipped = Helpers.WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(list);

				if (CheckLAToken(skipped, new int[] { 216 }))
				{
					AddWayNode(skipped, 0);
				}

				if (CheckLAToken(list, new int[] { 218 }))
				{
					AddWayNode(list, 1);
					Expect(list, 218);
				}

				list.AddFrom(skipped);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipped);
			}
		}
		/// <summary>
		/// Choice of two branches whose start sets share 183, 184, 182, 186 and 185, so a path
		/// beginning with one of those can pass both tests and result then carries both readings
		/// for later tokens to settle. Only 181 belongs to branch 1 alone.
		/// </summary>
		protected void ParseSetOfFourTerms(WayPointList list)
		{
			if (list.Count == 0)
			{
				return;
			}

			WayPointList start = Helpers.WayPointListCache.Get();
			try
			{
				start.MoveFrom(list);

				WayPointList result = Helpers.WayPointListCache.Get();
				try
				{
					list.CopyFrom(start);

					if (CheckLAToken(list, new int[] { 183, 184, 182, 186, 185 }))
					{
						AddWayNode(list, 0);
						// Branch 0 is ParseMemberAccess, token 113 and ParseFrameClause in that
						// order; branch 1 hands the whole span to ParseAnalyticFunction.
						ParseMemberAccess(list);
						Expect(list, 113);
						ParseFrameClause(list);

						result.AddFrom(list);
					}

					list.CopyFrom(start);

					if (CheckLAToken(list, new int[] { 183, 184, 182, 181, 186, 185 }))
					{
						AddWayNode(list, 1);
						ParseAnalyticFunction(list);

						result.AddFrom(list);
					}

					list.MoveFrom(result);
				}
				finally
				{
					Helpers.WayPointListCache.Put(result);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(start);
			}
		}
		protected void ParseBracketedGroupAlt(WayPointList list)
		{
			if (list.Count == 0)
			{
				return;
			}

			WayPointList skipped = Helpers.WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(list);

				AddWayNode(skipped, 0);

				if (CheckLAToken(list, new int[] { 132 }))
				{
					AddWayNode(list, 1);
					Expect(list, 132);
					Expect(list, 1);
					Expect(list, 133);
				}

				list.AddFrom(skipped);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipped);
			}
		}
		/// <summary>
		/// Two branches: ParseNumericLiteral for a lookahead of 183, 184, 182, 186 or 185, or token
		/// 181 followed by an optional 132 1 133 bracket from ParseBracketedGroupThird.
		/// </summary>
		protected void ParseSetWithCallAlt(WayPointList list)
		{
			if (list.Count == 0)
			{
				return;
			}

			WayPointList start = Helpers.WayPointListCache.Get();
			try
			{
				start.MoveFrom(list);

				WayPointList result = Helpers.WayPointListCache.Get();
				try
				{
					list.CopyFrom(start);

					if (CheckLAToken(list, new int[] { 183, 184, 182, 186, 185 }))
					{
						AddWayNode(list, 0);
						ParseNumericLiteral(list);

						result.AddFrom(list);
					}

					list.CopyFrom(start);

					if (CheckLAToken(list, new int[] { 181 }))
					{
						AddWayNode(list, 1);
						Expect(list, 181);
						ParseBracketedGroupThird(list);

						result.AddFrom(list);
					}

					list.MoveFrom(result);
				}
				finally
				{
					Helpers.WayPointListCache.Put(result);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(start);
			}
		}
		protected void ParseBracketedGroupThird(WayPointList list)
		{
			if (list.Count == 0)
			{
				return;
			}

			WayPointList skipped = Helpers.WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(list);

				AddWayNode(skipped, 0);

				if (CheckLAToken(list, new int[] { 132 }))
				{
					AddWayNode(list, 1);
					Expect(list, 132);
					Expect(list, 1);
					Expect(list, 133);
				}

				list.AddFrom(skipped);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipped);
			}
		}
		/// <summary>
		/// Like ParseSetWithCallAlt, but branch 0 may add a trailing 132 1 133 bracket after the
		/// literal, and branch 1's bracket may hold an optional 131 1 pair before its 133.
		/// </summary>
		protected void ParseSetWithChains(WayPointList list)
		{
			if (list.Count == 0)
			{
				return;
			}

			WayPointList start = Helpers.WayPointListCache.Get();
			try
			{
				start.MoveFrom(list);

				WayPointList result = Helpers.WayPointListCache.Get();
				try
				{
					list.CopyFrom(start);

					if (CheckLAToken(list, new int[] { 183, 184, 182, 186, 185 }))
					{
						AddWayNode(list, 0);
						ParseNumericLiteral(list);
						ParseOptionalTail132(list);

						result.AddFrom(list);
					}

					list.CopyFrom(start);

					if (CheckLAToken(list, new int[] { 181 }))
					{
						AddWayNode(list, 1);
						Expect(list, 181);
						ParseTerm181Tail(list);

						result.AddFrom(list);
					}

					list.MoveFrom(result);
				}
				finally
				{
					Helpers.WayPointListCache.Put(result);
				}
			}
			finally
			{
				Helpers.WayPointListCache.Put(start);
			}
		}
		protected void ParseOptionalTail132(WayPointList list)
		{
			if (list.Count == 0)
			{
				return;
			}

			WayPointList skipped = Helpers.WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(list);

				AddWayNode(skipped, 0);

				if (CheckLAToken(list, new int[] { 132 }))
				{
					AddWayNode(list, 1);
					Expect(list, 132);
					Expect(list, 1);
					Expect(list, 133);
				}

				list.AddFrom(skipped);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipped);
			}
		}
		protected void ParseTerm181Tail(WayPointList list)
		{
			if (list.Count == 0)
			{
				return;
			}

			WayPointList skipped = Helpers.WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(list);

				AddWayNode(skipped, 0);

				if (CheckLAToken(list, new int[] { 132 }))
				{
					AddWayNode(list, 1);
					Expect(list, 132);
					Expect(list, 1);
					ParseOptionalUnaryTail131(list);
					Expect(list, 133);
				}

				list.AddFrom(skipped);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipped);
			}
		}
		/// <summary>
		/// Same body as ParseOptionalUnaryTail, used inside ParseTerm181Tail, where 133 again
		/// follows, so the skip path is marked only when 133 is next.
		/// </summary>
		protected void ParseOptionalUnaryTail131(WayPointList list)
		{
			if (list.Count == 0)
			{
				return;
			}

			WayPointList skipped = Helpers.WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(list);

				if (CheckLAToken(skipped, new int[] { 133 }))
				{
					AddWayNode(skipped, 0);
				}

				if (CheckLAToken(list, new int[] { 131 }))
				{
					AddWayNode(list, 1);
					Expect(list, 131);
					Expect(list, 1);
				}

				list.AddFrom(skipped);
			}
			finally
			{
				Helpers.WayPointListCache.Put(skipped);
			}
		}
	}
}
