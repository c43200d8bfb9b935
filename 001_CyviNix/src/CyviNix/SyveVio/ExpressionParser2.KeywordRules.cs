/*
 * Each method advances a set of parse ways through one grammar choice, keeping every way that any
 * branch can take instead of picking one. Alternative methods park the incoming ways in start and
 * replay each branch on a fresh copy guarded by CheckLAToken. Each copy is tagged with a branch
 * index through AddWayNode, consumes tokens with Expect, and is merged into result, which finally
 * replaces ways. Optional methods instead clone ways into skipped, tag the clone with index 0, run
 * the branch on ways with index 1, and merge both. Scratch lists come from WayPointListCache and
 * go back in finally blocks, and an empty ways makes every method return at once, so an empty set
 * passes straight through a chain of calls.
 */
#pragma warning disable 162

namespace CyviNix.SyveVio
{
	using CyviNix.SyveVio;
	using static CyviNix.SyveVio.Helpers;

internal partial class ExpressionParser2 : BaseParser
	{
		/// <summary>
		/// Tries 35 branches, indexed 0 to 34, each against the same start set. All but one consume
		/// a single token. Several checks can pass for the same input, and then result holds one
		/// copy per passing branch; for example, when the checks for 127 and 128 both pass, ways
		/// ends with one copy tagged 0 and one tagged 1.
		/// </summary>
		protected void ParseKeywordAlternatives(WayPointList ways)
		{
			// An empty set means every earlier path already failed, and returning here leaves it
			// empty for the caller.
			if (ways.Count == 0)
				return;

			WayPointList start = WayPointListCache.Get();
			// The nested try/finally blocks hand each scratch list back to the cache even when
			// Expect or a nested parse throws.
			try
			{
				// Start takes over the incoming ways, and ways is refilled from start before each
				// branch.
				start.MoveFrom(ways);

				WayPointList result = WayPointListCache.Get();
				try
				{
					// Resetting ways here keeps each branch independent of what the previous
					// branch's Expect calls did to it.
					ways.CopyFrom(start);
					if (CheckLAToken(ways, 127))
					{
						// The node index records which branch this copy took, so merged copies can
						// still be told apart later.
						AddWayNode(ways, 0);						Expect(ways, 127);
						// Accumulates instead of returning early, so every matching branch
						// survives into the final set.
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 128))
					{
						AddWayNode(ways, 1);						Expect(ways, 128);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 129))
					{
						AddWayNode(ways, 2);						Expect(ways, 129);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 130))
					{
						AddWayNode(ways, 3);						Expect(ways, 130);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 131))
					{
						AddWayNode(ways, 4);						Expect(ways, 131);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 132))
					{
						AddWayNode(ways, 5);						Expect(ways, 132);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 133))
					{
						AddWayNode(ways, 6);						Expect(ways, 133);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 134))
					{
						AddWayNode(ways, 7);						Expect(ways, 134);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 135))
					{
						AddWayNode(ways, 8);						Expect(ways, 135);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 136))
					{
						AddWayNode(ways, 9);						Expect(ways, 136);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 137))
					{
						AddWayNode(ways, 10);						Expect(ways, 137);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 138))
					{
						AddWayNode(ways, 11);						Expect(ways, 138);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 139))
					{
						AddWayNode(ways, 12);						Expect(ways, 139);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 140))
					{
						AddWayNode(ways, 13);						Expect(ways, 140);
						result.AddFrom(ways);
					}

					// The only branch in this method that consumes two tokens: 141 must be
					// followed by 142 within the same branch.
					ways.CopyFrom(start);
					if (CheckLAToken(ways, 141))
					{
						AddWayNode(ways, 14);						Expect(ways, 141);
						Expect(ways, 142);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 143))
					{
						AddWayNode(ways, 15);						Expect(ways, 143);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 144))
					{
						AddWayNode(ways, 16);						Expect(ways, 144);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 145))
					{
						AddWayNode(ways, 17);						Expect(ways, 145);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 146))
					{
						AddWayNode(ways, 18);						Expect(ways, 146);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 147))
					{
						AddWayNode(ways, 19);						Expect(ways, 147);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 148))
					{
						AddWayNode(ways, 20);						Expect(ways, 148);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 149))
					{
						AddWayNode(ways, 21);						Expect(ways, 149);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 150))
					{
						AddWayNode(ways, 22);						Expect(ways, 150);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 151))
					{
						AddWayNode(ways, 23);						Expect(ways, 151);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 152))
					{
						AddWayNode(ways, 24);						Expect(ways, 152);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 153))
					{
						AddWayNode(ways, 25);						Expect(ways, 153);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 154))
					{
						AddWayNode(ways, 26);						Expect(ways, 154);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 155))
					{
						AddWayNode(ways, 27);						Expect(ways, 155);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 156))
					{
						AddWayNode(ways, 28);						Expect(ways, 156);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 157))
					{
						AddWayNode(ways, 29);						Expect(ways, 157);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 158))
					{
						AddWayNode(ways, 30);						Expect(ways, 158);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 89))
					{
						AddWayNode(ways, 31);						Expect(ways, 89);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 159))
					{
						AddWayNode(ways, 32);						Expect(ways, 159);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 160))
					{
						AddWayNode(ways, 33);						Expect(ways, 160);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 161))
					{
						AddWayNode(ways, 34);						Expect(ways, 161);
						result.AddFrom(ways);
					}

					// Result becomes the output. If no check passed it is empty, and the next
					// method handed this set returns immediately.
					ways.MoveFrom(result);
				}
				finally
				{
					// On the normal path its contents have already been moved into ways before the
					// list goes back to the cache.
					WayPointListCache.Put(result);
				}
			}
			finally
			{
				WayPointListCache.Put(start);
			}
		}

		/// <summary>
		/// Eleven branches indexed 0 to 10. Branch 0 takes 162 and then an optional 163. Branch 2
		/// is entered on 165 or 166 and delegates to ParseLogicalAlternatives before another
		/// optional 163.
		/// </summary>
		protected void ParseClauseAlternatives(WayPointList ways)
		{
			if (ways.Count == 0)
				return;

			WayPointList start = WayPointListCache.Get();
			try
			{
				start.MoveFrom(ways);

				WayPointList result = WayPointListCache.Get();
				try
				{
					ways.CopyFrom(start);
					if (CheckLAToken(ways, 162))
					{
						AddWayNode(ways, 0);						Expect(ways, 162);
						ParseOptionalTerminator2(ways);						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 164))
					{
						AddWayNode(ways, 1);						Expect(ways, 164);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 165, 166))
					{
						// The leading token is not consumed here; ParseLogicalAlternatives chooses
						// between 165 and 166 and consumes it.
						AddWayNode(ways, 2);						ParseLogicalAlternatives(ways);						ParseOptionalEnd2(ways);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 167))
					{
						AddWayNode(ways, 3);						Expect(ways, 167);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 168))
					{
						AddWayNode(ways, 4);						Expect(ways, 168);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 169))
					{
						AddWayNode(ways, 5);						Expect(ways, 169);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 170))
					{
						AddWayNode(ways, 6);						Expect(ways, 170);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 171))
					{
						AddWayNode(ways, 7);						Expect(ways, 171);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 172))
					{
						AddWayNode(ways, 8);						Expect(ways, 172);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 173))
					{
						AddWayNode(ways, 9);						Expect(ways, 173);
						result.AddFrom(ways);
					}

					// This check is the same as branch 8's. The copy made here carries index 10
					// and also needs 163, so when 172 passes, both readings sit side by side in
					// result.
					ways.CopyFrom(start);
					if (CheckLAToken(ways, 172))
					{
						AddWayNode(ways, 10);						Expect(ways, 172);
						Expect(ways, 163);
						result.AddFrom(ways);
					}

					ways.MoveFrom(result);
				}
				finally
				{
					WayPointListCache.Put(result);
				}
			}
			finally
			{
				WayPointListCache.Put(start);
			}
		}

		/// <summary>
		/// An optional 163. Skipped keeps the untouched positions tagged 0, while ways tries the
		/// token tagged 1, and both end up in ways. When the check passes, one incoming way
		/// therefore leaves as two copies, one along each path.
		/// </summary>
		protected void ParseOptionalTerminator2(WayPointList ways)
		{
			if (ways.Count == 0)
				return;

			WayPointList skipped = WayPointListCache.Get();
			try
			{
				// The copy is taken before the branch runs, so Expect on ways cannot alter the
				// skip path.
				skipped.CopyFrom(ways);
				AddWayNode(skipped, 0);				if (CheckLAToken(ways, 163))
				{
					AddWayNode(ways, 1);					Expect(ways, 163);				}

				// Merging puts the skip path alongside the branch path instead of choosing between
				// them.
				ways.AddFrom(skipped);
			}
			finally
			{
				WayPointListCache.Put(skipped);
			}
		}

		/// <summary>
		/// A two-way choice of 165 (index 0) or 166 (index 1). In this file it is called only from
		/// clause branch 2, whose check admits just these two tokens.
		/// </summary>
		protected void ParseLogicalAlternatives(WayPointList ways)
		{
			if (ways.Count == 0)
				return;

			WayPointList start = WayPointListCache.Get();
			try
			{
				start.MoveFrom(ways);

				WayPointList result = WayPointListCache.Get();
				try
				{
					ways.CopyFrom(start);
					if (CheckLAToken(ways, 165))
					{
						AddWayNode(ways, 0);						Expect(ways, 165);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 166))
					{
						AddWayNode(ways, 1);						Expect(ways, 166);
						result.AddFrom(ways);
					}

					ways.MoveFrom(result);
				}
				finally
				{
					WayPointListCache.Put(result);
				}
			}
			finally
			{
				WayPointListCache.Put(start);
			}
		}

		/// <summary>
		/// Follows the same steps as ParseOptionalTerminator2: an optional 163 with skip index 0
		/// and take index 1. It runs after the logical choice in clause branch 2.
		/// </summary>
		protected void ParseOptionalEnd2(WayPointList ways)
		{
			if (ways.Count == 0)
				return;

			WayPointList skipped = WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(ways);
				AddWayNode(skipped, 0);				if (CheckLAToken(ways, 163))
				{
					AddWayNode(ways, 1);					Expect(ways, 163);				}

				ways.AddFrom(skipped);
			}
			finally
			{
				WayPointListCache.Put(skipped);
			}
		}

		/// <summary>
		/// An optional group. When the check on 42 passes, it expects 42, 3 and 43 in that order on
		/// the copy tagged 1, while the skip copy is tagged 0. ParseBracketedGroup performs the
		/// identical sequence.
		/// </summary>
		protected void ParseParenthesizedGroup(WayPointList ways)
		{
			if (ways.Count == 0)
				return;

			WayPointList skipped = WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(ways);
				AddWayNode(skipped, 0);				if (CheckLAToken(ways, 42))
				{
					AddWayNode(ways, 1);					Expect(ways, 42);					Expect(ways, 3);					Expect(ways, 43);
				}

				ways.AddFrom(skipped);
			}
			finally
			{
				WayPointListCache.Put(skipped);
			}
		}

		/// <summary>
		/// A choice between 174 (index 0) and 175 (index 1), built like the other alternative
		/// methods.
		/// </summary>
		protected void ParseRangeAlternatives(WayPointList ways)
		{
			if (ways.Count == 0)
				return;

			WayPointList start = WayPointListCache.Get();
			try
			{
				start.MoveFrom(ways);

				WayPointList result = WayPointListCache.Get();
				try
				{
					ways.CopyFrom(start);
					if (CheckLAToken(ways, 174))
					{
						AddWayNode(ways, 0);						Expect(ways, 174);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 175))
					{
						AddWayNode(ways, 1);						Expect(ways, 175);
						result.AddFrom(ways);
					}

					ways.MoveFrom(result);
				}
				finally
				{
					WayPointListCache.Put(result);
				}
			}
			finally
			{
				WayPointListCache.Put(start);
			}
		}

		/// <summary>
		/// Works like ParseParenthesizedGroup, but between 3 and 43 it runs ParseOptionalClosers,
		/// so the ways may also consume a 32 then 3 pair before the final 43.
		/// </summary>
		protected void ParseNestedGroup(WayPointList ways)
		{
			if (ways.Count == 0)
				return;

			WayPointList skipped = WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(ways);
				AddWayNode(skipped, 0);				if (CheckLAToken(ways, 42))
				{
					AddWayNode(ways, 1);					Expect(ways, 42);					Expect(ways, 3);					ParseOptionalClosers(ways);					Expect(ways, 43);
				}

				ways.AddFrom(skipped);
			}
			finally
			{
				WayPointListCache.Put(skipped);
			}
		}

		/// <summary>
		/// Unlike the other optional methods, the skip copy gets index 0 only when the check on it
		/// for 43 passes, yet it is merged back either way. The taken path, index 1, consumes 32
		/// and then 3.
		/// </summary>
		protected void ParseOptionalClosers(WayPointList ways)
		{
			if (ways.Count == 0)
				return;

			WayPointList skipped = WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(ways);
				// The skip copy is checked against 43, which ParseNestedGroup expects right after
				// this call returns.
				if (CheckLAToken(skipped, 43))
				{
					AddWayNode(skipped, 0);				}
				if (CheckLAToken(ways, 32))
				{
					AddWayNode(ways, 1);					Expect(ways, 32);					Expect(ways, 3);				}

				ways.AddFrom(skipped);
			}
			finally
			{
				WayPointListCache.Put(skipped);
			}
		}

		/// <summary>
		/// A choice between 89 (index 0) and 160 (index 1). Both tokens also appear among
		/// ParseKeywordAlternatives' branches, there with indices 31 and 33.
		/// </summary>
		protected void ParseNameAlternatives(WayPointList ways)
		{
			if (ways.Count == 0)
				return;

			WayPointList start = WayPointListCache.Get();
			try
			{
				start.MoveFrom(ways);

				WayPointList result = WayPointListCache.Get();
				try
				{
					ways.CopyFrom(start);
					if (CheckLAToken(ways, 89))
					{
						AddWayNode(ways, 0);						Expect(ways, 89);						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 160))
					{
						AddWayNode(ways, 1);						Expect(ways, 160);
						result.AddFrom(ways);
					}

					ways.MoveFrom(result);
				}
				finally
				{
					WayPointListCache.Put(result);
				}
			}
			finally
			{
				WayPointListCache.Put(start);
			}
		}

		protected void ParseBracketedGroup(WayPointList ways)
		{
			if (ways.Count == 0)
				return;

			WayPointList skipped = WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(ways);
				AddWayNode(skipped, 0);				if (CheckLAToken(ways, 42))
				{
					AddWayNode(ways, 1);					Expect(ways, 42);					Expect(ways, 3);					Expect(ways, 43);
				}

				ways.AddFrom(skipped);
			}
			finally
			{
				WayPointListCache.Put(skipped);
			}
		}

		/// <summary>
		/// An optional tail entered on 176 or 177. ParseTrailingAlternatives consumes that token,
		/// and then 89 and 90 must follow, all on the copy tagged 1; the skip copy is tagged 0.
		/// </summary>
		protected void ParseTrailingPair(WayPointList ways)
		{
			if (ways.Count == 0)
				return;

			WayPointList skipped = WayPointListCache.Get();
			try
			{
				skipped.CopyFrom(ways);
				AddWayNode(skipped, 0);				if (CheckLAToken(ways, 176, 177))
				{
					AddWayNode(ways, 1);					ParseTrailingAlternatives(ways);					Expect(ways, 89);					Expect(ways, 90);				}

				ways.AddFrom(skipped);
			}
			finally
			{
				WayPointListCache.Put(skipped);
			}
		}

		/// <summary>
		/// A choice between 176 (index 0) and 177 (index 1), the same pair ParseTrailingPair checks
		/// before calling it.
		/// </summary>
		protected void ParseTrailingAlternatives(WayPointList ways)
		{
			if (ways.Count == 0)
				return;

			WayPointList start = WayPointListCache.Get();
			try
			{
				start.MoveFrom(ways);

				WayPointList result = WayPointListCache.Get();
				try
				{
					ways.CopyFrom(start);
					if (CheckLAToken(ways, 176))
					{
						AddWayNode(ways, 0);						Expect(ways, 176);
						result.AddFrom(ways);
					}

					ways.CopyFrom(start);
					if (CheckLAToken(ways, 177))
					{
						AddWayNode(ways, 1);						Expect(ways, 177);
						result.AddFrom(ways);
					}

					ways.MoveFrom(result);
				}
				finally
				{
					WayPointListCache.Put(result);
				}
			}
			finally
			{
				WayPointListCache.Put(start);
			}
		}
	}
}
