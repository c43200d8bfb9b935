/*
 * Parses grammar pieces over numbered token codes. Each method takes a WayPointList of pending way
 * points, changes it in place, and leaves in it the way points that remain after its piece. Three
 * shapes repeat. Optional pieces keep a copy marked with branch 0 as the skip route, try branch 1
 * on the live list, then merge the copy back. Repeated pieces loop on a separator token and fold
 * each finished round into the copy. Choices replay one saved snapshot into each alternative,
 * number the alternatives 0, 1, 2 and pool what every matching alternative leaves. Scratch lists
 * come from WayPointListCache and go back to it in finally blocks.
 */
namespace CyviNix.SyveVio
{
	/// <summary>
	/// Internal use only.
	/// </summary>
	internal partial class WayPointParser4 : CyviNix.SyveVio.BaseParser
	{

		/// <summary>
		/// Only hands scanner and context to BaseParser. This part adds no fields, so parse state
		/// lives in the base class and in the WayPointList arguments.
		/// </summary>
		public WayPointParser4(CyviNix.SyveVio.BaseScanner scanner, CyviNix.SyveVio.BaseSQLContext context) : base(scanner, context)
		{
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseOptional301(CyviNix.SyveVio.WayPointList wayPoints)
		{
			// An empty list means nothing reaches this piece, so the method returns before
			// borrowing a scratch list. Every method here opens with this guard.
			if (wayPoints.Count == 0)
				return;
			// Borrowed from the shared cache. The finally block hands it back with Put even when
			// Expect or a nested parse throws, so any new early exit must stay inside the try.
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				// saved becomes the skip route: a separate list, so the taken route below can
				// change wayPoints without touching it.
				saved.CopyFrom(wayPoints);
				// Branch 0 is marked on the copy without any lookahead test, so the skip route
				// exists whatever token comes next.
				AddWayNode(saved, 0);
				// The lookahead test and the branch-1 route both work on wayPoints itself, not on
				// the copy.
				if (CheckLAToken(wayPoints, new int[] { 301 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 301);
				}
				// Merging the skip route back hands callers both outcomes, with 301 consumed and
				// without it. That is what makes the piece optional.
				wayPoints.AddFrom(saved);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseOptional302Or236ThenOptional295(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.CopyFrom(wayPoints);
				// Here the skip route is marked only when the lookahead on saved is 302 or 236.
				// The if has no braces, so only AddWayNode depends on it, and saved is still
				// merged back at the end.
				if (CheckLAToken(saved, new int[] { 302, 236 }))
					AddWayNode(saved, 0);
				if (CheckLAToken(wayPoints, new int[] { 295 }))
				{
					AddWayNode(wayPoints, 1);
					// Branch 1 hands the list straight to ParseParenthesizedList2 after marking
					// it.
					ParseParenthesizedList2(wayPoints);
				}
				wayPoints.AddFrom(saved);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseOptional186Chain(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.CopyFrom(wayPoints);
				AddWayNode(saved, 0);
				if (CheckLAToken(wayPoints, new int[] { 186 }))
				{
					AddWayNode(wayPoints, 1);
					// After token 186 is seen, ParseBracketedArgument continues the branch-1
					// route.
					ParseBracketedArgument(wayPoints);
				}
				wayPoints.AddFrom(saved);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseOptional301Alt(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.CopyFrom(wayPoints);
				// Repeats ParseOptional301 step for step with the same token 301. An edit to one
				// does not reach the other.
				AddWayNode(saved, 0);
				if (CheckLAToken(wayPoints, new int[] { 301 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 301);
				}
				wayPoints.AddFrom(saved);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseRepeated10Sequence(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.CopyFrom(wayPoints);
				// In loops, saved gathers the exit points. The copy marked with branch 0 stands
				// for zero rounds, and each finished round is added to it inside the loop.
				AddWayNode(saved, 0);
				do
				{
					// Each round starts only on separator 10. Branch 1 marks the round, Expect
					// takes the 10 and ParseCaseExpression reads the element.
					if (CheckLAToken(wayPoints, new int[] { 10 }))
					{
						AddWayNode(wayPoints, 1);
						Expect(wayPoints, 10);
						ParseCaseExpression(wayPoints);
						// Passes this round's way points to ListAddWithWayNode with saved and
						// branch 0, so the state after every completed round joins the exits.
						ListAddWithWayNode(saved, wayPoints, 0);
					}
				} while (wayPoints.Count != 0);
				// After the loop wayPoints is empty, so MoveFrom makes the gathered exits in saved
				// the whole result.
				wayPoints.MoveFrom(saved);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseRepeated138102276(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.CopyFrom(wayPoints);
				AddWayNode(saved, 0);
				do
				{
					// The entry codes 138, 102 and 276 are exactly the three tokens that
					// ParseThreeOptionalTerms276102138 tests. A round starts only where that
					// choice can match.
					if (CheckLAToken(wayPoints, new int[] { 138, 102, 276 }))
					{
						AddWayNode(wayPoints, 1);
						// A round is this choice, then ParseOptional302Or236Then12, then
						// ParseLiteralOperand, in that order. No separator token is expected
						// between rounds.
						ParseThreeOptionalTerms276102138(wayPoints);
						ParseOptional302Or236Then12(wayPoints);
						ParseLiteralOperand(wayPoints);
						ListAddWithWayNode(saved, wayPoints, 0);
					}
				} while (wayPoints.Count != 0);
				wayPoints.MoveFrom(saved);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseThreeOptionalTerms276102138(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				// Choices move the input into saved so that each alternative can restart from the
				// same snapshot.
				saved.MoveFrom(wayPoints);
				CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
				try
				{
					// Each alternative begins by copying saved back into wayPoints. Without this
					// reset, the 102 test would see what the 276 alternative left behind.
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 276 }))
					{
						// Alternatives are numbered 0, 1, 2 in source order, not by token code.
						// Here 276 is 0, 102 is 1 and 138 is 2.
						AddWayNode(wayPoints, 0);
						Expect(wayPoints, 276);
						// A matching alternative's result is added to merged, not chosen over the
						// others, so several alternatives can contribute.
						merged.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 102 }))
					{
						AddWayNode(wayPoints, 1);
						Expect(wayPoints, 102);
						merged.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 138 }))
					{
						AddWayNode(wayPoints, 2);
						Expect(wayPoints, 138);
						merged.AddFrom(wayPoints);
					}
					// The pooled results from merged become the result.
					wayPoints.MoveFrom(merged);
				}
				finally
				{
					// merged goes back to the cache before saved because the try blocks nest.
					CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
				}
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseOptional302Or236Then12(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.CopyFrom(wayPoints);
				// Same follow-conditioned skip as ParseOptional302Or236ThenOptional295. Branch 1
				// here is just token 12.
				if (CheckLAToken(saved, new int[] { 302, 236 }))
					AddWayNode(saved, 0);
				if (CheckLAToken(wayPoints, new int[] { 12 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 12);
				}
				wayPoints.AddFrom(saved);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseRepeated10WithQq(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.CopyFrom(wayPoints);
				AddWayNode(saved, 0);
				do
				{
					if (CheckLAToken(wayPoints, new int[] { 10 }))
					{
						AddWayNode(wayPoints, 1);
						Expect(wayPoints, 10);
						// Same loop shape, with ParseSortKeyList as the element after each
						// separator 10.
						ParseSortKeyList(wayPoints);
						ListAddWithWayNode(saved, wayPoints, 0);
					}
				} while (wayPoints.Count != 0);
				wayPoints.MoveFrom(saved);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseOptional19Then302Block(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.CopyFrom(wayPoints);
				// The skip route is marked only when the lookahead on the copy is 19.
				if (CheckLAToken(saved, new int[] { 19 }))
					AddWayNode(saved, 0);
				if (CheckLAToken(wayPoints, new int[] { 302 }))
				{
					AddWayNode(wayPoints, 1);
					// Branch 1 takes 302, then ParseOperandChain, then Expect requires 303 to
					// close the group.
					Expect(wayPoints, 302);
					ParseOperandChain(wayPoints);
					Expect(wayPoints, 303);
				}
				wayPoints.AddFrom(saved);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseRepeated10WithQn(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.CopyFrom(wayPoints);
				AddWayNode(saved, 0);
				do
				{
					if (CheckLAToken(wayPoints, new int[] { 10 }))
					{
						AddWayNode(wayPoints, 1);
						Expect(wayPoints, 10);
						// Same loop shape, with ParseLeadingOperand as the element.
						ParseLeadingOperand(wayPoints);
						ListAddWithWayNode(saved, wayPoints, 0);
					}
				} while (wayPoints.Count != 0);
				wayPoints.MoveFrom(saved);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseChoice25To3(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.MoveFrom(wayPoints);
				CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
				try
				{
					wayPoints.CopyFrom(saved);
					// These twelve codes equal the union of ParseChoice3Or4Or25Group's three
					// tests: 3, 4 and its ten-code set.
					if (CheckLAToken(wayPoints, new int[] { 25, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3 }))
					{
						AddWayNode(wayPoints, 0);
						ParseIdentifierReference(wayPoints);
						merged.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					// Alternative 1 on 8, 5, 6 or 7 goes to ParseFetchClause. If neither set
					// matches, neither alternative adds to merged.
					if (CheckLAToken(wayPoints, new int[] { 8, 5, 6, 7 }))
					{
						AddWayNode(wayPoints, 1);
						ParseFetchClause(wayPoints);
						merged.AddFrom(wayPoints);
					}
					wayPoints.MoveFrom(merged);
				}
				finally
				{
					CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
				}
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseChoice3Or4Or25Group(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.MoveFrom(wayPoints);
				CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
				try
				{
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 3 }))
					{
						AddWayNode(wayPoints, 0);
						Expect(wayPoints, 3);
						merged.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 4 }))
					{
						AddWayNode(wayPoints, 1);
						Expect(wayPoints, 4);
						merged.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					// These ten codes are ParseChoice25To3's first set without 3 and 4. Those two
					// codes belong to alternatives 0 and 1 here.
					if (CheckLAToken(wayPoints, new int[] { 25, 323, 160, 60, 322, 321, 256, 274, 156, 109 }))
					{
						AddWayNode(wayPoints, 2);
						ParseIntervalExpression(wayPoints);
						merged.AddFrom(wayPoints);
					}
					wayPoints.MoveFrom(merged);
				}
				finally
				{
					CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
				}
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseOptional186Alt(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.CopyFrom(wayPoints);
				AddWayNode(saved, 0);
				if (CheckLAToken(wayPoints, new int[] { 186 }))
				{
					AddWayNode(wayPoints, 1);
					ParseBracketedArgument(wayPoints);
				}
				wayPoints.AddFrom(saved);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseOptional304Or305(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.CopyFrom(wayPoints);
				AddWayNode(saved, 0);
				// The guard codes 304 and 305 are exactly the two alternatives of
				// ParseOptional304Then305. No Expect runs here because the nested choice consumes
				// the token.
				if (CheckLAToken(wayPoints, new int[] { 304, 305 }))
				{
					AddWayNode(wayPoints, 1);
					ParseOptional304Then305(wayPoints);
				}
				wayPoints.AddFrom(saved);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseOptional304Then305(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.MoveFrom(wayPoints);
				CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
				try
				{
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 304 }))
					{
						// Alternative 0 is 304 and alternative 1 is 305, each replayed from saved.
						AddWayNode(wayPoints, 0);
						Expect(wayPoints, 304);
						merged.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 305 }))
					{
						AddWayNode(wayPoints, 1);
						Expect(wayPoints, 305);
						merged.AddFrom(wayPoints);
					}
					wayPoints.MoveFrom(merged);
				}
				finally
				{
					CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
				}
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseOptional306(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.CopyFrom(wayPoints);
				AddWayNode(saved, 0);
				if (CheckLAToken(wayPoints, new int[] { 306 }))
				{
					AddWayNode(wayPoints, 1);
					// After 306 is consumed, ParseOptional307Or308 applies its two alternatives,
					// 307 and 308, to what remains. It has no empty alternative of its own.
					Expect(wayPoints, 306);
					ParseOptional307Or308(wayPoints);
				}
				wayPoints.AddFrom(saved);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseOptional307Or308(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.MoveFrom(wayPoints);
				CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
				try
				{
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 307 }))
					{
						AddWayNode(wayPoints, 0);
						Expect(wayPoints, 307);
						merged.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 308 }))
					{
						AddWayNode(wayPoints, 1);
						Expect(wayPoints, 308);
						merged.AddFrom(wayPoints);
					}
					wayPoints.MoveFrom(merged);
				}
				finally
				{
					CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
				}
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseOptional236Or302(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.MoveFrom(wayPoints);
				CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
				try
				{
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 236 }))
					{
						AddWayNode(wayPoints, 0);
						// Alternative 0 on 236 hands the list to ParseJoinClause without an Expect
						// in this method.
						ParseJoinClause(wayPoints);
						merged.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 302 }))
					{
						AddWayNode(wayPoints, 1);
						// Alternative 1 wraps ParseUnaryOperand2 between 302 and 303.
						Expect(wayPoints, 302);
						ParseUnaryOperand2(wayPoints);
						Expect(wayPoints, 303);
						merged.AddFrom(wayPoints);
					}
					wayPoints.MoveFrom(merged);
				}
				finally
				{
					CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
				}
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseOptional117(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.CopyFrom(wayPoints);
				AddWayNode(saved, 0);
				if (CheckLAToken(wayPoints, new int[] { 117 }))
				{
					AddWayNode(wayPoints, 1);
					// Branch 1 on token 117 continues in ParseKeywordTail.
					ParseKeywordTail(wayPoints);
				}
				wayPoints.AddFrom(saved);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseOptional292(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.CopyFrom(wayPoints);
				AddWayNode(saved, 0);
				if (CheckLAToken(wayPoints, new int[] { 292 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 292);
					// ParseHavingClause also follows 126 in ParseOptional126.
					ParseHavingClause(wayPoints);
				}
				wayPoints.AddFrom(saved);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseOptional124(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.CopyFrom(wayPoints);
				AddWayNode(saved, 0);
				if (CheckLAToken(wayPoints, new int[] { 124 }))
				{
					AddWayNode(wayPoints, 1);
					// Branch 1 on token 124 continues in ParseFromTail.
					ParseFromTail(wayPoints);
				}
				wayPoints.AddFrom(saved);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseOptional126(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.CopyFrom(wayPoints);
				AddWayNode(saved, 0);
				if (CheckLAToken(wayPoints, new int[] { 126 }))
				{
					AddWayNode(wayPoints, 1);
					Expect(wayPoints, 126);
					ParseHavingClause(wayPoints);
				}
				wayPoints.AddFrom(saved);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseOptional12Or91(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.MoveFrom(wayPoints);
				CyviNix.SyveVio.WayPointList merged = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
				try
				{
					wayPoints.CopyFrom(saved);
					// Alternative 0 has no token test, so merged always receives the snapshot
					// marked with branch 0. This empty alternative is what makes 12 and 91
					// optional. For example, with lookahead 12, merged holds alternative 0 and
					// alternative 1.
					AddWayNode(wayPoints, 0);
					merged.AddFrom(wayPoints);
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 12 }))
					{
						AddWayNode(wayPoints, 1);
						Expect(wayPoints, 12);
						merged.AddFrom(wayPoints);
					}
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, new int[] { 91 }))
					{
						AddWayNode(wayPoints, 2);
						Expect(wayPoints, 91);
						merged.AddFrom(wayPoints);
					}
					wayPoints.MoveFrom(merged);
				}
				finally
				{
					CyviNix.SyveVio.Helpers.WayPointListCache.Put(merged);
				}
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseOptionalLargeSet(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.CopyFrom(wayPoints);
				AddWayNode(saved, 0);
				// These thirteen codes are ParseChoice25To3's first set plus 302.
				if (CheckLAToken(wayPoints, new int[] { 25, 302, 323, 160, 60, 322, 321, 4, 256, 274, 156, 109, 3 }))
				{
					AddWayNode(wayPoints, 1);
					ParseGroupByClause(wayPoints);
				}
				wayPoints.AddFrom(saved);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseRepeated185(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.CopyFrom(wayPoints);
				AddWayNode(saved, 0);
				do
				{
					// Same loop shape, with separator 185 and ParseSetClause as the element.
					if (CheckLAToken(wayPoints, new int[] { 185 }))
					{
						AddWayNode(wayPoints, 1);
						Expect(wayPoints, 185);
						ParseSetClause(wayPoints);
						ListAddWithWayNode(saved, wayPoints, 0);
					}
				} while (wayPoints.Count != 0);
				wayPoints.MoveFrom(saved);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseRepeated10Alt(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.CopyFrom(wayPoints);
				AddWayNode(saved, 0);
				do
				{
					if (CheckLAToken(wayPoints, new int[] { 10 }))
					{
						AddWayNode(wayPoints, 1);
						Expect(wayPoints, 10);
						// Same loop shape, with ParseExpressionList after each separator 10.
						ParseExpressionList(wayPoints);
						ListAddWithWayNode(saved, wayPoints, 0);
					}
				} while (wayPoints.Count != 0);
				wayPoints.MoveFrom(saved);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseOptionalBigSet(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.CopyFrom(wayPoints);
				AddWayNode(saved, 0);
				// This set contains every code of ParseOptionalLargeSet and the 8, 5, 6, 7 of
				// ParseChoice25To3's fetch alternative.
				if (CheckLAToken(wayPoints, new int[] { 74, 6, 321, 45, 197, 281, 109, 154, 140, 39, 153, 318, 49, 11, 273, 293, 69, 239, 263, 179, 7, 255, 152, 3, 302, 25, 36, 72, 4, 319, 284, 73, 269, 177, 40, 309, 313, 249, 8, 191, 2, 198, 278, 75, 162, 322, 238, 43, 5, 1, 160, 256, 156, 108, 176, 282, 274, 41, 317, 60, 57, 323, 150, 264, 71, 174, 38, 78, 113, 312, 106, 259, 70 }))
				{
					AddWayNode(wayPoints, 1);
					// Branch 1 reads one ParseSubqueryClause, then ParseRepeated10Tail adds zero
					// or more further clauses, each after separator 10. Taking this branch
					// therefore means at least one clause.
					ParseSubqueryClause(wayPoints);
					ParseRepeated10Tail(wayPoints);
				}
				wayPoints.AddFrom(saved);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		protected void ParseRepeated10Tail(CyviNix.SyveVio.WayPointList wayPoints)
		{
			if (wayPoints.Count == 0)
				return;
			CyviNix.SyveVio.WayPointList saved = CyviNix.SyveVio.Helpers.WayPointListCache.Get();
			try
			{
				saved.CopyFrom(wayPoints);
				AddWayNode(saved, 0);
				do
				{
					if (CheckLAToken(wayPoints, new int[] { 10 }))
					{
						AddWayNode(wayPoints, 1);
						Expect(wayPoints, 10);
						// Uses the same element as the first item in ParseOptionalBigSet, so every
						// clause in that list is parsed alike.
						ParseSubqueryClause(wayPoints);
						ListAddWithWayNode(saved, wayPoints, 0);
					}
				} while (wayPoints.Count != 0);
				wayPoints.MoveFrom(saved);
			}
			finally
			{
				CyviNix.SyveVio.Helpers.WayPointListCache.Put(saved);
			}
		}
	}
}
