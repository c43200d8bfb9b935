/*
 * Follows sets of candidate parse positions, called way points, through the branching parts of the
 * SQL grammar that cover table joins, logical predicates and comparisons, and chains of arithmetic
 * operators. Every method takes the list ends of way points that reach it and replaces its
 * contents with the way points reachable after its fragment, so callers chain calls on one list in
 * grammar order. Alternative methods try each branch whose lookahead check passes, starting every
 * branch from the same saved set, and merge the results. Option methods merge a skip path with a
 * take path, and iteration methods collect exit points after every repetition. Scratch lists are
 * borrowed from Helpers.WayPointListCache and handed back in finally blocks, and the
 * fStrictLogicalExpressions flag switches some lenient predicate forms on or off.
 */
namespace CyviNix.SyveVio
{
	#pragma warning disable 1591

	/// <summary>
	///	ISO SQL-2003-compatible SQL syntax parser
	/// </summary>
	internal partial class SQL2003Parser : BaseParser
	{
		/// <summary>
		/// Offers three continuations: token 10 then a sub table source; tokens 64 and 143 then a
		/// sub table source; or Alt12, token 143, a sub table source, the optional Opt26 part,
		/// token 182 and a logical expression. Each branch runs on its own copy of the start set,
		/// and the way points that survive every matching branch are merged.
		/// </summary>
		protected void Alt11(WayPointList ends)
		{
			#region Contract
			// With no incoming way points nothing can match, so the method returns before
			// borrowing any list and leaves ends empty.
			if (ends.Count == 0)
				return;
			#endregion Contract
			// Holds the start set so that every alternative begins from the same way points. The
			// list is borrowed from the shared cache and must go back in the finally block below,
			// even when a called rule throws.
			WayPointList alternativeWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				// Takes over the incoming way points. From here on, ends is only a working list
				// that each alternative refills from this saved set.
				alternativeWaypoints.MoveFrom(ends);

				WayPointList moduleWaypoints = Helpers.WayPointListCache.Get();

				try
				{
					// alternative #1

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 10))
						{
							// Branch numbers passed to AddWayNode follow the order of the
							// alternatives, 0 to 2 here, so reordering branches changes what is
							// recorded.
							AddWayNode(ends, 0);
							Expect(ends, 10);
							subTableSourceWayCalc(ends);
							// Adds rather than replaces, so way points already merged from earlier
							// branches are kept.
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #2

						ends.CopyFrom(alternativeWaypoints);

						// The copy just above resets ends to the saved start, because branch 0 has
						// already advanced it. Without the copy, this branch would continue from
						// positions after token 10.
						if (CheckLAToken(ends, 64))
						{
							AddWayNode(ends, 1);
							Expect(ends, 64);
							Expect(ends, 143);
							subTableSourceWayCalc(ends);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #3

						ends.CopyFrom(alternativeWaypoints);

						// The five start tokens are the union of what Alt12's first branch checks
						// (132, 148, 225, 118) and token 143, which Alt12 passes through on its
						// empty branch.
						if (CheckLAToken(ends, 132, 143, 148, 225, 118))
						{
							AddWayNode(ends, 2);
							Alt12(ends);
							Expect(ends, 143);
							subTableSourceWayCalc(ends);
							// Opt26 keeps its skip path only when token 182 comes next, which
							// matches the Expect that follows.
							Opt26(ends);
							Expect(ends, 182);
							expressionLogicalWayCalc(ends);
							moduleWaypoints.AddFrom(ends);
						}


					// When no branch matched, nothing was added to moduleWaypoints, so the caller
					// receives no way points.
					ends.MoveFrom(moduleWaypoints);
				}
				finally 
				{
					// The inner finally returns the merge list and the outer one returns the saved
					// start set, so both go back to the cache on every exit path.
					Helpers.WayPointListCache.Put(moduleWaypoints);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(alternativeWaypoints);
			}
		}

		/// <summary>
		/// Either enters Alt13 for tokens 132, 148, 225 or 118, or takes an empty branch when token
		/// 143 is next, which is the token Alt11 expects right after this call.
		/// </summary>
		protected void Alt12(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList alternativeWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				alternativeWaypoints.MoveFrom(ends);

				WayPointList moduleWaypoints = Helpers.WayPointListCache.Get();

				try
				{
					// alternative #1

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 132, 148, 225, 118))
						{
							AddWayNode(ends, 0);
							Alt13(ends);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #2

						ends.CopyFrom(alternativeWaypoints);

						// Empty branch: only the branch number is recorded and no token is
						// consumed, so the way points pass on at the same position.
						if (CheckLAToken(ends, 143))
						{
							AddWayNode(ends, 1);
							moduleWaypoints.AddFrom(ends);
						}


					ends.MoveFrom(moduleWaypoints);
				}
				finally 
				{
					Helpers.WayPointListCache.Put(moduleWaypoints);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(alternativeWaypoints);
			}
		}

		/// <summary>
		/// Takes token 132 alone, or one of tokens 148, 225 or 118 through Alt14 followed by the
		/// optional part in Opt25.
		/// </summary>
		protected void Alt13(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList alternativeWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				alternativeWaypoints.MoveFrom(ends);

				WayPointList moduleWaypoints = Helpers.WayPointListCache.Get();

				try
				{
					// alternative #1

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 132))
						{
							AddWayNode(ends, 0);
							Expect(ends, 132);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #2

						ends.CopyFrom(alternativeWaypoints);

						// These start tokens are exactly the three single-token branches of Alt14.
						if (CheckLAToken(ends, 148, 225, 118))
						{
							AddWayNode(ends, 1);
							Alt14(ends);
							Opt25(ends);
							moduleWaypoints.AddFrom(ends);
						}


					ends.MoveFrom(moduleWaypoints);
				}
				finally 
				{
					Helpers.WayPointListCache.Put(moduleWaypoints);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(alternativeWaypoints);
			}
		}

		/// <summary>
		/// Three single-token branches, numbered 0 to 2, each consuming exactly the token it
		/// checked. For next token 225, only branch 1 passes its check.
		/// </summary>
		protected void Alt14(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList alternativeWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				alternativeWaypoints.MoveFrom(ends);

				WayPointList moduleWaypoints = Helpers.WayPointListCache.Get();

				try
				{
					// alternative #1

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 148))
						{
							AddWayNode(ends, 0);
							Expect(ends, 148);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #2

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 225))
						{
							AddWayNode(ends, 1);
							Expect(ends, 225);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #3

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 118))
						{
							AddWayNode(ends, 2);
							Expect(ends, 118);
							moduleWaypoints.AddFrom(ends);
						}


					ends.MoveFrom(moduleWaypoints);
				}
				finally 
				{
					Helpers.WayPointListCache.Put(moduleWaypoints);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(alternativeWaypoints);
			}
		}

		/// <summary>
		/// Optional token 188. The skip path is a copy of the incoming set, kept only if token 143
		/// follows, which Alt11 expects after Alt12. The take path consumes 188 on ends itself.
		/// </summary>
		protected void Opt25(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList optionWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				// The copy must be taken before ends is advanced, because the take path below
				// changes ends in place.
				optionWaypoints.CopyFrom(ends);

					if (CheckLAToken(optionWaypoints, 143))
					{
						AddWayNode(optionWaypoints, 0);
					}

					if (CheckLAToken(ends, 188))
					{
						AddWayNode(ends, 1);
						Expect(ends, 188);
					}


				// Merges the skip path into the result, so outcomes with and without token 188 can
				// both go on to the caller.
				ends.AddFrom(optionWaypoints);
			}
			finally 
			{
				Helpers.WayPointListCache.Put(optionWaypoints);
			}
		}

		/// <summary>
		/// Optional join chain. A copy of the incoming set skips the chain when token 182 follows.
		/// When one of the seven listed tokens is next, one joined table is read and Iter9 reads
		/// any further ones.
		/// </summary>
		protected void Opt26(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList optionWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				optionWaypoints.CopyFrom(ends);

					if (CheckLAToken(optionWaypoints, 182))
					{
						AddWayNode(optionWaypoints, 0);
					}

					// The seven tokens are the union of the start tokens of the three Alt11
					// branches.
					if (CheckLAToken(ends, 132, 143, 10, 148, 64, 225, 118))
					{
						AddWayNode(ends, 1);
						joinedTableWayCalc(ends);
						Iter9(ends);
					}


				ends.AddFrom(optionWaypoints);
			}
			finally 
			{
				Helpers.WayPointListCache.Put(optionWaypoints);
			}
		}

		/// <summary>
		/// Reads zero or more further joined tables. iterationWaypoints collects the exits: the
		/// incoming set, kept if token 182 follows, plus the set reached after each repetition.
		/// </summary>
		protected void Iter9(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList iterationWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				iterationWaypoints.CopyFrom(ends);

				// The exit before any repetition is kept only when 182 is next, the token Alt11
				// expects after Opt26.
				if (CheckLAToken(iterationWaypoints, 182))
				{
					AddWayNode(iterationWaypoints, 0);
				}
					
				// Each pass advances ends over one more joined table. The loop stops only when
				// ends is empty, so it relies on the lookahead check, Expect and
				// joinedTableWayCalc dropping way points that cannot continue.
				do
				{
					if (CheckLAToken(ends, 132, 143, 10, 148, 64, 225, 118))
					{
						AddWayNode(ends, 1);
						joinedTableWayCalc(ends);
						// Adds the positions reached after this repetition to the exit set under
						// exit branch 0, while ends goes round again to try another repetition.
						ListAddWithWayNode(iterationWaypoints, ends, 0);
					}
				} while (ends.Count != 0);

				// The result holds every exit collected, after zero, one or more repetitions.
				ends.MoveFrom(iterationWaypoints);
			}
			finally 
			{
				Helpers.WayPointListCache.Put(iterationWaypoints);
			}
		}

		/// <summary>
		/// Optional token 19. The skip path survives only if one of the twelve listed tokens
		/// follows, and the take path consumes 19.
		/// </summary>
		protected void Opt27(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList optionWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				optionWaypoints.CopyFrom(ends);

					if (CheckLAToken(optionWaypoints, 156, 256, 274, 321, 320, 25, 60, 3, 109, 160, 319, 4))
					{
						AddWayNode(optionWaypoints, 0);
					}

					if (CheckLAToken(ends, 19))
					{
						AddWayNode(ends, 1);
						Expect(ends, 19);
					}


				ends.AddFrom(optionWaypoints);
			}
			finally 
			{
				Helpers.WayPointListCache.Put(optionWaypoints);
			}
		}

		/// <summary>
		/// Optional expression list. Unlike Opt25, the skip path is recorded without any lookahead
		/// check, so an incoming way point can leave without reading an expression whatever token
		/// comes next.
		/// </summary>
		protected void Opt28(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList optionWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				optionWaypoints.CopyFrom(ends);

					AddWayNode(optionWaypoints, 0);

					// The same token set is checked before expressionWayCalc in Alt18 and Alt21
					// and before expressionsListWayCalc in Alt22. All four copies must change
					// together if the expression start tokens change.
					if (CheckLAToken(ends, 75, 274, 255, 179, 43, 60, 319, 57, 278, 38, 177, 317, 239, 162, 191, 70, 4, 264, 108, 8, 281, 153, 284, 320, 156, 11, 152, 25, 73, 197, 273, 7, 49, 41, 316, 310, 113, 311, 174, 3, 249, 69, 238, 150, 321, 154, 259, 45, 6, 2, 256, 176, 160, 36, 78, 109, 300, 1, 269, 5, 106, 140, 74, 72, 39, 263, 40, 315, 198, 282, 293, 71))
					{
						AddWayNode(ends, 1);
						expressionWayCalc(ends);
						Iter10(ends);
					}


				ends.AddFrom(optionWaypoints);
			}
			finally 
			{
				Helpers.WayPointListCache.Put(optionWaypoints);
			}
		}

		/// <summary>
		/// After the first expression read by Opt28, each repetition consumes token 10 and another
		/// expression. For input 10 A 10 B, exits are collected before the first 10, after A and
		/// after B.
		/// </summary>
		protected void Iter10(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList iterationWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				iterationWaypoints.CopyFrom(ends);

				// There is no follow check here, unlike Iter9, so an exit is kept after every
				// repetition whatever token comes next.
				AddWayNode(iterationWaypoints, 0);
					
				do
				{
					if (CheckLAToken(ends, 10))
					{
						AddWayNode(ends, 1);
						Expect(ends, 10);
						expressionWayCalc(ends);
						ListAddWithWayNode(iterationWaypoints, ends, 0);
					}
				} while (ends.Count != 0);

				ends.MoveFrom(iterationWaypoints);
			}
			finally 
			{
				Helpers.WayPointListCache.Put(iterationWaypoints);
			}
		}

		/// <summary>
		/// Four single-token branches for tokens 5, 6, 7 and 8, numbered 0 to 3. The tokens differ,
		/// so the branches do not overlap.
		/// </summary>
		protected void Alt15(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList alternativeWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				alternativeWaypoints.MoveFrom(ends);

				WayPointList moduleWaypoints = Helpers.WayPointListCache.Get();

				try
				{
					// alternative #1

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 5))
						{
							AddWayNode(ends, 0);
							Expect(ends, 5);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #2

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 6))
						{
							AddWayNode(ends, 1);
							Expect(ends, 6);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #3

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 7))
						{
							AddWayNode(ends, 2);
							Expect(ends, 7);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #4

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 8))
						{
							AddWayNode(ends, 3);
							Expect(ends, 8);
							moduleWaypoints.AddFrom(ends);
						}


					ends.MoveFrom(moduleWaypoints);
				}
				finally 
				{
					Helpers.WayPointListCache.Put(moduleWaypoints);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(alternativeWaypoints);
			}
		}

		/// <summary>
		/// Same shape as Iter10: the incoming set is an exit, and each pass reads token 10 and an
		/// expression, adding the new positions to the exits.
		/// </summary>
		protected void Iter11(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList iterationWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				iterationWaypoints.CopyFrom(ends);

				AddWayNode(iterationWaypoints, 0);
					
				do
				{
					if (CheckLAToken(ends, 10))
					{
						AddWayNode(ends, 1);
						Expect(ends, 10);
						expressionWayCalc(ends);
						ListAddWithWayNode(iterationWaypoints, ends, 0);
					}
				} while (ends.Count != 0);

				ends.MoveFrom(iterationWaypoints);
			}
			finally 
			{
				Helpers.WayPointListCache.Put(iterationWaypoints);
			}
		}
		
		/// <summary>
		/// Repeats token 15 followed by expressionNotWayCalc. For input 15 X 15 Y, exits are
		/// collected before the first 15, after X and after Y.
		/// </summary>
		protected void Iter12(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList iterationWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				iterationWaypoints.CopyFrom(ends);

				AddWayNode(iterationWaypoints, 0);
					
				do
				{
					if (CheckLAToken(ends, 15))
					{
						AddWayNode(ends, 1);
						Expect(ends, 15);
						expressionNotWayCalc(ends);
						ListAddWithWayNode(iterationWaypoints, ends, 0);
					}
				} while (ends.Count != 0);

				ends.MoveFrom(iterationWaypoints);
			}
			finally 
			{
				Helpers.WayPointListCache.Put(iterationWaypoints);
			}
		}

		/// <summary>
		/// Two branches that may both run: token 175 followed by expressionNotWayCalc, or
		/// expressionLogicalTermWayCalc, whose start set also contains 175.
		/// </summary>
		protected void Alt16(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList alternativeWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				alternativeWaypoints.MoveFrom(ends);

				WayPointList moduleWaypoints = Helpers.WayPointListCache.Get();

				try
				{
					// alternative #1

						ends.CopyFrom(alternativeWaypoints);

						// Second-token check: branch 0 is skipped when the token after 175 is 149,
						// 27 or 130, leaving such input to branch 1 only. Alt19 reads those pairs
						// through Opt30, Opt32 and Opt33.
						if (CheckLA2NotToken(ends, 149, 27, 130))
						{
							if (CheckLAToken(ends, 175))
							{
								AddWayNode(ends, 0);
								Expect(ends, 175);
								expressionNotWayCalc(ends);
								moduleWaypoints.AddFrom(ends);
							}
						}

					// alternative #2

						ends.CopyFrom(alternativeWaypoints);

						// This set includes 175 and 105, so a leading 175 reaches branch 1
						// whatever the second token, and may also reach branch 0.
						if (CheckLAToken(ends, 274, 152, 74, 273, 329, 197, 150, 293, 191, 238, 8, 269, 5, 45, 282, 1, 105, 256, 142, 70, 308, 3, 179, 198, 140, 300, 38, 109, 177, 316, 149, 25, 162, 176, 160, 330, 320, 249, 106, 72, 311, 2, 281, 327, 259, 60, 39, 40, 264, 153, 310, 11, 36, 6, 239, 49, 154, 27, 108, 130, 71, 57, 317, 78, 41, 113, 69, 263, 284, 4, 321, 331, 43, 315, 7, 255, 174, 175, 73, 326, 156, 328, 278, 319, 75))
						{
							AddWayNode(ends, 1);
							expressionLogicalTermWayCalc(ends);
							moduleWaypoints.AddFrom(ends);
						}


					ends.MoveFrom(moduleWaypoints);
				}
				finally 
				{
					Helpers.WayPointListCache.Put(moduleWaypoints);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(alternativeWaypoints);
			}
		}

		/// <summary>
		/// Four branches with overlapping starts. Token 300 passes the checks of branches 0, 1 and
		/// 3, so all three are explored and their results merged.
		/// </summary>
		protected void Alt17(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList alternativeWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				alternativeWaypoints.MoveFrom(ends);

				WayPointList moduleWaypoints = Helpers.WayPointListCache.Get();

				try
				{
					// alternative #1

						ends.CopyFrom(alternativeWaypoints);

						// Branch 0 reads 300, a logical expression and 301.
						if (CheckLAToken(ends, 300))
						{
							AddWayNode(ends, 0);
							Expect(ends, 300);
							expressionLogicalWayCalc(ends);
							Expect(ends, 301);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #2

						ends.CopyFrom(alternativeWaypoints);

						// Same set as Alt16's branch 1 except that 105 is absent. Token 105 is
						// handled only by branch 2, which reads 105, 300, a sub select and 301.
						if (CheckLAToken(ends, 274, 152, 74, 273, 329, 197, 150, 293, 191, 238, 8, 269, 5, 45, 282, 1, 256, 142, 70, 308, 3, 179, 198, 140, 300, 38, 109, 177, 316, 149, 25, 162, 176, 160, 330, 320, 249, 106, 72, 311, 2, 281, 327, 259, 60, 39, 40, 264, 153, 310, 11, 36, 6, 239, 49, 154, 27, 108, 130, 71, 57, 317, 78, 41, 113, 69, 263, 284, 4, 321, 331, 43, 315, 7, 255, 174, 175, 73, 326, 156, 328, 278, 319, 75))
						{
							AddWayNode(ends, 1);
							// Alt18 and Alt19 run on the same list in order, so Alt19 starts from
							// the positions Alt18 leaves.
							Alt18(ends);
							Alt19(ends);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #3

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 105))
						{
							AddWayNode(ends, 2);
							Expect(ends, 105);
							Expect(ends, 300);
							subSelectStatementWayCalc(ends);
							Expect(ends, 301);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #4

						ends.CopyFrom(alternativeWaypoints);

						// Branch 3 hands the whole form led by 300 to expressionOverlapsWayCalc
						// without consuming 300 here.
						if (CheckLAToken(ends, 300))
						{
							AddWayNode(ends, 3);
							expressionOverlapsWayCalc(ends);
							moduleWaypoints.AddFrom(ends);
						}


					ends.MoveFrom(moduleWaypoints);
				}
				finally 
				{
					Helpers.WayPointListCache.Put(moduleWaypoints);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(alternativeWaypoints);
			}
		}

		/// <summary>
		/// Chooses between an empty branch and an expression before Alt19 runs.
		/// </summary>
		protected void Alt18(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList alternativeWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				alternativeWaypoints.MoveFrom(ends);

				WayPointList moduleWaypoints = Helpers.WayPointListCache.Get();

				try
				{
					// alternative #1

						ends.CopyFrom(alternativeWaypoints);

						// The empty branch is allowed only when fStrictLogicalExpressions is
						// false. Its twelve tokens are exactly the start tokens of the six Alt19
						// branches, so Alt19 can begin right away.
						if (!fStrictLogicalExpressions && CheckLAToken(ends, 130, 330, 175, 328, 331, 27, 326, 308, 149, 142, 329, 327))
						{
							AddWayNode(ends, 0);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #2

						ends.CopyFrom(alternativeWaypoints);

						// This set shares no token with the one above, so for a given next token
						// at most one branch of Alt18 passes its check.
						if (CheckLAToken(ends, 75, 274, 255, 179, 43, 60, 319, 57, 278, 38, 177, 317, 239, 162, 191, 70, 4, 264, 108, 8, 281, 153, 284, 320, 156, 11, 152, 25, 73, 197, 273, 7, 49, 41, 316, 310, 113, 311, 174, 3, 249, 69, 238, 150, 321, 154, 259, 45, 6, 2, 256, 176, 160, 36, 78, 109, 300, 1, 269, 5, 106, 140, 74, 72, 39, 263, 40, 315, 198, 282, 293, 71))
						{
							AddWayNode(ends, 1);
							expressionWayCalc(ends);
							moduleWaypoints.AddFrom(ends);
						}


					ends.MoveFrom(moduleWaypoints);
				}
				finally 
				{
					Helpers.WayPointListCache.Put(moduleWaypoints);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(alternativeWaypoints);
			}
		}

		/// <summary>
		/// Six branches, several sharing start tokens. In non-strict mode, 308 passes branches 0
		/// and 1. Token 175 passes branches 3, 4 and 5, whose optional 175 is read by Opt30, Opt32
		/// and Opt33.
		/// </summary>
		protected void Alt19(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList alternativeWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				alternativeWaypoints.MoveFrom(ends);

				WayPointList moduleWaypoints = Helpers.WayPointListCache.Get();

				try
				{
					// alternative #1

						ends.CopyFrom(alternativeWaypoints);

						// Branch 0 exists only in non-strict mode: 308 followed by 274 or 109
						// through Alt20.
						if (!fStrictLogicalExpressions)
						{
							if (CheckLAToken(ends, 308))
							{
								AddWayNode(ends, 0);
								Expect(ends, 308);
								Alt20(ends);
								moduleWaypoints.AddFrom(ends);
							}
						}

					// alternative #2

						ends.CopyFrom(alternativeWaypoints);

						// Reads a comparison operator, then Alt21, which takes either
						// expressionWayCalc or expressionCompWithSetWayCalc.
						if (CheckLAToken(ends, 330, 308, 331, 328, 327, 329, 326))
						{
							AddWayNode(ends, 1);
							comparisonOperatorWayCalc(ends);
							Alt21(ends);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #3

						ends.CopyFrom(alternativeWaypoints);

						// Reads 142, an optional 175 and then 176. Opt29 keeps its skip path only
						// when 176 follows.
						if (CheckLAToken(ends, 142))
						{
							AddWayNode(ends, 2);
							Expect(ends, 142);
							Opt29(ends);
							Expect(ends, 176);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #4

						ends.CopyFrom(alternativeWaypoints);

						// Reads an optional 175, then 149, an expression and Opt31. For input 175
						// 149, the check passes on 175 and Opt30 consumes it, while Opt30's skip
						// path is dropped because 149 is not next.
						if (CheckLAToken(ends, 149, 175))
						{
							AddWayNode(ends, 3);
							Opt30(ends);
							Expect(ends, 149);
							expressionWayCalc(ends);
							Opt31(ends);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #5

						ends.CopyFrom(alternativeWaypoints);

						// Reads an optional 175, then 27, an expression, token 15 and a second
						// expression.
						if (CheckLAToken(ends, 27, 175))
						{
							AddWayNode(ends, 4);
							Opt32(ends);
							Expect(ends, 27);
							expressionWayCalc(ends);
							Expect(ends, 15);
							expressionWayCalc(ends);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #6

						ends.CopyFrom(alternativeWaypoints);

						// Reads an optional 175, then 130 and 300, Alt22 and 301.
						if (CheckLAToken(ends, 130, 175))
						{
							AddWayNode(ends, 5);
							Opt33(ends);
							Expect(ends, 130);
							Expect(ends, 300);
							Alt22(ends);
							Expect(ends, 301);
							moduleWaypoints.AddFrom(ends);
						}


					ends.MoveFrom(moduleWaypoints);
				}
				finally 
				{
					Helpers.WayPointListCache.Put(moduleWaypoints);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(alternativeWaypoints);
			}
		}

		/// <summary>
		/// Completes the non-strict branch 0 of Alt19 with one of 274 or 109, numbered 0 and 1.
		/// </summary>
		protected void Alt20(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList alternativeWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				alternativeWaypoints.MoveFrom(ends);

				WayPointList moduleWaypoints = Helpers.WayPointListCache.Get();

				try
				{
					// alternative #1

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 274))
						{
							AddWayNode(ends, 0);
							Expect(ends, 274);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #2

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 109))
						{
							AddWayNode(ends, 1);
							Expect(ends, 109);
							moduleWaypoints.AddFrom(ends);
						}


					ends.MoveFrom(moduleWaypoints);
				}
				finally 
				{
					Helpers.WayPointListCache.Put(moduleWaypoints);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(alternativeWaypoints);
			}
		}

		/// <summary>
		/// Reads the operand after a comparison operator: an expression, or, for tokens 242, 12 or
		/// 16, the form read by expressionCompWithSetWayCalc.
		/// </summary>
		protected void Alt21(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList alternativeWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				alternativeWaypoints.MoveFrom(ends);

				WayPointList moduleWaypoints = Helpers.WayPointListCache.Get();

				try
				{
					// alternative #1

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 75, 274, 255, 179, 43, 60, 319, 57, 278, 38, 177, 317, 239, 162, 191, 70, 4, 264, 108, 8, 281, 153, 284, 320, 156, 11, 152, 25, 73, 197, 273, 7, 49, 41, 316, 310, 113, 311, 174, 3, 249, 69, 238, 150, 321, 154, 259, 45, 6, 2, 256, 176, 160, 36, 78, 109, 300, 1, 269, 5, 106, 140, 74, 72, 39, 263, 40, 315, 198, 282, 293, 71))
						{
							AddWayNode(ends, 0);
							expressionWayCalc(ends);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #2

						ends.CopyFrom(alternativeWaypoints);

						// These are the three tokens that Alt24 chooses among.
						if (CheckLAToken(ends, 242, 12, 16))
						{
							AddWayNode(ends, 1);
							expressionCompWithSetWayCalc(ends);
							moduleWaypoints.AddFrom(ends);
						}


					ends.MoveFrom(moduleWaypoints);
				}
				finally 
				{
					Helpers.WayPointListCache.Put(moduleWaypoints);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(alternativeWaypoints);
			}
		}

		/// <summary>
		/// Optional 175 inside Alt19's branch 2. Skipping is allowed only when 176 comes next, the
		/// token Expect reads right after.
		/// </summary>
		protected void Opt29(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList optionWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				optionWaypoints.CopyFrom(ends);

					if (CheckLAToken(optionWaypoints, 176))
					{
						AddWayNode(optionWaypoints, 0);
					}

					if (CheckLAToken(ends, 175))
					{
						AddWayNode(ends, 1);
						Expect(ends, 175);
					}


				ends.AddFrom(optionWaypoints);
			}
			finally 
			{
				Helpers.WayPointListCache.Put(optionWaypoints);
			}
		}

		/// <summary>
		/// Optional 175 before 149 in Alt19's branch 3. Skipping requires 149 next.
		/// </summary>
		protected void Opt30(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList optionWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				optionWaypoints.CopyFrom(ends);

					if (CheckLAToken(optionWaypoints, 149))
					{
						AddWayNode(optionWaypoints, 0);
					}

					if (CheckLAToken(ends, 175))
					{
						AddWayNode(ends, 1);
						Expect(ends, 175);
					}


				ends.AddFrom(optionWaypoints);
			}
			finally 
			{
				Helpers.WayPointListCache.Put(optionWaypoints);
			}
		}

		/// <summary>
		/// Optional tail of token 100 and an expression. The skip path is recorded unconditionally,
		/// so Alt19's branch 3 may end after its expression whatever follows.
		/// </summary>
		protected void Opt31(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList optionWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				optionWaypoints.CopyFrom(ends);

					AddWayNode(optionWaypoints, 0);

					if (CheckLAToken(ends, 100))
					{
						AddWayNode(ends, 1);
						Expect(ends, 100);
						expressionWayCalc(ends);
					}


				ends.AddFrom(optionWaypoints);
			}
			finally 
			{
				Helpers.WayPointListCache.Put(optionWaypoints);
			}
		}

		/// <summary>
		/// Optional 175 before 27 in Alt19's branch 4. Skipping requires 27 next.
		/// </summary>
		protected void Opt32(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList optionWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				optionWaypoints.CopyFrom(ends);

					if (CheckLAToken(optionWaypoints, 27))
					{
						AddWayNode(optionWaypoints, 0);
					}

					if (CheckLAToken(ends, 175))
					{
						AddWayNode(ends, 1);
						Expect(ends, 175);
					}


				ends.AddFrom(optionWaypoints);
			}
			finally 
			{
				Helpers.WayPointListCache.Put(optionWaypoints);
			}
		}

		/// <summary>
		/// Optional 175 before 130 in Alt19's branch 5. Skipping requires 130 next.
		/// </summary>
		protected void Opt33(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList optionWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				optionWaypoints.CopyFrom(ends);

					if (CheckLAToken(optionWaypoints, 130))
					{
						AddWayNode(optionWaypoints, 0);
					}

					if (CheckLAToken(ends, 175))
					{
						AddWayNode(ends, 1);
						Expect(ends, 175);
					}


				ends.AddFrom(optionWaypoints);
			}
			finally 
			{
				Helpers.WayPointListCache.Put(optionWaypoints);
			}
		}

		/// <summary>
		/// Reads what sits between 300 and 301 in Alt19's branch 5: a sub select for 300 or 236, or
		/// an expression list. Token 300 is in both sets, so both branches run for it and their
		/// results merge.
		/// </summary>
		protected void Alt22(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList alternativeWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				alternativeWaypoints.MoveFrom(ends);

				WayPointList moduleWaypoints = Helpers.WayPointListCache.Get();

				try
				{
					// alternative #1

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 300, 236))
						{
							AddWayNode(ends, 0);
							subSelectStatementWayCalc(ends);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #2

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 75, 274, 255, 179, 43, 60, 319, 57, 278, 38, 177, 317, 239, 162, 191, 70, 4, 264, 108, 8, 281, 153, 284, 320, 156, 11, 152, 25, 73, 197, 273, 7, 49, 41, 316, 310, 113, 311, 174, 3, 249, 69, 238, 150, 321, 154, 259, 45, 6, 2, 256, 176, 160, 36, 78, 109, 300, 1, 269, 5, 106, 140, 74, 72, 39, 263, 40, 315, 198, 282, 293, 71))
						{
							AddWayNode(ends, 1);
							expressionsListWayCalc(ends);
							moduleWaypoints.AddFrom(ends);
						}


					ends.MoveFrom(moduleWaypoints);
				}
				finally 
				{
					Helpers.WayPointListCache.Put(moduleWaypoints);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(alternativeWaypoints);
			}
		}

		/// <summary>
		/// Seven single-token branches for tokens 308 and 326 to 331, numbered 0 to 6 in that
		/// order. The same seven tokens start the comparison branch of Alt19.
		/// </summary>
		protected void Alt23(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList alternativeWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				alternativeWaypoints.MoveFrom(ends);

				WayPointList moduleWaypoints = Helpers.WayPointListCache.Get();

				try
				{
					// alternative #1

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 308))
						{
							AddWayNode(ends, 0);
							Expect(ends, 308);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #2

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 326))
						{
							AddWayNode(ends, 1);
							Expect(ends, 326);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #3

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 327))
						{
							AddWayNode(ends, 2);
							Expect(ends, 327);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #4

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 328))
						{
							AddWayNode(ends, 3);
							Expect(ends, 328);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #5

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 329))
						{
							AddWayNode(ends, 4);
							Expect(ends, 329);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #6

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 330))
						{
							AddWayNode(ends, 5);
							Expect(ends, 330);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #7

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 331))
						{
							AddWayNode(ends, 6);
							Expect(ends, 331);
							moduleWaypoints.AddFrom(ends);
						}


					ends.MoveFrom(moduleWaypoints);
				}
				finally 
				{
					Helpers.WayPointListCache.Put(moduleWaypoints);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(alternativeWaypoints);
			}
		}

		/// <summary>
		/// Three single-token branches for 12, 242 and 16, numbered 0 to 2.
		/// </summary>
		protected void Alt24(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList alternativeWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				alternativeWaypoints.MoveFrom(ends);

				WayPointList moduleWaypoints = Helpers.WayPointListCache.Get();

				try
				{
					// alternative #1

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 12))
						{
							AddWayNode(ends, 0);
							Expect(ends, 12);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #2

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 242))
						{
							AddWayNode(ends, 1);
							Expect(ends, 242);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #3

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 16))
						{
							AddWayNode(ends, 2);
							Expect(ends, 16);
							moduleWaypoints.AddFrom(ends);
						}


					ends.MoveFrom(moduleWaypoints);
				}
				finally 
				{
					Helpers.WayPointListCache.Put(moduleWaypoints);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(alternativeWaypoints);
			}
		}

		/// <summary>
		/// Reads zero or more operator-and-factor pairs. Each pass reads one of 310, 311 or 312
		/// through Alt25 and then a factor, and the exit set starts with the incoming way points
		/// unconditionally.
		/// </summary>
		protected void Iter13(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList iterationWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				iterationWaypoints.CopyFrom(ends);

				AddWayNode(iterationWaypoints, 0);
					
				do
				{
					// The check repeats Alt25's three tokens, so a pass starts only when one of
					// them is next.
					if (CheckLAToken(ends, 312, 311, 310))
					{
						AddWayNode(ends, 1);
						Alt25(ends);
						expressionFactorWayCalc(ends);
						ListAddWithWayNode(iterationWaypoints, ends, 0);
					}
				} while (ends.Count != 0);

				ends.MoveFrom(iterationWaypoints);
			}
			finally 
			{
				Helpers.WayPointListCache.Put(iterationWaypoints);
			}
		}

		/// <summary>
		/// Three single-token branches for 310, 311 and 312, numbered 0 to 2, used by Iter13.
		/// </summary>
		protected void Alt25(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList alternativeWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				alternativeWaypoints.MoveFrom(ends);

				WayPointList moduleWaypoints = Helpers.WayPointListCache.Get();

				try
				{
					// alternative #1

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 310))
						{
							AddWayNode(ends, 0);
							Expect(ends, 310);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #2

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 311))
						{
							AddWayNode(ends, 1);
							Expect(ends, 311);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #3

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 312))
						{
							AddWayNode(ends, 2);
							Expect(ends, 312);
							moduleWaypoints.AddFrom(ends);
						}


					ends.MoveFrom(moduleWaypoints);
				}
				finally 
				{
					Helpers.WayPointListCache.Put(moduleWaypoints);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(alternativeWaypoints);
			}
		}

		/// <summary>
		/// Same pattern as Iter13 one level down: each pass reads one of 307, 313 or 314 through
		/// Alt26 and then a unary expression. For input 313 A 307 B, exits are collected before
		/// 313, after A and after B.
		/// </summary>
		protected void Iter14(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList iterationWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				iterationWaypoints.CopyFrom(ends);

				AddWayNode(iterationWaypoints, 0);
					
				do
				{
					if (CheckLAToken(ends, 313, 314, 307))
					{
						AddWayNode(ends, 1);
						Alt26(ends);
						expressionUnaryWayCalc(ends);
						ListAddWithWayNode(iterationWaypoints, ends, 0);
					}
				} while (ends.Count != 0);

				ends.MoveFrom(iterationWaypoints);
			}
			finally 
			{
				Helpers.WayPointListCache.Put(iterationWaypoints);
			}
		}

		/// <summary>
		/// Three single-token branches for 307, 313 and 314, numbered 0 to 2, used by Iter14.
		/// </summary>
		protected void Alt26(WayPointList ends)
		{
			#region Contract
			if (ends.Count == 0)
				return;
			#endregion Contract
			WayPointList alternativeWaypoints = Helpers.WayPointListCache.Get();

			try
			{
				alternativeWaypoints.MoveFrom(ends);

				WayPointList moduleWaypoints = Helpers.WayPointListCache.Get();

				try
				{
					// alternative #1

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 307))
						{
							AddWayNode(ends, 0);
							Expect(ends, 307);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #2

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 313))
						{
							AddWayNode(ends, 1);
							Expect(ends, 313);
							moduleWaypoints.AddFrom(ends);
						}

					// alternative #3

						ends.CopyFrom(alternativeWaypoints);

						if (CheckLAToken(ends, 314))
						{
							AddWayNode(ends, 2);
							Expect(ends, 314);
							moduleWaypoints.AddFrom(ends);
						}


					ends.MoveFrom(moduleWaypoints);
				}
				finally 
				{
					Helpers.WayPointListCache.Put(moduleWaypoints);
				}
			}
			finally 
			{
				Helpers.WayPointListCache.Put(alternativeWaypoints);
			}
		}
	}
	#pragma warning restore 1591
}
